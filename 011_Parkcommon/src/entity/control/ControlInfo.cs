using Park_common.unit;
using System;

namespace Park_common.entity.control
{
    /// <summary>
    /// Configuration and runtime state of one gate controller, including camera, screen and panel
    /// settings.
    /// </summary>
    [Serializable]
    public class ControlInfo
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Int32 id { get; set; }
        /// <summary>
        /// 自动处理（-1：正常   1：放行）
        /// </summary>
        public string ids { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public Int32 index { get; set; }

        /// <summary>
        /// A public field, not a property, so binding code that only looks at properties will not
        /// see it.
        /// </summary>
        public Boolean noVideoPlate = false;

        /// <summary>
        /// 控制器机号
        /// </summary>
        public Int32 controlAddress { get; set; } 
        /// <summary>
        /// 控制器名称
        /// </summary>
        public string cName { get; set; }
        /// <summary>
        /// 二维码图片地址
        /// </summary>
        public string qrCodeUrl { get; set; }
        /// <summary>
        /// 二维码图片地址
        /// </summary>
        public string qrCodeUrl2 { get; set; }
        /// <summary>
        /// 控制器编码
        /// </summary>
        public Int64 cNumber { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public Int64 cNumber2 { get; set; }
        /// <summary>
        /// 出口端口
        /// </summary>
        public Int32 outNumber { get; set; }
        /// <summary>
        /// 收费标准ID
        /// </summary>
        public Int32 ChargeStandardId { get; set; }
        /// <summary>
        /// 隶属车区
        /// </summary>
        public Int32 cParkAreaId { get; set; }
        /// <summary>
        /// 分割层级
        /// </summary>
        public Int32 cParkLevel { get; set; }
        /// <summary>
        /// 进出类型
        /// </summary>
        public Int32 cIOType { get; set; }
        /// <summary>
        /// 停车场类型
        /// </summary>
        public Int32 cParkType { get; set; }
        /// <summary>
        /// DVR视频摄像头IP地址
        /// </summary>
        public string cCameraIP { get; set; }
        /// <summary>
        /// 视频叠加控制器编码
        /// </summary>
        public Int32 viewControlId { get; set; }
        /// <summary>
        /// 摄像机类型
        /// </summary>
        public Int32 cCameraType { get; set; }
        /// <summary>
        /// 摄像机子类型（捷顺异步查询车牌机型号）
        /// </summary>
        public Int32 cCameraDetailType { get; set; }
        /// <summary>
        /// 是否链接
        /// </summary>
        public Int32 zsc3 { get; set; }
        /// <summary>
        /// 控制屏机组号
        /// </summary>
        public Int32 cPanelType { get; set; }
        /// <summary>
        /// 控制屏额外机型 （友邦同款机型）
        /// </summary>
        public Int32 smallPanelType { get; set; }
        /// <summary>
        /// 加密类型
        /// </summary>
        public Int32 IsEncryption { get; set; }
        /// <summary>
        /// 是否长显
        /// </summary>
        public Int32 longShow { get; set; }
        /// <summary>
        /// 外接LED屏类型
        /// </summary>
        public Int32 cLedType { get; set; }
        /// <summary>
        /// 外接LED屏类型
        /// </summary>
        public Int32 small_cLedType { get; set; }
        /// <summary>
        /// LED显示频率
        /// </summary>
        public Int32 cLEDRelation { get; set; }
        /// <summary>
        /// 播放声音类型
        /// </summary>
        public Int32 cVoiceType { get; set; }
        /// <summary>
        /// 远程计算机名
        /// </summary>
        public string computerName { get; set; }
        /// <summary>
        /// 对应电脑摄像机的用户名
        /// </summary>
        public string cCameraUserName { get; set; }
        /// <summary>
        /// 对应电脑摄像机的密码
        /// </summary>
        public string cCameraPassWord { get; set; }
        /// <summary>
        /// 监视器IP地址
        /// </summary>
        public string monitorIP { get; set; }
        /// <summary>
        /// 监视器端口
        /// </summary>
        public Int32 monitorPort { get; set; }
        /// <summary>
        /// 监视器用户名
        /// </summary>
        public string monitorUserName { get; set; }
        /// <summary>
        /// 监视器密码
        /// </summary>
        public string monitorPassWord { get; set; }
        /// <summary>
        /// 屏的IP地址
        /// </summary>
        public string panelIPAddress { get; set; }
        /// <summary>
        /// 屏的端口
        /// </summary>
        public Int32 panelPort { get; set; }
        /// <summary>
        /// 数字摄像机端口
        /// </summary>
        public Int32 cCameraPort { get; set; }
        /// <summary>
        /// 摄像头链接状态
        /// </summary>
        public int cCameraState { get; set; }
        /// <summary>
        /// 0 摄像机 1、郑州金翰车证识别控制器 2： 夏佳最新控制器（微沃、友邦等等） 3：邦利等软件识别 
        /// 10：捷顺弹窗车牌识别控制器
        /// 11：银江汉华U-code
        /// 12：银江的摄像机P型
        /// </summary>
        public Int32 controlType { get; set; }

        /// <summary>
        /// LED content for this controller.
        /// </summary>
        public LedInfo led { get; set; }

        /// <summary>
        /// LCD content, which uses the same LedInfo type as the LED.
        /// </summary>
        public LedInfo lcd { get; set; }

        /// <summary>
        /// Time used for the free-display screen.
        /// </summary>
        public DateTime DisplayFreeTime { get; set; }

        /// <summary>
        /// Second free-display time.
        /// </summary>
        public DateTime DisplayFreeTime2 { get; set; }

        /// <summary>
        /// Current voice volume.
        /// </summary>
        public Int32 NowVoiceSize { get; set; }

        /// <summary>
        /// Extra per-controller options; it may be null.
        /// </summary>
        public ControlOther controlOther { get; set; }

        /// <summary>
        /// Hardware card settings; it may be null.
        /// </summary>
        public ControlCard controlCard { get; set; }
        /// <summary>
        /// 工作标志串
        /// </summary>
        public string IOStr { get; set; }

        /// <summary>
        /// Gate type.
        /// </summary>
        public Int32 gateType { get; set; }
        /// <summary>
        /// 刹车ID
        /// </summary>
        public long BrakeID { get; set;}
        /// <summary>
        /// 刹车次数
        /// </summary>
        public int BrakeCount { get; set; }
        /// <summary>
        /// 是否地感压车
        /// </summary>
        public bool DiGanFlag { get; set; }
        /// <summary>
        /// 展示二维码时间
        /// </summary>
        public DateTime showQrCodeTime { get; set; }
        /// <summary>
        /// 是否传递车牌是否加密
        /// </summary>
        public Int32 cameraByCencryption { get; set; }
        /// <summary>
        /// 当地视频加密方式
        /// </summary>
        public string third_str1 { get; set; }
        /// <summary>
        /// 车辆特定存储功能特定标识
        /// </summary>
        public string third_str2 { get; set; }
        /// <summary>
        /// osd叠加 1重庆芯动
        /// </summary>
        public string third_str3 { get; set; }


        /// <summary>
        /// 经度
        /// </summary>
        public string Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public string Latitude { get; set; }

        /// <summary>
        /// 控制器联动
        /// </summary>
        public Boolean state { get; set; }

        /// <summary>
        /// 进场控制启动状态   0是其他状态    *88是请注意脚有阻挡
        /// </summary>
        public int startState { get; set; }

        /// <summary>
        /// 进场控制重新连接状态 1是正常  *99是连接异常
        /// </summary>
        public int reConnectState { get; set; }

        /// <summary>
        /// 是否是 本机无人登记时 自动启动的车辆
        /// </summary>
        public int isDefaultSend { get; set; }

        /// <summary>
        /// 时间同步 是否正常 1.同步
        /// </summary>
        public Boolean timeSyncFlag { get; set; }
        /// <summary>
        /// 控制器是否失效  0失效  1有效
        /// </summary>
        public int valid { get; set; }


        /// <summary>
        /// 故障状态
        /// </summary>
        public int breakState { get; set; }
        /// <summary>
        /// 视频拉流模式
        /// </summary>
        public int videoLoadType { get; set; }
        /// <summary>
        /// 视频拉流地址
        /// </summary>
        public string videoRtspUrl { get; set; }

    }
    /// <summary>
    /// 道闸特殊请求实体
    /// </summary>
    /// 
    [Serializable]
    public class ControlOther
    {
        /// <summary>
        /// 故障次数
        /// </summary>
        public int breakCount { get; set; }

        /// <summary>
        /// 是否自动显示免费界面
        /// </summary>
        public int openLCD { get; set; }
        /// <summary>
        /// 是否自动显示免费界面
        /// </summary>
        public int openLCD2 { get; set; }
        /// <summary>
        /// Lcd屏幕的唯一码
        /// </summary>
        public string lcdDeviceMac { get; set; }
        /// <summary>
        /// 入口是否进场收费
        /// </summary>
        public int inControlPayCharge { get; set; }
        /// <summary>
        /// 入口是否进场收费 /临时使用方式 代理服务器 以控制器为 单位普通上传和查询
        /// </summary>
        public int old_inControlPayCharge { get; set; }
        /// <summary>
        /// 入场固定收费的金额
        /// </summary>
        public decimal inControlPayChargeMoney { get; set; }
        /// <summary>
        /// 入场固定收费需要结算的 车辆类型
        /// </summary>
        public int inControlPayCharge_Type { get; set; }
        /// <summary>
        /// 微沃视频切图的类型 0触发抓拍1IP2抓拍3本地版本
        /// </summary>
        public int cCameraIP2PlateByOpen { get; set; }
        /// <summary>
        /// 小型车出口收费
        /// </summary>
        public int smallOutParkPayCharge { get; set; }
        /// <summary>
        /// 完成支付超时秒数
        /// </summary>
        public int smallOutParkPayOverTime { get; set; }
        /// <summary>
        /// 过车最快速度限制
        /// </summary>
        public int limit1 { get; set; }
        /// <summary>
        /// 飞煌当地基础字符1
        /// </summary>
        public int limit2 { get; set; }

        /// <summary>
        /// 飞煌当地基础字符2
        /// </summary>
        public int limit3 { get; set; }

        /// <summary>
        /// 飞煌当地基础字符3
        /// </summary>
        public int limit4 { get; set; }
        /// <summary>
        /// 白牌限制颜色  正常1、黑色2、白色3、其他4
        /// </summary>
        public int plateColorLimit1 { get; set; }
        /// <summary>
        /// 黑牌限制颜色  正常1、黑色2、白色3、其他4
        /// </summary>
        public int plateColorLimit2 { get; set; }
        /// <summary>
        /// 黄牌限制颜色  正常1、黑色2、白色3、其他4
        /// </summary>
        public int plateColorLimit3 { get; set; }
        /// <summary>
        /// 蓝牌限制颜色  正常1、黑色2、白色3、其他4
        /// </summary>
        public int plateColorLimit4 { get; set; }
        /// <summary>
        /// 捷顺车存车详细开启
        /// </summary>
        public int carDetailOpen { get; set; }
        /// <summary>
        /// 车存车详细
        /// </summary>
        public string carDetailID { get; set; }
        /// <summary>
        /// 车存车详细ip1
        /// </summary>
        public string carDetailIP1 { get; set; }

        /// <summary>
        /// 车存车详细ip2
        /// </summary>
        public string carDetailIP2 { get; set; }
        /// <summary>
        /// 车存车详细ip3
        /// </summary>
        public string carDetailIP3 { get; set; }

        /// <summary>
        /// 健康码设备号
        /// </summary>
        public string healthDeviceNum { get; set; }
    }
    /// <summary>
    /// 管理硬件的类
    /// </summary>
    [Serializable]
    public class ControlCard
    {
        /// <summary>
        /// 硬件IP
        /// </summary>
        public string deviceIP { get; set; }

        /// <summary>
        /// 硬件编号
        /// </summary>
        public string deviceNum { get; set; }

        /// <summary>
        /// 开闸方法 0道闸  1IO接口
        /// </summary>
        public int openGateType { get; set; }
    }
}
