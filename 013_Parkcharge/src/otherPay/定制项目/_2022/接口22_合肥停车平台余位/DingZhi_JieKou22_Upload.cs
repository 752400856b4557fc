/*
 * Reports the park's space counts with its configured park id in one unsigned JSON post, and
 * ignores the response.
 */
using Park_common.config;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2022.接口22_合肥停车平台余位
{
    /// <summary>
    /// 合肥停车平台：空余车位刷新时上报车场余位
    /// </summary>
    class DingZhi_JieKou22_Upload
    {
        public static void UploadSpace()
        {
            Dictionary<string, object> data = DingZhiUtil.SpaceRecord();
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou22_parkId);
            DingZhiUtil.PostJson(" [余位上报] ", ParkConfig.ParkServer_DingZhi_JieKou22_httpUrl, data);
        }
    }
}
