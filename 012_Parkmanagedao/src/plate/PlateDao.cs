/*
 * Writes vehicle rows: insert with the new id read back, update by id, deletion of vehicles or of
 * people with their vehicles and group links, and removal of authorization. Save and Update share
 * Values, so both write the same columns. Insert, Update and CancelAuth set both upload flags to
 * 0.
 */
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static Park_manage_dao.DaoUtil;

namespace Park_manage_dao.plate
{
    /// <summary>
    /// 车辆信息 Sys_Park_Plate
    /// </summary>
    public class PlateDao
    {
        /// <summary>
        /// 写入的列（参数名即列名）
        /// </summary>
        private static List<SqlParameter> Values(Plate plate)
        {
            // Each parameter name without @ is the column it fills, so adding a column here
            // changes both the insert and the update.
            return new List<SqlParameter> { P("@personId", plate.personId), P("@plateNumber", plate.plateNumber), P("@plateIdStr", plate.plateIdStr),
                P("@plateType", plate.plateType), P("@plateParkingSpaceName", plate.plateParkingSpaceName), Time("@beginTime", plate.beginTime),
                Time("@endTime", plate.endTime), P("@balance", plate.balance), P("@freeTime", plate.freeTime), P("@authType", plate.authType),
                P("@cNumber", plate.cNumber), P("@cardNumber", plate.cardNumber), P("@pChargeId", plate.pChargeId), P("@plateStandard", plate.plateStandard),
                P("@pRemark", plate.pRemark), P("@createName", plate.createName), P("@parkHourMinutes", plate.parkHourMinutes) };
        }

        /// <summary>
        /// 保存数据，data是带新id的车辆（失败时也带着车辆，调用方先读data再看Code）
        /// </summary>
        public static ResultVO Save(Plate plate)
        {
            if (plate == null)
            {
                // With a null plate the data is null as well.
                return Empty(plate);
            }
            List<SqlParameter> ps = Values(plate);
            // The batch ends with SCOPE_IDENTITY(), so one command both inserts the row and
            // returns the id created in that scope.
            string sql = InsertSql("Sys_Park_Plate", ps, ",createTime,upload_yun,upload_yun2", ",GetDate(),0,0") + ";select SCOPE_IDENTITY() as id";
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, sql, ps.ToArray());
            long id = 0;
            if (dt != null && dt.Rows.Count > 0)
            {
                // An unreadable or NULL id stays 0.
                long.TryParse(dt.Rows[0][0].ToString(), out id);
            }
            if (id > 0)
            {
                plate.id = id;
            }
            // The id doubles as the count for Result, so any positive id means success. plate.id
            // is overwritten only when an id was read.
            return Result((int)id, plate);
        }

        /// <summary>
        /// 更新数据，并重置云端上传状态
        /// </summary>
        public static ResultVO Update(Plate plate)
        {
            if (plate == null || plate.id <= 0)
            {
                return Empty(plate);
            }
            List<SqlParameter> ps = Values(plate);
            // The set list is built before @id is added, so id appears only in the where clause.
            string sql = "update Sys_Park_Plate set upload_yun=0,upload_yun2=0," + SetSql(ps) + " where id=@id";
            ps.Add(P("@id", plate.id));
            return Result(DBHelper.ExecuteNonQuery(sql, ps.ToArray()), plate);
        }

        /// <summary>
        /// 删除车辆（delType=1，ids是车辆id串）或删除人员及其车辆、权限组（其他，ids是人员id串）
        /// </summary>
        public static ResultVO DeletePlateOrPerson(string ids, int delType)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            // Example: "4,9" gives (@id0,@id1). If no id is numeric, the result is Empty and
            // nothing is deleted.
            string inIds = In(ids, ps);
            if (inIds == null)
            {
                return Empty(null);
            }
            if (delType == 1)
            {
                // Here the ids are plate ids, and the list goes to a single command, so no copy is
                // needed.
                return Result(DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate where id in " + inIds, ps.ToArray()), null);
            }
            // Each statement gets its own copy of the id parameters, because one parameter cannot
            // be shared between commands. Plates are deleted first, then group links, then the
            // people.
            int code = DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate where personId in " + inIds, Copy(ps));
            DBHelper.ExecuteNonQuery("delete from Sys_Park_PersonAndAuthGroup where personId in " + inIds, Copy(ps));
            code += DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id in " + inIds, Copy(ps));
            // The code adds up plates and people deleted, not group links. Example: one person
            // with two plates gives 3, and a person with no plates still gives 1.
            return Result(code, null);
        }

        /// <summary>
        /// 消权：车辆保留，授权类型和有效期清空
        /// </summary>
        public static ResultVO CancelAuth(long plateId)
        {
            // The row is kept; the result is success only when a row with that id exists.
            return Result(DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,authType=0,beginTime=NULL,endTime=NULL where id=@id", P("@id", plateId)), null);
        }
    }
}
