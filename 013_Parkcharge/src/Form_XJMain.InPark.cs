/*
 * Hands each entering vehicle to InParkFlow along with the shared channel, vehicle and area
 * tables, plus two callbacks that queue UI updates onto this form's thread.
 */
using Park_charge.inout;
using Park_common.entity.chargeSys;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        /// <summary>
        /// 车辆入场：按车辆状态与入场设置放行、禁止、弹窗确认或空杆放行，写入场记录（规则同主界面）
        /// </summary>
        private void ReceiveInPark(ParkPlateInfo plate, int index)
        {
            new InParkFlow(controlList, InOutPlateList, parkAreasList,
                (p, i) => this.BeginInvoke(onInOutParkUI, p, i),
                (p, i) => this.BeginInvoke(onOpenInParkForm, p, i),
                ReceiveInPayCharge).ReceiveInPark(plate, index);
        }
    }
}
