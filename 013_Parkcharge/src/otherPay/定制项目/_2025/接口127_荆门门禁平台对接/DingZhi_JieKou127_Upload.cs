/*
 * Ties lane passage to an access-control platform through a heartbeat, a pre-passage check whose
 * answer becomes a ResultVO, and the passage record with its picture. Each request carries qybh
 * and the token from Token(). Token() logs in with the configured account only when the cached
 * token has expired and otherwise reuses it. The static token and expiryDate are shared by all
 * calls.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口127_荆门门禁平台对接
{
    /// <summary>
    /// 荆门门禁平台：账号登录取token（过期前重取），心跳、进出前校验与进出记录，参数带企业编号
    /// </summary>
    class DingZhi_JieKou127_Upload
    {
        public const string indexStr = "{dz127}";
        private static string token = "";
        /// <summary>
        /// MinValue makes the first Token() call log in.
        /// </summary>
        private static DateTime expiryDate = DateTime.MinValue;

        public static void heart()
        {
            Post(" [心跳] ", "/api/heartbeat", new Dictionary<string, object> { { "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } });
        }

        /// <summary>
        /// 进出前校验（ioType：1进场 2出场）：平台允许时Code为1，Message为平台提示；无应答为null
        /// </summary>
        public static ResultVO UploadInOutCheck(ParkPlateInfo plate, int ioType)
        {
            return DingZhiRecord.ToResult(Post(" [进出校验] ", "/api/vehicle/check", DingZhiUtil.InOutRecord(plate, ioType)));
        }

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou127_qybh);
            // qybh is added here directly because this path does not go through Post.
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou127_httpUrl + "/api/vehicle/record", data, plate, ioType, indexStr, Token());
        }

        private static JObject Post(string title, string path, Dictionary<string, object> data)
        {
            data.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou127_qybh);
            return DingZhiUtil.PostJson(title, ParkConfig.ParkServer_DingZhi_JieKou127_httpUrl + path, data, Token());
        }

        private static string Token()
        {
            // A login at 10:00 sets the expiry to 12:00. Calls until then reuse the token, and the
            // first call at or after 12:00 logs in again.
            if (DateTime.Now >= expiryDate)
            {
                JObject jo = DingZhiUtil.PostJson(" [登录] ", ParkConfig.ParkServer_DingZhi_JieKou127_httpUrl + "/api/login", new Dictionary<string, object>
                {
                    { "username", ParkConfig.ParkServer_DingZhi_JieKou127_username }, { "password", ParkConfig.ParkServer_DingZhi_JieKou127_password }
                });
                string value = DingZhiUtil.GetValue(jo, "token");
                // On a failed login the old token and expiry stay unchanged, so the old token is
                // sent and the next call tries to log in again.
                if (value != "")
                {
                    token = value;
                    expiryDate = DateTime.Now.AddHours(2);
                }
            }
            return token;
        }
    }
}
