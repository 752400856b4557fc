/*
 * Holds the largest parameter set, split mostly into day_4_* and night_4_* groups plus limit, add,
 * discount and mode settings. All of them are plain settable properties with no checks. Ints and
 * decimals default to 0, strings and chargeDayMoney default to null, and IsFree defaults to false.
 */
namespace Park_bill.entity
{
    public class ChargeInfo4
    {
        public int days { get; set; }

        /// <summary>
        /// The day and night begin and end times are kept as strings. No format is enforced here,
        /// so whatever parses them must agree with how they were stored.
        /// </summary>
        public string day_4_beginTime { get; set; }

        public string day_4_endTime { get; set; }

        public int day_4_time1 { get; set; }

        public decimal day_4_money1 { get; set; }

        public int day_4_time2 { get; set; }

        public decimal day_4_money2 { get; set; }

        public int day_4_time3 { get; set; }

        public decimal day_4_money3 { get; set; }

        public int day_4_a3_hour { get; set; }

        public int day_4_a3_time1 { get; set; }

        public decimal day_4_a3_money1 { get; set; }

        public int day_4_a3_time2 { get; set; }

        public decimal day_4_a3_money2 { get; set; }

        public int day_4_time31 { get; set; }

        public int day_4_time32 { get; set; }

        public decimal day_4_money33 { get; set; }

        /// <summary>
        /// The night_4_* fields mirror the day_4_* ones one for one: time31, time32, money33,
        /// beginTime, endTime, time1 to time3, money1 to money3 and the a3 group. The Type and
        /// moneyByCount pair also has both a day and a night version.
        /// </summary>
        public int night_4_time31 { get; set; }

        public int night_4_time32 { get; set; }

        public decimal night_4_money33 { get; set; }

        public string night_4_beginTime { get; set; }

        public string night_4_endTime { get; set; }

        public int night_4_time1 { get; set; }

        public decimal night_4_money1 { get; set; }

        public int night_4_time2 { get; set; }

        public decimal night_4_money2 { get; set; }

        public int night_4_time3 { get; set; }

        public decimal night_4_money3 { get; set; }

        public int night_4_a3_hour { get; set; }

        public int night_4_a3_time1 { get; set; }

        public decimal night_4_a3_money1 { get; set; }

        public int night_4_a3_time2 { get; set; }

        public decimal night_4_a3_money2 { get; set; }

        public int limit_4_type { get; set; }

        public decimal limit_4_money { get; set; }

        public int limit_4_maxMoneyByDayOrNight { get; set; }

        public int limit_4_maxMoneyNoOpen { get; set; }

        public int night_4_Type { get; set; }

        public decimal night_4_moneyByCount { get; set; }

        public int day_4_Type { get; set; }

        public decimal day_4_moneyByCount { get; set; }

        public int add_4_type { get; set; }

        public int add_4_hour1 { get; set; }

        public int add_4_hour2 { get; set; }

        public int add_4_hour3 { get; set; }

        public decimal add_4_hour1to2_Money { get; set; }

        public decimal add_4_hour3_Money { get; set; }

        public decimal add_4_hour4_0ToMoney { get; set; }

        /// <summary>
        /// These day_4_* flags and the later day_4_ToMaxTime and TwoTimeChargeMode fields have no
        /// night_4_* counterpart.
        /// </summary>
        public int day_4_DayInParkAlways { get; set; }

        public int day_4_NightToDay { get; set; }

        public int day_4_DayToNight { get; set; }

        public int day_4_KuaDuanOnlyFirstMoney { get; set; }

        public int dayIsCharge { get; set; }

        /// <summary>
        /// IsFree is the only bool in the class. Every other switch-like field is an int, so 0 is
        /// the unset value for those.
        /// </summary>
        public bool IsFree { get; set; }

        public int IsFreeMinutes { get; set; }

        public int day_4_ToMaxTime { get; set; }

        public int discount_4_type { get; set; }

        public int discount_4_type_open { get; set; }

        public int chargeWay { get; set; }

        public int chargeTimeMode { get; set; }

        public int day_4_TwoTimeChargeMode { get; set; }

        public int day_4_TwoTimeChargeModeByTime { get; set; }

        /// <summary>
        /// This stays null unless assigned, so callers must check it before reading the nested
        /// settings.
        /// </summary>
        public ChargeDayMoney chargeDayMoney { get; set; }
    }
}
