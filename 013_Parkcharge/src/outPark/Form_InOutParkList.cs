/*
 * A query list of exit records read from V_Park_OutParkRecords, newest exit first, filtered by
 * plate number and showing fees, payment split and cashier.
 */
namespace Park_charge.outPark
{
    /// <summary>
    /// 进出记录：出场记录与收费
    /// </summary>
    public class Form_InOutParkList : Park_charge.Form_QueryList
    {
        /// <summary>
        /// Each column argument pairs a view field with its header as field|header.
        /// </summary>
        public Form_InOutParkList()
            : base("进出记录", "select * from V_Park_OutParkRecords where plateNumber like @plateNumber order by OutParkTime desc",
                  "plateNumber|车牌号码", "authTypeStr|车辆类型", "InParkTime|入场时间", "InParkControlName|入场通道", "OutParkTime|出场时间", "OutParkControlName|出场通道",
                  "receiveMoney|应收金额", "nowPayMoney|现金", "prePayMoney|网络支付", "freeMoney|优惠金额", "OutParkUserName|收费人员")
        {
        }
    }
}
