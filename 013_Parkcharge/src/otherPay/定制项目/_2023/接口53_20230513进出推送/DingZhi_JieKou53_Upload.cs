/*
 * Pushes a vehicle entry or exit to an HTTP endpoint taken from ParkConfig, as a JSON array with
 * one object, sent with a bearer token. UploadCarIn and UploadCarOut fill the same keys from the
 * in or out side of ParkPlateInfo, with direction 0 for entry and 1 for exit. Both then call
 * PostByJson, which returns the response body or an empty string on any error. The result is only
 * logged; nothing is retried or stored.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目._2023.接口53_20230513进出推送
{
    class DingZhi_JieKou53_Upload
    {
        /// <summary>
        /// 推送入场信息
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarIn(ParkPlateInfo plate)
        {
            // The body is a list even for one record, so it serializes as [ { ... } ].
            List<Dictionary<string, Object>> inList = new List<Dictionary<string, object>>();
            Dictionary<string, Object> inPlateParam = new Dictionary<string, Object>();
            inPlateParam.Add("gateName", plate.InParkControlName);
            // The gate code is the channel number with an A in front, so number 3 gives "A3";
            // channelNo carries the same number as plain text.
            inPlateParam.Add("gateCode", "A" + plate.InParkControlNumber);
            inPlateParam.Add("direction", 0);
            inPlateParam.Add("cardNo", plate.plateNumber);
            inPlateParam.Add("channelNo", "" + plate.InParkControlNumber);
            inPlateParam.Add("name", plate.InParkControlName);
            // time is the string form of whatever DateUtil.GetTimeSpan returns for the entry time.
            inPlateParam.Add("time", DateUtil.GetTimeSpan(plate.InParkTime).ToString());
            // type is 1 only when plateColor equals this literal exactly, otherwise 0.
            inPlateParam.Add("type", "黄色".Equals(plate.plateColor) ? 1 : 0);
            inPlateParam.Add("idDanger", "0");
            inList.Add(inPlateParam);

            string tipStr = " [入场接口] ";
            string json = JsonConvert.SerializeObject(inList);

            string url = ParkConfig.ParkServer_DingZhi_JieKou53_httpUrl;
            NetWorkLog.Save("发送服务器数据：" + tipStr + "|接口地址：" + url + "|请求参数：" + json);
            string param = PostByJson(url, json, ParkConfig.ParkServer_DingZhi_JieKou53_token);
            NetWorkLog.Save("收到服务器数据：" + tipStr + "|返回参数：" + param); 
        }


        /// <summary>
        /// 推送出场信息
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarOut(ParkPlateInfo plate)
        {
            List<Dictionary<string, Object>> outList = new List<Dictionary<string, object>>();
            Dictionary<string, Object> outPlateParam = new Dictionary<string, Object>();
            outPlateParam.Add("gateName", plate.OutParkControlName);
            outPlateParam.Add("gateCode", "A" + plate.OutParkControlNumber);
            // Same keys as the entry push; only direction and the out-side gate, channel and time
            // values differ.
            outPlateParam.Add("direction", 1);
            outPlateParam.Add("cardNo", plate.plateNumber);
            outPlateParam.Add("channelNo", "" + plate.OutParkControlNumber);
            outPlateParam.Add("name", plate.OutParkControlName);
            outPlateParam.Add("time", DateUtil.GetTimeSpan(plate.OutParkTime).ToString());
            outPlateParam.Add("type", "黄色".Equals(plate.plateColor) ? 1 : 0);
            outPlateParam.Add("idDanger", "0");
            outList.Add(outPlateParam);

            string tipStr = " [出场接口] ";
            string json = JsonConvert.SerializeObject(outList);

            string url = ParkConfig.ParkServer_DingZhi_JieKou53_httpUrl;
            NetWorkLog.Save("发送服务器数据：" + tipStr + "|接口地址：" + url + "|请求参数：" + json);
            string param = PostByJson(url, json, ParkConfig.ParkServer_DingZhi_JieKou53_token);
            NetWorkLog.Save("收到服务器数据：" + tipStr + "|返回参数：" + param);
        }

        /// <summary>
        /// 数据上传
        /// </summary>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        private static string PostByJson(string url, string json, string token)
        {
            string returnContent = "";

            try
            {
                System.Net.HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // All three timeouts are 5000 ms, and Expect100Continue is off, so the body goes
                // out with the headers without waiting for a 100 Continue reply.
                request.ContinueTimeout = 5000;
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 5000;
                request.Timeout = 5000;
                request.ContentType = "application/json";
                request.Headers.Add("Authorization", "Bearer " + token); 

                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);
                // ContentLength is the UTF-8 byte count, not the character count, so Chinese gate
                // names are measured correctly.
                request.ContentLength = postData.Length;
                using (System.IO.Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(postData, 0, postData.Length);
                    requestStream.Close();
                }

                // GetResponse throws a WebException on an error status, which goes to the catch
                // and leaves the result empty.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                Stream myResponseStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(myResponseStream, Encoding.UTF8))
                {
                    returnContent = sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("url:" + url + " |访问异常：" + ex.Message);
                // When the WebException carries a response, that response is closed so its
                // connection is released.
                WebException webEx = ex as WebException;
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }

            // An empty string means the request failed, but callers cannot tell that apart from a
            // reply with an empty body.
            return returnContent;
        }
    }
}
