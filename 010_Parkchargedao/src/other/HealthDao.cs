/*
 * Writes health-check results for a vehicle passage to Sys_Park_InOutRecords_Health. Save reads
 * the device fields from a JSON object, turns the numeric ones into numbers, and inserts a row
 * with the passage details and the database's current time. Update later rewrites the passage
 * fields and state of a row by its id, such as an id returned by Save. GetValue and EscapeSql
 * prepare the values for the hand-built SQL.
 */
using System;
using System.Linq;
using System.Text;
using Park_common.entity.control;
using Newtonsoft.Json.Linq;
using Park_common.logs;
using Park_common.unit;
using Park_common.config;
using Park_common.entity.unit;
using System.Data.SqlClient;

namespace Park_charge_dao.other
{
    public class HealthDao
    {
        /// <summary>
        /// Missing JSON keys become empty strings, and any text that does not parse as a number is
        /// stored as 0.
        /// </summary>
        public static int Save(JObject json, string plateNumber, int ioType, string passControlName, long passControlNum, int state)
        {
            string deviceSN = GetValue(json, "deviceSN");
            string sourceTypeStr = GetValue(json, "sourceType");
            int sourceType;
            int.TryParse(sourceTypeStr, out sourceType);
            string personName = GetValue(json, "personName");
            string temperatureStr = GetValue(json, "temperature");
            decimal temperature;
            decimal.TryParse(temperatureStr, out temperature);
            string idCardNumber = GetValue(json, "idCardNumber");
            string codeTypeStr = GetValue(json, "codeType");
            int codeType;
            int.TryParse(codeTypeStr, out codeType);
            string codeColorStr = GetValue(json, "codeColor");
            int codeColor;
            int.TryParse(codeColorStr, out codeColor);
            string rnaRetStr = GetValue(json, "rnaRet");
            int rnaRet;
            int.TryParse(rnaRetStr, out rnaRet);
            string rnaTime = GetValue(json, "rnaTime");
            // rnaTime is the one field that can be written as SQL NULL, when empty; any other
            // value goes in as a quoted literal.
            if (!string.IsNullOrEmpty(rnaTime))
            {
                rnaTime = "'" + EscapeSql(rnaTime) + "'";
            }
            else
            {
                rnaTime = "NULL";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Sys_Park_InOutRecords_Health(plateNumber,passTime,ioType,passControlName,passControlNum,");
            strSql.Append("sourceType,personName,temperature,idCardNumber,codeType,codeColor,rnaRet,rnaTime,deviceSN,state)");
            strSql.Append(" values('" + EscapeSql(plateNumber) + "',GetDate()," + ioType + ",'" + EscapeSql(passControlName) + "'," + passControlNum + ",");
            // Decimal temperature is written with the invariant culture's separator, so the SQL
            // holds under any culture.
            strSql.Append(sourceType + ",'" + EscapeSql(personName) + "'," + temperature.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'" + EscapeSql(idCardNumber) + "'," + codeType + "," + codeColor + "," + rnaRet + ",");
            strSql.Append(rnaTime + ",'" + EscapeSql(deviceSN) + "'," + state);
            strSql.Append(");select SCOPE_IDENTITY()");
            // The statement ends in SCOPE_IDENTITY, so DBHelper.ExecuteNonQuery returns the new id.
            return DBHelper.ExecuteNonQuery(strSql.ToString());
        }

        public static int Update(long id, string plateNumber, int ioType, string passControlName, long passControlNum, int state)
        {
            StringBuilder strSql = new StringBuilder();
            // passTime is reset to the database time on every update.
            strSql.Append("update Sys_Park_InOutRecords_Health set plateNumber='" + EscapeSql(plateNumber) + "',passTime=GetDate(),ioType=" + ioType + ",");
            strSql.Append("passControlName='" + EscapeSql(passControlName) + "',passControlNum=" + passControlNum + ",state=" + state + " where id=" + id);
            return DBHelper.ExecuteNonQuery(strSql.ToString());
        }

        /// <summary>
        /// Returns the token's text for a key that is present, and an empty string for a missing
        /// one.
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            string val = "";
            if (json.ContainsKey(key))
            {
                val = json.GetValue(key) + "";
            }
            return val;
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the text stays inside one SQL literal; null is returned
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

    }


}
