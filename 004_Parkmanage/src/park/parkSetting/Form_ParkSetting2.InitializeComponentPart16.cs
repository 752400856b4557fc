/*
 * Declares the controls for a block of integration settings and lays them out on four tab pages of
 * the park settings form. Each integration gets a group box holding an address box, credential
 * boxes and an enable check box. InitializeComponentPart16 sets their bounds, fonts and captions,
 * adds them to their parents, and hooks the click handlers of the two link labels. It dereferences
 * every control field it touches, so all of them must be constructed before it runs, or it throws
 * NullReferenceException.
 */
using CCWin.SkinControl;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Park_common;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;

namespace Park_manage.park.parkSetting
{
public partial class Form_ParkSetting2 : CCWin.Skin_DevExpress
	{
		/// <summary>
		/// Tag "117". For groupBox121 through groupBox131, the Tag equals the box number minus
		/// four: 121 gives 117 and 131 gives 127. groupBox120, tagged "115", is the one exception.
		/// </summary>
		private GroupBox groupBox121;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou110_Open;

		private GroupBox groupBox120;

		/// <summary>
		/// Each caption label sits 3 px below the top of its text box. For example, this box is at
		/// y=131 and label554 at y=134, so the 25 px caption lines up inside the 32 px box.
		/// </summary>
		private TextBox textBox_ParkServer_DingZhi_JieKou109_parkCode;

		private Label label554;

		/// <summary>
		/// Multiline and 83 px tall for a long key. The private key box above it is single-line.
		/// </summary>
		private TextBox textBox_ParkServer_DingZhi_JieKou109_publicKey;

		private Label label549;

		private TextBox textBox_ParkServer_DingZhi_JieKou109_privateKey;

		private Label label550;

		private TextBox textBox_ParkServer_DingZhi_JieKou109_appid;

		private Label label551;

		private TextBox textBox_ParkServer_DingZhi_JieKou109_sessionid;

		private Label label552;

		private TextBox textBox_ParkServer_DingZhi_JieKou109_httpUrl;

		private Label label553;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou109_Open;

		/// <summary>
		/// Pages 48 to 51 share Location (4, 178) and Size 1106x527, and take TabIndex 42 to 45 in
		/// order.
		/// </summary>
		private TabPage tabPage48;

		private GroupBox groupBox124;

		/// <summary>
		/// Unlike the other enable boxes, which sit at x=820 or beyond, this one sits at the left,
		/// at (75, 31). Its group has no address box: only user name, password, enterprise code and
		/// credit code.
		/// </summary>
		private CheckBox checkBox_ParkServer_DingZhi_JieKou113_Open;

		private GroupBox groupBox123;

		/// <summary>
		/// Captioned 企业ID by label562, while the same-named JieKou113 box is captioned 企业编码 by
		/// label566.
		/// </summary>
		private TextBox textBox_ParkServer_DingZhi_JieKou112_companyCode;

		private Label label562;

		private TextBox textBox_ParkServer_DingZhi_JieKou112_password;

		private Label label563;

		private TextBox textBox_ParkServer_DingZhi_JieKou112_username;

		private Label label564;

		private TextBox textBox_ParkServer_DingZhi_JieKou112_httpUrl;

		private Label label565;

		/// <summary>
		/// Enable boxes in several groups reuse TabIndex 191. This causes no conflict, because tab
		/// order is kept per parent container.
		/// </summary>
		private CheckBox checkBox_ParkServer_DingZhi_JieKou112_Open;
		private GroupBox groupBox122;

		private TextBox textBox_ParkServer_DingZhi_JieKou111_projectID;

		private Label label561;

		private TextBox textBox_ParkServer_DingZhi_JieKou111_secret;

		private Label label555;

		private TextBox textBox_ParkServer_DingZhi_JieKou111_key;

		private Label label556;

		private TextBox textBox_ParkServer_DingZhi_JieKou111_httpUrl;

		private Label label560;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou111_Open;

		private TextBox textBox_ParkServer_DingZhi_JieKou113_companyCode;

		private Label label566;

		private TextBox textBox_ParkServer_DingZhi_JieKou113_password;

		private Label label567;

		private TextBox textBox_ParkServer_DingZhi_JieKou113_username;

		private Label label568;

		/// <summary>
		/// This box has no textBox_ prefix, unlike its siblings. It is labelled 信用代码 by label573.
		/// </summary>
		private TextBox ParkServer_DingZhi_JieKou113_xydm;

		private Label label573;

		/// <summary>
		/// Red note for the JieKou113 group. Entrance numbers must first be set under channel
		/// management. Each gate number has three characters: the entrance code plus a sequence
		/// number, so entrance A's gates are A01, A02 and so on, and no number may repeat within
		/// one enterprise.
		/// </summary>
		private Label label574;
		/// <summary>
		/// Stacks groupBox125 (Tag 121), groupBox126 (Tag 122) and groupBox127 (Tag 123) top to
		/// bottom. They sit at x=16, while the groups on the other pages sit at x=6.
		/// </summary>
		private TabPage tabPage49;

		private GroupBox groupBox127;

		private TextBox textBox_ParkServer_DingZhi_JieKou116_enterpriseCode;

		private Label label577;

		/// <summary>
		/// Its caption says the enterprise code and APPID are generated after the park is uploaded.
		/// For that reason the JieKou116 enterprise code, APPID and secret key boxes are ReadOnly
		/// and can't be typed into.
		/// </summary>
		private LinkLabel linkLabel31;

		private TextBox textBox_ParkServer_DingZhi_JieKou116_httpUrl;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou116_Open;

		private Label label578;

		private GroupBox groupBox126;

		private Label label434;

		private TextBox textBox_ParkServer_DingZhi_JieKou115_httpUrl;

		private Label label570;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou115_Open;

		private GroupBox groupBox125;

		/// <summary>
		/// Captioned 厂家标识 by label571. It is 627 px wide, the same width as the address box above
		/// it.
		/// </summary>
		private TextBox textBox_ParkServer_DingZhi_JieKou114_factoryCode;

		private Label label571;

		private TextBox textBox_ParkServer_DingZhi_JieKou114_httpUrl;

		private Label label572;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou114_Open;
		private TextBox textBox_ParkServer_DingZhi_JieKou116_secretKey;

		private Label label575;

		private TextBox textBox_ParkServer_DingZhi_JieKou116_appId;

		private Label label576;
		/// <summary>
		/// Groups run top to bottom: groupBox128 (JieKou117, Tag 124), groupBox129 (JieKou118, Tag
		/// 125), groupBox130 (JieKou119, Tag 126).
		/// </summary>
		private TabPage tabPage50;

		private GroupBox groupBox128;

		private TextBox textBox_ParkServer_DingZhi_JieKou117_parkCode;

		private Label label579;

		private TextBox textBox_ParkServer_DingZhi_JieKou117_httpUrl;

		private Label label580;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou117_Open;

		private GroupBox groupBox129;

		/// <summary>
		/// JieKou118 takes both a park code (停车场编号) and a park name (停车场名称). They are laid out in
		/// two columns, with the name box at x=533.
		/// </summary>
		private TextBox textBox_ParkServer_DingZhi_JieKou118_parkname;

		private Label label584;

		private TextBox textBox_ParkServer_DingZhi_JieKou118_parkcode;

		private Label label585;

		private TextBox textBox_ParkServer_DingZhi_JieKou118_password;

		private Label label583;

		private TextBox textBox_ParkServer_DingZhi_JieKou118_username;

		private Label label581;

		private TextBox textBox_ParkServer_DingZhi_JieKou118_httpUrl;

		private Label label582;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou118_Open;

		private GroupBox groupBox130;

		private TextBox textBox_ParkServer_DingZhi_JieKou119_parkname;

		private Label label586;

		private TextBox textBox_ParkServer_DingZhi_JieKou119_httpUrl;

		private Label label590;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou119_Open;
		/// <summary>
		/// Holds only groupBox131, whose 509 px height nearly fills the 527 px page.
		/// </summary>
		private TabPage tabPage51;

		private GroupBox groupBox131;

