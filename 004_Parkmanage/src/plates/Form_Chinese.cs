/*
 * Maintains the plate first-character list. InitList binds the list box to V_Park_Chinese, showing
 * cName and keeping id as the value. Adding and deleting write to Sys_Park_Common rows with cType
 * 7, then call InitList again so the list shows the change.
 */
using Park_common.unit;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 车牌首字管理：V_Park_Chinese（Sys_Park_Common cType=7）里的汉字排在车辆登记的车牌首字下拉框前面
    /// </summary>
    public class Form_Chinese : CCWin.Skin_DevExpress
    {
        private ListBox listBox1;
        private TextBox textBox_cName;
        private Button btn_add;
        private Button btn_del;

        public Form_Chinese()
        {
            InitializeComponent();
            InitList();
        }

        private void InitList()
        {
            // Sorting by id gives the list a stable order between reloads.
            DataTable dt = DBHelper.ExecuteDataTable("select id,cName from V_Park_Chinese order by id");
            listBox1.DataSource = dt;
            listBox1.DisplayMember = "cName";
            listBox1.ValueMember = "id";
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            string cName = textBox_cName.Text.Trim();
            // Input that is empty after trimming, or a name already in the view, returns without
            // any message and changes nothing.
            if (cName == "" || DBHelper.ExecuteScalar("select count(1) from V_Park_Chinese where cName=@cName", new SqlParameter("@cName", cName)) > 0)
            {
                return;
            }
            // The new code is the current highest cType 7 cCode plus one (for example 12 becomes
            // 13). It is stored as both cCode and cOrder, so the new character sorts last.
            int code = DBHelper.ExecuteScalar("select max(cCode) from Sys_Park_Common where cType=7") + 1;
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(cType,cCode,cName,cOrder) values(7,@code,@cName,@code)", new SqlParameter("@code", code), new SqlParameter("@cName", cName));
            textBox_cName.Text = "";
            InitList();
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when nothing is selected or the list is empty, so the click
            // then does nothing.
            if (listBox1.SelectedValue != null)
            {
                // The selected id value is matched against cCode.
                DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=7 and cCode=@code", new SqlParameter("@code", listBox1.SelectedValue));
                InitList();
            }
        }

        private void InitializeComponent()
        {
            this.listBox1 = new ListBox { Location = new System.Drawing.Point(20, 20), Size = new System.Drawing.Size(150, 220) };
            this.textBox_cName = new TextBox { Location = new System.Drawing.Point(190, 20), Size = new System.Drawing.Size(100, 25), MaxLength = 2 };
            this.btn_add = new Button { Text = "添加", Location = new System.Drawing.Point(190, 60), Size = new System.Drawing.Size(90, 30) };
            this.btn_add.Click += new EventHandler(this.btn_add_Click);
            this.btn_del = new Button { Text = "删除选中", Location = new System.Drawing.Point(190, 100), Size = new System.Drawing.Size(90, 30) };
            this.btn_del.Click += new EventHandler(this.btn_del_Click);
            this.Controls.AddRange(new Control[] { listBox1, textBox_cName, btn_add, btn_del });
            this.ClientSize = new System.Drawing.Size(320, 260);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "车牌首字";
        }
    }
}
