namespace Park_manage.park.led
{
    /// <summary>
    /// Form_LED 的 Part4 部分，包含 InitializeComponent 的 Part4
    /// </summary>
    public partial class Form_LED
    {
        /// <summary>
        ///从此处开始是窗体设计器修改的内容:
        /// </summary>
        private void InitializeComponentPart4()
        {
            tabPage9.Controls.Add(numeric_uctime6);
            tabPage9.Controls.Add(label69);
            tabPage9.Controls.Add(numeric_uctime5);
            tabPage9.Controls.Add(label68);
            tabPage9.Controls.Add(numeric_uctime4);
            tabPage9.Controls.Add(label67);
            tabPage9.Controls.Add(numeric_uctime3);
            tabPage9.Controls.Add(label66);
            tabPage9.Controls.Add(numeric_uctime2);
            tabPage9.Controls.Add(label65);
            tabPage9.Controls.Add(numeric_uctime1);
            tabPage9.Controls.Add(label64);
            tabPage9.Controls.Add(comboBox_fileType10);
            tabPage9.Controls.Add(comboBox_fileType9);
            tabPage9.Controls.Add(comboBox_fileType8);
            tabPage9.Controls.Add(comboBox_fileType7);
            tabPage9.Controls.Add(comboBox_fileType6);
            tabPage9.Controls.Add(comboBox_fileType5);
            tabPage9.Controls.Add(comboBox_fileType4);
            tabPage9.Controls.Add(comboBox_fileType3);
            tabPage9.Controls.Add(comboBox_fileType2);
            tabPage9.Controls.Add(comboBox_fileType1);
            tabPage9.Controls.Add(label63);
            tabPage9.Controls.Add(checkBox_enable10);
            tabPage9.Controls.Add(checkBox_enable9);
            tabPage9.Controls.Add(checkBox_enable8);
            tabPage9.Controls.Add(checkBox_enable7);
            tabPage9.Controls.Add(checkBox_enable6);
            tabPage9.Controls.Add(checkBox_enable5);
            tabPage9.Controls.Add(checkBox_enable4);
            tabPage9.Controls.Add(checkBox_enable3);
            tabPage9.Controls.Add(checkBox_enable2);
            tabPage9.Controls.Add(label62);
            tabPage9.Controls.Add(checkBox_enable1);
            tabPage9.Controls.Add(this.Btn_cameraDisConn);
            tabPage9.Controls.Add(this.Btn_cameraConn);
            tabPage9.Controls.Add(this.comboBox_cCameraIPs);
            tabPage9.Controls.Add(this.label61);
            tabPage9.Location = new System.Drawing.Point(4, 33);
            tabPage9.Name = "tabPage9";
            tabPage9.Padding = new System.Windows.Forms.Padding(3);
            tabPage9.Size = new System.Drawing.Size(1246, 446);
            tabPage9.TabIndex = 1;
            tabPage9.Text = "闲时视频";
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // Btn_SetQYLCD
            // 
            this.Btn_SetQYLCD.BackColor = System.Drawing.Color.Transparent;
            this.Btn_SetQYLCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_SetQYLCD.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.Btn_SetQYLCD.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.Btn_SetQYLCD.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn_SetQYLCD.Create = true;
            this.Btn_SetQYLCD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_SetQYLCD.DownBack = null;
            this.Btn_SetQYLCD.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_SetQYLCD.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn_SetQYLCD.ForeColor = System.Drawing.Color.White;
            this.Btn_SetQYLCD.IsDrawGlass = false;
            this.Btn_SetQYLCD.Location = new System.Drawing.Point(488, 17);
            this.Btn_SetQYLCD.MouseBack = null;
            this.Btn_SetQYLCD.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_SetQYLCD.Name = "Btn_SetQYLCD";
            this.Btn_SetQYLCD.NormlBack = null;
            this.Btn_SetQYLCD.Size = new System.Drawing.Size(144, 33);
            this.Btn_SetQYLCD.TabIndex = 198;
            this.Btn_SetQYLCD.Text = "设置视频播放";
            this.Btn_SetQYLCD.UseVisualStyleBackColor = true;
            this.Btn_SetQYLCD.Click += new System.EventHandler(this.Btn_SetQYLCD_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(756, 69);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(126, 25);
            this.linkLabel1.TabIndex = 197;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "查询下发状态";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label_fileStatu10
            // 
            this.label_fileStatu10.AutoSize = true;
            this.label_fileStatu10.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu10.Location = new System.Drawing.Point(778, 411);
            this.label_fileStatu10.Name = "label_fileStatu10";
            this.label_fileStatu10.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu10.TabIndex = 196;
            this.label_fileStatu10.Text = "暂无下发";
            this.label_fileStatu10.Visible = false;
            // 
            // label_fileStatu9
            // 
            this.label_fileStatu9.AutoSize = true;
            this.label_fileStatu9.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu9.Location = new System.Drawing.Point(778, 379);
            this.label_fileStatu9.Name = "label_fileStatu9";
            this.label_fileStatu9.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu9.TabIndex = 195;
            this.label_fileStatu9.Text = "暂无下发";
            this.label_fileStatu9.Visible = false;
            // 
            // label_fileStatu8
            // 
            this.label_fileStatu8.AutoSize = true;
            this.label_fileStatu8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu8.Location = new System.Drawing.Point(778, 347);
            this.label_fileStatu8.Name = "label_fileStatu8";
            this.label_fileStatu8.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu8.TabIndex = 194;
            this.label_fileStatu8.Text = "暂无下发";
            this.label_fileStatu8.Visible = false;
            // 
            // label_fileStatu7
            // 
            this.label_fileStatu7.AutoSize = true;
            this.label_fileStatu7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu7.Location = new System.Drawing.Point(778, 315);
            this.label_fileStatu7.Name = "label_fileStatu7";
            this.label_fileStatu7.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu7.TabIndex = 193;
            this.label_fileStatu7.Text = "暂无下发";
            this.label_fileStatu7.Visible = false;
            // 
            // label_fileStatu6
            // 
            this.label_fileStatu6.AutoSize = true;
            this.label_fileStatu6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu6.Location = new System.Drawing.Point(778, 280);
            this.label_fileStatu6.Name = "label_fileStatu6";
            this.label_fileStatu6.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu6.TabIndex = 192;
            this.label_fileStatu6.Text = "暂无下发";
            this.label_fileStatu6.Visible = false;
            // 
            // label_fileStatu5
            // 
            this.label_fileStatu5.AutoSize = true;
            this.label_fileStatu5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu5.Location = new System.Drawing.Point(778, 245);
            this.label_fileStatu5.Name = "label_fileStatu5";
            this.label_fileStatu5.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu5.TabIndex = 191;
            this.label_fileStatu5.Text = "暂无下发";
            this.label_fileStatu5.Visible = false;
            // 
            // label_fileStatu4
            // 
            this.label_fileStatu4.AutoSize = true;
            this.label_fileStatu4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu4.Location = new System.Drawing.Point(778, 212);
            this.label_fileStatu4.Name = "label_fileStatu4";
            this.label_fileStatu4.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu4.TabIndex = 190;
            this.label_fileStatu4.Text = "暂无下发";
            this.label_fileStatu4.Visible = false;
            // 
            // label_fileStatu3
            // 
            this.label_fileStatu3.AutoSize = true;
            this.label_fileStatu3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu3.Location = new System.Drawing.Point(778, 178);
            this.label_fileStatu3.Name = "label_fileStatu3";
            this.label_fileStatu3.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu3.TabIndex = 189;
            this.label_fileStatu3.Text = "暂无下发";
            this.label_fileStatu3.Visible = false;
            // 
            // label_fileStatu2
            // 
            this.label_fileStatu2.AutoSize = true;
            this.label_fileStatu2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu2.Location = new System.Drawing.Point(778, 142);
            this.label_fileStatu2.Name = "label_fileStatu2";
            this.label_fileStatu2.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu2.TabIndex = 188;
            this.label_fileStatu2.Text = "暂无下发";
            this.label_fileStatu2.Visible = false;
            // 
            // label_fileStatu1
            // 
            this.label_fileStatu1.AutoSize = true;
            this.label_fileStatu1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_fileStatu1.Location = new System.Drawing.Point(778, 106);
            this.label_fileStatu1.Name = "label_fileStatu1";
            this.label_fileStatu1.Size = new System.Drawing.Size(78, 23);
            this.label_fileStatu1.TabIndex = 187;
            this.label_fileStatu1.Text = "暂无下发";
            this.label_fileStatu1.Visible = false;
            // 
            // BtnLCDUpFile10
            // 
            this.BtnLCDUpFile10.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile10.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile10.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile10.Create = true;
            this.BtnLCDUpFile10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile10.DownBack = null;
            this.BtnLCDUpFile10.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile10.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile10.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile10.IsDrawGlass = false;
            this.BtnLCDUpFile10.Location = new System.Drawing.Point(685, 407);
            this.BtnLCDUpFile10.MouseBack = null;
            this.BtnLCDUpFile10.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile10.Name = "BtnLCDUpFile10";
            this.BtnLCDUpFile10.NormlBack = null;
            this.BtnLCDUpFile10.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile10.TabIndex = 185;
            this.BtnLCDUpFile10.Text = "发送";
            this.BtnLCDUpFile10.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile10.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog10
            // 
            this.BtnLCDFileDialog10.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog10.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog10.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog10.Create = true;
            this.BtnLCDFileDialog10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog10.DownBack = null;
            this.BtnLCDFileDialog10.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog10.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog10.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog10.IsDrawGlass = false;
            this.BtnLCDFileDialog10.Location = new System.Drawing.Point(605, 407);
            this.BtnLCDFileDialog10.MouseBack = null;
            this.BtnLCDFileDialog10.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog10.Name = "BtnLCDFileDialog10";
            this.BtnLCDFileDialog10.NormlBack = null;
            this.BtnLCDFileDialog10.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog10.TabIndex = 184;
            this.BtnLCDFileDialog10.Text = "浏览";
            this.BtnLCDFileDialog10.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog10.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // BtnLCDUpFile9
            // 
            this.BtnLCDUpFile9.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile9.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile9.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile9.Create = true;
            this.BtnLCDUpFile9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile9.DownBack = null;
            this.BtnLCDUpFile9.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile9.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile9.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile9.IsDrawGlass = false;
            this.BtnLCDUpFile9.Location = new System.Drawing.Point(685, 375);
            this.BtnLCDUpFile9.MouseBack = null;
            this.BtnLCDUpFile9.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile9.Name = "BtnLCDUpFile9";
            this.BtnLCDUpFile9.NormlBack = null;
            this.BtnLCDUpFile9.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile9.TabIndex = 183;
            this.BtnLCDUpFile9.Text = "发送";
            this.BtnLCDUpFile9.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile9.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog9
            // 
            this.BtnLCDFileDialog9.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog9.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog9.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog9.Create = true;
            this.BtnLCDFileDialog9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog9.DownBack = null;
            this.BtnLCDFileDialog9.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog9.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog9.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog9.IsDrawGlass = false;
            this.BtnLCDFileDialog9.Location = new System.Drawing.Point(605, 375);
            this.BtnLCDFileDialog9.MouseBack = null;
            this.BtnLCDFileDialog9.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog9.Name = "BtnLCDFileDialog9";
            this.BtnLCDFileDialog9.NormlBack = null;
            this.BtnLCDFileDialog9.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog9.TabIndex = 182;
            this.BtnLCDFileDialog9.Text = "浏览";
            this.BtnLCDFileDialog9.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog9.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // BtnLCDUpFile8
            // 
            this.BtnLCDUpFile8.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile8.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile8.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile8.Create = true;
            this.BtnLCDUpFile8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile8.DownBack = null;
            this.BtnLCDUpFile8.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile8.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile8.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile8.IsDrawGlass = false;
            this.BtnLCDUpFile8.Location = new System.Drawing.Point(685, 343);
            this.BtnLCDUpFile8.MouseBack = null;
            this.BtnLCDUpFile8.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile8.Name = "BtnLCDUpFile8";
            this.BtnLCDUpFile8.NormlBack = null;
            this.BtnLCDUpFile8.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile8.TabIndex = 181;
            this.BtnLCDUpFile8.Text = "发送";
            this.BtnLCDUpFile8.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile8.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog8
            // 
            this.BtnLCDFileDialog8.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog8.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog8.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog8.Create = true;
            this.BtnLCDFileDialog8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog8.DownBack = null;
            this.BtnLCDFileDialog8.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog8.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog8.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog8.IsDrawGlass = false;
            this.BtnLCDFileDialog8.Location = new System.Drawing.Point(605, 343);
            this.BtnLCDFileDialog8.MouseBack = null;
            this.BtnLCDFileDialog8.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog8.Name = "BtnLCDFileDialog8";
            this.BtnLCDFileDialog8.NormlBack = null;
            this.BtnLCDFileDialog8.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog8.TabIndex = 180;
            this.BtnLCDFileDialog8.Text = "浏览";
            this.BtnLCDFileDialog8.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog8.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // BtnLCDUpFile7
            // 
            this.BtnLCDUpFile7.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile7.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile7.Create = true;
            this.BtnLCDUpFile7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile7.DownBack = null;
            this.BtnLCDUpFile7.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile7.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile7.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile7.IsDrawGlass = false;
            this.BtnLCDUpFile7.Location = new System.Drawing.Point(685, 310);
            this.BtnLCDUpFile7.MouseBack = null;
            this.BtnLCDUpFile7.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile7.Name = "BtnLCDUpFile7";
            this.BtnLCDUpFile7.NormlBack = null;
            this.BtnLCDUpFile7.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile7.TabIndex = 179;
            this.BtnLCDUpFile7.Text = "发送";
            this.BtnLCDUpFile7.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile7.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog7
            // 
            this.BtnLCDFileDialog7.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog7.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog7.Create = true;
            this.BtnLCDFileDialog7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog7.DownBack = null;
            this.BtnLCDFileDialog7.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog7.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog7.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog7.IsDrawGlass = false;
            this.BtnLCDFileDialog7.Location = new System.Drawing.Point(605, 310);
            this.BtnLCDFileDialog7.MouseBack = null;
            this.BtnLCDFileDialog7.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog7.Name = "BtnLCDFileDialog7";
            this.BtnLCDFileDialog7.NormlBack = null;
            this.BtnLCDFileDialog7.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog7.TabIndex = 178;
            this.BtnLCDFileDialog7.Text = "浏览";
            this.BtnLCDFileDialog7.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog7.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // BtnLCDUpFile6
            // 
            this.BtnLCDUpFile6.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile6.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile6.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile6.Create = true;
            this.BtnLCDUpFile6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile6.DownBack = null;
            this.BtnLCDUpFile6.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile6.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile6.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile6.IsDrawGlass = false;
            this.BtnLCDUpFile6.Location = new System.Drawing.Point(685, 276);
            this.BtnLCDUpFile6.MouseBack = null;
            this.BtnLCDUpFile6.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile6.Name = "BtnLCDUpFile6";
            this.BtnLCDUpFile6.NormlBack = null;
            this.BtnLCDUpFile6.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile6.TabIndex = 177;
            this.BtnLCDUpFile6.Text = "发送";
            this.BtnLCDUpFile6.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile6.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog6
            // 
            this.BtnLCDFileDialog6.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog6.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog6.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog6.Create = true;
            this.BtnLCDFileDialog6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog6.DownBack = null;
            this.BtnLCDFileDialog6.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog6.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog6.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog6.IsDrawGlass = false;
            this.BtnLCDFileDialog6.Location = new System.Drawing.Point(605, 276);
            this.BtnLCDFileDialog6.MouseBack = null;
            this.BtnLCDFileDialog6.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog6.Name = "BtnLCDFileDialog6";
            this.BtnLCDFileDialog6.NormlBack = null;
            this.BtnLCDFileDialog6.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog6.TabIndex = 176;
            this.BtnLCDFileDialog6.Text = "浏览";
            this.BtnLCDFileDialog6.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog6.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // BtnLCDUpFile5
            // 
            this.BtnLCDUpFile5.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile5.Create = true;
            this.BtnLCDUpFile5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile5.DownBack = null;
            this.BtnLCDUpFile5.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile5.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile5.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile5.IsDrawGlass = false;
            this.BtnLCDUpFile5.Location = new System.Drawing.Point(685, 242);
            this.BtnLCDUpFile5.MouseBack = null;
            this.BtnLCDUpFile5.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile5.Name = "BtnLCDUpFile5";
            this.BtnLCDUpFile5.NormlBack = null;
            this.BtnLCDUpFile5.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile5.TabIndex = 175;
            this.BtnLCDUpFile5.Text = "发送";
            this.BtnLCDUpFile5.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile5.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog5
            // 
            this.BtnLCDFileDialog5.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog5.Create = true;
            this.BtnLCDFileDialog5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog5.DownBack = null;
            this.BtnLCDFileDialog5.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog5.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog5.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog5.IsDrawGlass = false;
            this.BtnLCDFileDialog5.Location = new System.Drawing.Point(605, 242);
            this.BtnLCDFileDialog5.MouseBack = null;
            this.BtnLCDFileDialog5.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog5.Name = "BtnLCDFileDialog5";
            this.BtnLCDFileDialog5.NormlBack = null;
            this.BtnLCDFileDialog5.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog5.TabIndex = 174;
            this.BtnLCDFileDialog5.Text = "浏览";
            this.BtnLCDFileDialog5.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog5.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // BtnLCDUpFile4
            // 
            this.BtnLCDUpFile4.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile4.Create = true;
            this.BtnLCDUpFile4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile4.DownBack = null;
            this.BtnLCDUpFile4.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile4.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile4.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile4.IsDrawGlass = false;
            this.BtnLCDUpFile4.Location = new System.Drawing.Point(685, 208);
            this.BtnLCDUpFile4.MouseBack = null;
            this.BtnLCDUpFile4.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile4.Name = "BtnLCDUpFile4";
            this.BtnLCDUpFile4.NormlBack = null;
            this.BtnLCDUpFile4.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile4.TabIndex = 173;
            this.BtnLCDUpFile4.Text = "发送";
            this.BtnLCDUpFile4.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile4.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog4
            // 
            this.BtnLCDFileDialog4.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog4.Create = true;
            this.BtnLCDFileDialog4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog4.DownBack = null;
            this.BtnLCDFileDialog4.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog4.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog4.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog4.IsDrawGlass = false;
            this.BtnLCDFileDialog4.Location = new System.Drawing.Point(605, 208);
            this.BtnLCDFileDialog4.MouseBack = null;
            this.BtnLCDFileDialog4.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog4.Name = "BtnLCDFileDialog4";
            this.BtnLCDFileDialog4.NormlBack = null;
            this.BtnLCDFileDialog4.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog4.TabIndex = 172;
            this.BtnLCDFileDialog4.Text = "浏览";
            this.BtnLCDFileDialog4.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog4.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // BtnLCDUpFile3
            // 
            this.BtnLCDUpFile3.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile3.Create = true;
            this.BtnLCDUpFile3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile3.DownBack = null;
            this.BtnLCDUpFile3.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile3.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile3.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile3.IsDrawGlass = false;
            this.BtnLCDUpFile3.Location = new System.Drawing.Point(685, 175);
            this.BtnLCDUpFile3.MouseBack = null;
            this.BtnLCDUpFile3.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile3.Name = "BtnLCDUpFile3";
            this.BtnLCDUpFile3.NormlBack = null;
            this.BtnLCDUpFile3.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile3.TabIndex = 171;
            this.BtnLCDUpFile3.Text = "发送";
            this.BtnLCDUpFile3.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile3.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog3
            // 
            this.BtnLCDFileDialog3.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog3.Create = true;
            this.BtnLCDFileDialog3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog3.DownBack = null;
            this.BtnLCDFileDialog3.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog3.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog3.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog3.IsDrawGlass = false;
            this.BtnLCDFileDialog3.Location = new System.Drawing.Point(605, 175);
            this.BtnLCDFileDialog3.MouseBack = null;
            this.BtnLCDFileDialog3.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog3.Name = "BtnLCDFileDialog3";
            this.BtnLCDFileDialog3.NormlBack = null;
            this.BtnLCDFileDialog3.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog3.TabIndex = 170;
            this.BtnLCDFileDialog3.Text = "浏览";
            this.BtnLCDFileDialog3.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog3.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // BtnLCDUpFile2
            // 
            this.BtnLCDUpFile2.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile2.Create = true;
            this.BtnLCDUpFile2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile2.DownBack = null;
            this.BtnLCDUpFile2.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile2.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile2.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile2.IsDrawGlass = false;
            this.BtnLCDUpFile2.Location = new System.Drawing.Point(685, 139);
            this.BtnLCDUpFile2.MouseBack = null;
            this.BtnLCDUpFile2.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile2.Name = "BtnLCDUpFile2";
            this.BtnLCDUpFile2.NormlBack = null;
            this.BtnLCDUpFile2.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile2.TabIndex = 169;
            this.BtnLCDUpFile2.Text = "发送";
            this.BtnLCDUpFile2.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile2.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog2
            // 
            this.BtnLCDFileDialog2.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog2.Create = true;
            this.BtnLCDFileDialog2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog2.DownBack = null;
            this.BtnLCDFileDialog2.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog2.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog2.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog2.IsDrawGlass = false;
            this.BtnLCDFileDialog2.Location = new System.Drawing.Point(605, 139);
            this.BtnLCDFileDialog2.MouseBack = null;
            this.BtnLCDFileDialog2.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog2.Name = "BtnLCDFileDialog2";
            this.BtnLCDFileDialog2.NormlBack = null;
            this.BtnLCDFileDialog2.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog2.TabIndex = 168;
            this.BtnLCDFileDialog2.Text = "浏览";
            this.BtnLCDFileDialog2.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog2.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // BtnLCDUpFile1
            // 
            this.BtnLCDUpFile1.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDUpFile1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDUpFile1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDUpFile1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDUpFile1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDUpFile1.Create = true;
            this.BtnLCDUpFile1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDUpFile1.DownBack = null;
            this.BtnLCDUpFile1.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile1.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDUpFile1.ForeColor = System.Drawing.Color.White;
            this.BtnLCDUpFile1.IsDrawGlass = false;
            this.BtnLCDUpFile1.Location = new System.Drawing.Point(685, 102);
            this.BtnLCDUpFile1.MouseBack = null;
            this.BtnLCDUpFile1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDUpFile1.Name = "BtnLCDUpFile1";
            this.BtnLCDUpFile1.NormlBack = null;
            this.BtnLCDUpFile1.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDUpFile1.TabIndex = 167;
            this.BtnLCDUpFile1.Text = "发送";
            this.BtnLCDUpFile1.UseVisualStyleBackColor = true;
            this.BtnLCDUpFile1.Click += new System.EventHandler(this.BtnLCDUpFile1_Click);
            // 
            // BtnLCDFileDialog1
            // 
            this.BtnLCDFileDialog1.BackColor = System.Drawing.Color.Transparent;
            this.BtnLCDFileDialog1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLCDFileDialog1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BtnLCDFileDialog1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.BtnLCDFileDialog1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BtnLCDFileDialog1.Create = true;
            this.BtnLCDFileDialog1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLCDFileDialog1.DownBack = null;
            this.BtnLCDFileDialog1.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog1.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLCDFileDialog1.ForeColor = System.Drawing.Color.White;
            this.BtnLCDFileDialog1.IsDrawGlass = false;
            this.BtnLCDFileDialog1.Location = new System.Drawing.Point(605, 102);
            this.BtnLCDFileDialog1.MouseBack = null;
            this.BtnLCDFileDialog1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.BtnLCDFileDialog1.Name = "BtnLCDFileDialog1";
            this.BtnLCDFileDialog1.NormlBack = null;
            this.BtnLCDFileDialog1.Size = new System.Drawing.Size(74, 28);
            this.BtnLCDFileDialog1.TabIndex = 166;
            this.BtnLCDFileDialog1.Text = "浏览";
            this.BtnLCDFileDialog1.UseVisualStyleBackColor = true;
            this.BtnLCDFileDialog1.Click += new System.EventHandler(this.BtnLCDFileDialog1_Click);
            // 
            // textBox_fileUrl10
            // 
            this.textBox_fileUrl10.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl10.Location = new System.Drawing.Point(328, 407);
            this.textBox_fileUrl10.Name = "textBox_fileUrl10";
            this.textBox_fileUrl10.ReadOnly = true;
            this.textBox_fileUrl10.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl10.TabIndex = 165;
            // 
            // textBox_fileUrl9
            // 
            this.textBox_fileUrl9.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl9.Location = new System.Drawing.Point(328, 375);
            this.textBox_fileUrl9.Name = "textBox_fileUrl9";
            this.textBox_fileUrl9.ReadOnly = true;
            this.textBox_fileUrl9.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl9.TabIndex = 164;
            // 
            // textBox_fileUrl8
            // 
            this.textBox_fileUrl8.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl8.Location = new System.Drawing.Point(328, 343);
            this.textBox_fileUrl8.Name = "textBox_fileUrl8";
            this.textBox_fileUrl8.ReadOnly = true;
            this.textBox_fileUrl8.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl8.TabIndex = 163;
            // 
            // textBox_fileUrl7
            // 
            this.textBox_fileUrl7.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl7.Location = new System.Drawing.Point(328, 310);
            this.textBox_fileUrl7.Name = "textBox_fileUrl7";
            this.textBox_fileUrl7.ReadOnly = true;
            this.textBox_fileUrl7.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl7.TabIndex = 162;
            // 
            // textBox_fileUrl6
            // 
            this.textBox_fileUrl6.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl6.Location = new System.Drawing.Point(328, 276);
            this.textBox_fileUrl6.Name = "textBox_fileUrl6";
            this.textBox_fileUrl6.ReadOnly = true;
            this.textBox_fileUrl6.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl6.TabIndex = 161;
            // 
            // textBox_fileUrl5
            // 
            this.textBox_fileUrl5.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl5.Location = new System.Drawing.Point(328, 241);
            this.textBox_fileUrl5.Name = "textBox_fileUrl5";
            this.textBox_fileUrl5.ReadOnly = true;
            this.textBox_fileUrl5.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl5.TabIndex = 160;
            // 
            // textBox_fileUrl4
            // 
            this.textBox_fileUrl4.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl4.Location = new System.Drawing.Point(328, 208);
            this.textBox_fileUrl4.Name = "textBox_fileUrl4";
            this.textBox_fileUrl4.ReadOnly = true;
            this.textBox_fileUrl4.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl4.TabIndex = 159;
            // 
            // textBox_fileUrl3
            // 
            this.textBox_fileUrl3.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl3.Location = new System.Drawing.Point(328, 174);
            this.textBox_fileUrl3.Name = "textBox_fileUrl3";
            this.textBox_fileUrl3.ReadOnly = true;
            this.textBox_fileUrl3.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl3.TabIndex = 158;
            // 
            // textBox_fileUrl2
            // 
            this.textBox_fileUrl2.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl2.Location = new System.Drawing.Point(328, 138);
            this.textBox_fileUrl2.Name = "textBox_fileUrl2";
            this.textBox_fileUrl2.ReadOnly = true;
            this.textBox_fileUrl2.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl2.TabIndex = 157;
            // 
            // textBox_fileUrl1
            // 
            this.textBox_fileUrl1.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_fileUrl1.Location = new System.Drawing.Point(328, 102);
            this.textBox_fileUrl1.Name = "textBox_fileUrl1";
            this.textBox_fileUrl1.ReadOnly = true;
            this.textBox_fileUrl1.Size = new System.Drawing.Size(271, 28);
            this.textBox_fileUrl1.TabIndex = 156;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(323, 69);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(50, 25);
            this.label75.TabIndex = 155;
            this.label75.Text = "文件";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(278, 409);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(31, 25);
            this.label74.TabIndex = 154;
            this.label74.Text = "秒";
            // 
            // numeric_uctime10
            // 
            this.numeric_uctime10.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime10.Location = new System.Drawing.Point(205, 408);
            this.numeric_uctime10.Name = "numeric_uctime10";
            this.numeric_uctime10.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime10.TabIndex = 153;
            this.numeric_uctime10.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(278, 377);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(31, 25);
            this.label73.TabIndex = 152;
            this.label73.Text = "秒";
            // 
            // numeric_uctime9
            // 
            this.numeric_uctime9.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime9.Location = new System.Drawing.Point(205, 376);
            this.numeric_uctime9.Name = "numeric_uctime9";
            this.numeric_uctime9.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime9.TabIndex = 151;
            this.numeric_uctime9.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(278, 345);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(31, 25);
            this.label72.TabIndex = 150;
            this.label72.Text = "秒";
            // 
            // numeric_uctime8
            // 
            this.numeric_uctime8.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime8.Location = new System.Drawing.Point(205, 344);
            this.numeric_uctime8.Name = "numeric_uctime8";
            this.numeric_uctime8.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime8.TabIndex = 149;
            this.numeric_uctime8.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(278, 312);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(31, 25);
            this.label71.TabIndex = 148;
            this.label71.Text = "秒";
            // 
            // numeric_uctime7
            // 
            this.numeric_uctime7.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime7.Location = new System.Drawing.Point(205, 311);
            this.numeric_uctime7.Name = "numeric_uctime7";
            this.numeric_uctime7.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime7.TabIndex = 147;
            this.numeric_uctime7.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(278, 278);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(31, 25);
            this.label70.TabIndex = 146;
            this.label70.Text = "秒";
            // 
            // numeric_uctime6
            // 
            this.numeric_uctime6.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime6.Location = new System.Drawing.Point(205, 277);
            this.numeric_uctime6.Name = "numeric_uctime6";
            this.numeric_uctime6.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime6.TabIndex = 145;
            this.numeric_uctime6.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(278, 243);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(31, 25);
            this.label69.TabIndex = 144;
            this.label69.Text = "秒";
            // 
            // numeric_uctime5
            // 
            this.numeric_uctime5.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime5.Location = new System.Drawing.Point(205, 242);
            this.numeric_uctime5.Name = "numeric_uctime5";
            this.numeric_uctime5.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime5.TabIndex = 143;
            this.numeric_uctime5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(278, 210);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(31, 25);
            this.label68.TabIndex = 142;
            this.label68.Text = "秒";
            // 
            // numeric_uctime4
            // 
            this.numeric_uctime4.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime4.Location = new System.Drawing.Point(205, 209);
            this.numeric_uctime4.Name = "numeric_uctime4";
            this.numeric_uctime4.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime4.TabIndex = 141;
            this.numeric_uctime4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(278, 176);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(31, 25);
            this.label67.TabIndex = 140;
            this.label67.Text = "秒";
            // 
            // numeric_uctime3
            // 
            this.numeric_uctime3.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime3.Location = new System.Drawing.Point(205, 175);
            this.numeric_uctime3.Name = "numeric_uctime3";
            this.numeric_uctime3.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime3.TabIndex = 139;
            this.numeric_uctime3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(278, 140);
            this.label66.Name = "label66";
        }
    }
}
