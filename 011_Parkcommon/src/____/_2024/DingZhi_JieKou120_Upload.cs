using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.logs;
using System;
using System.Collections.Generic;

namespace Park_manage.定制项目._2024.接口120_沧州门禁数据对接
{
    /// <summary>
    /// 接口120平台：账号登录取token，再按 资源/方法 提交数据（如 vehicle/sync）
    /// </summary>
    public class DingZhi_JieKou120_Upload
    {
        private static string token = "";
        private static DateTime expiryDate = DateTime.MinValue;

        public static string GetToken()
        {
            if (DateTime.Now >= expiryDate)
            {
                string json = JsonConvert.SerializeObject(new { clientId = ParkConfig.ParkServer_DingZhi_JieKou120_clientId, clientSecret = ParkConfig.ParkServer_DingZhi_JieKou120_clientSecret,
                    userName = ParkConfig.ParkServer_DingZhi_JieKou120_userName, password = ParkConfig.ParkServer_DingZhi_JieKou120_password });
                string result = DingZhiHttp.PostJson(ParkConfig.ParkServer_DingZhi_JieKou120_httpUrl + "/auth/token", json, "callerId", ParkConfig.ParkServer_DingZhi_JieKou120_callerId);
                try
                {
                    JObject obj = JObject.Parse(result);
                    if ("10000".Equals(obj.Value<string>("code")) && obj["data"] is JObject data)
                    {
                        token = data.Value<string>("token") ?? "";
                        expiryDate = DateTime.Now.AddHours(2);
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
        /// 提交数据：resource 如vehicle、inVehicle、nonRoadVehicle，method 如sync、modify
        /// </summary>
        public static string postData(string json, string resource, string method)
        {
            return DingZhiHttp.PostJson(ParkConfig.ParkServer_DingZhi_JieKou120_httpUrl + "/" + resource + "/" + method, json,
                "callerId", ParkConfig.ParkServer_DingZhi_JieKou120_callerId, "projectCode", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode, "token", GetToken());
        }

        /// <summary>
        /// 车辆门禁通行记录（ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "projectCode", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode }, { "plateNo", plate.plateNumber }, { "plateColor", plate.plateColor },
                { "direction", ioType == 1 ? "IN" : "OUT" }, { "passTime", (ioType == 1 ? plate.InParkTime : plate.OutParkTime).ToString("yyyy-MM-dd HH:mm:ss") },
                { "gateNo", (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber).ToString() },
                { "picture", DingZhiHttp.ImageBase64(ParkConfig.ParkImgUrl + (ioType == 1 ? plate.InParkControlImageName : plate.OutParkControlImageName)) }
            };
            Log.Debug("发送沧州门禁平台数据：[通行记录] " + plate.plateNumber);
            Log.Debug("收到沧州门禁平台数据：[通行记录] " + postData(JsonConvert.SerializeObject(data), "access", "record"));
        }

        /// <summary>
        /// 小程序扫码登记的车辆台账同步到平台（vehicle/sync）
        /// </summary>
        public static void UploadVehicleByCheckJson(JObject json)
        {
            Dictionary<string, object> data = new Dictionary<string, object> { { "projectCode", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode } };
            foreach (string key in new[] { "plateNumber", "plateColor", "paiFangDuan", "fuelType", "carVinNum", "engineNum", "ownerName", "registeredTime" })
            {
                data.Add(key, json.Value<string>(key) ?? "");
            }
            Log.Debug("收到沧州门禁平台数据：[车辆登记] " + postData(JsonConvert.SerializeObject(data), "vehicle", "sync"));
        }
    }
}
