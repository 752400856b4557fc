using CCWin;
using CCWin.SkinClass;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Park_common;
using DevExpress.XtraPrinting;

namespace Park_manage.park.netPay
{
    public partial class Form_NetPay : CCWin.Skin_DevExpress
    {
        //当前页面控件初始化
        #region 界面初始化
        private void InitializeComponentPart3()
        {
            this.checkBox_DravaLorImg.UseVisualStyleBackColor = true;
            this.checkBox_DravaLorImg.CheckedChanged += new System.EventHandler(this.checkBox_DravaLorImg_CheckedChanged);
            this.DravaLor_ImgUrl.Location = new System.Drawing.Point(175, 146);
            this.DravaLor_ImgUrl.Name = "DravaLor_ImgUrl";
            this.DravaLor_ImgUrl.Size = new System.Drawing.Size(552, 34);
            this.DravaLor_ImgUrl.TabIndex = 14;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label8.Location = new System.Drawing.Point(62, 151);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 25);
            this.label8.TabIndex = 13;
            this.label8.Text = "图片接口";
            this.DravaLor_SecretKey.Location = new System.Drawing.Point(581, 86);
            this.DravaLor_SecretKey.Name = "DravaLor_SecretKey";
            this.DravaLor_SecretKey.Size = new System.Drawing.Size(219, 34);
            this.DravaLor_SecretKey.TabIndex = 12;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label7.Location = new System.Drawing.Point(468, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 25);
            this.label7.TabIndex = 11;
            this.label7.Text = "接口秘钥";
            this.DravaLor_ParkID.Location = new System.Drawing.Point(581, 27);
            this.DravaLor_ParkID.Name = "DravaLor_ParkID";
            this.DravaLor_ParkID.Size = new System.Drawing.Size(219, 34);
            this.DravaLor_ParkID.TabIndex = 10;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label6.Location = new System.Drawing.Point(468, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 25);
            this.label6.TabIndex = 9;
            this.label6.Text = "车场编号";
            this.DravaLor_Port.Location = new System.Drawing.Point(175, 87);
            this.DravaLor_Port.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.DravaLor_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DravaLor_Port.Name = "DravaLor_Port";
            this.DravaLor_Port.Size = new System.Drawing.Size(219, 34);
            this.DravaLor_Port.TabIndex = 8;
            this.DravaLor_Port.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label4.Location = new System.Drawing.Point(62, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 25);
            this.label4.TabIndex = 7;
            this.label4.Text = "服务器端口";
            this.DravaLor_IPAddress.Location = new System.Drawing.Point(175, 27);
            this.DravaLor_IPAddress.Name = "DravaLor_IPAddress";
            this.DravaLor_IPAddress.Size = new System.Drawing.Size(219, 34);
            this.DravaLor_IPAddress.TabIndex = 6;
            this.DravaLor_IPAddress.Text = "192.168.1.130";
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label5.Location = new System.Drawing.Point(62, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 25);
            this.label5.TabIndex = 5;
            this.label5.Text = "服务器IP";
            this.tabPage5.Controls.Add(this.checkBox_ZongYunImg);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Controls.Add(this.checkBox_ZongYun_IsOpen);
            this.tabPage5.Controls.Add(this.textBox_ZongYun_parkID);
            this.tabPage5.Controls.Add(this.label26);
            this.tabPage5.Controls.Add(this.textBox_ZongYun_isv_key);
            this.tabPage5.Controls.Add(this.label24);
            this.tabPage5.Controls.Add(this.textBox_ZongYun_isv_id);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Location = new System.Drawing.Point(4, 68);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1247, 465);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Y平台";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // checkBox_ZongYunImg
            // 
            this.checkBox_ZongYunImg.AutoSize = true;
            this.checkBox_ZongYunImg.Location = new System.Drawing.Point(526, 255);
            this.checkBox_ZongYunImg.Name = "checkBox_ZongYunImg";
            this.checkBox_ZongYunImg.Size = new System.Drawing.Size(214, 31);
            this.checkBox_ZongYunImg.TabIndex = 47;
            this.checkBox_ZongYunImg.Text = "是否上传进出场图片";
            this.checkBox_ZongYunImg.UseVisualStyleBackColor = true;
            this.checkBox_ZongYunImg.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox_ZongYun_IsOpenAutoPay);
            this.groupBox4.Controls.Add(this.checkBox_ZongYun_IsOpenBarCode);
            this.groupBox4.Controls.Add(this.checkBox_ZongYun_IsOpenQrCode);
            this.groupBox4.Location = new System.Drawing.Point(51, 304);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(490, 76);
            this.groupBox4.TabIndex = 46;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "可开通的支付类型";
            // 
            // checkBox_ZongYun_IsOpenAutoPay
            // 
            this.checkBox_ZongYun_IsOpenAutoPay.AutoSize = true;
            this.checkBox_ZongYun_IsOpenAutoPay.Location = new System.Drawing.Point(355, 33);
            this.checkBox_ZongYun_IsOpenAutoPay.Name = "checkBox_ZongYun_IsOpenAutoPay";
            this.checkBox_ZongYun_IsOpenAutoPay.Size = new System.Drawing.Size(114, 31);
            this.checkBox_ZongYun_IsOpenAutoPay.TabIndex = 18;
            this.checkBox_ZongYun_IsOpenAutoPay.Text = "无感支付";
            this.checkBox_ZongYun_IsOpenAutoPay.UseVisualStyleBackColor = true;
            this.checkBox_ZongYun_IsOpenAutoPay.Visible = false;
            // 
            // checkBox_ZongYun_IsOpenBarCode
            // 
            this.checkBox_ZongYun_IsOpenBarCode.AutoSize = true;
            this.checkBox_ZongYun_IsOpenBarCode.Location = new System.Drawing.Point(193, 33);
            this.checkBox_ZongYun_IsOpenBarCode.Name = "checkBox_ZongYun_IsOpenBarCode";
            this.checkBox_ZongYun_IsOpenBarCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_ZongYun_IsOpenBarCode.TabIndex = 17;
            this.checkBox_ZongYun_IsOpenBarCode.Text = "扫码枪支付";
            this.checkBox_ZongYun_IsOpenBarCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_ZongYun_IsOpenQrCode
            // 
            this.checkBox_ZongYun_IsOpenQrCode.AutoSize = true;
            this.checkBox_ZongYun_IsOpenQrCode.Checked = true;
            this.checkBox_ZongYun_IsOpenQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ZongYun_IsOpenQrCode.Enabled = false;
            this.checkBox_ZongYun_IsOpenQrCode.Location = new System.Drawing.Point(33, 33);
            this.checkBox_ZongYun_IsOpenQrCode.Name = "checkBox_ZongYun_IsOpenQrCode";
            this.checkBox_ZongYun_IsOpenQrCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_ZongYun_IsOpenQrCode.TabIndex = 16;
            this.checkBox_ZongYun_IsOpenQrCode.Text = "二维码支付";
            this.checkBox_ZongYun_IsOpenQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_ZongYun_IsOpen
            // 
            this.checkBox_ZongYun_IsOpen.AutoSize = true;
            this.checkBox_ZongYun_IsOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ZongYun_IsOpen.Location = new System.Drawing.Point(51, 255);
            this.checkBox_ZongYun_IsOpen.Name = "checkBox_ZongYun_IsOpen";
            this.checkBox_ZongYun_IsOpen.Size = new System.Drawing.Size(428, 31);
            this.checkBox_ZongYun_IsOpen.TabIndex = 45;
            this.checkBox_ZongYun_IsOpen.Text = "是否启用此支付(每个车场仅能启用一种支付)";
            this.checkBox_ZongYun_IsOpen.UseVisualStyleBackColor = true;
            this.checkBox_ZongYun_IsOpen.CheckedChanged += new System.EventHandler(this.checkBox_ZongYun_IsOpen_CheckedChanged);
            // 
            // textBox_ZongYun_parkID
            // 
            this.textBox_ZongYun_parkID.Location = new System.Drawing.Point(599, 25);
            this.textBox_ZongYun_parkID.Name = "textBox_ZongYun_parkID";
            this.textBox_ZongYun_parkID.Size = new System.Drawing.Size(291, 34);
            this.textBox_ZongYun_parkID.TabIndex = 37;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label26.Location = new System.Drawing.Point(486, 30);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(88, 25);
            this.label26.TabIndex = 36;
            this.label26.Text = "车场编号";
            // 
            // textBox_ZongYun_isv_key
            // 
            this.textBox_ZongYun_isv_key.Location = new System.Drawing.Point(128, 78);
            this.textBox_ZongYun_isv_key.Multiline = true;
            this.textBox_ZongYun_isv_key.Name = "textBox_ZongYun_isv_key";
            this.textBox_ZongYun_isv_key.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_ZongYun_isv_key.Size = new System.Drawing.Size(762, 152);
            this.textBox_ZongYun_isv_key.TabIndex = 33;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label24.Location = new System.Drawing.Point(46, 83);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(76, 25);
            this.label24.TabIndex = 32;
            this.label24.Text = "isv_key";
            // 
            // textBox_ZongYun_isv_id
            // 
            this.textBox_ZongYun_isv_id.Location = new System.Drawing.Point(128, 25);
            this.textBox_ZongYun_isv_id.Name = "textBox_ZongYun_isv_id";
            this.textBox_ZongYun_isv_id.Size = new System.Drawing.Size(289, 34);
            this.textBox_ZongYun_isv_id.TabIndex = 31;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label25.Location = new System.Drawing.Point(60, 30);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(62, 25);
            this.label25.TabIndex = 30;
            this.label25.Text = "isv_id\t";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.textBox_prireLin_parkNumber);
            this.tabPage6.Controls.Add(this.label30);
            this.tabPage6.Controls.Add(this.textBox_prireLin_password);
            this.tabPage6.Controls.Add(this.label29);
            this.tabPage6.Controls.Add(this.groupBox5);
            this.tabPage6.Controls.Add(this.checkBox_prireLin_IsOpen);
            this.tabPage6.Controls.Add(this.textBox_prireLin_userName);
            this.tabPage6.Controls.Add(this.label32);
            this.tabPage6.Controls.Add(this.textBox_prireLin_APPID);
            this.tabPage6.Controls.Add(this.label31);
            this.tabPage6.Controls.Add(this.textBox_prireLin_cport);
            this.tabPage6.Controls.Add(this.label27);
            this.tabPage6.Controls.Add(this.textBox_prireLin_IP);
            this.tabPage6.Controls.Add(this.label28);
            this.tabPage6.Location = new System.Drawing.Point(4, 68);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1247, 465);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "YB平台";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // textBox_prireLin_parkNumber
            // 
            this.textBox_prireLin_parkNumber.Location = new System.Drawing.Point(604, 129);
            this.textBox_prireLin_parkNumber.Name = "textBox_prireLin_parkNumber";
            this.textBox_prireLin_parkNumber.Size = new System.Drawing.Size(272, 34);
            this.textBox_prireLin_parkNumber.TabIndex = 52;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label30.Location = new System.Drawing.Point(472, 134);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(88, 25);
            this.label30.TabIndex = 51;
            this.label30.Text = "小区编号";
            // 
            // textBox_prireLin_password
            // 
            this.textBox_prireLin_password.Location = new System.Drawing.Point(604, 78);
            this.textBox_prireLin_password.Name = "textBox_prireLin_password";
            this.textBox_prireLin_password.Size = new System.Drawing.Size(272, 34);
            this.textBox_prireLin_password.TabIndex = 50;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label29.Location = new System.Drawing.Point(472, 83);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(88, 25);
            this.label29.TabIndex = 49;
            this.label29.Text = "连接密码";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox_prireLin_IsOpenQrCode);
            this.groupBox5.Location = new System.Drawing.Point(55, 236);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(233, 76);
            this.groupBox5.TabIndex = 48;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "可开通的支付类型";
            // 
            // checkBox_prireLin_IsOpenQrCode
            // 
            this.checkBox_prireLin_IsOpenQrCode.AutoSize = true;
            this.checkBox_prireLin_IsOpenQrCode.Checked = true;
            this.checkBox_prireLin_IsOpenQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_prireLin_IsOpenQrCode.Enabled = false;
            this.checkBox_prireLin_IsOpenQrCode.Location = new System.Drawing.Point(33, 33);
            this.checkBox_prireLin_IsOpenQrCode.Name = "checkBox_prireLin_IsOpenQrCode";
            this.checkBox_prireLin_IsOpenQrCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_prireLin_IsOpenQrCode.TabIndex = 16;
            this.checkBox_prireLin_IsOpenQrCode.Text = "二维码支付";
            this.checkBox_prireLin_IsOpenQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_prireLin_IsOpen
            // 
            this.checkBox_prireLin_IsOpen.AutoSize = true;
            this.checkBox_prireLin_IsOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_prireLin_IsOpen.Location = new System.Drawing.Point(55, 187);
            this.checkBox_prireLin_IsOpen.Name = "checkBox_prireLin_IsOpen";
            this.checkBox_prireLin_IsOpen.Size = new System.Drawing.Size(428, 31);
            this.checkBox_prireLin_IsOpen.TabIndex = 47;
            this.checkBox_prireLin_IsOpen.Text = "是否启用此支付(每个车场仅能启用一种支付)";
            this.checkBox_prireLin_IsOpen.UseVisualStyleBackColor = true;
            this.checkBox_prireLin_IsOpen.CheckedChanged += new System.EventHandler(this.checkBox_prireLin_IsOpen_CheckedChanged);
            // 
            // textBox_prireLin_userName
            // 
            this.textBox_prireLin_userName.Location = new System.Drawing.Point(163, 78);
            this.textBox_prireLin_userName.Name = "textBox_prireLin_userName";
            this.textBox_prireLin_userName.Size = new System.Drawing.Size(289, 34);
            this.textBox_prireLin_userName.TabIndex = 41;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label32.Location = new System.Drawing.Point(50, 83);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(88, 25);
            this.label32.TabIndex = 40;
            this.label32.Text = "连接用户";
            // 
            // textBox_prireLin_APPID
            // 
            this.textBox_prireLin_APPID.Location = new System.Drawing.Point(163, 129);
            this.textBox_prireLin_APPID.Name = "textBox_prireLin_APPID";
            this.textBox_prireLin_APPID.Size = new System.Drawing.Size(289, 34);
            this.textBox_prireLin_APPID.TabIndex = 39;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label31.Location = new System.Drawing.Point(50, 134);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(69, 25);
            this.label31.TabIndex = 38;
            this.label31.Text = "商户号";
            // 
            // textBox_prireLin_cport
            // 
            this.textBox_prireLin_cport.Location = new System.Drawing.Point(604, 25);
            this.textBox_prireLin_cport.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textBox_prireLin_cport.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_prireLin_cport.Name = "textBox_prireLin_cport";
            this.textBox_prireLin_cport.Size = new System.Drawing.Size(272, 34);
            this.textBox_prireLin_cport.TabIndex = 33;
            this.textBox_prireLin_cport.Value = new decimal(new int[] {
            1883,
            0,
            0,
            0});
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label27.Location = new System.Drawing.Point(472, 29);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(107, 25);
            this.label27.TabIndex = 32;
            this.label27.Text = "服务器端口";
            // 
            // textBox_prireLin_IP
            // 
            this.textBox_prireLin_IP.Location = new System.Drawing.Point(163, 24);
            this.textBox_prireLin_IP.Name = "textBox_prireLin_IP";
            this.textBox_prireLin_IP.Size = new System.Drawing.Size(289, 34);
            this.textBox_prireLin_IP.TabIndex = 31;
            this.textBox_prireLin_IP.Text = "203.0.113.10";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label28.Location = new System.Drawing.Point(50, 29);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(87, 25);
            this.label28.TabIndex = 30;
            this.label28.Text = "服务器IP";
            // 
            // tabPage18
            // 
            this.tabPage18.Controls.Add(this.textBox_rrybYun_serverOnlineUrl);
            this.tabPage18.Controls.Add(this.label87);
            this.tabPage18.Controls.Add(this.textBox_rrybYun_parkName);
            this.tabPage18.Controls.Add(this.label86);
            this.tabPage18.Controls.Add(this.textBox_rrybYun_pwd);
            this.tabPage18.Controls.Add(this.label81);
            this.tabPage18.Controls.Add(this.checkBox_rrybYun_IsOpen);
            this.tabPage18.Controls.Add(this.textBox_rrybYun_userName);
            this.tabPage18.Controls.Add(this.label82);
            this.tabPage18.Controls.Add(this.textBox_rrybYun_parkId);
            this.tabPage18.Controls.Add(this.label83);
            this.tabPage18.Controls.Add(this.textBox_rrybYun_port);
            this.tabPage18.Controls.Add(this.label84);
            this.tabPage18.Controls.Add(this.textBox_rrybYun_IP);
            this.tabPage18.Controls.Add(this.label85);
            this.tabPage18.Location = new System.Drawing.Point(4, 68);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.Size = new System.Drawing.Size(1247, 465);
            this.tabPage18.TabIndex = 17;
            this.tabPage18.Text = "RRYB平台";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // textBox_rrybYun_serverOnlineUrl
            // 
            this.textBox_rrybYun_serverOnlineUrl.Location = new System.Drawing.Point(296, 194);
            this.textBox_rrybYun_serverOnlineUrl.Name = "textBox_rrybYun_serverOnlineUrl";
            this.textBox_rrybYun_serverOnlineUrl.Size = new System.Drawing.Size(694, 34);
            this.textBox_rrybYun_serverOnlineUrl.TabIndex = 65;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label87.Location = new System.Drawing.Point(164, 199);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(126, 25);
            this.label87.TabIndex = 64;
            this.label87.Text = "在线检测地址";
            // 
            // textBox_rrybYun_parkName
            // 
            this.textBox_rrybYun_parkName.Location = new System.Drawing.Point(277, 138);
            this.textBox_rrybYun_parkName.Name = "textBox_rrybYun_parkName";
            this.textBox_rrybYun_parkName.Size = new System.Drawing.Size(289, 34);
            this.textBox_rrybYun_parkName.TabIndex = 63;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label86.Location = new System.Drawing.Point(164, 143);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(88, 25);
            this.label86.TabIndex = 62;
            this.label86.Text = "车场名称";
            // 
            // textBox_rrybYun_pwd
            // 
            this.textBox_rrybYun_pwd.Location = new System.Drawing.Point(718, 87);
            this.textBox_rrybYun_pwd.Name = "textBox_rrybYun_pwd";
            this.textBox_rrybYun_pwd.Size = new System.Drawing.Size(272, 34);
            this.textBox_rrybYun_pwd.TabIndex = 61;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label81.Location = new System.Drawing.Point(586, 92);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(88, 25);
            this.label81.TabIndex = 60;
            this.label81.Text = "连接密码";
            // 
            // checkBox_rrybYun_IsOpen
            // 
            this.checkBox_rrybYun_IsOpen.AutoSize = true;
            this.checkBox_rrybYun_IsOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_rrybYun_IsOpen.Location = new System.Drawing.Point(169, 253);
            this.checkBox_rrybYun_IsOpen.Name = "checkBox_rrybYun_IsOpen";
            this.checkBox_rrybYun_IsOpen.Size = new System.Drawing.Size(428, 31);
            this.checkBox_rrybYun_IsOpen.TabIndex = 59;
            this.checkBox_rrybYun_IsOpen.Text = "是否启用此支付(每个车场仅能启用一种支付)";
            this.checkBox_rrybYun_IsOpen.UseVisualStyleBackColor = true;
            this.checkBox_rrybYun_IsOpen.CheckedChanged += new System.EventHandler(this.checkBox_rrybYun_IsOpen_CheckedChanged);
            // 
            // textBox_rrybYun_userName
            // 
            this.textBox_rrybYun_userName.Location = new System.Drawing.Point(277, 87);
            this.textBox_rrybYun_userName.Name = "textBox_rrybYun_userName";
            this.textBox_rrybYun_userName.Size = new System.Drawing.Size(289, 34);
            this.textBox_rrybYun_userName.TabIndex = 58;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label82.Location = new System.Drawing.Point(164, 92);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(88, 25);
            this.label82.TabIndex = 57;
            this.label82.Text = "连接用户";
            // 
            // textBox_rrybYun_parkId
            // 
            this.textBox_rrybYun_parkId.Location = new System.Drawing.Point(718, 138);
            this.textBox_rrybYun_parkId.Name = "textBox_rrybYun_parkId";
            this.textBox_rrybYun_parkId.Size = new System.Drawing.Size(272, 34);
            this.textBox_rrybYun_parkId.TabIndex = 56;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label83.Location = new System.Drawing.Point(586, 143);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(88, 25);
            this.label83.TabIndex = 55;
            this.label83.Text = "车场编号";
            // 
            // textBox_rrybYun_port
            // 
            this.textBox_rrybYun_port.Location = new System.Drawing.Point(718, 34);
            this.textBox_rrybYun_port.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textBox_rrybYun_port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_rrybYun_port.Name = "textBox_rrybYun_port";
            this.textBox_rrybYun_port.Size = new System.Drawing.Size(272, 34);
            this.textBox_rrybYun_port.TabIndex = 54;
            this.textBox_rrybYun_port.Value = new decimal(new int[] {
            1883,
            0,
            0,
            0});
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label84.Location = new System.Drawing.Point(586, 38);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(107, 25);
            this.label84.TabIndex = 53;
            this.label84.Text = "服务器端口";
            // 
            // textBox_rrybYun_IP
            // 
            this.textBox_rrybYun_IP.Location = new System.Drawing.Point(277, 33);
            this.textBox_rrybYun_IP.Name = "textBox_rrybYun_IP";
            this.textBox_rrybYun_IP.Size = new System.Drawing.Size(289, 34);
            this.textBox_rrybYun_IP.TabIndex = 52;
            this.textBox_rrybYun_IP.Text = "203.0.113.20";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label85.Location = new System.Drawing.Point(164, 38);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(87, 25);
            this.label85.TabIndex = 51;
            this.label85.Text = "服务器IP";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.checkBox_ETC1_NXOpen);
            this.tabPage8.Controls.Add(this.checkBox_ETC1_UpImage);
            this.tabPage8.Controls.Add(this.checkBox_ETC1_Open);
            this.tabPage8.Controls.Add(this.ETC1_integratorId);
            this.tabPage8.Controls.Add(this.label43);
            this.tabPage8.Controls.Add(this.ETC1_Key);
            this.tabPage8.Controls.Add(this.label39);
            this.tabPage8.Controls.Add(this.ETC1_ParkNumber);
            this.tabPage8.Controls.Add(this.label40);
            this.tabPage8.Controls.Add(this.ETC1_IPAddress);
            this.tabPage8.Controls.Add(this.label42);
            this.tabPage8.Location = new System.Drawing.Point(4, 68);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1247, 465);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "ETC-万集";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // checkBox_ETC1_NXOpen
            // 
            this.checkBox_ETC1_NXOpen.AutoSize = true;
            this.checkBox_ETC1_NXOpen.Location = new System.Drawing.Point(350, 265);
            this.checkBox_ETC1_NXOpen.Name = "checkBox_ETC1_NXOpen";
            this.checkBox_ETC1_NXOpen.Size = new System.Drawing.Size(249, 31);
            this.checkBox_ETC1_NXOpen.TabIndex = 33;
            this.checkBox_ETC1_NXOpen.Text = "是否启用宁夏ETC中间件";
            this.checkBox_ETC1_NXOpen.UseVisualStyleBackColor = true;
            this.checkBox_ETC1_NXOpen.CheckedChanged += new System.EventHandler(this.checkBox_ETC1_NXOpen_CheckedChanged);
            // 
            // checkBox_ETC1_UpImage
            // 
            this.checkBox_ETC1_UpImage.AutoSize = true;
            this.checkBox_ETC1_UpImage.Location = new System.Drawing.Point(459, 206);
            this.checkBox_ETC1_UpImage.Name = "checkBox_ETC1_UpImage";
            this.checkBox_ETC1_UpImage.Size = new System.Drawing.Size(254, 31);
            this.checkBox_ETC1_UpImage.TabIndex = 32;
            this.checkBox_ETC1_UpImage.Text = "此车场是否位于上海地区";
            this.checkBox_ETC1_UpImage.UseVisualStyleBackColor = true;
            // 
            // checkBox_ETC1_Open
            // 
            this.checkBox_ETC1_Open.AutoSize = true;
            this.checkBox_ETC1_Open.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ETC1_Open.Location = new System.Drawing.Point(104, 265);
            this.checkBox_ETC1_Open.Name = "checkBox_ETC1_Open";
            this.checkBox_ETC1_Open.Size = new System.Drawing.Size(209, 31);
            this.checkBox_ETC1_Open.TabIndex = 31;
            this.checkBox_ETC1_Open.Text = "是否启用此ETC支付";
            this.checkBox_ETC1_Open.UseVisualStyleBackColor = true;
            this.checkBox_ETC1_Open.CheckedChanged += new System.EventHandler(this.checkBox_ETC1_Open_CheckedChanged);
            // 
            // ETC1_integratorId
            // 
            this.ETC1_integratorId.Location = new System.Drawing.Point(215, 204);
            this.ETC1_integratorId.Name = "ETC1_integratorId";
            this.ETC1_integratorId.Size = new System.Drawing.Size(219, 34);
            this.ETC1_integratorId.TabIndex = 30;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label43.Location = new System.Drawing.Point(102, 209);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 25);
            this.label43.TabIndex = 29;
            this.label43.Text = "集成商ID";
            // 
            // ETC1_Key
            // 
            this.ETC1_Key.Location = new System.Drawing.Point(215, 151);
            this.ETC1_Key.MaxLength = 3276700;
            this.ETC1_Key.Name = "ETC1_Key";
            this.ETC1_Key.Size = new System.Drawing.Size(625, 34);
            this.ETC1_Key.TabIndex = 28;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label39.Location = new System.Drawing.Point(102, 156);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(88, 25);
            this.label39.TabIndex = 27;
            this.label39.Text = "接口秘钥";
            // 
            // ETC1_ParkNumber
            // 
            this.ETC1_ParkNumber.Location = new System.Drawing.Point(215, 92);
            this.ETC1_ParkNumber.Name = "ETC1_ParkNumber";
            this.ETC1_ParkNumber.Size = new System.Drawing.Size(625, 34);
            this.ETC1_ParkNumber.TabIndex = 26;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label40.Location = new System.Drawing.Point(102, 97);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(88, 25);
            this.label40.TabIndex = 25;
            this.label40.Text = "车场编码";
            // 
            // ETC1_IPAddress
            // 
            this.ETC1_IPAddress.Location = new System.Drawing.Point(215, 33);
            this.ETC1_IPAddress.Name = "ETC1_IPAddress";
            this.ETC1_IPAddress.Size = new System.Drawing.Size(625, 34);
            this.ETC1_IPAddress.TabIndex = 22;
            this.ETC1_IPAddress.Text = "http://etc-gateway.example/open/v1/services";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label42.Location = new System.Drawing.Point(102, 38);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(107, 25);
            this.label42.TabIndex = 21;
            this.label42.Text = "服务器地址";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.ETC2_AppId);
            this.tabPage9.Controls.Add(this.label89);
            this.tabPage9.Controls.Add(this.ETC2_HttpUrl);
            this.tabPage9.Controls.Add(this.label90);
            this.tabPage9.Controls.Add(this.panel7);
            this.tabPage9.Location = new System.Drawing.Point(4, 68);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(1247, 465);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "ETC-信联云扣费";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // ETC2_AppId
            // 
            this.ETC2_AppId.Location = new System.Drawing.Point(351, 124);
            this.ETC2_AppId.Name = "ETC2_AppId";
            this.ETC2_AppId.Size = new System.Drawing.Size(625, 34);
            this.ETC2_AppId.TabIndex = 38;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label89.Location = new System.Drawing.Point(238, 129);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(69, 25);
            this.label89.TabIndex = 37;
            this.label89.Text = "APPID";
            // 
            // ETC2_HttpUrl
            // 
            this.ETC2_HttpUrl.Location = new System.Drawing.Point(351, 65);
            this.ETC2_HttpUrl.Name = "ETC2_HttpUrl";
            this.ETC2_HttpUrl.Size = new System.Drawing.Size(625, 34);
            this.ETC2_HttpUrl.TabIndex = 36;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label90.Location = new System.Drawing.Point(238, 70);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(88, 25);
            this.label90.TabIndex = 35;
            this.label90.Text = "接口地址";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.checkBox_ETC2_Open);
            this.panel7.Location = new System.Drawing.Point(243, 185);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(733, 57);
            this.panel7.TabIndex = 34;
            // 
            // checkBox_ETC2_Open
            // 
            this.checkBox_ETC2_Open.AutoSize = true;
            this.checkBox_ETC2_Open.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ETC2_Open.Location = new System.Drawing.Point(13, 13);
            this.checkBox_ETC2_Open.Name = "checkBox_ETC2_Open";
            this.checkBox_ETC2_Open.Size = new System.Drawing.Size(209, 31);
            this.checkBox_ETC2_Open.TabIndex = 33;
            this.checkBox_ETC2_Open.Text = "是否启用此ETC支付";
            this.checkBox_ETC2_Open.UseVisualStyleBackColor = true;
            this.checkBox_ETC2_Open.CheckedChanged += new System.EventHandler(this.checkBox_ETC2_Open_CheckedChanged);
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.textBox_ETC3_HttpUrl);
            this.tabPage13.Controls.Add(this.label68);
            this.tabPage13.Controls.Add(this.textBox_ETC3_sub_merchant_no);
            this.tabPage13.Controls.Add(this.label66);
            this.tabPage13.Controls.Add(this.textBox_ETC3_AppId);
            this.tabPage13.Controls.Add(this.label67);
            this.tabPage13.Controls.Add(this.panel2);
            this.tabPage13.Controls.Add(this.gridControl2);
            this.tabPage13.Location = new System.Drawing.Point(4, 68);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(1247, 465);
            this.tabPage13.TabIndex = 12;
            this.tabPage13.Text = "ETC-锦沃";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // textBox_ETC3_HttpUrl
            // 
            this.textBox_ETC3_HttpUrl.Location = new System.Drawing.Point(156, 370);
            this.textBox_ETC3_HttpUrl.Name = "textBox_ETC3_HttpUrl";
            this.textBox_ETC3_HttpUrl.Size = new System.Drawing.Size(289, 34);
            this.textBox_ETC3_HttpUrl.TabIndex = 104;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label68.Location = new System.Drawing.Point(43, 375);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(88, 25);
            this.label68.TabIndex = 103;
            this.label68.Text = "接口地址";
            // 
            // textBox_ETC3_sub_merchant_no
            // 
            this.textBox_ETC3_sub_merchant_no.Location = new System.Drawing.Point(597, 310);
            this.textBox_ETC3_sub_merchant_no.Name = "textBox_ETC3_sub_merchant_no";
            this.textBox_ETC3_sub_merchant_no.Size = new System.Drawing.Size(272, 34);
            this.textBox_ETC3_sub_merchant_no.TabIndex = 102;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label66.Location = new System.Drawing.Point(465, 315);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(88, 25);
            this.label66.TabIndex = 101;
            this.label66.Text = "子商户号";
            // 
            // textBox_ETC3_AppId
            // 
            this.textBox_ETC3_AppId.Location = new System.Drawing.Point(156, 310);
            this.textBox_ETC3_AppId.Name = "textBox_ETC3_AppId";
            this.textBox_ETC3_AppId.Size = new System.Drawing.Size(289, 34);
            this.textBox_ETC3_AppId.TabIndex = 100;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label67.Location = new System.Drawing.Point(43, 315);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(69, 25);
            this.label67.TabIndex = 99;
            this.label67.Text = "APPID";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBox_ETC3_Open);
            this.panel2.Controls.Add(this.skinButton1);
            this.panel2.Location = new System.Drawing.Point(528, 360);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(341, 57);
            this.panel2.TabIndex = 36;
            // 
            // checkBox_ETC3_Open
            // 
            this.checkBox_ETC3_Open.AutoSize = true;
            this.checkBox_ETC3_Open.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ETC3_Open.Location = new System.Drawing.Point(123, 12);
            this.checkBox_ETC3_Open.Name = "checkBox_ETC3_Open";
            this.checkBox_ETC3_Open.Size = new System.Drawing.Size(209, 31);
            this.checkBox_ETC3_Open.TabIndex = 33;
            this.checkBox_ETC3_Open.Text = "是否启用此ETC支付";
            this.checkBox_ETC3_Open.UseVisualStyleBackColor = true;
            this.checkBox_ETC3_Open.CheckedChanged += new System.EventHandler(this.checkBox_ETC3_Open_CheckedChanged);
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.Create = true;
            this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton1.DownBack = null;
            this.skinButton1.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinButton1.ForeColor = System.Drawing.Color.White;
            this.skinButton1.IsDrawGlass = false;
            this.skinButton1.Location = new System.Drawing.Point(8, 6);
            this.skinButton1.MouseBack = null;
            this.skinButton1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(98, 43);
            this.skinButton1.TabIndex = 14;
            this.skinButton1.Text = "修改";
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // gridControl2
            // 
            this.gridControl2.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridControl2.Location = new System.Drawing.Point(43, 25);
            this.gridControl2.LookAndFeel.SkinName = "Office 2007 Blue";
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl2.Size = new System.Drawing.Size(856, 268);
            this.gridControl2.TabIndex = 35;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridView2.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView2.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView2.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView2.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridView2.Appearance.Row.Options.UseFont = true;
            this.gridView2.Appearance.Row.Options.UseTextOptions = true;
            this.gridView2.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView2.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView2.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridView2.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn6,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "编号";
            this.gridColumn3.FieldName = "id";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "车道名称";
            this.gridColumn4.FieldName = "cName";
            this.gridColumn4.MinWidth = 100;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "车道编号";
            this.gridColumn6.FieldName = "cNumber";
            this.gridColumn6.MinWidth = 100;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "天线IP";
            this.gridColumn9.FieldName = "etcIP";
            this.gridColumn9.MinWidth = 100;
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "天线端口";
            this.gridColumn10.FieldName = "etcPort";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "天线功率";
            this.gridColumn11.FieldName = "etcTxPower";
            this.gridColumn11.MinWidth = 100;
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 4;
            this.gridColumn11.Width = 100;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "信道号";
            this.gridColumn12.FieldName = "etcPLLChannelID";
            this.gridColumn12.MinWidth = 100;
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 5;
            this.gridColumn12.Width = 100;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.repositoryItemButtonEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.repositoryItemButtonEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.repositoryItemButtonEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceReadOnly.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.repositoryItemButtonEdit1.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "分配权限", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject()
            {
                BackColor = System.Drawing.Color.AliceBlue,
                Font = new System.Drawing.Font("微软雅黑", 12F),
                Options =
                {
                    UseBackColor = true,
                    UseFont = true,
                    UseTextOptions = true
                },
                TextOptions =
                {
                    HAlignment = DevExpress.Utils.HorzAlignment.Center,
                    VAlignment = DevExpress.Utils.VertAlignment.Center
                }
            }, new DevExpress.Utils.SerializableAppearanceObject()
            {
                BackColor = System.Drawing.Color.AliceBlue,
                Font = new System.Drawing.Font("微软雅黑", 12F),
                ForeColor = System.Drawing.Color.Red,
                Options =
                {
                    UseBackColor = true,
                    UseFont = true,
                    UseForeColor = true
                }
            }, new DevExpress.Utils.SerializableAppearanceObject()
            {
                BackColor = System.Drawing.Color.AliceBlue,
                Font = new System.Drawing.Font("微软雅黑", 12F),
                Options =
                {
                    UseBackColor = true,
                    UseFont = true
                }
            }, new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "修改", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject()
            {
                BackColor = System.Drawing.Color.AliceBlue,
                Font = new System.Drawing.Font("微软雅黑", 12F),
                Options =
                {
                    UseBackColor = true,
                    UseFont = true
                }
            }, new DevExpress.Utils.SerializableAppearanceObject()
            {
                BackColor = System.Drawing.Color.AliceBlue,
                Font = new System.Drawing.Font("微软雅黑", 12F),
                ForeColor = System.Drawing.Color.Red,
                Options =
                {
                    UseBackColor = true,
                    UseFont = true,
                    UseForeColor = true
                }
            }, new DevExpress.Utils.SerializableAppearanceObject()
            {
                BackColor = System.Drawing.Color.AliceBlue,
                Font = new System.Drawing.Font("微软雅黑", 12F),
                ForeColor = System.Drawing.Color.Red,
                Options =
                {
                    UseBackColor = true,
                    UseFont = true,
                    UseForeColor = true
                }
            }, new DevExpress.Utils.SerializableAppearanceObject()
            {
                Font = new System.Drawing.Font("微软雅黑", 12F),
                Options =
                {
                    UseFont = true
                }
            }, "", null, null, true)});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit1.LookAndFeel.SkinName = "Office 2007 Blue";
            this.repositoryItemButtonEdit1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.textBox_ETC4_PrivateKey);
            this.tabPage14.Controls.Add(this.label72);
            this.tabPage14.Controls.Add(this.textBox_ETC4_AppId);
            this.tabPage14.Controls.Add(this.label71);
            this.tabPage14.Controls.Add(this.panel3);
            this.tabPage14.Controls.Add(this.gridControl3);
            this.tabPage14.Location = new System.Drawing.Point(4, 68);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(1247, 465);
            this.tabPage14.TabIndex = 13;
            this.tabPage14.Text = "ETC-卅非";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // textBox_ETC4_PrivateKey
            // 
            this.textBox_ETC4_PrivateKey.Location = new System.Drawing.Point(741, 71);
            this.textBox_ETC4_PrivateKey.MaxLength = 32767000;
            this.textBox_ETC4_PrivateKey.Multiline = true;
            this.textBox_ETC4_PrivateKey.Name = "textBox_ETC4_PrivateKey";
            this.textBox_ETC4_PrivateKey.Size = new System.Drawing.Size(393, 302);
            this.textBox_ETC4_PrivateKey.TabIndex = 104;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label72.Location = new System.Drawing.Point(736, 32);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(214, 25);
            this.label72.TabIndex = 103;
            this.label72.Text = "自定义私钥(默认不用填)";
            // 
            // textBox_ETC4_AppId
            // 
            this.textBox_ETC4_AppId.Location = new System.Drawing.Point(489, 339);
            this.textBox_ETC4_AppId.Name = "textBox_ETC4_AppId";
            this.textBox_ETC4_AppId.Size = new System.Drawing.Size(230, 34);
            this.textBox_ETC4_AppId.TabIndex = 102;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label71.Location = new System.Drawing.Point(401, 344);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(69, 25);
            this.label71.TabIndex = 101;
            this.label71.Text = "APPID";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.checkBox_ETC4_Open);
            this.panel3.Controls.Add(this.skinButton2);
            this.panel3.Location = new System.Drawing.Point(47, 327);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(348, 57);
            this.panel3.TabIndex = 36;
            // 
            // checkBox_ETC4_Open
            // 
            this.checkBox_ETC4_Open.AutoSize = true;
            this.checkBox_ETC4_Open.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ETC4_Open.Location = new System.Drawing.Point(123, 12);
            this.checkBox_ETC4_Open.Name = "checkBox_ETC4_Open";
            this.checkBox_ETC4_Open.Size = new System.Drawing.Size(209, 31);
            this.checkBox_ETC4_Open.TabIndex = 33;
            this.checkBox_ETC4_Open.Text = "是否启用此ETC支付";
            this.checkBox_ETC4_Open.UseVisualStyleBackColor = true;
            this.checkBox_ETC4_Open.CheckedChanged += new System.EventHandler(this.checkBox_ETC4_Open_CheckedChanged);
            // 
            // skinButton2
            // 
            this.skinButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton2.Create = true;
            this.skinButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton2.DownBack = null;
            this.skinButton2.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinButton2.ForeColor = System.Drawing.Color.White;
            this.skinButton2.IsDrawGlass = false;
            this.skinButton2.Location = new System.Drawing.Point(8, 6);
            this.skinButton2.MouseBack = null;
            this.skinButton2.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new System.Drawing.Size(98, 43);
            this.skinButton2.TabIndex = 14;
            this.skinButton2.Text = "修改";
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // gridControl3
            // 
            this.gridControl3.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridControl3.Location = new System.Drawing.Point(57, 32);
            this.gridControl3.LookAndFeel.SkinName = "Office 2007 Blue";
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit3});
            this.gridControl3.Size = new System.Drawing.Size(662, 289);
            this.gridControl3.TabIndex = 35;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridView3.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView3.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView3.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView3.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView3.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridView3.Appearance.Row.Options.UseFont = true;
            this.gridView3.Appearance.Row.Options.UseTextOptions = true;
            this.gridView3.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView3.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView3.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridView3.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15});
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsMenu.EnableColumnMenu = false;
            this.gridView3.OptionsMenu.EnableFooterMenu = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsSelection.MultiSelect = true;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "编号";
            this.gridColumn13.FieldName = "id";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "车道名称";
            this.gridColumn14.FieldName = "cName";
            this.gridColumn14.MinWidth = 100;
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 0;
            this.gridColumn14.Width = 100;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "通道编码\t";
            this.gridColumn15.FieldName = "third_str1";
            this.gridColumn15.MinWidth = 100;
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 1;
            this.gridColumn15.Width = 100;
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.repositoryItemButtonEdit3.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit3.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.repositoryItemButtonEdit3.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit3.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.repositoryItemButtonEdit3.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit3.AppearanceReadOnly.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.repositoryItemButtonEdit3.AppearanceReadOnly.Options.UseFont = true;
        }
        #endregion
    }
}
