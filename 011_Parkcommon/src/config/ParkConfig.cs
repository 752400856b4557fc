/*
 * Keeps each setting of the park program in a public static field, so any code can read or assign
 * a value without an instance, and all readers share one process-wide copy. Most settings are int
 * switches and mode codes. Strings hold paths, hosts, times, keys and URLs, and decimals hold
 * money amounts and coordinates. A field with no initializer starts at the language default: 0 for
 * int and decimal, null for string. Initialised fields keep their built-in value until something
 * overwrites it. No member here loads, checks or orders the values, so their ranges and their
 * consistency depend on whatever assigns them.
 */
namespace Park_common.config
{
    public partial class ParkConfig
    {
        /// <summary>
        /// 剩余车位数显示控制：0 不显示，1显示
        /// </summary>
        public static int Self_RemainCountState = 0;
        /// <summary>
        /// VIP临时区剩余车位数显示控制：0 不显示，1显示
        /// </summary>
        public static int Self_RemainCountStateVIP = 0;
        /// <summary>
        /// 车场名称
        /// </summary>
        public static string parkName = "";
        /// <summary>
        /// 车场版本号
        /// </summary>
        public static string parkText = "";
        /// <summary>
        /// 开闸时：1照片、2缴费表单、3备注表单
        /// </summary>
        public static int ParkOpenGate_ShowForm;
        /// <summary>
        /// 开闸时是否弹出开闸备注
        /// </summary>
        public static int ParkOpenGate_Remark;
        /// <summary>
        /// 是否须要重启电脑
        /// </summary>
        public static int Park_restart = 0;
        /// <summary>
        /// Starts at 30, one of the few int settings here with a non-zero built-in value. Nothing
        /// marks it readonly, so 30 holds only until some code assigns a loaded value.
        /// </summary>
        public static int ParkImgDay = 30;
        /// <summary>
        /// Because this is a verbatim literal, backslashes are not escape characters and the stored
        /// path ends with two backslashes. Any file name appended to it comes after that doubled
        /// separator.
        /// </summary>
        public static string ParkImgUrl = @"C:\car\img\\";//本地保存图片位置
        /// <summary>
        /// Also verbatim. The two leading backslashes give the Windows network-share form, and the
        /// host is part of the text, so pointing at another server means replacing the whole
        /// string.
        /// </summary>
        public static string ServerParkImgUrl = @"\\127.0.0.1\img\";//服务器保存图片位置
        /// <summary>
        /// The explicit 0 is the value an int field gets anyway, so removing the initializer would
        /// not change where the image listing starts.
        /// </summary>
        public static int ParkPlateStartIndex = 0;//本地图片目录显示开始的图片序号，默认是0
        /// <summary>
        /// This and the next two image paths start as empty strings rather than null. Length checks
        /// or string methods on them therefore work before any configuration is loaded.
        /// </summary>
        public static string ParkLogoImgUrl = "";//电脑本地LOGO图片
        public static string ParkLoginImgUrl = "";//登录界面广告图片
        public static string ParkBgImgUrl = "";//电脑本地背景图片
        /// <summary>
        /// 自动复制图片到远程服务器
        /// </summary>
        public static int AutoCopyToServer = 0;
        /// <summary>
        /// 收费金额免费0
        /// </summary>
        public static int ChargeMoneyTo0 = 0;
        /// <summary>
        /// 免费车配置
        /// </summary>
        public static int ParkPayForm_FreeByRemark;
        /// <summary>
        /// From here down to ParkPayForm_DiscountPlate, the pay-form options have no initializer
        /// and read 0 until assigned. Whatever 0 means to their readers is therefore the behaviour
        /// before configuration.
        /// </summary>
        public static int ParkPayForm_FreeEnable;
        public static int ParkPayForm_ExitEnable;
        public static int ParkPayForm_shortKey;
        public static int ParkPayForm_InPayMode;
        public static int ParkPayForm_SwitchChargeId;
        public static int ParkPayForm_ExitByRemark;
        public static int ParkPayForm_DiscountPlate;
        /// <summary>
        /// The DiscountByCameraPic switch and its ToChannel and two ToShortcut companions are four
        /// separate ints, all starting at 0. Nothing in this class ties them together, so a
        /// companion can hold a value while the switch stays 0.
        /// </summary>
        public static int DiscountByCameraPic;
        public static int DiscountByCameraPicToChannel;
        public static int DiscountByCameraPicToShortcut1;
        public static int DiscountByCameraPicToShortcut2;


        /// <summary>
        /// 车场闸门外满桩开闸、限制白名单车
        /// </summary>
        public static int Dingzhi04_JiDaOpen = 0;
        /// <summary>
        /// 车场车牌和钥匙不符判断开闸
        /// </summary>
        public static int Dingzhi05_JiDaOpen = 0;
        /// <summary>
        /// 不缴费车辆：1放行，2拒绝操作
        /// </summary>
        public static int Dingzhi06_BuJiao = 0;
        /// <summary>
        /// 定制功能7，1开启，2关闭，3未设置
        /// </summary>
        public static int Dingzhi07_Open = 0;
        /// <summary>
        /// 临时车10分钟**小时后进场车自动修改白名单到期时间
        /// </summary>
        public static int Dingzhi07_TempOverHour = 0;
        /// <summary>
        /// 临时车：10分钟**小时后进入的车，自动修改白名单到期时间
        /// </summary>
        public static int Dingzhi07_TempOutNoOpenGate = 0;
        /// <summary>
        /// 固定车10分钟后进场车是否允许手动开闸操作
        /// </summary>
        public static int Dingzhi07_FixOverHour = 0;
        /// <summary>
        /// 固定车出场后不允许开闸修改白名单对应的固定车类型
        /// </summary>
        public static int Dingzhi07_FixInNoOpenGate = 0;
        /// <summary>
        /// Unlike the Dingzhi07_ fields above it, this one has neither a summary nor an explicit
        /// initializer, but it still starts at 0 like the explicitly zeroed fields around it.
        /// </summary>
        public static int Dingzhi07_overTime = 0;
        /// <summary>
        /// 是否记录定制7控制开闸备注信息表
        /// </summary>
        public static int Park_clearRecords;
        /// <summary>
        /// 备注信息保留天数
        /// </summary>
        public static int Park_clearRecords_Day;

        /// <summary>
        /// 是否开启小区联网出入
        /// </summary>
        public static int ParkInSmallAuth = 0;
        /// <summary>
        /// 是否免出入		
        /// </summary>
        public static int ParkFullOpen;
        /// <summary>
        /// 免出入密码控制前/后台开启		
        /// </summary>
        public static int ParkExitPwdOpen;
        /// <summary>
        /// 免出入密码控制前/后台开启		
        /// </summary>
        public static string ParkExitPwd;
        /// <summary>
        /// 一个车道进场无牌车开闸
        /// </summary>
        public static int ParkOneChannelNoInOpen = 0;
        /// <summary>
        /// 需传入一个channelID列表，仅检查这些车道数据并控制开闸
        /// </summary>
        public static int ParkOneGate = 0;
        /// <summary>
        /// 一个车道只允许进一个车
        /// </summary>
        public static int ParkOneChannelOneCarIn = 0;
        /// <summary>
        /// Together with ParkOneChannelOneCarIn above, the Time, In2 and ByAreaId variants are four
        /// independent ints, each starting at 0. Any combination of them can be set at once,
        /// because this class imposes no relation among them.
        /// </summary>
        public static int ParkOneChannelOneCarInTime = 0;
        public static int ParkOneChannelOneCarIn2 = 0;
        public static int ParkOneChannelOneCarInByAreaId = 0;

        /// <summary>
        /// 进场小票打印类型
        /// </summary>
        public static int InParkPrintInfo;
        /// <summary>
        /// 出场小票打印类型
        /// </summary>
        public static int OutPayPrintInfo;
        /// <summary>
        /// 18:取消订单;19:临停免费出场
        /// 20:逃费免费出场;21:逃费收费出场;
        /// 25:小区开闸;26:小区取消
        /// </summary>
        public static int OutPayPrintInfoAll;
        /// <summary>
        /// 不需要计算优惠次数
        /// </summary>
        public static int notAddDiscounts;
        /// <summary>
        /// 剩余免费时间计算
        /// </summary>
        public static int DiscountHasFreeTime;
        /// <summary>
        /// 按优惠券时长推算收费标准
        /// </summary>
        public static int DiscountUpdateChargeStand;
        /// <summary>
        /// 微信小程序送虚拟券后续如果不支持更新出场表的chargeId进行计费可以打开
        /// </summary>
        public static int DiscountUpdateChargeId;
        /// <summary>
        /// 使用此优惠券免费出小区
        /// </summary>
        public static int DiscountBySmallParkGet;
        /// <summary>
        /// 自动出场的依然判断优惠券功能
        /// </summary>
        public static int DiscountByAutoOut;
        /// <summary>
        /// The trailing note documents only the value 0, and other values are not described here.
        /// With no initializer, the field starts in that documented 0 case.
        /// </summary>
        public static int DiscountBL_FreeTime;//0:按批次号转为白名单
        /// <summary>
        /// 有车时收费显示语音开关
        /// </summary>
        public static int Dingzhi01_Open;
        /// <summary>
        /// This and Dingzhi01_deptName are strings with no initializer, so both start as null, not
        /// empty. Calling a member such as Length on either throws until a value has been assigned.
        /// </summary>
        public static string Dingzhi01_userName;
        public static string Dingzhi01_deptName;
        /// <summary>
        /// 防止倒挂车道开始时间戳
        /// </summary>
        public static int Dingzhi02_Open;
        /// <summary>
        /// 定制B白名单车免费出场，开关ParkFix_VIPCanAutoInOut
        /// 当车牌有收费时备注用户名
        /// </summary>
        public static int Dingzhi03_Open;
        /// <summary>
        /// Null until assigned, like the other uninitialised strings here. The Dingzhi03_Open int
        /// above is a separate field, so setting one leaves the other unchanged.
        /// </summary>
        public static string Dingzhi03_userName;
        /// <summary>
        /// 指定车辆跳转其它车位 44480,test2
        /// </summary>
        public static int Dingzhi07_newsCar;
        /// <summary>
        /// Second int of the Dingzhi07_newsCar pair. Both start at 0, and nothing here requires
        /// them to be set together or kept consistent.
        /// </summary>
        public static int Dingzhi07_newsCarCid;

        /// <summary>
        /// 收费窗口图片小窗口数量
        /// </summary>
        public static int ParkImgTy = 0;
        /// <summary>
        /// Separate from ParkImgTy above and ParkImgTy_B further down. Each of the three starts at
        /// 0 independently and can take a different value.
        /// </summary>
        public static int ParkImgTy3 = 0;
        /// <summary>
        /// Starts at 1 while the switches around it start at 0. Code that treats 0 as off sees this
        /// one as set before anything is loaded.
        /// </summary>
        public static int IsEncryption = 1;
        /// <summary>
        /// 倒车开启
        /// </summary>
        public static int ParkCamera_BackCarOpen = 0;
        /// <summary>
        /// The restart switch and the interval on the next line are plain ints with no initializer.
        /// Until they are assigned, the switch reads 0 and the interval, in the minutes its note
        /// gives, is 0 as well.
        /// </summary>
        public static int ParkCamera_ShutDown;//启动时进行摄像机重启
        public static int ParkCamera_ShutDownTime;//摄像机重启间隔分钟数
        public static int ParkCamera_AutoDel;//车辆出场是否自动清除对应的进出方向5分钟内的数据，这主要为防止低速小车自动往回倒车但还没有出场时压了双地感导致后续进场数据双地感无法识别进场。
        public static int ParkCamera_BLogOpen;//是否开启摄像机日志记录功能
        /// <summary>
        /// ParkCamera_A485Open has no note, and like its neighbours it is an int that starts at 0.
        /// </summary>
        public static int ParkCamera_A485Open;
        /// <summary>
        /// ParkCameraPlateZhiXinDu and its Open switch on the next line are separate ints, both
        /// explicitly 0. The explicit zero changes nothing compared with leaving the initializer
        /// out.
        /// </summary>
        public static int ParkCameraPlateZhiXinDu = 0;
        public static int ParkCameraPlateZhiXinDuOpen = 0;
        //临停车识别次数。1.预识别就进场；2、二次识别后进场
        public static int ParkCamera_TempWay;
        /// <summary>
        /// The note defines only 0 and 1. With no initializer the field starts at 0, the first mode
        /// the note lists.
        /// </summary>
        public static int ParkCamera_IOOpenMode;//0:后台连接模式；1：仅前台软件开启时启用
        /// <summary>
        /// This field and the two ByAuth fields after it carry identical notes describing a 0/1
        /// switch, and each starts at 0. The ByAuthOpen1 and ByAuthType1 pair is repeated further
        /// down as ByAuthOpen2 and ByAuthType2.
        /// </summary>
        public static int ParkCamera_IOOpenType;//IO触发判断车前是否有车 默认0 关 1开
        public static int ParkCamera_IOOpenTypeByAuthOpen1;//IO触发判断车前是否有车 默认0 关 1开
        public static int ParkCamera_IOOpenTypeByAuthType1;//IO触发判断车前是否有车 默认0 关 1开
        /// <summary>
        /// The note documents two values, 0 and 1. The field starts at 0 and so selects the first
        /// of them until assigned.
        /// </summary>
        public static int ParkCamera_IOCameraOpenType;//0 海康 1 大华
        //2021.04.13该配置项将于2021年10月10日不再支持使用
        public static int ParkCamera_IOOpenTypeByAuthOpen2;//IO触发判断车前是否有车 默认0 关 1开
        /// <summary>
        /// Pairs with ParkCamera_IOOpenTypeByAuthOpen2 above. Both default to 0 and are distinct
        /// from the numbered-1 pair, so the two pairs can hold different values.
        /// </summary>
        public static int ParkCamera_IOOpenTypeByAuthType2;//IO触发判断车前是否有车 默认0 关 1开
        /// <summary>
        /// 触发抓拍照片大小分比值。正整数。0最小；1较小；2中等；3最大。默认2
        /// </summary>
        public static int ParkCamera_videoSize;
        /// <summary>
        /// Goes with ParkCamera_DownWhiteCar_Time two lines below, a string that starts as null.
        /// Code that uses the time range must allow for null until the string is assigned.
        /// </summary>
        public static int ParkCamera_DownWhiteCar;//自动下发白名单本月临客车--进场下发
        public static int ParkCamera_StopUp;//小区自由出时不更新上线时间
        /// <summary>
        /// A string with no initializer, so it is null, not empty. Its text format is not fixed by
        /// this declaration.
        /// </summary>
        public static string ParkCamera_DownWhiteCar_Time;//自动下方时间段
        /// <summary>
        /// ParkImgTy_B starts at 0 like ParkImgTy and ParkImgTy3 above. The three are independent
        /// fields, and assigning one does not touch the others.
        /// </summary>
        public static int ParkImgTy_B;
        /// <summary>
        /// Explicitly 0, so the camera auto-setting stays at its zero value until some code assigns
        /// another.
        /// </summary>
        public static int ParkCameraAutoSet = 0;//frame_form.cs 550行 
        /// <summary>
        /// 区域摄像机进场，每小时自动检查离线并自动重连
        /// </summary>
        public static int ParkCameraOffineCheckByC;
        /// <summary>
        /// 阶梯剔除黑名单开启。0：关闭；默认为0
        /// </summary>
        public static int ParkCameraReConnectOpen = 0;
        /// <summary>
        /// 是否开启摄像机离线检测
        /// </summary>
        public static int ParkCameraOffineGet = 0;
        /// <summary>
        /// 车辆进场读取地感
        /// </summary>
        public static int ParkCameraListeningDiGan = 0;
        /// <summary>
        /// 记录所有摄像机动作日志的人员(动作包含车辆进场，停止接收车辆信息。返回车辆信息。)
        /// </summary>
        public static int ParkCameraListeningOpenGate = 0;
        /// <summary>
        /// 车牌二次识别比对功能
        /// </summary>
        public static int ParkCameraTwoCheck = 0;
        /// <summary>
        /// Has no initializer and so starts at 0, while ParkCameraTwoCheckTime just below starts at
        /// 3. The two are set separately, and nothing ties one to the other.
        /// </summary>
        public static int ParkCameraTwoCheckOnlyTime;
        /// <summary>
        /// 车牌二次识别比对相差时间
        /// </summary>
        public static int ParkCameraTwoCheckTime = 3;
        /// <summary>
        /// 车牌二次识别小票加密
        /// </summary>
        public static int ParkCameraEncryption = 0;
        /// <summary>
        /// 摄像机车牌识别返回车辆颜色信息
        /// </summary>
        public static int ParkCameraCarColorOpen = 0;
        /// <summary>
        /// 车牌录像车辆目录，是否车牌目录
        /// </summary>
        public static int ParkCameraVideoByPlate = 0;
        /// <summary>
        /// 摄像机录像片段长度
        /// </summary>
        public static int ParkCameraVideoTime = 0;
        /// <summary>
        /// 摄像机录像文件保存天数限制（含中继服务器，收费端目录清理需要服务那边打开配置）
        /// </summary>
        public static int ParkCameraVideoDay = 0;
        /// <summary>
        /// 摄像机录像存放的目录。默认项
        /// </summary>
        public static string ParkCameraVideoDir = @"C:\car\carVideo\";
        /// <summary>
        /// 打开通用录像监听车道操作OK
        /// </summary>
        public static int ParkCameraListeningClickOK = 0;
        /// <summary>
        /// 打开摄像机录像监听"收费"窗口的"确认交费"操作
        /// </summary>
        public static int ParkCameraListeningPayFormClickOK = 0;
        /// <summary>
        /// 打开摄像机录像监听进场。出场更新车辆DB
        /// </summary>
        public static int ParkCameraListeningAutoInOut = 0;

