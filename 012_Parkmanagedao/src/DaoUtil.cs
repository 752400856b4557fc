/*
 * Helpers the DAO classes share to build parameterized SQL, run it and map rows onto entities.
 * Statements are assembled from one list of parameters whose names double as column names.
 * InsertSql, SetSql and In all read or extend that same list, which is later passed to DBHelper.
 * Result and Empty wrap an affected-row count or a new id into a ResultVO. First and Fill copy a
 * row's columns into the matching properties of a new object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Park_common.logs;
using Park_common.unit;
using Park_common.entity.unit;

namespace Park_manage_dao
{
    /// <summary>
    /// DAO共用：参数化SQL、结果、行到实体
    /// </summary>
    internal static class DaoUtil
    {
        /// <summary>
        /// 参数（null写成DBNull）
        /// </summary>
        internal static SqlParameter P(string name, object value)
        {
            // ADO.NET treats a parameter whose Value is null as not supplied, so null is turned
            // into DBNull to store SQL NULL.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// 空时间串写成NULL
        /// </summary>
        internal static SqlParameter Time(string name, string value)
        {
            // Both null and a blank string become NULL, so a blank date is never written to the
            // column as text.
            return P(name, string.IsNullOrEmpty(value) ? null : value);
        }

        /// <summary>
        /// insert语句：列名取参数名（去掉@），more是另外的列和值，如 ",createTime" / ",GetDate()"
        /// </summary>
        internal static string InsertSql(string table, List<SqlParameter> ps, string moreColumns, string moreValues)
        {
            List<string> names = ps.ConvertAll(p => p.ParameterName);
            // Example: parameters @a,@b with ",createTime" and ",GetDate()" give insert into
            // T(a,b,createTime) values(@a,@b,GetDate()). The Replace strips @ only from the joined
            // column list.
            return "insert into " + table + "(" + string.Join(",", names).Replace("@", "") + moreColumns + ") values(" + string.Join(",", names) + moreValues + ")";
        }

        /// <summary>
        /// update的set部分：列=@列
        /// </summary>
        internal static string SetSql(List<SqlParameter> ps)
        {
            // Substring(1) drops the leading @, so @plateNumber becomes plateNumber=@plateNumber.
            // Call this before adding parameters that are not columns, such as @id.
            return string.Join(",", ps.ConvertAll(p => p.ParameterName.Substring(1) + "=" + p.ParameterName));
        }

        /// <summary>
        /// "12,15" 这样的id串变成 in (@id0,@id1) 和它的参数，非数字的跳过
        /// </summary>
        internal static string In(string ids, List<SqlParameter> ps)
        {
            List<string> names = new List<string>();
            foreach (string s in (ids ?? "").Split(','))
            {
                long id;
                if (!long.TryParse(s.Trim(), out id)) continue;
                // Names are numbered by how many ids were kept, so "12,x,15" gives @id0=12 and
                // @id1=15 with no gap. They are appended to the caller's list, which must not
                // already hold @id names.
                names.Add("@id" + names.Count);
                ps.Add(P(names[names.Count - 1], id));
            }
            // Returns null when nothing parsed (null, empty or all non-numeric input); callers
            // turn that into an Empty result.
            return names.Count == 0 ? null : "(" + string.Join(",", names) + ")";
        }

        /// <summary>
        /// 影响行数大于0为成功
        /// </summary>
        internal static ResultVO Result(int code, object data)
        {
            ResultVO result = new ResultVO();
            // Any positive count is treated as success, whether it is rows affected or a newly
            // inserted id.
            result.Code = code > 0 ? 1 : 0;
            result.Message = code > 0 ? "数据库操作成功" : "数据库操作失败";
            result.data = data;
            return result;
        }

        /// <summary>
        /// 参数为空时的失败结果
        /// </summary>
        internal static ResultVO Empty(object data)
        {
            ResultVO result = Result(0, data);
            result.Message = "参数为空";
            return result;
        }

        /// <summary>
        /// 一个参数只能属于一条命令，同样的值再用一次时复制
        /// </summary>
        internal static SqlParameter[] Copy(List<SqlParameter> ps)
        {
            // A SqlParameter can belong to only one command's collection, so each further run with
            // the same values gets fresh parameters.
            return ps.ConvertAll(p => P(p.ParameterName, p.Value)).ToArray();
        }

        internal static DataTable Query(string sql, params SqlParameter[] ps)
        {
            return DBHelper.ExecuteDataTable(CommandType.Text, sql, ps);
        }

        /// <summary>
        /// 第一行填成T，没有行时为null
        /// </summary>
        internal static T First<T>(string sql, params SqlParameter[] ps) where T : new()
        {
            DataTable dt = Query(sql, ps);
            // Only the first row is read; with no row, or a null table, the default of T (null for
            // classes) is returned.
            return dt != null && dt.Rows.Count > 0 ? Fill(dt.Rows[0], new T()) : default(T);
        }

        /// <summary>
        /// 同名列写入同名属性（不区分大小写），转换不了的保持默认值
        /// </summary>
        internal static T Fill<T>(DataRow row, T target)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                // A column is skipped if it has no public writable property of the same name
                // (ignoring case), or if its value is NULL. The property then keeps its default.
                PropertyInfo property = typeof(T).GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || !property.CanWrite || row[column] == DBNull.Value)
                {
                    continue;
                }
                try
                {
                    // Convert.ChangeType converts the value to the property's type. A failure is
                    // logged and that property left as it was, and the remaining columns are still
                    // filled.
                    property.SetValue(target, Convert.ChangeType(row[column], property.PropertyType), null);
                }
                catch (Exception ex)
                {
                    Log.Debug("字段" + column.ColumnName + "转换失败：" + ex.Message);
                }
            }
            return target;
        }
    }
}
