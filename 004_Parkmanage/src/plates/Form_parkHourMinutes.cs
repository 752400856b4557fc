/*
 * Passes the plate ids, the title, the label and the column parkHourMinutes to Form_PlateBatch and
 * adds nothing of its own.
 */
namespace Park_manage.plates
{
    /// <summary>
    /// 批量设置累计停车时长（分钟）
    /// </summary>
    public class Form_parkHourMinutes : Form_PlateBatch
    {
        public Form_parkHourMinutes(string ids) : base(ids, "批量设置累计时长", "累计时长(分钟)", "parkHourMinutes")
        {
        }
    }
}
