/*
 * Computes an HMAC-SHA256 signature over a parameter dictionary, keyed with a shared secret.
 * CreateSign first has JoinToStrForm sort the keys ordinally and join the kept pairs as key=value
 * with "&". It then has Encrypt2 sign that string and returns the digest as Base64. Encrypt
 * applies the same HMAC to any message but returns lowercase hex instead. No state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;


namespace Park_middleWare.other._4
{
    class Sign_4
    {
        /// <summary>
        /// 创建签名
        /// </summary>
        /// <param name="map">参数数据</param>
        /// <param name="secretKey">秘钥</param>
        /// <returns></returns>
        public static string CreateSign(Dictionary<string, object> map, string secretKey)
        {
            // Example: {"b":2,"a":"x","Image":"..."} becomes "a=x&b=2" before it is signed.
            string temp = JoinToStrForm(map);
            // The 32-byte digest comes back as a 44-character Base64 string.
            temp = Encrypt2(temp, secretKey);
            return temp;
        }

        /// <summary>
        /// 生成待加密字符串
        /// </summary>
        /// <param name="dataPara">参数数据</param>
        /// <returns></returns>
        private static string JoinToStrForm(Dictionary<string, object> dataPara)
        {
            //先按ASCII进行排序
            Dictionary<string, object> SortedParams = dataPara.OrderBy(x => x.Key, new ComparerString()).ToDictionary(x => x.Key, y => y.Value);
            //创建列表
            List<string> list = new List<string>();
            foreach (var item in SortedParams)
            {
                // An entry is dropped when its value is null, when its ToString() is empty, or
                // when its key is exactly "Image", "ChargeSchemeImg" or "Channel".
                if (item.Value != null && (item.Value == null || !String.IsNullOrEmpty(item.Value.ToString())) && !"Image".Equals(item.Key) && !"ChargeSchemeImg".Equals(item.Key) &&  !"Channel".Equals(item.Key))
                {
                    // Keys and values are not URL-encoded, so an "=" or "&" inside a value is
                    // signed as it stands.
                    list.Add(item.Key + '=' + item.Value.ToString());
                }
            }
            //将List转化为字符串数组形成以”&”
            String tempStr = String.Join("&", list); ;
            // An empty map, or one where every entry is filtered out, yields "", and that empty
            // string is still signed.
            return  tempStr;
        }


        /// <summary>
        /// 加密实现1
        /// </summary>
        /// <param name="message"></param>
        /// <param name="secret"></param>
        /// <returns></returns>
        private static String Encrypt2(string message, string secret)
        {
            // A null secret is treated as an empty key, so hashing still runs.
            secret = secret ?? "";
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] keyByte = encoding.GetBytes(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                return Convert.ToBase64String(hashmessage);
            }            
        }

        /// <summary>
        /// 加密实现
        /// </summary>
        /// <param name="message"></param>
        /// <param name="secret"></param>
        /// <returns></returns>
        public static  String Encrypt(string message, string secret)
        {
            secret = secret ?? "";
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] keyByte = encoding.GetBytes(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashmessage.Length; i++)
                {
                    // "x2" writes each byte as two lowercase hex digits, so the result is always
                    // 64 characters.
                    sb.Append(hashmessage[i].ToString("x2"));
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Ordinal comparison orders by UTF-16 code unit, independent of culture, so "Z" sorts
        /// before "a".
        /// </summary>
        class ComparerString : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                return String.CompareOrdinal(x, y);
            }
        }
    }
}
