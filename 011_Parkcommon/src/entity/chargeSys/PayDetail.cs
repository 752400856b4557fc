/*
 * Carries one prepayment record for a parked vehicle: entry reference, plate, amount, prepay type
 * and its display text, charge time and name, and local and cloud order details. It is marked
 * serializable and holds no logic.
 */
namespace Park_common.entity.chargeSys
{
    [System.Serializable]
    public class PayDetail
    {
        public int id { set; get; }

        public long InParkID { set; get; }

        public string plateNumber { set; get; }

        public string InParkTime { set; get; }

        public decimal prePayMoney { set; get; }

        /// <summary>
        /// 预缴方式 1 非记录收费-临时 2 记录收费-临时 3-预收费
        /// </summary>
        public int prepayType { set; get; }

        /// <summary>
        /// Text form of prepayType. Nothing here keeps the two in step.
        /// </summary>
        public string prepayTypeStr { set; get; }

        public string ChargeTime { set; get; }

        public string ChargeName { set; get; }

        public string orderNumber { set; get; }

        /// <summary>
        /// 云订单号
        /// </summary>
        public string yunOrderNumber { set; get; }

        /// <summary>
        /// 云缴费渠道
        /// </summary>
        public string yunPayChannel { set; get; }
    }
}
