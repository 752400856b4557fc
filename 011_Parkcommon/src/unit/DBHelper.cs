/*
 * Sends each database call to one of two backends chosen by the static SQLType field: 1 goes to
 * SqlServerDBHelper, 2 goes to SQLiteHelper, and any other value returns a default (0, an empty
 * string or null) without running anything. SQLType is read on every call, so it must be set
 * before the first one. For SQLite, most single-string query methods first translate SQL Server
 * syntax: a "TOP n " with n of 1, 5 or 10 is removed and " LIMIT 0,n" is appended, and GetDate()
 * becomes datetime('now','localtime'). Write methods and parameterized calls pass their SQL
 * through untouched, so that SQL must already suit the chosen backend.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;
using Park_common.logs;

namespace Park_common.unit
{
    public class DBHelper
    {
        public static string connectionString = "";
        /// <summary>
        /// 1:SQL server  2:SQL lite
        /// </summary>
        public static int SQLType;

        /// <summary>
        /// Passes the SQL unchanged to the chosen backend; no TOP or GetDate() translation happens
        /// here even on SQLite, so statements sent with SQLType 2 must already use SQLite syntax.
        /// </summary>
        public static int ExecuteNonQuery(string safeSql)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteNonQuery(safeSql);
            }
            else if (SQLType == 2)
            {
                return SQLiteHelper.ExecuteNonQuery(safeSql);
            }
            // Reached only when SQLType is neither 1 nor 2, so 0 here means no backend was called,
            // not that no rows changed.
            return 0;
        }
        /// <summary>
        /// Only the SQL Server path exists: with SQLType 2 nothing runs and 0 is returned, so
        /// SQLite callers need the single-argument overload. The timeout is in seconds and goes to
        /// SqlCommand.CommandTimeout.
        /// </summary>
        public static int ExecuteNonQuery(string safeSql, int CommandTimeout)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteNonQuery(safeSql, CommandTimeout);
            }
            return 0;
        }
        /// <summary>
        /// On SQL Server the statement joins the caller's open connection and transaction, and the
        /// caller commits, rolls back and closes them. On SQLite both arguments are ignored and the
        /// statement runs on its own, not as part of the caller's transaction.
        /// </summary>
        public static int ExecuteNonQuery(string safeSql, SqlConnection connection, SqlTransaction trans)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteNonQuery(safeSql, connection, trans);
            }
            else if (SQLType == 2)
            {
                return SQLiteHelper.ExecuteNonQuery(safeSql);
            }
            return 0;
        }

        /// <summary>
        /// The SqlParameter array is handed to either backend as is; no SQL translation happens on
        /// this path.
        /// </summary>
        public static int ExecuteNonQuery(string sql, params SqlParameter[] values)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteNonQuery(sql, values);
            }
            else if (SQLType == 2)
            {
                return SQLiteHelper.ExecuteNonQuery(sql, values);
            }
            return 0;
        }
        /// <summary>
        /// On SQLite the SQL is translated first. On SQL Server a result below 0 is clamped to 0 by
        /// SqlServerDBHelper.ExecuteScalar.
        /// </summary>
        public static int ExecuteScalar(string safeSql)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteScalar(safeSql);
            }else if (SQLType == 2)
            {
                // Translation example: "SELECT TOP 1 a FROM t ORDER BY a" becomes "SELECT a FROM t
                // ORDER BY a LIMIT 0,1". The trailing space in the match keeps "TOP 1 " from
                // matching inside "TOP 10 ", whose next character is 0. Only the spellings TOP and
                // Top are recognised, and the LIMIT is always appended to the end of the whole
                // statement.
                string topcount = "1";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                 // Tested against the string left by the TOP 1 step; counts other than 1, 5 and 10
                 // pass through untranslated.
                 topcount = "5";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                 // Because "TOP 1 " is matched with its trailing space, "SELECT TOP 10 a FROM t"
                 // reaches this step intact and becomes "SELECT a FROM t LIMIT 0,10".
                 topcount = "10";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                // The match is case-sensitive, so only the exact spelling GetDate() becomes
                // SQLite's local current time; getdate() stays as written.
                if (safeSql.Contains("GetDate()"))
                {
                    safeSql = safeSql.Replace("GetDate()", "datetime('now','localtime')");
                }
                return SQLiteHelper.ExecuteScalar(safeSql);
            }
            return 0;
        }

        /// <summary>
        /// Returns the first value of the result as text, or "" when SQLType is unrecognised. The
        /// SQLite path applies the same translation as ExecuteScalar(string).
        /// </summary>
        public static string ExecuteValue(string safeSql)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteValue(safeSql);
            }
            else if (SQLType == 2)
            {
                string topcount = "1";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "5";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "10";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                if (safeSql.Contains("GetDate()"))
                {
                    safeSql = safeSql.Replace("GetDate()", "datetime('now','localtime')");
                }
                return SQLiteHelper.ExecuteValue(safeSql);
            }
            return "";
        }
        /// <summary>
        /// Calls the same SqlServerDBHelper.ExecuteValue as ExecuteValue, so on SQL Server the
        /// timeout is 30 seconds, not the 3 seconds of SqlServerDBHelper.ExecuteValueBy5. The
        /// SQLite path matches ExecuteValue.
        /// </summary>
        public static string ExecuteValueBy5(string safeSql)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteValue(safeSql);
            }
            else if (SQLType == 2)
            {
                string topcount = "1";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "5";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "10";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                if (safeSql.Contains("GetDate()"))
                {
                    safeSql = safeSql.Replace("GetDate()", "datetime('now','localtime')");
                }
                return SQLiteHelper.ExecuteValue(safeSql);
            }
            return "";
        }

        /// <summary>
        /// Long-valued variant with the same SQLite translation. 0 is returned when SQLType is
        /// unrecognised, which is the same value a failed SQL Server query yields.
        /// </summary>
        public static long ExecuteLongValue(string safeSql)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteLongValue(safeSql);
            }
            else if (SQLType == 2)
            {
                string topcount = "1";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "5";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "10";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                if (safeSql.Contains("GetDate()"))
                {
                    safeSql = safeSql.Replace("GetDate()", "datetime('now','localtime')");
                }
                return SQLiteHelper.ExecuteLongValue(safeSql);
            }
            return 0;
        }
        /// <summary>
        /// Decimal-valued variant with the same SQLite translation. As with the long variant, 0
        /// covers an unrouted SQLType as well as a SQL Server failure or an empty result.
        /// </summary>
        public static decimal ExecuteDecimal(string safeSql)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteDecimal(safeSql);
            }
            else if (SQLType == 2)
            {
                string topcount = "1";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "5";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "10";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                if (safeSql.Contains("GetDate()"))
                {
                    safeSql = safeSql.Replace("GetDate()", "datetime('now','localtime')");
                }
                return SQLiteHelper.ExecuteDecimal(safeSql);
            }
            return 0;
        }

        /// <summary>
        /// Parameterized count. The SQL is not translated, and on SQL Server a negative result is
        /// returned as is, unlike ExecuteScalar(string).
        /// </summary>
        public static int ExecuteScalar(string sql, params SqlParameter[] values)
        {
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteScalar(sql, values);
            }
            else if (SQLType == 2)
            {
                return SQLiteHelper.ExecuteScalar(sql, values);
            }
            return 0;
        }

        /// <summary>
        /// Command type and parameters pass through untouched to either backend; null is returned
        /// when SQLType is unrecognised.
        /// </summary>
        public static DataTable ExecuteDataTable(CommandType type, string safeSql, params SqlParameter[] values)
        {
            DataTable dt = null;
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteDataTable(type, safeSql, values);
            }
            else if (SQLType == 2)
            {
                return SQLiteHelper.ExecuteDataTable(type, safeSql, values);
            }
            return dt;
        }

        /// <summary>
        /// Returns the whole result set as a table. The SQLite path uses the same TOP and GetDate()
        /// translation, and SQL Server errors come back as null.
        /// </summary>
        public static DataTable ExecuteDataTable(string safeSql)
        {
            DataTable dt = null;
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteDataTable(safeSql);
            }
            else if (SQLType == 2)
            {
                string topcount = "1";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "5";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                topcount = "10";
                if (safeSql.Contains("TOP " + topcount + " ") || safeSql.Contains("Top " + topcount + " "))
                {
                    safeSql = safeSql.Replace("TOP " + topcount + " ", "");
                    safeSql = safeSql.Replace("Top " + topcount + " ", "");
                    safeSql = safeSql + " LIMIT 0," + topcount;
                }
                if (safeSql.Contains("GetDate()"))
                {
                    safeSql = safeSql.Replace("GetDate()", "datetime('now','localtime')");
                }
                return SQLiteHelper.ExecuteDataTable(safeSql);
            }
            return dt;
        }


        /// <summary>
        /// DBName is used only by SQL Server, which switches the connection to that database before
        /// querying. On SQLite DBName is dropped and, unlike ExecuteDataTable(string), no TOP or
        /// GetDate() translation is applied.
        /// </summary>
        public static DataTable ExecuteDataTable(string safeSql,string DBName)
        {
            DataTable dt = null;
            if (SQLType == 1)
            {
                return SqlServerDBHelper.ExecuteDataTable(safeSql, DBName);
            }
            else if (SQLType == 2)
            {
                return SQLiteHelper.ExecuteDataTable(safeSql);
            }
            return dt;
        }
    }
}
