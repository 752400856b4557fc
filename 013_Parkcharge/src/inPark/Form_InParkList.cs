/*
 * Lists the vehicles currently in the car park that match the plate filter, newest entry first,
 * with columns shared with the overdue list.
 */
namespace Park_charge.inPark
{
    /// <summary>
    /// 场内车辆
    /// </summary>
    public class Form_InParkList : Park_charge.Form_QueryList
    {
        /// <summary>
        /// 场内车辆的列，超时车辆与滞留车辆同用
        /// </summary>
        internal static readonly string[] Columns = { "plateNumber|车牌号码", "plateColor|车牌颜色", "authTypeStr|车辆类型", "InParkTime|入场时间", "InParkControlName|入场通道", "InParkUserName|值班人员", "InParkRemark|备注" };

        public Form_InParkList()
            : base("场内车辆", "select * from V_Park_InParkRecords where plateNumber like @plateNumber order by InParkTime desc", Columns)
        {
        }
    }
}
