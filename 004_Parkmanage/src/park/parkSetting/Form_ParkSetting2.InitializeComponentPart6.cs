namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2 : CCWin.Skin_DevExpress
    {
        private void InitializeComponentPart6()
        {
            this.groupBox24.Size = new System.Drawing.Size(967, 367);
            this.groupBox24.TabIndex = 174;
            this.groupBox24.TabStop = false;
            this.groupBox24.Tag = "22";
            this.groupBox24.Text = "济南巨源停车系统对接";
            //
            // textBox_ParkServer_DingZhi_JieKou21_appKey5
            //
            this.textBox_ParkServer_DingZhi_JieKou21_appKey5.Location = new System.Drawing.Point(200, 329);
            this.textBox_ParkServer_DingZhi_JieKou21_appKey5.Name = "textBox_ParkServer_DingZhi_JieKou21_appKey5";
            this.textBox_ParkServer_DingZhi_JieKou21_appKey5.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou21_appKey5.TabIndex = 181;
            //
            // label127
            //
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label127.ForeColor = System.Drawing.Color.Black;
            this.label127.Location = new System.Drawing.Point(29, 332);
            this.label127.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(126, 25);
            this.label127.TabIndex = 180;
            this.label127.Text = "淘车位Secret";
            //
            // textBox_ParkServer_DingZhi_JieKou21_appKey4
            //
            this.textBox_ParkServer_DingZhi_JieKou21_appKey4.Location = new System.Drawing.Point(200, 277);
            this.textBox_ParkServer_DingZhi_JieKou21_appKey4.Name = "textBox_ParkServer_DingZhi_JieKou21_appKey4";
            this.textBox_ParkServer_DingZhi_JieKou21_appKey4.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou21_appKey4.TabIndex = 179;
            //
            // label125
            //
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label125.ForeColor = System.Drawing.Color.Black;
            this.label125.Location = new System.Drawing.Point(29, 280);
            this.label125.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(102, 25);
            this.label125.TabIndex = 178;
            this.label125.Text = "淘车位Key";
            //
            // textBox_ParkServer_DingZhi_JieKou21_httpUrl4
            //
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl4.Location = new System.Drawing.Point(200, 226);
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl4.Name = "textBox_ParkServer_DingZhi_JieKou21_httpUrl4";
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl4.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl4.TabIndex = 177;
            //
            // label126
            //
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label126.ForeColor = System.Drawing.Color.Black;
            this.label126.Location = new System.Drawing.Point(29, 232);
            this.label126.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(145, 25);
            this.label126.TabIndex = 176;
            this.label126.Text = "淘车位接口地址";
            //
            // textBox_ParkServer_DingZhi_JieKou21_httpUrl3
            //
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl3.Location = new System.Drawing.Point(200, 182);
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl3.Name = "textBox_ParkServer_DingZhi_JieKou21_httpUrl3";
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl3.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl3.TabIndex = 175;
            //
            // label124
            //
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label124.ForeColor = System.Drawing.Color.Black;
            this.label124.Location = new System.Drawing.Point(29, 185);
            this.label124.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(164, 25);
            this.label124.TabIndex = 174;
            this.label124.Text = "小强预约出场接口";
            //
            // textBox_ParkServer_DingZhi_JieKou21_httpUrl2
            //
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl2.Location = new System.Drawing.Point(200, 140);
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl2.Name = "textBox_ParkServer_DingZhi_JieKou21_httpUrl2";
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl2.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl2.TabIndex = 173;
            //
            // label119
            //
            this.label119.AutoSize = true;
            this.label119.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label119.ForeColor = System.Drawing.Color.Black;
            this.label119.Location = new System.Drawing.Point(29, 143);
            this.label119.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(164, 25);
            this.label119.TabIndex = 172;
            this.label119.Text = "小强预约入场接口";
            //
            // textBox_ParkServer_DingZhi_JieKou21_appKey
            //
            this.textBox_ParkServer_DingZhi_JieKou21_appKey.Location = new System.Drawing.Point(200, 87);
            this.textBox_ParkServer_DingZhi_JieKou21_appKey.Name = "textBox_ParkServer_DingZhi_JieKou21_appKey";
            this.textBox_ParkServer_DingZhi_JieKou21_appKey.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou21_appKey.TabIndex = 171;
            //
            // label120
            //
            this.label120.AutoSize = true;
            this.label120.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label120.ForeColor = System.Drawing.Color.Black;
            this.label120.Location = new System.Drawing.Point(29, 90);
            this.label120.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(126, 25);
            this.label120.TabIndex = 170;
            this.label120.Text = "会员签名秘钥";
            //
            // textBox_ParkServer_DingZhi_JieKou21_httpUrl
            //
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl.Location = new System.Drawing.Point(200, 36);
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou21_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou21_httpUrl.TabIndex = 169;
            //
            // checkBox_ParkServer_DingZhi_JieKou21_Open
            //
            this.checkBox_ParkServer_DingZhi_JieKou21_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou21_Open.Location = new System.Drawing.Point(787, 41);
            this.checkBox_ParkServer_DingZhi_JieKou21_Open.Name = "checkBox_ParkServer_DingZhi_JieKou21_Open";
            this.checkBox_ParkServer_DingZhi_JieKou21_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou21_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou21_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou21_Open.UseVisualStyleBackColor = true;
            //
            // label123
            //
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label123.ForeColor = System.Drawing.Color.Black;
            this.label123.Location = new System.Drawing.Point(29, 42);
            this.label123.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(126, 25);
            this.label123.TabIndex = 166;
            this.label123.Text = "会员接口地址";
            //
            // tabPage17
            //
            this.tabPage17.Controls.Add(this.groupBox32);
            this.tabPage17.Controls.Add(this.groupBox27);
            this.tabPage17.Location = new System.Drawing.Point(4, 178);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(1106, 527);
            this.tabPage17.TabIndex = 12;
            this.tabPage17.Text = "接口对接8";
            this.tabPage17.UseVisualStyleBackColor = true;
            //
            // groupBox32
            //
            this.groupBox32.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou29_priKey);
            this.groupBox32.Controls.Add(this.label228);
            this.groupBox32.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou29_pubKey);
            this.groupBox32.Controls.Add(this.label227);
            this.groupBox32.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou29_httpUrl);
            this.groupBox32.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou29_Open);
            this.groupBox32.Controls.Add(this.label159);
            this.groupBox32.Location = new System.Drawing.Point(26, 343);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(939, 175);
            this.groupBox32.TabIndex = 180;
            this.groupBox32.TabStop = false;
            this.groupBox32.Tag = "26";
            this.groupBox32.Text = "门禁平台进出记录上传";
            //
            // textBox_ParkServer_DingZhi_JieKou29_priKey
            //
            this.textBox_ParkServer_DingZhi_JieKou29_priKey.Location = new System.Drawing.Point(135, 116);
            this.textBox_ParkServer_DingZhi_JieKou29_priKey.Name = "textBox_ParkServer_DingZhi_JieKou29_priKey";
            this.textBox_ParkServer_DingZhi_JieKou29_priKey.Size = new System.Drawing.Size(516, 32);
            this.textBox_ParkServer_DingZhi_JieKou29_priKey.TabIndex = 185;
            //
            // label228
            //
            this.label228.AutoSize = true;
            this.label228.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label228.ForeColor = System.Drawing.Color.Black;
            this.label228.Location = new System.Drawing.Point(29, 119);
            this.label228.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(69, 25);
            this.label228.TabIndex = 184;
            this.label228.Text = "priKey";
            //
            // textBox_ParkServer_DingZhi_JieKou29_pubKey
            //
            this.textBox_ParkServer_DingZhi_JieKou29_pubKey.Location = new System.Drawing.Point(135, 77);
            this.textBox_ParkServer_DingZhi_JieKou29_pubKey.Name = "textBox_ParkServer_DingZhi_JieKou29_pubKey";
            this.textBox_ParkServer_DingZhi_JieKou29_pubKey.Size = new System.Drawing.Size(516, 32);
            this.textBox_ParkServer_DingZhi_JieKou29_pubKey.TabIndex = 183;
            //
            // label227
            //
            this.label227.AutoSize = true;
            this.label227.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label227.ForeColor = System.Drawing.Color.Black;
            this.label227.Location = new System.Drawing.Point(29, 80);
            this.label227.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(81, 25);
            this.label227.TabIndex = 182;
            this.label227.Text = "pubKey";
            //
            // textBox_ParkServer_DingZhi_JieKou29_httpUrl
            //
            this.textBox_ParkServer_DingZhi_JieKou29_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou29_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou29_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou29_httpUrl.Size = new System.Drawing.Size(515, 32);
            this.textBox_ParkServer_DingZhi_JieKou29_httpUrl.TabIndex = 169;
            //
            // checkBox_ParkServer_DingZhi_JieKou29_Open
            //
            this.checkBox_ParkServer_DingZhi_JieKou29_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou29_Open.Location = new System.Drawing.Point(672, 38);
            this.checkBox_ParkServer_DingZhi_JieKou29_Open.Name = "checkBox_ParkServer_DingZhi_JieKou29_Open";
            this.checkBox_ParkServer_DingZhi_JieKou29_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou29_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou29_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou29_Open.UseVisualStyleBackColor = true;
            //
            // label159
            //
            this.label159.AutoSize = true;
            this.label159.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label159.ForeColor = System.Drawing.Color.Black;
            this.label159.Location = new System.Drawing.Point(29, 42);
            this.label159.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(88, 25);
            this.label159.TabIndex = 166;
            this.label159.Text = "接口地址";
            //
            // groupBox27
            //
            this.groupBox27.Controls.Add(this.textBox1);
            this.groupBox27.Controls.Add(this.label145);
            this.groupBox27.Controls.Add(this.numericUpDown3);
            this.groupBox27.Controls.Add(this.label144);
            this.groupBox27.Controls.Add(this.textBox4);
            this.groupBox27.Controls.Add(this.label143);
            this.groupBox27.Controls.Add(this.textBox3);
            this.groupBox27.Controls.Add(this.label142);
            this.groupBox27.Controls.Add(this.label140);
            this.groupBox27.Controls.Add(this.numericUpDown2);
            this.groupBox27.Controls.Add(this.label141);
            this.groupBox27.Controls.Add(this.label139);
            this.groupBox27.Controls.Add(this.numericUpDown1);
            this.groupBox27.Controls.Add(this.label138);
            this.groupBox27.Controls.Add(this.textBox2);
            this.groupBox27.Controls.Add(this.label137);
            this.groupBox27.Controls.Add(this.linkLabel9);
            this.groupBox27.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou24_parkId);
            this.groupBox27.Controls.Add(this.label136);
            this.groupBox27.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou24_secret);
            this.groupBox27.Controls.Add(this.label133);
            this.groupBox27.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou24_appId);
            this.groupBox27.Controls.Add(this.label134);
            this.groupBox27.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou24_httpUrl);
            this.groupBox27.Controls.Add(this.label135);
            this.groupBox27.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou24_Open);
            this.groupBox27.Location = new System.Drawing.Point(26, 19);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(939, 302);
            this.groupBox27.TabIndex = 178;
            this.groupBox27.TabStop = false;
            this.groupBox27.Tag = "25";
            this.groupBox27.Text = "北京通畅朝阳预约系统";
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(135, 143);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(516, 32);
            this.textBox1.TabIndex = 200;
            //
            // label145
            //
            this.label145.AutoSize = true;
            this.label145.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label145.ForeColor = System.Drawing.Color.Black;
            this.label145.Location = new System.Drawing.Point(40, 143);
            this.label145.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(88, 25);
            this.label145.TabIndex = 199;
            this.label145.Text = "车场地址";
            //
            // numericUpDown3
            //
            this.numericUpDown3.Location = new System.Drawing.Point(135, 256);
            this.numericUpDown3.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(148, 32);
            this.numericUpDown3.TabIndex = 198;
            //
            // label144
            //
            this.label144.AutoSize = true;
            this.label144.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label144.ForeColor = System.Drawing.Color.Black;
            this.label144.Location = new System.Drawing.Point(40, 258);
            this.label144.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(88, 25);
            this.label144.TabIndex = 197;
            this.label144.Text = "总车位数";
            //
            // textBox4
            //
            this.textBox4.Location = new System.Drawing.Point(447, 218);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(204, 32);
            this.textBox4.TabIndex = 196;
            //
            // label143
            //
            this.label143.AutoSize = true;
            this.label143.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label143.ForeColor = System.Drawing.Color.Black;
            this.label143.Location = new System.Drawing.Point(352, 221);
            this.label143.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(88, 25);
            this.label143.TabIndex = 195;
            this.label143.Text = "车场纬度";
            //
            // textBox3
            //
            this.textBox3.Location = new System.Drawing.Point(135, 218);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(204, 32);
            this.textBox3.TabIndex = 194;
            //
            // label142
            //
            this.label142.AutoSize = true;
            this.label142.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label142.ForeColor = System.Drawing.Color.Black;
            this.label142.Location = new System.Drawing.Point(40, 221);
            this.label142.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(88, 25);
            this.label142.TabIndex = 193;
            this.label142.Text = "车场经度";
            //
            // label140
            //
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(601, 182);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(31, 25);
            this.label140.TabIndex = 192;
            this.label140.Text = "元";
            //
            // numericUpDown2
            //
            this.numericUpDown2.DecimalPlaces = 2;
            this.numericUpDown2.Location = new System.Drawing.Point(447, 180);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(148, 32);
            this.numericUpDown2.TabIndex = 191;
            //
            // label141
            //
            this.label141.AutoSize = true;
            this.label141.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label141.ForeColor = System.Drawing.Color.Black;
            this.label141.Location = new System.Drawing.Point(352, 182);
            this.label141.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(88, 25);
            this.label141.TabIndex = 190;
            this.label141.Text = "周期金额";
            //
            // label139
            //
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(289, 182);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(50, 25);
            this.label139.TabIndex = 189;
            this.label139.Text = "分钟";
            //
            // numericUpDown1
            //
            this.numericUpDown1.Location = new System.Drawing.Point(135, 180);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(148, 32);
            this.numericUpDown1.TabIndex = 188;
            //
            // label138
            //
            this.label138.AutoSize = true;
            this.label138.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label138.ForeColor = System.Drawing.Color.Black;
            this.label138.Location = new System.Drawing.Point(40, 182);
            this.label138.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(88, 25);
            this.label138.TabIndex = 187;
            this.label138.Text = "收费周期";
            //
            // textBox2
            //
            this.textBox2.Location = new System.Drawing.Point(701, 105);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(204, 32);
            this.textBox2.TabIndex = 186;
            //
            // label137
            //
            this.label137.AutoSize = true;
            this.label137.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label137.ForeColor = System.Drawing.Color.Black;
            this.label137.Location = new System.Drawing.Point(606, 108);
            this.label137.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(88, 25);
            this.label137.TabIndex = 185;
            this.label137.Text = "车场名称";
            //
            // linkLabel9
            //
            this.linkLabel9.AutoSize = true;
            this.linkLabel9.Location = new System.Drawing.Point(352, 258);
            this.linkLabel9.Name = "linkLabel9";
            this.linkLabel9.Size = new System.Drawing.Size(385, 25);
            this.linkLabel9.TabIndex = 184;
            this.linkLabel9.TabStop = true;
            this.linkLabel9.Text = "上传车场信息(上传之前请先保存上面的参数)";
            this.linkLabel9.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel9_LinkClicked);
            //
            // textBox_ParkServer_DingZhi_JieKou24_parkId
            //
            this.textBox_ParkServer_DingZhi_JieKou24_parkId.Location = new System.Drawing.Point(701, 67);
            this.textBox_ParkServer_DingZhi_JieKou24_parkId.Name = "textBox_ParkServer_DingZhi_JieKou24_parkId";
            this.textBox_ParkServer_DingZhi_JieKou24_parkId.Size = new System.Drawing.Size(204, 32);
            this.textBox_ParkServer_DingZhi_JieKou24_parkId.TabIndex = 183;
            //
            // label136
            //
            this.label136.AutoSize = true;
            this.label136.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label136.ForeColor = System.Drawing.Color.Black;
            this.label136.Location = new System.Drawing.Point(606, 70);
            this.label136.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(88, 25);
            this.label136.TabIndex = 182;
            this.label136.Text = "车场编号";
            //
            // textBox_ParkServer_DingZhi_JieKou24_secret
            //
            this.textBox_ParkServer_DingZhi_JieKou24_secret.Location = new System.Drawing.Point(136, 105);
            this.textBox_ParkServer_DingZhi_JieKou24_secret.Name = "textBox_ParkServer_DingZhi_JieKou24_secret";
            this.textBox_ParkServer_DingZhi_JieKou24_secret.Size = new System.Drawing.Size(456, 32);
            this.textBox_ParkServer_DingZhi_JieKou24_secret.TabIndex = 181;
            //
            // label133
            //
            this.label133.AutoSize = true;
            this.label133.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label133.ForeColor = System.Drawing.Color.Black;
            this.label133.Location = new System.Drawing.Point(12, 108);
            this.label133.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(105, 25);
            this.label133.TabIndex = 180;
            this.label133.Text = "秘钥secret";
            //
            // textBox_ParkServer_DingZhi_JieKou24_appId
            //
            this.textBox_ParkServer_DingZhi_JieKou24_appId.Location = new System.Drawing.Point(136, 67);
            this.textBox_ParkServer_DingZhi_JieKou24_appId.Name = "textBox_ParkServer_DingZhi_JieKou24_appId";
            this.textBox_ParkServer_DingZhi_JieKou24_appId.Size = new System.Drawing.Size(456, 32);
            this.textBox_ParkServer_DingZhi_JieKou24_appId.TabIndex = 179;
            //
            // label134
            //
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label134.ForeColor = System.Drawing.Color.Black;
            this.label134.Location = new System.Drawing.Point(48, 70);
            this.label134.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(69, 25);
            this.label134.TabIndex = 178;
            this.label134.Text = "APPID";
            //
            // textBox_ParkServer_DingZhi_JieKou24_httpUrl
            //
            this.textBox_ParkServer_DingZhi_JieKou24_httpUrl.Location = new System.Drawing.Point(136, 29);
            this.textBox_ParkServer_DingZhi_JieKou24_httpUrl.MaxLength = 327670;
            this.textBox_ParkServer_DingZhi_JieKou24_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou24_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou24_httpUrl.Size = new System.Drawing.Size(714, 32);
            this.textBox_ParkServer_DingZhi_JieKou24_httpUrl.TabIndex = 177;
            //
            // label135
            //
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label135.ForeColor = System.Drawing.Color.Black;
            this.label135.Location = new System.Drawing.Point(29, 34);
            this.label135.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(88, 25);
            this.label135.TabIndex = 176;
            this.label135.Text = "接口地址";
            //
            // checkBox_ParkServer_DingZhi_JieKou24_Open
            //
            this.checkBox_ParkServer_DingZhi_JieKou24_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou24_Open.Location = new System.Drawing.Point(683, 217);
            this.checkBox_ParkServer_DingZhi_JieKou24_Open.Name = "checkBox_ParkServer_DingZhi_JieKou24_Open";
            this.checkBox_ParkServer_DingZhi_JieKou24_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou24_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou24_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou24_Open.UseVisualStyleBackColor = true;
            //
            // tabPage20
            //
            this.tabPage20.Controls.Add(this.groupBox36);
            this.tabPage20.Controls.Add(this.groupBox35);
            this.tabPage20.Controls.Add(this.groupBox33);
            this.tabPage20.Location = new System.Drawing.Point(4, 178);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage20.Size = new System.Drawing.Size(1106, 527);
            this.tabPage20.TabIndex = 14;
            this.tabPage20.Text = "接口对接9";
            this.tabPage20.UseVisualStyleBackColor = true;
            //
            // groupBox36
            //
            this.groupBox36.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou32_thirdOrderNo);
            this.groupBox36.Controls.Add(this.label198);
            this.groupBox36.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou32_OpenFree);
            this.groupBox36.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou32_servUrl);
            this.groupBox36.Controls.Add(this.label182);
            this.groupBox36.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou32_dmainKey);
            this.groupBox36.Controls.Add(this.label179);
            this.groupBox36.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou32_dmainId);
            this.groupBox36.Controls.Add(this.label176);
            this.groupBox36.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou32_parkNumber);
            this.groupBox36.Controls.Add(this.label178);
            this.groupBox36.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou32_parkName);
            this.groupBox36.Controls.Add(this.label175);
            this.groupBox36.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou32_httpUrl);
            this.groupBox36.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou32_Open);
            this.groupBox36.Controls.Add(this.label177);
            this.groupBox36.Location = new System.Drawing.Point(6, 404);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(1072, 213);
            this.groupBox36.TabIndex = 183;
            this.groupBox36.TabStop = false;
            this.groupBox36.Tag = "29";
            this.groupBox36.Text = "源众非标对接平台";
            //
            // textBox_ParkServer_DingZhi_JieKou32_thirdOrderNo
            //
            this.textBox_ParkServer_DingZhi_JieKou32_thirdOrderNo.Location = new System.Drawing.Point(181, 153);
            this.textBox_ParkServer_DingZhi_JieKou32_thirdOrderNo.Name = "textBox_ParkServer_DingZhi_JieKou32_thirdOrderNo";
            this.textBox_ParkServer_DingZhi_JieKou32_thirdOrderNo.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou32_thirdOrderNo.TabIndex = 182;
            //
            // label198
            //
            this.label198.AutoSize = true;
            this.label198.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label198.ForeColor = System.Drawing.Color.Black;
            this.label198.Location = new System.Drawing.Point(29, 156);
            this.label198.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(145, 25);
            this.label198.TabIndex = 181;
            this.label198.Text = "第三方车场编号";
            //
            // checkBox_ParkServer_DingZhi_JieKou32_OpenFree
            //
            this.checkBox_ParkServer_DingZhi_JieKou32_OpenFree.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou32_OpenFree.Location = new System.Drawing.Point(884, 79);
            this.checkBox_ParkServer_DingZhi_JieKou32_OpenFree.Name = "checkBox_ParkServer_DingZhi_JieKou32_OpenFree";
            this.checkBox_ParkServer_DingZhi_JieKou32_OpenFree.Size = new System.Drawing.Size(148, 29);
            this.checkBox_ParkServer_DingZhi_JieKou32_OpenFree.TabIndex = 180;
            this.checkBox_ParkServer_DingZhi_JieKou32_OpenFree.Text = "是否启用代扣";
            this.checkBox_ParkServer_DingZhi_JieKou32_OpenFree.UseVisualStyleBackColor = true;
            //
            // textBox_ParkServer_DingZhi_JieKou32_servUrl
            //
            this.textBox_ParkServer_DingZhi_JieKou32_servUrl.Location = new System.Drawing.Point(565, 115);
            this.textBox_ParkServer_DingZhi_JieKou32_servUrl.Name = "textBox_ParkServer_DingZhi_JieKou32_servUrl";
            this.textBox_ParkServer_DingZhi_JieKou32_servUrl.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou32_servUrl.TabIndex = 179;
            //
            // label182
            //
            this.label182.AutoSize = true;
            this.label182.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label182.ForeColor = System.Drawing.Color.Black;
            this.label182.Location = new System.Drawing.Point(458, 118);
            this.label182.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(75, 25);
            this.label182.TabIndex = 178;
            this.label182.Text = "servUrl";
            //
            // textBox_ParkServer_DingZhi_JieKou32_dmainKey
            //
            this.textBox_ParkServer_DingZhi_JieKou32_dmainKey.Location = new System.Drawing.Point(136, 115);
            this.textBox_ParkServer_DingZhi_JieKou32_dmainKey.Name = "textBox_ParkServer_DingZhi_JieKou32_dmainKey";
            this.textBox_ParkServer_DingZhi_JieKou32_dmainKey.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou32_dmainKey.TabIndex = 177;
            //
            // label179
            //
            this.label179.AutoSize = true;
            this.label179.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label179.ForeColor = System.Drawing.Color.Black;
            this.label179.Location = new System.Drawing.Point(7, 118);
            this.label179.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(122, 25);
            this.label179.TabIndex = 176;
            this.label179.Text = "domain_key";
            //
            // textBox_ParkServer_DingZhi_JieKou32_dmainId
            //
            this.textBox_ParkServer_DingZhi_JieKou32_dmainId.Location = new System.Drawing.Point(565, 77);
            this.textBox_ParkServer_DingZhi_JieKou32_dmainId.Name = "textBox_ParkServer_DingZhi_JieKou32_dmainId";
            this.textBox_ParkServer_DingZhi_JieKou32_dmainId.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou32_dmainId.TabIndex = 175;
            //
            // label176
            //
            this.label176.AutoSize = true;
            this.label176.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label176.ForeColor = System.Drawing.Color.Black;
            this.label176.Location = new System.Drawing.Point(446, 80);
            this.label176.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(108, 25);
            this.label176.TabIndex = 174;
            this.label176.Text = "domain_id";
            //
            // textBox_ParkServer_DingZhi_JieKou32_parkNumber
            //
            this.textBox_ParkServer_DingZhi_JieKou32_parkNumber.Location = new System.Drawing.Point(136, 77);
            this.textBox_ParkServer_DingZhi_JieKou32_parkNumber.Name = "textBox_ParkServer_DingZhi_JieKou32_parkNumber";
            this.textBox_ParkServer_DingZhi_JieKou32_parkNumber.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou32_parkNumber.TabIndex = 173;
            //
            // label178
            //
            this.label178.AutoSize = true;
            this.label178.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label178.ForeColor = System.Drawing.Color.Black;
            this.label178.Location = new System.Drawing.Point(29, 80);
            this.label178.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(88, 25);
            this.label178.TabIndex = 172;
            this.label178.Text = "车场编号";
            //
            // textBox_ParkServer_DingZhi_JieKou32_parkName
            //
            this.textBox_ParkServer_DingZhi_JieKou32_parkName.Location = new System.Drawing.Point(565, 39);
            this.textBox_ParkServer_DingZhi_JieKou32_parkName.Name = "textBox_ParkServer_DingZhi_JieKou32_parkName";
            this.textBox_ParkServer_DingZhi_JieKou32_parkName.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou32_parkName.TabIndex = 171;
            //
            // label175
            //
            this.label175.AutoSize = true;
            this.label175.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label175.ForeColor = System.Drawing.Color.Black;
            this.label175.Location = new System.Drawing.Point(458, 42);
            this.label175.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(88, 25);
            this.label175.TabIndex = 170;
            this.label175.Text = "车场名称";
            //
            // textBox_ParkServer_DingZhi_JieKou32_httpUrl
            //
            this.textBox_ParkServer_DingZhi_JieKou32_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou32_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou32_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou32_httpUrl.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou32_httpUrl.TabIndex = 169;
            //
            // checkBox_ParkServer_DingZhi_JieKou32_Open
            //
            this.checkBox_ParkServer_DingZhi_JieKou32_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou32_Open.Location = new System.Drawing.Point(884, 38);
            this.checkBox_ParkServer_DingZhi_JieKou32_Open.Name = "checkBox_ParkServer_DingZhi_JieKou32_Open";
            this.checkBox_ParkServer_DingZhi_JieKou32_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou32_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou32_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou32_Open.UseVisualStyleBackColor = true;
            //
            // label177
            //
            this.label177.AutoSize = true;
            this.label177.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label177.ForeColor = System.Drawing.Color.Black;
            this.label177.Location = new System.Drawing.Point(29, 42);
            this.label177.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(88, 25);
            this.label177.TabIndex = 166;
            this.label177.Text = "接口地址";
            //
            // groupBox35
            //
            this.groupBox35.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou31_companySecretCode);
            this.groupBox35.Controls.Add(this.label180);
            this.groupBox35.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou31_qymc);
            this.groupBox35.Controls.Add(this.label174);
            this.groupBox35.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou31_qybh);
            this.groupBox35.Controls.Add(this.label173);
            this.groupBox35.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou31_pwd);
            this.groupBox35.Controls.Add(this.label172);
            this.groupBox35.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou31_userName);
            this.groupBox35.Controls.Add(this.label168);
            this.groupBox35.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou31_organ);
            this.groupBox35.Controls.Add(this.label170);
            this.groupBox35.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou31_httpUrl);
            this.groupBox35.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou31_Open);
            this.groupBox35.Controls.Add(this.label171);
            this.groupBox35.Location = new System.Drawing.Point(6, 193);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(1072, 205);
            this.groupBox35.TabIndex = 182;
            this.groupBox35.TabStop = false;
            this.groupBox35.Tag = "28";
            this.groupBox35.Text = "南阳市重点用车台账上传";
            //
            // textBox_ParkServer_DingZhi_JieKou31_companySecretCode
            //
            this.textBox_ParkServer_DingZhi_JieKou31_companySecretCode.Location = new System.Drawing.Point(565, 162);
            this.textBox_ParkServer_DingZhi_JieKou31_companySecretCode.Name = "textBox_ParkServer_DingZhi_JieKou31_companySecretCode";
            this.textBox_ParkServer_DingZhi_JieKou31_companySecretCode.Size = new System.Drawing.Size(285, 32);
            this.textBox_ParkServer_DingZhi_JieKou31_companySecretCode.TabIndex = 198;
            //
            // label180
            //
            this.label180.AutoSize = true;
            this.label180.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label180.ForeColor = System.Drawing.Color.Black;
            this.label180.Location = new System.Drawing.Point(446, 165);
            this.label180.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(107, 25);
            this.label180.TabIndex = 197;
            this.label180.Text = "企业授权号";
            //
            // textBox_ParkServer_DingZhi_JieKou31_qymc
            //
            this.textBox_ParkServer_DingZhi_JieKou31_qymc.Location = new System.Drawing.Point(136, 162);
            this.textBox_ParkServer_DingZhi_JieKou31_qymc.Name = "textBox_ParkServer_DingZhi_JieKou31_qymc";
            this.textBox_ParkServer_DingZhi_JieKou31_qymc.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou31_qymc.TabIndex = 196;
            //
            // label174
            //
            this.label174.AutoSize = true;
            this.label174.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label174.ForeColor = System.Drawing.Color.Black;
            this.label174.Location = new System.Drawing.Point(29, 165);
            this.label174.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(88, 25);
            this.label174.TabIndex = 195;
            this.label174.Text = "企业名称";
            //
            // textBox_ParkServer_DingZhi_JieKou31_qybh
            //
            this.textBox_ParkServer_DingZhi_JieKou31_qybh.Location = new System.Drawing.Point(565, 124);
            this.textBox_ParkServer_DingZhi_JieKou31_qybh.Name = "textBox_ParkServer_DingZhi_JieKou31_qybh";
            this.textBox_ParkServer_DingZhi_JieKou31_qybh.Size = new System.Drawing.Size(285, 32);
            this.textBox_ParkServer_DingZhi_JieKou31_qybh.TabIndex = 194;
            //
            // label173
            //
            this.label173.AutoSize = true;
            this.label173.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label173.ForeColor = System.Drawing.Color.Black;
            this.label173.Location = new System.Drawing.Point(466, 127);
            this.label173.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(88, 25);
            this.label173.TabIndex = 193;
            this.label173.Text = "企业编号";
            //
            // textBox_ParkServer_DingZhi_JieKou31_pwd
            //
            this.textBox_ParkServer_DingZhi_JieKou31_pwd.Location = new System.Drawing.Point(136, 124);
            this.textBox_ParkServer_DingZhi_JieKou31_pwd.Name = "textBox_ParkServer_DingZhi_JieKou31_pwd";
            this.textBox_ParkServer_DingZhi_JieKou31_pwd.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou31_pwd.TabIndex = 192;
            //
            // label172
            //
            this.label172.AutoSize = true;
            this.label172.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label172.ForeColor = System.Drawing.Color.Black;
            this.label172.Location = new System.Drawing.Point(29, 127);
            this.label172.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(88, 25);
            this.label172.TabIndex = 191;
            this.label172.Text = "登录密码";
            //
            // textBox_ParkServer_DingZhi_JieKou31_userName
            //
            this.textBox_ParkServer_DingZhi_JieKou31_userName.Location = new System.Drawing.Point(565, 81);
            this.textBox_ParkServer_DingZhi_JieKou31_userName.Name = "textBox_ParkServer_DingZhi_JieKou31_userName";
            this.textBox_ParkServer_DingZhi_JieKou31_userName.Size = new System.Drawing.Size(285, 32);
            this.textBox_ParkServer_DingZhi_JieKou31_userName.TabIndex = 190;
            //
            // label168
            //
            this.label168.AutoSize = true;
            this.label168.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label168.ForeColor = System.Drawing.Color.Black;
            this.label168.Location = new System.Drawing.Point(466, 84);
            this.label168.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(88, 25);
            this.label168.TabIndex = 189;
            this.label168.Text = "登录账号";
            //
            // textBox_ParkServer_DingZhi_JieKou31_organ
            //
            this.textBox_ParkServer_DingZhi_JieKou31_organ.Location = new System.Drawing.Point(136, 81);
            this.textBox_ParkServer_DingZhi_JieKou31_organ.Name = "textBox_ParkServer_DingZhi_JieKou31_organ";
            this.textBox_ParkServer_DingZhi_JieKou31_organ.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou31_organ.TabIndex = 188;
            //
            // label170
            //
            this.label170.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label170.ForeColor = System.Drawing.Color.Black;
            this.label170.Location = new System.Drawing.Point(29, 72);
            this.label170.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(88, 57);
            this.label170.TabIndex = 187;
            this.label170.Text = "组织机构编码标识";
            //
            // textBox_ParkServer_DingZhi_JieKou31_httpUrl
            //
            this.textBox_ParkServer_DingZhi_JieKou31_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou31_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou31_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou31_httpUrl.Size = new System.Drawing.Size(714, 32);
            this.textBox_ParkServer_DingZhi_JieKou31_httpUrl.TabIndex = 169;
            //
            // checkBox_ParkServer_DingZhi_JieKou31_Open
            //
            this.checkBox_ParkServer_DingZhi_JieKou31_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou31_Open.Location = new System.Drawing.Point(884, 38);
            this.checkBox_ParkServer_DingZhi_JieKou31_Open.Name = "checkBox_ParkServer_DingZhi_JieKou31_Open";
            this.checkBox_ParkServer_DingZhi_JieKou31_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou31_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou31_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou31_Open.UseVisualStyleBackColor = true;
            //
            // label171
            //
            this.label171.AutoSize = true;
            this.label171.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label171.ForeColor = System.Drawing.Color.Black;
            this.label171.Location = new System.Drawing.Point(29, 42);
            this.label171.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(88, 25);
            this.label171.TabIndex = 166;
            this.label171.Text = "接口地址";
            //
            // groupBox33
            //
            this.groupBox33.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou30_secretKey);
            this.groupBox33.Controls.Add(this.label181);
            this.groupBox33.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou30_appId);
            this.groupBox33.Controls.Add(this.label163);
            this.groupBox33.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou30_enterpriseCode);
            this.groupBox33.Controls.Add(this.label164);
            this.groupBox33.Controls.Add(this.linkLabel10);
            this.groupBox33.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou30_httpUrl);
            this.groupBox33.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou30_Open);
            this.groupBox33.Controls.Add(this.label162);
            this.groupBox33.Location = new System.Drawing.Point(6, 15);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(1072, 172);
            this.groupBox33.TabIndex = 181;
            this.groupBox33.TabStop = false;
            this.groupBox33.Tag = "27";
            this.groupBox33.Text = "阳泉市重点用车台账上传";
            //
            // textBox_ParkServer_DingZhi_JieKou30_secretKey
            //
            this.textBox_ParkServer_DingZhi_JieKou30_secretKey.Location = new System.Drawing.Point(596, 85);
            this.textBox_ParkServer_DingZhi_JieKou30_secretKey.Name = "textBox_ParkServer_DingZhi_JieKou30_secretKey";
            this.textBox_ParkServer_DingZhi_JieKou30_secretKey.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou30_secretKey.Size = new System.Drawing.Size(313, 32);
            this.textBox_ParkServer_DingZhi_JieKou30_secretKey.TabIndex = 192;
            //
            // label181
            //
            this.label181.AutoSize = true;
            this.label181.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label181.ForeColor = System.Drawing.Color.Black;
            this.label181.Location = new System.Drawing.Point(525, 88);
            this.label181.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(50, 25);
            this.label181.TabIndex = 191;
            this.label181.Text = "秘钥";
            //
            // textBox_ParkServer_DingZhi_JieKou30_appId
            //
            this.textBox_ParkServer_DingZhi_JieKou30_appId.Location = new System.Drawing.Point(565, 130);
            this.textBox_ParkServer_DingZhi_JieKou30_appId.Name = "textBox_ParkServer_DingZhi_JieKou30_appId";
            this.textBox_ParkServer_DingZhi_JieKou30_appId.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou30_appId.Size = new System.Drawing.Size(344, 32);
            this.textBox_ParkServer_DingZhi_JieKou30_appId.TabIndex = 190;
            //
            // label163
            //
            this.label163.AutoSize = true;
            this.label163.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label163.ForeColor = System.Drawing.Color.Black;
            this.label163.Location = new System.Drawing.Point(466, 133);
            this.label163.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(69, 25);
            this.label163.TabIndex = 189;
            this.label163.Text = "APPID";
            //
            // textBox_ParkServer_DingZhi_JieKou30_enterpriseCode
            //
            this.textBox_ParkServer_DingZhi_JieKou30_enterpriseCode.Location = new System.Drawing.Point(136, 130);
            this.textBox_ParkServer_DingZhi_JieKou30_enterpriseCode.Name = "textBox_ParkServer_DingZhi_JieKou30_enterpriseCode";
            this.textBox_ParkServer_DingZhi_JieKou30_enterpriseCode.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou30_enterpriseCode.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou30_enterpriseCode.TabIndex = 188;
            //
            // label164
            //
            this.label164.AutoSize = true;
            this.label164.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label164.ForeColor = System.Drawing.Color.Black;
            this.label164.Location = new System.Drawing.Point(29, 133);
            this.label164.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(88, 25);
            this.label164.TabIndex = 187;
            this.label164.Text = "企业编号";
            //
            // linkLabel10
            //
            this.linkLabel10.AutoSize = true;
            this.linkLabel10.Location = new System.Drawing.Point(29, 88);
            this.linkLabel10.Name = "linkLabel10";
            this.linkLabel10.Size = new System.Drawing.Size(480, 25);
            this.linkLabel10.TabIndex = 185;
            this.linkLabel10.TabStop = true;
            this.linkLabel10.Text = "上传车场信息(企业编号和APPID在上传车场后自动生成)";
            this.linkLabel10.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel10_LinkClicked);
            //
            // textBox_ParkServer_DingZhi_JieKou30_httpUrl
            //
            this.textBox_ParkServer_DingZhi_JieKou30_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou30_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou30_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou30_httpUrl.Size = new System.Drawing.Size(714, 32);
            this.textBox_ParkServer_DingZhi_JieKou30_httpUrl.TabIndex = 169;
            //
            // checkBox_ParkServer_DingZhi_JieKou30_Open
            //
            this.checkBox_ParkServer_DingZhi_JieKou30_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou30_Open.Location = new System.Drawing.Point(884, 38);
            this.checkBox_ParkServer_DingZhi_JieKou30_Open.Name = "checkBox_ParkServer_DingZhi_JieKou30_Open";
            this.checkBox_ParkServer_DingZhi_JieKou30_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou30_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou30_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou30_Open.UseVisualStyleBackColor = true;
            //
            // label162
            //
            this.label162.AutoSize = true;
            this.label162.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label162.ForeColor = System.Drawing.Color.Black;
            this.label162.Location = new System.Drawing.Point(29, 42);
            this.label162.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(88, 25);
            this.label162.TabIndex = 166;
            this.label162.Text = "接口地址";
            //
            // tabPage23
            //
            this.tabPage23.Controls.Add(this.groupBox40);
            this.tabPage23.Controls.Add(this.groupBox39);
            this.tabPage23.Controls.Add(this.groupBox38);
            this.tabPage23.Controls.Add(this.groupBox37);
            this.tabPage23.Location = new System.Drawing.Point(4, 178);
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage23.Size = new System.Drawing.Size(1106, 527);
            this.tabPage23.TabIndex = 15;
            this.tabPage23.Text = "接口对接10";
            this.tabPage23.UseVisualStyleBackColor = true;
            //
            // groupBox40
            //
            this.groupBox40.Controls.Add(this.linkLabel11);
            this.groupBox40.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou36_parkName);
            this.groupBox40.Controls.Add(this.label197);
            this.groupBox40.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou36_priKey);
            this.groupBox40.Controls.Add(this.label196);
            this.groupBox40.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou36_pubKey);
            this.groupBox40.Controls.Add(this.label195);
            this.groupBox40.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou36_accessID);
            this.groupBox40.Controls.Add(this.label192);
            this.groupBox40.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou36_parkingCode);
            this.groupBox40.Controls.Add(this.label193);
            this.groupBox40.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou36_httpUrl);
            this.groupBox40.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou36_Open);
            this.groupBox40.Controls.Add(this.label194);
            this.groupBox40.Location = new System.Drawing.Point(6, 436);
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.Size = new System.Drawing.Size(1072, 173);
            this.groupBox40.TabIndex = 187;
            this.groupBox40.TabStop = false;
            this.groupBox40.Tag = "33";
            this.groupBox40.Text = "青岛市停车平台对接";
            //
            // linkLabel11
            //
            this.linkLabel11.AutoSize = true;
            this.linkLabel11.Location = new System.Drawing.Point(879, 80);
            this.linkLabel11.Name = "linkLabel11";
            this.linkLabel11.Size = new System.Drawing.Size(126, 25);
            this.linkLabel11.TabIndex = 186;
            this.linkLabel11.TabStop = true;
            this.linkLabel11.Text = "上传车场信息";
            this.linkLabel11.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel11_LinkClicked);
            //
            // textBox_ParkServer_DingZhi_JieKou36_parkName
            //
            this.textBox_ParkServer_DingZhi_JieKou36_parkName.Location = new System.Drawing.Point(565, 115);
            this.textBox_ParkServer_DingZhi_JieKou36_parkName.MaxLength = 3276700;
            this.textBox_ParkServer_DingZhi_JieKou36_parkName.Name = "textBox_ParkServer_DingZhi_JieKou36_parkName";
            this.textBox_ParkServer_DingZhi_JieKou36_parkName.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou36_parkName.TabIndex = 179;
            //
            // label197
            //
            this.label197.AutoSize = true;
            this.label197.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label197.ForeColor = System.Drawing.Color.Black;
            this.label197.Location = new System.Drawing.Point(458, 118);
            this.label197.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(88, 25);
            this.label197.TabIndex = 178;
            this.label197.Text = "车场名称";
            //
            // textBox_ParkServer_DingZhi_JieKou36_priKey
            //
            this.textBox_ParkServer_DingZhi_JieKou36_priKey.Location = new System.Drawing.Point(136, 115);
            this.textBox_ParkServer_DingZhi_JieKou36_priKey.MaxLength = 3276700;
            this.textBox_ParkServer_DingZhi_JieKou36_priKey.Name = "textBox_ParkServer_DingZhi_JieKou36_priKey";
            this.textBox_ParkServer_DingZhi_JieKou36_priKey.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou36_priKey.TabIndex = 177;
            //
            // label196
            //
            this.label196.AutoSize = true;
            this.label196.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label196.ForeColor = System.Drawing.Color.Black;
            this.label196.Location = new System.Drawing.Point(29, 118);
            this.label196.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(50, 25);
            this.label196.TabIndex = 176;
            this.label196.Text = "私钥";
            //
            // textBox_ParkServer_DingZhi_JieKou36_pubKey
            //
            this.textBox_ParkServer_DingZhi_JieKou36_pubKey.Location = new System.Drawing.Point(565, 77);
            this.textBox_ParkServer_DingZhi_JieKou36_pubKey.MaxLength = 3276700;
            this.textBox_ParkServer_DingZhi_JieKou36_pubKey.Name = "textBox_ParkServer_DingZhi_JieKou36_pubKey";
            this.textBox_ParkServer_DingZhi_JieKou36_pubKey.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou36_pubKey.TabIndex = 175;
            //
            // label195
            //
            this.label195.AutoSize = true;
            this.label195.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label195.ForeColor = System.Drawing.Color.Black;
            this.label195.Location = new System.Drawing.Point(458, 80);
            this.label195.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(50, 25);
            this.label195.TabIndex = 174;
            this.label195.Text = "公钥";
            //
            // textBox_ParkServer_DingZhi_JieKou36_accessID
            //
            this.textBox_ParkServer_DingZhi_JieKou36_accessID.Location = new System.Drawing.Point(136, 77);
            this.textBox_ParkServer_DingZhi_JieKou36_accessID.Name = "textBox_ParkServer_DingZhi_JieKou36_accessID";
            this.textBox_ParkServer_DingZhi_JieKou36_accessID.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou36_accessID.TabIndex = 173;
            //
            // label192
            //
            this.label192.AutoSize = true;
            this.label192.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label192.ForeColor = System.Drawing.Color.Black;
            this.label192.Location = new System.Drawing.Point(29, 80);
            this.label192.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(92, 25);
            this.label192.TabIndex = 172;
            this.label192.Text = "accessID";
            //
            // textBox_ParkServer_DingZhi_JieKou36_parkingCode
            //
            this.textBox_ParkServer_DingZhi_JieKou36_parkingCode.Location = new System.Drawing.Point(565, 39);
            this.textBox_ParkServer_DingZhi_JieKou36_parkingCode.Name = "textBox_ParkServer_DingZhi_JieKou36_parkingCode";
            this.textBox_ParkServer_DingZhi_JieKou36_parkingCode.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou36_parkingCode.TabIndex = 171;
            //
            // label193
            //
            this.label193.AutoSize = true;
            this.label193.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label193.ForeColor = System.Drawing.Color.Black;
            this.label193.Location = new System.Drawing.Point(458, 42);
            this.label193.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(88, 25);
            this.label193.TabIndex = 170;
            this.label193.Text = "车场编码";
            //
            // textBox_ParkServer_DingZhi_JieKou36_httpUrl
            //
            this.textBox_ParkServer_DingZhi_JieKou36_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou36_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou36_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou36_httpUrl.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou36_httpUrl.TabIndex = 169;
            //
            // checkBox_ParkServer_DingZhi_JieKou36_Open
            //
            this.checkBox_ParkServer_DingZhi_JieKou36_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou36_Open.Location = new System.Drawing.Point(884, 38);
            this.checkBox_ParkServer_DingZhi_JieKou36_Open.Name = "checkBox_ParkServer_DingZhi_JieKou36_Open";
            this.checkBox_ParkServer_DingZhi_JieKou36_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou36_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou36_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou36_Open.UseVisualStyleBackColor = true;
            //
            // label194
            //
            this.label194.AutoSize = true;
            this.label194.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label194.ForeColor = System.Drawing.Color.Black;
            this.label194.Location = new System.Drawing.Point(29, 42);
            this.label194.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(88, 25);
            this.label194.TabIndex = 166;
            this.label194.Text = "接口地址";
            //
            // groupBox39
            //
            this.groupBox39.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou35_passWord);
            this.groupBox39.Controls.Add(this.label189);
            this.groupBox39.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou35_userName);
            this.groupBox39.Controls.Add(this.label190);
            this.groupBox39.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou35_httpUrl);
            this.groupBox39.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou35_Open);
            this.groupBox39.Controls.Add(this.label191);
            this.groupBox39.Location = new System.Drawing.Point(6, 301);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(1072, 129);
            this.groupBox39.TabIndex = 186;
            this.groupBox39.TabStop = false;
            this.groupBox39.Tag = "32";
            this.groupBox39.Text = "天津环保对接";
            //
            // textBox_ParkServer_DingZhi_JieKou35_passWord
            //
            this.textBox_ParkServer_DingZhi_JieKou35_passWord.Location = new System.Drawing.Point(136, 77);
            this.textBox_ParkServer_DingZhi_JieKou35_passWord.Name = "textBox_ParkServer_DingZhi_JieKou35_passWord";
            this.textBox_ParkServer_DingZhi_JieKou35_passWord.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou35_passWord.TabIndex = 173;
            //
            // label189
            //
            this.label189.AutoSize = true;
            this.label189.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label189.ForeColor = System.Drawing.Color.Black;
            this.label189.Location = new System.Drawing.Point(29, 80);
            this.label189.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(50, 25);
            this.label189.TabIndex = 172;
            this.label189.Text = "密码";
            //
            // textBox_ParkServer_DingZhi_JieKou35_userName
            //
            this.textBox_ParkServer_DingZhi_JieKou35_userName.Location = new System.Drawing.Point(565, 39);
            this.textBox_ParkServer_DingZhi_JieKou35_userName.Name = "textBox_ParkServer_DingZhi_JieKou35_userName";
            this.textBox_ParkServer_DingZhi_JieKou35_userName.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou35_userName.TabIndex = 171;
            //
            // label190
            //
            this.label190.AutoSize = true;
            this.label190.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label190.ForeColor = System.Drawing.Color.Black;
            this.label190.Location = new System.Drawing.Point(458, 42);
            this.label190.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(69, 25);
            this.label190.TabIndex = 170;
            this.label190.Text = "用户名";
            //
            // textBox_ParkServer_DingZhi_JieKou35_httpUrl
            //
            this.textBox_ParkServer_DingZhi_JieKou35_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou35_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou35_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou35_httpUrl.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou35_httpUrl.TabIndex = 169;
            //
            // checkBox_ParkServer_DingZhi_JieKou35_Open
            //
            this.checkBox_ParkServer_DingZhi_JieKou35_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou35_Open.Location = new System.Drawing.Point(884, 38);
            this.checkBox_ParkServer_DingZhi_JieKou35_Open.Name = "checkBox_ParkServer_DingZhi_JieKou35_Open";
            this.checkBox_ParkServer_DingZhi_JieKou35_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou35_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou35_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou35_Open.UseVisualStyleBackColor = true;
            //
            // label191
            //
            this.label191.AutoSize = true;
            this.label191.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label191.ForeColor = System.Drawing.Color.Black;
            this.label191.Location = new System.Drawing.Point(29, 42);
            this.label191.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(88, 25);
            this.label191.TabIndex = 166;
            this.label191.Text = "接口地址";
            //
            // groupBox38
            //
            this.groupBox38.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou34_parkNumber);
            this.groupBox38.Controls.Add(this.label183);
            this.groupBox38.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou34_key);
        }
    }
}
