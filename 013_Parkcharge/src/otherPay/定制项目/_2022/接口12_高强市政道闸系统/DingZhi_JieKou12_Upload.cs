/*
 * Connects to the 高强 municipal parking platform through signed JSON posts that carry a login
 * token. login stores the token that later posts send. carPermission asks whether a car may pass
 * and denies by default when the reply is missing. carPass uploads a pass record with its picture
 * and, on success, marks the record with indexStr. UploadInOutData resends unsent records through
 * the same carPass.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.plate;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统
{
    /// <summary>
    /// 高强市政府停车资源管理平台：登录取令牌，进出前问平台是否放行（带台账），过车记录上传后打上 {dz12}
    /// </summary>
    class DingZhi_JieKou12_Upload
    {
        /// <summary>
        /// This marker is written onto a record by DingZhiUtil.SetUploaded once the platform
        /// accepts it.
        /// </summary>
        public const string indexStr = "{dz12}";

        /// <summary>
        /// Stays empty until a login succeeds, so the login request itself goes out with an empty
        /// token.
        /// </summary>
        private static string token = "";

        /// <summary>
        /// 放行结果：data 平台是否允许通行；allowLog 为true时按平台台账（parameter）由系统自行处理，否则开闸后播报msg
        /// </summary>
        public class PermissionInfo
        {
            public bool data;
            public bool allowLog;
            public string msg;
            public ParameterInfo parameter;
        }

        /// <summary>
        /// Adds user, timestamp and sign to the caller's dictionary. The sign covers every field
        /// present at that point. A dictionary that already holds any of these keys makes Add
        /// throw.
        /// </summary>
        private static JObject Post(string title, string method, Dictionary<string, object> data)
        {
            data.Add("user", ParkConfig.ParkServer_DingZhi_JieKou12_user);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou12_Key));
            return DingZhiUtil.PostJson(" [" + title + "] ", ParkConfig.ParkServer_DingZhi_JieKou12_httpUrl + method, data, token);
        }

        public static void login()
        {
            JObject jo = Post("登录", "/login", new Dictionary<string, object>());
            if (DingZhiUtil.IsValue(jo, "code", "0", "200"))
            {
                // The token is the reply's data value as text; on any other code the old token is
                // kept.
                token = DingZhiUtil.GetValue(jo, "data");
            }
        }

        /// <summary>
        /// 问平台是否放行，ioType：1进场 2出场；平台无应答时不放行
        /// </summary>
        public static PermissionInfo carPermission(int ioType, string plateNumber, string plateColor)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("plateNumber", plateNumber);
            data.Add("plateColor", plateColor);
            data.Add("inOutType", ioType);
            JObject jo = Post("通行权限", "/carPermission", data);
            // Starts as a denial (data false) with a no-reply message, so a missing reply blocks
            // passage.
            PermissionInfo info = new PermissionInfo { msg = "平台无应答,禁止通行" };
            JObject result = jo == null ? null : jo.GetValue("data") as JObject;
            if (result == null)
            {
                // A reply without a data object is still a denial, but shows the platform's msg.
                info.msg = jo == null ? info.msg : DingZhiUtil.GetValue(jo, "msg");
                return info;
            }
            // Only "true", in any case, allows passage; any other value or a missing one denies
            // it.
            info.data = "true".Equals(DingZhiUtil.GetValue(result, "allow"), StringComparison.OrdinalIgnoreCase);
            info.allowLog = "true".Equals(DingZhiUtil.GetValue(result, "allowLog"), StringComparison.OrdinalIgnoreCase);
            info.msg = DingZhiUtil.GetValue(result, "msg");
            JObject parameter = result.GetValue("parameter") as JObject;
            // A missing or non-object parameter leaves parameter null.
            info.parameter = parameter == null ? null : parameter.ToObject<ParameterInfo>();
            return info;
        }

        /// <summary>
        /// 上传过车记录，ioType：1进场 2出场
        /// </summary>
        public static void carPass(int ioType, ParkPlateInfo plate)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("plateNumber", plate.plateNumber);
            data.Add("plateColor", plate.plateColor);
            data.Add("inOutType", ioType);
            data.Add("passTime", DingZhiUtil.PassTime(plate, ioType));
            data.Add("gateName", ioType == 1 ? plate.InParkControlName : plate.OutParkControlName);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            // The record is marked only on code 0 or 200; otherwise it stays unsent for
            // UploadInOutData to resend.
            if (DingZhiUtil.IsValue(Post(ioType == 1 ? "入场过车" : "出场过车", "/carPass", data), "code", "0", "200"))
            {
                DingZhiUtil.SetUploaded(plate, ioType, indexStr);
            }
        }

        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // The lambda reorders Resend's (plate, ioType) arguments to fit carPass.
            DingZhiUtil.Resend(dataTable, type, (plate, ioType) => carPass(ioType, plate));
        }
    }
}
