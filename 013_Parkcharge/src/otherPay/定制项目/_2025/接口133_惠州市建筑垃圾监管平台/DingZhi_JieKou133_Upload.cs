/*
 * Uploads entry and exit records with the lane picture to a monitoring platform, logging in
 * lazily. The static token is filled by a login only when it is empty and is cleared when a reply
 * carries code 401, so the next upload logs in again.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口133_惠州市建筑垃圾监管平台
{
    /// <summary>
    /// 惠州市建筑垃圾监管平台：以账号登录取token，上报出入记录（附车道抓拍照片）；token为空时先登录
    /// </summary>
    class DingZhi_JieKou133_Upload
    {
        public const string indexStr = "{dz133}";
        private static string token = "";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            // Login happens here, on the first upload that finds no token, not at startup.
            if (token == "")
            {
                JObject jo = DingZhiUtil.PostJson(" [登录] ", ParkConfig.ParkServer_DingZhi_JieKou133_httpUrl + "/login", new Dictionary<string, object>
                {
                    { "username", ParkConfig.ParkServer_DingZhi_JieKou133_username }, { "password", ParkConfig.ParkServer_DingZhi_JieKou133_password }
                });
                token = DingZhiUtil.GetValue(jo, "token");
            }
            JObject reply = DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou133_httpUrl + "/vehicle/record", DingZhiUtil.InOutRecord(plate, ioType), plate, ioType, indexStr, token);
            // A 401 reply clears the token. This record is not sent again here; only later calls
            // use the fresh login.
            if (DingZhiUtil.IsValue(reply, "code", "401"))
            {
                token = "";
            }
        }
    }
}
