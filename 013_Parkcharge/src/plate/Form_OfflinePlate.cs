/*
 * A dialog that hands a time range, or a list of plates, to Form_OffineDown. The download button
 * passes 1, to push registered monthly plates to camera whitelists. The delete button passes 2, to
 * remove cancelled plates. The range defaults to the whole of today. When any plates are typed in,
 * only those plates are handled.
 */
using Park_charge.query.offline;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Park_charge.plate
{
    /// <summary>
    /// 车牌下载：把时间段内登记（或填写的车牌）的月租车下发到相机白名单，或删除已注销的车牌
    /// </summary>
    public class Form_OfflinePlate : Park_charge.Form_Dialog
    {
        private DateTimePicker beginTime;
        private DateTimePicker endTime;
        private TextBox textBox_plateNumbers;

        public Form_OfflinePlate()
            : base("车牌下载")
        {
            beginTime = Row("开始时间", new DateTimePicker());
            endTime = Row("结束时间", new DateTimePicker());
            textBox_plateNumbers = Row("车牌号码", new TextBox());
            Row("", "多个车牌用逗号分隔；填写车牌时只下载这些车牌");
            beginTime.Format = endTime.Format = DateTimePickerFormat.Custom;
            beginTime.CustomFormat = endTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            beginTime.Value = DateTime.Today;
            // End of today, one second before midnight, so the default range covers the whole day.
            endTime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            Button("下载白名单", DialogResult.None, delegate (object sender, EventArgs e) { Down(1); });
            Button("删除白名单", DialogResult.None, delegate (object sender, EventArgs e) { Down(2); });
            Button("关闭", DialogResult.Cancel, null);
        }

        /// <summary>
        /// queryType 1 下发登记的车牌，2 删除注销的车牌
        /// </summary>
        private void Down(int queryType)
        {
            ThreadDownInfo downInfo = new ThreadDownInfo();
            downInfo.beginTime = beginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            downInfo.endTime = endTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // Splits on both ASCII and full-width commas, trims each piece and drops empty ones,
            // so "A1，, B2 " gives A1 and B2.
            string[] plates = textBox_plateNumbers.Text.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).Where(p => p.Length > 0).ToArray();
            // Each plate is wrapped in single quotes, with any inner quote doubled, giving
            // 'A1','B2'; this is empty when no plate was typed.
            downInfo.plateNumbers = string.Join(",", plates.Select(p => "'" + p.Replace("'", "''") + "'"));
            // type is 0 when plates were typed and 1 otherwise; TimeQuartz also uses 1 together
            // with a day range.
            downInfo.type = plates.Length > 0 ? 0 : 1;
            // The dialog blocks until the download window closes, and that window is disposed
            // afterwards.
            using (Form_OffineDown form = new Form_OffineDown(downInfo, queryType))
            {
                form.ShowDialog();
            }
        }
    }
}
