/*
 * Stores authorization types as rows of Sys_Park_Common with cType 1 and reads them back through
 * the V_Park_AuthType view. Save takes max+1 numbers under a process-wide lock and writes the new
 * code back into the caller's object. Edit and queryById then find the type by that same number:
 * Edit as cCode in the table, queryById as id in the view. Save and Edit both reset upload_yun and
 * upload_yun2 to 0.
 */
using Park_common.entity.park;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace Park_manage_dao.park
{
    public class AuthTypeDao
    {
        /// <summary>
        /// Static, so this one lock serializes Save across all threads and callers in the process.
        /// </summary>
        private static readonly object SaveLock = new object();

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static ResultVO Save(AuthType plate)
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            if (plate == null)
            {
                result.Message = "参数为空";
                return result;
            }
            lock (SaveLock)
            {
            //组织Id
            int cOrderNumber = DBHelper.ExecuteScalar("select max(cOrder) from V_Park_AuthType") + 1;
            // Each new row gets max+1 for its order, code and row id. With an empty table,
            // ExecuteScalar's result decides the start value. These reads and the insert run under
            // one lock, so saves in this process do not pick the same numbers.
            int cCodeNumber = DBHelper.ExecuteScalar("select max(id) from V_Park_AuthType") + 1;
            // The row id is the max over the whole Sys_Park_Common table, not only cType 1 rows,
            // while the order and code come from the view.
            int id = DBHelper.ExecuteScalar("select max(id) from Sys_Park_Common") + 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Sys_Park_Common(id,cType,cName,cRemark,cOrder,cCode,cCodeType,upload_yun,upload_yun2) values("+ id+ ",1,");
            // cCodeType is written as a bare number, and the text fields are quoted after SafeSql.
            strSql.Append("'" + SafeSql(plate.cName) + "','" + SafeSql(plate.cRemark) + "'," + cOrderNumber + "," + cCodeNumber + ","+plate.cCodeType+",0,0)");
            int code = DBHelper.ExecuteNonQuery(strSql.ToString());
            if (code > 0)
            {
                // The caller gets cCodeNumber, not the row id, because that is the number Edit and
                // queryById look up.
                plate.id = cCodeNumber;
                result.Code = 1;
                result.Message = "数据库操作成功";
            }
            else
            {
                result.Code = 0;
                result.Message = "数据库操作失败";
            }
            }
            return result;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static ResultVO Edit(AuthType plate)
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            if (plate == null)
            {
                result.Message = "参数为空";
                return result;
            }
            StringBuilder strSql = new StringBuilder();
            // Matches on cType 1 and cCode, so plate.id must hold the code Save handed back, not
            // the table's row id.
            strSql.Append("update Sys_Park_Common set cName='" + SafeSql(plate.cName) + "',cRemark='" + SafeSql(plate.cRemark) 
                + "',cCodeType="+plate.cCodeType+ ",upload_yun=0,upload_yun2=0 where cType=1 and cCode=" + plate.id);
            int code = DBHelper.ExecuteNonQuery(strSql.ToString());
           
            if (code > 0)
            {
                result.Code = 1;
                result.Message = "数据库操作成功";
            }
            else
            {
                result.Code = 0;
                result.Message = "数据库操作失败";
            }
            return result;
        }


        /// <summary>
        /// 根据Id查询数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ResultVO queryById(int id)
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            // Ids of zero or less are rejected before any query, with the empty-parameter message.
            if (id<=0)
            {
                result.Message = "参数为空";
                return result;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from  V_Park_AuthType  where id=" + id);
            DataTable dt = DBHelper.ExecuteDataTable(strSql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                AuthType plate = new AuthType();
                plate.cName = dt.Rows[0]["cName"].ToString();
                plate.cRemark = dt.Rows[0]["cRemark"].ToString();
                int cCodeType = 0;
                // A missing or non-numeric cCodeType leaves the value at 0.
                int.TryParse(dt.Rows[0]["cCodeType"].ToString(), out cCodeType);
                plate.cCodeType = cCodeType;
                plate.id = id;
                result.data = plate;
                result.Code = 1;
                result.Message = "数据库操作成功";
            }
            else
            {
                result.Code = 0;
                result.Message = "数据库操作失败";
            }
            return result;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SafeSql(string value)
        {
            // Quotes are doubled as in the other DAOs, and null passes through, which the
            // surrounding concatenation turns into ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
