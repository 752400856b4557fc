using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 批量设置累计停车时长（分钟）
    /// </summary>
    public class Form_parkHourMinutes : Form_PlateBatch
    {
        public Form_parkHourMinutes(string ids) : this(ids, new NumericUpDown { Maximum = 10000000 })
        {
        }

        private Form_parkHourMinutes(string ids, NumericUpDown minutes)
            : base(ids, "批量设置累计时长", "累计时长(分钟)", minutes, "parkHourMinutes=@value", () => (long)minutes.Value)
        {
        }
    }
}
