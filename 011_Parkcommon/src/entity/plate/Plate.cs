using System;

namespace Park_common.entity.plate
{
    /// <summary>
    /// 车辆信息
    /// </summary>
    [Serializable]
    public class Plate
    {
        /// <summary>
        /// 车辆主键ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 车辆ID
        /// </summary>
        public long personId { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNumber { get; set; }
        /// <summary>
        /// 车辆id拼接的串-20210408Add
        /// </summary>
        public string plateIdStr { get; set; }
        /// <summary>
        /// 车辆类型-1正常车，2黑名单车辆
        /// </summary>
        public int plateType { get; set; }
        /// <summary>
        /// Plate carries pairs that no setter links: a code and its display text
        /// (plateType/plateTypeStr, authType/authTypeStr, pChargeId/pChargeStr,
        /// plateStandard/plateStandardStr), and a string time with a DateTime copy
        /// (beginTime/beginTimeD, endTime/endTimeD). Changing one side leaves the other stale, so
        /// fill both.
        /// </summary>
        public string plateTypeStr { get; set; }
        /// <summary>
        /// 产权车位名称
        /// </summary>
        public string plateParkingSpaceName { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string beginTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endTime { get; set; }
        /// <summary>
        /// 临时字段- 开始时间
        /// </summary>	 
        public DateTime beginTimeD { get; set; }
        /// <summary>
        /// 临时字段- 结束时间
        /// </summary>
        public DateTime endTimeD { get; set; }
        /// <summary>
        /// 车辆账户余额
        /// </summary>
        public decimal balance { get; set; }
        /// <summary>
        /// 赠送时间a
        /// </summary>
        public long freeTime { get; set; }
        /// <summary>
        /// 授权类型-1指定月租车，2固定车，大月卡车，3临时车，4长租车，5绿色通道车，6免费车
        /// </summary>
        public int authType { get; set; }
        /// <summary>
        /// Display text for authType, set separately; it does not follow changes to authType.
        /// </summary>
        public string authTypeStr { get; set; }
        /// <summary>
        /// A separate int from authType; nothing here derives one from the other.
        /// </summary>
        public int authTypeCode { get; set; }
        /// <summary>
        /// 卡片编号
        /// </summary>
        public string cNumber { get; set; }
        /// <summary>
        /// 临时字段--卡片编号
        /// </summary>
        public string cardNumber { get; set; }
        /// <summary>
        /// 车辆收费类型ID
        /// </summary>
        public int pChargeId { get; set; }
        /// <summary>
        /// 临时字段--车辆收费类型
        /// </summary>
        public string pChargeStr { get; set; }
        /// <summary>
        /// 车辆特殊条件 全部车辆0，定制车牌1，本地车辆2，外地车辆3，政府车4，军车5，警车6，武警7，                    
        /// 消防车8，医院车9，外交车10，新能源车11,7日内离场车辆12，摩托车13，黄白车14
        /// </summary>
        public int plateStandard { get; set; }
        /// <summary>
        /// 临时字段--车辆收费类型
        /// </summary>
        public string plateStandardStr { get; set; }
        /// <summary>
        /// 备注信息
        /// </summary>
        public string pRemark { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string createName { get; set; }
        /// <summary>
        /// 停车时长
        /// </summary>
        public long parkHourMinutes { get; set; }   
        /// <summary>
        /// Text kept beside parkHourMinutes; it is not computed from it, so both must be set
        /// together.
        /// </summary>
        public string parkHourStr { get; set; }   
    }
}
