/*
 * Turns a string into Base64 DES ciphertext and back, using a fixed class-level key that also
 * serves as the IV; text is taken as UTF-16 bytes. Each method returns its input untouched for
 * null, for empty input, or on any failure.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Park_common.unit
{
    public class EncryptUtil
    {
        /// <summary>
        /// Converted with Encoding.Unicode, four characters give the 8 bytes DES needs; any other
        /// length makes the cipher setup throw, and both methods then return their input unchanged.
        /// </summary>
        private static string encryptKey = "KEY0";

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Encrypt(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            try
            {
                DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                byte[] bytes = Encoding.Unicode.GetBytes(encryptKey);
                byte[] inputBuffer = Encoding.Unicode.GetBytes(str);
                MemoryStream stream = new MemoryStream();
                CryptoStream stream2 = new CryptoStream(stream, provider.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);

                stream2.Write(inputBuffer, 0, inputBuffer.Length);
                stream2.FlushFinalBlock();


                return Convert.ToBase64String(stream.ToArray());
            }
            catch (Exception)
            {

                return str;
            }
           
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Decrypt(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            try
            {
                DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                byte[] bytes = Encoding.Unicode.GetBytes(encryptKey);
                // Input that is not Base64, such as plain text that was never encrypted, throws
                // here and is returned as is.
                byte[] buffer2 = Convert.FromBase64String(str);
                MemoryStream stream = new MemoryStream();
                CryptoStream stream2 = new CryptoStream(stream, provider.CreateDecryptor(bytes, bytes), CryptoStreamMode.Write);
                stream2.Write(buffer2, 0, buffer2.Length);
                stream2.FlushFinalBlock();
                // Must match the Encoding.Unicode used in Encrypt, or the text comes back garbled.
                return Encoding.Unicode.GetString(stream.ToArray());
            }
            catch (Exception)
            {
                return str;
            }
           
        }
    }
}
