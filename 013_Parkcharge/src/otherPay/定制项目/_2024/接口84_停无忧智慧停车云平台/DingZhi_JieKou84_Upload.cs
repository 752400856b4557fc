/*
 * Reports total and free spaces to one platform. The shared space record gets adminId, appId, uid
 * and a timestamp, Md5Sign over those with the appSecret adds sign last, and the result is posted
 * to /park/space.
 */
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口84_停无忧智慧停车云平台
{
    /// <summary>
    /// 停无忧智慧停车云平台：上报车场总车位与剩余车位，参数按应用密钥签名
    /// </summary>
    class DingZhi_JieKou84_Upload
    {
        public static void UploadSpaceNum()
        {
            Dictionary<string, object> data = DingZhiUtil.SpaceRecord();
            data.Add("adminId", ParkConfig.ParkServer_DingZhi_JieKou84_adminId);
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou84_appId);
            data.Add("uid", ParkConfig.ParkServer_DingZhi_JieKou84_uid);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou84_appSecret));
            DingZhiUtil.PostJson(" [上报车位数] ", ParkConfig.ParkServer_DingZhi_JieKou84_httpUrl + "/park/space", data);
        }
    }
}
