/*
 * Reports a vehicle's entry or exit to a remote platform as JSON, and once the platform accepts
 * it, sends that passage's snapshot in a second request. UploadInOutData builds the record from a
 * ParkPlateInfo and posts it through HttpUtil.PostByJson to the record endpoint. Only when the
 * reply's code is "10000" does it find the image file and call UploadImage. UploadImage posts to
 * the photos endpoint under the same recordSN, which ties the photo to the record. Both requests
 * are logged before and after sending, and nothing is retried.
 */
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using Newtonsoft.Json;
using Park_common.config;
using Park_charge.logs;
using Park_charge.unit;
using Newtonsoft.Json.Linq;

namespace Park_charge.otherPay.定制项目._2024.接口97_人车企平台出土点数据接入
{
    class DingZhi_JieKou97_Upload
    {
        /// <summary>
        /// ioType 1 means entry; any other value is handled as exit, so every ioType-dependent
        /// field then takes the Out* values.
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            //车牌入场 :  1；车牌出场:  2；
            Dictionary<String, Object> reqMap = new Dictionary<string, object>();

            // requestId and timestamp both come from DateUtil.GetTimeSpan of the current time, but
            // requestId is sent as a string and timestamp as whatever type GetTimeSpan returns.
            reqMap.Add("requestId", DateUtil.GetTimeSpan(DateTime.Now)+"");
            reqMap.Add("recordSN", plate.parkInOutOrder);
            reqMap.Add("actionType", ioType == 1 ? "IN" : "OU");
            reqMap.Add("plateNum", plate.plateNumber);
            
            // Maps the stored Chinese color name to a two-letter code; null, an unknown name or
            // any other spelling falls to the default "OR".
            switch (plate.plateColor)
            {
                case "蓝色": reqMap.Add("plateColor", "BE");break;
                case "黄色": reqMap.Add("plateColor", "YW"); break;
                case "绿色": reqMap.Add("plateColor", "GN"); break;
                case "白色": reqMap.Add("plateColor", "WE"); break;
                case "黑色": reqMap.Add("plateColor", "BK"); break;
                case "黄绿色": reqMap.Add("plateColor", "YG"); break;
                default: reqMap.Add("plateColor", "OR"); break;
            }

            reqMap.Add("projectId", ParkConfig.ParkServer_DingZhi_JieKou97_parkId);
            reqMap.Add("projectName", ParkConfig.ParkServer_DingZhi_JieKou97_parkName);
            // On exit passages entryTime carries the exit time, despite its key.
            reqMap.Add("entryTime", ioType == 1 ? DateUtil.GetTimeSpan(plate.InParkTime) : DateUtil.GetTimeSpan(plate.OutParkTime));
            reqMap.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            reqMap.Add("deviceSn", (ioType == 1 ? (plate.InParkControlNumber) : (plate.OutParkControlNumber)).ToString());
            reqMap.Add("deviceName", ioType == 1 ? (plate.InParkControlName) : (plate.OutParkControlName));
            string reqParams = Newtonsoft.Json.JsonConvert.SerializeObject(reqMap);

            string sendDataStr = " [上传进出记录] ";

            string httpUrl = ParkConfig.ParkServer_DingZhi_JieKou97_httpUrl+"/data/access/car/project/record";
            NetWorkLog.Save("发送平台数据：" + sendDataStr + "|地址：" + httpUrl + "|数据：" + reqParams);

            string result = HttpUtil.PostByJson(httpUrl, reqParams);
            NetWorkLog.Save("收到平台数据：" + sendDataStr + result);

            // An empty or null reply ends the method here, with no image upload and no further log
            // line.
            if (!string.IsNullOrEmpty(result))
            {
                Newtonsoft.Json.Linq.JObject resultJson = null;
                try
                {
                    // A reply that is valid JSON but not an object, such as an array, fails the
                    // cast and lands in the same catch as malformed text; either way no image is
                    // sent.
                    resultJson = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
                    return;
                }

                if (resultJson != null && resultJson.ContainsKey("code"))
                {
                    // The code is compared as text, so a numeric 10000 and the string "10000" both
                    // pass.
                    if (("10000").Equals(resultJson.GetValue("code").ToString()))
                    {
                        //上传图片
                        string fileName = "";
                        if (ioType == 1)
                        {
                            fileName = plate.InParkControlImageName;
                            // The stored image name is first tried as a full path, then as
                            // relative to ParkConfig.ParkImgUrl; if neither exists, the accepted
                            // record stays without a photo. The exit branch below does the same
                            // with the Out* name.
                            if (!File.Exists(fileName))
                            {
                                fileName = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                            }
                            if (File.Exists(fileName))
                            {
                                UploadImage(plate.parkInOutOrder, fileName);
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
                                UploadImage(plate.parkInOutOrder, fileName);
                            }
                        }

                    }

                }

            }
        }

        private static void UploadImage(string parkInOutOrder, string fileUrl)
        {
            string base64Str = "";

            // Only the exact prefix "data:image/jpg;base64," is stripped; any other prefix the
            // helper returns stays in the string.
            base64Str = ImageUtil.GetThumImageToBase64_LimitSize(fileUrl, 300);
            base64Str = base64Str.Replace("data:image/jpg;base64,", "");

            Dictionary<String, Object> reqMap = new Dictionary<string, object>();
            reqMap.Add("requestId", DateUtil.GetTimeSpan(DateTime.Now) + "");
            reqMap.Add("recordSN", parkInOutOrder);
            reqMap.Add("dataType", "BAS");
            // This copy is for the log only: a string longer than 50 characters is cut to its
            // first 10 plus "....", so a 40,000-character image logs as 14 characters, and shorter
            // strings are logged whole.
            if (!string.IsNullOrEmpty(base64Str) && base64Str.Length > 50)
            {
                reqMap.Add("photosData", base64Str.Substring(0, 10) + "....");
            }
            else
            {
                reqMap.Add("photosData", base64Str);
            }
            reqMap.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));

            string reqParams = Newtonsoft.Json.JsonConvert.SerializeObject(reqMap);

            string sendDataStr = " [上传图片] ";

            string httpUrl = ParkConfig.ParkServer_DingZhi_JieKou97_httpUrl + "/data/access/car/project/photos";
            NetWorkLog.Save("发送平台数据：" + sendDataStr + "|地址：" + httpUrl + "|数据：" + reqParams);

            //图片base64编码完整传输
            reqMap["photosData"] = base64Str + "\n";

            // Serialized again after the full base64 with a trailing newline replaced the
            // truncated log copy; the reply is only logged, not checked.
            reqParams = Newtonsoft.Json.JsonConvert.SerializeObject(reqMap);

            string result = HttpUtil.PostByJson(httpUrl, reqParams);
            NetWorkLog.Save("收到平台数据：" + sendDataStr + result);

        }
    }
}
