namespace Park_common.unit
{
    /// <summary>
    /// 系统枚举：值存入数据库或在平台、客户端之间传递，编号不要改动
    /// </summary>
    public class EnumUtil
    {
        /// <summary>
        /// 支付通知的MsgType
        /// </summary>
        public enum CloudOrderType
        {
            支付结果通知 = 3
        }

        /// <summary>
        /// 进出类型(cIOType)：1入口 2出口
        /// </summary>
        public enum Enum_ControlIOTYPE
        {
            Entrance = 1,
            Exit = 2
        }

        /// <summary>
        /// 客户端消息类型及平台编号：5远程开关闸，7抓拍/捷云
        /// </summary>
        public enum Enum_ControlTYPEINFO
        {
            RemoteOpen = 5,
            Out_Capture = 7,
            JTCYun = 7
        }

        /// <summary>
        /// 车场类型(cParkType)
        /// </summary>
        public enum ParkingTypeEnum
        {
            儿童乐园 = 1
        }

        /// <summary>
        /// 成功返回码
        /// </summary>
        public enum ResultEnum
        {
            成功 = 200
        }

        /// <summary>
        /// 控制器类型(controlType)：0摄像机
        /// </summary>
        public enum TCONTROL_TYPE
        {
            TCT_CONTROL = 0
        }

        /// <summary>
        /// 进出类型(cIOType)：1入口 2出口
        /// </summary>
        public enum TIO_TYPE
        {
            IN = 1,
            OUT = 2
        }

        /// <summary>
        /// 授权类型(authType)：0临时车
        /// </summary>
        public enum TPARK_AUTH
        {
            临时 = 0
        }

        /// <summary>
        /// 车辆类型值(cCodeType/authTypeCode)：2储值
        /// </summary>
        public enum TPARK_AUTH_TYPE
        {
            储值车 = 2,
            内部出租车 = 6,
            通行车_错峰 = 7
        }

        /// <summary>
        /// 发给收费客户端的MsgType：3支付通知，4出入通知
        /// </summary>
        public enum TPARK_AllMsg
        {
            OTHER_PAY = 3,
            CAR_IN = 4,
            CAR_OUT = 4
        }

        /// <summary>
        /// 开关闸类型，按名称存入Sys_Park_BrakeOpLog.breakType；1开闸 2关闸
        /// </summary>
        public enum TPARK_BREAK_TYPE
        {
            TPCET_INVALID = 0,
            手动开闸 = 1,
            手动关闸 = 2,
            压地感落闸 = 3,
            自动落闸 = 4,
            IO = 5,
            常开 = 6,
            常关 = 7,
            智能主板 = 8,
            管理员开闸 = 9,
            _远程开闸 = 10,
            _远程关闸 = 11,
            _远程常开 = 12,
            TPARK_YK_BTN = 13,
            异常开闸 = 14,
            远程开闸 = 15,
            远程关闸 = 16,
            关闸 = 17,
            外部开闸 = 18
        }

        /// <summary>
        /// 客户端无牌车出入通知的type：1入场 2出场
        /// </summary>
        public enum TPARK_CarIOStatus
        {
            CHECKIN = 1,
            CHECKOUT = 2
        }

        /// <summary>
        /// 进出类型(cIOType)：2出口
        /// </summary>
        public enum TPARK_ControlIO
        {
            IO_OUTPUT = 2
        }

        /// <summary>
        /// 云平台月卡凭证类型：0通行证 1车牌号码
        /// </summary>
        public enum TPARK_CredentialsType
        {
            CREDENTIALS_PLATENUMBER = 1
        }

        /// <summary>
        /// 优惠时长单位
        /// </summary>
        public enum TPARK_FreeTimeType
        {
            小时 = 1,
            天 = 2
        }

        /// <summary>
        /// 优惠方式，存入Sys_Park_OutParkRecords_FreeDetails.freeType
        /// 1时长 2金额 3折扣 4固定时长 5其他(整单优惠)
        /// </summary>
        public enum TPARK_FreeType
        {
            时长优惠 = 1,
            CUSTOMTIME = 4,
            金额优惠 = 2,
            MONEYFREEB = 2,
            打折优惠 = 3,
            TIMEDISCOUNT = 3,
            限时免费 = 4,
            充电优惠 = 5,
            减免 = 5,
            FREE = 5
        }

