/*
 * Dialog for one Sys_Park_Control_Other row, which holds vehicle-type camera settings for a lane.
 * Load fills the lane list from V_Park_Control ordered by cNumber. When id>0 it also loads that
 * row and locks the lane choice. Save checks whether a matching row exists (by id when editing, by
 * lane when adding), then updates or inserts it, setting carDetailOpen=1 either way. The dialog
 * closes with OK only when the statement affected a row.
 */
using CCWin.SkinControl;
using Park_common.unit;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.park
{
    /// <summary>
    /// 车型识别设备：id为0时给所选车道新增，大于0时修改Sys_Park_Control_Other这一行；保存后启用（carDetailOpen=1）
    /// </summary>
    public class Form_BigCarAdd : CCWin.Skin_DevExpress
    {
        private int id;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox comboBox_control;
        private TextBox textBox_carDetailID;
        private TextBox textBox_carDetailIP1;
        private TextBox textBox_carDetailIP2;
        private TextBox textBox_carDetailIP3;
        private SkinButton btn_save;
        private SkinButton btn_cancel;

        public Form_BigCarAdd(int id)
        {
            InitializeComponent();
            // Load runs only when the form is shown, so id is already set by the time Load reads
            // it.
            this.id = id;
        }

        private void Form_BigCarAdd_Load(object sender, EventArgs e)
        {
            Text = id == 0 ? "新增" : "修改";
            comboBox_control.DataSource = DBHelper.ExecuteDataTable("select id,cName from V_Park_Control ORDER BY cNumber");
            comboBox_control.DisplayMember = "cName";
            comboBox_control.ValueMember = "id";
            if (id > 0)
            {
                DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "select * from Sys_Park_Control_Other where id=@id", new SqlParameter("@id", id));
                if (dt != null && dt.Rows.Count > 0)
                {
                    // If the row is not found, the fields stay empty but the lane combo is still
                    // disabled.
                    comboBox_control.SelectedValue = dt.Rows[0]["controlId"];
                    textBox_carDetailID.Text = dt.Rows[0]["carDetailID"].ToString();
                    textBox_carDetailIP1.Text = dt.Rows[0]["carDetailIP1"].ToString();
                    textBox_carDetailIP2.Text = dt.Rows[0]["carDetailIP2"].ToString();
                    textBox_carDetailIP3.Text = dt.Rows[0]["carDetailIP3"].ToString();
                }
                // With the lane locked, an update by id cannot move the row to another lane.
                comboBox_control.Enabled = false;
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when the view returns no lanes.
            if (comboBox_control.SelectedValue == null)
            {
                MessageBox.Show("请选择所属车道!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 每条语句用一组新的参数
            Func<SqlParameter[]> ps = () => new[] { new SqlParameter("@id", id), new SqlParameter("@controlId", comboBox_control.SelectedValue), new SqlParameter("@carDetailID", textBox_carDetailID.Text.Trim()),
                new SqlParameter("@carDetailIP1", textBox_carDetailIP1.Text.Trim()), new SqlParameter("@carDetailIP2", textBox_carDetailIP2.Text.Trim()), new SqlParameter("@carDetailIP3", textBox_carDetailIP3.Text.Trim()) };
            // 新增时车道已有一行就改那一行
            string where = id > 0 ? "id=@id" : "controlId=@controlId";
            // The count picks update or insert. Editing id 12 counts rows with id=12. Adding on
            // lane 4, where a row already exists, updates that row through controlId=4.
            string sql = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Control_Other where " + where, ps()) > 0
                ? "update Sys_Park_Control_Other set carDetailOpen=1,carDetailID=@carDetailID,carDetailIP1=@carDetailIP1,carDetailIP2=@carDetailIP2,carDetailIP3=@carDetailIP3 where " + where
                : "insert into Sys_Park_Control_Other(controlId,carDetailOpen,carDetailID,carDetailIP1,carDetailIP2,carDetailIP3) values(@controlId,1,@carDetailID,@carDetailIP1,@carDetailIP2,@carDetailIP3)";
            // A result of 0, for example when the edited row has since been deleted, shows the
            // failure message and keeps the dialog open.
            int result = DBHelper.ExecuteNonQuery(sql, ps());
            if (result > 0)
            {
                MessageBox.Show("保存成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The OK result lets the caller tell a save apart from a plain close.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The loop lays out the five label/input pairs 50 px apart: row i puts its label at
        /// y=50+50i and its input at y=46+50i, with tab index i. The buttons follow with tab
        /// indexes 6 and 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_control = new System.Windows.Forms.ComboBox();
            this.textBox_carDetailID = new System.Windows.Forms.TextBox();
            this.textBox_carDetailIP1 = new System.Windows.Forms.TextBox();
            this.textBox_carDetailIP2 = new System.Windows.Forms.TextBox();
            this.textBox_carDetailIP3 = new System.Windows.Forms.TextBox();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            Label[] labels = { label1, label2, label3, label4, label5 };
            string[] texts = { "所属车道", "设备序列号", "中央相机IP", "车头相机IP", "车尾相机IP" };
            Control[] inputs = { comboBox_control, textBox_carDetailID, textBox_carDetailIP1, textBox_carDetailIP2, textBox_carDetailIP3 };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Font = new System.Drawing.Font("微软雅黑", 11F);
                labels[i].Location = new System.Drawing.Point(31, 50 + 50 * i);
                labels[i].Text = texts[i];
                inputs[i].Font = new System.Drawing.Font("微软雅黑", 11F);
                inputs[i].Location = new System.Drawing.Point(145, 46 + 50 * i);
                inputs[i].Size = new System.Drawing.Size(224, 32);
                inputs[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.comboBox_control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btn_save
            // 
            this.btn_save.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_save.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Location = new System.Drawing.Point(67, 300);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "保存";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(228, 300);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Form_BigCarAdd
            // 
            this.ClientSize = new System.Drawing.Size(414, 370);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_BigCarAdd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Form_BigCarAdd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
