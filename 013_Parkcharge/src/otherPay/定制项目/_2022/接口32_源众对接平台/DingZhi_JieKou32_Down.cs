/*
 * Parses the raw JSON and passes it to the shared payment handler with this platform's label,
 * returning that handler's reply dictionary.
 */
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2022.接口32_源众对接平台
{
    /// <summary>
    /// 源众平台经PAS透传（pass_type 20220923_YZPT）的请求：查询停车费用、支付结果通知
    /// </summary>
    class DingZhi_JieKou32_Down
    {
        public static Dictionary<string, object> ReceiveJson(string data)
        {
            return DingZhiUtil.ReceivePayJson(DingZhiUtil.ParseJson(data), "源众平台支付");
        }
    }
}
