/*
 * Sets layout, texts and event handlers for the voice volume and time-slot controls, the voice
 * text boxes, the vehicle-type grid and the camera LCD tabs.
 */
using CCWin;
using CCWin.SkinClass;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Park_manage.park.led
{
	public partial class Form_LED : Skin_DevExpress
	{
		/// <summary>
		/// All ten entrance and exit line-content boxes share one SelectedIndexChanged handler.
		/// </summary>
		private void InitializeComponentPart3()
		{
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
			this.label40.Text = "音量";
			this.label34.AutoSize = true;
			this.label34.Location = new Point(219, 118);
			this.label34.Name = "label34";
			this.label34.Size = new Size(31, 25);
			this.label34.TabIndex = 111;
			this.label34.Text = "至";
			this.dtp_EndDateHMS_Night.CustomFormat = "HH:mm:ss";
			this.dtp_EndDateHMS_Night.Font = new Font("微软雅黑", 11f);
			this.dtp_EndDateHMS_Night.Format = DateTimePickerFormat.Time;
			this.dtp_EndDateHMS_Night.Location = new Point(256, 115);
			this.dtp_EndDateHMS_Night.Name = "dtp_EndDateHMS_Night";
			this.dtp_EndDateHMS_Night.ShowUpDown = true;
			this.dtp_EndDateHMS_Night.Size = new Size(111, 32);
			this.dtp_EndDateHMS_Night.TabIndex = 110;
			this.dtp_EndDateHMS_Night.Value = new DateTime(2020, 6, 4, 23, 59, 59, 0);
			this.dtp_BeginDateHMS_Night.CustomFormat = "HH:mm:ss";
			this.dtp_BeginDateHMS_Night.Font = new Font("微软雅黑", 11f);
			this.dtp_BeginDateHMS_Night.Format = DateTimePickerFormat.Time;
			this.dtp_BeginDateHMS_Night.Location = new Point(102, 115);
			this.dtp_BeginDateHMS_Night.Name = "dtp_BeginDateHMS_Night";
			this.dtp_BeginDateHMS_Night.ShowUpDown = true;
			this.dtp_BeginDateHMS_Night.Size = new Size(111, 32);
			this.dtp_BeginDateHMS_Night.TabIndex = 109;
			this.dtp_BeginDateHMS_Night.Value = new DateTime(2020, 6, 4, 0, 0, 0, 0);
			this.label39.AutoSize = true;
			this.label39.Location = new Point(27, 118);
			this.label39.Name = "label39";
			this.label39.Size = new Size(69, 25);
			this.label39.TabIndex = 108;
			this.label39.Text = "夜间段";
			this.checkBox_ParkVoice_AutoVoiceSize.AutoSize = true;
			this.checkBox_ParkVoice_AutoVoiceSize.Location = new Point(31, 191);
			this.checkBox_ParkVoice_AutoVoiceSize.Name = "checkBox_ParkVoice_AutoVoiceSize";
			this.checkBox_ParkVoice_AutoVoiceSize.Size = new Size(243, 29);
			this.checkBox_ParkVoice_AutoVoiceSize.TabIndex = 107;
			this.checkBox_ParkVoice_AutoVoiceSize.Text = "是否按时段自动修改音量";
			this.checkBox_ParkVoice_AutoVoiceSize.UseVisualStyleBackColor = true;
			this.comboBox_ParkVoice_outSize.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_ParkVoice_outSize.FormattingEnabled = true;
			this.comboBox_ParkVoice_outSize.Items.AddRange(new object[]
			{
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9",
				"10",
				"静音"
			});
			this.comboBox_ParkVoice_outSize.Location = new Point(102, 153);
			this.comboBox_ParkVoice_outSize.Name = "comboBox_ParkVoice_outSize";
			this.comboBox_ParkVoice_outSize.Size = new Size(111, 32);
			this.comboBox_ParkVoice_outSize.TabIndex = 106;
			this.comboBox_ParkVoice_inSize.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_ParkVoice_inSize.FormattingEnabled = true;
			this.comboBox_ParkVoice_inSize.Items.AddRange(new object[]
			{
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9",
				"10",
				"静音"
			});
			this.comboBox_ParkVoice_inSize.Location = new Point(102, 77);
			this.comboBox_ParkVoice_inSize.Name = "comboBox_ParkVoice_inSize";
			this.comboBox_ParkVoice_inSize.Size = new Size(111, 32);
			this.comboBox_ParkVoice_inSize.TabIndex = 104;
			this.label33.AutoSize = true;
			this.label33.Location = new Point(27, 80);
			this.label33.Name = "label33";
			this.label33.Size = new Size(50, 25);
			this.label33.TabIndex = 103;
			this.label33.Text = "音量";
			this.label32.AutoSize = true;
			this.label32.Location = new Point(219, 42);
			this.label32.Name = "label32";
			this.label32.Size = new Size(31, 25);
			this.label32.TabIndex = 102;
			this.label32.Text = "至";
			this.dtp_EndDateHMS_Day.CustomFormat = "HH:mm:ss";
			this.dtp_EndDateHMS_Day.Font = new Font("微软雅黑", 11f);
			this.dtp_EndDateHMS_Day.Format = DateTimePickerFormat.Time;
			this.dtp_EndDateHMS_Day.Location = new Point(256, 39);
			this.dtp_EndDateHMS_Day.Name = "dtp_EndDateHMS_Day";
			this.dtp_EndDateHMS_Day.ShowUpDown = true;
			this.dtp_EndDateHMS_Day.Size = new Size(111, 32);
			this.dtp_EndDateHMS_Day.TabIndex = 101;
			this.dtp_EndDateHMS_Day.Value = new DateTime(2020, 6, 4, 23, 59, 59, 0);
			this.dtp_BeginDateHMS_Day.CustomFormat = "HH:mm:ss";
			this.dtp_BeginDateHMS_Day.Font = new Font("微软雅黑", 11f);
			this.dtp_BeginDateHMS_Day.Format = DateTimePickerFormat.Time;
			this.dtp_BeginDateHMS_Day.Location = new Point(102, 39);
			this.dtp_BeginDateHMS_Day.Name = "dtp_BeginDateHMS_Day";
			this.dtp_BeginDateHMS_Day.ShowUpDown = true;
			this.dtp_BeginDateHMS_Day.Size = new Size(111, 32);
			this.dtp_BeginDateHMS_Day.TabIndex = 98;
			this.dtp_BeginDateHMS_Day.Value = new DateTime(2020, 6, 4, 0, 0, 0, 0);
			this.label31.AutoSize = true;
			this.label31.Location = new Point(27, 42);
			this.label31.Name = "label31";
			this.label31.Size = new Size(69, 25);
			this.label31.TabIndex = 1;
			this.label31.Text = "白天段";
			this.groupBox1.Controls.Add(this.textBox_ParkVoice_Fix_OutPark);
			this.groupBox1.Controls.Add(this.label29);
			this.groupBox1.Controls.Add(this.textBox_ParkVoice_Fix_InPark);
			this.groupBox1.Controls.Add(this.label30);
			this.groupBox1.Controls.Add(this.textBox_ParkVoice_Temp_OutPark);
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.textBox_ParkVoice_Temp_InPark);
			this.groupBox1.Controls.Add(this.label27);
			this.groupBox1.Location = new Point(8, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(552, 240);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "TTS万能语音";
			this.textBox_ParkVoice_Fix_OutPark.Location = new Point(131, 185);
			this.textBox_ParkVoice_Fix_OutPark.Name = "textBox_ParkVoice_Fix_OutPark";
			this.textBox_ParkVoice_Fix_OutPark.Size = new Size(397, 32);
			this.textBox_ParkVoice_Fix_OutPark.TabIndex = 7;
			this.label29.AutoSize = true;
			this.label29.Location = new Point(18, 188);
			this.label29.Name = "label29";
			this.label29.Size = new Size(107, 25);
			this.label29.TabIndex = 6;
			this.label29.Text = "固定车出场";
			this.textBox_ParkVoice_Fix_InPark.Location = new Point(131, 138);
			this.textBox_ParkVoice_Fix_InPark.Name = "textBox_ParkVoice_Fix_InPark";
			this.textBox_ParkVoice_Fix_InPark.Size = new Size(397, 32);
			this.textBox_ParkVoice_Fix_InPark.TabIndex = 5;
			this.label30.AutoSize = true;
			this.label30.Location = new Point(18, 141);
			this.label30.Name = "label30";
			this.label30.Size = new Size(107, 25);
			this.label30.TabIndex = 4;
			this.label30.Text = "固定车入场";
			this.textBox_ParkVoice_Temp_OutPark.Location = new Point(131, 86);
			this.textBox_ParkVoice_Temp_OutPark.Name = "textBox_ParkVoice_Temp_OutPark";
			this.textBox_ParkVoice_Temp_OutPark.Size = new Size(397, 32);
			this.textBox_ParkVoice_Temp_OutPark.TabIndex = 3;
			this.label28.AutoSize = true;
			this.label28.Location = new Point(18, 89);
			this.label28.Name = "label28";
			this.label28.Size = new Size(107, 25);
			this.label28.TabIndex = 2;
			this.label28.Text = "临时车出场";
			this.textBox_ParkVoice_Temp_InPark.Location = new Point(131, 39);
			this.textBox_ParkVoice_Temp_InPark.Name = "textBox_ParkVoice_Temp_InPark";
			this.textBox_ParkVoice_Temp_InPark.Size = new Size(397, 32);
			this.textBox_ParkVoice_Temp_InPark.TabIndex = 1;
			this.label27.AutoSize = true;
			this.label27.Location = new Point(18, 42);
			this.label27.Name = "label27";
			this.label27.Size = new Size(107, 25);
			this.label27.TabIndex = 0;
			this.label27.Text = "临时车入场";
			this.tabPage6.Controls.Add(this.panel5);
			this.tabPage6.Controls.Add(this.gridControl2);
			this.tabPage6.Location = new Point(4, 33);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new Padding(3);
			this.tabPage6.Size = new Size(1260, 610);
			this.tabPage6.TabIndex = 2;
			this.tabPage6.Text = "车辆类型余位";
			this.tabPage6.UseVisualStyleBackColor = true;
			this.panel5.Controls.Add(this.Btn_AreaEdit);
			this.panel5.Dock = DockStyle.Fill;
			this.panel5.Location = new Point(3, 469);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(1254, 138);
			this.panel5.TabIndex = 13;
			this.Btn_AreaEdit.BackColor = Color.Transparent;
			this.Btn_AreaEdit.BackgroundImageLayout = ImageLayout.None;
			this.Btn_AreaEdit.BaseColor = Color.FromArgb(69, 142, 226);
			this.Btn_AreaEdit.BorderColor = Color.FromArgb(51, 143, 204);
			this.Btn_AreaEdit.ControlState = ControlState.Normal;
			this.Btn_AreaEdit.Create = true;
			this.Btn_AreaEdit.Cursor = Cursors.Hand;
			this.Btn_AreaEdit.DownBack = null;
			this.Btn_AreaEdit.DownBaseColor = Color.FromArgb(87, 177, 237);
			this.Btn_AreaEdit.Font = new Font("微软雅黑", 11f);
			this.Btn_AreaEdit.ForeColor = Color.White;
			this.Btn_AreaEdit.IsDrawGlass = false;
			this.Btn_AreaEdit.Location = new Point(14, 6);
			this.Btn_AreaEdit.MouseBack = null;
			this.Btn_AreaEdit.MouseBaseColor = Color.FromArgb(87, 177, 237);
			this.Btn_AreaEdit.Name = "Btn_AreaEdit";
			this.Btn_AreaEdit.NormlBack = null;
			this.Btn_AreaEdit.Size = new Size(111, 43);
			this.Btn_AreaEdit.TabIndex = 14;
			this.Btn_AreaEdit.Text = "设置";
			this.Btn_AreaEdit.UseVisualStyleBackColor = true;
			this.Btn_AreaEdit.Click += new EventHandler(this.Btn_AreaEdit_Click);
			this.gridControl2.Dock = DockStyle.Top;
			this.gridControl2.EmbeddedNavigator.ButtonStyle = BorderStyles.NoBorder;
			this.gridControl2.Location = new Point(3, 3);
			this.gridControl2.LookAndFeel.SkinName = "Office 2007 Blue";
			this.gridControl2.MainView = this.gridView2;
			this.gridControl2.Name = "gridControl2";
			this.gridControl2.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemButtonEdit2
			});
			this.gridControl2.Size = new Size(1254, 466);
			this.gridControl2.TabIndex = 11;
			this.gridControl2.ViewCollection.AddRange(new BaseView[]
			{
				this.gridView2
			});
			this.gridView2.Appearance.HeaderPanel.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.gridView2.Appearance.HeaderPanel.Options.UseFont = true;
			this.gridView2.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gridView2.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridView2.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.gridView2.Appearance.Row.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.gridView2.Appearance.Row.Options.UseFont = true;
			this.gridView2.Appearance.Row.Options.UseTextOptions = true;
			this.gridView2.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridView2.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.gridView2.Appearance.ViewCaption.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.gridView2.Appearance.ViewCaption.Options.UseFont = true;
			this.gridView2.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn4,
				this.gridColumn5,
				this.gridColumn7,
				this.gridColumn8
			});
			this.gridView2.GridControl = this.gridControl2;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
			this.gridView2.OptionsCustomization.AllowFilter = false;
			this.gridView2.OptionsMenu.EnableColumnMenu = false;
			this.gridView2.OptionsMenu.EnableFooterMenu = false;
			this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView2.OptionsSelection.MultiSelect = true;
			this.gridView2.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
			this.gridView2.OptionsView.ShowGroupPanel = false;
			this.gridView2.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
			this.gridView2.RowClick += this.gridView2_RowClick;
			this.gridColumn4.Caption = "编号";
			this.gridColumn4.FieldName = "rid";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn5.Caption = "车辆类型";
			this.gridColumn5.FieldName = "cName";
			this.gridColumn5.MinWidth = 100;
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.OptionsColumn.AllowEdit = false;
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 1;
			this.gridColumn5.Width = 100;
			this.gridColumn7.Caption = "是否统计此类型车的余位";
			this.gridColumn7.FieldName = "cValue2";
			this.gridColumn7.MinWidth = 200;
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.OptionsColumn.AllowEdit = false;
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 2;
			this.gridColumn7.Width = 200;
			this.gridColumn8.Caption = "cValue";
			this.gridColumn8.FieldName = "cValue";
			this.gridColumn8.Name = "gridColumn8";
			this.repositoryItemButtonEdit2.Appearance.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit2.Appearance.Options.UseFont = true;
			this.repositoryItemButtonEdit2.AppearanceDisabled.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit2.AppearanceDisabled.Options.UseFont = true;
			this.repositoryItemButtonEdit2.AppearanceFocused.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit2.AppearanceFocused.Options.UseFont = true;
			this.repositoryItemButtonEdit2.AppearanceReadOnly.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.repositoryItemButtonEdit2.AppearanceReadOnly.Options.UseFont = true;
			this.repositoryItemButtonEdit2.AutoHeight = false;
			serializableAppearanceObject.BackColor = Color.AliceBlue;
			serializableAppearanceObject.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject.Options.UseBackColor = true;
			serializableAppearanceObject.Options.UseFont = true;
			serializableAppearanceObject.Options.UseTextOptions = true;
			serializableAppearanceObject.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			serializableAppearanceObject.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			serializableAppearanceObject2.BackColor = Color.AliceBlue;
			serializableAppearanceObject2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject2.ForeColor = Color.Red;
			serializableAppearanceObject2.Options.UseBackColor = true;
			serializableAppearanceObject2.Options.UseFont = true;
			serializableAppearanceObject2.Options.UseForeColor = true;
			serializableAppearanceObject3.BackColor = Color.AliceBlue;
			serializableAppearanceObject3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject3.Options.UseBackColor = true;
			serializableAppearanceObject3.Options.UseFont = true;
			serializableAppearanceObject5.BackColor = Color.AliceBlue;
			serializableAppearanceObject5.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject5.Options.UseBackColor = true;
			serializableAppearanceObject5.Options.UseFont = true;
			serializableAppearanceObject6.BackColor = Color.AliceBlue;
			serializableAppearanceObject6.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject6.ForeColor = Color.Red;
			serializableAppearanceObject6.Options.UseBackColor = true;
			serializableAppearanceObject6.Options.UseFont = true;
			serializableAppearanceObject6.Options.UseForeColor = true;
			serializableAppearanceObject7.BackColor = Color.AliceBlue;
			serializableAppearanceObject7.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject7.ForeColor = Color.Red;
			serializableAppearanceObject7.Options.UseBackColor = true;
			serializableAppearanceObject7.Options.UseFont = true;
			serializableAppearanceObject7.Options.UseForeColor = true;
			serializableAppearanceObject8.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			serializableAppearanceObject8.Options.UseFont = true;
			this.repositoryItemButtonEdit2.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Glyph, "分配权限", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, "", new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true),
				new EditorButton(ButtonPredefines.Glyph, "修改", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, "", new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, true)
			});
			this.repositoryItemButtonEdit2.ButtonsStyle = BorderStyles.Simple;
			this.repositoryItemButtonEdit2.LookAndFeel.SkinName = "Office 2007 Blue";
			this.repositoryItemButtonEdit2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
			this.repositoryItemButtonEdit2.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.tabPage7.Controls.Add(this.panel4);
			this.tabPage7.Controls.Add(this.tabControl4);
			this.tabPage7.Location = new Point(4, 33);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new Padding(3);
			this.tabPage7.Size = new Size(1260, 610);
			this.tabPage7.TabIndex = 3;
			this.tabPage7.Text = "相机LCD屏设置";
			this.tabPage7.UseVisualStyleBackColor = true;
			this.panel4.BorderStyle = BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.checkBox_OpenQYLCDSmall);
			this.panel4.Controls.Add(this.linkLabel5);
			this.panel4.Controls.Add(this.checkBox_OpenHXLCD);
			this.panel4.Controls.Add(this.linkLabel2);
			this.panel4.Controls.Add(this.checkBox_OpenQYLCD);
			this.panel4.Dock = DockStyle.Top;
			this.panel4.Location = new Point(3, 3);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(1254, 112);
			this.panel4.TabIndex = 5;
			this.checkBox_OpenQYLCDSmall.AutoSize = true;
			this.checkBox_OpenQYLCDSmall.ForeColor = Color.Red;
			this.checkBox_OpenQYLCDSmall.Location = new Point(315, -1);
			this.checkBox_OpenQYLCDSmall.Margin = new Padding(3, 10, 3, 3);
			this.checkBox_OpenQYLCDSmall.Name = "checkBox_OpenQYLCDSmall";
			this.checkBox_OpenQYLCDSmall.Padding = new Padding(10, 10, 0, 10);
			this.checkBox_OpenQYLCDSmall.Size = new Size(277, 49);
			this.checkBox_OpenQYLCDSmall.TabIndex = 12;
			this.checkBox_OpenQYLCDSmall.Text = "是否启用A相机LCD屏(小屏)";
			this.checkBox_OpenQYLCDSmall.UseVisualStyleBackColor = true;
			this.linkLabel5.AutoSize = true;
			this.linkLabel5.Location = new Point(252, 60);
			this.linkLabel5.Name = "linkLabel5";
			this.linkLabel5.Size = new Size(176, 25);
			this.linkLabel5.TabIndex = 11;
			this.linkLabel5.TabStop = true;
			this.linkLabel5.Text = "打开B相机调试工具";
			this.linkLabel5.LinkClicked += this.linkLabel5_LinkClicked;
			this.checkBox_OpenHXLCD.AutoSize = true;
			this.checkBox_OpenHXLCD.ForeColor = Color.Green;
			this.checkBox_OpenHXLCD.Location = new Point(0, 49);
			this.checkBox_OpenHXLCD.Margin = new Padding(3, 10, 3, 3);
			this.checkBox_OpenHXLCD.Name = "checkBox_OpenHXLCD";
			this.checkBox_OpenHXLCD.Padding = new Padding(10, 10, 0, 10);
			this.checkBox_OpenHXLCD.Size = new Size(226, 49);
			this.checkBox_OpenHXLCD.TabIndex = 10;
			this.checkBox_OpenHXLCD.Text = "是否启用B相机LCD屏";
			this.checkBox_OpenHXLCD.UseVisualStyleBackColor = true;
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new Point(613, 11);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new Size(177, 25);
			this.linkLabel2.TabIndex = 9;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "打开A相机调试工具";
			this.linkLabel2.LinkClicked += this.linkLabel2_LinkClicked;
			this.checkBox_OpenQYLCD.AutoSize = true;
			this.checkBox_OpenQYLCD.ForeColor = Color.Red;
			this.checkBox_OpenQYLCD.Location = new Point(0, 0);
			this.checkBox_OpenQYLCD.Margin = new Padding(3, 10, 3, 3);
			this.checkBox_OpenQYLCD.Name = "checkBox_OpenQYLCD";
			this.checkBox_OpenQYLCD.Padding = new Padding(10, 10, 0, 10);
			this.checkBox_OpenQYLCD.Size = new Size(277, 49);
			this.checkBox_OpenQYLCD.TabIndex = 2;
			this.checkBox_OpenQYLCD.Text = "是否启用A相机LCD屏(大屏)";
			this.checkBox_OpenQYLCD.UseVisualStyleBackColor = true;
			this.checkBox_OpenQYLCD.CheckedChanged += this.checkBox_OpenQYLCD_CheckedChanged;
			this.tabControl4.Controls.Add(this.tabPage8);
			this.tabControl4.Controls.Add(this.tabPage9);
			this.tabControl4.Location = new Point(3, 121);
			this.tabControl4.Name = "tabControl4";
			this.tabControl4.SelectedIndex = 0;
			this.tabControl4.Size = new Size(1254, 483);
			this.tabControl4.TabIndex = 1;
			this.tabControl4.SelectedIndexChanged += this.tabControl4_SelectedIndexChanged;
			this.tabPage8.Controls.Add(this.cmb_size);
			this.tabPage8.Controls.Add(this.label98);
			this.tabPage8.Controls.Add(this.groupBox6);
			this.tabPage8.Controls.Add(this.comboBox_TextAlign);
			this.tabPage8.Controls.Add(this.label58);
			this.tabPage8.Controls.Add(this.label57);
			this.tabPage8.Controls.Add(this.numeric_LCDTime);
			this.tabPage8.Controls.Add(this.label56);
			this.tabPage8.Controls.Add(this.groupBox5);
			this.tabPage8.Location = new Point(4, 33);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Padding = new Padding(3);
			this.tabPage8.Size = new Size(1246, 446);
			this.tabPage8.TabIndex = 0;
			this.tabPage8.Text = "显示与播报";
			this.tabPage8.UseVisualStyleBackColor = true;
			this.cmb_size.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_size.FormattingEnabled = true;
			this.cmb_size.Items.AddRange(new object[]
			{
				"10.1寸",
				"18.5寸",
				"21.5寸"
			});
			this.cmb_size.Location = new Point(450, 384);
			this.cmb_size.Margin = new Padding(4);
			this.cmb_size.Name = "cmb_size";
			this.cmb_size.Size = new Size(193, 32);
			this.cmb_size.TabIndex = 25;
			this.label98.AutoSize = true;
			this.label98.Location = new Point(341, 387);
			this.label98.Margin = new Padding(4, 0, 4, 0);
			this.label98.Name = "label98";
			this.label98.Size = new Size(88, 25);
			this.label98.TabIndex = 8;
			this.label98.Text = "屏幕尺寸";
			this.groupBox6.Controls.Add(this.textBox_OutLCD_Text5);
			this.groupBox6.Controls.Add(this.textBox_OutLCD_Text4);
			this.groupBox6.Controls.Add(this.textBox_OutLCD_Text3);
			this.groupBox6.Controls.Add(this.textBox_OutLCD_Text2);
			this.groupBox6.Controls.Add(this.textBox_OutLCD_Text1);
			this.groupBox6.Controls.Add(this.label49);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Font5);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Color5);
			this.groupBox6.Controls.Add(this.label50);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Font4);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Color4);
			this.groupBox6.Controls.Add(this.label51);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Font3);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Color3);
			this.groupBox6.Controls.Add(this.label52);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Font2);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Color2);
			this.groupBox6.Controls.Add(this.label53);
			this.groupBox6.Controls.Add(this.label54);
			this.groupBox6.Controls.Add(this.label55);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Font1);
			this.groupBox6.Controls.Add(this.comboBox_OutLCD_Color1);
			this.groupBox6.Controls.Add(this.label60);
			this.groupBox6.Location = new Point(606, 25);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new Size(574, 305);
			this.groupBox6.TabIndex = 7;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "出口";
			this.textBox_OutLCD_Text5.FormattingEnabled = true;
			this.textBox_OutLCD_Text5.Items.AddRange(new object[]
			{
				"自定义内容",
				"当前余位",
				"当前时间"
			});
			this.textBox_OutLCD_Text5.Location = new Point(91, 255);
			this.textBox_OutLCD_Text5.Name = "textBox_OutLCD_Text5";
			this.textBox_OutLCD_Text5.Size = new Size(198, 32);
			this.textBox_OutLCD_Text5.TabIndex = 30;
			this.textBox_OutLCD_Text5.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.textBox_OutLCD_Text4.FormattingEnabled = true;
			this.textBox_OutLCD_Text4.Items.AddRange(new object[]
			{
				"一路平安",
				"当前余位",
				"当前时间"
			});
			this.textBox_OutLCD_Text4.Location = new Point(91, 207);
			this.textBox_OutLCD_Text4.Name = "textBox_OutLCD_Text4";
			this.textBox_OutLCD_Text4.Size = new Size(198, 32);
			this.textBox_OutLCD_Text4.TabIndex = 29;
			this.textBox_OutLCD_Text4.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.textBox_OutLCD_Text3.FormattingEnabled = true;
			this.textBox_OutLCD_Text3.Items.AddRange(new object[]
			{
				"减速慢行",
				"当前余位",
				"当前时间"
			});
			this.textBox_OutLCD_Text3.Location = new Point(91, 157);
			this.textBox_OutLCD_Text3.Name = "textBox_OutLCD_Text3";
			this.textBox_OutLCD_Text3.Size = new Size(198, 32);
			this.textBox_OutLCD_Text3.TabIndex = 28;
			this.textBox_OutLCD_Text3.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.textBox_OutLCD_Text2.FormattingEnabled = true;
			this.textBox_OutLCD_Text2.Items.AddRange(new object[]
			{
				"一车一杆",
				"当前余位",
				"当前时间"
			});
			this.textBox_OutLCD_Text2.Location = new Point(91, 109);
			this.textBox_OutLCD_Text2.Name = "textBox_OutLCD_Text2";
			this.textBox_OutLCD_Text2.Size = new Size(198, 32);
			this.textBox_OutLCD_Text2.TabIndex = 27;
			this.textBox_OutLCD_Text2.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.textBox_OutLCD_Text1.FormattingEnabled = true;
			this.textBox_OutLCD_Text1.Items.AddRange(new object[]
			{
				"车牌识别",
				"当前余位",
				"当前时间"
			});
			this.textBox_OutLCD_Text1.Location = new Point(91, 61);
			this.textBox_OutLCD_Text1.Name = "textBox_OutLCD_Text1";
			this.textBox_OutLCD_Text1.Size = new Size(198, 32);
			this.textBox_OutLCD_Text1.TabIndex = 26;
			this.textBox_OutLCD_Text1.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.label49.AutoSize = true;
			this.label49.Location = new Point(150, 28);
			this.label49.Name = "label49";
			this.label49.Size = new Size(88, 25);
			this.label49.TabIndex = 20;
			this.label49.Text = "显示内容";
			this.comboBox_OutLCD_Font5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Font5.FormattingEnabled = true;
			this.comboBox_OutLCD_Font5.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_OutLCD_Font5.Location = new Point(444, 255);
			this.comboBox_OutLCD_Font5.Name = "comboBox_OutLCD_Font5";
			this.comboBox_OutLCD_Font5.Size = new Size(117, 32);
			this.comboBox_OutLCD_Font5.TabIndex = 18;
			this.comboBox_OutLCD_Color5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Color5.FormattingEnabled = true;
			this.comboBox_OutLCD_Color5.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_OutLCD_Color5.Location = new Point(308, 255);
			this.comboBox_OutLCD_Color5.Name = "comboBox_OutLCD_Color5";
			this.comboBox_OutLCD_Color5.Size = new Size(117, 32);
			this.comboBox_OutLCD_Color5.TabIndex = 17;
			this.label50.AutoSize = true;
			this.label50.Location = new Point(16, 258);
			this.label50.Name = "label50";
			this.label50.Size = new Size(69, 25);
			this.label50.TabIndex = 16;
			this.label50.Text = "第五行";
			this.comboBox_OutLCD_Font4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Font4.FormattingEnabled = true;
			this.comboBox_OutLCD_Font4.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_OutLCD_Font4.Location = new Point(444, 207);
			this.comboBox_OutLCD_Font4.Name = "comboBox_OutLCD_Font4";
			this.comboBox_OutLCD_Font4.Size = new Size(117, 32);
			this.comboBox_OutLCD_Font4.TabIndex = 15;
			this.comboBox_OutLCD_Color4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Color4.FormattingEnabled = true;
			this.comboBox_OutLCD_Color4.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_OutLCD_Color4.Location = new Point(308, 207);
			this.comboBox_OutLCD_Color4.Name = "comboBox_OutLCD_Color4";
			this.comboBox_OutLCD_Color4.Size = new Size(117, 32);
			this.comboBox_OutLCD_Color4.TabIndex = 14;
			this.label51.AutoSize = true;
			this.label51.Location = new Point(16, 210);
			this.label51.Name = "label51";
			this.label51.Size = new Size(69, 25);
			this.label51.TabIndex = 13;
			this.label51.Text = "第四行";
			this.comboBox_OutLCD_Font3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Font3.FormattingEnabled = true;
			this.comboBox_OutLCD_Font3.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_OutLCD_Font3.Location = new Point(444, 157);
			this.comboBox_OutLCD_Font3.Name = "comboBox_OutLCD_Font3";
			this.comboBox_OutLCD_Font3.Size = new Size(117, 32);
			this.comboBox_OutLCD_Font3.TabIndex = 12;
			this.comboBox_OutLCD_Color3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Color3.FormattingEnabled = true;
			this.comboBox_OutLCD_Color3.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_OutLCD_Color3.Location = new Point(308, 157);
			this.comboBox_OutLCD_Color3.Name = "comboBox_OutLCD_Color3";
			this.comboBox_OutLCD_Color3.Size = new Size(117, 32);
			this.comboBox_OutLCD_Color3.TabIndex = 11;
			this.label52.AutoSize = true;
			this.label52.Location = new Point(16, 160);
			this.label52.Name = "label52";
			this.label52.Size = new Size(69, 25);
			this.label52.TabIndex = 10;
			this.label52.Text = "第三行";
			this.comboBox_OutLCD_Font2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Font2.FormattingEnabled = true;
			this.comboBox_OutLCD_Font2.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_OutLCD_Font2.Location = new Point(444, 109);
			this.comboBox_OutLCD_Font2.Name = "comboBox_OutLCD_Font2";
			this.comboBox_OutLCD_Font2.Size = new Size(117, 32);
			this.comboBox_OutLCD_Font2.TabIndex = 9;
			this.comboBox_OutLCD_Color2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Color2.FormattingEnabled = true;
			this.comboBox_OutLCD_Color2.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_OutLCD_Color2.Location = new Point(308, 109);
			this.comboBox_OutLCD_Color2.Name = "comboBox_OutLCD_Color2";
			this.comboBox_OutLCD_Color2.Size = new Size(117, 32);
			this.comboBox_OutLCD_Color2.TabIndex = 8;
			this.label53.AutoSize = true;
			this.label53.Location = new Point(16, 112);
			this.label53.Name = "label53";
			this.label53.Size = new Size(69, 25);
			this.label53.TabIndex = 7;
			this.label53.Text = "第二行";
			this.label54.AutoSize = true;
			this.label54.Location = new Point(473, 28);
			this.label54.Name = "label54";
			this.label54.Size = new Size(50, 25);
			this.label54.TabIndex = 6;
			this.label54.Text = "字体";
			this.label55.AutoSize = true;
			this.label55.Location = new Point(339, 28);
			this.label55.Name = "label55";
			this.label55.Size = new Size(50, 25);
			this.label55.TabIndex = 5;
			this.label55.Text = "颜色";
			this.comboBox_OutLCD_Font1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Font1.FormattingEnabled = true;
			this.comboBox_OutLCD_Font1.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_OutLCD_Font1.Location = new Point(444, 61);
			this.comboBox_OutLCD_Font1.Name = "comboBox_OutLCD_Font1";
			this.comboBox_OutLCD_Font1.Size = new Size(117, 32);
			this.comboBox_OutLCD_Font1.TabIndex = 3;
			this.comboBox_OutLCD_Color1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_OutLCD_Color1.FormattingEnabled = true;
			this.comboBox_OutLCD_Color1.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_OutLCD_Color1.Location = new Point(308, 61);
			this.comboBox_OutLCD_Color1.Name = "comboBox_OutLCD_Color1";
			this.comboBox_OutLCD_Color1.Size = new Size(117, 32);
			this.comboBox_OutLCD_Color1.TabIndex = 2;
			this.label60.AutoSize = true;
			this.label60.Location = new Point(16, 64);
			this.label60.Name = "label60";
			this.label60.Size = new Size(69, 25);
			this.label60.TabIndex = 0;
			this.label60.Text = "第一行";
			this.comboBox_TextAlign.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_TextAlign.FormattingEnabled = true;
			this.comboBox_TextAlign.Items.AddRange(new object[]
			{
				"左对齐",
				"右对齐",
				"居中"
			});
			this.comboBox_TextAlign.Location = new Point(142, 384);
			this.comboBox_TextAlign.Margin = new Padding(4);
			this.comboBox_TextAlign.Name = "comboBox_TextAlign";
			this.comboBox_TextAlign.Size = new Size(180, 32);
			this.comboBox_TextAlign.TabIndex = 6;
			this.label58.AutoSize = true;
			this.label58.Location = new Point(10, 387);
			this.label58.Margin = new Padding(4, 0, 4, 0);
			this.label58.Name = "label58";
			this.label58.Size = new Size(126, 25);
			this.label58.TabIndex = 5;
			this.label58.Text = "文字对齐方式";
			this.label57.AutoSize = true;
			this.label57.Location = new Point(249, 347);
			this.label57.Name = "label57";
			this.label57.Size = new Size(434, 25);
			this.label57.TabIndex = 4;
			this.label57.Text = "秒(设置0则不会自动切换广告，一直显示当前文字)";
			this.numeric_LCDTime.Location = new Point(143, 345);
			this.numeric_LCDTime.Maximum = new decimal(new int[]
			{
				10000,
				0,
				0,
				0
			});
			this.numeric_LCDTime.Name = "numeric_LCDTime";
			this.numeric_LCDTime.Size = new Size(100, 32);
			this.numeric_LCDTime.TabIndex = 3;
			this.numeric_LCDTime.Value = new decimal(new int[]
			{
				30,
				0,
				0,
				0
			});
			this.label56.AutoSize = true;
			this.label56.Location = new Point(11, 347);
			this.label56.Name = "label56";
			this.label56.Size = new Size(126, 25);
			this.label56.TabIndex = 2;
			this.label56.Text = "广告切换时间";
			this.groupBox5.Controls.Add(this.textBox_InLCD_Text5);
			this.groupBox5.Controls.Add(this.textBox_InLCD_Text4);
			this.groupBox5.Controls.Add(this.textBox_InLCD_Text3);
			this.groupBox5.Controls.Add(this.textBox_InLCD_Text2);
			this.groupBox5.Controls.Add(this.textBox_InLCD_Text1);
			this.groupBox5.Controls.Add(this.label59);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Font5);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Color5);
			this.groupBox5.Controls.Add(this.label48);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Font4);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Color4);
			this.groupBox5.Controls.Add(this.label47);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Font3);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Color3);
			this.groupBox5.Controls.Add(this.label46);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Font2);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Color2);
			this.groupBox5.Controls.Add(this.label43);
			this.groupBox5.Controls.Add(this.label45);
			this.groupBox5.Controls.Add(this.label44);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Font1);
			this.groupBox5.Controls.Add(this.comboBox_InLCD_Color1);
			this.groupBox5.Controls.Add(this.label35);
			this.groupBox5.Location = new Point(15, 25);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new Size(574, 305);
			this.groupBox5.TabIndex = 0;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "入口";
			this.textBox_InLCD_Text5.FormattingEnabled = true;
			this.textBox_InLCD_Text5.Items.AddRange(new object[]
			{
				"自定义内容",
				"当前余位",
				"当前时间"
			});
			this.textBox_InLCD_Text5.Location = new Point(91, 255);
			this.textBox_InLCD_Text5.Name = "textBox_InLCD_Text5";
			this.textBox_InLCD_Text5.Size = new Size(198, 32);
			this.textBox_InLCD_Text5.TabIndex = 29;
			this.textBox_InLCD_Text5.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.textBox_InLCD_Text4.FormattingEnabled = true;
			this.textBox_InLCD_Text4.Items.AddRange(new object[]
			{
				"欢迎光临",
				"当前余位",
				"当前时间"
			});
			this.textBox_InLCD_Text4.Location = new Point(91, 207);
			this.textBox_InLCD_Text4.Name = "textBox_InLCD_Text4";
			this.textBox_InLCD_Text4.Size = new Size(198, 32);
			this.textBox_InLCD_Text4.TabIndex = 28;
			this.textBox_InLCD_Text4.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.textBox_InLCD_Text3.FormattingEnabled = true;
			this.textBox_InLCD_Text3.Items.AddRange(new object[]
			{
				"减速慢行",
				"当前余位",
				"当前时间"
			});
			this.textBox_InLCD_Text3.Location = new Point(91, 157);
			this.textBox_InLCD_Text3.Name = "textBox_InLCD_Text3";
			this.textBox_InLCD_Text3.Size = new Size(198, 32);
			this.textBox_InLCD_Text3.TabIndex = 27;
			this.textBox_InLCD_Text3.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.textBox_InLCD_Text2.FormattingEnabled = true;
			this.textBox_InLCD_Text2.Items.AddRange(new object[]
			{
				"一车一杆",
				"当前余位",
				"当前时间"
			});
			this.textBox_InLCD_Text2.Location = new Point(91, 109);
			this.textBox_InLCD_Text2.Name = "textBox_InLCD_Text2";
			this.textBox_InLCD_Text2.Size = new Size(198, 32);
			this.textBox_InLCD_Text2.TabIndex = 26;
			this.textBox_InLCD_Text2.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.textBox_InLCD_Text1.FormattingEnabled = true;
			this.textBox_InLCD_Text1.Items.AddRange(new object[]
			{
				"车牌识别",
				"当前余位",
				"当前时间"
			});
			this.textBox_InLCD_Text1.Location = new Point(91, 61);
			this.textBox_InLCD_Text1.Name = "textBox_InLCD_Text1";
			this.textBox_InLCD_Text1.Size = new Size(198, 32);
			this.textBox_InLCD_Text1.TabIndex = 25;
			this.textBox_InLCD_Text1.SelectedIndexChanged += this.textBox_InLCD_Text1_SelectedIndexChanged;
			this.label59.AutoSize = true;
			this.label59.Location = new Point(150, 28);
			this.label59.Name = "label59";
			this.label59.Size = new Size(88, 25);
			this.label59.TabIndex = 20;
			this.label59.Text = "显示内容";
			this.comboBox_InLCD_Font5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Font5.FormattingEnabled = true;
			this.comboBox_InLCD_Font5.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_InLCD_Font5.Location = new Point(444, 255);
			this.comboBox_InLCD_Font5.Name = "comboBox_InLCD_Font5";
			this.comboBox_InLCD_Font5.Size = new Size(117, 32);
			this.comboBox_InLCD_Font5.TabIndex = 18;
			this.comboBox_InLCD_Color5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Color5.FormattingEnabled = true;
			this.comboBox_InLCD_Color5.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_InLCD_Color5.Location = new Point(308, 255);
			this.comboBox_InLCD_Color5.Name = "comboBox_InLCD_Color5";
			this.comboBox_InLCD_Color5.Size = new Size(117, 32);
			this.comboBox_InLCD_Color5.TabIndex = 17;
			this.label48.AutoSize = true;
			this.label48.Location = new Point(16, 258);
			this.label48.Name = "label48";
			this.label48.Size = new Size(69, 25);
			this.label48.TabIndex = 16;
			this.label48.Text = "第五行";
			this.comboBox_InLCD_Font4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Font4.FormattingEnabled = true;
			this.comboBox_InLCD_Font4.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_InLCD_Font4.Location = new Point(444, 207);
			this.comboBox_InLCD_Font4.Name = "comboBox_InLCD_Font4";
			this.comboBox_InLCD_Font4.Size = new Size(117, 32);
			this.comboBox_InLCD_Font4.TabIndex = 15;
			this.comboBox_InLCD_Color4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Color4.FormattingEnabled = true;
			this.comboBox_InLCD_Color4.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_InLCD_Color4.Location = new Point(308, 207);
			this.comboBox_InLCD_Color4.Name = "comboBox_InLCD_Color4";
			this.comboBox_InLCD_Color4.Size = new Size(117, 32);
			this.comboBox_InLCD_Color4.TabIndex = 14;
			this.label47.AutoSize = true;
			this.label47.Location = new Point(16, 210);
			this.label47.Name = "label47";
			this.label47.Size = new Size(69, 25);
			this.label47.TabIndex = 13;
			this.label47.Text = "第四行";
			this.comboBox_InLCD_Font3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Font3.FormattingEnabled = true;
			this.comboBox_InLCD_Font3.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_InLCD_Font3.Location = new Point(444, 157);
			this.comboBox_InLCD_Font3.Name = "comboBox_InLCD_Font3";
			this.comboBox_InLCD_Font3.Size = new Size(117, 32);
			this.comboBox_InLCD_Font3.TabIndex = 12;
			this.comboBox_InLCD_Color3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Color3.FormattingEnabled = true;
			this.comboBox_InLCD_Color3.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_InLCD_Color3.Location = new Point(308, 157);
			this.comboBox_InLCD_Color3.Name = "comboBox_InLCD_Color3";
			this.comboBox_InLCD_Color3.Size = new Size(117, 32);
			this.comboBox_InLCD_Color3.TabIndex = 11;
			this.label46.AutoSize = true;
			this.label46.Location = new Point(16, 160);
			this.label46.Name = "label46";
			this.label46.Size = new Size(69, 25);
			this.label46.TabIndex = 10;
			this.label46.Text = "第三行";
			this.comboBox_InLCD_Font2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Font2.FormattingEnabled = true;
			this.comboBox_InLCD_Font2.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_InLCD_Font2.Location = new Point(444, 109);
			this.comboBox_InLCD_Font2.Name = "comboBox_InLCD_Font2";
			this.comboBox_InLCD_Font2.Size = new Size(117, 32);
			this.comboBox_InLCD_Font2.TabIndex = 9;
			this.comboBox_InLCD_Color2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Color2.FormattingEnabled = true;
			this.comboBox_InLCD_Color2.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_InLCD_Color2.Location = new Point(308, 109);
			this.comboBox_InLCD_Color2.Name = "comboBox_InLCD_Color2";
			this.comboBox_InLCD_Color2.Size = new Size(117, 32);
			this.comboBox_InLCD_Color2.TabIndex = 8;
			this.label43.AutoSize = true;
			this.label43.Location = new Point(16, 112);
			this.label43.Name = "label43";
			this.label43.Size = new Size(69, 25);
			this.label43.TabIndex = 7;
			this.label43.Text = "第二行";
			this.label45.AutoSize = true;
			this.label45.Location = new Point(473, 28);
			this.label45.Name = "label45";
			this.label45.Size = new Size(50, 25);
			this.label45.TabIndex = 6;
			this.label45.Text = "字体";
			this.label44.AutoSize = true;
			this.label44.Location = new Point(339, 28);
			this.label44.Name = "label44";
			this.label44.Size = new Size(50, 25);
			this.label44.TabIndex = 5;
			this.label44.Text = "颜色";
			this.comboBox_InLCD_Font1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Font1.FormattingEnabled = true;
			this.comboBox_InLCD_Font1.Items.AddRange(new object[]
			{
				"大",
				"中",
				"小"
			});
			this.comboBox_InLCD_Font1.Location = new Point(444, 61);
			this.comboBox_InLCD_Font1.Name = "comboBox_InLCD_Font1";
			this.comboBox_InLCD_Font1.Size = new Size(117, 32);
			this.comboBox_InLCD_Font1.TabIndex = 3;
			this.comboBox_InLCD_Color1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_InLCD_Color1.FormattingEnabled = true;
			this.comboBox_InLCD_Color1.Items.AddRange(new object[]
			{
				"白色",
				"红色",
				"黑色"
			});
			this.comboBox_InLCD_Color1.Location = new Point(308, 61);
			this.comboBox_InLCD_Color1.Name = "comboBox_InLCD_Color1";
			this.comboBox_InLCD_Color1.Size = new Size(117, 32);
			this.comboBox_InLCD_Color1.TabIndex = 2;
			this.label35.AutoSize = true;
			this.label35.Location = new Point(16, 64);
			this.label35.Name = "label35";
			this.label35.Size = new Size(69, 25);
			this.label35.TabIndex = 0;
			this.label35.Text = "第一行";
			this.tabPage9.Controls.Add(this.Btn_SetQYLCD);
			this.tabPage9.Controls.Add(this.linkLabel1);
			this.tabPage9.Controls.Add(this.label_fileStatu10);
			this.tabPage9.Controls.Add(this.label_fileStatu9);
			this.tabPage9.Controls.Add(this.label_fileStatu8);
			this.tabPage9.Controls.Add(this.label_fileStatu7);
			this.tabPage9.Controls.Add(this.label_fileStatu6);
			this.tabPage9.Controls.Add(this.label_fileStatu5);
			this.tabPage9.Controls.Add(this.label_fileStatu4);
			this.tabPage9.Controls.Add(this.label_fileStatu3);
			this.tabPage9.Controls.Add(this.label_fileStatu2);
			this.tabPage9.Controls.Add(this.label_fileStatu1);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile10);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog10);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile9);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog9);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile8);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog8);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile7);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog7);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile6);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog6);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile5);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog5);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile4);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog4);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile3);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog3);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile2);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog2);
			this.tabPage9.Controls.Add(this.BtnLCDUpFile1);
			this.tabPage9.Controls.Add(this.BtnLCDFileDialog1);
			this.tabPage9.Controls.Add(this.textBox_fileUrl10);
			this.tabPage9.Controls.Add(this.textBox_fileUrl9);
			this.tabPage9.Controls.Add(this.textBox_fileUrl8);
			this.tabPage9.Controls.Add(this.textBox_fileUrl7);
			this.tabPage9.Controls.Add(this.textBox_fileUrl6);
			this.tabPage9.Controls.Add(this.textBox_fileUrl5);
			this.tabPage9.Controls.Add(this.textBox_fileUrl4);
			this.tabPage9.Controls.Add(this.textBox_fileUrl3);
			this.tabPage9.Controls.Add(this.textBox_fileUrl2);
			this.tabPage9.Controls.Add(this.textBox_fileUrl1);
			this.tabPage9.Controls.Add(this.label75);
			this.tabPage9.Controls.Add(this.label74);
			this.tabPage9.Controls.Add(this.numeric_uctime10);
			this.tabPage9.Controls.Add(this.label73);
			this.tabPage9.Controls.Add(this.numeric_uctime9);
			this.tabPage9.Controls.Add(this.label72);
			this.tabPage9.Controls.Add(this.numeric_uctime8);
			this.tabPage9.Controls.Add(this.label71);
			this.tabPage9.Controls.Add(this.numeric_uctime7);
			this.tabPage9.Controls.Add(this.label70);
		}
	}
}
