/*
 * Lays out several interface-setting tab pages: each group box gets its labels, text boxes and
 * enable check box with fixed positions, sizes and tab order, and two link labels get click
 * handlers.
 */
using CCWin;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Park_common;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Concurrent;
using Newtonsoft.Json;
using System.Drawing.Printing;
using DevExpress.Data;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.ServiceProcess;

namespace Park_manage.park.parkSetting
{
    /// <summary>
    /// 配置窗口
    /// </summary>
    public partial class Form_ParkSetting2 : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Only assigns properties and adds controls to containers, so every control it touches
        /// must already be constructed before it runs.
        /// </summary>
        private void InitializeComponentPart15()
        {
            this.label504.Name = "label504";
            this.label504.Size = new System.Drawing.Size(88, 25);
            this.label504.TabIndex = 207;
            this.label504.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou96_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou96_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou96_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou96_Open.Name = "checkBox_ParkServer_DingZhi_JieKou96_Open";
            this.checkBox_ParkServer_DingZhi_JieKou96_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou96_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou96_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou96_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox105
            // 
            this.groupBox105.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou95_hotelId2);
            this.groupBox105.Controls.Add(this.label495);
            this.groupBox105.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou95_hotelId);
            this.groupBox105.Controls.Add(this.label497);
            this.groupBox105.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou95_secret);
            this.groupBox105.Controls.Add(this.label498);
            this.groupBox105.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou95_appKey);
            this.groupBox105.Controls.Add(this.label499);
            this.groupBox105.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou95_httpUrl);
            this.groupBox105.Controls.Add(this.label500);
            this.groupBox105.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou95_Open);
            this.groupBox105.Location = new System.Drawing.Point(34, 21);
            this.groupBox105.Name = "groupBox105";
            this.groupBox105.Size = new System.Drawing.Size(1010, 159);
            this.groupBox105.TabIndex = 9;
            this.groupBox105.TabStop = false;
            this.groupBox105.Tag = "101";
            this.groupBox105.Text = "老干部活动中心接口对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou95_hotelId2
            // 
            this.textBox_ParkServer_DingZhi_JieKou95_hotelId2.Location = new System.Drawing.Point(614, 107);
            this.textBox_ParkServer_DingZhi_JieKou95_hotelId2.Name = "textBox_ParkServer_DingZhi_JieKou95_hotelId2";
            this.textBox_ParkServer_DingZhi_JieKou95_hotelId2.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou95_hotelId2.TabIndex = 224;
            // 
            // label495
            // 
            this.label495.AutoSize = true;
            this.label495.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label495.ForeColor = System.Drawing.Color.Black;
            this.label495.Location = new System.Drawing.Point(509, 110);
            this.label495.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label495.Name = "label495";
            this.label495.Size = new System.Drawing.Size(88, 25);
            this.label495.TabIndex = 223;
            this.label495.Text = "酒店编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou95_hotelId
            // 
            this.textBox_ParkServer_DingZhi_JieKou95_hotelId.Location = new System.Drawing.Point(175, 107);
            this.textBox_ParkServer_DingZhi_JieKou95_hotelId.Name = "textBox_ParkServer_DingZhi_JieKou95_hotelId";
            this.textBox_ParkServer_DingZhi_JieKou95_hotelId.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou95_hotelId.TabIndex = 222;
            // 
            // label497
            // 
            this.label497.AutoSize = true;
            this.label497.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label497.ForeColor = System.Drawing.Color.Black;
            this.label497.Location = new System.Drawing.Point(42, 110);
            this.label497.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label497.Name = "label497";
            this.label497.Size = new System.Drawing.Size(106, 25);
            this.label497.TabIndex = 221;
            this.label497.Text = "授权酒店Id";
            // 
            // textBox_ParkServer_DingZhi_JieKou95_secret
            // 
            this.textBox_ParkServer_DingZhi_JieKou95_secret.Location = new System.Drawing.Point(614, 69);
            this.textBox_ParkServer_DingZhi_JieKou95_secret.Name = "textBox_ParkServer_DingZhi_JieKou95_secret";
            this.textBox_ParkServer_DingZhi_JieKou95_secret.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou95_secret.TabIndex = 216;
            // 
            // label498
            // 
            this.label498.AutoSize = true;
            this.label498.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label498.ForeColor = System.Drawing.Color.Black;
            this.label498.Location = new System.Drawing.Point(509, 72);
            this.label498.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label498.Name = "label498";
            this.label498.Size = new System.Drawing.Size(50, 25);
            this.label498.TabIndex = 215;
            this.label498.Text = "密钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou95_appKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou95_appKey.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou95_appKey.Name = "textBox_ParkServer_DingZhi_JieKou95_appKey";
            this.textBox_ParkServer_DingZhi_JieKou95_appKey.Size = new System.Drawing.Size(315, 32);
            this.textBox_ParkServer_DingZhi_JieKou95_appKey.TabIndex = 214;
            // 
            // label499
            // 
            this.label499.AutoSize = true;
            this.label499.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label499.ForeColor = System.Drawing.Color.Black;
            this.label499.Location = new System.Drawing.Point(70, 72);
            this.label499.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label499.Name = "label499";
            this.label499.Size = new System.Drawing.Size(78, 25);
            this.label499.TabIndex = 213;
            this.label499.Text = "appkey";
            // 
            // textBox_ParkServer_DingZhi_JieKou95_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou95_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou95_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou95_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou95_httpUrl.Size = new System.Drawing.Size(627, 32);
            this.textBox_ParkServer_DingZhi_JieKou95_httpUrl.TabIndex = 212;
            // 
            // label500
            // 
            this.label500.AutoSize = true;
            this.label500.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label500.ForeColor = System.Drawing.Color.Black;
            this.label500.Location = new System.Drawing.Point(70, 34);
            this.label500.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label500.Name = "label500";
            this.label500.Size = new System.Drawing.Size(88, 25);
            this.label500.TabIndex = 207;
            this.label500.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou95_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou95_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou95_Open.Location = new System.Drawing.Point(820, 33);
            this.checkBox_ParkServer_DingZhi_JieKou95_Open.Name = "checkBox_ParkServer_DingZhi_JieKou95_Open";
            this.checkBox_ParkServer_DingZhi_JieKou95_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou95_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou95_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou95_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage44
            // 
            this.tabPage44.Controls.Add(this.groupBox112);
            this.tabPage44.Controls.Add(this.groupBox111);
            this.tabPage44.Controls.Add(this.groupBox110);
            this.tabPage44.Location = new System.Drawing.Point(4, 178);
            this.tabPage44.Name = "tabPage44";
            this.tabPage44.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage44.Size = new System.Drawing.Size(1106, 527);
            this.tabPage44.TabIndex = 38;
            this.tabPage44.Text = "接口对接31";
            this.tabPage44.UseVisualStyleBackColor = true;
            // 
            // groupBox112
            // 
            this.groupBox112.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou102_password);
            this.groupBox112.Controls.Add(this.label524);
            this.groupBox112.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou102_username);
            this.groupBox112.Controls.Add(this.label525);
            this.groupBox112.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou102_clientsecret);
            this.groupBox112.Controls.Add(this.label519);
            this.groupBox112.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou102_clientid);
            this.groupBox112.Controls.Add(this.label521);
            this.groupBox112.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou102_projectid);
            this.groupBox112.Controls.Add(this.label522);
            this.groupBox112.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou102_httpUrl);
            this.groupBox112.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou102_Open);
            this.groupBox112.Controls.Add(this.label523);
            this.groupBox112.Location = new System.Drawing.Point(18, 393);
            this.groupBox112.Name = "groupBox112";
            this.groupBox112.Size = new System.Drawing.Size(1055, 217);
            this.groupBox112.TabIndex = 195;
            this.groupBox112.TabStop = false;
            this.groupBox112.Tag = "108";
            this.groupBox112.Text = "唐山门禁视频监控系统";
            // 
            // textBox_ParkServer_DingZhi_JieKou102_password
            // 
            this.textBox_ParkServer_DingZhi_JieKou102_password.Location = new System.Drawing.Point(581, 121);
            this.textBox_ParkServer_DingZhi_JieKou102_password.Name = "textBox_ParkServer_DingZhi_JieKou102_password";
            this.textBox_ParkServer_DingZhi_JieKou102_password.Size = new System.Drawing.Size(278, 32);
            this.textBox_ParkServer_DingZhi_JieKou102_password.TabIndex = 193;
            // 
            // label524
            // 
            this.label524.AutoSize = true;
            this.label524.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label524.ForeColor = System.Drawing.Color.Black;
            this.label524.Location = new System.Drawing.Point(451, 124);
            this.label524.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label524.Name = "label524";
            this.label524.Size = new System.Drawing.Size(50, 25);
            this.label524.TabIndex = 192;
            this.label524.Text = "密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou102_username
            // 
            this.textBox_ParkServer_DingZhi_JieKou102_username.Location = new System.Drawing.Point(136, 121);
            this.textBox_ParkServer_DingZhi_JieKou102_username.Name = "textBox_ParkServer_DingZhi_JieKou102_username";
            this.textBox_ParkServer_DingZhi_JieKou102_username.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou102_username.TabIndex = 191;
            // 
            // label525
            // 
            this.label525.AutoSize = true;
            this.label525.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label525.ForeColor = System.Drawing.Color.Black;
            this.label525.Location = new System.Drawing.Point(29, 124);
            this.label525.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label525.Name = "label525";
            this.label525.Size = new System.Drawing.Size(69, 25);
            this.label525.TabIndex = 190;
            this.label525.Text = "用户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou102_clientsecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou102_clientsecret.Location = new System.Drawing.Point(581, 77);
            this.textBox_ParkServer_DingZhi_JieKou102_clientsecret.Name = "textBox_ParkServer_DingZhi_JieKou102_clientsecret";
            this.textBox_ParkServer_DingZhi_JieKou102_clientsecret.Size = new System.Drawing.Size(278, 32);
            this.textBox_ParkServer_DingZhi_JieKou102_clientsecret.TabIndex = 189;
            // 
            // label519
            // 
            this.label519.AutoSize = true;
            this.label519.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label519.ForeColor = System.Drawing.Color.Black;
            this.label519.Location = new System.Drawing.Point(451, 80);
            this.label519.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label519.Name = "label519";
            this.label519.Size = new System.Drawing.Size(126, 25);
            this.label519.TabIndex = 188;
            this.label519.Text = "client_secret";
            // 
            // textBox_ParkServer_DingZhi_JieKou102_clientid
            // 
            this.textBox_ParkServer_DingZhi_JieKou102_clientid.Location = new System.Drawing.Point(136, 77);
            this.textBox_ParkServer_DingZhi_JieKou102_clientid.Name = "textBox_ParkServer_DingZhi_JieKou102_clientid";
            this.textBox_ParkServer_DingZhi_JieKou102_clientid.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou102_clientid.TabIndex = 187;
            // 
            // label521
            // 
            this.label521.AutoSize = true;
            this.label521.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label521.ForeColor = System.Drawing.Color.Black;
            this.label521.Location = new System.Drawing.Point(29, 80);
            this.label521.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label521.Name = "label521";
            this.label521.Size = new System.Drawing.Size(88, 25);
            this.label521.TabIndex = 186;
            this.label521.Text = "client_id";
            // 
            // textBox_ParkServer_DingZhi_JieKou102_projectid
            // 
            this.textBox_ParkServer_DingZhi_JieKou102_projectid.Location = new System.Drawing.Point(136, 169);
            this.textBox_ParkServer_DingZhi_JieKou102_projectid.Name = "textBox_ParkServer_DingZhi_JieKou102_projectid";
            this.textBox_ParkServer_DingZhi_JieKou102_projectid.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou102_projectid.TabIndex = 185;
            // 
            // label522
            // 
            this.label522.AutoSize = true;
            this.label522.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label522.ForeColor = System.Drawing.Color.Black;
            this.label522.Location = new System.Drawing.Point(29, 172);
            this.label522.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label522.Name = "label522";
            this.label522.Size = new System.Drawing.Size(88, 25);
            this.label522.TabIndex = 184;
            this.label522.Text = "企业编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou102_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou102_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou102_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou102_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou102_httpUrl.Size = new System.Drawing.Size(723, 32);
            this.textBox_ParkServer_DingZhi_JieKou102_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou102_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou102_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou102_Open.Location = new System.Drawing.Point(692, 172);
            this.checkBox_ParkServer_DingZhi_JieKou102_Open.Name = "checkBox_ParkServer_DingZhi_JieKou102_Open";
            this.checkBox_ParkServer_DingZhi_JieKou102_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou102_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou102_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou102_Open.UseVisualStyleBackColor = true;
            // 
            // label523
            // 
            this.label523.AutoSize = true;
            this.label523.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label523.ForeColor = System.Drawing.Color.Black;
            this.label523.Location = new System.Drawing.Point(29, 42);
            this.label523.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label523.Name = "label523";
            this.label523.Size = new System.Drawing.Size(88, 25);
            this.label523.TabIndex = 166;
            this.label523.Text = "接口地址";
            // 
            // groupBox111
            // 
            this.groupBox111.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou101_parkId);
            this.groupBox111.Controls.Add(this.label516);
            this.groupBox111.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou101_comid);
            this.groupBox111.Controls.Add(this.label517);
            this.groupBox111.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou101_key);
            this.groupBox111.Controls.Add(this.label518);
            this.groupBox111.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou101_httpUrl);
            this.groupBox111.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou101_Open);
            this.groupBox111.Controls.Add(this.label520);
            this.groupBox111.Location = new System.Drawing.Point(18, 211);
            this.groupBox111.Name = "groupBox111";
            this.groupBox111.Size = new System.Drawing.Size(1055, 165);
            this.groupBox111.TabIndex = 194;
            this.groupBox111.TabStop = false;
            this.groupBox111.Tag = "107";
            this.groupBox111.Text = "南京派森科技园停车场非标对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou101_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou101_parkId.Location = new System.Drawing.Point(565, 77);
            this.textBox_ParkServer_DingZhi_JieKou101_parkId.Name = "textBox_ParkServer_DingZhi_JieKou101_parkId";
            this.textBox_ParkServer_DingZhi_JieKou101_parkId.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou101_parkId.TabIndex = 189;
            // 
            // label516
            // 
            this.label516.AutoSize = true;
            this.label516.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label516.ForeColor = System.Drawing.Color.Black;
            this.label516.Location = new System.Drawing.Point(458, 80);
            this.label516.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label516.Name = "label516";
            this.label516.Size = new System.Drawing.Size(76, 25);
            this.label516.TabIndex = 188;
            this.label516.Text = "车场 ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou101_comid
            // 
            this.textBox_ParkServer_DingZhi_JieKou101_comid.Location = new System.Drawing.Point(136, 77);
            this.textBox_ParkServer_DingZhi_JieKou101_comid.Name = "textBox_ParkServer_DingZhi_JieKou101_comid";
            this.textBox_ParkServer_DingZhi_JieKou101_comid.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou101_comid.TabIndex = 187;
            // 
            // label517
            // 
            this.label517.AutoSize = true;
            this.label517.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label517.ForeColor = System.Drawing.Color.Black;
            this.label517.Location = new System.Drawing.Point(29, 80);
            this.label517.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label517.Name = "label517";
            this.label517.Size = new System.Drawing.Size(76, 25);
            this.label517.TabIndex = 186;
            this.label517.Text = "物业 ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou101_key
            // 
            this.textBox_ParkServer_DingZhi_JieKou101_key.Location = new System.Drawing.Point(136, 115);
            this.textBox_ParkServer_DingZhi_JieKou101_key.Name = "textBox_ParkServer_DingZhi_JieKou101_key";
            this.textBox_ParkServer_DingZhi_JieKou101_key.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou101_key.TabIndex = 185;
            // 
            // label518
            // 
            this.label518.AutoSize = true;
            this.label518.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label518.ForeColor = System.Drawing.Color.Black;
            this.label518.Location = new System.Drawing.Point(29, 118);
            this.label518.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label518.Name = "label518";
            this.label518.Size = new System.Drawing.Size(50, 25);
            this.label518.TabIndex = 184;
            this.label518.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou101_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou101_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou101_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou101_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou101_httpUrl.Size = new System.Drawing.Size(723, 32);
            this.textBox_ParkServer_DingZhi_JieKou101_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou101_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou101_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou101_Open.Location = new System.Drawing.Point(692, 118);
            this.checkBox_ParkServer_DingZhi_JieKou101_Open.Name = "checkBox_ParkServer_DingZhi_JieKou101_Open";
            this.checkBox_ParkServer_DingZhi_JieKou101_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou101_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou101_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou101_Open.UseVisualStyleBackColor = true;
            // 
            // label520
            // 
            this.label520.AutoSize = true;
            this.label520.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label520.ForeColor = System.Drawing.Color.Black;
            this.label520.Location = new System.Drawing.Point(29, 42);
            this.label520.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label520.Name = "label520";
            this.label520.Size = new System.Drawing.Size(88, 25);
            this.label520.TabIndex = 166;
            this.label520.Text = "接口地址";
            // 
            // groupBox110
            // 
            this.groupBox110.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou100_computerPort);
            this.groupBox110.Controls.Add(this.label510);
            this.groupBox110.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou100_computerIP);
            this.groupBox110.Controls.Add(this.label515);
            this.groupBox110.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou100_AreaId);
            this.groupBox110.Controls.Add(this.label512);
            this.groupBox110.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou100_serverPort);
            this.groupBox110.Controls.Add(this.label513);
            this.groupBox110.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou100_serverIP);
            this.groupBox110.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou100_Open);
            this.groupBox110.Controls.Add(this.label514);
            this.groupBox110.Location = new System.Drawing.Point(18, 21);
            this.groupBox110.Name = "groupBox110";
            this.groupBox110.Size = new System.Drawing.Size(1055, 165);
            this.groupBox110.TabIndex = 193;
            this.groupBox110.TabStop = false;
            this.groupBox110.Tag = "106";
            this.groupBox110.Text = "CH2地块道闸系统对接";
            // 
            // textBox_ParkServer_DingZhi_JieKou100_computerPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou100_computerPort.Location = new System.Drawing.Point(565, 78);
            this.textBox_ParkServer_DingZhi_JieKou100_computerPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou100_computerPort.Name = "textBox_ParkServer_DingZhi_JieKou100_computerPort";
            this.textBox_ParkServer_DingZhi_JieKou100_computerPort.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou100_computerPort.TabIndex = 189;
            this.textBox_ParkServer_DingZhi_JieKou100_computerPort.Value = new decimal(new int[] {
            8080,
            0,
            0,
            0});
            // 
            // label510
            // 
            this.label510.AutoSize = true;
            this.label510.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label510.ForeColor = System.Drawing.Color.Black;
            this.label510.Location = new System.Drawing.Point(470, 80);
            this.label510.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label510.Name = "label510";
            this.label510.Size = new System.Drawing.Size(88, 25);
            this.label510.TabIndex = 188;
            this.label510.Text = "电脑端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou100_computerIP
            // 
            this.textBox_ParkServer_DingZhi_JieKou100_computerIP.Location = new System.Drawing.Point(136, 77);
            this.textBox_ParkServer_DingZhi_JieKou100_computerIP.Name = "textBox_ParkServer_DingZhi_JieKou100_computerIP";
            this.textBox_ParkServer_DingZhi_JieKou100_computerIP.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou100_computerIP.TabIndex = 187;
            // 
            // label515
            // 
            this.label515.AutoSize = true;
            this.label515.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label515.ForeColor = System.Drawing.Color.Black;
            this.label515.Location = new System.Drawing.Point(29, 80);
            this.label515.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label515.Name = "label515";
            this.label515.Size = new System.Drawing.Size(68, 25);
            this.label515.TabIndex = 186;
            this.label515.Text = "电脑IP";
            // 
            // textBox_ParkServer_DingZhi_JieKou100_AreaId
            // 
            this.textBox_ParkServer_DingZhi_JieKou100_AreaId.Location = new System.Drawing.Point(136, 115);
            this.textBox_ParkServer_DingZhi_JieKou100_AreaId.Name = "textBox_ParkServer_DingZhi_JieKou100_AreaId";
            this.textBox_ParkServer_DingZhi_JieKou100_AreaId.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou100_AreaId.TabIndex = 185;
            // 
            // label512
            // 
            this.label512.AutoSize = true;
            this.label512.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label512.ForeColor = System.Drawing.Color.Black;
            this.label512.Location = new System.Drawing.Point(29, 118);
            this.label512.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label512.Name = "label512";
            this.label512.Size = new System.Drawing.Size(89, 25);
            this.label512.TabIndex = 184;
            this.label512.Text = "AREA_ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou100_serverPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou100_serverPort.Location = new System.Drawing.Point(565, 40);
            this.textBox_ParkServer_DingZhi_JieKou100_serverPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou100_serverPort.Name = "textBox_ParkServer_DingZhi_JieKou100_serverPort";
            this.textBox_ParkServer_DingZhi_JieKou100_serverPort.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou100_serverPort.TabIndex = 183;
            this.textBox_ParkServer_DingZhi_JieKou100_serverPort.Value = new decimal(new int[] {
            8080,
            0,
            0,
            0});
            // 
            // label513
            // 
            this.label513.AutoSize = true;
            this.label513.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label513.ForeColor = System.Drawing.Color.Black;
            this.label513.Location = new System.Drawing.Point(451, 42);
            this.label513.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label513.Name = "label513";
            this.label513.Size = new System.Drawing.Size(107, 25);
            this.label513.TabIndex = 182;
            this.label513.Text = "服务器端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou100_serverIP
            // 
            this.textBox_ParkServer_DingZhi_JieKou100_serverIP.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou100_serverIP.Name = "textBox_ParkServer_DingZhi_JieKou100_serverIP";
            this.textBox_ParkServer_DingZhi_JieKou100_serverIP.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou100_serverIP.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou100_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou100_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou100_Open.Location = new System.Drawing.Point(498, 114);
            this.checkBox_ParkServer_DingZhi_JieKou100_Open.Name = "checkBox_ParkServer_DingZhi_JieKou100_Open";
            this.checkBox_ParkServer_DingZhi_JieKou100_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou100_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou100_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou100_Open.UseVisualStyleBackColor = true;
            // 
            // label514
            // 
            this.label514.AutoSize = true;
            this.label514.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label514.ForeColor = System.Drawing.Color.Black;
            this.label514.Location = new System.Drawing.Point(29, 42);
            this.label514.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label514.Name = "label514";
            this.label514.Size = new System.Drawing.Size(87, 25);
            this.label514.TabIndex = 166;
            this.label514.Text = "服务器IP";
            // 
            // tabPage45
            // 
            this.tabPage45.Controls.Add(this.groupBox116);
            this.tabPage45.Controls.Add(this.groupBox115);
            this.tabPage45.Controls.Add(this.groupBox114);
            this.tabPage45.Controls.Add(this.groupBox113);
            this.tabPage45.Location = new System.Drawing.Point(4, 178);
            this.tabPage45.Name = "tabPage45";
            this.tabPage45.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage45.Size = new System.Drawing.Size(1106, 527);
            this.tabPage45.TabIndex = 39;
            this.tabPage45.Text = "接口对接32";
            this.tabPage45.UseVisualStyleBackColor = true;
            // 
            // groupBox116
            // 
            this.groupBox116.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou106_httpUrl);
            this.groupBox116.Controls.Add(this.label540);
            this.groupBox116.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou106_Open);
            this.groupBox116.Location = new System.Drawing.Point(19, 522);
            this.groupBox116.Name = "groupBox116";
            this.groupBox116.Size = new System.Drawing.Size(1072, 88);
            this.groupBox116.TabIndex = 198;
            this.groupBox116.TabStop = false;
            this.groupBox116.Tag = "99";
            this.groupBox116.Text = "陕西台账上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou106_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou106_httpUrl.Location = new System.Drawing.Point(136, 36);
            this.textBox_ParkServer_DingZhi_JieKou106_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou106_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou106_httpUrl.Size = new System.Drawing.Size(559, 32);
            this.textBox_ParkServer_DingZhi_JieKou106_httpUrl.TabIndex = 194;
            // 
            // label540
            // 
            this.label540.AutoSize = true;
            this.label540.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label540.ForeColor = System.Drawing.Color.Black;
            this.label540.Location = new System.Drawing.Point(29, 39);
            this.label540.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label540.Name = "label540";
            this.label540.Size = new System.Drawing.Size(88, 25);
            this.label540.TabIndex = 193;
            this.label540.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou106_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou106_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou106_Open.Location = new System.Drawing.Point(748, 38);
            this.checkBox_ParkServer_DingZhi_JieKou106_Open.Name = "checkBox_ParkServer_DingZhi_JieKou106_Open";
            this.checkBox_ParkServer_DingZhi_JieKou106_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou106_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou106_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou106_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox115
            // 
            this.groupBox115.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou105_token);
            this.groupBox115.Controls.Add(this.label535);
            this.groupBox115.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou105_serverPort);
            this.groupBox115.Controls.Add(this.label538);
            this.groupBox115.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou105_serverIP);
            this.groupBox115.Controls.Add(this.label539);
            this.groupBox115.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou105_Open);
            this.groupBox115.Location = new System.Drawing.Point(19, 380);
            this.groupBox115.Name = "groupBox115";
            this.groupBox115.Size = new System.Drawing.Size(1072, 134);
            this.groupBox115.TabIndex = 197;
            this.groupBox115.TabStop = false;
            this.groupBox115.Tag = "111";
            this.groupBox115.Text = "衡水台账上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou105_token
            // 
            this.textBox_ParkServer_DingZhi_JieKou105_token.Location = new System.Drawing.Point(136, 86);
            this.textBox_ParkServer_DingZhi_JieKou105_token.Name = "textBox_ParkServer_DingZhi_JieKou105_token";
            this.textBox_ParkServer_DingZhi_JieKou105_token.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou105_token.TabIndex = 198;
            // 
            // label535
            // 
            this.label535.AutoSize = true;
            this.label535.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label535.ForeColor = System.Drawing.Color.Black;
            this.label535.Location = new System.Drawing.Point(30, 89);
            this.label535.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label535.Name = "label535";
            this.label535.Size = new System.Drawing.Size(68, 25);
            this.label535.TabIndex = 197;
            this.label535.Text = "Token";
            // 
            // textBox_ParkServer_DingZhi_JieKou105_serverPort
            // 
            this.textBox_ParkServer_DingZhi_JieKou105_serverPort.Location = new System.Drawing.Point(575, 37);
            this.textBox_ParkServer_DingZhi_JieKou105_serverPort.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou105_serverPort.Name = "textBox_ParkServer_DingZhi_JieKou105_serverPort";
            this.textBox_ParkServer_DingZhi_JieKou105_serverPort.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou105_serverPort.TabIndex = 196;
            this.textBox_ParkServer_DingZhi_JieKou105_serverPort.Value = new decimal(new int[] {
            8888,
            0,
            0,
            0});
            // 
            // label538
            // 
            this.label538.AutoSize = true;
            this.label538.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label538.ForeColor = System.Drawing.Color.Black;
            this.label538.Location = new System.Drawing.Point(447, 39);
            this.label538.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label538.Name = "label538";
            this.label538.Size = new System.Drawing.Size(107, 25);
            this.label538.TabIndex = 195;
            this.label538.Text = "服务器端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou105_serverIP
            // 
            this.textBox_ParkServer_DingZhi_JieKou105_serverIP.Location = new System.Drawing.Point(136, 36);
            this.textBox_ParkServer_DingZhi_JieKou105_serverIP.Name = "textBox_ParkServer_DingZhi_JieKou105_serverIP";
            this.textBox_ParkServer_DingZhi_JieKou105_serverIP.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou105_serverIP.TabIndex = 194;
            // 
            // label539
            // 
            this.label539.AutoSize = true;
            this.label539.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label539.ForeColor = System.Drawing.Color.Black;
            this.label539.Location = new System.Drawing.Point(29, 39);
            this.label539.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label539.Name = "label539";
            this.label539.Size = new System.Drawing.Size(87, 25);
            this.label539.TabIndex = 193;
            this.label539.Text = "服务器IP";
            // 
            // checkBox_ParkServer_DingZhi_JieKou105_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou105_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou105_Open.Location = new System.Drawing.Point(748, 38);
            this.checkBox_ParkServer_DingZhi_JieKou105_Open.Name = "checkBox_ParkServer_DingZhi_JieKou105_Open";
            this.checkBox_ParkServer_DingZhi_JieKou105_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou105_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou105_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou105_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox114
            // 
            this.groupBox114.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou104_secretKey);
            this.groupBox114.Controls.Add(this.label531);
            this.groupBox114.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou104_appId);
            this.groupBox114.Controls.Add(this.label532);
            this.groupBox114.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou104_enterpriseCode);
            this.groupBox114.Controls.Add(this.label533);
            this.groupBox114.Controls.Add(this.linkLabel29);
            this.groupBox114.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou104_httpUrl);
            this.groupBox114.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou104_Open);
            this.groupBox114.Controls.Add(this.label534);
            this.groupBox114.Location = new System.Drawing.Point(19, 191);
            this.groupBox114.Name = "groupBox114";
            this.groupBox114.Size = new System.Drawing.Size(1072, 172);
            this.groupBox114.TabIndex = 196;
            this.groupBox114.TabStop = false;
            this.groupBox114.Tag = "110";
            this.groupBox114.Text = "山西运城重点用车台账上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou104_secretKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou104_secretKey.Location = new System.Drawing.Point(596, 85);
            this.textBox_ParkServer_DingZhi_JieKou104_secretKey.Name = "textBox_ParkServer_DingZhi_JieKou104_secretKey";
            this.textBox_ParkServer_DingZhi_JieKou104_secretKey.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou104_secretKey.Size = new System.Drawing.Size(313, 32);
            this.textBox_ParkServer_DingZhi_JieKou104_secretKey.TabIndex = 192;
            // 
            // label531
            // 
            this.label531.AutoSize = true;
            this.label531.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label531.ForeColor = System.Drawing.Color.Black;
            this.label531.Location = new System.Drawing.Point(525, 88);
            this.label531.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label531.Name = "label531";
            this.label531.Size = new System.Drawing.Size(50, 25);
            this.label531.TabIndex = 191;
            this.label531.Text = "秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou104_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou104_appId.Location = new System.Drawing.Point(565, 130);
            this.textBox_ParkServer_DingZhi_JieKou104_appId.Name = "textBox_ParkServer_DingZhi_JieKou104_appId";
            this.textBox_ParkServer_DingZhi_JieKou104_appId.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou104_appId.Size = new System.Drawing.Size(344, 32);
            this.textBox_ParkServer_DingZhi_JieKou104_appId.TabIndex = 190;
            // 
            // label532
            // 
            this.label532.AutoSize = true;
            this.label532.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label532.ForeColor = System.Drawing.Color.Black;
            this.label532.Location = new System.Drawing.Point(466, 133);
            this.label532.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label532.Name = "label532";
            this.label532.Size = new System.Drawing.Size(69, 25);
            this.label532.TabIndex = 189;
            this.label532.Text = "APPID";
            // 
            // textBox_ParkServer_DingZhi_JieKou104_enterpriseCode
            // 
            this.textBox_ParkServer_DingZhi_JieKou104_enterpriseCode.Location = new System.Drawing.Point(136, 130);
            this.textBox_ParkServer_DingZhi_JieKou104_enterpriseCode.Name = "textBox_ParkServer_DingZhi_JieKou104_enterpriseCode";
            this.textBox_ParkServer_DingZhi_JieKou104_enterpriseCode.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou104_enterpriseCode.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou104_enterpriseCode.TabIndex = 188;
            // 
            // label533
            // 
            this.label533.AutoSize = true;
            this.label533.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label533.ForeColor = System.Drawing.Color.Black;
            this.label533.Location = new System.Drawing.Point(29, 133);
            this.label533.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label533.Name = "label533";
            this.label533.Size = new System.Drawing.Size(88, 25);
            this.label533.TabIndex = 187;
            this.label533.Text = "企业编号";
            // 
            // linkLabel29
            // 
            this.linkLabel29.AutoSize = true;
            this.linkLabel29.Location = new System.Drawing.Point(29, 88);
            this.linkLabel29.Name = "linkLabel29";
            this.linkLabel29.Size = new System.Drawing.Size(480, 25);
            this.linkLabel29.TabIndex = 185;
            this.linkLabel29.TabStop = true;
            this.linkLabel29.Text = "上传车场信息(企业编号和APPID在上传车场后自动生成)";
            this.linkLabel29.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel29_LinkClicked);
            // 
            // textBox_ParkServer_DingZhi_JieKou104_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou104_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou104_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou104_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou104_httpUrl.Size = new System.Drawing.Size(714, 32);
            this.textBox_ParkServer_DingZhi_JieKou104_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou104_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou104_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou104_Open.Location = new System.Drawing.Point(884, 38);
            this.checkBox_ParkServer_DingZhi_JieKou104_Open.Name = "checkBox_ParkServer_DingZhi_JieKou104_Open";
            this.checkBox_ParkServer_DingZhi_JieKou104_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou104_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou104_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou104_Open.UseVisualStyleBackColor = true;
            // 
            // label534
            // 
            this.label534.AutoSize = true;
            this.label534.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label534.ForeColor = System.Drawing.Color.Black;
            this.label534.Location = new System.Drawing.Point(29, 42);
            this.label534.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label534.Name = "label534";
            this.label534.Size = new System.Drawing.Size(88, 25);
            this.label534.TabIndex = 166;
            this.label534.Text = "接口地址";
            // 
            // groupBox113
            // 
            this.groupBox113.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou103_cityName);
            this.groupBox113.Controls.Add(this.label530);
            this.groupBox113.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou103_provinceName);
            this.groupBox113.Controls.Add(this.label528);
            this.groupBox113.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou103_parkId);
            this.groupBox113.Controls.Add(this.label526);
            this.groupBox113.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou103_parkName);
            this.groupBox113.Controls.Add(this.label527);
            this.groupBox113.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou103_httpUrl);
            this.groupBox113.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou103_Open);
            this.groupBox113.Controls.Add(this.label529);
            this.groupBox113.Location = new System.Drawing.Point(19, 13);
            this.groupBox113.Name = "groupBox113";
            this.groupBox113.Size = new System.Drawing.Size(1072, 166);
            this.groupBox113.TabIndex = 195;
            this.groupBox113.TabStop = false;
            this.groupBox113.Tag = "109";
            this.groupBox113.Text = "深大停车场接入接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou103_cityName
            // 
            this.textBox_ParkServer_DingZhi_JieKou103_cityName.Location = new System.Drawing.Point(565, 116);
            this.textBox_ParkServer_DingZhi_JieKou103_cityName.Name = "textBox_ParkServer_DingZhi_JieKou103_cityName";
            this.textBox_ParkServer_DingZhi_JieKou103_cityName.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou103_cityName.TabIndex = 193;
            // 
            // label530
            // 
            this.label530.AutoSize = true;
            this.label530.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label530.ForeColor = System.Drawing.Color.Black;
            this.label530.Location = new System.Drawing.Point(458, 119);
            this.label530.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label530.Name = "label530";
            this.label530.Size = new System.Drawing.Size(69, 25);
            this.label530.TabIndex = 192;
            this.label530.Text = "所在市";
            // 
            // textBox_ParkServer_DingZhi_JieKou103_provinceName
            // 
            this.textBox_ParkServer_DingZhi_JieKou103_provinceName.Location = new System.Drawing.Point(136, 116);
            this.textBox_ParkServer_DingZhi_JieKou103_provinceName.Name = "textBox_ParkServer_DingZhi_JieKou103_provinceName";
            this.textBox_ParkServer_DingZhi_JieKou103_provinceName.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou103_provinceName.TabIndex = 191;
            // 
            // label528
            // 
            this.label528.AutoSize = true;
            this.label528.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label528.ForeColor = System.Drawing.Color.Black;
            this.label528.Location = new System.Drawing.Point(29, 119);
            this.label528.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label528.Name = "label528";
            this.label528.Size = new System.Drawing.Size(88, 25);
            this.label528.TabIndex = 190;
            this.label528.Text = "所在省份";
            // 
            // textBox_ParkServer_DingZhi_JieKou103_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou103_parkId.Location = new System.Drawing.Point(565, 77);
            this.textBox_ParkServer_DingZhi_JieKou103_parkId.Name = "textBox_ParkServer_DingZhi_JieKou103_parkId";
            this.textBox_ParkServer_DingZhi_JieKou103_parkId.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou103_parkId.TabIndex = 189;
            // 
            // label526
            // 
            this.label526.AutoSize = true;
            this.label526.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label526.ForeColor = System.Drawing.Color.Black;
            this.label526.Location = new System.Drawing.Point(458, 80);
            this.label526.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label526.Name = "label526";
            this.label526.Size = new System.Drawing.Size(76, 25);
            this.label526.TabIndex = 188;
            this.label526.Text = "车场 ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou103_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou103_parkName.Location = new System.Drawing.Point(136, 77);
            this.textBox_ParkServer_DingZhi_JieKou103_parkName.Name = "textBox_ParkServer_DingZhi_JieKou103_parkName";
            this.textBox_ParkServer_DingZhi_JieKou103_parkName.Size = new System.Drawing.Size(294, 32);
            this.textBox_ParkServer_DingZhi_JieKou103_parkName.TabIndex = 187;
            // 
            // label527
            // 
            this.label527.AutoSize = true;
            this.label527.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label527.ForeColor = System.Drawing.Color.Black;
            this.label527.Location = new System.Drawing.Point(29, 80);
            this.label527.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label527.Name = "label527";
            this.label527.Size = new System.Drawing.Size(88, 25);
            this.label527.TabIndex = 186;
            this.label527.Text = "车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou103_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou103_httpUrl.Location = new System.Drawing.Point(136, 39);
            this.textBox_ParkServer_DingZhi_JieKou103_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou103_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou103_httpUrl.Size = new System.Drawing.Size(723, 32);
            this.textBox_ParkServer_DingZhi_JieKou103_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou103_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou103_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou103_Open.Location = new System.Drawing.Point(884, 38);
            this.checkBox_ParkServer_DingZhi_JieKou103_Open.Name = "checkBox_ParkServer_DingZhi_JieKou103_Open";
            this.checkBox_ParkServer_DingZhi_JieKou103_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou103_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou103_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou103_Open.UseVisualStyleBackColor = true;
            // 
            // label529
            // 
            this.label529.AutoSize = true;
            this.label529.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label529.ForeColor = System.Drawing.Color.Black;
            this.label529.Location = new System.Drawing.Point(29, 42);
            this.label529.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label529.Name = "label529";
            this.label529.Size = new System.Drawing.Size(88, 25);
            this.label529.TabIndex = 166;
            this.label529.Text = "接口地址";
            // 
            // tabPage46
            // 
            this.tabPage46.Controls.Add(this.groupBox118);
            this.tabPage46.Controls.Add(this.groupBox117);
            this.tabPage46.Location = new System.Drawing.Point(4, 178);
            this.tabPage46.Name = "tabPage46";
            this.tabPage46.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage46.Size = new System.Drawing.Size(1106, 527);
            this.tabPage46.TabIndex = 40;
            this.tabPage46.Text = "接口对接33";
            this.tabPage46.UseVisualStyleBackColor = true;
            // 
            // groupBox118
            // 
            this.groupBox118.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou108_parkid2);
            this.groupBox118.Controls.Add(this.label544);
            this.groupBox118.Controls.Add(this.linkLabel30);
            this.groupBox118.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou108_parkid);
            this.groupBox118.Controls.Add(this.label545);
            this.groupBox118.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou108_password);
            this.groupBox118.Controls.Add(this.label546);
            this.groupBox118.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou108_username);
            this.groupBox118.Controls.Add(this.label547);
            this.groupBox118.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou108_httpUrl);
            this.groupBox118.Controls.Add(this.label548);
            this.groupBox118.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou108_Open);
            this.groupBox118.Location = new System.Drawing.Point(6, 217);
            this.groupBox118.Name = "groupBox118";
            this.groupBox118.Size = new System.Drawing.Size(1072, 226);
            this.groupBox118.TabIndex = 200;
            this.groupBox118.TabStop = false;
            this.groupBox118.Tag = "114";
            this.groupBox118.Text = "汇成洋停车场上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou108_parkid2
            // 
            this.textBox_ParkServer_DingZhi_JieKou108_parkid2.Location = new System.Drawing.Point(136, 179);
            this.textBox_ParkServer_DingZhi_JieKou108_parkid2.Name = "textBox_ParkServer_DingZhi_JieKou108_parkid2";
            this.textBox_ParkServer_DingZhi_JieKou108_parkid2.ReadOnly = true;
            this.textBox_ParkServer_DingZhi_JieKou108_parkid2.Size = new System.Drawing.Size(792, 32);
            this.textBox_ParkServer_DingZhi_JieKou108_parkid2.TabIndex = 203;
            // 
            // label544
            // 
            this.label544.AutoSize = true;
            this.label544.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label544.ForeColor = System.Drawing.Color.Black;
            this.label544.Location = new System.Drawing.Point(29, 182);
            this.label544.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label544.Name = "label544";
            this.label544.Size = new System.Drawing.Size(89, 25);
            this.label544.TabIndex = 202;
            this.label544.Text = "停车场ID";
            // 
            // linkLabel30
            // 
            this.linkLabel30.AutoSize = true;
            this.linkLabel30.Location = new System.Drawing.Point(536, 138);
            this.linkLabel30.Name = "linkLabel30";
            this.linkLabel30.Size = new System.Drawing.Size(405, 25);
            this.linkLabel30.TabIndex = 201;
            this.linkLabel30.TabStop = true;
            this.linkLabel30.Text = "上传车场信息(停车场ID在上传车场后自动生成)\r\n";
            this.linkLabel30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel30_LinkClicked);
            // 
            // textBox_ParkServer_DingZhi_JieKou108_parkid
            // 
            this.textBox_ParkServer_DingZhi_JieKou108_parkid.Location = new System.Drawing.Point(136, 135);
            this.textBox_ParkServer_DingZhi_JieKou108_parkid.Name = "textBox_ParkServer_DingZhi_JieKou108_parkid";
            this.textBox_ParkServer_DingZhi_JieKou108_parkid.Size = new System.Drawing.Size(331, 32);
            this.textBox_ParkServer_DingZhi_JieKou108_parkid.TabIndex = 200;
            // 
            // label545
            // 
            this.label545.AutoSize = true;
            this.label545.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label545.ForeColor = System.Drawing.Color.Black;
            this.label545.Location = new System.Drawing.Point(29, 138);
            this.label545.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label545.Name = "label545";
            this.label545.Size = new System.Drawing.Size(70, 25);
            this.label545.TabIndex = 199;
            this.label545.Text = "备案ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou108_password
            // 
            this.textBox_ParkServer_DingZhi_JieKou108_password.Location = new System.Drawing.Point(620, 81);
            this.textBox_ParkServer_DingZhi_JieKou108_password.Name = "textBox_ParkServer_DingZhi_JieKou108_password";
            this.textBox_ParkServer_DingZhi_JieKou108_password.Size = new System.Drawing.Size(308, 32);
            this.textBox_ParkServer_DingZhi_JieKou108_password.TabIndex = 198;
            // 
            // label546
            // 
            this.label546.AutoSize = true;
            this.label546.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label546.ForeColor = System.Drawing.Color.Black;
            this.label546.Location = new System.Drawing.Point(536, 84);
            this.label546.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label546.Name = "label546";
            this.label546.Size = new System.Drawing.Size(50, 25);
            this.label546.TabIndex = 197;
            this.label546.Text = "密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou108_username
            // 
            this.textBox_ParkServer_DingZhi_JieKou108_username.Location = new System.Drawing.Point(136, 85);
            this.textBox_ParkServer_DingZhi_JieKou108_username.Name = "textBox_ParkServer_DingZhi_JieKou108_username";
            this.textBox_ParkServer_DingZhi_JieKou108_username.Size = new System.Drawing.Size(331, 32);
            this.textBox_ParkServer_DingZhi_JieKou108_username.TabIndex = 196;
            // 
            // label547
            // 
            this.label547.AutoSize = true;
            this.label547.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label547.ForeColor = System.Drawing.Color.Black;
            this.label547.Location = new System.Drawing.Point(29, 88);
            this.label547.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label547.Name = "label547";
            this.label547.Size = new System.Drawing.Size(69, 25);
            this.label547.TabIndex = 195;
            this.label547.Text = "账户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou108_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou108_httpUrl.Location = new System.Drawing.Point(136, 36);
            this.textBox_ParkServer_DingZhi_JieKou108_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou108_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou108_httpUrl.Size = new System.Drawing.Size(710, 32);
            this.textBox_ParkServer_DingZhi_JieKou108_httpUrl.TabIndex = 194;
            // 
            // label548
            // 
            this.label548.AutoSize = true;
            this.label548.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label548.ForeColor = System.Drawing.Color.Black;
            this.label548.Location = new System.Drawing.Point(29, 39);
            this.label548.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label548.Name = "label548";
            this.label548.Size = new System.Drawing.Size(88, 25);
            this.label548.TabIndex = 193;
            this.label548.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou108_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou108_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou108_Open.Location = new System.Drawing.Point(883, 38);
            this.checkBox_ParkServer_DingZhi_JieKou108_Open.Name = "checkBox_ParkServer_DingZhi_JieKou108_Open";
            this.checkBox_ParkServer_DingZhi_JieKou108_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou108_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou108_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou108_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox117
            // 
            this.groupBox117.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou107_parkAddress);
            this.groupBox117.Controls.Add(this.label542);
            this.groupBox117.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou107_parkName);
            this.groupBox117.Controls.Add(this.lable);
            this.groupBox117.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou107_parkid);
            this.groupBox117.Controls.Add(this.label541);
            this.groupBox117.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou107_appid);
            this.groupBox117.Controls.Add(this.label537);
            this.groupBox117.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou107_httpUrl);
            this.groupBox117.Controls.Add(this.label536);
            this.groupBox117.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou107_Open);
            this.groupBox117.Location = new System.Drawing.Point(6, 14);
            this.groupBox117.Name = "groupBox117";
            this.groupBox117.Size = new System.Drawing.Size(1072, 194);
            this.groupBox117.TabIndex = 199;
            this.groupBox117.TabStop = false;
            this.groupBox117.Tag = "113";
            this.groupBox117.Text = "白云公安停车场上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou107_parkAddress
            // 
            this.textBox_ParkServer_DingZhi_JieKou107_parkAddress.Location = new System.Drawing.Point(661, 135);
            this.textBox_ParkServer_DingZhi_JieKou107_parkAddress.Name = "textBox_ParkServer_DingZhi_JieKou107_parkAddress";
            this.textBox_ParkServer_DingZhi_JieKou107_parkAddress.Size = new System.Drawing.Size(389, 32);
            this.textBox_ParkServer_DingZhi_JieKou107_parkAddress.TabIndex = 202;
            // 
            // label542
            // 
            this.label542.AutoSize = true;
            this.label542.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label542.ForeColor = System.Drawing.Color.Black;
            this.label542.Location = new System.Drawing.Point(536, 138);
            this.label542.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label542.Name = "label542";
            this.label542.Size = new System.Drawing.Size(107, 25);
            this.label542.TabIndex = 201;
            this.label542.Text = "停车场地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou107_parkName
            // 
            this.textBox_ParkServer_DingZhi_JieKou107_parkName.Location = new System.Drawing.Point(136, 135);
            this.textBox_ParkServer_DingZhi_JieKou107_parkName.Name = "textBox_ParkServer_DingZhi_JieKou107_parkName";
            this.textBox_ParkServer_DingZhi_JieKou107_parkName.Size = new System.Drawing.Size(350, 32);
            this.textBox_ParkServer_DingZhi_JieKou107_parkName.TabIndex = 200;
            // 
            // lable
            // 
            this.lable.AutoSize = true;
            this.lable.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lable.ForeColor = System.Drawing.Color.Black;
            this.lable.Location = new System.Drawing.Point(29, 138);
            this.lable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lable.Name = "lable";
            this.lable.Size = new System.Drawing.Size(107, 25);
            this.lable.TabIndex = 199;
            this.lable.Text = "停车场名称";
            // 
            // textBox_ParkServer_DingZhi_JieKou107_parkid
            // 
            this.textBox_ParkServer_DingZhi_JieKou107_parkid.Location = new System.Drawing.Point(661, 81);
            this.textBox_ParkServer_DingZhi_JieKou107_parkid.Name = "textBox_ParkServer_DingZhi_JieKou107_parkid";
            this.textBox_ParkServer_DingZhi_JieKou107_parkid.Size = new System.Drawing.Size(389, 32);
            this.textBox_ParkServer_DingZhi_JieKou107_parkid.TabIndex = 198;
            // 
            // label541
            // 
            this.label541.AutoSize = true;
            this.label541.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label541.ForeColor = System.Drawing.Color.Black;
            this.label541.Location = new System.Drawing.Point(554, 84);
            this.label541.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label541.Name = "label541";
            this.label541.Size = new System.Drawing.Size(89, 25);
            this.label541.TabIndex = 197;
            this.label541.Text = "停车场ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou107_appid
            // 
            this.textBox_ParkServer_DingZhi_JieKou107_appid.Location = new System.Drawing.Point(136, 85);
            this.textBox_ParkServer_DingZhi_JieKou107_appid.Name = "textBox_ParkServer_DingZhi_JieKou107_appid";
            this.textBox_ParkServer_DingZhi_JieKou107_appid.Size = new System.Drawing.Size(350, 32);
            this.textBox_ParkServer_DingZhi_JieKou107_appid.TabIndex = 196;
            // 
            // label537
            // 
            this.label537.AutoSize = true;
            this.label537.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label537.ForeColor = System.Drawing.Color.Black;
            this.label537.Location = new System.Drawing.Point(29, 88);
            this.label537.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label537.Name = "label537";
            this.label537.Size = new System.Drawing.Size(69, 25);
            this.label537.TabIndex = 195;
            this.label537.Text = "AppID";
            // 
            // textBox_ParkServer_DingZhi_JieKou107_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou107_httpUrl.Location = new System.Drawing.Point(136, 36);
            this.textBox_ParkServer_DingZhi_JieKou107_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou107_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou107_httpUrl.Size = new System.Drawing.Size(710, 32);
            this.textBox_ParkServer_DingZhi_JieKou107_httpUrl.TabIndex = 194;
            // 
            // label536
            // 
            this.label536.AutoSize = true;
            this.label536.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label536.ForeColor = System.Drawing.Color.Black;
            this.label536.Location = new System.Drawing.Point(29, 39);
            this.label536.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label536.Name = "label536";
            this.label536.Size = new System.Drawing.Size(88, 25);
            this.label536.TabIndex = 193;
            this.label536.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou107_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou107_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou107_Open.Location = new System.Drawing.Point(883, 38);
            this.checkBox_ParkServer_DingZhi_JieKou107_Open.Name = "checkBox_ParkServer_DingZhi_JieKou107_Open";
            this.checkBox_ParkServer_DingZhi_JieKou107_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou107_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou107_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou107_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage47
            // 
            this.tabPage47.Controls.Add(this.groupBox121);
            this.tabPage47.Controls.Add(this.groupBox120);
            this.tabPage47.Location = new System.Drawing.Point(4, 178);
            this.tabPage47.Name = "tabPage47";
            this.tabPage47.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage47.Size = new System.Drawing.Size(1106, 527);
            this.tabPage47.TabIndex = 41;
            this.tabPage47.Text = "接口对接34";
            this.tabPage47.UseVisualStyleBackColor = true;
            // 
            // groupBox121
            // 
            this.groupBox121.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou110_appSecret);
            this.groupBox121.Controls.Add(this.label557);
            this.groupBox121.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou110_appId);
            this.groupBox121.Controls.Add(this.label558);
            this.groupBox121.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou110_httpUrl);
            this.groupBox121.Controls.Add(this.label559);
        }
    }
}
