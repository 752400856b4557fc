/*
 * Moves plate-recognition callbacks onto the form's UI thread through BeginInvoke, so entry and
 * exit handling runs there and not on the calling thread. Each call returns at once without
 * waiting for the queued handler.
 */
using Park_common;
using Park_common.entity;
using Park_common.entity.chargeSys;
using System;
using System.Media;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        #region 自由进出场API回调
        /// <summary>
        /// 进出场回调
        /// </summary>
        /// <param name="plate"></param>
        private void InOutParkUI_Public(ParkPlateInfo plate, int index)
        {
            // The plate and index are packed into an object array to match the delegate's two
            // parameters.
            BeginInvoke(onInOutParkUI, new object[] { plate, index });
        }

        private void InOutParkUI(ParkPlateInfo plate, int index)
        {
            
        }

        /// <summary>
        /// 自动进出场
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        /// <param name="type">1 进场 2 出场</param>
        private void AutoInOutPark(ParkPlateInfo plate, int index, int type)
        {
            // Only 1 selects entry; any other value, such as 0 or 3, is handled as an exit.
            if (type == 1)
            {
                BeginInvoke(new Action(() =>
                {
                    ReceiveInPark(plate,index);
                }));
            }
            else
            {
                BeginInvoke(new Action(() =>
                {
                    ReceiveOutPark(plate, index);
                }));
            }
        }
        #endregion
    }
}
