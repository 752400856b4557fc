namespace Park_middleWare
{
    partial class Form_Info5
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Info5));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.leftBagcarNum = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.totalBooklotNum = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.leftBookParklotNum = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.leftParklotNum = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.totalParklotNum = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.parkCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.terminCode = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.skinButton2 = new CCWin.SkinControl.SkinButton();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftBagcarNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalBooklotNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftBookParklotNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftParklotNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalParklotNum)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tabControl1.Location = new System.Drawing.Point(4, 34);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(920, 365);
            this.tabControl1.TabIndex = 62;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.leftBagcarNum);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.totalBooklotNum);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.leftBookParklotNum);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.leftParklotNum);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.totalParklotNum);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.parkCode);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.terminCode);
            this.tabPage1.Controls.Add(this.label32);
            this.tabPage1.Controls.Add(this.btn_cancel);
            this.tabPage1.Controls.Add(this.btn_save);
            this.tabPage1.Location = new System.Drawing.Point(4, 33);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(912, 328);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "车场信息上传";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // leftBagcarNum
            // 
            this.leftBagcarNum.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.leftBagcarNum.Location = new System.Drawing.Point(221, 189);
            this.leftBagcarNum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.leftBagcarNum.Name = "leftBagcarNum";
            this.leftBagcarNum.Size = new System.Drawing.Size(137, 32);
            this.leftBagcarNum.TabIndex = 77;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label4.Location = new System.Drawing.Point(32, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(183, 25);
            this.label4.TabIndex = 76;
            this.label4.Text = "剩余可申请包期车数";
            // 
            // totalBooklotNum
            // 
            this.totalBooklotNum.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.totalBooklotNum.Location = new System.Drawing.Point(183, 136);
            this.totalBooklotNum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.totalBooklotNum.Name = "totalBooklotNum";
            this.totalBooklotNum.Size = new System.Drawing.Size(137, 32);
            this.totalBooklotNum.TabIndex = 73;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label3.Location = new System.Drawing.Point(432, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(164, 25);
            this.label3.TabIndex = 74;
            this.label3.Text = "可预订剩余车位数";
            // 
            // leftBookParklotNum
            // 
            this.leftBookParklotNum.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.leftBookParklotNum.Location = new System.Drawing.Point(602, 136);
            this.leftBookParklotNum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.leftBookParklotNum.Name = "leftBookParklotNum";
            this.leftBookParklotNum.Size = new System.Drawing.Size(137, 32);
            this.leftBookParklotNum.TabIndex = 75;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.Location = new System.Drawing.Point(32, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 25);
            this.label2.TabIndex = 72;
            this.label2.Text = "可预订总车位数";
            // 
            // leftParklotNum
            // 
            this.leftParklotNum.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.leftParklotNum.Location = new System.Drawing.Point(592, 81);
            this.leftParklotNum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.leftParklotNum.Name = "leftParklotNum";
            this.leftParklotNum.Size = new System.Drawing.Size(137, 32);
            this.leftParklotNum.TabIndex = 71;
            this.leftParklotNum.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label7.Location = new System.Drawing.Point(432, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 25);
            this.label7.TabIndex = 70;
            this.label7.Text = "剩余车位数";
            // 
            // totalParklotNum
            // 
            this.totalParklotNum.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.totalParklotNum.Location = new System.Drawing.Point(172, 81);
            this.totalParklotNum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.totalParklotNum.Name = "totalParklotNum";
            this.totalParklotNum.Size = new System.Drawing.Size(137, 32);
            this.totalParklotNum.TabIndex = 69;
            this.totalParklotNum.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label6.Location = new System.Drawing.Point(32, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 25);
            this.label6.TabIndex = 68;
            this.label6.Text = "总车位数";
            // 
            // parkCode
            // 
            this.parkCode.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.parkCode.Location = new System.Drawing.Point(592, 25);
            this.parkCode.MaxLength = 999999999;
            this.parkCode.Name = "parkCode";
            this.parkCode.ReadOnly = true;
            this.parkCode.Size = new System.Drawing.Size(239, 32);
            this.parkCode.TabIndex = 67;
            this.parkCode.Text = "11111111";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label1.Location = new System.Drawing.Point(432, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 25);
            this.label1.TabIndex = 66;
            this.label1.Text = "停车场/点编号";
            // 
            // terminCode
            // 
            this.terminCode.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.terminCode.Location = new System.Drawing.Point(172, 25);
            this.terminCode.MaxLength = 999999999;
            this.terminCode.Name = "terminCode";
            this.terminCode.ReadOnly = true;
            this.terminCode.Size = new System.Drawing.Size(239, 32);
            this.terminCode.TabIndex = 65;
            this.terminCode.Text = "车场名称A";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label32.Location = new System.Drawing.Point(32, 28);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(107, 25);
            this.label32.TabIndex = 64;
            this.label32.Text = "子系统编号";
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_cancel.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_cancel.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.Create = true;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DownBack = null;
            this.btn_cancel.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.IsDrawGlass = false;
            this.btn_cancel.Location = new System.Drawing.Point(437, 261);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 63;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click_1);
            // 
            // btn_save
            // 
            this.btn_save.BackColor = System.Drawing.Color.Transparent;
            this.btn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_save.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_save.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_save.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_save.Create = true;
            this.btn_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save.DownBack = null;
            this.btn_save.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_save.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.IsDrawGlass = false;
            this.btn_save.Location = new System.Drawing.Point(286, 261);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 62;
            this.btn_save.Text = "上传";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.skinButton1);
            this.tabPage3.Controls.Add(this.skinButton2);
            this.tabPage3.Location = new System.Drawing.Point(4, 33);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(912, 328);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "出入口信息上传";
            this.tabPage3.UseVisualStyleBackColor = true;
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
            this.skinButton1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinButton1.ForeColor = System.Drawing.Color.White;
            this.skinButton1.IsDrawGlass = false;
            this.skinButton1.Location = new System.Drawing.Point(450, 136);
            this.skinButton1.MouseBack = null;
            this.skinButton1.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(141, 43);
            this.skinButton1.TabIndex = 65;
            this.skinButton1.Text = "取消";
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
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
            this.skinButton2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinButton2.ForeColor = System.Drawing.Color.White;
            this.skinButton2.IsDrawGlass = false;
            this.skinButton2.Location = new System.Drawing.Point(299, 136);
            this.skinButton2.MouseBack = null;
            this.skinButton2.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new System.Drawing.Size(141, 43);
            this.skinButton2.TabIndex = 64;
            this.skinButton2.Text = "上传";
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(461, 25);
            this.label5.TabIndex = 66;
            this.label5.Text = "请先到停车场管理系统添加车道(注意必须添加经纬度)";
            // 
            // Form_Info5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ClientSize = new System.Drawing.Size(928, 403);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Info5";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "停车场基础信息上传(只要上传一次)";
            this.TitleColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.Form_Info4_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftBagcarNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalBooklotNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftBookParklotNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftParklotNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalParklotNum)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.NumericUpDown leftBagcarNum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown totalBooklotNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown leftBookParklotNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown leftParklotNum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown totalParklotNum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox parkCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox terminCode;
        private System.Windows.Forms.Label label32;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private CCWin.SkinControl.SkinButton btn_save;
        private System.Windows.Forms.TabPage tabPage3;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinButton skinButton2;
        private System.Windows.Forms.Label label5;
    }
}
