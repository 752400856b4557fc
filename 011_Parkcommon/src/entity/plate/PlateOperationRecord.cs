namespace Park_common.entity.plate
{
    /// <summary>
    /// 车辆操作记录
    /// </summary>
    public class PlateOperationRecord
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string personName { get; set; }
        /// <summary>
        /// 车主联系方式
        /// </summary>
        public string personPhone { get; set; }
        /// <summary>
        /// 车主地址
        /// </summary>
        public string personAddress { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNumber { get; set; }
        /// <summary>
        /// 操作类型-1月租车操作，1-授权车牌操作记录，2-车位授权操作记录，4-月租车续费记录，5-退款记录，6退卡记录，7换卡记录，8退预收款，9补缴欠款
        /// </summary>
        public int OpType { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string OpName { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OpTime { get; set; }
        /// <summary>
        /// 操作内容
        /// </summary>
        public string OpContent { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string beginTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endTime { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string pSex { get; set; }
        /// <summary>
        /// 车主部门
        /// </summary>
        public int departId { get; set; }
        /// <summary>
        /// 车位绑定数量
        /// </summary>
        public int pParkSpaceCount { get; set; }
        /// <summary>
        /// 车主编号
        /// </summary>
        public string pNumber { get; set; }
        /// <summary>
        /// 车辆类型-1正常车，2黑名单车辆
        /// </summary>
        public int plateType { get; set; }
        /// <summary>
        /// 产权车位名称
        /// </summary>
        public string plateParkingSpaceName { get; set; }
        /// <summary>
        /// 车主授权类型 1指定月租车，2固定车，大月卡车，3临时车，4长租车，5绿色通道车，6免费车
        /// </summary>
        public int authType { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string cNumber { get; set; }
        /// <summary>
        /// 收费标准ID
        /// </summary>
        public int pChargeId { get; set; }
        /// <summary>
        /// 车辆特殊条件 全部车辆0，定制车牌1，本地车辆2，外地车辆3，政府车4，军车5，警车6，武警7，
        ///消防车8，医院车9，外交车10，新能源车11,7日内离场车辆12，摩托车13，黄白车14
        /// </summary>
        public int plateStandard { get; set; }
        /// <summary>
        /// 车辆余额
        /// </summary>
        public decimal balance { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string pRemark { get; set; }
        /// <summary>
        /// 卡片编号-绑定的车辆卡片编号
        /// </summary>
        public string cardNumber { get; set; }
        /// <summary>
        /// 组名-停车场绑定摄像头通道
        /// </summary>
        public string groupName { get; set; }
        /// <summary>
        /// 车辆id
        /// </summary>
        public long plateId { get; set; }
        /// <summary>
        /// 车主信息主键-新增车主记录操作时使用
        /// </summary>
        public long personId { get; set; }
        /// <summary>
        /// 车主ID拼接串
        /// </summary>
        public string personIdStr { get; set; }
        /// <summary>
        /// 车辆ID拼接串
        /// </summary>
        public string plateIdStr { get; set; }
    }
}
