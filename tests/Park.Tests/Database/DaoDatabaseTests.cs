/*
 * Runs the manage and bill DAOs against a new SQLite database from SchemaDatabase.Create. Each
 * test calls Create first, so rows from other tests sit in a different file. The tests cover the
 * shipped admin login and its menus, saving a person, plate, in-record and out-record and reading
 * them through the record views, and ChargeByTime over a standard's detail rows.
 */
using System;
using System.Data;
using Park_bill;
using Park_bill.entity;
using Park_common.entity;
using Park_common.entity.inpark;
using Park_common.entity.plate;
using Park_common.unit;
using Park_manage_dao.inpark;
using Park_manage_dao;
using Park_manage_dao.plate;
using Xunit;

namespace Park.Tests.Database
{
    public class DaoDatabaseTests
    {
        /// <summary>
        /// Every time is stored as text in this format, and the view assertions compare InParkTime
        /// and OutParkTime against the same text.
        /// </summary>
        private const string Format = "yyyy-MM-dd HH:mm:ss";

        [Fact]
        public void TheShippedAccountLogsInWithEveryMenu()
        {
            SchemaDatabase.Create();

            // Passwords are matched in encrypted form, so the lookup is given EncryptUtil's
            // output.
            User user = UserDao.selectByUsernamePwd("admin", EncryptUtil.Encrypt("123456"));

            Assert.Equal("管理员", user.roleName);
            Assert.Contains(RoleMenuDao.selectByRole(user.roleId), m => m.menuId == 401);
            // A wrong password yields null instead of a user.
            Assert.Null(UserDao.selectByUsernamePwd("admin", EncryptUtil.Encrypt("654321")));
        }

        [Fact]
        public void InParkDaoRecordsAreListedThroughTheRecordViews()
        {
            SchemaDatabase.Create();
            Person person = new Person { pName = "张三", departId = 1 };
            // Code 1 means the save succeeded. The save also fills person.id, which the plate uses
            // next to link its owner.
            Assert.Equal(1, PersonDao.Save(person).Code);
            // The plate is valid from a day ago to 30 days ahead. Its authType 1 and plateType 1
            // show in the view as 月租车 and 小型车.
            Plate plate = new Plate { personId = person.id, plateNumber = "京A12345", plateType = 1, authType = 1,
                beginTime = DateTime.Now.AddDays(-1).ToString(Format), endTime = DateTime.Now.AddDays(30).ToString(Format) };
            Assert.Equal(1, PlateDao.Save(plate).Code);
            InParkImport record = new InParkImport { plateNumber = "京A12345", InParkTime = DateTime.Now.AddHours(-2).ToString(Format), InParkControlName = "入口1",
                InParkUserName = "admin", outParkTime = DateTime.Now.AddMinutes(-1).ToString(Format), OutParkControlName = "出口1", OutParkUserName = "admin",
                money = "12.50元", chargeTime = DateTime.Now.ToString(Format) };

            // The same object feeds both the in-record save and the out-record save.
            Assert.Equal(1, InParkDao.Save(record).Code);
            Assert.Equal(1, InParkDao.SaveOutParkInfo(record).Code);

            // 013 UploadByDB: the records not yet sent to the cloud platform
            DataTable inPark = DBHelper.ExecuteDataTable("select Top 10 * from V_Park_InParkRecords where datediff(ss, InParkTime,GETDATE())>10 and (upload_yun=0 or upload_yun is null) ORDER BY InParkTime desc");
            // The datediff(ss, …)>10 filter skips rows younger than 10 seconds. The in time is 2
            // hours old and the out time 1 minute old, so each view returns the one row.
            DataTable outPark = DBHelper.ExecuteDataTable("select Top 10 * from V_Park_OutParkRecords where datediff(ss, OutParkTime,GETDATE())>10 and (upload_yun=0 or upload_yun is null) and InParkTime is not null ORDER BY OutParkTime desc");
            Assert.Equal(1, inPark.Rows.Count);
            // The person's name comes through the plate's personId, and InParkTime comes back as
            // the exact text that was saved.
            Assert.Equal(new object[] { "京A12345", "张三", "月租车", "小型车", record.InParkTime },
                new[] { inPark.Rows[0]["plateNumber"], inPark.Rows[0]["personName"], inPark.Rows[0]["authTypeStr"], inPark.Rows[0]["plateTypeStr"], inPark.Rows[0]["InParkTime"] });
            Assert.Equal(1, outPark.Rows.Count);
            // The money text "12.50元" ends up as the decimal 12.5 in nowPayMoney. No prepayment
            // was given, so prePayMoney is 0.
            Assert.Equal(new object[] { "月租车", record.outParkTime, 12.5m, 0m },
                new[] { outPark.Rows[0]["authTypeStr"], outPark.Rows[0]["OutParkTime"], outPark.Rows[0]["nowPayMoney"], outPark.Rows[0]["prePayMoney"] });
        }

        [Fact]
        public void ChargeByTimeReadsTheStandardsDetailRows()
        {
            SchemaDatabase.Create();
            // With SCOPE_IDENTITY appended, ExecuteNonQuery's result is used as the new standard's
            // id.
            int chargeId = DBHelper.ExecuteNonQuery("insert into Sys_Park_ChargeStandard(cName,chargeType,plateType,IsFreeDiscount,moreDayOpen) values('按次收费',3,1,0,1);select SCOPE_IDENTITY()");
            // Each row is chargeType, cName and cValue for one detail setting of the standard.
            foreach (string[] row in new[] { new[] { "3", "basic_3_type", "0" }, new[] { "3", "basic_3_money", "5" }, new[] { "0", "moreDay_MaxMoney", "8" }, new[] { "0", "moreDay_Way", "0" } })
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_ChargeStandard_Detail(chargeStandardId,chargeType,cName,cValue) values(" + chargeId + "," + row[0] + ",'" + row[1] + "','" + row[2] + "')");
            }
            // Starting from midnight, one hour on either side gives a 2-hour stay that touches two
            // calendar days.
            DateTime midnight = DateTime.Today;

            // 5 a calendar day: 23:00 to 01:00 is two days
            Assert.Equal(10m, BillDao.ChargeByTime(chargeId, midnight.AddHours(-1), midnight.AddHours(1), "京B00001", false).receiveMoney);

            // 5 already paid for a stay that began within 24 hours leaves 3 of the cap of 8
            InParkDao.SaveOutParkInfo(new InParkImport { plateNumber = "京B00001", ChargeStandardID = chargeId, InParkTime = DateTime.Now.AddHours(-3).ToString(Format),
                outParkTime = DateTime.Now.AddHours(-2).ToString(Format), money = "5", chargeTime = DateTime.Now.AddHours(-2).ToString(Format) });
            ChargeResult capped = BillDao.ChargeByTime(chargeId, midnight.AddHours(-1), midnight.AddHours(1), "京B00001", false);
            // Code and money sit in one array, so a failure shows both values together.
            Assert.Equal(new object[] { 1, 3m }, new object[] { capped.code, capped.receiveMoney });
        }
    }
}