        /// <summary>
        /// 开启二维码扫码入场
        /// </summary>
        public static int Park_Visitor_Open;
        /// <summary>
        /// 周几禁止访客临时车入场(0,1,2,3,4,5,6)
        /// </summary>
        public static string Park_Visitor_BeginTime = "09:30:00";
        /// <summary>
        /// Pairs with Park_Visitor_BeginTime above, and both are written as hour:minute:second
        /// text. With the defaults 09:30:00 and 20:30:00, the span is 20:30 minus 09:30, which is
        /// 11 hours. Because they are plain strings, nothing here enforces the format or requires
        /// the begin time to come before the end.
        /// </summary>
        public static string Park_Visitor_EndTime = "20:30:00";
        /// <summary>
        /// 访客车字盘入场车辆生成到访时是否调用费用摄像机
        /// </summary>
        public static int Park_Visitor_inTime_Charge;
        /// <summary>
        /// 访客车临场进场控制开启的控制输入口
        /// </summary>
        public static int Park_Visitor_OutTime_Charge;
        /// <summary>
        /// 访客车进场全场满位，临期到访按钮是否可用
        /// </summary>
        public static int Park_Visitor_OutTime_InPark;
        /// <summary>
        /// 收费访客暂时允许临期到访出
        /// </summary>
        public static int Park_Visitor_OutTime_OutPark;
        /// <summary>
        /// 下次是否允许出场，1不允许
        /// </summary>
        public static int Park_Visitor_OutTime_ChargeStand;
        /// <summary>
        /// Park_Visitor_OutTime_ChargeStand, this field and the OutTime2 pair that follows make
        /// four ints, all starting at 0. The ChargeStand and ChargeStandID names repeat in the
        /// OutTime2 pair, so each pair can hold its own values.
        /// </summary>
        public static int Park_Visitor_OutTime_ChargeStandID;
        public static int Park_Visitor_OutTime2_ChargeStand;
        public static int Park_Visitor_OutTime2_ChargeStandID;
        /// <summary>
        /// 访客车车位数
        /// </summary>
        public static int Park_Visitor_SpaceNum;
        /// <summary>
        /// 访客车入场最长预约未到访时间超过minute，访客车桩识进场只允许预约进场，不允许临期到访直接进场！访客车双地感允许进场，进场按访客时长计算。
        /// </summary>
        public static int Park_Visitor_FullSpace_InPark;
        /// <summary>
        /// 免费时长：可提前expectMinute进场，请即时到访。
        /// </summary>
        public static int Park_Visitor_TimeCan_InPark;

        /// <summary>
        /// 本地计算小区剩余车位是否包含访客车
        /// </summary>
        public static int ParkSpace_AutoInPark;
        /// <summary>
        /// 小区全场满位再进场，开启时默认不开。default:false
        /// </summary>
        public static int ParkSpaceFull_InLimit;
        /// <summary>
        /// 小区数满位提醒打开时，默认满位车不包括定期车
        /// </summary>
        public static int ParkSpaceFull_InCar1;
        /// <summary>
        /// 小区数满位提醒打开时，本月白名车场内停满 	
        /// </summary>
        public static int ParkSpaceFull_InCar2;
        /// <summary>
        /// 小区数满位提醒打开时，上月白名车场内停满
        /// </summary>
        public static int ParkSpaceFull_InCar3;
        /// <summary>
        /// 小区数满位提醒打开时，下月白名车场内停满 	
        /// </summary>
        public static int ParkSpaceFull_InCar4;
        /// <summary>
        /// 小区数满位提醒打开时, 按时段包月免费车场内停满		
        /// </summary>
        public static int ParkSpaceFull_InCar5;
        /// <summary>
        /// 小区数满位提醒打开时， 首次进场免费车场内停满		
        /// </summary>
        public static int ParkSpaceFull_InCar6;
        /// <summary>
        /// 小区数满位提醒打开时， 二次出场生效车辆计算		
        /// </summary>
        public static int ParkSpaceFull_InCar7;
        /// <summary>
        /// 车位满了，服务端智识进场控制	
        /// </summary>
        public static int ParkSpace_smallParkSitCheck;
        /// <summary>
        /// 1:进场拒绝;2:进场控制
        /// </summary>
        public static int ParkSpaceFull_InWay;
        /// <summary>
        /// 正常进场开启车前是否由车显示
        /// </summary>
        public static int ParkSpaceFull_NoInWay;
        /// <summary>
        /// 长期车计算车位数
        /// </summary>
        public static int ParkSpace_FixCountJS_Open;
        /// <summary>
        /// 临停车计算车位数
        /// </summary>
        public static int ParkSpace_TempCountJS_Open;
        /// <summary>
        /// 长期车计算，本地关库计算库，服务端计算库
        /// </summary>
        public static int ParkSpace_FixCountJS_Type;
        /// <summary>
        /// 临停车计算，本地关库计算库，服务端计算库
        /// </summary>
        public static int ParkSpace_TempCountJS_Type;
        /// <summary>
        /// 小区临停车取消禁行
        /// </summary>
        public static int ParkSpace_GreenNoCannot;
        /// <summary>
        /// 黄绿牌取消禁行
        /// </summary>
        public static int ParkSpace_YGreenNoCannot;
        /// <summary>
        /// 钣金定制不校验固定车授权期出场
        /// </summary>
        public static int ParkAreaDingZhiNoAuthByChuZhi;
        /// <summary>
        /// 控制中转小区满位，控制小区满位噜。小区进场。
        /// </summary>
        public static int ParkSpace_smallParkCanIn;

        /// <summary>
        /// 使用服务器临停车剩余车位数显示
        /// </summary>
        public static int DeptSpaceFull_InLimit;
        /// <summary>
        /// 1拒绝2控制
        /// </summary>
        public static int DeptSpaceFull_Way;
        /// <summary>
        /// 停车区已满客户端LED文字
        /// </summary>
        public static int DeptSpaceFull_ShowLed;
        /// <summary>
        /// showLed等于2时，指定车场编码，采用updateSpaceDeptLED接口中的text文本信息
        /// </summary>
        public static string DeptSpaceFull_ShowLedByDeptName = "parkCode1";
        /// <summary>
        /// 新车自动赋予临停区车位
        /// </summary>
        public static int SpaceFull_newCarIn;
        /// <summary>
        /// 符合条件车辆的授权ID
        /// </summary>
        public static string SpaceFull_newCarIn_areaKeys = "";
        //满位语音提示
        public static int ParkSpace_AutoVoice;
        /// <summary>
        /// Text partner of the ParkSpace_AutoVoice switch above. It is null until assigned, unlike
        /// the settings elsewhere that are initialised to an empty string.
        /// </summary>
        public static string ParkSpace_AutoVoiceText;

        /// <summary>
        /// 固定车场内重复进场不控制
        /// </summary>
        public static int ParkFix_exist_InWay;
        /// <summary>
        /// 固定车场内重复进场拒绝时自动删除该订单
        /// </summary>
        public static int ParkFix_exist_AuDel;
        /// <summary>
        /// 固定车读取开始时间增减天数
        /// </summary>
        public static int ParkFix_PlateSearchWay;
        /// <summary>
        /// 固定车扫码支付成功后增加开始时间的天数
        /// </summary>
        public static int ParkFix_PlateAddToType;
        /// <summary>
        /// 固定车逾期未续费进场要求
        /// </summary>
        public static int ParkOverFix_exist_InWay;
        /// <summary>
        /// 固定车超时2小时以后全天进场控制
        /// </summary>
        public static int ParkFix_overTime_InWay;
        /// <summary>
        /// 固定车超时2小时以后夜间进场控制
        /// </summary>
        public static int ParkFix_overTime_In2Way;
        /// <summary>
        /// 固定车正常进场要求
        /// </summary>
        public static int ParkFix_normal_InWay;
        /// <summary>
        /// 固定车未来车场入场则拒绝出场
        /// </summary>
        public static int ParkFix_noexist_OutWay;
        /// <summary>
        /// Declared decimal, so money values such as 0.1 are stored exactly in base 10. With no
        /// initializer it starts at 0m.
        /// </summary>
        public static decimal ParkFix_noexist_OutMoney;//钱
        /// <summary>
        /// 固定车超时 1不允许操作出场
        /// </summary>
        public static int ParkFix_overTime_OutWay;
        /// <summary>
        /// 固定车正常 1不允许操作出场
        /// </summary>
        public static int ParkFix_normal_OutWay;
        /// <summary>
        /// 逾期车收费标准id配置
        /// </summary>
        public static int ParkFix_overTime_Charge;
        /// <summary>
        /// ID partner of ParkFix_overTime_Charge above. Both are ints at 0 until assigned, and
        /// nothing forces the ID to be set when the switch is.
        /// </summary>
        public static int ParkFix_overTime_ChargeId;
        /// <summary>
        /// The trailing note gives two values, and 0, the default, is the first of them.
        /// </summary>
        public static int ParkFix_overTimeByCarDetail; //0从到此时开始计费，1出场时间开始退款
        public static int ParkFix_overTime_Way;//逾期车进场控制方式
        /// <summary>
        /// ParkFix_remainDay and ParkFix_overDay on the next line are plain int counts with no
        /// initializer. Both start at 0, and the fields accept negative values because nothing here
        /// limits their range.
        /// </summary>
        public static int ParkFix_remainDay;
        public static int ParkFix_overDay;
        /// <summary>
        /// Named as its switch in the summary of Dingzhi03_Open above. The two are separate ints,
        /// though, and neither sets the other.
        /// </summary>
        public static int ParkFix_VIPCanAutoInOut;
        /// <summary>
        /// Starts a run of ParkFix_SpaceTo1 and ParkFix_SpaceToOne fields that continues, mixed
        /// with other ParkFix_ settings, down to ParkFix_SpaceTo1_MaxMoney. All of them are ints at
        /// 0 except ParkFix_SpaceToOne_FailStopCids, which is an empty string, and MaxMoney, which
        /// is a decimal.
        /// </summary>
        public static int ParkFix_SpaceTo1;//是否开启切换固定车
        public static int ParkFix_FirstChargeOpen;
        public static int ParkFix_SpaceTo1_OldAuth;
        public static int ParkFix_SpaceToOne_FailStopCidNoLitmit;
        /// <summary>
        /// Starts as an empty string, not null, so string operations work on it at once. Its list
        /// format is not fixed here. It sits beside the FailStopCidNoLitmit int above, and the two
        /// are set separately.
        /// </summary>
        public static string ParkFix_SpaceToOne_FailStopCids = "";
        public static int ParkFix_SpaceTo1_XuQi;
        public static int ParkFix_SpaceTo1_CuoFeng;
        public static int ParkFix_SpaceTo1_ChuZhi;
        /// <summary>
        /// This field and the next two InSmallPark fields are explicitly 0, the same value they
        /// would have with no initializer.
        /// </summary>
        public static int ParkFix_InSmallParkCar = 0;
        public static int ParkFix_InSmallParkSpaceNum = 0;
        public static int ParkFix_InSmallParkSpaceNum_pParkSpaceCount = 0;
        //看旧授权来检测新授权的车辆是否需要关库后才能入场
        public static int ParkFix_InSmallParkSpaceNum_OverTime = 0;
        /// <summary>
        /// Unlike the explicitly zeroed fields around it, this one has no initializer, but it still
        /// starts at 0.
        /// </summary>
        public static int ParkFix_InSmallParkCarByMoneyTime;
        /// <summary>
        /// The InBigPark pair mirrors the InSmallPark fields above, each with a _pParkSpaceCount
        /// companion. All of them start at 0 and are independent of one another.
        /// </summary>
        public static int ParkFix_InBigParkSpaceNum = 0;
        public static int ParkFix_InBigParkSpaceNum_pParkSpaceCount = 0;
        public static int ParkFix_InParkSpaceNumVaild = 0;
        public static int ParkFix_SpaceTo1_CardOpen;
        /// <summary>
        /// The CuoFengCid, ChuZhiCid and ChuShiCid fields are three ints at 0. Until a value is
        /// loaded, readers see 0 for each ID.
        /// </summary>
        public static int ParkFix_SpaceTo1_CuoFengCid;
        public static int ParkFix_SpaceTo1_ChuZhiCid;
        public static int ParkFix_SpaceTo1_ChuShiCid;
        /// <summary>
        /// InWay has a separate _BigPark variant on the next line. Both start at 0 and can hold
        /// different values.
        /// </summary>
        public static int ParkFix_SpaceTo1_InWay;
        public static int ParkFix_SpaceTo1_InWay_BigPark;
        public static int ParkFix_SpaceTo1_OutWay;
        /// <summary>
        /// The Charge and ChargeId pair appears here as in several other groups in this class. The
        /// switch and the ID are distinct ints, so one can change without the other.
        /// </summary>
        public static int ParkFix_SpaceTo1_Charge;
        public static int ParkFix_SpaceTo1_ChargeId;
        /// <summary>
        /// Held as an int, whereas ParkFix_SpaceTo1_MaxMoney on the next line is a decimal. This
        /// field can therefore hold only whole amounts.
        /// </summary>
        public static int ParkFix_SpaceTo1_cuofengLimitMoney;
        /// <summary>
        /// Decimal and 0m by default, so it keeps fractional money values exactly, unlike the int
        /// limit above.
        /// </summary>
        public static decimal ParkFix_SpaceTo1_MaxMoney;

        /// <summary>
        /// Starts the ParkFix_SmallPark_FailStop group: two time values, a ChargeWay and a
        /// Charge/ChargeId pair, all ints at 0. The group ends with a Cids string that starts
        /// empty, and ParkFix_SmallParkNotIn sits in the middle as a separate int.
        /// </summary>
        public static int ParkFix_SmallPark_FailStop;
        public static int ParkFix_SmallPark_FailStop_Time1;
        public static int ParkFix_SmallPark_FailStop_Time2;
        public static int ParkFix_SmallPark_FailStop_ChargeWay;
        public static int ParkFix_SmallPark_FailStop_Charge;
        public static int ParkFix_SmallPark_FailStop_ChargeId;
        public static int ParkFix_SmallParkNotIn;
        public static int ParkFix_SmallPark_FailStopCidNoLitmit;
        /// <summary>
        /// Starts as an empty string like ParkFix_SpaceToOne_FailStopCids above. The two lists are
        /// separate values, each beside its own CidNoLitmit int.
        /// </summary>
        public static string ParkFix_SmallPark_FailStopCids = "";
        /// <summary>
        /// Explicitly 0, which matches the value an int field would get with no initializer.
        /// </summary>
        public static int ParkFix_Auth = 0;
        /// <summary>
        /// This is one of three ByMoneyTime ints declared here, with
        /// ParkFix_InSmallParkCarByMoneyTime above and ParkNoAuth_NoAuthAreasByMoneyTime two lines
        /// below. They are separate values, and each starts at 0.
        /// </summary>
        public static int ParkNoAuth_InSmallParkCarByMoneyTime;

