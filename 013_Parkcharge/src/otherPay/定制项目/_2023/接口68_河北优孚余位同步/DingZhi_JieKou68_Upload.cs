/*
 * Builds the free-space record, adds appId, parkId and the current timestamp, signs them with the
 * app secret and posts the map as JSON to the configured URL. The reply is not inspected.
 */
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口68_河北优孚余位同步
{
    /// <summary>
    /// 河北优孚余位同步：空余车位刷新时上报，appId+appSecret 签名
    /// </summary>
    class DingZhi_JieKou68_Upload
    {
        public static void UploadSpaceNumber()
        {
            Dictionary<string, object> data = DingZhiUtil.SpaceRecord();
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou68_appId);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou68_parkId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // The signature is computed over every field added so far, before sign itself is in
            // the map.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou68_appSecret));
            DingZhiUtil.PostJson(" [余位同步] ", ParkConfig.ParkServer_DingZhi_JieKou68_httpUrl, data);
        }
    }
}
