using Park_common.unit;

namespace Park_charge.otherPay.定制项目._2022.接口34_第三方进出上传
{
    /// <summary>
    /// 第三方进出上传的校验串（csrc）
    /// </summary>
    class DingZhi_JieKou34_Sign
    {
        /// <summary>
        /// 以 key 为密钥对原文取 HMAC-SHA256（64位小写十六进制）
        /// </summary>
        public static string CreateSign(string str, string key)
        {
            return DingZhi_JieKou16_Sign.Encrypt(str, key);
        }
    }
}
