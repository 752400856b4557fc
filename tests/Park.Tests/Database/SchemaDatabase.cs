using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Park_charge.unit;
using Park_common.unit;

namespace Park.Tests.Database
{
    /// <summary>
    /// A new database made from setup/SQLite_Park_DB.sql, the file the start command uses, with
    /// DBHelper pointed at it in the install-free mode (SQLType 2). The records and gate work that the booth
    /// queues in the background (ThreadInOutUtil, OutPayRecordDao, ThreadHardUtil) first finish in the
    /// database of the test that queued them.
    /// </summary>
    internal static class SchemaDatabase
    {
        /// <summary>The repository's root, three folders above the test assembly.</summary>
        public static readonly string Root = Path.Combine(Path.GetDirectoryName(typeof(SchemaDatabase).Assembly.Location), "..", "..", "..");

        public static void Create()
        {
            foreach (string name in new[] { "unit.ThreadInOutUtil", "inout.OutPayRecordDao", "unit.ThreadHardUtil" })
            {
                object queue = typeof(ThreadInOutUtil).Assembly.GetType("Park_charge." + name).GetField("asyncTaskQueue", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Task last = (Task)typeof(AsyncTaskQueue).GetField("last", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(queue);
                ((IAsyncResult)last).AsyncWaitHandle.WaitOne(5000);
            }
            string path = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName() + ".db");
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path + ";Version=3;"))
            {
                connection.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(Root, "setup", "SQLite_Park_DB.sql")), connection).ExecuteNonQuery();
            }
            SQLiteHelper.DataSource = path;
            DBHelper.SQLType = 2;
        }
    }
}
