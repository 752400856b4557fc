/*
 * Pulls reservations from a platform and stores each one as a visitor, and reports entries and
 * exits back with the reservation id. One shared DingZhiToken supplies the token value for both
 * the list request and the record posts, and GetApiToken asks it to refresh. Records are tagged
 * through PostRecord with this interface's tag.
 */
using Newtonsoft.Json.Linq;
using Park_charge_dao.plate.visitor;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口24_北京通畅朝阳预约系统
{
    /// <summary>
    /// 朝阳预约系统：appId+secret 取令牌，每分钟取预约车辆存为访客，进出记录接收后打上 {dz24}
    /// </summary>
    class DingZhi_JieKou24_Upload
    {
        public const string indexStr = "{dz24}";

        /// <summary>
        /// URL, app id and secret are given as lambdas, so ParkConfig is read whenever the token
        /// invokes them, not fixed when the static field is initialised.
        /// </summary>
        private static readonly DingZhiToken token = new DingZhiToken(() => ParkConfig.ParkServer_DingZhi_JieKou24_httpUrl + "/token", () => ParkConfig.ParkServer_DingZhi_JieKou24_appId, () => ParkConfig.ParkServer_DingZhi_JieKou24_secret);

        public static void GetApiToken() { token.Refresh(); }

        /// <summary>
        /// 取预约车辆，按预约编号存为访客（有效期为预约起止时间）
        /// </summary>
        public static void GetVisitorList()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou24_parkId);
            JObject result = DingZhiUtil.PostJson(" [预约车辆] ", ParkConfig.ParkServer_DingZhi_JieKou24_httpUrl + "/reservation/list", data, token.Value);
            // A null response, or a data field that is missing or is not an array, ends the pull
            // with no changes.
            JArray list = result == null ? null : result.GetValue("data") as JArray;
            if (list == null)
            {
                return;
            }
            // The foreach casts each element to JObject, so the data array must contain only
            // objects.
            foreach (JObject item in list)
            {
                string visitorId = DingZhiUtil.GetValue(item, "reservationId");
                DateTime begin, end;
                // An item is skipped if it has no reservation id or if its start or end time does
                // not parse.
                if (string.IsNullOrEmpty(visitorId) || !DateTime.TryParse(DingZhiUtil.GetValue(item, "startTime"), out begin) || !DateTime.TryParse(DingZhiUtil.GetValue(item, "endTime"), out end))
                {
                    continue;
                }
                // Each pull deletes the visitor under this reservation id and then saves it again
                // from the current item.
                PlateVisitor.DelVisitor(visitorId);
                PlateVisitor.SaveVisitor(DingZhiUtil.GetValue(item, "plateNumber"), visitorId, begin, end, DingZhiUtil.GetValue(item, "mobile"), "朝阳预约系统",
                    "", "0", 0, DingZhiUtil.GetValue(item, "name"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        private static void Upload(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou24_parkId);
            data.Add("reservationId", plate.visitorOrder);
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou24_httpUrl + (ioType == 1 ? "/carIn" : "/carOut"), data, plate, ioType, indexStr, token.Value);
        }

        public static void UploadCarIn(ParkPlateInfo plate) { Upload(plate, 1); }

        public static void UploadCarOut(ParkPlateInfo plate) { Upload(plate, 2); }

        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, Upload); }
    }
}
