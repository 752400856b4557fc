/*
 * Signs every request with domain id, park number, timestamp and an MD5 sign using the domain key.
 * It makes three kinds of call: a service check to servUrl, entry and exit records under httpUrl
 * tagged through PostRecord, and a pre-exit query that can record a platform deduction as a
 * payment.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace Park_charge.otherPay.定制项目._2022.接口32_源众对接平台
{
    /// <summary>
    /// 源众对接平台：启动时校验服务（servUrl），进出记录接收后打上 {dz32}，出场前由平台查询并扣费；请求以 dmainId、dmainKey 签名
    /// </summary>
    class DingZhi_JieKou32_Upload
    {
        public const string indexStr = "{dz32}";

        /// <summary>
        /// Adds to and returns the same dictionary, with sign last so it covers the fields above.
        /// Apply it once per dictionary, because Add rejects duplicate keys.
        /// </summary>
        private static Dictionary<string, object> Signed(Dictionary<string, object> data)
        {
            data.Add("dmainId", ParkConfig.ParkServer_DingZhi_JieKou32_dmainId);
            data.Add("parkNumber", ParkConfig.ParkServer_DingZhi_JieKou32_parkNumber);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou32_dmainKey));
            return data;
        }

        /// <summary>
        /// 校验服务：上报车场名称和编号
        /// </summary>
        public static void verifyServer()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou32_parkName);
            DingZhiUtil.PostJson(" [校验服务] ", ParkConfig.ParkServer_DingZhi_JieKou32_servUrl, Signed(data));
        }

        private static void Upload(ParkPlateInfo plate, int ioType, int reUpload)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            // Example: a prefix P and order 123 give P123. queryPlateInfoBeforeLeave builds the
            // same value, so both calls refer to the same order.
            data.Add("thirdOrderNo", ParkConfig.ParkServer_DingZhi_JieKou32_thirdOrderNo + plate.parkInOutOrder);
            data.Add("reUpload", reUpload);
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou32_httpUrl + (ioType == 1 ? "/inPark" : "/outPark"), Signed(data), plate, ioType, indexStr);
        }

        public static void uploadInPark(ParkPlateInfo plate, int reUpload) { Upload(plate, 1, reUpload); }

        public static void uploadOutPark(ParkPlateInfo plate, int reUpload) { Upload(plate, 2, reUpload); }

        /// <summary>
        /// Re-sent rows always carry reUpload 1.
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, (plate, ioType) => Upload(plate, ioType, 1)); }

        /// <summary>
        /// 出场前查询：平台已代扣（paid 为 true）时按平台实收金额记为云端预缴；OpenFree 为1时平台可给出免费放行
        /// </summary>
        public static void queryPlateInfoBeforeLeave(ParkPlateInfo plate)
        {
            // Runs on a background task, so the caller continues without waiting, and any payment
            // is saved later.
            Task.Factory.StartNew(() =>
            {
                Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, 2);
                data.Add("thirdOrderNo", ParkConfig.ParkServer_DingZhi_JieKou32_thirdOrderNo + plate.parkInOutOrder);
                data.Add("openFree", ParkConfig.ParkServer_DingZhi_JieKou32_OpenFree);
                // The indexer overwrites any payMoney already in the record, where Add would
                // throw. Rounding to two decimals turns 12.345 into 12.34.
                data["payMoney"] = Math.Round(plate.nowPayMoney, 2);
                JObject jo = DingZhiUtil.PostJson(" [出场前查询] ", ParkConfig.ParkServer_DingZhi_JieKou32_httpUrl + "/queryPlateInfoBeforeLeave", Signed(data));
                JObject result = jo == null ? null : jo.GetValue("data") as JObject;
                // Only a paid value equal to true, in any letter case, counts as a deduction.
                if (result != null && "true".Equals(DingZhiUtil.GetValue(result, "paid"), StringComparison.OrdinalIgnoreCase))
                {
                    decimal money;
                    // If payMoney does not parse, money stays 0 and the deduction is still saved
                    // with that amount.
                    decimal.TryParse(DingZhiUtil.GetValue(result, "payMoney"), out money);
                    DingZhiUtil.SavePlatformPay(plate, money, "源众平台代扣");
                }
            });
        }
    }
}
