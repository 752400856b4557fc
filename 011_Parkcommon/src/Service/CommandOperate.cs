/*
 * Reads and writes single string settings in the [ParkConfig] section of Config.ini beside the
 * program, through one IniFiles instance shared by all callers.
 */
using Park_common.unit;
using System;
using System.IO;

namespace Park_common.Service
{
    /// <summary>
    /// 本机变量：按key保存一个值，存放在程序目录Config.ini的[ParkConfig]节，程序重启后仍可读回；
    /// 后台设置窗口写入同名键（如ParkNetPay_JaldeVia_OssOpen）的值也从这里读到
    /// </summary>
    public class CommandOperate
    {
        /// <summary>
        /// Created once, when the class is first used, from the application base directory rather
        /// than the working directory.
        /// </summary>
        private static readonly IniFiles ini = new IniFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini"));

        public static string readTemp(string key)
        {
            return ini.IniReadValue("ParkConfig", key);
        }

        public static void saveTemp(string key, string value)
        {
            ini.IniWriteValue("ParkConfig", key, value);
        }
    }
}
