/*
 * Looks up a plate number in a hotel system to find an in-house guest, and reports whether the
 * current time falls inside that guest's stay, so a temporary car can be let through as a monthly
 * car. Every request starts from NewData, which holds the app key, group, hotel and timestamp. The
 * last field added is an MD5 sign over the fields, made with the app secret. GetToken logs in and
 * keeps the session id in static fields until timeOut seconds have passed. listMasterByPlateNo
 * calls GetToken before each query and builds a CarInfo from the first record returned.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目.接口4_绿云酒店接口
{
    /// <summary>
    /// 酒店系统对接：临时车入出场前按车牌查在住客人，在住期间按月租车放行
    /// </summary>
    class DingZhi_JieKou4_Upload
    {
        /// <summary>
        /// 在住客人：flag为true时按月租车处理，有效期为入住至离店
        /// </summary>
        public class CarInfo
        {
            public bool flag;
            public string name;
            public DateTime beginTime;
            public DateTime endTime;
        }

        /// <summary>
        /// Shared by all callers: the cached session id and the moment it stops being reused.
        /// </summary>
        private static string token = "";
        private static DateTime tokenTime = DateTime.MinValue;

        private static Dictionary<string, object> NewData()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("appKey", ParkConfig.ParkServer_DingZhi_JieKou4_appKey);
            data.Add("hotelGroupId", ParkConfig.ParkServer_DingZhi_JieKou4_hotelGroupId);
            data.Add("hotelId", ParkConfig.ParkServer_DingZhi_JieKou4_hotelId);
            // A fresh timestamp is taken on every call, so each request is signed over its own
            // time.
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            return data;
        }

        /// <summary>
        /// 登录取会话，到期（timeOut秒）前重新登录
        /// </summary>
        private static string GetToken()
        {
            // An empty session id from a failed login always forces a new login on the next call,
            // even though tokenTime was already moved forward.
            if (!string.IsNullOrEmpty(token) && DateTime.Now < tokenTime)
            {
                return token;
            }
            Dictionary<string, object> data = NewData();
            data.Add("hotelGroupCode", ParkConfig.ParkServer_DingZhi_JieKou4_hotelGroupCode);
            data.Add("usercode", ParkConfig.ParkServer_DingZhi_JieKou4_userName);
            data.Add("password", ParkConfig.ParkServer_DingZhi_JieKou4_password);
            // The sign is computed over every field added before it, so it has to stay the last
            // entry added.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou4_appSecret));
            JObject jo = DingZhiUtil.PostJson(" [登录] ", ParkConfig.ParkServer_DingZhi_JieKou4_httpUrl1, data);
            token = DingZhiUtil.GetValue(jo, "sessionId");
            // The expiry is counted from when the login reply arrives, not from when the request
            // was sent.
            tokenTime = DateTime.Now.AddSeconds(ParkConfig.ParkServer_DingZhi_JieKou4_timeOut);
            return token;
        }

        /// <summary>
        /// 按车牌查在住客人；没有在住记录或平台无应答时返回null
        /// </summary>
        public static CarInfo listMasterByPlateNo(string plateNumber)
        {
            Dictionary<string, object> data = NewData();
            // GetToken may itself post a login request before this query goes out.
            data.Add("sessionId", GetToken());
            data.Add("carNo", plateNumber);
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou4_appSecret));
            JObject jo = DingZhiUtil.PostJson(" [查询在住客人] ", ParkConfig.ParkServer_DingZhi_JieKou4_httpUrl2, data);
            JArray list = jo == null ? null : jo.GetValue("datas") as JArray;
            if (list == null || list.Count == 0)
            {
                return null;
            }
            // Only the first record is used when several guests match the plate.
            JObject master = (JObject)list[0];
            CarInfo info = new CarInfo();
            info.name = DingZhiUtil.GetValue(master, "name");
            // The single & makes both TryParse calls run, so both times are filled before the
            // range check. flag is false if either time fails to parse or if now lies outside
            // arr..dep. For example, a guest whose arr is later than now still comes back with
            // name and times, but with flag false.
            info.flag = DateTime.TryParse(DingZhiUtil.GetValue(master, "arr"), out info.beginTime)
                & DateTime.TryParse(DingZhiUtil.GetValue(master, "dep"), out info.endTime)
                && info.beginTime <= DateTime.Now && DateTime.Now <= info.endTime;
            return info;
        }
    }
}
