using System;
using System.Data.SQLite;
using System.IO;
using Park_common.unit;

namespace Park.Tests.Database
{
    /// <summary>
    /// A new database made from setup/SQLite_Park_DB.sql, the file the start command uses, with
    /// DBHelper pointed at it in the install-free mode (SQLType 2).
    /// </summary>
    internal static class SchemaDatabase
    {
        public static void Create()
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..");
            string path = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName() + ".db");
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path + ";Version=3;"))
            {
                connection.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(root, "setup", "SQLite_Park_DB.sql")), connection).ExecuteNonQuery();
            }
            SQLiteHelper.DataSource = path;
            DBHelper.SQLType = 2;
        }
    }
}
