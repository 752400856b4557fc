/*
 * Numeric codes gathered as nested enums of one class, referenced as enums_rrybYun.X.Y. Every
 * member has an explicit value, so its integer stays fixed even if members are reordered. Each
 * enum is a plain int: casting an integer outside the listed ones gives an unnamed value without
 * error. Many enums start at 1, which leaves their default 0 unnamed.
 */
namespace Park_charge.otherPay.pay.rrybyun
{
    class enums_rrybYun
    {
        /// <summary>
        /// 0 is failure and 1 is success; the other values name specific outcomes. The image upload
        /// code treats only 1 as success and reports 2 through 6 as 0.
        /// </summary>
        public enum OperateResult
        {
            PARK_RESULT_FAIL = 0,
            PARK_RESULT_SUCCESS = 1,
            PARK_RESULT_EMPTY = 2,
            PARK_RESULT_EXISTS = 3,
            PARK_RESULT_ERRORFORMAT = 4,
            PARK_RESULT_TIMEISPAST = 5,
            PARK_RESULT_NOEXISTS = 6
        };

        /// <summary>
        /// Yes and no as the integers 1 and 0, for fields kept as numbers rather than bool.
        /// </summary>
        public enum PARK_VALUE_BOOLEAN
        {
            PARK_BOOLEAN_NO = 0,
            PARK_BOOLEAN_YES = 1,
        };

        /// <summary>
        /// 8 and 9 are unassigned and OTHER jumps to 10, so casting 8 or 9 gives an unnamed value
        /// whose ToString is just the digits.
        /// </summary>
        public enum PARK_VALUE_CHARGE_TYPE
        {
            PARK_CHARGE_TYPE_FREE = 0,
            PARK_CHARGE_TYPE_CASH = 1,
            PARK_CHARGE_TYPE_CARD = 2,
            PARK_CHARGE_TYPE_INTERNET = 3,
            PARK_CHARGE_TYPE_PASS = 4,
            PARK_CHARGE_TYPE_MONTH = 5,
            PARK_CHARGE_TYPE_CITYCARD = 6,
            PARK_CHARGE_TYPE_NETCASH = 7,
            PARK_CHARGE_TYPE_OTHER = 10
        };

        /// <summary>
        /// Starts at 1, so the default value 0 matches no member and an unset field differs from
        /// every listed credential.
        /// </summary>
        public enum PARK_VALUE_CREDENTIALS_TYPE
        {
            PARK_VALUE_CREDENTIALS_PLATE = 1,
            PARK_VALUE_CREDENTIALS_CARD = 2,
            PARK_VALUE_CREDENTIALS_PLACE = 3,
            PARK_VALUE_CREDENTIALS_IDCARD = 4,
        };

        /// <summary>
        /// Categories run from 1 to 14 without gaps; the enum does not reject values outside that
        /// range, so any Enum.IsDefined check is left to the caller.
        /// </summary>
        public enum PARK_VALUE_CUSTOMER_TYPE
        {
            PARK_CUSTTYPE_TEMP = 1,        /*临时车*/
            PARK_CUSTTYPE_YEAR = 2,        /*年租车*/
            PARK_CUSTTYPE_MONTH = 3,       /*月租车*/
            PARK_CUSTTYPE_DAY = 4,         /*日租车*/
            PARK_CUSTTYPE_OWNER = 5,       /*业主车*/
            PARK_CUSTTYPE_FREE = 6,        /*免费车*/
            PARK_CUSTTYPE_PREPAY = 7,        /*月租储值*/
            PARK_CUSTTYPE_SEGMONTH = 8,       /*分时计费月租*/
            PARK_CUSTTYPE_QUARTER = 9,        /*季租车*/
            PARK_CUSTTYPE_HALFYEAR = 10,          /*半年租车*/
            PARK_CUSTTYPE_BOOKINGTEMP = 11,        /*预约临时车*/
            PARK_CUSTTYPE_RENT = 12,        /*月租车转租*/
            PARK_CUSTTYPE_RENTED = 13,        /*转租车自用*/
            PARK_CUSTTYPE_HOTEL = 14        /*酒店抵用车*/
        };

