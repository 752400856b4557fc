// Stand-in for the licence dongle library EncryDogUtil (SoftKeyPWD, EncryDog, SoftKey), with the members the booth
// and the back office call only. It always answers that no valid key is present: no dongle is found on any port,
// nothing can be read from one, and every validity check fails. SoftKey.StrEnc, which only encrypts a text with a
// key, does that for real (AES with the key's MD5, hex out).
using System;
using System.Security.Cryptography;
using System.Text;

namespace EncryDogUtil
{
    public class SoftKeyPWD
    {
        /// <summary>Looks for a dongle from port start: none is present, so the answer is an error and no path.</summary>
        public int FindPort(int start, ref string OutKeyPath)
        {
            OutKeyPath = "";
            return -1;
        }
    }

    public class EncryDog
    {
        private const string NoKey = "未检测到加密狗";

        /// <summary>The dongle's number: there is no dongle, so nothing is read.</summary>
        public static string YReadNumber(string keyPath, SoftKeyPWD ytsoftkey) { return ""; }

        public static string CheckVaild2(string number, string keyPath, SoftKeyPWD ytsoftkey) { return NoKey; }

        public static string CheckVaildByDingZhi(string number, string keyPath, SoftKeyPWD ytsoftkey) { return NoKey; }
    }

    public class SoftKey
    {
        public static string StrEnc(string InString, string Key)
        {
            using (var md5 = MD5.Create())
            using (var aes = Aes.Create())
            {
                aes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(Key ?? ""));
                aes.IV = new byte[16];
                byte[] data = Encoding.UTF8.GetBytes(InString ?? "");
                byte[] encrypted = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                return BitConverter.ToString(encrypted).Replace("-", "");
            }
        }
    }
}
