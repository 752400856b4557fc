/*
 * Talks to one platform that needs a login. login stores a token in a static field, and every
 * later record or space upload passes that token along. Park adds parkId and parkId2 to both
 * upload kinds; records go through PostRecord to /park/record, and space counts go through
 * PostJson to /park/space.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口108_汇成洋停车场上传
{
    /// <summary>
    /// 汇成洋停车场：账号登录取token，上报进出记录与车位数；parkId2为同一平台上的第二个车场编号
    /// </summary>
    class DingZhi_JieKou108_Upload
    {
        public const string indexStr = "{dz108}";
        /// <summary>
        /// Empty until a login succeeds, so uploads made before then send an empty token.
        /// </summary>
        private static string token = "";

        public static void login()
        {
            JObject jo = DingZhiUtil.PostJson(" [登录] ", ParkConfig.ParkServer_DingZhi_JieKou108_httpUrl + "/login", new Dictionary<string, object>
            {
                { "userName", ParkConfig.ParkServer_DingZhi_JieKou108_userName }, { "password", ParkConfig.ParkServer_DingZhi_JieKou108_password }
            });
            string value = DingZhiUtil.GetValue(jo, "token");
            // A reply without a token leaves the previous value in place, so a failed re-login
            // keeps using the old token.
            if (value != "")
            {
                token = value;
            }
        }

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou108_httpUrl + "/park/record", Park(DingZhiUtil.InOutRecord(plate, ioType)), plate, ioType, indexStr, token);
        }

        public static void UploadSpaceNumber()
        {
            Dictionary<string, object> data = Park(DingZhiUtil.SpaceRecord());
            DingZhiUtil.PostJson(" [上报车位数] ", ParkConfig.ParkServer_DingZhi_JieKou108_httpUrl + "/park/space", data, token);
        }

        private static Dictionary<string, object> Park(Dictionary<string, object> data)
        {
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou108_parkId);
            data.Add("parkId2", ParkConfig.ParkServer_DingZhi_JieKou108_parkId2);
            return data;
        }
    }
}
