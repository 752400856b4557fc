/*
 * Shows a dialog that edits one plate-character rule. The constructor builds the inputs and fills
 * them from the stored row when one is found for the id. Save writes them back with an update when
 * id is positive, or an insert otherwise. Plate type and match type are kept as combo indexes, the
 * charge standard as the selected list value, and the three character segments as parallel arrays.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Park_common.unit;

namespace Park_manage.park.parkSetting
{
    /// <summary>
    /// 添加(id为0)或修改一条车牌字符规则(Sys_Park_PlateByChar)：
    /// 模糊匹配查找字符串，精确匹配按起始位置、长度比较(最多三段，都要相同)
    /// </summary>
    public class Form_CharStrAdd : Form_EditDialog
    {
        private readonly int id;
        private readonly ComboBox plateType;
        private readonly ComboBox cType;
        private readonly ComboBox chargeStandard;
        /// <summary>
        /// Index i of startIndex, charLen and charStr belongs to segment i+1, which is read and
        /// written as the columns with no suffix, then with suffix 2 and suffix 3.
        /// </summary>
        private readonly NumericUpDown[] startIndex = new NumericUpDown[3];
        private readonly NumericUpDown[] charLen = new NumericUpDown[3];
        private readonly TextBox[] charStr = new TextBox[3];

        public Form_CharStrAdd(int id) : base(id > 0 ? "修改车牌字符" : "添加车牌字符")
        {
            this.id = id;
            //0 军警车牌  1 新能源确定收费标准  2 免费车免费出场   3 禁止通行
            plateType = Choice("车牌类型", "军警车牌", "新能源确定收费标准", "免费车免费出场", "禁止通行");
            cType = Choice("匹配方式", "模糊匹配", "精确匹配");
            // Only charge standards whose isDel is 0 or null are listed.
            chargeStandard = Choice("收费标准", DBHelper.ExecuteDataTable("select id,cName from Sys_Park_ChargeStandard where isDel=0 or isDel is null"));
            for (int i = 0; i < 3; i++)
            {
                charStr[i] = AddRow("字符" + (i + 1), new TextBox());
                startIndex[i] = Number("起始位置" + (i + 1), 20);
                charLen[i] = Number("字符长度" + (i + 1), 20);
            }
            // Row is given the table name and id; when it returns null, as for a new rule, every
            // input keeps its default.
            DataRow row = Row("Sys_Park_PlateByChar", id);
            if (row != null)
            {
                int type = ToInt(row["plateType"]);
                // Stored plate types 0 to 3 map straight to the combo index; any other value, e.g.
                // 7, shows as index 0.
                plateType.SelectedIndex = type >= 0 && type <= 3 ? type : 0;
                // A stored match type of 0 shows as fuzzy and every other value shows as exact, so
                // Save writes back only 0 or 1.
                cType.SelectedIndex = ToInt(row["cType"]) == 0 ? 0 : 1;
                // The charge standard is set in Load rather than here because a data-bound combo
                // only accepts SelectedValue once its binding is active.
                Load += (s, e) => chargeStandard.SelectedValue = ToInt(row["chargeStandardId"]);
                string[] n = { "", "2", "3" };
                for (int i = 0; i < 3; i++)
                {
                    charStr[i].Text = row["charStr" + n[i]].ToString();
                    startIndex[i].Value = ToInt(row["startIndex" + n[i]]);
                    charLen[i].Value = ToInt(row["charLen" + n[i]]);
                }
            }
        }

        protected override bool Save()
        {
            // Only the first segment is required; segments 2 and 3 may be saved as empty strings.
            if (charStr[0].Text.Trim() == "")
            {
                MessageBox.Show("请输入字符！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return Execute(id > 0
                ? "update Sys_Park_PlateByChar set plateType=@plateType,cType=@cType,chargeStandardId=@chargeStandardId,charStr=@charStr,startIndex=@startIndex,charLen=@charLen,charStr2=@charStr2,startIndex2=@startIndex2,charLen2=@charLen2,charStr3=@charStr3,startIndex3=@startIndex3,charLen3=@charLen3 where id=@id"
                : "insert into Sys_Park_PlateByChar(plateType,cType,chargeStandardId,charStr,startIndex,charLen,charStr2,startIndex2,charLen2,charStr3,startIndex3,charLen3) values(@plateType,@cType,@chargeStandardId,@charStr,@startIndex,@charLen,@charStr2,@startIndex2,@charLen2,@charStr3,@startIndex3,@charLen3)",
                new SqlParameter("@plateType", plateType.SelectedIndex),
                new SqlParameter("@cType", cType.SelectedIndex),
                new SqlParameter("@chargeStandardId", chargeStandard.SelectedValue == null ? 0 : ToInt(chargeStandard.SelectedValue)),
                new SqlParameter("@charStr", charStr[0].Text.Trim()),
                new SqlParameter("@startIndex", (int)startIndex[0].Value),
                new SqlParameter("@charLen", (int)charLen[0].Value),
                new SqlParameter("@charStr2", charStr[1].Text.Trim()),
                new SqlParameter("@startIndex2", (int)startIndex[1].Value),
                new SqlParameter("@charLen2", (int)charLen[1].Value),
                new SqlParameter("@charStr3", charStr[2].Text.Trim()),
                new SqlParameter("@startIndex3", (int)startIndex[2].Value),
                new SqlParameter("@charLen3", (int)charLen[2].Value),
                new SqlParameter("@id", id));
        }
    }
}
