/*
 * Runs single SQL Server commands on short-lived connections: most methods open a new connection
 * from the static connectionString, run one command and close it in a finally block. The
 * exceptions are the overload that uses the caller's connection and transaction, ExecuteReader,
 * whose reader closes the connection when it is closed, and ExecuteDataTable_Connection, which
 * opens from a given connection string. Write methods that open their own connection wrap the
 * command in a local transaction, committed on success and rolled back on error. Errors are logged
 * through Log.Error, mostly with the SQL text, and turned into a default return of 0, "" or null;
 * the caller-transaction overload rethrows instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Park_common.logs;
using System.Drawing;
using System.Windows.Forms;

namespace Park_common.unit
{
    public class SqlServerDBHelper
    {
        /// <summary>
        /// Read by getSqlConnection() each time a connection is opened, so a change applies to the
        /// next call, not to connections already open.
        /// </summary>
        public static string connectionString = "";
        /// <summary>
        /// Creates and opens a new SqlConnection on every call, and the caller closes it. A new
        /// connection starts Closed, so the first block opens it; once it is Open, the state checks
        /// after it do nothing. If construction or Open throws, the error is logged and the method
        /// still returns, giving null or an unopened connection. The caller's next step then fails
        /// inside its own catch.
        /// </summary>
        public static SqlConnection getSqlConnection()
        {
            SqlConnection connection = null;
            try { 
                connection = new SqlConnection(connectionString);
                if (connection.State == System.Data.ConnectionState.Closed)
                {
                    connection.Close();
                    connection.Open();
                }                              
                if (connection == null)
                {
                    connection.Open();
                }
                else if (connection.State == System.Data.ConnectionState.Closed)
                {
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Broken)
                {
                    connection.Close();
                    connection.Open();
                }
            }
            catch (Exception e)
            {
                Log.Error("getSqlConnection异常：" + e.Message);
            }
            return connection;
        }
         /// <summary>
         /// Same steps as getSqlConnection(), but with the caller's connection string; in this
         /// class only ExecuteDataTable_Connection uses it.
         /// </summary>
         public static SqlConnection getSqlConnection(string url)
        {
            SqlConnection connection = null;
            try
            {
                connection = new SqlConnection(url);
                if (connection.State == System.Data.ConnectionState.Closed)
                {
                    connection.Close();
                    connection.Open();
                }
                if (connection == null)
                {
                    connection.Open();
                }
                else if (connection.State == System.Data.ConnectionState.Closed)
                {
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Broken)
                {
                    connection.Close();
                    connection.Open();
                }
            }
            catch (Exception e)
            {
                Log.Error("getSqlConnection异常：" + e.Message);
            }
            return connection;
        }

        /// <summary>
        /// Accepts null and non-open connections and logs close errors rather than throwing them,
        /// so any finally block can call it. Only Close is called, which returns a pooled
        /// connection to the pool.
        /// </summary>
        public static void CloseSqlConnection(SqlConnection connection)
        {
            try
            {             
                if (connection != null)
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("CloseSqlConnection异常：" + e.Message);
            }
        }


        /// <summary>
        /// Binds bytes as SqlDbType.Image to the one parameter named by Parameter, which must match
        /// the placeholder in safeSql, and runs the statement in its own transaction. Returns rows
        /// affected, or 0 after rollback and logging on any error.
        /// </summary>
        public static int ExecuteImage(string safeSql, string Parameter, byte[] bytes)
        {
            SqlConnection connection = getSqlConnection();
            SqlTransaction trans = null;
            int result = 0;
            try
            {
                // If getSqlConnection failed, BeginTransaction throws before trans is assigned;
                // the ?. in the catch then skips Rollback, and only the log entry remains.
                trans = connection.BeginTransaction();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.Transaction = trans;
                    command.CommandTimeout = 30;
                    command.Parameters.Add(Parameter, SqlDbType.Image);
                    command.Parameters[Parameter].Value = bytes;
                    result = command.ExecuteNonQuery();
                    trans.Commit();
                }
            }
            catch (Exception e)
            {
                trans?.Rollback();
                Log.Error("ExecuteImage异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Runs one statement in its own transaction and returns rows affected, or 0 on error after
        /// rollback.
        /// </summary>
        public static int ExecuteNonQuery(string safeSql)
        {
            SqlConnection connection = getSqlConnection();
            SqlTransaction trans = null;
            int result = 0;
            try
            {
                trans = connection.BeginTransaction();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.Transaction = trans;
                    command.CommandTimeout = 30;
                    // If the text contains SCOPE_IDENTITY, the first value of the result is
                    // returned instead of the row count, so "INSERT ...; SELECT SCOPE_IDENTITY()"
                    // yields the new key, say 42, rather than 1. A value that does not parse as
                    // int gives 0, and a null result throws into the catch, which rolls back and
                    // returns 0.
                    if (safeSql.Contains("SCOPE_IDENTITY"))
                    {
                        int value = 0;
                        int.TryParse(command.ExecuteScalar().ToString(), out value);
                        result = value;
                    }
                    else
                    {
                        result = command.ExecuteNonQuery();
                    }
                    // Commit happens only after the value is read; any exception before this
                    // leaves the transaction for the catch to roll back.
                    trans.Commit();
                }
            }
            catch (Exception e)
            {
                trans?.Rollback();
                Log.Error("ExecuteNonQuery异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Same as ExecuteNonQuery(string), but the timeout in seconds comes from the caller; 0
        /// makes SqlCommand wait without limit.
        /// </summary>
        public static int ExecuteNonQuery(string safeSql, int CommandTimeout)
        {
            SqlConnection connection = getSqlConnection();
            SqlTransaction trans = null;
            int result = 0;
            try
            {
                trans = connection.BeginTransaction();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.Transaction = trans;
                    command.CommandTimeout = CommandTimeout;
                    if (safeSql.Contains("SCOPE_IDENTITY"))
                    {
                        int value = 0;
                        int.TryParse(command.ExecuteScalar().ToString(), out value);
                        result = value;
                    }
                    else
                    {
                        result = command.ExecuteNonQuery();
                    }
                    trans.Commit();
                }
            }
            catch (Exception e)
            {
                trans?.Rollback();
                Log.Error("ExecuteNonQuery异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Borrows the caller's open connection and transaction: the caller opens, commits or rolls
        /// back, and closes them, and nothing is closed here. No SCOPE_IDENTITY handling is done on
        /// this path.
        /// </summary>
        public static int ExecuteNonQuery(string safeSql, SqlConnection connection,SqlTransaction trans)
        {
            int result = 0;
            try
            {
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.Transaction = trans;
                    command.CommandTimeout = 30;
                    result = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {               
                Log.Error("ExecuteNonQuery异常，sql：" + safeSql + "  详情：" + e.Message);
                // Rethrown after logging so the caller can roll back the whole unit of work; the
                // other write methods swallow errors instead.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns the first value of the result, for statements that end by selecting a key.
        /// Convert.ToInt32 gives 0 for null but throws for DBNull or a value beyond int range, and
        /// those throws roll the statement back and return 0.
        /// </summary>
        public static int ExecuteNonQueryReturnKey(string safeSql)
        {
            SqlConnection connection = getSqlConnection();
            SqlTransaction trans = null;
            int result = 0;
            try
            {
                trans = connection.BeginTransaction();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.Transaction = trans;
                    command.CommandTimeout = 30;
                    result = Convert.ToInt32(command.ExecuteScalar());
                    trans.Commit();
                }
            }
            catch (Exception e)
            {
                trans?.Rollback();
                Log.Error("ExecuteNonQueryReturnKey异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Parameterized form of ExecuteNonQueryReturnKey, with the same conversion and rollback
        /// rules.
        /// </summary>
        public static int ExecuteNonQueryReturnKey(string sql, params SqlParameter[] values)
        {
            SqlConnection connection = getSqlConnection();
            SqlTransaction trans = null;
            int result = 0;
            try
            {
                trans = connection.BeginTransaction();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.Transaction = trans;
                    command.Parameters.AddRange(values);
                    command.CommandTimeout = 30;
                    result = Convert.ToInt32(command.ExecuteScalar());
                    trans.Commit();
                }
            }
            catch (Exception e)
            {
                trans?.Rollback();
                Log.Error("ExecuteNonQueryReturnKey异常，sql：" + sql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Parameterized write in its own transaction. AddRange attaches the SqlParameter objects
        /// to this command, and a parameter already held by another command's collection throws, so
        /// each call needs fresh parameter objects.
        /// </summary>
        public static int ExecuteNonQuery(string sql, params SqlParameter[] values)
        {
            SqlConnection connection = getSqlConnection();
            SqlTransaction trans = null;
            int result = 0;
            try
            {
                trans = connection.BeginTransaction();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.Transaction = trans;
                    command.Parameters.AddRange(values);
                    command.CommandTimeout = 30;
                    result = command.ExecuteNonQuery();
                    trans.Commit();
                }
            }
            catch (Exception e)
            {
                trans?.Rollback();
                Log.Error("ExecuteNonQuery异常，sql：" + sql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }

        /// <summary>
        /// Reads the first value as text and parses it as int, with a 10-second timeout and no
        /// transaction. A null result keeps "0", DBNull becomes "" and parses to 0, and text such
        /// as "12.5" fails int parsing and also gives 0.
        /// </summary>
        public static int ExecuteScalar(string safeSql)
        {
            SqlConnection connection = null;
            int result = 0;
            try
            {
                connection = getSqlConnection();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {                    
                    command.CommandTimeout = 10;
                    string value = "0";
                    if (command.ExecuteScalar() != null)
                    {
                        value = Convert.ToString(command.ExecuteScalar());
                    }
                    int outValue = 0;
                    int.TryParse(value, out outValue);
                    result = outValue;
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteScalar异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            // Negative results are clamped, so -3 comes back as 0; a 0 return therefore covers
            // empty results, failures, non-integers and negatives alike.
            if (result < 0)
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Same reading and parsing as ExecuteScalar(string), but with a 30-second timeout and no
        /// clamping, so -3 comes back as -3.
        /// </summary>
        public static int ExecuteScalar2(string safeSql)
        {
            SqlConnection connection = null;
            int result = 0;
            try
            {
                connection = getSqlConnection();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.CommandTimeout = 30;
                    string value = "0";
                    if (command.ExecuteScalar() != null)
                    {
                        value = Convert.ToString(command.ExecuteScalar());
                    }
                    int outValue = 0;
                    int.TryParse(value, out outValue);
                    result = outValue;
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteScalar异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Returns the first value as text via Convert.ToString. The result is "" for no row, for
        /// DBNull (which Convert.ToString turns into ""), and for any error.
        /// </summary>
        public static string ExecuteValue(string safeSql)
        {
            SqlConnection connection = null;
            string value = "";
            try
            {
                connection = getSqlConnection();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.CommandTimeout = 30;                  
                    if (command.ExecuteScalar() != null)
                    {
                        value = Convert.ToString(command.ExecuteScalar());
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteValue异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return value;
        }
        /// <summary>
        /// Same as ExecuteValue except for a 3-second timeout; a slower query times out, is logged,
        /// and yields "".
        /// </summary>
        public static string ExecuteValueBy5(string safeSql)
        {
            SqlConnection connection = null;
            string value = "";
            try
            {
                connection = getSqlConnection();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.CommandTimeout = 3;
                    if (command.ExecuteScalar() != null)
                    {
                        value = Convert.ToString(command.ExecuteScalar());
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteValue异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return value;
        }
        /// <summary>
        /// Parses the text form with long.TryParse, so a decimal value of 7.0, formatted as "7.0",
        /// gives 0 rather than 7; DBNull also gives 0.
        /// </summary>
        public static long ExecuteLongValue(string safeSql)
        {
            SqlConnection connection = null;
            long result = 0;
            try
            {
                connection = getSqlConnection();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.CommandTimeout = 30;
                    if (command.ExecuteScalar() != null)
                    {
                        long value = 0;
                        long.TryParse(Convert.ToString(command.ExecuteScalar()), out value);
                        result = value;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteLongValue异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Formats with Convert.ToString and parses with decimal.TryParse, both under the current
        /// culture, so the decimal separator round-trips; DBNull and failures give 0.
        /// </summary>
        public static decimal ExecuteDecimal(string safeSql)
        {
            SqlConnection connection = null;
            decimal result = 0;
            try
            {
                connection = getSqlConnection();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    command.CommandTimeout = 30;
                    if (command.ExecuteScalar() != null)
                    {
                        decimal value = 0;
                        decimal.TryParse(Convert.ToString(command.ExecuteScalar()), out value);
                        result = value;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteDecimal异常，sql：" + safeSql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Unlike ExecuteScalar(string), this converts with Convert.ToInt32. A decimal 2.5 rounds
        /// to even and gives 2, DBNull or non-numeric text throws and returns 0 via the catch, and
        /// negative values are kept.
        /// </summary>
        public static int ExecuteScalar(string sql, params SqlParameter[] values)
        {
            SqlConnection connection = null;
            int result = 0;
            try
            {
                connection = getSqlConnection();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {                   
                    command.CommandTimeout = 30;
                    command.Parameters.AddRange(values);
                    if(command.ExecuteScalar() != null)
                    {
                        result = Convert.ToInt32(command.ExecuteScalar());
                    }
                    else
                    {
                        result = 0;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteScalar异常，sql：" + sql + "  详情：" + e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Fills a DataSet and keeps only its first table, so further result sets from a batch or
        /// procedure are dropped. A statement with no result set makes Tables[0] throw, and null is
        /// returned.
        /// </summary>
        public static DataTable ExecuteDataTable(CommandType type, string safeSql, params SqlParameter[] values)
        {
            SqlConnection connection = null;
            DataTable result = null;
            try
            {
                connection = getSqlConnection();
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    DataSet myds = new DataSet();
                    command.CommandType = type;
                    command.Parameters.AddRange(values);
                    command.CommandTimeout = 30;
                    SqlDataAdapter sda = new SqlDataAdapter(command);
                    sda.Fill(myds);
                    result = myds.Tables[0];
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteDataTable异常："+e.Message);
            }
            finally
            {
                CloseSqlConnection(connection);
            }
            return result;
        }

        /// <summary>
        /// Returns the first result table, or null after logging the error together with the SQL;
        /// the finally closes the connection either way.
        /// </summary>
        public static DataTable ExecuteDataTable(string safeSql)
        {
            SqlConnection connection = getSqlConnection();
            DataTable dt = null;
            using (SqlCommand command = new SqlCommand(safeSql, connection))
            {
                DataSet ds = new DataSet();                
                command.CommandTimeout = 30;
                SqlDataAdapter sda = new SqlDataAdapter(command);
                try
                {
                    sda.Fill(ds);
                    dt = ds.Tables[0];
                }
                catch (Exception e)
                {
                    Log.Error("ExecuteDataTable异常："+e.Message+"|sql="+safeSql);
                }
                finally
                {
                    CloseSqlConnection(connection);
                }
                return dt;
            }
        }
        public static DataTable ExecuteDataTable(string safeSql,string DBName)
        {
            try
            {
                SqlConnection connection = getSqlConnection();

                // Switches the already-open connection to DBName. On failure the connection is
                // closed here, and the rethrown error reaches the outer catch, which logs it and
                // returns null.
                try { connection.ChangeDatabase(DBName); }
                catch { CloseSqlConnection(connection); throw; }
                DataTable dt = null;
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    DataSet ds = new DataSet();
                    command.CommandTimeout = 30;
                    SqlDataAdapter sda = new SqlDataAdapter(command);
                    try
                    {
                        sda.Fill(ds);
                        dt = ds.Tables[0];
                    }
                    catch (Exception e)
                    {
                        Log.Error("ExecuteDataTable异常：" + e.Message + "|sql=" + safeSql);
                    }
                    finally
                    {
                        CloseSqlConnection(connection);
                    }
                    return dt;
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteDataTable异常：" + e.Message + "|sql=" + safeSql);
            }
            return null;
               
           
        }
        /// <summary>
        /// Like ExecuteDataTable(string), but opens the connection from the url argument as a full
        /// connection string and uses a 10-second timeout.
        /// </summary>
        public static DataTable ExecuteDataTable_Connection(string safeSql, string url)
        {
            try
            {
                SqlConnection connection = getSqlConnection(url);
                DataTable dt = null;
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    DataSet ds = new DataSet();
                    command.CommandTimeout = 10;
                    SqlDataAdapter sda = new SqlDataAdapter(command);
                    try
                    {
                        sda.Fill(ds);
                        dt = ds.Tables[0];
                    }
                    catch (Exception e)
                    {
                        Log.Error("ExecuteDataTable异常：" + e.Message + "|sql=" + safeSql);
                    }
                    finally
                    {
                        CloseSqlConnection(connection);
                    }
                    return dt;
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteDataTable异常：" + e.Message + "|sql=" + safeSql);
            }
            return null;


        }
        /// <summary>
        /// Returns an open reader that owns the connection through CommandBehavior.CloseConnection:
        /// closing or disposing the reader closes the connection, so the caller must do one or the
        /// other. On error the connection is closed and null is returned, so callers must check for
        /// null.
        /// </summary>
        public static SqlDataReader ExecuteReader(string sql, params SqlParameter[] ps)
        {
            SqlConnection connection = null;
            try
            {
                connection = getSqlConnection();
                SqlCommand command = new SqlCommand(sql, connection);
                command.CommandTimeout = 30;
                command.Parameters.AddRange(ps);

                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                Log.Error("ExecuteReader异常：" + e.Message + "|sql=" + sql);
                CloseSqlConnection(connection);
                return null;
            }
         
        }

      
    }
}
