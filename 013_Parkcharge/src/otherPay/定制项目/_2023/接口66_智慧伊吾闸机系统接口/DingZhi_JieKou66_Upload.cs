/*
 * Reports a temporary vehicle's entry or exit to the gate platform and turns the reply into a pass
 * decision. Upload signs the record with the app secret, posts it to the in or out endpoint and
 * reads open and msg from the reply's data object. The two public wrappers fix the direction, and
 * payment callbacks go to the shared pay-JSON handler under this platform's label.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口
{
    /// <summary>
    /// 智慧伊吾闸机系统：临时车进出前报给平台，平台决定是否开闸；平台经PAS透传（pass_type 20230913_ZHYWZJJK）查询费用和通知支付；appId+appSecret 签名
    /// </summary>
    class DingZhi_JieKou66_Upload
    {
        /// <summary>
        /// 平台的决定：open 为 "NO" 时禁止通行，msg 为显示的内容
        /// </summary>
        public class ResultVO
        {
            public string open;
            public string msg;
        }

        private static ResultVO Upload(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou66_appId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou66_appSecret));
            // ioType 1 posts to httpUrl/inPark; any other value, such as 2 for exit, posts to
            // httpUrl/outPark.
            JObject jo = DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou66_httpUrl + (ioType == 1 ? "/inPark" : "/outPark"), data, plate, ioType, "{dz66}");
            JObject result = jo == null ? null : jo.GetValue("data") as JObject;
            // A null reply, or a data value that is not a JSON object, gives null instead of a
            // ResultVO, so callers must null-check before reading open.
            return result == null ? null : new ResultVO { open = DingZhiUtil.GetValue(result, "open"), msg = DingZhiUtil.GetValue(result, "msg") };
        }

        /// <summary>
        /// 平台无应答时返回null（不拦车）
        /// </summary>
        public static ResultVO UploadInPark(ParkPlateInfo plate) { return Upload(plate, 1); }

        public static ResultVO UploadOutPark(ParkPlateInfo plate) { return Upload(plate, 2); }

        public static Dictionary<string, object> ReceiveJson(JObject json)
        {
            // The label string is passed through unchanged to the shared handler, which does the
            // parsing.
            return DingZhiUtil.ReceivePayJson(json, "智慧伊吾平台支付");
        }
    }
}
