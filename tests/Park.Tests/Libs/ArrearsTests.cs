/*
 * Tests arrears pursuit against a new SQLite database. xUnit builds a new instance for each test,
 * so the constructor recreates the database and switches arrears on in the static ParkConfig.
 * Dispose switches it off again afterwards. The test records an unpaid exit and refreshes it to
 * arrears type 1, then reads the plate at an entry lane. It expects the debt to be billed there,
 * and settling it clears the record.
 */
using System;
using Park.Tests.Database;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using Park_manage_dao.control;
using Xunit;

namespace Park.Tests.Libs
{
    /// <summary>
    /// Arrears pursuit (ArrearsDao): a vehicle that left without paying is billed for that stay at
    /// its next entry.
    /// </summary>
    public class ArrearsTests : IDisposable
    {
        public ArrearsTests()
        {
            SchemaDatabase.Create();
            ParkConfig.park_arrearsOpen = 1;
            ParkConfig.park_arrearsOpen2 = 1;
            ParkConfig.park_arrearsType1 = 1;
            // With a 0 time setting, the record written by this test can move to type 1 right
            // away.
            ParkConfig.park_arrearsType1ByTime = 0;
        }

        public void Dispose()
        {
            ParkConfig.park_arrearsOpen = 0;
            ParkConfig.park_arrearsOpen2 = 0;
            ParkConfig.park_arrearsType1 = 0;
            // Dispose runs even when the test fails, so these static settings do not leak into
            // later tests.
            ParkConfig.park_arrearsType1ByTime = 60;
        }

        [Fact]
        public void AnUnpaidExitBecomesATailgatingOrderBilledAtTheNextEntry()
        {
            int chargeId = BillTests.Type1();
            // Adds an entry lane carrying this machine's name and the standard from
            // BillTests.Type1, for the GetPlateInfo call below.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,ChargeStandardId,computerName,isDel) values('入口',1,1,1,1,"
                + chargeId + ",'" + Environment.MachineName + "',0)");
            ParkPlateInfo left = new ParkPlateInfo();
            left.plateNumber = "粤B12345";
            left.parkInOutOrder = "order1";
            left.ChargeStandardId = chargeId;
            // The unpaid stay ran from 10:00 yesterday for 210 minutes and owes 11.
            left.InParkTime = DateTime.Now.AddDays(-1).Date.AddHours(10);
            left.OutParkTime = left.InParkTime.AddMinutes(210);
            left.nowPayMoney = 11m;
            ArrearsDao.Save(left, 0, 0, "正在出场需支付11元");
            // Right after Save the record is not yet type 1; refreshArrearsTypeBy1 moves it there.
            Assert.Null(ArrearsDao.checkPlate("粤B12345", " and arrearsType in (1)"));
            ArrearsDao.refreshArrearsTypeBy1();

            PlateInfo info = new PlateInfo();
            info.VNumber = "粤B12345";
            info.PlateColor = "蓝色";
            ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(ControlDao.QueryAll()[0], info, "admin");
            // The entry read returns inWay 9 and carries the 11 owed, both in arrearsInfo and as
            // the amount to pay now.
            Assert.Equal(9, plate.inWay);
            Assert.Equal(11m, plate.arrearsInfo.arrearMoney);
            Assert.Equal(11m, plate.nowPayMoney);

            // Settling against the new entry's order leaves no type 1 arrears for the plate.
            ArrearsDao.UpdateOrderState(plate.arrearsInfo, plate.parkInOutOrder);
            Assert.Null(ArrearsDao.checkPlate("粤B12345", " and arrearsType in (1)"));
        }
    }
}
