/*
 * Lays out part of the parking settings form: it sets each control's font, position, text and
 * default checked state, then nests the controls into group boxes, tab pages and the main tab
 * control.
 */
using System.Drawing;
using Park_common;
using Park_manage_dao;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CCWin.SkinControl;
using System.Net.Mail;

namespace Park_manage.park.parkSetting
{
    /// <summary>
    /// 车库参数设置
    /// 
    /// </summary>
    public partial class Form_ParkSetting : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Radio buttons inside one group box form a single exclusive choice, and the button set
        /// Checked is the default. Every control field must already be instantiated before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.checkBox_DiscountUpdateChargeStand.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_DiscountUpdateChargeStand.Location = new System.Drawing.Point(19, 79);
            this.checkBox_DiscountUpdateChargeStand.Name = "checkBox_DiscountUpdateChargeStand";
            this.checkBox_DiscountUpdateChargeStand.Size = new System.Drawing.Size(338, 29);
            this.checkBox_DiscountUpdateChargeStand.TabIndex = 9;
            this.checkBox_DiscountUpdateChargeStand.Text = "车辆收到优惠券后切换收费标准为：";
            this.checkBox_DiscountUpdateChargeStand.UseVisualStyleBackColor = true;
            // 
            // checkBox_DiscountHasFreeTime
            // 
            this.checkBox_DiscountHasFreeTime.AutoSize = true;
            this.checkBox_DiscountHasFreeTime.Checked = true;
            this.checkBox_DiscountHasFreeTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_DiscountHasFreeTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_DiscountHasFreeTime.Location = new System.Drawing.Point(301, 25);
            this.checkBox_DiscountHasFreeTime.Name = "checkBox_DiscountHasFreeTime";
            this.checkBox_DiscountHasFreeTime.Size = new System.Drawing.Size(452, 29);
            this.checkBox_DiscountHasFreeTime.TabIndex = 8;
            this.checkBox_DiscountHasFreeTime.Text = "优惠券车辆，是否允许使用收费标准内的免费时间";
            this.checkBox_DiscountHasFreeTime.UseVisualStyleBackColor = true;
            // 
            // checkBox_notAddDiscounts
            // 
            this.checkBox_notAddDiscounts.AutoSize = true;
            this.checkBox_notAddDiscounts.Checked = true;
            this.checkBox_notAddDiscounts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_notAddDiscounts.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_notAddDiscounts.Location = new System.Drawing.Point(19, 29);
            this.checkBox_notAddDiscounts.Name = "checkBox_notAddDiscounts";
            this.checkBox_notAddDiscounts.Size = new System.Drawing.Size(224, 29);
            this.checkBox_notAddDiscounts.TabIndex = 7;
            this.checkBox_notAddDiscounts.Text = "是否不允许叠加优惠券";
            this.checkBox_notAddDiscounts.UseVisualStyleBackColor = true;
            // 
            // tabPage35
            // 
            this.tabPage35.Controls.Add(this.groupBox100);
            this.tabPage35.Controls.Add(this.groupBox93);
            this.tabPage35.Controls.Add(this.groupBox91);
            this.tabPage35.Controls.Add(this.groupBox92);
            this.tabPage35.Location = new System.Drawing.Point(4, 33);
            this.tabPage35.Name = "tabPage35";
            this.tabPage35.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage35.Size = new System.Drawing.Size(906, 651);
            this.tabPage35.TabIndex = 2;
            this.tabPage35.Text = "定制参数";
            this.tabPage35.UseVisualStyleBackColor = true;
            // 
            // groupBox100
            // 
            this.groupBox100.Controls.Add(this.comboBox_Dingzhi07_newsCarCid);
            this.groupBox100.Controls.Add(this.checkBox_Dingzhi07_newsCar);
            this.groupBox100.Controls.Add(this.checkBox_Dingzhi06_BuJiao);
            this.groupBox100.Controls.Add(this.checkBox_Dingzhi05_JaltaRoOpen);
            this.groupBox100.Controls.Add(this.checkBox_Dingzhi04_JaltaRoOpen);
            this.groupBox100.Location = new System.Drawing.Point(52, 449);
            this.groupBox100.Name = "groupBox100";
            this.groupBox100.Size = new System.Drawing.Size(780, 168);
            this.groupBox100.TabIndex = 209;
            this.groupBox100.TabStop = false;
            this.groupBox100.Tag = "51";
            this.groupBox100.Text = "定制开关";
            // 
            // comboBox_Dingzhi07_newsCarCid
            // 
            this.comboBox_Dingzhi07_newsCarCid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Dingzhi07_newsCarCid.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.comboBox_Dingzhi07_newsCarCid.FormattingEnabled = true;
            this.comboBox_Dingzhi07_newsCarCid.Location = new System.Drawing.Point(469, 124);
            this.comboBox_Dingzhi07_newsCarCid.Name = "comboBox_Dingzhi07_newsCarCid";
            this.comboBox_Dingzhi07_newsCarCid.Size = new System.Drawing.Size(274, 32);
            this.comboBox_Dingzhi07_newsCarCid.TabIndex = 172;
            // 
            // checkBox_Dingzhi07_newsCar
            // 
            this.checkBox_Dingzhi07_newsCar.AutoSize = true;
            this.checkBox_Dingzhi07_newsCar.Checked = true;
            this.checkBox_Dingzhi07_newsCar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Dingzhi07_newsCar.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_Dingzhi07_newsCar.Location = new System.Drawing.Point(22, 127);
            this.checkBox_Dingzhi07_newsCar.Name = "checkBox_Dingzhi07_newsCar";
            this.checkBox_Dingzhi07_newsCar.Size = new System.Drawing.Size(436, 29);
            this.checkBox_Dingzhi07_newsCar.TabIndex = 171;
            this.checkBox_Dingzhi07_newsCar.Text = "新能源车24小时内二次进入车场切换收费标准为";
            this.checkBox_Dingzhi07_newsCar.UseVisualStyleBackColor = true;
            // 
            // checkBox_Dingzhi06_BuJiao
            // 
            this.checkBox_Dingzhi06_BuJiao.AutoSize = true;
            this.checkBox_Dingzhi06_BuJiao.Location = new System.Drawing.Point(23, 82);
            this.checkBox_Dingzhi06_BuJiao.Name = "checkBox_Dingzhi06_BuJiao";
            this.checkBox_Dingzhi06_BuJiao.Size = new System.Drawing.Size(357, 29);
            this.checkBox_Dingzhi06_BuJiao.TabIndex = 170;
            this.checkBox_Dingzhi06_BuJiao.Text = "是否启用入口缴费跟出场补交收费功能";
            this.checkBox_Dingzhi06_BuJiao.UseVisualStyleBackColor = true;
            // 
            // checkBox_Dingzhi05_JaltaRoOpen
            // 
            this.checkBox_Dingzhi05_JaltaRoOpen.AutoSize = true;
            this.checkBox_Dingzhi05_JaltaRoOpen.Location = new System.Drawing.Point(314, 42);
            this.checkBox_Dingzhi05_JaltaRoOpen.Name = "checkBox_Dingzhi05_JaltaRoOpen";
            this.checkBox_Dingzhi05_JaltaRoOpen.Size = new System.Drawing.Size(281, 29);
            this.checkBox_Dingzhi05_JaltaRoOpen.TabIndex = 169;
            this.checkBox_Dingzhi05_JaltaRoOpen.Text = "是否启用多区域权限计费功能";
            this.checkBox_Dingzhi05_JaltaRoOpen.UseVisualStyleBackColor = true;
            // 
            // checkBox_Dingzhi04_JaltaRoOpen
            // 
            this.checkBox_Dingzhi04_JaltaRoOpen.AutoSize = true;
            this.checkBox_Dingzhi04_JaltaRoOpen.Location = new System.Drawing.Point(23, 42);
            this.checkBox_Dingzhi04_JaltaRoOpen.Name = "checkBox_Dingzhi04_JaltaRoOpen";
            this.checkBox_Dingzhi04_JaltaRoOpen.Size = new System.Drawing.Size(262, 29);
            this.checkBox_Dingzhi04_JaltaRoOpen.TabIndex = 168;
            this.checkBox_Dingzhi04_JaltaRoOpen.Text = "是否启用青松医疗定制功能";
            this.checkBox_Dingzhi04_JaltaRoOpen.UseVisualStyleBackColor = true;
            // 
            // groupBox93
            // 
            this.groupBox93.Controls.Add(this.label81);
            this.groupBox93.Controls.Add(this.textBox_Dingzhi03_userName);
            this.groupBox93.Controls.Add(this.label83);
            this.groupBox93.Controls.Add(this.checkBox_Dingzhi03_Open);
            this.groupBox93.Location = new System.Drawing.Point(52, 300);
            this.groupBox93.Name = "groupBox93";
            this.groupBox93.Size = new System.Drawing.Size(780, 139);
            this.groupBox93.TabIndex = 208;
            this.groupBox93.TabStop = false;
            this.groupBox93.Tag = "51";
            this.groupBox93.Text = "酒店账号";
            // 
            // label81
            // 
            this.label81.ForeColor = System.Drawing.Color.Red;
            this.label81.Location = new System.Drawing.Point(18, 75);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(535, 59);
            this.label81.TabIndex = 183;
            this.label81.Text = "说明:只能录一种车型，每次每辆车只能录24小时，到时间了人工续24小时，如果没有续录，就按临时车计费";
            // 
            // textBox_Dingzhi03_userName
            // 
            this.textBox_Dingzhi03_userName.Location = new System.Drawing.Point(113, 35);
            this.textBox_Dingzhi03_userName.MaxLength = 30;
            this.textBox_Dingzhi03_userName.Name = "textBox_Dingzhi03_userName";
            this.textBox_Dingzhi03_userName.Size = new System.Drawing.Size(149, 32);
            this.textBox_Dingzhi03_userName.TabIndex = 180;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label83.ForeColor = System.Drawing.Color.Black;
            this.label83.Location = new System.Drawing.Point(18, 37);
            this.label83.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(69, 25);
            this.label83.TabIndex = 179;
            this.label83.Text = "账号名";
            // 
            // checkBox_Dingzhi03_Open
            // 
            this.checkBox_Dingzhi03_Open.AutoSize = true;
            this.checkBox_Dingzhi03_Open.Location = new System.Drawing.Point(298, 37);
            this.checkBox_Dingzhi03_Open.Name = "checkBox_Dingzhi03_Open";
            this.checkBox_Dingzhi03_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_Dingzhi03_Open.TabIndex = 168;
            this.checkBox_Dingzhi03_Open.Text = "是否启用此功能";
            this.checkBox_Dingzhi03_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox91
            // 
            this.groupBox91.Controls.Add(this.checkBox_Dingzhi02_Open);
            this.groupBox91.Location = new System.Drawing.Point(52, 158);
            this.groupBox91.Name = "groupBox91";
            this.groupBox91.Size = new System.Drawing.Size(780, 124);
            this.groupBox91.TabIndex = 207;
            this.groupBox91.TabStop = false;
            this.groupBox91.Tag = "51";
            this.groupBox91.Text = "充电桩定制优惠时段";
            // 
            // checkBox_Dingzhi02_Open
            // 
            this.checkBox_Dingzhi02_Open.AutoSize = true;
            this.checkBox_Dingzhi02_Open.Location = new System.Drawing.Point(22, 48);
            this.checkBox_Dingzhi02_Open.Name = "checkBox_Dingzhi02_Open";
            this.checkBox_Dingzhi02_Open.Size = new System.Drawing.Size(363, 54);
            this.checkBox_Dingzhi02_Open.TabIndex = 168;
            this.checkBox_Dingzhi02_Open.Text = "上午12点一晚上22点充电的免两个小时\r\n晚上22点一早上8点充电的免停车费";
            this.checkBox_Dingzhi02_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox92
            // 
            this.groupBox92.Controls.Add(this.label77);
            this.groupBox92.Controls.Add(this.textBox_Dingzhi01_deptName);
            this.groupBox92.Controls.Add(this.label425);
            this.groupBox92.Controls.Add(this.textBox_Dingzhi01_userName);
            this.groupBox92.Controls.Add(this.label426);
            this.groupBox92.Controls.Add(this.checkBox_Dingzhi01_Open);
            this.groupBox92.Location = new System.Drawing.Point(52, 17);
            this.groupBox92.Name = "groupBox92";
            this.groupBox92.Size = new System.Drawing.Size(780, 124);
            this.groupBox92.TabIndex = 206;
            this.groupBox92.TabStop = false;
            this.groupBox92.Tag = "51";
            this.groupBox92.Text = "限制某账号只能登记一个车库的车牌";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.ForeColor = System.Drawing.Color.Red;
            this.label77.Location = new System.Drawing.Point(200, 82);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(535, 25);
            this.label77.TabIndex = 183;
            this.label77.Text = "说明:需以车库名创建一个车牌部门,车牌都录入到这个部门下面";
            // 
            // textBox_Dingzhi01_deptName
            // 
            this.textBox_Dingzhi01_deptName.Location = new System.Drawing.Point(394, 35);
            this.textBox_Dingzhi01_deptName.MaxLength = 30;
            this.textBox_Dingzhi01_deptName.Name = "textBox_Dingzhi01_deptName";
            this.textBox_Dingzhi01_deptName.Size = new System.Drawing.Size(149, 32);
            this.textBox_Dingzhi01_deptName.TabIndex = 182;
            // 
            // label425
            // 
            this.label425.AutoSize = true;
            this.label425.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label425.ForeColor = System.Drawing.Color.Black;
            this.label425.Location = new System.Drawing.Point(299, 37);
            this.label425.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label425.Name = "label425";
            this.label425.Size = new System.Drawing.Size(69, 25);
            this.label425.TabIndex = 181;
            this.label425.Text = "车库名";
            // 
            // textBox_Dingzhi01_userName
            // 
            this.textBox_Dingzhi01_userName.Location = new System.Drawing.Point(113, 35);
            this.textBox_Dingzhi01_userName.MaxLength = 30;
            this.textBox_Dingzhi01_userName.Name = "textBox_Dingzhi01_userName";
            this.textBox_Dingzhi01_userName.Size = new System.Drawing.Size(149, 32);
            this.textBox_Dingzhi01_userName.TabIndex = 180;
            // 
            // label426
            // 
            this.label426.AutoSize = true;
            this.label426.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label426.ForeColor = System.Drawing.Color.Black;
            this.label426.Location = new System.Drawing.Point(18, 37);
            this.label426.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label426.Name = "label426";
            this.label426.Size = new System.Drawing.Size(69, 25);
            this.label426.TabIndex = 179;
            this.label426.Text = "账号名";
            // 
            // checkBox_Dingzhi01_Open
            // 
            this.checkBox_Dingzhi01_Open.AutoSize = true;
            this.checkBox_Dingzhi01_Open.Location = new System.Drawing.Point(23, 80);
            this.checkBox_Dingzhi01_Open.Name = "checkBox_Dingzhi01_Open";
            this.checkBox_Dingzhi01_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_Dingzhi01_Open.TabIndex = 168;
            this.checkBox_Dingzhi01_Open.Text = "是否启用此功能";
            this.checkBox_Dingzhi01_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage36
            // 
            this.tabPage36.Controls.Add(this.groupBox98);
            this.tabPage36.Controls.Add(this.groupBox90);
            this.tabPage36.Controls.Add(this.groupBox89);
            this.tabPage36.Controls.Add(this.groupBox37);
            this.tabPage36.Location = new System.Drawing.Point(4, 33);
            this.tabPage36.Name = "tabPage36";
            this.tabPage36.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage36.Size = new System.Drawing.Size(906, 651);
            this.tabPage36.TabIndex = 3;
            this.tabPage36.Text = "单通道设置";
            this.tabPage36.UseVisualStyleBackColor = true;
            // 
            // groupBox98
            // 
            this.groupBox98.Controls.Add(this.label97);
            this.groupBox98.Controls.Add(this.comboBox_ParkOneChannelOneCarInByAreaId);
            this.groupBox98.Controls.Add(this.label96);
            this.groupBox98.Controls.Add(this.checkBox_ParkOneChannelOneCarIn2);
            this.groupBox98.Location = new System.Drawing.Point(39, 242);
            this.groupBox98.Name = "groupBox98";
            this.groupBox98.Size = new System.Drawing.Size(782, 142);
            this.groupBox98.TabIndex = 36;
            this.groupBox98.TabStop = false;
            this.groupBox98.Text = "单通道车场-双面各有一进一出";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.ForeColor = System.Drawing.Color.Red;
            this.label97.Location = new System.Drawing.Point(15, 105);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(678, 25);
            this.label97.TabIndex = 22;
            this.label97.Text = "提示:如果还存外围通道,就把此区域设置为一个单独地库区域;反之,地面区域即可";
            // 
            // comboBox_ParkOneChannelOneCarInByAreaId
            // 
            this.comboBox_ParkOneChannelOneCarInByAreaId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParkOneChannelOneCarInByAreaId.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.comboBox_ParkOneChannelOneCarInByAreaId.FormattingEnabled = true;
            this.comboBox_ParkOneChannelOneCarInByAreaId.Location = new System.Drawing.Point(332, 67);
            this.comboBox_ParkOneChannelOneCarInByAreaId.Name = "comboBox_ParkOneChannelOneCarInByAreaId";
            this.comboBox_ParkOneChannelOneCarInByAreaId.Size = new System.Drawing.Size(230, 32);
            this.comboBox_ParkOneChannelOneCarInByAreaId.TabIndex = 21;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(14, 70);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(302, 25);
            this.label96.TabIndex = 8;
            this.label96.Text = "此通道设置为一个单独的车场区域:";
            // 
            // checkBox_ParkOneChannelOneCarIn2
            // 
            this.checkBox_ParkOneChannelOneCarIn2.AutoSize = true;
            this.checkBox_ParkOneChannelOneCarIn2.Checked = true;
            this.checkBox_ParkOneChannelOneCarIn2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkOneChannelOneCarIn2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkOneChannelOneCarIn2.Location = new System.Drawing.Point(19, 29);
            this.checkBox_ParkOneChannelOneCarIn2.Name = "checkBox_ParkOneChannelOneCarIn2";
            this.checkBox_ParkOneChannelOneCarIn2.Size = new System.Drawing.Size(457, 29);
            this.checkBox_ParkOneChannelOneCarIn2.TabIndex = 7;
            this.checkBox_ParkOneChannelOneCarIn2.Text = "永远保证单向通行,里面有反向出来的车则不能入场";
            this.checkBox_ParkOneChannelOneCarIn2.UseVisualStyleBackColor = true;
            // 
            // groupBox90
            // 
            this.groupBox90.Controls.Add(this.checkBox_ParkOneGate);
            this.groupBox90.Location = new System.Drawing.Point(40, 401);
            this.groupBox90.Name = "groupBox90";
            this.groupBox90.Size = new System.Drawing.Size(782, 77);
            this.groupBox90.TabIndex = 35;
            this.groupBox90.TabStop = false;
            this.groupBox90.Text = "出入口共用一台道闸(需设置共同通道号)";
            // 
            // checkBox_ParkOneGate
            // 
            this.checkBox_ParkOneGate.AutoSize = true;
            this.checkBox_ParkOneGate.Checked = true;
            this.checkBox_ParkOneGate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkOneGate.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkOneGate.Location = new System.Drawing.Point(19, 29);
            this.checkBox_ParkOneGate.Name = "checkBox_ParkOneGate";
            this.checkBox_ParkOneGate.Size = new System.Drawing.Size(324, 29);
            this.checkBox_ParkOneGate.TabIndex = 7;
            this.checkBox_ParkOneGate.Text = "共用道闸时,仅处理第一个开闸信号";
            this.checkBox_ParkOneGate.UseVisualStyleBackColor = true;
            // 
            // groupBox89
            // 
            this.groupBox89.Controls.Add(this.label78);
            this.groupBox89.Controls.Add(this.numeric_ParkOneChannelOneCarInTime);
            this.groupBox89.Controls.Add(this.checkBox_ParkOneChannelOneCarIn);
            this.groupBox89.Location = new System.Drawing.Point(39, 121);
            this.groupBox89.Name = "groupBox89";
            this.groupBox89.Size = new System.Drawing.Size(782, 107);
            this.groupBox89.TabIndex = 34;
            this.groupBox89.TabStop = false;
            this.groupBox89.Text = "单通道车场-双面各有一进一出";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label78.Location = new System.Drawing.Point(137, 62);
            this.label78.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(499, 25);
            this.label78.TabIndex = 29;
            this.label78.Text = "秒后，允许下一辆车入场(通道内车辆全部出场才解除限制)";
            // 
            // numeric_ParkOneChannelOneCarInTime
            // 
            this.numeric_ParkOneChannelOneCarInTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.numeric_ParkOneChannelOneCarInTime.Location = new System.Drawing.Point(19, 60);
            this.numeric_ParkOneChannelOneCarInTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numeric_ParkOneChannelOneCarInTime.Name = "numeric_ParkOneChannelOneCarInTime";
            this.numeric_ParkOneChannelOneCarInTime.Size = new System.Drawing.Size(111, 32);
            this.numeric_ParkOneChannelOneCarInTime.TabIndex = 23;
            // 
            // checkBox_ParkOneChannelOneCarIn
            // 
            this.checkBox_ParkOneChannelOneCarIn.AutoSize = true;
            this.checkBox_ParkOneChannelOneCarIn.Checked = true;
            this.checkBox_ParkOneChannelOneCarIn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkOneChannelOneCarIn.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkOneChannelOneCarIn.Location = new System.Drawing.Point(19, 29);
            this.checkBox_ParkOneChannelOneCarIn.Name = "checkBox_ParkOneChannelOneCarIn";
            this.checkBox_ParkOneChannelOneCarIn.Size = new System.Drawing.Size(186, 29);
            this.checkBox_ParkOneChannelOneCarIn.TabIndex = 7;
            this.checkBox_ParkOneChannelOneCarIn.Text = "只允许一个车入场";
            this.checkBox_ParkOneChannelOneCarIn.UseVisualStyleBackColor = true;
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.checkBox_ParkOneChannelNoInOpen);
            this.groupBox37.Location = new System.Drawing.Point(40, 26);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(781, 77);
            this.groupBox37.TabIndex = 33;
            this.groupBox37.TabStop = false;
            this.groupBox37.Text = "单通道车场-入场通道+出口缴费(需设置共同通道号)";
            // 
            // checkBox_ParkOneChannelNoInOpen
            // 
            this.checkBox_ParkOneChannelNoInOpen.AutoSize = true;
            this.checkBox_ParkOneChannelNoInOpen.Checked = true;
            this.checkBox_ParkOneChannelNoInOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ParkOneChannelNoInOpen.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkOneChannelNoInOpen.Location = new System.Drawing.Point(19, 29);
            this.checkBox_ParkOneChannelNoInOpen.Name = "checkBox_ParkOneChannelNoInOpen";
            this.checkBox_ParkOneChannelNoInOpen.Size = new System.Drawing.Size(229, 29);
            this.checkBox_ParkOneChannelNoInOpen.TabIndex = 7;
            this.checkBox_ParkOneChannelNoInOpen.Text = "出口缴费时,入口不开闸";
            this.checkBox_ParkOneChannelNoInOpen.UseVisualStyleBackColor = true;
            // 
            // tabPage51
            // 
            this.tabPage51.Controls.Add(this.groupBox114);
            this.tabPage51.Location = new System.Drawing.Point(4, 33);
            this.tabPage51.Name = "tabPage51";
            this.tabPage51.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage51.Size = new System.Drawing.Size(906, 651);
            this.tabPage51.TabIndex = 4;
            this.tabPage51.Text = "定制参数2";
            this.tabPage51.UseVisualStyleBackColor = true;
            // 
            // groupBox114
            // 
            this.groupBox114.Controls.Add(this.label125);
            this.groupBox114.Controls.Add(this.label124);
            this.groupBox114.Controls.Add(this.label123);
            this.groupBox114.Controls.Add(this.numeric_Dingzhi07_overTime);
            this.groupBox114.Controls.Add(this.label122);
            this.groupBox114.Controls.Add(this.checkBox_Dingzhi07_FixInNoOpenGate);
            this.groupBox114.Controls.Add(this.label121);
            this.groupBox114.Controls.Add(this.numeric_Dingzhi07_FixOverHour);
            this.groupBox114.Controls.Add(this.label120);
            this.groupBox114.Controls.Add(this.checkBox_Dingzhi07_TempOutNoOpenGate);
            this.groupBox114.Controls.Add(this.label119);
            this.groupBox114.Controls.Add(this.numeric_Dingzhi07_TempOverHour);
            this.groupBox114.Controls.Add(this.label118);
            this.groupBox114.Controls.Add(this.checkBox_Dingzhi07_Open);
            this.groupBox114.Location = new System.Drawing.Point(30, 13);
            this.groupBox114.Name = "groupBox114";
            this.groupBox114.Size = new System.Drawing.Size(840, 299);
            this.groupBox114.TabIndex = 207;
            this.groupBox114.TabStop = false;
            this.groupBox114.Tag = "51";
            this.groupBox114.Text = "停车超时处理";
            // 
            // checkBox_Dingzhi07_FixInNoOpenGate
            // 
            this.checkBox_Dingzhi07_FixInNoOpenGate.AutoSize = true;
            this.checkBox_Dingzhi07_FixInNoOpenGate.Location = new System.Drawing.Point(25, 164);
            this.checkBox_Dingzhi07_FixInNoOpenGate.Name = "checkBox_Dingzhi07_FixInNoOpenGate";
            this.checkBox_Dingzhi07_FixInNoOpenGate.Size = new System.Drawing.Size(262, 29);
            this.checkBox_Dingzhi07_FixInNoOpenGate.TabIndex = 176;
            this.checkBox_Dingzhi07_FixInNoOpenGate.Text = "长期车超时后入场不再开闸";
            this.checkBox_Dingzhi07_FixInNoOpenGate.UseVisualStyleBackColor = true;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(361, 123);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(435, 25);
            this.label121.TabIndex = 175;
            this.label121.Text = "小时弹窗提醒,每次入场显示屏显示剩余可停放时长";
            // 
            // numeric_Dingzhi07_FixOverHour
            // 
            this.numeric_Dingzhi07_FixOverHour.Location = new System.Drawing.Point(264, 119);
            this.numeric_Dingzhi07_FixOverHour.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_Dingzhi07_FixOverHour.Name = "numeric_Dingzhi07_FixOverHour";
            this.numeric_Dingzhi07_FixOverHour.Size = new System.Drawing.Size(88, 32);
            this.numeric_Dingzhi07_FixOverHour.TabIndex = 174;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(20, 122);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(236, 25);
            this.label120.TabIndex = 173;
            this.label120.Text = "长期车 48 小时内累计停放";
            // 
            // checkBox_Dingzhi07_TempOutNoOpenGate
            // 
            this.checkBox_Dingzhi07_TempOutNoOpenGate.AutoSize = true;
            this.checkBox_Dingzhi07_TempOutNoOpenGate.Location = new System.Drawing.Point(421, 80);
            this.checkBox_Dingzhi07_TempOutNoOpenGate.Name = "checkBox_Dingzhi07_TempOutNoOpenGate";
            this.checkBox_Dingzhi07_TempOutNoOpenGate.Size = new System.Drawing.Size(281, 29);
            this.checkBox_Dingzhi07_TempOutNoOpenGate.TabIndex = 172;
            this.checkBox_Dingzhi07_TempOutNoOpenGate.Text = "临时车超时出场时不自动开闸";
            this.checkBox_Dingzhi07_TempOutNoOpenGate.UseVisualStyleBackColor = true;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(277, 79);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(126, 25);
            this.label119.TabIndex = 171;
            this.label119.Text = "小时弹窗提醒";
            // 
            // numeric_Dingzhi07_TempOverHour
            // 
            this.numeric_Dingzhi07_TempOverHour.Location = new System.Drawing.Point(180, 75);
            this.numeric_Dingzhi07_TempOverHour.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_Dingzhi07_TempOverHour.Name = "numeric_Dingzhi07_TempOverHour";
            this.numeric_Dingzhi07_TempOverHour.Size = new System.Drawing.Size(88, 32);
            this.numeric_Dingzhi07_TempOverHour.TabIndex = 170;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(20, 79);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(145, 25);
            this.label118.TabIndex = 169;
            this.label118.Text = "临时车停车超过";
            // 
            // checkBox_Dingzhi07_Open
            // 
            this.checkBox_Dingzhi07_Open.AutoSize = true;
            this.checkBox_Dingzhi07_Open.Location = new System.Drawing.Point(25, 37);
            this.checkBox_Dingzhi07_Open.Name = "checkBox_Dingzhi07_Open";
            this.checkBox_Dingzhi07_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_Dingzhi07_Open.TabIndex = 168;
            this.checkBox_Dingzhi07_Open.Text = "是否启用此功能";
            this.checkBox_Dingzhi07_Open.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(914, 688);
            this.panel3.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage17);
            this.tabControl1.Controls.Add(this.tabPage20);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(914, 688);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl7);
            this.tabPage1.Location = new System.Drawing.Point(4, 33);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(906, 651);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "进出管控参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl7
            // 
            this.tabControl7.Controls.Add(this.tabPage29);
            this.tabControl7.Controls.Add(this.tabPage30);
            this.tabControl7.Location = new System.Drawing.Point(4, 20);
            this.tabControl7.Name = "tabControl7";
            this.tabControl7.SelectedIndex = 0;
            this.tabControl7.Size = new System.Drawing.Size(899, 615);
            this.tabControl7.TabIndex = 10;
            // 
            // tabPage29
            // 
            this.tabPage29.Controls.Add(this.groupBox83);
            this.tabPage29.Controls.Add(this.groupBox8);
            this.tabPage29.Location = new System.Drawing.Point(4, 33);
            this.tabPage29.Name = "tabPage29";
            this.tabPage29.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage29.Size = new System.Drawing.Size(891, 578);
            this.tabPage29.TabIndex = 0;
            this.tabPage29.Text = "入场参数";
            this.tabPage29.UseVisualStyleBackColor = true;
            // 
            // groupBox83
            // 
            this.groupBox83.Controls.Add(this.groupBox109);
            this.groupBox83.Controls.Add(this.groupBox108);
            this.groupBox83.Controls.Add(this.groupBox10);
            this.groupBox83.Controls.Add(this.groupBox12);
            this.groupBox83.ForeColor = System.Drawing.Color.Red;
            this.groupBox83.Location = new System.Drawing.Point(8, 307);
            this.groupBox83.Name = "groupBox83";
            this.groupBox83.Size = new System.Drawing.Size(875, 221);
            this.groupBox83.TabIndex = 9;
            this.groupBox83.TabStop = false;
            this.groupBox83.Text = "有效固定车入场参数";
            // 
            // groupBox109
            // 
            this.groupBox109.Controls.Add(this.ParkFix_PlateAddToType1);
            this.groupBox109.Controls.Add(this.ParkFix_PlateAddToType0);
            this.groupBox109.ForeColor = System.Drawing.Color.Black;
            this.groupBox109.Location = new System.Drawing.Point(649, 41);
            this.groupBox109.Name = "groupBox109";
            this.groupBox109.Size = new System.Drawing.Size(205, 170);
            this.groupBox109.TabIndex = 13;
            this.groupBox109.TabStop = false;
            this.groupBox109.Text = "场内续期策略";
            // 
            // ParkFix_PlateAddToType1
            // 
            this.ParkFix_PlateAddToType1.AutoSize = true;
            this.ParkFix_PlateAddToType1.Location = new System.Drawing.Point(14, 65);
            this.ParkFix_PlateAddToType1.Name = "ParkFix_PlateAddToType1";
            this.ParkFix_PlateAddToType1.Size = new System.Drawing.Size(185, 29);
            this.ParkFix_PlateAddToType1.TabIndex = 2;
           
            this.ParkFix_PlateAddToType1.Text = "立即变更为固定车";
            this.ParkFix_PlateAddToType1.UseVisualStyleBackColor = true;
            // 
            // ParkFix_PlateAddToType0
            // 
            this.ParkFix_PlateAddToType0.AutoSize = true;
            this.ParkFix_PlateAddToType0.Checked = true;
            this.ParkFix_PlateAddToType0.Location = new System.Drawing.Point(14, 30);
            this.ParkFix_PlateAddToType0.Name = "ParkFix_PlateAddToType0";
            this.ParkFix_PlateAddToType0.Size = new System.Drawing.Size(147, 29);
            this.ParkFix_PlateAddToType0.TabIndex = 1;
            this.ParkFix_PlateAddToType0.TabStop = true;
            this.ParkFix_PlateAddToType0.Text = "默认不做改变";
            this.ParkFix_PlateAddToType0.UseVisualStyleBackColor = true;
            // 
            // groupBox108
            // 
            this.groupBox108.Controls.Add(this.ParkFix_PlateSearchWay2);
            this.groupBox108.Controls.Add(this.ParkFix_PlateSearchWay1);
            this.groupBox108.Controls.Add(this.ParkFix_PlateSearchWay0);
            this.groupBox108.ForeColor = System.Drawing.Color.Black;
            this.groupBox108.Location = new System.Drawing.Point(435, 40);
            this.groupBox108.Name = "groupBox108";
            this.groupBox108.Size = new System.Drawing.Size(205, 170);
            this.groupBox108.TabIndex = 12;
            this.groupBox108.TabStop = false;
            this.groupBox108.Text = "车牌识别策略";
            // 
            // ParkFix_PlateSearchWay2
            // 
            this.ParkFix_PlateSearchWay2.AutoSize = true;
            this.ParkFix_PlateSearchWay2.Location = new System.Drawing.Point(14, 100);
            this.ParkFix_PlateSearchWay2.Name = "ParkFix_PlateSearchWay2";
            this.ParkFix_PlateSearchWay2.Size = new System.Drawing.Size(185, 29);
            this.ParkFix_PlateSearchWay2.TabIndex = 3;
            this.ParkFix_PlateSearchWay2.Text = "前两位不参与识别";
            this.ParkFix_PlateSearchWay2.UseVisualStyleBackColor = true;
            // 
            // ParkFix_PlateSearchWay1
            // 
            this.ParkFix_PlateSearchWay1.AutoSize = true;
            this.ParkFix_PlateSearchWay1.Location = new System.Drawing.Point(14, 65);
            this.ParkFix_PlateSearchWay1.Name = "ParkFix_PlateSearchWay1";
            this.ParkFix_PlateSearchWay1.Size = new System.Drawing.Size(185, 29);
            this.ParkFix_PlateSearchWay1.TabIndex = 2;
            this.ParkFix_PlateSearchWay1.Text = "前一位不参与识别";
            this.ParkFix_PlateSearchWay1.UseVisualStyleBackColor = true;
            // 
            // ParkFix_PlateSearchWay0
            // 
            this.ParkFix_PlateSearchWay0.AutoSize = true;
            this.ParkFix_PlateSearchWay0.Checked = true;
            this.ParkFix_PlateSearchWay0.Location = new System.Drawing.Point(14, 30);
            this.ParkFix_PlateSearchWay0.Name = "ParkFix_PlateSearchWay0";
            this.ParkFix_PlateSearchWay0.Size = new System.Drawing.Size(128, 29);
            this.ParkFix_PlateSearchWay0.TabIndex = 1;
            this.ParkFix_PlateSearchWay0.TabStop = true;
            this.ParkFix_PlateSearchWay0.Text = "全字符匹配";
            this.ParkFix_PlateSearchWay0.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.radioButton_ParkFix_exist_InWay4);
            this.groupBox10.Controls.Add(this.radioButton_ParkFix_exist_InWay3);
            this.groupBox10.Controls.Add(this.radioButton_ParkFix_exist_InWay2);
            this.groupBox10.Controls.Add(this.radioButton_ParkFix_exist_InWay1);
            this.groupBox10.ForeColor = System.Drawing.Color.Black;
            this.groupBox10.Location = new System.Drawing.Point(14, 40);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(191, 170);
            this.groupBox10.TabIndex = 11;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "场内已有此车牌";
            // 
            // radioButton_ParkFix_exist_InWay4
            // 
            this.radioButton_ParkFix_exist_InWay4.AutoSize = true;
            this.radioButton_ParkFix_exist_InWay4.Location = new System.Drawing.Point(9, 134);
            this.radioButton_ParkFix_exist_InWay4.Name = "radioButton_ParkFix_exist_InWay4";
            this.radioButton_ParkFix_exist_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_exist_InWay4.TabIndex = 6;
            this.radioButton_ParkFix_exist_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkFix_exist_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_exist_InWay3
            // 
            this.radioButton_ParkFix_exist_InWay3.AutoSize = true;
            this.radioButton_ParkFix_exist_InWay3.Location = new System.Drawing.Point(9, 100);
            this.radioButton_ParkFix_exist_InWay3.Name = "radioButton_ParkFix_exist_InWay3";
            this.radioButton_ParkFix_exist_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkFix_exist_InWay3.TabIndex = 3;
            this.radioButton_ParkFix_exist_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkFix_exist_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_exist_InWay2
            // 
            this.radioButton_ParkFix_exist_InWay2.AutoSize = true;
            this.radioButton_ParkFix_exist_InWay2.Location = new System.Drawing.Point(9, 65);
            this.radioButton_ParkFix_exist_InWay2.Name = "radioButton_ParkFix_exist_InWay2";
            this.radioButton_ParkFix_exist_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_exist_InWay2.TabIndex = 2;
            this.radioButton_ParkFix_exist_InWay2.Text = "拒绝入场";
            this.radioButton_ParkFix_exist_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_exist_InWay1
            // 
            this.radioButton_ParkFix_exist_InWay1.AutoSize = true;
            this.radioButton_ParkFix_exist_InWay1.Checked = true;
            this.radioButton_ParkFix_exist_InWay1.Location = new System.Drawing.Point(9, 30);
            this.radioButton_ParkFix_exist_InWay1.Name = "radioButton_ParkFix_exist_InWay1";
            this.radioButton_ParkFix_exist_InWay1.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkFix_exist_InWay1.TabIndex = 1;
            this.radioButton_ParkFix_exist_InWay1.TabStop = true;
            this.radioButton_ParkFix_exist_InWay1.Text = "自动覆盖入场";
            this.radioButton_ParkFix_exist_InWay1.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.radioButton_ParkFix_normal_InWay4);
            this.groupBox12.Controls.Add(this.radioButton_ParkFix_normal_InWay3);
            this.groupBox12.Controls.Add(this.radioButton_ParkFix_normal_InWay2);
            this.groupBox12.Controls.Add(this.radioButton_ParkFix_normal_InWay1);
            this.groupBox12.ForeColor = System.Drawing.Color.Black;
            this.groupBox12.Location = new System.Drawing.Point(217, 40);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(205, 170);
            this.groupBox12.TabIndex = 10;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "固定车正常入场";
            // 
            // radioButton_ParkFix_normal_InWay4
            // 
            this.radioButton_ParkFix_normal_InWay4.AutoSize = true;
            this.radioButton_ParkFix_normal_InWay4.Location = new System.Drawing.Point(14, 135);
            this.radioButton_ParkFix_normal_InWay4.Name = "radioButton_ParkFix_normal_InWay4";
            this.radioButton_ParkFix_normal_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_normal_InWay4.TabIndex = 4;
            this.radioButton_ParkFix_normal_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkFix_normal_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_normal_InWay3
            // 
            this.radioButton_ParkFix_normal_InWay3.AutoSize = true;
            this.radioButton_ParkFix_normal_InWay3.Location = new System.Drawing.Point(14, 100);
            this.radioButton_ParkFix_normal_InWay3.Name = "radioButton_ParkFix_normal_InWay3";
            this.radioButton_ParkFix_normal_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkFix_normal_InWay3.TabIndex = 3;
            this.radioButton_ParkFix_normal_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkFix_normal_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_normal_InWay2
            // 
            this.radioButton_ParkFix_normal_InWay2.AutoSize = true;
            this.radioButton_ParkFix_normal_InWay2.Location = new System.Drawing.Point(14, 65);
            this.radioButton_ParkFix_normal_InWay2.Name = "radioButton_ParkFix_normal_InWay2";
            this.radioButton_ParkFix_normal_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_normal_InWay2.TabIndex = 2;
            this.radioButton_ParkFix_normal_InWay2.Text = "拒绝入场";
            this.radioButton_ParkFix_normal_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_normal_InWay1
            // 
            this.radioButton_ParkFix_normal_InWay1.AutoSize = true;
            this.radioButton_ParkFix_normal_InWay1.Checked = true;
            this.radioButton_ParkFix_normal_InWay1.Location = new System.Drawing.Point(14, 30);
            this.radioButton_ParkFix_normal_InWay1.Name = "radioButton_ParkFix_normal_InWay1";
            this.radioButton_ParkFix_normal_InWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_normal_InWay1.TabIndex = 1;
            this.radioButton_ParkFix_normal_InWay1.TabStop = true;
            this.radioButton_ParkFix_normal_InWay1.Text = "自动入场";
            this.radioButton_ParkFix_normal_InWay1.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBox_ParkFix_exist_AuDel);
            this.groupBox8.Controls.Add(this.groupBox84);
            this.groupBox8.Controls.Add(this.groupBox81);
            this.groupBox8.Controls.Add(this.groupBox11);
            this.groupBox8.ForeColor = System.Drawing.Color.Red;
            this.groupBox8.Location = new System.Drawing.Point(7, 21);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(876, 263);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "过期车入场参数";
            // 
            // checkBox_ParkFix_exist_AuDel
            // 
            this.checkBox_ParkFix_exist_AuDel.AutoSize = true;
            this.checkBox_ParkFix_exist_AuDel.ForeColor = System.Drawing.Color.Blue;
            this.checkBox_ParkFix_exist_AuDel.Location = new System.Drawing.Point(15, 217);
            this.checkBox_ParkFix_exist_AuDel.Name = "checkBox_ParkFix_exist_AuDel";
            this.checkBox_ParkFix_exist_AuDel.Size = new System.Drawing.Size(716, 29);
            this.checkBox_ParkFix_exist_AuDel.TabIndex = 30;
            this.checkBox_ParkFix_exist_AuDel.Text = "场内已有车牌是否先自动删除再入场(会按实际车牌类型,否则按已入场车类型入场)";
            this.checkBox_ParkFix_exist_AuDel.UseVisualStyleBackColor = true;
            // 
            // groupBox84
            // 
            this.groupBox84.Controls.Add(this.radioButton_ParkOverFix_exist_InWay4);
            this.groupBox84.Controls.Add(this.radioButton_ParkOverFix_exist_InWay3);
            this.groupBox84.Controls.Add(this.radioButton_ParkOverFix_exist_InWay2);
            this.groupBox84.Controls.Add(this.radioButton_ParkOverFix_exist_InWay1);
            this.groupBox84.ForeColor = System.Drawing.Color.Black;
            this.groupBox84.Location = new System.Drawing.Point(15, 31);
            this.groupBox84.Name = "groupBox84";
            this.groupBox84.Size = new System.Drawing.Size(191, 170);
            this.groupBox84.TabIndex = 11;
            this.groupBox84.TabStop = false;
            this.groupBox84.Text = "场内已有此车牌";
            // 
            // radioButton_ParkOverFix_exist_InWay4
            // 
            this.radioButton_ParkOverFix_exist_InWay4.AutoSize = true;
            this.radioButton_ParkOverFix_exist_InWay4.Location = new System.Drawing.Point(9, 134);
            this.radioButton_ParkOverFix_exist_InWay4.Name = "radioButton_ParkOverFix_exist_InWay4";
            this.radioButton_ParkOverFix_exist_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkOverFix_exist_InWay4.TabIndex = 6;
            this.radioButton_ParkOverFix_exist_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkOverFix_exist_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkOverFix_exist_InWay3
            // 
            this.radioButton_ParkOverFix_exist_InWay3.AutoSize = true;
            this.radioButton_ParkOverFix_exist_InWay3.Location = new System.Drawing.Point(9, 100);
            this.radioButton_ParkOverFix_exist_InWay3.Name = "radioButton_ParkOverFix_exist_InWay3";
            this.radioButton_ParkOverFix_exist_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkOverFix_exist_InWay3.TabIndex = 3;
            this.radioButton_ParkOverFix_exist_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkOverFix_exist_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkOverFix_exist_InWay2
            // 
            this.radioButton_ParkOverFix_exist_InWay2.AutoSize = true;
            this.radioButton_ParkOverFix_exist_InWay2.Location = new System.Drawing.Point(9, 65);
            this.radioButton_ParkOverFix_exist_InWay2.Name = "radioButton_ParkOverFix_exist_InWay2";
            this.radioButton_ParkOverFix_exist_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkOverFix_exist_InWay2.TabIndex = 2;
            this.radioButton_ParkOverFix_exist_InWay2.Text = "拒绝入场";
            this.radioButton_ParkOverFix_exist_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkOverFix_exist_InWay1
            // 
            this.radioButton_ParkOverFix_exist_InWay1.AutoSize = true;
            this.radioButton_ParkOverFix_exist_InWay1.Checked = true;
            this.radioButton_ParkOverFix_exist_InWay1.Location = new System.Drawing.Point(9, 30);
            this.radioButton_ParkOverFix_exist_InWay1.Name = "radioButton_ParkOverFix_exist_InWay1";
            this.radioButton_ParkOverFix_exist_InWay1.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkOverFix_exist_InWay1.TabIndex = 1;
            this.radioButton_ParkOverFix_exist_InWay1.TabStop = true;
            this.radioButton_ParkOverFix_exist_InWay1.Text = "自动覆盖入场";
            this.radioButton_ParkOverFix_exist_InWay1.UseVisualStyleBackColor = true;
            // 
            // groupBox81
            // 
            this.groupBox81.Controls.Add(this.radioButton_ParkFix_overTime_In2Way4);
            this.groupBox81.Controls.Add(this.radioButton_ParkFix_overTime_In2Way3);
            this.groupBox81.Controls.Add(this.radioButton_ParkFix_overTime_In2Way2);
            this.groupBox81.Controls.Add(this.radioButton_ParkFix_overTime_In2Way1);
            this.groupBox81.ForeColor = System.Drawing.Color.Black;
            this.groupBox81.Location = new System.Drawing.Point(427, 31);
            this.groupBox81.Name = "groupBox81";
            this.groupBox81.Size = new System.Drawing.Size(203, 170);
            this.groupBox81.TabIndex = 10;
            this.groupBox81.TabStop = false;
            this.groupBox81.Text = "车辆地库过期入场";
            // 
            // radioButton_ParkFix_overTime_In2Way4
            // 
            this.radioButton_ParkFix_overTime_In2Way4.AutoSize = true;
            this.radioButton_ParkFix_overTime_In2Way4.Location = new System.Drawing.Point(14, 134);
            this.radioButton_ParkFix_overTime_In2Way4.Name = "radioButton_ParkFix_overTime_In2Way4";
            this.radioButton_ParkFix_overTime_In2Way4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_overTime_In2Way4.TabIndex = 5;
            this.radioButton_ParkFix_overTime_In2Way4.Text = "自动入场但不开闸";
            this.radioButton_ParkFix_overTime_In2Way4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_In2Way3
            // 
            this.radioButton_ParkFix_overTime_In2Way3.AutoSize = true;
            this.radioButton_ParkFix_overTime_In2Way3.Location = new System.Drawing.Point(14, 100);
            this.radioButton_ParkFix_overTime_In2Way3.Name = "radioButton_ParkFix_overTime_In2Way3";
            this.radioButton_ParkFix_overTime_In2Way3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkFix_overTime_In2Way3.TabIndex = 3;
            this.radioButton_ParkFix_overTime_In2Way3.Text = "弹窗确认入场";
            this.radioButton_ParkFix_overTime_In2Way3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_In2Way2
            // 
            this.radioButton_ParkFix_overTime_In2Way2.AutoSize = true;
            this.radioButton_ParkFix_overTime_In2Way2.Location = new System.Drawing.Point(14, 65);
            this.radioButton_ParkFix_overTime_In2Way2.Name = "radioButton_ParkFix_overTime_In2Way2";
            this.radioButton_ParkFix_overTime_In2Way2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_overTime_In2Way2.TabIndex = 2;
            this.radioButton_ParkFix_overTime_In2Way2.Text = "拒绝入场";
            this.radioButton_ParkFix_overTime_In2Way2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_In2Way1
            // 
            this.radioButton_ParkFix_overTime_In2Way1.AutoSize = true;
            this.radioButton_ParkFix_overTime_In2Way1.Checked = true;
            this.radioButton_ParkFix_overTime_In2Way1.Location = new System.Drawing.Point(14, 30);
            this.radioButton_ParkFix_overTime_In2Way1.Name = "radioButton_ParkFix_overTime_In2Way1";
            this.radioButton_ParkFix_overTime_In2Way1.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkFix_overTime_In2Way1.TabIndex = 1;
            this.radioButton_ParkFix_overTime_In2Way1.TabStop = true;
            this.radioButton_ParkFix_overTime_In2Way1.Text = "变临时车入场";
            this.radioButton_ParkFix_overTime_In2Way1.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.radioButton_ParkFix_overTime_InWay4);
            this.groupBox11.Controls.Add(this.radioButton_ParkFix_overTime_InWay3);
            this.groupBox11.Controls.Add(this.radioButton_ParkFix_overTime_InWay2);
            this.groupBox11.Controls.Add(this.radioButton_ParkFix_overTime_InWay1);
            this.groupBox11.ForeColor = System.Drawing.Color.Black;
            this.groupBox11.Location = new System.Drawing.Point(218, 31);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(196, 170);
            this.groupBox11.TabIndex = 8;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "车辆地面过期入场";
            // 
            // radioButton_ParkFix_overTime_InWay4
            // 
            this.radioButton_ParkFix_overTime_InWay4.AutoSize = true;
            this.radioButton_ParkFix_overTime_InWay4.Location = new System.Drawing.Point(14, 134);
            this.radioButton_ParkFix_overTime_InWay4.Name = "radioButton_ParkFix_overTime_InWay4";
            this.radioButton_ParkFix_overTime_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_overTime_InWay4.TabIndex = 5;
            this.radioButton_ParkFix_overTime_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkFix_overTime_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_InWay3
            // 
            this.radioButton_ParkFix_overTime_InWay3.AutoSize = true;
            this.radioButton_ParkFix_overTime_InWay3.Location = new System.Drawing.Point(14, 100);
            this.radioButton_ParkFix_overTime_InWay3.Name = "radioButton_ParkFix_overTime_InWay3";
            this.radioButton_ParkFix_overTime_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkFix_overTime_InWay3.TabIndex = 3;
            this.radioButton_ParkFix_overTime_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkFix_overTime_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_InWay2
            // 
            this.radioButton_ParkFix_overTime_InWay2.AutoSize = true;
            this.radioButton_ParkFix_overTime_InWay2.Location = new System.Drawing.Point(14, 65);
            this.radioButton_ParkFix_overTime_InWay2.Name = "radioButton_ParkFix_overTime_InWay2";
            this.radioButton_ParkFix_overTime_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_overTime_InWay2.TabIndex = 2;
            this.radioButton_ParkFix_overTime_InWay2.Text = "拒绝入场";
            this.radioButton_ParkFix_overTime_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_InWay1
            // 
            this.radioButton_ParkFix_overTime_InWay1.AutoSize = true;
            this.radioButton_ParkFix_overTime_InWay1.Checked = true;
            this.radioButton_ParkFix_overTime_InWay1.Location = new System.Drawing.Point(14, 30);
            this.radioButton_ParkFix_overTime_InWay1.Name = "radioButton_ParkFix_overTime_InWay1";
            this.radioButton_ParkFix_overTime_InWay1.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkFix_overTime_InWay1.TabIndex = 1;
            this.radioButton_ParkFix_overTime_InWay1.TabStop = true;
            this.radioButton_ParkFix_overTime_InWay1.Text = "变临时车入场";
            this.radioButton_ParkFix_overTime_InWay1.UseVisualStyleBackColor = true;
            // 
            // tabPage30
            // 
            this.tabPage30.Controls.Add(this.groupBox15);
            this.tabPage30.Controls.Add(this.groupBox9);
            this.tabPage30.Location = new System.Drawing.Point(4, 33);
            this.tabPage30.Name = "tabPage30";
            this.tabPage30.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage30.Size = new System.Drawing.Size(891, 578);
            this.tabPage30.TabIndex = 1;
            this.tabPage30.Text = "出场参数";
            this.tabPage30.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.checkBox_ParkFix_VIPCanAutoInOut);
            this.groupBox15.Controls.Add(this.label8);
            this.groupBox15.Controls.Add(this.numeric_ParkFix_overDay);
            this.groupBox15.Controls.Add(this.label7);
            this.groupBox15.ForeColor = System.Drawing.Color.Red;
            this.groupBox15.Location = new System.Drawing.Point(7, 411);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(846, 79);
            this.groupBox15.TabIndex = 11;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "其他参数";
            // 
            // checkBox_ParkFix_VIPCanAutoInOut
            // 
            this.checkBox_ParkFix_VIPCanAutoInOut.AutoSize = true;
            this.checkBox_ParkFix_VIPCanAutoInOut.ForeColor = System.Drawing.Color.Black;
            this.checkBox_ParkFix_VIPCanAutoInOut.Location = new System.Drawing.Point(376, 32);
            this.checkBox_ParkFix_VIPCanAutoInOut.Name = "checkBox_ParkFix_VIPCanAutoInOut";
            this.checkBox_ParkFix_VIPCanAutoInOut.Size = new System.Drawing.Size(198, 29);
            this.checkBox_ParkFix_VIPCanAutoInOut.TabIndex = 8;
            this.checkBox_ParkFix_VIPCanAutoInOut.Text = "VIP车是否自由进出";
            this.checkBox_ParkFix_VIPCanAutoInOut.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(202, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(164, 25);
            this.label8.TabIndex = 5;
            this.label8.Text = "天内仍可自由进出";
            // 
            // numeric_ParkFix_overDay
            // 
            this.numeric_ParkFix_overDay.Location = new System.Drawing.Point(113, 31);
            this.numeric_ParkFix_overDay.Name = "numeric_ParkFix_overDay";
            this.numeric_ParkFix_overDay.Size = new System.Drawing.Size(83, 32);
            this.numeric_ParkFix_overDay.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(32, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 25);
            this.label7.TabIndex = 3;
            this.label7.Text = "过期后";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox23);
            this.groupBox9.Controls.Add(this.groupBox22);
            this.groupBox9.Controls.Add(this.groupBox16);
            this.groupBox9.Controls.Add(this.groupBox14);
            this.groupBox9.Controls.Add(this.groupBox13);
            this.groupBox9.ForeColor = System.Drawing.Color.Red;
            this.groupBox9.Location = new System.Drawing.Point(9, 18);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(846, 367);
            this.groupBox9.TabIndex = 10;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "出场参数";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.radioButton_ParkFix_overTime_Way2);
            this.groupBox23.Controls.Add(this.radioButton_ParkFix_overTime_Way1);
            this.groupBox23.Location = new System.Drawing.Point(564, 180);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(257, 133);
            this.groupBox23.TabIndex = 17;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "过期车收费规则";
            // 
            // radioButton_ParkFix_overTime_Way2
            // 
            this.radioButton_ParkFix_overTime_Way2.AutoSize = true;
            this.radioButton_ParkFix_overTime_Way2.Checked = true;
            this.radioButton_ParkFix_overTime_Way2.ForeColor = System.Drawing.Color.Black;
            this.radioButton_ParkFix_overTime_Way2.Location = new System.Drawing.Point(40, 88);
            this.radioButton_ParkFix_overTime_Way2.Name = "radioButton_ParkFix_overTime_Way2";
            this.radioButton_ParkFix_overTime_Way2.Size = new System.Drawing.Size(204, 29);
            this.radioButton_ParkFix_overTime_Way2.TabIndex = 16;
            this.radioButton_ParkFix_overTime_Way2.TabStop = true;
            this.radioButton_ParkFix_overTime_Way2.Text = "除去有效期时段收费";
            this.radioButton_ParkFix_overTime_Way2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_Way1
            // 
            this.radioButton_ParkFix_overTime_Way1.AutoSize = true;
            this.radioButton_ParkFix_overTime_Way1.ForeColor = System.Drawing.Color.Black;
            this.radioButton_ParkFix_overTime_Way1.Location = new System.Drawing.Point(40, 41);
            this.radioButton_ParkFix_overTime_Way1.Name = "radioButton_ParkFix_overTime_Way1";
            this.radioButton_ParkFix_overTime_Way1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkFix_overTime_Way1.TabIndex = 14;
            this.radioButton_ParkFix_overTime_Way1.Text = "全段收费";
            this.radioButton_ParkFix_overTime_Way1.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.checkBox_ParkFix_overTimeByCarDetail);
            this.groupBox22.Controls.Add(this.comboBox_Fix_OverTime_ChargeStands);
            this.groupBox22.Controls.Add(this.radioButton_ParkFix_overTime_Charge3);
            this.groupBox22.Controls.Add(this.radioButton_ParkFix_overTime_Charge2);
            this.groupBox22.Controls.Add(this.radioButton_ParkFix_overTime_Charge1);
            this.groupBox22.Location = new System.Drawing.Point(28, 180);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(530, 172);
            this.groupBox22.TabIndex = 16;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "过期车收费标准";
            // 
            // checkBox_ParkFix_overTimeByCarDetail
            // 
            this.checkBox_ParkFix_overTimeByCarDetail.AutoSize = true;
            this.checkBox_ParkFix_overTimeByCarDetail.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox_ParkFix_overTimeByCarDetail.ForeColor = System.Drawing.Color.Blue;
            this.checkBox_ParkFix_overTimeByCarDetail.Location = new System.Drawing.Point(40, 132);
            this.checkBox_ParkFix_overTimeByCarDetail.Name = "checkBox_ParkFix_overTimeByCarDetail";
            this.checkBox_ParkFix_overTimeByCarDetail.Size = new System.Drawing.Size(262, 29);
            this.checkBox_ParkFix_overTimeByCarDetail.TabIndex = 19;
            this.checkBox_ParkFix_overTimeByCarDetail.Text = "过期车按车型识别收费标准";
            this.checkBox_ParkFix_overTimeByCarDetail.UseVisualStyleBackColor = true;
            // 
            // comboBox_Fix_OverTime_ChargeStands
            // 
            this.comboBox_Fix_OverTime_ChargeStands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Fix_OverTime_ChargeStands.FormattingEnabled = true;
            this.comboBox_Fix_OverTime_ChargeStands.Location = new System.Drawing.Point(231, 87);
            this.comboBox_Fix_OverTime_ChargeStands.Name = "comboBox_Fix_OverTime_ChargeStands";
            this.comboBox_Fix_OverTime_ChargeStands.Size = new System.Drawing.Size(274, 32);
            this.comboBox_Fix_OverTime_ChargeStands.TabIndex = 17;
            // 
            // radioButton_ParkFix_overTime_Charge3
            // 
            this.radioButton_ParkFix_overTime_Charge3.AutoSize = true;
            this.radioButton_ParkFix_overTime_Charge3.ForeColor = System.Drawing.Color.Black;
            this.radioButton_ParkFix_overTime_Charge3.Location = new System.Drawing.Point(40, 88);
            this.radioButton_ParkFix_overTime_Charge3.Name = "radioButton_ParkFix_overTime_Charge3";
            this.radioButton_ParkFix_overTime_Charge3.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkFix_overTime_Charge3.TabIndex = 16;
            this.radioButton_ParkFix_overTime_Charge3.Text = "指定的收费标准：";
            this.radioButton_ParkFix_overTime_Charge3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_Charge2
            // 
            this.radioButton_ParkFix_overTime_Charge2.AutoSize = true;
            this.radioButton_ParkFix_overTime_Charge2.Checked = true;
            this.radioButton_ParkFix_overTime_Charge2.ForeColor = System.Drawing.Color.Black;
            this.radioButton_ParkFix_overTime_Charge2.Location = new System.Drawing.Point(301, 41);
            this.radioButton_ParkFix_overTime_Charge2.Name = "radioButton_ParkFix_overTime_Charge2";
            this.radioButton_ParkFix_overTime_Charge2.Size = new System.Drawing.Size(204, 29);
            this.radioButton_ParkFix_overTime_Charge2.TabIndex = 15;
            this.radioButton_ParkFix_overTime_Charge2.TabStop = true;
            this.radioButton_ParkFix_overTime_Charge2.Text = "车牌绑定的收费标准";
            this.radioButton_ParkFix_overTime_Charge2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkFix_overTime_Charge1
            // 
            this.radioButton_ParkFix_overTime_Charge1.AutoSize = true;
            this.radioButton_ParkFix_overTime_Charge1.ForeColor = System.Drawing.Color.Black;
            this.radioButton_ParkFix_overTime_Charge1.Location = new System.Drawing.Point(40, 41);
            this.radioButton_ParkFix_overTime_Charge1.Name = "radioButton_ParkFix_overTime_Charge1";
            this.radioButton_ParkFix_overTime_Charge1.Size = new System.Drawing.Size(242, 29);
        }
    }
}
