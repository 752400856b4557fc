/*
 * Logs in to the JSON-RPC data service and keeps the returned token in static fields that every
 * caller shares. GetToken posts a login request with the configured account and password only
 * after the cached expiry has passed, and keeps a new string result for two hours. PostByJson
 * passes the body to HttpUtil.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.unit;
using Park_common.config;
using Park_common.logs;
using System;

namespace Park_manage.定制项目._2024.接口93_湖北宜昌重污染天气平台
{
    /// <summary>
    /// 接口93平台（JSON-RPC 2.0，地址 /ln_InterfaceServer/rpc/DataService）：登录取token，提交数据
    /// </summary>
    public class DingZhi_JieKou93_Upload
    {
        private static string token = "";
        private static DateTime expiryDate = DateTime.MinValue;

        /// <summary>
        /// 登录（login，参数：账号、密码）得到的token，2小时内重用；失败时为上次的值
        /// </summary>
        public static string GetToken()
        {
            if (DateTime.Now >= expiryDate)
            {
                // The body is {"jsonrpc":"2.0","id":"1","method":"login","params":[user,pwd]};
                // @params is needed because params is a C# keyword.
                string json = JsonConvert.SerializeObject(new { jsonrpc = "2.0", id = "1", method = "login",
                    @params = new object[] { ParkConfig.ParkServer_DingZhi_JieKou93_user, ParkConfig.ParkServer_DingZhi_JieKou93_pwd } });
                string result = PostByJson(ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl + "/ln_InterfaceServer/rpc/DataService", json);
                try
                {
                    JToken value = JObject.Parse(result)["result"];
                    // Only a string result is taken as a token. Any other reply, or a parse
                    // failure, leaves token and expiryDate unchanged, so the next call logs in
                    // again. Until then the old token is returned, or an empty one before the
                    // first success.
                    if (value != null && value.Type == JTokenType.String)
                    {
                        token = value.ToString();
                        expiryDate = DateTime.Now.AddHours(2);
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug("[登录]解析返回数据异常：" + ex.Message + "||数据：" + result);
                }
            }
            return token;
        }

        public static string PostByJson(string url, string json)
        {
            return HttpUtil.PostByJson(url, json);
        }
    }
}
