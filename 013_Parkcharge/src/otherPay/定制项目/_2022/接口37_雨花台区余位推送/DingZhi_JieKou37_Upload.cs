/*
 * Pushes the current free-space record to the Yuhuatai platform. appId and parkId are added before
 * the RSA sign, so both are signed. Unlike the other uploaders here, this payload carries no
 * timestamp.
 */
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_common.config;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2022.接口37_雨花台区余位推送
{
    /// <summary>
    /// 雨花台区余位推送：空余车位刷新时上报，appId 标识，priKey 做RSA签名
    /// </summary>
    class DingZhi_JieKou37_Upload
    {
        public static void UploadSpace()
        {
            Dictionary<string, object> data = DingZhiUtil.SpaceRecord();
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou37_appId);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou37_parkId);
            data.Add("sign", DingZhi_JieKou112_RsaEncryptUtil.Sign(DingZhiUtil.SortedText(data), ParkConfig.ParkServer_DingZhi_JieKou37_priKey));
            DingZhiUtil.PostJson(" [余位推送] ", ParkConfig.ParkServer_DingZhi_JieKou37_httpUrl, data);
        }
    }
}
