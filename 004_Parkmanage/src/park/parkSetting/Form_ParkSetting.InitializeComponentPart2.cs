/*
 * Builds the park settings window: it creates controls, pauses their layout, then nests and
 * configures the main panels, paging buttons and toll-rule tab pages.
 */
using CCWin;
using CCWin.SkinControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using Park_common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting : Skin_DevExpress
    {
        /// <summary>
        /// SuspendLayout and BeginInit run before any property is set, so the many size and
        /// position changes below don't trigger a relayout each.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.checkBox_Park_Visitor_Open = new System.Windows.Forms.CheckBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.Park_Visitor_FullSpace_InPark2 = new System.Windows.Forms.RadioButton();
            this.Park_Visitor_FullSpace_InPark1 = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.Park_Visitor_SpaceNum2 = new System.Windows.Forms.RadioButton();
            this.Park_Visitor_SpaceNum1 = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox63 = new System.Windows.Forms.GroupBox();
            this.Park_Visitor_OutTime_ChargeStandID = new System.Windows.Forms.ComboBox();
            this.Park_Visitor_OutTime_ChargeStand2 = new System.Windows.Forms.RadioButton();
            this.Park_Visitor_OutTime_ChargeStand1 = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.Park_Visitor_OutTime_OutPark2 = new System.Windows.Forms.RadioButton();
            this.Park_Visitor_OutTime_OutPark1 = new System.Windows.Forms.RadioButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.Park_Visitor_OutTime_InPark2 = new System.Windows.Forms.RadioButton();
            this.Park_Visitor_OutTime_InPark1 = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.Park_Visitor_OutTime_Charge2 = new System.Windows.Forms.RadioButton();
            this.Park_Visitor_OutTime_Charge1 = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.Park_Visitor_inTime_Charge2 = new System.Windows.Forms.RadioButton();
            this.Park_Visitor_inTime_Charge1 = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.Park_Visitor_EndTime = new System.Windows.Forms.DateTimePicker();
            this.Park_Visitor_BeginTime = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.Btn9 = new CCWin.SkinControl.SkinButton();
            this.Btn8 = new CCWin.SkinControl.SkinButton();
            this.Btn7 = new CCWin.SkinControl.SkinButton();
            this.Btn6 = new CCWin.SkinControl.SkinButton();
            this.Btn5 = new CCWin.SkinControl.SkinButton();
            this.Btn4 = new CCWin.SkinControl.SkinButton();
            this.Btn3 = new CCWin.SkinControl.SkinButton();
            this.Btn2 = new CCWin.SkinControl.SkinButton();
            this.Btn1 = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.numeric_Dingzhi07_overTime = new System.Windows.Forms.NumericUpDown();
            this.label122 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.panel_Fill.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.tabControl6.SuspendLayout();
            this.tabPage23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_StopCharge_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_AutoCharge_Time)).BeginInit();
            this.tabPage24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_noexist_inPayed_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_noexist_OutMoney)).BeginInit();
            this.tabPage25.SuspendLayout();
            this.groupBox38.SuspendLayout();
            this.groupBox39.SuspendLayout();
            this.groupBox40.SuspendLayout();
            this.groupBox41.SuspendLayout();
            this.tabPage19.SuspendLayout();
            this.groupBox56.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_ChargeByAreas_overTime)).BeginInit();
            this.groupBox57.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            this.panel811.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabControl9.SuspendLayout();
            this.tabPage38.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.tabPage39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb__SpecialPlate_GreenAreas.Properties)).BeginInit();
            this.groupBox35.SuspendLayout();
            this.tabPage40.SuspendLayout();
            this.groupBox42.SuspendLayout();
            this.tabPage41.SuspendLayout();
            this.groupBox80.SuspendLayout();
            this.groupBox43.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            this.panel71.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox47.SuspendLayout();
            this.tabPage28.SuspendLayout();
            this.groupBox53.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_WuPaiChe_DiffTime)).BeginInit();
            this.groupBox86.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_noPlateDiGanOpenInPark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_noPlateDiGanOpen)).BeginInit();
            this.groupBox78.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.groupBox52.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_authTypes.Properties)).BeginInit();
            this.groupBox75.SuspendLayout();
            this.groupBox49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_MinParkHour)).BeginInit();
            this.tabPage50.SuspendLayout();
            this.groupBox113.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_InParkHourToBlack3_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_InParkHourToBlack3_Day)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_InParkHourToBlack3_Hour)).BeginInit();
            this.groupBox110.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_InParkHourToBlack2_Hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_InParkHourToBlack2_Count)).BeginInit();
            this.groupBox50.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_InParkHourDayToBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkTemp_InParkHourToBlack)).BeginInit();
            this.panel8.SuspendLayout();
            this.tabControl8.SuspendLayout();
            this.tabPage33.SuspendLayout();
            this.groupBox85.SuspendLayout();
            this.groupBox33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Park_clearRecords_Day)).BeginInit();
            this.groupBox60.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage34.SuspendLayout();
            this.groupBox99.SuspendLayout();
            this.groupBox82.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_DiscountBL_FreeTime)).BeginInit();
            this.tabPage35.SuspendLayout();
            this.groupBox100.SuspendLayout();
            this.groupBox93.SuspendLayout();
            this.groupBox91.SuspendLayout();
            this.groupBox92.SuspendLayout();
            this.tabPage36.SuspendLayout();
            this.groupBox98.SuspendLayout();
            this.groupBox90.SuspendLayout();
            this.groupBox89.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkOneChannelOneCarInTime)).BeginInit();
            this.groupBox37.SuspendLayout();
            this.tabPage51.SuspendLayout();
            this.groupBox114.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Dingzhi07_FixOverHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Dingzhi07_TempOverHour)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl7.SuspendLayout();
            this.tabPage29.SuspendLayout();
            this.groupBox83.SuspendLayout();
            this.groupBox109.SuspendLayout();
            this.groupBox108.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox84.SuspendLayout();
            this.groupBox81.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPage30.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_overDay)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_noexist_OutMoney)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabControl5.SuspendLayout();
            this.tabPage15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checked_ParkFix_SpaceToOne_FailStopCids.Properties)).BeginInit();
            this.groupBox24.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.groupBox112.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_InSmallParkSpaceNum_OverTime)).BeginInit();
            this.groupBox111.SuspendLayout();
            this.tabPage26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_SpaceTo1_MaxMoney)).BeginInit();
            this.tabPage32.SuspendLayout();
            this.tabPage49.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checked_ParkFix_SmallPark_FailStopCids.Properties)).BeginInit();
            this.groupBox21.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_SmallPark_FailStop_Time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_SmallPark_FailStop_Time1)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.groupBox102.SuspendLayout();
            this.groupBox88.SuspendLayout();
            this.groupBox79.SuspendLayout();
            this.groupBox77.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.groupBox64.SuspendLayout();
            this.groupBox48.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.tabControl10.SuspendLayout();
            this.tabPage43.SuspendLayout();
            this.groupBox103.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_ChuZhiQianFeiMoney)).BeginInit();
            this.groupBox59.SuspendLayout();
            this.groupBox58.SuspendLayout();
            this.tabPage48.SuspendLayout();
            this.groupBox106.SuspendLayout();
            this.groupBox107.SuspendLayout();
            this.tabPage44.SuspendLayout();
            this.groupBox67.SuspendLayout();
            this.groupBox68.SuspendLayout();
            this.tabPage20.SuspendLayout();
            this.groupBox101.SuspendLayout();
            this.groupBox61.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_MinParkHour)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ParkBgImgUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ParkLogoImgUrl)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkPlateStartIndex)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkImgDay)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.panel51.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox55.SuspendLayout();
            this.groupBox54.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox_fullInCar.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.groupBox70.SuspendLayout();
            this.groupBox72.SuspendLayout();
            this.groupBox71.SuspendLayout();
            this.tabPage37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_areaKeys.Properties)).BeginInit();
            this.tabPage42.SuspendLayout();
            this.tabPage47.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox104.SuspendLayout();
            this.groupBox66.SuspendLayout();
            this.groupBox65.SuspendLayout();
            this.groupBox51.SuspendLayout();
            this.groupBox46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_ParkCameraTwoCheckTime)).BeginInit();
            this.groupBox44.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage31.SuspendLayout();
            this.groupBox97.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParkCamera_ShutDownTime)).BeginInit();
            this.groupBox87.SuspendLayout();
            this.groupBox45.SuspendLayout();
            this.tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkCameraVideoDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkCameraVideoTime)).BeginInit();
            this.tabPage13.SuspendLayout();
            this.groupBox69.SuspendLayout();
            this.tabPage21.SuspendLayout();
            this.groupBox105.SuspendLayout();
            this.groupBox73.SuspendLayout();
            this.tabPage22.SuspendLayout();
            this.groupBox76.SuspendLayout();
            this.tabPage27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkCameraPlateZhiXinDu)).BeginInit();
            this.panel16.SuspendLayout();
            this.tabControl11.SuspendLayout();
            this.tabPage45.SuspendLayout();
            this.groupBox95.SuspendLayout();
            this.groupBox96.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.park_arrearsPayWay1Hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.park_arrearsPayWay0Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.park_arrearsType1ByTime)).BeginInit();
            this.groupBox94.SuspendLayout();
            this.tabPage46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_park_arrearsType1ToBlackMinCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.park_arrearsMaxMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.park_arrearsValidDay)).BeginInit();
            this.panel7.SuspendLayout();
            this.groupBox62.SuspendLayout();
            this.groupBox74.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.groupBox63.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Dingzhi07_overTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Fill
            // 
            this.panel_Fill.Controls.Add(this.Btn_nextPage);
            this.panel_Fill.Controls.Add(this.Btn_prevPage);
            this.panel_Fill.Controls.Add(this.panelMain);
            this.panel_Fill.Controls.Add(this.panelLeft);
            this.panel_Fill.Controls.Add(this.btn_cancel);
            this.panel_Fill.Controls.Add(this.btn_save);
            this.panel_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Fill.Location = new System.Drawing.Point(4, 34);
            this.panel_Fill.Name = "panel_Fill";
            this.panel_Fill.Size = new System.Drawing.Size(1190, 758);
            this.panel_Fill.TabIndex = 8;
            // 
            // Btn_nextPage
            // 
            this.Btn_nextPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_nextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_nextPage.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.Btn_nextPage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.Btn_nextPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn_nextPage.Create = true;
            this.Btn_nextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_nextPage.DownBack = null;
            this.Btn_nextPage.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_nextPage.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Btn_nextPage.ForeColor = System.Drawing.Color.White;
            this.Btn_nextPage.IsDrawGlass = false;
            this.Btn_nextPage.Location = new System.Drawing.Point(361, 694);
            this.Btn_nextPage.MouseBack = null;
            this.Btn_nextPage.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_nextPage.Name = "Btn_nextPage";
            this.Btn_nextPage.NormlBack = null;
            this.Btn_nextPage.Size = new System.Drawing.Size(74, 43);
            this.Btn_nextPage.TabIndex = 13;
            this.Btn_nextPage.Text = ">";
            this.Btn_nextPage.UseVisualStyleBackColor = true;
            this.Btn_nextPage.Click += new System.EventHandler(this.Btn_nextPage_Click);
            // 
            // Btn_prevPage
            // 
            this.Btn_prevPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_prevPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_prevPage.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.Btn_prevPage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.Btn_prevPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn_prevPage.Create = true;
            this.Btn_prevPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_prevPage.DownBack = null;
            this.Btn_prevPage.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_prevPage.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Btn_prevPage.ForeColor = System.Drawing.Color.White;
            this.Btn_prevPage.IsDrawGlass = false;
            this.Btn_prevPage.Location = new System.Drawing.Point(281, 694);
            this.Btn_prevPage.MouseBack = null;
            this.Btn_prevPage.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.Btn_prevPage.Name = "Btn_prevPage";
            this.Btn_prevPage.NormlBack = null;
            this.Btn_prevPage.Size = new System.Drawing.Size(74, 43);
            this.Btn_prevPage.TabIndex = 12;
            this.Btn_prevPage.Text = "<";
            this.Btn_prevPage.UseVisualStyleBackColor = true;
            this.Btn_prevPage.Click += new System.EventHandler(this.Btn_prevPage_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panel8);
            this.panelMain.Controls.Add(this.panel4);
            this.panelMain.Controls.Add(this.panel3);
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Controls.Add(this.panel2);
            this.panelMain.Controls.Add(this.panel6);
            this.panelMain.Controls.Add(this.panel16);
            this.panelMain.Controls.Add(this.panel7);
            this.panelMain.Controls.Add(this.panel5);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.Location = new System.Drawing.Point(276, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(914, 688);
            this.panelMain.TabIndex = 11;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tabControl2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(914, 688);
            this.panel4.TabIndex = 3;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage19);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Controls.Add(this.tabPage28);
            this.tabControl2.Controls.Add(this.tabPage16);
            this.tabControl2.Controls.Add(this.tabPage50);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(914, 688);
            this.tabControl2.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox32);
            this.tabPage5.Controls.Add(this.groupBox38);
            this.tabPage5.Location = new System.Drawing.Point(4, 33);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(906, 651);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "进出管控参数";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.tabControl6);
            this.groupBox32.ForeColor = System.Drawing.Color.Black;
            this.groupBox32.Location = new System.Drawing.Point(14, 261);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(846, 366);
            this.groupBox32.TabIndex = 8;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "出场参数";
            // 
            // tabControl6
            // 
            this.tabControl6.Controls.Add(this.tabPage23);
            this.tabControl6.Controls.Add(this.tabPage24);
            this.tabControl6.Controls.Add(this.tabPage25);
            this.tabControl6.Location = new System.Drawing.Point(21, 37);
            this.tabControl6.Name = "tabControl6";
            this.tabControl6.SelectedIndex = 0;
            this.tabControl6.Size = new System.Drawing.Size(808, 323);
            this.tabControl6.TabIndex = 10;
            // 
            // tabPage23
            // 
            this.tabPage23.Controls.Add(this.ComBox_ParkTemp_exist_OutPlateWay);
            this.tabPage23.Controls.Add(this.label103);
            this.tabPage23.Controls.Add(this.checkBox_ParkTemp_ListenerNetPay);
            this.tabPage23.Controls.Add(this.label57);
            this.tabPage23.Controls.Add(this.label56);
            this.tabPage23.Controls.Add(this.numeric_StopCharge_Time);
            this.tabPage23.Controls.Add(this.checkBox_ParkTemp_AutoOpenGate);
            this.tabPage23.Controls.Add(this.checkBox_ParkTemp_AutoOut);
            this.tabPage23.Controls.Add(this.checkBox_ParkTemp_CloseOtherPayFoem);
            this.tabPage23.Controls.Add(this.checkBox_ParkTemp_charge_0);
            this.tabPage23.Controls.Add(this.label15);
            this.tabPage23.Controls.Add(this.label14);
            this.tabPage23.Controls.Add(this.numeric_ParkTemp_AutoCharge_Time);
            this.tabPage23.Controls.Add(this.radioButton_ParkTemp_charge_OutWay2);
            this.tabPage23.Controls.Add(this.radioButton_ParkTemp_charge_OutWay1);
            this.tabPage23.Location = new System.Drawing.Point(4, 33);
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage23.Size = new System.Drawing.Size(800, 286);
            this.tabPage23.TabIndex = 0;
            this.tabPage23.Text = "出场收费参数";
            this.tabPage23.UseVisualStyleBackColor = true;
            // 
            // ComBox_ParkTemp_exist_OutPlateWay
            // 
            this.ComBox_ParkTemp_exist_OutPlateWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComBox_ParkTemp_exist_OutPlateWay.FormattingEnabled = true;
            this.ComBox_ParkTemp_exist_OutPlateWay.Items.AddRange(new object[] {
            "直接自动开闸",
            "系统不处理此次识别",
            "按未入场车出场"});
            this.ComBox_ParkTemp_exist_OutPlateWay.Location = new System.Drawing.Point(331, 229);
            this.ComBox_ParkTemp_exist_OutPlateWay.Name = "ComBox_ParkTemp_exist_OutPlateWay";
            this.ComBox_ParkTemp_exist_OutPlateWay.Size = new System.Drawing.Size(286, 32);
            this.ComBox_ParkTemp_exist_OutPlateWay.TabIndex = 35;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(19, 233);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(300, 25);
            this.label103.TabIndex = 34;
            this.label103.Text = "出场开闸后10分钟内重复识别处理";
            // 
            // checkBox_ParkTemp_ListenerNetPay
            // 
            this.checkBox_ParkTemp_ListenerNetPay.AutoSize = true;
            this.checkBox_ParkTemp_ListenerNetPay.Location = new System.Drawing.Point(479, 19);
            this.checkBox_ParkTemp_ListenerNetPay.Name = "checkBox_ParkTemp_ListenerNetPay";
            this.checkBox_ParkTemp_ListenerNetPay.Size = new System.Drawing.Size(281, 29);
            this.checkBox_ParkTemp_ListenerNetPay.TabIndex = 33;
            this.checkBox_ParkTemp_ListenerNetPay.Text = "收费框自动监测网络支付开闸";
            this.checkBox_ParkTemp_ListenerNetPay.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(246, 142);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(31, 25);
            this.label57.TabIndex = 32;
            this.label57.Text = "秒";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(19, 143);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(126, 25);
            this.label56.TabIndex = 31;
            this.label56.Text = "计费停止时间";
            // 
            // numeric_StopCharge_Time
            // 
            this.numeric_StopCharge_Time.Location = new System.Drawing.Point(157, 141);
            this.numeric_StopCharge_Time.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_StopCharge_Time.Name = "numeric_StopCharge_Time";
            this.numeric_StopCharge_Time.Size = new System.Drawing.Size(83, 32);
            this.numeric_StopCharge_Time.TabIndex = 30;
            // 
            // checkBox_ParkTemp_AutoOpenGate
            // 
            this.checkBox_ParkTemp_AutoOpenGate.AutoSize = true;
            this.checkBox_ParkTemp_AutoOpenGate.Location = new System.Drawing.Point(479, 98);
            this.checkBox_ParkTemp_AutoOpenGate.Name = "checkBox_ParkTemp_AutoOpenGate";
            this.checkBox_ParkTemp_AutoOpenGate.Size = new System.Drawing.Size(224, 29);
            this.checkBox_ParkTemp_AutoOpenGate.TabIndex = 29;
            this.checkBox_ParkTemp_AutoOpenGate.Text = "自动收费后是否发开闸";
            this.checkBox_ParkTemp_AutoOpenGate.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_AutoOut
            // 
            this.checkBox_ParkTemp_AutoOut.AutoSize = true;
            this.checkBox_ParkTemp_AutoOut.Location = new System.Drawing.Point(286, 188);
            this.checkBox_ParkTemp_AutoOut.Name = "checkBox_ParkTemp_AutoOut";
            this.checkBox_ParkTemp_AutoOut.Size = new System.Drawing.Size(224, 29);
            this.checkBox_ParkTemp_AutoOut.TabIndex = 28;
            this.checkBox_ParkTemp_AutoOut.Text = "自动收费出场但不开闸";
            this.checkBox_ParkTemp_AutoOut.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_CloseOtherPayFoem
            // 
            this.checkBox_ParkTemp_CloseOtherPayFoem.AutoSize = true;
            this.checkBox_ParkTemp_CloseOtherPayFoem.Location = new System.Drawing.Point(286, 142);
            this.checkBox_ParkTemp_CloseOtherPayFoem.Name = "checkBox_ParkTemp_CloseOtherPayFoem";
            this.checkBox_ParkTemp_CloseOtherPayFoem.Size = new System.Drawing.Size(338, 29);
            this.checkBox_ParkTemp_CloseOtherPayFoem.TabIndex = 27;
            this.checkBox_ParkTemp_CloseOtherPayFoem.Text = "自动关闭此通道上一个车牌的收费框";
            this.checkBox_ParkTemp_CloseOtherPayFoem.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_charge_0
            // 
            this.checkBox_ParkTemp_charge_0.AutoSize = true;
            this.checkBox_ParkTemp_charge_0.Location = new System.Drawing.Point(23, 188);
            this.checkBox_ParkTemp_charge_0.Name = "checkBox_ParkTemp_charge_0";
            this.checkBox_ParkTemp_charge_0.Size = new System.Drawing.Size(254, 29);
            this.checkBox_ParkTemp_charge_0.TabIndex = 26;
            this.checkBox_ParkTemp_charge_0.Text = "收费0元是否自动开闸出场";
            this.checkBox_ParkTemp_charge_0.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(19, 98);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(126, 25);
            this.label15.TabIndex = 25;
            this.label15.Text = "弹出收费框后";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(246, 98);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(221, 25);
            this.label14.TabIndex = 24;
            this.label14.Text = "秒后没有收费就自动收费";
            // 
            // numeric_ParkTemp_AutoCharge_Time
            // 
            this.numeric_ParkTemp_AutoCharge_Time.Location = new System.Drawing.Point(157, 96);
            this.numeric_ParkTemp_AutoCharge_Time.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_ParkTemp_AutoCharge_Time.Name = "numeric_ParkTemp_AutoCharge_Time";
            this.numeric_ParkTemp_AutoCharge_Time.Size = new System.Drawing.Size(83, 32);
            this.numeric_ParkTemp_AutoCharge_Time.TabIndex = 23;
            // 
            // radioButton_ParkTemp_charge_OutWay2
            // 
            this.radioButton_ParkTemp_charge_OutWay2.AutoSize = true;
            this.radioButton_ParkTemp_charge_OutWay2.Location = new System.Drawing.Point(24, 55);
            this.radioButton_ParkTemp_charge_OutWay2.Name = "radioButton_ParkTemp_charge_OutWay2";
            this.radioButton_ParkTemp_charge_OutWay2.Size = new System.Drawing.Size(482, 29);
            this.radioButton_ParkTemp_charge_OutWay2.TabIndex = 22;
            this.radioButton_ParkTemp_charge_OutWay2.Text = "不弹出收费框，只能网络支付开闸(适合中央收费场景)";
            this.radioButton_ParkTemp_charge_OutWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_charge_OutWay1
            // 
            this.radioButton_ParkTemp_charge_OutWay1.AutoSize = true;
            this.radioButton_ParkTemp_charge_OutWay1.Checked = true;
            this.radioButton_ParkTemp_charge_OutWay1.Location = new System.Drawing.Point(24, 16);
            this.radioButton_ParkTemp_charge_OutWay1.Name = "radioButton_ParkTemp_charge_OutWay1";
            this.radioButton_ParkTemp_charge_OutWay1.Size = new System.Drawing.Size(413, 29);
            this.radioButton_ParkTemp_charge_OutWay1.TabIndex = 21;
            this.radioButton_ParkTemp_charge_OutWay1.TabStop = true;
            this.radioButton_ParkTemp_charge_OutWay1.Text = "弹出收费框，待确认或网络支付后才开闸出场";
            this.radioButton_ParkTemp_charge_OutWay1.UseVisualStyleBackColor = true;
            // 
            // tabPage24
            // 
            this.tabPage24.Controls.Add(this.label66);
            this.tabPage24.Controls.Add(this.numeric_ParkTemp_noexist_inPayed_Time);
            this.tabPage24.Controls.Add(this.checkBox_ParkTemp_noexist_inPayed);
            this.tabPage24.Controls.Add(this.checkBox_ParkTemp_noexist_OutWay5);
            this.tabPage24.Controls.Add(this.label13);
            this.tabPage24.Controls.Add(this.numeric_ParkTemp_noexist_OutMoney);
            this.tabPage24.Controls.Add(this.radioButton_ParkTemp_noexist_OutWay4);
            this.tabPage24.Controls.Add(this.radioButton_ParkTemp_noexist_OutWay3);
            this.tabPage24.Controls.Add(this.radioButton_ParkTemp_noexist_OutWay2);
            this.tabPage24.Controls.Add(this.radioButton_ParkTemp_noexist_OutWay1);
            this.tabPage24.Location = new System.Drawing.Point(4, 33);
            this.tabPage24.Name = "tabPage24";
            this.tabPage24.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage24.Size = new System.Drawing.Size(800, 286);
            this.tabPage24.TabIndex = 1;
            this.tabPage24.Text = "场内没有此车牌";
            this.tabPage24.UseVisualStyleBackColor = true;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(462, 176);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(245, 25);
            this.label66.TabIndex = 20;
            this.label66.Text = "分钟内出场,不收费自动出场";
            // 
            // numeric_ParkTemp_noexist_inPayed_Time
            // 
            this.numeric_ParkTemp_noexist_inPayed_Time.Location = new System.Drawing.Point(358, 172);
            this.numeric_ParkTemp_noexist_inPayed_Time.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numeric_ParkTemp_noexist_inPayed_Time.Name = "numeric_ParkTemp_noexist_inPayed_Time";
            this.numeric_ParkTemp_noexist_inPayed_Time.Size = new System.Drawing.Size(97, 32);
            this.numeric_ParkTemp_noexist_inPayed_Time.TabIndex = 19;
            // 
            // checkBox_ParkTemp_noexist_inPayed
            // 
            this.checkBox_ParkTemp_noexist_inPayed.AutoSize = true;
            this.checkBox_ParkTemp_noexist_inPayed.Location = new System.Drawing.Point(47, 173);
            this.checkBox_ParkTemp_noexist_inPayed.Name = "checkBox_ParkTemp_noexist_inPayed";
            this.checkBox_ParkTemp_noexist_inPayed.Size = new System.Drawing.Size(305, 29);
            this.checkBox_ParkTemp_noexist_inPayed.TabIndex = 18;
            this.checkBox_ParkTemp_noexist_inPayed.Text = "如果存在入口收费,已收费车辆在";
            this.checkBox_ParkTemp_noexist_inPayed.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_noexist_OutWay5
            // 
            this.checkBox_ParkTemp_noexist_OutWay5.AutoSize = true;
            this.checkBox_ParkTemp_noexist_OutWay5.Location = new System.Drawing.Point(47, 131);
            this.checkBox_ParkTemp_noexist_OutWay5.Name = "checkBox_ParkTemp_noexist_OutWay5";
            this.checkBox_ParkTemp_noexist_OutWay5.Size = new System.Drawing.Size(514, 29);
            this.checkBox_ParkTemp_noexist_OutWay5.TabIndex = 17;
            this.checkBox_ParkTemp_noexist_OutWay5.Text = "按最近一次入场记录收费,如果没找到，则按以上规则执行";
            this.checkBox_ParkTemp_noexist_OutWay5.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(215, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(107, 25);
            this.label13.TabIndex = 15;
            this.label13.Text = "元才能出场";
            // 
            // numeric_ParkTemp_noexist_OutMoney
            // 
            this.numeric_ParkTemp_noexist_OutMoney.DecimalPlaces = 2;
            this.numeric_ParkTemp_noexist_OutMoney.Location = new System.Drawing.Point(126, 86);
            this.numeric_ParkTemp_noexist_OutMoney.Name = "numeric_ParkTemp_noexist_OutMoney";
            this.numeric_ParkTemp_noexist_OutMoney.Size = new System.Drawing.Size(83, 32);
            this.numeric_ParkTemp_noexist_OutMoney.TabIndex = 14;
            this.numeric_ParkTemp_noexist_OutMoney.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // radioButton_ParkTemp_noexist_OutWay4
            // 
            this.radioButton_ParkTemp_noexist_OutWay4.AutoSize = true;
            this.radioButton_ParkTemp_noexist_OutWay4.Location = new System.Drawing.Point(47, 89);
            this.radioButton_ParkTemp_noexist_OutWay4.Name = "radioButton_ParkTemp_noexist_OutWay4";
            this.radioButton_ParkTemp_noexist_OutWay4.Size = new System.Drawing.Size(71, 29);
            this.radioButton_ParkTemp_noexist_OutWay4.TabIndex = 13;
            this.radioButton_ParkTemp_noexist_OutWay4.Text = "收费";
            this.radioButton_ParkTemp_noexist_OutWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_noexist_OutWay3
            // 
            this.radioButton_ParkTemp_noexist_OutWay3.AutoSize = true;
            this.radioButton_ParkTemp_noexist_OutWay3.Location = new System.Drawing.Point(173, 50);
            this.radioButton_ParkTemp_noexist_OutWay3.Name = "radioButton_ParkTemp_noexist_OutWay3";
            this.radioButton_ParkTemp_noexist_OutWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkTemp_noexist_OutWay3.TabIndex = 12;
            this.radioButton_ParkTemp_noexist_OutWay3.Text = "弹窗确认出场";
            this.radioButton_ParkTemp_noexist_OutWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_noexist_OutWay2
            // 
            this.radioButton_ParkTemp_noexist_OutWay2.AutoSize = true;
            this.radioButton_ParkTemp_noexist_OutWay2.Location = new System.Drawing.Point(47, 50);
            this.radioButton_ParkTemp_noexist_OutWay2.Name = "radioButton_ParkTemp_noexist_OutWay2";
            this.radioButton_ParkTemp_noexist_OutWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkTemp_noexist_OutWay2.TabIndex = 11;
            this.radioButton_ParkTemp_noexist_OutWay2.Text = "拒绝出场";
            this.radioButton_ParkTemp_noexist_OutWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_noexist_OutWay1
            // 
            this.radioButton_ParkTemp_noexist_OutWay1.AutoSize = true;
            this.radioButton_ParkTemp_noexist_OutWay1.Checked = true;
            this.radioButton_ParkTemp_noexist_OutWay1.Location = new System.Drawing.Point(47, 15);
            this.radioButton_ParkTemp_noexist_OutWay1.Name = "radioButton_ParkTemp_noexist_OutWay1";
            this.radioButton_ParkTemp_noexist_OutWay1.Size = new System.Drawing.Size(266, 29);
            this.radioButton_ParkTemp_noexist_OutWay1.TabIndex = 10;
            this.radioButton_ParkTemp_noexist_OutWay1.TabStop = true;
            this.radioButton_ParkTemp_noexist_OutWay1.Text = "自动开闸出场,保存异常记录";
            this.radioButton_ParkTemp_noexist_OutWay1.UseVisualStyleBackColor = true;
            // 
            // tabPage25
            // 
            this.tabPage25.Controls.Add(this.radioButton_ParkTemp_small_OutWay3);
            this.tabPage25.Controls.Add(this.radioButton_ParkTemp_small_OutWay2);
            this.tabPage25.Controls.Add(this.radioButton_ParkTemp_small_OutWay1);
            this.tabPage25.Location = new System.Drawing.Point(4, 33);
            this.tabPage25.Name = "tabPage25";
            this.tabPage25.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage25.Size = new System.Drawing.Size(800, 286);
            this.tabPage25.TabIndex = 2;
            this.tabPage25.Text = "临时车驶出地库";
            this.tabPage25.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_small_OutWay3
            // 
            this.radioButton_ParkTemp_small_OutWay3.AutoSize = true;
            this.radioButton_ParkTemp_small_OutWay3.Location = new System.Drawing.Point(365, 23);
            this.radioButton_ParkTemp_small_OutWay3.Name = "radioButton_ParkTemp_small_OutWay3";
            this.radioButton_ParkTemp_small_OutWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkTemp_small_OutWay3.TabIndex = 6;
            this.radioButton_ParkTemp_small_OutWay3.Text = "弹窗确认出场";
            this.radioButton_ParkTemp_small_OutWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_small_OutWay2
            // 
            this.radioButton_ParkTemp_small_OutWay2.AutoSize = true;
            this.radioButton_ParkTemp_small_OutWay2.Location = new System.Drawing.Point(218, 23);
            this.radioButton_ParkTemp_small_OutWay2.Name = "radioButton_ParkTemp_small_OutWay2";
            this.radioButton_ParkTemp_small_OutWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkTemp_small_OutWay2.TabIndex = 5;
            this.radioButton_ParkTemp_small_OutWay2.Text = "拒绝出场";
            this.radioButton_ParkTemp_small_OutWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_small_OutWay1
            // 
            this.radioButton_ParkTemp_small_OutWay1.AutoSize = true;
            this.radioButton_ParkTemp_small_OutWay1.Checked = true;
            this.radioButton_ParkTemp_small_OutWay1.Location = new System.Drawing.Point(80, 23);
            this.radioButton_ParkTemp_small_OutWay1.Name = "radioButton_ParkTemp_small_OutWay1";
            this.radioButton_ParkTemp_small_OutWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkTemp_small_OutWay1.TabIndex = 4;
            this.radioButton_ParkTemp_small_OutWay1.TabStop = true;
            this.radioButton_ParkTemp_small_OutWay1.Text = "自动出场";
            this.radioButton_ParkTemp_small_OutWay1.UseVisualStyleBackColor = true;
            // 
            // groupBox38
            // 
            this.groupBox38.Controls.Add(this.checkBox_ParkTemp_exist_AuDel);
            this.groupBox38.Controls.Add(this.groupBox39);
            this.groupBox38.Controls.Add(this.groupBox40);
            this.groupBox38.Controls.Add(this.groupBox41);
            this.groupBox38.ForeColor = System.Drawing.Color.Red;
            this.groupBox38.Location = new System.Drawing.Point(14, 6);
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.Size = new System.Drawing.Size(846, 244);
            this.groupBox38.TabIndex = 7;
            this.groupBox38.TabStop = false;
            this.groupBox38.Text = "入场参数";
            // 
            // checkBox_ParkTemp_exist_AuDel
            // 
            this.checkBox_ParkTemp_exist_AuDel.AutoSize = true;
            this.checkBox_ParkTemp_exist_AuDel.ForeColor = System.Drawing.Color.Blue;
            this.checkBox_ParkTemp_exist_AuDel.Location = new System.Drawing.Point(28, 209);
            this.checkBox_ParkTemp_exist_AuDel.Name = "checkBox_ParkTemp_exist_AuDel";
            this.checkBox_ParkTemp_exist_AuDel.Size = new System.Drawing.Size(716, 29);
            this.checkBox_ParkTemp_exist_AuDel.TabIndex = 29;
            this.checkBox_ParkTemp_exist_AuDel.Text = "场内已有车牌是否先自动删除再入场(会按实际车牌类型,否则按已入场车类型入场)";
            this.checkBox_ParkTemp_exist_AuDel.UseVisualStyleBackColor = true;
            // 
            // groupBox39
            // 
            this.groupBox39.Controls.Add(this.radioButton_ParkTemp_narmal_InWay2);
            this.groupBox39.Controls.Add(this.radioButton_ParkTemp_narmal_InWay4);
            this.groupBox39.Controls.Add(this.radioButton_ParkTemp_narmal_InWay3);
            this.groupBox39.Controls.Add(this.radioButton_ParkTemp_narmal_InWay1);
            this.groupBox39.ForeColor = System.Drawing.Color.Black;
            this.groupBox39.Location = new System.Drawing.Point(517, 28);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(236, 172);
            this.groupBox39.TabIndex = 9;
            this.groupBox39.TabStop = false;
            this.groupBox39.Text = "临时车正常入场";
            // 
            // radioButton_ParkTemp_narmal_InWay2
            // 
            this.radioButton_ParkTemp_narmal_InWay2.AutoSize = true;
            this.radioButton_ParkTemp_narmal_InWay2.Location = new System.Drawing.Point(40, 65);
            this.radioButton_ParkTemp_narmal_InWay2.Name = "radioButton_ParkTemp_narmal_InWay2";
            this.radioButton_ParkTemp_narmal_InWay2.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkTemp_narmal_InWay2.TabIndex = 4;
            this.radioButton_ParkTemp_narmal_InWay2.Text = "自动入场但不开闸";
            this.radioButton_ParkTemp_narmal_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_narmal_InWay4
            // 
            this.radioButton_ParkTemp_narmal_InWay4.AutoSize = true;
            this.radioButton_ParkTemp_narmal_InWay4.Location = new System.Drawing.Point(40, 135);
            this.radioButton_ParkTemp_narmal_InWay4.Name = "radioButton_ParkTemp_narmal_InWay4";
            this.radioButton_ParkTemp_narmal_InWay4.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkTemp_narmal_InWay4.TabIndex = 3;
            this.radioButton_ParkTemp_narmal_InWay4.Text = "弹窗确认入场";
            this.radioButton_ParkTemp_narmal_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_narmal_InWay3
            // 
            this.radioButton_ParkTemp_narmal_InWay3.AutoSize = true;
            this.radioButton_ParkTemp_narmal_InWay3.Location = new System.Drawing.Point(40, 100);
            this.radioButton_ParkTemp_narmal_InWay3.Name = "radioButton_ParkTemp_narmal_InWay3";
            this.radioButton_ParkTemp_narmal_InWay3.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkTemp_narmal_InWay3.TabIndex = 2;
            this.radioButton_ParkTemp_narmal_InWay3.Text = "拒绝入场";
            this.radioButton_ParkTemp_narmal_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_narmal_InWay1
            // 
            this.radioButton_ParkTemp_narmal_InWay1.AutoSize = true;
            this.radioButton_ParkTemp_narmal_InWay1.Checked = true;
            this.radioButton_ParkTemp_narmal_InWay1.Location = new System.Drawing.Point(40, 30);
            this.radioButton_ParkTemp_narmal_InWay1.Name = "radioButton_ParkTemp_narmal_InWay1";
            this.radioButton_ParkTemp_narmal_InWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkTemp_narmal_InWay1.TabIndex = 1;
            this.radioButton_ParkTemp_narmal_InWay1.TabStop = true;
            this.radioButton_ParkTemp_narmal_InWay1.Text = "自动入场";
            this.radioButton_ParkTemp_narmal_InWay1.UseVisualStyleBackColor = true;
            // 
            // groupBox40
            // 
            this.groupBox40.Controls.Add(this.radioButton_ParkTemp_small_InWay4);
            this.groupBox40.Controls.Add(this.radioButton_ParkTemp_small_InWay3);
            this.groupBox40.Controls.Add(this.radioButton_ParkTemp_small_InWay2);
            this.groupBox40.Controls.Add(this.radioButton_ParkTemp_small_InWay1);
            this.groupBox40.ForeColor = System.Drawing.Color.Black;
            this.groupBox40.Location = new System.Drawing.Point(270, 28);
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.Size = new System.Drawing.Size(242, 172);
            this.groupBox40.TabIndex = 8;
            this.groupBox40.TabStop = false;
            this.groupBox40.Text = "临时车进入地库";
            // 
            // radioButton_ParkTemp_small_InWay4
            // 
            this.radioButton_ParkTemp_small_InWay4.AutoSize = true;
            this.radioButton_ParkTemp_small_InWay4.Location = new System.Drawing.Point(40, 133);
            this.radioButton_ParkTemp_small_InWay4.Name = "radioButton_ParkTemp_small_InWay4";
            this.radioButton_ParkTemp_small_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkTemp_small_InWay4.TabIndex = 6;
            this.radioButton_ParkTemp_small_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkTemp_small_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_small_InWay3
            // 
            this.radioButton_ParkTemp_small_InWay3.AutoSize = true;
            this.radioButton_ParkTemp_small_InWay3.Location = new System.Drawing.Point(40, 100);
            this.radioButton_ParkTemp_small_InWay3.Name = "radioButton_ParkTemp_small_InWay3";
            this.radioButton_ParkTemp_small_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkTemp_small_InWay3.TabIndex = 3;
            this.radioButton_ParkTemp_small_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkTemp_small_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_small_InWay2
            // 
            this.radioButton_ParkTemp_small_InWay2.AutoSize = true;
            this.radioButton_ParkTemp_small_InWay2.Location = new System.Drawing.Point(40, 65);
            this.radioButton_ParkTemp_small_InWay2.Name = "radioButton_ParkTemp_small_InWay2";
            this.radioButton_ParkTemp_small_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkTemp_small_InWay2.TabIndex = 2;
            this.radioButton_ParkTemp_small_InWay2.Text = "拒绝入场";
            this.radioButton_ParkTemp_small_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_small_InWay1
            // 
            this.radioButton_ParkTemp_small_InWay1.AutoSize = true;
            this.radioButton_ParkTemp_small_InWay1.Checked = true;
            this.radioButton_ParkTemp_small_InWay1.Location = new System.Drawing.Point(40, 30);
            this.radioButton_ParkTemp_small_InWay1.Name = "radioButton_ParkTemp_small_InWay1";
            this.radioButton_ParkTemp_small_InWay1.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkTemp_small_InWay1.TabIndex = 1;
            this.radioButton_ParkTemp_small_InWay1.TabStop = true;
            this.radioButton_ParkTemp_small_InWay1.Text = "自动入场";
            this.radioButton_ParkTemp_small_InWay1.UseVisualStyleBackColor = true;
            // 
            // groupBox41
            // 
            this.groupBox41.Controls.Add(this.radioButton_ParkTemp_exist_InWay4);
            this.groupBox41.Controls.Add(this.radioButton_ParkTemp_exist_InWay3);
            this.groupBox41.Controls.Add(this.radioButton_ParkTemp_exist_InWay2);
            this.groupBox41.Controls.Add(this.radioButton_ParkTemp_exist_InWay1);
            this.groupBox41.ForeColor = System.Drawing.Color.Black;
            this.groupBox41.Location = new System.Drawing.Point(28, 28);
            this.groupBox41.Name = "groupBox41";
            this.groupBox41.Size = new System.Drawing.Size(236, 172);
            this.groupBox41.TabIndex = 7;
            this.groupBox41.TabStop = false;
            this.groupBox41.Text = "场内已有此车牌";
            // 
            // radioButton_ParkTemp_exist_InWay4
            // 
            this.radioButton_ParkTemp_exist_InWay4.AutoSize = true;
            this.radioButton_ParkTemp_exist_InWay4.Location = new System.Drawing.Point(40, 135);
            this.radioButton_ParkTemp_exist_InWay4.Name = "radioButton_ParkTemp_exist_InWay4";
            this.radioButton_ParkTemp_exist_InWay4.Size = new System.Drawing.Size(185, 29);
            this.radioButton_ParkTemp_exist_InWay4.TabIndex = 5;
            this.radioButton_ParkTemp_exist_InWay4.Text = "自动入场但不开闸";
            this.radioButton_ParkTemp_exist_InWay4.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_exist_InWay3
            // 
            this.radioButton_ParkTemp_exist_InWay3.AutoSize = true;
            this.radioButton_ParkTemp_exist_InWay3.Location = new System.Drawing.Point(40, 100);
            this.radioButton_ParkTemp_exist_InWay3.Name = "radioButton_ParkTemp_exist_InWay3";
            this.radioButton_ParkTemp_exist_InWay3.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkTemp_exist_InWay3.TabIndex = 3;
            this.radioButton_ParkTemp_exist_InWay3.Text = "弹窗确认入场";
            this.radioButton_ParkTemp_exist_InWay3.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_exist_InWay2
            // 
            this.radioButton_ParkTemp_exist_InWay2.AutoSize = true;
            this.radioButton_ParkTemp_exist_InWay2.Location = new System.Drawing.Point(40, 65);
            this.radioButton_ParkTemp_exist_InWay2.Name = "radioButton_ParkTemp_exist_InWay2";
            this.radioButton_ParkTemp_exist_InWay2.Size = new System.Drawing.Size(109, 29);
            this.radioButton_ParkTemp_exist_InWay2.TabIndex = 2;
            this.radioButton_ParkTemp_exist_InWay2.Text = "拒绝入场";
            this.radioButton_ParkTemp_exist_InWay2.UseVisualStyleBackColor = true;
            // 
            // radioButton_ParkTemp_exist_InWay1
            // 
            this.radioButton_ParkTemp_exist_InWay1.AutoSize = true;
            this.radioButton_ParkTemp_exist_InWay1.Checked = true;
            this.radioButton_ParkTemp_exist_InWay1.Location = new System.Drawing.Point(40, 30);
            this.radioButton_ParkTemp_exist_InWay1.Name = "radioButton_ParkTemp_exist_InWay1";
            this.radioButton_ParkTemp_exist_InWay1.Size = new System.Drawing.Size(147, 29);
            this.radioButton_ParkTemp_exist_InWay1.TabIndex = 1;
            this.radioButton_ParkTemp_exist_InWay1.TabStop = true;
            this.radioButton_ParkTemp_exist_InWay1.Text = "自动覆盖入场";
            this.radioButton_ParkTemp_exist_InWay1.UseVisualStyleBackColor = true;
            // 
            // tabPage19
            // 
            this.tabPage19.Controls.Add(this.checkBox_ParkTemp_ChargeByInAndOut);
            this.tabPage19.Controls.Add(this.checkBox_ParkTemp_ChargeByOutControl);
            this.tabPage19.Controls.Add(this.groupBox56);
            this.tabPage19.Location = new System.Drawing.Point(4, 33);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage19.Size = new System.Drawing.Size(906, 651);
            this.tabPage19.TabIndex = 4;
            this.tabPage19.Text = "特殊收费设置";
            this.tabPage19.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_ChargeByInAndOut
            // 
            this.checkBox_ParkTemp_ChargeByInAndOut.AutoSize = true;
            this.checkBox_ParkTemp_ChargeByInAndOut.Location = new System.Drawing.Point(25, 599);
            this.checkBox_ParkTemp_ChargeByInAndOut.Name = "checkBox_ParkTemp_ChargeByInAndOut";
            this.checkBox_ParkTemp_ChargeByInAndOut.Size = new System.Drawing.Size(452, 29);
            this.checkBox_ParkTemp_ChargeByInAndOut.TabIndex = 2;
            this.checkBox_ParkTemp_ChargeByInAndOut.Text = "入口收费后，出口再次收费，针对有入口缴费场景";
            this.checkBox_ParkTemp_ChargeByInAndOut.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkTemp_ChargeByOutControl
            // 
            this.checkBox_ParkTemp_ChargeByOutControl.AutoSize = true;
            this.checkBox_ParkTemp_ChargeByOutControl.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ParkTemp_ChargeByOutControl.Location = new System.Drawing.Point(25, 558);
            this.checkBox_ParkTemp_ChargeByOutControl.Name = "checkBox_ParkTemp_ChargeByOutControl";
            this.checkBox_ParkTemp_ChargeByOutControl.Size = new System.Drawing.Size(730, 29);
            this.checkBox_ParkTemp_ChargeByOutControl.TabIndex = 1;
            this.checkBox_ParkTemp_ChargeByOutControl.Text = "谨慎勾选！所有收费车出场时自动切换成出口通道收费标准(在场内以入场通道为准)";
            this.checkBox_ParkTemp_ChargeByOutControl.UseVisualStyleBackColor = true;
            // 
            // groupBox56
            // 
            this.groupBox56.Controls.Add(this.checkBox_ParkTemp_ChargeByAreas_temp);
            this.groupBox56.Controls.Add(this.label42);
            this.groupBox56.Controls.Add(this.numeric_ParkTemp_ChargeByAreas_overTime);
            this.groupBox56.Controls.Add(this.label43);
            this.groupBox56.Controls.Add(this.label41);
            this.groupBox56.Controls.Add(this.groupBox57);
            this.groupBox56.Controls.Add(this.checkBox_ParkTemp_ChargeByAreas);
            this.groupBox56.Location = new System.Drawing.Point(25, 16);
            this.groupBox56.Name = "groupBox56";
            this.groupBox56.Size = new System.Drawing.Size(835, 519);
            this.groupBox56.TabIndex = 0;
            this.groupBox56.TabStop = false;
            this.groupBox56.Text = "区域计费设置(针对多区域车场,如果是简单的一进一出车场无需设置)";
            // 
            // checkBox_ParkTemp_ChargeByAreas_temp
            // 
            this.checkBox_ParkTemp_ChargeByAreas_temp.AutoSize = true;
            this.checkBox_ParkTemp_ChargeByAreas_temp.Location = new System.Drawing.Point(190, 33);
            this.checkBox_ParkTemp_ChargeByAreas_temp.Name = "checkBox_ParkTemp_ChargeByAreas_temp";
            this.checkBox_ParkTemp_ChargeByAreas_temp.Size = new System.Drawing.Size(129, 29);
            this.checkBox_ParkTemp_ChargeByAreas_temp.TabIndex = 9;
            this.checkBox_ParkTemp_ChargeByAreas_temp.Text = "仅限临时车";
            this.checkBox_ParkTemp_ChargeByAreas_temp.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(530, 479);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(283, 25);
            this.label42.TabIndex = 8;
            this.label42.Text = "分钟,计入地面停车时长参与计费";
            // 
            // numeric_ParkTemp_ChargeByAreas_overTime
            // 
            this.numeric_ParkTemp_ChargeByAreas_overTime.Location = new System.Drawing.Point(427, 474);
            this.numeric_ParkTemp_ChargeByAreas_overTime.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numeric_ParkTemp_ChargeByAreas_overTime.Name = "numeric_ParkTemp_ChargeByAreas_overTime";
            this.numeric_ParkTemp_ChargeByAreas_overTime.Size = new System.Drawing.Size(97, 32);
            this.numeric_ParkTemp_ChargeByAreas_overTime.TabIndex = 7;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(21, 479);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(392, 25);
            this.label43.TabIndex = 6;
            this.label43.Text = "入地库之后上地库又下地库时，地面停留超过";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.Red;
            this.label41.Location = new System.Drawing.Point(370, 34);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(459, 25);
            this.label41.TabIndex = 5;
            this.label41.Text = "提示:如果重复多次进出某个区域,则累计停车时长计费";
            // 
            // groupBox57
            // 
            this.groupBox57.Controls.Add(this.gridControl3);
            this.groupBox57.Controls.Add(this.panel811);
            this.groupBox57.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox57.Location = new System.Drawing.Point(17, 74);
            this.groupBox57.Name = "groupBox57";
            this.groupBox57.Size = new System.Drawing.Size(753, 386);
            this.groupBox57.TabIndex = 4;
            this.groupBox57.TabStop = false;
            this.groupBox57.Text = "区域收费标准设置";
            // 
            // gridControl3
            // 
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl3.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridControl3.Location = new System.Drawing.Point(3, 27);
            this.gridControl3.LookAndFeel.SkinName = "Office 2007 Blue";
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit3});
            this.gridControl3.Size = new System.Drawing.Size(747, 299);
            this.gridControl3.TabIndex = 6;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
