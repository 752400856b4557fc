/*
 * Lets a user tick which vehicle-list menus, ids 401 to 413, a role holds, stored as rows in
 * Sys_Park_RoleMenu. On load it reads the role's menu ids and ticks matching entries. Saving
 * deletes the role's rows in that range and inserts one row per ticked entry. The caller must set
 * id before the form loads, since both steps filter by it.
 */
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 给角色（id）分配车辆登记列表的菜单权限（Sys_Park_RoleMenu）
    /// </summary>
    public class Form_AssignPermission : CCWin.Skin_DevExpress
    {
        public long id;
        private CheckedListBox checkedListBox1;
        private Button btn_save;
        /// <summary>
        /// List position equals array position, which save relies on to map ticked indices back to
        /// ids; ids outside 401–413 would escape the delete.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] menus =
        {
            new KeyValuePair<int, string>(401, "车辆增加"), new KeyValuePair<int, string>(402, "修改资料"), new KeyValuePair<int, string>(403, "充值续期"),
            new KeyValuePair<int, string>(404, "更换车牌"), new KeyValuePair<int, string>(405, "消权"), new KeyValuePair<int, string>(406, "删除"),
            new KeyValuePair<int, string>(407, "批量删除"), new KeyValuePair<int, string>(408, "数据导出"), new KeyValuePair<int, string>(409, "导入台账"),
            new KeyValuePair<int, string>(410, "台账导出"), new KeyValuePair<int, string>(411, "查询"), new KeyValuePair<int, string>(412, "储值续费记录查询"),
            new KeyValuePair<int, string>(413, "修改人名")
        };

        public Form_AssignPermission()
        {
            InitializeComponent();
            // Handled on Load rather than in the constructor, so an id set after construction is
            // used.
            this.Load += Form_AssignPermission_Load;
        }

        private void Form_AssignPermission_Load(object sender, EventArgs e)
        {
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "select menuId from Sys_Park_RoleMenu where roleId=@id", new SqlParameter("@id", id));
            List<string> owned = new List<string>();
            if (dt != null)
            {
                // Compared as strings: menuId 405 becomes "405", matching menus[4].Key.ToString().
                foreach (DataRow row in dt.Rows) owned.Add(row["menuId"].ToString());
            }
            for (int i = 0; i < menus.Length; i++)
            {
                checkedListBox1.Items.Add(menus[i].Value, owned.Contains(menus[i].Key.ToString()));
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Without this delete, unticked menus would keep their rows and re-ticked ones would
            // be inserted twice.
            DBHelper.ExecuteNonQuery("delete from Sys_Park_RoleMenu where roleId=@id and menuId between 401 and 413", new SqlParameter("@id", id));
            foreach (int index in checkedListBox1.CheckedIndices)
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_RoleMenu(roleId,menuId) values(@id,@menuId)", new SqlParameter("@id", id), new SqlParameter("@menuId", menus[index].Key));
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.checkedListBox1 = new CheckedListBox { Location = new System.Drawing.Point(20, 20), Size = new System.Drawing.Size(260, 280), CheckOnClick = true };
            this.btn_save = new Button { Text = "保存", Location = new System.Drawing.Point(20, 310), Size = new System.Drawing.Size(90, 30) };
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.Controls.AddRange(new Control[] { checkedListBox1, btn_save });
            this.ClientSize = new System.Drawing.Size(300, 355);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "分配权限";
        }
    }
}
