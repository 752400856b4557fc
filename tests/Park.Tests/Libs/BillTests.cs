/*
 * Prices stays through BillDao.ChargeByTime for charge types 1 through 7, against standards
 * written straight into the database rather than through a form. Standard inserts a standard's
 * header row, then one detail row per name/value pair, and returns the new id. Charge passes that
 * id with two parsed times and a fixed plate. Each test builds its own standard, and Type1 is also
 * called by GateTests for its lanes and entry records. The constructor's SchemaDatabase.Create
 * runs before every test, because xUnit creates a new instance of the class for each test method.
 */
using System;
using System.IO;
using Park.Tests.Database;
using Park_bill;
using Park_bill.entity;
using Park_common.unit;
using Xunit;

namespace Park.Tests.Libs
{
    /// <summary>
    /// The fee at the exit: BillDao.ChargeByTime prices a stay under a charge standard stored as 004's
    /// Form_ChargeAdd writes it (a Sys_Park_ChargeStandard row, then one Sys_Park_ChargeStandard_Detail
    /// row per setting).
    /// </summary>
    public class BillTests
    {
        public BillTests()
        {
            // Because xUnit constructs the class anew per test, this setup runs ahead of each
            // test, and no test depends on standards that another one inserted.
            SchemaDatabase.Create();
        }

        /// <summary>
        /// The settings are read as name/value pairs: even positions hold detail names and the
        /// following odd positions hold their values. An odd count throws IndexOutOfRangeException
        /// at settings[i + 1]. With no settings, only the header row is written, as Type6 uses.
        /// </summary>
        internal static int Standard(int chargeType, int isFreeDiscount, string fileUrl, params object[] settings)
        {
            // The appended select SCOPE_IDENTITY() makes the returned number the new standard's
            // id, which every detail row below is tied to. plateType is fixed at 1, and the name
            // is the prefix followed by the type number.
            int id = DBHelper.ExecuteNonQuery("insert into Sys_Park_ChargeStandard(cName,chargeType,plateType,IsFreeDiscount,fileUrl,shortcut) values('测试" + chargeType + "',"
                + chargeType + ",1," + isFreeDiscount + ",'" + fileUrl + "','');select SCOPE_IDENTITY()");
            for (int i = 0; i < settings.Length; i += 2)
            {
                // Each detail row repeats the standard's chargeType next to its id.
                DBHelper.ExecuteNonQuery("insert into Sys_Park_ChargeStandard_Detail(cName,cValue,chargeStandardId,chargeType) values('" + settings[i] + "','" + settings[i + 1] + "'," + id + "," + chargeType + ")");
            }
            return id;
        }

        private static ChargeResult Charge(int id, string begin, string end)
        {
            // Times are parsed with the current culture. The plate and the final false are the
            // same in every test, so only the standard and the times vary.
            return BillDao.ChargeByTime(id, DateTime.Parse(begin), DateTime.Parse(end), "粤B12345", false);
        }

        // 15 free minutes, then 5 for the first hour and 2 for each hour after
        internal static int Type1()
        {
            return Standard(1, 0, "", "basic_freetime", 15, "basic_time1", 60, "basic_money1", 5, "basic_time2", 60, "basic_money2", 2);
        }

        [Fact]
        public void Type1StayInsideTheFreeTimeCostsNothing()
        {
            // Twelve minutes stays under the 15 free minutes, so the result is success (code 1)
            // with nothing to pay.
            ChargeResult result = Charge(Type1(), "2025-03-01 10:00:00", "2025-03-01 10:12:00");
            Assert.Equal(1, result.code);
            Assert.Equal(0m, result.receiveMoney);
            Assert.Equal("未超过免费时间", result.message);
        }

        /// <summary>
        /// The remaining 2 h 30 min after the first hour rounds up, not down, to 3 hours.
        /// </summary>
        [Fact]
        public void Type1PricesTheFirstHourThenEachStartedHour()
        {
            // 3 h 30 min: 5 + 3 started hours at 2
            Assert.Equal(11m, Charge(Type1(), "2025-03-01 10:00:00", "2025-03-01 13:30:00").receiveMoney);
        }

        /// <summary>
        /// The 49-hour stay splits into 2 whole days; the leftover hour is priced as a first hour
        /// again (5), not at the later-hour rate of 2.
        /// </summary>
        [Fact]
        public void Type1ChargesWholeDaysAtTheDayPrice()
        {
            // a day costs 5 + 23 * 2 = 51; two days and an hour: 2 * 51 + 5
            Assert.Equal(107m, Charge(Type1(), "2025-03-01 10:00:00", "2025-03-03 11:00:00").receiveMoney);
        }

        [Fact]
        public void Type1HalfHourModePricedFromMidnightChargesItsBlocks()
        {
            // 30-minute blocks: 2 each in the first hour, then 1 each; 2 h = 2 * 2 + 2 * 1
            int id = Standard(1, 0, "", "basicMode", 1, "basic_a3_hour", 60, "basic_a3_time1", 30, "basic_a3_money1", 2,
                "basic_a3_time2", 30, "basic_a3_money2", 1, "over0ToFirstCharge", 1);
            // 120 minutes from 10:00 make four 30-minute blocks: the first two fall within
            // basic_a3_hour (60 minutes) at 2 each, and the other two cost 1 each.
            Assert.Equal(6m, Charge(id, "2025-03-01 10:00:00", "2025-03-01 12:00:00").receiveMoney);
        }

