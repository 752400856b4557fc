/*
 * Holds plate rules and lookups used when vehicles enter and leave. The plate checks reject or
 * rewrite a recognised plate, decide from the last digit whether a vehicle may pass today, or flag
 * one authorisation type at exit by how long it stayed. Static dictionaries hold rows read from
 * database tables. Some load on first use and stay cached for the process, and others are filled
 * by explicit init calls. One routine writes a card balance record, and a background thread fills
 * in missing area ids on in-park records from the gate that admitted each vehicle.
 */
using Newtonsoft.Json;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.inAuthTime;
using Park_common.logs;
using Park_common.unit;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using System.IO;

namespace Park_charge_dao.plate
{
    public partial class ParkPlateDao
    {
        /// <summary>
        /// Inserts one balance movement for a card-paid exit. Text values pass through EscapeSql
        /// and the times are written to the second. The three amounts and cardType are written
        /// unquoted, and createTime comes from the database clock through GetDate, not from the
        /// application.
        /// </summary>
        public static void SaveCardBalanceRecords(ParkPlateInfo park, ControlInfo control, decimal beforeBalance, decimal useBalance, decimal afterBalance, string cardNumber,int cardType)
        {
            StringBuilder insert = new StringBuilder();
            insert.Append("insert into Sys_Park_CardBalanceRecords(plateNumber,inTime,outTime,beforeBalance,useBalance,afterBalance,");
            insert.Append("outControlName,outControlUser,createTime,cardNumber,cardType) values('" 
                                            + EscapeSql(park.plateNumber) + "','" + park.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','"
                                            + park.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            insert.Append(beforeBalance + "," + useBalance + "," + afterBalance + ",'" + EscapeSql(park.OutParkControlName) + "','" + EscapeSql(park.OutParkUserName) + "',GetDate()");
            insert.Append(",'"+ EscapeSql(cardNumber) + "',"+ cardType +")");
            DBHelper.ExecuteNonQuery(insert.ToString());
        }

        /// <summary>
        /// Starts as an empty dictionary when the class loads, unlike the caches below, which start
        /// null, so code reading those must check for null first.
        /// </summary>
        public static Dictionary<long, List<AuthGroupControl>> AuthGroupList = new Dictionary<long, List<AuthGroupControl>>();

        public static List<AuthAndTimeInfo> AuthTimeList = null;

        public static List<PlateByChar> plateCharList = null;

        private static Dictionary<string, string> SpecialPlateList = null;
        /// <summary>
        /// Applies up to five separately switched rules, in a fixed order. The first rule that
        /// rejects marks the plate as an identification error and returns at once, so later rules,
        /// including the rewrite, do not run. The rewrite rule replaces plateNumber with the mapped
        /// value but leaves plateState unchanged.
        /// </summary>
        private static ParkPlateInfo CheckSpecialPlate(ParkPlateInfo plate)
        {
            string plateNumber = plate.plateNumber;
            if (ParkConfig.ParkPlate_SpecialPlate_State1 == 1)
            {
                bool allLetters = true;
                // Each character after the first must be an ASCII letter: the range between '`'
                // and '{' is a to z, and the range between '@' and '[' is A to Z. For example, a
                // remainder of 'ABCDE' keeps the flag true and the plate is rejected, while
                // 'AB12C' breaks out at '1'.
                string content = plateNumber.Substring(1);
                for (int i = 0; i < content.Length; i++)
                {
                    char c = content[i];
                    if (c > '`' && c < '{')
                    {
                        allLetters = true;
                    }
                    else if (c > '@' && c < '[')
                    {
                        allLetters = true;
                    }
                    else
                    {
                        allLetters = false;
                        break;
                    }
                }
                // An empty remainder, such as a one-character plate, leaves allLetters true, so that
                // plate is also rejected.
                if (allLetters)
                {
                    plate.plateState = EnumUtil.TPARK_PLATE_STATE.userInfoIdentifyErr;
                    return plate;
                }
            }
            if (ParkConfig.ParkPlate_SpecialPlate_State2 == 1)
            {
                // Rejects when everything after the first character is digits, such as a remainder
                // of '12345'.
                if (IsNumeric(plateNumber.Substring(1)))
                {
                    plate.plateState = EnumUtil.TPARK_PLATE_STATE.userInfoIdentifyErr;
                    return plate;
                }
            }
            if (ParkConfig.ParkPlate_SpecialPlate_State3 == 1)
            {
                // Same digit test, but after the first two characters. A remainder of 'A12345'
                // passes the previous rule, yet its tail '12345' is rejected here.
                if (IsNumeric(plateNumber.Substring(2)))
                {
                    plate.plateState = EnumUtil.TPARK_PLATE_STATE.userInfoIdentifyErr;
                    return plate;
                }
            }
            if (ParkConfig.ParkPlate_SpecialPlate_State4 == 1)
            {
                // Rejects when every character after the first is the same, such as '88888'.
                if (IsSameString(plateNumber.Substring(1)))
                {
                    plate.plateState = EnumUtil.TPARK_PLATE_STATE.userInfoIdentifyErr;
                    return plate;
                }
            }
            if (ParkConfig.ParkPlate_SpecialPlate_State5 == 1)
            {
                // The mapping is loaded once and cached for the process lifetime, so table edits
                // need a restart. If the query fails, the error is logged and the load is retried
                // on the next call.
                if (SpecialPlateList == null)
                {
                    SpecialPlateList = new Dictionary<string, string>();
                    DataTable dt = null;
                    try
                    {
                        dt = DBHelper.ExecuteDataTable("select oldPlate,newPlate from Sys_Park_SpecialPlate");
                    }
                    catch (Exception ex)
                    {
                        Log.Error("加载特殊车牌异常: " + ex.Message);
                        SpecialPlateList = null;
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // When oldPlate appears more than once, the first newPlate read is
                            // kept.
                            if (!SpecialPlateList.ContainsKey(dt.Rows[i]["oldPlate"].ToString()))
                            {
                                SpecialPlateList.Add(dt.Rows[i]["oldPlate"].ToString(), dt.Rows[i]["newPlate"].ToString());
                            }
                        }
                    }
                }
                // Checked again because a failed load above sets the dictionary back to null.
                if (SpecialPlateList != null)
                {
                    if (SpecialPlateList.ContainsKey(plateNumber))
                    {
                        plate.plateNumber = SpecialPlateList[plateNumber];
                    }
                }
            }
            return plate;
        }

