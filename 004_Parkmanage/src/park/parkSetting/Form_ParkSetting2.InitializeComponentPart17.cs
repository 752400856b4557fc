namespace Park_manage.park.parkSetting
{
    partial class Form_ParkSetting2
    {
        private void InitializeComponentPart17()
        {
            label999.TabIndex = 224;
            label999.Text = "客户端标识";
            // 
            // textBox_ParkServer_DingZhi_JieKou120_clientsecret
            // 
            textBox_ParkServer_DingZhi_JieKou120_clientsecret.Location = new System.Drawing.Point(585, 129);
            textBox_ParkServer_DingZhi_JieKou120_clientsecret.Name = "textBox_ParkServer_DingZhi_JieKou120_clientsecret";
            textBox_ParkServer_DingZhi_JieKou120_clientsecret.Size = new System.Drawing.Size(225, 32);
            textBox_ParkServer_DingZhi_JieKou120_clientsecret.TabIndex = 223;
            // 
            // label593
            // 
            label593.AutoSize = true;
            label593.Font = new System.Drawing.Font("微软雅黑", 11F);
            label593.ForeColor = System.Drawing.Color.Black;
            label593.Location = new System.Drawing.Point(477, 132);
            label593.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label593.Name = "label593";
            label593.Size = new System.Drawing.Size(107, 25);
            label593.TabIndex = 222;
            label593.Text = "客户端密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou120_callerId
            // 
            textBox_ParkServer_DingZhi_JieKou120_callerId.Location = new System.Drawing.Point(175, 175);
            textBox_ParkServer_DingZhi_JieKou120_callerId.Name = "textBox_ParkServer_DingZhi_JieKou120_callerId";
            textBox_ParkServer_DingZhi_JieKou120_callerId.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou120_callerId.TabIndex = 221;
            // 
            // label594
            // 
            label594.AutoSize = true;
            label594.Font = new System.Drawing.Font("微软雅黑", 11F);
            label594.ForeColor = System.Drawing.Color.Black;
            label594.Location = new System.Drawing.Point(70, 178);
            label594.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label594.Name = "label594";
            label594.Size = new System.Drawing.Size(69, 25);
            label594.TabIndex = 220;
            label594.Text = "鉴权码";
            // 
            // textBox_ParkServer_DingZhi_JieKou120_password
            // 
            textBox_ParkServer_DingZhi_JieKou120_password.Location = new System.Drawing.Point(585, 83);
            textBox_ParkServer_DingZhi_JieKou120_password.Name = "textBox_ParkServer_DingZhi_JieKou120_password";
            textBox_ParkServer_DingZhi_JieKou120_password.Size = new System.Drawing.Size(225, 32);
            textBox_ParkServer_DingZhi_JieKou120_password.TabIndex = 219;
            // 
            // label588
            // 
            label588.AutoSize = true;
            label588.Font = new System.Drawing.Font("微软雅黑", 11F);
            label588.ForeColor = System.Drawing.Color.Black;
            label588.Location = new System.Drawing.Point(477, 86);
            label588.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label588.Name = "label588";
            label588.Size = new System.Drawing.Size(88, 25);
            label588.TabIndex = 218;
            label588.Text = "接口密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou120_projectcode
            // 
            textBox_ParkServer_DingZhi_JieKou120_projectcode.Location = new System.Drawing.Point(175, 222);
            textBox_ParkServer_DingZhi_JieKou120_projectcode.Name = "textBox_ParkServer_DingZhi_JieKou120_projectcode";
            textBox_ParkServer_DingZhi_JieKou120_projectcode.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou120_projectcode.TabIndex = 216;
            // 
            // label589
            // 
            label589.AutoSize = true;
            label589.Font = new System.Drawing.Font("微软雅黑", 11F);
            label589.ForeColor = System.Drawing.Color.Black;
            label589.Location = new System.Drawing.Point(70, 225);
            label589.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label589.Name = "label589";
            label589.Size = new System.Drawing.Size(88, 25);
            label589.TabIndex = 215;
            label589.Text = "企业编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou120_username
            // 
            textBox_ParkServer_DingZhi_JieKou120_username.Location = new System.Drawing.Point(175, 83);
            textBox_ParkServer_DingZhi_JieKou120_username.Name = "textBox_ParkServer_DingZhi_JieKou120_username";
            textBox_ParkServer_DingZhi_JieKou120_username.Size = new System.Drawing.Size(269, 32);
            textBox_ParkServer_DingZhi_JieKou120_username.TabIndex = 214;
            // 
            // label591
            // 
            label591.AutoSize = true;
            label591.Font = new System.Drawing.Font("微软雅黑", 11F);
            label591.ForeColor = System.Drawing.Color.Black;
            label591.Location = new System.Drawing.Point(70, 86);
            label591.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label591.Name = "label591";
            label591.Size = new System.Drawing.Size(88, 25);
            label591.TabIndex = 213;
            label591.Text = "接口账号";
            // 
            // textBox_ParkServer_DingZhi_JieKou120_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou120_httpUrl.Location = new System.Drawing.Point(175, 31);
            textBox_ParkServer_DingZhi_JieKou120_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou120_httpUrl";
            textBox_ParkServer_DingZhi_JieKou120_httpUrl.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou120_httpUrl.TabIndex = 212;
            // 
            // label592
            // 
            label592.AutoSize = true;
            label592.Font = new System.Drawing.Font("微软雅黑", 11F);
            label592.ForeColor = System.Drawing.Color.Black;
            label592.Location = new System.Drawing.Point(70, 34);
            label592.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label592.Name = "label592";
            label592.Size = new System.Drawing.Size(88, 25);
            label592.TabIndex = 207;
            label592.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou120_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou120_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou120_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou120_Open.Name = "checkBox_ParkServer_DingZhi_JieKou120_Open";
            checkBox_ParkServer_DingZhi_JieKou120_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou120_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou120_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou120_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage52
            // 
            tabPage52.Controls.Add(groupBox133);
            tabPage52.Controls.Add(groupBox132);
            tabPage52.Location = new System.Drawing.Point(4, 178);
            tabPage52.Name = "tabPage52";
            tabPage52.Padding = new System.Windows.Forms.Padding(3);
            tabPage52.Size = new System.Drawing.Size(1106, 527);
            tabPage52.TabIndex = 46;
            tabPage52.Text = "接口对接39";
            tabPage52.UseVisualStyleBackColor = true;
            tabPage52.Click += new System.EventHandler(tabPage52_Click);
            // 
            // groupBox133
            // 
            groupBox133.Controls.Add(textBox_ParkServer_DingZhi_JieKou122_parkName);
            groupBox133.Controls.Add(label601);
            groupBox133.Controls.Add(textBox_ParkServer_DingZhi_JieKou122_parkCode);
            groupBox133.Controls.Add(label610);
            groupBox133.Controls.Add(textBox_ParkServer_DingZhi_JieKou122_httpUrl);
            groupBox133.Controls.Add(label611);
            groupBox133.Controls.Add(checkBox_ParkServer_DingZhi_JieKou122_Open);
            groupBox133.Location = new System.Drawing.Point(6, 226);
            groupBox133.Name = "groupBox133";
            groupBox133.Size = new System.Drawing.Size(1010, 141);
            groupBox133.TabIndex = 212;
            groupBox133.TabStop = false;
            groupBox133.Tag = "129";
            groupBox133.Text = "2024-12-门禁数据对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou122_parkName
            // 
            textBox_ParkServer_DingZhi_JieKou122_parkName.Location = new System.Drawing.Point(585, 83);
            textBox_ParkServer_DingZhi_JieKou122_parkName.Name = "textBox_ParkServer_DingZhi_JieKou122_parkName";
            textBox_ParkServer_DingZhi_JieKou122_parkName.Size = new System.Drawing.Size(225, 32);
            textBox_ParkServer_DingZhi_JieKou122_parkName.TabIndex = 219;
            // 
            // label601
            // 
            label601.AutoSize = true;
            label601.Font = new System.Drawing.Font("微软雅黑", 11F);
            label601.ForeColor = System.Drawing.Color.Black;
            label601.Location = new System.Drawing.Point(461, 86);
            label601.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label601.Name = "label601";
            label601.Size = new System.Drawing.Size(107, 25);
            label601.TabIndex = 218;
            label601.Text = "停车库名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou122_parkCode
            // 
            textBox_ParkServer_DingZhi_JieKou122_parkCode.Location = new System.Drawing.Point(222, 83);
            textBox_ParkServer_DingZhi_JieKou122_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou122_parkCode";
            textBox_ParkServer_DingZhi_JieKou122_parkCode.Size = new System.Drawing.Size(222, 32);
            textBox_ParkServer_DingZhi_JieKou122_parkCode.TabIndex = 214;
            // 
            // label610
            // 
            label610.AutoSize = true;
            label610.Font = new System.Drawing.Font("微软雅黑", 11F);
            label610.ForeColor = System.Drawing.Color.Black;
            label610.Location = new System.Drawing.Point(70, 86);
            label610.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label610.Name = "label610";
            label610.Size = new System.Drawing.Size(145, 25);
            label610.TabIndex = 213;
            label610.Text = "停车库唯一标识";
            // 
            // textBox_ParkServer_DingZhi_JieKou122_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou122_httpUrl.Location = new System.Drawing.Point(175, 31);
            textBox_ParkServer_DingZhi_JieKou122_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou122_httpUrl";
            textBox_ParkServer_DingZhi_JieKou122_httpUrl.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou122_httpUrl.TabIndex = 212;
            // 
            // label611
            // 
            label611.AutoSize = true;
            label611.Font = new System.Drawing.Font("微软雅黑", 11F);
            label611.ForeColor = System.Drawing.Color.Black;
            label611.Location = new System.Drawing.Point(70, 34);
            label611.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label611.Name = "label611";
            label611.Size = new System.Drawing.Size(88, 25);
            label611.TabIndex = 207;
            label611.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou122_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou122_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou122_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou122_Open.Name = "checkBox_ParkServer_DingZhi_JieKou122_Open";
            checkBox_ParkServer_DingZhi_JieKou122_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou122_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou122_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou122_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox132
            // 
            groupBox132.Controls.Add(label587);
            groupBox132.Controls.Add(textBox_ParkServer_DingZhi_JieKou121_authgroupname1);
            groupBox132.Controls.Add(label605);
            groupBox132.Controls.Add(textBox_ParkServer_DingZhi_JieKou121_operatorId1);
            groupBox132.Controls.Add(label607);
            groupBox132.Controls.Add(textBox_ParkServer_DingZhi_JieKou121_httpUrl);
            groupBox132.Controls.Add(label608);
            groupBox132.Controls.Add(checkBox_ParkServer_DingZhi_JieKou121_Open);
            groupBox132.Location = new System.Drawing.Point(6, 16);
            groupBox132.Name = "groupBox132";
            groupBox132.Size = new System.Drawing.Size(1010, 194);
            groupBox132.TabIndex = 211;
            groupBox132.TabStop = false;
            groupBox132.Tag = "128";
            groupBox132.Text = "示例小区车牌软件和物业软件对接";
            // 
            // label587
            // 
            label587.AutoSize = true;
            label587.Font = new System.Drawing.Font("微软雅黑", 11F);
            label587.ForeColor = System.Drawing.Color.Black;
            label587.Location = new System.Drawing.Point(70, 137);
            label587.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label587.Name = "label587";
            label587.Size = new System.Drawing.Size(469, 25);
            label587.TabIndex = 220;
            label587.Text = "提示：因为数据量大，每台电脑只能拉取一个ID的月卡";
            // 
            // textBox_ParkServer_DingZhi_JieKou121_authgroupname1
            // 
            textBox_ParkServer_DingZhi_JieKou121_authgroupname1.Location = new System.Drawing.Point(585, 83);
            textBox_ParkServer_DingZhi_JieKou121_authgroupname1.Name = "textBox_ParkServer_DingZhi_JieKou121_authgroupname1";
            textBox_ParkServer_DingZhi_JieKou121_authgroupname1.Size = new System.Drawing.Size(225, 32);
            textBox_ParkServer_DingZhi_JieKou121_authgroupname1.TabIndex = 219;
            // 
            // label605
            // 
            label605.AutoSize = true;
            label605.Font = new System.Drawing.Font("微软雅黑", 11F);
            label605.ForeColor = System.Drawing.Color.Black;
            label605.Location = new System.Drawing.Point(461, 86);
            label605.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label605.Name = "label605";
            label605.Size = new System.Drawing.Size(107, 25);
            label605.TabIndex = 218;
            label605.Text = "权限组名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou121_operatorId1
            // 
            textBox_ParkServer_DingZhi_JieKou121_operatorId1.Location = new System.Drawing.Point(175, 83);
            textBox_ParkServer_DingZhi_JieKou121_operatorId1.Name = "textBox_ParkServer_DingZhi_JieKou121_operatorId1";
            textBox_ParkServer_DingZhi_JieKou121_operatorId1.Size = new System.Drawing.Size(269, 32);
            textBox_ParkServer_DingZhi_JieKou121_operatorId1.TabIndex = 214;
            // 
            // label607
            // 
            label607.AutoSize = true;
            label607.Font = new System.Drawing.Font("微软雅黑", 11F);
            label607.ForeColor = System.Drawing.Color.Black;
            label607.Location = new System.Drawing.Point(70, 86);
            label607.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label607.Name = "label607";
            label607.Size = new System.Drawing.Size(89, 25);
            label607.TabIndex = 213;
            label607.Text = "操作员ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou121_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou121_httpUrl.Location = new System.Drawing.Point(175, 31);
            textBox_ParkServer_DingZhi_JieKou121_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou121_httpUrl";
            textBox_ParkServer_DingZhi_JieKou121_httpUrl.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou121_httpUrl.TabIndex = 212;
            // 
            // label608
            // 
            label608.AutoSize = true;
            label608.Font = new System.Drawing.Font("微软雅黑", 11F);
            label608.ForeColor = System.Drawing.Color.Black;
            label608.Location = new System.Drawing.Point(70, 34);
            label608.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label608.Name = "label608";
            label608.Size = new System.Drawing.Size(88, 25);
            label608.TabIndex = 207;
            label608.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou121_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou121_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou121_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou121_Open.Name = "checkBox_ParkServer_DingZhi_JieKou121_Open";
            checkBox_ParkServer_DingZhi_JieKou121_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou121_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou121_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou121_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage53
            // 
            tabPage53.Controls.Add(groupBox135);
            tabPage53.Controls.Add(groupBox134);
            tabPage53.Location = new System.Drawing.Point(4, 178);
            tabPage53.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabPage53.Name = "tabPage53";
            tabPage53.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabPage53.Size = new System.Drawing.Size(1106, 527);
            tabPage53.TabIndex = 47;
            tabPage53.Text = "接口对接40";
            tabPage53.UseVisualStyleBackColor = true;
            // 
            // groupBox135
            // 
            groupBox135.Controls.Add(btn_ParkServer_DingZhi_JieKou124);
            groupBox135.Controls.Add(textBox_ParkServer_DingZhi_JieKou124_parkCode);
            groupBox135.Controls.Add(label609);
            groupBox135.Controls.Add(textBox_ParkServer_DingZhi_JieKou124_secret);
            groupBox135.Controls.Add(label603);
            groupBox135.Controls.Add(textBox_ParkServer_DingZhi_JieKou124_accessId);
            groupBox135.Controls.Add(label604);
            groupBox135.Controls.Add(textBox_ParkServer_DingZhi_JieKou124_httpUrl);
            groupBox135.Controls.Add(label606);
            groupBox135.Controls.Add(checkBox_ParkServer_DingZhi_JieKou124_Open);
            groupBox135.Location = new System.Drawing.Point(20, 234);
            groupBox135.Name = "groupBox135";
            groupBox135.Size = new System.Drawing.Size(1010, 293);
            groupBox135.TabIndex = 214;
            groupBox135.TabStop = false;
            groupBox135.Tag = "131";
            groupBox135.Text = "海康孝感智慧停车云平台对接";
            // 
            // btn_ParkServer_DingZhi_JieKou124
            // 
            btn_ParkServer_DingZhi_JieKou124.BackColor = System.Drawing.Color.Transparent;
            btn_ParkServer_DingZhi_JieKou124.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btn_ParkServer_DingZhi_JieKou124.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            btn_ParkServer_DingZhi_JieKou124.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            btn_ParkServer_DingZhi_JieKou124.ControlState = CCWin.SkinClass.ControlState.Normal;
            btn_ParkServer_DingZhi_JieKou124.Create = true;
            btn_ParkServer_DingZhi_JieKou124.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_ParkServer_DingZhi_JieKou124.DownBack = null;
            btn_ParkServer_DingZhi_JieKou124.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            btn_ParkServer_DingZhi_JieKou124.Font = new System.Drawing.Font("微软雅黑", 11F);
            btn_ParkServer_DingZhi_JieKou124.ForeColor = System.Drawing.Color.White;
            btn_ParkServer_DingZhi_JieKou124.IsDrawGlass = false;
            btn_ParkServer_DingZhi_JieKou124.Location = new System.Drawing.Point(651, 178);
            btn_ParkServer_DingZhi_JieKou124.MouseBack = null;
            btn_ParkServer_DingZhi_JieKou124.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            btn_ParkServer_DingZhi_JieKou124.Name = "btn_ParkServer_DingZhi_JieKou124";
            btn_ParkServer_DingZhi_JieKou124.NormlBack = null;
            btn_ParkServer_DingZhi_JieKou124.Size = new System.Drawing.Size(159, 43);
            btn_ParkServer_DingZhi_JieKou124.TabIndex = 222;
            btn_ParkServer_DingZhi_JieKou124.Text = "上传车场信息";
            btn_ParkServer_DingZhi_JieKou124.UseVisualStyleBackColor = true;
            btn_ParkServer_DingZhi_JieKou124.Click += new System.EventHandler(btn_ParkServer_DingZhi_JieKou124_Click);
            // 
            // textBox_ParkServer_DingZhi_JieKou124_parkCode
            // 
            textBox_ParkServer_DingZhi_JieKou124_parkCode.Location = new System.Drawing.Point(186, 184);
            textBox_ParkServer_DingZhi_JieKou124_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou124_parkCode";
            textBox_ParkServer_DingZhi_JieKou124_parkCode.Size = new System.Drawing.Size(447, 32);
            textBox_ParkServer_DingZhi_JieKou124_parkCode.TabIndex = 221;
            // 
            // label609
            // 
            label609.AutoSize = true;
            label609.Font = new System.Drawing.Font("微软雅黑", 11F);
            label609.ForeColor = System.Drawing.Color.Black;
            label609.Location = new System.Drawing.Point(70, 187);
            label609.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label609.Name = "label609";
            label609.Size = new System.Drawing.Size(107, 25);
            label609.TabIndex = 220;
            label609.Text = "停车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou124_secret
            // 
            textBox_ParkServer_DingZhi_JieKou124_secret.Location = new System.Drawing.Point(186, 133);
            textBox_ParkServer_DingZhi_JieKou124_secret.Name = "textBox_ParkServer_DingZhi_JieKou124_secret";
            textBox_ParkServer_DingZhi_JieKou124_secret.Size = new System.Drawing.Size(624, 32);
            textBox_ParkServer_DingZhi_JieKou124_secret.TabIndex = 219;
            // 
            // label603
            // 
            label603.AutoSize = true;
            label603.Font = new System.Drawing.Font("微软雅黑", 11F);
            label603.ForeColor = System.Drawing.Color.Black;
            label603.Location = new System.Drawing.Point(70, 136);
            label603.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label603.Name = "label603";
            label603.Size = new System.Drawing.Size(50, 25);
            label603.TabIndex = 218;
            label603.Text = "密钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou124_accessId
            // 
            textBox_ParkServer_DingZhi_JieKou124_accessId.Location = new System.Drawing.Point(186, 83);
            textBox_ParkServer_DingZhi_JieKou124_accessId.Name = "textBox_ParkServer_DingZhi_JieKou124_accessId";
            textBox_ParkServer_DingZhi_JieKou124_accessId.Size = new System.Drawing.Size(624, 32);
            textBox_ParkServer_DingZhi_JieKou124_accessId.TabIndex = 214;
            // 
            // label604
            // 
            label604.AutoSize = true;
            label604.Font = new System.Drawing.Font("微软雅黑", 11F);
            label604.ForeColor = System.Drawing.Color.Black;
            label604.Location = new System.Drawing.Point(70, 86);
            label604.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label604.Name = "label604";
            label604.Size = new System.Drawing.Size(88, 25);
            label604.TabIndex = 213;
            label604.Text = "接入编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou124_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou124_httpUrl.Location = new System.Drawing.Point(186, 31);
            textBox_ParkServer_DingZhi_JieKou124_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou124_httpUrl";
            textBox_ParkServer_DingZhi_JieKou124_httpUrl.Size = new System.Drawing.Size(624, 32);
            textBox_ParkServer_DingZhi_JieKou124_httpUrl.TabIndex = 212;
            // 
            // label606
            // 
            label606.AutoSize = true;
            label606.Font = new System.Drawing.Font("微软雅黑", 11F);
            label606.ForeColor = System.Drawing.Color.Black;
            label606.Location = new System.Drawing.Point(70, 34);
            label606.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label606.Name = "label606";
            label606.Size = new System.Drawing.Size(88, 25);
            label606.TabIndex = 207;
            label606.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou124_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou124_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou124_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou124_Open.Name = "checkBox_ParkServer_DingZhi_JieKou124_Open";
            checkBox_ParkServer_DingZhi_JieKou124_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou124_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou124_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou124_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox134
            // 
            groupBox134.Controls.Add(textBox_ParkServer_DingZhi_JieKou123_nvr);
            groupBox134.Controls.Add(label625);
            groupBox134.Controls.Add(textBox_ParkServer_DingZhi_JieKou123_appSecret);
            groupBox134.Controls.Add(label599);
            groupBox134.Controls.Add(textBox_ParkServer_DingZhi_JieKou123_appKey);
            groupBox134.Controls.Add(label600);
            groupBox134.Controls.Add(textBox_ParkServer_DingZhi_JieKou123_httpUrl);
            groupBox134.Controls.Add(label602);
            groupBox134.Controls.Add(checkBox_ParkServer_DingZhi_JieKou123_Open);
            groupBox134.Location = new System.Drawing.Point(20, 15);
            groupBox134.Name = "groupBox134";
            groupBox134.Size = new System.Drawing.Size(1010, 186);
            groupBox134.TabIndex = 213;
            groupBox134.TabStop = false;
            groupBox134.Tag = "130";
            groupBox134.Text = "湖南省环保门禁台账对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou123_nvr
            // 
            textBox_ParkServer_DingZhi_JieKou123_nvr.Location = new System.Drawing.Point(175, 133);
            textBox_ParkServer_DingZhi_JieKou123_nvr.Name = "textBox_ParkServer_DingZhi_JieKou123_nvr";
            textBox_ParkServer_DingZhi_JieKou123_nvr.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou123_nvr.TabIndex = 221;
            // 
            // label625
            // 
            label625.AutoSize = true;
            label625.Font = new System.Drawing.Font("微软雅黑", 11F);
            label625.ForeColor = System.Drawing.Color.Black;
            label625.Location = new System.Drawing.Point(30, 136);
            label625.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label625.Name = "label625";
            label625.Size = new System.Drawing.Size(128, 25);
            label625.TabIndex = 220;
            label625.Text = "NVR国标编码";
            // 
            // textBox_ParkServer_DingZhi_JieKou123_appSecret
            // 
            textBox_ParkServer_DingZhi_JieKou123_appSecret.Location = new System.Drawing.Point(585, 83);
            textBox_ParkServer_DingZhi_JieKou123_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou123_appSecret";
            textBox_ParkServer_DingZhi_JieKou123_appSecret.Size = new System.Drawing.Size(225, 32);
            textBox_ParkServer_DingZhi_JieKou123_appSecret.TabIndex = 219;
            // 
            // label599
            // 
            label599.AutoSize = true;
            label599.Font = new System.Drawing.Font("微软雅黑", 11F);
            label599.ForeColor = System.Drawing.Color.Black;
            label599.Location = new System.Drawing.Point(461, 86);
            label599.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label599.Name = "label599";
            label599.Size = new System.Drawing.Size(50, 25);
            label599.TabIndex = 218;
            label599.Text = "密钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou123_appKey
            // 
            textBox_ParkServer_DingZhi_JieKou123_appKey.Location = new System.Drawing.Point(175, 83);
            textBox_ParkServer_DingZhi_JieKou123_appKey.Name = "textBox_ParkServer_DingZhi_JieKou123_appKey";
            textBox_ParkServer_DingZhi_JieKou123_appKey.Size = new System.Drawing.Size(222, 32);
            textBox_ParkServer_DingZhi_JieKou123_appKey.TabIndex = 214;
            // 
            // label600
            // 
            label600.AutoSize = true;
            label600.Font = new System.Drawing.Font("微软雅黑", 11F);
            label600.ForeColor = System.Drawing.Color.Black;
            label600.Location = new System.Drawing.Point(116, 89);
            label600.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label600.Name = "label600";
            label600.Size = new System.Drawing.Size(43, 25);
            label600.TabIndex = 213;
            label600.Text = "key";
            label600.Click += new System.EventHandler(label600_Click);
            // 
            // textBox_ParkServer_DingZhi_JieKou123_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou123_httpUrl.Location = new System.Drawing.Point(175, 31);
            textBox_ParkServer_DingZhi_JieKou123_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou123_httpUrl";
            textBox_ParkServer_DingZhi_JieKou123_httpUrl.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou123_httpUrl.TabIndex = 212;
            // 
            // label602
            // 
            label602.AutoSize = true;
            label602.Font = new System.Drawing.Font("微软雅黑", 11F);
            label602.ForeColor = System.Drawing.Color.Black;
            label602.Location = new System.Drawing.Point(70, 34);
            label602.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label602.Name = "label602";
            label602.Size = new System.Drawing.Size(88, 25);
            label602.TabIndex = 207;
            label602.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou123_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou123_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou123_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou123_Open.Name = "checkBox_ParkServer_DingZhi_JieKou123_Open";
            checkBox_ParkServer_DingZhi_JieKou123_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou123_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou123_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou123_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage54
            // 
            tabPage54.Controls.Add(groupBox137);
            tabPage54.Controls.Add(groupBox136);
            tabPage54.Location = new System.Drawing.Point(4, 178);
            tabPage54.Name = "tabPage54";
            tabPage54.Padding = new System.Windows.Forms.Padding(3);
            tabPage54.Size = new System.Drawing.Size(1106, 527);
            tabPage54.TabIndex = 48;
            tabPage54.Text = "接口对接41";
            tabPage54.UseVisualStyleBackColor = true;
            // 
            // groupBox137
            // 
            groupBox137.Controls.Add(textBox_ParkServer_DingZhi_JieKou126_aesKey);
            groupBox137.Controls.Add(label621);
            groupBox137.Controls.Add(textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey);
            groupBox137.Controls.Add(label620);
            groupBox137.Controls.Add(textBox_ParkServer_DingZhi_JieKou126_parkId);
            groupBox137.Controls.Add(label616);
            groupBox137.Controls.Add(textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey);
            groupBox137.Controls.Add(textBox_ParkServer_DingZhi_JieKou126_httpUrl);
            groupBox137.Controls.Add(label617);
            groupBox137.Controls.Add(textBox_ParkServer_DingZhi_JieKou126_appId);
            groupBox137.Controls.Add(label619);
            groupBox137.Controls.Add(checkBox_ParkServer_DingZhi_JieKou126_Open);
            groupBox137.Controls.Add(label618);
            groupBox137.Location = new System.Drawing.Point(29, 219);
            groupBox137.Name = "groupBox137";
            groupBox137.Size = new System.Drawing.Size(1010, 305);
            groupBox137.TabIndex = 215;
            groupBox137.TabStop = false;
            groupBox137.Tag = "133";
            groupBox137.Text = "桐易停平台对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou126_aesKey
            // 
            textBox_ParkServer_DingZhi_JieKou126_aesKey.Location = new System.Drawing.Point(175, 265);
            textBox_ParkServer_DingZhi_JieKou126_aesKey.Name = "textBox_ParkServer_DingZhi_JieKou126_aesKey";
            textBox_ParkServer_DingZhi_JieKou126_aesKey.Size = new System.Drawing.Size(827, 32);
            textBox_ParkServer_DingZhi_JieKou126_aesKey.TabIndex = 225;
            // 
            // label621
            // 
            label621.AutoSize = true;
            label621.Font = new System.Drawing.Font("微软雅黑", 11F);
            label621.ForeColor = System.Drawing.Color.Black;
            label621.Location = new System.Drawing.Point(70, 268);
            label621.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label621.Name = "label621";
            label621.Size = new System.Drawing.Size(84, 25);
            label621.TabIndex = 224;
            label621.Text = "AES密钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey
            // 
            textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey.Location = new System.Drawing.Point(175, 197);
            textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey.Multiline = true;
            textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey.Name = "textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey";
            textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey.Size = new System.Drawing.Size(827, 56);
            textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey.TabIndex = 223;
            // 
            // label620
            // 
            label620.AutoSize = true;
            label620.Font = new System.Drawing.Font("微软雅黑", 11F);
            label620.ForeColor = System.Drawing.Color.Black;
            label620.Location = new System.Drawing.Point(70, 200);
            label620.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label620.Name = "label620";
            label620.Size = new System.Drawing.Size(97, 25);
            label620.TabIndex = 222;
            label620.Text = "RSA2私钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou126_parkId
            // 
            textBox_ParkServer_DingZhi_JieKou126_parkId.Location = new System.Drawing.Point(175, 81);
            textBox_ParkServer_DingZhi_JieKou126_parkId.Name = "textBox_ParkServer_DingZhi_JieKou126_parkId";
            textBox_ParkServer_DingZhi_JieKou126_parkId.Size = new System.Drawing.Size(222, 32);
            textBox_ParkServer_DingZhi_JieKou126_parkId.TabIndex = 221;
            // 
            // label616
            // 
            label616.AutoSize = true;
            label616.Font = new System.Drawing.Font("微软雅黑", 11F);
            label616.ForeColor = System.Drawing.Color.Black;
            label616.Location = new System.Drawing.Point(70, 84);
            label616.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label616.Name = "label616";
            label616.Size = new System.Drawing.Size(88, 25);
            label616.TabIndex = 220;
            label616.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey
            // 
            textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey.Location = new System.Drawing.Point(175, 129);
            textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey.Multiline = true;
            textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey.Name = "textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey";
            textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey.Size = new System.Drawing.Size(827, 56);
            textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey.TabIndex = 219;
            // 
            // textBox_ParkServer_DingZhi_JieKou126_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou126_httpUrl.Location = new System.Drawing.Point(175, 31);
            textBox_ParkServer_DingZhi_JieKou126_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou126_httpUrl";
            textBox_ParkServer_DingZhi_JieKou126_httpUrl.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou126_httpUrl.TabIndex = 212;
            // 
            // label617
            // 
            label617.AutoSize = true;
            label617.Font = new System.Drawing.Font("微软雅黑", 11F);
            label617.ForeColor = System.Drawing.Color.Black;
            label617.Location = new System.Drawing.Point(70, 132);
            label617.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label617.Name = "label617";
            label617.Size = new System.Drawing.Size(97, 25);
            label617.TabIndex = 218;
            label617.Text = "RSA2公钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou126_appId
            // 
            textBox_ParkServer_DingZhi_JieKou126_appId.Location = new System.Drawing.Point(542, 81);
            textBox_ParkServer_DingZhi_JieKou126_appId.Name = "textBox_ParkServer_DingZhi_JieKou126_appId";
            textBox_ParkServer_DingZhi_JieKou126_appId.Size = new System.Drawing.Size(268, 32);
            textBox_ParkServer_DingZhi_JieKou126_appId.TabIndex = 214;
            // 
            // label619
            // 
            label619.AutoSize = true;
            label619.Font = new System.Drawing.Font("微软雅黑", 11F);
            label619.ForeColor = System.Drawing.Color.Black;
            label619.Location = new System.Drawing.Point(70, 34);
            label619.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label619.Name = "label619";
            label619.Size = new System.Drawing.Size(88, 25);
            label619.TabIndex = 207;
            label619.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou126_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou126_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou126_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou126_Open.Name = "checkBox_ParkServer_DingZhi_JieKou126_Open";
            checkBox_ParkServer_DingZhi_JieKou126_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou126_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou126_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou126_Open.UseVisualStyleBackColor = true;
            // 
            // label618
            // 
            label618.AutoSize = true;
            label618.Font = new System.Drawing.Font("微软雅黑", 11F);
            label618.ForeColor = System.Drawing.Color.Black;
            label618.Location = new System.Drawing.Point(461, 84);
            label618.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label618.Name = "label618";
            label618.Size = new System.Drawing.Size(64, 25);
            label618.TabIndex = 213;
            label618.Text = "appid";
            // 
            // groupBox136
            // 
            groupBox136.Controls.Add(textBox_ParkServer_DingZhi_JieKou125_parkId);
            groupBox136.Controls.Add(label615);
            groupBox136.Controls.Add(textBox_ParkServer_DingZhi_JieKou125_key);
            groupBox136.Controls.Add(label612);
            groupBox136.Controls.Add(textBox_ParkServer_DingZhi_JieKou125_appId);
            groupBox136.Controls.Add(label613);
            groupBox136.Controls.Add(textBox_ParkServer_DingZhi_JieKou125_httpUrl);
            groupBox136.Controls.Add(label614);
            groupBox136.Controls.Add(checkBox_ParkServer_DingZhi_JieKou125_Open);
            groupBox136.Location = new System.Drawing.Point(29, 23);
            groupBox136.Name = "groupBox136";
            groupBox136.Size = new System.Drawing.Size(1010, 177);
            groupBox136.TabIndex = 214;
            groupBox136.TabStop = false;
            groupBox136.Tag = "132";
            groupBox136.Text = "科拓进出记录上传对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou125_parkId
            // 
            textBox_ParkServer_DingZhi_JieKou125_parkId.Location = new System.Drawing.Point(175, 130);
            textBox_ParkServer_DingZhi_JieKou125_parkId.Name = "textBox_ParkServer_DingZhi_JieKou125_parkId";
            textBox_ParkServer_DingZhi_JieKou125_parkId.Size = new System.Drawing.Size(222, 32);
            textBox_ParkServer_DingZhi_JieKou125_parkId.TabIndex = 221;
            // 
            // label615
            // 
            label615.AutoSize = true;
            label615.Font = new System.Drawing.Font("微软雅黑", 11F);
            label615.ForeColor = System.Drawing.Color.Black;
            label615.Location = new System.Drawing.Point(70, 133);
            label615.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label615.Name = "label615";
            label615.Size = new System.Drawing.Size(88, 25);
            label615.TabIndex = 220;
            label615.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou125_key
            // 
            textBox_ParkServer_DingZhi_JieKou125_key.Location = new System.Drawing.Point(585, 83);
            textBox_ParkServer_DingZhi_JieKou125_key.Name = "textBox_ParkServer_DingZhi_JieKou125_key";
            textBox_ParkServer_DingZhi_JieKou125_key.Size = new System.Drawing.Size(225, 32);
            textBox_ParkServer_DingZhi_JieKou125_key.TabIndex = 219;
            // 
            // label612
            // 
            label612.AutoSize = true;
            label612.Font = new System.Drawing.Font("微软雅黑", 11F);
            label612.ForeColor = System.Drawing.Color.Black;
            label612.Location = new System.Drawing.Point(461, 86);
            label612.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label612.Name = "label612";
            label612.Size = new System.Drawing.Size(83, 25);
            label612.TabIndex = 218;
            label612.Text = "密钥Key";
            // 
            // textBox_ParkServer_DingZhi_JieKou125_appId
            // 
            textBox_ParkServer_DingZhi_JieKou125_appId.Location = new System.Drawing.Point(175, 83);
            textBox_ParkServer_DingZhi_JieKou125_appId.Name = "textBox_ParkServer_DingZhi_JieKou125_appId";
            textBox_ParkServer_DingZhi_JieKou125_appId.Size = new System.Drawing.Size(222, 32);
            textBox_ParkServer_DingZhi_JieKou125_appId.TabIndex = 214;
            // 
            // label613
            // 
            label613.AutoSize = true;
            label613.Font = new System.Drawing.Font("微软雅黑", 11F);
            label613.ForeColor = System.Drawing.Color.Black;
            label613.Location = new System.Drawing.Point(94, 86);
            label613.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label613.Name = "label613";
            label613.Size = new System.Drawing.Size(64, 25);
            label613.TabIndex = 213;
            label613.Text = "appid";
            // 
            // textBox_ParkServer_DingZhi_JieKou125_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou125_httpUrl.Location = new System.Drawing.Point(175, 31);
            textBox_ParkServer_DingZhi_JieKou125_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou125_httpUrl";
            textBox_ParkServer_DingZhi_JieKou125_httpUrl.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou125_httpUrl.TabIndex = 212;
            // 
            // label614
            // 
            label614.AutoSize = true;
            label614.Font = new System.Drawing.Font("微软雅黑", 11F);
            label614.ForeColor = System.Drawing.Color.Black;
            label614.Location = new System.Drawing.Point(70, 34);
            label614.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label614.Name = "label614";
            label614.Size = new System.Drawing.Size(88, 25);
            label614.TabIndex = 207;
            label614.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou125_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou125_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou125_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou125_Open.Name = "checkBox_ParkServer_DingZhi_JieKou125_Open";
            checkBox_ParkServer_DingZhi_JieKou125_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou125_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou125_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou125_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage55
            // 
            tabPage55.Controls.Add(groupBox140);
            tabPage55.Controls.Add(groupBox139);
            tabPage55.Controls.Add(groupBox138);
            tabPage55.Location = new System.Drawing.Point(4, 178);
            tabPage55.Name = "tabPage55";
            tabPage55.Padding = new System.Windows.Forms.Padding(3);
            tabPage55.Size = new System.Drawing.Size(1106, 527);
            tabPage55.TabIndex = 49;
            tabPage55.Text = "接口对接42";
            tabPage55.UseVisualStyleBackColor = true;
            // 
            // groupBox140
            // 
            groupBox140.Controls.Add(skinButton6);
            groupBox140.Controls.Add(textBox_ParkServer_DingZhi_JieKou129_key);
            groupBox140.Controls.Add(label632);
            groupBox140.Controls.Add(textBox_ParkServer_DingZhi_JieKou129_parknumber);
            groupBox140.Controls.Add(label630);
            groupBox140.Controls.Add(textBox_ParkServer_DingZhi_JieKou129_appid);
            groupBox140.Controls.Add(label629);
            groupBox140.Controls.Add(textBox_ParkServer_DingZhi_JieKou129_httpUrl);
            groupBox140.Controls.Add(label628);
            groupBox140.Controls.Add(checkBox_ParkServer_DingZhi_JieKou129_Open);
            groupBox140.Location = new System.Drawing.Point(15, 349);
            groupBox140.Name = "groupBox140";
            groupBox140.Size = new System.Drawing.Size(1010, 184);
            groupBox140.TabIndex = 218;
            groupBox140.TabStop = false;
            groupBox140.Tag = "136";
            groupBox140.Text = "连云港智慧停车综合管理平台";
            // 
            // skinButton6
            // 
            skinButton6.BackColor = System.Drawing.Color.Transparent;
            skinButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            skinButton6.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            skinButton6.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            skinButton6.ControlState = CCWin.SkinClass.ControlState.Normal;
            skinButton6.Create = true;
            skinButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            skinButton6.DownBack = null;
            skinButton6.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            skinButton6.Font = new System.Drawing.Font("微软雅黑", 11F);
            skinButton6.ForeColor = System.Drawing.Color.White;
            skinButton6.IsDrawGlass = false;
            skinButton6.Location = new System.Drawing.Point(835, 108);
            skinButton6.MouseBack = null;
            skinButton6.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            skinButton6.Name = "skinButton6";
            skinButton6.NormlBack = null;
            skinButton6.Size = new System.Drawing.Size(159, 43);
            skinButton6.TabIndex = 230;
            skinButton6.Text = "上传车场信息";
            skinButton6.UseVisualStyleBackColor = true;
            skinButton6.Click += skinButton6_Click;
            // 
            // textBox_ParkServer_DingZhi_JieKou129_key
            // 
            textBox_ParkServer_DingZhi_JieKou129_key.Location = new System.Drawing.Point(175, 119);
            textBox_ParkServer_DingZhi_JieKou129_key.Name = "textBox_ParkServer_DingZhi_JieKou129_key";
            textBox_ParkServer_DingZhi_JieKou129_key.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou129_key.TabIndex = 229;
            // 
            // label632
            // 
            label632.AutoSize = true;
            label632.Font = new System.Drawing.Font("微软雅黑", 11F);
            label632.ForeColor = System.Drawing.Color.Black;
            label632.Location = new System.Drawing.Point(70, 122);
            label632.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label632.Name = "label632";
            label632.Size = new System.Drawing.Size(50, 25);
            label632.TabIndex = 228;
            label632.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou129_parknumber
            // 
            textBox_ParkServer_DingZhi_JieKou129_parknumber.Location = new System.Drawing.Point(539, 73);
            textBox_ParkServer_DingZhi_JieKou129_parknumber.Name = "textBox_ParkServer_DingZhi_JieKou129_parknumber";
            textBox_ParkServer_DingZhi_JieKou129_parknumber.Size = new System.Drawing.Size(271, 32);
            textBox_ParkServer_DingZhi_JieKou129_parknumber.TabIndex = 225;
            // 
            // label630
            // 
            label630.AutoSize = true;
            label630.Font = new System.Drawing.Font("微软雅黑", 11F);
            label630.ForeColor = System.Drawing.Color.Black;
            label630.Location = new System.Drawing.Point(434, 76);
            label630.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label630.Name = "label630";
            label630.Size = new System.Drawing.Size(88, 25);
            label630.TabIndex = 224;
            label630.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou129_appid
            // 
            textBox_ParkServer_DingZhi_JieKou129_appid.Location = new System.Drawing.Point(175, 73);
            textBox_ParkServer_DingZhi_JieKou129_appid.Name = "textBox_ParkServer_DingZhi_JieKou129_appid";
            textBox_ParkServer_DingZhi_JieKou129_appid.Size = new System.Drawing.Size(237, 32);
            textBox_ParkServer_DingZhi_JieKou129_appid.TabIndex = 223;
            // 
            // label629
            // 
            label629.AutoSize = true;
            label629.Font = new System.Drawing.Font("微软雅黑", 11F);
            label629.ForeColor = System.Drawing.Color.Black;
            label629.Location = new System.Drawing.Point(70, 76);
            label629.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label629.Name = "label629";
            label629.Size = new System.Drawing.Size(64, 25);
            label629.TabIndex = 222;
            label629.Text = "appid";
            // 
            // textBox_ParkServer_DingZhi_JieKou129_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou129_httpUrl.Location = new System.Drawing.Point(175, 31);
            textBox_ParkServer_DingZhi_JieKou129_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou129_httpUrl";
            textBox_ParkServer_DingZhi_JieKou129_httpUrl.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou129_httpUrl.TabIndex = 212;
            // 
            // label628
            // 
            label628.AutoSize = true;
            label628.Font = new System.Drawing.Font("微软雅黑", 11F);
            label628.ForeColor = System.Drawing.Color.Black;
            label628.Location = new System.Drawing.Point(70, 34);
            label628.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label628.Name = "label628";
            label628.Size = new System.Drawing.Size(88, 25);
            label628.TabIndex = 207;
            label628.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou129_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou129_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou129_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou129_Open.Name = "checkBox_ParkServer_DingZhi_JieKou129_Open";
            checkBox_ParkServer_DingZhi_JieKou129_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou129_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou129_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou129_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox139
            // 
            groupBox139.Controls.Add(textBox_ParkServer_DingZhi_JieKou128_httpUrl);
            groupBox139.Controls.Add(label631);
            groupBox139.Controls.Add(checkBox_ParkServer_DingZhi_JieKou128_Open);
            groupBox139.Location = new System.Drawing.Point(15, 256);
            groupBox139.Name = "groupBox139";
            groupBox139.Size = new System.Drawing.Size(1010, 87);
            groupBox139.TabIndex = 217;
            groupBox139.TabStop = false;
            groupBox139.Tag = "135";
            groupBox139.Text = "辽源高新区化工产业园管控平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou128_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou128_httpUrl.Location = new System.Drawing.Point(175, 31);
            textBox_ParkServer_DingZhi_JieKou128_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou128_httpUrl";
            textBox_ParkServer_DingZhi_JieKou128_httpUrl.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou128_httpUrl.TabIndex = 212;
            // 
            // label631
            // 
            label631.AutoSize = true;
            label631.Font = new System.Drawing.Font("微软雅黑", 11F);
            label631.ForeColor = System.Drawing.Color.Black;
            label631.Location = new System.Drawing.Point(70, 34);
            label631.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label631.Name = "label631";
            label631.Size = new System.Drawing.Size(88, 25);
            label631.TabIndex = 207;
            label631.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou128_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou128_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou128_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou128_Open.Name = "checkBox_ParkServer_DingZhi_JieKou128_Open";
            checkBox_ParkServer_DingZhi_JieKou128_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou128_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou128_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou128_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox138
            // 
            groupBox138.Controls.Add(textBox_ParkServer_DingZhi_JieKou127_password);
            groupBox138.Controls.Add(label623);
            groupBox138.Controls.Add(textBox_ParkServer_DingZhi_JieKou127_username);
            groupBox138.Controls.Add(label622);
            groupBox138.Controls.Add(textBox_ParkServer_DingZhi_JieKou127_qybh);
            groupBox138.Controls.Add(label624);
            groupBox138.Controls.Add(textBox_ParkServer_DingZhi_JieKou127_httpUrl);
            groupBox138.Controls.Add(label626);
            groupBox138.Controls.Add(checkBox_ParkServer_DingZhi_JieKou127_Open);
            groupBox138.Location = new System.Drawing.Point(15, 18);
            groupBox138.Name = "groupBox138";
            groupBox138.Size = new System.Drawing.Size(1010, 232);
            groupBox138.TabIndex = 216;
            groupBox138.TabStop = false;
            groupBox138.Tag = "134";
            groupBox138.Text = "荆门门禁平台对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou127_password
            // 
            textBox_ParkServer_DingZhi_JieKou127_password.Location = new System.Drawing.Point(175, 175);
            textBox_ParkServer_DingZhi_JieKou127_password.Name = "textBox_ParkServer_DingZhi_JieKou127_password";
            textBox_ParkServer_DingZhi_JieKou127_password.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou127_password.TabIndex = 227;
            // 
            // label623
            // 
            label623.AutoSize = true;
            label623.Font = new System.Drawing.Font("微软雅黑", 11F);
            label623.ForeColor = System.Drawing.Color.Black;
            label623.Location = new System.Drawing.Point(70, 178);
            label623.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label623.Name = "label623";
            label623.Size = new System.Drawing.Size(50, 25);
            label623.TabIndex = 226;
            label623.Text = "密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou127_username
            // 
            textBox_ParkServer_DingZhi_JieKou127_username.Location = new System.Drawing.Point(175, 128);
            textBox_ParkServer_DingZhi_JieKou127_username.Name = "textBox_ParkServer_DingZhi_JieKou127_username";
            textBox_ParkServer_DingZhi_JieKou127_username.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou127_username.TabIndex = 225;
            // 
            // label622
            // 
            label622.AutoSize = true;
            label622.Font = new System.Drawing.Font("微软雅黑", 11F);
            label622.ForeColor = System.Drawing.Color.Black;
            label622.Location = new System.Drawing.Point(70, 131);
            label622.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label622.Name = "label622";
            label622.Size = new System.Drawing.Size(69, 25);
            label622.TabIndex = 224;
            label622.Text = "用户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou127_qybh
            // 
            textBox_ParkServer_DingZhi_JieKou127_qybh.Location = new System.Drawing.Point(175, 81);
            textBox_ParkServer_DingZhi_JieKou127_qybh.Name = "textBox_ParkServer_DingZhi_JieKou127_qybh";
            textBox_ParkServer_DingZhi_JieKou127_qybh.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou127_qybh.TabIndex = 221;
            // 
            // label624
            // 
            label624.AutoSize = true;
            label624.Font = new System.Drawing.Font("微软雅黑", 11F);
            label624.ForeColor = System.Drawing.Color.Black;
            label624.Location = new System.Drawing.Point(70, 84);
            label624.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label624.Name = "label624";
            label624.Size = new System.Drawing.Size(88, 25);
            label624.TabIndex = 220;
            label624.Text = "企业编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou127_httpUrl
            // 
            textBox_ParkServer_DingZhi_JieKou127_httpUrl.Location = new System.Drawing.Point(175, 31);
            textBox_ParkServer_DingZhi_JieKou127_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou127_httpUrl";
            textBox_ParkServer_DingZhi_JieKou127_httpUrl.Size = new System.Drawing.Size(635, 32);
            textBox_ParkServer_DingZhi_JieKou127_httpUrl.TabIndex = 212;
            // 
            // label626
            // 
            label626.AutoSize = true;
            label626.Font = new System.Drawing.Font("微软雅黑", 11F);
            label626.ForeColor = System.Drawing.Color.Black;
            label626.Location = new System.Drawing.Point(70, 34);
            label626.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label626.Name = "label626";
            label626.Size = new System.Drawing.Size(88, 25);
            label626.TabIndex = 207;
            label626.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou127_Open
            // 
            checkBox_ParkServer_DingZhi_JieKou127_Open.AutoSize = true;
            checkBox_ParkServer_DingZhi_JieKou127_Open.Location = new System.Drawing.Point(835, 33);
            checkBox_ParkServer_DingZhi_JieKou127_Open.Name = "checkBox_ParkServer_DingZhi_JieKou127_Open";
            checkBox_ParkServer_DingZhi_JieKou127_Open.Size = new System.Drawing.Size(167, 29);
            checkBox_ParkServer_DingZhi_JieKou127_Open.TabIndex = 191;
            checkBox_ParkServer_DingZhi_JieKou127_Open.Text = "是否启用此功能";
            checkBox_ParkServer_DingZhi_JieKou127_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage56
            // 
            tabPage56.Controls.Add(groupBox143);
            tabPage56.Controls.Add(groupBox142);
            tabPage56.Controls.Add(groupBox141);
            tabPage56.Location = new System.Drawing.Point(4, 178);
            tabPage56.Name = "tabPage56";
            tabPage56.Padding = new System.Windows.Forms.Padding(3);
            tabPage56.Size = new System.Drawing.Size(1106, 527);
            tabPage56.TabIndex = 50;
            tabPage56.Text = "接口对接43";
            tabPage56.UseVisualStyleBackColor = true;
            // 
            // groupBox143
            // 
            groupBox143.Controls.Add(textBox_ParkServer_DingZhi_JieKou132_aesIv);
            groupBox143.Controls.Add(label641);
            groupBox143.Controls.Add(textBox_ParkServer_DingZhi_JieKou132_aesKey);
            groupBox143.Controls.Add(label642);
            groupBox143.Controls.Add(textBox_ParkServer_DingZhi_JieKou132_token);
            groupBox143.Controls.Add(label643);
            groupBox143.Controls.Add(textBox_ParkServer_DingZhi_JieKou132_httpUrl);
            groupBox143.Controls.Add(label644);
            groupBox143.Controls.Add(checkBox_ParkServer_DingZhi_JieKou132_Open);
            groupBox143.Location = new System.Drawing.Point(6, 340);
            groupBox143.Name = "groupBox143";
            groupBox143.Size = new System.Drawing.Size(1010, 178);
            groupBox143.TabIndex = 221;
            groupBox143.TabStop = false;
            groupBox143.Tag = "139";
            groupBox143.Text = "孟州园区上传企业车辆进出记录对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou132_aesIv
            // 
            textBox_ParkServer_DingZhi_JieKou132_aesIv.Location = new System.Drawing.Point(175, 124);
            textBox_ParkServer_DingZhi_JieKou132_aesIv.Name = "textBox_ParkServer_DingZhi_JieKou132_aesIv";
            textBox_ParkServer_DingZhi_JieKou132_aesIv.Size = new System.Drawing.Size(239, 32);
            textBox_ParkServer_DingZhi_JieKou132_aesIv.TabIndex = 229;
            // 
            // label641
            // 
            label641.AutoSize = true;
            label641.Font = new System.Drawing.Font("微软雅黑", 11F);
            label641.ForeColor = System.Drawing.Color.Black;
            label641.Location = new System.Drawing.Point(70, 128);
            label641.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label641.Name = "label641";
            label641.Size = new System.Drawing.Size(71, 25);
            label641.TabIndex = 228;
            label641.Text = "AES IV";
            // 
            // textBox_ParkServer_DingZhi_JieKou132_aesKey
            // 
            textBox_ParkServer_DingZhi_JieKou132_aesKey.Location = new System.Drawing.Point(571, 80);
            textBox_ParkServer_DingZhi_JieKou132_aesKey.Name = "textBox_ParkServer_DingZhi_JieKou132_aesKey";
            textBox_ParkServer_DingZhi_JieKou132_aesKey.Size = new System.Drawing.Size(239, 32);
            textBox_ParkServer_DingZhi_JieKou132_aesKey.TabIndex = 227;
            // 
            // label642
            // 
            label642.AutoSize = true;
            label642.Font = new System.Drawing.Font("微软雅黑", 11F);
            label642.ForeColor = System.Drawing.Color.Black;
            label642.Location = new System.Drawing.Point(466, 83);
            label642.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label642.Name = "label642";
            label642.Size = new System.Drawing.Size(85, 25);
            label642.TabIndex = 226;
            label642.Text = "AES KEY";
            // 
            // textBox_ParkServer_DingZhi_JieKou132_token
            // 
            textBox_ParkServer_DingZhi_JieKou132_token.Location = new System.Drawing.Point(175, 80);
            textBox_ParkServer_DingZhi_JieKou132_token.Name = "textBox_ParkServer_DingZhi_JieKou132_token";
            textBox_ParkServer_DingZhi_JieKou132_token.Size = new System.Drawing.Size(239, 32);
        }
    }
}
