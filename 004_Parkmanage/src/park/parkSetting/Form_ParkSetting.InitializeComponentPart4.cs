using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Park_manage_dao;


namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting : Skin_DevExpress
    {
        #region../InitializeComponent

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart4()
        {
            checkBox_ParkNoPlateByCharge.Size = new Size(205, 29);
            checkBox_ParkNoPlateByCharge.TabIndex = 0;
            checkBox_ParkNoPlateByCharge.Text = "是否自定义收费标准";
            checkBox_ParkNoPlateByCharge.UseVisualStyleBackColor = true;
            // 
            // tabPage16
            // 
            tabPage16.Controls.Add(groupBox52);
            tabPage16.Controls.Add(groupBox49);
            tabPage16.Location = new Point(4, 33);
            tabPage16.Name = "tabPage16";
            tabPage16.Padding = new Padding(3);
            tabPage16.Size = new Size(906, 651);
            tabPage16.TabIndex = 3;
            tabPage16.Text = "车辆进出限制";
            tabPage16.UseVisualStyleBackColor = true;
            // 
            // groupBox52
            // 
            groupBox52.Controls.Add(checkBox_ParkTemp_DSH_Mode);
            groupBox52.Controls.Add(checkBox_ParkTemp_DSH_NoLimit);
            groupBox52.Controls.Add(cbo_authTypes);
            groupBox52.Controls.Add(label60);
            groupBox52.Controls.Add(groupBox75);
            groupBox52.Controls.Add(checkBox_ParkTemp_DSH_HandNoLimit);
            groupBox52.Controls.Add(checkBox_ParkTemp_DSH_TempOutParkLimit);
            groupBox52.Controls.Add(checkBox_ParkTemp_DSH_AllOutParkLimit);
            groupBox52.Controls.Add(checkBox_ParkTemp_DSH_TempInParkLimit);
            groupBox52.Controls.Add(checkBox_ParkTemp_DSH_AllInParkLimit);
            groupBox52.Location = new Point(27, 164);
            groupBox52.Name = "groupBox52";
            groupBox52.Size = new Size(778, 356);
            groupBox52.TabIndex = 13;
            groupBox52.TabStop = false;
            groupBox52.Text = @"单双号进出限制(以车牌最后一位阿拉伯数字判断单双号,单数:13579,双数:02468)";
            // 
            // checkBox_ParkTemp_DSH_Mode
            // 
            checkBox_ParkTemp_DSH_Mode.AutoSize = true;
            checkBox_ParkTemp_DSH_Mode.Location = new Point(28, 303);
            checkBox_ParkTemp_DSH_Mode.Name = "checkBox_ParkTemp_DSH_Mode";
            checkBox_ParkTemp_DSH_Mode.Size = new Size(699, 29);
            checkBox_ParkTemp_DSH_Mode.TabIndex = 142;
            checkBox_ParkTemp_DSH_Mode.Text = @"单日双号车通行，双日单号车通行（默认是单日单号车通行，双日双号车通行）";
            checkBox_ParkTemp_DSH_Mode.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_NoLimit
            // 
            checkBox_ParkTemp_DSH_NoLimit.AutoSize = true;
            checkBox_ParkTemp_DSH_NoLimit.Location = new Point(591, 115);
            checkBox_ParkTemp_DSH_NoLimit.Name = "checkBox_ParkTemp_DSH_NoLimit";
            checkBox_ParkTemp_DSH_NoLimit.Size = new Size(167, 29);
            checkBox_ParkTemp_DSH_NoLimit.TabIndex = 141;
            checkBox_ParkTemp_DSH_NoLimit.Text = "不受单双号限制";
            checkBox_ParkTemp_DSH_NoLimit.UseVisualStyleBackColor = true;
            // 
            // cbo_authTypes
            // 
            cbo_authTypes.Location = new Point(336, 113);
            cbo_authTypes.Name = "cbo_authTypes";
            cbo_authTypes.Properties.Appearance.Font = new Font("微软雅黑", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            cbo_authTypes.Properties.Appearance.Options.UseFont = true;
            cbo_authTypes.Properties.AppearanceDropDown.Font = new Font("微软雅黑", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            cbo_authTypes.Properties.AppearanceDropDown.Options.UseFont = true;
            cbo_authTypes.Properties.AppearanceFocused.Font = new Font("微软雅黑", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            cbo_authTypes.Properties.AppearanceFocused.Options.UseFont = true;
            cbo_authTypes.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            cbo_authTypes.Properties.Buttons.AddRange(new[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)
            });
            cbo_authTypes.Properties.SelectAllItemCaption = "全选/取消全选";
            cbo_authTypes.Properties.ShowButtons = false;
            cbo_authTypes.Properties.ShowPopupCloseButton = false;
            cbo_authTypes.Size = new Size(244, 34);
            cbo_authTypes.TabIndex = 140;
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new Point(232, 119);
            label60.Name = "label60";
            label60.Size = new Size(88, 25);
            label60.TabIndex = 17;
            label60.Text = "车辆类型";
            // 
            // groupBox75
            // 
            groupBox75.Controls.Add(checkBox_ParkTemp_DSH_Week7);
            groupBox75.Controls.Add(checkBox_ParkTemp_DSH_Week6);
            groupBox75.Controls.Add(checkBox_ParkTemp_DSH_Week5);
            groupBox75.Controls.Add(checkBox_ParkTemp_DSH_Week4);
            groupBox75.Controls.Add(checkBox_ParkTemp_DSH_Week3);
            groupBox75.Controls.Add(checkBox_ParkTemp_DSH_Week2);
            groupBox75.Controls.Add(checkBox_ParkTemp_DSH_Week1);
            groupBox75.ForeColor = Color.Black;
            groupBox75.Location = new Point(31, 157);
            groupBox75.Name = "groupBox75";
            groupBox75.Size = new Size(476, 120);
            groupBox75.TabIndex = 6;
            groupBox75.TabStop = false;
            groupBox75.Text = @"(必选)  单双号在哪些星期生效：";
            // 
            // checkBox_ParkTemp_DSH_Week7
            // 
            checkBox_ParkTemp_DSH_Week7.AutoSize = true;
            checkBox_ParkTemp_DSH_Week7.Location = new Point(370, 76);
            checkBox_ParkTemp_DSH_Week7.Name = "checkBox_ParkTemp_DSH_Week7";
            checkBox_ParkTemp_DSH_Week7.Size = new Size(91, 29);
            checkBox_ParkTemp_DSH_Week7.TabIndex = 12;
            checkBox_ParkTemp_DSH_Week7.Text = "星期日";
            checkBox_ParkTemp_DSH_Week7.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_Week6
            // 
            checkBox_ParkTemp_DSH_Week6.AutoSize = true;
            checkBox_ParkTemp_DSH_Week6.Location = new Point(246, 76);
            checkBox_ParkTemp_DSH_Week6.Name = "checkBox_ParkTemp_DSH_Week6";
            checkBox_ParkTemp_DSH_Week6.Size = new Size(91, 29);
            checkBox_ParkTemp_DSH_Week6.TabIndex = 11;
            checkBox_ParkTemp_DSH_Week6.Text = "星期六";
            checkBox_ParkTemp_DSH_Week6.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_Week5
            // 
            checkBox_ParkTemp_DSH_Week5.AutoSize = true;
            checkBox_ParkTemp_DSH_Week5.Location = new Point(132, 76);
            checkBox_ParkTemp_DSH_Week5.Name = "checkBox_ParkTemp_DSH_Week5";
            checkBox_ParkTemp_DSH_Week5.Size = new Size(91, 29);
            checkBox_ParkTemp_DSH_Week5.TabIndex = 10;
            checkBox_ParkTemp_DSH_Week5.Text = "星期五";
            checkBox_ParkTemp_DSH_Week5.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_Week4
            // 
            checkBox_ParkTemp_DSH_Week4.AutoSize = true;
            checkBox_ParkTemp_DSH_Week4.Location = new Point(24, 76);
            checkBox_ParkTemp_DSH_Week4.Name = "checkBox_ParkTemp_DSH_Week4";
            checkBox_ParkTemp_DSH_Week4.Size = new Size(91, 29);
            checkBox_ParkTemp_DSH_Week4.TabIndex = 9;
            checkBox_ParkTemp_DSH_Week4.Text = "星期四";
            checkBox_ParkTemp_DSH_Week4.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_Week3
            // 
            checkBox_ParkTemp_DSH_Week3.AutoSize = true;
            checkBox_ParkTemp_DSH_Week3.Location = new Point(246, 31);
            checkBox_ParkTemp_DSH_Week3.Name = "checkBox_ParkTemp_DSH_Week3";
            checkBox_ParkTemp_DSH_Week3.Size = new Size(91, 29);
            checkBox_ParkTemp_DSH_Week3.TabIndex = 8;
            checkBox_ParkTemp_DSH_Week3.Text = "星期三";
            checkBox_ParkTemp_DSH_Week3.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_Week2
            // 
            checkBox_ParkTemp_DSH_Week2.AutoSize = true;
            checkBox_ParkTemp_DSH_Week2.Location = new Point(132, 31);
            checkBox_ParkTemp_DSH_Week2.Name = "checkBox_ParkTemp_DSH_Week2";
            checkBox_ParkTemp_DSH_Week2.Size = new Size(91, 29);
            checkBox_ParkTemp_DSH_Week2.TabIndex = 7;
            checkBox_ParkTemp_DSH_Week2.Text = "星期二";
            checkBox_ParkTemp_DSH_Week2.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_Week1
            // 
            checkBox_ParkTemp_DSH_Week1.AutoSize = true;
            checkBox_ParkTemp_DSH_Week1.Location = new Point(24, 31);
            checkBox_ParkTemp_DSH_Week1.Name = "checkBox_ParkTemp_DSH_Week1";
            checkBox_ParkTemp_DSH_Week1.Size = new Size(91, 29);
            checkBox_ParkTemp_DSH_Week1.TabIndex = 6;
            checkBox_ParkTemp_DSH_Week1.Text = "星期一";
            checkBox_ParkTemp_DSH_Week1.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_HandNoLimit
            // 
            checkBox_ParkTemp_DSH_HandNoLimit.AutoSize = true;
            checkBox_ParkTemp_DSH_HandNoLimit.Location = new Point(33, 118);
            checkBox_ParkTemp_DSH_HandNoLimit.Name = "checkBox_ParkTemp_DSH_HandNoLimit";
            checkBox_ParkTemp_DSH_HandNoLimit.Size = new Size(186, 29);
            checkBox_ParkTemp_DSH_HandNoLimit.TabIndex = 5;
            checkBox_ParkTemp_DSH_HandNoLimit.Text = "手工出入场不限制";
            checkBox_ParkTemp_DSH_HandNoLimit.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_TempOutParkLimit
            // 
            checkBox_ParkTemp_DSH_TempOutParkLimit.AutoSize = true;
            checkBox_ParkTemp_DSH_TempOutParkLimit.Location = new Point(456, 79);
            checkBox_ParkTemp_DSH_TempOutParkLimit.Name = "checkBox_ParkTemp_DSH_TempOutParkLimit";
            checkBox_ParkTemp_DSH_TempOutParkLimit.Size = new Size(167, 29);
            checkBox_ParkTemp_DSH_TempOutParkLimit.TabIndex = 4;
            checkBox_ParkTemp_DSH_TempOutParkLimit.Text = "限制临时车出场";
            checkBox_ParkTemp_DSH_TempOutParkLimit.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_AllOutParkLimit
            // 
            checkBox_ParkTemp_DSH_AllOutParkLimit.AutoSize = true;
            checkBox_ParkTemp_DSH_AllOutParkLimit.Location = new Point(33, 79);
            checkBox_ParkTemp_DSH_AllOutParkLimit.Name = "checkBox_ParkTemp_DSH_AllOutParkLimit";
            checkBox_ParkTemp_DSH_AllOutParkLimit.Size = new Size(362, 29);
            checkBox_ParkTemp_DSH_AllOutParkLimit.TabIndex = 3;
            checkBox_ParkTemp_DSH_AllOutParkLimit.Text = "限制临时车和固定车出场(VIP车不限制)";
            checkBox_ParkTemp_DSH_AllOutParkLimit.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_TempInParkLimit
            // 
            checkBox_ParkTemp_DSH_TempInParkLimit.AutoSize = true;
            checkBox_ParkTemp_DSH_TempInParkLimit.Location = new Point(456, 40);
            checkBox_ParkTemp_DSH_TempInParkLimit.Name = "checkBox_ParkTemp_DSH_TempInParkLimit";
            checkBox_ParkTemp_DSH_TempInParkLimit.Size = new Size(167, 29);
            checkBox_ParkTemp_DSH_TempInParkLimit.TabIndex = 2;
            checkBox_ParkTemp_DSH_TempInParkLimit.Text = "限制临时车入场";
            checkBox_ParkTemp_DSH_TempInParkLimit.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_DSH_AllInParkLimit
            // 
            checkBox_ParkTemp_DSH_AllInParkLimit.AutoSize = true;
            checkBox_ParkTemp_DSH_AllInParkLimit.Location = new Point(33, 40);
            checkBox_ParkTemp_DSH_AllInParkLimit.Name = "checkBox_ParkTemp_DSH_AllInParkLimit";
            checkBox_ParkTemp_DSH_AllInParkLimit.Size = new Size(362, 29);
            checkBox_ParkTemp_DSH_AllInParkLimit.TabIndex = 1;
            checkBox_ParkTemp_DSH_AllInParkLimit.Text = "限制临时车和固定车入场(VIP车不限制)";
            checkBox_ParkTemp_DSH_AllInParkLimit.UseVisualStyleBackColor = true;
            // 
            // groupBox49
            // 
            groupBox49.Controls.Add(label45);
            groupBox49.Controls.Add(numeric_ParkTemp_MinParkHour);
            groupBox49.Controls.Add(label44);
            groupBox49.Controls.Add(linkLabel2);
            groupBox49.Location = new Point(27, 19);
            groupBox49.Name = "groupBox49";
            groupBox49.Size = new Size(408, 131);
            groupBox49.TabIndex = 11;
            groupBox49.TabStop = false;
            groupBox49.Text = @"进出时间控制";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new Point(242, 85);
            label45.Name = "label45";
            label45.Size = new Size(130, 25);
            label45.TabIndex = 14;
            label45.Text = "秒钟(0则无效)";
            // 
            // numeric_ParkTemp_MinParkHour
            // 
            numeric_ParkTemp_MinParkHour.Location = new Point(141, 80);
            numeric_ParkTemp_MinParkHour.Maximum = new decimal(new int[]
            {
                100000000,
                0,
                0,
                0
            });
            numeric_ParkTemp_MinParkHour.Name = "numeric_ParkTemp_MinParkHour";
            numeric_ParkTemp_MinParkHour.Size = new Size(95, 32);
            numeric_ParkTemp_MinParkHour.TabIndex = 13;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new Point(28, 82);
            label44.Name = "label44";
            label44.Size = new Size(104, 25);
            label44.TabIndex = 12;
            label44.Text = "2.进出间隔";
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.Location = new Point(28, 40);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(199, 25);
            linkLabel2.TabIndex = 11;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "1.点击设置进出时间段";
            linkLabel2.LinkClicked += linkLabel2_LinkClicked;
            // 
            // tabPage50
            // 
            tabPage50.Controls.Add(groupBox113);
            tabPage50.Controls.Add(groupBox110);
            tabPage50.Controls.Add(groupBox50);
            tabPage50.Location = new Point(4, 33);
            tabPage50.Name = "tabPage50";
            tabPage50.Padding = new Padding(3);
            tabPage50.Size = new Size(906, 651);
            tabPage50.TabIndex = 6;
            tabPage50.Text = "停车限制措施";
            tabPage50.UseVisualStyleBackColor = true;
            // 
            // groupBox113
            // 
            groupBox113.Controls.Add(label117);
            groupBox113.Controls.Add(numeric_ParkTemp_InParkHourToBlack3_Count);
            groupBox113.Controls.Add(label116);
            groupBox113.Controls.Add(label115);
            groupBox113.Controls.Add(label112);
            groupBox113.Controls.Add(numeric_ParkTemp_InParkHourToBlack3_Day);
            groupBox113.Controls.Add(label113);
            groupBox113.Controls.Add(checkBox_ParkTemp_InParkHourToBlack3);
            groupBox113.Controls.Add(numeric_ParkTemp_InParkHourToBlack3_Hour);
            groupBox113.Controls.Add(label114);
            groupBox113.Location = new Point(36, 344);
            groupBox113.Name = "groupBox113";
            groupBox113.Size = new Size(830, 190);
            groupBox113.TabIndex = 15;
            groupBox113.TabStop = false;
            groupBox113.Text = @"限制3：临时车可以入场 超过xx个小时出场 自动限制此车n天禁止入场  n天后可以自动进场";
            // 
            // label117
            // 
            label117.AutoSize = true;
            label117.Location = new Point(361, 93);
            label117.Name = "label117";
            label117.Size = new Size(429, 25);
            label117.TabIndex = 19;
            label117.Text = "次以上  此车牌60天禁止入场，60天后自动解除。";
            // 
            // numeric_ParkTemp_InParkHourToBlack3_Count
            // 
            numeric_ParkTemp_InParkHourToBlack3_Count.Location = new Point(256, 91);
            numeric_ParkTemp_InParkHourToBlack3_Count.Maximum = new decimal(new int[]
            {
                100000000,
                0,
                0,
                0
            });
            numeric_ParkTemp_InParkHourToBlack3_Count.Name = "numeric_ParkTemp_InParkHourToBlack3_Count";
            numeric_ParkTemp_InParkHourToBlack3_Count.Size = new Size(97, 32);
            numeric_ParkTemp_InParkHourToBlack3_Count.TabIndex = 18;
            // 
            // label116
            // 
            label116.AutoSize = true;
            label116.Location = new Point(14, 93);
            label116.Name = "label116";
            label116.Size = new Size(224, 25);
            label116.TabIndex = 17;
            label116.Text = "同一车牌30天内出现超时";
            // 
            // label115
            // 
            label115.AutoSize = true;
            label115.Location = new Point(253, 41);
            label115.Name = "label115";
            label115.Size = new Size(50, 25);
            label115.TabIndex = 16;
            label115.Text = "小时";
            // 
            // label112
            // 
            label112.AutoSize = true;
            label112.Location = new Point(597, 38);
            label112.Name = "label112";
            label112.Size = new Size(126, 25);
            label112.TabIndex = 14;
            label112.Text = "天内禁止入场";
            // 
            // numeric_ParkTemp_InParkHourToBlack3_Day
            // 
            numeric_ParkTemp_InParkHourToBlack3_Day.Location = new Point(489, 36);
            numeric_ParkTemp_InParkHourToBlack3_Day.Maximum = new decimal(new int[]
            {
                100000000,
                0,
                0,
                0
            });
            numeric_ParkTemp_InParkHourToBlack3_Day.Name = "numeric_ParkTemp_InParkHourToBlack3_Day";
            numeric_ParkTemp_InParkHourToBlack3_Day.Size = new Size(97, 32);
            numeric_ParkTemp_InParkHourToBlack3_Day.TabIndex = 13;
            // 
            // label113
            // 
            label113.AutoSize = true;
            label113.Location = new Point(349, 39);
            label113.Name = "label113";
            label113.Size = new Size(126, 25);
            label113.TabIndex = 12;
            label113.Text = "首次超时限制";
            // 
            // checkBox_ParkTemp_InParkHourToBlack3
            // 
            checkBox_ParkTemp_InParkHourToBlack3.AutoSize = true;
            checkBox_ParkTemp_InParkHourToBlack3.Location = new Point(17, 148);
            checkBox_ParkTemp_InParkHourToBlack3.Name = "checkBox_ParkTemp_InParkHourToBlack3";
            checkBox_ParkTemp_InParkHourToBlack3.Size = new Size(205, 29);
            checkBox_ParkTemp_InParkHourToBlack3.TabIndex = 11;
            checkBox_ParkTemp_InParkHourToBlack3.Text = "是否开启此限制措施";
            checkBox_ParkTemp_InParkHourToBlack3.UseVisualStyleBackColor = true;
            // 
            // numeric_ParkTemp_InParkHourToBlack3_Hour
            // 
            numeric_ParkTemp_InParkHourToBlack3_Hour.Location = new Point(148, 39);
            numeric_ParkTemp_InParkHourToBlack3_Hour.Maximum = new decimal(new int[]
            {
                100000000,
                0,
                0,
                0
            });
            numeric_ParkTemp_InParkHourToBlack3_Hour.Name = "numeric_ParkTemp_InParkHourToBlack3_Hour";
            numeric_ParkTemp_InParkHourToBlack3_Hour.Size = new Size(97, 32);
            numeric_ParkTemp_InParkHourToBlack3_Hour.TabIndex = 1;
            // 
            // label114
            // 
            label114.AutoSize = true;
            label114.Location = new Point(12, 43);
            label114.Name = "label114";
            label114.Size = new Size(126, 25);
            label114.TabIndex = 0;
            label114.Text = "首次超时时间";
            // 
            // groupBox110
            // 
            groupBox110.Controls.Add(checkBox_ParkTemp_blackAndFixCar2);
            groupBox110.Controls.Add(label106);
            groupBox110.Controls.Add(numeric_ParkTemp_InParkHourToBlack2_Hour);
            groupBox110.Controls.Add(label105);
            groupBox110.Controls.Add(checkBox_ParkTemp_InParkHourToBlack2);
            groupBox110.Controls.Add(numeric_ParkTemp_InParkHourToBlack2_Count);
            groupBox110.Controls.Add(label108);
            groupBox110.Location = new Point(36, 201);
            groupBox110.Name = "groupBox110";
            groupBox110.Size = new Size(830, 132);
            groupBox110.TabIndex = 14;
            groupBox110.TabStop = false;
            groupBox110.Text = @"限制2：每车每日驶入不得超过n次，每次停车时长不得超过n小时";
            // 
            // checkBox_ParkTemp_blackAndFixCar2
            // 
            checkBox_ParkTemp_blackAndFixCar2.AutoSize = true;
            checkBox_ParkTemp_blackAndFixCar2.Location = new Point(427, 81);
            checkBox_ParkTemp_blackAndFixCar2.Name = "checkBox_ParkTemp_blackAndFixCar2";
            checkBox_ParkTemp_blackAndFixCar2.Size = new Size(263, 29);
            checkBox_ParkTemp_blackAndFixCar2.TabIndex = 15;
            checkBox_ParkTemp_blackAndFixCar2.Text = "是否包含固定车(vip不统计)";
            checkBox_ParkTemp_blackAndFixCar2.UseVisualStyleBackColor = true;
            // 
            // label106
            // 
            label106.AutoSize = true;
            label106.Location = new Point(719, 40);
            label106.Name = "label106";
            label106.Size = new Size(50, 25);
            label106.TabIndex = 14;
            label106.Text = "小时";
            // 
            // numeric_ParkTemp_InParkHourToBlack2_Hour
            // 
            numeric_ParkTemp_InParkHourToBlack2_Hour.Location = new Point(607, 37);
            numeric_ParkTemp_InParkHourToBlack2_Hour.Maximum = new decimal(new int[]
            {
                100000000,
                0,
                0,
                0
            });
            numeric_ParkTemp_InParkHourToBlack2_Hour.Name = "numeric_ParkTemp_InParkHourToBlack2_Hour";
            numeric_ParkTemp_InParkHourToBlack2_Hour.Size = new Size(97, 32);
            numeric_ParkTemp_InParkHourToBlack2_Hour.TabIndex = 13;
            // 
            // label105
            // 
            label105.AutoSize = true;
            label105.Location = new Point(422, 41);
            label105.Name = "label105";
            label105.Size = new Size(164, 25);
            label105.TabIndex = 12;
            label105.Text = "每次允许停车时长";
            // 
            // checkBox_ParkTemp_InParkHourToBlack2
            // 
            checkBox_ParkTemp_InParkHourToBlack2.AutoSize = true;
            checkBox_ParkTemp_InParkHourToBlack2.Location = new Point(19, 87);
            checkBox_ParkTemp_InParkHourToBlack2.Name = "checkBox_ParkTemp_InParkHourToBlack2";
            checkBox_ParkTemp_InParkHourToBlack2.Size = new Size(205, 29);
            checkBox_ParkTemp_InParkHourToBlack2.TabIndex = 11;
            checkBox_ParkTemp_InParkHourToBlack2.Text = "是否开启此限制措施";
            checkBox_ParkTemp_InParkHourToBlack2.UseVisualStyleBackColor = true;
            // 
            // numeric_ParkTemp_InParkHourToBlack2_Count
            // 
            numeric_ParkTemp_InParkHourToBlack2_Count.Location = new Point(197, 39);
            numeric_ParkTemp_InParkHourToBlack2_Count.Maximum = new decimal(new int[]
            {
                100000000,
                0,
                0,
                0
            });
            numeric_ParkTemp_InParkHourToBlack2_Count.Name = "numeric_ParkTemp_InParkHourToBlack2_Count";
            numeric_ParkTemp_InParkHourToBlack2_Count.Size = new Size(97, 32);
            numeric_ParkTemp_InParkHourToBlack2_Count.TabIndex = 1;
            // 
            // label108
            // 
            label108.AutoSize = true;
            label108.Location = new Point(12, 43);
            label108.Name = "label108";
            label108.Size = new Size(164, 25);
            label108.TabIndex = 0;
            label108.Text = "每车每日驶入次数";
            // 
            // groupBox50
            // 
            groupBox50.Controls.Add(checkBox_ParkTemp_blackAndFixCar);
            groupBox50.Controls.Add(checkBox_ParkTemp_blackByQuartz);
            groupBox50.Controls.Add(label30);
            groupBox50.Controls.Add(numeric_ParkTemp_InParkHourDayToBlack);
            groupBox50.Controls.Add(label29);
            groupBox50.Controls.Add(checkBox_ParkTemp_InParkHour24);
            groupBox50.Controls.Add(label33);
            groupBox50.Controls.Add(numeric_ParkTemp_InParkHourToBlack);
            groupBox50.Controls.Add(label32);
            groupBox50.Location = new Point(36, 27);
            groupBox50.Name = "groupBox50";
            groupBox50.Size = new Size(830, 163);
            groupBox50.TabIndex = 13;
            groupBox50.TabStop = false;
            groupBox50.Text = @"限制1：停车超时(自动拉黑后  车辆下次不能入场,当次可以出场)";
            // 
            // checkBox_ParkTemp_blackAndFixCar
            // 
            checkBox_ParkTemp_blackAndFixCar.AutoSize = true;
            checkBox_ParkTemp_blackAndFixCar.Location = new Point(18, 125);
            checkBox_ParkTemp_blackAndFixCar.Name = "checkBox_ParkTemp_blackAndFixCar";
            checkBox_ParkTemp_blackAndFixCar.Size = new Size(263, 29);
            checkBox_ParkTemp_blackAndFixCar.TabIndex = 11;
            checkBox_ParkTemp_blackAndFixCar.Text = "是否包含固定车(vip不统计)";
            checkBox_ParkTemp_blackAndFixCar.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_blackByQuartz
            // 
            checkBox_ParkTemp_blackByQuartz.AutoSize = true;
            checkBox_ParkTemp_blackByQuartz.ForeColor = Color.Blue;
            checkBox_ParkTemp_blackByQuartz.Location = new Point(472, 87);
            checkBox_ParkTemp_blackByQuartz.Name = "checkBox_ParkTemp_blackByQuartz";
            checkBox_ParkTemp_blackByQuartz.Size = new Size(243, 29);
            checkBox_ParkTemp_blackByQuartz.TabIndex = 10;
            checkBox_ParkTemp_blackByQuartz.Text = "是否定时每分钟统计一次";
            checkBox_ParkTemp_blackByQuartz.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(288, 87);
            label30.Name = "label30";
            label30.Size = new Size(169, 25);
            label30.TabIndex = 9;
            label30.Text = "天,自动计入黑名单";
            // 
            // numeric_ParkTemp_InParkHourDayToBlack
            // 
            numeric_ParkTemp_InParkHourDayToBlack.Location = new Point(185, 82);
            numeric_ParkTemp_InParkHourDayToBlack.Maximum = new decimal(new int[]
            {
                100000000,
                0,
                0,
                0
            });
            numeric_ParkTemp_InParkHourDayToBlack.Name = "numeric_ParkTemp_InParkHourDayToBlack";
            numeric_ParkTemp_InParkHourDayToBlack.Size = new Size(97, 32);
            numeric_ParkTemp_InParkHourDayToBlack.TabIndex = 8;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new Point(12, 87);
            label29.Name = "label29";
            label29.Size = new Size(156, 25);
            label29.TabIndex = 7;
            label29.Text = "1个月内停车超过";
            // 
            // checkBox_ParkTemp_InParkHour24
            // 
            checkBox_ParkTemp_InParkHour24.AutoSize = true;
            checkBox_ParkTemp_InParkHour24.Location = new Point(420, 39);
            checkBox_ParkTemp_InParkHour24.Name = "checkBox_ParkTemp_InParkHour24";
            checkBox_ParkTemp_InParkHour24.Size = new Size(410, 29);
            checkBox_ParkTemp_InParkHour24.TabIndex = 6;
            checkBox_ParkTemp_InParkHour24.Text = "是否时长按24小时内叠加(否则只按当次时长)";
            checkBox_ParkTemp_InParkHour24.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new Point(209, 43);
            label33.Name = "label33";
            label33.Size = new Size(188, 25);
            label33.TabIndex = 2;
            label33.Text = "分钟,自动计入黑名单";
            // 
            // numeric_ParkTemp_InParkHourToBlack
            // 
            numeric_ParkTemp_InParkHourToBlack.Location = new Point(106, 38);
            numeric_ParkTemp_InParkHourToBlack.Maximum = new decimal(new int[]
            {
                100000000,
                0,
                0,
                0
            });
            numeric_ParkTemp_InParkHourToBlack.Name = "numeric_ParkTemp_InParkHourToBlack";
            numeric_ParkTemp_InParkHourToBlack.Size = new Size(97, 32);
            numeric_ParkTemp_InParkHourToBlack.TabIndex = 1;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new Point(12, 43);
            label32.Name = "label32";
            label32.Size = new Size(88, 25);
            label32.TabIndex = 0;
            label32.Text = "停车超过";
            panel8.Controls.Add(tabControl8);
            panel8.Dock = DockStyle.Fill;
            panel8.Location = new Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new Size(914, 688);
            panel8.TabIndex = 7;
            // 
            // tabControl8
            // 
            tabControl8.Controls.Add(tabPage33);
            tabControl8.Controls.Add(tabPage34);
            tabControl8.Controls.Add(tabPage35);
            tabControl8.Controls.Add(tabPage36);
            tabControl8.Controls.Add(tabPage51);
            tabControl8.Dock = DockStyle.Fill;
            tabControl8.Font = new Font("微软雅黑", 11F);
            tabControl8.Location = new Point(0, 0);
            tabControl8.Name = "tabControl8";
            tabControl8.SelectedIndex = 0;
            tabControl8.Size = new Size(914, 688);
            tabControl8.TabIndex = 24;
            // 
            // tabPage33
            // 
            tabPage33.Controls.Add(checkBox_ParkPayForm_InPayMode);
            tabPage33.Controls.Add(groupBox85);
            tabPage33.Controls.Add(groupBox33);
            tabPage33.Controls.Add(checkBox_ParkInSmallAuth);
            tabPage33.Controls.Add(Park_clearRecords_Day);
            tabPage33.Controls.Add(label59);
            tabPage33.Controls.Add(checkBox_Park_clearRecords);
            tabPage33.Controls.Add(checkBox_Park_restart);
            tabPage33.Controls.Add(groupBox60);
            tabPage33.Controls.Add(groupBox6);
            tabPage33.Location = new Point(4, 33);
            tabPage33.Name = "tabPage33";
            tabPage33.Padding = new Padding(3);
            tabPage33.Size = new Size(906, 651);
            tabPage33.TabIndex = 0;
            tabPage33.Text = "基本参数";
            tabPage33.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkPayForm_InPayMode
            // 
            checkBox_ParkPayForm_InPayMode.AutoSize = true;
            checkBox_ParkPayForm_InPayMode.Checked = true;
            checkBox_ParkPayForm_InPayMode.CheckState = CheckState.Checked;
            checkBox_ParkPayForm_InPayMode.Font = new Font("微软雅黑", 11F);
            checkBox_ParkPayForm_InPayMode.Location = new Point(20, 554);
            checkBox_ParkPayForm_InPayMode.Name = "checkBox_ParkPayForm_InPayMode";
            checkBox_ParkPayForm_InPayMode.Size = new Size(724, 79);
            checkBox_ParkPayForm_InPayMode.TabIndex = 35;
            checkBox_ParkPayForm_InPayMode.Text =
                "入场缴费通道允许先支付后入场\r\n(1.添加一个通道编号为1000的虚拟入口通道,设置为入场缴费,此通道码扫码预交费)\r\n(2.云平台这个虚拟通道也要设置为入场缴费并设置缴费金额";
            checkBox_ParkPayForm_InPayMode.UseVisualStyleBackColor = true;
            // 
            // groupBox85
            // 
            groupBox85.Controls.Add(label40);
            groupBox85.Controls.Add(textBox_parkName);
            groupBox85.Controls.Add(checkBox_OutPayPrintInfoAll);
            groupBox85.Controls.Add(checkBox_OutPayPrintInfo);
            groupBox85.Controls.Add(checkBox_InParkPrintInfo);
            groupBox85.Location = new Point(318, 344);
            groupBox85.Name = "groupBox85";
            groupBox85.Size = new Size(515, 200);
            groupBox85.TabIndex = 34;
            groupBox85.TabStop = false;
            groupBox85.Text = @"打印小票设置";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new Font("微软雅黑", 11F);
            label40.Location = new Point(17, 149);
            label40.Name = "label40";
            label40.Size = new Size(131, 25);
            label40.TabIndex = 26;
            label40.Text = "车场名称设置:";
            // 
            // textBox_parkName
            // 
            textBox_parkName.Font = new Font("微软雅黑", 11F);
            textBox_parkName.Location = new Point(158, 144);
            textBox_parkName.Name = "textBox_parkName";
            textBox_parkName.Size = new Size(307, 32);
            textBox_parkName.TabIndex = 25;
            // 
            // checkBox_OutPayPrintInfoAll
            // 
            checkBox_OutPayPrintInfoAll.AutoSize = true;
            checkBox_OutPayPrintInfoAll.Location = new Point(19, 104);
            checkBox_OutPayPrintInfoAll.Name = "checkBox_OutPayPrintInfoAll";
            checkBox_OutPayPrintInfoAll.Size = new Size(300, 29);
            checkBox_OutPayPrintInfoAll.TabIndex = 9;
            checkBox_OutPayPrintInfoAll.Text = "现金和网络支付均自动打印小票";
            checkBox_OutPayPrintInfoAll.UseVisualStyleBackColor = true;
            // 
            // checkBox_OutPayPrintInfo
            // 
            checkBox_OutPayPrintInfo.AutoSize = true;
            checkBox_OutPayPrintInfo.BackColor = Color.Transparent;
            checkBox_OutPayPrintInfo.Font = new Font("微软雅黑", 11F);
            checkBox_OutPayPrintInfo.Location = new Point(19, 64);
            checkBox_OutPayPrintInfo.Name = "checkBox_OutPayPrintInfo";
            checkBox_OutPayPrintInfo.Size = new Size(471, 29);
            checkBox_OutPayPrintInfo.TabIndex = 8;
            checkBox_OutPayPrintInfo.Text = "出场收取现金后人工确认出场自动打印费用明细小票";
            checkBox_OutPayPrintInfo.UseVisualStyleBackColor = false;
            // 
            // checkBox_InParkPrintInfo
            // 
            checkBox_InParkPrintInfo.AutoSize = true;
            checkBox_InParkPrintInfo.Font = new Font("微软雅黑", 11F);
            checkBox_InParkPrintInfo.Location = new Point(19, 29);
            checkBox_InParkPrintInfo.Name = "checkBox_InParkPrintInfo";
            checkBox_InParkPrintInfo.Size = new Size(395, 29);
            checkBox_InParkPrintInfo.TabIndex = 7;
            checkBox_InParkPrintInfo.Text = "进场人工确认入场后自动打印入场信息小票";
            checkBox_InParkPrintInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox33
            // 
            groupBox33.Controls.Add(textBox_ParkExitPwd);
            groupBox33.Controls.Add(label61);
            groupBox33.Controls.Add(checkBox_ParkExitPwdOpen);
            groupBox33.Controls.Add(checkBox_ParkFullOpen);
            groupBox33.Location = new Point(20, 343);
            groupBox33.Name = "groupBox33";
            groupBox33.Size = new Size(292, 147);
            groupBox33.TabIndex = 31;
            groupBox33.TabStop = false;
            groupBox33.Text = @"收费系统全屏和退出密码";
            // 
            // textBox_ParkExitPwd
            // 
            textBox_ParkExitPwd.Font = new Font("微软雅黑", 11F);
            textBox_ParkExitPwd.Location = new Point(84, 101);
            textBox_ParkExitPwd.Name = "textBox_ParkExitPwd";
            textBox_ParkExitPwd.Size = new Size(177, 32);
            textBox_ParkExitPwd.TabIndex = 19;
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Font = new Font("微软雅黑", 11F);
            label61.Location = new Point(14, 105);
            label61.Margin = new Padding(4, 0, 4, 0);
            label61.Name = "label61";
            label61.Size = new Size(50, 25);
            label61.TabIndex = 18;
            label61.Text = "密码";
            // 
            // checkBox_ParkExitPwdOpen
            // 
            checkBox_ParkExitPwdOpen.AutoSize = true;
            checkBox_ParkExitPwdOpen.Checked = true;
            checkBox_ParkExitPwdOpen.CheckState = CheckState.Checked;
            checkBox_ParkExitPwdOpen.Font = new Font("微软雅黑", 11F);
            checkBox_ParkExitPwdOpen.Location = new Point(19, 64);
            checkBox_ParkExitPwdOpen.Name = "checkBox_ParkExitPwdOpen";
            checkBox_ParkExitPwdOpen.Size = new Size(186, 29);
            checkBox_ParkExitPwdOpen.TabIndex = 8;
            checkBox_ParkExitPwdOpen.Text = "退出必须输入密码";
            checkBox_ParkExitPwdOpen.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkFullOpen
            // 
            checkBox_ParkFullOpen.AutoSize = true;
            checkBox_ParkFullOpen.Checked = true;
            checkBox_ParkFullOpen.CheckState = CheckState.Checked;
            checkBox_ParkFullOpen.Font = new Font("微软雅黑", 11F);
            checkBox_ParkFullOpen.Location = new Point(19, 29);
            checkBox_ParkFullOpen.Name = "checkBox_ParkFullOpen";
            checkBox_ParkFullOpen.Size = new Size(224, 29);
            checkBox_ParkFullOpen.TabIndex = 7;
            checkBox_ParkFullOpen.Text = "启用收费系统全屏模式";
            checkBox_ParkFullOpen.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkInSmallAuth
            // 
            checkBox_ParkInSmallAuth.AutoSize = true;
            checkBox_ParkInSmallAuth.Checked = true;
            checkBox_ParkInSmallAuth.CheckState = CheckState.Checked;
            checkBox_ParkInSmallAuth.Font = new Font("微软雅黑", 11F);
            checkBox_ParkInSmallAuth.Location = new Point(301, 248);
            checkBox_ParkInSmallAuth.Name = "checkBox_ParkInSmallAuth";
            checkBox_ParkInSmallAuth.Size = new Size(300, 29);
            checkBox_ParkInSmallAuth.TabIndex = 30;
            checkBox_ParkInSmallAuth.Text = "允许小车场无外场记录直接入场";
            checkBox_ParkInSmallAuth.UseVisualStyleBackColor = true;
            // 
            // Park_clearRecords_Day
            // 
            Park_clearRecords_Day.Font = new Font("微软雅黑", 11F);
            Park_clearRecords_Day.Location = new Point(590, 295);
            Park_clearRecords_Day.Name = "Park_clearRecords_Day";
            Park_clearRecords_Day.Size = new Size(111, 32);
            Park_clearRecords_Day.TabIndex = 29;
            Park_clearRecords_Day.Value = new decimal(new int[]
            {
                15,
                0,
                0,
                0
            });
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Font = new Font("微软雅黑", 11F);
            label59.Location = new Point(495, 297);
            label59.Margin = new Padding(4, 0, 4, 0);
            label59.Name = "label59";
            label59.Size = new Size(88, 25);
            label59.TabIndex = 28;
            label59.Text = "保留天数";
            // 
            // checkBox_Park_clearRecords
            // 
            checkBox_Park_clearRecords.AutoSize = true;
            checkBox_Park_clearRecords.Checked = true;
            checkBox_Park_clearRecords.CheckState = CheckState.Checked;
            checkBox_Park_clearRecords.Font = new Font("微软雅黑", 11F);
            checkBox_Park_clearRecords.Location = new Point(20, 296);
            checkBox_Park_clearRecords.Name = "checkBox_Park_clearRecords";
            checkBox_Park_clearRecords.Size = new Size(464, 29);
            checkBox_Park_clearRecords.TabIndex = 27;
            checkBox_Park_clearRecords.Text = "自动清理进出日志(不是进出记录，是日志，无影响)";
            checkBox_Park_clearRecords.UseVisualStyleBackColor = true;
            // 
            // checkBox_Park_restart
            // 
            checkBox_Park_restart.AutoSize = true;
            checkBox_Park_restart.Checked = true;
            checkBox_Park_restart.CheckState = CheckState.Checked;
            checkBox_Park_restart.Font = new Font("微软雅黑", 11F);
            checkBox_Park_restart.Location = new Point(20, 248);
            checkBox_Park_restart.Name = "checkBox_Park_restart";
            checkBox_Park_restart.Size = new Size(254, 29);
            checkBox_Park_restart.TabIndex = 26;
            checkBox_Park_restart.Text = "凌晨2点收费系统自动重启";
            checkBox_Park_restart.UseVisualStyleBackColor = true;
            // 
            // groupBox60
            // 
            groupBox60.Controls.Add(checkBox_ParkOpenGate_Remark);
            groupBox60.Controls.Add(checkBox_ParkOpenGate_ShowForm);
            groupBox60.Location = new Point(565, 6);
            groupBox60.Name = "groupBox60";
            groupBox60.Size = new Size(292, 147);
            groupBox60.TabIndex = 25;
            groupBox60.TabStop = false;
            groupBox60.Text = @"手动开闸";
            // 
            // checkBox_ParkOpenGate_Remark
            // 
            checkBox_ParkOpenGate_Remark.AutoSize = true;
            checkBox_ParkOpenGate_Remark.Checked = true;
            checkBox_ParkOpenGate_Remark.CheckState = CheckState.Checked;
            checkBox_ParkOpenGate_Remark.Font = new Font("微软雅黑", 11F);
            checkBox_ParkOpenGate_Remark.Location = new Point(19, 64);
            checkBox_ParkOpenGate_Remark.Name = "checkBox_ParkOpenGate_Remark";
            checkBox_ParkOpenGate_Remark.Size = new Size(243, 29);
            checkBox_ParkOpenGate_Remark.TabIndex = 8;
            checkBox_ParkOpenGate_Remark.Text = "弹窗时是否必须输入原因";
            checkBox_ParkOpenGate_Remark.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkOpenGate_ShowForm
            // 
            checkBox_ParkOpenGate_ShowForm.AutoSize = true;
            checkBox_ParkOpenGate_ShowForm.Checked = true;
            checkBox_ParkOpenGate_ShowForm.CheckState = CheckState.Checked;
            checkBox_ParkOpenGate_ShowForm.Font = new Font("微软雅黑", 11F);
            checkBox_ParkOpenGate_ShowForm.Location = new Point(19, 29);
            checkBox_ParkOpenGate_ShowForm.Name = "checkBox_ParkOpenGate_ShowForm";
            checkBox_ParkOpenGate_ShowForm.Size = new Size(224, 29);
            checkBox_ParkOpenGate_ShowForm.TabIndex = 7;
            checkBox_ParkOpenGate_ShowForm.Text = "手动开闸是否弹窗确认";
            checkBox_ParkOpenGate_ShowForm.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(checkBox_ParkPayForm_ExitEnable);
            groupBox6.Controls.Add(checkBox_ParkPayForm_shortKey);
            groupBox6.Controls.Add(checkBox_ParkPayForm_FreeEnable);
            groupBox6.Controls.Add(checkBox_ParkPayForm_DiscountPlate);
            groupBox6.Controls.Add(checkBox_ParkPayForm_SwitchChargeId);
            groupBox6.Controls.Add(checkBox_ParkPayForm_ExitByRemark);
            groupBox6.Controls.Add(checkBox_ParkPayForm_FreeByRemark);
            groupBox6.Location = new Point(19, 6);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(540, 209);
            groupBox6.TabIndex = 24;
            groupBox6.TabStop = false;
            groupBox6.Text = @"收费框参数设置";
            // 
            // checkBox_ParkPayForm_ExitEnable
            // 
            checkBox_ParkPayForm_ExitEnable.AutoSize = true;
            checkBox_ParkPayForm_ExitEnable.Checked = true;
            checkBox_ParkPayForm_ExitEnable.CheckState = CheckState.Checked;
            checkBox_ParkPayForm_ExitEnable.Font = new Font("微软雅黑", 11F);
            checkBox_ParkPayForm_ExitEnable.Location = new Point(19, 149);
            checkBox_ParkPayForm_ExitEnable.Name = "checkBox_ParkPayForm_ExitEnable";
            checkBox_ParkPayForm_ExitEnable.Size = new Size(224, 29);
            checkBox_ParkPayForm_ExitEnable.TabIndex = 10;
            checkBox_ParkPayForm_ExitEnable.Text = "是否允许使用退出按钮";
            checkBox_ParkPayForm_ExitEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkPayForm_shortKey
            // 
            checkBox_ParkPayForm_shortKey.AutoSize = true;
            checkBox_ParkPayForm_shortKey.Checked = true;
            checkBox_ParkPayForm_shortKey.CheckState = CheckState.Checked;
            checkBox_ParkPayForm_shortKey.Font = new Font("微软雅黑", 11F);
            checkBox_ParkPayForm_shortKey.Location = new Point(285, 106);
            checkBox_ParkPayForm_shortKey.Name = "checkBox_ParkPayForm_shortKey";
            checkBox_ParkPayForm_shortKey.Size = new Size(205, 29);
            checkBox_ParkPayForm_shortKey.TabIndex = 9;
            checkBox_ParkPayForm_shortKey.Text = "是否开启快捷键收费";
            checkBox_ParkPayForm_shortKey.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkPayForm_FreeEnable
            // 
            checkBox_ParkPayForm_FreeEnable.AutoSize = true;
            checkBox_ParkPayForm_FreeEnable.Checked = true;
            checkBox_ParkPayForm_FreeEnable.CheckState = CheckState.Checked;
            checkBox_ParkPayForm_FreeEnable.Font = new Font("微软雅黑", 11F);
            checkBox_ParkPayForm_FreeEnable.Location = new Point(19, 29);
            checkBox_ParkPayForm_FreeEnable.Name = "checkBox_ParkPayForm_FreeEnable";
            checkBox_ParkPayForm_FreeEnable.Size = new Size(186, 29);
            checkBox_ParkPayForm_FreeEnable.TabIndex = 8;
            checkBox_ParkPayForm_FreeEnable.Text = "是否允许免费操作";
            checkBox_ParkPayForm_FreeEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkPayForm_DiscountPlate
            // 
            checkBox_ParkPayForm_DiscountPlate.AutoSize = true;
            checkBox_ParkPayForm_DiscountPlate.Checked = true;
            checkBox_ParkPayForm_DiscountPlate.CheckState = CheckState.Checked;
            checkBox_ParkPayForm_DiscountPlate.Font = new Font("微软雅黑", 11F);
            checkBox_ParkPayForm_DiscountPlate.Location = new Point(285, 69);
            checkBox_ParkPayForm_DiscountPlate.Name = "checkBox_ParkPayForm_DiscountPlate";
            checkBox_ParkPayForm_DiscountPlate.Size = new Size(186, 29);
            checkBox_ParkPayForm_DiscountPlate.TabIndex = 7;
            checkBox_ParkPayForm_DiscountPlate.Text = "是否允许优惠操作";
            checkBox_ParkPayForm_DiscountPlate.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkPayForm_SwitchChargeId
            // 
            checkBox_ParkPayForm_SwitchChargeId.AutoSize = true;
            checkBox_ParkPayForm_SwitchChargeId.Checked = true;
            checkBox_ParkPayForm_SwitchChargeId.CheckState = CheckState.Checked;
            checkBox_ParkPayForm_SwitchChargeId.Font = new Font("微软雅黑", 11F);
            checkBox_ParkPayForm_SwitchChargeId.Location = new Point(285, 29);
            checkBox_ParkPayForm_SwitchChargeId.Name = "checkBox_ParkPayForm_SwitchChargeId";
            checkBox_ParkPayForm_SwitchChargeId.Size = new Size(224, 29);
            checkBox_ParkPayForm_SwitchChargeId.TabIndex = 6;
            checkBox_ParkPayForm_SwitchChargeId.Text = "是否允许切换收费标准";
            checkBox_ParkPayForm_SwitchChargeId.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkPayForm_ExitByRemark
            // 
            checkBox_ParkPayForm_ExitByRemark.AutoSize = true;
            checkBox_ParkPayForm_ExitByRemark.Checked = true;
            checkBox_ParkPayForm_ExitByRemark.CheckState = CheckState.Checked;
            checkBox_ParkPayForm_ExitByRemark.Font = new Font("微软雅黑", 11F);
            checkBox_ParkPayForm_ExitByRemark.Location = new Point(19, 107);
            checkBox_ParkPayForm_ExitByRemark.Name = "checkBox_ParkPayForm_ExitByRemark";
            checkBox_ParkPayForm_ExitByRemark.Size = new Size(243, 29);
            checkBox_ParkPayForm_ExitByRemark.TabIndex = 5;
            checkBox_ParkPayForm_ExitByRemark.Text = "是否退出时必须输入原因";
            checkBox_ParkPayForm_ExitByRemark.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkPayForm_FreeByRemark
            // 
            checkBox_ParkPayForm_FreeByRemark.AutoSize = true;
            checkBox_ParkPayForm_FreeByRemark.Checked = true;
            checkBox_ParkPayForm_FreeByRemark.CheckState = CheckState.Checked;
            checkBox_ParkPayForm_FreeByRemark.Font = new Font("微软雅黑", 11F);
            checkBox_ParkPayForm_FreeByRemark.Location = new Point(19, 68);
            checkBox_ParkPayForm_FreeByRemark.Name = "checkBox_ParkPayForm_FreeByRemark";
            checkBox_ParkPayForm_FreeByRemark.Size = new Size(243, 29);
            checkBox_ParkPayForm_FreeByRemark.TabIndex = 4;
            checkBox_ParkPayForm_FreeByRemark.Text = "是否免费时必须输入原因";
            checkBox_ParkPayForm_FreeByRemark.UseVisualStyleBackColor = true;
            // 
            // tabPage34
            // 
            tabPage34.Controls.Add(groupBox99);
            tabPage34.Controls.Add(groupBox82);
            tabPage34.Location = new Point(4, 33);
            tabPage34.Name = "tabPage34";
            tabPage34.Padding = new Padding(3);
            tabPage34.Size = new Size(906, 651);
            tabPage34.TabIndex = 1;
            tabPage34.Text = "优惠券参数";
            tabPage34.UseVisualStyleBackColor = true;
            // 
            // groupBox99
            // 
            groupBox99.Controls.Add(comboBox_DiscountByCameraPicToShortcut2);
            groupBox99.Controls.Add(label100);
            groupBox99.Controls.Add(comboBox_DiscountByCameraPicToShortcut1);
            groupBox99.Controls.Add(label99);
            groupBox99.Controls.Add(comboBox_DiscountByCameraPicToChannel);
            groupBox99.Controls.Add(label98);
            groupBox99.Controls.Add(checkBox_DiscountByCameraPic);
            groupBox99.Location = new Point(25, 256);
            groupBox99.Name = "groupBox99";
            groupBox99.Size = new Size(819, 187);
            groupBox99.TabIndex = 35;
            groupBox99.TabStop = false;
            groupBox99.Text = @"单据拍照优惠";
            // 
            // comboBox_DiscountByCameraPicToShortcut2
            // 
            comboBox_DiscountByCameraPicToShortcut2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_DiscountByCameraPicToShortcut2.FormattingEnabled = true;
            comboBox_DiscountByCameraPicToShortcut2.Items.AddRange(new object[]
                {"F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12"});
            comboBox_DiscountByCameraPicToShortcut2.Location = new Point(498, 132);
            comboBox_DiscountByCameraPicToShortcut2.Name = "comboBox_DiscountByCameraPicToShortcut2";
            comboBox_DiscountByCameraPicToShortcut2.Size = new Size(129, 32);
            comboBox_DiscountByCameraPicToShortcut2.TabIndex = 31;
            // 
            // label100
            // 
            label100.AutoSize = true;
            label100.Font = new Font("微软雅黑", 11F);
            label100.Location = new Point(371, 135);
            label100.Margin = new Padding(4, 0, 4, 0);
            label100.Name = "label100";
            label100.Size = new Size(112, 25);
            label100.TabIndex = 30;
            label100.Text = "半价快捷键:";
            // 
            // comboBox_DiscountByCameraPicToShortcut1
            // 
            comboBox_DiscountByCameraPicToShortcut1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_DiscountByCameraPicToShortcut1.FormattingEnabled = true;
            comboBox_DiscountByCameraPicToShortcut1.Items.AddRange(new object[]
                {"F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12"});
            comboBox_DiscountByCameraPicToShortcut1.Location = new Point(155, 132);
            comboBox_DiscountByCameraPicToShortcut1.Name = "comboBox_DiscountByCameraPicToShortcut1";
            comboBox_DiscountByCameraPicToShortcut1.Size = new Size(129, 32);
            comboBox_DiscountByCameraPicToShortcut1.TabIndex = 29;
            // 
            // label99
            // 
            label99.AutoSize = true;
            label99.Font = new Font("微软雅黑", 11F);
            label99.Location = new Point(18, 135);
            label99.Margin = new Padding(4, 0, 4, 0);
            label99.Name = "label99";
            label99.Size = new Size(112, 25);
            label99.TabIndex = 28;
            label99.Text = "全免快捷键:";
            // 
            // comboBox_DiscountByCameraPicToChannel
            // 
            comboBox_DiscountByCameraPicToChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_DiscountByCameraPicToChannel.Font = new Font("微软雅黑", 11F);
            comboBox_DiscountByCameraPicToChannel.FormattingEnabled = true;
            comboBox_DiscountByCameraPicToChannel.Location = new Point(155, 81);
            comboBox_DiscountByCameraPicToChannel.Name = "comboBox_DiscountByCameraPicToChannel";
            comboBox_DiscountByCameraPicToChannel.Size = new Size(274, 32);
            comboBox_DiscountByCameraPicToChannel.TabIndex = 27;
            // 
            // label98
            // 
            label98.AutoSize = true;
            label98.Font = new Font("微软雅黑", 11F);
            label98.Location = new Point(14, 85);
            label98.Margin = new Padding(4, 0, 4, 0);
            label98.Name = "label98";
            label98.Size = new Size(131, 25);
            label98.TabIndex = 26;
            label98.Text = "选择拍照相机:";
            // 
            // checkBox_DiscountByCameraPic
            // 
            checkBox_DiscountByCameraPic.AutoSize = true;
            checkBox_DiscountByCameraPic.Checked = true;
            checkBox_DiscountByCameraPic.CheckState = CheckState.Checked;
            checkBox_DiscountByCameraPic.Font = new Font("微软雅黑", 11F);
            checkBox_DiscountByCameraPic.Location = new Point(21, 38);
            checkBox_DiscountByCameraPic.Name = "checkBox_DiscountByCameraPic";
            checkBox_DiscountByCameraPic.Size = new Size(167, 29);
            checkBox_DiscountByCameraPic.TabIndex = 25;
            checkBox_DiscountByCameraPic.Text = "是否开启此功能";
            checkBox_DiscountByCameraPic.UseVisualStyleBackColor = true;
            // 
            // groupBox82
            // 
            groupBox82.Controls.Add(checkBox_DiscountByAutoOut);
            groupBox82.Controls.Add(checkBox_DiscountBySmallParkGet);
            groupBox82.Controls.Add(label76);
            groupBox82.Controls.Add(numeric_DiscountBL_FreeTime);
            groupBox82.Controls.Add(label75);
            groupBox82.Controls.Add(comboBox_DiscountUpdateChargeStand);
            groupBox82.Controls.Add(checkBox_DiscountUpdateChargeStand);
            groupBox82.Controls.Add(checkBox_DiscountHasFreeTime);
            groupBox82.Controls.Add(checkBox_notAddDiscounts);
            groupBox82.Location = new Point(25, 19);
            groupBox82.Name = "groupBox82";
            groupBox82.Size = new Size(814, 215);
            groupBox82.TabIndex = 34;
            groupBox82.TabStop = false;
            groupBox82.Text = @"平台优惠设置";
            // 
            // checkBox_DiscountByAutoOut
            // 
            checkBox_DiscountByAutoOut.AutoSize = true;
            checkBox_DiscountByAutoOut.Font = new Font("微软雅黑", 11F);
            checkBox_DiscountByAutoOut.Location = new Point(19, 172);
            checkBox_DiscountByAutoOut.Name = "checkBox_DiscountByAutoOut";
            checkBox_DiscountByAutoOut.Size = new Size(319, 29);
            checkBox_DiscountByAutoOut.TabIndex = 25;
            checkBox_DiscountByAutoOut.Text = "收到优惠券后不自动触发出场开闸";
            checkBox_DiscountByAutoOut.UseVisualStyleBackColor = true;
            // 
            // checkBox_DiscountBySmallParkGet
            // 
            checkBox_DiscountBySmallParkGet.AutoSize = true;
            checkBox_DiscountBySmallParkGet.Font = new Font("微软雅黑", 11F);
            checkBox_DiscountBySmallParkGet.Location = new Point(497, 128);
            checkBox_DiscountBySmallParkGet.Name = "checkBox_DiscountBySmallParkGet";
            checkBox_DiscountBySmallParkGet.Size = new Size(281, 29);
            checkBox_DiscountBySmallParkGet.TabIndex = 24;
            checkBox_DiscountBySmallParkGet.Text = "优惠券仅限地库车能领取成功";
            checkBox_DiscountBySmallParkGet.UseVisualStyleBackColor = true;
            // 
            // label76
            // 
            label76.AutoSize = true;
            label76.Font = new Font("微软雅黑", 11F);
            label76.Location = new Point(421, 128);
            label76.Margin = new Padding(4, 0, 4, 0);
            label76.Name = "label76";
            label76.Size = new Size(50, 25);
            label76.TabIndex = 23;
            label76.Text = "分钟";
            // 
            // numeric_DiscountBL_FreeTime
            // 
            numeric_DiscountBL_FreeTime.Font = new Font("微软雅黑", 11F);
            numeric_DiscountBL_FreeTime.Location = new Point(294, 126);
            numeric_DiscountBL_FreeTime.Maximum = new decimal(new int[]
            {
                100000,
                0,
                0,
                0
            });
            numeric_DiscountBL_FreeTime.Name = "numeric_DiscountBL_FreeTime";
            numeric_DiscountBL_FreeTime.Size = new Size(111, 32);
            numeric_DiscountBL_FreeTime.TabIndex = 22;
            // 
            // label75
            // 
            label75.AutoSize = true;
            label75.Font = new Font("微软雅黑", 11F);
            label75.Location = new Point(18, 128);
            label75.Margin = new Padding(4, 0, 4, 0);
            label75.Name = "label75";
            label75.Size = new Size(259, 25);
            label75.TabIndex = 21;
            label75.Text = "泊链充电优惠自定义优惠时长";
            // 
            // comboBox_DiscountUpdateChargeStand
            // 
            comboBox_DiscountUpdateChargeStand.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_DiscountUpdateChargeStand.Font = new Font("微软雅黑", 11F);
            comboBox_DiscountUpdateChargeStand.FormattingEnabled = true;
            comboBox_DiscountUpdateChargeStand.Location = new Point(363, 77);
            comboBox_DiscountUpdateChargeStand.Name = "comboBox_DiscountUpdateChargeStand";
            comboBox_DiscountUpdateChargeStand.Size = new Size(274, 32);
            comboBox_DiscountUpdateChargeStand.TabIndex = 20;
            // 
            // checkBox_DiscountUpdateChargeStand
            // 
            checkBox_DiscountUpdateChargeStand.AutoSize = true;
            checkBox_DiscountUpdateChargeStand.Checked = true;
            checkBox_DiscountUpdateChargeStand.CheckState = CheckState.Checked;
        }

        #endregion
    }
}
