/*
 * Ledger entry dialog for a vehicle. It loads the ledger registered for the plate (looked up with
 * id 0) or creates a new one, binds it to the given in-park record and fills five text boxes; on
 * OK it writes them back into parameterInfo for the caller to read. isOut, settable only through
 * the protected constructor, moves cargo name and transport volume to the Out fields. Owner,
 * emission stage and goods name are shared by both.
 */
using Park_charge.inout;
using Park_common.entity.plate;
using System;
using System.Windows.Forms;

namespace Park_charge.handInOut.台账
{
    /// <summary>
    /// 台账录入：货物名称、运输量、车主/单位、排放阶段、品名，按车牌带出登记的台账；确定后调用处读parameterInfo
    /// </summary>
    public class Form_InParkPlateParameter : Park_charge.Form_Dialog
    {
        public ParameterInfo parameterInfo;
        private readonly bool isOut;
        private TextBox textBox_huowuName;
        private TextBox textBox_yslNum;
        private TextBox textBox_ownerName;
        private TextBox textBox_paiFangDuan;
        private TextBox textBox_goodsName;

        public Form_InParkPlateParameter(long inParkId, string plateNumber, string authTypeStr)
            : this(inParkId, plateNumber, authTypeStr, false)
        {
        }

        /// <summary>
        /// isOut：出场台账，货物名称与运输量记入huowuNameOut、yslNumOut
        /// </summary>
        protected Form_InParkPlateParameter(long inParkId, string plateNumber, string authTypeStr, bool isOut)
            : base(isOut ? "出场台账" : "入场台账")
        {
            this.isOut = isOut;
            // Plate number and inParkId are overwritten even on a loaded ledger, so the result
            // always belongs to this vehicle and record.
            parameterInfo = ParameterInfoDao.GetParameterInfo(0, plateNumber) ?? new ParameterInfo();
            parameterInfo.plateNumber = plateNumber;
            parameterInfo.inParkId = inParkId;
            Row("车牌号码", plateNumber + "  " + authTypeStr);
            textBox_huowuName = Row("货物名称", new TextBox());
            textBox_yslNum = Row("运输量", new TextBox());
            textBox_ownerName = Row("车主/单位", new TextBox());
            textBox_paiFangDuan = Row("排放阶段", new TextBox());
            textBox_goodsName = Row("品名", new TextBox());
            textBox_huowuName.Text = isOut ? parameterInfo.huowuNameOut : parameterInfo.huowuName;
            decimal ysl = isOut ? parameterInfo.yslNumOut : parameterInfo.yslNum;
            // A volume of 0 shows as an empty box, and an empty box saves back as 0, so the two
            // round-trip.
            textBox_yslNum.Text = ysl == 0 ? "" : ysl.ToString();
            textBox_ownerName.Text = parameterInfo.ownerName;
            textBox_paiFangDuan.Text = parameterInfo.paiFangDuan;
            textBox_goodsName.Text = parameterInfo.goodsName;
            Button("确定", DialogResult.OK, btn_save_Click);
            Button("取消", DialogResult.Cancel, null);
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            decimal ysl = 0;
            // Non-empty text that is not a decimal keeps the dialog open and changes nothing:
            // "12.5" saves 12.5, "12t" is rejected.
            if (textBox_yslNum.Text.Trim().Length > 0 && !decimal.TryParse(textBox_yslNum.Text.Trim(), out ysl))
            {
                MessageBox.Show("运输量请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }
            if (isOut)
            {
                parameterInfo.huowuNameOut = textBox_huowuName.Text.Trim();
                parameterInfo.yslNumOut = ysl;
            }
            else
            {
                parameterInfo.huowuName = textBox_huowuName.Text.Trim();
                parameterInfo.yslNum = ysl;
            }
            parameterInfo.ownerName = textBox_ownerName.Text.Trim();
            parameterInfo.paiFangDuan = textBox_paiFangDuan.Text.Trim();
            parameterInfo.goodsName = textBox_goodsName.Text.Trim();
        }
    }
}
