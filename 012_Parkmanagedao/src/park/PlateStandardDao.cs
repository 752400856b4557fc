/*
 * Inserts, updates and reads charge-standard rows in Sys_Park_PlateStandard, building each
 * statement as text with SafeSql doubling quotes in string fields. The database assigns the id on
 * insert and Save does not read it back, so Edit and queryById need an id taken from the table.
 * Save and Edit set upload_yun and upload_yun2 to 0, and every method reports through a ResultVO
 * with Code 1 for success and 0 for failure.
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
    public class PlateStandardDao
    {
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static ResultVO Save(PlateStandard plate)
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
            // id is not in the column list, so the database supplies it, and plate.id is left
            // unchanged.
            strSql.Append("insert into Sys_Park_PlateStandard(pName,pMoney,pRemark,unit,upload_yun,upload_yun2) values(");
            // pMoney is written with the invariant culture's decimal format. A comma separator would
            // split the value into two SQL values.
            strSql.Append("'" + SafeSql(plate.pName) + "'," + plate.pMoney.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'" + SafeSql(plate.pRemark) + "','" + SafeSql(plate.unit) + "',0,0)");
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
        /// 更新数据
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static ResultVO Edit(PlateStandard plate)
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
            strSql.Append("update Sys_Park_PlateStandard set upload_yun=0,upload_yun2=0");
            // pMoney is written with the invariant culture here as in Save. The row is chosen by
            // plate.id.
            strSql.Append(",pName='" + SafeSql(plate.pName) + "',pMoney=" + plate.pMoney.ToString(System.Globalization.CultureInfo.InvariantCulture) +",pRemark='" + SafeSql(plate.pRemark)+ "',unit='" + SafeSql(plate.unit) + "' where id=" + plate.id);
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
            // Ids of zero or less are rejected without a query.
            if (id<=0)
            {
                result.Message = "参数为空";
                return result;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from  Sys_Park_PlateStandard  where id=" + id);
            DataTable dt = DBHelper.ExecuteDataTable(strSql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                PlateStandard plate = new PlateStandard();
                plate.pName = dt.Rows[0]["pName"].ToString();
                plate.unit = dt.Rows[0]["unit"].ToString();
                plate.pRemark = dt.Rows[0]["pRemark"].ToString();
                decimal pMoney = 0;
                // The column's ToString and decimal.TryParse both use the current culture, so they
                // agree. A DBNull reads as an empty string and leaves pMoney at 0.
                decimal.TryParse(dt.Rows[0]["pMoney"].ToString(),out pMoney);
                plate.pMoney = pMoney;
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
            // Doubles single quotes (it's becomes it''s), and null comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
