using System;
using System.Reflection;
using Park.Tests.Database;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.plate;
using Park_common.unit;
using Park_manage_dao.control;
using Xunit;

namespace Park.Tests.Libs
{
    /// <summary>
    /// The plate lookup at an exit lane of this computer (ControlDao.QueryAll):
    /// ParkPlateDao.GetPlateInfo prices the stay through BillDao with the vehicle's charge standard.
    /// </summary>
    public class GateTests
    {
        private readonly int chargeId;
        private readonly ControlInfo exit;

        public GateTests()
        {
            SchemaDatabase.Create();
            chargeId = BillTests.Type1();
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,ChargeStandardId,computerName,isDel) values('出口',2,2,1,1,"
                + chargeId + ",'" + Environment.MachineName + "',0)");
            exit = ControlDao.QueryAll()[0];
        }

        /// <summary>
        /// The vehicle entered the given minutes ago (the entry record as the entry lane writes it)
        /// and is now read at the exit.
        /// </summary>
        private ParkPlateInfo AtExit(string plateNumber, int minutesAgo)
        {
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(parkInOutOrder,plateNumber,plateColor,plateType,authType,inWay,InParkTime,InParkControlName,InParkControlNumber,ChargeStandardId) values('"
                + Guid.NewGuid().ToString("N") + "','" + plateNumber + "','蓝色',1,0,0,'" + DateTime.Now.AddMinutes(-minutesAgo).ToString("yyyy-MM-dd HH:mm:ss") + "','入口',1," + chargeId + ")");
            return Read(plateNumber);
        }

        private ParkPlateInfo Read(string plateNumber, ControlInfo lane = null)
        {
            PlateInfo info = new PlateInfo();
            info.VNumber = plateNumber;
            info.PlateColor = "蓝色";
            return ParkPlateDao.GetPlateInfo(lane ?? exit, info, "admin");
        }

        [Fact]
        public void AnUnknownPlateIsATemporaryVehicleThatPaysForTheStay()
        {
            ParkPlateInfo plate = AtExit("粤B12345", 210);
            Assert.Equal(0, plate.authType);
            Assert.Equal(EnumUtil.TPARK_PLATE_STATE.临时车, plate.plateState);// the case Form_Main.ReceiveOutPark charges
            Assert.Equal("计费成功", plate.billMsg);
            Assert.Equal(11m, plate.receiveMoney);
            Assert.Equal(11m, plate.nowPayMoney);
        }

        [Fact]
        public void AMonthlyPlateInsideItsValidityLeavesFree()
        {
            PlateListTests.Register("张三", "粤B88888", chargeId, DateTime.Now.AddDays(-10), DateTime.Now.AddDays(20));
            ParkPlateInfo plate = AtExit("粤B88888", 210);
            Assert.Equal(1, plate.authType);
            Assert.Equal(EnumUtil.TPARK_PLATE_STATE.VIP固定车, plate.plateState);
            Assert.Equal(0m, plate.nowPayMoney);
        }

