/*
 * Exercises DBHelper's static back-end switch. SQLType 2 sends statements to the SQLite file named
 * by SQLiteHelper.DataSource, and SQLType 1 sends them to SqlServerDBHelper.connectionString.
 * These settings are static and shared, so each test sets them before its first statement. The SQL
 * Server test restores SQLType 2 in finally.
 */
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Park_common.unit;
using Xunit;

namespace Park.Tests.Common
{
    public class DatabaseTests
    {
        [Fact]
        public void DBHelperWritesAndReadsTheSQLiteDatabase()
        {
            string path = Path.Combine(Path.GetTempPath(), "park_db_" + Path.GetRandomFileName() + ".db");
            DBHelper.SQLType = 2;
            SQLiteHelper.DataSource = path;
            // The new file starts empty, so the table must exist before any insert.
            DBHelper.ExecuteNonQuery("create table Sys_Park_Common(id integer primary key, cType int, cName text, cValue text, cRemark text)");

            Assert.Equal(1, DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue,cRemark) values(7,1,'月租车','30','')"));
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue,cRemark) values(8,1,'储值车','50','')");

            // The count comes back as an int; comparing it with 2 checks both the type and the
            // value.
            Assert.Equal(2, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where cType=1"));
            // The statement uses T-SQL's TOP, and the assertion needs it to run against the SQLite
            // file as well.
            Assert.Equal("储值车", DBHelper.ExecuteValue("select TOP 1 cName from Sys_Park_Common order by id desc"));
            DataTable dt = DBHelper.ExecuteDataTable("select Top 1 * from Sys_Park_Common order by id");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("30", dt.Rows[0]["cValue"].ToString());
            File.Delete(path);
        }

        [Fact]
        public void SqlServerStatementGivesZeroWhenTheDatabaseCannotBeReached()
        {
            // Binding port 0 makes the system pick a free port. Stopping the listener right away
            // leaves nothing listening there.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            try
            {
                DBHelper.SQLType = 1;
                // Connect Timeout=1 keeps the expected connection failure short.
                SqlServerDBHelper.connectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=Park_DB;User ID=sa;Password=x;Connect Timeout=1;";
                // The unreachable server yields 0 rows affected instead of an exception.
                Assert.Equal(0, DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue='40' where id=8"));
            }
            finally
            {
                DBHelper.SQLType = 2;
                SqlServerDBHelper.connectionString = "";
            }
        }
    }
}
