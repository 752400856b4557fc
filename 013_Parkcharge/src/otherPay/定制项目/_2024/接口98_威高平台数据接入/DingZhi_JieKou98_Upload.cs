/*
 * Sends one vehicle entry or exit to a platform as a one-element JSON array, first turning the
 * local snapshot into an OSS http URL. UploadInOutData looks up the gate's platform code in the
 * static CInfoList map, which initCInfo fills from V_Park_Control, and it stops with a log line
 * when the gate has no code. It then builds the nested record, the metadata and the outer
 * envelope, gets the image URL through GetImgHttpUrl, and posts with this class's own PostByJson,
 * which adds the appId and appSecret headers from ParkConfig. The reply is logged but not
 * inspected, so a rejected record is not retried.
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

namespace Park_charge.otherPay.定制项目._2024.接口98_威高平台数据接入
{
    class DingZhi_JieKou98_Upload
    {
        /// <summary>
        /// Holds one gate row from V_Park_Control; the upload reads only third_str1, which it sends
        /// as the gate's uuid.
        /// </summary>
        private class CInfo
        {
            public int cIOType { get; set; }
            public string third_str1 { get; set; }
            public string third_str2 { get; set; }
            public string third_str3 { get; set; }
        }

        /// <summary>
        /// Loaded on first use, and again while it is empty; a filled map is never refreshed, so
        /// gate codes edited later are not seen until the process restarts. Nothing guards this first load against concurrent calls.
        /// </summary>
        private static Dictionary<long, CInfo> CInfoList = null;

        /// <summary>
        /// A fixed park number, used as the park id given to OssUtil and as the first segment of
        /// every OSS object name.
        /// </summary>
        private const long parkId = 10012;

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            // If a failed or empty query left the map empty, every call reloads it until a load
            // returns at least one gate.
            if (CInfoList == null || CInfoList.Count == 0)
            {
                initCInfo();
            }

            Dictionary<String, Object> mainMap = new Dictionary<string, object>();
            long ioNum = 0;
            if (ioType == 1)
            {
                ioNum = plate.InParkControlNumber;
            }
            else
            {
                ioNum = plate.OutParkControlNumber;
            }

            string thirdNum = "";
            // ioNum is the passage's gate control number. A gate missing from the map, or one
            // whose third_str1 is empty, ends the upload before any image is sent.
            if (CInfoList.ContainsKey(ioNum))
            {
                thirdNum = CInfoList[ioNum].third_str1;
            }

            if (string.IsNullOrEmpty(thirdNum))
            {
                logs.NetWorkLog.Save("发送平台数据失败：请先到通道管理设置出入口编号！");
                return;
            }

            mainMap.Add("uuid", thirdNum);

            // The outer time has 17 digits, down to milliseconds, while the record's own times use
            // yyyy-MM-dd HH:mm:ss.
            mainMap.Add("time", ioType == 1 ? plate.InParkTime.ToString("yyyyMMddHHmmssfff") : plate.OutParkTime.ToString("yyyyMMddHHmmssfff"));
            mainMap.Add("interval", 0);

            Dictionary<String, Object> recordObj = new Dictionary<string, object>();
            Dictionary<String, Object> recordMap = new Dictionary<string, object>();
            //车牌识别时间
            recordMap.Add("time", ioType == 1 ? plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //进/出场车辆
            recordMap.Add("inOut", ioType == 1 ? "in" : "out");

            recordMap.Add("plateNumber", plate.plateNumber);


            // authType 0 maps to vehicleType 9, and every other authType maps to 8.
            recordMap.Add("vehicleType", plate.authType == 0 ? 9 : 8);

            // enterTime is sent in both directions, so an exit record carries both times;
            // leaveTime is added only for ioType 2.
            recordMap.Add("enterTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

            if (ioType == 2)
            {
                recordMap.Add("leaveTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // inWay 2 gives releaseType 3, and any other value gives 0.
            recordMap.Add("releaseType", plate.inWay == 2 ? 3 : 0);



            recordMap.Add("id", plate.parkInOutOrder);

            string fileName = "";
            if (ioType == 1)
            {
                fileName = plate.InParkControlImageName;
                // The stored name is tried as a full path first, then under ParkConfig.ParkImgUrl.
                if (!File.Exists(fileName))
                {
                    fileName = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
                // capture_order becomes the OSS object name. For example, gate 3 with a file
                // ending .JPG gives 10012_<plate>_<yyyyMMddHHmmss>_3_In.jpg, because the extension
                // is lower-cased; exits end in _Out.
                if (File.Exists(fileName))
                {
                    //图片传入的同时，把参数传入进去，以便 保存到平台的oss中  
                    string capture_order = parkId + "_" + plate.plateNumber + "_" + plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.InParkControlNumber + "_In" + fileName.Substring(fileName.LastIndexOf(".")).ToLower();
                    // On success fileName holds the returned http URL. If the upload returns
                    // nothing, it becomes "". If no local file exists, "" is sent as well.
                    fileName = GetImgHttpUrl("jiekou98", fileName, capture_order, plate.plateNumber, plate.InParkTime.ToString("yyyyMMddHHmmss"), plate.InParkControlNumber, 1, "");
                }
                else
                {
                    fileName = "";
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
                    //图片传入的同时，把参数传入进去，以便 保存到平台的oss中  
                    string capture_order = parkId + "_" + plate.plateNumber + "_" + plate.OutParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.OutParkControlNumber + "_Out" + fileName.Substring(fileName.LastIndexOf(".")).ToLower();
                    fileName = GetImgHttpUrl("jiekou98", fileName, capture_order, plate.plateNumber, plate.OutParkTime.ToString("yyyyMMddHHmmss"), plate.OutParkControlNumber, 1, "");
                }
                else
                {
                    fileName = "";
                }
            }

            // The same URL, or "", goes into both platePic and vehiclePic.
            recordMap.Add("platePic", fileName);
            recordMap.Add("vehiclePic", fileName);

            // entranceName is always the entry gate's name, on exit records too; exitName is added
            // only for exits.
            recordMap.Add("entranceName", plate.InParkControlName);
            if (ioType == 2)
            {
                recordMap.Add("exitName", plate.OutParkControlName);
            }

            recordObj.Add("record", recordMap);
            mainMap.Add("current", recordObj);

            Dictionary<String, Object> metadata = new Dictionary<string, object>();
            metadata.Add("nickname", "车牌识别设备");
            metadata.Add("type", ioType == 1 ? "in" : "out");
            metadata.Add("parkingCode", ParkConfig.ParkServer_DingZhi_JieKou98_parkId);
            metadata.Add("parkingName", ParkConfig.ParkServer_DingZhi_JieKou98_parkName);

            mainMap.Add("metadata", metadata);

            // The single record is wrapped in a list, so the body is a JSON array with one
            // element.
            List<Dictionary<String, Object>> reqMap = new List<Dictionary<string, object>>();
            reqMap.Add(mainMap);

            string reqParams = Newtonsoft.Json.JsonConvert.SerializeObject(reqMap);

            string sendDataStr = " [上传进出记录] ";

            string httpUrl = ParkConfig.ParkServer_DingZhi_JieKou98_httpUrl;
            logs.NetWorkLog.Save("发送平台数据：" + sendDataStr + "|地址：" + httpUrl + "|数据：" + reqParams);

            // Posts through this class's PostByJson so that the two headers are sent; a failed
            // post yields "", and only the log shows it.
            string result = PostByJson(httpUrl, reqParams);
            logs.NetWorkLog.Save("收到平台数据：" + sendDataStr + result);
        }


        /// <summary>
        /// Reads gates with cCameraState below 3, keyed by cNumber. A query failure leaves the map
        /// empty, so the next upload loads it again. For duplicate numbers the first
        /// row wins, and an unparsable number becomes key 0.
        /// </summary>
        private static void initCInfo()
        {
            // The map is replaced before the query runs, so a failing query leaves it empty rather
            // than null, and UploadInOutData's Count check catches that.
            CInfoList = new Dictionary<long, CInfo>();
            DataTable ControlList = null;
            try
            {
                ControlList = Park_common.unit.DBHelper.ExecuteDataTable("select cIOType,third_str1,third_str2,third_str3,cNumber,cName from V_Park_Control where cCameraState<3");
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("读取通道信息异常：" + ex.Message);
            }
            if (ControlList != null && ControlList.Rows.Count > 0)
            {
                for (int i = 0; i < ControlList.Rows.Count; i++)
                {
                    long cNumber;
                    long.TryParse(ControlList.Rows[i]["cNumber"].ToString(), out cNumber);

                    if (!CInfoList.ContainsKey(cNumber))
                    {
                        CInfo cInfo = new CInfo();

                        int cIOType;
                        int.TryParse(ControlList.Rows[i]["cIOType"].ToString(), out cIOType);
                        cInfo.cIOType = cIOType;

                        cInfo.third_str1 = ControlList.Rows[i]["third_str1"].ToString();
                        cInfo.third_str2 = ControlList.Rows[i]["third_str2"].ToString();
                        cInfo.third_str3 = ControlList.Rows[i]["third_str3"].ToString();

                        CInfoList.Add(cNumber, cInfo);
                    }
                }
            }

        }

        /// <summary>
        /// Posts the JSON with the two configured headers and returns the response text. After any
        /// exception it returns "" instead; this includes timeouts and non-success HTTP statuses,
        /// which GetResponse raises as WebException.
        /// </summary>
        private static string PostByJson(string url, string json)
        {
            string result = "";
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                // All three timeouts are 10000 ms, and Expect100Continue is off, so the body is
                // sent without waiting for a 100 Continue reply.
                req.ContinueTimeout = 10000;
                req.ServicePoint.Expect100Continue = false;
                req.ReadWriteTimeout = 10000;
                req.Timeout = 10000;
                req.ContentType = "application/json";

                req.Headers.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou98_appId);
                req.Headers.Add("appSecret", ParkConfig.ParkServer_DingZhi_JieKou98_appSecret);

                byte[] data = Encoding.UTF8.GetBytes(json); //UTF-8编码
                // ContentLength is the UTF-8 byte count, not the string length, so multi-byte
                // characters such as Chinese plate text are counted in bytes.
                req.ContentLength = data.Length;
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Close();
                }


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
                // Closing an error response releases its connection for later requests.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }


            return result;
        }

        /// <summary>
        /// Turns passTime from yyyyMMddHHmmss (characters 0–3 year, 4–5 month, 6–7 day, then hour,
        /// minute and second) into yyyy-MM-dd HH:mm:ss so that DateTime.TryParse can read it; a
        /// failed parse leaves DateTime.MinValue. The third argument is passed to OssUtil as the
        /// object name. Returns OssUtil's httpUrl, or "" when it returns null.
        /// </summary>
        private static string GetImgHttpUrl(string thirdNum, string fileUrl, string fileName, string plateNumber, string passTime, long passNum, int fileType, string capture_order)
        {
            passTime = passTime.Substring(0, 4) + "-" + passTime.Substring(4, 2) + "-" + passTime.Substring(6, 2) + " " + passTime.Substring(8, 2) + ":" + passTime.Substring(10, 2) + ":" + passTime.Substring(12, 2);
            DateTime _passtime;
            DateTime.TryParse(passTime, out _passtime);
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

    }
}
