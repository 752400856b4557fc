/*
 * Builds strings of random decimal digits from one shared Random, locked because Random is not
 * thread-safe; leading zeros are kept and a length of 0 gives "".
 */
using System;
using System.Text;

namespace Park_common.unit
{
    public class RandomUtil
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// length位随机数字
        /// </summary>
        public static string GenerateRandomNumber(int length)
        {
            StringBuilder sb = new StringBuilder(length);
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(random.Next(10));
                }
            }
            return sb.ToString();
        }
    }
}
