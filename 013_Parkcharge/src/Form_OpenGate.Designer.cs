namespace Park_charge
{
partial class Form_OpenGate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_InParkControlName = new System.Windows.Forms.Label();
            this.Btn1 = new CCWin.SkinControl.SkinButton();
            this.Btn2 = new CCWin.SkinControl.SkinButton();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_freeRemark = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label4.Location = new System.Drawing.Point(17, 284);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 25);
            this.label4.TabIndex = 32;
            this.label4.Text = "开闸通道";
            // 
            // label_InParkControlName
            // 
            this.label_InParkControlName.AutoSize = true;
            this.label_InParkControlName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_InParkControlName.Location = new System.Drawing.Point(121, 284);
            this.label_InParkControlName.Name = "label_InParkControlName";
            this.label_InParkControlName.Size = new System.Drawing.Size(88, 25);
            this.label_InParkControlName.TabIndex = 33;
            this.label_InParkControlName.Text = "地面入口";
            // 
            // Btn1
            // 
            this.Btn1.BackColor = System.Drawing.Color.Transparent;
            this.Btn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.Btn1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.Btn1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn1.Create = true;
            this.Btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn1.DownBack = null;
			this.Btn1.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
			this.Btn1.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.Btn1.ForeColor = System.Drawing.Color.White;
			this.Btn1.IsDrawGlass = false;
			this.Btn1.Location = new System.Drawing.Point(36, 399);
			this.Btn1.MouseBack = null;
			this.Btn1.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
			this.Btn1.Name = "Btn1";
			this.Btn1.NormlBack = null;
			this.Btn1.Size = new System.Drawing.Size(158, 53);
			this.Btn1.TabIndex = 120;
			this.Btn1.Text = "确认开闸";
			this.Btn1.UseVisualStyleBackColor = true;
			this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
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
			this.Btn2.Location = new System.Drawing.Point(213, 399);
			this.Btn2.MouseBack = null;
			this.Btn2.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
			this.Btn2.Name = "Btn2";
			this.Btn2.NormlBack = null;
			this.Btn2.Size = new System.Drawing.Size(145, 53);
			this.Btn2.TabIndex = 121;
			this.Btn2.Text = "取消开闸";
			this.Btn2.UseVisualStyleBackColor = true;
			this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.label3.Location = new System.Drawing.Point(17, 342);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 25);
			this.label3.TabIndex = 122;
			this.label3.Text = "开闸原因";
			// 
			// comboBox_freeRemark
			// 
			this.comboBox_freeRemark.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.comboBox_freeRemark.FormattingEnabled = true;
			this.comboBox_freeRemark.Location = new System.Drawing.Point(126, 339);
			this.comboBox_freeRemark.Name = "comboBox_freeRemark";
			this.comboBox_freeRemark.Size = new System.Drawing.Size(248, 32);
			this.comboBox_freeRemark.TabIndex = 123;
			// 
			// Form_OpenGate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CanResize = false;
			this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(69, 142, 226);
			this.CaptionBackColorTop = System.Drawing.Color.FromArgb(69, 142, 226);
			this.CaptionFont = new System.Drawing.Font("微软雅黑", 10F);
			this.ClientSize = new System.Drawing.Size(389, 467);
			this.Controls.Add(this.comboBox_freeRemark);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.Btn2);
			this.Controls.Add(this.Btn1);
			this.Controls.Add(this.label_InParkControlName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.pictureBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_OpenGate";
			this.ShowDrawIcon = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "开闸确认";
			this.TitleColor = System.Drawing.Color.White;
			this.Load += new System.EventHandler(this.Form_InPark_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_InPark_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_InParkControlName;
		private CCWin.SkinControl.SkinButton Btn1;
		private CCWin.SkinControl.SkinButton Btn2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.ComboBox comboBox_freeRemark;
	}
}