        /// <summary>
        /// Values 3 and 4 are the after-the-fact counterparts of 1 and 2, and 5 marks a repeated
        /// entry; none of them is 0.
        /// </summary>
        public enum PARK_VALUE_ENTER_EXIT
        {
            PARK_IO_TYPE_ENTER = 1,        /*进场*/
            PARK_IO_TYPE_EXIT = 2,        /*出场*/
            PARK_IO_TYPE_ENTER_AFTER = 3,        /*补登录*/
            PARK_IO_TYPE_EXIT_AFTER = 4,        /*补登出*/
            PARK_IO_TYPE_REPEAT = 5,        /*重进*/
        };

        /// <summary>
        /// 0 means normal charging and 3 fully free. 1 and 2 reduce the charge by a free duration
        /// or amount, while 4 to 6 take the discount from client input, an online order amount or
        /// the member level.
        /// </summary>
        public enum PARK_VALUE_FREE_TYPE
        {
            PARK_FREE_TYPE_NONE = 0,        /*按正常计费*/
            PARK_FREE_TYPE_TIME = 1,        /*按免费时长 减免*/
            PARK_FREE_TYPE_MONEY = 2,        /*按免费金额 减免*/
            PARK_FREE_TYPE_FREE = 3,        /*全免费*/
            PARK_FREE_TYPE_CLIENT = 4,        /*按客户端输入的折扣来计算*/
            PARK_FREE_TYPE_NETMONEY = 5,        /*按网单金额折扣计算，并且全打开闸*/
            PARK_FREE_TYPE_TCLEVEL = 6,        /*按会员等级折扣计算，并且全打开闸*/
        };

        public enum PARK_VALUE_HOUSE_TYPE
        {
            PARK_HOUSE_TYPE_OWNER = 1,        /*业主*/
            PARK_HOUSE_TYPE_TENANT = 2,        /*租户*/
            PARK_HOUSE_TYPE_CLERK = 3,        /*职员*/
            PARK_HOUSE_TYPE_OTHER = 10,       /*其它*/
        };

        public enum PARK_VALUE_LOCK_UNLOCK
        {
            PARK_LOCK_LOCK = 1,        /*锁车*/
            PARK_LOCK_UNLOCK = 2        /*解锁车*/
        };

        public enum PARK_VALUE_OPERATOR_TYPE
        {
            PARK_VALUE_OPERATOR_LOCAL = 1,        /*本地操作*/
            PARK_VALUE_OPERATOR_INTERNET = 2        /*网络操作*/
        };

        /// <summary>
        /// Unlike most enums here this one starts at 0, so an order type left at its default reads
        /// as NORMAL.
        /// </summary>
        public enum PARK_VALUE_ORDER_TYPE
        {
            PARK_VALUE_ORDER_NORMAL = 0,
            PARK_VALUE_ORDER_BOOKING = 1,
            PARK_VALUE_ORDER_RENTED = 2
        };

        /// <summary>
        /// Zero-based, so the default is the one-plate-one-place lane; 1 and 2 widen the mapping to
        /// one-to-many and many-to-many.
        /// </summary>
        public enum PARK_VALUE_PLATE_PLACE
        {
            PARK_VALUE_1PLATE_1PLACE = 0,        /*一对一车道(白名单张贴类型)*/
            PARK_VALUE_1PLATE_NPLACE = 1,        /*一对多车道(内部卡类类型)*/
            PARK_VALUE_NPLATE_NPLACE = 2,        /*多对多车道(交费卡类型)*/
        };

        /// <summary>
        /// The values have gaps: 3 and 7 are unassigned, and ARMY (6) is declared after WJ (8).
        /// Enum.GetValues still returns members sorted by value, so ARMY comes before WJ.
        /// </summary>
        public enum PARK_VALUE_PLATE_TYPE
        {
            PARK_PLATE_TYPE_BLUE = 0,        /*蓝牌*/
            PARK_PLATE_TYPE_BLACK = 1,       /*黑牌*/
            PARK_PLATE_TYPE_YELLOW = 2,       /*黄牌*/
            PARK_PLATE_TYPE_YELLOWBACK = 4,        /*黄绿牌*/
            PARK_PLATE_TYPE_POLICE = 5,        /*警车*/
            PARK_PLATE_TYPE_WJ = 8,         /*武警*/
            PARK_PLATE_TYPE_ARMY = 6,        /*军车*/
            PARK_PLATE_TYPE_UNLICENSED = 9        /*无牌车*/
        };

