using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.unit;
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.logs;
using System;
using System.Collections.Generic;

namespace Park_manage.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统
{
    /// <summary>
    /// 接口112平台：登录取access_token及加密上报数据用的平台公钥（publicKey）
    /// </summary>
    public class DingZhi_JieKou112_Upload
    {
        /// <summary>
        /// 平台公钥（Base64），随token下发
        /// </summary>
        public static string publicKey = "";
        private static string token = "";
        private static DateTime expiryDate = DateTime.MinValue;

        public static string GetToken()
        {
            if (DateTime.Now >= expiryDate)
            {
                string json = JsonConvert.SerializeObject(new { company_code = ParkConfig.ParkServer_DingZhi_JieKou112_companyCode,
                    username = ParkConfig.ParkServer_DingZhi_JieKou112_username, password = ParkConfig.ParkServer_DingZhi_JieKou112_password });
                string result = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl + "/api/v1/login/getAccessToken", json);
                try
                {
                    JObject obj = JObject.Parse(result);
                    if ("200".Equals(obj.Value<string>("code")) && obj["data"] is JObject data)
                    {
                        token = data.Value<string>("access_token") ?? "";
                        publicKey = data.Value<string>("public_key") ?? publicKey;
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
        /// 当天各通道（编号）的通行车次，每天零点后由 putVehiclePassRecordsNum 上报后清空
        /// </summary>
        public static Dictionary<string, int> passNumList = null;

        public static void init()
        {
            passNumList = new Dictionary<string, int>();
        }

        /// <summary>
        /// 重新登录，取token和平台公钥
        /// </summary>
        public static void login()
        {
            expiryDate = DateTime.MinValue;
            GetToken();
        }

        /// <summary>
        /// 同步：报告门禁系统在线，token将过期时由 GetToken 重新登录
        /// </summary>
        public static void SyncInfo()
        {
            Post(" [同步门禁状态] ", "/api/v1/device/syncInfo", new Dictionary<string, object> { { "status", "1" }, { "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } });
        }

        /// <summary>
        /// 车辆通行记录（ioType：1进场 2出场），附车道抓拍照片，并计入当天的通行车次
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            string channel = (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber).ToString();
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "plateNumber", plate.plateNumber }, { "plateColor", plate.plateColor }, { "direction", ioType == 1 ? "1" : "2" },
                { "passTime", (ioType == 1 ? plate.InParkTime : plate.OutParkTime).ToString("yyyy-MM-dd HH:mm:ss") }, { "channelCode", channel }
            };
            Post(" [上报车辆通行记录] ", "/api/v1/vehicleInfo/putVehiclePassRecord", data,
                "passImg", DingZhiHttp.ImageBase64(ParkConfig.ParkImgUrl + (ioType == 1 ? plate.InParkControlImageName : plate.OutParkControlImageName)));
            if (passNumList != null)
            {
                passNumList[channel] = (passNumList.ContainsKey(channel) ? passNumList[channel] : 0) + 1;
            }
        }

        /// <summary>
        /// 上报前一天各通道的通行车次
        /// </summary>
        public static void putVehiclePassRecordsNum()
        {
            if (passNumList == null || passNumList.Count == 0)
            {
                return;
            }
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            foreach (KeyValuePair<string, int> item in passNumList)
            {
                list.Add(new Dictionary<string, object> { { "channelCode", item.Key }, { "passNum", item.Value } });
            }
            Post(" [上报通行车次] ", "/api/v1/vehicleInfo/putVehiclePassRecordsNum", new Dictionary<string, object> { { "date", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") }, { "list", list } });
        }

        /// <summary>
        /// 小程序扫码录入的车辆台账（车牌、颜色、排放阶段、燃料、识别代号、所有人）上报平台备案
        /// </summary>
        public static void UploadVehicleByCheckJson(JObject json)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            foreach (string key in new[] { "plateNumber", "plateColor", "paiFangDuan", "fuelType", "carVinNum", "engineNum", "ownerName", "registeredTime" })
            {
                data.Add(key, json.Value<string>(key) ?? "");
            }
            Post(" [上报车辆备案信息] ", "/api/v1/vehicleInfo/putRegisterVehicleInfo", data);
        }

        /// <summary>
        /// 数据以平台公钥加密后放在value中提交，图片（名称、值依次排列）放在外层；返回平台应答
        /// </summary>
        private static string Post(string comment, string path, Dictionary<string, object> data, params string[] images)
        {
            Dictionary<string, object> postData = new Dictionary<string, object>
            {
                { "company_code", ParkConfig.ParkServer_DingZhi_JieKou112_companyCode }, { "access_token", GetToken() }, { "encrypt_method", "1" }
            };
            string json = JsonConvert.SerializeObject(data);
            string url = ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl + path;
            Log.Debug("发送天津门禁平台数据：" + comment + "|地址：" + url + "|数据：" + json);
            for (int i = 0; i + 1 < images.Length; i += 2)
            {
                postData.Add(images[i], images[i + 1]);
            }
            postData.Add("value", DingZhi_JieKou112_RsaEncryptUtil.Encrypt(json, publicKey));
            string result = HttpUtil.PostByJson(url, JsonConvert.SerializeObject(postData));
            Log.Debug("收到天津门禁平台数据：" + comment + result);
            return result;
        }
    }
}
