/*
 * Sends one vehicle entry or exit record to a cloud system and returns a ResultVO. UploadInOutData
 * builds a dictionary with the vendor code, plate, direction and lane camera IP. It then finds the
 * matching photo on disk, logs and posts the data as JSON through PostByJson, and maps the reply's
 * "result" and "remarks" fields onto the ResultVO. PostByJson performs the HTTP POST and returns
 * the body as text, or an empty string on any exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;

namespace Park_charge.otherPay.定制项目._2024.接口114_云到调用系统接口
{
    /// <summary>
    /// Has no instance state: both methods are static and only read ParkConfig settings and
    /// Form_Main.controlList.
    /// </summary>
    class DingZhi_JieKou114_Upload
    {
        /// <summary>
        /// （上传车辆进出场数据）向服务器发送车辆记录  
        /// </summary>
        public static ResultVO UploadInOutData(ParkPlateInfo plateInfo,int index, int ioType)
        {
            // Starts as a failure (Code 0 with a request-failed message) and is changed only when
            // the reply parses as a JSON object with a "result" field, so every other outcome
            // returns this default.
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "接口请求失败";

            Dictionary<string, Object> paraHash = new Dictionary<string, Object>();
            // The vendor code comes from configuration, not from the record.
            paraHash.Add("venderName", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou114_factoryCode);
            paraHash.Add("platenum", plateInfo.plateNumber);

            //进出场类型。1进场，2出场
            string path = "";
            // Only 1 means entry; any other ioType is reported as direction 2.
            if (ioType == 1)
            {
                paraHash.Add("direction", "1");
                // The index must be a valid position in Form_Main.controlList or this throws; the
                // camera IP identifies the lane to the cloud system.
                paraHash.Add("ip", Form_Main.controlList[index].cCameraIP);

                //读取进场照片
                if (plateInfo.InParkControlImageNameCopy != null && plateInfo.InParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    // A stored name that already contains ParkConfig.ParkImgUrl is used as a full
                    // path, and the copy is preferred over the original name.
                    path = plateInfo.InParkControlImageNameCopy;
                }
                else if (plateInfo.InParkControlImageName != null && plateInfo.InParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    path = plateInfo.InParkControlImageName;
                }
                else
                {
                    // Otherwise the names are treated as relative: the copy is tried first under
                    // ParkImgUrl, and the original name is used if that file is not on disk.
                    path = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageNameCopy;
                    if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    {
                        path = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageName;
                    }
                }
            }
            else
            {
                paraHash.Add("direction", "2");
                paraHash.Add("ip", Form_Main.controlList[index].cCameraIP);

                //读取出场照片
                if (plateInfo.OutParkControlImageNameCopy != null && plateInfo.OutParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    path = plateInfo.OutParkControlImageNameCopy;
                }
                else if (plateInfo.OutParkControlImageName != null && plateInfo.OutParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    path = plateInfo.OutParkControlImageName;
                }
                else
                {
                    path = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageNameCopy;
                    if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    {
                        path = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageName;
                    }
                }
            }

            string imageBase64 = "";
            // If no candidate file exists, imageBase64 stays empty and the record is still sent
            // without a photo.
            if (File.Exists(path))
            {
                imageBase64 = ImageUtil.GetThumImageToBase64_LimitSize(path, 300);
                // Only this exact data-URI prefix is removed so the server gets bare base64; a
                // prefix of any other form would pass through unchanged.
                imageBase64 = imageBase64.Replace("data:image/jpg;base64,", "");
            }

            //日志加载对象里面，只截取部分内容记录日志
            string imageHead = "";
            // Example: a 12,000-character string is logged as its first 50 characters plus "...",
            // while a 40-character string is logged whole.
            if (!string.IsNullOrEmpty(imageBase64) && imageBase64.Length > 50)
            {
                imageHead = imageBase64.Substring(0, 50) + "...";
            }
            else
            {
                imageHead = imageBase64;
            }
            paraHash.Add("imageFile", imageHead);

            string platewxcxUploadUrl = ParkConfig.ParkServer_DingZhi_JieKou114_httpUrl;
            string json = JsonConvert.SerializeObject(paraHash);
            string logPas = " [发送云到调用系统接口 ] ";
            NetWorkLog.Save("发送服务端数据：url:" + platewxcxUploadUrl + "|" + logPas + json);
            // The full image replaces the shortened one only after logging, so the log never holds
            // the whole image.
            paraHash["imageFile"] = imageBase64;
            json = JsonConvert.SerializeObject(paraHash);
            // A network failure gives an empty string here, which ends in the default failure
            // result, either by parsing to null or through the logged parse exception.
            string hRet = PostByJson(platewxcxUploadUrl, json);
            NetWorkLog.Save("收到服务端数据：" + logPas + hRet);

            //解析返回数据，并构建返回值对象
            Newtonsoft.Json.Linq.JObject daRetJson = null;
            // A non-JSON or empty reply is logged and leaves the default failure result. A JSON
            // array fails the JObject cast and lands here as well.
            try
            {
                daRetJson = (Newtonsoft.Json.Linq.JObject)JsonConvert.DeserializeObject(hRet);
            } 
            catch(Exception hEx)
            {
                NetWorkLog.Save("解析返回数据异常：" + hEx.Message + "||数据："+ hRet);
            }

            if (daRetJson != null && daRetJson.ContainsKey("result"))
            {
                // Compared as text, so both a boolean true and the string "True" count as success.
                string returnCode = daRetJson.GetValue("result").ToString();
                string returnMsg = "";
                if (daRetJson.ContainsKey("remarks"))
                {
                    // A missing "remarks" field gives an empty message even on success.
                    returnMsg = daRetJson.GetValue("remarks").ToString();
                }
                // Code is 1 only when result is true in any letter case. Any other value, such as
                // false or 0, gives 0 but still passes on the server's remarks as the message.
                result.Code = ("true".Equals(returnCode.ToLower())) ? 1 : 0;
                result.Message = returnMsg;
            }

            return result;
        }

        /// 提交JSON数据
        public static string PostByJson(string url, string json)
        {
            // Returns the response body, or an empty string if creating the request, sending it or
            // reading the reply fails; the exception message is logged together with the URL.
            string responseStr = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // Each stage is capped at 5000 ms: ContinueTimeout for a 100-Continue reply,
                // ReadWriteTimeout for stream reads and writes, and Timeout for GetRequestStream
                // and GetResponse.
                request.ContinueTimeout = 5000;//请求等待超时
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 5000;//写入Post请求体超时
                request.Timeout = 5000;//响应超时
                request.ContentType = "application/json";

                byte[] bs = Encoding.UTF8.GetBytes(json);
                // ContentLength is the UTF-8 byte count, not the character count, so Chinese text
                // in the JSON is sized correctly.
                request.ContentLength = bs.Length;

                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                    reqStream.Close();
                }

                // A non-success HTTP status throws WebException here, which is handled in the
                // catch block below.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream myResponseStream = response.GetResponseStream();
                using (StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.UTF8))
                {
                    responseStr = myStreamReader.ReadToEnd();
                }
            }
            catch (Exception hEx)
            {
                NetWorkLog.Save("url:" + url + " |访问异常：" + hEx.Message);
                WebException webEx = hEx as WebException;
                // On an HTTP error the server's error response is closed to free the connection.
                // Its body is not read, so the caller gets an empty string.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }

            return responseStr;
        }
    }
}
