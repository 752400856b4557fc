/*
 * Provides two signing schemes for one integration. The first reuses the shared MD5 signer
 * unchanged. The second hashes the sorted parameter text with the secret appended and lowercases
 * the result.
 */
using Park_middleWare.util;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2022.接口21_济南巨源停车系统对接
{
    /// <summary>
    /// 济南巨源对接的签名
    /// </summary>
    class DingZhi_JieKou21_Sign
    {
        /// <summary>
        /// 会员扣费：参数按名称排序拼成 k=v&amp;...&amp;key=appKey 取MD5（32位大写）
        /// </summary>
        public static string CreateSign(Dictionary<string, object> map, string appKey)
        {
            return DingZhiUtil.Md5Sign(map, appKey);
        }

        /// <summary>
        /// 淘车位预约：参数（含key）按名称排序拼成 k=v&amp;...，末尾接 appKey5，取MD5（32位小写）
        /// </summary>
        public static string CreateSign2(Dictionary<string, object> map, string secret)
        {
            // The secret is concatenated directly after the sorted text, with no separator.
            return SignUtil.UserMd5(DingZhiUtil.SortedText(map) + secret).ToLower();
        }
    }
}
