/*
 * Batch top-up: adds the entered amount, 0 to 1,000,000 with two decimals, to each selected
 * vehicle's balance, counting a null balance as 0.
 */
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 储值车批量充值：选中车辆的余额加上充值金额
    /// </summary>
    public class Form_Balance : Form_PlateBatch
    {
        public Form_Balance(string ids) : this(ids, new NumericUpDown { Maximum = 1000000, DecimalPlaces = 2 })
        {
        }

        /// <summary>
        /// The same control is both shown and read by the value lambda.
        /// </summary>
        private Form_Balance(string ids, NumericUpDown money)
            : base(ids, "储值车批量充值", "充值金额(元)", money, "balance=coalesce(balance,0)+@value", () => money.Value)
        {
        }
    }
}
