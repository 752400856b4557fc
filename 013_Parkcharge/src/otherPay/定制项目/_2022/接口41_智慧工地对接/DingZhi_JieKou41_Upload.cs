/*
 * Uploads entry and exit records, with the pass image, to a construction-site platform, and
 * authorises each post with a token cached in ParkConfig. Token refreshes that token through
 * getAuthenticate whenever it is empty, its expiry cannot be parsed, or the expiry has passed, so
 * callers need not authenticate first. Records are not signed; the token is the only credential
 * passed to PostRecord. Resends from a DataTable reuse the same path with reUpload 1.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口41_智慧工地对接
{
    /// <summary>
    /// 智慧工地平台：appKey+appSecret 认证取令牌（缓存在 ParkServer_DingZhi_JieKou41_token/tokenTime），项目的车辆进出接收后打上 {dz41}
    /// </summary>
    class DingZhi_JieKou41_Upload
    {
        public const string indexStr = "{dz41}";

        /// <summary>
        /// 认证取令牌，有效期 expiresIn 秒
        /// </summary>
        public static void getAuthenticate()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("appKey", ParkConfig.ParkServer_DingZhi_JieKou41_appKey);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou41_appSecret));
            JObject jo = DingZhiUtil.PostJson(" [认证] ", ParkConfig.ParkServer_DingZhi_JieKou41_httpUrl + "/authenticate", data);
            JObject result = jo == null ? null : jo.GetValue("data") as JObject;
            if (result != null)
            {
                int expiresIn;
                int.TryParse(DingZhiUtil.GetValue(result, "expiresIn"), out expiresIn);
                ParkConfig.ParkServer_DingZhi_JieKou41_token = DingZhiUtil.GetValue(result, "token");
                // A missing, zero or negative expiresIn falls back to 7200 seconds. For example,
                // expiresIn 3600 received at 10:00:00 stores 11:00:00. When the reply has no data
                // object, nothing is stored and the old token is kept.
                ParkConfig.ParkServer_DingZhi_JieKou41_tokenTime = DateTime.Now.AddSeconds(expiresIn > 0 ? expiresIn : 7200).ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        private static string Token()
        {
            DateTime tokenTime;
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou41_token) || !DateTime.TryParse(ParkConfig.ParkServer_DingZhi_JieKou41_tokenTime, out tokenTime) || DateTime.Now >= tokenTime)
            {
                getAuthenticate();
            }
            // If authentication failed and no token was ever stored, this returns an empty string,
            // and the next call tries to authenticate again.
            return ParkConfig.ParkServer_DingZhi_JieKou41_token ?? "";
        }

        /// <summary>
        /// ioType：1进场 2出场；reUpload：0实时 1补传
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType, int reUpload)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("projectId", ParkConfig.ParkServer_DingZhi_JieKou41_projectId);
            data.Add("reUpload", reUpload);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou41_httpUrl + "/vehicle/inOut", data, plate, ioType, indexStr, Token());
        }

        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, (plate, ioType) => UploadInOutData(plate, ioType, 1)); }
    }
}
