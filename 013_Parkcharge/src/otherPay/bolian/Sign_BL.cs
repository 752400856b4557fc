/*
 * Encrypts a UTF-8 string with an RSA public key given as Base64 and returns the Base64
 * ciphertext, or an empty string if any step throws. The plaintext is encrypted in chunks, and
 * their ciphertexts are concatenated.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Park_charge.otherPay.bolian
{
    class Sign_BL
    {
        /// <summary>
        /// PKCS#1 v1.5 padding takes 11 bytes, so 117-byte chunks fit only a modulus of at least
        /// 128 bytes; a smaller key makes Encrypt throw.
        /// </summary>
        private const int MAX_ENCRYPT_BLOCK = 117;
        public static string GetEncryptedMsg(string content,string publickey)//加签数据字节长度限制：117
        {
            byte[] textEncoded;
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())//实例化加密类RSACryptoServiceProvider
                {
                byte[] sPublicKeyPEM = Convert.FromBase64String(publickey);//将java 生成的base64 公钥转换字节组
                // A key that is not RSA leaves key null, so the next line throws and an empty
                // string is returned.
                var key = PublicKeyFactory.CreateKey(sPublicKeyPEM) as RsaKeyParameters;//使用BC 包解决 关于ans1 解码的问题
                RSAParameters rKey = new RSAParameters
                {
                    Modulus = key.Modulus.ToByteArrayUnsigned(),
                    Exponent = key.Exponent.ToByteArrayUnsigned()
                };
                rsa.ImportParameters(rKey);//将公钥赋给 rsa
                byte[] data = System.Text.Encoding.UTF8.GetBytes(content);//把需要加密的信息转换成 UTF8 字节组
                using (MemoryStream SourceStream = new MemoryStream(data))
                {
                    using (MemoryStream EncryptStream = new MemoryStream())
                    {
                        int inputLen = data.Length;
                        int offSet = 0;
                        int i = 0;
                        // Example: 300 bytes become chunks of 117, 117 and 66, giving three
                        // modulus-sized ciphertext blocks. Empty content skips the loop and yields
                        // an empty string.
                        while (inputLen - offSet > 0)
                        {
                            if (inputLen - offSet > MAX_ENCRYPT_BLOCK)
                            {
                                byte[] cache = new byte[MAX_ENCRYPT_BLOCK];
                                SourceStream.Read(cache, 0, MAX_ENCRYPT_BLOCK);
                                // false selects PKCS#1 v1.5 padding, which is randomized, so equal
                                // inputs encrypt differently.
                                byte[] cipherText = rsa.Encrypt(cache, false);
                                EncryptStream.Write(cipherText, 0, cipherText.Length);
                            }
                            else
                            {
                                byte[] cache = new byte[inputLen - offSet];
                                SourceStream.Read(cache, 0, inputLen - offSet);
                                byte[] cipherText = rsa.Encrypt(cache, false);
                                EncryptStream.Write(cipherText, 0, cipherText.Length);
                            }
                            i++;
                            // offSet counts the bytes consumed so far.
                            offSet = i * MAX_ENCRYPT_BLOCK;
                        }
                        EncryptStream.Position = 0;
                        textEncoded = EncryptStream.ToArray();//得到加密后的字节组
                    }
                }
                string resul = Convert.ToBase64String(textEncoded, 0, textEncoded.Length);//把字节组转换成 BASE64 并返回
                return resul;
                }
            }
            catch (Exception)
            {
                // Bad Base64, an unsuitable key or an encryption error all give the same result as
                // empty content.
                return "";
            }
           
        }
    }
}
