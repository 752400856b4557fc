/*
 * Builds the request sign as the MD5, from Sign_KY.MD5, of the secret, then "biz_content" and the
 * biz JSON, "method" and the method, "timestamp" and the timestamp, then the secret again.
 */
using Park_charge.otherPay.dravalor;

namespace Park_charge.otherPay.pay.bsyun
{
    /// <summary>
    /// 百顺平台签名：MD5(秘钥 + biz_content + method + timestamp + 秘钥)
    /// </summary>
    public class Sign_BS
    {
        public static string CreateSign(string bizContent, string method, string timestamp, string secret)
        {
            return Sign_KY.MD5(secret + "biz_content" + bizContent + "method" + method + "timestamp" + timestamp + secret);
        }
    }
}