        /// <summary>
        /// 出入事件，按数字存入Sys_Park_InOutRecords.eventID；0是正常通行，不在此列
        /// </summary>
        public enum TPARK_INOUT_EVENT
        {
            EVENT_INOUT_CHARGE = 1,
            ManualRefuseInPark = 2,
            禁止通行 = 3,
            限制VIP出场 = 4,
            健康码禁止通行 = 5,
            限制出场 = 6,
            拒绝出场 = 7,
            手工开闸 = 8,
            未停车离场 = 9,
            本场免费离场 = 10,
            同行车离场 = 11,
            本场发行优惠券离场 = 12,
            拒绝出场_固定车无效过期 = 13,
            拒绝出场_黑禁车 = 14,
            限时停车 = 15,
            拒绝出场_非本停车场车辆 = 16,
            无牌车未触发地感拒绝进出 = 17,
            其它规则处理 = 18,
            刷卡否 = 19,
            否规定健康码进出 = 20,
            限制不能入场 = 21,
            特殊车入场 = 22,
            停放空间不足不能进出 = 23,
            空杆放行 = 24,
            免费车放行 = 25,
            白名单车放行 = 26,
            住宿车放行 = 27,
            台账允许进场 = 28,
            预授权车不能进出 = 29,
            黑名单车禁停 = 30,
            临停车已预交 = 31,
            停车收费 = 32,
            刷卡解绑挡车 = 33,
            健康码限制 = 34,
            车道限制 = 35,
            限入场 = 36,
            超时确认 = 37,
            固定车多次使用出场 = 38,
            免费车离开 = 39,
            酒店优惠车离开 = 40,
            黑名单 = 41,
            自动排班 = 42,
            时段限制 = 43,
            其他限制 = 44,
            没触发触发地感 = 45,
            TPIE_ERROR = 46,
            TPIE_LeaveAbnormal = 47,
            TPIE_OutPayChargeSuccess = 48,
            未缴费禁止出场 = 49,
            无通行权限 = 50,
            车辆进场拒绝其他入场 = 51,
            车辆出场拒绝其他出场 = 52,
            出场拒绝 = 53,
            禁止进出 = 54,
            卡号车牌校验失败 = 55,
            健康码识别失败 = 56,
            通道限制确认 = 57,
            禁止进场 = 58,
            超时出场 = 59,
            固定车异常出场 = 60,
            手动抬杆 = 61,
            服务器赠送车辆 = 62,
            无牌车指令放行 = 63,
            无牌车指令禁行 = 64,
            酒店预约未提交优惠天数 = 65,
            不匹配车场 = 66,
            网络断开 = 67,
            出场时间限制 = 68,
            未触发地感 = 69
        }

        /// <summary>
        /// 过车方式(inWay)：1车牌识别 2手工 3无牌 4报表导入 5刷卡
        /// </summary>
        public enum TPARK_INOUT_WAY
        {
            TPIW_NoPlate = 3,
            TPIW_Auto = 5
        }

        /// <summary>
        /// 过车方式(inWay)：6本地补入场记录
        /// </summary>
        public enum TPARK_INWAY
        {
            本地入场入库 = 6
        }

        /// <summary>
        /// 进出类型(cIOType)：1入口
        /// </summary>
        public enum TPARK_IO
        {
            IO入 = 1
        }

        /// <summary>
        /// 进出类型(cIOType)：1入口 2出口
        /// </summary>
        public enum TPARK_IOTYPE
        {
            TPIT_IN = 1,
            TPIT_OUT = 2
        }

        /// <summary>
        /// 进出类型(cIOType)：1入口 2出口
        /// </summary>
        public enum TPARK_IOType
        {
            入口 = 1,
            TPARK_In = 1,
            出口 = 2,
            TPARK_Out = 2
        }

        /// <summary>
        /// 过车方式(inWay)：平台查询按车牌识别处理
        /// </summary>
        public enum TPARK_InDevice
        {
            平台 = 1
        }

        /// <summary>
        /// 入场记录操作，存入Sys_Park_InParkRecord_OpLog.opType：1删除 2修改车牌 3修改收费标准
        /// </summary>
        public enum TPARK_InRecord_OPTYPE
        {
            DEL_RECORD = 1,
            删除入场记录 = 1,
            删除 = 1,
            掉头车辆删除 = 1,
            MODIFY_RECORD_PLATENUMBER = 2,
            MODIFY_RECORD_CHARGESTANDARD = 3
        }

        /// <summary>
        /// 过车方式(inWay)：1车牌识别 3无牌
        /// </summary>
        public enum TPARK_InWay
        {
            Plate = 1,
            Temp_Card = 3
        }

        /// <summary>
        /// 支付通知的MsgType
        /// </summary>
        public enum TPARK_MsgType
        {
            预支付 = 3
        }

        /// <summary>
        /// 访客记录操作(opType)：1增加
        /// </summary>
        public enum TPARK_PHONE_PAY_TYPE
        {
            TPP_NewAdd = 1
        }

