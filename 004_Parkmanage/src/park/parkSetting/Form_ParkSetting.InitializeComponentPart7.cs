/*
 * Sets positions, captions, default selections and change handlers for the settings controls on
 * unauthorized fixed cars, ledger cars, stored-value cars and off-peak cars.
 */
using Park_bill;
using Park_manage_dao;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Web;
using System.Windows.Forms;

namespace Park_manage.park.parkSetting
{
	public partial class Form_ParkSetting : CCWin.Skin_DevExpress
	{
        #region
        /// <summary>
        /// Radio buttons exclude each other only within the group box they are added to.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.comboBox_Fix_ParkNoAuth_ChargeStands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fix_ParkNoAuth_ChargeStands.FormattingEnabled = true;
            this.comboBox_Fix_ParkNoAuth_ChargeStands.Location = new System.Drawing.Point(264, 73);
            this.comboBox_Fix_ParkNoAuth_ChargeStands.Name = "comboBox_Fix_ParkNoAuth_ChargeStands";
            this.comboBox_Fix_ParkNoAuth_ChargeStands.Size = new System.Drawing.Size(274, 32);
            this.comboBox_Fix_ParkNoAuth_ChargeStands.TabIndex = 17;
            // 
            // radioButton_ParkFix_NoAuth_Charge3
            // 
            this.radioButton_ParkFix_NoAuth_Charge3.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_Charge3.Location = new System.Drawing.Point(73, 74);
            this.radioButton_ParkFix_NoAuth_Charge3.Name = "radioButton_ParkFix_NoAuth_Charge3";
            this.radioButton_ParkFix_NoAuth_Charge3.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_NoAuth_Charge3.TabIndex = 16;
            this.radioButton_ParkFix_NoAuth_Charge3.Text = "指定的收费标准：";
            this.radioButton_ParkFix_NoAuth_Charge3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_Charge2
            // 
            this.radioButton_ParkFix_NoAuth_Charge2.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_Charge2.Checked = true;
            this.radioButton_ParkFix_NoAuth_Charge2.Location = new System.Drawing.Point(334, 27);
            this.radioButton_ParkFix_NoAuth_Charge2.Name = "radioButton_ParkFix_NoAuth_Charge2";
            this.radioButton_ParkFix_NoAuth_Charge2.Size = new System.Drawing.Size(204, 29);
            this.radioButton_ParkFix_NoAuth_Charge2.TabIndex = 15;
            this.radioButton_ParkFix_NoAuth_Charge2.TabStop = true;
            this.radioButton_ParkFix_NoAuth_Charge2.Text = "车牌绑定的收费标准";
            this.radioButton_ParkFix_NoAuth_Charge2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_Charge1
            // 
            this.radioButton_ParkFix_NoAuth_Charge1.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_Charge1.Location = new System.Drawing.Point(73, 27);
            this.radioButton_ParkFix_NoAuth_Charge1.Name = "radioButton_ParkFix_NoAuth_Charge1";
            this.radioButton_ParkFix_NoAuth_Charge1.Size = new System.Drawing.Size(242, 29);
            this.radioButton_ParkFix_NoAuth_Charge1.TabIndex = 14;
            this.radioButton_ParkFix_NoAuth_Charge1.Text = "入场通道绑定的收费标准";
            this.radioButton_ParkFix_NoAuth_Charge1.UseVisualStyleBackColor = true;

            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.radioButton_ParkFix_NoAuth_OutPark2_Way4);
            this.groupBox29.Controls.Add(this.radioButton_ParkFix_NoAuth_OutPark2_Way3);
            this.groupBox29.Controls.Add(this.radioButton_ParkFix_NoAuth_OutPark2_Way2);
            this.groupBox29.Controls.Add(this.radioButton_ParkFix_NoAuth_OutPark2_Way1);
            this.groupBox29.Location = new System.Drawing.Point(420, 234);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(318, 180);
            this.groupBox29.TabIndex = 5;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "无权限车地库出场时";
            // 
            // radioButton_ParkFix_NoAuth_OutPark2_Way4
            // 
            this.radioButton_ParkFix_NoAuth_OutPark2_Way4.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way4.Location = new System.Drawing.Point(23, 136);
            this.radioButton_ParkFix_NoAuth_OutPark2_Way4.Name = "radioButton_ParkFix_NoAuth_OutPark2_Way4";
            this.radioButton_ParkFix_NoAuth_OutPark2_Way4.Size = new System.Drawing.Size(223, 29);
            this.radioButton_ParkFix_NoAuth_OutPark2_Way4.TabIndex = 5;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way4.Text = "弹窗确认按固定车出场";
            this.radioButton_ParkFix_NoAuth_OutPark2_Way4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_OutPark2_Way3
            // 
            this.radioButton_ParkFix_NoAuth_OutPark2_Way3.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way3.Location = new System.Drawing.Point(23, 101);
            this.radioButton_ParkFix_NoAuth_OutPark2_Way3.Name = "radioButton_ParkFix_NoAuth_OutPark2_Way3";
            this.radioButton_ParkFix_NoAuth_OutPark2_Way3.Size = new System.Drawing.Size(223, 29);
            this.radioButton_ParkFix_NoAuth_OutPark2_Way3.TabIndex = 4;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way3.Text = "弹窗确认按临时车出场";
            this.radioButton_ParkFix_NoAuth_OutPark2_Way3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_OutPark2_Way2
            // 
            this.radioButton_ParkFix_NoAuth_OutPark2_Way2.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way2.Checked = true;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way2.Location = new System.Drawing.Point(23, 66);
            this.radioButton_ParkFix_NoAuth_OutPark2_Way2.Name = "radioButton_ParkFix_NoAuth_OutPark2_Way2";
            this.radioButton_ParkFix_NoAuth_OutPark2_Way2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_NoAuth_OutPark2_Way2.TabIndex = 3;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way2.TabStop = true;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way2.Text = "拒绝出场";
            this.radioButton_ParkFix_NoAuth_OutPark2_Way2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_OutPark2_Way1
            // 
            this.radioButton_ParkFix_NoAuth_OutPark2_Way1.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way1.Location = new System.Drawing.Point(23, 31);
            this.radioButton_ParkFix_NoAuth_OutPark2_Way1.Name = "radioButton_ParkFix_NoAuth_OutPark2_Way1";
            this.radioButton_ParkFix_NoAuth_OutPark2_Way1.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_NoAuth_OutPark2_Way1.TabIndex = 2;
            this.radioButton_ParkFix_NoAuth_OutPark2_Way1.Text = "变临时车自动出场";
            this.radioButton_ParkFix_NoAuth_OutPark2_Way1.UseVisualStyleBackColor = true;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.radioButton_ParkFix_NoAuth_InPark2_Way4);
            this.groupBox28.Controls.Add(this.radioButton_ParkFix_NoAuth_InPark2_Way3);
            this.groupBox28.Controls.Add(this.radioButton_ParkFix_NoAuth_InPark2_Way2);
            this.groupBox28.Controls.Add(this.radioButton_ParkFix_NoAuth_InPark2_Way1);
            this.groupBox28.Location = new System.Drawing.Point(32, 234);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(318, 180);
            this.groupBox28.TabIndex = 4;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "无权限车地库入场时";
            // 
            // radioButton_ParkFix_NoAuth_InPark2_Way4
            // 
            this.radioButton_ParkFix_NoAuth_InPark2_Way4.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_InPark2_Way4.Location = new System.Drawing.Point(23, 136);
            this.radioButton_ParkFix_NoAuth_InPark2_Way4.Name = "radioButton_ParkFix_NoAuth_InPark2_Way4";
            this.radioButton_ParkFix_NoAuth_InPark2_Way4.Size = new System.Drawing.Size(223, 29);
            this.radioButton_ParkFix_NoAuth_InPark2_Way4.TabIndex = 5;
            this.radioButton_ParkFix_NoAuth_InPark2_Way4.Text = "弹窗确认按固定车入场";
            this.radioButton_ParkFix_NoAuth_InPark2_Way4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_InPark2_Way3
            // 
            this.radioButton_ParkFix_NoAuth_InPark2_Way3.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_InPark2_Way3.Location = new System.Drawing.Point(23, 101);
            this.radioButton_ParkFix_NoAuth_InPark2_Way3.Name = "radioButton_ParkFix_NoAuth_InPark2_Way3";
            this.radioButton_ParkFix_NoAuth_InPark2_Way3.Size = new System.Drawing.Size(223, 29);
            this.radioButton_ParkFix_NoAuth_InPark2_Way3.TabIndex = 4;
            this.radioButton_ParkFix_NoAuth_InPark2_Way3.Text = "弹窗确认按临时车入场";
            this.radioButton_ParkFix_NoAuth_InPark2_Way3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_InPark2_Way2
            // 
            this.radioButton_ParkFix_NoAuth_InPark2_Way2.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_InPark2_Way2.Checked = true;
            this.radioButton_ParkFix_NoAuth_InPark2_Way2.Location = new System.Drawing.Point(23, 66);
            this.radioButton_ParkFix_NoAuth_InPark2_Way2.Name = "radioButton_ParkFix_NoAuth_InPark2_Way2";
            this.radioButton_ParkFix_NoAuth_InPark2_Way2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_NoAuth_InPark2_Way2.TabIndex = 3;
            this.radioButton_ParkFix_NoAuth_InPark2_Way2.TabStop = true;
            this.radioButton_ParkFix_NoAuth_InPark2_Way2.Text = "拒绝入场";
            this.radioButton_ParkFix_NoAuth_InPark2_Way2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_InPark2_Way1
            // 
            this.radioButton_ParkFix_NoAuth_InPark2_Way1.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_InPark2_Way1.Location = new System.Drawing.Point(23, 31);
            this.radioButton_ParkFix_NoAuth_InPark2_Way1.Name = "radioButton_ParkFix_NoAuth_InPark2_Way1";
            this.radioButton_ParkFix_NoAuth_InPark2_Way1.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_NoAuth_InPark2_Way1.TabIndex = 2;
            this.radioButton_ParkFix_NoAuth_InPark2_Way1.Text = "变临时车自动入场";
            this.radioButton_ParkFix_NoAuth_InPark2_Way1.UseVisualStyleBackColor = true;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.radioButton_ParkFix_NoAuth_OutPark1_Way4);
            this.groupBox27.Controls.Add(this.radioButton_ParkFix_NoAuth_OutPark1_Way3);
            this.groupBox27.Controls.Add(this.radioButton_ParkFix_NoAuth_OutPark1_Way2);
            this.groupBox27.Controls.Add(this.radioButton_ParkFix_NoAuth_OutPark1_Way1);
            this.groupBox27.Location = new System.Drawing.Point(420, 35);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(318, 180);
            this.groupBox27.TabIndex = 3;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "无权限车地面出场时";
            // 
            // radioButton_ParkFix_NoAuth_OutPark1_Way4
            // 
            this.radioButton_ParkFix_NoAuth_OutPark1_Way4.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way4.Location = new System.Drawing.Point(23, 136);
            this.radioButton_ParkFix_NoAuth_OutPark1_Way4.Name = "radioButton_ParkFix_NoAuth_OutPark1_Way4";
            this.radioButton_ParkFix_NoAuth_OutPark1_Way4.Size = new System.Drawing.Size(223, 29);
            this.radioButton_ParkFix_NoAuth_OutPark1_Way4.TabIndex = 5;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way4.Text = "弹窗确认按固定车出场";
            this.radioButton_ParkFix_NoAuth_OutPark1_Way4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_OutPark1_Way3
            // 
            this.radioButton_ParkFix_NoAuth_OutPark1_Way3.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way3.Location = new System.Drawing.Point(23, 101);
            this.radioButton_ParkFix_NoAuth_OutPark1_Way3.Name = "radioButton_ParkFix_NoAuth_OutPark1_Way3";
            this.radioButton_ParkFix_NoAuth_OutPark1_Way3.Size = new System.Drawing.Size(223, 29);
            this.radioButton_ParkFix_NoAuth_OutPark1_Way3.TabIndex = 4;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way3.Text = "弹窗确认按临时车出场";
            this.radioButton_ParkFix_NoAuth_OutPark1_Way3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_OutPark1_Way2
            // 
            this.radioButton_ParkFix_NoAuth_OutPark1_Way2.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way2.Location = new System.Drawing.Point(23, 66);
            this.radioButton_ParkFix_NoAuth_OutPark1_Way2.Name = "radioButton_ParkFix_NoAuth_OutPark1_Way2";
            this.radioButton_ParkFix_NoAuth_OutPark1_Way2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_NoAuth_OutPark1_Way2.TabIndex = 3;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way2.Text = "拒绝出场";
            this.radioButton_ParkFix_NoAuth_OutPark1_Way2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_OutPark1_Way1
            // 
            this.radioButton_ParkFix_NoAuth_OutPark1_Way1.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way1.Checked = true;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way1.Location = new System.Drawing.Point(23, 31);
            this.radioButton_ParkFix_NoAuth_OutPark1_Way1.Name = "radioButton_ParkFix_NoAuth_OutPark1_Way1";
            this.radioButton_ParkFix_NoAuth_OutPark1_Way1.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_NoAuth_OutPark1_Way1.TabIndex = 2;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way1.TabStop = true;
            this.radioButton_ParkFix_NoAuth_OutPark1_Way1.Text = "变临时车自动出场";
            this.radioButton_ParkFix_NoAuth_OutPark1_Way1.UseVisualStyleBackColor = true;
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.radioButton_ParkFix_NoAuth_InPark1_Way4);
            this.groupBox26.Controls.Add(this.radioButton_ParkFix_NoAuth_InPark1_Way3);
            this.groupBox26.Controls.Add(this.radioButton_ParkFix_NoAuth_InPark1_Way2);
            this.groupBox26.Controls.Add(this.radioButton_ParkFix_NoAuth_InPark1_Way1);
            this.groupBox26.Location = new System.Drawing.Point(32, 35);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(318, 180);
            this.groupBox26.TabIndex = 2;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "无权限车地面入场时";
            // 
            // radioButton_ParkFix_NoAuth_InPark1_Way4
            // 
            this.radioButton_ParkFix_NoAuth_InPark1_Way4.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_InPark1_Way4.Location = new System.Drawing.Point(23, 136);
            this.radioButton_ParkFix_NoAuth_InPark1_Way4.Name = "radioButton_ParkFix_NoAuth_InPark1_Way4";
            this.radioButton_ParkFix_NoAuth_InPark1_Way4.Size = new System.Drawing.Size(223, 29);
            this.radioButton_ParkFix_NoAuth_InPark1_Way4.TabIndex = 5;
            this.radioButton_ParkFix_NoAuth_InPark1_Way4.Text = "弹窗确认按固定车入场";
            this.radioButton_ParkFix_NoAuth_InPark1_Way4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_InPark1_Way3
            // 
            this.radioButton_ParkFix_NoAuth_InPark1_Way3.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_InPark1_Way3.Location = new System.Drawing.Point(23, 101);
            this.radioButton_ParkFix_NoAuth_InPark1_Way3.Name = "radioButton_ParkFix_NoAuth_InPark1_Way3";
            this.radioButton_ParkFix_NoAuth_InPark1_Way3.Size = new System.Drawing.Size(223, 29);
            this.radioButton_ParkFix_NoAuth_InPark1_Way3.TabIndex = 4;
            this.radioButton_ParkFix_NoAuth_InPark1_Way3.Text = "弹窗确认按临时车入场";
            this.radioButton_ParkFix_NoAuth_InPark1_Way3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_InPark1_Way2
            // 
            this.radioButton_ParkFix_NoAuth_InPark1_Way2.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_InPark1_Way2.Location = new System.Drawing.Point(23, 66);
            this.radioButton_ParkFix_NoAuth_InPark1_Way2.Name = "radioButton_ParkFix_NoAuth_InPark1_Way2";
            this.radioButton_ParkFix_NoAuth_InPark1_Way2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_NoAuth_InPark1_Way2.TabIndex = 3;
            this.radioButton_ParkFix_NoAuth_InPark1_Way2.Text = "拒绝入场";
            this.radioButton_ParkFix_NoAuth_InPark1_Way2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_NoAuth_InPark1_Way1
            // 
            this.radioButton_ParkFix_NoAuth_InPark1_Way1.AutoSize = true;
            this.radioButton_ParkFix_NoAuth_InPark1_Way1.Checked = true;
            this.radioButton_ParkFix_NoAuth_InPark1_Way1.Location = new System.Drawing.Point(23, 31);
            this.radioButton_ParkFix_NoAuth_InPark1_Way1.Name = "radioButton_ParkFix_NoAuth_InPark1_Way1";
            this.radioButton_ParkFix_NoAuth_InPark1_Way1.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_NoAuth_InPark1_Way1.TabIndex = 2;
            this.radioButton_ParkFix_NoAuth_InPark1_Way1.TabStop = true;
            this.radioButton_ParkFix_NoAuth_InPark1_Way1.Text = "变临时车自动入场";
            this.radioButton_ParkFix_NoAuth_InPark1_Way1.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_Auth
            // 
            this.checkBox_ParkFix_Auth.AutoSize = true;
            this.checkBox_ParkFix_Auth.ForeColor = System.Drawing.Color.Green;
            this.checkBox_ParkFix_Auth.Location = new System.Drawing.Point(26, 18);
            this.checkBox_ParkFix_Auth.Name = "checkBox_ParkFix_Auth";
            this.checkBox_ParkFix_Auth.Size = new System.Drawing.Size(654, 29);
            this.checkBox_ParkFix_Auth.TabIndex = 3;
            this.checkBox_ParkFix_Auth.Text = "是否出入场检查固定车权限(如果不检查则任意固定车可自由进出任意通道)";
            this.checkBox_ParkFix_Auth.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.groupBox102);
            this.tabPage11.Controls.Add(this.groupBox88);
            this.tabPage11.Controls.Add(this.groupBox79);
            this.tabPage11.Controls.Add(this.groupBox77);
            this.tabPage11.Controls.Add(this.groupBox31);
            this.tabPage11.Controls.Add(this.groupBox64);
            this.tabPage11.Controls.Add(this.groupBox48);
            this.tabPage11.Location = new System.Drawing.Point(4, 33);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(906, 651);
            this.tabPage11.TabIndex = 4;
            this.tabPage11.Text = "固定车台账";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // groupBox102
            // 
            this.groupBox102.Controls.Add(this.checkBox_ParkFix_DingZhi_LedCarInfo);
            this.groupBox102.Controls.Add(this.checkBox_ParkFix_OutPark_LedCarInfo);
            this.groupBox102.Controls.Add(this.checkBox_ParkFix_InPark_LedCarInfo);
            this.groupBox102.Location = new System.Drawing.Point(26, 518);
            this.groupBox102.Name = "groupBox102";
            this.groupBox102.Size = new System.Drawing.Size(401, 118);
            this.groupBox102.TabIndex = 16;
            this.groupBox102.TabStop = false;
            this.groupBox102.Text = "显示屏设置(4行屏)";
            // 
            // checkBox_ParkFix_DingZhi_LedCarInfo
            // 
            this.checkBox_ParkFix_DingZhi_LedCarInfo.AutoSize = true;
            this.checkBox_ParkFix_DingZhi_LedCarInfo.Location = new System.Drawing.Point(252, 31);
            this.checkBox_ParkFix_DingZhi_LedCarInfo.Name = "checkBox_ParkFix_DingZhi_LedCarInfo";
            this.checkBox_ParkFix_DingZhi_LedCarInfo.Size = new System.Drawing.Size(121, 29);
            this.checkBox_ParkFix_DingZhi_LedCarInfo.TabIndex = 18;
            this.checkBox_ParkFix_DingZhi_LedCarInfo.Text = "定制显示1";
            this.checkBox_ParkFix_DingZhi_LedCarInfo.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_OutPark_LedCarInfo
            // 
            this.checkBox_ParkFix_OutPark_LedCarInfo.AutoSize = true;
            this.checkBox_ParkFix_OutPark_LedCarInfo.Location = new System.Drawing.Point(29, 66);
            this.checkBox_ParkFix_OutPark_LedCarInfo.Name = "checkBox_ParkFix_OutPark_LedCarInfo";
            this.checkBox_ParkFix_OutPark_LedCarInfo.Size = new System.Drawing.Size(205, 29);
            this.checkBox_ParkFix_OutPark_LedCarInfo.TabIndex = 1;
            this.checkBox_ParkFix_OutPark_LedCarInfo.Text = "出场时显示台账信息";
            this.checkBox_ParkFix_OutPark_LedCarInfo.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_InPark_LedCarInfo
            // 
            this.checkBox_ParkFix_InPark_LedCarInfo.AutoSize = true;
            this.checkBox_ParkFix_InPark_LedCarInfo.Location = new System.Drawing.Point(29, 31);
            this.checkBox_ParkFix_InPark_LedCarInfo.Name = "checkBox_ParkFix_InPark_LedCarInfo";
            this.checkBox_ParkFix_InPark_LedCarInfo.Size = new System.Drawing.Size(205, 29);
            this.checkBox_ParkFix_InPark_LedCarInfo.TabIndex = 0;
            this.checkBox_ParkFix_InPark_LedCarInfo.Text = "入场时显示台账信息";
            this.checkBox_ParkFix_InPark_LedCarInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox88
            // 
            this.groupBox88.Controls.Add(this.radioButton_ParkFix_TaiZhangCarOutWay0);
            this.groupBox88.Controls.Add(this.radioButton_ParkFix_TaiZhangCarOutWay1);
            this.groupBox88.Controls.Add(this.radioButton_ParkFix_TaiZhangCarOutWay3);
            this.groupBox88.Controls.Add(this.radioButton_ParkFix_TaiZhangCarOutWay2);
            this.groupBox88.ForeColor = System.Drawing.Color.Black;
            this.groupBox88.Location = new System.Drawing.Point(468, 182);
            this.groupBox88.Name = "groupBox88";
            this.groupBox88.Size = new System.Drawing.Size(347, 139);
            this.groupBox88.TabIndex = 15;
            this.groupBox88.TabStop = false;
            this.groupBox88.Text = "台账车辆出场";
            // 
            // radioButton_ParkFix_TaiZhangCarOutWay0
            // 
            this.radioButton_ParkFix_TaiZhangCarOutWay0.AutoSize = true;
            this.radioButton_ParkFix_TaiZhangCarOutWay0.Checked = true;
            this.radioButton_ParkFix_TaiZhangCarOutWay0.Location = new System.Drawing.Point(170, 31);
            this.radioButton_ParkFix_TaiZhangCarOutWay0.Name = "radioButton_ParkFix_TaiZhangCarOutWay0";
            this.radioButton_ParkFix_TaiZhangCarOutWay0.Size = new System.Drawing.Size(128, 29);
            this.radioButton_ParkFix_TaiZhangCarOutWay0.TabIndex = 4;
            this.radioButton_ParkFix_TaiZhangCarOutWay0.TabStop = true;
            this.radioButton_ParkFix_TaiZhangCarOutWay0.Text = "按系统处理";
            this.radioButton_ParkFix_TaiZhangCarOutWay0.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_TaiZhangCarOutWay1
            // 
            this.radioButton_ParkFix_TaiZhangCarOutWay1.AutoSize = true;
            this.radioButton_ParkFix_TaiZhangCarOutWay1.Location = new System.Drawing.Point(38, 31);
            this.radioButton_ParkFix_TaiZhangCarOutWay1.Name = "radioButton_ParkFix_TaiZhangCarOutWay1";
            this.radioButton_ParkFix_TaiZhangCarOutWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_TaiZhangCarOutWay1.TabIndex = 3;
            this.radioButton_ParkFix_TaiZhangCarOutWay1.Text = "自动出场";
            this.radioButton_ParkFix_TaiZhangCarOutWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_TaiZhangCarOutWay3
            // 
            this.radioButton_ParkFix_TaiZhangCarOutWay3.AutoSize = true;
            this.radioButton_ParkFix_TaiZhangCarOutWay3.Location = new System.Drawing.Point(38, 99);
            this.radioButton_ParkFix_TaiZhangCarOutWay3.Name = "radioButton_ParkFix_TaiZhangCarOutWay3";
            this.radioButton_ParkFix_TaiZhangCarOutWay3.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_TaiZhangCarOutWay3.TabIndex = 2;
            this.radioButton_ParkFix_TaiZhangCarOutWay3.Text = "拒绝出场";
            this.radioButton_ParkFix_TaiZhangCarOutWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_TaiZhangCarOutWay2
            // 
            this.radioButton_ParkFix_TaiZhangCarOutWay2.AutoSize = true;
            this.radioButton_ParkFix_TaiZhangCarOutWay2.Location = new System.Drawing.Point(38, 66);
            this.radioButton_ParkFix_TaiZhangCarOutWay2.Name = "radioButton_ParkFix_TaiZhangCarOutWay2";
            this.radioButton_ParkFix_TaiZhangCarOutWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_TaiZhangCarOutWay2.TabIndex = 1;
            this.radioButton_ParkFix_TaiZhangCarOutWay2.Text = "弹窗确认";
            this.radioButton_ParkFix_TaiZhangCarOutWay2.UseVisualStyleBackColor = true;
            // 
            // groupBox79
            // 
            this.groupBox79.Controls.Add(this.comboBox_paiFangDuan);
            this.groupBox79.Controls.Add(this.label64);
            this.groupBox79.Location = new System.Drawing.Point(26, 399);
            this.groupBox79.Name = "groupBox79";
            this.groupBox79.Size = new System.Drawing.Size(401, 101);
            this.groupBox79.TabIndex = 14;
            this.groupBox79.TabStop = false;
            this.groupBox79.Text = "台账车辆排放阶段(仅入场显示在弹窗里)";
            // 
            // comboBox_paiFangDuan
            // 
            this.comboBox_paiFangDuan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_paiFangDuan.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.comboBox_paiFangDuan.FormattingEnabled = true;
            this.comboBox_paiFangDuan.Items.AddRange(new object[] {
            "国6",
            "国5",
            "国4",
            "国3",
            "国2",
            "国1",
            "国0",
            "无排放阶段"});
            this.comboBox_paiFangDuan.Location = new System.Drawing.Point(149, 44);
            this.comboBox_paiFangDuan.Name = "comboBox_paiFangDuan";
            this.comboBox_paiFangDuan.Size = new System.Drawing.Size(142, 32);
            this.comboBox_paiFangDuan.TabIndex = 33;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(24, 47);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(93, 25);
            this.label64.TabIndex = 6;
            this.label64.Text = "最低阶段:";
            // 
            // groupBox77
            // 
            this.groupBox77.Controls.Add(this.checkBox_ParkFix_AutoSaveToFixPlate);
            this.groupBox77.Location = new System.Drawing.Point(468, 336);
            this.groupBox77.Name = "groupBox77";
            this.groupBox77.Size = new System.Drawing.Size(347, 101);
            this.groupBox77.TabIndex = 13;
            this.groupBox77.TabStop = false;
            this.groupBox77.Text = "小程序录入台账车辆";
            // 
            // checkBox_ParkFix_AutoSaveToFixPlate
            // 
            this.checkBox_ParkFix_AutoSaveToFixPlate.AutoSize = true;
            this.checkBox_ParkFix_AutoSaveToFixPlate.Location = new System.Drawing.Point(29, 31);
            this.checkBox_ParkFix_AutoSaveToFixPlate.Name = "checkBox_ParkFix_AutoSaveToFixPlate";
            this.checkBox_ParkFix_AutoSaveToFixPlate.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkFix_AutoSaveToFixPlate.TabIndex = 0;
            this.checkBox_ParkFix_AutoSaveToFixPlate.Text = "自动保存成月卡";
            this.checkBox_ParkFix_AutoSaveToFixPlate.UseVisualStyleBackColor = true;
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.radioButton_ParkFix_TaiZhangCarInWay0);
            this.groupBox31.Controls.Add(this.radioButton_ParkFix_TaiZhangCarInWay1);
            this.groupBox31.Controls.Add(this.radioButton_ParkFix_TaiZhangCarInWay3);
            this.groupBox31.Controls.Add(this.radioButton_ParkFix_TaiZhangCarInWay2);
            this.groupBox31.ForeColor = System.Drawing.Color.Black;
            this.groupBox31.Location = new System.Drawing.Point(26, 245);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(401, 139);
            this.groupBox31.TabIndex = 12;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "台账车辆入场";
            // 
            // radioButton_ParkFix_TaiZhangCarInWay0
            // 
            this.radioButton_ParkFix_TaiZhangCarInWay0.AutoSize = true;
            this.radioButton_ParkFix_TaiZhangCarInWay0.Checked = true;
            this.radioButton_ParkFix_TaiZhangCarInWay0.Location = new System.Drawing.Point(170, 31);
            this.radioButton_ParkFix_TaiZhangCarInWay0.Name = "radioButton_ParkFix_TaiZhangCarInWay0";
            this.radioButton_ParkFix_TaiZhangCarInWay0.Size = new System.Drawing.Size(128, 29);
            this.radioButton_ParkFix_TaiZhangCarInWay0.TabIndex = 4;
            this.radioButton_ParkFix_TaiZhangCarInWay0.TabStop = true;
            this.radioButton_ParkFix_TaiZhangCarInWay0.Text = "按系统处理";
            this.radioButton_ParkFix_TaiZhangCarInWay0.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_TaiZhangCarInWay1
            // 
            this.radioButton_ParkFix_TaiZhangCarInWay1.AutoSize = true;
            this.radioButton_ParkFix_TaiZhangCarInWay1.Location = new System.Drawing.Point(38, 31);
            this.radioButton_ParkFix_TaiZhangCarInWay1.Name = "radioButton_ParkFix_TaiZhangCarInWay1";
            this.radioButton_ParkFix_TaiZhangCarInWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_TaiZhangCarInWay1.TabIndex = 3;
            this.radioButton_ParkFix_TaiZhangCarInWay1.Text = "自动入场";
            this.radioButton_ParkFix_TaiZhangCarInWay1.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_TaiZhangCarInWay3
            // 
            this.radioButton_ParkFix_TaiZhangCarInWay3.AutoSize = true;
            this.radioButton_ParkFix_TaiZhangCarInWay3.Location = new System.Drawing.Point(38, 99);
            this.radioButton_ParkFix_TaiZhangCarInWay3.Name = "radioButton_ParkFix_TaiZhangCarInWay3";
            this.radioButton_ParkFix_TaiZhangCarInWay3.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_TaiZhangCarInWay3.TabIndex = 2;
            this.radioButton_ParkFix_TaiZhangCarInWay3.Text = "拒绝入场";
            this.radioButton_ParkFix_TaiZhangCarInWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_TaiZhangCarInWay2
            // 
            this.radioButton_ParkFix_TaiZhangCarInWay2.AutoSize = true;
            this.radioButton_ParkFix_TaiZhangCarInWay2.Location = new System.Drawing.Point(38, 66);
            this.radioButton_ParkFix_TaiZhangCarInWay2.Name = "radioButton_ParkFix_TaiZhangCarInWay2";
            this.radioButton_ParkFix_TaiZhangCarInWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_TaiZhangCarInWay2.TabIndex = 1;
            this.radioButton_ParkFix_TaiZhangCarInWay2.Text = "弹窗确认";
            this.radioButton_ParkFix_TaiZhangCarInWay2.UseVisualStyleBackColor = true;
            // 
            // groupBox64
            // 
            this.groupBox64.Controls.Add(this.checkBox_ParkFix_InPark_WCarInfoColor3);
            this.groupBox64.Controls.Add(this.checkBox_ParkFix_InPark_WCarInfoColor2);
            this.groupBox64.Controls.Add(this.checkBox_ParkFix_InPark_WCarInfoColor1);
            this.groupBox64.Location = new System.Drawing.Point(468, 18);
            this.groupBox64.Name = "groupBox64";
            this.groupBox64.Size = new System.Drawing.Size(347, 146);
            this.groupBox64.TabIndex = 6;
            this.groupBox64.TabStop = false;
            this.groupBox64.Text = "车牌颜色设置";
            // 
            // checkBox_ParkFix_InPark_WCarInfoColor3
            // 
            this.checkBox_ParkFix_InPark_WCarInfoColor3.AutoSize = true;
            this.checkBox_ParkFix_InPark_WCarInfoColor3.Location = new System.Drawing.Point(29, 110);
            this.checkBox_ParkFix_InPark_WCarInfoColor3.Name = "checkBox_ParkFix_InPark_WCarInfoColor3";
            this.checkBox_ParkFix_InPark_WCarInfoColor3.Size = new System.Drawing.Size(186, 29);
            this.checkBox_ParkFix_InPark_WCarInfoColor3.TabIndex = 2;
            this.checkBox_ParkFix_InPark_WCarInfoColor3.Text = "全部弹出台账窗口";
            this.checkBox_ParkFix_InPark_WCarInfoColor3.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_InPark_WCarInfoColor2
            // 
            this.checkBox_ParkFix_InPark_WCarInfoColor2.AutoSize = true;
            this.checkBox_ParkFix_InPark_WCarInfoColor2.Location = new System.Drawing.Point(29, 70);
            this.checkBox_ParkFix_InPark_WCarInfoColor2.Name = "checkBox_ParkFix_InPark_WCarInfoColor2";
            this.checkBox_ParkFix_InPark_WCarInfoColor2.Size = new System.Drawing.Size(186, 29);
            this.checkBox_ParkFix_InPark_WCarInfoColor2.TabIndex = 1;
            this.checkBox_ParkFix_InPark_WCarInfoColor2.Text = "黄牌弹出台账窗口";
            this.checkBox_ParkFix_InPark_WCarInfoColor2.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_InPark_WCarInfoColor1
            // 
            this.checkBox_ParkFix_InPark_WCarInfoColor1.AutoSize = true;
            this.checkBox_ParkFix_InPark_WCarInfoColor1.Location = new System.Drawing.Point(29, 31);
            this.checkBox_ParkFix_InPark_WCarInfoColor1.Name = "checkBox_ParkFix_InPark_WCarInfoColor1";
            this.checkBox_ParkFix_InPark_WCarInfoColor1.Size = new System.Drawing.Size(186, 29);
            this.checkBox_ParkFix_InPark_WCarInfoColor1.TabIndex = 0;
            this.checkBox_ParkFix_InPark_WCarInfoColor1.Text = "蓝牌弹出台账窗口";
            this.checkBox_ParkFix_InPark_WCarInfoColor1.UseVisualStyleBackColor = true;
            // 
            // groupBox48
            // 
            this.groupBox48.Controls.Add(this.checkBox_ParkFix_TaiZhangCheck);
            this.groupBox48.Controls.Add(this.checkBox_ParkFix_AutoSave_WCarInfo);
            this.groupBox48.Controls.Add(this.checkBox_ParkFix_OutPark_WCarInfo);
            this.groupBox48.Controls.Add(this.checkBox_ParkFix_InPark_WCarInfo);
            this.groupBox48.Location = new System.Drawing.Point(25, 21);
            this.groupBox48.Name = "groupBox48";
            this.groupBox48.Size = new System.Drawing.Size(401, 188);
            this.groupBox48.TabIndex = 5;
            this.groupBox48.TabStop = false;
            this.groupBox48.Text = "进出设置";
            // 
            // checkBox_ParkFix_TaiZhangCheck
            // 
            this.checkBox_ParkFix_TaiZhangCheck.AutoSize = true;
            this.checkBox_ParkFix_TaiZhangCheck.ForeColor = System.Drawing.Color.Blue;
            this.checkBox_ParkFix_TaiZhangCheck.Location = new System.Drawing.Point(29, 68);
            this.checkBox_ParkFix_TaiZhangCheck.Name = "checkBox_ParkFix_TaiZhangCheck";
            this.checkBox_ParkFix_TaiZhangCheck.Size = new System.Drawing.Size(205, 29);
            this.checkBox_ParkFix_TaiZhangCheck.TabIndex = 9;
            this.checkBox_ParkFix_TaiZhangCheck.Text = "开启台账车进出校验";
            this.checkBox_ParkFix_TaiZhangCheck.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_AutoSave_WCarInfo
            // 
            this.checkBox_ParkFix_AutoSave_WCarInfo.AutoSize = true;
            this.checkBox_ParkFix_AutoSave_WCarInfo.ForeColor = System.Drawing.Color.Blue;
            this.checkBox_ParkFix_AutoSave_WCarInfo.Location = new System.Drawing.Point(29, 33);
            this.checkBox_ParkFix_AutoSave_WCarInfo.Name = "checkBox_ParkFix_AutoSave_WCarInfo";
            this.checkBox_ParkFix_AutoSave_WCarInfo.Size = new System.Drawing.Size(293, 29);
            this.checkBox_ParkFix_AutoSave_WCarInfo.TabIndex = 8;
            this.checkBox_ParkFix_AutoSave_WCarInfo.Text = "开启台账车功能(台账上传必勾)";
            this.checkBox_ParkFix_AutoSave_WCarInfo.UseVisualStyleBackColor = true;
            this.checkBox_ParkFix_AutoSave_WCarInfo.CheckedChanged += new System.EventHandler(this.checkBox_ParkFix_AutoSave_WCarInfo_CheckedChanged);
            // 
            // checkBox_ParkFix_OutPark_WCarInfo
            // 
            this.checkBox_ParkFix_OutPark_WCarInfo.AutoSize = true;
            this.checkBox_ParkFix_OutPark_WCarInfo.Location = new System.Drawing.Point(30, 141);
            this.checkBox_ParkFix_OutPark_WCarInfo.Name = "checkBox_ParkFix_OutPark_WCarInfo";
            this.checkBox_ParkFix_OutPark_WCarInfo.Size = new System.Drawing.Size(281, 29);
            this.checkBox_ParkFix_OutPark_WCarInfo.TabIndex = 1;
            this.checkBox_ParkFix_OutPark_WCarInfo.Text = "出场时弹出界面录入货物信息";
            this.checkBox_ParkFix_OutPark_WCarInfo.UseVisualStyleBackColor = true;
            this.checkBox_ParkFix_OutPark_WCarInfo.CheckedChanged += new System.EventHandler(this.checkBox_ParkFix_OutPark_WCarInfo_CheckedChanged);
            // 
            // checkBox_ParkFix_InPark_WCarInfo
            // 
            this.checkBox_ParkFix_InPark_WCarInfo.AutoSize = true;
            this.checkBox_ParkFix_InPark_WCarInfo.Location = new System.Drawing.Point(30, 105);
            this.checkBox_ParkFix_InPark_WCarInfo.Name = "checkBox_ParkFix_InPark_WCarInfo";
            this.checkBox_ParkFix_InPark_WCarInfo.Size = new System.Drawing.Size(281, 29);
            this.checkBox_ParkFix_InPark_WCarInfo.TabIndex = 0;
            this.checkBox_ParkFix_InPark_WCarInfo.Text = "入场时弹出界面录入货物信息";
            this.checkBox_ParkFix_InPark_WCarInfo.UseVisualStyleBackColor = true;
            this.checkBox_ParkFix_InPark_WCarInfo.CheckedChanged += new System.EventHandler(this.checkBox_ParkFix_InPark_WCarInfo_CheckedChanged);
            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.tabControl10);
            this.tabPage17.Location = new System.Drawing.Point(4, 33);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(906, 651);
            this.tabPage17.TabIndex = 5;
            this.tabPage17.Text = "储值/错峰";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // tabControl10
            // 
            this.tabControl10.Controls.Add(this.tabPage43);
            this.tabControl10.Controls.Add(this.tabPage48);
            this.tabControl10.Controls.Add(this.tabPage44);
            this.tabControl10.Location = new System.Drawing.Point(19, 18);
            this.tabControl10.Name = "tabControl10";
            this.tabControl10.SelectedIndex = 0;
            this.tabControl10.Size = new System.Drawing.Size(845, 610);
            this.tabControl10.TabIndex = 26;
            // 
            // tabPage43
            // 
            this.tabPage43.Controls.Add(this.checkBox_ParkTemp_FixChargeByTempCid);
            this.tabPage43.Controls.Add(this.checkBox_ParkFix_ChuZhi0YuanNotIn);
            this.tabPage43.Controls.Add(this.groupBox103);
            this.tabPage43.Controls.Add(this.checkBox_ParkFix_ChuZhiOverTime);
            this.tabPage43.Controls.Add(this.checkBox_ParkFix_ChuZhiSmallCharge);
            this.tabPage43.Controls.Add(this.comboBox_ParkFix_ChuZhiSmallChargeId);
            this.tabPage43.Controls.Add(this.checkBox_ParkTemp_FixChargeByInControl);
            this.tabPage43.Controls.Add(this.groupBox59);
            this.tabPage43.Controls.Add(this.groupBox58);
            this.tabPage43.Location = new System.Drawing.Point(4, 33);
            this.tabPage43.Name = "tabPage43";
            this.tabPage43.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage43.Size = new System.Drawing.Size(837, 573);
            this.tabPage43.TabIndex = 0;
            this.tabPage43.Text = "储值车";
            this.tabPage43.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_FixChargeByTempCid
            // 
            this.checkBox_ParkTemp_FixChargeByTempCid.AutoSize = true;
            this.checkBox_ParkTemp_FixChargeByTempCid.Location = new System.Drawing.Point(377, 210);
            this.checkBox_ParkTemp_FixChargeByTempCid.Name = "checkBox_ParkTemp_FixChargeByTempCid";
            this.checkBox_ParkTemp_FixChargeByTempCid.Size = new System.Drawing.Size(376, 29);
            this.checkBox_ParkTemp_FixChargeByTempCid.TabIndex = 42;
            this.checkBox_ParkTemp_FixChargeByTempCid.Text = "储值车场内注册出场仍按临时车收费标准";
            this.checkBox_ParkTemp_FixChargeByTempCid.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_ChuZhi0YuanNotIn
            // 
            this.checkBox_ParkFix_ChuZhi0YuanNotIn.AutoSize = true;
            this.checkBox_ParkFix_ChuZhi0YuanNotIn.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkFix_ChuZhi0YuanNotIn.Location = new System.Drawing.Point(51, 308);
            this.checkBox_ParkFix_ChuZhi0YuanNotIn.Name = "checkBox_ParkFix_ChuZhi0YuanNotIn";
            this.checkBox_ParkFix_ChuZhi0YuanNotIn.Size = new System.Drawing.Size(235, 29);
            this.checkBox_ParkFix_ChuZhi0YuanNotIn.TabIndex = 41;
            this.checkBox_ParkFix_ChuZhi0YuanNotIn.Text = "储值车余额为0禁止入场";
            this.checkBox_ParkFix_ChuZhi0YuanNotIn.UseVisualStyleBackColor = true;
            // 
            // groupBox103
            // 
            this.groupBox103.Controls.Add(this.label84);
            this.groupBox103.Controls.Add(this.numeric_ParkFix_ChuZhiQianFeiMoney);
            this.groupBox103.Controls.Add(this.label82);
            this.groupBox103.Controls.Add(this.checkBox_ParkFix_ChuZhiQianFeiNotIn);
            this.groupBox103.Controls.Add(this.checkBox_ParkFix_ChuZhiQianFeiOut);
            this.groupBox103.Location = new System.Drawing.Point(51, 398);
            this.groupBox103.Name = "groupBox103";
            this.groupBox103.Size = new System.Drawing.Size(627, 139);
            this.groupBox103.TabIndex = 39;
            this.groupBox103.TabStop = false;
            this.groupBox103.Text = "欠费功能";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(361, 39);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(256, 25);
            this.label84.TabIndex = 43;
            this.label84.Text = "元,超额或0元均不能欠费出场";
            // 
            // numeric_ParkFix_ChuZhiQianFeiMoney
            // 
            this.numeric_ParkFix_ChuZhiQianFeiMoney.Location = new System.Drawing.Point(235, 35);
            this.numeric_ParkFix_ChuZhiQianFeiMoney.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numeric_ParkFix_ChuZhiQianFeiMoney.Name = "numeric_ParkFix_ChuZhiQianFeiMoney";
            this.numeric_ParkFix_ChuZhiQianFeiMoney.Size = new System.Drawing.Size(120, 32);
            this.numeric_ParkFix_ChuZhiQianFeiMoney.TabIndex = 42;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(31, 39);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(188, 25);
            this.label82.TabIndex = 41;
            this.label82.Text = "储值车欠费透支金额:";
            // 
            // checkBox_ParkFix_ChuZhiQianFeiNotIn
            // 
            this.checkBox_ParkFix_ChuZhiQianFeiNotIn.AutoSize = true;
            this.checkBox_ParkFix_ChuZhiQianFeiNotIn.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkFix_ChuZhiQianFeiNotIn.Location = new System.Drawing.Point(294, 81);
            this.checkBox_ParkFix_ChuZhiQianFeiNotIn.Name = "checkBox_ParkFix_ChuZhiQianFeiNotIn";
            this.checkBox_ParkFix_ChuZhiQianFeiNotIn.Size = new System.Drawing.Size(205, 29);
            this.checkBox_ParkFix_ChuZhiQianFeiNotIn.TabIndex = 40;
            this.checkBox_ParkFix_ChuZhiQianFeiNotIn.Text = "储值车欠费禁止入场";
            this.checkBox_ParkFix_ChuZhiQianFeiNotIn.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_ChuZhiQianFeiOut
            // 
            this.checkBox_ParkFix_ChuZhiQianFeiOut.AutoSize = true;
            this.checkBox_ParkFix_ChuZhiQianFeiOut.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkFix_ChuZhiQianFeiOut.Location = new System.Drawing.Point(31, 83);
            this.checkBox_ParkFix_ChuZhiQianFeiOut.Name = "checkBox_ParkFix_ChuZhiQianFeiOut";
            this.checkBox_ParkFix_ChuZhiQianFeiOut.Size = new System.Drawing.Size(205, 29);
            this.checkBox_ParkFix_ChuZhiQianFeiOut.TabIndex = 39;
            this.checkBox_ParkFix_ChuZhiQianFeiOut.Text = "储值车允许欠费出场";
            this.checkBox_ParkFix_ChuZhiQianFeiOut.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_ChuZhiOverTime
            // 
            this.checkBox_ParkFix_ChuZhiOverTime.AutoSize = true;
            this.checkBox_ParkFix_ChuZhiOverTime.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkFix_ChuZhiOverTime.Location = new System.Drawing.Point(51, 358);
            this.checkBox_ParkFix_ChuZhiOverTime.Name = "checkBox_ParkFix_ChuZhiOverTime";
            this.checkBox_ParkFix_ChuZhiOverTime.Size = new System.Drawing.Size(483, 29);
            this.checkBox_ParkFix_ChuZhiOverTime.TabIndex = 33;
            this.checkBox_ParkFix_ChuZhiOverTime.Text = "储值车进地库受有效期限制(默认是不受有限期限制的)";
            this.checkBox_ParkFix_ChuZhiOverTime.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_ChuZhiSmallCharge
            // 
            this.checkBox_ParkFix_ChuZhiSmallCharge.AutoSize = true;
            this.checkBox_ParkFix_ChuZhiSmallCharge.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkFix_ChuZhiSmallCharge.Location = new System.Drawing.Point(51, 263);
            this.checkBox_ParkFix_ChuZhiSmallCharge.Name = "checkBox_ParkFix_ChuZhiSmallCharge";
            this.checkBox_ParkFix_ChuZhiSmallCharge.Size = new System.Drawing.Size(243, 29);
            this.checkBox_ParkFix_ChuZhiSmallCharge.TabIndex = 30;
            this.checkBox_ParkFix_ChuZhiSmallCharge.Text = "储值车地库指定收费标准";
            this.checkBox_ParkFix_ChuZhiSmallCharge.UseVisualStyleBackColor = true;
            // 
            // comboBox_ParkFix_ChuZhiSmallChargeId
            // 
            this.comboBox_ParkFix_ChuZhiSmallChargeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParkFix_ChuZhiSmallChargeId.FormattingEnabled = true;
            this.comboBox_ParkFix_ChuZhiSmallChargeId.Location = new System.Drawing.Point(315, 261);
            this.comboBox_ParkFix_ChuZhiSmallChargeId.Name = "comboBox_ParkFix_ChuZhiSmallChargeId";
            this.comboBox_ParkFix_ChuZhiSmallChargeId.Size = new System.Drawing.Size(274, 32);
            this.comboBox_ParkFix_ChuZhiSmallChargeId.TabIndex = 29;
            // 
            // checkBox_ParkTemp_FixChargeByInControl
            // 
            this.checkBox_ParkTemp_FixChargeByInControl.AutoSize = true;
            this.checkBox_ParkTemp_FixChargeByInControl.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ParkTemp_FixChargeByInControl.Location = new System.Drawing.Point(52, 211);
            this.checkBox_ParkTemp_FixChargeByInControl.Name = "checkBox_ParkTemp_FixChargeByInControl";
            this.checkBox_ParkTemp_FixChargeByInControl.Size = new System.Drawing.Size(300, 29);
            this.checkBox_ParkTemp_FixChargeByInControl.TabIndex = 28;
            this.checkBox_ParkTemp_FixChargeByInControl.Text = "储值车按入口通道收费标准计费";
            this.checkBox_ParkTemp_FixChargeByInControl.UseVisualStyleBackColor = true;
            // 
            // groupBox59
            // 
            this.groupBox59.Controls.Add(this.radioButton_ParkChuZhi_normal2_InWay4);
            this.groupBox59.Controls.Add(this.radioButton_ParkChuZhi_normal2_InWay3);
            this.groupBox59.Controls.Add(this.radioButton_ParkChuZhi_normal2_InWay2);
            this.groupBox59.Controls.Add(this.radioButton_ParkChuZhi_normal2_InWay1);
            this.groupBox59.ForeColor = System.Drawing.Color.Black;
            this.groupBox59.Location = new System.Drawing.Point(373, 24);
            this.groupBox59.Name = "groupBox59";
            this.groupBox59.Size = new System.Drawing.Size(291, 170);
            this.groupBox59.TabIndex = 27;
            this.groupBox59.TabStop = false;
            this.groupBox59.Text = "储值车地库入场";
            // 
            // radioButton_ParkChuZhi_normal2_InWay4
            // 
            this.radioButton_ParkChuZhi_normal2_InWay4.AutoSize = true;
            this.radioButton_ParkChuZhi_normal2_InWay4.Location = new System.Drawing.Point(40, 135);
            this.radioButton_ParkChuZhi_normal2_InWay4.Name = "radioButton_ParkChuZhi_normal2_InWay4";
            this.radioButton_ParkChuZhi_normal2_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkChuZhi_normal2_InWay4.TabIndex = 4;
            this.radioButton_ParkChuZhi_normal2_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkChuZhi_normal2_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_normal2_InWay3
            // 
            this.radioButton_ParkChuZhi_normal2_InWay3.AutoSize = true;
            this.radioButton_ParkChuZhi_normal2_InWay3.Location = new System.Drawing.Point(40, 100);
            this.radioButton_ParkChuZhi_normal2_InWay3.Name = "radioButton_ParkChuZhi_normal2_InWay3";
            this.radioButton_ParkChuZhi_normal2_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkChuZhi_normal2_InWay3.TabIndex = 3;
            this.radioButton_ParkChuZhi_normal2_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkChuZhi_normal2_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_normal2_InWay2
            // 
            this.radioButton_ParkChuZhi_normal2_InWay2.AutoSize = true;
            this.radioButton_ParkChuZhi_normal2_InWay2.Location = new System.Drawing.Point(40, 65);
            this.radioButton_ParkChuZhi_normal2_InWay2.Name = "radioButton_ParkChuZhi_normal2_InWay2";
            this.radioButton_ParkChuZhi_normal2_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkChuZhi_normal2_InWay2.TabIndex = 2;
            this.radioButton_ParkChuZhi_normal2_InWay2.Text = "拒绝入场";
            this.radioButton_ParkChuZhi_normal2_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_normal2_InWay1
            // 
            this.radioButton_ParkChuZhi_normal2_InWay1.AutoSize = true;
            this.radioButton_ParkChuZhi_normal2_InWay1.Checked = true;
            this.radioButton_ParkChuZhi_normal2_InWay1.Location = new System.Drawing.Point(40, 30);
            this.radioButton_ParkChuZhi_normal2_InWay1.Name = "radioButton_ParkChuZhi_normal2_InWay1";
            this.radioButton_ParkChuZhi_normal2_InWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkChuZhi_normal2_InWay1.TabIndex = 1;
            this.radioButton_ParkChuZhi_normal2_InWay1.TabStop = true;
            this.radioButton_ParkChuZhi_normal2_InWay1.Text = "自动入场";
            this.radioButton_ParkChuZhi_normal2_InWay1.UseVisualStyleBackColor = true;
            // 
            // groupBox58
            // 
            this.groupBox58.Controls.Add(this.radioButton_ParkChuZhi_normal1_InWay4);
            this.groupBox58.Controls.Add(this.radioButton_ParkChuZhi_normal1_InWay3);
            this.groupBox58.Controls.Add(this.radioButton_ParkChuZhi_normal1_InWay2);
            this.groupBox58.Controls.Add(this.radioButton_ParkChuZhi_normal1_InWay1);
            this.groupBox58.ForeColor = System.Drawing.Color.Black;
            this.groupBox58.Location = new System.Drawing.Point(51, 24);
            this.groupBox58.Name = "groupBox58";
            this.groupBox58.Size = new System.Drawing.Size(291, 170);
            this.groupBox58.TabIndex = 26;
            this.groupBox58.TabStop = false;
            this.groupBox58.Text = "储值车地面入场";
            // 
            // radioButton_ParkChuZhi_normal1_InWay4
            // 
            this.radioButton_ParkChuZhi_normal1_InWay4.AutoSize = true;
            this.radioButton_ParkChuZhi_normal1_InWay4.Location = new System.Drawing.Point(40, 135);
            this.radioButton_ParkChuZhi_normal1_InWay4.Name = "radioButton_ParkChuZhi_normal1_InWay4";
            this.radioButton_ParkChuZhi_normal1_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkChuZhi_normal1_InWay4.TabIndex = 4;
            this.radioButton_ParkChuZhi_normal1_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkChuZhi_normal1_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_normal1_InWay3
            // 
            this.radioButton_ParkChuZhi_normal1_InWay3.AutoSize = true;
            this.radioButton_ParkChuZhi_normal1_InWay3.Location = new System.Drawing.Point(40, 100);
            this.radioButton_ParkChuZhi_normal1_InWay3.Name = "radioButton_ParkChuZhi_normal1_InWay3";
            this.radioButton_ParkChuZhi_normal1_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkChuZhi_normal1_InWay3.TabIndex = 3;
            this.radioButton_ParkChuZhi_normal1_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkChuZhi_normal1_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_normal1_InWay2
            // 
            this.radioButton_ParkChuZhi_normal1_InWay2.AutoSize = true;
            this.radioButton_ParkChuZhi_normal1_InWay2.Location = new System.Drawing.Point(40, 63);
            this.radioButton_ParkChuZhi_normal1_InWay2.Name = "radioButton_ParkChuZhi_normal1_InWay2";
            this.radioButton_ParkChuZhi_normal1_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkChuZhi_normal1_InWay2.TabIndex = 2;
            this.radioButton_ParkChuZhi_normal1_InWay2.Text = "拒绝入场";
            this.radioButton_ParkChuZhi_normal1_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_normal1_InWay1
            // 
            this.radioButton_ParkChuZhi_normal1_InWay1.AutoSize = true;
            this.radioButton_ParkChuZhi_normal1_InWay1.Checked = true;
            this.radioButton_ParkChuZhi_normal1_InWay1.Location = new System.Drawing.Point(40, 30);
            this.radioButton_ParkChuZhi_normal1_InWay1.Name = "radioButton_ParkChuZhi_normal1_InWay1";
            this.radioButton_ParkChuZhi_normal1_InWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkChuZhi_normal1_InWay1.TabIndex = 1;
            this.radioButton_ParkChuZhi_normal1_InWay1.TabStop = true;
            this.radioButton_ParkChuZhi_normal1_InWay1.Text = "自动入场";
            this.radioButton_ParkChuZhi_normal1_InWay1.UseVisualStyleBackColor = true;
            // 
            // tabPage48
            // 
            this.tabPage48.Controls.Add(this.checkBox_ParkChuZhi_OverLEDShow);
            this.tabPage48.Controls.Add(this.checkBox_ParkChuZhi_OverCheckOpen);
            this.tabPage48.Controls.Add(this.groupBox106);
            this.tabPage48.Controls.Add(this.groupBox107);
            this.tabPage48.Location = new System.Drawing.Point(4, 33);
            this.tabPage48.Name = "tabPage48";
            this.tabPage48.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage48.Size = new System.Drawing.Size(837, 573);
            this.tabPage48.TabIndex = 2;
            this.tabPage48.Text = "储值车过期";
            this.tabPage48.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkChuZhi_OverLEDShow
            // 
            this.checkBox_ParkChuZhi_OverLEDShow.AutoSize = true;
            this.checkBox_ParkChuZhi_OverLEDShow.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkChuZhi_OverLEDShow.Location = new System.Drawing.Point(89, 286);
            this.checkBox_ParkChuZhi_OverLEDShow.Name = "checkBox_ParkChuZhi_OverLEDShow";
            this.checkBox_ParkChuZhi_OverLEDShow.Size = new System.Drawing.Size(407, 29);
            this.checkBox_ParkChuZhi_OverLEDShow.TabIndex = 35;
            this.checkBox_ParkChuZhi_OverLEDShow.Text = "储值车播报有效期提示(默认是播报剩余余额)";
            this.checkBox_ParkChuZhi_OverLEDShow.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkChuZhi_OverCheckOpen
            // 
            this.checkBox_ParkChuZhi_OverCheckOpen.AutoSize = true;
            this.checkBox_ParkChuZhi_OverCheckOpen.ForeColor = System.Drawing.Color.Blue;
            this.checkBox_ParkChuZhi_OverCheckOpen.Location = new System.Drawing.Point(89, 240);
            this.checkBox_ParkChuZhi_OverCheckOpen.Name = "checkBox_ParkChuZhi_OverCheckOpen";
            this.checkBox_ParkChuZhi_OverCheckOpen.Size = new System.Drawing.Size(224, 29);
            this.checkBox_ParkChuZhi_OverCheckOpen.TabIndex = 34;
            this.checkBox_ParkChuZhi_OverCheckOpen.Text = "储值车开启有限期检测";
            this.checkBox_ParkChuZhi_OverCheckOpen.UseVisualStyleBackColor = true;
            // 
            // groupBox106
            // 
            this.groupBox106.Controls.Add(this.radioButton_ParkChuZhi_over2_InWay4);
            this.groupBox106.Controls.Add(this.radioButton_ParkChuZhi_over2_InWay3);
            this.groupBox106.Controls.Add(this.radioButton_ParkChuZhi_over2_InWay2);
            this.groupBox106.Controls.Add(this.radioButton_ParkChuZhi_over2_InWay1);
            this.groupBox106.ForeColor = System.Drawing.Color.Black;
            this.groupBox106.Location = new System.Drawing.Point(416, 28);
            this.groupBox106.Name = "groupBox106";
            this.groupBox106.Size = new System.Drawing.Size(291, 182);
            this.groupBox106.TabIndex = 29;
            this.groupBox106.TabStop = false;
            this.groupBox106.Text = "过期储值车地库入场";
            // 
            // radioButton_ParkChuZhi_over2_InWay4
            // 
            this.radioButton_ParkChuZhi_over2_InWay4.AutoSize = true;
            this.radioButton_ParkChuZhi_over2_InWay4.Location = new System.Drawing.Point(40, 135);
            this.radioButton_ParkChuZhi_over2_InWay4.Name = "radioButton_ParkChuZhi_over2_InWay4";
            this.radioButton_ParkChuZhi_over2_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkChuZhi_over2_InWay4.TabIndex = 4;
            this.radioButton_ParkChuZhi_over2_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkChuZhi_over2_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_over2_InWay3
            // 
            this.radioButton_ParkChuZhi_over2_InWay3.AutoSize = true;
            this.radioButton_ParkChuZhi_over2_InWay3.Location = new System.Drawing.Point(40, 100);
            this.radioButton_ParkChuZhi_over2_InWay3.Name = "radioButton_ParkChuZhi_over2_InWay3";
            this.radioButton_ParkChuZhi_over2_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkChuZhi_over2_InWay3.TabIndex = 3;
            this.radioButton_ParkChuZhi_over2_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkChuZhi_over2_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_over2_InWay2
            // 
            this.radioButton_ParkChuZhi_over2_InWay2.AutoSize = true;
            this.radioButton_ParkChuZhi_over2_InWay2.Location = new System.Drawing.Point(40, 65);
            this.radioButton_ParkChuZhi_over2_InWay2.Name = "radioButton_ParkChuZhi_over2_InWay2";
            this.radioButton_ParkChuZhi_over2_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkChuZhi_over2_InWay2.TabIndex = 2;
            this.radioButton_ParkChuZhi_over2_InWay2.Text = "拒绝入场";
            this.radioButton_ParkChuZhi_over2_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_over2_InWay1
            // 
            this.radioButton_ParkChuZhi_over2_InWay1.AutoSize = true;
            this.radioButton_ParkChuZhi_over2_InWay1.Checked = true;
            this.radioButton_ParkChuZhi_over2_InWay1.Location = new System.Drawing.Point(40, 30);
            this.radioButton_ParkChuZhi_over2_InWay1.Name = "radioButton_ParkChuZhi_over2_InWay1";
            this.radioButton_ParkChuZhi_over2_InWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkChuZhi_over2_InWay1.TabIndex = 1;
            this.radioButton_ParkChuZhi_over2_InWay1.TabStop = true;
            this.radioButton_ParkChuZhi_over2_InWay1.Text = "自动入场";
            this.radioButton_ParkChuZhi_over2_InWay1.UseVisualStyleBackColor = true;
            // 
            // groupBox107
            // 
            this.groupBox107.Controls.Add(this.radioButton_ParkChuZhi_over1_InWay4);
            this.groupBox107.Controls.Add(this.radioButton_ParkChuZhi_over1_InWay3);
            this.groupBox107.Controls.Add(this.radioButton_ParkChuZhi_over1_InWay2);
            this.groupBox107.Controls.Add(this.radioButton_ParkChuZhi_over1_InWay1);
            this.groupBox107.ForeColor = System.Drawing.Color.Black;
            this.groupBox107.Location = new System.Drawing.Point(94, 28);
            this.groupBox107.Name = "groupBox107";
            this.groupBox107.Size = new System.Drawing.Size(291, 182);
            this.groupBox107.TabIndex = 28;
            this.groupBox107.TabStop = false;
            this.groupBox107.Text = "过期储值车地面入场";
            // 
            // radioButton_ParkChuZhi_over1_InWay4
            // 
            this.radioButton_ParkChuZhi_over1_InWay4.AutoSize = true;
            this.radioButton_ParkChuZhi_over1_InWay4.Location = new System.Drawing.Point(40, 135);
            this.radioButton_ParkChuZhi_over1_InWay4.Name = "radioButton_ParkChuZhi_over1_InWay4";
            this.radioButton_ParkChuZhi_over1_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkChuZhi_over1_InWay4.TabIndex = 4;
            this.radioButton_ParkChuZhi_over1_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkChuZhi_over1_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_over1_InWay3
            // 
            this.radioButton_ParkChuZhi_over1_InWay3.AutoSize = true;
            this.radioButton_ParkChuZhi_over1_InWay3.Location = new System.Drawing.Point(40, 100);
            this.radioButton_ParkChuZhi_over1_InWay3.Name = "radioButton_ParkChuZhi_over1_InWay3";
            this.radioButton_ParkChuZhi_over1_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkChuZhi_over1_InWay3.TabIndex = 3;
            this.radioButton_ParkChuZhi_over1_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkChuZhi_over1_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_over1_InWay2
            // 
            this.radioButton_ParkChuZhi_over1_InWay2.AutoSize = true;
            this.radioButton_ParkChuZhi_over1_InWay2.Location = new System.Drawing.Point(40, 63);
            this.radioButton_ParkChuZhi_over1_InWay2.Name = "radioButton_ParkChuZhi_over1_InWay2";
            this.radioButton_ParkChuZhi_over1_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkChuZhi_over1_InWay2.TabIndex = 2;
            this.radioButton_ParkChuZhi_over1_InWay2.Text = "拒绝入场";
            this.radioButton_ParkChuZhi_over1_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkChuZhi_over1_InWay1
            // 
            this.radioButton_ParkChuZhi_over1_InWay1.AutoSize = true;
            this.radioButton_ParkChuZhi_over1_InWay1.Checked = true;
            this.radioButton_ParkChuZhi_over1_InWay1.Location = new System.Drawing.Point(40, 30);
            this.radioButton_ParkChuZhi_over1_InWay1.Name = "radioButton_ParkChuZhi_over1_InWay1";
            this.radioButton_ParkChuZhi_over1_InWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkChuZhi_over1_InWay1.TabIndex = 1;
            this.radioButton_ParkChuZhi_over1_InWay1.TabStop = true;
            this.radioButton_ParkChuZhi_over1_InWay1.Text = "自动入场";
            this.radioButton_ParkChuZhi_over1_InWay1.UseVisualStyleBackColor = true;
            // 
            // tabPage44
            // 
            this.tabPage44.Controls.Add(this.checkBox_ParkFix_CuoFengSmallCharge);
            this.tabPage44.Controls.Add(this.comboBox_ParkFix_CuoFengSmallChargeId);
            this.tabPage44.Controls.Add(this.groupBox67);
            this.tabPage44.Controls.Add(this.groupBox68);
            this.tabPage44.Location = new System.Drawing.Point(4, 33);
            this.tabPage44.Name = "tabPage44";
            this.tabPage44.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage44.Size = new System.Drawing.Size(837, 573);
            this.tabPage44.TabIndex = 1;
            this.tabPage44.Text = "错峰车";
            this.tabPage44.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFix_CuoFengSmallCharge
            // 
            this.checkBox_ParkFix_CuoFengSmallCharge.AutoSize = true;
            this.checkBox_ParkFix_CuoFengSmallCharge.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkFix_CuoFengSmallCharge.Location = new System.Drawing.Point(130, 239);
            this.checkBox_ParkFix_CuoFengSmallCharge.Name = "checkBox_ParkFix_CuoFengSmallCharge";
            this.checkBox_ParkFix_CuoFengSmallCharge.Size = new System.Drawing.Size(243, 29);
            this.checkBox_ParkFix_CuoFengSmallCharge.TabIndex = 34;
            this.checkBox_ParkFix_CuoFengSmallCharge.Text = "错峰车地库指定收费标准";
            this.checkBox_ParkFix_CuoFengSmallCharge.UseVisualStyleBackColor = true;
            // 
            // comboBox_ParkFix_CuoFengSmallChargeId
            // 
            this.comboBox_ParkFix_CuoFengSmallChargeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParkFix_CuoFengSmallChargeId.FormattingEnabled = true;
            this.comboBox_ParkFix_CuoFengSmallChargeId.Location = new System.Drawing.Point(394, 237);
            this.comboBox_ParkFix_CuoFengSmallChargeId.Name = "comboBox_ParkFix_CuoFengSmallChargeId";
            this.comboBox_ParkFix_CuoFengSmallChargeId.Size = new System.Drawing.Size(274, 32);
            this.comboBox_ParkFix_CuoFengSmallChargeId.TabIndex = 33;
            // 
            // groupBox67
            // 
            this.groupBox67.Controls.Add(this.radioButton_ParkCuoFeng_normal2_InWay4);
            this.groupBox67.Controls.Add(this.radioButton_ParkCuoFeng_normal2_InWay3);
            this.groupBox67.Controls.Add(this.radioButton_ParkCuoFeng_normal2_InWay2);
            this.groupBox67.Controls.Add(this.radioButton_ParkCuoFeng_normal2_InWay1);
            this.groupBox67.ForeColor = System.Drawing.Color.Black;
            this.groupBox67.Location = new System.Drawing.Point(423, 33);
            this.groupBox67.Name = "groupBox67";
            this.groupBox67.Size = new System.Drawing.Size(291, 170);
            this.groupBox67.TabIndex = 16;
            this.groupBox67.TabStop = false;
        }
        #endregion
    }
}
