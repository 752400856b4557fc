/*
 * Pushes the current free-space record to a platform. comid, parkinglotid and a timestamp are
 * added before the MD5 sign with the configured key, so all three are covered by it.
 */
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2022.接口40_余位上传
{
    /// <summary>
    /// 余位上传：空余车位刷新时上报，comid、parkinglotid 标识，key 签名
    /// </summary>
    class DingZhi_JieKou40_Upload
    {
        public static void UploadSpace()
        {
            Dictionary<string, object> data = DingZhiUtil.SpaceRecord();
            data.Add("comid", ParkConfig.ParkServer_DingZhi_JieKou40_comid);
            data.Add("parkinglotid", ParkConfig.ParkServer_DingZhi_JieKou40_parkinglotid);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou40_key));
            DingZhiUtil.PostJson(" [余位上传] ", ParkConfig.ParkServer_DingZhi_JieKou40_httpUrl, data);
        }
    }
}
