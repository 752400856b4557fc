/*
 * Holds a fourth shape of charge parameters as plain settable properties without logic. Unset
 * numbers read 0 and chargeDayMoney reads null.
 */
namespace Park_bill.entity
{
    public class ChargeInfo5
    {
        /// <summary>
        /// basic_5_money1 through basic_5_money24 are 24 separate decimal properties rather than an
        /// array. Nothing here maps a number to a property, so any caller that picks one by index
        /// needs its own switch or reflection.
        /// </summary>
        public decimal basic_5_money1 { get; set; }

        public decimal basic_5_money2 { get; set; }

        public decimal basic_5_money3 { get; set; }

        public decimal basic_5_money4 { get; set; }

        public decimal basic_5_money5 { get; set; }

        public decimal basic_5_money6 { get; set; }

        public decimal basic_5_money7 { get; set; }

        public decimal basic_5_money8 { get; set; }

        public decimal basic_5_money9 { get; set; }

        public decimal basic_5_money10 { get; set; }

        public decimal basic_5_money11 { get; set; }

        public decimal basic_5_money12 { get; set; }

        public decimal basic_5_money13 { get; set; }

        public decimal basic_5_money14 { get; set; }

        public decimal basic_5_money15 { get; set; }

        public decimal basic_5_money16 { get; set; }

        public decimal basic_5_money17 { get; set; }

        public decimal basic_5_money18 { get; set; }

        public decimal basic_5_money19 { get; set; }

        public decimal basic_5_money20 { get; set; }

        public decimal basic_5_money21 { get; set; }

        public decimal basic_5_money22 { get; set; }

        public decimal basic_5_money23 { get; set; }

        public decimal basic_5_money24 { get; set; }

        public int basic_5_freeTime { get; set; }

        public int basic_5_addMoney { get; set; }

        public decimal basic_5_maxMoney { get; set; }

        public int add_5_type { get; set; }

        public int add_5_time { get; set; }

        public decimal add_5_money { get; set; }

        /// <summary>
        /// This is null unless a caller assigns it.
        /// </summary>
        public ChargeDayMoney chargeDayMoney { get; set; }
    }
}
