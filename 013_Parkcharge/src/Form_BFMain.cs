/*
 * Main window of the parking-charge client. The user constructor stores the logged-in user in a
 * static field, stamps the login time, wires the top-bar buttons and loads Config.ini from the
 * startup folder into ParkConfig; if the file is missing it shows a warning and asks the
 * application to exit. A config flag decides whether the full-screen toggle is wired and shown,
 * and an exit password can gate that toggle. Many delegate fields are public and static, so they
 * are shared by every instance and reachable through the type without a form reference. Two static
 * helpers build a machine identifier from WMI data and append folders to the process PATH.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Park_common.entity;
using Park_common.unit;
using System.Threading;
using Park_common.config;
using DevExpress.XtraEditors;
using EncryDogUtil;
using Park_charge.unit;
using System.Runtime.InteropServices;
using static Park_cameraSDK.ValvaRio.ipcsdk;
using Park_cameraSDK;
using Park_charge.loading;
using System.Drawing;
using Park_cameraSDK.ValvaRio;
using Park_charge.inPark;
using System.Management;
using System.Drawing.Imaging;
using Park_common.dao;
using System.Net.Sockets;
using System.IO;
using Park_cameraSDK.DaHua;
using System.Runtime.InteropServices.ComTypes;
using Park_cameraSDK.DaHua.OEM;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;

namespace Park_charge
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class Form_BFMain : Form
    {
        #region 委托声明

        /// <summary>
        /// Static, so one value is shared by every Form_BFMain instance and can be read or assigned
        /// through the type name.
        /// </summary>
        public static DFormSetAppState onFormSetAppState;

        /// <summary>
        /// Instance delegate that the user constructor subscribes to InitTree; the parameterless
        /// constructor leaves it null.
        /// </summary>
        private DInitTree onInitTree;
        /// <summary>
        /// 点击右侧节点，强制取消查询通道
        /// </summary>
        public static event DClosePayForm onClosePayForm;

        /// <summary>
        /// Private static event, so it can be raised only from inside this class while its handlers
        /// are shared across instances.
        /// </summary>
        private static event DSetAppState onSetAppState;

        #endregion

        #region 创建后台线程



        /// <summary>
        /// 缓存线程
        /// </summary>
        private Thread Thread1 = null;


        #endregion

        /// <summary>
        /// Assigned by the user constructor, so each new form constructed with a user replaces the
        /// value that all other code sees through Form_BFMain.user.
        /// </summary>
        public static Park_common.entity.User user;



        /// <summary>
        /// Only builds the designer controls: no button handlers, no config loading and no user, so
        /// Form_BFMain.user keeps whatever value it already had.
        /// </summary>
        public Form_BFMain()
        {
            InitializeComponent();
        }


        private void myLargeBtn1_BtnClick(object sender, EventArgs e)
        {
            // The in/out park list opens modally, so this handler blocks until that window closes.
            Park_charge.outPark.Form_InOutParkListBF c_frm = new outPark.Form_InOutParkListBF();
            c_frm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            c_frm.Dispose();
        }

        #region 声油锅委托

        /// <summary>
        /// The delegate fields in this region are public static and start as null until some code
        /// assigns them.
        /// </summary>
        public static DShowImg onShowImg;


        public static DReceiveSerialPort onReceiveSerialPort;

        public static DICECapture onICECapture;

        //读取车牌
        private DInOutParkUI onInOutParkUI;
        //接收到入场车牌后处理
        private DOpenInParkForm onOpenInParkForm;
        //接收到出场车牌后处理
        private DOpenOutParkForm onOpenOutParkForm;
        //接收到出场车牌后处理2
        private DOpenOutParkForm2 onOpenOutParkForm2;
        //按照停车场，或月租车接收出场信息
        public static DOpenOutParkByPay onOpenOutParkByPay;

        public static DReceivePlate onReceivePlate;
        //重连视频设备
        public static DReconnectionCamera onReconnectionCamera;
        //设备连接失败
        public static DConnectionCamera onConnectionCamera;

        public static DRefreshSit onRefreshSit;

        public static DRefreshSitInvoke onRefreshSitInvoke;

        public static MsgCodeEventHandler MsgCodeEvent;

        public static DInitUser onInitUser = null;

        //显示进场 收费信息
        public static DReceiveInPayCharge onReceiveInPayCharge;

        public static DCameraEncryption onCameraEncryption;

        public static MyDCardMsg onMyCardMsg;

        public static DAutoInOutPark onAutoInOutPark;

        public static DrefreshImgAndVNumber onrefreshImgAndVNumber;

        #endregion

        /// <summary>
        /// 调整表格高度
        /// </summary>
        private int oldheight = 0;

        /// <summary>
        /// Static, so the same instance is shared by all forms.
        /// </summary>
        public static EncryDogUtil.SoftKeyPWD ytsoftkey;

        public static string KeyPath;
        public static string createDBTime;

        /// <summary>
        /// Sets up the main window for a logged-in user; the form starts borderless and maximized,
        /// capped to the primary screen's working area so it does not cover the taskbar unless full
        /// screen is switched on later.
        /// </summary>
        public Form_BFMain(Park_common.entity.User u)
        {
            this.InitializeComponent();
            user = u;
            // Stamped at construction, so the login time is when the main window was built.
            user.loginTime = DateTime.Now;
            FormBorderStyle = FormBorderStyle.None;
            MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            WindowState = FormWindowState.Maximized;

            // Button handlers are attached only in this constructor; a form built with the
            // parameterless constructor has dead buttons.
            myLargeBtn_exit.BtnClick += myLargeBtn_exit_BtnClick;
            myLargeBtn_min.BtnClick += myLargeBtn_min_BtnClick;
            myLargeBtn_about.BtnClick += myLargeBtn_about_BtnClick;
            myLargeBtnVersion.BtnClick += myLargeBtnVersion_BtnClick;
            myLargeBtn1.BtnClick += new Park_LargeBtn.MyLargeBtn.MyDelegate(myLargeBtn1_BtnClick);
            myLargeBtn_login.BtnClick += myLargeBtn_login_BtnClick;

            // InitTree runs whenever onInitTree is invoked; this is its only subscription in the
            // shown code.
            this.onInitTree += new DInitTree(this.InitTree);
            btnFullScreen.BtnTitle = "设置全屏";

            IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");
            // Everything config-dependent runs only when Config.ini exists next to the executable.
            if (ini != null && ini.ExistINIFile())
            {
                // ParkConfig is filled before any ParkConfig value is read, including ParkFullOpen
                // just below.
                ParkConfig.Init(ini);
                DateUtil.SetDateTimeFormat();
                // Only the value 1 enables full screen; any other value hides the toggle button,
                // and its click handler is never attached.
                if (ParkConfig.ParkFullOpen == 1)
                {
                    btnFullScreen.BtnClick += new Park_LargeBtn.MyLargeBtn.MyDelegate(btnFullScreen_Click);
                    //全屏
                    WindowState = FormWindowState.Maximized;
                    // Keeps the working-area height captured before SetFormFullScreen enlarges
                    // MaximumSize to the whole screen bounds.
                    oldheight = MaximumSize.Height;
                    SetFormFullScreen(true);
                    
                }
                else
                {
                    btnFullScreen.Visible = false;
                }
            }
            else
            {
                MessageBox.Show("配置文件未找到：" + Application.StartupPath + "\\Config.ini", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Application.Exit only asks the message loops to close, so the rest of this
                // constructor still returns normally.
                Application.Exit();
            }
        }

        /// <summary>
        /// Starts as null.
        /// </summary>
        private Park_charge.loading.cameraLoading loading = null;
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            // Defaults to true, so without the exit-password setting the toggle always proceeds.
            bool ExitPwd = true;
            if (ParkConfig.ParkExitPwdOpen == 1)
            {
                // With ParkExitPwdOpen equal to 1, the toggle proceeds only if CheckPwd returns
                // true for the configured password; otherwise full-screen state stays unchanged.
                ExitPwd = CheckPwd(ParkConfig.ParkExitPwd);        
            }
            if (ExitPwd)
            {
                // Flips the flag first, so SetFormFullScreen receives the new state; e.g. false
                // becomes true and the form goes full screen.
                m_IsFullScreen = !m_IsFullScreen;
                SetFormFullScreen(m_IsFullScreen);
            }
        }

        /// <summary>
        /// 设置窗口显示模式 TRUE：设置为全屏 false：取消全屏
        /// </summary>
        /// <param name="flag"></param>
        private void SetFormFullScreen(bool flag)
        {
            if (flag)
            {
                // Reading Handle creates the window handle if it does not exist yet, so
                // Screen.FromHandle works even when called from the constructor.
                IntPtr handle = this.Handle;
                Screen currentScreen = Screen.FromHandle(handle);
                // Uses the full Bounds of the screen holding the window, not the working area, so
                // the maximized window can cover the taskbar region.
                this.MaximumSize = new System.Drawing.Size(currentScreen.Bounds.Width, currentScreen.Bounds.Height);

                // MaximumSize is raised before maximizing; in the reverse order the window would
                // stay capped at the working area set in the constructor.
                WindowState = FormWindowState.Maximized;

                m_IsFullScreen = true;
                FullUtil.SetFormFullScreen(m_IsFullScreen);
                btnFullScreen.BtnTitle = "取消全屏";
            }
            else
            {
                // This branch leaves MaximumSize at the screen bounds; only the flag, FullUtil and
                // the button caption change.
                m_IsFullScreen = false;
                FullUtil.SetFormFullScreen(m_IsFullScreen);
                btnFullScreen.BtnTitle = "设置全屏";
            }
        }

        # region 奇缘摄像机

        /// <summary>
        /// Two static subtitle structures, one for each of the two QYNetSDK variants.
        /// </summary>
        private static Park_cameraSDK.GallaRo.QYNetSDK.T_Subtitle t_Subtitle;
        private static Park_cameraSDK.GallaRo.QYNetSDK2.T_Subtitle t_Subtitle2;

        #endregion

        # region 华夏摄像机

        /// <summary>
        /// Static SDK callback delegates; holding them in fields keeps them reachable by the
        /// garbage collector.
        /// </summary>
        private static ICE_IPCSDK_OnPlate onPlate;
        private static ICE_IPCSDK_OnSerialPort onSerialPort;
        private static ICE_IPCSDK_OnPastPlate onPastPlate;
        private static ICE_IPCSDK_OnIOEvent onIOEvent;

        //更改车牌状态
        private UpdatePlateInfo updatePlateInfo;
        public QYUpdatePlateInfo qyUpdatePlateInfo;
        public QYUpdatePlateInfo2 qyUpdatePlateInfo2;
        private VzClientSDKPlateInfo onVzClientSDKPlateInfo;
        private VzClientSDKPlateInfo_C3 onVzClientSDKPlateInfo_C3;
        /// <summary>
        /// DaHua callbacks for the standard SDK and the OEM variant, both null until assigned.
        /// </summary>
        private static Park_cameraSDK.DaHua.fAnalyzerDataCallBack analyzerDataCallBack = null;
        private static Park_cameraSDK.DaHua.fTransComCallBack transComCallBack = null;
        private static Park_cameraSDK.DaHua.OEM.fAnalyzerDataCallBack analyzerDataCallBack2 = null;
        private static Park_cameraSDK.DaHua.OEM.fTransComCallBack transComCallBack2 = null;

        #endregion

        # region 花屏问题

        //解决花屏问题
        private const int WS_HSCROLL = 0x100000; //横向滚动条

        /// <summary>
        /// Win32 window-style bit for a vertical scroll bar, paired with WS_HSCROLL above.
        /// </summary>
        private const int WS_VSCROLL = 0x200000; //纵向滚动条


        //获取窗体样式

        [DllImport("user32", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]

        private static extern int GetWindowLong(IntPtr hwnd, int nIndex);


        //设置窗体样式

        private const int GWL_STYLE = -16;

        #endregion

        Park_charge.unit.Form_Image form_Image;

        /// <summary>
        /// 获取CPU序列号代码
        /// </summary>
        /// <returns>string</returns>
        public static string GetCPUID()
        {
            // Despite the method name, the first part of the identifier is the serial number of
            // the first Win32_PhysicalMedia instance; the loop breaks after one item.
            ManagementClass mc = new ManagementClass("Win32_PhysicalMedia");
            ManagementObjectCollection moc = mc.GetInstances();
            string strCpuID = null;
            foreach (ManagementObject mo in moc)
            {
                strCpuID = mo.Properties["SerialNumber"].Value.ToString();
                break;
            }

            // Every Win32_ComputerSystemProduct UUID is then appended; each object is disposed
            // after use.
            var searcher = new ManagementObjectSearcher(new SelectQuery("select * from Win32_ComputerSystemProduct"));
            using (searcher)
            {
                foreach (ManagementObject os in searcher.Get())
                {
                    using (os)
                    {
                        // If the media query produced nothing, strCpuID is still null here and +=
                        // yields just the UUID text.
                        strCpuID += os["UUID"].ToString();
                    }
                }
            }
            // Prefixes "CUID", then strips spaces, hyphens, underscores and every zero; e.g.
            // serial "S 1-0" plus UUID "4C4C-0045" gives "CUIDS 1-04C4C-0045", which becomes
            // "CUIDS14C4C45" (12 characters).
            strCpuID = ("CUID" + strCpuID.Trim()).Replace(" ", "").Replace("-", "").Replace("_", "").Replace("0", "");
            // Results longer than 20 characters keep only the first 20, so the returned identifier
            // is at most 20 characters.
            if (strCpuID.Length > 20) strCpuID = strCpuID.Substring(0, 20);
            return strCpuID;
        }

        /// <summary>
        /// 将dll目录临时添加到系统环境
        /// </summary>
        /// <param name="Paths"></param>
        public static void AddEnvironmentPaths(params string[] Paths)    //具备不定个数参数的传递
        {
            // Changes apply only to this process's PATH; any exception is caught and ignored, so
            // callers get no failure signal.
            try
            {
                char c = Path.PathSeparator;
                // A null PATH leaves the variable unchanged and returns without adding anything.
                string path = Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process);
                if (path == null)
                {
                    return;
                }
                else
                {
                    for (int i = 0; i < Paths.Length; i++)
                    {
                        //第一，判断原来的Path的结尾是否是分号，如果是那么就追加，如果不是，那么就增加分号加上新的追加的Path目录。
                        if (!String.IsNullOrEmpty(path) && path.Substring(path.Length - 1, 1).Equals(";"))
                        {
                            path = path + Paths[i];
                        }
                        else
                        {
                            path = path + ";" + Paths[i];
                        }
                    }
                    // Written back once after all entries are appended, then re-read and echoed to
                    // the console.
                    Environment.SetEnvironmentVariable("PATH", path, EnvironmentVariableTarget.Process);
                    string str = Environment.GetEnvironmentVariable("PATH");
                    Console.WriteLine(str);
                }
            }
            catch (System.Exception)
            {

            }
        }

        private System.Windows.Forms.KeyEventHandler myKeyEventHandeler = null;
        /// <summary>
        /// The keyboard hook object is created together with the form.
        /// </summary>
        private KeyboardHook k_hook = new KeyboardHook();
        //记录panel1 ，窗体句柄
        Dictionary<int, System.IntPtr> Panels = new Dictionary<int, System.IntPtr>();
        /// <summary>
        /// Nine button captions, in this order.
        /// </summary>
        private string[] btnNames = { "手工入场", "手工出场", "月租车辆", "车牌下载", "场内车辆", "进出记录", "系统注册", "交班操作", "退出系统" };

        /// <summary>
        /// 系统界面加载
        /// </summary>
        private bool isFirst = true;

        /// <summary>
        /// Starts as false.
        /// </summary>
        private bool isInited = false;

        private bool m_IsFullScreen = false;
        // 窗体是否全屏标志

        private bool isQYNetSDK2 = false;
        // 奇缘SDK1.0.0.1（开闸输出）==== 1.0.0.10（开闸输出不同，增加最小最大分辨率等）

        private int progressCount = 0;
        // 用于模拟进度条进度

        # region EnumPONVDCSVR回调函数使用——需要回调函数参数结构

        private ICE_OSDAttr_S osdInfo = new ICE_OSDAttr_S();
        /// <summary>
        /// Structures allocated once per form for the camera SDK callback parameters named in this
        /// region.
        /// </summary>
        private ICE_VDC_PICTRUE_INFO_S vdcInfo = new ICE_VDC_PICTRUE_INFO_S();

        #endregion

        # region 图片读取相关回调函数————需要该参数的结构为相机的结构定义

        /// <summary>
        /// Result structure allocated once per form for picture-reading callbacks.
        /// </summary>
        private ICE_VBR_RESULT_S vbrResult = new ICE_VBR_RESULT_S();

        #endregion

        # region 真视摄像机参数

        /// <summary>
        /// Callback fields for the VzClientSDK variant; the fields in the next region hold the same
        /// callback types for the C3 variant, and all start as null.
        /// </summary>
        Park_cameraSDK.CaltaVik.VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK m_PlateResultCB = null;

        Park_cameraSDK.CaltaVik.VzClientSDK.VZLPRC_FIND_DEVICE_CALLBACK_EX find_DeviceCB = null;

        Park_cameraSDK.CaltaVik.VzClientSDK.VZDEV_SERIAL_RECV_DATA_CALLBACK serial_recv_ = null;

        Park_cameraSDK.CaltaVik.VzClientSDK.VZLPRC_GPIO_RECV_CALLBACK io_revc = null;

        #endregion

        #region 真视摄像机参数

        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZLPRC_PLATE_INFO_CALLBACK m_PlateResultCB_C3 = null;

        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZLPRC_FIND_DEVICE_CALLBACK_EX find_DeviceCB_C3 = null;

        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZDEV_SERIAL_RECV_DATA_CALLBACK serial_recv__C3 = null;

        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZLPRC_GPIO_RECV_CALLBACK io_revc_C3 = null;
        #endregion

        #region 抓怕图片锁
        /// <summary>
        /// Lock object for captured-image display; it is readonly, so every lock on it uses the
        /// same instance.
        /// </summary>
        private readonly object syncRootByShowImg = new object();
        # endregion

        /// <summary>
        /// Starts as false.
        /// </summary>
        private bool showSnapPanels = false;

        /// <summary>
        /// Starts as null.
        /// </summary>
        private PYun.PYunAPI instance = null;

        /// <summary>
        /// Starts as true.
        /// </summary>
        bool SetAppStateF = true;

        #region 界面控件

        /// <summary>
        /// Designer component container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_leftBtns;
        private Park_LargeBtn.MyLargeBtn myLargeBtn_login;
        private Park_LargeBtn.MyLargeBtn myLargeBtn_about;
        private Park_LargeBtn.MyLargeBtn myLargeBtn_min;
        private Park_LargeBtn.MyLargeBtn myLargeBtn_exit;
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
        private System.Windows.Forms.ToolStripMenuItem 音量调小ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 音量调大ToolStripMenuItem;
        private System.Windows.Forms.Panel panel_bottom_info;
        private System.Windows.Forms.Label label_userName2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_loginTime2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_nowTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel_Table;
        private System.Windows.Forms.TabControl skinTabControl2;
        private System.Windows.Forms.TabPage skinTabPage1;
        private System.Windows.Forms.Panel panel_middle;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelState2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_InParkCount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label9;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private Park_LargeBtn.MyLargeBtn myLargeBtnVersion;
        private System.Windows.Forms.ToolStripMenuItem 重连相机ToolStripMenuItem;
        private Park_LargeBtn.MyLargeBtn btnFullScreen;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelState1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// PickerStartTime and PickerEndTime are public, so code outside the form can read or set
        /// the query time range.
        /// </summary>
        public System.Windows.Forms.DateTimePicker PickerStartTime;
        private System.Windows.Forms.DateTimePicker PickerStartDate;
        private CCWin.SkinControl.SkinButton BtnQuery3;
        private System.Windows.Forms.TextBox textBox_plate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker PickerEndTime;
        private System.Windows.Forms.DateTimePicker PickerEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private Park_LargeBtn.MyLargeBtn myLargeBtn1;

        #endregion
    }
}
