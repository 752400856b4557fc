namespace Park_charge.otherPay.zongyun
{
    /// <summary>
    /// Prepayment request sent for a car at an exit. Times are in seconds and parking_time is in
    /// minutes, so the two must not be mixed when filling it.
    /// </summary>
    public class ClassPrePayData
    {
        /// <summary>
        /// 服务名PrePay
        /// </summary>
        public string service_name { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string plate_no { get; set; }

        /// <summary>
        /// 入场时间,单位是秒
        /// </summary>
        public long entry_time { get; set; }

        /// <summary>
        /// 出场时间,单位是秒
        /// </summary>
        public long exit_time { get; set; }

        /// <summary>
        /// 停车时长，单位是分钟
        /// </summary>
        public int parking_time { get; set; }

        /// <summary>
        /// 车道收费员工号
        /// </summary>
        public string tollman_id { get; set; }

        /// <summary>
        /// 交易订单号，订单唯一
        /// </summary>
        public string client_order_id { get; set; }

        /// <summary>
        /// 出口唯一标识
        /// </summary>
        public string out_lane_name { get; set; }

        /// <summary>
        /// 应付金额
        /// </summary>
        public int total_amount { get; set; }

        /// <summary>
        /// 用户实际应付金额(剩余金额)
        /// </summary>
        public int pay_amount { get; set; }

        /// <summary>
        /// 停车场（车道方）预缴金额
        /// </summary>
        public int electronic_prepay { get; set; }
    }

    /// <summary>
    /// Reply to a prepayment request. Only state 0 means success; the negative values name the
    /// failing step.
    /// </summary>
    public class ClassPrePayRet
    {

        /// <summary>
        /// 0：成功 -1：接口调用失败 -2：服务名接收不匹配 -3：缺少参数 -4：访问结果集失败
        /// </summary>
        public int state { get; set; }

        public string client_order_id { get; set; }

        /// <summary>
        /// PrePay
        /// </summary>
        public string service_name { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string car_number { get; set; }

        /// <summary>
        /// 0：华南检阅 1：其他
        /// </summary>
        public string net_state { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string remark { get; set; }
    }
}
