namespace Park_common.entity.plate
{
    /// <summary>
    /// 车辆月租费操作记录
    /// </summary>
    public class PlateCharge
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string personName { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string personPhone { get; set; }
        /// <summary>
        /// 住址
        /// </summary>
        public string personAddress { get; set; }
        /// <summary>
        /// 车位绑定个数
        /// </summary>
        public int pParkSpaceCount { get; set; }
        /// <summary>
        /// 产权车位名称
        /// </summary>
        public string plateParkingSpaceName { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNumber { get; set; }
        /// <summary>
        /// 授权类型 1指定月租车，2固定车，大月卡车，3临时车，4长租车，5绿色通道车，6免费车
        /// </summary>
        public int authType { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string beginTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endTime { get; set; }
        /// <summary>
        /// 充值时间
        /// </summary>
        public string createTime { get; set; }
        /// <summary>
        /// 充值员
        /// </summary>
        public string createName { get; set; }
        /// <summary>
        /// 收款金额
        /// </summary>
        public decimal receiveMoney { get; set; }
        /// <summary>
        /// 实收金额
        /// </summary>
        public decimal factMoney { get; set; }

        /// <summary>
        /// -1月租车操作，1-授权车牌操作记录，2-车位授权操作记录，4-月租车续费记录，5-退款记录，6退卡记录，7换卡记录，8退预收款，9补缴欠款
        /// </summary>
        public int chargeType { get; set; }
        /// <summary>
        /// 车主ID
        /// </summary>
        public long personId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 云平台缴费渠道
        /// </summary>
        public string yunPayChannel { get; set; }
        /// <summary>
        /// 云平台支付时间
        /// </summary>
        public string yunPayTime { get; set; }
        /// <summary>
        /// 云平台订单号
        /// </summary>
        public string yunOrderNumber { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string orderNumber { get; set; }
        /// <summary>
        /// 购买月份
        /// </summary>
        public int payCount { get; set; }
        /// <summary>
        /// 购买单位-1月，2次，3天
        /// </summary>
        public string payUnit { get; set; }
        /// <summary>
        /// 车主ID拼接串
        /// </summary>
        public string personIdStr { get; set; }
        /// <summary>
        /// 车辆ID拼接串
        /// </summary>
        public string plateIdStr { get; set; }
        /// <summary>
        /// 赠送时间--共多少分钟 
        /// </summary>
        public long freeTime { get; set; }
        /// <summary>
        /// 账户变动-暂时无用
        /// </summary>
        public decimal balance { get; set; }
    }
}
