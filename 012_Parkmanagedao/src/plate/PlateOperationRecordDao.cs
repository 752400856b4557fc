/*
 * Inserts one vehicle operation record holding a snapshot of person, vehicle and authorization
 * fields, plus the operation type, operator and content.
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
    /// 车辆操作记录 Sys_Park_PlateOperationRecords（V_Park_PlateOperation读取）
    /// </summary>
    public class PlateOperationRecordDao
    {
        /// <summary>
        /// 保存数据，操作时间为数据库当前时间
        /// </summary>
        public static ResultVO Save(PlateOperationRecord record)
        {
            if (record == null)
            {
                return Empty(null);
            }
            // Parameter names give the columns. Blank beginTime and endTime strings become NULL
            // through Time, and other nulls become NULL through P.
            List<SqlParameter> ps = new List<SqlParameter> { P("@personId", record.personId), P("@personName", record.personName), P("@personPhone", record.personPhone),
                P("@personAddress", record.personAddress), P("@pSex", record.pSex), P("@departId", record.departId), P("@pParkSpaceCount", record.pParkSpaceCount),
                P("@pNumber", record.pNumber), P("@plateId", record.plateId), P("@plateNumber", record.plateNumber), P("@plateType", record.plateType),
                P("@plateParkingSpaceName", record.plateParkingSpaceName), P("@authType", record.authType), Time("@beginTime", record.beginTime), Time("@endTime", record.endTime),
                P("@cNumber", record.cNumber), P("@cardNumber", record.cardNumber), P("@pChargeId", record.pChargeId), P("@plateStandard", record.plateStandard),
                P("@balance", record.balance), P("@pRemark", record.pRemark), P("@groupName", record.groupName), P("@OpType", record.OpType), P("@OpName", record.OpName),
                P("@OpContent", record.OpContent), P("@personIdStr", record.personIdStr), P("@plateIdStr", record.plateIdStr) };
            // OpTime comes from the database clock via GetDate(), and both upload flags start at
            // 0. The result has no data and succeeds when a row was inserted.
            return Result(DBHelper.ExecuteNonQuery(InsertSql("Sys_Park_PlateOperationRecords", ps, ",OpTime,upload_yun,upload_yun2", ",GetDate(),0,0"), ps.ToArray()), null);
        }
    }
}
