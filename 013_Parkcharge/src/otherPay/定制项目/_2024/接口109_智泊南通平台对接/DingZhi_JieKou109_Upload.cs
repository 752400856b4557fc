/*
 * Sends in/out records and paid exits to one platform, each passed through Signed. Signed appends
 * appId, sessionId, parkCode and a timestamp, then adds an RSA signature made with the JieKou112
 * helper over the sorted text of all fields. Records go through PostRecord, and paid exits go to
 * /park/outPay as JSON.
 */
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口109_智泊南通平台对接
{
    /// <summary>
    /// 智泊南通平台：进出记录与无感支付出场（由平台向车主扣费），参数带应用编号、会话编号、车场编号与时间戳，以本方私钥RSA签名
    /// </summary>
    class DingZhi_JieKou109_Upload
    {
        public const string indexStr = "{dz109}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou109_httpUrl + "/park/record", Signed(DingZhiUtil.InOutRecord(plate, ioType)), plate, ioType, indexStr);
        }

        /// <summary>
        /// 无感支付出场：上报出场及本次应付金额，由平台扣费
        /// </summary>
        public static void UploadCarOutByNet(ParkPlateInfo plate)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, 2);
            // Added before Signed, so the amount is covered by the signature; Math.Round keeps two
            // decimals, e.g. 8.456 is sent as 8.46. The reply is not inspected here.
            data.Add("nowPayMoney", Math.Round(plate.nowPayMoney, 2));
            DingZhiUtil.PostJson(" [无感支付出场] ", ParkConfig.ParkServer_DingZhi_JieKou109_httpUrl + "/park/outPay", Signed(data));
        }

        private static Dictionary<string, object> Signed(Dictionary<string, object> data)
        {
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou109_appId);
            data.Add("sessionId", ParkConfig.ParkServer_DingZhi_JieKou109_sessionId);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou109_parkCode);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // SortedText is taken after the timestamp is in the dictionary and before sign is
            // added, so the signature covers every other field.
            data.Add("sign", DingZhi_JieKou112_RsaEncryptUtil.Sign(DingZhiUtil.SortedText(data), ParkConfig.ParkServer_DingZhi_JieKou109_privateKey));
            return data;
        }
    }
}
