/*
 * Builds entry and exit screen line editors, the lane grid, and voice and display option controls.
 */
using Park_common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace Park_manage.park.led
{
    public partial class Form_LED : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Each entry show-time checkbox shares one CheckedChanged handler, and each exit one
        /// shares another.
        /// </summary>
        private void InitializeComponentPart2()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tabPage3.Controls.Add(this.checkBox_showTimeIn2);
            this.tabPage3.Controls.Add(this.checkBox_showTimeIn1);
            this.tabPage3.Controls.Add(this.comboBox_in_color4);
            this.tabPage3.Controls.Add(this.comboBox_in_color3);
            this.tabPage3.Controls.Add(this.comboBox_in_color2);
            this.tabPage3.Controls.Add(this.comboBox_in_color1);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.textBox_in_text4);
            this.tabPage3.Controls.Add(this.textBox_in_text3);
            this.tabPage3.Controls.Add(this.textBox_in_text2);
            this.tabPage3.Controls.Add(this.textBox_in_text1);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Location = new System.Drawing.Point(4, 33);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(843, 259);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "默认入口信息";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // checkBox_showTimeIn4
            // 
            this.checkBox_showTimeIn4.AutoSize = true;
            this.checkBox_showTimeIn4.Location = new System.Drawing.Point(691, 158);
            this.checkBox_showTimeIn4.Name = "checkBox_showTimeIn4";
            this.checkBox_showTimeIn4.Size = new System.Drawing.Size(148, 29);
            this.checkBox_showTimeIn4.TabIndex = 35;
            this.checkBox_showTimeIn4.Text = "是否显示时间";
            this.checkBox_showTimeIn4.UseVisualStyleBackColor = true;
            this.checkBox_showTimeIn4.CheckedChanged += new System.EventHandler(this.checkBox_showTimeIn1_CheckedChanged);
            // 
            // checkBox_showTimeIn3
            // 
            this.checkBox_showTimeIn3.AutoSize = true;
            this.checkBox_showTimeIn3.Location = new System.Drawing.Point(691, 117);
            this.checkBox_showTimeIn3.Name = "checkBox_showTimeIn3";
            this.checkBox_showTimeIn3.Size = new System.Drawing.Size(148, 29);
            this.checkBox_showTimeIn3.TabIndex = 34;
            this.checkBox_showTimeIn3.Text = "是否显示时间";
            this.checkBox_showTimeIn3.UseVisualStyleBackColor = true;
            this.checkBox_showTimeIn3.CheckedChanged += new System.EventHandler(this.checkBox_showTimeIn1_CheckedChanged);
            // 
            // checkBox_showTimeIn2
            // 
            this.checkBox_showTimeIn2.AutoSize = true;
            this.checkBox_showTimeIn2.Location = new System.Drawing.Point(691, 76);
            this.checkBox_showTimeIn2.Name = "checkBox_showTimeIn2";
            this.checkBox_showTimeIn2.Size = new System.Drawing.Size(148, 29);
            this.checkBox_showTimeIn2.TabIndex = 33;
            this.checkBox_showTimeIn2.Text = "是否显示时间";
            this.checkBox_showTimeIn2.UseVisualStyleBackColor = true;
            this.checkBox_showTimeIn2.CheckedChanged += new System.EventHandler(this.checkBox_showTimeIn1_CheckedChanged);
            // 
            // checkBox_showTimeIn1
            // 
            this.checkBox_showTimeIn1.AutoSize = true;
            this.checkBox_showTimeIn1.Location = new System.Drawing.Point(691, 34);
            this.checkBox_showTimeIn1.Name = "checkBox_showTimeIn1";
            this.checkBox_showTimeIn1.Size = new System.Drawing.Size(148, 29);
            this.checkBox_showTimeIn1.TabIndex = 32;
            this.checkBox_showTimeIn1.Text = "是否显示时间";
            this.checkBox_showTimeIn1.UseVisualStyleBackColor = true;
            this.checkBox_showTimeIn1.CheckedChanged += new System.EventHandler(this.checkBox_showTimeIn1_CheckedChanged);
            // 
            // comboBox_in_color4
            // 
            this.comboBox_in_color4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_in_color4.FormattingEnabled = true;
            this.comboBox_in_color4.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_in_color4.Location = new System.Drawing.Point(555, 156);
            this.comboBox_in_color4.Name = "comboBox_in_color4";
            this.comboBox_in_color4.Size = new System.Drawing.Size(121, 32);
            this.comboBox_in_color4.TabIndex = 31;
            // 
            // comboBox_in_color3
            // 
            this.comboBox_in_color3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_in_color3.FormattingEnabled = true;
            this.comboBox_in_color3.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_in_color3.Location = new System.Drawing.Point(555, 115);
            this.comboBox_in_color3.Name = "comboBox_in_color3";
            this.comboBox_in_color3.Size = new System.Drawing.Size(121, 32);
            this.comboBox_in_color3.TabIndex = 30;
            // 
            // comboBox_in_color2
            // 
            this.comboBox_in_color2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_in_color2.FormattingEnabled = true;
            this.comboBox_in_color2.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_in_color2.Location = new System.Drawing.Point(555, 74);
            this.comboBox_in_color2.Name = "comboBox_in_color2";
            this.comboBox_in_color2.Size = new System.Drawing.Size(121, 32);
            this.comboBox_in_color2.TabIndex = 29;
            // 
            // comboBox_in_color1
            // 
            this.comboBox_in_color1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_in_color1.FormattingEnabled = true;
            this.comboBox_in_color1.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_in_color1.Location = new System.Drawing.Point(555, 32);
            this.comboBox_in_color1.Name = "comboBox_in_color1";
            this.comboBox_in_color1.Size = new System.Drawing.Size(121, 32);
            this.comboBox_in_color1.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(491, 159);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 25);
            this.label5.TabIndex = 27;
            this.label5.Text = "颜色";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(491, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 25);
            this.label6.TabIndex = 26;
            this.label6.Text = "颜色";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(491, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 25);
            this.label7.TabIndex = 25;
            this.label7.Text = "颜色";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(491, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 25);
            this.label8.TabIndex = 24;
            this.label8.Text = "颜色";
            // 
            // textBox_in_text4
            // 
            this.textBox_in_text4.Location = new System.Drawing.Point(122, 156);
            this.textBox_in_text4.Name = "textBox_in_text4";
            this.textBox_in_text4.Size = new System.Drawing.Size(353, 32);
            this.textBox_in_text4.TabIndex = 23;
            // 
            // textBox_in_text3
            // 
            this.textBox_in_text3.Location = new System.Drawing.Point(122, 115);
            this.textBox_in_text3.Name = "textBox_in_text3";
            this.textBox_in_text3.Size = new System.Drawing.Size(353, 32);
            this.textBox_in_text3.TabIndex = 22;
            // 
            // textBox_in_text2
            // 
            this.textBox_in_text2.Location = new System.Drawing.Point(122, 74);
            this.textBox_in_text2.Name = "textBox_in_text2";
            this.textBox_in_text2.Size = new System.Drawing.Size(353, 32);
            this.textBox_in_text2.TabIndex = 21;
            // 
            // textBox_in_text1
            // 
            this.textBox_in_text1.Location = new System.Drawing.Point(122, 32);
            this.textBox_in_text1.Name = "textBox_in_text1";
            this.textBox_in_text1.Size = new System.Drawing.Size(353, 32);
            this.textBox_in_text1.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 25);
            this.label4.TabIndex = 19;
            this.label4.Text = "第四行";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 25);
            this.label3.TabIndex = 18;
            this.label3.Text = "第三行";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 25);
            this.label2.TabIndex = 17;
            this.label2.Text = "第二行";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 25);
            this.label1.TabIndex = 16;
            this.label1.Text = "第一行";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.checkBox_showTimeOut4);
            this.tabPage4.Controls.Add(this.checkBox_showTimeOut3);
            this.tabPage4.Controls.Add(this.checkBox_showTimeOut2);
            this.tabPage4.Controls.Add(this.checkBox_showTimeOut1);
            this.tabPage4.Controls.Add(this.comboBox_out_color4);
            this.tabPage4.Controls.Add(this.comboBox_out_color3);
            this.tabPage4.Controls.Add(this.comboBox_out_color2);
            this.tabPage4.Controls.Add(this.comboBox_out_color1);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.textBox_out_text4);
            this.tabPage4.Controls.Add(this.textBox_out_text3);
            this.tabPage4.Controls.Add(this.textBox_out_text2);
            this.tabPage4.Controls.Add(this.textBox_out_text1);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Location = new System.Drawing.Point(4, 33);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(843, 259);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "默认出口信息";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // checkBox_showTimeOut4
            // 
            this.checkBox_showTimeOut4.AutoSize = true;
            this.checkBox_showTimeOut4.Location = new System.Drawing.Point(691, 158);
            this.checkBox_showTimeOut4.Name = "checkBox_showTimeOut4";
            this.checkBox_showTimeOut4.Size = new System.Drawing.Size(148, 29);
            this.checkBox_showTimeOut4.TabIndex = 51;
            this.checkBox_showTimeOut4.Text = "是否显示时间";
            this.checkBox_showTimeOut4.UseVisualStyleBackColor = true;
            this.checkBox_showTimeOut4.CheckedChanged += new System.EventHandler(this.checkBox_showTimeOut1_CheckedChanged);
            // 
            // checkBox_showTimeOut3
            // 
            this.checkBox_showTimeOut3.AutoSize = true;
            this.checkBox_showTimeOut3.Location = new System.Drawing.Point(691, 117);
            this.checkBox_showTimeOut3.Name = "checkBox_showTimeOut3";
            this.checkBox_showTimeOut3.Size = new System.Drawing.Size(148, 29);
            this.checkBox_showTimeOut3.TabIndex = 50;
            this.checkBox_showTimeOut3.Text = "是否显示时间";
            this.checkBox_showTimeOut3.UseVisualStyleBackColor = true;
            this.checkBox_showTimeOut3.CheckedChanged += new System.EventHandler(this.checkBox_showTimeOut1_CheckedChanged);
            // 
            // checkBox_showTimeOut2
            // 
            this.checkBox_showTimeOut2.AutoSize = true;
            this.checkBox_showTimeOut2.Location = new System.Drawing.Point(691, 76);
            this.checkBox_showTimeOut2.Name = "checkBox_showTimeOut2";
            this.checkBox_showTimeOut2.Size = new System.Drawing.Size(148, 29);
            this.checkBox_showTimeOut2.TabIndex = 49;
            this.checkBox_showTimeOut2.Text = "是否显示时间";
            this.checkBox_showTimeOut2.UseVisualStyleBackColor = true;
            this.checkBox_showTimeOut2.CheckedChanged += new System.EventHandler(this.checkBox_showTimeOut1_CheckedChanged);
            // 
            // checkBox_showTimeOut1
            // 
            this.checkBox_showTimeOut1.AutoSize = true;
            this.checkBox_showTimeOut1.Location = new System.Drawing.Point(691, 34);
            this.checkBox_showTimeOut1.Name = "checkBox_showTimeOut1";
            this.checkBox_showTimeOut1.Size = new System.Drawing.Size(148, 29);
            this.checkBox_showTimeOut1.TabIndex = 48;
            this.checkBox_showTimeOut1.Text = "是否显示时间";
            this.checkBox_showTimeOut1.UseVisualStyleBackColor = true;
            this.checkBox_showTimeOut1.CheckedChanged += new System.EventHandler(this.checkBox_showTimeOut1_CheckedChanged);
            // 
            // comboBox_out_color4
            // 
            this.comboBox_out_color4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_out_color4.FormattingEnabled = true;
            this.comboBox_out_color4.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_out_color4.Location = new System.Drawing.Point(555, 156);
            this.comboBox_out_color4.Name = "comboBox_out_color4";
            this.comboBox_out_color4.Size = new System.Drawing.Size(121, 32);
            this.comboBox_out_color4.TabIndex = 47;
            // 
            // comboBox_out_color3
            // 
            this.comboBox_out_color3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_out_color3.FormattingEnabled = true;
            this.comboBox_out_color3.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_out_color3.Location = new System.Drawing.Point(555, 115);
            this.comboBox_out_color3.Name = "comboBox_out_color3";
            this.comboBox_out_color3.Size = new System.Drawing.Size(121, 32);
            this.comboBox_out_color3.TabIndex = 46;
            // 
            // comboBox_out_color2
            // 
            this.comboBox_out_color2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_out_color2.FormattingEnabled = true;
            this.comboBox_out_color2.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_out_color2.Location = new System.Drawing.Point(555, 74);
            this.comboBox_out_color2.Name = "comboBox_out_color2";
            this.comboBox_out_color2.Size = new System.Drawing.Size(121, 32);
            this.comboBox_out_color2.TabIndex = 45;
            // 
            // comboBox_out_color1
            // 
            this.comboBox_out_color1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_out_color1.FormattingEnabled = true;
            this.comboBox_out_color1.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_out_color1.Location = new System.Drawing.Point(555, 32);
            this.comboBox_out_color1.Name = "comboBox_out_color1";
            this.comboBox_out_color1.Size = new System.Drawing.Size(121, 32);
            this.comboBox_out_color1.TabIndex = 44;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(491, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 25);
            this.label9.TabIndex = 43;
            this.label9.Text = "颜色";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(491, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 25);
            this.label10.TabIndex = 42;
            this.label10.Text = "颜色";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(491, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 25);
            this.label11.TabIndex = 41;
            this.label11.Text = "颜色";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(491, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 25);
            this.label12.TabIndex = 40;
            this.label12.Text = "颜色";
            // 
            // textBox_out_text4
            // 
            this.textBox_out_text4.Location = new System.Drawing.Point(122, 156);
            this.textBox_out_text4.Name = "textBox_out_text4";
            this.textBox_out_text4.Size = new System.Drawing.Size(353, 32);
            this.textBox_out_text4.TabIndex = 39;
            // 
            // textBox_out_text3
            // 
            this.textBox_out_text3.Location = new System.Drawing.Point(122, 115);
            this.textBox_out_text3.Name = "textBox_out_text3";
            this.textBox_out_text3.Size = new System.Drawing.Size(353, 32);
            this.textBox_out_text3.TabIndex = 38;
            // 
            // textBox_out_text2
            // 
            this.textBox_out_text2.Location = new System.Drawing.Point(122, 74);
            this.textBox_out_text2.Name = "textBox_out_text2";
            this.textBox_out_text2.Size = new System.Drawing.Size(353, 32);
            this.textBox_out_text2.TabIndex = 37;
            // 
            // textBox_out_text1
            // 
            this.textBox_out_text1.Location = new System.Drawing.Point(122, 32);
            this.textBox_out_text1.Name = "textBox_out_text1";
            this.textBox_out_text1.Size = new System.Drawing.Size(353, 32);
            this.textBox_out_text1.TabIndex = 36;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(34, 159);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 25);
            this.label13.TabIndex = 35;
            this.label13.Text = "第四行";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(34, 118);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 25);
            this.label14.TabIndex = 34;
            this.label14.Text = "第三行";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(34, 77);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 25);
            this.label15.TabIndex = 33;
            this.label15.Text = "第二行";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(34, 35);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 25);
            this.label16.TabIndex = 32;
            this.label16.Text = "第一行";
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.comboBox_in_color8);
            this.tabPage13.Controls.Add(this.comboBox_in_color7);
            this.tabPage13.Controls.Add(this.comboBox_in_color6);
            this.tabPage13.Controls.Add(this.comboBox_in_color5);
            this.tabPage13.Controls.Add(this.label99);
            this.tabPage13.Controls.Add(this.label100);
            this.tabPage13.Controls.Add(this.label101);
            this.tabPage13.Controls.Add(this.label102);
            this.tabPage13.Controls.Add(this.textBox_in_text8);
            this.tabPage13.Controls.Add(this.textBox_in_text7);
            this.tabPage13.Controls.Add(this.textBox_in_text6);
            this.tabPage13.Controls.Add(this.textBox_in_text5);
            this.tabPage13.Controls.Add(this.label103);
            this.tabPage13.Controls.Add(this.label104);
            this.tabPage13.Controls.Add(this.label105);
            this.tabPage13.Controls.Add(this.label106);
            this.tabPage13.Location = new System.Drawing.Point(4, 33);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(843, 259);
            this.tabPage13.TabIndex = 2;
            this.tabPage13.Text = "8行屏入口5-8行";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // comboBox_in_color8
            // 
            this.comboBox_in_color8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_in_color8.FormattingEnabled = true;
            this.comboBox_in_color8.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_in_color8.Location = new System.Drawing.Point(593, 156);
            this.comboBox_in_color8.Name = "comboBox_in_color8";
            this.comboBox_in_color8.Size = new System.Drawing.Size(121, 32);
            this.comboBox_in_color8.TabIndex = 47;
            // 
            // comboBox_in_color7
            // 
            this.comboBox_in_color7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_in_color7.FormattingEnabled = true;
            this.comboBox_in_color7.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_in_color7.Location = new System.Drawing.Point(593, 115);
            this.comboBox_in_color7.Name = "comboBox_in_color7";
            this.comboBox_in_color7.Size = new System.Drawing.Size(121, 32);
            this.comboBox_in_color7.TabIndex = 46;
            // 
            // comboBox_in_color6
            // 
            this.comboBox_in_color6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_in_color6.FormattingEnabled = true;
            this.comboBox_in_color6.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_in_color6.Location = new System.Drawing.Point(593, 74);
            this.comboBox_in_color6.Name = "comboBox_in_color6";
            this.comboBox_in_color6.Size = new System.Drawing.Size(121, 32);
            this.comboBox_in_color6.TabIndex = 45;
            // 
            // comboBox_in_color5
            // 
            this.comboBox_in_color5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_in_color5.FormattingEnabled = true;
            this.comboBox_in_color5.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_in_color5.Location = new System.Drawing.Point(593, 32);
            this.comboBox_in_color5.Name = "comboBox_in_color5";
            this.comboBox_in_color5.Size = new System.Drawing.Size(121, 32);
            this.comboBox_in_color5.TabIndex = 44;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(529, 159);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(50, 25);
            this.label99.TabIndex = 43;
            this.label99.Text = "颜色";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(529, 118);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(50, 25);
            this.label100.TabIndex = 42;
            this.label100.Text = "颜色";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(529, 77);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(50, 25);
            this.label101.TabIndex = 41;
            this.label101.Text = "颜色";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(529, 35);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(50, 25);
            this.label102.TabIndex = 40;
            this.label102.Text = "颜色";
            // 
            // textBox_in_text8
            // 
            this.textBox_in_text8.Location = new System.Drawing.Point(160, 156);
            this.textBox_in_text8.Name = "textBox_in_text8";
            this.textBox_in_text8.Size = new System.Drawing.Size(353, 32);
            this.textBox_in_text8.TabIndex = 39;
            // 
            // textBox_in_text7
            // 
            this.textBox_in_text7.Location = new System.Drawing.Point(160, 115);
            this.textBox_in_text7.Name = "textBox_in_text7";
            this.textBox_in_text7.Size = new System.Drawing.Size(353, 32);
            this.textBox_in_text7.TabIndex = 38;
            // 
            // textBox_in_text6
            // 
            this.textBox_in_text6.Location = new System.Drawing.Point(160, 74);
            this.textBox_in_text6.Name = "textBox_in_text6";
            this.textBox_in_text6.Size = new System.Drawing.Size(353, 32);
            this.textBox_in_text6.TabIndex = 37;
            // 
            // textBox_in_text5
            // 
            this.textBox_in_text5.Location = new System.Drawing.Point(160, 32);
            this.textBox_in_text5.Name = "textBox_in_text5";
            this.textBox_in_text5.Size = new System.Drawing.Size(353, 32);
            this.textBox_in_text5.TabIndex = 36;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(72, 159);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(69, 25);
            this.label103.TabIndex = 35;
            this.label103.Text = "第八行";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(72, 118);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(69, 25);
            this.label104.TabIndex = 34;
            this.label104.Text = "第七行";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(72, 77);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(69, 25);
            this.label105.TabIndex = 33;
            this.label105.Text = "第六行";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(72, 35);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(69, 25);
            this.label106.TabIndex = 32;
            this.label106.Text = "第五行";
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.comboBox_out_color8);
            this.tabPage14.Controls.Add(this.comboBox_out_color7);
            this.tabPage14.Controls.Add(this.comboBox_out_color6);
            this.tabPage14.Controls.Add(this.comboBox_out_color5);
            this.tabPage14.Controls.Add(this.label107);
            this.tabPage14.Controls.Add(this.label108);
            this.tabPage14.Controls.Add(this.label109);
            this.tabPage14.Controls.Add(this.label110);
            this.tabPage14.Controls.Add(this.textBox_out_text8);
            this.tabPage14.Controls.Add(this.textBox_out_text7);
            this.tabPage14.Controls.Add(this.textBox_out_text6);
            this.tabPage14.Controls.Add(this.textBox_out_text5);
            this.tabPage14.Controls.Add(this.label111);
            this.tabPage14.Controls.Add(this.label112);
            this.tabPage14.Controls.Add(this.label113);
            this.tabPage14.Controls.Add(this.label114);
            this.tabPage14.Location = new System.Drawing.Point(4, 33);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(843, 259);
            this.tabPage14.TabIndex = 3;
            this.tabPage14.Text = "8行屏出口5-8行";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // comboBox_out_color8
            // 
            this.comboBox_out_color8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_out_color8.FormattingEnabled = true;
            this.comboBox_out_color8.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_out_color8.Location = new System.Drawing.Point(607, 165);
            this.comboBox_out_color8.Name = "comboBox_out_color8";
            this.comboBox_out_color8.Size = new System.Drawing.Size(121, 32);
            this.comboBox_out_color8.TabIndex = 63;
            // 
            // comboBox_out_color7
            // 
            this.comboBox_out_color7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_out_color7.FormattingEnabled = true;
            this.comboBox_out_color7.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_out_color7.Location = new System.Drawing.Point(607, 124);
            this.comboBox_out_color7.Name = "comboBox_out_color7";
            this.comboBox_out_color7.Size = new System.Drawing.Size(121, 32);
            this.comboBox_out_color7.TabIndex = 62;
            // 
            // comboBox_out_color6
            // 
            this.comboBox_out_color6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_out_color6.FormattingEnabled = true;
            this.comboBox_out_color6.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_out_color6.Location = new System.Drawing.Point(607, 83);
            this.comboBox_out_color6.Name = "comboBox_out_color6";
            this.comboBox_out_color6.Size = new System.Drawing.Size(121, 32);
            this.comboBox_out_color6.TabIndex = 61;
            // 
            // comboBox_out_color5
            // 
            this.comboBox_out_color5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_out_color5.FormattingEnabled = true;
            this.comboBox_out_color5.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "黄色",
            "彩色"});
            this.comboBox_out_color5.Location = new System.Drawing.Point(607, 41);
            this.comboBox_out_color5.Name = "comboBox_out_color5";
            this.comboBox_out_color5.Size = new System.Drawing.Size(121, 32);
            this.comboBox_out_color5.TabIndex = 60;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(543, 168);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(50, 25);
            this.label107.TabIndex = 59;
            this.label107.Text = "颜色";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(543, 127);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(50, 25);
            this.label108.TabIndex = 58;
            this.label108.Text = "颜色";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(543, 86);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(50, 25);
            this.label109.TabIndex = 57;
            this.label109.Text = "颜色";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(543, 44);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(50, 25);
            this.label110.TabIndex = 56;
            this.label110.Text = "颜色";
            // 
            // textBox_out_text8
            // 
            this.textBox_out_text8.Location = new System.Drawing.Point(174, 165);
            this.textBox_out_text8.Name = "textBox_out_text8";
            this.textBox_out_text8.Size = new System.Drawing.Size(353, 32);
            this.textBox_out_text8.TabIndex = 55;
            // 
            // textBox_out_text7
            // 
            this.textBox_out_text7.Location = new System.Drawing.Point(174, 124);
            this.textBox_out_text7.Name = "textBox_out_text7";
            this.textBox_out_text7.Size = new System.Drawing.Size(353, 32);
            this.textBox_out_text7.TabIndex = 54;
            // 
            // textBox_out_text6
            // 
            this.textBox_out_text6.Location = new System.Drawing.Point(174, 83);
            this.textBox_out_text6.Name = "textBox_out_text6";
            this.textBox_out_text6.Size = new System.Drawing.Size(353, 32);
            this.textBox_out_text6.TabIndex = 53;
            // 
            // textBox_out_text5
            // 
            this.textBox_out_text5.Location = new System.Drawing.Point(174, 41);
            this.textBox_out_text5.Name = "textBox_out_text5";
            this.textBox_out_text5.Size = new System.Drawing.Size(353, 32);
            this.textBox_out_text5.TabIndex = 52;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(86, 168);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(69, 25);
            this.label111.TabIndex = 51;
            this.label111.Text = "第八行";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(86, 127);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(69, 25);
            this.label112.TabIndex = 50;
            this.label112.Text = "第七行";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(86, 86);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(69, 25);
            this.label113.TabIndex = 49;
            this.label113.Text = "第六行";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(86, 44);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(69, 25);
            this.label114.TabIndex = 48;
            this.label114.Text = "第五行";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(397, 604);
            this.panel1.TabIndex = 2;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.LookAndFeel.SkinName = "Office 2007 Blue";
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl1.Size = new System.Drawing.Size(397, 604);
            this.gridControl1.TabIndex = 9;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.Row.Options.UseTextOptions = true;
            this.gridView1.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView1.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "编号";
            this.gridColumn6.FieldName = "id";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "车道名称";
            this.gridColumn1.FieldName = "cName";
            this.gridColumn1.MinWidth = 100;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "显示屏信息";
            this.gridColumn2.FieldName = "ledStr";
            this.gridColumn2.MinWidth = 100;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "cIOType";
            this.gridColumn3.FieldName = "cIOType";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AppearanceReadOnly.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit1.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AutoHeight = false;
            serializableAppearanceObject1.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject1.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject1.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            serializableAppearanceObject2.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject2.Options.UseBackColor = true;
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject3.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject3.Options.UseBackColor = true;
            serializableAppearanceObject3.Options.UseFont = true;
            serializableAppearanceObject5.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject5.Options.UseBackColor = true;
            serializableAppearanceObject5.Options.UseFont = true;
            serializableAppearanceObject6.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject6.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject6.Options.UseBackColor = true;
            serializableAppearanceObject6.Options.UseFont = true;
            serializableAppearanceObject6.Options.UseForeColor = true;
            serializableAppearanceObject7.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject7.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject7.Options.UseBackColor = true;
            serializableAppearanceObject7.Options.UseFont = true;
            serializableAppearanceObject7.Options.UseForeColor = true;
            serializableAppearanceObject8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject8.Options.UseFont = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "分配权限", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "修改", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, true)});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit1.LookAndFeel.SkinName = "Office 2007 Blue";
            this.repositoryItemButtonEdit1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 33);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1260, 610);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "语音/余位显示屏设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numeric_ParkLED_showInParkCount);
            this.groupBox4.Controls.Add(this.label76);
            this.groupBox4.Controls.Add(this.numeric_ParkLED_QrCodeShowTime);
            this.groupBox4.Controls.Add(this.label77);
            this.groupBox4.Controls.Add(this.numeric_ParkLED_showSpaceCount);
            this.groupBox4.Controls.Add(this.label38);
            this.groupBox4.Controls.Add(this.numeric_ParkLED_DisplayFreeTime);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.panel2);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Location = new System.Drawing.Point(590, 252);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(554, 280);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "其他设置";
            // 
            // numeric_ParkLED_showInParkCount
            // 
            this.numeric_ParkLED_showInParkCount.AutoSize = true;
            this.numeric_ParkLED_showInParkCount.Location = new System.Drawing.Point(256, 199);
            this.numeric_ParkLED_showInParkCount.Name = "numeric_ParkLED_showInParkCount";
            this.numeric_ParkLED_showInParkCount.Size = new System.Drawing.Size(262, 29);
            this.numeric_ParkLED_showInParkCount.TabIndex = 13;
            this.numeric_ParkLED_showInParkCount.Text = "入口屏是否显示在场车辆数";
            this.numeric_ParkLED_showInParkCount.UseVisualStyleBackColor = true;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(339, 155);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(50, 25);
            this.label76.TabIndex = 12;
            this.label76.Text = "秒钟";
            // 
            // numeric_ParkLED_QrCodeShowTime
            // 
            this.numeric_ParkLED_QrCodeShowTime.Location = new System.Drawing.Point(238, 153);
            this.numeric_ParkLED_QrCodeShowTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numeric_ParkLED_QrCodeShowTime.Name = "numeric_ParkLED_QrCodeShowTime";
            this.numeric_ParkLED_QrCodeShowTime.Size = new System.Drawing.Size(95, 32);
            this.numeric_ParkLED_QrCodeShowTime.TabIndex = 11;
            this.numeric_ParkLED_QrCodeShowTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(27, 155);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(202, 25);
            this.label77.TabIndex = 10;
            this.label77.Text = "动态二维码的显示时长";
            // 
            // numeric_ParkLED_showSpaceCount
            // 
            this.numeric_ParkLED_showSpaceCount.AutoSize = true;
            this.numeric_ParkLED_showSpaceCount.Location = new System.Drawing.Point(32, 199);
            this.numeric_ParkLED_showSpaceCount.Name = "numeric_ParkLED_showSpaceCount";
            this.numeric_ParkLED_showSpaceCount.Size = new System.Drawing.Size(205, 29);
            this.numeric_ParkLED_showSpaceCount.TabIndex = 9;
            this.numeric_ParkLED_showSpaceCount.Text = "入口屏是否显示余位";
            this.numeric_ParkLED_showSpaceCount.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(339, 105);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(50, 25);
            this.label38.TabIndex = 8;
            this.label38.Text = "秒钟";
            // 
            // numeric_ParkLED_DisplayFreeTime
            // 
            this.numeric_ParkLED_DisplayFreeTime.Location = new System.Drawing.Point(238, 103);
            this.numeric_ParkLED_DisplayFreeTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numeric_ParkLED_DisplayFreeTime.Name = "numeric_ParkLED_DisplayFreeTime";
            this.numeric_ParkLED_DisplayFreeTime.Size = new System.Drawing.Size(95, 32);
            this.numeric_ParkLED_DisplayFreeTime.TabIndex = 7;
            this.numeric_ParkLED_DisplayFreeTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(27, 105);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(202, 25);
            this.label37.TabIndex = 6;
            this.label37.Text = "车辆进出信息显示时长";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton_areaNoFix);
            this.panel2.Controls.Add(this.radioButton_areaFix);
            this.panel2.Location = new System.Drawing.Point(179, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(318, 47);
            this.panel2.TabIndex = 4;
            // 
            // radioButton_areaNoFix
            // 
            this.radioButton_areaNoFix.AutoSize = true;
            this.radioButton_areaNoFix.Location = new System.Drawing.Point(140, 9);
            this.radioButton_areaNoFix.Name = "radioButton_areaNoFix";
            this.radioButton_areaNoFix.Size = new System.Drawing.Size(90, 29);
            this.radioButton_areaNoFix.TabIndex = 7;
            this.radioButton_areaNoFix.Text = "不统计";
            this.radioButton_areaNoFix.UseVisualStyleBackColor = true;
            // 
            // radioButton_areaFix
            // 
            this.radioButton_areaFix.AutoSize = true;
            this.radioButton_areaFix.Checked = true;
            this.radioButton_areaFix.Location = new System.Drawing.Point(8, 9);
            this.radioButton_areaFix.Name = "radioButton_areaFix";
            this.radioButton_areaFix.Size = new System.Drawing.Size(71, 29);
            this.radioButton_areaFix.TabIndex = 6;
            this.radioButton_areaFix.TabStop = true;
            this.radioButton_areaFix.Text = "统计";
            this.radioButton_areaFix.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(27, 49);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(107, 25);
            this.label36.TabIndex = 3;
            this.label36.Text = "固定车余位";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_ParkLED_ShowPersonName);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_Computer);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_FixValidTime);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_Park_0Yuan);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_Park_ParkHour);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.numeric_ParkFix_remainDay);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_OutPark_BalanceVoice);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_InPark_BalanceVoice);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_Park_AuthName);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_OutPark_NoPlate);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_InPark_NoPlate);
            this.groupBox3.Controls.Add(this.checkBox_ParkVoice_InPark_NoHYGL);
            this.groupBox3.Location = new System.Drawing.Point(8, 252);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(552, 334);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "语音播报设置";
            // 
            // checkBox_ParkVoice_Computer
            // 
            this.checkBox_ParkVoice_Computer.AutoSize = true;
            this.checkBox_ParkVoice_Computer.Location = new System.Drawing.Point(316, 240);
            this.checkBox_ParkVoice_Computer.Name = "checkBox_ParkVoice_Computer";
            this.checkBox_ParkVoice_Computer.Size = new System.Drawing.Size(148, 29);
            this.checkBox_ParkVoice_Computer.TabIndex = 12;
            this.checkBox_ParkVoice_Computer.Text = "电脑播报语音";
            this.checkBox_ParkVoice_Computer.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkVoice_FixValidTime
            // 
            this.checkBox_ParkVoice_FixValidTime.AutoSize = true;
            this.checkBox_ParkVoice_FixValidTime.Location = new System.Drawing.Point(23, 240);
            this.checkBox_ParkVoice_FixValidTime.Name = "checkBox_ParkVoice_FixValidTime";
            this.checkBox_ParkVoice_FixValidTime.Size = new System.Drawing.Size(186, 29);
            this.checkBox_ParkVoice_FixValidTime.TabIndex = 11;
            this.checkBox_ParkVoice_FixValidTime.Text = "月租车播报有效期";
            this.checkBox_ParkVoice_FixValidTime.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkVoice_Park_0Yuan
            // 
            this.checkBox_ParkVoice_Park_0Yuan.AutoSize = true;
            this.checkBox_ParkVoice_Park_0Yuan.Location = new System.Drawing.Point(316, 115);
            this.checkBox_ParkVoice_Park_0Yuan.Name = "checkBox_ParkVoice_Park_0Yuan";
            this.checkBox_ParkVoice_Park_0Yuan.Size = new System.Drawing.Size(178, 29);
            this.checkBox_ParkVoice_Park_0Yuan.TabIndex = 10;
            this.checkBox_ParkVoice_Park_0Yuan.Text = "是否播报缴费0元";
            this.checkBox_ParkVoice_Park_0Yuan.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkVoice_Park_ParkHour
            // 
            this.checkBox_ParkVoice_Park_ParkHour.AutoSize = true;
            this.checkBox_ParkVoice_Park_ParkHour.Location = new System.Drawing.Point(316, 153);
            this.checkBox_ParkVoice_Park_ParkHour.Name = "checkBox_ParkVoice_Park_ParkHour";
            this.checkBox_ParkVoice_Park_ParkHour.Size = new System.Drawing.Size(186, 29);
            this.checkBox_ParkVoice_Park_ParkHour.TabIndex = 9;
            this.checkBox_ParkVoice_Park_ParkHour.Text = "出场播报停车时长";
            this.checkBox_ParkVoice_Park_ParkHour.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(279, 200);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(107, 25);
            this.label41.TabIndex = 8;
            this.label41.Text = "天开始提示";
            // 
            // numeric_ParkFix_remainDay
            // 
            this.numeric_ParkFix_remainDay.Location = new System.Drawing.Point(190, 198);
            this.numeric_ParkFix_remainDay.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numeric_ParkFix_remainDay.Name = "numeric_ParkFix_remainDay";
            this.numeric_ParkFix_remainDay.Size = new System.Drawing.Size(83, 32);
            this.numeric_ParkFix_remainDay.TabIndex = 7;
            this.numeric_ParkFix_remainDay.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(20, 200);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(164, 25);
            this.label42.TabIndex = 6;
            this.label42.Text = "月租车有效期剩余";
            // 
            // checkBox_ParkVoice_OutPark_BalanceVoice
            // 
            this.checkBox_ParkVoice_OutPark_BalanceVoice.AutoSize = true;
            this.checkBox_ParkVoice_OutPark_BalanceVoice.Location = new System.Drawing.Point(23, 153);
            this.checkBox_ParkVoice_OutPark_BalanceVoice.Name = "checkBox_ParkVoice_OutPark_BalanceVoice";
            this.checkBox_ParkVoice_OutPark_BalanceVoice.Size = new System.Drawing.Size(278, 29);
            this.checkBox_ParkVoice_OutPark_BalanceVoice.TabIndex = 5;
            this.checkBox_ParkVoice_OutPark_BalanceVoice.Text = "储值/时车出场播报余额/时长";
            this.checkBox_ParkVoice_OutPark_BalanceVoice.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkVoice_InPark_BalanceVoice
            // 
            this.checkBox_ParkVoice_InPark_BalanceVoice.AutoSize = true;
            this.checkBox_ParkVoice_InPark_BalanceVoice.Location = new System.Drawing.Point(23, 115);
            this.checkBox_ParkVoice_InPark_BalanceVoice.Name = "checkBox_ParkVoice_InPark_BalanceVoice";
            this.checkBox_ParkVoice_InPark_BalanceVoice.Size = new System.Drawing.Size(278, 29);
            this.checkBox_ParkVoice_InPark_BalanceVoice.TabIndex = 4;
            this.checkBox_ParkVoice_InPark_BalanceVoice.Text = "储值/时车入场播报余额/时长";
            this.checkBox_ParkVoice_InPark_BalanceVoice.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkVoice_Park_AuthName
            // 
            this.checkBox_ParkVoice_Park_AuthName.AutoSize = true;
            this.checkBox_ParkVoice_Park_AuthName.Location = new System.Drawing.Point(316, 80);
            this.checkBox_ParkVoice_Park_AuthName.Name = "checkBox_ParkVoice_Park_AuthName";
            this.checkBox_ParkVoice_Park_AuthName.Size = new System.Drawing.Size(186, 29);
            this.checkBox_ParkVoice_Park_AuthName.TabIndex = 3;
            this.checkBox_ParkVoice_Park_AuthName.Text = "是否播报车辆类型";
            this.checkBox_ParkVoice_Park_AuthName.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkVoice_OutPark_NoPlate
            // 
            this.checkBox_ParkVoice_OutPark_NoPlate.AutoSize = true;
            this.checkBox_ParkVoice_OutPark_NoPlate.Location = new System.Drawing.Point(23, 80);
            this.checkBox_ParkVoice_OutPark_NoPlate.Name = "checkBox_ParkVoice_OutPark_NoPlate";
            this.checkBox_ParkVoice_OutPark_NoPlate.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkVoice_OutPark_NoPlate.TabIndex = 2;
            this.checkBox_ParkVoice_OutPark_NoPlate.Text = "出场不播报车牌";
            this.checkBox_ParkVoice_OutPark_NoPlate.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkVoice_InPark_NoPlate
            // 
            this.checkBox_ParkVoice_InPark_NoPlate.AutoSize = true;
            this.checkBox_ParkVoice_InPark_NoPlate.Location = new System.Drawing.Point(316, 45);
            this.checkBox_ParkVoice_InPark_NoPlate.Name = "checkBox_ParkVoice_InPark_NoPlate";
            this.checkBox_ParkVoice_InPark_NoPlate.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkVoice_InPark_NoPlate.TabIndex = 1;
            this.checkBox_ParkVoice_InPark_NoPlate.Text = "入场不播报车牌";
            this.checkBox_ParkVoice_InPark_NoPlate.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkVoice_InPark_NoHYGL
            // 
            this.checkBox_ParkVoice_InPark_NoHYGL.AutoSize = true;
            this.checkBox_ParkVoice_InPark_NoHYGL.Location = new System.Drawing.Point(23, 45);
            this.checkBox_ParkVoice_InPark_NoHYGL.Name = "checkBox_ParkVoice_InPark_NoHYGL";
            this.checkBox_ParkVoice_InPark_NoHYGL.Size = new System.Drawing.Size(205, 29);
            this.checkBox_ParkVoice_InPark_NoHYGL.TabIndex = 0;
            this.checkBox_ParkVoice_InPark_NoHYGL.Text = "入场不播报欢迎光临";
            this.checkBox_ParkVoice_InPark_NoHYGL.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.dtp_EndDateHMS_Night);
            this.groupBox2.Controls.Add(this.dtp_BeginDateHMS_Night);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.checkBox_ParkVoice_AutoVoiceSize);
            this.groupBox2.Controls.Add(this.comboBox_ParkVoice_outSize);
            this.groupBox2.Controls.Add(this.comboBox_ParkVoice_inSize);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.dtp_EndDateHMS_Day);
            this.groupBox2.Controls.Add(this.dtp_BeginDateHMS_Day);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Location = new System.Drawing.Point(590, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(554, 240);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "语音音量";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(27, 156);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(50, 25);
            this.label40.TabIndex = 112;
        }
    }
}
