/*
 * Pushes plate-recognition results for vehicles entering or leaving to an external HTTP platform.
 * A static map from lane control number to camera IP is filled from the lane view by init.
 * UploadInOutData refills it whenever it is empty. By ioType, it picks the entry or exit endpoint,
 * time and image, then looks up the lane's camera IP and base64-encodes the image. It logs a copy
 * of the JSON with the image cut short, then posts the full JSON through PostByJson, which returns
 * the response body or an empty string on failure.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目._2025.接口134_石家庄鼎星水泥超低排放管控一体化平台
{
    public class DingZhi_JieKou134_Upload
    {
        //设备编号到IP地址的映射
        static Dictionary<Int64, string> dzbhList = null;
        /// <summary>
        /// 初始化
        /// </summary>
        public static void init()
        {
            // The map is created once and kept. Later calls only add or overwrite entries, so a
            // lane that leaves the view keeps its last IP in memory.
            if (dzbhList == null)
            {
                dzbhList = new Dictionary<Int64, string>();
            }

            DataTable dt = null;

            try
            {
                // A query failure is logged and leaves an empty map. UploadInOutData then skips
                // the upload with the "set device IP" log and runs init again on the next one.
                dt = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 order by cNumber");
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("查询车道信息异常：" + ex.Message);
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string cNumber = dt.Rows[i]["cNumber"].ToString();
                    string cCameraIP = dt.Rows[i]["cCameraIP"].ToString();
                    Int64 cNumber_int = 0;
                    // A cNumber that does not parse leaves the key at 0. All such rows share key
                    // 0, and the last one read wins.
                    Int64.TryParse(cNumber, out cNumber_int);
                    // A repeated key overwrites the earlier IP. Add would throw on a duplicate
                    // key.
                    if (dzbhList.ContainsKey(cNumber_int))
                    {
                        dzbhList[cNumber_int] = cCameraIP;
                    }
                    else
                    {
                        dzbhList.Add(cNumber_int, cCameraIP);
                    }


                }
            }

        }





        /// <summary>
        /// 上传数据（进出场图片及数据）
        /// </summary>
        /// <param name="plateInfo"></param>
        /// <param name="ioType">1入场 2出场</param>
        public static void UploadInOutData(ParkPlateInfo plateInfo, int ioType)
        {
            //判断ID地址缓存是否为空
            if (dzbhList == null || dzbhList.Count == 0)
            {
                // The cache loads lazily on first use and loads again while the map is still
                // empty.
                init();

            }

            //根据入场还是出场 指定访问路径
            string httpUrl = "";

            Dictionary<string, Object> paramMap = new Dictionary<string, object>();

            //车牌号
            paramMap.Add("license", plateInfo.plateNumber);

            string pic_url = "";

            // Lane control number of the entry or exit camera. It is used below as the key into
            // the IP map.
            Int64 parkControlNumber = 0;
            // Any ioType other than 1 is handled as an exit.
            if (ioType == 1)
            {
                httpUrl = "/sync/api/UploadPlateResult";
                parkControlNumber = plateInfo.InParkControlNumber;

                //入场识别时间
                paramMap.Add("passTime", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                

                // The Copy image name is preferred. A name that already contains
                // ParkConfig.ParkImgUrl is taken as a full path and used as it is.
                if (plateInfo.InParkControlImageNameCopy != null && plateInfo.InParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    //识别拍照图片（可能是白天图片）

                    pic_url = plateInfo.InParkControlImageNameCopy;
                }
                else if (plateInfo.InParkControlImageName != null && plateInfo.InParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    //识别拍照图片（可能是白天图片）

                    pic_url = plateInfo.InParkControlImageName;
                }
                else
                {
                    // Otherwise both names are treated as relative to ParkImgUrl. The Copy path is
                    // kept only if that file exists; if not, the plain image name is used without
                    // checking it.
                    pic_url = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageNameCopy;
                    if (string.IsNullOrEmpty(pic_url) || !File.Exists(pic_url))
                    {
                        pic_url = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageName;
                    }
                }


            }
            else
            {
                httpUrl = "/sync/api/UploadOutPlateResult";
                parkControlNumber = plateInfo.OutParkControlNumber;
                //出场识别时间
                paramMap.Add("passTime", plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                if (plateInfo.OutParkControlImageNameCopy != null && plateInfo.OutParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    //识别拍照图片（可能是白天图片）

                    pic_url = plateInfo.OutParkControlImageNameCopy;
                }
                else if (plateInfo.OutParkControlImageName != null && plateInfo.OutParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    //识别拍照图片（可能是白天图片）

                    pic_url = plateInfo.OutParkControlImageName;
                }
                else
                {
                    // Same selection as for entry, using the exit image fields.
                    pic_url = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageNameCopy;
                    if (string.IsNullOrEmpty(pic_url) || !File.Exists(pic_url))
                    {
                        pic_url = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageName;
                    }
                }
            }


            string logType = " [石家庄鼎星水泥超低排放管控一体化平台-上传洗车机车辆识别结果推送接口] ";

            //获取摄像头IP
            string cNumberIP = "";
            // A lane missing from the map gives an empty IP. An empty cCameraIP in the view gives
            // the same.
            if (dzbhList != null && dzbhList.ContainsKey(parkControlNumber))
            {
                cNumberIP = dzbhList[parkControlNumber];
            }
            

            // Without a camera IP nothing is posted. The upload is dropped after this log line and
            // is not queued again.
            if (string.IsNullOrEmpty(cNumberIP))
            {
                NetWorkLog.Save("发送平台数据：" + logType + "|失败，请到通道管理设置设备IP");
                return;
            }

            //识别设备IP
            paramMap.Add("ipaddr", cNumberIP);
            

            //图片Base64
            string picBase64_str_real = "";

            // If the image file is missing, the base64 stays empty and the request is still sent
            // with an empty inPicBase64.
            if (File.Exists(pic_url))
            {
                picBase64_str_real = ImageUtil.GetThumImageToBase64_LimitSize(pic_url, 300);

                // Only the "data:image/jpg;base64," prefix is removed, leaving the raw base64 in
                // the payload. A result with any other prefix passes through unchanged.
                picBase64_str_real = picBase64_str_real.Replace("data:image/jpg;base64,", "");
            }

            String picBase64 = "";
            // For the log only, the image is cut to its first 50 characters plus "...". For
            // example, a 40,000-character string is logged as 53 characters.
            if (!string.IsNullOrEmpty(picBase64_str_real) && picBase64_str_real.Length>50)
            {
                picBase64 = picBase64_str_real.Substring(0, 50) + "...";
            }
            else
            {
                picBase64 = picBase64_str_real;
            }

            //识别图片
            paramMap.Add("inPicBase64", picBase64);

            string json = JsonConvert.SerializeObject(paramMap);

            // The endpoint is the configured base address followed by the relative path chosen
            // above. For example, an entry posts to the base plus "/sync/api/UploadPlateResult".
            httpUrl = ParkConfig.ParkServer_DingZhi_JieKou134_httpUrl + httpUrl;

            //输出日志
            NetWorkLog.Save("发送平台数据：" + logType + "|地址：" + httpUrl + "|数据：" + json);

            //上传时使用完整图片
            paramMap["inPicBase64"] = picBase64_str_real;
            // The map is serialized again after the full image is restored, so the posted body
            // differs from the logged one only in inPicBase64.
            json = JsonConvert.SerializeObject(paramMap);

            //执行访问
            string result = PostByJson(httpUrl, json);
            // The reply is only logged. An empty string can mean PostByJson caught an exception.
            NetWorkLog.Save("收到平台数据：" + logType + ":" + result);

        }

        /// <summary>
        /// json数据提交
        /// </summary>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <returns></returns>
        private static string PostByJson(string url, string json)
        {
            // This stays empty unless a response body is read, so callers get "" on any failure.
            string data = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // Each timeout is 30 seconds. Expect100Continue is off, so the body goes out with
                // the headers without waiting for an interim reply from the server.
                request.ContinueTimeout = 30000;
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 30000;
                request.Timeout = 30000;

                request.ContentType = "application/json";

                byte[] buffer = Encoding.UTF8.GetBytes(json);
                // ContentLength is the UTF-8 byte count, not the character count. Chinese
                // characters in a plate number take three bytes each.
                request.ContentLength = buffer.Length;

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Close();
                }


                //返回值定义
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // GetResponse throws WebException on an error status, so only successful replies
                // reach this reader and the status log.
                Stream streamResponse = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(streamResponse, Encoding.UTF8))
                {
                    data = sr.ReadToEnd();
                }

                NetWorkLog.Save("url:" + url + " |响应码：" + response.StatusCode);


            }
            catch (Exception ex)
            {
                // The error response, if there is one, is closed to release its connection. Its
                // body is not read.
                NetWorkLog.Save("url:" + url + " |访问异常：" + ex.Message);
                WebException webEx = ex as WebException;
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return data;
        }


    }
}
