/*
 * Turns a JSON scan from a health-code or venue-code reader into a message for the UI.
 * ReceiveReadCodeData parses the payload and drops a scan identical to the last one from the same
 * reader index, using the static codeList cache. It then maps the colour letter to a number and
 * raises MyDelegate.onReceivehealthCodeMsg with a fixed-shape JObject; GetValue reads fields as
 * text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_common.entity.otherPay;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.health
{
    class HealthUtil
    {
        /// <summary>
        /// Last c+t key per reader index; created on the first call and kept for the life of the
        /// process.
        /// </summary>
        private static Dictionary<int, String> codeList = null;

        /// <summary>
        /// 健康码 或 场所码 收到读头数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="deviceIP"></param>
        /// <param name="data"></param>
        /// <param name="deviceType">1 健康码 2场所码</param>
        public static void ReceiveReadCodeData(int index, string deviceIP, string data, int deviceType)
        {

            if (codeList == null)
            {
                codeList = new Dictionary<int, String>();
            }

            JObject json = null;
            try
            {
                // Bad JSON, null data or a non-object payload (the cast throws) all leave json
                // null, and the scan is dropped without a log.
                json = (JObject)JsonConvert.DeserializeObject(data);
            }
            catch (Exception)
            {

            }

            if (json == null)
            {
                return;
            }

            int codeColor = 0;
            string c = GetValue(json, "c");
            string t = GetValue(json, "t");
            // Example: c "G" and t "123" on index 2 give "G123_2". The same scan again on index 2
            // is skipped, while a different scan replaces the entry.
            string cachKey = c + t + "_" + index;
            if (!codeList.ContainsKey(index))
            {
                codeList.Add(index, cachKey);
            }
            else
            {
                if (cachKey.Equals(codeList[index]))
                {
                    RunLog.Save("收到扫码读头数据：" + data + "| 重复数据不处理");
                    return;
                }
                codeList.Remove(index);
                codeList.Add(index, cachKey);

            }

            RunLog.Save("收到扫码读头数据：" + data + "| 类型：" + (deviceType == 1 ? "健康码" : "场所码"));


            long codeTime = 0;
            long.TryParse(t, out codeTime);
            // Any letter other than G, Y or R, including a missing c, leaves codeColor at 0.
            switch (c)
            {
                case "G":
                    codeColor = 1;
                    break;
                case "Y":
                    codeColor = 2;
                    break;
                case "R":
                    codeColor = 3;
                    break;
            }
            //deviceSN(String 设备编号)
            //sourceType(Int SDK版本)
            //personName 持码人
            //codeType 1 健康码 2 行程码
            //codeColor 1 绿（G）、2 黄（Y）、3 红（R）              


            JObject jsonOut = new JObject();
            jsonOut.Add("sourceType", 3);
            jsonOut.Add("deviceSN", deviceIP);
            jsonOut.Add("personName", GetValue(json, "name"));
            jsonOut.Add("idCardNumber", GetValue(json, "cid"));
            // codeType is 1 here even when deviceType is 2.
            jsonOut.Add("codeType", 1);
            jsonOut.Add("codeColor", codeColor);


            Park_charge.otherPay.common.MyDelegate.onReceivehealthCodeMsg?.Invoke(index, deviceIP, codeColor, jsonOut);
        }

        private static string GetValue(JObject json, string key)
        {
            // A present key gives the token's text form; a missing key gives an empty string.
            String strV = "";
            if (json.ContainsKey(key))
            {
                strV = json.GetValue(key) + "";
            }
            return strV;
        }
    }
}
