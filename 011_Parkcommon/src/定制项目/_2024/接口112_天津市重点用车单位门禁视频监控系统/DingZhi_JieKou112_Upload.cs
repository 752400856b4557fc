/*
 * Logs in to the 112 platform with company code, username and password, and caches the returned
 * access_token for two hours in static fields. The same reply carries the platform's public key,
 * which is stored in publicKey for callers that encrypt uploads. A reply whose code is not "200",
 * or one that fails to parse, keeps the previous token and expiry, so the next call retries.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.unit;
using Park_common.config;
using Park_common.logs;
using System;

namespace Park_manage.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统
{
    /// <summary>
    /// 接口112平台：登录取access_token及加密上报数据用的平台公钥（publicKey）
    /// </summary>
    public class DingZhi_JieKou112_Upload
    {
        /// <summary>
        /// 平台公钥（Base64），随token下发
        /// </summary>
        public static string publicKey = "";
        private static string token = "";
        private static DateTime expiryDate = DateTime.MinValue;

        public static string GetToken()
        {
            if (DateTime.Now >= expiryDate)
            {
                string json = JsonConvert.SerializeObject(new { company_code = ParkConfig.ParkServer_DingZhi_JieKou112_companyCode,
                    username = ParkConfig.ParkServer_DingZhi_JieKou112_username, password = ParkConfig.ParkServer_DingZhi_JieKou112_password });
                string result = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl + "/api/v1/login/getAccessToken", json);
                try
                {
                    JObject obj = JObject.Parse(result);
                    if ("200".Equals(obj.Value<string>("code")) && obj["data"] is JObject data)
                    {
                        token = data.Value<string>("access_token") ?? "";
                        // A missing public_key keeps the earlier key, whereas a missing
                        // access_token sets the token to empty.
                        publicKey = data.Value<string>("public_key") ?? publicKey;
                        expiryDate = DateTime.Now.AddHours(2);
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug("[获取Token]解析返回数据异常：" + ex.Message + "||数据：" + result);
                }
            }
            return token;
        }
    }
}
