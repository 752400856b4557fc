using System;

namespace Park_common.entity.chargeSys
{
    /// <summary>
    /// Coupon validity window paired with the charge standard it applies to.
    /// </summary>
    [Serializable]
    public class BillInfo
    {
        /// <summary>
        /// 优惠券开始时间
        /// </summary>
        public DateTime billBeginTime;
        /// <summary>
        /// 优惠券结束时间
        /// </summary>
        public DateTime billEndTime;
        /// <summary>
        /// 收费规则ID
        /// </summary>
        public int ChargeStandardId;
    }
}
