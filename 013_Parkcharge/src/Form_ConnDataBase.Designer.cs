namespace Park_charge
{
    partial class Form_ConnDataBase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ConnDataBase));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDBInfo = new System.Windows.Forms.Label();
            this.labelPro = new System.Windows.Forms.Label();
            this.btn_canle = new CCWin.SkinControl.SkinButton();
            this.btn_login = new CCWin.SkinControl.SkinButton();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.label3 = new System.Windows.Forms.Label();
            this.skinButton2 = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(19, 212);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(745, 32);
            this.progressBar1.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 20F);
            this.label1.Location = new System.Drawing.Point(19, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(735, 114);
            this.label1.TabIndex = 9;
            this.label1.Text = "数据库连接中,请稍等...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 13F);
            this.label2.Location = new System.Drawing.Point(58, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 22);
            this.label2.TabIndex = 10;
            this.label2.Text = "数据库连接信息：";
            // 
            // labelDBInfo
            // 
            this.labelDBInfo.AutoSize = true;
            this.labelDBInfo.Font = new System.Drawing.Font("宋体", 13F);
            this.labelDBInfo.Location = new System.Drawing.Point(250, 164);
            this.labelDBInfo.Name = "labelDBInfo";
            this.labelDBInfo.Size = new System.Drawing.Size(21, 22);
            this.labelDBInfo.TabIndex = 11;
            this.labelDBInfo.Text = "1";
            // 
            // labelPro
            // 
            this.labelPro.AutoSize = true;
            this.labelPro.Font = new System.Drawing.Font("宋体", 15F);
            this.labelPro.Location = new System.Drawing.Point(14, 260);
            this.labelPro.Name = "labelPro";
            this.labelPro.Size = new System.Drawing.Size(25, 25);
            this.labelPro.TabIndex = 13;
            this.labelPro.Text = "1";
            // 
            // btn_canle
            // 
            this.btn_canle.BackColor = System.Drawing.Color.Transparent;
            this.btn_canle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_canle.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_canle.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_canle.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_canle.Create = true;
            this.btn_canle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_canle.DownBack = null;
            this.btn_canle.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_canle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_canle.ForeColor = System.Drawing.Color.White;
            this.btn_canle.IsDrawGlass = false;
            this.btn_canle.Location = new System.Drawing.Point(623, 277);
            this.btn_canle.MouseBack = null;
            this.btn_canle.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_canle.Name = "btn_canle";
            this.btn_canle.NormlBack = null;
            this.btn_canle.Size = new System.Drawing.Size(141, 43);
            this.btn_canle.TabIndex = 15;
            this.btn_canle.Text = "退出";
            this.btn_canle.UseVisualStyleBackColor = true;
            this.btn_canle.Click += new System.EventHandler(this.btn_canle_Click);
            // 
            // btn_login
            // 
            this.btn_login.BackColor = System.Drawing.Color.Transparent;
            this.btn_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_login.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_login.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_login.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_login.Create = true;
            this.btn_login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_login.DownBack = null;
            this.btn_login.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_login.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_login.ForeColor = System.Drawing.Color.White;
            this.btn_login.IsDrawGlass = false;
            this.btn_login.Location = new System.Drawing.Point(476, 277);
            this.btn_login.MouseBack = null;
            this.btn_login.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_login.Name = "btn_login";
            this.btn_login.NormlBack = null;
            this.btn_login.Size = new System.Drawing.Size(141, 43);
            this.btn_login.TabIndex = 14;
            this.btn_login.Text = "修改配置";
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton1.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.skinButton1.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.Create = true;
            this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton1.DownBack = null;
            this.skinButton1.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButton1.ForeColor = System.Drawing.Color.White;
            this.skinButton1.IsDrawGlass = false;
            this.skinButton1.Location = new System.Drawing.Point(329, 277);
            this.skinButton1.MouseBack = null;
            this.skinButton1.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(141, 43);
            this.skinButton1.TabIndex = 16;
            this.skinButton1.Text = "重新连接";
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 13F);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(15, 335);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(715, 56);
            this.label3.TabIndex = 18;
            this.label3.Text = "如果haosql数据库服务器名:127.0.0.1,14229无法连接,请修改配置把它改成： .\\haosql(下方按钮可以一键修改 )";
            // 
            // skinButton2
            // 
            this.skinButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton2.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.skinButton2.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.skinButton2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton2.Create = true;
            this.skinButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton2.DownBack = null;
            this.skinButton2.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButton2.ForeColor = System.Drawing.Color.White;
            this.skinButton2.IsDrawGlass = false;
            this.skinButton2.Location = new System.Drawing.Point(19, 406);
            this.skinButton2.MouseBack = null;
            this.skinButton2.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new System.Drawing.Size(342, 43);
            this.skinButton2.TabIndex = 19;
            this.skinButton2.Text = "一键修改.\\haosql";
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // Form_ConnDataBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ClientSize = new System.Drawing.Size(789, 467);
            this.Controls.Add(this.skinButton2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.skinButton1);
            this.Controls.Add(this.btn_canle);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.labelPro);
            this.Controls.Add(this.labelDBInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ConnDataBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TitleCenter = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ConnDataBase_FormClosing);
            this.Load += new System.EventHandler(this.Form_ConnDataBase_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelDBInfo;
        private System.Windows.Forms.Label labelPro;
        private CCWin.SkinControl.SkinButton btn_canle;
        private CCWin.SkinControl.SkinButton btn_login;
        private CCWin.SkinControl.SkinButton skinButton1;
        private System.Windows.Forms.Label label3;
        private CCWin.SkinControl.SkinButton skinButton2;
    }
}
