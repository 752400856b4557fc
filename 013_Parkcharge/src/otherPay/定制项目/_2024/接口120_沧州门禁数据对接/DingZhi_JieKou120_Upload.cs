/*
 * Sends pass records and scan-registered vehicles to one platform through postData, inherited from
 * the base class, which takes the JSON body plus a resource and method name (access/record or
 * vehicle/sync). Both payloads carry the configured projectCode, and each request and reply is
 * written to the network log.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口120_沧州门禁数据对接
{
    /// <summary>
    /// 沧州门禁数据平台在岗亭端的部分：通行记录、小程序扫码登记的车辆同步。取token与按 资源/方法 提交在 Park_manage 的同名类（后台与岗亭共用）
    /// </summary>
    class DingZhi_JieKou120_Upload : Park_manage.定制项目._2024.接口120_沧州门禁数据对接.DingZhi_JieKou120_Upload
    {
        /// <summary>
        /// 车辆门禁通行记录（ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("projectCode", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode);
            NetWorkLog.Save("发送沧州门禁平台数据：[通行记录] " + JsonConvert.SerializeObject(data));
            // The picture is added after the request is logged, so the log holds the record
            // without the image.
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            NetWorkLog.Save("收到沧州门禁平台数据：[通行记录] " + postData(JsonConvert.SerializeObject(data), "access", "record"));
        }

        /// <summary>
        /// 小程序扫码登记的车辆台账同步到平台（vehicle/sync）
        /// </summary>
        public static void UploadVehicleByCheckJson(JObject json)
        {
            Dictionary<string, object> data = new Dictionary<string, object> { { "projectCode", ParkConfig.ParkServer_DingZhi_JieKou120_projectCode } };
            foreach (string key in new[] { "plateNumber", "plateColor", "paiFangDuan", "fuelType", "carVinNum", "engineNum", "ownerName", "registeredTime" })
            {
                // Absent keys become empty strings, so all eight fields are always sent.
                data.Add(key, json.Value<string>(key) ?? "");
            }
            string body = JsonConvert.SerializeObject(data);
            NetWorkLog.Save("发送沧州门禁平台数据：[车辆登记] " + body);
            NetWorkLog.Save("收到沧州门禁平台数据：[车辆登记] " + postData(body, "vehicle", "sync"));
        }
    }
}
