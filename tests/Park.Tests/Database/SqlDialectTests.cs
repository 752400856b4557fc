/*
 * Runs T-SQL written for SQL Server through DBHelper against the SQLite database from
 * SchemaDatabase.Create. The statements use DATEDIFF, CONVERT with style 120, ISNULL, CHARINDEX,
 * TOP, SCOPE_IDENTITY and a stored procedure, and the tests expect SQL Server's answers back.
 * Parameters are passed as SqlParameter objects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Park_common.unit;
using Xunit;

namespace Park.Tests.Database
{
    public class SqlDialectTests
    {
        /// <summary>
        /// Inserts an out-record with its times as text. It returns ExecuteNonQuery's result for
        /// the trailing SCOPE_IDENTITY, which the callers use as the new row's id.
        /// </summary>
        private static int SaveOutRecord(string plate, DateTime inTime, DateTime outTime, int authType)
        {
            return DBHelper.ExecuteNonQuery("insert into Sys_Park_OutParkRecords(plateNumber,InParkTime,OutParkTime,authType) values(@plate,@in,@out,@auth);select SCOPE_IDENTITY()",
                new SqlParameter("@plate", plate), new SqlParameter("@in", inTime.ToString("yyyy-MM-dd HH:mm:ss")),
                new SqlParameter("@out", outTime.ToString("yyyy-MM-dd HH:mm:ss")), new SqlParameter("@auth", authType));
        }

        [Fact]
        public void GivenTSqlGivesSqlServerAnswers()
        {
            SchemaDatabase.Create();
            DateTime today = DateTime.Today;
            // The three rows are: 23:50 yesterday to 00:10 today with authType 1; 00:20 to 00:30
            // today with authType 0; and three to two days before this month's first day with
            // authType 1. The day sum is 1+1 for the first and 0+1 for the second. The third is
            // excluded by datediff(month)=0, which makes 3.
            int overnight = SaveOutRecord("京A12345", today.AddMinutes(-10), today.AddMinutes(10), 1);
            SaveOutRecord("京A12345", today.AddMinutes(20), today.AddMinutes(30), 0);
            SaveOutRecord("京A12345", today.AddDays(1 - today.Day).AddDays(-3), today.AddDays(1 - today.Day).AddDays(-2), 1);

            // 013 BlackDao: days parked this month; DATEDIFF counts the day and month boundaries crossed.
            Assert.Equal(3, DBHelper.ExecuteScalar("select SUM(datediff(day,InParkTime,OutParkTime)+1) from Sys_Park_OutParkRecords where (blackFlag is null or blackFlag =0) and plateNumber='京A12345' and datediff(month,OutParkTime,getdate())=0 "));

            // 004 Form_ParkSetting2: a fixed car that entered before its exit day parked overnight.
            Assert.Equal(2, DBHelper.ExecuteNonQuery(@"update  Sys_Park_OutParkRecords set parkHoursOver=1 where  InParkTime<CONVERT(DATETIME,CONVERT(VARCHAR(10),OutParkTime,120))  and (parkHoursOver=0 or parkHoursOver is null) and authType>0 and authType<20000 "));
            // The update touched two rows: this one, and last month's, which also entered the day
            // before it left. The same-day row fails authType>0.
            Assert.Equal(1, DBHelper.ExecuteScalar("select parkHoursOver from Sys_Park_OutParkRecords where id=" + overnight));

            // 013 uploads: marks a record as sent to one more platform.
            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{dz21}' where id=" + overnight);
            // ISNULL turns the first null into '', so the first append gives "{dz21}" and the
            // second adds "{dz5}" after it.
            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{dz5}' where id=" + overnight);
            // The search uses "{DZ5}" against a stored "{dz5}", so CHARINDEX must match without
            // regard to case.
            Assert.Equal("{dz21}{dz5}", DBHelper.ExecuteValue("select TOP 1 upload_third from Sys_Park_OutParkRecords where CHARINDEX('{DZ5}',upload_third)>0"));
        }

        [Fact]
        public void GetChildsDepartByIdListsEveryDepartmentBelow()
        {
            SchemaDatabase.Create();
            // The new department hangs under id 1, the id the procedure is later asked about.
            int garage = DBHelper.ExecuteNonQuery("insert into Sys_Park_Depart(dName,dParentId) values('A栋',1);select SCOPE_IDENTITY()");
            int floor = DBHelper.ExecuteNonQuery("insert into Sys_Park_Depart(dName,dParentId) values('A栋1层',@id);select SCOPE_IDENTITY()", new SqlParameter("@id", garage));
            // This department has no parent, so it must not appear below id 1.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Depart(dName) values('B栋')");

            // The id is passed as the string "1" to the stored procedure.
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.StoredProcedure, "GetChildsDepartById", new SqlParameter("@id", "1"));

            // Expecting the floor as well as the garage shows the procedure follows more than one
            // level. Sorting makes the check independent of row order.
            Assert.Equal(new[] { garage, floor }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["id"])).OrderBy(i => i));
        }
    }
}