        /// <summary>
        /// 车辆通行状态，按数字存入入场/出入记录的plateState
        /// 1临时时间计费(识别后的起始状态，即入场的临停车、出场的临时车)，7固定无权限，8子母车以临时身份进出；98留给高频停车拉黑的记录；
        /// 0是新建ParkPlateInfo的状态，不属于任何成员（GetPlateInfo在CheckSpecialPlate后凭未识别到车牌判断读不到车牌）
        /// </summary>
        public enum TPARK_PLATE_STATE
        {
            未识别到车牌 = 125,
            临时时间计费 = 1,
            黑名单车辆 = 2,
            触值允许通行 = 3,
            子母车_长时间不来以固定车身份进出 = 4,
            欠费 = 5,
            VIP固定车 = 6,
            固定无权限 = 7,
            子母车_长时间不来以临时身份进出 = 8,
            固定车已过期需缴费 = 9,
            预约车辆 = 10,
            临时车禁止进场 = 11,
            禁止进出 = 12,
            地面无此车牌不准进入地下车库 = 13,
            重复入场 = 14,
            权限当前时间段禁止进出 = 15,
            单双号车辆禁止进出 = 16,
            预约车辆已过有效期 = 17,
            优惠券车辆 = 18,
            台账车辆 = 19,
            计费已过期限制出场 = 20,
            计费已过期直接计费 = 21,
            军警消武警教学 = 22,
            userInfoIdentifyErr = 23,
            inSpecialPlate = 24,
            momentPay = 25,
            QUERY_JUNJING = 26,
            REMARK_FORBID = 27,
            REMARK_FREE = 28,
            notcharge = 29,
            spaceTo1 = 30,
            内部 = 31,
            过期车 = 32,
            未通过不需确认地址库 = 33,
            通行车_错峰 = 34,
            储值车_不允许压线 = 35,
            平台_内部出租车放行 = 36,
            临时车_小车位 = 37,
            全车位禁止入场 = 38,
            PARK_IN_DEPTSPACEFULL = 39,
            PARK_IN_DEPT_SPACE_FULL = 40,
            StoreTimeOut = 41,
            欠费车 = 42,
            已交费 = 43,
            免费车 = 44,
            可出车 = 45,
            免费时间内 = 46,
            特殊车辆 = 47,
            未登记车 = 48,
            未识别车 = 49,
            优惠车 = 50,
            STATIC = 51,
            TEMP = 52,
            CHARGE = 53,
            GENERAL = 54,
            出口无牌车 = 55,
            有效固定车 = 56,
            优惠券车应离未离 = 57,
            本场免费车 = 58,
            黑名单 = 59,
            禁止离场 = 60,
            出入间隔限制不能出场 = 61,
            临时车 = 临时时间计费,//出场规则按临时车判断
            优惠券车 = 63,
            租期车应离未离 = 64,
            免费停车区域限制 = 65,
            被限时出场车 = 66,
            临时卡车 = 67,
            酒店优惠券车 = 68,
            访客车 = 69,
            无入场记录车 = 70,
            新车未出场车牌 = 71,
            台账车 = 72,
            同行车离场 = 73,
            限时停车 = 74,
            不符合入场规则 = 75,
            车位已满 = 76,
            应离未离发送公众号缴费通知 = 77,
            未触发地感拒绝进出 = 78,
            固定有效未过期 = 79,
            月租车 = 80,
            有台账不核验 = 81,
            住宿车有优惠 = 82,
            预授权 = 83,
            出入间隔限制 = 84,
            临停车有预交 = 85,
            长租临租过期 = 86,
            访问车未授权 = 87,
            无牌车未触发地感 = 88,
            黑名单禁停有效 = 89,
            预约车 = 90,
            储值车 = 91,
            临停车有效固定 = 92,
            已入场车 = 93,
            临停车不符合规则 = 94,
            临停车 = 临时时间计费,//GetPlateInfo给临时车的状态，入场规则按临停车判断
            未授权车 = 96,
            访问车有效已授权 = 97,
            访问车已过期 = 99,
            访问车待出场 = 100,
            长租固定车有效免费 = 101,
            未入场禁入 = 102,
            白名单车 = 103,
            HotelCoupon = 104,
            MONTH_THIS = 105,
            HOTEL_VALID = 106,
            TINME_PLATE = 107,
            MONTH_DIFFERENT = 108,
            MONTH_COUNT = 109,
            MONTH_OVER = 110,
            MONTH_EXPIRED = 111,
            NOT_MONTH = 112,
            HOTEL_VALUP = 113,
            VISITOR_PLATE = 114,
            RESERVE_PLATE = 115,
            SHARE_PLATE = 116,
            NOEXIST_PLATE = 117,
            INVALIDPLATE = 118,
            NOT_FEE = 119,
            BLACKLIST = 120,
            SCHEDULING_PLATE = 121,
            TIME_LIMIT_PLATE = 122,
            OTHER_LIMIT_PLATE = 123,
            OTHER_AUTH_CONTROL = 124,
            NOT_INTO_OUT_IMAGE = 125,
            ANTICHECKPLATE = 126,
            TPPS_InPark = 127,
            TPPS_Out = 128,
            TPPS_Month = 129,
            TPPS_NoLicence = 130,
            TPPS_Charge = 131,
            JiaZhangChe = 132,
            Staff = 133,
            授权入场 = 134,
            未入场出场 = 135,
            套餐车 = 136,
            未入场车 = 137,
            异地卡临时车 = 138,
            占车位 = 139,
            环保 = 140,
            酒店预约未提交优惠天数 = 141,
            其他停车场车辆 = 142,
            此时段不允许自动出场 = 143,
            超过2次未入场不能出 = 144,
            此车场司机禁止进场 = 145,
            网络断开 = 146,
            手动抬杆 = 147,
            无牌车_指令放行 = 148,
            无牌车_指令禁行 = 149,
            固定已经过期 = 150,
            非本园停车场车辆 = 151,
            无权限组 = 152,
            超时车 = 153,
            时间计费 = 154,
            时间范围 = 155,
            无牌车计费 = 156,
            等待特殊车辆 = 157,
            超时未出不计费 = 158,
            无权限车 = 159,
            服务器赠送车辆 = 160,
            家长车限时出场 = 161,
            STATE_VIDEO = 162
        }

