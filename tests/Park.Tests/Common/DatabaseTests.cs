using System.Data;
using System.IO;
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
            DBHelper.ExecuteNonQuery("create table Sys_Park_Common(id integer primary key, cType int, cName text, cValue text, cRemark text)");

            Assert.Equal(1, DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue,cRemark) values(7,1,'月租车','30','')"));
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue,cRemark) values(8,1,'储值车','50','')");

            Assert.Equal(2, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where cType=1"));
            Assert.Equal("储值车", DBHelper.ExecuteValue("select TOP 1 cName from Sys_Park_Common order by id desc"));
            DataTable dt = DBHelper.ExecuteDataTable("select Top 1 * from Sys_Park_Common order by id");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("30", dt.Rows[0]["cValue"].ToString());
            File.Delete(path);
        }
    }
}
