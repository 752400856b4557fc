/*
 * Lists in-park vehicles that match the plate filter and whose entry time is at or before
 * @overTime, oldest first, reusing the in-park columns.
 */
using Park_common.config;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Park_charge.inPark
{
    /// <summary>
    /// 超时车辆：场内停车超过ParkServer_DingZhi_JieKou49_parkMins分钟的车辆
    /// </summary>
    public class Form_InParkList49 : Park_charge.Form_QueryList
    {
        public Form_InParkList49()
            : base("超时车辆", "select * from V_Park_InParkRecords where plateNumber like @plateNumber and InParkTime<=@overTime order by InParkTime", Form_InParkList.Columns)
        {
        }

        protected override List<SqlParameter> QueryParameters()
        {
            List<SqlParameter> ps = base.QueryParameters();
            // The base parameters are kept, and @overTime is added from the configured
            // ParkServer_DingZhi_JieKou49_parkMins minutes.
            ps.Add(OverTime(ParkConfig.ParkServer_DingZhi_JieKou49_parkMins));
            return ps;
        }
    }
}
