/*
 * Builds one entry or exit record for a plate as a flat JSON object and posts it to the platform
 * under ParkServer_DingZhi_JieKou96_httpUrl. UploadInOutData gathers the shared fields and adds
 * exit times, gates and fees when ioType is 2. It then attaches the gate snapshot as bare base64
 * and logs a copy with the image shortened. Finally it sends the full body through PostByJson and
 * logs the reply. A failed post shows up only as an empty logged reply, and nothing is retried.
 */
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.oss;
using Park_charge.otherPay.oss.entity;
using Park_common.config;
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目._2024.接口96_兴国智安小区平台
{
    /// <summary>
    /// 智安小区平台
    /// </summary>
    class DingZhi_JieKou96_Upload
    {
        /// <summary>
        /// Only GetImgHttpUrl reads this, turning it into the park key string given to the OSS
        /// upload.
        /// </summary>
        private const long parkId = 10012;

        /// <summary>
        /// ioType 1 means entry and 2 means exit. Any other value, such as 3, gets no exit fields
        /// but still takes the exit snapshot and keeps the CarinByNewIxdaTro address.
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<String, Object> reqMap = new Dictionary<string, object>();

            // The platform park id comes from configuration, not from the parkId constant above.
            reqMap.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou96_parkId);
            reqMap.Add("carNo", plate.plateNumber);
            reqMap.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));


            reqMap.Add("tradeNo", plate.parkInOutOrder);

            reqMap.Add("inDeviceName", plate.InParkControlName);
            reqMap.Add("inDeviceId", plate.InParkControlNumber);

            // Only authType 0 is labelled 临时车; every other value is sent as 固定车.
            reqMap.Add("cardType", plate.authType == 0 ? "临时车" : "固定车");


            //出场记录需要传入以下信息
            if (ioType == 2)
            {
                // For exits, inTime, inDeviceName and inDeviceId stay in the body next to these
                // out fields.
                reqMap.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                reqMap.Add("outDeviceName", plate.OutParkControlName);
                reqMap.Add("outDeviceId", plate.OutParkControlNumber);
                // paidFee is prepayment plus payment at exit, rounded to 2 places; for example
                // 5.005 + 3 gives 8 under the default banker's rounding.
                reqMap.Add("payableFee", Math.Round(plate.receiveMoney, 2));//应收费金额
                reqMap.Add("discountFee", Math.Round(plate.freeMoney, 2));//优惠减免金额
                reqMap.Add("paidFee", Math.Round(plate.prePayMoney + plate.nowPayMoney, 2));//已付金额
            }



            // Both stay "" when no snapshot file is found, so an empty photo field is still sent.
            string fileName = "";
            string base64Str = "";
            if (ioType == 1)
            {
                fileName = plate.InParkControlImageName;
                // The stored name is first tried as a full path; only when nothing exists there is
                // it taken as relative to ParkImgUrl.
                if (!File.Exists(fileName))
                {
                    fileName = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
                if (File.Exists(fileName))
                {
                    base64Str = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(fileName, 300);
                    // Removing the data-URI prefix leaves bare base64. A prefix other than this
                    // exact jpg one stays in place.
                    base64Str = base64Str.Replace("data:image/jpg;base64,", "");
                }
                // The snapshot field is named inPhoto or outPhoto by direction; only the log copy
                // is shortened, and the full value is restored before sending.
                if (!string.IsNullOrEmpty(base64Str) && base64Str.Length > 50)
                {
                    reqMap.Add("inPhoto", base64Str.Substring(0, 10) + "....");
                }
                else
                {
                    reqMap.Add("inPhoto", base64Str);
                }
            }
            else
            {
                fileName = plate.OutParkControlImageName;
                if (!File.Exists(fileName))
                {
                    fileName = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                }
                if (File.Exists(fileName))
                {
                    base64Str = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(fileName, 300);
                    base64Str = base64Str.Replace("data:image/jpg;base64,", "");
                }
                if (!string.IsNullOrEmpty(base64Str) && base64Str.Length > 50)
                {
                    reqMap.Add("outPhoto", base64Str.Substring(0, 10) + "....");
                }
                else
                {
                    reqMap.Add("outPhoto", base64Str);
                }
            }

            // This first serialization carries the shortened photo and is used only for the log
            // line below.
            string reqParams = Newtonsoft.Json.JsonConvert.SerializeObject(reqMap);

            string sendDataStr = " [上传进出记录] ";

            string httpUrl = ParkConfig.ParkServer_DingZhi_JieKou96_httpUrl + "/Traffic/CarinByNewIxdaTro";

            if (ioType == 2)
            {
                // Exits replace the entry address, so each call posts to exactly one of the two
                // paths.
                httpUrl = ParkConfig.ParkServer_DingZhi_JieKou96_httpUrl + "/Traffic/CaroutByNewIxdaTro";
            }

            logs.NetWorkLog.Save("发送平台数据：" + sendDataStr + "|地址：" + httpUrl + "|数据：" + reqParams);


            //图片base64编码完整传输
            if (ioType == 1)
            {
                // Putting the full base64 back before serializing again makes the posted JSON
                // differ from the logged one only in the photo field.
                reqMap["inPhoto"] = base64Str;
            }
            else
            {
                reqMap["outPhoto"] = base64Str;
            }

            reqParams = Newtonsoft.Json.JsonConvert.SerializeObject(reqMap);

            // The reply is logged but not parsed, so a rejection by the platform goes no further
            // than the network log.
            string result = PostByJson(httpUrl, reqParams);
            logs.NetWorkLog.Save("收到平台数据：" + sendDataStr + result);
        }

        /// <summary>
        /// Not called within this class. It expects passTime as yyyyMMddHHmmss of at least 14
        /// characters.
        /// </summary>
        private static string GetImgHttpUrl(string thirdNum, string fileUrl, string fileName, string plateNumber, string passTime, long passNum, int fileType, string capture_order)
        {
            // Each Substring needs the indexes it reads, so a passTime shorter than 14 characters
            // throws here. If TryParse then fails, _passtime stays DateTime.MinValue.
            passTime = passTime.Substring(0, 4) + "-" + passTime.Substring(4, 2) + "-" + passTime.Substring(6, 2) + " " + passTime.Substring(8, 2) + ":" + passTime.Substring(10, 2) + ":" + passTime.Substring(12, 2);
            DateTime _passtime;
            DateTime.TryParse(passTime, out _passtime);
            // A null result from the OSS call is turned into "" below.
            OSSImageInfo ossImageInfo = OssUtil.GetImageIDByOss(parkId + "", fileUrl, fileName, plateNumber, _passtime);
            if (ossImageInfo != null)
            {
                return ossImageInfo.httpUrl;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the response body, or "" on any failure, including non-2xx statuses. Unlike the
        /// 98 version, it sends no auth headers.
        /// </summary>
        private static string PostByJson(string url, string json)
        {
            string result = "";
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                // Each of these limits is 10000 ms, so a stalled connect, write or read gives up
                // after about 10 seconds.
                req.ContinueTimeout = 10000;
                req.ServicePoint.Expect100Continue = false;
                req.ReadWriteTimeout = 10000;
                req.Timeout = 10000;
                req.ContentType = "application/json";
                byte[] data = Encoding.UTF8.GetBytes(json); //UTF-8编码
                req.ContentLength = data.Length;
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Close();
                }


                // A non-2xx status makes GetResponse throw WebException, which the catch below
                // turns into an empty result.
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                Stream stream = resp.GetResponseStream();
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("url:" + url + " |访问异常：" + ex.Message);
                WebException webEx = ex as WebException;
                // Closing the error response releases its connection, since the exception would
                // otherwise keep it open.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }


            return result;
        }


    }
}