		/// <summary>
		/// Single-line and 635 px wide. On screen the key boxes run SM2 public (y=268), SM2 private
		/// (313), RSA public (354) and RSA private (399), an order that differs from the field
		/// order here.
		/// </summary>
		private TextBox textBox_ParkServer_DingZhi_JieKou120_rsapubKey;

		private Label label597;

		private TextBox textBox_ParkServer_DingZhi_JieKou120_rsapriKey;

		private Label label598;

		private TextBox textBox_ParkServer_DingZhi_JieKou120_sm2pubKey;

		private Label label595;

		private TextBox textBox_ParkServer_DingZhi_JieKou120_sm2priKey;

		private Label label596;

		/// <summary>
		/// Captioned by label999, whose number lies outside the 588 to 598 range used by this
		/// group's other labels.
		/// </summary>
		private TextBox textBox_ParkServer_DingZhi_JieKou120_clientid;

		private Label label999;

		private TextBox textBox_ParkServer_DingZhi_JieKou120_clientsecret;

		private Label label593;

		private TextBox textBox_ParkServer_DingZhi_JieKou120_callerId;

		private Label label594;

		private TextBox textBox_ParkServer_DingZhi_JieKou120_password;

		private Label label588;

		private TextBox textBox_ParkServer_DingZhi_JieKou120_projectcode;

		private Label label589;

		private TextBox textBox_ParkServer_DingZhi_JieKou120_username;

		private Label label591;

		private TextBox textBox_ParkServer_DingZhi_JieKou120_httpUrl;

		private Label label592;

		private CheckBox checkBox_ParkServer_DingZhi_JieKou120_Open;
		/// <summary>
		/// Caption 点击上传道闸信息; wired to linkLabel32_LinkClicked in the JieKou120 group.
		/// </summary>
		private LinkLabel linkLabel32;

