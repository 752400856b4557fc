/*
 * Base for small settings dialogs. A subclass builds its rows with AddRow, Number or Choice, each
 * adding a label and an input to a two-column table. OnLoad places the button panel under the
 * table and sizes the window to fit both. The subclass overrides Save, often with Row to load and
 * Execute to write, and the dialog closes with OK only when Save returns true.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using Park_common.skin;
using Park_common.unit;

namespace Park_manage.park
{
    /// <summary>
    /// 设置窗口打开的小窗口：一行一个输入项(左边名称，右边输入框)，下面是保存和取消按钮；
    /// 保存成功(Save返回true)时以OK关闭
    /// </summary>
    public class Form_EditDialog : Skin_DevExpress
    {
        protected TableLayoutPanel table;
        protected FlowLayoutPanel panel_bottom;
        protected SkinButton btn_save;
        protected SkinButton btn_cancel;

        public Form_EditDialog(string title)
        {
            this.Text = title;
            this.Font = new Font("微软雅黑", 11F);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.CaptionBackColorBottom = SkinConfig.titleBgColor;
            this.CaptionBackColorTop = SkinConfig.titleBgColor;
            this.TitleColor = SkinConfig.titleFontColor;
            // With two columns, each AddRow call fills exactly one row: label on the left, input
            // on the right, in call order.
            table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(15) };
            panel_bottom = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(10) };
            // The panel flows right to left, so 取消, added first, sits at the right edge and 保存 to
            // its left.
            btn_cancel = Button("取消");
            btn_save = Button("保存");
            btn_cancel.Click += (s, e) => Close();
            btn_save.Click += (s, e) =>
            {
                // When Save returns false the dialog stays open with what the user entered.
                if (Save())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            Controls.Add(table);
            Controls.Add(panel_bottom);
        }

        /// <summary>
        /// Every button made here is added to panel_bottom, so extra buttons from a subclass
        /// continue leftward along the same row.
        /// </summary>
        protected SkinButton Button(string text)
        {
            SkinButton b = new SkinButton { Text = text, Size = new Size(120, 40) };
            b.BaseColor = SkinConfig.btnColor;
            b.BorderColor = SkinConfig.btnColor;
            b.DownBaseColor = SkinConfig.btnColor2;
            b.MouseBaseColor = SkinConfig.btnColor2;
            b.ForeColor = SkinConfig.btnFontColor;
            panel_bottom.Controls.Add(b);
            return b;
        }

        protected T AddRow<T>(string label, T input) where T : Control
        {
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            // Narrow inputs are widened to 260 px; wider ones keep their own width.
            if (input.Width < 260)
            {
                input.Width = 260;
            }
            table.Controls.Add(input);
            return input;
        }

        protected NumericUpDown Number(string label, decimal max)
        {
            // Minimum and DecimalPlaces keep NumericUpDown defaults, so this accepts whole numbers
            // from 0 to max.
            return AddRow(label, new NumericUpDown { Maximum = max });
        }

        protected ComboBox Choice(string label, params string[] items)
        {
            ComboBox c = AddRow(label, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            c.Items.AddRange(items);
            if (items.Length > 0)
            {
                // Selects the first item so a non-empty list never starts with no selection.
                c.SelectedIndex = 0;
            }
            return c;
        }

        /// <summary>
        /// 下拉框列出查询结果：显示cName，值为id
        /// </summary>
        protected ComboBox Choice(string label, DataTable dt)
        {
            ComboBox c = AddRow(label, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            c.DisplayMember = "cName";
            c.ValueMember = "id";
            // DisplayMember and ValueMember are set before DataSource, so the binding uses cName
            // and id from the start.
            c.DataSource = dt;
            return c;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad has raised Load, so rows added in Load handlers are measured
            // too. With a 400 px table and a 260 px panel, the window is 400 wide and the panel's
            // left edge is at 140.
            panel_bottom.Location = new Point(0, table.Bottom);
            ClientSize = new Size(Math.Max(table.Width, panel_bottom.Width), panel_bottom.Bottom);
            panel_bottom.Left = ClientSize.Width - panel_bottom.Width;
        }

        protected static int ToInt(object value)
        {
            int i = 0;
            // Text that does not parse, such as "12.5" or "", yields 0.
            int.TryParse(value.ToString(), out i);
            return i;
        }

        /// <summary>
        /// 一条记录按id查出来，没有时为null
        /// </summary>
        protected static DataRow Row(string table, int id)
        {
            // The table name is joined into the SQL text. An id of 0 or less skips the query and
            // returns null, as for a new record.
            DataTable dt = id > 0 ? DBHelper.ExecuteDataTable(CommandType.Text, "select * from " + table + " where id=@id", new SqlParameter("@id", id)) : null;
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// 执行保存的SQL，没有改到记录时提示保存失败
        /// </summary>
        protected static bool Execute(string sql, params SqlParameter[] values)
        {
            // Returns true only when at least one row was affected; otherwise the failure message
            // is shown.
            int row = DBHelper.ExecuteNonQuery(sql, values);
            if (row <= 0)
            {
                MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return row > 0;
        }

        protected virtual bool Save()
        {
            // The default returns true, so a dialog without an override closes with OK without
            // writing anything.
            return true;
        }
    }
}
