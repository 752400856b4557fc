namespace Park_charge
{
    partial class Form_InPark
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox_plateNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_InParkTime = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_InParkControlName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_ChargeStandardId = new System.Windows.Forms.ComboBox();
            this.labelContent = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn2 = new CCWin.SkinControl.SkinButton();
            this.Btn1 = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(17, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(357, 216);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // textBox_plateNumber
            // 
            this.textBox_plateNumber.BackColor = System.Drawing.Color.White;
            this.textBox_plateNumber.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.textBox_plateNumber.ForeColor = System.Drawing.Color.Blue;
            this.textBox_plateNumber.Location = new System.Drawing.Point(128, 403);
            this.textBox_plateNumber.Name = "textBox_plateNumber";
            this.textBox_plateNumber.Size = new System.Drawing.Size(224, 40);
            this.textBox_plateNumber.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label1.Location = new System.Drawing.Point(19, 413);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 25);
            this.label1.TabIndex = 28;
            this.label1.Text = "车牌号码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.Location = new System.Drawing.Point(19, 301);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 25);
            this.label2.TabIndex = 30;
            this.label2.Text = "入场时间";
            // 
            // label_InParkTime
            // 
            this.label_InParkTime.AutoSize = true;
            this.label_InParkTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_InParkTime.Location = new System.Drawing.Point(123, 301);
            this.label_InParkTime.Name = "label_InParkTime";
            this.label_InParkTime.Size = new System.Drawing.Size(198, 25);
            this.label_InParkTime.TabIndex = 31;
            this.label_InParkTime.Text = "2020-08-13 00:00:00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label4.Location = new System.Drawing.Point(19, 357);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 25);
            this.label4.TabIndex = 32;
            this.label4.Text = "入场通道";
            // 
            // label_InParkControlName
            // 
            this.label_InParkControlName.AutoSize = true;
            this.label_InParkControlName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_InParkControlName.Location = new System.Drawing.Point(123, 357);
            this.label_InParkControlName.Name = "label_InParkControlName";
            this.label_InParkControlName.Size = new System.Drawing.Size(88, 25);
            this.label_InParkControlName.TabIndex = 33;
            this.label_InParkControlName.Text = "地面入口";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label3.Location = new System.Drawing.Point(19, 466);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 25);
            this.label3.TabIndex = 122;
            this.label3.Text = "收费标准";
            // 
            // comboBox_ChargeStandardId
            // 
            this.comboBox_ChargeStandardId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ChargeStandardId.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.comboBox_ChargeStandardId.FormattingEnabled = true;
            this.comboBox_ChargeStandardId.Location = new System.Drawing.Point(128, 461);
            this.comboBox_ChargeStandardId.Name = "comboBox_ChargeStandardId";
            this.comboBox_ChargeStandardId.Size = new System.Drawing.Size(224, 35);
            this.comboBox_ChargeStandardId.TabIndex = 163;
            // 
            // labelContent
            // 
            this.labelContent.AutoSize = true;
            this.labelContent.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelContent.ForeColor = System.Drawing.Color.Red;
            this.labelContent.Location = new System.Drawing.Point(124, 515);
            this.labelContent.Name = "labelContent";
            this.labelContent.Size = new System.Drawing.Size(78, 23);
            this.labelContent.TabIndex = 165;
            this.labelContent.Text = "确认入场";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label5.Location = new System.Drawing.Point(19, 514);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 25);
            this.label5.TabIndex = 164;
            this.label5.Text = "入场说明";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Btn2);
            this.panel1.Controls.Add(this.Btn1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(4, 564);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(377, 69);
            this.panel1.TabIndex = 166;
            // 
            // Btn2
            // 
            this.Btn2.BackColor = System.Drawing.Color.Transparent;
            this.Btn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn2.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.Btn2.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.Btn2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn2.Create = true;
            this.Btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn2.DownBack = null;
            this.Btn2.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.Btn2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn2.ForeColor = System.Drawing.Color.White;
            this.Btn2.IsDrawGlass = false;
            this.Btn2.Location = new System.Drawing.Point(203, 3);
            this.Btn2.MouseBack = null;
            this.Btn2.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.Btn2.Name = "Btn2";
            this.Btn2.NormlBack = null;
            this.Btn2.Size = new System.Drawing.Size(145, 53);
            this.Btn2.TabIndex = 123;
            this.Btn2.Text = "取消入场(F6)";
            this.Btn2.UseVisualStyleBackColor = true;
            this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
            // 
            // Btn1
            // 
            this.Btn1.BackColor = System.Drawing.Color.Transparent;
            this.Btn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn1.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.Btn1.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.Btn1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn1.Create = true;
            this.Btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn1.DownBack = null;
            this.Btn1.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.Btn1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn1.ForeColor = System.Drawing.Color.White;
            this.Btn1.IsDrawGlass = false;
            this.Btn1.Location = new System.Drawing.Point(26, 3);
            this.Btn1.MouseBack = null;
            this.Btn1.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.Btn1.Name = "Btn1";
            this.Btn1.NormlBack = null;
            this.Btn1.Size = new System.Drawing.Size(158, 53);
            this.Btn1.TabIndex = 122;
            this.Btn1.Text = "确认入场(F5)";
            this.Btn1.UseVisualStyleBackColor = true;
            this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
            // 
            // Form_InPark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 10F);
            this.ClientSize = new System.Drawing.Size(385, 637);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelContent);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_ChargeStandardId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_InParkControlName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_InParkTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_plateNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_InPark";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "入场确认";
            this.TitleColor = System.Drawing.Color.White;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_InPark_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_InPark_FormClosed);
            this.Load += new System.EventHandler(this.Form_InPark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox_plateNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_InParkTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_InParkControlName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_ChargeStandardId;
        public System.Windows.Forms.Label labelContent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private CCWin.SkinControl.SkinButton Btn2;
        private CCWin.SkinControl.SkinButton Btn1;
    }
}
