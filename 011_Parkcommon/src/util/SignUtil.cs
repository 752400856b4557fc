using System.Security.Cryptography;
using System.Text;

namespace Park_middleWare.util
{
    /// <summary>
    /// 签名工具
    /// </summary>
    public class SignUtil
    {
        /// <summary>
        /// MD5 of the UTF-8 text as 32 upper-case hex digits (callers lower-case it where the platform wants).
        /// </summary>
        public static string UserMd5(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in bytes)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
