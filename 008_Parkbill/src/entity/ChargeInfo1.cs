/*
 * Holds one set of charge parameters as plain settable properties, with no validation and no
 * defaults beyond the types' own. Unset ints and decimals read 0, and add_time1 and chargeDayMoney
 * read null.
 */
namespace Park_bill.entity
{
    public class ChargeInfo1
    {
        public int basicMode { get; set; }

        public int basic_a3_hour { get; set; }

        public int basic_a3_time1 { get; set; }

        public decimal basic_a3_money1 { get; set; }

        public int basic_a3_time2 { get; set; }

        public decimal basic_a3_money2 { get; set; }

        public decimal limit_twoday { get; set; }

        public decimal limit_month { get; set; }

        public int basic_time1 { get; set; }

        public decimal basic_money1 { get; set; }

        public int basic_time2 { get; set; }

        public decimal basic_money2 { get; set; }

        public int basic_time2_parkHour { get; set; }

        public int basic_time3 { get; set; }

        public decimal basic_money3 { get; set; }

        public int add_type { get; set; }

        /// <summary>
        /// add_time1 is the only string among the add_* fields, while add_time2 is an int. Any
        /// parsing of this text happens outside this class.
        /// </summary>
        public string add_time1 { get; set; }

        public decimal add_money1 { get; set; }

        public int add_time2 { get; set; }

        public decimal add_money2 { get; set; }

        public int limit_type { get; set; }

        public int limit_time1 { get; set; }

        public decimal limit_money1 { get; set; }

        public decimal limit_money2 { get; set; }

        public decimal limit_money3 { get; set; }

        public int basic_freetime { get; set; }

        /// <summary>
        /// This stays null unless a caller assigns it, because nothing here creates the nested
        /// ChargeDayMoney. Code that reads its fields must handle null.
        /// </summary>
        public ChargeDayMoney chargeDayMoney { get; set; }

        public int hour24_type { get; set; }

        public int over0ToFirstCharge { get; set; }

        public int basic_freetime_everyday { get; set; }
    }
}
