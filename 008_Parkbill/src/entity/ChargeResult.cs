/*
 * Carries the outcome of one charge calculation: a status code, a message and money and time
 * amounts. It is marked Serializable so the runtime can serialize instances.
 */
namespace Park_bill.entity
{
    using System;

    [Serializable]
    public class ChargeResult
    {
        /// <summary>
        /// PayBill sets this to 1 only on success. On every failure path it keeps the default 0.
        /// </summary>
        public int code { get; set; }

        public string message { get; set; }

        public decimal receiveMoney { get; set; }

        /// <summary>
        /// PayBill never sets freeMoney, prePayMoney, nowPayMoney, freeParkTime or
        /// chargeStandardId, so its results carry 0 in each of them.
        /// </summary>
        public decimal freeMoney { get; set; }

        public decimal prePayMoney { get; set; }

        public decimal nowPayMoney { get; set; }

        public int freeParkTime { get; set; }

        public int chargeStandardId { get; set; }
    }
}
