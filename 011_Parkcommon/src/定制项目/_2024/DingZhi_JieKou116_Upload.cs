/*
 * Client for a second ledger platform that follows the same protocol as DingZhi_JieKou104_Upload,
 * with its own configuration keys and its own static token, session key and expiry. GetToken
 * refreshes this cache through GetApiToken when it has expired. UploadVehicle posts an encrypted
 * JSON body. UploadFile sends separately encrypted form fields plus the file and returns the uid
 * from the reply. DingZhi_JieKou116_Sign adds nothing to DingZhi_JieKou104_Sign, so the signing
 * and AES rules are identical. Failures are logged and come back as empty or undecrypted strings,
 * not exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.logs;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口116 武汉空空智能环保系统（台账）：Token、上传文件、车辆信息上报（后台和岗亭共用；岗亭的通道、通行记录等在Park_charge的同名类里，继承此类）
    /// </summary>
    public class DingZhi_JieKou116_Upload
    {
        /// <summary>
        /// Token from the last successful fetch; null before the first one.
        /// </summary>
        private static string token1;
        /// <summary>
        /// Session key used to encrypt every call after the token request. It is distinct from the
        /// 104 client's key because each class has its own static fields.
        /// </summary>
        protected static string secretKey;
        /// <summary>
        /// MinValue forces a fetch on the first GetToken; only a successful reply moves it forward.
        /// </summary>
        private static DateTime expiryDate = DateTime.MinValue;//token过期时间
        /// <summary>
        /// 20241029 取Token值
        /// </summary>
        /// <returns></returns>
        public static string GetToken()
        {
            // While fetches keep failing, every call makes a new attempt, because the expiry only
            // advances on success.
            if (DateTime.Now >= expiryDate)
            {
                GetApiToken(1);
            }
            return token1;
        }
        /// <summary>
        /// 50002 企业用户登录验证
        /// 获取Token和秘钥
        /// </summary>
        /// <param name="t"></param>
        public static void GetApiToken(int t)
        {
            // Without a configured enterprise code no request is sent and the cache stays as it
            // was.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode))
            {
                Log.Info("企业编号未获取到，无法执行上传程序");
                return;
            }
            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            formData.Add("appid", ParkConfig.ParkServer_DingZhi_JieKou116_appId);

            //把秘钥放在JSON数据的最后
            formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));

            // With code E and appid A, the sign is the MD5 of "appid=A&enterpriseCode=E", and the
            // body carries all three fields.
            String json = JsonConvert.SerializeObject(formData);

            string param1 = " [获取Token] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/token";
            Log.Info("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

            json = JsonConvert.SerializeObject(formData);//不用加密数据
            //加密数据
            string key = ParkConfig.ParkServer_DingZhi_JieKou116_secretKey;
            // The token request uses the configured key, because the session key only comes back
            // in its reply.
            json = DingZhi_JieKou116_Sign.AesEncrypt(json, key);//加密数据
            Log.Info("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|加密数据：" + json);

            // An empty token means no Token header on this request.
            String result = PostByJson(url, json, "");
            // Reply text that is not ciphertext for this key, such as a plain error, is kept as
            // is; a failed request gives "".
            result = DingZhi_JieKou116_Sign.AesDecrypt(result, key);//解密返回数据
            Log.Info("收到武汉空空智能环保系统数据：" + param1 + result);

            JObject resultJson = null;
            try
            {
                // Text that is not JSON, or a JSON array, throws here, leaving resultJson null and
                // the cache untouched.
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                Log.Info("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (resultJson != null)
            {
                if (resultJson.ContainsKey("code"))
                {
                    String code = resultJson.GetValue("code").ToString();
                    // Codes compare as text, so numeric 1 and string "1" both mean success.
                    if ("1".Equals(code) && resultJson.ContainsKey("data"))
                    {
                        JObject msgObj = null;
                        try
                        {
                            // A data value that is not an object fails the cast and is ignored,
                            // leaving the cache as it was.
                            msgObj = (JObject) resultJson.GetValue("data");
                        }
                        catch (Exception)
                        {
                
                        }
                        if (msgObj != null)
                        {
                            String token = "";
                            if (msgObj.ContainsKey("token"))
                            {
                                token = msgObj.GetValue("token").ToString();
                            }
                            // Token and key are replaced as a pair. Absent entries become "", yet
                            // the expiry still moves two hours ahead.
                            token1 = token;
                            secretKey = "";
                            if (msgObj.ContainsKey("secretKey"))
                            {
                                secretKey = msgObj.GetValue("secretKey").ToString();
                            }
                            expiryDate = DateTime.Now.AddHours(2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 20241029 50007 车辆信息上传
        /// </summary>
        /// <param name="path">地址：车辆/entryVehicle，厂内车辆/factoryVehicle，非道路移动机械/nonRoadVehicle</param>
        public static String UploadVehicle(Dictionary<String, object> formData, String path = "/entryVehicle")
        {
 
            String json = JsonConvert.SerializeObject(formData);

            // Fetching the token first means a refresh also updates secretKey before the body is
            // encrypted with it.
            string token = GetToken();
            string param1 = " [车辆基本信息上传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + path;
            Log.Info("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

            //加密数据
            json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据
            // The whole JSON body is one ciphertext, not encrypted field by field as in
            // UploadFile.
            Log.Info("发送系统数据：" + param1 + "|地址：" + url + "|加密数据：" + json);

            String result = PostByJson(url, json, token);
            result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
            Log.Info("收到武汉空空智能环保系统数据：" + param1 + result);

            // Returns the decrypted reply text, the raw reply if decryption fails, or "" after a
            // failed request.
            return result;
        }
        /// <summary>
        /// 50012 通用文件上传(企业提交数据)
        /// 注意： 1、文件名称中最后的"_3"表示文件分片递增（0起始）。
        /// 2、提交参数： enterpriseCode、 totalLength、 file、 fileName、 url
        /// 默认只有一个分片 _0
        /// </summary>
        /// <param name="fileName"></param>
        public static String UploadFile(string fileUrl, String fileName, int fileType)
        {
            // Without a session key, which only a successful GetToken sets, nothing is sent and ""
            // is returned.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                return "";
            }
            Log.Info("上传文件：" + fileUrl);
            string uid = "";
            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            formData.Add("fileType", fileType);//"^0 ^1 源文件md5检验码 ^2"

            // The sign covers enterpriseCode and fileType, e.g. the MD5 of
            // "enterpriseCode=E&fileType=1" for fileType 1.
            formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));

            String json = JsonConvert.SerializeObject(formData);

            //加密数据
            //加密数据，使用PKCS5Padding填充、AES/ECB/PKCS5Padding加密模式。加密时使用base64编码。加密后，
            //urlEncode（encoding= utf-8）得到最终值。例如：RDWf21f2LqBht+Rgb5pH0g% 3D%3D。
            formData["enterpriseCode"] = DingZhi_JieKou116_Sign.AesEncrypt(formData["enterpriseCode"].ToString(), secretKey);//加密数据
            // fileType is converted to text before encryption, so 1 becomes "1"; each field
            // becomes a separate ciphertext.
            formData["fileType"] = DingZhi_JieKou116_Sign.AesEncrypt(formData["fileType"].ToString(), secretKey);//加密数据
            formData["sign"] = DingZhi_JieKou116_Sign.AesEncrypt(formData["sign"].ToString(), secretKey);//加密数据
            json = JsonConvert.SerializeObject(formData);

            // The token is fetched after the fields are encrypted; it only goes into the Token
            // header.
            string token = GetToken();
            string param1 = " [上传文件] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/upload";
            Log.Info("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

            // Sends the encrypted fields as plain form parts and the file as the "file" part under
            // fileName; unlike the 104 client, this one does not delete the local file afterwards.
            string result = HttpUploadFile(url, fileUrl, fileName, formData, Encoding.UTF8, token);


            result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);
            Log.Info("收到武汉空空智能环保系统数据：" + param1 + result);
            JObject resultJson = null;
            try
            {
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                Log.Info("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (resultJson != null)
            {
                if (resultJson.ContainsKey("code"))
                {
                    String code = resultJson.GetValue("code").ToString();
                    if ("1".Equals(code) && resultJson.ContainsKey("data"))
                    {
                        JObject msgObj = null;
                        try
                        {
                            msgObj = (JObject)resultJson.GetValue("data");
                        }
                        catch (Exception)
                        {

                        }
                        if (msgObj != null)
                        {
                            if (msgObj.ContainsKey("uid"))
                            {
                                String uidTemp = msgObj.GetValue("uid").ToString();
                                uid = uidTemp;
                            }

                        }
                    }
                }
            }
            // Only a code of 1 with a data object holding uid yields a value; everything else
            // returns "".
            return uid;

        }

        /// <summary>
        /// 以JSON数据格式发送数据
        /// </summary>
        protected static String PostByJson(String url, String json, String token)
        {

            // Returned empty when any step throws.
            String result = "";
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "POST";
                webRequest.ContinueTimeout = 30 * 1000;//建立连接的延时（毫秒）
                // Skips the 100-Continue handshake so the body goes out right after the headers.
                webRequest.ServicePoint.Expect100Continue = false;
                webRequest.ReadWriteTimeout = 30 * 1000;//请求/接收的延时（毫秒）
                webRequest.Timeout = 30 * 1000;
                webRequest.ContentType = "application/json";//设置http标头，表示请求的数据类型
                if (!String.IsNullOrEmpty(token))
                {
                    webRequest.Headers.Add("Token", token);
                }
                // The bodies posted here are Base64 ciphertext, pure ASCII, so the system default
                // encoding yields the same bytes as UTF-8.
                byte[] postData = Encoding.Default.GetBytes(json);
                webRequest.ContentLength = postData.Length;

                using (Stream requestStream = webRequest.GetRequestStream())
                {
                    requestStream.Write(postData, 0, postData.Length);
                    requestStream.Close();
                }
                // Any non-success status throws WebException here; the catch logs its message, and
                // the response body is not read.
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                Stream responseStream = webResponse.GetResponseStream();
                using (StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8))
                {
                    result = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Log.Info("url:" + url + " |访问异常：" + ex.Message);
            }
            Log.Info("url:" + url + " |result：" + result);
            return result;
        }

        private static string HttpUploadFile(string url, string fileUrl, string fileName, Dictionary<string, object> data, Encoding encoding, string token)
        {
            // The tick count in hex keeps the boundary different on each call.
            var boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");

            // Every part opens with CRLF, dashes and the boundary. That CRLF also closes the
            // previous value, which the field template leaves without a line end.
            var boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            var boundaryendbytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");


            try
            {
                var webrequest = (HttpWebRequest)WebRequest.Create(url);
                webrequest.ContentType = "multipart/form-data; boundary=" + boundary;
                webrequest.Method = "POST";
                webrequest.Accept = "*/*";//接受任意类型
                webrequest.KeepAlive = false;
                // All three timeouts are 30 seconds here, against 10 seconds in the 104 client's
                // upload.
                webrequest.Timeout = 30 * 1000;
                webrequest.ContinueTimeout = 30 * 1000;
                webrequest.ReadWriteTimeout = 30 * 1000;

                if (!String.IsNullOrEmpty(token))
                {
                    webrequest.Headers.Add("Token", token);
                }
                webrequest.UseDefaultCredentials = true;
                webrequest.ServicePoint.Expect100Continue = false;//这行一定要, 不然第二次 HTTP POST 不成功
                webrequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";

                var requestStream = new MemoryStream();
                string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";

                if (data != null)
                {
                    foreach (string key in data.Keys)
                    {
                        requestStream.Write(boundarybytes, 0, boundarybytes.Length);
                        // Each value is written as its ToString text, here the encrypted Base64
                        // strings.
                        string formitem = string.Format(headerTemplate, key, data[key]);
                        byte[] formitembytes = encoding.GetBytes(formitem);
                        requestStream.Write(formitembytes, 0, formitembytes.Length);
                    }
                }
                int bytesRead = 0;
                byte[] buffer = new byte[4096];
                if (!string.IsNullOrEmpty( fileUrl) && File.Exists(fileUrl))
                {
                    //可增加循环多次
                    string headerTemplate1 = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"" + "\r\nContent-Type: image/jpeg " + "\r\n\r\n";
                    // The file part is always typed image/jpeg and carries fileName as its
                    // filename.
                    requestStream.Write(boundarybytes, 0, boundarybytes.Length);
                    var header = string.Format(headerTemplate1, "file", fileName);
                    var headerbytes = encoding.GetBytes(header);
                    requestStream.Write(headerbytes, 0, headerbytes.Length);
                    int count = 0;


                    using (FileStream fileStream = new FileStream(fileUrl, FileMode.Open, FileAccess.Read))
                    {
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            count = count + bytesRead;
                            requestStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
                // Closing delimiter: the boundary followed by two dashes.
                requestStream.Write(boundaryendbytes, 0, boundaryendbytes.Length);
                // Buffering the body first gives the exact ContentLength before the request stream
                // opens.
                webrequest.ContentLength = requestStream.Length;

                if (requestStream != null)
                {
                    requestStream.Position = 0;
                    var stream = webrequest.GetRequestStream();
                    buffer = new byte[1024];
                    bytesRead = 0;
                    while ((bytesRead = requestStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        stream.Write(buffer, 0, bytesRead);
                    }
                    stream.Close();
                    requestStream.Close();
                }

                var webRequest = (HttpWebResponse)webrequest.GetResponse();

                using (var stream1 = webRequest.GetResponseStream())
                {
                    using (var reader = new StreamReader(stream1, encoding ?? System.Text.Encoding.UTF8))
                    {

                        string resultStr = reader.ReadToEnd();

                        return resultStr;
                    }
                }
            }
            catch (WebException ex)
            {
                // Only WebException is handled; an IO error while reading the file reaches
                // UploadFile's caller.
                Log.Info("接收服务端数据异常：" + ex.Message);
            }
            return "";

        }

        /// <summary>
        /// 厂内车辆信息上报
        /// </summary>
        public static string UploadVehicle_InPark(Dictionary<string, object> formData)
        {
            // Reuses UploadVehicle with the in-plant vehicle path; the encryption and reply
            // handling are the same.
            return UploadVehicle(formData, "/factoryVehicle");
        }

        /// <summary>
        /// 非道路移动机械信息上报
        /// </summary>
        public static string UploadVehicle_NonRoad(Dictionary<string, object> formData)
        {
            return UploadVehicle(formData, "/nonRoadVehicle");
        }
    }
}
