/*
 * Main window of a parking-charge desk application. The user-taking constructor loads Config.ini
 * from the startup folder, appends an SDK folder to the process PATH, initialises ParkConfig and
 * the date format, shows the logo and wires the top-bar buttons. It then either enters full screen
 * or hides the full-screen button. Afterwards btnFullScreen_Click toggles m_IsFullScreen, after an
 * optional password check, and SetFormFullScreen applies the change. The many public static
 * delegates, events and arrays are process-wide slots that any code can read or assign, shared by
 * every instance of this form. GetCPUID builds a short machine identifier from a disk serial
 * number and the system UUID.
 */
using DevExpress.Utils;
using DSkin;
using DSkin.Controls;
using EncryDogUtil;
using Newtonsoft.Json;
using Park_cameraSDK;
using Park_cameraSDK.DaHua;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.CaltaVik;
using Park_charge.loading;
using Park_charge.unit;
using Park_common;
using Park_common.config;
using Park_common.entity;
using Park_common.unit;
using Park_LargeBtn;
using Park_manage_dao;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        #region 变量
        #region 委托
        /// <summary>
        /// The int parameter travels with the AppState, so one handler can tell apart several kinds
        /// of state change.
        /// </summary>
        public delegate void DFormSetAppState(AppState state, int type);//第一个窗口设置车辆进出状态的委托  
        private DInitTree onInitTree;
        #endregion

        /// <summary>
        /// Being static, this delegate slot is shared by every instance, and the last assignment
        /// wins.
        /// </summary>
        public static Form_XJMain.DFormSetAppState onFormSetAppState;
        public static event DClosePayForm onClosePayForm;//关闭收费窗口事件委托
        /// <summary>
        /// A private static event can only be raised or subscribed from inside this class, though
        /// it is shared by all instances.
        /// </summary>
        private static event Form_XJMain.DSetAppState onSetAppState;
        #region 键盘补光灯常亮(PTZControl版专用)
        /// <summary>
        /// The hook object is created together with the form, whether or not the constructor later
        /// reads a valid configuration.
        /// </summary>
        private KeyboardHook k_hook = new KeyboardHook();
        //键盘事件
        private KeyEventHandler myKeyEventHandeler = null;
        #endregion
        //全屏打开
        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern int GetWindowLong(IntPtr hwnd, int nIndex);
        /// <summary>
        /// WS_HSCROLL and WS_VSCROLL are the standard Win32 style bits for horizontal and vertical
        /// scroll bars. They are tested against the value GetWindowLong returns.
        /// </summary>
        const int WS_HSCROLL = 0x00100000;
        const int WS_VSCROLL = 0x00200000;
        /// <summary>
        /// GWL_STYLE is the standard GetWindowLong index that selects the window style word.
        /// </summary>
        const int GWL_STYLE = (-16);
        /// <summary>
        /// Tracks whether full screen is on. SetFormFullScreen writes it on both branches, and
        /// btnFullScreen_Click inverts it, so it must stay in step with the button caption.
        /// </summary>
        private bool m_IsFullScreen = false;

        private Thread Thread1;//检测曝光触发线程最后一个线程
        private bool isInited = false;//判断是否已经初始化（相机、串口）
        /// <summary>
        /// Assigned by the user-taking constructor. Being static, a second instance overwrites the
        /// operator for everyone who reads Form_XJMain.user.
        /// </summary>
        public static User user=null;//操作人员
        public static DShowImg onShowImg;//显示车牌图片
        public static DReceiveSerialPort onReceiveSerialPort;//接收串口数据
        public static DICECapture onICECapture;//鸿华抓拍


        private DInOutParkUI onInOutParkUI;//加载进出车辆
        private DOpenInParkForm onOpenInParkForm;//打开进场车辆表单
        private DOpenOutParkForm onOpenOutParkForm;//打开出场车辆表单 缴费
        private DOpenOutParkForm2 onOpenOutParkForm2;//打开出场车辆表单 免费
        public static DOpenOutParkByPay onOpenOutParkByPay;//按照车牌号+车辆类型


        public static DReceivePlate onReceivePlate;//从一线窗口开始触发（进场）
        public static DReconnectionCamera onReconnectionCamera;//重连相机（设置状态）
        public static DConnectionCamera onConnectionCamera;//相机连接
        public static DInOutParkUI_Public onInOutParkUI_Public;//打开收费界面（缴费出场）
        public static DRefreshSit onRefreshSit;//刷新车位信息
        public static DRefreshSitInvoke onRefreshSitInvoke;//刷新车位信息
        public static MsgCodeEventHandler MsgCodeEvent;//接收消息通知相关事件
        public static DInitUser onInitUser;//初始化用户权限（界面显示及按钮等状态运行）
        public static DReceiveInPayCharge onReceiveInPayCharge;//接收入场临时缴费信息
        public static DCameraEncryption onCameraEncryption;//触发相机加密
        public static MyDCardMsg onMyCardMsg;//收到的卡信息
        public static DAutoInOutPark onAutoInOutPark;//接收车牌自动触发进出场事件
        public static DFormReceiveInOrOutPark onFormReceiveInOrOutPark;//窗口接收进出场数据事件
        public static DrefreshImgAndVNumber onrefreshImgAndVNumber;//窗口接收进出场数据事件
        #endregion
        /// <summary>
        /// Written only when full screen is enabled in the config. At that moment it holds the
        /// working-area height that the constructor put into MaximumSize.
        /// </summary>
        private int oldheight;//记录窗口原始高度 
        #region 加密相关
        public static SoftKeyPWD ytsoftkey = null;//加密类的引用
        /// <summary>
        /// Resolved once, when the class is first touched, from the executable's folder.
        /// </summary>
        public static string KeyPath = Application.StartupPath + @"/123.txt";//存放路径
        #endregion

        public static string createDBTime = "2019-05-15";//数据库创建时间判定最新版本数据库（目前指2019-05-15插入新版本的国、尚有两份std.sql的数据不一致，所以使用这个进行判断）

        #region 加载锁
        loading.cameraLoading loading;
        #endregion
        #region 青莲相机

        private static Park_cameraSDK.GallaRo.QYNetSDK.T_Subtitle t_Subtitle;//实时返回的数据结果
        private static Park_cameraSDK.GallaRo.QYNetSDK2.T_Subtitle t_Subtitle2;//实时返回的数据结果
        private bool isQYNetSDK2 = false;
        #endregion
        #region 华夏相机
        /// <summary>
        /// Static delegate fields stay reachable for the life of the process, which matters if they
        /// are handed to native code as callbacks.
        /// </summary>
        private static ipcsdk.ICE_IPCSDK_OnPlate onPlate;
        private static ipcsdk.ICE_IPCSDK_OnSerialPort onSerialPort;
        private static ipcsdk.ICE_IPCSDK_OnPastPlate onPastPlate;
        private static ipcsdk.ICE_IPCSDK_OnIOEvent onIOEvent;
        private ICE_OSDAttr_S osdInfo = new ICE_OSDAttr_S();

        private UpdatePlateInfo updatePlateInfo;
        public QYUpdatePlateInfo qyUpdatePlateInfo;
        public QYUpdatePlateInfo2 qyUpdatePlateInfo2;

        #region vz sdk
        private VzClientSDKPlateInfo onVzClientSDKPlateInfo;
        private VzClientSDKPlateInfo_C3 onVzClientSDKPlateInfo_C3;//C3新sdk

        /// <summary>
        /// Instance fields like these keep their delegates alive only as long as this form object
        /// is reachable.
        /// </summary>
        private VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK m_PlateResultCB = null;
        private VzClientSDK.VZLPRC_FIND_DEVICE_CALLBACK_EX find_DeviceCB = null;
        private VzClientSDK.VZDEV_SERIAL_RECV_DATA_CALLBACK serial_recv_ = null;
        private VzClientSDK.VZLPRC_GPIO_RECV_CALLBACK io_revc = null;

        private VzClientSDK_C3.VZ_COMMON_RESULT_CALLBACK m_PlateResultCB_C3 = null;
        private VzClientSDK_C3.VZLPRC_FIND_DEVICE_CALLBACK_EX find_DeviceCB_C3 = null;
        private VzClientSDK_C3.VZDEV_SERIAL_RECV_DATA_CALLBACK serial_recv__C3 = null;
        private VzClientSDK_C3.VZLPRC_GPIO_RECV_CALLBACK io_revc_C3 = null;
        #endregion

        #region 海康
        private HKUpdatePlateInfo hkUpdatePlateInfo;
        /// <summary>
        /// Each of these arrays has exactly two slots, so only indexes 0 and 1 are valid. Every
        /// slot starts at 0 until assigned.
        /// </summary>
        public static int[] HKHandles = new int[2];
        public static int[] HKRealPlayHandles = new int[2];
        public static int[] HKCHCAlarmChan_V41s = new int[2];
        public static int[] HKCHClSerialHandles = new int[2];

        #endregion

        #region 大华
        private static fAnalyzerDataCallBack analyzerDataCallBack = null;//大华实时接收截图结果委托(车牌识别类型)
        private static fTransComCallBack transComCallBack = null;//大华和串口类设备通信接口（串口类型）
        #endregion

        #region 海平io（OEM大华）
        public static Park_cameraSDK.DaHua.OEM.fAnalyzerDataCallBack analyzerDataCallBack2 = null;//大华实时接收截图结果委托(车牌识别类型)
        public static Park_cameraSDK.DaHua.OEM.fTransComCallBack transComCallBack2 = null;//大华和串口类设备通信接口（串口类型）
        #endregion
   
        #endregion

        private int progressCount = 0;
        /// <summary>
        /// Maps an int key to a native handle, one entry per key. Adding a duplicate key with Add
        /// would throw.
        /// </summary>
        private Dictionary<int, IntPtr> Panels = new Dictionary<int, IntPtr>();
        private bool isFirst = true;
        /// <summary>
        /// A dedicated lock object. It is readonly so its identity can never change under a lock
        /// that relies on it.
        /// </summary>
        private readonly object syncRootByShowImg = new object();
        private bool showSnapPanels = false;
        /// <summary>
        /// Nine button captions in a fixed order. Any code pairing them with indexes depends on
        /// that order.
        /// </summary>
        private string[] btnNames = new string[] { "手工入场", "手工出场", "内部车辆", "车牌下载", "场内车辆", "进出记录", "系统注册", "交班操作", "退出系统" };
        private PYun.PYunAPI instance = null;
        private bool SetAppStateF = true;
        private System.ComponentModel.IContainer components = null;

        #region 窗口界面变量
        private Form_Image form_Image;//截图窗口
        #endregion

        #region 顶部控件
        private System.Windows.Forms.Panel panel_top;
        private MyLargeBtn myLargeBtn_login;
        private MyLargeBtn myLargeBtn_about;
        private MyLargeBtn myLargeBtn_min;
        private MyLargeBtn myLargeBtn_exit;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        #endregion


        private System.Windows.Forms.SplitContainer splitContainer1;
        private DSkinContextMenuStrip dSkinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 抓拍ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 开闸ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关闸ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 常开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 常关ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入场ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出场ToolStripMenuItem;
        private System.Windows.Forms.Panel panel_detail;
        private System.Windows.Forms.Panel panel1;
        #region  底部按钮面板
        private MyLargeBtn BtnServerStatus;
        #endregion

        #region 界面关于声音的菜单
        private System.Windows.Forms.ToolStripMenuItem 音量调小ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 音量调大ToolStripMenuItem;
        #endregion
        private System.Windows.Forms.Timer timer1;
        #region 按钮及其他
        #region 底部按钮面板
        private System.Windows.Forms.Panel panel_leftBtns1;
        #endregion
        private System.Windows.Forms.Panel panel_Table;
        private System.Windows.Forms.TabControl skinTabControl2;
        private System.Windows.Forms.TabPage skinTabPage1;

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private System.Windows.Forms.Panel panel_middle;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_fixOut;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_fixIn;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel_leftBtns;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel8;
        private DSkinContextMenuStrip dSkinContextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private MyLargeBtn myLargeBtnVersion;
        private System.Windows.Forms.ToolStripMenuItem 重连相机ToolStripMenuItem;
        private MyLargeBtn btnFullScreen;
        private System.Windows.Forms.Label labelTitle;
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
        private System.Windows.Forms.LinkLabel label_DataBase;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label_tempIn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        #endregion

        /// <summary>
        /// Only builds the controls. It sets no operator, loads no configuration and wires no
        /// button handlers, so a form created this way has none of that behaviour.
        /// </summary>
        public Form_XJMain()
        {
            InitializeComponent();
        }


        #region vz_sdk DLL加载路径

        /// <summary>
        /// Appends the given folders to the end of PATH, so folders already on PATH are searched
        /// first. For example, PATH "C:\A" plus {"D:\B"} gives "C:\A;D:\B". If PATH is unset, the
        /// empty first element yields ";D:\B". Only this process's environment changes.
        /// </summary>
        private static void AddEnvironmentPaths(IEnumerable<string> paths)
        {
            var path = new[] { Environment.GetEnvironmentVariable("PATH") ?? string.Empty };
            string fullpath;
            fullpath = string.Join(Path.PathSeparator.ToString(), path.Concat(paths));
            Environment.SetEnvironmentVariable("PATH", fullpath);
        }

        #endregion

        #region 获取CPU及硬盘C的序列号
        /// <summary>
        /// 获取CPU及硬盘C的序列号
        /// </summary>
        /// <returns></returns>
        public static string GetCPUID()
        {
            // Only the first physical-media row is read, because of the break below. If there are
            // none, strID stays null at this point.
            ManagementClass mc = new ManagementClass("Win32_PhysicalMedia");
            ManagementObjectCollection moc2 = mc.GetInstances();
            string strID = null;
            foreach (ManagementObject mo in moc2)
            {
                // If a row has no serial number, Value is null and ToString throws.
                strID = mo.Properties["SerialNumber"].Value.ToString();
                break;
            }
            // The UUID of every product row is appended. A null strID plus a string gives just
            // that string.
            SelectQuery query = new SelectQuery("select * from Win32_ComputerSystemProduct");
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
            {
                foreach (var instance in searcher.Get())
                {
                    using (instance)
                    {
                        strID += instance["UUID"].ToString();
                    }
                }
            }
            // Adds the "CUID" prefix and strips spaces, hyphens, underscores and every '0'. For
            // example, serial "12-0A_B" and UUID "0F-1" become "CUID12ABF1". If both queries
            // returned nothing, strID is still null and Trim throws.
            strID = "CUID" + strID.Trim().Replace(" ", "").Replace("-", "").Replace("_", "").Replace("0", "");
            // The 20-character cap includes the four-character prefix, so at most 16 hardware
            // characters survive.
            if (strID.Length > 20)
            {
                strID = strID.Substring(0, 20);
            }
            return strID;
        }
        #endregion


        #region 窗体的初始化
        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="u"></param>
        public Form_XJMain(User u)
        {
            InitializeComponent();
            //获取到当前的操作员
            user = u;
            // Stamps the login time on the shared operator. A null argument throws here.
            user.loginTime = DateTime.Now;

            // Borderless and capped at the working area, which excludes the taskbar, so maximising
            // fills the screen without covering the taskbar.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            this.WindowState = FormWindowState.Maximized;
            myLargeBtn_exit.BtnClick += myLargeBtn_exit_BtnClick;
            myLargeBtn_min.BtnClick += myLargeBtn_min_BtnClick;
            myLargeBtn_about.BtnClick += myLargeBtn_about_BtnClick;
            myLargeBtnVersion.BtnClick += myLargeBtnVersion_BtnClick;
            myLargeBtn_login.BtnClick += myLargeBtn_login_BtnClick;

            BtnServerStatus.BtnClick += BtnServerStatus_BtnClick;

            // Binds the tree-initialisation delegate to InitTree for this instance.
            this.onInitTree += new DInitTree(this.InitTree);

            this.btnFullScreen.BtnTitle = "设置全屏";

            // A freshly constructed object is never null, so the real test is ExistINIFile.
            IniFiles ini = new IniFiles(Application.StartupPath + @"\Config.ini");
            if ((null != ini) && ini.ExistINIFile())
            {
                //处理zsvz被调用相应的dll的加载路径问题
                string[] ss = new string[] { @Application.StartupPath + @"\SDK\ZSC3" };
                // This must run before any library in SDK\ZSC3 is loaded, because the loader only
                // picks up the folder once it is on PATH.
                AddEnvironmentPaths(ss);

                // ParkConfig must be initialised before any ParkConfig value below is read,
                // including the logo path and the full-screen flag.
                ParkConfig.Init(ini);
                DateUtil.SetDateTimeFormat();//设置日期格式 

                if (System.IO.File.Exists(ParkConfig.ParkLogoImgUrl))
                {
                    // Image.FromFile keeps the file open while the image is alive, so the logo
                    // file cannot be replaced while the form shows it.
                    pictureBox_logo.Image = Image.FromFile(ParkConfig.ParkLogoImgUrl);
                }

                //是否开启设置全屏
                if (ParkConfig.ParkFullOpen == 1)
                {
                    // The click handler is attached only in this branch. In the else branch the
                    // button is hidden and has no handler.
                    this.btnFullScreen.BtnClick += btnFullScreen_Click;
                    this.WindowState = FormWindowState.Maximized;
                    oldheight = this.MaximumSize.Height;
                    //设置全屏功能
                    SetFormFullScreen(true);
                }
                else
                {
                    this.btnFullScreen.Visible = false;
                }
            }
            else
            {
                MessageBox.Show("配置文件未找到：" + System.Windows.Forms.Application.StartupPath + @"\Config.ini", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Application.Exit does not throw or return from here, so the constructor still
                // runs to completion before the application shuts down.
                Application.Exit();

            }
        }

        /// <summary>
        /// When ParkExitPwdOpen is 1, CheckPwd against ParkExitPwd decides whether the toggle
        /// happens; otherwise it always happens. Right after the constructor enabled full screen,
        /// m_IsFullScreen is true, so the first permitted click turns it off.
        /// </summary>
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            //开启密码权限控制
            bool isExport = true;
            if (ParkConfig.ParkExitPwdOpen == 1)
            {
                isExport = CheckPwd(ParkConfig.ParkExitPwd);
            }
            if (isExport)
            {
                m_IsFullScreen = !m_IsFullScreen;
                SetFormFullScreen(m_IsFullScreen);
            }
        }

        /// <summary>
        /// Turning on sets MaximumSize to the full bounds of the screen holding the window, taskbar
        /// area included, then maximises. Turning off leaves MaximumSize and WindowState untouched;
        /// only FullUtil and the caption change.
        /// </summary>
        private void SetFormFullScreen(bool flag)
        {
            if (flag)
            {
                // Reading Handle forces the window handle to be created if it does not exist yet,
                // which is the case when this runs from the constructor.
                IntPtr handle = this.Handle;
                Screen currentScreen = Screen.FromHandle(handle);
                this.MaximumSize = new System.Drawing.Size(currentScreen.Bounds.Width, currentScreen.Bounds.Height);
                this.WindowState = FormWindowState.Maximized;
                m_IsFullScreen = true;
                // The flag is set before calling FullUtil, so the field, the FullUtil state and
                // the caption agree once this branch ends.
                FullUtil.SetFormFullScreen(m_IsFullScreen);
                this.btnFullScreen.BtnTitle = "取消全屏";
            }
            else
            {
                m_IsFullScreen = false;
                FullUtil.SetFormFullScreen(m_IsFullScreen);
                this.btnFullScreen.BtnTitle = "设置全屏";
            }
        }
        #endregion
    }
}
