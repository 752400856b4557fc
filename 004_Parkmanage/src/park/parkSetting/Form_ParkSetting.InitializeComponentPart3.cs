/*
 * Sets up part of the parking settings form: two checkbox-select grids, per-plate-colour charging
 * tabs and no-plate vehicle options, and hooks their events to the form's handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Park_common;
using System.IO.Ports;
using Park_charge_dao;
using System.ServiceModel.Configuration;
using System.Management;


namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// The sixteen appearance objects are filled in below and passed to the grid editor
        /// buttons; objects 4 and 12 keep their defaults.
        /// </summary>
        private void InitializeComponentPart3()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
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
            // 
            // gridView3
            // 
            this.gridView3.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView3.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView3.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView3.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView3.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView3.Appearance.Row.Options.UseFont = true;
            this.gridView3.Appearance.Row.Options.UseTextOptions = true;
            this.gridView3.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView3.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView3.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView3.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsMenu.EnableColumnMenu = false;
            this.gridView3.OptionsMenu.EnableFooterMenu = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsSelection.MultiSelect = true;
            this.gridView3.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView3.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView3_RowClick);
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "编号";
            this.gridColumn10.FieldName = "id";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "区域名称";
            this.gridColumn11.FieldName = "parkName";
            this.gridColumn11.MinWidth = 100;
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 1;
            this.gridColumn11.Width = 100;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "收费标准";
            this.gridColumn12.FieldName = "chargeStr";
            this.gridColumn12.MinWidth = 200;
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 2;
            this.gridColumn12.Width = 200;
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit3.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit3.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit3.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit3.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit3.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit3.AppearanceReadOnly.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit3.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemButtonEdit3.AutoHeight = false;
            serializableAppearanceObject1.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject1.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject1.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            serializableAppearanceObject2.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject2.Options.UseBackColor = true;
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject3.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject3.Options.UseBackColor = true;
            serializableAppearanceObject3.Options.UseFont = true;
            serializableAppearanceObject5.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject5.Options.UseBackColor = true;
            serializableAppearanceObject5.Options.UseFont = true;
            serializableAppearanceObject6.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject6.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject6.Options.UseBackColor = true;
            serializableAppearanceObject6.Options.UseFont = true;
            serializableAppearanceObject6.Options.UseForeColor = true;
            serializableAppearanceObject7.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject7.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject7.Options.UseBackColor = true;
            serializableAppearanceObject7.Options.UseFont = true;
            serializableAppearanceObject7.Options.UseForeColor = true;
            serializableAppearanceObject8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject8.Options.UseFont = true;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "分配权限", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "修改", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, true)});
            this.repositoryItemButtonEdit3.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit3.LookAndFeel.SkinName = "Office 2007 Blue";
            this.repositoryItemButtonEdit3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            this.repositoryItemButtonEdit3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // panel811
            // 
            this.panel811.Controls.Add(this.skinButton2);
            this.panel811.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel811.Location = new System.Drawing.Point(3, 326);
            this.panel811.Name = "panel811";
            this.panel811.Size = new System.Drawing.Size(747, 57);
            this.panel811.TabIndex = 5;
            // 
            // skinButton2
            // 
            this.skinButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton2.Create = true;
            this.skinButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton2.DownBack = null;
            this.skinButton2.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinButton2.ForeColor = System.Drawing.Color.White;
            this.skinButton2.IsDrawGlass = false;
            this.skinButton2.Location = new System.Drawing.Point(6, 8);
            this.skinButton2.MouseBack = null;
            this.skinButton2.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new System.Drawing.Size(216, 43);
            this.skinButton2.TabIndex = 14;
            this.skinButton2.Text = "设置收费标准";
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // checkBox_ParkTemp_ChargeByAreas
            // 
            this.checkBox_ParkTemp_ChargeByAreas.AutoSize = true;
            this.checkBox_ParkTemp_ChargeByAreas.Location = new System.Drawing.Point(28, 34);
            this.checkBox_ParkTemp_ChargeByAreas.Name = "checkBox_ParkTemp_ChargeByAreas";
            this.checkBox_ParkTemp_ChargeByAreas.Size = new System.Drawing.Size(148, 29);
            this.checkBox_ParkTemp_ChargeByAreas.TabIndex = 0;
            this.checkBox_ParkTemp_ChargeByAreas.Text = "开启区域计费";
            this.checkBox_ParkTemp_ChargeByAreas.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tabControl9);
            this.tabPage6.Controls.Add(this.groupBox43);
            this.tabPage6.Location = new System.Drawing.Point(4, 33);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(906, 651);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "新能源/免费车牌";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabControl9
            // 
            this.tabControl9.Controls.Add(this.tabPage38);
            this.tabControl9.Controls.Add(this.tabPage39);
            this.tabControl9.Controls.Add(this.tabPage40);
            this.tabControl9.Controls.Add(this.tabPage41);
            this.tabControl9.Location = new System.Drawing.Point(10, 8);
            this.tabControl9.Name = "tabControl9";
            this.tabControl9.SelectedIndex = 0;
            this.tabControl9.Size = new System.Drawing.Size(830, 267);
            this.tabControl9.TabIndex = 8;
            // 
            // tabPage38
            // 
            this.tabPage38.Controls.Add(this.groupBox36);
            this.tabPage38.Location = new System.Drawing.Point(4, 33);
            this.tabPage38.Name = "tabPage38";
            this.tabPage38.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage38.Size = new System.Drawing.Size(822, 230);
            this.tabPage38.TabIndex = 0;
            this.tabPage38.Text = "蓝牌";
            this.tabPage38.UseVisualStyleBackColor = true;
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.comboBox_SpecialPlate_BlueChargeId);
            this.groupBox36.Controls.Add(this.checkBox_SpecialPlate_BlueOpen);
            this.groupBox36.Location = new System.Drawing.Point(20, 18);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(334, 127);
            this.groupBox36.TabIndex = 10;
            this.groupBox36.TabStop = false;
            this.groupBox36.Text = "蓝牌车处理";
            // 
            // comboBox_SpecialPlate_BlueChargeId
            // 
            this.comboBox_SpecialPlate_BlueChargeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpecialPlate_BlueChargeId.FormattingEnabled = true;
            this.comboBox_SpecialPlate_BlueChargeId.Location = new System.Drawing.Point(28, 80);
            this.comboBox_SpecialPlate_BlueChargeId.Name = "comboBox_SpecialPlate_BlueChargeId";
            this.comboBox_SpecialPlate_BlueChargeId.Size = new System.Drawing.Size(274, 32);
            this.comboBox_SpecialPlate_BlueChargeId.TabIndex = 19;
            // 
            // checkBox_SpecialPlate_BlueOpen
            // 
            this.checkBox_SpecialPlate_BlueOpen.AutoSize = true;
            this.checkBox_SpecialPlate_BlueOpen.Location = new System.Drawing.Point(29, 39);
            this.checkBox_SpecialPlate_BlueOpen.Name = "checkBox_SpecialPlate_BlueOpen";
            this.checkBox_SpecialPlate_BlueOpen.Size = new System.Drawing.Size(205, 29);
            this.checkBox_SpecialPlate_BlueOpen.TabIndex = 0;
            this.checkBox_SpecialPlate_BlueOpen.Text = "是否自定义收费标准";
            this.checkBox_SpecialPlate_BlueOpen.UseVisualStyleBackColor = true;
            // 
            // tabPage39
            // 
            this.tabPage39.Controls.Add(this.cmb__SpecialPlate_GreenAreas);
            this.tabPage39.Controls.Add(this.checkBox_SpecialPlate_GreenAreaOnly);
            this.tabPage39.Controls.Add(this.groupBox35);
            this.tabPage39.Location = new System.Drawing.Point(4, 33);
            this.tabPage39.Name = "tabPage39";
            this.tabPage39.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage39.Size = new System.Drawing.Size(822, 230);
            this.tabPage39.TabIndex = 1;
            this.tabPage39.Text = "绿牌";
            this.tabPage39.UseVisualStyleBackColor = true;
            // 
            // cmb__SpecialPlate_GreenAreas
            // 
            this.cmb__SpecialPlate_GreenAreas.Location = new System.Drawing.Point(202, 153);
            this.cmb__SpecialPlate_GreenAreas.Name = "cmb__SpecialPlate_GreenAreas";
            this.cmb__SpecialPlate_GreenAreas.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb__SpecialPlate_GreenAreas.Properties.Appearance.Options.UseFont = true;
            this.cmb__SpecialPlate_GreenAreas.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb__SpecialPlate_GreenAreas.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmb__SpecialPlate_GreenAreas.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb__SpecialPlate_GreenAreas.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmb__SpecialPlate_GreenAreas.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.cmb__SpecialPlate_GreenAreas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb__SpecialPlate_GreenAreas.Properties.SelectAllItemCaption = "全选/取消全选";
            this.cmb__SpecialPlate_GreenAreas.Properties.ShowButtons = false;
            this.cmb__SpecialPlate_GreenAreas.Properties.ShowPopupCloseButton = false;
            this.cmb__SpecialPlate_GreenAreas.Size = new System.Drawing.Size(244, 34);
            this.cmb__SpecialPlate_GreenAreas.TabIndex = 141;
            // 
            // checkBox_SpecialPlate_GreenAreaOnly
            // 
            this.checkBox_SpecialPlate_GreenAreaOnly.AutoSize = true;
            this.checkBox_SpecialPlate_GreenAreaOnly.Location = new System.Drawing.Point(22, 155);
            this.checkBox_SpecialPlate_GreenAreaOnly.Name = "checkBox_SpecialPlate_GreenAreaOnly";
            this.checkBox_SpecialPlate_GreenAreaOnly.Size = new System.Drawing.Size(167, 29);
            this.checkBox_SpecialPlate_GreenAreaOnly.TabIndex = 21;
            this.checkBox_SpecialPlate_GreenAreaOnly.Text = "限定区域生效：";
            this.checkBox_SpecialPlate_GreenAreaOnly.UseVisualStyleBackColor = true;
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.checkBox_SpecialPlate_GreenCarDetailNo);
            this.groupBox35.Controls.Add(this.comboBox_SpecialPlate_GreenChargeId);
            this.groupBox35.Controls.Add(this.checkBox_SpecialPlate_GreenOpen);
            this.groupBox35.Location = new System.Drawing.Point(22, 20);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(498, 118);
            this.groupBox35.TabIndex = 11;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "绿牌车\\新能源车";
            // 
            // checkBox_SpecialPlate_GreenCarDetailNo
            // 
            this.checkBox_SpecialPlate_GreenCarDetailNo.AutoSize = true;
            this.checkBox_SpecialPlate_GreenCarDetailNo.Location = new System.Drawing.Point(257, 38);
            this.checkBox_SpecialPlate_GreenCarDetailNo.Name = "checkBox_SpecialPlate_GreenCarDetailNo";
            this.checkBox_SpecialPlate_GreenCarDetailNo.Size = new System.Drawing.Size(205, 29);
            this.checkBox_SpecialPlate_GreenCarDetailNo.TabIndex = 20;
            this.checkBox_SpecialPlate_GreenCarDetailNo.Text = "绿牌不参与车型识别";
            this.checkBox_SpecialPlate_GreenCarDetailNo.UseVisualStyleBackColor = true;
            // 
            // comboBox_SpecialPlate_GreenChargeId
            // 
            this.comboBox_SpecialPlate_GreenChargeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpecialPlate_GreenChargeId.FormattingEnabled = true;
            this.comboBox_SpecialPlate_GreenChargeId.Location = new System.Drawing.Point(29, 75);
            this.comboBox_SpecialPlate_GreenChargeId.Name = "comboBox_SpecialPlate_GreenChargeId";
            this.comboBox_SpecialPlate_GreenChargeId.Size = new System.Drawing.Size(274, 32);
            this.comboBox_SpecialPlate_GreenChargeId.TabIndex = 19;
            // 
            // checkBox_SpecialPlate_GreenOpen
            // 
            this.checkBox_SpecialPlate_GreenOpen.AutoSize = true;
            this.checkBox_SpecialPlate_GreenOpen.Location = new System.Drawing.Point(29, 39);
            this.checkBox_SpecialPlate_GreenOpen.Name = "checkBox_SpecialPlate_GreenOpen";
            this.checkBox_SpecialPlate_GreenOpen.Size = new System.Drawing.Size(205, 29);
            this.checkBox_SpecialPlate_GreenOpen.TabIndex = 0;
            this.checkBox_SpecialPlate_GreenOpen.Text = "是否自定义收费标准";
            this.checkBox_SpecialPlate_GreenOpen.UseVisualStyleBackColor = true;
            // 
            // tabPage40
            // 
            this.tabPage40.Controls.Add(this.groupBox42);
            this.tabPage40.Location = new System.Drawing.Point(4, 33);
            this.tabPage40.Name = "tabPage40";
            this.tabPage40.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage40.Size = new System.Drawing.Size(822, 230);
            this.tabPage40.TabIndex = 2;
            this.tabPage40.Text = "黄牌";
            this.tabPage40.UseVisualStyleBackColor = true;
            // 
            // groupBox42
            // 
            this.groupBox42.Controls.Add(this.comboBox_SpecialPlate_YellowChargeId);
            this.groupBox42.Controls.Add(this.checkBox_SpecialPlate_YellowOpen);
            this.groupBox42.Location = new System.Drawing.Point(19, 17);
            this.groupBox42.Name = "groupBox42";
            this.groupBox42.Size = new System.Drawing.Size(334, 117);
            this.groupBox42.TabIndex = 9;
            this.groupBox42.TabStop = false;
            this.groupBox42.Text = "黄牌车处理";
            // 
            // comboBox_SpecialPlate_YellowChargeId
            // 
            this.comboBox_SpecialPlate_YellowChargeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpecialPlate_YellowChargeId.FormattingEnabled = true;
            this.comboBox_SpecialPlate_YellowChargeId.Location = new System.Drawing.Point(28, 74);
            this.comboBox_SpecialPlate_YellowChargeId.Name = "comboBox_SpecialPlate_YellowChargeId";
            this.comboBox_SpecialPlate_YellowChargeId.Size = new System.Drawing.Size(274, 32);
            this.comboBox_SpecialPlate_YellowChargeId.TabIndex = 19;
            // 
            // checkBox_SpecialPlate_YellowOpen
            // 
            this.checkBox_SpecialPlate_YellowOpen.AutoSize = true;
            this.checkBox_SpecialPlate_YellowOpen.Location = new System.Drawing.Point(29, 39);
            this.checkBox_SpecialPlate_YellowOpen.Name = "checkBox_SpecialPlate_YellowOpen";
            this.checkBox_SpecialPlate_YellowOpen.Size = new System.Drawing.Size(205, 29);
            this.checkBox_SpecialPlate_YellowOpen.TabIndex = 0;
            this.checkBox_SpecialPlate_YellowOpen.Text = "是否自定义收费标准";
            this.checkBox_SpecialPlate_YellowOpen.UseVisualStyleBackColor = true;
            // 
            // tabPage41
            // 
            this.tabPage41.Controls.Add(this.groupBox80);
            this.tabPage41.Location = new System.Drawing.Point(4, 33);
            this.tabPage41.Name = "tabPage41";
            this.tabPage41.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage41.Size = new System.Drawing.Size(822, 230);
            this.tabPage41.TabIndex = 3;
            this.tabPage41.Text = "黄绿牌";
            this.tabPage41.UseVisualStyleBackColor = true;
            // 
            // groupBox80
            // 
            this.groupBox80.Controls.Add(this.comboBox_SpecialPlate_YGreenChargeId);
            this.groupBox80.Controls.Add(this.checkBox_SpecialPlate_YGreenOpen);
            this.groupBox80.Location = new System.Drawing.Point(24, 18);
            this.groupBox80.Name = "groupBox80";
            this.groupBox80.Size = new System.Drawing.Size(334, 127);
            this.groupBox80.TabIndex = 12;
            this.groupBox80.TabStop = false;
            this.groupBox80.Text = "黄绿牌车处理";
            // 
            // comboBox_SpecialPlate_YGreenChargeId
            // 
            this.comboBox_SpecialPlate_YGreenChargeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpecialPlate_YGreenChargeId.FormattingEnabled = true;
            this.comboBox_SpecialPlate_YGreenChargeId.Location = new System.Drawing.Point(28, 80);
            this.comboBox_SpecialPlate_YGreenChargeId.Name = "comboBox_SpecialPlate_YGreenChargeId";
            this.comboBox_SpecialPlate_YGreenChargeId.Size = new System.Drawing.Size(274, 32);
            this.comboBox_SpecialPlate_YGreenChargeId.TabIndex = 19;
            // 
            // checkBox_SpecialPlate_YGreenOpen
            // 
            this.checkBox_SpecialPlate_YGreenOpen.AutoSize = true;
            this.checkBox_SpecialPlate_YGreenOpen.Location = new System.Drawing.Point(29, 39);
            this.checkBox_SpecialPlate_YGreenOpen.Name = "checkBox_SpecialPlate_YGreenOpen";
            this.checkBox_SpecialPlate_YGreenOpen.Size = new System.Drawing.Size(205, 29);
            this.checkBox_SpecialPlate_YGreenOpen.TabIndex = 0;
            this.checkBox_SpecialPlate_YGreenOpen.Text = "是否自定义收费标准";
            this.checkBox_SpecialPlate_YGreenOpen.UseVisualStyleBackColor = true;
            // 
            // groupBox43
            // 
            this.groupBox43.Controls.Add(this.gridControl2);
            this.groupBox43.Controls.Add(this.panel71);
            this.groupBox43.Location = new System.Drawing.Point(10, 298);
            this.groupBox43.Name = "groupBox43";
            this.groupBox43.Size = new System.Drawing.Size(830, 347);
            this.groupBox43.TabIndex = 6;
            this.groupBox43.TabStop = false;
            this.groupBox43.Text = "军警车\\新能源\\拒绝入场 车牌字符匹配表";
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControl2.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridControl2.Location = new System.Drawing.Point(3, 56);
            this.gridControl2.LookAndFeel.SkinName = "Office 2007 Blue";
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit2});
            this.gridControl2.Size = new System.Drawing.Size(824, 234);
            this.gridControl2.TabIndex = 8;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView2.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView2.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView2.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView2.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView2.Appearance.Row.Options.UseFont = true;
            this.gridView2.Appearance.Row.Options.UseTextOptions = true;
            this.gridView2.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView2.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView2.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView2.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn14,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn15});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView2.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView2_RowClick);
            this.gridView2.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView2_CustomColumnDisplayText);
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "编号";
            this.gridColumn5.FieldName = "id";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "车牌类型";
            this.gridColumn14.FieldName = "plateType";
            this.gridColumn14.MinWidth = 100;
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 1;
            this.gridColumn14.Width = 100;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "匹配字符";
            this.gridColumn7.FieldName = "charStr";
            this.gridColumn7.MinWidth = 100;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "匹配类型";
            this.gridColumn8.FieldName = "cTypeStr";
            this.gridColumn8.MinWidth = 100;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "收费标准";
            this.gridColumn15.FieldName = "chargeStandardStr";
            this.gridColumn15.MinWidth = 100;
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 4;
            this.gridColumn15.Width = 100;
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit2.Appearance.Options.UseFont = true;
            this.repositoryItemButtonEdit2.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit2.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemButtonEdit2.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit2.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit2.AppearanceReadOnly.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemButtonEdit2.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemButtonEdit2.AutoHeight = false;
            serializableAppearanceObject9.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject9.Options.UseBackColor = true;
            serializableAppearanceObject9.Options.UseFont = true;
            serializableAppearanceObject9.Options.UseTextOptions = true;
            serializableAppearanceObject9.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject9.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            serializableAppearanceObject10.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject10.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject10.Options.UseBackColor = true;
            serializableAppearanceObject10.Options.UseFont = true;
            serializableAppearanceObject10.Options.UseForeColor = true;
            serializableAppearanceObject11.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject11.Options.UseBackColor = true;
            serializableAppearanceObject11.Options.UseFont = true;
            serializableAppearanceObject13.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject13.Options.UseBackColor = true;
            serializableAppearanceObject13.Options.UseFont = true;
            serializableAppearanceObject14.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject14.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject14.Options.UseBackColor = true;
            serializableAppearanceObject14.Options.UseFont = true;
            serializableAppearanceObject14.Options.UseForeColor = true;
            serializableAppearanceObject15.BackColor = System.Drawing.Color.AliceBlue;
            serializableAppearanceObject15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject15.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject15.Options.UseBackColor = true;
            serializableAppearanceObject15.Options.UseFont = true;
            serializableAppearanceObject15.Options.UseForeColor = true;
            serializableAppearanceObject16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serializableAppearanceObject16.Options.UseFont = true;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "分配权限", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "修改", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, true)});
            this.repositoryItemButtonEdit2.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit2.LookAndFeel.SkinName = "Office 2007 Blue";
            this.repositoryItemButtonEdit2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // panel71
            // 
            this.panel71.Controls.Add(this.checkBox_SpecialPlate_PoliceFreeInOut);
            this.panel71.Controls.Add(this.btn_CharStrDel);
            this.panel71.Controls.Add(this.btn_CharStrEdit);
            this.panel71.Controls.Add(this.btn_CharStrAdd);
            this.panel71.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel71.Location = new System.Drawing.Point(3, 290);
            this.panel71.Name = "panel71";
            this.panel71.Size = new System.Drawing.Size(824, 54);
            this.panel71.TabIndex = 7;
            // 
            // checkBox_SpecialPlate_PoliceFreeInOut
            // 
            this.checkBox_SpecialPlate_PoliceFreeInOut.AutoSize = true;
            this.checkBox_SpecialPlate_PoliceFreeInOut.Location = new System.Drawing.Point(343, 14);
            this.checkBox_SpecialPlate_PoliceFreeInOut.Name = "checkBox_SpecialPlate_PoliceFreeInOut";
            this.checkBox_SpecialPlate_PoliceFreeInOut.Size = new System.Drawing.Size(205, 29);
            this.checkBox_SpecialPlate_PoliceFreeInOut.TabIndex = 16;
            this.checkBox_SpecialPlate_PoliceFreeInOut.Text = "是否军警车免费进出";
            this.checkBox_SpecialPlate_PoliceFreeInOut.UseVisualStyleBackColor = true;
            // 
            // btn_CharStrDel
            // 
            this.btn_CharStrDel.BackColor = System.Drawing.Color.Transparent;
            this.btn_CharStrDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_CharStrDel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_CharStrDel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_CharStrDel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_CharStrDel.Create = true;
            this.btn_CharStrDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CharStrDel.DownBack = null;
            this.btn_CharStrDel.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_CharStrDel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_CharStrDel.ForeColor = System.Drawing.Color.White;
            this.btn_CharStrDel.IsDrawGlass = false;
            this.btn_CharStrDel.Location = new System.Drawing.Point(227, 6);
            this.btn_CharStrDel.MouseBack = null;
            this.btn_CharStrDel.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_CharStrDel.Name = "btn_CharStrDel";
            this.btn_CharStrDel.NormlBack = null;
            this.btn_CharStrDel.Size = new System.Drawing.Size(98, 43);
            this.btn_CharStrDel.TabIndex = 15;
            this.btn_CharStrDel.Text = "删除";
            this.btn_CharStrDel.UseVisualStyleBackColor = true;
            this.btn_CharStrDel.Click += new System.EventHandler(this.btn_CharStrDel_Click);
            // 
            // btn_CharStrEdit
            // 
            this.btn_CharStrEdit.BackColor = System.Drawing.Color.Transparent;
            this.btn_CharStrEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_CharStrEdit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_CharStrEdit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_CharStrEdit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_CharStrEdit.Create = true;
            this.btn_CharStrEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CharStrEdit.DownBack = null;
            this.btn_CharStrEdit.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_CharStrEdit.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_CharStrEdit.ForeColor = System.Drawing.Color.White;
            this.btn_CharStrEdit.IsDrawGlass = false;
            this.btn_CharStrEdit.Location = new System.Drawing.Point(123, 6);
            this.btn_CharStrEdit.MouseBack = null;
            this.btn_CharStrEdit.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_CharStrEdit.Name = "btn_CharStrEdit";
            this.btn_CharStrEdit.NormlBack = null;
            this.btn_CharStrEdit.Size = new System.Drawing.Size(98, 43);
            this.btn_CharStrEdit.TabIndex = 14;
            this.btn_CharStrEdit.Text = "修改";
            this.btn_CharStrEdit.UseVisualStyleBackColor = true;
            this.btn_CharStrEdit.Click += new System.EventHandler(this.btn_CharStrEdit_Click);
            // 
            // btn_CharStrAdd
            // 
            this.btn_CharStrAdd.BackColor = System.Drawing.Color.Transparent;
            this.btn_CharStrAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_CharStrAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_CharStrAdd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_CharStrAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_CharStrAdd.Create = true;
            this.btn_CharStrAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CharStrAdd.DownBack = null;
            this.btn_CharStrAdd.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_CharStrAdd.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_CharStrAdd.ForeColor = System.Drawing.Color.White;
            this.btn_CharStrAdd.IsDrawGlass = false;
            this.btn_CharStrAdd.Location = new System.Drawing.Point(19, 6);
            this.btn_CharStrAdd.MouseBack = null;
            this.btn_CharStrAdd.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_CharStrAdd.Name = "btn_CharStrAdd";
            this.btn_CharStrAdd.NormlBack = null;
            this.btn_CharStrAdd.Size = new System.Drawing.Size(98, 43);
            this.btn_CharStrAdd.TabIndex = 13;
            this.btn_CharStrAdd.Text = "新增";
            this.btn_CharStrAdd.UseVisualStyleBackColor = true;
            this.btn_CharStrAdd.Click += new System.EventHandler(this.btn_CharStrAdd_Click);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.groupBox47);
            this.tabPage10.Location = new System.Drawing.Point(4, 33);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(906, 651);
            this.tabPage10.TabIndex = 2;
            this.tabPage10.Text = "临时车台账";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // groupBox47
            // 
            this.groupBox47.Controls.Add(this.checkBox_ParkTemp_OutPark_WCarInfo);
            this.groupBox47.Controls.Add(this.checkBox_ParkTemp_InPark_WCarInfo);
            this.groupBox47.Location = new System.Drawing.Point(20, 16);
            this.groupBox47.Name = "groupBox47";
            this.groupBox47.Size = new System.Drawing.Size(347, 134);
            this.groupBox47.TabIndex = 4;
            this.groupBox47.TabStop = false;
            this.groupBox47.Text = "进出设置";
            // 
            // checkBox_ParkTemp_OutPark_WCarInfo
            // 
            this.checkBox_ParkTemp_OutPark_WCarInfo.AutoSize = true;
            this.checkBox_ParkTemp_OutPark_WCarInfo.Location = new System.Drawing.Point(29, 82);
            this.checkBox_ParkTemp_OutPark_WCarInfo.Name = "checkBox_ParkTemp_OutPark_WCarInfo";
            this.checkBox_ParkTemp_OutPark_WCarInfo.Size = new System.Drawing.Size(281, 29);
            this.checkBox_ParkTemp_OutPark_WCarInfo.TabIndex = 1;
            this.checkBox_ParkTemp_OutPark_WCarInfo.Text = "出场时弹出界面录入相关资料";
            this.checkBox_ParkTemp_OutPark_WCarInfo.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_InPark_WCarInfo
            // 
            this.checkBox_ParkTemp_InPark_WCarInfo.AutoSize = true;
            this.checkBox_ParkTemp_InPark_WCarInfo.Location = new System.Drawing.Point(29, 39);
            this.checkBox_ParkTemp_InPark_WCarInfo.Name = "checkBox_ParkTemp_InPark_WCarInfo";
            this.checkBox_ParkTemp_InPark_WCarInfo.Size = new System.Drawing.Size(281, 29);
            this.checkBox_ParkTemp_InPark_WCarInfo.TabIndex = 0;
            this.checkBox_ParkTemp_InPark_WCarInfo.Text = "入场时弹出界面录入相关资料";
            this.checkBox_ParkTemp_InPark_WCarInfo.UseVisualStyleBackColor = true;
            // 
            // tabPage28
            // 
            this.tabPage28.Controls.Add(this.groupBox53);
            this.tabPage28.Controls.Add(this.checkBox_ParkNoPlate_AutoShowQrCode2);
            this.tabPage28.Controls.Add(this.checkBox_ParkNoPlate_AutoShowQrCode);
            this.tabPage28.Controls.Add(this.groupBox86);
            this.tabPage28.Controls.Add(this.groupBox78);
            this.tabPage28.Location = new System.Drawing.Point(4, 33);
            this.tabPage28.Name = "tabPage28";
            this.tabPage28.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage28.Size = new System.Drawing.Size(906, 651);
            this.tabPage28.TabIndex = 5;
            this.tabPage28.Text = "无牌车设置";
            this.tabPage28.UseVisualStyleBackColor = true;
            // 
            // groupBox53
            // 
            this.groupBox53.Controls.Add(this.checkBox_ParkTemp_WuPaiChe_AutoReceiveOut);
            this.groupBox53.Controls.Add(this.label5);
            this.groupBox53.Controls.Add(this.numeric_ParkTemp_WuPaiChe_DiffTime);
            this.groupBox53.Controls.Add(this.label6);
            this.groupBox53.Controls.Add(this.checkBox_ParkTemp_WuPaiChe_AutoReceive);
            this.groupBox53.Location = new System.Drawing.Point(28, 423);
            this.groupBox53.Name = "groupBox53";
            this.groupBox53.Size = new System.Drawing.Size(439, 127);
            this.groupBox53.TabIndex = 23;
            this.groupBox53.TabStop = false;
            this.groupBox53.Text = "无牌车处理";
            // 
            // checkBox_ParkTemp_WuPaiChe_AutoReceiveOut
            // 
            this.checkBox_ParkTemp_WuPaiChe_AutoReceiveOut.AutoSize = true;
            this.checkBox_ParkTemp_WuPaiChe_AutoReceiveOut.Location = new System.Drawing.Point(240, 80);
            this.checkBox_ParkTemp_WuPaiChe_AutoReceiveOut.Name = "checkBox_ParkTemp_WuPaiChe_AutoReceiveOut";
            this.checkBox_ParkTemp_WuPaiChe_AutoReceiveOut.Size = new System.Drawing.Size(148, 29);
            this.checkBox_ParkTemp_WuPaiChe_AutoReceiveOut.TabIndex = 20;
            this.checkBox_ParkTemp_WuPaiChe_AutoReceiveOut.Text = "自动随机出场";
            this.checkBox_ParkTemp_WuPaiChe_AutoReceiveOut.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(183, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 25);
            this.label5.TabIndex = 18;
            this.label5.Text = "秒钟";
            // 
            // numeric_ParkTemp_WuPaiChe_DiffTime
            // 
            this.numeric_ParkTemp_WuPaiChe_DiffTime.Location = new System.Drawing.Point(119, 79);
            this.numeric_ParkTemp_WuPaiChe_DiffTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numeric_ParkTemp_WuPaiChe_DiffTime.Name = "numeric_ParkTemp_WuPaiChe_DiffTime";
            this.numeric_ParkTemp_WuPaiChe_DiffTime.Size = new System.Drawing.Size(58, 32);
            this.numeric_ParkTemp_WuPaiChe_DiffTime.TabIndex = 17;
            this.numeric_ParkTemp_WuPaiChe_DiffTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 25);
            this.label6.TabIndex = 16;
            this.label6.Text = "识别间隔";
            // 
            // checkBox_ParkTemp_WuPaiChe_AutoReceive
            // 
            this.checkBox_ParkTemp_WuPaiChe_AutoReceive.AutoSize = true;
            this.checkBox_ParkTemp_WuPaiChe_AutoReceive.Location = new System.Drawing.Point(25, 39);
            this.checkBox_ParkTemp_WuPaiChe_AutoReceive.Name = "checkBox_ParkTemp_WuPaiChe_AutoReceive";
            this.checkBox_ParkTemp_WuPaiChe_AutoReceive.Size = new System.Drawing.Size(324, 29);
            this.checkBox_ParkTemp_WuPaiChe_AutoReceive.TabIndex = 15;
            this.checkBox_ParkTemp_WuPaiChe_AutoReceive.Text = "自动入场无牌车,出场弹窗确认出场";
            this.checkBox_ParkTemp_WuPaiChe_AutoReceive.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkNoPlate_AutoShowQrCode2
            // 
            this.checkBox_ParkNoPlate_AutoShowQrCode2.AutoSize = true;
            this.checkBox_ParkNoPlate_AutoShowQrCode2.Location = new System.Drawing.Point(399, 356);
            this.checkBox_ParkNoPlate_AutoShowQrCode2.Name = "checkBox_ParkNoPlate_AutoShowQrCode2";
            this.checkBox_ParkNoPlate_AutoShowQrCode2.Size = new System.Drawing.Size(319, 29);
            this.checkBox_ParkNoPlate_AutoShowQrCode2.TabIndex = 22;
            this.checkBox_ParkNoPlate_AutoShowQrCode2.Text = "出口识别到无牌车自动显示出口码";
            this.checkBox_ParkNoPlate_AutoShowQrCode2.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkNoPlate_AutoShowQrCode
            // 
            this.checkBox_ParkNoPlate_AutoShowQrCode.AutoSize = true;
            this.checkBox_ParkNoPlate_AutoShowQrCode.Location = new System.Drawing.Point(28, 359);
            this.checkBox_ParkNoPlate_AutoShowQrCode.Name = "checkBox_ParkNoPlate_AutoShowQrCode";
            this.checkBox_ParkNoPlate_AutoShowQrCode.Size = new System.Drawing.Size(319, 29);
            this.checkBox_ParkNoPlate_AutoShowQrCode.TabIndex = 21;
            this.checkBox_ParkNoPlate_AutoShowQrCode.Text = "入口识别到无牌车自动显示入口码";
            this.checkBox_ParkNoPlate_AutoShowQrCode.UseVisualStyleBackColor = true;
            // 
            // groupBox86
            // 
            this.groupBox86.Controls.Add(this.label69);
            this.groupBox86.Controls.Add(this.numeric_noPlateDiGanOpenInPark);
            this.groupBox86.Controls.Add(this.label70);
            this.groupBox86.Controls.Add(this.label68);
            this.groupBox86.Controls.Add(this.numeric_noPlateDiGanOpen);
            this.groupBox86.Controls.Add(this.label67);
            this.groupBox86.Location = new System.Drawing.Point(30, 185);
            this.groupBox86.Name = "groupBox86";
            this.groupBox86.Size = new System.Drawing.Size(688, 141);
            this.groupBox86.TabIndex = 5;
            this.groupBox86.TabStop = false;
            this.groupBox86.Text = "无牌车压地感开闸";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(323, 86);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(187, 25);
            this.label69.TabIndex = 23;
            this.label69.Text = "秒自动开闸(0则无效)";
            // 
            // numeric_noPlateDiGanOpenInPark
            // 
            this.numeric_noPlateDiGanOpenInPark.Location = new System.Drawing.Point(232, 84);
            this.numeric_noPlateDiGanOpenInPark.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_noPlateDiGanOpenInPark.Name = "numeric_noPlateDiGanOpenInPark";
            this.numeric_noPlateDiGanOpenInPark.Size = new System.Drawing.Size(74, 32);
            this.numeric_noPlateDiGanOpenInPark.TabIndex = 22;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(18, 86);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(202, 25);
            this.label70.TabIndex = 21;
            this.label70.Text = "入场无车时压地感超过";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(323, 43);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(187, 25);
            this.label68.TabIndex = 20;
            this.label68.Text = "秒自动开闸(0则无效)";
            // 
            // numeric_noPlateDiGanOpen
            // 
            this.numeric_noPlateDiGanOpen.Location = new System.Drawing.Point(232, 41);
            this.numeric_noPlateDiGanOpen.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_noPlateDiGanOpen.Name = "numeric_noPlateDiGanOpen";
            this.numeric_noPlateDiGanOpen.Size = new System.Drawing.Size(74, 32);
            this.numeric_noPlateDiGanOpen.TabIndex = 19;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(18, 43);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(202, 25);
            this.label67.TabIndex = 0;
            this.label67.Text = "出场无车时压地感超过";
            // 
            // groupBox78
            // 
            this.groupBox78.Controls.Add(this.comboBox_ParkNoPlateColor);
            this.groupBox78.Controls.Add(this.label111);
            this.groupBox78.Controls.Add(this.checkBox_ParkNoPlateNotIn);
            this.groupBox78.Controls.Add(this.comboBox_ParkNoPlateByChargeId);
            this.groupBox78.Controls.Add(this.checkBox_ParkNoPlateByCharge);
            this.groupBox78.Location = new System.Drawing.Point(29, 23);
            this.groupBox78.Name = "groupBox78";
            this.groupBox78.Size = new System.Drawing.Size(689, 144);
            this.groupBox78.TabIndex = 4;
            this.groupBox78.TabStop = false;
            this.groupBox78.Text = "无牌车扫码入场";
            // 
            // comboBox_ParkNoPlateColor
            // 
            this.comboBox_ParkNoPlateColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParkNoPlateColor.FormattingEnabled = true;
            this.comboBox_ParkNoPlateColor.Items.AddRange(new object[] {
            "蓝色",
            "黄色",
            "白色",
            "黑色",
            "绿色",
            "黄绿色"});
            this.comboBox_ParkNoPlateColor.Location = new System.Drawing.Point(436, 88);
            this.comboBox_ParkNoPlateColor.Name = "comboBox_ParkNoPlateColor";
            this.comboBox_ParkNoPlateColor.Size = new System.Drawing.Size(138, 32);
            this.comboBox_ParkNoPlateColor.TabIndex = 24;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(336, 92);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(88, 25);
            this.label111.TabIndex = 23;
            this.label111.Text = "车牌颜色";
            // 
            // checkBox_ParkNoPlateNotIn
            // 
            this.checkBox_ParkNoPlateNotIn.AutoSize = true;
            this.checkBox_ParkNoPlateNotIn.Location = new System.Drawing.Point(341, 39);
            this.checkBox_ParkNoPlateNotIn.Name = "checkBox_ParkNoPlateNotIn";
            this.checkBox_ParkNoPlateNotIn.Size = new System.Drawing.Size(243, 29);
            this.checkBox_ParkNoPlateNotIn.TabIndex = 22;
            this.checkBox_ParkNoPlateNotIn.Text = "是否无牌车禁止重复入场";
            this.checkBox_ParkNoPlateNotIn.UseVisualStyleBackColor = true;
            // 
            // comboBox_ParkNoPlateByChargeId
            // 
            this.comboBox_ParkNoPlateByChargeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParkNoPlateByChargeId.FormattingEnabled = true;
            this.comboBox_ParkNoPlateByChargeId.Location = new System.Drawing.Point(29, 89);
            this.comboBox_ParkNoPlateByChargeId.Name = "comboBox_ParkNoPlateByChargeId";
            this.comboBox_ParkNoPlateByChargeId.Size = new System.Drawing.Size(274, 32);
            this.comboBox_ParkNoPlateByChargeId.TabIndex = 19;
            // 
            // checkBox_ParkNoPlateByCharge
            // 
            this.checkBox_ParkNoPlateByCharge.AutoSize = true;
            this.checkBox_ParkNoPlateByCharge.Location = new System.Drawing.Point(29, 39);
            this.checkBox_ParkNoPlateByCharge.Name = "checkBox_ParkNoPlateByCharge";
        }
    }
}
