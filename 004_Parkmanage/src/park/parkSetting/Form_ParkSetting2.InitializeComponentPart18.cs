using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin;

namespace Park_manage.park.parkSetting {
    public partial class Form_ParkSetting2 : Skin_DevExpress {

        #region Windows Form Designer generated code

        private void InitializeComponentPart18() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ParkSetting2));
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_cancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.Create = true;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DownBack = null;
            this.btn_cancel.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.IsDrawGlass = false;
            this.btn_cancel.Location = new System.Drawing.Point(1234, 715);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 9;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_save
            // 
            this.btn_save.BackColor = System.Drawing.Color.Transparent;
            this.btn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_save.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_save.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_save.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_save.Create = true;
            this.btn_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save.DownBack = null;
            this.btn_save.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_save.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.IsDrawGlass = false;
            this.btn_save.Location = new System.Drawing.Point(1083, 715);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 8;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // label643
            // 
            this.label643.AutoSize = true;
            this.label643.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label643.ForeColor = System.Drawing.Color.Black;
            this.label643.Location = new System.Drawing.Point(70, 83);
            this.label643.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label643.Name = "label643";
            this.label643.Size = new System.Drawing.Size(64, 25);
            this.label643.TabIndex = 224;
            this.label643.Text = "token";
            // 
            // textBox_ParkServer_DingZhi_JieKou132_token
            // 
            this.textBox_ParkServer_DingZhi_JieKou132_token.TabIndex = 225;
            // 
            // textBox_ParkServer_DingZhi_JieKou132_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou132_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou132_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou132_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou132_httpUrl.Size = new System.Drawing.Size(635, 32);
            this.textBox_ParkServer_DingZhi_JieKou132_httpUrl.TabIndex = 212;
            // 
            // label644
            // 
            this.label644.AutoSize = true;
            this.label644.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label644.ForeColor = System.Drawing.Color.Black;
            this.label644.Location = new System.Drawing.Point(70, 34);
            this.label644.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label644.Name = "label644";
            this.label644.Size = new System.Drawing.Size(88, 25);
            this.label644.TabIndex = 207;
            this.label644.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou132_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou132_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou132_Open.Location = new System.Drawing.Point(835, 33);
            this.checkBox_ParkServer_DingZhi_JieKou132_Open.Name = "checkBox_ParkServer_DingZhi_JieKou132_Open";
            this.checkBox_ParkServer_DingZhi_JieKou132_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou132_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou132_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou132_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox142
            // 
            this.groupBox142.Controls.Add(this.numeric_ParkServer_DingZhi_JieKou131_port);
            this.groupBox142.Controls.Add(this.label638);
            this.groupBox142.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou131_IPAddress);
            this.groupBox142.Controls.Add(this.label639);
            this.groupBox142.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou131_czId);
            this.groupBox142.Controls.Add(this.label637);
            this.groupBox142.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou131_orgId);
            this.groupBox142.Controls.Add(this.label633);
            this.groupBox142.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou131_httpUrl);
            this.groupBox142.Controls.Add(this.label635);
            this.groupBox142.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou131_Open);
            this.groupBox142.Location = new System.Drawing.Point(6, 156);
            this.groupBox142.Name = "groupBox142";
            this.groupBox142.Size = new System.Drawing.Size(1010, 178);
            this.groupBox142.TabIndex = 220;
            this.groupBox142.TabStop = false;
            this.groupBox142.Tag = "138";
            this.groupBox142.Text = "客户甲门禁系统";
            // 
            // numeric_ParkServer_DingZhi_JieKou131_port
            // 
            this.numeric_ParkServer_DingZhi_JieKou131_port.Location = new System.Drawing.Point(571, 126);
            this.numeric_ParkServer_DingZhi_JieKou131_port.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numeric_ParkServer_DingZhi_JieKou131_port.Name = "numeric_ParkServer_DingZhi_JieKou131_port";
            this.numeric_ParkServer_DingZhi_JieKou131_port.Size = new System.Drawing.Size(154, 32);
            this.numeric_ParkServer_DingZhi_JieKou131_port.TabIndex = 231;
            this.numeric_ParkServer_DingZhi_JieKou131_port.Value = new decimal(new int[] {
            4033,
            0,
            0,
            0});
            // 
            // label638
            // 
            this.label638.AutoSize = true;
            this.label638.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label638.ForeColor = System.Drawing.Color.Black;
            this.label638.Location = new System.Drawing.Point(466, 128);
            this.label638.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label638.Name = "label638";
            this.label638.Size = new System.Drawing.Size(50, 25);
            this.label638.TabIndex = 230;
            this.label638.Text = "端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou131_IPAddress
            // 
            this.textBox_ParkServer_DingZhi_JieKou131_IPAddress.Location = new System.Drawing.Point(175, 124);
            this.textBox_ParkServer_DingZhi_JieKou131_IPAddress.Name = "textBox_ParkServer_DingZhi_JieKou131_IPAddress";
            this.textBox_ParkServer_DingZhi_JieKou131_IPAddress.Size = new System.Drawing.Size(239, 32);
            this.textBox_ParkServer_DingZhi_JieKou131_IPAddress.TabIndex = 229;
            // 
            // label639
            // 
            this.label639.AutoSize = true;
            this.label639.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label639.ForeColor = System.Drawing.Color.Black;
            this.label639.Location = new System.Drawing.Point(70, 128);
            this.label639.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label639.Name = "label639";
            this.label639.Size = new System.Drawing.Size(68, 25);
            this.label639.TabIndex = 228;
            this.label639.Text = "本机IP";
            // 
            // textBox_ParkServer_DingZhi_JieKou131_czId
            // 
            this.textBox_ParkServer_DingZhi_JieKou131_czId.Location = new System.Drawing.Point(571, 80);
            this.textBox_ParkServer_DingZhi_JieKou131_czId.Name = "textBox_ParkServer_DingZhi_JieKou131_czId";
            this.textBox_ParkServer_DingZhi_JieKou131_czId.Size = new System.Drawing.Size(239, 32);
            this.textBox_ParkServer_DingZhi_JieKou131_czId.TabIndex = 227;
            // 
            // label637
            // 
            this.label637.AutoSize = true;
            this.label637.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label637.ForeColor = System.Drawing.Color.Black;
            this.label637.Location = new System.Drawing.Point(466, 83);
            this.label637.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label637.Name = "label637";
            this.label637.Size = new System.Drawing.Size(88, 25);
            this.label637.TabIndex = 226;
            this.label637.Text = "场站编码";
            // 
            // textBox_ParkServer_DingZhi_JieKou131_orgId
            // 
            this.textBox_ParkServer_DingZhi_JieKou131_orgId.Location = new System.Drawing.Point(175, 80);
            this.textBox_ParkServer_DingZhi_JieKou131_orgId.Name = "textBox_ParkServer_DingZhi_JieKou131_orgId";
            this.textBox_ParkServer_DingZhi_JieKou131_orgId.Size = new System.Drawing.Size(239, 32);
            this.textBox_ParkServer_DingZhi_JieKou131_orgId.TabIndex = 225;
            // 
            // label633
            // 
            this.label633.AutoSize = true;
            this.label633.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label633.ForeColor = System.Drawing.Color.Black;
            this.label633.Location = new System.Drawing.Point(70, 83);
            this.label633.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label633.Name = "label633";
            this.label633.Size = new System.Drawing.Size(88, 25);
            this.label633.TabIndex = 224;
            this.label633.Text = "公司编码";
            // 
            // textBox_ParkServer_DingZhi_JieKou131_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou131_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou131_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou131_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou131_httpUrl.Size = new System.Drawing.Size(635, 32);
            this.textBox_ParkServer_DingZhi_JieKou131_httpUrl.TabIndex = 212;
            // 
            // label635
            // 
            this.label635.AutoSize = true;
            this.label635.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label635.ForeColor = System.Drawing.Color.Black;
            this.label635.Location = new System.Drawing.Point(70, 34);
            this.label635.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label635.Name = "label635";
            this.label635.Size = new System.Drawing.Size(88, 25);
            this.label635.TabIndex = 207;
            this.label635.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou131_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou131_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou131_Open.Location = new System.Drawing.Point(835, 33);
            this.checkBox_ParkServer_DingZhi_JieKou131_Open.Name = "checkBox_ParkServer_DingZhi_JieKou131_Open";
            this.checkBox_ParkServer_DingZhi_JieKou131_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou131_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou131_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou131_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox141
            // 
            this.groupBox141.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou130_parknumber);
            this.groupBox141.Controls.Add(this.label634);
            this.groupBox141.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou130_httpUrl);
            this.groupBox141.Controls.Add(this.label636);
            this.groupBox141.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou130_Open);
            this.groupBox141.Location = new System.Drawing.Point(6, 19);
            this.groupBox141.Name = "groupBox141";
            this.groupBox141.Size = new System.Drawing.Size(1010, 131);
            this.groupBox141.TabIndex = 219;
            this.groupBox141.TabStop = false;
            this.groupBox141.Tag = "137";
            this.groupBox141.Text = "客户乙#5通用泊位码头工程";
            // 
            // textBox_ParkServer_DingZhi_JieKou130_parknumber
            // 
            this.textBox_ParkServer_DingZhi_JieKou130_parknumber.Location = new System.Drawing.Point(175, 80);
            this.textBox_ParkServer_DingZhi_JieKou130_parknumber.Name = "textBox_ParkServer_DingZhi_JieKou130_parknumber";
            this.textBox_ParkServer_DingZhi_JieKou130_parknumber.Size = new System.Drawing.Size(635, 32);
            this.textBox_ParkServer_DingZhi_JieKou130_parknumber.TabIndex = 225;
            // 
            // label634
            // 
            this.label634.AutoSize = true;
            this.label634.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label634.ForeColor = System.Drawing.Color.Black;
            this.label634.Location = new System.Drawing.Point(70, 83);
            this.label634.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label634.Name = "label634";
            this.label634.Size = new System.Drawing.Size(88, 25);
            this.label634.TabIndex = 224;
            this.label634.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou130_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou130_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou130_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou130_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou130_httpUrl.Size = new System.Drawing.Size(635, 32);
            this.textBox_ParkServer_DingZhi_JieKou130_httpUrl.TabIndex = 212;
            // 
            // label636
            // 
            this.label636.AutoSize = true;
            this.label636.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label636.ForeColor = System.Drawing.Color.Black;
            this.label636.Location = new System.Drawing.Point(70, 34);
            this.label636.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label636.Name = "label636";
            this.label636.Size = new System.Drawing.Size(88, 25);
            this.label636.TabIndex = 207;
            this.label636.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou130_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou130_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou130_Open.Location = new System.Drawing.Point(835, 33);
            this.checkBox_ParkServer_DingZhi_JieKou130_Open.Name = "checkBox_ParkServer_DingZhi_JieKou130_Open";
            this.checkBox_ParkServer_DingZhi_JieKou130_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou130_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou130_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou130_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage57
            // 
            this.tabPage57.Controls.Add(this.groupBox146);
            this.tabPage57.Controls.Add(this.groupBox145);
            this.tabPage57.Controls.Add(this.groupBox144);
            this.tabPage57.Location = new System.Drawing.Point(4, 178);
            this.tabPage57.Name = "tabPage57";
            this.tabPage57.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage57.Size = new System.Drawing.Size(1106, 527);
            this.tabPage57.TabIndex = 51;
            this.tabPage57.Text = "接口对接44";
            this.tabPage57.UseVisualStyleBackColor = true;
            // 
            // groupBox146
            // 
            this.groupBox146.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou135_parkId);
            this.groupBox146.Controls.Add(this.label648);
            this.groupBox146.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou135_httpUrl);
            this.groupBox146.Controls.Add(this.label640);
            this.groupBox146.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou135_Open);
            this.groupBox146.Location = new System.Drawing.Point(6, 307);
            this.groupBox146.Name = "groupBox146";
            this.groupBox146.Size = new System.Drawing.Size(1010, 128);
            this.groupBox146.TabIndex = 224;
            this.groupBox146.TabStop = false;
            this.groupBox146.Tag = "142";
            this.groupBox146.Text = "示例县智慧停车欠费追缴平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou135_parkId
            // 
            this.textBox_ParkServer_DingZhi_JieKou135_parkId.Location = new System.Drawing.Point(175, 69);
            this.textBox_ParkServer_DingZhi_JieKou135_parkId.Name = "textBox_ParkServer_DingZhi_JieKou135_parkId";
            this.textBox_ParkServer_DingZhi_JieKou135_parkId.Size = new System.Drawing.Size(328, 32);
            this.textBox_ParkServer_DingZhi_JieKou135_parkId.TabIndex = 227;
            // 
            // label648
            // 
            this.label648.AutoSize = true;
            this.label648.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label648.ForeColor = System.Drawing.Color.Black;
            this.label648.Location = new System.Drawing.Point(51, 76);
            this.label648.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label648.Name = "label648";
            this.label648.Size = new System.Drawing.Size(107, 25);
            this.label648.TabIndex = 226;
            this.label648.Text = "车场识别号";
            // 
            // textBox_ParkServer_DingZhi_JieKou135_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou135_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou135_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou135_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou135_httpUrl.Size = new System.Drawing.Size(635, 32);
            this.textBox_ParkServer_DingZhi_JieKou135_httpUrl.TabIndex = 212;
            // 
            // label640
            // 
            this.label640.AutoSize = true;
            this.label640.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label640.ForeColor = System.Drawing.Color.Black;
            this.label640.Location = new System.Drawing.Point(70, 34);
            this.label640.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label640.Name = "label640";
            this.label640.Size = new System.Drawing.Size(88, 25);
            this.label640.TabIndex = 207;
            this.label640.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou135_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou135_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou135_Open.Location = new System.Drawing.Point(835, 33);
            this.checkBox_ParkServer_DingZhi_JieKou135_Open.Name = "checkBox_ParkServer_DingZhi_JieKou135_Open";
            this.checkBox_ParkServer_DingZhi_JieKou135_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou135_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou135_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou135_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox145
            // 
            this.groupBox145.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou134_httpUrl);
            this.groupBox145.Controls.Add(this.label649);
            this.groupBox145.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou134_Open);
            this.groupBox145.Location = new System.Drawing.Point(6, 209);
            this.groupBox145.Name = "groupBox145";
            this.groupBox145.Size = new System.Drawing.Size(1010, 83);
            this.groupBox145.TabIndex = 223;
            this.groupBox145.TabStop = false;
            this.groupBox145.Tag = "141";
            this.groupBox145.Text = "客户丙超低排放管控一体化平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou134_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou134_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou134_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou134_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou134_httpUrl.Size = new System.Drawing.Size(635, 32);
            this.textBox_ParkServer_DingZhi_JieKou134_httpUrl.TabIndex = 212;
            // 
            // label649
            // 
            this.label649.AutoSize = true;
            this.label649.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label649.ForeColor = System.Drawing.Color.Black;
            this.label649.Location = new System.Drawing.Point(70, 34);
            this.label649.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label649.Name = "label649";
            this.label649.Size = new System.Drawing.Size(88, 25);
            this.label649.TabIndex = 207;
            this.label649.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou134_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou134_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou134_Open.Location = new System.Drawing.Point(835, 33);
            this.checkBox_ParkServer_DingZhi_JieKou134_Open.Name = "checkBox_ParkServer_DingZhi_JieKou134_Open";
            this.checkBox_ParkServer_DingZhi_JieKou134_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou134_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou134_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou134_Open.UseVisualStyleBackColor = true;
            // 
            // groupBox144
            // 
            this.groupBox144.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou133_password);
            this.groupBox144.Controls.Add(this.label645);
            this.groupBox144.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou133_username);
            this.groupBox144.Controls.Add(this.label646);
            this.groupBox144.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou133_httpUrl);
            this.groupBox144.Controls.Add(this.label647);
            this.groupBox144.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou133_Open);
            this.groupBox144.Location = new System.Drawing.Point(6, 18);
            this.groupBox144.Name = "groupBox144";
            this.groupBox144.Size = new System.Drawing.Size(1010, 175);
            this.groupBox144.TabIndex = 222;
            this.groupBox144.TabStop = false;
            this.groupBox144.Tag = "140";
            this.groupBox144.Text = "示例市建筑垃圾监管平台";
            // 
            // textBox_ParkServer_DingZhi_JieKou133_password
            // 
            this.textBox_ParkServer_DingZhi_JieKou133_password.Location = new System.Drawing.Point(175, 129);
            this.textBox_ParkServer_DingZhi_JieKou133_password.Name = "textBox_ParkServer_DingZhi_JieKou133_password";
            this.textBox_ParkServer_DingZhi_JieKou133_password.Size = new System.Drawing.Size(635, 32);
            this.textBox_ParkServer_DingZhi_JieKou133_password.TabIndex = 227;
            // 
            // label645
            // 
            this.label645.AutoSize = true;
            this.label645.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label645.ForeColor = System.Drawing.Color.Black;
            this.label645.Location = new System.Drawing.Point(70, 132);
            this.label645.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label645.Name = "label645";
            this.label645.Size = new System.Drawing.Size(50, 25);
            this.label645.TabIndex = 226;
            this.label645.Text = "密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou133_username
            // 
            this.textBox_ParkServer_DingZhi_JieKou133_username.Location = new System.Drawing.Point(175, 80);
            this.textBox_ParkServer_DingZhi_JieKou133_username.Name = "textBox_ParkServer_DingZhi_JieKou133_username";
            this.textBox_ParkServer_DingZhi_JieKou133_username.Size = new System.Drawing.Size(635, 32);
            this.textBox_ParkServer_DingZhi_JieKou133_username.TabIndex = 225;
            // 
            // label646
            // 
            this.label646.AutoSize = true;
            this.label646.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label646.ForeColor = System.Drawing.Color.Black;
            this.label646.Location = new System.Drawing.Point(70, 83);
            this.label646.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label646.Name = "label646";
            this.label646.Size = new System.Drawing.Size(69, 25);
            this.label646.TabIndex = 224;
            this.label646.Text = "用户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou133_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou133_httpUrl.Location = new System.Drawing.Point(175, 31);
            this.textBox_ParkServer_DingZhi_JieKou133_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou133_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou133_httpUrl.Size = new System.Drawing.Size(635, 32);
            this.textBox_ParkServer_DingZhi_JieKou133_httpUrl.TabIndex = 212;
            // 
            // label647
            // 
            this.label647.AutoSize = true;
            this.label647.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label647.ForeColor = System.Drawing.Color.Black;
            this.label647.Location = new System.Drawing.Point(70, 34);
            this.label647.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label647.Name = "label647";
            this.label647.Size = new System.Drawing.Size(88, 25);
            this.label647.TabIndex = 207;
            this.label647.Text = "接口地址";
            // 
            // checkBox_ParkServer_DingZhi_JieKou133_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou133_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou133_Open.Location = new System.Drawing.Point(835, 33);
            this.checkBox_ParkServer_DingZhi_JieKou133_Open.Name = "checkBox_ParkServer_DingZhi_JieKou133_Open";
            this.checkBox_ParkServer_DingZhi_JieKou133_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou133_Open.TabIndex = 191;
            this.checkBox_ParkServer_DingZhi_JieKou133_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou133_Open.UseVisualStyleBackColor = true;
            // 
            // Form_ParkSetting2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ClientSize = new System.Drawing.Size(1387, 807);
            this.Controls.Add(this.panel_Fill);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "Form_ParkSetting2";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "平台设置(电脑需要插蓝色加密狗才能使用下列功能,无加密狗免费使用1个月,请联系供应商尽快获取蓝色加密狗)";
            this.TitleColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.Form_ParkSetting_Load);
            this.panel_Fill.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabControl4.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabControl5.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParkServer_DingZhi_JiaZhangChe_Time3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParkServer_DingZhi_JiaZhangChe_Time1)).EndInit();
            this.tabPage21.ResumeLayout(false);
            this.groupBox119.ResumeLayout(false);
            this.groupBox119.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParkServer_DingZhi_QinQingChe_Time)).EndInit();
            this.tabPage22.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_parkAddHour_maxValue)).EndInit();
            this.groupBox62.ResumeLayout(false);
            this.groupBox62.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_parkHour_MaxCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_parkHour_maxValue)).EndInit();
            this.groupBox63.ResumeLayout(false);
            this.groupBox63.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).EndInit();
            this.panel9.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou3_Port)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou2_Port)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou4_timeOut)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou9_Port)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou18_serverPort)).EndInit();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.tabPage16.ResumeLayout(false);
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.tabPage17.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.tabPage20.ResumeLayout(false);
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.groupBox35.PerformLayout();
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.tabPage23.ResumeLayout(false);
            this.groupBox40.ResumeLayout(false);
            this.groupBox40.PerformLayout();
            this.groupBox39.ResumeLayout(false);
            this.groupBox39.PerformLayout();
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            this.tabPage24.ResumeLayout(false);
            this.groupBox45.ResumeLayout(false);
            this.groupBox45.PerformLayout();
            this.groupBox43.ResumeLayout(false);
            this.groupBox43.PerformLayout();
            this.groupBox42.ResumeLayout(false);
            this.groupBox42.PerformLayout();
            this.groupBox41.ResumeLayout(false);
            this.groupBox41.PerformLayout();
            this.tabPage25.ResumeLayout(false);
            this.groupBox50.ResumeLayout(false);
            this.groupBox50.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou45_Port)).EndInit();
            this.groupBox49.ResumeLayout(false);
            this.groupBox49.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou44_Port2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou44_Port)).EndInit();
            this.groupBox48.ResumeLayout(false);
            this.groupBox48.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou43_Port)).EndInit();
            this.groupBox46.ResumeLayout(false);
            this.groupBox46.PerformLayout();
            this.tabPage26.ResumeLayout(false);
            this.groupBox51.ResumeLayout(false);
            this.groupBox51.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou28_mqttPort)).EndInit();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.tabPage27.ResumeLayout(false);
            this.groupBox56.ResumeLayout(false);
            this.groupBox56.PerformLayout();
            this.groupBox54.ResumeLayout(false);
            this.groupBox54.PerformLayout();
            this.groupBox52.ResumeLayout(false);
            this.groupBox52.PerformLayout();
            this.tabPage29.ResumeLayout(false);
            this.groupBox60.ResumeLayout(false);
            this.groupBox60.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou54_port)).EndInit();
            this.groupBox59.ResumeLayout(false);
            this.groupBox59.PerformLayout();
            this.groupBox58.ResumeLayout(false);
            this.groupBox58.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou52_serverPort)).EndInit();
            this.groupBox57.ResumeLayout(false);
            this.groupBox57.PerformLayout();
            this.tabPage30.ResumeLayout(false);
            this.groupBox66.ResumeLayout(false);
            this.groupBox66.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou58_port)).EndInit();
            this.groupBox65.ResumeLayout(false);
            this.groupBox65.PerformLayout();
            this.groupBox61.ResumeLayout(false);
            this.groupBox61.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_JieKou8_Port)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkCameraVideoTime)).EndInit();
            this.tabPage18.ResumeLayout(false);
            this.groupBox44.ResumeLayout(false);
            this.groupBox44.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By8Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By7Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By6Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By5Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By4Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By3Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By2Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By1Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211MaxBalance)).EndInit();
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_DorveVanTime)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_LimitUserAddPlate_Count)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox53.ResumeLayout(false);
            this.groupBox53.PerformLayout();
            this.tabPage28.ResumeLayout(false);
            this.groupBox64.ResumeLayout(false);
            this.groupBox64.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_tempCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_tempHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_tempDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_fixCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_fixMonth)).EndInit();
            this.groupBox55.ResumeLayout(false);
            this.groupBox55.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_JieKou49_parkMins)).EndInit();
            this.tabPage100.ResumeLayout(false);
            this.groupBox47.ResumeLayout(false);
            this.groupBox47.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.tabPage31.ResumeLayout(false);
            this.groupBox69.ResumeLayout(false);
            this.groupBox69.PerformLayout();
            this.groupBox68.ResumeLayout(false);
            this.groupBox68.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou60_ServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou60_ComputerPort)).EndInit();
            this.groupBox67.ResumeLayout(false);
            this.groupBox67.PerformLayout();
            this.tabPage32.ResumeLayout(false);
            this.groupBox73.ResumeLayout(false);
            this.groupBox73.PerformLayout();
            this.groupBox72.ResumeLayout(false);
            this.groupBox72.PerformLayout();
            this.groupBox71.ResumeLayout(false);
            this.groupBox71.PerformLayout();
            this.groupBox70.ResumeLayout(false);
            this.groupBox70.PerformLayout();
            this.tabPage33.ResumeLayout(false);
            this.groupBox77.ResumeLayout(false);
            this.groupBox77.PerformLayout();
            this.groupBox76.ResumeLayout(false);
            this.groupBox76.PerformLayout();
            this.groupBox75.ResumeLayout(false);
            this.groupBox75.PerformLayout();
            this.groupBox74.ResumeLayout(false);
            this.groupBox74.PerformLayout();
            this.tabPage34.ResumeLayout(false);
            this.groupBox81.ResumeLayout(false);
            this.groupBox81.PerformLayout();
            this.groupBox80.ResumeLayout(false);
            this.groupBox80.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou72_freeTime)).EndInit();
            this.groupBox79.ResumeLayout(false);
            this.groupBox79.PerformLayout();
            this.groupBox78.ResumeLayout(false);
            this.groupBox78.PerformLayout();
            this.tabPage35.ResumeLayout(false);
            this.groupBox84.ResumeLayout(false);
            this.groupBox84.PerformLayout();
            this.groupBox83.ResumeLayout(false);
            this.groupBox83.PerformLayout();
            this.groupBox82.ResumeLayout(false);
            this.groupBox82.PerformLayout();
            this.tabPage36.ResumeLayout(false);
            this.groupBox85.ResumeLayout(false);
            this.groupBox85.PerformLayout();
            this.tabPage37.ResumeLayout(false);
            this.groupBox92.ResumeLayout(false);
            this.groupBox92.PerformLayout();
            this.groupBox91.ResumeLayout(false);
            this.groupBox91.PerformLayout();
            this.groupBox89.ResumeLayout(false);
            this.groupBox89.PerformLayout();
            this.groupBox88.ResumeLayout(false);
            this.groupBox88.PerformLayout();
            this.tabPage101.ResumeLayout(false);
            this.groupBox86.ResumeLayout(false);
            this.groupBox86.PerformLayout();
            this.groupBox90.ResumeLayout(false);
            this.groupBox90.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou77_CurrNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou77_number)).EndInit();
            this.tabPage19.ResumeLayout(false);
            this.groupBox94.ResumeLayout(false);
            this.groupBox94.PerformLayout();
            this.groupBox93.ResumeLayout(false);
            this.groupBox93.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou83_serverPort)).EndInit();
            this.tabPage38.ResumeLayout(false);
            this.groupBox87.ResumeLayout(false);
            this.groupBox87.PerformLayout();
            this.tabPage39.ResumeLayout(false);
            this.groupBox97.ResumeLayout(false);
            this.groupBox97.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou87_port)).EndInit();
            this.groupBox96.ResumeLayout(false);
            this.groupBox96.PerformLayout();
            this.groupBox95.ResumeLayout(false);
            this.groupBox95.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou85_nightCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou85_dayCount)).EndInit();
            this.tabPage40.ResumeLayout(false);
            this.groupBox100.ResumeLayout(false);
            this.groupBox100.PerformLayout();
            this.groupBox99.ResumeLayout(false);
            this.groupBox99.PerformLayout();
            this.groupBox98.ResumeLayout(false);
            this.groupBox98.PerformLayout();
            this.tabPage41.ResumeLayout(false);
            this.groupBox104.ResumeLayout(false);
            this.groupBox104.PerformLayout();
            this.groupBox103.ResumeLayout(false);
            this.groupBox103.PerformLayout();
            this.groupBox101.ResumeLayout(false);
            this.groupBox101.PerformLayout();
            this.tabPage42.ResumeLayout(false);
            this.groupBox109.ResumeLayout(false);
            this.groupBox109.PerformLayout();
            this.groupBox102.ResumeLayout(false);
            this.groupBox102.PerformLayout();
            this.tabPage43.ResumeLayout(false);
            this.groupBox108.ResumeLayout(false);
            this.groupBox108.PerformLayout();
            this.groupBox107.ResumeLayout(false);
            this.groupBox107.PerformLayout();
            this.groupBox106.ResumeLayout(false);
            this.groupBox106.PerformLayout();
            this.groupBox105.ResumeLayout(false);
            this.groupBox105.PerformLayout();
            this.tabPage44.ResumeLayout(false);
            this.groupBox112.ResumeLayout(false);
            this.groupBox112.PerformLayout();
            this.groupBox111.ResumeLayout(false);
            this.groupBox111.PerformLayout();
            this.groupBox110.ResumeLayout(false);
            this.groupBox110.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou100_computerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou100_serverPort)).EndInit();
            this.tabPage45.ResumeLayout(false);
            this.groupBox116.ResumeLayout(false);
            this.groupBox116.PerformLayout();
            this.groupBox115.ResumeLayout(false);
            this.groupBox115.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou105_serverPort)).EndInit();
            this.groupBox114.ResumeLayout(false);
            this.groupBox114.PerformLayout();
            this.groupBox113.ResumeLayout(false);
            this.groupBox113.PerformLayout();
            this.tabPage46.ResumeLayout(false);
            this.groupBox118.ResumeLayout(false);
            this.groupBox118.PerformLayout();
            this.groupBox117.ResumeLayout(false);
            this.groupBox117.PerformLayout();
            this.tabPage47.ResumeLayout(false);
            this.groupBox121.ResumeLayout(false);
            this.groupBox121.PerformLayout();
            this.groupBox120.ResumeLayout(false);
            this.groupBox120.PerformLayout();
            this.tabPage48.ResumeLayout(false);
            this.groupBox124.ResumeLayout(false);
            this.groupBox124.PerformLayout();
            this.groupBox123.ResumeLayout(false);
            this.groupBox123.PerformLayout();
            this.groupBox122.ResumeLayout(false);
            this.groupBox122.PerformLayout();
            this.tabPage49.ResumeLayout(false);
            this.groupBox127.ResumeLayout(false);
            this.groupBox127.PerformLayout();
            this.groupBox126.ResumeLayout(false);
            this.groupBox126.PerformLayout();
            this.groupBox125.ResumeLayout(false);
            this.groupBox125.PerformLayout();
            this.tabPage50.ResumeLayout(false);
            this.groupBox130.ResumeLayout(false);
            this.groupBox130.PerformLayout();
            this.groupBox129.ResumeLayout(false);
            this.groupBox129.PerformLayout();
            this.groupBox128.ResumeLayout(false);
            this.groupBox128.PerformLayout();
            this.tabPage51.ResumeLayout(false);
            this.groupBox131.ResumeLayout(false);
            this.groupBox131.PerformLayout();
            this.tabPage52.ResumeLayout(false);
            this.groupBox133.ResumeLayout(false);
            this.groupBox133.PerformLayout();
            this.groupBox132.ResumeLayout(false);
            this.groupBox132.PerformLayout();
            this.tabPage53.ResumeLayout(false);
            this.groupBox135.ResumeLayout(false);
            this.groupBox135.PerformLayout();
            this.groupBox134.ResumeLayout(false);
            this.groupBox134.PerformLayout();
            this.tabPage54.ResumeLayout(false);
            this.groupBox137.ResumeLayout(false);
            this.groupBox137.PerformLayout();
            this.groupBox136.ResumeLayout(false);
            this.groupBox136.PerformLayout();
            this.tabPage55.ResumeLayout(false);
            this.groupBox140.ResumeLayout(false);
            this.groupBox140.PerformLayout();
            this.groupBox139.ResumeLayout(false);
            this.groupBox139.PerformLayout();
            this.groupBox138.ResumeLayout(false);
            this.groupBox138.PerformLayout();
            this.tabPage56.ResumeLayout(false);
            this.groupBox143.ResumeLayout(false);
            this.groupBox143.PerformLayout();
            this.groupBox142.ResumeLayout(false);
            this.groupBox142.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_JieKou131_port)).EndInit();
            this.groupBox141.ResumeLayout(false);
            this.groupBox141.PerformLayout();
            this.tabPage57.ResumeLayout(false);
            this.groupBox146.ResumeLayout(false);
            this.groupBox146.PerformLayout();
            this.groupBox145.ResumeLayout(false);
            this.groupBox145.PerformLayout();
            this.groupBox144.ResumeLayout(false);
            this.groupBox144.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
