/*
 * Turns text into the Base64 AES ciphertext used as the "data" field of outgoing messages, and
 * offers the matching decryption. CreateSign passes TZHYunInfo.secretKey to the public AesEncrypt.
 * AesDecrypt reverses it with the same key, ECB mode and PKCS7 padding, so text is read back only
 * with the key it was encrypted with.
 */
using System;
using System.Management.Instrumentation;
using System.Security.Cryptography;
using System.Text;

namespace Park_charge.otherPay.tzhyun
{
    class Sign_TZH
    {
        /// <summary>
        /// 签名
        /// </summary>
        public static string CreateSign(string data)
        {
            // The "signature" is the Base64 ciphertext itself, not a hash. The key is read from
            // TZHYunInfo.secretKey on each call, so a changed key applies from the next message.
            return AesEncrypt(data, Park_common.entity.otherPay.tingzhihui.TZHYunInfo.secretKey);
        }

        #region AES加密

        /// <summary> 
        /// AES加密 
        /// </summary> 
        /// <param name="str">明文（待加密）</param> 
        /// <param name="key">密钥</param> 
        /// <returns></returns> 
        public static string AesEncrypt(string str, string key)
        {
            // Null or empty input returns null rather than an encrypted empty block.
            if (string.IsNullOrEmpty(str)) return null;
            Byte[] toEncryptArray = Encoding.UTF8.GetBytes(str);

            // The key is the raw UTF-8 bytes of the string, so it must come to 16, 24 or 32 bytes
            // or setting Key throws. ECB takes no IV. PKCS7 pads to the 16-byte block: a 20-byte
            // input becomes 32 bytes, and a 16-byte input also becomes 32 because a whole padding
            // block is added.
            RijndaelManaged rm = new RijndaelManaged
            {
                Key = Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = rm.CreateEncryptor();
            Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            // For example, 32 cipher bytes give a 44-character Base64 string.
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);

        }

        /// <summary> 
        /// AES解密 
        /// </summary> 
        /// <param name="str">密文（待解密）</param> 
        /// <param name="key">密钥</param> 
        /// <returns></returns> 
        public static string AesDecrypt(string str, string key)
        {
            if (string.IsNullOrEmpty(str)) return null;
            // Invalid Base64 throws FormatException, and a wrong key or broken padding makes
            // TransformFinalBlock throw; nothing here catches either.
            Byte[] toEncryptArray = Convert.FromBase64String(str);

            RijndaelManaged rm = new RijndaelManaged
            {
                Key = Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = rm.CreateDecryptor();
            Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Takes the key first, then the text and an IV. Unlike the public overload, it catches any
        /// exception, such as a key or IV of unsupported length, writes its message to the console
        /// and returns an empty string.
        /// </summary>
        private static string AesEncrypt(string Key, string str, string IV)
        {
            try
            {
                Byte[] keyArray = System.Text.Encoding.UTF8.GetBytes(Key);
                Byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(str);

                RijndaelManaged rm = new RijndaelManaged();
                rm.Key = keyArray;
                rm.Mode = System.Security.Cryptography.CipherMode.ECB;
                rm.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                rm.IV = System.Text.Encoding.UTF8.GetBytes(IV);
                System.Security.Cryptography.ICryptoTransform cTransform = rm.CreateEncryptor();
                Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return "";
        }

        #endregion
    }
}
