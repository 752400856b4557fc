/*
 * Creates the settings controls, suspends their layout, then nests the tab pages, groups and
 * fields.
 */
namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2
    {
        /// <summary>
        /// Layout is suspended and numeric and grid controls begin initialization before any
        /// properties are set.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.label637 = new System.Windows.Forms.Label();
            this.textBox_ParkServer_DingZhi_JieKou131_orgId = new System.Windows.Forms.TextBox();
            this.label633 = new System.Windows.Forms.Label();
            this.textBox_ParkServer_DingZhi_JieKou131_httpUrl = new System.Windows.Forms.TextBox();
            this.label635 = new System.Windows.Forms.Label();
            this.checkBox_ParkServer_DingZhi_JieKou131_Open = new System.Windows.Forms.CheckBox();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.groupBox141 = new System.Windows.Forms.GroupBox();
            this.textBox_ParkServer_DingZhi_JieKou130_parknumber = new System.Windows.Forms.TextBox();
            this.label634 = new System.Windows.Forms.Label();
            this.textBox_ParkServer_DingZhi_JieKou130_httpUrl = new System.Windows.Forms.TextBox();
            this.label636 = new System.Windows.Forms.Label();
            this.checkBox_ParkServer_DingZhi_JieKou130_Open = new System.Windows.Forms.CheckBox();
            this.tabPage57 = new System.Windows.Forms.TabPage();
            this.groupBox146 = new System.Windows.Forms.GroupBox();
            this.groupBox145 = new System.Windows.Forms.GroupBox();
            this.groupBox144 = new System.Windows.Forms.GroupBox();
            this.textBox_ParkServer_DingZhi_JieKou135_parkId = new System.Windows.Forms.TextBox();
            this.label648 = new System.Windows.Forms.Label();
            this.textBox_ParkServer_DingZhi_JieKou135_httpUrl = new System.Windows.Forms.TextBox();
            this.label640 = new System.Windows.Forms.Label();
            this.checkBox_ParkServer_DingZhi_JieKou135_Open = new System.Windows.Forms.CheckBox();
            this.textBox_ParkServer_DingZhi_JieKou134_httpUrl = new System.Windows.Forms.TextBox();
            this.label649 = new System.Windows.Forms.Label();
            this.checkBox_ParkServer_DingZhi_JieKou134_Open = new System.Windows.Forms.CheckBox();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.textBox_ParkServer_DingZhi_JieKou133_password = new System.Windows.Forms.TextBox();
            this.label645 = new System.Windows.Forms.Label();
            this.textBox_ParkServer_DingZhi_JieKou133_username = new System.Windows.Forms.TextBox();
            this.label646 = new System.Windows.Forms.Label();
            this.textBox_ParkServer_DingZhi_JieKou133_httpUrl = new System.Windows.Forms.TextBox();
            this.label647 = new System.Windows.Forms.Label();
            this.checkBox_ParkServer_DingZhi_JieKou133_Open = new System.Windows.Forms.CheckBox();
            this.panel_Fill.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabControl5.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParkServer_DingZhi_JiaZhangChe_Time3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParkServer_DingZhi_JiaZhangChe_Time1)).BeginInit();
            this.tabPage21.SuspendLayout();
            this.groupBox119.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParkServer_DingZhi_QinQingChe_Time)).BeginInit();
            this.tabPage22.SuspendLayout();
            this.groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_parkAddHour_maxValue)).BeginInit();
            this.groupBox62.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_parkHour_MaxCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_parkHour_maxValue)).BeginInit();
            this.groupBox63.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).BeginInit();
            this.panel9.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou3_Port)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou2_Port)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou4_timeOut)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou9_Port)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou18_serverPort)).BeginInit();
            this.groupBox19.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.tabPage20.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.tabPage23.SuspendLayout();
            this.groupBox40.SuspendLayout();
            this.groupBox39.SuspendLayout();
            this.groupBox38.SuspendLayout();
            this.groupBox37.SuspendLayout();
            this.tabPage24.SuspendLayout();
            this.groupBox45.SuspendLayout();
            this.groupBox43.SuspendLayout();
            this.groupBox42.SuspendLayout();
            this.groupBox41.SuspendLayout();
            this.tabPage25.SuspendLayout();
            this.groupBox50.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou45_Port)).BeginInit();
            this.groupBox49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou44_Port2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou44_Port)).BeginInit();
            this.groupBox48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou43_Port)).BeginInit();
            this.groupBox46.SuspendLayout();
            this.tabPage26.SuspendLayout();
            this.groupBox51.SuspendLayout();
            this.groupBox31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou28_mqttPort)).BeginInit();
            this.groupBox28.SuspendLayout();
            this.tabPage27.SuspendLayout();
            this.groupBox56.SuspendLayout();
            this.groupBox54.SuspendLayout();
            this.groupBox52.SuspendLayout();
            this.tabPage29.SuspendLayout();
            this.groupBox60.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou54_port)).BeginInit();
            this.groupBox59.SuspendLayout();
            this.groupBox58.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou52_serverPort)).BeginInit();
            this.groupBox57.SuspendLayout();
            this.tabPage30.SuspendLayout();
            this.groupBox66.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou58_port)).BeginInit();
            this.groupBox65.SuspendLayout();
            this.groupBox61.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_JieKou8_Port)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkCameraVideoTime)).BeginInit();
            this.tabPage18.SuspendLayout();
            this.groupBox44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By8Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By7Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By6Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By5Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By4Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By3Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By2Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211By1Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_202211MaxBalance)).BeginInit();
            this.groupBox34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_DorveVanTime)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_LimitUserAddPlate_Count)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox53.SuspendLayout();
            this.tabPage28.SuspendLayout();
            this.groupBox64.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_tempCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_tempHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_tempDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_fixCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou56_fixMonth)).BeginInit();
            this.groupBox55.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_JieKou49_parkMins)).BeginInit();
            this.tabPage100.SuspendLayout();
            this.groupBox47.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.tabPage31.SuspendLayout();
            this.groupBox69.SuspendLayout();
            this.groupBox68.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou60_ServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou60_ComputerPort)).BeginInit();
            this.groupBox67.SuspendLayout();
            this.tabPage32.SuspendLayout();
            this.groupBox73.SuspendLayout();
            this.groupBox72.SuspendLayout();
            this.groupBox71.SuspendLayout();
            this.groupBox70.SuspendLayout();
            this.tabPage33.SuspendLayout();
            this.groupBox77.SuspendLayout();
            this.groupBox76.SuspendLayout();
            this.groupBox75.SuspendLayout();
            this.groupBox74.SuspendLayout();
            this.tabPage34.SuspendLayout();
            this.groupBox81.SuspendLayout();
            this.groupBox80.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou72_freeTime)).BeginInit();
            this.groupBox79.SuspendLayout();
            this.groupBox78.SuspendLayout();
            this.tabPage35.SuspendLayout();
            this.groupBox84.SuspendLayout();
            this.groupBox83.SuspendLayout();
            this.groupBox82.SuspendLayout();
            this.tabPage36.SuspendLayout();
            this.groupBox85.SuspendLayout();
            this.tabPage37.SuspendLayout();
            this.groupBox92.SuspendLayout();
            this.groupBox91.SuspendLayout();
            this.groupBox89.SuspendLayout();
            this.groupBox88.SuspendLayout();
            this.tabPage101.SuspendLayout();
            this.groupBox86.SuspendLayout();
            this.groupBox90.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou77_CurrNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou77_number)).BeginInit();
            this.tabPage19.SuspendLayout();
            this.groupBox94.SuspendLayout();
            this.groupBox93.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou83_serverPort)).BeginInit();
            this.tabPage38.SuspendLayout();
            this.groupBox87.SuspendLayout();
            this.tabPage39.SuspendLayout();
            this.groupBox97.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou87_port)).BeginInit();
            this.groupBox96.SuspendLayout();
            this.groupBox95.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou85_nightCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParkServer_DingZhi_JieKou85_dayCount)).BeginInit();
            this.tabPage40.SuspendLayout();
            this.groupBox100.SuspendLayout();
            this.groupBox99.SuspendLayout();
            this.groupBox98.SuspendLayout();
            this.tabPage41.SuspendLayout();
            this.groupBox104.SuspendLayout();
            this.groupBox103.SuspendLayout();
            this.groupBox101.SuspendLayout();
            this.tabPage42.SuspendLayout();
            this.groupBox109.SuspendLayout();
            this.groupBox102.SuspendLayout();
            this.tabPage43.SuspendLayout();
            this.groupBox108.SuspendLayout();
            this.groupBox107.SuspendLayout();
            this.groupBox106.SuspendLayout();
            this.groupBox105.SuspendLayout();
            this.tabPage44.SuspendLayout();
            this.groupBox112.SuspendLayout();
            this.groupBox111.SuspendLayout();
            this.groupBox110.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou100_computerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou100_serverPort)).BeginInit();
            this.tabPage45.SuspendLayout();
            this.groupBox116.SuspendLayout();
            this.groupBox115.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ParkServer_DingZhi_JieKou105_serverPort)).BeginInit();
            this.groupBox114.SuspendLayout();
            this.groupBox113.SuspendLayout();
            this.tabPage46.SuspendLayout();
            this.groupBox118.SuspendLayout();
            this.groupBox117.SuspendLayout();
            this.tabPage47.SuspendLayout();
            this.groupBox121.SuspendLayout();
            this.groupBox120.SuspendLayout();
            this.tabPage48.SuspendLayout();
            this.groupBox124.SuspendLayout();
            this.groupBox123.SuspendLayout();
            this.groupBox122.SuspendLayout();
            this.tabPage49.SuspendLayout();
            this.groupBox127.SuspendLayout();
            this.groupBox126.SuspendLayout();
            this.groupBox125.SuspendLayout();
            this.tabPage50.SuspendLayout();
            this.groupBox130.SuspendLayout();
            this.groupBox129.SuspendLayout();
            this.groupBox128.SuspendLayout();
            this.tabPage51.SuspendLayout();
            this.groupBox131.SuspendLayout();
            this.tabPage52.SuspendLayout();
            this.groupBox133.SuspendLayout();
            this.groupBox132.SuspendLayout();
            this.tabPage53.SuspendLayout();
            this.groupBox135.SuspendLayout();
            this.groupBox134.SuspendLayout();
            this.tabPage54.SuspendLayout();
            this.groupBox137.SuspendLayout();
            this.groupBox136.SuspendLayout();
            this.tabPage55.SuspendLayout();
            this.groupBox140.SuspendLayout();
            this.groupBox139.SuspendLayout();
            this.groupBox138.SuspendLayout();
            this.tabPage56.SuspendLayout();
            this.groupBox143.SuspendLayout();
            this.groupBox142.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ParkServer_DingZhi_JieKou131_port)).BeginInit();
            this.groupBox141.SuspendLayout();
            this.tabPage57.SuspendLayout();
            this.groupBox146.SuspendLayout();
            this.groupBox145.SuspendLayout();
            this.groupBox144.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControl4);
            this.panelMain.Controls.Add(this.panel5);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1387, 705);
            this.panelMain.TabIndex = 0;
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage9);
            this.tabControl4.Controls.Add(this.tabPage21);
            this.tabControl4.Controls.Add(this.tabPage22);
            this.tabControl4.Controls.Add(this.tabPage1);
            this.tabControl4.Controls.Add(this.tabPage5);
            this.tabControl4.Controls.Add(this.tabPage6);
            this.tabControl4.Controls.Add(this.tabPage8);
            this.tabControl4.Controls.Add(this.tabPage10);
            this.tabControl4.Controls.Add(this.tabPage11);
            this.tabControl4.Controls.Add(this.tabPage16);
            this.tabControl4.Controls.Add(this.tabPage17);
            this.tabControl4.Controls.Add(this.tabPage20);
            this.tabControl4.Controls.Add(this.tabPage23);
            this.tabControl4.Controls.Add(this.tabPage24);
            this.tabControl4.Controls.Add(this.tabPage25);
            this.tabControl4.Controls.Add(this.tabPage26);
            this.tabControl4.Controls.Add(this.tabPage27);
            this.tabControl4.Controls.Add(this.tabPage29);
            this.tabControl4.Controls.Add(this.tabPage30);
            this.tabControl4.Controls.Add(this.tabPage7);
            this.tabControl4.Controls.Add(this.tabPage18);
            this.tabControl4.Controls.Add(this.tabPage28);
            this.tabControl4.Controls.Add(this.tabPage100);
            this.tabControl4.Controls.Add(this.tabPage31);
            this.tabControl4.Controls.Add(this.tabPage32);
            this.tabControl4.Controls.Add(this.tabPage33);
            this.tabControl4.Controls.Add(this.tabPage34);
            this.tabControl4.Controls.Add(this.tabPage35);
            this.tabControl4.Controls.Add(this.tabPage36);
            this.tabControl4.Controls.Add(this.tabPage37);
            this.tabControl4.Controls.Add(this.tabPage101);
            this.tabControl4.Controls.Add(this.tabPage19);
            this.tabControl4.Controls.Add(this.tabPage38);
            this.tabControl4.Controls.Add(this.tabPage39);
            this.tabControl4.Controls.Add(this.tabPage40);
            this.tabControl4.Controls.Add(this.tabPage41);
            this.tabControl4.Controls.Add(this.tabPage42);
            this.tabControl4.Controls.Add(this.tabPage43);
            this.tabControl4.Controls.Add(this.tabPage44);
            this.tabControl4.Controls.Add(this.tabPage45);
            this.tabControl4.Controls.Add(this.tabPage46);
            this.tabControl4.Controls.Add(this.tabPage47);
            this.tabControl4.Controls.Add(this.tabPage48);
            this.tabControl4.Controls.Add(this.tabPage49);
            this.tabControl4.Controls.Add(this.tabPage50);
            this.tabControl4.Controls.Add(this.tabPage51);
            this.tabControl4.Controls.Add(this.tabPage52);
            this.tabControl4.Controls.Add(this.tabPage53);
            this.tabControl4.Controls.Add(this.tabPage54);
            this.tabControl4.Controls.Add(this.tabPage55);
            this.tabControl4.Controls.Add(this.tabPage56);
            this.tabControl4.Controls.Add(this.tabPage57);
            this.tabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(900, 400);
            this.tabControl4.TabIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.tabControl5);
            this.tabPage9.Controls.Add(this.label23);
            this.tabPage9.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Time3);
            this.tabPage9.Controls.Add(this.label22);
            this.tabPage9.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Time2_Text);
            this.tabPage9.Controls.Add(this.label21);
            this.tabPage9.Controls.Add(this.label5);
            this.tabPage9.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Time1);
            this.tabPage9.Controls.Add(this.label6);
            this.tabPage9.Controls.Add(this.checkBox_ParkServer_DingZhi_JiaZhangChe_Open);
            this.tabPage9.Controls.Add(this.label19);
            this.tabPage9.Location = new System.Drawing.Point(4, 34);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.Text = "家长车";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(546, 25);
            this.label19.TabIndex = 0;
            this.label19.Text = "家长车：按接送时段免费，车辆1到4为各接送车辆的显示内容";
            // 
            // checkBox_ParkServer_DingZhi_JiaZhangChe_Open
            // 
            this.checkBox_ParkServer_DingZhi_JiaZhangChe_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_JiaZhangChe_Open.Location = new System.Drawing.Point(15, 50);
            this.checkBox_ParkServer_DingZhi_JiaZhangChe_Open.Name = "checkBox_ParkServer_DingZhi_JiaZhangChe_Open";
            this.checkBox_ParkServer_DingZhi_JiaZhangChe_Open.Size = new System.Drawing.Size(174, 29);
            this.checkBox_ParkServer_DingZhi_JiaZhangChe_Open.TabIndex = 1;
            this.checkBox_ParkServer_DingZhi_JiaZhangChe_Open.Text = "是否启用家长车";
            this.checkBox_ParkServer_DingZhi_JiaZhangChe_Open.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 25);
            this.label6.TabIndex = 2;
            this.label6.Text = "免费停车时长";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Time1
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Time1.Location = new System.Drawing.Point(151, 89);
            this.ParkServer_DingZhi_JiaZhangChe_Time1.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.ParkServer_DingZhi_JiaZhangChe_Time1.Name = "ParkServer_DingZhi_JiaZhangChe_Time1";
            this.ParkServer_DingZhi_JiaZhangChe_Time1.Size = new System.Drawing.Size(120, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Time1.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(281, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 25);
            this.label5.TabIndex = 4;
            this.label5.Text = "分钟";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 129);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(86, 25);
            this.label21.TabIndex = 5;
            this.label21.Text = "显示内容";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Time2_Text
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Time2_Text.Location = new System.Drawing.Point(111, 129);
            this.ParkServer_DingZhi_JiaZhangChe_Time2_Text.Name = "ParkServer_DingZhi_JiaZhangChe_Time2_Text";
            this.ParkServer_DingZhi_JiaZhangChe_Time2_Text.Size = new System.Drawing.Size(400, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Time2_Text.TabIndex = 6;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 169);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(126, 25);
            this.label22.TabIndex = 7;
            this.label22.Text = "提前入场时长";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Time3
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Time3.Location = new System.Drawing.Point(151, 169);
            this.ParkServer_DingZhi_JiaZhangChe_Time3.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.ParkServer_DingZhi_JiaZhangChe_Time3.Name = "ParkServer_DingZhi_JiaZhangChe_Time3";
            this.ParkServer_DingZhi_JiaZhangChe_Time3.Size = new System.Drawing.Size(120, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Time3.TabIndex = 8;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(281, 169);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 25);
            this.label23.TabIndex = 9;
            this.label23.Text = "分钟";
            // 
            // tabControl5
            // 
            this.tabControl5.Controls.Add(this.tabPage12);
            this.tabControl5.Controls.Add(this.tabPage13);
            this.tabControl5.Controls.Add(this.tabPage14);
            this.tabControl5.Controls.Add(this.tabPage15);
            this.tabControl5.Location = new System.Drawing.Point(15, 209);
            this.tabControl5.Name = "tabControl5";
            this.tabControl5.SelectedIndex = 0;
            this.tabControl5.Size = new System.Drawing.Size(700, 200);
            this.tabControl5.TabIndex = 10;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Car1_Text2);
            this.tabPage12.Controls.Add(this.label25);
            this.tabPage12.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Car1_Text1);
            this.tabPage12.Controls.Add(this.label24);
            this.tabPage12.Location = new System.Drawing.Point(4, 34);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.TabIndex = 0;
            this.tabPage12.Text = "车辆1";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 12);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(66, 25);
            this.label24.TabIndex = 0;
            this.label24.Text = "第一行";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Car1_Text1
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Car1_Text1.Location = new System.Drawing.Point(91, 12);
            this.ParkServer_DingZhi_JiaZhangChe_Car1_Text1.Name = "ParkServer_DingZhi_JiaZhangChe_Car1_Text1";
            this.ParkServer_DingZhi_JiaZhangChe_Car1_Text1.Size = new System.Drawing.Size(400, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Car1_Text1.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 52);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(66, 25);
            this.label25.TabIndex = 2;
            this.label25.Text = "第二行";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Car1_Text2
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Car1_Text2.Location = new System.Drawing.Point(91, 52);
            this.ParkServer_DingZhi_JiaZhangChe_Car1_Text2.Name = "ParkServer_DingZhi_JiaZhangChe_Car1_Text2";
            this.ParkServer_DingZhi_JiaZhangChe_Car1_Text2.Size = new System.Drawing.Size(400, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Car1_Text2.TabIndex = 3;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Car2_Text2);
            this.tabPage13.Controls.Add(this.label26);
            this.tabPage13.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Car2_Text1);
            this.tabPage13.Controls.Add(this.label27);
            this.tabPage13.Location = new System.Drawing.Point(4, 34);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.TabIndex = 1;
            this.tabPage13.Text = "车辆2";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(66, 25);
            this.label27.TabIndex = 0;
            this.label27.Text = "第一行";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Car2_Text1
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Car2_Text1.Location = new System.Drawing.Point(91, 12);
            this.ParkServer_DingZhi_JiaZhangChe_Car2_Text1.Name = "ParkServer_DingZhi_JiaZhangChe_Car2_Text1";
            this.ParkServer_DingZhi_JiaZhangChe_Car2_Text1.Size = new System.Drawing.Size(400, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Car2_Text1.TabIndex = 1;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(15, 52);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(66, 25);
            this.label26.TabIndex = 2;
            this.label26.Text = "第二行";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Car2_Text2
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Car2_Text2.Location = new System.Drawing.Point(91, 52);
            this.ParkServer_DingZhi_JiaZhangChe_Car2_Text2.Name = "ParkServer_DingZhi_JiaZhangChe_Car2_Text2";
            this.ParkServer_DingZhi_JiaZhangChe_Car2_Text2.Size = new System.Drawing.Size(400, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Car2_Text2.TabIndex = 3;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Car3_Text2);
            this.tabPage14.Controls.Add(this.label28);
            this.tabPage14.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Car3_Text1);
            this.tabPage14.Controls.Add(this.label29);
            this.tabPage14.Location = new System.Drawing.Point(4, 34);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.TabIndex = 2;
            this.tabPage14.Text = "车辆3";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 12);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(66, 25);
            this.label29.TabIndex = 0;
            this.label29.Text = "第一行";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Car3_Text1
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Car3_Text1.Location = new System.Drawing.Point(91, 12);
            this.ParkServer_DingZhi_JiaZhangChe_Car3_Text1.Name = "ParkServer_DingZhi_JiaZhangChe_Car3_Text1";
            this.ParkServer_DingZhi_JiaZhangChe_Car3_Text1.Size = new System.Drawing.Size(400, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Car3_Text1.TabIndex = 1;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 52);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(66, 25);
            this.label28.TabIndex = 2;
            this.label28.Text = "第二行";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Car3_Text2
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Car3_Text2.Location = new System.Drawing.Point(91, 52);
            this.ParkServer_DingZhi_JiaZhangChe_Car3_Text2.Name = "ParkServer_DingZhi_JiaZhangChe_Car3_Text2";
            this.ParkServer_DingZhi_JiaZhangChe_Car3_Text2.Size = new System.Drawing.Size(400, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Car3_Text2.TabIndex = 3;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Car4_Text2);
            this.tabPage15.Controls.Add(this.label30);
            this.tabPage15.Controls.Add(this.ParkServer_DingZhi_JiaZhangChe_Car4_Text1);
            this.tabPage15.Controls.Add(this.label31);
            this.tabPage15.Location = new System.Drawing.Point(4, 34);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.TabIndex = 3;
            this.tabPage15.Text = "车辆4";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 12);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(66, 25);
            this.label31.TabIndex = 0;
            this.label31.Text = "第一行";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Car4_Text1
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Car4_Text1.Location = new System.Drawing.Point(91, 12);
            this.ParkServer_DingZhi_JiaZhangChe_Car4_Text1.Name = "ParkServer_DingZhi_JiaZhangChe_Car4_Text1";
            this.ParkServer_DingZhi_JiaZhangChe_Car4_Text1.Size = new System.Drawing.Size(400, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Car4_Text1.TabIndex = 1;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 52);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(66, 25);
            this.label30.TabIndex = 2;
            this.label30.Text = "第二行";
            // 
            // ParkServer_DingZhi_JiaZhangChe_Car4_Text2
            // 
            this.ParkServer_DingZhi_JiaZhangChe_Car4_Text2.Location = new System.Drawing.Point(91, 52);
            this.ParkServer_DingZhi_JiaZhangChe_Car4_Text2.Name = "ParkServer_DingZhi_JiaZhangChe_Car4_Text2";
            this.ParkServer_DingZhi_JiaZhangChe_Car4_Text2.Size = new System.Drawing.Size(400, 30);
            this.ParkServer_DingZhi_JiaZhangChe_Car4_Text2.TabIndex = 3;
            // 
            // tabPage21
            // 
            this.tabPage21.Controls.Add(this.groupBox119);
            this.tabPage21.Location = new System.Drawing.Point(4, 34);
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage21.TabIndex = 1;
            this.tabPage21.Text = "亲情车";
            this.tabPage21.UseVisualStyleBackColor = true;
            // 
            // groupBox119
            // 
            this.groupBox119.Controls.Add(this.linkLabel1);
            this.groupBox119.Controls.Add(this.label48);
            this.groupBox119.Controls.Add(this.ParkServer_DingZhi_QinQingChe_Time);
            this.groupBox119.Controls.Add(this.label49);
            this.groupBox119.Controls.Add(this.checkBox_ParkServer_DingZhi_QinQingChe_Open);
            this.groupBox119.Location = new System.Drawing.Point(15, 12);
            this.groupBox119.Name = "groupBox119";
            this.groupBox119.Size = new System.Drawing.Size(528, 114);
            this.groupBox119.TabIndex = 0;
            this.groupBox119.TabStop = false;
            this.groupBox119.Tag = "1";
            this.groupBox119.Text = "亲情车";
            // 
            // checkBox_ParkServer_DingZhi_QinQingChe_Open
            // 
            this.checkBox_ParkServer_DingZhi_QinQingChe_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_QinQingChe_Open.Location = new System.Drawing.Point(20, 30);
            this.checkBox_ParkServer_DingZhi_QinQingChe_Open.Name = "checkBox_ParkServer_DingZhi_QinQingChe_Open";
            this.checkBox_ParkServer_DingZhi_QinQingChe_Open.Size = new System.Drawing.Size(174, 29);
            this.checkBox_ParkServer_DingZhi_QinQingChe_Open.TabIndex = 0;
            this.checkBox_ParkServer_DingZhi_QinQingChe_Open.Text = "是否启用亲情车";
            this.checkBox_ParkServer_DingZhi_QinQingChe_Open.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(20, 69);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(126, 25);
            this.label49.TabIndex = 1;
            this.label49.Text = "免费停车时长";
            // 
            // ParkServer_DingZhi_QinQingChe_Time
            // 
            this.ParkServer_DingZhi_QinQingChe_Time.Location = new System.Drawing.Point(156, 69);
            this.ParkServer_DingZhi_QinQingChe_Time.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.ParkServer_DingZhi_QinQingChe_Time.Name = "ParkServer_DingZhi_QinQingChe_Time";
            this.ParkServer_DingZhi_QinQingChe_Time.Size = new System.Drawing.Size(120, 30);
            this.ParkServer_DingZhi_QinQingChe_Time.TabIndex = 2;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(286, 69);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(46, 25);
            this.label48.TabIndex = 3;
            this.label48.Text = "分钟";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(342, 69);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(166, 25);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.Text = "设置到所有亲情车";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // tabPage22
            // 
            this.tabPage22.Controls.Add(this.groupBox63);
            this.tabPage22.Controls.Add(this.groupBox62);
            this.tabPage22.Controls.Add(this.groupBox23);
            this.tabPage22.Location = new System.Drawing.Point(4, 34);
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage22.TabIndex = 2;
            this.tabPage22.Text = "停车时长";
            this.tabPage22.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.linkLabel8);
            this.groupBox23.Controls.Add(this.checkBox_ParkServer_DingZhi_parkAddHour_AddBlack);
            this.groupBox23.Controls.Add(this.checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0);
            this.groupBox23.Controls.Add(this.linkLabel7);
            this.groupBox23.Controls.Add(this.label122);
            this.groupBox23.Controls.Add(this.numeric_ParkServer_DingZhi_parkAddHour_maxValue);
            this.groupBox23.Controls.Add(this.label121);
            this.groupBox23.Controls.Add(this.checkBox_ParkServer_DingZhi_parkAddHour_Open);
            this.groupBox23.Location = new System.Drawing.Point(15, 12);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(654, 153);
            this.groupBox23.TabIndex = 0;
            this.groupBox23.TabStop = false;
            this.groupBox23.Tag = "2";
            this.groupBox23.Text = "累计停车时长";
            // 
            // checkBox_ParkServer_DingZhi_parkAddHour_Open
            // 
            this.checkBox_ParkServer_DingZhi_parkAddHour_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_parkAddHour_Open.Location = new System.Drawing.Point(20, 30);
            this.checkBox_ParkServer_DingZhi_parkAddHour_Open.Name = "checkBox_ParkServer_DingZhi_parkAddHour_Open";
            this.checkBox_ParkServer_DingZhi_parkAddHour_Open.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkServer_DingZhi_parkAddHour_Open.TabIndex = 0;
            this.checkBox_ParkServer_DingZhi_parkAddHour_Open.Text = "是否启用累计停车时长";
            this.checkBox_ParkServer_DingZhi_parkAddHour_Open.UseVisualStyleBackColor = true;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(20, 69);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(126, 25);
            this.label121.TabIndex = 1;
            this.label121.Text = "累计时长上限";
            // 
            // numeric_ParkServer_DingZhi_parkAddHour_maxValue
            // 
            this.numeric_ParkServer_DingZhi_parkAddHour_maxValue.Location = new System.Drawing.Point(156, 69);
            this.numeric_ParkServer_DingZhi_parkAddHour_maxValue.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numeric_ParkServer_DingZhi_parkAddHour_maxValue.Name = "numeric_ParkServer_DingZhi_parkAddHour_maxValue";
            this.numeric_ParkServer_DingZhi_parkAddHour_maxValue.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkServer_DingZhi_parkAddHour_maxValue.TabIndex = 2;
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(286, 69);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(46, 25);
            this.label122.TabIndex = 3;
            this.label122.Text = "分钟";
            // 
            // linkLabel7
            // 
            this.linkLabel7.AutoSize = true;
            this.linkLabel7.Location = new System.Drawing.Point(342, 69);
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel7.Size = new System.Drawing.Size(106, 25);
            this.linkLabel7.TabIndex = 4;
            this.linkLabel7.Text = "按单位增加";
            this.linkLabel7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel7_LinkClicked);
            // 
            // checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0
            // 
            this.checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0.Location = new System.Drawing.Point(20, 109);
            this.checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0.Name = "checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0";
            this.checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0.TabIndex = 5;
            this.checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0.Text = "每月底累计时长清零";
            this.checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkServer_DingZhi_parkAddHour_AddBlack
            // 
            this.checkBox_ParkServer_DingZhi_parkAddHour_AddBlack.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_parkAddHour_AddBlack.Location = new System.Drawing.Point(244, 109);
            this.checkBox_ParkServer_DingZhi_parkAddHour_AddBlack.Name = "checkBox_ParkServer_DingZhi_parkAddHour_AddBlack";
            this.checkBox_ParkServer_DingZhi_parkAddHour_AddBlack.Size = new System.Drawing.Size(214, 29);
            this.checkBox_ParkServer_DingZhi_parkAddHour_AddBlack.TabIndex = 6;
            this.checkBox_ParkServer_DingZhi_parkAddHour_AddBlack.Text = "超过上限加入黑名单";
            this.checkBox_ParkServer_DingZhi_parkAddHour_AddBlack.UseVisualStyleBackColor = true;
            // 
            // linkLabel8
            // 
            this.linkLabel8.AutoSize = true;
            this.linkLabel8.Location = new System.Drawing.Point(468, 109);
            this.linkLabel8.Name = "linkLabel8";
            this.linkLabel8.Size = new System.Drawing.Size(166, 25);
            this.linkLabel8.TabIndex = 7;
            this.linkLabel8.Text = "累计时长全部清零";
            this.linkLabel8.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel8_LinkClicked);
            // 
            // groupBox62
            // 
            this.groupBox62.Controls.Add(this.label53);
            this.groupBox62.Controls.Add(this.numeric_ParkServer_DingZhi_parkHour_MaxCount);
            this.groupBox62.Controls.Add(this.label52);
            this.groupBox62.Controls.Add(this.ParkServer_DingZhi_parkHour_outWay2);
            this.groupBox62.Controls.Add(this.ParkServer_DingZhi_parkHour_outWay1);
            this.groupBox62.Controls.Add(this.checkBox_ParkServer_DingZhi_parkHour_authTypeLimit);
            this.groupBox62.Controls.Add(this.checkBox_ParkServer_DingZhi_parkHour_isAdd);
            this.groupBox62.Controls.Add(this.label51);
            this.groupBox62.Controls.Add(this.numeric_ParkServer_DingZhi_parkHour_maxValue);
            this.groupBox62.Controls.Add(this.label50);
            this.groupBox62.Controls.Add(this.checkBox_ParkServer_DingZhi_parkHour_Open);
            this.groupBox62.Location = new System.Drawing.Point(15, 175);
            this.groupBox62.Name = "groupBox62";
            this.groupBox62.Size = new System.Drawing.Size(458, 232);
            this.groupBox62.TabIndex = 1;
            this.groupBox62.TabStop = false;
            this.groupBox62.Tag = "3";
            this.groupBox62.Text = "停车超时";
            // 
            // checkBox_ParkServer_DingZhi_parkHour_Open
            // 
            this.checkBox_ParkServer_DingZhi_parkHour_Open.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_parkHour_Open.Location = new System.Drawing.Point(20, 30);
            this.checkBox_ParkServer_DingZhi_parkHour_Open.Name = "checkBox_ParkServer_DingZhi_parkHour_Open";
            this.checkBox_ParkServer_DingZhi_parkHour_Open.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkServer_DingZhi_parkHour_Open.TabIndex = 0;
            this.checkBox_ParkServer_DingZhi_parkHour_Open.Text = "是否启用停车超时检测";
            this.checkBox_ParkServer_DingZhi_parkHour_Open.UseVisualStyleBackColor = true;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(20, 69);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(126, 25);
            this.label50.TabIndex = 1;
            this.label50.Text = "停车时长超过";
            // 
            // numeric_ParkServer_DingZhi_parkHour_maxValue
            // 
            this.numeric_ParkServer_DingZhi_parkHour_maxValue.DecimalPlaces = 2;
            this.numeric_ParkServer_DingZhi_parkHour_maxValue.Location = new System.Drawing.Point(156, 69);
            this.numeric_ParkServer_DingZhi_parkHour_maxValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numeric_ParkServer_DingZhi_parkHour_maxValue.Name = "numeric_ParkServer_DingZhi_parkHour_maxValue";
            this.numeric_ParkServer_DingZhi_parkHour_maxValue.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkServer_DingZhi_parkHour_maxValue.TabIndex = 2;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(286, 69);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(106, 25);
            this.label51.TabIndex = 3;
            this.label51.Text = "小时算超时";
            // 
            // checkBox_ParkServer_DingZhi_parkHour_isAdd
            // 
            this.checkBox_ParkServer_DingZhi_parkHour_isAdd.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_parkHour_isAdd.Location = new System.Drawing.Point(20, 109);
            this.checkBox_ParkServer_DingZhi_parkHour_isAdd.Name = "checkBox_ParkServer_DingZhi_parkHour_isAdd";
            this.checkBox_ParkServer_DingZhi_parkHour_isAdd.Size = new System.Drawing.Size(234, 29);
            this.checkBox_ParkServer_DingZhi_parkHour_isAdd.TabIndex = 4;
            this.checkBox_ParkServer_DingZhi_parkHour_isAdd.Text = "当天多次停车累加计算";
            this.checkBox_ParkServer_DingZhi_parkHour_isAdd.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParkServer_DingZhi_parkHour_authTypeLimit
            // 
            this.checkBox_ParkServer_DingZhi_parkHour_authTypeLimit.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_parkHour_authTypeLimit.Location = new System.Drawing.Point(264, 109);
            this.checkBox_ParkServer_DingZhi_parkHour_authTypeLimit.Name = "checkBox_ParkServer_DingZhi_parkHour_authTypeLimit";
            this.checkBox_ParkServer_DingZhi_parkHour_authTypeLimit.Size = new System.Drawing.Size(174, 29);
            this.checkBox_ParkServer_DingZhi_parkHour_authTypeLimit.TabIndex = 5;
            this.checkBox_ParkServer_DingZhi_parkHour_authTypeLimit.Text = "是否限制长期车";
            this.checkBox_ParkServer_DingZhi_parkHour_authTypeLimit.UseVisualStyleBackColor = true;
            // 
            // ParkServer_DingZhi_parkHour_outWay1
            // 
            this.ParkServer_DingZhi_parkHour_outWay1.AutoSize = true;
            this.ParkServer_DingZhi_parkHour_outWay1.Location = new System.Drawing.Point(20, 148);
            this.ParkServer_DingZhi_parkHour_outWay1.Name = "ParkServer_DingZhi_parkHour_outWay1";
            this.ParkServer_DingZhi_parkHour_outWay1.Size = new System.Drawing.Size(214, 29);
            this.ParkServer_DingZhi_parkHour_outWay1.TabIndex = 6;
            this.ParkServer_DingZhi_parkHour_outWay1.Text = "超时出场需人工确认";
            this.ParkServer_DingZhi_parkHour_outWay1.UseVisualStyleBackColor = true;
            // 
            // ParkServer_DingZhi_parkHour_outWay2
            // 
            this.ParkServer_DingZhi_parkHour_outWay2.AutoSize = true;
            this.ParkServer_DingZhi_parkHour_outWay2.Location = new System.Drawing.Point(244, 148);
            this.ParkServer_DingZhi_parkHour_outWay2.Name = "ParkServer_DingZhi_parkHour_outWay2";
            this.ParkServer_DingZhi_parkHour_outWay2.Size = new System.Drawing.Size(154, 29);
            this.ParkServer_DingZhi_parkHour_outWay2.TabIndex = 7;
            this.ParkServer_DingZhi_parkHour_outWay2.Text = "超时直接出场";
            this.ParkServer_DingZhi_parkHour_outWay2.UseVisualStyleBackColor = true;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(20, 187);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(86, 25);
            this.label52.TabIndex = 8;
            this.label52.Text = "超时累计";
            // 
            // numeric_ParkServer_DingZhi_parkHour_MaxCount
            // 
            this.numeric_ParkServer_DingZhi_parkHour_MaxCount.Location = new System.Drawing.Point(116, 187);
            this.numeric_ParkServer_DingZhi_parkHour_MaxCount.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_ParkServer_DingZhi_parkHour_MaxCount.Name = "numeric_ParkServer_DingZhi_parkHour_MaxCount";
            this.numeric_ParkServer_DingZhi_parkHour_MaxCount.Size = new System.Drawing.Size(120, 30);
            this.numeric_ParkServer_DingZhi_parkHour_MaxCount.TabIndex = 9;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(246, 187);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(126, 25);
            this.label53.TabIndex = 10;
            this.label53.Text = "次加入黑名单";
            // 
            // groupBox63
            // 
            this.groupBox63.Controls.Add(this.panel9);
            this.groupBox63.Controls.Add(this.gridControl4);
            this.groupBox63.Controls.Add(this.checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit);
            this.groupBox63.Controls.Add(this.checkBox_ParkServer_DingZhi_WeekAuth_Open);
            this.groupBox63.Location = new System.Drawing.Point(15, 417);
            this.groupBox63.Name = "groupBox63";
            this.groupBox63.Size = new System.Drawing.Size(504, 464);
            this.groupBox63.TabIndex = 2;
            this.groupBox63.TabStop = false;
            this.groupBox63.Tag = "46";
            this.groupBox63.Text = "按星期限行";
            // 
            // checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit
            // 
            this.checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit.AutoSize = true;
            this.checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit.Location = new System.Drawing.Point(200, 39);
            this.checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit.Name = "checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit";
            this.checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit.Size = new System.Drawing.Size(134, 29);
            this.checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit.TabIndex = 1;
            this.checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit.Text = "拒绝长期车";
            this.checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit.UseVisualStyleBackColor = true;
            // 
            // gridControl4
            // 
            this.gridControl4.Location = new System.Drawing.Point(3, 80);
            this.gridControl4.MainView = this.gridView4;
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit4});
            this.gridControl4.Size = new System.Drawing.Size(498, 320);
            this.gridControl4.TabIndex = 2;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(270, 705);
            this.panel5.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listBox1);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(270, 705);
            this.panel3.TabIndex = 0;
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(200, 200);
            this.listBox1.TabIndex = 0;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 25;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.checkBox1);
            this.panel4.Controls.Add(this.skinButton5);
            this.panel4.Controls.Add(this.textBox5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(270, 90);
            this.panel4.TabIndex = 1;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(8, 10);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(170, 30);
            this.textBox5.TabIndex = 0;
            // 
            // skinButton5
            // 
            this.skinButton5.Location = new System.Drawing.Point(186, 8);
            this.skinButton5.Name = "skinButton5";
            this.skinButton5.Size = new System.Drawing.Size(76, 34);
            this.skinButton5.TabIndex = 1;
            this.skinButton5.Text = "搜索";
            this.skinButton5.UseVisualStyleBackColor = true;
            this.skinButton5.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.skinButton5.ForeColor = System.Drawing.Color.White;
            this.skinButton5.Click += new System.EventHandler(this.skinButton5_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(8, 52);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(154, 29);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "只显示已启用";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel_Fill
            // 
            this.panel_Fill.Controls.Add(this.btn_cancel);
            this.panel_Fill.Controls.Add(this.btn_save);
            this.panel_Fill.Controls.Add(this.panelMain);
            this.panel_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Fill.Name = "panel_Fill";
        }
    }
}
