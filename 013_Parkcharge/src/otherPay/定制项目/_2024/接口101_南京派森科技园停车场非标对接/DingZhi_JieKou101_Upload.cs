/*
 * Reports the park's space counts to one platform. It takes the shared space record and adds the
 * configured comid and parkId plus a timestamp, then signs the result with the configured key and
 * posts it as JSON.
 */
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口101_南京派森科技园停车场非标对接
{
    /// <summary>
    /// 南京派森科技园停车场（非标）：上报总车位与剩余车位，参数带单位编号、车场编号与时间戳，按密钥签名
    /// </summary>
    class DingZhi_JieKou101_Upload
    {
        public static void UploadSpaceNumber()
        {
            Dictionary<string, object> data = DingZhiUtil.SpaceRecord();
            data.Add("comid", ParkConfig.ParkServer_DingZhi_JieKou101_comid);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou101_parkId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // Sign is added last, so it covers every field above but not itself.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou101_key));
            DingZhiUtil.PostJson(" [上报车位数] ", ParkConfig.ParkServer_DingZhi_JieKou101_httpUrl, data);
        }
    }
}
