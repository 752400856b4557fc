/*
 * Inserts one monthly-fee operation record for a vehicle, takes the creation time from the
 * database clock, and marks the record as not yet uploaded.
 */
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using System.Collections.Generic;
using System.Data.SqlClient;
using static Park_manage_dao.DaoUtil;

namespace Park_manage_dao.plate
{
    /// <summary>
    /// 车辆月租费操作记录 Sys_Park_PlateCharge
    /// </summary>
    public class PlateChargeDao
    {
        /// <summary>
        /// 保存数据，充值时间为数据库当前时间
        /// </summary>
        public static ResultVO Save(PlateCharge charge)
        {
            if (charge == null)
            {
                return Empty(null);
            }
            // Parameter names are the columns InsertSql writes. beginTime and endTime go through
            // Time so blank strings are stored as NULL, and other nulls become NULL through P.
            List<SqlParameter> ps = new List<SqlParameter> { P("@personId", charge.personId), P("@personName", charge.personName), P("@personPhone", charge.personPhone),
                P("@personAddress", charge.personAddress), P("@pParkSpaceCount", charge.pParkSpaceCount), P("@plateParkingSpaceName", charge.plateParkingSpaceName),
                P("@plateNumber", charge.plateNumber), P("@authType", charge.authType), Time("@beginTime", charge.beginTime), Time("@endTime", charge.endTime),
                P("@createName", charge.createName), P("@receiveMoney", charge.receiveMoney), P("@factMoney", charge.factMoney), P("@chargeType", charge.chargeType),
                P("@remark", charge.remark), P("@yunPayChannel", charge.yunPayChannel), P("@yunPayTime", charge.yunPayTime), P("@yunOrderNumber", charge.yunOrderNumber),
                P("@orderNumber", charge.orderNumber), P("@payCount", charge.payCount), P("@payUnit", charge.payUnit), P("@personIdStr", charge.personIdStr),
                P("@plateIdStr", charge.plateIdStr), P("@freeTime", charge.freeTime), P("@balance", charge.balance) };
            // createTime, upload_yun and upload_yun2 are appended as GetDate(),0,0. The result
            // carries the charge and reports success when a row was inserted.
            return Result(DBHelper.ExecuteNonQuery(InsertSql("Sys_Park_PlateCharge", ps, ",createTime,upload_yun,upload_yun2", ",GetDate(),0,0"), ps.ToArray()), charge);
        }
    }
}