        public static int ParkNoAuth_NoAuthAreasByMoneyTime;
        /// <summary>
        /// The NoAuth settings come as In and Out pairs numbered 1 and 2, followed by a
        /// Charge/ChargeId pair. All of them are ints at 0.
        /// </summary>
        public static int ParkFix_NoAuth_InPark1_Way;
        public static int ParkFix_NoAuth_OutPark1_Way;
        public static int ParkFix_NoAuth_InPark2_Way;
        public static int ParkFix_NoAuth_OutPark2_Way;
        public static int ParkFix_NoAuth_Charge;
        public static int ParkFix_NoAuth_ChargeId;
        /// <summary>
        /// The WCarInfo switches for entry, exit and auto-save are followed by a matching set of
        /// three LedCarInfo ints. Every one of these starts at 0.
        /// </summary>
        public static int ParkFix_InPark_WCarInfo;
        public static int ParkFix_OutPark_WCarInfo;
        public static int ParkFix_AutoSave_WCarInfo;
        public static int ParkFix_InPark_LedCarInfo;
        public static int ParkFix_OutPark_LedCarInfo;
        public static int ParkFix_DingZhi_LedCarInfo;
        public static int ParkFix_TaiZhangCheck;
        public static int ParkFix_paiFangDuan;
        /// <summary>
        /// Three colour-numbered variants of ParkFix_InPark_WCarInfo. Each is an independent int at
        /// 0, so setting one leaves the others alone.
        /// </summary>
        public static int ParkFix_InPark_WCarInfoColor1;
        public static int ParkFix_InPark_WCarInfoColor2;
        public static int ParkFix_InPark_WCarInfoColor3;
        //将无牌车构建为固定车的车牌信息
        //如'?15號'，系统自动创建'zz15号'的固定车
        public static int ParkFix_AutoSaveToFixPlate;
        /// <summary>
        /// An in/out pair, separate from ParkFix_TaiZhangCheck above. Both start at 0.
        /// </summary>
        public static int ParkFix_TaiZhangCarInWay;
        public static int ParkFix_TaiZhangCarOutWay;
        public static int ParkFix_BalanceByPerson;
        /// <summary>
        /// As an int, it holds whole numbers only. ParkTemp_MinParkHour further down is a separate
        /// counterpart in the ParkTemp_ group.
        /// </summary>
        public static int ParkFix_MinParkHour;
        //固定车限制每小时出入发生次数
        public static int FixLimitByHourOpen;
        /// <summary>
        /// FixLimitByHourCar1 and Car2 each have an AuthType companion on the following line. All
        /// four are ints at 0, alongside the FixLimitByHourOpen switch above.
        /// </summary>
        public static int FixLimitByHourCar1;
        public static int FixLimitByHourCar1AuthType;
        public static int FixLimitByHourCar2;
        public static int FixLimitByHourCar2AuthType;
        /// <summary>
        /// Stands alone among these settings and is an int at 0 until assigned.
        /// </summary>
        public static int StopChargeTime;

        /// <summary>
        /// Starts the ParkTemp_ block for temporary vehicles. It and the ints after it have no
        /// initializer, so each reads 0 until assigned.
        /// </summary>
        public static int ParkTemp_MinParkHour;
        public static int ParkTemp_AutoOut;
        public static int ParkTemp_ListenerNetPay;
        public static int ParkTemp_ChargeByInAndOut;
        public static int ParkTemp_exist_InWay;
        public static int ParkTemp_exist_OutPlateWay;
        public static int ParkTemp_exist_AuDel;
        /// <summary>
        /// A pair of QR-code switches, the second suffixed 2. Both start at 0 and are read as
        /// separate values.
        /// </summary>
        public static int ParkNoPlate_AutoShowQrCode;
        public static int ParkNoPlate_AutoShowQrCode2;
        /// <summary>
        /// The NoPlate Charge and ChargeId pair, both at 0 until assigned.
        /// </summary>
        public static int ParkNoPlateByCharge;
        public static int ParkNoPlateByChargeId;
        /// <summary>
        /// The DiGan switch and its InPark variant are separate ints starting at 0.
        /// </summary>
        public static int ParkTemp_noPlateDiGanOpen;
        public static int ParkTemp_noPlateDiGanOpenInPark;
        public static int ParkTemp_ParkNoPlateNotIn;
        public static int ParkTemp_ParkNoPlateColor;

        /// <summary>
        /// The ChuZhiSmall and CuoFengSmall Charge/ChargeId pairs make four ints, each 0 by
        /// default.
        /// </summary>
        public static int ParkFix_ChuZhiSmallCharge;
        public static int ParkFix_ChuZhiSmallChargeId;
        public static int ParkFix_CuoFengSmallCharge;
        public static int ParkFix_CuoFengSmallChargeId;
        /// <summary>
        /// 临停车订场出场交费直接计算收费id
        /// </summary>
        public static int ParkTemp_FixChargeByInControl;

        /// <summary>
        /// 授权停车正常进场满10分钟超时进场控制
        /// </summary>
        public static int ParkFix_ChuZhiOverTime;
        /// <summary>
        /// 初识车进场要求
        /// </summary>
        public static int ParkChuZhi_normal1_InWay;
        /// <summary>
        /// Second of the ParkChuZhi normal InWay pair. It starts at 0 independently of the first.
        /// </summary>
        public static int ParkChuZhi_normal2_InWay;
        public static int ParkFix_ChuZhiQianFeiOut;//初识车欠费出场拒绝
        public static int ParkFix_ChuZhiQianFeiNotIn;//初识车欠费进场拒绝
        public static int ParkFix_ChuZhi0YuanNotIn;//初识车应缴款为0不需后台补录支付
        /// <summary>
        /// Sits among the ChuZhi settings but carries the ParkTemp_ prefix, like
        /// ParkTemp_FixChargeByInControl above. Both are ints at 0.
        /// </summary>
        public static int ParkTemp_FixChargeByTempCid;
        /// <summary>
        /// The trailing note calls this an amount, yet the field is an int, so only whole numbers
        /// can be stored, unlike the decimal money fields elsewhere.
        /// </summary>
        public static int ParkFix_ChuZhiQianFeiMoney;//欠费预警金额
        /// <summary>
        /// The OverCheckOpen and OverLEDShow switches come before the over1 and over2 InWay pair.
        /// All four are ints at 0.
        /// </summary>
        public static int ParkChuZhi_OverCheckOpen;
        public static int ParkChuZhi_OverLEDShow;
        public static int ParkChuZhi_over1_InWay;
        public static int ParkChuZhi_over2_InWay;
        /// <summary>
        /// The CuoFeng normal InWay pair, numbered 1 and 2 like the ChuZhi pairs above. Both start
        /// at 0.
        /// </summary>
        public static int ParkCuoFeng_normal1_InWay;
        public static int ParkCuoFeng_normal2_InWay;

        /// <summary>
        /// 临停车进场要求
        /// </summary>
        public static int ParkTemp_small_InWay;
        /// <summary>
        /// ParkTemp_narmal_InWay is a separate int from ParkTemp_small_InWay above, and both start
        /// at 0.
        /// </summary>
        public static int ParkTemp_narmal_InWay;
        /// <summary>
        /// 临停车未来车场入场则拒绝出场
        /// </summary>
        public static int ParkTemp_noexist_OutWay;
        /// <summary>
        /// 临停车未来车场入场且出场费用为0，则拒绝出场，当noexistOutWay（未来入场则拒绝出场）开关开启后生效
        /// </summary>
        public static int ParkTemp_noexist_OutWay5;
        /// <summary>
        /// A decimal like ParkFix_noexist_OutMoney. The two money values are independent, and each
        /// starts at 0m.
        /// </summary>
        public static decimal ParkTemp_noexist_OutMoney;//钱
        /// <summary>
        /// 无入场临时车已离场控制，金额 0，时间秒
        /// </summary>
        public static int ParkTemp_noexist_inPayed;
        /// <summary>
        /// The time companion of ParkTemp_noexist_inPayed, whose note gives seconds as the unit.
        /// With no initializer it starts at 0.
        /// </summary>
        public static int ParkTemp_noexist_inPayed_Time;
        /// <summary>
        /// ParkTemp_small_OutWay, ParkTemp_charge_OutWay and ParkTemp_AutoCharge on the next two
        /// lines are further ints at 0. The note under AutoCharge belongs to
        /// ParkTemp_AutoCharge_Open.
        /// </summary>
        public static int ParkTemp_small_OutWay;
        public static int ParkTemp_charge_OutWay;
        public static int ParkTemp_AutoCharge;
        /// <summary>
        /// 超时自动出场时控制应收款为0时的放行
        /// </summary>
        public static int ParkTemp_AutoCharge_Open;
        public static int ParkTemp_charge_0;//应收款为0不允许缴费直接出场
        /// <summary>
        /// 特殊车牌处理
        /// </summary>
        public static int ParkPlate_SpecialPlate_YellowOpen;
        /// <summary>
        /// The Blue and Green switches follow the Yellow one above. Per its note, the Green switch
        /// uses 0, 1 and 2, and it starts at 0.
        /// </summary>
        public static int ParkPlate_SpecialPlate_BlueOpen;
        public static int ParkPlate_SpecialPlate_GreenOpen;//0关闭；1授权；2限区
        /// <summary>
        /// An int switch paired with the ParkPlate_SpecialPlate_GreenAreas string on the next line,
        /// which starts as null.
        /// </summary>
        public static int ParkPlate_SpecialPlate_GreenAreaOnly;
        /// <summary>
        /// No initializer, so it is null rather than empty until assigned, and its list format is
        /// not fixed here.
        /// </summary>
        public static string ParkPlate_SpecialPlate_GreenAreas;
        public static int ParkPlate_SpecialPlate_GreenCarDetailNo;//综合治理车不接收平台下发车牌数据
        /// <summary>
        /// The YGreen switch sits apart from Yellow, Blue and Green and starts at 0.
        /// </summary>
        public static int ParkPlate_SpecialPlate_YGreenOpen;

        /// <summary>
        /// Four ChargeId ints follow, one for each special-plate switch above: Yellow, Blue, Green
        /// and YGreen. All of them start at 0.
        /// </summary>
        public static int ParkPlate_SpecialPlate_YellowChargeId;
        public static int ParkPlate_SpecialPlate_BlueChargeId;
        public static int ParkPlate_SpecialPlate_GreenChargeId;
        public static int ParkPlate_SpecialPlate_YGreenChargeId;
        public static int ParkPlate_SpecialPlate_PoliceFreeInOut;//黄牌警车免费出入

        /// <summary>
        /// 临停车
        /// </summary>
        public static int ParkTemp_InPark_WCarInfo;
        /// <summary>
        /// Exit partner of ParkTemp_InPark_WCarInfo. Both are ints at 0.
        /// </summary>
        public static int ParkTemp_OutPark_WCarInfo;
        public static int ParkTemp_InParkHourToBlack;//开启临停车后台统计出场次数，是配合备注所有车场拉黑     
        /// <summary>
        /// The trailing note gives 0 as its value, which is also what an int field holds without an
        /// initializer.
        /// </summary>
        public static int ParkTemp_InParkHour24;//0
        public static int ParkTemp_InParkHourDayToBlack;//不启用 0
        public static int ParkTemp_blackByQuartz;//启动计算剔除黑名单的定时任务，开关为：ParkConfig.ParkTemp_blackByQuartz
        public static int ParkTemp_blackAndFixCar;
        /// <summary>
        /// The Black2 set has a switch with Count and Hour companions, and ParkTemp_blackAndFixCar2
        /// stands beside it as a second ParkTemp_blackAndFixCar. All of them start at 0.
        /// </summary>
        public static int ParkTemp_InParkHourToBlack2;
        public static int ParkTemp_InParkHourToBlack2_Count;
        public static int ParkTemp_InParkHourToBlack2_Hour;
        public static int ParkTemp_blackAndFixCar2;

        /// <summary>
        /// The Black3 set adds a _Day field to Count and Hour, making four ints in all, each
        /// starting at 0.
        /// </summary>
        public static int ParkTemp_InParkHourToBlack3;
        public static int ParkTemp_InParkHourToBlack3_Count;
        public static int ParkTemp_InParkHourToBlack3_Hour;
        public static int ParkTemp_InParkHourToBlack3_Day;
        /// <summary>
        /// The note lists the values 0, 1 and 2, and the explicit 0 selects the first of them.
        /// </summary>
        public static int ParkTemp_CloseOtherPayFoem = 0; //0，不启用，1，所有，2，固定车
        /// <summary>
        /// The DSH limits come in four: All and Temp, each for entry and exit. All of them are ints
        /// at 0.
        /// </summary>
        public static int ParkTemp_DSH_AllInParkLimit;
        public static int ParkTemp_DSH_AllOutParkLimit;
        public static int ParkTemp_DSH_TempInParkLimit;
        public static int ParkTemp_DSH_TempOutParkLimit;
        public static int ParkTemp_DSH_HandNoLimit;//手动操作不限制人
        public static int ParkTemp_DSH_NoLimit;//排除列表

        /// <summary>
        /// 排除授权类型，逗号分割
        /// </summary>
        public static string ParkTemp_DSH_NoLimit_AuthTypes = "";
        /// <summary>
        /// Week1 to Week7 are seven weekday-numbered ints, each at 0. This declaration does not fix
        /// which day each number refers to.
        /// </summary>
        public static int ParkTemp_DSH_Week1;
        public static int ParkTemp_DSH_Week2;
        public static int ParkTemp_DSH_Week3;
        public static int ParkTemp_DSH_Week4;
        public static int ParkTemp_DSH_Week5;
        public static int ParkTemp_DSH_Week6;
        public static int ParkTemp_DSH_Week7;
        /// <summary>
        /// Mode setting for the DSH group, an int at 0 until assigned.
        /// </summary>
        public static int ParkTemp_DSH_Mode;

        /// <summary>
        /// ChargeByAreas with its _temp and _overTime variants, plus ChargeByOutControl, are four
        /// separate ints at 0.
        /// </summary>
        public static int ParkTemp_ChargeByAreas;
        public static int ParkTemp_ChargeByAreas_temp;
        public static int ParkTemp_ChargeByAreas_overTime;
        public static int ParkTemp_ChargeByOutControl;
        public static int ParkTemp_WuPaiChe_AutoReceive = 0;//0:不启用云坐席自动领取 1:开始对无牌车订单进行自动领取
        public static int ParkTemp_WuPaiChe_AutoReceiveOut = 0;//0:不启用云坐席自动领取 1:开始对无牌车出场订单进行自动领取Second
        /// <summary>
        /// Starts at 60, the only non-zero default of this trio. The note does not state a unit.
        /// </summary>
        public static int ParkTemp_WuPaiChe_DiffTime = 60;//离散时间
        //0:无语音 1:播放回车(用)语音
        //临停车场内免费语音提示
        public static string ParkVoice_Temp_InPark;
        /// <summary>
        /// Exit partner of ParkVoice_Temp_InPark. Both are strings that stay null until assigned.
        /// </summary>
        public static string ParkVoice_Temp_OutPark;
        //固定车场内免费语音提示
        public static string ParkVoice_Fix_InPark;
        /// <summary>
        /// Exit partner of ParkVoice_Fix_InPark, and also null until assigned.
        /// </summary>
        public static string ParkVoice_Fix_OutPark;
        /// <summary>
        /// ParkVoice_InPark_NoHYGL is an int at 0, unlike the voice strings just above.
        /// </summary>
        public static int ParkVoice_InPark_NoHYGL;
        public static int ParkVoice_InPark_NoPlate;//',语音文件中不要去掉
        /// <summary>
        /// Exit partner of ParkVoice_InPark_NoPlate, an int at 0.
        /// </summary>
        public static int ParkVoice_OutPark_NoPlate;
        public static int ParkVoice_Park_AuthName;//授权姓名
        //[收费岗]临停车出场补录缴费之前语音提示
        public static int ParkVoice_InPark_BalanceVoice;
        /// <summary>
        /// Exit partner of the balance voice on the line above, and also 0 by default.
        /// </summary>
        public static int ParkVoice_OutPark_BalanceVoice;

        //车场收费时播报停车时长
        public static int ParkVoice_Park_ParkHour;

        /// <summary>
        /// ParkVoice_Park_0Yuan, an int at 0 until assigned.
        /// </summary>
        public static int ParkVoice_Park_0Yuan;
        //固定车授权过期进场提示语音
        public static int ParkVoice_FixValidTime;
        /// <summary>
        /// ParkVoice_Computer and ParkLED_ShowPersonName on the next line are plain ints at 0.
        /// </summary>
        public static int ParkVoice_Computer;
        public static int ParkLED_ShowPersonName;
        /// <summary>
        /// The Day and Night begin/end settings are four strings, all null. Unlike the visitor time
        /// strings, they have no default text, so their format is not shown here.
        /// </summary>
        public static string ParkVoice_BeginDateHMS_Day;
        public static string ParkVoice_EndDateHMS_Day;
        public static string ParkVoice_BeginDateHMS_Night;
        public static string ParkVoice_EndDateHMS_Night;
        /// <summary>
        /// The Day, Night and AutoVoice size ints start at 0 and have no range limit here.
        /// </summary>
        public static int ParkVoice_DaySize;
        public static int ParkVoice_NightSize;
        public static int ParkVoice_AutoVoiceSize;

        /// <summary>
        /// ParkVoice_areaShowWay and ParkVoice_areaFix are separate ints at 0.
        /// </summary>
        public static int ParkVoice_areaShowWay;
        public static int ParkVoice_areaFix;

        /// <summary>
        /// The two LED count switches, for spaces and for in-park counts. Both are ints at 0.
        /// </summary>
        public static int ParkLED_showSpaceCount;
        public static int ParkLED_showInParkCount;


        /// <summary>
        /// Starts at 10, and ParkLED_QrCodeShowTime on the next line starts at 1. These are two of
        /// the few non-zero numeric defaults, and they keep those values until assigned.
        /// </summary>
        public static int ParkLED_DisplayFreeTime = 10;
        public static int ParkLED_QrCodeShowTime = 1;
        
