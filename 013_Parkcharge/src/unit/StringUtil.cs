/*
 * Encodes a string as GB2312 bytes by first encoding it as UTF-8 and then converting those bytes;
 * characters GB2312 cannot represent are replaced by the encoding's fallback.
 */
using System;
using System.Text;

namespace Park_charge.unit
{
    public class StringUtil
    {
        /// <summary>
        /// 转字符串方法   将string字符类型转换成gb2312编码格式的byte[]
        /// </summary>
        /// <param name="TheString">要转换的字符</param>
        /// <returns></returns>
        public static byte[] StringToBytes(string TheString)
        {
            Encoding asciiEncoding = Encoding.GetEncoding("UTF-8");
            Encoding gb2312Encoding = Encoding.GetEncoding("gb2312");
            Byte[] asciiBytes = asciiEncoding.GetBytes(TheString);
            byte[] gb2312Bytes = Encoding.Convert(asciiEncoding,gb2312Encoding,asciiBytes);

            return gb2312Bytes;
        }
    }
}
