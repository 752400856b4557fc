/*
 * Configures existing controls: a checkbox-multiselect grid with a two-button cell editor, three
 * action buttons, and tab pages of interface connection fields.
 */
using CCWin;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Park_common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using CCWin.SkinClass;
using Newtonsoft.Json;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2 : Skin_DevExpress
    {
        /// <summary>
        /// Every field here must already be constructed, because properties are only set on them.
        /// </summary>
        private void InitializeComponentPart4()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridView4.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView4.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16});
            this.gridView4.GridControl = this.gridControl4;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView4.OptionsCustomization.AllowFilter = false;
            this.gridView4.OptionsMenu.EnableColumnMenu = false;
            this.gridView4.OptionsMenu.EnableFooterMenu = false;
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsSelection.MultiSelect = true;
            this.gridView4.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView4.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView4_RowClick);
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "编号";
            this.gridColumn14.FieldName = "id";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "星期";
            this.gridColumn15.FieldName = "weekStr";
            this.gridColumn15.MinWidth = 100;
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.AllowEdit = false;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 1;
            this.gridColumn15.Width = 100;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "尾号";
            this.gridColumn16.FieldName = "charStr";
            this.gridColumn16.MinWidth = 100;
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 2;
            this.gridColumn16.Width = 100;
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
            this.repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "分配权限", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "修改", 2, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, serializableAppearanceObject13, "", null, null, true)});
            this.repositoryItemButtonEdit4.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit4.LookAndFeel.SkinName = "Office 2007 Blue";
            this.repositoryItemButtonEdit4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            this.repositoryItemButtonEdit4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            panel9.Controls.Add(this.skinButton1);
            panel9.Controls.Add(this.skinButton3);
            panel9.Controls.Add(this.skinButton4);
            panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel9.Location = new System.Drawing.Point(3, 404);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(498, 57);
            panel9.TabIndex = 7;
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.Create = true;
            this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton1.DownBack = null;
            this.skinButton1.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinButton1.ForeColor = System.Drawing.Color.White;
            this.skinButton1.IsDrawGlass = false;
            this.skinButton1.Location = new System.Drawing.Point(227, 6);
            this.skinButton1.MouseBack = null;
            this.skinButton1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(98, 43);
            this.skinButton1.TabIndex = 15;
            this.skinButton1.Text = "删除";
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click_1);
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
            this.skinButton3.Location = new System.Drawing.Point(123, 6);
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
            // skinButton4
            // 
            this.skinButton4.BackColor = System.Drawing.Color.Transparent;
            this.skinButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.skinButton4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.skinButton4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton4.Create = true;
            this.skinButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton4.DownBack = null;
            this.skinButton4.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.skinButton4.ForeColor = System.Drawing.Color.White;
            this.skinButton4.IsDrawGlass = false;
            this.skinButton4.Location = new System.Drawing.Point(19, 6);
            this.skinButton4.MouseBack = null;
            this.skinButton4.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.skinButton4.Name = "skinButton4";
            this.skinButton4.NormlBack = null;
            this.skinButton4.Size = new System.Drawing.Size(98, 43);
            this.skinButton4.TabIndex = 13;
            this.skinButton4.Text = "新增";
            this.skinButton4.UseVisualStyleBackColor = true;
            this.skinButton4.Click += new System.EventHandler(this.skinButton4_Click);
            // 
            // checkBox_ParkServer_DingZhi_WeekAuth_Open
            // 
            this.checkBox_ParkServer_DingZhi_WeekAuth_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_WeekAuth_Open.Location = new System.Drawing.Point(32, 39);
            this.checkBox_ParkServer_DingZhi_WeekAuth_Open.Name = "checkBox_ParkServer_DingZhi_WeekAuth_Open";
            this.checkBox_ParkServer_DingZhi_WeekAuth_Open.Size = new System.Drawing.Size(110, 29);
            this.checkBox_ParkServer_DingZhi_WeekAuth_Open.TabIndex = 1;
            this.checkBox_ParkServer_DingZhi_WeekAuth_Open.Text = "是否启用";
            this.checkBox_ParkServer_DingZhi_WeekAuth_Open.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 178);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1106, 527);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "接口对接";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou3_ParkID);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou3_Port);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou3_IP);
            this.groupBox5.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou3_Open);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Location = new System.Drawing.Point(28, 420);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(827, 152);
            this.groupBox5.TabIndex = 168;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "6";
            this.groupBox5.Text = "江西鹰潭海康停车场接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou3_ParkID
            // 
            this.textBox_ParkServer_DingZhi_JieKou3_ParkID.Location = new System.Drawing.Point(124, 97);
            this.textBox_ParkServer_DingZhi_JieKou3_ParkID.Name = "textBox_ParkServer_DingZhi_JieKou3_ParkID";
            this.textBox_ParkServer_DingZhi_JieKou3_ParkID.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou3_ParkID.TabIndex = 177;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(29, 100);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 25);
            this.label17.TabIndex = 176;
            this.label17.Text = "车场ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou3_Port
            // 
            this.textBox_ParkServer_DingZhi_JieKou3_Port.Location = new System.Drawing.Point(515, 40);
            this.textBox_ParkServer_DingZhi_JieKou3_Port.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou3_Port.Name = "textBox_ParkServer_DingZhi_JieKou3_Port";
            this.textBox_ParkServer_DingZhi_JieKou3_Port.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou3_Port.TabIndex = 175;
            this.textBox_ParkServer_DingZhi_JieKou3_Port.Value = new decimal(new int[] {
            4033,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(420, 42);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 25);
            this.label18.TabIndex = 174;
            this.label18.Text = "端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou3_IP
            // 
            this.textBox_ParkServer_DingZhi_JieKou3_IP.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou3_IP.Name = "textBox_ParkServer_DingZhi_JieKou3_IP";
            this.textBox_ParkServer_DingZhi_JieKou3_IP.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou3_IP.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou3_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou3_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou3_Open.Location = new System.Drawing.Point(425, 96);
            this.checkBox_ParkServer_DingZhi_JieKou3_Open.Name = "checkBox_ParkServer_DingZhi_JieKou3_Open";
            this.checkBox_ParkServer_DingZhi_JieKou3_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou3_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou3_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou3_Open.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(29, 42);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(68, 25);
            this.label33.TabIndex = 166;
            this.label33.Text = "IP地址";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou2_ParkID);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou2_Port);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou2_PassWord);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou2_UserName);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou2_IP);
            this.groupBox2.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou2_Open);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(28, 215);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(827, 182);
            this.groupBox2.TabIndex = 167;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "5";
            this.groupBox2.Text = "福建南安停车场接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou2_ParkID
            // 
            this.textBox_ParkServer_DingZhi_JieKou2_ParkID.Location = new System.Drawing.Point(124, 133);
            this.textBox_ParkServer_DingZhi_JieKou2_ParkID.Name = "textBox_ParkServer_DingZhi_JieKou2_ParkID";
            this.textBox_ParkServer_DingZhi_JieKou2_ParkID.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou2_ParkID.TabIndex = 177;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(29, 136);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 25);
            this.label10.TabIndex = 176;
            this.label10.Text = "车场ID";
            // 
            // textBox_ParkServer_DingZhi_JieKou2_Port
            // 
            this.textBox_ParkServer_DingZhi_JieKou2_Port.Location = new System.Drawing.Point(515, 40);
            this.textBox_ParkServer_DingZhi_JieKou2_Port.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou2_Port.Name = "textBox_ParkServer_DingZhi_JieKou2_Port";
            this.textBox_ParkServer_DingZhi_JieKou2_Port.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou2_Port.TabIndex = 175;
            this.textBox_ParkServer_DingZhi_JieKou2_Port.Value = new decimal(new int[] {
            4033,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(420, 42);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 25);
            this.label9.TabIndex = 174;
            this.label9.Text = "端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou2_PassWord
            // 
            this.textBox_ParkServer_DingZhi_JieKou2_PassWord.Location = new System.Drawing.Point(515, 85);
            this.textBox_ParkServer_DingZhi_JieKou2_PassWord.Name = "textBox_ParkServer_DingZhi_JieKou2_PassWord";
            this.textBox_ParkServer_DingZhi_JieKou2_PassWord.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou2_PassWord.TabIndex = 173;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(420, 88);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 25);
            this.label4.TabIndex = 172;
            this.label4.Text = "密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou2_UserName
            // 
            this.textBox_ParkServer_DingZhi_JieKou2_UserName.Location = new System.Drawing.Point(124, 85);
            this.textBox_ParkServer_DingZhi_JieKou2_UserName.Name = "textBox_ParkServer_DingZhi_JieKou2_UserName";
            this.textBox_ParkServer_DingZhi_JieKou2_UserName.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou2_UserName.TabIndex = 171;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(29, 88);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 25);
            this.label7.TabIndex = 170;
            this.label7.Text = "用户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou2_IP
            // 
            this.textBox_ParkServer_DingZhi_JieKou2_IP.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou2_IP.Name = "textBox_ParkServer_DingZhi_JieKou2_IP";
            this.textBox_ParkServer_DingZhi_JieKou2_IP.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou2_IP.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou2_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou2_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou2_Open.Location = new System.Drawing.Point(425, 135);
            this.checkBox_ParkServer_DingZhi_JieKou2_Open.Name = "checkBox_ParkServer_DingZhi_JieKou2_Open";
            this.checkBox_ParkServer_DingZhi_JieKou2_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou2_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou2_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou2_Open.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(29, 42);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 25);
            this.label8.TabIndex = 166;
            this.label8.Text = "IP地址";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou1_parkKey);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou1_parkCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou1_Url);
            this.groupBox1.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou1_Open);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(28, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(827, 182);
            this.groupBox1.TabIndex = 166;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "4";
            this.groupBox1.Text = "高新区停车场接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou1_parkKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou1_parkKey.Location = new System.Drawing.Point(515, 85);
            this.textBox_ParkServer_DingZhi_JieKou1_parkKey.Name = "textBox_ParkServer_DingZhi_JieKou1_parkKey";
            this.textBox_ParkServer_DingZhi_JieKou1_parkKey.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou1_parkKey.TabIndex = 173;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(420, 88);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 25);
            this.label3.TabIndex = 172;
            this.label3.Text = "车场秘钥";
            // 
            // textBox_ParkServer_DingZhi_JieKou1_parkCode
            // 
            this.textBox_ParkServer_DingZhi_JieKou1_parkCode.Location = new System.Drawing.Point(124, 85);
            this.textBox_ParkServer_DingZhi_JieKou1_parkCode.Name = "textBox_ParkServer_DingZhi_JieKou1_parkCode";
            this.textBox_ParkServer_DingZhi_JieKou1_parkCode.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou1_parkCode.TabIndex = 171;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(29, 88);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 25);
            this.label1.TabIndex = 170;
            this.label1.Text = "车场编号";
            // 
            // textBox_ParkServer_DingZhi_JieKou1_Url
            // 
            this.textBox_ParkServer_DingZhi_JieKou1_Url.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou1_Url.Name = "textBox_ParkServer_DingZhi_JieKou1_Url";
            this.textBox_ParkServer_DingZhi_JieKou1_Url.Size = new System.Drawing.Size(665, 32);
            this.textBox_ParkServer_DingZhi_JieKou1_Url.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou1_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou1_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou1_Open.Location = new System.Drawing.Point(34, 135);
            this.checkBox_ParkServer_DingZhi_JieKou1_Open.Name = "checkBox_ParkServer_DingZhi_JieKou1_Open";
            this.checkBox_ParkServer_DingZhi_JieKou1_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou1_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou1_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou1_Open.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(29, 42);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 25);
            this.label2.TabIndex = 166;
            this.label2.Text = "接口地址";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox7);
            this.tabPage5.Controls.Add(this.groupBox6);
            this.tabPage5.Location = new System.Drawing.Point(4, 178);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1106, 527);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "接口对接2";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou5_passWord);
            this.groupBox7.Controls.Add(this.label55);
            this.groupBox7.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou5_userName);
            this.groupBox7.Controls.Add(this.label56);
            this.groupBox7.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou5_secretKey);
            this.groupBox7.Controls.Add(this.label57);
            this.groupBox7.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou5_appId);
            this.groupBox7.Controls.Add(this.label58);
            this.groupBox7.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou5_httpUrl);
            this.groupBox7.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou5_Open);
            this.groupBox7.Controls.Add(this.label59);
            this.groupBox7.Location = new System.Drawing.Point(27, 368);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(1041, 239);
            this.groupBox7.TabIndex = 168;
            this.groupBox7.TabStop = false;
            this.groupBox7.Tag = "8";
            this.groupBox7.Text = "天涯行停车场接口";
            // 
            // textBox_ParkServer_DingZhi_JieKou5_passWord
            // 
            this.textBox_ParkServer_DingZhi_JieKou5_passWord.Location = new System.Drawing.Point(529, 136);
            this.textBox_ParkServer_DingZhi_JieKou5_passWord.Name = "textBox_ParkServer_DingZhi_JieKou5_passWord";
            this.textBox_ParkServer_DingZhi_JieKou5_passWord.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou5_passWord.TabIndex = 181;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label55.ForeColor = System.Drawing.Color.Black;
            this.label55.Location = new System.Drawing.Point(420, 139);
            this.label55.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(50, 25);
            this.label55.TabIndex = 180;
            this.label55.Text = "密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou5_userName
            // 
            this.textBox_ParkServer_DingZhi_JieKou5_userName.Location = new System.Drawing.Point(124, 136);
            this.textBox_ParkServer_DingZhi_JieKou5_userName.Name = "textBox_ParkServer_DingZhi_JieKou5_userName";
            this.textBox_ParkServer_DingZhi_JieKou5_userName.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou5_userName.TabIndex = 179;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label56.ForeColor = System.Drawing.Color.Black;
            this.label56.Location = new System.Drawing.Point(29, 139);
            this.label56.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(69, 25);
            this.label56.TabIndex = 178;
            this.label56.Text = "用户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou5_secretKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou5_secretKey.Location = new System.Drawing.Point(529, 85);
            this.textBox_ParkServer_DingZhi_JieKou5_secretKey.Name = "textBox_ParkServer_DingZhi_JieKou5_secretKey";
            this.textBox_ParkServer_DingZhi_JieKou5_secretKey.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou5_secretKey.TabIndex = 173;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label57.ForeColor = System.Drawing.Color.Black;
            this.label57.Location = new System.Drawing.Point(420, 88);
            this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(102, 25);
            this.label57.TabIndex = 172;
            this.label57.Text = "SecretKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou5_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou5_appId.Location = new System.Drawing.Point(124, 85);
            this.textBox_ParkServer_DingZhi_JieKou5_appId.Name = "textBox_ParkServer_DingZhi_JieKou5_appId";
            this.textBox_ParkServer_DingZhi_JieKou5_appId.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou5_appId.TabIndex = 171;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label58.ForeColor = System.Drawing.Color.Black;
            this.label58.Location = new System.Drawing.Point(29, 88);
            this.label58.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(67, 25);
            this.label58.TabIndex = 170;
            this.label58.Text = "AppId";
            // 
            // textBox_ParkServer_DingZhi_JieKou5_httpUrl
            // 
            this.textBox_ParkServer_DingZhi_JieKou5_httpUrl.Location = new System.Drawing.Point(124, 39);
            this.textBox_ParkServer_DingZhi_JieKou5_httpUrl.Name = "textBox_ParkServer_DingZhi_JieKou5_httpUrl";
            this.textBox_ParkServer_DingZhi_JieKou5_httpUrl.Size = new System.Drawing.Size(679, 32);
            this.textBox_ParkServer_DingZhi_JieKou5_httpUrl.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou5_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou5_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou5_Open.Location = new System.Drawing.Point(34, 195);
            this.checkBox_ParkServer_DingZhi_JieKou5_Open.Name = "checkBox_ParkServer_DingZhi_JieKou5_Open";
            this.checkBox_ParkServer_DingZhi_JieKou5_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou5_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou5_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou5_Open.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label59.ForeColor = System.Drawing.Color.Black;
            this.label59.Location = new System.Drawing.Point(29, 42);
            this.label59.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(88, 25);
            this.label59.TabIndex = 166;
            this.label59.Text = "接口地址";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label319);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_timeOut);
            this.groupBox6.Controls.Add(this.label315);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_hotelId);
            this.groupBox6.Controls.Add(this.label61);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupId);
            this.groupBox6.Controls.Add(this.label60);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_appKey);
            this.groupBox6.Controls.Add(this.label54);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_httpUrl2);
            this.groupBox6.Controls.Add(this.label47);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_password);
            this.groupBox6.Controls.Add(this.label46);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_userName);
            this.groupBox6.Controls.Add(this.label45);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_appSecret);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupCode);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou4_httpUrl1);
            this.groupBox6.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou4_Open);
            this.groupBox6.Controls.Add(this.label36);
            this.groupBox6.Location = new System.Drawing.Point(27, 22);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(1041, 330);
            this.groupBox6.TabIndex = 167;
            this.groupBox6.TabStop = false;
            this.groupBox6.Tag = "7";
            this.groupBox6.Text = "绿云酒店系统接口";
            // 
            // label319
            // 
            this.label319.AutoSize = true;
            this.label319.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label319.ForeColor = System.Drawing.Color.Black;
            this.label319.Location = new System.Drawing.Point(524, 280);
            this.label319.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label319.Name = "label319";
            this.label319.Size = new System.Drawing.Size(50, 25);
            this.label319.TabIndex = 188;
            this.label319.Text = "分钟";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_timeOut
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_timeOut.Location = new System.Drawing.Point(389, 278);
            this.textBox_ParkServer_DingZhi_JieKou4_timeOut.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou4_timeOut.Name = "textBox_ParkServer_DingZhi_JieKou4_timeOut";
            this.textBox_ParkServer_DingZhi_JieKou4_timeOut.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_timeOut.TabIndex = 187;
            this.textBox_ParkServer_DingZhi_JieKou4_timeOut.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // label315
            // 
            this.label315.AutoSize = true;
            this.label315.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label315.ForeColor = System.Drawing.Color.Black;
            this.label315.Location = new System.Drawing.Point(241, 280);
            this.label315.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label315.Name = "label315";
            this.label315.Size = new System.Drawing.Size(126, 25);
            this.label315.TabIndex = 186;
            this.label315.Text = "超时出场时间";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_hotelId
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_hotelId.Location = new System.Drawing.Point(858, 126);
            this.textBox_ParkServer_DingZhi_JieKou4_hotelId.Name = "textBox_ParkServer_DingZhi_JieKou4_hotelId";
            this.textBox_ParkServer_DingZhi_JieKou4_hotelId.Size = new System.Drawing.Size(166, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_hotelId.TabIndex = 185;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label61.ForeColor = System.Drawing.Color.Black;
            this.label61.Location = new System.Drawing.Point(765, 129);
            this.label61.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(77, 25);
            this.label61.TabIndex = 184;
            this.label61.Text = "hotelId";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_hotelGroupId
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupId.Location = new System.Drawing.Point(571, 126);
            this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupId.Name = "textBox_ParkServer_DingZhi_JieKou4_hotelGroupId";
            this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupId.Size = new System.Drawing.Size(170, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupId.TabIndex = 183;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label60.ForeColor = System.Drawing.Color.Black;
            this.label60.Location = new System.Drawing.Point(420, 129);
            this.label60.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(134, 25);
            this.label60.TabIndex = 182;
            this.label60.Text = "hotelGroupId";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_appKey
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_appKey.Location = new System.Drawing.Point(124, 228);
            this.textBox_ParkServer_DingZhi_JieKou4_appKey.Name = "textBox_ParkServer_DingZhi_JieKou4_appKey";
            this.textBox_ParkServer_DingZhi_JieKou4_appKey.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_appKey.TabIndex = 181;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label54.ForeColor = System.Drawing.Color.Black;
            this.label54.Location = new System.Drawing.Point(29, 231);
            this.label54.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(80, 25);
            this.label54.TabIndex = 180;
            this.label54.Text = "appKey";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_httpUrl2
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_httpUrl2.Location = new System.Drawing.Point(219, 88);
            this.textBox_ParkServer_DingZhi_JieKou4_httpUrl2.Name = "textBox_ParkServer_DingZhi_JieKou4_httpUrl2";
            this.textBox_ParkServer_DingZhi_JieKou4_httpUrl2.Size = new System.Drawing.Size(805, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_httpUrl2.TabIndex = 179;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.Location = new System.Drawing.Point(29, 91);
            this.label47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(164, 25);
            this.label47.TabIndex = 178;
            this.label47.Text = "绿云查询接口地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_password
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_password.Location = new System.Drawing.Point(515, 174);
            this.textBox_ParkServer_DingZhi_JieKou4_password.Name = "textBox_ParkServer_DingZhi_JieKou4_password";
            this.textBox_ParkServer_DingZhi_JieKou4_password.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_password.TabIndex = 177;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(420, 177);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(50, 25);
            this.label46.TabIndex = 176;
            this.label46.Text = "密码";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_userName
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_userName.Location = new System.Drawing.Point(124, 174);
            this.textBox_ParkServer_DingZhi_JieKou4_userName.Name = "textBox_ParkServer_DingZhi_JieKou4_userName";
            this.textBox_ParkServer_DingZhi_JieKou4_userName.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_userName.TabIndex = 175;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(29, 177);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(69, 25);
            this.label45.TabIndex = 174;
            this.label45.Text = "用户名";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_appSecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_appSecret.Location = new System.Drawing.Point(515, 228);
            this.textBox_ParkServer_DingZhi_JieKou4_appSecret.Name = "textBox_ParkServer_DingZhi_JieKou4_appSecret";
            this.textBox_ParkServer_DingZhi_JieKou4_appSecret.Size = new System.Drawing.Size(509, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_appSecret.TabIndex = 173;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(405, 231);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 25);
            this.label20.TabIndex = 172;
            this.label20.Text = "appSecret";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_hotelGroupCode
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupCode.Location = new System.Drawing.Point(219, 126);
            this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupCode.Name = "textBox_ParkServer_DingZhi_JieKou4_hotelGroupCode";
            this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupCode.Size = new System.Drawing.Size(179, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_hotelGroupCode.TabIndex = 171;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(29, 129);
            this.label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(164, 25);
            this.label32.TabIndex = 170;
            this.label32.Text = "hotelGroupCode";
            // 
            // textBox_ParkServer_DingZhi_JieKou4_httpUrl1
            // 
            this.textBox_ParkServer_DingZhi_JieKou4_httpUrl1.Location = new System.Drawing.Point(219, 39);
            this.textBox_ParkServer_DingZhi_JieKou4_httpUrl1.Name = "textBox_ParkServer_DingZhi_JieKou4_httpUrl1";
            this.textBox_ParkServer_DingZhi_JieKou4_httpUrl1.Size = new System.Drawing.Size(805, 32);
            this.textBox_ParkServer_DingZhi_JieKou4_httpUrl1.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou4_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou4_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou4_Open.Location = new System.Drawing.Point(34, 281);
            this.checkBox_ParkServer_DingZhi_JieKou4_Open.Name = "checkBox_ParkServer_DingZhi_JieKou4_Open";
            this.checkBox_ParkServer_DingZhi_JieKou4_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou4_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou4_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou4_Open.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(29, 42);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(164, 25);
            this.label36.TabIndex = 166;
            this.label36.Text = "安全验证接口地址";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox12);
            this.tabPage6.Controls.Add(this.groupBox11);
            this.tabPage6.Controls.Add(this.groupBox8);
            this.tabPage6.Location = new System.Drawing.Point(4, 178);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1106, 527);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "接口对接3";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou10_appsecret);
            this.groupBox12.Controls.Add(this.label84);
            this.groupBox12.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou10_appid);
            this.groupBox12.Controls.Add(this.label82);
            this.groupBox12.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou10_httpUrl1);
            this.groupBox12.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou10_Open);
            this.groupBox12.Controls.Add(this.label83);
            this.groupBox12.Location = new System.Drawing.Point(17, 476);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(1013, 139);
            this.groupBox12.TabIndex = 171;
            this.groupBox12.TabStop = false;
            this.groupBox12.Tag = "11";
            this.groupBox12.Text = "瑞森停车上传";
            // 
            // textBox_ParkServer_DingZhi_JieKou10_appsecret
            // 
            this.textBox_ParkServer_DingZhi_JieKou10_appsecret.Location = new System.Drawing.Point(162, 89);
            this.textBox_ParkServer_DingZhi_JieKou10_appsecret.Name = "textBox_ParkServer_DingZhi_JieKou10_appsecret";
            this.textBox_ParkServer_DingZhi_JieKou10_appsecret.Size = new System.Drawing.Size(360, 32);
            this.textBox_ParkServer_DingZhi_JieKou10_appsecret.TabIndex = 175;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label84.ForeColor = System.Drawing.Color.Black;
            this.label84.Location = new System.Drawing.Point(29, 91);
            this.label84.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(106, 25);
            this.label84.TabIndex = 174;
            this.label84.Text = "APPSecret";
            // 
            // textBox_ParkServer_DingZhi_JieKou10_appid
            // 
            this.textBox_ParkServer_DingZhi_JieKou10_appid.Location = new System.Drawing.Point(636, 39);
            this.textBox_ParkServer_DingZhi_JieKou10_appid.Name = "textBox_ParkServer_DingZhi_JieKou10_appid";
            this.textBox_ParkServer_DingZhi_JieKou10_appid.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou10_appid.TabIndex = 173;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label82.ForeColor = System.Drawing.Color.Black;
            this.label82.Location = new System.Drawing.Point(548, 42);
            this.label82.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(67, 25);
            this.label82.TabIndex = 172;
            this.label82.Text = "AppId";
            // 
            // textBox_ParkServer_DingZhi_JieKou10_httpUrl1
            // 
            this.textBox_ParkServer_DingZhi_JieKou10_httpUrl1.Location = new System.Drawing.Point(162, 39);
            this.textBox_ParkServer_DingZhi_JieKou10_httpUrl1.Name = "textBox_ParkServer_DingZhi_JieKou10_httpUrl1";
            this.textBox_ParkServer_DingZhi_JieKou10_httpUrl1.Size = new System.Drawing.Size(360, 32);
            this.textBox_ParkServer_DingZhi_JieKou10_httpUrl1.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou10_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou10_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou10_Open.Location = new System.Drawing.Point(553, 90);
            this.checkBox_ParkServer_DingZhi_JieKou10_Open.Name = "checkBox_ParkServer_DingZhi_JieKou10_Open";
            this.checkBox_ParkServer_DingZhi_JieKou10_Open.Size = new System.Drawing.Size(167, 29);
            this.checkBox_ParkServer_DingZhi_JieKou10_Open.TabIndex = 168;
            this.checkBox_ParkServer_DingZhi_JieKou10_Open.Text = "是否启用此功能";
            this.checkBox_ParkServer_DingZhi_JieKou10_Open.UseVisualStyleBackColor = true;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label83.ForeColor = System.Drawing.Color.Black;
            this.label83.Location = new System.Drawing.Point(29, 42);
            this.label83.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(88, 25);
            this.label83.TabIndex = 166;
            this.label83.Text = "接口地址";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen);
            this.groupBox11.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou9_Port);
            this.groupBox11.Controls.Add(this.label78);
            this.groupBox11.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou9_IP);
            this.groupBox11.Controls.Add(this.label79);
            this.groupBox11.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou9_httpUrl2);
            this.groupBox11.Controls.Add(this.label77);
            this.groupBox11.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou9_appId);
            this.groupBox11.Controls.Add(this.label80);
            this.groupBox11.Controls.Add(this.textBox_ParkServer_DingZhi_JieKou9_httpUrl1);
            this.groupBox11.Controls.Add(this.checkBox_ParkServer_DingZhi_JieKou9_Open);
            this.groupBox11.Controls.Add(this.label81);
            this.groupBox11.Location = new System.Drawing.Point(17, 219);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(1013, 241);
            this.groupBox11.TabIndex = 170;
            this.groupBox11.TabStop = false;
            this.groupBox11.Tag = "10";
            this.groupBox11.Text = "吉林平台停车场接口";
            // 
            // checkBox_ParkServer_DingZhi_JieKou9_YunOpen
            // 
            this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.Location = new System.Drawing.Point(702, 141);
            this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.Name = "checkBox_ParkServer_DingZhi_JieKou9_YunOpen";
            this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.Size = new System.Drawing.Size(110, 29);
            this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.TabIndex = 180;
            this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.Text = "云端模式";
            this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.UseVisualStyleBackColor = true;
            this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen.CheckedChanged += new System.EventHandler(this.checkBox_ParkServer_DingZhi_JieKou9_YunOpen_CheckedChanged);
            // 
            // textBox_ParkServer_DingZhi_JieKou9_Port
            // 
            this.textBox_ParkServer_DingZhi_JieKou9_Port.Location = new System.Drawing.Point(553, 139);
            this.textBox_ParkServer_DingZhi_JieKou9_Port.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.textBox_ParkServer_DingZhi_JieKou9_Port.Name = "textBox_ParkServer_DingZhi_JieKou9_Port";
            this.textBox_ParkServer_DingZhi_JieKou9_Port.Size = new System.Drawing.Size(120, 32);
            this.textBox_ParkServer_DingZhi_JieKou9_Port.TabIndex = 179;
            this.textBox_ParkServer_DingZhi_JieKou9_Port.Value = new decimal(new int[] {
            4033,
            0,
            0,
            0});
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label78.ForeColor = System.Drawing.Color.Black;
            this.label78.Location = new System.Drawing.Point(458, 141);
            this.label78.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(50, 25);
            this.label78.TabIndex = 178;
            this.label78.Text = "端口";
            // 
            // textBox_ParkServer_DingZhi_JieKou9_IP
            // 
            this.textBox_ParkServer_DingZhi_JieKou9_IP.Location = new System.Drawing.Point(162, 138);
            this.textBox_ParkServer_DingZhi_JieKou9_IP.Name = "textBox_ParkServer_DingZhi_JieKou9_IP";
            this.textBox_ParkServer_DingZhi_JieKou9_IP.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou9_IP.TabIndex = 177;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label79.ForeColor = System.Drawing.Color.Black;
            this.label79.Location = new System.Drawing.Point(49, 141);
            this.label79.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(106, 25);
            this.label79.TabIndex = 176;
            this.label79.Text = "电脑IP地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou9_httpUrl2
            // 
            this.textBox_ParkServer_DingZhi_JieKou9_httpUrl2.Location = new System.Drawing.Point(162, 87);
            this.textBox_ParkServer_DingZhi_JieKou9_httpUrl2.Name = "textBox_ParkServer_DingZhi_JieKou9_httpUrl2";
            this.textBox_ParkServer_DingZhi_JieKou9_httpUrl2.Size = new System.Drawing.Size(641, 32);
            this.textBox_ParkServer_DingZhi_JieKou9_httpUrl2.TabIndex = 173;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label77.ForeColor = System.Drawing.Color.Black;
            this.label77.Location = new System.Drawing.Point(29, 90);
            this.label77.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(126, 25);
            this.label77.TabIndex = 172;
            this.label77.Text = "无感接口地址";
            // 
            // textBox_ParkServer_DingZhi_JieKou9_appId
            // 
            this.textBox_ParkServer_DingZhi_JieKou9_appId.Location = new System.Drawing.Point(162, 191);
            this.textBox_ParkServer_DingZhi_JieKou9_appId.Name = "textBox_ParkServer_DingZhi_JieKou9_appId";
            this.textBox_ParkServer_DingZhi_JieKou9_appId.Size = new System.Drawing.Size(274, 32);
            this.textBox_ParkServer_DingZhi_JieKou9_appId.TabIndex = 171;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label80.ForeColor = System.Drawing.Color.Black;
            this.label80.Location = new System.Drawing.Point(49, 194);
            this.label80.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(67, 25);
            this.label80.TabIndex = 170;
            this.label80.Text = "AppId";
            // 
            // textBox_ParkServer_DingZhi_JieKou9_httpUrl1
            // 
            this.textBox_ParkServer_DingZhi_JieKou9_httpUrl1.Location = new System.Drawing.Point(162, 39);
            this.textBox_ParkServer_DingZhi_JieKou9_httpUrl1.Name = "textBox_ParkServer_DingZhi_JieKou9_httpUrl1";
            this.textBox_ParkServer_DingZhi_JieKou9_httpUrl1.Size = new System.Drawing.Size(641, 32);
            this.textBox_ParkServer_DingZhi_JieKou9_httpUrl1.TabIndex = 169;
            // 
            // checkBox_ParkServer_DingZhi_JieKou9_Open
            // 
            this.checkBox_ParkServer_DingZhi_JieKou9_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JieKou9_Open.Location = new System.Drawing.Point(463, 191);
        }
    }
}
