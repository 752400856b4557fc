/*
 * Runs the weighbridge form's startup. Load fills the user and version labels. Only when
 * CheckLicence passes does it go on to set up scheduling, the lane list, the camera handle arrays
 * and SDKs, background view loading, listening, delegate wiring and services. The licence check
 * combines config flags, a hardware key read through EncryDogUtil and an encrypted trial end date
 * kept in the database. It also sets isDingZhiServer, which StartServices reads to decide whether
 * custom uploads are switched off. InitSDK must run before InitDelegates, because the wired
 * callbacks come from the CameraCallbacks object that InitSDK creates.
 */
using Park_cameraSDK;
using Park_cameraSDK.CaltaVik;
using Park_cameraSDK.GallaRo;
using Park_charge.backup;
using Park_charge.inout;
using Park_charge.otherEquipment.cardetail;
using Park_charge.otherEquipment.readCardByInOut;
using Park_charge.otherEquipment.remainSpaceLED;
using Park_charge.otherPay.common;
using Park_charge.Quartz;
using Park_charge.register;
using Park_charge.unit;
using Park_charge.unit.AndroidLCD;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_charge_dao.plate.holiday;
using Park_common.config;
using Park_common.entity.park;
using Park_common.logs;
using Park_common.unit;
using Park_manage_dao.control;
using Park_middleWare;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Park_charge.logs;
using Park_charge.otherPay.定制项目;

namespace Park_charge
{
    /// <summary>
    /// 磅房界面的加载：授权检测，通过后初始化相机SDK、连接委托、定时任务、定制接口与设备服务（同出入库界面与主界面的加载）
    /// </summary>
    public partial class Form_BFMain : Form
    {
        /// <summary>
        /// 车道显示屏（控制板）类型：决定相机透明串口的波特率
        /// </summary>
        private enum PanelType
        {
            LUXIN = 1,
            LingTong_LCD = 2,
            BOOLE = 3,
            TYPE_LingTong_LED2 = 4
        }

        private Form_XJMain.CameraCallbacks cameras;//相机SDK回调（与出入库界面共用）

