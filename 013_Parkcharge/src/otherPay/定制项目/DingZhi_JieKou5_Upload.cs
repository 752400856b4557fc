/*
 * Connects the parking charge program to an external parking platform through signed JSON posts.
 * Every request is a dictionary of fields, most of them stamped with AppId, a time-based Nonce and
 * the access token, and signed by CreateSign with an HMAC-SHA256 over the sorted fields.
 * GetTokenStr keeps one shared access token: it logs in through GetToken the first time and renews
 * the token through RefreshToken once it ages, and nearly every payload builder calls it.
 * UploadInOutData polls the entry and exit tables for rows without the upload marker, sends a
 * photo and a notice for each row, and marks the rows the platform accepts; exit rows can also
 * produce an offline payment notice. UploadDeviceStatus and UploadHeartBeat report gate status and
 * daily counts, and cloudPayThread queues platform deductions that, once accepted, are saved as
 * prepayments and broadcast to local listeners.
 */
using Park_common.logs;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_common.unit;
using Park_charge.inout;
using Park_charge_dao.plate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Park_charge.otherPay.定制项目
{
    class DingZhi_JieKou5_Upload
    {
        //上传记录的标记
        const String index = "{tyx}";

        /// <summary>
        /// Token state shared by every request builder: GetToken fills both tokens and the
        /// timestamp, RefreshToken replaces only the access token and timestamp, and GetTokenStr
        /// reads all three to decide whether to renew.
        /// </summary>
        static String SysUpload5_AccessToken = null;
        /// <summary>
        /// Set only by a successful full login; RefreshToken sends it back but never changes it, so
        /// it stays the same until the next GetToken succeeds.
        /// </summary>
        static String SysUpload5_RefreshToken = null;
        /// <summary>
        /// Time of the last successful login or refresh; GetTokenStr measures the token's age from
        /// it.
        /// </summary>
        static DateTime SysUpload5_AccessToken_DateTime;

        #region 云端自动缴费
        #region 根据插件结果，支付
        /// <summary>
        /// Held around each cloudPay call inside the queue, so deductions run one at a time even
        /// though the queue is not set to a single thread.
        /// </summary>
        private static readonly object obj = new object();
        /// <summary>
        /// Shared by every cloudPayThread call and released by DisposeQueue; this class never
        /// reassigns it.
        /// </summary>
        static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false
        };
        /// <summary>
        /// 根据插件结果，支付
        /// </summary>
        /// <param name="plate">支付车辆信息</param>
        public static void cloudPayThread(ParkPlateInfo plate)
        {
            // Returns at once without a result; the deduction runs later through the queue, and
            // any exception from it is logged inside PayByPlateThread, not thrown to this caller.
            PayByPlateThread(asyncTaskQueue, plate);
        }
        /// <summary>
        /// 根据插件结果，支付
        /// </summary>
        /// <param name="plate">支付车辆信息</param>
        private static void cloudPay(ParkPlateInfo plate)
        {
            // Builds the gateway deduction request for one vehicle. Only a reply with RetCode 0
            // leads to a saved prepayment; an empty reply, unparsable JSON, a missing RetCode or
            // any other code ends with nothing but the network log lines.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("AppId", ParkConfig.ParkServer_DingZhi_JieKou5_appId);
            dic.Add("Nonce", DateUtil.GetTimeSpan(System.DateTime.Now).ToString());
            dic.Add("AccessToken", GetTokenStr());
            dic.Add("PlateId", plate.plateNumber);
            string inParkId = plate.inParkId.ToString();
            if (inParkId != null)
            {
                // The entry record id is left-padded with zeros or cut to its first 10 characters,
                // so the SessionId always ends in 10 characters, e.g. 123 becomes 0000000123 and
                // 123456789012 becomes 1234567890.
                if (inParkId.Length < 10)
                {
                    while (inParkId.Length < 10)
                        inParkId = "0" + inParkId;
                }
                else inParkId = inParkId.Substring(0, 10);
            }
            // SessionId is the entry-time stamp text minus its first character, then A, then the
            // 10-character id. UploadInOutData builds it the same way from the entry time and
            // entry id, so the entry, exit, photo and payment messages for one stay carry the same
            // value.
            String SessionId = DateUtil.GetTimeSpan(plate.InParkTime).ToString().Substring(1) + "A" + inParkId;
            dic.Add("SessionId", SessionId);
            dic.Add("ParkStartTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            dic.Add("ParkEndTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            dic.Add("ParkingTime", plate.parkHourMinutes);
            dic.Add("PaidFreeTime", ParkConfig.prepayFreeTime);
            dic.Add("InTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            dic.Add("CutOffTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // Two 14-digit stamps joined into 28 digits, so the same vehicle, entry time and
            // cutoff time always give the same OutTradeNo.
            dic.Add("OutTradeNo", plate.InParkTime.ToString("yyyyMMddHHmmss") + plate.OutParkTime.ToString("yyyyMMddHHmmss"));
            // Amounts go out in cents: the payment is rounded to 2 decimals, multiplied by 100 and
            // truncated to int, e.g. 12.50 becomes 1250; both charge fields get the same value.
            dic.Add("PayCharge", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            dic.Add("RealCharge", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            // Sign covers only the fields already in the map, so it must be the last field added;
            // anything added after it would not be signed.
            dic.Add("Sign", CreateSign(dic, ParkConfig.ParkServer_DingZhi_JieKou5_secretKey));
            String json = JsonConvert.SerializeObject(dic);
            NetWorkLog.Save("发送平台：[自动扣费] " + json);
            String ret = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl + "/parking/gateway", json);
            NetWorkLog.Save("收到平台：[自动扣费] " + ret);
            if (!string.IsNullOrEmpty(ret))
            {
                JObject jsonObj = null;
                try
                {
                    // A reply that is valid JSON but not an object also fails here, through the
                    // cast, and is logged the same way.
                    jsonObj = (JObject)JsonConvert.DeserializeObject(ret);
                }
                catch (Exception e)
                {
                    Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + ret);
                }
                if (jsonObj != null)
                {
                    if (jsonObj.ContainsKey("RetCode"))
                    {
                        string RetCode = jsonObj.GetValue("RetCode").ToString();
                        if ("0".Equals(RetCode))
                        {
                            PayMsg payMsg = new PayMsg();
                            payMsg.PlateNumber = plate.plateNumber;
                            payMsg.Money = plate.nowPayMoney;
                            payMsg.PrePayType = 3;
                            // PrePayTypeStr is the name of value 3 in TPARK_PrePayType, matching
                            // the type passed to SavePrePayByPlate.
                            payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                            // The amount saved is the nowPayMoney that was sent, recorded as
                            // prepay type 3 under the logged-in user; a Code other than 1 is only
                            // logged, and no message is raised or broadcast.
                            ResultVO badd = ParkPlateDao.SavePrePayByPlate(plate, "", payMsg.Money, 3, Form_Main.user.userName, "", "", "云端自动扣费");
                            if (badd.Code == 1)
                            {
                                payMsg.MsgType = 3;
                                payMsg.Code = 200;
                                payMsg.Message = "成功";
                                // Local listeners are notified first; the socket broadcast follows
                                // only when at least one client is connected.
                                MyDelegate.onPayMsg?.Invoke(payMsg);
                                if (payMsg.Code == 200 && SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg msg = new AllMsg();
                                    msg.Code = 1;
                                    msg.Message = "成功";
                                    msg.MsgType = 3;
                                    msg.Data = payMsg;
                                    SocketService.SendClientList(JsonConvert.SerializeObject(msg));
                                }
                            }
                            else
                            {
                                RunLog.Save(plate.plateNumber + "|" + "云端自动扣费" + " 保存数据库失败");
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 上传入场

        /// <summary>
        /// Serialises UploadInOutData, so two overlapping calls cannot select and send the same
        /// unmarked rows.
        /// </summary>
        static readonly object obj2 = new object();
        /// <summary>
        /// Each call sends at most 5 entry rows and 5 exit rows, newest first, so a backlog drains
        /// over repeated calls and older rows wait while newer ones keep arriving.
        /// </summary>
        public static void UploadInOutData()
        {
            lock (obj2)
            {
                DataTable dt = null;
                try
                {
                    // Selects rows whose upload_third is empty or lacks the marker. If the read
                    // fails, the failure is logged, the entry pass is skipped, and the exit pass
                    // still runs.
                    dt = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY InParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Warn("读取入场记录异常：" + ex.Message);
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long id;
                        // A failed parse leaves id and plateType at 0; plateType 0 falls to the
                        // default CarType below.
                        long.TryParse(dt.Rows[i]["id"].ToString(), out id);
                        int plateType;
                        int.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType);

                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        dic.Add("AppId", ParkConfig.ParkServer_DingZhi_JieKou5_appId);
                        dic.Add("Nonce", DateUtil.GetTimeSpan(System.DateTime.Now).ToString());
                        dic.Add("AccessToken", GetTokenStr());
                        dic.Add("PlateId", dt.Rows[i]["plateNumber"].ToString());

                        // The colour names stored in the record map to codes 1 to 5; any other
                        // text, including an empty one, sends 0.
                        switch (dt.Rows[i]["plateColor"].ToString())
                        {
                            case "蓝色":
                                dic.Add("PlateColor", 1);
                                break;
                            case "黄色":
                                dic.Add("PlateColor", 2);
                                break;
                            case "白色":
                                dic.Add("PlateColor", 3);
                                break;
                            case "黑色":
                                dic.Add("PlateColor", 4);
                                break;
                            case "绿色":
                                dic.Add("PlateColor", 5);
                                break;
                            default:
                                dic.Add("PlateColor", 0);
                                break;
                        }

                        // InTime is the column's text as the database returns it, not reformatted
                        // like the times in cloudPay.
                        dic.Add("InTime", dt.Rows[i]["InParkTime"].ToString());
                        // plateType 2 sends CarType 3; 1 and every other value, including a failed
                        // parse, send 2.
                        switch (plateType)
                        {
                            case 1:
                                dic.Add("CarType", 2);
                                break;
                            case 2:
                                dic.Add("CarType", 3);
                                break;
                            default:
                                dic.Add("CarType", 2);
                                break;
                        }
                        // The entry control's number and name are sent as the video id and the
                        // gate id.
                        dic.Add("InVideoId", dt.Rows[i]["InParkControlNumber"].ToString());
                        dic.Add("InGateId", dt.Rows[i]["InParkControlName"].ToString());
                        string inParkId = dt.Rows[i]["id"].ToString();
                        if (inParkId != null)
                        {
                            if (inParkId.Length < 10)
                            {
                                while (inParkId.Length < 10)
                                    inParkId = "0" + inParkId;
                            }
                            else inParkId = inParkId.Substring(0, 10);
                        }
                        DateTime InParkTime;
                        // If InParkTime does not parse, the default DateTime is used for the
                        // SessionId stamp.
                        DateTime.TryParse(dt.Rows[i]["InParkTime"].ToString(), out InParkTime);
                        String SessionId = DateUtil.GetTimeSpan(InParkTime).ToString().Substring(1) + "A" + inParkId;
                        dic.Add("SessionId", SessionId);

                        // The free-space count is read at send time, not stored with the record,
                        // so older rows report the current value.
                        dic.Add("ParkFreeNum", SysParkPlateDao.ResidualSit);
                        dic.Add("Sign", CreateSign(dic, ParkConfig.ParkServer_DingZhi_JieKou5_secretKey));

                        // The entry photo goes out before the notice and its result is not
                        // checked. A row whose notice fails is selected again on a later call, and
                        // its photo is then sent again.
                        UploadPhoto(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["InParkControlImageName"].ToString(), SessionId, 1, SysParkPlateDao.ResidualSit);
                        string json = JsonConvert.SerializeObject(dic);
                        NetWorkLog.Save("发送平台：[入场通知] " + json);
                        string ret = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl + "/parking/in", json);
                        NetWorkLog.Save("收到平台：[入场通知] " + ret);
                        if (!string.IsNullOrEmpty(ret))
                        {
                            JObject jsonObj = null;
                            try
                            {
                                jsonObj = (JObject)JsonConvert.DeserializeObject(ret);
                            }
                            catch (Exception e)
                            {
                                Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + ret);
                            }
                            if (jsonObj != null)
                            {
                                if (jsonObj.ContainsKey("RetCode"))
                                {
                                    string RetCode = jsonObj.GetValue("RetCode").ToString();
                                    if ("0".Equals(RetCode))
                                    {
                                        // Appending the marker keeps any earlier text in
                                        // upload_third and removes the row from the next
                                        // selection; a row without an accepted reply stays
                                        // unmarked and is retried later.
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id + "");
                                    }
                                }
                            }
                        }
                    }
                }

                DateUtil.Delay(200);
                #region 上传出场
                dt = null;
                try
                {
                    // Same selection rule as the entry pass, applied to exit records and ordered
                    // by exit time.
                    dt = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY OutParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Warn("读取出场记录异常：" + ex.Message);
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long id;
                        long.TryParse(dt.Rows[i]["id"].ToString(), out id);
                        int plateType;
                        int.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType);

                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        dic.Add("AppId", ParkConfig.ParkServer_DingZhi_JieKou5_appId);
                        dic.Add("Nonce", DateUtil.GetTimeSpan(System.DateTime.Now).ToString());
                        dic.Add("AccessToken", GetTokenStr());
                        dic.Add("PlateId", dt.Rows[i]["plateNumber"].ToString());

                        switch (dt.Rows[i]["plateColor"].ToString())
                        {
                            case "蓝色":
                                dic.Add("PlateColor", 1);
                                break;
                            case "黄色":
                                dic.Add("PlateColor", 2);
                                break;
                            case "白色":
                                dic.Add("PlateColor", 3);
                                break;
                            case "黑色":
                                dic.Add("PlateColor", 4);
                                break;
                            case "绿色":
                                dic.Add("PlateColor", 5);
                                break;
                            default:
                                dic.Add("PlateColor", 0);
                                break;
                        }

                        dic.Add("InTime", dt.Rows[i]["InParkTime"].ToString());
                        // Both times come from the exit row, so the notice carries the whole stay.
                        dic.Add("OutTime", dt.Rows[i]["OutParkTime"].ToString());
                        switch (plateType)
                        {
                            case 1:
                                dic.Add("CarType", 2);
                                break;
                            case 2:
                                dic.Add("CarType", 3);
                                break;
                            default:
                                dic.Add("CarType", 2);
                                break;
                        }
                        dic.Add("InVideoId", dt.Rows[i]["InParkControlNumber"].ToString());
                        dic.Add("InGateId", dt.Rows[i]["InParkControlName"].ToString());

                        dic.Add("OutVideoId", dt.Rows[i]["OutParkControlNumber"].ToString());
                        dic.Add("OutGateId", dt.Rows[i]["OutParkControlName"].ToString());

                        // The SessionId uses the exit row's inParkID, not its own id, so it
                        // matches the value sent with the same vehicle's entry notice.
                        string inParkId = dt.Rows[i]["inParkID"].ToString();
                        if (inParkId != null)
                        {
                            if (inParkId.Length < 10)
                            {
                                while (inParkId.Length < 10)
                                    inParkId = "0" + inParkId;
                            }
                            else inParkId = inParkId.Substring(0, 10);
                        }
                        DateTime InParkTime;
                        DateTime.TryParse(dt.Rows[i]["InParkTime"].ToString(), out InParkTime);
                        String SessionId = DateUtil.GetTimeSpan(InParkTime).ToString().Substring(1) + "A" + inParkId;
                        dic.Add("SessionId", SessionId);

                        dic.Add("ParkFreeNum", SysParkPlateDao.ResidualSit);

                        decimal receiveMoney;
                        decimal.TryParse(dt.Rows[i]["receiveMoney"].ToString(), out receiveMoney);
                        decimal nowPayMoney;
                        decimal.TryParse(dt.Rows[i]["nowPayMoney"].ToString(), out nowPayMoney);
                        decimal prepayMoney;
                        decimal.TryParse(dt.Rows[i]["prePayMoney"].ToString(), out prepayMoney);
                        // RealCharge is the amount due plus the prepaid amount, and PayCharge the
                        // amount received, both in cents truncated toward zero, e.g. nowPayMoney
                        // 3.5 plus prePayMoney 2 gives 550, and receiveMoney 0.005 gives 0.
                        dic.Add("RealCharge", (int)((nowPayMoney + prepayMoney) * 100));
                        dic.Add("PayCharge", (int)(receiveMoney * 100));
                        dic.Add("Sign", CreateSign(dic, ParkConfig.ParkServer_DingZhi_JieKou5_secretKey));
                        // The exit photo uses InOut 2; the entry photo uses 1.
                        UploadPhoto(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["OutParkControlImageName"].ToString(), SessionId, 2, SysParkPlateDao.ResidualSit);
                        string json = JsonConvert.SerializeObject(dic);
                        NetWorkLog.Save("发送平台：[出场通知] " + json);
                        string ret = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl + "/parking/out", json);
                        NetWorkLog.Save("收到平台：[出场通知] " + ret);
                        if (!string.IsNullOrEmpty(ret))
                        {
                            JObject jsonObj = null;
                            try
                            {
                                jsonObj = (JObject)JsonConvert.DeserializeObject(ret);
                            }
                            catch (Exception e)
                            {
                                Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + ret);
                            }
                            if (jsonObj != null)
                            {
                                if (jsonObj.ContainsKey("RetCode"))
                                {
                                    string RetCode = jsonObj.GetValue("RetCode").ToString();
                                    if ("0".Equals(RetCode))
                                    {
                                        // Marks the exit row the same way as entry rows; the
                                        // offline payment notice below is sent whether or not this
                                        // update ran.
                                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id + "");
                                    }
                                }
                            }
                        }
                        // An offline payment notice is sent when money was due at exit or nothing
                        // was received. It goes out each time this row is processed, so an exit
                        // row that keeps failing is reported again on every call, and the reply is
                        // only logged.
                        if (nowPayMoney > 0 || receiveMoney == 0)
                        {
                            // The dictionary is cleared and refilled, so no field or signature
                            // from the exit notice carries over into this request.
                            dic.Clear();
                            dic.Add("AppId", ParkConfig.ParkServer_DingZhi_JieKou5_appId);
                            dic.Add("Nonce", DateUtil.GetTimeSpan(System.DateTime.Now).ToString());
                            dic.Add("AccessToken", GetTokenStr());
                            dic.Add("PlateId", dt.Rows[i]["plateNumber"].ToString());

                            inParkId = dt.Rows[i]["inParkID"].ToString();
                            if (inParkId != null)
                            {
                                if (inParkId.Length < 10)
                                {
                                    while (inParkId.Length < 10)
                                        inParkId = "0" + inParkId;
                                }
                                else inParkId = inParkId.Substring(0, 10);
                            }
                            DateTime InParkTime2;
                            DateTime.TryParse(dt.Rows[i]["InParkTime"].ToString(), out InParkTime2);
                            SessionId = DateUtil.GetTimeSpan(InParkTime2).ToString().Substring(1) + "A" + inParkId;
                            dic.Add("SessionId", SessionId);

                            long inParkIdValue;
                            long.TryParse(dt.Rows[i]["inParkID"].ToString(), out inParkIdValue);
                            // Discount money sums the freeType 2 rows and discount time sums the
                            // freeType 1 rows for this entry; text that does not parse leaves the
                            // value at 0.
                            string freeMoneyStr = DBHelper.ExecuteValue("select SUM(freeMoney) from V_Park_InParkRecords_freeDetail where freeType=2 and InParkID=" + inParkIdValue);
                            decimal freeMoney;
                            decimal.TryParse(freeMoneyStr, out freeMoney);
                            dic.Add("DiscountCharge", (int)((freeMoney) * 100));
                            string freeTimeStr = DBHelper.ExecuteValue("select SUM(freeTime) from V_Park_InParkRecords_freeDetail where freeType=1 and InParkID=" + inParkIdValue);
                            int freeTime;
                            int.TryParse(freeTimeStr, out freeTime);
                            dic.Add("DiscountTime", freeTime);

                            // PayType is decided by later checks overriding earlier ones: authType
                            // 0 gives 0, any other authType gives 4, a prepayment gives 2, and a
                            // received amount equal to the discount money gives 3. For example,
                            // authType 1, prePayMoney 5, receiveMoney 10 and freeMoney 10 end as
                            // 3.
                            dic.Add("PayType", 0);
                            int authType;
                            int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                            switch (authType)
                            {
                                case 0:
                                    dic["PayType"] = 0;
                                    break;
                                default:
                                    dic["PayType"] = 4;
                                    break;
                            }
                            if (prepayMoney > 0)
                            {
                                dic["PayType"] = 2;
                            }
                            if (receiveMoney > 0 && receiveMoney == freeMoney)
                            {
                                dic["PayType"] = 3;
                            }
                            // The exit record's own id serves as the payment number.
                            dic.Add("PayNo", dt.Rows[i]["id"].ToString());
                            dic.Add("InTime", dt.Rows[i]["InParkTime"].ToString());
                            dic.Add("OutTime", dt.Rows[i]["OutParkTime"].ToString());
                            int parkHourMinutes;
                            int.TryParse(dt.Rows[i]["parkHourMinutes"].ToString(), out parkHourMinutes);
                            // Text that is not a whole number sends 0.
                            dic.Add("ParkingTime", parkHourMinutes);

                            dic.Add("RealCharge", (int)((nowPayMoney + prepayMoney) * 100));
                            dic.Add("PayCharge", (int)(receiveMoney * 100));
                            dic.Add("FreeType", dt.Rows[i]["freeRemark"].ToString());
                            // FreeCharge carries the same summed discount as DiscountCharge, in
                            // cents.
                            dic.Add("FreeCharge", (int)(freeMoney * 100));

                            dic.Add("Sign", CreateSign(dic, ParkConfig.ParkServer_DingZhi_JieKou5_secretKey));
                            json = JsonConvert.SerializeObject(dic);
                            NetWorkLog.Save("发送平台：[线下支付通知] " + json);
                            ret = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl + "/parking/offlinePay", json);
                            NetWorkLog.Save("收到平台：[线下支付通知] " + ret);
                        }
                    }
                }
                #endregion
            }
        }
        #endregion

        #region 上传图片
        /// <summary>
        /// Sends one gate image as Base64 under the stay's SessionId. Returns true only when the
        /// reply parses and has RetCode 0; in every other case it logs a failure line and returns
        /// false.
        /// </summary>
        public static bool UploadPhoto(String PlateNumber, String ControlImageName, String SessionId, int InOutType, int ParkFreeNum)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("AppId", ParkConfig.ParkServer_DingZhi_JieKou5_appId);
            dic.Add("AccessToken", GetTokenStr());
            dic.Add("Nonce", DateUtil.GetTimeSpan(System.DateTime.Now).ToString());
            dic.Add("PlateId", PlateNumber);
            // The stored image name is appended to ParkImgUrl exactly as stored.
            string imageFile = ParkConfig.ParkImgUrl + ControlImageName;
            string baser4str = ImageUtil.GetThumImageToBase64(imageFile);
            // The data-URI prefix is removed so that only raw Base64 is sent; JoinToStrForm also
            // leaves the Image field out of the signature.
            baser4str = baser4str.Replace("data:image/jpg;base64,", "");
            dic.Add("Image", baser4str);
            // Keeps only the part after the last backslash; with no backslash, LastIndexOf gives
            // -1, the substring starts at 0, and the whole name is kept.
            dic.Add("ImageName", ControlImageName.Substring(ControlImageName.LastIndexOf("\\") + 1));
            dic.Add("UploadTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            dic.Add("SessionId", SessionId);
            dic.Add("InOut", InOutType);
            dic.Add("ParkFreeNum", ParkFreeNum);
            dic.Add("Sign", CreateSign(dic, ParkConfig.ParkServer_DingZhi_JieKou5_secretKey));
            // Only the image name is logged, which keeps the Base64 payload out of the network
            // log.
            NetWorkLog.Save("发送平台：[上传图片] " + dic["ImageName"]);
            // The dictionary itself is posted here, where the other methods post a JSON string
            // they serialised first.
            string ret = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl + "/parking/photo", dic);
            if (!string.IsNullOrEmpty(ret))
            {
                JObject jsonObj = null;
                try
                {
                    jsonObj = (JObject)JsonConvert.DeserializeObject(ret);
                }
                catch (Exception e)
                {
                    Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + ret);
                }
                if (jsonObj != null)
                {
                    if (jsonObj.ContainsKey("RetCode"))
                    {
                        string RetCode = jsonObj.GetValue("RetCode").ToString();
                        if ("0".Equals(RetCode))
                        {
                            NetWorkLog.Save("收到平台：[上传图片] " + dic["ImageName"] + " 成功");
                            return true;
                        }
                    }
                }
            }
            NetWorkLog.Save("收到平台：[上传图片] " + dic["ImageName"] + " 失败");
            return false;
        }
        #endregion

        #region 上传设备状态

        /// <summary>
        /// Serialises UploadDeviceStatus so rounds of device reports do not interleave.
        /// </summary>
        static readonly object obj3 = new object();
        /// <summary>
        /// Reports each gate control whose cCameraState is below 3. Each report carries the control
        /// name as both passage and device name, fixed values of 0 for OnlineStatus and
        /// DeviceStatus, and DeviceType 3; replies are only logged.
        /// </summary>
        public static void UploadDeviceStatus()
        {
            lock (obj3)
            {
                DataTable dt = null;
                try
                {
                    dt = DBHelper.ExecuteDataTable("select cName,cNumber from V_Park_Control where cCameraState<3");
                }
                catch (Exception ex)
                {
                    Log.Warn("读取设备记录异常：" + ex.Message);
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        dic.Add("AppId", ParkConfig.ParkServer_DingZhi_JieKou5_appId);
                        dic.Add("Nonce", DateUtil.GetTimeSpan(System.DateTime.Now).ToString());
                        dic.Add("AccessToken", GetTokenStr());
                        dic.Add("Passageway", dt.Rows[i]["cName"].ToString());
                        dic.Add("DeviceName", dt.Rows[i]["cName"].ToString() + "-道闸设备");
                        dic.Add("DeviceType", 3);
                        dic.Add("OnlineStatus", 0);
                        dic.Add("DeviceStatus", 0);
                        dic.Add("Sign", CreateSign(dic, ParkConfig.ParkServer_DingZhi_JieKou5_secretKey));
                        string json = JsonConvert.SerializeObject(dic);
                        NetWorkLog.Save("发送平台：[上传设备状态] " + json);
                        string ret = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl + "/parking/deviceStatus", json);
                        NetWorkLog.Save("收到平台：[上传设备状态] " + ret);
                        // Pauses between posts, so controls are reported one after another rather
                        // than in a burst.
                        DateUtil.Delay(300);
                    }
                }
            }
        }
        #endregion

        #region 上传停车场心跳
        /// <summary>
        /// Sends the counts of entry and exit records dated today, together with the free spaces;
        /// the reply is only logged, and no lock is taken.
        /// </summary>
        public static void UploadHeartBeat()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("AppId", ParkConfig.ParkServer_DingZhi_JieKou5_appId);
            dic.Add("Nonce", DateUtil.GetTimeSpan(System.DateTime.Now).ToString());
            dic.Add("AccessToken", GetTokenStr());
            // DateDiff in days equal to 0 counts rows on the database server's current calendar
            // day, so a car that entered at 23:59 the day before is not counted.
            dic.Add("TotalIn", DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where DateDiff(dd,InParkTime,getdate())=0"));
            dic.Add("TotalOut", DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords where DateDiff(dd,OutParkTime,getdate())=0"));
            dic.Add("FreeBerth", SysParkPlateDao.ResidualSit);
            dic.Add("OnlineStatus", 0);
            dic.Add("DeviceStatus", 0);
            dic.Add("Sign", CreateSign(dic, ParkConfig.ParkServer_DingZhi_JieKou5_secretKey));
            string json = JsonConvert.SerializeObject(dic);
            NetWorkLog.Save("发送平台：[上传心跳] " + json);
            string ret = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl + "/parking/heartBeat", json);
            NetWorkLog.Save("收到平台：[上传心跳] " + ret);
        }
        #endregion

        #region 认证
        /// <summary>
        /// Fetches a token before the first upload. The result is not checked; if the login failed,
        /// GetTokenStr tries again on later calls.
        /// </summary>
        public static void Init()
        {
            GetTokenStr();
        }
        #region AsyncTaskQueue 支付队列
        /// <summary>
        /// 支付队列
        /// </summary>
        /// <param name="taskQueue"></param>
        /// <param name="plateInfo"></param>
        static async void PayByPlateThread(AsyncTaskQueue taskQueue, ParkPlateInfo plateInfo)
        {
            // Runs cloudPay while holding obj and writes any exception to RunLog, so a failing
            // payment never ends the queued task; the task always yields 1.
            int resultQueue = await taskQueue.Run<int>(() =>
            {
                lock (obj)
                {
                    try
                    {
                        cloudPay(plateInfo);
                    }
                    catch (Exception ex)
                    {
                        RunLog.Save("支付异常：" + ex.Message);
                    }
                    return 1;
                }
            });
        }

        public static void DisposeQueue()
        {
            Log.Error("销毁：ETC消息任务队列");
            // The queue is not recreated here, so cloudPayThread calls made after this still use
            // the disposed instance.
            asyncTaskQueue.Dispose();
        }
        #endregion
        /// <summary>
        /// 获取Token
        /// </summary>
        public static Boolean GetToken()
        {
            // Logs in with the configured user name and password. On RetCode 0 with Data holding
            // both tokens, it stores them with the current time and returns true; otherwise it
            // leaves the stored tokens unchanged and returns false.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("AppId", ParkConfig.ParkServer_DingZhi_JieKou5_appId);
            dic.Add("Nonce", DateUtil.GetTimeSpan(System.DateTime.Now).ToString());
            dic.Add("UserName", ParkConfig.ParkServer_DingZhi_JieKou5_userName);
            dic.Add("Password", ParkConfig.ParkServer_DingZhi_JieKou5_passWord);
            dic.Add("Sign", CreateSign(dic, ParkConfig.ParkServer_DingZhi_JieKou5_secretKey));
            String json = JsonConvert.SerializeObject(dic);
            // A copy with the password masked goes to the log, while the signed request carries
            // the real password.
            Dictionary<string, object> logDic = new Dictionary<string, object>(dic);
            logDic["Password"] = "******";
            NetWorkLog.Save("发送平台：[申请授权] " + JsonConvert.SerializeObject(logDic));
            String ret = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl + "/auth/token", json);
            NetWorkLog.Save("收到平台：[申请授权] " + ret);
            if (!string.IsNullOrEmpty(ret))
            {
                JObject jsonObj = null;
                try
                {
                    jsonObj = (JObject)JsonConvert.DeserializeObject(ret);
                }
                catch (Exception e)
                {
                    Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + ret);
                }
                if (jsonObj != null)
                {
                    if (jsonObj.ContainsKey("RetCode"))
                    {
                        string RetCode = jsonObj.GetValue("RetCode").ToString();
                        if ("0".Equals(RetCode) && jsonObj.ContainsKey("Data"))
                        {
                            // Data must be a JSON object for this cast to succeed; this step lies
                            // outside the parse try block.
                            JObject resultObj = (JObject)jsonObj.GetValue("Data");
                            if (resultObj != null && resultObj.ContainsKey("AccessToken") && resultObj.ContainsKey("RefreshToken"))
                            {
                                SysUpload5_AccessToken = resultObj.GetValue("AccessToken").ToString();
                                SysUpload5_RefreshToken = resultObj.GetValue("RefreshToken").ToString();
                                SysUpload5_AccessToken_DateTime = DateTime.Now;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 刷新Token
        /// </summary>
        public static Boolean RefreshToken()
        {
            // Trades the stored refresh token for a new access token. A non-zero RetCode, a
            // missing Data, or a Data without AccessToken returns false, and GetTokenStr then
            // falls back to a full login.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("AppId", ParkConfig.ParkServer_DingZhi_JieKou5_appId);
            dic.Add("Nonce", DateUtil.GetTimeSpan(System.DateTime.Now).ToString());
            // If this is null, JoinToStrForm leaves the field out of the signature.
            dic.Add("RefreshToken", SysUpload5_RefreshToken);
            dic.Add("Sign", CreateSign(dic, ParkConfig.ParkServer_DingZhi_JieKou5_secretKey));
            String json = JsonConvert.SerializeObject(dic);
            NetWorkLog.Save("发送平台：[刷新授权] " + json);
            String ret = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl + "/auth/refresh", json);
            NetWorkLog.Save("收到平台：[刷新授权] " + ret);
            if (!string.IsNullOrEmpty(ret))
            {
                JObject jsonObj = null;
                try
                {
                    jsonObj = (JObject)JsonConvert.DeserializeObject(ret);
                }
                catch (Exception e)
                {
                    Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + ret);
                }
                if (jsonObj != null)
                {
                    if (jsonObj.ContainsKey("RetCode"))
                    {
                        string RetCode = jsonObj.GetValue("RetCode").ToString();
                        if ("0".Equals(RetCode) && jsonObj.ContainsKey("Data"))
                        {
                            JObject resultObj = (JObject)jsonObj.GetValue("Data");
                            if (resultObj != null && resultObj.ContainsKey("AccessToken"))
                            {
                                SysUpload5_AccessToken = resultObj.GetValue("AccessToken").ToString();
                                SysUpload5_AccessToken_DateTime = DateTime.Now;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        public static String GetTokenStr()
        {
            // With no token yet, a full login is done. After that, the token is refreshed once it
            // is more than 1500 s (25 minutes) old; a failed refresh falls back to a full login. If
            // the login fails, the previous token, or null before any success, is returned and
            // used as is.
            if (String.IsNullOrEmpty(SysUpload5_AccessToken))
            {
                GetToken();
            }
            else
            {
                if ((DateTime.Now - SysUpload5_AccessToken_DateTime).TotalSeconds > 1500)
                {
                    if (!RefreshToken())
                    {
                        GetToken();
                    }
                }
            }
            // Callers put this straight into their payloads; when it is null, their signatures
            // leave the AccessToken field out.
            return SysUpload5_AccessToken;
        }

        /// <summary>
        /// Orders keys by UTF-16 code unit, so uppercase letters sort before lowercase and the
        /// result does not depend on culture; e.g. PayCharge comes before PlateId because a (0x61)
        /// is below l (0x6C).
        /// </summary>
        private class ComparerString : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                return string.CompareOrdinal(x, y);
            }
        }

        /// <summary>
        /// Produces the Base64 HMAC-SHA256 of the sorted Key=Value string, keyed with the secret.
        /// Callers invoke it after every other field is added and before Sign itself exists in the
        /// map.
        /// </summary>
        public static string CreateSign(Dictionary<string, object> map, string secretKey)
        {
            string data = JoinToStrForm(map);
            data = Encrypt2(data, secretKey);
            return data;
        }

        /// <summary>
        /// 将【待加密字符串】拼接成【字典序】的【Key=Value】格式
        /// </summary>
        /// <param name="dataPara"></param>
        /// <returns></returns>
        private static string JoinToStrForm(Dictionary<string, object> dataPara)
        {
            // Sorting with the ordinal comparer makes the signed string independent of the order
            // in which callers added fields.
            Dictionary<string, object> sortedDict = dataPara.OrderBy(x => x.Key, new ComparerString()).ToDictionary(x => x.Key, y => y.Value);
            var strBuilder = new List<string>();
            foreach (KeyValuePair<string, object> item in sortedDict)
            {
                // Skips null values, values whose text is empty, and the Image, ChargeSchemeImg
                // and Channel keys. For example, B=2, A=x, C empty and an Image entry give
                // A=x&B=2.
                if (item.Value != null && !((item.Value != null && String.IsNullOrEmpty(item.Value.ToString())) || item.Key.Equals("Image")
                    || item.Key.Equals("ChargeSchemeImg") || item.Key.Equals("Channel")))
                {
                    strBuilder.Add(item.Key + "=" + item.Value.ToString());
                }
            }
            String result = string.Join("&", strBuilder);
            return result;
        }

        /// <summary>
        /// 加密方法 HMACSHA256
        /// </summary>
        /// <param name="message">待加密的字符串</param>
        /// <param name="secret">密钥</param>
        /// <returns>加密后的字符串</returns>
        private static string Encrypt2(string message, string secret)
        {
            // A null secret becomes an empty string, so the key bytes can still be taken.
            secret = secret ?? "";
            var encoding = new System.Text.UTF8Encoding();
            byte[] keyByte = encoding.GetBytes(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                // The 32-byte digest comes back as 44 Base64 characters.
                return Convert.ToBase64String(hashmessage);
            }
        }

        /// <summary>
        /// 加密方法 HMACSHA256
        /// </summary>
        /// <param name="message">待加密的字符串</param>
        /// <param name="secret">密钥</param>
        /// <returns>加密后的字符串</returns>
        public static string Encrypt(string message, string secret)
        {
            // Computes the same HMAC as Encrypt2 but returns it hex-encoded instead of in Base64.
            secret = secret ?? "";
            var encoding = new System.Text.UTF8Encoding();
            byte[] keyByte = encoding.GetBytes(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);

                StringBuilder result = new StringBuilder();
                for (int i = 0; i < hashmessage.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits, so the result is 64 characters
                    // long, e.g. byte 10 gives 0a.
                    result.Append(hashmessage[i].ToString("x2"));
                }
                return result.ToString();
            }
        }
        #endregion
    }
}
