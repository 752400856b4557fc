
/*
 * Lays out the settings form's external-interface tab pages, with one group box per interface.
 */
namespace Park_manage.park.parkSetting
{
    partial class Form_ParkSetting2
    {
        #region 第五页面
        /// <summary>
        /// The control fields must already be created before this runs, or these property
        /// assignments throw.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.checkBox_ParkServer_DingZhi_JieKou9_Open.Name = "checkBox_ParkServer_DingZhi_JieKou9_Open";
            this.checkBox_ParkServer_DingZhi_JieKou9_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou9_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou9_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou9_Open.UseVisualStyleBackColor = true;
           this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label81.ForeColor = System.Drawing.Color.Black;
           this.label81.Location = new System.Drawing.Point(29, 42);
            this.label81.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(126, 25);
           this.label81.TabIndex = 166;
            this.label81.Text = "入场接口地址";
            //
            // groupBox8
            //
            this.groupBox8.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou6_httpUrl2);
            this.groupBox8.Controls.Add(this.label62);
            this.groupBox8.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou6_httpUrl);
            this.groupBox8.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou6_Open);
            this.groupBox8.Controls.Add(this.label66);
            this.groupBox8.Location = new System.Drawing.Point(17, 15);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(1013, 188);
            this.groupBox8.TabIndex = 169;
            this.groupBox8.TabStop = false;
            this.groupBox8.Tag = "9";
            this.groupBox8.Text = "平台确认开闸接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou6_httpUrl2
            // 
            this.textBox_ParkServer_DingZhi_JieKou6_httpUrl2.Location = new System.Drawing.Point(162, 86);
            this.textBox_ParkServer_DingZhi_JieKou6_httpUrl2.Name = "textBox_ParkServer_DingZhi_JieKou6_httpUrl2";
            this.textBox_ParkServer_DingZhi_JieKou6_httpUrl2.Size = new System.Drawing.Size(641, 32);
            this.textBox_ParkServer_DingZhi_JieKou6_httpUrl2.TabIndex = 171;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label62.ForeColor = System.Drawing.Color.Black;
            this.label62.Location = new System.Drawing.Point(29, 89);
            this.label62.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(126, 25);
            this.label62.TabIndex = 170;
            this.label62.Text = "出口接口地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou6_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou6_httpUrl.Location = new System.Drawing.Point(162, 39);
            this.textBox_ParkServer_DingZhi_JieKou6_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou6_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou6_httpUrl.Size = new System.Drawing.Size(641, 32);
            this.textBox_ParkServer_DingZhi_JieKou6_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou6_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou6_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou6_Open.Location = new System.Drawing.Point(34, 137);
            this.checkBox_ParkServer_DingZhi_JieKou6_Open.Name = "checkBox_ParkServer_DingZhi_JieKou6_Open";
            this.checkBox_ParkServer_DingZhi_JieKou6_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou6_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou6_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou6_Open.UseVisualStyleBackColor = true;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label66.ForeColor = System.Drawing.Color.Black;
            this.label66.Location = new System.Drawing.Point(29, 42);
            this.label66.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(126, 25);
            this.label66.TabIndex = 166;
            this.label66.Text = "入口接口地址";
            #endregion 第五页面

            //
            // tabPage8
            //
            this.tabPage8.Controls.Add(this.groupBox15);
            this.tabPage8.Controls.Add(this.groupBox14);
            this.tabPage8.Controls.Add(this.groupBox13);
            this.tabPage8.Location = new System.Drawing.Point(4, 178);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1106, 527);
            this.tabPage8.TabIndex = 8;
            this.tabPage8.Text = "接口对接4";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou13_Key);
            this.groupBox15.Controls.Add(this.label92);
            this.groupBox15.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou13_httpUrl);
            this.groupBox15.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou13_Open);
            this.groupBox15.Controls.Add(this.label95);
            this.groupBox15.Location = new System.Drawing.Point(29, 480);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(872, 148);
            this.groupBox15.TabIndex = 171;
            this.groupBox15.TabStop = false;
            this.groupBox15.Tag = "14";
            this.groupBox15.Text = "商旗会员自动开闸接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou13_Key
            // 
            this.textBox_ParkServer_DingZhi_JieKou13_Key.Location = new System.Drawing.Point(279, 92);
            this.textBox_ParkServer_DingZhi_JieKou13_Key.Name = "textBox_ParkServer_DingZhi_JieKou13_Key";
            this.textBox_ParkServer_DingZhi_JieKou13_Key.Size = new System.Drawing.Size(523, 32);
            this.textBox_ParkServer_DingZhi_JieKou13_Key.TabIndex = 186;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label92.ForeColor = System.Drawing.Color.Black;
            this.label92.Location = new System.Drawing.Point(222, 95);
            this.label92.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(50, 25);
            this.label92.TabIndex = 185;
            this.label92.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou13_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou13_httpUrl.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou13_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou13_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou13_httpUrl.Size = new System.Drawing.Size(679, 32);
            this.textBox_ParkServer_DingZhi_JieKou13_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou13_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou13_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou13_Open.Location = new System.Drawing.Point(33, 94);
            this.checkBox_ParkServer_DingZhi_JieKou13_Open.Name = "checkBox_ParkServer_DingZhi_JieKou13_Open";
            this.checkBox_ParkServer_DingZhi_JieKou13_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou13_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou13_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou13_Open.UseVisualStyleBackColor = true;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label95.ForeColor = System.Drawing.Color.Black;
            this.label95.Location = new System.Drawing.Point(29, 42);
            this.label95.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(88, 25);
            this.label95.TabIndex = 166;
            this.label95.Text = "接口地址";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou12_Key);
            this.groupBox14.Controls.Add(this.label91);
            this.groupBox14.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou12_user);
            this.groupBox14.Controls.Add(this.label94);
            this.groupBox14.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou12_httpUrl);
            this.groupBox14.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou12_Open);
            this.groupBox14.Controls.Add(this.label96);
            this.groupBox14.Location = new System.Drawing.Point(29, 272);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(872, 202);
            this.groupBox14.TabIndex = 170;
            this.groupBox14.TabStop = false;
            this.groupBox14.Tag = "13";
            this.groupBox14.Text = "高强市政道闸系统";
            // 
            // textBox_ParkServer_DingZhi_JieKou12_Key
            // 
            this.textBox_ParkServer_DingZhi_JieKou12_Key.Location = new System.Drawing.Point(495, 92);
            this.textBox_ParkServer_DingZhi_JieKou12_Key.Name = "textBox_ParkServer_DingZhi_JieKou12_Key";
            this.textBox_ParkServer_DingZhi_JieKou12_Key.Size = new System.Drawing.Size(307, 32);
            this.textBox_ParkServer_DingZhi_JieKou12_Key.TabIndex = 186;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label91.ForeColor = System.Drawing.Color.Black;
            this.label91.Location = new System.Drawing.Point(420, 95);
            this.label91.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(50, 25);
            this.label91.TabIndex = 185;
            this.label91.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou12_user
            // 
            this.textBox_ParkServer_DingZhi_JieKou12_user.Location = new System.Drawing.Point(123, 92);
            this.textBox_ParkServer_DingZhi_JieKou12_user.Name = "textBox_ParkServer_DingZhi_JieKou12_user";
            this.textBox_ParkServer_DingZhi_JieKou12_user.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou12_user.TabIndex = 179;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label94.ForeColor = System.Drawing.Color.Black;
            this.label94.Location = new System.Drawing.Point(28, 95);
            this.label94.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(69, 25);
            this.label94.TabIndex = 178;
            this.label94.Text = "用户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou12_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou12_httpUrl.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou12_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou12_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou12_httpUrl.Size = new System.Drawing.Size(679, 32);
            this.textBox_ParkServer_DingZhi_JieKou12_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou12_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou12_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou12_Open.Location = new System.Drawing.Point(33, 151);
            this.checkBox_ParkServer_DingZhi_JieKou12_Open.Name = "checkBox_ParkServer_DingZhi_JieKou12_Open";
            this.checkBox_ParkServer_DingZhi_JieKou12_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou12_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou12_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou12_Open.UseVisualStyleBackColor = true;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label96.ForeColor = System.Drawing.Color.Black;
            this.label96.Location = new System.Drawing.Point(29, 42);
            this.label96.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(88, 25);
            this.label96.TabIndex = 166;
            this.label96.Text = "接口地址";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou11_Key);
            this.groupBox13.Controls.Add(this.label90);
            this.groupBox13.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou11_parkID);
            this.groupBox13.Controls.Add(this.label87);
            this.groupBox13.Controls.Add(this.linkLabel5);
            this.groupBox13.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou11_pwd);
            this.groupBox13.Controls.Add(this.label85);
            this.groupBox13.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou11_user);
            this.groupBox13.Controls.Add(this.label86);
            this.groupBox13.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou11_cno);
            this.groupBox13.Controls.Add(this.label88);
            this.groupBox13.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou11_httpUrl);
            this.groupBox13.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou11_Open);
            this.groupBox13.Controls.Add(this.label89);
            this.groupBox13.Location = new System.Drawing.Point(29, 16);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(872, 250);
            this.groupBox13.TabIndex = 169;
            this.groupBox13.TabStop = false;
            this.groupBox13.Tag = "12";
            this.groupBox13.Text = "新疆好地方接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou11_Key
            // 
            this.textBox_ParkServer_DingZhi_JieKou11_Key.Location = new System.Drawing.Point(124, 187);
            this.textBox_ParkServer_DingZhi_JieKou11_Key.Name = "textBox_ParkServer_DingZhi_JieKou11_Key";
            this.textBox_ParkServer_DingZhi_JieKou11_Key.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou11_Key.TabIndex = 186;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label90.ForeColor = System.Drawing.Color.Black;
            this.label90.Location = new System.Drawing.Point(34, 190);
            this.label90.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(50, 25);
            this.label90.TabIndex = 185;
            this.label90.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou11_parkID
            // 
            this.textBox_ParkServer_DingZhi_JieKou11_parkID.Location = new System.Drawing.Point(529, 85);
            this.textBox_ParkServer_DingZhi_JieKou11_parkID.Name = "textBox_ParkServer_DingZhi_JieKou11_parkID";
            this.textBox_ParkServer_DingZhi_JieKou11_parkID.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou11_parkID.TabIndex = 184;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label87.ForeColor = System.Drawing.Color.Black;
            this.label87.Location = new System.Drawing.Point(420, 88);
            this.label87.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(88, 25);
            this.label87.TabIndex = 183;
            this.label87.Text = "车场编号";
            // 
            // linkLabel5
            // 
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.Location = new System.Drawing.Point(645, 190);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(126, 25);
            this.linkLabel5.TabIndex = 182;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "车场信息上传";
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // textBox_ParkServer_DingZhi_JieKou11_pwd
            // 
            this.textBox_ParkServer_DingZhi_JieKou11_pwd.Location = new System.Drawing.Point(529, 136);
            this.textBox_ParkServer_DingZhi_JieKou11_pwd.Name = "textBox_ParkServer_DingZhi_JieKou11_pwd";
            this.textBox_ParkServer_DingZhi_JieKou11_pwd.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou11_pwd.TabIndex = 181;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label85.ForeColor = System.Drawing.Color.Black;
            this.label85.Location = new System.Drawing.Point(420, 139);
            this.label85.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(50, 25);
            this.label85.TabIndex = 180;
            this.label85.Text = "密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou11_user
            // 
            this.textBox_ParkServer_DingZhi_JieKou11_user.Location = new System.Drawing.Point(124, 136);
            this.textBox_ParkServer_DingZhi_JieKou11_user.Name = "textBox_ParkServer_DingZhi_JieKou11_user";
            this.textBox_ParkServer_DingZhi_JieKou11_user.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou11_user.TabIndex = 179;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label86.ForeColor = System.Drawing.Color.Black;
            this.label86.Location = new System.Drawing.Point(29, 139);
            this.label86.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(69, 25);
            this.label86.TabIndex = 178;
            this.label86.Text = "用户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou11_cno
            // 
            this.textBox_ParkServer_DingZhi_JieKou11_cno.Location = new System.Drawing.Point(124, 85);
            this.textBox_ParkServer_DingZhi_JieKou11_cno.Name = "textBox_ParkServer_DingZhi_JieKou11_cno";
            this.textBox_ParkServer_DingZhi_JieKou11_cno.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou11_cno.TabIndex = 171;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label88.ForeColor = System.Drawing.Color.Black;
            this.label88.Location = new System.Drawing.Point(29, 88);
            this.label88.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(55, 25);
            this.label88.TabIndex = 170;
            this.label88.Text = "CNO";
            // 
            // textBox_ParkServer_DingZhi_JieKou11_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou11_httpUrl.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou11_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou11_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou11_httpUrl.Size = new System.Drawing.Size(679, 32);
            this.textBox_ParkServer_DingZhi_JieKou11_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou11_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou11_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou11_Open.Location = new System.Drawing.Point(429, 190);
            this.checkBox_ParkServer_DingZhi_JieKou11_Open.Name = "checkBox_ParkServer_DingZhi_JieKou11_Open";
            this.checkBox_ParkServer_DingZhi_JieKou11_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou11_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou11_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou11_Open.UseVisualStyleBackColor = true;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label89.ForeColor = System.Drawing.Color.Black;
            this.label89.Location = new System.Drawing.Point(29, 42);
            this.label89.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(88, 25);
            this.label89.TabIndex = 166;
            this.label89.Text = "接口地址";
            //
            // tabPage10
            //
            this.tabPage10.Controls.Add(this.groupBox18);
            this.tabPage10.Controls.Add(this.groupBox17);
            this.tabPage10.Controls.Add(this.groupBox16);
            this.tabPage10.Location = new System.Drawing.Point(4, 178);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(1106, 527);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "接口对接5";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou16_rule);
            this.groupBox18.Controls.Add(this.linkLabel6);
            this.groupBox18.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou16_tenantId);
            this.groupBox18.Controls.Add(this.label106);
            this.groupBox18.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou16_key);
            this.groupBox18.Controls.Add(this.label105);
            this.groupBox18.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou16_parkId);
            this.groupBox18.Controls.Add(this.label104);
            this.groupBox18.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou16_httpUrl);
            this.groupBox18.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou16_Open);
            this.groupBox18.Controls.Add(this.label103);
            this.groupBox18.Location = new System.Drawing.Point(6, 421);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(1072, 188);
            this.groupBox18.TabIndex = 174;
            this.groupBox18.TabStop = false;
            this.groupBox18.Tag = "17";
            this.groupBox18.Text = "昆明市智慧停车信息平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou16_rule
            // 
            this.textBox_ParkServer_DingZhi_JieKou16_rule.Location = new System.Drawing.Point(824, 19);
            this.textBox_ParkServer_DingZhi_JieKou16_rule.MaxLength = 3276700;
            this.textBox_ParkServer_DingZhi_JieKou16_rule.Multiline = true;
            this.textBox_ParkServer_DingZhi_JieKou16_rule.Name = "textBox_ParkServer_DingZhi_JieKou16_rule";
            this.textBox_ParkServer_DingZhi_JieKou16_rule.Size = new System.Drawing.Size(242, 118);
            this.textBox_ParkServer_DingZhi_JieKou16_rule.TabIndex = 200;
            // 
            // linkLabel6
            // 
            this.linkLabel6.AutoSize = true;
            this.linkLabel6.Location = new System.Drawing.Point(819, 150);
            this.linkLabel6.Name = "linkLabel6";
            this.linkLabel6.Size = new System.Drawing.Size(126, 25);
            this.linkLabel6.TabIndex = 199;
            this.linkLabel6.TabStop = true;
            this.linkLabel6.Text = "上传收费规则";
            this.linkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            // 
            // textBox_ParkServer_DingZhi_JieKou16_tenantId
            // 
            this.textBox_ParkServer_DingZhi_JieKou16_tenantId.Location = new System.Drawing.Point(124, 133);
            this.textBox_ParkServer_DingZhi_JieKou16_tenantId.Name = "textBox_ParkServer_DingZhi_JieKou16_tenantId";
            this.textBox_ParkServer_DingZhi_JieKou16_tenantId.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou16_tenantId.TabIndex = 198;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label106.ForeColor = System.Drawing.Color.Black;
            this.label106.Location = new System.Drawing.Point(7, 136);
            this.label106.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(107, 25);
            this.label106.TabIndex = 197;
            this.label106.Text = "服务商编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou16_key
            // 
            this.textBox_ParkServer_DingZhi_JieKou16_key.Location = new System.Drawing.Point(529, 86);
            this.textBox_ParkServer_DingZhi_JieKou16_key.Name = "textBox_ParkServer_DingZhi_JieKou16_key";
            this.textBox_ParkServer_DingZhi_JieKou16_key.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou16_key.TabIndex = 196;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label105.ForeColor = System.Drawing.Color.Black;
            this.label105.Location = new System.Drawing.Point(424, 89);
            this.label105.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(88, 25);
            this.label105.TabIndex = 195;
            this.label105.Text = "加密秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou16_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou16_parkId.Location = new System.Drawing.Point(124, 86);
            this.textBox_ParkServer_DingZhi_JieKou16_parkId.Name = "textBox_ParkServer_DingZhi_JieKou16_parkId";
            this.textBox_ParkServer_DingZhi_JieKou16_parkId.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou16_parkId.TabIndex = 188;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label104.ForeColor = System.Drawing.Color.Black;
            this.label104.Location = new System.Drawing.Point(28, 89);
            this.label104.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(88, 25);
            this.label104.TabIndex = 187;
            this.label104.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou16_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou16_httpUrl.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou16_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou16_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou16_httpUrl.Size = new System.Drawing.Size(679, 32);
            this.textBox_ParkServer_DingZhi_JieKou16_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou16_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou16_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou16_Open.Location = new System.Drawing.Point(425, 135);
            this.checkBox_ParkServer_DingZhi_JieKou16_Open.Name = "checkBox_ParkServer_DingZhi_JieKou16_Open";
            this.checkBox_ParkServer_DingZhi_JieKou16_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou16_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou16_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou16_Open.UseVisualStyleBackColor = true;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label103.ForeColor = System.Drawing.Color.Black;
            this.label103.Location = new System.Drawing.Point(29, 42);
            this.label103.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(88, 25);
            this.label103.TabIndex = 166;
            this.label103.Text = "接口地址";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou15_key);
            this.groupBox17.Controls.Add(this.label101);
            this.groupBox17.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou15_unit);
            this.groupBox17.Controls.Add(this.label102);
            this.groupBox17.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou15_httpUrl2);
            this.groupBox17.Controls.Add(this.label100);
            this.groupBox17.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou15_imgUrl);
            this.groupBox17.Controls.Add(this.label99);
            this.groupBox17.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou15_parkId);
            this.groupBox17.Controls.Add(this.label98);
            this.groupBox17.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou15_httpUrl);
            this.groupBox17.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou15_Open);
            this.groupBox17.Controls.Add(this.label93);
            this.groupBox17.Location = new System.Drawing.Point(6, 176);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(854, 238);
            this.groupBox17.TabIndex = 173;
            this.groupBox17.TabStop = false;
            this.groupBox17.Tag = "16";
            this.groupBox17.Text = "乔诺进出记录上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou15_key
            // 
            this.textBox_ParkServer_DingZhi_JieKou15_key.Location = new System.Drawing.Point(135, 153);
            this.textBox_ParkServer_DingZhi_JieKou15_key.Name = "textBox_ParkServer_DingZhi_JieKou15_key";
            this.textBox_ParkServer_DingZhi_JieKou15_key.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou15_key.TabIndex = 194;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label101.ForeColor = System.Drawing.Color.Black;
            this.label101.Location = new System.Drawing.Point(30, 156);
            this.label101.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(88, 25);
            this.label101.TabIndex = 193;
            this.label101.Text = "加密秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou15_unit
            // 
            this.textBox_ParkServer_DingZhi_JieKou15_unit.Location = new System.Drawing.Point(529, 153);
            this.textBox_ParkServer_DingZhi_JieKou15_unit.Name = "textBox_ParkServer_DingZhi_JieKou15_unit";
            this.textBox_ParkServer_DingZhi_JieKou15_unit.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou15_unit.TabIndex = 192;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label102.ForeColor = System.Drawing.Color.Black;
            this.label102.Location = new System.Drawing.Point(420, 156);
            this.label102.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(88, 25);
            this.label102.TabIndex = 191;
            this.label102.Text = "上传单位";
            // 
            // textBox_ParkServer_DingZhi_JieKou15_httpUrl2
            // 
            this.textBox_ParkServer_DingZhi_JieKou15_httpUrl2.Location = new System.Drawing.Point(135, 77);
            this.textBox_ParkServer_DingZhi_JieKou15_httpUrl2.Name = "textBox_ParkServer_DingZhi_JieKou15_httpUrl2";
            this.textBox_ParkServer_DingZhi_JieKou15_httpUrl2.Size = new System.Drawing.Size(668, 32);
            this.textBox_ParkServer_DingZhi_JieKou15_httpUrl2.TabIndex = 190;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label100.ForeColor = System.Drawing.Color.Black;
            this.label100.Location = new System.Drawing.Point(29, 80);
            this.label100.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(99, 25);
            this.label100.TabIndex = 189;
            this.label100.Text = "接口地址2";
            // 
            // textBox_ParkServer_DingZhi_JieKou15_imgUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou15_imgUrl.Location = new System.Drawing.Point(135, 115);
            this.textBox_ParkServer_DingZhi_JieKou15_imgUrl.Name = "textBox_ParkServer_DingZhi_JieKou15_imgUrl";
            this.textBox_ParkServer_DingZhi_JieKou15_imgUrl.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou15_imgUrl.TabIndex = 188;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label99.ForeColor = System.Drawing.Color.Black;
            this.label99.Location = new System.Drawing.Point(30, 118);
            this.label99.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(88, 25);
            this.label99.TabIndex = 187;
            this.label99.Text = "图片路径";
            // 
            // textBox_ParkServer_DingZhi_JieKou15_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou15_parkId.Location = new System.Drawing.Point(529, 115);
            this.textBox_ParkServer_DingZhi_JieKou15_parkId.Name = "textBox_ParkServer_DingZhi_JieKou15_parkId";
            this.textBox_ParkServer_DingZhi_JieKou15_parkId.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou15_parkId.TabIndex = 186;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label98.ForeColor = System.Drawing.Color.Black;
            this.label98.Location = new System.Drawing.Point(420, 118);
            this.label98.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(88, 25);
            this.label98.TabIndex = 185;
            this.label98.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou15_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou15_httpUrl.Location = new System.Drawing.Point(135, 39);
            this.textBox_ParkServer_DingZhi_JieKou15_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou15_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou15_httpUrl.Size = new System.Drawing.Size(668, 32);
            this.textBox_ParkServer_DingZhi_JieKou15_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou15_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou15_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou15_Open.Location = new System.Drawing.Point(34, 201);
            this.checkBox_ParkServer_DingZhi_JieKou15_Open.Name = "checkBox_ParkServer_DingZhi_JieKou15_Open";
            this.checkBox_ParkServer_DingZhi_JieKou15_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou15_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou15_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou15_Open.UseVisualStyleBackColor = true;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label93.ForeColor = System.Drawing.Color.Black;
            this.label93.Location = new System.Drawing.Point(29, 42);
            this.label93.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(99, 25);
            this.label93.TabIndex = 166;
            this.label93.Text = "接口地址1";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou14_httpUrl);
            this.groupBox16.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou14_Open);
            this.groupBox16.Controls.Add(this.label97);
            this.groupBox16.Location = new System.Drawing.Point(6, 22);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(854, 148);
            this.groupBox16.TabIndex = 172;
            this.groupBox16.TabStop = false;
            this.groupBox16.Tag = "15";
            this.groupBox16.Text = "兰叶宁卫进出记录上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou14_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou14_httpUrl.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou14_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou14_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou14_httpUrl.Size = new System.Drawing.Size(679, 32);
            this.textBox_ParkServer_DingZhi_JieKou14_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou14_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou14_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou14_Open.Location = new System.Drawing.Point(33, 94);
            this.checkBox_ParkServer_DingZhi_JieKou14_Open.Name = "checkBox_ParkServer_DingZhi_JieKou14_Open";
            this.checkBox_ParkServer_DingZhi_JieKou14_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou14_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou14_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou14_Open.UseVisualStyleBackColor = true;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label97.ForeColor = System.Drawing.Color.Black;
            this.label97.Location = new System.Drawing.Point(29, 42);
            this.label97.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(88, 25);
            this.label97.TabIndex = 166;
            this.label97.Text = "接口地址";
            //
            // tabPage11
            //
            this.tabPage11.Controls.Add(this.groupBox22);
            this.tabPage11.Controls.Add(this.groupBox21);
            this.tabPage11.Controls.Add(this.groupBox20);
            this.tabPage11.Controls.Add(this.groupBox19);
            this.tabPage11.Location = new System.Drawing.Point(4, 178);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(1106, 527);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "接口对接6";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou20_appKey);
            this.groupBox22.Controls.Add(this.label118);
            this.groupBox22.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou20_appId);
            this.groupBox22.Controls.Add(this.label116);
            this.groupBox22.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou20_parkId);
            this.groupBox22.Controls.Add(this.label117);
            this.groupBox22.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou20_httpUrl);
            this.groupBox22.Controls.Add(this.label115);
            this.groupBox22.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou20_Open);
            this.groupBox22.Location = new System.Drawing.Point(29, 454);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(910, 176);
            this.groupBox22.TabIndex = 176;
            this.groupBox22.TabStop = false;
            this.groupBox22.Tag = "21";
            this.groupBox22.Text = "南京智慧城市封闭停车场数据接入";
            // 
            // textBox_ParkServer_DingZhi_JieKou20_appKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou20_appKey.Location = new System.Drawing.Point(124, 122);
            this.textBox_ParkServer_DingZhi_JieKou20_appKey.Name = "textBox_ParkServer_DingZhi_JieKou20_appKey";
            this.textBox_ParkServer_DingZhi_JieKou20_appKey.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou20_appKey.TabIndex = 183;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label118.ForeColor = System.Drawing.Color.Black;
            this.label118.Location = new System.Drawing.Point(29, 125);
            this.label118.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(80, 25);
            this.label118.TabIndex = 182;
            this.label118.Text = "appKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou20_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou20_appId.Location = new System.Drawing.Point(476, 75);
            this.textBox_ParkServer_DingZhi_JieKou20_appId.Name = "textBox_ParkServer_DingZhi_JieKou20_appId";
            this.textBox_ParkServer_DingZhi_JieKou20_appId.Size = new System.Drawing.Size(205, 32);
            this.textBox_ParkServer_DingZhi_JieKou20_appId.TabIndex = 181;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label116.ForeColor = System.Drawing.Color.Black;
            this.label116.Location = new System.Drawing.Point(381, 78);
            this.label116.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(65, 25);
            this.label116.TabIndex = 180;
            this.label116.Text = "appId";
            // 
            // textBox_ParkServer_DingZhi_JieKou20_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou20_parkId.Location = new System.Drawing.Point(124, 75);
            this.textBox_ParkServer_DingZhi_JieKou20_parkId.Name = "textBox_ParkServer_DingZhi_JieKou20_parkId";
            this.textBox_ParkServer_DingZhi_JieKou20_parkId.Size = new System.Drawing.Size(205, 32);
            this.textBox_ParkServer_DingZhi_JieKou20_parkId.TabIndex = 179;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label117.ForeColor = System.Drawing.Color.Black;
            this.label117.Location = new System.Drawing.Point(29, 78);
            this.label117.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(88, 25);
            this.label117.TabIndex = 178;
            this.label117.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou20_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou20_httpUrl.Location = new System.Drawing.Point(124, 31);
            this.textBox_ParkServer_DingZhi_JieKou20_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou20_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou20_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou20_httpUrl.TabIndex = 177;
            this.textBox_ParkServer_DingZhi_JieKou20_httpUrl.Text = "https://api.yuntingbao.cc/public/v1/parkingPortal";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label115.ForeColor = System.Drawing.Color.Black;
            this.label115.Location = new System.Drawing.Point(29, 34);
            this.label115.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(88, 25);
            this.label115.TabIndex = 176;
            this.label115.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou20_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou20_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou20_Open.Location = new System.Drawing.Point(705, 124);
            this.checkBox_ParkServer_DingZhi_JieKou20_Open.Name = "checkBox_ParkServer_DingZhi_JieKou20_Open";
            this.checkBox_ParkServer_DingZhi_JieKou20_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou20_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou20_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou20_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou19_httpUrl);
            this.groupBox21.Controls.Add(this.label113);
            this.groupBox21.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou19_Open);
            this.groupBox21.Location = new System.Drawing.Point(29, 361);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(910, 75);
            this.groupBox21.TabIndex = 175;
            this.groupBox21.TabStop = false;
            this.groupBox21.Tag = "20";
            this.groupBox21.Text = "门禁确认开闸接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou19_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou19_httpUrl.Location = new System.Drawing.Point(124, 31);
            this.textBox_ParkServer_DingZhi_JieKou19_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou19_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou19_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou19_httpUrl.TabIndex = 177;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label113.ForeColor = System.Drawing.Color.Black;
            this.label113.Location = new System.Drawing.Point(29, 34);
            this.label113.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(88, 25);
            this.label113.TabIndex = 176;
            this.label113.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou19_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou19_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou19_Open.Location = new System.Drawing.Point(705, 34);
            this.checkBox_ParkServer_DingZhi_JieKou19_Open.Name = "checkBox_ParkServer_DingZhi_JieKou19_Open";
            this.checkBox_ParkServer_DingZhi_JieKou19_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou19_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou19_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou19_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou18_httpUrl2);
            this.groupBox20.Controls.Add(this.label114);
            this.groupBox20.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou18_httpUrl);
            this.groupBox20.Controls.Add(this.label110);
            this.groupBox20.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou18_serverPort);
            this.groupBox20.Controls.Add(this.label111);
            this.groupBox20.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou18_serverIP);
            this.groupBox20.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou18_Open);
            this.groupBox20.Controls.Add(this.label112);
            this.groupBox20.Location = new System.Drawing.Point(29, 173);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(910, 162);
            this.groupBox20.TabIndex = 174;
            this.groupBox20.TabStop = false;
            this.groupBox20.Tag = "19";
            this.groupBox20.Text = "全友家私停车场接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou18_httpUrl2
            // 
            this.textBox_ParkServer_DingZhi_JieKou18_httpUrl2.Location = new System.Drawing.Point(124, 116);
            this.textBox_ParkServer_DingZhi_JieKou18_httpUrl2.Name = "textBox_ParkServer_DingZhi_JieKou18_httpUrl2";
            this.textBox_ParkServer_DingZhi_JieKou18_httpUrl2.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou18_httpUrl2.TabIndex = 179;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label114.ForeColor = System.Drawing.Color.Black;
            this.label114.Location = new System.Drawing.Point(29, 119);
            this.label114.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(88, 25);
            this.label114.TabIndex = 178;
            this.label114.Text = "分机心跳";
            // 
            // textBox_ParkServer_DingZhi_JieKou18_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou18_httpUrl.Location = new System.Drawing.Point(124, 78);
            this.textBox_ParkServer_DingZhi_JieKou18_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou18_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou18_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou18_httpUrl.TabIndex = 177;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label110.ForeColor = System.Drawing.Color.Black;
            this.label110.Location = new System.Drawing.Point(29, 81);
            this.label110.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(88, 25);
            this.label110.TabIndex = 176;
            this.label110.Text = "上传地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou18_serverPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou18_serverPort.Location = new System.Drawing.Point(515, 40);
            this.textBox_ParkServer_DingZhi_JieKou18_serverPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou18_serverPort.Name = "textBox_ParkServer_DingZhi_JieKou18_serverPort";
            this.textBox_ParkServer_DingZhi_JieKou18_serverPort.Size = new System.Drawing.Size(166, 32);
            this.textBox_ParkServer_DingZhi_JieKou18_serverPort.TabIndex = 175;
            this.textBox_ParkServer_DingZhi_JieKou18_serverPort.Value = new decimal(new int[] {
            4033,
            0,
            0,
            0});
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label111.ForeColor = System.Drawing.Color.Black;
            this.label111.Location = new System.Drawing.Point(420, 42);
            this.label111.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(50, 25);
            this.label111.TabIndex = 174;
            this.label111.Text = "端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou18_serverIP
            // 
            this.textBox_ParkServer_DingZhi_JieKou18_serverIP.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou18_serverIP.Name = "textBox_ParkServer_DingZhi_JieKou18_serverIP";
            this.textBox_ParkServer_DingZhi_JieKou18_serverIP.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou18_serverIP.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou18_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou18_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou18_Open.Location = new System.Drawing.Point(705, 115);
            this.checkBox_ParkServer_DingZhi_JieKou18_Open.Name = "checkBox_ParkServer_DingZhi_JieKou18_Open";
            this.checkBox_ParkServer_DingZhi_JieKou18_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou18_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou18_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou18_Open.UseVisualStyleBackColor = true;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label112.ForeColor = System.Drawing.Color.Black;
            this.label112.Location = new System.Drawing.Point(49, 39);
            this.label112.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(68, 25);
            this.label112.TabIndex = 166;
            this.label112.Text = "本机IP";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou17_parkName);
            this.groupBox19.Controls.Add(this.label109);
            this.groupBox19.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou17_parkId);
            this.groupBox19.Controls.Add(this.label108);
            this.groupBox19.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou17_httpUrl);
            this.groupBox19.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou17_Open);
            this.groupBox19.Controls.Add(this.label107);
            this.groupBox19.Location = new System.Drawing.Point(29, 19);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(910, 148);
            this.groupBox19.TabIndex = 173;
            this.groupBox19.TabStop = false;
            this.groupBox19.Tag = "18";
            this.groupBox19.Text = "西安平台进出记录上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou17_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou17_parkName.Location = new System.Drawing.Point(476, 90);
            this.textBox_ParkServer_DingZhi_JieKou17_parkName.Name = "textBox_ParkServer_DingZhi_JieKou17_parkName";
            this.textBox_ParkServer_DingZhi_JieKou17_parkName.Size = new System.Drawing.Size(205, 32);
            this.textBox_ParkServer_DingZhi_JieKou17_parkName.TabIndex = 173;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label109.ForeColor = System.Drawing.Color.Black;
            this.label109.Location = new System.Drawing.Point(381, 93);
            this.label109.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(88, 25);
            this.label109.TabIndex = 172;
            this.label109.Text = "车场名字";
            // 
            // textBox_ParkServer_DingZhi_JieKou17_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou17_parkId.Location = new System.Drawing.Point(124, 90);
            this.textBox_ParkServer_DingZhi_JieKou17_parkId.Name = "textBox_ParkServer_DingZhi_JieKou17_parkId";
            this.textBox_ParkServer_DingZhi_JieKou17_parkId.Size = new System.Drawing.Size(205, 32);
            this.textBox_ParkServer_DingZhi_JieKou17_parkId.TabIndex = 171;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label108.ForeColor = System.Drawing.Color.Black;
            this.label108.Location = new System.Drawing.Point(29, 93);
            this.label108.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(70, 25);
            this.label108.TabIndex = 170;
            this.label108.Text = "车场ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou17_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou17_httpUrl.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou17_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou17_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou17_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou17_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou17_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou17_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou17_Open.Location = new System.Drawing.Point(705, 92);
            this.checkBox_ParkServer_DingZhi_JieKou17_Open.Name = "checkBox_ParkServer_DingZhi_JieKou17_Open";
            this.checkBox_ParkServer_DingZhi_JieKou17_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou17_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou17_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou17_Open.UseVisualStyleBackColor = true;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label107.ForeColor = System.Drawing.Color.Black;
            this.label107.Location = new System.Drawing.Point(29, 42);
            this.label107.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(88, 25);
            this.label107.TabIndex = 166;
            this.label107.Text = "接口地址";
            //
            // tabPage16
            //
            this.tabPage16.Controls.Add(this.groupBox30);
            this.tabPage16.Controls.Add(this.groupBox25);
            this.tabPage16.Controls.Add(this.groupBox24);
            this.tabPage16.Location = new System.Drawing.Point(4, 178);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(1106, 527);
            this.tabPage16.TabIndex = 11;
            this.tabPage16.Text = "接口对接7";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou27_parkId);
            this.groupBox30.Controls.Add(this.label153);
            this.groupBox30.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou27_httpUrl);
            this.groupBox30.Controls.Add(this.label158);
            this.groupBox30.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou27_Open);
            this.groupBox30.Location = new System.Drawing.Point(25, 523);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(967, 113);
            this.groupBox30.TabIndex = 177;
            this.groupBox30.TabStop = false;
            this.groupBox30.Tag = "24";
            this.groupBox30.Text = "实时车辆道闸数据上报";
            // 
            // textBox_ParkServer_DingZhi_JieKou27_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou27_parkId.Location = new System.Drawing.Point(200, 69);
            this.textBox_ParkServer_DingZhi_JieKou27_parkId.Name = "textBox_ParkServer_DingZhi_JieKou27_parkId";
            this.textBox_ParkServer_DingZhi_JieKou27_parkId.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou27_parkId.TabIndex = 179;
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label153.ForeColor = System.Drawing.Color.Black;
            this.label153.Location = new System.Drawing.Point(29, 72);
            this.label153.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(107, 25);
            this.label153.TabIndex = 178;
            this.label153.Text = "区域识别码";
            // 
            // textBox_ParkServer_DingZhi_JieKou27_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou27_httpUrl.Location = new System.Drawing.Point(200, 31);
            this.textBox_ParkServer_DingZhi_JieKou27_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou27_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou27_httpUrl.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou27_httpUrl.TabIndex = 177;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label158.ForeColor = System.Drawing.Color.Black;
            this.label158.Location = new System.Drawing.Point(29, 34);
            this.label158.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(88, 25);
            this.label158.TabIndex = 176;
            this.label158.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou27_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou27_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou27_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou27_Open.Name = "checkBox_ParkServer_DingZhi_JieKou27_Open";
            this.checkBox_ParkServer_DingZhi_JieKou27_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou27_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou27_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou27_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou22_parkId);
            this.groupBox25.Controls.Add(this.label129);
            this.groupBox25.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou22_httpUrl);
            this.groupBox25.Controls.Add(this.label128);
            this.groupBox25.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou22_Open);
            this.groupBox25.Location = new System.Drawing.Point(25, 404);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(967, 113);
            this.groupBox25.TabIndex = 176;
            this.groupBox25.TabStop = false;
            this.groupBox25.Tag = "23";
            this.groupBox25.Text = "合肥停车云平台余位上报";
            // 
            // textBox_ParkServer_DingZhi_JieKou22_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou22_parkId.Location = new System.Drawing.Point(200, 69);
            this.textBox_ParkServer_DingZhi_JieKou22_parkId.Name = "textBox_ParkServer_DingZhi_JieKou22_parkId";
            this.textBox_ParkServer_DingZhi_JieKou22_parkId.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou22_parkId.TabIndex = 179;
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label129.ForeColor = System.Drawing.Color.Black;
            this.label129.Location = new System.Drawing.Point(29, 72);
            this.label129.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(88, 25);
            this.label129.TabIndex = 178;
            this.label129.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou22_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou22_httpUrl.Location = new System.Drawing.Point(200, 31);
            this.textBox_ParkServer_DingZhi_JieKou22_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou22_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou22_httpUrl.Size = new System.Drawing.Size(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou22_httpUrl.TabIndex = 177;
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label128.ForeColor = System.Drawing.Color.Black;
            this.label128.Location = new System.Drawing.Point(29, 34);
            this.label128.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(164, 25);
            this.label128.TabIndex = 176;
            this.label128.Text = "余位上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou22_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou22_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou22_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou22_Open.Name = "checkBox_ParkServer_DingZhi_JieKou22_Open";
            this.checkBox_ParkServer_DingZhi_JieKou22_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou22_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou22_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou22_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou21_appKey5);
            this.groupBox24.Controls.Add(this.label127);
            this.groupBox24.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou21_appKey4);
            this.groupBox24.Controls.Add(this.label125);
            this.groupBox24.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou21_httpUrl4);
            this.groupBox24.Controls.Add(this.label126);
            this.groupBox24.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou21_httpUrl3);
            this.groupBox24.Controls.Add(this.label124);
            this.groupBox24.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou21_httpUrl2);
            this.groupBox24.Controls.Add(this.label119);
            this.groupBox24.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou21_appKey);
            this.groupBox24.Controls.Add(this.label120);
            this.groupBox24.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou21_httpUrl);
            this.groupBox24.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou21_Open);
            this.groupBox24.Controls.Add(this.label123);
            this.groupBox24.Location = new System.Drawing.Point(25, 18);
            this.groupBox24.Name = "groupBox24";
        }
    }
}
