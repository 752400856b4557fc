using System.Windows.Forms;
namespace Park_manage.park.led
{
    public partial class Form_LED
    {
        private void InitializeComponentPart6()
        {
            this.textBox_AndroidUrl.Text = "http://192.168.1.90:8080";

            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(208, 18);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(107, 25);
            this.label78.TabIndex = 4;
            this.label78.Text = "服务器地址";
            // 
            // checkBox_OpenAndroidLCD
            // 
            this.checkBox_OpenAndroidLCD.AutoSize = true;
            this.checkBox_OpenAndroidLCD.ForeColor = System.Drawing.Color.Red;
            this.checkBox_OpenAndroidLCD.Location = new System.Drawing.Point(0, 7);
            this.checkBox_OpenAndroidLCD.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.checkBox_OpenAndroidLCD.Name = "checkBox_OpenAndroidLCD";
            this.checkBox_OpenAndroidLCD.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.checkBox_OpenAndroidLCD.Size = new System.Drawing.Size(176, 49);
            this.checkBox_OpenAndroidLCD.TabIndex = 2;
            this.checkBox_OpenAndroidLCD.Text = "是否启用LCD屏";
            this.checkBox_OpenAndroidLCD.UseVisualStyleBackColor = true;
            this.checkBox_OpenAndroidLCD.CheckedChanged += new System.EventHandler(this.checkBox_OpenAndroidLCD_CheckedChanged);


            this.tabPage11.Controls.Add(this.textBox_android2_serverPort);
            this.tabPage11.Controls.Add(this.label96);
            this.tabPage11.Controls.Add(this.textBox_android2_serverIP);
            this.tabPage11.Controls.Add(this.label97);
            this.tabPage11.Controls.Add(this.linkLabel4);
            this.tabPage11.Controls.Add(this.linkLabel3);
            this.tabPage11.Controls.Add(this.textBox_android2_parkId);
            this.tabPage11.Controls.Add(this.label95);
            this.tabPage11.Controls.Add(this.textBox_android2_unionId);
            this.tabPage11.Controls.Add(this.label94);
            this.tabPage11.Controls.Add(this.panel6);
            this.tabPage11.Location = new System.Drawing.Point(4, 33);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(1260, 610);
            this.tabPage11.TabIndex = 5;
            this.tabPage11.Text = "安卓B型LCD屏设置";
            this.tabPage11.UseVisualStyleBackColor = true;

            //
            // textBox_android2_serverPort
            //
            this.textBox_android2_serverPort.Location = new System.Drawing.Point(205, 256);
            this.textBox_android2_serverPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_android2_serverPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_android2_serverPort.Name = "textBox_android2_serverPort";
            this.textBox_android2_serverPort.Size = new System.Drawing.Size(120, 32);
            this.textBox_android2_serverPort.TabIndex = 31;
            this.textBox_android2_serverPort.Value = new decimal(new int[] {
            9001,
            0,
            0,
            0});
            //
            // label96
            //
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(92, 258);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(88, 25);
            this.label96.TabIndex = 30;
            this.label96.Text = "服务端口";
            //
            // textBox_android2_serverIP
            //
            this.textBox_android2_serverIP.Location = new System.Drawing.Point(203, 204);
            this.textBox_android2_serverIP.Name = "textBox_android2_serverIP";
            this.textBox_android2_serverIP.Size = new System.Drawing.Size(270, 32);
            this.textBox_android2_serverIP.TabIndex = 29;
            this.textBox_android2_serverIP.Text = "127.0.0.1";
            //
            // label97
            //
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(82, 207);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(106, 25);
            this.label97.TabIndex = 28;
            this.label97.Text = "本机电脑IP";
            //
            // linkLabel4
            //
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(591, 101);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(88, 25);
            this.linkLabel4.TabIndex = 27;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "恢复默认";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            //
            // linkLabel3
            //
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(487, 101);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(88, 25);
            this.linkLabel3.TabIndex = 26;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "修改厂商";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            //
            // textBox_android2_parkId
            //
            this.textBox_android2_parkId.Location = new System.Drawing.Point(203, 151);
            this.textBox_android2_parkId.Name = "textBox_android2_parkId";
            this.textBox_android2_parkId.Size = new System.Drawing.Size(270, 32);
            this.textBox_android2_parkId.TabIndex = 25;
            //
            // label95
            //
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(100, 154);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(88, 25);
            this.label95.TabIndex = 24;
            this.label95.Text = "车场编号";
            //
            // textBox_android2_unionId
            //
            this.textBox_android2_unionId.Location = new System.Drawing.Point(203, 96);
            this.textBox_android2_unionId.Name = "textBox_android2_unionId";
            this.textBox_android2_unionId.ReadOnly = true;
            this.textBox_android2_unionId.Size = new System.Drawing.Size(270, 32);
            this.textBox_android2_unionId.TabIndex = 23;
            //
            // label94
            //
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(100, 99);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(88, 25);
            this.label94.TabIndex = 22;
            this.label94.Text = "厂商编号";
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.checkBox_android2_Open);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 3);

            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1254, 62);
            this.panel6.TabIndex = 6;
            //
            // checkBox_android2_Open
            //
            this.checkBox_android2_Open.AutoSize = true;
            this.checkBox_android2_Open.ForeColor = System.Drawing.Color.Red;
            this.checkBox_android2_Open.Location = new System.Drawing.Point(0, 7);
            this.checkBox_android2_Open.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.checkBox_android2_Open.Name = "checkBox_android2_Open";
            this.checkBox_android2_Open.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.checkBox_android2_Open.Size = new System.Drawing.Size(176, 49);
            this.checkBox_android2_Open.TabIndex = 2;
            this.checkBox_android2_Open.Text = "是否启用LCD屏";
            this.checkBox_android2_Open.UseVisualStyleBackColor = true;


            this.tabPage12.Controls.Add(this.panel7);
            this.tabPage12.Location = new System.Drawing.Point(4, 33);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(1260, 610);
            this.tabPage12.TabIndex = 6;
            this.tabPage12.Text = "A卡LCD屏设置";
            this.tabPage12.UseVisualStyleBackColor = true;
            //
            // panel7
            //
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.checkBox_ParkLCD_OpenALCD);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1254, 62);
            this.panel7.TabIndex = 7;
            //
            // checkBox_ParkLCD_OpenALCD
            //
            this.checkBox_ParkLCD_OpenALCD.AutoSize = true;
            this.checkBox_ParkLCD_OpenALCD.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ParkLCD_OpenALCD.Location = new System.Drawing.Point(0, 7);
            this.checkBox_ParkLCD_OpenALCD.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.checkBox_ParkLCD_OpenALCD.Name = "checkBox_ParkLCD_OpenALCD";
            this.checkBox_ParkLCD_OpenALCD.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.checkBox_ParkLCD_OpenALCD.Size = new System.Drawing.Size(176, 49);
            this.checkBox_ParkLCD_OpenALCD.TabIndex = 2;
            this.checkBox_ParkLCD_OpenALCD.Text = "是否启用LCD屏";
            this.checkBox_ParkLCD_OpenALCD.UseVisualStyleBackColor = true;
            // checkBox_ParkLED_ShowPersonName
            // 
            this.checkBox_ParkLED_ShowPersonName.AutoSize = true;
            this.checkBox_ParkLED_ShowPersonName.Location = new System.Drawing.Point(23, 284);
            this.checkBox_ParkLED_ShowPersonName.Name = "checkBox_ParkLED_ShowPersonName";
            this.checkBox_ParkLED_ShowPersonName.Size = new System.Drawing.Size(205, 29);
            this.checkBox_ParkLED_ShowPersonName.TabIndex = 13;
            this.checkBox_ParkLED_ShowPersonName.Text = "显示屏显示车主姓名";
            this.checkBox_ParkLED_ShowPersonName.UseVisualStyleBackColor = true;
            // 
            // Form_LED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.ClientSize = new System.Drawing.Size(1276, 740);

            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panel_bottom);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_LED";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "显示屏/语音设置";
            this.TitleColor = System.Drawing.Color.White;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_LED_FormClosed);
            this.Load += new System.EventHandler(this.Form_LED_Load);
            this.panel_bottom.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkLED_QrCodeShowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkLED_DisplayFreeTime)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_remainDay)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabControl4.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_LCDTime)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime1)).EndInit();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_AndroidTime)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_android2_serverPort)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
