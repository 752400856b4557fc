/*
 * Lays out the payment-platform settings tabs, filling in default hosts and ports and wiring
 * handlers to the enable checkboxes.
 */
using CCWin;
using DevExpress.XtraEditors;
using NLog;
using System;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

namespace Park_manage.park.netPay
{
    /// <summary>
    /// 第三方支付参数设置窗口
    /// </summary>
    public partial class Form_NetPay : CCWin.Skin_DevExpress
    {
        #region 代码
        /// <summary>
        /// The static QR payment checkboxes start checked and disabled, so users cannot untick
        /// them.
        /// </summary>
        private void InitializeComponentPart2()

        {
            textBox_JaldeVia_HttpUrl.Size = new System.Drawing.Size(289, 34);
            textBox_JaldeVia_HttpUrl.TabIndex = 96;
            textBox_JaldeVia_HttpUrl.Text = "https://parking.prirelin.com.cn";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Font = new System.Drawing.Font("微软雅黑", 11F);
            label60.Location = new System.Drawing.Point(24, 183);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(88, 25);
            label60.TabIndex = 95;
            label60.Text = "接口地址";

            // 
            // checkBox_JaldeVia_IsOpen
            // 
            checkBox_JaldeVia_IsOpen.AutoSize = true;
            checkBox_JaldeVia_IsOpen.ForeColor = System.Drawing.Color.Red;
            checkBox_JaldeVia_IsOpen.Location = new System.Drawing.Point(29, 239);
            checkBox_JaldeVia_IsOpen.Name = "checkBox_JaldeVia_IsOpen";
            checkBox_JaldeVia_IsOpen.Size = new System.Drawing.Size(174, 31);
            checkBox_JaldeVia_IsOpen.TabIndex = 93;
            checkBox_JaldeVia_IsOpen.Text = "是否启用此平台";
            checkBox_JaldeVia_IsOpen.UseVisualStyleBackColor = true;
            checkBox_JaldeVia_IsOpen.CheckedChanged += new System.EventHandler(checkBox_JaldeVia_IsOpen_CheckedChanged);
            // 
            // textBox_JaldeVia_Password
            // 
            textBox_JaldeVia_Password.Location = new System.Drawing.Point(578, 121);
            textBox_JaldeVia_Password.Name = "textBox_JaldeVia_Password";
            textBox_JaldeVia_Password.Size = new System.Drawing.Size(272, 34);
            textBox_JaldeVia_Password.TabIndex = 92;
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Font = new System.Drawing.Font("微软雅黑", 11F);
            label61.Location = new System.Drawing.Point(446, 126);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(88, 25);
            label61.TabIndex = 91;
            label61.Text = "连接密码";
            // 
            // textBox_JaldeVia_UserName
            // 
            textBox_JaldeVia_UserName.Location = new System.Drawing.Point(137, 121);
            textBox_JaldeVia_UserName.Name = "textBox_JaldeVia_UserName";
            textBox_JaldeVia_UserName.Size = new System.Drawing.Size(289, 34);
            textBox_JaldeVia_UserName.TabIndex = 90;
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Font = new System.Drawing.Font("微软雅黑", 11F);
            label62.Location = new System.Drawing.Point(24, 126);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(88, 25);
            label62.TabIndex = 89;
            label62.Text = "连接用户";
            // 
            // numeric_JaldeVia_Port
            // 
            numeric_JaldeVia_Port.Location = new System.Drawing.Point(578, 68);
            numeric_JaldeVia_Port.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            numeric_JaldeVia_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numeric_JaldeVia_Port.Name = "numeric_JaldeVia_Port";
            numeric_JaldeVia_Port.Size = new System.Drawing.Size(272, 34);
            numeric_JaldeVia_Port.TabIndex = 88;
            numeric_JaldeVia_Port.Value = new decimal(new int[] {
            9883,
            0,
            0,
            0});
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Font = new System.Drawing.Font("微软雅黑", 11F);
            label63.Location = new System.Drawing.Point(446, 72);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(107, 25);
            label63.TabIndex = 87;
            label63.Text = "服务器端口";
            // 
            // textBox_JaldeVia_IP
            // 
            textBox_JaldeVia_IP.Location = new System.Drawing.Point(137, 67);
            textBox_JaldeVia_IP.Name = "textBox_JaldeVia_IP";
            textBox_JaldeVia_IP.Size = new System.Drawing.Size(289, 34);
            textBox_JaldeVia_IP.TabIndex = 86;
            textBox_JaldeVia_IP.Text = "203.0.113.10";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Font = new System.Drawing.Font("微软雅黑", 11F);
            label64.Location = new System.Drawing.Point(24, 72);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(87, 25);
            label64.TabIndex = 85;
            label64.Text = "服务器IP";

            // 
            // tabPage10
            // 
            tabPage10.Controls.Add(this.label70);
            tabPage10.Controls.Add(this.linkLabel3);
            tabPage10.Controls.Add(this.linkLabel2);
            tabPage10.Controls.Add(this.JTCYun_LoginSecret);
            tabPage10.Controls.Add(this.label50);
            tabPage10.Controls.Add(this.groupBox8);
            tabPage10.Controls.Add(this.checkBox_JTCYun_IsOpen);
            tabPage10.Controls.Add(this.JTCYun_Secret);
            tabPage10.Controls.Add(this.label49);
            tabPage10.Controls.Add(this.JTCYun_ParkId);
            tabPage10.Controls.Add(this.label41);
            tabPage10.Controls.Add(this.JTCYun_Pwd);
            tabPage10.Controls.Add(this.label44);
            tabPage10.Controls.Add(this.JTCYun_UserName);
            tabPage10.Controls.Add(this.label45);
            tabPage10.Controls.Add(this.JTCYun_UnionId);
            tabPage10.Controls.Add(this.label46);
            tabPage10.Controls.Add(this.JTCYun_Port);
            tabPage10.Controls.Add(this.label47);
            tabPage10.Controls.Add(this.JTCYun_IPAddress);
            tabPage10.Controls.Add(this.label48);
            tabPage10.Location = new System.Drawing.Point(4, 68);
            tabPage10.Name = "tabPage10";
            tabPage10.Padding = new System.Windows.Forms.Padding(3);
            tabPage10.Size = new System.Drawing.Size(1247, 465);
            tabPage10.TabIndex = 9;
            tabPage10.Text = "JTC平台";
            tabPage10.UseVisualStyleBackColor = true;
            // 
            // label70
            // 
            this.label70.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label70.ForeColor = System.Drawing.Color.Red;
            this.label70.Location = new System.Drawing.Point(761, 267);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(233, 105);
            this.label70.TabIndex = 73;
            this.label70.Text = "提示：支付配置成功后,重启软件,在车道列表上方按钮下载二维码";
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel3.Location = new System.Drawing.Point(985, 188);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(97, 15);
            this.linkLabel3.TabIndex = 72;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "恢复默认参数";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel2.Location = new System.Drawing.Point(901, 188);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(67, 15);
            this.linkLabel2.TabIndex = 71;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "厂商设置";
            this.linkLabel2.Visible = false;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // JTCYun_LoginSecret
            // 
            this.JTCYun_LoginSecret.Location = new System.Drawing.Point(173, 217);
            this.JTCYun_LoginSecret.Name = "JTCYun_LoginSecret";
            this.JTCYun_LoginSecret.Size = new System.Drawing.Size(713, 34);
            this.JTCYun_LoginSecret.TabIndex = 70;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label50.Location = new System.Drawing.Point(60, 222);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(88, 25);
            this.label50.TabIndex = 69;
            this.label50.Text = "车场秘钥";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBox_JTCYun_IsOpenMonthCar);
            this.groupBox8.Controls.Add(this.checkBox_JTCYun_IsOpenDongQrCode);
            this.groupBox8.Controls.Add(this.checkBox_JTCYun_IsOpenAutoPay);
            this.groupBox8.Controls.Add(this.checkBox_JTCYun_IsOpenBarCode);
            this.groupBox8.Controls.Add(this.checkBox_JTCYun_IsOpenQrCode);
            this.groupBox8.Location = new System.Drawing.Point(65, 308);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(660, 119);
            this.groupBox8.TabIndex = 68;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "可开通的支付类型";
            // 
            // checkBox_JTCYun_IsOpenMonthCar
            // 
            this.checkBox_JTCYun_IsOpenMonthCar.AutoSize = true;
            this.checkBox_JTCYun_IsOpenMonthCar.Location = new System.Drawing.Point(231, 70);
            this.checkBox_JTCYun_IsOpenMonthCar.Name = "checkBox_JTCYun_IsOpenMonthCar";
            this.checkBox_JTCYun_IsOpenMonthCar.Size = new System.Drawing.Size(114, 31);
            this.checkBox_JTCYun_IsOpenMonthCar.TabIndex = 22;
            this.checkBox_JTCYun_IsOpenMonthCar.Text = "月卡续费";
            this.checkBox_JTCYun_IsOpenMonthCar.UseVisualStyleBackColor = true;
            // 
            // checkBox_JTCYun_IsOpenDongQrCode
            // 
            this.checkBox_JTCYun_IsOpenDongQrCode.AutoSize = true;
            this.checkBox_JTCYun_IsOpenDongQrCode.Location = new System.Drawing.Point(33, 70);
            this.checkBox_JTCYun_IsOpenDongQrCode.Name = "checkBox_JTCYun_IsOpenDongQrCode";
            this.checkBox_JTCYun_IsOpenDongQrCode.Size = new System.Drawing.Size(174, 31);
            this.checkBox_JTCYun_IsOpenDongQrCode.TabIndex = 21;
            this.checkBox_JTCYun_IsOpenDongQrCode.Text = "动态二维码支付";
            this.checkBox_JTCYun_IsOpenDongQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_JTCYun_IsOpenAutoPay
            // 
            this.checkBox_JTCYun_IsOpenAutoPay.AutoSize = true;
            this.checkBox_JTCYun_IsOpenAutoPay.Location = new System.Drawing.Point(393, 33);
            this.checkBox_JTCYun_IsOpenAutoPay.Name = "checkBox_JTCYun_IsOpenAutoPay";
            this.checkBox_JTCYun_IsOpenAutoPay.Size = new System.Drawing.Size(114, 31);
            this.checkBox_JTCYun_IsOpenAutoPay.TabIndex = 18;
            this.checkBox_JTCYun_IsOpenAutoPay.Text = "无感支付";
            this.checkBox_JTCYun_IsOpenAutoPay.UseVisualStyleBackColor = true;
            // 
            // checkBox_JTCYun_IsOpenBarCode
            // 
            this.checkBox_JTCYun_IsOpenBarCode.AutoSize = true;
            this.checkBox_JTCYun_IsOpenBarCode.Location = new System.Drawing.Point(231, 33);
            this.checkBox_JTCYun_IsOpenBarCode.Name = "checkBox_JTCYun_IsOpenBarCode";
            this.checkBox_JTCYun_IsOpenBarCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_JTCYun_IsOpenBarCode.TabIndex = 17;
            this.checkBox_JTCYun_IsOpenBarCode.Text = "扫码枪支付";
            this.checkBox_JTCYun_IsOpenBarCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_JTCYun_IsOpenQrCode
            // 
            this.checkBox_JTCYun_IsOpenQrCode.AutoSize = true;
            this.checkBox_JTCYun_IsOpenQrCode.Checked = true;
            this.checkBox_JTCYun_IsOpenQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_JTCYun_IsOpenQrCode.Enabled = false;
            this.checkBox_JTCYun_IsOpenQrCode.Location = new System.Drawing.Point(33, 33);
            this.checkBox_JTCYun_IsOpenQrCode.Name = "checkBox_JTCYun_IsOpenQrCode";
            this.checkBox_JTCYun_IsOpenQrCode.Size = new System.Drawing.Size(174, 31);
            this.checkBox_JTCYun_IsOpenQrCode.TabIndex = 16;
            this.checkBox_JTCYun_IsOpenQrCode.Text = "静态二维码支付";
            this.checkBox_JTCYun_IsOpenQrCode.UseVisualStyleBackColor = true;

