/*
 * Sends synchronous HTTP requests through HttpWebRequest and returns the response body read as
 * UTF-8 text. It also downloads a file to disk and uploads fields and a file as multipart form
 * data. All members are static and share no fields, so each call builds its own request. The only
 * shared effects are process-wide ones: the per-host ServicePoint settings, and
 * ServicePointManager.SecurityProtocol set in downloadImage. The methods differ in body format
 * (none, form pairs, raw text, JSON, multipart), in timeouts and in how they fail. Most
 * string-returning methods log the error and return "". PostByUrl and PostByJson(url, dic) return
 * an error-prefixed message instead, and Post(url) and Get(url) let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using Park_common.logs;

namespace Park_charge.unit
{
    public class HttpUtil
    {
        /// <summary>
        /// http post请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string PostByUrl(string url)
        {
            // result starts empty and is replaced either by the body or, on any exception, by the
            // fixed prefix plus the exception message. Callers can only tell a failure from a
            // reply by checking for that prefix.
            string result = "";
            try
            {



                // Nothing is written to a request stream here, so the POST carries no body.
                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 2000;
                wbRequest.ServicePoint.Expect100Continue = false;
                wbRequest.ReadWriteTimeout = 2000;
                // Timeout (3 s) bounds GetRequestStream and GetResponse, and ReadWriteTimeout (2
                // s) bounds each read from the response stream.
                wbRequest.Timeout = 3000;


                // GetResponse throws WebException for 4xx and 5xx statuses as well as for network
                // errors. An error status therefore lands in the catch and its body is never read;
                // the same holds for every method below.
                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();
                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    result = sReader.ReadToEnd();


                }


            }
            catch (Exception e)
            {
                result = "Post请求异常：" + e.Message;
            }


            return result;
        }
        /// <summary>
        /// http post 表单形式请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static String Post(String url, Dictionary<String, String> dic)
        {
            try
            {
                string result = "";

                // Timeout is not set, so connecting and waiting for the response fall under the
                // HttpWebRequest default of 100 seconds. The 10 s ReadWriteTimeout bounds only
                // stream reads and writes.
                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 10000;
                wbRequest.ServicePoint.Expect100Continue = false;
                wbRequest.ReadWriteTimeout = 10000;
                wbRequest.ContentType = "application/x-www-form-urlencoded";


                StringBuilder buffer = new StringBuilder();
                // i counts the pairs already written, so "&" goes between pairs and never before
                // the first one. Keys and values are appended without URL encoding: {a:"1", b:"x
                // y"} becomes a=1&b=x y. A value containing & or = is therefore split differently
                // by the server.
                int i = 0;
                // An empty dictionary produces an empty body with ContentLength 0. A null
                // dictionary throws NullReferenceException, which the catch turns into "".
                foreach (KeyValuePair<String, String> item in dic)
                {
                    if (i > 0)
                        buffer.Append("&");
                    buffer.AppendFormat("{0}={1}", item.Key, item.Value);
                    i++;
                }
                byte[] data = Encoding.UTF8.GetBytes(buffer.ToString());
                // ContentLength has to be set before GetRequestStream, because HttpWebRequest
                // rejects changes once the request has started. It counts UTF-8 bytes, not
                // characters: "é" adds 2.
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();
                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    result = sReader.ReadToEnd();


                }

                // Any exception thrown above is logged by the catch, and the caller gets
                // "" for every kind of failure.
                return result;
            }
            catch (Exception e)
            {
                // The log line includes the url; the message text is whatever the exception
                // carried.
                Log.Info("http请求异常：|" + url + "| " + e.Message);
            }
            return "";


        }
        /// <summary>
        /// HTTP POST 请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static String Post(string url, Dictionary<string, object> dic)
        {

            try
            {
                string result = "";

                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                // This overload waits up to 20 s for the response and for each stream read or
                // write.
                wbRequest.Timeout = 20000;
                wbRequest.ReadWriteTimeout = 20000;
                wbRequest.ServicePoint.Expect100Continue = false;
                // ServicePoint is shared by every request to the same host in this process.
                // Turning Nagle off and allowing up to 2000 concurrent connections therefore
                // changes later calls from any method to that host, not just this one.
                wbRequest.ServicePoint.UseNagleAlgorithm = false;
                wbRequest.ServicePoint.ConnectionLimit = 2000;
                // With write buffering off, the body goes straight to the socket. This works only
                // because ContentLength is set before GetRequestStream; without a length the
                // request cannot be written.
                wbRequest.AllowWriteStreamBuffering = false;
                // A null Proxy makes the request connect directly, bypassing any system proxy.
                wbRequest.Proxy = null;
                wbRequest.ContentType = "application/x-www-form-urlencoded";


                StringBuilder buffer = new StringBuilder();
                int i = 0;
                foreach (KeyValuePair<string, object> item in dic)
                {
                    if (i > 0)
                        buffer.Append("&");
                    // Only values are encoded, and WebUtility.UrlEncode turns a space into + and &
                    // into %26. For example, {a:1, b:"x y&z"} becomes a=1&b=x+y%26z. Keys go in
                    // raw, and a null value throws in ToString, so the method returns "".
                    buffer.AppendFormat("{0}={1}", item.Key, WebUtility.UrlEncode(item.Value.ToString()));
                    i++;
                }
                byte[] data = Encoding.UTF8.GetBytes(buffer.ToString());
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();
                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    result = sReader.ReadToEnd();


                }

                return result;
            }
            catch (Exception e)
            {
                // The response text, or "" after this log line, is the only result; nothing is
                // rethrown.
                Log.Info("http请求异常：|"+url+"| " + e.Message);
            }
            return "";


        }
        /// <summary>
        ///  POST表单提交，biz_content 以json形式拼接，其他字符拼接不变
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static String PostForm(String url, Dictionary<string, object> dic)
        {
            try
            {
                string result = "";

                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 10000;
                wbRequest.ReadWriteTimeout = 10000;
                wbRequest.ServicePoint.Expect100Continue = false;
                wbRequest.ContentType = "application/x-www-form-urlencoded";


                StringBuilder buffer = new StringBuilder();
                int i = 0;
                foreach (KeyValuePair<string, object> item in dic)
                {
                    if (i > 0)
                        buffer.Append("&");
                    // The match is exact and case-sensitive, so only a key spelled biz_content
                    // gets the JSON treatment.
                    if (item.Key.Equals("biz_content"))
                    {
                        // JSON serialization wraps a plain string in quotes. The string abc
                        // becomes "abc" with the quote marks, and a dictionary {k:1} becomes
                        // {"k":1}. The JSON is URL-encoded before it is placed in the body.
                        buffer.AppendFormat("{0}={1}", item.Key, WebUtility.UrlEncode(JsonConvert.SerializeObject(item.Value)));

                    }
                    else
                    {
                        // Other values are written with ToString and no encoding. For example,
                        // {app_id:"7", biz_content:{k:1}} produces
                        // app_id=7&biz_content=%7B%22k%22%3A1%7D.
                        buffer.AppendFormat("{0}={1}", item.Key, item.Value.ToString());
                    }



                    i++;
                }
                byte[] data = Encoding.UTF8.GetBytes(buffer.ToString());
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();
                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    result = sReader.ReadToEnd();


                }

                return result;
            }
            catch (Exception e)
            {
                // Unlike the Post overloads, this log line omits the url.
                Log.Info("PostForm异常：" + e.Message);
            }
            return "";


        }
        /// <summary>
        ///  POST表单提交，数据按原样发送
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dataStr"></param>
        /// <returns></returns>
        public static String PostForm(String url,string dataStr)
        {
            try
            {
                string result = "";

                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 10000;
                wbRequest.ReadWriteTimeout = 10000;
                wbRequest.ServicePoint.Expect100Continue = false;
                wbRequest.ContentType = "application/x-www-form-urlencoded";

                // dataStr is sent byte for byte as UTF-8, so the caller must already have built
                // and encoded the key=value pairs. A null dataStr makes GetBytes throw, and the
                // method returns "".
                byte[] data = Encoding.UTF8.GetBytes(dataStr);
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();
                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    result = sReader.ReadToEnd();


                }

                return result;
            }
            catch (Exception e)
            {
                // Any failure, including an error status, ends here and yields "".
                Log.Info("PostForm异常：" + e.Message);
            }
            return "";


        }
        /// <summary>
        /// 发送xml型请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string PostByXml(string url, string content)
        {
            string responseStr = "";
            try
            {

                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 60000;
                wbRequest.ReadWriteTimeout = 60000;
                wbRequest.ServicePoint.Expect100Continue = false;
                // All timeouts here are 60 s, the longest in the class. content is sent unchanged
                // as UTF-8, and nothing checks that it is XML.
                wbRequest.Timeout = 60000;
                wbRequest.ContentType = "text/html";


                byte[] data = Encoding.UTF8.GetBytes(content);
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }


                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();

                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    responseStr = sReader.ReadToEnd();


                }


            }
            catch (Exception e)
            {
                // The exception message is logged and "" is returned in place of the response.
                Log.Info("PostByXml异常：|" + url + "| " + e.Message);
                responseStr = "";
            }
            return responseStr;
        }
        /// <summary>
        /// 发送http post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string Post(string url, string content)
        {
            string responseStr = "";
            try
            {

                // The request matches PostByXml: 60 s timeouts, a text/html body and content
                // encoded as UTF-8. Only the log text on failure differs.
                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 60000;
                wbRequest.ReadWriteTimeout = 60000;
                wbRequest.ServicePoint.Expect100Continue = false;
                wbRequest.Timeout = 60000;
                wbRequest.ContentType = "text/html";


                byte[] data = Encoding.UTF8.GetBytes(content);
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }


                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();

                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    responseStr = sReader.ReadToEnd();


                }


            }
            catch (Exception e)
            {
                // As in PostByXml, a failure is logged and "" is returned.
                Log.Info("Post异常：|" + url + "| " + e.Message);
                responseStr = "";
            }
            return responseStr;
        }

        #region json数据形式提交http请求
        /// <summary>
        /// http/https 请求   请求数据为json,返回数据为Json
        /// </summary>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string PostByJson(string url, string json)
        {
            // body and responseStr end up holding the same text. body feeds the log line, and
            // responseStr stays "" if anything throws.
            string body = "";
            string responseStr = "";
            try
            {

                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 5000;
                wbRequest.ServicePoint.Expect100Continue = false;
                wbRequest.ReadWriteTimeout = 5000;
                wbRequest.Timeout = 5000;
                wbRequest.ContentType = "application/json";


                byte[] data = Encoding.UTF8.GetBytes(json);
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }




                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();

                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    body = sReader.ReadToEnd();
                    responseStr = body;
                }



                // The log line is reached only on success, and it writes the whole response body
                // at Info level.
                Log.Info("上传服务器返回：" + body);


            }
            catch (Exception e)
            {
                // The url and message are logged, and the caller receives "".
                Log.Info("url:" + url + " |访问异常：" + e.Message);
            }
            return responseStr;
        }
        /// <summary>
        /// http 请求   请求数据为json,返回数据为Json  auth认证
        /// </summary>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static string PostByJson(string url, string json, string token)
        {
            string responseStr = "";
            try
            {

                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 10000;
                wbRequest.ServicePoint.Expect100Continue = false;
                wbRequest.ReadWriteTimeout = 10000;
                wbRequest.Timeout = 10000;
                wbRequest.ContentType = "application/json";
                // The token travels unchanged in a request header named auth, alongside the 10 s
                // timeouts.
                wbRequest.Headers.Add("auth", token);


                byte[] data = Encoding.UTF8.GetBytes(json);
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }




                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();

                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    responseStr = sReader.ReadToEnd();
                }


            }
            catch (Exception e)
            {
                Log.Info("url:"+url+ " |访问异常：" + e.Message);
            }
            return responseStr;
        }
        /// <summary>
        /// http/https 请求   请求数据为json,返回数据为Json
        /// </summary>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string PostByJsonBy5s(string url, string json)
        {
            // The request is built like PostByJson(url, json) with the same 5 s timeouts, but the
            // response body is not logged.
            string responseStr = "";
            try
            {

                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 5000;
                wbRequest.ServicePoint.Expect100Continue = false;
                wbRequest.ReadWriteTimeout = 5000;
                wbRequest.Timeout = 5000;
                wbRequest.ContentType = "application/json";


                byte[] data = Encoding.UTF8.GetBytes(json);
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }




                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();

                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    responseStr = sReader.ReadToEnd();
                }


            }
            catch (Exception e)
            {
                Log.Info("url:" + url + " |访问异常：" + e.Message);
            }
            return responseStr;
        }
        /// <summary>
        /// http/https 请求   参数：dic  请求数据为json,返回数据为Json
        /// </summary>
        public static string PostByJson(string url, Dictionary<string, object> dic)
        {
            string responseStr = "";
            try
            {

                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "POST";
                wbRequest.ContinueTimeout = 10000;
                wbRequest.ReadWriteTimeout = 10000;
                wbRequest.ServicePoint.Expect100Continue = false;
                wbRequest.Timeout = 10000;
                wbRequest.ContentType = "application/json";

                // The whole dictionary is serialized as one JSON object: {a:1, b:"x"} becomes
                // {"a":1,"b":"x"}.
                byte[] data = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(dic));
                wbRequest.ContentLength = data.Length;
                using (Stream stream = wbRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }




                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();

                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    responseStr = sReader.ReadToEnd();
                }

            }
            catch (Exception e)
            {
                Log.Debug("Post请求异常：" + e.Message);
                // Like PostByUrl, a failure returns the prefixed message instead of "", and it is
                // logged at Debug rather than Info.
                responseStr = "Post请求异常：" + e.Message;

            }
            return responseStr;
        }


        #endregion
        /// <summary>
        /// 发送POST请求  返回http响应数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string Post(string url)
        {
            string body = "";
            // There is no try/catch and no timeout is set, so the default of 100 seconds applies.
            // Network errors and error statuses reach the caller as WebException.
            HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
            wbRequest.Method = "POST";
            wbRequest.ServicePoint.Expect100Continue = false;


            HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
            Stream responseStream = wbResponse.GetResponseStream();

            using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
            {
                body = sReader.ReadToEnd();
            }
            return body;
        }
        /// <summary>
        /// 发送GET请求  返回http响应数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string Get(string url)
        {
            // The 5 s timeouts apply, but there is no try/catch, so any failure, including an
            // error status, is thrown to the caller.
            String body = "";
            HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
            wbRequest.Method = "GET";
            wbRequest.ContinueTimeout = 5000;
            wbRequest.ReadWriteTimeout = 5000;
            wbRequest.Timeout = 5000;
            wbRequest.ServicePoint.Expect100Continue = false;

            HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
            Stream responseStream = wbResponse.GetResponseStream();

            using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
            {
                body = sReader.ReadToEnd();
            }
            return body;
        }
        /// <summary>
        /// 发送GET请求 返回Json响应数据
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static string GetByJson(string url, Dictionary<string, object> dic)
        {
            // firstParam makes the first pair start with "?" and every later pair with "&". For
            // example, {id:"a b", n:5} appends ?id=a%20b&n=5. Convert.ToString turns a null value
            // into "", which gives "key=". Keys are not escaped, and an empty dictionary leaves
            // url unchanged.
            Boolean firstParam = true;
            // A null dictionary throws here, before the try, so that exception reaches the caller.
            foreach (KeyValuePair<string, object> item in dic)
            {
                if (firstParam)
                {
                    firstParam = false;
                    url = url + "?" + item.Key + "=" + Uri.EscapeDataString(Convert.ToString(item.Value));
                }
                else
                {
                    url = url + "&" + item.Key + "=" + Uri.EscapeDataString(Convert.ToString(item.Value));
                }
            }
            String body = "";
            try
            {
                HttpWebRequest wbRequest = (HttpWebRequest)WebRequest.Create(url);
                wbRequest.Method = "GET";
                wbRequest.ContinueTimeout = 5000;
                wbRequest.ReadWriteTimeout = 5000;
                wbRequest.Timeout = 5000;
                // No body is written, so the content type only adds a header to the GET.
                wbRequest.ContentType = "application/json";

                HttpWebResponse wbResponse = (HttpWebResponse)wbRequest.GetResponse();
                Stream responseStream = wbResponse.GetResponseStream();

                using (StreamReader sReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    body = sReader.ReadToEnd();
                }

            }
            catch (Exception e)
            {
                // The logged url already contains the appended query string.
                Log.Info("url:" + url + " |访问异常：" + e.Message);
            }
            // On any failure, body keeps its initial "", so an empty string means either an empty
            // body or an error.
            return body;



        }

        /// <summary>
        /// Downloads DownloadUrl into the file SaveUrl\FileName. It returns true once the whole
        /// body has been copied, and false after logging any exception.
        /// </summary>
        public static bool downloadImage(string DownloadUrl, string SaveUrl, string FileName)
        {
            try
            {
                string tmpFile = "";
                // The parts are joined with a single backslash, so FileName is expected to be a
                // bare name.
                tmpFile = SaveUrl + "\\" + FileName;

                System.Threading.Thread.Sleep(2);

                // 设置参数
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                // The protocol setting just above is process-wide, so it also governs every later
                // TLS connection made anywhere in the process.
                System.Net.WebRequest request = System.Net.WebRequest.Create(DownloadUrl);
                // Timeout covers obtaining the response. Reads from the stream fall under the
                // default ReadWriteTimeout instead.
                request.Timeout = 30000;
                //发送请求并获取相应回应数据
                using (WebResponse response = request.GetResponse())
                using (Stream sr = response.GetResponseStream())
                {

                //创建本地文件写入流
                if (!System.IO.Directory.Exists(SaveUrl))
                {
                    // The directory is created only after the response arrives, so a failed
                    // request leaves no directory or file behind.
                    System.IO.Directory.CreateDirectory(SaveUrl);
                }

                //如果硬盘中没有这张图片创建一个
                using (FileStream fs = new FileStream(tmpFile, FileMode.Create, FileAccess.Write))
                {

                // The file is opened with FileMode.Create, which truncates any existing file. If
                // the copy fails partway, the partial file stays on disk while the method returns
                // false. The loop copies 512 bytes at a time until Read returns 0 at end of
                // stream.
                byte[] buffer = new byte[512];
                int i = 0;

                while ((i = sr.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fs.Write(buffer, 0, i);
                }
                // On an exception during the copy, the using blocks close the file, the stream and
                // the response, and the catch logs it and returns false.
                fs.Close();
                fs.Dispose();
                sr.Close();
                sr.Dispose();
                response.Close();
                response.Dispose();
                }
                }
                // true means the copy loop ran to end of stream; the content itself is not
                // checked.
                return true;


            }
            catch (Exception ex)
            {

                Log.Info("下载图片异常："+ex.Message);
                return false;
            }
        }



        /// <summary>
        /// 上传文件及参数到远程服务器。
        /// post form表单提交，有文件，enctype="multipart/form-data"
        /// </summary>
        /// <param name="url">提交地址</param>
        /// <param name="fileUrl">本地文件所在路径 为""则不上传文件</param>
        /// <param name="fileName">文件名称，要上传的原始文件名称：test.txt</param>
        /// <param name="data">参数：Dictionary字典</param>
        /// <returns></returns>
        public static string HttpUploadFile(string url, string fileUrl,string fileName, Dictionary<string, object> data,Encoding encoding)
        {
            // 边界符
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            // 边界符
            byte[] boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            // 结束符
            byte[] endBoundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            // The boundary is a run of dashes followed by the current tick count in hex, so it
            // differs between calls. Each part opens with CRLF, "--" and the boundary, and the
            // body closes with CRLF, "--", the boundary and "--". This matches the multipart
            // delimiter form, which begins with CRLF.
            try
            {
                // 创建请求对象
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=" + boundary;//表单提交，有文件, 必须指定为 multipart/form-data 格式
                request.Method = "POST";
                request.Accept = "*/*";
                // KeepAlive false closes the connection after this reply, so no connection is
                // reused.
                request.KeepAlive = false;
                request.Timeout = 10000;    //10秒超时
                // If the server challenges, the credentials of the account running the process are
                // sent.
                request.UseDefaultCredentials = true;
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";
                // The whole body, including the file, is assembled in memory first, so its exact
                // length is known before ContentLength is set.
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                //如果参数不为空，则将参数传入
                string formdataTemplate = @"Content-Disposition: form-data; name=""{0}""" + "\r\n\r\n{1}";

                // A null dictionary just skips the field parts.
                if (data != null)
                {
                    foreach (string key in data.Keys)
                    {

                        stream.Write(boundaryBytes, 0, boundaryBytes.Length);
                        // Each field becomes a header, a blank line and the value, and
                        // string.Format renders a null value as "". If encoding is null and there
                        // is at least one field, GetBytes throws NullReferenceException, which the
                        // WebException catch does not handle.
                        string formitem = string.Format(formdataTemplate, key, data[key]);
                        byte[] buffer = encoding.GetBytes(formitem);
                        stream.Write(buffer, 0, buffer.Length);

                    }
                }

                int readcount = 0;
                byte[] buf = new byte[4096];

                #region 使用表单形式，有文件形式
                // The file part is added only when fileUrl is non-empty and the file exists;
                // otherwise the request is sent with the fields alone and no error. The part name
                // is always "file" and its type is always image/jpeg. The filename comes from
                // fileName, not from fileUrl.
                if (!string.IsNullOrEmpty(fileUrl) && System.IO.File.Exists(fileUrl))
                {
                    string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: image/jpeg \r\n\r\n";
                    stream.Write(boundaryBytes, 0, boundaryBytes.Length);//分隔符

                    //写入表头
                    string header = string.Format(headerTemplate, "file",fileName);
                    byte[] headerbytes = encoding.GetBytes(header);
                    stream.Write(headerbytes, 0, headerbytes.Length);
                    //写入文件
                    using (System.IO.FileStream fileStream = new System.IO.FileStream(fileUrl, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        // The file is copied in 4096-byte chunks. An IOException while reading it
                        // is not a WebException, so it reaches the caller.
                        while ((readcount = fileStream.Read(buf, 0, buf.Length)) != 0)
                        {
                            stream.Write(buf, 0, readcount);
                        }
                    }
                }




                // The closing delimiter is always written, so a call with no fields and no file
                // sends a body made of that delimiter alone.
                stream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                #endregion


                // The length of the whole buffered body is used, which is why the body had to be
                // built completely before this point.
                request.ContentLength = stream.Length;


                if (stream != null)
                {
                    // The writes above left the position at the end. Without rewinding, the first
                    // Read would return 0, and no bytes would be sent although ContentLength
                    // promised stream.Length of them.
                    stream.Position = 0;
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        buf = new byte[1024];
                        readcount = 0;
                        while ((readcount = stream.Read(buf, 0, buf.Length)) != 0)
                        {
                            requestStream.Write(buf, 0, readcount);
                        }
                    }
                    stream.Close();


                }

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (Stream responseStream = response.GetResponseStream())
                {
                    // The reply is decoded with the caller's encoding, or with UTF-8 when it is
                    // null.
                    using (StreamReader myStreamReader = new StreamReader(responseStream, encoding ?? Encoding.UTF8))
                    {
                        string retString = myStreamReader.ReadToEnd();
                        return retString;
                    }
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught: network errors, timeouts and 4xx or 5xx statuses.
                // After logging, the method returns "".
                Log.Info("接收服务端数据异常：" + ex.Message);
            }
            return "";
        }

    }
}
