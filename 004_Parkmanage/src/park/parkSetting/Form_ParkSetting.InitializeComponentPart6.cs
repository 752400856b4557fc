/*
 * Designer layout for the fixed-vehicle exit, multi-car, underground and no-permission settings
 * tabs.
 */
namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting
    {
        private void InitializeComponentPart6()
        {
            // 
            // radioButton_ParkFix_overTime_Charge1
            // 
            this.radioButton_ParkFix_overTime_Charge1.TabIndex = 14;
            this.radioButton_ParkFix_overTime_Charge1.Text = "入场通道绑定的收费标准";
            this.radioButton_ParkFix_overTime_Charge1.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox16);
            this.groupBox9.Controls.Add(this.groupBox14);
            this.groupBox9.Controls.Add(this.groupBox13);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label51);
            this.groupBox13.Controls.Add(this.numeric_ParkFix_noexist_OutMoney);
            this.groupBox13.Controls.Add(this.radioButton_ParkFix_noexist_OutWay4);
            this.groupBox13.Controls.Add(this.radioButton_ParkFix_noexist_OutWay3);
            this.groupBox13.Controls.Add(this.radioButton_ParkFix_noexist_OutWay2);
            this.groupBox13.Controls.Add(this.radioButton_ParkFix_noexist_OutWay1);
            this.groupBox13.Location = new System.Drawing.Point(28, 22);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(330, 155);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "场内无此车牌";
            // 
            // radioButton_ParkFix_noexist_OutWay1
            // 
            this.radioButton_ParkFix_noexist_OutWay1.AutoSize = true;
            this.radioButton_ParkFix_noexist_OutWay1.Checked = true;
            this.radioButton_ParkFix_noexist_OutWay1.Location = new System.Drawing.Point(20, 30);
            this.radioButton_ParkFix_noexist_OutWay1.Name = "radioButton_ParkFix_noexist_OutWay1";
            this.radioButton_ParkFix_noexist_OutWay1.Size = new System.Drawing.Size(284, 29);
            this.radioButton_ParkFix_noexist_OutWay1.TabIndex = 0;
            this.radioButton_ParkFix_noexist_OutWay1.Text = "自动开闸出场,保存异常记录";
            this.radioButton_ParkFix_noexist_OutWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_noexist_OutWay2
            // 
            this.radioButton_ParkFix_noexist_OutWay2.AutoSize = true;
            this.radioButton_ParkFix_noexist_OutWay2.Location = new System.Drawing.Point(20, 69);
            this.radioButton_ParkFix_noexist_OutWay2.Name = "radioButton_ParkFix_noexist_OutWay2";
            this.radioButton_ParkFix_noexist_OutWay2.Size = new System.Drawing.Size(114, 29);
            this.radioButton_ParkFix_noexist_OutWay2.TabIndex = 1;
            this.radioButton_ParkFix_noexist_OutWay2.Text = "拒绝出场";
            this.radioButton_ParkFix_noexist_OutWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_noexist_OutWay3
            // 
            this.radioButton_ParkFix_noexist_OutWay3.AutoSize = true;
            this.radioButton_ParkFix_noexist_OutWay3.Location = new System.Drawing.Point(144, 69);
            this.radioButton_ParkFix_noexist_OutWay3.Name = "radioButton_ParkFix_noexist_OutWay3";
            this.radioButton_ParkFix_noexist_OutWay3.Size = new System.Drawing.Size(154, 29);
            this.radioButton_ParkFix_noexist_OutWay3.TabIndex = 2;
            this.radioButton_ParkFix_noexist_OutWay3.Text = "弹窗确认出场";
            this.radioButton_ParkFix_noexist_OutWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_noexist_OutWay4
            // 
            this.radioButton_ParkFix_noexist_OutWay4.AutoSize = true;
            this.radioButton_ParkFix_noexist_OutWay4.Location = new System.Drawing.Point(20, 108);
            this.radioButton_ParkFix_noexist_OutWay4.Name = "radioButton_ParkFix_noexist_OutWay4";
            this.radioButton_ParkFix_noexist_OutWay4.Size = new System.Drawing.Size(74, 29);
            this.radioButton_ParkFix_noexist_OutWay4.TabIndex = 3;
            this.radioButton_ParkFix_noexist_OutWay4.Text = "收费";
            this.radioButton_ParkFix_noexist_OutWay4.UseVisualStyleBackColor = true;
            // 
            // numeric_ParkFix_noexist_OutMoney
            // 
            this.numeric_ParkFix_noexist_OutMoney.DecimalPlaces = 2;
            this.numeric_ParkFix_noexist_OutMoney.Location = new System.Drawing.Point(104, 108);
            this.numeric_ParkFix_noexist_OutMoney.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numeric_ParkFix_noexist_OutMoney.Name = "numeric_ParkFix_noexist_OutMoney";
            this.numeric_ParkFix_noexist_OutMoney.Size = new System.Drawing.Size(90, 30);
            this.numeric_ParkFix_noexist_OutMoney.TabIndex = 4;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(204, 108);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(26, 25);
            this.label51.TabIndex = 5;
            this.label51.Text = "元";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.radioButton_ParkFix_normal_OutWay2);
            this.groupBox14.Controls.Add(this.radioButton_ParkFix_normal_OutWay1);
            this.groupBox14.Location = new System.Drawing.Point(370, 22);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(215, 155);
            this.groupBox14.TabIndex = 1;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "固定车正常出场";
            // 
            // radioButton_ParkFix_normal_OutWay1
            // 
            this.radioButton_ParkFix_normal_OutWay1.AutoSize = true;
            this.radioButton_ParkFix_normal_OutWay1.Checked = true;
            this.radioButton_ParkFix_normal_OutWay1.Location = new System.Drawing.Point(20, 30);
            this.radioButton_ParkFix_normal_OutWay1.Name = "radioButton_ParkFix_normal_OutWay1";
            this.radioButton_ParkFix_normal_OutWay1.Size = new System.Drawing.Size(154, 29);
            this.radioButton_ParkFix_normal_OutWay1.TabIndex = 0;
            this.radioButton_ParkFix_normal_OutWay1.Text = "自动开闸出场";
            this.radioButton_ParkFix_normal_OutWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_normal_OutWay2
            // 
            this.radioButton_ParkFix_normal_OutWay2.AutoSize = true;
            this.radioButton_ParkFix_normal_OutWay2.Location = new System.Drawing.Point(20, 69);
            this.radioButton_ParkFix_normal_OutWay2.Name = "radioButton_ParkFix_normal_OutWay2";
            this.radioButton_ParkFix_normal_OutWay2.Size = new System.Drawing.Size(154, 29);
            this.radioButton_ParkFix_normal_OutWay2.TabIndex = 1;
            this.radioButton_ParkFix_normal_OutWay2.Text = "弹窗确认出场";
            this.radioButton_ParkFix_normal_OutWay2.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.radioButton_ParkFix_overTime_OutWay2);
            this.groupBox16.Controls.Add(this.radioButton_ParkFix_overTime_OutWay1);
            this.groupBox16.Location = new System.Drawing.Point(597, 22);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(224, 155);
            this.groupBox16.TabIndex = 2;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "过期车出场";
            // 
            // radioButton_ParkFix_overTime_OutWay1
            // 
            this.radioButton_ParkFix_overTime_OutWay1.AutoSize = true;
            this.radioButton_ParkFix_overTime_OutWay1.Checked = true;
            this.radioButton_ParkFix_overTime_OutWay1.Location = new System.Drawing.Point(20, 30);
            this.radioButton_ParkFix_overTime_OutWay1.Name = "radioButton_ParkFix_overTime_OutWay1";
            this.radioButton_ParkFix_overTime_OutWay1.Size = new System.Drawing.Size(134, 29);
            this.radioButton_ParkFix_overTime_OutWay1.TabIndex = 0;
            this.radioButton_ParkFix_overTime_OutWay1.Text = "收费后出场";
            this.radioButton_ParkFix_overTime_OutWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_OutWay2
            // 
            this.radioButton_ParkFix_overTime_OutWay2.AutoSize = true;
            this.radioButton_ParkFix_overTime_OutWay2.Location = new System.Drawing.Point(20, 69);
            this.radioButton_ParkFix_overTime_OutWay2.Name = "radioButton_ParkFix_overTime_OutWay2";
            this.radioButton_ParkFix_overTime_OutWay2.Size = new System.Drawing.Size(154, 29);
            this.radioButton_ParkFix_overTime_OutWay2.TabIndex = 1;
            this.radioButton_ParkFix_overTime_OutWay2.Text = "弹窗确认出场";
            this.radioButton_ParkFix_overTime_OutWay2.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl5);
            this.tabPage2.Controls.Add(this.groupBox18);
            this.tabPage2.Controls.Add(this.groupBox17);
            this.tabPage2.Controls.Add(this.checkBox_ParkFix_SpaceTo1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(895, 866);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "一位多车";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1
            // 
            this.checkBox_ParkFix_SpaceTo1.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1.Location = new System.Drawing.Point(20, 15);
            this.checkBox_ParkFix_SpaceTo1.Name = "checkBox_ParkFix_SpaceTo1";
            this.checkBox_ParkFix_SpaceTo1.Size = new System.Drawing.Size(594, 29);
            this.checkBox_ParkFix_SpaceTo1.TabIndex = 0;
            this.checkBox_ParkFix_SpaceTo1.Text = "是否开启一位多车(同一车主的车位已被占用时按以下方式处理)";
            this.checkBox_ParkFix_SpaceTo1.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.radioButton__ParkFix_SpaceTo1_InWay5);
            this.groupBox17.Controls.Add(this.radioButton__ParkFix_SpaceTo1_InWay4);
            this.groupBox17.Controls.Add(this.radioButton__ParkFix_SpaceTo1_InWay3);
            this.groupBox17.Controls.Add(this.radioButton__ParkFix_SpaceTo1_InWay2);
            this.groupBox17.Controls.Add(this.radioButton__ParkFix_SpaceTo1_InWay1);
            this.groupBox17.Location = new System.Drawing.Point(20, 52);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(420, 200);
            this.groupBox17.TabIndex = 1;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "车位已被占用时入场";
            // 
            // radioButton__ParkFix_SpaceTo1_InWay1
            // 
            this.radioButton__ParkFix_SpaceTo1_InWay1.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_InWay1.Checked = true;
            this.radioButton__ParkFix_SpaceTo1_InWay1.Location = new System.Drawing.Point(20, 30);
            this.radioButton__ParkFix_SpaceTo1_InWay1.Name = "radioButton__ParkFix_SpaceTo1_InWay1";
            this.radioButton__ParkFix_SpaceTo1_InWay1.Size = new System.Drawing.Size(194, 29);
            this.radioButton__ParkFix_SpaceTo1_InWay1.TabIndex = 0;
            this.radioButton__ParkFix_SpaceTo1_InWay1.Text = "按临时车自动入场";
            this.radioButton__ParkFix_SpaceTo1_InWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton__ParkFix_SpaceTo1_InWay2
            // 
            this.radioButton__ParkFix_SpaceTo1_InWay2.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_InWay2.Location = new System.Drawing.Point(224, 30);
            this.radioButton__ParkFix_SpaceTo1_InWay2.Name = "radioButton__ParkFix_SpaceTo1_InWay2";
            this.radioButton__ParkFix_SpaceTo1_InWay2.Size = new System.Drawing.Size(114, 29);
            this.radioButton__ParkFix_SpaceTo1_InWay2.TabIndex = 1;
            this.radioButton__ParkFix_SpaceTo1_InWay2.Text = "禁止入场";
            this.radioButton__ParkFix_SpaceTo1_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton__ParkFix_SpaceTo1_InWay3
            // 
            this.radioButton__ParkFix_SpaceTo1_InWay3.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_InWay3.Location = new System.Drawing.Point(20, 69);
            this.radioButton__ParkFix_SpaceTo1_InWay3.Name = "radioButton__ParkFix_SpaceTo1_InWay3";
            this.radioButton__ParkFix_SpaceTo1_InWay3.Size = new System.Drawing.Size(234, 29);
            this.radioButton__ParkFix_SpaceTo1_InWay3.TabIndex = 2;
            this.radioButton__ParkFix_SpaceTo1_InWay3.Text = "按临时车入场但不开闸";
            this.radioButton__ParkFix_SpaceTo1_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton__ParkFix_SpaceTo1_InWay4
            // 
            this.radioButton__ParkFix_SpaceTo1_InWay4.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_InWay4.Location = new System.Drawing.Point(264, 69);
            this.radioButton__ParkFix_SpaceTo1_InWay4.Name = "radioButton__ParkFix_SpaceTo1_InWay4";
            this.radioButton__ParkFix_SpaceTo1_InWay4.Size = new System.Drawing.Size(154, 29);
            this.radioButton__ParkFix_SpaceTo1_InWay4.TabIndex = 3;
            this.radioButton__ParkFix_SpaceTo1_InWay4.Text = "按固定车入场";
            this.radioButton__ParkFix_SpaceTo1_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton__ParkFix_SpaceTo1_InWay5
            // 
            this.radioButton__ParkFix_SpaceTo1_InWay5.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_InWay5.Location = new System.Drawing.Point(20, 108);
            this.radioButton__ParkFix_SpaceTo1_InWay5.Name = "radioButton__ParkFix_SpaceTo1_InWay5";
            this.radioButton__ParkFix_SpaceTo1_InWay5.Size = new System.Drawing.Size(154, 29);
            this.radioButton__ParkFix_SpaceTo1_InWay5.TabIndex = 4;
            this.radioButton__ParkFix_SpaceTo1_InWay5.Text = "弹窗确认入场";
            this.radioButton__ParkFix_SpaceTo1_InWay5.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.radioButton__ParkFix_SpaceTo1_OutWay3);
            this.groupBox18.Controls.Add(this.radioButton__ParkFix_SpaceTo1_OutWay2);
            this.groupBox18.Controls.Add(this.radioButton__ParkFix_SpaceTo1_OutWay1);
            this.groupBox18.Location = new System.Drawing.Point(460, 52);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(420, 200);
            this.groupBox18.TabIndex = 2;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "车位已被占用的车出场";
            // 
            // radioButton__ParkFix_SpaceTo1_OutWay1
            // 
            this.radioButton__ParkFix_SpaceTo1_OutWay1.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_OutWay1.Checked = true;
            this.radioButton__ParkFix_SpaceTo1_OutWay1.Location = new System.Drawing.Point(20, 30);
            this.radioButton__ParkFix_SpaceTo1_OutWay1.Name = "radioButton__ParkFix_SpaceTo1_OutWay1";
            this.radioButton__ParkFix_SpaceTo1_OutWay1.Size = new System.Drawing.Size(194, 29);
            this.radioButton__ParkFix_SpaceTo1_OutWay1.TabIndex = 0;
            this.radioButton__ParkFix_SpaceTo1_OutWay1.Text = "按临时车收费出场";
            this.radioButton__ParkFix_SpaceTo1_OutWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton__ParkFix_SpaceTo1_OutWay2
            // 
            this.radioButton__ParkFix_SpaceTo1_OutWay2.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_OutWay2.Location = new System.Drawing.Point(20, 69);
            this.radioButton__ParkFix_SpaceTo1_OutWay2.Name = "radioButton__ParkFix_SpaceTo1_OutWay2";
            this.radioButton__ParkFix_SpaceTo1_OutWay2.Size = new System.Drawing.Size(154, 29);
            this.radioButton__ParkFix_SpaceTo1_OutWay2.TabIndex = 1;
            this.radioButton__ParkFix_SpaceTo1_OutWay2.Text = "按固定车出场";
            this.radioButton__ParkFix_SpaceTo1_OutWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton__ParkFix_SpaceTo1_OutWay3
            // 
            this.radioButton__ParkFix_SpaceTo1_OutWay3.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_OutWay3.Location = new System.Drawing.Point(20, 108);
            this.radioButton__ParkFix_SpaceTo1_OutWay3.Name = "radioButton__ParkFix_SpaceTo1_OutWay3";
            this.radioButton__ParkFix_SpaceTo1_OutWay3.Size = new System.Drawing.Size(154, 29);
            this.radioButton__ParkFix_SpaceTo1_OutWay3.TabIndex = 2;
            this.radioButton__ParkFix_SpaceTo1_OutWay3.Text = "弹窗确认出场";
            this.radioButton__ParkFix_SpaceTo1_OutWay3.UseVisualStyleBackColor = true;
            // 
            // tabControl5
            // 
            this.tabControl5.Controls.Add(this.tabPage15);
            this.tabControl5.Controls.Add(this.tabPage18);
            this.tabControl5.Controls.Add(this.tabPage26);
            this.tabControl5.Controls.Add(this.tabPage32);
            this.tabControl5.Controls.Add(this.tabPage49);
            this.tabControl5.Location = new System.Drawing.Point(20, 262);
            this.tabControl5.Name = "tabControl5";
            this.tabControl5.SelectedIndex = 0;
            this.tabControl5.Size = new System.Drawing.Size(860, 380);
            this.tabControl5.TabIndex = 3;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.checked_ParkFix_SpaceToOne_FailStopCids);
            this.tabPage15.Controls.Add(this.label107);
            this.tabPage15.Controls.Add(this.checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit);
            this.tabPage15.Controls.Add(this.checkBox_ParkFix_SpaceTo1_XuQi);
            this.tabPage15.Controls.Add(this.groupBox24);
            this.tabPage15.Location = new System.Drawing.Point(4, 34);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.TabIndex = 0;
            this.tabPage15.Text = "收费设置";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.comboBox_Fix_SpaceTo1_ChargeStands);
            this.groupBox24.Controls.Add(this.radioButton__ParkFix_SpaceTo1_Charge3);
            this.groupBox24.Controls.Add(this.radioButton__ParkFix_SpaceTo1_Charge2);
            this.groupBox24.Controls.Add(this.radioButton__ParkFix_SpaceTo1_Charge1);
            this.groupBox24.Location = new System.Drawing.Point(15, 12);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(800, 120);
            this.groupBox24.TabIndex = 0;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "按临时车入场时的收费标准";
            // 
            // radioButton__ParkFix_SpaceTo1_Charge1
            // 
            this.radioButton__ParkFix_SpaceTo1_Charge1.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_Charge1.Checked = true;
            this.radioButton__ParkFix_SpaceTo1_Charge1.Location = new System.Drawing.Point(20, 30);
            this.radioButton__ParkFix_SpaceTo1_Charge1.Name = "radioButton__ParkFix_SpaceTo1_Charge1";
            this.radioButton__ParkFix_SpaceTo1_Charge1.Size = new System.Drawing.Size(254, 29);
            this.radioButton__ParkFix_SpaceTo1_Charge1.TabIndex = 0;
            this.radioButton__ParkFix_SpaceTo1_Charge1.Text = "入场通道绑定的收费标准";
            this.radioButton__ParkFix_SpaceTo1_Charge1.UseVisualStyleBackColor = true;
            // 
            // radioButton__ParkFix_SpaceTo1_Charge2
            // 
            this.radioButton__ParkFix_SpaceTo1_Charge2.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_Charge2.Location = new System.Drawing.Point(284, 30);
            this.radioButton__ParkFix_SpaceTo1_Charge2.Name = "radioButton__ParkFix_SpaceTo1_Charge2";
            this.radioButton__ParkFix_SpaceTo1_Charge2.Size = new System.Drawing.Size(214, 29);
            this.radioButton__ParkFix_SpaceTo1_Charge2.TabIndex = 1;
            this.radioButton__ParkFix_SpaceTo1_Charge2.Text = "车牌绑定的收费标准";
            this.radioButton__ParkFix_SpaceTo1_Charge2.UseVisualStyleBackColor = true;
            // 
            // radioButton__ParkFix_SpaceTo1_Charge3
            // 
            this.radioButton__ParkFix_SpaceTo1_Charge3.AutoSize = true;
            this.radioButton__ParkFix_SpaceTo1_Charge3.Location = new System.Drawing.Point(20, 69);
            this.radioButton__ParkFix_SpaceTo1_Charge3.Name = "radioButton__ParkFix_SpaceTo1_Charge3";
            this.radioButton__ParkFix_SpaceTo1_Charge3.Size = new System.Drawing.Size(194, 29);
            this.radioButton__ParkFix_SpaceTo1_Charge3.TabIndex = 2;
            this.radioButton__ParkFix_SpaceTo1_Charge3.Text = "指定的收费标准：";
            this.radioButton__ParkFix_SpaceTo1_Charge3.UseVisualStyleBackColor = true;
            // 
            // comboBox_Fix_SpaceTo1_ChargeStands
            // 
            this.comboBox_Fix_SpaceTo1_ChargeStands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fix_SpaceTo1_ChargeStands.FormattingEnabled = true;
            this.comboBox_Fix_SpaceTo1_ChargeStands.Location = new System.Drawing.Point(224, 69);
            this.comboBox_Fix_SpaceTo1_ChargeStands.Name = "comboBox_Fix_SpaceTo1_ChargeStands";
            this.comboBox_Fix_SpaceTo1_ChargeStands.Size = new System.Drawing.Size(274, 32);
            this.comboBox_Fix_SpaceTo1_ChargeStands.TabIndex = 3;
            // 
            // checkBox_ParkFix_SpaceTo1_XuQi
            // 
            this.checkBox_ParkFix_SpaceTo1_XuQi.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_XuQi.Location = new System.Drawing.Point(15, 142);
            this.checkBox_ParkFix_SpaceTo1_XuQi.Name = "checkBox_ParkFix_SpaceTo1_XuQi";
            this.checkBox_ParkFix_SpaceTo1_XuQi.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkFix_SpaceTo1_XuQi.TabIndex = 1;
            this.checkBox_ParkFix_SpaceTo1_XuQi.Text = "续期后按固定车计费";
            this.checkBox_ParkFix_SpaceTo1_XuQi.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit
            // 
            this.checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit.AutoSize = true;
            this.checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit.Location = new System.Drawing.Point(15, 181);
            this.checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit.Name = "checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit";
            this.checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit.Size = new System.Drawing.Size(354, 29);
            this.checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit.TabIndex = 2;
            this.checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit.Text = "某些车辆类型不受一位多车规则限制";
            this.checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit.UseVisualStyleBackColor = true;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(15, 220);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(86, 25);
            this.label107.TabIndex = 3;
            this.label107.Text = "车辆类型";
            // 
            // checked_ParkFix_SpaceToOne_FailStopCids
            // 
            this.checked_ParkFix_SpaceToOne_FailStopCids.Location = new System.Drawing.Point(111, 220);
            this.checked_ParkFix_SpaceToOne_FailStopCids.Name = "checked_ParkFix_SpaceToOne_FailStopCids";
            this.checked_ParkFix_SpaceToOne_FailStopCids.Size = new System.Drawing.Size(400, 30);
            this.checked_ParkFix_SpaceToOne_FailStopCids.TabIndex = 4;
            // 
            // tabPage18
            // 
            this.tabPage18.Controls.Add(this.groupBox112);
            this.tabPage18.Controls.Add(this.groupBox111);
            this.tabPage18.Location = new System.Drawing.Point(4, 34);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.TabIndex = 1;
            this.tabPage18.Text = "车位数设置";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // groupBox111
            // 
            this.groupBox111.Controls.Add(this.checkBox_ParkFix_SpaceTo1_InWay_BigPark);
            this.groupBox111.Controls.Add(this.checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount);
            this.groupBox111.Controls.Add(this.checkBox_ParkFix_InBigParkSpaceNum);
            this.groupBox111.Controls.Add(this.checkBox_ParkFix_InParkSpaceNumVaild);
            this.groupBox111.Location = new System.Drawing.Point(15, 12);
            this.groupBox111.Name = "groupBox111";
            this.groupBox111.Size = new System.Drawing.Size(800, 120);
            this.groupBox111.TabIndex = 0;
            this.groupBox111.TabStop = false;
            this.groupBox111.Text = "地面(大车场)";
            // 
            // checkBox_ParkFix_InParkSpaceNumVaild
            // 
            this.checkBox_ParkFix_InParkSpaceNumVaild.AutoSize = true;
            this.checkBox_ParkFix_InParkSpaceNumVaild.Location = new System.Drawing.Point(20, 30);
            this.checkBox_ParkFix_InParkSpaceNumVaild.Name = "checkBox_ParkFix_InParkSpaceNumVaild";
            this.checkBox_ParkFix_InParkSpaceNumVaild.Size = new System.Drawing.Size(194, 29);
            this.checkBox_ParkFix_InParkSpaceNumVaild.TabIndex = 0;
            this.checkBox_ParkFix_InParkSpaceNumVaild.Text = "按人员车位数检查";
            this.checkBox_ParkFix_InParkSpaceNumVaild.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_InBigParkSpaceNum
            // 
            this.checkBox_ParkFix_InBigParkSpaceNum.AutoSize = true;
            this.checkBox_ParkFix_InBigParkSpaceNum.Location = new System.Drawing.Point(224, 30);
            this.checkBox_ParkFix_InBigParkSpaceNum.Name = "checkBox_ParkFix_InBigParkSpaceNum";
            this.checkBox_ParkFix_InBigParkSpaceNum.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkFix_InBigParkSpaceNum.TabIndex = 1;
            this.checkBox_ParkFix_InBigParkSpaceNum.Text = "按人员车位数进入地面";
            this.checkBox_ParkFix_InBigParkSpaceNum.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount
            // 
            this.checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount.AutoSize = true;
            this.checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount.Location = new System.Drawing.Point(20, 69);
            this.checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount.Name = "checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount";
            this.checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount.Size = new System.Drawing.Size(174, 29);
            this.checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount.TabIndex = 2;
            this.checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount.Text = "统计人员车位数";
            this.checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1_InWay_BigPark
            // 
            this.checkBox_ParkFix_SpaceTo1_InWay_BigPark.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_InWay_BigPark.Location = new System.Drawing.Point(204, 69);
            this.checkBox_ParkFix_SpaceTo1_InWay_BigPark.Name = "checkBox_ParkFix_SpaceTo1_InWay_BigPark";
            this.checkBox_ParkFix_SpaceTo1_InWay_BigPark.Size = new System.Drawing.Size(254, 29);
            this.checkBox_ParkFix_SpaceTo1_InWay_BigPark.TabIndex = 3;
            this.checkBox_ParkFix_SpaceTo1_InWay_BigPark.Text = "地面车位满按临时车入场";
            this.checkBox_ParkFix_SpaceTo1_InWay_BigPark.UseVisualStyleBackColor = true;
            // 
            // groupBox112
            // 
            this.groupBox112.Controls.Add(this.label110);
            this.groupBox112.Controls.Add(this.numeric_ParkFix_InSmallParkSpaceNum_OverTime);
            this.groupBox112.Controls.Add(this.label109);
            this.groupBox112.Controls.Add(this.checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount);
            this.groupBox112.Controls.Add(this.checkBox_ParkFix_InSmallParkSpaceNum);
            this.groupBox112.Location = new System.Drawing.Point(15, 142);
            this.groupBox112.Name = "groupBox112";
            this.groupBox112.Size = new System.Drawing.Size(800, 120);
            this.groupBox112.TabIndex = 1;
            this.groupBox112.TabStop = false;
            this.groupBox112.Text = "地库(小车场)";
            // 
            // checkBox_ParkFix_InSmallParkSpaceNum
            // 
            this.checkBox_ParkFix_InSmallParkSpaceNum.AutoSize = true;
            this.checkBox_ParkFix_InSmallParkSpaceNum.Location = new System.Drawing.Point(20, 30);
            this.checkBox_ParkFix_InSmallParkSpaceNum.Name = "checkBox_ParkFix_InSmallParkSpaceNum";
            this.checkBox_ParkFix_InSmallParkSpaceNum.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkFix_InSmallParkSpaceNum.TabIndex = 0;
            this.checkBox_ParkFix_InSmallParkSpaceNum.Text = "按人员车位数进入地库";
            this.checkBox_ParkFix_InSmallParkSpaceNum.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount
            // 
            this.checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount.AutoSize = true;
            this.checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount.Location = new System.Drawing.Point(264, 30);
            this.checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount.Name = "checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount";
            this.checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount.Size = new System.Drawing.Size(174, 29);
            this.checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount.TabIndex = 1;
            this.checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount.Text = "统计人员车位数";
            this.checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount.UseVisualStyleBackColor = true;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(20, 69);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(146, 25);
            this.label109.TabIndex = 2;
            this.label109.Text = "旧授权车辆超时";
            // 
            // numeric_ParkFix_InSmallParkSpaceNum_OverTime
            // 
            this.numeric_ParkFix_InSmallParkSpaceNum_OverTime.Location = new System.Drawing.Point(176, 69);
            this.numeric_ParkFix_InSmallParkSpaceNum_OverTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numeric_ParkFix_InSmallParkSpaceNum_OverTime.Name = "numeric_ParkFix_InSmallParkSpaceNum_OverTime";
            this.numeric_ParkFix_InSmallParkSpaceNum_OverTime.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkFix_InSmallParkSpaceNum_OverTime.TabIndex = 3;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(306, 69);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(146, 25);
            this.label110.TabIndex = 4;
            this.label110.Text = "分钟后才能入场";
            // 
            // tabPage26
            // 
            this.tabPage26.Controls.Add(this.numeric_ParkFix_SpaceTo1_MaxMoney);
            this.tabPage26.Controls.Add(this.label38);
            this.tabPage26.Controls.Add(this.checkBox_ParkFix_SpaceTo1_cuofengLimitMoney);
            this.tabPage26.Controls.Add(this.checkBox_ParkFix_BalanceByPerson);
            this.tabPage26.Controls.Add(this.checkBox_ParkFix_SpaceTo1_CuoFengCid);
            this.tabPage26.Controls.Add(this.checkBox_ParkFix_SpaceTo1_ChuZhiCid);
            this.tabPage26.Controls.Add(this.checkBox_ParkFix_SpaceTo1_ChuShiCid);
            this.tabPage26.Controls.Add(this.checkBox_ParkFix_SpaceTo1_CuoFeng);
            this.tabPage26.Controls.Add(this.checkBox_ParkFix_SpaceTo1_ChuZhi);
            this.tabPage26.Location = new System.Drawing.Point(4, 34);
            this.tabPage26.Name = "tabPage26";
            this.tabPage26.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage26.TabIndex = 2;
            this.tabPage26.Text = "储值/错峰";
            this.tabPage26.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1_ChuZhi
            // 
            this.checkBox_ParkFix_SpaceTo1_ChuZhi.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_ChuZhi.Location = new System.Drawing.Point(15, 12);
            this.checkBox_ParkFix_SpaceTo1_ChuZhi.Name = "checkBox_ParkFix_SpaceTo1_ChuZhi";
            this.checkBox_ParkFix_SpaceTo1_ChuZhi.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkFix_SpaceTo1_ChuZhi.TabIndex = 0;
            this.checkBox_ParkFix_SpaceTo1_ChuZhi.Text = "储值车参与一位多车";
            this.checkBox_ParkFix_SpaceTo1_ChuZhi.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1_CuoFeng
            // 
            this.checkBox_ParkFix_SpaceTo1_CuoFeng.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_CuoFeng.Location = new System.Drawing.Point(239, 12);
            this.checkBox_ParkFix_SpaceTo1_CuoFeng.Name = "checkBox_ParkFix_SpaceTo1_CuoFeng";
            this.checkBox_ParkFix_SpaceTo1_CuoFeng.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkFix_SpaceTo1_CuoFeng.TabIndex = 1;
            this.checkBox_ParkFix_SpaceTo1_CuoFeng.Text = "错峰车参与一位多车";
            this.checkBox_ParkFix_SpaceTo1_CuoFeng.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1_ChuShiCid
            // 
            this.checkBox_ParkFix_SpaceTo1_ChuShiCid.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_ChuShiCid.Location = new System.Drawing.Point(15, 51);
            this.checkBox_ParkFix_SpaceTo1_ChuShiCid.Name = "checkBox_ParkFix_SpaceTo1_ChuShiCid";
            this.checkBox_ParkFix_SpaceTo1_ChuShiCid.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkFix_SpaceTo1_ChuShiCid.TabIndex = 2;
            this.checkBox_ParkFix_SpaceTo1_ChuShiCid.Text = "按初始收费标准收费";
            this.checkBox_ParkFix_SpaceTo1_ChuShiCid.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1_ChuZhiCid
            // 
            this.checkBox_ParkFix_SpaceTo1_ChuZhiCid.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_ChuZhiCid.Location = new System.Drawing.Point(239, 51);
            this.checkBox_ParkFix_SpaceTo1_ChuZhiCid.Name = "checkBox_ParkFix_SpaceTo1_ChuZhiCid";
            this.checkBox_ParkFix_SpaceTo1_ChuZhiCid.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkFix_SpaceTo1_ChuZhiCid.TabIndex = 3;
            this.checkBox_ParkFix_SpaceTo1_ChuZhiCid.Text = "储值车按储值收费标准";
            this.checkBox_ParkFix_SpaceTo1_ChuZhiCid.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1_CuoFengCid
            // 
            this.checkBox_ParkFix_SpaceTo1_CuoFengCid.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_CuoFengCid.Location = new System.Drawing.Point(15, 90);
            this.checkBox_ParkFix_SpaceTo1_CuoFengCid.Name = "checkBox_ParkFix_SpaceTo1_CuoFengCid";
            this.checkBox_ParkFix_SpaceTo1_CuoFengCid.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkFix_SpaceTo1_CuoFengCid.TabIndex = 4;
            this.checkBox_ParkFix_SpaceTo1_CuoFengCid.Text = "错峰车按错峰收费标准";
            this.checkBox_ParkFix_SpaceTo1_CuoFengCid.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_BalanceByPerson
            // 
            this.checkBox_ParkFix_BalanceByPerson.AutoSize = true;
            this.checkBox_ParkFix_BalanceByPerson.Location = new System.Drawing.Point(259, 90);
            this.checkBox_ParkFix_BalanceByPerson.Name = "checkBox_ParkFix_BalanceByPerson";
            this.checkBox_ParkFix_BalanceByPerson.Size = new System.Drawing.Size(174, 29);
            this.checkBox_ParkFix_BalanceByPerson.TabIndex = 5;
            this.checkBox_ParkFix_BalanceByPerson.Text = "余额按人员计算";
            this.checkBox_ParkFix_BalanceByPerson.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1_cuofengLimitMoney
            // 
            this.checkBox_ParkFix_SpaceTo1_cuofengLimitMoney.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_cuofengLimitMoney.Location = new System.Drawing.Point(15, 129);
            this.checkBox_ParkFix_SpaceTo1_cuofengLimitMoney.Name = "checkBox_ParkFix_SpaceTo1_cuofengLimitMoney";
            this.checkBox_ParkFix_SpaceTo1_cuofengLimitMoney.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkFix_SpaceTo1_cuofengLimitMoney.TabIndex = 6;
            this.checkBox_ParkFix_SpaceTo1_cuofengLimitMoney.Text = "错峰车限制最高收费";
            this.checkBox_ParkFix_SpaceTo1_cuofengLimitMoney.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(239, 129);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(86, 25);
            this.label38.TabIndex = 7;
            this.label38.Text = "最高收费";
            // 
            // numeric_ParkFix_SpaceTo1_MaxMoney
            // 
            this.numeric_ParkFix_SpaceTo1_MaxMoney.DecimalPlaces = 2;
            this.numeric_ParkFix_SpaceTo1_MaxMoney.Location = new System.Drawing.Point(335, 129);
            this.numeric_ParkFix_SpaceTo1_MaxMoney.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numeric_ParkFix_SpaceTo1_MaxMoney.Name = "numeric_ParkFix_SpaceTo1_MaxMoney";
            this.numeric_ParkFix_SpaceTo1_MaxMoney.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkFix_SpaceTo1_MaxMoney.TabIndex = 8;
            // 
            // tabPage32
            // 
            this.tabPage32.Controls.Add(this.checkBox_ParkFix_SpaceTo1_CardOpen);
            this.tabPage32.Location = new System.Drawing.Point(4, 34);
            this.tabPage32.Name = "tabPage32";
            this.tabPage32.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage32.TabIndex = 3;
            this.tabPage32.Text = "刷卡设置";
            this.tabPage32.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1_CardOpen
            // 
            this.checkBox_ParkFix_SpaceTo1_CardOpen.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_CardOpen.Location = new System.Drawing.Point(15, 12);
            this.checkBox_ParkFix_SpaceTo1_CardOpen.Name = "checkBox_ParkFix_SpaceTo1_CardOpen";
            this.checkBox_ParkFix_SpaceTo1_CardOpen.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkFix_SpaceTo1_CardOpen.TabIndex = 0;
            this.checkBox_ParkFix_SpaceTo1_CardOpen.Text = "刷卡车辆参与一位多车";
            this.checkBox_ParkFix_SpaceTo1_CardOpen.UseVisualStyleBackColor = true;
            // 
            // tabPage49
            // 
            this.tabPage49.Controls.Add(this.checkBox_ParkFix_FirstChargeOpen);
            this.tabPage49.Controls.Add(this.checkBox_ParkFix_InSmallParkCarByMoneyTime);
            this.tabPage49.Controls.Add(this.checkBox_ParkFix_InSmallParkCar);
            this.tabPage49.Controls.Add(this.checkBox_ParkFix_SpaceTo1_OldAuth);
            this.tabPage49.Location = new System.Drawing.Point(4, 34);
            this.tabPage49.Name = "tabPage49";
            this.tabPage49.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage49.TabIndex = 4;
            this.tabPage49.Text = "其他设置";
            this.tabPage49.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SpaceTo1_OldAuth
            // 
            this.checkBox_ParkFix_SpaceTo1_OldAuth.AutoSize = true;
            this.checkBox_ParkFix_SpaceTo1_OldAuth.Location = new System.Drawing.Point(15, 12);
            this.checkBox_ParkFix_SpaceTo1_OldAuth.Name = "checkBox_ParkFix_SpaceTo1_OldAuth";
            this.checkBox_ParkFix_SpaceTo1_OldAuth.Size = new System.Drawing.Size(274, 29);
            this.checkBox_ParkFix_SpaceTo1_OldAuth.TabIndex = 0;
            this.checkBox_ParkFix_SpaceTo1_OldAuth.Text = "按旧授权检测新授权的车辆";
            this.checkBox_ParkFix_SpaceTo1_OldAuth.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_InSmallParkCar
            // 
            this.checkBox_ParkFix_InSmallParkCar.AutoSize = true;
            this.checkBox_ParkFix_InSmallParkCar.Location = new System.Drawing.Point(15, 51);
            this.checkBox_ParkFix_InSmallParkCar.Name = "checkBox_ParkFix_InSmallParkCar";
            this.checkBox_ParkFix_InSmallParkCar.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkFix_InSmallParkCar.TabIndex = 1;
            this.checkBox_ParkFix_InSmallParkCar.Text = "地库车位按车辆计算";
            this.checkBox_ParkFix_InSmallParkCar.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_InSmallParkCarByMoneyTime
            // 
            this.checkBox_ParkFix_InSmallParkCarByMoneyTime.AutoSize = true;
            this.checkBox_ParkFix_InSmallParkCarByMoneyTime.Location = new System.Drawing.Point(239, 51);
            this.checkBox_ParkFix_InSmallParkCarByMoneyTime.Name = "checkBox_ParkFix_InSmallParkCarByMoneyTime";
            this.checkBox_ParkFix_InSmallParkCarByMoneyTime.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkFix_InSmallParkCarByMoneyTime.TabIndex = 2;
            this.checkBox_ParkFix_InSmallParkCarByMoneyTime.Text = "地库按缴费时间计算";
            this.checkBox_ParkFix_InSmallParkCarByMoneyTime.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_FirstChargeOpen
            // 
            this.checkBox_ParkFix_FirstChargeOpen.AutoSize = true;
            this.checkBox_ParkFix_FirstChargeOpen.Location = new System.Drawing.Point(15, 90);
            this.checkBox_ParkFix_FirstChargeOpen.Name = "checkBox_ParkFix_FirstChargeOpen";
            this.checkBox_ParkFix_FirstChargeOpen.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkFix_FirstChargeOpen.TabIndex = 3;
            this.checkBox_ParkFix_FirstChargeOpen.Text = "第一辆车入场开始计费";
            this.checkBox_ParkFix_FirstChargeOpen.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox19);
            this.tabPage3.Controls.Add(this.checkBox_ParkFix_SmallParkNotIn);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(895, 486);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "地库设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_SmallParkNotIn
            // 
            this.checkBox_ParkFix_SmallParkNotIn.AutoSize = true;
            this.checkBox_ParkFix_SmallParkNotIn.Location = new System.Drawing.Point(20, 15);
            this.checkBox_ParkFix_SmallParkNotIn.Name = "checkBox_ParkFix_SmallParkNotIn";
            this.checkBox_ParkFix_SmallParkNotIn.Size = new System.Drawing.Size(314, 29);
            this.checkBox_ParkFix_SmallParkNotIn.TabIndex = 0;
            this.checkBox_ParkFix_SmallParkNotIn.Text = "固定车无地库权限禁止进入地库";
            this.checkBox_ParkFix_SmallParkNotIn.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.checked_ParkFix_SmallPark_FailStopCids);
            this.groupBox19.Controls.Add(this.label104);
            this.groupBox19.Controls.Add(this.checkBox_ParkFix_SmallPark_FailStopCidNoLitmit);
            this.groupBox19.Controls.Add(this.groupBox21);
            this.groupBox19.Controls.Add(this.groupBox20);
            this.groupBox19.Controls.Add(this.label12);
            this.groupBox19.Controls.Add(this.numeric_ParkFix_SmallPark_FailStop_Time2);
            this.groupBox19.Controls.Add(this.label11);
            this.groupBox19.Controls.Add(this.label10);
            this.groupBox19.Controls.Add(this.numeric_ParkFix_SmallPark_FailStop_Time1);
            this.groupBox19.Controls.Add(this.label9);
            this.groupBox19.Controls.Add(this.checkBox_ParkFix_SmallPark_FailStop);
            this.groupBox19.Location = new System.Drawing.Point(20, 52);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(860, 420);
            this.groupBox19.TabIndex = 1;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "固定车地库停车超时";
            // 
            // checkBox_ParkFix_SmallPark_FailStop
            // 
            this.checkBox_ParkFix_SmallPark_FailStop.AutoSize = true;
            this.checkBox_ParkFix_SmallPark_FailStop.Location = new System.Drawing.Point(20, 30);
            this.checkBox_ParkFix_SmallPark_FailStop.Name = "checkBox_ParkFix_SmallPark_FailStop";
            this.checkBox_ParkFix_SmallPark_FailStop.Size = new System.Drawing.Size(274, 29);
            this.checkBox_ParkFix_SmallPark_FailStop.TabIndex = 0;
            this.checkBox_ParkFix_SmallPark_FailStop.Text = "是否开启地库停车超时检测";
            this.checkBox_ParkFix_SmallPark_FailStop.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(126, 25);
            this.label9.TabIndex = 1;
            this.label9.Text = "地库停车超过";
            // 
            // numeric_ParkFix_SmallPark_FailStop_Time1
            // 
            this.numeric_ParkFix_SmallPark_FailStop_Time1.Location = new System.Drawing.Point(156, 69);
            this.numeric_ParkFix_SmallPark_FailStop_Time1.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numeric_ParkFix_SmallPark_FailStop_Time1.Name = "numeric_ParkFix_SmallPark_FailStop_Time1";
            this.numeric_ParkFix_SmallPark_FailStop_Time1.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkFix_SmallPark_FailStop_Time1.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(286, 69);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(146, 25);
            this.label10.TabIndex = 3;
            this.label10.Text = "分钟按超时处理";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 109);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 25);
            this.label11.TabIndex = 4;
            this.label11.Text = "超时后每";
            // 
            // numeric_ParkFix_SmallPark_FailStop_Time2
            // 
            this.numeric_ParkFix_SmallPark_FailStop_Time2.Location = new System.Drawing.Point(116, 109);
            this.numeric_ParkFix_SmallPark_FailStop_Time2.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numeric_ParkFix_SmallPark_FailStop_Time2.Name = "numeric_ParkFix_SmallPark_FailStop_Time2";
            this.numeric_ParkFix_SmallPark_FailStop_Time2.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkFix_SmallPark_FailStop_Time2.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(246, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(126, 25);
            this.label12.TabIndex = 6;
            this.label12.Text = "分钟计费一次";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay2);
            this.groupBox20.Controls.Add(this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay1);
            this.groupBox20.Location = new System.Drawing.Point(20, 149);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(800, 80);
            this.groupBox20.TabIndex = 7;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "超时计费方式";
            // 
            // radioButton_ParkFix_SmallPark_FailStop_ChargeWay1
            // 
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.AutoSize = true;
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.Checked = true;
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.Location = new System.Drawing.Point(20, 30);
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.Name = "radioButton_ParkFix_SmallPark_FailStop_ChargeWay1";
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.Size = new System.Drawing.Size(214, 29);
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.TabIndex = 0;
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.Text = "从入场时间开始计费";
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_SmallPark_FailStop_ChargeWay2
            // 
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay2.AutoSize = true;
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay2.Location = new System.Drawing.Point(244, 30);
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay2.Name = "radioButton_ParkFix_SmallPark_FailStop_ChargeWay2";
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay2.Size = new System.Drawing.Size(214, 29);
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay2.TabIndex = 1;
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay2.Text = "从超时时间开始计费";
            this.radioButton_ParkFix_SmallPark_FailStop_ChargeWay2.UseVisualStyleBackColor = true;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.comboBox_Fix_SmallPark_FailStop_ChargeStands);
            this.groupBox21.Controls.Add(this.radioButton_ParkFix_SmallPark_FailStop_Charge3);
            this.groupBox21.Controls.Add(this.radioButton_ParkFix_SmallPark_FailStop_Charge2);
            this.groupBox21.Controls.Add(this.radioButton_ParkFix_SmallPark_FailStop_Charge1);
            this.groupBox21.Location = new System.Drawing.Point(20, 239);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(800, 120);
            this.groupBox21.TabIndex = 8;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "超时收费标准";
            // 
            // radioButton_ParkFix_SmallPark_FailStop_Charge1
            // 
            this.radioButton_ParkFix_SmallPark_FailStop_Charge1.AutoSize = true;
            this.radioButton_ParkFix_SmallPark_FailStop_Charge1.Checked = true;
            this.radioButton_ParkFix_SmallPark_FailStop_Charge1.Location = new System.Drawing.Point(20, 30);
            this.radioButton_ParkFix_SmallPark_FailStop_Charge1.Name = "radioButton_ParkFix_SmallPark_FailStop_Charge1";
            this.radioButton_ParkFix_SmallPark_FailStop_Charge1.Size = new System.Drawing.Size(254, 29);
            this.radioButton_ParkFix_SmallPark_FailStop_Charge1.TabIndex = 0;
            this.radioButton_ParkFix_SmallPark_FailStop_Charge1.Text = "入场通道绑定的收费标准";
            this.radioButton_ParkFix_SmallPark_FailStop_Charge1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_SmallPark_FailStop_Charge2
            // 
            this.radioButton_ParkFix_SmallPark_FailStop_Charge2.AutoSize = true;
            this.radioButton_ParkFix_SmallPark_FailStop_Charge2.Location = new System.Drawing.Point(284, 30);
            this.radioButton_ParkFix_SmallPark_FailStop_Charge2.Name = "radioButton_ParkFix_SmallPark_FailStop_Charge2";
            this.radioButton_ParkFix_SmallPark_FailStop_Charge2.Size = new System.Drawing.Size(214, 29);
            this.radioButton_ParkFix_SmallPark_FailStop_Charge2.TabIndex = 1;
            this.radioButton_ParkFix_SmallPark_FailStop_Charge2.Text = "车牌绑定的收费标准";
            this.radioButton_ParkFix_SmallPark_FailStop_Charge2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_SmallPark_FailStop_Charge3
            // 
            this.radioButton_ParkFix_SmallPark_FailStop_Charge3.AutoSize = true;
            this.radioButton_ParkFix_SmallPark_FailStop_Charge3.Location = new System.Drawing.Point(20, 69);
            this.radioButton_ParkFix_SmallPark_FailStop_Charge3.Name = "radioButton_ParkFix_SmallPark_FailStop_Charge3";
            this.radioButton_ParkFix_SmallPark_FailStop_Charge3.Size = new System.Drawing.Size(194, 29);
            this.radioButton_ParkFix_SmallPark_FailStop_Charge3.TabIndex = 2;
            this.radioButton_ParkFix_SmallPark_FailStop_Charge3.Text = "指定的收费标准：";
            this.radioButton_ParkFix_SmallPark_FailStop_Charge3.UseVisualStyleBackColor = true;
            // 
            // comboBox_Fix_SmallPark_FailStop_ChargeStands
            // 
            this.comboBox_Fix_SmallPark_FailStop_ChargeStands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fix_SmallPark_FailStop_ChargeStands.FormattingEnabled = true;
            this.comboBox_Fix_SmallPark_FailStop_ChargeStands.Location = new System.Drawing.Point(224, 69);
            this.comboBox_Fix_SmallPark_FailStop_ChargeStands.Name = "comboBox_Fix_SmallPark_FailStop_ChargeStands";
            this.comboBox_Fix_SmallPark_FailStop_ChargeStands.Size = new System.Drawing.Size(274, 32);
            this.comboBox_Fix_SmallPark_FailStop_ChargeStands.TabIndex = 3;
            // 
            // checkBox_ParkFix_SmallPark_FailStopCidNoLitmit
            // 
            this.checkBox_ParkFix_SmallPark_FailStopCidNoLitmit.AutoSize = true;
            this.checkBox_ParkFix_SmallPark_FailStopCidNoLitmit.Location = new System.Drawing.Point(20, 369);
            this.checkBox_ParkFix_SmallPark_FailStopCidNoLitmit.Name = "checkBox_ParkFix_SmallPark_FailStopCidNoLitmit";
            this.checkBox_ParkFix_SmallPark_FailStopCidNoLitmit.Size = new System.Drawing.Size(354, 29);
            this.checkBox_ParkFix_SmallPark_FailStopCidNoLitmit.TabIndex = 9;
            this.checkBox_ParkFix_SmallPark_FailStopCidNoLitmit.Text = "某些车辆类型不受地库超时规则限制";
            this.checkBox_ParkFix_SmallPark_FailStopCidNoLitmit.UseVisualStyleBackColor = true;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(384, 369);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(86, 25);
            this.label104.TabIndex = 10;
            this.label104.Text = "车辆类型";
            // 
            // checked_ParkFix_SmallPark_FailStopCids
            // 
            this.checked_ParkFix_SmallPark_FailStopCids.Location = new System.Drawing.Point(480, 369);
            this.checked_ParkFix_SmallPark_FailStopCids.Name = "checked_ParkFix_SmallPark_FailStopCids";
            this.checked_ParkFix_SmallPark_FailStopCids.Size = new System.Drawing.Size(300, 30);
            this.checked_ParkFix_SmallPark_FailStopCids.TabIndex = 11;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox25);
            this.tabPage4.Controls.Add(this.checkBox_ParkFix_Auth);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(815, 617);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "无权限车";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime);
            this.groupBox25.Controls.Add(this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime);
            this.groupBox25.Controls.Add(this.groupBox30);
            this.groupBox25.Controls.Add(this.groupBox29);
            this.groupBox25.Controls.Add(this.groupBox28);
            this.groupBox25.Controls.Add(this.groupBox27);
            this.groupBox25.Controls.Add(this.groupBox26);
            this.groupBox25.Location = new System.Drawing.Point(14, 55);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(780, 590);
            this.groupBox25.TabIndex = 1;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "无权限车处理方式";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.comboBox_Fix_ParkNoAuth_ChargeStands);
            this.groupBox30.Controls.Add(this.radioButton_ParkFix_NoAuth_Charge3);
            this.groupBox30.Controls.Add(this.radioButton_ParkFix_NoAuth_Charge2);
            this.groupBox30.Controls.Add(this.radioButton_ParkFix_NoAuth_Charge1);
            this.groupBox30.Location = new System.Drawing.Point(32, 420);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(706, 120);
            this.groupBox30.TabIndex = 4;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "无权限车收费标准";
            // 
            // checkBox_ParkNoAuth_NoAuthAreasByMoneyTime
            // 
            this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.AutoSize = true;
            this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.Location = new System.Drawing.Point(32, 550);
            this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.Name = "checkBox_ParkNoAuth_NoAuthAreasByMoneyTime";
            this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.Size = new System.Drawing.Size(274, 29);
            this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.TabIndex = 5;
            this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.Text = "无权限区域按缴费时间计算";
            this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.UseVisualStyleBackColor = true;
            this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.CheckedChanged += new System.EventHandler(this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime_CheckedChanged);
            // 
            // checkBox_ParkNoAuth_InSmallParkCarByMoneyTime
            // 
            this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.AutoSize = true;
            this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.Location = new System.Drawing.Point(400, 550);
            this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.Name = "checkBox_ParkNoAuth_InSmallParkCarByMoneyTime";
            this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.TabIndex = 6;
            this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.Text = "进地库按缴费时间计算";
            this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.UseVisualStyleBackColor = true;
            this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.CheckedChanged += new System.EventHandler(this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime_CheckedChanged);
        }
    }
}