        /// <summary>
        /// ***液晶双屏A使用13路串口控制
        /// </summary>
        public static int ParkLCD_OpenALCD;
        /// <summary>
        /// ***启用串口奇胜出入口液晶屏LCD生成二维码***
        /// </summary>
        public static int ParkLCD_OpenQYLCD;
        /// <summary>
        /// 入口生成二维码，出口生成停车小票二维码
        /// </summary>
        public static int ParkLCD_OpenQYLCDSmall;
        /// <summary>
        /// ParkLCD_OpenHXLCD has no summary and starts at 0 like the other LCD switches.
        /// </summary>
        public static int ParkLCD_OpenHXLCD;

        /// <summary>
        /// 奇胜LCD液晶屏，显示的时间值。可以-1，不自动切换。
        /// </summary>
        public static int ParkLCD_QYLCD_Time = -1;
        /// <summary>
        /// TextAlign starts at 5 and LcdScreenSize on the next line at 1, while the -1 above covers
        /// the display time. This declaration does not explain the numbers 5 and 1.
        /// </summary>
        public static int ParkLCD_QYLCD_TextAlign = 5;
        public static int ParkLCD_QYLCD_LcdScreenSize = 1;
        /// <summary>
        /// isPassway==1&&isPortrait==1时，是否启用
        /// </summary>
        public static int ParkLCD_OpenAndroidLCD;
        /// <summary>
        /// The Android URL is null until assigned. AndroidTime and AndroidShowQrCodeByOut on the
        /// following lines are ints at 0.
        /// </summary>
        public static string ParkLCD_AndroidUrl;
        public static int ParkLCD_AndroidTime;
        public static int ParkLCD_AndroidShowQrCodeByOut;


        /// <summary>
        /// The android2 group is an Open int, three identifier strings that start as null, and an
        /// int port. The number in the trailing note on serverPort is never assigned, so that port
        /// starts at 0.
        /// </summary>
        public static int ParkLCD_android2_Open;
        public static string ParkLCD_android2_unionId;
        public static string ParkLCD_android2_parkId;
        public static string ParkLCD_android2_serverIP;
        public static int ParkLCD_android2_serverPort;//8888

        /// <summary>
        /// The IP here is a null string, and middleServerPort on the next line is an int at 0.
        /// </summary>
        public static string middleServerIP;//图片录像中转服务器
        public static int middleServerPort;

        //0:自动领取消息(用)语音
        public static int P_AutoGetQrCode;
        //通过TTL信号获取传过来的二维码信号，充值链接，单位分钟，可以是0,只要TTL信号出现则说明有充值行为就可以。		
        public static int prepayFreeTime;
        /// <summary>
        /// ParkNetPay_Type and ParkYunPayType are separate ints at 0 until assigned.
        /// </summary>
        public static int ParkNetPay_Type;
        public static int ParkYunPayType;
        /// <summary>
        /// _Stop, _PAS and _PAS_Stop are companions of ParkYunPayType. All four are ints at 0.
        /// </summary>
        public static int ParkYunPayType_Stop;//中转服务器P第三方支付关闭时，无需要支付的临停车暂停交接班功能
        public static int ParkYunPayType_PAS;
        public static int ParkYunPayType_PAS_Stop;
        /// <summary>
        /// The net-pay server IP is null, and ParkNetPay_ServerPort on the next line is an int at
        /// 0.
        /// </summary>
        public static string ParkNetPay_ServerIP;
        public static int ParkNetPay_ServerPort;

        /// <summary>
        /// Five State-numbered ints, 1 to 5, each at 0 and independent of the others.
        /// </summary>
        public static int ParkPlate_SpecialPlate_State1;
        public static int ParkPlate_SpecialPlate_State2;
        public static int ParkPlate_SpecialPlate_State3;
        public static int ParkPlate_SpecialPlate_State4;
        public static int ParkPlate_SpecialPlate_State5;
        /// <summary>
        /// The healthCode settings are an Open switch, three authType ints and two ioType ints,
        /// followed by ParkPlate_healthCode_readTime. All of them start at 0.
        /// </summary>
        public static int ParkCamera_healthCode_Open;
        public static int ParkCamera_healthCode_authType1;
        public static int ParkCamera_healthCode_authType2;
        public static int ParkCamera_healthCode_authType3;
        public static int ParkCamera_healthCode_ioType1;
        public static int ParkCamera_healthCode_ioType2;
        public static int ParkPlate_healthCode_readTime;

        /// <summary>
        /// ParkCamera_BigCar_Open and ParkCamera_BigCar_axleDeviceOpen start the large-vehicle
        /// settings, and both are ints at 0.
        /// </summary>
        public static int ParkCamera_BigCar_Open;
        public static int ParkCamera_BigCar_axleDeviceOpen;
        /// <summary>
        /// 开启独立外设量轴设备
        /// </summary>
        public static int ParkCamera_BigCar_axleDeviceTime;
        /// <summary>
        /// 本地大车信息查询功能是否开启
        /// </summary>
        public static int ParkCamera_BigCar_OldPlateCheck;
        /// <summary>
        /// 是否只检查入场曾经出现过的车辆判定  1 是  0 否
        /// </summary>
        public static int ParkCamera_BigCar_OldPlateCheck_NoCidCheck;
        /// <summary>
        /// 是否启动读取黄牌车，2轴轮入场收费。  1 是  0 否
        /// </summary>
        public static int ParkCamera_BigCar_OldPlateCheck_Yellow;
        /// <summary>
        /// Colour-named OldPlateCheck variants, Green, YellowGreen and Blue, follow the Yellow one
        /// above. Each is an int at 0.
        /// </summary>
        public static int ParkCamera_BigCar_OldPlateCheck_Green;
        public static int ParkCamera_BigCar_OldPlateCheck_YellowGreen;
        public static int ParkCamera_BigCar_OldPlateCheck_Blue;
        /// <summary>
        /// Axle-numbered OldPlateCheck variants for 2, 4, 5 and 6. Each is an int at 0.
        /// </summary>
        public static int ParkCamera_BigCar_OldPlateCheck_axle2;
        public static int ParkCamera_BigCar_OldPlateCheck_axle4;
        public static int ParkCamera_BigCar_OldPlateCheck_axle5;
        public static int ParkCamera_BigCar_OldPlateCheck_axle6;
        
        /// <summary>
        /// The BigCar server IP is null, and ParkCamera_BigCar_serverPort on the next line is an
        /// int at 0.
        /// </summary>
        public static string ParkCamera_BigCar_serverIP;
        public static int ParkCamera_BigCar_serverPort;


        /// <summary>
        /// The ControlGreenLed Open, Width and Height are ints at 0. Width and Height have no
        /// minimum here, so 0 is what readers see before they are assigned.
        /// </summary>
        public static int ParkPlate_ControlGreenLed_Open;
        public static int ParkPlate_ControlGreenLed_Width;
        public static int ParkPlate_ControlGreenLed_Height;
        /// <summary>
        /// 有位置定义，如1:2:3:   一排行的字符串用:分隔，结束后用：
        /// </summary>
        public static string ParkPlate_ControlGreenLed_ywdw;


        /// <summary>
        /// 控制读卡一是否开启
        /// </summary>
        public static int ParkPlate_ControlReadCode_Open;
        /// <summary>
        /// Time difference for the card reader, an int at 0 until assigned.
        /// </summary>
        public static int ParkPlate_ControlReadCode_diffTime;
        //控制读卡器位置调节后卡返回的距离。要求小于车子自定义距离与感应线之间的距离大于车门距离。

        //控制读卡的socket是否通讯
        public static int ParkPlate_ControlReadCode_BFTCPClientOpen;
        /// <summary>
        /// The IP is a null string and ParkPlate_ControlReadCode_BFTCPClient_Port on the next line
        /// is an int at 0. They go with the BFTCPClientOpen switch above.
        /// </summary>
        public static string ParkPlate_ControlReadCode_BFTCPClient_IP;
        public static int ParkPlate_ControlReadCode_BFTCPClient_Port;
        //读卡区域显示模式
        public static string ParkPlate_ControlReadCode_XS_Text1;
        /// <summary>
        /// The XS display texts 1 and 2 and the MS text 2 below are strings, all null until
        /// assigned.
        /// </summary>
        public static string ParkPlate_ControlReadCode_XS_Text2;
        //读卡出场区域显示模式
        public static string ParkPlate_ControlReadCode_MS_Text2;
        /// <summary>
        /// The RemainSpaceLED switch is an int at 0, and ParkPlate_RemainSpaceLED_Text on the next
        /// line is null.
        /// </summary>
        public static int ParkPlate_RemainSpaceLED_Open;
        public static string ParkPlate_RemainSpaceLED_Text;
        /// <summary>
        /// 龙盛读卡功能
        /// </summary>
        public static int ParkPlate_ControlCard_Open;
        /// <summary>
        /// 本地小区是否允许临停车进场
        /// </summary>
        public static int ParkPlate_ControlCardTempNoInPark;
        public static int ParkPlate_CardNumber0;//处理读卡器11位换10位，不三角异或最后一位
        /// <summary>
        /// The ControlCard check and charge settings are ints at 0. The receiving server's IP and
        /// port are strings, and readCardTime is an int.
        /// </summary>
        public static int ParkPlate_ControlCardCheck;
        public static int ParkPlate_ControlCardChargeIdType;
        public static int ParkPlate_ControlCardChargeId;
        public static string ParkPlate_ControlCard_ReceiveServerIP;
        /// <summary>
        /// Held as a string, unlike most ports here, which are ints. It is null until assigned, and
        /// any numeric use needs it parsed first.
        /// </summary>
        public static string ParkPlate_ControlCard_ReceiveServerPort;
        public static int ParkPlate_ControlCard_readCardTime;

        /// <summary>
        /// The JiaZhangChe group has Time1 and Time3 as ints, Time2_Text as a string, and Car1 to
        /// Car4 with two text strings each. All of the strings start as null.
        /// </summary>
        public static int ParkServer_DingZhi_JiaZhangChe_Open;
        public static int ParkServer_DingZhi_JiaZhangChe_Time1;
        public static string ParkServer_DingZhi_JiaZhangChe_Time2_Text;
        public static int ParkServer_DingZhi_JiaZhangChe_Time3;
        public static string ParkServer_DingZhi_JiaZhangChe_Car1_Text1;
        public static string ParkServer_DingZhi_JiaZhangChe_Car1_Text2;
        public static string ParkServer_DingZhi_JiaZhangChe_Car2_Text1;
        public static string ParkServer_DingZhi_JiaZhangChe_Car2_Text2;
        public static string ParkServer_DingZhi_JiaZhangChe_Car3_Text1;
        public static string ParkServer_DingZhi_JiaZhangChe_Car3_Text2;
        public static string ParkServer_DingZhi_JiaZhangChe_Car4_Text1;
        public static string ParkServer_DingZhi_JiaZhangChe_Car4_Text2;
        /// <summary>
        /// Explicitly 0. The ChargeStandId on the next line, however, starts at -1.
        /// </summary>
        public static int ParkServer_DingZhi_ChargeStand_Open = 0;
        /// <summary>
        /// Starts at -1, whereas the other ChargeId-style fields here start at 0.
        /// </summary>
        public static int ParkServer_DingZhi_ChargeStandId = -1;
        /// <summary>
        /// 车辆进场添加信息备注
        /// </summary>
        public static int ParkServer_DingZhi_InParkAddInfo;
        /// <summary>
        /// 新的车场订单生成后，将满足条件的进路口称为ParkServer_DingZhi_QinQingChe_Time的无牌号车辆，UserName待定
        /// 车辆自动识别进场后，区域满了将新车号改为
        /// </summary>
        public static int ParkServer_DingZhi_QinQingChe_Open;
        /// <summary>
        /// QinQingChe time value, an int at 0, paired with the QinQingChe_Open switch above.
        /// </summary>
        public static int ParkServer_DingZhi_QinQingChe_Time;
        /// <summary>
        /// 满足周末或节假日允许临时车入场
        /// </summary>
        public static int ParkServer_DingZhi_WeekAuth_Open;
        /// <summary>
        /// 拒绝长期车
        /// </summary>
        public static int ParkServer_DingZhi_WeekAuth_authTypeLimit;
        /// <summary>
        /// 入场时的免费控制
        /// </summary>
        public static int ParkServer_DingZhi_parkHour_Open;
        /// <summary>
        /// 是否叠加，0 否 1 是，默认:否
        /// </summary>
        public static int ParkServer_DingZhi_parkHour_isAdd;
        /// <summary>
        /// 是否限制长期车 0 否 1 是，默认:否
        /// </summary>
        public static int ParkServer_DingZhi_parkHour_authTypeLimit;
        /// <summary>
        /// A decimal, while ParkServer_DingZhi_parkAddHour_maxValue a few lines down is an int.
        /// Only this one can hold fractional values.
        /// </summary>
        public static decimal ParkServer_DingZhi_parkHour_maxValue;
        /// <summary>
        /// The parkHour outWay and MaxCount settings are ints at 0.
        /// </summary>
        public static int ParkServer_DingZhi_parkHour_outWay;
        public static int ParkServer_DingZhi_parkHour_MaxCount;
        /// <summary>
        /// The parkAddHour group is an Open switch, MonthEndTo0, AddBlack and an int maxValue. All
        /// four start at 0.
        /// </summary>
        public static int ParkServer_DingZhi_parkAddHour_Open;
        public static int ParkServer_DingZhi_parkAddHour_MonthEndTo0;
        public static int ParkServer_DingZhi_parkAddHour_AddBlack;
        public static int ParkServer_DingZhi_parkAddHour_maxValue;

        //捷顺封装接口
        public static int ParkServer_DingZhi_JieKou1_Open = 0;
        /// <summary>
        /// Every JieKou1_ string has a built-in non-empty value and so is never null, while the
        /// interface's Open switch above is explicitly 0.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou1_Url = "http://127.0.0.1:8089/rwinterface/services/MyService/";
        /// <summary>
        /// Kept as text, so its leading zeros are preserved. Stored as a number, the same digits
        /// would lose them.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou1_parkCode = "0015";
        public static string ParkServer_DingZhi_JieKou1_parkKey = "<PARK_KEY>";

        /// <summary>
        /// Open is explicitly 0, and the IP, Port, user name, password and park ID that follow all
        /// carry built-in values until replaced.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou2_Open = 0;
        public static string ParkServer_DingZhi_JieKou2_IP = "127.0.0.1";
        public static int ParkServer_DingZhi_JieKou2_Port = 8154;
        public static string ParkServer_DingZhi_JieKou2_UserName = "admin";
        public static string ParkServer_DingZhi_JieKou2_PassWord = "admin";
        /// <summary>
        /// Text with leading zeros, the same literal as JieKou1_parkCode. The two are separate
        /// fields, so changing one leaves the other unchanged.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou2_ParkID = "0015";

        /// <summary>
        /// 0:关闭
        /// </summary>
        public static int ParkServer_DingZhi_JieKou3_Open;
        /// <summary>
        /// 定制接口
        /// </summary>
        public static string ParkServer_DingZhi_JieKou3_IP = "http://dev-api.example:20021/ipmsparks/openApi/";
        /// <summary>
        /// The string named JieKou3_IP above holds full URL text. This separate Port has no
        /// initializer and so starts at 0.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou3_Port;
        /// <summary>
        /// Has a built-in value, unlike the JieKou3_Open switch, which starts at 0.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou3_ParkID = "admin";

       /// <summary>
       /// JieKou4_Open has no initializer and reads 0. The note below it describes this switch.
       /// </summary>
       public static int ParkServer_DingZhi_JieKou4_Open;
        //开关  0关闭  1开启
        public static string ParkServer_DingZhi_JieKou4_httpUrl1 ;
        public static string ParkServer_DingZhi_JieKou4_httpUrl2 ;
        /// <summary>
        /// The hotel group code and ID begin empty, not null, so string operations on them work at
        /// once.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou4_hotelGroupCode="";
        public static string ParkServer_DingZhi_JieKou4_hotelGroupId= "";
        //酒店编码
        public static string ParkServer_DingZhi_JieKou4_hotelId="";
        //接口超时时间
        public static int ParkServer_DingZhi_JieKou4_timeOut=30;//秒
        //安全校验码
        public static string ParkServer_DingZhi_JieKou4_appSecret="";
        //安全校验值
        public static string ParkServer_DingZhi_JieKou4_appKey="";
        /// <summary>
        /// The user name and password begin as empty strings, like the app key and secret above.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou4_userName="";
        public static string ParkServer_DingZhi_JieKou4_password="";

             
        /// <summary>
        /// The JieKou5_ group is an Open int and five strings, all of which stay null until
        /// assigned.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou5_Open;
        public static string ParkServer_DingZhi_JieKou5_httpUrl;
        public static string ParkServer_DingZhi_JieKou5_appId;
        public static string ParkServer_DingZhi_JieKou5_secretKey;
        public static string ParkServer_DingZhi_JieKou5_userName;
        public static string ParkServer_DingZhi_JieKou5_passWord;
        /// <summary>
        /// 免密支付
        /// </summary>
        public static int ParkServer_DingZhi_JieKou6_Open;
        /// <summary>
        /// The JieKou6_ URLs are two null strings that go with the JieKou6_Open switch above.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou6_httpUrl;
        public static string ParkServer_DingZhi_JieKou6_httpUrl2;

