/*
 * Asks one platform whether a plate may pass before the gate opens. It sends a signed request with
 * the plate, direction and pass time, then turns the reply into a result string for the caller.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口86_企望WE系统API接口技术协议
{
    /// <summary>
    /// 企望WE系统：车辆进出前向系统询问能否开闸
    /// </summary>
    class DingZhi_JieKou86_Upload
    {
        /// <summary>
        /// 询问能否开闸（ioType：1进场 2出场）；返回"成功,提示"或"失败,原因"
        /// </summary>
        public static string checkOpenGate(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "custId", ParkConfig.ParkServer_DingZhi_JieKou86_custId }, { "parkId", ParkConfig.ParkServer_DingZhi_JieKou86_parkId },
                { "plateNo", plate.plateNumber }, { "plateColor", plate.plateColor }, { "inOutType", ioType },
                { "passTime", DingZhiUtil.PassTime(plate, ioType) }, { "timestamp", DateUtil.GetTimeSpan(DateTime.Now) }
            };
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou86_custSecret));
            JObject jo = DingZhiUtil.PostJson(" [开闸询问] ", ParkConfig.ParkServer_DingZhi_JieKou86_httpUrl + "/api/checkOpenGate", data);
            // With no reply at all, the result is a failure string rather than an exception.
            if (jo == null)
            {
                return "失败,平台无应答";
            }
            string msg = DingZhiUtil.GetValue(jo, "msg");
            // A code of 0 or 200 means allowed, and the platform's msg is used as the text when
            // present. Example: code 200 with an empty msg gives "成功,允许通行"; any other code with
            // msg "无权限" gives "失败,无权限".
            return DingZhiUtil.IsValue(jo, "code", "0", "200") ? "成功," + (msg == "" ? "允许通行" : msg) : "失败," + (msg == "" ? "禁止通行" : msg);
        }
    }
}
