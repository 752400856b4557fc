/*
 * Runs the program's T-SQL against a local SQLite file. Each public call opens a new connection
 * through GetConnection, which registers the T-SQL-style scalar functions on it. CreateCommand
 * passes the text through Translate and copies the SqlParameter names and values onto an
 * SQLiteCommand. Results are turned into the caller's type, and an exception is logged and becomes
 * 0, "" or null instead of being thrown. Stored-procedure calls are looked up by name in
 * procedures and run as plain statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Park_common.logs;

namespace Park_common.unit
{
    /// <summary>
    /// The install-free database (DBHelper.SQLType 2): the SQLite file named by DataSource, beside the
    /// executables. Same results as SqlServerDBHelper: errors are logged and give 0, "" or null.
    /// The code's SQL is T-SQL; what SQLite lacks of it is supplied here, so the statements run as
    /// written: functions bound on each connection (GETDATE, DATEDIFF, DATEADD, CONVERT, CHARINDEX,
    /// SUBSTRING) and a small rewrite of the text outside its string literals (TOP n, ISNULL,
    /// SCOPE_IDENTITY, the bare date part / type argument, + joining strings, GETDATE()-n days, HAVING
    /// without GROUP BY).
    /// Dates are kept as text 'yyyy-MM-dd HH:mm:ss', so they compare as the code expects.
    /// </summary>
    public class SQLiteHelper
    {
        /// <summary>
        /// GetConnection resolves a relative name against the application base directory; a rooted
        /// path is used as it stands. The setter changes the file for every later connection.
        /// </summary>
        private static string dataSource = "SQLite_Park_DB.db";

        /// <summary>
        /// GETDATE, DATEADD, CONVERT and the connection's DateTimeFormatString all use this form,
        /// so dates written by either side sort and compare correctly as text.
        /// </summary>
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// The stored procedures the code calls, as SQLite statements with the same parameters and rows.
        /// </summary>
        private static readonly Dictionary<string, string> procedures = new Dictionary<string, string>
        {
            // 所有下级部门（不含自身）
            { "GetChildsDepartById", "with recursive d(id) as (select id from Sys_Park_Depart where dParentId=@id union all select s.id from Sys_Park_Depart s inner join d on s.dParentId=d.id) select id from d" }
        };

        public static string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public static SQLiteConnection GetConnection()
        {
            string path = Path.IsPathRooted(dataSource) ? dataSource : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataSource);
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + path + ";Version=3;DateTimeFormatString=" + DateFormat + ";");
            connection.Open();
            // GETDATE takes .NET local time each time it is called, not the time the statement
            // started.
            Bind(connection, "GETDATE", 0, a => DateTime.Now.ToString(DateFormat));
            // The date part arrives as a string because Translate quotes the bare part, e.g.
            // DATEDIFF(day, a, b) becomes DATEDIFF('day', a, b).
            Bind(connection, "DATEDIFF", 3, a => DateDiff(Convert.ToString(a[0]), ToDate(a[1]), ToDate(a[2])));
            Bind(connection, "DATEADD", 3, a => DateAdd(Convert.ToString(a[0]), a[1], ToDate(a[2])));
            // 按参数个数注册：SQLite.Interop 自带的 charindex(a,b) 区分大小写，会优先于可变参数的函数
            for (int n = 2; n <= 3; n++)
            {
                // With no style argument the style is -1, which matches no case in ConvertTo, so
                // the value's text is kept.
                Bind(connection, "CONVERT", n, a => ConvertTo(Convert.ToString(a[0]), a[1], a.Length > 2 ? Convert.ToInt32(a[2]) : -1));
                // With no start argument the search starts at position 1, as in T-SQL.
                Bind(connection, "CHARINDEX", n, a => CharIndex(a[0], a[1], a.Length > 2 ? Convert.ToInt32(a[2]) : 1));
            }
            Bind(connection, "SUBSTRING", 3, a => SubString(a[0], Convert.ToInt32(a[1]), Convert.ToInt32(a[2])));
            return connection;
        }

        private static SQLiteCommand CreateCommand(string safeSql, SQLiteConnection connection, SqlParameter[] values)
        {
            // Every statement, procedure bodies included, passes through Translate before it runs.
            SQLiteCommand command = new SQLiteCommand(Translate(safeSql), connection);
            if (values != null)
            {
                foreach (SqlParameter p in values)
                {
                    // A null parameter value is sent as DBNull. The names, '@' prefix included,
                    // are used as given.
                    command.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
                }
            }
            return command;
        }

        private static object Scalar(string safeSql, string method, SqlParameter[] values = null)
        {
            try
            {
                using (SQLiteConnection connection = GetConnection())
                using (SQLiteCommand command = CreateCommand(safeSql, connection, values))
                {
                    return command.ExecuteScalar();
                }
            }
            catch (Exception e)
            {
                // The error is logged together with the untranslated SQL and then swallowed; null
                // here becomes 0 or "" in the public wrappers.
                Log.Error(method + "异常，sql：" + safeSql + "  详情：" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Like SqlServerDBHelper: a statement that asks for SCOPE_IDENTITY returns that value (the new id),
        /// any other returns the rows affected.
        /// </summary>
        public static int ExecuteNonQuery(string safeSql, params SqlParameter[] values)
        {
            try
            {
                using (SQLiteConnection connection = GetConnection())
                using (SQLiteCommand command = CreateCommand(safeSql, connection, values))
                {
                    // The untranslated text is checked. Translate turns SCOPE_IDENTITY() into
                    // last_insert_rowid(), and the scalar result is parsed as the new id.
                    if (safeSql.Contains("SCOPE_IDENTITY"))
                    {
                        int value = 0;
                        // A null or non-integer result leaves value at 0.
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

        public static int ExecuteScalar(string safeSql, params SqlParameter[] values)
        {
            int result = 0;
            int.TryParse(Convert.ToString(Scalar(safeSql, "ExecuteScalar", values)), out result);
            // A failed parse or a negative value gives 0; non-integer text such as "3.5" also
            // fails int.TryParse and gives 0.
            return result < 0 ? 0 : result;
        }

        public static string ExecuteValue(string safeSql)
        {
            object value = Scalar(safeSql, "ExecuteValue");
            // Both a failed query and a NULL result read as "".
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        public static long ExecuteLongValue(string safeSql)
        {
            long result = 0;
            // A NULL result, an error or non-integer text all give 0.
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
            return ExecuteDataTable(CommandType.Text, safeSql);
        }

        /// <summary>
        /// A stored procedure is answered by its statement in procedures. Columns without a declared
        /// type (expressions) take each row's own value, as SQLite gives it; the integer ids are Int32.
        /// </summary>
        public static DataTable ExecuteDataTable(CommandType type, string safeSql, params SqlParameter[] values)
        {
            try
            {
                using (SQLiteConnection connection = GetConnection())
                using (SQLiteCommand command = CreateCommand(type == CommandType.StoredProcedure ? procedures[safeSql] : safeSql, connection, values))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    DataTable dt = new DataTable();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        // Repeated column names get "1" appended until unique: a second "id"
                        // becomes "id1" and a third becomes "id11".
                        while (dt.Columns.Contains(name))
                        {
                            name += "1";
                        }
                        string declared = reader.GetDataTypeName(i);
                        // the ids (integer primary key) come back as Int32, as SQL Server's int columns give them
                        dt.Columns.Add(name, string.IsNullOrEmpty(declared) ? typeof(object) : "integer".Equals(declared, StringComparison.OrdinalIgnoreCase) ? typeof(int) : reader.GetFieldType(i));
                    }
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        // GetValues fills the array in column order, with DBNull for SQL NULLs.
                        reader.GetValues(row);
                        dt.Rows.Add(row);
                    }
                    return dt;
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteDataTable异常，sql：" + safeSql + "  详情：" + e.Message);
                // Callers get null on any error, not an empty table.
                return null;
            }
        }

        /// <summary>
        /// Rewrites the T-SQL that no SQLite function can stand for. String literals are left as they are.
        /// </summary>
        public static string Translate(string sql)
        {
            // GETDATE()-3：三天前
            sql = Regex.Replace(sql, @"(GETDATE\(\)|datetime\('now','localtime'\))\s*-\s*(\d+)", "datetime($1,'-$2 day')", RegexOptions.IgnoreCase);
            // Splitting on a capturing group keeps each string literal in the array at the odd
            // indexes, with code at the even ones; '' inside a literal is an escaped quote. For
            // example "select 'a''b' + x" splits into "select ", "'a''b'" and " + x".
            string[] parts = Regex.Split(sql, @"('(?:[^']|'')*')");
            // Only the first TOP found in the code parts is taken; it is removed there and its
            // number is appended as a LIMIT at the end of the whole statement.
            string top = null;
            for (int i = 0; i < parts.Length; i += 2)
            {
                string code = parts[i];
                // The pattern needs whitespace after the number, so "TOP 10 *" matches and "TOP
                // 10" at the very end does not.
                Match m = Regex.Match(code, @"\bTOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
                if (top == null && m.Success)
                {
                    top = m.Groups[1].Value;
                    code = code.Remove(m.Index, m.Length);
                }
                code = Regex.Replace(code, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
                // HAVING 无 GROUP BY：整个结果为一组
                if (!Regex.IsMatch(sql, @"\bGROUP\s+BY\b", RegexOptions.IgnoreCase))
                {
                    code = Regex.Replace(code, @"\bHAVING\b", "GROUP BY null HAVING", RegexOptions.IgnoreCase);
                }
                code = Regex.Replace(code, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
                code = Regex.Replace(code, @"\b(DATEDIFF|DATEADD)\s*\(\s*(\w+)\s*,", "$1('$2',", RegexOptions.IgnoreCase);
                // Wraps the type in quotes so the bound CONVERT gets it as text:
                // CONVERT(varchar(10), x, 120) becomes CONVERT('varchar(10)', x, 120).
                code = Regex.Replace(code, @"\bCONVERT\s*\(\s*(\w+\s*(\(\s*\d+\s*(,\s*\d+\s*)?\))?)\s*,", "CONVERT('$1',", RegexOptions.IgnoreCase);
                // '+' beside a string literal joins strings
                if (i > 0)
                {
                    // A '+' only changes when it touches a literal. For example "select 'No.' +
                    // code" gives " || code" in the part after the literal, while a + between two
                    // columns stays numeric.
                    code = Regex.Replace(code, @"^\s*\+", " ||");
                }
                if (i < parts.Length - 1)
                {
                    code = Regex.Replace(code, @"\+\s*$", "|| ");
                }
                parts[i] = code;
            }
            sql = string.Concat(parts);
            if (top != null)
            {
                // Trailing spaces, semicolons and line breaks are trimmed so the LIMIT joins the
                // statement: "select TOP 10 * from t;" becomes "select * from t LIMIT 10".
                sql = sql.TrimEnd(' ', ';', '\r', '\n', '\t') + " LIMIT " + top;
            }
            return sql;
        }

        private static void Bind(SQLiteConnection connection, string name, int argCount, Func<object[], object> body)
        {
            // The binding belongs to this connection only, which is why GetConnection binds again
            // on every new connection.
            connection.BindFunction(new SQLiteFunctionAttribute(name, argCount, FunctionType.Scalar), new ScalarFunction(body));
        }

        private class ScalarFunction : SQLiteFunction
        {
            private readonly Func<object[], object> body;

            public ScalarFunction(Func<object[], object> body)
            {
                this.body = body;
            }

            public override object Invoke(object[] args)
            {
                return body(args);
            }
        }

        private static DateTime? ToDate(object value)
        {
            DateTime date;
            // Only strings can be dates, tried in the invariant culture first and then the current
            // one; numbers or unparseable text give null.
            if (value is string && (DateTime.TryParse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) || DateTime.TryParse((string)value, out date)))
            {
                return date;
            }
            return null;
        }

        /// <summary>
        /// Like T-SQL: the number of part boundaries crossed from begin to end.
        /// </summary>
        private static object DateDiff(string part, DateTime? begin, DateTime? end)
        {
            // A missing or unparseable date gives SQL NULL, as T-SQL does for NULL arguments.
            if (begin == null || end == null)
            {
                return null;
            }
            switch (part.ToLower())
            {
                case "year": case "yy": case "yyyy":
                    // Only the year numbers are compared, so the last day of one year to the first
                    // day of the next gives 1.
                    return (long)(end.Value.Year - begin.Value.Year);
                case "month": case "mm": case "m":
                    return (long)((end.Value.Year - begin.Value.Year) * 12 + end.Value.Month - begin.Value.Month);
            }
            long unit = TicksOf(part);
            // Flooring each tick count to the unit counts the boundaries crossed: 23:59 to 00:01
            // the next day is 1 day. An unknown part throws from TicksOf.
            return end.Value.Ticks / unit - begin.Value.Ticks / unit;
        }

        private static object DateAdd(string part, object number, DateTime? date)
        {
            if (date == null || number == null || number == DBNull.Value)
            {
                return null;
            }
            // A NULL number has already given NULL above; any other value is converted to Int32
            // here.
            int n = Convert.ToInt32(number);
            switch (part.ToLower())
            {
                case "year": case "yy": case "yyyy":
                    return date.Value.AddYears(n).ToString(DateFormat);
                case "month": case "mm": case "m":
                    return date.Value.AddMonths(n).ToString(DateFormat);
            }
            // For example DATEADD('day', -3, d) adds -3 times TicksPerDay and returns the result
            // as text in DateFormat.
            return date.Value.AddTicks(n * TicksOf(part)).ToString(DateFormat);
        }

        private static long TicksOf(string part)
        {
            switch (part.ToLower())
            {
                // "dy" and "y" (day of year) count as whole days here.
                case "day": case "dd": case "d": case "dy": case "y":
                    return TimeSpan.TicksPerDay;
                case "hour": case "hh":
                    return TimeSpan.TicksPerHour;
                case "minute": case "mi": case "n":
                    return TimeSpan.TicksPerMinute;
                case "second": case "ss": case "s":
                    return TimeSpan.TicksPerSecond;
            }
            throw new ArgumentException("date part " + part);
        }

        /// <summary>
        /// CONVERT(type, value[, style]): text of a date in the style's form (cut to the type's length),
        /// a date as 'yyyy-MM-dd HH:mm:ss', or a number.
        /// </summary>
        private static object ConvertTo(string type, object value, int style)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            // Case and spaces are removed first, so "VarChar (10)" becomes "varchar(10)".
            type = type.ToLower().Replace(" ", "");
            DateTime? date = ToDate(value);
            if (type.StartsWith("date"))
            {
                // Exactly "date" keeps only the day; any other type starting with "date" keeps the
                // time too. Unparseable text gives NULL.
                return date == null ? null : date.Value.ToString(type == "date" ? "yyyy-MM-dd" : DateFormat);
            }
            if (type.Contains("char"))
            {
                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                string format = null;
                // A style not listed here, or -1 when none was given, leaves the value's own text.
                switch (style)
                {
                    case 20: case 120: format = DateFormat; break;
                    case 21: case 121: format = "yyyy-MM-dd HH:mm:ss.fff"; break;
                    case 23: format = "yyyy-MM-dd"; break;
                    case 102: format = "yyyy.MM.dd"; break;
                    case 111: format = "yyyy/MM/dd"; break;
                    case 112: format = "yyyyMMdd"; break;
                    case 8: case 24: case 108: format = "HH:mm:ss"; break;
                }
                if (format != null && date != null)
                {
                    text = date.Value.ToString(format);
                }
                Match m = Regex.Match(type, @"\((\d+)\)");
                // Without a length in the type, the text is cut to 30 characters.
                int length = m.Success ? int.Parse(m.Groups[1].Value) : 30;
                return text.Length > length ? text.Substring(0, length) : text;
            }
            if (type.Contains("int"))
            {
                // Truncation goes toward zero: "3.9" gives 3 and "-3.9" gives -3. Non-numeric text
                // throws.
                return Convert.ToInt64(Math.Truncate(Convert.ToDouble(value, CultureInfo.InvariantCulture)));
            }
            // Any other type, for example decimal or float, comes back as a double.
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private static object CharIndex(object find, object text, int start)
        {
            if (find == null || find == DBNull.Value || text == null || text == DBNull.Value)
            {
                return null;
            }
            string f = Convert.ToString(find), t = Convert.ToString(text);
            // The start becomes 0-based, and values below 1 count as 1.
            start = Math.Max(start, 1) - 1;
            // An empty search string or a start past the end gives 0, meaning not found.
            if (f.Length == 0 || start > t.Length)
            {
                return 0L;
            }
            // The match ignores case. IndexOf's -1 becomes 0 for not found, and
            // CHARINDEX('b','abc') gives 2.
            return (long)(t.IndexOf(f, start, StringComparison.OrdinalIgnoreCase) + 1);
        }

        private static object SubString(object text, int start, int length)
        {
            if (text == null || text == DBNull.Value)
            {
                return null;
            }
            string t = Convert.ToString(text);
            // Both ends are clamped to the text. SUBSTRING('abc', 0, 2) gives begin 0 and end 1,
            // so "a", as T-SQL returns. A negative length gives "".
            int begin = Math.Min(Math.Max(start - 1, 0), t.Length);
            int end = Math.Min(Math.Max(start - 1 + length, 0), t.Length);
            return end > begin ? t.Substring(begin, end - begin) : "";
        }
    }
}
