/*
 * Signs exactly as Sign_KY.CreateSign does, so any change there also changes PAS signatures.
 */
using System.Collections.Generic;
using Park_charge.otherPay.dravalor;

namespace Park_charge.otherPay.pas
{
    /// <summary>
    /// PAS平台签名：同科云，排序参数接 &amp;key=秘钥 取 MD5
    /// </summary>
    public class Sign_Pas
    {
        public static string CreateSign(Dictionary<string, object> map, string key)
        {
            return Sign_KY.CreateSign(map, key);
        }
    }
}
