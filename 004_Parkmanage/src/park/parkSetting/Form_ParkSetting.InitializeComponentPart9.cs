/*
 * Sets layout, captions and defaults for parking-space and camera settings controls; the three
 * space-full radio buttons share one CheckedChanged handler.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting
    {
private void InitializeComponentPart9()
        {
            this.comboBox_ParkSpace_TempCountJS_Type.Items.AddRange(new object[] {
            "禁止入场",
            "人工确认",
            "允许入场"});
            this.comboBox_ParkSpace_TempCountJS_Type.Location = new System.Drawing.Point(564, 78);
            this.comboBox_ParkSpace_TempCountJS_Type.Name = "comboBox_ParkSpace_TempCountJS_Type";
            this.comboBox_ParkSpace_TempCountJS_Type.Size = new System.Drawing.Size(208, 32);
            this.comboBox_ParkSpace_TempCountJS_Type.TabIndex = 11;
            // 
            // comboBox_ParkSpace_FixCountJS_Type
            // 
            this.comboBox_ParkSpace_FixCountJS_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParkSpace_FixCountJS_Type.FormattingEnabled = true;
            this.comboBox_ParkSpace_FixCountJS_Type.Items.AddRange(new object[] {
            "禁止入场",
            "人工确认",
            "允许入场"});
            this.comboBox_ParkSpace_FixCountJS_Type.Location = new System.Drawing.Point(564, 39);
            this.comboBox_ParkSpace_FixCountJS_Type.Name = "comboBox_ParkSpace_FixCountJS_Type";
            this.comboBox_ParkSpace_FixCountJS_Type.Size = new System.Drawing.Size(208, 32);
            this.comboBox_ParkSpace_FixCountJS_Type.TabIndex = 10;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(329, 81);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(221, 25);
            this.label37.TabIndex = 9;
            this.label37.Text = "临时车无空位时的处理：";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(329, 42);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(221, 25);
            this.label36.TabIndex = 8;
            this.label36.Text = "固定车无空位时的处理：";
            // 
            // checkBox_ParkSpace_TempCountJS_Open
            // 
            this.checkBox_ParkSpace_TempCountJS_Open.AutoSize = true;
            this.checkBox_ParkSpace_TempCountJS_Open.Location = new System.Drawing.Point(37, 80);
            this.checkBox_ParkSpace_TempCountJS_Open.Name = "checkBox_ParkSpace_TempCountJS_Open";
            this.checkBox_ParkSpace_TempCountJS_Open.Size = new System.Drawing.Size(262, 29);
            this.checkBox_ParkSpace_TempCountJS_Open.TabIndex = 7;
            this.checkBox_ParkSpace_TempCountJS_Open.Text = "临时车按临停车位计数入场";
            this.checkBox_ParkSpace_TempCountJS_Open.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkSpace_FixCountJS_Open
            // 
            this.checkBox_ParkSpace_FixCountJS_Open.AutoSize = true;
            this.checkBox_ParkSpace_FixCountJS_Open.Location = new System.Drawing.Point(37, 41);
            this.checkBox_ParkSpace_FixCountJS_Open.Name = "checkBox_ParkSpace_FixCountJS_Open";
            this.checkBox_ParkSpace_FixCountJS_Open.Size = new System.Drawing.Size(262, 29);
            this.checkBox_ParkSpace_FixCountJS_Open.TabIndex = 6;
            this.checkBox_ParkSpace_FixCountJS_Open.Text = "固定车按固定车位计数入场";
            this.checkBox_ParkSpace_FixCountJS_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox7);
            this.groupBox5.Controls.Add(this.groupBox_fullInCar);
            this.groupBox5.Controls.Add(this.radioButton_ParkSpaceFull_InLimit2);
            this.groupBox5.Controls.Add(this.radioButton_ParkSpaceFull_InLimit3);
            this.groupBox5.Controls.Add(this.radioButton_ParkSpaceFull_InLimit1);
            this.groupBox5.Location = new System.Drawing.Point(42, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(793, 224);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "车位满入场限制(针对全部车场区域，不论大小车场)";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioButton_ParkSpaceFull_NoInWay2);
            this.groupBox7.Controls.Add(this.radioButton_ParkSpaceFull_NoInWay1);
            this.groupBox7.Location = new System.Drawing.Point(592, 76);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(186, 138);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "禁止入场处理方式";
            // 
            // radioButton_ParkSpaceFull_NoInWay2
            // 
            this.radioButton_ParkSpaceFull_NoInWay2.AutoSize = true;
            this.radioButton_ParkSpaceFull_NoInWay2.Checked = true;
            this.radioButton_ParkSpaceFull_NoInWay2.Location = new System.Drawing.Point(33, 81);
            this.radioButton_ParkSpaceFull_NoInWay2.Name = "radioButton_ParkSpaceFull_NoInWay2";
            this.radioButton_ParkSpaceFull_NoInWay2.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkSpaceFull_NoInWay2.TabIndex = 2;
            this.radioButton_ParkSpaceFull_NoInWay2.TabStop = true;
            this.radioButton_ParkSpaceFull_NoInWay2.Text = "仅显示屏提示";
            this.radioButton_ParkSpaceFull_NoInWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkSpaceFull_NoInWay1
            // 
            this.radioButton_ParkSpaceFull_NoInWay1.AutoSize = true;
            this.radioButton_ParkSpaceFull_NoInWay1.Location = new System.Drawing.Point(33, 46);
            this.radioButton_ParkSpaceFull_NoInWay1.Name = "radioButton_ParkSpaceFull_NoInWay1";
            this.radioButton_ParkSpaceFull_NoInWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkSpaceFull_NoInWay1.TabIndex = 1;
            this.radioButton_ParkSpaceFull_NoInWay1.Text = "弹窗确认";
            this.radioButton_ParkSpaceFull_NoInWay1.UseVisualStyleBackColor = true;
            // 
            // groupBox_fullInCar
            // 
            this.groupBox_fullInCar.Controls.Add(this.CheckBox_ParkSpaceFull_InCar7);
            this.groupBox_fullInCar.Controls.Add(this.CheckBox_ParkSpaceFull_InCar6);
            this.groupBox_fullInCar.Controls.Add(this.CheckBox_ParkSpaceFull_InCar5);
            this.groupBox_fullInCar.Controls.Add(this.CheckBox_ParkSpaceFull_InCar4);
            this.groupBox_fullInCar.Controls.Add(this.CheckBox_ParkSpaceFull_InCar2);
            this.groupBox_fullInCar.Controls.Add(this.CheckBox_ParkSpaceFull_InCar3);
            this.groupBox_fullInCar.Controls.Add(this.CheckBox_ParkSpaceFull_InCar1);
            this.groupBox_fullInCar.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupBox_fullInCar.Location = new System.Drawing.Point(40, 76);
            this.groupBox_fullInCar.Name = "groupBox_fullInCar";
            this.groupBox_fullInCar.Size = new System.Drawing.Size(548, 138);
            this.groupBox_fullInCar.TabIndex = 8;
            this.groupBox_fullInCar.TabStop = false;
            this.groupBox_fullInCar.Text = "可入场的部分车选择";
            // 
            // CheckBox_ParkSpaceFull_InCar7
            // 
            this.CheckBox_ParkSpaceFull_InCar7.AutoSize = true;
            this.CheckBox_ParkSpaceFull_InCar7.Location = new System.Drawing.Point(261, 80);
            this.CheckBox_ParkSpaceFull_InCar7.Name = "CheckBox_ParkSpaceFull_InCar7";
            this.CheckBox_ParkSpaceFull_InCar7.Size = new System.Drawing.Size(91, 29);
            this.CheckBox_ParkSpaceFull_InCar7.TabIndex = 12;
            this.CheckBox_ParkSpaceFull_InCar7.Text = "无牌车";
            this.CheckBox_ParkSpaceFull_InCar7.UseVisualStyleBackColor = true;
            // 
            // CheckBox_ParkSpaceFull_InCar6
            // 
            this.CheckBox_ParkSpaceFull_InCar6.AutoSize = true;
            this.CheckBox_ParkSpaceFull_InCar6.Location = new System.Drawing.Point(141, 80);
            this.CheckBox_ParkSpaceFull_InCar6.Name = "CheckBox_ParkSpaceFull_InCar6";
            this.CheckBox_ParkSpaceFull_InCar6.Size = new System.Drawing.Size(84, 29);
            this.CheckBox_ParkSpaceFull_InCar6.TabIndex = 11;
            this.CheckBox_ParkSpaceFull_InCar6.Text = "VIP车";
            this.CheckBox_ParkSpaceFull_InCar6.UseVisualStyleBackColor = true;
            // 
            // CheckBox_ParkSpaceFull_InCar5
            // 
            this.CheckBox_ParkSpaceFull_InCar5.AutoSize = true;
            this.CheckBox_ParkSpaceFull_InCar5.Location = new System.Drawing.Point(15, 80);
            this.CheckBox_ParkSpaceFull_InCar5.Name = "CheckBox_ParkSpaceFull_InCar5";
            this.CheckBox_ParkSpaceFull_InCar5.Size = new System.Drawing.Size(91, 29);
            this.CheckBox_ParkSpaceFull_InCar5.TabIndex = 10;
            this.CheckBox_ParkSpaceFull_InCar5.Text = "预约车";
            this.CheckBox_ParkSpaceFull_InCar5.UseVisualStyleBackColor = true;
            // 
            // CheckBox_ParkSpaceFull_InCar4
            // 
            this.CheckBox_ParkSpaceFull_InCar4.AutoSize = true;
            this.CheckBox_ParkSpaceFull_InCar4.Location = new System.Drawing.Point(408, 38);
            this.CheckBox_ParkSpaceFull_InCar4.Name = "CheckBox_ParkSpaceFull_InCar4";
            this.CheckBox_ParkSpaceFull_InCar4.Size = new System.Drawing.Size(129, 29);
            this.CheckBox_ParkSpaceFull_InCar4.TabIndex = 9;
            this.CheckBox_ParkSpaceFull_InCar4.Text = "过期固定车";
            this.CheckBox_ParkSpaceFull_InCar4.UseVisualStyleBackColor = true;
            // 
            // CheckBox_ParkSpaceFull_InCar2
            // 
            this.CheckBox_ParkSpaceFull_InCar2.AutoSize = true;
            this.CheckBox_ParkSpaceFull_InCar2.Location = new System.Drawing.Point(141, 38);
            this.CheckBox_ParkSpaceFull_InCar2.Name = "CheckBox_ParkSpaceFull_InCar2";
            this.CheckBox_ParkSpaceFull_InCar2.Size = new System.Drawing.Size(91, 29);
            this.CheckBox_ParkSpaceFull_InCar2.TabIndex = 8;
            this.CheckBox_ParkSpaceFull_InCar2.Text = "储值车";
            this.CheckBox_ParkSpaceFull_InCar2.UseVisualStyleBackColor = true;
            // 
            // CheckBox_ParkSpaceFull_InCar3
            // 
            this.CheckBox_ParkSpaceFull_InCar3.AutoSize = true;
            this.CheckBox_ParkSpaceFull_InCar3.Location = new System.Drawing.Point(261, 38);
            this.CheckBox_ParkSpaceFull_InCar3.Name = "CheckBox_ParkSpaceFull_InCar3";
            this.CheckBox_ParkSpaceFull_InCar3.Size = new System.Drawing.Size(129, 29);
            this.CheckBox_ParkSpaceFull_InCar3.TabIndex = 6;
            this.CheckBox_ParkSpaceFull_InCar3.Text = "有效固定车";
            this.CheckBox_ParkSpaceFull_InCar3.UseVisualStyleBackColor = true;
            // 
            // CheckBox_ParkSpaceFull_InCar1
            // 
            this.CheckBox_ParkSpaceFull_InCar1.AutoSize = true;
            this.CheckBox_ParkSpaceFull_InCar1.Location = new System.Drawing.Point(15, 38);
            this.CheckBox_ParkSpaceFull_InCar1.Name = "CheckBox_ParkSpaceFull_InCar1";
            this.CheckBox_ParkSpaceFull_InCar1.Size = new System.Drawing.Size(91, 29);
            this.CheckBox_ParkSpaceFull_InCar1.TabIndex = 5;
            this.CheckBox_ParkSpaceFull_InCar1.Text = "临时车";
            this.CheckBox_ParkSpaceFull_InCar1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkSpaceFull_InLimit2
            // 
            this.radioButton_ParkSpaceFull_InLimit2.AutoSize = true;
            this.radioButton_ParkSpaceFull_InLimit2.Location = new System.Drawing.Point(193, 31);
            this.radioButton_ParkSpaceFull_InLimit2.Name = "radioButton_ParkSpaceFull_InLimit2";
            this.radioButton_ParkSpaceFull_InLimit2.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkSpaceFull_InLimit2.TabIndex = 5;
            this.radioButton_ParkSpaceFull_InLimit2.Text = "全部禁止入场";
            this.radioButton_ParkSpaceFull_InLimit2.UseVisualStyleBackColor = true;
            this.radioButton_ParkSpaceFull_InLimit2.CheckedChanged += new System.EventHandler(this.radioButton_ParkSpaceFull_InLimit3_CheckedChanged);
            // 
            // radioButton_ParkSpaceFull_InLimit3
            // 
            this.radioButton_ParkSpaceFull_InLimit3.AutoSize = true;
            this.radioButton_ParkSpaceFull_InLimit3.Location = new System.Drawing.Point(375, 31);
            this.radioButton_ParkSpaceFull_InLimit3.Name = "radioButton_ParkSpaceFull_InLimit3";
            this.radioButton_ParkSpaceFull_InLimit3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkSpaceFull_InLimit3.TabIndex = 2;
            this.radioButton_ParkSpaceFull_InLimit3.Text = "部分车可入场";
            this.radioButton_ParkSpaceFull_InLimit3.UseVisualStyleBackColor = true;
            this.radioButton_ParkSpaceFull_InLimit3.CheckedChanged += new System.EventHandler(this.radioButton_ParkSpaceFull_InLimit3_CheckedChanged);
            // 
            // radioButton_ParkSpaceFull_InLimit1
            // 
            this.radioButton_ParkSpaceFull_InLimit1.AutoSize = true;
            this.radioButton_ParkSpaceFull_InLimit1.Checked = true;
            this.radioButton_ParkSpaceFull_InLimit1.Location = new System.Drawing.Point(40, 30);
            this.radioButton_ParkSpaceFull_InLimit1.Name = "radioButton_ParkSpaceFull_InLimit1";
            this.radioButton_ParkSpaceFull_InLimit1.Size = new System.Drawing.Size(128, 29);
            this.radioButton_ParkSpaceFull_InLimit1.TabIndex = 1;
            this.radioButton_ParkSpaceFull_InLimit1.TabStop = true;
            this.radioButton_ParkSpaceFull_InLimit1.Text = "可全部入场";
            this.radioButton_ParkSpaceFull_InLimit1.UseVisualStyleBackColor = true;
            this.radioButton_ParkSpaceFull_InLimit1.CheckedChanged += new System.EventHandler(this.radioButton_ParkSpaceFull_InLimit3_CheckedChanged);
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.groupBox70);
            this.tabPage14.Location = new System.Drawing.Point(4, 33);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(906, 651);
            this.tabPage14.TabIndex = 2;
            this.tabPage14.Text = "部门车位设置";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // groupBox70
            // 
            this.groupBox70.Controls.Add(this.groupBox72);
            this.groupBox70.Controls.Add(this.groupBox71);
            this.groupBox70.Controls.Add(this.radioButton_DeptSpaceFull_InLimit1);
            this.groupBox70.Controls.Add(this.radioButton_DeptSpaceFull_InLimit3);
            this.groupBox70.Controls.Add(this.radioButton_DeptSpaceFull_InLimit2);
            this.groupBox70.Location = new System.Drawing.Point(24, 12);
            this.groupBox70.Name = "groupBox70";
            this.groupBox70.Size = new System.Drawing.Size(652, 323);
            this.groupBox70.TabIndex = 174;
            this.groupBox70.TabStop = false;
            this.groupBox70.Text = "部门车位设置(如果部门车位为0则下列设置不生效)";
            // 
            // groupBox72
            // 
            this.groupBox72.Controls.Add(this.textbox_DeptSpaceFull_ShowLedByDeptName);
            this.groupBox72.Controls.Add(this.label58);
            this.groupBox72.Controls.Add(this.radioButton_DeptSpaceFull_ShowLed2);
            this.groupBox72.Controls.Add(this.radioButton_DeptSpaceFull_ShowLed1);
            this.groupBox72.Location = new System.Drawing.Point(38, 171);
            this.groupBox72.Name = "groupBox72";
            this.groupBox72.Size = new System.Drawing.Size(587, 138);
            this.groupBox72.TabIndex = 174;
            this.groupBox72.TabStop = false;
            this.groupBox72.Text = "余位显示方式";
            // 
            // textbox_DeptSpaceFull_ShowLedByDeptName
            // 
            this.textbox_DeptSpaceFull_ShowLedByDeptName.Location = new System.Drawing.Point(380, 89);
            this.textbox_DeptSpaceFull_ShowLedByDeptName.Name = "textbox_DeptSpaceFull_ShowLedByDeptName";
            this.textbox_DeptSpaceFull_ShowLedByDeptName.Size = new System.Drawing.Size(157, 32);
            this.textbox_DeptSpaceFull_ShowLedByDeptName.TabIndex = 4;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(243, 92);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(126, 25);
            this.label58.TabIndex = 3;
            this.label58.Text = "指定部门名称";
            // 
            // radioButton_DeptSpaceFull_ShowLed2
            // 
            this.radioButton_DeptSpaceFull_ShowLed2.AutoSize = true;
            this.radioButton_DeptSpaceFull_ShowLed2.Location = new System.Drawing.Point(33, 90);
            this.radioButton_DeptSpaceFull_ShowLed2.Name = "radioButton_DeptSpaceFull_ShowLed2";
            this.radioButton_DeptSpaceFull_ShowLed2.Size = new System.Drawing.Size(207, 29);
            this.radioButton_DeptSpaceFull_ShowLed2.TabIndex = 2;
            this.radioButton_DeptSpaceFull_ShowLed2.Text = "显示指定部门余位->";
            this.radioButton_DeptSpaceFull_ShowLed2.UseVisualStyleBackColor = true;
            // 
            // radioButton_DeptSpaceFull_ShowLed1
            // 
            this.radioButton_DeptSpaceFull_ShowLed1.AutoSize = true;
            this.radioButton_DeptSpaceFull_ShowLed1.Checked = true;
            this.radioButton_DeptSpaceFull_ShowLed1.Location = new System.Drawing.Point(33, 46);
            this.radioButton_DeptSpaceFull_ShowLed1.Name = "radioButton_DeptSpaceFull_ShowLed1";
            this.radioButton_DeptSpaceFull_ShowLed1.Size = new System.Drawing.Size(185, 29);
            this.radioButton_DeptSpaceFull_ShowLed1.TabIndex = 1;
            this.radioButton_DeptSpaceFull_ShowLed1.TabStop = true;
            this.radioButton_DeptSpaceFull_ShowLed1.Text = "显示车库全部余位";
            this.radioButton_DeptSpaceFull_ShowLed1.UseVisualStyleBackColor = true;
            // 
            // groupBox71
            // 
            this.groupBox71.Controls.Add(this.radioButton_DeptSpaceFull_Way2);
            this.groupBox71.Controls.Add(this.radioButton_DeptSpaceFull_Way1);
            this.groupBox71.Location = new System.Drawing.Point(400, 22);
            this.groupBox71.Name = "groupBox71";
            this.groupBox71.Size = new System.Drawing.Size(225, 138);
            this.groupBox71.TabIndex = 173;
            this.groupBox71.TabStop = false;
            this.groupBox71.Text = "车位超出后的处理方式";
            // 
            // radioButton_DeptSpaceFull_Way2
            // 
            this.radioButton_DeptSpaceFull_Way2.AutoSize = true;
            this.radioButton_DeptSpaceFull_Way2.Location = new System.Drawing.Point(33, 90);
            this.radioButton_DeptSpaceFull_Way2.Name = "radioButton_DeptSpaceFull_Way2";
            this.radioButton_DeptSpaceFull_Way2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_DeptSpaceFull_Way2.TabIndex = 2;
            this.radioButton_DeptSpaceFull_Way2.Text = "禁止入场";
            this.radioButton_DeptSpaceFull_Way2.UseVisualStyleBackColor = true;
            // 
            // radioButton_DeptSpaceFull_Way1
            // 
            this.radioButton_DeptSpaceFull_Way1.AutoSize = true;
            this.radioButton_DeptSpaceFull_Way1.Checked = true;
            this.radioButton_DeptSpaceFull_Way1.Location = new System.Drawing.Point(33, 46);
            this.radioButton_DeptSpaceFull_Way1.Name = "radioButton_DeptSpaceFull_Way1";
            this.radioButton_DeptSpaceFull_Way1.Size = new System.Drawing.Size(147, 29);
            this.radioButton_DeptSpaceFull_Way1.TabIndex = 1;
            this.radioButton_DeptSpaceFull_Way1.TabStop = true;
            this.radioButton_DeptSpaceFull_Way1.Text = "按临时车入场";
            this.radioButton_DeptSpaceFull_Way1.UseVisualStyleBackColor = true;
            // 
            // radioButton_DeptSpaceFull_InLimit1
            // 
            this.radioButton_DeptSpaceFull_InLimit1.AutoSize = true;
            this.radioButton_DeptSpaceFull_InLimit1.Checked = true;
            this.radioButton_DeptSpaceFull_InLimit1.Location = new System.Drawing.Point(38, 37);
            this.radioButton_DeptSpaceFull_InLimit1.Name = "radioButton_DeptSpaceFull_InLimit1";
            this.radioButton_DeptSpaceFull_InLimit1.Size = new System.Drawing.Size(90, 29);
            this.radioButton_DeptSpaceFull_InLimit1.TabIndex = 172;
            this.radioButton_DeptSpaceFull_InLimit1.TabStop = true;
            this.radioButton_DeptSpaceFull_InLimit1.Text = "不启用";
            this.radioButton_DeptSpaceFull_InLimit1.UseVisualStyleBackColor = true;
            // 
            // radioButton_DeptSpaceFull_InLimit3
            // 
            this.radioButton_DeptSpaceFull_InLimit3.AutoSize = true;
            this.radioButton_DeptSpaceFull_InLimit3.Location = new System.Drawing.Point(38, 125);
            this.radioButton_DeptSpaceFull_InLimit3.Name = "radioButton_DeptSpaceFull_InLimit3";
            this.radioButton_DeptSpaceFull_InLimit3.Size = new System.Drawing.Size(318, 29);
            this.radioButton_DeptSpaceFull_InLimit3.TabIndex = 171;
            this.radioButton_DeptSpaceFull_InLimit3.Text = "固定车按部门所拥有车位数入地库";
            this.radioButton_DeptSpaceFull_InLimit3.UseVisualStyleBackColor = true;
            // 
            // radioButton_DeptSpaceFull_InLimit2
            // 
            this.radioButton_DeptSpaceFull_InLimit2.AutoSize = true;
            this.radioButton_DeptSpaceFull_InLimit2.Location = new System.Drawing.Point(38, 82);
            this.radioButton_DeptSpaceFull_InLimit2.Name = "radioButton_DeptSpaceFull_InLimit2";
            this.radioButton_DeptSpaceFull_InLimit2.Size = new System.Drawing.Size(318, 29);
            this.radioButton_DeptSpaceFull_InLimit2.TabIndex = 170;
            this.radioButton_DeptSpaceFull_InLimit2.Text = "固定车按部门所拥有车位数入地面";
            this.radioButton_DeptSpaceFull_InLimit2.UseVisualStyleBackColor = true;
            // 
            // tabPage37
            // 
            this.tabPage37.Controls.Add(this.cbo_areaKeys);
            this.tabPage37.Controls.Add(this.label79);
            this.tabPage37.Controls.Add(this.checkBox_SpaceFull_newCarIn);
            this.tabPage37.Location = new System.Drawing.Point(4, 33);
            this.tabPage37.Name = "tabPage37";
            this.tabPage37.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage37.Size = new System.Drawing.Size(906, 651);
            this.tabPage37.TabIndex = 3;
            this.tabPage37.Text = "新能源车设置";
            this.tabPage37.UseVisualStyleBackColor = true;
            // 
            // cbo_areaKeys
            // 
            this.cbo_areaKeys.Location = new System.Drawing.Point(86, 23);
            this.cbo_areaKeys.Name = "cbo_areaKeys";
            this.cbo_areaKeys.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_areaKeys.Properties.Appearance.Options.UseFont = true;
            this.cbo_areaKeys.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_areaKeys.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbo_areaKeys.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_areaKeys.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbo_areaKeys.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cbo_areaKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbo_areaKeys.Properties.SelectAllItemCaption = "全选/取消全选";
            this.cbo_areaKeys.Properties.ShowButtons = false;
            this.cbo_areaKeys.Properties.ShowPopupCloseButton = false;
            this.cbo_areaKeys.Size = new System.Drawing.Size(244, 34);
            this.cbo_areaKeys.TabIndex = 140;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(28, 28);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(50, 25);
            this.label79.TabIndex = 11;
            this.label79.Text = "区域";
            // 
            // checkBox_SpaceFull_newCarIn
            // 
            this.checkBox_SpaceFull_newCarIn.AutoSize = true;
            this.checkBox_SpaceFull_newCarIn.Location = new System.Drawing.Point(348, 28);
            this.checkBox_SpaceFull_newCarIn.Name = "checkBox_SpaceFull_newCarIn";
            this.checkBox_SpaceFull_newCarIn.Size = new System.Drawing.Size(224, 29);
            this.checkBox_SpaceFull_newCarIn.TabIndex = 10;
            this.checkBox_SpaceFull_newCarIn.Text = "车位满新能源仍可入场";
            this.checkBox_SpaceFull_newCarIn.UseVisualStyleBackColor = true;
            // 
            // tabPage42
            // 
            this.tabPage42.Controls.Add(this.textBox_ParkSpace_AutoVoiceText);
            this.tabPage42.Controls.Add(this.label80);
            this.tabPage42.Controls.Add(this.checkBox_ParkSpace_AutoVoice);
            this.tabPage42.Location = new System.Drawing.Point(4, 33);
            this.tabPage42.Name = "tabPage42";
            this.tabPage42.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage42.Size = new System.Drawing.Size(906, 651);
            this.tabPage42.TabIndex = 4;
            this.tabPage42.Text = "语音播报";
            this.tabPage42.UseVisualStyleBackColor = true;
            // 
            // textBox_ParkSpace_AutoVoiceText
            // 
            this.textBox_ParkSpace_AutoVoiceText.Location = new System.Drawing.Point(141, 72);
            this.textBox_ParkSpace_AutoVoiceText.Name = "textBox_ParkSpace_AutoVoiceText";
            this.textBox_ParkSpace_AutoVoiceText.Size = new System.Drawing.Size(520, 32);
            this.textBox_ParkSpace_AutoVoiceText.TabIndex = 12;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(39, 74);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(88, 25);
            this.label80.TabIndex = 11;
            this.label80.Text = "播报内容";
            // 
            // checkBox_ParkSpace_AutoVoice
            // 
            this.checkBox_ParkSpace_AutoVoice.AutoSize = true;
            this.checkBox_ParkSpace_AutoVoice.Location = new System.Drawing.Point(44, 24);
            this.checkBox_ParkSpace_AutoVoice.Name = "checkBox_ParkSpace_AutoVoice";
            this.checkBox_ParkSpace_AutoVoice.Size = new System.Drawing.Size(224, 29);
            this.checkBox_ParkSpace_AutoVoice.TabIndex = 10;
            this.checkBox_ParkSpace_AutoVoice.Text = "车位已满入口自动播报";
            this.checkBox_ParkSpace_AutoVoice.UseVisualStyleBackColor = true;
            // 
            // tabPage47
            // 
            this.tabPage47.Controls.Add(this.checkBox_ParkAreaDingZhiNoAuthByChuZhi);
            this.tabPage47.Location = new System.Drawing.Point(4, 33);
            this.tabPage47.Name = "tabPage47";
            this.tabPage47.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage47.Size = new System.Drawing.Size(906, 651);
            this.tabPage47.TabIndex = 5;
            this.tabPage47.Text = "定制需求";
            this.tabPage47.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkAreaDingZhiNoAuthByChuZhi
            // 
            this.checkBox_ParkAreaDingZhiNoAuthByChuZhi.AutoSize = true;
            this.checkBox_ParkAreaDingZhiNoAuthByChuZhi.Location = new System.Drawing.Point(35, 29);
            this.checkBox_ParkAreaDingZhiNoAuthByChuZhi.Name = "checkBox_ParkAreaDingZhiNoAuthByChuZhi";
            this.checkBox_ParkAreaDingZhiNoAuthByChuZhi.Size = new System.Drawing.Size(408, 29);
            this.checkBox_ParkAreaDingZhiNoAuthByChuZhi.TabIndex = 10;
            this.checkBox_ParkAreaDingZhiNoAuthByChuZhi.Text = "地库A车位满则储值车不允许从地面入口进场";
            this.checkBox_ParkAreaDingZhiNoAuthByChuZhi.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tabControl4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(914, 688);
            this.panel6.TabIndex = 5;
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage9);
            this.tabControl4.Controls.Add(this.tabPage31);
            this.tabControl4.Controls.Add(this.tabPage12);
            this.tabControl4.Controls.Add(this.tabPage13);
            this.tabControl4.Controls.Add(this.tabPage21);
            this.tabControl4.Controls.Add(this.tabPage22);
            this.tabControl4.Controls.Add(this.tabPage27);
            this.tabControl4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tabControl4.Location = new System.Drawing.Point(14, 12);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(858, 663);
            this.tabControl4.TabIndex = 15;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox104);
            this.tabPage9.Controls.Add(this.checkBox_ParkCamera_A485Open);
            this.tabPage9.Controls.Add(this.checkBox_ParkCamera_BLogOpen);
            this.tabPage9.Controls.Add(this.checkBox_ParkCamera_StopUp);
            this.tabPage9.Controls.Add(this.groupBox66);
            this.tabPage9.Controls.Add(this.groupBox65);
            this.tabPage9.Controls.Add(this.groupBox51);
            this.tabPage9.Controls.Add(this.groupBox46);
            this.tabPage9.Controls.Add(this.groupBox44);
            this.tabPage9.Controls.Add(this.groupBox4);
            this.tabPage9.Location = new System.Drawing.Point(4, 33);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(850, 626);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.Text = "相机参数";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox104
            // 
            this.groupBox104.Controls.Add(this.checkBox_ParkCameraReConnectOpen);
            this.groupBox104.Location = new System.Drawing.Point(16, 408);
            this.groupBox104.Name = "groupBox104";
            this.groupBox104.Size = new System.Drawing.Size(504, 86);
            this.groupBox104.TabIndex = 26;
            this.groupBox104.TabStop = false;
            this.groupBox104.Text = "重连设置";
            // 
            // checkBox_ParkCameraReConnectOpen
            // 
            this.checkBox_ParkCameraReConnectOpen.AutoSize = true;
            this.checkBox_ParkCameraReConnectOpen.Checked = true;
            this.checkBox_ParkCameraReConnectOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraReConnectOpen.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraReConnectOpen.ForeColor = System.Drawing.Color.Blue;
            this.checkBox_ParkCameraReConnectOpen.Location = new System.Drawing.Point(35, 40);
            this.checkBox_ParkCameraReConnectOpen.Name = "checkBox_ParkCameraReConnectOpen";
            this.checkBox_ParkCameraReConnectOpen.Size = new System.Drawing.Size(410, 29);
            this.checkBox_ParkCameraReConnectOpen.TabIndex = 8;
            this.checkBox_ParkCameraReConnectOpen.Text = "启动相机自动重连(每20秒检测一次连接状态)";
            this.checkBox_ParkCameraReConnectOpen.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkCamera_A485Open
            // 
            this.checkBox_ParkCamera_A485Open.AutoSize = true;
            this.checkBox_ParkCamera_A485Open.Checked = true;
            this.checkBox_ParkCamera_A485Open.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCamera_A485Open.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCamera_A485Open.Location = new System.Drawing.Point(526, 576);
            this.checkBox_ParkCamera_A485Open.Name = "checkBox_ParkCamera_A485Open";
            this.checkBox_ParkCamera_A485Open.Size = new System.Drawing.Size(199, 29);
            this.checkBox_ParkCamera_A485Open.TabIndex = 25;
            this.checkBox_ParkCamera_A485Open.Text = "开启A相机透传回调";
            this.checkBox_ParkCamera_A485Open.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkCamera_BLogOpen
            // 
            this.checkBox_ParkCamera_BLogOpen.AutoSize = true;
            this.checkBox_ParkCamera_BLogOpen.Checked = true;
            this.checkBox_ParkCamera_BLogOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCamera_BLogOpen.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCamera_BLogOpen.Location = new System.Drawing.Point(526, 543);
            this.checkBox_ParkCamera_BLogOpen.Name = "checkBox_ParkCamera_BLogOpen";
            this.checkBox_ParkCamera_BLogOpen.Size = new System.Drawing.Size(160, 29);
            this.checkBox_ParkCamera_BLogOpen.TabIndex = 24;
            this.checkBox_ParkCamera_BLogOpen.Text = "开启B相机日志";
            this.checkBox_ParkCamera_BLogOpen.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkCamera_StopUp
            // 
            this.checkBox_ParkCamera_StopUp.AutoSize = true;
            this.checkBox_ParkCamera_StopUp.Checked = true;
            this.checkBox_ParkCamera_StopUp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCamera_StopUp.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCamera_StopUp.Location = new System.Drawing.Point(526, 507);
            this.checkBox_ParkCamera_StopUp.Name = "checkBox_ParkCamera_StopUp";
            this.checkBox_ParkCamera_StopUp.Size = new System.Drawing.Size(198, 29);
            this.checkBox_ParkCamera_StopUp.TabIndex = 23;
            this.checkBox_ParkCamera_StopUp.Text = "关闭B相机断网续传";
            this.checkBox_ParkCamera_StopUp.UseVisualStyleBackColor = true;
            // 
            // groupBox66
            // 
            this.groupBox66.Controls.Add(this.ParkCamera_DownWhiteCar_Time);
            this.groupBox66.Controls.Add(this.label54);
            this.groupBox66.Controls.Add(this.label53);
            this.groupBox66.Controls.Add(this.checkBox_ParkCamera_DownWhiteCar);
            this.groupBox66.Location = new System.Drawing.Point(526, 244);
            this.groupBox66.Name = "groupBox66";
            this.groupBox66.Size = new System.Drawing.Size(314, 246);
            this.groupBox66.TabIndex = 22;
            this.groupBox66.TabStop = false;
            this.groupBox66.Text = "下载白名单";
            // 
            // ParkCamera_DownWhiteCar_Time
            // 
            this.ParkCamera_DownWhiteCar_Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.ParkCamera_DownWhiteCar_Time.Location = new System.Drawing.Point(124, 89);
            this.ParkCamera_DownWhiteCar_Time.Name = "ParkCamera_DownWhiteCar_Time";
            this.ParkCamera_DownWhiteCar_Time.ShowUpDown = true;
            this.ParkCamera_DownWhiteCar_Time.Size = new System.Drawing.Size(119, 32);
            this.ParkCamera_DownWhiteCar_Time.TabIndex = 25;
            this.ParkCamera_DownWhiteCar_Time.Value = new System.DateTime(2022, 5, 13, 0, 0, 0, 0);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(14, 93);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(107, 25);
            this.label54.TabIndex = 24;
            this.label54.Text = "下载时间：";
            // 
            // label53
            // 
            this.label53.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label53.ForeColor = System.Drawing.Color.Red;
            this.label53.Location = new System.Drawing.Point(15, 145);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(285, 99);
            this.label53.TabIndex = 23;
            this.label53.Text = "1.每次启动软件时会自动下载当天更新\r\n   的月卡车牌\r\n2.若要下载全部车牌，请设置每天xx点开始下载,默认每天0点开始下载全部车牌";
            // 
            // checkBox_ParkCamera_DownWhiteCar
            // 
            this.checkBox_ParkCamera_DownWhiteCar.AutoSize = true;
            this.checkBox_ParkCamera_DownWhiteCar.Checked = true;
            this.checkBox_ParkCamera_DownWhiteCar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCamera_DownWhiteCar.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCamera_DownWhiteCar.Location = new System.Drawing.Point(19, 41);
            this.checkBox_ParkCamera_DownWhiteCar.Name = "checkBox_ParkCamera_DownWhiteCar";
            this.checkBox_ParkCamera_DownWhiteCar.Size = new System.Drawing.Size(224, 29);
            this.checkBox_ParkCamera_DownWhiteCar.TabIndex = 22;
            this.checkBox_ParkCamera_DownWhiteCar.Text = "自动下载白名单至相机";
            this.checkBox_ParkCamera_DownWhiteCar.UseVisualStyleBackColor = true;
            // 
            // groupBox65
            // 
            this.groupBox65.Controls.Add(this.checkBox_ParkCameraCarColorOpen);
            this.groupBox65.Location = new System.Drawing.Point(435, 155);
            this.groupBox65.Name = "groupBox65";
            this.groupBox65.Size = new System.Drawing.Size(405, 82);
            this.groupBox65.TabIndex = 20;
            this.groupBox65.TabStop = false;
            this.groupBox65.Text = "识别车身颜色和品牌";
            // 
            // checkBox_ParkCameraCarColorOpen
            // 
            this.checkBox_ParkCameraCarColorOpen.AutoSize = true;
            this.checkBox_ParkCameraCarColorOpen.Checked = true;
            this.checkBox_ParkCameraCarColorOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraCarColorOpen.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraCarColorOpen.Location = new System.Drawing.Point(35, 32);
            this.checkBox_ParkCameraCarColorOpen.Name = "checkBox_ParkCameraCarColorOpen";
            this.checkBox_ParkCameraCarColorOpen.Size = new System.Drawing.Size(217, 29);
            this.checkBox_ParkCameraCarColorOpen.TabIndex = 10;
            this.checkBox_ParkCameraCarColorOpen.Text = "开启识别(仅大华相机)";
            this.checkBox_ParkCameraCarColorOpen.UseVisualStyleBackColor = true;
            // 
            // groupBox51
            // 
            this.groupBox51.Controls.Add(this.checkBox_ParkPanelEncryption);
            this.groupBox51.Controls.Add(this.checkBox_ParkCameraEncryption);
            this.groupBox51.Location = new System.Drawing.Point(435, 11);
            this.groupBox51.Name = "groupBox51";
            this.groupBox51.Size = new System.Drawing.Size(405, 124);
            this.groupBox51.TabIndex = 19;
            this.groupBox51.TabStop = false;
            this.groupBox51.Text = "加密设置";
            // 
            // checkBox_ParkPanelEncryption
            // 
            this.checkBox_ParkPanelEncryption.AutoSize = true;
            this.checkBox_ParkPanelEncryption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkPanelEncryption.Location = new System.Drawing.Point(35, 81);
            this.checkBox_ParkPanelEncryption.Name = "checkBox_ParkPanelEncryption";
            this.checkBox_ParkPanelEncryption.Size = new System.Drawing.Size(205, 29);
            this.checkBox_ParkPanelEncryption.TabIndex = 9;
            this.checkBox_ParkPanelEncryption.Text = "是否开启控制板加密";
            this.checkBox_ParkPanelEncryption.UseVisualStyleBackColor = true;
            this.checkBox_ParkPanelEncryption.CheckedChanged += new System.EventHandler(this.checkBox_ParkPanelEncryption_CheckedChanged);
            // 
            // checkBox_ParkCameraEncryption
            // 
            this.checkBox_ParkCameraEncryption.AutoSize = true;
            this.checkBox_ParkCameraEncryption.Checked = true;
            this.checkBox_ParkCameraEncryption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraEncryption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraEncryption.Location = new System.Drawing.Point(35, 40);
            this.checkBox_ParkCameraEncryption.Name = "checkBox_ParkCameraEncryption";
            this.checkBox_ParkCameraEncryption.Size = new System.Drawing.Size(262, 29);
            this.checkBox_ParkCameraEncryption.TabIndex = 8;
            this.checkBox_ParkCameraEncryption.Text = "是否开启相机和显示屏加密";
            this.checkBox_ParkCameraEncryption.UseVisualStyleBackColor = true;
            this.checkBox_ParkCameraEncryption.CheckedChanged += new System.EventHandler(this.checkBox_ParkCameraEncryption_CheckedChanged);
            // 
            // groupBox46
            // 
            this.groupBox46.Controls.Add(this.checkBox_ParkCameraTwoCheckOnlyTime);
            this.groupBox46.Controls.Add(this.label20);
            this.groupBox46.Controls.Add(this.checkBox_ParkCameraTwoCheckTime);
            this.groupBox46.Controls.Add(this.checkBox_ParkCameraTwoCheck);
            this.groupBox46.Location = new System.Drawing.Point(14, 244);
            this.groupBox46.Name = "groupBox46";
            this.groupBox46.Size = new System.Drawing.Size(506, 156);
            this.groupBox46.TabIndex = 18;
            this.groupBox46.TabStop = false;
            this.groupBox46.Text = "同一通道相同车牌屏蔽";
            // 
            // checkBox_ParkCameraTwoCheckOnlyTime
            // 
            this.checkBox_ParkCameraTwoCheckOnlyTime.AutoSize = true;
            this.checkBox_ParkCameraTwoCheckOnlyTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraTwoCheckOnlyTime.Location = new System.Drawing.Point(35, 108);
            this.checkBox_ParkCameraTwoCheckOnlyTime.Name = "checkBox_ParkCameraTwoCheckOnlyTime";
            this.checkBox_ParkCameraTwoCheckOnlyTime.Size = new System.Drawing.Size(267, 29);
            this.checkBox_ParkCameraTwoCheckOnlyTime.TabIndex = 15;
            this.checkBox_ParkCameraTwoCheckOnlyTime.Text = "不判断车牌,仅判断时间间隔";
            this.checkBox_ParkCameraTwoCheckOnlyTime.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label20.Location = new System.Drawing.Point(113, 67);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(378, 25);
            this.label20.TabIndex = 14;
            this.label20.Text = "秒内,丢弃第二次识别的相同、相似车牌号码";
            // 
            // checkBox_ParkCameraTwoCheckTime
            // 
            this.checkBox_ParkCameraTwoCheckTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraTwoCheckTime.Location = new System.Drawing.Point(36, 65);
            this.checkBox_ParkCameraTwoCheckTime.Name = "checkBox_ParkCameraTwoCheckTime";
            this.checkBox_ParkCameraTwoCheckTime.Size = new System.Drawing.Size(71, 32);
            this.checkBox_ParkCameraTwoCheckTime.TabIndex = 13;
            this.checkBox_ParkCameraTwoCheckTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // checkBox_ParkCameraTwoCheck
            // 
            this.checkBox_ParkCameraTwoCheck.AutoSize = true;
            this.checkBox_ParkCameraTwoCheck.Checked = true;
            this.checkBox_ParkCameraTwoCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraTwoCheck.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraTwoCheck.Location = new System.Drawing.Point(36, 30);
            this.checkBox_ParkCameraTwoCheck.Name = "checkBox_ParkCameraTwoCheck";
            this.checkBox_ParkCameraTwoCheck.Size = new System.Drawing.Size(362, 29);
            this.checkBox_ParkCameraTwoCheck.TabIndex = 12;
            this.checkBox_ParkCameraTwoCheck.Text = "同一车道,以第一次识别的车牌号码为主";
            this.checkBox_ParkCameraTwoCheck.UseVisualStyleBackColor = true;
            // 
            // groupBox44
            // 
            this.groupBox44.Controls.Add(this.checkBox_ParkCameraOffineGet);
            this.groupBox44.Controls.Add(this.checkBox_ParkCameraOffineCheckByC);
            this.groupBox44.Location = new System.Drawing.Point(14, 103);
            this.groupBox44.Name = "groupBox44";
            this.groupBox44.Size = new System.Drawing.Size(405, 134);
            this.groupBox44.TabIndex = 16;
            this.groupBox44.TabStop = false;
            this.groupBox44.Text = "脱机设置";
            // 
            // checkBox_ParkCameraOffineGet
            // 
            this.checkBox_ParkCameraOffineGet.AutoSize = true;
            this.checkBox_ParkCameraOffineGet.Checked = true;
            this.checkBox_ParkCameraOffineGet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraOffineGet.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraOffineGet.Location = new System.Drawing.Point(35, 74);
            this.checkBox_ParkCameraOffineGet.Name = "checkBox_ParkCameraOffineGet";
            this.checkBox_ParkCameraOffineGet.Size = new System.Drawing.Size(318, 29);
            this.checkBox_ParkCameraOffineGet.TabIndex = 11;
            this.checkBox_ParkCameraOffineGet.Text = "自动提取脱机记录(仅限AB款相机)";
            this.checkBox_ParkCameraOffineGet.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkCameraOffineCheckByC
            // 
            this.checkBox_ParkCameraOffineCheckByC.AutoSize = true;
            this.checkBox_ParkCameraOffineCheckByC.Checked = true;
            this.checkBox_ParkCameraOffineCheckByC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraOffineCheckByC.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraOffineCheckByC.Location = new System.Drawing.Point(35, 32);
            this.checkBox_ParkCameraOffineCheckByC.Name = "checkBox_ParkCameraOffineCheckByC";
            this.checkBox_ParkCameraOffineCheckByC.Size = new System.Drawing.Size(218, 29);
            this.checkBox_ParkCameraOffineCheckByC.TabIndex = 10;
            this.checkBox_ParkCameraOffineCheckByC.Text = "C款相机开启脱机检查";
            this.checkBox_ParkCameraOffineCheckByC.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox_ParkCameraAutoSet);
            this.groupBox4.Location = new System.Drawing.Point(14, 11);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(405, 86);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "屏显设置";
            // 
            // checkBox_ParkCameraAutoSet
            // 
            this.checkBox_ParkCameraAutoSet.AutoSize = true;
            this.checkBox_ParkCameraAutoSet.Checked = true;
            this.checkBox_ParkCameraAutoSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraAutoSet.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraAutoSet.Location = new System.Drawing.Point(35, 40);
            this.checkBox_ParkCameraAutoSet.Name = "checkBox_ParkCameraAutoSet";
            this.checkBox_ParkCameraAutoSet.Size = new System.Drawing.Size(319, 29);
            this.checkBox_ParkCameraAutoSet.TabIndex = 8;
            this.checkBox_ParkCameraAutoSet.Text = "相机自动设置波特率以及屏显协议";
            this.checkBox_ParkCameraAutoSet.UseVisualStyleBackColor = true;
            // 
            // tabPage31
            // 
            this.tabPage31.Controls.Add(this.groupBox97);
            this.tabPage31.Controls.Add(this.groupBox87);
            this.tabPage31.Controls.Add(this.groupBox45);
            this.tabPage31.Location = new System.Drawing.Point(4, 33);
            this.tabPage31.Name = "tabPage31";
            this.tabPage31.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage31.Size = new System.Drawing.Size(850, 626);
            this.tabPage31.TabIndex = 6;
            this.tabPage31.Text = "相机IO设置";
            this.tabPage31.UseVisualStyleBackColor = true;
            // 
            // groupBox97
            // 
            this.groupBox97.Controls.Add(this.ParkCamera_BackCarOpen);
            this.groupBox97.Controls.Add(this.label92);
            this.groupBox97.Controls.Add(this.label55);
            this.groupBox97.Controls.Add(this.checkBox_ParkCamera_AutoDel);
            this.groupBox97.Controls.Add(this.label52);
            this.groupBox97.Controls.Add(this.ParkCamera_ShutDownTime);
            this.groupBox97.Controls.Add(this.checkBox_ParkCamera_ShutDown);
            this.groupBox97.Location = new System.Drawing.Point(53, 234);
            this.groupBox97.Name = "groupBox97";
            this.groupBox97.Size = new System.Drawing.Size(771, 170);
            this.groupBox97.TabIndex = 20;
            this.groupBox97.TabStop = false;
            this.groupBox97.Text = "出入口掉头倒车监控(接地感线监控)";
            // 
            // ParkCamera_BackCarOpen
            // 
            this.ParkCamera_BackCarOpen.AutoSize = true;
            this.ParkCamera_BackCarOpen.Checked = true;
            this.ParkCamera_BackCarOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ParkCamera_BackCarOpen.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.ParkCamera_BackCarOpen.ForeColor = System.Drawing.Color.Blue;
            this.ParkCamera_BackCarOpen.Location = new System.Drawing.Point(35, 46);
            this.ParkCamera_BackCarOpen.Name = "ParkCamera_BackCarOpen";
            this.ParkCamera_BackCarOpen.Size = new System.Drawing.Size(262, 29);
            this.ParkCamera_BackCarOpen.TabIndex = 33;
            this.ParkCamera_BackCarOpen.Text = "监控掉头车辆功能是否开启";
            this.ParkCamera_BackCarOpen.UseVisualStyleBackColor = true;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.ForeColor = System.Drawing.Color.Red;
            this.label92.Location = new System.Drawing.Point(32, 127);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(611, 25);
            this.label92.TabIndex = 32;
            this.label92.Text = "注意：自动落闸功能严禁随意开启,如果地感故障,落闸可能会砸车！！！";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.Black;
            this.label55.Location = new System.Drawing.Point(423, 46);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(145, 25);
            this.label55.TabIndex = 30;
            this.label55.Text = "掉头处理时间：";
            // 
            // checkBox_ParkCamera_AutoDel
            // 
            this.checkBox_ParkCamera_AutoDel.AutoSize = true;
            this.checkBox_ParkCamera_AutoDel.Checked = true;
            this.checkBox_ParkCamera_AutoDel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCamera_AutoDel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCamera_AutoDel.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkCamera_AutoDel.Location = new System.Drawing.Point(403, 84);
            this.checkBox_ParkCamera_AutoDel.Name = "checkBox_ParkCamera_AutoDel";
            this.checkBox_ParkCamera_AutoDel.Size = new System.Drawing.Size(281, 29);
            this.checkBox_ParkCamera_AutoDel.TabIndex = 29;
            this.checkBox_ParkCamera_AutoDel.Text = "入口掉头车辆自动删入场记录";
            this.checkBox_ParkCamera_AutoDel.UseVisualStyleBackColor = true;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.Color.Black;
            this.label52.Location = new System.Drawing.Point(671, 44);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(31, 25);
            this.label52.TabIndex = 28;
            this.label52.Text = "秒";
            // 
            // ParkCamera_ShutDownTime
            // 
            this.ParkCamera_ShutDownTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.ParkCamera_ShutDownTime.Location = new System.Drawing.Point(584, 41);
            this.ParkCamera_ShutDownTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.ParkCamera_ShutDownTime.Name = "ParkCamera_ShutDownTime";
            this.ParkCamera_ShutDownTime.Size = new System.Drawing.Size(81, 32);
            this.ParkCamera_ShutDownTime.TabIndex = 27;
            this.ParkCamera_ShutDownTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // checkBox_ParkCamera_ShutDown
            // 
            this.checkBox_ParkCamera_ShutDown.AutoSize = true;
            this.checkBox_ParkCamera_ShutDown.Checked = true;
            this.checkBox_ParkCamera_ShutDown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCamera_ShutDown.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCamera_ShutDown.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkCamera_ShutDown.Location = new System.Drawing.Point(35, 86);
            this.checkBox_ParkCamera_ShutDown.Name = "checkBox_ParkCamera_ShutDown";
            this.checkBox_ParkCamera_ShutDown.Size = new System.Drawing.Size(224, 29);
            this.checkBox_ParkCamera_ShutDown.TabIndex = 26;
            this.checkBox_ParkCamera_ShutDown.Text = "掉头车辆是否自动落闸";
            this.checkBox_ParkCamera_ShutDown.UseVisualStyleBackColor = true;
            // 
            // groupBox87
            // 
            this.groupBox87.Controls.Add(this.label72);
            this.groupBox87.Controls.Add(this.label73);
            this.groupBox87.Controls.Add(this.label71);
            this.groupBox87.Location = new System.Drawing.Point(53, 438);
            this.groupBox87.Name = "groupBox87";
            this.groupBox87.Size = new System.Drawing.Size(771, 171);
            this.groupBox87.TabIndex = 19;
            this.groupBox87.TabStop = false;
            this.groupBox87.Text = "接线说明";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label72.Location = new System.Drawing.Point(31, 85);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(610, 25);
            this.label72.TabIndex = 33;
            this.label72.Text = "B款相机：地感信号接IO1,开关闸信号接IO2,如果只有一个端口,就接IO1";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label73.Location = new System.Drawing.Point(31, 125);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(611, 25);
            this.label73.TabIndex = 32;
            this.label73.Text = "C款相机：地感信号接IO1,开关闸信号接IO2,如果只有一个端口,就接IO1";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.ForeColor = System.Drawing.Color.Red;
            this.label71.Location = new System.Drawing.Point(31, 46);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(611, 25);
            this.label71.TabIndex = 31;
            this.label71.Text = "A款相机：开关闸信号接IO1,地感信号接IO2,如果只有一个端口,就接IO1";
            // 
            // groupBox45
            // 
            this.groupBox45.Controls.Add(this.checkBox_ParkCameraListeningAutoInOut);
            this.groupBox45.Controls.Add(this.checkBox_ParkCameraListeningPayFormClickOK);
            this.groupBox45.Controls.Add(this.label74);
            this.groupBox45.Controls.Add(this.checkBox_ParkCameraListeningClickOK);
            this.groupBox45.Controls.Add(this.checkBox_ParkCameraListeningOpenGate);
            this.groupBox45.Controls.Add(this.checkBox_ParkCameraListeningDiGan);
            this.groupBox45.Location = new System.Drawing.Point(53, 22);
            this.groupBox45.Name = "groupBox45";
            this.groupBox45.Size = new System.Drawing.Size(771, 199);
            this.groupBox45.TabIndex = 18;
            this.groupBox45.TabStop = false;
            this.groupBox45.Text = "相机输入输出";
            // 
            // checkBox_ParkCameraListeningAutoInOut
            // 
            this.checkBox_ParkCameraListeningAutoInOut.AutoSize = true;
            this.checkBox_ParkCameraListeningAutoInOut.Checked = true;
            this.checkBox_ParkCameraListeningAutoInOut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraListeningAutoInOut.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraListeningAutoInOut.Location = new System.Drawing.Point(403, 73);
            this.checkBox_ParkCameraListeningAutoInOut.Name = "checkBox_ParkCameraListeningAutoInOut";
            this.checkBox_ParkCameraListeningAutoInOut.Size = new System.Drawing.Size(262, 29);
            this.checkBox_ParkCameraListeningAutoInOut.TabIndex = 30;
            this.checkBox_ParkCameraListeningAutoInOut.Text = "遥控信号生成虚拟车牌进出";
            this.checkBox_ParkCameraListeningAutoInOut.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkCameraListeningPayFormClickOK
            // 
            this.checkBox_ParkCameraListeningPayFormClickOK.AutoSize = true;
            this.checkBox_ParkCameraListeningPayFormClickOK.Checked = true;
            this.checkBox_ParkCameraListeningPayFormClickOK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraListeningPayFormClickOK.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraListeningPayFormClickOK.Location = new System.Drawing.Point(403, 111);
            this.checkBox_ParkCameraListeningPayFormClickOK.Name = "checkBox_ParkCameraListeningPayFormClickOK";
            this.checkBox_ParkCameraListeningPayFormClickOK.Size = new System.Drawing.Size(324, 29);
            this.checkBox_ParkCameraListeningPayFormClickOK.TabIndex = 29;
            this.checkBox_ParkCameraListeningPayFormClickOK.Text = "监控遥控开闸信号,触发收费框确认";
            this.checkBox_ParkCameraListeningPayFormClickOK.UseVisualStyleBackColor = true;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.Color.Red;
            this.label74.Location = new System.Drawing.Point(31, 159);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(606, 25);
            this.label74.TabIndex = 28;
            this.label74.Text = "如果相机只有一个输入端口,监控地感和监控开关闸只能使用一个！！！";
            // 
            // checkBox_ParkCameraListeningClickOK
            // 
            this.checkBox_ParkCameraListeningClickOK.AutoSize = true;
            this.checkBox_ParkCameraListeningClickOK.Checked = true;
            this.checkBox_ParkCameraListeningClickOK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraListeningClickOK.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraListeningClickOK.Location = new System.Drawing.Point(35, 111);
            this.checkBox_ParkCameraListeningClickOK.Name = "checkBox_ParkCameraListeningClickOK";
            this.checkBox_ParkCameraListeningClickOK.Size = new System.Drawing.Size(343, 29);
            this.checkBox_ParkCameraListeningClickOK.TabIndex = 12;
            this.checkBox_ParkCameraListeningClickOK.Text = "监控遥控开闸信号,触发进场弹窗确认";
            this.checkBox_ParkCameraListeningClickOK.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkCameraListeningOpenGate
            // 
            this.checkBox_ParkCameraListeningOpenGate.AutoSize = true;
            this.checkBox_ParkCameraListeningOpenGate.Checked = true;
            this.checkBox_ParkCameraListeningOpenGate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraListeningOpenGate.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraListeningOpenGate.Location = new System.Drawing.Point(35, 72);
            this.checkBox_ParkCameraListeningOpenGate.Name = "checkBox_ParkCameraListeningOpenGate";
            this.checkBox_ParkCameraListeningOpenGate.Size = new System.Drawing.Size(343, 29);
            this.checkBox_ParkCameraListeningOpenGate.TabIndex = 11;
            this.checkBox_ParkCameraListeningOpenGate.Text = "监控所有开闸信号,自动记录异常开闸";
            this.checkBox_ParkCameraListeningOpenGate.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkCameraListeningDiGan
            // 
            this.checkBox_ParkCameraListeningDiGan.AutoSize = true;
            this.checkBox_ParkCameraListeningDiGan.Checked = true;
            this.checkBox_ParkCameraListeningDiGan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkCameraListeningDiGan.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkCameraListeningDiGan.Location = new System.Drawing.Point(35, 32);
            this.checkBox_ParkCameraListeningDiGan.Name = "checkBox_ParkCameraListeningDiGan";
            this.checkBox_ParkCameraListeningDiGan.Size = new System.Drawing.Size(457, 29);
            this.checkBox_ParkCameraListeningDiGan.TabIndex = 10;
            this.checkBox_ParkCameraListeningDiGan.Text = "ABC款相机监控地感信号,无信号时无牌车禁止入场";
            this.checkBox_ParkCameraListeningDiGan.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.label49);
            this.tabPage12.Controls.Add(this.numeric_ParkCameraVideoDay);
            this.tabPage12.Controls.Add(this.label48);
            this.tabPage12.Controls.Add(this.skinButton1);
            this.tabPage12.Controls.Add(this.textBox_ParkCameraVideoDir);
            this.tabPage12.Controls.Add(this.label35);
            this.tabPage12.Controls.Add(this.numeric_ParkCameraVideoTime);
            this.tabPage12.Controls.Add(this.label34);
            this.tabPage12.Controls.Add(this.label31);
            this.tabPage12.Controls.Add(this.checkBox__ParkCameraVideoByPlate);
            this.tabPage12.Location = new System.Drawing.Point(4, 33);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(850, 626);
            this.tabPage12.TabIndex = 1;
            this.tabPage12.Text = "视频录制";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(304, 133);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(142, 25);
            this.label49.TabIndex = 18;
            this.label49.Text = "天,0则永久保存";
            // 
            // numeric_ParkCameraVideoDay
            // 
            this.numeric_ParkCameraVideoDay.Location = new System.Drawing.Point(175, 131);
            this.numeric_ParkCameraVideoDay.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numeric_ParkCameraVideoDay.Name = "numeric_ParkCameraVideoDay";
            this.numeric_ParkCameraVideoDay.Size = new System.Drawing.Size(120, 32);
            this.numeric_ParkCameraVideoDay.TabIndex = 17;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(34, 133);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(126, 25);
            this.label48.TabIndex = 16;
            this.label48.Text = "视频保存时长";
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
            this.skinButton1.Location = new System.Drawing.Point(661, 27);
            this.skinButton1.MouseBack = null;
            this.skinButton1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
}
    }
}
