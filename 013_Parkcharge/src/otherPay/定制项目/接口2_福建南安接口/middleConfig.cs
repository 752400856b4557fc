/*
 * Holds process-wide settings for third-party upload channels and a plate-to-upload-code lookup,
 * all as static members. Init copies the ParkMiddle section of an INI file into the properties.
 * Numeric switches go through int.TryParse, so an empty or non-numeric value reads as 0, and two
 * URL settings fall back to built-in defaults that are also written back to the file.
 * InItThirdByPlateList rebuilds ThirdByPlateList from the Sys_Park_ThirdUpByPlate table. Both
 * methods catch and log exceptions without rethrowing, so callers get partial or default values
 * instead of an error.
 */
using Park_common.logs;
using Park_charge.logs;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目.接口2_福建南安接口
{
    /// <summary>
    /// Every member is static with a public setter, so values are shared by the whole process and
    /// stay until Init or other code overwrites them.
    /// </summary>
    public class middleConfig
    {
        /// <summary>
        /// Reloads the lookup so each plate appears once for every upload code it lists. Keys are
        /// plate + "_" + code and the value is the code alone. A row with plateNumber P1 and
        /// third_upload "2,5" yields P1_2→2 and P1_5→5, so one ContainsKey call tests a plate/code
        /// pair.
        /// </summary>
        public static void InItThirdByPlateList()
        {
            // Clear empties the old dictionary object itself, so code still holding a reference to
            // it sees it empty rather than keeping the previous plates.
            if (ThirdByPlateList != null)
            {
                ThirdByPlateList.Clear();
                ThirdByPlateList = null;
            }
            // The new dictionary is in place before the query runs, so after a failed load
            // ThirdByPlateList is non-null and holds none of the earlier entries.
            ThirdByPlateList = new Dictionary<string, string>();
            DataTable dataTable = null;
            // Any exception, including a missing table or column, is logged below,
            // and the list stays at whatever it held at that point.
            try
            {
                dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_ThirdUpByPlate");
                // A null table or zero rows leaves the list empty and logs nothing.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    //循环车牌列表
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        // For a DBNull cell ToString gives an empty string. An empty third_upload
                        // skips the row, while an empty plateNumber still adds keys that start
                        // with "_".
                        string plate = dataTable.Rows[i]["plateNumber"].ToString();
                        string thirdUpload = dataTable.Rows[i]["third_upload"].ToString();
                        if (!string.IsNullOrEmpty(thirdUpload))
                        {
                            if (thirdUpload.Contains(","))
                            {
                                // Parts are neither trimmed nor filtered. "2, 5" gives the key
                                // "P1_ 5" with a leading space, and "2," adds "P1_" mapped to an
                                // empty code.
                                string[] thirdArr = thirdUpload.Split(',');
                                for (int j = 0; j < thirdArr.Length; j++)
                                {
                                    // The key check skips duplicates from repeated codes such as
                                    // "2,2" or from repeated rows for one plate. Without it, Add
                                    // would throw on the second copy, the catch would end the
                                    // load, and later rows would be left out.
                                    if (!ThirdByPlateList.ContainsKey(plate + "_" + thirdArr[j]))
                                    {
                                        ThirdByPlateList.Add(plate + "_" + thirdArr[j], thirdArr[j]);
                                    }
                                }
                            }
                            else
                            {
                                // A value with no comma goes here. It builds the same key shape as
                                // the split branch, so lookups do not depend on which branch ran.
                                if (!ThirdByPlateList.ContainsKey(plate + "_" + thirdUpload))
                                {
                                    ThirdByPlateList.Add(plate + "_" + thirdUpload, thirdUpload);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message text is logged, and the exception does not reach the caller.
                Log.Error("ThirdByPlateList初始化异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 是否实时上传（0：关闭，1：开启）
        /// </summary>
        public static int SysAutoUpload { get; set; }

        /// <summary>
        /// 是否第三方上传ETC卡口抓拍数据（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload1 { get; set; }
        /// <summary>
        /// ETC上传路径
        /// </summary>
        public static string SysUpload1_Url { get; set; }
        /// <summary>
        /// 园区ID
        /// </summary>
        public static string SysUpload1_QYID { get; set; }
        /// <summary>
        /// ETC接入名称，用于标识唯一性
        /// </summary>
        public static string SysUpload1_QYName { get; set; }

        /// <summary>
        /// 是否第三方上传 卡口抓拍数据（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload2 { get; set; }
        /// <summary>
        /// 第三方上传路径
        /// </summary>
        public static string SysUpload2_Url { get; set; }
        /// <summary>
        /// 第三方上传签名秘钥
        /// </summary>
        public static string SysUpload2_Key { get; set; }
        /// <summary>
        /// 产品名称；路内停车
        /// </summary>
        public static string SysUpload2_CName { get; set; }

        /// <summary>
        /// 是否第三方上传 支付宝提供的数据（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload3 { get; set; }
        /// <summary>
        /// 第三方停车进出通知（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload3_CarInfo { get; set; }
        /// <summary>
        /// 第三方上传车辆进出场（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload3_CarInOut { get; set; }
        /// <summary>
        /// 支付宝地址
        /// </summary>
        public static string SysUpload3_Url { get; set; }
        /// <summary>
        /// 支付宝路内停车appKey
        /// </summary>
        public static string SysUpload3_appKey { get; set; }
        /// <summary>
        /// 支付宝路内停车秘钥
        /// </summary>
        public static string SysUpload3_publicKey { get; set; }
        /// <summary>
        /// 地块编码
        /// </summary>
        public static string SysUpload3_xqbm { get; set; }
        /// <summary>
        /// 地块名称
        /// </summary>
        public static string SysUpload3_xqName { get; set; }

        /// <summary>
        /// 是否第三方上传 车位信息（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload4 { get; set; }
        /// <summary>
        /// 车位检测地址
        /// </summary>
        public static string SysUpload4_Url { get; set; }
        /// <summary>
        /// 车位检测AppId
        /// </summary>
        public static string SysUpload4_AppId { get; set; }
        /// <summary>
        /// 车位检测SecretKey
        /// </summary>
        public static string SysUpload4_SecretKey { get; set; }
        /// <summary>
        /// 登录账号
        /// </summary>
        public static string SysUpload4_UserName { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public static string SysUpload4_PassWord { get; set; }

        /// <summary>
        /// Init reads this token, its time and the refresh token from the INI but never writes them
        /// back.
        /// </summary>
        public static string SysUpload4_AccessToken { get; set; }
        /// <summary>
        /// Set from the INI text with DateTime.TryParse, so an empty or unparsable value leaves
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime SysUpload4_AccessToken_DateTime { get; set; }
        public static string SysUpload4_RefreshToken { get; set; }

        /// <summary>
        /// 是否第三方上传 接口5（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload5 { get; set; }
        /// <summary>
        /// 接口5地址；
        /// </summary>
        public static string SysUpload5_Url { get; set; }
        /// <summary>
        /// 终端编码
        /// </summary>
        public static string SysUpload5_terminCode { get; set; }
        /// <summary>
        /// 停车场编码
        /// </summary>
        public static string SysUpload5_parkCode { get; set; }

        /// <summary>
        /// 是否第三方上传 城市大脑（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload6 { get; set; }
        /// <summary>
        /// 城市大脑地址；
        /// </summary>
        public static string SysUpload6_Url { get; set; }
        /// <summary>
        /// 城市大脑appKey
        /// </summary>
        public static string SysUpload6_appKey { get; set; }
        /// <summary>
        /// 城市大脑appSecret
        /// </summary>
        public static string SysUpload6_appSecret { get; set; }

        /// <summary>
        /// 是否第三方上传 云上对接数据（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload7 { get; set; }
        /// <summary>
        /// 推送路线，如：http://ip/park/park_getUpLoadReceiveData.html
        /// </summary>
        public static string SysUpload7_Url { get; set; }
        /// <summary>
        /// 物摄设备序列号
        /// </summary>
        public static string SysUpload7_IOTGateNo { get; set; }
        /// <summary>
        /// 推送区域编码
        /// </summary>
        public static string SysUpload7_RegionNo { get; set; }
        /// <summary>
        /// 区域类型(1-行政区域编码，2-拓展区域编码)，一般填1
        /// </summary>
        public static int SysUpload7_RegionType { get; set; }

        /// <summary>
        /// 是否第三方上传 火车站对接数据（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload8 { get; set; }
        /// <summary>
        /// 推送IP
        /// </summary>
        public static string SysUpload8_serverIP { get; set; }
        /// <summary>
        /// 推送端口
        /// </summary>
        public static int SysUpload8_serverPort { get; set; }
        /// <summary>
        /// 平台分配唯一标识
        /// </summary>
        public static string SysUpload8_parkUUID { get; set; }

        /// <summary>
        /// 是否第三方上传 接口9（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload9 { get; set; }
        /// <summary>
        /// 推送路线
        /// </summary>
        public static string SysUpload9_HttpUrl { get; set; }
        /// <summary>
        /// 接口9账号
        /// </summary>
        public static string SysUpload9_User { get; set; }
        /// <summary>
        /// 接口9密码
        /// </summary>
        public static string SysUpload9_Pwd { get; set; }
        /// <summary>
        /// 接口9停车场编号
        /// </summary>
        public static string SysUpload9_CNumber { get; set; }

        /// <summary>
        /// 是否第三方上传 接口10（0：关闭，1：开启）
        /// </summary>
        public static int SysUpload10 { get; set; }
        /// <summary>
        /// 推送路线
        /// </summary>
        public static string SysUpload10_HttpUrl { get; set; }
        /// <summary>
        /// 停车场ID
        /// </summary>
        public static string SysUpload10_ParkID { get; set; }
        /// <summary>
        /// 停车场名称
        /// </summary>
        public static string SysUpload10_ParkName { get; set; }

        /// <summary>
        /// Init does not read this property, so it stays null until other code assigns it.
        /// </summary>
        public static string SysUpload9_AccessToken { get; set; }

        /// <summary>
        /// Reads each key in a fixed order inside one try block. If a call throws partway,
        /// properties already assigned keep their new values and the rest keep what they held
        /// before. Until Init runs, the ints are 0, the strings null and the DateTime is
        /// DateTime.MinValue.
        /// </summary>
        public static void Init(IniFiles ini)
        {
            try
            {
                #region 其他配置项
                // The TryParse result is ignored and the out value is 0 on failure. So "1" turns
                // the switch on, while an empty or non-numeric value such as "on" reads as 0
                // (off).
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysAutoUpload"), out int sysAutoUpload);
                SysAutoUpload = sysAutoUpload;

                //ETC卡口抓拍
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload1"), out int sysUpload1);
                SysUpload1 = sysUpload1;
                // String settings are stored exactly as read, with no trimming and no default.
                SysUpload1_Url = ini.IniReadValue("ParkMiddle", "SysUpload1_Url");
                SysUpload1_QYID = ini.IniReadValue("ParkMiddle", "SysUpload1_QYID");
                SysUpload1_QYName = ini.IniReadValue("ParkMiddle", "SysUpload1_QYName");

                //第三方上传 卡口抓拍数据
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload2"), out int sysUpload2);
                SysUpload2 = sysUpload2;
                SysUpload2_Url = ini.IniReadValue("ParkMiddle", "SysUpload2_Url");
                // An empty value is replaced by a built-in default and saved to the INI, so later
                // runs read that value from the file.
                if (string.IsNullOrEmpty(SysUpload2_Url))
                {
                    SysUpload2_Url = "http://203.0.113.10:8142/app/cardata/save";
                    ini.IniWriteValue("ParkMiddle", "SysUpload2_Url", SysUpload2_Url.ToString());
                }
                SysUpload2_Key = ini.IniReadValue("ParkMiddle", "SysUpload2_Key");
                SysUpload2_CName = ini.IniReadValue("ParkMiddle", "SysUpload2_CName");

                //是否第三方上传 支付宝提供的数据
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload3"), out int sysUpload3);
                SysUpload3 = sysUpload3;
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload3_CarInfo"), out int sysUpload3_CarInfo);
                SysUpload3_CarInfo = sysUpload3_CarInfo;
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload3_CarInOut"), out int sysUpload3_CarInOut);
                SysUpload3_CarInOut = sysUpload3_CarInOut;
                SysUpload3_Url = ini.IniReadValue("ParkMiddle", "SysUpload3_Url");
                // Same fallback as SysUpload2_Url: the default is stored back into the INI when
                // the key is empty.
                if (string.IsNullOrEmpty(SysUpload3_Url))
                {
                    SysUpload3_Url = "http://203.0.113.11:30080/pushRest/";
                    ini.IniWriteValue("ParkMiddle", "SysUpload3_Url", SysUpload3_Url.ToString());
                }
                SysUpload3_appKey = ini.IniReadValue("ParkMiddle", "SysUpload3_appKey");
                SysUpload3_publicKey = ini.IniReadValue("ParkMiddle", "SysUpload3_publicKey");
                SysUpload3_xqbm = ini.IniReadValue("ParkMiddle", "SysUpload3_xqbm");
                SysUpload3_xqName = ini.IniReadValue("ParkMiddle", "SysUpload3_xqName");

                //是否第三方上传 车位信息
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload4"), out int sysUpload4);
                SysUpload4 = sysUpload4;
                SysUpload4_Url = ini.IniReadValue("ParkMiddle", "SysUpload4_Url");
                SysUpload4_AppId = ini.IniReadValue("ParkMiddle", "SysUpload4_AppId");
                SysUpload4_SecretKey = ini.IniReadValue("ParkMiddle", "SysUpload4_SecretKey");
                SysUpload4_UserName = ini.IniReadValue("ParkMiddle", "SysUpload4_UserName");
                SysUpload4_PassWord = ini.IniReadValue("ParkMiddle", "SysUpload4_PassWord");

                SysUpload4_AccessToken = ini.IniReadValue("ParkMiddle", "SysUpload4_AccessToken");
                string aDateTime = ini.IniReadValue("ParkMiddle", "SysUpload4_AccessToken_DateTime");
                // Parsing uses the current culture's date formats, and the bool result is ignored.
                DateTime.TryParse(aDateTime, out DateTime dtJYI);
                SysUpload4_AccessToken_DateTime = dtJYI;
                SysUpload4_RefreshToken = ini.IniReadValue("ParkMiddle", "SysUpload4_RefreshToken");

                //是否第三方上传 接口5
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload5"), out int sysUpload5);
                SysUpload5 = sysUpload5;
                SysUpload5_Url = ini.IniReadValue("ParkMiddle", "SysUpload5_Url");
                SysUpload5_terminCode = ini.IniReadValue("ParkMiddle", "SysUpload5_terminCode");
                SysUpload5_parkCode = ini.IniReadValue("ParkMiddle", "SysUpload5_parkCode");

                //是否第三方上传 城市大脑
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload6"), out int sysUpload6);
                SysUpload6 = sysUpload6;
                SysUpload6_Url = ini.IniReadValue("ParkMiddle", "SysUpload6_Url");
                SysUpload6_appKey = ini.IniReadValue("ParkMiddle", "SysUpload6_appKey");
                SysUpload6_appSecret = ini.IniReadValue("ParkMiddle", "SysUpload6_appSecret");

                //是否第三方上传 云上对接数据
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload7"), out int sysUpload7);
                SysUpload7 = sysUpload7;
                SysUpload7_Url = ini.IniReadValue("ParkMiddle", "SysUpload7_Url");
                SysUpload7_IOTGateNo = ini.IniReadValue("ParkMiddle", "SysUpload7_IOTGateNo");
                SysUpload7_RegionNo = ini.IniReadValue("ParkMiddle", "SysUpload7_RegionNo");
                // An empty or non-numeric region type becomes 0.
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload7_RegionType"), out int sysUpload7_RegionType);
                SysUpload7_RegionType = sysUpload7_RegionType;

                //是否第三方上传 火车站对接数据
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload8"), out int sysUpload8);
                SysUpload8 = sysUpload8;
                SysUpload8_serverIP = ini.IniReadValue("ParkMiddle", "SysUpload8_serverIP");
                SysUpload8_parkUUID = ini.IniReadValue("ParkMiddle", "SysUpload8_parkUUID");
                // An empty or non-numeric port becomes 0.
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload8_serverPort"), out int sysUpload8_serverPort);
                SysUpload8_serverPort = sysUpload8_serverPort;

                //是否第三方上传 接口9
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload9"), out int sysUpload9);
                SysUpload9 = sysUpload9;
                SysUpload9_HttpUrl = ini.IniReadValue("ParkMiddle", "SysUpload9_HttpUrl");
                SysUpload9_User = ini.IniReadValue("ParkMiddle", "SysUpload9_User");
                SysUpload9_Pwd = ini.IniReadValue("ParkMiddle", "SysUpload9_Pwd");
                SysUpload9_CNumber = ini.IniReadValue("ParkMiddle", "SysUpload9_CNumber");

                //是否第三方上传 接口10
                int.TryParse(ini.IniReadValue("ParkMiddle", "SysUpload10"), out int sysUpload10);
                SysUpload10 = sysUpload10;
                SysUpload10_HttpUrl = ini.IniReadValue("ParkMiddle", "SysUpload10_HttpUrl");
                SysUpload10_ParkID = ini.IniReadValue("ParkMiddle", "SysUpload10_ParkID");
                SysUpload10_ParkName = ini.IniReadValue("ParkMiddle", "SysUpload10_ParkName");

                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("ParkConfig初始化异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Null until InItThirdByPlateList first runs. Each reload assigns a new instance and
        /// empties the old one, so a reader should fetch the field again rather than keep an
        /// earlier reference.
        /// </summary>
        public static Dictionary<string, string> ThirdByPlateList = null;
    }
}
