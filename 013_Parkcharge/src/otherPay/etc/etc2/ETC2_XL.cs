/*
 * Pay returns ETCUtil.NotConnected's result for this class's payList under the name "ETC2_XL".
 * PayCancel logs the order and reason, and etc_xinLian logs the plate number; neither sends
 * anything.
 */
using System.Collections.Generic;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.etc.etc2
{
    /// <summary>
    /// ETC2_XL 平台扣费。扣费协议不在本程序中，Pay 应答未支付
    /// </summary>
    public class ETC2_XL
    {
        public static Dictionary<long, string> payList = new Dictionary<long, string>();

        public static Result_ETC Pay(ParkPlateInfo plateInfo)
        {
            return ETCUtil.NotConnected(payList, plateInfo, "ETC2_XL");
        }

        /// <summary>
        /// 撤销扣费
        /// </summary>
        public static void PayCancel(string parkInOutOrder, string reason)
        {
            // String concatenation turns a null order or reason into empty text, so this never
            // throws on null.
            logs.NetWorkLog.Save("ETC2_XL平台未接入，撤销扣费：" + parkInOutOrder + "|" + reason);
        }

        /// <summary>
        /// 入场通知
        /// </summary>
        public static void etc_xinLian(ParkPlateInfo plateInfo)
        {
            // plateInfo must not be null, because its plateNumber is read for the log line.
            logs.NetWorkLog.Save(plateInfo.plateNumber + "|ETC2_XL平台未接入，不发送入场通知");
        }
    }
}
