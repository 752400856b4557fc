/*
 * Builds the LED settings dialog: tabs, custom display rows and buttons.
 */
namespace Park_manage.park.led
{
    public partial class Form_LED
    {
        /// <summary>
        /// Creates every control first; the Part2-Part6 calls at the end continue the setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label78 = new System.Windows.Forms.Label();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.textBox_android2_parkId = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.textBox_android2_unionId = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBox_android2_Open = new System.Windows.Forms.CheckBox();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.checkBox_ParkLCD_OpenALCD = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenAndroidLCD = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkLED_ShowPersonName = new System.Windows.Forms.CheckBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numeric_ParkLED_QrCodeShowTime = new System.Windows.Forms.NumericUpDown();
            this.numeric_ParkLED_DisplayFreeTime = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numeric_ParkFix_remainDay = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.numeric_LCDTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.numeric_uctime10 = new System.Windows.Forms.NumericUpDown();
            this.numeric_uctime9 = new System.Windows.Forms.NumericUpDown();
            this.numeric_uctime8 = new System.Windows.Forms.NumericUpDown();
            this.numeric_uctime7 = new System.Windows.Forms.NumericUpDown();
            this.numeric_uctime6 = new System.Windows.Forms.NumericUpDown();
            this.numeric_uctime5 = new System.Windows.Forms.NumericUpDown();
            this.numeric_uctime4 = new System.Windows.Forms.NumericUpDown();
            this.numeric_uctime3 = new System.Windows.Forms.NumericUpDown();
            this.numeric_uctime2 = new System.Windows.Forms.NumericUpDown();
            this.numeric_uctime1 = new System.Windows.Forms.NumericUpDown();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.numeric_AndroidTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.textBox_android2_serverPort = new System.Windows.Forms.NumericUpDown();
            this.label96 = new System.Windows.Forms.Label();
            this.textBox_android2_serverIP = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.textBox_AndroidUrl = new System.Windows.Forms.TextBox();
            this.checkBox_showTimeZDY2 = new System.Windows.Forms.CheckBox();
            this.checkBox_showTimeZDY3 = new System.Windows.Forms.CheckBox();
            this.checkBox_showTimeZDY4 = new System.Windows.Forms.CheckBox();
            this.textBox_zdy_text1 = new System.Windows.Forms.TextBox();
            this.textBox_zdy_text2 = new System.Windows.Forms.TextBox();
            this.textBox_zdy_text3 = new System.Windows.Forms.TextBox();
            this.textBox_zdy_text4 = new System.Windows.Forms.TextBox();
            this.comboBox_zdy_color1 = new System.Windows.Forms.ComboBox();
            this.comboBox_zdy_color2 = new System.Windows.Forms.ComboBox();
            this.comboBox_zdy_color3 = new System.Windows.Forms.ComboBox();
            this.comboBox_zdy_color4 = new System.Windows.Forms.ComboBox();
            this.checkBox_showTimeZDY1 = new System.Windows.Forms.CheckBox();
            this.textBox_controlName = new System.Windows.Forms.TextBox();
            this.textBox_zdy_text7 = new System.Windows.Forms.TextBox();
            this.textBox_zdy_text8 = new System.Windows.Forms.TextBox();
            this.textBox_zdy_text5 = new System.Windows.Forms.TextBox();
            this.textBox_zdy_text6 = new System.Windows.Forms.TextBox();
            this.comboBox_zdy_color6 = new System.Windows.Forms.ComboBox();
            this.comboBox_zdy_color7 = new System.Windows.Forms.ComboBox();
            this.comboBox_zdy_color8 = new System.Windows.Forms.ComboBox();
            this.comboBox_zdy_color5 = new System.Windows.Forms.ComboBox();
            this.textBox_InLCD_Text2 = new System.Windows.Forms.ComboBox();
            this.textBox_InLCD_Text1 = new System.Windows.Forms.ComboBox();
            this.textBox_InLCD_Text4 = new System.Windows.Forms.ComboBox();
            this.textBox_InLCD_Text5 = new System.Windows.Forms.ComboBox();
            this.textBox_InLCD_Text3 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Color2 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Color1 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Color4 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Color3 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Font1 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Color5 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Font3 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Font2 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Font5 = new System.Windows.Forms.ComboBox();
            this.comboBox_InLCD_Font4 = new System.Windows.Forms.ComboBox();
            this.textBox_OutLCD_Text2 = new System.Windows.Forms.ComboBox();
            this.textBox_OutLCD_Text3 = new System.Windows.Forms.ComboBox();
            this.textBox_OutLCD_Text4 = new System.Windows.Forms.ComboBox();
            this.textBox_OutLCD_Text5 = new System.Windows.Forms.ComboBox();
            this.textBox_OutLCD_Text1 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Color2 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Color3 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Color4 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Color5 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Color1 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Font2 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Font3 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Font4 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Font5 = new System.Windows.Forms.ComboBox();
            this.comboBox_OutLCD_Font1 = new System.Windows.Forms.ComboBox();
            this.textBox_AndroidText_In2 = new System.Windows.Forms.TextBox();
            this.textBox_AndroidText_In3 = new System.Windows.Forms.TextBox();
            this.textBox_AndroidText_In4 = new System.Windows.Forms.TextBox();
            this.textBox_AndroidText_In5 = new System.Windows.Forms.TextBox();
            this.textBox_AndroidText_In1 = new System.Windows.Forms.TextBox();
            this.textBox_AndroidText_Out2 = new System.Windows.Forms.TextBox();
            this.textBox_AndroidText_Out3 = new System.Windows.Forms.TextBox();
            this.textBox_AndroidText_Out4 = new System.Windows.Forms.TextBox();
            this.textBox_AndroidText_Out5 = new System.Windows.Forms.TextBox();
            this.textBox_AndroidText_Out1 = new System.Windows.Forms.TextBox();
            this.textBox_ParkVoice_Temp_InPark = new System.Windows.Forms.TextBox();
            this.textBox_ParkVoice_Temp_OutPark = new System.Windows.Forms.TextBox();
            this.textBox_ParkVoice_Fix_InPark = new System.Windows.Forms.TextBox();
            this.textBox_ParkVoice_Fix_OutPark = new System.Windows.Forms.TextBox();
            this.checkBox_ParkVoice_InPark_NoHYGL = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkVoice_InPark_NoPlate = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkVoice_OutPark_NoPlate = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkVoice_Park_AuthName = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkVoice_InPark_BalanceVoice = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkVoice_OutPark_BalanceVoice = new System.Windows.Forms.CheckBox();
            this.dtp_BeginDateHMS_Day = new System.Windows.Forms.DateTimePicker();
            this.dtp_EndDateHMS_Day = new System.Windows.Forms.DateTimePicker();
            this.dtp_BeginDateHMS_Night = new System.Windows.Forms.DateTimePicker();
            this.dtp_EndDateHMS_Night = new System.Windows.Forms.DateTimePicker();
            this.comboBox_ParkVoice_inSize = new System.Windows.Forms.ComboBox();
            this.comboBox_ParkVoice_outSize = new System.Windows.Forms.ComboBox();
            this.checkBox_ParkVoice_AutoVoiceSize = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkVoice_Park_ParkHour = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkVoice_Park_0Yuan = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkVoice_FixValidTime = new System.Windows.Forms.CheckBox();
            this.checkBox_ParkVoice_Computer = new System.Windows.Forms.CheckBox();
            this.radioButton_areaFix = new System.Windows.Forms.RadioButton();
            this.numeric_ParkLED_showSpaceCount = new System.Windows.Forms.CheckBox();
            this.numeric_ParkLED_showInParkCount = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenQYLCD = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenQYLCDSmall = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenHXLCD = new System.Windows.Forms.CheckBox();
            this.comboBox_TextAlign = new System.Windows.Forms.ComboBox();
            this.cmb_size = new System.Windows.Forms.ComboBox();
            this.checkBox_AndroidShowQrCodeByOut = new System.Windows.Forms.CheckBox();
            this.radioButton_areaNoFix = new System.Windows.Forms.RadioButton();
            this.textBox_in_text2 = new System.Windows.Forms.TextBox();
            this.textBox_in_text1 = new System.Windows.Forms.TextBox();
            this.textBox_in_text4 = new System.Windows.Forms.TextBox();
            this.textBox_in_text3 = new System.Windows.Forms.TextBox();
            this.comboBox_in_color2 = new System.Windows.Forms.ComboBox();
            this.comboBox_in_color1 = new System.Windows.Forms.ComboBox();
            this.comboBox_cCameraIPs = new System.Windows.Forms.ComboBox();
            this.comboBox_in_color4 = new System.Windows.Forms.ComboBox();
            this.comboBox_in_color3 = new System.Windows.Forms.ComboBox();
            this.textBox_in_text6 = new System.Windows.Forms.TextBox();
            this.textBox_in_text5 = new System.Windows.Forms.TextBox();
            this.textBox_in_text8 = new System.Windows.Forms.TextBox();
            this.textBox_in_text7 = new System.Windows.Forms.TextBox();
            this.comboBox_in_color6 = new System.Windows.Forms.ComboBox();
            this.comboBox_in_color5 = new System.Windows.Forms.ComboBox();
            this.comboBox_in_color8 = new System.Windows.Forms.ComboBox();
            this.comboBox_in_color7 = new System.Windows.Forms.ComboBox();
            this.checkBox_showTimeIn2 = new System.Windows.Forms.CheckBox();
            this.checkBox_showTimeIn1 = new System.Windows.Forms.CheckBox();
            this.checkBox_showTimeIn4 = new System.Windows.Forms.CheckBox();
            this.checkBox_showTimeIn3 = new System.Windows.Forms.CheckBox();
            this.textBox_out_text2 = new System.Windows.Forms.TextBox();
            this.textBox_out_text1 = new System.Windows.Forms.TextBox();
            this.textBox_out_text4 = new System.Windows.Forms.TextBox();
            this.textBox_out_text3 = new System.Windows.Forms.TextBox();
            this.comboBox_out_color2 = new System.Windows.Forms.ComboBox();
            this.comboBox_out_color1 = new System.Windows.Forms.ComboBox();
            this.comboBox_out_color4 = new System.Windows.Forms.ComboBox();
            this.comboBox_out_color3 = new System.Windows.Forms.ComboBox();
            this.textBox_out_text6 = new System.Windows.Forms.TextBox();
            this.textBox_out_text5 = new System.Windows.Forms.TextBox();
            this.textBox_out_text8 = new System.Windows.Forms.TextBox();
            this.textBox_out_text7 = new System.Windows.Forms.TextBox();
            this.comboBox_out_color6 = new System.Windows.Forms.ComboBox();
            this.comboBox_out_color5 = new System.Windows.Forms.ComboBox();
            this.comboBox_out_color8 = new System.Windows.Forms.ComboBox();
            this.comboBox_out_color7 = new System.Windows.Forms.ComboBox();
            this.checkBox_showTimeOut2 = new System.Windows.Forms.CheckBox();
            this.checkBox_showTimeOut1 = new System.Windows.Forms.CheckBox();
            this.checkBox_showTimeOut4 = new System.Windows.Forms.CheckBox();
            this.checkBox_showTimeOut3 = new System.Windows.Forms.CheckBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label44 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.Btn_SetQYLCD = new CCWin.SkinControl.SkinButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label_fileStatu10 = new System.Windows.Forms.Label();
            this.label_fileStatu9 = new System.Windows.Forms.Label();
            this.label_fileStatu8 = new System.Windows.Forms.Label();
            this.label_fileStatu7 = new System.Windows.Forms.Label();
            this.label_fileStatu6 = new System.Windows.Forms.Label();
            this.label_fileStatu5 = new System.Windows.Forms.Label();
            this.label_fileStatu4 = new System.Windows.Forms.Label();
            this.label_fileStatu3 = new System.Windows.Forms.Label();
            this.label_fileStatu2 = new System.Windows.Forms.Label();
            this.label_fileStatu1 = new System.Windows.Forms.Label();
            this.BtnLCDUpFile10 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog10 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDUpFile9 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog9 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDUpFile8 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog8 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDUpFile7 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog7 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDUpFile6 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog6 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDUpFile5 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog5 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDUpFile4 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog4 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDUpFile3 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog3 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDUpFile2 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog2 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDUpFile1 = new CCWin.SkinControl.SkinButton();
            this.BtnLCDFileDialog1 = new CCWin.SkinControl.SkinButton();
            this.textBox_fileUrl10 = new System.Windows.Forms.TextBox();
            this.textBox_fileUrl9 = new System.Windows.Forms.TextBox();
            this.textBox_fileUrl8 = new System.Windows.Forms.TextBox();
            this.textBox_fileUrl7 = new System.Windows.Forms.TextBox();
            this.textBox_fileUrl6 = new System.Windows.Forms.TextBox();
            this.textBox_fileUrl5 = new System.Windows.Forms.TextBox();
            this.textBox_fileUrl4 = new System.Windows.Forms.TextBox();
            this.textBox_fileUrl3 = new System.Windows.Forms.TextBox();
            this.textBox_fileUrl2 = new System.Windows.Forms.TextBox();
            this.textBox_fileUrl1 = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.Btn_AreaEdit = new CCWin.SkinControl.SkinButton();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label98 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.comboBox_fileType1 = new System.Windows.Forms.ComboBox();
            this.comboBox_fileType2 = new System.Windows.Forms.ComboBox();
            this.comboBox_fileType3 = new System.Windows.Forms.ComboBox();
            this.comboBox_fileType4 = new System.Windows.Forms.ComboBox();
            this.comboBox_fileType5 = new System.Windows.Forms.ComboBox();
            this.comboBox_fileType6 = new System.Windows.Forms.ComboBox();
            this.comboBox_fileType7 = new System.Windows.Forms.ComboBox();
            this.comboBox_fileType8 = new System.Windows.Forms.ComboBox();
            this.comboBox_fileType9 = new System.Windows.Forms.ComboBox();
            this.comboBox_fileType10 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_In1 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_In2 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_In3 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_In4 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_In5 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_Out1 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_Out2 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_Out3 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_Out4 = new System.Windows.Forms.ComboBox();
            this.comboBox_AndroidSelect_Out5 = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.checkBox_enable10 = new System.Windows.Forms.CheckBox();
            this.checkBox_enable9 = new System.Windows.Forms.CheckBox();
            this.checkBox_enable8 = new System.Windows.Forms.CheckBox();
            this.checkBox_enable7 = new System.Windows.Forms.CheckBox();
            this.checkBox_enable6 = new System.Windows.Forms.CheckBox();
            this.checkBox_enable5 = new System.Windows.Forms.CheckBox();
            this.checkBox_enable4 = new System.Windows.Forms.CheckBox();
            this.checkBox_enable3 = new System.Windows.Forms.CheckBox();
            this.checkBox_enable2 = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.checkBox_enable1 = new System.Windows.Forms.CheckBox();
            this.Btn_cameraDisConn = new CCWin.SkinControl.SkinButton();
            this.Btn_cameraConn = new CCWin.SkinControl.SkinButton();
            this.label61 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.skinButton_AndroidAdd_Out5 = new CCWin.SkinControl.SkinButton();
            this.skinButton_AndroidAdd_Out4 = new CCWin.SkinControl.SkinButton();
            this.skinButton_AndroidAdd_Out3 = new CCWin.SkinControl.SkinButton();
            this.skinButton_AndroidAdd_Out2 = new CCWin.SkinControl.SkinButton();
            this.skinButton_AndroidAdd_Out1 = new CCWin.SkinControl.SkinButton();
            this.label85 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.skinButton_AndroidAdd_In5 = new CCWin.SkinControl.SkinButton();
            this.skinButton_AndroidAdd_In4 = new CCWin.SkinControl.SkinButton();
            this.skinButton_AndroidAdd_In3 = new CCWin.SkinControl.SkinButton();
            this.skinButton_AndroidAdd_In2 = new CCWin.SkinControl.SkinButton();
            this.skinButton_AndroidAdd_In1 = new CCWin.SkinControl.SkinButton();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.Btn_Save_Led = new CCWin.SkinControl.SkinButton();
            this.Btn_Del_Led = new CCWin.SkinControl.SkinButton();
            this.label_zdy1 = new System.Windows.Forms.Label();
            this.label_zdy2 = new System.Windows.Forms.Label();
            this.label_zdy3 = new System.Windows.Forms.Label();
            this.label_zdy4 = new System.Windows.Forms.Label();
            this.label_zdy5 = new System.Windows.Forms.Label();
            this.label_zdy6 = new System.Windows.Forms.Label();
            this.label_zdy7 = new System.Windows.Forms.Label();
            this.label_zdy8 = new System.Windows.Forms.Label();
            this.label_zdyName = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.panel_bottom.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkLED_QrCodeShowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkLED_DisplayFreeTime)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkFix_remainDay)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_LCDTime)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_uctime1)).BeginInit();
            this.tabPage10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_AndroidTime)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_android2_serverPort)).BeginInit();
            this.panel6.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.btn_cancel);
            this.panel_bottom.Controls.Add(this.btn_save);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(1276, 60);
            this.panel_bottom.TabIndex = 0;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(968, 8);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 0;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_save.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(1119, 8);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_cancel.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControl1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1276, 680);
            this.panelMain.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(900, 400);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 11F);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "LED显示屏设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.tabControl2);
            this.tableLayoutPanel1.Controls.Add(this.tabControl3);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(935, 837);
            this.tableLayoutPanel1.TabIndex = 1;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 2;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage13);
            this.tabControl2.Controls.Add(this.tabPage14);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(900, 400);
            this.tabControl2.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.checkBox_showTimeIn3);
            this.tabPage3.Controls.Add(this.checkBox_showTimeIn4);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage5);
            this.tabControl3.Controls.Add(this.tabPage15);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(900, 400);
            this.tabControl3.TabIndex = 3;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.Btn_Del_Led);
            this.tabPage5.Controls.Add(this.Btn_Save_Led);
            this.tabPage5.Controls.Add(this.textBox_controlName);
            this.tabPage5.Controls.Add(this.label_zdyName);
            this.tabPage5.Controls.Add(this.checkBox_showTimeZDY4);
            this.tabPage5.Controls.Add(this.comboBox_zdy_color4);
            this.tabPage5.Controls.Add(this.textBox_zdy_text4);
            this.tabPage5.Controls.Add(this.label_zdy4);
            this.tabPage5.Controls.Add(this.checkBox_showTimeZDY3);
            this.tabPage5.Controls.Add(this.comboBox_zdy_color3);
            this.tabPage5.Controls.Add(this.textBox_zdy_text3);
            this.tabPage5.Controls.Add(this.label_zdy3);
            this.tabPage5.Controls.Add(this.checkBox_showTimeZDY2);
            this.tabPage5.Controls.Add(this.comboBox_zdy_color2);
            this.tabPage5.Controls.Add(this.textBox_zdy_text2);
            this.tabPage5.Controls.Add(this.label_zdy2);
            this.tabPage5.Controls.Add(this.checkBox_showTimeZDY1);
            this.tabPage5.Controls.Add(this.comboBox_zdy_color1);
            this.tabPage5.Controls.Add(this.textBox_zdy_text1);
            this.tabPage5.Controls.Add(this.label_zdy1);
            this.tabPage5.Location = new System.Drawing.Point(4, 34);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "自定义显示(第1-4行)";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label_zdy1
            // 
            this.label_zdy1.AutoSize = true;
            this.label_zdy1.Location = new System.Drawing.Point(34, 35);
            this.label_zdy1.Name = "label_zdy1";
            this.label_zdy1.Size = new System.Drawing.Size(66, 25);
            this.label_zdy1.TabIndex = 0;
            this.label_zdy1.Text = "第一行";
            // 
            // textBox_zdy_text1
            // 
            this.textBox_zdy_text1.Location = new System.Drawing.Point(122, 32);
            this.textBox_zdy_text1.Name = "textBox_zdy_text1";
            this.textBox_zdy_text1.Size = new System.Drawing.Size(353, 32);
            this.textBox_zdy_text1.TabIndex = 1;
            // 
            // comboBox_zdy_color1
            // 
            this.comboBox_zdy_color1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_zdy_color1.FormattingEnabled = true;
            this.comboBox_zdy_color1.Location = new System.Drawing.Point(555, 32);
            this.comboBox_zdy_color1.Name = "comboBox_zdy_color1";
            this.comboBox_zdy_color1.Size = new System.Drawing.Size(121, 32);
            this.comboBox_zdy_color1.TabIndex = 2;
            // 
            // checkBox_showTimeZDY1
            // 
            this.checkBox_showTimeZDY1.AutoSize = true;
            this.checkBox_showTimeZDY1.Location = new System.Drawing.Point(691, 34);
            this.checkBox_showTimeZDY1.Name = "checkBox_showTimeZDY1";
            this.checkBox_showTimeZDY1.Size = new System.Drawing.Size(154, 29);
            this.checkBox_showTimeZDY1.TabIndex = 3;
            this.checkBox_showTimeZDY1.Text = "是否显示时间";
            this.checkBox_showTimeZDY1.UseVisualStyleBackColor = true;
            // 
            // label_zdy2
            // 
            this.label_zdy2.AutoSize = true;
            this.label_zdy2.Location = new System.Drawing.Point(34, 77);
            this.label_zdy2.Name = "label_zdy2";
            this.label_zdy2.Size = new System.Drawing.Size(66, 25);
            this.label_zdy2.TabIndex = 4;
            this.label_zdy2.Text = "第二行";
            // 
            // textBox_zdy_text2
            // 
            this.textBox_zdy_text2.Location = new System.Drawing.Point(122, 74);
            this.textBox_zdy_text2.Name = "textBox_zdy_text2";
            this.textBox_zdy_text2.Size = new System.Drawing.Size(353, 32);
            this.textBox_zdy_text2.TabIndex = 5;
            // 
            // comboBox_zdy_color2
            // 
            this.comboBox_zdy_color2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_zdy_color2.FormattingEnabled = true;
            this.comboBox_zdy_color2.Location = new System.Drawing.Point(555, 74);
            this.comboBox_zdy_color2.Name = "comboBox_zdy_color2";
            this.comboBox_zdy_color2.Size = new System.Drawing.Size(121, 32);
            this.comboBox_zdy_color2.TabIndex = 6;
            // 
            // checkBox_showTimeZDY2
            // 
            this.checkBox_showTimeZDY2.AutoSize = true;
            this.checkBox_showTimeZDY2.Location = new System.Drawing.Point(691, 76);
            this.checkBox_showTimeZDY2.Name = "checkBox_showTimeZDY2";
            this.checkBox_showTimeZDY2.Size = new System.Drawing.Size(154, 29);
            this.checkBox_showTimeZDY2.TabIndex = 7;
            this.checkBox_showTimeZDY2.Text = "是否显示时间";
            this.checkBox_showTimeZDY2.UseVisualStyleBackColor = true;
            // 
            // label_zdy3
            // 
            this.label_zdy3.AutoSize = true;
            this.label_zdy3.Location = new System.Drawing.Point(34, 118);
            this.label_zdy3.Name = "label_zdy3";
            this.label_zdy3.Size = new System.Drawing.Size(66, 25);
            this.label_zdy3.TabIndex = 8;
            this.label_zdy3.Text = "第三行";
            // 
            // textBox_zdy_text3
            // 
            this.textBox_zdy_text3.Location = new System.Drawing.Point(122, 115);
            this.textBox_zdy_text3.Name = "textBox_zdy_text3";
            this.textBox_zdy_text3.Size = new System.Drawing.Size(353, 32);
            this.textBox_zdy_text3.TabIndex = 9;
            // 
            // comboBox_zdy_color3
            // 
            this.comboBox_zdy_color3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_zdy_color3.FormattingEnabled = true;
            this.comboBox_zdy_color3.Location = new System.Drawing.Point(555, 115);
            this.comboBox_zdy_color3.Name = "comboBox_zdy_color3";
            this.comboBox_zdy_color3.Size = new System.Drawing.Size(121, 32);
            this.comboBox_zdy_color3.TabIndex = 10;
            // 
            // checkBox_showTimeZDY3
            // 
            this.checkBox_showTimeZDY3.AutoSize = true;
            this.checkBox_showTimeZDY3.Location = new System.Drawing.Point(691, 117);
            this.checkBox_showTimeZDY3.Name = "checkBox_showTimeZDY3";
            this.checkBox_showTimeZDY3.Size = new System.Drawing.Size(154, 29);
            this.checkBox_showTimeZDY3.TabIndex = 11;
            this.checkBox_showTimeZDY3.Text = "是否显示时间";
            this.checkBox_showTimeZDY3.UseVisualStyleBackColor = true;
            // 
            // label_zdy4
            // 
            this.label_zdy4.AutoSize = true;
            this.label_zdy4.Location = new System.Drawing.Point(34, 159);
            this.label_zdy4.Name = "label_zdy4";
            this.label_zdy4.Size = new System.Drawing.Size(66, 25);
            this.label_zdy4.TabIndex = 12;
            this.label_zdy4.Text = "第四行";
            // 
            // textBox_zdy_text4
            // 
            this.textBox_zdy_text4.Location = new System.Drawing.Point(122, 156);
            this.textBox_zdy_text4.Name = "textBox_zdy_text4";
            this.textBox_zdy_text4.Size = new System.Drawing.Size(353, 32);
            this.textBox_zdy_text4.TabIndex = 13;
            // 
            // comboBox_zdy_color4
            // 
            this.comboBox_zdy_color4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_zdy_color4.FormattingEnabled = true;
            this.comboBox_zdy_color4.Location = new System.Drawing.Point(555, 156);
            this.comboBox_zdy_color4.Name = "comboBox_zdy_color4";
            this.comboBox_zdy_color4.Size = new System.Drawing.Size(121, 32);
            this.comboBox_zdy_color4.TabIndex = 14;
            // 
            // checkBox_showTimeZDY4
            // 
            this.checkBox_showTimeZDY4.AutoSize = true;
            this.checkBox_showTimeZDY4.Location = new System.Drawing.Point(691, 158);
            this.checkBox_showTimeZDY4.Name = "checkBox_showTimeZDY4";
            this.checkBox_showTimeZDY4.Size = new System.Drawing.Size(154, 29);
            this.checkBox_showTimeZDY4.TabIndex = 15;
            this.checkBox_showTimeZDY4.Text = "是否显示时间";
            this.checkBox_showTimeZDY4.UseVisualStyleBackColor = true;
            // 
            // label_zdyName
            // 
            this.label_zdyName.AutoSize = true;
            this.label_zdyName.Location = new System.Drawing.Point(34, 208);
            this.label_zdyName.Name = "label_zdyName";
            this.label_zdyName.Size = new System.Drawing.Size(86, 25);
            this.label_zdyName.TabIndex = 16;
            this.label_zdyName.Text = "当前车道";
            // 
            // textBox_controlName
            // 
            this.textBox_controlName.Location = new System.Drawing.Point(122, 203);
            this.textBox_controlName.Name = "textBox_controlName";
            this.textBox_controlName.Size = new System.Drawing.Size(353, 32);
            this.textBox_controlName.TabIndex = 17;
            this.textBox_controlName.ReadOnly = true;
            // 
            // Btn_Save_Led
            // 
            this.Btn_Save_Led.Location = new System.Drawing.Point(491, 201);
            this.Btn_Save_Led.Name = "Btn_Save_Led";
            this.Btn_Save_Led.Size = new System.Drawing.Size(120, 36);
            this.Btn_Save_Led.TabIndex = 18;
            this.Btn_Save_Led.Text = "保存自定义";
            this.Btn_Save_Led.UseVisualStyleBackColor = true;
            this.Btn_Save_Led.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.Btn_Save_Led.ForeColor = System.Drawing.Color.White;
            this.Btn_Save_Led.Click += new System.EventHandler(this.Btn_Save_Led_Click);
            // 
            // Btn_Del_Led
            // 
            this.Btn_Del_Led.Location = new System.Drawing.Point(621, 201);
            this.Btn_Del_Led.Name = "Btn_Del_Led";
            this.Btn_Del_Led.Size = new System.Drawing.Size(120, 36);
            this.Btn_Del_Led.TabIndex = 19;
            this.Btn_Del_Led.Text = "恢复默认";
            this.Btn_Del_Led.UseVisualStyleBackColor = true;
            this.Btn_Del_Led.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.Btn_Del_Led.ForeColor = System.Drawing.Color.White;
            this.Btn_Del_Led.Click += new System.EventHandler(this.Btn_Del_Led_Click);
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.comboBox_zdy_color8);
            this.tabPage15.Controls.Add(this.textBox_zdy_text8);
            this.tabPage15.Controls.Add(this.label_zdy8);
            this.tabPage15.Controls.Add(this.comboBox_zdy_color7);
            this.tabPage15.Controls.Add(this.textBox_zdy_text7);
            this.tabPage15.Controls.Add(this.label_zdy7);
            this.tabPage15.Controls.Add(this.comboBox_zdy_color6);
            this.tabPage15.Controls.Add(this.textBox_zdy_text6);
            this.tabPage15.Controls.Add(this.label_zdy6);
            this.tabPage15.Controls.Add(this.comboBox_zdy_color5);
            this.tabPage15.Controls.Add(this.textBox_zdy_text5);
            this.tabPage15.Controls.Add(this.label_zdy5);
            this.tabPage15.Location = new System.Drawing.Point(4, 34);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.TabIndex = 1;
            this.tabPage15.Text = "自定义显示(第5-8行)";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // label_zdy5
            // 
            this.label_zdy5.AutoSize = true;
            this.label_zdy5.Location = new System.Drawing.Point(72, 35);
            this.label_zdy5.Name = "label_zdy5";
            this.label_zdy5.Size = new System.Drawing.Size(66, 25);
            this.label_zdy5.TabIndex = 0;
            this.label_zdy5.Text = "第五行";
            // 
            // textBox_zdy_text5
            // 
            this.textBox_zdy_text5.Location = new System.Drawing.Point(160, 32);
            this.textBox_zdy_text5.Name = "textBox_zdy_text5";
            this.textBox_zdy_text5.Size = new System.Drawing.Size(353, 32);
            this.textBox_zdy_text5.TabIndex = 1;
            // 
            // comboBox_zdy_color5
            // 
            this.comboBox_zdy_color5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_zdy_color5.FormattingEnabled = true;
            this.comboBox_zdy_color5.Location = new System.Drawing.Point(593, 32);
            this.comboBox_zdy_color5.Name = "comboBox_zdy_color5";
            this.comboBox_zdy_color5.Size = new System.Drawing.Size(121, 32);
            this.comboBox_zdy_color5.TabIndex = 2;
            // 
            // label_zdy6
            // 
            this.label_zdy6.AutoSize = true;
            this.label_zdy6.Location = new System.Drawing.Point(72, 77);
            this.label_zdy6.Name = "label_zdy6";
            this.label_zdy6.Size = new System.Drawing.Size(66, 25);
            this.label_zdy6.TabIndex = 3;
            this.label_zdy6.Text = "第六行";
            // 
            // textBox_zdy_text6
            // 
            this.textBox_zdy_text6.Location = new System.Drawing.Point(160, 74);
            this.textBox_zdy_text6.Name = "textBox_zdy_text6";
            this.textBox_zdy_text6.Size = new System.Drawing.Size(353, 32);
            this.textBox_zdy_text6.TabIndex = 4;
            // 
            // comboBox_zdy_color6
            // 
            this.comboBox_zdy_color6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_zdy_color6.FormattingEnabled = true;
            this.comboBox_zdy_color6.Location = new System.Drawing.Point(593, 74);
            this.comboBox_zdy_color6.Name = "comboBox_zdy_color6";
            this.comboBox_zdy_color6.Size = new System.Drawing.Size(121, 32);
            this.comboBox_zdy_color6.TabIndex = 5;
            // 
            // label_zdy7
            // 
            this.label_zdy7.AutoSize = true;
            this.label_zdy7.Location = new System.Drawing.Point(72, 118);
            this.label_zdy7.Name = "label_zdy7";
            this.label_zdy7.Size = new System.Drawing.Size(66, 25);
            this.label_zdy7.TabIndex = 6;
            this.label_zdy7.Text = "第七行";
            // 
            // textBox_zdy_text7
            // 
            this.textBox_zdy_text7.Location = new System.Drawing.Point(160, 115);
            this.textBox_zdy_text7.Name = "textBox_zdy_text7";
            this.textBox_zdy_text7.Size = new System.Drawing.Size(353, 32);
            this.textBox_zdy_text7.TabIndex = 7;
            // 
            // comboBox_zdy_color7
            // 
            this.comboBox_zdy_color7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_zdy_color7.FormattingEnabled = true;
            this.comboBox_zdy_color7.Location = new System.Drawing.Point(593, 115);
            this.comboBox_zdy_color7.Name = "comboBox_zdy_color7";
            this.comboBox_zdy_color7.Size = new System.Drawing.Size(121, 32);
            this.comboBox_zdy_color7.TabIndex = 8;
            // 
            // label_zdy8
            // 
            this.label_zdy8.AutoSize = true;
            this.label_zdy8.Location = new System.Drawing.Point(72, 159);
            this.label_zdy8.Name = "label_zdy8";
            this.label_zdy8.Size = new System.Drawing.Size(66, 25);
            this.label_zdy8.TabIndex = 9;
            this.label_zdy8.Text = "第八行";
            // 
            // textBox_zdy_text8
            // 
            this.textBox_zdy_text8.Location = new System.Drawing.Point(160, 156);
            this.textBox_zdy_text8.Name = "textBox_zdy_text8";
            this.textBox_zdy_text8.Size = new System.Drawing.Size(353, 32);
            this.textBox_zdy_text8.TabIndex = 10;
            // 
            // comboBox_zdy_color8
            // 
            this.comboBox_zdy_color8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_zdy_color8.FormattingEnabled = true;
            this.comboBox_zdy_color8.Location = new System.Drawing.Point(593, 156);
            this.comboBox_zdy_color8.Name = "comboBox_zdy_color8";
            this.comboBox_zdy_color8.Size = new System.Drawing.Size(121, 32);
            this.comboBox_zdy_color8.TabIndex = 11;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
