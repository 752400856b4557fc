/*
 * A dialog that edits one charge standard's multi-day cap and free-time settings. The constructor
 * reads the moreDayOpen flag from the standard's row and the name/value detail rows into the
 * controls. The save button writes the flag back, upserts each setting as a detail row keyed by
 * name, and closes with OK. Every value is stored as text: checkboxes as "1"/"0", drop-downs as
 * their selected index, and numbers as their decimal or integer text.
 */
using Park_common.unit;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.park.chargeStandard
{
    /// <summary>
    /// 多天收费设置：收费标准的多天（周期）封顶与累计免费时长，存于Sys_Park_ChargeStandard.moreDayOpen
    /// 及Sys_Park_ChargeStandard_Detail（计费时Park_bill按名称读取）
    /// </summary>
    public class Form_ChargeMoreDay : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Key of the Sys_Park_ChargeStandard row, used by every query in the form.
        /// </summary>
        private int chargeId;
        private CheckBox moreDayOpen;
        private NumericUpDown moreDay_MaxMoney;
        private NumericUpDown moreDay_Hour;
        private ComboBox moreDay_Way;
        private CheckBox moreDay_Way0_DaysDo;
        private CheckBox moreDay_Way0_DaysDo2;
        private ComboBox freeTimeType;
        private NumericUpDown freeTimeOnlyOne;
        private CheckBox freeTimeNoAdd;
        private Button btn_save;

        public Form_ChargeMoreDay(int chargeId)
        {
            // Set before the controls are built because the queries below depend on it.
            this.chargeId = chargeId;
            InitializeComponent();
            moreDayOpen.Checked = DBHelper.ExecuteScalar("select moreDayOpen from Sys_Park_ChargeStandard where id=@id", new SqlParameter("@id", chargeId)) == 1;
            // Index 0 is the default so each drop-down still has a selection when its detail row
            // is absent.
            moreDay_Way.SelectedIndex = 0;
            freeTimeType.SelectedIndex = 0;
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "select cName,cValue from Sys_Park_ChargeStandard_Detail where chargeStandardId=@id", new SqlParameter("@id", chargeId));
            if (dt == null)
            {
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                decimal value;
                // Text that cannot be parsed leaves value at 0.
                decimal.TryParse(row["cValue"].ToString(), out value);
                // Names not listed here are ignored.
                switch (row["cName"].ToString())
                {
                    // NumericUpDown.Value throws if the stored number is outside the control's
                    // range, which is 0 to 100000 here.
                    case "moreDay_MaxMoney": moreDay_MaxMoney.Value = value; break;
                    case "moreDay_Hour": moreDay_Hour.Value = value; break;
                    // The cast drops any fraction, and the index must fall within the four items.
                    case "moreDay_Way": moreDay_Way.SelectedIndex = (int)value; break;
                    case "moreDay_Way0_DaysDo": moreDay_Way0_DaysDo.Checked = value == 1; break;
                    case "moreDay_Way0_DaysDo2": moreDay_Way0_DaysDo2.Checked = value == 1; break;
                    case "freeTimeType": freeTimeType.SelectedIndex = (int)value; break;
                    case "freeTimeOnlyOne": freeTimeOnlyOne.Value = value; break;
                    case "freeTimeNoAdd": freeTimeNoAdd.Checked = value == 1; break;
                }
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // The standard's chargeType is read so that newly inserted detail rows carry it.
            int chargeType = DBHelper.ExecuteScalar("select chargeType from Sys_Park_ChargeStandard where id=@id", new SqlParameter("@id", chargeId));
            // Each save also resets upload_yun2 to 0.
            DBHelper.ExecuteNonQuery("update Sys_Park_ChargeStandard set moreDayOpen=@open,upload_yun2=0 where id=@id", new SqlParameter("@open", moreDayOpen.Checked ? 1 : 0), new SqlParameter("@id", chargeId));
            Save("moreDay_MaxMoney", moreDay_MaxMoney.Value.ToString(), chargeType);
            // Stored as integer text, so 24 becomes "24".
            Save("moreDay_Hour", ((int)moreDay_Hour.Value).ToString(), chargeType);
            Save("moreDay_Way", moreDay_Way.SelectedIndex.ToString(), chargeType);
            Save("moreDay_Way0_DaysDo", moreDay_Way0_DaysDo.Checked ? "1" : "0", chargeType);
            Save("moreDay_Way0_DaysDo2", moreDay_Way0_DaysDo2.Checked ? "1" : "0", chargeType);
            Save("freeTimeType", freeTimeType.SelectedIndex.ToString(), chargeType);
            Save("freeTimeOnlyOne", ((int)freeTimeOnlyOne.Value).ToString(), chargeType);
            Save("freeTimeNoAdd", freeTimeNoAdd.Checked ? "1" : "0", chargeType);
            // OK tells the caller that the settings were written.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 明细行按(标准id, 名称)更新，没有则新增
        /// </summary>
        private void Save(string name, string value, int chargeType)
        {
            // A new parameter array is built for each command because an SqlParameter cannot
            // belong to two commands' parameter collections.
            Func<SqlParameter[]> values = () => new[] { new SqlParameter("@name", name), new SqlParameter("@value", value), new SqlParameter("@id", chargeId), new SqlParameter("@type", chargeType) };
            // An existing row gets only its cValue updated and keeps its chargeType; only new rows
            // receive the current chargeType.
            if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_ChargeStandard_Detail where chargeStandardId=@id and cName=@name", values()) > 0)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_ChargeStandard_Detail set cValue=@value where chargeStandardId=@id and cName=@name", values());
            }
            else
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_ChargeStandard_Detail(cName,cValue,chargeStandardId,chargeType) values(@name,@value,@id,@type)", values());
            }
        }

        private void InitializeComponent()
        {
            this.moreDayOpen = new CheckBox { Text = "启用多天封顶", AutoSize = true };
            this.moreDay_MaxMoney = new NumericUpDown { Maximum = 100000, DecimalPlaces = 2 };
            this.moreDay_Hour = new NumericUpDown { Maximum = 10000 };
            this.moreDay_Way = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
            this.moreDay_Way.Items.AddRange(new object[] { "时长内入场的记录", "时长内出场的记录", "当天出场的记录", "入场当天出场的记录" });
            this.moreDay_Way0_DaysDo = new CheckBox { Text = "首次缴费后时长内再次出场按已缴费封顶", AutoSize = true };
            this.moreDay_Way0_DaysDo2 = new CheckBox { Text = "上次缴费出场后时长内入场从时长后起计费", AutoSize = true };
            this.freeTimeType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
            this.freeTimeType.Items.AddRange(new object[] { "每次免费", "24小时内累计", "当天累计", "本周累计", "本月累计" });
            this.freeTimeOnlyOne = new NumericUpDown { Maximum = 1000 };
            this.freeTimeNoAdd = new CheckBox { Text = "已用免费时长不扣减", AutoSize = true };
            this.btn_save = new Button { Text = "保存", Size = new System.Drawing.Size(90, 30) };
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            table.Controls.Add(moreDayOpen, 1, 0);
            AddRow(table, "封顶金额(元)", moreDay_MaxMoney, 1);
            AddRow(table, "周期时长(小时)", moreDay_Hour, 2);
            AddRow(table, "封顶统计", moreDay_Way, 3);
            table.Controls.Add(moreDay_Way0_DaysDo, 1, 4);
            table.Controls.Add(moreDay_Way0_DaysDo2, 1, 5);
            AddRow(table, "免费时长", freeTimeType, 6);
            AddRow(table, "周期内免费次数", freeTimeOnlyOne, 7);
            table.Controls.Add(freeTimeNoAdd, 1, 8);
            table.Controls.Add(btn_save, 1, 9);
            this.Controls.Add(table);
            this.ClientSize = new System.Drawing.Size(480, 380);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "多天收费设置";
        }

        /// <summary>
        /// Puts the caption in column 0 and the control in column 1 of the same row.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, string caption, Control control, int row)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(control, 1, row);
        }
    }
}
