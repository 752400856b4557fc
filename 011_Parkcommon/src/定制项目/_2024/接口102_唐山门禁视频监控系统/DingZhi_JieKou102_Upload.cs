/*
 * Talks to the 102 platform over HTTP JSON. Every call goes through Post, which stamps projectid
 * into the body and passes the token from GetToken to HttpUtil.PostByJson. GetToken gets a
 * password-grant OAuth token and caches it in static fields until shortly before it expires. If
 * the fetch or the parse fails, it returns the previous token, which starts empty, and tries again
 * on the next call. The vehicle methods pick the add or edit endpoint by type, and UploadInOutData
 * builds a pass record that carries the lane photo.
 */
using Newtonsoft.Json.Linq;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.logs;
using System;
using System.Collections.Generic;

namespace Park_manage.定制项目._2024.接口102_唐山门禁视频监控系统
{
    /// <summary>
    /// 接口102平台：OAuth2口令方式取access_token，车辆台账的查询、新增（type 1）与编辑（type 2）
    /// </summary>
    public class DingZhi_JieKou102_Upload
    {
        private static string token = "";
        private static DateTime expiryDate = DateTime.MinValue;

        public static string GetToken()
        {
            if (DateTime.Now >= expiryDate)
            {
                Dictionary<string, object> form = new Dictionary<string, object>
                {
                    { "grant_type", "password" }, { "client_id", ParkConfig.ParkServer_DingZhi_JieKou102_clientid },
                    { "client_secret", ParkConfig.ParkServer_DingZhi_JieKou102_clientsecret },
                    { "username", ParkConfig.ParkServer_DingZhi_JieKou102_username }, { "password", ParkConfig.ParkServer_DingZhi_JieKou102_password }
                };
                string result = HttpUtil.PostForm(ParkConfig.ParkServer_DingZhi_JieKou102_httpUrl + "/oauth/token", form);
                try
                {
                    JObject obj = JObject.Parse(result);
                    // A reply without access_token leaves token and expiryDate unchanged, so the
                    // next call tries to log in again.
                    if (obj["access_token"] != null)
                    {
                        token = obj.Value<string>("access_token");
                        // expires_in defaults to 7200 when absent, and 60 seconds are subtracted
                        // with a floor of 60. So 7200 gives 7140 seconds, and 30 gives 60 seconds.
                        expiryDate = DateTime.Now.AddSeconds(Math.Max(60, (obj.Value<int?>("expires_in") ?? 7200) - 60));
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug("[获取Token]解析返回数据异常：" + ex.Message + "||数据：" + result);
                }
            }
            return token;
        }

        /// <summary>
        /// 按车牌查询车辆台账
        /// </summary>
        public static string QueryByPlateNumber(string plateNumber)
        {
            return Post("/vehicle/query", new JObject { { "cph", plateNumber } });
        }

        /// <summary>
        /// 道路运输车辆：type 1新增，2编辑
        /// </summary>
        public static string UploadPlate(JObject data, int type)
        {
            // Any type other than 2, not only 1, goes to the add endpoint, and the same holds for
            // the two methods below.
            return Post(type == 2 ? "/vehicle/edit" : "/vehicle/add", data);
        }

        /// <summary>
        /// 厂内车辆：type 1新增，2编辑
        /// </summary>
        public static string UploadInPark(JObject data, int type)
        {
            return Post(type == 2 ? "/inVehicle/edit" : "/inVehicle/add", data);
        }

        /// <summary>
        /// 非道路移动机械：type 1新增，2编辑
        /// </summary>
        public static string UploadNonRoad(JObject data, int type)
        {
            return Post(type == 2 ? "/nonRoadVehicle/edit" : "/nonRoadVehicle/add", data);
        }

        /// <summary>
        /// 心跳：报告本机在线
        /// </summary>
        public static void Heart()
        {
            string result = Post("/device/heartbeat", new JObject { { "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } });
            Log.Debug("收到唐山门禁平台数据：[心跳]" + result);
        }

        /// <summary>
        /// 车辆进出记录（ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            // ParkImgUrl and the stored image name are joined by plain concatenation, with no
            // separator added.
            string imagePath = ParkConfig.ParkImgUrl + (ioType == 1 ? plate.InParkControlImageName : plate.OutParkControlImageName);
            // ioType 1 selects the in-park time, lane and photo. Any other value selects the
            // out-park ones and sends crlx "2".
            JObject data = new JObject
            {
                { "cph", plate.plateNumber }, { "cpys", plate.plateColor }, { "crlx", ioType == 1 ? "1" : "2" },
                { "tgsj", (ioType == 1 ? plate.InParkTime : plate.OutParkTime).ToString("yyyy-MM-dd HH:mm:ss") },
                { "tdbh", (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber).ToString() },
                { "tgzp", DingZhiHttp.ImageBase64(imagePath) }
            };
            string result = Post("/vehicle/passRecord", data);
            Log.Debug("收到唐山门禁平台数据：[进出记录] " + plate.plateNumber + "|" + result);
        }

        private static string Post(string path, JObject data)
        {
            // Changes the caller's JObject: projectid is added or overwritten before the body is
            // serialized without indentation.
            data["projectid"] = ParkConfig.ParkServer_DingZhi_JieKou102_projectid;
            return HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou102_httpUrl + path, data.ToString(Newtonsoft.Json.Formatting.None), GetToken());
        }
    }
}
