/*
 * Holds the static state shared by the main charging form. Dictionaries keyed by an integer index
 * cache controllers, park areas, vehicles at entrances and exits, received plates, and
 * repeat-plate and repeat-code filters. Per-device handle arrays serve several camera SDKs,
 * alongside a shared thread pool, lock objects, and delegate types for plate, camera, payment and
 * UI callbacks. Every field here is static, so all instances and threads of the form see one copy.
 * The plain Dictionary and List collections are not thread-safe, so concurrent access has to go
 * through the lock objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Timers;
using Newtonsoft.Json;
using Amib.Threading;
using System.Runtime.Remoting.Contexts;
using System.Drawing.Drawing2D;
using System.Data.Sql;
using System.Management;
using System.ServiceModel;
using NLog;
using Park_cameraSDK;
using Park_cameraSDK.ValvaRio;//华厦SDK
using Park_cameraSDK.GallaRo;//千易SDK
using Park_cameraSDK.CaltaVik;//臻识SDK
using Park_LargeBtn;
using Park_common;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.park;

using Park_manage_dao;

using System.ServiceModel.Security;
using Park_charge.unit;
using Park_charge.otherPay.prirelin;
namespace Park_charge
{
    public partial class Form_BFMain : Form
    {
        #region 车辆入场和出场相关
        #region 静态变量区
        public static bool IsWarning = false;//是否开启告警
        /// <summary>
        /// Initialized when the class loads, so this map and parkAreasList are never null but start
        /// empty; a duplicate key passed to Add throws, while the indexer overwrites.
        /// </summary>
        public static Dictionary<int, ControlInfo> controlList = new Dictionary<int, ControlInfo>(); //控制器的集合
        public static Dictionary<int, ParkAreas> parkAreasList = new Dictionary<int, ParkAreas>(); //停车场区域集合
        public static bool HasSmallPark = false;//控制器集合里是否有小车位
        #endregion

        #region 入场/出场属性/常量
        /// <summary>
        /// Built with the library's default settings the first time the class is touched.
        /// ResultItem is an ordinary List, so appending work-item results from several threads
        /// needs a lock.
        /// </summary>
        private static SmartThreadPool smartThread = new SmartThreadPool();//多线程全局线程池

        // 操作线程池集合
        private static List<IWorkItemResult> ResultItem = new List<IWorkItemResult>();

        /// <summary>
        /// 是否是定制服务器
        /// </summary>
        public static bool isDingZhiServer = false;

        // 互斥对象，用于入口/场内显示
        private static readonly Object syncInOutParkUI = new object();
        #endregion

        #region 缓存进出场车辆
        /// <summary>
        /// 正在出入口的车辆
        /// <para>入口/出口/入口内置/出口内置，都放在一起</para>
        /// </summary>
        public static Dictionary<int, ParkPlateInfo> InOutPlateList = new Dictionary<int, ParkPlateInfo>();


        /// <summary>
        /// 正在缴费的车辆
        /// </summary>
        public static Form_Pay[] form_Pays = new Form_Pay[32 * 3];

        /// <summary>
        /// 车辆/Form_Pay关系映射集合集合
        /// </summary>
        public static Dictionary<int, string> PayFormList = new Dictionary<int, string>();

        /// <summary>
        ///判断是否开启多缴费通道
        /// </summary>
        private static bool isMulitPayControl = false;

        /// <summary>
        /// Takes and returns object, so both sides must cast to the concrete type they agree on; a
        /// wrong cast fails only at run time.
        /// </summary>
        public delegate object DReceivePlate(object obj);

        // 互斥对象，主要用于接收车牌信息的互斥操作
        private static readonly Object syncReceivePlate = new object();

        // 接收到的车辆信息
        private static Dictionary<int, PlateInfo> PlateInfoList = new Dictionary<int, PlateInfo>();
        #endregion
        #endregion

        #region 设备连接相关
        /// <summary>
        /// Like DReceivePlate, the camera is passed as object and must be cast by the target
        /// method.
        /// </summary>
        public delegate object DConnectionCamera(object camera); //建立连接委托

        // 互斥对象，主要用于建立连接的互斥操作
        private static readonly Object syncConnection = new object();
        #region 千易相关
        /// <summary>
        /// Left null until allocated, so indexing it before then throws NullReferenceException;
        /// VcHandles, DHHandles and the other null handle arrays behave the same way.
        /// </summary>
        public static int[] QYHandles = null;//千易句柄
        /// <summary>
        /// If these delegates are handed to native SDK code, keeping them in static fields stops
        /// the garbage collector from reclaiming them while the SDK can still call back.
        /// </summary>
        private static QYNetSDK.FGetImageCB2 fGetImageCB2 = null;//千易接受识别回调函数
        private static QYNetSDK.FGetReportCBEx fGetReportCBEx = null;//千易接受识别回调函数
        private static QYNetSDK.FGetOffLinePayRecordCB fGetOffLinePayRecordCB = null;//千易接受脱机缴费记录回调函数
        private static QYNetSDK.FGetOffLineImageCBEx fGetOffLineImageCBEx = null;//千易接受手动数据抓拍回调函数
        /// <summary>
        /// A second set of callbacks with the same roles as those above, typed against QYNetSDK2
        /// instead of QYNetSDK; the two sets are separate delegate types and cannot be assigned to
        /// each other.
        /// </summary>
        private static QYNetSDK2.FGetImageCB2 fGetImageCB22 = null;//千易接受下载识别记录回调函数
        private static QYNetSDK2.FGetReportCBEx fGetReportCBEx2 = null;//千易接受识别回调函数
        private static QYNetSDK2.FGetOffLinePayRecordCB fGetOffLinePayRecordCB2 = null;//千易接受脱机缴费记录回调函数
        private static QYNetSDK2.FGetOffLineImageCBEx fGetOffLineImageCBEx2 = null;//千易接受手动数据抓拍回调函数
        #endregion
        #region 华厦相关
        /// <summary>
        /// 华厦SDK2.0.3.21始终句柄的值为0
        /// </summary>
        public static IntPtr[] ICEHandles = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };
        #endregion
        #region 迅锐(数源)相关
        //数源句柄与数源监听端口是一一映射关系
        public static int[] VcHandles = null;
        //实时预览句柄
        public static int[] VcRealPlayHandles = null;
        //串口句柄
        public static int[] VcSerialHandles = null;
        // 互斥对象，主要用于获取识别图片地址，加入队列的互斥操作
        private static readonly Object syncGetFileUrl = new object();
        #endregion
        #region 大华相关
        /// <summary>
        /// 大华登录句柄
        /// </summary>
        public static System.IntPtr[] DHHandles = null;
        /// <summary>
        /// 大华实时预览名柄
        /// </summary>
        public static System.IntPtr[] DHRealPlayHandles = null;
        /// <summary>
        /// 大华智能句柄
        /// </summary>
        public static System.IntPtr[] DHanalyzerHandles = null;
        /// <summary>
        /// 大华触发io句柄
        /// </summary>
        public static System.IntPtr[] DHlTransComChannels = null;

        // 互斥对象，主要用于获取识别图片地址，加入队列的互斥操作
        private static readonly Object syncSaveImg = new object();
        /// <summary>
        /// Plain data holder with no validation. Descriptive fields such as Count, Index and
        /// LaneNumber are strings, so consumers must parse them; only FileLenth, OffSet and Buffer
        /// hold raw values.
        /// </summary>
        public class DHEventInfo
        {
            /// <summary>
            /// 事件ID
            /// </summary>
            public string ID { get; set; }
            /// <summary>
            /// 抓拍时间
            /// </summary>
            public string Time { get; set; }
            /// <summary>
            /// 事件类型
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 组ID
            /// </summary>
            public string GroupID { get; set; }
            /// <summary>
            /// 组内索引
            /// </summary>
            public string Index { get; set; }
            /// <summary>
            /// 组大小
            /// </summary>
            public string Count { get; set; }
            /// <summary>
            /// 号牌号码
            /// </summary>
            public string PlateNumber { get; set; }
            /// <summary>
            /// 号牌种类
            /// </summary>
            public string PlateType { get; set; }
            /// <summary>
            /// 号牌颜色
            /// </summary>
            public string PlateColor { get; set; }
            /// <summary>
            /// 车辆类型
            /// </summary>
            public string VehicleType { get; set; }
            /// <summary>
            /// 车身颜色
            /// </summary>
            public string VehicleColor { get; set; }
            /// <summary>
            /// 车身大小
            /// </summary>
            public string VehicleSize { get; set; }
            /// <summary>
            /// 车行道号
            /// </summary>
            public string LaneNumber { get; set; }
            /// <summary>
            /// 设备地址
            /// </summary>
            public string Address { get; set; }
            /// <summary>
            /// 文件大小
            /// </summary>
            public uint FileLenth { get; set; }
            /// <summary>
            /// 数据偏移
            /// </summary>
            public uint OffSet { get; set; }
            /// <summary>
            /// 数据缓冲
            /// </summary>
            public byte[] Buffer { get; set; }
        }
        #endregion
        #endregion

        #region 图片保存
        /// <summary>
        /// Starts as an empty string rather than null, so string methods can be called on it before
        /// any assignment.
        /// </summary>
        public static string payCode = "";
        //由点云的函数
        private static Down_YBYun down_YBYun = null;
        #endregion

        #region 重复车牌过滤
        //记录对应的出口的重复的车牌
        private static Dictionary<int, string> OldCodeList = null;

        //出场重复车牌检测集合
        private static Dictionary<int, DateTime> OldCodeTimeList = null;
        /// <summary>
        /// One shared value for all exits, unlike OldCodeList and OldCodeTimeList, which hold one
        /// entry per key. Both of those dictionaries start null and must be created before use.
        /// </summary>
        public static string OldCode = "";

        #region 自定义类
        /// <summary>
        /// Pairs a plate number and a card number, each with its own timestamp, so the two reads
        /// can be kept apart under one key.
        /// </summary>
        private class CardOrPlate
        {
            /// <summary>
            /// Unset strings here are null and unset DateTime values are DateTime.MinValue, so a
            /// never-filled entry carries the earliest possible time.
            /// </summary>
            public string plateNumber { get; set; }
            public DateTime plateTime { get; set; }
            public string cardNumber { get; set; }
            public DateTime cardTime { get; set; }
        }
        #endregion

        #region 属性/静态变量
        /// <summary>
        /// Both dictionaries start null and must be created before lookup; they map the same kind
        /// of key to separate CardOrPlate records.
        /// </summary>
        private static Dictionary<int, CardOrPlate> cardOrPlateList = null;//集合里是当前车牌号
        private static Dictionary<int, CardOrPlate> ReadCardList = null;//集合里是读取的第一个相同车牌号
        #endregion
        #endregion

        #region 健康码
        /// <summary>
        /// Public and null until assigned, unlike most caches above; ReadCodeList is also null
        /// until created.
        /// </summary>
        public static Dictionary<int, healthCodeOrPlate> healthCodeOrPlateList = null;
        //重复的健康码/车牌集合（避免一段时间内的重复请求）
        private static Dictionary<int, healthCodeOrPlate> ReadCodeList = null;
        /// <summary>
        /// Returns a string built from the plate and the code.
        /// </summary>
        public delegate string MsgCodeEventHandler(ParkPlateInfo plate,string code);
        #endregion

        #region 程序状态
        /// <summary>
        /// Values are set explicitly, so an int cast maps 0 to Starting through 4 to Error; adding
        /// a member with its own value does not shift the existing ones.
        /// </summary>
        public enum AppState
        {
            Starting = 0,
            Started = 1,
            Stoping = 2,
            Stoped = 3,
            Error = 4,
        }
        #endregion

        #region 委托
        /// <summary>
        /// The int type argument is passed through unchanged; its meanings are not fixed by this
        /// declaration.
        /// </summary>
        public delegate void DAutoInOutPark(ParkPlateInfo plate, int index, int type);
        public delegate void DCameraEncryption();
        public delegate void DClosePayForm(int index);
        /// <summary>
        /// Same signature as the private DSetAppState, but the two are distinct delegate types and
        /// an instance of one cannot be assigned to the other.
        /// </summary>
        public delegate void DFormSetAppState(AppState state, int type);
        public delegate string DICECapture(int index);
        private delegate void DInOutParkUI(ParkPlateInfo plate, int index);
        private delegate void DInitTree();
        public delegate void DInitUser(Park_common.entity.User u);
        private delegate void DOpenInParkForm(ParkPlateInfo plate, int index);
        public delegate void DOpenOutParkByPay(ParkPlateInfo plate, int index, int type);
        /// <summary>
        /// DOpenOutParkForm and DOpenOutParkForm2 share one signature yet are separate types, as
        /// are DRefreshSit and DRefreshSitInvoke.
        /// </summary>
        private delegate void DOpenOutParkForm(ParkPlateInfo plate, int index);
        private delegate void DOpenOutParkForm2(ParkPlateInfo plate, int index);
        /// <summary>
        /// Unlike the other plate delegates, this one also carries a ThreadHardUtil.MsgInfo
        /// alongside the plate and index.
        /// </summary>
        public delegate void DReceiveInPayCharge(ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msgInfo);
        public delegate void DReceiveSerialPort(string msg, string IP);
        public delegate void DReconnectionCamera(CameraCInfo camera);
        public delegate void DRefreshSit(int type);
        public delegate void DRefreshSitInvoke(int type);
        private delegate void DSetAppState(AppState state, int type);
        public delegate void DShowImg(string IP, string ImgUrl, int type, string VNumber);
        public delegate void DrefreshImgAndVNumber(int i, string VNumber, Color color);
        public delegate void MyDCardMsg(int index, string cardNumber);
        /// <summary>
        /// The second variant adds car colour and brand strings between the plate colour and the
        /// image argument, so arguments passed by position differ between the two.
        /// </summary>
        public delegate void QYUpdatePlateInfo(string strIP, string strNum, string strColor, string img1);
        public delegate void QYUpdatePlateInfo2(string strIP, string strNum, string strColor, string carColor, string carBrand, string img1);
        /// <summary>
        /// Carries the full recognition result as separate arguments, ending with the ICE_RECT_S
        /// plate rectangle; argument order must match the target method exactly.
        /// </summary>
        private delegate void UpdatePlateInfo(string ImgUrl, string strIP, string strNum, string strColor, uint nVehicleColor, uint nAlarmType, short nVehiclType, uint nCapTime, int index, string strLogName, ICE_RECT_S stVlprInfo);
        /// <summary>
        /// VzClientSDK and VzClientSDK_C3 define separate VZ_LPR_MSG_PLATE_INFO structs, so each
        /// SDK needs its own delegate type.
        /// </summary>
        private delegate void VzClientSDKPlateInfo(VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo);
        private delegate void VzClientSDKPlateInfo_C3(VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO plateInfo);
        #endregion
    }
}
