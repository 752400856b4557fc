using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.logs;
using System;
using System.Collections.Generic;
using System.Text;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口104、116台账平台的会话：用配置的密钥加密取Token（/token），平台同时下发本次会话的密钥；
    /// 之后的请求带Token请求头，数据用会话密钥加密，返回用会话密钥解密。Token按2小时有效
    /// </summary>
    internal class DingZhiAesPlatform
    {
        private readonly Func<string> httpUrl, enterpriseCode, appId, configKey;
        private string token = "", secretKey = "";
        private DateTime expiryDate = DateTime.MinValue;

        /// <summary>
        /// 各项配置按ParkConfig的字段名（接口号不同）在调用时读取
        /// </summary>
        public DingZhiAesPlatform(string jieKou)
        {
            httpUrl = Config(jieKou, "httpUrl");
            enterpriseCode = Config(jieKou, "enterpriseCode");
            appId = Config(jieKou, "appId");
            configKey = Config(jieKou, "secretKey");
        }

        private static Func<string> Config(string jieKou, string name)
        {
            System.Reflection.FieldInfo field = typeof(Park_common.config.ParkConfig).GetField("ParkServer_DingZhi_JieKou" + jieKou + "_" + name);
            return () => (string)field.GetValue(null);
        }

        public string GetToken()
        {
            if (DateTime.Now >= expiryDate && !string.IsNullOrEmpty(enterpriseCode()))
            {
                Dictionary<string, object> param = new Dictionary<string, object> { { "enterpriseCode", enterpriseCode() }, { "appid", appId() } };
                param.Add("sign", DingZhi_JieKou104_Sign.CreateSign(param));
                string result = DingZhi_JieKou104_Sign.AesDecrypt(DingZhiHttp.PostJson(httpUrl() + "/token", DingZhi_JieKou104_Sign.AesEncrypt(JsonConvert.SerializeObject(param), configKey())), configKey());
                JObject data = Data(result, "[获取Token]");
                if (data != null)
                {
                    token = data.Value<string>("token") ?? "";
                    secretKey = data.Value<string>("secretKey") ?? "";
                    expiryDate = DateTime.Now.AddHours(2);
                }
            }
            return token;
        }

        /// <summary>
        /// 上传文件，返回平台的文件编号uid（失败为""）；fileType 0图片1视频
        /// </summary>
        public string UploadFile(string fileUrl, string fileName, int fileType)
        {
            string apiToken = GetToken();
            Dictionary<string, object> param = new Dictionary<string, object> { { "enterpriseCode", enterpriseCode() }, { "fileType", fileType } };
            param.Add("sign", DingZhi_JieKou104_Sign.CreateSign(param));
            foreach (string key in new List<string>(param.Keys))
            {
                param[key] = DingZhi_JieKou104_Sign.AesEncrypt(param[key].ToString(), secretKey);
            }
            string result = DingZhi_JieKou104_Sign.AesDecrypt(DingZhiHttp.Upload(httpUrl() + "/upload", fileUrl, fileName, param, Encoding.UTF8, "Token", apiToken), secretKey);
            JObject data = Data(result, "[上传文件]");
            return data == null ? "" : data.Value<string>("uid") ?? "";
        }

        /// <summary>
        /// 提交已签名的数据，返回解密后的平台应答
        /// </summary>
        public string Post(string path, Dictionary<string, object> data)
        {
            string apiToken = GetToken();
            string json = JsonConvert.SerializeObject(data);
            Log.Debug("发送台账平台数据：" + httpUrl() + path + "|数据：" + json);
            string result = DingZhi_JieKou104_Sign.AesDecrypt(DingZhiHttp.PostJson(httpUrl() + path, DingZhi_JieKou104_Sign.AesEncrypt(json, secretKey), "Token", apiToken), secretKey);
            Log.Debug("收到台账平台数据：" + result);
            return result;
        }

        /// <summary>
        /// 应答code为"1"时的data
        /// </summary>
        private static JObject Data(string result, string action)
        {
            try
            {
                JObject obj = JObject.Parse(result);
                return "1".Equals(obj.Value<string>("code")) ? obj["data"] as JObject : null;
            }
            catch (Exception ex)
            {
                Log.Debug(action + "解析返回数据异常：" + ex.Message + "||数据：" + result);
                return null;
            }
        }
    }
}