            this.checkBox_JTCYun_IsOpen.AutoSize = true;
            this.checkBox_JTCYun_IsOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_JTCYun_IsOpen.Location = new System.Drawing.Point(65, 258);
            this.checkBox_JTCYun_IsOpen.Name = "checkBox_JTCYun_IsOpen";
            this.checkBox_JTCYun_IsOpen.Size = new System.Drawing.Size(428, 31);
            this.checkBox_JTCYun_IsOpen.TabIndex = 67;
            this.checkBox_JTCYun_IsOpen.Text = "是否启用此支付(每个车场仅能启用一种支付)";
            this.checkBox_JTCYun_IsOpen.UseVisualStyleBackColor = true;
            this.checkBox_JTCYun_IsOpen.CheckedChanged += new System.EventHandler(this.checkBox_JTCYun_IsOpen_CheckedChanged);
            // 
            // JTCYun_Secret
            // 
            this.JTCYun_Secret.Location = new System.Drawing.Point(173, 177);
            this.JTCYun_Secret.Name = "JTCYun_Secret";
            this.JTCYun_Secret.Size = new System.Drawing.Size(713, 34);
            this.JTCYun_Secret.TabIndex = 66;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label49.Location = new System.Drawing.Point(60, 182);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(107, 25);
            this.label49.TabIndex = 65;
            this.label49.Text = "服务商秘钥";
            // 
            // JTCYun_ParkId
            // 
            this.JTCYun_ParkId.Location = new System.Drawing.Point(614, 128);
            this.JTCYun_ParkId.Name = "JTCYun_ParkId";
            this.JTCYun_ParkId.Size = new System.Drawing.Size(272, 34);
            this.JTCYun_ParkId.TabIndex = 64;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label41.Location = new System.Drawing.Point(482, 133);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(88, 25);
            this.label41.TabIndex = 63;
            this.label41.Text = "车场编号";
            // 
            // JTCYun_Pwd
            // 
            this.JTCYun_Pwd.Location = new System.Drawing.Point(614, 77);
            this.JTCYun_Pwd.Name = "JTCYun_Pwd";
            this.JTCYun_Pwd.Size = new System.Drawing.Size(272, 34);
            this.JTCYun_Pwd.TabIndex = 62;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label44.Location = new System.Drawing.Point(482, 82);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(88, 25);
            this.label44.TabIndex = 61;
            this.label44.Text = "连接密码";
            // 
            // JTCYun_UserName
            // 
            this.JTCYun_UserName.Location = new System.Drawing.Point(173, 77);
            this.JTCYun_UserName.Name = "JTCYun_UserName";
            this.JTCYun_UserName.Size = new System.Drawing.Size(289, 34);
            this.JTCYun_UserName.TabIndex = 60;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label45.Location = new System.Drawing.Point(60, 82);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(88, 25);
            this.label45.TabIndex = 59;
            this.label45.Text = "连接用户";
            // 
            // JTCYun_UnionId
            // 
            this.JTCYun_UnionId.Location = new System.Drawing.Point(173, 128);
            this.JTCYun_UnionId.Name = "JTCYun_UnionId";
            this.JTCYun_UnionId.Size = new System.Drawing.Size(289, 34);
            this.JTCYun_UnionId.TabIndex = 58;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label46.Location = new System.Drawing.Point(60, 133);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(88, 25);
            this.label46.TabIndex = 57;
            this.label46.Text = "服务商号";
            // 
            // JTCYun_Port
            // 
            this.JTCYun_Port.Location = new System.Drawing.Point(614, 24);
            this.JTCYun_Port.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.JTCYun_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.JTCYun_Port.Name = "JTCYun_Port";
            this.JTCYun_Port.Size = new System.Drawing.Size(272, 34);
            this.JTCYun_Port.TabIndex = 56;
            this.JTCYun_Port.Value = new decimal(new int[] {
            1883,
            0,
            0,
            0});
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label47.Location = new System.Drawing.Point(482, 28);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(107, 25);
            this.label47.TabIndex = 55;
            this.label47.Text = "服务器端口";
            // 
            // JTCYun_IPAddress
            // 
            this.JTCYun_IPAddress.Location = new System.Drawing.Point(173, 23);
            this.JTCYun_IPAddress.Name = "JTCYun_IPAddress";
            this.JTCYun_IPAddress.Size = new System.Drawing.Size(289, 34);
            this.JTCYun_IPAddress.TabIndex = 54;
            this.JTCYun_IPAddress.Text = "203.0.113.20";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label48.Location = new System.Drawing.Point(60, 28);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(87, 25);
            this.label48.TabIndex = 53;
            this.label48.Text = "服务器IP";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.linkLabel7);
            this.tabPage11.Controls.Add(this.BSYun_ParkName);
            this.tabPage11.Controls.Add(this.label74);
            this.tabPage11.Controls.Add(this.linkLabel5);
            this.tabPage11.Controls.Add(this.BSYun_HttpUrl);
            this.tabPage11.Controls.Add(this.label59);
            this.tabPage11.Controls.Add(this.BSYun_Topic);
            this.tabPage11.Controls.Add(this.label58);
            this.tabPage11.Controls.Add(this.groupBox9);
            this.tabPage11.Controls.Add(this.checkBox_BSYun_IsOpen);
            this.tabPage11.Controls.Add(this.BSYun_Secret);
            this.tabPage11.Controls.Add(this.label57);
            this.tabPage11.Controls.Add(this.BSYun_ParkId);
            this.tabPage11.Controls.Add(this.label51);
            this.tabPage11.Controls.Add(this.BSYun_Pwd);
            this.tabPage11.Controls.Add(this.label52);
            this.tabPage11.Controls.Add(this.BSYun_UserName);
            this.tabPage11.Controls.Add(this.label53);
            this.tabPage11.Controls.Add(this.BSYun_AppId);
            this.tabPage11.Controls.Add(this.label54);
            this.tabPage11.Controls.Add(this.BSYun_Port);
            this.tabPage11.Controls.Add(this.label55);
            this.tabPage11.Controls.Add(this.BSYun_IPAddress);
            this.tabPage11.Controls.Add(this.label56);
            this.tabPage11.Location = new System.Drawing.Point(4, 68);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(1247, 465);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "BS平台";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // linkLabel7
            // 
            this.linkLabel7.AutoSize = true;
            this.linkLabel7.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.linkLabel7.Location = new System.Drawing.Point(774, 288);
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel7.Size = new System.Drawing.Size(150, 35);
            this.linkLabel7.TabIndex = 88;
            this.linkLabel7.TabStop = true;
            this.linkLabel7.Text = "下载通道码";
            this.linkLabel7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel7_LinkClicked);
            // 
            // BSYun_ParkName
            // 
            this.BSYun_ParkName.Location = new System.Drawing.Point(652, 233);
            this.BSYun_ParkName.Name = "BSYun_ParkName";
            this.BSYun_ParkName.Size = new System.Drawing.Size(272, 34);
            this.BSYun_ParkName.TabIndex = 87;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label74.Location = new System.Drawing.Point(520, 238);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(88, 25);
            this.label74.TabIndex = 86;
            this.label74.Text = "车场名称";
            // 
            // linkLabel5
            // 
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.linkLabel5.Location = new System.Drawing.Point(558, 288);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(177, 35);
            this.linkLabel5.TabIndex = 85;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "一键注册车场";
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // BSYun_HttpUrl
            // 
            this.BSYun_HttpUrl.Location = new System.Drawing.Point(211, 233);
            this.BSYun_HttpUrl.Name = "BSYun_HttpUrl";
            this.BSYun_HttpUrl.Size = new System.Drawing.Size(289, 34);
            this.BSYun_HttpUrl.TabIndex = 84;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label59.Location = new System.Drawing.Point(98, 238);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(88, 25);
            this.label59.TabIndex = 83;
            this.label59.Text = "接口地址";
            // 
            // BSYun_Topic
            // 
            this.BSYun_Topic.Location = new System.Drawing.Point(652, 181);
            this.BSYun_Topic.Name = "BSYun_Topic";
            this.BSYun_Topic.Size = new System.Drawing.Size(272, 34);
            this.BSYun_Topic.TabIndex = 82;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label58.Location = new System.Drawing.Point(520, 186);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(88, 25);
            this.label58.TabIndex = 81;
            this.label58.Text = "代理编号";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.checkBox_BSYun_IsOpenDongQrCode);
            this.groupBox9.Controls.Add(this.checkBox_BSYun_IsOpenAutoPay);
            this.groupBox9.Controls.Add(this.checkBox_BSYun_IsOpenBarCode);
            this.groupBox9.Controls.Add(this.checkBox_BSYun_IsOpenQrCode);
            this.groupBox9.Location = new System.Drawing.Point(103, 343);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(821, 76);
            this.groupBox9.TabIndex = 80;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "可开通的支付类型";
            // 
            // checkBox_BSYun_IsOpenDongQrCode
            // 
            this.checkBox_BSYun_IsOpenDongQrCode.AutoSize = true;
            this.checkBox_BSYun_IsOpenDongQrCode.Location = new System.Drawing.Point(528, 33);
            this.checkBox_BSYun_IsOpenDongQrCode.Name = "checkBox_BSYun_IsOpenDongQrCode";
            this.checkBox_BSYun_IsOpenDongQrCode.Size = new System.Drawing.Size(194, 31);
            this.checkBox_BSYun_IsOpenDongQrCode.TabIndex = 21;
            this.checkBox_BSYun_IsOpenDongQrCode.Text = "出口屏显示出口码";
            this.checkBox_BSYun_IsOpenDongQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BSYun_IsOpenAutoPay
            // 
            this.checkBox_BSYun_IsOpenAutoPay.AutoSize = true;
            this.checkBox_BSYun_IsOpenAutoPay.Location = new System.Drawing.Point(392, 33);
            this.checkBox_BSYun_IsOpenAutoPay.Name = "checkBox_BSYun_IsOpenAutoPay";
            this.checkBox_BSYun_IsOpenAutoPay.Size = new System.Drawing.Size(114, 31);
            this.checkBox_BSYun_IsOpenAutoPay.TabIndex = 20;
            this.checkBox_BSYun_IsOpenAutoPay.Text = "无感支付";
            this.checkBox_BSYun_IsOpenAutoPay.UseVisualStyleBackColor = true;
            // 
            // checkBox_BSYun_IsOpenBarCode
            // 
            this.checkBox_BSYun_IsOpenBarCode.AutoSize = true;
            this.checkBox_BSYun_IsOpenBarCode.Location = new System.Drawing.Point(230, 33);
            this.checkBox_BSYun_IsOpenBarCode.Name = "checkBox_BSYun_IsOpenBarCode";
            this.checkBox_BSYun_IsOpenBarCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_BSYun_IsOpenBarCode.TabIndex = 19;
            this.checkBox_BSYun_IsOpenBarCode.Text = "扫码枪支付";
            this.checkBox_BSYun_IsOpenBarCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BSYun_IsOpenQrCode
            // 
            this.checkBox_BSYun_IsOpenQrCode.AutoSize = true;
            this.checkBox_BSYun_IsOpenQrCode.Checked = true;
            this.checkBox_BSYun_IsOpenQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BSYun_IsOpenQrCode.Enabled = false;
            this.checkBox_BSYun_IsOpenQrCode.Location = new System.Drawing.Point(33, 33);
            this.checkBox_BSYun_IsOpenQrCode.Name = "checkBox_BSYun_IsOpenQrCode";
            this.checkBox_BSYun_IsOpenQrCode.Size = new System.Drawing.Size(174, 31);
            this.checkBox_BSYun_IsOpenQrCode.TabIndex = 16;
            this.checkBox_BSYun_IsOpenQrCode.Text = "静态二维码支付";
            this.checkBox_BSYun_IsOpenQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BSYun_IsOpen
            // 
            this.checkBox_BSYun_IsOpen.AutoSize = true;
            this.checkBox_BSYun_IsOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_BSYun_IsOpen.Location = new System.Drawing.Point(103, 294);
            this.checkBox_BSYun_IsOpen.Name = "checkBox_BSYun_IsOpen";
            this.checkBox_BSYun_IsOpen.Size = new System.Drawing.Size(428, 31);
            this.checkBox_BSYun_IsOpen.TabIndex = 79;
            this.checkBox_BSYun_IsOpen.Text = "是否启用此支付(每个车场仅能启用一种支付)";
            this.checkBox_BSYun_IsOpen.UseVisualStyleBackColor = true;
            this.checkBox_BSYun_IsOpen.CheckedChanged += new System.EventHandler(this.checkBox_BSYun_IsOpen_CheckedChanged);
            // 
            // BSYun_Secret
            // 
            this.BSYun_Secret.Location = new System.Drawing.Point(211, 181);
            this.BSYun_Secret.Name = "BSYun_Secret";
            this.BSYun_Secret.PasswordChar = '*';
            this.BSYun_Secret.Size = new System.Drawing.Size(289, 34);
            this.BSYun_Secret.TabIndex = 78;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label57.Location = new System.Drawing.Point(98, 186);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(50, 25);
            this.label57.TabIndex = 77;
            this.label57.Text = "秘钥";
            // 
            // BSYun_ParkId
            // 
            this.BSYun_ParkId.Location = new System.Drawing.Point(652, 132);
            this.BSYun_ParkId.Name = "BSYun_ParkId";
            this.BSYun_ParkId.Size = new System.Drawing.Size(272, 34);
            this.BSYun_ParkId.TabIndex = 76;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label51.Location = new System.Drawing.Point(520, 137);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(70, 25);
            this.label51.TabIndex = 75;
            this.label51.Text = "ParkId";
            // 
            // BSYun_Pwd
            // 
            this.BSYun_Pwd.Location = new System.Drawing.Point(652, 81);
            this.BSYun_Pwd.Name = "BSYun_Pwd";
            this.BSYun_Pwd.Size = new System.Drawing.Size(272, 34);
            this.BSYun_Pwd.TabIndex = 74;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label52.Location = new System.Drawing.Point(520, 86);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(88, 25);
            this.label52.TabIndex = 73;
            this.label52.Text = "连接密码";
            // 
            // BSYun_UserName
            // 
            this.BSYun_UserName.Location = new System.Drawing.Point(211, 81);
            this.BSYun_UserName.Name = "BSYun_UserName";
            this.BSYun_UserName.Size = new System.Drawing.Size(289, 34);
            this.BSYun_UserName.TabIndex = 72;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label53.Location = new System.Drawing.Point(98, 86);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(88, 25);
            this.label53.TabIndex = 71;
            this.label53.Text = "连接用户";
            // 
            // BSYun_AppId
            // 
            this.BSYun_AppId.Location = new System.Drawing.Point(211, 132);
            this.BSYun_AppId.Name = "BSYun_AppId";
            this.BSYun_AppId.Size = new System.Drawing.Size(289, 34);
            this.BSYun_AppId.TabIndex = 70;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label54.Location = new System.Drawing.Point(98, 137);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(67, 25);
            this.label54.TabIndex = 69;
            this.label54.Text = "AppId";
            // 
            // BSYun_Port
            // 
            this.BSYun_Port.Location = new System.Drawing.Point(652, 28);
            this.BSYun_Port.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.BSYun_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BSYun_Port.Name = "BSYun_Port";
            this.BSYun_Port.Size = new System.Drawing.Size(272, 34);
            this.BSYun_Port.TabIndex = 68;
            this.BSYun_Port.Value = new decimal(new int[] {
            1883,
            0,
            0,
            0});
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label55.Location = new System.Drawing.Point(520, 32);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(107, 25);
            this.label55.TabIndex = 67;
            this.label55.Text = "服务器端口";
            // 
            // BSYun_IPAddress
            // 
            this.BSYun_IPAddress.Location = new System.Drawing.Point(211, 27);
            this.BSYun_IPAddress.Name = "BSYun_IPAddress";
            this.BSYun_IPAddress.Size = new System.Drawing.Size(289, 34);
            this.BSYun_IPAddress.TabIndex = 66;
            this.BSYun_IPAddress.Text = "203.0.113.20";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label56.Location = new System.Drawing.Point(98, 32);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(87, 25);
            this.label56.TabIndex = 65;
            this.label56.Text = "服务器IP";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.checkBox_BLYun_SyncFalse);
            this.tabPage4.Controls.Add(this.checkBox_BLYun_YuMing2);
            this.tabPage4.Controls.Add(this.linkLabel4);
            this.tabPage4.Controls.Add(this.linkLabel1);
            this.tabPage4.Controls.Add(this.checkBox_BLYunImg);
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.checkBox_BLYun_IsOpen);
            this.tabPage4.Controls.Add(this.textBox_BLYun_ParkSecret);
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Controls.Add(this.textBox_BLYun_UnionID);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.textBox_BLYun_UnionSecret);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.textBox_BLYun_ParkID);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.textBox_BLYun_bport);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.textBox_BLYun_bolink_addr);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.textBox_BLYun_cport);
            this.tabPage4.Controls.Add(this.label1);
            this.tabPage4.Controls.Add(this.textBox_BLYun_cloud_addr);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Location = new System.Drawing.Point(4, 68);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1247, 465);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "B平台";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Click += new System.EventHandler(this.tabPage4_Click);
            // 
            // checkBox_BLYun_YuMing2
            // 
            this.checkBox_BLYun_YuMing2.AutoSize = true;
            this.checkBox_BLYun_YuMing2.Location = new System.Drawing.Point(657, 367);
            this.checkBox_BLYun_YuMing2.Name = "checkBox_BLYun_YuMing2";
            this.checkBox_BLYun_YuMing2.Size = new System.Drawing.Size(126, 31);
            this.checkBox_BLYun_YuMing2.TabIndex = 74;
            this.checkBox_BLYun_YuMing2.Text = "使用域名2";
            this.checkBox_BLYun_YuMing2.UseVisualStyleBackColor = true;
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel4.Location = new System.Drawing.Point(606, 257);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(97, 15);
            this.linkLabel4.TabIndex = 73;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "恢复默认参数";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel1.Location = new System.Drawing.Point(524, 257);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(67, 15);
            this.linkLabel1.TabIndex = 45;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "厂商设置";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // checkBox_BLYunImg
            // 
            this.checkBox_BLYunImg.AutoSize = true;
            this.checkBox_BLYunImg.Location = new System.Drawing.Point(657, 330);
            this.checkBox_BLYunImg.Name = "checkBox_BLYunImg";
            this.checkBox_BLYunImg.Size = new System.Drawing.Size(214, 31);
            this.checkBox_BLYunImg.TabIndex = 44;
            this.checkBox_BLYunImg.Text = "是否上传进出场图片";
            this.checkBox_BLYunImg.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_BLYun_IsOpenETC);
            this.groupBox3.Controls.Add(this.checkBox_BLYun_IsOpenMonthCar);
            this.groupBox3.Controls.Add(this.checkBox_BLYun_IsOpenDongQrCode);
            this.groupBox3.Controls.Add(this.checkBox_BLYun_IsOpenAutoPay);
            this.groupBox3.Controls.Add(this.checkBox_BLYun_IsOpenBarCode);
            this.groupBox3.Controls.Add(this.checkBox_BLYun_IsOpenQrCode);
            this.groupBox3.Location = new System.Drawing.Point(65, 297);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(571, 115);
            this.groupBox3.TabIndex = 43;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "可开通的支付类型";
            // 
            // checkBox_BLYun_IsOpenETC
            // 
            this.checkBox_BLYun_IsOpenETC.AutoSize = true;
            this.checkBox_BLYun_IsOpenETC.Location = new System.Drawing.Point(393, 70);
            this.checkBox_BLYun_IsOpenETC.Name = "checkBox_BLYun_IsOpenETC";
            this.checkBox_BLYun_IsOpenETC.Size = new System.Drawing.Size(109, 31);
            this.checkBox_BLYun_IsOpenETC.TabIndex = 23;
            this.checkBox_BLYun_IsOpenETC.Text = "ETC支付";
            this.checkBox_BLYun_IsOpenETC.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLYun_IsOpenMonthCar
            // 
            this.checkBox_BLYun_IsOpenMonthCar.AutoSize = true;
            this.checkBox_BLYun_IsOpenMonthCar.Location = new System.Drawing.Point(231, 70);
            this.checkBox_BLYun_IsOpenMonthCar.Name = "checkBox_BLYun_IsOpenMonthCar";
            this.checkBox_BLYun_IsOpenMonthCar.Size = new System.Drawing.Size(114, 31);
            this.checkBox_BLYun_IsOpenMonthCar.TabIndex = 22;
            this.checkBox_BLYun_IsOpenMonthCar.Text = "月卡续费";
            this.checkBox_BLYun_IsOpenMonthCar.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLYun_IsOpenDongQrCode
            // 
            this.checkBox_BLYun_IsOpenDongQrCode.AutoSize = true;
            this.checkBox_BLYun_IsOpenDongQrCode.Checked = true;
            this.checkBox_BLYun_IsOpenDongQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BLYun_IsOpenDongQrCode.Location = new System.Drawing.Point(33, 70);
            this.checkBox_BLYun_IsOpenDongQrCode.Name = "checkBox_BLYun_IsOpenDongQrCode";
            this.checkBox_BLYun_IsOpenDongQrCode.Size = new System.Drawing.Size(174, 31);
            this.checkBox_BLYun_IsOpenDongQrCode.TabIndex = 21;
            this.checkBox_BLYun_IsOpenDongQrCode.Text = "动态二维码支付";
            this.checkBox_BLYun_IsOpenDongQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLYun_IsOpenAutoPay
            // 
            this.checkBox_BLYun_IsOpenAutoPay.AutoSize = true;
            this.checkBox_BLYun_IsOpenAutoPay.Location = new System.Drawing.Point(393, 33);
            this.checkBox_BLYun_IsOpenAutoPay.Name = "checkBox_BLYun_IsOpenAutoPay";
            this.checkBox_BLYun_IsOpenAutoPay.Size = new System.Drawing.Size(114, 31);
            this.checkBox_BLYun_IsOpenAutoPay.TabIndex = 18;
            this.checkBox_BLYun_IsOpenAutoPay.Text = "无感支付";
            this.checkBox_BLYun_IsOpenAutoPay.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLYun_IsOpenBarCode
            // 
            this.checkBox_BLYun_IsOpenBarCode.AutoSize = true;
            this.checkBox_BLYun_IsOpenBarCode.Location = new System.Drawing.Point(231, 33);
            this.checkBox_BLYun_IsOpenBarCode.Name = "checkBox_BLYun_IsOpenBarCode";
            this.checkBox_BLYun_IsOpenBarCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_BLYun_IsOpenBarCode.TabIndex = 17;
            this.checkBox_BLYun_IsOpenBarCode.Text = "扫码枪支付";
            this.checkBox_BLYun_IsOpenBarCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLYun_IsOpenQrCode
            // 
            this.checkBox_BLYun_IsOpenQrCode.AutoSize = true;
            this.checkBox_BLYun_IsOpenQrCode.Checked = true;
            this.checkBox_BLYun_IsOpenQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BLYun_IsOpenQrCode.Enabled = false;
            this.checkBox_BLYun_IsOpenQrCode.Location = new System.Drawing.Point(33, 33);
            this.checkBox_BLYun_IsOpenQrCode.Name = "checkBox_BLYun_IsOpenQrCode";
            this.checkBox_BLYun_IsOpenQrCode.Size = new System.Drawing.Size(174, 31);
            this.checkBox_BLYun_IsOpenQrCode.TabIndex = 16;
            this.checkBox_BLYun_IsOpenQrCode.Text = "静态二维码支付";
            this.checkBox_BLYun_IsOpenQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLYun_IsOpen
            // 
            this.checkBox_BLYun_IsOpen.AutoSize = true;
            this.checkBox_BLYun_IsOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_BLYun_IsOpen.Location = new System.Drawing.Point(65, 248);
            this.checkBox_BLYun_IsOpen.Name = "checkBox_BLYun_IsOpen";
            this.checkBox_BLYun_IsOpen.Size = new System.Drawing.Size(428, 31);
            this.checkBox_BLYun_IsOpen.TabIndex = 42;
            this.checkBox_BLYun_IsOpen.Text = "是否启用此支付(每个车场仅能启用一种支付)";
            this.checkBox_BLYun_IsOpen.UseVisualStyleBackColor = true;
            this.checkBox_BLYun_IsOpen.CheckedChanged += new System.EventHandler(this.checkBox_BLYun_IsOpen_CheckedChanged);
            // 
            // textBox_BLYun_ParkSecret
            // 
            this.textBox_BLYun_ParkSecret.Location = new System.Drawing.Point(597, 194);
            this.textBox_BLYun_ParkSecret.Name = "textBox_BLYun_ParkSecret";
            this.textBox_BLYun_ParkSecret.Size = new System.Drawing.Size(291, 34);
            this.textBox_BLYun_ParkSecret.TabIndex = 41;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label23.Location = new System.Drawing.Point(484, 199);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(88, 25);
            this.label23.TabIndex = 40;
            this.label23.Text = "车场密钥";
            // 
            // textBox_BLYun_UnionID
            // 
            this.textBox_BLYun_UnionID.Location = new System.Drawing.Point(175, 134);
            this.textBox_BLYun_UnionID.Name = "textBox_BLYun_UnionID";
            this.textBox_BLYun_UnionID.ReadOnly = true;
            this.textBox_BLYun_UnionID.Size = new System.Drawing.Size(289, 34);
            this.textBox_BLYun_UnionID.TabIndex = 39;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label22.Location = new System.Drawing.Point(62, 139);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(88, 25);
            this.label22.TabIndex = 38;
            this.label22.Text = "厂商编号";
            // 
            // textBox_BLYun_UnionSecret
            // 
            this.textBox_BLYun_UnionSecret.Location = new System.Drawing.Point(173, 194);
            this.textBox_BLYun_UnionSecret.Name = "textBox_BLYun_UnionSecret";
            this.textBox_BLYun_UnionSecret.ReadOnly = true;
            this.textBox_BLYun_UnionSecret.Size = new System.Drawing.Size(291, 34);
            this.textBox_BLYun_UnionSecret.TabIndex = 37;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label20.Location = new System.Drawing.Point(60, 199);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(88, 25);
            this.label20.TabIndex = 36;
            this.label20.Text = "厂商密钥";
            // 
            // textBox_BLYun_ParkID
            // 
            this.textBox_BLYun_ParkID.Location = new System.Drawing.Point(597, 134);
            this.textBox_BLYun_ParkID.Name = "textBox_BLYun_ParkID";
            this.textBox_BLYun_ParkID.Size = new System.Drawing.Size(291, 34);
            this.textBox_BLYun_ParkID.TabIndex = 35;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label21.Location = new System.Drawing.Point(484, 139);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(88, 25);
            this.label21.TabIndex = 34;
            this.label21.Text = "车场编号";
            // 
            // textBox_BLYun_bport
            // 
            this.textBox_BLYun_bport.Location = new System.Drawing.Point(597, 79);
            this.textBox_BLYun_bport.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textBox_BLYun_bport.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_BLYun_bport.Name = "textBox_BLYun_bport";
            this.textBox_BLYun_bport.Size = new System.Drawing.Size(291, 34);
            this.textBox_BLYun_bport.TabIndex = 33;
            this.textBox_BLYun_bport.Value = new decimal(new int[] {
            6789,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label14.Location = new System.Drawing.Point(484, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 25);
            this.label14.TabIndex = 32;
            this.label14.Text = "泊链云端口\t";
            // 
            // textBox_BLYun_bolink_addr
            // 
            this.textBox_BLYun_bolink_addr.Location = new System.Drawing.Point(175, 78);
            this.textBox_BLYun_bolink_addr.Name = "textBox_BLYun_bolink_addr";
            this.textBox_BLYun_bolink_addr.Size = new System.Drawing.Size(289, 34);
            this.textBox_BLYun_bolink_addr.TabIndex = 31;
            this.textBox_BLYun_bolink_addr.Text = "s.bolink.club";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label19.Location = new System.Drawing.Point(62, 83);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(107, 25);
            this.label19.TabIndex = 30;
            this.label19.Text = "泊链云域名\t";
            // 
            // textBox_BLYun_cport
            // 
            this.textBox_BLYun_cport.Location = new System.Drawing.Point(597, 28);
            this.textBox_BLYun_cport.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textBox_BLYun_cport.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_BLYun_cport.Name = "textBox_BLYun_cport";
            this.textBox_BLYun_cport.Size = new System.Drawing.Size(291, 34);
            this.textBox_BLYun_cport.TabIndex = 29;
            this.textBox_BLYun_cport.Value = new decimal(new int[] {
            6789,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label1.Location = new System.Drawing.Point(484, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 25);
            this.label1.TabIndex = 28;
            this.label1.Text = "停车云端口\t";
            // 
            // textBox_BLYun_cloud_addr
            // 
            this.textBox_BLYun_cloud_addr.Location = new System.Drawing.Point(175, 27);
            this.textBox_BLYun_cloud_addr.Name = "textBox_BLYun_cloud_addr";
            this.textBox_BLYun_cloud_addr.Size = new System.Drawing.Size(289, 34);
            this.textBox_BLYun_cloud_addr.TabIndex = 27;
            this.textBox_BLYun_cloud_addr.Text = "1029.parkingos.club";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label13.Location = new System.Drawing.Point(62, 32);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(107, 25);
            this.label13.TabIndex = 26;
            this.label13.Text = "停车云域名\t";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.checkBox_PPYun_IsOpen);
            this.tabPage3.Controls.Add(this.checkBox_PPYunImg);
            this.tabPage3.Controls.Add(this.textBox_PPYun_AppSecret);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.textBox_PPYun_ParkID);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.textBox_PPYun_Port);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.textBox_PPYun_IPAddress);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.ForeColor = System.Drawing.Color.Black;
            this.tabPage3.Location = new System.Drawing.Point(4, 68);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1247, 465);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "P平台";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBox_PPYun_QrCodeUrl);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.textBox_PPYun_QrCodeSecret);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox6.Location = new System.Drawing.Point(67, 184);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(803, 73);
            this.groupBox6.TabIndex = 39;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "出口动态支付二维码参数(不用到动态二维码就不用填此参数)";
            // 
            // textBox_PPYun_QrCodeUrl
            // 
            this.textBox_PPYun_QrCodeUrl.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.textBox_PPYun_QrCodeUrl.Location = new System.Drawing.Point(439, 26);
            this.textBox_PPYun_QrCodeUrl.Name = "textBox_PPYun_QrCodeUrl";
            this.textBox_PPYun_QrCodeUrl.Size = new System.Drawing.Size(346, 32);
            this.textBox_PPYun_QrCodeUrl.TabIndex = 33;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label34.Location = new System.Drawing.Point(373, 29);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(50, 25);
            this.label34.TabIndex = 32;
            this.label34.Text = "链接";
            // 
            // textBox_PPYun_QrCodeSecret
            // 
            this.textBox_PPYun_QrCodeSecret.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.textBox_PPYun_QrCodeSecret.Location = new System.Drawing.Point(75, 26);
            this.textBox_PPYun_QrCodeSecret.Name = "textBox_PPYun_QrCodeSecret";
            this.textBox_PPYun_QrCodeSecret.Size = new System.Drawing.Size(281, 32);
            this.textBox_PPYun_QrCodeSecret.TabIndex = 31;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label33.Location = new System.Drawing.Point(19, 29);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(50, 25);
            this.label33.TabIndex = 30;
            this.label33.Text = "秘钥";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_PPYun_IsOpenMonthCar);
            this.groupBox2.Controls.Add(this.checkBox_PPYun_IsOpenDongQrCode);
            this.groupBox2.Controls.Add(this.checkBox_PPYun_IsOpenVIPAutoPay);
            this.groupBox2.Controls.Add(this.checkBox_PPYun_IsOpenAutoPay);
            this.groupBox2.Controls.Add(this.checkBox_PPYun_IsOpenBarCode);
            this.groupBox2.Controls.Add(this.checkBox_PPYun_IsOpenQrCode);
            this.groupBox2.Location = new System.Drawing.Point(68, 312);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(733, 115);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "可开通的支付类型";
            // 
            // checkBox_PPYun_IsOpenMonthCar
            // 
            this.checkBox_PPYun_IsOpenMonthCar.AutoSize = true;
            this.checkBox_PPYun_IsOpenMonthCar.Location = new System.Drawing.Point(221, 68);
            this.checkBox_PPYun_IsOpenMonthCar.Name = "checkBox_PPYun_IsOpenMonthCar";
            this.checkBox_PPYun_IsOpenMonthCar.Size = new System.Drawing.Size(114, 31);
            this.checkBox_PPYun_IsOpenMonthCar.TabIndex = 23;
            this.checkBox_PPYun_IsOpenMonthCar.Text = "月卡续费";
            this.checkBox_PPYun_IsOpenMonthCar.UseVisualStyleBackColor = true;
            // 
            // checkBox_PPYun_IsOpenDongQrCode
            // 
            this.checkBox_PPYun_IsOpenDongQrCode.AutoSize = true;
            this.checkBox_PPYun_IsOpenDongQrCode.Checked = true;
            this.checkBox_PPYun_IsOpenDongQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_PPYun_IsOpenDongQrCode.Location = new System.Drawing.Point(33, 70);
            this.checkBox_PPYun_IsOpenDongQrCode.Name = "checkBox_PPYun_IsOpenDongQrCode";
            this.checkBox_PPYun_IsOpenDongQrCode.Size = new System.Drawing.Size(174, 31);
            this.checkBox_PPYun_IsOpenDongQrCode.TabIndex = 20;
            this.checkBox_PPYun_IsOpenDongQrCode.Text = "动态二维码支付";
            this.checkBox_PPYun_IsOpenDongQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_PPYun_IsOpenVIPAutoPay
            // 
            this.checkBox_PPYun_IsOpenVIPAutoPay.AutoSize = true;
            this.checkBox_PPYun_IsOpenVIPAutoPay.Location = new System.Drawing.Point(523, 33);
            this.checkBox_PPYun_IsOpenVIPAutoPay.Name = "checkBox_PPYun_IsOpenVIPAutoPay";
            this.checkBox_PPYun_IsOpenVIPAutoPay.Size = new System.Drawing.Size(154, 31);
            this.checkBox_PPYun_IsOpenVIPAutoPay.TabIndex = 19;
            this.checkBox_PPYun_IsOpenVIPAutoPay.Text = "额度自动支付";
            this.checkBox_PPYun_IsOpenVIPAutoPay.UseVisualStyleBackColor = true;
            this.checkBox_PPYun_IsOpenVIPAutoPay.Visible = false;
            // 
            // checkBox_PPYun_IsOpenAutoPay
            // 
            this.checkBox_PPYun_IsOpenAutoPay.AutoSize = true;
            this.checkBox_PPYun_IsOpenAutoPay.Location = new System.Drawing.Point(383, 33);
            this.checkBox_PPYun_IsOpenAutoPay.Name = "checkBox_PPYun_IsOpenAutoPay";
            this.checkBox_PPYun_IsOpenAutoPay.Size = new System.Drawing.Size(114, 31);
            this.checkBox_PPYun_IsOpenAutoPay.TabIndex = 18;
            this.checkBox_PPYun_IsOpenAutoPay.Text = "无感支付";
            this.checkBox_PPYun_IsOpenAutoPay.UseVisualStyleBackColor = true;
            // 
            // checkBox_PPYun_IsOpenBarCode
            // 
            this.checkBox_PPYun_IsOpenBarCode.AutoSize = true;
            this.checkBox_PPYun_IsOpenBarCode.Location = new System.Drawing.Point(221, 33);
            this.checkBox_PPYun_IsOpenBarCode.Name = "checkBox_PPYun_IsOpenBarCode";
            this.checkBox_PPYun_IsOpenBarCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_PPYun_IsOpenBarCode.TabIndex = 17;
            this.checkBox_PPYun_IsOpenBarCode.Text = "扫码枪支付";
            this.checkBox_PPYun_IsOpenBarCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_PPYun_IsOpenQrCode
            // 
            this.checkBox_PPYun_IsOpenQrCode.AutoSize = true;
            this.checkBox_PPYun_IsOpenQrCode.Checked = true;
            this.checkBox_PPYun_IsOpenQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_PPYun_IsOpenQrCode.Enabled = false;
            this.checkBox_PPYun_IsOpenQrCode.Location = new System.Drawing.Point(33, 33);
            this.checkBox_PPYun_IsOpenQrCode.Name = "checkBox_PPYun_IsOpenQrCode";
            this.checkBox_PPYun_IsOpenQrCode.Size = new System.Drawing.Size(174, 31);
            this.checkBox_PPYun_IsOpenQrCode.TabIndex = 16;
            this.checkBox_PPYun_IsOpenQrCode.Text = "静态二维码支付";
            this.checkBox_PPYun_IsOpenQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_PPYun_IsOpen
            // 
            this.checkBox_PPYun_IsOpen.AutoSize = true;
            this.checkBox_PPYun_IsOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_PPYun_IsOpen.Location = new System.Drawing.Point(68, 275);
            this.checkBox_PPYun_IsOpen.Name = "checkBox_PPYun_IsOpen";
            this.checkBox_PPYun_IsOpen.Size = new System.Drawing.Size(428, 31);
            this.checkBox_PPYun_IsOpen.TabIndex = 37;
            this.checkBox_PPYun_IsOpen.Text = "是否启用此支付(每个车场仅能启用一种支付)";
            this.checkBox_PPYun_IsOpen.UseVisualStyleBackColor = true;
            this.checkBox_PPYun_IsOpen.CheckedChanged += new System.EventHandler(this.checkBox_PPYun_IsOpen_CheckedChanged);
            // 
            // checkBox_PPYunImg
            // 
            this.checkBox_PPYunImg.AutoSize = true;
            this.checkBox_PPYunImg.Location = new System.Drawing.Point(423, 81);
            this.checkBox_PPYunImg.Name = "checkBox_PPYunImg";
            this.checkBox_PPYunImg.Size = new System.Drawing.Size(214, 31);
            this.checkBox_PPYunImg.TabIndex = 32;
            this.checkBox_PPYunImg.Text = "是否上传进出场图片";
            this.checkBox_PPYunImg.UseVisualStyleBackColor = true;
            // 
            // textBox_PPYun_AppSecret
            // 
            this.textBox_PPYun_AppSecret.Location = new System.Drawing.Point(130, 127);
            this.textBox_PPYun_AppSecret.Name = "textBox_PPYun_AppSecret";
            this.textBox_PPYun_AppSecret.Size = new System.Drawing.Size(293, 34);
            this.textBox_PPYun_AppSecret.TabIndex = 29;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label15.Location = new System.Drawing.Point(67, 132);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 25);
            this.label15.TabIndex = 28;
            this.label15.Text = "MAC";
            // 
            // textBox_PPYun_ParkID
            // 
            this.textBox_PPYun_ParkID.Location = new System.Drawing.Point(506, 127);
            this.textBox_PPYun_ParkID.Name = "textBox_PPYun_ParkID";
            this.textBox_PPYun_ParkID.Size = new System.Drawing.Size(346, 34);
            this.textBox_PPYun_ParkID.TabIndex = 27;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label16.Location = new System.Drawing.Point(440, 132);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 25);
            this.label16.TabIndex = 26;
            this.label16.Text = "UUID";
            // 
            // textBox_PPYun_Port
            // 
            this.textBox_PPYun_Port.Location = new System.Drawing.Point(176, 77);
            this.textBox_PPYun_Port.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textBox_PPYun_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_PPYun_Port.Name = "textBox_PPYun_Port";
            this.textBox_PPYun_Port.Size = new System.Drawing.Size(219, 34);
            this.textBox_PPYun_Port.TabIndex = 25;
            this.textBox_PPYun_Port.Value = new decimal(new int[] {
            8661,
            0,
            0,
            0});
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label17.Location = new System.Drawing.Point(63, 81);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(107, 25);
            this.label17.TabIndex = 24;
            this.label17.Text = "服务器端口";
            // 
            // textBox_PPYun_IPAddress
            // 
            this.textBox_PPYun_IPAddress.Location = new System.Drawing.Point(175, 27);
            this.textBox_PPYun_IPAddress.Name = "textBox_PPYun_IPAddress";
            this.textBox_PPYun_IPAddress.Size = new System.Drawing.Size(672, 34);
            this.textBox_PPYun_IPAddress.TabIndex = 23;
            this.textBox_PPYun_IPAddress.Text = "sandbox.gate.4pyun.com";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label18.Location = new System.Drawing.Point(62, 32);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(107, 25);
            this.label18.TabIndex = 22;
            this.label18.Text = "服务器地址";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.checkBox_IsOpen);
            this.tabPage2.Controls.Add(this.ImgUrlToken);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.ImgUrlKey);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.checkBox_DravaLorImg);
            this.tabPage2.Controls.Add(this.DravaLor_ImgUrl);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.DravaLor_SecretKey);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.DravaLor_ParkID);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.DravaLor_Port);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.DravaLor_IPAddress);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Location = new System.Drawing.Point(4, 68);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1247, 465);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "S平台";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_IsOpenAutoPay);
            this.groupBox1.Controls.Add(this.checkBox_IsOpenBarCode);
            this.groupBox1.Controls.Add(this.checkBox_IsOpenQrCode);
            this.groupBox1.Location = new System.Drawing.Point(67, 344);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(660, 76);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "可开通的支付类型";
            // 
            // checkBox_IsOpenAutoPay
            // 
            this.checkBox_IsOpenAutoPay.AutoSize = true;
            this.checkBox_IsOpenAutoPay.Location = new System.Drawing.Point(355, 33);
            this.checkBox_IsOpenAutoPay.Name = "checkBox_IsOpenAutoPay";
            this.checkBox_IsOpenAutoPay.Size = new System.Drawing.Size(114, 31);
            this.checkBox_IsOpenAutoPay.TabIndex = 18;
            this.checkBox_IsOpenAutoPay.Text = "无感支付";
            this.checkBox_IsOpenAutoPay.UseVisualStyleBackColor = true;
            // 
            // checkBox_IsOpenBarCode
            // 
            this.checkBox_IsOpenBarCode.AutoSize = true;
            this.checkBox_IsOpenBarCode.Location = new System.Drawing.Point(193, 33);
            this.checkBox_IsOpenBarCode.Name = "checkBox_IsOpenBarCode";
            this.checkBox_IsOpenBarCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_IsOpenBarCode.TabIndex = 17;
            this.checkBox_IsOpenBarCode.Text = "扫码枪支付";
            this.checkBox_IsOpenBarCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_IsOpenQrCode
            // 
            this.checkBox_IsOpenQrCode.AutoSize = true;
            this.checkBox_IsOpenQrCode.Checked = true;
            this.checkBox_IsOpenQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_IsOpenQrCode.Enabled = false;
            this.checkBox_IsOpenQrCode.Location = new System.Drawing.Point(33, 33);
            this.checkBox_IsOpenQrCode.Name = "checkBox_IsOpenQrCode";
            this.checkBox_IsOpenQrCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_IsOpenQrCode.TabIndex = 16;
            this.checkBox_IsOpenQrCode.Text = "二维码支付";
            this.checkBox_IsOpenQrCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_IsOpen
            // 
            this.checkBox_IsOpen.AutoSize = true;
            this.checkBox_IsOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_IsOpen.Location = new System.Drawing.Point(67, 307);
            this.checkBox_IsOpen.Name = "checkBox_IsOpen";
            this.checkBox_IsOpen.Size = new System.Drawing.Size(428, 31);
            this.checkBox_IsOpen.TabIndex = 20;
            this.checkBox_IsOpen.Text = "是否启用此支付(每个车场仅能启用一种支付)";
            this.checkBox_IsOpen.UseVisualStyleBackColor = true;
            this.checkBox_IsOpen.CheckedChanged += new System.EventHandler(this.checkBox_IsOpen_CheckedChanged);
            // 
            // ImgUrlToken
            // 
            this.ImgUrlToken.Location = new System.Drawing.Point(175, 257);
            this.ImgUrlToken.Name = "ImgUrlToken";
            this.ImgUrlToken.Size = new System.Drawing.Size(552, 34);
            this.ImgUrlToken.TabIndex = 19;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label12.Location = new System.Drawing.Point(62, 262);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 25);
            this.label12.TabIndex = 18;
            this.label12.Text = "图片Token";
            // 
            // ImgUrlKey
            // 
            this.ImgUrlKey.Location = new System.Drawing.Point(175, 201);
            this.ImgUrlKey.Name = "ImgUrlKey";
            this.ImgUrlKey.Size = new System.Drawing.Size(552, 34);
            this.ImgUrlKey.TabIndex = 17;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label11.Location = new System.Drawing.Point(62, 206);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 25);
            this.label11.TabIndex = 16;
            this.label11.Text = "图片Key";
            // 
            // checkBox_DravaLorImg
            // 
            this.checkBox_DravaLorImg.AutoSize = true;
            this.checkBox_DravaLorImg.Location = new System.Drawing.Point(733, 145);
            this.checkBox_DravaLorImg.Name = "checkBox_DravaLorImg";
            this.checkBox_DravaLorImg.Size = new System.Drawing.Size(154, 31);
            this.checkBox_DravaLorImg.TabIndex = 15;
            this.checkBox_DravaLorImg.Text = "是否上传图片";
        }
        #endregion
    }
}
