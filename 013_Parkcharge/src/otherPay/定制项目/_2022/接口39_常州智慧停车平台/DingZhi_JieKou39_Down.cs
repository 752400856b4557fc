/*
 * Passes a relayed Changzhou payment request to the shared payment handler under its own label and
 * returns the handler's reply.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台
{
    /// <summary>
    /// 常州平台经PAS透传（pass_type 20221123_CZDJ）的请求：查询停车费用、支付结果通知
    /// </summary>
    class DingZhi_JieKou39_Down
    {
        public static Dictionary<string, object> ReceiveJson(JObject json)
        {
            return DingZhiUtil.ReceivePayJson(json, "常州平台支付");
        }
    }
}
