/*
 * Posts signed park-status and monthly-vehicle data as JSON to the PAS server's uploadData
 * endpoint. UploadPayState sends the count and prepay sum of the previous day's payment rows, at
 * most once per day per process, tracked by the static uploadDayTime. UploadMonthList sends one
 * person's name, phone and plate. Both sign the field dictionary with Sign_Pas.CreateSign using
 * JaldeViaInfo.password and add the result as sign before serialising.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.pas
{
    class Upload_State
    {
        /// <summary>
        /// Last day uploaded, as yyyy-MM-dd. It starts empty, so the first call after each start
        /// always uploads.
        /// </summary>
        public static string uploadDayTime = "";//发送时间
        public static void UploadPayState()
        {
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "service_name", "uploadPayState" },
                { "park_id", Park_common.entity.otherPay.JaldeViaInfo.parkId },
                { "IPAddress", Park_common.entity.otherPay.JaldeViaInfo.IPAddress},
                { "yunServerType", Park_common.entity.otherPay.JaldeViaInfo.yunServerType},
                { "ParkYunPayType", Park_common.config.ParkConfig.ParkYunPayType},
                { "ParkYunPayType_PAS", Park_common.config.ParkConfig.ParkYunPayType_PAS},
                { "currTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };

            DateTime yesDayDate = DateTime.Now.AddDays(-1);
            string upTime = yesDayDate.ToString("yyyy-MM-dd");
            // Every call on a given day yields the previous day's date: the first call stores it,
            // and later calls that day return here. uploadDayTime is set before the query and
            // post, so a failed post is not retried until the next day or a restart.
            if (uploadDayTime.Equals(upTime))
            {
                return;
            }
            uploadDayTime = upTime;
            string startTime = upTime + " 00:00:00";
            string endTime = upTime + " 23:59:59";

            data.Add("dayTime", upTime);
            // Both queries cover the previous day by ChargeTime, from 00:00:00 to 23:59:59
            // inclusive.
            int payCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails   where ChargeTime>='" + startTime + "' and ChargeTime<='" + endTime + "'");
            data.Add("payCount", payCount);
            decimal prePayMoney = Park_common.unit.DBHelper.ExecuteDecimal("select sum(prePayMoney) from Sys_Park_OutParkRecords_PayDetails   where ChargeTime>='" + startTime + "' and ChargeTime<='" + endTime + "'");
            // The sum is rounded to 2 decimals and sent as a string.
            data.Add("prePayMoney", System.Math.Round(prePayMoney, 2)+"");

            // The sign is computed after every other field has been added; a field added after
            // this line would not be covered by it.
            string sign = pas.Sign_Pas.CreateSign(data, Park_common.entity.otherPay.JaldeViaInfo.password);
            data.Add("sign", sign);


            string netMark = " [车场状态上传] ";
            string send = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送PAS服务端数据：" + netMark + send);
            Park_charge.unit.HttpUtil.PostByJson(Park_common.entity.otherPay.JaldeViaInfo.HttpUrl + "/parkServer/v1/api/uploadData", send);

        }


        public static void UploadMonthList(string personName, string personPhone, string plateNumber)
        {

            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "service_name", "uploadMonthState" },
                { "park_id", Park_common.entity.otherPay.JaldeViaInfo.parkId },
                { "personName", personName },
                { "personPhone", personPhone },
                { "plateNumber", plateNumber }
            };
            string sign = pas.Sign_Pas.CreateSign(data, Park_common.entity.otherPay.JaldeViaInfo.password);
            data.Add("sign", sign);

            string netMark = " [固定车牌上传] ";
            string send = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送PAS服务端数据：" + netMark + send);
            Park_charge.unit.HttpUtil.PostByJson(Park_common.entity.otherPay.JaldeViaInfo.HttpUrl + "/parkServer/v1/api/uploadData", send);

            // Each call ends with DateUtil.Delay(500) after the post, so a caller looping over
            // plates pays that delay once per plate.
            DateUtil.Delay(500);
        }

    }
}
