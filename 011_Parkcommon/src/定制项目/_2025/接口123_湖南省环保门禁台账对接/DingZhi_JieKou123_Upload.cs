/*
 * Sends JSON bodies and multipart file uploads to paths under the configured platform address.
 * Each request carries appKey, timestamp and sign headers that Headers builds fresh. Both public
 * methods only prefix the base address and pass the headers to DingZhiHttp.
 */
using Newtonsoft.Json;
using Park_common.config;
using Park_manage.定制项目._2024;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Park_manage.定制项目._2025.接口123_湖南省环保门禁台账对接
{
    /// <summary>
    /// 接口123平台（open-api）：请求头带appKey、时间戳和签名 MD5(appKey+timestamp+appSecret)
    /// </summary>
    public class DingZhi_JieKou123_Upload
    {
        /// <summary>
        /// 以JSON提交到平台的相对地址url
        /// </summary>
        public static string postData(Dictionary<string, object> data, string url)
        {
            return DingZhiHttp.PostJson(ParkConfig.ParkServer_DingZhi_JieKou123_httpUrl + url, JsonConvert.SerializeObject(data), Headers());
        }

        /// <summary>
        /// 表单上传文件到平台的相对地址url，data为其余表单字段
        /// </summary>
        public static string HttpUploadFile(string url, string fileUrl, string fileName, Dictionary<string, object> data, Encoding encoding)
        {
            return DingZhiHttp.Upload(ParkConfig.ParkServer_DingZhi_JieKou123_httpUrl + url, fileUrl, fileName, data, encoding, Headers());
        }

        private static string[] Headers()
        {
            // Whole milliseconds since the Unix epoch in UTC, computed per request so that each
            // signature uses the current time.
            string timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
            using (MD5 md5 = MD5.Create())
            {
                // The sign is the lowercase hex MD5 (32 characters) of the UTF-8 bytes of appKey,
                // timestamp and appSecret, joined in that order.
                string sign = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(ParkConfig.ParkServer_DingZhi_JieKou123_appKey + timestamp + ParkConfig.ParkServer_DingZhi_JieKou123_appSecret)).Select(b => b.ToString("x2")));
                // Header names and values alternate, three pairs in all.
                return new[] { "appKey", ParkConfig.ParkServer_DingZhi_JieKou123_appKey, "timestamp", timestamp, "sign", sign };
            }
        }
    }
}
