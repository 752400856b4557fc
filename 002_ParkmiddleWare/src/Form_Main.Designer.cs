namespace Park_middleWare
{
    partial class Form_Main
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_SysUpload1_Url = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_SysUpload1_QYID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_SysUpload1_QYName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_SysSuccess1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_SysFail1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload2 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_SysUpload2_Url = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_SysUpload2_Key = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_SysUpload2_CName = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.label_SysSuccess2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_SysFail2 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload3 = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_SysUpload3_Url = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_SysUpload3_appKey = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_SysUpload3_publicKey = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_SysUpload3_xqbm = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_SysUpload3_xqName = new System.Windows.Forms.TextBox();
            this.checkBox_SysUpload3_CarInfo = new System.Windows.Forms.CheckBox();
            this.checkBox_SysUpload3_CarInOut = new System.Windows.Forms.CheckBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.label_SysSuccess3 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label_SysFail3 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload4 = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_SysUpload4_Url = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_SysUpload4_AppId = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox_SysUpload4_SecretKey = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_SysUpload4_UserName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_SysUpload4_PassWord = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.label_SysSuccess4 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label_SysFail4 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload5 = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox_SysUpload5_Url = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox_SysUpload5_terminCode = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_SysUpload5_parkCode = new System.Windows.Forms.TextBox();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.label28 = new System.Windows.Forms.Label();
            this.label_SysSuccess5 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_SysFail5 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload6 = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox_SysUpload6_Url = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox_SysUpload6_appKey = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox_SysUpload6_appSecret = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label_SysSuccess6 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label_SysFail6 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload7 = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox_SysUpload7_Url = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox_SysUpload7_IOTGateNo = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox_SysUpload7_RegionNo = new System.Windows.Forms.TextBox();
            this.radioButton_SysUpload7_RegionType1 = new System.Windows.Forms.RadioButton();
            this.radioButton_SysUpload7_RegionType2 = new System.Windows.Forms.RadioButton();
            this.label38 = new System.Windows.Forms.Label();
            this.label_SysSuccess7 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label_SysFail7 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload8 = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox_SysUpload8_serverIP = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.numeric_SysUpload8_serverPort = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox_SysUpload8_parkUUID = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label_SysSuccess8 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label_SysFail8 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload9 = new System.Windows.Forms.CheckBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox_SysUpload9_HttpUrl = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox_SysUpload9_User = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox_SysUpload9_Pwd = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBox_SysUpload9_CNumber = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label_SysSuccess9 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label_SysFail9 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload10 = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox_SysUpload10_HttpUrl = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox_SysUpload10_ParkID = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox_SysUpload10_ParkName = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label_SysSuccess10 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label_SysFail10 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload11 = new System.Windows.Forms.CheckBox();
            this.label56 = new System.Windows.Forms.Label();
            this.textBox_SysUpload11_IPAddress = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.numericox_SysUpload11_Port = new System.Windows.Forms.NumericUpDown();
            this.label58 = new System.Windows.Forms.Label();
            this.textBox_SysUpload11_Token = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label_SysSuccess11 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label_SysFail11 = new System.Windows.Forms.Label();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload12 = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.textBox_SysUpload12_IP = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.textBox_SysUpload12_Port = new System.Windows.Forms.NumericUpDown();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox_SysUpload12_ParkId = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.textBox_SysUpload12_AppId = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox_SysUpload12_Secret = new System.Windows.Forms.TextBox();
            this.linkLabel6 = new System.Windows.Forms.LinkLabel();
            this.label66 = new System.Windows.Forms.Label();
            this.label_SysSuccess12 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label_SysFail12 = new System.Windows.Forms.Label();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload13 = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.textBox_SysUpload13_IP = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.textBox_SysUpload13_ParkId = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label_SysSuccess13 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label_SysFail13 = new System.Windows.Forms.Label();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload14 = new System.Windows.Forms.CheckBox();
            this.label72 = new System.Windows.Forms.Label();
            this.textBox_SysUpload14_IP = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.numeric_SysUpload14_Port = new System.Windows.Forms.NumericUpDown();
            this.label74 = new System.Windows.Forms.Label();
            this.textBox_SysUpload14_ParkId = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.textBox_SysUpload14_UnionId = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.textBox_SysUpload14_UnionName = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.textBox_SysUpload14_ParkName = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.textBox_SysUpload14_sKey = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.textBox_SysUpload14_InCode = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.textBox_SysUpload14_OutCode = new System.Windows.Forms.TextBox();
            this.linkLabel7 = new System.Windows.Forms.LinkLabel();
            this.label81 = new System.Windows.Forms.Label();
            this.label_SysSuccess14 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label_SysFail14 = new System.Windows.Forms.Label();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload15 = new System.Windows.Forms.CheckBox();
            this.label83 = new System.Windows.Forms.Label();
            this.textBox_SysUpload15_HttpUrl = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.textBox_SysUpload15_AesKey = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.textBox_SysUpload15_ParkName = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.textBox_SysUpload15_longitude = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.textBox_SysUpload15_latitude = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.label_SysSuccess15 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label_SysFail15 = new System.Windows.Forms.Label();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload16 = new System.Windows.Forms.CheckBox();
            this.label90 = new System.Windows.Forms.Label();
            this.textBox_SysUpload16_HttpUrl = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.textBox_SysUpload16_Key = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.textBox_SysUpload16_AppId = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.textBox_SysUpload16_parkCode = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.textBox_SysUpload16_lng = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.textBox_SysUpload16_lat = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label_SysSuccess16 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label_SysFail16 = new System.Windows.Forms.Label();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload17 = new System.Windows.Forms.CheckBox();
            this.label98 = new System.Windows.Forms.Label();
            this.textBox_SysUpload17_HttpUrl = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.textBox_SysUpload17_compCode = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.textBox_SysUpload17_entranceNumber = new System.Windows.Forms.TextBox();
            this.linkLabel8 = new System.Windows.Forms.LinkLabel();
            this.label101 = new System.Windows.Forms.Label();
            this.label_SysSuccess17 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label_SysFail17 = new System.Windows.Forms.Label();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.checkBox_SysUpload18 = new System.Windows.Forms.CheckBox();
            this.label103 = new System.Windows.Forms.Label();
            this.textBox_SysUpload18_ip = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.textBox_SysUpload18_port = new System.Windows.Forms.NumericUpDown();
            this.label105 = new System.Windows.Forms.Label();
            this.label_SysSuccess18 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label_SysFail18 = new System.Windows.Forms.Label();
            this.btn_edit = new CCWin.SkinControl.SkinButton();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.btn_upload = new CCWin.SkinControl.SkinButton();
            this.btn_seeLog = new CCWin.SkinControl.SkinButton();
            this.btn_small = new CCWin.SkinControl.SkinButton();
            this.btn_exit = new CCWin.SkinControl.SkinButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.NotifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打开程序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出程序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_SysUpload1
            // 
            this.checkBox_SysUpload1.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload1.Name = "checkBox_SysUpload1";
            this.checkBox_SysUpload1.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload1.Text = "启用上传";
            this.tabPage1.Controls.Add(this.checkBox_SysUpload1);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.Text = "Url：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage1.Controls.Add(this.label1);
            // 
            // textBox_SysUpload1_Url
            // 
            this.textBox_SysUpload1_Url.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload1_Url.Name = "textBox_SysUpload1_Url";
            this.textBox_SysUpload1_Url.Size = new System.Drawing.Size(370, 23);
            this.tabPage1.Controls.Add(this.textBox_SysUpload1_Url);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.Text = "QYID：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage1.Controls.Add(this.label2);
            // 
            // textBox_SysUpload1_QYID
            // 
            this.textBox_SysUpload1_QYID.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload1_QYID.Name = "textBox_SysUpload1_QYID";
            this.textBox_SysUpload1_QYID.Size = new System.Drawing.Size(370, 23);
            this.tabPage1.Controls.Add(this.textBox_SysUpload1_QYID);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.Text = "QYName：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage1.Controls.Add(this.label3);
            // 
            // textBox_SysUpload1_QYName
            // 
            this.textBox_SysUpload1_QYName.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload1_QYName.Name = "textBox_SysUpload1_QYName";
            this.textBox_SysUpload1_QYName.Size = new System.Drawing.Size(370, 23);
            this.tabPage1.Controls.Add(this.textBox_SysUpload1_QYName);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(540, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 23);
            this.label4.Text = "成功：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage1.Controls.Add(this.label4);
            // 
            // label_SysSuccess1
            // 
            this.label_SysSuccess1.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess1.Name = "label_SysSuccess1";
            this.label_SysSuccess1.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess1.Text = "0";
            this.tabPage1.Controls.Add(this.label_SysSuccess1);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(540, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 23);
            this.label5.Text = "失败：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage1.Controls.Add(this.label5);
            // 
            // label_SysFail1
            // 
            this.label_SysFail1.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail1.Name = "label_SysFail1";
            this.label_SysFail1.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail1.Text = "0";
            this.tabPage1.Controls.Add(this.label_SysFail1);
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            // 
            // checkBox_SysUpload2
            // 
            this.checkBox_SysUpload2.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload2.Name = "checkBox_SysUpload2";
            this.checkBox_SysUpload2.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload2.Text = "启用上传";
            this.tabPage2.Controls.Add(this.checkBox_SysUpload2);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 23);
            this.label6.Text = "Url：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage2.Controls.Add(this.label6);
            // 
            // textBox_SysUpload2_Url
            // 
            this.textBox_SysUpload2_Url.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload2_Url.Name = "textBox_SysUpload2_Url";
            this.textBox_SysUpload2_Url.Size = new System.Drawing.Size(370, 23);
            this.tabPage2.Controls.Add(this.textBox_SysUpload2_Url);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 23);
            this.label7.Text = "Key：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage2.Controls.Add(this.label7);
            // 
            // textBox_SysUpload2_Key
            // 
            this.textBox_SysUpload2_Key.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload2_Key.Name = "textBox_SysUpload2_Key";
            this.textBox_SysUpload2_Key.Size = new System.Drawing.Size(370, 23);
            this.tabPage2.Controls.Add(this.textBox_SysUpload2_Key);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 23);
            this.label8.Text = "CName：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage2.Controls.Add(this.label8);
            // 
            // textBox_SysUpload2_CName
            // 
            this.textBox_SysUpload2_CName.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload2_CName.Name = "textBox_SysUpload2_CName";
            this.textBox_SysUpload2_CName.Size = new System.Drawing.Size(370, 23);
            this.tabPage2.Controls.Add(this.textBox_SysUpload2_CName);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(560, 14);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(110, 23);
            this.linkLabel1.Text = "不上传车牌设置";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.tabPage2.Controls.Add(this.linkLabel1);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(540, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 23);
            this.label9.Text = "成功：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage2.Controls.Add(this.label9);
            // 
            // label_SysSuccess2
            // 
            this.label_SysSuccess2.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess2.Name = "label_SysSuccess2";
            this.label_SysSuccess2.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess2.Text = "0";
            this.tabPage2.Controls.Add(this.label_SysSuccess2);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(540, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 23);
            this.label10.Text = "失败：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage2.Controls.Add(this.label10);
            // 
            // label_SysFail2
            // 
            this.label_SysFail2.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail2.Name = "label_SysFail2";
            this.label_SysFail2.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail2.Text = "0";
            this.tabPage2.Controls.Add(this.label_SysFail2);
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage2);
            // 
            // checkBox_SysUpload3
            // 
            this.checkBox_SysUpload3.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload3.Name = "checkBox_SysUpload3";
            this.checkBox_SysUpload3.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload3.Text = "启用上传";
            this.tabPage3.Controls.Add(this.checkBox_SysUpload3);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 23);
            this.label11.Text = "Url：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage3.Controls.Add(this.label11);
            // 
            // textBox_SysUpload3_Url
            // 
            this.textBox_SysUpload3_Url.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload3_Url.Name = "textBox_SysUpload3_Url";
            this.textBox_SysUpload3_Url.Size = new System.Drawing.Size(370, 23);
            this.tabPage3.Controls.Add(this.textBox_SysUpload3_Url);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(130, 23);
            this.label12.Text = "appKey：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage3.Controls.Add(this.label12);
            // 
            // textBox_SysUpload3_appKey
            // 
            this.textBox_SysUpload3_appKey.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload3_appKey.Name = "textBox_SysUpload3_appKey";
            this.textBox_SysUpload3_appKey.Size = new System.Drawing.Size(370, 23);
            this.tabPage3.Controls.Add(this.textBox_SysUpload3_appKey);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 107);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 23);
            this.label13.Text = "publicKey：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage3.Controls.Add(this.label13);
            // 
            // textBox_SysUpload3_publicKey
            // 
            this.textBox_SysUpload3_publicKey.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload3_publicKey.Name = "textBox_SysUpload3_publicKey";
            this.textBox_SysUpload3_publicKey.Size = new System.Drawing.Size(370, 23);
            this.tabPage3.Controls.Add(this.textBox_SysUpload3_publicKey);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 137);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 23);
            this.label14.Text = "xqbm：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage3.Controls.Add(this.label14);
            // 
            // textBox_SysUpload3_xqbm
            // 
            this.textBox_SysUpload3_xqbm.Location = new System.Drawing.Point(150, 134);
            this.textBox_SysUpload3_xqbm.Name = "textBox_SysUpload3_xqbm";
            this.textBox_SysUpload3_xqbm.Size = new System.Drawing.Size(370, 23);
            this.tabPage3.Controls.Add(this.textBox_SysUpload3_xqbm);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 167);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(130, 23);
            this.label15.Text = "xqName：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage3.Controls.Add(this.label15);
            // 
            // textBox_SysUpload3_xqName
            // 
            this.textBox_SysUpload3_xqName.Location = new System.Drawing.Point(150, 164);
            this.textBox_SysUpload3_xqName.Name = "textBox_SysUpload3_xqName";
            this.textBox_SysUpload3_xqName.Size = new System.Drawing.Size(370, 23);
            this.tabPage3.Controls.Add(this.textBox_SysUpload3_xqName);
            // 
            // checkBox_SysUpload3_CarInfo
            // 
            this.checkBox_SysUpload3_CarInfo.Location = new System.Drawing.Point(150, 194);
            this.checkBox_SysUpload3_CarInfo.Name = "checkBox_SysUpload3_CarInfo";
            this.checkBox_SysUpload3_CarInfo.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload3_CarInfo.Text = "上传车辆信息";
            this.tabPage3.Controls.Add(this.checkBox_SysUpload3_CarInfo);
            // 
            // checkBox_SysUpload3_CarInOut
            // 
            this.checkBox_SysUpload3_CarInOut.Location = new System.Drawing.Point(150, 224);
            this.checkBox_SysUpload3_CarInOut.Name = "checkBox_SysUpload3_CarInOut";
            this.checkBox_SysUpload3_CarInOut.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload3_CarInOut.Text = "上传进出记录";
            this.tabPage3.Controls.Add(this.checkBox_SysUpload3_CarInOut);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(560, 14);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(110, 23);
            this.linkLabel2.Text = "基础信息上传";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.tabPage3.Controls.Add(this.linkLabel2);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(540, 47);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 23);
            this.label16.Text = "成功：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage3.Controls.Add(this.label16);
            // 
            // label_SysSuccess3
            // 
            this.label_SysSuccess3.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess3.Name = "label_SysSuccess3";
            this.label_SysSuccess3.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess3.Text = "0";
            this.tabPage3.Controls.Add(this.label_SysSuccess3);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(540, 77);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 23);
            this.label17.Text = "失败：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage3.Controls.Add(this.label17);
            // 
            // label_SysFail3
            // 
            this.label_SysFail3.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail3.Name = "label_SysFail3";
            this.label_SysFail3.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail3.Text = "0";
            this.tabPage3.Controls.Add(this.label_SysFail3);
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage3);
            // 
            // checkBox_SysUpload4
            // 
            this.checkBox_SysUpload4.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload4.Name = "checkBox_SysUpload4";
            this.checkBox_SysUpload4.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload4.Text = "启用上传";
            this.tabPage4.Controls.Add(this.checkBox_SysUpload4);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 47);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(130, 23);
            this.label18.Text = "Url：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage4.Controls.Add(this.label18);
            // 
            // textBox_SysUpload4_Url
            // 
            this.textBox_SysUpload4_Url.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload4_Url.Name = "textBox_SysUpload4_Url";
            this.textBox_SysUpload4_Url.Size = new System.Drawing.Size(370, 23);
            this.tabPage4.Controls.Add(this.textBox_SysUpload4_Url);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 77);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(130, 23);
            this.label19.Text = "AppId：";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage4.Controls.Add(this.label19);
            // 
            // textBox_SysUpload4_AppId
            // 
            this.textBox_SysUpload4_AppId.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload4_AppId.Name = "textBox_SysUpload4_AppId";
            this.textBox_SysUpload4_AppId.Size = new System.Drawing.Size(370, 23);
            this.tabPage4.Controls.Add(this.textBox_SysUpload4_AppId);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 107);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(130, 23);
            this.label20.Text = "SecretKey：";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage4.Controls.Add(this.label20);
            // 
            // textBox_SysUpload4_SecretKey
            // 
            this.textBox_SysUpload4_SecretKey.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload4_SecretKey.Name = "textBox_SysUpload4_SecretKey";
            this.textBox_SysUpload4_SecretKey.Size = new System.Drawing.Size(370, 23);
            this.tabPage4.Controls.Add(this.textBox_SysUpload4_SecretKey);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 137);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(130, 23);
            this.label21.Text = "UserName：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage4.Controls.Add(this.label21);
            // 
            // textBox_SysUpload4_UserName
            // 
            this.textBox_SysUpload4_UserName.Location = new System.Drawing.Point(150, 134);
            this.textBox_SysUpload4_UserName.Name = "textBox_SysUpload4_UserName";
            this.textBox_SysUpload4_UserName.Size = new System.Drawing.Size(370, 23);
            this.tabPage4.Controls.Add(this.textBox_SysUpload4_UserName);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 167);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(130, 23);
            this.label22.Text = "PassWord：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage4.Controls.Add(this.label22);
            // 
            // textBox_SysUpload4_PassWord
            // 
            this.textBox_SysUpload4_PassWord.Location = new System.Drawing.Point(150, 164);
            this.textBox_SysUpload4_PassWord.Name = "textBox_SysUpload4_PassWord";
            this.textBox_SysUpload4_PassWord.Size = new System.Drawing.Size(370, 23);
            this.tabPage4.Controls.Add(this.textBox_SysUpload4_PassWord);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(150, 194);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 28);
            this.button1.Text = "获取Token";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            this.tabPage4.Controls.Add(this.button1);
            // 
            // linkLabel4
            // 
            this.linkLabel4.Location = new System.Drawing.Point(560, 14);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(110, 23);
            this.linkLabel4.Text = "基础信息上传";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            this.tabPage4.Controls.Add(this.linkLabel4);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(540, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 23);
            this.label23.Text = "成功：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage4.Controls.Add(this.label23);
            // 
            // label_SysSuccess4
            // 
            this.label_SysSuccess4.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess4.Name = "label_SysSuccess4";
            this.label_SysSuccess4.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess4.Text = "0";
            this.tabPage4.Controls.Add(this.label_SysSuccess4);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(540, 77);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 23);
            this.label24.Text = "失败：";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage4.Controls.Add(this.label24);
            // 
            // label_SysFail4
            // 
            this.label_SysFail4.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail4.Name = "label_SysFail4";
            this.label_SysFail4.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail4.Text = "0";
            this.tabPage4.Controls.Add(this.label_SysFail4);
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage4);
            // 
            // checkBox_SysUpload5
            // 
            this.checkBox_SysUpload5.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload5.Name = "checkBox_SysUpload5";
            this.checkBox_SysUpload5.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload5.Text = "启用上传";
            this.tabPage5.Controls.Add(this.checkBox_SysUpload5);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 47);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(130, 23);
            this.label25.Text = "Url：";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage5.Controls.Add(this.label25);
            // 
            // textBox_SysUpload5_Url
            // 
            this.textBox_SysUpload5_Url.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload5_Url.Name = "textBox_SysUpload5_Url";
            this.textBox_SysUpload5_Url.Size = new System.Drawing.Size(370, 23);
            this.tabPage5.Controls.Add(this.textBox_SysUpload5_Url);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 77);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(130, 23);
            this.label26.Text = "terminCode：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage5.Controls.Add(this.label26);
            // 
            // textBox_SysUpload5_terminCode
            // 
            this.textBox_SysUpload5_terminCode.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload5_terminCode.Name = "textBox_SysUpload5_terminCode";
            this.textBox_SysUpload5_terminCode.Size = new System.Drawing.Size(370, 23);
            this.tabPage5.Controls.Add(this.textBox_SysUpload5_terminCode);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 107);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(130, 23);
            this.label27.Text = "parkCode：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage5.Controls.Add(this.label27);
            // 
            // textBox_SysUpload5_parkCode
            // 
            this.textBox_SysUpload5_parkCode.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload5_parkCode.Name = "textBox_SysUpload5_parkCode";
            this.textBox_SysUpload5_parkCode.Size = new System.Drawing.Size(370, 23);
            this.tabPage5.Controls.Add(this.textBox_SysUpload5_parkCode);
            // 
            // linkLabel5
            // 
            this.linkLabel5.Location = new System.Drawing.Point(560, 14);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(110, 23);
            this.linkLabel5.Text = "基础信息上传";
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            this.tabPage5.Controls.Add(this.linkLabel5);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(540, 47);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(60, 23);
            this.label28.Text = "成功：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage5.Controls.Add(this.label28);
            // 
            // label_SysSuccess5
            // 
            this.label_SysSuccess5.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess5.Name = "label_SysSuccess5";
            this.label_SysSuccess5.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess5.Text = "0";
            this.tabPage5.Controls.Add(this.label_SysSuccess5);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(540, 77);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 23);
            this.label29.Text = "失败：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage5.Controls.Add(this.label29);
            // 
            // label_SysFail5
            // 
            this.label_SysFail5.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail5.Name = "label_SysFail5";
            this.label_SysFail5.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail5.Text = "0";
            this.tabPage5.Controls.Add(this.label_SysFail5);
            // 
            // tabPage5
            // 
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage5);
            // 
            // checkBox_SysUpload6
            // 
            this.checkBox_SysUpload6.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload6.Name = "checkBox_SysUpload6";
            this.checkBox_SysUpload6.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload6.Text = "启用上传";
            this.tabPage6.Controls.Add(this.checkBox_SysUpload6);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(10, 47);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(130, 23);
            this.label30.Text = "Url：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage6.Controls.Add(this.label30);
            // 
            // textBox_SysUpload6_Url
            // 
            this.textBox_SysUpload6_Url.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload6_Url.Name = "textBox_SysUpload6_Url";
            this.textBox_SysUpload6_Url.Size = new System.Drawing.Size(370, 23);
            this.tabPage6.Controls.Add(this.textBox_SysUpload6_Url);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(10, 77);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(130, 23);
            this.label31.Text = "appKey：";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage6.Controls.Add(this.label31);
            // 
            // textBox_SysUpload6_appKey
            // 
            this.textBox_SysUpload6_appKey.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload6_appKey.Name = "textBox_SysUpload6_appKey";
            this.textBox_SysUpload6_appKey.Size = new System.Drawing.Size(370, 23);
            this.tabPage6.Controls.Add(this.textBox_SysUpload6_appKey);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(10, 107);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(130, 23);
            this.label32.Text = "appSecret：";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage6.Controls.Add(this.label32);
            // 
            // textBox_SysUpload6_appSecret
            // 
            this.textBox_SysUpload6_appSecret.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload6_appSecret.Name = "textBox_SysUpload6_appSecret";
            this.textBox_SysUpload6_appSecret.Size = new System.Drawing.Size(370, 23);
            this.tabPage6.Controls.Add(this.textBox_SysUpload6_appSecret);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(540, 47);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 23);
            this.label33.Text = "成功：";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage6.Controls.Add(this.label33);
            // 
            // label_SysSuccess6
            // 
            this.label_SysSuccess6.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess6.Name = "label_SysSuccess6";
            this.label_SysSuccess6.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess6.Text = "0";
            this.tabPage6.Controls.Add(this.label_SysSuccess6);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(540, 77);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 23);
            this.label34.Text = "失败：";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage6.Controls.Add(this.label34);
            // 
            // label_SysFail6
            // 
            this.label_SysFail6.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail6.Name = "label_SysFail6";
            this.label_SysFail6.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail6.Text = "0";
            this.tabPage6.Controls.Add(this.label_SysFail6);
            // 
            // tabPage6
            // 
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage6);
            // 
            // checkBox_SysUpload7
            // 
            this.checkBox_SysUpload7.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload7.Name = "checkBox_SysUpload7";
            this.checkBox_SysUpload7.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload7.Text = "启用上传";
            this.tabPage7.Controls.Add(this.checkBox_SysUpload7);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 47);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(130, 23);
            this.label35.Text = "Url：";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage7.Controls.Add(this.label35);
            // 
            // textBox_SysUpload7_Url
            // 
            this.textBox_SysUpload7_Url.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload7_Url.Name = "textBox_SysUpload7_Url";
            this.textBox_SysUpload7_Url.Size = new System.Drawing.Size(370, 23);
            this.tabPage7.Controls.Add(this.textBox_SysUpload7_Url);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 77);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(130, 23);
            this.label36.Text = "IOTGateNo：";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage7.Controls.Add(this.label36);
            // 
            // textBox_SysUpload7_IOTGateNo
            // 
            this.textBox_SysUpload7_IOTGateNo.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload7_IOTGateNo.Name = "textBox_SysUpload7_IOTGateNo";
            this.textBox_SysUpload7_IOTGateNo.Size = new System.Drawing.Size(370, 23);
            this.tabPage7.Controls.Add(this.textBox_SysUpload7_IOTGateNo);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(10, 107);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(130, 23);
            this.label37.Text = "RegionNo：";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage7.Controls.Add(this.label37);
            // 
            // textBox_SysUpload7_RegionNo
            // 
            this.textBox_SysUpload7_RegionNo.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload7_RegionNo.Name = "textBox_SysUpload7_RegionNo";
            this.textBox_SysUpload7_RegionNo.Size = new System.Drawing.Size(370, 23);
            this.tabPage7.Controls.Add(this.textBox_SysUpload7_RegionNo);
            // 
            // radioButton_SysUpload7_RegionType1
            // 
            this.radioButton_SysUpload7_RegionType1.Location = new System.Drawing.Point(150, 134);
            this.radioButton_SysUpload7_RegionType1.Name = "radioButton_SysUpload7_RegionType1";
            this.radioButton_SysUpload7_RegionType1.Size = new System.Drawing.Size(200, 23);
            this.radioButton_SysUpload7_RegionType1.Text = "区域类型1";
            this.tabPage7.Controls.Add(this.radioButton_SysUpload7_RegionType1);
            // 
            // radioButton_SysUpload7_RegionType2
            // 
            this.radioButton_SysUpload7_RegionType2.Location = new System.Drawing.Point(150, 164);
            this.radioButton_SysUpload7_RegionType2.Name = "radioButton_SysUpload7_RegionType2";
            this.radioButton_SysUpload7_RegionType2.Size = new System.Drawing.Size(200, 23);
            this.radioButton_SysUpload7_RegionType2.Text = "区域类型2";
            this.tabPage7.Controls.Add(this.radioButton_SysUpload7_RegionType2);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(540, 47);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(60, 23);
            this.label38.Text = "成功：";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage7.Controls.Add(this.label38);
            // 
            // label_SysSuccess7
            // 
            this.label_SysSuccess7.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess7.Name = "label_SysSuccess7";
            this.label_SysSuccess7.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess7.Text = "0";
            this.tabPage7.Controls.Add(this.label_SysSuccess7);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(540, 77);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(60, 23);
            this.label39.Text = "失败：";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage7.Controls.Add(this.label39);
            // 
            // label_SysFail7
            // 
            this.label_SysFail7.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail7.Name = "label_SysFail7";
            this.label_SysFail7.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail7.Text = "0";
            this.tabPage7.Controls.Add(this.label_SysFail7);
            // 
            // tabPage7
            // 
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage7);
            // 
            // checkBox_SysUpload8
            // 
            this.checkBox_SysUpload8.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload8.Name = "checkBox_SysUpload8";
            this.checkBox_SysUpload8.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload8.Text = "启用上传";
            this.tabPage8.Controls.Add(this.checkBox_SysUpload8);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(10, 47);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(130, 23);
            this.label40.Text = "serverIP：";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage8.Controls.Add(this.label40);
            // 
            // textBox_SysUpload8_serverIP
            // 
            this.textBox_SysUpload8_serverIP.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload8_serverIP.Name = "textBox_SysUpload8_serverIP";
            this.textBox_SysUpload8_serverIP.Size = new System.Drawing.Size(370, 23);
            this.tabPage8.Controls.Add(this.textBox_SysUpload8_serverIP);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(10, 77);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(130, 23);
            this.label41.Text = "serverPort：";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage8.Controls.Add(this.label41);
            // 
            // numeric_SysUpload8_serverPort
            // 
            this.numeric_SysUpload8_serverPort.Location = new System.Drawing.Point(150, 74);
            this.numeric_SysUpload8_serverPort.Name = "numeric_SysUpload8_serverPort";
            this.numeric_SysUpload8_serverPort.Size = new System.Drawing.Size(120, 23);
            this.numeric_SysUpload8_serverPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.tabPage8.Controls.Add(this.numeric_SysUpload8_serverPort);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(10, 107);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(130, 23);
            this.label42.Text = "parkUUID：";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage8.Controls.Add(this.label42);
            // 
            // textBox_SysUpload8_parkUUID
            // 
            this.textBox_SysUpload8_parkUUID.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload8_parkUUID.Name = "textBox_SysUpload8_parkUUID";
            this.textBox_SysUpload8_parkUUID.Size = new System.Drawing.Size(370, 23);
            this.tabPage8.Controls.Add(this.textBox_SysUpload8_parkUUID);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(540, 47);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(60, 23);
            this.label43.Text = "成功：";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage8.Controls.Add(this.label43);
            // 
            // label_SysSuccess8
            // 
            this.label_SysSuccess8.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess8.Name = "label_SysSuccess8";
            this.label_SysSuccess8.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess8.Text = "0";
            this.tabPage8.Controls.Add(this.label_SysSuccess8);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(540, 77);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(60, 23);
            this.label44.Text = "失败：";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage8.Controls.Add(this.label44);
            // 
            // label_SysFail8
            // 
            this.label_SysFail8.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail8.Name = "label_SysFail8";
            this.label_SysFail8.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail8.Text = "0";
            this.tabPage8.Controls.Add(this.label_SysFail8);
            // 
            // tabPage8
            // 
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage8);
            // 
            // checkBox_SysUpload9
            // 
            this.checkBox_SysUpload9.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload9.Name = "checkBox_SysUpload9";
            this.checkBox_SysUpload9.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload9.Text = "启用上传";
            this.tabPage9.Controls.Add(this.checkBox_SysUpload9);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(10, 47);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(130, 23);
            this.label45.Text = "HttpUrl：";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage9.Controls.Add(this.label45);
            // 
            // textBox_SysUpload9_HttpUrl
            // 
            this.textBox_SysUpload9_HttpUrl.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload9_HttpUrl.Name = "textBox_SysUpload9_HttpUrl";
            this.textBox_SysUpload9_HttpUrl.Size = new System.Drawing.Size(370, 23);
            this.tabPage9.Controls.Add(this.textBox_SysUpload9_HttpUrl);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(10, 77);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(130, 23);
            this.label46.Text = "User：";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage9.Controls.Add(this.label46);
            // 
            // textBox_SysUpload9_User
            // 
            this.textBox_SysUpload9_User.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload9_User.Name = "textBox_SysUpload9_User";
            this.textBox_SysUpload9_User.Size = new System.Drawing.Size(370, 23);
            this.tabPage9.Controls.Add(this.textBox_SysUpload9_User);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(10, 107);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(130, 23);
            this.label47.Text = "Pwd：";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage9.Controls.Add(this.label47);
            // 
            // textBox_SysUpload9_Pwd
            // 
            this.textBox_SysUpload9_Pwd.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload9_Pwd.Name = "textBox_SysUpload9_Pwd";
            this.textBox_SysUpload9_Pwd.Size = new System.Drawing.Size(370, 23);
            this.tabPage9.Controls.Add(this.textBox_SysUpload9_Pwd);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(10, 137);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(130, 23);
            this.label48.Text = "CNumber：";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage9.Controls.Add(this.label48);
            // 
            // textBox_SysUpload9_CNumber
            // 
            this.textBox_SysUpload9_CNumber.Location = new System.Drawing.Point(150, 134);
            this.textBox_SysUpload9_CNumber.Name = "textBox_SysUpload9_CNumber";
            this.textBox_SysUpload9_CNumber.Size = new System.Drawing.Size(370, 23);
            this.tabPage9.Controls.Add(this.textBox_SysUpload9_CNumber);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(540, 47);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(60, 23);
            this.label49.Text = "成功：";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage9.Controls.Add(this.label49);
            // 
            // label_SysSuccess9
            // 
            this.label_SysSuccess9.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess9.Name = "label_SysSuccess9";
            this.label_SysSuccess9.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess9.Text = "0";
            this.tabPage9.Controls.Add(this.label_SysSuccess9);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(540, 77);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(60, 23);
            this.label50.Text = "失败：";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage9.Controls.Add(this.label50);
            // 
            // label_SysFail9
            // 
            this.label_SysFail9.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail9.Name = "label_SysFail9";
            this.label_SysFail9.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail9.Text = "0";
            this.tabPage9.Controls.Add(this.label_SysFail9);
            // 
            // tabPage9
            // 
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage9);
            // 
            // checkBox_SysUpload10
            // 
            this.checkBox_SysUpload10.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload10.Name = "checkBox_SysUpload10";
            this.checkBox_SysUpload10.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload10.Text = "启用上传";
            this.tabPage10.Controls.Add(this.checkBox_SysUpload10);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(10, 47);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(130, 23);
            this.label51.Text = "HttpUrl：";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage10.Controls.Add(this.label51);
            // 
            // textBox_SysUpload10_HttpUrl
            // 
            this.textBox_SysUpload10_HttpUrl.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload10_HttpUrl.Name = "textBox_SysUpload10_HttpUrl";
            this.textBox_SysUpload10_HttpUrl.Size = new System.Drawing.Size(370, 23);
            this.tabPage10.Controls.Add(this.textBox_SysUpload10_HttpUrl);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(10, 77);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(130, 23);
            this.label52.Text = "ParkID：";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage10.Controls.Add(this.label52);
            // 
            // textBox_SysUpload10_ParkID
            // 
            this.textBox_SysUpload10_ParkID.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload10_ParkID.Name = "textBox_SysUpload10_ParkID";
            this.textBox_SysUpload10_ParkID.Size = new System.Drawing.Size(370, 23);
            this.tabPage10.Controls.Add(this.textBox_SysUpload10_ParkID);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(10, 107);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(130, 23);
            this.label53.Text = "ParkName：";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage10.Controls.Add(this.label53);
            // 
            // textBox_SysUpload10_ParkName
            // 
            this.textBox_SysUpload10_ParkName.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload10_ParkName.Name = "textBox_SysUpload10_ParkName";
            this.textBox_SysUpload10_ParkName.Size = new System.Drawing.Size(370, 23);
            this.tabPage10.Controls.Add(this.textBox_SysUpload10_ParkName);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(540, 47);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(60, 23);
            this.label54.Text = "成功：";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage10.Controls.Add(this.label54);
            // 
            // label_SysSuccess10
            // 
            this.label_SysSuccess10.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess10.Name = "label_SysSuccess10";
            this.label_SysSuccess10.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess10.Text = "0";
            this.tabPage10.Controls.Add(this.label_SysSuccess10);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(540, 77);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(60, 23);
            this.label55.Text = "失败：";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage10.Controls.Add(this.label55);
            // 
            // label_SysFail10
            // 
            this.label_SysFail10.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail10.Name = "label_SysFail10";
            this.label_SysFail10.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail10.Text = "0";
            this.tabPage10.Controls.Add(this.label_SysFail10);
            // 
            // tabPage10
            // 
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage10);
            // 
            // checkBox_SysUpload11
            // 
            this.checkBox_SysUpload11.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload11.Name = "checkBox_SysUpload11";
            this.checkBox_SysUpload11.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload11.Text = "启用上传";
            this.tabPage11.Controls.Add(this.checkBox_SysUpload11);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(10, 47);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(130, 23);
            this.label56.Text = "IPAddress：";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage11.Controls.Add(this.label56);
            // 
            // textBox_SysUpload11_IPAddress
            // 
            this.textBox_SysUpload11_IPAddress.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload11_IPAddress.Name = "textBox_SysUpload11_IPAddress";
            this.textBox_SysUpload11_IPAddress.Size = new System.Drawing.Size(370, 23);
            this.tabPage11.Controls.Add(this.textBox_SysUpload11_IPAddress);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(10, 77);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(130, 23);
            this.label57.Text = "Port：";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage11.Controls.Add(this.label57);
            // 
            // numericox_SysUpload11_Port
            // 
            this.numericox_SysUpload11_Port.Location = new System.Drawing.Point(150, 74);
            this.numericox_SysUpload11_Port.Name = "numericox_SysUpload11_Port";
            this.numericox_SysUpload11_Port.Size = new System.Drawing.Size(120, 23);
            this.numericox_SysUpload11_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.tabPage11.Controls.Add(this.numericox_SysUpload11_Port);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(10, 107);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(130, 23);
            this.label58.Text = "Token：";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage11.Controls.Add(this.label58);
            // 
            // textBox_SysUpload11_Token
            // 
            this.textBox_SysUpload11_Token.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload11_Token.Name = "textBox_SysUpload11_Token";
            this.textBox_SysUpload11_Token.Size = new System.Drawing.Size(370, 23);
            this.tabPage11.Controls.Add(this.textBox_SysUpload11_Token);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(540, 47);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(60, 23);
            this.label59.Text = "成功：";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage11.Controls.Add(this.label59);
            // 
            // label_SysSuccess11
            // 
            this.label_SysSuccess11.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess11.Name = "label_SysSuccess11";
            this.label_SysSuccess11.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess11.Text = "0";
            this.tabPage11.Controls.Add(this.label_SysSuccess11);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(540, 77);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(60, 23);
            this.label60.Text = "失败：";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage11.Controls.Add(this.label60);
            // 
            // label_SysFail11
            // 
            this.label_SysFail11.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail11.Name = "label_SysFail11";
            this.label_SysFail11.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail11.Text = "0";
            this.tabPage11.Controls.Add(this.label_SysFail11);
            // 
            // tabPage11
            // 
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage11);
            // 
            // checkBox_SysUpload12
            // 
            this.checkBox_SysUpload12.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload12.Name = "checkBox_SysUpload12";
            this.checkBox_SysUpload12.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload12.Text = "启用上传";
            this.tabPage12.Controls.Add(this.checkBox_SysUpload12);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(10, 47);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(130, 23);
            this.label61.Text = "IP：";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage12.Controls.Add(this.label61);
            // 
            // textBox_SysUpload12_IP
            // 
            this.textBox_SysUpload12_IP.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload12_IP.Name = "textBox_SysUpload12_IP";
            this.textBox_SysUpload12_IP.Size = new System.Drawing.Size(370, 23);
            this.tabPage12.Controls.Add(this.textBox_SysUpload12_IP);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(10, 77);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(130, 23);
            this.label62.Text = "Port：";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage12.Controls.Add(this.label62);
            // 
            // textBox_SysUpload12_Port
            // 
            this.textBox_SysUpload12_Port.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload12_Port.Name = "textBox_SysUpload12_Port";
            this.textBox_SysUpload12_Port.Size = new System.Drawing.Size(120, 23);
            this.textBox_SysUpload12_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.tabPage12.Controls.Add(this.textBox_SysUpload12_Port);
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(10, 107);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(130, 23);
            this.label63.Text = "ParkId：";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage12.Controls.Add(this.label63);
            // 
            // textBox_SysUpload12_ParkId
            // 
            this.textBox_SysUpload12_ParkId.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload12_ParkId.Name = "textBox_SysUpload12_ParkId";
            this.textBox_SysUpload12_ParkId.Size = new System.Drawing.Size(370, 23);
            this.tabPage12.Controls.Add(this.textBox_SysUpload12_ParkId);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(10, 137);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(130, 23);
            this.label64.Text = "AppId：";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage12.Controls.Add(this.label64);
            // 
            // textBox_SysUpload12_AppId
            // 
            this.textBox_SysUpload12_AppId.Location = new System.Drawing.Point(150, 134);
            this.textBox_SysUpload12_AppId.Name = "textBox_SysUpload12_AppId";
            this.textBox_SysUpload12_AppId.Size = new System.Drawing.Size(370, 23);
            this.tabPage12.Controls.Add(this.textBox_SysUpload12_AppId);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(10, 167);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(130, 23);
            this.label65.Text = "Secret：";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage12.Controls.Add(this.label65);
            // 
            // textBox_SysUpload12_Secret
            // 
            this.textBox_SysUpload12_Secret.Location = new System.Drawing.Point(150, 164);
            this.textBox_SysUpload12_Secret.Name = "textBox_SysUpload12_Secret";
            this.textBox_SysUpload12_Secret.Size = new System.Drawing.Size(370, 23);
            this.tabPage12.Controls.Add(this.textBox_SysUpload12_Secret);
            // 
            // linkLabel6
            // 
            this.linkLabel6.Location = new System.Drawing.Point(560, 14);
            this.linkLabel6.Name = "linkLabel6";
            this.linkLabel6.Size = new System.Drawing.Size(110, 23);
            this.linkLabel6.Text = "基础信息上传";
            this.linkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            this.tabPage12.Controls.Add(this.linkLabel6);
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(540, 47);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(60, 23);
            this.label66.Text = "成功：";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage12.Controls.Add(this.label66);
            // 
            // label_SysSuccess12
            // 
            this.label_SysSuccess12.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess12.Name = "label_SysSuccess12";
            this.label_SysSuccess12.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess12.Text = "0";
            this.tabPage12.Controls.Add(this.label_SysSuccess12);
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(540, 77);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(60, 23);
            this.label67.Text = "失败：";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage12.Controls.Add(this.label67);
            // 
            // label_SysFail12
            // 
            this.label_SysFail12.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail12.Name = "label_SysFail12";
            this.label_SysFail12.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail12.Text = "0";
            this.tabPage12.Controls.Add(this.label_SysFail12);
            // 
            // tabPage12
            // 
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage12);
            // 
            // checkBox_SysUpload13
            // 
            this.checkBox_SysUpload13.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload13.Name = "checkBox_SysUpload13";
            this.checkBox_SysUpload13.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload13.Text = "启用上传";
            this.tabPage13.Controls.Add(this.checkBox_SysUpload13);
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(10, 47);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(130, 23);
            this.label68.Text = "IP：";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage13.Controls.Add(this.label68);
            // 
            // textBox_SysUpload13_IP
            // 
            this.textBox_SysUpload13_IP.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload13_IP.Name = "textBox_SysUpload13_IP";
            this.textBox_SysUpload13_IP.Size = new System.Drawing.Size(370, 23);
            this.tabPage13.Controls.Add(this.textBox_SysUpload13_IP);
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(10, 77);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(130, 23);
            this.label69.Text = "ParkId：";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage13.Controls.Add(this.label69);
            // 
            // textBox_SysUpload13_ParkId
            // 
            this.textBox_SysUpload13_ParkId.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload13_ParkId.Name = "textBox_SysUpload13_ParkId";
            this.textBox_SysUpload13_ParkId.Size = new System.Drawing.Size(370, 23);
            this.tabPage13.Controls.Add(this.textBox_SysUpload13_ParkId);
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(540, 47);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(60, 23);
            this.label70.Text = "成功：";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage13.Controls.Add(this.label70);
            // 
            // label_SysSuccess13
            // 
            this.label_SysSuccess13.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess13.Name = "label_SysSuccess13";
            this.label_SysSuccess13.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess13.Text = "0";
            this.tabPage13.Controls.Add(this.label_SysSuccess13);
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(540, 77);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(60, 23);
            this.label71.Text = "失败：";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage13.Controls.Add(this.label71);
            // 
            // label_SysFail13
            // 
            this.label_SysFail13.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail13.Name = "label_SysFail13";
            this.label_SysFail13.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail13.Text = "0";
            this.tabPage13.Controls.Add(this.label_SysFail13);
            // 
            // tabPage13
            // 
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage13);
            // 
            // checkBox_SysUpload14
            // 
            this.checkBox_SysUpload14.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload14.Name = "checkBox_SysUpload14";
            this.checkBox_SysUpload14.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload14.Text = "启用上传";
            this.tabPage14.Controls.Add(this.checkBox_SysUpload14);
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(10, 47);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(130, 23);
            this.label72.Text = "IP：";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label72);
            // 
            // textBox_SysUpload14_IP
            // 
            this.textBox_SysUpload14_IP.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload14_IP.Name = "textBox_SysUpload14_IP";
            this.textBox_SysUpload14_IP.Size = new System.Drawing.Size(370, 23);
            this.tabPage14.Controls.Add(this.textBox_SysUpload14_IP);
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(10, 77);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(130, 23);
            this.label73.Text = "Port：";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label73);
            // 
            // numeric_SysUpload14_Port
            // 
            this.numeric_SysUpload14_Port.Location = new System.Drawing.Point(150, 74);
            this.numeric_SysUpload14_Port.Name = "numeric_SysUpload14_Port";
            this.numeric_SysUpload14_Port.Size = new System.Drawing.Size(120, 23);
            this.numeric_SysUpload14_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.tabPage14.Controls.Add(this.numeric_SysUpload14_Port);
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(10, 107);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(130, 23);
            this.label74.Text = "ParkId：";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label74);
            // 
            // textBox_SysUpload14_ParkId
            // 
            this.textBox_SysUpload14_ParkId.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload14_ParkId.Name = "textBox_SysUpload14_ParkId";
            this.textBox_SysUpload14_ParkId.Size = new System.Drawing.Size(370, 23);
            this.tabPage14.Controls.Add(this.textBox_SysUpload14_ParkId);
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(10, 137);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(130, 23);
            this.label75.Text = "UnionId：";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label75);
            // 
            // textBox_SysUpload14_UnionId
            // 
            this.textBox_SysUpload14_UnionId.Location = new System.Drawing.Point(150, 134);
            this.textBox_SysUpload14_UnionId.Name = "textBox_SysUpload14_UnionId";
            this.textBox_SysUpload14_UnionId.Size = new System.Drawing.Size(370, 23);
            this.tabPage14.Controls.Add(this.textBox_SysUpload14_UnionId);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(10, 167);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(130, 23);
            this.label76.Text = "UnionName：";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label76);
            // 
            // textBox_SysUpload14_UnionName
            // 
            this.textBox_SysUpload14_UnionName.Location = new System.Drawing.Point(150, 164);
            this.textBox_SysUpload14_UnionName.Name = "textBox_SysUpload14_UnionName";
            this.textBox_SysUpload14_UnionName.Size = new System.Drawing.Size(370, 23);
            this.tabPage14.Controls.Add(this.textBox_SysUpload14_UnionName);
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(10, 197);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(130, 23);
            this.label77.Text = "ParkName：";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label77);
            // 
            // textBox_SysUpload14_ParkName
            // 
            this.textBox_SysUpload14_ParkName.Location = new System.Drawing.Point(150, 194);
            this.textBox_SysUpload14_ParkName.Name = "textBox_SysUpload14_ParkName";
            this.textBox_SysUpload14_ParkName.Size = new System.Drawing.Size(370, 23);
            this.tabPage14.Controls.Add(this.textBox_SysUpload14_ParkName);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(10, 227);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(130, 23);
            this.label78.Text = "sKey：";
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label78);
            // 
            // textBox_SysUpload14_sKey
            // 
            this.textBox_SysUpload14_sKey.Location = new System.Drawing.Point(150, 224);
            this.textBox_SysUpload14_sKey.Name = "textBox_SysUpload14_sKey";
            this.textBox_SysUpload14_sKey.Size = new System.Drawing.Size(370, 23);
            this.tabPage14.Controls.Add(this.textBox_SysUpload14_sKey);
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(10, 257);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(130, 23);
            this.label79.Text = "InCode：";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label79);
            // 
            // textBox_SysUpload14_InCode
            // 
            this.textBox_SysUpload14_InCode.Location = new System.Drawing.Point(150, 254);
            this.textBox_SysUpload14_InCode.Name = "textBox_SysUpload14_InCode";
            this.textBox_SysUpload14_InCode.Size = new System.Drawing.Size(370, 23);
            this.tabPage14.Controls.Add(this.textBox_SysUpload14_InCode);
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(10, 287);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(130, 23);
            this.label80.Text = "OutCode：";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label80);
            // 
            // textBox_SysUpload14_OutCode
            // 
            this.textBox_SysUpload14_OutCode.Location = new System.Drawing.Point(150, 284);
            this.textBox_SysUpload14_OutCode.Name = "textBox_SysUpload14_OutCode";
            this.textBox_SysUpload14_OutCode.Size = new System.Drawing.Size(370, 23);
            this.tabPage14.Controls.Add(this.textBox_SysUpload14_OutCode);
            // 
            // linkLabel7
            // 
            this.linkLabel7.Location = new System.Drawing.Point(560, 14);
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel7.Size = new System.Drawing.Size(110, 23);
            this.linkLabel7.Text = "基础信息上传";
            this.linkLabel7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel7_LinkClicked);
            this.tabPage14.Controls.Add(this.linkLabel7);
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(540, 47);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(60, 23);
            this.label81.Text = "成功：";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label81);
            // 
            // label_SysSuccess14
            // 
            this.label_SysSuccess14.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess14.Name = "label_SysSuccess14";
            this.label_SysSuccess14.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess14.Text = "0";
            this.tabPage14.Controls.Add(this.label_SysSuccess14);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(540, 77);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(60, 23);
            this.label82.Text = "失败：";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage14.Controls.Add(this.label82);
            // 
            // label_SysFail14
            // 
            this.label_SysFail14.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail14.Name = "label_SysFail14";
            this.label_SysFail14.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail14.Text = "0";
            this.tabPage14.Controls.Add(this.label_SysFail14);
            // 
            // tabPage14
            // 
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage14);
            // 
            // checkBox_SysUpload15
            // 
            this.checkBox_SysUpload15.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload15.Name = "checkBox_SysUpload15";
            this.checkBox_SysUpload15.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload15.Text = "启用上传";
            this.tabPage15.Controls.Add(this.checkBox_SysUpload15);
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(10, 47);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(130, 23);
            this.label83.Text = "HttpUrl：";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage15.Controls.Add(this.label83);
            // 
            // textBox_SysUpload15_HttpUrl
            // 
            this.textBox_SysUpload15_HttpUrl.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload15_HttpUrl.Name = "textBox_SysUpload15_HttpUrl";
            this.textBox_SysUpload15_HttpUrl.Size = new System.Drawing.Size(370, 23);
            this.tabPage15.Controls.Add(this.textBox_SysUpload15_HttpUrl);
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(10, 77);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(130, 23);
            this.label84.Text = "AesKey：";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage15.Controls.Add(this.label84);
            // 
            // textBox_SysUpload15_AesKey
            // 
            this.textBox_SysUpload15_AesKey.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload15_AesKey.Name = "textBox_SysUpload15_AesKey";
            this.textBox_SysUpload15_AesKey.Size = new System.Drawing.Size(370, 23);
            this.tabPage15.Controls.Add(this.textBox_SysUpload15_AesKey);
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(10, 107);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(130, 23);
            this.label85.Text = "ParkName：";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage15.Controls.Add(this.label85);
            // 
            // textBox_SysUpload15_ParkName
            // 
            this.textBox_SysUpload15_ParkName.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload15_ParkName.Name = "textBox_SysUpload15_ParkName";
            this.textBox_SysUpload15_ParkName.Size = new System.Drawing.Size(370, 23);
            this.tabPage15.Controls.Add(this.textBox_SysUpload15_ParkName);
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(10, 137);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(130, 23);
            this.label86.Text = "longitude：";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage15.Controls.Add(this.label86);
            // 
            // textBox_SysUpload15_longitude
            // 
            this.textBox_SysUpload15_longitude.Location = new System.Drawing.Point(150, 134);
            this.textBox_SysUpload15_longitude.Name = "textBox_SysUpload15_longitude";
            this.textBox_SysUpload15_longitude.Size = new System.Drawing.Size(370, 23);
            this.tabPage15.Controls.Add(this.textBox_SysUpload15_longitude);
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(10, 167);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(130, 23);
            this.label87.Text = "latitude：";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage15.Controls.Add(this.label87);
            // 
            // textBox_SysUpload15_latitude
            // 
            this.textBox_SysUpload15_latitude.Location = new System.Drawing.Point(150, 164);
            this.textBox_SysUpload15_latitude.Name = "textBox_SysUpload15_latitude";
            this.textBox_SysUpload15_latitude.Size = new System.Drawing.Size(370, 23);
            this.tabPage15.Controls.Add(this.textBox_SysUpload15_latitude);
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(540, 47);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(60, 23);
            this.label88.Text = "成功：";
            this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage15.Controls.Add(this.label88);
            // 
            // label_SysSuccess15
            // 
            this.label_SysSuccess15.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess15.Name = "label_SysSuccess15";
            this.label_SysSuccess15.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess15.Text = "0";
            this.tabPage15.Controls.Add(this.label_SysSuccess15);
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(540, 77);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(60, 23);
            this.label89.Text = "失败：";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage15.Controls.Add(this.label89);
            // 
            // label_SysFail15
            // 
            this.label_SysFail15.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail15.Name = "label_SysFail15";
            this.label_SysFail15.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail15.Text = "0";
            this.tabPage15.Controls.Add(this.label_SysFail15);
            // 
            // tabPage15
            // 
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage15);
            // 
            // checkBox_SysUpload16
            // 
            this.checkBox_SysUpload16.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload16.Name = "checkBox_SysUpload16";
            this.checkBox_SysUpload16.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload16.Text = "启用上传";
            this.tabPage16.Controls.Add(this.checkBox_SysUpload16);
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(10, 47);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(130, 23);
            this.label90.Text = "HttpUrl：";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage16.Controls.Add(this.label90);
            // 
            // textBox_SysUpload16_HttpUrl
            // 
            this.textBox_SysUpload16_HttpUrl.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload16_HttpUrl.Name = "textBox_SysUpload16_HttpUrl";
            this.textBox_SysUpload16_HttpUrl.Size = new System.Drawing.Size(370, 23);
            this.tabPage16.Controls.Add(this.textBox_SysUpload16_HttpUrl);
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(10, 77);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(130, 23);
            this.label91.Text = "Key：";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage16.Controls.Add(this.label91);
            // 
            // textBox_SysUpload16_Key
            // 
            this.textBox_SysUpload16_Key.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload16_Key.Name = "textBox_SysUpload16_Key";
            this.textBox_SysUpload16_Key.Size = new System.Drawing.Size(370, 23);
            this.tabPage16.Controls.Add(this.textBox_SysUpload16_Key);
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(10, 107);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(130, 23);
            this.label92.Text = "AppId：";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage16.Controls.Add(this.label92);
            // 
            // textBox_SysUpload16_AppId
            // 
            this.textBox_SysUpload16_AppId.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload16_AppId.Name = "textBox_SysUpload16_AppId";
            this.textBox_SysUpload16_AppId.Size = new System.Drawing.Size(370, 23);
            this.tabPage16.Controls.Add(this.textBox_SysUpload16_AppId);
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(10, 137);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(130, 23);
            this.label93.Text = "parkCode：";
            this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage16.Controls.Add(this.label93);
            // 
            // textBox_SysUpload16_parkCode
            // 
            this.textBox_SysUpload16_parkCode.Location = new System.Drawing.Point(150, 134);
            this.textBox_SysUpload16_parkCode.Name = "textBox_SysUpload16_parkCode";
            this.textBox_SysUpload16_parkCode.Size = new System.Drawing.Size(370, 23);
            this.tabPage16.Controls.Add(this.textBox_SysUpload16_parkCode);
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(10, 167);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(130, 23);
            this.label94.Text = "lng：";
            this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage16.Controls.Add(this.label94);
            // 
            // textBox_SysUpload16_lng
            // 
            this.textBox_SysUpload16_lng.Location = new System.Drawing.Point(150, 164);
            this.textBox_SysUpload16_lng.Name = "textBox_SysUpload16_lng";
            this.textBox_SysUpload16_lng.Size = new System.Drawing.Size(370, 23);
            this.tabPage16.Controls.Add(this.textBox_SysUpload16_lng);
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(10, 197);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(130, 23);
            this.label95.Text = "lat：";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage16.Controls.Add(this.label95);
            // 
            // textBox_SysUpload16_lat
            // 
            this.textBox_SysUpload16_lat.Location = new System.Drawing.Point(150, 194);
            this.textBox_SysUpload16_lat.Name = "textBox_SysUpload16_lat";
            this.textBox_SysUpload16_lat.Size = new System.Drawing.Size(370, 23);
            this.tabPage16.Controls.Add(this.textBox_SysUpload16_lat);
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(540, 47);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(60, 23);
            this.label96.Text = "成功：";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage16.Controls.Add(this.label96);
            // 
            // label_SysSuccess16
            // 
            this.label_SysSuccess16.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess16.Name = "label_SysSuccess16";
            this.label_SysSuccess16.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess16.Text = "0";
            this.tabPage16.Controls.Add(this.label_SysSuccess16);
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(540, 77);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(60, 23);
            this.label97.Text = "失败：";
            this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage16.Controls.Add(this.label97);
            // 
            // label_SysFail16
            // 
            this.label_SysFail16.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail16.Name = "label_SysFail16";
            this.label_SysFail16.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail16.Text = "0";
            this.tabPage16.Controls.Add(this.label_SysFail16);
            // 
            // tabPage16
            // 
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage16);
            // 
            // checkBox_SysUpload17
            // 
            this.checkBox_SysUpload17.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload17.Name = "checkBox_SysUpload17";
            this.checkBox_SysUpload17.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload17.Text = "启用上传";
            this.tabPage17.Controls.Add(this.checkBox_SysUpload17);
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(10, 47);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(130, 23);
            this.label98.Text = "HttpUrl：";
            this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage17.Controls.Add(this.label98);
            // 
            // textBox_SysUpload17_HttpUrl
            // 
            this.textBox_SysUpload17_HttpUrl.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload17_HttpUrl.Name = "textBox_SysUpload17_HttpUrl";
            this.textBox_SysUpload17_HttpUrl.Size = new System.Drawing.Size(370, 23);
            this.tabPage17.Controls.Add(this.textBox_SysUpload17_HttpUrl);
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(10, 77);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(130, 23);
            this.label99.Text = "compCode：";
            this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage17.Controls.Add(this.label99);
            // 
            // textBox_SysUpload17_compCode
            // 
            this.textBox_SysUpload17_compCode.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload17_compCode.Name = "textBox_SysUpload17_compCode";
            this.textBox_SysUpload17_compCode.Size = new System.Drawing.Size(370, 23);
            this.tabPage17.Controls.Add(this.textBox_SysUpload17_compCode);
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(10, 107);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(130, 23);
            this.label100.Text = "entranceNumber：";
            this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage17.Controls.Add(this.label100);
            // 
            // textBox_SysUpload17_entranceNumber
            // 
            this.textBox_SysUpload17_entranceNumber.Location = new System.Drawing.Point(150, 104);
            this.textBox_SysUpload17_entranceNumber.Name = "textBox_SysUpload17_entranceNumber";
            this.textBox_SysUpload17_entranceNumber.Size = new System.Drawing.Size(370, 23);
            this.tabPage17.Controls.Add(this.textBox_SysUpload17_entranceNumber);
            // 
            // linkLabel8
            // 
            this.linkLabel8.Location = new System.Drawing.Point(560, 14);
            this.linkLabel8.Name = "linkLabel8";
            this.linkLabel8.Size = new System.Drawing.Size(110, 23);
            this.linkLabel8.Text = "基础信息上传";
            this.linkLabel8.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel8_LinkClicked);
            this.tabPage17.Controls.Add(this.linkLabel8);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(540, 47);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(60, 23);
            this.label101.Text = "成功：";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage17.Controls.Add(this.label101);
            // 
            // label_SysSuccess17
            // 
            this.label_SysSuccess17.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess17.Name = "label_SysSuccess17";
            this.label_SysSuccess17.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess17.Text = "0";
            this.tabPage17.Controls.Add(this.label_SysSuccess17);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(540, 77);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(60, 23);
            this.label102.Text = "失败：";
            this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage17.Controls.Add(this.label102);
            // 
            // label_SysFail17
            // 
            this.label_SysFail17.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail17.Name = "label_SysFail17";
            this.label_SysFail17.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail17.Text = "0";
            this.tabPage17.Controls.Add(this.label_SysFail17);
            // 
            // tabPage17
            // 
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage17);
            // 
            // checkBox_SysUpload18
            // 
            this.checkBox_SysUpload18.Location = new System.Drawing.Point(150, 12);
            this.checkBox_SysUpload18.Name = "checkBox_SysUpload18";
            this.checkBox_SysUpload18.Size = new System.Drawing.Size(200, 23);
            this.checkBox_SysUpload18.Text = "启用上传";
            this.tabPage18.Controls.Add(this.checkBox_SysUpload18);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(10, 47);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(130, 23);
            this.label103.Text = "ip：";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage18.Controls.Add(this.label103);
            // 
            // textBox_SysUpload18_ip
            // 
            this.textBox_SysUpload18_ip.Location = new System.Drawing.Point(150, 44);
            this.textBox_SysUpload18_ip.Name = "textBox_SysUpload18_ip";
            this.textBox_SysUpload18_ip.Size = new System.Drawing.Size(370, 23);
            this.tabPage18.Controls.Add(this.textBox_SysUpload18_ip);
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(10, 77);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(130, 23);
            this.label104.Text = "port：";
            this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage18.Controls.Add(this.label104);
            // 
            // textBox_SysUpload18_port
            // 
            this.textBox_SysUpload18_port.Location = new System.Drawing.Point(150, 74);
            this.textBox_SysUpload18_port.Name = "textBox_SysUpload18_port";
            this.textBox_SysUpload18_port.Size = new System.Drawing.Size(120, 23);
            this.textBox_SysUpload18_port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.tabPage18.Controls.Add(this.textBox_SysUpload18_port);
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(540, 47);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(60, 23);
            this.label105.Text = "成功：";
            this.label105.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage18.Controls.Add(this.label105);
            // 
            // label_SysSuccess18
            // 
            this.label_SysSuccess18.Location = new System.Drawing.Point(600, 47);
            this.label_SysSuccess18.Name = "label_SysSuccess18";
            this.label_SysSuccess18.Size = new System.Drawing.Size(70, 23);
            this.label_SysSuccess18.Text = "0";
            this.tabPage18.Controls.Add(this.label_SysSuccess18);
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(540, 77);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(60, 23);
            this.label106.Text = "失败：";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPage18.Controls.Add(this.label106);
            // 
            // label_SysFail18
            // 
            this.label_SysFail18.Location = new System.Drawing.Point(600, 77);
            this.label_SysFail18.Name = "label_SysFail18";
            this.label_SysFail18.Size = new System.Drawing.Size(70, 23);
            this.label_SysFail18.Text = "0";
            this.tabPage18.Controls.Add(this.label_SysFail18);
            // 
            // tabPage18
            // 
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage18);
            // 
            // btn_edit
            // 
            this.btn_edit.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_edit.ForeColor = System.Drawing.Color.White;
            this.btn_edit.Location = new System.Drawing.Point(12, 550);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(90, 32);
            this.btn_edit.Text = "编辑";
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            this.Controls.Add(this.btn_edit);
            // 
            // btn_save
            // 
            this.btn_save.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Location = new System.Drawing.Point(112, 550);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 32);
            this.btn_save.Text = "保存";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            this.Controls.Add(this.btn_save);
            // 
            // btn_upload
            // 
            this.btn_upload.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_upload.ForeColor = System.Drawing.Color.White;
            this.btn_upload.Location = new System.Drawing.Point(212, 550);
            this.btn_upload.Name = "btn_upload";
            this.btn_upload.Size = new System.Drawing.Size(90, 32);
            this.btn_upload.Text = "开始上传";
            this.btn_upload.Click += new System.EventHandler(this.btn_upload_Click);
            this.Controls.Add(this.btn_upload);
            // 
            // btn_seeLog
            // 
            this.btn_seeLog.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_seeLog.ForeColor = System.Drawing.Color.White;
            this.btn_seeLog.Location = new System.Drawing.Point(312, 550);
            this.btn_seeLog.Name = "btn_seeLog";
            this.btn_seeLog.Size = new System.Drawing.Size(90, 32);
            this.btn_seeLog.Text = "查看日志";
            this.btn_seeLog.Click += new System.EventHandler(this.btn_seeLog_Click);
            this.Controls.Add(this.btn_seeLog);
            // 
            // btn_small
            // 
            this.btn_small.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_small.ForeColor = System.Drawing.Color.White;
            this.btn_small.Location = new System.Drawing.Point(412, 550);
            this.btn_small.Name = "btn_small";
            this.btn_small.Size = new System.Drawing.Size(90, 32);
            this.btn_small.Text = "最小化";
            this.btn_small.Click += new System.EventHandler(this.btn_small_Click);
            this.Controls.Add(this.btn_small);
            // 
            // btn_exit
            // 
            this.btn_exit.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_exit.ForeColor = System.Drawing.Color.White;
            this.btn_exit.Location = new System.Drawing.Point(512, 550);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(90, 32);
            this.btn_exit.Text = "退出";
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            this.Controls.Add(this.btn_exit);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(12, 520);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(200, 23);
            this.checkBox1.Text = "启动后自动上传";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.Controls.Add(this.checkBox1);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Location = new System.Drawing.Point(560, 524);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(120, 23);
            this.linkLabel3.Text = "数据库配置";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            this.Controls.Add(this.linkLabel3);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(690, 500);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // NotifyIcon1
            // 
            this.NotifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.NotifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.NotifyIcon1.Text = "数据上传中间件";
            this.NotifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开程序ToolStripMenuItem,
            this.退出程序ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // 打开程序ToolStripMenuItem
            // 
            this.打开程序ToolStripMenuItem.Name = "打开程序ToolStripMenuItem";
            this.打开程序ToolStripMenuItem.Text = "打开程序";
            this.打开程序ToolStripMenuItem.Click += new System.EventHandler(this.打开程序ToolStripMenuItem_Click);
            // 
            // 退出程序ToolStripMenuItem
            // 
            this.退出程序ToolStripMenuItem.Name = "退出程序ToolStripMenuItem";
            this.退出程序ToolStripMenuItem.Text = "退出程序";
            this.退出程序ToolStripMenuItem.Click += new System.EventHandler(this.退出程序ToolStripMenuItem_Click);
            // 
            // Form_Main
            // 
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ClientSize = new System.Drawing.Size(714, 595);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据上传中间件";
            this.TitleColor = System.Drawing.Color.White;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Main_FormClosed);
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox checkBox_SysUpload1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_SysUpload1_Url;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_SysUpload1_QYID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_SysUpload1_QYName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_SysSuccess1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_SysFail1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox checkBox_SysUpload2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_SysUpload2_Url;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_SysUpload2_Key;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_SysUpload2_CName;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_SysSuccess2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_SysFail2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox checkBox_SysUpload3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_SysUpload3_Url;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_SysUpload3_appKey;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_SysUpload3_publicKey;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_SysUpload3_xqbm;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_SysUpload3_xqName;
        private System.Windows.Forms.CheckBox checkBox_SysUpload3_CarInfo;
        private System.Windows.Forms.CheckBox checkBox_SysUpload3_CarInOut;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label_SysSuccess3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label_SysFail3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox checkBox_SysUpload4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox_SysUpload4_Url;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_SysUpload4_AppId;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_SysUpload4_SecretKey;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox_SysUpload4_UserName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_SysUpload4_PassWord;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label_SysSuccess4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label_SysFail4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.CheckBox checkBox_SysUpload5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox_SysUpload5_Url;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox_SysUpload5_terminCode;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox_SysUpload5_parkCode;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label_SysSuccess5;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label_SysFail5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.CheckBox checkBox_SysUpload6;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox_SysUpload6_Url;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox_SysUpload6_appKey;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBox_SysUpload6_appSecret;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label_SysSuccess6;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label_SysFail6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.CheckBox checkBox_SysUpload7;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox_SysUpload7_Url;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox_SysUpload7_IOTGateNo;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox_SysUpload7_RegionNo;
        private System.Windows.Forms.RadioButton radioButton_SysUpload7_RegionType1;
        private System.Windows.Forms.RadioButton radioButton_SysUpload7_RegionType2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label_SysSuccess7;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label_SysFail7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.CheckBox checkBox_SysUpload8;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBox_SysUpload8_serverIP;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.NumericUpDown numeric_SysUpload8_serverPort;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBox_SysUpload8_parkUUID;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label_SysSuccess8;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label_SysFail8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.CheckBox checkBox_SysUpload9;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox_SysUpload9_HttpUrl;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBox_SysUpload9_User;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBox_SysUpload9_Pwd;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox textBox_SysUpload9_CNumber;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label_SysSuccess9;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label_SysFail9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.CheckBox checkBox_SysUpload10;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox textBox_SysUpload10_HttpUrl;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox_SysUpload10_ParkID;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBox_SysUpload10_ParkName;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label_SysSuccess10;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label_SysFail10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.CheckBox checkBox_SysUpload11;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox textBox_SysUpload11_IPAddress;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.NumericUpDown numericox_SysUpload11_Port;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox textBox_SysUpload11_Token;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label_SysSuccess11;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label_SysFail11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.CheckBox checkBox_SysUpload12;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBox_SysUpload12_IP;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.NumericUpDown textBox_SysUpload12_Port;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox_SysUpload12_ParkId;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBox_SysUpload12_AppId;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox textBox_SysUpload12_Secret;
        private System.Windows.Forms.LinkLabel linkLabel6;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label_SysSuccess12;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label_SysFail12;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.CheckBox checkBox_SysUpload13;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox textBox_SysUpload13_IP;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox textBox_SysUpload13_ParkId;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label_SysSuccess13;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label_SysFail13;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.CheckBox checkBox_SysUpload14;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox textBox_SysUpload14_IP;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.NumericUpDown numeric_SysUpload14_Port;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox textBox_SysUpload14_ParkId;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox textBox_SysUpload14_UnionId;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox textBox_SysUpload14_UnionName;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox textBox_SysUpload14_ParkName;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox textBox_SysUpload14_sKey;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox textBox_SysUpload14_InCode;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox textBox_SysUpload14_OutCode;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label_SysSuccess14;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label_SysFail14;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.CheckBox checkBox_SysUpload15;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox textBox_SysUpload15_HttpUrl;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox textBox_SysUpload15_AesKey;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox textBox_SysUpload15_ParkName;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox textBox_SysUpload15_longitude;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox textBox_SysUpload15_latitude;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label_SysSuccess15;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label_SysFail15;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.CheckBox checkBox_SysUpload16;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox textBox_SysUpload16_HttpUrl;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.TextBox textBox_SysUpload16_Key;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.TextBox textBox_SysUpload16_AppId;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox textBox_SysUpload16_parkCode;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.TextBox textBox_SysUpload16_lng;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.TextBox textBox_SysUpload16_lat;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label_SysSuccess16;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label_SysFail16;
        private System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.CheckBox checkBox_SysUpload17;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.TextBox textBox_SysUpload17_HttpUrl;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox textBox_SysUpload17_compCode;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.TextBox textBox_SysUpload17_entranceNumber;
        private System.Windows.Forms.LinkLabel linkLabel8;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label_SysSuccess17;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label_SysFail17;
        private System.Windows.Forms.TabPage tabPage18;
        private System.Windows.Forms.CheckBox checkBox_SysUpload18;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox textBox_SysUpload18_ip;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.NumericUpDown textBox_SysUpload18_port;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label_SysSuccess18;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label_SysFail18;
        private CCWin.SkinControl.SkinButton btn_edit;
        private CCWin.SkinControl.SkinButton btn_save;
        private CCWin.SkinControl.SkinButton btn_upload;
        private CCWin.SkinControl.SkinButton btn_seeLog;
        private CCWin.SkinControl.SkinButton btn_small;
        private CCWin.SkinControl.SkinButton btn_exit;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon NotifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 打开程序ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出程序ToolStripMenuItem;
    }
}
