/*
 * Holds int and decimal settings with no logic of their own. ChargeInfo1 to ChargeInfo5 each embed
 * one through their chargeDayMoney property, and unset values read 0.
 */
namespace Park_bill.entity
{
    public class ChargeDayMoney
    {
        public decimal moreDay_MaxMoney { get; set; }

        public int moreDay_Hour { get; set; }

        public int moreDay_Way { get; set; }

        public int freeTimeType { get; set; }

        public int freeTimeOnlyOne { get; set; }

        public int freeTimeNoAdd { get; set; }

        public int DiscountHasFreeTime { get; set; }

        public int moreDay_Way0_DaysDo { get; set; }

        public int moreDay_Way0_DaysDo2 { get; set; }
    }
}
