/*
 * Asks a remote endpoint to open a gate for a plate. The plate goes both into a value query
 * parameter on the configured URL and into a form field sent through HttpUtil.PostForm. The result
 * is true only when the reply is a JSON object whose Code renders as "200".
 */
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.定制项目._2022;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Park_charge.otherPay.定制项目.接口19_门禁开闸接口
{
    class DingZhi_JieKou19_Upload
    {

        public static bool OpenGate(string plateNumber,int type)
        {
            string url = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou19_httpUrl;
            url += "?value="+ plateNumber;
            string json = " [门禁开闸接口] ";
            Dictionary<string, object> list = new Dictionary<string, object>();
            list.Add("value", plateNumber);
            NetWorkLog.Save("发送服务端数据：" + json + url);
            string rs = Park_charge.unit.HttpUtil.PostForm(url, list);
            NetWorkLog.Save("收到服务端数据：" + json + rs);
            // An empty reply skips parsing and returns false. A malformed or non-object reply is
            // logged as a warning, leaves recv null and also returns false.
            if (!string.IsNullOrEmpty(rs))
            {
                JObject recv = null;
                try
                {
                    recv = (JObject)JsonConvert.DeserializeObject(rs);
                }
                catch (Exception ex)
                {
                    Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + rs);
                }
                if (recv != null && recv.ContainsKey("Code"))
                {
                    // ToString renders both a numeric 200 and the string "200" as "200", so either
                    // form of Code matches.
                    string code = recv.GetValue("Code").ToString();
                    if ("200".Equals(code))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
