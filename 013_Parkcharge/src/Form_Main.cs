/*
 * Hosts the window of a parking-charge desktop program. Its user constructor records the signed-in
 * user and makes the window borderless and maximized. It then wires the top-bar buttons and checks
 * for Config.ini in the startup folder; if the file is there, it extends PATH with a bundled SDK
 * folder, loads the configuration, applies the date format, shows the logo and, if configured,
 * enters full screen. Many public static delegates and events let other code push camera results,
 * gate states and UI refreshes into this window without holding an instance. Instance and static
 * fields keep camera-library callback delegates alive. GetCPUID builds a short machine identifier
 * from WMI data. Full-screen switching always goes through SetFormFullScreen, which keeps
 * m_IsFullScreen and the button caption in step.
 */
using CCWin;
using EncryDogUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_cameraSDK;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GallaRo;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity;
using Park_common.unit;
using Park_LargeBtn;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        #region 成员变量

        #region 基本信息
        //窗体状态
        public static DFormSetAppState onFormSetAppState;

        //接收串口信号
        private DMyReceiveGate onMyReceiveGate;

        //初始化卡片树
        private DInitTree onInitTree;

        //线程1
        private Thread Thread1;

        //显示图片
        public static DShowImg onShowImg;

        //成员变量
        public static DShowGateStateForm onShowGateStateForm;

        //成员变量
        private static DShowGateState onShowGateState;

        //监测串口命令信息
        public static DReceiveSerialPort onReceiveSerialPort;

        //主页面-> 滞留车辆列表
        public static DForm_OverTimePlateListByMain onOverTimePlateListByMain;

        private static DForm_OverTimePlateList onOverTimePlateList;

        //临时抓图
        public static DICECapture onICECapture;

        //自定义UI
        private DInOutParkUI onInOutParkUI;
        private DOpenInParkForm onOpenInParkForm;
        private DOpenOutParkForm onOpenOutParkForm;
        private DOpenOutParkForm2 onOpenOutParkForm2;
        public static DOpenOutParkByPay onOpenOutParkByPay;

        //手工触发
        public static DReceivePlate onReceivePlate;

        //重新连接相机
        public static DReconnectionCamera onReconnectionCamera;

        public static DConnectionCamera onConnectionCamera;

        //自定义UI（宽屏）
        public static DInOutParkUI_Public onInOutParkUI_Public;

        //更新msgCode
        public static DRefreshSit onRefreshSit;

        //UI线程
        public static DRefreshSitInvoke onRefreshSitInvoke;

        //静态方法 外部可访问/设置
        public static MsgCodeEventHandler MsgCodeEvent;

        //添加管理员密码
        public static DInitUser onInitUser;

        //接收不停车支付云推送信息
        public static DReceiveInPayCharge onReceiveInPayCharge;

        //接收离线相机AES解密密码
        public static DCameraEncryption onCameraEncryption;

        //显示卡片信息
        public static MyDCardMsg onMyCardMsg;

        /// <summary>
        /// 自动出入场控制
        /// </summary>
        public static DAutoInOutPark onAutoInOutPark;


        //是否收到入场或出场信息？/是否需要在界面期间刷新图片
        public static DFormReceiveInOrOutPark onFormReceiveInOrOutPark;
        public static DrefreshImgAndVNumber onrefreshImgAndVNumber;
        #endregion

        /// <summary>
        /// Set only when full screen is enabled at startup. It captures MaximumSize.Height while
        /// MaximumSize still equals the primary screen's work area, before SetFormFullScreen(true)
        /// widens MaximumSize to the whole screen, so it holds the height without the taskbar area.
        /// </summary>
        private int oldheight;

        /// <summary>
        /// 窗体关闭定时器
        /// </summary>
        public static event DClosePayForm onClosePayForm;
        #endregion

        private static event DSetAppState onSetAppState;

        /// <summary>
        /// Builds only the designer controls. It does not set the user, read Config.ini, extend
        /// PATH or attach the button handlers, so a window made this way has no configuration
        /// loaded and its top-bar buttons do nothing.
        /// </summary>
        public Form_Main()
        {
            InitializeComponent();            
        }
        public Form_Main(User u)
        {            
            InitializeComponent();

            // The user is stored through the class name, so it is shared static state that other
            // code can read without a Form_Main reference. The login time is stamped when the
            // window is built, and a null u makes the next line throw a NullReferenceException.
            Form_Main.user = u;
            Form_Main.user.loginTime = DateTime.Now;

            this.FormBorderStyle = FormBorderStyle.None;
            // Capping MaximumSize at the primary screen's work area makes the maximized borderless
            // window stop short of the taskbar. The cap always uses the primary screen, even when
            // the window later opens on another monitor.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            this.WindowState = FormWindowState.Maximized;
            
            // These handlers are attached before the configuration check, so they are wired
            // whether or not Config.ini exists.
            myLargeBtn_exit.BtnClick += new MyLargeBtn.MyDelegate(myLargeBtn_exit_BtnClick);
            myLargeBtn_min.BtnClick += new MyLargeBtn.MyDelegate(myLargeBtn_min_BtnClick);
            myLargeBtn_about.BtnClick += new MyLargeBtn.MyDelegate(myLargeBtn_about_BtnClick);
            myLargeBtnVersion.BtnClick += new MyLargeBtn.MyDelegate(myLargeBtnVersion_BtnClick);
            myLargeBtn_login.BtnClick += new MyLargeBtn.MyDelegate(myLargeBtn_login_BtnClick);
            BtnServerStatus.BtnClick += new MyLargeBtn.MyDelegate(BtnServerStatus_BtnClick);
            // Routes the tree-initialisation delegate to InitTree so that other code can trigger
            // it by invoking onInitTree rather than calling the method directly.
            onInitTree += new DInitTree(InitTree);
            // Initial caption for the not-full-screen state; SetFormFullScreen switches it between
            // this text and the cancel text.
            btnFullScreen.BtnTitle = "设置全屏";
            IniFiles i = new IniFiles(System.Windows.Forms.Application.StartupPath + @"\Config.ini");
            // Everything that depends on configuration runs only when Config.ini exists in the
            // startup folder; otherwise ParkConfig is never initialised by this constructor.
            if (i != null && i.ExistINIFile())
            {
                // The SDK\ZSC3 folder must be on PATH before any native library in it is loaded,
                // because Windows searches PATH when resolving DLLs. Doing this first, ahead of
                // ParkConfig.Init, keeps later camera setup from failing to find those DLLs.
                string[] Paths = new string[] { Application.StartupPath + @"\SDK\ZSC3" };
                AddEnvironmentPaths(Paths);
                // Must run before the ParkConfig.ParkLogoImgUrl and ParkConfig.ParkFullOpen reads
                // below, which depend on the values it loads from the INI file.
                ParkConfig.Init(i);
                Park_common.unit.DateUtil.SetDateTimeFormat();
                // The logo is loaded only when the configured file exists, so a missing path
                // leaves the designer image unchanged instead of throwing. Image.FromFile keeps
                // the file locked for as long as the image is in use.
                if (System.IO.File.Exists(ParkConfig.ParkLogoImgUrl))
                {
                    this.pictureBox_logo.Image = Image.FromFile(ParkConfig.ParkLogoImgUrl);
                }
                
                //全屏
                if (ParkConfig.ParkFullOpen == 1)
                {
                    btnFullScreen.BtnClick += new MyLargeBtn.MyDelegate(btnFullScreen_Click);
                    this.WindowState = FormWindowState.Maximized;
                    oldheight = MaximumSize.Height;
                    // Called from the constructor, so SetFormFullScreen reads this.Handle before
                    // the form is shown, which forces the window handle to be created at this
                    // point.
                    SetFormFullScreen(true);
                }
                else
                {
                    this.btnFullScreen.Visible = false;
                }
            }
            else
            {
                // Without Config.ini, the user is told the expected path and an exit is requested.
                // All configuration-dependent setup above is skipped.
                MessageBox.Show("配置文件未找到：" + Application.StartupPath + @"\Config.ini", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                System.Windows.Forms.Application.Exit();
            }
        }


        /// <summary>
        /// Appends the given folders after the existing PATH, joined with the platform separator,
        /// and changes only this process's environment. For example, PATH "C:\Windows" plus
        /// {"D:\App\SDK\ZSC3"} becomes "C:\Windows;D:\App\SDK\ZSC3". Because the folders go at the
        /// end, a same-named DLL found earlier on PATH wins. No duplicate check is made, so a
        /// second call appends the folders again.
        /// </summary>
        private static void AddEnvironmentPaths(IEnumerable<string> paths)
        {
            // A missing PATH variable is treated as an empty string. In that case the joined
            // result starts with a separator, for example ";D:\App\SDK\ZSC3".
            var path = new[] { Environment.GetEnvironmentVariable("PATH") ?? string.Empty };

            string newPath = string.Join(Path.PathSeparator.ToString(), path.Concat(paths));

            Environment.SetEnvironmentVariable("PATH", newPath);
        }

        #region 获取CPU信息
        /// <summary>
        /// Despite its name, this combines the serial number of the first physical-media instance
        /// with the UUID of every computer-system-product instance. It then normalises the text and
        /// cuts it to at most 20 characters.
        /// </summary>
        public static string GetCPUID()
        {
            //1
            ManagementClass mc = new ManagementClass("Win32_PhysicalMedia");
            ManagementObjectCollection moc = mc.GetInstances();
            // Starts as null. If no media instance exists it stays null, and the string += below
            // treats null as empty. If neither query returns anything, strid is still null when
            // Trim runs.
            string strid = null;
            foreach (ManagementObject mo in moc)
            {
                // Only the first instance is read because of the break. A null SerialNumber value
                // makes this line throw, since ToString is called on it directly.
                strid = mo.Properties["SerialNumber"].Value.ToString();
                break;
            }
            //2
            {
                SelectQuery query = new SelectQuery("select * from Win32_ComputerSystemProduct");
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
                {
                    using (ManagementObjectCollection information = searcher.Get())
                    {
                        foreach (ManagementBaseObject obj in information)
                        {
                            using (obj)
                            {
                                // Every UUID is appended straight after the serial with no
                                // separator, so the boundary between the two parts is lost.
                                strid += obj["UUID"].ToString();
                            }
                        }
                    }
                }
            }
            // Trims the text, removes spaces, hyphens, underscores and every '0' character, then
            // adds the "CUID" prefix. For example, serial " AB-12 " plus UUID "4C4C-0000-10" gives
            // " AB-12 4C4C-0000-10", which becomes "AB124C4C000010" after the removals,
            // "AB124C4C1" without the zeros, and "CUIDAB124C4C1" with the prefix.
            strid = "CUID" + strid.Trim().Replace(" ", "").Replace("-", "").Replace("_", "").Replace("0", "");
            // The 20-character cap includes the 4-character prefix, so at most 16 hardware
            // characters survive. Two machines whose data differs only after that point get the
            // same identifier.
            if (strid.Length > 20)
            {
                strid = strid.Substring(0, 20);
            }
            return strid;
        }

        #endregion
        public static string KeyPath;
        public static string createDBTime;//数据库创建时间
        private UpdatePlateInfo updatePlateInfo;
        private Park_charge.loading.cameraLoading loading;

        /// <summary>
        /// When ParkExitPwdOpen is 1, the toggle happens only if CheckPwd accepts the configured
        /// exit password. For any other value the toggle is always allowed.
        /// </summary>
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            bool isAllow = true;
            if (ParkConfig.ParkExitPwdOpen == 1)
            {
                isAllow = CheckPwd(ParkConfig.ParkExitPwd);
            }

            if (isAllow)
            {
                // Flips the flag and applies it. SetFormFullScreen writes m_IsFullScreen again, so
                // the flag and the window state cannot drift apart.
                m_IsFullScreen = !m_IsFullScreen;
                SetFormFullScreen(m_IsFullScreen);
            }
        }

        /// <summary>
        /// Entering full screen widens MaximumSize to the full bounds of the monitor the window is
        /// on, not its work area, so the maximized window can cover the taskbar. FullUtil then
        /// applies the full-screen mode. Leaving full screen changes only the flag, FullUtil and
        /// the caption, and leaves MaximumSize at the screen bounds.
        /// </summary>
        private void SetFormFullScreen(bool flag)
        {
            if (flag)
            {
                // Reading Handle creates the native window if it does not exist yet, which is
                // needed when this runs from the constructor.
                IntPtr handle = this.Handle;
                Screen currentScreen = Screen.FromHandle(handle);
                this.MaximumSize = new System.Drawing.Size(currentScreen.Bounds.Width, currentScreen.Bounds.Height);

                this.WindowState = FormWindowState.Maximized;
                m_IsFullScreen = true;
                FullUtil.SetFormFullScreen(m_IsFullScreen);
                btnFullScreen.BtnTitle = "取消全屏";
            }
            else
            {
                m_IsFullScreen = false;
                FullUtil.SetFormFullScreen(m_IsFullScreen);
                btnFullScreen.BtnTitle = "设置全屏";
            }
        }

        #region 对于异步显示图片的方法
        private KeyboardHook k_hook = new KeyboardHook();
        private KeyEventHandler myKeyEventHandeler = null;
        /// <summary>
        /// Current full-screen state. It is changed only by SetFormFullScreen and by the toggle in
        /// btnFullScreen_Click.
        /// </summary>
        private bool m_IsFullScreen = false;
        private bool isInited = false;
        private bool isQYNetSDK2 = false;

        /// <summary>
        /// 进度条数值
        /// </summary>
        private int progressCount = 0;
        #endregion

        /// <summary>
        /// Maps an integer key to a native window handle. An IntPtr is only a raw handle, so an
        /// entry stays valid only as long as the window it refers to does.
        /// </summary>
        private Dictionary<int, IntPtr> Panels = new Dictionary<int, IntPtr>();
        private bool isFirst = true;

        /// <summary>
        /// When a delegate instance is handed to unmanaged camera code, it must stay referenced for
        /// as long as that code may call it; otherwise the garbage collector can reclaim it. Fields
        /// like these hold that reference for the lifetime of the form.
        /// </summary>
        private Park_cameraSDK.CaltaVik.VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK m_PlateResultCB = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK.VZLPRC_FIND_DEVICE_CALLBACK_EX find_DeviceCB = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK.VZDEV_SERIAL_RECV_DATA_CALLBACK serial_recv_ = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK.VZLPRC_GPIO_RECV_CALLBACK io_revc = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK.VZLPRC_COMMON_NOTIFY_CALLBACK zs_net_callback = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_COMMON_RESULT_CALLBACK m_PlateResultCB_C3 = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZLPRC_FIND_DEVICE_CALLBACK_EX find_DeviceCB_C3 = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZDEV_SERIAL_RECV_DATA_CALLBACK serial_recv__C3 = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZLPRC_GPIO_RECV_CALLBACK io_revc_C3 = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZLPRC_COMMON_NOTIFY_CALLBACK zs_net_callback_C3 = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK_SJ.VzLPRRecvImageCallback m_PlateResultCB_SJ = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK_SJ.VzLPRCommonNotifyCallback zs_net_callback_SJ = null;
        private Park_cameraSDK.CaltaVik.VzClientSDK_SJ.VzLPRRecvSerialCallback serial_recv__SJ = null;

        /// <summary>
        /// These SDK structures start zero-initialised through default and are filled in later; as
        /// value-type fields, each form instance has its own copy.
        /// </summary>
        private ICE_OSDAttr_S osdInfo = default(ICE_OSDAttr_S);
        private ICE_VDC_PICTRUE_INFO_S vdcInfo = default(ICE_VDC_PICTRUE_INFO_S);
        private ICE_VBR_RESULT_S vbrResult = default(ICE_VBR_RESULT_S);

        /// <summary>
        /// 相机成功回调
        /// </summary>
        private DCameraSuccess onCameraSuccess;

        /// <summary>
        /// 相机回调
        /// </summary>
        private VzClientSDKPlateInfo onVzClientSDKPlateInfo;

        /// <summary>
        /// 相机回调
        /// </summary>
        private VzClientSDKPlateInfo_C3 onVzClientSDKPlateInfo_C3;

        //相机回调
        private VzClientSDKPlateInfo_SJ onVzClientSDKPlateInfo_SJ;

        //相机回调
        private static ipcsdk.ICE_IPCSDK_OnPlate onPlate;

        //相机回调
        private static ipcsdk.ICE_IPCSDK_OnSerialPort onSerialPort;

        //相机回调
        private static ipcsdk.ICE_IPCSDK_OnPastPlate onPastPlate;

        //相机回调
        private static ipcsdk.ICE_IPCSDK_OnIOEvent onIOEvent;

        //成员变量
        private static QYNetSDK.T_Subtitle t_Subtitle;
        private static QYNetSDK2.T_Subtitle t_Subtitle2;

        //千易相机SDK1回调
        public QYUpdatePlateInfo qyUpdatePlateInfo;

        //大华成员变量
        public DHUpdatePlateInfo dhUpdatePlateInfo;
        /// <summary>
        /// Static delegate fields for the two library variants. As with the other callbacks,
        /// keeping them static keeps one shared instance referenced for the process lifetime.
        /// </summary>
        private static Park_cameraSDK.DaHua.fAnalyzerDataCallBack analyzerDataCallBack;
        private static Park_cameraSDK.DaHua.fTransComCallBack transComCallBack;
        private static Park_cameraSDK.DaHua.OEM.fAnalyzerDataCallBack analyzerDataCallBack2;
        private static Park_cameraSDK.DaHua.OEM.fTransComCallBack transComCallBack2;

        //海康成员变量
        private HKUpdatePlateInfo hkUpdatePlateInfo;

        /// <summary>
        /// 返回识别结果
        /// </summary>
        public static int[] HKHandles;

        /// <summary>
        /// 远程预览的句柄；
        /// </summary>
        public static int[] HKRealPlayHandles;

        //海康 需求6
        /// <summary>
        /// 设置报警回调函数
        /// </summary>
        public static int[] HKCHCAlarmChan_V41s;

        /// <summary>
        /// 监听串口返回值
        /// </summary>
        public static int[] HKCHClSerialHandles;

        /// <summary>
        /// 摄像头套餐
        /// </summary>
        public static SoftKeyPWD ytsoftkey;

        /// <summary>
        /// 陕西相机
        /// </summary>
        private static Park_cameraSDK.ZNYKTY6.LPRYYDS_PLATE_INFO_CALLBACK szCallBack;
        public DAUpdatePlateInfo daUpdatePlateInfo;//安迅士官方定义变量


        public XLTUpdatePlateInfo xltUpdatePlateInfo;//欣立泰定义变量

        #region 全屏代码
        /// <summary>
        /// Well-known Win32 window-style bits: 1048576 is 0x00100000 (horizontal scroll bar) and
        /// 2097152 is 0x00200000 (vertical scroll bar). GWL_STYLE -16 selects the style value in
        /// GetWindowLong.
        /// </summary>
        private const int WS_HSCROLL = 1048576;
        private const int WS_VSCROLL = 2097152;
        private const int GWL_STYLE = -16;
        /// <summary>
        /// Reads a 32-bit window value. Called with GWL_STYLE, the result can be bitwise-ANDed with
        /// the scroll-bar constants to test whether a control shows scroll bars.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetWindowLong", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int GetWindowLong(IntPtr hwnd, int nIndex);
        #endregion

        #region 宽屏显示图片
        private Park_charge.unit.Form_Image form_Image;

        /// <summary>
        /// A lock object must never be replaced, or two threads could lock different instances.
        /// Making it readonly guarantees every lock on it uses the same object.
        /// </summary>
        private readonly Object syncRootByShowGate = new Object();
        #endregion
        private bool showSnapPanels = false;

        /// <summary>
        /// Nine button captions; any code that builds buttons from this array depends on their
        /// order.
        /// </summary>
        private string[] btnNames = new string[] { "手工入场", "手工出场", "月租车辆", "车牌下载", "场内车辆", "进出记录", "系统注册", "交班操作", "退出系统" };

        private PYun.PYunAPI instance = null;

        private bool SetAppStateF = true;

        #region 控件
        /// <summary>
        /// Designer-created controls. They are null until InitializeComponent runs, which is why
        /// both constructors call it before touching any control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_top;
        private Park_LargeBtn.MyLargeBtn myLargeBtn_login;
        private Park_LargeBtn.MyLargeBtn myLargeBtn_about;
        private Park_LargeBtn.MyLargeBtn myLargeBtn_min;
        private Park_LargeBtn.MyLargeBtn myLargeBtn_exit;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 抓拍ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 开闸ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关闸ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 常开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 常关ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入场ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出场ToolStripMenuItem;
        private System.Windows.Forms.Panel panel_detail;
        private System.Windows.Forms.Panel panel1;
        private Park_LargeBtn.MyLargeBtn BtnServerStatus;
        private System.Windows.Forms.ToolStripMenuItem 音量调小ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 音量调大ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel_leftBtns1;
        private System.Windows.Forms.Panel panel_Table;
        private System.Windows.Forms.TabControl skinTabControl2;
        private System.Windows.Forms.TabPage skinTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private System.Windows.Forms.TabPage skinTabPage4;
        private System.Windows.Forms.Panel panel5;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker PickerStartTime;
        private System.Windows.Forms.DateTimePicker PickerStartDate;
        private CCWin.SkinControl.SkinButton BtnQuery3;
        private System.Windows.Forms.TextBox textBox_plate3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage skinTabPage2;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Windows.Forms.Panel panel2;
        private CCWin.SkinControl.SkinButton BtnQuery2;
        private System.Windows.Forms.TextBox textBox_plate2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_middle;
        private System.Windows.Forms.TabControl skinTabControl1;
        private System.Windows.Forms.TabPage skinTabPage0;
        private System.Windows.Forms.Panel panelRightPlateInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayout_OutPark;
        private System.Windows.Forms.Label label_parkHourStr;
        private System.Windows.Forms.Label label_PlateNumber2;
        private System.Windows.Forms.Label label_endTime2;
        private System.Windows.Forms.Label label_AuthTypeStr2;
        private System.Windows.Forms.Label label_beginTime2;
        private System.Windows.Forms.Label label_OutParkControlName;
        private System.Windows.Forms.Label label_OutParkTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label_nowpayMoney;
        private System.Windows.Forms.Label label_prepayMoney;
        private System.Windows.Forms.Label label_freeMoney;
        private System.Windows.Forms.Label label_receiveMoney;
        private System.Windows.Forms.Label label_RightTitle;
        private System.Windows.Forms.Panel panelLeftPlateInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayout_InPark;
        private System.Windows.Forms.Label label_InParkRemark;
        private System.Windows.Forms.Label label_PlateNumber1;
        private System.Windows.Forms.Label label_endTime1;
        private System.Windows.Forms.Label label_AuthTypeStr1;
        private System.Windows.Forms.Label label_beginTime1;
        private System.Windows.Forms.Label label_InParkControlName;
        private System.Windows.Forms.Label label_InParkTime;
        private System.Windows.Forms.Label label_leftTitle;
        private System.Windows.Forms.TabPage skinTabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ComboBox comboBox_parkList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label_FixSetCount;
        private System.Windows.Forms.Label label_allTotalCount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label_NoTempCount;
        private System.Windows.Forms.Label label_TempCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel_leftBtns;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel8;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label10;
        private CCWin.SkinControl.SkinButton spaceBtn;
        /// <summary>
        /// Despite its label-style name, this is a NumericUpDown, so it holds a decimal value the
        /// user can edit rather than display text.
        /// </summary>
        private System.Windows.Forms.NumericUpDown label_RemainCount2;
        private System.Windows.Forms.Label label7;
        private Park_LargeBtn.MyLargeBtn myLargeBtnVersion;
        private System.Windows.Forms.ToolStripMenuItem 重连相机ToolStripMenuItem;
        private Park_LargeBtn.MyLargeBtn btnFullScreen;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label_ResultContent1;
        private System.Windows.Forms.Label label_phone;
        private System.Windows.Forms.Label label_personName;
        private System.Windows.Forms.Label label_ResultContent2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label_userName2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label_loginTime2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label_nowTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label_parkText;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// A LinkLabel rather than a plain Label, so it can raise link-click events while
        /// displaying text.
        /// </summary>
        private System.Windows.Forms.LinkLabel label_DataBase;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_RemainCount;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label_nowMoney;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label_preMoney;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        #endregion
    }
}
