/*
 * Builds a signature for a parameter dictionary and offers HMAC-SHA256 helpers. The dictionary's
 * keys are sorted by ordinal comparison and the two picture keys are dropped. The remaining pairs
 * are joined as key=value with '&', then '&' and the secret key are appended. The whole string is
 * hashed with SHA-256 into uppercase hex. The HMAC helpers hash a message keyed by a secret and
 * treat a null secret as empty.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Park_common.unit
{
    public class DingZhi_JieKou16_Sign
    {
        /// <summary>
        /// Example: map {b:2, a:1} with key "k" hashes "a=1&amp;b=2&amp;k", giving 64 uppercase hex
        /// characters; a null secretKey concatenates as empty, so "a=1&amp;b=2&amp;" is hashed.
        /// </summary>
        public static string CreateSign(Dictionary<String, Object> map, String secretKey)
        {
            string jsonStr = JoinToStrForm(map) + "&" + secretKey;
            jsonStr = Sha256(jsonStr);
            return jsonStr;
        }

        //参数a-z排序  按照key=value&key1=value1&key2=value2的字符串格式拼装
        private static string JoinToStrForm(Dictionary<string, Object> dataPara)
        {
            // Ordinal order compares UTF-16 code units regardless of culture, so "Z" sorts before
            // "a" and "B" before "a1".
            Dictionary<string, object> dd2 = dataPara.OrderBy(x => x.Key, new ComparerString())
                  .ToDictionary(x => x.Key, y => y.Value);

            List<string> list = new List<string>();
            foreach (var item in dd2)
            {
                // The picture keys never enter the signed string; any other key whose value is
                // null throws when ToString is called on it.
                if (!item.Key.Equals("inPassPic") && !item.Key.Equals("outPassPic"))
                {
                    list.Add(item.Key + "=" + item.Value.ToString());
                }
            }

            string data = string.Join("&", list);

            return data;
        }

        private class ComparerString : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                // Used only to give the sort above its culture-independent ordering.
                return string.CompareOrdinal(x, y);
            }
        }

        ///sha256加密
        private static string Sha256(string data)
        {
            byte[] paramData = Encoding.UTF8.GetBytes(data);
            // SHA-256 yields 32 bytes, so the "X2" loop below produces exactly 64 uppercase
            // characters.
            byte[] hashedBytes = SHA256.Create().ComputeHash(paramData);
            StringBuilder builder = new StringBuilder();
            foreach (var item in hashedBytes)
            {
                builder.Append(item.ToString("X2"));
            }
            return builder.ToString();
        }
        /**
        * 使用 Hmacsha256加密，输出大写十六进制字符串
        * @param message
        * @param secret
        * @return
        */
        private static string Encrypt2(string message, string secret) //已验证
        {
            // With a null secret the HMAC key is zero bytes long.
            secret = secret ?? "";
            UTF8Encoding encoder = new UTF8Encoding();
            byte[] keyByte = encoder.GetBytes(secret);
            byte[] messageBytes = encoder.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                return ByteToHexStr(hashmessage);
            }
        }

        /// <summary>
        /// A null array gives an empty string instead of throwing.
        /// </summary>
        private static string ByteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }

        /**
   * 使用Hmacsha256加密，输出小写十六进制字符串
   * @param message
   * @param secret
   * @return
   */
        public static string Encrypt(string message, string secret) //已验证
        {
            // Same steps as Encrypt2, but the "x2" format makes the hex lowercase.
            secret = secret ?? "";
            UTF8Encoding encoder = new UTF8Encoding();
            byte[] keyByte = encoder.GetBytes(secret);
            byte[] messageBytes = encoder.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                var builder = new StringBuilder();
                for (var i = 0; i < hashmessage.Length; i++)
                {
                    builder.Append(hashmessage[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }

    }
}
