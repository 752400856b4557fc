/*
 * Loads the ParkMiddleServer section of an INI file into static properties. If a read throws, the
 * properties set before the failure keep their values and the rest keep their defaults.
 */
using Park_common.unit;
using Park_middleServer.logs;
using System;

namespace Park_middleWare.config
{
    public class middleConfig
    {
        public static int SysAutoUpload { get; set; }
        public static string middleServerIP { get; set; }
        public static int middleServerPort { get; set; }
        public static void Init(IniFiles ini)
        {
            try
            {
                // An empty or missing SysAutoUpload key is written back as "1", and the value is
                // then re-read and parsed.
                if (string.IsNullOrEmpty(ini.IniReadValue("ParkMiddleServer", "SysAutoUpload")))
                {
                    ini.IniWriteValue("ParkMiddleServer", "SysAutoUpload", "1");
                    SysAutoUpload = 1;
                }
                int SysAutoUploadStr;
                // Text that is not a number parses to 0, not 1.
                int.TryParse(ini.IniReadValue("ParkMiddleServer", "SysAutoUpload"), out SysAutoUploadStr);
                SysAutoUpload = SysAutoUploadStr;


                middleServerIP = ini.IniReadValue("ParkMiddleServer", "middleServerIP");
                if (string.IsNullOrEmpty(middleServerIP))
                {
                    middleServerIP = "127.0.0.1";
                }
                var  port = 0;
                int.TryParse(ini.IniReadValue("ParkMiddleServer", "middleServerPort"), out port);
                // A port of zero, a negative port or unparsable text becomes 9000; for example
                // "abc" parses to 0 and then falls back to 9000.
                if (!(port>0))
                {
                    port = 9000;
                }
                middleServerPort = port;
            }
            catch (Exception ex)
            {

                Log.Error("middleConfig初始化异常：" + ex.Message);
            }
        }
    }
}
