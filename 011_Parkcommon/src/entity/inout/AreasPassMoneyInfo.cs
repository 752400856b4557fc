/*
 * One per-area charging row: area, hours, charge standard and money, plus the AreasPass passage it
 * belongs to.
 */
using System;

namespace Park_common.entity.inout
{
    /// <summary>
    /// 阶梯计算的数组
    /// </summary>
    [Serializable]
    public class AreasPassMoneyInfo
    {
        public int AreaId { get; set; }

        public int parkHours { get; set; }

        public int ChargeStandardId { get; set; }

        public decimal Money { get; set; }

        public AreasPass areasPass { get; set; }
    }
}
