namespace Park_charge.otherPay.zongyun
{
    /// <summary>
    /// Payment result pushed by the payment service for one order. pay_amount is in fen and
    /// pay_time in seconds.
    /// </summary>
    public class ClassPayResultNotify
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public string service_name { get; set; }

        /// <summary>
        /// 接口调用结果状态标识
        /// </summary>
        public int state { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 停车场方提供的交易订单号
        /// </summary>
        public string client_order_id { get; set; }

        /// <summary>
        /// 支付宗云交易订单号
        /// </summary>
        public string yz_trade_no { get; set; }

        /// <summary>
        /// 支付宗云业务订单号
        /// </summary>
        public string yz_order_no { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public int pay_way { get; set; }

        /// <summary>
        /// 支付场景
        /// </summary>
        public int pay_scene { get; set; }

        public string out_lane_name { get; set; }

        /// <summary>
        /// 支付完成时间(单位是秒)
        /// </summary>
        public long pay_time { get; set; }

        /// <summary>
        /// 支付金额，单位为分
        /// </summary>
        public int pay_amount { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string plate_no { get; set; }

        /// <summary>
        /// 标识支付宝订单是否退款，F表示退款
        /// </summary>
        public string is_refunded { get; set; }
    }
}
