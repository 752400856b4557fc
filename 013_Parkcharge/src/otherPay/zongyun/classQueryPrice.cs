namespace Park_charge.otherPay.zongyun
{
    /// <summary>
    /// Price query from the payment service for a car at an exit, identified by plate and
    /// optionally by order id.
    /// </summary>
    public class ClassQueryPrice
    {
        /// <summary>
        /// 服务名QueryPrice
        /// </summary>
        public string service_name { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string plate_no { get; set; }

        /// <summary>
        /// 停车场ID
        /// </summary>
        public string parking_id { get; set; }

        /// <summary>
        /// 支付场景
        /// </summary>
        public int pay_scene { get; set; }

        /// <summary>
        /// 出口唯一标识
        /// </summary>
        public string out_lane_name { get; set; }

        /// <summary>
        /// 查询ID
        /// </summary>
        public string query_id { get; set; }

        /// <summary>
        /// 交易订单号
        /// </summary>
        public string client_order_id { get; set; }

    }

    /// <summary>
    /// Price answer for one car. Amounts are in fen, entry and query times are in seconds, and
    /// parking and discount times are in minutes.
    /// </summary>
    public class QueryPriceRet
    {
        /// <summary>
        /// 服务名QueryPrice
        /// </summary>
        public string service_name { get; set; }

        /// <summary>
        /// 0表示接口调用成功  1表示检索缴费失败
        /// </summary>
        public int state { get; set; }

        /// <summary>
        /// 入场时间 单位是秒
        /// </summary>
        public long entry_time { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string plate_no { get; set; }

        /// <summary>
        /// 所需缴费金额，单位是分:total_amount
        /// </summary>
        public int total_amount { get; set; }

        /// <summary>
        /// 用户实际应付金额(剩余金额):pay_amount
        /// </summary>
        public int pay_amount { get; set; }

        /// <summary>
        /// 停车场（车道方）预缴金额
        /// </summary>
        public int electronic_prepay { get; set; }

        /// <summary>
        /// 减免金额
        /// </summary>
        public int discount_amount { get; set; }

        /// <summary>
        /// 免费出场结束时间，单位是秒
        /// </summary>
        public long free_exit_time { get; set; }

        /// <summary>
        /// 当前检索时间
        /// </summary>
        public long query_time { get; set; }

        /// <summary>
        /// 停车时长，单位是分钟
        /// </summary>
        public int parking_time { get; set; }

        /// <summary>
        /// 减免时长，单位是分钟
        /// </summary>
        public int discount_time { get; set; }

        /// <summary>
        /// 停车场ID
        /// </summary>
        public string parking_id { get; set; }

        /// <summary>
        /// 交易订单号
        /// </summary>
        public string client_order_id { get; set; }

        /// <summary>
        /// 查询ID
        /// </summary>
        public string query_id { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        public string remark { get; set; }
    }
}
