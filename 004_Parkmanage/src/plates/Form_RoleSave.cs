/*
 * Edits one Sys_Park_Role row in a small dialog. On Load it reads roleName for the current id into
 * the text box. The save button writes the trimmed name back, updating when id > 0 and inserting
 * otherwise, then closes with DialogResult.OK.
 */
using Park_common.unit;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 角色新增（id 0）或修改名称（Sys_Park_Role）
    /// </summary>
    public class Form_RoleSave : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Set by the caller before the form is shown, because the Load handler reads it; with 0 no
        /// row matches and the box starts empty.
        /// </summary>
        public long id;
        private TextBox textBox_roleName;
        private Button btn_save;

        public Form_RoleSave()
        {
            InitializeComponent();
            this.Load += (s, e) =>
            {
                System.Data.DataTable dt = DBHelper.ExecuteDataTable(System.Data.CommandType.Text, "select roleName from Sys_Park_Role where id=@id", new SqlParameter("@id", id));
                textBox_roleName.Text = dt != null && dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
            };
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (textBox_roleName.Text.Trim() == "")
            {
                MessageBox.Show("请输入角色名称", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlParameter[] ps = { new SqlParameter("@roleName", textBox_roleName.Text.Trim()), new SqlParameter("@id", id) };
            // Both statements set upload_yun to 0; e.g. id 7 renames row 7, while id 0 adds a new
            // row.
            DBHelper.ExecuteNonQuery(id > 0 ? "update Sys_Park_Role set roleName=@roleName,upload_yun=0 where id=@id" : "insert into Sys_Park_Role(roleName,upload_yun) values(@roleName,0)", ps);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            Label label1 = new Label { Text = "角色名称", AutoSize = true, Location = new System.Drawing.Point(20, 24) };
            this.textBox_roleName = new TextBox { Location = new System.Drawing.Point(100, 20), Size = new System.Drawing.Size(200, 25) };
            this.btn_save = new Button { Text = "保存", Location = new System.Drawing.Point(100, 60), Size = new System.Drawing.Size(90, 30) };
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.Controls.AddRange(new Control[] { label1, textBox_roleName, btn_save });
            this.ClientSize = new System.Drawing.Size(330, 110);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "角色";
        }
    }
}
