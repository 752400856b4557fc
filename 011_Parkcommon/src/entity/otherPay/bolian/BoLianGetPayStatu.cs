using System;

namespace Park_common.entity.otherPay.bolian
{
    /// <summary>
    /// 查询缴费状态
    /// </summary>
    public class BoLianGetPayStatu
    {
        /// <summary>
        /// 应缴费金额
        /// </summary>
        public string balance { get; set; }
        /// <summary>
        /// (0为无此车，1为有此车)
        /// </summary>
        public Int32 is_exist { get; set; }
        /// <summary>
        /// 车辆在场状态0离场，1在场，2无入场记录
        /// </summary>
        public Int32 net_status { get; set; }
        /// <summary>
        /// 不同服务商的标记
        /// </summary>
        public string service_name { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string car_number { get; set; }
        /// <summary>
        /// 订单缴费状态
        /// </summary>
        public string order_id { get; set; }
        /// <summary>
        /// 正常返回空串。出错返回原因。
        /// </summary>
        public string errmsg { get; set; }
        /// <summary>
        /// 是否开启缴费主动通知（0为未开启，1为开启）	
        /// </summary>
        public int autopay { get; set; }
    }
}
