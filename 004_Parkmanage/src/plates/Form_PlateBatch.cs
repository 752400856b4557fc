/*
 * Applies one SET fragment, with its value bound as @value, to every plate id in a comma-separated
 * string, using a single UPDATE that also resets upload_yun and upload_yun2. The constructors are
 * protected, so a caller supplies the input control, the SQL fragment and how to read the value.
 * The value delegate is called only when Save is clicked.
 */
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 车辆列表的批量设置对话框：对选中的车辆（Sys_Park_Plate的id串，如"12,15"）执行一条更新，
    /// 新值为@value；更新成功返回OK
    /// </summary>
    public class Form_PlateBatch : CCWin.Skin_DevExpress
    {
        private readonly string ids;
        private readonly string setSql;
        private readonly Func<object> value;
        private Button btn_save;
        private Button btn_cancel;

        /// <summary>
        /// 设置一个分钟数（column列）
        /// </summary>
        protected Form_PlateBatch(string ids, string title, string caption, string column)
            : this(ids, title, caption, new NumericUpDown { Maximum = 10000000 }, column + "=@value", null)
        {
        }

        protected Form_PlateBatch(string ids, string title, string caption, Control input, string setSql, Func<object> value)
        {
            this.ids = ids;
            this.setSql = setSql;
            // Without a delegate, input must be a NumericUpDown or the cast fails on save. The
            // value is truncated to long, so 12.7 becomes 12.
            this.value = value ?? (() => (long)((NumericUpDown)input).Value);
            InitializeComponent(title, caption, input);
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            List<SqlParameter> ps = new List<SqlParameter> { new SqlParameter("@value", value()) };
            List<string> names = new List<string>();
            // Entries that do not parse are skipped without a message. For example, "12,x,15"
            // binds @id0=12 and @id1=15.
            foreach (string id in ids.Split(','))
            {
                long plateId;
                if (long.TryParse(id, out plateId))
                {
                    names.Add("@id" + names.Count);
                    ps.Add(new SqlParameter(names[names.Count - 1], plateId));
                }
            }
            // Reports failure when no id parsed, in which case no query runs, or when the update
            // touches no rows.
            if (names.Count == 0 || DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=0,upload_yun2=0," + setSql + " where id in (" + string.Join(",", names) + ")", ps.ToArray()) <= 0)
            {
                MessageBox.Show("操作失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show("操作成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent(string title, string caption, Control input)
        {
            Label label1 = new Label { Text = caption, AutoSize = true, Location = new System.Drawing.Point(20, 28) };
            input.Location = new System.Drawing.Point(140, 24);
            input.Size = new System.Drawing.Size(220, 25);
            this.btn_save = new Button { Text = "保存", Location = new System.Drawing.Point(140, 70), Size = new System.Drawing.Size(90, 30) };
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.btn_cancel = new Button { Text = "取消", Location = new System.Drawing.Point(250, 70), Size = new System.Drawing.Size(90, 30) };
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.Controls.AddRange(new Control[] { label1, input, btn_save, btn_cancel });
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
        }
    }
}