        /// <summary>
        /// 接口2
        /// </summary>
        public static int ParkServer_DingZhi_JieKou7_Open;
        /// <summary>
        /// JieKou7_HttpUrl is null until assigned, like the enterprise code and app ID below.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou7_HttpUrl;
        // 企业编码
        public static string ParkServer_DingZhi_JieKou7_enterpriseCode;
        // 车场id
        public static string ParkServer_DingZhi_JieKou7_AppID;

        /// <summary>
        /// ToKen is also null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou7_ToKen;


        /// <summary>
        /// Has no initializer, so JieKou8_Open is 0, while the JieKou8_ settings below carry
        /// built-in values.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou8_Open;

        //微信接口
        public static string ParkServer_DingZhi_JieKou8_IP = "";
        /// <summary>
        /// The port has a fixed built-in number and the user name and password have built-in text.
        /// deviceCode and deviceProvider start empty.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou8_Port = 8800;

        public static string ParkServer_DingZhi_JieKou8_userName = "admin";

        public static string ParkServer_DingZhi_JieKou8_passWord = "admin";
        public static string ParkServer_DingZhi_JieKou8_deviceCode = "";
        public static string ParkServer_DingZhi_JieKou8_deviceProvider = "";
        /// <summary>
        /// 停车场操作接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou9_Open = 0;
        /// <summary>
        /// 云指挥
        /// </summary>
        public static int ParkServer_DingZhi_JieKou9_YunOpen = 0;
        /// <summary>
        /// The JieKou9_ strings all start empty rather than null. The Open and YunOpen switches
        /// above are explicitly 0.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou9_httpUrl1 = "";
        public static string ParkServer_DingZhi_JieKou9_httpUrl2 = "";
        public static string ParkServer_DingZhi_JieKou9_appId = "";
        public static string ParkServer_DingZhi_JieKou9_IP = "";
        /// <summary>
        /// The only non-zero JieKou9_ default, a built-in port number.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou9_Port = 20501;

        /// <summary>
        /// XXXX停车
        /// </summary>
        public static int ParkServer_DingZhi_JieKou10_Open;
        /// <summary>
        /// The JieKou10_ URL, app ID and secret are null strings until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou10_httpUrl1;
        public static string ParkServer_DingZhi_JieKou10_appid;
        public static string ParkServer_DingZhi_JieKou10_appsecret;

        /// <summary>
        /// 捷顺停车
        /// </summary>
        public static int ParkServer_DingZhi_JieKou11_Open;
        /// <summary>
        /// Carries built-in URL text. The other JieKou11_ strings below start empty.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou11_httpUrl = "http://203.0.113.10:8082/rwinterface/WechatJieKou/";
        public static string ParkServer_DingZhi_JieKou11_cno = "";
        public static string ParkServer_DingZhi_JieKou11_user = "";
        public static string ParkServer_DingZhi_JieKou11_pwd = "";
        public static string ParkServer_DingZhi_JieKou11_parkID = "";
        public static string ParkServer_DingZhi_JieKou11_Key = "";

        /// <summary>
        /// JieKou12_Open is an int at 0, and its three strings start empty.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou12_Open;
        public static string ParkServer_DingZhi_JieKou12_httpUrl = "";
        public static string ParkServer_DingZhi_JieKou12_user = "";
        public static string ParkServer_DingZhi_JieKou12_Key = "";

        /// <summary>
        /// 停车费直接结算接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou13_Open;
        /// <summary>
        /// The JieKou13_ URL and key are null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou13_httpUrl;
        public static string ParkServer_DingZhi_JieKou13_Key;

        /// <summary>
        /// JieKou14 has an Open switch and a single URL. JieKou15, on the next lines, has two URLs.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou14_Open;
        public static string ParkServer_DingZhi_JieKou14_httpUrl;
        public static int ParkServer_DingZhi_JieKou15_Open;
        public static string ParkServer_DingZhi_JieKou15_httpUrl;
        public static string ParkServer_DingZhi_JieKou15_httpUrl2;

        /// <summary>
        /// parkId is null, while the three JieKou15_ strings after it start empty.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou15_parkId;
        public static string ParkServer_DingZhi_JieKou15_imgUrl = "";
        public static string ParkServer_DingZhi_JieKou15_key = "";
        public static string ParkServer_DingZhi_JieKou15_unit = "";

        /// <summary>
        /// JieKou16_Open and four strings, all null, for URL, park, tenant and key.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou16_Open;
        public static string ParkServer_DingZhi_JieKou16_httpUrl;
        public static string ParkServer_DingZhi_JieKou16_parkId;
        public static string ParkServer_DingZhi_JieKou16_tenantId;
        public static string ParkServer_DingZhi_JieKou16_key;
        /// <summary>
        /// 播放音箱
        /// </summary>
        public static int ParkServer_DingZhi_JieKou17_Open;
        /// <summary>
        /// The JieKou17_ URL, park ID and park name are null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou17_httpUrl;
        public static string ParkServer_DingZhi_JieKou17_parkId;
        public static string ParkServer_DingZhi_JieKou17_parkName;

        /// <summary>
        /// JieKou18 has two null URLs, then a serverIP that starts empty and a port with a built-in
        /// value.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou18_Open;
        public static string ParkServer_DingZhi_JieKou18_httpUrl;
        public static string ParkServer_DingZhi_JieKou18_httpUrl2;
        public static string ParkServer_DingZhi_JieKou18_serverIP = "";
        /// <summary>
        /// Shares its built-in value with JieKou2_Port, JieKou52_serverPort and
        /// JieKou83_serverPort. They are separate fields, so changing one leaves the others
        /// unchanged.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou18_serverPort = 8154;
        /// <summary>
        /// JieKou19 is an Open switch and one URL. JieKou20 below adds park ID, app ID and app key
        /// strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou19_Open;
        public static string ParkServer_DingZhi_JieKou19_httpUrl;
        public static int ParkServer_DingZhi_JieKou20_Open;
        public static string ParkServer_DingZhi_JieKou20_httpUrl;
        public static string ParkServer_DingZhi_JieKou20_parkId;
        public static string ParkServer_DingZhi_JieKou20_appId;
        public static string ParkServer_DingZhi_JieKou20_appKey;

        /// <summary>
        /// 普通接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou21_Open;
        /// <summary>
        /// JieKou21 has four URLs and three keys named appKey, appKey4 and appKey5. All of them are
        /// null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou21_httpUrl;
        public static string ParkServer_DingZhi_JieKou21_httpUrl2;
        public static string ParkServer_DingZhi_JieKou21_httpUrl3;
        public static string ParkServer_DingZhi_JieKou21_httpUrl4;
        public static string ParkServer_DingZhi_JieKou21_appKey;
        public static string ParkServer_DingZhi_JieKou21_appKey4;
        public static string ParkServer_DingZhi_JieKou21_appKey5;

        /// <summary>
        /// The JieKou22_ Open switch, URL and park ID start at 0 or null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou22_Open;
        public static string ParkServer_DingZhi_JieKou22_httpUrl;
        public static string ParkServer_DingZhi_JieKou22_parkId;

        /// <summary>
        /// JieKou23 has a URL, a park ID and a key. JieKou24 below adds app ID and secret strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou23_Open;
        public static string ParkServer_DingZhi_JieKou23_httpUrl;
        public static string ParkServer_DingZhi_JieKou23_parkId;
        public static string ParkServer_DingZhi_JieKou23_key;
        public static int ParkServer_DingZhi_JieKou24_Open;
        public static string ParkServer_DingZhi_JieKou24_httpUrl;
        public static string ParkServer_DingZhi_JieKou24_appId;
        public static string ParkServer_DingZhi_JieKou24_secret;
        public static string ParkServer_DingZhi_JieKou24_parkId;

        /// <summary>
        /// XXXX停车接口2021.04.27__t
        /// </summary>
        public static int ParkServer_DingZhi_JieKou25_Open;
        /// <summary>
        /// PayOpen is a second switch beside JieKou25_Open, and both are ints at 0.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou25_PayOpen;
        public static string ParkServer_DingZhi_JieKou25_httpUrl;
        public static string ParkServer_DingZhi_JieKou25_signKey;
        public static string ParkServer_DingZhi_JieKou25_dataKey;
        public static string ParkServer_DingZhi_JieKou25_userName;
        public static string ParkServer_DingZhi_JieKou25_parkId;
        public static string ParkServer_DingZhi_JieKou25_parkName;
        public static string ParkServer_DingZhi_JieKou25_parkAddr;
        /// <summary>
        /// The coordinates here are strings, whereas JieKou81 stores longitude and latitude as
        /// decimals. Converting between the two needs parsing.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou25_parklng;
        public static string ParkServer_DingZhi_JieKou25_parklat;
        /// <summary>
        /// 免费时长：各地市余额查询(根据授权进行标记，免费时长)
        /// </summary>
        public static int ParkServer_DingZhi_JieKou26_Open;
        /// <summary>
        /// JieKou26 and JieKou27 below each have an Open switch, a URL and a park ID.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou26_httpUrl;
        public static string ParkServer_DingZhi_JieKou26_parkId;
        public static int ParkServer_DingZhi_JieKou27_Open;
        public static string ParkServer_DingZhi_JieKou27_httpUrl;
        public static string ParkServer_DingZhi_JieKou27_parkId;

        /// <summary>
        /// The JieKou28_ group holds an MQTT host as a string and its port as an int, alongside the
        /// account and park strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou28_Open;
        public static string ParkServer_DingZhi_JieKou28_userName;
        public static string ParkServer_DingZhi_JieKou28_clientId;
        public static string ParkServer_DingZhi_JieKou28_passWord;
        public static string ParkServer_DingZhi_JieKou28_mqttIP;
        public static int ParkServer_DingZhi_JieKou28_mqttPort;
        public static string ParkServer_DingZhi_JieKou28_parkId;
        public static string ParkServer_DingZhi_JieKou28_parkName;
        /// <summary>
        /// The JieKou29_ URL and public and private key strings are null until assigned.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou29_Open;
        public static string ParkServer_DingZhi_JieKou29_httpUrl;
        public static string ParkServer_DingZhi_JieKou29_pubKey;
        public static string ParkServer_DingZhi_JieKou29_priKey;
        /// <summary>
        /// JieKou30_Open and four strings. The same string names reappear in JieKou104 and
        /// JieKou116.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou30_Open;
        public static string ParkServer_DingZhi_JieKou30_httpUrl;
        public static string ParkServer_DingZhi_JieKou30_enterpriseCode;
        public static string ParkServer_DingZhi_JieKou30_appId;
        public static string ParkServer_DingZhi_JieKou30_secretKey;

        /// <summary>
        /// The JieKou31_ account and company strings are all null, following an int Open switch.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou31_Open;
        public static string ParkServer_DingZhi_JieKou31_httpUrl;
        public static string ParkServer_DingZhi_JieKou31_organ;
        public static string ParkServer_DingZhi_JieKou31_userName;
        public static string ParkServer_DingZhi_JieKou31_pwd;
        public static string ParkServer_DingZhi_JieKou31_qybh;
        public static string ParkServer_DingZhi_JieKou31_qymc;
        public static string ParkServer_DingZhi_JieKou31_companySecretCode;

        public static int ParkServer_DingZhi_JieKou32_Open;
        /// <summary>
        /// The note gives 0 as the default meaning, which matches the int default this field starts
        /// with.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou32_OpenFree;// 0 是支付   1 是离场消息 默认是支付0
        public static string ParkServer_DingZhi_JieKou32_httpUrl;
        public static string ParkServer_DingZhi_JieKou32_servUrl;
        public static string ParkServer_DingZhi_JieKou32_parkName;
        public static string ParkServer_DingZhi_JieKou32_parkNumber;
        public static string ParkServer_DingZhi_JieKou32_thirdOrderNo;
        public static string ParkServer_DingZhi_JieKou32_dmainId;
        public static string ParkServer_DingZhi_JieKou32_dmainKey;

        /// <summary>
        /// JieKou33 holds a URL, park name and park number, all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou33_Open;
        public static string ParkServer_DingZhi_JieKou33_httpUrl;
        public static string ParkServer_DingZhi_JieKou33_parkName;
        public static string ParkServer_DingZhi_JieKou33_parkNumber;
        public static int ParkServer_DingZhi_JieKou34_Open;
        public static string ParkServer_DingZhi_JieKou34_httpUrl;
        public static string ParkServer_DingZhi_JieKou34_key;
        /// <summary>
        /// Starts empty, unlike the other JieKou34_ strings above it, which start as null.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou34_parkNumber="";
        /// <summary>
        /// JieKou35 holds a URL, user name and password, all null until assigned.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou35_Open;
        public static string ParkServer_DingZhi_JieKou35_httpUrl;
        public static string ParkServer_DingZhi_JieKou35_userName;
        public static string ParkServer_DingZhi_JieKou35_passWord;
        /// <summary>
        /// The JieKou36_ strings include a public and a private key, all of them null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou36_Open;
        public static string ParkServer_DingZhi_JieKou36_httpUrl;
        public static string ParkServer_DingZhi_JieKou36_parkingCode;
        public static string ParkServer_DingZhi_JieKou36_accessID;
        public static string ParkServer_DingZhi_JieKou36_pubKey;
        public static string ParkServer_DingZhi_JieKou36_priKey;
        public static string ParkServer_DingZhi_JieKou36_parkName;
        /// <summary>
        /// JieKou37 has a URL, park ID, app ID and private key, all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou37_Open;
        public static string ParkServer_DingZhi_JieKou37_httpUrl;
        public static string ParkServer_DingZhi_JieKou37_parkId;
        public static string ParkServer_DingZhi_JieKou37_appId;
        public static string ParkServer_DingZhi_JieKou37_priKey;
        /// <summary>
        /// 杭州海康
        /// </summary>
        public static int ParkServer_DingZhi_JieKou38_Open;
        /// <summary>
        /// The JieKou38_ URL, partner and key are null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou38_httpUrl;
        public static string ParkServer_DingZhi_JieKou38_partner;
        public static string ParkServer_DingZhi_JieKou38_key;
        /// <summary>
        /// JieKou39 and JieKou40 below each start with an int Open switch followed by null strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou39_Open;
        public static string ParkServer_DingZhi_JieKou39_httpUrl;
        public static string ParkServer_DingZhi_JieKou39_appId;
        public static string ParkServer_DingZhi_JieKou39_key;
        public static int ParkServer_DingZhi_JieKou40_Open;
        public static string ParkServer_DingZhi_JieKou40_httpUrl;
        public static string ParkServer_DingZhi_JieKou40_comid;
        public static string ParkServer_DingZhi_JieKou40_key;
        public static string ParkServer_DingZhi_JieKou40_parkinglotid;
        /// <summary>
        /// The JieKou41_ strings are null, including the token and tokenTime that the trailing
        /// notes describe.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou41_Open;
        public static string ParkServer_DingZhi_JieKou41_httpUrl;
        public static string ParkServer_DingZhi_JieKou41_projectId;
        public static string ParkServer_DingZhi_JieKou41_appKey;
        public static string ParkServer_DingZhi_JieKou41_appSecret;
        public static string ParkServer_DingZhi_JieKou41_token;//只有接口自己写缓存，是否需要，默认不需要填写
        public static string ParkServer_DingZhi_JieKou41_tokenTime;//只有接口自己写缓存，是否需要，默认不需要填写
        /// <summary>
        /// JieKou42 has a URL, sign key and app key, all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou42_Open;
        public static string ParkServer_DingZhi_JieKou42_httpUrl;
        public static string ParkServer_DingZhi_JieKou42_signKey;
        public static string ParkServer_DingZhi_JieKou42_appKey;

        public static int ParkServer_DingZhi_JieKou43_Open;
        /// <summary>
        /// HasDevice is a second int beside JieKou43_Open. Both start at 0.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou43_HasDevice;
        public static string ParkServer_DingZhi_JieKou43_httpUrl;
        public static string ParkServer_DingZhi_JieKou43_appId;
        /// <summary>
        /// 物料设备编码
        /// </summary>
        public static string ParkServer_DingZhi_JieKou43_wlsbbm;
        /// <summary>
        /// 路段代码
        /// </summary>
        public static string ParkServer_DingZhi_JieKou43_ljdm;
        /// <summary>
        /// 通行作业代号
        /// </summary>
        public static string ParkServer_DingZhi_JieKou43_hyzddm;
        /// <summary>
        /// 车主卡唯一编码
        /// </summary>
        public static string ParkServer_DingZhi_JieKou43_cztmism;
        /// <summary>
        /// The park ID and name are null, like the other JieKou43_ strings.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou43_parkId;
        public static string ParkServer_DingZhi_JieKou43_parkName;
        /// <summary>
        /// 服务器IP
        /// </summary>
        public static string ParkServer_DingZhi_JieKou43_IPAddress;
        /// <summary>
        /// 端口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou43_Port;

