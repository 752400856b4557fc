/*
 * Exposes static settings on ParkConfig, each stored as text under a fixed key through
 * CommandOperate.readTemp and CommandOperate.saveTemp. Every getter calls readTemp on each access
 * and keeps nothing between calls. Integer settings parse the text with Convert.ToInt32 and fall
 * back to 0. String settings return the stored text or an empty string. Each setter turns its
 * value into text by string concatenation and writes it under the same key its getter reads, and a
 * key that reads back null, blank or with an exception yields the default.
 */
using Park_common.Service;
using System;

namespace Park_common.config
{
    /// <summary>
    /// 自动获得相关配置变量，空值给默认值
    /// </summary>
    public partial class ParkConfig
    {
        /// <summary>
        /// Integer setting stored under the lower-case key "softflag". Lookup uses only the key
        /// text, never the property name, so the getter and setter must keep the same string.
        /// </summary>
        public static int softFlag
        {
            get
            {
                // 0 is returned when the key reads back null or blank, when the text is not a
                // whole number, or when the read throws.
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("softflag");
                    // Text that is only whitespace counts as unset, so "   " gives 0 without
                    // reaching Convert.ToInt32.
                    if (data != null && data.Trim().Length > 0)
                    {
                        // Convert.ToInt32 accepts surrounding whitespace and a sign, so " 12 "
                        // becomes 12 and "-3" becomes -3. "1.5" or "abc" throw FormatException and
                        // "3000000000" throws OverflowException. Both are caught below, which
                        // leaves rs at 0.
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                // A stored 0 and an unset or unreadable value both come back as 0, so callers
                // cannot tell them apart.
                return rs;
            }
            set
            {
                // value + "" writes the decimal text of the integer, so 5 is stored as "5", which
                // the getter parses back to 5.
                CommandOperate.saveTemp("softflag", value + "");
            }
        }


        /// <summary>
        /// Uses the same read-with-default-0 and write-as-text pattern as softFlag, keyed by the
        /// exact property name.
        /// </summary>
        public static int ParkNetPay_JaldeVia_OssOpen
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("ParkNetPay_JaldeVia_OssOpen");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("ParkNetPay_JaldeVia_OssOpen", value + "");
            }
        }

        /// <summary>
        /// String setting that never returns null. It gives an empty string when nothing usable is
        /// stored.
        /// </summary>
        public static string ParkNetPay_JaldeVia_Oss_endpoint
        {
            get
            {
                // The empty-string fallback lets callers use string methods on the result without
                // a null check.
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("ParkNetPay_JaldeVia_Oss_endpoint");
                    // Whitespace-only text is treated as unset and gives "". Non-blank text is
                    // returned untrimmed, so " a " stays " a ".
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                // For a string, value + "" turns a null assignment into "". Clearing the setting
                // therefore stores an empty string, which reads back as "".
                CommandOperate.saveTemp("ParkNetPay_JaldeVia_Oss_endpoint", value + "");
            }
        }

