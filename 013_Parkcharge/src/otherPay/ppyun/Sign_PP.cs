using System.Collections.Generic;
using Park_charge.otherPay.dravalor;

namespace Park_charge.otherPay.ppyun
{
    /// <summary>
    /// PP云签名
    /// </summary>
    public class Sign_PP
    {
        /// <summary>
        /// 表单参数签名：排序参数接 &amp;key=秘钥 取 MD5
        /// </summary>
        public static string CreateSign(Dictionary<string, object> map, string appSecret)
        {
            return Sign_KY.CreateSign(map, appSecret);
        }

        /// <summary>
        /// JSON 报文签名：MD5(报文 + 秘钥)
        /// </summary>
        public static string CreateSignByJson(string json, string appSecret)
        {
            return Sign_KY.MD5(json + appSecret);
        }

        /// <summary>
        /// 二维码校验串：MD5(时间戳 + 二维码秘钥)，小写
        /// </summary>
        public static string GetQrCodeKey(string str)
        {
            return Sign_KY.MD5(str).ToLower();
        }
    }
}