        /// <summary>
        /// 捷顺v6
        /// </summary>
        public static int ParkServer_DingZhi_JieKou44_Open;
        /// <summary>
        /// park中记录的IP和端口
        /// </summary>
        public static string ParkServer_DingZhi_JieKou44_IPAddress;
        /// <summary>
        /// Port for the first address pair. The summary of the second pair below refers to a
        /// different source, so JieKou44 keeps two separate IP/port pairs.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou44_Port;
        /// <summary>
        /// 后台中配置的端口和IP
        /// </summary>
        public static string ParkServer_DingZhi_JieKou44_IPAddress2;
        /// <summary>
        /// The second port, an int at 0 until assigned.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou44_Port2;
        /// <summary>
        /// 第三方停车场唯一的Id
        /// </summary>
        public static string ParkServer_DingZhi_JieKou44_parkId;
        /// <summary>
        /// 临时车密钥（小区密钥）需在平台备注-10000
        /// </summary>
        public static string ParkServer_DingZhi_JieKou44_key;
        /// <summary>
        /// JieKou45 is an Open switch with an IP string and an int port.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou45_Open;
        public static string ParkServer_DingZhi_JieKou45_IPAddress;
        public static int ParkServer_DingZhi_JieKou45_Port;

        /// <summary>
        /// JieKou46 and JieKou47 each have an Open switch, a URL and a park ID. JieKou47 also adds
        /// a park name.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou46_Open;
        public static string ParkServer_DingZhi_JieKou46_httpUrl;
        public static string ParkServer_DingZhi_JieKou46_parkId;
        public static int ParkServer_DingZhi_JieKou47_Open;
        public static string ParkServer_DingZhi_JieKou47_httpUrl;
        public static string ParkServer_DingZhi_JieKou47_parkId;
        public static string ParkServer_DingZhi_JieKou47_parkName;
        /// <summary>
        /// Uses the same string names as the JieKou25_ fields, without a PayOpen switch. The two
        /// groups hold separate values.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou48_Open;
        public static string ParkServer_DingZhi_JieKou48_httpUrl;
        public static string ParkServer_DingZhi_JieKou48_signKey;
        public static string ParkServer_DingZhi_JieKou48_dataKey;
        public static string ParkServer_DingZhi_JieKou48_userName;
        public static string ParkServer_DingZhi_JieKou48_parkId;
        public static string ParkServer_DingZhi_JieKou48_parkName;
        public static string ParkServer_DingZhi_JieKou48_parkAddr;
        public static string ParkServer_DingZhi_JieKou48_parklng;
        public static string ParkServer_DingZhi_JieKou48_parklat;

        /// <summary>
        /// 签到相关接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou49_Open;//上报签到信息接口开关
        /// <summary>
        /// A second switch beside JieKou49_Open. Both are ints at 0.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou49_OpenPark;//向平台修改小区开放时间开关
        /// <summary>
        /// Default "00:01", shorter than the "HH:mm:ss" text used for the visitor times. With the
        /// end default "23:59", the open window spans 23 hours 58 minutes, and the begin time comes
        /// first, as the note requires.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou49_beginTime = "00:01";//开放时间，如“09:00”开始时间要比结束时间小，表示小区上午9点到下午5点开放
        public static string ParkServer_DingZhi_JieKou49_endTime = "23:59";//结束时间，如“17:00”
        /// <summary>
        /// Starts at 360. If the value is read as minutes, as the name suggests, that is 360 / 60 =
        /// 6 hours.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou49_parkMins = 360;//允许停车时间
        /// <summary>
        /// The open date and time strings below are null until assigned, unlike the begin and end
        /// times above.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou49_openBeginDate;
        public static string ParkServer_DingZhi_JieKou49_openBeginTime;
        public static string ParkServer_DingZhi_JieKou49_openEndDate;
        public static string ParkServer_DingZhi_JieKou49_openEndTime;
        /// <summary>
        /// Starts at 1 rather than 0, one of the few non-zero defaults in the JieKou49_ group.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou49_authType = 1;//自由进入小区的类型
        /// <summary>
        /// JieKou50 is an Open switch and nine strings, all null until assigned.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou50_Open;
        public static string ParkServer_DingZhi_JieKou50_httpUrl;
        public static string ParkServer_DingZhi_JieKou50_parkId;
        public static string ParkServer_DingZhi_JieKou50_parkCode;
        public static string ParkServer_DingZhi_JieKou50_parkName;
        public static string ParkServer_DingZhi_JieKou50_cno;
        public static string ParkServer_DingZhi_JieKou50_subCode;
        public static string ParkServer_DingZhi_JieKou50_usr;
        public static string ParkServer_DingZhi_JieKou50_psw;
        public static string ParkServer_DingZhi_JieKou50_passKey;

        /// <summary>
        /// The JieKou51_ URL, park details and phone are null strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou51_Open;
        public static string ParkServer_DingZhi_JieKou51_httpUrl;
        public static string ParkServer_DingZhi_JieKou51_parkId;
        public static string ParkServer_DingZhi_JieKou51_parkName;
        public static string ParkServer_DingZhi_JieKou51_parkAddress;
        public static string ParkServer_DingZhi_JieKou51_phone;

        public static int ParkServer_DingZhi_JieKou52_Open;
        public static string ParkServer_DingZhi_JieKou52_httpUrl;
        public static string ParkServer_DingZhi_JieKou52_parkId;
        public static string ParkServer_DingZhi_JieKou52_key;
        /// <summary>
        /// Starts empty, while the port on the next line has a built-in number shared with several
        /// other port fields.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou52_serverIP="";
        public static int ParkServer_DingZhi_JieKou52_serverPort=8154;


        /// <summary>
        /// JieKou53 holds a URL and a token, both null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou53_Open;
        public static string ParkServer_DingZhi_JieKou53_httpUrl;

        public static string ParkServer_DingZhi_JieKou53_token;

        public static int ParkServer_DingZhi_JieKou54_Open;
        public static string ParkServer_DingZhi_JieKou54_httpUrl;
        public static string ParkServer_DingZhi_JieKou54_parkId;
        public static string ParkServer_DingZhi_JieKou54_IPAddress;
        /// <summary>
        /// Held as a string, unlike most ports here, so a numeric use needs it parsed.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou54_port;

        /// <summary>
        /// 开源软件（20210727）
        /// </summary>
        public static int ParkServer_DingZhi_JieKou55_Open;
        /// <summary>
        /// The JieKou55_ URL, park ID and private key are null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou55_httpUrl;
        public static string ParkServer_DingZhi_JieKou55_parkId;
        public static string ParkServer_DingZhi_JieKou55_priKey;

        public static int ParkServer_DingZhi_JieKou56_Open;
        /// <summary>
        /// fixOutPark is an int at 0. The begin and end times below start empty, not null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou56_fixOutPark;
        public static string ParkServer_DingZhi_JieKou56_beginTime = "";
        public static string ParkServer_DingZhi_JieKou56_endTime = "";

        /// <summary>
        /// （五）定制二期20210809    （2）定制接口56    
        /// </summary>
        public static int ParkServer_DingZhi_JieKou56_fixMonth = 0;
        /// <summary>
        /// fixCount and the three temp values after it are explicitly 0, matching fixMonth above.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou56_fixCount = 0;
        public static int ParkServer_DingZhi_JieKou56_tempDay = 0;
        public static int ParkServer_DingZhi_JieKou56_tempHour = 0;
        public static int ParkServer_DingZhi_JieKou56_tempCount = 0;
        /// <summary>
        /// JieKou57 holds an Open switch, a URL and a park ID.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou57_Open;
        public static string ParkServer_DingZhi_JieKou57_httpUrl;
        public static string ParkServer_DingZhi_JieKou57_parkId;

        /// <summary>
        /// 停车管理系统接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou58_Open;
        public static string ParkServer_DingZhi_JieKou58_httpUrl;
        public static string ParkServer_DingZhi_JieKou58_parkId;
        public static string ParkServer_DingZhi_JieKou58_IPAddress;
        /// <summary>
        /// Also held as a string port, like JieKou54_port.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou58_port;

        /// <summary>
        /// The JieKou59_ group has an app ID, park and tenant codes, coordinates as strings and a
        /// private key. All of them are null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou59_Open;
        public static string ParkServer_DingZhi_JieKou59_httpUrl;
        public static string ParkServer_DingZhi_JieKou59_appId;

        public static string ParkServer_DingZhi_JieKou59_parkCode;
        public static string ParkServer_DingZhi_JieKou59_tenantId;
        public static string ParkServer_DingZhi_JieKou59_parkName;
        public static string ParkServer_DingZhi_JieKou59_longitude;
        public static string ParkServer_DingZhi_JieKou59_latitude;
        public static string ParkServer_DingZhi_JieKou59_privateKey;

        /// <summary>
        /// 停车9级加密
        /// </summary>
        public static int ParkServer_DingZhi_JieKou60_Open;

        /// <summary>
        /// JieKou60 keeps two address pairs, Server and Computer, each with a string IP and an int
        /// port starting at 0.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou60_ServerIP;
        public static int ParkServer_DingZhi_JieKou60_ServerPort;
        public static string ParkServer_DingZhi_JieKou60_ComputerIP;
        public static int ParkServer_DingZhi_JieKou60_ComputerPort;
        public static string ParkServer_DingZhi_JieKou60_appId;
        public static string ParkServer_DingZhi_JieKou60_httpUrl;
        public static string ParkServer_DingZhi_JieKou60_appSecret;

        /// <summary>
        /// JieKou61 holds a URL and a park code, both null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou61_Open;
        public static string ParkServer_DingZhi_JieKou61_httpUrl;
        public static string ParkServer_DingZhi_JieKou61_parkCode;

        /// <summary>
        /// The JieKou62_ URL, park code, user and password are null until assigned.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou62_Open;
        public static string ParkServer_DingZhi_JieKou62_httpUrl;
        public static string ParkServer_DingZhi_JieKou62_parkCode;
        public static string ParkServer_DingZhi_JieKou62_user;
        public static string ParkServer_DingZhi_JieKou62_pwd;

        /// <summary>
        /// JieKou63 holds a URL and a token, both null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou63_Open;
        public static string ParkServer_DingZhi_JieKou63_httpUrl;
        public static string ParkServer_DingZhi_JieKou63_token;

        /// <summary>
        /// 上海银联
        /// </summary>
        public static int ParkServer_DingZhi_JieKou64_Open;
        /// <summary>
        /// The JieKou64_ URL, park ID, union name and section ID are null strings.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou64_httpUrl;
        public static string ParkServer_DingZhi_JieKou64_parkId;
        public static string ParkServer_DingZhi_JieKou64_unionName;
        public static string ParkServer_DingZhi_JieKou64_sectionId;
        /// <summary>
        /// JieKou65 and JieKou66 below use app ID and app secret strings, all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou65_Open;
        public static string ParkServer_DingZhi_JieKou65_httpUrl;
        public static string ParkServer_DingZhi_JieKou65_appId;
        public static string ParkServer_DingZhi_JieKou65_parkId;
        public static string ParkServer_DingZhi_JieKou65_appSecret;
        public static int ParkServer_DingZhi_JieKou66_Open;
        public static string ParkServer_DingZhi_JieKou66_httpUrl;
        public static string ParkServer_DingZhi_JieKou66_appId;
        public static string ParkServer_DingZhi_JieKou66_appSecret;
        /// <summary>
        /// The JieKou67_ strings include dataJson, whose content format is not fixed here.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou67_Open;
        public static string ParkServer_DingZhi_JieKou67_httpUrl;
        public static string ParkServer_DingZhi_JieKou67_user;
        public static string ParkServer_DingZhi_JieKou67_pwd;
        public static string ParkServer_DingZhi_JieKou67_sn;
        public static string ParkServer_DingZhi_JieKou67_qybh;
        public static string ParkServer_DingZhi_JieKou67_dataJson;
        /// <summary>
        /// 接入接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou68_Open;
        /// <summary>
        /// JieKou68 has a URL, app ID, secret and park ID, all null.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou68_httpUrl;
        public static string ParkServer_DingZhi_JieKou68_appId;
        public static string ParkServer_DingZhi_JieKou68_appSecret;
        public static string ParkServer_DingZhi_JieKou68_parkId;
        /// <summary>
        /// 三轮摆渡车接入接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou69_Open;
        /// <summary>
        /// JieKou69 holds a URL and a park ID.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou69_httpUrl;
        public static string ParkServer_DingZhi_JieKou69_parkId;
        /// <summary>
        /// 使用自助缴费机功能
        /// </summary>
        public static int ParkServer_DingZhi_JieKou70_Open;//开启不需要开启收费摄像机功能
        /// <summary>
        /// The JieKou70_ URL, app ID, secret and park ID are null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou70_httpUrl;
        public static string ParkServer_DingZhi_JieKou70_appId;
        public static string ParkServer_DingZhi_JieKou70_appSecret;
        public static string ParkServer_DingZhi_JieKou70_parkId;

        /// <summary>
        /// 三轮摆渡车
        /// </summary>
        public static int ParkServer_DingZhi_JieKou71_Open;
        /// <summary>
        /// JieKou71 has a URL, app ID and secret, all null.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou71_httpUrl;
        public static string ParkServer_DingZhi_JieKou71_appId;
        public static string ParkServer_DingZhi_JieKou71_appSecret;

        /// <summary>
        /// 数据上传
        /// </summary>
        public static int ParkServer_DingZhi_JieKou72_Open;
        public static string ParkServer_DingZhi_JieKou72_httpUrl;
        public static string ParkServer_DingZhi_JieKou72_parkId;
        public static string ParkServer_DingZhi_JieKou72_appSecret;
        /// <summary>
        /// An int among the JieKou72_ strings, starting at 0.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou72_freeTime;//*免读取免费时间

        /// <summary>
        /// 数据上传
        /// </summary>
        public static int ParkServer_DingZhi_JieKou73_Open;
        /// <summary>
        /// JieKou73 has a single URL, which is null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou73_httpUrl;

        /// <summary>
        /// JieKou74 has two URLs, and the commented strings below it are all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou74_Open;
        public static string ParkServer_DingZhi_JieKou74_httpUrl;
        public static string ParkServer_DingZhi_JieKou74_httpUrl2;
        public static string ParkServer_DingZhi_JieKou74_appId;
        //机场名称
        public static string ParkServer_DingZhi_JieKou74_czmc;
        //TMISM码
        public static string ParkServer_DingZhi_JieKou74_tmism;
        //物料设备编码CODE
        public static string ParkServer_DingZhi_JieKou74_wlsbbm;
        //路段代码
        public static string ParkServer_DingZhi_JieKou74_ljdm;
        //通行作业代码
        public static string ParkServer_DingZhi_JieKou74_hyzddm;
        //车主卡唯一编码（TMISM）
        public static string ParkServer_DingZhi_JieKou74_cztmism;
        /// <summary>
        /// 车辆注册及接入接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou75_Open;
        /// <summary>
        /// JieKou75 holds a URL and an app key.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou75_httpUrl;
        public static string ParkServer_DingZhi_JieKou75_appKey;
        /// <summary>
        /// JieKou76 has a URL, app ID, secret and park ID, all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou76_Open;
        public static string ParkServer_DingZhi_JieKou76_httpUrl;
        public static string ParkServer_DingZhi_JieKou76_appId;
        public static string ParkServer_DingZhi_JieKou76_appSecret;
        public static string ParkServer_DingZhi_JieKou76_parkId;
        /// <summary>
        /// The JieKou77_ strings are null. The number, auto, autoUpPlate, fixNum and shijingshan
        /// fields are ints at 0.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou77_Open;
        public static string ParkServer_DingZhi_JieKou77_httpUrl;
        public static string ParkServer_DingZhi_JieKou77_clientId;
        public static string ParkServer_DingZhi_JieKou77_clientSecret;
        public static string ParkServer_DingZhi_JieKou77_bizId;
        public static string ParkServer_DingZhi_JieKou77_scope;
        public static string ParkServer_DingZhi_JieKou77_grant_type;
        public static string ParkServer_DingZhi_JieKou77_parkCode;
        public static string ParkServer_DingZhi_JieKou77_parkName;
        public static int ParkServer_DingZhi_JieKou77_number;
        public static int ParkServer_DingZhi_JieKou77_auto;
        public static int ParkServer_DingZhi_JieKou77_autoUpPlate;
        public static int ParkServer_DingZhi_JieKou77_fixNum;
        public static int ParkServer_DingZhi_JieKou77_shijingshan;
        public static string ParkServer_DingZhi_JieKou77_organizationNo;
        public static string ParkServer_DingZhi_JieKou77_organizationName;

