/*
 * Sets endTime of the listed plates through Form_PlateBatch, using a date-time picker whose value
 * is sent as yyyy-MM-dd HH:mm:ss text.
 */
using System;
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 固定车批量延期：选中车辆的有效期截止时间改为所选时间
    /// </summary>
    public class Form_ValidTime : Form_PlateBatch
    {
        /// <summary>
        /// The default is 23:59:59 on the day before the same day next month, that is today plus
        /// one month minus one second.
        /// </summary>
        public Form_ValidTime(string ids)
            : this(ids, new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Value = DateTime.Today.AddMonths(1).AddSeconds(-1) })
        {
        }

        private Form_ValidTime(string ids, DateTimePicker endTime)
            : base(ids, "固定车批量延期", "有效期至", endTime, "endTime=@value", () => endTime.Value.ToString("yyyy-MM-dd HH:mm:ss"))
        {
        }
    }
}
