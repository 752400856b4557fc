/*
 * Sends gate data to one platform on top of a base class that supplies GetToken and publicKey:
 * status syncs, pass records with their lane photo, a daily per-channel pass count, and vehicles
 * registered by scan. Every call goes through Post, which places the data as JSON encrypted with
 * the platform public key into value, next to the company code and token. UploadInOutData adds to
 * the counts in passNumList and putVehiclePassRecordsNum reads them; init must run first or
 * nothing is counted.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统
{
    /// <summary>
    /// 天津市重点用车单位门禁视频监控系统在岗亭端的部分：门禁状态同步、通行记录与每天的通行车次、小程序扫码录入的车辆备案。
    /// 数据以平台公钥加密后放在value中提交。登录取token与公钥在 Park_manage 的同名类（后台与岗亭共用）
    /// </summary>
    class DingZhi_JieKou112_Upload : Park_manage.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统.DingZhi_JieKou112_Upload
    {
        /// <summary>
        /// 当天各通道（编号）的通行车次，每天零点后由 putVehiclePassRecordsNum 上报后清空
        /// </summary>
        public static Dictionary<string, int> passNumList = null;

        public static void init()
        {
            // Until this runs passNumList stays null and UploadInOutData skips counting.
            passNumList = new Dictionary<string, int>();
        }

        /// <summary>
        /// 登录：取token和平台公钥（2小时内重用）
        /// </summary>
        public static void login()
        {
            NetWorkLog.Save("天津门禁平台登录：" + (string.IsNullOrEmpty(GetToken()) ? "失败" : "成功"));
        }

        /// <summary>
        /// 同步门禁在线状态
        /// </summary>
        public static void SyncInfo()
        {
            Post(" [同步门禁状态] ", "/api/v1/device/syncInfo", new Dictionary<string, object> { { "status", "1" }, { "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } }, "");
        }

        /// <summary>
        /// 车辆通行记录（ioType：1进场 2出场），照片在加密数据之外；计入当天的通行车次
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            Post(" [上报车辆通行记录] ", "/api/v1/vehicleInfo/putVehiclePassRecord", data, DingZhiUtil.PassImage(plate, ioType));
            // The key for counting is the lane number of the direction taken, as text: the entry
            // control number for ioType 1, the exit control number otherwise.
            string channel = (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber).ToString();
            if (passNumList != null)
            {
                // Counted after Post returns, whatever the platform replied and even when Post
                // sent nothing for lack of a key. Example: two passes through lane 3 leave the
                // entry "3" at 2.
                passNumList[channel] = (passNumList.ContainsKey(channel) ? passNumList[channel] : 0) + 1;
            }
        }

        /// <summary>
        /// 上报前一天各通道的通行车次
        /// </summary>
        public static void putVehiclePassRecordsNum()
        {
            // With no counts collected, no request is sent.
            if (passNumList == null || passNumList.Count == 0)
            {
                return;
            }
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            foreach (KeyValuePair<string, int> item in passNumList)
            {
                list.Add(new Dictionary<string, object> { { "channelCode", item.Key }, { "passNum", item.Value } });
            }
            // The date sent is the day before the moment this runs, so a call just after midnight
            // labels the counts with the day they were collected.
            Post(" [上报通行车次] ", "/api/v1/vehicleInfo/putVehiclePassRecordsNum", new Dictionary<string, object> { { "date", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") }, { "list", list } }, "");
        }

        /// <summary>
        /// 小程序扫码录入的车辆台账上报平台备案
        /// </summary>
        public static void UploadVehicleByCheckJson(JObject json)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            foreach (string key in new[] { "plateNumber", "plateColor", "paiFangDuan", "fuelType", "carVinNum", "engineNum", "ownerName", "registeredTime" })
            {
                // Value<string> gives null for an absent key, which is sent as an empty string, so
                // all eight fields are always present.
                data.Add(key, json.Value<string>(key) ?? "");
            }
            Post(" [上报车辆备案信息] ", "/api/v1/vehicleInfo/putRegisterVehicleInfo", data, "");
        }

        private static void Post(string title, string path, Dictionary<string, object> data, string passImg)
        {
            string token = GetToken();
            // GetToken runs first and publicKey is checked after it; with no key nothing is sent
            // and the call only writes a log line.
            if (string.IsNullOrEmpty(publicKey))
            {
                NetWorkLog.Save("天津门禁平台未登录（无平台公钥），不上报：" + title);
                return;
            }
            Dictionary<string, object> postData = new Dictionary<string, object>
            {
                { "company_code", ParkConfig.ParkServer_DingZhi_JieKou112_companyCode }, { "access_token", token }, { "encrypt_method", "1" }
            };
            string json = JsonConvert.SerializeObject(data);
            // The plain JSON is logged before it is encrypted.
            NetWorkLog.Save("发送天津门禁平台数据：" + title + json);
            postData.Add("value", DingZhi_JieKou112_RsaEncryptUtil.Encrypt(json, publicKey));
            // The photo sits outside the encrypted value and is left out when empty.
            if (passImg != "")
            {
                postData.Add("passImg", passImg);
            }
            string result = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl + path, JsonConvert.SerializeObject(postData));
            NetWorkLog.Save("收到天津门禁平台数据：" + title + result);
        }
    }
}
