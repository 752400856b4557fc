using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Park_common.logs;

namespace Park_common.unit
{
    /// <summary>
    /// The install-free database (DBHelper.SQLType 2): the SQLite file named by DataSource, beside the
    /// executables. Same results as SqlServerDBHelper: errors are logged and give 0, "" or null.
    /// </summary>
    public class SQLiteHelper
    {
        private static string dataSource = "SQLite_Park_DB.db";

        public static string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public static SQLiteConnection GetConnection()
        {
            string path = Path.IsPathRooted(dataSource) ? dataSource : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataSource);
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + path + ";Version=3;");
            connection.Open();
            return connection;
        }

        private static object Scalar(string safeSql, string method)
        {
            try
            {
                using (SQLiteConnection connection = GetConnection())
                using (SQLiteCommand command = new SQLiteCommand(safeSql, connection))
                {
                    return command.ExecuteScalar();
                }
            }
            catch (Exception e)
            {
                Log.Error(method + "异常，sql：" + safeSql + "  详情：" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Like SqlServerDBHelper: a statement that asks for SCOPE_IDENTITY returns that value (the new id),
        /// any other returns the rows affected.
        /// </summary>
        public static int ExecuteNonQuery(string safeSql)
        {
            try
            {
                using (SQLiteConnection connection = GetConnection())
                using (SQLiteCommand command = new SQLiteCommand(safeSql, connection))
                {
                    if (safeSql.Contains("SCOPE_IDENTITY"))
                    {
                        int value = 0;
                        int.TryParse(Convert.ToString(command.ExecuteScalar()), out value);
                        return value;
                    }
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteNonQuery异常，sql：" + safeSql + "  详情：" + e.Message);
                return 0;
            }
        }

        public static int ExecuteScalar(string safeSql)
        {
            int result = 0;
            int.TryParse(Convert.ToString(Scalar(safeSql, "ExecuteScalar")), out result);
            return result < 0 ? 0 : result;
        }

        public static string ExecuteValue(string safeSql)
        {
            object value = Scalar(safeSql, "ExecuteValue");
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        public static long ExecuteLongValue(string safeSql)
        {
            long result = 0;
            long.TryParse(Convert.ToString(Scalar(safeSql, "ExecuteLongValue")), out result);
            return result;
        }

        public static decimal ExecuteDecimal(string safeSql)
        {
            decimal result = 0;
            decimal.TryParse(Convert.ToString(Scalar(safeSql, "ExecuteDecimal")), out result);
            return result;
        }

        public static DataTable ExecuteDataTable(string safeSql)
        {
            try
            {
                using (SQLiteConnection connection = GetConnection())
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(safeSql, connection))
                {
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    return dt;
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteDataTable异常，sql：" + safeSql + "  详情：" + e.Message);
                return null;
            }
        }
    }
}
