/*
 * Asks a platform, before a temporary car enters or leaves, whether the gate may open. OpenGate
 * posts the plate, direction and current time, and reads the code in the reply.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目.接口6_平台确认开闸
{
    /// <summary>
    /// 平台确认开闸：临时车进出前把车牌交给平台，平台同意才开闸（入场问 httpUrl，出场问 httpUrl2）
    /// </summary>
    class DingZhi_JieKou6_Upload
    {
        /// <summary>
        /// ioType：1进场 2出场；平台应答 code 为0或200时放行，无应答不放行
        /// </summary>
        public static bool OpenGate(string plateNumber, int ioType)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("plateNumber", plateNumber);
            data.Add("inOutType", ioType);
            data.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Only ioType 1 goes to httpUrl; every other value, not just 2, goes to httpUrl2.
            string url = ioType == 1 ? ParkConfig.ParkServer_DingZhi_JieKou6_httpUrl : ParkConfig.ParkServer_DingZhi_JieKou6_httpUrl2;
            JObject jo = DingZhiUtil.PostJson(ioType == 1 ? " [入场确认] " : " [出场确认] ", url, data);
            return DingZhiUtil.IsValue(jo, "code", "0", "200");
        }
    }
}
