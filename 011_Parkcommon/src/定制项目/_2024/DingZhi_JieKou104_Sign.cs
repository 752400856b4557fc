/*
 * Signs request parameters with an upper-case MD5 over their sorted name=value pairs, and encrypts
 * or decrypts payloads with AES in ECB mode, with the ciphertext as Base64. Both ledger clients
 * call these static methods in the same order: they sign the parameters, encrypt the JSON or each
 * field, then decrypt the replies with the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 台账平台（接口104）的签名与加密：签名为参数按名称排序后 名称=值 以&amp;连接的MD5（大写），
    /// 数据加密为AES/ECB/PKCS5Padding，密文Base64
    /// </summary>
    public class DingZhi_JieKou104_Sign
    {
        public static string CreateSign(Dictionary<string, object> param)
        {
            // The sign entry itself, null values and empty values are left out. Names sort
            // ordinally, so {appid:A, enterpriseCode:E} gives "appid=A&enterpriseCode=E".
            string query = string.Join("&", param.Where(p => p.Key != "sign" && p.Value != null && p.Value.ToString() != "")
                .OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(query)).Select(b => b.ToString("X2")));
            }
        }

        public static string AesEncrypt(string data, string key)
        {
            using (ICryptoTransform encryptor = Aes(key).CreateEncryptor())
            {
                byte[] bytes = Encoding.UTF8.GetBytes(data ?? "");
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        /// <summary>
        /// 不是本密钥的密文（如平台返回的错误文字）原样返回
        /// </summary>
        public static string AesDecrypt(string data, string key)
        {
            try
            {
                using (ICryptoTransform decryptor = Aes(key).CreateDecryptor())
                {
                    // Text that is not Base64, or does not decrypt and unpad with this key, throws
                    // here and is returned unchanged by the catch. An exception from a bad key
                    // length ends up there too.
                    byte[] bytes = Convert.FromBase64String(data);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
            catch (Exception)
            {
                return data;
            }
        }

        private static SymmetricAlgorithm Aes(string key)
        {
            SymmetricAlgorithm aes = System.Security.Cryptography.Aes.Create();
            aes.Mode = CipherMode.ECB;
            // PKCS7 with AES's 16-byte blocks produces the same padding as PKCS5Padding; ECB uses
            // no IV.
            aes.Padding = PaddingMode.PKCS7;
            // The key's UTF-8 bytes must be 16, 24 or 32 long, otherwise setting Key throws;
            // AesEncrypt lets that exception reach its caller.
            aes.Key = Encoding.UTF8.GetBytes(key ?? "");
            return aes;
        }
    }
}
