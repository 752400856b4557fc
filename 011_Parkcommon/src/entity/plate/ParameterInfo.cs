using System;

namespace Park_common.entity.plate
{
    /// <summary>
    /// Every member is a string, a decimal, an int or a long, so the whole object serialises by
    /// value. Numeric members read 0 when never set, so a yunShuLiang, yslNum or yslNumOut of 0
    /// cannot be told apart from a value that was not entered. dataType reads 0 unless assigned,
    /// which the existing summary lists as the default. plateColor is a string here, while
    /// CarPlateInfo keeps plateColor as an int, so moving a value between the two needs a parse or
    /// a format. registeredTime and issueDate are strings with no fixed format, so sorting them as
    /// text only orders correctly if every writer uses the same layout.
    /// </summary>
    [Serializable]
    public class ParameterInfo
    {
        /// <summary>
        /// A long id that reads 0 when unset. Code that tests for a missing in or out record must
        /// treat 0 as "none".
        /// </summary>
        public long inParkId { get; set; }
        public long outParkId { get; set; }
        /// <summary>
        /// 车辆主键ID
        /// </summary>
        public long plateId { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNumber { get; set; }

        /// <summary>
        /// 运输数量
        /// </summary>
        public decimal yunShuLiang { get; set; }

        /// <summary>
        /// 派发单位
        /// </summary>
        public string paiFangDuan { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string engineNum { get; set; }
        /// <summary>
        /// 司机证号
        /// </summary>
        public string driverNum { get; set; }
        /// <summary>
        /// 车架号/车辆识别代号
        /// </summary>
        public string carVinNum { get; set; }
        /// <summary>
        /// 初始登记日期
        /// </summary>
        public string registeredTime { get; set; }

        /// <summary>
        /// 品名,货物品名
        /// </summary>
        public string goodsName { get; set; }
        /// <summary>
        /// 住址(提货人)/法定代表人
        /// </summary>
        public string driverCardImage { get; set; }

        /// <summary>
        /// 托运人(提货人)/法定代表人身份证(提货人)
        /// </summary>
        public string driverCardImage2 { get; set; }
        /// <summary>
        /// 发货人
        /// </summary>
        public string engineImgUrl { get; set; }

        /// <summary>
        /// 燃料种类
        /// </summary>
        public string fuelType { get; set; }
        /// <summary>
        /// 环保编号/环保分类
        /// </summary>
        public string greenNum { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        public string driverCardImage3 { get; set; }

        /// <summary>
        /// 货物名称
        /// </summary>
        public string huowuName { get; set; }
        /// <summary>
        /// 货物编码
        /// </summary>
        public string huowuNum { get; set; }

        /// <summary>
        /// 车牌颜色 -蓝色，1- 黄色，2 -黑色，3 -白色，9- 其他
        /// </summary>
        public string plateColor { get; set; }

        /// <summary>
        /// 实际运输量-磅单上的实际运输量
        /// </summary>
        public decimal yslNum { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 使用性质
        /// </summary>
        public string useCharacter { get; set; }

        /// <summary>
        /// 所有人/托运人
        /// </summary>
        public string ownerName { get; set; }

        /// <summary>
        /// 住址/托运人
        /// </summary>
        public string userAddress { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public string vehicleModel { get; set; }
        /// <summary>
        /// 发证日期
        /// </summary>
        public string issueDate { get; set; }
        /// <summary>
        /// 机动车类型
        /// </summary>
        public string plateType { get; set; }

        /// <summary>
        /// 号牌种类
        /// </summary>
        public string provRegisterCode { get; set; }

        /// <summary>
        /// 车辆类型
        /// </summary>
        public string clzl { get; set; }

        /// <summary>
        /// 收货单位
        /// </summary>
        public string driverCardImage4 { get; set; }

        /// <summary>
        /// 货物名称 ，导出情况
        /// </summary>
        public string huowuNameOut { get; set; }

        /// <summary>
        /// 实际运输量-磅单上的实际运输量，导出情况
        /// </summary>
        public decimal yslNumOut { get; set; }

        /// <summary>
        /// 0-默认，1-可以操作手工开闸，2-可以操作正常开闸，3-可以操作自动开启，4-只可以紧急放行一次
        /// </summary>
        public int dataType { get; set; }
    }
}