        [Fact]
        public void Type3WithACrossingPriceButNoCrossingHourChosenFailsToCharge()
        {
            // Form_ChargeAdd saves the hour it was not given as -1
            int id = Standard(3, 0, "", "basic_3_type", 1, "basic_3_money", 5, "add_3_money2", 2, "add_3_time2", -1);
            // The 26-hour stay gets no price: code 0 and the failure message come back instead.
            ChargeResult result = Charge(id, "2025-03-01 10:00:00", "2025-03-02 12:00:00");
            Assert.Equal(0, result.code);
            Assert.Equal("计费失败", result.message);
        }

        [Fact]
        public void Type2TakesTheHighestLadderStepReached()
        {
            // Each JieTi step is switched on by its flag 1 and carries a minute threshold and a
            // price: 120 minutes for 10, and 240 minutes for 20.
            int id = Standard(2, 0, "", "basic_2_time", 15, "basic_2_money", 5, "basic_2_JieTi2", 1, "basic_2_JieTi2_Time", 120, "basic_2_JieTi2_Money", 10,
                "basic_2_JieTi3", 1, "basic_2_JieTi3_Time", 240, "basic_2_JieTi3_Money", 20);
            // One hour reaches neither threshold, so the base price of 5 applies.
            Assert.Equal(5m, Charge(id, "2025-03-01 10:00:00", "2025-03-01 11:00:00").receiveMoney);
            // Three hours pass the 120-minute step but not the 240-minute one, so the price is 10,
            // not 20.
            Assert.Equal(10m, Charge(id, "2025-03-01 10:00:00", "2025-03-01 13:00:00").receiveMoney);
        }

        [Fact]
        public void Type4ChargesTheDayAndTheNightPeriodsEntered()
        {
            // Day runs from 08:00 to 20:00 and night from 20:00 to 08:00; both sides use type 2
            // with a per-count price, 5 for the day and 3 for the night.
            int id = Standard(4, 0, "", "day_4_beginTime", "08:00:00", "day_4_endTime", "20:00:00", "night_4_beginTime", "20:00:00", "night_4_endTime", "08:00:00",
                "day_4_time1", 60, "day_4_time2", 60, "night_4_time1", 60, "night_4_time2", 60,
                "day_4_Type", 2, "day_4_moneyByCount", 5, "night_4_Type", 2, "night_4_moneyByCount", 3);
            // 10:00 to 12:00 lies wholly in the day period, so there is one day charge of 5.
            Assert.Equal(5m, Charge(id, "2025-03-01 10:00:00", "2025-03-01 12:00:00").receiveMoney);
            // 18:00 to 22:00 crosses 20:00 and enters both periods: 5 + 3 = 8.
            Assert.Equal(8m, Charge(id, "2025-03-01 18:00:00", "2025-03-01 22:00:00").receiveMoney);
        }

        [Fact]
        public void Type5AddsThePriceOfEachStartedHour()
        {
            // Prices per started hour: 3 for the first, 2 for the second, 1 for the third.
            int id = Standard(5, 0, "", "basic_5_addMoney", 1, "basic_5_money1", 3, "basic_5_money2", 2, "basic_5_money3", 1);
            // 2 h 30 min starts three hours: 3 + 2 + 1 = 6.
            Assert.Equal(6m, Charge(id, "2025-03-01 10:00:00", "2025-03-01 12:30:00").receiveMoney);
        }

        [Fact]
        public void Type6IsFree()
        {
            // Type 6 needs no detail rows; even a two-day stay succeeds at 0.
            ChargeResult result = Charge(Standard(6, 0, ""), "2025-03-01 10:00:00", "2025-03-03 10:00:00");
            Assert.Equal(1, result.code);
            Assert.Equal(0m, result.receiveMoney);
        }

        [Fact]
        public void Type7RunsTheScriptFileCompiledAtRunTime()
        {
            // The random folder name keeps this script file apart from other runs.
            string dir = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "HourFee.cs");
            // The script's GetMoney returns the amount, a comma and a status word. Here 2.5 hours
            // times 4 gives 10, which the charge takes as the fee.
            File.WriteAllText(file, "namespace DynamicReflection { public class HourFee { public static string GetMoney(string begin, string end) {"
                + " return ((System.DateTime.Parse(end) - System.DateTime.Parse(begin)).TotalHours * 4) + \",成功\"; } } }");
            // The standard's fileUrl holds the full path of the script file.
            ChargeResult result = Charge(Standard(7, 0, file), "2025-03-01 10:00:00", "2025-03-01 12:30:00");
            Assert.Equal(1, result.code);
            Assert.Equal(10m, result.receiveMoney);
        }

        [Fact]
        public void Type7RunsAScriptThatCompilesWithAWarning()
        {
            // the unused local gives compiler warning CS0168, no error
            string name = "Fee" + Guid.NewGuid().ToString("N");
            // The class and the file take a Guid-based name, so this script's class differs from
            // HourFee and from every other run.
            string file = Path.Combine(Path.GetTempPath(), name + ".cs");
            // The script ignores both times and always returns 8.
            File.WriteAllText(file, "namespace DynamicReflection { public class " + name + " { public static string GetMoney(string b, string e) { int unused; return \"8,成功\"; } } }");
            ChargeResult result = Charge(Standard(7, 0, file), "2025-03-01 10:00:00", "2025-03-01 12:30:00");
            // A compiler warning alone does not stop the charge: the result is success with 8.
            Assert.Equal(1, result.code);
            Assert.Equal(8m, result.receiveMoney);
        }
    }
}
