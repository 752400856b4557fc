/*
 * A query list of weighbridge entry reviews from Sys_Park_CheckBfLog, newest review first,
 * filtered by plate number.
 */
namespace Park_charge.outPark
{
    /// <summary>
    /// 磅房进出记录：进场审核记录(Sys_Park_CheckBfLog)
    /// </summary>
    public class Form_InOutParkListBF : Park_charge.Form_QueryList
    {
        /// <summary>
        /// checkState 1 reads 已同意, 2 reads 已拒绝, and any other value, including null, reads 未知.
        /// </summary>
        public Form_InOutParkListBF()
            : base("进出记录", "select plateNumber,controlName,inParkTime,checkTime,case checkState when 1 then '已同意' when 2 then '已拒绝' else '未知' end as checkStateStr,coalType,remark from Sys_Park_CheckBfLog where plateNumber like @plateNumber order by checkTime desc",
                  "plateNumber|车牌号码", "controlName|通道", "inParkTime|入场时间", "checkTime|审核时间", "checkStateStr|审核结果", "coalType|货物", "remark|备注")
        {
        }
    }
}