        /// <summary>
        /// 车型(plateType)：1小车
        /// </summary>
        public enum TPARK_PLATE_TYPE
        {
            小型车 = 1
        }

        /// <summary>
        /// 缴费方式，存入Sys_Park_OutParkRecords_PayDetails.prepayType
        /// 1现金 2移动支付 3支付宝 4微信 5银联 6招商银行 7银行卡 8现金折扣 9免密/ETC；各平台的名称归到同一编号，0不用
        /// </summary>
        public enum TPARK_PrePayType
        {
            CASH = 1,
            线上支付 = 2,
            YUN_PAS_PAY = 2,
            BESTPAY_PAY = 2,
            eCloud = 2,
            eQu_ZhuanChang = 2,
            eUN_KNOWN = 2,
            场内预支付 = 2,
            钱包 = 2,
            扫车牌码 = 2,
            扫描码 = 2,
            PrepayType_ALLPay = 2,
            付款码枪支付 = 2,
            异地支付 = 2,
            ALIPAY_PAY = 3,
            WXPAY_PAY = 4,
            WEIXIN = 4,
            CMBC = 6,
            CCBPAY = 7,
            ETC = 9,
            无感支付 = 9
        }

        /// <summary>
        /// 成功返回码
        /// </summary>
        public enum TPARK_ResultCode
        {
            SUCCESS = 200
        }

        /// <summary>
        /// 过车方式(inWay)：平台查询按车牌识别处理
        /// </summary>
        public enum TPARK_WAY
        {
            WAY_Center = 1
        }

        /// <summary>
        /// 云平台数据包类型(SessionType)
        /// </summary>
        public enum TPARK_YunCommond
        {
            RecordInOut = 8193,
            modify_plate_num = 8197,
            recv_lock_car = 12290,
            down_account_info = 12292,
            query_month_charge = 12294,
            net_recharge = 12295,
            down_month_charge_text = 12296,
            query_pay_money = 12297,
            down_pay_money = 12304,
            down_discount = 12307,
            upload_park_booking = 12320,
            upload_park_remotebrake = 12324,
            app_user_account = 13456,
            DeleteCard = 13457,
            down_get_ftp = 16385,
            down_pay_month_car = 40000,
            westTheft_InOutPark = 40001,
            down_pay_month_apply_text = 40002,
            down_changeCharge = 51000
        }

        /// <summary>
        /// 云平台是否允许网上充值：1月卡
        /// </summary>
        public enum TPARK_yunChargeType
        {
            TPARK_Normal = 1
        }

        /// <summary>
        /// 云平台车辆类型：1小型车 2大型车
        /// </summary>
        public enum TPARK_yunVehicleType
        {
            TPARK_VehicleType_large = 2
        }

        /// <summary>
        /// 车场类型(cParkType)
        /// </summary>
        public enum TParkType
        {
            月租车 = 1
        }

        /// <summary>
        /// 支付通知的MsgType
        /// </summary>
        public enum TStatusType
        {
            ETC = 3
        }

        /// <summary>
        /// ResultVO.Code的成功值
        /// </summary>
        public static class RESULT_CODE
        {
            public const int S_OK = 1;
        }

        /// <summary>
        /// 推送消息的MsgType
        /// </summary>
        public static class TPARK_PushMsgType
        {
            public const int NOTIFY_payOrder = 3;
        }
    }
}