        /// <summary>
        /// Returns true only for a non-empty string made of ASCII digits 0 to 9. ASCIIEncoding
        /// turns any non-ASCII character into '?', byte 63, so full-width digits or Chinese
        /// characters give false.
        /// </summary>
        private static bool IsNumeric(string str)
        {
            //首先判断是否为空
            if (str == null || str.Length == 0)
                return false;//空就返回false
            //然后判断是否为数字
            ASCIIEncoding ascii = new ASCIIEncoding();
            byte[] bytestr = ascii.GetBytes(str);
            foreach (byte c in bytestr)
            {
                if (c < 48 || c > 57)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when every character equals the first. A single character gives true, and an empty
        /// string stays false because the loop never runs. Example: '7777' gives true, while '7778'
        /// stops at index 3 with false.
        /// </summary>
        private static bool IsSameString(string s)
        {
            bool allSame = false;
            for (int i = 0; i < s.Length; i++)
            {
                string sFirst = s[0].ToString();
                if (sFirst != s[i].ToString())
                {
                    allSame = false;
                    break;
                }
                else
                {
                    allSame = true;
                }
            }
            return allSame;
        }
        /// <summary>
        /// At exit, this applies only to a vehicle whose person plate has the authTypeStr literal
        /// shown. If its stay is longer than ParkServer_DingZhi_JiaZhangChe_Time1 minutes, the
        /// plate is marked inSpecialPlate and payResume is set. Any other vehicle, or a shorter
        /// stay, is returned unchanged.
        /// </summary>
        public static ParkPlateInfo ReceiveThirdInfo_Out(ParkPlateInfo plate)
        {
            if (ParkConfig.ParkServer_DingZhi_JiaZhangChe_Open == 1 && plate.personInfo != null && plate.personInfo.plate != null && ("家长车".Equals(plate.personInfo.plate.authTypeStr)))
            {
                if (plate.parkHourMinutes > ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time1)
                {
                    /*超过某时间后加家长车次数*/
                    int cnt = DBHelper.ExecuteScalar("select thirdCount from Sys_Park_Plate where id=" + plate.personInfo.plate.id);
                    // The stored thirdCount plus one counts this exit. With Time3 set to 3 and 2
                    // already stored, cnt becomes 3 and the longer message is chosen. The
                    // incremented value is used only for this comparison.
                    cnt = cnt + 1;
                    if (cnt >= ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time3)
                    {
                        plate.payResume = "家长车," + "超过" + ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time1 + "分钟的次数有"
                                        + ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time3 + "次,转为黑名单";
                    }
                    else
                    {
                        plate.payResume = "家长车," + "超过" + ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time1 + "分钟才出场";
                    }
                    Log.Debug(plate.plateNumber + "|" + plate.payResume);
                    // Both branches lead to the same state; only payResume differs.
                    plate.plateState = EnumUtil.TPARK_PLATE_STATE.inSpecialPlate;
                }
            }
            return plate;
        }
        /// <summary>
        /// Copies an image into the fileUrl directory, creating the directory first. fileName is
        /// appended directly, so fileUrl needs a trailing separator. The copy runs only when the
        /// target is absent and the source exists, so an existing target is never replaced. Any IO
        /// error is logged with the target path and swallowed.
        /// </summary>
        private static void SaveImage(string oldImgUrl, string fileUrl, string fileName, string fileDir)
        {
            try
            {
                if (!Directory.Exists(fileUrl))
                {
                    Directory.CreateDirectory(fileUrl);
                }
                fileUrl = fileUrl + fileName;
                if (!File.Exists(fileUrl) && File.Exists(oldImgUrl))
                {
                    File.Copy(oldImgUrl, fileUrl,true);
                }
            }
            catch(Exception ex)
            {
                Log.Error("保存图片异常: " + ex.Message+"|fileUrl="+ fileUrl);
            }
            
        }
        /// <summary>
        /// Returns false only when the day-based rule applies to this pass and the plate's last
        /// digit does not fit today. An authType listed in ParkTemp_DSH_NoLimit_AuthTypes returns
        /// true at once. Next, the weekday flag, VIP state and entry method decide whether the rule
        /// applies. Finally, IOType 1 uses the entry settings and any other value uses the exit
        /// settings.
        /// </summary>
        public static bool DanShuangHaoCheck(string plateNumber, int authType, int IOType, int inWayType, bool isVIP)
        {
            bool isCanUse = true;
            int weakDay = (int)DateTime.Now.DayOfWeek;
            // DayOfWeek counts Sunday as 0. It is remapped to 7 so days run from 1 for Monday to 7
            // for Sunday, matching ParkTemp_DSH_Week1 to Week7.
            if (weakDay == 0) weakDay = 7;
            if (ParkConfig.ParkTemp_DSH_NoLimit == 1 && !string.IsNullOrEmpty(ParkConfig.ParkTemp_DSH_NoLimit_AuthTypes))
            {
                string authTypeStr = ParkConfig.ParkTemp_DSH_NoLimit_AuthTypes;
                string[] arr = authTypeStr.Split(',');
                if (arr != null && arr.Length > 0)
                {
                    for (int i = 0; i < arr.Length; i++)
                    {
                        int anthTypePram = 0;
                        // An entry that fails to parse leaves 0, so it compares equal to authType
                        // 0.
                        int.TryParse(arr[i], out anthTypePram);
                        if (anthTypePram == authType)
                        {
                            return true;
                        }
                    }
                }
            }
            bool isLimitByWeek = false;
            switch (weakDay)
            {
                case 1:
                    isLimitByWeek = ParkConfig.ParkTemp_DSH_Week1 == 1;
                    break;
                case 2:
                    isLimitByWeek = ParkConfig.ParkTemp_DSH_Week2 == 1;
                    break;
                case 3:
                    isLimitByWeek = ParkConfig.ParkTemp_DSH_Week3 == 1;
                    break;
                case 4:
                    isLimitByWeek = ParkConfig.ParkTemp_DSH_Week4 == 1;
                    break;
                case 5:
                    isLimitByWeek = ParkConfig.ParkTemp_DSH_Week5 == 1;
                    break;
                case 6:
                    isLimitByWeek = ParkConfig.ParkTemp_DSH_Week6 == 1;
                    break;
                case 7:
                    isLimitByWeek = ParkConfig.ParkTemp_DSH_Week7 == 1;
                    break;
            }
            // VIP vehicles are never limited. A vehicle with inWayType 2 is exempt only when
            // ParkTemp_DSH_HandNoLimit is 1.
            bool isBu = isLimitByWeek && !isVIP && (inWayType != 2 || ParkConfig.ParkTemp_DSH_HandNoLimit != 1);
            if (isBu)
            {
                if (IOType == 1)
                {
                    // The All setting covers every authType from 0 up and is tested first; the
                    // Temp setting covers authType 0 only. A negative authType matches neither, so
                    // the vehicle passes.
                    if (ParkConfig.ParkTemp_DSH_AllInParkLimit == 1 && authType >= 0)
                    {
                        return DanShuangHaoCheck(plateNumber);
                    }
                    else if (ParkConfig.ParkTemp_DSH_TempInParkLimit == 1 && authType == 0)
                    {
                        return DanShuangHaoCheck(plateNumber);
                    }
                }
                else
                {
                    if (ParkConfig.ParkTemp_DSH_AllOutParkLimit == 1 && authType >= 0)
                    {
                        return DanShuangHaoCheck(plateNumber);
                    }
                    else if (ParkConfig.ParkTemp_DSH_TempOutParkLimit == 1 && authType == 0)
                    {
                        return DanShuangHaoCheck(plateNumber);
                    }
                }
            }
            return isCanUse;
        }
        /// <summary>
        /// Finds the right-most digit of the plate and compares its parity with today's day of the
        /// month. Mode 0 allows even digits on even days and odd digits on odd days, and any other
        /// mode reverses this. Example, mode 0 on the 14th: a plate ending in 7 is refused and one
        /// ending in 4 passes. A plate with no digit, or an empty plate, passes.
        /// </summary>
        private static bool DanShuangHaoCheck(string plateNumber)
        {
            bool isCanUse = true;
            if (!string.IsNullOrEmpty(plateNumber))
            {
                int plateTem = -1;
                for (int i = plateNumber.Length - 1; i >= 0; i--)
                {
                    if (Char.IsNumber(plateNumber[i]))
                    {
                        int.TryParse(plateNumber[i].ToString(), out plateTem);
                        break;
                    }
                }
                if (plateTem >= 0)
                {
                    if (ParkConfig.ParkTemp_DSH_Mode == 0)
                    {
                        if (DateTime.Now.Day % 2 == 0 && plateTem % 2 != 0)
                        {
                            isCanUse = false;
                        }
                        else if (DateTime.Now.Day % 2 != 0 && plateTem % 2 == 0)
                        {
                            isCanUse = false;
                        }
                    }
                    else
                    {
                        if (DateTime.Now.Day % 2 == 0 && plateTem % 2 == 0)
                        {
                            isCanUse = false;
                        }
                        else if (DateTime.Now.Day % 2 != 0 && plateTem % 2 != 0)
                        {
                            isCanUse = false;
                        }
                    }
                }
            }
            return isCanUse;
        }
        private static Dictionary<int, ParkAreas> AreasList = null;
        /// <summary>
        /// Rebuilds the area cache from Sys_Park_Area, replacing any earlier dictionary, with rows
        /// keyed by id. A failed query is swallowed and leaves an empty dictionary. Values that
        /// fail to parse become 0, or -1 for parkNumber.
        /// </summary>
        public static void InitAreasList()
        {
            AreasList = new Dictionary<int, ParkAreas>();
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_Area ORDER BY parkNumber");
            }
            catch (Exception ex)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ParkAreas areas = new ParkAreas();
                    int id = 0;
                    int.TryParse(dt.Rows[i]["id"].ToString(), out id);
                    areas.id = id;
                    areas.parkName = dt.Rows[i]["parkName"].ToString();
                    long parkNumber = -1;
                    long.TryParse(dt.Rows[i]["parkNumber"].ToString(), out parkNumber);
                    areas.parkNumber = parkNumber;
                    int allTotalCount = 0;
                    int.TryParse(dt.Rows[i]["allTotalCount"].ToString(), out allTotalCount);
                    areas.allTotalCount = allTotalCount;
                    int allFixCount = 0;
                    int.TryParse(dt.Rows[i]["allFixCount"].ToString(), out allFixCount);
                    areas.allFixCount = allFixCount;
                    int ChargeStandardId = 0;
                    int.TryParse(dt.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                    areas.ChargeStandardId = ChargeStandardId;
                    int allTempCount = 0;
                    int.TryParse(dt.Rows[i]["allTempCount"].ToString(), out allTempCount);
                    areas.allTempCount = allTempCount;
                    AreasList.Add(id, areas);
                }
            }
        }

