/*
 * Asks the Xi'an platform, before a temporary car enters, whether it may pass and how it is paid.
 * It MD5-signs the plate, colour, entry time and a timestamp with the partner key, then maps the
 * reply's data object into ResultInfo.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2022.接口38_西安弘迈对接平台
{
    /// <summary>
    /// 西安弘迈平台：临时车入场前查询是否允许通行及代付方式；partner 标识，key 签名
    /// </summary>
    class DingZhi_JieKou38_Upload
    {
        /// <summary>
        /// permit 是否允许通行；trustpay 代付方式：1无感支付 2包月 3免费（2、3时 expired 为到期时间）
        /// </summary>
        public class ResultInfo
        {
            public bool permit;
            public int trustpay;
            public DateTime expired;
        }

        /// <summary>
        /// 平台无应答时不允许通行
        /// </summary>
        public static ResultInfo querypay(ParkPlateInfo plate)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("partner", ParkConfig.ParkServer_DingZhi_JieKou38_partner);
            data.Add("plateNumber", plate.plateNumber);
            data.Add("plateColor", plate.plateColor);
            data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou38_key));
            JObject jo = DingZhiUtil.PostJson(" [通行查询] ", ParkConfig.ParkServer_DingZhi_JieKou38_httpUrl + "/querypay", data);
            // A fresh ResultInfo starts with permit false, trustpay 0 and expired
            // DateTime.MinValue. Callers get exactly these values when the reply or its data
            // object is missing.
            ResultInfo info = new ResultInfo();
            JObject result = jo == null ? null : jo.GetValue("data") as JObject;
            if (result != null)
            {
                info.permit = "1".Equals(DingZhiUtil.GetValue(result, "permit")) || "true".Equals(DingZhiUtil.GetValue(result, "permit"), StringComparison.OrdinalIgnoreCase);
                // An unparsable value leaves trustpay 0 and expired DateTime.MinValue, because
                // TryParse writes the default on failure. permit accepts only "1", or "true" in
                // any letter case.
                int.TryParse(DingZhiUtil.GetValue(result, "trustpay"), out info.trustpay);
                DateTime.TryParse(DingZhiUtil.GetValue(result, "expired"), out info.expired);
            }
            return info;
        }
    }
}
