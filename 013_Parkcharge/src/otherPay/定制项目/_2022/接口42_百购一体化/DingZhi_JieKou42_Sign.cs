/*
 * Builds the request signature for this interface. The map's values are ordered by key and joined
 * with no keys or separators. The sign key is appended, and the result is SHA-256 hashed into
 * uppercase hex. CreateSign is the only entry point, with JoinToStrForm and sha256 as its two
 * stages and ComparerString fixing the key order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Park_charge.otherPay.定制项目._2022.接口42_百购一体化
{
    class DingZhi_JieKou42_Sign
    {

        /// <summary>
        /// 生成签名
        /// </summary>
        /// <param name="map"></param>
        /// <param name="signKey"></param>
        /// <returns></returns>
        public static String CreateSign(Dictionary<String, object> map, String signKey)
        {
            // Example: with map {plateNo:"A1", appKey:"k", nonceStr:"n"} and sign key "s", the
            // keys order as appKey, nonceStr, plateNo, so "knA1s" is hashed. Callers add the
            // "sign" entry only after this call, which keeps it out of its own input.
            var n = JoinToStrForm(map) + signKey;
            n = sha256(n);
            return n;
        }

        /// <summary>
        /// 生成SHA256字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string sha256(string data)
        {
            byte[] dataByte = Encoding.UTF8.GetBytes(data);
            byte[] hash;
            using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
            {
                hash = sha.ComputeHash(dataByte);
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // X2 gives two uppercase hex digits per byte, so the 32-byte digest becomes a
                // 64-character string.
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 按字典序拼接元素  
        /// </summary>
        /// <param name="dataPara"></param>
        /// <returns></returns>
        private static String JoinToStrForm(Dictionary<String, object> dataPara)
        {
            // Ordinal order compares raw UTF-16 code units, so "Z" sorts before "a" whatever the
            // machine culture. Both sides must use this order for the signature to match.
            var dataMap = dataPara.OrderBy(x => x.Key, new ComparerString()).ToDictionary(x => x.Key, y => y.Value);

            StringBuilder prestr = new StringBuilder();
            foreach (KeyValuePair<string, object> item in dataMap)
            {
                // Only values are concatenated, each through its own ToString, so an int 0 and a
                // string "0" sign identically.
                prestr.Append(item.Value.ToString());
            }
            String myResult = prestr.ToString();

            return myResult;
        }

        /// <summary>
        /// 根据字典的key进行字典排序
        /// </summary>
        class ComparerString : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                return string.CompareOrdinal(x, y);
            }

        }

    }
}
