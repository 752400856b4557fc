/*
 * Produces uppercase hex MD5 signatures. CreateSign filters, sorts and joins the parameters, then
 * appends the key before hashing; Sign_JTC and Sign_Pas reuse these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Park_charge.otherPay.dravalor
{
    /// <summary>
    /// 科云平台签名：参数按键名排序拼成 key=value&amp;...，末尾接 &amp;key=秘钥，取 MD5（大写十六进制）
    /// </summary>
    public class Sign_KY
    {
        /// <summary>
        /// 创建签名，值为空的参数和 sign 本身不参与签名
        /// </summary>
        public static string CreateSign(Dictionary<string, object> map, string secretKey)
        {
            // An ordinal sort compares character codes, so uppercase keys come first; for example,
            // {b=2, A=1, sign=x, c=""} with key S hashes "A=1&b=2&key=S".
            var items = map.Where(kv => kv.Value != null && kv.Value.ToString() != "" && kv.Key != "sign")
                .OrderBy(kv => kv.Key, StringComparer.Ordinal)
                .Select(kv => kv.Key + "=" + kv.Value);
            return MD5(string.Join("&", items) + "&key=" + secretKey);
        }

        /// <summary>
        /// UTF-8 字符串的 MD5，大写十六进制
        /// </summary>
        public static string MD5(string str)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                // A null input is hashed as an empty string.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? ""));
                // BitConverter produces pairs such as "0A-1B"; removing the dashes leaves 32
                // uppercase hex characters.
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