        /// <summary>
        /// The named methods are 1 to 4 and 7, leaving 5 and 6 unnamed; NETCASH at 7 matches the
        /// NETCASH value in the charge-type enum.
        /// </summary>
        public enum PARK_VALUE_PREPAY_TYPE
        {
            PARK_VALUE_PREPAY_NONE = 0,      /*月租车续费方式*/
            PARK_VALUE_PREPAY_INTERNET = 1,      /*网络支付*/
            PARK_VALUE_PREPAY_LOCAL = 2,      /*本地操作员用在线支付进行月租车续费*/
            PARK_VALUE_PREPAY_CENTER = 3,      /*中心结算端修改月租费*/
            PARK_VALUE_PREPAY_SELFCHARGE = 4,      /*自助交费*/
            PARK_VALUE_PREPAY_NETCASH = 7       /*网络现金*/
        };
        /// <summary>
        /// OTHER is set apart at 99, after the contiguous codes 1 to 9.
        /// </summary>
        public enum PARK_VALUE_VEHICLE_OPERATE
        {
            PARK_VALUE_VEHICLE_ADD = 1,        /*新建车辆*/
            PARK_VALUE_VEHICLE_EDIT = 2,        /*编辑车辆*/
            PARK_VALUE_VEHICLE_DEL = 3,        /*删除车辆*/
            PARK_VALUE_VEHICLE_AUTH = 4,        /*授权操作*/
            PARK_VALUE_VEHICLE_CHARGE = 5,        /*缴租操作*/
            PARK_VALUE_VEHICLE_CANCEL = 6,        /*退租停车*/
            PARK_VALUE_VEHICLE_ALLOW = 7,        /*临时通行*/
            PARK_VALUE_VEHICLE_UNALLOW = 8,        /*取消通行*/
            PARK_VALUE_VEHICLE_DELALL = 9,        /*全部删除*/
            PARK_VALUE_VEHICLE_OTHER = 99,       /*其它*/
        };

        /// <summary>
        /// Zero is UNKNOWN, so a default vehicle type reads as unknown rather than as an unnamed
        /// value.
        /// </summary>
        public enum PARK_VALUE_VEHICLE_TYPE
        {
            PARK_VEHICLETYPE_UNKNOWN = 0,        /*未知车型*/
            PARK_VEHICLETYPE_MOTOR = 1,        /*摩托车*/
            PARK_VEHICLETYPE_SMALL = 2,        /*小客车*/
            PARK_VEHICLETYPE_MIDDLE = 3,        /*中客车*/
            PARK_VEHICLETYPE_BIG = 4,        /*大客车*/
        };

