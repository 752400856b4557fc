/*
 * Serializable records for per-area charging: AreasPass holds one passage with in/out times,
 * controller names and area ids, while AreasPassSum keeps only the times, one area id and a charge
 * id.
 */
using System;

namespace Park_common.entity.inout
{
    /// <summary>
    /// 阶梯见表ID集合
    /// </summary>
    [Serializable]
    public class AreasPassSum
    {
        public DateTime inTime { get; set; }

        public DateTime outTime { get; set; }

        public int areaId { get; set; }

        public int chargeId { get; set; }
    }
    /// <summary>
    /// 阶梯
    /// </summary>
    [Serializable]
    public class AreasPass 
    {
        public DateTime inTime { get; set; }

        public string inControlName { get; set; }

        public DateTime outTime { get; set; }

        public string outControlName { get; set; }


        /// <summary>
        /// Entry-side area id; pairs with out_cParkAreaId below.
        /// </summary>
        public int in_cParkAreaId { get; set; }
        /// <summary>
        /// 车场ID
        /// </summary>
        public int out_cParkAreaId { get; set; }
    }
}
