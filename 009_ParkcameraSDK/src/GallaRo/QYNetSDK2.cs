using System;
using System.Runtime.InteropServices;
using System.Text;
namespace Park_cameraSDK.GallaRo
{
    /// <summary>
    /// Every import here loads the library from the path "\SDK\QY2\NetSDK.dll". On Windows, a path
    /// that starts with a backslash is resolved against the root of the current drive, not against
    /// the executable's folder, so the process must run from the drive that holds that SDK folder.
    /// All callbacks and imports use StdCall. Most int-returning calls treat a value below zero as
    /// failure. Delegate instances passed to the Net_Reg*, Net_FindDevice, Net_SetDrawFunCallBack
    /// and Net_RegTalkConnStateCallBack imports must be held in a field for as long as the library
    /// may call them back. The marshaller creates the native thunk only for the lifetime of the
    /// delegate object, so a delegate that is later garbage collected leaves the native side
    /// calling freed code.
    /// </summary>
    public class QYNetSDK2
    {
        #region 属性
        /// <summary>
        /// These constants are used as SizeConst values in the marshalled structs below. Changing
        /// one changes the native layout of every struct that uses it. MAX_HOST_LEN sizes
        /// T_NetSetup.szHostName to 16 bytes. ONE_DIRECTION_LANES = 5 gives 5 + 1 = 6 division
        /// lines and 5 * 4 = 20 virtual-loop points in T_VideoDetectParamSetup. VERSION_NAME_LEN =
        /// 64 sizes every version and serial field in T_QueVersionRsp and T_RcvMsg.
        /// </summary>
        public const int MAX_HOST_LEN = 16;
        /** 主机名称长度 */
        public const int ONE_DIRECTION_LANES = 5;
        /** 单方向车道数 */
        public const int VERSION_NAME_LEN = 64;

        /** 会员类型 */
        public static string[] strMemberType = new string[]{
	"临时车",		/*临时 */
	"月卡" ,		/*月卡 */
	"贵宾卡" ,		/*贵宾卡 */
	"储值卡" ,		/*储值卡 */
	"领导车" ,		/*领导车 */
	"特殊车" ,		/*特殊车 */
	"内部车" ,		/*内部车 */
	"白名单" , 	/*白名单*/
	"黑名单"		/*黑名单 */
    };


        /// <summary>
        /// This is one static instance shared by every camera handle and thread in the process, so
        /// concurrent callers overwrite each other's values. Its reserved array is left null by
        /// this initializer, because new T_IOStateRsp() only zeroes the fields.
        /// </summary>
        public static T_IOStateRsp t_IOState = new T_IOStateRsp();
        /// <summary>
        /// This is one static buffer shared by every camera handle and thread. new T_RS485Data()
        /// leaves data null. Before the struct is passed to Net_SendRS485Data, data has to be an
        /// array of exactly 1024 bytes, because the marshaller rejects a ByValArray whose length
        /// differs from SizeConst. dataLen should count only the bytes actually used, at most 1024.
        /// </summary>
        public static T_RS485Data tRS485Data = new T_RS485Data();

        #endregion 属性

        #region 回调函数定义
        /// <summary>
        /// 图片回调函数定义
        /// 功能：保存实时抓拍图片信息
        /// </summary>
        /// <param name="tHandle">句柄</param>
        /// <param name="uiImageId">图片ID</param>
        /// <param name="tImageInfo">图片信息</param>
        /// <param name="tPicInfo">图片信息</param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int FGetImageCB(int tHandle, uint uiImageId, ref T_ImageUserInfo tImageInfo, ref T_PicInfo tPicInfo);

        /// <summary>
        /// 功能：保存实时抓拍图片信息2
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="uiImageId"></param>
        /// <param name="tImageInfo"></param>
        /// <param name="tPicInfo"></param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int FGetImageCB2(int tHandle, uint uiImageId, ref T_ImageUserInfo2 tImageInfo, ref T_PicInfo tPicInfo);

        /// <summary>
        /// 功能：保存实时抓拍图片信息
        /// </summary>
        /// <param name="tHandle">句柄</param>
        /// <param name="uiImageId">图片ID</param>
        /// <param name="tImageInfo">图片信息</param>
        /// <param name="tPicInfo">图片信息</param>
        /// <param name="obj">用户数据</param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int FGetImageCBEx(int tHandle, uint uiImageId, ref T_ImageUserInfo tImageInfo, ref T_PicInfo tPicInfo, IntPtr obj);

        /// <summary>
        /// 功能：保存实时抓拍图片信息
        /// </summary>
        /// <param name="tHandle">句柄</param>
        /// <param name="uiImageId">图片ID</param>
        /// <param name="tImageInfo">图片信息</param>
        /// <param name="tPicInfo">图片信息</param>
        /// <param name="obj">用户数据</param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int FGetImageCBEx2(int tHandle, uint uiImageId, ref T_ImageUserInfo2 tImageInfo, ref T_PicInfo tPicInfo, IntPtr obj);

        /// <summary>
        /// 功能：保存离线抓拍图片信息
        /// </summary>
        /// <param name="tHandle">句柄</param>
        /// <param name="uiImageId">图片ID</param>
        /// <param name="tImageInfo">图片信息</param>
        /// <param name="tPicInfo">图片信息</param>
        /// <param name="obj">用户数据</param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int FGetOffLineImageCBEx(int tHandle, uint uiImageId, ref T_ImageUserInfo tImageInfo, ref T_PicInfo tPicInfo, IntPtr obj);

        /// <summary>
        /// 功能：保存缴费记录图片信息
        /// </summary>
        /// <param name="tHandle">句柄</param>
        /// <param name="ucType">数据类型</param>
        /// <param name="ptVehPayInfo">缴费信息</param>
        /// <param name="uiLen">缴费信息长度</param>
        /// <param name="ptPicInfo">图片信息</param>
        /// <param name="obj">用户数据</param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int FGetOffLinePayRecordCB(int tHandle, byte ucType, ref T_VehPayRsp ptVehPayInfo, uint uiLen, ref T_PicInfo ptPicInfo, IntPtr obj);

        /// <summary>
        /// 功能：报文回调函数
        /// </summary>
        /// <param name="tHandle">句柄</param>
        /// <param name="ucType">报文类型</param>
        /// <param name="ptMessage">报文数据</param>
        /// <param name="pUserData">用户数据</param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int FGetReportCBEx(int tHandle, byte ucType, IntPtr ptMessage, IntPtr pUserData);

        /// <summary>
        /// 网络搜索设备回调.
        /// </summary>
        /// <param name="ptFindDevice"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int FNetFindDeviceCallback(ref T_RcvMsg ptFindDevice, IntPtr obj);

        /// <summary>
        /// 语音对讲连接回调
        /// 功能：连接状态改变回调
        /// </summary>
        /// <param name="tHandle">相机句柄.</param>
        /// <param name="ucCtrlConnState">对讲连接状态（0表示连接建立0x11表示连接关闭).</param>
        /// <param name="obj">用户数据.</param>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate void FTalkConnStateCallBack(int tHandle, byte ucCtrlConnState, IntPtr obj);

        /// <summary>
        ///  功能：叠加图片回调函数（暂时不支持）
        /// </summary>
        /// <param name="tHandle">句柄</param>
        /// <param name="hdc">图像DC</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="obj"> 用户数据</param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int FDrawFunCallBack(int tHandle, IntPtr hdc, int width, int height, IntPtr obj);
        #endregion 回调函数定义

