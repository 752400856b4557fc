namespace Park_manage.park.parkSetting
{
    partial class Form_ParkSetting2
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart13()
        {
            this.linkLabel22.Location = new System.Drawing.Point(400, 41);
            this.linkLabel22.Name = "linkLabel22";
            this.linkLabel22.Size = new System.Drawing.Size(164, 25);
            this.linkLabel22.TabIndex = 218;
            this.linkLabel22.TabStop = true;
            this.linkLabel22.Text = "上传停车泊位信息";
            this.linkLabel22.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel22_LinkClicked);            // 
            // linkLabel21
            // 
            this.linkLabel21.AutoSize = true;
            this.linkLabel21.Location = new System.Drawing.Point(216, 41);
            this.linkLabel21.Name = "linkLabel21";
            this.linkLabel21.Size = new System.Drawing.Size(164, 25);
            this.linkLabel21.TabIndex = 217;
            this.linkLabel21.TabStop = true;
            this.linkLabel21.Text = "上传机械车库信息";
            this.linkLabel21.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel21_LinkClicked);            // 
            // checkBox_ParkServer_DingZhi_JieKou77_shijingshan
            // 
            this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Location = new System.Drawing.Point(37, 40);
            this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Name = "checkBox_ParkServer_DingZhi_JieKou77_shijingshan";
            this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Size = new System.Drawing.Size(148, 29);
            this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.TabIndex = 216;
            this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Text = "石景山区开启";
            this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan.UseVisualStyleBackColor = true;            // 
            // checkBox_ParkServer_DingZhi_JieKou77_fixNum
            // 
            this.checkBox_ParkServer_DingZhi_JieKou77_fixNum.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou77_fixNum.Location = new System.Drawing.Point(787, 149);
            this.checkBox_ParkServer_DingZhi_JieKou77_fixNum.Name = "checkBox_ParkServer_DingZhi_JieKou77_fixNum";
            this.checkBox_ParkServer_DingZhi_JieKou77_fixNum.Size = new System.Drawing.Size(227, 29);
            this.checkBox_ParkServer_DingZhi_JieKou77_fixNum.TabIndex = 212;
            this.checkBox_ParkServer_DingZhi_JieKou77_fixNum.Text = "是否固定每天24点余位";
            this.checkBox_ParkServer_DingZhi_JieKou77_fixNum.UseVisualStyleBackColor = true;            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(786, 308);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 32);
            this.button1.TabIndex = 211;
            this.button1.Text = "设置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);            // 
            // textBox_ParkServer_DingZhi_JieKou77_CurrNumber
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_CurrNumber.Location = new System.Drawing.Point(847, 269);
            this.textBox_ParkServer_DingZhi_JieKou77_CurrNumber.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou77_CurrNumber.Name = "textBox_ParkServer_DingZhi_JieKou77_CurrNumber";
            this.textBox_ParkServer_DingZhi_JieKou77_CurrNumber.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_CurrNumber.TabIndex = 210;            // 
            // label411
            // 
            this.label411.AutoSize = true;
            this.label411.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label411.ForeColor = System.Drawing.Color.Black;
            this.label411.Location = new System.Drawing.Point(714, 271);
            this.label411.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label411.Name = "label411";
            this.label411.Size = new System.Drawing.Size(126, 25);
            this.label411.TabIndex = 209;
            this.label411.Text = "当前余位设置";            // 
            // linkLabel20
            // 
            this.linkLabel20.AutoSize = true;
            this.linkLabel20.Location = new System.Drawing.Point(747, 188);
            this.linkLabel20.Name = "linkLabel20";
            this.linkLabel20.Size = new System.Drawing.Size(138, 25);
            this.linkLabel20.TabIndex = 208;
            this.linkLabel20.TabStop = true;
            this.linkLabel20.Text = "生成parkCode";
            this.linkLabel20.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel20_LinkClicked);            // 
            // linkLabel19
            // 
            this.linkLabel19.AutoSize = true;
            this.linkLabel19.Location = new System.Drawing.Point(406, 306);
            this.linkLabel19.Name = "linkLabel19";
            this.linkLabel19.Size = new System.Drawing.Size(259, 25);
            this.linkLabel19.TabIndex = 207;
            this.linkLabel19.TabStop = true;
            this.linkLabel19.Text = "推送停车场信息采集设备信息";
            this.linkLabel19.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel19_LinkClicked);            // 
            // linkLabel18
            // 
            this.linkLabel18.AutoSize = true;
            this.linkLabel18.Location = new System.Drawing.Point(231, 306);
            this.linkLabel18.Name = "linkLabel18";
            this.linkLabel18.Size = new System.Drawing.Size(145, 25);
            this.linkLabel18.TabIndex = 206;
            this.linkLabel18.TabStop = true;
            this.linkLabel18.Text = "上传充电桩信息";
            this.linkLabel18.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel18_LinkClicked);            // 
            // linkLabel17
            // 
            this.linkLabel17.AutoSize = true;
            this.linkLabel17.Location = new System.Drawing.Point(43, 271);
            this.linkLabel17.Name = "linkLabel17";
            this.linkLabel17.Size = new System.Drawing.Size(237, 25);
            this.linkLabel17.TabIndex = 205;
            this.linkLabel17.TabStop = true;
            this.linkLabel17.Text = "1.首次使用先上传企业信息";
            this.linkLabel17.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel17_LinkClicked);            // 
            // checkBox_ParkServer_DingZhi_JieKou77_auto
            // 
            this.checkBox_ParkServer_DingZhi_JieKou77_auto.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou77_auto.Location = new System.Drawing.Point(787, 112);
            this.checkBox_ParkServer_DingZhi_JieKou77_auto.Name = "checkBox_ParkServer_DingZhi_JieKou77_auto";
            this.checkBox_ParkServer_DingZhi_JieKou77_auto.Size = new System.Drawing.Size(148, 29);
            this.checkBox_ParkServer_DingZhi_JieKou77_auto.TabIndex = 204;
            this.checkBox_ParkServer_DingZhi_JieKou77_auto.Text = "是否自动上传";
            this.checkBox_ParkServer_DingZhi_JieKou77_auto.UseVisualStyleBackColor = true;            // 
            // textBox_ParkServer_DingZhi_JieKou77_number
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_number.Location = new System.Drawing.Point(532, 269);
            this.textBox_ParkServer_DingZhi_JieKou77_number.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou77_number.Name = "textBox_ParkServer_DingZhi_JieKou77_number";
            this.textBox_ParkServer_DingZhi_JieKou77_number.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_number.TabIndex = 203;            // 
            // label404
            // 
            this.label404.AutoSize = true;
            this.label404.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label404.ForeColor = System.Drawing.Color.Black;
            this.label404.Location = new System.Drawing.Point(445, 271);
            this.label404.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label404.Name = "label404";
            this.label404.Size = new System.Drawing.Size(80, 25);
            this.label404.TabIndex = 202;
            this.label404.Text = "0点余位";            // 
            // linkLabel16
            // 
            this.linkLabel16.AutoSize = true;
            this.linkLabel16.Location = new System.Drawing.Point(321, 271);
            this.linkLabel16.Name = "linkLabel16";
            this.linkLabel16.Size = new System.Drawing.Size(88, 25);
            this.linkLabel16.TabIndex = 201;
            this.linkLabel16.TabStop = true;
            this.linkLabel16.Text = "上传通道";
            this.linkLabel16.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel16_LinkClicked);            // 
            // linkLabel15
            // 
            this.linkLabel15.AutoSize = true;
            this.linkLabel15.Location = new System.Drawing.Point(43, 306);
            this.linkLabel15.Name = "linkLabel15";
            this.linkLabel15.Size = new System.Drawing.Size(142, 25);
            this.linkLabel15.TabIndex = 200;
            this.linkLabel15.TabStop = true;
            this.linkLabel15.Text = "2.上传车场信息";
            this.linkLabel15.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel15_LinkClicked);            // 
            // textBox_ParkServer_DingZhi_JieKou77_parkCode
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_parkCode.Location = new System.Drawing.Point(505, 185);
            this.textBox_ParkServer_DingZhi_JieKou77_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou77_parkCode";
            this.textBox_ParkServer_DingZhi_JieKou77_parkCode.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_parkCode.TabIndex = 199;            // 
            // label402
            // 
            this.label402.AutoSize = true;
            this.label402.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label402.ForeColor = System.Drawing.Color.Black;
            this.label402.Location = new System.Drawing.Point(372, 188);
            this.label402.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label402.Name = "label402";
            this.label402.Size = new System.Drawing.Size(100, 25);
            this.label402.TabIndex = 198;
            this.label402.Text = "parkCode";            // 
            // textBox_ParkServer_DingZhi_JieKou77_grant_type
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_grant_type.Location = new System.Drawing.Point(162, 185);
            this.textBox_ParkServer_DingZhi_JieKou77_grant_type.Name = "textBox_ParkServer_DingZhi_JieKou77_grant_type";
            this.textBox_ParkServer_DingZhi_JieKou77_grant_type.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_grant_type.TabIndex = 197;            // 
            // label403
            // 
            this.label403.AutoSize = true;
            this.label403.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label403.ForeColor = System.Drawing.Color.Black;
            this.label403.Location = new System.Drawing.Point(30, 188);
            this.label403.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label403.Name = "label403";
            this.label403.Size = new System.Drawing.Size(110, 25);
            this.label403.TabIndex = 196;
            this.label403.Text = "grant_type";            // 
            // textBox_ParkServer_DingZhi_JieKou77_scope
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_scope.Location = new System.Drawing.Point(505, 147);
            this.textBox_ParkServer_DingZhi_JieKou77_scope.Name = "textBox_ParkServer_DingZhi_JieKou77_scope";
            this.textBox_ParkServer_DingZhi_JieKou77_scope.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_scope.TabIndex = 195;            // 
            // label401
            // 
            this.label401.AutoSize = true;
            this.label401.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label401.ForeColor = System.Drawing.Color.Black;
            this.label401.Location = new System.Drawing.Point(372, 150);
            this.label401.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label401.Name = "label401";
            this.label401.Size = new System.Drawing.Size(66, 25);
            this.label401.TabIndex = 194;
            this.label401.Text = "scope";            // 
            // textBox_ParkServer_DingZhi_JieKou77_bizId
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_bizId.Location = new System.Drawing.Point(162, 147);
            this.textBox_ParkServer_DingZhi_JieKou77_bizId.Name = "textBox_ParkServer_DingZhi_JieKou77_bizId";
            this.textBox_ParkServer_DingZhi_JieKou77_bizId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_bizId.TabIndex = 193;            // 
            // label397
            // 
            this.label397.AutoSize = true;
            this.label397.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label397.ForeColor = System.Drawing.Color.Black;
            this.label397.Location = new System.Drawing.Point(30, 150);
            this.label397.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label397.Name = "label397";
            this.label397.Size = new System.Drawing.Size(56, 25);
            this.label397.TabIndex = 192;
            this.label397.Text = "bizId";            // 
            // textBox_ParkServer_DingZhi_JieKou77_clientSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_clientSecret.Location = new System.Drawing.Point(505, 109);
            this.textBox_ParkServer_DingZhi_JieKou77_clientSecret.Name = "textBox_ParkServer_DingZhi_JieKou77_clientSecret";
            this.textBox_ParkServer_DingZhi_JieKou77_clientSecret.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_clientSecret.TabIndex = 191;            // 
            // label398
            // 
            this.label398.AutoSize = true;
            this.label398.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label398.ForeColor = System.Drawing.Color.Black;
            this.label398.Location = new System.Drawing.Point(372, 112);
            this.label398.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label398.Name = "label398";
            this.label398.Size = new System.Drawing.Size(126, 25);
            this.label398.TabIndex = 190;
            this.label398.Text = "client_secret";            // 
            // textBox_ParkServer_DingZhi_JieKou77_clientId
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_clientId.Location = new System.Drawing.Point(162, 109);
            this.textBox_ParkServer_DingZhi_JieKou77_clientId.Name = "textBox_ParkServer_DingZhi_JieKou77_clientId";
            this.textBox_ParkServer_DingZhi_JieKou77_clientId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_clientId.TabIndex = 189;            // 
            // label399
            // 
            this.label399.AutoSize = true;
            this.label399.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label399.ForeColor = System.Drawing.Color.Black;
            this.label399.Location = new System.Drawing.Point(30, 112);
            this.label399.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label399.Name = "label399";
            this.label399.Size = new System.Drawing.Size(88, 25);
            this.label399.TabIndex = 188;
            this.label399.Text = "client_id";            // 
            // textBox_ParkServer_DingZhi_JieKou77_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_httpUrl.Location = new System.Drawing.Point(162, 71);
            this.textBox_ParkServer_DingZhi_JieKou77_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou77_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou77_httpUrl.Size = new System.Drawing.Size(579, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_httpUrl.TabIndex = 177;            // 
            // label400
            // 
            this.label400.AutoSize = true;
            this.label400.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label400.ForeColor = System.Drawing.Color.Black;
            this.label400.Location = new System.Drawing.Point(29, 74);
            this.label400.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label400.Name = "label400";
            this.label400.Size = new System.Drawing.Size(126, 25);
            this.label400.TabIndex = 176;
            this.label400.Text = "上报接口地址";            // 
            // checkBox_ParkServer_DingZhi_JieKou77_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou77_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou77_Open.Location = new System.Drawing.Point(787, 71);
            this.checkBox_ParkServer_DingZhi_JieKou77_Open.Name = "checkBox_ParkServer_DingZhi_JieKou77_Open";
            this.checkBox_ParkServer_DingZhi_JieKou77_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou77_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou77_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou77_Open.UseVisualStyleBackColor = true;            // 
            // tabPage19
            // 
            this.tabPage19.Controls.Add(this.groupBox94);
            this.tabPage19.Controls.Add(this.groupBox93);
            this.tabPage19.Location = new System.Drawing.Point(4, 178);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage19.Size = new System.Drawing.Size(1106, 527);
            this.tabPage19.TabIndex = 31;
            this.tabPage19.Text = "接口对接24";
            this.tabPage19.UseVisualStyleBackColor = true;            // 
            // groupBox94
            // 
            this.groupBox94.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou84_uid);
            this.groupBox94.Controls.Add(this.label442);
            this.groupBox94.Controls.Add(this.linkLabel26);
            this.groupBox94.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou84_adminId);
            this.groupBox94.Controls.Add(this.label435);
            this.groupBox94.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou84_appSecret);
            this.groupBox94.Controls.Add(this.label436);
            this.groupBox94.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou84_appId);
            this.groupBox94.Controls.Add(this.label440);
            this.groupBox94.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou84_httpUrl);
            this.groupBox94.Controls.Add(this.label441);
            this.groupBox94.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou84_Open);
            this.groupBox94.Location = new System.Drawing.Point(15, 378);
            this.groupBox94.Name = "groupBox94";
            this.groupBox94.Size = new System.Drawing.Size(1072, 193);
            this.groupBox94.TabIndex = 202;
            this.groupBox94.TabStop = false;
            this.groupBox94.Tag = "90";
            this.groupBox94.Text = "停无忧智慧停车云平台";            // 
            // textBox_ParkServer_DingZhi_JieKou84_uid
            // 
            this.textBox_ParkServer_DingZhi_JieKou84_uid.Location = new System.Drawing.Point(273, 147);
            this.textBox_ParkServer_DingZhi_JieKou84_uid.Name = "textBox_ParkServer_DingZhi_JieKou84_uid";
            this.textBox_ParkServer_DingZhi_JieKou84_uid.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou84_uid.Size = new System.Drawing.Size(446, 32);
            this.textBox_ParkServer_DingZhi_JieKou84_uid.TabIndex = 196;            // 
            // label442
            // 
            this.label442.AutoSize = true;
            this.label442.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label442.ForeColor = System.Drawing.Color.Black;
            this.label442.Location = new System.Drawing.Point(30, 150);
            this.label442.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label442.Name = "label442";
            this.label442.Size = new System.Drawing.Size(224, 25);
            this.label442.TabIndex = 195;
            this.label442.Text = "uid(上传车场后自动获取)";            // 
            // linkLabel26
            // 
            this.linkLabel26.AutoSize = true;
            this.linkLabel26.Location = new System.Drawing.Point(402, 110);
            this.linkLabel26.Name = "linkLabel26";
            this.linkLabel26.Size = new System.Drawing.Size(259, 25);
            this.linkLabel26.TabIndex = 194;
            this.linkLabel26.TabStop = true;
            this.linkLabel26.Text = "首次使用请点击上传车场信息";
            this.linkLabel26.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel26_LinkClicked);            // 
            // textBox_ParkServer_DingZhi_JieKou84_adminId
            // 
            this.textBox_ParkServer_DingZhi_JieKou84_adminId.Location = new System.Drawing.Point(162, 107);
            this.textBox_ParkServer_DingZhi_JieKou84_adminId.Name = "textBox_ParkServer_DingZhi_JieKou84_adminId";
            this.textBox_ParkServer_DingZhi_JieKou84_adminId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou84_adminId.TabIndex = 193;            // 
            // label435
            // 
            this.label435.AutoSize = true;
            this.label435.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label435.ForeColor = System.Drawing.Color.Black;
            this.label435.Location = new System.Drawing.Point(30, 110);
            this.label435.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label435.Name = "label435";
            this.label435.Size = new System.Drawing.Size(88, 25);
            this.label435.TabIndex = 192;
            this.label435.Text = "adminId";            // 
            // textBox_ParkServer_DingZhi_JieKou84_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou84_appSecret.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou84_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou84_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou84_appSecret.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou84_appSecret.TabIndex = 191;            // 
            // label436
            // 
            this.label436.AutoSize = true;
            this.label436.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label436.ForeColor = System.Drawing.Color.Black;
            this.label436.Location = new System.Drawing.Point(372, 72);
            this.label436.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label436.Name = "label436";
            this.label436.Size = new System.Drawing.Size(104, 25);
            this.label436.TabIndex = 190;
            this.label436.Text = "appSecret";            // 
            // textBox_ParkServer_DingZhi_JieKou84_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou84_appId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou84_appId.Name = "textBox_ParkServer_DingZhi_JieKou84_appId";
            this.textBox_ParkServer_DingZhi_JieKou84_appId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou84_appId.TabIndex = 189;            // 
            // label440
            // 
            this.label440.AutoSize = true;
            this.label440.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label440.ForeColor = System.Drawing.Color.Black;
            this.label440.Location = new System.Drawing.Point(30, 72);
            this.label440.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label440.Name = "label440";
            this.label440.Size = new System.Drawing.Size(65, 25);
            this.label440.TabIndex = 188;
            this.label440.Text = "appId";            // 
            // textBox_ParkServer_DingZhi_JieKou84_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou84_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou84_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou84_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou84_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou84_httpUrl.TabIndex = 177;            // 
            // label441
            // 
            this.label441.AutoSize = true;
            this.label441.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label441.ForeColor = System.Drawing.Color.Black;
            this.label441.Location = new System.Drawing.Point(29, 34);
            this.label441.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label441.Name = "label441";
            this.label441.Size = new System.Drawing.Size(126, 25);
            this.label441.TabIndex = 176;
            this.label441.Text = "上报接口地址";            // 
            // checkBox_ParkServer_DingZhi_JieKou84_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou84_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou84_Open.Location = new System.Drawing.Point(884, 31);
            this.checkBox_ParkServer_DingZhi_JieKou84_Open.Name = "checkBox_ParkServer_DingZhi_JieKou84_Open";
            this.checkBox_ParkServer_DingZhi_JieKou84_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou84_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou84_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou84_Open.UseVisualStyleBackColor = true;            // 
            // groupBox93
            // 
            this.groupBox93.Controls.Add(this.label569);
            this.groupBox93.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes);
            this.groupBox93.Controls.Add(this.linkLabel25);
            this.groupBox93.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou83_MN);
            this.groupBox93.Controls.Add(this.label437);
            this.groupBox93.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou83_serverPort);
            this.groupBox93.Controls.Add(this.label438);
            this.groupBox93.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou83_serverIP);
            this.groupBox93.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou83_Open);
            this.groupBox93.Controls.Add(this.label439);
            this.groupBox93.Location = new System.Drawing.Point(15, 16);
            this.groupBox93.Name = "groupBox93";
            this.groupBox93.Size = new System.Drawing.Size(1072, 356);
            this.groupBox93.TabIndex = 192;
            this.groupBox93.TabStop = false;
            this.groupBox93.Tag = "89";
            this.groupBox93.Text = "成都市企业货运车辆门禁监控系统";            // 
            // label569
            // 
            this.label569.ForeColor = System.Drawing.Color.Red;
            this.label569.Location = new System.Drawing.Point(29, 139);
            this.label569.Name = "label569";
            this.label569.Size = new System.Drawing.Size(529, 131);
            this.label569.TabIndex = 189;
            this.label569.Text = "注意：必须先到通道管理设置出入口编号,"
