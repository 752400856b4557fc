/*
 * Passes a relayed Huangshi payment request to the shared payment handler under its own label and
 * returns the handler's reply.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台
{
    /// <summary>
    /// 黄石平台经PAS透传（pass_type 20240419_HUANGSHI）的请求：查询停车费用、支付结果通知
    /// </summary>
    class DingZhi_JieKou59_Down
    {
        public static Dictionary<string, object> ReceiveJson(JObject json)
        {
            return DingZhiUtil.ReceivePayJson(json, "黄石平台支付");
        }
    }
}