        #region 公共相关结构定义
        /// <summary>
        /// 定义图片大小
        /// </summary>
        public struct T_PicInfo
        {
            /** 全景图片长度 */
            public uint uiPanoramaPicLen;

            /** 车辆特写图片长度 */
            public uint uiVehiclePicLen;

            /** 全景图片数据 */
            public IntPtr ptPanoramaPicBuff;

            /** 车辆特写图片数据 */
            public IntPtr ptVehiclePicBuff;
        };

        /// <summary>
        /// 定义车牌识别基本信息1
        /// </summary>
        public struct T_ImageUserInfo
        {
            /// <summary>
            /// 图像的宽
            /// </summary>
            public ushort usWidth;

            /// <summary>
            /// 图像的高
            /// </summary>
            public ushort usHeight;

            /// <summary>
            /// 车身颜色
            /// </summary>
            public byte ucVehicleColor;

            /// <summary>
            /// 车的品牌
            /// </summary>
            public byte ucVehicleBrand;

            /// <summary>
            /// 车辆尺寸
            /// </summary>
            public byte ucVehicleSize;

            /// <summary>
            /// 车牌颜色
            /// </summary>
            public byte ucPlateColor;

            /// <summary>
            /// 车牌号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szLprResult;

            /// <summary>
            /// 车牌位置
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] usLpBox;

            /// <summary>
            /// 车牌类型
            /// </summary>
            public byte ucLprType;

            /// <summary>
            /// 速度，单位KM/H
            /// </summary>
            public ushort usSpeed;

            /// <summary>
            /// 抓拍类型
            /// </summary>
            public byte ucSnapType;
            /// <summary>
            /// This reserved byte keeps acSnapTime and every later field at the offsets the native
            /// struct expects. The structs here have no StructLayout attribute, so C# lays them out
            /// sequentially in declaration order. Removing or reordering any field shifts
            /// everything after it, and the callback then reads garbage. Every ByValArray field in
            /// a struct sent to the library must hold exactly SizeConst elements, here 16, 4 and
            /// 18.
            /// </summary>
            public byte ucReserved;

            /// <summary>
            /// 抓拍时间
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] acSnapTime;

            /// <summary>
            /// 违章代码
            /// </summary>
            public byte ucViolateCode;

            /// <summary>
            /// 车道号
            /// </summary>
            public byte ucLaneNo;

            /// <summary>
            /// 车辆ID
            /// </summary>
            public uint uiVehicleId;

            /// <summary>
            /// 车牌分数（0-100分）
            /// </summary>
            public byte ucScore;

            /// <summary>
            /// 行驶方向 0: 无方向 1: 同向 2: 逆向
            /// </summary>
            public byte ucDirection;

            /// <summary>
            /// 压线 数量
            /// </summary>
            public byte ucTotalNum;

