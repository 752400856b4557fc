/*
 * Serializable card record: card number, balance and an integer card type.
 */
using System;

namespace Park_common.entity.plate
{
    [Serializable]
    public class CardInfo
    {
        public long id { get; set; }
        public string cardNumber { get; set; }
        /// <summary>
        /// The balance is decimal, so money sums avoid binary rounding.
        /// </summary>
        public decimal balance { get; set; }
        public int cardType { get; set; }
    }
}
