/*
 * Holds the reply of a payment result check: service name, numeric state, remark, and both order
 * identifiers.
 */
namespace Park_charge.otherPay.zongyun
{
    public class ClassPayResultChk
    {
        public string service_name { get; set; }

        public int state { get; set; }

        public string remark { get; set; }

        public string yz_order_no { get; set; }

        public string client_order_id { get; set; }
    }
}