+"也就是平台所说的道闸编号(道闸编号规则（3 位）：出入口编号+道闸)\r\n顺序编号，如 A 出入口道闸编号 A01 ，依次递增，" +" 同一企业不可重复";            // 
            // textBox_ParkServer_DingZhi_JieKou83_AuthTypes
            // 
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Location = new System.Drawing.Point(0, 322);
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Name = "textBox_ParkServer_DingZhi_JieKou83_AuthTypes";
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.Appearance.Options.UseFont = true;
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.AppearanceDropDown.Options.UseFont = true;
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.AppearanceFocused.Options.UseFont = true;
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.SelectAllItemCaption = "全选/取消全选";
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.ShowButtons = false;
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.ShowPopupCloseButton = false;
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Size = new System.Drawing.Size(630, 34);
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.TabIndex = 188;
            this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Visible = false;            // 
            // linkLabel25
            // 
            this.linkLabel25.AutoSize = true;
            this.linkLabel25.Location = new System.Drawing.Point(715, 90);
            this.linkLabel25.Name = "linkLabel25";
            this.linkLabel25.Size = new System.Drawing.Size(164, 25);
            this.linkLabel25.TabIndex = 186;
            this.linkLabel25.TabStop = true;
            this.linkLabel25.Text = "点击上传视频信息";
            this.linkLabel25.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel25_LinkClicked);            // 
            // textBox_ParkServer_DingZhi_JieKou83_MN
            // 
            this.textBox_ParkServer_DingZhi_JieKou83_MN.Location = new System.Drawing.Point(249, 87);
            this.textBox_ParkServer_DingZhi_JieKou83_MN.Name = "textBox_ParkServer_DingZhi_JieKou83_MN";
            this.textBox_ParkServer_DingZhi_JieKou83_MN.Size = new System.Drawing.Size(436, 32);
            this.textBox_ParkServer_DingZhi_JieKou83_MN.TabIndex = 185;            // 
            // label437
            // 
            this.label437.AutoSize = true;
            this.label437.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label437.ForeColor = System.Drawing.Color.Black;
            this.label437.Location = new System.Drawing.Point(29, 90);
            this.label437.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label437.Name = "label437";
            this.label437.Size = new System.Drawing.Size(202, 25);
            this.label437.TabIndex = 184;
            this.label437.Text = "企业统一社会信用代码";            // 
            // textBox_ParkServer_DingZhi_JieKou83_serverPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou83_serverPort.Location = new System.Drawing.Point(565, 40);
            this.textBox_ParkServer_DingZhi_JieKou83_serverPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou83_serverPort.Name = "textBox_ParkServer_DingZhi_JieKou83_serverPort";
            this.textBox_ParkServer_DingZhi_JieKou83_serverPort.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou83_serverPort.TabIndex = 183;
            this.textBox_ParkServer_DingZhi_JieKou83_serverPort.Value = new decimal(new int[] {
            8080,
            0,
            0,
            0});            // 
            // label438
            // 
            this.label438.AutoSize = true;
            this.label438.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label438.ForeColor = System.Drawing.Color.Black;
            this.label438.Location = new System.Drawing.Point(448, 42);
            this.label438.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label438.Name = "label438";
            this.label438.Size = new System.Drawing.Size(50, 25);
            this.label438.TabIndex = 182;
            this.label438.Text = "端口";            // 
            // textBox_ParkServer_DingZhi_JieKou83_serverIP
            // 
            this.textBox_ParkServer_DingZhi_JieKou83_serverIP.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou83_serverIP.Name = "textBox_ParkServer_DingZhi_JieKou83_serverIP";
            this.textBox_ParkServer_DingZhi_JieKou83_serverIP.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou83_serverIP.TabIndex = 169;            // 
            // checkBox_ParkServer_DingZhi_JieKou83_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou83_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou83_Open.Location = new System.Drawing.Point(884, 38);
            this.checkBox_ParkServer_DingZhi_JieKou83_Open.Name = "checkBox_ParkServer_DingZhi_JieKou83_Open";
            this.checkBox_ParkServer_DingZhi_JieKou83_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou83_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou83_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou83_Open.UseVisualStyleBackColor = true;            // 
            // label439
            // 
            this.label439.AutoSize = true;
            this.label439.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label439.ForeColor = System.Drawing.Color.Black;
            this.label439.Location = new System.Drawing.Point(29, 42);
            this.label439.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label439.Name = "label439";
            this.label439.Size = new System.Drawing.Size(87, 25);
            this.label439.TabIndex = 166;
            this.label439.Text = "服务器IP";            // 
            // tabPage38
            // 
            this.tabPage38.Controls.Add(this.groupBox87);
            this.tabPage38.Location = new System.Drawing.Point(4, 178);
            this.tabPage38.Name = "tabPage38";
            this.tabPage38.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage38.Size = new System.Drawing.Size(1106, 527);
            this.tabPage38.TabIndex = 32;
            this.tabPage38.Text = "接口对接25";
            this.tabPage38.UseVisualStyleBackColor = true;            // 
            // groupBox87
            // 
            this.groupBox87.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen);
            this.groupBox87.Controls.Add(this.label447);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_mqttPort);
            this.groupBox87.Controls.Add(this.label446);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_mqttIp);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_mqttPwd);
            this.groupBox87.Controls.Add(this.label443);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_mqttUser);
            this.groupBox87.Controls.Add(this.label444);
            this.groupBox87.Controls.Add(this.label445);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_pubKey);
            this.groupBox87.Controls.Add(this.label410);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_priKey);
            this.groupBox87.Controls.Add(this.label409);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_aesKey);
            this.groupBox87.Controls.Add(this.label405);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_parkId);
            this.groupBox87.Controls.Add(this.label406);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_appId);
            this.groupBox87.Controls.Add(this.label407);
            this.groupBox87.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou78_httpUrl);
            this.groupBox87.Controls.Add(this.label408);
            this.groupBox87.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou78_Open);
            this.groupBox87.Location = new System.Drawing.Point(53, 18);
            this.groupBox87.Name = "groupBox87";
            this.groupBox87.Size = new System.Drawing.Size(1016, 579);
            this.groupBox87.TabIndex = 203;
            this.groupBox87.TabStop = false;
            this.groupBox87.Tag = "84";
            this.groupBox87.Text = "漯河市城市停车管理平台";            // 
            // checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen
            // 
            this.checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen.Location = new System.Drawing.Point(34, 501);
            this.checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen.Name = "checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen";
            this.checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen.Size = new System.Drawing.Size(186, 29);
            this.checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen.TabIndex = 208;
            this.checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen.Text = "是否开启无感支付";
            this.checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen.UseVisualStyleBackColor = true;            // 
            // label447
            // 
            this.label447.AutoSize = true;
            this.label447.Location = new System.Drawing.Point(747, 411);
            this.label447.Name = "label447";
            this.label447.Size = new System.Drawing.Size(258, 25);
            this.label447.TabIndex = 207;
            this.label447.Text = "开启支付功能才需要填MQTT";            // 
            // textBox_ParkServer_DingZhi_JieKou78_mqttPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_mqttPort.Location = new System.Drawing.Point(493, 408);
            this.textBox_ParkServer_DingZhi_JieKou78_mqttPort.Name = "textBox_ParkServer_DingZhi_JieKou78_mqttPort";
            this.textBox_ParkServer_DingZhi_JieKou78_mqttPort.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou78_mqttPort.TabIndex = 206;            // 
            // label446
            // 
            this.label446.AutoSize = true;
            this.label446.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label446.ForeColor = System.Drawing.Color.Black;
            this.label446.Location = new System.Drawing.Point(372, 411);
            this.label446.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label446.Name = "label446";
            this.label446.Size = new System.Drawing.Size(114, 25);
            this.label446.TabIndex = 205;
            this.label446.Text = "MQTT-端口";            // 
            // textBox_ParkServer_DingZhi_JieKou78_mqttIp
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_mqttIp.Location = new System.Drawing.Point(162, 408);
            this.textBox_ParkServer_DingZhi_JieKou78_mqttIp.Name = "textBox_ParkServer_DingZhi_JieKou78_mqttIp";
            this.textBox_ParkServer_DingZhi_JieKou78_mqttIp.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou78_mqttIp.TabIndex = 204;            // 
            // textBox_ParkServer_DingZhi_JieKou78_mqttPwd
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_mqttPwd.Location = new System.Drawing.Point(493, 446);
            this.textBox_ParkServer_DingZhi_JieKou78_mqttPwd.Name = "textBox_ParkServer_DingZhi_JieKou78_mqttPwd";
            this.textBox_ParkServer_DingZhi_JieKou78_mqttPwd.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou78_mqttPwd.TabIndex = 203;            // 
            // label443
            // 
            this.label443.AutoSize = true;
            this.label443.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label443.ForeColor = System.Drawing.Color.Black;
            this.label443.Location = new System.Drawing.Point(373, 449);
            this.label443.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label443.Name = "label443";
            this.label443.Size = new System.Drawing.Size(106, 25);
            this.label443.TabIndex = 202;
            this.label443.Text = "MQTT密码";            // 
            // textBox_ParkServer_DingZhi_JieKou78_mqttUser
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_mqttUser.Location = new System.Drawing.Point(163, 446);
            this.textBox_ParkServer_DingZhi_JieKou78_mqttUser.Name = "textBox_ParkServer_DingZhi_JieKou78_mqttUser";
            this.textBox_ParkServer_DingZhi_JieKou78_mqttUser.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou78_mqttUser.TabIndex = 201;            // 
            // label444
            // 
            this.label444.AutoSize = true;
            this.label444.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label444.ForeColor = System.Drawing.Color.Black;
            this.label444.Location = new System.Drawing.Point(31, 449);
            this.label444.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label444.Name = "label444";
            this.label444.Size = new System.Drawing.Size(106, 25);
            this.label444.TabIndex = 200;
            this.label444.Text = "MQTT账号";            // 
            // label445
            // 
            this.label445.AutoSize = true;
            this.label445.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label445.ForeColor = System.Drawing.Color.Black;
            this.label445.Location = new System.Drawing.Point(30, 411);
            this.label445.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label445.Name = "label445";
            this.label445.Size = new System.Drawing.Size(94, 25);
            this.label445.TabIndex = 198;
            this.label445.Text = "MQTT-IP";            // 
            // textBox_ParkServer_DingZhi_JieKou78_pubKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_pubKey.Location = new System.Drawing.Point(162, 286);
            this.textBox_ParkServer_DingZhi_JieKou78_pubKey.MaxLength = 327670000;
            this.textBox_ParkServer_DingZhi_JieKou78_pubKey.Multiline = true;
            this.textBox_ParkServer_DingZhi_JieKou78_pubKey.Name = "textBox_ParkServer_DingZhi_JieKou78_pubKey";
            this.textBox_ParkServer_DingZhi_JieKou78_pubKey.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_ParkServer_DingZhi_JieKou78_pubKey.Size = new System.Drawing.Size(792, 109);
            this.textBox_ParkServer_DingZhi_JieKou78_pubKey.TabIndex = 197;            // 
            // label410
            // 
            this.label410.AutoSize = true;
            this.label410.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label410.ForeColor = System.Drawing.Color.Black;
            this.label410.Location = new System.Drawing.Point(30, 289);
            this.label410.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label410.Name = "label410";
            this.label410.Size = new System.Drawing.Size(88, 25);
            this.label410.TabIndex = 196;
            this.label410.Text = "加签公钥";            // 
            // textBox_ParkServer_DingZhi_JieKou78_priKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_priKey.Location = new System.Drawing.Point(162, 148);
            this.textBox_ParkServer_DingZhi_JieKou78_priKey.MaxLength = 327670000;
            this.textBox_ParkServer_DingZhi_JieKou78_priKey.Multiline = true;
            this.textBox_ParkServer_DingZhi_JieKou78_priKey.Name = "textBox_ParkServer_DingZhi_JieKou78_priKey";
            this.textBox_ParkServer_DingZhi_JieKou78_priKey.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_ParkServer_DingZhi_JieKou78_priKey.Size = new System.Drawing.Size(792, 117);
            this.textBox_ParkServer_DingZhi_JieKou78_priKey.TabIndex = 195;            // 
            // label409
            // 
            this.label409.AutoSize = true;
            this.label409.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label409.ForeColor = System.Drawing.Color.Black;
            this.label409.Location = new System.Drawing.Point(30, 151);
            this.label409.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label409.Name = "label409";
            this.label409.Size = new System.Drawing.Size(88, 25);
            this.label409.TabIndex = 194;
            this.label409.Text = "加签私钥";            // 
            // textBox_ParkServer_DingZhi_JieKou78_aesKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_aesKey.Location = new System.Drawing.Point(162, 107);
            this.textBox_ParkServer_DingZhi_JieKou78_aesKey.Name = "textBox_ParkServer_DingZhi_JieKou78_aesKey";
            this.textBox_ParkServer_DingZhi_JieKou78_aesKey.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou78_aesKey.TabIndex = 193;            // 
            // label405
            // 
            this.label405.AutoSize = true;
            this.label405.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label405.ForeColor = System.Drawing.Color.Black;
            this.label405.Location = new System.Drawing.Point(30, 110);
            this.label405.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label405.Name = "label405";
            this.label405.Size = new System.Drawing.Size(119, 25);
            this.label405.TabIndex = 192;
            this.label405.Text = "aes加密秘钥";            // 
            // textBox_ParkServer_DingZhi_JieKou78_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_parkId.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou78_parkId.Name = "textBox_ParkServer_DingZhi_JieKou78_parkId";
            this.textBox_ParkServer_DingZhi_JieKou78_parkId.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou78_parkId.TabIndex = 191;            // 
            // label406
            // 
            this.label406.AutoSize = true;
            this.label406.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label406.ForeColor = System.Drawing.Color.Black;
            this.label406.Location = new System.Drawing.Point(372, 72);
            this.label406.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label406.Name = "label406";
            this.label406.Size = new System.Drawing.Size(88, 25);
            this.label406.TabIndex = 190;
            this.label406.Text = "车场编号";            // 
            // textBox_ParkServer_DingZhi_JieKou78_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_appId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou78_appId.Name = "textBox_ParkServer_DingZhi_JieKou78_appId";
            this.textBox_ParkServer_DingZhi_JieKou78_appId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou78_appId.TabIndex = 189;            // 
            // label407
            // 
            this.label407.AutoSize = true;
            this.label407.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label407.ForeColor = System.Drawing.Color.Black;
            this.label407.Location = new System.Drawing.Point(30, 72);
            this.label407.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label407.Name = "label407";
            this.label407.Size = new System.Drawing.Size(65, 25);
            this.label407.TabIndex = 188;
            this.label407.Text = "appId";            // 
            // textBox_ParkServer_DingZhi_JieKou78_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou78_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou78_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou78_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou78_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou78_httpUrl.TabIndex = 177;            // 
            // label408
            // 
            this.label408.AutoSize = true;
            this.label408.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label408.ForeColor = System.Drawing.Color.Black;
            this.label408.Location = new System.Drawing.Point(29, 34);
            this.label408.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label408.Name = "label408";
            this.label408.Size = new System.Drawing.Size(126, 25);
            this.label408.TabIndex = 176;
            this.label408.Text = "上报接口地址";            // 
            // checkBox_ParkServer_DingZhi_JieKou78_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou78_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou78_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou78_Open.Name = "checkBox_ParkServer_DingZhi_JieKou78_Open";
            this.checkBox_ParkServer_DingZhi_JieKou78_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou78_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou78_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou78_Open.UseVisualStyleBackColor = true;            // 
            // tabPage39
            // 
            this.tabPage39.Controls.Add(this.groupBox97);
            this.tabPage39.Controls.Add(this.groupBox96);
            this.tabPage39.Controls.Add(this.groupBox95);
            this.tabPage39.Location = new System.Drawing.Point(4, 178);
            this.tabPage39.Name = "tabPage39";
            this.tabPage39.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage39.Size = new System.Drawing.Size(1106, 527);
            this.tabPage39.TabIndex = 33;
            this.tabPage39.Text = "接口对接26";
            this.tabPage39.UseVisualStyleBackColor = true;            // 
            // groupBox97
            // 
            this.groupBox97.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou87_UpTempCar);
            this.groupBox97.Controls.Add(this.comboBox_ParkServer_DingZhi_JieKou87_type);
            this.groupBox97.Controls.Add(this.label460);
            this.groupBox97.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou87_port);
            this.groupBox97.Controls.Add(this.label461);
            this.groupBox97.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou87_ip);
            this.groupBox97.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou87_pwd);
            this.groupBox97.Controls.Add(this.label462);
            this.groupBox97.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou87_user);
            this.groupBox97.Controls.Add(this.label463);
            this.groupBox97.Controls.Add(this.label464);
            this.groupBox97.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou87_Open);
            this.groupBox97.Location = new System.Drawing.Point(50, 366);
            this.groupBox97.Name = "groupBox97";
            this.groupBox97.Size = new System.Drawing.Size(1010, 163);
            this.groupBox97.TabIndex = 2;
            this.groupBox97.TabStop = false;
            this.groupBox97.Tag = "93";
            this.groupBox97.Text = "硅钢门禁对接";            // 
            // checkBox_ParkServer_DingZhi_JieKou87_UpTempCar
            // 
            this.checkBox_ParkServer_DingZhi_JieKou87_UpTempCar.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou87_UpTempCar.Location = new System.Drawing.Point(403, 112);
            this.checkBox_ParkServer_DingZhi_JieKou87_UpTempCar.Name = "checkBox_ParkServer_DingZhi_JieKou87_UpTempCar";
            this.checkBox_ParkServer_DingZhi_JieKou87_UpTempCar.Size = new System.Drawing.Size(205, 29);
            this.checkBox_ParkServer_DingZhi_JieKou87_UpTempCar.TabIndex = 217;
            this.checkBox_ParkServer_DingZhi_JieKou87_UpTempCar.Text = "是否上传临时车记录";
            this.checkBox_ParkServer_DingZhi_JieKou87_UpTempCar.UseVisualStyleBackColor = true;            // 
            // comboBox_ParkServer_DingZhi_JieKou87_type
            // 
            this.comboBox_ParkServer_DingZhi_JieKou87_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParkServer_DingZhi_JieKou87_type.FormattingEnabled = true;
            this.comboBox_ParkServer_DingZhi_JieKou87_type.Items.AddRange(new object[] {
            "硅钢门",
            "二号门"});
            this.comboBox_ParkServer_DingZhi_JieKou87_type.Location = new System.Drawing.Point(175, 113);
            this.comboBox_ParkServer_DingZhi_JieKou87_type.Name = "comboBox_ParkServer_DingZhi_JieKou87_type";
            this.comboBox_ParkServer_DingZhi_JieKou87_type.Size = new System.Drawing.Size(203, 32);
            this.comboBox_ParkServer_DingZhi_JieKou87_type.TabIndex = 216;            // 
            // label460
            // 
            this.label460.AutoSize = true;
            this.label460.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label460.ForeColor = System.Drawing.Color.Black;
            this.label460.Location = new System.Drawing.Point(107, 116);
            this.label460.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label460.Name = "label460";
            this.label460.Size = new System.Drawing.Size(50, 25);
            this.label460.TabIndex = 215;
            this.label460.Text = "通道";            // 
            // textBox_ParkServer_DingZhi_JieKou87_port
            // 
            this.textBox_ParkServer_DingZhi_JieKou87_port.Location = new System.Drawing.Point(496, 31);
            this.textBox_ParkServer_DingZhi_JieKou87_port.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou87_port.Name = "textBox_ParkServer_DingZhi_JieKou87_port";
            this.textBox_ParkServer_DingZhi_JieKou87_port.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou87_port.TabIndex = 214;
            this.textBox_ParkServer_DingZhi_JieKou87_port.Value = new decimal(new int[] {
            8080,
            0,
            0,
            0});            // 
            // label461
            // 
            this.label461.AutoSize = true;
            this.label461.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label461.ForeColor = System.Drawing.Color.Black;
            this.label461.Location = new System.Drawing.Point(398, 34);
            this.label461.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label461.Name = "label461";
            this.label461.Size = new System.Drawing.Size(50, 25);
            this.label461.TabIndex = 213;
            this.label461.Text = "端口";            // 
            // textBox_ParkServer_DingZhi_JieKou87_ip
            // 
            this.textBox_ParkServer_DingZhi_JieKou87_ip.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou87_ip.Name = "textBox_ParkServer_DingZhi_JieKou87_ip";
            this.textBox_ParkServer_DingZhi_JieKou87_ip.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou87_ip.TabIndex = 212;            // 
            // textBox_ParkServer_DingZhi_JieKou87_pwd
            // 
            this.textBox_ParkServer_DingZhi_JieKou87_pwd.Location = new System.Drawing.Point(496, 69);
            this.textBox_ParkServer_DingZhi_JieKou87_pwd.Name = "textBox_ParkServer_DingZhi_JieKou87_pwd";
            this.textBox_ParkServer_DingZhi_JieKou87_pwd.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou87_pwd.TabIndex = 211;            // 
            // label462
            // 
            this.label462.AutoSize = true;
            this.label462.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label462.ForeColor = System.Drawing.Color.Black;
            this.label462.Location = new System.Drawing.Point(398, 72);
            this.label462.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label462.Name = "label462";
            this.label462.Size = new System.Drawing.Size(50, 25);
            this.label462.TabIndex = 210;
            this.label462.Text = "密码";            // 
            // textBox_ParkServer_DingZhi_JieKou87_user
            // 
            this.textBox_ParkServer_DingZhi_JieKou87_user.Location = new System.Drawing.Point(175, 70);
            this.textBox_ParkServer_DingZhi_JieKou87_user.Name = "textBox_ParkServer_DingZhi_JieKou87_user";
            this.textBox_ParkServer_DingZhi_JieKou87_user.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou87_user.TabIndex = 209;            // 
            // label463
            // 
            this.label463.AutoSize = true;
            this.label463.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label463.ForeColor = System.Drawing.Color.Black;
            this.label463.Location = new System.Drawing.Point(107, 72);
            this.label463.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label463.Name = "label463";
            this.label463.Size = new System.Drawing.Size(50, 25);
            this.label463.TabIndex = 208;
            this.label463.Text = "账号";            // 
            // label464
            // 
            this.label464.AutoSize = true;
            this.label464.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label464.ForeColor = System.Drawing.Color.Black;
            this.label464.Location = new System.Drawing.Point(70, 34);
            this.label464.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label464.Name = "label464";
            this.label464.Size = new System.Drawing.Size(87, 25);
            this.label464.TabIndex = 207;
            this.label464.Text = "服务器IP";            // 
            // checkBox_ParkServer_DingZhi_JieKou87_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou87_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou87_Open.Location = new System.Drawing.Point(782, 72);
            this.checkBox_ParkServer_DingZhi_JieKou87_Open.Name = "checkBox_ParkServer_DingZhi_JieKou87_Open";
            this.checkBox_ParkServer_DingZhi_JieKou87_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou87_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou87_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou87_Open.UseVisualStyleBackColor = true;            // 
            // groupBox96
            // 
            this.groupBox96.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou86_custSecret);
            this.groupBox96.Controls.Add(this.label459);
            this.groupBox96.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou86_parkId);
            this.groupBox96.Controls.Add(this.label456);
            this.groupBox96.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou86_custId);
            this.groupBox96.Controls.Add(this.label457);
            this.groupBox96.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou86_httpUrl);
            this.groupBox96.Controls.Add(this.label458);
            this.groupBox96.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou86_Open);
            this.groupBox96.Location = new System.Drawing.Point(50, 180);
            this.groupBox96.Name = "groupBox96";
            this.groupBox96.Size = new System.Drawing.Size(1010, 180);
            this.groupBox96.TabIndex = 1;
            this.groupBox96.TabStop = false;
            this.groupBox96.Tag = "92";
            this.groupBox96.Text = "企望WE系统API接口技术协议";            // 
            // textBox_ParkServer_DingZhi_JieKou86_custSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou86_custSecret.Location = new System.Drawing.Point(175, 133);
            this.textBox_ParkServer_DingZhi_JieKou86_custSecret.Name = "textBox_ParkServer_DingZhi_JieKou86_custSecret";
            this.textBox_ParkServer_DingZhi_JieKou86_custSecret.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou86_custSecret.TabIndex = 199;            // 
            // label459
            // 
            this.label459.AutoSize = true;
            this.label459.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label459.ForeColor = System.Drawing.Color.Black;
            this.label459.Location = new System.Drawing.Point(107, 136);
            this.label459.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label459.Name = "label459";
            this.label459.Size = new System.Drawing.Size(50, 25);
            this.label459.TabIndex = 198;
            this.label459.Text = "秘钥";            // 
            // textBox_ParkServer_DingZhi_JieKou86_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou86_parkId.Location = new System.Drawing.Point(496, 85);
            this.textBox_ParkServer_DingZhi_JieKou86_parkId.Name = "textBox_ParkServer_DingZhi_JieKou86_parkId";
            this.textBox_ParkServer_DingZhi_JieKou86_parkId.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou86_parkId.TabIndex = 197;            // 
            // label456
            // 
            this.label456.AutoSize = true;
            this.label456.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label456.ForeColor = System.Drawing.Color.Black;
            this.label456.Location = new System.Drawing.Point(398, 88);
            this.label456.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label456.Name = "label456";
            this.label456.Size = new System.Drawing.Size(50, 25);
            this.label456.TabIndex = 196;
            this.label456.Text = "厂别";            // 
            // textBox_ParkServer_DingZhi_JieKou86_custId
            // 
            this.textBox_ParkServer_DingZhi_JieKou86_custId.Location = new System.Drawing.Point(175, 85);
            this.textBox_ParkServer_DingZhi_JieKou86_custId.Name = "textBox_ParkServer_DingZhi_JieKou86_custId";
            this.textBox_ParkServer_DingZhi_JieKou86_custId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou86_custId.TabIndex = 195;            // 
            // label457
            // 
            this.label457.AutoSize = true;
            this.label457.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label457.ForeColor = System.Drawing.Color.Black;
            this.label457.Location = new System.Drawing.Point(7, 88);
            this.label457.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label457.Name = "label457";
            this.label457.Size = new System.Drawing.Size(150, 25);
            this.label457.TabIndex = 194;
            this.label457.Text = "客户ID(CustNo)";            this.label457.Click += new System.EventHandler(this.label457_Click);            // 
            // textBox_ParkServer_DingZhi_JieKou86_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou86_httpUrl.Location = new System.Drawing.Point(175, 47);
            this.textBox_ParkServer_DingZhi_JieKou86_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou86_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou86_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou86_httpUrl.TabIndex = 193;            // 
            // label458
            // 
            this.label458.AutoSize = true;
            this.label458.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label458.ForeColor = System.Drawing.Color.Black;
            this.label458.Location = new System.Drawing.Point(42, 50);
            this.label458.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label458.Name = "label458";
            this.label458.Size = new System.Drawing.Size(126, 25);
            this.label458.TabIndex = 192;
            this.label458.Text = "上报接口地址";            // 
            // checkBox_ParkServer_DingZhi_JieKou86_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou86_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou86_Open.Location = new System.Drawing.Point(782, 135);
            this.checkBox_ParkServer_DingZhi_JieKou86_Open.Name = "checkBox_ParkServer_DingZhi_JieKou86_Open";
            this.checkBox_ParkServer_DingZhi_JieKou86_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou86_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou86_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou86_Open.UseVisualStyleBackColor = true;            // 
            // groupBox95
            // 
            this.groupBox95.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou85_Open);
            this.groupBox95.Controls.Add(this.label452);
            this.groupBox95.Controls.Add(this.label453);
            this.groupBox95.Controls.Add(this.num_ParkServer_DingZhi_JieKou85_nightCount);
            this.groupBox95.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou85_nightendTime);
            this.groupBox95.Controls.Add(this.label454);
            this.groupBox95.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou85_nightbeginTime);
            this.groupBox95.Controls.Add(this.label455);
            this.groupBox95.Controls.Add(this.label451);
            this.groupBox95.Controls.Add(this.label450);
            this.groupBox95.Controls.Add(this.num_ParkServer_DingZhi_JieKou85_dayCount);
            this.groupBox95.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou85_dayendTime);
            this.groupBox95.Controls.Add(this.label449);
            this.groupBox95.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou85_daybeginTime);
            this.groupBox95.Controls.Add(this.label448);
            this.groupBox95.Location = new System.Drawing.Point(50, 6);
            this.groupBox95.Name = "groupBox95";
            this.groupBox95.Size = new System.Drawing.Size(1010, 168);
            this.groupBox95.TabIndex = 0;
            this.groupBox95.TabStop = false;
            this.groupBox95.Tag = "91";
            this.groupBox95.Text = "入口收费白班晚班";            // 
            // checkBox_ParkServer_DingZhi_JieKou85_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou85_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou85_Open.Location = new System.Drawing.Point(782, 96);
            this.checkBox_ParkServer_DingZhi_JieKou85_Open.Name = "checkBox_ParkServer_DingZhi_JieKou85_Open";
            this.checkBox_ParkServer_DingZhi_JieKou85_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou85_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou85_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou85_Open.UseVisualStyleBackColor = true;            // 
            // label452
            // 
            this.label452.AutoSize = true;
            this.label452.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label452.ForeColor = System.Drawing.Color.Black;
            this.label452.Location = new System.Drawing.Point(592, 102);
            this.label452.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label452.Name = "label452";
            this.label452.Size = new System.Drawing.Size(31, 25);
            this.label452.TabIndex = 190;
            this.label452.Text = "天";            // 
            // label453
            // 
            this.label453.AutoSize = true;
            this.label453.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label453.ForeColor = System.Drawing.Color.Black;
            this.label453.Location = new System.Drawing.Point(436, 103);
            this.label453.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label453.Name = "label453";
            this.label453.Size = new System.Drawing.Size(69, 25);
            this.label453.TabIndex = 189;
            this.label453.Text = "持续跨";            // 
            // num_ParkServer_DingZhi_JieKou85_nightCount
            // 
            this.num_ParkServer_DingZhi_JieKou85_nightCount.Location = new System.Drawing.Point(512, 100);
            this.num_ParkServer_DingZhi_JieKou85_nightCount.Name = "num_ParkServer_DingZhi_JieKou85_nightCount";
            this.num_ParkServer_DingZhi_JieKou85_nightCount.Size = new System.Drawing.Size(73, 32);
            this.num_ParkServer_DingZhi_JieKou85_nightCount.TabIndex = 188;            // 
            // dtp_ParkServer_DingZhi_JieKou85_nightendTime
            // 
            this.dtp_ParkServer_DingZhi_JieKou85_nightendTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou85_nightendTime.Location = new System.Drawing.Point(311, 96);
            this.dtp_ParkServer_DingZhi_JieKou85_nightendTime.Name = "dtp_ParkServer_DingZhi_JieKou85_nightendTime";
            this.dtp_ParkServer_DingZhi_JieKou85_nightendTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou85_nightendTime.Size = new System.Drawing.Size(118, 32);
            this.dtp_ParkServer_DingZhi_JieKou85_nightendTime.TabIndex = 187;            // 
            // label454
            // 
            this.label454.AutoSize = true;
            this.label454.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label454.ForeColor = System.Drawing.Color.Black;
            this.label454.Location = new System.Drawing.Point(273, 103);
            this.label454.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label454.Name = "label454";
            this.label454.Size = new System.Drawing.Size(31, 25);
            this.label454.TabIndex = 186;
            this.label454.Text = "至";        }
    }
}
