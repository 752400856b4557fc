/*
 * Lists cars that have stayed too long, using the shared query window. Type 0 selects temporary
 * cars that came in at or before a cutoff time, and type 1 selects fixed cars marked with HealthId
 * 1. Only type 0 needs @overTime.
 */
using Park_common.config;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Park_charge
{
    /// <summary>
    /// 滞留车辆：type 0 停车超过Dingzhi07_TempOverHour小时的临时车(authType 11)，type 1 超时标记(HealthId=1)的固定车(authType 1)
    /// </summary>
    public class Form_OverTimePlateList : Form_QueryList
    {
        private readonly int type;

        public Form_OverTimePlateList(int type)
            : base(type == 0 ? "滞留车辆-临时车" : "滞留车辆-固定车",
                  type == 0 ? "select * from V_Park_InParkRecords where plateNumber like @plateNumber and authType=11 and InParkTime<=@overTime order by InParkTime"
                            : "select * from V_Park_InParkRecords where plateNumber like @plateNumber and authType=1 and HealthId=1 order by InParkTime",
                  inPark.Form_InParkList.Columns)
        {
            this.type = type;
        }

        protected override List<SqlParameter> QueryParameters()
        {
            List<SqlParameter> ps = base.QueryParameters();
            if (type == 0)
            {
                // The cutoff is this many hours converted to minutes before now. For example,
                // Dingzhi07_TempOverHour 24 gives 1440 minutes. The type 1 statement has no
                // @overTime, so that parameter is added only for type 0.
                ps.Add(OverTime(60 * ParkConfig.Dingzhi07_TempOverHour));
            }
            return ps;
        }
    }
}