        /// <summary>
        /// 根据车牌最后一位数，判断是否为定制车辆，true表示定制车辆
        /// </summary>
        public static Dictionary<int, string> InAuthByWeekList = null;
        /// <summary>
        /// Loads the weekday table on first use and keeps it cached; each row joins char1 to char10
        /// into one comma-separated charStr. The plate's right-most digit is then looked up in
        /// today's list, with Monday as 1 and Sunday as 7. Example: if Wednesday's row lists 1,3,5
        /// and the plate ends in 3, the result is true. A failed load leaves the cache null, so
        /// this call returns false and the next call retries.
        /// </summary>
        public static bool CheckPlateByWeek(string plateNumber)
        {
            if (InAuthByWeekList == null)
            {
                InAuthByWeekList = new Dictionary<int, string>();
                DataTable dt = null;
                try
                {
                    dt = DBHelper.ExecuteDataTable("select *,char1+','+char2+','+char3+','+char4+','+char5+','+char6+','+char7+','+char8+','+char9+','+char10 as charStr from Sys_Park_InAuthByWeek");
                }
                catch (Exception ex)
                {
                    Log.Error("加载按星期授权异常: " + ex.Message);
                    InAuthByWeekList = null;
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int week = 0;
                        int.TryParse(dt.Rows[i]["week"].ToString(), out week);
                        // When a week appears in more than one row, the first row is kept.
                        if (!InAuthByWeekList.ContainsKey(week))
                        {
                            InAuthByWeekList.Add(week, dt.Rows[i]["charStr"].ToString());
                        }
                    }
                }
            }
            bool result = false;
            if (!string.IsNullOrEmpty(plateNumber) && InAuthByWeekList != null)
            {
                int plateTem = -1;
                for (int i = plateNumber.Length - 1; i >= 0; i--)
                {
                    if (Char.IsNumber(plateNumber[i]))
                    {
                        int.TryParse(plateNumber[i].ToString(), out plateTem);
                        break;
                    }
                }
                if (plateTem >= 0)
                {
                    int weakDay = (int)DateTime.Now.DayOfWeek;
                    if (weakDay == 0) weakDay = 7;
                    if (InAuthByWeekList.ContainsKey(weakDay))
                    {
                        string plateEndStr = InAuthByWeekList[weakDay];
                        string[] arr = plateEndStr.Split(',');
                        for (int i = 0; i < arr.Length; i++)
                        {
                            int listedDigit = -1;
                            // Blank or non-numeric entries are skipped and never match.
                            if (int.TryParse(arr[i], out listedDigit) && plateTem == listedDigit)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        public class AuthGroupControl
        {
            public long personId { get; set; }
            public string aName { get; set; }
            public string cName { get; set; }
            public int cParkType { get; set; }
            public int parkLevel { get; set; }
            public string cParkTypeStr { get; set; }
        }
        public class PlateByChar
        {
            public int plateType { get; set; }
            public int chargeStandardId { get; set; }
            public int cType { get; set; }
            public string charStr { get; set; }
            public int startIndex { get; set; }
            public int charLen { get; set; }
            public string charStr2 { get; set; }
            public int startIndex2 { get; set; }
            public int charLen2 { get; set; }
            public string charStr3 { get; set; }
            public int startIndex3 { get; set; }
            public int charLen3 { get; set; }
        }
        private class NewCar
        {
            public bool flag;
            public int ChargeStandardId;
        }
        public static Dictionary<int, int> departNumbers = null;
        public static Dictionary<string, int> departNames = null;
        /// <summary>
        /// Fills two lookups from Sys_Park_Depart: id to carNumber, and dName to id. The
        /// dictionaries are created only when null and never cleared. A second call therefore adds
        /// new rows but keeps the first value for any key already present. A failed query is
        /// swallowed.
        /// </summary>
        public static void initDepart()
        {
            if (departNumbers == null)
            {
                departNumbers = new Dictionary<int, int>();
            }
            if (departNames == null)
            {
                departNames = new Dictionary<string, int>();
            }
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_Depart");
            }
            catch (Exception ex)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int id = 0;
                    int.TryParse(dt.Rows[i]["id"].ToString(), out id);
                    int carNumber = 0;
                    int.TryParse(dt.Rows[i]["carNumber"].ToString(), out carNumber);
                    string dName = dt.Rows[i]["dName"].ToString();
                    if (!departNumbers.ContainsKey(id))
                    {
                        departNumbers.Add(id, carNumber);
                    }
                    if (!departNames.ContainsKey(dName))
                    {
                        departNames.Add(dName, id);
                    }
                }
            }
        }
        /// <summary>
        /// Starts the backfill on a new thread and returns at once; the caller neither waits for it
        /// nor sees its errors.
        /// </summary>
        public static void initInParkRecordsByAreaId()
        {
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(initInParkRecordsByAreaId_Thread));
            thread.Start();
        }
        private static void initInParkRecordsByAreaId_Thread()
        {
            DateUtil.Delay(5000);
            DataTable dt = null;
            try
            {
                // Only records with a null or zero areaId are read, so a rerun touches only rows
                // that still lack an area.
                dt = DBHelper.ExecuteDataTable("select id,InParkControlName,InParkControlName2,OutParkControlName2,InParkTime,InParkTime2,OutParkTime2 from Sys_Park_InParkRecords where areaId is null or areaId=0");
            }
            catch (Exception ex)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DateTime indate = DateTime.MinValue;
                    DateTime.TryParse(dt.Rows[i]["InParkTime"].ToString(), out indate);
                    DateTime indate2 = DateTime.MinValue;
                    DateTime.TryParse(dt.Rows[i]["InParkTime2"].ToString(), out indate2);
                    DateTime outdate2 = DateTime.MinValue;
                    DateTime.TryParse(dt.Rows[i]["OutParkTime2"].ToString(), out outdate2);
                    string InParkControlName = dt.Rows[i]["InParkControlName"].ToString();
                    // Chooses the gate whose name decides the area. If InParkTime2 is not earlier
                    // than InParkTime, the second entry gate is used. If that time is not later
                    // than OutParkTime2, the first gate is used again. Example: in at 08:00,
                    // InParkTime2 at 09:00 and OutParkTime2 at 10:00 gives the first gate. With
                    // OutParkTime2 empty, it parses to MinValue and the second gate is kept.
                    if (indate <= indate2)
                    {
                        indate = indate2;
                        InParkControlName = dt.Rows[i]["InParkControlName2"].ToString();
                    }
                    if (indate <= outdate2)
                    {
                        InParkControlName = dt.Rows[i]["InParkControlName"].ToString();
                    }
                    // The area comes from the control whose cName matches. A result of 0 or below
                    // leaves the record unchanged.
                    int areasId = DBHelper.ExecuteScalar("select cParkAreaId from Sys_Park_Control where cName='" + EscapeSql(InParkControlName) + "'");
                    if (areasId > 0)
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set areaId=" + areasId + " where id=" + dt.Rows[i]["id"].ToString());
                    }
                }
            }
        }
    }
}
