/*
 * Supplies this platform's two crypto steps by reusing other interfaces' helpers: AES encryption
 * comes from DingZhi_JieKou104_Sign and the RSA signature from DingZhi_JieKou112_RsaEncryptUtil.
 */
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_manage.定制项目._2024;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口126_桐易停平台对接
{
    /// <summary>
    /// 桐易停平台：业务数据AES（ECB/PKCS7，Base64）加密；签名为参数按名称排序拼成 k1=v1&amp;k2=v2 后以本方RSA私钥签名（SHA1withRSA，Base64）
    /// </summary>
    class DingZhi_JieKou126_Sign
    {
        public static string AesEncrypt(string data, string aesKey)
        {
            return DingZhi_JieKou104_Sign.AesEncrypt(data, aesKey);
        }

        public static string CreateSign(Dictionary<string, object> data, string rsaPrivateKey)
        {
            // The signed text is built by SortedText over the whole dictionary as passed, so a
            // field added after this call is not covered.
            return DingZhi_JieKou112_RsaEncryptUtil.Sign(DingZhiUtil.SortedText(data), rsaPrivateKey);
        }
    }
}
