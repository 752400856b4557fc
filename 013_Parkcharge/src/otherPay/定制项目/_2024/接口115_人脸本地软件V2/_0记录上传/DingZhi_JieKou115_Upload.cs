/*
 * Sends one vehicle entry or exit record as a JSON POST to the configured endpoint and returns the
 * raw response text. UploadInOutData takes the entry or exit fields from the plate record
 * according to ioType and finds the matching snapshot on disk. It attaches the snapshot as a
 * base64 thumbnail, logs the payload with the image cut short, and then passes the full JSON to
 * PostByJson. PostByJson logs failures and returns an empty string instead of throwing, so callers
 * get an empty result on network or HTTP errors.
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

namespace Park_charge.otherPay.定制项目._2024.接口115_人脸本地软件V2._0记录上传
{
    class DingZhi_JieKou115_Upload
    {
        /// <summary>
        /// （上传车辆进出场数据）向服务器发送车辆记录  
        /// </summary>
        public static string UploadInOutData(ParkPlateInfo plateInfo, int ioType)
        {
            Dictionary<string, Object> paraHash = new Dictionary<string, Object>();
            paraHash.Add("name", plateInfo.personName);
            paraHash.Add("platenumber", plateInfo.plateNumber);

            //进出场类型。1进场，2出场
            string path = "";
            // Only 1 means entry; any other ioType value is sent as exit ("2") with the exit time,
            // device and image.
            if (ioType == 1)
            {
                paraHash.Add("inouttype", "1");
                paraHash.Add("time", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                paraHash.Add("devicename", plateInfo.InParkControlName);

                //读取进场照片
                if (plateInfo.InParkControlImageNameCopy != null && plateInfo.InParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    path = plateInfo.InParkControlImageNameCopy;
                }
                else if (plateInfo.InParkControlImageName != null && plateInfo.InParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    path = plateInfo.InParkControlImageName;
                }
                else
                {
                    path = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageNameCopy;
                    if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    {
                        path = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageName;
                    }
                }
            }
            else
            {
                paraHash.Add("inouttype", "2");
                paraHash.Add("time", plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                paraHash.Add("devicename", plateInfo.OutParkControlName);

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
            // If no candidate file exists, the image field is sent as an empty string.
            if (File.Exists(path))
            {
                imageBase64 = ImageUtil.GetThumImageToBase64_LimitSize(path, 300);
                // Removing the data:image/jpg;base64, prefix, where present, leaves bare base64 in
                // the image field.
                imageBase64 = imageBase64.Replace("data:image/jpg;base64,", "");
            }

            //日志加载对象里面，只截取部分内容记录日志
            string imageHead = "";
            // Only the first 50 characters plus "..." go into the log; strings of 50 characters or
            // fewer are logged whole.
            if(!string.IsNullOrEmpty(imageBase64) && imageBase64.Length > 50)
            {
                imageHead = imageBase64.Substring(0, 50) + "...";
            }
            else
            {
                imageHead = imageBase64;
            }
            paraHash.Add("image", imageHead);

            string platewxcxUploadUrl = ParkConfig.ParkServer_DingZhi_JieKou115_httpUrl;
            string json = JsonConvert.SerializeObject(paraHash);
            string logPas = " [发送人脸本地软件V2.0记录 ] ";
            NetWorkLog.Save("发送服务端数据：url:" + platewxcxUploadUrl + "|" + logPas + json);

            // The full image replaces the shortened one just before posting, so the logged JSON
            // and the sent JSON differ only in image.
            paraHash["image"] = imageBase64;
            json = JsonConvert.SerializeObject(paraHash);
            string hRet = PostByJson(platewxcxUploadUrl, json);
            NetWorkLog.Save("收到服务端数据：" + logPas + hRet);

            return hRet;
        }

        /// 提交JSON数据
        public static string PostByJson(string url, string json)
        {
            string responseStr = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // Each of the three waits is capped at 5000 ms; a stalled server ends in the catch
                // block and an empty return.
                request.ContinueTimeout = 5000;//请求等待超时
                // Sends the body at once instead of waiting for a 100-Continue reply.
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 5000;//写入Post请求体超时
                request.Timeout = 5000;//响应超时
                request.ContentType = "application/json";

                byte[] bs = Encoding.UTF8.GetBytes(json);
                // ContentLength is the UTF-8 byte count, which is larger than json.Length when the
                // name or plate contains Chinese characters.
                request.ContentLength = bs.Length;

                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                    reqStream.Close();
                }

                // GetResponse throws WebException for non-success status codes as well as for
                // network faults; both are logged and give an empty return.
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
                // An error status still carries a response object, which is closed here so its
                // connection is released.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }

            return responseStr;
        }
    }
}
