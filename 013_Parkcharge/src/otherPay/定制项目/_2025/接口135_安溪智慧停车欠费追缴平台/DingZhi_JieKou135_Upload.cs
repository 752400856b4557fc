/*
 * Asks an external platform whether a plate has unpaid parking fees. GetMoney posts the plate and
 * the configured parking id as JSON, logs the request and reply, and parses the reply. Only an
 * is_open value of "0" gives Code 1, with the amount as data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口135_安溪智慧停车欠费追缴平台
{
    class DingZhi_JieKou135_Upload
    {
        //获取欠费金额
        public static ResultVO GetMoney(string plateNumber)
        {
            // These defaults describe a failed query. They are returned unchanged when the reply
            // cannot be parsed, lacks is_open, or has any is_open other than "0".
            ResultVO resultVO = new ResultVO();
            resultVO.Code = 0;
            resultVO.Message = "查询失败";

            String logType = "查询欠费信息";

            Dictionary<String, Object> paramMap = new Dictionary<string, object>();
            paramMap.Add("plate", plateNumber);
            paramMap.Add("parking_id", ParkConfig.ParkServer_DingZhi_JieKou135_parkId);

            string json = JsonConvert.SerializeObject(paramMap);

            string httpUrl = ParkConfig.ParkServer_DingZhi_JieKou135_httpUrl;

            //输出日志
            NetWorkLog.Save("发送平台数据：" + logType + "|地址：" + httpUrl + "|数据：" + json);
            //执行访问
            string result = HttpUtil.PostByJson(httpUrl, json);
            NetWorkLog.Save("收到平台数据：" + logType + ":" + result);


            JObject jsonObj = null;
            try
            {
                // A reply that is valid JSON but not an object, such as an array, fails the cast
                // and is logged like a parse error.
                jsonObj = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (jsonObj != null)
            {
                if (jsonObj.ContainsKey("is_open"))
                {
                    string is_open = jsonObj.GetValue("is_open").ToString();
                    if ("0".Equals(is_open))
                    {
                        string amount = "";
                        if (jsonObj.ContainsKey("amount"))
                        {
                            amount = jsonObj.GetValue("amount").ToString();
                        }

                        // A missing or non-numeric amount still reports arrears, with a fee of 0.
                        // For example, "12.50" gives 12.50m, and "abc" gives 0.
                        decimal fee = 0;
                        decimal.TryParse(amount, out fee);
                        resultVO.Code = 1;
                        resultVO.Message = "存在欠费";
                        resultVO.data = fee;

                    }


                }
            }
            

            return resultVO;

        }


    }
}
