/*
 * Exposes a static payList keyed by long and an InitDeviceInfo that writes one line to the network
 * log.
 */
using System.Collections.Generic;

namespace Park_charge.otherPay.etc.etc2
{
    /// <summary>
    /// ETC2 平台设备。平台协议不在本程序中
    /// </summary>
    public class ETC2
    {
        public static Dictionary<long, string> payList = new Dictionary<long, string>();

        /// <summary>
        /// 加载设备信息
        /// </summary>
        public static void InitDeviceInfo()
        {
            logs.NetWorkLog.Save("ETC2平台未接入，不加载设备信息");
        }
    }
}
