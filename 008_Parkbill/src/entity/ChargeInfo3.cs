/*
 * Holds a third shape of charge parameters as plain settable properties. Unset numbers read 0.
 */
namespace Park_bill.entity
{
    public class ChargeInfo3
    {
        public int basic_3_time { get; set; }

        public decimal basic_3_money { get; set; }

        public int basic_3_type { get; set; }

        public decimal add_3_money { get; set; }

        public decimal add_3_money2 { get; set; }

        public int add_3_time2 { get; set; }

        public int basic_3_freeCurrDay { get; set; }

        /// <summary>
        /// This is null unless a caller assigns it.
        /// </summary>
        public ChargeDayMoney chargeDayMoney { get; set; }
    }
}
