/*
 * Pushes parking data to an external HTTP platform: vehicle entry/exit events with an optional
 * image link, the current gate list, and batches of up to ten authorised vehicles. Each upload
 * builds a dictionary, serialises it to JSON and sends it through PostByJson, which first obtains
 * a bearer token from GetToken. The token and its expiry are held in static fields and refreshed
 * by GetApiToken from the login endpoint. Every upload method returns at once when the configured
 * project id is empty. Only the vehicle upload reads the response code, and on success it flags
 * the sent plate ids in the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.logs;

namespace Park_charge.otherPay.定制项目._2024.接口111_caltavel智慧工地
{
    //数据上传
    class DingZhi_JieKou111_Upload
    {
        /// <summary>
        /// Fixed value used as the first part of generated image file names and passed to the OSS
        /// helper as the park identifier.
        /// </summary>
        static long parkId = 10012;
        /// <summary>
        /// Cached access token shared by every request. It stays empty until a login succeeds.
        /// </summary>
        static string token = "";
        /// <summary>
        /// Moment after which the cached token counts as expired. MinValue makes the first GetToken
        /// call refresh it.
        /// </summary>
        static DateTime tokenTime = DateTime.MinValue;

       
        /// <summary>
        /// Returns the cached token and logs in again when it is empty or its expiry has passed. If
        /// the login fails, the old token is returned, which may be the empty string.
        /// </summary>
        public static string GetToken()
        {
            if (string.IsNullOrEmpty(token))
            {
                GetApiToken();
            }

            // After a successful refresh above, tokenTime lies in the future and this check is
            // skipped. If that login failed, tokenTime is still in the past and a second attempt
            // is made here.
            if (DateTime.Now >= tokenTime)
            {
                GetApiToken();
            }

            return token;
        }

        /// <summary>
        /// Calls the login endpoint with the configured key and secret. token and tokenTime change
        /// only when the reply has code "0" and a data object, so a failed login keeps the previous
        /// values.
        /// </summary>
        public static void GetApiToken()
        {
            
             //获取Token
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("key", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_key);
            dic.Add("secret", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_secret);

            string logTypeStr = " [获取Token] ";
            string url = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_httpUrl + "/api-gateway/api/third/v1/auth/login/";
            NetWorkLog.Save("发送平台数据：" + logTypeStr + "|地址：" + url);
            var res = HttpUtil.GetByJson(url, dic);
            NetWorkLog.Save("收到平台数据：" + logTypeStr + res);

            JObject jo = null;
            // A reply that is not JSON, or is JSON but not an object, is logged and leaves jo
            // null, so the token is left unchanged.
            try { jo = (JObject)JsonConvert.DeserializeObject(res); } catch (Exception ex) { NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + res); }
            if (jo != null && jo.ContainsKey("code"))
            {
                if ("0".Equals(jo.GetValue("code").ToString()))
                {
                    JObject data = null;
                    try { data = (JObject)jo.GetValue("data"); } catch (Exception) { }
                    if (data != null)
                    {
                        token = data.GetValue("accessToken").ToString();
                        string expireTime = data.GetValue("expireTime").ToString();
                        long expireTimeInt = 0;
                        // expireTime is read as milliseconds from now, so 7200000 keeps the token
                        // for two hours. If it does not parse, it stays 0, tokenTime becomes now,
                        // and the next GetToken call logs in again.
                        long.TryParse(expireTime, out expireTimeInt);
                        tokenTime = DateTime.Now.AddMilliseconds(expireTimeInt);
                    }
                }
            }
        }

        /// <summary>
        /// 上传出入场数据
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="ioType">1入 2出</param>
        /// <returns></returns>
        public static void UploadInOutData(Park_common.entity.chargeSys.ParkPlateInfo plate, int ioType)
        {
            if (string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_projectID))
            {
                return;
            }
            //1.16.1 车辆出入场数据推送
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("project_id", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_projectID);
            dic.Add("vehicle_number", plate.plateNumber);
            // ioType 2 reports the exit channel and its control number. Every other value reports
            // the entry channel.
            if (ioType == 2)
            {
                dic.Add("channel_type", 2);
                dic.Add("channel_number", plate.OutParkControlNumber + "");
            }
            else
            {
                dic.Add("channel_type", 1);
                dic.Add("channel_number", plate.InParkControlNumber + "");
            }

            string imgUrl = "";
            if (ioType == 1)
            {
                // The stored image name is first tried as a full path. If no such file exists, it
                // is tried again relative to the configured image folder.
                imgUrl = plate.InParkControlImageName;
                if (!File.Exists(imgUrl))
                {
                    imgUrl = Park_common.config.ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
                if (File.Exists(imgUrl))
                {
                    // The name is built from parkId, plate, entry time, control number, "_In" and
                    // the lowercased extension taken from the last dot. For example, plate P,
                    // control 3 and "x.JPG" give "10012_P_<yyyyMMddHHmmss>_3_In.jpg".
                    string fileName = parkId + "_" + plate.plateNumber + "_" + plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.InParkControlNumber + "_In" + imgUrl.Substring(imgUrl.LastIndexOf(".")).ToLower();
                    // Uploads the image through OSS and swaps the local path for the returned HTTP
                    // URL, or for "" when the upload yields nothing.
                    imgUrl = GetImgHttpUrl("jiekou111", imgUrl, fileName, plate.plateNumber, plate.InParkTime.ToString("yyyyMMddHHmmss"), plate.InParkControlNumber, 1, "");
                }
                else
                {
                    imgUrl = "";
                }
            }
            else
            {
                // Same lookup as the entry branch, but using the exit image, exit time and the
                // "_Out" suffix.
                imgUrl = plate.OutParkControlImageName;
                if (!File.Exists(imgUrl))
                {
                    imgUrl = Park_common.config.ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                }
                if (File.Exists(imgUrl))
                {
                    string fileName = parkId + "_" + plate.plateNumber + "_" + plate.OutParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.OutParkControlNumber + "_Out" + imgUrl.Substring(imgUrl.LastIndexOf(".")).ToLower();
                    imgUrl = GetImgHttpUrl("jiekou111", imgUrl, fileName, plate.plateNumber, plate.OutParkTime.ToString("yyyyMMddHHmmss"), plate.OutParkControlNumber, 1, "");
                }
                else
                {
                    imgUrl = "";
                }
            }

            List<string> imgList = new List<string>();
            // url_list always holds exactly one entry, which is an empty string when no image file
            // was found.
            imgList.Add(imgUrl);
            dic.Add("url_list", imgList);

            string logTypeStr = " [3.19.1 上传车辆出入场 ] ";
            // This string is used only for the log; PostByJson serialises the dictionary again on
            // its own.
            string jsonStr = JsonConvert.SerializeObject(dic);
            string url = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_httpUrl + "/device-socket/api/v1/third/vehicle/in-out/upload/";
            NetWorkLog.Save("发送服务端数据：" + logTypeStr + jsonStr);
            // The response is only logged, and its code is not checked.
            var res = PostByJson(url, dic);
            NetWorkLog.Save("收到服务端数据：" + logTypeStr + res);
        }

        /// <summary>
        /// 上传控制器状态
        /// </summary>
        public static void UploadControl()
        {
            if (string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_projectID))
            {
                return;
            }
            //3.19.2 推送闸口信息 (new)
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("project_id", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_projectID);
            
            List<Dictionary<string, object>> waterGateList = new List<Dictionary<string, object>>();
            DataTable dt = null;
            try
            {
                // Only controls whose camera state is below 3 are reported. A failed query is
                // logged and nothing is posted.
                dt = Park_common.unit.DBHelper.ExecuteDataTable("select cIOType,cNumber,cName from V_Park_Control where cCameraState<3");
            }
            catch (Exception ex)
            {
                Log.Debug("查询闸口数据异常：" + ex.Message);
                return;
            }
            // If the query returns no rows, an empty gate list is still posted.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Dictionary<string, object> gateDic = new Dictionary<string, object>();
                    gateDic.Add("channel_name", dt.Rows[i]["cName"].ToString());
                    gateDic.Add("channel_number", dt.Rows[i]["cNumber"].ToString());
                    int cIOType = 0;
                    // A cIOType that is not numeric is sent as channel_type 0.
                    int.TryParse(dt.Rows[i]["cIOType"].ToString(), out cIOType);
                    gateDic.Add("channel_type", cIOType);
                    waterGateList.Add(gateDic);
                }
            }
            
            dic.Add("vehicle_water_gate_list", waterGateList);

            string logTypeStr = " [3.19.2 同步闸口数据 ] ";
            string jsonStr = JsonConvert.SerializeObject(dic);
            string url = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_httpUrl + "/device-socket/api/v1/third/update/airport-vehicle/water-gate/";
            NetWorkLog.Save("发送服务端数据：" + logTypeStr + jsonStr);
            var res = PostByJson(url, dic);
            NetWorkLog.Save("收到服务端数据：" + logTypeStr + res);
        }

        /// <summary>
        /// 上传授权车辆数据 每次10条
        /// </summary>
        public static void UploadVehicle()
        {
            if (string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_projectID))
            {
                return;
            }
            //3.19.3 推送车辆 (new)
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("project_id", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_projectID);
            
            List<Dictionary<string, object>> vehicleList = new List<Dictionary<string, object>>();
            DataTable dt = null;
            try
            {
                // Takes the ten newest authorised plates not yet flagged as uploaded. A failed
                // query is only logged; dt then stays null and nothing is posted.
                dt = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 10 * from V_Park_PlateList_Query where (plate_upload_yun is null or plate_upload_yun=0)  and authType>0  ORDER BY createTime DESC");
            }
            catch (Exception ex)
            {
                Log.Debug("查询授权车辆数据异常：" + ex.Message);
            }
            // Comma-separated ids of the rows in this batch, used afterwards to flag them as
            // uploaded.
            string plateIds = "";
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Dictionary<string, object> vehicleDic = new Dictionary<string, object>();
                    vehicleDic.Add("vehicle_name", dt.Rows[i]["pName"].ToString());
                    vehicleDic.Add("vehicle_number", dt.Rows[i]["plateNumber"].ToString());
                    vehicleDic.Add("vehicle_linkman_name", dt.Rows[i]["pName"].ToString());
                    vehicleDic.Add("vehicle_linkman_phone", dt.Rows[i]["pPhone"].ToString());
                    vehicleDic.Add("vehicle_brand_name", "");
                    vehicleList.Add(vehicleDic);
                    long plateIdValue;
                    // A row whose plateId is not numeric is still sent, but it is left out of the
                    // ids and so is not flagged.
                    if (long.TryParse(dt.Rows[i]["plateId"].ToString(), out plateIdValue))
                    {
                        plateIds += plateIdValue + ",";
                    }
                }
                if (!string.IsNullOrEmpty(plateIds))
                {
                    // Removes the trailing comma, so "5,9," becomes "5,9", ready for the SQL IN
                    // list.
                    plateIds = plateIds.Substring(0, plateIds.Length - 1);
                }
                dic.Add("vehicle_list", vehicleList);


                string logTypeStr = " [3.19.3 同步授权车辆 ] ";
                string jsonStr = JsonConvert.SerializeObject(dic);
                string url = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_httpUrl + "/device-socket/api/v1/third/update/airport-vehicle/water-gate/vehicle/";
                NetWorkLog.Save("发送服务端数据：" + logTypeStr + jsonStr);
                var res = PostByJson(url, dic);
                NetWorkLog.Save("收到服务端数据：" + logTypeStr + res);

                JObject jo = null;
                try { jo = (JObject)JsonConvert.DeserializeObject(res); } catch (Exception ex) { NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + res); }
                if (jo != null && jo.ContainsKey("code"))
                {
                    // Rows are flagged only when the platform answers code "0" and at least one id
                    // was collected. Any other reply leaves them unflagged.
                    if ("0".Equals(jo.GetValue("code").ToString()) && !string.IsNullOrEmpty(plateIds))
                    {
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=1 where id in (" + plateIds + ")");
                    }
                }
            }
        }

        /// <summary>
        /// 获取图片url
        /// </summary>
        /// <param name="thirdNum">第三方缩写</param>
        /// <param name="fileUrl">图片路径</param>
        /// <param name="fileName">自定义图片文件名</param>
        /// <param name="plateNumber">车牌</param>
        /// <param name="passTime">过车时间yyyyMMddHHmmss</param>
        /// <param name="passNum">设备编号</param>
        /// <param name="fileType">0 全景，1 车牌</param>
        /// <param name="capture_order">车辆进出场订单id</param>
        /// <returns></returns>
        private static string GetImgHttpUrl(string thirdNum, string fileUrl, string fileName, string plateNumber, string passTime, long passNum, int fileType, string capture_order)
        {
            // Turns yyyyMMddHHmmss into "yyyy-MM-dd HH:mm:ss" so that DateTime.TryParse can read
            // it. passTime must be at least 14 characters, or Substring throws.
            passTime = passTime.Substring(0, 4) + "-" + passTime.Substring(4, 2) + "-" + passTime.Substring(6, 2) + " " + passTime.Substring(8, 2) + ":" + passTime.Substring(10, 2) + ":" + passTime.Substring(12, 2);
            DateTime passT = DateTime.Now;
            // When parsing fails, TryParse overwrites the DateTime.Now default with
            // DateTime.MinValue.
            DateTime.TryParse(passTime, out passT);
            // Uploads the local file under the given name and returns its stored metadata. A null
            // result makes this method return "".
            Park_charge.otherPay.oss.entity.OSSImageInfo imgOssInfo = Park_charge.otherPay.oss.OssUtil.GetImageIDByOss_SaveDay(thirdNum, parkId + "", fileUrl, fileName, plateNumber, passT);
            if (imgOssInfo != null)
            {
                return imgOssInfo.httpUrl;
            }
            return "";
        }

        /// <summary>
        /// Posts the dictionary as UTF-8 JSON with the bearer token and returns the response body
        /// text. Calling GetToken here means any upload may first trigger a login.
        /// </summary>
        public static string PostByJson(string url, Dictionary<string, object> dic)
        {
            string result = "";
            HttpWebResponse webResponse = null;
            try
            {
                var token = GetToken();

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                // Expect100Continue is turned off, so the body is sent without waiting for a
                // 100-Continue reply. Connect, read/write and overall timeouts are all 10 seconds.
                req.ContinueTimeout = 10000; req.ReadWriteTimeout = 10000; req.ServicePoint.Expect100Continue = false;
                req.Headers.Add("authorization", "Bearer " + token);
                req.Timeout = 10000;
                req.ContentType = "application/json";
                byte[] bytesPost = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(dic));

                // ContentLength must be the UTF-8 byte count, not the character count, because
                // each Chinese character in names takes three bytes.
                req.ContentLength = bytesPost.Length;
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(bytesPost, 0, bytesPost.Length);
                    reqStream.Close();
                }


                webResponse = (HttpWebResponse)req.GetResponse();

                Stream respStream = webResponse.GetResponseStream();
                using (StreamReader reader = new StreamReader(respStream, Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // HTTP error statuses still return the server's body, so callers can log it and
                // read its code field.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    webResponse = (HttpWebResponse)ex.Response;
                    Stream respStream = webResponse.GetResponseStream();
                    using (StreamReader reader = new StreamReader(respStream, Encoding.UTF8))
                    {
                        result = reader.ReadToEnd();
                    }
                    webResponse.Close();
                }
                else
                {
                    Log.Debug("Post请求异常：" + ex.Message);
                    // For other failures, this non-JSON text is returned; callers log it, and
                    // their JSON parse rejects it.
                    result = "Post请求异常：" + ex.Message;
                }
            }
            return result;
        }
    }
}
