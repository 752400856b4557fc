/*
 * Lays out the parking settings controls and wires their event handlers.
 */
namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting
    {
        /// <summary>
        /// Every control used here must already exist, or these assignments throw.
        /// </summary>
        private void InitializeComponentPart8()
        {
            this.groupBox67.Text = "错峰车地库入场";
            // 
            // groupBox67
            // 
            this.groupBox67.Controls.Add(this.radioButton_ParkCuoFeng_normal2_InWay4);
            this.groupBox67.Controls.Add(this.radioButton_ParkCuoFeng_normal2_InWay3);
            this.groupBox67.Controls.Add(this.radioButton_ParkCuoFeng_normal2_InWay2);
            this.groupBox67.Controls.Add(this.radioButton_ParkCuoFeng_normal2_InWay1);
            // 
            // radioButton_ParkCuoFeng_normal2_InWay1
            // 
            this.radioButton_ParkCuoFeng_normal2_InWay1.AutoSize = true;
            this.radioButton_ParkCuoFeng_normal2_InWay1.Checked = true;
            this.radioButton_ParkCuoFeng_normal2_InWay1.Location = new System.Drawing.Point(20, 30);
            this.radioButton_ParkCuoFeng_normal2_InWay1.Name = "radioButton_ParkCuoFeng_normal2_InWay1";
            this.radioButton_ParkCuoFeng_normal2_InWay1.Size = new System.Drawing.Size(114, 29);
            this.radioButton_ParkCuoFeng_normal2_InWay1.TabIndex = 0;
            this.radioButton_ParkCuoFeng_normal2_InWay1.Text = "自动入场";
            this.radioButton_ParkCuoFeng_normal2_InWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkCuoFeng_normal2_InWay2
            // 
            this.radioButton_ParkCuoFeng_normal2_InWay2.AutoSize = true;
            this.radioButton_ParkCuoFeng_normal2_InWay2.Location = new System.Drawing.Point(20, 69);
            this.radioButton_ParkCuoFeng_normal2_InWay2.Name = "radioButton_ParkCuoFeng_normal2_InWay2";
            this.radioButton_ParkCuoFeng_normal2_InWay2.Size = new System.Drawing.Size(114, 29);
            this.radioButton_ParkCuoFeng_normal2_InWay2.TabIndex = 1;
            this.radioButton_ParkCuoFeng_normal2_InWay2.Text = "拒绝入场";
            this.radioButton_ParkCuoFeng_normal2_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkCuoFeng_normal2_InWay3
            // 
            this.radioButton_ParkCuoFeng_normal2_InWay3.AutoSize = true;
            this.radioButton_ParkCuoFeng_normal2_InWay3.Location = new System.Drawing.Point(20, 108);
            this.radioButton_ParkCuoFeng_normal2_InWay3.Name = "radioButton_ParkCuoFeng_normal2_InWay3";
            this.radioButton_ParkCuoFeng_normal2_InWay3.Size = new System.Drawing.Size(154, 29);
            this.radioButton_ParkCuoFeng_normal2_InWay3.TabIndex = 2;
            this.radioButton_ParkCuoFeng_normal2_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkCuoFeng_normal2_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkCuoFeng_normal2_InWay4
            // 
            this.radioButton_ParkCuoFeng_normal2_InWay4.AutoSize = true;
            this.radioButton_ParkCuoFeng_normal2_InWay4.Location = new System.Drawing.Point(20, 147);
            this.radioButton_ParkCuoFeng_normal2_InWay4.Name = "radioButton_ParkCuoFeng_normal2_InWay4";
            this.radioButton_ParkCuoFeng_normal2_InWay4.Size = new System.Drawing.Size(194, 29);
            this.radioButton_ParkCuoFeng_normal2_InWay4.TabIndex = 3;
            this.radioButton_ParkCuoFeng_normal2_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkCuoFeng_normal2_InWay4.UseVisualStyleBackColor = true;
            // 
            // groupBox68
            // 
            this.groupBox68.Controls.Add(this.radioButton_ParkCuoFeng_normal1_InWay4);
            this.groupBox68.Controls.Add(this.radioButton_ParkCuoFeng_normal1_InWay3);
            this.groupBox68.Controls.Add(this.radioButton_ParkCuoFeng_normal1_InWay2);
            this.groupBox68.Controls.Add(this.radioButton_ParkCuoFeng_normal1_InWay1);
            this.groupBox68.Location = new System.Drawing.Point(34, 33);
            this.groupBox68.Name = "groupBox68";
            this.groupBox68.Size = new System.Drawing.Size(291, 170);
            this.groupBox68.TabIndex = 0;
            this.groupBox68.TabStop = false;
            this.groupBox68.Text = "错峰车地面入场";
            // 
            // radioButton_ParkCuoFeng_normal1_InWay1
            // 
            this.radioButton_ParkCuoFeng_normal1_InWay1.AutoSize = true;
            this.radioButton_ParkCuoFeng_normal1_InWay1.Checked = true;
            this.radioButton_ParkCuoFeng_normal1_InWay1.Location = new System.Drawing.Point(20, 30);
            this.radioButton_ParkCuoFeng_normal1_InWay1.Name = "radioButton_ParkCuoFeng_normal1_InWay1";
            this.radioButton_ParkCuoFeng_normal1_InWay1.Size = new System.Drawing.Size(114, 29);
            this.radioButton_ParkCuoFeng_normal1_InWay1.TabIndex = 0;
            this.radioButton_ParkCuoFeng_normal1_InWay1.Text = "自动入场";
            this.radioButton_ParkCuoFeng_normal1_InWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkCuoFeng_normal1_InWay2
            // 
            this.radioButton_ParkCuoFeng_normal1_InWay2.AutoSize = true;
            this.radioButton_ParkCuoFeng_normal1_InWay2.Location = new System.Drawing.Point(20, 69);
            this.radioButton_ParkCuoFeng_normal1_InWay2.Name = "radioButton_ParkCuoFeng_normal1_InWay2";
            this.radioButton_ParkCuoFeng_normal1_InWay2.Size = new System.Drawing.Size(114, 29);
            this.radioButton_ParkCuoFeng_normal1_InWay2.TabIndex = 1;
            this.radioButton_ParkCuoFeng_normal1_InWay2.Text = "拒绝入场";
            this.radioButton_ParkCuoFeng_normal1_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkCuoFeng_normal1_InWay3
            // 
            this.radioButton_ParkCuoFeng_normal1_InWay3.AutoSize = true;
            this.radioButton_ParkCuoFeng_normal1_InWay3.Location = new System.Drawing.Point(20, 108);
            this.radioButton_ParkCuoFeng_normal1_InWay3.Name = "radioButton_ParkCuoFeng_normal1_InWay3";
            this.radioButton_ParkCuoFeng_normal1_InWay3.Size = new System.Drawing.Size(154, 29);
            this.radioButton_ParkCuoFeng_normal1_InWay3.TabIndex = 2;
            this.radioButton_ParkCuoFeng_normal1_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkCuoFeng_normal1_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkCuoFeng_normal1_InWay4
            // 
            this.radioButton_ParkCuoFeng_normal1_InWay4.AutoSize = true;
            this.radioButton_ParkCuoFeng_normal1_InWay4.Location = new System.Drawing.Point(20, 147);
            this.radioButton_ParkCuoFeng_normal1_InWay4.Name = "radioButton_ParkCuoFeng_normal1_InWay4";
            this.radioButton_ParkCuoFeng_normal1_InWay4.Size = new System.Drawing.Size(194, 29);
            this.radioButton_ParkCuoFeng_normal1_InWay4.TabIndex = 3;
            this.radioButton_ParkCuoFeng_normal1_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkCuoFeng_normal1_InWay4.UseVisualStyleBackColor = true;
            // 
            // tabPage20
            // 
            this.tabPage20.Controls.Add(this.groupBox61);
            this.tabPage20.Controls.Add(this.groupBox101);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage20.Size = new System.Drawing.Size(895, 297);
            this.tabPage20.TabIndex = 0;
            this.tabPage20.Text = "进出限制";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // groupBox101
            // 
            this.groupBox101.Controls.Add(this.comboBox_FixLimitByHourCar2AuthType);
            this.groupBox101.Controls.Add(this.checkBox_FixLimitByHourCar2);
            this.groupBox101.Controls.Add(this.comboBox_FixLimitByHourCar1AuthType);
            this.groupBox101.Controls.Add(this.checkBox_FixLimitByHourCar1);
            this.groupBox101.Controls.Add(this.checkBox_FixLimitByHourOpen);
            this.groupBox101.Location = new System.Drawing.Point(20, 20);
            this.groupBox101.Name = "groupBox101";
            this.groupBox101.Size = new System.Drawing.Size(860, 160);
            this.groupBox101.TabIndex = 0;
            this.groupBox101.TabStop = false;
            this.groupBox101.Text = "固定车每小时进出次数限制";
            // 
            // checkBox_FixLimitByHourOpen
            // 
            this.checkBox_FixLimitByHourOpen.AutoSize = true;
            this.checkBox_FixLimitByHourOpen.Location = new System.Drawing.Point(20, 30);
            this.checkBox_FixLimitByHourOpen.Name = "checkBox_FixLimitByHourOpen";
            this.checkBox_FixLimitByHourOpen.Size = new System.Drawing.Size(294, 29);
            this.checkBox_FixLimitByHourOpen.TabIndex = 0;
            this.checkBox_FixLimitByHourOpen.Text = "是否开启每小时进出次数限制";
            this.checkBox_FixLimitByHourOpen.UseVisualStyleBackColor = true;
            // 
            // checkBox_FixLimitByHourCar1
            // 
            this.checkBox_FixLimitByHourCar1.AutoSize = true;
            this.checkBox_FixLimitByHourCar1.Location = new System.Drawing.Point(20, 69);
            this.checkBox_FixLimitByHourCar1.Name = "checkBox_FixLimitByHourCar1";
            this.checkBox_FixLimitByHourCar1.Size = new System.Drawing.Size(334, 29);
            this.checkBox_FixLimitByHourCar1.TabIndex = 1;
            this.checkBox_FixLimitByHourCar1.Text = "每小时只允许进出一次的车辆类型";
            this.checkBox_FixLimitByHourCar1.UseVisualStyleBackColor = true;
            // 
            // comboBox_FixLimitByHourCar1AuthType
            // 
            this.comboBox_FixLimitByHourCar1AuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FixLimitByHourCar1AuthType.FormattingEnabled = true;
            this.comboBox_FixLimitByHourCar1AuthType.Location = new System.Drawing.Point(364, 69);
            this.comboBox_FixLimitByHourCar1AuthType.Name = "comboBox_FixLimitByHourCar1AuthType";
            this.comboBox_FixLimitByHourCar1AuthType.Size = new System.Drawing.Size(250, 32);
            this.comboBox_FixLimitByHourCar1AuthType.TabIndex = 2;
            // 
            // checkBox_FixLimitByHourCar2
            // 
            this.checkBox_FixLimitByHourCar2.AutoSize = true;
            this.checkBox_FixLimitByHourCar2.Location = new System.Drawing.Point(20, 111);
            this.checkBox_FixLimitByHourCar2.Name = "checkBox_FixLimitByHourCar2";
            this.checkBox_FixLimitByHourCar2.Size = new System.Drawing.Size(334, 29);
            this.checkBox_FixLimitByHourCar2.TabIndex = 3;
            this.checkBox_FixLimitByHourCar2.Text = "每小时只允许进出两次的车辆类型";
            this.checkBox_FixLimitByHourCar2.UseVisualStyleBackColor = true;
            // 
            // comboBox_FixLimitByHourCar2AuthType
            // 
            this.comboBox_FixLimitByHourCar2AuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FixLimitByHourCar2AuthType.FormattingEnabled = true;
            this.comboBox_FixLimitByHourCar2AuthType.Location = new System.Drawing.Point(364, 111);
            this.comboBox_FixLimitByHourCar2AuthType.Name = "comboBox_FixLimitByHourCar2AuthType";
            this.comboBox_FixLimitByHourCar2AuthType.Size = new System.Drawing.Size(250, 32);
            this.comboBox_FixLimitByHourCar2AuthType.TabIndex = 4;
            // 
            // groupBox61
            // 
            this.groupBox61.Controls.Add(this.linkLabel3);
            this.groupBox61.Controls.Add(this.label47);
            this.groupBox61.Controls.Add(this.numeric_ParkFix_MinParkHour);
            this.groupBox61.Controls.Add(this.label46);
            this.groupBox61.Location = new System.Drawing.Point(20, 200);
            this.groupBox61.Name = "groupBox61";
            this.groupBox61.Size = new System.Drawing.Size(860, 100);
            this.groupBox61.TabIndex = 1;
            this.groupBox61.TabStop = false;
            this.groupBox61.Text = "固定车最短停车时长";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 30);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(126, 25);
            this.label46.TabIndex = 0;
            this.label46.Text = "固定车出场后";
            // 
            // numeric_ParkFix_MinParkHour
            // 
            this.numeric_ParkFix_MinParkHour.Location = new System.Drawing.Point(156, 30);
            this.numeric_ParkFix_MinParkHour.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numeric_ParkFix_MinParkHour.Name = "numeric_ParkFix_MinParkHour";
            this.numeric_ParkFix_MinParkHour.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkFix_MinParkHour.TabIndex = 1;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(286, 30);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(226, 25);
            this.label47.TabIndex = 2;
            this.label47.Text = "小时内再次入场按临时车";
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(522, 30);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(106, 25);
            this.linkLabel3.TabIndex = 3;
            this.linkLabel3.Text = "进出时间段";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox34);
            this.panel1.Controls.Add(this.checkBox_ChargeMoneyTo0);
            this.panel1.Controls.Add(this.textBox_ParkText);
            this.panel1.Controls.Add(this.label65);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(914, 688);
            this.panel1.TabIndex = 0;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(15, 12);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(106, 25);
            this.label65.TabIndex = 0;
            this.label65.Text = "车场版本号";
            // 
            // textBox_ParkText
            // 
            this.textBox_ParkText.Location = new System.Drawing.Point(131, 12);
            this.textBox_ParkText.Name = "textBox_ParkText";
            this.textBox_ParkText.Size = new System.Drawing.Size(250, 30);
            this.textBox_ParkText.TabIndex = 1;
            // 
            // checkBox_ChargeMoneyTo0
            // 
            this.checkBox_ChargeMoneyTo0.AutoSize = true;
            this.checkBox_ChargeMoneyTo0.Location = new System.Drawing.Point(15, 52);
            this.checkBox_ChargeMoneyTo0.Name = "checkBox_ChargeMoneyTo0";
            this.checkBox_ChargeMoneyTo0.Size = new System.Drawing.Size(244, 29);
            this.checkBox_ChargeMoneyTo0.TabIndex = 2;
            this.checkBox_ChargeMoneyTo0.Text = "收费金额全部为0(免费)";
            this.checkBox_ChargeMoneyTo0.UseVisualStyleBackColor = true;
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.skinButton5);
            this.groupBox34.Controls.Add(this.pictureBox_ParkBgImgUrl);
            this.groupBox34.Controls.Add(this.label18);
            this.groupBox34.Controls.Add(this.Btn_ImgUrl);
            this.groupBox34.Controls.Add(this.pictureBox_ParkLogoImgUrl);
            this.groupBox34.Controls.Add(this.label16);
            this.groupBox34.Location = new System.Drawing.Point(15, 91);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(860, 160);
            this.groupBox34.TabIndex = 3;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "显示图片";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 25);
            this.label16.TabIndex = 0;
            this.label16.Text = "LOGO图片";
            // 
            // pictureBox_ParkLogoImgUrl
            // 
            this.pictureBox_ParkLogoImgUrl.Location = new System.Drawing.Point(116, 30);
            this.pictureBox_ParkLogoImgUrl.Name = "pictureBox_ParkLogoImgUrl";
            this.pictureBox_ParkLogoImgUrl.Size = new System.Drawing.Size(150, 100);
            this.pictureBox_ParkLogoImgUrl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_ParkLogoImgUrl.TabIndex = 1;
            this.pictureBox_ParkLogoImgUrl.TabStop = false;
            this.pictureBox_ParkLogoImgUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // Btn_ImgUrl
            // 
            this.Btn_ImgUrl.Location = new System.Drawing.Point(276, 30);
            this.Btn_ImgUrl.Name = "Btn_ImgUrl";
            this.Btn_ImgUrl.Size = new System.Drawing.Size(100, 32);
            this.Btn_ImgUrl.TabIndex = 2;
            this.Btn_ImgUrl.Text = "选择";
            this.Btn_ImgUrl.UseVisualStyleBackColor = true;
            this.Btn_ImgUrl.Click += new System.EventHandler(this.Btn_ImgUrl_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(386, 30);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(86, 25);
            this.label18.TabIndex = 3;
            this.label18.Text = "背景图片";
            // 
            // pictureBox_ParkBgImgUrl
            // 
            this.pictureBox_ParkBgImgUrl.Location = new System.Drawing.Point(482, 30);
            this.pictureBox_ParkBgImgUrl.Name = "pictureBox_ParkBgImgUrl";
            this.pictureBox_ParkBgImgUrl.Size = new System.Drawing.Size(150, 100);
            this.pictureBox_ParkBgImgUrl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_ParkBgImgUrl.TabIndex = 4;
            this.pictureBox_ParkBgImgUrl.TabStop = false;
            this.pictureBox_ParkBgImgUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // skinButton5
            // 
            this.skinButton5.Location = new System.Drawing.Point(642, 30);
            this.skinButton5.Name = "skinButton5";
            this.skinButton5.Size = new System.Drawing.Size(100, 32);
            this.skinButton5.TabIndex = 5;
            this.skinButton5.Text = "选择";
            this.skinButton5.UseVisualStyleBackColor = true;
            this.skinButton5.Click += new System.EventHandler(this.skinButton5_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.numeric_ParkPlateStartIndex);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(15, 261);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(860, 80);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "图片显示";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(306, 25);
            this.label4.TabIndex = 0;
            this.label4.Text = "本地图片目录显示开始的图片序号";
            // 
            // numeric_ParkPlateStartIndex
            // 
            this.numeric_ParkPlateStartIndex.Location = new System.Drawing.Point(336, 30);
            this.numeric_ParkPlateStartIndex.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numeric_ParkPlateStartIndex.Name = "numeric_ParkPlateStartIndex";
            this.numeric_ParkPlateStartIndex.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkPlateStartIndex.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(466, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 25);
            this.label17.TabIndex = 2;
            this.label17.Text = "(默认是0)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.skinButton3);
            this.groupBox1.Controls.Add(this.textBox_ServerParkImgUrl);
            this.groupBox1.Controls.Add(this.checkBox_AutoCopyToServer);
            this.groupBox1.Controls.Add(this.Btn_ImgDir);
            this.groupBox1.Controls.Add(this.textBox_ParkImgUrl);
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numeric_ParkImgDay);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(15, 351);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(860, 200);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "图片保存";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "图片保存天数";
            // 
            // numeric_ParkImgDay
            // 
            this.numeric_ParkImgDay.Location = new System.Drawing.Point(156, 30);
            this.numeric_ParkImgDay.Maximum = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.numeric_ParkImgDay.Name = "numeric_ParkImgDay";
            this.numeric_ParkImgDay.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkImgDay.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(286, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "天";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(20, 70);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(166, 25);
            this.label50.TabIndex = 3;
            this.label50.Text = "本地保存图片位置";
            // 
            // textBox_ParkImgUrl
            // 
            this.textBox_ParkImgUrl.Location = new System.Drawing.Point(196, 70);
            this.textBox_ParkImgUrl.Name = "textBox_ParkImgUrl";
            this.textBox_ParkImgUrl.Size = new System.Drawing.Size(400, 30);
            this.textBox_ParkImgUrl.TabIndex = 4;
            // 
            // Btn_ImgDir
            // 
            this.Btn_ImgDir.Location = new System.Drawing.Point(606, 70);
            this.Btn_ImgDir.Name = "Btn_ImgDir";
            this.Btn_ImgDir.Size = new System.Drawing.Size(100, 32);
            this.Btn_ImgDir.TabIndex = 5;
            this.Btn_ImgDir.Text = "浏览";
            this.Btn_ImgDir.UseVisualStyleBackColor = true;
            this.Btn_ImgDir.Click += new System.EventHandler(this.Btn_ImgDir_Click);
            // 
            // checkBox_AutoCopyToServer
            // 
            this.checkBox_AutoCopyToServer.AutoSize = true;
            this.checkBox_AutoCopyToServer.Location = new System.Drawing.Point(20, 112);
            this.checkBox_AutoCopyToServer.Name = "checkBox_AutoCopyToServer";
            this.checkBox_AutoCopyToServer.Size = new System.Drawing.Size(234, 29);
            this.checkBox_AutoCopyToServer.TabIndex = 6;
            this.checkBox_AutoCopyToServer.Text = "自动复制图片到服务器";
            this.checkBox_AutoCopyToServer.UseVisualStyleBackColor = true;
            this.checkBox_AutoCopyToServer.CheckedChanged += new System.EventHandler(this.checkBox_AutoCopyToServer_CheckedChanged);
            // 
            // textBox_ServerParkImgUrl
            // 
            this.textBox_ServerParkImgUrl.Location = new System.Drawing.Point(264, 112);
            this.textBox_ServerParkImgUrl.Name = "textBox_ServerParkImgUrl";
            this.textBox_ServerParkImgUrl.Size = new System.Drawing.Size(400, 30);
            this.textBox_ServerParkImgUrl.TabIndex = 7;
            // 
            // skinButton3
            // 
            this.skinButton3.Location = new System.Drawing.Point(674, 112);
            this.skinButton3.Name = "skinButton3";
            this.skinButton3.Size = new System.Drawing.Size(100, 32);
            this.skinButton3.TabIndex = 8;
            this.skinButton3.Text = "浏览";
            this.skinButton3.UseVisualStyleBackColor = true;
            this.skinButton3.Click += new System.EventHandler(this.skinButton3_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(914, 688);
            this.panel2.TabIndex = 0;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage7);
            this.tabControl3.Controls.Add(this.tabPage8);
            this.tabControl3.Controls.Add(this.tabPage14);
            this.tabControl3.Controls.Add(this.tabPage37);
            this.tabControl3.Controls.Add(this.tabPage42);
            this.tabControl3.Controls.Add(this.tabPage47);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(900, 400);
            this.tabControl3.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox3);
            this.tabPage7.Location = new System.Drawing.Point(4, 34);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "区域设置";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.gridControl1);
            this.groupBox3.Controls.Add(this.panel51);
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn9,
            this.gridColumn13});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            this.gridColumn6.Caption = "编号";
            this.gridColumn6.FieldName = "id";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn1.Caption = "区域名称";
            this.gridColumn1.FieldName = "parkName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn2.Caption = "区域编号";
            this.gridColumn2.FieldName = "parkNumber";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn3.Caption = "区域级别";
            this.gridColumn3.FieldName = "parkLevelStr";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn4.Caption = "总车位数";
            this.gridColumn4.FieldName = "allTotalCount";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn9.Caption = "固定车位数";
            this.gridColumn9.FieldName = "allFixCount";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 5;
            this.gridColumn13.Caption = "临时车位数";
            this.gridColumn13.FieldName = "allTempCount";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 6;
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(930, 390);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "车场区域";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl1.Size = new System.Drawing.Size(600, 250);
            this.gridControl1.TabIndex = 50;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // panel51
            // 
            this.panel51.Controls.Add(this.checkBox_ParkSpace_smallParkSitCheck);
            this.panel51.Controls.Add(this.checkBox_Self_RemainCountStateVIP);
            this.panel51.Controls.Add(this.checkBox_Self_RemainCountState);
            this.panel51.Controls.Add(this.Btn_AreaDel);
            this.panel51.Controls.Add(this.Btn_AreaEdit);
            this.panel51.Controls.Add(this.Btn_AreaAdd);
            this.panel51.Controls.Add(this.label3);
            this.panel51.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(890, 85);
            this.panel51.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 25);
            this.label3.TabIndex = 0;
            this.label3.Text = "区域:";
            // 
            // Btn_AreaAdd
            // 
            this.Btn_AreaAdd.Location = new System.Drawing.Point(81, 12);
            this.Btn_AreaAdd.Name = "Btn_AreaAdd";
            this.Btn_AreaAdd.Size = new System.Drawing.Size(100, 32);
            this.Btn_AreaAdd.TabIndex = 1;
            this.Btn_AreaAdd.Text = "添加";
            this.Btn_AreaAdd.UseVisualStyleBackColor = true;
            this.Btn_AreaAdd.Click += new System.EventHandler(this.Btn_AreaAdd_Click);
            // 
            // Btn_AreaEdit
            // 
            this.Btn_AreaEdit.Location = new System.Drawing.Point(191, 12);
            this.Btn_AreaEdit.Name = "Btn_AreaEdit";
            this.Btn_AreaEdit.Size = new System.Drawing.Size(100, 32);
            this.Btn_AreaEdit.TabIndex = 2;
            this.Btn_AreaEdit.Text = "修改";
            this.Btn_AreaEdit.UseVisualStyleBackColor = true;
            this.Btn_AreaEdit.Click += new System.EventHandler(this.Btn_AreaEdit_Click);
            // 
            // Btn_AreaDel
            // 
            this.Btn_AreaDel.Location = new System.Drawing.Point(301, 12);
            this.Btn_AreaDel.Name = "Btn_AreaDel";
            this.Btn_AreaDel.Size = new System.Drawing.Size(100, 32);
            this.Btn_AreaDel.TabIndex = 3;
            this.Btn_AreaDel.Text = "删除";
            this.Btn_AreaDel.UseVisualStyleBackColor = true;
            this.Btn_AreaDel.Click += new System.EventHandler(this.Btn_AreaDel_Click);
            // 
            // checkBox_Self_RemainCountState
            // 
            this.checkBox_Self_RemainCountState.AutoSize = true;
            this.checkBox_Self_RemainCountState.Location = new System.Drawing.Point(15, 54);
            this.checkBox_Self_RemainCountState.Name = "checkBox_Self_RemainCountState";
            this.checkBox_Self_RemainCountState.Size = new System.Drawing.Size(174, 29);
            this.checkBox_Self_RemainCountState.TabIndex = 4;
            this.checkBox_Self_RemainCountState.Text = "显示剩余车位数";
            this.checkBox_Self_RemainCountState.UseVisualStyleBackColor = true;
            // 
            // checkBox_Self_RemainCountStateVIP
            // 
            this.checkBox_Self_RemainCountStateVIP.AutoSize = true;
            this.checkBox_Self_RemainCountStateVIP.Location = new System.Drawing.Point(199, 54);
            this.checkBox_Self_RemainCountStateVIP.Name = "checkBox_Self_RemainCountStateVIP";
            this.checkBox_Self_RemainCountStateVIP.Size = new System.Drawing.Size(264, 29);
            this.checkBox_Self_RemainCountStateVIP.TabIndex = 5;
            this.checkBox_Self_RemainCountStateVIP.Text = "显示VIP临时区剩余车位数";
            this.checkBox_Self_RemainCountStateVIP.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkSpace_smallParkSitCheck
            // 
            this.checkBox_ParkSpace_smallParkSitCheck.AutoSize = true;
            this.checkBox_ParkSpace_smallParkSitCheck.Location = new System.Drawing.Point(473, 54);
            this.checkBox_ParkSpace_smallParkSitCheck.Name = "checkBox_ParkSpace_smallParkSitCheck";
            this.checkBox_ParkSpace_smallParkSitCheck.Size = new System.Drawing.Size(254, 29);
            this.checkBox_ParkSpace_smallParkSitCheck.TabIndex = 6;
            this.checkBox_ParkSpace_smallParkSitCheck.Text = "车位满时服务端检测进场";
            this.checkBox_ParkSpace_smallParkSitCheck.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox55);
            this.tabPage8.Controls.Add(this.groupBox54);
            this.tabPage8.Controls.Add(this.checkBox_ParkSpace_AutoInPark);
            this.tabPage8.Controls.Add(this.groupBox5);
            this.tabPage8.Location = new System.Drawing.Point(4, 34);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "车位满设置";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkSpace_AutoInPark
            // 
            this.checkBox_ParkSpace_AutoInPark.AutoSize = true;
            this.checkBox_ParkSpace_AutoInPark.Location = new System.Drawing.Point(15, 255);
            this.checkBox_ParkSpace_AutoInPark.Name = "checkBox_ParkSpace_AutoInPark";
            this.checkBox_ParkSpace_AutoInPark.Size = new System.Drawing.Size(294, 29);
            this.checkBox_ParkSpace_AutoInPark.TabIndex = 1;
            this.checkBox_ParkSpace_AutoInPark.Text = "本地计算剩余车位包含访客车";
            this.checkBox_ParkSpace_AutoInPark.UseVisualStyleBackColor = true;
            // 
            // groupBox54
            // 
            this.groupBox54.Controls.Add(this.comboBox_ParkSpace_TempCountJS_Type);
            this.groupBox54.Controls.Add(this.comboBox_ParkSpace_FixCountJS_Type);
            this.groupBox54.Controls.Add(this.label37);
            this.groupBox54.Controls.Add(this.label36);
            this.groupBox54.Controls.Add(this.checkBox_ParkSpace_TempCountJS_Open);
            this.groupBox54.Controls.Add(this.checkBox_ParkSpace_FixCountJS_Open);
            this.groupBox54.Location = new System.Drawing.Point(15, 294);
            this.groupBox54.Name = "groupBox54";
            this.groupBox54.Size = new System.Drawing.Size(860, 130);
            this.groupBox54.TabIndex = 2;
            this.groupBox54.TabStop = false;
            this.groupBox54.Text = "车位计数";
            // 
            // groupBox55
            // 
            this.groupBox55.Controls.Add(this.checkBox_ParkSpace_YGreenNoCannot);
            this.groupBox55.Controls.Add(this.checkBox_ParkSpace_GreenNoCannot);
            this.groupBox55.Controls.Add(this.label39);
            this.groupBox55.Controls.Add(this.checkBox_ParkSpace_smallParkCanIn);
            this.groupBox55.Location = new System.Drawing.Point(15, 434);
            this.groupBox55.Name = "groupBox55";
            this.groupBox55.Size = new System.Drawing.Size(860, 120);
            this.groupBox55.TabIndex = 3;
            this.groupBox55.TabStop = false;
            this.groupBox55.Text = "小区车位";
            // 
            // checkBox_ParkSpace_smallParkCanIn
            // 
            this.checkBox_ParkSpace_smallParkCanIn.AutoSize = true;
            this.checkBox_ParkSpace_smallParkCanIn.Location = new System.Drawing.Point(20, 30);
            this.checkBox_ParkSpace_smallParkCanIn.Name = "checkBox_ParkSpace_smallParkCanIn";
            this.checkBox_ParkSpace_smallParkCanIn.Size = new System.Drawing.Size(194, 29);
            this.checkBox_ParkSpace_smallParkCanIn.TabIndex = 0;
            this.checkBox_ParkSpace_smallParkCanIn.Text = "小区满位仍可进场";
            this.checkBox_ParkSpace_smallParkCanIn.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(224, 30);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(166, 25);
            this.label39.TabIndex = 1;
            this.label39.Text = "(中转小区满位时)";
            // 
            // checkBox_ParkSpace_GreenNoCannot
            // 
            this.checkBox_ParkSpace_GreenNoCannot.AutoSize = true;
            this.checkBox_ParkSpace_GreenNoCannot.Location = new System.Drawing.Point(20, 69);
            this.checkBox_ParkSpace_GreenNoCannot.Name = "checkBox_ParkSpace_GreenNoCannot";
            this.checkBox_ParkSpace_GreenNoCannot.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkSpace_GreenNoCannot.TabIndex = 2;
            this.checkBox_ParkSpace_GreenNoCannot.Text = "小区临停车取消禁行";
            this.checkBox_ParkSpace_GreenNoCannot.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkSpace_YGreenNoCannot
            // 
            this.checkBox_ParkSpace_YGreenNoCannot.AutoSize = true;
            this.checkBox_ParkSpace_YGreenNoCannot.Location = new System.Drawing.Point(244, 69);
            this.checkBox_ParkSpace_YGreenNoCannot.Name = "checkBox_ParkSpace_YGreenNoCannot";
            this.checkBox_ParkSpace_YGreenNoCannot.Size = new System.Drawing.Size(174, 29);
            this.checkBox_ParkSpace_YGreenNoCannot.TabIndex = 3;
            this.checkBox_ParkSpace_YGreenNoCannot.Text = "黄绿牌取消禁行";
            this.checkBox_ParkSpace_YGreenNoCannot.UseVisualStyleBackColor = true;
        }
    }
}