        /// <summary>
        /// At an entry lane the lookup's states are the ones the booth's entry switch (Form_Main.ReceiveInPark) takes in:
        /// an unknown plate as its temporary car, a valid monthly plate as its monthly car.
        /// </summary>
        [Fact]
        public void AtAnEntryLaneTheLookupGivesTheStatesTheBoothLetsIn()
        {
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,ChargeStandardId,computerName,isDel) values('入口',1,1,1,1,"
                + chargeId + ",'" + Environment.MachineName + "',0)");
            ControlInfo entry = ControlDao.QueryAll()[0];// cNumber 1 comes before the exit
            PlateListTests.Register("张三", "粤B88888", chargeId, DateTime.Now.AddDays(-10), DateTime.Now.AddDays(20));
            Assert.Equal(EnumUtil.TPARK_PLATE_STATE.临停车, Read("粤B12345", entry).plateState);
            Assert.Equal(EnumUtil.TPARK_PLATE_STATE.月租车, Read("粤B88888", entry).plateState);
        }

        [Fact]
        public void ACouponAndAPrepaymentAreTakenOffWhatIsOwed()
        {
            ParkPlateInfo plate = AtExit("粤B12345", 210);
            int freeId = DBHelper.ExecuteNonQuery("insert into Sys_Park_FreeList(freeType,freeTime,freeMoney,freeDiscount,freeTitle) values(2,0,3,0,'减3元');select SCOPE_IDENTITY()");
            ParkPlateDao.SaveFreeByPlate(plate, null, freeId, 2, "admin", "");
            ParkPlateDao.SavePrePayByPlate(plate, null, 5m, 1, "admin");

            plate = Read("粤B12345");
            Assert.Equal(11m, plate.receiveMoney);
            Assert.Equal(3m, plate.freeMoney);
            Assert.Equal(5m, plate.prePayMoney);
            Assert.Equal(3m, plate.nowPayMoney);
        }

        [Fact]
        public void AfterPrepayingTheStayIsPricedToThePaymentWhileTheFreeLeavingTimeLasts()
        {
            // in 3 h 05 min ago, paid 9 for the first 2 h 55 min ten minutes ago; the whole stay costs 11
            ParkPlateInfo plate = AtExit("粤B12345", 185);
            ParkPlateDao.SavePrePayByPlate(plate, null, 9m, 1, "admin");
            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_PayDetails set ChargeTime='" + DateTime.Now.AddMinutes(-10).ToString("yyyy-MM-dd HH:mm:ss") + "'");
            try
            {
                ParkConfig.prepayFreeTime = 15;
                Assert.Equal(0m, Read("粤B12345").nowPayMoney);
                ParkConfig.prepayFreeTime = 5;
                Assert.Equal(2m, Read("粤B12345").nowPayMoney);
            }
            finally
            {
                ParkConfig.prepayFreeTime = 0;
            }
        }

        /// <summary>
        /// Underground from 60 to 50 minutes ago, then back in 20 minutes ago and straight to the exit:
        /// both stretches count, 600 s and the 1200 s still open.
        /// </summary>
        [Fact]
        public void AStretchBackInTheUndergroundAreaCountsUpToTheExit()
        {
            ParkPlateInfo plate = AtExit("粤B12345", 120);
            foreach (object[] row in new[] { new object[] { "地库入口", 60 }, new object[] { "地库出口", 50 }, new object[] { "地库入口", 20 } })
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords_small(InParkRecordId,plateNumber,InOutTime,InOutControlName) values(" + plate.inParkId + ",'粤B12345','"
                    + DateTime.Now.AddMinutes(-(int)row[1]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + row[0] + "')");
            }
            long seconds = (long)typeof(ParkPlateDao).GetMethod("GetSmallParkHour", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { plate });
            Assert.InRange(seconds, 1800L, 1860L);
        }

        [Fact]
        public void APassWithNoPlateReadIsAnUnreadPlate()
        {
            Assert.Equal(EnumUtil.TPARK_PLATE_STATE.未识别到车牌, Read(null).plateState);
        }

        /// <summary>
        /// Today's row lists only the final digit 1; its blank slots match no plate.
        /// </summary>
        [Fact]
        public void OnlyTheFinalDigitsListedForTodayAreLetInByWeek()
        {
            int week = (int)DateTime.Now.DayOfWeek;
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InAuthByWeek(week,char1,char2,char3,char4,char5,char6,char7,char8,char9,char10) values("
                + (week == 0 ? 7 : week) + ",'1','','','','','','','','','')");
            ParkPlateDao.InAuthByWeekList = null;
            try
            {
                Assert.True(ParkPlateDao.CheckPlateByWeek("粤B12341"));
                Assert.False(ParkPlateDao.CheckPlateByWeek("粤B12340"));
            }
            finally
            {
                ParkPlateDao.InAuthByWeekList = null;
            }
        }
    }
}
