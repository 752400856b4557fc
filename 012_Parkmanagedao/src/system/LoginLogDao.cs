/*
 * Inserts one row into the login log, with the time taken from the database clock.
 */
using Park_common.entity.system;
using Park_common.entity.unit;
using Park_common.unit;
using System.Collections.Generic;
using System.Data.SqlClient;
using static Park_manage_dao.DaoUtil;

namespace Park_manage_dao.system
{
    /// <summary>
    /// 登录日志 Sys_Park_LoginLog
    /// </summary>
    public class LoginLogDao
    {
        /// <summary>
        /// 保存登录、退出、重启、交接班记录，时间为数据库当前时间
        /// </summary>
        public static ResultVO Save(LoginLog log)
        {
            if (log == null)
            {
                return Empty(null);
            }
            // Five fields come from the caller, and null values are stored as NULL.
            List<SqlParameter> ps = new List<SqlParameter> { P("@userName", log.userName), P("@loginType", log.loginType), P("@loginComputer", log.loginComputer),
                P("@loginSystem", log.loginSystem), P("@content", log.content) };
            // loginTime is appended as GetDate(). The result carries the log and is a success when
            // the insert affects a row.
            return Result(DBHelper.ExecuteNonQuery(InsertSql("Sys_Park_LoginLog", ps, ",loginTime", ",GetDate()"), ps.ToArray()), log);
        }
    }
}