        /// <summary>
        /// Uses the same string pattern as the endpoint setting, keyed by its exact property name.
        /// </summary>
        public static string ParkNetPay_JaldeVia_Oss_bucketName
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("ParkNetPay_JaldeVia_Oss_bucketName");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("ParkNetPay_JaldeVia_Oss_bucketName", value + "");
            }
        }

        /// <summary>
        /// Read and written as plain text under its own key. Empty or whitespace-only storage reads
        /// back as "".
        /// </summary>
        public static string ParkNetPay_JaldeVia_Oss_accessKeyId
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("ParkNetPay_JaldeVia_Oss_accessKeyId");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("ParkNetPay_JaldeVia_Oss_accessKeyId", value + "");
            }
        }

        /// <summary>
        /// Uses the same string pattern, so the getter returns exactly what readTemp gave whenever
        /// that text is non-blank.
        /// </summary>
        public static string ParkNetPay_JaldeVia_Oss_accessKeySecret
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("ParkNetPay_JaldeVia_Oss_accessKeySecret");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("ParkNetPay_JaldeVia_Oss_accessKeySecret", value + "");
            }
        }

        /// <summary>
        /// Integer setting under the lower-case key "redflag". Stored text that fails
        /// Convert.ToInt32 reads as 0.
        /// </summary>
        public static int redFlag
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("redflag");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("redflag", value + "");
            }
        }

        /// <summary>
        /// Integer setting under the lower-case key "blueflag", following the same parse-or-0 rule
        /// as redFlag.
        /// </summary>
        public static int blueFlag
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("blueflag");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("blueflag", value + "");
            }
        }
        /// <summary>
        /// The key "getqrcodestate" is all lower case and differs from the property name. Renaming
        /// either one alone breaks the link between reads and writes.
        /// </summary>
        public static int GetQrCodeState
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("getqrcodestate");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("getqrcodestate", value + "");
            }
        }

        /// <summary>
        /// Integer setting keyed by its exact name. The _m and _c groups use separate keys, so each
        /// group keeps its own AutoLogin, User and Pwd values.
        /// </summary>
        public static int AutoLogin_m
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("AutoLogin_m");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("AutoLogin_m", value + "");
            }
        }
        /// <summary>
        /// Grouped with AutoLogin_m and Pwd_m only by its name. Nothing here ties the three values
        /// together or checks one against another.
        /// </summary>
        public static string User_m
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("User_m");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("User_m", value + "");
            }
        }
        /// <summary>
        /// Stored and returned as given, with no change on write except that null becomes "".
        /// </summary>
        public static string Pwd_m
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("Pwd_m");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("Pwd_m", value + "");
            }
        }

        /// <summary>
        /// Integer counterpart of AutoLogin_m, stored under its own key "AutoLogin_c".
        /// </summary>
        public static int AutoLogin_c
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("AutoLogin_c");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("AutoLogin_c", value + "");
            }
        }
        /// <summary>
        /// Uses the same string pattern as User_m, under the separate key "User_c".
        /// </summary>
        public static string User_c
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("User_c");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("User_c", value + "");
            }
        }
        /// <summary>
        /// Uses the same string pattern as Pwd_m, under the separate key "Pwd_c".
        /// </summary>
        public static string Pwd_c
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("Pwd_c");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("Pwd_c", value + "");
            }
        }

        /// <summary>
        /// Every BackUp setting is kept as a string. Any numeric or time meaning must be parsed by
        /// the caller, which also receives "" when nothing is stored.
        /// </summary>
        public static string BackUpDBName
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("BackUpDBName");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("BackUpDBName", value + "");
            }
        }

        /// <summary>
        /// Returned as raw text. No format is checked on read or write, so whatever was saved comes
        /// back unchanged.
        /// </summary>
        public static string BackUpTime
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("BackUpTime");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("BackUpTime", value + "");
            }
        }

        /// <summary>
        /// Plain string stored under "BackUpPath". Blank storage yields "" rather than null.
        /// </summary>
        public static string BackUpPath
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("BackUpPath");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("BackUpPath", value + "");
            }
        }

        /// <summary>
        /// Kept as a string, unlike StartA to StartC. Callers must do any numeric conversion
        /// themselves and must handle "".
        /// </summary>
        public static string BackUpDay
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("BackUpDay");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("BackUpDay", value + "");
            }
        }

        /// <summary>
        /// Stored as a string, so an unset value reads as "". Any stored text, numbers included,
        /// comes back as text.
        /// </summary>
        public static string BackUpState
        {
            get
            {
                string rs = "";
                try
                {
                    string data = CommandOperate.readTemp("BackUpState");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = data;
                    }
                }
                catch (Exception e)
                {

                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("BackUpState", value + "");
            }
        }


        /// <summary>
        /// Integer setting keyed "StartA". StartA, StartB and StartC use separate keys and are read
        /// and written independently.
        /// </summary>
        public static int StartA
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("StartA");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("StartA", value + "");
            }
        }
        /// <summary>
        /// Uses the same parse-or-0 rule as StartA, under the key "StartB".
        /// </summary>
        public static int StartB
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("StartB");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("StartB", value + "");
            }
        }

        /// <summary>
        /// Uses the same parse-or-0 rule as StartA, under the key "StartC".
        /// </summary>
        public static int StartC
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("StartC");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("StartC", value + "");
            }
        }

        /// <summary>
        /// Integer setting keyed by its exact name. A read that throws or finds non-numeric text
        /// gives 0, the same as when nothing is stored.
        /// </summary>
        public static int MonthEndDoThing
        {
            get
            {
                int rs = 0;
                try
                {
                    string data = CommandOperate.readTemp("MonthEndDoThing");
                    if (data != null && data.Trim().Length > 0)
                    {
                        rs = Convert.ToInt32(data);
                    }
                }
                catch (Exception e)
                {
                }
                return rs;
            }
            set
            {
                CommandOperate.saveTemp("MonthEndDoThing", value + "");
            }
        }



    }
}
