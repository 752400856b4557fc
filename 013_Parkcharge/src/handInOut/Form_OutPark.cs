/*
 * Confirmation dialog shown before a vehicle exits. It displays plate, lane, entry time, duration,
 * amount due and result text, and lets the operator pick or type a release reason from the
 * Sys_Park_Common entries of cType 32. The reason is copied into plateInfo.freeRemark only when OK
 * is pressed.
 */
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Data;
using System.Windows.Forms;

namespace Park_charge.handInOut
{
    /// <summary>
    /// 出场确认：显示车辆与停车信息，可填放行原因；确定后调用处读plateInfo.freeRemark并出场
    /// </summary>
    public class Form_OutPark : Park_charge.Form_Dialog
    {
        public ParkPlateInfo plateInfo;
        public Label labelContent;
        private ComboBox comboBox_freeRemark;

        public Form_OutPark(ParkPlateInfo plate)
            : base("出场确认")
        {
            plateInfo = plate;
            Row("车牌号码", plate.plateNumber + "  " + plate.authTypeStr);
            // The lane name comes from controlInfo when it is set, otherwise from
            // OutParkControlName.
            Row("出场通道", plate.controlInfo != null ? plate.controlInfo.cName : plate.OutParkControlName);
            Row("入场时间", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            Row("停车时长", plate.parkHourStr);
            // Rounded to two decimals for display only; plateInfo keeps the full value.
            Row("应收金额", Math.Round(plate.receiveMoney, 2).ToString());
            labelContent = Row("提示", plate.resultContent);
            comboBox_freeRemark = Row("放行原因", new ComboBox());
            DataTable dt = DBHelper.ExecuteDataTable("select cRemark from Sys_Park_Common where cType=32 ORDER BY cOrder");
            for (int i = 0; dt != null && i < dt.Rows.Count; i++)
            {
                comboBox_freeRemark.Items.Add(dt.Rows[i]["cRemark"].ToString());
            }
            // Cancel leaves freeRemark unchanged, and OK may store an empty reason.
            Button("确认出场", DialogResult.OK, delegate (object sender, EventArgs e) { plateInfo.freeRemark = comboBox_freeRemark.Text.Trim(); });
            Button("取消", DialogResult.Cancel, null);
        }
    }
}
