namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2 : CCWin.Skin_DevExpress
    {
        #region 生成代码

        private void InitializeComponentPart8()
        {
            this.groupBox31.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou28_mqttPort);
            this.groupBox31.Controls.Add(this.label161);
            this.groupBox31.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou28_clientId);
            this.groupBox31.Controls.Add(this.label160);
            this.groupBox31.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou28_mqttIP);
            this.groupBox31.Controls.Add(this.label167);
            this.groupBox31.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou28_userName);
            this.groupBox31.Controls.Add(this.label169);
            this.groupBox31.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou28_Open);
            this.groupBox31.Location = new System.Drawing.Point(6, 308);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(1072, 161);
            this.groupBox31.TabIndex = 181;
            this.groupBox31.TabStop = false;
            this.groupBox31.Tag = "43";
            this.groupBox31.Text = "涂鸦智慧社区对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou28_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou28_parkName.Location = new System.Drawing.Point(570, 116);
            this.textBox_ParkServer_DingZhi_JieKou28_parkName.Name = "textBox_ParkServer_DingZhi_JieKou28_parkName";
            this.textBox_ParkServer_DingZhi_JieKou28_parkName.Size = new System.Drawing.Size(280, 32);
            this.textBox_ParkServer_DingZhi_JieKou28_parkName.TabIndex = 196;
            // 
            // label247
            // 
            this.label247.AutoSize = true;
            this.label247.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label247.ForeColor = System.Drawing.Color.Black;
            this.label247.Location = new System.Drawing.Point(445, 119);
            this.label247.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label247.Name = "label247";
            this.label247.Size = new System.Drawing.Size(88, 25);
            this.label247.TabIndex = 195;
            this.label247.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou28_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou28_parkId.Location = new System.Drawing.Point(136, 116);
            this.textBox_ParkServer_DingZhi_JieKou28_parkId.Name = "textBox_ParkServer_DingZhi_JieKou28_parkId";
            this.textBox_ParkServer_DingZhi_JieKou28_parkId.Size = new System.Drawing.Size(276, 32);
            this.textBox_ParkServer_DingZhi_JieKou28_parkId.TabIndex = 194;
            // 
            // label248
            // 
            this.label248.AutoSize = true;
            this.label248.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label248.ForeColor = System.Drawing.Color.Black;
            this.label248.Location = new System.Drawing.Point(33, 119);
            this.label248.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label248.Name = "label248";
            this.label248.Size = new System.Drawing.Size(88, 25);
            this.label248.TabIndex = 193;
            this.label248.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou28_mqttPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou28_mqttPort.Location = new System.Drawing.Point(570, 40);
            this.textBox_ParkServer_DingZhi_JieKou28_mqttPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou28_mqttPort.Name = "textBox_ParkServer_DingZhi_JieKou28_mqttPort";
            this.textBox_ParkServer_DingZhi_JieKou28_mqttPort.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou28_mqttPort.TabIndex = 192;
            this.textBox_ParkServer_DingZhi_JieKou28_mqttPort.Value = new decimal(new int[] {
            8883,
            0,
            0,
            0});
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label161.ForeColor = System.Drawing.Color.Black;
            this.label161.Location = new System.Drawing.Point(445, 42);
            this.label161.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(106, 25);
            this.label161.TabIndex = 191;
            this.label161.Text = "MQTT端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou28_clientId
            // 
            this.textBox_ParkServer_DingZhi_JieKou28_clientId.Location = new System.Drawing.Point(570, 78);
            this.textBox_ParkServer_DingZhi_JieKou28_clientId.Name = "textBox_ParkServer_DingZhi_JieKou28_clientId";
            this.textBox_ParkServer_DingZhi_JieKou28_clientId.Size = new System.Drawing.Size(280, 32);
            this.textBox_ParkServer_DingZhi_JieKou28_clientId.TabIndex = 190;
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label160.ForeColor = System.Drawing.Color.Black;
            this.label160.Location = new System.Drawing.Point(445, 81);
            this.label160.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(80, 25);
            this.label160.TabIndex = 189;
            this.label160.Text = "clientId";
            // 
            // textBox_ParkServer_DingZhi_JieKou28_mqttIP
            // 
            this.textBox_ParkServer_DingZhi_JieKou28_mqttIP.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou28_mqttIP.Name = "textBox_ParkServer_DingZhi_JieKou28_mqttIP";
            this.textBox_ParkServer_DingZhi_JieKou28_mqttIP.Size = new System.Drawing.Size(276, 32);
            this.textBox_ParkServer_DingZhi_JieKou28_mqttIP.TabIndex = 186;
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label167.ForeColor = System.Drawing.Color.Black;
            this.label167.Location = new System.Drawing.Point(23, 42);
            this.label167.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(106, 25);
            this.label167.TabIndex = 185;
            this.label167.Text = "MQTT地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou28_userName
            // 
            this.textBox_ParkServer_DingZhi_JieKou28_userName.Location = new System.Drawing.Point(136, 78);
            this.textBox_ParkServer_DingZhi_JieKou28_userName.Name = "textBox_ParkServer_DingZhi_JieKou28_userName";
            this.textBox_ParkServer_DingZhi_JieKou28_userName.Size = new System.Drawing.Size(276, 32);
            this.textBox_ParkServer_DingZhi_JieKou28_userName.TabIndex = 181;
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label169.ForeColor = System.Drawing.Color.Black;
            this.label169.Location = new System.Drawing.Point(56, 81);
            this.label169.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(69, 25);
            this.label169.TabIndex = 180;
            this.label169.Text = "用户名";
            // 
            // checkBox_ParkServer_DingZhi_JieKou28_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou28_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou28_Open.Location = new System.Drawing.Point(787, 38);
            this.checkBox_ParkServer_DingZhi_JieKou28_Open.Name = "checkBox_ParkServer_DingZhi_JieKou28_Open";
            this.checkBox_ParkServer_DingZhi_JieKou28_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou28_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou28_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou28_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou25_PayOpen);
            this.groupBox28.Controls.Add(this.label240);
            this.groupBox28.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou25_parklat);
            this.groupBox28.Controls.Add(this.label154);
            this.groupBox28.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou25_parklng);
            this.groupBox28.Controls.Add(this.label155);
            this.groupBox28.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou25_parkAddr);
            this.groupBox28.Controls.Add(this.label152);
            this.groupBox28.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou25_parkName);
            this.groupBox28.Controls.Add(this.label151);
            this.groupBox28.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou25_parkId);
            this.groupBox28.Controls.Add(this.label150);
            this.groupBox28.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou25_userName);
            this.groupBox28.Controls.Add(this.label149);
            this.groupBox28.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou25_dataKey);
            this.groupBox28.Controls.Add(this.label146);
            this.groupBox28.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou25_signKey);
            this.groupBox28.Controls.Add(this.label147);
            this.groupBox28.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou25_httpUrl);
            this.groupBox28.Controls.Add(this.label148);
            this.groupBox28.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou25_Open);
            this.groupBox28.Location = new System.Drawing.Point(6, 26);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(1072, 276);
            this.groupBox28.TabIndex = 180;
            this.groupBox28.TabStop = false;
            this.groupBox28.Tag = "42";
            this.groupBox28.Text = "河南省新乡市城管监管平台数据上报";
            // 
            // checkBox_ParkServer_DingZhi_JieKou25_PayOpen
            // 
            this.checkBox_ParkServer_DingZhi_JieKou25_PayOpen.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou25_PayOpen.Location = new System.Drawing.Point(787, 72);
            this.checkBox_ParkServer_DingZhi_JieKou25_PayOpen.Name = "checkBox_ParkServer_DingZhi_JieKou25_PayOpen";
            this.checkBox_ParkServer_DingZhi_JieKou25_PayOpen.Size = new System.Drawing.Size(224, 29);
            this.checkBox_ParkServer_DingZhi_JieKou25_PayOpen.TabIndex = 204;
            this.checkBox_ParkServer_DingZhi_JieKou25_PayOpen.Text = "是否使用新乡平台支付";
            this.checkBox_ParkServer_DingZhi_JieKou25_PayOpen.UseVisualStyleBackColor = true;
            // 
            // label240
            // 
            this.label240.AutoSize = true;
            this.label240.ForeColor = System.Drawing.Color.Red;
            this.label240.Location = new System.Drawing.Point(33, 235);
            this.label240.Name = "label240";
            this.label240.Size = new System.Drawing.Size(428, 25);
            this.label240.TabIndex = 203;
            this.label240.Text = "注意：下行接口需要在电子支付窗口配置PAS平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou25_parklat
            // 
            this.textBox_ParkServer_DingZhi_JieKou25_parklat.Location = new System.Drawing.Point(484, 188);
            this.textBox_ParkServer_DingZhi_JieKou25_parklat.Name = "textBox_ParkServer_DingZhi_JieKou25_parklat";
            this.textBox_ParkServer_DingZhi_JieKou25_parklat.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou25_parklat.TabIndex = 202;
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label154.ForeColor = System.Drawing.Color.Black;
            this.label154.Location = new System.Drawing.Point(379, 191);
            this.label154.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(88, 25);
            this.label154.TabIndex = 201;
            this.label154.Text = "车场纬度";
            // 
            // textBox_ParkServer_DingZhi_JieKou25_parklng
            // 
            this.textBox_ParkServer_DingZhi_JieKou25_parklng.Location = new System.Drawing.Point(136, 188);
            this.textBox_ParkServer_DingZhi_JieKou25_parklng.Name = "textBox_ParkServer_DingZhi_JieKou25_parklng";
            this.textBox_ParkServer_DingZhi_JieKou25_parklng.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou25_parklng.TabIndex = 200;
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label155.ForeColor = System.Drawing.Color.Black;
            this.label155.Location = new System.Drawing.Point(29, 191);
            this.label155.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(88, 25);
            this.label155.TabIndex = 199;
            this.label155.Text = "车场经度";
            // 
            // textBox_ParkServer_DingZhi_JieKou25_parkAddr
            // 
            this.textBox_ParkServer_DingZhi_JieKou25_parkAddr.Location = new System.Drawing.Point(484, 150);
            this.textBox_ParkServer_DingZhi_JieKou25_parkAddr.Name = "textBox_ParkServer_DingZhi_JieKou25_parkAddr";
            this.textBox_ParkServer_DingZhi_JieKou25_parkAddr.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou25_parkAddr.TabIndex = 190;
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label152.ForeColor = System.Drawing.Color.Black;
            this.label152.Location = new System.Drawing.Point(377, 153);
            this.label152.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(88, 25);
            this.label152.TabIndex = 189;
            this.label152.Text = "车场地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou25_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou25_parkName.Location = new System.Drawing.Point(136, 150);
            this.textBox_ParkServer_DingZhi_JieKou25_parkName.Name = "textBox_ParkServer_DingZhi_JieKou25_parkName";
            this.textBox_ParkServer_DingZhi_JieKou25_parkName.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou25_parkName.TabIndex = 188;
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label151.ForeColor = System.Drawing.Color.Black;
            this.label151.Location = new System.Drawing.Point(29, 153);
            this.label151.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(88, 25);
            this.label151.TabIndex = 187;
            this.label151.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou25_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou25_parkId.Location = new System.Drawing.Point(484, 108);
            this.textBox_ParkServer_DingZhi_JieKou25_parkId.Name = "textBox_ParkServer_DingZhi_JieKou25_parkId";
            this.textBox_ParkServer_DingZhi_JieKou25_parkId.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou25_parkId.TabIndex = 185;
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label150.ForeColor = System.Drawing.Color.Black;
            this.label150.Location = new System.Drawing.Point(377, 111);
            this.label150.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(88, 25);
            this.label150.TabIndex = 184;
            this.label150.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou25_userName
            // 
            this.textBox_ParkServer_DingZhi_JieKou25_userName.Location = new System.Drawing.Point(136, 108);
            this.textBox_ParkServer_DingZhi_JieKou25_userName.Name = "textBox_ParkServer_DingZhi_JieKou25_userName";
            this.textBox_ParkServer_DingZhi_JieKou25_userName.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou25_userName.TabIndex = 183;
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label149.ForeColor = System.Drawing.Color.Black;
            this.label149.Location = new System.Drawing.Point(29, 111);
            this.label149.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(88, 25);
            this.label149.TabIndex = 182;
            this.label149.Text = "接入账号";
            // 
            // textBox_ParkServer_DingZhi_JieKou25_dataKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou25_dataKey.Location = new System.Drawing.Point(484, 69);
            this.textBox_ParkServer_DingZhi_JieKou25_dataKey.Name = "textBox_ParkServer_DingZhi_JieKou25_dataKey";
            this.textBox_ParkServer_DingZhi_JieKou25_dataKey.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou25_dataKey.TabIndex = 181;
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label146.ForeColor = System.Drawing.Color.Black;
            this.label146.Location = new System.Drawing.Point(377, 72);
            this.label146.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(86, 25);
            this.label146.TabIndex = 180;
            this.label146.Text = "dataKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou25_signKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou25_signKey.Location = new System.Drawing.Point(136, 69);
            this.textBox_ParkServer_DingZhi_JieKou25_signKey.Name = "textBox_ParkServer_DingZhi_JieKou25_signKey";
            this.textBox_ParkServer_DingZhi_JieKou25_signKey.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou25_signKey.TabIndex = 179;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label147.ForeColor = System.Drawing.Color.Black;
            this.label147.Location = new System.Drawing.Point(29, 72);
            this.label147.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(83, 25);
            this.label147.TabIndex = 178;
            this.label147.Text = "signKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou25_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou25_httpUrl.Location = new System.Drawing.Point(136, 29);
            this.textBox_ParkServer_DingZhi_JieKou25_httpUrl.MaxLength = 327670;
            this.textBox_ParkServer_DingZhi_JieKou25_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou25_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou25_httpUrl.Size = new System.Drawing.Size(583, 32);
            this.textBox_ParkServer_DingZhi_JieKou25_httpUrl.TabIndex = 177;
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label148.ForeColor = System.Drawing.Color.Black;
            this.label148.Location = new System.Drawing.Point(29, 34);
            this.label148.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(88, 25);
            this.label148.TabIndex = 176;
            this.label148.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou25_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou25_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou25_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou25_Open.Name = "checkBox_ParkServer_DingZhi_JieKou25_Open";
            this.checkBox_ParkServer_DingZhi_JieKou25_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou25_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou25_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou25_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage27
            // 
            this.tabPage27.Controls.Add(this.groupBox56);
            this.tabPage27.Controls.Add(this.groupBox54);
            this.tabPage27.Controls.Add(this.groupBox52);
            this.tabPage27.Location = new System.Drawing.Point(4, 178);
            this.tabPage27.Name = "tabPage27";
            this.tabPage27.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage27.Size = new System.Drawing.Size(1106, 527);
            this.tabPage27.TabIndex = 19;
            this.tabPage27.Text = "接口对接14";
            this.tabPage27.UseVisualStyleBackColor = true;
            // 
            // groupBox56
            // 
            this.groupBox56.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou50_parkName);
            this.groupBox56.Controls.Add(this.label280);
            this.groupBox56.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou50_parkId);
            this.groupBox56.Controls.Add(this.label281);
            this.groupBox56.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou50_cno);
            this.groupBox56.Controls.Add(this.label282);
            this.groupBox56.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou50_httpUrl);
            this.groupBox56.Controls.Add(this.label283);
            this.groupBox56.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou50_Open);
            this.groupBox56.Location = new System.Drawing.Point(18, 389);
            this.groupBox56.Name = "groupBox56";
            this.groupBox56.Size = new System.Drawing.Size(1072, 164);
            this.groupBox56.TabIndex = 185;
            this.groupBox56.TabStop = false;
            this.groupBox56.Tag = "56";
            this.groupBox56.Text = "江苏连云港数据上报";
            // 
            // textBox_ParkServer_DingZhi_JieKou50_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou50_parkName.Location = new System.Drawing.Point(136, 118);
            this.textBox_ParkServer_DingZhi_JieKou50_parkName.Name = "textBox_ParkServer_DingZhi_JieKou50_parkName";
            this.textBox_ParkServer_DingZhi_JieKou50_parkName.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou50_parkName.TabIndex = 183;
            // 
            // label280
            // 
            this.label280.AutoSize = true;
            this.label280.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label280.ForeColor = System.Drawing.Color.Black;
            this.label280.Location = new System.Drawing.Point(29, 121);
            this.label280.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label280.Name = "label280";
            this.label280.Size = new System.Drawing.Size(88, 25);
            this.label280.TabIndex = 182;
            this.label280.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou50_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou50_parkId.Location = new System.Drawing.Point(486, 73);
            this.textBox_ParkServer_DingZhi_JieKou50_parkId.Name = "textBox_ParkServer_DingZhi_JieKou50_parkId";
            this.textBox_ParkServer_DingZhi_JieKou50_parkId.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou50_parkId.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou50_parkId.TabIndex = 181;
            // 
            // label281
            // 
            this.label281.AutoSize = true;
            this.label281.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label281.ForeColor = System.Drawing.Color.Black;
            this.label281.Location = new System.Drawing.Point(379, 76);
            this.label281.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label281.Name = "label281";
            this.label281.Size = new System.Drawing.Size(88, 25);
            this.label281.TabIndex = 180;
            this.label281.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou50_cno
            // 
            this.textBox_ParkServer_DingZhi_JieKou50_cno.Location = new System.Drawing.Point(136, 73);
            this.textBox_ParkServer_DingZhi_JieKou50_cno.Name = "textBox_ParkServer_DingZhi_JieKou50_cno";
            this.textBox_ParkServer_DingZhi_JieKou50_cno.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou50_cno.TabIndex = 179;
            // 
            // label282
            // 
            this.label282.AutoSize = true;
            this.label282.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label282.ForeColor = System.Drawing.Color.Black;
            this.label282.Location = new System.Drawing.Point(29, 76);
            this.label282.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label282.Name = "label282";
            this.label282.Size = new System.Drawing.Size(69, 25);
            this.label282.TabIndex = 178;
            this.label282.Text = "客户号";
            // 
            // textBox_ParkServer_DingZhi_JieKou50_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou50_httpUrl.Location = new System.Drawing.Point(136, 29);
            this.textBox_ParkServer_DingZhi_JieKou50_httpUrl.MaxLength = 327670;
            this.textBox_ParkServer_DingZhi_JieKou50_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou50_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou50_httpUrl.Size = new System.Drawing.Size(583, 32);
            this.textBox_ParkServer_DingZhi_JieKou50_httpUrl.TabIndex = 177;
            // 
            // label283
            // 
            this.label283.AutoSize = true;
            this.label283.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label283.ForeColor = System.Drawing.Color.Black;
            this.label283.Location = new System.Drawing.Point(29, 34);
            this.label283.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label283.Name = "label283";
            this.label283.Size = new System.Drawing.Size(88, 25);
            this.label283.TabIndex = 176;
            this.label283.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou50_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou50_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou50_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou50_Open.Name = "checkBox_ParkServer_DingZhi_JieKou50_Open";
            this.checkBox_ParkServer_DingZhi_JieKou50_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou50_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou50_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou50_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox54
            // 
            this.groupBox54.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou48_parklat);
            this.groupBox54.Controls.Add(this.label259);
            this.groupBox54.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou48_parklng);
            this.groupBox54.Controls.Add(this.label260);
            this.groupBox54.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou48_parkAddr);
            this.groupBox54.Controls.Add(this.label261);
            this.groupBox54.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou48_parkName);
            this.groupBox54.Controls.Add(this.label262);
            this.groupBox54.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou48_parkId);
            this.groupBox54.Controls.Add(this.label263);
            this.groupBox54.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou48_userName);
            this.groupBox54.Controls.Add(this.label264);
            this.groupBox54.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou48_dataKey);
            this.groupBox54.Controls.Add(this.label265);
            this.groupBox54.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou48_signKey);
            this.groupBox54.Controls.Add(this.label266);
            this.groupBox54.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou48_httpUrl);
            this.groupBox54.Controls.Add(this.label267);
            this.groupBox54.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou48_Open);
            this.groupBox54.Location = new System.Drawing.Point(18, 146);
            this.groupBox54.Name = "groupBox54";
            this.groupBox54.Size = new System.Drawing.Size(1072, 237);
            this.groupBox54.TabIndex = 184;
            this.groupBox54.TabStop = false;
            this.groupBox54.Tag = "54";
            this.groupBox54.Text = "河北沧州平台数据上报";
            // 
            // textBox_ParkServer_DingZhi_JieKou48_parklat
            // 
            this.textBox_ParkServer_DingZhi_JieKou48_parklat.Location = new System.Drawing.Point(484, 188);
            this.textBox_ParkServer_DingZhi_JieKou48_parklat.Name = "textBox_ParkServer_DingZhi_JieKou48_parklat";
            this.textBox_ParkServer_DingZhi_JieKou48_parklat.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou48_parklat.TabIndex = 202;
            // 
            // label259
            // 
            this.label259.AutoSize = true;
            this.label259.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label259.ForeColor = System.Drawing.Color.Black;
            this.label259.Location = new System.Drawing.Point(379, 191);
            this.label259.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label259.Name = "label259";
            this.label259.Size = new System.Drawing.Size(88, 25);
            this.label259.TabIndex = 201;
            this.label259.Text = "车场纬度";
            // 
            // textBox_ParkServer_DingZhi_JieKou48_parklng
            // 
            this.textBox_ParkServer_DingZhi_JieKou48_parklng.Location = new System.Drawing.Point(136, 188);
            this.textBox_ParkServer_DingZhi_JieKou48_parklng.Name = "textBox_ParkServer_DingZhi_JieKou48_parklng";
            this.textBox_ParkServer_DingZhi_JieKou48_parklng.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou48_parklng.TabIndex = 200;
            // 
            // label260
            // 
            this.label260.AutoSize = true;
            this.label260.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label260.ForeColor = System.Drawing.Color.Black;
            this.label260.Location = new System.Drawing.Point(29, 191);
            this.label260.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label260.Name = "label260";
            this.label260.Size = new System.Drawing.Size(88, 25);
            this.label260.TabIndex = 199;
            this.label260.Text = "车场经度";
            // 
            // textBox_ParkServer_DingZhi_JieKou48_parkAddr
            // 
            this.textBox_ParkServer_DingZhi_JieKou48_parkAddr.Location = new System.Drawing.Point(484, 150);
            this.textBox_ParkServer_DingZhi_JieKou48_parkAddr.Name = "textBox_ParkServer_DingZhi_JieKou48_parkAddr";
            this.textBox_ParkServer_DingZhi_JieKou48_parkAddr.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou48_parkAddr.TabIndex = 190;
            // 
            // label261
            // 
            this.label261.AutoSize = true;
            this.label261.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label261.ForeColor = System.Drawing.Color.Black;
            this.label261.Location = new System.Drawing.Point(377, 153);
            this.label261.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label261.Name = "label261";
            this.label261.Size = new System.Drawing.Size(88, 25);
            this.label261.TabIndex = 189;
            this.label261.Text = "车场地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou48_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou48_parkName.Location = new System.Drawing.Point(136, 150);
            this.textBox_ParkServer_DingZhi_JieKou48_parkName.Name = "textBox_ParkServer_DingZhi_JieKou48_parkName";
            this.textBox_ParkServer_DingZhi_JieKou48_parkName.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou48_parkName.TabIndex = 188;
            // 
            // label262
            // 
            this.label262.AutoSize = true;
            this.label262.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label262.ForeColor = System.Drawing.Color.Black;
            this.label262.Location = new System.Drawing.Point(29, 153);
            this.label262.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label262.Name = "label262";
            this.label262.Size = new System.Drawing.Size(88, 25);
            this.label262.TabIndex = 187;
            this.label262.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou48_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou48_parkId.Location = new System.Drawing.Point(484, 108);
            this.textBox_ParkServer_DingZhi_JieKou48_parkId.Name = "textBox_ParkServer_DingZhi_JieKou48_parkId";
            this.textBox_ParkServer_DingZhi_JieKou48_parkId.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou48_parkId.TabIndex = 185;
            // 
            // label263
            // 
            this.label263.AutoSize = true;
            this.label263.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label263.ForeColor = System.Drawing.Color.Black;
            this.label263.Location = new System.Drawing.Point(377, 111);
            this.label263.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label263.Name = "label263";
            this.label263.Size = new System.Drawing.Size(88, 25);
            this.label263.TabIndex = 184;
            this.label263.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou48_userName
            // 
            this.textBox_ParkServer_DingZhi_JieKou48_userName.Location = new System.Drawing.Point(136, 108);
            this.textBox_ParkServer_DingZhi_JieKou48_userName.Name = "textBox_ParkServer_DingZhi_JieKou48_userName";
            this.textBox_ParkServer_DingZhi_JieKou48_userName.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou48_userName.TabIndex = 183;
            // 
            // label264
            // 
            this.label264.AutoSize = true;
            this.label264.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label264.ForeColor = System.Drawing.Color.Black;
            this.label264.Location = new System.Drawing.Point(29, 111);
            this.label264.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label264.Name = "label264";
            this.label264.Size = new System.Drawing.Size(88, 25);
            this.label264.TabIndex = 182;
            this.label264.Text = "接入账号";
            // 
            // textBox_ParkServer_DingZhi_JieKou48_dataKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou48_dataKey.Location = new System.Drawing.Point(484, 69);
            this.textBox_ParkServer_DingZhi_JieKou48_dataKey.Name = "textBox_ParkServer_DingZhi_JieKou48_dataKey";
            this.textBox_ParkServer_DingZhi_JieKou48_dataKey.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou48_dataKey.TabIndex = 181;
            // 
            // label265
            // 
            this.label265.AutoSize = true;
            this.label265.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label265.ForeColor = System.Drawing.Color.Black;
            this.label265.Location = new System.Drawing.Point(377, 72);
            this.label265.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label265.Name = "label265";
            this.label265.Size = new System.Drawing.Size(86, 25);
            this.label265.TabIndex = 180;
            this.label265.Text = "dataKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou48_signKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou48_signKey.Location = new System.Drawing.Point(136, 69);
            this.textBox_ParkServer_DingZhi_JieKou48_signKey.Name = "textBox_ParkServer_DingZhi_JieKou48_signKey";
            this.textBox_ParkServer_DingZhi_JieKou48_signKey.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou48_signKey.TabIndex = 179;
            // 
            // label266
            // 
            this.label266.AutoSize = true;
            this.label266.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label266.ForeColor = System.Drawing.Color.Black;
            this.label266.Location = new System.Drawing.Point(29, 72);
            this.label266.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label266.Name = "label266";
            this.label266.Size = new System.Drawing.Size(83, 25);
            this.label266.TabIndex = 178;
            this.label266.Text = "signKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou48_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou48_httpUrl.Location = new System.Drawing.Point(136, 29);
            this.textBox_ParkServer_DingZhi_JieKou48_httpUrl.MaxLength = 327670;
            this.textBox_ParkServer_DingZhi_JieKou48_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou48_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou48_httpUrl.Size = new System.Drawing.Size(583, 32);
            this.textBox_ParkServer_DingZhi_JieKou48_httpUrl.TabIndex = 177;
            // 
            // label267
            // 
            this.label267.AutoSize = true;
            this.label267.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label267.ForeColor = System.Drawing.Color.Black;
            this.label267.Location = new System.Drawing.Point(29, 34);
            this.label267.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label267.Name = "label267";
            this.label267.Size = new System.Drawing.Size(88, 25);
            this.label267.TabIndex = 176;
            this.label267.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou48_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou48_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou48_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou48_Open.Name = "checkBox_ParkServer_DingZhi_JieKou48_Open";
            this.checkBox_ParkServer_DingZhi_JieKou48_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou48_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou48_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou48_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox52
            // 
            this.groupBox52.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou47_parkName);
            this.groupBox52.Controls.Add(this.label257);
            this.groupBox52.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou47_parkId);
            this.groupBox52.Controls.Add(this.label255);
            this.groupBox52.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou47_httpUrl);
            this.groupBox52.Controls.Add(this.label256);
            this.groupBox52.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou47_Open);
            this.groupBox52.Location = new System.Drawing.Point(18, 20);
            this.groupBox52.Name = "groupBox52";
            this.groupBox52.Size = new System.Drawing.Size(1016, 120);
            this.groupBox52.TabIndex = 183;
            this.groupBox52.TabStop = false;
            this.groupBox52.Tag = "45";
            this.groupBox52.Text = "上报第三方数据协议6.0";
            // 
            // textBox_ParkServer_DingZhi_JieKou47_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou47_parkName.Location = new System.Drawing.Point(519, 69);
            this.textBox_ParkServer_DingZhi_JieKou47_parkName.Name = "textBox_ParkServer_DingZhi_JieKou47_parkName";
            this.textBox_ParkServer_DingZhi_JieKou47_parkName.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou47_parkName.TabIndex = 181;
            // 
            // label257
            // 
            this.label257.AutoSize = true;
            this.label257.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label257.ForeColor = System.Drawing.Color.Black;
            this.label257.Location = new System.Drawing.Point(410, 72);
            this.label257.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label257.Name = "label257";
            this.label257.Size = new System.Drawing.Size(88, 25);
            this.label257.TabIndex = 180;
            this.label257.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou47_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou47_parkId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou47_parkId.Name = "textBox_ParkServer_DingZhi_JieKou47_parkId";
            this.textBox_ParkServer_DingZhi_JieKou47_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou47_parkId.TabIndex = 179;
            // 
            // label255
            // 
            this.label255.AutoSize = true;
            this.label255.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label255.ForeColor = System.Drawing.Color.Black;
            this.label255.Location = new System.Drawing.Point(29, 72);
            this.label255.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label255.Name = "label255";
            this.label255.Size = new System.Drawing.Size(88, 25);
            this.label255.TabIndex = 178;
            this.label255.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou47_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou47_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou47_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou47_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou47_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou47_httpUrl.TabIndex = 177;
            // 
            // label256
            // 
            this.label256.AutoSize = true;
            this.label256.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label256.ForeColor = System.Drawing.Color.Black;
            this.label256.Location = new System.Drawing.Point(29, 34);
            this.label256.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label256.Name = "label256";
            this.label256.Size = new System.Drawing.Size(126, 25);
            this.label256.TabIndex = 176;
            this.label256.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou47_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou47_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou47_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou47_Open.Name = "checkBox_ParkServer_DingZhi_JieKou47_Open";
            this.checkBox_ParkServer_DingZhi_JieKou47_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou47_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou47_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou47_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage29
            // 
            this.tabPage29.Controls.Add(this.groupBox60);
            this.tabPage29.Controls.Add(this.groupBox59);
            this.tabPage29.Controls.Add(this.groupBox58);
            this.tabPage29.Controls.Add(this.groupBox57);
            this.tabPage29.Location = new System.Drawing.Point(4, 178);
            this.tabPage29.Name = "tabPage29";
            this.tabPage29.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage29.Size = new System.Drawing.Size(1106, 527);
            this.tabPage29.TabIndex = 21;
            this.tabPage29.Text = "接口对接15";
            this.tabPage29.UseVisualStyleBackColor = true;
            // 
            // groupBox60
            // 
            this.groupBox60.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou54_port);
            this.groupBox60.Controls.Add(this.label299);
            this.groupBox60.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou54_IPAddress);
            this.groupBox60.Controls.Add(this.label300);
            this.groupBox60.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou54_parkId);
            this.groupBox60.Controls.Add(this.label302);
            this.groupBox60.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou54_httpUrl);
            this.groupBox60.Controls.Add(this.label303);
            this.groupBox60.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou54_Open);
            this.groupBox60.Location = new System.Drawing.Point(35, 463);
            this.groupBox60.Name = "groupBox60";
            this.groupBox60.Size = new System.Drawing.Size(1016, 151);
            this.groupBox60.TabIndex = 187;
            this.groupBox60.TabStop = false;
            this.groupBox60.Tag = "60";
            this.groupBox60.Text = "2023-05局域网接口服务";
            // 
            // textBox_ParkServer_DingZhi_JieKou54_port
            // 
            this.textBox_ParkServer_DingZhi_JieKou54_port.Location = new System.Drawing.Point(519, 109);
            this.textBox_ParkServer_DingZhi_JieKou54_port.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou54_port.Name = "textBox_ParkServer_DingZhi_JieKou54_port";
            this.textBox_ParkServer_DingZhi_JieKou54_port.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou54_port.TabIndex = 187;
            this.textBox_ParkServer_DingZhi_JieKou54_port.Value = new decimal(new int[] {
            8888,
            0,
            0,
            0});
            // 
            // label299
            // 
            this.label299.AutoSize = true;
            this.label299.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label299.ForeColor = System.Drawing.Color.Black;
            this.label299.Location = new System.Drawing.Point(410, 111);
            this.label299.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label299.Name = "label299";
            this.label299.Size = new System.Drawing.Size(88, 25);
            this.label299.TabIndex = 186;
            this.label299.Text = "电脑端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou54_IPAddress
            // 
            this.textBox_ParkServer_DingZhi_JieKou54_IPAddress.Location = new System.Drawing.Point(162, 108);
            this.textBox_ParkServer_DingZhi_JieKou54_IPAddress.Name = "textBox_ParkServer_DingZhi_JieKou54_IPAddress";
            this.textBox_ParkServer_DingZhi_JieKou54_IPAddress.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou54_IPAddress.TabIndex = 185;
            // 
            // label300
            // 
            this.label300.AutoSize = true;
            this.label300.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label300.ForeColor = System.Drawing.Color.Black;
            this.label300.Location = new System.Drawing.Point(30, 111);
            this.label300.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label300.Name = "label300";
            this.label300.Size = new System.Drawing.Size(68, 25);
            this.label300.TabIndex = 184;
            this.label300.Text = "电脑IP";
            // 
            // textBox_ParkServer_DingZhi_JieKou54_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou54_parkId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou54_parkId.Name = "textBox_ParkServer_DingZhi_JieKou54_parkId";
            this.textBox_ParkServer_DingZhi_JieKou54_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou54_parkId.TabIndex = 179;
            // 
            // label302
            // 
            this.label302.AutoSize = true;
            this.label302.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label302.ForeColor = System.Drawing.Color.Black;
            this.label302.Location = new System.Drawing.Point(29, 72);
            this.label302.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label302.Name = "label302";
            this.label302.Size = new System.Drawing.Size(88, 25);
            this.label302.TabIndex = 178;
            this.label302.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou54_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou54_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou54_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou54_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou54_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou54_httpUrl.TabIndex = 177;
            // 
            // label303
            // 
            this.label303.AutoSize = true;
            this.label303.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label303.ForeColor = System.Drawing.Color.Black;
            this.label303.Location = new System.Drawing.Point(29, 34);
            this.label303.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label303.Name = "label303";
            this.label303.Size = new System.Drawing.Size(126, 25);
            this.label303.TabIndex = 176;
            this.label303.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou54_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou54_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou54_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou54_Open.Name = "checkBox_ParkServer_DingZhi_JieKou54_Open";
            this.checkBox_ParkServer_DingZhi_JieKou54_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou54_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou54_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou54_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox59
            // 
            this.groupBox59.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou53_token);
            this.groupBox59.Controls.Add(this.label284);
            this.groupBox59.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou53_httpUrl);
            this.groupBox59.Controls.Add(this.label289);
            this.groupBox59.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou53_Open);
            this.groupBox59.Location = new System.Drawing.Point(35, 342);
            this.groupBox59.Name = "groupBox59";
            this.groupBox59.Size = new System.Drawing.Size(1016, 115);
            this.groupBox59.TabIndex = 186;
            this.groupBox59.TabStop = false;
            this.groupBox59.Tag = "59";
            this.groupBox59.Text = "2023-05推送进出信息";
            // 
            // textBox_ParkServer_DingZhi_JieKou53_token
            // 
            this.textBox_ParkServer_DingZhi_JieKou53_token.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou53_token.Name = "textBox_ParkServer_DingZhi_JieKou53_token";
            this.textBox_ParkServer_DingZhi_JieKou53_token.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou53_token.TabIndex = 179;
            // 
            // label284
            // 
            this.label284.AutoSize = true;
            this.label284.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label284.ForeColor = System.Drawing.Color.Black;
            this.label284.Location = new System.Drawing.Point(29, 72);
            this.label284.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label284.Name = "label284";
            this.label284.Size = new System.Drawing.Size(68, 25);
            this.label284.TabIndex = 178;
            this.label284.Text = "Token";
            // 
            // textBox_ParkServer_DingZhi_JieKou53_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou53_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou53_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou53_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou53_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou53_httpUrl.TabIndex = 177;
            // 
            // label289
            // 
            this.label289.AutoSize = true;
            this.label289.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label289.ForeColor = System.Drawing.Color.Black;
            this.label289.Location = new System.Drawing.Point(29, 34);
            this.label289.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label289.Name = "label289";
            this.label289.Size = new System.Drawing.Size(126, 25);
            this.label289.TabIndex = 176;
            this.label289.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou53_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou53_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou53_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou53_Open.Name = "checkBox_ParkServer_DingZhi_JieKou53_Open";
            this.checkBox_ParkServer_DingZhi_JieKou53_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou53_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou53_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou53_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox58
            // 
            this.groupBox58.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou52_serverPort);
            this.groupBox58.Controls.Add(this.label285);
            this.groupBox58.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou52_serverIP);
            this.groupBox58.Controls.Add(this.label290);
            this.groupBox58.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou52_key);
            this.groupBox58.Controls.Add(this.label286);
            this.groupBox58.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou52_parkId);
            this.groupBox58.Controls.Add(this.label287);
            this.groupBox58.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou52_httpUrl);
            this.groupBox58.Controls.Add(this.label288);
            this.groupBox58.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou52_Open);
            this.groupBox58.Location = new System.Drawing.Point(35, 185);
            this.groupBox58.Name = "groupBox58";
            this.groupBox58.Size = new System.Drawing.Size(1016, 151);
            this.groupBox58.TabIndex = 185;
            this.groupBox58.TabStop = false;
            this.groupBox58.Tag = "58";
            this.groupBox58.Text = "天沐沃科平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou52_serverPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou52_serverPort.Location = new System.Drawing.Point(519, 109);
            this.textBox_ParkServer_DingZhi_JieKou52_serverPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou52_serverPort.Name = "textBox_ParkServer_DingZhi_JieKou52_serverPort";
            this.textBox_ParkServer_DingZhi_JieKou52_serverPort.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou52_serverPort.TabIndex = 187;
            this.textBox_ParkServer_DingZhi_JieKou52_serverPort.Value = new decimal(new int[] {
            19888,
            0,
            0,
            0});
            // 
            // label285
            // 
            this.label285.AutoSize = true;
            this.label285.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label285.ForeColor = System.Drawing.Color.Black;
            this.label285.Location = new System.Drawing.Point(410, 111);
            this.label285.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label285.Name = "label285";
            this.label285.Size = new System.Drawing.Size(50, 25);
            this.label285.TabIndex = 186;
            this.label285.Text = "端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou52_serverIP
            // 
            this.textBox_ParkServer_DingZhi_JieKou52_serverIP.Location = new System.Drawing.Point(162, 108);
            this.textBox_ParkServer_DingZhi_JieKou52_serverIP.Name = "textBox_ParkServer_DingZhi_JieKou52_serverIP";
            this.textBox_ParkServer_DingZhi_JieKou52_serverIP.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou52_serverIP.TabIndex = 185;
            // 
            // label290
            // 
            this.label290.AutoSize = true;
            this.label290.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label290.ForeColor = System.Drawing.Color.Black;
            this.label290.Location = new System.Drawing.Point(30, 111);
            this.label290.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label290.Name = "label290";
            this.label290.Size = new System.Drawing.Size(87, 25);
            this.label290.TabIndex = 184;
            this.label290.Text = "服务器IP";
            // 
            // textBox_ParkServer_DingZhi_JieKou52_key
            // 
            this.textBox_ParkServer_DingZhi_JieKou52_key.Location = new System.Drawing.Point(519, 69);
            this.textBox_ParkServer_DingZhi_JieKou52_key.Name = "textBox_ParkServer_DingZhi_JieKou52_key";
            this.textBox_ParkServer_DingZhi_JieKou52_key.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou52_key.TabIndex = 181;
            // 
            // label286
            // 
            this.label286.AutoSize = true;
            this.label286.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label286.ForeColor = System.Drawing.Color.Black;
            this.label286.Location = new System.Drawing.Point(410, 72);
            this.label286.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label286.Name = "label286";
            this.label286.Size = new System.Drawing.Size(50, 25);
            this.label286.TabIndex = 180;
            this.label286.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou52_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou52_parkId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou52_parkId.Name = "textBox_ParkServer_DingZhi_JieKou52_parkId";
            this.textBox_ParkServer_DingZhi_JieKou52_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou52_parkId.TabIndex = 179;
            // 
            // label287
            // 
            this.label287.AutoSize = true;
            this.label287.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label287.ForeColor = System.Drawing.Color.Black;
            this.label287.Location = new System.Drawing.Point(29, 72);
            this.label287.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label287.Name = "label287";
            this.label287.Size = new System.Drawing.Size(88, 25);
            this.label287.TabIndex = 178;
            this.label287.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou52_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou52_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou52_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou52_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou52_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou52_httpUrl.TabIndex = 177;
            // 
            // label288
            // 
            this.label288.AutoSize = true;
            this.label288.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label288.ForeColor = System.Drawing.Color.Black;
            this.label288.Location = new System.Drawing.Point(29, 34);
            this.label288.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label288.Name = "label288";
            this.label288.Size = new System.Drawing.Size(126, 25);
            this.label288.TabIndex = 176;
            this.label288.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou52_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou52_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou52_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou52_Open.Name = "checkBox_ParkServer_DingZhi_JieKou52_Open";
            this.checkBox_ParkServer_DingZhi_JieKou52_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou52_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou52_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou52_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox57
            // 
            this.groupBox57.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou51_parkAddress);
            this.groupBox57.Controls.Add(this.label278);
            this.groupBox57.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou51_phone);
            this.groupBox57.Controls.Add(this.label279);
            this.groupBox57.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou51_parkName);
            this.groupBox57.Controls.Add(this.label275);
            this.groupBox57.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou51_parkId);
            this.groupBox57.Controls.Add(this.label276);
            this.groupBox57.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou51_httpUrl);
            this.groupBox57.Controls.Add(this.label277);
            this.groupBox57.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou51_Open);
            this.groupBox57.Location = new System.Drawing.Point(35, 19);
            this.groupBox57.Name = "groupBox57";
            this.groupBox57.Size = new System.Drawing.Size(1016, 149);
            this.groupBox57.TabIndex = 184;
            this.groupBox57.TabStop = false;
            this.groupBox57.Tag = "57";
            this.groupBox57.Text = "链泊云平台上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou51_parkAddress
            // 
            this.textBox_ParkServer_DingZhi_JieKou51_parkAddress.Location = new System.Drawing.Point(519, 107);
            this.textBox_ParkServer_DingZhi_JieKou51_parkAddress.Name = "textBox_ParkServer_DingZhi_JieKou51_parkAddress";
            this.textBox_ParkServer_DingZhi_JieKou51_parkAddress.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou51_parkAddress.TabIndex = 185;
            // 
            // label278
            // 
            this.label278.AutoSize = true;
            this.label278.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label278.ForeColor = System.Drawing.Color.Black;
            this.label278.Location = new System.Drawing.Point(410, 110);
            this.label278.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label278.Name = "label278";
            this.label278.Size = new System.Drawing.Size(88, 25);
            this.label278.TabIndex = 184;
            this.label278.Text = "车场地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou51_phone
            // 
            this.textBox_ParkServer_DingZhi_JieKou51_phone.Location = new System.Drawing.Point(162, 107);
            this.textBox_ParkServer_DingZhi_JieKou51_phone.Name = "textBox_ParkServer_DingZhi_JieKou51_phone";
            this.textBox_ParkServer_DingZhi_JieKou51_phone.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou51_phone.TabIndex = 183;
            // 
            // label279
            // 
            this.label279.AutoSize = true;
            this.label279.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label279.ForeColor = System.Drawing.Color.Black;
            this.label279.Location = new System.Drawing.Point(29, 110);
            this.label279.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label279.Name = "label279";
            this.label279.Size = new System.Drawing.Size(88, 25);
            this.label279.TabIndex = 182;
            this.label279.Text = "联系电话";
            // 
            // textBox_ParkServer_DingZhi_JieKou51_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou51_parkName.Location = new System.Drawing.Point(519, 69);
            this.textBox_ParkServer_DingZhi_JieKou51_parkName.Name = "textBox_ParkServer_DingZhi_JieKou51_parkName";
            this.textBox_ParkServer_DingZhi_JieKou51_parkName.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou51_parkName.TabIndex = 181;
            // 
            // label275
            // 
            this.label275.AutoSize = true;
            this.label275.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label275.ForeColor = System.Drawing.Color.Black;
            this.label275.Location = new System.Drawing.Point(410, 72);
            this.label275.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label275.Name = "label275";
            this.label275.Size = new System.Drawing.Size(88, 25);
            this.label275.TabIndex = 180;
            this.label275.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou51_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou51_parkId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou51_parkId.Name = "textBox_ParkServer_DingZhi_JieKou51_parkId";
            this.textBox_ParkServer_DingZhi_JieKou51_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou51_parkId.TabIndex = 179;
            // 
            // label276
            // 
            this.label276.AutoSize = true;
            this.label276.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label276.ForeColor = System.Drawing.Color.Black;
            this.label276.Location = new System.Drawing.Point(29, 72);
            this.label276.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label276.Name = "label276";
            this.label276.Size = new System.Drawing.Size(88, 25);
            this.label276.TabIndex = 178;
            this.label276.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou51_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou51_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou51_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou51_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou51_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou51_httpUrl.TabIndex = 177;
            // 
            // label277
            // 
            this.label277.AutoSize = true;
            this.label277.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label277.ForeColor = System.Drawing.Color.Black;
            this.label277.Location = new System.Drawing.Point(29, 34);
            this.label277.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label277.Name = "label277";
            this.label277.Size = new System.Drawing.Size(126, 25);
            this.label277.TabIndex = 176;
            this.label277.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou51_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou51_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou51_Open.Enabled = false;
            this.checkBox_ParkServer_DingZhi_JieKou51_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou51_Open.Name = "checkBox_ParkServer_DingZhi_JieKou51_Open";
            this.checkBox_ParkServer_DingZhi_JieKou51_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou51_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou51_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou51_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage30
            // 
            this.tabPage30.Controls.Add(this.groupBox66);
            this.tabPage30.Controls.Add(this.groupBox65);
        }

        #endregion
    }
}
