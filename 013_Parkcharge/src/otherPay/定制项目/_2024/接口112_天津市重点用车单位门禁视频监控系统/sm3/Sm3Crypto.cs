/*
 * Hashes a string with the SM3 digest and returns the 32-byte result as 64 lowercase hex
 * characters. The bytes come from Encoding.Default, so the hash of non-ASCII text depends on what
 * that encoding is at run time.
 */
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Utilities.Encoders;
using System.Text;


namespace Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统.sm3
{
    class Sm3Crypto
    {
        public static string ToSM3HexStr(string data)
        {
            byte[] dataBytes = Encoding.Default.GetBytes(data);
            SM3Digest sm3 = new SM3Digest();
            sm3.BlockUpdate(dataBytes, 0, dataBytes.Length);
            byte[] digest = new byte[sm3.GetDigestSize()];
            sm3.DoFinal(digest, 0);
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(Hex.Encode(digest));
        }
    }
}
