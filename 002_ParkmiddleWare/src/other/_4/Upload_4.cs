/*
 * Pushes local parking data to a remote HTTP service whose base address, credentials and tokens
 * live in shared static config. GetToken or RefreshToken must succeed first, because every upload
 * reads the access token they store in config and copy to the INI file. UploadInOutData,
 * UploadMonthlyUserRecharge and UploadDeviceStatus each poll the database, build a parameter
 * dictionary, sign it with Sign_4.CreateSign over the fields added before Sign, and post it as
 * JSON. A row counts as sent once the marker in index is appended to its upload_third column, so
 * unsent rows are fetched again on the next run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Park_middleWare.other._4
{
    /// <summary>
    /// 第四个上传
    /// </summary>
    public class Upload_4
    {
        /// <summary>
        /// Marker appended to upload_third once a row is handled here. Because it is appended
        /// rather than written over, the column can hold other text too, and pending rows are found
        /// by the absence of this marker; for example, an existing value X becomes X{4}.
        /// </summary>
        private const string index = "{4}";
        /// <summary>
        /// Each upload method locks its own object. Concurrent calls of the same method therefore
        /// run one at a time, while different upload methods can overlap.
        /// </summary>
        private static readonly Object inOutDataLock = new Object();
        private static readonly Object rechargeLock = new Object();
        private static readonly Object deviceStatusLock = new Object();
        /// <summary>
        /// 更新令牌
        /// </summary>
        /// <returns></returns>
        public static Boolean GetToken()
        {
            // Logs in with the user name and password to get both tokens. Nonce comes from
            // GetTimeSpan of the current time. Sign is computed while the dictionary holds only
            // the four fields above, so the signature does not cover itself.
            Dictionary<String, Object> queryArgs = new Dictionary<string, object>();
            queryArgs.Add("AppId", Park_middleWare.config.middleConfig.SysUpload4_AppId);
            queryArgs.Add("Nonce", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now).ToString());
            queryArgs.Add("UserName", Park_middleWare.config.middleConfig.SysUpload4_UserName);
            queryArgs.Add("Password", Park_middleWare.config.middleConfig.SysUpload4_PassWord);
            queryArgs.Add("Sign", Sign_4.CreateSign(queryArgs, Park_middleWare.config.middleConfig.SysUpload4_SecretKey));

            // Posts to the base URL plus /auth/token. A null or empty reply goes straight to
            // returning false.
            String response = Park_charge.unit.HttpUtil.PostByJson(Park_middleWare.config.middleConfig.SysUpload4_Url + "/auth/token", Newtonsoft.Json.JsonConvert.SerializeObject(queryArgs));
            if (!String.IsNullOrEmpty(response))
            {
                Newtonsoft.Json.Linq.JObject jsonObject = null;
                try
                {
                    // A parse failure is logged and leaves jsonObject null, which also ends in
                    // false.
                    jsonObject = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception e)
                {
                    Park_common.logs.Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + response);
                }
                if (jsonObject != null)
                {
                    if (jsonObject.ContainsKey("RetCode"))
                    {
                        String retCode = jsonObject.GetValue("RetCode").ToString();
                        // RetCode is compared as text, so only a value whose string form is 0
                        // counts as success.
                        if ("0".Equals(retCode))
                        {
                            if (jsonObject.ContainsKey("Data"))
                            {
                                Newtonsoft.Json.Linq.JObject retData = (Newtonsoft.Json.Linq.JObject)jsonObject.GetValue("Data");
                                if (retData != null)
                                {
                                    // Both tokens are required. If either is missing, nothing is
                                    // stored and the method returns false.
                                    if (retData.ContainsKey("AccessToken") && retData.ContainsKey("RefreshToken"))
                                    {
                                        // The tokens and the time they were obtained go to shared
                                        // config, where the upload methods read them. They are
                                        // also written to the ParkMiddle section of the INI file,
                                        // with the time formatted as yyyy-MM-dd HH:mm:ss.
                                        Park_middleWare.config.middleConfig.SysUpload4_AccessToken = retData.GetValue("AccessToken").ToString();
                                        Park_middleWare.config.middleConfig.SysUpload4_RefreshToken = retData.GetValue("RefreshToken").ToString();
                                        Park_middleWare.config.middleConfig.SysUpload4_AccessToken_DateTime = DateTime.Now;
                                        Form_Main.ini.IniWriteValue("ParkMiddle", "SysUpload4_AccessToken", Park_middleWare.config.middleConfig.SysUpload4_AccessToken);
                                        Form_Main.ini.IniWriteValue("ParkMiddle", "SysUpload4_RefreshToken", Park_middleWare.config.middleConfig.SysUpload4_RefreshToken);
                                        Form_Main.ini.IniWriteValue("ParkMiddle", "SysUpload4_AccessToken_DateTime", Park_middleWare.config.middleConfig.SysUpload4_AccessToken_DateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Every failure path lands here and leaves the stored tokens untouched.
            return false;
        }
        /// <summary>
        /// 刷新令牌
        /// </summary>
        /// <returns></returns>
        public static Boolean RefreshToken()
        {
            // Exchanges the stored refresh token for a new access token, so it needs a refresh
            // token saved earlier by GetToken or already present in config. Nonce and signing work
            // as in GetToken.
            Dictionary<String, Object> queryArgs = new Dictionary<string, object>();
            queryArgs.Add("AppId", Park_middleWare.config.middleConfig.SysUpload4_AppId);
            queryArgs.Add("Nonce", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now).ToString());
            queryArgs.Add("RefreshToken", Park_middleWare.config.middleConfig.SysUpload4_RefreshToken);
            queryArgs.Add("Sign", Sign_4.CreateSign(queryArgs, Park_middleWare.config.middleConfig.SysUpload4_SecretKey));

            // Posts to the base URL plus /auth/refresh. Reply parsing matches GetToken.
            String response = Park_charge.unit.HttpUtil.PostByJson(Park_middleWare.config.middleConfig.SysUpload4_Url + "/auth/refresh", Newtonsoft.Json.JsonConvert.SerializeObject(queryArgs));
            if (!String.IsNullOrEmpty(response))
            {
                Newtonsoft.Json.Linq.JObject jsonObject = null;
                try
                {
                    jsonObject = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                }
                catch (Exception e)
                {
                    Park_common.logs.Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + response);
                }
                if (jsonObject != null)
                {
                    if (jsonObject.ContainsKey("RetCode"))
                    {
                        String retCode = jsonObject.GetValue("RetCode").ToString();
                        if ("0".Equals(retCode))
                        {
                            if (jsonObject.ContainsKey("Data"))
                            {
                                Newtonsoft.Json.Linq.JObject retData = (Newtonsoft.Json.Linq.JObject)jsonObject.GetValue("Data");
                                if (retData != null)
                                {
                                    // Only AccessToken is read from the reply. The stored refresh
                                    // token is kept as it is, and only the access token and its
                                    // timestamp are updated in config and in the INI file.
                                    if (retData.ContainsKey("AccessToken"))
                                    {
                                        Park_middleWare.config.middleConfig.SysUpload4_AccessToken = retData.GetValue("AccessToken").ToString();
                                        Park_middleWare.config.middleConfig.SysUpload4_AccessToken_DateTime = DateTime.Now;
                                        Form_Main.ini.IniWriteValue("ParkMiddle", "SysUpload4_AccessToken", Park_middleWare.config.middleConfig.SysUpload4_AccessToken);
                                        Form_Main.ini.IniWriteValue("ParkMiddle", "SysUpload4_AccessToken_DateTime", Park_middleWare.config.middleConfig.SysUpload4_AccessToken_DateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns false on an empty reply, unparsable JSON, a nonzero RetCode or a missing
            // AccessToken.
            return false;
        }
        /// <summary>
        /// 上传车辆进出场记录
        /// </summary>
        public static void UploadInOutData()
        {
            // Handles entries and then exits in one pass under inOutDataLock. Each half takes up
            // to five pending rows, newest first, and rows that were not accepted stay pending for
            // later runs.
            lock (inOutDataLock)
            {
                //入场
                System.Data.DataTable dt = null;
                try
                {
                    // A row is pending when upload_third is null, empty, or lacks this uploader's
                    // marker. Query failures are logged and leave dt null, so that half of the
                    // run does nothing.
                    dt = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY InParkTime DESC");
                }
                catch (Exception e)
                {
                    Park_common.logs.Log.Warn("查询入场记录异常：" + e.Message);
                }
                // An empty or failed query skips straight to the delay and the exit half.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (Int32 i = 0; i < dt.Rows.Count; i++)
                    {
                        Int64 id;
                        // An unparsable id leaves 0, which is then used in the UPDATE statements
                        // below.
                        Int64.TryParse(dt.Rows[i]["id"].ToString(), out id);
                        Int32 plateType;
                        // An unparsable plateType leaves 0, which falls to the default CarType
                        // below.
                        Int32.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType);
                        //白名单车辆
                        if (Park_middleWare.config.middleConfig.ThirdByPlateList != null && Park_middleWare.config.middleConfig.ThirdByPlateList.ContainsKey(dt.Rows[i]["plateNumber"].ToString() + "_4"))
                        {
                            // Appends the marker instead of replacing the column, so any other
                            // text already in upload_third is kept.
                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                        }
                        else
                        {
                            Dictionary<String, Object> queryArgs = new Dictionary<string, object>();
                            queryArgs.Add("AppId", Park_middleWare.config.middleConfig.SysUpload4_AppId);
                            queryArgs.Add("Nonce", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now).ToString());
                            queryArgs.Add("AccessToken", Park_middleWare.config.middleConfig.SysUpload4_AccessToken);
                            queryArgs.Add("PlateId", dt.Rows[i]["plateNumber"].ToString());
                            // Maps the stored plate color name to the number sent as PlateColor.
                            // Any other name, including an empty one, sends 0.
                            switch (dt.Rows[i]["plateColor"].ToString())
                            {
                                case "蓝色":
                                    queryArgs.Add("PlateColor", 1);
                                    break;
                                case "黄色":
                                    queryArgs.Add("PlateColor", 2);
                                    break;
                                case "白色":
                                    queryArgs.Add("PlateColor", 3);
                                    break;
                                case "黑色":
                                    queryArgs.Add("PlateColor", 4);
                                    break;
                                default:
                                    queryArgs.Add("PlateColor", 0);
                                    break;
                            }
                            // InTime is sent as the default string form of the column value.
                            queryArgs.Add("InTime", dt.Rows[i]["InParkTime"].ToString());
                            // plateType 1 sends CarType 2 and plateType 2 sends 3. Any other
                            // value, including an unparsable one that became 0, sends 2.
                            switch (plateType)
                            {
                                case 1:
                                    queryArgs.Add("CarType", 2);
                                    break;
                                case 2:
                                    queryArgs.Add("CarType", 3);
                                    break;
                                default:
                                    queryArgs.Add("CarType", 2);
                                    break;
                            }
                            queryArgs.Add("InVideoId", dt.Rows[i]["InParkControlNumber"].ToString());
                            queryArgs.Add("InGateId", dt.Rows[i]["InParkControlName"].ToString());

                            String Id = dt.Rows[i]["id"].ToString();
                            if (Id != null)
                            {
                                //长度不足10位，左边补0
                                if (Id.Length < 10)
                                {
                                    // Prepends '0' until the id is ten characters long; for
                                    // example, 123 becomes 0000000123.
                                    for (; Id.Length < 10; Id = '0' + Id) ;
                                }
                                else
                                {
                                    // Longer ids keep only their first ten characters; for
                                    // example, 123456789012 becomes 1234567890. An id of exactly
                                    // ten characters is kept whole.
                                    Id = Id.Substring(0, 10);
                                }
                            }

                            DateTime InParkTime;
                            // If InParkTime does not parse, it stays DateTime.MinValue and the
                            // session id is built from that value.
                            DateTime.TryParse(dt.Rows[i]["InParkTime"].ToString(), out InParkTime);
                            // SessionId is the string of GetTimeSpan for the entry time minus its
                            // first character, then A, then the ten-character id. For example, if
                            // that string is 98765 and the id is 123, the result is
                            // 8765A0000000123. The exit branch builds its SessionId the same way
                            // from the row's inParkID and InParkTime.
                            String SessionId = Park_common.unit.DateUtil.GetTimeSpan(InParkTime).ToString().Substring(1) + "A" + Id;
                            queryArgs.Add("SessionId", SessionId);
                            //计算剩余车位数（暨空闲车位数）
                            int parkTotalCount = Park_common.unit.DBHelper.ExecuteScalar("select a.allTotalCount from Sys_Park_Control c INNER JOIN Sys_Park_Area a on c.cParkAreaId=a.id where c.cName='" + dt.Rows[i]["InParkControlName"].ToString().Replace("'", "''") + "'");
                            // parkId is the area id of the entry gate, inserted unquoted into the
                            // count query below.
                            int parkId = Park_common.unit.DBHelper.ExecuteScalar("select c.cParkAreaId from Sys_Park_Control c where c.cName='" + dt.Rows[i]["InParkControlName"].ToString().Replace("'", "''") + "'");
                            // Counts entry records whose first or second gate name belongs to a
                            // control in that area.
                            int subCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r,V_Park_Control c where (r.InParkControlName2=c.cName or r.InParkControlName=c.cName)  and c.cParkAreaId=" + parkId);

                            // Free spaces are the total minus that count, floored at 0. For
                            // example, 200 total and 230 counted gives -30, which is sent as 0.
                            int ParkFreeNum = parkTotalCount - subCount;
                            if (ParkFreeNum < 0)
                            {
                                ParkFreeNum = 0;
                            }
                            queryArgs.Add("ParkFreeNum", ParkFreeNum);
                            // Sign is added after ParkFreeNum, so the signature covers every field
                            // above it.
                            queryArgs.Add("Sign", Sign_4.CreateSign(queryArgs, Park_middleWare.config.middleConfig.SysUpload4_SecretKey));
                            //先上传图片
                            UploadPhoto(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["InParkControlImageName"].ToString(), SessionId, 1, ParkFreeNum);

                            // Posts the entry to the base URL plus /parking/in.
                            String response = Park_charge.unit.HttpUtil.PostByJson(Park_middleWare.config.middleConfig.SysUpload4_Url + "/parking/in", Newtonsoft.Json.JsonConvert.SerializeObject(queryArgs));
                            // result_4 is created on first use, so the counters below always have
                            // an object to update.
                            if (Form_Main.uploadResult.result_4 == null)
                            {
                                Form_Main.uploadResult.result_4 = new Park_middleWare.other.result.Result_Count();
                            }
                            Boolean isSuccess = false;
                            // An empty reply leaves isSuccess false and counts as a failure.
                            if (!String.IsNullOrEmpty(response))
                            {
                                Newtonsoft.Json.Linq.JObject jsonObject = null;
                                try
                                {
                                    jsonObject = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                                }
                                catch (Exception e)
                                {
                                    Park_common.logs.Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + response);
                                }
                                if (jsonObject != null)
                                {
                                    if (jsonObject.ContainsKey("RetCode"))
                                    {
                                        String retCode = jsonObject.GetValue("RetCode").ToString();
                                        // Only RetCode 0 marks the row as sent. Anything else
                                        // leaves it pending for a later run and adds to FailCount.
                                        if ("0".Equals(retCode))
                                        {
                                            isSuccess = true;
                                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                                        }
                                    }
                                }
                            }
                            if (isSuccess)
                            {
                                Form_Main.uploadResult.result_4.SuccessCount++;
                            }
                            else
                            {
                                Form_Main.uploadResult.result_4.FailCount++;
                            }
                        }
                    }
                }
                //延时200毫秒
                Park_common.unit.DateUtil.Delay(200);
                //出场
                dt = null;
                try
                {
                    // The exit half applies the same selection rule to Sys_Park_OutParkRecords,
                    // newest OutParkTime first. dt was reset just above, so a failed query here
                    // cannot reuse the entry rows.
                    dt = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY OutParkTime DESC");
                }
                catch (Exception e)
                {
                    Park_common.logs.Log.Warn("查询出场记录异常：" + e.Message);
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (Int32 i = 0; i < dt.Rows.Count; i++)
                    {
                        Int64 id;
                        Int64.TryParse(dt.Rows[i]["id"].ToString(), out id);
                        Int32 plateType;
                        Int32.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType);
                        //白名单车辆
                        if (Park_middleWare.config.middleConfig.ThirdByPlateList != null && Park_middleWare.config.middleConfig.ThirdByPlateList.ContainsKey(dt.Rows[i]["plateNumber"].ToString() + "_4"))
                        {
                            // Whitelisted plates are marked without being sent or counted, as in
                            // the entry half.
                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                        }
                        else
                        {

                            Dictionary<String, Object> queryArgs = new Dictionary<string, object>();
                            queryArgs.Add("AppId", Park_middleWare.config.middleConfig.SysUpload4_AppId);
                            queryArgs.Add("Nonce", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now).ToString());
                            queryArgs.Add("AccessToken", Park_middleWare.config.middleConfig.SysUpload4_AccessToken);
                            queryArgs.Add("PlateId", dt.Rows[i]["plateNumber"].ToString());
                            // The color and car type mappings match the entry upload.
                            switch (dt.Rows[i]["plateColor"].ToString())
                            {
                                case "蓝色":
                                    queryArgs.Add("PlateColor", 1);
                                    break;
                                case "黄色":
                                    queryArgs.Add("PlateColor", 2);
                                    break;
                                case "白色":
                                    queryArgs.Add("PlateColor", 3);
                                    break;
                                case "黑色":
                                    queryArgs.Add("PlateColor", 4);
                                    break;
                                default:
                                    queryArgs.Add("PlateColor", 0);
                                    break;
                            }
                            // An exit carries both the entry and exit times and both gates' device
                            // numbers and names.
                            queryArgs.Add("InTime", dt.Rows[i]["InParkTime"].ToString());
                            queryArgs.Add("OutTime", dt.Rows[i]["OutParkTime"].ToString());
                            switch (plateType)
                            {
                                case 1:
                                    queryArgs.Add("CarType", 2);
                                    break;
                                case 2:
                                    queryArgs.Add("CarType", 3);
                                    break;
                                default:
                                    queryArgs.Add("CarType", 2);
                                    break;
                            }
                            queryArgs.Add("InVideoId", dt.Rows[i]["InParkControlNumber"].ToString());
                            queryArgs.Add("InGateId", dt.Rows[i]["InParkControlName"].ToString());
                            queryArgs.Add("OutVideoId", dt.Rows[i]["OutParkControlNumber"].ToString());
                            queryArgs.Add("OutGateId", dt.Rows[i]["OutParkControlName"].ToString());

                            // The session id uses the entry record id stored on this row, padded
                            // or cut to ten characters exactly as for entries.
                            String inParkID = dt.Rows[i]["inParkID"].ToString();
                            if (inParkID != null)
                            {
                                //长度不足10位，左边补0
                                if (inParkID.Length < 10)
                                {
                                    for (; inParkID.Length < 10; inParkID = '0' + inParkID) ;
                                }
                                else
                                {
                                    inParkID = inParkID.Substring(0, 10);
                                }
                            }
                            DateTime InParkTime;
                            DateTime.TryParse(dt.Rows[i]["InParkTime"].ToString(), out InParkTime);
                            String SessionId = Park_common.unit.DateUtil.GetTimeSpan(InParkTime).ToString().Substring(1) + "A" + inParkID;
                            queryArgs.Add("SessionId", SessionId);

                            //计算剩余车位数（暨空闲车位数）
                            int parkTotalCount = Park_common.unit.DBHelper.ExecuteScalar("select a.allTotalCount from Sys_Park_Control c INNER JOIN Sys_Park_Area a on c.cParkAreaId=a.id where c.cName='" + dt.Rows[i]["InParkControlName"].ToString().Replace("'", "''") + "'");
                            int parkId = Park_common.unit.DBHelper.ExecuteScalar("select c.cParkAreaId from Sys_Park_Control c where c.cName='" + dt.Rows[i]["InParkControlName"].ToString().Replace("'", "''") + "'");
                            int subCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r,V_Park_Control c where (r.InParkControlName2=c.cName or r.InParkControlName=c.cName)  and c.cParkAreaId=" + parkId);

                            int ParkFreeNum = parkTotalCount - subCount;
                            if (ParkFreeNum < 0)
                            {
                                ParkFreeNum = 0;
                            }
                            queryArgs.Add("ParkFreeNum", ParkFreeNum);
                            Decimal receiveMoney;
                            // Amounts that do not parse leave 0.
                            Decimal.TryParse(dt.Rows[i]["receiveMoney"].ToString(), out receiveMoney);
                            Decimal nowPayMoney;
                            Decimal.TryParse(dt.Rows[i]["nowPayMoney"].ToString(), out nowPayMoney);
                            Decimal prePayMoney;
                            Decimal.TryParse(dt.Rows[i]["prePayMoney"].ToString(), out prePayMoney);
                            // Amounts are sent in hundredths. RealCharge is nowPayMoney plus
                            // prePayMoney and PayCharge is receiveMoney; for example, 12.50 plus
                            // 3.00 gives 1550. The Int32 cast drops any fraction left after
                            // multiplying, so 0.015 gives 1.
                            queryArgs.Add("RealCharge", (Int32)((nowPayMoney + prePayMoney) * 100));
                            queryArgs.Add("PayCharge", (Int32)(receiveMoney * 100));
                            queryArgs.Add("Sign", Sign_4.CreateSign(queryArgs, Park_middleWare.config.middleConfig.SysUpload4_SecretKey));
                            //先上传图片
                            UploadPhoto(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["OutParkControlImageName"].ToString(), SessionId, 2, ParkFreeNum);

                            // Posts the exit to the base URL plus /parking/out.
                            String response = Park_charge.unit.HttpUtil.PostByJson(Park_middleWare.config.middleConfig.SysUpload4_Url + "/parking/out", Newtonsoft.Json.JsonConvert.SerializeObject(queryArgs));
                            if (Form_Main.uploadResult.result_4 == null)
                            {
                                Form_Main.uploadResult.result_4 = new Park_middleWare.other.result.Result_Count();
                            }
                            Boolean isSuccess = false;
                            if (!String.IsNullOrEmpty(response))
                            {
                                Newtonsoft.Json.Linq.JObject jsonObject = null;
                                try
                                {
                                    jsonObject = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                                }
                                catch (Exception e)
                                {
                                    Park_common.logs.Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + response);
                                }
                                if (jsonObject != null)
                                {
                                    if (jsonObject.ContainsKey("RetCode"))
                                    {
                                        String retCode = jsonObject.GetValue("RetCode").ToString();
                                        // Success marks the exit row and allows the offline
                                        // payment post below.
                                        if ("0".Equals(retCode))
                                        {
                                            isSuccess = true;
                                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                                        }
                                    }
                                }
                            }
                            if (isSuccess)
                            {
                                Form_Main.uploadResult.result_4.SuccessCount++;
                            }
                            else
                            {
                                Form_Main.uploadResult.result_4.FailCount++;
                            }
                            /*
                             * 如果实际缴费大于0，或者实缴金额为0
                             * 则说明是预支付场景
                             * 上传离线支付信息
                             */
                            if (isSuccess && (nowPayMoney > 0 || receiveMoney == 0))
                            {
                                // Runs only after the exit was accepted and when nowPayMoney is
                                // above 0 or receiveMoney is 0; for example, nowPayMoney 0 with
                                // receiveMoney 5 skips it. The dictionary is cleared and refilled,
                                // so the new Sign covers only the payment fields.
                                queryArgs.Clear();
                                queryArgs.Add("AppId", Park_middleWare.config.middleConfig.SysUpload4_AppId);
                                queryArgs.Add("Nonce", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now).ToString());
                                queryArgs.Add("AccessToken", Park_middleWare.config.middleConfig.SysUpload4_AccessToken);
                                queryArgs.Add("PlateId", dt.Rows[i]["plateNumber"].ToString());
                                // inParkID is already ten characters from the exit step, so this
                                // leaves it unchanged. The SessionId below therefore equals the
                                // one sent with the exit.
                                if (inParkID != null)
                                {
                                    //长度不足10位，左边补0
                                    if (inParkID.Length < 10)
                                    {
                                        for (; inParkID.Length < 10; inParkID = '0' + inParkID) ;
                                    }
                                    else
                                    {
                                        inParkID = inParkID.Substring(0, 10);
                                    }
                                }

                                DateTime.TryParse(dt.Rows[i]["InParkTime"].ToString(), out InParkTime);
                                SessionId = Park_common.unit.DateUtil.GetTimeSpan(InParkTime).ToString().Substring(1) + "A" + inParkID;
                                queryArgs.Add("SessionId", SessionId);

                                // DiscountCharge sums freeMoney for freeType 2 details of this
                                // entry and is sent in hundredths. A result that does not parse as
                                // a decimal leaves 0.
                                String discount = Park_common.unit.DBHelper.ExecuteValue("select SUM(freeMoney) from V_Park_InParkRecords_freeDetail where freeType=2 and InParkID='" + dt.Rows[i]["inParkID"].ToString().Replace("'", "''") + "'");
                                Decimal discount_d;
                                Decimal.TryParse(discount, out discount_d);
                                queryArgs.Add("DiscountCharge", (Int32)(discount_d * 100));
                                // DiscountTime sums freeTime for freeType 1 details. A result that
                                // does not parse as an integer leaves 0.
                                String freeTime = Park_common.unit.DBHelper.ExecuteValue("select SUM(freeTime) from V_Park_InParkRecords_freeDetail where freeType=1 and InParkID='" + dt.Rows[i]["inParkID"].ToString().Replace("'", "''") + "'");
                                Int32 freeTime_i;
                                Int32.TryParse(freeTime, out freeTime_i);
                                queryArgs.Add("DiscountTime", freeTime_i);


                                //授权方式，0：现金；1：微信；2：支付宝；3：钱包；
                                queryArgs.Add("PayType", 0);
                                // authType 0 sends PayType 0, 1 sends 4, 2 sends 6, 3 sends 7, and
                                // any other number sends 4. An unparsable authType becomes 0 and
                                // sends 0. The indexer overwrites the placeholder added above,
                                // because calling Add again with the same key would throw.
                                Int32 authType;
                                Int32.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                                switch (authType)
                                {
                                    case 0:
                                        queryArgs["PayType"] = 0;
                                        break;
                                    case 1:
                                        queryArgs["PayType"] = 4;
                                        break;
                                    case 2:
                                        queryArgs["PayType"] = 6;
                                        break;
                                    case 3:
                                        queryArgs["PayType"] = 7;
                                        break;
                                    default:
                                        queryArgs["PayType"] = 4;
                                        break;
                                }

                                // PayNo is the exit record's own id, without padding.
                                queryArgs.Add("PayNo", dt.Rows[i]["id"].ToString());
                                queryArgs.Add("InTime", dt.Rows[i]["InParkTime"].ToString());
                                queryArgs.Add("OutTime", dt.Rows[i]["OutParkTime"].ToString());
                                Int32 ParkingTime;
                                // ParkingTime is parkHourMinutes as an integer. A non-integer
                                // value leaves 0.
                                Int32.TryParse(dt.Rows[i]["parkHourMinutes"].ToString(), out ParkingTime);
                                queryArgs.Add("ParkingTime", ParkingTime);

                                queryArgs.Add("RealCharge", (Int32)((nowPayMoney + prePayMoney) * 100));
                                queryArgs.Add("PayCharge", (Int32)(receiveMoney * 100));
                                queryArgs.Add("Sign", Sign_4.CreateSign(queryArgs, Park_middleWare.config.middleConfig.SysUpload4_SecretKey));
                                // The reply from /parking/offlinePay is ignored, so a failure here
                                // is neither counted nor retried.
                                Park_charge.unit.HttpUtil.PostByJson(Park_middleWare.config.middleConfig.SysUpload4_Url + "/parking/offlinePay", Newtonsoft.Json.JsonConvert.SerializeObject(queryArgs));
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="PlateNumber">车牌</param>
        /// <param name="ControlImageName">图片名</param>
        /// <param name="SessionId">停车会话</param>
        /// <param name="InOutType">
        ///     "入场：1",
        ///     "出场：2",
        /// </param>
        /// <param name="ParkFreeNum">空余车位数</param>
        /// <returns></returns>
        public static Boolean UploadPhoto(String PlateNumber, String ControlImageName, String SessionId, Int32 InOutType, Int32 ParkFreeNum)
        {
            // Sends one image for a session and returns true only when the service answers RetCode
            // 0. Both callers in UploadInOutData ignore the return value.
            Dictionary<String, Object> map = new Dictionary<string, object>();
            map.Add("AppId", Park_middleWare.config.middleConfig.SysUpload4_AppId);
            map.Add("AccessToken", Park_middleWare.config.middleConfig.SysUpload4_AccessToken);
            map.Add("Nonce", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now).ToString());
            map.Add("PlateId", PlateNumber);
            //原图路径
            String iamgeUrl = Park_common.config.ParkConfig.ParkImgUrl + ControlImageName;
            String imageBase64 = Park_charge.unit.ImageUtil.GetThumImageToBase64(iamgeUrl);
            // Strips the data:image/jpg;base64, prefix so only the Base64 payload is sent. Any
            // other prefix passes through unchanged.
            imageBase64 = imageBase64.Replace("data:image/jpg;base64,", "");
            map.Add("Image", imageBase64);
            // ImageName is the part after the last backslash; for example, a\b\c.jpg gives c.jpg.
            // With no backslash, LastIndexOf returns -1 and the whole name is kept.
            map.Add("ImageName", ControlImageName.Substring(ControlImageName.LastIndexOf("\\") + 1));
            map.Add("UploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            map.Add("SessionId", SessionId);
            map.Add("InOut", InOutType);

            map.Add("ParkFreeNum", ParkFreeNum);
            // The signature covers every field above, including the Base64 image.
            map.Add("Sign", Sign_4.CreateSign(map, Park_middleWare.config.middleConfig.SysUpload4_SecretKey));


            // Unlike the other posts, the dictionary is passed to PostByJson as it is instead of
            // being serialized first.
            String resp = Park_charge.unit.HttpUtil.PostByJson(Park_middleWare.config.middleConfig.SysUpload4_Url + "/parking/photo", map);
            if (!String.IsNullOrEmpty(resp))
            {
                Newtonsoft.Json.Linq.JObject jsonObject = null;
                try
                {
                    jsonObject = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(resp);
                }
                catch (Exception e)
                {
                    Park_common.logs.Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + resp);
                }
                if (jsonObject != null)
                {
                    if (jsonObject.ContainsKey("RetCode"))
                    {
                        String retCode = jsonObject.GetValue("RetCode").ToString();
                        if ("0".Equals(retCode))
                        {
                            Park_common.logs.Log.Debug("上传图片 " + map["ImageName"] + " 成功");
                            return true;
                        }
                    }
                }
            }
            // An empty reply, unparsable JSON or a nonzero RetCode all log a failure with the
            // image name.
            Park_common.logs.Log.Debug("上传图片 " + map["ImageName"] + " 失败");
            return false;
        }
        /// <summary>
        /// 上传月租用户充值
        /// </summary>
        public static void UploadMonthlyUserRecharge()
        {
            // Sends up to five pending monthly recharge rows per run, newest createTime first,
            // under rechargeLock.
            lock (rechargeLock)
            {
                System.Data.DataTable dt = null;
                try
                {
                    // Uses the same pending rule as the in and out records, applied to
                    // Sys_Park_PlateCharge.
                    dt = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_PlateCharge where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY createTime DESC");
                }
                catch (Exception e)
                {
                    Park_common.logs.Log.Warn("查询月租充值记录异常：" + e.Message);
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (Int32 i = 0; i < dt.Rows.Count; i++)
                    {
                        Int64 id;
                        Int64.TryParse(dt.Rows[i]["id"].ToString(), out id);
                        //白名单车辆
                        if (Park_middleWare.config.middleConfig.ThirdByPlateList != null && Park_middleWare.config.middleConfig.ThirdByPlateList.ContainsKey(dt.Rows[i]["plateNumber"].ToString() + "_4"))
                        {
                            // Whitelisted plates are marked as handled without being sent.
                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                        }
                        else
                        {
                            Dictionary<String, Object> queryArgs = new Dictionary<string, object>();
                            queryArgs.Add("AppId", Park_middleWare.config.middleConfig.SysUpload4_AppId);
                            queryArgs.Add("Nonce", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now).ToString());
                            queryArgs.Add("AccessToken", Park_middleWare.config.middleConfig.SysUpload4_AccessToken);
                            queryArgs.Add("PlateId", dt.Rows[i]["plateNumber"].ToString());
                            // Phone, name and address come from the row. IdCard is always sent as
                            // an empty string.
                            queryArgs.Add("Telephone", dt.Rows[i]["personPhone"].ToString());
                            queryArgs.Add("UserName", dt.Rows[i]["personName"].ToString());
                            queryArgs.Add("Address", dt.Rows[i]["personAddress"].ToString());
                            queryArgs.Add("IdCard", "");
                            queryArgs.Add("BeginTime", dt.Rows[i]["beginTime"].ToString());
                            queryArgs.Add("EndTime", dt.Rows[i]["endTime"].ToString());
                            // RechargeId is the parsed row id, so an unparsable id sends 0.
                            queryArgs.Add("RechargeId", id.ToString());
                            Decimal factMoney;
                            Decimal.TryParse(dt.Rows[i]["factMoney"].ToString(), out factMoney);
                            // The paid amount is sent in hundredths with any remaining fraction
                            // dropped; for example, 300.00 gives 30000.
                            queryArgs.Add("PayCharge", (Int32)(factMoney * 100));
                            // PayType is fixed at 0 for recharges.
                            queryArgs.Add("PayType", 0);
                            queryArgs.Add("OperatorId", dt.Rows[i]["createName"].ToString());
                            queryArgs.Add("Sign", Sign_4.CreateSign(queryArgs, Park_middleWare.config.middleConfig.SysUpload4_SecretKey));
                            // Posts to the base URL plus /parking/monthlyUserRecharge. No success
                            // or failure counters are kept for recharges.
                            String response = Park_charge.unit.HttpUtil.PostByJson(Park_middleWare.config.middleConfig.SysUpload4_Url + "/parking/monthlyUserRecharge", Newtonsoft.Json.JsonConvert.SerializeObject(queryArgs));
                            if (!String.IsNullOrEmpty(response))
                            {
                                Newtonsoft.Json.Linq.JObject jsonObject = null;
                                try
                                {
                                    jsonObject = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(response);
                                }
                                catch (Exception e)
                                {
                                    Park_common.logs.Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + response);
                                }
                                if (jsonObject != null)
                                {
                                    if (jsonObject.ContainsKey("RetCode"))
                                    {
                                        String retCode = jsonObject.GetValue("RetCode").ToString();
                                        if ("0".Equals(retCode))
                                        {
                                            // Only RetCode 0 marks the row. Otherwise it stays
                                            // pending and is fetched again on the next run.
                                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 设备状态信息
        /// </summary>
        public static void UploadDeviceStatus()
        {
            // Reports each control whose cCameraState is below 3 on every run. No row is marked,
            // so the same controls are reported again each time.
            lock (deviceStatusLock)
            {
                System.Data.DataTable dt = null;
                try
                {
                    // A query failure is logged, and the run then sends nothing.
                    dt = Park_common.unit.DBHelper.ExecuteDataTable("select cName,cNumber from V_Park_Control where cCameraState<3");
                }
                catch (Exception e)
                {
                    Park_common.logs.Log.Warn("查询设备状态异常：" + e.Message);
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (Int32 i = 0; i < dt.Rows.Count; i++)
                    {
                        // Passageway is the control name, and DeviceName appends a fixed suffix to
                        // it. DeviceType, OnlineStatus and DeviceStatus are the same constants for
                        // every control.
                        Dictionary<String, Object> queryArgs = new Dictionary<string, object>();
                        queryArgs.Add("AppId", Park_middleWare.config.middleConfig.SysUpload4_AppId);
                        queryArgs.Add("Nonce", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now).ToString());
                        queryArgs.Add("AccessToken", Park_middleWare.config.middleConfig.SysUpload4_AccessToken);
                        queryArgs.Add("Passageway", dt.Rows[i]["cName"].ToString());
                        queryArgs.Add("DeviceName", dt.Rows[i]["cName"].ToString() + "-道闸设备");
                        queryArgs.Add("DeviceType", 3);
                        queryArgs.Add("OnlineStatus", 0);
                        queryArgs.Add("DeviceStatus", 0);
                        queryArgs.Add("Sign", Sign_4.CreateSign(queryArgs, Park_middleWare.config.middleConfig.SysUpload4_SecretKey));
                        // The reply from /parking/deviceStatus is ignored. The 300 ms pause after
                        // each post spaces out the requests.
                        Park_charge.unit.HttpUtil.PostByJson(Park_middleWare.config.middleConfig.SysUpload4_Url + "/parking/deviceStatus", Newtonsoft.Json.JsonConvert.SerializeObject(queryArgs));
                        //延时300毫秒
                        Park_common.unit.DateUtil.Delay(300);
                    }
                }
            }
        }
    }
}
