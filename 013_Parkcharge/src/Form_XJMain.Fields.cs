/*
 * Static state shared by every Form_XJMain instance: channel and area tables, one thread pool and
 * several lock objects, per-brand camera handle arrays, and SDK callback delegates held in static
 * fields. The delegate types at the end give Control.BeginInvoke and the camera wrappers concrete
 * signatures. Worker threads and the UI thread both read these tables, so the lock objects are
 * used to keep their steps in order.
 */
using Amib.Threading;
using Park_cameraSDK;
using Park_cameraSDK.CaltaVik;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.ValvaRio;
using Park_charge.unit;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.park;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Park_charge
{
    /// <summary>
    /// 出入库界面的静态变量与委托：通道、区域、各品牌相机句柄和回调、进出场缓存、重复车牌/卡/健康码过滤
    /// </summary>
    public partial class Form_XJMain : Form
    {
        #region 通道与区域
        public static bool IsWarning = false;//是否开启告警
        /// <summary>
        /// Keys are the channel numbers that InItView also puts in each ViewPanel's panelMax.Tag;
        /// ShowImg finds a key by matching cCameraIP.
        /// </summary>
        public static Dictionary<int, ControlInfo> controlList = new Dictionary<int, ControlInfo>();//控制器集合
        /// <summary>
        /// InitTree swaps in a freshly queried dictionary instead of filling this one, so any
        /// reference taken earlier keeps the old contents.
        /// </summary>
        public static Dictionary<int, ParkAreas> parkAreasList = new Dictionary<int, ParkAreas>();//停车场区域集合
        /// <summary>
        /// Set by InitTree: true when at least one V_Park_Control row has cParkType=2.
        /// </summary>
        public static bool HasSmallPark = false;//是否有小车位
        public static bool isDingZhiServer = false;//是否是定制服务器
        #endregion

        #region 线程池与锁
        /// <summary>
        /// Static, so one pool serves all instances and worker threads.
        /// </summary>
        private static SmartThreadPool smartThread = new SmartThreadPool();//全局线程池
        private static List<IWorkItemResult> ResultItem = new List<IWorkItemResult>();
        /// <summary>
        /// These are static readonly, so every thread locks the same object for a given kind of
        /// work.
        /// </summary>
        private static readonly object syncInOutParkUI = new object();
        private static readonly object syncReceivePlate = new object();
        private static readonly object syncConnection = new object();
        private static readonly object syncGetFileUrl = new object();
        /// <summary>
        /// SaveImg holds this lock across its whole body, so two cameras cannot both see a name as
        /// free and then write the same file.
        /// </summary>
        private static readonly object syncSaveImg = new object();
        private static readonly object SendAuthCode_obj = new object();
        #endregion

        #region 进出场车辆
        /// <summary>
        /// Handed to InParkFlow by ReceiveInPark, which shares this instance with it.
        /// </summary>
        public static Dictionary<int, ParkPlateInfo> InOutPlateList = new Dictionary<int, ParkPlateInfo>();//正在出入口的车辆
        /// <summary>
        /// Fixed at 32 * 3 = 96 slots; an index outside 0..95 throws IndexOutOfRangeException.
        /// </summary>
        public static Form_Pay[] form_Pays = new Form_Pay[32 * 3];//正在缴费的车辆
        public static Dictionary<int, string> PayFormList = new Dictionary<int, string>();
        private static bool isMulitPayControl = false;//多缴费通道
        private static Dictionary<int, PlateInfo> PlateInfoList = new Dictionary<int, PlateInfo>();//接收到的车辆信息
        #endregion

        #region 相机句柄
        /// <summary>
        /// Only this array is allocated up front, with 32 slots; the other handle arrays start as
        /// null and must be assigned before they are indexed.
        /// </summary>
        public static IntPtr[] ICEHandles = new IntPtr[32];//华厦
        public static int[] QYHandles = null;//千易
        public static int[] VcHandles = null;//迅锐
        public static int[] VcRealPlayHandles = null;
        public static int[] VcSerialHandles = null;
        public static IntPtr[] DHHandles = null;//大华登录
        public static IntPtr[] DHRealPlayHandles = null;
        public static IntPtr[] DHanalyzerHandles = null;
        public static IntPtr[] DHlTransComChannels = null;

        /// <summary>
        /// SDK回调委托放在静态变量里，防止被回收
        /// </summary>
        private static QYNetSDK.FGetImageCB2 fGetImageCB2 = null;//千易识别图片
        /// <summary>
        /// The QYNetSDK and QYNetSDK2 delegate types are distinct, so each variant needs its own
        /// field.
        /// </summary>
        private static QYNetSDK2.FGetImageCB2 fGetImageCB22 = null;
        private static QYNetSDK.FGetReportCBEx fGetReportCBEx = null;//千易识别结果
        private static QYNetSDK2.FGetReportCBEx fGetReportCBEx2 = null;
        private static QYNetSDK.FGetOffLinePayRecordCB fGetOffLinePayRecordCB = null;//千易脱机缴费记录
        private static QYNetSDK2.FGetOffLinePayRecordCB fGetOffLinePayRecordCB2 = null;
        private static QYNetSDK.FGetOffLineImageCBEx fGetOffLineImageCBEx = null;//千易手动抓拍
        private static QYNetSDK2.FGetOffLineImageCBEx fGetOffLineImageCBEx2 = null;
        private static CHCNetSDK.MSGCallBack_V31 hk_falarmData_V31 = null;//海康报警回调
        private static CHCNetSDK.SERIALDATACALLBACK fSerialDataCallBack = null;//海康透明通道回调

        /// <summary>
        /// 大华事件信息（字段同主界面）
        /// </summary>
        public class DHEventInfo : Form_Main.DHEventInfo
        {
        }
        #endregion

        #region 支付码、重复车牌/卡/健康码过滤
        public static string payCode = "";
        private static Park_charge.otherPay.prirelin.Down_YBYun down_YBYun = null;
        private static DateTime reconnectionPPTime = DateTime.MinValue;
        /// <summary>
        /// Unlike the channel tables, these filter dictionaries start as null and must be created
        /// before use.
        /// </summary>
        private static Dictionary<int, string> OldCodeList = null;
        private static Dictionary<int, DateTime> OldCodeTimeList = null;
        public static string OldCode = "";

        private static Dictionary<int, CardOrPlate> cardOrPlateList = null;//当前车牌号
        private static Dictionary<int, CardOrPlate> ReadCardList = null;//读取的第一个相同车牌号
        public static Dictionary<int, healthCodeOrPlate> healthCodeOrPlateList = null;
        private static Dictionary<int, healthCodeOrPlate> ReadCodeList = null;//重复的健康码/车牌
        #endregion

        /// <summary>
        /// 过车方式（ParkPlateInfo.inWay）
        /// </summary>
        private enum InWayEnum
        {
            无牌车自动入场 = 3,
            手动出场 = 3,
            二维码授权进场 = 5,
            诱导屏识别到车入场 = 19
        }

        /// <summary>
        /// Explicit values, so conversions to and from int give the same numbers wherever the state
        /// is stored or compared.
        /// </summary>
        public enum AppState { Starting = 0, Started = 1, Stoping = 2, Stoped = 3, Error = 4 }

        #region 委托
        /// <summary>
        /// Control.BeginInvoke takes a Delegate, so each call that is queued onto the UI thread
        /// needs a typed delegate such as these.
        /// </summary>
        private delegate void DInitTree();
        private delegate void DSetAppState(AppState state, int type);
        public delegate void DClosePayForm(int index);
        public delegate void DInitUser(User u);
        public delegate void DCameraEncryption();
        public delegate void MyDCardMsg(int index, string cardNumber);
        public delegate string MsgCodeEventHandler(ParkPlateInfo plate, string code);
        /// <summary>
        /// Same shape as ShowImg; SaveImg passes type 2 for plate images and 1 for full captures.
        /// </summary>
        public delegate void DShowImg(string IP, string ImgUrl, int type, string VNumber);
        public delegate void DrefreshImgAndVNumber(int i, string VNumber, Color color);
        public delegate void DRefreshSit(int type);
        public delegate void DRefreshSitInvoke(int type);
        public delegate void DReceiveSerialPort(string msg, string IP);
        /// <summary>
        /// Same shape as the Func&lt;int, string&gt; capture that CameraCallbacks stores.
        /// </summary>
        public delegate string DICECapture(int index);

        //进出场
        public delegate object DReceivePlate(object obj);
        /// <summary>
        /// Used with onInOutParkUI, which ReceiveInPark queues through BeginInvoke for InParkFlow.
        /// </summary>
        private delegate void DInOutParkUI(ParkPlateInfo plate, int index);
        public delegate void DInOutParkUI_Public(ParkPlateInfo plate, int index);
        private delegate void DOpenInParkForm(ParkPlateInfo plate, int index);
        private delegate void DOpenOutParkForm(ParkPlateInfo plate, int index);
        private delegate void DOpenOutParkForm2(ParkPlateInfo plate, int index);
        public delegate void DOpenOutParkByPay(ParkPlateInfo plate, int index, int type);
        public delegate void DAutoInOutPark(ParkPlateInfo plate, int index, int type);
        public delegate void DReceiveInPayCharge(ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msgInfo);
        public delegate void DFormReceiveInOrOutPark(string plateNumber, string noLicenceUserId, int index, int type);

        //相机
        public delegate object DConnectionCamera(object camera);
        public delegate void DReconnectionCamera(CameraCInfo camera);
        /// <summary>
        /// Private to Form_XJMain but still visible to the nested CameraCallbacks, which wraps its
        /// onPlateInfo in this type.
        /// </summary>
        private delegate void UpdatePlateInfo(string ImgUrl, string strIP, string strNum, string strColor, uint nVehicleColor, uint nAlarmType,
            short nVehiclType, uint nCapTime, int index, string strLogName, ICE_RECT_S stRect, int nConfidence);
        /// <summary>
        /// Public, and CameraCallbacks exposes its instances as internal fields so that other code
        /// can register them.
        /// </summary>
        public delegate void QYUpdatePlateInfo(string strIP, string strNum, string strColor, string img1, int nConfidence);
        public delegate void QYUpdatePlateInfo2(string strIP, string strNum, string strColor, string carColor, string carBrand, string img1);
        private delegate void HKUpdatePlateInfo(string strIP, string strNum, string strColor, string img1, int nConfidence);
        private delegate void VzClientSDKPlateInfo(VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo, int nConfidence);
        private delegate void VzClientSDKPlateInfo_C3(List<VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO> plateInfoList, int nConfidence);
        #endregion
    }
}
