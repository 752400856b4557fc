namespace Park_manage.park.netPay
{
    partial class Form_NetPay
    {
        private void InitializeComponentPart4()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();

            this.repositoryItemButtonEdit3.AutoHeight = false;
            serializableAppearanceObject6.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject6.Options.UseBackColor = true;
            serializableAppearanceObject6.Options.UseFont = true;
            serializableAppearanceObject6.Options.UseTextOptions = true;
            serializableAppearanceObject6.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject6.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            serializableAppearanceObject7.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject7.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject7.Options.UseBackColor = true;
            serializableAppearanceObject7.Options.UseFont = true;
            serializableAppearanceObject7.Options.UseForeColor = true;
            serializableAppearanceObject8.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject8.Options.UseBackColor = true;
            serializableAppearanceObject8.Options.UseFont = true;
            serializableAppearanceObject10.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject10.Options.UseBackColor = true;
            serializableAppearanceObject10.Options.UseFont = true;
            serializableAppearanceObject11.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject11.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject11.Options.UseBackColor = true;
            serializableAppearanceObject11.Options.UseFont = true;
            serializableAppearanceObject11.Options.UseForeColor = true;
            serializableAppearanceObject12.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject12.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject12.Options.UseBackColor = true;
            serializableAppearanceObject12.Options.UseFont = true;
            serializableAppearanceObject12.Options.UseForeColor = true;
            serializableAppearanceObject13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject13.Options.UseFont = true;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "分配权限", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, serializableAppearanceObject9, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "修改", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, serializableAppearanceObject13, "", null, null, true)});
            this.repositoryItemButtonEdit3.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit3.LookAndFeel.SkinName = "Office 2007 Blue";
            this.repositoryItemButtonEdit3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            this.repositoryItemButtonEdit3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.textBox_ETC5_appId);
            this.tabPage15.Controls.Add(this.label73);
            this.tabPage15.Controls.Add(this.checkBox_ETC5_Open);
            this.tabPage15.Controls.Add(this.textBox_ETC5_sub_merchant_no);
            this.tabPage15.Controls.Add(this.label75);
            this.tabPage15.Controls.Add(this.textBox_ETC5_httpUrl);
            this.tabPage15.Controls.Add(this.label76);
            this.tabPage15.Location = new System.Drawing.Point(4, 68);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(1247, 465);
            this.tabPage15.TabIndex = 14;
            this.tabPage15.Text = "ETC-山东信联无感支付";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // textBox_ETC5_appId
            // 
            this.textBox_ETC5_appId.Location = new System.Drawing.Point(288, 169);
            this.textBox_ETC5_appId.Name = "textBox_ETC5_appId";
            this.textBox_ETC5_appId.Size = new System.Drawing.Size(625, 34);
            this.textBox_ETC5_appId.TabIndex = 42;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label73.Location = new System.Drawing.Point(175, 174);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(69, 25);
            this.label73.TabIndex = 41;
            this.label73.Text = "APPID";
            // 
            // checkBox_ETC5_Open
            // 
            this.checkBox_ETC5_Open.AutoSize = true;
            this.checkBox_ETC5_Open.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ETC5_Open.Location = new System.Drawing.Point(180, 241);
            this.checkBox_ETC5_Open.Name = "checkBox_ETC5_Open";
            this.checkBox_ETC5_Open.Size = new System.Drawing.Size(209, 31);
            this.checkBox_ETC5_Open.TabIndex = 40;
            this.checkBox_ETC5_Open.Text = "是否启用此ETC支付";
            this.checkBox_ETC5_Open.UseVisualStyleBackColor = true;
            this.checkBox_ETC5_Open.CheckedChanged += new System.EventHandler(this.checkBox_ETC5_Open_CheckedChanged);
            // 
            // textBox_ETC5_sub_merchant_no
            // 
            this.textBox_ETC5_sub_merchant_no.Location = new System.Drawing.Point(288, 105);
            this.textBox_ETC5_sub_merchant_no.Name = "textBox_ETC5_sub_merchant_no";
            this.textBox_ETC5_sub_merchant_no.Size = new System.Drawing.Size(625, 34);
            this.textBox_ETC5_sub_merchant_no.TabIndex = 35;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label75.Location = new System.Drawing.Point(175, 110);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(88, 25);
            this.label75.TabIndex = 34;
            this.label75.Text = "子商户号";
            // 
            // textBox_ETC5_httpUrl
            // 
            this.textBox_ETC5_httpUrl.Location = new System.Drawing.Point(288, 46);
            this.textBox_ETC5_httpUrl.Name = "textBox_ETC5_httpUrl";
            this.textBox_ETC5_httpUrl.Size = new System.Drawing.Size(625, 34);
            this.textBox_ETC5_httpUrl.TabIndex = 33;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label76.Location = new System.Drawing.Point(175, 51);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(107, 25);
            this.label76.TabIndex = 32;
            this.label76.Text = "服务器地址";
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.textBox_ETC6_appId);
            this.tabPage16.Controls.Add(this.label80);
            this.tabPage16.Controls.Add(this.textBox_ETC6_passWord);
            this.tabPage16.Controls.Add(this.label79);
            this.tabPage16.Controls.Add(this.textBox_ETC6_userName);
            this.tabPage16.Controls.Add(this.label78);
            this.tabPage16.Controls.Add(this.textBox_ETC6_httpUrl);
            this.tabPage16.Controls.Add(this.label77);
            this.tabPage16.Controls.Add(this.panel4);
            this.tabPage16.Controls.Add(this.gridControl4);
            this.tabPage16.Location = new System.Drawing.Point(4, 68);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(1247, 465);
            this.tabPage16.TabIndex = 15;
            this.tabPage16.Text = "ETC-易泊时捷";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // textBox_ETC6_appId
            // 
            this.textBox_ETC6_appId.Location = new System.Drawing.Point(826, 138);
            this.textBox_ETC6_appId.Name = "textBox_ETC6_appId";
            this.textBox_ETC6_appId.Size = new System.Drawing.Size(377, 34);
            this.textBox_ETC6_appId.TabIndex = 112;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label80.Location = new System.Drawing.Point(713, 143);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(69, 25);
            this.label80.TabIndex = 111;
            this.label80.Text = "APPID";
            // 
            // textBox_ETC6_passWord
            // 
            this.textBox_ETC6_passWord.Location = new System.Drawing.Point(826, 98);
            this.textBox_ETC6_passWord.Name = "textBox_ETC6_passWord";
            this.textBox_ETC6_passWord.Size = new System.Drawing.Size(377, 34);
            this.textBox_ETC6_passWord.TabIndex = 110;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label79.Location = new System.Drawing.Point(713, 103);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(50, 25);
            this.label79.TabIndex = 109;
            this.label79.Text = "密码";
            // 
            // textBox_ETC6_userName
            // 
            this.textBox_ETC6_userName.Location = new System.Drawing.Point(826, 58);
            this.textBox_ETC6_userName.Name = "textBox_ETC6_userName";
            this.textBox_ETC6_userName.Size = new System.Drawing.Size(377, 34);
            this.textBox_ETC6_userName.TabIndex = 108;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label78.Location = new System.Drawing.Point(713, 63);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(69, 25);
            this.label78.TabIndex = 107;
            this.label78.Text = "用户名";
            // 
            // textBox_ETC6_httpUrl
            // 
            this.textBox_ETC6_httpUrl.Location = new System.Drawing.Point(826, 18);
            this.textBox_ETC6_httpUrl.Name = "textBox_ETC6_httpUrl";
            this.textBox_ETC6_httpUrl.Size = new System.Drawing.Size(377, 34);
            this.textBox_ETC6_httpUrl.TabIndex = 106;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label77.Location = new System.Drawing.Point(713, 23);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(88, 25);
            this.label77.TabIndex = 105;
            this.label77.Text = "接口地址";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.checkBox_ETC6_Open);
            this.panel4.Controls.Add(this.skinButton3);
            this.panel4.Location = new System.Drawing.Point(18, 313);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(348, 57);
            this.panel4.TabIndex = 104;
            // 
            // checkBox_ETC6_Open
            // 
            this.checkBox_ETC6_Open.AutoSize = true;
            this.checkBox_ETC6_Open.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ETC6_Open.Location = new System.Drawing.Point(123, 12);
            this.checkBox_ETC6_Open.Name = "checkBox_ETC6_Open";
            this.checkBox_ETC6_Open.Size = new System.Drawing.Size(209, 31);
            this.checkBox_ETC6_Open.TabIndex = 33;
            this.checkBox_ETC6_Open.Text = "是否启用此ETC支付";
            this.checkBox_ETC6_Open.UseVisualStyleBackColor = true;
            this.checkBox_ETC6_Open.CheckedChanged += new System.EventHandler(this.checkBox_ETC6_Open_CheckedChanged);
            // 
            // skinButton3
            // 
            this.skinButton3.BackColor = System.Drawing.Color.Transparent;
            this.skinButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton3.Create = true;
            this.skinButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton3.DownBack = null;
            this.skinButton3.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinButton3.ForeColor = System.Drawing.Color.White;
            this.skinButton3.IsDrawGlass = false;
            this.skinButton3.Location = new System.Drawing.Point(8, 6);
            this.skinButton3.MouseBack = null;
            this.skinButton3.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton3.Name = "skinButton3";
            this.skinButton3.NormlBack = null;
            this.skinButton3.Size = new System.Drawing.Size(98, 43);
            this.skinButton3.TabIndex = 14;
            this.skinButton3.Text = "修改";
            this.skinButton3.UseVisualStyleBackColor = true;
            this.skinButton3.Click += new System.EventHandler(this.skinButton3_Click);
            // 
            // gridControl4
            // 
            this.gridControl4.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridControl4.Location = new System.Drawing.Point(28, 18);
            this.gridControl4.LookAndFeel.SkinName = "Office 2007 Blue";
            this.gridControl4.MainView = this.gridView4;
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit4});
            this.gridControl4.Size = new System.Drawing.Size(662, 289);
            this.gridControl4.TabIndex = 103;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            // 
            // gridView4
            // 
            this.gridView4.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView4.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView4.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView4.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView4.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView4.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView4.Appearance.Row.Options.UseFont = true;
            this.gridView4.Appearance.Row.Options.UseTextOptions = true;
            this.gridView4.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView4.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView4.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView4.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18});
            this.gridView4.GridControl = this.gridControl4;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView4.OptionsCustomization.AllowFilter = false;
            this.gridView4.OptionsMenu.EnableColumnMenu = false;
            this.gridView4.OptionsMenu.EnableFooterMenu = false;
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsSelection.MultiSelect = true;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "编号";
            this.gridColumn16.FieldName = "id";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "车道名称";
            this.gridColumn17.FieldName = "cName";
            this.gridColumn17.MinWidth = 100;
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowEdit = false;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 0;
            this.gridColumn17.Width = 100;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "通道编码\t";
            this.gridColumn18.FieldName = "third_str1";
            this.gridColumn18.MinWidth = 100;
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 1;
            this.gridColumn18.Width = 100;
            // 
            // repositoryItemButtonEdit4
            // 
            this.repositoryItemButtonEdit4.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit4.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit4.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit4.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit4.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit4.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit4.AppearanceReadOnly.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit4.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemButtonEdit4.AutoHeight = false;
            serializableAppearanceObject14.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject14.Options.UseBackColor = true;
            serializableAppearanceObject14.Options.UseFont = true;
            serializableAppearanceObject14.Options.UseTextOptions = true;
            serializableAppearanceObject14.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject14.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            serializableAppearanceObject15.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject15.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject15.Options.UseBackColor = true;
            serializableAppearanceObject15.Options.UseFont = true;
            serializableAppearanceObject15.Options.UseForeColor = true;
            serializableAppearanceObject16.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject16.Options.UseBackColor = true;
            serializableAppearanceObject16.Options.UseFont = true;
            serializableAppearanceObject18.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject18.Options.UseBackColor = true;
            serializableAppearanceObject18.Options.UseFont = true;
            serializableAppearanceObject19.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject19.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject19.Options.UseBackColor = true;
            serializableAppearanceObject19.Options.UseFont = true;
            serializableAppearanceObject19.Options.UseForeColor = true;
            serializableAppearanceObject20.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject20.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject20.Options.UseBackColor = true;
            serializableAppearanceObject20.Options.UseFont = true;
            serializableAppearanceObject20.Options.UseForeColor = true;
            serializableAppearanceObject21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject21.Options.UseFont = true;
            this.repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "分配权限", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, serializableAppearanceObject17, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "修改", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, serializableAppearanceObject21, "", null, null, true)});
            this.repositoryItemButtonEdit4.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit4.LookAndFeel.SkinName = "Office 2007 Blue";
            this.repositoryItemButtonEdit4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            this.repositoryItemButtonEdit4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            //
            // tabPage7
            //
            this.tabPage7.Controls.Add(this.groupBox7);
            this.tabPage7.Controls.Add(this.checkBox_TZHYun_IsOpen);
            this.tabPage7.Controls.Add(this.TZHYun_SecretKey);
            this.tabPage7.Controls.Add(this.label35);
            this.tabPage7.Controls.Add(this.TZHYun_ParkNumber);
            this.tabPage7.Controls.Add(this.label36);
            this.tabPage7.Controls.Add(this.TZHYun_Port);
            this.tabPage7.Controls.Add(this.label37);
            this.tabPage7.Controls.Add(this.TZHYun_IPAddress);
            this.tabPage7.Controls.Add(this.label38);
            this.tabPage7.Location = new System.Drawing.Point(4, 68);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1247, 465);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "TZH平台";
            this.tabPage7.UseVisualStyleBackColor = true;
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.checkBox_TZHYun_IsOpenAutoPay);
            this.groupBox7.Controls.Add(this.checkBox_TZHYun_IsOpenBarCode);
            this.groupBox7.Controls.Add(this.checkBox_TZHYun_IsOpenQrCode);
            this.groupBox7.Location = new System.Drawing.Point(81, 185);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(660, 76);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "可开通的支付类型";
            //
            // checkBox_TZHYun_IsOpenAutoPay
            //
            this.checkBox_TZHYun_IsOpenAutoPay.AutoSize = true;
            this.checkBox_TZHYun_IsOpenAutoPay.Location = new System.Drawing.Point(355, 33);
            this.checkBox_TZHYun_IsOpenAutoPay.Name = "checkBox_TZHYun_IsOpenAutoPay";
            this.checkBox_TZHYun_IsOpenAutoPay.Size = new System.Drawing.Size(114, 31);
            this.checkBox_TZHYun_IsOpenAutoPay.TabIndex = 18;
            this.checkBox_TZHYun_IsOpenAutoPay.Text = "无感支付";
            this.checkBox_TZHYun_IsOpenAutoPay.UseVisualStyleBackColor = true;
            //
            // checkBox_TZHYun_IsOpenBarCode
            //
            this.checkBox_TZHYun_IsOpenBarCode.AutoSize = true;
            this.checkBox_TZHYun_IsOpenBarCode.Location = new System.Drawing.Point(193, 33);
            this.checkBox_TZHYun_IsOpenBarCode.Name = "checkBox_TZHYun_IsOpenBarCode";
            this.checkBox_TZHYun_IsOpenBarCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_TZHYun_IsOpenBarCode.TabIndex = 17;
            this.checkBox_TZHYun_IsOpenBarCode.Text = "扫码枪支付";
            this.checkBox_TZHYun_IsOpenBarCode.UseVisualStyleBackColor = true;
            //
            // checkBox_TZHYun_IsOpenQrCode
            //
            this.checkBox_TZHYun_IsOpenQrCode.AutoSize = true;
            this.checkBox_TZHYun_IsOpenQrCode.Checked = true;
            this.checkBox_TZHYun_IsOpenQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_TZHYun_IsOpenQrCode.Enabled = false;
            this.checkBox_TZHYun_IsOpenQrCode.Location = new System.Drawing.Point(33, 33);
            this.checkBox_TZHYun_IsOpenQrCode.Name = "checkBox_TZHYun_IsOpenQrCode";
            this.checkBox_TZHYun_IsOpenQrCode.Size = new System.Drawing.Size(134, 31);
            this.checkBox_TZHYun_IsOpenQrCode.TabIndex = 16;
            this.checkBox_TZHYun_IsOpenQrCode.Text = "二维码支付";
            this.checkBox_TZHYun_IsOpenQrCode.UseVisualStyleBackColor = true;
            //
            // checkBox_TZHYun_IsOpen
            //
            this.checkBox_TZHYun_IsOpen.AutoSize = true;
            this.checkBox_TZHYun_IsOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_TZHYun_IsOpen.Location = new System.Drawing.Point(81, 148);
            this.checkBox_TZHYun_IsOpen.Name = "checkBox_TZHYun_IsOpen";
            this.checkBox_TZHYun_IsOpen.Size = new System.Drawing.Size(428, 31);
            this.checkBox_TZHYun_IsOpen.TabIndex = 22;
            this.checkBox_TZHYun_IsOpen.Text = "是否启用此支付(每个车场仅能启用一种支付)";
            this.checkBox_TZHYun_IsOpen.UseVisualStyleBackColor = true;
            this.checkBox_TZHYun_IsOpen.CheckedChanged += new System.EventHandler(this.checkBox_TZHYun_IsOpen_CheckedChanged);
            //
            // TZHYun_SecretKey
            //
            this.TZHYun_SecretKey.Location = new System.Drawing.Point(595, 85);
            this.TZHYun_SecretKey.Name = "TZHYun_SecretKey";
            this.TZHYun_SecretKey.Size = new System.Drawing.Size(219, 34);
            this.TZHYun_SecretKey.TabIndex = 20;
            //
            // label35
            //
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label35.Location = new System.Drawing.Point(482, 90);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(88, 25);
            this.label35.TabIndex = 19;
            this.label35.Text = "接口秘钥";
            //
            // TZHYun_ParkNumber
            //
            this.TZHYun_ParkNumber.Location = new System.Drawing.Point(595, 26);
            this.TZHYun_ParkNumber.Name = "TZHYun_ParkNumber";
            this.TZHYun_ParkNumber.Size = new System.Drawing.Size(219, 34);
            this.TZHYun_ParkNumber.TabIndex = 18;
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label36.Location = new System.Drawing.Point(482, 31);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(88, 25);
            this.label36.TabIndex = 17;
            this.label36.Text = "车场编号";
            //
            // TZHYun_Port
            //
            this.TZHYun_Port.Location = new System.Drawing.Point(189, 86);
            this.TZHYun_Port.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.TZHYun_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TZHYun_Port.Name = "TZHYun_Port";
            this.TZHYun_Port.Size = new System.Drawing.Size(219, 34);
            this.TZHYun_Port.TabIndex = 16;
            this.TZHYun_Port.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            //
            // label37
            //
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label37.Location = new System.Drawing.Point(76, 90);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(107, 25);
            this.label37.TabIndex = 15;
            this.label37.Text = "服务器端口";
            //
            // TZHYun_IPAddress
            //
            this.TZHYun_IPAddress.Location = new System.Drawing.Point(189, 26);
            this.TZHYun_IPAddress.Name = "TZHYun_IPAddress";
            this.TZHYun_IPAddress.Size = new System.Drawing.Size(219, 34);
            this.TZHYun_IPAddress.TabIndex = 14;
            this.TZHYun_IPAddress.Text = "192.168.1.130";
            //
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label38.Location = new System.Drawing.Point(76, 31);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(87, 25);
            this.label38.TabIndex = 13;
            this.label38.Text = "服务器IP";
            //
            // tabPage17
            //
            this.tabPage17.Controls.Add(this.groupBox13);
            this.tabPage17.Controls.Add(this.groupBox10);
            this.tabPage17.Location = new System.Drawing.Point(4, 68);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(1247, 465);
            this.tabPage17.TabIndex = 16;
            this.tabPage17.Text = "其他功能";
            this.tabPage17.UseVisualStyleBackColor = true;
            //
            // groupBox13
            //
            this.groupBox13.Controls.Add(this.textBox_JaldeVia_Oss_accessKeySecret);
            this.groupBox13.Controls.Add(this.label99);
            this.groupBox13.Controls.Add(this.textBox_JaldeVia_Oss_accessKeyId);
            this.groupBox13.Controls.Add(this.label100);
            this.groupBox13.Controls.Add(this.textBox_JaldeVia_Oss_bucketName);
            this.groupBox13.Controls.Add(this.label98);
            this.groupBox13.Controls.Add(this.checkBox_JaldeVia_OssOpen);
            this.groupBox13.Controls.Add(this.textBox_JaldeVia_Oss_endpoint);
            this.groupBox13.Controls.Add(this.label97);
            this.groupBox13.Location = new System.Drawing.Point(38, 183);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(1105, 185);
            this.groupBox13.TabIndex = 112;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "阿里云OSS参数设置（仅限WBY平台或YBY平台）";
            //
            // textBox_JaldeVia_Oss_accessKeySecret
            //
            this.textBox_JaldeVia_Oss_accessKeySecret.Location = new System.Drawing.Point(688, 130);
            this.textBox_JaldeVia_Oss_accessKeySecret.Name = "textBox_JaldeVia_Oss_accessKeySecret";
            this.textBox_JaldeVia_Oss_accessKeySecret.Size = new System.Drawing.Size(387, 34);
            this.textBox_JaldeVia_Oss_accessKeySecret.TabIndex = 111;
            //
            // label99
            //
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label99.Location = new System.Drawing.Point(502, 135);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(162, 25);
            this.label99.TabIndex = 110;
            this.label99.Text = "accessKeySecret";
            //
            // textBox_JaldeVia_Oss_accessKeyId
            //
            this.textBox_JaldeVia_Oss_accessKeyId.Location = new System.Drawing.Point(153, 130);
            this.textBox_JaldeVia_Oss_accessKeyId.Name = "textBox_JaldeVia_Oss_accessKeyId";
            this.textBox_JaldeVia_Oss_accessKeyId.Size = new System.Drawing.Size(312, 34);
            this.textBox_JaldeVia_Oss_accessKeyId.TabIndex = 109;
            //
            // label100
            //
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label100.Location = new System.Drawing.Point(9, 135);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(123, 25);
            this.label100.TabIndex = 108;
            this.label100.Text = "accessKeyId";
            //
            // textBox_JaldeVia_Oss_bucketName
            //
            this.textBox_JaldeVia_Oss_bucketName.Location = new System.Drawing.Point(646, 84);
            this.textBox_JaldeVia_Oss_bucketName.Name = "textBox_JaldeVia_Oss_bucketName";
            this.textBox_JaldeVia_Oss_bucketName.Size = new System.Drawing.Size(429, 34);
            this.textBox_JaldeVia_Oss_bucketName.TabIndex = 107;
            //
            // label98
            //
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label98.Location = new System.Drawing.Point(502, 89);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(129, 25);
            this.label98.TabIndex = 106;
            this.label98.Text = "bucketName";
            //
            // checkBox_JaldeVia_OssOpen
            //
            this.checkBox_JaldeVia_OssOpen.AutoSize = true;
            this.checkBox_JaldeVia_OssOpen.ForeColor = System.Drawing.Color.Black;
            this.checkBox_JaldeVia_OssOpen.Location = new System.Drawing.Point(13, 46);
            this.checkBox_JaldeVia_OssOpen.Name = "checkBox_JaldeVia_OssOpen";
            this.checkBox_JaldeVia_OssOpen.Size = new System.Drawing.Size(325, 31);
            this.checkBox_JaldeVia_OssOpen.TabIndex = 105;
            this.checkBox_JaldeVia_OssOpen.Text = "是否使用所填的oss参数上传图片";
            this.checkBox_JaldeVia_OssOpen.UseVisualStyleBackColor = true;
            //
            // textBox_JaldeVia_Oss_endpoint
            //
            this.textBox_JaldeVia_Oss_endpoint.Location = new System.Drawing.Point(119, 84);
            this.textBox_JaldeVia_Oss_endpoint.Name = "textBox_JaldeVia_Oss_endpoint";
            this.textBox_JaldeVia_Oss_endpoint.Size = new System.Drawing.Size(346, 34);
            this.textBox_JaldeVia_Oss_endpoint.TabIndex = 104;
            //
            // label97
            //
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label97.Location = new System.Drawing.Point(9, 89);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(95, 25);
            this.label97.TabIndex = 103;
            this.label97.Text = "endpoint";
            //
            // groupBox10
            //
            this.groupBox10.Controls.Add(this.checkBox_JaldeVia_checkOpenGate);
            this.groupBox10.Controls.Add(this.textBox_JaldeVia_HttpUrl_checkOpenGate);
            this.groupBox10.Controls.Add(this.label69);
            this.groupBox10.Location = new System.Drawing.Point(38, 24);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(879, 142);
            this.groupBox10.TabIndex = 111;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "自主对接开闸请求(普通用户不用打钩)";
            //
            // checkBox_JaldeVia_checkOpenGate
            //
            this.checkBox_JaldeVia_checkOpenGate.AutoSize = true;
            this.checkBox_JaldeVia_checkOpenGate.ForeColor = System.Drawing.Color.Black;
            this.checkBox_JaldeVia_checkOpenGate.Location = new System.Drawing.Point(13, 46);
            this.checkBox_JaldeVia_checkOpenGate.Name = "checkBox_JaldeVia_checkOpenGate";
            this.checkBox_JaldeVia_checkOpenGate.Size = new System.Drawing.Size(254, 31);
            this.checkBox_JaldeVia_checkOpenGate.TabIndex = 105;
            this.checkBox_JaldeVia_checkOpenGate.Text = "是否进出时请求是否开闸";
            this.checkBox_JaldeVia_checkOpenGate.UseVisualStyleBackColor = true;
            //
            // textBox_JaldeVia_HttpUrl_checkOpenGate
            //
            this.textBox_JaldeVia_HttpUrl_checkOpenGate.Location = new System.Drawing.Point(162, 84);
            this.textBox_JaldeVia_HttpUrl_checkOpenGate.Name = "textBox_JaldeVia_HttpUrl_checkOpenGate";
            this.textBox_JaldeVia_HttpUrl_checkOpenGate.Size = new System.Drawing.Size(672, 34);
            this.textBox_JaldeVia_HttpUrl_checkOpenGate.TabIndex = 104;
            //
            // label69
            //
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label69.Location = new System.Drawing.Point(9, 89);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(126, 25);
            this.label69.TabIndex = 103;
            this.label69.Text = "请求开闸地址";
            //
            // panel_bottom
            //
            this.panel_bottom.Controls.Add(this.btn_cancel);
            this.panel_bottom.Controls.Add(this.btn_save);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(4, 616);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(1255, 50);
            this.panel_bottom.TabIndex = 2;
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
            this.btn_cancel.Location = new System.Drawing.Point(1096, 3);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 11;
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
            this.btn_save.Location = new System.Drawing.Point(945, 3);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 10;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            //
            // checkBox_BLYun_SyncFalse
            //
            this.checkBox_BLYun_SyncFalse.AutoSize = true;
            this.checkBox_BLYun_SyncFalse.Location = new System.Drawing.Point(657, 293);
            this.checkBox_BLYun_SyncFalse.Name = "checkBox_BLYun_SyncFalse";
            this.checkBox_BLYun_SyncFalse.Size = new System.Drawing.Size(194, 31);
            this.checkBox_BLYun_SyncFalse.TabIndex = 75;
            this.checkBox_BLYun_SyncFalse.Text = "被扫同步处理支付";
            this.checkBox_BLYun_SyncFalse.UseVisualStyleBackColor = true;
            //
            // Form_NetPay
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.ClientSize = new System.Drawing.Size(1263, 670);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_NetPay";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "电子支付设置";
            this.TitleColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.Form_NetPay_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prepayFreeTime)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParkNetPay_ServerPort)).EndInit();
            this.tabPage19.ResumeLayout(false);
            this.tabPage19.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_JaldeVia_Port2)).EndInit();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_JaldeVia_Port)).EndInit();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.JTCYun_Port)).EndInit();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BSYun_Port)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_BLYun_bport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_BLYun_cport)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_PPYun_Port)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DravaLor_Port)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_prireLin_cport)).EndInit();
            this.tabPage18.ResumeLayout(false);
            this.tabPage18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_rrybYun_port)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.tabPage16.ResumeLayout(false);
            this.tabPage16.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TZHYun_Port)).EndInit();
            this.tabPage17.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
