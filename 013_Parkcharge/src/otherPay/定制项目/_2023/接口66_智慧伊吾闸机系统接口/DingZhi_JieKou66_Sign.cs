/*
 * Builds an HMAC-SHA1 signature from a parameter map and a secret key. CreateSign drives the
 * steps: JoinToStrForm sorts the pairs by ordinal key and joins percent-encoded key=value pairs
 * with '&'. RFC3986Encoder then percent-encodes that whole string a second time. HMACSHA1Text
 * hashes the result with the key and returns lowercase hex. No state is kept between calls.
 */
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Park_charge.otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口
{
    class DingZhi_JieKou66_Sign
    {
        /// <summary>
        /// Because the joined string is encoded a second time, the separators and first-pass
        /// escapes are escaped too: {"b":"x y","a":"1"} joins to a=1&amp;b=x%20y and becomes
        /// a%3D1%26b%3Dx%2520y, which is what gets logged and hashed.
        /// </summary>
        public static string CreateSign(Dictionary<string, object> map, string secretKey)
        {
            string signdata = JoinToStrForm(map);
            signdata = RFC3986Encoder(signdata);
            NetWorkLog.Save("sign："+ signdata);
            signdata = HMACSHA1Text(signdata, secretKey);
            return signdata;
        }

        /// <summary>
        /// Key and text are both taken as UTF-8, and each of the 20 MAC bytes becomes two lowercase
        /// hex digits, so the result is 40 characters.
        /// </summary>
        public static string HMACSHA1Text(string EncryptText, string EncryptKey)
        {
            byte[] hashCode;
            using (HMACSHA1 myEncryptor = new HMACSHA1())
            {
                myEncryptor.Key = Encoding.UTF8.GetBytes(EncryptKey);
                byte[] HashCode = System.Text.Encoding.UTF8.GetBytes(EncryptText);
                hashCode = myEncryptor.ComputeHash(HashCode);
            }
            StringBuilder  hashString = new StringBuilder();

            foreach (byte x in hashCode)
            {
                hashString.AppendFormat("{0:x2}", x);
            }
            return hashString.ToString();
        }

        private static string JoinToStrForm(Dictionary<string, object> dataPara)
        {
            // Ordinal order compares UTF-16 code units, so upper-case keys sort before lower-case
            // ones ("Z" before "a") on any culture.
            var sortedDictionary = dataPara
                .OrderBy(x => x.Key, new ComparerString())
                .ToDictionary(x => x.Key, y => y.Value);
            List<string> formList = new List<string>();
            foreach (KeyValuePair<string, object> kv in sortedDictionary)
            {
                if (kv.Value != null)
                {
                    formList.Add(RFC3986Encoder(kv.Key) + "=" + RFC3986Encoder(kv.Value.ToString()));
                }
                else
                {
                    formList.Add(RFC3986Encoder(kv.Key) + "=");
                }

            }
            var str = string.Join("&", formList);
            return str;
        }

        public static string RFC3986Encoder(string strSrc)
        {
            Encoding code = Encoding.UTF8;
            StringBuilder builder = new StringBuilder();
            // Works on UTF-8 bytes rather than characters, so "é" becomes %C3%A9; any byte of 0x80
            // or above is never unreserved and is always escaped.
            byte[] bytes = code.GetBytes(strSrc);
            foreach (byte num in bytes)
            {
                if (IsReverseChar((char)num))
                {
                    builder.Append('%');
                    builder.Append(ByteToHex(num));
                }
                else
                    builder.Append((char)num);
            }
            return builder.ToString();
        }

        private static string ByteToHex(byte b)
        {
            return b.ToString("X2");
        }

        private static bool IsReverseChar(char c)
        {
            if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9'))
            {
                return false;
            }
            return c != '-' && c != '_' && c != '.' && c != '~';
        }

        private class ComparerString : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                return string.CompareOrdinal(x, y);
            }
        }
    }
}
