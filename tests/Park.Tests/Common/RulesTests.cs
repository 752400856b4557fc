/*
 * Checks three static helpers: DateUtil.CheckTimeDiff for whether a moment falls in a daily
 * period, DateUtil.toResult for whole-month and year-month-day differences, and
 * SysUtil.CloneObject for a copy that does not share nested objects.
 */
using System;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Xunit;

namespace Park.Tests.Common
{
    public class RulesTests
    {
        [Fact]
        public void CheckTimeDiffHandlesDayAndOvernightPeriods()
        {
            DateTime day = new DateTime(2025, 3, 1);
            Assert.True(DateUtil.CheckTimeDiff(day.AddHours(12), "08:00:00", "20:00:00"));
            Assert.False(DateUtil.CheckTimeDiff(day.AddHours(21), "08:00:00", "20:00:00"));
            // A start later than the end wraps past midnight. 23:00 and 03:00 both fall in the
            // 20:00–08:00 period, and noon does not.
            Assert.True(DateUtil.CheckTimeDiff(day.AddHours(23), "20:00:00", "08:00:00"));
            Assert.True(DateUtil.CheckTimeDiff(day.AddHours(3), "20:00:00", "08:00:00"));
            Assert.False(DateUtil.CheckTimeDiff(day.AddHours(12), "20:00:00", "08:00:00"));
            // A null bound gives false instead of throwing.
            Assert.False(DateUtil.CheckTimeDiff(day, null, "08:00:00"));
        }

        [Fact]
        public void ToResultCountsWholeCalendarMonthsOfAMonthlyCard()
        {
            DateTime begin = new DateTime(2025, 1, 31, 23, 59, 59);
            // From a month's last second, three months later at the same last second counts 3. At
            // noon on that last day it counts only 2, because the month is not yet complete.
            Assert.Equal(3, DateUtil.toResult(begin, new DateTime(2025, 4, 30, 23, 59, 59), DateUtil.diffResultFormat.month)[0]);
            Assert.Equal(2, DateUtil.toResult(begin, new DateTime(2025, 4, 30, 12, 0, 0), DateUtil.diffResultFormat.month)[0]);
            // The YMD result is years, months and days: 1 year, 1 month and 2 days apart.
            Assert.Equal(new[] { 1, 1, 2 }, DateUtil.toResult(new DateTime(2024, 1, 10), new DateTime(2025, 2, 12), DateUtil.diffResultFormat.YMD));
        }

        [Fact]
        public void CloneObjectCopiesAParkPlateInfoWithItsLane()
        {
            ParkPlateInfo plate = new ParkPlateInfo { plateNumber = "闽A12345", controlInfo = new ControlInfo { cName = "一号出口" } };

            ParkPlateInfo copy = (ParkPlateInfo)SysUtil.CloneObject(plate);
            // Renaming the copy's lane must leave the original's lane unchanged, which shows
            // controlInfo was copied rather than shared.
            copy.controlInfo.cName = "二号出口";

            Assert.Equal("闽A12345", copy.plateNumber);
            Assert.Equal("一号出口", plate.controlInfo.cName);
        }
    }
}
