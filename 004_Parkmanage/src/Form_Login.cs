/*
 * Checks the typed user name and password through UserDao, attaches the role's menu permissions,
 * stores the user and closes with OK. A wrong pair clears the password and keeps the dialog open.
 */
using CCWin;
using CCWin.SkinControl;
using Park_common.entity;
using Park_common.unit;
using Park_manage_dao;
using System;
using System.Windows.Forms;

namespace Park_manage
{
    /// <summary>
    /// 系统登录：用户名和密码对时以OK关闭，user为登录的用户（带菜单权限）；密码错误提示后可再试
    /// </summary>
    public class Form_Login : Skin_DevExpress
    {
        /// <summary>
        /// 登录成功的用户，DialogResult.OK之后才有值
        /// </summary>
        public User user;
        private Label label1;
        private Label label2;
        private TextBox textBox_userName;
        private TextBox textBox_passWord;
        private SkinButton btn_login;
        private SkinButton btn_cancel;

        public Form_Login()
        {
            InitializeComponent();
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is not, and only the password's encrypted
            // form is passed to the lookup.
            User u = UserDao.selectByUsernamePwd(textBox_userName.Text.Trim(), EncryptUtil.Encrypt(textBox_passWord.Text));
            if (u == null)
            {
                MessageBox.Show("用户名或密码错误！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox_passWord.Clear();
                textBox_passWord.Focus();
                return;
            }
            // Permissions are loaded before user is set, so a caller reading user after OK gets
            // them.
            u.rolePermission = RoleMenuDao.selectByRole(u.roleId);
            user = u;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// AcceptButton lets Enter in either box press 登录.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_userName = new System.Windows.Forms.TextBox();
            this.textBox_passWord = new System.Windows.Forms.TextBox();
            this.btn_login = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label1.Location = new System.Drawing.Point(31, 66);
            this.label1.Name = "label1";
            this.label1.Text = "用户名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.Location = new System.Drawing.Point(31, 123);
            this.label2.Name = "label2";
            this.label2.Text = "密码";
            // 
            // textBox_userName
            // 
            this.textBox_userName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.textBox_userName.Location = new System.Drawing.Point(135, 62);
            this.textBox_userName.Name = "textBox_userName";
            this.textBox_userName.Size = new System.Drawing.Size(224, 32);
            this.textBox_userName.TabIndex = 1;
            // 
            // textBox_passWord
            // 
            this.textBox_passWord.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.textBox_passWord.Location = new System.Drawing.Point(135, 119);
            this.textBox_passWord.Name = "textBox_passWord";
            this.textBox_passWord.PasswordChar = '*';
            this.textBox_passWord.Size = new System.Drawing.Size(224, 32);
            this.textBox_passWord.TabIndex = 2;
            // 
            // btn_login
            // 
            this.btn_login.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_login.ForeColor = System.Drawing.Color.White;
            this.btn_login.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_login.Location = new System.Drawing.Point(67, 179);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(141, 43);
            this.btn_login.TabIndex = 3;
            this.btn_login.Text = "登录";
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_cancel.Location = new System.Drawing.Point(218, 179);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Text = "退出";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Form_Login
            // 
            this.AcceptButton = this.btn_login;
            this.ClientSize = new System.Drawing.Size(404, 247);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_userName);
            this.Controls.Add(this.textBox_passWord);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.btn_cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Login";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
