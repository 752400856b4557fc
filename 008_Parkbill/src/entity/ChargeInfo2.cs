/*
 * Holds a second shape of charge parameters as plain settable properties with no logic. Unset
 * numbers read 0, and the string and nested-object properties read null.
 */
namespace Park_bill.entity
{
    public class ChargeInfo2
    {
        public decimal basic_2_money { get; set; }

        public int basic_2_time { get; set; }

        public int add_2_type { get; set; }

        /// <summary>
        /// add_2_time1 is a string, while add_2_time2 and add_2_time3 are ints. The class does not
        /// convert between them.
        /// </summary>
        public string add_2_time1 { get; set; }

        public decimal add_2_money1 { get; set; }

        public int add_2_time2 { get; set; }

        public decimal add_2_money2 { get; set; }

        public int add_2_time3 { get; set; }

        public decimal add_2_money3 { get; set; }

        public decimal basic_2_MaxMoney { get; set; }

        /// <summary>
        /// JieTi2 to JieTi6 form parallel groups. Each number has a bare int, an int _Time and a
        /// decimal _Money property, so one step's data is spread across three properties that must
        /// be kept in step.
        /// </summary>
        public int basic_2_JieTi2 { get; set; }

        public int basic_2_JieTi3 { get; set; }

        public int basic_2_JieTi4 { get; set; }

        public int basic_2_JieTi5 { get; set; }

        public int basic_2_JieTi6 { get; set; }

        public int basic_2_JieTi2_Time { get; set; }

        public int basic_2_JieTi3_Time { get; set; }

        public int basic_2_JieTi4_Time { get; set; }

        public int basic_2_JieTi5_Time { get; set; }

        public int basic_2_JieTi6_Time { get; set; }

        public decimal basic_2_JieTi2_Money { get; set; }

        public decimal basic_2_JieTi3_Money { get; set; }

        public decimal basic_2_JieTi4_Money { get; set; }

        public decimal basic_2_JieTi5_Money { get; set; }

        public decimal basic_2_JieTi6_Money { get; set; }

        public int basic_2_JieTi_Add { get; set; }

        public int basic_2_JieTi_Add_Time { get; set; }

        /// <summary>
        /// This is null until assigned, and nothing in this class creates it.
        /// </summary>
        public ChargeDayMoney chargeDayMoney { get; set; }
    }
}
