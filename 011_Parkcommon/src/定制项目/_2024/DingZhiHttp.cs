/*
 * Sends POST requests through one shared HttpClient, either with a JSON body or as multipart form
 * data with an optional file. Extra headers are given as name/value pairs. Send blocks on the
 * async call and returns the response body whatever the HTTP status. On any exception it logs the
 * message and returns an empty string.
 */
using Park_common.logs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 台账平台的HTTP请求：JSON或表单（含文件）提交，可带平台要求的请求头；失败时记日志并返回""
    /// </summary>
    internal static class DingZhiHttp
    {
        /// <summary>
        /// Shared by every call so connections are reused; the 30-second timeout applies to each
        /// request.
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public static string PostJson(string url, string json, params string[] headers)
        {
            return Send(url, new StringContent(json ?? "", Encoding.UTF8, "application/json"), headers);
        }

        /// <summary>
        /// multipart/form-data：fields为表单字段，filePath存在时以fileName作为"file"字段的文件名
        /// </summary>
        public static string Upload(string url, string filePath, string fileName, IDictionary<string, object> fields, Encoding encoding, params string[] headers)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            if (fields != null)
            {
                foreach (KeyValuePair<string, object> field in fields)
                {
                    // Null field values are sent as empty strings, and a null encoding falls back
                    // to UTF-8.
                    content.Add(new StringContent(field.Value == null ? "" : field.Value.ToString(), encoding ?? Encoding.UTF8), field.Key);
                }
            }
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                // The whole file is read into memory; when the path is empty or the file does not
                // exist, the form goes out without a file part.
                content.Add(new ByteArrayContent(File.ReadAllBytes(filePath)), "file", fileName);
            }
            return Send(url, content, headers);
        }

        /// <summary>
        /// 照片压缩到300K以内的base64（不带"data:image/jpg;base64,"前缀）；文件不存在时为""
        /// </summary>
        public static string ImageBase64(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return "";
            }
            // Strips the data-URI prefix so only the Base64 payload remains.
            return Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(path, 300).Replace("data:image/jpg;base64,", "");
        }

        /// <summary>
        /// headers：名称、值依次排列
        /// </summary>
        private static string Send(string url, HttpContent content, string[] headers)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url) { Content = content };
                // Headers come in pairs: {"Token", "abc"} adds one header, Token: abc. A trailing
                // name without a value is ignored.
                for (int i = 0; i + 1 < headers.Length; i += 2)
                {
                    request.Headers.TryAddWithoutValidation(headers[i], headers[i + 1]);
                }
                // Waiting on Result wraps failures in AggregateException, which is why the catch
                // logs the inner exception's message.
                return client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                Exception e = ex.InnerException ?? ex;
                Log.Debug("url:" + url + " |访问异常：" + e.Message);
                return "";
            }
        }
    }
}
