using System;
using System.Runtime.InteropServices;
namespace Park_cameraSDK.GalvoZa {

    /// <summary>
    /// Only two codes have names here (S_OK also as HVAPI_RESULT_OK), and E_FAIL is 1 rather than
    /// the COM value. Compare a native result with S_OK, not E_FAIL, so that other nonzero results
    /// still count as failures.
    /// </summary>
    public enum HRESULT
    {
        S_OK = 0,
        E_FAIL = 1,
        HVAPI_RESULT_OK = S_OK
    }

    // 返回值错误码定义
    public enum HvConnectStatus : uint
    {
        // 未知错误
        CONN_STATUS_UNKNOWN = 0xFFFF_0400,

        // 网络正常
        CONN_STATUS_NORMAL = 0xFFFF_0401,

        // 网络断开
        CONN_STATUS_DISCONN = 0xFFFF_0402,

        // 重新连接成功
        CONN_STATUS_RECONN = 0xFFFF_0403,

        // 接收数据完成
        CONN_STATUS_RECVDONE = 0xFFFF_0404,

        // 连接
        CONN_STATUS_CONNFIRST = 0xFFFF_0405,
        //超时
        CONN_STATUS_CONNOVERTIME = 0xFFFF_0406,
    }
    //设备类型
    public enum HvDeviceType : uint
    {
        // 未知设备类型
        DEV_TYPE_UNKNOWN = 0x00_00_00_00,

        // 海威视恩设备
        DEV_TYPE_HVVENUS = 0x00_00_00_80,

        // 海王星块设备
        DEV_TYPE_SATURN = 0x00_00_04_00,

        // 远方智能块设备
        DEV_TYPE_VFR = 0x00_00_08_00,
    }

    // 连接类型
    public enum HvConnectType : uint
    {
        // 未知连接类型
        CONN_TYPE_UNKNOWN = 0xFFFF_0000,

        // 图像连接
        CONN_TYPE_IMAGE = 0xFFFF_0001,

        // 视频数据连接
        CONN_TYPE_VIDEO = 0xFFFF_0002,

        // 录像回放连接
        CONN_TYPE_RECORD = 0xFFFF_0003,
    }

    // 录像回放的类型
    public enum HvRecordType : uint
    {
        // 未知的类型
        RECORD_TYPE_UNKNOWN = 0xFFFF_0300,

        // 普通录像回放
        RECORD_TYPE_NORMAL = 0xFFFF_0301,

        // 历史信息回放
        RECORD_TYPE_HISTORY = 0xFFFF_0302,
    }

    // 结果输出标识
    // 设备在连接成功后首先指示结果标识，0无效数据，1有效数据，2历史记录写文件完毕并成功关闭索引文件，可以读取读入历史记录
    public enum HvResultFlag : uint
    {
        // 无效数据
        RESULT_FLAG_INVAIL = 0xFFFF_0600,

        // 有效数据
        RESULT_FLAG_VAIL = 0xFFFF_0601,

        // 历史记录写文件完毕并成功关闭索引文件，可读取历史数据
        RESULT_FLAG_HISTROY_END = 0xFFFF_0602,
    }

    // 结果类型
    public enum HvResultType : uint
    {
        // 识别结果接收
        // 实时识别结果
        RESULT_RECV_FLAG_REALTIME = 0xFFFF_0500,
        // 历史记录
        RESULT_RECV_FLAG_HISTORY = 0xFFFF_0501,

        // 历史记录且违章历史记录的索引信息,也可以使用 er.dwCarID（历史记录 id） 当查询（0xA3E4） 不响应的时候 设备通知
        RESULT_RECV_FLAG_HISTROY_ONLY_PECCANCY = 0xFFFF_0502,

        // H264数据接收
        // 实时H264数据
        H264_RECV_FLAG_REALTIME = 0xFFFF_0700,
        // 历史H264数据
        H264_RECV_FLAG_HISTORY = 0xFFFF_0701,

        // Mjpeg数据接收
        // 调试mjpeg数据，发送命令，接收数据
        MJPEG_RECV_FLAG_DEBUG = 0xFFFF_0900,
        // 实时mjpeg数据，直接接收数据
        MJPEG_RECV_FLAG_REALTIME = 0xFFFF_0901,
    }

    // 结果处理的回调函数
    // 参数: pUserData: 传递到该函数的用户数据, 原样
    //               dwResultFlag: 结果标识, 0-无效数据 1-有效数据 2-历史记录读取完成
    //               dwResultType: 结果数据类型(图像、视频、录像回放)
    //               pcPlateNo: 车牌号码字符串,ASCII码带有汉字. 如果没有请忽略, 如果要显示,请参考《HVAPI开发文档》中的中文处理
    //               pcAppendInfo: 附加识别结果信息. 如果没有请忽略.(XML格式字符串，自行解析所需的字段)
    //               dw64TimeMS: 绝对时间,从 1970年1月1日凌晨到现在所经过的毫秒数,有异常值 0-1600-1-1 00:00:00
    //               pPlate: 车牌图像信息, NULL-没有
    //               pPlateBin: 车牌二值化图像信息, NULL-没有
    //               pBestSnapshot: 最佳抓拍图像信息, NULL-没有
    //               pLastSnapshot: 最新抓拍图像信息, NULL-没有
    //               pBeginCapture: 开始触发图像信息, NULL-没有
    //               pBestCapture: 最佳触发图像信息, NULL-没有
    //               pLastCapture: 最后触发图像信息, NULL-没有
    // 返回: 0-释放结果 (这时你要自己在结束处理的时候释放结果)
    //              1-不释放结果 (这时需要使用 HVAPI_ReleaseResult 接口进行释放)
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate Int32 HVAPI_CALLBACK_RESULT(IntPtr pUserData, UInt32 dwResultFlag, UInt32 dwResultType, UInt32 dwCarID, string pcPlateNo, string pcAppendInfo, UInt64 dw64TimeMS,CImageInfo pPlate, CImageInfo pPlateBin, CImageInfo pBestSnapshot, CImageInfo pLastSnapshot, CImageInfo pBeginCapture, CImageInfo pBestCapture, CImageInfo pLastCapture);





}
