/*
 * Lays out parking-settings controls: sizes, positions, captions, starting values, parent
 * containers and click handlers.
 */
using System;

using System.Drawing;


using System.Windows.Forms;


using System.ServiceProcess;
using System.Net.NetworkInformation;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting : CCWin.Skin_DevExpress
    {
		private void InitializeComponentPart10()
		{
			this.skinButton1.Size = new System.Drawing.Size(81, 32);
			this.skinButton1.TabIndex = 15;
			this.skinButton1.Text = "浏览";
			this.skinButton1.UseVisualStyleBackColor = true;
			this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click_1);
			// 
			// textBox_ParkCameraVideoDir
			// 
			this.textBox_ParkCameraVideoDir.Location = new System.Drawing.Point(175, 27);
			this.textBox_ParkCameraVideoDir.Name = "textBox_ParkCameraVideoDir";
			this.textBox_ParkCameraVideoDir.Size = new System.Drawing.Size(473, 32);
			this.textBox_ParkCameraVideoDir.TabIndex = 14;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(304, 81);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(31, 25);
			this.label35.TabIndex = 13;
			this.label35.Text = "秒";
			// 
			// numeric_ParkCameraVideoTime
			// 
			this.numeric_ParkCameraVideoTime.Location = new System.Drawing.Point(175, 79);
			this.numeric_ParkCameraVideoTime.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numeric_ParkCameraVideoTime.Name = "numeric_ParkCameraVideoTime";
			this.numeric_ParkCameraVideoTime.Size = new System.Drawing.Size(120, 32);
			this.numeric_ParkCameraVideoTime.TabIndex = 12;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(34, 81);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(126, 25);
			this.label34.TabIndex = 11;
			this.label34.Text = "视频录制时长";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(33, 30);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(126, 25);
			this.label31.TabIndex = 10;
			this.label31.Text = "视频保存目录";
			// 
			// checkBox__ParkCameraVideoByPlate
			// 
			this.checkBox__ParkCameraVideoByPlate.AutoSize = true;
			this.checkBox__ParkCameraVideoByPlate.Checked = true;
			this.checkBox__ParkCameraVideoByPlate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox__ParkCameraVideoByPlate.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.checkBox__ParkCameraVideoByPlate.Location = new System.Drawing.Point(38, 182);
			this.checkBox__ParkCameraVideoByPlate.Name = "checkBox__ParkCameraVideoByPlate";
			this.checkBox__ParkCameraVideoByPlate.Size = new System.Drawing.Size(262, 29);
			this.checkBox__ParkCameraVideoByPlate.TabIndex = 9;
			this.checkBox__ParkCameraVideoByPlate.Text = "是否在车牌识别后开始录制";
			this.checkBox__ParkCameraVideoByPlate.UseVisualStyleBackColor = true;
			// 
			// tabPage13
			// 
			this.tabPage13.Controls.Add(this.groupBox69);
			this.tabPage13.Location = new System.Drawing.Point(4, 33);
			this.tabPage13.Name = "tabPage13";
			this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage13.Size = new System.Drawing.Size(850, 626);
			this.tabPage13.TabIndex = 2;
			this.tabPage13.Text = "脱机设置";
			this.tabPage13.UseVisualStyleBackColor = true;
			// 
			// groupBox69
			// 
			this.groupBox69.Controls.Add(this.checkBox_ParkCamera_TempWay4);
			this.groupBox69.Controls.Add(this.checkBox_ParkCamera_TempWay3);
			this.groupBox69.Controls.Add(this.checkBox_ParkCamera_TempWay2);
			this.groupBox69.Controls.Add(this.checkBox_ParkCamera_TempWay1);
			this.groupBox69.Location = new System.Drawing.Point(45, 21);
			this.groupBox69.Name = "groupBox69";
			this.groupBox69.Size = new System.Drawing.Size(603, 261);
			this.groupBox69.TabIndex = 0;
			this.groupBox69.TabStop = false;
			this.groupBox69.Text = "脱机临时车设置";
			// 
			// checkBox_ParkCamera_TempWay4
			// 
			this.checkBox_ParkCamera_TempWay4.AutoSize = true;
			this.checkBox_ParkCamera_TempWay4.Location = new System.Drawing.Point(43, 202);
			this.checkBox_ParkCamera_TempWay4.Name = "checkBox_ParkCamera_TempWay4";
			this.checkBox_ParkCamera_TempWay4.Size = new System.Drawing.Size(432, 29);
			this.checkBox_ParkCamera_TempWay4.TabIndex = 3;
			this.checkBox_ParkCamera_TempWay4.Text = "无权限，语音和显示提示：临时车，此车无权限";
			this.checkBox_ParkCamera_TempWay4.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_TempWay3
			// 
			this.checkBox_ParkCamera_TempWay3.AutoSize = true;
			this.checkBox_ParkCamera_TempWay3.Location = new System.Drawing.Point(43, 152);
			this.checkBox_ParkCamera_TempWay3.Name = "checkBox_ParkCamera_TempWay3";
			this.checkBox_ParkCamera_TempWay3.Size = new System.Drawing.Size(527, 29);
			this.checkBox_ParkCamera_TempWay3.TabIndex = 2;
			this.checkBox_ParkCamera_TempWay3.Text = "需要人工确认，语音和显示提示：临时车，请等待人工确认";
			this.checkBox_ParkCamera_TempWay3.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_TempWay2
			// 
			this.checkBox_ParkCamera_TempWay2.AutoSize = true;
			this.checkBox_ParkCamera_TempWay2.Location = new System.Drawing.Point(43, 102);
			this.checkBox_ParkCamera_TempWay2.Name = "checkBox_ParkCamera_TempWay2";
			this.checkBox_ParkCamera_TempWay2.Size = new System.Drawing.Size(432, 29);
			this.checkBox_ParkCamera_TempWay2.TabIndex = 1;
			this.checkBox_ParkCamera_TempWay2.Text = "允许通行，语音和显示提示：临时车，欢迎光临";
			this.checkBox_ParkCamera_TempWay2.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_TempWay1
			// 
			this.checkBox_ParkCamera_TempWay1.AutoSize = true;
			this.checkBox_ParkCamera_TempWay1.Checked = true;
			this.checkBox_ParkCamera_TempWay1.Location = new System.Drawing.Point(43, 51);
			this.checkBox_ParkCamera_TempWay1.Name = "checkBox_ParkCamera_TempWay1";
			this.checkBox_ParkCamera_TempWay1.Size = new System.Drawing.Size(489, 29);
			this.checkBox_ParkCamera_TempWay1.TabIndex = 0;
			this.checkBox_ParkCamera_TempWay1.TabStop = true;
			this.checkBox_ParkCamera_TempWay1.Text = "禁止临时车通行，语音和显示提示：临时车，禁止通行";
			this.checkBox_ParkCamera_TempWay1.UseVisualStyleBackColor = true;
			// 
			// tabPage21
			// 
			this.tabPage21.Controls.Add(this.linkLabel5);
			this.tabPage21.Controls.Add(this.label102);
			this.tabPage21.Controls.Add(this.checkBox_ParkCamera_IOOpenMode2);
			this.tabPage21.Controls.Add(this.checkBox_ParkCamera_IOOpenMode1);
			this.tabPage21.Controls.Add(this.groupBox105);
			this.tabPage21.Controls.Add(this.groupBox73);
			this.tabPage21.Location = new System.Drawing.Point(4, 33);
			this.tabPage21.Name = "tabPage21";
			this.tabPage21.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage21.Size = new System.Drawing.Size(850, 626);
			this.tabPage21.TabIndex = 3;
			this.tabPage21.Text = "开闸设置";
			this.tabPage21.UseVisualStyleBackColor = true;
			// 
			// linkLabel5
			// 
			this.linkLabel5.AutoSize = true;
			this.linkLabel5.Location = new System.Drawing.Point(697, 35);
			this.linkLabel5.Name = "linkLabel5";
			this.linkLabel5.Size = new System.Drawing.Size(88, 25);
			this.linkLabel5.TabIndex = 6;
			this.linkLabel5.TabStop = true;
			this.linkLabel5.Text = "高级参数";
			this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
			// 
			// label102
			// 
			this.label102.AutoSize = true;
			this.label102.ForeColor = System.Drawing.Color.Red;
			this.label102.Location = new System.Drawing.Point(45, 38);
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size(126, 25);
			this.label102.TabIndex = 5;
			this.label102.Text = "选择控制类型";
			// 
			// checkBox_ParkCamera_IOOpenMode2
			// 
			this.checkBox_ParkCamera_IOOpenMode2.AutoSize = true;
			this.checkBox_ParkCamera_IOOpenMode2.Location = new System.Drawing.Point(387, 34);
			this.checkBox_ParkCamera_IOOpenMode2.Name = "checkBox_ParkCamera_IOOpenMode2";
			this.checkBox_ParkCamera_IOOpenMode2.Size = new System.Drawing.Size(139, 29);
			this.checkBox_ParkCamera_IOOpenMode2.TabIndex = 4;
			this.checkBox_ParkCamera_IOOpenMode2.Text = "2台相机控制";
			this.checkBox_ParkCamera_IOOpenMode2.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_IOOpenMode1
			// 
			this.checkBox_ParkCamera_IOOpenMode1.AutoSize = true;
			this.checkBox_ParkCamera_IOOpenMode1.Checked = true;
			this.checkBox_ParkCamera_IOOpenMode1.Location = new System.Drawing.Point(202, 35);
			this.checkBox_ParkCamera_IOOpenMode1.Name = "checkBox_ParkCamera_IOOpenMode1";
			this.checkBox_ParkCamera_IOOpenMode1.Size = new System.Drawing.Size(147, 29);
			this.checkBox_ParkCamera_IOOpenMode1.TabIndex = 3;
			this.checkBox_ParkCamera_IOOpenMode1.TabStop = true;
			this.checkBox_ParkCamera_IOOpenMode1.Text = "单台相机控制";
			this.checkBox_ParkCamera_IOOpenMode1.UseVisualStyleBackColor = true;
			// 
			// groupBox105
			// 
			this.groupBox105.Controls.Add(this.comboBox_authType2);
			this.groupBox105.Controls.Add(this.checkBox_ParkCamera_IOOpenTypeByAuth2);
			this.groupBox105.Controls.Add(this.label101);
			this.groupBox105.Controls.Add(this.checkBox_ParkCamera_IOCameraOpenType4);
			this.groupBox105.Controls.Add(this.checkBox_ParkCamera_IOCameraOpenType3);
			this.groupBox105.Controls.Add(this.checkBox_ParkCamera_IOCameraOpenType2);
			this.groupBox105.Controls.Add(this.checkBox_ParkCamera_IOCameraOpenType1);
			this.groupBox105.Location = new System.Drawing.Point(42, 301);
			this.groupBox105.Name = "groupBox105";
			this.groupBox105.Size = new System.Drawing.Size(759, 244);
			this.groupBox105.TabIndex = 2;
			this.groupBox105.TabStop = false;
			this.groupBox105.Text = "2台相机控制2台道闸";
			// 
			// comboBox_authType2
			// 
			this.comboBox_authType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_authType2.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.comboBox_authType2.FormattingEnabled = true;
			this.comboBox_authType2.Location = new System.Drawing.Point(380, 137);
			this.comboBox_authType2.Name = "comboBox_authType2";
			this.comboBox_authType2.Size = new System.Drawing.Size(244, 32);
			this.comboBox_authType2.TabIndex = 143;
			this.comboBox_authType2.Visible = false;
			// 
			// checkBox_ParkCamera_IOOpenTypeByAuth2
			// 
			this.checkBox_ParkCamera_IOOpenTypeByAuth2.AutoSize = true;
			this.checkBox_ParkCamera_IOOpenTypeByAuth2.Location = new System.Drawing.Point(43, 138);
			this.checkBox_ParkCamera_IOOpenTypeByAuth2.Name = "checkBox_ParkCamera_IOOpenTypeByAuth2";
			this.checkBox_ParkCamera_IOOpenTypeByAuth2.Size = new System.Drawing.Size(292, 29);
			this.checkBox_ParkCamera_IOOpenTypeByAuth2.TabIndex = 12;
			this.checkBox_ParkCamera_IOOpenTypeByAuth2.Text = "针对指定车类同时开2个相机：";
			this.checkBox_ParkCamera_IOOpenTypeByAuth2.UseVisualStyleBackColor = true;
			this.checkBox_ParkCamera_IOOpenTypeByAuth2.Visible = false;
			// 
			// label101
			// 
			this.label101.AutoSize = true;
			this.label101.ForeColor = System.Drawing.Color.Red;
			this.label101.Location = new System.Drawing.Point(38, 188);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(586, 25);
			this.label101.TabIndex = 11;
			this.label101.Text = "2台相机配对方式:设置这2个通道的同通道编号相同即可(必须大于10)";
			// 
			// checkBox_ParkCamera_IOCameraOpenType4
			// 
			this.checkBox_ParkCamera_IOCameraOpenType4.AutoSize = true;
			this.checkBox_ParkCamera_IOCameraOpenType4.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.checkBox_ParkCamera_IOCameraOpenType4.Location = new System.Drawing.Point(392, 95);
			this.checkBox_ParkCamera_IOCameraOpenType4.Name = "checkBox_ParkCamera_IOCameraOpenType4";
			this.checkBox_ParkCamera_IOCameraOpenType4.Size = new System.Drawing.Size(234, 29);
			this.checkBox_ParkCamera_IOCameraOpenType4.TabIndex = 10;
			this.checkBox_ParkCamera_IOCameraOpenType4.Text = "军警车牌2台相机同时开";
			this.checkBox_ParkCamera_IOCameraOpenType4.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_IOCameraOpenType3
			// 
			this.checkBox_ParkCamera_IOCameraOpenType3.AutoSize = true;
			this.checkBox_ParkCamera_IOCameraOpenType3.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.checkBox_ParkCamera_IOCameraOpenType3.Location = new System.Drawing.Point(43, 95);
			this.checkBox_ParkCamera_IOCameraOpenType3.Name = "checkBox_ParkCamera_IOCameraOpenType3";
			this.checkBox_ParkCamera_IOCameraOpenType3.Size = new System.Drawing.Size(196, 29);
			this.checkBox_ParkCamera_IOCameraOpenType3.TabIndex = 9;
			this.checkBox_ParkCamera_IOCameraOpenType3.Text = "黄牌2台相机同时开";
			this.checkBox_ParkCamera_IOCameraOpenType3.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_IOCameraOpenType2
			// 
			this.checkBox_ParkCamera_IOCameraOpenType2.AutoSize = true;
			this.checkBox_ParkCamera_IOCameraOpenType2.Location = new System.Drawing.Point(394, 54);
			this.checkBox_ParkCamera_IOCameraOpenType2.Name = "checkBox_ParkCamera_IOCameraOpenType2";
			this.checkBox_ParkCamera_IOCameraOpenType2.Size = new System.Drawing.Size(215, 29);
			this.checkBox_ParkCamera_IOCameraOpenType2.TabIndex = 1;
			this.checkBox_ParkCamera_IOCameraOpenType2.Text = "全部车2台相机同时开";
			this.checkBox_ParkCamera_IOCameraOpenType2.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_IOCameraOpenType1
			// 
			this.checkBox_ParkCamera_IOCameraOpenType1.AutoSize = true;
			this.checkBox_ParkCamera_IOCameraOpenType1.Checked = true;
			this.checkBox_ParkCamera_IOCameraOpenType1.Location = new System.Drawing.Point(43, 51);
			this.checkBox_ParkCamera_IOCameraOpenType1.Name = "checkBox_ParkCamera_IOCameraOpenType1";
			this.checkBox_ParkCamera_IOCameraOpenType1.Size = new System.Drawing.Size(318, 29);
			this.checkBox_ParkCamera_IOCameraOpenType1.TabIndex = 0;
			this.checkBox_ParkCamera_IOCameraOpenType1.TabStop = true;
			this.checkBox_ParkCamera_IOCameraOpenType1.Text = "默认只对当前车牌识别的相机开闸";
			this.checkBox_ParkCamera_IOCameraOpenType1.UseVisualStyleBackColor = true;
			// 
			// groupBox73
			// 
			this.groupBox73.Controls.Add(this.comboBox_authType1);
			this.groupBox73.Controls.Add(this.checkBox_ParkCamera_IOOpenTypeByAuth1);
			this.groupBox73.Controls.Add(this.checkBox_ParkCamera_IOOpenType4);
			this.groupBox73.Controls.Add(this.checkBox_ParkCamera_IOOpenType3);
			this.groupBox73.Controls.Add(this.checkBox_ParkCamera_IOOpenType2);
			this.groupBox73.Controls.Add(this.checkBox_ParkCamera_IOOpenType1);
			this.groupBox73.Location = new System.Drawing.Point(42, 104);
			this.groupBox73.Name = "groupBox73";
			this.groupBox73.Size = new System.Drawing.Size(759, 191);
			this.groupBox73.TabIndex = 1;
			this.groupBox73.TabStop = false;
			this.groupBox73.Text = "单台相机控制2台道闸";
			// 
			// comboBox_authType1
			// 
			this.comboBox_authType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_authType1.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.comboBox_authType1.FormattingEnabled = true;
			this.comboBox_authType1.Location = new System.Drawing.Point(380, 140);
			this.comboBox_authType1.Name = "comboBox_authType1";
			this.comboBox_authType1.Size = new System.Drawing.Size(244, 32);
			this.comboBox_authType1.TabIndex = 142;
			this.comboBox_authType1.Visible = false;
			// 
			// checkBox_ParkCamera_IOOpenTypeByAuth1
			// 
			this.checkBox_ParkCamera_IOOpenTypeByAuth1.AutoSize = true;
			this.checkBox_ParkCamera_IOOpenTypeByAuth1.Location = new System.Drawing.Point(43, 143);
			this.checkBox_ParkCamera_IOOpenTypeByAuth1.Name = "checkBox_ParkCamera_IOOpenTypeByAuth1";
			this.checkBox_ParkCamera_IOOpenTypeByAuth1.Size = new System.Drawing.Size(311, 29);
			this.checkBox_ParkCamera_IOOpenTypeByAuth1.TabIndex = 11;
			this.checkBox_ParkCamera_IOOpenTypeByAuth1.Text = "针对指定车类同时开2个继电器：";
			this.checkBox_ParkCamera_IOOpenTypeByAuth1.UseVisualStyleBackColor = true;
			this.checkBox_ParkCamera_IOOpenTypeByAuth1.Visible = false;
			// 
			// checkBox_ParkCamera_IOOpenType4
			// 
			this.checkBox_ParkCamera_IOOpenType4.AutoSize = true;
			this.checkBox_ParkCamera_IOOpenType4.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.checkBox_ParkCamera_IOOpenType4.Location = new System.Drawing.Point(392, 98);
			this.checkBox_ParkCamera_IOOpenType4.Name = "checkBox_ParkCamera_IOOpenType4";
			this.checkBox_ParkCamera_IOOpenType4.Size = new System.Drawing.Size(321, 29);
			this.checkBox_ParkCamera_IOOpenType4.TabIndex = 10;
			this.checkBox_ParkCamera_IOOpenType4.Text = "军警车牌使用1、2号继电器同时开";
			this.checkBox_ParkCamera_IOOpenType4.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_IOOpenType3
			// 
			this.checkBox_ParkCamera_IOOpenType3.AutoSize = true;
			this.checkBox_ParkCamera_IOOpenType3.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.checkBox_ParkCamera_IOOpenType3.Location = new System.Drawing.Point(43, 100);
			this.checkBox_ParkCamera_IOOpenType3.Name = "checkBox_ParkCamera_IOOpenType3";
			this.checkBox_ParkCamera_IOOpenType3.Size = new System.Drawing.Size(321, 29);
			this.checkBox_ParkCamera_IOOpenType3.TabIndex = 9;
			this.checkBox_ParkCamera_IOOpenType3.Text = "黄牌车辆使用1、2号继电器同时开";
			this.checkBox_ParkCamera_IOOpenType3.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_IOOpenType2
			// 
			this.checkBox_ParkCamera_IOOpenType2.AutoSize = true;
			this.checkBox_ParkCamera_IOOpenType2.Location = new System.Drawing.Point(392, 55);
			this.checkBox_ParkCamera_IOOpenType2.Name = "checkBox_ParkCamera_IOOpenType2";
			this.checkBox_ParkCamera_IOOpenType2.Size = new System.Drawing.Size(302, 29);
			this.checkBox_ParkCamera_IOOpenType2.TabIndex = 1;
			this.checkBox_ParkCamera_IOOpenType2.Text = "全部车使用1、2号继电器同时开";
			this.checkBox_ParkCamera_IOOpenType2.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_IOOpenType1
			// 
			this.checkBox_ParkCamera_IOOpenType1.AutoSize = true;
			this.checkBox_ParkCamera_IOOpenType1.Checked = true;
			this.checkBox_ParkCamera_IOOpenType1.Location = new System.Drawing.Point(43, 51);
			this.checkBox_ParkCamera_IOOpenType1.Name = "checkBox_ParkCamera_IOOpenType1";
			this.checkBox_ParkCamera_IOOpenType1.Size = new System.Drawing.Size(196, 29);
			this.checkBox_ParkCamera_IOOpenType1.TabIndex = 0;
			this.checkBox_ParkCamera_IOOpenType1.TabStop = true;
			this.checkBox_ParkCamera_IOOpenType1.Text = "默认只开1号继电器";
			this.checkBox_ParkCamera_IOOpenType1.UseVisualStyleBackColor = true;
			// 
			// tabPage22
			// 
			this.tabPage22.Controls.Add(this.groupBox76);
			this.tabPage22.Location = new System.Drawing.Point(4, 33);
			this.tabPage22.Name = "tabPage22";
			this.tabPage22.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage22.Size = new System.Drawing.Size(850, 626);
			this.tabPage22.TabIndex = 4;
			this.tabPage22.Text = "相机视频";
			this.tabPage22.UseVisualStyleBackColor = true;
			// 
			// groupBox76
			// 
			this.groupBox76.Controls.Add(this.checkBox_ParkCamera_videoSize2);
			this.groupBox76.Controls.Add(this.checkBox_ParkCamera_videoSize1);
			this.groupBox76.Location = new System.Drawing.Point(83, 31);
			this.groupBox76.Name = "groupBox76";
			this.groupBox76.Size = new System.Drawing.Size(603, 161);
			this.groupBox76.TabIndex = 2;
			this.groupBox76.TabStop = false;
			this.groupBox76.Text = "相机视频码流大小控制";
			// 
			// checkBox_ParkCamera_videoSize2
			// 
			this.checkBox_ParkCamera_videoSize2.AutoSize = true;
			this.checkBox_ParkCamera_videoSize2.Location = new System.Drawing.Point(43, 102);
			this.checkBox_ParkCamera_videoSize2.Name = "checkBox_ParkCamera_videoSize2";
			this.checkBox_ParkCamera_videoSize2.Size = new System.Drawing.Size(147, 29);
			this.checkBox_ParkCamera_videoSize2.TabIndex = 1;
			this.checkBox_ParkCamera_videoSize2.Text = "按相机自定义";
			this.checkBox_ParkCamera_videoSize2.UseVisualStyleBackColor = true;
			// 
			// checkBox_ParkCamera_videoSize1
			// 
			this.checkBox_ParkCamera_videoSize1.AutoSize = true;
			this.checkBox_ParkCamera_videoSize1.Checked = true;
			this.checkBox_ParkCamera_videoSize1.Location = new System.Drawing.Point(43, 51);
			this.checkBox_ParkCamera_videoSize1.Name = "checkBox_ParkCamera_videoSize1";
			this.checkBox_ParkCamera_videoSize1.Size = new System.Drawing.Size(185, 29);
			this.checkBox_ParkCamera_videoSize1.TabIndex = 0;
			this.checkBox_ParkCamera_videoSize1.TabStop = true;
			this.checkBox_ParkCamera_videoSize1.Text = "默认按最流畅设置";
			this.checkBox_ParkCamera_videoSize1.UseVisualStyleBackColor = true;
			// 
			// tabPage27
			// 
			this.tabPage27.Controls.Add(this.checkBox__ParkCameraPlateZhiXinDuOpen);
			this.tabPage27.Controls.Add(this.label62);
			this.tabPage27.Controls.Add(this.numeric_ParkCameraPlateZhiXinDu);
			this.tabPage27.Controls.Add(this.label63);
			this.tabPage27.Location = new System.Drawing.Point(4, 33);
			this.tabPage27.Name = "tabPage27";
			this.tabPage27.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage27.Size = new System.Drawing.Size(850, 626);
			this.tabPage27.TabIndex = 5;
			this.tabPage27.Text = "识别置信度";
			this.tabPage27.UseVisualStyleBackColor = true;
			// 
			// checkBox__ParkCameraPlateZhiXinDuOpen
			// 
			this.checkBox__ParkCameraPlateZhiXinDuOpen.AutoSize = true;
			this.checkBox__ParkCameraPlateZhiXinDuOpen.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.checkBox__ParkCameraPlateZhiXinDuOpen.Location = new System.Drawing.Point(39, 73);
			this.checkBox__ParkCameraPlateZhiXinDuOpen.Name = "checkBox__ParkCameraPlateZhiXinDuOpen";
			this.checkBox__ParkCameraPlateZhiXinDuOpen.Size = new System.Drawing.Size(167, 29);
			this.checkBox__ParkCameraPlateZhiXinDuOpen.TabIndex = 17;
			this.checkBox__ParkCameraPlateZhiXinDuOpen.Text = "是否开启此功能";
			this.checkBox__ParkCameraPlateZhiXinDuOpen.UseVisualStyleBackColor = true;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(305, 24);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(228, 25);
			this.label62.TabIndex = 16;
			this.label62.Text = "分的车牌不处理(满分100)";
			// 
			// numeric_ParkCameraPlateZhiXinDu
			// 
			this.numeric_ParkCameraPlateZhiXinDu.Location = new System.Drawing.Point(197, 22);
			this.numeric_ParkCameraPlateZhiXinDu.Name = "numeric_ParkCameraPlateZhiXinDu";
			this.numeric_ParkCameraPlateZhiXinDu.Size = new System.Drawing.Size(87, 32);
			this.numeric_ParkCameraPlateZhiXinDu.TabIndex = 15;
			this.numeric_ParkCameraPlateZhiXinDu.Value = new decimal(new int[] { 80, 0, 0, 0 });
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(34, 24);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(145, 25);
			this.label63.TabIndex = 14;
			this.label63.Text = "车牌置信度低于";
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.tabControl11);
			this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel16.Location = new System.Drawing.Point(0, 0);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(914, 688);
			this.panel16.TabIndex = 8;
			// 
			// tabControl11
			// 
			this.tabControl11.Controls.Add(this.tabPage45);
			this.tabControl11.Controls.Add(this.tabPage46);
			this.tabControl11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl11.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.tabControl11.Location = new System.Drawing.Point(0, 0);
			this.tabControl11.Name = "tabControl11";
			this.tabControl11.SelectedIndex = 0;
			this.tabControl11.Size = new System.Drawing.Size(914, 688);
			this.tabControl11.TabIndex = 0;
			// 
			// tabPage45
			// 
			this.tabPage45.Controls.Add(this.groupBox95);
			this.tabPage45.Controls.Add(this.groupBox94);
			this.tabPage45.Location = new System.Drawing.Point(4, 33);
			this.tabPage45.Name = "tabPage45";
			this.tabPage45.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage45.Size = new System.Drawing.Size(906, 651);
			this.tabPage45.TabIndex = 0;
			this.tabPage45.Text = "基本设置";
			this.tabPage45.UseVisualStyleBackColor = true;
			// 
			// groupBox95
			// 
			this.groupBox95.Controls.Add(this.label95);
			this.groupBox95.Controls.Add(this.park_arrearsType5);
			this.groupBox95.Controls.Add(this.label94);
			this.groupBox95.Controls.Add(this.linkLabel4);
			this.groupBox95.Controls.Add(this.label86);
			this.groupBox95.Controls.Add(this.park_arrearsType2);
			this.groupBox95.Controls.Add(this.groupBox96);
			this.groupBox95.Controls.Add(this.label85);
			this.groupBox95.Controls.Add(this.park_arrearsType1ByTime);
			this.groupBox95.Controls.Add(this.park_arrearsType1);
			this.groupBox95.Location = new System.Drawing.Point(10, 153);
			this.groupBox95.Name = "groupBox95";
			this.groupBox95.Size = new System.Drawing.Size(887, 485);
			this.groupBox95.TabIndex = 1;
			this.groupBox95.TabStop = false;
			this.groupBox95.Text = "欠费订单生成方式";
			// 
			// label95
			// 
			this.label95.AutoSize = true;
			this.label95.ForeColor = System.Drawing.Color.Red;
			this.label95.Location = new System.Drawing.Point(40, 165);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(530, 25);
			this.label95.TabIndex = 15;
			this.label95.Text = "出口倒车仅在当次停车记录出场追缴,即倒车后再次出场时追缴";
			// 
			// park_arrearsType5
			// 
			this.park_arrearsType5.AutoSize = true;
			this.park_arrearsType5.Location = new System.Drawing.Point(20, 204);
			this.park_arrearsType5.Name = "park_arrearsType5";
			this.park_arrearsType5.Size = new System.Drawing.Size(243, 29);
			this.park_arrearsType5.TabIndex = 14;
			this.park_arrearsType5.Text = "易泊云平台下发欠费订单";
			this.park_arrearsType5.UseVisualStyleBackColor = true;
			// 
			// label94
			// 
			this.label94.AutoSize = true;
			this.label94.ForeColor = System.Drawing.Color.Red;
			this.label94.Location = new System.Drawing.Point(15, 450);
			this.label94.Name = "label94";
			this.label94.Size = new System.Drawing.Size(777, 25);
			this.label94.TabIndex = 13;
			this.label94.Text = "每次出场仅追缴此车牌最近一次的欠费订单！所以禁止收费车牌直接遥控开闸,必须处理出场";
			// 
			// linkLabel4
			// 
			this.linkLabel4.AutoSize = true;
			this.linkLabel4.Location = new System.Drawing.Point(569, 134);
			this.linkLabel4.Name = "linkLabel4";
			this.linkLabel4.Size = new System.Drawing.Size(259, 25);
			this.linkLabel4.TabIndex = 12;
			this.linkLabel4.TabStop = true;
			this.linkLabel4.Text = "相机设置出入口掉头倒车监控";
			this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
			// 
			// label86
			// 
			this.label86.AutoSize = true;
			this.label86.ForeColor = System.Drawing.Color.Red;
			this.label86.Location = new System.Drawing.Point(40, 134);
			this.label86.Name = "label86";
			this.label86.Size = new System.Drawing.Size(515, 25);
			this.label86.TabIndex = 11;
			this.label86.Text = "出口倒车需把出口地感线信号接到相机io输入才能监控到-->";
			// 
			// park_arrearsType2
			// 
			this.park_arrearsType2.AutoSize = true;
			this.park_arrearsType2.Location = new System.Drawing.Point(20, 99);
			this.park_arrearsType2.Name = "park_arrearsType2";
			this.park_arrearsType2.Size = new System.Drawing.Size(571, 29);
			this.park_arrearsType2.TabIndex = 9;
			this.park_arrearsType2.Text = "出口倒车:车辆在免费时间内出场但是又倒车回去的生成欠费订单";
			this.park_arrearsType2.UseVisualStyleBackColor = true;
			// 
			// groupBox96
			// 
			this.groupBox96.Controls.Add(this.park_arrearsPayWay1);
			this.groupBox96.Controls.Add(this.label89);
			this.groupBox96.Controls.Add(this.park_arrearsPayWay1Hour);
			this.groupBox96.Controls.Add(this.park_arrearsPayWay0);
			this.groupBox96.Controls.Add(this.label88);
			this.groupBox96.Controls.Add(this.park_arrearsPayWay0Money);
			this.groupBox96.Controls.Add(this.label87);
			this.groupBox96.Controls.Add(this.park_arrearsType4);
			this.groupBox96.Controls.Add(this.park_arrearsType3);
			this.groupBox96.Location = new System.Drawing.Point(15, 249);
			this.groupBox96.Name = "groupBox96";
			this.groupBox96.Size = new System.Drawing.Size(828, 191);
			this.groupBox96.TabIndex = 8;
			this.groupBox96.TabStop = false;
			this.groupBox96.Text = "异常订单(以上3种方式优先级最高)";
			// 
			// park_arrearsPayWay1
			// 
			this.park_arrearsPayWay1.AutoSize = true;
			this.park_arrearsPayWay1.Location = new System.Drawing.Point(503, 148);
			this.park_arrearsPayWay1.Name = "park_arrearsPayWay1";
			this.park_arrearsPayWay1.Size = new System.Drawing.Size(109, 29);
			this.park_arrearsPayWay1.TabIndex = 17;
			this.park_arrearsPayWay1.TabStop = true;
			this.park_arrearsPayWay1.Text = "固定收费";
			this.park_arrearsPayWay1.UseVisualStyleBackColor = true;
			// 
			// label89
			// 
			this.label89.AutoSize = true;
			this.label89.Location = new System.Drawing.Point(700, 151);
			this.label89.Name = "label89";
			this.label89.Size = new System.Drawing.Size(50, 25);
			this.label89.TabIndex = 16;
			this.label89.Text = "小时";
			// 
			// park_arrearsPayWay1Hour
			// 
			this.park_arrearsPayWay1Hour.Location = new System.Drawing.Point(618, 148);
			this.park_arrearsPayWay1Hour.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.park_arrearsPayWay1Hour.Name = "park_arrearsPayWay1Hour";
			this.park_arrearsPayWay1Hour.Size = new System.Drawing.Size(75, 32);
			this.park_arrearsPayWay1Hour.TabIndex = 15;
			// 
			// park_arrearsPayWay0
			// 
			this.park_arrearsPayWay0.AutoSize = true;
			this.park_arrearsPayWay0.Location = new System.Drawing.Point(224, 148);
			this.park_arrearsPayWay0.Name = "park_arrearsPayWay0";
			this.park_arrearsPayWay0.Size = new System.Drawing.Size(109, 29);
			this.park_arrearsPayWay0.TabIndex = 14;
			this.park_arrearsPayWay0.TabStop = true;
			this.park_arrearsPayWay0.Text = "固定收费";
			this.park_arrearsPayWay0.UseVisualStyleBackColor = true;
			// 
			// label88
			// 
			this.label88.AutoSize = true;
			this.label88.Location = new System.Drawing.Point(423, 150);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(31, 25);
			this.label88.TabIndex = 13;
			this.label88.Text = "元";
			// 
			// park_arrearsPayWay0Money
			// 
			this.park_arrearsPayWay0Money.Location = new System.Drawing.Point(341, 147);
			this.park_arrearsPayWay0Money.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.park_arrearsPayWay0Money.Name = "park_arrearsPayWay0Money";
			this.park_arrearsPayWay0Money.Size = new System.Drawing.Size(75, 32);
			this.park_arrearsPayWay0Money.TabIndex = 12;
			// 
			// label87
			// 
			this.label87.AutoSize = true;
			this.label87.Location = new System.Drawing.Point(31, 150);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(169, 25);
			this.label87.TabIndex = 10;
			this.label87.Text = "异常订单收费设置:";
			// 
			// park_arrearsType4
			// 
			this.park_arrearsType4.AutoSize = true;
			this.park_arrearsType4.Location = new System.Drawing.Point(37, 79);
			this.park_arrearsType4.Name = "park_arrearsType4";
			this.park_arrearsType4.Size = new System.Drawing.Size(575, 54);
			this.park_arrearsType4.TabIndex = 9;
			this.park_arrearsType4.Text = "异常订单2:出场时,没找到入场记录的,自动生成欠费订单\r\n(5分钟内重复出场记录不包含;已生成出口倒车欠费记录的不包含)";
			this.park_arrearsType4.UseVisualStyleBackColor = true;
			// 
			// park_arrearsType3
			// 
			this.park_arrearsType3.AutoSize = true;
			this.park_arrearsType3.Location = new System.Drawing.Point(37, 39);
			this.park_arrearsType3.Name = "park_arrearsType3";
			this.park_arrearsType3.Size = new System.Drawing.Size(478, 29);
			this.park_arrearsType3.TabIndex = 8;
			this.park_arrearsType3.Text = "异常订单1:入场时,发现车辆未出场,自动生成欠费订单";
			this.park_arrearsType3.UseVisualStyleBackColor = true;
			// 
			// label85
			// 
			this.label85.AutoSize = true;
			this.label85.Location = new System.Drawing.Point(580, 48);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(278, 25);
			this.label85.TabIndex = 2;
			this.label85.Text = "分钟后仍未缴费的生成欠费订单";
			// 
			// park_arrearsType1ByTime
			// 
			this.park_arrearsType1ByTime.Location = new System.Drawing.Point(498, 43);
			this.park_arrearsType1ByTime.Name = "park_arrearsType1ByTime";
			this.park_arrearsType1ByTime.Size = new System.Drawing.Size(75, 32);
			this.park_arrearsType1ByTime.TabIndex = 1;
			// 
			// park_arrearsType1
			// 
			this.park_arrearsType1.AutoSize = true;
			this.park_arrearsType1.Location = new System.Drawing.Point(20, 44);
			this.park_arrearsType1.Name = "park_arrearsType1";
			this.park_arrearsType1.Size = new System.Drawing.Size(457, 29);
			this.park_arrearsType1.TabIndex = 0;
			this.park_arrearsType1.Text = "跟车逃费:出场识别车牌并产生费用但未缴费记录在";
			this.park_arrearsType1.UseVisualStyleBackColor = true;
			// 
			// groupBox94
			// 
			this.groupBox94.Controls.Add(this.park_arrearsOpen2);
			this.groupBox94.Controls.Add(this.park_arrearsOpen0);
			this.groupBox94.Controls.Add(this.radioButton2);
			this.groupBox94.Controls.Add(this.park_arrearsOpen1);
			this.groupBox94.Location = new System.Drawing.Point(10, 16);
			this.groupBox94.Name = "groupBox94";
			this.groupBox94.Size = new System.Drawing.Size(887, 119);
			this.groupBox94.TabIndex = 0;
			this.groupBox94.TabStop = false;
			this.groupBox94.Text = "欠费追缴方式";
			// 
			// park_arrearsOpen2
			// 
			this.park_arrearsOpen2.AutoSize = true;
			this.park_arrearsOpen2.Location = new System.Drawing.Point(257, 39);
			this.park_arrearsOpen2.Name = "park_arrearsOpen2";
			this.park_arrearsOpen2.Size = new System.Drawing.Size(489, 29);
			this.park_arrearsOpen2.TabIndex = 15;
			this.park_arrearsOpen2.Text = "入口追缴(仅追缴上次跟车逃费订单) 可与出口追缴并用";
			this.park_arrearsOpen2.UseVisualStyleBackColor = true;
			// 
			// park_arrearsOpen0
			// 
			this.park_arrearsOpen0.AutoSize = true;
			this.park_arrearsOpen0.Checked = true;
			this.park_arrearsOpen0.Location = new System.Drawing.Point(30, 38);
			this.park_arrearsOpen0.Name = "park_arrearsOpen0";
			this.park_arrearsOpen0.Size = new System.Drawing.Size(204, 29);
			this.park_arrearsOpen0.TabIndex = 4;
			this.park_arrearsOpen0.TabStop = true;
			this.park_arrearsOpen0.Text = "未开启欠费追缴功能";
			this.park_arrearsOpen0.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(30, 116);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(808, 29);
			this.radioButton2.TabIndex = 3;
			this.radioButton2.Text = "入场追缴:存在欠费订单的车辆再次入场时,系统将要求车主扫码缴纳欠金额后,才抬杆放行进场";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.Visible = false;
			// 
			// park_arrearsOpen1
			// 
			this.park_arrearsOpen1.AutoSize = true;
			this.park_arrearsOpen1.Location = new System.Drawing.Point(30, 76);
			this.park_arrearsOpen1.Name = "park_arrearsOpen1";
			this.park_arrearsOpen1.Size = new System.Drawing.Size(594, 29);
			this.park_arrearsOpen1.TabIndex = 2;
			this.park_arrearsOpen1.Text = "出场追缴:车主在出口或者场内扫码缴费时,与本次停车订单合并支付";
			this.park_arrearsOpen1.UseVisualStyleBackColor = true;
			// 
			// tabPage46
			// 
			this.tabPage46.Controls.Add(this.label93);
			this.tabPage46.Controls.Add(this.numeric_park_arrearsType1ToBlackMinCount);
			this.tabPage46.Controls.Add(this.checkBox_park_arrearsType1ToBlack);
			this.tabPage46.Controls.Add(this.label91);
			this.tabPage46.Controls.Add(this.park_arrearsMaxMoney);
			this.tabPage46.Controls.Add(this.park_arrearsMaxMoneyOpen);
			this.tabPage46.Controls.Add(this.label90);
			this.tabPage46.Controls.Add(this.park_arrearsValidDay);
			this.tabPage46.Controls.Add(this.park_arrearsValidOpen);
			this.tabPage46.Location = new System.Drawing.Point(4, 33);
			this.tabPage46.Name = "tabPage46";
			this.tabPage46.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage46.Size = new System.Drawing.Size(906, 651);
			this.tabPage46.TabIndex = 1;
			this.tabPage46.Text = "高级参数";
			this.tabPage46.UseVisualStyleBackColor = true;
			// 
			// label93
			// 
			this.label93.AutoSize = true;
			this.label93.Location = new System.Drawing.Point(315, 138);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(268, 25);
			this.label93.TabIndex = 10;
			this.label93.Text = "次,自动加入黑名单(0则不限制)";
			// 
			// numeric_park_arrearsType1ToBlackMinCount
			// 
			this.numeric_park_arrearsType1ToBlackMinCount.Location = new System.Drawing.Point(227, 134);
			this.numeric_park_arrearsType1ToBlackMinCount.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numeric_park_arrearsType1ToBlackMinCount.Name = "numeric_park_arrearsType1ToBlackMinCount";
			this.numeric_park_arrearsType1ToBlackMinCount.Size = new System.Drawing.Size(75, 32);
			this.numeric_park_arrearsType1ToBlackMinCount.TabIndex = 9;
			this.numeric_park_arrearsType1ToBlackMinCount.Value = new decimal(new int[] { 2, 0, 0, 0 });
			// 
			// checkBox_park_arrearsType1ToBlack
			// 
			this.checkBox_park_arrearsType1ToBlack.AutoSize = true;
			this.checkBox_park_arrearsType1ToBlack.Location = new System.Drawing.Point(30, 137);
			this.checkBox_park_arrearsType1ToBlack.Name = "checkBox_park_arrearsType1ToBlack";
			this.checkBox_park_arrearsType1ToBlack.Size = new System.Drawing.Size(186, 29);
			this.checkBox_park_arrearsType1ToBlack.TabIndex = 8;
			this.checkBox_park_arrearsType1ToBlack.Text = "累计跟车逃费超过";
			this.checkBox_park_arrearsType1ToBlack.UseVisualStyleBackColor = true;
			// 
			// label91
			// 
			this.label91.AutoSize = true;
			this.label91.Location = new System.Drawing.Point(401, 90);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(130, 25);
			this.label91.TabIndex = 7;
			this.label91.Text = "元(0则不限制)";
			// 
			// park_arrearsMaxMoney
			// 
			this.park_arrearsMaxMoney.Location = new System.Drawing.Point(319, 85);
			this.park_arrearsMaxMoney.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.park_arrearsMaxMoney.Name = "park_arrearsMaxMoney";
			this.park_arrearsMaxMoney.Size = new System.Drawing.Size(75, 32);
			this.park_arrearsMaxMoney.TabIndex = 6;
			// 
			// park_arrearsMaxMoneyOpen
			// 
			this.park_arrearsMaxMoneyOpen.AutoSize = true;
			this.park_arrearsMaxMoneyOpen.Location = new System.Drawing.Point(30, 88);
			this.park_arrearsMaxMoneyOpen.Name = "park_arrearsMaxMoneyOpen";
			this.park_arrearsMaxMoneyOpen.Size = new System.Drawing.Size(281, 29);
			this.park_arrearsMaxMoneyOpen.TabIndex = 5;
			this.park_arrearsMaxMoneyOpen.Text = "追缴单笔订单的最高金额限制";
			this.park_arrearsMaxMoneyOpen.UseVisualStyleBackColor = true;
			// 
			// label90
			// 
			this.label90.AutoSize = true;
			this.label90.Location = new System.Drawing.Point(349, 39);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(382, 25);
			this.label90.TabIndex = 4;
			this.label90.Text = "天内的欠费订单,之前的作废处理(0则不限制)";
			// 
			// park_arrearsValidDay
			// 
			this.park_arrearsValidDay.Location = new System.Drawing.Point(267, 34);
			this.park_arrearsValidDay.Name = "park_arrearsValidDay";
			this.park_arrearsValidDay.Size = new System.Drawing.Size(75, 32);
			this.park_arrearsValidDay.TabIndex = 3;
			// 
			// park_arrearsValidOpen
			// 
			this.park_arrearsValidOpen.AutoSize = true;
			this.park_arrearsValidOpen.Location = new System.Drawing.Point(30, 37);
			this.park_arrearsValidOpen.Name = "park_arrearsValidOpen";
			this.park_arrearsValidOpen.Size = new System.Drawing.Size(224, 29);
			this.park_arrearsValidOpen.TabIndex = 0;
			this.park_arrearsValidOpen.Text = "仅追缴订单创建时间在";
			this.park_arrearsValidOpen.UseVisualStyleBackColor = true;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.groupBox62);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(914, 688);
			this.panel7.TabIndex = 6;
			// 
			// groupBox62
			// 
			this.groupBox62.Controls.Add(this.groupBox74);
			this.groupBox62.Controls.Add(this.panel15);
			this.groupBox62.Controls.Add(this.label28);
			this.groupBox62.Controls.Add(this.checkBox_Park_Visitor_Open);
			this.groupBox62.Controls.Add(this.panel14);
			this.groupBox62.Controls.Add(this.label27);
			this.groupBox62.Controls.Add(this.panel13);
			this.groupBox62.Controls.Add(this.label26);
			this.groupBox62.Controls.Add(this.groupBox63);
			this.groupBox62.Controls.Add(this.label25);
			this.groupBox62.Controls.Add(this.panel12);
			this.groupBox62.Controls.Add(this.panel11);
			this.groupBox62.Controls.Add(this.label24);
			this.groupBox62.Controls.Add(this.panel10);
			this.groupBox62.Controls.Add(this.label23);
			this.groupBox62.Controls.Add(this.panel9);
			this.groupBox62.Controls.Add(this.label22);
			this.groupBox62.Controls.Add(this.label21);
			this.groupBox62.Controls.Add(this.Park_Visitor_EndTime);
			this.groupBox62.Controls.Add(this.Park_Visitor_BeginTime);
			this.groupBox62.Controls.Add(this.label19);
			this.groupBox62.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.groupBox62.Location = new System.Drawing.Point(8, 22);
			this.groupBox62.Name = "groupBox62";
			this.groupBox62.Size = new System.Drawing.Size(850, 649);
			this.groupBox62.TabIndex = 0;
			this.groupBox62.TabStop = false;
			this.groupBox62.Text = "访客预约设置";
			// 
			// groupBox74
			// 
			this.groupBox74.Controls.Add(this.Park_Visitor_OutTime2_ChargeStandID);
			this.groupBox74.Controls.Add(this.Park_Visitor_OutTime2_ChargeStand2);
			this.groupBox74.Controls.Add(this.Park_Visitor_OutTime2_ChargeStand1);
			this.groupBox74.Location = new System.Drawing.Point(140, 325);
			this.groupBox74.Name = "groupBox74";
			this.groupBox74.Size = new System.Drawing.Size(692, 83);
			this.groupBox74.TabIndex = 130;
			this.groupBox74.TabStop = false;
			this.groupBox74.Text = "地库按以下收费标准";
			// 
			// Park_Visitor_OutTime2_ChargeStandID
			// 
			this.Park_Visitor_OutTime2_ChargeStandID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Park_Visitor_OutTime2_ChargeStandID.FormattingEnabled = true;
			this.Park_Visitor_OutTime2_ChargeStandID.Location = new System.Drawing.Point(442, 40);
			this.Park_Visitor_OutTime2_ChargeStandID.Name = "Park_Visitor_OutTime2_ChargeStandID";
			this.Park_Visitor_OutTime2_ChargeStandID.Size = new System.Drawing.Size(236, 32);
			this.Park_Visitor_OutTime2_ChargeStandID.TabIndex = 17;
			// 
			// Park_Visitor_OutTime2_ChargeStand2
			// 
			this.Park_Visitor_OutTime2_ChargeStand2.AutoSize = true;
			this.Park_Visitor_OutTime2_ChargeStand2.ForeColor = System.Drawing.Color.Black;
			this.Park_Visitor_OutTime2_ChargeStand2.Location = new System.Drawing.Point(262, 41);
			this.Park_Visitor_OutTime2_ChargeStand2.Name = "Park_Visitor_OutTime2_ChargeStand2";
			this.Park_Visitor_OutTime2_ChargeStand2.Size = new System.Drawing.Size(166, 29);
			this.Park_Visitor_OutTime2_ChargeStand2.TabIndex = 16;
			this.Park_Visitor_OutTime2_ChargeStand2.Text = "指定收费标准：";
			this.Park_Visitor_OutTime2_ChargeStand2.UseVisualStyleBackColor = true;
			// 
			// Park_Visitor_OutTime2_ChargeStand1
			// 
			this.Park_Visitor_OutTime2_ChargeStand1.AutoSize = true;
			this.Park_Visitor_OutTime2_ChargeStand1.Checked = true;
			this.Park_Visitor_OutTime2_ChargeStand1.ForeColor = System.Drawing.Color.Black;
			this.Park_Visitor_OutTime2_ChargeStand1.Location = new System.Drawing.Point(40, 41);
			this.Park_Visitor_OutTime2_ChargeStand1.Name = "Park_Visitor_OutTime2_ChargeStand1";
			this.Park_Visitor_OutTime2_ChargeStand1.Size = new System.Drawing.Size(204, 29);
			this.Park_Visitor_OutTime2_ChargeStand1.TabIndex = 14;
			this.Park_Visitor_OutTime2_ChargeStand1.TabStop = true;
			this.Park_Visitor_OutTime2_ChargeStand1.Text = "按入场通道收费标准";
			this.Park_Visitor_OutTime2_ChargeStand1.UseVisualStyleBackColor = true;
			// 
			// panel15
			// 
			this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel15.Controls.Add(this.Park_Visitor_TimeCan_InPark2);
			this.panel15.Controls.Add(this.Park_Visitor_TimeCan_InPark1);
			this.panel15.Location = new System.Drawing.Point(140, 561);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(518, 47);
			this.panel15.TabIndex = 129;
			// 
			// Park_Visitor_TimeCan_InPark2
			// 
			this.Park_Visitor_TimeCan_InPark2.AutoSize = true;
			this.Park_Visitor_TimeCan_InPark2.Location = new System.Drawing.Point(242, 10);
			this.Park_Visitor_TimeCan_InPark2.Name = "Park_Visitor_TimeCan_InPark2";
			this.Park_Visitor_TimeCan_InPark2.Size = new System.Drawing.Size(204, 29);
			this.Park_Visitor_TimeCan_InPark2.TabIndex = 1;
			this.Park_Visitor_TimeCan_InPark2.Text = "有效期内可多次进出";
			this.Park_Visitor_TimeCan_InPark2.UseVisualStyleBackColor = true;
			// 
			// Park_Visitor_TimeCan_InPark1
			// 
			this.Park_Visitor_TimeCan_InPark1.AutoSize = true;
			this.Park_Visitor_TimeCan_InPark1.Checked = true;
			this.Park_Visitor_TimeCan_InPark1.Location = new System.Drawing.Point(17, 10);
			this.Park_Visitor_TimeCan_InPark1.Name = "Park_Visitor_TimeCan_InPark1";
			this.Park_Visitor_TimeCan_InPark1.Size = new System.Drawing.Size(147, 29);
			this.Park_Visitor_TimeCan_InPark1.TabIndex = 0;
			this.Park_Visitor_TimeCan_InPark1.TabStop = true;
			this.Park_Visitor_TimeCan_InPark1.Text = "一次进出有效";
			this.Park_Visitor_TimeCan_InPark1.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(30, 571);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(107, 25);
			this.label28.TabIndex = 128;
			this.label28.Text = "预约时效：";
			// 
			// checkBox_Park_Visitor_Open
			// 
			this.checkBox_Park_Visitor_Open.AutoSize = true;
			this.checkBox_Park_Visitor_Open.ForeColor = System.Drawing.Color.Red;
			this.checkBox_Park_Visitor_Open.Location = new System.Drawing.Point(459, 43);
			this.checkBox_Park_Visitor_Open.Name = "checkBox_Park_Visitor_Open";
			this.checkBox_Park_Visitor_Open.Size = new System.Drawing.Size(148, 29);
			this.checkBox_Park_Visitor_Open.TabIndex = 127;
			this.checkBox_Park_Visitor_Open.Text = "启用访客预约";
			this.checkBox_Park_Visitor_Open.UseVisualStyleBackColor = true;
			// 
			// panel14
			// 
			this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel14.Controls.Add(this.Park_Visitor_FullSpace_InPark2);
			this.panel14.Controls.Add(this.Park_Visitor_FullSpace_InPark1);
			this.panel14.Location = new System.Drawing.Point(140, 502);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(518, 47);
			this.panel14.TabIndex = 126;
			// 
			// Park_Visitor_FullSpace_InPark2
			// 
			this.Park_Visitor_FullSpace_InPark2.AutoSize = true;
			this.Park_Visitor_FullSpace_InPark2.Location = new System.Drawing.Point(242, 10);
			this.Park_Visitor_FullSpace_InPark2.Name = "Park_Visitor_FullSpace_InPark2";
			this.Park_Visitor_FullSpace_InPark2.Size = new System.Drawing.Size(109, 29);
			this.Park_Visitor_FullSpace_InPark2.TabIndex = 1;
			this.Park_Visitor_FullSpace_InPark2.Text = "禁止入场";
			this.Park_Visitor_FullSpace_InPark2.UseVisualStyleBackColor = true;
			// 
			// Park_Visitor_FullSpace_InPark1
			// 
			this.Park_Visitor_FullSpace_InPark1.AutoSize = true;
			this.Park_Visitor_FullSpace_InPark1.Checked = true;
			this.Park_Visitor_FullSpace_InPark1.Location = new System.Drawing.Point(17, 10);
			this.Park_Visitor_FullSpace_InPark1.Name = "Park_Visitor_FullSpace_InPark1";
			this.Park_Visitor_FullSpace_InPark1.Size = new System.Drawing.Size(185, 29);
			this.Park_Visitor_FullSpace_InPark1.TabIndex = 0;
			this.Park_Visitor_FullSpace_InPark1.TabStop = true;
			this.Park_Visitor_FullSpace_InPark1.Text = "有预约就允许入场";
			this.Park_Visitor_FullSpace_InPark1.UseVisualStyleBackColor = true;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(30, 512);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(107, 25);
			this.label27.TabIndex = 125;
			this.label27.Text = "车位已满：";
			// 
			// panel13
			// 
			this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel13.Controls.Add(this.Park_Visitor_SpaceNum2);
			this.panel13.Controls.Add(this.Park_Visitor_SpaceNum1);
			this.panel13.Location = new System.Drawing.Point(140, 440);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(518, 47);
			this.panel13.TabIndex = 124;
			// 
			// Park_Visitor_SpaceNum2
			// 
			this.Park_Visitor_SpaceNum2.AutoSize = true;
			this.Park_Visitor_SpaceNum2.Location = new System.Drawing.Point(242, 10);
			this.Park_Visitor_SpaceNum2.Name = "Park_Visitor_SpaceNum2";
			this.Park_Visitor_SpaceNum2.Size = new System.Drawing.Size(166, 29);
			this.Park_Visitor_SpaceNum2.TabIndex = 1;
			this.Park_Visitor_SpaceNum2.Text = "入场才统计车位";
			this.Park_Visitor_SpaceNum2.UseVisualStyleBackColor = true;
			// 
			// Park_Visitor_SpaceNum1
			// 
			this.Park_Visitor_SpaceNum1.AutoSize = true;
			this.Park_Visitor_SpaceNum1.Checked = true;
			this.Park_Visitor_SpaceNum1.Location = new System.Drawing.Point(14, 10);
			this.Park_Visitor_SpaceNum1.Name = "Park_Visitor_SpaceNum1";
			this.Park_Visitor_SpaceNum1.Size = new System.Drawing.Size(204, 29);
			this.Park_Visitor_SpaceNum1.TabIndex = 0;
			this.Park_Visitor_SpaceNum1.TabStop = true;
			this.Park_Visitor_SpaceNum1.Text = "收到预约即统计车位";
			this.Park_Visitor_SpaceNum1.UseVisualStyleBackColor = true;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(11, 452);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(126, 25);
			this.label26.TabIndex = 123;
			this.label26.Text = "预约车余位：";
			// 
			// groupBox63
			// 
			this.groupBox63.Controls.Add(this.Park_Visitor_OutTime_ChargeStandID);
			this.groupBox63.Controls.Add(this.Park_Visitor_OutTime_ChargeStand2);
			this.groupBox63.Controls.Add(this.Park_Visitor_OutTime_ChargeStand1);
			this.groupBox63.Location = new System.Drawing.Point(140, 231);
			this.groupBox63.Name = "groupBox63";
			this.groupBox63.Size = new System.Drawing.Size(692, 83);
			this.groupBox63.TabIndex = 122;
			this.groupBox63.TabStop = false;
			this.groupBox63.Text = "地面按以下收费标准";
			// 
			// Park_Visitor_OutTime_ChargeStandID
			// 
			this.Park_Visitor_OutTime_ChargeStandID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Park_Visitor_OutTime_ChargeStandID.FormattingEnabled = true;
			this.Park_Visitor_OutTime_ChargeStandID.Location = new System.Drawing.Point(442, 40);
			this.Park_Visitor_OutTime_ChargeStandID.Name = "Park_Visitor_OutTime_ChargeStandID";
			this.Park_Visitor_OutTime_ChargeStandID.Size = new System.Drawing.Size(236, 32);
			this.Park_Visitor_OutTime_ChargeStandID.TabIndex = 17;
			// 
			// Park_Visitor_OutTime_ChargeStand2
			// 
			this.Park_Visitor_OutTime_ChargeStand2.AutoSize = true;
			this.Park_Visitor_OutTime_ChargeStand2.ForeColor = System.Drawing.Color.Black;
			this.Park_Visitor_OutTime_ChargeStand2.Location = new System.Drawing.Point(262, 41);
			this.Park_Visitor_OutTime_ChargeStand2.Name = "Park_Visitor_OutTime_ChargeStand2";
			this.Park_Visitor_OutTime_ChargeStand2.Size = new System.Drawing.Size(166, 29);
			this.Park_Visitor_OutTime_ChargeStand2.TabIndex = 16;
			this.Park_Visitor_OutTime_ChargeStand2.Text = "指定收费标准：";
			this.Park_Visitor_OutTime_ChargeStand2.UseVisualStyleBackColor = true;
			// 
			// Park_Visitor_OutTime_ChargeStand1
			// 
			this.Park_Visitor_OutTime_ChargeStand1.AutoSize = true;
			this.Park_Visitor_OutTime_ChargeStand1.Checked = true;
			this.Park_Visitor_OutTime_ChargeStand1.ForeColor = System.Drawing.Color.Black;
			this.Park_Visitor_OutTime_ChargeStand1.Location = new System.Drawing.Point(40, 41);
			this.Park_Visitor_OutTime_ChargeStand1.Name = "Park_Visitor_OutTime_ChargeStand1";
			this.Park_Visitor_OutTime_ChargeStand1.Size = new System.Drawing.Size(204, 29);
			this.Park_Visitor_OutTime_ChargeStand1.TabIndex = 14;
			this.Park_Visitor_OutTime_ChargeStand1.TabStop = true;
			this.Park_Visitor_OutTime_ChargeStand1.Text = "按入场通道收费标准";
			this.Park_Visitor_OutTime_ChargeStand1.UseVisualStyleBackColor = true;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(26, 233);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(107, 25);
			this.label25.TabIndex = 121;
			this.label25.Text = "收费标准：";
			// 
			// panel12
			// 
			this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel12.Controls.Add(this.Park_Visitor_OutTime_OutPark2);
			this.panel12.Controls.Add(this.Park_Visitor_OutTime_OutPark1);
			this.panel12.Location = new System.Drawing.Point(140, 154);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(300, 47);
			this.panel12.TabIndex = 120;
			// 
			// Park_Visitor_OutTime_OutPark2
			// 
			this.Park_Visitor_OutTime_OutPark2.AutoSize = true;
			this.Park_Visitor_OutTime_OutPark2.Location = new System.Drawing.Point(144, 9);
			this.Park_Visitor_OutTime_OutPark2.Name = "Park_Visitor_OutTime_OutPark2";
			this.Park_Visitor_OutTime_OutPark2.Size = new System.Drawing.Size(147, 29);
			this.Park_Visitor_OutTime_OutPark2.TabIndex = 1;
			this.Park_Visitor_OutTime_OutPark2.Text = "收取超出费用";
			this.Park_Visitor_OutTime_OutPark2.UseVisualStyleBackColor = true;
			// 
			// Park_Visitor_OutTime_OutPark1
			// 
			this.Park_Visitor_OutTime_OutPark1.AutoSize = true;
			this.Park_Visitor_OutTime_OutPark1.Checked = true;
			this.Park_Visitor_OutTime_OutPark1.Location = new System.Drawing.Point(17, 10);
			this.Park_Visitor_OutTime_OutPark1.Name = "Park_Visitor_OutTime_OutPark1";
			this.Park_Visitor_OutTime_OutPark1.Size = new System.Drawing.Size(109, 29);
			this.Park_Visitor_OutTime_OutPark1.TabIndex = 0;
			this.Park_Visitor_OutTime_OutPark1.TabStop = true;
			this.Park_Visitor_OutTime_OutPark1.Text = "免费出场";
			this.Park_Visitor_OutTime_OutPark1.UseVisualStyleBackColor = true;
			// 
			// panel11
			// 
			this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel11.Controls.Add(this.Park_Visitor_OutTime_InPark2);
			this.panel11.Controls.Add(this.Park_Visitor_OutTime_InPark1);
			this.panel11.Location = new System.Drawing.Point(140, 95);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(300, 47);
			this.panel11.TabIndex = 119;
			// 
			// Park_Visitor_OutTime_InPark2
			// 
			this.Park_Visitor_OutTime_InPark2.AutoSize = true;
			this.Park_Visitor_OutTime_InPark2.Location = new System.Drawing.Point(144, 9);
			this.Park_Visitor_OutTime_InPark2.Name = "Park_Visitor_OutTime_InPark2";
			this.Park_Visitor_OutTime_InPark2.Size = new System.Drawing.Size(109, 29);
			this.Park_Visitor_OutTime_InPark2.TabIndex = 1;
			this.Park_Visitor_OutTime_InPark2.Text = "允许入场";
			this.Park_Visitor_OutTime_InPark2.UseVisualStyleBackColor = true;
			// 
			// Park_Visitor_OutTime_InPark1
			// 
			this.Park_Visitor_OutTime_InPark1.AutoSize = true;
			this.Park_Visitor_OutTime_InPark1.Checked = true;
			this.Park_Visitor_OutTime_InPark1.Location = new System.Drawing.Point(17, 10);
			this.Park_Visitor_OutTime_InPark1.Name = "Park_Visitor_OutTime_InPark1";
			this.Park_Visitor_OutTime_InPark1.Size = new System.Drawing.Size(109, 29);
			this.Park_Visitor_OutTime_InPark1.TabIndex = 0;
			this.Park_Visitor_OutTime_InPark1.TabStop = true;
			this.Park_Visitor_OutTime_InPark1.Text = "禁止入场";
			this.Park_Visitor_OutTime_InPark1.UseVisualStyleBackColor = true;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(11, 104);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(107, 89);
			this.label24.TabIndex = 118;
			this.label24.Text = "非预约时段入场和出场处理方式：";
			// 
			// panel10
			// 
			this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel10.Controls.Add(this.Park_Visitor_OutTime_Charge2);
			this.panel10.Controls.Add(this.Park_Visitor_OutTime_Charge1);
			this.panel10.Location = new System.Drawing.Point(564, 154);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(268, 47);
			this.panel10.TabIndex = 117;
			// 
			// Park_Visitor_OutTime_Charge2
			// 
			this.Park_Visitor_OutTime_Charge2.AutoSize = true;
			this.Park_Visitor_OutTime_Charge2.Checked = true;
			this.Park_Visitor_OutTime_Charge2.Location = new System.Drawing.Point(144, 9);
			this.Park_Visitor_OutTime_Charge2.Name = "Park_Visitor_OutTime_Charge2";
			this.Park_Visitor_OutTime_Charge2.Size = new System.Drawing.Size(109, 29);
			this.Park_Visitor_OutTime_Charge2.TabIndex = 1;
			this.Park_Visitor_OutTime_Charge2.TabStop = true;
			this.Park_Visitor_OutTime_Charge2.Text = "允许入场";
			this.Park_Visitor_OutTime_Charge2.UseVisualStyleBackColor = true;
			// 
			// Park_Visitor_OutTime_Charge1
			// 
			this.Park_Visitor_OutTime_Charge1.AutoSize = true;
			this.Park_Visitor_OutTime_Charge1.Location = new System.Drawing.Point(17, 10);
			this.Park_Visitor_OutTime_Charge1.Name = "Park_Visitor_OutTime_Charge1";
			this.Park_Visitor_OutTime_Charge1.Size = new System.Drawing.Size(109, 29);
			this.Park_Visitor_OutTime_Charge1.TabIndex = 0;
			this.Park_Visitor_OutTime_Charge1.Text = "禁止入场";
			this.Park_Visitor_OutTime_Charge1.UseVisualStyleBackColor = true;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(454, 165);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(107, 25);
			this.label23.TabIndex = 116;
			this.label23.Text = "非预约车：";
			// 
			// panel9
			// 
			this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel9.Controls.Add(this.Park_Visitor_inTime_Charge2);
		}
    }
}
