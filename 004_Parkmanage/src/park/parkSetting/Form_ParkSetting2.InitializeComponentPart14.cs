namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2 : CCWin.Skin_DevExpress
    {
        private void InitializeComponentPart14()
        {
            this.dtp_ParkServer_DingZhi_JieKou85_nightbeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou85_nightbeginTime.Location = new System.Drawing.Point(148, 97);
            this.dtp_ParkServer_DingZhi_JieKou85_nightbeginTime.Name = "dtp_ParkServer_DingZhi_JieKou85_nightbeginTime";
            this.dtp_ParkServer_DingZhi_JieKou85_nightbeginTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou85_nightbeginTime.Size = new System.Drawing.Size(118, 32);
            this.dtp_ParkServer_DingZhi_JieKou85_nightbeginTime.TabIndex = 185;
            // 
            // label455
            // 
            this.label455.AutoSize = true;
            this.label455.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label455.ForeColor = System.Drawing.Color.Black;
            this.label455.Location = new System.Drawing.Point(42, 103);
            this.label455.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label455.Name = "label455";
            this.label455.Size = new System.Drawing.Size(88, 25);
            this.label455.TabIndex = 184;
            this.label455.Text = "晚班时段";
            // 
            // label451
            // 
            this.label451.AutoSize = true;
            this.label451.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label451.ForeColor = System.Drawing.Color.Black;
            this.label451.Location = new System.Drawing.Point(592, 49);
            this.label451.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label451.Name = "label451";
            this.label451.Size = new System.Drawing.Size(31, 25);
            this.label451.TabIndex = 183;
            this.label451.Text = "天";
            // 
            // label450
            // 
            this.label450.AutoSize = true;
            this.label450.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label450.ForeColor = System.Drawing.Color.Black;
            this.label450.Location = new System.Drawing.Point(436, 50);
            this.label450.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label450.Name = "label450";
            this.label450.Size = new System.Drawing.Size(69, 25);
            this.label450.TabIndex = 182;
            this.label450.Text = "持续跨";
            // 
            // num_ParkServer_DingZhi_JieKou85_dayCount
            // 
            this.num_ParkServer_DingZhi_JieKou85_dayCount.Location = new System.Drawing.Point(512, 47);
            this.num_ParkServer_DingZhi_JieKou85_dayCount.Name = "num_ParkServer_DingZhi_JieKou85_dayCount";
            this.num_ParkServer_DingZhi_JieKou85_dayCount.Size = new System.Drawing.Size(73, 32);
            this.num_ParkServer_DingZhi_JieKou85_dayCount.TabIndex = 181;
            // 
            // dtp_ParkServer_DingZhi_JieKou85_dayendTime
            // 
            this.dtp_ParkServer_DingZhi_JieKou85_dayendTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou85_dayendTime.Location = new System.Drawing.Point(311, 43);
            this.dtp_ParkServer_DingZhi_JieKou85_dayendTime.Name = "dtp_ParkServer_DingZhi_JieKou85_dayendTime";
            this.dtp_ParkServer_DingZhi_JieKou85_dayendTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou85_dayendTime.Size = new System.Drawing.Size(118, 32);
            this.dtp_ParkServer_DingZhi_JieKou85_dayendTime.TabIndex = 180;
            // 
            // label449
            // 
            this.label449.AutoSize = true;
            this.label449.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label449.ForeColor = System.Drawing.Color.Black;
            this.label449.Location = new System.Drawing.Point(273, 50);
            this.label449.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label449.Name = "label449";
            this.label449.Size = new System.Drawing.Size(31, 25);
            this.label449.TabIndex = 179;
            this.label449.Text = "至";
            // 
            // dtp_ParkServer_DingZhi_JieKou85_daybeginTime
            // 
            this.dtp_ParkServer_DingZhi_JieKou85_daybeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou85_daybeginTime.Location = new System.Drawing.Point(148, 44);
            this.dtp_ParkServer_DingZhi_JieKou85_daybeginTime.Name = "dtp_ParkServer_DingZhi_JieKou85_daybeginTime";
            this.dtp_ParkServer_DingZhi_JieKou85_daybeginTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou85_daybeginTime.Size = new System.Drawing.Size(118, 32);
            this.dtp_ParkServer_DingZhi_JieKou85_daybeginTime.TabIndex = 178;
            // 
            // label448
            // 
            this.label448.AutoSize = true;
            this.label448.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label448.ForeColor = System.Drawing.Color.Black;
            this.label448.Location = new System.Drawing.Point(42, 50);
            this.label448.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label448.Name = "label448";
            this.label448.Size = new System.Drawing.Size(88, 25);
            this.label448.TabIndex = 177;
            this.label448.Text = "白班时段";
            // 
            // tabPage40
            // 
            this.tabPage40.Controls.Add(this.groupBox100);
            this.tabPage40.Controls.Add(this.groupBox99);
            this.tabPage40.Controls.Add(this.groupBox98);
            this.tabPage40.Location = new System.Drawing.Point(4, 178);
            this.tabPage40.Name = "tabPage40";
            this.tabPage40.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage40.Size = new System.Drawing.Size(1106, 527);
            this.tabPage40.TabIndex = 34;
            this.tabPage40.Text = "接口对接27";
            this.tabPage40.UseVisualStyleBackColor = true;
            // 
            // groupBox100
            // 
            this.groupBox100.Controls.Add(this.linkLabel27);
            this.groupBox100.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou90_parkId);
            this.groupBox100.Controls.Add(this.label471);
            this.groupBox100.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou90_serverKey);
            this.groupBox100.Controls.Add(this.label470);
            this.groupBox100.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou90_serverId);
            this.groupBox100.Controls.Add(this.label467);
            this.groupBox100.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou90_httpUrl);
            this.groupBox100.Controls.Add(this.label468);
            this.groupBox100.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou90_Open);
            this.groupBox100.Location = new System.Drawing.Point(39, 274);
            this.groupBox100.Name = "groupBox100";
            this.groupBox100.Size = new System.Drawing.Size(1010, 163);
            this.groupBox100.TabIndex = 5;
            this.groupBox100.TabStop = false;
            this.groupBox100.Tag = "96";
            this.groupBox100.Text = "成都综合管理平台";
            // 
            // linkLabel27
            // 
            this.linkLabel27.AutoSize = true;
            this.linkLabel27.Location = new System.Drawing.Point(509, 110);
            this.linkLabel27.Name = "linkLabel27";
            this.linkLabel27.Size = new System.Drawing.Size(259, 25);
            this.linkLabel27.TabIndex = 219;
            this.linkLabel27.TabStop = true;
            this.linkLabel27.Text = "首次使用先点击上传车场信息";
            this.linkLabel27.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel27_LinkClicked);
            // 
            // textBox_ParkServer_DingZhi_JieKou90_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou90_parkId.Location = new System.Drawing.Point(175, 107);
            this.textBox_ParkServer_DingZhi_JieKou90_parkId.Name = "textBox_ParkServer_DingZhi_JieKou90_parkId";
            this.textBox_ParkServer_DingZhi_JieKou90_parkId.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou90_parkId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou90_parkId.TabIndex = 218;
            // 
            // label471
            // 
            this.label471.AutoSize = true;
            this.label471.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label471.ForeColor = System.Drawing.Color.Black;
            this.label471.Location = new System.Drawing.Point(70, 110);
            this.label471.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label471.Name = "label471";
            this.label471.Size = new System.Drawing.Size(88, 25);
            this.label471.TabIndex = 217;
            this.label471.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou90_serverKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou90_serverKey.Location = new System.Drawing.Point(614, 69);
            this.textBox_ParkServer_DingZhi_JieKou90_serverKey.Name = "textBox_ParkServer_DingZhi_JieKou90_serverKey";
            this.textBox_ParkServer_DingZhi_JieKou90_serverKey.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou90_serverKey.TabIndex = 216;
            // 
            // label470
            // 
            this.label470.AutoSize = true;
            this.label470.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label470.ForeColor = System.Drawing.Color.Black;
            this.label470.Location = new System.Drawing.Point(509, 72);
            this.label470.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label470.Name = "label470";
            this.label470.Size = new System.Drawing.Size(88, 25);
            this.label470.TabIndex = 215;
            this.label470.Text = "商户秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou90_serverId
            // 
            this.textBox_ParkServer_DingZhi_JieKou90_serverId.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou90_serverId.Name = "textBox_ParkServer_DingZhi_JieKou90_serverId";
            this.textBox_ParkServer_DingZhi_JieKou90_serverId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou90_serverId.TabIndex = 214;
            // 
            // label467
            // 
            this.label467.AutoSize = true;
            this.label467.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label467.ForeColor = System.Drawing.Color.Black;
            this.label467.Location = new System.Drawing.Point(70, 72);
            this.label467.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label467.Name = "label467";
            this.label467.Size = new System.Drawing.Size(88, 25);
            this.label467.TabIndex = 213;
            this.label467.Text = "商户编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou90_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou90_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou90_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou90_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou90_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou90_httpUrl.TabIndex = 212;
            // 
            // label468
            // 
            this.label468.AutoSize = true;
            this.label468.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label468.ForeColor = System.Drawing.Color.Black;
            this.label468.Location = new System.Drawing.Point(70, 34);
            this.label468.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label468.Name = "label468";
            this.label468.Size = new System.Drawing.Size(88, 25);
            this.label468.TabIndex = 207;
            this.label468.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou90_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou90_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou90_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou90_Open.Name = "checkBox_ParkServer_DingZhi_JieKou90_Open";
            this.checkBox_ParkServer_DingZhi_JieKou90_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou90_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou90_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou90_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox99
            // 
            this.groupBox99.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou89_parkId);
            this.groupBox99.Controls.Add(this.label466);
            this.groupBox99.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou89_httpUrl);
            this.groupBox99.Controls.Add(this.label465);
            this.groupBox99.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou89_Open);
            this.groupBox99.Location = new System.Drawing.Point(39, 137);
            this.groupBox99.Name = "groupBox99";
            this.groupBox99.Size = new System.Drawing.Size(1010, 119);
            this.groupBox99.TabIndex = 4;
            this.groupBox99.TabStop = false;
            this.groupBox99.Tag = "95";
            this.groupBox99.Text = "工地设备数据传输标准协议";
            // 
            // textBox_ParkServer_DingZhi_JieKou89_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou89_parkId.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou89_parkId.Name = "textBox_ParkServer_DingZhi_JieKou89_parkId";
            this.textBox_ParkServer_DingZhi_JieKou89_parkId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou89_parkId.TabIndex = 214;
            // 
            // label466
            // 
            this.label466.AutoSize = true;
            this.label466.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label466.ForeColor = System.Drawing.Color.Black;
            this.label466.Location = new System.Drawing.Point(70, 72);
            this.label466.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label466.Name = "label466";
            this.label466.Size = new System.Drawing.Size(88, 25);
            this.label466.TabIndex = 213;
            this.label466.Text = "场地编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou89_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou89_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou89_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou89_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou89_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou89_httpUrl.TabIndex = 212;
            // 
            // label465
            // 
            this.label465.AutoSize = true;
            this.label465.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label465.ForeColor = System.Drawing.Color.Black;
            this.label465.Location = new System.Drawing.Point(70, 34);
            this.label465.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label465.Name = "label465";
            this.label465.Size = new System.Drawing.Size(88, 25);
            this.label465.TabIndex = 207;
            this.label465.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou89_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou89_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou89_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou89_Open.Name = "checkBox_ParkServer_DingZhi_JieKou89_Open";
            this.checkBox_ParkServer_DingZhi_JieKou89_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou89_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou89_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou89_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox98
            // 
            this.groupBox98.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou88_httpUrl);
            this.groupBox98.Controls.Add(this.label469);
            this.groupBox98.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou88_Open);
            this.groupBox98.Location = new System.Drawing.Point(39, 21);
            this.groupBox98.Name = "groupBox98";
            this.groupBox98.Size = new System.Drawing.Size(1010, 95);
            this.groupBox98.TabIndex = 3;
            this.groupBox98.TabStop = false;
            this.groupBox98.Tag = "94";
            this.groupBox98.Text = "车辆排队接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou88_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou88_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou88_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou88_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou88_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou88_httpUrl.TabIndex = 212;
            // 
            // label469
            // 
            this.label469.AutoSize = true;
            this.label469.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label469.ForeColor = System.Drawing.Color.Black;
            this.label469.Location = new System.Drawing.Point(70, 34);
            this.label469.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label469.Name = "label469";
            this.label469.Size = new System.Drawing.Size(88, 25);
            this.label469.TabIndex = 207;
            this.label469.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou88_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou88_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou88_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou88_Open.Name = "checkBox_ParkServer_DingZhi_JieKou88_Open";
            this.checkBox_ParkServer_DingZhi_JieKou88_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou88_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou88_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou88_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage41
            // 
            this.tabPage41.Controls.Add(this.groupBox104);
            this.tabPage41.Controls.Add(this.groupBox103);
            this.tabPage41.Controls.Add(this.groupBox101);
            this.tabPage41.Location = new System.Drawing.Point(4, 178);
            this.tabPage41.Name = "tabPage41";
            this.tabPage41.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage41.Size = new System.Drawing.Size(1106, 527);
            this.tabPage41.TabIndex = 35;
            this.tabPage41.Text = "接口对接28";
            this.tabPage41.UseVisualStyleBackColor = true;
            // 
            // groupBox104
            // 
            this.groupBox104.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou94_parkName);
            this.groupBox104.Controls.Add(this.label486);
            this.groupBox104.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou94_parkId);
            this.groupBox104.Controls.Add(this.label494);
            this.groupBox104.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou94_aesIv);
            this.groupBox104.Controls.Add(this.label487);
            this.groupBox104.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou94_aesKey);
            this.groupBox104.Controls.Add(this.label491);
            this.groupBox104.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou94_token);
            this.groupBox104.Controls.Add(this.label492);
            this.groupBox104.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou94_httpUrl);
            this.groupBox104.Controls.Add(this.label493);
            this.groupBox104.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou94_Open);
            this.groupBox104.Location = new System.Drawing.Point(32, 399);
            this.groupBox104.Name = "groupBox104";
            this.groupBox104.Size = new System.Drawing.Size(1010, 198);
            this.groupBox104.TabIndex = 8;
            this.groupBox104.TabStop = false;
            this.groupBox104.Tag = "100";
            this.groupBox104.Text = "伊吾地方企业车牌数据上报";
            // 
            // textBox_ParkServer_DingZhi_JieKou94_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou94_parkName.Location = new System.Drawing.Point(614, 145);
            this.textBox_ParkServer_DingZhi_JieKou94_parkName.Name = "textBox_ParkServer_DingZhi_JieKou94_parkName";
            this.textBox_ParkServer_DingZhi_JieKou94_parkName.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou94_parkName.TabIndex = 228;
            // 
            // label486
            // 
            this.label486.AutoSize = true;
            this.label486.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label486.ForeColor = System.Drawing.Color.Black;
            this.label486.Location = new System.Drawing.Point(509, 148);
            this.label486.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label486.Name = "label486";
            this.label486.Size = new System.Drawing.Size(88, 25);
            this.label486.TabIndex = 227;
            this.label486.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou94_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou94_parkId.Location = new System.Drawing.Point(175, 145);
            this.textBox_ParkServer_DingZhi_JieKou94_parkId.Name = "textBox_ParkServer_DingZhi_JieKou94_parkId";
            this.textBox_ParkServer_DingZhi_JieKou94_parkId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou94_parkId.TabIndex = 226;
            // 
            // label494
            // 
            this.label494.AutoSize = true;
            this.label494.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label494.ForeColor = System.Drawing.Color.Black;
            this.label494.Location = new System.Drawing.Point(70, 148);
            this.label494.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label494.Name = "label494";
            this.label494.Size = new System.Drawing.Size(88, 25);
            this.label494.TabIndex = 225;
            this.label494.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou94_aesIv
            // 
            this.textBox_ParkServer_DingZhi_JieKou94_aesIv.Location = new System.Drawing.Point(175, 107);
            this.textBox_ParkServer_DingZhi_JieKou94_aesIv.Name = "textBox_ParkServer_DingZhi_JieKou94_aesIv";
            this.textBox_ParkServer_DingZhi_JieKou94_aesIv.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou94_aesIv.TabIndex = 222;
            // 
            // label487
            // 
            this.label487.AutoSize = true;
            this.label487.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label487.ForeColor = System.Drawing.Color.Black;
            this.label487.Location = new System.Drawing.Point(70, 110);
            this.label487.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label487.Name = "label487";
            this.label487.Size = new System.Drawing.Size(59, 25);
            this.label487.TabIndex = 221;
            this.label487.Text = "aesIv";
            // 
            // textBox_ParkServer_DingZhi_JieKou94_aesKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou94_aesKey.Location = new System.Drawing.Point(614, 69);
            this.textBox_ParkServer_DingZhi_JieKou94_aesKey.Name = "textBox_ParkServer_DingZhi_JieKou94_aesKey";
            this.textBox_ParkServer_DingZhi_JieKou94_aesKey.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou94_aesKey.TabIndex = 216;
            // 
            // label491
            // 
            this.label491.AutoSize = true;
            this.label491.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label491.ForeColor = System.Drawing.Color.Black;
            this.label491.Location = new System.Drawing.Point(509, 72);
            this.label491.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label491.Name = "label491";
            this.label491.Size = new System.Drawing.Size(76, 25);
            this.label491.TabIndex = 215;
            this.label491.Text = "aesKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou94_token
            // 
            this.textBox_ParkServer_DingZhi_JieKou94_token.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou94_token.Name = "textBox_ParkServer_DingZhi_JieKou94_token";
            this.textBox_ParkServer_DingZhi_JieKou94_token.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou94_token.TabIndex = 214;
            // 
            // label492
            // 
            this.label492.AutoSize = true;
            this.label492.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label492.ForeColor = System.Drawing.Color.Black;
            this.label492.Location = new System.Drawing.Point(70, 72);
            this.label492.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label492.Name = "label492";
            this.label492.Size = new System.Drawing.Size(68, 25);
            this.label492.TabIndex = 213;
            this.label492.Text = "Token";
            // 
            // textBox_ParkServer_DingZhi_JieKou94_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou94_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou94_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou94_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou94_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou94_httpUrl.TabIndex = 212;
            // 
            // label493
            // 
            this.label493.AutoSize = true;
            this.label493.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label493.ForeColor = System.Drawing.Color.Black;
            this.label493.Location = new System.Drawing.Point(70, 34);
            this.label493.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label493.Name = "label493";
            this.label493.Size = new System.Drawing.Size(88, 25);
            this.label493.TabIndex = 207;
            this.label493.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou94_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou94_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou94_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou94_Open.Name = "checkBox_ParkServer_DingZhi_JieKou94_Open";
            this.checkBox_ParkServer_DingZhi_JieKou94_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou94_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou94_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou94_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox103
            // 
            this.groupBox103.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou93_parkName);
            this.groupBox103.Controls.Add(this.label481);
            this.groupBox103.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou93_parkId);
            this.groupBox103.Controls.Add(this.label482);
            this.groupBox103.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou93_pwd);
            this.groupBox103.Controls.Add(this.label488);
            this.groupBox103.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou93_user);
            this.groupBox103.Controls.Add(this.label489);
            this.groupBox103.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou93_httpUrl);
            this.groupBox103.Controls.Add(this.label490);
            this.groupBox103.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou93_Open);
            this.groupBox103.Location = new System.Drawing.Point(32, 232);
            this.groupBox103.Name = "groupBox103";
            this.groupBox103.Size = new System.Drawing.Size(1010, 152);
            this.groupBox103.TabIndex = 7;
            this.groupBox103.TabStop = false;
            this.groupBox103.Tag = "112";
            this.groupBox103.Text = "湖北宜昌重污染天气平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou93_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou93_parkName.Location = new System.Drawing.Point(614, 107);
            this.textBox_ParkServer_DingZhi_JieKou93_parkName.Name = "textBox_ParkServer_DingZhi_JieKou93_parkName";
            this.textBox_ParkServer_DingZhi_JieKou93_parkName.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou93_parkName.TabIndex = 224;
            // 
            // label481
            // 
            this.label481.AutoSize = true;
            this.label481.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label481.ForeColor = System.Drawing.Color.Black;
            this.label481.Location = new System.Drawing.Point(509, 110);
            this.label481.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label481.Name = "label481";
            this.label481.Size = new System.Drawing.Size(88, 25);
            this.label481.TabIndex = 223;
            this.label481.Text = "企业名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou93_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou93_parkId.Location = new System.Drawing.Point(175, 107);
            this.textBox_ParkServer_DingZhi_JieKou93_parkId.Name = "textBox_ParkServer_DingZhi_JieKou93_parkId";
            this.textBox_ParkServer_DingZhi_JieKou93_parkId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou93_parkId.TabIndex = 222;
            // 
            // label482
            // 
            this.label482.AutoSize = true;
            this.label482.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label482.ForeColor = System.Drawing.Color.Black;
            this.label482.Location = new System.Drawing.Point(70, 110);
            this.label482.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label482.Name = "label482";
            this.label482.Size = new System.Drawing.Size(88, 25);
            this.label482.TabIndex = 221;
            this.label482.Text = "企业编码";
            // 
            // textBox_ParkServer_DingZhi_JieKou93_pwd
            // 
            this.textBox_ParkServer_DingZhi_JieKou93_pwd.Location = new System.Drawing.Point(614, 69);
            this.textBox_ParkServer_DingZhi_JieKou93_pwd.Name = "textBox_ParkServer_DingZhi_JieKou93_pwd";
            this.textBox_ParkServer_DingZhi_JieKou93_pwd.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou93_pwd.TabIndex = 216;
            // 
            // label488
            // 
            this.label488.AutoSize = true;
            this.label488.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label488.ForeColor = System.Drawing.Color.Black;
            this.label488.Location = new System.Drawing.Point(509, 72);
            this.label488.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label488.Name = "label488";
            this.label488.Size = new System.Drawing.Size(88, 25);
            this.label488.TabIndex = 215;
            this.label488.Text = "用户密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou93_user
            // 
            this.textBox_ParkServer_DingZhi_JieKou93_user.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou93_user.Name = "textBox_ParkServer_DingZhi_JieKou93_user";
            this.textBox_ParkServer_DingZhi_JieKou93_user.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou93_user.TabIndex = 214;
            // 
            // label489
            // 
            this.label489.AutoSize = true;
            this.label489.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label489.ForeColor = System.Drawing.Color.Black;
            this.label489.Location = new System.Drawing.Point(70, 72);
            this.label489.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label489.Name = "label489";
            this.label489.Size = new System.Drawing.Size(88, 25);
            this.label489.TabIndex = 213;
            this.label489.Text = "用户账号";
            // 
            // textBox_ParkServer_DingZhi_JieKou93_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou93_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou93_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou93_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou93_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou93_httpUrl.TabIndex = 212;
            // 
            // label490
            // 
            this.label490.AutoSize = true;
            this.label490.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label490.ForeColor = System.Drawing.Color.Black;
            this.label490.Location = new System.Drawing.Point(70, 34);
            this.label490.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label490.Name = "label490";
            this.label490.Size = new System.Drawing.Size(88, 25);
            this.label490.TabIndex = 207;
            this.label490.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou93_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou93_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou93_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou93_Open.Name = "checkBox_ParkServer_DingZhi_JieKou93_Open";
            this.checkBox_ParkServer_DingZhi_JieKou93_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou93_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou93_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou93_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox101
            // 
            this.groupBox101.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou91_parkName);
            this.groupBox101.Controls.Add(this.label478);
            this.groupBox101.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou91_parkId);
            this.groupBox101.Controls.Add(this.label477);
            this.groupBox101.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou91_appSercet);
            this.groupBox101.Controls.Add(this.label472);
            this.groupBox101.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou91_appKey);
            this.groupBox101.Controls.Add(this.label476);
            this.groupBox101.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou91_pwd);
            this.groupBox101.Controls.Add(this.label473);
            this.groupBox101.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou91_user);
            this.groupBox101.Controls.Add(this.label474);
            this.groupBox101.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou91_httpUrl);
            this.groupBox101.Controls.Add(this.label475);
            this.groupBox101.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou91_Open);
            this.groupBox101.Location = new System.Drawing.Point(32, 24);
            this.groupBox101.Name = "groupBox101";
            this.groupBox101.Size = new System.Drawing.Size(1010, 192);
            this.groupBox101.TabIndex = 6;
            this.groupBox101.TabStop = false;
            this.groupBox101.Tag = "97";
            this.groupBox101.Text = "苏州市通停通付平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou91_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou91_parkName.Location = new System.Drawing.Point(614, 145);
            this.textBox_ParkServer_DingZhi_JieKou91_parkName.Name = "textBox_ParkServer_DingZhi_JieKou91_parkName";
            this.textBox_ParkServer_DingZhi_JieKou91_parkName.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou91_parkName.TabIndex = 224;
            // 
            // label478
            // 
            this.label478.AutoSize = true;
            this.label478.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label478.ForeColor = System.Drawing.Color.Black;
            this.label478.Location = new System.Drawing.Point(509, 148);
            this.label478.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label478.Name = "label478";
            this.label478.Size = new System.Drawing.Size(88, 25);
            this.label478.TabIndex = 223;
            this.label478.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou91_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou91_parkId.Location = new System.Drawing.Point(175, 145);
            this.textBox_ParkServer_DingZhi_JieKou91_parkId.Name = "textBox_ParkServer_DingZhi_JieKou91_parkId";
            this.textBox_ParkServer_DingZhi_JieKou91_parkId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou91_parkId.TabIndex = 222;
            // 
            // label477
            // 
            this.label477.AutoSize = true;
            this.label477.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label477.ForeColor = System.Drawing.Color.Black;
            this.label477.Location = new System.Drawing.Point(70, 148);
            this.label477.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label477.Name = "label477";
            this.label477.Size = new System.Drawing.Size(88, 25);
            this.label477.TabIndex = 221;
            this.label477.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou91_appSercet
            // 
            this.textBox_ParkServer_DingZhi_JieKou91_appSercet.Location = new System.Drawing.Point(614, 107);
            this.textBox_ParkServer_DingZhi_JieKou91_appSercet.Name = "textBox_ParkServer_DingZhi_JieKou91_appSercet";
            this.textBox_ParkServer_DingZhi_JieKou91_appSercet.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou91_appSercet.TabIndex = 220;
            // 
            // label472
            // 
            this.label472.AutoSize = true;
            this.label472.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label472.ForeColor = System.Drawing.Color.Black;
            this.label472.Location = new System.Drawing.Point(509, 110);
            this.label472.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label472.Name = "label472";
            this.label472.Size = new System.Drawing.Size(50, 25);
            this.label472.TabIndex = 219;
            this.label472.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou91_appKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou91_appKey.Location = new System.Drawing.Point(175, 107);
            this.textBox_ParkServer_DingZhi_JieKou91_appKey.Name = "textBox_ParkServer_DingZhi_JieKou91_appKey";
            this.textBox_ParkServer_DingZhi_JieKou91_appKey.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou91_appKey.TabIndex = 218;
            // 
            // label476
            // 
            this.label476.AutoSize = true;
            this.label476.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label476.ForeColor = System.Drawing.Color.Black;
            this.label476.Location = new System.Drawing.Point(70, 110);
            this.label476.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label476.Name = "label476";
            this.label476.Size = new System.Drawing.Size(82, 25);
            this.label476.TabIndex = 217;
            this.label476.Text = "AppKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou91_pwd
            // 
            this.textBox_ParkServer_DingZhi_JieKou91_pwd.Location = new System.Drawing.Point(614, 69);
            this.textBox_ParkServer_DingZhi_JieKou91_pwd.Name = "textBox_ParkServer_DingZhi_JieKou91_pwd";
            this.textBox_ParkServer_DingZhi_JieKou91_pwd.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou91_pwd.TabIndex = 216;
            // 
            // label473
            // 
            this.label473.AutoSize = true;
            this.label473.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label473.ForeColor = System.Drawing.Color.Black;
            this.label473.Location = new System.Drawing.Point(509, 72);
            this.label473.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label473.Name = "label473";
            this.label473.Size = new System.Drawing.Size(88, 25);
            this.label473.TabIndex = 215;
            this.label473.Text = "用户密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou91_user
            // 
            this.textBox_ParkServer_DingZhi_JieKou91_user.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou91_user.Name = "textBox_ParkServer_DingZhi_JieKou91_user";
            this.textBox_ParkServer_DingZhi_JieKou91_user.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou91_user.TabIndex = 214;
            // 
            // label474
            // 
            this.label474.AutoSize = true;
            this.label474.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label474.ForeColor = System.Drawing.Color.Black;
            this.label474.Location = new System.Drawing.Point(70, 72);
            this.label474.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label474.Name = "label474";
            this.label474.Size = new System.Drawing.Size(88, 25);
            this.label474.TabIndex = 213;
            this.label474.Text = "用户账号";
            // 
            // textBox_ParkServer_DingZhi_JieKou91_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou91_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou91_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou91_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou91_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou91_httpUrl.TabIndex = 212;
            // 
            // label475
            // 
            this.label475.AutoSize = true;
            this.label475.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label475.ForeColor = System.Drawing.Color.Black;
            this.label475.Location = new System.Drawing.Point(70, 34);
            this.label475.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label475.Name = "label475";
            this.label475.Size = new System.Drawing.Size(88, 25);
            this.label475.TabIndex = 207;
            this.label475.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou91_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou91_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou91_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou91_Open.Name = "checkBox_ParkServer_DingZhi_JieKou91_Open";
            this.checkBox_ParkServer_DingZhi_JieKou91_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou91_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou91_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou91_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage42
            // 
            this.tabPage42.Controls.Add(this.groupBox109);
            this.tabPage42.Controls.Add(this.groupBox102);
            this.tabPage42.Location = new System.Drawing.Point(4, 178);
            this.tabPage42.Name = "tabPage42";
            this.tabPage42.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage42.Size = new System.Drawing.Size(1106, 527);
            this.tabPage42.TabIndex = 36;
            this.tabPage42.Text = "接口对接29";
            this.tabPage42.UseVisualStyleBackColor = true;
            // 
            // groupBox109
            // 
            this.groupBox109.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou99_httpUrl);
            this.groupBox109.Controls.Add(this.label511);
            this.groupBox109.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou99_Open);
            this.groupBox109.Location = new System.Drawing.Point(35, 449);
            this.groupBox109.Name = "groupBox109";
            this.groupBox109.Size = new System.Drawing.Size(1010, 93);
            this.groupBox109.TabIndex = 11;
            this.groupBox109.TabStop = false;
            this.groupBox109.Tag = "105";
            this.groupBox109.Text = "2024-07-车辆数据录入接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou99_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou99_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou99_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou99_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou99_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou99_httpUrl.TabIndex = 212;
            // 
            // label511
            // 
            this.label511.AutoSize = true;
            this.label511.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label511.ForeColor = System.Drawing.Color.Black;
            this.label511.Location = new System.Drawing.Point(70, 34);
            this.label511.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label511.Name = "label511";
            this.label511.Size = new System.Drawing.Size(88, 25);
            this.label511.TabIndex = 207;
            this.label511.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou99_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou99_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou99_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou99_Open.Name = "checkBox_ParkServer_DingZhi_JieKou99_Open";
            this.checkBox_ParkServer_DingZhi_JieKou99_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou99_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou99_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou99_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox102
            // 
            this.groupBox102.Controls.Add(this.linkLabel28);
            this.groupBox102.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou92_accessId);
            this.groupBox102.Controls.Add(this.label480);
            this.groupBox102.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou92_parkId);
            this.groupBox102.Controls.Add(this.label479);
            this.groupBox102.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou92_priKey);
            this.groupBox102.Controls.Add(this.label483);
            this.groupBox102.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou92_pubKey);
            this.groupBox102.Controls.Add(this.label484);
            this.groupBox102.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou92_httpUrl);
            this.groupBox102.Controls.Add(this.label485);
            this.groupBox102.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou92_Open);
            this.groupBox102.Location = new System.Drawing.Point(35, 15);
            this.groupBox102.Name = "groupBox102";
            this.groupBox102.Size = new System.Drawing.Size(1010, 410);
            this.groupBox102.TabIndex = 8;
            this.groupBox102.TabStop = false;
            this.groupBox102.Tag = "98";
            this.groupBox102.Text = "威海市停车综合平台";
            // 
            // linkLabel28
            // 
            this.linkLabel28.AutoSize = true;
            this.linkLabel28.Location = new System.Drawing.Point(70, 368);
            this.linkLabel28.Name = "linkLabel28";
            this.linkLabel28.Size = new System.Drawing.Size(259, 25);
            this.linkLabel28.TabIndex = 224;
            this.linkLabel28.TabStop = true;
            this.linkLabel28.Text = "首次使用先点击上传车场信息";
            this.linkLabel28.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel28_LinkClicked_1);
            // 
            // textBox_ParkServer_DingZhi_JieKou92_accessId
            // 
            this.textBox_ParkServer_DingZhi_JieKou92_accessId.Location = new System.Drawing.Point(614, 314);
            this.textBox_ParkServer_DingZhi_JieKou92_accessId.Name = "textBox_ParkServer_DingZhi_JieKou92_accessId";
            this.textBox_ParkServer_DingZhi_JieKou92_accessId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou92_accessId.TabIndex = 223;
            // 
            // label480
            // 
            this.label480.AutoSize = true;
            this.label480.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label480.ForeColor = System.Drawing.Color.Black;
            this.label480.Location = new System.Drawing.Point(509, 317);
            this.label480.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label480.Name = "label480";
            this.label480.Size = new System.Drawing.Size(70, 25);
            this.label480.TabIndex = 222;
            this.label480.Text = "接入ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou92_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou92_parkId.Location = new System.Drawing.Point(175, 314);
            this.textBox_ParkServer_DingZhi_JieKou92_parkId.Name = "textBox_ParkServer_DingZhi_JieKou92_parkId";
            this.textBox_ParkServer_DingZhi_JieKou92_parkId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou92_parkId.TabIndex = 221;
            // 
            // label479
            // 
            this.label479.AutoSize = true;
            this.label479.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label479.ForeColor = System.Drawing.Color.Black;
            this.label479.Location = new System.Drawing.Point(70, 317);
            this.label479.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label479.Name = "label479";
            this.label479.Size = new System.Drawing.Size(88, 25);
            this.label479.TabIndex = 220;
            this.label479.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou92_priKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou92_priKey.Location = new System.Drawing.Point(175, 186);
            this.textBox_ParkServer_DingZhi_JieKou92_priKey.Multiline = true;
            this.textBox_ParkServer_DingZhi_JieKou92_priKey.Name = "textBox_ParkServer_DingZhi_JieKou92_priKey";
            this.textBox_ParkServer_DingZhi_JieKou92_priKey.Size = new System.Drawing.Size(627, 122);
            this.textBox_ParkServer_DingZhi_JieKou92_priKey.TabIndex = 216;
            // 
            // label483
            // 
            this.label483.AutoSize = true;
            this.label483.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label483.ForeColor = System.Drawing.Color.Black;
            this.label483.Location = new System.Drawing.Point(70, 189);
            this.label483.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label483.Name = "label483";
            this.label483.Size = new System.Drawing.Size(88, 25);
            this.label483.TabIndex = 215;
            this.label483.Text = "用户私钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou92_pubKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou92_pubKey.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou92_pubKey.Multiline = true;
            this.textBox_ParkServer_DingZhi_JieKou92_pubKey.Name = "textBox_ParkServer_DingZhi_JieKou92_pubKey";
            this.textBox_ParkServer_DingZhi_JieKou92_pubKey.Size = new System.Drawing.Size(627, 111);
            this.textBox_ParkServer_DingZhi_JieKou92_pubKey.TabIndex = 214;
            // 
            // label484
            // 
            this.label484.AutoSize = true;
            this.label484.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label484.ForeColor = System.Drawing.Color.Black;
            this.label484.Location = new System.Drawing.Point(70, 72);
            this.label484.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label484.Name = "label484";
            this.label484.Size = new System.Drawing.Size(88, 25);
            this.label484.TabIndex = 213;
            this.label484.Text = "平台公钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou92_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou92_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou92_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou92_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou92_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou92_httpUrl.TabIndex = 212;
            // 
            // label485
            // 
            this.label485.AutoSize = true;
            this.label485.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label485.ForeColor = System.Drawing.Color.Black;
            this.label485.Location = new System.Drawing.Point(70, 34);
            this.label485.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label485.Name = "label485";
            this.label485.Size = new System.Drawing.Size(88, 25);
            this.label485.TabIndex = 207;
            this.label485.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou92_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou92_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou92_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou92_Open.Name = "checkBox_ParkServer_DingZhi_JieKou92_Open";
            this.checkBox_ParkServer_DingZhi_JieKou92_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou92_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou92_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou92_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage43
            // 
            this.tabPage43.Controls.Add(this.groupBox108);
            this.tabPage43.Controls.Add(this.groupBox107);
            this.tabPage43.Controls.Add(this.groupBox106);
            this.tabPage43.Controls.Add(this.groupBox105);
            this.tabPage43.Location = new System.Drawing.Point(4, 178);
            this.tabPage43.Name = "tabPage43";
            this.tabPage43.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage43.Size = new System.Drawing.Size(1106, 527);
            this.tabPage43.TabIndex = 37;
            this.tabPage43.Text = "接口对接30";
            this.tabPage43.UseVisualStyleBackColor = true;
            // 
            // groupBox108
            // 
            this.groupBox108.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou98_parkName);
            this.groupBox108.Controls.Add(this.label508);
            this.groupBox108.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou98_parkId);
            this.groupBox108.Controls.Add(this.label509);
            this.groupBox108.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou98_appSecret);
            this.groupBox108.Controls.Add(this.label505);
            this.groupBox108.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou98_appId);
            this.groupBox108.Controls.Add(this.label506);
            this.groupBox108.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou98_httpUrl);
            this.groupBox108.Controls.Add(this.label507);
            this.groupBox108.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou98_Open);
            this.groupBox108.Location = new System.Drawing.Point(34, 430);
            this.groupBox108.Name = "groupBox108";
            this.groupBox108.Size = new System.Drawing.Size(1010, 160);
            this.groupBox108.TabIndex = 12;
            this.groupBox108.TabStop = false;
            this.groupBox108.Tag = "116";
            this.groupBox108.Text = "工地智慧平台数据接入";
            // 
            // textBox_ParkServer_DingZhi_JieKou98_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou98_parkName.Location = new System.Drawing.Point(614, 107);
            this.textBox_ParkServer_DingZhi_JieKou98_parkName.Name = "textBox_ParkServer_DingZhi_JieKou98_parkName";
            this.textBox_ParkServer_DingZhi_JieKou98_parkName.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou98_parkName.TabIndex = 220;
            // 
            // label508
            // 
            this.label508.AutoSize = true;
            this.label508.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label508.ForeColor = System.Drawing.Color.Black;
            this.label508.Location = new System.Drawing.Point(509, 110);
            this.label508.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label508.Name = "label508";
            this.label508.Size = new System.Drawing.Size(88, 25);
            this.label508.TabIndex = 219;
            this.label508.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou98_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou98_parkId.Location = new System.Drawing.Point(175, 107);
            this.textBox_ParkServer_DingZhi_JieKou98_parkId.Name = "textBox_ParkServer_DingZhi_JieKou98_parkId";
            this.textBox_ParkServer_DingZhi_JieKou98_parkId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou98_parkId.TabIndex = 218;
            // 
            // label509
            // 
            this.label509.AutoSize = true;
            this.label509.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label509.ForeColor = System.Drawing.Color.Black;
            this.label509.Location = new System.Drawing.Point(70, 110);
            this.label509.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label509.Name = "label509";
            this.label509.Size = new System.Drawing.Size(88, 25);
            this.label509.TabIndex = 217;
            this.label509.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou98_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou98_appSecret.Location = new System.Drawing.Point(614, 69);
            this.textBox_ParkServer_DingZhi_JieKou98_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou98_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou98_appSecret.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou98_appSecret.TabIndex = 216;
            // 
            // label505
            // 
            this.label505.AutoSize = true;
            this.label505.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label505.ForeColor = System.Drawing.Color.Black;
            this.label505.Location = new System.Drawing.Point(509, 72);
            this.label505.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label505.Name = "label505";
            this.label505.Size = new System.Drawing.Size(104, 25);
            this.label505.TabIndex = 215;
            this.label505.Text = "appSecret";
            // 
            // textBox_ParkServer_DingZhi_JieKou98_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou98_appId.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou98_appId.Name = "textBox_ParkServer_DingZhi_JieKou98_appId";
            this.textBox_ParkServer_DingZhi_JieKou98_appId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou98_appId.TabIndex = 214;
            // 
            // label506
            // 
            this.label506.AutoSize = true;
            this.label506.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label506.ForeColor = System.Drawing.Color.Black;
            this.label506.Location = new System.Drawing.Point(70, 72);
            this.label506.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label506.Name = "label506";
            this.label506.Size = new System.Drawing.Size(65, 25);
            this.label506.TabIndex = 213;
            this.label506.Text = "appId";
            // 
            // textBox_ParkServer_DingZhi_JieKou98_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou98_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou98_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou98_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou98_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou98_httpUrl.TabIndex = 212;
            // 
            // label507
            // 
            this.label507.AutoSize = true;
            this.label507.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label507.ForeColor = System.Drawing.Color.Black;
            this.label507.Location = new System.Drawing.Point(70, 34);
            this.label507.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label507.Name = "label507";
            this.label507.Size = new System.Drawing.Size(88, 25);
            this.label507.TabIndex = 207;
            this.label507.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou98_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou98_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou98_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou98_Open.Name = "checkBox_ParkServer_DingZhi_JieKou98_Open";
            this.checkBox_ParkServer_DingZhi_JieKou98_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou98_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou98_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou98_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox107
            // 
            this.groupBox107.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou97_parkName);
            this.groupBox107.Controls.Add(this.label502);
            this.groupBox107.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou97_parkId);
            this.groupBox107.Controls.Add(this.label496);
            this.groupBox107.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou97_httpUrl);
            this.groupBox107.Controls.Add(this.label501);
            this.groupBox107.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou97_Open);
            this.groupBox107.Location = new System.Drawing.Point(34, 308);
            this.groupBox107.Name = "groupBox107";
            this.groupBox107.Size = new System.Drawing.Size(1010, 116);
            this.groupBox107.TabIndex = 11;
            this.groupBox107.TabStop = false;
            this.groupBox107.Tag = "103";
            this.groupBox107.Text = "人车企平台出土点数据接入";
            // 
            // textBox_ParkServer_DingZhi_JieKou97_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou97_parkName.Location = new System.Drawing.Point(614, 69);
            this.textBox_ParkServer_DingZhi_JieKou97_parkName.Name = "textBox_ParkServer_DingZhi_JieKou97_parkName";
            this.textBox_ParkServer_DingZhi_JieKou97_parkName.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou97_parkName.TabIndex = 216;
            // 
            // label502
            // 
            this.label502.AutoSize = true;
            this.label502.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label502.ForeColor = System.Drawing.Color.Black;
            this.label502.Location = new System.Drawing.Point(509, 72);
            this.label502.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label502.Name = "label502";
            this.label502.Size = new System.Drawing.Size(88, 25);
            this.label502.TabIndex = 215;
            this.label502.Text = "项目名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou97_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou97_parkId.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou97_parkId.Name = "textBox_ParkServer_DingZhi_JieKou97_parkId";
            this.textBox_ParkServer_DingZhi_JieKou97_parkId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou97_parkId.TabIndex = 214;
            // 
            // label496
            // 
            this.label496.AutoSize = true;
            this.label496.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label496.ForeColor = System.Drawing.Color.Black;
            this.label496.Location = new System.Drawing.Point(70, 72);
            this.label496.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label496.Name = "label496";
            this.label496.Size = new System.Drawing.Size(70, 25);
            this.label496.TabIndex = 213;
            this.label496.Text = "项目ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou97_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou97_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou97_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou97_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou97_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou97_httpUrl.TabIndex = 212;
            // 
            // label501
            // 
            this.label501.AutoSize = true;
            this.label501.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label501.ForeColor = System.Drawing.Color.Black;
            this.label501.Location = new System.Drawing.Point(70, 34);
            this.label501.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label501.Name = "label501";
            this.label501.Size = new System.Drawing.Size(88, 25);
            this.label501.TabIndex = 207;
            this.label501.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou97_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou97_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou97_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou97_Open.Name = "checkBox_ParkServer_DingZhi_JieKou97_Open";
            this.checkBox_ParkServer_DingZhi_JieKou97_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou97_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou97_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou97_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox106
            // 
            this.groupBox106.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou96_parkId);
            this.groupBox106.Controls.Add(this.label503);
            this.groupBox106.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou96_httpUrl);
            this.groupBox106.Controls.Add(this.label504);
            this.groupBox106.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou96_Open);
            this.groupBox106.Location = new System.Drawing.Point(34, 186);
            this.groupBox106.Name = "groupBox106";
            this.groupBox106.Size = new System.Drawing.Size(1010, 116);
            this.groupBox106.TabIndex = 10;
            this.groupBox106.TabStop = false;
            this.groupBox106.Tag = "102";
            this.groupBox106.Text = "兴国智安小区平台第三方对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou96_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou96_parkId.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou96_parkId.Name = "textBox_ParkServer_DingZhi_JieKou96_parkId";
            this.textBox_ParkServer_DingZhi_JieKou96_parkId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou96_parkId.TabIndex = 214;
            // 
            // label503
            // 
            this.label503.AutoSize = true;
            this.label503.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label503.ForeColor = System.Drawing.Color.Black;
            this.label503.Location = new System.Drawing.Point(70, 72);
            this.label503.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label503.Name = "label503";
            this.label503.Size = new System.Drawing.Size(88, 25);
            this.label503.TabIndex = 213;
            this.label503.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou96_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou96_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou96_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou96_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou96_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou96_httpUrl.TabIndex = 212;
            // 
            // label504
            // 
            this.label504.AutoSize = true;
            this.label504.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label504.ForeColor = System.Drawing.Color.Black;
            this.label504.Location = new System.Drawing.Point(70, 34);
            this.label504.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        }
    }
}
