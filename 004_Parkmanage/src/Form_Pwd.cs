/*
 * Modal password prompt: input is masked with '*', the button or Enter closes with OK, and the
 * caller then reads the public textBox1.
 */
using System;
using System.Windows.Forms;

namespace Park_manage
{
    /// <summary>
    /// 输入密码：确定时以OK关闭（关窗口为Cancel），调用处读textBox1比对密码
    /// </summary>
    public class Form_Pwd : CCWin.Skin_DevExpress
    {
        public TextBox textBox1;
        private CCWin.SkinControl.SkinButton btn_save;

        public Form_Pwd()
        {
            InitializeComponent();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.textBox1.Location = new System.Drawing.Point(31, 40);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(328, 32);
            this.textBox1.TabIndex = 1;
            // 
            // btn_save
            // 
            this.btn_save.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_save.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Location = new System.Drawing.Point(131, 100);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 2;
            this.btn_save.Text = "确定";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // Form_Pwd
            // 
            this.AcceptButton = this.btn_save;
            this.ClientSize = new System.Drawing.Size(404, 170);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btn_save);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Pwd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请输入密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
