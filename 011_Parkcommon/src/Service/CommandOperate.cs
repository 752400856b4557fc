using Park_common.unit;
using System;
using System.IO;

namespace Park_common.Service
{
    /// <summary>
    /// 本机临时变量：按key保存一个值，存放在程序目录的Temp.ini里，程序重启后仍可读回
    /// </summary>
    public class CommandOperate
    {
        private static readonly IniFiles temp = new IniFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp.ini"));

        public static string readTemp(string key)
        {
            return temp.IniReadValue("Temp", key);
        }

        public static void saveTemp(string key, string value)
        {
            temp.IniWriteValue("Temp", key, value);
        }
    }
}
