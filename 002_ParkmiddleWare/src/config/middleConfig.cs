/*
 * Holds process-wide upload settings and a plate lookup as static members, shared by every caller
 * without creating an instance. Init fills the numbered SysUploadN switches and their companion
 * strings and ports from the ParkMiddle section of an ini file. It turns unparsable numbers into 0
 * and writes two default addresses back to the file when they are blank. InItThirdByPlateList
 * separately rebuilds ThirdByPlateList from the Sys_Park_ThirdUpByPlate table, keyed by plate and
 * target id. Until each loader runs, its members keep their type defaults (0, null, false), and
 * both loaders log and swallow exceptions rather than throwing to the caller.
 */
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Park_middleWare.config
{
    /// <summary>
    /// All members are static, so values set by Init or InItThirdByPlateList are seen at once by
    /// every thread and caller that reads them; no locking is done when they are reassigned.
    /// </summary>
    public class middleConfig
    {
        /// <summary>
        /// Maps a key built as plate number, underscore, target id to that target id, e.g. key
        /// "A123_2" holds "2". A caller can test ContainsKey(plate + "_" + id) to see whether a
        /// plate is listed for that id. Null until InItThirdByPlateList first runs.
        /// </summary>
        public static Dictionary<string, string> ThirdByPlateList = null;

        /// <summary>
        /// Rebuilds the lookup from scratch on each call. A row's third_upload column holds one id
        /// or a comma-separated list, and each id yields one entry. Example: rows (A123, "1,3") and
        /// (A123, "3") give keys A123_1 and A123_3 only, because the second A123_3 is skipped as a
        /// duplicate.
        /// </summary>
        public static void InItThirdByPlateList()
        {
            // The old dictionary is emptied before it is dropped, so any code still holding a
            // reference to it sees zero entries rather than stale ones.
            if (ThirdByPlateList != null)
            {
                ThirdByPlateList.Clear();
                ThirdByPlateList = null;
            }
            // Assigned before the query runs so that, if the query fails, readers get an empty
            // dictionary instead of null.
            ThirdByPlateList = new Dictionary<string, string>();
            DataTable dataTable = null;
            try
            {
                // Any failure here, from the query or from reading a column, is caught and logged
                // below. The list is left holding whatever rows were added before the
                // failure, or stays empty.
                dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_ThirdUpByPlate");
                // A null table or a table with zero rows leaves the dictionary empty, not null.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // Rows are handled in table order. For a repeated plate and id the first row
                    // wins, though any later duplicate would carry the same key and value anyway.
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        // ToString turns a DBNull cell into an empty string, so a null plate still
                        // produces keys such as "_2". A missing column throws and ends the load
                        // through the catch below.
                        string plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                        string thirdUpload = dataTable.Rows[i]["third_upload"].ToString();
                        // A null or empty third_upload adds nothing for that plate.
                        if (!string.IsNullOrEmpty(thirdUpload))
                        {
                            if (thirdUpload.Contains(","))
                            {
                                // Split keeps empty pieces and spaces. "1,,3" yields "1", "" and
                                // "3", so a key ending in an underscore with an empty value is
                                // added. "1, 3" stores " 3" with its leading space.
                                string[] thirdIds = thirdUpload.Split(',');
                                for (int j = 0; j < thirdIds.Length; j++)
                                {
                                    // Dictionary.Add throws on an existing key. This check lets
                                    // repeated ids pass without aborting the whole load, whether
                                    // they repeat within one list like "2,2" or across rows for
                                    // the same plate.
                                    if (!ThirdByPlateList.ContainsKey(plateNumber + "_" + thirdIds[j]))
                                    {
                                        ThirdByPlateList.Add(plateNumber + "_" + thirdIds[j], thirdIds[j]);
                                    }
                                }
                            }
                            else
                            {
                                // Same rule for a single id: key plate_id, value id.
                                if (!ThirdByPlateList.ContainsKey(plateNumber + "_" + thirdUpload))
                                {
                                    ThirdByPlateList.Add(plateNumber + "_" + thirdUpload, thirdUpload);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. Entries added before the failure stay in the
                // dictionary, so the lookup can be partial after an error.
                Park_common.logs.Log.Error("ThirdByPlateList初始化异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 第三方数据自动上传配置
        /// </summary>
        public static int SysAutoUpload { get; set; }

        /// <summary>
        /// Init does not read this group, so this and the SysUpload1000 members below stay at 0 or
        /// null unless some code assigns them directly.
        /// </summary>
        public static int SysUpload1000 { get; set; }

        public static string SysUpload1000_gateId { get; set; }

        public static string SysUpload1000_initKey { get; set; }

        /// <summary>
        /// Like every SysUploadN switch, filled by Init with Int32.TryParse, so a missing or
        /// non-numeric ini value becomes 0.
        /// </summary>
        public static int SysUpload1 { get; set; }

        public static string SysUpload1_Url { get; set; }

        public static string SysUpload1_QYID { get; set; }

        public static string SysUpload1_QYName { get; set; }

        public static int SysUpload2 { get; set; }

        public static string SysUpload2_Url { get; set; }

        public static string SysUpload2_Key { get; set; }

        public static string SysUpload2_CName { get; set; }

        public static int SysUpload3 { get; set; }

        public static int SysUpload3_CarInfo { get; set; }

        public static int SysUpload3_CarInOut { get; set; }

        public static string SysUpload3_Url { get; set; }

        public static string SysUpload3_appKey { get; set; }

        public static string SysUpload3_publicKey { get; set; }

        public static string SysUpload3_xqbm { get; set; }

        public static string SysUpload3_xqName { get; set; }

        public static int SysUpload4 { get; set; }

        public static string SysUpload4_Url { get; set; }

        public static string SysUpload4_AppId { get; set; }

        public static string SysUpload4_SecretKey { get; set; }

        public static string SysUpload4_UserName { get; set; }

        public static string SysUpload4_PassWord { get; set; }

        /// <summary>
        /// Init reads the SysUpload4 account fields but never sets this token, its timestamp or the
        /// refresh token. They start as null and DateTime.MinValue.
        /// </summary>
        public static string SysUpload4_AccessToken { get; set; }

        public static DateTime SysUpload4_AccessToken_DateTime { get; set; }

        public static string SysUpload4_RefreshToken { get; set; }

        public static int SysUpload5 { get; set; }

        public static string SysUpload5_Url { get; set; }

        public static string SysUpload5_terminCode { get; set; }

        public static string SysUpload5_parkCode { get; set; }

        public static int SysUpload6 { get; set; }

        public static string SysUpload6_Url { get; set; }

        public static string SysUpload6_appKey { get; set; }

        public static string SysUpload6_appSecret { get; set; }

        public static int SysUpload7 { get; set; }

        public static string SysUpload7_Url { get; set; }

        public static string SysUpload7_IOTGateNo { get; set; }

        public static string SysUpload7_RegionNo { get; set; }

        /// <summary>
        /// Parsed as an int by Init, so a blank value gives 0, the same as the switches.
        /// </summary>
        public static int SysUpload7_RegionType { get; set; }

        public static int SysUpload8 { get; set; }

        public static string SysUpload8_serverIP { get; set; }

        /// <summary>
        /// Parsed from the ini; a missing or non-numeric port reads as 0.
        /// </summary>
        public static int SysUpload8_serverPort { get; set; }

        public static string SysUpload8_parkUUID { get; set; }

        public static int SysUpload9 { get; set; }

        public static string SysUpload9_HttpUrl { get; set; }

        public static string SysUpload9_User { get; set; }

        public static string SysUpload9_Pwd { get; set; }

        public static string SysUpload9_CNumber { get; set; }

        /// <summary>
        /// Not set by Init, unlike the other SysUpload9 fields, so it starts null.
        /// </summary>
        public static string SysUpload9_AccessToken { get; set; }

        public static int SysUpload10 { get; set; }

        public static string SysUpload10_HttpUrl { get; set; }

        public static string SysUpload10_ParkID { get; set; }

        public static string SysUpload10_ParkName { get; set; }

        public static int SysUpload11 { get; set; }

        public static string SysUpload11_IPAddress { get; set; }

        public static int SysUpload11_Port { get; set; }

        public static string SysUpload11_Token { get; set; }

        /// <summary>
        /// Init does not read this flag, so it stays false unless assigned directly.
        /// </summary>
        public static bool SysUpload11_AuthFlag { get; set; }

        /// <summary>
        /// Parsed by Init with TryParse; a blank or non-numeric value gives 0.
        /// </summary>
        public static int SysUpload11_EmergencyLevel { get; set; }

        public static int SysUpload12 { get; set; }

        public static string SysUpload12_IP { get; set; }

        public static int SysUpload12_Port { get; set; }

        public static string SysUpload12_ParkId { get; set; }
        public static string SysUpload12_AppId { get; set; }
        public static string SysUpload12_Secret { get; set; }
        /// <summary>
        /// Not set by Init, so it starts null, while the other SysUpload12 strings come from the
        /// ini.
        /// </summary>
        public static string SysUpload12_Token { get; set; }

        public static int SysUpload13 { get; set; }
        public static string SysUpload13_IP { get; set; }
        public static string SysUpload13_ParkId { get; set; }

        public static int SysUpload14 { get; set; }
        public static string SysUpload14_IP { get; set; }
        public static int SysUpload14_Port { get; set; }
        public static string SysUpload14_ParkId { get; set; }
        public static string SysUpload14_UnionId { get; set; }
        public static string SysUpload14_sKey { get; set; }
        public static string SysUpload14_UnionName { get; set; }
        public static string SysUpload14_ParkName { get; set; }
        public static string SysUpload14_InCode { get; set; }
        public static string SysUpload14_OutCode { get; set; }

        public static int SysUpload15 { get; set; }
        public static string SysUpload15_HttpUrl { get; set; }
        public static string SysUpload15_AesKey { get; set; }
        public static string SysUpload15_ParkName { get; set; }
        public static string SysUpload15_longitude { get; set; }
        public static string SysUpload15_latitude { get; set; }

        public static int SysUpload16 { get; set; }
        public static string SysUpload16_HttpUrl { get; set; }
        public static string SysUpload16_Key { get; set; }
        public static string SysUpload16_AppId { get; set; }
        public static string SysUpload16_parkCode { get; set; }
        public static string SysUpload16_lng { get; set; }
        public static string SysUpload16_lat { get; set; }

        public static int SysUpload17 { get; set; }
        public static string SysUpload17_HttpUrl { get; set; }
        public static string SysUpload17_compCode { get; set; }
        public static string SysUpload17_entranceNumber { get; set; }

        public static int SysUpload18 { get; set; }
        public static string SysUpload18_ip { get; set; }
        public static int SysUpload18_port { get; set; }

          
        /// <summary>
        /// Reads every setting in turn from the ParkMiddle section. Strings are taken as
        /// IniReadValue returns them, and numbers pass through TryParse. The properties are written
        /// one by one, so an exception partway leaves the earlier ones updated and the later ones
        /// holding their previous values; the catch only logs. Calling Init again re-reads the file
        /// and overwrites every value it handles.
        /// </summary>
        public static void Init(IniFiles ini)
        {
            try
            {
                int SysAutoUploadTemp;
                // TryParse leaves the out value at 0 on failure and its return value is ignored,
                // so "", "on" or "1.5" all make the switch 0. Surrounding white space such as " 1"
                // still parses to 1.
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysAutoUpload"), out SysAutoUploadTemp);
                SysAutoUpload = SysAutoUploadTemp;
                int sysUpload1Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload1"), out sysUpload1Temp);
                SysUpload1 = sysUpload1Temp;
                // String settings are stored as read, with no trimming or empty check, except the
                // two addresses that have defaults.
                SysUpload1_Url = ini.IniReadValue("ParkMiddle", "SysUpload1_Url");
                SysUpload1_QYID = ini.IniReadValue("ParkMiddle", "SysUpload1_QYID");
                SysUpload1_QYName = ini.IniReadValue("ParkMiddle", "SysUpload1_QYName");

                int sysUpload2Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload2"), out sysUpload2Temp);
                SysUpload2 = sysUpload2Temp;
                SysUpload2_Url = ini.IniReadValue("ParkMiddle", "SysUpload2_Url");
                // A blank address is replaced by a built-in default and written back to the ini
                // file. The next Init then reads the same value from the file instead of falling
                // back again.
                if (string.IsNullOrEmpty(SysUpload2_Url)) //赋值默认值
                {
                    SysUpload2_Url = "http://203.0.113.10:8142/app/cardata/save";
                    ini.IniWriteValue("ParkMiddle", "SysUpload2_Url", SysUpload2_Url.ToString());
                }
                SysUpload2_Key = ini.IniReadValue("ParkMiddle", "SysUpload2_Key");
                SysUpload2_CName = ini.IniReadValue("ParkMiddle", "SysUpload2_CName");

                int sysUpload3Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload3"), out sysUpload3Temp);
                SysUpload3 = sysUpload3Temp;

                // The CarInfo and CarInOut sub-switches are parsed the same way as the main
                // SysUpload3 switch. Each falls back to 0 on its own, independent of SysUpload3.
                int sysUpload3CarInfoTemp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload3_CarInfo"), out sysUpload3CarInfoTemp);
                SysUpload3_CarInfo = sysUpload3CarInfoTemp;

                int sysUpload3CarInOutTemp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload3_CarInOut"), out sysUpload3CarInOutTemp);
                SysUpload3_CarInOut = sysUpload3CarInOutTemp;

                SysUpload3_Url = ini.IniReadValue("ParkMiddle", "SysUpload3_Url");
                // Same fallback as SysUpload2_Url: the default is assigned and saved to the file
                // when the key is blank.
                if (string.IsNullOrEmpty(SysUpload3_Url)) //赋值默认值
                {
                    SysUpload3_Url = "http://203.0.113.11:30080/pushRest/";
                    ini.IniWriteValue("ParkMiddle", "SysUpload3_Url", SysUpload3_Url.ToString());
                }
                SysUpload3_appKey = ini.IniReadValue("ParkMiddle", "SysUpload3_appKey");
                SysUpload3_publicKey = ini.IniReadValue("ParkMiddle", "SysUpload3_publicKey");
                SysUpload3_xqbm = ini.IniReadValue("ParkMiddle", "SysUpload3_xqbm");
                SysUpload3_xqName = ini.IniReadValue("ParkMiddle", "SysUpload3_xqName");

                int sysUpload4Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload4"), out sysUpload4Temp);
                SysUpload4 = sysUpload4Temp;
                // Only the address and account values of this group are loaded here; its token
                // fields are left as they were.
                SysUpload4_Url = ini.IniReadValue("ParkMiddle", "SysUpload4_Url");
                SysUpload4_AppId = ini.IniReadValue("ParkMiddle", "SysUpload4_AppId");
                SysUpload4_SecretKey = ini.IniReadValue("ParkMiddle", "SysUpload4_SecretKey");
                SysUpload4_UserName = ini.IniReadValue("ParkMiddle", "SysUpload4_UserName");
                SysUpload4_PassWord = ini.IniReadValue("ParkMiddle", "SysUpload4_PassWord");

                int sysUpload5Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload5"), out sysUpload5Temp);
                SysUpload5 = sysUpload5Temp;
                SysUpload5_Url = ini.IniReadValue("ParkMiddle", "SysUpload5_Url");
                SysUpload5_terminCode = ini.IniReadValue("ParkMiddle", "SysUpload5_terminCode");
                SysUpload5_parkCode = ini.IniReadValue("ParkMiddle", "SysUpload5_parkCode");

                int sysUpload6Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload6"), out sysUpload6Temp);
                SysUpload6 = sysUpload6Temp;
                SysUpload6_Url = ini.IniReadValue("ParkMiddle", "SysUpload6_Url");
                SysUpload6_appKey = ini.IniReadValue("ParkMiddle", "SysUpload6_appKey");
                SysUpload6_appSecret = ini.IniReadValue("ParkMiddle", "SysUpload6_appSecret");

                int sysUpload7Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload7"), out sysUpload7Temp);
                SysUpload7 = sysUpload7Temp;
                SysUpload7_Url = ini.IniReadValue("ParkMiddle", "SysUpload7_Url");
                SysUpload7_IOTGateNo = ini.IniReadValue("ParkMiddle", "SysUpload7_IOTGateNo");
                SysUpload7_RegionNo = ini.IniReadValue("ParkMiddle", "SysUpload7_RegionNo");
                int sysUpload7_RegionTypeTemp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload7_RegionType"), out sysUpload7_RegionTypeTemp);
                SysUpload7_RegionType = sysUpload7_RegionTypeTemp;

                int sysUpload8Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload8"), out sysUpload8Temp);
                SysUpload8 = sysUpload8Temp;
                SysUpload8_serverIP = ini.IniReadValue("ParkMiddle", "SysUpload8_serverIP");
                SysUpload8_parkUUID = ini.IniReadValue("ParkMiddle", "SysUpload8_parkUUID");
                int sysUpload8_serverPortTemp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload8_serverPort"), out sysUpload8_serverPortTemp);
                SysUpload8_serverPort = sysUpload8_serverPortTemp;


                int sysUpload9Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload9"), out sysUpload9Temp);
                SysUpload9 = sysUpload9Temp;
                SysUpload9_HttpUrl = ini.IniReadValue("ParkMiddle", "SysUpload9_HttpUrl");
                SysUpload9_User = ini.IniReadValue("ParkMiddle", "SysUpload9_User");
                SysUpload9_Pwd = ini.IniReadValue("ParkMiddle", "SysUpload9_Pwd");
                SysUpload9_CNumber = ini.IniReadValue("ParkMiddle", "SysUpload9_CNumber");

                int sysUpload10Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload10"), out sysUpload10Temp);
                SysUpload10 = sysUpload10Temp;
                SysUpload10_HttpUrl = ini.IniReadValue("ParkMiddle", "SysUpload10_HttpUrl");
                SysUpload10_ParkID = ini.IniReadValue("ParkMiddle", "SysUpload10_ParkID");
                SysUpload10_ParkName = ini.IniReadValue("ParkMiddle", "SysUpload10_ParkName");

                int sysUpload11Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload11"), out sysUpload11Temp);
                SysUpload11 = sysUpload11Temp;
                SysUpload11_IPAddress = ini.IniReadValue("ParkMiddle", "SysUpload11_IPAddress");
                SysUpload11_Token = ini.IniReadValue("ParkMiddle", "SysUpload11_Token");
                int sysUpload11_PortTemp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload11_Port"), out sysUpload11_PortTemp);
                SysUpload11_Port = sysUpload11_PortTemp;
                int sysUpload11_EmergencyLevelTemp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload11_EmergencyLevel"), out sysUpload11_EmergencyLevelTemp);
                SysUpload11_EmergencyLevel = sysUpload11_EmergencyLevelTemp;

                int sysUpload12Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload12"), out sysUpload12Temp);
                SysUpload12 = sysUpload12Temp;
                int sysUpload12_PortTemp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload12_Port"), out sysUpload12_PortTemp);
                SysUpload12_Port = sysUpload12_PortTemp;
                SysUpload12_IP = ini.IniReadValue("ParkMiddle", "SysUpload12_IP");
                SysUpload12_ParkId = ini.IniReadValue("ParkMiddle", "SysUpload12_ParkId");
                SysUpload12_AppId = ini.IniReadValue("ParkMiddle", "SysUpload12_AppId");
                SysUpload12_Secret = ini.IniReadValue("ParkMiddle", "SysUpload12_Secret");


                int sysUpload13Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload13"), out sysUpload13Temp);
                SysUpload13 = sysUpload13Temp;
                SysUpload13_IP = ini.IniReadValue("ParkMiddle", "SysUpload13_IP");
                SysUpload13_ParkId = ini.IniReadValue("ParkMiddle", "SysUpload13_ParkId");

                int sysUpload14Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload14"), out sysUpload14Temp);
                SysUpload14 = sysUpload14Temp;
                int sysUpload14_PortTemp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload14_Port"), out sysUpload14_PortTemp);
                SysUpload14_Port = sysUpload14_PortTemp;
                SysUpload14_IP = ini.IniReadValue("ParkMiddle", "SysUpload14_IP");
                SysUpload14_ParkId = ini.IniReadValue("ParkMiddle", "SysUpload14_ParkId");
                SysUpload14_UnionId = ini.IniReadValue("ParkMiddle", "SysUpload14_UnionId");
                SysUpload14_UnionName = ini.IniReadValue("ParkMiddle", "SysUpload14_UnionName");
                SysUpload14_ParkName = ini.IniReadValue("ParkMiddle", "SysUpload14_ParkName");
                SysUpload14_sKey = ini.IniReadValue("ParkMiddle", "SysUpload14_sKey");
                SysUpload14_InCode = ini.IniReadValue("ParkMiddle", "SysUpload14_InCode");
                SysUpload14_OutCode = ini.IniReadValue("ParkMiddle", "SysUpload14_OutCode");

                int sysUpload15Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload15"), out sysUpload15Temp);
                SysUpload15 = sysUpload15Temp;
                SysUpload15_HttpUrl = ini.IniReadValue("ParkMiddle", "SysUpload15_HttpUrl");
                SysUpload15_AesKey = ini.IniReadValue("ParkMiddle", "SysUpload15_AesKey");
                SysUpload15_ParkName = ini.IniReadValue("ParkMiddle", "SysUpload15_ParkName");
                SysUpload15_longitude = ini.IniReadValue("ParkMiddle", "SysUpload15_longitude");
                SysUpload15_latitude = ini.IniReadValue("ParkMiddle", "SysUpload15_latitude");


                int sysUpload16Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload16"), out sysUpload16Temp);
                SysUpload16 = sysUpload16Temp;
                SysUpload16_HttpUrl = ini.IniReadValue("ParkMiddle", "SysUpload16_HttpUrl");
                SysUpload16_Key = ini.IniReadValue("ParkMiddle", "SysUpload16_Key");
                SysUpload16_AppId = ini.IniReadValue("ParkMiddle", "SysUpload16_AppId");
                SysUpload16_parkCode = ini.IniReadValue("ParkMiddle", "SysUpload16_parkCode");
                SysUpload16_lng = ini.IniReadValue("ParkMiddle", "SysUpload16_lng");
                SysUpload16_lat = ini.IniReadValue("ParkMiddle", "SysUpload16_lat");

                int sysUpload17Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload17"), out sysUpload17Temp);
                SysUpload17 = sysUpload17Temp;
                SysUpload17_HttpUrl = ini.IniReadValue("ParkMiddle", "SysUpload17_HttpUrl");
                SysUpload17_compCode = ini.IniReadValue("ParkMiddle", "SysUpload17_compCode");
                SysUpload17_entranceNumber = ini.IniReadValue("ParkMiddle", "SysUpload17_entranceNumber");

                int sysUpload18Temp;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload18"), out sysUpload18Temp);
                SysUpload18 = sysUpload18Temp;
                SysUpload18_ip = ini.IniReadValue("ParkMiddle", "SysUpload18_ip");
                // C# names are case-sensitive, so this local sysUpload18_port is distinct from the
                // SysUpload18_port property it is copied into just below.
                int sysUpload18_port;
                Int32.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload18_port"), out sysUpload18_port);
                SysUpload18_port = sysUpload18_port;
            }
            catch (Exception ex)
            {
                // Logs only the message and returns normally, so callers cannot tell a full load
                // from a partial one.
                Park_common.logs.Log.Error("ParkConfig初始化异常：" + ex.Message);
            }
        }
    }


    /// <summary>
    /// systemCode is a compile-time constant. Const values are copied into calling code at build
    /// time, so changing it requires rebuilding every assembly that reads it.
    /// </summary>
    class MyConfig
    {
        public const int systemCode = 0;
    }
}
