/*
 * Authenticates against the 120 platform and posts data to resource/method paths. GetToken sends
 * client id, secret, user name and password with a callerId header pair. It accepts only replies
 * whose code is "10000" and caches that token for two hours in static fields. postData passes
 * callerId, projectCode and token as name/value pairs to DingZhiHttp.PostJson, and it calls
 * GetToken on every request, so an expired token is fetched again first.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.logs;
using System;

namespace Park_manage.定制项目._2024.接口120_沧州门禁数据对接
{
    /// <summary>
    /// 接口120平台：账号登录取token，再按 资源/方法 提交数据（如 vehicle/sync）
    /// </summary>
    public class DingZhi_JieKou120_Upload
    {
        private static string token = "";
        private static DateTime expiryDate = DateTime.MinValue;

        public static string GetToken()
        {
            if (DateTime.Now >= expiryDate)
            {
                string json = JsonConvert.SerializeObject(new { clientId = ParkConfig.ParkServer_DingZhi_JieKou120_clientId, clientSecret = ParkConfig.ParkServer_DingZhi_JieKou120_clientSecret,
                    userName = ParkConfig.ParkServer_DingZhi_JieKou120_userName, password = ParkConfig.ParkServer_DingZhi_JieKou120_password });
                string result = DingZhiHttp.PostJson(ParkConfig.ParkServer_DingZhi_JieKou120_httpUrl + "/auth/token", json, "callerId", ParkConfig.ParkServer_DingZhi_JieKou120_callerId);
                try
                {
                    JObject obj = JObject.Parse(result);
                    // Any other code, a missing data object or a parse error keeps the old token
                    // and expiry, so the login is tried again on the next call.
                    if ("10000".Equals(obj.Value<string>("code")) && obj["data"] is JObject data)
                    {
                        // A successful reply without a token field still stores "" for two hours.
                        token = data.Value<string>("token") ?? "";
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

        /// <summary>
        /// 提交数据：resource 如vehicle、inVehicle、nonRoadVehicle，method 如sync、modify
        /// </summary>
        public static string postData(string json, string resource, string method)
        {
            // Example: resource vehicle with method sync posts to httpUrl + "/vehicle/sync".
            return DingZhiHttp.PostJson(ParkConfig.ParkServer_DingZhi_JieKou120_httpUrl + "/" + resource + "/" + method, json,
                "callerId", ParkConfig.ParkServer_DingZhi_JieKou120_callerId, "projectCode", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode, "token", GetToken());
        }
    }
}
