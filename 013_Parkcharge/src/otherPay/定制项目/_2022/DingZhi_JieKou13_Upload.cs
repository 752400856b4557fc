/*
 * Asks a remote HTTP endpoint whether a plate may pass within a time window. CheckPlate builds a
 * JSON body with beginDate, endDate and plateNumber and posts it through PostByJson, which sends
 * the configured key in a signature header. The result is true only when the reply parses as a
 * JSON object whose success value reads as true. Request and reply are both logged, and any
 * network or parse failure ends in false rather than an exception.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目._2022
{
    class DingZhi_JieKou13_Upload
    {
        public static bool CheckPlate(ParkPlateInfo plateInfo)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            // An unset entry time (DateTime.MinValue) is replaced by one minute before now, so the
            // window still has a start; a call at 10:00:30 sends beginDate 09:59:30.
            if (plateInfo.InParkTime <= DateTime.MinValue)
            {
                list.Add("beginDate", DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                list.Add("beginDate", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            // Exit time is sent as is, so an unset OutParkTime goes out as DateTime.MinValue
            // formatted in the same pattern.
            list.Add("endDate", plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            list.Add("plateNumber", plateInfo.plateNumber);

            string json1 = JsonConvert.SerializeObject(list);
            NetWorkLog.Save("本地发送白名单验证消息：" + json1);
            string rs1 = PostByJson(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou13_httpUrl, json1, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou13_Key);
            NetWorkLog.Save("云端返回白名单验证消息：" + rs1);

            JObject recv1 = null;
            try
            {
                // An empty reply from PostByJson deserializes to null and falls through to false.
                // A reply that is JSON but not an object makes the cast throw, which is caught and
                // logged.
                recv1 = (JObject)JsonConvert.DeserializeObject(rs1);
                if (recv1 != null && recv1.ContainsKey("success"))
                {
                    string success = recv1.GetValue("success").ToString();
                    // JToken.ToString renders a JSON boolean true as "True", so this comparison
                    // ignores case and matches both the boolean and the string value "true".
                    if ("true".Equals(success, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + rs1);
            }
            return false;
        }

        /// <summary>
        /// Posts the JSON as UTF-8 and returns the response body. On any failure it closes an error
        /// response if one exists, logs the message and returns an empty string, so callers never
        /// receive an exception from here.
        /// </summary>
        private static string PostByJson(string url, string json,string head)
        {
            string result = "";
            try
            {
                //创建web请求
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                //设置请求方式
                httpRequest.Method = "POST";
                // All three limits are 3 seconds, so a slow server makes CheckPlate return false
                // quickly instead of holding up the caller.
                httpRequest.ContinueTimeout = 3000;
                httpRequest.ReadWriteTimeout = 3000;
                httpRequest.Timeout = 3000;

                //设置请求正文类型
                httpRequest.ContentType = "application/json";
                //设置请求头信息
                httpRequest.Headers.Add("signature", head);

                //设置请求正文流
                Stream newStream;
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);
                // ContentLength comes from the encoded byte count rather than the string length,
                // so multibyte characters in plate numbers are counted correctly.
                httpRequest.ContentLength = postData.Length;
                using (newStream = httpRequest.GetRequestStream())
                {
                    newStream.Write(postData, 0, postData.Length);
                    newStream.Close();
                }
                //创建web响应
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                //获得响应的数据
                Stream stream = httpResponse.GetResponseStream();
                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))    //默认返回的utf-8的数据
                {        //如果将utf-8数据当做gb2312读取的话，获得的数据可能与预期结果符号
                    result = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                WebException we = e as WebException;
                if (we != null && we.Response != null)
                {
                    we.Response.Close();
                }
                Park_charge.logs.NetWorkLog.Save("url:" + url + " |访问异常：" + e.Message);
            }
            return result;
        }
    }
}
