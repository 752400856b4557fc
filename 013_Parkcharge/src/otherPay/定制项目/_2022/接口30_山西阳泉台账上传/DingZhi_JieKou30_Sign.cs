/*
 * Static helpers for signing and AES encryption, with no shared state. CreateSign joins a
 * dictionary's keys and values into one string and returns its SHA-256 digest as lowercase hex.
 * AesEncrypt and AesDecrypt use AES in ECB mode with PKCS7 padding and no IV. Encryption returns
 * lowercase hex, while decryption takes hex, goes from hex to bytes to Base64 and back to bytes,
 * then decrypts to UTF-8 text. Encrypt returns an HMAC-SHA256 digest as lowercase hex.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传
{
    class DingZhi_JieKou30_Sign
    {
        /// <summary>     
        /// 签名
        /// </summary> 
        public static string CreateSign(Dictionary<string, object> map)
        {
            // Keys and values are joined with no separators, in the dictionary's enumeration
            // order, so {a:1, b:"x"} becomes "a1bx".
            string _string = JoinToStrForm(map);
            Console.WriteLine(_string);
            _string = Sha256Hex(_string, Encoding.UTF8);
            return _string;
        }
        public static byte[] ToBytesFromHexString(string hexString)
        {
            string hexstr = "";

            // Length / 2 rounds down, so an odd trailing character is dropped: "abc" yields only
            // the pair "ab".
            for (int i = 0; i < hexString.Length / 2; i++)
            {
                if (!string.IsNullOrEmpty(hexstr))
                {
                    hexstr += " ";
                }
                hexstr += hexString.Substring(i * 2, 2);
            }

            // The pairs are joined with spaces and split again, then each is parsed as base 16. A
            // non-hex pair makes Convert.ToByte throw.
            string[] hexStrings = hexstr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] buf = new byte[hexStrings.Length];
            for (int i = 0; i < hexStrings.Length; i++)
            {
                buf[i] = Convert.ToByte(hexStrings[i], 16);
            }
            return buf;
        }

        public static string ToStringFromHexString(string hexString, Encoding encode)
        {
            if (string.IsNullOrEmpty(hexString))
            {
                return "";
            }

            byte[] buf = ToBytesFromHexString(hexString);

            // Returns Base64 of the decoded bytes, not text. AesDecrypt turns it back into bytes
            // with Convert.FromBase64String.
            return Convert.ToBase64String(buf);
        }

        /// <summary>
        /// Aes加密 (ECB，无偏移向量)
        /// </summary>
        /// <param name="str">明文（待加密）</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static string AesEncrypt(string str, string key)
        {
            // Null or empty plaintext returns null, but any exception below returns an empty
            // string instead.
            if (string.IsNullOrEmpty(str)) return null;
            try
            {
                var toEncryptArray = Encoding.UTF8.GetBytes(str);

                // The key bytes come from Encoding.Default, and AES accepts only 16, 24 or 32 of
                // them. Any other length throws here and is caught, giving "".
                var rm = new RijndaelManaged
                {
                    Key = Encoding.Default.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                var cTransform = rm.CreateEncryptor();
                var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                // ByteToHexStr emits uppercase, so the result is lowered here. A 5-byte plaintext
                // pads to one 16-byte block, which gives 32 hex characters.
                str = ByteToHexStr(resultArray).ToLower();

                return str;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return "";
        }

        /// <summary>  
        /// Aes 解密 (ECB，无偏移向量)
        /// </summary>  
        /// <param name="str">密文（待解密）</param>  
        /// <param name="key">密钥</param>  
        /// <returns></returns>  
        public static string AesDecrypt(string str, string key)
        {
            try
            {
                str = ToStringFromHexString(str, Encoding.UTF8);
                // Null or empty hex input becomes "" in ToStringFromHexString, so it returns null
                // here.
                if (string.IsNullOrEmpty(str)) return null;
                var toEncryptArray = Convert.FromBase64String(str);

                var rm = new RijndaelManaged
                {
                    Key = Encoding.Default.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                var cTransform = rm.CreateDecryptor();
                // A wrong key or altered ciphertext usually fails the PKCS7 padding check and
                // throws. The exception is caught and the method returns "".
                var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return "";
        }
        private static string JoinToStrForm(Dictionary<string, object> dataPara)
        {
            StringBuilder preStr = new StringBuilder();
            foreach (var item in dataPara) {
                preStr.Append(item.Key + item.Value.ToString());
            }
            
            return preStr.ToString();
        }

        private static string ByteArrayToHexString(byte[] data, bool toLowerCase = true)
        {

            // BitConverter produces text such as "AB-CD", and removing the dashes leaves "ABCD".
            string _string = BitConverter.ToString(data).Replace("-", string.Empty);
            return toLowerCase ? _string.ToLower() : _string.ToUpper();
        }

        public static string Sha256Hex(string data, Encoding encoding)
        {
            byte[] input = encoding.GetBytes(data);
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] tmpResult = sha256.ComputeHash(input);
                // The 32-byte digest becomes 64 lowercase hex characters.
                return ByteArrayToHexString(tmpResult, true);

            }
        }

        /// <summary>  
        /// 字节数组转16进制字符串  
        /// </summary>  
        /// <param name="bytes"></param>  
        /// <returns></returns>  
        private static string ByteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Each byte becomes two uppercase hex digits, so 0x0A gives "0A".
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }

        /// <summary>
        /// Compute the HMAC-SHA256 of the message as lowercase hex.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="secret">Secret.</param>
        public static string Encrypt(string message, string secret)
        {
            // A null secret is treated as an empty key. A null message still makes GetBytes throw.
            secret = secret ?? "";
            var encoding = new UTF8Encoding();
            byte[] keyByte = encoding.GetBytes(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);

                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < hashmessage.Length; i++)
                {
                    // The 32-byte HMAC is written as 64 lowercase hex characters.
                    stringBuilder.Append(hashmessage[i].ToString("x2"));
                }

                return stringBuilder.ToString();
            }
        }
    }
}
