/*
 * Reuses Form_PlateBatch, passing the ids with this dialog's title, label text and the key
 * "freeTime".
 */
namespace Park_manage.plates
{
    /// <summary>
    /// 批量设置免费时长（储时车，分钟）
    /// </summary>
    public class Form_FreeTime : Form_PlateBatch
    {
        public Form_FreeTime(string ids) : base(ids, "批量设置免费时长", "免费时长(分钟)", "freeTime")
        {
        }
    }
}
