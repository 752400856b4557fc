namespace Park_manage.park.led
{
    public partial class Form_LED : CCWin.Skin_DevExpress
    {
        private void InitializeComponentPart5()
        {
            this.label66.Size = new System.Drawing.Size(31, 25);
            this.label66.TabIndex = 138;
            this.label66.Text = "秒";
            this.numeric_uctime2.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime2.Location = new System.Drawing.Point(205, 139);
            this.numeric_uctime2.Name = "numeric_uctime2";
            this.numeric_uctime2.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime2.TabIndex = 137;
            this.numeric_uctime2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(278, 103);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(31, 25);
            this.label65.TabIndex = 136;
            this.label65.Text = "秒";
            this.numeric_uctime1.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numeric_uctime1.Location = new System.Drawing.Point(205, 102);
            this.numeric_uctime1.Name = "numeric_uctime1";
            this.numeric_uctime1.Size = new System.Drawing.Size(67, 28);
            this.numeric_uctime1.TabIndex = 134;
            this.numeric_uctime1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(200, 69);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(96, 25);
            this.label64.TabIndex = 133;
            this.label64.Text = "次数/时间";
            this.comboBox_fileType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType10.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType10.FormattingEnabled = true;
            this.comboBox_fileType10.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType10.Location = new System.Drawing.Point(81, 407);
            this.comboBox_fileType10.Name = "comboBox_fileType10";
            this.comboBox_fileType10.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType10.TabIndex = 132;
            this.comboBox_fileType9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType9.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType9.FormattingEnabled = true;
            this.comboBox_fileType9.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType9.Location = new System.Drawing.Point(81, 375);
            this.comboBox_fileType9.Name = "comboBox_fileType9";
            this.comboBox_fileType9.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType9.TabIndex = 131;
            this.comboBox_fileType8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType8.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType8.FormattingEnabled = true;
            this.comboBox_fileType8.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType8.Location = new System.Drawing.Point(81, 343);
            this.comboBox_fileType8.Name = "comboBox_fileType8";
            this.comboBox_fileType8.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType8.TabIndex = 130;
            this.comboBox_fileType7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType7.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType7.FormattingEnabled = true;
            this.comboBox_fileType7.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType7.Location = new System.Drawing.Point(81, 310);
            this.comboBox_fileType7.Name = "comboBox_fileType7";
            this.comboBox_fileType7.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType7.TabIndex = 129;
            this.comboBox_fileType6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType6.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType6.FormattingEnabled = true;
            this.comboBox_fileType6.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType6.Location = new System.Drawing.Point(81, 276);
            this.comboBox_fileType6.Name = "comboBox_fileType6";
            this.comboBox_fileType6.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType6.TabIndex = 128;
            this.comboBox_fileType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType5.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType5.FormattingEnabled = true;
            this.comboBox_fileType5.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType5.Location = new System.Drawing.Point(81, 241);
            this.comboBox_fileType5.Name = "comboBox_fileType5";
            this.comboBox_fileType5.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType5.TabIndex = 127;
            this.comboBox_fileType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType4.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType4.FormattingEnabled = true;
            this.comboBox_fileType4.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType4.Location = new System.Drawing.Point(81, 208);
            this.comboBox_fileType4.Name = "comboBox_fileType4";
            this.comboBox_fileType4.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType4.TabIndex = 126;
            this.comboBox_fileType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType3.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType3.FormattingEnabled = true;
            this.comboBox_fileType3.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType3.Location = new System.Drawing.Point(81, 174);
            this.comboBox_fileType3.Name = "comboBox_fileType3";
            this.comboBox_fileType3.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType3.TabIndex = 125;
            this.comboBox_fileType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType2.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType2.FormattingEnabled = true;
            this.comboBox_fileType2.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType2.Location = new System.Drawing.Point(81, 138);
            this.comboBox_fileType2.Name = "comboBox_fileType2";
            this.comboBox_fileType2.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType2.TabIndex = 124;
            this.comboBox_fileType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType1.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_fileType1.FormattingEnabled = true;
            this.comboBox_fileType1.Items.AddRange(new object[] {
            "视频",
            "图片"});
            this.comboBox_fileType1.Location = new System.Drawing.Point(81, 102);
            this.comboBox_fileType1.Name = "comboBox_fileType1";
            this.comboBox_fileType1.Size = new System.Drawing.Size(86, 26);
            this.comboBox_fileType1.TabIndex = 123;
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(96, 69);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(50, 25);
            this.label63.TabIndex = 122;
            this.label63.Text = "类型";
            this.checkBox_enable10.AutoSize = true;
            this.checkBox_enable10.Location = new System.Drawing.Point(30, 411);
            this.checkBox_enable10.Name = "checkBox_enable10";
            this.checkBox_enable10.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable10.TabIndex = 121;
            this.checkBox_enable10.UseVisualStyleBackColor = true;
            this.checkBox_enable9.AutoSize = true;
            this.checkBox_enable9.Location = new System.Drawing.Point(30, 379);
            this.checkBox_enable9.Name = "checkBox_enable9";
            this.checkBox_enable9.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable9.TabIndex = 120;
            this.checkBox_enable9.UseVisualStyleBackColor = true;
            this.checkBox_enable8.AutoSize = true;
            this.checkBox_enable8.Location = new System.Drawing.Point(30, 347);
            this.checkBox_enable8.Name = "checkBox_enable8";
            this.checkBox_enable8.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable8.TabIndex = 119;
            this.checkBox_enable8.UseVisualStyleBackColor = true;
            this.checkBox_enable7.AutoSize = true;
            this.checkBox_enable7.Location = new System.Drawing.Point(30, 314);
            this.checkBox_enable7.Name = "checkBox_enable7";
            this.checkBox_enable7.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable7.TabIndex = 118;
            this.checkBox_enable7.UseVisualStyleBackColor = true;
            this.checkBox_enable6.AutoSize = true;
            this.checkBox_enable6.Location = new System.Drawing.Point(30, 280);
            this.checkBox_enable6.Name = "checkBox_enable6";
            this.checkBox_enable6.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable6.TabIndex = 117;
            this.checkBox_enable6.UseVisualStyleBackColor = true;
            this.checkBox_enable5.AutoSize = true;
            this.checkBox_enable5.Location = new System.Drawing.Point(30, 245);
            this.checkBox_enable5.Name = "checkBox_enable5";
            this.checkBox_enable5.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable5.TabIndex = 116;
            this.checkBox_enable5.UseVisualStyleBackColor = true;
            this.checkBox_enable4.AutoSize = true;
            this.checkBox_enable4.Location = new System.Drawing.Point(30, 212);
            this.checkBox_enable4.Name = "checkBox_enable4";
            this.checkBox_enable4.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable4.TabIndex = 115;
            this.checkBox_enable4.UseVisualStyleBackColor = true;
            this.checkBox_enable3.AutoSize = true;
            this.checkBox_enable3.Location = new System.Drawing.Point(30, 178);
            this.checkBox_enable3.Name = "checkBox_enable3";
            this.checkBox_enable3.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable3.TabIndex = 114;
            this.checkBox_enable3.UseVisualStyleBackColor = true;
            this.checkBox_enable2.AutoSize = true;
            this.checkBox_enable2.Location = new System.Drawing.Point(30, 142);
            this.checkBox_enable2.Name = "checkBox_enable2";
            this.checkBox_enable2.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable2.TabIndex = 113;
            this.checkBox_enable2.UseVisualStyleBackColor = true;
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(15, 69);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(50, 25);
            this.label62.TabIndex = 112;
            this.label62.Text = "使能";
            this.checkBox_enable1.AutoSize = true;
            this.checkBox_enable1.Location = new System.Drawing.Point(30, 106);
            this.checkBox_enable1.Name = "checkBox_enable1";
            this.checkBox_enable1.Size = new System.Drawing.Size(18, 17);
            this.checkBox_enable1.TabIndex = 111;
            this.checkBox_enable1.UseVisualStyleBackColor = true;
            this.Btn_cameraDisConn.BackColor = System.Drawing.Color.Transparent;
            this.Btn_cameraDisConn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_cameraDisConn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.Btn_cameraDisConn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.Btn_cameraDisConn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn_cameraDisConn.Create = true;
            this.Btn_cameraDisConn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_cameraDisConn.DownBack = null;
            this.Btn_cameraDisConn.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_cameraDisConn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn_cameraDisConn.ForeColor = System.Drawing.Color.White;
            this.Btn_cameraDisConn.IsDrawGlass = false;
            this.Btn_cameraDisConn.Location = new System.Drawing.Point(395, 18);
            this.Btn_cameraDisConn.MouseBack = null;
            this.Btn_cameraDisConn.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_cameraDisConn.Name = "Btn_cameraDisConn";
            this.Btn_cameraDisConn.NormlBack = null;
            this.Btn_cameraDisConn.Size = new System.Drawing.Size(87, 32);
            this.Btn_cameraDisConn.TabIndex = 110;
            this.Btn_cameraDisConn.Text = "断开";
            this.Btn_cameraDisConn.UseVisualStyleBackColor = true;
            this.Btn_cameraDisConn.Click += new System.EventHandler(this.Btn_cameraDisConn_Click);
            this.Btn_cameraConn.BackColor = System.Drawing.Color.Transparent;
            this.Btn_cameraConn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_cameraConn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.Btn_cameraConn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.Btn_cameraConn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn_cameraConn.Create = true;
            this.Btn_cameraConn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_cameraConn.DownBack = null;
            this.Btn_cameraConn.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_cameraConn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn_cameraConn.ForeColor = System.Drawing.Color.White;
            this.Btn_cameraConn.IsDrawGlass = false;
            this.Btn_cameraConn.Location = new System.Drawing.Point(302, 18);
            this.Btn_cameraConn.MouseBack = null;
            this.Btn_cameraConn.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_cameraConn.Name = "Btn_cameraConn";
            this.Btn_cameraConn.NormlBack = null;
            this.Btn_cameraConn.Size = new System.Drawing.Size(87, 32);
            this.Btn_cameraConn.TabIndex = 109;
            this.Btn_cameraConn.Text = "连接";
            this.Btn_cameraConn.UseVisualStyleBackColor = true;
            this.Btn_cameraConn.Click += new System.EventHandler(this.Btn_cameraConn_Click);
            this.comboBox_cCameraIPs.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.comboBox_cCameraIPs.FormattingEnabled = true;
            this.comboBox_cCameraIPs.Items.AddRange(new object[] {
            "月租车",
            "储值车",
            "免费车",
            "错峰车"});
            this.comboBox_cCameraIPs.Location = new System.Drawing.Point(119, 17);
            this.comboBox_cCameraIPs.Name = "comboBox_cCameraIPs";
            this.comboBox_cCameraIPs.Size = new System.Drawing.Size(177, 35);
            this.comboBox_cCameraIPs.TabIndex = 108;
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label61.Location = new System.Drawing.Point(15, 22);
            this.label61.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(88, 25);
            this.label61.TabIndex = 107;
            this.label61.Text = "选择相机";
            this.tabPage10.Controls.Add(this.checkBox_AndroidShowQrCodeByOut);
            this.tabPage10.Controls.Add(this.label92);
            this.tabPage10.Controls.Add(this.numeric_AndroidTime);
            this.tabPage10.Controls.Add(this.label93);
            this.tabPage10.Controls.Add(this.groupBox8);
            this.tabPage10.Controls.Add(this.label84);
            this.tabPage10.Controls.Add(this.groupBox7);
            this.tabPage10.Controls.Add(this.panel3);
            this.tabPage10.Location = new System.Drawing.Point(4, 33);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(1260, 610);
            this.tabPage10.TabIndex = 4;
            this.tabPage10.Text = "安卓A型LCD屏设置";
            this.tabPage10.UseVisualStyleBackColor = true;
            this.checkBox_AndroidShowQrCodeByOut.AutoSize = true;
            this.checkBox_AndroidShowQrCodeByOut.Location = new System.Drawing.Point(358, 473);
            this.checkBox_AndroidShowQrCodeByOut.Name = "checkBox_AndroidShowQrCodeByOut";
            this.checkBox_AndroidShowQrCodeByOut.Size = new System.Drawing.Size(205, 29);
            this.checkBox_AndroidShowQrCodeByOut.TabIndex = 34;
            this.checkBox_AndroidShowQrCodeByOut.Text = "出口显示动态付款码";
            this.checkBox_AndroidShowQrCodeByOut.UseVisualStyleBackColor = true;
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(293, 473);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(31, 25);
            this.label92.TabIndex = 33;
            this.label92.Text = "秒";
            this.numeric_AndroidTime.Location = new System.Drawing.Point(187, 471);
            this.numeric_AndroidTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_AndroidTime.Name = "numeric_AndroidTime";
            this.numeric_AndroidTime.Size = new System.Drawing.Size(100, 32);
            this.numeric_AndroidTime.TabIndex = 32;
            this.numeric_AndroidTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(17, 473);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(164, 25);
            this.label93.TabIndex = 31;
            this.label93.Text = "进出信息显示时长";
            this.groupBox8.Controls.Add(this.comboBox_AndroidSelect_Out5);
            this.groupBox8.Controls.Add(this.comboBox_AndroidSelect_Out4);
            this.groupBox8.Controls.Add(this.comboBox_AndroidSelect_Out3);
            this.groupBox8.Controls.Add(this.comboBox_AndroidSelect_Out2);
            this.groupBox8.Controls.Add(this.skinButton_AndroidAdd_Out5);
            this.groupBox8.Controls.Add(this.skinButton_AndroidAdd_Out4);
            this.groupBox8.Controls.Add(this.skinButton_AndroidAdd_Out3);
            this.groupBox8.Controls.Add(this.skinButton_AndroidAdd_Out2);
            this.groupBox8.Controls.Add(this.skinButton_AndroidAdd_Out1);
            this.groupBox8.Controls.Add(this.comboBox_AndroidSelect_Out1);
            this.groupBox8.Controls.Add(this.textBox_AndroidText_Out5);
            this.groupBox8.Controls.Add(this.textBox_AndroidText_Out4);
            this.groupBox8.Controls.Add(this.textBox_AndroidText_Out3);
            this.groupBox8.Controls.Add(this.textBox_AndroidText_Out2);
            this.groupBox8.Controls.Add(this.textBox_AndroidText_Out1);
            this.groupBox8.Controls.Add(this.label85);
            this.groupBox8.Controls.Add(this.label87);
            this.groupBox8.Controls.Add(this.label88);
            this.groupBox8.Controls.Add(this.label89);
            this.groupBox8.Controls.Add(this.label90);
            this.groupBox8.Controls.Add(this.label91);
            this.groupBox8.Location = new System.Drawing.Point(606, 152);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(569, 303);
            this.groupBox8.TabIndex = 30;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "忙时出口显示";
            this.comboBox_AndroidSelect_Out5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_Out5.FormattingEnabled = true;
            this.comboBox_AndroidSelect_Out5.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:车辆类型",
            "4:剩余有效期",
            "5:人员姓名",
            "6:电话号码",
            "7:收费金额",
            "8:系统自定义"});
            this.comboBox_AndroidSelect_Out5.Location = new System.Drawing.Point(367, 255);
            this.comboBox_AndroidSelect_Out5.Name = "comboBox_AndroidSelect_Out5";
            this.comboBox_AndroidSelect_Out5.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_Out5.TabIndex = 39;
            //
            // comboBox_AndroidSelect_Out4
            //
            this.comboBox_AndroidSelect_Out4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_Out4.FormattingEnabled = true;
            this.comboBox_AndroidSelect_Out4.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:车辆类型",
            "4:剩余有效期",
            "5:人员姓名",
            "6:电话号码",
            "7:收费金额",
            "8:系统自定义"});
            this.comboBox_AndroidSelect_Out4.Location = new System.Drawing.Point(367, 207);
            this.comboBox_AndroidSelect_Out4.Name = "comboBox_AndroidSelect_Out4";
            this.comboBox_AndroidSelect_Out4.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_Out4.TabIndex = 38;
            //
            // comboBox_AndroidSelect_Out3
            //
            this.comboBox_AndroidSelect_Out3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_Out3.FormattingEnabled = true;
            this.comboBox_AndroidSelect_Out3.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:车辆类型",
            "4:剩余有效期",
            "5:人员姓名",
            "6:电话号码",
            "7:收费金额",
            "8:系统自定义"});
            this.comboBox_AndroidSelect_Out3.Location = new System.Drawing.Point(367, 157);
            this.comboBox_AndroidSelect_Out3.Name = "comboBox_AndroidSelect_Out3";
            this.comboBox_AndroidSelect_Out3.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_Out3.TabIndex = 37;
            //
            // comboBox_AndroidSelect_Out2
            //
            this.comboBox_AndroidSelect_Out2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_Out2.FormattingEnabled = true;
            this.comboBox_AndroidSelect_Out2.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:车辆类型",
            "4:剩余有效期",
            "5:人员姓名",
            "6:电话号码",
            "7:收费金额",
            "8:系统自定义"});
            this.comboBox_AndroidSelect_Out2.Location = new System.Drawing.Point(367, 109);
            this.comboBox_AndroidSelect_Out2.Name = "comboBox_AndroidSelect_Out2";
            this.comboBox_AndroidSelect_Out2.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_Out2.TabIndex = 36;
            //
            // skinButton_AndroidAdd_Out5
            //
            this.skinButton_AndroidAdd_Out5.AutoSize = true;
            this.skinButton_AndroidAdd_Out5.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_Out5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_Out5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_Out5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_Out5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_Out5.Create = true;
            this.skinButton_AndroidAdd_Out5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_Out5.DownBack = null;
            this.skinButton_AndroidAdd_Out5.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out5.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_Out5.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_Out5.IsDrawGlass = false;
            this.skinButton_AndroidAdd_Out5.Location = new System.Drawing.Point(524, 255);
            this.skinButton_AndroidAdd_Out5.MouseBack = null;
            this.skinButton_AndroidAdd_Out5.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out5.Name = "skinButton_AndroidAdd_Out5";
            this.skinButton_AndroidAdd_Out5.NormlBack = null;
            this.skinButton_AndroidAdd_Out5.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_Out5.TabIndex = 35;
            this.skinButton_AndroidAdd_Out5.Text = "+";
            this.skinButton_AndroidAdd_Out5.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_Out5.Click += new System.EventHandler(this.skinButton_AndroidAdd_Out5_Click);
            //
            // skinButton_AndroidAdd_Out4
            //
            this.skinButton_AndroidAdd_Out4.AutoSize = true;
            this.skinButton_AndroidAdd_Out4.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_Out4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_Out4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_Out4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_Out4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_Out4.Create = true;
            this.skinButton_AndroidAdd_Out4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_Out4.DownBack = null;
            this.skinButton_AndroidAdd_Out4.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out4.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_Out4.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_Out4.IsDrawGlass = false;
            this.skinButton_AndroidAdd_Out4.Location = new System.Drawing.Point(524, 207);
            this.skinButton_AndroidAdd_Out4.MouseBack = null;
            this.skinButton_AndroidAdd_Out4.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out4.Name = "skinButton_AndroidAdd_Out4";
            this.skinButton_AndroidAdd_Out4.NormlBack = null;
            this.skinButton_AndroidAdd_Out4.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_Out4.TabIndex = 33;
            this.skinButton_AndroidAdd_Out4.Text = "+";
            this.skinButton_AndroidAdd_Out4.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_Out4.Click += new System.EventHandler(this.skinButton_AndroidAdd_Out4_Click);
            //
            // skinButton_AndroidAdd_Out3
            //
            this.skinButton_AndroidAdd_Out3.AutoSize = true;
            this.skinButton_AndroidAdd_Out3.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_Out3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_Out3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_Out3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_Out3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_Out3.Create = true;
            this.skinButton_AndroidAdd_Out3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_Out3.DownBack = null;
            this.skinButton_AndroidAdd_Out3.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_Out3.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_Out3.IsDrawGlass = false;
            this.skinButton_AndroidAdd_Out3.Location = new System.Drawing.Point(524, 157);
            this.skinButton_AndroidAdd_Out3.MouseBack = null;
            this.skinButton_AndroidAdd_Out3.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out3.Name = "skinButton_AndroidAdd_Out3";
            this.skinButton_AndroidAdd_Out3.NormlBack = null;
            this.skinButton_AndroidAdd_Out3.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_Out3.TabIndex = 31;
            this.skinButton_AndroidAdd_Out3.Text = "+";
            this.skinButton_AndroidAdd_Out3.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_Out3.Click += new System.EventHandler(this.skinButton_AndroidAdd_Out3_Click);
            //
            // skinButton_AndroidAdd_Out2
            //
            this.skinButton_AndroidAdd_Out2.AutoSize = true;
            this.skinButton_AndroidAdd_Out2.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_Out2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_Out2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_Out2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_Out2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_Out2.Create = true;
            this.skinButton_AndroidAdd_Out2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_Out2.DownBack = null;
            this.skinButton_AndroidAdd_Out2.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_Out2.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_Out2.IsDrawGlass = false;
            this.skinButton_AndroidAdd_Out2.Location = new System.Drawing.Point(524, 109);
            this.skinButton_AndroidAdd_Out2.MouseBack = null;
            this.skinButton_AndroidAdd_Out2.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out2.Name = "skinButton_AndroidAdd_Out2";
            this.skinButton_AndroidAdd_Out2.NormlBack = null;
            this.skinButton_AndroidAdd_Out2.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_Out2.TabIndex = 29;
            this.skinButton_AndroidAdd_Out2.Text = "+";
            this.skinButton_AndroidAdd_Out2.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_Out2.Click += new System.EventHandler(this.skinButton_AndroidAdd_Out2_Click);
            //
            // skinButton_AndroidAdd_Out1
            //
            this.skinButton_AndroidAdd_Out1.AutoSize = true;
            this.skinButton_AndroidAdd_Out1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_Out1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_Out1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_Out1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_Out1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_Out1.Create = true;
            this.skinButton_AndroidAdd_Out1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_Out1.DownBack = null;
            this.skinButton_AndroidAdd_Out1.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_Out1.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_Out1.IsDrawGlass = false;
            this.skinButton_AndroidAdd_Out1.Location = new System.Drawing.Point(524, 61);
            this.skinButton_AndroidAdd_Out1.MouseBack = null;
            this.skinButton_AndroidAdd_Out1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_Out1.Name = "skinButton_AndroidAdd_Out1";
            this.skinButton_AndroidAdd_Out1.NormlBack = null;
            this.skinButton_AndroidAdd_Out1.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_Out1.TabIndex = 27;
            this.skinButton_AndroidAdd_Out1.Text = "+";
            this.skinButton_AndroidAdd_Out1.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_Out1.Click += new System.EventHandler(this.skinButton_AndroidAdd_Out1_Click);
            //
            // comboBox_AndroidSelect_Out1
            //
            this.comboBox_AndroidSelect_Out1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_Out1.FormattingEnabled = true;
            this.comboBox_AndroidSelect_Out1.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:出场时间",
            "4:停车时长",
            "5:收费标准名称",
            "6:收费金额",
            "7:车辆类型",
            "8:剩余有效期",
            "9:人员姓名",
            "10:电话号码"});
            this.comboBox_AndroidSelect_Out1.Location = new System.Drawing.Point(367, 61);
            this.comboBox_AndroidSelect_Out1.Name = "comboBox_AndroidSelect_Out1";
            this.comboBox_AndroidSelect_Out1.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_Out1.TabIndex = 26;
            //
            // textBox_AndroidText_Out5
            //
            this.textBox_AndroidText_Out5.Location = new System.Drawing.Point(91, 255);
            this.textBox_AndroidText_Out5.Name = "textBox_AndroidText_Out5";
            this.textBox_AndroidText_Out5.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_Out5.TabIndex = 25;
            //
            // textBox_AndroidText_Out4
            //
            this.textBox_AndroidText_Out4.Location = new System.Drawing.Point(91, 207);
            this.textBox_AndroidText_Out4.Name = "textBox_AndroidText_Out4";
            this.textBox_AndroidText_Out4.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_Out4.TabIndex = 24;
            //
            // textBox_AndroidText_Out3
            //
            this.textBox_AndroidText_Out3.Location = new System.Drawing.Point(91, 157);
            this.textBox_AndroidText_Out3.Name = "textBox_AndroidText_Out3";
            this.textBox_AndroidText_Out3.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_Out3.TabIndex = 23;
            //
            // textBox_AndroidText_Out2
            //
            this.textBox_AndroidText_Out2.Location = new System.Drawing.Point(91, 109);
            this.textBox_AndroidText_Out2.Name = "textBox_AndroidText_Out2";
            this.textBox_AndroidText_Out2.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_Out2.TabIndex = 22;
            //
            // textBox_AndroidText_Out1
            //
            this.textBox_AndroidText_Out1.Location = new System.Drawing.Point(91, 61);
            this.textBox_AndroidText_Out1.Name = "textBox_AndroidText_Out1";
            this.textBox_AndroidText_Out1.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_Out1.TabIndex = 21;
            //
            // label85
            //
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(86, 28);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(88, 25);
            this.label85.TabIndex = 20;
            this.label85.Text = "显示内容";
            //
            // label87
            //
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(16, 258);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(69, 25);
            this.label87.TabIndex = 16;
            this.label87.Text = "第五行";
            //
            // label88
            //
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(16, 210);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(69, 25);
            this.label88.TabIndex = 13;
            this.label88.Text = "第四行";
            //
            // label89
            //
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(16, 160);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(69, 25);
            this.label89.TabIndex = 10;
            this.label89.Text = "第三行";
            //
            // label90
            //
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(16, 112);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(69, 25);
            this.label90.TabIndex = 7;
            this.label90.Text = "第二行";
            //
            // label91
            //
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(16, 64);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(69, 25);
            this.label91.TabIndex = 0;
            this.label91.Text = "第一行";
            //
            // label84
            //
            this.label84.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label84.ForeColor = System.Drawing.Color.Red;
            this.label84.Location = new System.Drawing.Point(6, 81);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(608, 58);
            this.label84.TabIndex = 29;
            this.label84.Text = "1.点击+号可以设置每行固定内容,一行可以设置多个内容；\r\n2.每行也可以直接输入自定义文本";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.comboBox_AndroidSelect_In5);
            this.groupBox7.Controls.Add(this.comboBox_AndroidSelect_In4);
            this.groupBox7.Controls.Add(this.comboBox_AndroidSelect_In3);
            this.groupBox7.Controls.Add(this.comboBox_AndroidSelect_In2);
            this.groupBox7.Controls.Add(this.skinButton_AndroidAdd_In5);
            this.groupBox7.Controls.Add(this.skinButton_AndroidAdd_In4);
            this.groupBox7.Controls.Add(this.skinButton_AndroidAdd_In3);
            this.groupBox7.Controls.Add(this.skinButton_AndroidAdd_In2);
            this.groupBox7.Controls.Add(this.skinButton_AndroidAdd_In1);
            this.groupBox7.Controls.Add(this.comboBox_AndroidSelect_In1);
            this.groupBox7.Controls.Add(this.textBox_AndroidText_In5);
            this.groupBox7.Controls.Add(this.textBox_AndroidText_In4);
            this.groupBox7.Controls.Add(this.textBox_AndroidText_In3);
            this.groupBox7.Controls.Add(this.textBox_AndroidText_In2);
            this.groupBox7.Controls.Add(this.textBox_AndroidText_In1);
            this.groupBox7.Controls.Add(this.label79);
            this.groupBox7.Controls.Add(this.label80);
            this.groupBox7.Controls.Add(this.label81);
            this.groupBox7.Controls.Add(this.label82);
            this.groupBox7.Controls.Add(this.label83);
            this.groupBox7.Controls.Add(this.label86);
            this.groupBox7.Location = new System.Drawing.Point(11, 152);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(569, 303);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "忙时入口显示";
            //
            // comboBox_AndroidSelect_In5
            //
            this.comboBox_AndroidSelect_In5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_In5.FormattingEnabled = true;
            this.comboBox_AndroidSelect_In5.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:车辆类型",
            "4:剩余有效期",
            "5:人员姓名",
            "6:电话号码",
            "7:收费金额",
            "8:系统自定义"});
            this.comboBox_AndroidSelect_In5.Location = new System.Drawing.Point(367, 255);
            this.comboBox_AndroidSelect_In5.Name = "comboBox_AndroidSelect_In5";
            this.comboBox_AndroidSelect_In5.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_In5.TabIndex = 39;
            //
            // comboBox_AndroidSelect_In4
            //
            this.comboBox_AndroidSelect_In4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_In4.FormattingEnabled = true;
            this.comboBox_AndroidSelect_In4.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:车辆类型",
            "4:剩余有效期",
            "5:人员姓名",
            "6:电话号码",
            "7:收费金额",
            "8:系统自定义"});
            this.comboBox_AndroidSelect_In4.Location = new System.Drawing.Point(367, 207);
            this.comboBox_AndroidSelect_In4.Name = "comboBox_AndroidSelect_In4";
            this.comboBox_AndroidSelect_In4.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_In4.TabIndex = 38;
            //
            // comboBox_AndroidSelect_In3
            //
            this.comboBox_AndroidSelect_In3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_In3.FormattingEnabled = true;
            this.comboBox_AndroidSelect_In3.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:车辆类型",
            "4:剩余有效期",
            "5:人员姓名",
            "6:电话号码",
            "7:收费金额",
            "8:系统自定义"});
            this.comboBox_AndroidSelect_In3.Location = new System.Drawing.Point(367, 157);
            this.comboBox_AndroidSelect_In3.Name = "comboBox_AndroidSelect_In3";
            this.comboBox_AndroidSelect_In3.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_In3.TabIndex = 37;
            //
            // comboBox_AndroidSelect_In2
            //
            this.comboBox_AndroidSelect_In2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_In2.FormattingEnabled = true;
            this.comboBox_AndroidSelect_In2.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:车辆类型",
            "4:剩余有效期",
            "5:人员姓名",
            "6:电话号码",
            "7:收费金额",
            "8:系统自定义"});
            this.comboBox_AndroidSelect_In2.Location = new System.Drawing.Point(367, 109);
            this.comboBox_AndroidSelect_In2.Name = "comboBox_AndroidSelect_In2";
            this.comboBox_AndroidSelect_In2.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_In2.TabIndex = 36;
            //
            // skinButton_AndroidAdd_In5
            //
            this.skinButton_AndroidAdd_In5.AutoSize = true;
            this.skinButton_AndroidAdd_In5.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_In5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_In5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_In5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_In5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_In5.Create = true;
            this.skinButton_AndroidAdd_In5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_In5.DownBack = null;
            this.skinButton_AndroidAdd_In5.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In5.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_In5.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_In5.IsDrawGlass = false;
            this.skinButton_AndroidAdd_In5.Location = new System.Drawing.Point(524, 255);
            this.skinButton_AndroidAdd_In5.MouseBack = null;
            this.skinButton_AndroidAdd_In5.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In5.Name = "skinButton_AndroidAdd_In5";
            this.skinButton_AndroidAdd_In5.NormlBack = null;
            this.skinButton_AndroidAdd_In5.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_In5.TabIndex = 35;
            this.skinButton_AndroidAdd_In5.Text = "+";
            this.skinButton_AndroidAdd_In5.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_In5.Click += new System.EventHandler(this.skinButton_AndroidAdd_In5_Click);
            //
            // skinButton_AndroidAdd_In4
            //
            this.skinButton_AndroidAdd_In4.AutoSize = true;
            this.skinButton_AndroidAdd_In4.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_In4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_In4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_In4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_In4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_In4.Create = true;
            this.skinButton_AndroidAdd_In4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_In4.DownBack = null;
            this.skinButton_AndroidAdd_In4.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In4.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_In4.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_In4.IsDrawGlass = false;
            this.skinButton_AndroidAdd_In4.Location = new System.Drawing.Point(524, 207);
            this.skinButton_AndroidAdd_In4.MouseBack = null;
            this.skinButton_AndroidAdd_In4.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In4.Name = "skinButton_AndroidAdd_In4";
            this.skinButton_AndroidAdd_In4.NormlBack = null;
            this.skinButton_AndroidAdd_In4.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_In4.TabIndex = 33;
            this.skinButton_AndroidAdd_In4.Text = "+";
            this.skinButton_AndroidAdd_In4.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_In4.Click += new System.EventHandler(this.skinButton_AndroidAdd_In4_Click);
            //
            // skinButton_AndroidAdd_In3
            //
            this.skinButton_AndroidAdd_In3.AutoSize = true;
            this.skinButton_AndroidAdd_In3.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_In3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_In3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_In3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_In3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_In3.Create = true;
            this.skinButton_AndroidAdd_In3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_In3.DownBack = null;
            this.skinButton_AndroidAdd_In3.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_In3.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_In3.IsDrawGlass = false;
            this.skinButton_AndroidAdd_In3.Location = new System.Drawing.Point(524, 157);
            this.skinButton_AndroidAdd_In3.MouseBack = null;
            this.skinButton_AndroidAdd_In3.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In3.Name = "skinButton_AndroidAdd_In3";
            this.skinButton_AndroidAdd_In3.NormlBack = null;
            this.skinButton_AndroidAdd_In3.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_In3.TabIndex = 31;
            this.skinButton_AndroidAdd_In3.Text = "+";
            this.skinButton_AndroidAdd_In3.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_In3.Click += new System.EventHandler(this.skinButton_AndroidAdd_In3_Click);
            //
            // skinButton_AndroidAdd_In2
            //
            this.skinButton_AndroidAdd_In2.AutoSize = true;
            this.skinButton_AndroidAdd_In2.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_In2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_In2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_In2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_In2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_In2.Create = true;
            this.skinButton_AndroidAdd_In2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_In2.DownBack = null;
            this.skinButton_AndroidAdd_In2.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_In2.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_In2.IsDrawGlass = false;
            this.skinButton_AndroidAdd_In2.Location = new System.Drawing.Point(524, 109);
            this.skinButton_AndroidAdd_In2.MouseBack = null;
            this.skinButton_AndroidAdd_In2.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In2.Name = "skinButton_AndroidAdd_In2";
            this.skinButton_AndroidAdd_In2.NormlBack = null;
            this.skinButton_AndroidAdd_In2.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_In2.TabIndex = 29;
            this.skinButton_AndroidAdd_In2.Text = "+";
            this.skinButton_AndroidAdd_In2.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_In2.Click += new System.EventHandler(this.skinButton_AndroidAdd_In2_Click);
            //
            // skinButton_AndroidAdd_In1
            //
            this.skinButton_AndroidAdd_In1.AutoSize = true;
            this.skinButton_AndroidAdd_In1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_AndroidAdd_In1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton_AndroidAdd_In1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton_AndroidAdd_In1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton_AndroidAdd_In1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_AndroidAdd_In1.Create = true;
            this.skinButton_AndroidAdd_In1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_AndroidAdd_In1.DownBack = null;
            this.skinButton_AndroidAdd_In1.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.skinButton_AndroidAdd_In1.ForeColor = System.Drawing.Color.White;
            this.skinButton_AndroidAdd_In1.IsDrawGlass = false;
            this.skinButton_AndroidAdd_In1.Location = new System.Drawing.Point(524, 61);
            this.skinButton_AndroidAdd_In1.MouseBack = null;
            this.skinButton_AndroidAdd_In1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton_AndroidAdd_In1.Name = "skinButton_AndroidAdd_In1";
            this.skinButton_AndroidAdd_In1.NormlBack = null;
            this.skinButton_AndroidAdd_In1.Size = new System.Drawing.Size(36, 34);
            this.skinButton_AndroidAdd_In1.TabIndex = 27;
            this.skinButton_AndroidAdd_In1.Text = "+";
            this.skinButton_AndroidAdd_In1.UseVisualStyleBackColor = true;
            this.skinButton_AndroidAdd_In1.Click += new System.EventHandler(this.skinButton_AndroidAdd_In1_Click);
            //
            // comboBox_AndroidSelect_In1
            //
            this.comboBox_AndroidSelect_In1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AndroidSelect_In1.FormattingEnabled = true;
            this.comboBox_AndroidSelect_In1.Items.AddRange(new object[] {
            "1:车牌号码",
            "2:入场时间",
            "3:车辆类型",
            "4:剩余有效期",
            "5:人员姓名",
            "6:电话号码",
            "7:收费金额",
            "8:系统自定义"});
            this.comboBox_AndroidSelect_In1.Location = new System.Drawing.Point(367, 61);
            this.comboBox_AndroidSelect_In1.Name = "comboBox_AndroidSelect_In1";
            this.comboBox_AndroidSelect_In1.Size = new System.Drawing.Size(151, 32);
            this.comboBox_AndroidSelect_In1.TabIndex = 26;
            //
            // textBox_AndroidText_In5
            //
            this.textBox_AndroidText_In5.Location = new System.Drawing.Point(91, 255);
            this.textBox_AndroidText_In5.Name = "textBox_AndroidText_In5";
            this.textBox_AndroidText_In5.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_In5.TabIndex = 25;
            //
            // textBox_AndroidText_In4
            //
            this.textBox_AndroidText_In4.Location = new System.Drawing.Point(91, 207);
            this.textBox_AndroidText_In4.Name = "textBox_AndroidText_In4";
            this.textBox_AndroidText_In4.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_In4.TabIndex = 24;
            //
            // textBox_AndroidText_In3
            //
            this.textBox_AndroidText_In3.Location = new System.Drawing.Point(91, 157);
            this.textBox_AndroidText_In3.Name = "textBox_AndroidText_In3";
            this.textBox_AndroidText_In3.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_In3.TabIndex = 23;
            //
            // textBox_AndroidText_In2
            //
            this.textBox_AndroidText_In2.Location = new System.Drawing.Point(91, 109);
            this.textBox_AndroidText_In2.Name = "textBox_AndroidText_In2";
            this.textBox_AndroidText_In2.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_In2.TabIndex = 22;
            //
            // textBox_AndroidText_In1
            //
            this.textBox_AndroidText_In1.Location = new System.Drawing.Point(91, 61);
            this.textBox_AndroidText_In1.Name = "textBox_AndroidText_In1";
            this.textBox_AndroidText_In1.Size = new System.Drawing.Size(270, 32);
            this.textBox_AndroidText_In1.TabIndex = 21;
            //
            // label79
            //
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(86, 28);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(88, 25);
            this.label79.TabIndex = 20;
            this.label79.Text = "显示内容";
            //
            // label80
            //
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(16, 258);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(69, 25);
            this.label80.TabIndex = 16;
            this.label80.Text = "第五行";
            //
            // label81
            //
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(16, 210);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(69, 25);
            this.label81.TabIndex = 13;
            this.label81.Text = "第四行";
            //
            // label82
            //
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(16, 160);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(69, 25);
            this.label82.TabIndex = 10;
            this.label82.Text = "第三行";
            //
            // label83
            //
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(16, 112);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(69, 25);
            this.label83.TabIndex = 7;
            this.label83.Text = "第二行";
            //
            // label86
            //
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(16, 64);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(69, 25);
            this.label86.TabIndex = 0;
            this.label86.Text = "第一行";
            //
            // panel3
            //
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.textBox_AndroidUrl);
            this.panel3.Controls.Add(this.label78);
            this.panel3.Controls.Add(this.checkBox_OpenAndroidLCD);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1254, 62);
            this.panel3.TabIndex = 4;
            //
            // textBox_AndroidUrl
            //
            this.textBox_AndroidUrl.Location = new System.Drawing.Point(330, 15);
            this.textBox_AndroidUrl.Name = "textBox_AndroidUrl";
            this.textBox_AndroidUrl.Size = new System.Drawing.Size(389, 32);
            this.textBox_AndroidUrl.TabIndex = 5;
        }
    }
}