        private void Form_BFMain_Load(object sender, EventArgs e)
        {
            InitUser(user);
            label_version.Text = MyConst.version;
            if (CheckLicence())
            {
                QuartzBase.init();
                controlList = ControlDao.QueryAll();
                // The second QianYi SDK is chosen when any lane has camera type 1 with zsc3 3.
                // Only that one SDK is then initialised and registered.
                isQYNetSDK2 = controlList != null && controlList.Values.Any(c => c.cCameraType == 1 && c.zsc3 == 3);
                // Each handle array has 32 slots, one per lane index, and every slot starts at -1
                // or IntPtr.Zero.
                QYHandles = Enumerable.Repeat(-1, 32).ToArray();
                VcHandles = Enumerable.Repeat(-1, 32).ToArray();
                VcRealPlayHandles = Enumerable.Repeat(-1, 32).ToArray();
                VcSerialHandles = Enumerable.Repeat(-1, 32).ToArray();
                DHHandles = new IntPtr[32];
                DHRealPlayHandles = new IntPtr[32];
                DHanalyzerHandles = new IntPtr[32];
                DHlTransComChannels = new IntPtr[32];
                InitSDK();

                //后台加载通道画面，线程池并发16
                Thread1 = new Thread(ThreadInitTree) { IsBackground = true };
                // The channel views load on a background thread, so the form shows before they are
                // ready, and that thread does not keep the process alive.
                Thread1.Start();
                // smartThread is cancelled and then limited to 16 concurrent jobs before listening
                // and services start.
                smartThread.Cancel(true);
                smartThread.Concurrency = 16;
                StartListen();
                InitDelegates();
                StartServices();
            }
            else
            {
                MessageBox.Show("检测到无加密狗,请联系供应商", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Park_charge.register.Form_SoftDog form = new Park_charge.register.Form_SoftDog();
                form.ShowDialog();
                form.Dispose();
            }
            // This is set on both branches, so isInited does not tell a licensed start apart from
            // a failed one.
            isInited = true;
        }

        #region 授权检测
        /// <summary>
        /// redFlag=1要红色加密狗（或softFlag=1的试用期）；redFlag=0时试用期(softFlag=1)过期则不能使用，
        /// 否则可以使用，定制接口看蓝色加密狗或试用期；blueFlag=0不检测定制加密狗
        /// </summary>
        private bool CheckLicence()
        {
            ytsoftkey = new EncryDogUtil.SoftKeyPWD();
            bool ok = true;
            // Trial mode applies when softFlag is 1 and redFlag is 0 or 1. An expired end blocks
            // use, and a valid one enables the custom interfaces. A null end neither blocks nor
            // enables, because the lifted comparison null < now is false.
            if (ParkConfig.softFlag == 1 && (ParkConfig.redFlag == 0 || ParkConfig.redFlag == 1))
            {
                DateTime? end = TrialEnd();
                if (end < DateTime.Now)
                {
                    MessageBox.Show(ParkConfig.OverTimeMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ok = false;
                }
                else if (end != null)
                {
                    isDingZhiServer = true;
                }
            }
            else if (ParkConfig.redFlag == 0)
            {
                // With redFlag 0 the software always runs. Custom interfaces depend on the custom
                // check of a found key when blueFlag is 1, and otherwise on the trial end. A null
                // end gives false there.
                if (ytsoftkey.FindPort(0, ref KeyPath) == 0 && ParkConfig.blueFlag == 1)
                {
                    isDingZhiServer = DogCheck(EncryDogUtil.EncryDog.CheckVaildByDingZhi).Contains("成功");
                }
                else
                {
                    isDingZhiServer = TrialEnd() >= DateTime.Now;
                }
            }
            else if (ParkConfig.redFlag == 1)
            {
                // redFlag 1 requires a key. If the standard check fails, the custom check decides
                // both usability and isDingZhiServer, and its message is shown when it also fails.
                ok = ytsoftkey.FindPort(0, ref KeyPath) == 0;
                if (ok && !DogCheck(EncryDogUtil.EncryDog.CheckVaild2).Contains("成功"))
                {
                    string ret = DogCheck(EncryDogUtil.EncryDog.CheckVaildByDingZhi);
                    ok = isDingZhiServer = ret.Contains("成功");
                    if (!ok)
                    {
                        MessageBox.Show(ret + ",请联系供应商", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            // blueFlag 0 enables the custom interfaces whatever the earlier checks found, but it
            // does not change whether the software may run.
            if (ParkConfig.blueFlag == 0)
            {
                isDingZhiServer = true;
            }
            return ok;
        }

        /// <summary>
        /// Reads the key's number and passes it, with the path and key object, to the given check.
        /// Any exception becomes a fixed message without "成功", so callers treat it as a failure.
        /// </summary>
        private static string DogCheck(Func<string, string, EncryDogUtil.SoftKeyPWD, string> check)
        {
            try
            {
                return check(EncryDogUtil.EncryDog.YReadNumber(KeyPath, ytsoftkey), KeyPath, ytsoftkey);
            }
            catch (Exception)
            {
                return "检测非本软件的加密狗,本软件目前仅支持红色或蓝色加密狗";
            }
        }

        /// <summary>
        /// 试用到期时间：Sys_Park_Common id=10000（加密），为空时写入登录时间+30天；读不到为null，解析不了为当前时间
        /// </summary>
        private static DateTime? TrialEnd()
        {
            createDBTime = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
            // On first use the end date is written as the login time plus 30 days, formatted to
            // the second and encrypted, and then read back.
            if (string.IsNullOrEmpty(createDBTime))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue=@end where id=10000",
                    new SqlParameter("@end", EncryptUtil.Encrypt(user.loginTime.AddDays(30).ToString("yyyy-MM-dd HH:mm:ss"))));
                createDBTime = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=10000");
            }
            // If the value is still empty after the write, null is returned.
            if (string.IsNullOrEmpty(createDBTime))
            {
                return null;
            }
            createDBTime = EncryptUtil.Decrypt(createDBTime);
            DateTime end;
            // An unparseable value returns the current time. Compared later against a fresh
            // DateTime.Now, it normally counts as already expired and never as still valid.
            return DateTime.TryParse(createDBTime, out end) ? end : DateTime.Now;
        }
        #endregion

        #region 相机SDK与委托
        /// <summary>
        /// 华夏、真视、千易（有zsc3=3的千易相机用QYNetSDK2）、大华、海康SDK初始化；相机回调与出入库界面共用一份
        /// </summary>
        private void InitSDK()
        {
            // One callback object serves this form. Plates it receives go to ReceivePlate, images
            // to ShowImg and SaveImg, and VZ plate info to onVzPlateInfo, with the confidence
            // ignored.
            cameras = new Form_XJMain.CameraCallbacks(this, ReceivePlate, ICECapture, SaveImg, new DShowImg(ShowImg), new DReceiveSerialPort(ReceiveSerialPort),
                new Action<VzClientSDK.VZ_LPR_MSG_PLATE_INFO, int>((plate, nConfidence) => onVzPlateInfo(plate)));
            Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Init();
            // SDK logging is on only when ParkCamera_BLogOpen is 1, and it writes to the Logs
            // folder beside the executable.
            Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_LogConfig(ParkConfig.ParkCamera_BLogOpen == 1 ? 1 : 0, Application.StartupPath + "\\Logs");
            VzClientSDK.VzLPRClient_Setup();
            VzClientSDK_C3.VzLPRClient_Setup();
            // The QY2 SDK folder is added to the search paths before Net_Init runs.
            AddEnvironmentPaths(Application.StartupPath + @"\SDK\QY2");
            Console.Write(isQYNetSDK2 ? QYNetSDK2.Net_Init() : QYNetSDK.Net_Init());
            //千易的识别图片回调在这里登记，IO与脱机记录回调由Connection登记
            if (isQYNetSDK2)
            {
                // The delegates are kept in fields as well as registered, so they stay reachable
                // while native code holds them. The report and offline callbacks are only stored
                // here; Connection registers them later.
                QYNetSDK2.Net_RegImageRecv2(fGetImageCB22 = cameras.FGetImageCB22);
                fGetReportCBEx2 = cameras.FGetReportCBEx2;
                fGetOffLinePayRecordCB2 = cameras.FGetOffLinePayRecordCB2;
                fGetOffLineImageCBEx2 = cameras.FGetOffLineImageCBEx2;
            }
            else
            {
                QYNetSDK.Net_RegImageRecv2(fGetImageCB2 = cameras.FGetImageCB2);
                fGetReportCBEx = cameras.FGetReportCBEx;
                fGetOffLinePayRecordCB = cameras.FGetOffLinePayRecordCB;
                fGetOffLineImageCBEx = cameras.FGetOffLineImageCBEx;
            }
            Park_cameraSDK.DaHua.NETClient.Init();
            Park_cameraSDK.DaHua.NETClient.SetAutoReconnect();
            Park_cameraSDK.DaHua.OEM.NETClient.Init();
            Park_cameraSDK.DaHua.OEM.NETClient.SetAutoReconnect();
            CHCNetSDK.NET_DVR_Init();
            // CHCNetSDK waits 2000 ms with one attempt per connect and reconnects every 5000 ms.
            CHCNetSDK.NET_DVR_SetConnectTime(2000, 1);
            CHCNetSDK.NET_DVR_SetReconnect(5000, 1);
        }

        /// <summary>
        /// 连接本界面已有的处理方法
        /// </summary>
        private void InitDelegates()
        {
            onConnectionCamera += Connection;
            onInOutParkUI += InOutParkUI;
            onShowImg += ShowImg;
            onICECapture += ICECapture;
            onrefreshImgAndVNumber += refreshImgAndVNumber;
            onReceiveSerialPort += ReceiveSerialPort;
            onOpenInParkForm += OpenInParkForm;
            onOpenOutParkForm += OpenOutParkForm;
            onOpenOutParkForm2 += OpenOutParkForm2;
            onOpenOutParkByPay += OpenOutParkByPay;
            onReceivePlate += ReceivePlate;
            onReconnectionCamera += ReconnectionCamera;
            onRefreshSit += RefreshSit;
            onRefreshSitInvoke += RefreshSitInvoke;
            onInitUser += InitUser;
            // Removing before adding leaves a single subscription if this runs again;
            // analyzerDataCallBack2 is handled the same way.
            onReceiveInPayCharge -= ReceiveInPayCharge;
            onReceiveInPayCharge += ReceiveInPayCharge;
            onCameraEncryption += CameraEncryption;
            onFormSetAppState += SetAppStateForm;
            onSetAppState += SetAppState;
            //有车位时自动入场（1进场 2出场）
            onAutoInOutPark += (plate, index, type) => BeginInvoke(new Action(() =>
            {
                if (type == 1) ReceiveInPark(plate, index); else ReceiveOutPark(plate, index);
            }));
            //真视相机（C3）的串口、IO与车牌
            serial_recv_ += OnserialRECV;
            serial_recv__C3 += OnserialRECV;
            io_revc += OnIOStateRECV;
            io_revc_C3 += OnIOStateRECV;
            onVzClientSDKPlateInfo += onVzPlateInfo;
            onVzClientSDKPlateInfo_C3 += onVzPlateInfo_C3;
            analyzerDataCallBack2 -= DHAnalyzerDataCallBack2;
            analyzerDataCallBack2 += DHAnalyzerDataCallBack2;
            qyUpdatePlateInfo2 = cameras.onQYUpdatePlateInfo2;
            //华夏、真视（含C3）、大华相机的回调：车牌经本界面的ReceivePlate处理
            onPlate = cameras.SDK_OnPlate;
            onSerialPort = cameras.SDK_OnSerialPort;
            onPastPlate = cameras.SDK_OnPastPlate;
            onIOEvent = cameras.SDK_OnIOEvent;
            m_PlateResultCB += cameras.OnPlateResult;
            m_PlateResultCB_C3 += cameras.OnPlateResult;
            analyzerDataCallBack += cameras.DHAnalyzerDataCallBack;
            transComCallBack += cameras.DHfTransComCallBack;
            transComCallBack2 += cameras.DHfTransComCallBack2;
        }

        /// <summary>
        /// 云服务（PP云）连接状态，来自通道线程，转到界面线程
        /// </summary>
        public void SetAppStateForm(AppState state, int type)
        {
            this.BeginInvoke(onSetAppState, new object[] { state, type });
        }

        /// <summary>
        /// 磅房界面没有状态按钮：连上后不再提示，未连上前第一次断开或异常时提示一次
        /// </summary>
        private void SetAppState(AppState state, int type)
        {
            // Negative types and the Starting state are ignored.
            if (type < 0 || state == AppState.Starting)
            {
                return;
            }
            // SetAppStateF is cleared by the first state past Starting. So at most one warning is
            // shown, and none at all if that first state is Started.
            if (state != AppState.Started && SetAppStateF)
            {
                MessageBox.Show("云服务端连接失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            SetAppStateF = false;
        }
        #endregion

        #region 定时任务、定制接口与设备服务
        private void StartServices()
        {
            // Two separate try blocks mean a failure in scheduling or the custom interfaces does
            // not stop the caches and pay server. The card and device setup below sits outside
            // both blocks, so its exceptions reach the caller.
            try
            {
                Form_XJMain.StartQuartz();
                // Without the custom key, the log records that uploads are off and
                // DingZhiUtil.init is called; StartDingZhi still runs after it.
                if (!isDingZhiServer)
                {
                    RunLog.Save("检测不到定制服务专用加密狗，关闭上传服务");
                    DingZhiUtil.init();
                }
                StartDingZhi();
            }
            catch (Exception ex)
            {
                Log.Error("磅房界面启动定时任务异常：" + ex.Message);
            }
            try
            {
                Form_XJMain.InitCaches();
                StartPayServer();
            }
            catch (Exception ex)
            {
                RunLog.Save("异常：" + ex.Message);
            }
            if (ParkConfig.ParkPlate_ControlCard_Open == 1)
            {
                //刷卡：卡号与车牌核对(模式2)时记下每个车道的卡和车牌
                ReadCardList = new Dictionary<int, CardOrPlate>();
                cardOrPlateList = ParkConfig.ParkPlate_ControlCardCheck == 2 ? new Dictionary<int, CardOrPlate>() : null;
                int port;
                // An unparseable port leaves port at 0.
                int.TryParse(ParkConfig.ParkPlate_ControlCard_ReceiveServerPort, out port);
                ReadCardServer.bStopWatchServer = false;
                // ReadCardList is created before the server starts because ReadCard indexes it on
                // every read.
                ReadCardServer.onReadCard += ReadCard;
                ReadCardServer.WatchingServerRuning(ParkConfig.ParkPlate_ControlCard_ReceiveServerIP, port);
            }
            if (ParkConfig.ParkCamera_healthCode_Open == 1)
            {
                ReadCodeList = new Dictionary<int, healthCodeOrPlate>();
                healthCodeOrPlateList = new Dictionary<int, healthCodeOrPlate>();
            }
            Form_XJMain.StartDeviceServers();
        }

        /// <summary>
        /// 磅房界面用到的定制接口（关闭界面时停止8、9、11、18）
        /// </summary>
        private static void StartDingZhi()
        {
            // Each interface starts only when its own Open flag is 1. They do not depend on each
            // other and start in the order listed.
            if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
            {
                DingZhi_JieKou1_HeartBeat.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1)
            {
                DingZhi_JieKou5_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou7_Open == 1)
            {
                otherPay.定制项目.接口7_山西运城管控车辆门禁.DingZhi_JieKou7_Upload.Init();
                DingZhi_JieKou7_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou8_Open == 1)
            {
                otherPay.定制项目.接口8_兰科卡口系统.DingZhi_JieKou8_Upload.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
            {
                otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou11_Open == 1)
            {
                otherPay.定制项目._2022.接口11_zalrevel.DingZhi_JieKou11_Upload.login();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1)
            {
                otherPay.定制项目._2022.接口12_高强市政道闸系统.DingZhi_JieKou12_Upload.login();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
            {
                // Interface 18 also sets the global isSimpleDataBase to 1 before it starts.
                MyConst.isSimpleDataBase = 1;
                otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou31_Open == 1)
            {
                otherPay.定制项目._2022.接口31_南阳市台账上传.DingZhi_JieKou31_Upload.GetApiToken();
                DingZhi_JieKou31_Quartz.Start();
            }
        }
        #endregion
    }
}
