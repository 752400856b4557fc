namespace Park_manage.park.parkSetting
{
    partial class Form_ParkSetting2
    {
        private void InitializeComponentPart11()
        {
            this.groupBox67.Controls.Add(this.label329);
            this.groupBox67.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou59_longitude);
            this.groupBox67.Controls.Add(this.label330);
            this.groupBox67.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou59_parkName);
            this.groupBox67.Controls.Add(this.label328);
            this.groupBox67.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou59_tenantId);
            this.groupBox67.Controls.Add(this.label327);
            this.groupBox67.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou59_privateKey);
            this.groupBox67.Controls.Add(this.label324);
            this.groupBox67.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou59_parkCode);
            this.groupBox67.Controls.Add(this.label325);
            this.groupBox67.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou59_httpUrl);
            this.groupBox67.Controls.Add(this.label326);
            this.groupBox67.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou59_Open);
            this.groupBox67.Location = new System.Drawing.Point(34, 18);
            this.groupBox67.Name = "groupBox67";
            this.groupBox67.Size = new System.Drawing.Size(1016, 294);
            this.groupBox67.TabIndex = 189;
            this.groupBox67.TabStop = false;
            this.groupBox67.Tag = "65";
            this.groupBox67.Text = "黄石停车综合管理云平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou59_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou59_appId.Location = new System.Drawing.Point(608, 107);
            this.textBox_ParkServer_DingZhi_JieKou59_appId.Name = "textBox_ParkServer_DingZhi_JieKou59_appId";
            this.textBox_ParkServer_DingZhi_JieKou59_appId.Size = new System.Drawing.Size(346, 32);
            this.textBox_ParkServer_DingZhi_JieKou59_appId.TabIndex = 208;
            // 
            // label331
            // 
            this.label331.AutoSize = true;
            this.label331.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label331.ForeColor = System.Drawing.Color.Black;
            this.label331.Location = new System.Drawing.Point(508, 110);
            this.label331.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label331.Name = "label331";
            this.label331.Size = new System.Drawing.Size(65, 25);
            this.label331.TabIndex = 207;
            this.label331.Text = "appId";
            // 
            // textBox_ParkServer_DingZhi_JieKou59_latitude
            // 
            this.textBox_ParkServer_DingZhi_JieKou59_latitude.Location = new System.Drawing.Point(162, 145);
            this.textBox_ParkServer_DingZhi_JieKou59_latitude.Name = "textBox_ParkServer_DingZhi_JieKou59_latitude";
            this.textBox_ParkServer_DingZhi_JieKou59_latitude.Size = new System.Drawing.Size(311, 32);
            this.textBox_ParkServer_DingZhi_JieKou59_latitude.TabIndex = 206;
            // 
            // label329
            // 
            this.label329.AutoSize = true;
            this.label329.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label329.ForeColor = System.Drawing.Color.Black;
            this.label329.Location = new System.Drawing.Point(29, 148);
            this.label329.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label329.Name = "label329";
            this.label329.Size = new System.Drawing.Size(88, 25);
            this.label329.TabIndex = 205;
            this.label329.Text = "车场纬度";
            // 
            // textBox_ParkServer_DingZhi_JieKou59_longitude
            // 
            this.textBox_ParkServer_DingZhi_JieKou59_longitude.Location = new System.Drawing.Point(608, 145);
            this.textBox_ParkServer_DingZhi_JieKou59_longitude.Name = "textBox_ParkServer_DingZhi_JieKou59_longitude";
            this.textBox_ParkServer_DingZhi_JieKou59_longitude.Size = new System.Drawing.Size(346, 32);
            this.textBox_ParkServer_DingZhi_JieKou59_longitude.TabIndex = 204;
            // 
            // label330
            // 
            this.label330.AutoSize = true;
            this.label330.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label330.ForeColor = System.Drawing.Color.Black;
            this.label330.Location = new System.Drawing.Point(487, 148);
            this.label330.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label330.Name = "label330";
            this.label330.Size = new System.Drawing.Size(88, 25);
            this.label330.TabIndex = 203;
            this.label330.Text = "车场经度";
            // 
            // textBox_ParkServer_DingZhi_JieKou59_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou59_parkName.Location = new System.Drawing.Point(162, 107);
            this.textBox_ParkServer_DingZhi_JieKou59_parkName.Name = "textBox_ParkServer_DingZhi_JieKou59_parkName";
            this.textBox_ParkServer_DingZhi_JieKou59_parkName.Size = new System.Drawing.Size(311, 32);
            this.textBox_ParkServer_DingZhi_JieKou59_parkName.TabIndex = 185;
            // 
            // label328
            // 
            this.label328.AutoSize = true;
            this.label328.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label328.ForeColor = System.Drawing.Color.Black;
            this.label328.Location = new System.Drawing.Point(29, 110);
            this.label328.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label328.Name = "label328";
            this.label328.Size = new System.Drawing.Size(88, 25);
            this.label328.TabIndex = 184;
            this.label328.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou59_tenantId
            // 
            this.textBox_ParkServer_DingZhi_JieKou59_tenantId.Location = new System.Drawing.Point(608, 69);
            this.textBox_ParkServer_DingZhi_JieKou59_tenantId.Name = "textBox_ParkServer_DingZhi_JieKou59_tenantId";
            this.textBox_ParkServer_DingZhi_JieKou59_tenantId.Size = new System.Drawing.Size(346, 32);
            this.textBox_ParkServer_DingZhi_JieKou59_tenantId.TabIndex = 183;
            // 
            // label327
            // 
            this.label327.AutoSize = true;
            this.label327.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label327.ForeColor = System.Drawing.Color.Black;
            this.label327.Location = new System.Drawing.Point(508, 72);
            this.label327.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label327.Name = "label327";
            this.label327.Size = new System.Drawing.Size(67, 25);
            this.label327.TabIndex = 182;
            this.label327.Text = "租户id";
            // 
            // textBox_ParkServer_DingZhi_JieKou59_privateKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou59_privateKey.Location = new System.Drawing.Point(162, 183);
            this.textBox_ParkServer_DingZhi_JieKou59_privateKey.MaxLength = 327670000;
            this.textBox_ParkServer_DingZhi_JieKou59_privateKey.Multiline = true;
            this.textBox_ParkServer_DingZhi_JieKou59_privateKey.Name = "textBox_ParkServer_DingZhi_JieKou59_privateKey";
            this.textBox_ParkServer_DingZhi_JieKou59_privateKey.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_ParkServer_DingZhi_JieKou59_privateKey.Size = new System.Drawing.Size(792, 102);
            this.textBox_ParkServer_DingZhi_JieKou59_privateKey.TabIndex = 181;
            // 
            // label324
            // 
            this.label324.AutoSize = true;
            this.label324.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label324.ForeColor = System.Drawing.Color.Black;
            this.label324.Location = new System.Drawing.Point(29, 186);
            this.label324.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label324.Name = "label324";
            this.label324.Size = new System.Drawing.Size(86, 25);
            this.label324.TabIndex = 180;
            this.label324.Text = "RSA私钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou59_parkCode
            // 
            this.textBox_ParkServer_DingZhi_JieKou59_parkCode.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou59_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou59_parkCode";
            this.textBox_ParkServer_DingZhi_JieKou59_parkCode.Size = new System.Drawing.Size(311, 32);
            this.textBox_ParkServer_DingZhi_JieKou59_parkCode.TabIndex = 179;
            // 
            // label325
            // 
            this.label325.AutoSize = true;
            this.label325.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label325.ForeColor = System.Drawing.Color.Black;
            this.label325.Location = new System.Drawing.Point(29, 72);
            this.label325.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label325.Name = "label325";
            this.label325.Size = new System.Drawing.Size(88, 25);
            this.label325.TabIndex = 178;
            this.label325.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou59_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou59_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou59_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou59_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou59_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou59_httpUrl.TabIndex = 177;
            // 
            // label326
            // 
            this.label326.AutoSize = true;
            this.label326.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label326.ForeColor = System.Drawing.Color.Black;
            this.label326.Location = new System.Drawing.Point(29, 34);
            this.label326.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label326.Name = "label326";
            this.label326.Size = new System.Drawing.Size(126, 25);
            this.label326.TabIndex = 176;
            this.label326.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou59_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou59_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou59_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou59_Open.Name = "checkBox_ParkServer_DingZhi_JieKou59_Open";
            this.checkBox_ParkServer_DingZhi_JieKou59_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou59_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou59_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou59_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage32
            // 
            this.tabPage32.Controls.Add(this.groupBox73);
            this.tabPage32.Controls.Add(this.groupBox72);
            this.tabPage32.Controls.Add(this.groupBox71);
            this.tabPage32.Controls.Add(this.groupBox70);
            this.tabPage32.Location = new System.Drawing.Point(4, 178);
            this.tabPage32.Name = "tabPage32";
            this.tabPage32.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage32.Size = new System.Drawing.Size(1106, 527);
            this.tabPage32.TabIndex = 24;
            this.tabPage32.Text = "接口对接18";
            this.tabPage32.UseVisualStyleBackColor = true;
            // 
            // groupBox73
            // 
            this.groupBox73.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou65_parkId);
            this.groupBox73.Controls.Add(this.label356);
            this.groupBox73.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou65_appSecret);
            this.groupBox73.Controls.Add(this.label351);
            this.groupBox73.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou65_appId);
            this.groupBox73.Controls.Add(this.label352);
            this.groupBox73.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou65_httpUrl);
            this.groupBox73.Controls.Add(this.label353);
            this.groupBox73.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou65_Open);
            this.groupBox73.Location = new System.Drawing.Point(37, 473);
            this.groupBox73.Name = "groupBox73";
            this.groupBox73.Size = new System.Drawing.Size(1016, 154);
            this.groupBox73.TabIndex = 196;
            this.groupBox73.TabStop = false;
            this.groupBox73.Tag = "71";
            this.groupBox73.Text = "安荣信数采平台台账上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou65_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou65_parkId.Location = new System.Drawing.Point(162, 107);
            this.textBox_ParkServer_DingZhi_JieKou65_parkId.Name = "textBox_ParkServer_DingZhi_JieKou65_parkId";
            this.textBox_ParkServer_DingZhi_JieKou65_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou65_parkId.TabIndex = 193;
            // 
            // label356
            // 
            this.label356.AutoSize = true;
            this.label356.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label356.ForeColor = System.Drawing.Color.Black;
            this.label356.Location = new System.Drawing.Point(30, 110);
            this.label356.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label356.Name = "label356";
            this.label356.Size = new System.Drawing.Size(70, 25);
            this.label356.TabIndex = 192;
            this.label356.Text = "门禁ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou65_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou65_appSecret.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou65_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou65_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou65_appSecret.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou65_appSecret.TabIndex = 191;
            // 
            // label351
            // 
            this.label351.AutoSize = true;
            this.label351.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label351.ForeColor = System.Drawing.Color.Black;
            this.label351.Location = new System.Drawing.Point(372, 72);
            this.label351.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label351.Name = "label351";
            this.label351.Size = new System.Drawing.Size(104, 25);
            this.label351.TabIndex = 190;
            this.label351.Text = "appSecret";
            // 
            // textBox_ParkServer_DingZhi_JieKou65_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou65_appId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou65_appId.Name = "textBox_ParkServer_DingZhi_JieKou65_appId";
            this.textBox_ParkServer_DingZhi_JieKou65_appId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou65_appId.TabIndex = 189;
            // 
            // label352
            // 
            this.label352.AutoSize = true;
            this.label352.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label352.ForeColor = System.Drawing.Color.Black;
            this.label352.Location = new System.Drawing.Point(30, 72);
            this.label352.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label352.Name = "label352";
            this.label352.Size = new System.Drawing.Size(65, 25);
            this.label352.TabIndex = 188;
            this.label352.Text = "appId";
            // 
            // textBox_ParkServer_DingZhi_JieKou65_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou65_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou65_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou65_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou65_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou65_httpUrl.TabIndex = 177;
            // 
            // label353
            // 
            this.label353.AutoSize = true;
            this.label353.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label353.ForeColor = System.Drawing.Color.Black;
            this.label353.Location = new System.Drawing.Point(29, 34);
            this.label353.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label353.Name = "label353";
            this.label353.Size = new System.Drawing.Size(126, 25);
            this.label353.TabIndex = 176;
            this.label353.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou65_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou65_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou65_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou65_Open.Name = "checkBox_ParkServer_DingZhi_JieKou65_Open";
            this.checkBox_ParkServer_DingZhi_JieKou65_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou65_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou65_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou65_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox72
            // 
            this.groupBox72.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou64_sectionId);
            this.groupBox72.Controls.Add(this.label349);
            this.groupBox72.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou64_unionName);
            this.groupBox72.Controls.Add(this.label348);
            this.groupBox72.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou64_parkId);
            this.groupBox72.Controls.Add(this.label345);
            this.groupBox72.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou64_httpUrl);
            this.groupBox72.Controls.Add(this.label346);
            this.groupBox72.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou64_Open);
            this.groupBox72.Location = new System.Drawing.Point(37, 315);
            this.groupBox72.Name = "groupBox72";
            this.groupBox72.Size = new System.Drawing.Size(1016, 152);
            this.groupBox72.TabIndex = 195;
            this.groupBox72.TabStop = false;
            this.groupBox72.Tag = "70";
            this.groupBox72.Text = "示例高铁工区 ";
            // 
            // textBox_ParkServer_DingZhi_JieKou64_sectionId
            // 
            this.textBox_ParkServer_DingZhi_JieKou64_sectionId.Location = new System.Drawing.Point(162, 108);
            this.textBox_ParkServer_DingZhi_JieKou64_sectionId.Name = "textBox_ParkServer_DingZhi_JieKou64_sectionId";
            this.textBox_ParkServer_DingZhi_JieKou64_sectionId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou64_sectionId.TabIndex = 193;
            // 
            // label349
            // 
            this.label349.AutoSize = true;
            this.label349.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label349.ForeColor = System.Drawing.Color.Black;
            this.label349.Location = new System.Drawing.Point(30, 111);
            this.label349.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label349.Name = "label349";
            this.label349.Size = new System.Drawing.Size(96, 25);
            this.label349.TabIndex = 192;
            this.label349.Text = "sectionId";
            // 
            // textBox_ParkServer_DingZhi_JieKou64_unionName
            // 
            this.textBox_ParkServer_DingZhi_JieKou64_unionName.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou64_unionName.Name = "textBox_ParkServer_DingZhi_JieKou64_unionName";
            this.textBox_ParkServer_DingZhi_JieKou64_unionName.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou64_unionName.TabIndex = 191;
            // 
            // label348
            // 
            this.label348.AutoSize = true;
            this.label348.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label348.ForeColor = System.Drawing.Color.Black;
            this.label348.Location = new System.Drawing.Point(384, 72);
            this.label348.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label348.Name = "label348";
            this.label348.Size = new System.Drawing.Size(88, 25);
            this.label348.TabIndex = 190;
            this.label348.Text = "厂商名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou64_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou64_parkId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou64_parkId.Name = "textBox_ParkServer_DingZhi_JieKou64_parkId";
            this.textBox_ParkServer_DingZhi_JieKou64_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou64_parkId.TabIndex = 189;
            // 
            // label345
            // 
            this.label345.AutoSize = true;
            this.label345.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label345.ForeColor = System.Drawing.Color.Black;
            this.label345.Location = new System.Drawing.Point(30, 72);
            this.label345.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label345.Name = "label345";
            this.label345.Size = new System.Drawing.Size(70, 25);
            this.label345.TabIndex = 188;
            this.label345.Text = "项目ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou64_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou64_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou64_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou64_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou64_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou64_httpUrl.TabIndex = 177;
            // 
            // label346
            // 
            this.label346.AutoSize = true;
            this.label346.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label346.ForeColor = System.Drawing.Color.Black;
            this.label346.Location = new System.Drawing.Point(29, 34);
            this.label346.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label346.Name = "label346";
            this.label346.Size = new System.Drawing.Size(126, 25);
            this.label346.TabIndex = 176;
            this.label346.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou64_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou64_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou64_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou64_Open.Name = "checkBox_ParkServer_DingZhi_JieKou64_Open";
            this.checkBox_ParkServer_DingZhi_JieKou64_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou64_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou64_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou64_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox71
            // 
            this.groupBox71.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou63_token);
            this.groupBox71.Controls.Add(this.label344);
            this.groupBox71.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou63_httpUrl);
            this.groupBox71.Controls.Add(this.label347);
            this.groupBox71.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou63_Open);
            this.groupBox71.Location = new System.Drawing.Point(37, 198);
            this.groupBox71.Name = "groupBox71";
            this.groupBox71.Size = new System.Drawing.Size(1016, 111);
            this.groupBox71.TabIndex = 194;
            this.groupBox71.TabStop = false;
            this.groupBox71.Tag = "69";
            this.groupBox71.Text = "示例水质净化厂进出记录上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou63_token
            // 
            this.textBox_ParkServer_DingZhi_JieKou63_token.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou63_token.Name = "textBox_ParkServer_DingZhi_JieKou63_token";
            this.textBox_ParkServer_DingZhi_JieKou63_token.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou63_token.TabIndex = 189;
            // 
            // label344
            // 
            this.label344.AutoSize = true;
            this.label344.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label344.ForeColor = System.Drawing.Color.Black;
            this.label344.Location = new System.Drawing.Point(30, 72);
            this.label344.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label344.Name = "label344";
            this.label344.Size = new System.Drawing.Size(68, 25);
            this.label344.TabIndex = 188;
            this.label344.Text = "Token";
            // 
            // textBox_ParkServer_DingZhi_JieKou63_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou63_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou63_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou63_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou63_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou63_httpUrl.TabIndex = 177;
            // 
            // label347
            // 
            this.label347.AutoSize = true;
            this.label347.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label347.ForeColor = System.Drawing.Color.Black;
            this.label347.Location = new System.Drawing.Point(29, 34);
            this.label347.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label347.Name = "label347";
            this.label347.Size = new System.Drawing.Size(126, 25);
            this.label347.TabIndex = 176;
            this.label347.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou63_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou63_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou63_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou63_Open.Name = "checkBox_ParkServer_DingZhi_JieKou63_Open";
            this.checkBox_ParkServer_DingZhi_JieKou63_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou63_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou63_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou63_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox70
            // 
            this.groupBox70.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou62_pwd);
            this.groupBox70.Controls.Add(this.label342);
            this.groupBox70.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou62_user);
            this.groupBox70.Controls.Add(this.label340);
            this.groupBox70.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou62_parkCode);
            this.groupBox70.Controls.Add(this.label338);
            this.groupBox70.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou62_httpUrl);
            this.groupBox70.Controls.Add(this.label339);
            this.groupBox70.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou62_Open);
            this.groupBox70.Location = new System.Drawing.Point(37, 19);
            this.groupBox70.Name = "groupBox70";
            this.groupBox70.Size = new System.Drawing.Size(1016, 162);
            this.groupBox70.TabIndex = 193;
            this.groupBox70.TabStop = false;
            this.groupBox70.Tag = "68";
            this.groupBox70.Text = "淮优出行智慧停车平台接入";
            // 
            // textBox_ParkServer_DingZhi_JieKou62_pwd
            // 
            this.textBox_ParkServer_DingZhi_JieKou62_pwd.Location = new System.Drawing.Point(162, 115);
            this.textBox_ParkServer_DingZhi_JieKou62_pwd.Name = "textBox_ParkServer_DingZhi_JieKou62_pwd";
            this.textBox_ParkServer_DingZhi_JieKou62_pwd.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou62_pwd.TabIndex = 189;
            // 
            // label342
            // 
            this.label342.AutoSize = true;
            this.label342.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label342.ForeColor = System.Drawing.Color.Black;
            this.label342.Location = new System.Drawing.Point(30, 118);
            this.label342.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label342.Name = "label342";
            this.label342.Size = new System.Drawing.Size(50, 25);
            this.label342.TabIndex = 188;
            this.label342.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou62_user
            // 
            this.textBox_ParkServer_DingZhi_JieKou62_user.Location = new System.Drawing.Point(483, 74);
            this.textBox_ParkServer_DingZhi_JieKou62_user.Name = "textBox_ParkServer_DingZhi_JieKou62_user";
            this.textBox_ParkServer_DingZhi_JieKou62_user.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou62_user.TabIndex = 187;
            // 
            // label340
            // 
            this.label340.AutoSize = true;
            this.label340.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label340.ForeColor = System.Drawing.Color.Black;
            this.label340.Location = new System.Drawing.Point(384, 77);
            this.label340.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label340.Name = "label340";
            this.label340.Size = new System.Drawing.Size(50, 25);
            this.label340.TabIndex = 186;
            this.label340.Text = "账号";
            // 
            // textBox_ParkServer_DingZhi_JieKou62_parkCode
            // 
            this.textBox_ParkServer_DingZhi_JieKou62_parkCode.Location = new System.Drawing.Point(162, 74);
            this.textBox_ParkServer_DingZhi_JieKou62_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou62_parkCode";
            this.textBox_ParkServer_DingZhi_JieKou62_parkCode.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou62_parkCode.TabIndex = 185;
            // 
            // label338
            // 
            this.label338.AutoSize = true;
            this.label338.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label338.ForeColor = System.Drawing.Color.Black;
            this.label338.Location = new System.Drawing.Point(30, 77);
            this.label338.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label338.Name = "label338";
            this.label338.Size = new System.Drawing.Size(88, 25);
            this.label338.TabIndex = 184;
            this.label338.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou62_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou62_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou62_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou62_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou62_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou62_httpUrl.TabIndex = 177;
            // 
            // label339
            // 
            this.label339.AutoSize = true;
            this.label339.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label339.ForeColor = System.Drawing.Color.Black;
            this.label339.Location = new System.Drawing.Point(29, 34);
            this.label339.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label339.Name = "label339";
            this.label339.Size = new System.Drawing.Size(126, 25);
            this.label339.TabIndex = 176;
            this.label339.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou62_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou62_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou62_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou62_Open.Name = "checkBox_ParkServer_DingZhi_JieKou62_Open";
            this.checkBox_ParkServer_DingZhi_JieKou62_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou62_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou62_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou62_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage33
            // 
            this.tabPage33.Controls.Add(this.groupBox77);
            this.tabPage33.Controls.Add(this.groupBox76);
            this.tabPage33.Controls.Add(this.groupBox75);
            this.tabPage33.Controls.Add(this.groupBox74);
            this.tabPage33.Location = new System.Drawing.Point(4, 178);
            this.tabPage33.Name = "tabPage33";
            this.tabPage33.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage33.Size = new System.Drawing.Size(1106, 527);
            this.tabPage33.TabIndex = 25;
            this.tabPage33.Text = "接口对接19";
            this.tabPage33.UseVisualStyleBackColor = true;
            // 
            // groupBox77
            // 
            this.groupBox77.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou69_parkId);
            this.groupBox77.Controls.Add(this.label369);
            this.groupBox77.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou69_httpUrl);
            this.groupBox77.Controls.Add(this.label370);
            this.groupBox77.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou69_Open);
            this.groupBox77.Location = new System.Drawing.Point(41, 530);
            this.groupBox77.Name = "groupBox77";
            this.groupBox77.Size = new System.Drawing.Size(1016, 109);
            this.groupBox77.TabIndex = 200;
            this.groupBox77.TabStop = false;
            this.groupBox77.Tag = "75";
            this.groupBox77.Text = "示例水泥超低排放平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou69_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou69_parkId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou69_parkId.Name = "textBox_ParkServer_DingZhi_JieKou69_parkId";
            this.textBox_ParkServer_DingZhi_JieKou69_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou69_parkId.TabIndex = 189;
            // 
            // label369
            // 
            this.label369.AutoSize = true;
            this.label369.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label369.ForeColor = System.Drawing.Color.Black;
            this.label369.Location = new System.Drawing.Point(30, 72);
            this.label369.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label369.Name = "label369";
            this.label369.Size = new System.Drawing.Size(88, 25);
            this.label369.TabIndex = 188;
            this.label369.Text = "门禁编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou69_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou69_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou69_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou69_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou69_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou69_httpUrl.TabIndex = 177;
            // 
            // label370
            // 
            this.label370.AutoSize = true;
            this.label370.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label370.ForeColor = System.Drawing.Color.Black;
            this.label370.Location = new System.Drawing.Point(29, 34);
            this.label370.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label370.Name = "label370";
            this.label370.Size = new System.Drawing.Size(126, 25);
            this.label370.TabIndex = 176;
            this.label370.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou69_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou69_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou69_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou69_Open.Name = "checkBox_ParkServer_DingZhi_JieKou69_Open";
            this.checkBox_ParkServer_DingZhi_JieKou69_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou69_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou69_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou69_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox76
            // 
            this.groupBox76.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou68_parkId);
            this.groupBox76.Controls.Add(this.label366);
            this.groupBox76.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou68_appSecret);
            this.groupBox76.Controls.Add(this.label363);
            this.groupBox76.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou68_appId);
            this.groupBox76.Controls.Add(this.label364);
            this.groupBox76.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou68_httpUrl);
            this.groupBox76.Controls.Add(this.label365);
            this.groupBox76.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou68_Open);
            this.groupBox76.Location = new System.Drawing.Point(41, 363);
            this.groupBox76.Name = "groupBox76";
            this.groupBox76.Size = new System.Drawing.Size(1016, 163);
            this.groupBox76.TabIndex = 199;
            this.groupBox76.TabStop = false;
            this.groupBox76.Tag = "74";
            this.groupBox76.Text = "河北优孚余位同步";
            // 
            // textBox_ParkServer_DingZhi_JieKou68_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou68_parkId.Location = new System.Drawing.Point(162, 107);
            this.textBox_ParkServer_DingZhi_JieKou68_parkId.Name = "textBox_ParkServer_DingZhi_JieKou68_parkId";
            this.textBox_ParkServer_DingZhi_JieKou68_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou68_parkId.TabIndex = 193;
            // 
            // label366
            // 
            this.label366.AutoSize = true;
            this.label366.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label366.ForeColor = System.Drawing.Color.Black;
            this.label366.Location = new System.Drawing.Point(30, 110);
            this.label366.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label366.Name = "label366";
            this.label366.Size = new System.Drawing.Size(70, 25);
            this.label366.TabIndex = 192;
            this.label366.Text = "parkId";
            // 
            // textBox_ParkServer_DingZhi_JieKou68_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou68_appSecret.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou68_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou68_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou68_appSecret.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou68_appSecret.TabIndex = 191;
            // 
            // label363
            // 
            this.label363.AutoSize = true;
            this.label363.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label363.ForeColor = System.Drawing.Color.Black;
            this.label363.Location = new System.Drawing.Point(372, 72);
            this.label363.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label363.Name = "label363";
            this.label363.Size = new System.Drawing.Size(104, 25);
            this.label363.TabIndex = 190;
            this.label363.Text = "appSecret";
            // 
            // textBox_ParkServer_DingZhi_JieKou68_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou68_appId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou68_appId.Name = "textBox_ParkServer_DingZhi_JieKou68_appId";
            this.textBox_ParkServer_DingZhi_JieKou68_appId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou68_appId.TabIndex = 189;
            // 
            // label364
            // 
            this.label364.AutoSize = true;
            this.label364.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label364.ForeColor = System.Drawing.Color.Black;
            this.label364.Location = new System.Drawing.Point(30, 72);
            this.label364.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label364.Name = "label364";
            this.label364.Size = new System.Drawing.Size(65, 25);
            this.label364.TabIndex = 188;
            this.label364.Text = "appId";
            // 
            // textBox_ParkServer_DingZhi_JieKou68_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou68_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou68_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou68_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou68_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou68_httpUrl.TabIndex = 177;
            // 
            // label365
            // 
            this.label365.AutoSize = true;
            this.label365.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label365.ForeColor = System.Drawing.Color.Black;
            this.label365.Location = new System.Drawing.Point(29, 34);
            this.label365.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label365.Name = "label365";
            this.label365.Size = new System.Drawing.Size(126, 25);
            this.label365.TabIndex = 176;
            this.label365.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou68_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou68_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou68_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou68_Open.Name = "checkBox_ParkServer_DingZhi_JieKou68_Open";
            this.checkBox_ParkServer_DingZhi_JieKou68_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou68_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou68_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou68_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox75
            // 
            this.groupBox75.Controls.Add(this.label362);
            this.groupBox75.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou67_qybh);
            this.groupBox75.Controls.Add(this.label361);
            this.groupBox75.Controls.Add(this.linkLabel14);
            this.groupBox75.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou67_httpUrl);
            this.groupBox75.Controls.Add(this.label360);
            this.groupBox75.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou67_sn);
            this.groupBox75.Controls.Add(this.label359);
            this.groupBox75.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou67_pwd);
            this.groupBox75.Controls.Add(this.label357);
            this.groupBox75.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou67_user);
            this.groupBox75.Controls.Add(this.label358);
            this.groupBox75.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou67_Open);
            this.groupBox75.Location = new System.Drawing.Point(41, 157);
            this.groupBox75.Name = "groupBox75";
            this.groupBox75.Size = new System.Drawing.Size(1016, 200);
            this.groupBox75.TabIndex = 198;
            this.groupBox75.TabStop = false;
            this.groupBox75.Tag = "73";
            this.groupBox75.Text = "张家口机动车企业门禁";
            // 
            // label362
            // 
            this.label362.AutoSize = true;
            this.label362.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label362.ForeColor = System.Drawing.Color.Red;
            this.label362.Location = new System.Drawing.Point(29, 157);
            this.label362.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label362.Name = "label362";
            this.label362.Size = new System.Drawing.Size(610, 25);
            this.label362.TabIndex = 199;
            this.label362.Text = "企业编号：行政区划后 2 位+年月日(YYMMDD)+2 位顺序号(平台提供)";
            // 
            // textBox_ParkServer_DingZhi_JieKou67_qybh
            // 
            this.textBox_ParkServer_DingZhi_JieKou67_qybh.Location = new System.Drawing.Point(162, 122);
            this.textBox_ParkServer_DingZhi_JieKou67_qybh.Name = "textBox_ParkServer_DingZhi_JieKou67_qybh";
            this.textBox_ParkServer_DingZhi_JieKou67_qybh.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou67_qybh.TabIndex = 198;
            // 
            // label361
            // 
            this.label361.AutoSize = true;
            this.label361.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label361.ForeColor = System.Drawing.Color.Black;
            this.label361.Location = new System.Drawing.Point(30, 125);
            this.label361.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label361.Name = "label361";
            this.label361.Size = new System.Drawing.Size(88, 25);
            this.label361.TabIndex = 197;
            this.label361.Text = "企业编号";
            // 
            // linkLabel14
            // 
            this.linkLabel14.AutoSize = true;
            this.linkLabel14.Location = new System.Drawing.Point(758, 79);
            this.linkLabel14.Name = "linkLabel14";
            this.linkLabel14.Size = new System.Drawing.Size(221, 25);
            this.linkLabel14.TabIndex = 196;
            this.linkLabel14.TabStop = true;
            this.linkLabel14.Text = "首次使用先上传企业信息";
            this.linkLabel14.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel14_LinkClicked);
            // 
            // textBox_ParkServer_DingZhi_JieKou67_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou67_httpUrl.Location = new System.Drawing.Point(162, 32);
            this.textBox_ParkServer_DingZhi_JieKou67_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou67_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou67_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou67_httpUrl.TabIndex = 195;
            // 
            // label360
            // 
            this.label360.AutoSize = true;
            this.label360.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label360.ForeColor = System.Drawing.Color.Black;
            this.label360.Location = new System.Drawing.Point(29, 35);
            this.label360.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label360.Name = "label360";
            this.label360.Size = new System.Drawing.Size(88, 25);
            this.label360.TabIndex = 194;
            this.label360.Text = "接口地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou67_sn
            // 
            this.textBox_ParkServer_DingZhi_JieKou67_sn.Location = new System.Drawing.Point(483, 122);
            this.textBox_ParkServer_DingZhi_JieKou67_sn.Name = "textBox_ParkServer_DingZhi_JieKou67_sn";
            this.textBox_ParkServer_DingZhi_JieKou67_sn.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou67_sn.TabIndex = 193;
            // 
            // label359
            // 
            this.label359.AutoSize = true;
            this.label359.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label359.ForeColor = System.Drawing.Color.Black;
            this.label359.Location = new System.Drawing.Point(391, 125);
            this.label359.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label359.Name = "label359";
            this.label359.Size = new System.Drawing.Size(69, 25);
            this.label359.TabIndex = 192;
            this.label359.Text = "顺序号";
            // 
            // textBox_ParkServer_DingZhi_JieKou67_pwd
            // 
            this.textBox_ParkServer_DingZhi_JieKou67_pwd.Location = new System.Drawing.Point(483, 76);
            this.textBox_ParkServer_DingZhi_JieKou67_pwd.Name = "textBox_ParkServer_DingZhi_JieKou67_pwd";
            this.textBox_ParkServer_DingZhi_JieKou67_pwd.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou67_pwd.TabIndex = 191;
            // 
            // label357
            // 
            this.label357.AutoSize = true;
            this.label357.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label357.ForeColor = System.Drawing.Color.Black;
            this.label357.Location = new System.Drawing.Point(372, 79);
            this.label357.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label357.Name = "label357";
            this.label357.Size = new System.Drawing.Size(88, 25);
            this.label357.TabIndex = 190;
            this.label357.Text = "登录密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou67_user
            // 
            this.textBox_ParkServer_DingZhi_JieKou67_user.Location = new System.Drawing.Point(162, 76);
            this.textBox_ParkServer_DingZhi_JieKou67_user.Name = "textBox_ParkServer_DingZhi_JieKou67_user";
            this.textBox_ParkServer_DingZhi_JieKou67_user.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou67_user.TabIndex = 189;
            // 
            // label358
            // 
            this.label358.AutoSize = true;
            this.label358.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label358.ForeColor = System.Drawing.Color.Black;
            this.label358.Location = new System.Drawing.Point(30, 79);
            this.label358.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label358.Name = "label358";
            this.label358.Size = new System.Drawing.Size(88, 25);
            this.label358.TabIndex = 188;
            this.label358.Text = "登录账户";
            // 
            // checkBox_ParkServer_DingZhi_JieKou67_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou67_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou67_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou67_Open.Name = "checkBox_ParkServer_DingZhi_JieKou67_Open";
            this.checkBox_ParkServer_DingZhi_JieKou67_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou67_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou67_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou67_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox74
            // 
            this.groupBox74.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou66_appSecret);
            this.groupBox74.Controls.Add(this.label350);
            this.groupBox74.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou66_appId);
            this.groupBox74.Controls.Add(this.label354);
            this.groupBox74.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou66_httpUrl);
            this.groupBox74.Controls.Add(this.label355);
            this.groupBox74.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou66_Open);
            this.groupBox74.Location = new System.Drawing.Point(41, 16);
            this.groupBox74.Name = "groupBox74";
            this.groupBox74.Size = new System.Drawing.Size(1016, 125);
            this.groupBox74.TabIndex = 197;
            this.groupBox74.TabStop = false;
            this.groupBox74.Tag = "72";
            this.groupBox74.Text = "智慧伊吾闸机系统接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou66_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou66_appSecret.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou66_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou66_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou66_appSecret.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou66_appSecret.TabIndex = 191;
            // 
            // label350
            // 
            this.label350.AutoSize = true;
            this.label350.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label350.ForeColor = System.Drawing.Color.Black;
            this.label350.Location = new System.Drawing.Point(372, 72);
            this.label350.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label350.Name = "label350";
            this.label350.Size = new System.Drawing.Size(104, 25);
            this.label350.TabIndex = 190;
            this.label350.Text = "appSecret";
            // 
            // textBox_ParkServer_DingZhi_JieKou66_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou66_appId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou66_appId.Name = "textBox_ParkServer_DingZhi_JieKou66_appId";
            this.textBox_ParkServer_DingZhi_JieKou66_appId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou66_appId.TabIndex = 189;
            // 
            // label354
            // 
            this.label354.AutoSize = true;
            this.label354.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label354.ForeColor = System.Drawing.Color.Black;
            this.label354.Location = new System.Drawing.Point(30, 72);
            this.label354.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label354.Name = "label354";
            this.label354.Size = new System.Drawing.Size(65, 25);
            this.label354.TabIndex = 188;
            this.label354.Text = "appId";
            // 
            // textBox_ParkServer_DingZhi_JieKou66_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou66_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou66_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou66_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou66_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou66_httpUrl.TabIndex = 177;
            // 
            // label355
            // 
            this.label355.AutoSize = true;
            this.label355.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label355.ForeColor = System.Drawing.Color.Black;
            this.label355.Location = new System.Drawing.Point(29, 34);
            this.label355.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label355.Name = "label355";
            this.label355.Size = new System.Drawing.Size(126, 25);
            this.label355.TabIndex = 176;
            this.label355.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou66_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou66_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou66_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou66_Open.Name = "checkBox_ParkServer_DingZhi_JieKou66_Open";
            this.checkBox_ParkServer_DingZhi_JieKou66_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou66_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou66_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou66_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage34
            // 
            this.tabPage34.Controls.Add(this.groupBox81);
            this.tabPage34.Controls.Add(this.groupBox80);
            this.tabPage34.Controls.Add(this.groupBox79);
            this.tabPage34.Controls.Add(this.groupBox78);
            this.tabPage34.Location = new System.Drawing.Point(4, 178);
            this.tabPage34.Name = "tabPage34";
            this.tabPage34.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage34.Size = new System.Drawing.Size(1106, 527);
            this.tabPage34.TabIndex = 26;
            this.tabPage34.Text = "接口对接20";
            this.tabPage34.UseVisualStyleBackColor = true;
            // 
            // groupBox81
            // 
            this.groupBox81.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou73_httpUrl);
            this.groupBox81.Controls.Add(this.label385);
            this.groupBox81.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou73_Open);
            this.groupBox81.Location = new System.Drawing.Point(46, 466);
            this.groupBox81.Name = "groupBox81";
            this.groupBox81.Size = new System.Drawing.Size(1016, 82);
            this.groupBox81.TabIndex = 203;
            this.groupBox81.TabStop = false;
            this.groupBox81.Tag = "79";
            this.groupBox81.Text = "一卡通与金门来门禁接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou73_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou73_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou73_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou73_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou73_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou73_httpUrl.TabIndex = 177;
            // 
            // label385
            // 
            this.label385.AutoSize = true;
            this.label385.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label385.ForeColor = System.Drawing.Color.Black;
            this.label385.Location = new System.Drawing.Point(29, 34);
            this.label385.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label385.Name = "label385";
            this.label385.Size = new System.Drawing.Size(126, 25);
            this.label385.TabIndex = 176;
            this.label385.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou73_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou73_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou73_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou73_Open.Name = "checkBox_ParkServer_DingZhi_JieKou73_Open";
            this.checkBox_ParkServer_DingZhi_JieKou73_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou73_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou73_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou73_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox80
            // 
            this.groupBox80.Controls.Add(this.label380);
            this.groupBox80.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou72_freeTime);
            this.groupBox80.Controls.Add(this.label379);
            this.groupBox80.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou72_appSecret);
            this.groupBox80.Controls.Add(this.label373);
            this.groupBox80.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou72_parkId);
            this.groupBox80.Controls.Add(this.label377);
            this.groupBox80.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou72_httpUrl);
            this.groupBox80.Controls.Add(this.label378);
            this.groupBox80.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou72_Open);
            this.groupBox80.Location = new System.Drawing.Point(46, 311);
            this.groupBox80.Name = "groupBox80";
            this.groupBox80.Size = new System.Drawing.Size(1016, 149);
            this.groupBox80.TabIndex = 202;
            this.groupBox80.TabStop = false;
            this.groupBox80.Tag = "78";
            this.groupBox80.Text = "领居充电桩对接";
            // 
            // label380
            // 
            this.label380.AutoSize = true;
            this.label380.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label380.ForeColor = System.Drawing.Color.Black;
            this.label380.Location = new System.Drawing.Point(289, 110);
            this.label380.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label380.Name = "label380";
            this.label380.Size = new System.Drawing.Size(50, 25);
            this.label380.TabIndex = 194;
            this.label380.Text = "小时";
            // 
            // textBox_ParkServer_DingZhi_JieKou72_freeTime
            // 
            this.textBox_ParkServer_DingZhi_JieKou72_freeTime.Location = new System.Drawing.Point(162, 108);
            this.textBox_ParkServer_DingZhi_JieKou72_freeTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou72_freeTime.Name = "textBox_ParkServer_DingZhi_JieKou72_freeTime";
            this.textBox_ParkServer_DingZhi_JieKou72_freeTime.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou72_freeTime.TabIndex = 193;
            // 
            // label379
            // 
            this.label379.AutoSize = true;
            this.label379.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label379.ForeColor = System.Drawing.Color.Black;
            this.label379.Location = new System.Drawing.Point(30, 110);
            this.label379.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label379.Name = "label379";
            this.label379.Size = new System.Drawing.Size(88, 25);
            this.label379.TabIndex = 192;
            this.label379.Text = "核减时长";
            // 
            // textBox_ParkServer_DingZhi_JieKou72_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou72_appSecret.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou72_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou72_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou72_appSecret.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou72_appSecret.TabIndex = 191;
            // 
            // label373
            // 
            this.label373.AutoSize = true;
            this.label373.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label373.ForeColor = System.Drawing.Color.Black;
            this.label373.Location = new System.Drawing.Point(372, 72);
            this.label373.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label373.Name = "label373";
            this.label373.Size = new System.Drawing.Size(88, 25);
            this.label373.TabIndex = 190;
            this.label373.Text = "签名秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou72_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou72_parkId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou72_parkId.Name = "textBox_ParkServer_DingZhi_JieKou72_parkId";
            this.textBox_ParkServer_DingZhi_JieKou72_parkId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou72_parkId.TabIndex = 189;
            // 
            // label377
            // 
            this.label377.AutoSize = true;
            this.label377.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label377.ForeColor = System.Drawing.Color.Black;
            this.label377.Location = new System.Drawing.Point(30, 72);
            this.label377.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label377.Name = "label377";
            this.label377.Size = new System.Drawing.Size(88, 25);
            this.label377.TabIndex = 188;
            this.label377.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou72_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou72_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou72_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou72_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou72_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou72_httpUrl.TabIndex = 177;
            // 
            // label378
            // 
            this.label378.AutoSize = true;
            this.label378.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label378.ForeColor = System.Drawing.Color.Black;
            this.label378.Location = new System.Drawing.Point(29, 34);
            this.label378.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label378.Name = "label378";
            this.label378.Size = new System.Drawing.Size(126, 25);
            this.label378.TabIndex = 176;
            this.label378.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou72_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou72_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou72_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou72_Open.Name = "checkBox_ParkServer_DingZhi_JieKou72_Open";
            this.checkBox_ParkServer_DingZhi_JieKou72_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou72_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou72_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou72_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox79
            // 
            this.groupBox79.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou71_appSecret);
            this.groupBox79.Controls.Add(this.label374);
            this.groupBox79.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou71_appId);
            this.groupBox79.Controls.Add(this.label375);
            this.groupBox79.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou71_httpUrl);
            this.groupBox79.Controls.Add(this.label376);
            this.groupBox79.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou71_Open);
            this.groupBox79.Location = new System.Drawing.Point(46, 191);
            this.groupBox79.Name = "groupBox79";
            this.groupBox79.Size = new System.Drawing.Size(1016, 114);
            this.groupBox79.TabIndex = 201;
            this.groupBox79.TabStop = false;
            this.groupBox79.Tag = "77";
            this.groupBox79.Text = "机电台账上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou71_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou71_appSecret.Location = new System.Drawing.Point(483, 69);
            this.textBox_ParkServer_DingZhi_JieKou71_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou71_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou71_appSecret.Size = new System.Drawing.Size(236, 32);
            this.textBox_ParkServer_DingZhi_JieKou71_appSecret.TabIndex = 191;
            // 
            // label374
            // 
            this.label374.AutoSize = true;
            this.label374.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label374.ForeColor = System.Drawing.Color.Black;
            this.label374.Location = new System.Drawing.Point(372, 72);
            this.label374.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label374.Name = "label374";
            this.label374.Size = new System.Drawing.Size(88, 25);
            this.label374.TabIndex = 190;
            this.label374.Text = "企业秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou71_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou71_appId.Location = new System.Drawing.Point(162, 69);
            this.textBox_ParkServer_DingZhi_JieKou71_appId.Name = "textBox_ParkServer_DingZhi_JieKou71_appId";
            this.textBox_ParkServer_DingZhi_JieKou71_appId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou71_appId.TabIndex = 189;
            // 
            // label375
            // 
            this.label375.AutoSize = true;
            this.label375.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label375.ForeColor = System.Drawing.Color.Black;
            this.label375.Location = new System.Drawing.Point(30, 72);
            this.label375.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label375.Name = "label375";
            this.label375.Size = new System.Drawing.Size(88, 25);
            this.label375.TabIndex = 188;
            this.label375.Text = "企业编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou71_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou71_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou71_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou71_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou71_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou71_httpUrl.TabIndex = 177;
            // 
            // label376
            // 
            this.label376.AutoSize = true;
            this.label376.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label376.ForeColor = System.Drawing.Color.Black;
            this.label376.Location = new System.Drawing.Point(29, 34);
            this.label376.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label376.Name = "label376";
            this.label376.Size = new System.Drawing.Size(126, 25);
            this.label376.TabIndex = 176;
            this.label376.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou71_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou71_Open.AutoSize = true;
        }
    }
}