            /// <summary>
            /// 抓拍次数
            /// </summary>
            public byte ucSnapshotIndex;
        };

        /// <summary>
        /// 定义车牌识别基本信息2
        /// </summary>
        public struct T_ImageUserInfo2
        {
            /// <summary>
            /// 图像的宽
            /// </summary>
            public ushort usWidth;

            /// <summary>
            /// 图像的高
            /// </summary>
            public ushort usHeight;

            /// <summary>
            /// 车身颜色
            /// </summary>
            public byte ucVehicleColor;

            /// <summary>
            /// 车的品牌
            /// </summary>
            public byte ucVehicleBrand;

            /// <summary>
            /// 车辆尺寸
            /// </summary>
            public byte ucVehicleSize;

            /// <summary>
            /// 车牌颜色
            /// </summary>
            public byte ucPlateColor;

            /// <summary>
            /// 车牌号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szLprResult;

            /// <summary>
            ///车牌位置
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] usLpBox;

            /// <summary>
            /// 车牌类型
            /// </summary>
            public byte ucLprType;

            /// <summary>
            /// 速度，单位KM/H
            /// </summary>
            public ushort usSpeed;

            /// <summary>
            /// 抓拍类型
            /// </summary>
            public byte ucSnapType;
            /// <summary>
            /// This reserved byte holds the same position as in T_ImageUserInfo, and every field up
            /// to ucSnapshotIndex matches that struct in order and size. The extra fields follow:
            /// uiVideoProcTime, 128 + 12 + 240 bytes of text, ucHasCar, then 3 + 252 reserved
            /// bytes. FGetImageCB2 and FGetImageCBEx2 receive this larger struct, and the other
            /// image callbacks receive T_ImageUserInfo, so each callback must be registered through
            /// its matching Net_RegImageRecv* import.
            /// </summary>
            public byte ucReserved;

            /// <summary>
            /// 抓拍时间
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] acSnapTime;

            /// <summary>
            /// 违章代码
            /// </summary>
            public byte ucViolateCode;

            /// <summary>
            /// 车道号
            /// </summary>
            public byte ucLaneNo;

            /// <summary>
            /// 车辆ID
            /// </summary>
            public uint uiVehicleId;

            /// <summary>
            /// 车牌分数（0-100分）
            /// </summary>
            public byte ucScore;

            /// <summary>
            /// 行驶方向 0: 无方向 1: 同向 2: 逆向
            /// </summary>
            public byte ucDirection;

            /// <summary>
            /// 压线 数量
            /// </summary>
            public byte ucTotalNum;

            /// <summary>
            /// 抓拍次数
            /// </summary>
            public byte ucSnapshotIndex;

            /// <summary>
            /// 视频处理时间
            /// </summary>
            public uint uiVideoProcTime;

            /// <summary>
            /// 三级车型品牌, 为"轿车-大众-帕萨特-2013-13,17-2000,1800-类似的格式
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] strVehicleBrand;

            /// <summary>
            /// 置信度
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] strConfidence;

            /// <summary>
            /// 特殊标记，目前用于厂牌识别拒识结果
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240)]
            public byte[] strSpecialCode;

            /// <summary>
            /// 有没有车, 1 --- 未设置 2 -- 有车 3 - 没车
            /// </summary>
            public byte ucHasCar;

            /// <summary>
            /// 自定义抓拍模式编号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] aucReserved1;

            /// <summary>
            /// 预留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 252)]
            public byte[] aucReserved2;
        };

        /// <summary>
        /// 缴费记录信息
        /// </summary>
        public struct T_VehPayRsp
        {
            /// <summary>
            /// 车牌号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] acPlate;

            /// <summary>
            /// 入场时间
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] acEntryTime;

            /// <summary>
            /// 出场时间
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] acExitTime;

            /// <summary>
            /// 应缴金额
            /// </summary>
            public uint uiRequired;

            /// <summary>
            /// 已缴金额
            /// </summary>
            public uint uiPrepaid;

            /// <summary>
            /// 车辆类型
            /// </summary>
            public byte ucVehType;

            /// <summary>
            /// 用户类型
            /// </summary>
            public byte ucUserType;

            /// <summary>
            /// 结果码
            /// </summary>
            public byte ucResultCode;

            /// <summary>
            /// 保留
            /// </summary>
            public byte acReserved;
        };

        /// <summary>
        /// 
        /// </summary>
        public struct T_FrameInfo
        {
            /// <summary>
            /// 帧编号
            /// </summary>
            public uint uiFrameId;

            /// <summary>
            /// 时间戳
            /// </summary>
            public uint uiTimeStamp;

            /// <summary>
            /// 数据大小
            /// </summary>
            public uint uiEncSize;

            /// <summary>
            /// 帧类型
            /// </summary>
            public uint uiFrameType;
        };

        /// <summary>
        /// 定义版本号响应
        /// </summary>
        public struct T_QueVersionRsp
        {
            /// <summary>
            /// 内核版本
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] szKernelVersion;

            /// <summary>
            /// 文件系统版本
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] szFileSystemVersion;

            /// <summary>
            /// 应用程序版本
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] szAppVersion;

            /// <summary>
            /// Web版本
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] szWebVersion;

            /// <summary>
            /// 硬件版本
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] szHardwareVersion;

            /// <summary>
            /// 设备类型名称
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] szDevType;

            /// <summary>
            /// 设备序列号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] szSerialNum;

            /// <summary>
            /// 设备过期时间
            /// </summary>
            public uint uiDateOfExpiry;

            /// <summary>
            /// DSP版本
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] szDSPVersion;
        };
        #endregion 公共相关结构定义

        #region 网络设置相关结构定义
        /// <summary>
        /// MAC配置
        /// </summary>
        public struct T_MACSetup
        {
            /// <summary>
            /// 网口编号
            /// </summary>
            public byte ucEth;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] aucReserved;

            /// <summary>
            /// MAC地址
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] aucMACAddresss;
        };

        /// <summary>
        /// 网络设置
        /// </summary>
        public struct T_NetSetup
        {
            /// <summary>
            /// 网口编号
            /// </summary>
            public byte ucEth;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] aucReserved;

            /// <summary>
            /// IP地址
            /// </summary>
            public uint uiIPAddress;

            /// <summary>
            /// 子网掩码地址
            /// </summary>
            public uint uiMaskAddress;

            /// <summary>
            /// 网关地址
            /// </summary>
            public uint uiGatewayAddress;

            /// <summary>
            /// 首选DNS服务器	
            /// </summary>
            public uint uiDNS1;

            /// <summary>
            /// 备用DNS服务器	
            /// </summary>
            public uint uiDNS2;

            /// <summary>
            /// 设备在网络上的主机名
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_HOST_LEN)]
            public byte[] szHostName;
        };

        /// <summary>
        /// 搜索设备信息
        /// </summary>
        public struct T_RcvMsg
        {
            /// <summary>
            /// 接收的报文状态码0：表示成功其他值表示异常0xff:表示内存异常
            /// </summary>
            public uint uiFlag;

            /// <summary>
            /// 设备mac地址
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] aucDstMACAdd;

            /// <summary>
            /// 本地网卡名称
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] aucAdapterName;

            /// <summary>
            /// 本地网卡子网掩码
            /// </summary>
            public uint uiAdapterSubMask;

            /// <summary>
            /// 设备类型
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] ancDevType;

            /// <summary>
            /// 设备序列号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] ancSerialNum;

            /// <summary>
            /// 应用程序版本
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] ancAppVersion;

            /// <summary>
            /// DSP版本
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public byte[] ancDSPVersion;

            /// <summary>
            /// T_NetSetup 网络配置
            /// </summary>
            public T_NetSetup tNetSetup;

            /// <summary>
            /// T_MACSetup MAC配置
            /// </summary>
            public T_MACSetup tMacSetup;
        };
        #endregion 网络设置相关结构定义

        #region 串口设置相关结构定义
        /// <summary>
        /// RS485相关数据发送
        /// </summary>
        public struct T_RS485Data
        {
            /// <summary>
            /// 485口编号
            /// </summary>
            public byte rs485Id;

            /// <summary>
            /// 保留
            /// </summary>
            public byte ucReserved;

            /// <summary>
            /// 数据长度
            /// </summary>
            public ushort dataLen;

            /// <summary>
            /// 串口数据
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public byte[] data;
        }

        /// <summary>
        /// 串口参数设置
        /// </summary>
        public struct T_RS485Setup
        {
            /// <summary>
            /// 485口编号
            /// </summary>
            public byte ucIndex;

            /// <summary>
            /// RS-485功能
            /// </summary>
            public byte ucFunction;

            /// <summary>
            /// 波特率
            /// </summary>
            public byte ucBaudRate;

            /// <summary>
            /// 数据位
            /// </summary>
            public byte ucDataBits;

            /// <summary>
            /// 停止位
            /// </summary>
            public byte ucStopBits;

            /// <summary>
            /// 校验位
            /// </summary>
            public byte ucCheckOut;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] aucReserved;
        }
        #endregion 串口设置相关结构定义

        #region I/O状态设置相关结构定义
        /// <summary>
        /// I/O状态请求响应
        /// </summary>
        public struct T_IOStateRsp
        {
            /// <summary>
            /// I/O口索引
            /// </summary>
            public byte ucIndex;

            /// <summary>
            /// I/O状态
            /// </summary>
            public byte ucLState;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] aucReserved;
        };

        /// <summary>
        /// I/O控制闸门开关
        /// </summary>
        public struct T_ControlGate
        {
            /// <summary>
            /// 有车入场控制
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public byte ucState;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ucReserved;
        };

        /// <summary>
        /// I/O控制车队脉冲
        /// </summary>
        public struct T_ControlGateQueue
        {
            /// <summary>
            /// 车队脉冲设置	0 - 介质1脉冲输出  1 - 介质2脉冲输出
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public byte ucState;

            /// <summary>
            /// 车队组索引
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public byte ucIndex;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ucReserved;

        };
        #endregion I/O状态设置相关结构定义

        #region 帐号配置相关结构定义
        /// <summary>
        /// 设置设备基本信息
        /// </summary>
        public struct T_DevSetup
        {
            /// <summary>
            /// 使用方的地区编号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szDistrictNumber;

            /// <summary>
            /// 采集工程名称
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szProjectName;

            /// <summary>
            /// 设备编号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szDevNumber;

            /// <summary>
            /// 设备安装道路名称
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szRoadName;

            /// <summary>
            ///  设备安装道路编号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szRoadNumber;

            /// <summary>
            /// 设备安装方向
            /// </summary>
            public byte ucDirection;

            /// <summary>
            ///  保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] aucReserved;

            /// <summary>
            /// 车牌
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szLicenseNum;

            /// <summary>
            /// 录号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szRecordNum;
        };
        #endregion 帐号配置相关结构定义

        #region 视频编码参数设置相关结构定义
        /// <summary>
        /// 图像参数
        /// </summary>
        public struct T_VideoCodeSetup
        {
            /// <summary>
            /// 0-识别时挂牌抓拍上传大图，其他时间抓拍小图 1-识别时挂牌抓拍上传小图，其他时间抓拍大图 2-所有抓拍均为小图 3-所有抓拍均为大图 4-识别时挂牌抓拍上传大图，其他时间不抓拍 
            /// </summary>
            public byte ucMode;

            /// <summary>
            /// 视频格式
            /// </summary>
            public byte ucFmt;

            /// <summary>
            /// 抓拍帧率
            /// </summary>
            public byte ucFps;

            /// <summary>
            /// 编码类型 0-非限码 1-限码
            /// </summary>
            public byte ucRateControl;

            /// <summary>
            /// 限码码率（bit）
            /// </summary>
            public int uiRate;

            /// <summary>
            /// 值越大压缩比越高 , 0-标准（质量优） 1-较好（质量良） 2-中等（质量中） 3-较差（质量一般） 4-差
            /// </summary>
            public byte ucIFPeriod;

            /// <summary>
            /// 是否下发超时（0：表示不使能  1：表示立即真散）
            /// </summary>
            public byte ucEnabled;

            /// <summary>
            ///  帧率增补倍数
            /// </summary>
            public byte ucIncSnapFrame;

            /// <summary>
            /// 保留
            /// </summary>
            public byte ucReserved;
        };
        #endregion 视频编码参数设置相关结构定义

        #region 视频叠加相关结构定义
        /// <summary>
        /// 视频叠加
        /// </summary>
        public struct T_Subtitle
        {
            /// <summary>
            /// 索引0-字幕1, 1-字幕2。该索引仅用于内部校验, 无需填值
            /// </summary>
            public byte ucIndex;

            /// <summary>
            /// 字幕使能	0:不使能	1:使能
            /// </summary>
            public byte ucEnabled;

            /// <summary>
            /// 字幕尺寸  0:大  1: 中  2: 小
            /// </summary>
            public byte ucFontSize;

            /// <summary>
            /// 是否在字幕中显示星期 0:关闭	1:开启
            /// </summary>
            public byte ucWeekEnabled;

            /// <summary>
            /// 前景色
            /// </summary>
            public int uiForeColor;

            /// <summary>
            /// 背景色
            /// </summary>
            public int uiBackColor;

            /// <summary>
            /// x轴坐标
            /// </summary>
            public ushort usPosX;

            /// <summary>
            /// y轴坐标
            /// </summary>
            public ushort usPosY;

            /// <summary>
            ///  字幕内容
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public byte[] ausContent;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] aucReserved;
        }
        #endregion 视频叠加相关结构定义

        #region 视频能力设置相关结构定义
        /// <summary>
        /// 定义两次编码秘钥
        /// </summary>
        public struct T_TwoEncpyption
        {
            /// <summary>
            /// 长度
            /// </summary>
            public byte uiDataLen;

            /// <summary>
            /// 缓存
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] aucDataBuff;
        };

        /// <summary>
        /// 加密开开关
        /// </summary>
        public struct T_TwoEncpyptionSet
        {
            /// <summary>
            /// 加密使能开关
            /// </summary>
            public byte switchflag;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] aucReserved;

            /// <summary>
            /// 加密秘钥
            /// </summary>
            public T_TwoEncpyption Encpyptioninfo;
        };

        /// <summary>
        /// 修改加密秘钥
        /// </summary>
        public struct T_TwoEncpyptionModify
        {
            /// <summary>
            /// 原加密秘钥
            /// </summary>
            public T_TwoEncpyption currentEncpyption;

            /// <summary>
            /// 新加密秘钥
            /// </summary>
            public T_TwoEncpyption newEncpyption;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] aucReserved;

        };
        #endregion 视频能力设置相关结构定义

        #region 视频配置相关
        /// <summary>
        /// 设置视频检测参数
        /// </summary>
        public struct T_VideoDetectParamSetup
        {
            /// <summary>
            /// 单方向车道数
            /// </summary>
            public byte ucLanes;

            /// <summary>
            /// 是否识别两轮车
            /// </summary>
            public byte ucSnapAutoBike;

            /// <summary>
            /// 防拍时长 (ms)
            /// </summary>
            public ushort usBanTime;

            /// <summary>
            /// 虚拟线圈数量
            /// </summary>
            public byte ucVirLoopNum;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] aucReserved;

            /// <summary>
            /// 车牌识别有效区域 (4点坐标)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
            public T_Point[] atPlateRegion;

            /// <summary>
            /// 抓拍停车线
            /// </summary>
            public T_Line aStopLine;

            /// <summary>
            /// 测速感应线 (测速区域四个坐标点，0，1是一个感应线，2，3是一个感应线)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
            public T_Point[] atSpeedRegion;

            /// <summary>
            /// 占道线 (0号为占道线1，1号为占道线2)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.Struct)]
            public T_Line[] atOccupCheckLine;

            /// <summary>
            /// 分道线
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONE_DIRECTION_LANES + 1, ArraySubType = UnmanagedType.Struct)]
            public T_DivisionLine[] atDivisionLine;

            /// <summary>
            /// 前部标定线
            /// </summary>
            public T_Line tPrefixLine;

            /// <summary>
            /// 左边界线
            /// </summary>
            public T_Line tLeftBorderLine;

            /// <summary>
            /// 右边界线
            /// </summary>
            public T_Line tRightBorderLine;

            /// <summary>
            /// 虚拟线圈
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ONE_DIRECTION_LANES * 4, ArraySubType = UnmanagedType.Struct)]
            public T_Point[] atVirLoop;

            /// <summary>
            /// 防拍区域
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
            public T_Point[] atBanRegion;

            /// <summary>
            /// 安装高度 (clas视频760规划专用)
            /// </summary>
            public ushort usCameraHeight;

            /// <summary>
            /// 测速区域长度 (clas视频760规划专用)
            /// </summary>
            public ushort usRectLength;

            /// <summary>
            /// 测速区域宽度 (clas视频760规划专用)
            /// </summary>
            public ushort usRectWidth;

            /// <summary>
            /// 路面周长 (clas视频760规划专用)
            /// </summary>
            public ushort usTotalDis;
        };
        #endregion 视频配置相关

        #region 时间设置相关结构定义
        /// <summary>
        /// 时间设置
        /// </summary>
        public struct T_DCTimeSetup
        {
            /// <summary>
            /// 年
            /// </summary>
            public ushort usYear;

            /// <summary>
            /// 月
            /// </summary>
            public Byte ucMonth;

            /// <summary>
            /// 日
            /// </summary>
            public Byte ucDay;

            /// <summary>
            /// 时
            /// </summary>
            public Byte ucHour;

            /// <summary>
            /// 分
            /// </summary>
            public Byte ucMinute;

            /// <summary>
            /// 秒
            /// </summary>
            public Byte ucSecond;


            /// <summary>
            /// 电子屏日期格式, 保留
            /// </summary>
            public Byte ucDayFmt;

            /// <summary>
            /// 电子屏时间格式, 保留
            /// </summary>
            public Byte ucTimeFmt;

            /// <summary>
            /// 时区, 保留
            /// </summary>
            public Byte ucTimeZone;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] aucReserved;
        };
        #endregion 时间设置相关结构定义

        #region 车辆增值功能设置相关结构定义
        /// <summary>
        /// 增值功能设置
        /// </summary>
        public struct T_VehicleVAFunSetup
        {
            /// <summary>
            /// 是否识别车牌0-识别  1-不识别
            /// </summary>
            public byte ucPlateRecogEn;

            /// <summary>
            /// 是否识别车辆尺寸
            /// </summary>
            public byte ucVehicleSizeRecogEn;

            /// <summary>
            /// 是否识别车身颜色
            /// </summary>
            public byte ucVehicleColorRecogEn;

            /// <summary>
            /// 是否识别车辆品牌
            /// </summary>
            public byte ucVehicleBrandRecogEn;

            /// <summary>
            ///  是否识别车辆尺寸
            /// </summary>
            public byte ucVehicleSizeClassify;

            /// <summary>
            /// 本地车辆标记
            /// </summary>
            public byte ucLocalCity;

            /// <summary>
            /// 是否识别车辆行驶方向
            /// </summary>
            public byte ucPlateDirection;

            /// <summary>
            /// 车牌识别间隔
            /// </summary>
            public byte ucCpTimeInterval;

            /// <summary>
            /// 默认车牌省份
            /// </summary>
            public uint uiPlateDefaultWord;

            /// <summary>
            /// 车牌最小宽度
            /// </summary>
            public ushort usMinPlateW;

            /// <summary>
            /// 车牌最大宽度
            /// </summary>
            public ushort usMaxPlateW;

            /// <summary>
            /// 是否处理双黄线车牌
            /// </summary>
            public byte ucDoubleYellowPlate;

            /// <summary>
            /// 是否处理双军警车牌 unsigned char ucDoubleArmyPlate;
            /// </summary>
            public byte ucDoubleArmyPlate;

            /// <summary>
            /// 是否处理单双警车牌
            /// </summary>
            public byte ucPolicePlate;

            /// <summary>
            /// 车牌识别特征
            /// </summary>
            public byte ucPlateFeature;
        };
        #endregion 车辆增值功能设置相关结构定义

        #region 车辆放行相关结构定义
        /// <summary>
        /// 黑白名单添加
        /// </summary>
        public struct T_BlackWhiteList
        {
            /// <summary>
            /// 操作模式 0-全部 1-追加
            /// </summary>
            public byte LprMode;

            /// <summary>
            /// 名单类型0-白单名 1-黑名单
            /// </summary>
            public byte LprCode;

            /// <summary>
            /// unsigned char Lprnew;0-删除 1-添加
            /// </summary>
            public byte Lprnew;

            /// <summary>
            /// 名单列表
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] aucLplPath;
        };

        /// <summary>
        /// 黑白名单获取数量
        /// </summary>
        public struct T_BlackWhiteListCount
        {
            /// <summary>
            /// 黑白统计
            /// </summary>
            public int uiCount;

            /// <summary>
            /// T_LPRPath
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] aucLplPath;
        };

        /// <summary>
        /// 黑白名单获取
        /// </summary>
        public struct T_GetBlackWhiteList
        {
            /// <summary>
            /// 查询模式 0-全部 1-精确查询
            /// </summary>
            public byte LprMode;

            /// <summary>
            /// 名单类型 0-白单名 1-黑名单
            /// </summary>
            public byte LprCode;

            /// <summary>
            /// 黑白名单列表
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] aucLplPath;
        };

        /// <summary>
        /// 封闭车道管理设置	
        /// </summary>
        public struct T_ParkOpenManual
        {
            /// <summary>
            /// SizeConst = 3 fixes exactly three manual-closure items in this struct. Each
            /// T_ParkLedManualItem is 8 bytes: 1 + 1 + 2 reserved + 2 + 2, with no padding. That
            /// makes 3 * 8 = 24 bytes sent by Net_SetParkOpenManual and filled by
            /// Net_QueryParkOpenManual. The array must hold exactly three elements before the call.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.Struct)]
            public T_ParkLedManualItem[] atParkLedMan;
        };
        #endregion 车辆放行相关结构定义

        #region 语言对讲相关结构定义
        /// <summary>
        /// 语音对讲相关信息
        /// </summary>
        public struct T_AudioTalkBack
        {
            /// <summary>
            /// 0不启用  1启用语音对讲
            /// </summary>
            public byte enable;

            /// <summary>
            /// 0-两次启动语音对讲
            /// </summary>
            public byte pressstatus;

            /// <summary>
            /// 语音对讲超时时间
            /// </summary>
            public byte ucOutTime;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Reserved;
        }

        /// <summary>
        /// 语音对讲连接信息
        /// </summary>
        public struct T_AudioLinkinfo
        {

            /// <summary>
            /// IP地址
            /// </summary>
            public int iIpAddr;

            /// <summary>
            /// 语音连接状态1-连接完成0-连接没有完成
            /// </summary>
            public byte ucStatus;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
            public byte[] Reserved;

        };
        #endregion 语言对讲相关结构定义

        #region 其他相关数据结构定义
        /// <summary>
        /// 车牌识别信息
        /// </summary>
        public struct T_LprResult
        {

            /// <summary>
            /// 车牌识别结果
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] LprResult;

            /// <summary>
            /// 起始时间
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] StartTime;

            /// <summary>
            /// 结束时间
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] EndTime;
        };

        /// <summary>
        /// 通过报文发送黑白名单
        /// </summary>
        public struct T_SendLprByMess
        {

            /// <summary>
            /// 名单类型
            /// </summary>
            public byte ucType;

            /// <summary>
            /// 发送数量
            /// </summary>
            public byte ucConut;

            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] aucReserved;

            /// <summary>
            /// 报文内容
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public T_LprResult[] atLprResult;
        };
        #endregion 其他相关数据结构定义

        #region 基础数据定义
        /// <summary>
        /// 
        /// </summary>
        public struct T_Point
        {
            /// <summary>
            /// The coordinates are 16-bit signed values, so each axis ranges from -32768 to 32767.
            /// Values outside that range wrap when cast from int. The point is 4 bytes and carries
            /// no padding.
            /// </summary>
            public short sX;
            /// <summary>
            /// The Y coordinate has the same 16-bit signed range as sX. The arrays of T_Point in
            /// T_VideoDetectParamSetup take 4 bytes per element, for example 4 points = 16 bytes
            /// and 20 virtual-loop points = 80 bytes.
            /// </summary>
            public short sY;
        };

        /// <summary>
        /// 
        /// </summary>
        public struct T_Rect
        {
            /// <summary>
            /// The left-top corner comes first. The native side reads the struct as two consecutive
            /// T_Point values, 8 bytes in total, so the two fields must not be swapped.
            /// </summary>
            public T_Point tLefTop;
            /// <summary>
            /// The right-bottom corner occupies the second 4 bytes of the rectangle.
            /// </summary>
            public T_Point tRightBottom;
        };

        /// <summary>
        /// 
        /// </summary>
        public struct T_Line
        {
            /// <summary>
            /// The start point takes the first 4 bytes of the 8-byte line. T_Line is embedded by
            /// value in T_VideoDetectParamSetup and T_DivisionLine, so its size and field order
            /// feed into their layouts.
            /// </summary>
            public T_Point tStartPoint;
            /// <summary>
            /// The end point takes the second 4 bytes of the line. For a pair of speed lines,
            /// points 0 and 1 form one line and points 2 and 3 the other, as noted on
            /// atSpeedRegion.
            /// </summary>
            public T_Point tEndPoint;
        };

        /// <summary>
        /// 
        /// </summary>
        public struct T_DivisionLine
        {
            /// <summary>
            /// 片段线 类型（一个线分成几段用来表示虚线）
            /// </summary>
            public byte ucDashedLine;

            /// <summary>
            /// 保留
            /// </summary>
            public byte ucReserved;
            /// <summary>
            /// The line follows the two single-byte fields. Because T_Line aligns to 2 bytes, it
            /// starts at offset 2 with no extra padding, giving 2 + 8 = 10 bytes per division line.
            /// With 6 entries, atDivisionLine takes 60 bytes in T_VideoDetectParamSetup.
            /// </summary>
            public T_Line tLine;
        };
        #endregion 基础数据定义

        #region 定义车辆增值配置参数－from车辆增值功能逻辑闭环－v3.2 2016/12/16

        /// <summary>
        /// This is the parameter block for Net_ParkGatePulseSetup and Net_QueryParkGatePulse. Its
        /// native size is 4 + 1 + 1 + 2 = 8 bytes. The int comes first, so the two bytes and the
        /// ushort pack directly after it without padding. Any field reordering changes that size.
        /// </summary>
        public struct T_ParkSetup
        {
            //路侧停车空车开闸-闸门抬杆时长(修改为（ms/100)）
            public int uiInterval;
            /// <summary>
            /// This byte and ucLedScreenMode sit between the int and the ushort. Together they keep
            /// usDownInterval at offset 6.
            /// </summary>
            public byte ucLed;//led显示模式
            //led屏幕显示模式，0为当前泊位预计费用（全）  6为24小时以下泊费用，7为24小时以上泊费用
            public byte ucLedScreenMode;
            //路外收费页面停留时间
            public ushort usDownInterval;
        };

        /// <summary>
        /// This struct has the same 132-byte layout as T_AudioLinkinfo (4 + 1 + 127), and its name
        /// differs from that one only in letter case. Net_QueryAudioLinkinfo is declared with
        /// T_AudioLinkinfo, so this type cannot be passed to it.
        /// </summary>
        public struct T_AudioLinkInfo
        {
            /// <summary>
            /// The address is carried as a 32-bit int. Its byte order is whatever the library
            /// writes, and it is not converted here.
            /// </summary>
            public int iIpAddr; //IP地址
            /** 语音连接状态*/
            public byte ucStatus; //1-连接完成，0-连接没有完成
            /** 保留*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
            public byte[] Reserved;
        };

        /// <summary>
        /// Each manual lane-closure item is exactly 8 bytes. The two reserved bytes align
        /// usStartTime to a 2-byte boundary. Without them, the start and end times would shift and
        /// T_ParkOpenManual would no longer be 24 bytes.
        /// </summary>
        public struct T_ParkLedManualItem
        {
            /** 手动封闭车道使能(0-关闭,1-开启)*/
            public byte ucEnable;
            /** 手动封闭等级(0-全部车都可以入，1-只有当前保持泊位费用为0的车可以入，2-关闭，车都不可以入)*/
            public byte ucLevel;
            /** 保留*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] aucReserved;
            /** 封闭开始时间*/
            public ushort usStartTime;
            /** 封闭结束时间*/
            public ushort usEndTime;

        };
        #endregion 定义车辆增值配置参数

        #region SDK基础接口
        /// <summary>
        /// 初始化相机SDK
        /// </summary>
        /// <returns>小于0结果异常，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_Init"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_Init();

        /// <summary>
        /// 释放相机SDK
        /// </summary>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_UNinit"), CallingConvention = (CallingConvention.StdCall))]
        public extern static void Net_UNinit();

        /// <summary>
        /// 添加相机
        /// 功能：添加相机后，创建一个对相机操作的句柄。
        /// 注：接口均为通过句柄操作相机，所以一台相机需添加一个句柄
        /// </summary>
        /// <param name="ptIp">设置相机IP</param>
        /// <returns>相机句柄，相机操作句柄。</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_AddCamera"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_AddCamera(string ptIp);

        /// <summary>
        /// 释放相机句柄
        /// 功能：关闭连接时需释放相机句柄
        /// </summary>
        /// <param name="tHandle"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_DelCamera"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_DelCamera(int tHandle);


        /// <summary>
        /// 连接相机
        /// 功能：连接相机
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="usPort">端口</param>
        /// <param name="usTimeout">超时时间(单位秒)</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_ConnCamera"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_ConnCamera(int tHandle, ushort usPort, ushort usTimeout);


        /// <summary>
        /// 关闭相机连接
        /// 功能：断开与相机的连接
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_DisConnCamera"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_DisConnCamera(int tHandle);


        /// <summary>
        /// 开始视频
        /// 功能：开启视频显示
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="niStreamType">清晰度类型0：高清，1：标清</param>
        /// <param name="hWnd">窗口句柄</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_StartVideo"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_StartVideo(int tHandle, int niStreamType, IntPtr hWnd);

        /// <summary>
        /// 关闭视频
        /// 功能关闭视频显示
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_StopVideo"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_StopVideo(int tHandle);

        /// <summary>
        /// 读取SDK版本号
        /// 功能：获取SDK值版本号
        /// ptLen第一次调用时给字符串扥配6个长度，第二次调用的时候将返回的ptLen的值返回
        /// </summary>
        /// <param name="szVersion">SDK版本号</param>
        /// <param name="ptLen">SDK版本长度</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_GetSdkVersion"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_GetSdkVersion([MarshalAs(UnmanagedType.LPStr)] StringBuilder szVersion, ref int ptLen);

        /// <summary>
        /// 读IO状态
        /// 功能：获取指定IO的当前状态量
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="ucIndex">IO口，1开始（1 - 2）</param>
        /// <param name="pucValue">状态</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_ReadGPIOState"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_ReadGPIOState(int tHandle, byte ucIndex, ref byte pucValue);


        /// <summary>
        /// 写IO状态
        /// 功能：设置指定IO状态量
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="ucIndex">IO口，1开始（1 - 2）</param>
        /// <param name="ucValue">状态</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_WriteGPIOState"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_WriteGPIOState(int tHandle, byte ucIndex, byte ucValue);

        /// <summary>
        /// 匹配两个特征码（不同帧车牌匹配）
        /// </summary>
        /// <param name="fSpecialCode1">特征码</param>
        /// <param name="fSpecialCode2">特征码</param>
        /// <returns>特征码匹配值，可通过该值确定识别的相似度，数值越小相似度越好</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_MatchSpecialCode2"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static float Net_MatchSpecialCode2(float[] fSpecialCode1, float[] fSpecialCode2);
        #endregion SDK基础接口

        #region 设置变量值
        /// <summary>
        /// 功能：注册图像接收回调函数
        /// </summary>
        /// <param name="fCb">实施抓拍图片相应函数</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RegImageRecv"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RegImageRecv(FGetImageCB fCb);

        /// <summary>
        /// 功能：注册图像接收2回调函数
        /// </summary>
        /// <param name="fCb">图像接收2回调函数指针</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RegImageRecv2"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RegImageRecv2(FGetImageCB2 fCb);

        /// <summary>
        /// 实时上传显示结果（通过回调返回图片）
        /// 功能：注册实时图像上传回调函数
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="fCb">实施抓拍图片相应函数</param>
        /// <param name="obj">回调函数返回值。</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RegImageRecvEx"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RegImageRecvEx(int tHandle, FGetImageCBEx fCb, IntPtr obj);

        /// <summary>
        /// 实时上传显示结果（通过回调返回图片）2
        /// 功能：注册实时图像上传回调函数2
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="fCb">实施抓拍图片相应函数2</param>
        /// <param name="obj">回调函数返回值。</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RegImageRecvEx2"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RegImageRecvEx2(int tHandle, FGetImageCBEx2 fCb, IntPtr obj);


        /// <summary>
        /// 离线车牌回传
        /// 功能：注册离线图像上传回调函数
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="fCb">离线抓拍图片相应函数</param>
        /// <param name="obj">回调函数返回值。</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RegOffLineImageRecvEx"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RegOffLineImageRecvEx(int tHandle, FGetOffLineImageCBEx fCb, IntPtr obj);


        /// <summary>
        /// 实时抓拍记录上传结果报文应答
        /// 功能：实时抓拍结果应答
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="fCb">报文应答后相应函数</param>
        /// <param name="obj">回调函数返回值。</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RegReportMessEx"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RegReportMessEx(int tHandle, FGetReportCBEx fCb, IntPtr obj);

        /// <summary>
        /// 离线图片回传请求
        /// 功能：注册离线图片图像接收回调函数
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RegOffLineClient"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RegOffLineClient(int tHandle);
        #endregion 设置变量值

        #region 图像相关操作
        /// <summary>
        /// 截取当前图片
        /// 功能：抓拍当前图片采集帧
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="ptImageSnap">图像帧信息</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_ImageSnap"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_ImageSnap(int tHandle, ref T_FrameInfo ptImageSnap);
        #endregion 图像相关操作

        #region 编码及视频图像质量类
        /// <summary>
        /// 设置动态视频叠加
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="t_Subtitle"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_VideoSubtitleSetup"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_VideoSubtitleSetup(int tHandle, ref T_Subtitle t_Subtitle);


        /// <summary>
        /// 设置视频图像质量参数
        /// </summary>
        /// <param name="tHandle">摄像机句柄</param>
        /// <param name="t_VideoCode">视频图像质量参数</param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_VideoCodeSetup"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_VideoCodeSetup(int tHandle, ref T_VideoCodeSetup t_VideoCode);


        /// <summary>
        /// 查询视频图像质量参数
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="t_VideoCode"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryVideoCodeSetup"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryVideoCodeSetup(int tHandle, ref T_VideoCodeSetup t_VideoCode);

        #endregion 编码及视频图像质量类

        #region 设备类－功能限制（不需要）
        /// <summary>
        /// 查询设备信息
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptDevSetup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryDevSetup"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryDevSetup(int tHandle, ref T_DevSetup ptDevSetup);
        #endregion 设备类－功能限制（不需要）

        #region 加密设置
        /// <summary>
        /// 加密设置
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="ucEncId">加密方式</param>
        /// <param name="szPwd">加密密钥</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_EnableEnc"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_EnableEnc(int tHandle, byte ucEncId, byte[] szPwd);


        /// <summary>
        /// 修改加密密码
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="szOldPwd">原加密密码</param>
        /// <param name="szNewPwd">新加密密码</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_ModifyEncPwd"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_ModifyEncPwd(int tHandle, byte[] szOldPwd, byte[] szNewPwd);


        /// <summary>
        /// 图片解密
        /// 功能：加密接口调用后，该接口用于解密（产生成图片上传的过程中也需要调用该函数，即在上传回调中调用）
        /// </summary>
        /// <param name="tHandle">相机句柄</param>
        /// <param name="szPwd"></param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_SetDecPwd"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_SetDecPwd(int tHandle, byte[] szPwd);

        #endregion 加密设置

        #region 串口类
        /// <summary>
        /// 串口参数设置
        /// 串口号，1开始，0表示关闭所有串口
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="t_RS485Setup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RS485Setup"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RS485Setup(int tHandle, ref T_RS485Setup t_RS485Setup);
        #endregion 串口类

        #region 视频叠加
        /// <summary>
        /// 查询动态视频叠加
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="t_Subtitle"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryVideoSubtitleSetup"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryVideoSubtitleSetup(int tHandle, ref T_Subtitle t_Subtitle);
        #endregion  视频叠加

        #region IO状态设置
        /// <summary>
        /// I/O控制闸门开关
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptControlGate"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_GateSetup"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_GateSetup(int tHandle, ref T_ControlGate ptControlGate);


        /// <summary>
        /// I/O控制车队脉冲
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptControlGateQueue"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_ControlGateQueue"), CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_ControlGateQueue(int tHandle, ref T_ControlGateQueue ptControlGateQueue);
        #endregion IO状态设置

        #region 放行操作日志
        /// <summary>
        /// 设置黑白名单
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptBalckWhiteList"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_BlackWhiteListSend"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_BlackWhiteListSend(int tHandle, ref T_BlackWhiteList ptBalckWhiteList);


        /// <summary>
        /// 删除所有的黑白名单
        /// </summary>
        /// <param name="tHandle"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_DeleteAllBlackWhiteList"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_DeleteAllBlackWhiteList(int tHandle);


        /// <summary>
        /// 获取黑白名单
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptGetBalckWhiteList"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_GetBlackWhiteList"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_GetBlackWhiteList(int tHandle, ref T_GetBlackWhiteList ptGetBalckWhiteList);


        /// <summary>
        /// 获取csv文件
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptGetBalckWhiteList"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_GetBlackWhiteListAsCSV"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_GetBlackWhiteListAsCSV(int tHandle, ref T_GetBlackWhiteList ptGetBalckWhiteList);


        /// <summary>
        /// 黑白名单设置
        /// </summary>
        /// <param name="ptLprResult"></param>
        /// <param name="ptBlackWhiteListCount"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_BlackWhiteListSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_BlackWhiteListSetup(ref T_LprResult ptLprResult, ref T_BlackWhiteListCount ptBlackWhiteListCount);

        #endregion 放行操作日志

        #region 调试类
        /// <summary>
        /// 保存图片
        /// 保存JPG到指定文件
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ucPathNmme">图片保存路径</param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_SaveImageToJpeg"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_SaveImageToJpeg(int tHandle, string ucPathNmme);


        /// <summary>
        /// 获取图像
        /// 功能：获取JPEG图像（返回MALLOC ucJpgBuffer，外部使用过后必须释放内存）
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ucJpgBuffer">图片所在内存块句柄（NET_FreeBuffer）释放</param>
        /// <param name="ulSize">图像长度</param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_GetJpgBuffer"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_GetJpgBuffer(int tHandle, ref IntPtr ucJpgBuffer, ref ulong ulSize);


        /// <summary>
        /// 释放图像占用的内存
        /// 功能：释放通过NET_GetJpgBuffer返回的图像内存
        /// </summary>
        /// <param name="pJpgBuffer"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_FreeBuffer"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_FreeBuffer(IntPtr pJpgBuffer);


        /// <summary>
        /// 调试
        /// 保存JPEG图像（保存当前JPEG图像到文件，文件名带.jpg后缀）
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="strJpgFile">图片保存完整路径带后缀名</param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_SaveJpgFile"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_SaveJpgFile(int tHandle, string strJpgFile);


        /// <summary>
        /// 保存BMP图像数据（保存当前BMP图像到文件，文件名带.bmp后缀）
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="strBmpFile">图片保存完整路径带后缀名</param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_SaveBmpFile"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_SaveBmpFile(int tHandle, string strBmpFile);


        /// <summary>
        /// 开始录像
        /// 功能：启动计算机录像
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="strFile">视频文件地址</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_StartRecord"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_StartRecord(int tHandle, string strFile);


        /// <summary>
        /// 结束录像
        /// 功能：停止开始录像指令
        /// </summary>
        /// <param name="tHandle"></param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_StopRecord"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_StopRecord(int tHandle);


        /// <summary>
        /// 显示图像识别区域
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="niShowMode">显示模式1开启，0关闭</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_ShowPlateRegion"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_ShowPlateRegion(int tHandle, int niShowMode);

        /// <summary>
        /// 更新识别区域
        /// </summary>
        /// <param name="tHandle"></param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_UpdatePlateRegion"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_UpdatePlateRegion(int tHandle);
        #endregion 调试类

        #region 离线缴费记录类
        /// <summary>
        /// 离线缴费记录
        /// 功能：离线车辆车辆缴费回调
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="fCb">相应回调函数</param>
        /// <param name="obj">回调函数返回值。</param>
        /// <returns>小于0操作不成功，请参考出错代码</returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RegOffLinePayRecord"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RegOffLinePayRecord(int tHandle, FGetOffLinePayRecordCB fCb, IntPtr obj);
        #endregion 离线缴费记录类

        #region 设备类-带重启
        /// <summary>
        /// Description:设置网络
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptNetSetup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_NETSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_NETSetup(int tHandle, ref T_NetSetup ptNetSetup);


        /// <summary>
        /// Description:查询网络
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptNetSetup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryNETSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryNETSetup(int tHandle, ref T_NetSetup ptNetSetup);


        /// <summary>
        /// Description:查询相机连接状态是否在线
        /// </summary>
        /// <param name="tHandle"></param>
        /// <returns></returns> 
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryConnState"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryConnState(int tHandle);


        /// <summary>
        /// Description:查询视频采集状态是否正常
        /// </summary>
        /// <param name="tHandle"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryVideoState"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryVideoState(int tHandle);


        /// <summary>
        /// Description:设置叠加图片回调函数
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="fCb"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_SetDrawFunCallBack"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_SetDrawFunCallBack(int tHandle, FDrawFunCallBack fCb, IntPtr obj);
        #endregion 设备类-带重启

        #region 两次编码和加密秘钥
        /// <summary>
        /// 查询视频能力加密秘钥
        /// </summary>
        /// <param name="tHandle">句柄</param>
        /// <param name="pBuff">加密秘钥内容</param>
        /// <param name="uiSizeBuff">缓存长度</param>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_ReadTwoEncpyption"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_ReadTwoEncpyption(int tHandle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder pBuff, uint uiSizeBuff);


        /// <summary>
        /// 视频能力设置加密秘钥
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="pUserData"></param>
        /// <param name="uiDataLen"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_WriteTwoEncpyption"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_WriteTwoEncpyption(int tHandle, string pUserData, uint uiDataLen);

        /// <summary>
        /// Description:视频能力设置
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptTwoEncpyptionSet"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_TwoEncpyptionSet"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_TwoEncpyptionSet(int tHandle, ref T_TwoEncpyptionSet ptTwoEncpyptionSet);

        /// <summary>
        /// Description:视频能力修改
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptTwoEncpyptionSet"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_TwoEncpyptionModify"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_TwoEncpyptionModify(int tHandle, ref T_TwoEncpyptionModify ptTwoEncpyptionSet);
        #endregion 两次编码和加密秘钥

        #region 视频配置
        /// <summary>
        /// 视频检测参数配置
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptVideoDetectParamSetup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_VideoDetectSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_VideoDetectSetup(int tHandle, ref T_VideoDetectParamSetup ptVideoDetectParamSetup);


        /// <summary>
        /// 查询视频检测参数配置
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptVideoDetectParamSetup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryVideoDetectSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryVideoDetectSetup(int tHandle, ref T_VideoDetectParamSetup ptVideoDetectParamSetup);

        #endregion 视频配置

        #region  串口类
        /// <summary>
        /// 发送485数据
        /// 组织数据通过485口发送给移动外场设备；如果该参数配置错误可能导致相机无法正常工作。
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptRS485Data"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_SendRS485Data"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_SendRS485Data(int tHandle, ref T_RS485Data ptRS485Data);
        #endregion  串口类

        #region　时间设置
        /// <summary>
        /// 时间设置
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptTimeSetup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_TimeSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_TimeSetup(int tHandle, ref T_DCTimeSetup ptTimeSetup);


        /// <summary>
        /// 查询时间设置
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptTimeSetup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryTimeSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryTimeSetup(int tHandle, ref T_DCTimeSetup ptTimeSetup);

        #endregion 时间设置

        #region 车辆增值功能设置
        /// <summary>
        /// 增值功能设置
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptVehicleVAFunSetup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_VehicleVAFunSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_VehicleVAFunSetup(int tHandle, ref T_VehicleVAFunSetup ptVehicleVAFunSetup);


        /// <summary>
        /// Description:增值功能查询
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptVehicleVAFunSetup"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryVehicleVAFunSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryVehicleVAFunSetup(int tHandle, ref T_VehicleVAFunSetup ptVehicleVAFunSetup);

        #endregion 车辆增值功能设置

        #region 网络搜索设备
        /// <summary>
        /// 网络搜索设备
        /// </summary>
        /// <param name="fCb">回调函数</param>
        /// <param name="obj">返回值</param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_FindDevice"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_FindDevice(FNetFindDeviceCallback fCb, System.IntPtr obj);
        #endregion 网络搜索设备

        #region 语音对讲相关
        /// <summary>
        /// Description:开始对讲
        /// </summary>
        /// <param name="tHandle"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_StartTalk"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_StartTalk(int tHandle);


        /// <summary>
        ///  Description:断开对讲连接
        /// </summary>
        /// <param name="tHandle"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_StopTalk"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_StopTalk(int tHandle);

        /// <summary>
        /// Description:通过报文发送黑白名单
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptSendLprByMes"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_SendBlackWhiteListByMess"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_SendBlackWhiteListByMess(int tHandle, ref T_SendLprByMess ptSendLprByMes);

        /// <summary>
        /// Description:设置停车场开闸手动模式
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptParkOpenManual"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_SetParkOpenManual"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_SetParkOpenManual(int tHandle, ref T_ParkOpenManual ptParkOpenManual);


        /// <summary>
        /// Description:查询停车场开闸手动模式
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptParkOpenManual"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryParkOpenManual"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryParkOpenManual(int tHandle, ref T_ParkOpenManual ptParkOpenManual);

        /// <summary>
        /// Description:音频对讲配置
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptAudioTalkBack"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_AudioTalkBack"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_AudioTalkBack(int tHandle, ref T_AudioTalkBack ptAudioTalkBack);


        /// <summary>
        /// 获取语音连接状态
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptAudioLinkinfo"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryAudioLinkinfo"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryAudioLinkinfo(int tHandle, ref T_AudioLinkinfo ptAudioLinkinfo);


        /// <summary>
        ///  注册对讲状态改变回调函数
        /// </summary>
        /// <param name="fCb">回调函数响应状态</param>
        /// <param name="obj">响应返回值</param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_RegTalkConnStateCallBack"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_RegTalkConnStateCallBack(FTalkConnStateCallBack fCb, IntPtr obj);
        #endregion 语音对讲相关

        #region 车辆增值功能－gpio发412的值
        /// <summary>
        /// 车辆增值配置参数
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptGatePulse"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_ParkGatePulseSetup"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_ParkGatePulseSetup(int tHandle, ref T_ParkSetup ptGatePulse);

        /// <summary>
        /// 查询车辆增值配置参数
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ptGatePulse"></param>
        /// <returns></returns>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_QueryParkGatePulse"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        public extern static int Net_QueryParkGatePulse(int tHandle, ref T_ParkSetup ptGatePulse);
        #endregion 车辆增值功能发412的指令

        #region JSON透传
        /// <summary>
        /// JSON命令透传，返回相机的JSON应答；应答缓冲区属于SDK，这里只读取不释放
        /// </summary>
        [DllImport("\\SDK\\QY2\\NetSDK.dll", EntryPoint = ("Net_TransMsg"), CharSet = CharSet.Ansi, CallingConvention = (CallingConvention.StdCall))]
        private extern static IntPtr Net_TransMsgPtr(int tHandle, string pcMsg);

        public static string Net_TransMsg(int tHandle, string pcMsg)
        {
            return Marshal.PtrToStringAnsi(Net_TransMsgPtr(tHandle, pcMsg));
        }
        #endregion JSON透传


    }
}