        public static int ParkServer_DingZhi_JieKou78_Open;
        /// <summary>
        /// A second switch beside JieKou78_Open. The JieKou78_ MQTT port is an int and the other
        /// MQTT settings are strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou78_AutoPayOpen;//是否消息支付成功后自动出场
        public static string ParkServer_DingZhi_JieKou78_httpUrl;
        public static string ParkServer_DingZhi_JieKou78_appId;
        public static string ParkServer_DingZhi_JieKou78_aesKey;
        public static string ParkServer_DingZhi_JieKou78_parkId;
        public static string ParkServer_DingZhi_JieKou78_priKey;
        public static string ParkServer_DingZhi_JieKou78_pubKey;
        public static string ParkServer_DingZhi_JieKou78_mqttIp;
        public static int ParkServer_DingZhi_JieKou78_mqttPort;
        public static string ParkServer_DingZhi_JieKou78_mqttUser;
        public static string ParkServer_DingZhi_JieKou78_mqttPwd;
        /// <summary>
        /// 车场云
        /// </summary>
        public static int ParkServer_DingZhi_JieKou79_Open;
        /// <summary>
        /// JieKou79 holds only a URL, which is null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou79_httpUrl;
        /// <summary>
        /// FACE软件
        /// </summary>
        public static int ParkServer_DingZhi_JieKou80_Open;
        /// <summary>
        /// The JieKou80_ URL, user name and password are null strings.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou80_httpUrl;
        public static string ParkServer_DingZhi_JieKou80_userName;
        public static string ParkServer_DingZhi_JieKou80_passWord;
        public static int ParkServer_DingZhi_JieKou81_Open;
        public static string ParkServer_DingZhi_JieKou81_httpUrl;
        public static string ParkServer_DingZhi_JieKou81_pno;
        public static string ParkServer_DingZhi_JieKou81_secret;
        public static string ParkServer_DingZhi_JieKou81_parkCode;
        public static string ParkServer_DingZhi_JieKou81_parkName;
        /// <summary>
        /// A decimal, like the latitude on the next line. Both start at 0m until assigned.
        /// </summary>
        public static decimal ParkServer_DingZhi_JieKou81_longitude;
        public static decimal ParkServer_DingZhi_JieKou81_latitude;

        /// <summary>
        /// 停车接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou82_Open;
        /// <summary>
        /// A second switch beside JieKou82_Open. The JieKou82_ strings below are all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou82_HuowuOpen;
        public static string ParkServer_DingZhi_JieKou82_httpUrl;
        public static string ParkServer_DingZhi_JieKou82_organ;
        public static string ParkServer_DingZhi_JieKou82_userName;
        public static string ParkServer_DingZhi_JieKou82_pwd;
        public static string ParkServer_DingZhi_JieKou82_qybh;
        public static string ParkServer_DingZhi_JieKou82_uscc;
        public static string ParkServer_DingZhi_JieKou82_qymc;
        public static string ParkServer_DingZhi_JieKou82_companySecretCode;
        /// <summary>
        /// 停车接口ETC专用
        /// </summary>
        public static int ParkServer_DingZhi_JieKou83_Open;
        /// <summary>
        /// Starts empty, while the port on the next line has a built-in value shared with other
        /// serverPort fields.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou83_serverIP="";
        public static int ParkServer_DingZhi_JieKou83_serverPort = 8154;
        public static string ParkServer_DingZhi_JieKou83_MN;
        /// <summary>
        /// Null until assigned. Its list format is not fixed here.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou83_AuthTypes;
        /// <summary>
        /// JieKou84 has a URL, app ID, secret, admin ID and uid, all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou84_Open;
        public static string ParkServer_DingZhi_JieKou84_httpUrl;
        public static string ParkServer_DingZhi_JieKou84_appId;
        public static string ParkServer_DingZhi_JieKou84_appSecret;
        public static string ParkServer_DingZhi_JieKou84_adminId;
        public static string ParkServer_DingZhi_JieKou84_uid;
        public static int ParkServer_DingZhi_JieKou85_Open;
        /// <summary>
        /// JieKou85 pairs day and night begin/end strings, which start as null, with day and night
        /// count ints at 0.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou85_daybeginTime;
        public static string ParkServer_DingZhi_JieKou85_dayendTime;
        public static int ParkServer_DingZhi_JieKou85_dayCount;
        public static string ParkServer_DingZhi_JieKou85_nightbeginTime;
        public static string ParkServer_DingZhi_JieKou85_nightendTime;
        public static int ParkServer_DingZhi_JieKou85_nightCount;
        /// <summary>
        /// JieKou86 holds a URL, customer ID and secret, and a park ID.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou86_Open;
        public static string ParkServer_DingZhi_JieKou86_httpUrl;
        public static string ParkServer_DingZhi_JieKou86_custId;
        public static string ParkServer_DingZhi_JieKou86_custSecret;
        public static string ParkServer_DingZhi_JieKou86_parkId;
        public static int ParkServer_DingZhi_JieKou87_Open;
        //0，http，1中间服务器TCP连接
        public static int ParkServer_DingZhi_JieKou87_type=1;
        public static string ParkServer_DingZhi_JieKou87_ip;
        /// <summary>
        /// Has a built-in port, one of the few JieKou defaults that are not 0.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou87_port=24423;
        //当type为1时给中间件重新发布车辆
        public static string ParkServer_DingZhi_JieKou87_user = "";
        public static string ParkServer_DingZhi_JieKou87_pwd = "";
        /// <summary>
        /// Explicitly 0, like the empty user and password above.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou87_UpTempCar = 0;
        /// <summary>
        /// JieKou88 and JieKou89 below each have an Open switch and a URL. JieKou89 also has a park
        /// ID.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou88_Open;
        public static string ParkServer_DingZhi_JieKou88_httpUrl;
        public static int ParkServer_DingZhi_JieKou89_Open;
        public static string ParkServer_DingZhi_JieKou89_httpUrl;
        public static string ParkServer_DingZhi_JieKou89_parkId;
        /// <summary>
        /// The JieKou90_ URL, park ID, server ID and key are null strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou90_Open;
        public static string ParkServer_DingZhi_JieKou90_httpUrl;
        public static string ParkServer_DingZhi_JieKou90_parkId;
        public static string ParkServer_DingZhi_JieKou90_serverId;
        public static string ParkServer_DingZhi_JieKou90_serverKey;
        /// <summary>
        /// JieKou91 has URL, park, user and app credential strings, all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou91_Open;
        public static string ParkServer_DingZhi_JieKou91_httpUrl;
        public static string ParkServer_DingZhi_JieKou91_parkId;
        public static string ParkServer_DingZhi_JieKou91_parkName;
        public static string ParkServer_DingZhi_JieKou91_user;
        public static string ParkServer_DingZhi_JieKou91_pwd;
        public static string ParkServer_DingZhi_JieKou91_appKey;
        public static string ParkServer_DingZhi_JieKou91_appSercet;
        /// <summary>
        /// The JieKou92_ strings include public and private keys and an access ID, all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou92_Open;
        public static string ParkServer_DingZhi_JieKou92_httpUrl;
        public static string ParkServer_DingZhi_JieKou92_parkId;
        public static string ParkServer_DingZhi_JieKou92_pubKey;
        public static string ParkServer_DingZhi_JieKou92_priKey;
        public static string ParkServer_DingZhi_JieKou92_accessId;
        /// <summary>
        /// JieKou93 holds URL, park, user and password strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou93_Open;
        public static string ParkServer_DingZhi_JieKou93_httpUrl;
        public static string ParkServer_DingZhi_JieKou93_parkId;
        public static string ParkServer_DingZhi_JieKou93_parkName;
        public static string ParkServer_DingZhi_JieKou93_user;
        public static string ParkServer_DingZhi_JieKou93_pwd;
        /// <summary>
        /// 场景线上自动收费
        /// </summary>
        public static int ParkServer_DingZhi_JieKou94_Open;
        /// <summary>
        /// The JieKou94_ strings are null. The same token, aesKey and aesIv names reappear in
        /// JieKou132.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou94_httpUrl;
        public static string ParkServer_DingZhi_JieKou94_token;
        public static string ParkServer_DingZhi_JieKou94_parkId;
        public static string ParkServer_DingZhi_JieKou94_parkName;
        public static string ParkServer_DingZhi_JieKou94_aesKey;
        public static string ParkServer_DingZhi_JieKou94_aesIv;
        /// <summary>
        /// JieKou95 has two hotel ID strings, hotelId and hotelId2, and both are null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou95_Open;
        public static string ParkServer_DingZhi_JieKou95_httpUrl;
        public static string ParkServer_DingZhi_JieKou95_appKey;
        public static string ParkServer_DingZhi_JieKou95_secret;
        public static string ParkServer_DingZhi_JieKou95_hotelId;
        public static string ParkServer_DingZhi_JieKou95_hotelId2;
        /// <summary>
        /// JieKou96 and JieKou97 below each hold a URL and a park ID. JieKou97 adds a park name.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou96_Open;
        public static string ParkServer_DingZhi_JieKou96_httpUrl;
        public static string ParkServer_DingZhi_JieKou96_parkId;
        public static int ParkServer_DingZhi_JieKou97_Open;
        public static string ParkServer_DingZhi_JieKou97_httpUrl;
        public static string ParkServer_DingZhi_JieKou97_parkId;
        public static string ParkServer_DingZhi_JieKou97_parkName;
        /// <summary>
        /// The JieKou98_ URL, park details, app ID and secret are null strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou98_Open;
        public static string ParkServer_DingZhi_JieKou98_httpUrl;
        public static string ParkServer_DingZhi_JieKou98_parkId;
        public static string ParkServer_DingZhi_JieKou98_parkName;
        public static string ParkServer_DingZhi_JieKou98_appId;
        public static string ParkServer_DingZhi_JieKou98_appSecret;
        /// <summary>
        /// JieKou99 has a single URL.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou99_Open;
        public static string ParkServer_DingZhi_JieKou99_httpUrl;

        /// <summary>
        /// 地下停车场
        /// </summary>
        public static int ParkServer_DingZhi_JieKou100_Open;
        public static string ParkServer_DingZhi_JieKou100_serverIP;//非对称10.100.2.7;对称10.0.80.13
        /// <summary>
        /// JieKou100 has two ports, server and computer, each an int starting at 0.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou100_serverPort;
        public static string ParkServer_DingZhi_JieKou100_AreaId;
        public static string ParkServer_DingZhi_JieKou100_computerIP;
        public static int ParkServer_DingZhi_JieKou100_computerPort;
        /// <summary>
        /// The JieKou101_ URL, park ID, comid and key are null strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou101_Open;
        public static string ParkServer_DingZhi_JieKou101_httpUrl;
        public static string ParkServer_DingZhi_JieKou101_parkId;
        public static string ParkServer_DingZhi_JieKou101_comid;
        public static string ParkServer_DingZhi_JieKou101_key;
        /// <summary>
        /// JieKou102 holds client credentials, user credentials and a project ID, all null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou102_Open;
        public static string ParkServer_DingZhi_JieKou102_httpUrl;
        public static string ParkServer_DingZhi_JieKou102_clientid;
        public static string ParkServer_DingZhi_JieKou102_clientsecret;
        public static string ParkServer_DingZhi_JieKou102_username;
        public static string ParkServer_DingZhi_JieKou102_password;
        public static string ParkServer_DingZhi_JieKou102_projectid;
        /// <summary>
        /// 阿里云（4.27)
        /// </summary>
        public static int ParkServer_DingZhi_JieKou103_Open;
        /// <summary>
        /// The JieKou103_ URL, park ID and name, and province and city names are null strings.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou103_httpUrl;
        public static string ParkServer_DingZhi_JieKou103_parkId;
        public static string ParkServer_DingZhi_JieKou103_parkName;
        public static string ParkServer_DingZhi_JieKou103_provinceName;
        public static string ParkServer_DingZhi_JieKou103_cityName;
        /// <summary>
        /// Uses the same string names as JieKou30 and JieKou116, but the three groups hold separate
        /// values.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou104_Open;
        public static string ParkServer_DingZhi_JieKou104_httpUrl;
        public static string ParkServer_DingZhi_JieKou104_enterpriseCode;
        public static string ParkServer_DingZhi_JieKou104_appId;
        public static string ParkServer_DingZhi_JieKou104_secretKey;
        /// <summary>
        /// 停车系统
        /// </summary>
        public static int ParkServer_DingZhi_JieKou105_Open;
        public static string ParkServer_DingZhi_JieKou105_serverIP;//http://10.77.50.30
        /// <summary>
        /// A string port, so a numeric use needs it parsed, and null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou105_serverPort;
        public static string ParkServer_DingZhi_JieKou105_token;

        /// <summary>
        /// JieKou106 has a single URL.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou106_Open;
        public static string ParkServer_DingZhi_JieKou106_httpUrl;

        /// <summary>
        /// The JieKou107_ strings cover a URL, an app ID and park details.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou107_Open;
        public static string ParkServer_DingZhi_JieKou107_httpUrl;
        public static string ParkServer_DingZhi_JieKou107_appId;
        public static string ParkServer_DingZhi_JieKou107_parkId;
        public static string ParkServer_DingZhi_JieKou107_parkName;
        public static string ParkServer_DingZhi_JieKou107_parkAddress;
        public static int ParkServer_DingZhi_JieKou108_Open;
        public static string ParkServer_DingZhi_JieKou108_httpUrl;
        public static string ParkServer_DingZhi_JieKou108_userName;
        public static string ParkServer_DingZhi_JieKou108_parkId;
        public static string ParkServer_DingZhi_JieKou108_password;
        /// <summary>
        /// A second park ID beside JieKou108_parkId. The two are separate strings.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou108_parkId2;
        /// <summary>
        /// JieKou109 holds a session ID, an app ID, key strings and a park code.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou109_Open;
        public static string ParkServer_DingZhi_JieKou109_httpUrl;
        public static string ParkServer_DingZhi_JieKou109_sessionId;
        public static string ParkServer_DingZhi_JieKou109_appId;
        public static string ParkServer_DingZhi_JieKou109_privateKey;
        public static string ParkServer_DingZhi_JieKou109_publicKey;
        public static string ParkServer_DingZhi_JieKou109_parkCode;
        /// <summary>
        /// JieKou110 has a URL, an app ID and a secret.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou110_Open;
        public static string ParkServer_DingZhi_JieKou110_httpUrl;
        public static string ParkServer_DingZhi_JieKou110_appId;
        public static string ParkServer_DingZhi_JieKou110_appSecret;
        /// <summary>
        /// JieKou111 has a URL, key, secret and project ID.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou111_Open;
        public static string ParkServer_DingZhi_JieKou111_httpUrl;
        public static string ParkServer_DingZhi_JieKou111_key;
        public static string ParkServer_DingZhi_JieKou111_secret;
        public static string ParkServer_DingZhi_JieKou111_projectID;
        /// <summary>
        /// JieKou112 holds a URL, credentials and a company code.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou112_Open;
        public static string ParkServer_DingZhi_JieKou112_httpUrl;
        public static string ParkServer_DingZhi_JieKou112_username;
        public static string ParkServer_DingZhi_JieKou112_password;
        public static string ParkServer_DingZhi_JieKou112_companyCode;
        /// <summary>
        /// JieKou113 holds credentials and two codes as null strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou113_Open;
        public static string ParkServer_DingZhi_JieKou113_username;
        public static string ParkServer_DingZhi_JieKou113_password;
        public static string ParkServer_DingZhi_JieKou113_companyCode;
        public static string ParkServer_DingZhi_JieKou113_xydm;
        /// <summary>
        /// JieKou114 and JieKou115 below each start with an Open switch. JieKou114 adds a factory
        /// code.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou114_Open;
        public static string ParkServer_DingZhi_JieKou114_httpUrl;
        public static string ParkServer_DingZhi_JieKou114_factoryCode;
        public static int ParkServer_DingZhi_JieKou115_Open;
        public static string ParkServer_DingZhi_JieKou115_httpUrl;
        /// <summary>
        /// 医疗翻番权限
        /// </summary>
        public static int ParkServer_DingZhi_JieKou116_Open;
        public static string ParkServer_DingZhi_JieKou116_httpUrl;
        public static string ParkServer_DingZhi_JieKou116_enterpriseCode;
        public static string ParkServer_DingZhi_JieKou116_appId;
        public static string ParkServer_DingZhi_JieKou116_secretKey;
        /// <summary>
        /// JieKou117 holds a URL and a park code.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou117_Open;
        public static string ParkServer_DingZhi_JieKou117_httpUrl;
        public static string ParkServer_DingZhi_JieKou117_parkCode;
        /// <summary>
        /// The JieKou118_ URL, credentials and park code and name are null strings.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou118_Open;
        public static string ParkServer_DingZhi_JieKou118_httpUrl;
        public static string ParkServer_DingZhi_JieKou118_username;
        public static string ParkServer_DingZhi_JieKou118_password;
        public static string ParkServer_DingZhi_JieKou118_parkCode;
        public static string ParkServer_DingZhi_JieKou118_parkName;
        /// <summary>
        /// 停车接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou119_Open;
        /// <summary>
        /// JieKou119 has a URL and a park name, both null.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou119_httpUrl;
        public static string ParkServer_DingZhi_JieKou119_parkName;
        /// <summary>
        /// JieKou120 holds client and caller IDs and separate SM2 and RSA key pairs as strings. All
        /// of them are null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou120_Open;
        public static string ParkServer_DingZhi_JieKou120_httpUrl;
        public static string ParkServer_DingZhi_JieKou120_userName;
        public static string ParkServer_DingZhi_JieKou120_password;
        public static string ParkServer_DingZhi_JieKou120_projectCode;
        public static string ParkServer_DingZhi_JieKou120_clientId;
        public static string ParkServer_DingZhi_JieKou120_clientSecret;
        public static string ParkServer_DingZhi_JieKou120_callerId;
        public static string ParkServer_DingZhi_JieKou120_sm2PubKey;
        public static string ParkServer_DingZhi_JieKou120_sm2PriKey;
        public static string ParkServer_DingZhi_JieKou120_rsaPubKey;
        public static string ParkServer_DingZhi_JieKou120_rsaPriKey;
        /// <summary>
        /// 3.15项目接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou121_Open;
        /// <summary>
        /// JieKou121 has a URL, an operator ID and a group name.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou121_httpUrl;
        public static string ParkServer_DingZhi_JieKou121_operatorId1;
        public static string ParkServer_DingZhi_JieKou121_authGroupName1;
        /// <summary>
        /// JieKou122_Open is an int at 0, and the three strings below it are null.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou122_Open;
        /// <summary>
        /// 图商小区举报
        /// </summary>
        public static string ParkServer_DingZhi_JieKou122_httpUrl;
        /// <summary>
        /// 图商小区举报
        /// </summary>
        public static string ParkServer_DingZhi_JieKou122_parkCode;
        /// <summary>
        /// 图商小区举报
        /// </summary>
        public static string ParkServer_DingZhi_JieKou122_parkName;

