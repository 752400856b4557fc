namespace Park_charge.otherPay.pay.rrybyun
{
    /// <summary>
    /// Every field is a composite format string whose {0} is the per-park segment. Fill it with
    /// string.Format before publishing, or the literal braces become part of the topic. The fields
    /// are static and not readonly, so assigning one changes the topic for every later publish in
    /// the process.
    /// </summary>
    class Topic_rrybYun
    {
        /// <summary>
        /// 上传心跳
        /// </summary>
        public static string heartbeat = "machine/park/{0}/heartbeat";
        /// <summary>
        /// 进场上传
        /// </summary>
        public static string enter = "machine/park/{0}/enter";
        /// <summary>
        /// 入场上传(免费车)
        /// </summary>
        public static string enter_bf = "machine/park/{0}/enter_bf";
        /// <summary>
        /// 入场上传（无牌车）
        /// </summary>
        public static string enter_bf_nonplate = "machine/park/{0}/enter_bf_nonplate";
        /// <summary>
        /// 出场上传（无牌车）
        /// </summary>
        public static string leave_bf_nonplate = "machine/park/{0}/leave_bf_nonplate";

        /// <summary>
        /// 出场上传（免费车）
        /// </summary>
        public static string leave_bf = "machine/park/{0}/leave_bf";
        /// <summary>
        /// 出场上传
        /// </summary>
        public static string leave = "machine/park/{0}/leave";
        /// <summary>
        /// 中心回复云平台下发车辆缴费
        /// </summary>
        public static string send_money = "machine/park/{0}/send_money";
        /// <summary>
        /// 云平台回复车辆在线支付结果
        /// </summary>
        public static string reply_money = "machine/park/{0}/reply_money";
        /// <summary>
        /// 云平台回复在线支付查账结果
        /// </summary>
        public static string reply_account = "machine/park/{0}/reply_account";
        /// <summary>
        /// 月租车支付回复
        /// </summary>
        public static string reply_account_info = "machine/park/{0}/reply_account_info";
        /// <summary>
        /// 中心回复月租车在线支付查账结果
        /// </summary>
        public static string month_car = "machine/park/{0}/month_car";
        /// <summary>
        /// 月租车支付回复
        /// </summary>
        public static string reply_pay_month_car = "machine/park/{0}/reply_pay_month_car";
        /// <summary>
        /// 月租车续费回复
        /// </summary>
        public static string reply_month_charge = "machine/park/{0}/reply_month_charge";
        /// <summary>
        /// 折扣金额等级返回
        /// </summary>
        public static string discount = "machine/park/{0}/discount";


        /// <summary>
        /// The field name and the topic suffix differ. The suffix yb_level_fee is what goes on the
        /// wire, so keep it when renaming the field.
        /// </summary>
        public static string discount2 = "machine/park/{0}/yb_level_fee";
        /// <summary>
        /// 修改车牌返回
        /// </summary>
        public static string update_plate = "machine/park/{0}/update_plate";
        /// <summary>
        /// 锁车解锁车返回
        /// </summary>
        public static string lock_car = "machine/park/{0}/lock_car";
        /// <summary>
        /// 开闸记录上传
        /// </summary>
        public static string manual = "machine/park/{0}/manual";
        /// <summary>
        /// 删除车牌返回
        /// </summary>
        public static string del_plate = "machine/park/{0}/del_plate";
        /// <summary>
        /// 月租车信息
        /// </summary>
        public static string month_info = "machine/park/{0}/month_info";
        /// <summary>
        /// 牌识修改记录
        /// </summary>
        public static string plate_oplog = "machine/park/{0}/plate_oplog";

        /// <summary>
        /// 图片上传(dess)
        /// </summary>
        public static string upload_photo = "machine/park/{0}/upload_photo";
        /// <summary>
        /// 图片上传(oss)
        /// </summary>
        public static string upload_photo_oss = "machine/park/{0}/upload_photo_oss";

        /// <summary>
        /// 支付码出场支付结果上传
        /// </summary>
        public static string payment_code = "machine/park/{0}/payment_code";
        /// <summary>
        /// 无牌车出入口数上传
        /// </summary>
        public static string unlicensed_inout = "machine/park/{0}/unlicensed_inout";
        /// <summary>
        /// 上传月租车信息
        /// </summary>
        public static string upload_month_charge = "machine/park/{0}/upload_month_charge";
        /// <summary>
        /// 上传临时车计费信息
        /// </summary>
        public static string upload_temp_charge = "machine/park/{0}/upload_temp_charge";
        /// <summary>
        /// 上传车道授权信息
        /// </summary>
        public static string upload_authgroup = "machine/park/{0}/upload_authgroup";
        /// <summary>
        /// 上传实时信息
        /// </summary>
        public static string upload_park_realinfo = "machine/park/{0}/upload_park_realinfo";
        /// <summary>
        /// 上传远程控制结果
        /// </summary>
        public static string upload_park_remotebrake = "machine/park/{0}/upload_park_remotebrake";
        /// <summary>
        /// 上传车位预约信息
        /// </summary>
        public static string upload_park_booking = "machine/park/{0}/upload_park_booking";
        /// <summary>
        /// 上传无牌车出入场信息
        /// </summary>
        public static string unlicensed2_inout = "machine/park/{0}/unlicensed2_inout";
        /// <summary>
        /// 月租车操作回复
        /// </summary>
        public static string reply_pay_month_operation = "machine/park/{0}/reply_pay_month_operation";
        /// <summary>
        /// 中间件配置上传
        /// </summary>
        public static string middle_setting = "machine/park/{0}/middle_setting";
        /// <summary>
        /// 中间件版本上传
        /// </summary>
        public static string middle_version = "machine/park/{0}/middle_version";
    }
}
