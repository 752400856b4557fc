/*
 * Sets up a window of settings tabs and three grids of lane rows. The constructor builds the
 * controls held in the fields below. Form_NetPay_Load then runs in a fixed order: it picks the
 * first server type, takes ten tab pages out of tabControl1, ticks two check boxes, puts tabPage19
 * into tabControl1, calls InitUI and runs the table loaders. A page is hidden by setting its
 * Parent to null, which removes it from the tab strip. Each grid loader queries V_Park_Control
 * through DBHelper on its own and shows any exception in a message box, so a failed query leaves
 * only its own grid empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Park_common.unit;
using DevExpress.XtraEditors;
using System.ServiceProcess;

namespace Park_manage.park.netPay
{
    public partial class Form_NetPay : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// The fields from here down hold the window's controls. Of these, the shown methods touch
        /// only some of the tab pages, tabControl1, comboBoxServerType, checkBox_upOldData,
        /// checkBox_P_AutoGetQrCode and gridControl2, gridControl3 and gridControl4.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        /// <summary>
        /// This is the host whose TabPages Form_NetPay_Load changes. A page whose Parent is null is
        /// not in this control's collection, so the user has no tab to open it.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Form_NetPay_Load never sets this page's Parent, so whatever holds it before Load still
        /// holds it after.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load. Its controls still exist and keep their
        /// values, but the user has no tab to reach them.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel_bottom;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private CCWin.SkinControl.SkinButton btn_save;
        private System.Windows.Forms.TextBox ParkNetPay_ServerIP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown ParkNetPay_ServerPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown DravaLor_Port;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox DravaLor_IPAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox DravaLor_ParkID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox DravaLor_SecretKey;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox DravaLor_ImgUrl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBox_DravaLorImg;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown prepayFreeTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ImgUrlKey;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox ImgUrlToken;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkBox_IsOpen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_IsOpenAutoPay;
        private System.Windows.Forms.CheckBox checkBox_IsOpenBarCode;
        private System.Windows.Forms.CheckBox checkBox_IsOpenQrCode;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.RadioButton radioButton3;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load, in the same block as tabPage2.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_PPYun_IsOpenAutoPay;
        private System.Windows.Forms.CheckBox checkBox_PPYun_IsOpenBarCode;
        private System.Windows.Forms.CheckBox checkBox_PPYun_IsOpenQrCode;
        private System.Windows.Forms.CheckBox checkBox_PPYun_IsOpen;
        private System.Windows.Forms.CheckBox checkBox_PPYunImg;
        private System.Windows.Forms.TextBox textBox_PPYun_AppSecret;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_PPYun_ParkID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown textBox_PPYun_Port;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox_PPYun_IPAddress;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox checkBox_PPYun_IsOpenVIPAutoPay;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.NumericUpDown textBox_BLYun_cport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_BLYun_cloud_addr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown textBox_BLYun_bport;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_BLYun_bolink_addr;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_BLYun_UnionID;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_BLYun_UnionSecret;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_BLYun_ParkID;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox_BLYun_ParkSecret;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_BLYun_IsOpenAutoPay;
        private System.Windows.Forms.CheckBox checkBox_BLYun_IsOpenBarCode;
        private System.Windows.Forms.CheckBox checkBox_BLYun_IsOpenQrCode;
        private System.Windows.Forms.CheckBox checkBox_BLYun_IsOpen;
        private System.Windows.Forms.CheckBox checkBox_BLYunImg;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox_ZongYun_isv_id;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox_ZongYun_isv_key;
        private System.Windows.Forms.TextBox textBox_ZongYun_parkID;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox checkBox_ZongYunImg;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBox_ZongYun_IsOpenAutoPay;
        private System.Windows.Forms.CheckBox checkBox_ZongYun_IsOpenBarCode;
        private System.Windows.Forms.CheckBox checkBox_ZongYun_IsOpenQrCode;
        private System.Windows.Forms.CheckBox checkBox_ZongYun_IsOpen;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.NumericUpDown textBox_prireLin_cport;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox_prireLin_IP;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBox_prireLin_IsOpenQrCode;
        private System.Windows.Forms.CheckBox checkBox_prireLin_IsOpen;
        private System.Windows.Forms.TextBox textBox_prireLin_userName;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBox_prireLin_APPID;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox textBox_prireLin_password;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox_prireLin_parkNumber;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox checkBox_PPYun_IsOpenDongQrCode;
        private System.Windows.Forms.CheckBox checkBox_BLYun_IsOpenDongQrCode;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBox_PPYun_QrCodeUrl;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox_PPYun_QrCodeSecret;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox checkBox_BLYun_IsOpenMonthCar;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox checkBox_TZHYun_IsOpenAutoPay;
        private System.Windows.Forms.CheckBox checkBox_TZHYun_IsOpenBarCode;
        private System.Windows.Forms.CheckBox checkBox_TZHYun_IsOpenQrCode;
        private System.Windows.Forms.CheckBox checkBox_TZHYun_IsOpen;
        private System.Windows.Forms.TextBox TZHYun_SecretKey;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox TZHYun_ParkNumber;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown TZHYun_Port;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox TZHYun_IPAddress;
        private System.Windows.Forms.Label label38;
        /// <summary>
        /// Form_NetPay_Load leaves this page's Parent unchanged.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TextBox ETC1_Key;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox ETC1_ParkNumber;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox ETC1_IPAddress;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox ETC1_integratorId;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox checkBox_ETC1_Open;
        private System.Windows.Forms.CheckBox checkBox_ETC1_UpImage;
        /// <summary>
        /// Form_NetPay_Load leaves this page's Parent unchanged.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox checkBox_ETC2_Open;
        private System.Windows.Forms.CheckBox checkBox_PPYun_IsOpenMonthCar;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load. It is the first page in the block of nine
        /// removals that follows the check box defaults.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TextBox JTCYun_ParkId;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox JTCYun_Pwd;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox JTCYun_UserName;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox JTCYun_UnionId;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown JTCYun_Port;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox JTCYun_IPAddress;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox JTCYun_Secret;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox checkBox_JTCYun_IsOpenMonthCar;
        private System.Windows.Forms.CheckBox checkBox_JTCYun_IsOpenDongQrCode;
        private System.Windows.Forms.CheckBox checkBox_JTCYun_IsOpenAutoPay;
        private System.Windows.Forms.CheckBox checkBox_JTCYun_IsOpenBarCode;
        private System.Windows.Forms.CheckBox checkBox_JTCYun_IsOpenQrCode;
        private System.Windows.Forms.CheckBox checkBox_JTCYun_IsOpen;
        private System.Windows.Forms.TextBox JTCYun_LoginSecret;
        private System.Windows.Forms.Label label50;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TextBox BSYun_ParkId;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox BSYun_Pwd;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox BSYun_UserName;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox BSYun_AppId;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.NumericUpDown BSYun_Port;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox BSYun_IPAddress;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox BSYun_Secret;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox checkBox_BSYun_IsOpenQrCode;
        private System.Windows.Forms.CheckBox checkBox_BSYun_IsOpen;
        private System.Windows.Forms.TextBox BSYun_Topic;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox BSYun_HttpUrl;
        private System.Windows.Forms.Label label59;
        /// <summary>
        /// Form_NetPay_Load leaves this page's Parent unchanged.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TextBox textBox_JaldeVia_HttpUrl;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpen;
        private System.Windows.Forms.TextBox textBox_JaldeVia_Password;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBox_JaldeVia_UserName;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.NumericUpDown numeric_JaldeVia_Port;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox_JaldeVia_IP;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBox_JaldeVia_ParkId;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.CheckBox checkBox_JaldeViaImg;
        private System.Windows.Forms.CheckBox checkBox_BSYun_IsOpenAutoPay;
        private System.Windows.Forms.CheckBox checkBox_BSYun_IsOpenBarCode;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load before any other page. This page holds
        /// gridControl2, which InitTable2 still fills even though its tab is gone.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBox_ETC3_Open;
        private CCWin.SkinControl.SkinButton skinButton1;
        /// <summary>
        /// InitTable2 binds this grid to the lane query result, or to null when that query throws.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private System.Windows.Forms.TextBox textBox_ETC3_sub_merchant_no;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBox_ETC3_AppId;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox textBox_ETC3_HttpUrl;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.CheckBox checkBox_BLYun_IsOpenETC;
        /// <summary>
        /// Form_NetPay_Load leaves this page's Parent unchanged.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TextBox textBox_ETC4_AppId;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBox_ETC4_Open;
        private CCWin.SkinControl.SkinButton skinButton2;
        /// <summary>
        /// InitTable3 binds this grid to lane rows carrying id, cName and third_str1.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private System.Windows.Forms.TextBox textBox_ETC4_PrivateKey;
        private System.Windows.Forms.Label label72;
        /// <summary>
        /// Form_NetPay_Load leaves this page's Parent unchanged.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.CheckBox checkBox_ETC5_Open;
        private System.Windows.Forms.TextBox textBox_ETC5_sub_merchant_no;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox textBox_ETC5_httpUrl;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox textBox_ETC5_appId;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.CheckBox checkBox_PASUpOtherData;
        private System.Windows.Forms.CheckBox checkBox_PASUpMonthData;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.CheckBox checkBox_BLYun_YuMing2;
        private System.Windows.Forms.CheckBox checkBox_BSYun_IsOpenDongQrCode;
        private System.Windows.Forms.CheckBox checkBox_P_AutoGetQrCode;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.LinkLabel linkLabel6;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpenDongQrCode;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpenAutoPay;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpenBarCode;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpenQrCode;
        private System.Windows.Forms.TextBox BSYun_ParkName;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private System.Windows.Forms.CheckBox checkBox_ETC1_NXOpen;
        /// <summary>
        /// Form_NetPay_Load leaves this page's Parent unchanged.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.TextBox textBox_ETC6_httpUrl;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBox_ETC6_Open;
        private CCWin.SkinControl.SkinButton skinButton3;
        /// <summary>
        /// InitTable4 binds this grid. It runs the same query text as gridControl3 but through its
        /// own call.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private System.Windows.Forms.TextBox textBox_ETC6_passWord;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox textBox_ETC6_userName;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox textBox_ETC6_appId;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.LinkLabel linkLabel8;
        private System.Windows.Forms.LinkLabel linkLabel10;
        /// <summary>
        /// Form_NetPay_Load leaves this page's Parent unchanged.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_checkOpenGate;
        private System.Windows.Forms.TextBox textBox_JaldeVia_HttpUrl_checkOpenGate;
        private System.Windows.Forms.Label label69;
        /// <summary>
        /// Removed from tabControl1 in Form_NetPay_Load, as the last of the ten removals.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage18;
        private System.Windows.Forms.TextBox textBox_rrybYun_pwd;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.CheckBox checkBox_rrybYun_IsOpen;
        private System.Windows.Forms.TextBox textBox_rrybYun_userName;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox textBox_rrybYun_parkId;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.NumericUpDown textBox_rrybYun_port;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox textBox_rrybYun_IP;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox textBox_rrybYun_serverOnlineUrl;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox textBox_rrybYun_parkName;
        private System.Windows.Forms.Label label86;
        /// <summary>
        /// Form_NetPay_Load ticks this box before InitUI runs.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_upOldData;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox ETC2_AppId;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox ETC2_HttpUrl;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.CheckBox checkBox_JaldeViaImgByThird;
        /// <summary>
        /// This is the only page that Form_NetPay_Load explicitly assigns to tabControl1, after all
        /// the removals.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage19;
        private System.Windows.Forms.CheckBox checkBox_upOldData2;
        private System.Windows.Forms.LinkLabel linkLabel9;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpenDongQrCode2;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpenAutoPay2;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpenBarCode2;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpenQrCode2;
        private System.Windows.Forms.LinkLabel linkLabel11;
        private System.Windows.Forms.CheckBox checkBox_PASUpMonthData2;
        private System.Windows.Forms.CheckBox checkBox_PASUpOtherData2;
        private System.Windows.Forms.CheckBox checkBox_JaldeViaImg2;
        private System.Windows.Forms.TextBox textBox_JaldeVia_ParkId2;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.TextBox textBox_JaldeVia_HttpUrl2;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_IsOpen2;
        private System.Windows.Forms.TextBox textBox_JaldeVia_Password2;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox textBox_JaldeVia_UserName2;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.NumericUpDown numeric_JaldeVia_Port2;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.TextBox textBox_JaldeVia_IP2;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.LinkLabel linkLabel12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.CheckBox checkBox_JaldeVia_OssOpen;
        private System.Windows.Forms.TextBox textBox_JaldeVia_Oss_endpoint;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.TextBox textBox_JaldeVia_Oss_bucketName;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.TextBox textBox_JaldeVia_Oss_accessKeySecret;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox textBox_JaldeVia_Oss_accessKeyId;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        /// <summary>
        /// Form_NetPay_Load selects index 0 in this box, so at least one item must be present when
        /// the form loads.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxServerType;
        private System.Windows.Forms.CheckBox checkBox_BLYun_SyncFalse;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before anything reads the control fields. Form_NetPay_Load
        /// dereferences many of them, and without this call it would fail with
        /// NullReferenceException.
        /// </summary>
        public Form_NetPay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load handler. The order matters here. The defaults for the combo box and the two check
        /// boxes are set before InitUI, so any value InitUI writes to those controls replaces them.
        /// The grids are filled last, after the tab layout is settled. All of this runs on the UI
        /// thread, so the window waits for each database query in turn.
        /// </summary>
        private void Form_NetPay_Load(object sender, EventArgs e)
        {
            // In WinForms, setting SelectedIndex to 0 on an empty ComboBox throws
            // ArgumentOutOfRangeException. Because the caller does not catch it, that exception
            // would stop the rest of Load, including the tab setup and the grid loading.
            comboBoxServerType.SelectedIndex = 0;

            // Setting Parent to null removes the page from tabControl1.TabPages. The page's
            // controls are not disposed by this, and InitTable2 still binds gridControl2 on this
            // page.
            tabPage13.Parent = null;

            // This is a default tick, placed before InitUI so that InitUI can still change it.
            checkBox_upOldData.Checked = true;

            // Same default pattern as checkBox_upOldData: the box is ticked here and InitUI may
            // still overwrite it.
            checkBox_P_AutoGetQrCode.Checked = true;

            // Together with tabPage13, these lines detach ten pages in all: 13, 10, 11, 4, 3, 2,
            // 5, 6, 7 and 18. Pages 1, 8, 9, 12, 14, 15, 16 and 17 are not touched here.
            tabPage10.Parent = null;
            tabPage11.Parent = null;
            tabPage4.Parent = null;
            tabPage3.Parent = null;
            tabPage2.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage7.Parent = null;
            tabPage18.Parent = null;
            // If tabPage19 is not already in tabControl1, setting Parent appends it after the
            // pages that are present. If it already is, its place stays the same.
            tabPage19.Parent = tabControl1;
            // InitUI runs only after the visible pages have been decided, so it sees the final tab
            // set.
            InitUI();
            // InitTable has an empty body, so this call has no effect.
            InitTable();
            // The three loaders run one after another. Each catches its own exception, so a
            // failing database produces up to three message boxes, one each from InitTable2,
            // InitTable3 and InitTable4, and the form still opens.
            InitTable2();
            InitTable3();
            InitTable4();
        }

        private void InitTable()
        {
        }
        /// <summary>
        /// Fills gridControl2 with the lanes whose cCameraState is below 3, ordered by cNumber,
        /// together with each lane's etc columns (address, port, mac, tx power, channel). If the
        /// query throws, the error is shown to the user and the grid is bound to null, so the window
        /// still opens with an empty grid.
        /// </summary>
        private void InitTable2()
        {
            // dd starts as null so that when the query throws, the binding below receives null
            // rather than data from a previous attempt.
            DataTable dd = null;
            try
            {
                // The query text is fixed and takes no parameters. The rows therefore depend only
                // on what V_Park_Control holds when the form loads.
                dd = DBHelper.ExecuteDataTable("select id,cName,cNumber,etcIP,etcPort,etcMac,etcTxPower,etcPLLChannelID from V_Park_Control where  cCameraState<3  order by cNumber");
            }
            catch (Exception ee) { MessageBox.Show(ee.Message); }
            // This line runs whether or not the query succeeded, since the catch block only shows
            // the message and then falls through.
            gridControl2.DataSource = dd;
        }
        /// <summary>
        /// Loads the same lanes as InitTable2, with the same filter (cCameraState below 3) and the
        /// same order by cNumber, but returns only id, cName and third_str1. The result goes to
        /// gridControl3. A thrown exception is shown to the user and leaves the grid bound to null.
        /// </summary>
        private void InitTable3()
        {
            // Starting at null means a failed query binds gridControl3 to null.
            DataTable dd = null;
            try
            {
                // The WHERE and ORDER BY match InitTable2 exactly, so gridControl3 lists the same
                // lanes in the same order as gridControl2, as long as the data does not change
                // between the two calls.
                dd = DBHelper.ExecuteDataTable("select id,cName,third_str1 from V_Park_Control where  cCameraState<3  order by cNumber");
            }
            catch (Exception ee) { MessageBox.Show(ee.Message); }
            // This assignment runs after both a successful query and a caught exception.
            gridControl3.DataSource = dd;
        }
        /// <summary>
        /// Runs the same query as InitTable3 in a separate call and binds the result to
        /// gridControl4. Because the two grids are filled independently, a failure here empties
        /// only gridControl4.
        /// </summary>
        private void InitTable4()
        {
            // Starting at null means a failed query binds gridControl4 to null.
            DataTable dd = null;
            try
            {
                // The query text is duplicated from InitTable3. Changing one copy does not change
                // the other, so the two grids can drift apart.
                dd = DBHelper.ExecuteDataTable("select id,cName,third_str1 from V_Park_Control where  cCameraState<3  order by cNumber");
            }
            catch (Exception ee) { MessageBox.Show(ee.Message); }
            // gridControl4 receives the result of its own query call, or null when that call
            // threw.
            gridControl4.DataSource = dd;
        }
    }
}
