/*
 * Edits one weekday restriction row. The constructor fills a weekday choice and ten tail-number
 * boxes from the stored row when one is found. Save builds the column and parameter lists in a
 * loop and runs an update for a positive id, or an insert otherwise.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.park.parkSetting
{
    /// <summary>
    /// 添加(id为0)或修改按星期的限行(Sys_Park_InAuthByWeek)：星期1到7(星期日为7)和车牌尾号
    /// </summary>
    public class Form_InWeekAuthAdd : Form_EditDialog
    {
        private readonly int id;
        private readonly ComboBox week;
        private readonly TextBox[] chars = new TextBox[10];

        public Form_InWeekAuthAdd(int id) : base(id > 0 ? "修改限行" : "添加限行")
        {
            this.id = id;
            week = Choice("星期", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日");
            for (int i = 0; i < 10; i++)
            {
                chars[i] = AddRow("尾号" + (i + 1), new TextBox());
            }
            DataRow row = Row("Sys_Park_InAuthByWeek", id);
            if (row != null)
            {
                int w = ToInt(row["week"]);
                // Stored weeks 1 to 6 become indexes 0 to 5; 7 and any out-of-range value, e.g. 0,
                // select index 6, Sunday.
                week.SelectedIndex = w >= 1 && w <= 6 ? w - 1 : 6;
                for (int i = 0; i < 10; i++)
                {
                    chars[i].Text = row["char" + (i + 1)].ToString();
                }
            }
        }

        protected override bool Save()
        {
            SqlParameter[] values = new SqlParameter[12];
            // Converts the index back to a week number, so index 6 is saved as 7.
            values[0] = new SqlParameter("@week", week.SelectedIndex + 1);
            // @id sits in the shared array for both statements; the insert text simply does not
            // reference it.
            values[1] = new SqlParameter("@id", id);
            // After the loop, names is ",@char1,...,@char10" and sets is
            // ",char1=@char1,...,char10=@char10"; removing "@" from names gives the insert's
            // column list.
            string names = "", sets = "";
            for (int i = 0; i < 10; i++)
            {
                values[i + 2] = new SqlParameter("@char" + (i + 1), chars[i].Text.Trim());
                names += ",@char" + (i + 1);
                sets += ",char" + (i + 1) + "=@char" + (i + 1);
            }
            return Execute(id > 0
                ? "update Sys_Park_InAuthByWeek set week=@week" + sets + " where id=@id"
                : "insert into Sys_Park_InAuthByWeek(week" + names.Replace("@", "") + ") values(@week" + names + ")", values);
        }
    }
}
