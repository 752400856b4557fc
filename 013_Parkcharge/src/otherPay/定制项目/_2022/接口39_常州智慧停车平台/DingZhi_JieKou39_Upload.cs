/*
 * Talks to the Changzhou platform: heartbeat, free spaces and entry and exit records, plus a
 * no-sense payment check and charge at exit. Most requests go through Post, which signs the
 * payload via Signed and prefixes the configured URL. Record uploads instead call Signed directly
 * and go through PostRecord with the {dz39} tag. A charge is recorded locally only after the
 * platform accepts it.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台
{
    /// <summary>
    /// 常州智慧停车平台：心跳、余位、进出记录，出场时无感支付（查询是否开通、申请扣费）；appId 标识，key 签名
    /// </summary>
    class DingZhi_JieKou39_Upload
    {
        public const string indexStr = "{dz39}";

        /// <summary>
        /// appId and timestamp are added before the MD5 sign, so both are signed. sign must stay
        /// the last key added.
        /// </summary>
        private static Dictionary<string, object> Signed(Dictionary<string, object> data)
        {
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou39_appId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou39_key));
            return data;
        }

        private static JObject Post(string title, string method, Dictionary<string, object> data)
        {
            return DingZhiUtil.PostJson(" [" + title + "] ", ParkConfig.ParkServer_DingZhi_JieKou39_httpUrl + method, Signed(data));
        }

        public static void UploadHeart()
        {
            Post("心跳", "/heart", new Dictionary<string, object>());
        }

        public static void UploadSpace()
        {
            Post("余位", "/space", DingZhiUtil.SpaceRecord());
        }

        /// <summary>
        /// ioType：1进场 2出场；reUpload：0实时 1补传
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType, int reUpload)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("reUpload", reUpload);
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou39_httpUrl + "/inOut", Signed(data), plate, ioType, indexStr);
        }

        /// <summary>
        /// 车辆是否开通无感支付
        /// </summary>
        public static bool QueryNoSense(ParkPlateInfo plate)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("plateNumber", plate.plateNumber);
            data.Add("plateColor", plate.plateColor);
            JObject jo = Post("无感查询", "/noSense/query", data);
            // Returns true only when code is "0" or "200" and data reads "true" in any letter
            // case. A successful code with any other data counts as not enabled.
            return DingZhiUtil.IsValue(jo, "code", "0", "200") && "true".Equals(DingZhiUtil.GetValue(jo, "data"), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 申请无感扣费，成功时本次停车费记为云端预缴
        /// </summary>
        public static bool ApplyNoSsensePay(ParkPlateInfo plate)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, 2);
            // The indexer, unlike Add, overwrites any payMoney the record may already carry. The
            // amount sent is rounded to two decimals; for example, 12.3456 becomes 12.35.
            data["payMoney"] = Math.Round(plate.nowPayMoney, 2);
            if (!DingZhiUtil.IsValue(Post("无感扣费", "/noSense/pay", data), "code", "0", "200"))
            {
                return false;
            }
            // Reached only when code is "0" or "200", so a refused charge saves no prepayment.
            DingZhiUtil.SavePlatformPay(plate, plate.nowPayMoney, "常州平台无感支付");
            return true;
        }
    }
}
