namespace Park_manage.park.parkSetting {
    partial class Form_ParkSetting2 {
        private void InitializeComponentPart12() {
            this.checkBox_ParkServer_DingZhi_JieKou71_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou71_Open.Name = "checkBox_ParkServer_DingZhi_JieKou71_Open";
            this.checkBox_ParkServer_DingZhi_JieKou71_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou71_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou71_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou71_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox78
            // 
            this.groupBox78.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou70_parkId);
            this.groupBox78.Controls.Add(this.label367);
            this.groupBox78.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou70_appSecret);
            this.groupBox78.Controls.Add(this.label368);
            this.groupBox78.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou70_appId);
            this.groupBox78.Controls.Add(this.label371);
            this.groupBox78.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou70_httpUrl);
            this.groupBox78.Controls.Add(this.label372);
            this.groupBox78.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou70_Open);
            this.groupBox78.Location = new System.Drawing.Point(46, 22);
            this.groupBox78.Name = "groupBox78";
            this.groupBox78.Size = new System.Drawing.Size(1016, 163);
            this.groupBox78.TabIndex = 200;
            this.groupBox78.TabStop = false;
            this.groupBox78.Tag = "76";
            this.groupBox78.Text = "广州增城智慧停车对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou70_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou70_parkId.Location = new System.Drawing.Point(162, 107);
            this.textBox_ParkServer_DingZhi_JieKou70_parkId.Name = "textBox_ParkServer_DingZhi_JieKou70_parkId";
            this.textBox_ParkServer_DingZhi_JieKou70_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou70_parkId.TabIndex = 193;
            // 
            // label367
            // 
            this.label367.AutoSize = true;
            this.label367.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label367.ForeColor = System.Drawing.Color.Black;
            this.label367.Location = new System.Drawing.Point(30, 110);
            this.label367.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label367.Name = "label367";
            this.label367.Size = new System.Drawing.Size(88, 25);
            this.label367.TabIndex = 192;
            this.label367.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou70_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou70_appSecret.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou70_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou70_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou70_appSecret.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou70_appSecret.TabIndex = 191;
            // 
            // label368
            // 
            this.label368.AutoSize = true;
            this.label368.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label368.ForeColor = System.Drawing.Color.Black;
            this.label368.Location = new System.Drawing.Point(372, 72);
            this.label368.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label368.Name = "label368";
            this.label368.Size = new System.Drawing.Size(104, 25);
            this.label368.TabIndex = 190;
            this.label368.Text = "appSecret";
            // 
            // textBox_ParkServer_DingZhi_JieKou70_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou70_appId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou70_appId.Name = "textBox_ParkServer_DingZhi_JieKou70_appId";
            this.textBox_ParkServer_DingZhi_JieKou70_appId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou70_appId.TabIndex = 189;
            // 
            // label371
            // 
            this.label371.AutoSize = true;
            this.label371.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label371.ForeColor = System.Drawing.Color.Black;
            this.label371.Location = new System.Drawing.Point(30, 72);
            this.label371.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label371.Name = "label371";
            this.label371.Size = new System.Drawing.Size(80, 25);
            this.label371.TabIndex = 188;
            this.label371.Text = "appKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou70_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou70_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou70_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou70_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou70_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou70_httpUrl.TabIndex = 177;
            // 
            // label372
            // 
            this.label372.AutoSize = true;
            this.label372.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label372.ForeColor = System.Drawing.Color.Black;
            this.label372.Location = new System.Drawing.Point(29, 34);
            this.label372.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label372.Name = "label372";
            this.label372.Size = new System.Drawing.Size(126, 25);
            this.label372.TabIndex = 176;
            this.label372.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou70_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou70_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou70_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou70_Open.Name = "checkBox_ParkServer_DingZhi_JieKou70_Open";
            this.checkBox_ParkServer_DingZhi_JieKou70_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou70_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou70_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou70_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage35
            // 
            this.tabPage35.Controls.Add(this.groupBox84);
            this.tabPage35.Controls.Add(this.groupBox83);
            this.tabPage35.Controls.Add(this.groupBox82);
            this.tabPage35.Location = new System.Drawing.Point(4, 178);
            this.tabPage35.Name = "tabPage35";
            this.tabPage35.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage35.Size = new System.Drawing.Size(1106, 527);
            this.tabPage35.TabIndex = 27;
            this.tabPage35.Text = "接口对接21";
            this.tabPage35.UseVisualStyleBackColor = true;
            // 
            // groupBox84
            // 
            this.groupBox84.Controls.Add(this.ParkServer_DingZhi_XingJiangOpen);
            this.groupBox84.Location = new System.Drawing.Point(16, 430);
            this.groupBox84.Name = "groupBox84";
            this.groupBox84.Size = new System.Drawing.Size(1072, 90);
            this.groupBox84.TabIndex = 205;
            this.groupBox84.TabStop = false;
            this.groupBox84.Tag = "82";
            this.groupBox84.Text = "出入库系统界面定制";
            // 
            // ParkServer_DingZhi_XingJiangOpen
            // 
            this.ParkServer_DingZhi_XingJiangOpen.AutoSize = true;
            this.ParkServer_DingZhi_XingJiangOpen.Location = new System.Drawing.Point(23, 48);
            this.ParkServer_DingZhi_XingJiangOpen.Name = "ParkServer_DingZhi_XingJiangOpen";
            this.ParkServer_DingZhi_XingJiangOpen.Size = new System.Drawing.Size(110, 29);
            this.ParkServer_DingZhi_XingJiangOpen.TabIndex = 183;
            this.ParkServer_DingZhi_XingJiangOpen.Text = "是否开启";
            this.ParkServer_DingZhi_XingJiangOpen.UseVisualStyleBackColor = true;
            // 
            // groupBox83
            // 
            this.groupBox83.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou75_appKey);
            this.groupBox83.Controls.Add(this.label392);
            this.groupBox83.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou75_httpUrl);
            this.groupBox83.Controls.Add(this.label387);
            this.groupBox83.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou75_Open);
            this.groupBox83.Location = new System.Drawing.Point(16, 311);
            this.groupBox83.Name = "groupBox83";
            this.groupBox83.Size = new System.Drawing.Size(1072, 113);
            this.groupBox83.TabIndex = 204;
            this.groupBox83.TabStop = false;
            this.groupBox83.Tag = "81";
            this.groupBox83.Text = "烟台示例超低平台门禁系统";
            // 
            // textBox_ParkServer_DingZhi_JieKou75_appKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou75_appKey.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou75_appKey.Name = "textBox_ParkServer_DingZhi_JieKou75_appKey";
            this.textBox_ParkServer_DingZhi_JieKou75_appKey.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou75_appKey.TabIndex = 179;
            // 
            // label392
            // 
            this.label392.AutoSize = true;
            this.label392.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label392.ForeColor = System.Drawing.Color.Black;
            this.label392.Location = new System.Drawing.Point(99, 72);
            this.label392.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label392.Name = "label392";
            this.label392.Size = new System.Drawing.Size(50, 25);
            this.label392.TabIndex = 178;
            this.label392.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou75_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou75_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou75_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou75_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou75_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou75_httpUrl.TabIndex = 177;
            // 
            // label387
            // 
            this.label387.AutoSize = true;
            this.label387.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label387.ForeColor = System.Drawing.Color.Black;
            this.label387.Location = new System.Drawing.Point(29, 34);
            this.label387.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label387.Name = "label387";
            this.label387.Size = new System.Drawing.Size(126, 25);
            this.label387.TabIndex = 176;
            this.label387.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou75_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou75_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou75_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou75_Open.Name = "checkBox_ParkServer_DingZhi_JieKou75_Open";
            this.checkBox_ParkServer_DingZhi_JieKou75_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou75_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou75_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou75_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox82
            // 
            this.groupBox82.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou74_httpUrl2);
            this.groupBox82.Controls.Add(this.label386);
            this.groupBox82.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou74_cztmism);
            this.groupBox82.Controls.Add(this.label381);
            this.groupBox82.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou74_hyzddm);
            this.groupBox82.Controls.Add(this.label382);
            this.groupBox82.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou74_ljdm);
            this.groupBox82.Controls.Add(this.label383);
            this.groupBox82.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou74_wlsbbm);
            this.groupBox82.Controls.Add(this.label384);
            this.groupBox82.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou74_tmism);
            this.groupBox82.Controls.Add(this.label388);
            this.groupBox82.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou74_czmc);
            this.groupBox82.Controls.Add(this.label389);
            this.groupBox82.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou74_appId);
            this.groupBox82.Controls.Add(this.label390);
            this.groupBox82.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou74_httpUrl);
            this.groupBox82.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou74_Open);
            this.groupBox82.Controls.Add(this.label391);
            this.groupBox82.Location = new System.Drawing.Point(16, 21);
            this.groupBox82.Name = "groupBox82";
            this.groupBox82.Size = new System.Drawing.Size(1072, 284);
            this.groupBox82.TabIndex = 191;
            this.groupBox82.TabStop = false;
            this.groupBox82.Tag = "80";
            this.groupBox82.Text = "2023-11-铁运货场对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou74_httpUrl2
            // 
            this.textBox_ParkServer_DingZhi_JieKou74_httpUrl2.Location = new System.Drawing.Point(197, 69);
            this.textBox_ParkServer_DingZhi_JieKou74_httpUrl2.Name = "textBox_ParkServer_DingZhi_JieKou74_httpUrl2";
            this.textBox_ParkServer_DingZhi_JieKou74_httpUrl2.Size = new System.Drawing.Size(662, 32);
            this.textBox_ParkServer_DingZhi_JieKou74_httpUrl2.TabIndex = 194;
            // 
            // label386
            // 
            this.label386.AutoSize = true;
            this.label386.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label386.ForeColor = System.Drawing.Color.Black;
            this.label386.Location = new System.Drawing.Point(23, 72);
            this.label386.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label386.Name = "label386";
            this.label386.Size = new System.Drawing.Size(164, 25);
            this.label386.TabIndex = 193;
            this.label386.Text = "管控平台上传地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou74_cztmism
            // 
            this.textBox_ParkServer_DingZhi_JieKou74_cztmism.Location = new System.Drawing.Point(565, 239);
            this.textBox_ParkServer_DingZhi_JieKou74_cztmism.Name = "textBox_ParkServer_DingZhi_JieKou74_cztmism";
            this.textBox_ParkServer_DingZhi_JieKou74_cztmism.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou74_cztmism.TabIndex = 192;
            // 
            // label381
            // 
            this.label381.AutoSize = true;
            this.label381.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label381.ForeColor = System.Drawing.Color.Black;
            this.label381.Location = new System.Drawing.Point(452, 242);
            this.label381.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label381.Name = "label381";
            this.label381.Size = new System.Drawing.Size(88, 25);
            this.label381.TabIndex = 191;
            this.label381.Text = "cztmism";
            // 
            // textBox_ParkServer_DingZhi_JieKou74_hyzddm
            // 
            this.textBox_ParkServer_DingZhi_JieKou74_hyzddm.Location = new System.Drawing.Point(136, 239);
            this.textBox_ParkServer_DingZhi_JieKou74_hyzddm.Name = "textBox_ParkServer_DingZhi_JieKou74_hyzddm";
            this.textBox_ParkServer_DingZhi_JieKou74_hyzddm.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou74_hyzddm.TabIndex = 190;
            // 
            // label382
            // 
            this.label382.AutoSize = true;
            this.label382.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label382.ForeColor = System.Drawing.Color.Black;
            this.label382.Location = new System.Drawing.Point(23, 242);
            this.label382.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label382.Name = "label382";
            this.label382.Size = new System.Drawing.Size(85, 25);
            this.label382.TabIndex = 189;
            this.label382.Text = "hyzddm";
            // 
            // textBox_ParkServer_DingZhi_JieKou74_ljdm
            // 
            this.textBox_ParkServer_DingZhi_JieKou74_ljdm.Location = new System.Drawing.Point(565, 201);
            this.textBox_ParkServer_DingZhi_JieKou74_ljdm.Name = "textBox_ParkServer_DingZhi_JieKou74_ljdm";
            this.textBox_ParkServer_DingZhi_JieKou74_ljdm.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou74_ljdm.TabIndex = 188;
            // 
            // label383
            // 
            this.label383.AutoSize = true;
            this.label383.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label383.ForeColor = System.Drawing.Color.Black;
            this.label383.Location = new System.Drawing.Point(452, 204);
            this.label383.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label383.Name = "label383";
            this.label383.Size = new System.Drawing.Size(52, 25);
            this.label383.TabIndex = 187;
            this.label383.Text = "ljdm";
            // 
            // textBox_ParkServer_DingZhi_JieKou74_wlsbbm
            // 
            this.textBox_ParkServer_DingZhi_JieKou74_wlsbbm.Location = new System.Drawing.Point(136, 201);
            this.textBox_ParkServer_DingZhi_JieKou74_wlsbbm.Name = "textBox_ParkServer_DingZhi_JieKou74_wlsbbm";
            this.textBox_ParkServer_DingZhi_JieKou74_wlsbbm.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou74_wlsbbm.TabIndex = 186;
            // 
            // label384
            // 
            this.label384.AutoSize = true;
            this.label384.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label384.ForeColor = System.Drawing.Color.Black;
            this.label384.Location = new System.Drawing.Point(23, 204);
            this.label384.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label384.Name = "label384";
            this.label384.Size = new System.Drawing.Size(83, 25);
            this.label384.TabIndex = 185;
            this.label384.Text = "wlsbbm";
            // 
            // textBox_ParkServer_DingZhi_JieKou74_tmism
            // 
            this.textBox_ParkServer_DingZhi_JieKou74_tmism.Location = new System.Drawing.Point(565, 156);
            this.textBox_ParkServer_DingZhi_JieKou74_tmism.Name = "textBox_ParkServer_DingZhi_JieKou74_tmism";
            this.textBox_ParkServer_DingZhi_JieKou74_tmism.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou74_tmism.TabIndex = 175;
            // 
            // label388
            // 
            this.label388.AutoSize = true;
            this.label388.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label388.ForeColor = System.Drawing.Color.Black;
            this.label388.Location = new System.Drawing.Point(448, 159);
            this.label388.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label388.Name = "label388";
            this.label388.Size = new System.Drawing.Size(107, 25);
            this.label388.TabIndex = 174;
            this.label388.Text = "车站tmism";
            // 
            // textBox_ParkServer_DingZhi_JieKou74_czmc
            // 
            this.textBox_ParkServer_DingZhi_JieKou74_czmc.Location = new System.Drawing.Point(136, 156);
            this.textBox_ParkServer_DingZhi_JieKou74_czmc.Name = "textBox_ParkServer_DingZhi_JieKou74_czmc";
            this.textBox_ParkServer_DingZhi_JieKou74_czmc.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou74_czmc.TabIndex = 173;
            // 
            // label389
            // 
            this.label389.AutoSize = true;
            this.label389.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label389.ForeColor = System.Drawing.Color.Black;
            this.label389.Location = new System.Drawing.Point(18, 159);
            this.label389.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label389.Name = "label389";
            this.label389.Size = new System.Drawing.Size(88, 25);
            this.label389.TabIndex = 172;
            this.label389.Text = "车站名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou74_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou74_appId.Location = new System.Drawing.Point(136, 109);
            this.textBox_ParkServer_DingZhi_JieKou74_appId.Name = "textBox_ParkServer_DingZhi_JieKou74_appId";
            this.textBox_ParkServer_DingZhi_JieKou74_appId.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou74_appId.TabIndex = 171;
            // 
            // label390
            // 
            this.label390.AutoSize = true;
            this.label390.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label390.ForeColor = System.Drawing.Color.Black;
            this.label390.Location = new System.Drawing.Point(41, 112);
            this.label390.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label390.Name = "label390";
            this.label390.Size = new System.Drawing.Size(65, 25);
            this.label390.TabIndex = 170;
            this.label390.Text = "appId";
            // 
            // textBox_ParkServer_DingZhi_JieKou74_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou74_httpUrl.Location = new System.Drawing.Point(197, 31);
            this.textBox_ParkServer_DingZhi_JieKou74_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou74_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou74_httpUrl.Size = new System.Drawing.Size(662, 32);
            this.textBox_ParkServer_DingZhi_JieKou74_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou74_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou74_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou74_Open.Location = new System.Drawing.Point(884, 30);
            this.checkBox_ParkServer_DingZhi_JieKou74_Open.Name = "checkBox_ParkServer_DingZhi_JieKou74_Open";
            this.checkBox_ParkServer_DingZhi_JieKou74_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou74_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou74_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou74_Open.UseVisualStyleBackColor = true;
            // 
            // label391
            // 
            this.label391.AutoSize = true;
            this.label391.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label391.ForeColor = System.Drawing.Color.Black;
            this.label391.Location = new System.Drawing.Point(23, 34);
            this.label391.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label391.Name = "label391";
            this.label391.Size = new System.Drawing.Size(126, 25);
            this.label391.TabIndex = 166;
            this.label391.Text = "路局上传地址";
            // 
            // tabPage36
            // 
            this.tabPage36.Controls.Add(this.groupBox85);
            this.tabPage36.Location = new System.Drawing.Point(4, 178);
            this.tabPage36.Name = "tabPage36";
            this.tabPage36.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage36.Size = new System.Drawing.Size(1106, 527);
            this.tabPage36.TabIndex = 28;
            this.tabPage36.Text = "接口对接22";
            this.tabPage36.UseVisualStyleBackColor = true;
            // 
            // groupBox85
            // 
            this.groupBox85.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou76_parkId);
            this.groupBox85.Controls.Add(this.label393);
            this.groupBox85.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou76_appSecret);
            this.groupBox85.Controls.Add(this.label394);
            this.groupBox85.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou76_appId);
            this.groupBox85.Controls.Add(this.label395);
            this.groupBox85.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou76_httpUrl);
            this.groupBox85.Controls.Add(this.label396);
            this.groupBox85.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou76_Open);
            this.groupBox85.Location = new System.Drawing.Point(41, 16);
            this.groupBox85.Name = "groupBox85";
            this.groupBox85.Size = new System.Drawing.Size(1016, 163);
            this.groupBox85.TabIndex = 201;
            this.groupBox85.TabStop = false;
            this.groupBox85.Tag = "83";
            this.groupBox85.Text = "吉林长春智慧停车对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou76_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou76_parkId.Location = new System.Drawing.Point(162, 107);
            this.textBox_ParkServer_DingZhi_JieKou76_parkId.Name = "textBox_ParkServer_DingZhi_JieKou76_parkId";
            this.textBox_ParkServer_DingZhi_JieKou76_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou76_parkId.TabIndex = 193;
            // 
            // label393
            // 
            this.label393.AutoSize = true;
            this.label393.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label393.ForeColor = System.Drawing.Color.Black;
            this.label393.Location = new System.Drawing.Point(30, 110);
            this.label393.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label393.Name = "label393";
            this.label393.Size = new System.Drawing.Size(88, 25);
            this.label393.TabIndex = 192;
            this.label393.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou76_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou76_appSecret.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou76_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou76_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou76_appSecret.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou76_appSecret.TabIndex = 191;
            // 
            // label394
            // 
            this.label394.AutoSize = true;
            this.label394.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label394.ForeColor = System.Drawing.Color.Black;
            this.label394.Location = new System.Drawing.Point(372, 72);
            this.label394.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label394.Name = "label394";
            this.label394.Size = new System.Drawing.Size(104, 25);
            this.label394.TabIndex = 190;
            this.label394.Text = "appSecret";
            // 
            // textBox_ParkServer_DingZhi_JieKou76_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou76_appId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou76_appId.Name = "textBox_ParkServer_DingZhi_JieKou76_appId";
            this.textBox_ParkServer_DingZhi_JieKou76_appId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou76_appId.TabIndex = 189;
            // 
            // label395
            // 
            this.label395.AutoSize = true;
            this.label395.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label395.ForeColor = System.Drawing.Color.Black;
            this.label395.Location = new System.Drawing.Point(30, 72);
            this.label395.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label395.Name = "label395";
            this.label395.Size = new System.Drawing.Size(65, 25);
            this.label395.TabIndex = 188;
            this.label395.Text = "appId";
            // 
            // textBox_ParkServer_DingZhi_JieKou76_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou76_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou76_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou76_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou76_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou76_httpUrl.TabIndex = 177;
            // 
            // label396
            // 
            this.label396.AutoSize = true;
            this.label396.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label396.ForeColor = System.Drawing.Color.Black;
            this.label396.Location = new System.Drawing.Point(29, 34);
            this.label396.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label396.Name = "label396";
            this.label396.Size = new System.Drawing.Size(126, 25);
            this.label396.TabIndex = 176;
            this.label396.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou76_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou76_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou76_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou76_Open.Name = "checkBox_ParkServer_DingZhi_JieKou76_Open";
            this.checkBox_ParkServer_DingZhi_JieKou76_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou76_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou76_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou76_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage37
            // 
            this.tabPage37.Controls.Add(this.groupBox92);
            this.tabPage37.Controls.Add(this.groupBox91);
            this.tabPage37.Controls.Add(this.groupBox89);
            this.tabPage37.Controls.Add(this.groupBox88);
            this.tabPage37.Location = new System.Drawing.Point(4, 178);
            this.tabPage37.Name = "tabPage37";
            this.tabPage37.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage37.Size = new System.Drawing.Size(1106, 527);
            this.tabPage37.TabIndex = 29;
            this.tabPage37.Text = "接口对接23";
            this.tabPage37.UseVisualStyleBackColor = true;
            // 
            // groupBox92
            // 
            this.groupBox92.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen);
            this.groupBox92.Controls.Add(this.ParkServer_DingZhi_JieKou82_uscc);
            this.groupBox92.Controls.Add(this.label543);
            this.groupBox92.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou82_companySecretCode);
            this.groupBox92.Controls.Add(this.label427);
            this.groupBox92.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou82_qymc);
            this.groupBox92.Controls.Add(this.label428);
            this.groupBox92.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou82_qybh);
            this.groupBox92.Controls.Add(this.label429);
            this.groupBox92.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou82_pwd);
            this.groupBox92.Controls.Add(this.label430);
            this.groupBox92.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou82_userName);
            this.groupBox92.Controls.Add(this.label431);
            this.groupBox92.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou82_organ);
            this.groupBox92.Controls.Add(this.label432);
            this.groupBox92.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou82_httpUrl);
            this.groupBox92.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou82_Open);
            this.groupBox92.Controls.Add(this.label433);
            this.groupBox92.Location = new System.Drawing.Point(36, 445);
            this.groupBox92.Name = "groupBox92";
            this.groupBox92.Size = new System.Drawing.Size(1017, 263);
            this.groupBox92.TabIndex = 205;
            this.groupBox92.TabStop = false;
            this.groupBox92.Tag = "88";
            this.groupBox92.Text = "安阳市重点用车台账上传";
            // 
            // checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen
            // 
            this.checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen.Location = new System.Drawing.Point(421, 202);
            this.checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen.Name = "checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen";
            this.checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen.Size = new System.Drawing.Size(281, 29);
            this.checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen.TabIndex = 201;
            this.checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen.Text = "进出记录是否不上传货物台账";
            this.checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen.UseVisualStyleBackColor = true;
            // 
            // ParkServer_DingZhi_JieKou82_uscc
            // 
            this.ParkServer_DingZhi_JieKou82_uscc.Location = new System.Drawing.Point(136, 200);
            this.ParkServer_DingZhi_JieKou82_uscc.Name = "ParkServer_DingZhi_JieKou82_uscc";
            this.ParkServer_DingZhi_JieKou82_uscc.Size = new System.Drawing.Size(253, 32);
            this.ParkServer_DingZhi_JieKou82_uscc.TabIndex = 200;
            // 
            // label543
            // 
            this.label543.AutoSize = true;
            this.label543.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label543.ForeColor = System.Drawing.Color.Black;
            this.label543.Location = new System.Drawing.Point(29, 203);
            this.label543.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label543.Name = "label543";
            this.label543.Size = new System.Drawing.Size(88, 25);
            this.label543.TabIndex = 199;
            this.label543.Text = "信用代码";
            // 
            // textBox_ParkServer_DingZhi_JieKou82_companySecretCode
            // 
            this.textBox_ParkServer_DingZhi_JieKou82_companySecretCode.Location = new System.Drawing.Point(510, 162);
            this.textBox_ParkServer_DingZhi_JieKou82_companySecretCode.Name = "textBox_ParkServer_DingZhi_JieKou82_companySecretCode";
            this.textBox_ParkServer_DingZhi_JieKou82_companySecretCode.Size = new System.Drawing.Size(210, 32);
            this.textBox_ParkServer_DingZhi_JieKou82_companySecretCode.TabIndex = 198;
            // 
            // label427
            // 
            this.label427.AutoSize = true;
            this.label427.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label427.ForeColor = System.Drawing.Color.Black;
            this.label427.Location = new System.Drawing.Point(396, 165);
            this.label427.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label427.Name = "label427";
            this.label427.Size = new System.Drawing.Size(107, 25);
            this.label427.TabIndex = 197;
            this.label427.Text = "企业授权号";
            // 
            // textBox_ParkServer_DingZhi_JieKou82_qymc
            // 
            this.textBox_ParkServer_DingZhi_JieKou82_qymc.Location = new System.Drawing.Point(136, 162);
            this.textBox_ParkServer_DingZhi_JieKou82_qymc.Name = "textBox_ParkServer_DingZhi_JieKou82_qymc";
            this.textBox_ParkServer_DingZhi_JieKou82_qymc.Size = new System.Drawing.Size(253, 32);
            this.textBox_ParkServer_DingZhi_JieKou82_qymc.TabIndex = 196;
            // 
            // label428
            // 
            this.label428.AutoSize = true;
            this.label428.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label428.ForeColor = System.Drawing.Color.Black;
            this.label428.Location = new System.Drawing.Point(29, 165);
            this.label428.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label428.Name = "label428";
            this.label428.Size = new System.Drawing.Size(88, 25);
            this.label428.TabIndex = 195;
            this.label428.Text = "企业名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou82_qybh
            // 
            this.textBox_ParkServer_DingZhi_JieKou82_qybh.Location = new System.Drawing.Point(510, 124);
            this.textBox_ParkServer_DingZhi_JieKou82_qybh.Name = "textBox_ParkServer_DingZhi_JieKou82_qybh";
            this.textBox_ParkServer_DingZhi_JieKou82_qybh.Size = new System.Drawing.Size(210, 32);
            this.textBox_ParkServer_DingZhi_JieKou82_qybh.TabIndex = 194;
            // 
            // label429
            // 
            this.label429.AutoSize = true;
            this.label429.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label429.ForeColor = System.Drawing.Color.Black;
            this.label429.Location = new System.Drawing.Point(416, 127);
            this.label429.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label429.Name = "label429";
            this.label429.Size = new System.Drawing.Size(88, 25);
            this.label429.TabIndex = 193;
            this.label429.Text = "企业编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou82_pwd
            // 
            this.textBox_ParkServer_DingZhi_JieKou82_pwd.Location = new System.Drawing.Point(136, 124);
            this.textBox_ParkServer_DingZhi_JieKou82_pwd.Name = "textBox_ParkServer_DingZhi_JieKou82_pwd";
            this.textBox_ParkServer_DingZhi_JieKou82_pwd.Size = new System.Drawing.Size(253, 32);
            this.textBox_ParkServer_DingZhi_JieKou82_pwd.TabIndex = 192;
            // 
            // label430
            // 
            this.label430.AutoSize = true;
            this.label430.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label430.ForeColor = System.Drawing.Color.Black;
            this.label430.Location = new System.Drawing.Point(29, 127);
            this.label430.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label430.Name = "label430";
            this.label430.Size = new System.Drawing.Size(88, 25);
            this.label430.TabIndex = 191;
            this.label430.Text = "登录密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou82_userName
            // 
            this.textBox_ParkServer_DingZhi_JieKou82_userName.Location = new System.Drawing.Point(510, 81);
            this.textBox_ParkServer_DingZhi_JieKou82_userName.Name = "textBox_ParkServer_DingZhi_JieKou82_userName";
            this.textBox_ParkServer_DingZhi_JieKou82_userName.Size = new System.Drawing.Size(210, 32);
            this.textBox_ParkServer_DingZhi_JieKou82_userName.TabIndex = 190;
            // 
            // label431
            // 
            this.label431.AutoSize = true;
            this.label431.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label431.ForeColor = System.Drawing.Color.Black;
            this.label431.Location = new System.Drawing.Point(416, 84);
            this.label431.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label431.Name = "label431";
            this.label431.Size = new System.Drawing.Size(88, 25);
            this.label431.TabIndex = 189;
            this.label431.Text = "登录账号";
            // 
            // textBox_ParkServer_DingZhi_JieKou82_organ
            // 
            this.textBox_ParkServer_DingZhi_JieKou82_organ.Location = new System.Drawing.Point(136, 81);
            this.textBox_ParkServer_DingZhi_JieKou82_organ.Name = "textBox_ParkServer_DingZhi_JieKou82_organ";
            this.textBox_ParkServer_DingZhi_JieKou82_organ.Size = new System.Drawing.Size(253, 32);
            this.textBox_ParkServer_DingZhi_JieKou82_organ.TabIndex = 188;
            // 
            // label432
            // 
            this.label432.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label432.ForeColor = System.Drawing.Color.Black;
            this.label432.Location = new System.Drawing.Point(29, 72);
            this.label432.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label432.Name = "label432";
            this.label432.Size = new System.Drawing.Size(88, 57);
            this.label432.TabIndex = 187;
            this.label432.Text = "组织机构编码标识";
            // 
            // textBox_ParkServer_DingZhi_JieKou82_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou82_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou82_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou82_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou82_httpUrl.Size = new System.Drawing.Size(584, 32);
            this.textBox_ParkServer_DingZhi_JieKou82_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou82_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou82_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou82_Open.Location = new System.Drawing.Point(788, 38);
            this.checkBox_ParkServer_DingZhi_JieKou82_Open.Name = "checkBox_ParkServer_DingZhi_JieKou82_Open";
            this.checkBox_ParkServer_DingZhi_JieKou82_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou82_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou82_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou82_Open.UseVisualStyleBackColor = true;
            // 
            // label433
            // 
            this.label433.AutoSize = true;
            this.label433.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label433.ForeColor = System.Drawing.Color.Black;
            this.label433.Location = new System.Drawing.Point(29, 42);
            this.label433.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label433.Name = "label433";
            this.label433.Size = new System.Drawing.Size(88, 25);
            this.label433.TabIndex = 166;
            this.label433.Text = "接口地址";
            // 
            // groupBox91
            // 
            this.groupBox91.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou81_latitude);
            this.groupBox91.Controls.Add(this.label425);
            this.groupBox91.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou81_longitude);
            this.groupBox91.Controls.Add(this.label426);
            this.groupBox91.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou81_parkName);
            this.groupBox91.Controls.Add(this.label423);
            this.groupBox91.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou81_parkCode);
            this.groupBox91.Controls.Add(this.label424);
            this.groupBox91.Controls.Add(this.linkLabel24);
            this.groupBox91.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou81_secret);
            this.groupBox91.Controls.Add(this.label420);
            this.groupBox91.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou81_pno);
            this.groupBox91.Controls.Add(this.label421);
            this.groupBox91.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou81_httpUrl);
            this.groupBox91.Controls.Add(this.label422);
            this.groupBox91.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou81_Open);
            this.groupBox91.Location = new System.Drawing.Point(36, 238);
            this.groupBox91.Name = "groupBox91";
            this.groupBox91.Size = new System.Drawing.Size(1016, 201);
            this.groupBox91.TabIndex = 204;
            this.groupBox91.TabStop = false;
            this.groupBox91.Tag = "87";
            this.groupBox91.Text = "十堰智慧停车平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou81_latitude
            // 
            this.textBox_ParkServer_DingZhi_JieKou81_latitude.Location = new System.Drawing.Point(509, 157);
            this.textBox_ParkServer_DingZhi_JieKou81_latitude.Name = "textBox_ParkServer_DingZhi_JieKou81_latitude";
            this.textBox_ParkServer_DingZhi_JieKou81_latitude.Size = new System.Drawing.Size(210, 32);
            this.textBox_ParkServer_DingZhi_JieKou81_latitude.TabIndex = 190;
            // 
            // label425
            // 
            this.label425.AutoSize = true;
            this.label425.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label425.ForeColor = System.Drawing.Color.Black;
            this.label425.Location = new System.Drawing.Point(414, 160);
            this.label425.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label425.Name = "label425";
            this.label425.Size = new System.Drawing.Size(88, 25);
            this.label425.TabIndex = 189;
            this.label425.Text = "车场纬度";
            // 
            // textBox_ParkServer_DingZhi_JieKou81_longitude
            // 
            this.textBox_ParkServer_DingZhi_JieKou81_longitude.Location = new System.Drawing.Point(162, 157);
            this.textBox_ParkServer_DingZhi_JieKou81_longitude.Name = "textBox_ParkServer_DingZhi_JieKou81_longitude";
            this.textBox_ParkServer_DingZhi_JieKou81_longitude.Size = new System.Drawing.Size(226, 32);
            this.textBox_ParkServer_DingZhi_JieKou81_longitude.TabIndex = 188;
            // 
            // label426
            // 
            this.label426.AutoSize = true;
            this.label426.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label426.ForeColor = System.Drawing.Color.Black;
            this.label426.Location = new System.Drawing.Point(29, 160);
            this.label426.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label426.Name = "label426";
            this.label426.Size = new System.Drawing.Size(88, 25);
            this.label426.TabIndex = 187;
            this.label426.Text = "车场经度";
            // 
            // textBox_ParkServer_DingZhi_JieKou81_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou81_parkName.Location = new System.Drawing.Point(509, 119);
            this.textBox_ParkServer_DingZhi_JieKou81_parkName.Name = "textBox_ParkServer_DingZhi_JieKou81_parkName";
            this.textBox_ParkServer_DingZhi_JieKou81_parkName.Size = new System.Drawing.Size(210, 32);
            this.textBox_ParkServer_DingZhi_JieKou81_parkName.TabIndex = 186;
            // 
            // label423
            // 
            this.label423.AutoSize = true;
            this.label423.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label423.ForeColor = System.Drawing.Color.Black;
            this.label423.Location = new System.Drawing.Point(414, 122);
            this.label423.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label423.Name = "label423";
            this.label423.Size = new System.Drawing.Size(88, 25);
            this.label423.TabIndex = 185;
            this.label423.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou81_parkCode
            // 
            this.textBox_ParkServer_DingZhi_JieKou81_parkCode.Location = new System.Drawing.Point(162, 119);
            this.textBox_ParkServer_DingZhi_JieKou81_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou81_parkCode";
            this.textBox_ParkServer_DingZhi_JieKou81_parkCode.Size = new System.Drawing.Size(226, 32);
            this.textBox_ParkServer_DingZhi_JieKou81_parkCode.TabIndex = 184;
            // 
            // label424
            // 
            this.label424.AutoSize = true;
            this.label424.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label424.ForeColor = System.Drawing.Color.Black;
            this.label424.Location = new System.Drawing.Point(29, 122);
            this.label424.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label424.Name = "label424";
            this.label424.Size = new System.Drawing.Size(88, 25);
            this.label424.TabIndex = 183;
            this.label424.Text = "车场编号";
            // 
            // linkLabel24
            // 
            this.linkLabel24.AutoSize = true;
            this.linkLabel24.Location = new System.Drawing.Point(740, 84);
            this.linkLabel24.Name = "linkLabel24";
            this.linkLabel24.Size = new System.Drawing.Size(221, 25);
            this.linkLabel24.TabIndex = 182;
            this.linkLabel24.TabStop = true;
            this.linkLabel24.Text = "首次使用先上传车场信息";
            this.linkLabel24.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel24_LinkClicked);
            // 
            // textBox_ParkServer_DingZhi_JieKou81_secret
            // 
            this.textBox_ParkServer_DingZhi_JieKou81_secret.Location = new System.Drawing.Point(509, 81);
            this.textBox_ParkServer_DingZhi_JieKou81_secret.Name = "textBox_ParkServer_DingZhi_JieKou81_secret";
            this.textBox_ParkServer_DingZhi_JieKou81_secret.Size = new System.Drawing.Size(210, 32);
            this.textBox_ParkServer_DingZhi_JieKou81_secret.TabIndex = 181;
            // 
            // label420
            // 
            this.label420.AutoSize = true;
            this.label420.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label420.ForeColor = System.Drawing.Color.Black;
            this.label420.Location = new System.Drawing.Point(452, 84);
            this.label420.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label420.Name = "label420";
            this.label420.Size = new System.Drawing.Size(50, 25);
            this.label420.TabIndex = 180;
            this.label420.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou81_pno
            // 
            this.textBox_ParkServer_DingZhi_JieKou81_pno.Location = new System.Drawing.Point(162, 81);
            this.textBox_ParkServer_DingZhi_JieKou81_pno.Name = "textBox_ParkServer_DingZhi_JieKou81_pno";
            this.textBox_ParkServer_DingZhi_JieKou81_pno.Size = new System.Drawing.Size(226, 32);
            this.textBox_ParkServer_DingZhi_JieKou81_pno.TabIndex = 179;
            // 
            // label421
            // 
            this.label421.AutoSize = true;
            this.label421.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label421.ForeColor = System.Drawing.Color.Black;
            this.label421.Location = new System.Drawing.Point(29, 84);
            this.label421.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label421.Name = "label421";
            this.label421.Size = new System.Drawing.Size(124, 25);
            this.label421.TabIndex = 178;
            this.label421.Text = "平台编号pno";
            // 
            // textBox_ParkServer_DingZhi_JieKou81_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou81_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou81_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou81_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou81_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou81_httpUrl.TabIndex = 177;
            // 
            // label422
            // 
            this.label422.AutoSize = true;
            this.label422.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label422.ForeColor = System.Drawing.Color.Black;
            this.label422.Location = new System.Drawing.Point(29, 34);
            this.label422.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label422.Name = "label422";
            this.label422.Size = new System.Drawing.Size(126, 25);
            this.label422.TabIndex = 176;
            this.label422.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou81_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou81_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou81_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou81_Open.Name = "checkBox_ParkServer_DingZhi_JieKou81_Open";
            this.checkBox_ParkServer_DingZhi_JieKou81_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou81_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou81_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou81_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox89
            // 
            this.groupBox89.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou80_passWord);
            this.groupBox89.Controls.Add(this.label413);
            this.groupBox89.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou80_userName);
            this.groupBox89.Controls.Add(this.label415);
            this.groupBox89.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou80_httpUrl);
            this.groupBox89.Controls.Add(this.label412);
            this.groupBox89.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou80_Open);
            this.groupBox89.Location = new System.Drawing.Point(36, 96);
            this.groupBox89.Name = "groupBox89";
            this.groupBox89.Size = new System.Drawing.Size(1016, 136);
            this.groupBox89.TabIndex = 203;
            this.groupBox89.TabStop = false;
            this.groupBox89.Tag = "86";
            this.groupBox89.Text = "黄石多维接入网关http接入";
            // 
            // textBox_ParkServer_DingZhi_JieKou80_passWord
            // 
            this.textBox_ParkServer_DingZhi_JieKou80_passWord.Location = new System.Drawing.Point(509, 81);
            this.textBox_ParkServer_DingZhi_JieKou80_passWord.Name = "textBox_ParkServer_DingZhi_JieKou80_passWord";
            this.textBox_ParkServer_DingZhi_JieKou80_passWord.Size = new System.Drawing.Size(210, 32);
            this.textBox_ParkServer_DingZhi_JieKou80_passWord.TabIndex = 181;
            // 
            // label413
            // 
            this.label413.AutoSize = true;
            this.label413.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label413.ForeColor = System.Drawing.Color.Black;
            this.label413.Location = new System.Drawing.Point(452, 84);
            this.label413.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label413.Name = "label413";
            this.label413.Size = new System.Drawing.Size(50, 25);
            this.label413.TabIndex = 180;
            this.label413.Text = "密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou80_userName
            // 
            this.textBox_ParkServer_DingZhi_JieKou80_userName.Location = new System.Drawing.Point(162, 81);
            this.textBox_ParkServer_DingZhi_JieKou80_userName.Name = "textBox_ParkServer_DingZhi_JieKou80_userName";
            this.textBox_ParkServer_DingZhi_JieKou80_userName.Size = new System.Drawing.Size(226, 32);
            this.textBox_ParkServer_DingZhi_JieKou80_userName.TabIndex = 179;
            // 
            // label415
            // 
            this.label415.AutoSize = true;
            this.label415.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label415.ForeColor = System.Drawing.Color.Black;
            this.label415.Location = new System.Drawing.Point(44, 84);
            this.label415.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label415.Name = "label415";
            this.label415.Size = new System.Drawing.Size(69, 25);
            this.label415.TabIndex = 178;
            this.label415.Text = "用户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou80_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou80_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou80_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou80_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou80_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou80_httpUrl.TabIndex = 177;
            // 
            // label412
            // 
            this.label412.AutoSize = true;
            this.label412.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label412.ForeColor = System.Drawing.Color.Black;
            this.label412.Location = new System.Drawing.Point(29, 34);
            this.label412.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label412.Name = "label412";
            this.label412.Size = new System.Drawing.Size(126, 25);
            this.label412.TabIndex = 176;
            this.label412.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou80_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou80_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou80_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou80_Open.Name = "checkBox_ParkServer_DingZhi_JieKou80_Open";
            this.checkBox_ParkServer_DingZhi_JieKou80_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou80_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou80_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou80_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox88
            // 
            this.groupBox88.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou79_httpUrl);
            this.groupBox88.Controls.Add(this.label414);
            this.groupBox88.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou79_Open);
            this.groupBox88.Location = new System.Drawing.Point(36, 6);
            this.groupBox88.Name = "groupBox88";
            this.groupBox88.Size = new System.Drawing.Size(1016, 84);
            this.groupBox88.TabIndex = 202;
            this.groupBox88.TabStop = false;
            this.groupBox88.Tag = "85";
            this.groupBox88.Text = "示例企业超低排放管控一体化平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou79_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou79_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou79_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou79_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou79_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou79_httpUrl.TabIndex = 177;
            // 
            // label414
            // 
            this.label414.AutoSize = true;
            this.label414.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label414.ForeColor = System.Drawing.Color.Black;
            this.label414.Location = new System.Drawing.Point(29, 34);
            this.label414.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label414.Name = "label414";
            this.label414.Size = new System.Drawing.Size(126, 25);
            this.label414.TabIndex = 176;
            this.label414.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou79_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou79_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou79_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou79_Open.Name = "checkBox_ParkServer_DingZhi_JieKou79_Open";
            this.checkBox_ParkServer_DingZhi_JieKou79_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou79_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou79_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou79_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage101
            // 
            this.tabPage101.Controls.Add(this.groupBox86);
            this.tabPage101.Location = new System.Drawing.Point(4, 178);
            this.tabPage101.Name = "tabPage101";
            this.tabPage101.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage101.Size = new System.Drawing.Size(1106, 527);
            this.tabPage101.TabIndex = 30;
            this.tabPage101.Text = "接口对接101";
            this.tabPage101.UseVisualStyleBackColor = true;
            // 
            // groupBox86
            // 
            this.groupBox86.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_parkName);
            this.groupBox86.Controls.Add(this.label419);
            this.groupBox86.Controls.Add(this.label418);
            this.groupBox86.Controls.Add(this.groupBox90);
            this.groupBox86.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou77_fixNum);
            this.groupBox86.Controls.Add(this.button1);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_CurrNumber);
            this.groupBox86.Controls.Add(this.label411);
            this.groupBox86.Controls.Add(this.linkLabel20);
            this.groupBox86.Controls.Add(this.linkLabel19);
            this.groupBox86.Controls.Add(this.linkLabel18);
            this.groupBox86.Controls.Add(this.linkLabel17);
            this.groupBox86.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou77_auto);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_number);
            this.groupBox86.Controls.Add(this.label404);
            this.groupBox86.Controls.Add(this.linkLabel16);
            this.groupBox86.Controls.Add(this.linkLabel15);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_parkCode);
            this.groupBox86.Controls.Add(this.label402);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_grant_type);
            this.groupBox86.Controls.Add(this.label403);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_scope);
            this.groupBox86.Controls.Add(this.label401);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_bizId);
            this.groupBox86.Controls.Add(this.label397);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_clientSecret);
            this.groupBox86.Controls.Add(this.label398);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_clientId);
            this.groupBox86.Controls.Add(this.label399);
            this.groupBox86.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_httpUrl);
            this.groupBox86.Controls.Add(this.label400);
            this.groupBox86.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou77_Open);
            this.groupBox86.Location = new System.Drawing.Point(36, 19);
            this.groupBox86.Name = "groupBox86";
            this.groupBox86.Size = new System.Drawing.Size(1016, 596);
            this.groupBox86.TabIndex = 203;
            this.groupBox86.TabStop = false;
            this.groupBox86.Tag = "10000";
            this.groupBox86.Text = "北京市区级停车资源管理平台(2023-07-26-V3.0)";
            // 
            // checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate
            // 
            this.checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.Location = new System.Drawing.Point(787, 226);
            this.checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.Name = "checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate";
            this.checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.Size = new System.Drawing.Size(186, 29);
            this.checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.TabIndex = 220;
            this.checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.Text = "是否补传虚假车牌";
            this.checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.UseVisualStyleBackColor = true;
            // 
            // textBox_ParkServer_DingZhi_JieKou77_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_parkName.Location = new System.Drawing.Point(162, 223);
            this.textBox_ParkServer_DingZhi_JieKou77_parkName.Name = "textBox_ParkServer_DingZhi_JieKou77_parkName";
            this.textBox_ParkServer_DingZhi_JieKou77_parkName.Size = new System.Drawing.Size(579, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_parkName.TabIndex = 219;
            // 
            // label419
            // 
            this.label419.AutoSize = true;
            this.label419.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label419.ForeColor = System.Drawing.Color.Black;
            this.label419.Location = new System.Drawing.Point(30, 226);
            this.label419.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label419.Name = "label419";
            this.label419.Size = new System.Drawing.Size(88, 25);
            this.label419.TabIndex = 218;
            this.label419.Text = "车场名称";
            // 
            // label418
            // 
            this.label418.AutoSize = true;
            this.label418.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label418.ForeColor = System.Drawing.Color.Red;
            this.label418.Location = new System.Drawing.Point(29, 38);
            this.label418.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label418.Name = "label418";
            this.label418.Size = new System.Drawing.Size(791, 25);
            this.label418.TabIndex = 217;
            this.label418.Text = "适用范围：丰台区、经开区、房山区、顺义区、门头沟区、密云区、延庆区、怀柔区、平谷区";
            // 
            // groupBox90
            // 
            this.groupBox90.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_organizationName);
            this.groupBox90.Controls.Add(this.label416);
            this.groupBox90.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou77_organizationNo);
            this.groupBox90.Controls.Add(this.label417);
            this.groupBox90.Controls.Add(this.linkLabel23);
            this.groupBox90.Controls.Add(this.linkLabel22);
            this.groupBox90.Controls.Add(this.linkLabel21);
            this.groupBox90.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou77_shijingshan);
            this.groupBox90.Location = new System.Drawing.Point(33, 356);
            this.groupBox90.Name = "groupBox90";
            this.groupBox90.Size = new System.Drawing.Size(956, 130);
            this.groupBox90.TabIndex = 216;
            this.groupBox90.TabStop = false;
            this.groupBox90.Text = "石景山区-(区级平台接口规范V2.4)";
            // 
            // textBox_ParkServer_DingZhi_JieKou77_organizationName
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_organizationName.Location = new System.Drawing.Point(571, 75);
            this.textBox_ParkServer_DingZhi_JieKou77_organizationName.Name = "textBox_ParkServer_DingZhi_JieKou77_organizationName";
            this.textBox_ParkServer_DingZhi_JieKou77_organizationName.Size = new System.Drawing.Size(302, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_organizationName.TabIndex = 223;
            // 
            // label416
            // 
            this.label416.AutoSize = true;
            this.label416.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label416.ForeColor = System.Drawing.Color.Black;
            this.label416.Location = new System.Drawing.Point(438, 78);
            this.label416.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label416.Name = "label416";
            this.label416.Size = new System.Drawing.Size(126, 25);
            this.label416.TabIndex = 222;
            this.label416.Text = "运营企业名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou77_organizationNo
            // 
            this.textBox_ParkServer_DingZhi_JieKou77_organizationNo.Location = new System.Drawing.Point(165, 75);
            this.textBox_ParkServer_DingZhi_JieKou77_organizationNo.Name = "textBox_ParkServer_DingZhi_JieKou77_organizationNo";
            this.textBox_ParkServer_DingZhi_JieKou77_organizationNo.Size = new System.Drawing.Size(266, 32);
            this.textBox_ParkServer_DingZhi_JieKou77_organizationNo.TabIndex = 221;
            // 
            // label417
            // 
            this.label417.AutoSize = true;
            this.label417.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label417.ForeColor = System.Drawing.Color.Black;
            this.label417.Location = new System.Drawing.Point(33, 78);
            this.label417.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label417.Name = "label417";
            this.label417.Size = new System.Drawing.Size(126, 25);
            this.label417.TabIndex = 220;
            this.label417.Text = "运营企业编号";
            // 
            // linkLabel23
            // 
            this.linkLabel23.AutoSize = true;
            this.linkLabel23.Location = new System.Drawing.Point(586, 40);
            this.linkLabel23.Name = "linkLabel23";
            this.linkLabel23.Size = new System.Drawing.Size(164, 25);
            this.linkLabel23.TabIndex = 219;
            this.linkLabel23.TabStop = true;
            this.linkLabel23.Text = "上传收费标准清单";
            this.linkLabel23.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel23_LinkClicked);
            // 
            // linkLabel22
            // 
            this.linkLabel22.AutoSize = true;
        }
    }
}
