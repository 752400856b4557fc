/*
 * Ties a car's parking to a guest stay at a hotel platform. All calls go through the private Post,
 * which stamps appKey, hotelId and a timestamp onto the caller's dictionary, signs it and sends it
 * with the shared static token. login fills that token and unlogin clears it. CheckByPlate asks
 * the first hotel and, when that gives no in-house answer and a second hotel is configured, asks
 * the second; Query turns each reply into a PlateHotelInfo.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口95_老干部活动中心
{
    /// <summary>
    /// 老干部活动中心（酒店）：按车牌查询住店客人，住店车辆免费进出；出场上报住店期间的停车费用。
    /// 登录取token，参数带appKey、酒店编号与时间戳，按密钥签名；可配置第二家酒店（hotelId2）
    /// </summary>
    class DingZhi_JieKou95_Upload
    {
        /// <summary>
        /// Shared by every request; it is empty until a login succeeds and again after unlogin.
        /// </summary>
        private static string token = "";

        /// <summary>
        /// 住店信息：flag为住店车辆，beginTime、endTime为入住与离店时间
        /// </summary>
        public class PlateHotelInfo
        {
            public bool flag;
            public DateTime beginTime;
            public DateTime endTime;
            public string roomNo;
        }

        public static void login()
        {
            JObject jo = Post(" [登录] ", "/api/login", new Dictionary<string, object>(), ParkConfig.ParkServer_DingZhi_JieKou95_hotelId);
            JObject data = jo == null ? null : jo["data"] as JObject;
            // A reply without data.token leaves the previous token in place.
            if (data != null && data["token"] != null)
            {
                token = data.Value<string>("token");
            }
        }

        public static void unlogin()
        {
            Post(" [退出登录] ", "/api/logout", new Dictionary<string, object>(), ParkConfig.ParkServer_DingZhi_JieKou95_hotelId);
            // Cleared whether or not the logout request was answered.
            token = "";
        }

        /// <summary>
        /// 按车牌查询是否住店（先查第一家酒店，未住店时再查第二家）；平台无应答时为null
        /// </summary>
        public static PlateHotelInfo CheckByPlate(ParkPlateInfo plate)
        {
            PlateHotelInfo info = Query(plate.plateNumber, ParkConfig.ParkServer_DingZhi_JieKou95_hotelId);
            if ((info == null || !info.flag) && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou95_hotelId2))
            {
                // If the second hotel gives no reply, the first hotel's result is kept. For
                // example, if the first says not in hotel and the second is unanswered, the
                // flag-false result from the first is returned.
                info = Query(plate.plateNumber, ParkConfig.ParkServer_DingZhi_JieKou95_hotelId2) ?? info;
            }
            return info;
        }

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Post(ioType == 1 ? " [入场记录] " : " [出场记录] ", "/api/park/record", DingZhiUtil.InOutRecord(plate, ioType), ParkConfig.ParkServer_DingZhi_JieKou95_hotelId);
        }

        /// <summary>
        /// 住店车辆出场：上报住店期间的停车时长与应收金额，由酒店结算
        /// </summary>
        public static void UploadPayData(ParkPlateInfo plate, DateTime beginTime, DateTime endTime)
        {
            // ioType 2 makes this an exit record; the check-in and check-out times are added
            // beside the record fields.
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, 2);
            data.Add("checkInTime", beginTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("checkOutTime", endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            Post(" [住店车辆停车费用] ", "/api/park/pay", data, ParkConfig.ParkServer_DingZhi_JieKou95_hotelId);
        }

        private static PlateHotelInfo Query(string plateNumber, string hotelId)
        {
            JObject jo = Post(" [住店查询] ", "/api/guest/queryByPlate", new Dictionary<string, object> { { "plateNumber", plateNumber } }, hotelId);
            // null means no reply. A reply that is not a success still yields an object with flag
            // false, so callers can tell the two cases apart.
            if (jo == null)
            {
                return null;
            }
            JObject data = jo["data"] as JObject;
            PlateHotelInfo info = new PlateHotelInfo();
            info.flag = DingZhiUtil.IsValue(jo, "code", "0", "200") && data != null && "1".Equals(data.Value<string>("inHotel"));
            if (info.flag)
            {
                // A time that fails to parse leaves the field at DateTime.MinValue.
                DateTime.TryParse(data.Value<string>("checkInTime"), out info.beginTime);
                DateTime.TryParse(data.Value<string>("checkOutTime"), out info.endTime);
                info.roomNo = data.Value<string>("roomNo");
            }
            return info;
        }

        private static JObject Post(string title, string path, Dictionary<string, object> data, string hotelId)
        {
            // These keys are added to the dictionary the caller passed in, so posting the same
            // dictionary twice would throw on the duplicate key.
            data.Add("appKey", ParkConfig.ParkServer_DingZhi_JieKou95_appKey);
            data.Add("hotelId", hotelId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // The signature is computed before sign is added, so it covers appKey, hotelId and
            // timestamp along with the caller's fields, but not itself.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou95_secret));
            return DingZhiUtil.PostJson(title, ParkConfig.ParkServer_DingZhi_JieKou95_httpUrl + path, data, token);
        }
    }
}
