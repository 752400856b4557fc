/*
 * Declares the main form's shared state: lookup tables keyed by integer index (controllers, park
 * areas, plates, pay windows, card and code readings), per-device handle arrays, callback delegate
 * holders, lock objects, and the delegate signatures the form's other parts use. Every field here
 * is static, so one copy is shared by all Form_Main instances and by any thread that reaches the
 * class. Some collections start empty, while others and most handle arrays start null and must be
 * assigned before they are indexed or added to. The fixed 32-element arrays limit a usable index
 * to 0 through 31.
 */
using NLog;
using Park_common;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.park;
using Park_cameraSDK;
using Park_cameraSDK.DaHua;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.GalvoZa;
using Park_cameraSDK.CaltaVik;
using Park_charge;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Media;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using Amib.Threading;
using System.Runtime.InteropServices.ComTypes;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using System.Security.Principal;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Static flag shared across the process. It starts false and stays false until some other
        /// code sets it.
        /// </summary>
        public static bool IsWarning = false;

        /// <summary>
        /// 控制器集合
        /// </summary>
        public static Dictionary<int, ControlInfo> controlList = new Dictionary<int, ControlInfo>();

        /// <summary>
        /// 停车区域集合
        /// </summary>
        public static Dictionary<int, ParkAreas> parkAreasList = new Dictionary<int, ParkAreas>();

        /// <summary>
        /// Starts false; as a static it keeps whatever value was last assigned for the life of the
        /// process.
        /// </summary>
        public static bool HasSmallPark = false;

        /// <summary>
        /// One pool is created when the type is first initialized, using the default constructor,
        /// and all instances and threads share it.
        /// </summary>
        private static SmartThreadPool smartThread = new SmartThreadPool();
        /// <summary>
        /// Collects IWorkItemResult handles returned for queued work items. List&lt;T&gt; is not
        /// thread-safe, so concurrent adds from several threads need outside locking.
        /// </summary>
        private static List<IWorkItemResult> ResultItem = new List<IWorkItemResult>();

        //大华事件信息
        public class DHEventInfo
        {
            /// <summary>
            /// Every field up to Address is a string, so numeric values such as Index, Count or
            /// LaneNumber have to be parsed by whoever reads them.
            /// </summary>
            public string ID { get; set; }
            public string Time { get; set; }
            public string Type { get; set; }
            public string GroupID { get; set; }
            public string Index { get; set; }
            public string Count { get; set; }
            public string PlateNumber { get; set; }
            public string PlateType { get; set; }
            public string PlateColor { get; set; }
            public string VehicleType { get; set; }
            public string VehicleColor { get; set; }
            public string VehicleSize { get; set; }
            public string LaneNumber { get; set; }
            public string Address { get; set; }
            /// <summary>
            /// FileLenth and OffSet are uint, so neither can be negative. Together with Buffer they
            /// can describe a byte range inside it.
            /// </summary>
            public uint FileLenth { get; set; }
            public uint OffSet { get; set; }
            public byte[] Buffer { get; set; }
        }
        /// <summary>
        /// Process-wide flag that starts false.
        /// </summary>
        public static bool isDingZhiServer = false;
        /// <summary>
        /// Held as an int rather than a bool, so it can count or carry more than two states. It
        /// starts at 0.
        /// </summary>
        private static int hasZsSJ = 0;

        /// <summary>
        /// Each member has an explicit value, so casting an int from 0 to 4 maps directly onto a
        /// state. Any other number still casts without error but matches no named member.
        /// </summary>
        public enum AppState
        {
            Starting = 0,
            Started = 1,
            Stoping = 2,
            Stoped = 3,
            Error = 4
        }

        #region 入场界面界面显示与计费处理

        //委托
        private delegate void DShowGateState(int index, int gateType);

        //委托
        public delegate void DShowGateStateForm(int index, int gateType);

        //委托
        public delegate void DAutoInOutPark(ParkPlateInfo plate, int index, int type);

        //委托
        private delegate void DInOutParkUI(ParkPlateInfo plate, int index);
        //委托
        public delegate void DInOutParkUI_Public(ParkPlateInfo plate, int index);

        //委托
        public delegate void DClosePayForm(int index);

        //委托
        private delegate void DOpenOutParkForm(ParkPlateInfo plate, int index);
        /// <summary>
        /// Same parameter list as DOpenOutParkForm but a separate type. A method group converts to
        /// either one, but an instance of one delegate type cannot be assigned to the other.
        /// </summary>
        private delegate void DOpenOutParkForm2(ParkPlateInfo plate, int index);

        //委托
        private delegate void DOpenInParkForm(ParkPlateInfo plate, int index);
        //委托
        public delegate void DReceiveInPayCharge(ParkPlateInfo plate, int index, Park_charge.unit.ThreadHardUtil.MsgInfo msgInfo);

        /// <summary>
        /// Like DAutoInOutPark, it takes the plate, the lane index and an int type selector.
        /// </summary>
        public delegate void DOpenOutParkByPay(ParkPlateInfo plate, int index, int type);

        //委托
        private delegate void DMyReceiveGate(int index);

        #endregion
        /// <summary>
        /// Private, static and readonly, so every instance locks the same object, no outside code
        /// can lock on it, and it cannot be swapped while a thread holds it.
        /// </summary>
        private static readonly object syncInOutParkUI = new object();
        /// <summary>
        /// Plate records keyed by lane index. Dictionary is not safe for concurrent writes, so
        /// threads that change it need a shared lock.
        /// </summary>
        public static Dictionary<int, ParkPlateInfo> InOutPlateList = new Dictionary<int, ParkPlateInfo>();

        /// <summary>
        /// 收费界面界面显示数组
        /// </summary>
        public static Form_Pay[] form_Pays = new Form_Pay[32 * 3];
        /// <summary>
        /// Keyed by lane index. form_Pays has three slots for each of 32 lanes, so a lane index of
        /// 32 or more has no pay window.
        /// </summary>
        public static Dictionary<int, string> PayFormList = new Dictionary<int, string>();

        //并机收费标志
        private static bool isMulitPayControl = false;

        //委托
        public delegate void DFormReceiveInOrOutPark(string plateNumber, string noLicenceUserId, int index, int type);

        //委托
        public delegate void DReceiveSerialPort(string msg, string IP);

        //委托
        public delegate void DReconnectionCamera(CameraCInfo camera);

        //委托
        public delegate object DConnectionCamera(object camera);

        //委托
        private delegate void DCameraSuccess(CameraCInfo camera);

        //委托
        public delegate object DReceivePlate(object obj);

        /// <summary>
        /// Static readonly lock object; replacing it is impossible, so every thread that locks on
        /// it waits on the same monitor.
        /// </summary>
        private static readonly object syncReceivePlate = new object();

        //委托
        private delegate void UpdatePlateInfo(string ImgUrl, string strIP, string strNum, string strColor,
            uint nVehicleColor, uint nAlarmType, short nVehiclType, uint nCapTime, int index, string strLogName,
            ICE_RECT_S stVlprInfo, int nConfidence);

        //委托
        public delegate void DFormSetAppState(AppState state, int type);

        /// <summary>
        /// Same signature as the public DFormSetAppState but kept private, so only this class can
        /// create instances of this type.
        /// </summary>
        private delegate void DSetAppState(AppState state, int type);

        //委托
        public delegate void DAUpdatePlateInfo(string strIP, string strNum, string strColor, string img1,
            int nConfidence);

        /// <summary>
        /// Private twin of the public DAUpdatePlateInfo signature.
        /// </summary>
        private delegate void HKUpdatePlateInfo(string strIP, string strNum, string strColor, string img1,
            int nConfidence);

        //委托
        public delegate void DHUpdatePlateInfo(string strIP, string strNum, string strColor, string carColor,
            string carBrand, string img1);

        //委托
        public delegate void XLTUpdatePlateInfo(int CameraIndex, string strIP, string strNum, string strColor,
            string img1, int nConfidence);

        //委托
        public delegate void QYUpdatePlateInfo(string strIP, string strNum, string strColor, string img1,
            int nConfidence);

        //委托
        private delegate void VzClientSDKPlateInfo(VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo, int nConfidence);
        /// <summary>
        /// Matches VzClientSDKPlateInfo's signature as a distinct private delegate type.
        /// </summary>
        private delegate void VzClientSDKPlateInfo_SJ(VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo, int nConfidence);

        /// <summary>
        /// Takes a whole list of plate-info structs plus a carType int, unlike the single-struct
        /// VzClientSDK delegates above.
        /// </summary>
        private delegate void VzClientSDKPlateInfo_C3(List<VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO> plateInfoList, int nConfidence, int carType);

        //委托
        public delegate string DICECapture(int index);

        //委托
        public delegate void DShowImg(string IP, string ImgUrl, int type, string VNumber);

        //委托
        public delegate void DrefreshImgAndVNumber(int i, string VNumber, Color color);

        //委托
        public delegate void DRefreshSit(int type);

        /// <summary>
        /// Same single-int signature as DRefreshSit under a second type name.
        /// </summary>
        public delegate void DRefreshSitInvoke(int type);

        #region 一体机

        /// <summary>
        /// Created empty at type load and keyed by int index, as PlateInfoList is.
        /// </summary>
        public static Dictionary<int, PlateInfo> PlateInfoList2 = new Dictionary<int, PlateInfo>();
        /// <summary>
        /// Created empty at type load. As a static dictionary, its entries persist across form
        /// instances until they are removed.
        /// </summary>
        public static Dictionary<int, PlateInfo> PlateInfoList = new Dictionary<int, PlateInfo>();
        /// <summary>
        /// Null until assigned, so reading it before then throws NullReferenceException.
        /// </summary>
        public static Dictionary<int, PlateInfo> PlateInfoListByCarDeatil = null; //停车详细页面使用
        #endregion

        /// <summary>
        /// Static readonly lock object, shared by every caller that locks on it.
        /// </summary>
        private static readonly object syncConnection = new object();
        //连接相机句柄
        public static int[] VcHandles = null;
        //相机实时流句柄
        public static int[] VcRealPlayHandles = null;
        //串口服务句柄
        public static int[] VcSerialHandles = null;

        //博创图片路径
        private static readonly object syncGetFileUrl = new object();

        //华夏相机句柄
        public static IntPtr[] ICEHandles = new IntPtr[32]
      {
        IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero,
            IntPtr.Zero
      };

        //千易相机句柄
        public static int[] QYHandles = null;
        /// <summary>
        /// These callback fields are static, so each delegate assigned here stays reachable for the
        /// garbage collector while the field refers to it. Holding the delegate this way keeps it
        /// alive while unmanaged code still holds a pointer to it.
        /// </summary>
        private static QYNetSDK.FGetImageCB2 fGetImageCB2 = null;
        private static QYNetSDK.FGetReportCBEx fGetReportCBEx = null;
        private static QYNetSDK.FGetOffLinePayRecordCB fGetOffLinePayRecordCB = null;
        private static QYNetSDK.FGetOffLineImageCBEx fGetOffLineImageCBEx = null;
        /// <summary>
        /// Second set of holders, typed on QYNetSDK2 rather than QYNetSDK. The two sets are
        /// separate types and cannot be assigned to each other.
        /// </summary>
        private static QYNetSDK2.FGetImageCB2 fGetImageCB22 = null;
        private static QYNetSDK2.FGetReportCBEx fGetReportCBEx2 = null;
        private static QYNetSDK2.FGetOffLinePayRecordCB fGetOffLinePayRecordCB2 = null;
        private static QYNetSDK2.FGetOffLineImageCBEx fGetOffLineImageCBEx2 = null;

        /// <summary>
        /// Dedicated lock object for the report callback path. Keeping it separate from the other
        /// locks means those paths do not block one another.
        /// </summary>
        private static readonly object FGetReportCBEx_obj = new object();

        //大华相机句柄
        public static IntPtr[] DHHandles = null;
        /// <summary>
        /// Null until allocated, like DHHandles.
        /// </summary>
        public static IntPtr[] DHRealPlayHandles = null;
        /// <summary>
        /// Null until allocated. Its length must cover any index used to reach it.
        /// </summary>
        public static IntPtr[] DHanalyzerHandles = null;
        /// <summary>
        /// Null until allocated.
        /// </summary>
        public static IntPtr[] DHlTransComChannels = null;

        //海康路外相机句柄
        private static CHCNetSDK.MSGCallBack_V31 hk_falarmData_V31 = null;
        //海康相机老句柄
        private static CHCNetSDK.MSGCallBack hk_falarmData = null;
        //海康串口服务句柄
        private static CHCNetSDK.SERIALDATACALLBACK fSerialDataCallBack = null;

        //华视天指相机句柄
        public static int[] DAHandles = null;

        //信路通句柄
        public static IntPtr[] XLTHandles = new IntPtr[32]
		{
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero,
			IntPtr.Zero
		};

        //信路通播放控件
        public static HvPlayer[] XLT_plays = new HvPlayer[32];

        //信路通串口回调
        private static HVAPI_CALLBACK_RESULT xlt_szCallBack = null;

        #region 初始化树

        //委托
        private delegate void DInitTree();

        #endregion

        #region 权限

        //委托
        public delegate void DInitUser(User u);

        #endregion

        #region 保存图片

        /// <summary>
        /// Static readonly lock object reserved for image saving.
        /// </summary>
        private static readonly object syncSaveImg = new object();
        /// <summary>
        /// Null until assigned, so lookups before then throw.
        /// </summary>
        public static Dictionary<int, int> gateTypeList = null;

        #endregion

        #region 停车场区域

        /// <summary>
        /// Null until a table is assigned.
        /// </summary>
        private static DataTable dataTableArea = null;
        /// <summary>
        /// Starts at 0; the int ID is held as a static field.
        /// </summary>
        private static int comboBox_parkAreasID = 0;

        #endregion

        #region 终端加密      

        //相机加密机服务定时心跳委托
        public delegate void DCameraEncryption();

        #endregion

        #region 清除超时车辆


        //委托
        private delegate void DForm_OverTimePlateList(int type);

        /// <summary>
        /// Public counterpart of the private DForm_OverTimePlateList, with the same single int
        /// parameter.
        /// </summary>
        public delegate void DForm_OverTimePlateListByMain(int type);
        #endregion

        /// <summary>
        /// Starts at DateTime.MinValue, so any "now minus this" span is at least about two thousand
        /// years. A first check of the form elapsed greater than some interval therefore passes at
        /// once.
        /// </summary>
        private static DateTime reconnectionPPTime = DateTime.MinValue;
        #region  SendAuthCode 相关参数
        /// <summary>
        /// Null until created. Like OldCodeTimeList, it is keyed by int index.
        /// </summary>
        private static Dictionary<int, string> OldCodeList = null;
        /// <summary>
        /// Paired with OldCodeList by key. Both are null until assigned.
        /// </summary>
        private static Dictionary<int, DateTime> OldCodeTimeList = null;
        /// <summary>
        /// Process-wide; its value stays between calls until it is overwritten.
        /// </summary>
        public static string OldCode = ""; //缓存付款码
        /// <summary>
        /// Static readonly lock object dedicated to the auth-code fields.
        /// </summary>
        private static readonly object SendAuthCode_obj = new object();
        #endregion

        #region card相关参数
        /// <summary>
        /// Keeps a plate reading and a card reading side by side, each with its own DateTime. The
        /// two times show when each value arrived, so code can compare them.
        /// </summary>
        private class CardOrPlate
        {
            /// <summary>
            /// 车牌号
            /// </summary>
            public string plateNumber { get; set; }

            /// <summary>
            /// 车牌时间
            /// </summary>
            public DateTime plateTime { get; set; }
            /// <summary>
            /// 卡号
            /// </summary>
            public string cardNumber { get; set; }

            /// <summary>
            /// 卡号时间
            /// </summary>
            public DateTime cardTime { get; set; }
        }
        /// <summary>
        /// Null until created; keyed by int index.
        /// </summary>
        private static Dictionary<int, CardOrPlate> cardOrPlateList = null;
        /// <summary>
        /// Null until created. It is a separate dictionary of the same type as cardOrPlateList.
        /// </summary>
        private static Dictionary<int, CardOrPlate> ReadCardList = null;
        #endregion

        #region healthCode 相关参数
        /// <summary>
        /// Public and null until assigned. Other classes can reach it directly.
        /// </summary>
        public static Dictionary<int, healthCodeOrPlate> healthCodeOrPlateList = null; //健康码入场
        /// <summary>
        /// Private and null until assigned; the same value type as healthCodeOrPlateList.
        /// </summary>
        private static Dictionary<int, healthCodeOrPlate> ReadCodeList = null;//健康码出场

        /// <summary>
        /// Takes a lane index and the card number as a string.
        /// </summary>
        public delegate void MyDCardMsg(int index, string cardNumber);

        /// <summary>
        /// Unlike most delegates here, it returns a string, so a caller gets a value back from each
        /// invoked handler. For a multicast instance, only the last handler's return value is kept.
        /// </summary>
        public delegate string MsgCodeEventHandler(ParkPlateInfo plate, string code);
        #endregion
    }
}
