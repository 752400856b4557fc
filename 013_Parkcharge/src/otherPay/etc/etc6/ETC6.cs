/*
 * Pay returns ETCUtil.NotConnected's result for this class's payList under the name "ETC6".
 * InitDeviceInfo and GetApiToken each only write one network-log line and fetch nothing.
 */
using System.Collections.Generic;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.etc.etc6
{
    /// <summary>
    /// ETC6 平台扣费。扣费协议不在本程序中，Pay 应答未支付
    /// </summary>
    public class ETC6
    {
        public static Dictionary<long, string> payList = new Dictionary<long, string>();

        public static Result_ETC Pay(ParkPlateInfo plateInfo)
        {
            return ETCUtil.NotConnected(payList, plateInfo, "ETC6");
        }

        /// <summary>
        /// 加载设备信息
        /// </summary>
        public static void InitDeviceInfo()
        {
            logs.NetWorkLog.Save("ETC6平台未接入，不加载设备信息");
        }

        /// <summary>
        /// 获取接口令牌
        /// </summary>
        public static void GetApiToken()
        {
            logs.NetWorkLog.Save("ETC6平台未接入，不获取令牌");
        }
    }
}
