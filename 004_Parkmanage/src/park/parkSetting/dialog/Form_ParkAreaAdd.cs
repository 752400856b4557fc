/*
 * Edits one parking area row: the constructor builds the name, number, level and three space-count
 * inputs and fills them from the stored row when one is found. Save rejects a blank name, then
 * runs an update for a positive id or an insert otherwise. The level is held as a combo index one
 * below the stored value, and the numbers are read from the spinners as whole ints.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.park.parkSetting
{
    /// <summary>
    /// 添加(id为0)或修改一个车场区域(Sys_Park_Area)：名称、编号、级别和车位数
    /// </summary>
    public class Form_ParkAreaAdd : Form_EditDialog
    {
        private readonly int id;
        private readonly TextBox parkName;
        private readonly NumericUpDown parkNumber;
        private readonly ComboBox parkLevel;
        private readonly NumericUpDown allTotalCount;
        private readonly NumericUpDown allFixCount;
        private readonly NumericUpDown allTempCount;

        public Form_ParkAreaAdd(int id) : base(id > 0 ? "修改区域" : "添加区域")
        {
            this.id = id;
            parkName = AddRow("区域名称", new TextBox());
            parkNumber = Number("区域编号", 999999);
            parkLevel = Choice("区域级别", "一级(最外层)", "二级", "三级", "四级", "五级");
            allTotalCount = Number("总车位数", 999999);
            allFixCount = Number("固定车位数", 999999);
            allTempCount = Number("临时车位数", 999999);
            // When Row returns null, as for a new area, every input keeps its default.
            DataRow row = Row("Sys_Park_Area", id);
            if (row != null)
            {
                parkName.Text = row["parkName"].ToString();
                parkNumber.Value = ToInt(row["parkNumber"]);
                // 没有级别或级别不在1到5之间的按一级(最外层)显示
                int level = ToInt(row["parkLevel"]);
                parkLevel.SelectedIndex = level >= 1 && level <= 5 ? level - 1 : 0;
                allTotalCount.Value = ToInt(row["allTotalCount"]);
                allFixCount.Value = ToInt(row["allFixCount"]);
                allTempCount.Value = ToInt(row["allTempCount"]);
            }
        }

        protected override bool Save()
        {
            // Only the name is checked; counts of 0, or counts that do not add up, are still
            // saved.
            if (parkName.Text.Trim() == "")
            {
                MessageBox.Show("请输入区域名称！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return Execute(id > 0
                ? "update Sys_Park_Area set parkName=@parkName,parkNumber=@parkNumber,parkLevel=@parkLevel,allTotalCount=@allTotalCount,allFixCount=@allFixCount,allTempCount=@allTempCount where id=@id"
                : "insert into Sys_Park_Area(parkName,parkNumber,parkLevel,allTotalCount,allFixCount,allTempCount) values(@parkName,@parkNumber,@parkLevel,@allTotalCount,@allFixCount,@allTempCount)",
                new SqlParameter("@parkName", parkName.Text.Trim()),
                new SqlParameter("@parkNumber", (int)parkNumber.Value),
                new SqlParameter("@parkLevel", parkLevel.SelectedIndex + 1),
                new SqlParameter("@allTotalCount", (int)allTotalCount.Value),
                new SqlParameter("@allFixCount", (int)allFixCount.Value),
                new SqlParameter("@allTempCount", (int)allTempCount.Value),
                new SqlParameter("@id", id));
        }
    }
}
