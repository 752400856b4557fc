using Newtonsoft.Json.Linq;
using Park_common.entity.unit;

namespace Park_charge.otherPay.定制项目._2025
{
    /// <summary>
    /// 平台对进出校验的应答转为 ResultVO：code为0或200时Code为1，否则为0；Message为msg，data为应答data中的status
    /// </summary>
    static class DingZhiResult
    {
        /// <summary>
        /// 无应答（null）时为null，调用方视为平台未作决定
        /// </summary>
        public static ResultVO ToResult(JObject obj)
        {
            if (obj == null)
            {
                return null;
            }
            ResultVO result = new ResultVO();
            result.Code = DingZhiUtil.IsValue(obj, "code", "0", "200") ? 1 : 0;
            result.Message = DingZhiUtil.GetValue(obj, "msg");
            JObject data = obj["data"] as JObject;
            result.data = data != null ? data.Value<string>("status") : null;
            return result;
        }
    }
}
