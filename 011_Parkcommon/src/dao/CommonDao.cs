/*
 * Reads and writes rows of the Sys_Park_Common settings table by building SQL text. String values
 * pass through Escape, which doubles single quotes. saveCommon picks insert or update by counting
 * rows with the given id, so the id alone identifies a row.
 */
using Park_common.unit;

namespace Park_common.dao
{
    public class CommonDao
    {
        public static string getCommonValue(string cName, int cType, string cRemark)
        {
            string sql = "select cValue from Sys_Park_Common where cType=" + cType + " and cRemark='" + Escape(cRemark) + "' and cName='" + Escape(cName) + "'";
            return DBHelper.ExecuteValue(sql);
        }

        public static void saveCommon(int id, int cType, string cName, string cValue, string cRemark)
        {
            // A count above zero means the id exists, and the row's name, value and remark are
            // overwritten. cType is written only on insert.
            int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=" + id);
            if (count <= 0)
            {
                string sql = "insert into Sys_Park_Common(id,cType,cName,cValue,cRemark) values(" + id + "," + cType + ",'" + Escape(cName) + "','" + Escape(cValue) + "','" + Escape(cRemark) + "')";
                DBHelper.ExecuteNonQuery(sql);
            }
            else
            {
                string sql = "update Sys_Park_Common set cName='" + Escape(cName) + "',cValue='" + Escape(cValue) + "',cRemark='" + Escape(cRemark) + "' where id=" + id;
                DBHelper.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// Doubling each quote keeps a value such as a'b inside its literal as a''b. A null input
        /// returns null, which string concatenation turns into an empty literal ''.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
