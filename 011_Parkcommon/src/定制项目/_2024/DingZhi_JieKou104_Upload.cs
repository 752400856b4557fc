/*
 * Client for a ledger platform: it fetches a token and session key, reports vehicle records and
 * uploads files, getting back a uid for each file. The static fields token1, secretKey and
 * expiryDate are shared by all callers, and GetToken refreshes them through GetApiToken once the
 * expiry has passed. The token request is encrypted with the configured key and later requests
 * with the session key. Each reply is decrypted with the same key before its JSON is read. Network
 * and parse failures are logged and come back as empty or undecrypted reply strings, not
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.logs;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口104 道闸远程管理系统（对接台账系统）山西运城：Token、上传文件、车辆信息上报（后台和岗亭共用；岗亭的通道、通行记录等在Park_charge的同名类里，继承此类）
    /// </summary>
    public class DingZhi_JieKou104_Upload
    {
        /// <summary>
        /// Last token received; null until the first successful fetch, and it keeps its old value
        /// when a refresh fails.
        /// </summary>
        private static string token1;

        /// <summary>
        /// MinValue makes the first GetToken call fetch a token. A failed fetch leaves the expiry
        /// unchanged, so the next call tries again.
        /// </summary>
        private static DateTime expiryDate = DateTime.MinValue;

        /// <summary>
        /// Session AES key taken from the token reply and used for every request after the token
        /// call; it is protected so derived classes read the same key.
        /// </summary>
        protected static string secretKey;

        /// <summary>
        /// 获取Token
        /// </summary>
        /// <returns></returns>
        public static string GetToken()
        {
            // Compared on the local clock against the time set two hours after the last successful
            // fetch.
            if (DateTime.Now >= expiryDate) {
                GetApiToken(1);
            }
            return token1;
        }

        /// <summary>
        /// 获取Token
        /// </summary>
        /// <param name="t">是否保存至数据库  1是0否</param>
        /// <returns></returns>
        public static void GetApiToken(int t)
        {
            // Without an enterprise code no request is sent, and the cached token and key stay as
            // they were.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)) {
                Log.Info("企业编号未获取到，无法执行上传程序");
                return;
            }

            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            paramDict.Add("appid", ParkConfig.ParkServer_DingZhi_JieKou104_appId);
            // The signature covers only enterpriseCode and appid and is added afterwards, so it
            // becomes part of the JSON that gets encrypted.
            var signResult = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", signResult);
            string data = JsonConvert.SerializeObject(paramDict);
            string action = " [获取Token] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/token";
            Log.Info("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            data = JsonConvert.SerializeObject(paramDict);//json数据
            string initSecretKey = ParkConfig.ParkServer_DingZhi_JieKou104_secretKey;
            // The whole JSON is encrypted with the key from configuration, because the session key
            // only arrives in this call's reply.
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, initSecretKey);
            Log.Info("发送山西运城台账系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            // An empty token means no Token header is sent.
            var result = PostByJson(url, data, "");//调用方法
            // A failed request yields "", and a reply that is not ciphertext for this key passes
            // through unchanged, so the parser below sees plain error text.
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, initSecretKey);
            Log.Info("收到山西运城台账系统数据：" + action);

            JObject obj = null;
            try {
                // A reply that is not JSON, or is a JSON array, throws here and leaves obj null,
                // so nothing cached changes.
                obj = (JObject)JsonConvert.DeserializeObject(result);
            } catch (Exception ex) {
                Log.Info("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (obj != null && obj.ContainsKey("code")) {
                // code is compared as text, so both 1 and "1" count as success; any other code
                // leaves the cache as it was.
                if ("1".Equals(obj.GetValue("code").ToString()) && obj.ContainsKey("data")) {
                    JObject jsonData = null;
                    try {
                        jsonData = (JObject)obj.GetValue("data");
                    } catch (Exception ex) {
                    }

                    if (jsonData != null) {
                        var apiToken = "";
                        if (jsonData.ContainsKey("token")) {
                            apiToken = jsonData.GetValue("token").ToString();
                        }
                        // Token and key are replaced together. A success reply without them stores
                        // empty strings and still sets the two-hour expiry.
                        token1 = apiToken;
                        secretKey = "";
                        if (jsonData.ContainsKey("secretKey")) {
                            secretKey = jsonData.GetValue("secretKey").ToString();
                        }
                        expiryDate = DateTime.Now.AddHours(2);
                    }
                }
            }
        }

        /// <summary>
        /// 车辆信息上报
        /// </summary>
        /// <param name="list">数据</param>
        /// <param name="path">地址：车辆/entryVehicle，厂内车辆/factoryVehicle，非道路移动机械/nonRoadVehicle</param>
        public static string UploadVehicle(Dictionary<string, object> list, string path = "/entryVehicle")
        {
            string data = JsonConvert.SerializeObject(list);//json数据
            // GetToken runs before encryption, so a refresh during this call also renews secretKey
            // in time for AesEncrypt.
            var apiToken = GetToken();
            string action = " [车辆基本信息上传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + path;
            Log.Info("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            // The full JSON body is encrypted as one string with the session key; UploadFile
            // instead encrypts each form field separately.
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);
            Log.Info("发送山西运城系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            string result = PostByJson(url, data, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
            Log.Info("收到山西运城台账系统数据：" + action + result);
            // Returns the decrypted reply text, the raw reply when it cannot be decrypted, or ""
            // when the request failed.
            return result;
        }

        /// <summary>
        /// 6、上传文件
        /// </summary>
        /// <param name="fileType">0图片1视频</param>
        public static string UploadFile(string fileUrl, string fileName, int fileType)
        {
            // An empty session key means no GetToken has succeeded yet; nothing is sent and "" is
            // returned, so callers need a prior successful GetToken.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
               || string.IsNullOrEmpty(secretKey)) {
                return "";
            }

            Log.Info("上传文件：" + fileUrl);

            string uploadId = "";
            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            paramDict.Add("fileType", fileType);
            // Signed over enterpriseCode and fileType, e.g. "enterpriseCode=E&fileType=0" for
            // fileType 0.
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);
            string data = JsonConvert.SerializeObject(paramDict);//json数据
            // Each form field, the signature included, is encrypted on its own with the session
            // key. fileType is turned into text first, so 0 becomes "0" before encryption.
            paramDict["enterpriseCode"] = DingZhi_JieKou104_Sign.AesEncrypt(paramDict["enterpriseCode"].ToString(), secretKey);
            paramDict["fileType"] = DingZhi_JieKou104_Sign.AesEncrypt(paramDict["fileType"].ToString(), secretKey);
            paramDict["sign"] = DingZhi_JieKou104_Sign.AesEncrypt(paramDict["sign"].ToString(), secretKey);
            data = JsonConvert.SerializeObject(paramDict);//加密数据
            var apiToken = GetToken();

            string action = " [上传文件] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/upload";
            Log.Info("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            //base64File数据和fileName不加密
            string filePath = fileUrl;
            // The three encrypted fields go out as plain form parts, and the file goes as the
            // "file" part named fileName, without encryption.
            string result = HttpUploadFile(url, filePath, fileName, paramDict, Encoding.UTF8, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密数据
            Log.Info("收到山西运城台账系统数据：" + action + result);

            JObject response = null;
            try {
                response = (JObject)JsonConvert.DeserializeObject(result);
            } catch (Exception ex) {
                Log.Info("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (response != null && response.ContainsKey("code")) {
                if ("1".Equals(response.GetValue("code").ToString()) && response.ContainsKey("data")) {
                    JObject jsonData = null;
                    try {
                        jsonData = (JObject)response.GetValue("data");
                    } catch (Exception ex) {
                    }

                    if (jsonData != null) {
                        if (jsonData.ContainsKey("uid")) {
                            //用于调用车辆基本信息上传接口
                            var uid = jsonData.GetValue("uid").ToString();
                            // A uid is returned only when code is 1 and data holds one; every
                            // other outcome returns "".
                            uploadId = uid;
                        }
                    }
                }
            }

            //上传完删除文件
            try {
                // The local file is deleted whether or not the upload succeeded, and errors from
                // the delete are ignored.
                System.IO.File.Delete(filePath);
            } catch (Exception) {

            }
            return uploadId;
        }

        /// <summary>
        /// 发起链接
        /// </summary>
        /// <param name="url">链接</param>
        /// <param name="json">加密后的数据</param>
        /// <param name="token">Token</param>
        /// <returns></returns>
        protected static string PostByJson(string url, string json, string token)
        {
            // Stays "" when the request throws, so the caller gets an empty reply.
            string result = "";

            try {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContinueTimeout = 30000;
                // Sends the body at once instead of waiting for a 100-Continue reply.
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 30000;
                request.Timeout = 30000;
                request.ContentType = "application/json";
                //post绑定header数据
                if (!string.IsNullOrEmpty(token)) {
                    request.Headers.Add("Token", token);
                }
                // The bodies that GetApiToken and UploadVehicle pass are Base64 ciphertext, all
                // ASCII, so these bytes match what UTF-8 would give.
                byte[] buffer = Encoding.Default.GetBytes(json);
                request.ContentLength = buffer.Length;

                using (System.IO.Stream reqstream = request.GetRequestStream()) {
                    reqstream.Write(buffer, 0, buffer.Length);
                    reqstream.Close();
                }

                // A non-success HTTP status makes GetResponse throw a WebException, so error
                // bodies are not read and only the message is logged.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                System.IO.Stream responseStream = response.GetResponseStream();
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(responseStream, Encoding.UTF8)) {
                    result = streamReader.ReadToEnd();
                }
            } catch (Exception ex) {
                Log.Info("url:" + url + " |访问异常：" + ex.Message);
            }
            Log.Info("url:" + url + " |result：" + result);

            return result;
        }

        /// <summary>
        /// 文件上传
        /// </summary>
        /// <param name="url">文件上传url地址</param>
        /// <param name="fileUrl">文件路径</param>
        /// <param name="fileName">文件名称</param>
        /// <param name="data">非文件参数</param>
        /// <param name="encoding">编码</param>
        /// <param name="token">Token</param>
        /// <returns></returns>
        private static string HttpUploadFile(string url, string fileUrl, string fileName, Dictionary<string, object> data, Encoding encoding, string token)
        {
            // The current tick count in hex makes the boundary differ on each call.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");//分隔符
            // Each part starts with CRLF, two dashes and the boundary. That leading CRLF also ends
            // the previous part's value, which the field template leaves without a line end.
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endbytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            //1.HttpWebRequest
            try {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Method = "POST";
                request.Accept = "*/*";
                request.KeepAlive = false;
                // This upload waits at most 10 seconds, against the 30 seconds PostByJson allows.
                request.Timeout = 10000;
                if (!string.IsNullOrEmpty(token)) {
                    request.Headers.Add("Token", token);
                }
                request.UseDefaultCredentials = true;
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";
                //2.RequestStream datastream
                System.IO.MemoryStream postStream = new System.IO.MemoryStream();
                //写入参数
                string key = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                if (data != null) {
                    foreach (string k in data.Keys) {
                        postStream.Write(boundarybytes, 0, boundarybytes.Length);
                        // Values are written with string.Format, i.e. as their ToString text; here
                        // they are the encrypted Base64 strings.
                        string formitem = string.Format(key, k, data[k]);
                        byte[] formitembytes = encoding.GetBytes(formitem);
                        postStream.Write(formitembytes, 0, formitembytes.Length);
                    }
                }

                int bytesRead = 0;
                byte[] buffer = new byte[4096];
                //写入文件
                if (!string.IsNullOrEmpty(fileUrl) && System.IO.File.Exists(fileUrl)) {
                    // The file part is always labelled image/jpeg, whatever fileType says.
                    string fileformdata = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: image/jpeg \r\n\r\n";
                    //开头的boundary  
                    postStream.Write(boundarybytes, 0, boundarybytes.Length);
                    string formitem = string.Format(fileformdata, "file", fileName);
                    byte[] formitembytes = encoding.GetBytes(formitem);
                    postStream.Write(formitembytes, 0, formitembytes.Length);
                    using (System.IO.FileStream stream = new System.IO.FileStream(fileUrl, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                        while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) != 0) {
                            postStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }

                //结尾的boundary  
                postStream.Write(endbytes, 0, endbytes.Length);
                // The whole body is built in memory first, so ContentLength is known before the
                // request stream opens.
                request.ContentLength = postStream.Length;

                //3.stream
                if (postStream != null) {
                    postStream.Position = 0;
                    System.IO.Stream requestStream = request.GetRequestStream();
                    buffer = new byte[1024];
                    bytesRead = 0;
                    while ((bytesRead = postStream.Read(buffer, 0, buffer.Length)) != 0) {
                        requestStream.Write(buffer, 0, bytesRead);
                    }
                    requestStream.Close();
                    postStream.Close();
                }

                //4.WebResponse
                var response = (HttpWebResponse)request.GetResponse();
                using (System.IO.Stream stream = response.GetResponseStream()) {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, encoding ?? Encoding.UTF8)) {
                        var result = reader.ReadToEnd();
                        return result;
                    }
                }
            } catch (WebException ex) {
                // Only WebException is caught here; other exceptions, such as an IO error while
                // reading the file, reach the caller.
                Log.Info("接收服务端数据异常：" + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 厂内车辆信息上报
        /// </summary>
        public static string UploadVehicle_InPark(Dictionary<string, object> list)
        {
            // Same flow as UploadVehicle; only the endpoint path differs.
            return UploadVehicle(list, "/factoryVehicle");
        }

        /// <summary>
        /// 非道路移动机械信息上报
        /// </summary>
        public static string UploadVehicle_NonRoad(Dictionary<string, object> list)
        {
            return UploadVehicle(list, "/nonRoadVehicle");
        }
    }
}
