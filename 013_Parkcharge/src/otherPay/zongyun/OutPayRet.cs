/*
 * Carries the outcome of a payment call as plain settable properties: a numeric state, client
 * order id, service name, pay way and scene (both held as strings), plate number, network state
 * and a remark.
 */
namespace Park_charge.otherPay.zongyun
{
    public class OutPayRet
    {
        public int state { get; set; }
        public string client_order_id { get; set; }

        /// <summary>
        ///服务名PayQuery
        /// </summary>
        public string service_name { get; set; }

        public string pay_way { get; set; }

        /// <summary>
        /// 支付场景
        /// </summary>
        public string pay_scene { get; set; }
        public string plate_no { get; set; }
        public string net_state { get; set; }
        public string remark { get; set; }
    }
}