		/// <summary>
		/// Lays out tab pages 48 to 51 (captions 接口对接35 to 38), one group box per integration, each
		/// with an address box, credential boxes and a "是否启用此功能" enable check box. Each group box's
		/// Tag is not the JieKou number in its controls' names: groupBox120 holds JieKou109
		/// controls but carries Tag "115", and groupBox131 holds JieKou120 with Tag "127". Don't
		/// derive one number from the other.
		/// </summary>
		private void InitializeComponentPart16()
		{
			groupBox121.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou110_Open);
			groupBox121.Location = new System.Drawing.Point(6, 363);
			groupBox121.Name = "groupBox121";
			groupBox121.Size = new System.Drawing.Size(1010, 160);
			groupBox121.TabIndex = 203;
			groupBox121.TabStop = false;
			groupBox121.Tag = "117";
			groupBox121.Text = "苏州建筑垃圾数字化监管平台";
			textBox_ParkServer_DingZhi_JieKou110_appSecret.Location = new System.Drawing.Point(614, 69);
			textBox_ParkServer_DingZhi_JieKou110_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou110_appSecret";
			textBox_ParkServer_DingZhi_JieKou110_appSecret.Size = new System.Drawing.Size(315, 32);
			textBox_ParkServer_DingZhi_JieKou110_appSecret.TabIndex = 216;
			label557.AutoSize = true;
			label557.Font = new System.Drawing.Font("微软雅黑", 11f);
			label557.ForeColor = System.Drawing.Color.Black;
			label557.Location = new System.Drawing.Point(509, 72);
			label557.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label557.Name = "label557";
			label557.Size = new System.Drawing.Size(104, 25);
			label557.TabIndex = 215;
			label557.Text = "appSecret";
			textBox_ParkServer_DingZhi_JieKou110_appId.Location = new System.Drawing.Point(175, 69);
			textBox_ParkServer_DingZhi_JieKou110_appId.Name = "textBox_ParkServer_DingZhi_JieKou110_appId";
			textBox_ParkServer_DingZhi_JieKou110_appId.Size = new System.Drawing.Size(315, 32);
			textBox_ParkServer_DingZhi_JieKou110_appId.TabIndex = 214;
			label558.AutoSize = true;
			label558.Font = new System.Drawing.Font("微软雅黑", 11f);
			label558.ForeColor = System.Drawing.Color.Black;
			label558.Location = new System.Drawing.Point(70, 72);
			label558.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label558.Name = "label558";
			label558.Size = new System.Drawing.Size(65, 25);
			label558.TabIndex = 213;
			label558.Text = "appId";
			textBox_ParkServer_DingZhi_JieKou110_httpUrl.Location = new System.Drawing.Point(175, 31);
			textBox_ParkServer_DingZhi_JieKou110_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou110_httpUrl";
			textBox_ParkServer_DingZhi_JieKou110_httpUrl.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou110_httpUrl.TabIndex = 212;
			label559.AutoSize = true;
			label559.Font = new System.Drawing.Font("微软雅黑", 11f);
			label559.ForeColor = System.Drawing.Color.Black;
			label559.Location = new System.Drawing.Point(70, 34);
			label559.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label559.Name = "label559";
			label559.Size = new System.Drawing.Size(88, 25);
			label559.TabIndex = 207;
			label559.Text = "接口地址";
			checkBox_ParkServer_DingZhi_JieKou110_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou110_Open.Location = new System.Drawing.Point(820, 33);
			checkBox_ParkServer_DingZhi_JieKou110_Open.Name = "checkBox_ParkServer_DingZhi_JieKou110_Open";
			checkBox_ParkServer_DingZhi_JieKou110_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou110_Open.TabIndex = 191;
			checkBox_ParkServer_DingZhi_JieKou110_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou110_Open.UseVisualStyleBackColor = true;
			groupBox120.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou109_parkCode);
			groupBox120.Controls.Add((Control)label554);
			groupBox120.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou109_publicKey);
			groupBox120.Controls.Add((Control)label549);
			groupBox120.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou109_privateKey);
			groupBox120.Controls.Add((Control)label550);
			groupBox120.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou109_appid);
			groupBox120.Controls.Add((Control)label551);
			groupBox120.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou109_sessionid);
			groupBox120.Controls.Add((Control)label552);
			groupBox120.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou109_httpUrl);
			groupBox120.Controls.Add((Control)label553);
			groupBox120.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou109_Open);
			groupBox120.Location = new System.Drawing.Point(6, 18);
			groupBox120.Name = "groupBox120";
			groupBox120.Size = new System.Drawing.Size(1072, 339);
			groupBox120.TabIndex = 202;
			groupBox120.TabStop = false;
			groupBox120.Tag = "115";
			groupBox120.Text = "智泊南通平台对接";
			textBox_ParkServer_DingZhi_JieKou109_parkCode.Location = new System.Drawing.Point(136, 131);
			textBox_ParkServer_DingZhi_JieKou109_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou109_parkCode";
			textBox_ParkServer_DingZhi_JieKou109_parkCode.Size = new System.Drawing.Size(350, 32);
			textBox_ParkServer_DingZhi_JieKou109_parkCode.TabIndex = 204;
			label554.AutoSize = true;
			label554.Font = new System.Drawing.Font("微软雅黑", 11f);
			label554.ForeColor = System.Drawing.Color.Black;
			label554.Location = new System.Drawing.Point(29, 134);
			label554.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label554.Name = "label554";
			label554.Size = new System.Drawing.Size(107, 25);
			label554.TabIndex = 203;
			label554.Text = "停车场编码";
			textBox_ParkServer_DingZhi_JieKou109_publicKey.Location = new System.Drawing.Point(136, 224);
			textBox_ParkServer_DingZhi_JieKou109_publicKey.Multiline = true;
			textBox_ParkServer_DingZhi_JieKou109_publicKey.Name = "textBox_ParkServer_DingZhi_JieKou109_publicKey";
			textBox_ParkServer_DingZhi_JieKou109_publicKey.Size = new System.Drawing.Size(914, 83);
			textBox_ParkServer_DingZhi_JieKou109_publicKey.TabIndex = 202;
			label549.AutoSize = true;
			label549.Font = new System.Drawing.Font("微软雅黑", 11f);
			label549.ForeColor = System.Drawing.Color.Black;
			label549.Location = new System.Drawing.Point(29, 227);
			label549.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label549.Name = "label549";
			label549.Size = new System.Drawing.Size(50, 25);
			label549.TabIndex = 201;
			label549.Text = "公钥";
			textBox_ParkServer_DingZhi_JieKou109_privateKey.Location = new System.Drawing.Point(136, 176);
			textBox_ParkServer_DingZhi_JieKou109_privateKey.Name = "textBox_ParkServer_DingZhi_JieKou109_privateKey";
			textBox_ParkServer_DingZhi_JieKou109_privateKey.Size = new System.Drawing.Size(914, 32);
			textBox_ParkServer_DingZhi_JieKou109_privateKey.TabIndex = 200;
			label550.AutoSize = true;
			label550.Font = new System.Drawing.Font("微软雅黑", 11f);
			label550.ForeColor = System.Drawing.Color.Black;
			label550.Location = new System.Drawing.Point(29, 179);
			label550.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label550.Name = "label550";
			label550.Size = new System.Drawing.Size(50, 25);
			label550.TabIndex = 199;
			label550.Text = "私钥";
			textBox_ParkServer_DingZhi_JieKou109_appid.Location = new System.Drawing.Point(661, 80);
			textBox_ParkServer_DingZhi_JieKou109_appid.Name = "textBox_ParkServer_DingZhi_JieKou109_appid";
			textBox_ParkServer_DingZhi_JieKou109_appid.Size = new System.Drawing.Size(389, 32);
			textBox_ParkServer_DingZhi_JieKou109_appid.TabIndex = 198;
			label551.AutoSize = true;
			label551.Font = new System.Drawing.Font("微软雅黑", 11f);
			label551.ForeColor = System.Drawing.Color.Black;
			label551.Location = new System.Drawing.Point(554, 83);
			label551.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label551.Name = "label551";
			label551.Size = new System.Drawing.Size(69, 25);
			label551.TabIndex = 197;
			label551.Text = "APPID";
			textBox_ParkServer_DingZhi_JieKou109_sessionid.Location = new System.Drawing.Point(136, 84);
			textBox_ParkServer_DingZhi_JieKou109_sessionid.Name = "textBox_ParkServer_DingZhi_JieKou109_sessionid";
			textBox_ParkServer_DingZhi_JieKou109_sessionid.Size = new System.Drawing.Size(350, 32);
			textBox_ParkServer_DingZhi_JieKou109_sessionid.TabIndex = 196;
			label552.AutoSize = true;
			label552.Font = new System.Drawing.Font("微软雅黑", 11f);
			label552.ForeColor = System.Drawing.Color.Black;
			label552.Location = new System.Drawing.Point(29, 87);
			label552.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label552.Name = "label552";
			label552.Size = new System.Drawing.Size(101, 25);
			label552.TabIndex = 195;
			label552.Text = "SessionID";
			textBox_ParkServer_DingZhi_JieKou109_httpUrl.Location = new System.Drawing.Point(136, 36);
			textBox_ParkServer_DingZhi_JieKou109_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou109_httpUrl";
			textBox_ParkServer_DingZhi_JieKou109_httpUrl.Size = new System.Drawing.Size(710, 32);
			textBox_ParkServer_DingZhi_JieKou109_httpUrl.TabIndex = 194;
			label553.AutoSize = true;
			label553.Font = new System.Drawing.Font("微软雅黑", 11f);
			label553.ForeColor = System.Drawing.Color.Black;
			label553.Location = new System.Drawing.Point(29, 39);
			label553.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label553.Name = "label553";
			label553.Size = new System.Drawing.Size(88, 25);
			label553.TabIndex = 193;
			label553.Text = "接口地址";
			checkBox_ParkServer_DingZhi_JieKou109_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou109_Open.Location = new System.Drawing.Point(883, 38);
			checkBox_ParkServer_DingZhi_JieKou109_Open.Name = "checkBox_ParkServer_DingZhi_JieKou109_Open";
			checkBox_ParkServer_DingZhi_JieKou109_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou109_Open.TabIndex = 168;
			checkBox_ParkServer_DingZhi_JieKou109_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou109_Open.UseVisualStyleBackColor = true;
			tabPage48.Controls.Add((Control)groupBox124);
			tabPage48.Controls.Add((Control)groupBox123);
			tabPage48.Controls.Add((Control)groupBox122);
			tabPage48.Location = new System.Drawing.Point(4, 178);
			tabPage48.Name = "tabPage48";
			tabPage48.Padding = new System.Windows.Forms.Padding(3);
			tabPage48.Size = new System.Drawing.Size(1106, 527);
			tabPage48.TabIndex = 42;
			tabPage48.Text = "接口对接35";
			tabPage48.UseVisualStyleBackColor = true;
			groupBox124.Controls.Add((Control)label574);
			groupBox124.Controls.Add((Control)ParkServer_DingZhi_JieKou113_xydm);
			groupBox124.Controls.Add((Control)label573);
			groupBox124.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou113_companyCode);
			groupBox124.Controls.Add((Control)label566);
			groupBox124.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou113_password);
			groupBox124.Controls.Add((Control)label567);
			groupBox124.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou113_username);
			groupBox124.Controls.Add((Control)label568);
			groupBox124.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou113_Open);
			groupBox124.Location = new System.Drawing.Point(6, 370);
			groupBox124.Name = "groupBox124";
			groupBox124.Size = new System.Drawing.Size(1010, 311);
			groupBox124.TabIndex = 206;
			groupBox124.TabStop = false;
			groupBox124.Tag = "120";
			groupBox124.Text = "张家口市门禁系统";
			label574.ForeColor = System.Drawing.Color.Red;
			label574.Location = new System.Drawing.Point(70, 167);
			label574.Name = "label574";
			label574.Size = new System.Drawing.Size(529, 131);
			label574.TabIndex = 221;
			label574.Text = "注意：必须先到通道管理设置出入口编号,也就是平台所说的道闸编号。\r\n道闸编号规则（3 位）：出入口编号+道闸顺序编号，\r\n如A出入口道闸编号：A01,依次递增，同一企业不可重复。";
			ParkServer_DingZhi_JieKou113_xydm.Location = new System.Drawing.Point(604, 116);
			ParkServer_DingZhi_JieKou113_xydm.Name = "ParkServer_DingZhi_JieKou113_xydm";
			ParkServer_DingZhi_JieKou113_xydm.Size = new System.Drawing.Size(325, 32);
			ParkServer_DingZhi_JieKou113_xydm.TabIndex = 220;
			label573.AutoSize = true;
			label573.Font = new System.Drawing.Font("微软雅黑", 11f);
			label573.ForeColor = System.Drawing.Color.Black;
			label573.Location = new System.Drawing.Point(499, 119);
			label573.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label573.Name = "label573";
			label573.Size = new System.Drawing.Size(88, 25);
			label573.TabIndex = 219;
			label573.Text = "信用代码";
			textBox_ParkServer_DingZhi_JieKou113_companyCode.Location = new System.Drawing.Point(175, 116);
			textBox_ParkServer_DingZhi_JieKou113_companyCode.Name = "textBox_ParkServer_DingZhi_JieKou113_companyCode";
			textBox_ParkServer_DingZhi_JieKou113_companyCode.Size = new System.Drawing.Size(315, 32);
			textBox_ParkServer_DingZhi_JieKou113_companyCode.TabIndex = 218;
			label566.AutoSize = true;
			label566.Font = new System.Drawing.Font("微软雅黑", 11f);
			label566.ForeColor = System.Drawing.Color.Black;
			label566.Location = new System.Drawing.Point(70, 119);
			label566.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label566.Name = "label566";
			label566.Size = new System.Drawing.Size(88, 25);
			label566.TabIndex = 217;
			label566.Text = "企业编码";
			textBox_ParkServer_DingZhi_JieKou113_password.Location = new System.Drawing.Point(604, 69);
			textBox_ParkServer_DingZhi_JieKou113_password.Name = "textBox_ParkServer_DingZhi_JieKou113_password";
			textBox_ParkServer_DingZhi_JieKou113_password.Size = new System.Drawing.Size(325, 32);
			textBox_ParkServer_DingZhi_JieKou113_password.TabIndex = 216;
			label567.AutoSize = true;
			label567.Font = new System.Drawing.Font("微软雅黑", 11f);
			label567.ForeColor = System.Drawing.Color.Black;
			label567.Location = new System.Drawing.Point(509, 72);
			label567.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label567.Name = "label567";
			label567.Size = new System.Drawing.Size(50, 25);
			label567.TabIndex = 215;
			label567.Text = "密码";
			textBox_ParkServer_DingZhi_JieKou113_username.Location = new System.Drawing.Point(175, 69);
			textBox_ParkServer_DingZhi_JieKou113_username.Name = "textBox_ParkServer_DingZhi_JieKou113_username";
			textBox_ParkServer_DingZhi_JieKou113_username.Size = new System.Drawing.Size(315, 32);
			textBox_ParkServer_DingZhi_JieKou113_username.TabIndex = 214;
			label568.AutoSize = true;
			label568.Font = new System.Drawing.Font("微软雅黑", 11f);
			label568.ForeColor = System.Drawing.Color.Black;
			label568.Location = new System.Drawing.Point(70, 72);
			label568.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label568.Name = "label568";
			label568.Size = new System.Drawing.Size(69, 25);
			label568.TabIndex = 213;
			label568.Text = "用户名";
			checkBox_ParkServer_DingZhi_JieKou113_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou113_Open.Location = new System.Drawing.Point(75, 31);
			checkBox_ParkServer_DingZhi_JieKou113_Open.Name = "checkBox_ParkServer_DingZhi_JieKou113_Open";
			checkBox_ParkServer_DingZhi_JieKou113_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou113_Open.TabIndex = 191;
			checkBox_ParkServer_DingZhi_JieKou113_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou113_Open.UseVisualStyleBackColor = true;
			groupBox123.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou112_companyCode);
			groupBox123.Controls.Add((Control)label562);
			groupBox123.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou112_password);
			groupBox123.Controls.Add((Control)label563);
			groupBox123.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou112_username);
			groupBox123.Controls.Add((Control)label564);
			groupBox123.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou112_httpUrl);
			groupBox123.Controls.Add((Control)label565);
			groupBox123.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou112_Open);
			groupBox123.Location = new System.Drawing.Point(6, 198);
			groupBox123.Name = "groupBox123";
			groupBox123.Size = new System.Drawing.Size(1010, 166);
			groupBox123.TabIndex = 205;
			groupBox123.TabStop = false;
			groupBox123.Tag = "119";
			groupBox123.Text = "天津市重点用车单位门禁视频监控系统";
			textBox_ParkServer_DingZhi_JieKou112_companyCode.Location = new System.Drawing.Point(175, 116);
			textBox_ParkServer_DingZhi_JieKou112_companyCode.Name = "textBox_ParkServer_DingZhi_JieKou112_companyCode";
			textBox_ParkServer_DingZhi_JieKou112_companyCode.Size = new System.Drawing.Size(315, 32);
			textBox_ParkServer_DingZhi_JieKou112_companyCode.TabIndex = 218;
			label562.AutoSize = true;
			label562.Font = new System.Drawing.Font("微软雅黑", 11f);
			label562.ForeColor = System.Drawing.Color.Black;
			label562.Location = new System.Drawing.Point(70, 119);
			label562.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label562.Name = "label562";
			label562.Size = new System.Drawing.Size(70, 25);
			label562.TabIndex = 217;
			label562.Text = "企业ID";
			textBox_ParkServer_DingZhi_JieKou112_password.Location = new System.Drawing.Point(583, 69);
			textBox_ParkServer_DingZhi_JieKou112_password.Name = "textBox_ParkServer_DingZhi_JieKou112_password";
			textBox_ParkServer_DingZhi_JieKou112_password.Size = new System.Drawing.Size(346, 32);
			textBox_ParkServer_DingZhi_JieKou112_password.TabIndex = 216;
			label563.AutoSize = true;
			label563.Font = new System.Drawing.Font("微软雅黑", 11f);
			label563.ForeColor = System.Drawing.Color.Black;
			label563.Location = new System.Drawing.Point(509, 72);
			label563.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label563.Name = "label563";
			label563.Size = new System.Drawing.Size(50, 25);
			label563.TabIndex = 215;
			label563.Text = "密码";
			textBox_ParkServer_DingZhi_JieKou112_username.Location = new System.Drawing.Point(175, 69);
			textBox_ParkServer_DingZhi_JieKou112_username.Name = "textBox_ParkServer_DingZhi_JieKou112_username";
			textBox_ParkServer_DingZhi_JieKou112_username.Size = new System.Drawing.Size(315, 32);
			textBox_ParkServer_DingZhi_JieKou112_username.TabIndex = 214;
			label564.AutoSize = true;
			label564.Font = new System.Drawing.Font("微软雅黑", 11f);
			label564.ForeColor = System.Drawing.Color.Black;
			label564.Location = new System.Drawing.Point(70, 72);
			label564.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label564.Name = "label564";
			label564.Size = new System.Drawing.Size(69, 25);
			label564.TabIndex = 213;
			label564.Text = "用户名";
			textBox_ParkServer_DingZhi_JieKou112_httpUrl.Location = new System.Drawing.Point(175, 31);
			textBox_ParkServer_DingZhi_JieKou112_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou112_httpUrl";
			textBox_ParkServer_DingZhi_JieKou112_httpUrl.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou112_httpUrl.TabIndex = 212;
			label565.AutoSize = true;
			label565.Font = new System.Drawing.Font("微软雅黑", 11f);
			label565.ForeColor = System.Drawing.Color.Black;
			label565.Location = new System.Drawing.Point(70, 34);
			label565.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label565.Name = "label565";
			label565.Size = new System.Drawing.Size(88, 25);
			label565.TabIndex = 207;
			label565.Text = "接口地址";
			checkBox_ParkServer_DingZhi_JieKou112_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou112_Open.Location = new System.Drawing.Point(820, 33);
			checkBox_ParkServer_DingZhi_JieKou112_Open.Name = "checkBox_ParkServer_DingZhi_JieKou112_Open";
			checkBox_ParkServer_DingZhi_JieKou112_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou112_Open.TabIndex = 191;
			checkBox_ParkServer_DingZhi_JieKou112_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou112_Open.UseVisualStyleBackColor = true;
			groupBox122.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou111_projectID);
			groupBox122.Controls.Add((Control)label561);
			groupBox122.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou111_secret);
			groupBox122.Controls.Add((Control)label555);
			groupBox122.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou111_key);
			groupBox122.Controls.Add((Control)label556);
			groupBox122.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou111_httpUrl);
			groupBox122.Controls.Add((Control)label560);
			groupBox122.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou111_Open);
			groupBox122.Location = new System.Drawing.Point(6, 19);
			groupBox122.Name = "groupBox122";
			groupBox122.Size = new System.Drawing.Size(1010, 160);
			groupBox122.TabIndex = 204;
			groupBox122.TabStop = false;
			groupBox122.Tag = "118";
			groupBox122.Text = "caltavel智慧工地";
			textBox_ParkServer_DingZhi_JieKou111_projectID.Location = new System.Drawing.Point(175, 116);
			textBox_ParkServer_DingZhi_JieKou111_projectID.Name = "textBox_ParkServer_DingZhi_JieKou111_projectID";
			textBox_ParkServer_DingZhi_JieKou111_projectID.Size = new System.Drawing.Size(315, 32);
			textBox_ParkServer_DingZhi_JieKou111_projectID.TabIndex = 218;
			label561.AutoSize = true;
			label561.Font = new System.Drawing.Font("微软雅黑", 11f);
			label561.ForeColor = System.Drawing.Color.Black;
			label561.Location = new System.Drawing.Point(70, 119);
			label561.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label561.Name = "label561";
			label561.Size = new System.Drawing.Size(70, 25);
			label561.TabIndex = 217;
			label561.Text = "项目ID";
			textBox_ParkServer_DingZhi_JieKou111_secret.Location = new System.Drawing.Point(583, 69);
			textBox_ParkServer_DingZhi_JieKou111_secret.Name = "textBox_ParkServer_DingZhi_JieKou111_secret";
			textBox_ParkServer_DingZhi_JieKou111_secret.Size = new System.Drawing.Size(346, 32);
			textBox_ParkServer_DingZhi_JieKou111_secret.TabIndex = 216;
			label555.AutoSize = true;
			label555.Font = new System.Drawing.Font("微软雅黑", 11f);
			label555.ForeColor = System.Drawing.Color.Black;
			label555.Location = new System.Drawing.Point(509, 72);
			label555.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label555.Name = "label555";
			label555.Size = new System.Drawing.Size(67, 25);
			label555.TabIndex = 215;
			label555.Text = "secret";
			textBox_ParkServer_DingZhi_JieKou111_key.Location = new System.Drawing.Point(175, 69);
			textBox_ParkServer_DingZhi_JieKou111_key.Name = "textBox_ParkServer_DingZhi_JieKou111_key";
			textBox_ParkServer_DingZhi_JieKou111_key.Size = new System.Drawing.Size(315, 32);
			textBox_ParkServer_DingZhi_JieKou111_key.TabIndex = 214;
			label556.AutoSize = true;
			label556.Font = new System.Drawing.Font("微软雅黑", 11f);
			label556.ForeColor = System.Drawing.Color.Black;
			label556.Location = new System.Drawing.Point(70, 72);
			label556.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label556.Name = "label556";
			label556.Size = new System.Drawing.Size(43, 25);
			label556.TabIndex = 213;
			label556.Text = "key";
			textBox_ParkServer_DingZhi_JieKou111_httpUrl.Location = new System.Drawing.Point(175, 31);
			textBox_ParkServer_DingZhi_JieKou111_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou111_httpUrl";
			textBox_ParkServer_DingZhi_JieKou111_httpUrl.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou111_httpUrl.TabIndex = 212;
			label560.AutoSize = true;
			label560.Font = new System.Drawing.Font("微软雅黑", 11f);
			label560.ForeColor = System.Drawing.Color.Black;
			label560.Location = new System.Drawing.Point(70, 34);
			label560.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label560.Name = "label560";
			label560.Size = new System.Drawing.Size(88, 25);
			label560.TabIndex = 207;
			label560.Text = "接口地址";
			checkBox_ParkServer_DingZhi_JieKou111_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou111_Open.Location = new System.Drawing.Point(820, 33);
			checkBox_ParkServer_DingZhi_JieKou111_Open.Name = "checkBox_ParkServer_DingZhi_JieKou111_Open";
			checkBox_ParkServer_DingZhi_JieKou111_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou111_Open.TabIndex = 191;
			checkBox_ParkServer_DingZhi_JieKou111_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou111_Open.UseVisualStyleBackColor = true;
			tabPage49.Controls.Add((Control)groupBox127);
			tabPage49.Controls.Add((Control)groupBox126);
			tabPage49.Controls.Add((Control)groupBox125);
			tabPage49.Location = new System.Drawing.Point(4, 178);
			tabPage49.Name = "tabPage49";
			tabPage49.Padding = new System.Windows.Forms.Padding(3);
			tabPage49.Size = new System.Drawing.Size(1106, 527);
			tabPage49.TabIndex = 43;
			tabPage49.Text = "接口对接36";
			tabPage49.UseVisualStyleBackColor = true;
			groupBox127.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou116_secretKey);
			groupBox127.Controls.Add((Control)label575);
			groupBox127.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou116_appId);
			groupBox127.Controls.Add((Control)label576);
			groupBox127.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou116_enterpriseCode);
			groupBox127.Controls.Add((Control)label577);
			groupBox127.Controls.Add((Control)linkLabel31);
			groupBox127.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou116_httpUrl);
			groupBox127.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou116_Open);
			groupBox127.Controls.Add((Control)label578);
			groupBox127.Location = new System.Drawing.Point(16, 312);
			groupBox127.Name = "groupBox127";
			groupBox127.Size = new System.Drawing.Size(1072, 172);
			groupBox127.TabIndex = 209;
			groupBox127.TabStop = false;
			groupBox127.Tag = "123";
			groupBox127.Text = " 武汉空空智能环保对接";
			textBox_ParkServer_DingZhi_JieKou116_secretKey.Location = new System.Drawing.Point(596, 85);
			textBox_ParkServer_DingZhi_JieKou116_secretKey.Name = "textBox_ParkServer_DingZhi_JieKou116_secretKey";
			textBox_ParkServer_DingZhi_JieKou116_secretKey.ReadOnly = true;
			textBox_ParkServer_DingZhi_JieKou116_secretKey.Size = new System.Drawing.Size(313, 32);
			textBox_ParkServer_DingZhi_JieKou116_secretKey.TabIndex = 192;
			label575.AutoSize = true;
			label575.Font = new System.Drawing.Font("微软雅黑", 11f);
			label575.ForeColor = System.Drawing.Color.Black;
			label575.Location = new System.Drawing.Point(525, 88);
			label575.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label575.Name = "label575";
			label575.Size = new System.Drawing.Size(50, 25);
			label575.TabIndex = 191;
			label575.Text = "秘钥";
			textBox_ParkServer_DingZhi_JieKou116_appId.Location = new System.Drawing.Point(565, 130);
			textBox_ParkServer_DingZhi_JieKou116_appId.Name = "textBox_ParkServer_DingZhi_JieKou116_appId";
			textBox_ParkServer_DingZhi_JieKou116_appId.ReadOnly = true;
			textBox_ParkServer_DingZhi_JieKou116_appId.Size = new System.Drawing.Size(344, 32);
			textBox_ParkServer_DingZhi_JieKou116_appId.TabIndex = 190;
			label576.AutoSize = true;
			label576.Font = new System.Drawing.Font("微软雅黑", 11f);
			label576.ForeColor = System.Drawing.Color.Black;
			label576.Location = new System.Drawing.Point(466, 133);
			label576.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label576.Name = "label576";
			label576.Size = new System.Drawing.Size(69, 25);
			label576.TabIndex = 189;
			label576.Text = "APPID";
			textBox_ParkServer_DingZhi_JieKou116_enterpriseCode.Location = new System.Drawing.Point(136, 130);
			textBox_ParkServer_DingZhi_JieKou116_enterpriseCode.Name = "textBox_ParkServer_DingZhi_JieKou116_enterpriseCode";
			textBox_ParkServer_DingZhi_JieKou116_enterpriseCode.ReadOnly = true;
			textBox_ParkServer_DingZhi_JieKou116_enterpriseCode.Size = new System.Drawing.Size(294, 32);
			textBox_ParkServer_DingZhi_JieKou116_enterpriseCode.TabIndex = 188;
			label577.AutoSize = true;
			label577.Font = new System.Drawing.Font("微软雅黑", 11f);
			label577.ForeColor = System.Drawing.Color.Black;
			label577.Location = new System.Drawing.Point(29, 133);
			label577.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label577.Name = "label577";
			label577.Size = new System.Drawing.Size(88, 25);
			label577.TabIndex = 187;
			label577.Text = "企业编号";
			linkLabel31.AutoSize = true;
			linkLabel31.Location = new System.Drawing.Point(29, 88);
			linkLabel31.Name = "linkLabel31";
			linkLabel31.Size = new System.Drawing.Size(480, 25);
			linkLabel31.TabIndex = 185;
			linkLabel31.TabStop = true;
			linkLabel31.Text = "上传车场信息(企业编号和APPID在上传车场后自动生成)";
			linkLabel31.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel31_LinkClicked);
			textBox_ParkServer_DingZhi_JieKou116_httpUrl.Location = new System.Drawing.Point(136, 39);
			textBox_ParkServer_DingZhi_JieKou116_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou116_httpUrl";
			textBox_ParkServer_DingZhi_JieKou116_httpUrl.Size = new System.Drawing.Size(714, 32);
			textBox_ParkServer_DingZhi_JieKou116_httpUrl.TabIndex = 169;
			checkBox_ParkServer_DingZhi_JieKou116_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou116_Open.Location = new System.Drawing.Point(884, 38);
			checkBox_ParkServer_DingZhi_JieKou116_Open.Name = "checkBox_ParkServer_DingZhi_JieKou116_Open";
			checkBox_ParkServer_DingZhi_JieKou116_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou116_Open.TabIndex = 168;
			checkBox_ParkServer_DingZhi_JieKou116_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou116_Open.UseVisualStyleBackColor = true;
			label578.AutoSize = true;
			label578.Font = new System.Drawing.Font("微软雅黑", 11f);
			label578.ForeColor = System.Drawing.Color.Black;
			label578.Location = new System.Drawing.Point(29, 42);
			label578.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label578.Name = "label578";
			label578.Size = new System.Drawing.Size(88, 25);
			label578.TabIndex = 166;
			label578.Text = "接口地址";
			groupBox126.Controls.Add((Control)label434);
			groupBox126.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou115_httpUrl);
			groupBox126.Controls.Add((Control)label570);
			groupBox126.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou115_Open);
			groupBox126.Location = new System.Drawing.Point(16, 166);
			groupBox126.Name = "groupBox126";
			groupBox126.Size = new System.Drawing.Size(1010, 127);
			groupBox126.TabIndex = 208;
			groupBox126.TabStop = false;
			groupBox126.Tag = "122";
			groupBox126.Text = "人脸本地软件V2.0记录上传";
			label434.AutoSize = true;
			label434.Font = new System.Drawing.Font("微软雅黑", 10f);
			label434.ForeColor = System.Drawing.Color.Red;
			label434.Location = new System.Drawing.Point(170, 89);
			label434.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label434.Name = "label434";
			label434.Size = new System.Drawing.Size(249, 23);
			label434.TabIndex = 213;
			label434.Text = "示例：http://IP:端口/carrecord";
			textBox_ParkServer_DingZhi_JieKou115_httpUrl.Location = new System.Drawing.Point(175, 45);
			textBox_ParkServer_DingZhi_JieKou115_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou115_httpUrl";
			textBox_ParkServer_DingZhi_JieKou115_httpUrl.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou115_httpUrl.TabIndex = 212;
			label570.AutoSize = true;
			label570.Font = new System.Drawing.Font("微软雅黑", 11f);
			label570.ForeColor = System.Drawing.Color.Black;
			label570.Location = new System.Drawing.Point(70, 48);
			label570.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label570.Name = "label570";
			label570.Size = new System.Drawing.Size(88, 25);
			label570.TabIndex = 207;
			label570.Text = "接口地址";
			checkBox_ParkServer_DingZhi_JieKou115_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou115_Open.Location = new System.Drawing.Point(820, 47);
			checkBox_ParkServer_DingZhi_JieKou115_Open.Name = "checkBox_ParkServer_DingZhi_JieKou115_Open";
			checkBox_ParkServer_DingZhi_JieKou115_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou115_Open.TabIndex = 191;
			checkBox_ParkServer_DingZhi_JieKou115_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou115_Open.UseVisualStyleBackColor = true;
			groupBox125.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou114_factoryCode);
			groupBox125.Controls.Add((Control)label571);
			groupBox125.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou114_httpUrl);
			groupBox125.Controls.Add((Control)label572);
			groupBox125.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou114_Open);
			groupBox125.Location = new System.Drawing.Point(16, 20);
			groupBox125.Name = "groupBox125";
			groupBox125.Size = new System.Drawing.Size(1010, 137);
			groupBox125.TabIndex = 207;
			groupBox125.TabStop = false;
			groupBox125.Tag = "121";
			groupBox125.Text = "云到调用系统接口";
			textBox_ParkServer_DingZhi_JieKou114_factoryCode.Location = new System.Drawing.Point(175, 83);
			textBox_ParkServer_DingZhi_JieKou114_factoryCode.Name = "textBox_ParkServer_DingZhi_JieKou114_factoryCode";
			textBox_ParkServer_DingZhi_JieKou114_factoryCode.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou114_factoryCode.TabIndex = 214;
			label571.AutoSize = true;
			label571.Font = new System.Drawing.Font("微软雅黑", 11f);
			label571.ForeColor = System.Drawing.Color.Black;
			label571.Location = new System.Drawing.Point(70, 86);
			label571.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label571.Name = "label571";
			label571.Size = new System.Drawing.Size(88, 25);
			label571.TabIndex = 213;
			label571.Text = "厂家标识";
			textBox_ParkServer_DingZhi_JieKou114_httpUrl.Location = new System.Drawing.Point(175, 31);
			textBox_ParkServer_DingZhi_JieKou114_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou114_httpUrl";
			textBox_ParkServer_DingZhi_JieKou114_httpUrl.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou114_httpUrl.TabIndex = 212;
			label572.AutoSize = true;
			label572.Font = new System.Drawing.Font("微软雅黑", 11f);
			label572.ForeColor = System.Drawing.Color.Black;
			label572.Location = new System.Drawing.Point(70, 34);
			label572.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label572.Name = "label572";
			label572.Size = new System.Drawing.Size(88, 25);
			label572.TabIndex = 207;
			label572.Text = "接口地址";
			checkBox_ParkServer_DingZhi_JieKou114_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou114_Open.Location = new System.Drawing.Point(820, 33);
			checkBox_ParkServer_DingZhi_JieKou114_Open.Name = "checkBox_ParkServer_DingZhi_JieKou114_Open";
			checkBox_ParkServer_DingZhi_JieKou114_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou114_Open.TabIndex = 191;
			checkBox_ParkServer_DingZhi_JieKou114_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou114_Open.UseVisualStyleBackColor = true;
			tabPage50.Controls.Add((Control)groupBox130);
			tabPage50.Controls.Add((Control)groupBox129);
			tabPage50.Controls.Add((Control)groupBox128);
			tabPage50.Location = new System.Drawing.Point(4, 178);
			tabPage50.Name = "tabPage50";
			tabPage50.Padding = new System.Windows.Forms.Padding(3);
			tabPage50.Size = new System.Drawing.Size(1106, 527);
			tabPage50.TabIndex = 44;
			tabPage50.Text = "接口对接37";
			tabPage50.UseVisualStyleBackColor = true;
			groupBox130.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou119_parkname);
			groupBox130.Controls.Add((Control)label586);
			groupBox130.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou119_httpUrl);
			groupBox130.Controls.Add((Control)label590);
			groupBox130.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou119_Open);
			groupBox130.Location = new System.Drawing.Point(6, 346);
			groupBox130.Name = "groupBox130";
			groupBox130.Size = new System.Drawing.Size(1010, 120);
			groupBox130.TabIndex = 210;
			groupBox130.TabStop = false;
			groupBox130.Tag = "126";
			groupBox130.Text = "机器人端-道闸-车牌扫描 接口";
			textBox_ParkServer_DingZhi_JieKou119_parkname.Location = new System.Drawing.Point(175, 69);
			textBox_ParkServer_DingZhi_JieKou119_parkname.Name = "textBox_ParkServer_DingZhi_JieKou119_parkname";
			textBox_ParkServer_DingZhi_JieKou119_parkname.Size = new System.Drawing.Size(269, 32);
			textBox_ParkServer_DingZhi_JieKou119_parkname.TabIndex = 220;
			label586.AutoSize = true;
			label586.Font = new System.Drawing.Font("微软雅黑", 11f);
			label586.ForeColor = System.Drawing.Color.Black;
			label586.Location = new System.Drawing.Point(61, 72);
			label586.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label586.Name = "label586";
			label586.Size = new System.Drawing.Size(107, 25);
			label586.TabIndex = 219;
			label586.Text = "停车场名称";
			textBox_ParkServer_DingZhi_JieKou119_httpUrl.Location = new System.Drawing.Point(175, 31);
			textBox_ParkServer_DingZhi_JieKou119_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou119_httpUrl";
			textBox_ParkServer_DingZhi_JieKou119_httpUrl.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou119_httpUrl.TabIndex = 212;
			label590.AutoSize = true;
			label590.Font = new System.Drawing.Font("微软雅黑", 11f);
			label590.ForeColor = System.Drawing.Color.Black;
			label590.Location = new System.Drawing.Point(70, 34);
			label590.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label590.Name = "label590";
			label590.Size = new System.Drawing.Size(88, 25);
			label590.TabIndex = 207;
			label590.Text = "接口地址";
			checkBox_ParkServer_DingZhi_JieKou119_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou119_Open.Location = new System.Drawing.Point(820, 33);
			checkBox_ParkServer_DingZhi_JieKou119_Open.Name = "checkBox_ParkServer_DingZhi_JieKou119_Open";
			checkBox_ParkServer_DingZhi_JieKou119_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou119_Open.TabIndex = 191;
			checkBox_ParkServer_DingZhi_JieKou119_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou119_Open.UseVisualStyleBackColor = true;
			groupBox129.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou118_parkname);
			groupBox129.Controls.Add((Control)label584);
			groupBox129.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou118_parkcode);
			groupBox129.Controls.Add((Control)label585);
			groupBox129.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou118_password);
			groupBox129.Controls.Add((Control)label583);
			groupBox129.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou118_username);
			groupBox129.Controls.Add((Control)label581);
			groupBox129.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou118_httpUrl);
			groupBox129.Controls.Add((Control)label582);
			groupBox129.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou118_Open);
			groupBox129.Location = new System.Drawing.Point(6, 167);
			groupBox129.Name = "groupBox129";
			groupBox129.Size = new System.Drawing.Size(1010, 173);
			groupBox129.TabIndex = 209;
			groupBox129.TabStop = false;
			groupBox129.Tag = "125";
			groupBox129.Text = "信科汇金停车系统对接";
			textBox_ParkServer_DingZhi_JieKou118_parkname.Location = new System.Drawing.Point(533, 128);
			textBox_ParkServer_DingZhi_JieKou118_parkname.Name = "textBox_ParkServer_DingZhi_JieKou118_parkname";
			textBox_ParkServer_DingZhi_JieKou118_parkname.Size = new System.Drawing.Size(269, 32);
			textBox_ParkServer_DingZhi_JieKou118_parkname.TabIndex = 220;
			label584.AutoSize = true;
			label584.Font = new System.Drawing.Font("微软雅黑", 11f);
			label584.ForeColor = System.Drawing.Color.Black;
			label584.Location = new System.Drawing.Point(419, 131);
			label584.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label584.Name = "label584";
			label584.Size = new System.Drawing.Size(107, 25);
			label584.TabIndex = 219;
			label584.Text = "停车场名称";
			textBox_ParkServer_DingZhi_JieKou118_parkcode.Location = new System.Drawing.Point(175, 128);
			textBox_ParkServer_DingZhi_JieKou118_parkcode.Name = "textBox_ParkServer_DingZhi_JieKou118_parkcode";
			textBox_ParkServer_DingZhi_JieKou118_parkcode.Size = new System.Drawing.Size(225, 32);
			textBox_ParkServer_DingZhi_JieKou118_parkcode.TabIndex = 218;
			label585.AutoSize = true;
			label585.Font = new System.Drawing.Font("微软雅黑", 11f);
			label585.ForeColor = System.Drawing.Color.Black;
			label585.Location = new System.Drawing.Point(70, 131);
			label585.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label585.Name = "label585";
			label585.Size = new System.Drawing.Size(107, 25);
			label585.TabIndex = 217;
			label585.Text = "停车场编号";
			textBox_ParkServer_DingZhi_JieKou118_password.Location = new System.Drawing.Point(533, 83);
			textBox_ParkServer_DingZhi_JieKou118_password.Name = "textBox_ParkServer_DingZhi_JieKou118_password";
			textBox_ParkServer_DingZhi_JieKou118_password.Size = new System.Drawing.Size(269, 32);
			textBox_ParkServer_DingZhi_JieKou118_password.TabIndex = 216;
			label583.AutoSize = true;
			label583.Font = new System.Drawing.Font("微软雅黑", 11f);
			label583.ForeColor = System.Drawing.Color.Black;
			label583.Location = new System.Drawing.Point(419, 86);
			label583.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label583.Name = "label583";
			label583.Size = new System.Drawing.Size(50, 25);
			label583.TabIndex = 215;
			label583.Text = "密码";
			textBox_ParkServer_DingZhi_JieKou118_username.Location = new System.Drawing.Point(175, 83);
			textBox_ParkServer_DingZhi_JieKou118_username.Name = "textBox_ParkServer_DingZhi_JieKou118_username";
			textBox_ParkServer_DingZhi_JieKou118_username.Size = new System.Drawing.Size(225, 32);
			textBox_ParkServer_DingZhi_JieKou118_username.TabIndex = 214;
			label581.AutoSize = true;
			label581.Font = new System.Drawing.Font("微软雅黑", 11f);
			label581.ForeColor = System.Drawing.Color.Black;
			label581.Location = new System.Drawing.Point(70, 86);
			label581.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label581.Name = "label581";
			label581.Size = new System.Drawing.Size(69, 25);
			label581.TabIndex = 213;
			label581.Text = "用户名";
			textBox_ParkServer_DingZhi_JieKou118_httpUrl.Location = new System.Drawing.Point(175, 31);
			textBox_ParkServer_DingZhi_JieKou118_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou118_httpUrl";
			textBox_ParkServer_DingZhi_JieKou118_httpUrl.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou118_httpUrl.TabIndex = 212;
			label582.AutoSize = true;
			label582.Font = new System.Drawing.Font("微软雅黑", 11f);
			label582.ForeColor = System.Drawing.Color.Black;
			label582.Location = new System.Drawing.Point(70, 34);
			label582.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label582.Name = "label582";
			label582.Size = new System.Drawing.Size(88, 25);
			label582.TabIndex = 207;
			label582.Text = "接口地址";
			checkBox_ParkServer_DingZhi_JieKou118_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou118_Open.Location = new System.Drawing.Point(820, 33);
			checkBox_ParkServer_DingZhi_JieKou118_Open.Name = "checkBox_ParkServer_DingZhi_JieKou118_Open";
			checkBox_ParkServer_DingZhi_JieKou118_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou118_Open.TabIndex = 191;
			checkBox_ParkServer_DingZhi_JieKou118_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou118_Open.UseVisualStyleBackColor = true;
			groupBox128.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou117_parkCode);
			groupBox128.Controls.Add((Control)label579);
			groupBox128.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou117_httpUrl);
			groupBox128.Controls.Add((Control)label580);
			groupBox128.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou117_Open);
			groupBox128.Location = new System.Drawing.Point(6, 17);
			groupBox128.Name = "groupBox128";
			groupBox128.Size = new System.Drawing.Size(1010, 137);
			groupBox128.TabIndex = 208;
			groupBox128.TabStop = false;
			groupBox128.Tag = "124";
			groupBox128.Text = "norralin无感支付对接";
			textBox_ParkServer_DingZhi_JieKou117_parkCode.Location = new System.Drawing.Point(175, 83);
			textBox_ParkServer_DingZhi_JieKou117_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou117_parkCode";
			textBox_ParkServer_DingZhi_JieKou117_parkCode.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou117_parkCode.TabIndex = 214;
			label579.AutoSize = true;
			label579.Font = new System.Drawing.Font("微软雅黑", 11f);
			label579.ForeColor = System.Drawing.Color.Black;
			label579.Location = new System.Drawing.Point(70, 86);
			label579.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label579.Name = "label579";
			label579.Size = new System.Drawing.Size(107, 25);
			label579.TabIndex = 213;
			label579.Text = "停车场编号";
			textBox_ParkServer_DingZhi_JieKou117_httpUrl.Location = new System.Drawing.Point(175, 31);
			textBox_ParkServer_DingZhi_JieKou117_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou117_httpUrl";
			textBox_ParkServer_DingZhi_JieKou117_httpUrl.Size = new System.Drawing.Size(627, 32);
			textBox_ParkServer_DingZhi_JieKou117_httpUrl.TabIndex = 212;
			label580.AutoSize = true;
			label580.Font = new System.Drawing.Font("微软雅黑", 11f);
			label580.ForeColor = System.Drawing.Color.Black;
			label580.Location = new System.Drawing.Point(70, 34);
			label580.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label580.Name = "label580";
			label580.Size = new System.Drawing.Size(88, 25);
			label580.TabIndex = 207;
			label580.Text = "接口地址";
			checkBox_ParkServer_DingZhi_JieKou117_Open.AutoSize = true;
			checkBox_ParkServer_DingZhi_JieKou117_Open.Location = new System.Drawing.Point(820, 33);
			checkBox_ParkServer_DingZhi_JieKou117_Open.Name = "checkBox_ParkServer_DingZhi_JieKou117_Open";
			checkBox_ParkServer_DingZhi_JieKou117_Open.Size = new System.Drawing.Size(167, 29);
			checkBox_ParkServer_DingZhi_JieKou117_Open.TabIndex = 191;
			checkBox_ParkServer_DingZhi_JieKou117_Open.Text = "是否启用此功能";
			checkBox_ParkServer_DingZhi_JieKou117_Open.UseVisualStyleBackColor = true;
			tabPage51.Controls.Add((Control)groupBox131);
			tabPage51.Location = new System.Drawing.Point(4, 178);
			tabPage51.Name = "tabPage51";
			tabPage51.Padding = new System.Windows.Forms.Padding(3);
			tabPage51.Size = new System.Drawing.Size(1106, 527);
			tabPage51.TabIndex = 45;
			tabPage51.Text = "接口对接38";
			tabPage51.UseVisualStyleBackColor = true;
			groupBox131.Controls.Add((Control)linkLabel32);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_rsapubKey);
			groupBox131.Controls.Add((Control)label597);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_rsapriKey);
			groupBox131.Controls.Add((Control)label598);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_sm2pubKey);
			groupBox131.Controls.Add((Control)label595);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_sm2priKey);
			groupBox131.Controls.Add((Control)label596);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_clientid);
			groupBox131.Controls.Add((Control)label999);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_clientsecret);
			groupBox131.Controls.Add((Control)label593);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_callerId);
			groupBox131.Controls.Add((Control)label594);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_password);
			groupBox131.Controls.Add((Control)label588);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_projectcode);
			groupBox131.Controls.Add((Control)label589);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_username);
			groupBox131.Controls.Add((Control)label591);
			groupBox131.Controls.Add((Control)textBox_ParkServer_DingZhi_JieKou120_httpUrl);
			groupBox131.Controls.Add((Control)label592);
			groupBox131.Controls.Add((Control)checkBox_ParkServer_DingZhi_JieKou120_Open);
			groupBox131.Location = new System.Drawing.Point(6, 17);
			groupBox131.Name = "groupBox131";
			groupBox131.Size = new System.Drawing.Size(1010, 509);
			groupBox131.TabIndex = 210;
			groupBox131.TabStop = false;
			groupBox131.Tag = "127";
			groupBox131.Text = "沧州门禁数据对接";
			linkLabel32.AutoSize = true;
			linkLabel32.Location = new System.Drawing.Point(70, 452);
			linkLabel32.Name = "linkLabel32";
			linkLabel32.Size = new System.Drawing.Size(164, 25);
			linkLabel32.TabIndex = 234;
			linkLabel32.TabStop = true;
			linkLabel32.Text = "点击上传道闸信息";
			linkLabel32.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel32_LinkClicked);
			textBox_ParkServer_DingZhi_JieKou120_rsapubKey.Location = new System.Drawing.Point(175, 354);
			textBox_ParkServer_DingZhi_JieKou120_rsapubKey.Name = "textBox_ParkServer_DingZhi_JieKou120_rsapubKey";
			textBox_ParkServer_DingZhi_JieKou120_rsapubKey.Size = new System.Drawing.Size(635, 32);
			textBox_ParkServer_DingZhi_JieKou120_rsapubKey.TabIndex = 233;
			label597.AutoSize = true;
			label597.Font = new System.Drawing.Font("微软雅黑", 11f);
			label597.ForeColor = System.Drawing.Color.Black;
			label597.Location = new System.Drawing.Point(70, 357);
			label597.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label597.Name = "label597";
			label597.Size = new System.Drawing.Size(86, 25);
			label597.TabIndex = 232;
			label597.Text = "RSA公钥";
			textBox_ParkServer_DingZhi_JieKou120_rsapriKey.Location = new System.Drawing.Point(175, 399);
			textBox_ParkServer_DingZhi_JieKou120_rsapriKey.Name = "textBox_ParkServer_DingZhi_JieKou120_rsapriKey";
			textBox_ParkServer_DingZhi_JieKou120_rsapriKey.Size = new System.Drawing.Size(635, 32);
			textBox_ParkServer_DingZhi_JieKou120_rsapriKey.TabIndex = 231;
			label598.AutoSize = true;
			label598.Font = new System.Drawing.Font("微软雅黑", 11f);
			label598.ForeColor = System.Drawing.Color.Black;
			label598.Location = new System.Drawing.Point(70, 402);
			label598.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label598.Name = "label598";
			label598.Size = new System.Drawing.Size(86, 25);
			label598.TabIndex = 230;
			label598.Text = "RSA私钥";
			textBox_ParkServer_DingZhi_JieKou120_sm2pubKey.Location = new System.Drawing.Point(175, 268);
			textBox_ParkServer_DingZhi_JieKou120_sm2pubKey.Name = "textBox_ParkServer_DingZhi_JieKou120_sm2pubKey";
			textBox_ParkServer_DingZhi_JieKou120_sm2pubKey.Size = new System.Drawing.Size(635, 32);
			textBox_ParkServer_DingZhi_JieKou120_sm2pubKey.TabIndex = 229;
			label595.AutoSize = true;
			label595.Font = new System.Drawing.Font("微软雅黑", 11f);
			label595.ForeColor = System.Drawing.Color.Black;
			label595.Location = new System.Drawing.Point(70, 271);
			label595.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label595.Name = "label595";
			label595.Size = new System.Drawing.Size(91, 25);
			label595.TabIndex = 228;
			label595.Text = "SM2公钥";
			textBox_ParkServer_DingZhi_JieKou120_sm2priKey.Location = new System.Drawing.Point(175, 313);
			textBox_ParkServer_DingZhi_JieKou120_sm2priKey.Name = "textBox_ParkServer_DingZhi_JieKou120_sm2priKey";
			textBox_ParkServer_DingZhi_JieKou120_sm2priKey.Size = new System.Drawing.Size(635, 32);
			textBox_ParkServer_DingZhi_JieKou120_sm2priKey.TabIndex = 227;
			label596.AutoSize = true;
			label596.Font = new System.Drawing.Font("微软雅黑", 11f);
			label596.ForeColor = System.Drawing.Color.Black;
			label596.Location = new System.Drawing.Point(70, 316);
			label596.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label596.Name = "label596";
			label596.Size = new System.Drawing.Size(91, 25);
			label596.TabIndex = 226;
			label596.Text = "SM2私钥";
			textBox_ParkServer_DingZhi_JieKou120_clientid.Location = new System.Drawing.Point(175, 129);
			textBox_ParkServer_DingZhi_JieKou120_clientid.Name = "textBox_ParkServer_DingZhi_JieKou120_clientid";
			textBox_ParkServer_DingZhi_JieKou120_clientid.Size = new System.Drawing.Size(269, 32);
			textBox_ParkServer_DingZhi_JieKou120_clientid.TabIndex = 225;
			label999.AutoSize = true;
			label999.Font = new System.Drawing.Font("微软雅黑", 11f);
			label999.ForeColor = System.Drawing.Color.Black;
			label999.Location = new System.Drawing.Point(70, 132);
			label999.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label999.Name = "label999";
			label999.Size = new System.Drawing.Size(107, 25);
		}
	}
}
