/*
 * Decides whether a plate belongs to a current guest by querying three external SQL Server
 * databases in turn: hotel folios, then dining, then tea house. Each query takes only the newest
 * matching row, extends its end date to 23:59:59 and tests whether the current time lies inside
 * the inclusive window. The first match returns true and skips the remaining sources. Query
 * exceptions are swallowed, so an unreachable database counts as no match. The plate is embedded
 * in the SQL text after EscapeSql doubles its quotes.
 */
using Park_common.config;
using Park_common.logs;
using Park_common.unit;
using System;
using System.Data;
using System.Linq;
using System.Text;


namespace Park_charge_dao.plate.定制.查询其他数据库判断车牌有效期
{
    /// <summary>
    /// Checks outside hotel, dining and tea-house databases, each on its own connection setting,
    /// for a current stay matching the plate.
    /// </summary>
    class DingZhi20210817
    {
        /// <summary>
        /// 根据车牌去查询客房有效期，查得有效期，则入场时算免费车
        /// </summary>
        public static bool GetVaildByPlate(string plate)
        {
            // Stays false unless one of the three windows contains the current time.
            bool result = false;

            DataTable dt = null;
            StringBuilder sb = new StringBuilder();
            // Only the row with the latest departure date is considered, so an older folio is
            // ignored whenever a newer one exists.
            sb.Append("select Top 1  B.FirstName as '车牌号' ,a.arrivaldate ,a.departdate ");
            sb.Append("from guestfolios  A  left join guestship  B on a.foliono=B.foliono ");
            sb.Append("where A.FolioStatus in(1,5,10,20,25,30) and  B.FirstName ='" + EscapeSql(plate) + "' order by a.departdate desc");
            // Any exception, such as a connection failure, leaves dt null, and the hotel check is
            // skipped rather than failing the whole lookup.
            try
            {
                dt = SqlServerDBHelper.ExecuteDataTable_Connection(sb.ToString(), ParkConfig.ParkServer_DingZhi_Hotels_Server1);
            }
            catch (Exception ex)
            {

            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // An unparseable date becomes DateTime.MinValue. For the end date, MinValue still
                // becomes 0001-01-01 23:59:59, so the check fails.
                DateTime beginTime, endTime;
                DateTime.TryParse(dt.Rows[0]["arrivaldate"].ToString(), out beginTime);
                DateTime.TryParse(dt.Rows[0]["departdate"].ToString(), out endTime);
                // Extends the end to the last second of the departure day. For example, a
                // departure on 2nd 10:00 stays valid until 2nd 23:59:59.
                DateTime.TryParse(endTime.ToString("yyyy-MM-dd") + " 23:59:59", out endTime);
                Log.Debug("酒店有效期判断  车牌：" + plate + "|开始时间：" + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // Both ends are inclusive. With arrival on the 1st at 14:00 and departure on the
                // 2nd, a check at 2nd 23:59:59 passes and one at 3rd 00:00:00 fails.
                if (DateTime.Now >= beginTime && DateTime.Now <= endTime)
                {
                    result = true;
                    return result;
                }
            }
            //餐饮
            sb.Clear();
            // Dining is queried only when the hotel check found no valid stay. Here the newest row
            // by check-in date is the one used.
            sb.Append("select Top 1 NotesA as '车牌号',checkindate,checkoutdate   from  ");
            sb.Append(" itemLots  where NotesA ='" + EscapeSql(plate) + "'  order by checkindate desc");
            // Cleared so that a failed dining query is not judged on the hotel rows still held in
            // dt.
            dt = null;
            try
            {
                dt = SqlServerDBHelper.ExecuteDataTable_Connection(sb.ToString(), ParkConfig.ParkServer_DingZhi_Hotels_Server2);
            }
            catch (Exception ex)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                DateTime beginTime, endTime;
                DateTime.TryParse(dt.Rows[0]["checkindate"].ToString(), out beginTime);
                DateTime.TryParse(dt.Rows[0]["checkoutdate"].ToString(), out endTime);
                DateTime.TryParse(endTime.ToString("yyyy-MM-dd") + " 23:59:59", out endTime);
                //根据有效期开始时间，结束时间判断能否进场
                Log.Debug("餐饮有效期判断  车牌：" + plate + "|开始时间：" + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                if (DateTime.Now >= beginTime && DateTime.Now <= endTime)
                {
                    result = true;
                    return result;
                }
            }
            //茶楼
            sb.Clear();
            // The tea-house query reads the same columns as dining, but through the third
            // configured connection.
            sb.Append("select Top 1 NotesA as '车牌号',checkindate,checkoutdate   from  ");
            sb.Append(" itemLots   where NotesA ='" + EscapeSql(plate) + "' order by checkindate desc");

            try
            {
                dt = SqlServerDBHelper.ExecuteDataTable_Connection(sb.ToString(), ParkConfig.ParkServer_DingZhi_Hotels_Server3);
            }
            catch (Exception ex)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                DateTime beginTime, endTime;
                DateTime.TryParse(dt.Rows[0]["checkindate"].ToString(), out beginTime);
                DateTime.TryParse(dt.Rows[0]["checkoutdate"].ToString(), out endTime);
                DateTime.TryParse(endTime.ToString("yyyy-MM-dd") + " 23:59:59", out endTime);
                //根据有效期开始时间，结束时间判断能否进场
                Log.Debug("茶楼有效期判断  车牌：" + plate + "|开始时间：" + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                if (DateTime.Now >= beginTime && DateTime.Now <= endTime)
                {
                    result = true;
                    return result;
                }
            }
            // Reached only when none of the three sources gave a window containing the current
            // time.
            return result;

        }

        /// <summary>
        /// Doubles single quotes so the plate stays inside its quoted SQL literal. A null plate
        /// returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
