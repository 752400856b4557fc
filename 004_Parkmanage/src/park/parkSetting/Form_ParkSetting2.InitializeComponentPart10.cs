/*
 * Lays out settings controls on tab pages: database connection fields with test-connection links,
 * overtime-parking rules and external interface parameters.
 */
using CCWin;
using CCWin.SkinControl;
using Park_bill;
using Park_common;
using Park_charge_dao;
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2 : CCWin.Skin_DevExpress
    {
        

        private void InitializeComponentPart10()
        {
            this.label11.Size = new System.Drawing.Size( 88, 25);
            this.label11.TabIndex = 175;
            this.label11.Text = "服务器名";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.linkLabel3);
            this.tabPage3.Controls.Add(this.textBox_pwd2);
            this.tabPage3.Controls.Add(this.label37);
            this.tabPage3.Controls.Add(this.textBox_user2);
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.textBox_dbName2);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.textBox_serverName2);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Location = new System.Drawing.Point(4, 33);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(387, 208);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "餐厅数据库";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(26, 169);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(88, 25);
            this.linkLabel3.TabIndex = 184;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "测试连接";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // textBox_pwd2
            // 
            this.textBox_pwd2.Location = new System.Drawing.Point(116, 122);
            this.textBox_pwd2.MaxLength = 30;
            this.textBox_pwd2.Name = "textBox_pwd2";
            this.textBox_pwd2.Size = new System.Drawing.Size(250, 32);
            this.textBox_pwd2.TabIndex = 182;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(21, 124);
            this.label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(88, 25);
            this.label37.TabIndex = 181;
            this.label37.Text = "连接密码";
            // 
            // textBox_user2
            // 
            this.textBox_user2.Location = new System.Drawing.Point(116, 87);
            this.textBox_user2.MaxLength = 30;
            this.textBox_user2.Name = "textBox_user2";
            this.textBox_user2.Size = new System.Drawing.Size(250, 32);
            this.textBox_user2.TabIndex = 180;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(21, 89);
            this.label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(88, 25);
            this.label38.TabIndex = 179;
            this.label38.Text = "连接用户";
            // 
            // textBox_dbName2
            // 
            this.textBox_dbName2.Location = new System.Drawing.Point(116, 52);
            this.textBox_dbName2.MaxLength = 30;
            this.textBox_dbName2.Name = "textBox_dbName2";
            this.textBox_dbName2.Size = new System.Drawing.Size(250, 32);
            this.textBox_dbName2.TabIndex = 178;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(21, 54);
            this.label39.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(88, 25);
            this.label39.TabIndex = 177;
            this.label39.Text = "数据库名";
            // 
            // textBox_serverName2
            // 
            this.textBox_serverName2.Location = new System.Drawing.Point(116, 17);
            this.textBox_serverName2.MaxLength = 30;
            this.textBox_serverName2.Name = "textBox_serverName2";
            this.textBox_serverName2.Size = new System.Drawing.Size(250, 32);
            this.textBox_serverName2.TabIndex = 176;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(21, 19);
            this.label40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(88, 25);
            this.label40.TabIndex = 175;
            this.label40.Text = "服务器名";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.linkLabel4);
            this.tabPage4.Controls.Add(this.textBox_pwd3);
            this.tabPage4.Controls.Add(this.label41);
            this.tabPage4.Controls.Add(this.textBox_user3);
            this.tabPage4.Controls.Add(this.label42);
            this.tabPage4.Controls.Add(this.textBox_dbName3);
            this.tabPage4.Controls.Add(this.label43);
            this.tabPage4.Controls.Add(this.textBox_serverName3);
            this.tabPage4.Controls.Add(this.label44);
            this.tabPage4.Location = new System.Drawing.Point(4, 33);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(387, 208);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "茶楼数据库";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(26, 168);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(88, 25);
            this.linkLabel4.TabIndex = 184;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "测试连接";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // textBox_pwd3
            // 
            this.textBox_pwd3.Location = new System.Drawing.Point(116, 122);
            this.textBox_pwd3.MaxLength = 30;
            this.textBox_pwd3.Name = "textBox_pwd3";
            this.textBox_pwd3.Size = new System.Drawing.Size(250, 32);
            this.textBox_pwd3.TabIndex = 182;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(21, 124);
            this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(88, 25);
            this.label41.TabIndex = 181;
            this.label41.Text = "连接密码";
            // 
            // textBox_user3
            // 
            this.textBox_user3.Location = new System.Drawing.Point(116, 87);
            this.textBox_user3.MaxLength = 30;
            this.textBox_user3.Name = "textBox_user3";
            this.textBox_user3.Size = new System.Drawing.Size(250, 32);
            this.textBox_user3.TabIndex = 180;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(21, 89);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(88, 25);
            this.label42.TabIndex = 179;
            this.label42.Text = "连接用户";
            // 
            // textBox_dbName3
            // 
            this.textBox_dbName3.Location = new System.Drawing.Point(116, 52);
            this.textBox_dbName3.MaxLength = 30;
            this.textBox_dbName3.Name = "textBox_dbName3";
            this.textBox_dbName3.Size = new System.Drawing.Size(250, 32);
            this.textBox_dbName3.TabIndex = 178;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(21, 54);
            this.label43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(88, 25);
            this.label43.TabIndex = 177;
            this.label43.Text = "数据库名";
            // 
            // textBox_serverName3
            // 
            this.textBox_serverName3.Location = new System.Drawing.Point(116, 17);
            this.textBox_serverName3.MaxLength = 30;
            this.textBox_serverName3.Name = "textBox_serverName3";
            this.textBox_serverName3.Size = new System.Drawing.Size(250, 32);
            this.textBox_serverName3.TabIndex = 176;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(21, 19);
            this.label44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(88, 25);
            this.label44.TabIndex = 175;
            this.label44.Text = "服务器名";
            // 
            // groupBox53
            // 
            this.groupBox53.Controls.Add(this.checkBox_ParkServer_DingZhi_ChargeStand_Open);
            this.groupBox53.Controls.Add(this.label35);
            this.groupBox53.Controls.Add(this.label34);
            this.groupBox53.Controls.Add(this.comboBox_DZ2_ChargeStandard);
            this.groupBox53.Location = new System.Drawing.Point(32, 19);
            this.groupBox53.Name = "groupBox53";
            this.groupBox53.Size = new System.Drawing.Size(435, 124);
            this.groupBox53.TabIndex = 165;
            this.groupBox53.TabStop = false;
            this.groupBox53.Tag = "49";
            this.groupBox53.Text = "指定的收费标准进入小车场";
            // 
            // checkBox_ParkServer_DingZhi_ChargeStand_Open
            // 
            this.checkBox_ParkServer_DingZhi_ChargeStand_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_ChargeStand_Open.Location = new System.Drawing.Point(246, 77);
            this.checkBox_ParkServer_DingZhi_ChargeStand_Open.Name = "checkBox_ParkServer_DingZhi_ChargeStand_Open";
            this.checkBox_ParkServer_DingZhi_ChargeStand_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_ChargeStand_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_ChargeStand_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_ChargeStand_Open.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(14, 78);
            this.label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(221, 25);
            this.label35.TabIndex = 167;
            this.label35.Text = "的临时车可以进入小车场";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(29, 42);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(107, 25);
            this.label34.TabIndex = 166;
            this.label34.Text = "此收费标准";
            // 
            // comboBox_DZ2_ChargeStandard
            // 
            this.comboBox_DZ2_ChargeStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DZ2_ChargeStandard.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.comboBox_DZ2_ChargeStandard.FormattingEnabled = true;
            this.comboBox_DZ2_ChargeStandard.Location = new System.Drawing.Point(153, 39);
            this.comboBox_DZ2_ChargeStandard.Name = "comboBox_DZ2_ChargeStandard";
            this.comboBox_DZ2_ChargeStandard.Size = new System.Drawing.Size(244, 32);
            this.comboBox_DZ2_ChargeStandard.TabIndex = 165;
            // 
            // tabPage28
            // 
            this.tabPage28.Controls.Add(this.groupBox64);
            this.tabPage28.Controls.Add(this.groupBox55);
            this.tabPage28.Location = new System.Drawing.Point(4, 178);
            this.tabPage28.Name = "tabPage28";
            this.tabPage28.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage28.Size = new System.Drawing.Size(1106, 527);
            this.tabPage28.TabIndex = 20;
            this.tabPage28.Text = "软件功能2";
            this.tabPage28.UseVisualStyleBackColor = true;
            // 
            // groupBox64
            // 
            this.groupBox64.Controls.Add(this.linkLabel13);
            this.groupBox64.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou56_fixOutPark);
            this.groupBox64.Controls.Add(this.label316);
            this.groupBox64.Controls.Add(this.num_ParkServer_DingZhi_JieKou56_tempCount);
            this.groupBox64.Controls.Add(this.label309);
            this.groupBox64.Controls.Add(this.num_ParkServer_DingZhi_JieKou56_tempHour);
            this.groupBox64.Controls.Add(this.label307);
            this.groupBox64.Controls.Add(this.num_ParkServer_DingZhi_JieKou56_tempDay);
            this.groupBox64.Controls.Add(this.label308);
            this.groupBox64.Controls.Add(this.label314);
            this.groupBox64.Controls.Add(this.num_ParkServer_DingZhi_JieKou56_fixCount);
            this.groupBox64.Controls.Add(this.label304);
            this.groupBox64.Controls.Add(this.label310);
            this.groupBox64.Controls.Add(this.num_ParkServer_DingZhi_JieKou56_fixMonth);
            this.groupBox64.Controls.Add(this.label311);
            this.groupBox64.Controls.Add(this.label312);
            this.groupBox64.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou56_endTime);
            this.groupBox64.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou56_beginTime);
            this.groupBox64.Controls.Add(this.label313);
            this.groupBox64.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou56_Open);
            this.groupBox64.Location = new System.Drawing.Point(15, 273);
            this.groupBox64.Name = "groupBox64";
            this.groupBox64.Size = new System.Drawing.Size(1075, 319);
            this.groupBox64.TabIndex = 175;
            this.groupBox64.TabStop = false;
            this.groupBox64.Tag = "62";
            this.groupBox64.Text = "车辆停放超时管理2";
            // 
            // linkLabel13
            // 
            this.linkLabel13.AutoSize = true;
            this.linkLabel13.Location = new System.Drawing.Point(202, 286);
            this.linkLabel13.Name = "linkLabel13";
            this.linkLabel13.Size = new System.Drawing.Size(458, 25);
            this.linkLabel13.TabIndex = 214;
            this.linkLabel13.TabStop = true;
            this.linkLabel13.Text = "点击--过车记录检测停放超时或过夜(仅供第一次使用)";
            this.linkLabel13.Visible = false;
            this.linkLabel13.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel13_LinkClicked);
            // 
            // checkBox_ParkServer_DingZhi_JieKou56_fixOutPark
            // 
            this.checkBox_ParkServer_DingZhi_JieKou56_fixOutPark.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou56_fixOutPark.Location = new System.Drawing.Point(207, 82);
            this.checkBox_ParkServer_DingZhi_JieKou56_fixOutPark.Name = "checkBox_ParkServer_DingZhi_JieKou56_fixOutPark";
            this.checkBox_ParkServer_DingZhi_JieKou56_fixOutPark.Size = new System.Drawing.Size(576, 29);
            this.checkBox_ParkServer_DingZhi_JieKou56_fixOutPark.TabIndex = 213;
            this.checkBox_ParkServer_DingZhi_JieKou56_fixOutPark.Text = "非自动抬杆时间,固定车进出弹窗确认,否则就仅自动进出但不开闸";
            this.checkBox_ParkServer_DingZhi_JieKou56_fixOutPark.UseVisualStyleBackColor = true;
            // 
            // label316
            // 
            this.label316.AutoSize = true;
            this.label316.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label316.ForeColor = System.Drawing.Color.Black;
            this.label316.Location = new System.Drawing.Point(300, 234);
            this.label316.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label316.Name = "label316";
            this.label316.Size = new System.Drawing.Size(392, 25);
            this.label316.TabIndex = 212;
            this.label316.Text = "次临时停车超过指定小时将会自动拉到黑名单";
            // 
            // num_ParkServer_DingZhi_JieKou56_tempCount
            // 
            this.num_ParkServer_DingZhi_JieKou56_tempCount.Location = new System.Drawing.Point(208, 232);
            this.num_ParkServer_DingZhi_JieKou56_tempCount.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.num_ParkServer_DingZhi_JieKou56_tempCount.Name = "num_ParkServer_DingZhi_JieKou56_tempCount";
            this.num_ParkServer_DingZhi_JieKou56_tempCount.Size = new System.Drawing.Size(85, 32);
            this.num_ParkServer_DingZhi_JieKou56_tempCount.TabIndex = 211;
            this.num_ParkServer_DingZhi_JieKou56_tempCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label309
            // 
            this.label309.AutoSize = true;
            this.label309.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label309.ForeColor = System.Drawing.Color.Black;
            this.label309.Location = new System.Drawing.Point(654, 186);
            this.label309.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label309.Name = "label309";
            this.label309.Size = new System.Drawing.Size(245, 25);
            this.label309.TabIndex = 208;
            this.label309.Text = "小时,并且在一个周期内连续";
            // 
            // num_ParkServer_DingZhi_JieKou56_tempHour
            // 
            this.num_ParkServer_DingZhi_JieKou56_tempHour.Location = new System.Drawing.Point(562, 184);
            this.num_ParkServer_DingZhi_JieKou56_tempHour.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.num_ParkServer_DingZhi_JieKou56_tempHour.Name = "num_ParkServer_DingZhi_JieKou56_tempHour";
            this.num_ParkServer_DingZhi_JieKou56_tempHour.Size = new System.Drawing.Size(85, 32);
            this.num_ParkServer_DingZhi_JieKou56_tempHour.TabIndex = 207;
            this.num_ParkServer_DingZhi_JieKou56_tempHour.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label307
            // 
            this.label307.AutoSize = true;
            this.label307.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label307.ForeColor = System.Drawing.Color.Black;
            this.label307.Location = new System.Drawing.Point(300, 186);
            this.label307.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label307.Name = "label307";
            this.label307.Size = new System.Drawing.Size(245, 25);
            this.label307.TabIndex = 206;
            this.label307.Text = "天内,单次停车时长不能超过";
            // 
            // num_ParkServer_DingZhi_JieKou56_tempDay
            // 
            this.num_ParkServer_DingZhi_JieKou56_tempDay.Location = new System.Drawing.Point(208, 184);
            this.num_ParkServer_DingZhi_JieKou56_tempDay.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.num_ParkServer_DingZhi_JieKou56_tempDay.Name = "num_ParkServer_DingZhi_JieKou56_tempDay";
            this.num_ParkServer_DingZhi_JieKou56_tempDay.Size = new System.Drawing.Size(85, 32);
            this.num_ParkServer_DingZhi_JieKou56_tempDay.TabIndex = 205;
            this.num_ParkServer_DingZhi_JieKou56_tempDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label308
            // 
            this.label308.AutoSize = true;
            this.label308.Location = new System.Drawing.Point(23, 186);
            this.label308.Name = "label308";
            this.label308.Size = new System.Drawing.Size(150, 25);
            this.label308.TabIndex = 204;
            this.label308.Text = "临时车停放周期:";
            // 
            // label314
            // 
            this.label314.AutoSize = true;
            this.label314.Location = new System.Drawing.Point(757, 41);
            this.label314.Name = "label314";
            this.label314.Size = new System.Drawing.Size(93, 25);
            this.label314.TabIndex = 203;
            this.label314.Text = "(VIP除外)";
            // 
            // num_ParkServer_DingZhi_JieKou56_fixCount
            // 
            this.num_ParkServer_DingZhi_JieKou56_fixCount.Location = new System.Drawing.Point(393, 138);
            this.num_ParkServer_DingZhi_JieKou56_fixCount.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.num_ParkServer_DingZhi_JieKou56_fixCount.Name = "num_ParkServer_DingZhi_JieKou56_fixCount";
            this.num_ParkServer_DingZhi_JieKou56_fixCount.Size = new System.Drawing.Size(85, 32);
            this.num_ParkServer_DingZhi_JieKou56_fixCount.TabIndex = 202;
            this.num_ParkServer_DingZhi_JieKou56_fixCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label304
            // 
            this.label304.AutoSize = true;
            this.label304.Location = new System.Drawing.Point(484, 140);
            this.label304.Name = "label304";
            this.label304.Size = new System.Drawing.Size(207, 25);
            this.label304.TabIndex = 201;
            this.label304.Text = "次拉入黑名单(VIP除外)";
            // 
            // label310
            // 
            this.label310.AutoSize = true;
            this.label310.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label310.ForeColor = System.Drawing.Color.Black;
            this.label310.Location = new System.Drawing.Point(300, 140);
            this.label310.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label310.Name = "label310";
            this.label310.Size = new System.Drawing.Size(88, 25);
            this.label310.TabIndex = 190;
            this.label310.Text = "月内过夜";
            // 
            // num_ParkServer_DingZhi_JieKou56_fixMonth
            // 
            this.num_ParkServer_DingZhi_JieKou56_fixMonth.Location = new System.Drawing.Point(208, 138);
            this.num_ParkServer_DingZhi_JieKou56_fixMonth.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.num_ParkServer_DingZhi_JieKou56_fixMonth.Name = "num_ParkServer_DingZhi_JieKou56_fixMonth";
            this.num_ParkServer_DingZhi_JieKou56_fixMonth.Size = new System.Drawing.Size(85, 32);
            this.num_ParkServer_DingZhi_JieKou56_fixMonth.TabIndex = 189;
            this.num_ParkServer_DingZhi_JieKou56_fixMonth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label311
            // 
            this.label311.AutoSize = true;
            this.label311.Location = new System.Drawing.Point(23, 140);
            this.label311.Name = "label311";
            this.label311.Size = new System.Drawing.Size(139, 25);
            this.label311.TabIndex = 188;
            this.label311.Text = "月租车/免费车:";
            // 
            // label312
            // 
            this.label312.AutoSize = true;
            this.label312.Location = new System.Drawing.Point(601, 41);
            this.label312.Name = "label312";
            this.label312.Size = new System.Drawing.Size(31, 25);
            this.label312.TabIndex = 187;
            this.label312.Text = "至";
            // 
            // dtp_ParkServer_DingZhi_JieKou56_endTime
            // 
            this.dtp_ParkServer_DingZhi_JieKou56_endTime.CustomFormat = "HH:mm:ss";
            this.dtp_ParkServer_DingZhi_JieKou56_endTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtp_ParkServer_DingZhi_JieKou56_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou56_endTime.Location = new System.Drawing.Point(638, 37);
            this.dtp_ParkServer_DingZhi_JieKou56_endTime.Name = "dtp_ParkServer_DingZhi_JieKou56_endTime";
            this.dtp_ParkServer_DingZhi_JieKou56_endTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou56_endTime.Size = new System.Drawing.Size(102, 29);
            this.dtp_ParkServer_DingZhi_JieKou56_endTime.TabIndex = 186;
            this.dtp_ParkServer_DingZhi_JieKou56_endTime.Value = new System.DateTime(2020, 6, 4, 23, 59, 59, 0);
            // 
            // dtp_ParkServer_DingZhi_JieKou56_beginTime
            // 
            this.dtp_ParkServer_DingZhi_JieKou56_beginTime.CustomFormat = "HH:mm:ss";
            this.dtp_ParkServer_DingZhi_JieKou56_beginTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtp_ParkServer_DingZhi_JieKou56_beginTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou56_beginTime.Location = new System.Drawing.Point(493, 37);
            this.dtp_ParkServer_DingZhi_JieKou56_beginTime.Name = "dtp_ParkServer_DingZhi_JieKou56_beginTime";
            this.dtp_ParkServer_DingZhi_JieKou56_beginTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou56_beginTime.Size = new System.Drawing.Size(102, 29);
            this.dtp_ParkServer_DingZhi_JieKou56_beginTime.TabIndex = 185;
            this.dtp_ParkServer_DingZhi_JieKou56_beginTime.Value = new System.DateTime(2020, 6, 4, 0, 0, 0, 0);
            // 
            // label313
            // 
            this.label313.AutoSize = true;
            this.label313.Location = new System.Drawing.Point(202, 41);
            this.label313.Name = "label313";
            this.label313.Size = new System.Drawing.Size(278, 25);
            this.label313.TabIndex = 184;
            this.label313.Text = "固定车车辆进出自动抬杆时间：";
            // 
            // checkBox_ParkServer_DingZhi_JieKou56_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou56_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou56_Open.Location = new System.Drawing.Point(24, 40);
            this.checkBox_ParkServer_DingZhi_JieKou56_Open.Name = "checkBox_ParkServer_DingZhi_JieKou56_Open";
            this.checkBox_ParkServer_DingZhi_JieKou56_Open.Size = new System.Drawing.Size(148, 29);
            this.checkBox_ParkServer_DingZhi_JieKou56_Open.TabIndex = 183;
            this.checkBox_ParkServer_DingZhi_JieKou56_Open.Text = "功能是否开启";
            this.checkBox_ParkServer_DingZhi_JieKou56_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox55
            // 
            this.groupBox55.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou49_OpenPark);
            this.groupBox55.Controls.Add(this.comboBox_ParkServer_DingZhi_JieKou49_authType);
            this.groupBox55.Controls.Add(this.label274);
            this.groupBox55.Controls.Add(this.label273);
            this.groupBox55.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou49_openEndTime);
            this.groupBox55.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou49_openEndDate);
            this.groupBox55.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime);
            this.groupBox55.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou49_openBeginDate);
            this.groupBox55.Controls.Add(this.label272);
            this.groupBox55.Controls.Add(this.label271);
            this.groupBox55.Controls.Add(this.label270);
            this.groupBox55.Controls.Add(this.numeric_ParkServer_DingZhi_JieKou49_parkMins);
            this.groupBox55.Controls.Add(this.label269);
            this.groupBox55.Controls.Add(this.label268);
            this.groupBox55.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou49_endTime);
            this.groupBox55.Controls.Add(this.dtp_ParkServer_DingZhi_JieKou49_beginTime);
            this.groupBox55.Controls.Add(this.label258);
            this.groupBox55.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou49_Open);
            this.groupBox55.Location = new System.Drawing.Point(15, 15);
            this.groupBox55.Name = "groupBox55";
            this.groupBox55.Size = new System.Drawing.Size(1075, 243);
            this.groupBox55.TabIndex = 174;
            this.groupBox55.TabStop = false;
            this.groupBox55.Tag = "55";
            this.groupBox55.Text = "车辆停放超时管理1";
            // 
            // checkBox_ParkServer_DingZhi_JieKou49_OpenPark
            // 
            this.checkBox_ParkServer_DingZhi_JieKou49_OpenPark.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou49_OpenPark.Location = new System.Drawing.Point(762, 199);
            this.checkBox_ParkServer_DingZhi_JieKou49_OpenPark.Name = "checkBox_ParkServer_DingZhi_JieKou49_OpenPark";
            this.checkBox_ParkServer_DingZhi_JieKou49_OpenPark.Size = new System.Drawing.Size(148, 29);
            this.checkBox_ParkServer_DingZhi_JieKou49_OpenPark.TabIndex = 200;
            this.checkBox_ParkServer_DingZhi_JieKou49_OpenPark.Text = "是否开放停车";
            this.checkBox_ParkServer_DingZhi_JieKou49_OpenPark.UseVisualStyleBackColor = true;
            // 
            // comboBox_ParkServer_DingZhi_JieKou49_authType
            // 
            this.comboBox_ParkServer_DingZhi_JieKou49_authType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParkServer_DingZhi_JieKou49_authType.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.comboBox_ParkServer_DingZhi_JieKou49_authType.FormattingEnabled = true;
            this.comboBox_ParkServer_DingZhi_JieKou49_authType.Location = new System.Drawing.Point(224, 82);
            this.comboBox_ParkServer_DingZhi_JieKou49_authType.Name = "comboBox_ParkServer_DingZhi_JieKou49_authType";
            this.comboBox_ParkServer_DingZhi_JieKou49_authType.Size = new System.Drawing.Size(196, 32);
            this.comboBox_ParkServer_DingZhi_JieKou49_authType.TabIndex = 199;
            // 
            // label274
            // 
            this.label274.AutoSize = true;
            this.label274.Location = new System.Drawing.Point(19, 85);
            this.label274.Name = "label274";
            this.label274.Size = new System.Drawing.Size(199, 25);
            this.label274.TabIndex = 198;
            this.label274.Text = "3类车辆指定车辆类型:";
            // 
            // label273
            // 
            this.label273.AutoSize = true;
            this.label273.Location = new System.Drawing.Point(458, 203);
            this.label273.Name = "label273";
            this.label273.Size = new System.Drawing.Size(31, 25);
            this.label273.TabIndex = 197;
            this.label273.Text = "至";
            // 
            // dtp_ParkServer_DingZhi_JieKou49_openEndTime
            // 
            this.dtp_ParkServer_DingZhi_JieKou49_openEndTime.CustomFormat = "HH:mm:ss";
            this.dtp_ParkServer_DingZhi_JieKou49_openEndTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtp_ParkServer_DingZhi_JieKou49_openEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou49_openEndTime.Location = new System.Drawing.Point(638, 199);
            this.dtp_ParkServer_DingZhi_JieKou49_openEndTime.Name = "dtp_ParkServer_DingZhi_JieKou49_openEndTime";
            this.dtp_ParkServer_DingZhi_JieKou49_openEndTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou49_openEndTime.Size = new System.Drawing.Size(102, 29);
            this.dtp_ParkServer_DingZhi_JieKou49_openEndTime.TabIndex = 196;
            this.dtp_ParkServer_DingZhi_JieKou49_openEndTime.Value = new System.DateTime(2020, 6, 4, 23, 59, 59, 0);
            // 
            // dtp_ParkServer_DingZhi_JieKou49_openEndDate
            // 
            this.dtp_ParkServer_DingZhi_JieKou49_openEndDate.CustomFormat = "HH:mm:ss";
            this.dtp_ParkServer_DingZhi_JieKou49_openEndDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtp_ParkServer_DingZhi_JieKou49_openEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_ParkServer_DingZhi_JieKou49_openEndDate.Location = new System.Drawing.Point(495, 199);
            this.dtp_ParkServer_DingZhi_JieKou49_openEndDate.Name = "dtp_ParkServer_DingZhi_JieKou49_openEndDate";
            this.dtp_ParkServer_DingZhi_JieKou49_openEndDate.Size = new System.Drawing.Size(137, 29);
            this.dtp_ParkServer_DingZhi_JieKou49_openEndDate.TabIndex = 195;
            // 
            // dtp_ParkServer_DingZhi_JieKou49_openBeginTime
            // 
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime.CustomFormat = "HH:mm:ss";
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime.Location = new System.Drawing.Point(350, 199);
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime.Name = "dtp_ParkServer_DingZhi_JieKou49_openBeginTime";
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime.Size = new System.Drawing.Size(102, 29);
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime.TabIndex = 194;
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginTime.Value = new System.DateTime(2020, 6, 4, 0, 0, 0, 0);
            // 
            // dtp_ParkServer_DingZhi_JieKou49_openBeginDate
            // 
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginDate.CustomFormat = "HH:mm:ss";
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginDate.Location = new System.Drawing.Point(207, 199);
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginDate.Name = "dtp_ParkServer_DingZhi_JieKou49_openBeginDate";
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginDate.Size = new System.Drawing.Size(137, 29);
            this.dtp_ParkServer_DingZhi_JieKou49_openBeginDate.TabIndex = 193;
            // 
            // label272
            // 
            this.label272.AutoSize = true;
            this.label272.Location = new System.Drawing.Point(19, 203);
            this.label272.Name = "label272";
            this.label272.Size = new System.Drawing.Size(183, 25);
            this.label272.TabIndex = 192;
            this.label272.Text = "开放停车时间设置：";
            // 
            // label271
            // 
            this.label271.AutoSize = true;
            this.label271.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label271.ForeColor = System.Drawing.Color.Black;
            this.label271.Location = new System.Drawing.Point(19, 167);
            this.label271.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label271.Name = "label271";
            this.label271.Size = new System.Drawing.Size(603, 25);
            this.label271.TabIndex = 191;
            this.label271.Text = "4类车辆必须在非工作日时间内驶离,超时自动加入黑名单,下次禁止入场";
            // 
            // label270
            // 
            this.label270.AutoSize = true;
            this.label270.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label270.ForeColor = System.Drawing.Color.Black;
            this.label270.Location = new System.Drawing.Point(311, 125);
            this.label270.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label270.Name = "label270";
            this.label270.Size = new System.Drawing.Size(464, 25);
            this.label270.TabIndex = 190;
            this.label270.Text = "小时,报表显示为超时车辆,并加入黑名单,下次禁止入场";
            // 
            // numeric_ParkServer_DingZhi_JieKou49_parkMins
            // 
            this.numeric_ParkServer_DingZhi_JieKou49_parkMins.Location = new System.Drawing.Point(219, 123);
            this.numeric_ParkServer_DingZhi_JieKou49_parkMins.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_ParkServer_DingZhi_JieKou49_parkMins.Name = "numeric_ParkServer_DingZhi_JieKou49_parkMins";
            this.numeric_ParkServer_DingZhi_JieKou49_parkMins.Size = new System.Drawing.Size(85, 32);
            this.numeric_ParkServer_DingZhi_JieKou49_parkMins.TabIndex = 189;
            this.numeric_ParkServer_DingZhi_JieKou49_parkMins.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label269
            // 
            this.label269.AutoSize = true;
            this.label269.Location = new System.Drawing.Point(19, 125);
            this.label269.Name = "label269";
            this.label269.Size = new System.Drawing.Size(194, 25);
            this.label269.TabIndex = 188;
            this.label269.Text = "3类车辆当天累计停放";
            // 
            // label268
            // 
            this.label268.AutoSize = true;
            this.label268.Location = new System.Drawing.Point(495, 41);
            this.label268.Name = "label268";
            this.label268.Size = new System.Drawing.Size(31, 25);
            this.label268.TabIndex = 187;
            this.label268.Text = "至";
            // 
            // dtp_ParkServer_DingZhi_JieKou49_endTime
            // 
            this.dtp_ParkServer_DingZhi_JieKou49_endTime.CustomFormat = "HH:mm:ss";
            this.dtp_ParkServer_DingZhi_JieKou49_endTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtp_ParkServer_DingZhi_JieKou49_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou49_endTime.Location = new System.Drawing.Point(532, 37);
            this.dtp_ParkServer_DingZhi_JieKou49_endTime.Name = "dtp_ParkServer_DingZhi_JieKou49_endTime";
            this.dtp_ParkServer_DingZhi_JieKou49_endTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou49_endTime.Size = new System.Drawing.Size(102, 29);
            this.dtp_ParkServer_DingZhi_JieKou49_endTime.TabIndex = 186;
            this.dtp_ParkServer_DingZhi_JieKou49_endTime.Value = new System.DateTime(2020, 6, 4, 23, 59, 59, 0);
            // 
            // dtp_ParkServer_DingZhi_JieKou49_beginTime
            // 
            this.dtp_ParkServer_DingZhi_JieKou49_beginTime.CustomFormat = "HH:mm:ss";
            this.dtp_ParkServer_DingZhi_JieKou49_beginTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtp_ParkServer_DingZhi_JieKou49_beginTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_ParkServer_DingZhi_JieKou49_beginTime.Location = new System.Drawing.Point(387, 37);
            this.dtp_ParkServer_DingZhi_JieKou49_beginTime.Name = "dtp_ParkServer_DingZhi_JieKou49_beginTime";
            this.dtp_ParkServer_DingZhi_JieKou49_beginTime.ShowUpDown = true;
            this.dtp_ParkServer_DingZhi_JieKou49_beginTime.Size = new System.Drawing.Size(102, 29);
            this.dtp_ParkServer_DingZhi_JieKou49_beginTime.TabIndex = 185;
            this.dtp_ParkServer_DingZhi_JieKou49_beginTime.Value = new System.DateTime(2020, 6, 4, 0, 0, 0, 0);
            // 
            // label258
            // 
            this.label258.AutoSize = true;
            this.label258.Location = new System.Drawing.Point(217, 41);
            this.label258.Name = "label258";
            this.label258.Size = new System.Drawing.Size(164, 25);
            this.label258.TabIndex = 184;
            this.label258.Text = "工作日时段设置：";
            // 
            // checkBox_ParkServer_DingZhi_JieKou49_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou49_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou49_Open.Location = new System.Drawing.Point(24, 40);
            this.checkBox_ParkServer_DingZhi_JieKou49_Open.Name = "checkBox_ParkServer_DingZhi_JieKou49_Open";
            this.checkBox_ParkServer_DingZhi_JieKou49_Open.Size = new System.Drawing.Size(148, 29);
            this.checkBox_ParkServer_DingZhi_JieKou49_Open.TabIndex = 183;
            this.checkBox_ParkServer_DingZhi_JieKou49_Open.Text = "功能是否开启";
            this.checkBox_ParkServer_DingZhi_JieKou49_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage100
            // 
            this.tabPage100.Controls.Add(this.groupBox47);
            this.tabPage100.Controls.Add(this.groupBox29);
            this.tabPage100.Controls.Add(this.groupBox26);
            this.tabPage100.Location = new System.Drawing.Point(4, 178);
            this.tabPage100.Name = "tabPage100";
            this.tabPage100.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage100.Size = new System.Drawing.Size(1106, 527);
            this.tabPage100.TabIndex = 13;
            this.tabPage100.Text = "接口对接100";
            this.tabPage100.UseVisualStyleBackColor = true;
            // 
            // groupBox47
            // 
            this.groupBox47.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou42_signKey);
            this.groupBox47.Controls.Add(this.label231);
            this.groupBox47.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou42_appKey);
            this.groupBox47.Controls.Add(this.label229);
            this.groupBox47.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou42_httpUrl);
            this.groupBox47.Controls.Add(this.label230);
            this.groupBox47.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou42_Open);
            this.groupBox47.Location = new System.Drawing.Point(48, 255);
            this.groupBox47.Name = "groupBox47";
            this.groupBox47.Size = new System.Drawing.Size(1017, 113);
            this.groupBox47.TabIndex = 181;
            this.groupBox47.TabStop = false;
            this.groupBox47.Tag = "10003";
            this.groupBox47.Text = "百购一体化对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou42_signKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou42_signKey.Location = new System.Drawing.Point(484, 69);
            this.textBox_ParkServer_DingZhi_JieKou42_signKey.Name = "textBox_ParkServer_DingZhi_JieKou42_signKey";
            this.textBox_ParkServer_DingZhi_JieKou42_signKey.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou42_signKey.TabIndex = 181;
            // 
            // label231
            // 
            this.label231.AutoSize = true;
            this.label231.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label231.ForeColor = System.Drawing.Color.Black;
            this.label231.Location = new System.Drawing.Point(377, 72);
            this.label231.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label231.Name = "label231";
            this.label231.Size = new System.Drawing.Size(83, 25);
            this.label231.TabIndex = 180;
            this.label231.Text = "signKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou42_appKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou42_appKey.Location = new System.Drawing.Point(136, 69);
            this.textBox_ParkServer_DingZhi_JieKou42_appKey.Name = "textBox_ParkServer_DingZhi_JieKou42_appKey";
            this.textBox_ParkServer_DingZhi_JieKou42_appKey.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou42_appKey.TabIndex = 179;
            // 
            // label229
            // 
            this.label229.AutoSize = true;
            this.label229.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label229.ForeColor = System.Drawing.Color.Black;
            this.label229.Location = new System.Drawing.Point(29, 72);
            this.label229.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label229.Name = "label229";
            this.label229.Size = new System.Drawing.Size(80, 25);
            this.label229.TabIndex = 178;
            this.label229.Text = "appKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou42_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou42_httpUrl.Location = new System.Drawing.Point(136, 29);
            this.textBox_ParkServer_DingZhi_JieKou42_httpUrl.MaxLength = 327670;
            this.textBox_ParkServer_DingZhi_JieKou42_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou42_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou42_httpUrl.Size = new System.Drawing.Size(583, 32);
            this.textBox_ParkServer_DingZhi_JieKou42_httpUrl.TabIndex = 177;
            // 
            // label230
            // 
            this.label230.AutoSize = true;
            this.label230.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label230.ForeColor = System.Drawing.Color.Black;
            this.label230.Location = new System.Drawing.Point(29, 34);
            this.label230.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label230.Name = "label230";
            this.label230.Size = new System.Drawing.Size(88, 25);
            this.label230.TabIndex = 176;
            this.label230.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou42_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou42_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou42_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou42_Open.Name = "checkBox_ParkServer_DingZhi_JieKou42_Open";
            this.checkBox_ParkServer_DingZhi_JieKou42_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou42_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou42_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou42_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou26_parkId);
            this.groupBox29.Controls.Add(this.label156);
            this.groupBox29.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou26_httpUrl);
            this.groupBox29.Controls.Add(this.label157);
            this.groupBox29.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou26_Open);
            this.groupBox29.Location = new System.Drawing.Point(48, 136);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(1017, 113);
            this.groupBox29.TabIndex = 180;
            this.groupBox29.TabStop = false;
            this.groupBox29.Tag = "10002";
            this.groupBox29.Text = "石家庄大车门禁数据上报";
            // 
            // textBox_ParkServer_DingZhi_JieKou26_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou26_parkId.Location = new System.Drawing.Point(136, 69);
            this.textBox_ParkServer_DingZhi_JieKou26_parkId.Name = "textBox_ParkServer_DingZhi_JieKou26_parkId";
            this.textBox_ParkServer_DingZhi_JieKou26_parkId.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou26_parkId.TabIndex = 179;
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label156.ForeColor = System.Drawing.Color.Black;
            this.label156.Location = new System.Drawing.Point(29, 72);
            this.label156.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(70, 25);
            this.label156.TabIndex = 178;
            this.label156.Text = "主键ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou26_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou26_httpUrl.Location = new System.Drawing.Point(136, 29);
            this.textBox_ParkServer_DingZhi_JieKou26_httpUrl.MaxLength = 327670;
            this.textBox_ParkServer_DingZhi_JieKou26_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou26_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou26_httpUrl.Size = new System.Drawing.Size(583, 32);
            this.textBox_ParkServer_DingZhi_JieKou26_httpUrl.TabIndex = 177;
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label157.ForeColor = System.Drawing.Color.Black;
            this.label157.Location = new System.Drawing.Point(29, 34);
            this.label157.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(88, 25);
            this.label157.TabIndex = 176;
            this.label157.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou26_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou26_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou26_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou26_Open.Name = "checkBox_ParkServer_DingZhi_JieKou26_Open";
            this.checkBox_ParkServer_DingZhi_JieKou26_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou26_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou26_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou26_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou23_key);
            this.groupBox26.Controls.Add(this.label132);
            this.groupBox26.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou23_parkId);
            this.groupBox26.Controls.Add(this.label130);
            this.groupBox26.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou23_httpUrl);
            this.groupBox26.Controls.Add(this.label131);
            this.groupBox26.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou23_Open);
            this.groupBox26.Location = new System.Drawing.Point(48, 17);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(1017, 113);
            this.groupBox26.TabIndex = 178;
            this.groupBox26.TabStop = false;
            this.groupBox26.Tag = "10001";
            this.groupBox26.Text = "新吴停车云平台数据上报";
            // 
            // textBox_ParkServer_DingZhi_JieKou23_key
            // 
            this.textBox_ParkServer_DingZhi_JieKou23_key.Location = new System.Drawing.Point(484, 69);
            this.textBox_ParkServer_DingZhi_JieKou23_key.Name = "textBox_ParkServer_DingZhi_JieKou23_key";
            this.textBox_ParkServer_DingZhi_JieKou23_key.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou23_key.TabIndex = 181;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label132.ForeColor = System.Drawing.Color.Black;
            this.label132.Location = new System.Drawing.Point(377, 72);
            this.label132.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(88, 25);
            this.label132.TabIndex = 180;
            this.label132.Text = "车场秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou23_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou23_parkId.Location = new System.Drawing.Point(136, 69);
            this.textBox_ParkServer_DingZhi_JieKou23_parkId.Name = "textBox_ParkServer_DingZhi_JieKou23_parkId";
            this.textBox_ParkServer_DingZhi_JieKou23_parkId.Size = new System.Drawing.Size(235, 32);
            this.textBox_ParkServer_DingZhi_JieKou23_parkId.TabIndex = 179;
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label130.ForeColor = System.Drawing.Color.Black;
            this.label130.Location = new System.Drawing.Point(29, 72);
            this.label130.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(88, 25);
            this.label130.TabIndex = 178;
            this.label130.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou23_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou23_httpUrl.Location = new System.Drawing.Point(136, 29);
            this.textBox_ParkServer_DingZhi_JieKou23_httpUrl.MaxLength = 327670;
            this.textBox_ParkServer_DingZhi_JieKou23_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou23_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou23_httpUrl.Size = new System.Drawing.Size(583, 32);
            this.textBox_ParkServer_DingZhi_JieKou23_httpUrl.TabIndex = 177;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label131.ForeColor = System.Drawing.Color.Black;
            this.label131.Location = new System.Drawing.Point(29, 34);
            this.label131.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(88, 25);
            this.label131.TabIndex = 176;
            this.label131.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou23_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou23_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou23_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou23_Open.Name = "checkBox_ParkServer_DingZhi_JieKou23_Open";
            this.checkBox_ParkServer_DingZhi_JieKou23_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou23_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou23_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou23_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage31
            // 
            this.tabPage31.Controls.Add(this.groupBox69);
            this.tabPage31.Controls.Add(this.groupBox68);
            this.tabPage31.Controls.Add(this.groupBox67);
            this.tabPage31.Location = new System.Drawing.Point(4, 178);
            this.tabPage31.Name = "tabPage31";
            this.tabPage31.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage31.Size = new System.Drawing.Size(1106, 527);
            this.tabPage31.TabIndex = 23;
            this.tabPage31.Text = "接口对接17";
            this.tabPage31.UseVisualStyleBackColor = true;
            // 
            // groupBox69
            // 
            this.groupBox69.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou61_parkCode);
            this.groupBox69.Controls.Add(this.label341);
            this.groupBox69.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou61_httpUrl);
            this.groupBox69.Controls.Add(this.label343);
            this.groupBox69.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou61_Open);
            this.groupBox69.Location = new System.Drawing.Point(34, 492);
            this.groupBox69.Name = "groupBox69";
            this.groupBox69.Size = new System.Drawing.Size(1016, 118);
            this.groupBox69.TabIndex = 192;
            this.groupBox69.TabStop = false;
            this.groupBox69.Tag = "67";
            this.groupBox69.Text = "佛山南海区车辆出入识别系统接入智慧工地";
            // 
            // textBox_ParkServer_DingZhi_JieKou61_parkCode
            // 
            this.textBox_ParkServer_DingZhi_JieKou61_parkCode.Location = new System.Drawing.Point(162, 74);
            this.textBox_ParkServer_DingZhi_JieKou61_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou61_parkCode";
            this.textBox_ParkServer_DingZhi_JieKou61_parkCode.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou61_parkCode.TabIndex = 185;
            // 
            // label341
            // 
            this.label341.AutoSize = true;
            this.label341.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label341.ForeColor = System.Drawing.Color.Black;
            this.label341.Location = new System.Drawing.Point(30, 77);
            this.label341.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label341.Name = "label341";
            this.label341.Size = new System.Drawing.Size(67, 25);
            this.label341.TabIndex = 184;
            this.label341.Text = "项目id";
            // 
            // textBox_ParkServer_DingZhi_JieKou61_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou61_httpUrl.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou61_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou61_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou61_httpUrl.Size = new System.Drawing.Size(557, 32);
            this.textBox_ParkServer_DingZhi_JieKou61_httpUrl.TabIndex = 177;
            // 
            // label343
            // 
            this.label343.AutoSize = true;
            this.label343.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label343.ForeColor = System.Drawing.Color.Black;
            this.label343.Location = new System.Drawing.Point(29, 34);
            this.label343.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label343.Name = "label343";
            this.label343.Size = new System.Drawing.Size(126, 25);
            this.label343.TabIndex = 176;
            this.label343.Text = "上报接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou61_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou61_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou61_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou61_Open.Name = "checkBox_ParkServer_DingZhi_JieKou61_Open";
            this.checkBox_ParkServer_DingZhi_JieKou61_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou61_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou61_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou61_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox68
            // 
            this.groupBox68.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou60_httpUrl);
            this.groupBox68.Controls.Add(this.label627);
            this.groupBox68.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou60_appSecret);
            this.groupBox68.Controls.Add(this.label337);
            this.groupBox68.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou60_ServerPort);
            this.groupBox68.Controls.Add(this.label336);
            this.groupBox68.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou60_ComputerPort);
            this.groupBox68.Controls.Add(this.label332);
            this.groupBox68.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou60_ComputerIP);
            this.groupBox68.Controls.Add(this.label333);
            this.groupBox68.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou60_appId);
            this.groupBox68.Controls.Add(this.label334);
            this.groupBox68.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou60_ServerIP);
            this.groupBox68.Controls.Add(this.label335);
            this.groupBox68.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou60_Open);
            this.groupBox68.Location = new System.Drawing.Point(34, 232);
            this.groupBox68.Name = "groupBox68";
            this.groupBox68.Size = new System.Drawing.Size(1016, 254);
            this.groupBox68.TabIndex = 191;
            this.groupBox68.TabStop = false;
            this.groupBox68.Tag = "66";
            this.groupBox68.Text = "利德停车铁路货场一体化门控接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou60_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou60_httpUrl.Location = new System.Drawing.Point(162, 171);
            this.textBox_ParkServer_DingZhi_JieKou60_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou60_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou60_httpUrl.Size = new System.Drawing.Size(792, 32);
            this.textBox_ParkServer_DingZhi_JieKou60_httpUrl.TabIndex = 193;
            // 
            // label627
            // 
            this.label627.AutoSize = true;
            this.label627.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label627.ForeColor = System.Drawing.Color.Black;
            this.label627.Location = new System.Drawing.Point(29, 174);
            this.label627.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label627.Name = "label627";
            this.label627.Size = new System.Drawing.Size(126, 25);
            this.label627.TabIndex = 192;
            this.label627.Text = "图片接口地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou60_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou60_appSecret.Location = new System.Drawing.Point(519, 122);
            this.textBox_ParkServer_DingZhi_JieKou60_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou60_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou60_appSecret.Size = new System.Drawing.Size(435, 32);
            this.textBox_ParkServer_DingZhi_JieKou60_appSecret.TabIndex = 191;
            // 
            // label337
            // 
            this.label337.AutoSize = true;
            this.label337.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label337.ForeColor = System.Drawing.Color.Black;
            this.label337.Location = new System.Drawing.Point(396, 125);
            this.label337.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label337.Name = "label337";
            this.label337.Size = new System.Drawing.Size(102, 25);
            this.label337.TabIndex = 190;
            this.label337.Text = "appsecret";
            // 
            // textBox_ParkServer_DingZhi_JieKou60_ServerPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou60_ServerPort.Location = new System.Drawing.Point(519, 32);
            this.textBox_ParkServer_DingZhi_JieKou60_ServerPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou60_ServerPort.Name = "textBox_ParkServer_DingZhi_JieKou60_ServerPort";
            this.textBox_ParkServer_DingZhi_JieKou60_ServerPort.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou60_ServerPort.TabIndex = 189;
            this.textBox_ParkServer_DingZhi_JieKou60_ServerPort.Value = new decimal(new int[] {
            8888,
            0,
            0,
            0});
            // 
            // label336
            // 
            this.label336.AutoSize = true;
            this.label336.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label336.ForeColor = System.Drawing.Color.Black;
            this.label336.Location = new System.Drawing.Point(391, 34);
            this.label336.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label336.Name = "label336";
            this.label336.Size = new System.Drawing.Size(107, 25);
            this.label336.TabIndex = 188;
            this.label336.Text = "服务器端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou60_ComputerPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerPort.Location = new System.Drawing.Point(519, 75);
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerPort.Name = "textBox_ParkServer_DingZhi_JieKou60_ComputerPort";
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerPort.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerPort.TabIndex = 187;
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerPort.Value = new decimal(new int[] {
            8888,
            0,
            0,
            0});
            // 
            // label332
            // 
            this.label332.AutoSize = true;
            this.label332.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label332.ForeColor = System.Drawing.Color.Black;
            this.label332.Location = new System.Drawing.Point(410, 77);
            this.label332.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label332.Name = "label332";
            this.label332.Size = new System.Drawing.Size(88, 25);
            this.label332.TabIndex = 186;
            this.label332.Text = "电脑端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou60_ComputerIP
            // 
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerIP.Location = new System.Drawing.Point(162, 74);
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerIP.Name = "textBox_ParkServer_DingZhi_JieKou60_ComputerIP";
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerIP.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou60_ComputerIP.TabIndex = 185;
            // 
            // label333
            // 
            this.label333.AutoSize = true;
            this.label333.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label333.ForeColor = System.Drawing.Color.Black;
            this.label333.Location = new System.Drawing.Point(30, 77);
            this.label333.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label333.Name = "label333";
            this.label333.Size = new System.Drawing.Size(68, 25);
            this.label333.TabIndex = 184;
            this.label333.Text = "电脑IP";
            // 
            // textBox_ParkServer_DingZhi_JieKou60_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou60_appId.Location = new System.Drawing.Point(162, 122);
            this.textBox_ParkServer_DingZhi_JieKou60_appId.Name = "textBox_ParkServer_DingZhi_JieKou60_appId";
            this.textBox_ParkServer_DingZhi_JieKou60_appId.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou60_appId.TabIndex = 179;
            // 
            // label334
            // 
            this.label334.AutoSize = true;
            this.label334.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label334.ForeColor = System.Drawing.Color.Black;
            this.label334.Location = new System.Drawing.Point(29, 125);
            this.label334.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label334.Name = "label334";
            this.label334.Size = new System.Drawing.Size(64, 25);
            this.label334.TabIndex = 178;
            this.label334.Text = "appid";
            // 
            // textBox_ParkServer_DingZhi_JieKou60_ServerIP
            // 
            this.textBox_ParkServer_DingZhi_JieKou60_ServerIP.Location = new System.Drawing.Point(162, 31);
            this.textBox_ParkServer_DingZhi_JieKou60_ServerIP.Name = "textBox_ParkServer_DingZhi_JieKou60_ServerIP";
            this.textBox_ParkServer_DingZhi_JieKou60_ServerIP.Size = new System.Drawing.Size(203, 32);
            this.textBox_ParkServer_DingZhi_JieKou60_ServerIP.TabIndex = 177;
            // 
            // label335
            // 
            this.label335.AutoSize = true;
            this.label335.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label335.ForeColor = System.Drawing.Color.Black;
            this.label335.Location = new System.Drawing.Point(29, 34);
            this.label335.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label335.Name = "label335";
            this.label335.Size = new System.Drawing.Size(87, 25);
            this.label335.TabIndex = 176;
            this.label335.Text = "服务器IP";
            // 
            // checkBox_ParkServer_DingZhi_JieKou60_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou60_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou60_Open.Location = new System.Drawing.Point(787, 31);
            this.checkBox_ParkServer_DingZhi_JieKou60_Open.Name = "checkBox_ParkServer_DingZhi_JieKou60_Open";
            this.checkBox_ParkServer_DingZhi_JieKou60_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou60_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou60_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou60_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox67
            // 
            this.groupBox67.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou59_appId);
            this.groupBox67.Controls.Add(this.label331);
            this.groupBox67.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou59_latitude);
        }
    }
}
