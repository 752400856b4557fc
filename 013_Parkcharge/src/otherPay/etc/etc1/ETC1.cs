/*
 * Pay hands plateInfo, this class's own payList and the name "ETC1" to ETCUtil.NotConnected and
 * returns its result.
 */
using System.Collections.Generic;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.etc.etc1
{
    /// <summary>
    /// ETC1 平台扣费。扣费协议不在本程序中，Pay 应答未支付
    /// </summary>
    public class ETC1
    {
        public static Dictionary<long, string> payList = new Dictionary<long, string>();

        public static Result_ETC Pay(ParkPlateInfo plateInfo)
        {
            return ETCUtil.NotConnected(payList, plateInfo, "ETC1");
        }
    }
}
