/*
 * Provides AES-ECB encryption and decryption with a base64 key, RSA signing with a base64 PKCS#8
 * private key through BouncyCastle, and RSA decryption through the .NET provider after converting
 * that same key format to .NET's XML key form. The public methods mostly report failure through
 * sentinel values (null, a one-byte array or an empty string) rather than exceptions.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Crypto.Parameters;

namespace Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车
{
    class DingZhi_JieKou55_RSAUtil
    {
        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="Keystring">密钥（base64）</param>
        /// <param name="str">明文（待加密）</param>
        /// <returns></returns>
        public static byte[] AesEncrypt(string Keystring, string str)
        {
            // Null or empty plaintext returns null.
            if (string.IsNullOrEmpty(str)) return null;
            Byte[] toEncryptArray = Encoding.UTF8.GetBytes(str);

            // The decoded key must be 16, 24 or 32 bytes. This initializer is outside the try, so
            // a bad key length or invalid base64 throws to the caller instead of giving the
            // one-byte result.
            RijndaelManaged rm = new RijndaelManaged
            {
                Key = Convert.FromBase64String(Keystring),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = rm.CreateEncryptor();
            Byte[] resultArray;
            try
            {
                // PKCS7 pads up to the next 16-byte multiple, and a full block always gets one
                // more; 5 bytes become 16, and 16 bytes become 32.
                resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return resultArray;
            }
            catch (Exception)
            {
                // A one-byte array marks failure; AesDecrypt treats any input of length one or
                // less as empty and returns "".
                resultArray = new byte[1];
                return resultArray;
            }
        }

        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="Keystring">密钥</param>
        /// <param name="encryptData">待解密的数据</param>
        /// <returns>解密后的字符串</returns>
        public static string AesDecrypt(string Keystring, Byte[] encryptData)
        {
            string decrypt = "";
            try
            {
                if (encryptData == null || !(encryptData.Length > 1))
                {
                    return "";
                }
                using (var rm = new RijndaelManaged
                {
                    Key = Convert.FromBase64String(Keystring),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                })
                using (ICryptoTransform cTransform = rm.CreateDecryptor())
                {
                // A wrong key or altered ciphertext usually fails the padding check and throws;
                // the catch then leaves decrypt as "".
                Byte[] resultArray = cTransform.TransformFinalBlock(encryptData, 0, encryptData.Length);
                decrypt = Encoding.UTF8.GetString(resultArray);
                }
            }
            catch (Exception)
            {

            }
            return decrypt;
        }



        /// <summary>
        /// RSA加签
        /// </summary>
        /// <param name="data">原文 需要加签的秘钥</param>
        /// <param name="key">私钥</param>
        /// <returns></returns>
        public static string RSAEncryptByPrivateKey(string data, string key)
        {
            try
            {
                // The key text has its whitespace removed and is decoded as PKCS#8 before the
                // signer is set up.
                var privateKeyParam = GetPrivateKeyParameter(key);


                var byteData = Encoding.UTF8.GetBytes(data);

                var signer = SignerUtilities.GetSigner("RSA");
                // true sets the signer to sign rather than verify, which requires the private key
                // given here.
                signer.Init(true, privateKeyParam);
                signer.BlockUpdate(byteData, 0, byteData.Length);
                var signbyte = signer.GenerateSignature();
                var signStr = Convert.ToBase64String(signbyte);
                return signStr;
            }
            catch (Exception)
            {
            }
            // Any failure, such as an undecodable key, returns an empty string instead of a
            // signature.
            return "";
        }


        /// <summary>
        /// RSA解密
        /// </summary>
        /// <param name="content">已经加密base64编码的数据</param>
        /// <param name="privatekey">私钥</param>
        /// <returns></returns>
        public static string RSADecryptByPrivateKey(string content, string privatekey)
        {
            try
            {
                using (var cip = new RSACryptoServiceProvider())
                {
                // The key arrives as base64 PKCS#8 and is rebuilt as the XML form that
                // FromXmlString reads.
                cip.FromXmlString(RSAPrivateKeyJava2DotNet(privatekey));

                // false selects PKCS#1 v1.5 padding instead of OAEP.
                var encryptDataBytes = cip.Decrypt(Convert.FromBase64String(content), false);
                // The decrypted bytes are returned as Base64 again, not as text.
                string decryptStr = Convert.ToBase64String(encryptDataBytes);
                return decryptStr;
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// 私钥java转.net
        /// </summary>
        /// <param name="privateKey"></param>
        /// <returns></returns>
        private static string RSAPrivateKeyJava2DotNet(string privateKey)
        {
            var bytes = Convert.FromBase64String(privateKey);
            // PrivateKeyFactory parses PKCS#8 PrivateKeyInfo. The cast needs an RSA key that
            // carries CRT parameters; otherwise it throws, and the catch in RSADecryptByPrivateKey
            // returns "".
            var privateKeyParam = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey));

            // ToByteArrayUnsigned drops the sign byte that a plain big-integer export can add,
            // because the XML form expects unsigned big-endian values; D holds the private
            // exponent.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                    Convert.ToBase64String(privateKeyParam.Modulus.ToByteArrayUnsigned()),
                    Convert.ToBase64String(privateKeyParam.PublicExponent.ToByteArrayUnsigned()),
                    Convert.ToBase64String(privateKeyParam.P.ToByteArrayUnsigned()),
                    Convert.ToBase64String(privateKeyParam.Q.ToByteArrayUnsigned()),
                    Convert.ToBase64String(privateKeyParam.DP.ToByteArrayUnsigned()),
                    Convert.ToBase64String(privateKeyParam.DQ.ToByteArrayUnsigned()),
                    Convert.ToBase64String(privateKeyParam.QInv.ToByteArrayUnsigned()),
                    Convert.ToBase64String(privateKeyParam.Exponent.ToByteArrayUnsigned()));
        }


        /// <summary>
        /// 从非对称密钥中获取非对称密钥实例
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static AsymmetricKeyParameter GetPrivateKeyParameter(string s) 
        { 
            // Removing line breaks and spaces lets a wrapped base64 body decode. PEM header lines
            // are not removed, so only the body may be passed in.
            s = s.Replace("\r", "").Replace("\n", "").Replace(" ", ""); 
            byte[] data = Convert.FromBase64String(s); 
            AsymmetricKeyParameter result = PrivateKeyFactory.CreateKey(data);
            return result; 
        }
    }
}
