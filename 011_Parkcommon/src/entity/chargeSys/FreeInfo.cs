using System;

namespace Park_common.entity.chargeSys
{
    /// <summary>
    /// Discount record tied to one in-park entry.
    /// </summary>
    [Serializable]
    public class FreeInfo
    {
        /// <summary>
        /// Row id.
        /// </summary>
        public int id {get;set;}

        /// <summary>
        /// The in-park record this discount belongs to.
        /// </summary>
        public long InParkID {get;set;}

        /// <summary>
        /// Plate number.
        /// </summary>
        public string plateNumber
        { get; set; }

        /// <summary>
        /// Entry time, held as a string.
        /// </summary>
        public string InParkTime
        { get;set; }

        /// <summary>
        /// 记录对应操作出场后的预交费
        /// </summary>
        public decimal prePayMoney
        { get; set; }

        /// <summary>
        /// 优惠方式
        /// </summary>
        public int freeType
        { get; set; }

        /// <summary>
        /// 优惠方式Str
        /// </summary>
        public string freeTypeStr
        { get; set; }

        /// <summary>
        /// 优惠时间
        /// </summary>
        public int freeTime
        { get; set; }

        /// <summary>
        /// 优惠折扣
        /// </summary>
        public int freeDiscount
        { get; set; }

        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal freeMoney
        { get; set; }

        /// <summary>
        /// 免减后金额
        /// </summary>
        public decimal freeAMoney
        { get; set; }

        /// <summary>
        /// 完成时间
        /// </summary>
        public string ChargeTime
        { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>
        public string ChargeName
        { get; set; }

        /// <summary>
        /// Order number the discount belongs to.
        /// </summary>
        public string orderNumber
        { get;set;}

        /// <summary>
        /// 免缴时间范围
        /// </summary>
        public int limitTime
        {get;set;}


        /// <summary>
        /// 备注
        /// </summary>
        public string freeRemark
        { get;set;}

        /// <summary>
        /// 免费卷序号
        /// </summary>
        public string freeNum
        { get;set;}

        /// <summary>
        /// 免费卷抬头
        /// </summary>
        public string freeTitle
        { get;set;}

        /// <summary>
        /// 订单状态
        /// </summary>
        public int orderState
        {get;set;}

    }
}
