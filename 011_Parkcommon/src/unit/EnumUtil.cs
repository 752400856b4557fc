namespace Park_common.unit
{
    /// <summary>
    /// 系统枚举
    /// </summary>
    public class EnumUtil
    {
        public enum CloudOrderType
        {
            支付结果通知
        }

        public enum Enum_ControlIOTYPE
        {
            Exit,
            Entrance
        }

        public enum Enum_ControlTYPEINFO
        {
            Out_Capture,
            RemoteOpen,
            JTCYun
        }

        public enum RESULT_CODE
        {
            S_OK
        }

        public enum ResultEnum
        {
            成功
        }

        public enum TCONTROL_TYPE
        {
            TCT_CONTROL
        }

        public enum TIO_TYPE
        {
            IN,
            OUT
        }

        public enum TPARK_AUTH
        {
            临时
        }

        public enum TPARK_AUTH_TYPE
        {
            储值车,
            内部出租车,
            通行车_错峰
        }

        public enum TPARK_AllMsg
        {
            OTHER_PAY,
            CAR_OUT,
            CAR_IN
        }

        public enum TPARK_BREAK_TYPE
        {
            压地感落闸,
            自动落闸,
            TPCET_INVALID,
            IO,
            手动开闸,
            手动关闸,
            常开,
            常关,
            智能主板,
            管理员开闸,
            _远程开闸,
            _远程关闸,
            _远程常开,
            TPARK_YK_BTN,
            异常开闸,
            远程开闸,
            远程关闸,
            关闸,
            外部开闸
        }

        public enum TPARK_CarIOStatus
        {
            CHECKOUT,
            CHECKIN
        }

        public enum TPARK_ControlIO
        {
            IO_OUTPUT
        }

        public enum TPARK_FreeTimeType
        {
            小时,
            天
        }

        public enum TPARK_FreeType
        {
            金额优惠,
            时长优惠,
            充电优惠,
            限时免费,
            打折优惠,
            减免,
            TIMEDISCOUNT,
            MONEYFREEB,
            CUSTOMTIME,
            FREE
        }

        public enum TPARK_INOUT_EVENT
        {
            EVENT_INOUT_CHARGE,
            ManualRefuseInPark,
            禁止通行,
            限制VIP出场,
            健康码禁止通行,
            限制出场,
            拒绝出场,
            手工开闸,
            未停车离场,
            本场免费离场,
            同行车离场,
            本场发行优惠券离场,
            拒绝出场_固定车无效过期,
            拒绝出场_黑禁车,
            限时停车,
            拒绝出场_非本停车场车辆,
            无牌车未触发地感拒绝进出,
            其它规则处理,
            刷卡否,
            否规定健康码进出,
            限制不能入场,
            特殊车入场,
            停放空间不足不能进出,
            空杆放行,
            免费车放行,
            白名单车放行,
            住宿车放行,
            台账允许进场,
            预授权车不能进出,
            黑名单车禁停,
            临停车已预交,
            停车收费,
            刷卡解绑挡车,
            健康码限制,
            车道限制,
            限入场,
            超时确认,
            固定车多次使用出场,
            免费车离开,
            酒店优惠车离开,
            黑名单,
            自动排班,
            时段限制,
            其他限制,
            没触发触发地感,
            TPIE_ERROR,
            TPIE_LeaveAbnormal,
            TPIE_OutPayChargeSuccess,
            未缴费禁止出场,
            无通行权限,
            车辆进场拒绝其他入场,
            车辆出场拒绝其他出场,
            出场拒绝,
            禁止进出,
            卡号车牌校验失败,
            健康码识别失败,
            通道限制确认,
            禁止进场,
            超时出场,
            固定车异常出场,
            手动抬杆,
            服务器赠送车辆,
            无牌车指令放行,
            无牌车指令禁行,
            酒店预约未提交优惠天数,
            不匹配车场,
            网络断开,
            出场时间限制,
            未触发地感
        }

        public enum TPARK_INOUT_WAY
        {
            TPIW_Auto,
            TPIW_NoPlate
        }

        public enum TPARK_INWAY
        {
            本地入场入库
        }

        public enum TPARK_IO
        {
            IO入
        }

        public enum TPARK_IOTYPE
        {
            TPIT_OUT,
            TPIT_IN
        }

        public enum TPARK_IOType
        {
            出口,
            入口,
            TPARK_Out,
            TPARK_In
        }

        public enum TPARK_InDevice
        {
            平台
        }

        public enum TPARK_InRecord_OPTYPE
        {
            掉头车辆删除,
            DEL_RECORD,
            MODIFY_RECORD_PLATENUMBER,
            MODIFY_RECORD_CHARGESTANDARD,
            删除入场记录
        }

        public enum TPARK_InWay
        {
            Plate,
            Temp_Card
        }

        public enum TPARK_MsgType
        {
            预支付
        }

        public enum TPARK_PHONE_PAY_TYPE
        {
            TPP_NewAdd
        }

        public enum TPARK_PLATE_STATE
        {
            未识别到车牌,
            临时时间计费,
            黑名单车辆,
            固定无权限,
            触值允许通行,
            子母车_长时间不来以固定车身份进出,
            欠费,
            VIP固定车,
            固定车已过期需缴费,
            预约车辆,
            子母车_长时间不来以临时身份进出,
            临时车禁止进场,
            禁止进出,
            地面无此车牌不准进入地下车库,
            重复入场,
            权限当前时间段禁止进出,
            单双号车辆禁止进出,
            预约车辆已过有效期,
            优惠券车辆,
            台账车辆,
            计费已过期限制出场,
            计费已过期直接计费,
            军警消武警教学,
            userInfoIdentifyErr,
            inSpecialPlate,
            momentPay,
            QUERY_JUNJING,
            REMARK_FORBID,
            REMARK_FREE,
            notcharge,
            spaceTo1,
            内部,
            过期车,
            未通过不需确认地址库,
            通行车_错峰,
            储值车_不允许压线,
            平台_内部出租车放行,
            临时车_小车位,
            全车位禁止入场,
            PARK_IN_DEPTSPACEFULL,
            PARK_IN_DEPT_SPACE_FULL,
            StoreTimeOut,
            欠费车,
            已交费,
            免费车,
            可出车,
            免费时间内,
            特殊车辆,
            未登记车,
            未识别车,
            优惠车,
            STATIC,
            TEMP,
            CHARGE,
            GENERAL,
            出口无牌车,
            有效固定车,
            优惠券车应离未离,
            本场免费车,
            黑名单,
            禁止离场,
            出入间隔限制不能出场,
            临时车,
            优惠券车,
            租期车应离未离,
            免费停车区域限制,
            被限时出场车,
            临时卡车,
            酒店优惠券车,
            访客车,
            无入场记录车,
            新车未出场车牌,
            台账车,
            同行车离场,
            限时停车,
            不符合入场规则,
            车位已满,
            应离未离发送公众号缴费通知,
            未触发地感拒绝进出,
            固定有效未过期,
            月租车,
            有台账不核验,
            住宿车有优惠,
            预授权,
            出入间隔限制,
            临停车有预交,
            长租临租过期,
            访问车未授权,
            无牌车未触发地感,
            黑名单禁停有效,
            预约车,
            储值车,
            临停车有效固定,
            已入场车,
            临停车不符合规则,
            临停车,
            未授权车,
            访问车有效已授权,
            访问车已过期,
            访问车待出场,
            长租固定车有效免费,
            未入场禁入,
            白名单车,
            HotelCoupon,
            MONTH_THIS,
            HOTEL_VALID,
            TINME_PLATE,
            MONTH_DIFFERENT,
            MONTH_COUNT,
            MONTH_OVER,
            MONTH_EXPIRED,
            NOT_MONTH,
            HOTEL_VALUP,
            VISITOR_PLATE,
            RESERVE_PLATE,
            SHARE_PLATE,
            NOEXIST_PLATE,
            INVALIDPLATE,
            NOT_FEE,
            BLACKLIST,
            SCHEDULING_PLATE,
            TIME_LIMIT_PLATE,
            OTHER_LIMIT_PLATE,
            OTHER_AUTH_CONTROL,
            NOT_INTO_OUT_IMAGE,
            ANTICHECKPLATE,
            TPPS_InPark,
            TPPS_Out,
            TPPS_Month,
            TPPS_NoLicence,
            TPPS_Charge,
            JiaZhangChe,
            Staff,
            授权入场,
            未入场出场,
            套餐车,
            未入场车,
            异地卡临时车,
            占车位,
            环保,
            酒店预约未提交优惠天数,
            其他停车场车辆,
            此时段不允许自动出场,
            超过2次未入场不能出,
            此车场司机禁止进场,
            网络断开,
            手动抬杆,
            无牌车_指令放行,
            无牌车_指令禁行,
            固定已经过期,
            非本园停车场车辆,
            无权限组,
            超时车,
            时间计费,
            时间范围,
            无牌车计费,
            等待特殊车辆,
            超时未出不计费,
            无权限车,
            服务器赠送车辆,
            家长车限时出场,
            STATE_VIDEO
        }

        public enum TPARK_PLATE_TYPE
        {
            小型车
        }

        public enum TPARK_PrePayType
        {
            ETC,
            线上支付,
            无感支付,
            场内预支付,
            钱包,
            扫车牌码,
            扫描码,
            PrepayType_ALLPay,
            付款码枪支付,
            异地支付,
            YUN_PAS_PAY,
            BESTPAY_PAY,
            ALIPAY_PAY,
            WXPAY_PAY,
            CCBPAY,
            eUN_KNOWN,
            eQu_ZhuanChang,
            eCloud,
            CASH,
            WEIXIN,
            CMBC
        }

        public enum TPARK_PushMsgType
        {
            NOTIFY_payOrder
        }

        public enum TPARK_ResultCode
        {
            SUCCESS
        }

        public enum TPARK_WAY
        {
            WAY_Center
        }

        public enum TPARK_YunCommond
        {
            recv_lock_car,
            down_account_info,
            down_month_charge_text,
            down_pay_month_car,
            query_month_charge,
            down_pay_month_apply_text,
            query_pay_money,
            down_pay_money,
            down_discount,
            down_changeCharge,
            upload_park_booking,
            upload_park_remotebrake,
            westTheft_InOutPark,
            down_get_ftp,
            RecordInOut,
            modify_plate_num,
            DeleteCard,
            app_user_account,
            net_recharge
        }

        public enum TParkType
        {
            月租车
        }

        public enum TStatusType
        {
            ETC
        }
    }
}
