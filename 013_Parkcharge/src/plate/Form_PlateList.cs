/*
 * A query list of registered monthly cars from V_Park_PlateList, ordered by plate number, showing
 * owner, validity period, balance and parking space.
 */
namespace Park_charge.plate
{
    /// <summary>
    /// 月租车辆：登记的车牌、车主与有效期
    /// </summary>
    public class Form_PlateList : Form_QueryList
    {
        public Form_PlateList()
            : base("月租车辆", "select * from V_Park_PlateList where plateNumber like @plateNumber order by plateNumber",
                  "plateNumber|车牌号码", "pName|车主姓名", "pPhone|联系电话", "departName|所属部门", "authTypeStr|车辆类型", "beginTime|开始时间", "endTime|结束时间", "balance|余额", "plateParkingSpaceName|车位")
        {
        }
    }
}
