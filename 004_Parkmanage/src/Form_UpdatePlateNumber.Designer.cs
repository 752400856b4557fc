namespace Park_manage
{
    partial class Form_UpdatePlateNumber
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_UpdatePlateNumber));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_oldPlate = new System.Windows.Forms.TextBox();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.textBox_newPlate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label1.Location = new System.Drawing.Point(31, 66);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "旧车牌";
            // 
            // textBox_oldPlate
            // 
            this.textBox_oldPlate.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.textBox_oldPlate.Location = new System.Drawing.Point(135, 62);
            this.textBox_oldPlate.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_oldPlate.Name = "textBox_oldPlate";
            this.textBox_oldPlate.ReadOnly = true;
            this.textBox_oldPlate.Size = new System.Drawing.Size(224, 32);
            this.textBox_oldPlate.TabIndex = 1;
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
            this.btn_save.Location = new System.Drawing.Point(67, 179);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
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
            this.btn_cancel.Location = new System.Drawing.Point(218, 179);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // textBox_newPlate
            // 
            this.textBox_newPlate.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.textBox_newPlate.Location = new System.Drawing.Point(135, 119);
            this.textBox_newPlate.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_newPlate.MaxLength = 10;
            this.textBox_newPlate.Name = "textBox_newPlate";
            this.textBox_newPlate.Size = new System.Drawing.Size(224, 32);
            this.textBox_newPlate.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.Location = new System.Drawing.Point(31, 123);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 25);
            this.label2.TabIndex = 8;
            this.label2.Text = "新车牌";
            // 
            // Form_UpdatePlateNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ClientSize = new System.Drawing.Size(404, 247);
            this.Controls.Add(this.textBox_newPlate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.textBox_oldPlate);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_UpdatePlateNumber";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更换车牌";
            this.TitleColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.Form_UpdatePlateNumber_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_oldPlate;
        private CCWin.SkinControl.SkinButton btn_save;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private System.Windows.Forms.TextBox textBox_newPlate;
        private System.Windows.Forms.Label label2;
    }
}
