/*
 * Wraps RSA encryption, decryption, key conversion and SHA-1 RSA signing, using BouncyCastle to
 * parse base64 DER keys and RSACryptoServiceProvider to do the cryptography. Public keys come in
 * as base64 SubjectPublicKeyInfo and are turned into .NET RSAKeyValue XML before use. Private keys
 * come in three forms: base64 PKCS#8 (converted by ToXmlPrivateKey or read by BouncyCastle in the
 * two-argument Sign), base64 PKCS#1 RSAPrivateKey (parsed by hand in DecodeRSAPrivateKey), or XML
 * (RsaDecrypt). Encryption cuts the input into blocks that fit PKCS#1 v1.5 padding and joins the
 * ciphertext blocks before base64, so decryption must split the input again into modulus-sized
 * blocks in the same order. No field holds state besides the block-size constant, and providers
 * are created per call.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.X509;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Utilities.Encoders;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Utilities;

namespace Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统
{
    public class DingZhi_JieKou112_RsaEncryptUtil
    {
        /// <summary>
        /// 117 is 128 - 11: a 1024-bit (128-byte) modulus minus the 11 bytes that PKCS#1 v1.5
        /// padding needs; RSAEncode hands at most this many bytes to one Encrypt call.
        /// </summary>
        private const int MAX_ENCRYPT_BLOCK = 117;//加密块长度

        #region 生成.NET密钥
        /// <summary>
        /// Parses a base64 DER SubjectPublicKeyInfo through BouncyCastle and writes its modulus and
        /// exponent as the RSAKeyValue XML that FromXmlString reads. ToByteArrayUnsigned drops the
        /// sign byte a BigInteger can add, because the XML holds unsigned big-endian values.
        /// Invalid base64 or a non-RSA key throws here, and RSAEncode turns that into an empty
        /// result.
        /// </summary>
        private static string RSAPublicKeyJava2DotNet(string publicKey)
        {
            object xmlpublickey;
            RsaKeyParameters publicKeyParam = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
            xmlpublickey = string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>",
            Convert.ToBase64String(publicKeyParam.Modulus.ToByteArrayUnsigned()),
            Convert.ToBase64String(publicKeyParam.Exponent.ToByteArrayUnsigned()));
            return xmlpublickey.ToString();
        }
        #endregion

        #region 加密数据
        /// <summary>
        /// 加密数据
        /// </summary>
        /// <param name="content"></param>
        /// <param name="publickey">公钥</param>
        /// <returns></returns>
        public static string RSAEncode(string content, string publickey)
        {
            // Encrypts the UTF-8 bytes of content in fixed 117-byte blocks with PKCS#1 v1.5
            // padding and returns the base64 of the joined ciphertext. Any exception from key
            // parsing or encryption yields an empty string instead of being thrown.
            string m_strEncrypt = "";
            try
            {
                using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider())
                {
                provider.FromXmlString(RSAPublicKeyJava2DotNet(publickey));

                byte[] bytes = Encoding.UTF8.GetBytes(content);
                byte[] rmeByte;

                using (MemoryStream SourceStream = new MemoryStream(bytes))
                {
                    //使用内存流实例化输出流
                    using (MemoryStream EnStream = new MemoryStream())
                    {
                        int iPos = 0, encryptLen = bytes.Length;
                        int iRestLen = 0, blockSize = 0;
                        int iTimes = 0; //记录加密次数
                        while (true)
                        {
                            iRestLen = encryptLen - iPos;
                            // Empty content never enters the loop, so the result is the base64 of
                            // zero bytes, an empty string.
                            if (iRestLen <= 0)
                            {
                                break;
                            }
                            if (iRestLen > MAX_ENCRYPT_BLOCK)
                            {
                                blockSize = MAX_ENCRYPT_BLOCK;
                                byte[] buffer = new byte[MAX_ENCRYPT_BLOCK];
                                SourceStream.Read(buffer, 0, MAX_ENCRYPT_BLOCK);
                                // fOAEP false selects PKCS#1 v1.5 padding, so each block becomes
                                // one modulus-length ciphertext, 128 bytes for a 1024-bit key.
                                byte[] temp = provider.Encrypt(buffer, false);
                                EnStream.Write(temp, 0, temp.Length);
                            }
                            else
                            {
                                blockSize = iRestLen;
                                byte[] buffer = new byte[iRestLen];
                                SourceStream.Read(buffer, 0, iRestLen);
                                byte[] temp = provider.Encrypt(buffer, false);
                                EnStream.Write(temp, 0, temp.Length);
                            }

                            // The offset comes from the block counter. For 300 bytes, blocks of
                            // 117, 117 and 66 are encrypted while iPos goes 117, 234, 351; the
                            // remaining count of -51 then ends the loop.
                            iPos = (++iTimes) * MAX_ENCRYPT_BLOCK;        //使用计数器计算偏移位置
                        }

                        EnStream.Position = 0;
                        rmeByte = EnStream.ToArray();
                    }
                }

                m_strEncrypt = Convert.ToBase64String(rmeByte, 0, rmeByte.Length);
                }
            }
            catch (Exception)
            {
                m_strEncrypt = "";
            }

            return m_strEncrypt;
        }
        #endregion

        #region 获取.net私钥
        /// <summary>
        /// 获取.net私钥
        /// </summary>
        /// <param name="privateKey">让合作商提供私钥 使用合作商提供的私钥的特定格式PKCS8加密，并将该格式</param>
        /// <returns></returns>
        public static string ToXmlPrivateKey(string privateKey)
        {
            // Reads a base64 PKCS#8 private key with BouncyCastle and maps its CRT parts onto
            // RSAParameters. PublicExponent goes to Exponent and the private Exponent goes to D,
            // because the two libraries name them differently. If the key is not an RSA CRT key,
            // the as-cast gives null and the first property read throws NullReferenceException.
            RsaPrivateCrtKeyParameters privatekeyParam = PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey)) as RsaPrivateCrtKeyParameters;
            using (var rsaProvider = new RSACryptoServiceProvider())
            {
                var rp = new RSAParameters()
                {
                    Modulus = privatekeyParam.Modulus.ToByteArrayUnsigned(),
                    Exponent = privatekeyParam.PublicExponent.ToByteArrayUnsigned(),
                    D = privatekeyParam.Exponent.ToByteArrayUnsigned(),
                    DP = privatekeyParam.DP.ToByteArrayUnsigned(),
                    DQ = privatekeyParam.DQ.ToByteArrayUnsigned(),
                    P = privatekeyParam.P.ToByteArrayUnsigned(),
                    Q = privatekeyParam.Q.ToByteArrayUnsigned(),
                    InverseQ = privatekeyParam.QInv.ToByteArrayUnsigned()
                };
                rsaProvider.ImportParameters(rp);
                // true exports the private parts too, so this XML can be passed to RsaDecrypt.
                return rsaProvider.ToXmlString(true);

            }
        }
        #endregion

        #region 获取.net公钥
        /// <summary>
        /// 获取.net公钥
        /// </summary>
        /// <param name="pubilcKey">让合作商提供公钥 使用合作商提供的私钥的特定格式PKCS8加密，并将该格式</param>
        /// <returns></returns>
        public static string ToXmlPublicKey(string pubilcKey)
        {
            // Same conversion as RSAPublicKeyJava2DotNet, but done through ImportParameters and
            // ToXmlString. A non-RSA key makes the as-cast null, and the property read then
            // throws.
            RsaKeyParameters publicKeyParam = PublicKeyFactory.CreateKey(Convert.FromBase64String(pubilcKey)) as RsaKeyParameters;
            using (var rsaProvider = new RSACryptoServiceProvider())
            {
                var rsaParameters = new RSAParameters()
                {
                    Modulus = publicKeyParam.Modulus.ToByteArrayUnsigned(),
                    Exponent = publicKeyParam.Exponent.ToByteArrayUnsigned()
                };
                rsaProvider.ImportParameters(rsaParameters);
                // false exports only the modulus and exponent.
                return rsaProvider.ToXmlString(false);
            }
        }
        #endregion

        #region 加密
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="rawInput">待加密数据</param>
        /// <param name="publicKey">公钥</param>
        /// <returns></returns>
        public static string Encrypt(string rawInput, string publicKey)
        {
            // Delegates to RsaEncrypt, so publicKey must be base64 SubjectPublicKeyInfo, not XML.
            return RsaEncrypt(rawInput, publicKey);
        }
        #endregion

        #region 解密
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encryptedInput">加密数据</param>
        /// <param name="privateKey">私钥</param>
        /// <returns></returns>
        public static string Decrypt(string encryptedInput, string privateKey)
        {
            // Delegates to RsaDecrypt, which takes the private key as RSAKeyValue XML, such as the
            // output of ToXmlPrivateKey or RSAKey.
            return RsaDecrypt(encryptedInput, privateKey);
        }
        #endregion
        #region 生成RSA公钥和私钥
        /// <summary>
        /// 生成RSA公钥和私钥
        /// </summary>
        /// <param name="xmlKeys">私钥</param>
        /// <param name="xmlPublicKey">公钥</param>
        public static void RSAKey(out string xmlKeys, out string xmlPublicKey)
        {
            // A new provider generates a random key pair. xmlKeys can go straight to RsaDecrypt;
            // xmlPublicKey is XML, not the base64 form that RsaEncrypt expects.
            using (var rsa = new RSACryptoServiceProvider())
            {
                xmlKeys = rsa.ToXmlString(true);
                xmlPublicKey = rsa.ToXmlString(false);
            }
        }
        #endregion

        /// <summary>
        ///     RSA加密
        /// </summary>
        /// <param name="rawInput"></param>
        /// <returns></returns>
        public static string RsaEncrypt(string rawInput, string publicKey)
        {
            // Null or empty input returns empty without the key being read. Only a blank key is
            // rejected here; other bad keys throw from ToXmlPublicKey.
            if(string.IsNullOrEmpty(rawInput))
            {
                return string.Empty;
            }

            if (string.IsNullOrWhiteSpace(publicKey))
            {
                throw new ArgumentException("Invalid Public Key");
            }

            using (var rsaProvider = new RSACryptoServiceProvider())
            {
                var inputBytes = Encoding.UTF8.GetBytes(rawInput);//有含义的字符串转化为字节流
                rsaProvider.FromXmlString(ToXmlPublicKey(publicKey));//载入公钥
                // The block size follows the loaded key: a 1024-bit key gives 128 - 11 = 117, and
                // a 2048-bit key gives 256 - 11 = 245.
                var bufferSize = (rsaProvider.KeySize / 8) - 11;//单块最大长度
                var buffer = new byte[bufferSize];
                using (MemoryStream inputStream = new MemoryStream(inputBytes), outputStream = new MemoryStream())
                {
                    while (true)
                    {
                        var readSize = inputStream.Read(buffer, 0, bufferSize);
                        if (readSize <= 0)//读完则退出循环
                        {
                            break;
                        }

                        // The last read may fill only part of buffer, so only readSize bytes are
                        // copied; encrypting the whole buffer would also take in the tail of the
                        // previous block.
                        var temp = new byte[readSize];
                        Array.Copy(buffer, 0, temp, 0, readSize);
                        var encryptedBytes = rsaProvider.Encrypt(temp, false);//分块加密
                        outputStream.Write(encryptedBytes, 0, encryptedBytes.Length);
                    }
                    // With a 1024-bit key, 300 input bytes make three blocks (117, 117, 66),
                    // giving 3 × 128 = 384 ciphertext bytes, or 512 base64 characters.
                    return Convert.ToBase64String(outputStream.ToArray());       //转化为字节流方便传输
                }
            }
        }


        /// <summary>
        ///     RSA解密
        /// </summary>
        /// <param name="encryptedInput"></param>
        /// <returns></returns>
        public static string RsaDecrypt(string encryptedInput, string privateKey)
        {
            if (string.IsNullOrEmpty(encryptedInput))
            {
                return string.Empty;
            }

            if (string.IsNullOrWhiteSpace(privateKey))
            {
                throw new ArgumentException("Invalid Private Key");
            }
            using (var rsaProvider = new RSACryptoServiceProvider())
            {
                // Input that is not valid base64 throws FormatException, and nothing is caught in
                // this method.
                var inputBytes = Convert.FromBase64String(encryptedInput);
                // Unlike RsaEncrypt, the key is taken as XML directly, not as base64 DER.
                rsaProvider.FromXmlString(privateKey);//载入私钥
                // Each ciphertext block is exactly one modulus long, so reading KeySize/8 bytes at
                // a time splits RsaEncrypt's output back into its blocks; 384 bytes under a
                // 1024-bit key give three 128-byte reads.
                var bufferSize = rsaProvider.KeySize / 8;
                var buffer = new byte[bufferSize];
                using (MemoryStream inputStream = new MemoryStream(inputBytes), outputStream = new MemoryStream())
                {
                    while (true)
                    {
                        var readSize = inputStream.Read(buffer, 0, bufferSize);
                        if (readSize <= 0)
                        {
                            break;
                        }

                        var temp = new byte[readSize];
                        Array.Copy(buffer, 0, temp, 0, readSize);
                        var rawBytes = rsaProvider.Decrypt(temp, false);
                        outputStream.Write(rawBytes, 0, rawBytes.Length);
                    }
                    // The plaintext blocks are joined before UTF-8 decoding, so a multi-byte
                    // character split across two blocks is restored intact.
                    return Encoding.UTF8.GetString(outputStream.ToArray());
                }
            }
        }

        /// <summary>
        /// 接口方用获得私钥生成参数签名
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string Sign(string data, string key)
        {
            // Signs the UTF-8 bytes with SHA-1 and PKCS#1 v1.5 RSA through BouncyCastle, using a
            // base64 PKCS#8 key, and returns the signature as base64.
            AsymmetricKeyParameter privateKeyParameter = GetPrivateKeyParameter(key);

            byte[] dataBytes = Encoding.UTF8.GetBytes(data);

            ISigner signer = SignerUtilities.GetSigner("SHA1WithRSA");

            // true puts the signer in signing mode; Init must run before BlockUpdate and
            // GenerateSignature.
            signer.Init(true, privateKeyParameter);

            signer.BlockUpdate(dataBytes, 0, dataBytes.Length);

            byte[] signBytes = signer.GenerateSignature();

            return Convert.ToBase64String(signBytes);

        }

        private static AsymmetricKeyParameter GetPrivateKeyParameter(string s)
        {
            // Line breaks and spaces are removed so that a base64 body wrapped over several lines
            // still decodes. PEM header and footer lines are not removed, and their dashes would
            // make FromBase64String throw.
            s = s.Replace("\r", "").Replace("\n", "").Replace(" ", "");
            byte[] data = Convert.FromBase64String(s);
            AsymmetricKeyParameter asymmetricKeyParameter = PrivateKeyFactory.CreateKey(data);
            return asymmetricKeyParameter;
        }

        /// <summary>    
        /// RSA签名
        /// </summary>
        /// <param name="content">待签名字符串</param>
        /// <param name="privateKey">私钥, pem private key</param>
        /// <returns></returns>
        public static string Sign(string content, string input_charset, string privateKey)
        {
            // GetEncoding throws for an unknown charset name. For text with non-ASCII characters,
            // two different charsets give different bytes and so different signatures.
            var Data = Encoding.GetEncoding(input_charset).GetBytes(content);
            using (var rsa = DecodePemPrivateKey(privateKey))
            using (var sha1 = SHA1.Create())
            {
                // DecodeRSAPrivateKey reports every parse failure as null, which is turned into a
                // CryptographicException here.
                if (rsa == null)
                    throw new CryptographicException("Invalid Private Key");
                // Passing a SHA1 instance makes SignData hash the data and produce a PKCS#1 v1.5
                // signature, the same scheme as the two-argument Sign.
                byte[] signData = rsa.SignData(Data, sha1);
                return Convert.ToBase64String(signData);
            }
            
        }

        private static RSACryptoServiceProvider DecodePemPrivateKey(string pemstr)
        {
            // Expects the base64 body of a DER PKCS#1 RSAPrivateKey. Text that is not base64
            // throws FormatException here, not inside the parser that returns null.
            RSACryptoServiceProvider rsa = DecodeRSAPrivateKey(Convert.FromBase64String(pemstr));
            return rsa;
        }

        /// <summary>
        /// Walks the DER bytes by hand: the SEQUENCE header, the version INTEGER 0, then eight
        /// INTEGERs in their encoded order (modulus, public exponent, private exponent, p, q, dp,
        /// dq, qInv). An unexpected header returns null, and so does any exception while reading or
        /// importing.
        /// </summary>
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;

            // ---------  Set up stream to decode the asn.1 encoded RSA private key  ------
            MemoryStream mem = new MemoryStream(privkey);
            BinaryReader binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
            byte bt = 0;
            ushort twobytes = 0;
            int elems = 0;
            try
            {
                twobytes = binr.ReadUInt16();
                // 0x30 is the SEQUENCE tag, and 0x81 or 0x82 mark a long-form length of one or two
                // bytes. Those length bytes are skipped because the parser only moves forward; a
                // short-form length returns null.
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();	//advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();    //advance 2 bytes
                else
                    return null;

                twobytes = binr.ReadUInt16();
                // 0x0102 is the bytes 02 01, an INTEGER of length 1, whose single value byte must
                // be 00.
                if (twobytes != 0x0102) //version number
                    return null;
                bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;


                //------  all private key components are Integer sequences ----
                elems = GetIntegerSize(binr);
                // Each length from GetIntegerSize already leaves out leading zero bytes, so these
                // arrays are unsigned big-endian, the form RSAParameters takes.
                MODULUS = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                E = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                D = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                P = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                Q = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                DP = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                DQ = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                IQ = binr.ReadBytes(elems);


                // ------- create RSACryptoServiceProvider instance and initialize with private key -----
                CspParameters CspParameters = new CspParameters();
                // Keeps the CSP key container in the machine key store rather than in the current
                // user's profile.
                CspParameters.Flags = CspProviderFlags.UseMachineKeyStore;
                int bitLength = 1024;
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(bitLength, CspParameters);
                RSAParameters RSAparams = new RSAParameters();

                RSAparams.Modulus = MODULUS;
                RSAparams.Exponent = E;
                RSAparams.D = D;
                RSAparams.P = P;
                RSAparams.Q = Q;
                RSAparams.DP = DP;
                RSAparams.DQ = DQ;
                RSAparams.InverseQ = IQ;
                RSA.ImportParameters(RSAparams);
                return RSA;
            }
            catch
            {
                // Truncated input makes BinaryReader throw EndOfStreamException, and bad key
                // values make ImportParameters throw; both end as null.
                return null;
            }
            finally
            {
                // Disposing the reader also closes the MemoryStream it wraps.
                binr.Dispose();
            }
        }

        /// <summary>
        /// Reads one INTEGER header and returns its content length, leaving the stream at the first
        /// nonzero content byte. A tag other than 0x02 returns 0 after consuming only the tag.
        /// </summary>
        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            if (bt != 0x02)        //expect integer
                return 0;
            bt = binr.ReadByte();

            if (bt == 0x81)
                count = binr.ReadByte(); // data size in next byte
            else
            if (bt == 0x82)
            {
                highbyte = binr.ReadByte(); // data size in next 2 bytes
                lowbyte = binr.ReadByte();
                // The two length bytes arrive big-endian and are stored low byte first for
                // BitConverter on a little-endian machine: 82 01 01 gives 0x0101 = 257.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;        // we already have the data size
            }

            // Leading 0x00 bytes are sign padding, and each one lowers the count: 02 81 81 00
            // followed by 128 bytes gives 129, then 128.
            while (binr.ReadByte() == 0x00)
            {   //remove high order zeros in data
                count -= 1;
            }
            binr.BaseStream.Seek(-1, SeekOrigin.Current); //last ReadByte wasn't a removed zero, so back up a byte
            return count;
        }
    }
}