        /// <summary>
        /// The message codes are written in hexadecimal and are not in numeric order. Every code is
        /// distinct, so casting a received code yields at most one name, and 0xC738 still fits the
        /// underlying int.
        /// </summary>
        public enum SessionType
        {
            PARK_MSG_ENTER_EXIT = 0x2001,
            PARK_MSG_HAND_CONTROL = 0x2004,
            PARK_GUEST_CHARGE_UP = 0x3007,
            PARK_MSG_EDIT_PLATE = 0x2005,
            PARK_MSG_DEL_PLATE = 0x3491,
            PARK_MSG_EXCEPT_EXIT = 0x2006,
            PARK_MSG_VEHICLE_OPERATE = 0x2008,
            PARK_MSG_HANDTAKE_LOG = 0x3016,
            PARK_MSG_AUTH_CODE = 0x3030,
            PARK_GUEST_INFO_UPLOAD = 0x3490,
            PARK_MSG_KEEP_LIVE = 0x3001,
            PARK_MSG_NATIVE_QRCODE = 0x9C43,
            PARK_MSG_UPLOAD_BRAKE = 0x9C44,
            PARK_MSG_BLACK_UPLOAD = 0x9C46,
            PARK_MSG_LOCK_UNLOCK = 0x3002,
            PARK_MSG_QUERY_REALINFO = 0x3003,
            PARK_GUEST_PLATE_DOWN = 0x3004,
            PARK_GUEST_CHARGE_LEVEL = 0x3008,
            PARK_QUERY_TEMP_CHARGE = 0x3009,
            PARK_MSG_TEMP_CHARGE = 0x3010,
            PARK_MSG_PREPAY_CHARGE = 0x3011,
            PARK_MSG_TEMP_DISCOUNT = 0x3013,
            PARK_MSG_TEMP_DISCOUNT2 = 0xC738,
            PARK_MSG_BOOKING_SEAT = 0x3020,
            PARK_MSG_OPENGATE_OFF = 0x3024,
            PARK_MSG_UNLICENSED_MSG = 0x9C41,
            PARK_MSG_MONTH_MSG = 0x9C40,
            PARK_GUEST_CHARGE_DOWN = 0x3006,
            PARK_MSG_MONTH_OP_MSG = 0x9C42,
            PARK_MSG_QUERYVERSION = 0x302C,
            PARK_MSG_QUERYPARKSINFO = 0x302E,
            PARK_MSG_BOOKING_VISITERINFO = 0x302F,
            PARK_MSG_READ_PHOTO = 0x4001,
            PARK_MSG_OSS_PHOTO = 0x4002,
            PARK_MSG_OSS_LOGUP = 0x4003,
            PARK_MSG_MIDDLE_SETTING = 0x4004,
            PARK_MSG_OSS_IMGUP = 0x4005,
            PARK_MSG_BLACK_CAR = 0x9C45
        };

        public enum TPARK_VALUE_BOOKING_MODE
        {
            PARK_VALUE_BOOKING_SHORTMSG = 1,        /*短信预约*/
            PARK_VALUE_BOOKING_INTERNET = 2,        /*网络预约*/
            PARK_VALUE_BOOKING_MANUAL = 3,        /*手动预约*/
            PARK_VALUE_BOOKING_OTHER = 4,        /*其它预约*/
        };

        public enum TPARK_VALUE_BOOKING_TYPE
        {
            PARK_VALUE_BOOKING_SURE = 1,        /*预约确认*/
            PARK_VALUE_BOOKING_CANCEL = 2,        /*预约取消*/
        };

        /// <summary>
        /// Photo kinds run from 1 to 7 without gaps; 0 is unnamed.
        /// </summary>
        public enum TPARK_VALUE_PHOTO_TYPE
        {
            PARK_PHOTO_TYPE_INPARK = 1,        /*在场照片*/
            PARK_PHOTO_TYPE_ENTER = 2,        /*入场照片*/
            PARK_PHOTO_TYPE_EXIT = 3,        /*出场照片*/
            PARK_PHOTO_TYPE_CERTIFICATE = 4,        /*车辆证件*/
            PARK_PHOTO_TYPE_HAND = 5,        /*操作手动*/
            PARK_PHOTO_TYPE_IDCARD = 6,          /*身份证*/
            PARK_PHOTO_TYPE_PERSON = 7,          /*出场人像*/
        };

        /// <summary>
        /// Operations 1 to 9 are contiguous, while DELLALL, which clears all month-vehicle data,
        /// sits apart at 99, like OTHER in the vehicle-operation enum.
        /// </summary>
        public enum TPARK_VALUE_VEHICLE_OP_OPERATE
        {
            PARK_VALUE_MONTH_XIAOQUAN = 1,        /*月车销权*/
            PARK_VALUE_MONTH_DEL = 2,        /*月车删除*/
            PARK_VALUE_MONTH_HUANCHE = 3,        /*月车同户换车*/
            PARK_VALUE_MONTH_EDITAG = 4,        /*修改月车标签*/
            PARK_VALUE_MONTH_EDITPARKINGNUM = 5,        /*修改月车停车位*/
            PARK_VALUE_MONTH_EDITVIP = 6,        /*修改月车会员号*/
            PARK_VALUE_MONTH_EDITLEVEL = 7,        /*修改月车会员等级*/

            PARK_VALUE_MONTH_EDITDEPART = 8,        /*修改月车部门信息*/
            PARK_VALUE_MONTH_EDITNAME = 9,        /*修改月车名称信息*/
            PARK_VALUE_MONTH_DELLALL = 99,       /*清空月车数据*/
        };
    }
}
