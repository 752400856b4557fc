/*
 * Signs by appending the secret to the data and hashing the result with Sign_KY.MD5, which gives
 * 32 uppercase hex characters.
 */
namespace Park_charge.otherPay.dravalor
{
    /// <summary>
    /// 捷停车平台签名：MD5(业务数据 + 秘钥)
    /// </summary>
    public class Sign_JTC
    {
        public static string CreateSign(string data, string secret)
        {
            return Sign_KY.MD5(data + secret);
        }
    }
}
