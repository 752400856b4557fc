/*
 * Shows a plate's number, auth type, entry channel and entry time, and lets the operator edit
 * owner name, phone and visit reason before choosing. The dialog reads and writes the same
 * ParkPlateInfo instance, so confirmed edits are visible to whoever passed it in.
 */
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Windows.Forms;

namespace Park_charge
{
    /// <summary>
    /// 临时车入场确认并录入车辆信息（车主、电话、事由）：确认则保存入场并开闸，拒绝则记录拒绝入场
    /// </summary>
    public class Form_InPark_DZ1 : Form_Dialog
    {
        private readonly ParkPlateInfo plateInfo;
        private TextBox textBox_personName;
        private TextBox textBox_personPhone;
        private TextBox textBox_remark;

        public Form_InPark_DZ1(ParkPlateInfo plateInfo)
            : base("入场确认")
        {
            this.plateInfo = plateInfo;
            Row("车牌号码", plateInfo.plateNumber + "  " + plateInfo.authTypeStr);
            Row("入场通道", plateInfo.controlInfo.cName);
            Row("入场时间", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            textBox_personName = Row("车主姓名", new TextBox());
            textBox_personPhone = Row("联系电话", new TextBox());
            textBox_remark = Row("来访事由", new TextBox());
            // The boxes start from the values already on plateInfo; a null value there leaves the
            // box empty.
            textBox_personName.Text = plateInfo.personName;
            textBox_personPhone.Text = plateInfo.personPhone;
            textBox_remark.Text = plateInfo.InParkRemark;
            Button("确认入场", DialogResult.OK, btn_inPark_Click);
            Button("拒绝入场", DialogResult.Cancel, btn_refuse_Click);
        }

        private void btn_inPark_Click(object sender, EventArgs e)
        {
            // Input is trimmed before it is stored, so an entry of only spaces is saved as an
            // empty string.
            plateInfo.personName = textBox_personName.Text.Trim();
            plateInfo.personPhone = textBox_personPhone.Text.Trim();
            plateInfo.InParkRemark = textBox_remark.Text.Trim();
            RunLog.Save(plateInfo.plateNumber + "|确认入场，录入：" + plateInfo.personName + "|" + plateInfo.personPhone + "|" + plateInfo.InParkRemark);
            ResultVO r = SysParkPlateDao.SaveInPark(plateInfo, Form_Main.controlList[plateInfo.controlInfo.index]);
            // Only Code 1 counts as success; for any other code the returned message goes into
            // resultContent, which is set before plateInfo is handed on below.
            plateInfo.resultContent = r.Code == 1 ? "成功" : r.Message;
            // Runs whatever r.Code was.
            Form_Main.onOpenOutParkByPay(plateInfo, plateInfo.controlInfo.index, 2);
            Close();
        }

        private void btn_refuse_Click(object sender, EventArgs e)
        {
            // Text typed into the boxes is not copied to plateInfo on this path, so it is
            // discarded.
            ThreadInOutUtil.SaveDB_InOutRecord(plateInfo, plateInfo.controlInfo, EnumUtil.TPARK_INOUT_EVENT.ManualRefuseInPark, "");
            Close();
        }
    }
}