        /// <summary>
        /// Declared above the JieKou123_ summary and Open switch. None of these fields has an
        /// initializer, so their order in the source does not affect the values they start with.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou123_Pwd;
        /// <summary>
        /// 新增物控接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou123_Open;
        /// <summary>
        /// The JieKou123_ URL, key, secret and nvr strings are null until assigned.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou123_httpUrl;
        public static string ParkServer_DingZhi_JieKou123_appKey;
        public static string ParkServer_DingZhi_JieKou123_appSecret;
        public static string ParkServer_DingZhi_JieKou123_nvr;
        /// <summary>
        /// JieKou124 holds a URL, an access ID and secret, and a park code.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou124_Open;
        public static string ParkServer_DingZhi_JieKou124_httpUrl;
        public static string ParkServer_DingZhi_JieKou124_accessId;
        public static string ParkServer_DingZhi_JieKou124_secret;
        public static string ParkServer_DingZhi_JieKou124_parkCode;
        /// <summary>
        /// JieKou125 has a URL, app ID, key and park ID.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou125_Open;
        public static string ParkServer_DingZhi_JieKou125_httpUrl;
        public static string ParkServer_DingZhi_JieKou125_appId;
        public static string ParkServer_DingZhi_JieKou125_key;
        public static string ParkServer_DingZhi_JieKou125_parkId;
        /// <summary>
        /// 接入标签
        /// </summary>
        public static int ParkServer_DingZhi_JieKou126_Open;
        /// <summary>
        /// The JieKou126_ strings include RSA public and private keys and an AES key, all null.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou126_httpUrl;
        public static string ParkServer_DingZhi_JieKou126_appId;
        public static string ParkServer_DingZhi_JieKou126_rsaPublicKey;
        public static string ParkServer_DingZhi_JieKou126_rsaPrivateKey;
        public static string ParkServer_DingZhi_JieKou126_aesKey;
        public static string ParkServer_DingZhi_JieKou126_parkId;
        /// <summary>
        /// 备案的时候使用
        /// </summary>
        public static int ParkServer_DingZhi_JieKou127_Open;
        /// <summary>
        /// JieKou127 holds a URL, credentials and a qybh code.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou127_httpUrl;
        public static string ParkServer_DingZhi_JieKou127_username;
        public static string ParkServer_DingZhi_JieKou127_password;
        public static string ParkServer_DingZhi_JieKou127_qybh;
        /// <summary>
        /// 二维码
        /// </summary>
        public static int ParkServer_DingZhi_JieKou128_Open;
        /// <summary>
        /// JieKou128 has a single URL.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou128_httpUrl;
        /// <summary>
        /// 二期接口
        /// </summary>
        public static int ParkServer_DingZhi_JieKou129_Open;
        /// <summary>
        /// JieKou129 has a URL, an app ID, a park number and a key.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou129_httpUrl;
        public static string ParkServer_DingZhi_JieKou129_appid;
        public static string ParkServer_DingZhi_JieKou129_parknumber;
        public static string ParkServer_DingZhi_JieKou129_key;
        /// <summary>
        /// 停车对接
        /// </summary>
        public static int ParkServer_DingZhi_JieKou130_Open;
        /// <summary>
        /// JieKou130 has a URL and a park number.
        /// </summary>
        public static string ParkServer_DingZhi_JieKou130_httpUrl;
        public static string ParkServer_DingZhi_JieKou130_parknumber;
        /// <summary>
        /// JieKou131 keeps a URL, two ID strings, an IP string and an int port.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou131_Open;
        public static string ParkServer_DingZhi_JieKou131_httpUrl;
        public static string ParkServer_DingZhi_JieKou131_orgId;
        public static string ParkServer_DingZhi_JieKou131_czId;
        public static string ParkServer_DingZhi_JieKou131_IPAddress;
        public static int ParkServer_DingZhi_JieKou131_port;
        /// <summary>
        /// JieKou132 uses the same token, aesKey and aesIv names as JieKou94, but the two groups
        /// hold separate values.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou132_Open;
        public static string ParkServer_DingZhi_JieKou132_httpUrl;
        public static string ParkServer_DingZhi_JieKou132_token;
        public static string ParkServer_DingZhi_JieKou132_aesKey;
        public static string ParkServer_DingZhi_JieKou132_aesIv;
        /// <summary>
        /// JieKou133 holds a URL and credentials.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou133_Open;
        public static string ParkServer_DingZhi_JieKou133_httpUrl;
        public static string ParkServer_DingZhi_JieKou133_username;
        public static string ParkServer_DingZhi_JieKou133_password;
        /// <summary>
        /// JieKou134 and JieKou135 below each have an Open switch and a URL. JieKou135 also has a
        /// park ID.
        /// </summary>
        public static int ParkServer_DingZhi_JieKou134_Open;
        public static string ParkServer_DingZhi_JieKou134_httpUrl;
        public static int ParkServer_DingZhi_JieKou135_Open;
        public static string ParkServer_DingZhi_JieKou135_httpUrl;
        public static string ParkServer_DingZhi_JieKou135_parkId;//车场唯一标识









        /// <summary>
        /// An int switch at 0, separate from the numbered JieKou groups.
        /// </summary>
        public static int ParkServer_DingZhi_XingJiangOpen;

        /// <summary>
        /// The DorveVan switch and its time value are ints at 0.
        /// </summary>
        public static int ParkServer_DingZhi_DorveVanOpen;
        public static int ParkServer_DingZhi_DorveVanTime;

        /// <summary>
        /// The Hotels switch is an int at 0. Server1 to Server3 are null strings until assigned.
        /// </summary>
        public static int ParkServer_DingZhi_Hotels_Open;
        public static string ParkServer_DingZhi_Hotels_Server1;
        public static string ParkServer_DingZhi_Hotels_Server2;
        public static string ParkServer_DingZhi_Hotels_Server3;

        /// <summary>
        /// GLK普通用户新增Q车
        /// </summary>
        public static int ParkServer_DingZhi_LimitUserAddPlate_Open;
        /// <summary>
        /// The user name is null. The count on the next line is an int at 0, and no range is set
        /// for it here.
        /// </summary>
        public static string ParkServer_DingZhi_LimitUserAddPlate_UserName;
        public static int ParkServer_DingZhi_LimitUserAddPlate_Count;
        /// <summary>
        /// 定制1：车辆入场第3次后不允许直接交费，交费提示接工程师电话
        /// </summary>
        public static int ParkServer_DingZhi_MaxPayTime;
        /// <summary>
        /// 定制2：自动出场10分钟，人工处理跨天车辆
        /// </summary>
        public static int ParkServer_DingZhi_TimeValue = 0;

        //20221102定制
        public static int ParkServer_DingZhi_202211Open = 0;
        /// <summary>
        /// Starts at 500, stored as a decimal. The int literal converts implicitly to decimal, so
        /// the field holds exactly 500m.
        /// </summary>
        public static decimal ParkServer_DingZhi_202211MaxBalance = 500;
        /// <summary>
        /// By1Money through By8Money are eight decimals whose defaults equal their index. For
        /// example, By3Money holds 3m and By8Money holds 8m until they are reassigned.
        /// </summary>
        public static decimal ParkServer_DingZhi_202211By1Money = 1;
        public static decimal ParkServer_DingZhi_202211By2Money = 2;
        public static decimal ParkServer_DingZhi_202211By3Money = 3;
        public static decimal ParkServer_DingZhi_202211By4Money = 4;
        public static decimal ParkServer_DingZhi_202211By5Money = 5;
        public static decimal ParkServer_DingZhi_202211By6Money = 6;
        public static decimal ParkServer_DingZhi_202211By7Money = 7;
        public static decimal ParkServer_DingZhi_202211By8Money = 8;

        /// <summary>
        /// 网商银行ETC二建
        /// </summary>
        public static int ParkNetPay_ETC1_Open;
        /// <summary>
        /// 否开启不在ETC服务器备案的子系统进行检验，以208为例，京东资方用户进场需要经过ETC216服务器检验。
        /// </summary>
        public static int ParkNetPay_ETC1_NXOpen;
        /// <summary>
        /// An int at 0 beside the ETC1 switches. The ETC1 IP, park number and key below are null.
        /// </summary>
        public static int ParkNetPay_ETC1_UpImage;
        /// <summary>
        /// ETC软件当前电脑对应服务器IP，根据各地不同指定，
        /// </summary>
        public static string ParkNetPay_ETC1_IPAddress;
        /// <summary>
        /// 每个车场唯一编码
        /// </summary>
        public static string ParkNetPay_ETC1_ParkNumber;
        /// <summary>
        /// 广州小区ETC系统备案时增加的一种加密方式,除数据库和ETC其他交互数据需加密外,最好需统一加密方式
        /// </summary>
        public static string ParkNetPay_ETC1_Key;
        public static string ParkNetPay_ETC1_integratorId = "<INTEGRATOR_ID>";

        /// <summary>
        /// ETC2系统5路对接参数
        /// </summary>
        public static int ParkNetPay_ETC2_Open;
        // 对接地址
        public static string ParkNetPay_ETC2_HttpUrl;
        // 机构中心分配AppId
        public static string ParkNetPay_ETC2_AppId;
        /// <summary>
        /// ETC3新版系统4平台对接参数
        /// </summary>
        public static int ParkNetPay_ETC3_Open;
        /// <summary>
        /// The ETC3 app ID, sub-merchant number and URL are null strings.
        /// </summary>
        public static string ParkNetPay_ETC3_AppId;
        public static string ParkNetPay_ETC3_sub_merchant_no;
        public static string ParkNetPay_ETC3_HttpUrl;
        /// <summary>
        /// 4路3平台对接参数
        /// </summary>
        public static int ParkNetPay_ETC4_Open;
        /// <summary>
        /// The ETC4 app ID and private key are null strings.
        /// </summary>
        public static string ParkNetPay_ETC4_AppId;
        public static string ParkNetPay_ETC4_PrivateKey;

        /// <summary>
        /// ETC5 has an Open switch and URL, sub-merchant and app ID strings.
        /// </summary>
        public static int ParkNetPay_ETC5_Open;
        public static string ParkNetPay_ETC5_httpUrl;
        public static string ParkNetPay_ETC5_sub_merchant_no;
        public static string ParkNetPay_ETC5_appId;

        /// <summary>
        /// 5路对接参数
        /// </summary>
        public static int ParkNetPay_ETC6_Open;
        /// <summary>
        /// The ETC6 URL, credentials and app ID are null until assigned.
        /// </summary>
        public static string ParkNetPay_ETC6_httpUrl;
        public static string ParkNetPay_ETC6_userName;
        public static string ParkNetPay_ETC6_passWord;
        public static string ParkNetPay_ETC6_appId;

        /// <summary>
        /// 超时进场方式
        /// </summary>
        public static int overstate = 0;
        /// <summary>
        /// 超时车进场预留的超时语音提示
        /// </summary>
        public static string OverTimeMessage = "";

        /// <summary>
        /// 欠费预警：是否开启欠费预警功能
        /// 0:不启用;1:临停车;2:固定车;3:分类型(小区欠费预警:类型由各地中转服务器提交配置值决定;诗邦欠费预警固定开启无需配置此类型设置)
        /// </summary>
        public static int park_arrearsOpen = 0;
        /// <summary>
        /// 是否开启停车场欠费预警:0：不启用；1：启用，默认0
        /// </summary>
        public static int park_arrearsOpen2 = 0;
        /// <summary>
        /// 小区临停车误触发：1:表示此临停车为误触发，不用交费，直接计算应收款0，授权，等有时间再处理出场信息。
        /// 2:表示此临停车在小区有临停车授权，2小时免费，2小时后如果小区有停车位，2小时内有交费也直接免费，2小时后如果小区满了则在划分异常输出2小时内不可进
        /// </summary>
        public static int park_arrearsType1 = 0;
        /// <summary>
        /// 进场后1小时内按小区临停车收费
        /// </summary>
        public static int park_arrearsType1ByTime = 60;
        /// <summary>
        /// 小区临停车误触发：1:表示此临停车为误触发，不用交费，直接计算应收款0，授权，等有时间再处理出场信息。
        /// 2:表示此临停车在小区有临停车授权，2小时免费，2小时后如果小区有停车位，2小时内有交费也直接免费，2小时后如果小区满了则在划分异常输出2小时内不可进
        /// </summary>
        public static int park_arrearsType2 = 0;
        /// <summary>
        /// 小区内的授权车误触发出场订单，非常配合小区满位噜进授权车
        /// </summary>
        public static int park_arrearsType3 = 0;

        /// <summary>
        /// 拒绝混合授权车2天(不含)以上重复交费自动现金交付完成出场 （测试中）
        /// </summary>
        public static int park_arrearsType4 = 0;

        /// <summary>
        /// 自动判断以下类型
        /// </summary>
        public static int park_arrearsPayWay = 0;

        /// <summary>
        /// Explicitly 0, like most of the park_arrears settings. The Type1ByTime and PayWay1Hour
        /// fields differ, starting at 60 and 1.
        /// </summary>
        public static int park_arrearsPayWay0Money = 0;
        /// <summary>
        ///  in.stampText等于1时判断
        /// </summary>
        public static int park_arrearsPayWay1Hour = 1;
        /// <summary>
        ///  5:出场车查看有未处理的道闸异常 (测试中)
        /// </summary>
        public static int park_arrearsType5 = 0;
        /// <summary>
        /// 免输密码
        /// </summary>
        public static int park_arrearsValidOpen = 0;
        /// <summary>
        /// 免密支付验证天数
        /// </summary>
        public static int park_arrearsValidDay = 0;

        /// <summary>
        /// 日金额上限控制
        /// </summary>
        public static int park_arrearsMaxMoneyOpen = 0;
        /// <summary>
        /// 每天最大金额上限控制
        /// </summary>
        public static int park_arrearsMaxMoney = 0;

        /// <summary>
        /// 剔除黑名单开关处理方式，根据车牌找最早入场记录时间为_inTime売推算
        ///  逻辑1ACT:severInTime
        ///  逻辑2:system_time
        /// </summary>
        public static int park_arrearsType1ToBlack = 0;

        /// <summary>
        ///  剔除黑名单开关处理方式，根据车牌找最早入场记录时间为_inTime売推算
        ///  逻辑1:severInTime
        ///  逻辑2:system_time
        /// </summary>
        public static int park_arrearsType1ToBlackMinCount = 0;
    }
}
