/*
 * Links the parking charge client to a remote parking platform in both directions. Outbound, it
 * signs JSON requests with HMAC-SHA256 over the sorted fields and posts them over HTTP to get or
 * refresh an access token and to report automatic cloud deductions, which run one at a time
 * through a task queue. Inbound, it listens on an ActiveMQ queue named after the park and routes
 * each message by its ServiceType to a handler, which ends by answering on the message's reply
 * destination. The static connection and session are shared by all handlers and are rebuilt under
 * a lock when the broker or a send fails.
 */
using Park_common.logs;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_charge_dao.plate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Apache.NMS;
using Apache.NMS.ActiveMQ;
using Apache.NMS.ActiveMQ.Commands;
using System.Windows.Forms;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using System.Security.Cryptography;

namespace Park_charge.otherPay.定制项目.接口2_福建南安接口
{
    /// <summary>
    /// Has only static members, so one broker connection, one session and one deduction queue serve
    /// the whole process.
    /// </summary>
    class DingZhi_JieKou2_Down
    {

        /// <summary>
        /// Starts at DateTime.MinValue. Connection starts the timer class only while the value is
        /// still at or below that minimum, and then sets it to the current time. As a result, the
        /// timer starts at most once no matter how often the code reconnects. reConnection moves
        /// the value back 20 seconds before it tears the link down.
        /// </summary>
        public static DateTime heartbeatTime;
        /// <summary>
        /// The connection, session and consumer are created together in Connection and released in
        /// UnConnection. SendMsg builds a producer on S_session for every reply, so no reply can go
        /// out while the session is torn down.
        /// </summary>
        static IConnection S_connection;
        static ISession S_session;
        static IMessageConsumer consumer;
        /// <summary>
        /// Set on every Connection call. It names the inbound queue and is echoed as ParkId in the
        /// heartbeat and barriergate replies.
        /// </summary>
        static string MyParkId;
        /// <summary>
        /// Saved from the last Connection arguments and also used to build the broker ClientId.
        /// reConnection does not read these fields back; it passes the ParkConfig values again.
        /// </summary>
        static string userName;
        static string password;
        /// <summary>
        /// Guards cloudPay. The task queue is not set to a single thread, so this lock is what
        /// stops two deductions from running at the same time.
        /// </summary>
        static readonly object obj = new object();
        /// <summary>
        /// Every automatic deduction is handed to this queue by PayByPlateThread. Ordering and
        /// exclusion come from the lock on obj, not from the queue settings.
        /// </summary>
        static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue()
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false
        };

        /// <summary>
        /// Loads Config.ini from the application start-up folder into middleConfig first, because
        /// GetTokenStr and every signed request read the platform URL, AppId, secret key and token
        /// from there. GetTokenStr is then called so that a stored token is in memory before the
        /// first request.
        /// </summary>
        public static void Init()
        {
            IniFiles inif = new IniFiles(Application.StartupPath + @"\Config.ini");
            middleConfig.Init(inif);
            GetTokenStr();
        }

        /// <summary>
        /// Returns at once after logging. The HTTP exchange and any database write happen later on
        /// the task queue, so callers get no result and see no exceptions from the deduction.
        /// </summary>
        public static void cloudPayThread(ParkPlateInfo plate)
        {
            NetWorkLog.Save("发送平台1：[自动扣费] 车牌：" + plate.plateNumber);
            PayByPlateThread(asyncTaskQueue, plate);
        }

        /// <summary>
        /// Asks the platform to deduct the current fee for a plate. It builds a signed map, posts
        /// it to /parking/cloudPay and, when RetCode is "0" and CloudCharge is positive, records
        /// the amount as a prepayment of type 3. It then notifies the local UI delegate and the
        /// connected socket clients. Every exception is caught and logged with the plate number, so
        /// a failed deduction leaves no trace except the log.
        /// </summary>
        static void cloudPay(ParkPlateInfo plate)
        {
            try
            {
                string plateNumber = plate.plateNumber;

                NetWorkLog.Save("发送平台2：[自动扣费] 车牌：" + plateNumber);
                Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
                map.Add("AppId", middleConfig.SysUpload4_AppId);
                // The nonce is the DateUtil.GetTimeSpan value for the current moment, turned into
                // text. It is also one of the signed fields.
                map.Add("Nonce", DateUtil.GetTimeSpan(DateTime.Now).ToString());
                // May reload the token from Config.ini when the cached one is missing or older
                // than 1500 seconds; see GetTokenStr.
                string AccessToken = GetTokenStr();
                NetWorkLog.Save("发送平台：[自动扣费] 车牌：" + plateNumber + " | 获取token：" + AccessToken);
                map.Add("AccessToken", AccessToken);
                map.Add("PlateId", plate.plateNumber);
                // The in-park record id is turned into exactly ten characters. Shorter ids are
                // left-padded with zeros, so 12345 becomes "0000012345", and longer ones are cut
                // to their first ten characters.
                string s = plate.inParkId.ToString();
                if (!string.IsNullOrEmpty(s))
                {
                    if (s.Length < 10)
                    {
                        while (s.Length < 10)
                        {
                            s = "0" + s;
                        }
                    }
                    else
                    {
                        s = s.Substring(0, 10);
                    }
                }
                // SessionId is the GetTimeSpan value of the entry time without its first
                // character, then "A", then the ten-character id. If the timestamp text were
                // "1700000000" and the id 12345, the result would be "700000000A0000012345".
                // getparkingfee builds the same format, and paidnotify reads the id back from the
                // part after the last "A".
                string SessionId = (DateUtil.GetTimeSpan(plate.InParkTime)).ToString().Substring(1) + "A" + s;
                map.Add("SessionId", SessionId);
                map.Add("InTime", (plate.InParkTime).ToString("yyyy-MM-dd HH:mm:ss"));
                map.Add("ParkStartTime", (plate.InParkTime).ToString("yyyy-MM-dd HH:mm:ss"));
                map.Add("ParkEndTime", (plate.OutParkTime).ToString("yyyy-MM-dd HH:mm:ss"));
                // ParkingTime and PaidFreeTime are sent as they stand, with no unit conversion.
                map.Add("ParkingTime", plate.parkHourMinutes);
                map.Add("PaidFreeTime", ParkConfig.prepayFreeTime);
                // Money goes out in whole cents: the fee is rounded to two decimals, multiplied by
                // 100 and cast to int, so 12.50 becomes 1250.
                map.Add("PayCharge", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
                // The signature must be added after every other field, because CreateSign covers
                // all entries that are in the map at the moment it is called, and Sign itself must
                // not be part of that input.
                map.Add("Sign", CreateSign(map, middleConfig.SysUpload4_SecretKey));
                string data = JsonConvert.SerializeObject(map);
                NetWorkLog.Save("发送平台：[自动扣费] " + data);
                string msg = Park_charge.unit.HttpUtil.PostByJson(middleConfig.SysUpload4_Url + "/parking/cloudPay", data);
                NetWorkLog.Save("收到平台：[自动扣费] " + msg);
                if (!string.IsNullOrEmpty(msg))
                {
                    // When the reply is not a JSON object, parsing fails, json stays null and the
                    // method ends with nothing recorded. Only a warning is logged.
                    JObject json = null;
                    try
                    {
                        json = (JObject)JsonConvert.DeserializeObject(msg);
                    }
                    catch (Exception E)
                    {
                        Log.Warn("解析返回数据异常：" + E.Message + "||数据：" + msg);
                    }
                    if (json != null && json.ContainsKey("RetCode"))
                    {
                        string RetCode = json.GetValue("RetCode").ToString();
                        if ("0".Equals(RetCode))
                        {
                            // CloudCharge comes back in cents. A missing or non-numeric value
                            // leaves tempCharge at zero, so nothing is saved; "500", for example,
                            // becomes 5.00.
                            JObject Data = (JObject)json.GetValue("Data");
                            string chargeStr = "";
                            if (Data.ContainsKey("CloudCharge"))
                            {
                                chargeStr = Data.GetValue("CloudCharge").ToString();
                            }

                            decimal tempCharge;
                            decimal.TryParse(chargeStr, out tempCharge);
                            tempCharge = tempCharge / 100;
                            // Only a positive deducted amount is recorded. A zero or negative
                            // result counts as nothing deducted, and the code sends no notice.
                            if (tempCharge > 0)
                            {
                                PayMsg payMsgReceived = new PayMsg();
                                payMsgReceived.PlateNumber = plate.plateNumber;
                                payMsgReceived.Money = tempCharge;
                                payMsgReceived.PrePayType = 3;
                                payMsgReceived.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsgReceived.PrePayType);
                                // The deduction is stored as prepay type 3 under the current
                                // user's name, with the label "云端自动扣费" and empty order fields.
                                ResultVO rv = ParkPlateDao.SavePrePayByPlate(plate, "", payMsgReceived.Money, 3, Form_Main.user.userName, "", "", "云端自动扣费");
                                // The UI delegate and socket broadcast (message type 3) fire only
                                // after the prepayment row is saved, so clients never show a
                                // payment that the database lacks.
                                if (rv.Code == 1)
                                {
                                    payMsgReceived.MsgType = 3;
                                    payMsgReceived.Code = 200;
                                    payMsgReceived.Message = "成功";
                                    MyDelegate.onPayMsg?.Invoke(payMsgReceived);
                                    if (payMsgReceived.Code == 200 && SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        AllMsg allMsg = new AllMsg();
                                        allMsg.Code = 1;
                                        allMsg.Message = "成功";
                                        allMsg.MsgType = 3;
                                        allMsg.Data = payMsgReceived;
                                        SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                    }
                                }
                                else
                                {
                                    RunLog.Save(plate.plateNumber + "|云端自动扣费 保存数据库失败");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                RunLog.Save(plate.plateNumber + "|云端自动扣费失败 :" + E.Message);
            }
        }

        /// <summary>
        /// async void: the caller cannot await the deduction or observe its outcome. The lambda
        /// catches its own exceptions and always returns 1, so the awaited queue result carries no
        /// information. Holding obj inside the queued task keeps calls to cloudPay strictly one
        /// after another.
        /// </summary>
        static async void PayByPlateThread(AsyncTaskQueue taskQueue, ParkPlateInfo plateInfo)
        {

            int resultQueue = await taskQueue.Run(() =>
            {
                lock (obj)
                {
                    try
                    {
                        cloudPay(plateInfo);
                    }
                    catch (Exception E)
                    {
                        RunLog.Save("支付异常：" + E.Message);
                    }
                    return 1;
                }
            });
        }

        /// <summary>
        /// Disposes the shared deduction queue. It is created once in the static initializer and
        /// not recreated in the code shown.
        /// </summary>
        public static void DisposeQueue()
        {
            Log.Error("销毁：ETC消息任务队列");
            asyncTaskQueue.Dispose();
        }

        /// <summary>
        /// Logs in with the configured user name and password. It returns true only when RetCode is
        /// "0" and Data holds both AccessToken and RefreshToken. In that case both tokens and the
        /// current time are stored in middleConfig, and the time is what GetTokenStr uses to judge
        /// their age. Any other reply, an empty response or unparsable JSON leaves the stored
        /// tokens untouched and returns false.
        /// </summary>
        public static bool GetToken()
        {
            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("AppId", middleConfig.SysUpload4_AppId);
            map.Add("Nonce", DateUtil.GetTimeSpan(DateTime.Now).ToString());
            map.Add("UserName", middleConfig.SysUpload4_UserName);
            map.Add("Password", middleConfig.SysUpload4_PassWord);
            // The signature covers AppId, Nonce, UserName and Password. The request body is
            // serialized right after, so the later masking cannot change what is sent.
            map.Add("Sign", CreateSign(map, middleConfig.SysUpload4_SecretKey));

            string data = JsonConvert.SerializeObject(map);
            // A copy is made so that the password can be masked in the log without changing the
            // map that was already signed and serialized for sending.
            Dictionary<string, object> logMap = new Dictionary<string, object>(map);
            logMap["Password"] = "******";
            NetWorkLog.Save("发送平台：[申请授权] " + JsonConvert.SerializeObject(logMap));
            string msg = Park_charge.unit.HttpUtil.PostByJson(middleConfig.SysUpload4_Url + "/auth/token", data);
            NetWorkLog.Save("收到平台：[申请授权] " + msg);
            if (!string.IsNullOrEmpty(msg))
            {
                JObject json = null;
                try
                {
                    json = (JObject)JsonConvert.DeserializeObject(msg);
                }
                catch (Exception E)
                {
                    Log.Warn("解析返回数据异常：" + E.Message + "||数据：" + msg);
                }
                if (json != null && json.ContainsKey("RetCode"))
                {
                    string RetCode = json.GetValue("RetCode").ToString();
                    if ("0".Equals(RetCode) && json.ContainsKey("Data"))
                    {
                        JObject Data = (JObject)json.GetValue("Data");
                        if (Data != null && Data.ContainsKey("AccessToken") && Data.ContainsKey("RefreshToken"))
                        {
                            middleConfig.SysUpload4_AccessToken = Data.GetValue("AccessToken").ToString();
                            middleConfig.SysUpload4_RefreshToken = Data.GetValue("RefreshToken").ToString();
                            middleConfig.SysUpload4_AccessToken_DateTime = DateTime.Now;
                            return true;
                        }

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Trades the stored RefreshToken for a new AccessToken. On success only the access token
        /// and its timestamp are replaced; the refresh token is kept, because this reply is not
        /// required to contain a new one.
        /// </summary>
        public static bool RefreshToken()
        {
            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("AppId", middleConfig.SysUpload4_AppId);
            map.Add("Nonce", DateUtil.GetTimeSpan(DateTime.Now).ToString());
            map.Add("RefreshToken", middleConfig.SysUpload4_RefreshToken);
            map.Add("Sign", CreateSign(map, middleConfig.SysUpload4_SecretKey));

            string data = JsonConvert.SerializeObject(map);
            NetWorkLog.Save("发送平台：[刷新授权] " + data);
            string msg = Park_charge.unit.HttpUtil.PostByJson(middleConfig.SysUpload4_Url + "/auth/refresh", data);
            NetWorkLog.Save("收到平台：[刷新授权] " + msg);
            if (!string.IsNullOrEmpty(msg))
            {
                JObject json = null;
                try
                {
                    json = (JObject)JsonConvert.DeserializeObject(msg);
                }
                catch (Exception E)
                {
                    Log.Warn("解析返回数据异常：" + E.Message + "||数据：" + msg);
                }
                if (json != null && json.ContainsKey("RetCode"))
                {
                    string RetCode = json.GetValue("RetCode").ToString();
                    if ("0".Equals(RetCode) && json.ContainsKey("Data"))
                    {
                        JObject Data = (JObject)json.GetValue("Data");
                        if (Data != null && Data.ContainsKey("AccessToken"))
                        {
                            middleConfig.SysUpload4_AccessToken = Data.GetValue("AccessToken").ToString();
                            middleConfig.SysUpload4_AccessToken_DateTime = DateTime.Now;
                            return true;
                        }

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the cached access token. It first reloads the token from Config.ini when the
        /// cache is empty or its timestamp is more than 1500 seconds old; for example, a token
        /// stamped at time t is reloaded by the first call after t plus 1501 seconds. It reads the
        /// stored file and does not call GetToken or RefreshToken itself.
        /// </summary>
        public static string GetTokenStr()
        {
            if (string.IsNullOrEmpty(middleConfig.SysUpload4_AccessToken))
            {
                initToken();
            }
            else
            {
                {
                    if ((DateTime.Now - middleConfig.SysUpload4_AccessToken_DateTime).TotalSeconds > 1500)
                    {
                        initToken();
                    }
                }
            }
            return middleConfig.SysUpload4_AccessToken;
        }

        /// <summary>
        /// Reads the token, its timestamp and the refresh token from the ParkMiddle section of
        /// Config.ini. If the timestamp text does not parse, the time becomes DateTime.MinValue, so
        /// the token always looks stale and each later GetTokenStr call reads the file again. If
        /// the file is missing, nothing changes.
        /// </summary>
        static void initToken()
        {
            var inif = new IniFiles(Application.StartupPath + @"\Config.ini");
            if (inif != null && inif.ExistINIFile())
            {
                middleConfig.SysUpload4_AccessToken = inif.IniReadValue("ParkMiddle", "SysUpload4_AccessToken");
                string tokenTime = inif.IniReadValue("ParkMiddle", "SysUpload4_AccessToken_DateTime");
                DateTime tempDt;
                DateTime.TryParse(tokenTime, out tempDt);
                middleConfig.SysUpload4_AccessToken_DateTime = tempDt;
                middleConfig.SysUpload4_RefreshToken = inif.IniReadValue("ParkMiddle", "SysUpload4_RefreshToken");
            }
        }


        /// <summary>
        /// 创建签名
        /// </summary>
        /// <param name="map"></param>
        /// <param name="secretKey">API通信秘钥</param>
        /// <returns></returns>
        public static string CreateSign(Dictionary<string, object> map, string secretKey)
        {
            // Starts empty so that, when joining or hashing throws, the failure is only logged and
            // the request still goes out with whatever value result holds.
            string result = "";
            try
            {
                result = JoinToStrForm(map);
                result = Encrypt2(result, secretKey);
            }
            catch (Exception E)
            {
                NetWorkLog.Save("签名异常：" + E.Message);
            }
            return result;
        }

        /// <summary>
        /// Builds the text to be signed: entries sorted by ordinal key order, each written as
        /// key=value and joined with "&amp;". Null values and values whose text is empty are left
        /// out, as are the keys Image, ChargeSchemeImg and Channel. For example, {Nonce: 5, AppId:
        /// "x", Channel: "1"} becomes "AppId=x&amp;Nonce=5".
        /// </summary>
        private static string JoinToStrForm(Dictionary<string, object> dataPara)
        {
            // Sorting uses ComparerString, so the order depends only on character codes and not on
            // the machine's culture settings. The sorted pairs are then copied into a new
            // dictionary and read back in that order.
            Dictionary<string, object> dictionary = dataPara.OrderBy(x => x.Key, new ComparerString())
                                                     .ToDictionary(x => x.Key, y => y.Value);


            List<string> arr = new List<string>();
            foreach (KeyValuePair<string, object> current in dictionary)
            {
                if (current.Value != null)
                {
                    if (current.Value == null || !string.IsNullOrEmpty(current.Value.ToString()))
                    {
                        if (!"Image".Equals(current.Key) && !"ChargeSchemeImg".Equals(current.Key))
                        {
                            if (!"Channel".Equals(current.Key))
                            {
                                // Values are written with their default ToString, so an int such
                                // as 1250 becomes "1250" with no formatting.
                                arr.Add(current.Key + "=" + current.Value.ToString());
                            }
                        }
                    }
                }
            }
            string result = string.Join("&", arr);
            return result;
        }

        /// <summary>
        /// Compares keys by ordinal character code: "AccessToken" sorts before "AppId" because 'c'
        /// (0x63) is below 'p' (0x70), and every upper-case key sorts before a lower-case one.
        /// </summary>
        private class ComparerString : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                return string.CompareOrdinal(x, y);
            }
        }

        /// <summary>
        /// HMAC-SHA256 over the UTF-8 message, keyed with the UTF-8 secret. The 32-byte hash is
        /// returned as Base64, which is 44 characters. A null secret is turned into an empty key
        /// instead of throwing. This is the form CreateSign sends.
        /// </summary>
        static string Encrypt2(string message, string secret)
        {
            secret = secret ?? "";
            var encoding = new UTF8Encoding();
            byte[] keyByte = encoding.GetBytes(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                return Convert.ToBase64String(hashmessage);
            }
        }
        /// <summary>
        /// Same keyed hash as Encrypt2, but the 32 bytes are written as lower-case hex, two
        /// characters each, for 64 characters in all.
        /// </summary>
        public static string Encrypt(string message, string secret)
        {
            secret = secret ?? "";
            var encoding = new UTF8Encoding();
            byte[] keyByte = encoding.GetBytes(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                StringBuilder sb = new StringBuilder();
                for (var i = 0; i < hashmessage.Length; i++)
                {
                    sb.Append(hashmessage[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 月租
        /// </summary>
        /// <param name="item"></param>
        /// <param name="QueueName"></param>
        /// <returns></returns>
        private static Dictionary<string, object> MonthlyCard(JObject item, ActiveMQDestination QueueName)
        {
            // MessageId is copied into the reply unchanged so that the platform can match the
            // answer to its request. Any field missing from the payload defaults to an empty
            // string.
            string MessageId = "";
            if (item.ContainsKey("MessageId"))
            {
                MessageId = item.GetValue("MessageId").ToString();
            }
            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("MessageId", MessageId);
            map.Add("RetCode", -1);
            map.Add("Message", "操作失败");

            string msg = "";

            string PlateId = "";
            if (item.ContainsKey("PlateId"))
            {
                PlateId = item.GetValue("PlateId").ToString();
            }
            string CarOwner = "";//车主姓名
            if (item.ContainsKey("CarOwner"))
            {
                CarOwner = item.GetValue("CarOwner").ToString();
            }
            string IdCard = "";//身份证
            if (item.ContainsKey("IdCard"))
            {
                IdCard = item.GetValue("IdCard").ToString();
            }
            string Address = "";
            if (item.ContainsKey("Address"))
            {
                Address = item.GetValue("Address").ToString();
            }
            string Phone = "";
            if (item.ContainsKey("Phone"))
            {
                Phone = item.GetValue("Phone").ToString();
            }
            string Amount = "";//充值金额
            if (item.ContainsKey("Amount"))
            {
                Amount = item.GetValue("Amount").ToString();
            }
            // Amount arrives in cents. When it is missing or not numeric, price stays zero and a
            // zero-money charge is written later.
            decimal price;
            decimal.TryParse(Amount, out price);
            string EffectiveTime = "";
            if (item.ContainsKey("StartTime"))
            {
                EffectiveTime = item.GetValue("StartTime").ToString();
            }
            string ExpiredTime = "";
            if (item.ContainsKey("EndTime"))
            {
                ExpiredTime = item.GetValue("EndTime").ToString();
            }
            string Memo = "";
            if (item.ContainsKey("Memo"))
            {
                Memo = item.GetValue("Memo").ToString();
            }

            // The owner is matched by name alone, and the plate by that owner id plus plate
            // number. The code treats a result above zero as an existing row, so with an unknown
            // owner the plate lookup runs with person id zero.
            int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + CarOwner.Replace("'", "''") + "'");
            int plateId = DBHelper.ExecuteScalar("select plateId from V_Park_PlateList where personId=" + personId + " and plateNumber='" + PlateId.Replace("'", "''") + "'");

            Person personInfo = new Person();
            personInfo.pName = CarOwner;
            // The new person is always put in department 1 and gets the name of the first
            // department by dOrder. The sex and space count are fixed values. The next person
            // number is the current maximum plus one.
            personInfo.departId = 1;
            personInfo.departName = DBHelper.ExecuteValue("select  TOP 1 dName from Sys_Park_Depart ORDER BY dOrder");
            personInfo.pAddress = Address;
            personInfo.pPhone = Phone;
            personInfo.pParkSpaceCount = 1;
            personInfo.IDCardNumber = IdCard;
            personInfo.pSex = "男";
            personInfo.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();

            personInfo.plate = new Plate();
            personInfo.plate.plateNumber = PlateId.ToUpper();
            personInfo.plate.plateParkingSpaceName = "";
            // Monthly cards use authType 1, while whitelist entries use authType 2. plateStandard
            // is the pMoney of the first standard linked to that auth type, and the charge scheme
            // is the lowest-id one that is not deleted.
            personInfo.plate.plateType = 1;
            personInfo.plate.authType = 1;
            personInfo.plate.beginTime = EffectiveTime;
            personInfo.plate.endTime = ExpiredTime;
            personInfo.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
            personInfo.plate.pRemark = "平台添加";
            personInfo.plate.cardNumber = "";
            personInfo.plate.pChargeId = DBHelper.ExecuteScalar("select  TOP 1 id from Sys_Park_ChargeStandard  where 1=1 and (isDel =0 or isDel is null) ORDER BY id");
            int plateStandard = DBHelper.ExecuteScalar("select TOP 1 p.pMoney from  V_Park_PlateStandard p  INNER JOIN Sys_Park_PlateStandardAndauthType a on p.id = a.standardId INNER JOIN V_Park_AuthType t on a.authTypeId = t.id where t.id = " + personInfo.plate.authType);
            personInfo.plate.plateStandard = plateStandard;
            personInfo.id = personId;
            personInfo.plate.id = plateId;
            personInfo.plate.personId = personId;
            ResultVO rv = new ResultVO();
            rv.Code = 0;
            rv.Message = "系统异常";
            // Updates the person when the name matched, otherwise inserts a new one. rv starts as
            // a failure value so that a null result from either DAO call falls into the error path
            // below.
            if (personId > 0)
            {
                rv = Park_manage_dao.plate.PersonDao.Update(personInfo);
            }
            else
            {
                rv = Park_manage_dao.plate.PersonDao.Save(personInfo);
            }

            if (rv != null && rv.Code == 1)
            {
                // A newly inserted person's id is only known from the returned entity, so it has
                // to be copied to the person and plate before the plate is saved. Otherwise the
                // plate would be stored under person id zero.
                if (personId <= 0)
                {
                    personInfo.plate.personId = (rv.data as Person).id;
                    personInfo.id = personInfo.plate.personId;
                }
                if (plateId > 0)
                {
                    rv = Park_manage_dao.plate.PlateDao.Update(personInfo.plate);
                }
                else
                {
                    rv = Park_manage_dao.plate.PlateDao.Save(personInfo.plate);
                }
                // The saved plate's id is read from rv.data before rv.Code is checked.
                long tempPlateId = (rv.data as Plate).id;
                if (rv.Code == 1)
                {
                    // After the plate is stored, the person is given the auth group named "全部权限组".
                    // The result of that call overwrites rv, and the code does not check it.
                    string pAuthGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where (isDel =0 or isDel is null) and aName='全部权限组'");
                    rv = Park_manage_dao.plate.PersonDao.SaveAuthGroup(personInfo.id, pAuthGroupId);

                    PlateCharge pc = new PlateCharge();
                    pc.personId = personInfo.id;
                    pc.personName = personInfo.pName;
                    pc.personPhone = personInfo.pPhone;
                    pc.personAddress = personInfo.pAddress;
                    pc.plateNumber = personInfo.plate.plateNumber;
                    pc.pParkSpaceCount = personInfo.pParkSpaceCount;
                    pc.plateParkingSpaceName = personInfo.plate.plateParkingSpaceName;
                    pc.createName = "网络";
                    pc.beginTime = personInfo.plate.beginTime;
                    pc.endTime = personInfo.plate.endTime;
                    pc.chargeType = 2;
                    pc.authType = personInfo.plate.authType;
                    // The charge record converts cents to currency and rounds to two places, so an
                    // Amount of "30000" is recorded as 300.00 both received and actual.
                    pc.receiveMoney = Math.Round(price / 100, 2);
                    pc.factMoney = Math.Round(price / 100, 2);
                    pc.remark = "网络修改车辆信息";
                    pc.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    DateTime dtb;
                    DateTime.TryParse(EffectiveTime, out dtb);
                    DateTime dte;
                    DateTime.TryParse(ExpiredTime, out dte);
                    // payCount is the first element of DateUtil.toResult in month format, taken
                    // only when the end date comes after the start date. Dates that fail to parse
                    // become DateTime.MinValue, and if both fail, or the end is not later, the
                    // count is 0.
                    if (dte > dtb)
                    {
                        int years = DateUtil.toResult(dtb, dte, DateUtil.diffResultFormat.month)[0];
                        pc.payCount = years;
                    }
                    else
                    {
                        pc.payCount = 0;
                    }
                    pc.payUnit = "月";
                    // The charge and the operation record are saved without checking their
                    // results, so the reply reports success once the person and plate calls
                    // succeed.
                    Park_manage_dao.plate.PlateChargeDao.Save(pc);

                    PlateOperationRecord pr = new PlateOperationRecord();
                    pr.personName = personInfo.pName;
                    pr.personPhone = personInfo.pPhone;
                    pr.personAddress = personInfo.pAddress;
                    pr.plateNumber = personInfo.plate.plateNumber;
                    pr.OpName = "网络";
                    pr.OpType = 2;
                    pr.OpContent = "网络修改车辆信息";
                    pr.beginTime = personInfo.plate.beginTime;
                    pr.endTime = personInfo.plate.endTime;
                    Park_manage_dao.plate.PlateOperationRecordDao.Save(pr);


                    msg = "成功";
                }
                else
                {
                    Log.Debug("车牌操作失败：" + rv.Message);
                    msg = "车牌操作失败";
                }
            }
            else
            {
                Log.Debug("人员操作失败：" + rv.Message);
                msg = "人员操作失败";
            }

            // RetCode is derived only from the final text: "成功" gives 0 and anything else gives
            // -1. The reply is sent before the map is returned.
            map["Message"] = msg;
            if ("成功".Equals(msg))
            {
                map["RetCode"] = 0;
            }
            else
            {
                map["RetCode"] = -1;
            }


            SendMsg(JsonConvert.SerializeObject(map), QueueName);


            return map;
        }

        /// <summary>
        /// 白名单
        /// </summary>
        /// <param name="json"></param>
        /// <param name="QueueName"></param>
        /// <returns></returns>
        private static Dictionary<string, object> whitelist(JObject json, ActiveMQDestination QueueName)
        {

            string OperatorId = "";
            if (json.ContainsKey("OperatorId"))
            {
                OperatorId = json.GetValue("OperatorId").ToString();
            }
            string MessageId = "";
            if (json.ContainsKey("MessageId"))
            {
                MessageId = json.GetValue("MessageId").ToString();
            }

            JArray Data = null;

            if (json.ContainsKey("Data"))
            {
                // A Data value that is not a JSON array throws here. The exception reaches
                // ReceiveJson, which logs it, and no reply is sent.
                Data = (JArray)json.GetValue("Data");
            }

            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("MessageId", MessageId);
            map.Add("RetCode", -1);
            map.Add("Message", "操作失败");

            string msg = "";
            // A missing or empty Data array is answered with "数据集为空" and RetCode -1, without
            // touching the database.
            if (Data != null && Data.Count > 0)
            {
                foreach (JObject item in Data)
                {
                    string PlateId = "";
                    if (item.ContainsKey("PlateId"))
                    {
                        PlateId = item.GetValue("PlateId").ToString();
                    }
                    string Type = "";
                    if (item.ContainsKey("Type"))
                    {
                        Type = item.GetValue("Type").ToString();
                    }

                    string CarOwner = "";//车主姓名
                    if (item.ContainsKey("CarOwner"))
                    {
                        CarOwner = item.GetValue("CarOwner").ToString();
                    }
                    string IdCard = "";//身份证
                    if (item.ContainsKey("IdCard"))
                    {
                        IdCard = item.GetValue("IdCard").ToString();
                    }
                    string Address = "";
                    if (item.ContainsKey("Address"))
                    {
                        Address = item.GetValue("Address").ToString();
                    }
                    string Phone = "";
                    if (item.ContainsKey("Phone"))
                    {
                        Phone = item.GetValue("Phone").ToString();
                    }
                    string PlateColor = "";
                    if (item.ContainsKey("PlateColor"))
                    {
                        PlateColor = item.GetValue("PlateColor").ToString();
                    }
                    string EffectiveTime = "";
                    if (item.ContainsKey("EffectiveTime"))
                    {
                        EffectiveTime = item.GetValue("EffectiveTime").ToString();
                    }
                    string ExpiredTime = "";
                    if (item.ContainsKey("ExpiredTime"))
                    {
                        ExpiredTime = item.GetValue("ExpiredTime").ToString();
                    }
                    string Memo = "";
                    if (item.ContainsKey("Memo"))
                    {
                        Memo = item.GetValue("Memo").ToString();
                    }


                    int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + CarOwner.Replace("'", "''") + "'");
                    int plateId = DBHelper.ExecuteScalar("select plateId from V_Park_PlateList where personId=" + personId + " and plateNumber='" + PlateId.Replace("'", "''") + "'");

                    Person personInfo = new Person();
                    personInfo.pName = CarOwner;
                    personInfo.departId = 1;
                    personInfo.departName = DBHelper.ExecuteValue("select  TOP 1 dName from Sys_Park_Depart ORDER BY dOrder");
                    personInfo.pAddress = Address;
                    personInfo.pPhone = Phone;
                    personInfo.pParkSpaceCount = 1;
                    personInfo.IDCardNumber = IdCard;
                    personInfo.pSex = "男";
                    personInfo.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();

                    personInfo.plate = new Plate();
                    personInfo.plate.plateNumber = PlateId.ToUpper();
                    personInfo.plate.plateParkingSpaceName = "";
                    personInfo.plate.plateType = 1;
                    personInfo.plate.authType = 2;
                    personInfo.plate.beginTime = EffectiveTime;
                    personInfo.plate.endTime = ExpiredTime;
                    personInfo.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                    personInfo.plate.pRemark = "平台添加";
                    personInfo.plate.cardNumber = "";
                    personInfo.plate.pChargeId = DBHelper.ExecuteScalar("select  TOP 1 id from Sys_Park_ChargeStandard  where 1=1 and (isDel =0 or isDel is null) ORDER BY id");
                    int plateStandard = DBHelper.ExecuteScalar("select TOP 1 p.pMoney from  V_Park_PlateStandard p  INNER JOIN Sys_Park_PlateStandardAndauthType a on p.id = a.standardId INNER JOIN V_Park_AuthType t on a.authTypeId = t.id where t.id = " + personInfo.plate.authType);
                    personInfo.plate.plateStandard = plateStandard;
                    personInfo.id = personId;
                    personInfo.plate.id = plateId;
                    personInfo.plate.personId = personId;
                    ResultVO rv = new ResultVO();
                    rv.Code = 0;
                    rv.Message = "系统异常";
                    if (personId > 0)
                    {
                        rv = Park_manage_dao.plate.PersonDao.Update(personInfo);
                    }
                    else
                    {
                        rv = Park_manage_dao.plate.PersonDao.Save(personInfo);
                    }

                    if (rv != null && rv.Code == 1)
                    {
                        if (personId <= 0)
                        {
                            personInfo.plate.personId = (rv.data as Person).id;
                            personInfo.id = personInfo.plate.personId;
                        }
                        if (plateId > 0)
                        {
                            rv = Park_manage_dao.plate.PlateDao.Update(personInfo.plate);
                        }
                        else
                        {
                            rv = Park_manage_dao.plate.PlateDao.Save(personInfo.plate);
                        }
                        long tempPlateId = (rv.data as Plate).id;
                        if (rv.Code == 1)
                        {
                            string pAuthGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where  (isDel =0 or isDel is null) and aName='全部权限组'");
                            rv = Park_manage_dao.plate.PersonDao.SaveAuthGroup(personInfo.id, pAuthGroupId);

                            PlateCharge pc = new PlateCharge();
                            pc.personId = personInfo.id;
                            pc.personName = personInfo.pName;
                            pc.personPhone = personInfo.pPhone;
                            pc.personAddress = personInfo.pAddress;
                            pc.plateNumber = personInfo.plate.plateNumber;
                            pc.pParkSpaceCount = personInfo.pParkSpaceCount;
                            pc.plateParkingSpaceName = personInfo.plate.plateParkingSpaceName;
                            pc.createName = "网络";
                            pc.beginTime = personInfo.plate.beginTime;
                            pc.endTime = personInfo.plate.endTime;
                            pc.chargeType = 2;
                            pc.authType = personInfo.plate.authType;
                            // Whitelist charges are recorded with zero money. Only the period and
                            // the month count taken from EffectiveTime and ExpiredTime carry
                            // information.
                            pc.receiveMoney = 0.0M;
                            pc.factMoney = 0.0M;
                            pc.remark = "网络修改车辆信息";
                            pc.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                            DateTime dtb;
                            DateTime.TryParse(EffectiveTime, out dtb);
                            DateTime dte;
                            DateTime.TryParse(ExpiredTime, out dte);
                            if (dte > dtb)
                            {
                                int years = DateUtil.toResult(dtb, dte, DateUtil.diffResultFormat.month)[0];
                                pc.payCount = years;
                            }
                            else
                            {
                                pc.payCount = 0;
                            }
                            pc.payUnit = "月";
                            Park_manage_dao.plate.PlateChargeDao.Save(pc);

                            PlateOperationRecord pr = new PlateOperationRecord();
                            pr.personName = personInfo.pName;
                            pr.personPhone = personInfo.pPhone;
                            pr.personAddress = personInfo.pAddress;
                            pr.plateNumber = personInfo.plate.plateNumber;
                            pr.OpName = "网络";
                            pr.OpType = 2;
                            pr.OpContent = "网络修改车辆信息";
                            pr.beginTime = personInfo.plate.beginTime;
                            pr.endTime = personInfo.plate.endTime;
                            Park_manage_dao.plate.PlateOperationRecordDao.Save(pr);


                            msg = "成功";
                        }
                        else
                        {
                            Log.Debug("车牌操作失败：" + rv.Message);
                            msg = "车牌操作失败";
                        }
                    }
                    else
                    {
                        Log.Debug("人员操作失败：" + rv.Message);
                        msg = "人员操作失败";
                    }

                    // The first failure is prefixed with its plate and ends the loop. After a full
                    // pass with no failure, msg holds "成功" from the last entry.
                    if (!"成功".Equals(msg))
                    {
                        msg = PlateId + ":" + msg;
                        break;
                    }
                }

            }
            else
            {
                msg = "数据集为空";
            }

            map["Message"] = msg;
            if ("成功".Equals(msg))
            {
                map["RetCode"] = 0;
            }
            else
            {
                map["RetCode"] = -1;
            }


            SendMsg(JsonConvert.SerializeObject(map), QueueName);


            return map;
        }

        /// <summary>
        /// 远程开闸
        /// </summary>
        /// <param name="json"></param>
        /// <param name="QueueName"></param>
        /// <returns></returns>
        private static Dictionary<string, object> opengate(JObject json, ActiveMQDestination QueueName)
        {

            string OperatorId = "";
            if (json.ContainsKey("OperatorId"))
            {
                OperatorId = json.GetValue("OperatorId").ToString();
            }
            string MessageId = "";
            if (json.ContainsKey("MessageId"))
            {
                MessageId = json.GetValue("MessageId").ToString();
            }
            string Channel = "";
            if (json.ContainsKey("Channel"))
            {
                Channel = json.GetValue("Channel").ToString();
            }


            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("MessageId", MessageId);
            map.Add("RetCode", -1);
            map.Add("Message", "操作失败");

            string msg = "";
            int index = -1;
            // Lanes with cCameraState 3 are skipped, but the search continues, so a later lane
            // with the same number can still match.
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber.ToString().Equals(Channel))
                {
                    if (Form_Main.controlList[i].cCameraState == 3)
                    {
                        continue;
                    }
                    index = i;
                    break;
                }
            }
            int type = 0;
            if (index >= 0)
            {
                msg = "成功";
                // Local lanes are opened through the UI delegate with the list index and type 0.
                MyDelegate.onReceiveRemoteOpen?.Invoke(index, type);
            }
            else
            {
                // The fallback looks up the lane by name, not by number, and broadcasts message
                // type 5 with that lane's number. Success is reported even when no socket client
                // is connected to receive it.
                int channelNumber = DBHelper.ExecuteScalar("select cNumber from V_Park_Control where cName='" + Channel.Replace("'", "''") + "'");
                if (channelNumber > 0)
                {
                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                    {
                        AllMsg allMsg = new AllMsg();
                        allMsg.Code = 1;
                        allMsg.Message = "成功";
                        allMsg.MsgType = 5;
                        Dictionary<string, string> m = new Dictionary<string, string>();
                        m.Add("gateId", channelNumber.ToString());
                        m.Add("type", type.ToString());
                        allMsg.Data = m;
                        SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                    }
                    msg = "成功";
                }
                else
                {
                    msg = "此通道" + Channel + "未找到";
                }
            }

            map["Message"] = msg;
            if ("成功".Equals(msg))
            {
                map["RetCode"] = 0;
            }
            else
            {
                map["RetCode"] = -1;
            }


            SendMsg(JsonConvert.SerializeObject(map), QueueName);


            return map;
        }


        /// <summary>
        /// 查询应缴金额
        /// </summary>
        /// <param name="json"></param>
        /// <param name="QueueName"></param>
        /// <returns></returns>
        private static Dictionary<string, object> getparkingfee(JObject json, ActiveMQDestination QueueName)
        {
            string PlateId = "";
            if (json.ContainsKey("PlateId"))
            {
                PlateId = json.GetValue("PlateId").ToString();
            }

            string MessageId = "";
            if (json.ContainsKey("MessageId"))
            {
                MessageId = json.GetValue("MessageId").ToString();
            }

            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("MessageId", MessageId);
            map.Add("RetCode", -1);
            map.Add("Message", "操作失败");

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("SessionId", "");
            data.Add("PlateId", PlateId);
            data.Add("InTime", "");
            data.Add("CutOffTime", "");
            data.Add("TotalCharge", 0);
            data.Add("PayCharge", 0);
            data.Add("PaidCharge", 0);
            data.Add("DiscountCharge", 0);
            data.Add("DiscountTime", 0);
            data.Add("ParkingTime", 0);
            data.Add("PaidFreeTime", 0);

            string msg = "";

            // A synthetic exit lane (cIOType 2) and a blue-plate record are passed to GetPlateInfo
            // under the user "admin". Billing counts as successful only when billMsg is "计费成功" or
            // "免费车辆".
            ControlInfo ct = new ControlInfo();
            ct.cIOType = 2;
            PlateInfo plate = new PlateInfo();
            plate.PlateColor = "蓝色";
            plate.inWay = 1;
            ParkPlateInfo tempPlateInfo = null;
            plate.VNumber = PlateId;
            tempPlateInfo = ParkPlateDao.GetPlateInfo(ct, plate, "admin", true);

            if (tempPlateInfo != null && ("计费成功".Equals(tempPlateInfo.billMsg) || "免费车辆".Equals(tempPlateInfo.billMsg)))
            {
                string s = tempPlateInfo.inParkId.ToString();
                if (s != null)
                {
                    if (s.Length < 10)
                    {
                        while (s.Length < 10)
                        {
                            s = "0" + s;
                        }
                    }
                    else
                    {
                        s = s.Substring(0, 10);
                    }
                }
                // Same SessionId format as cloudPay, so a later paidnotify can recover the in-park
                // record id from it.
                string SessionId = (DateUtil.GetTimeSpan(tempPlateInfo.InParkTime)).ToString().Substring(1) + "A" + s;
                data["SessionId"] = SessionId;
                data["PlateId"] = tempPlateInfo.plateNumber;
                data["InTime"] = (tempPlateInfo.InParkTime).ToString("yyyy-MM-dd HH:mm:ss");
                data["CutOffTime"] = (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                // All money fields go out in cents, rounded to two places first. TotalCharge,
                // PayCharge, PaidCharge and DiscountCharge map to receiveMoney, nowPayMoney,
                // prePayMoney and freeMoney.
                data["TotalCharge"] = (int)(Math.Round(tempPlateInfo.receiveMoney, 2) * 100);
                data["PayCharge"] = (int)(Math.Round(tempPlateInfo.nowPayMoney, 2) * 100);
                data["PaidCharge"] = (int)(Math.Round(tempPlateInfo.prePayMoney, 2) * 100);
                data["DiscountCharge"] = (int)(Math.Round(tempPlateInfo.freeMoney, 2) * 100);
                // DiscountTime is the sum of freeTime over this stay's free-detail rows whose
                // freeType is 1.
                data["DiscountTime"] = DBHelper.ExecuteScalar("select SUM(freeTime) from V_Park_InParkRecords_freeDetail where InParkID=" + tempPlateInfo.inParkId + " and freeType=1");
                data["ParkingTime"] = tempPlateInfo.parkHourMinutes;
                data["PaidFreeTime"] = ParkConfig.prepayFreeTime;
                msg = "成功";
            }
            else
            {
                // A null result is reported as a charging-standard problem, otherwise the billing
                // message is passed on unchanged, for example when the car is not in the park.
                msg = tempPlateInfo == null ? "计费失败请检查收费标准" : tempPlateInfo.billMsg;
            }

            map.Add("Data", data);
            map["Message"] = msg;
            if ("成功".Equals(msg))
            {
                map["RetCode"] = 0;
            }
            else
            {
                map["RetCode"] = -1;
            }


            SendMsg(JsonConvert.SerializeObject(map), QueueName);


            return map;
        }


        /// <summary>
        /// 订单支付通知
        /// </summary>
        /// <param name="json"></param>
        /// <param name="QueueName"></param>
        /// <returns></returns>
        private static Dictionary<string, object> paidnotify(JObject json, ActiveMQDestination QueueName)
        {

            string SessionId = "";
            if (json.ContainsKey("SessionId"))
            {
                SessionId = json.GetValue("SessionId").ToString();
            }
            string PlateId = "";
            if (json.ContainsKey("PlateId"))
            {
                PlateId = json.GetValue("PlateId").ToString();
            }
            string MessageId = "";
            if (json.ContainsKey("MessageId"))
            {
                MessageId = json.GetValue("MessageId").ToString();
            }
            string PayChargeStr = "";
            if (json.ContainsKey("PayCharge"))
            {
                PayChargeStr = json.GetValue("PayCharge").ToString();
            }
            // Amounts arrive in cents as text. Missing or non-numeric values parse to zero, and a
            // zero PayCharge skips the payment step completely.
            int PayCharge;
            int.TryParse(PayChargeStr, out PayCharge);
            string RealChargeStr = "";
            if (json.ContainsKey("RealCharge"))
            {
                RealChargeStr = json.GetValue("RealCharge").ToString();
            }
            int RealCharge;
            int.TryParse(RealChargeStr, out RealCharge);
            string PaidTime = "";
            if (json.ContainsKey("PaidTime"))
            {
                PaidTime = json.GetValue("PaidTime").ToString();
            }
            string DiscountTimeStr = "";
            if (json.ContainsKey("DiscountTime"))
            {
                DiscountTimeStr = json.GetValue("DiscountTime").ToString();
            }
            int DiscountTime;
            int.TryParse(DiscountTimeStr, out DiscountTime);
            string DiscountTypeStr = "";//优惠类型：1免小时，2免金额
            if (json.ContainsKey("DiscountType"))
            {
                DiscountTypeStr = json.GetValue("DiscountType").ToString();
            }
            int DiscountType;
            int.TryParse(DiscountTypeStr, out DiscountType);
            string DiscountChargeStr = "";
            if (json.ContainsKey("DiscountCharge"))
            {
                DiscountChargeStr = json.GetValue("DiscountCharge").ToString();
            }
            int DiscountCharge;
            int.TryParse(DiscountChargeStr, out DiscountCharge);

            string DiscountCode = "";
            if (json.ContainsKey("DiscountCode"))
            {
                DiscountCode = json.GetValue("DiscountCode").ToString();
            }

            string OrderNo = "";
            if (json.ContainsKey("OrderNo"))
            {
                OrderNo = json.GetValue("OrderNo").ToString();
            }

            string ChannelId = "";
            if (json.ContainsKey("ChannelId"))
            {
                ChannelId = json.GetValue("ChannelId").ToString();
            }

            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("MessageId", MessageId);
            map.Add("RetCode", -1);
            map.Add("Message", "操作失败");

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("SessionId", "");
            data.Add("PlateId", PlateId);
            data.Add("InTime", "");
            data.Add("CutOffTime", "");
            data.Add("TotalCharge", 0);
            data.Add("PayCharge", 0);
            data.Add("DiscountCharge", DiscountCharge);
            data.Add("DiscountTime", DiscountTime);
            data.Add("ParkingTime", 0);
            data.Add("PaidFreeTime", 0);

            string msg = "";

            string vn = "";
            // Takes the part after the last "A" and parses it as the in-park id.
            // "700000000A0000012345" gives 12345. A SessionId without "A" is parsed whole, and
            // text that does not parse gives id 0.
            if (SessionId.Contains("A"))
            {
                SessionId = SessionId.Substring(SessionId.LastIndexOf('A') + 1);
                long inParkId;
                long.TryParse(SessionId, out inParkId);
                SessionId = inParkId.ToString();
            }
            long sessionInParkId;
            long.TryParse(SessionId, out sessionInParkId);

            // The plate is read from the in-park record, and that plate, not the PlateId sent by
            // the platform, is used for billing and notices. When no record matches, the reply is
            // "未找到订单信息".
            vn = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where id=" + sessionInParkId);
            if (string.IsNullOrEmpty(vn))
            {
                msg = "未找到订单信息";
            }
            else
            {
                bool isWhite = false;
                // Starts as success, so a notice with no payment and no discount is confirmed as
                // long as the stay exists.
                msg = "成功";
                if (PayCharge > 0)
                {
                    int prePayType = 4;
                    PayMsg payMsgReceived = new PayMsg();
                    payMsgReceived.PlateNumber = PlateId;
                    // Cents become currency, so a PayCharge of 1250 gives 12.50, recorded as
                    // prepay type 4.
                    payMsgReceived.Money = Math.Round((decimal)PayCharge / 100, 2);
                    payMsgReceived.PrePayType = prePayType;
                    payMsgReceived.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsgReceived.PrePayType);
                    payMsgReceived.PlateNumber = vn;
                    try
                    {
                        ControlInfo ct = new ControlInfo();
                        ct.cIOType = 2;
                        PlateInfo plate = new PlateInfo();
                        plate.VNumber = vn;
                        plate.PlateColor = "蓝色";
                        plate.inWay = 1;
                        ParkPlateInfo tempPlateInfo = ParkPlateDao.GetPlateInfo(ct, plate, "admin", true);

                        if (tempPlateInfo == null || !("计费成功".Equals(tempPlateInfo.billMsg) || "免费车辆".Equals(tempPlateInfo.billMsg)))
                        {
                            if (tempPlateInfo != null && "未入场车".Equals(tempPlateInfo.billMsg))
                            {
                                msg = "未找到订单信息";
                            }
                            else
                            {
                                msg = tempPlateInfo == null ? "计费失败" : tempPlateInfo.billMsg;
                            }

                        }
                        else
                        {
                            // A payment whose OrderNo is already stored as a yunOrderNumber is
                            // confirmed again without being saved a second time, so repeated
                            // notices for one order do not double-count.
                            int yCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + OrderNo.Replace("'", "''") + "'");
                            if (yCount > 0)
                            {
                                msg = "成功";
                            }
                            else
                            {
                                if (PlateId.Contains("临"))
                                {
                                    isWhite = true;
                                }

                                string payType = "网络支付";
                                // Stores the payment with the platform order number, its paid time
                                // and the label "网络支付". rv decides the message, and the notices
                                // below run either way.
                                ResultVO rv = ParkPlateDao.SavePrePayByPlate(tempPlateInfo, "", payMsgReceived.Money, payMsgReceived.PrePayType, Form_Main.user.userName,OrderNo, PaidTime, payType);
                                if (rv.Code != 1)
                                {
                                    msg = "数据库保存失败";
                                }
                                else
                                {
                                    msg = "成功";
                                }
                                data["InTime"] = tempPlateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                // Ordinary plates raise a payment notice (type 3) locally and to
                                // socket clients. Temporary plates skip that notice and go to gate
                                // handling when a ChannelId was given.
                                if (!isWhite)
                                {
                                    payMsgReceived.MsgType = 3;
                                    payMsgReceived.Code = 200;
                                    payMsgReceived.Message = msg;
                                    MyDelegate.onPayMsg?.Invoke(payMsgReceived);
                                    if (payMsgReceived.Code == 200 && SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        AllMsg allMsg = new AllMsg();
                                        allMsg.Code = 1;
                                        allMsg.Message = "成功";
                                        allMsg.MsgType = 3;
                                        allMsg.Data = payMsgReceived;
                                        SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                    }
                                }
                                else
                                {

                                    // Finds the local lane for ChannelId and skips any with
                                    // cCameraState 3. A local exit lane (cIOType 2) is passed to
                                    // onReceiveInOrOutPark with type 2. When there is no local
                                    // match, socket clients get message type 4 with the lane as
                                    // gateId. A local lane that is not an exit is left alone.
                                    int outpath = -1;
                                    if (!string.IsNullOrEmpty(ChannelId))
                                    {
                                        for (int i = 0; i < Form_Main.controlList.Count; i++)
                                        {
                                            if (Form_Main.controlList[i].cNumber.ToString().Equals(ChannelId))
                                            {
                                                if (Form_Main.controlList[i].cCameraState == 3)
                                                {
                                                    continue;
                                                }
                                                outpath = i;
                                                break;
                                            }
                                        }
                                        if (outpath >= 0)
                                        {
                                            if (Form_Main.controlList[outpath].cIOType == 2)
                                            {
                                                isWhite = true;
                                                MyDelegate.onReceiveInOrOutPark?.Invoke(vn, vn, outpath, 2);
                                            }
                                        }
                                        else
                                        {
                                            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                            {
                                                isWhite = true;
                                                AllMsg allMsg = new AllMsg();
                                                allMsg.Code = 1;
                                                allMsg.Message = "成功";
                                                allMsg.MsgType = 4;
                                                Dictionary<string, string> m = new Dictionary<string, string>();
                                                m.Add("carNumber", vn);
                                                m.Add("userId", vn);
                                                m.Add("gateId", ChannelId);
                                                m.Add("type", "2");
                                                allMsg.Data = m;
                                                SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                            }
                                        }



                                    }
                                }
                                // Success is set again from the save result. This does not undo a
                                // "数据库保存失败" message, because that message is only set when rv.Code
                                // is not 1.
                                if (rv.Code == 1)
                                {
                                    msg = "成功";
                                }
                            }
                        }
                    }
                    catch (Exception E)
                    {
                        NetWorkLog.Save("支付结果处理异常：" + E.Message);
                        msg = "支付结果处理失败";
                    }
                }
                // DiscountType 1 sends DiscountTime as the free value; any other positive type
                // sends DiscountCharge converted from cents, so 250 becomes 2.5.
                if (DiscountType > 0 && "成功".Equals(msg))
                {
                    int ticketType = DiscountType;
                    FreeMsg freeMsgReceived = new FreeMsg();
                    freeMsgReceived.PlateNumber = vn;
                    freeMsgReceived.FreeType = ticketType;
                    freeMsgReceived.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), freeMsgReceived.FreeType);

                    if (ticketType == 1)
                    {
                        freeMsgReceived.freeValue = DiscountTime + "";
                    }
                    else
                    {
                        freeMsgReceived.freeValue = Math.Round((decimal)DiscountCharge / 100, 2) + "";
                    }
                    if (string.IsNullOrEmpty(freeMsgReceived.freeValue))
                    {
                        freeMsgReceived.freeValue = "0";
                    }

                    try
                    {
                        ControlInfo ct = new ControlInfo();
                        ct.cIOType = 2;
                        PlateInfo plate = new PlateInfo();
                        plate.VNumber = vn;
                        plate.PlateColor = "蓝色";
                        plate.inWay = 1;
                        // The fee is computed again after the payment step so that the discount is
                        // applied to the stay's current state.
                        ParkPlateInfo tempPlateInfo = ParkPlateDao.GetPlateInfo(ct, plate, "admin", true);

                        if (tempPlateInfo == null || !("计费成功".Equals(tempPlateInfo.billMsg) || "免费车辆".Equals(tempPlateInfo.billMsg)))
                        {
                            msg = tempPlateInfo == null ? "计费失败" : tempPlateInfo.billMsg;
                        }
                        else
                        {
                            data["InTime"] = tempPlateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                            // The discount is stored with the platform OrderNo and the label
                            // "平台优惠".
                            ResultVO rv = ParkPlateDao.SaveFreeByPlate(tempPlateInfo, "", freeMsgReceived.freeValue, OrderNo, "平台优惠", 0, ticketType, "", Form_Main.user.userName);
                            if (rv.Code != 1)
                            {
                                msg = "保存失败";
                            }
                            else
                            {
                                msg = "成功";
                            }
                            // isWhite is flipped. If the payment step already handled a temporary
                            // plate, it becomes false so that a normal discount notice (type 2) is
                            // sent. If there was no such payment, a temporary plate sets it true,
                            // and the barrier logic from the payment step runs here instead.
                            int outpath = -1;
                            if (!isWhite)
                            {
                                if (PlateId.Contains("临"))
                                {
                                    isWhite = true;
                                }
                            }
                            else
                            {
                                isWhite = false;
                            }
                            if (!isWhite)
                            {
                                freeMsgReceived.MsgType = 2;
                                freeMsgReceived.Code = 200;
                                freeMsgReceived.Message = msg;
                                MyDelegate.onReceiveDiscountTicket?.Invoke(freeMsgReceived);

                                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg allMsg = new AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 2;
                                    allMsg.Data = freeMsgReceived;
                                    SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                }
                            }
                            else
                            {
                                // Same lane search and gate-or-broadcast as in the payment step,
                                // except that an empty ChannelId is not checked first.
                                for (int i = 0; i < Form_Main.controlList.Count; i++)
                                {
                                    if (Form_Main.controlList[i].cNumber.ToString().Equals(ChannelId))
                                    {
                                        if (Form_Main.controlList[i].cCameraState == 3)
                                        {
                                            continue;
                                        }
                                        outpath = i;
                                        break;
                                    }
                                }
                                if (outpath >= 0)
                                {
                                    if (Form_Main.controlList[outpath].cIOType == 2)
                                    {
                                        isWhite = true;
                                        MyDelegate.onReceiveInOrOutPark?.Invoke(vn, vn, outpath, 2);
                                    }
                                }
                                else
                                {
                                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        isWhite = true;
                                        AllMsg allMsg = new AllMsg();
                                        allMsg.Code = 1;
                                        allMsg.Message = "成功";
                                        allMsg.MsgType = 4;
                                        Dictionary<string, string> m = new Dictionary<string, string>();
                                        m.Add("carNumber", vn);
                                        m.Add("userId", vn);
                                        m.Add("gateId", ChannelId);
                                        m.Add("type", "2");
                                        allMsg.Data = m;
                                        SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                    }
                                }

                            }
                        }
                    }
                    catch (Exception E)
                    {
                        NetWorkLog.Save("优惠处理异常：" + E.Message);
                    }
                }


            }

            // Data echoes the request's DiscountCharge and DiscountTime. InTime is filled only
            // when a billing recompute succeeded.
            map.Add("Data", data);
            map["Message"] = msg;
            if ("成功".Equals(msg))
            {
                map["RetCode"] = 0;
            }
            else
            {
                map["RetCode"] = -1;
            }


            SendMsg(JsonConvert.SerializeObject(map), QueueName);


            return map;
        }


        /// <summary>
        /// 扫码识别
        /// </summary>
        /// <param name="json"></param>
        /// <param name="QueueName"></param>
        /// <returns></returns>
        private static Dictionary<string, object> scanqrcode(JObject json, ActiveMQDestination QueueName)
        {

            string userId = "";
            if (json.ContainsKey("userId"))
            {
                userId = json.GetValue("userId").ToString();
            }
            string MessageId = "";
            if (json.ContainsKey("MessageId"))
            {
                MessageId = json.GetValue("MessageId").ToString();
            }

            string channelId = "";
            if (json.ContainsKey("channelId"))
            {
                channelId = json.GetValue("channelId").ToString();
            }
            long cbId;
            long.TryParse(channelId, out cbId);

            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("MessageId", MessageId);
            map.Add("RetCode", -1);
            map.Add("Message", "操作失败");

            Dictionary<string, object> data = new Dictionary<string, object>();

            string msg = "";
            // A lane number that does not parse becomes 0. The code treats a type of zero or below
            // as an unknown lane.
            int IOType = DBHelper.ExecuteScalar("select cIOType from V_Park_Control where cNumber=" + cbId);
            if (IOType <= 0)
            {
                msg =  "此通道编号"+channelId+"未找到";
            }
            else if (userId.Length < 5)
            {
                msg = "用户编号无效";
            }
            else
            {
                // The temporary plate is "临" followed by the first five and the last five
                // characters of userId, upper-cased. "abcdef123456" gives "临ABCDE23456". Ids of
                // five to nine characters overlap, so "abcdefg" gives "临ABCDECDEFG".
                string vn = "临" + userId.Substring(0, 5) + userId.Substring(userId.Length - 5);
                vn = vn.ToUpper();
                if (IOType == 1)
                {
                    data.Add("ChannelType", "0");
                    data.Add("PlateId", vn);
                    data.Add("InTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    data.Add("CarInType", "1");
                    string exist_in = "SELECT id FROM Sys_Park_InParkRecords WHERE plateNumber={0}";
                    exist_in = string.Format(exist_in, "'" + vn.Replace("'", "''") + "'");
                    // A car with this temporary plate that already has an in-park record is
                    // refused with "重复入场".
                    long inParkId = DBHelper.ExecuteLongValue(exist_in);
                    if (inParkId > 0)
                    {
                        msg = "重复入场";

                    }
                    else
                    {
                        int inpath = -1;
                        for (int i = 0; i < Form_Main.controlList.Count; i++)
                        {
                            if (Form_Main.controlList[i].cNumber.ToString().Equals(channelId))
                            {
                                if (Form_Main.controlList[i].cCameraState == 3)
                                {
                                    continue;
                                }
                                inpath = i;
                                break;
                            }
                        }
                        if (inpath >= 0)
                        {
                            bool flagdigan = true;
                            // With ground-loop listening set to 1, an entrance lane whose
                            // DiGanFlag is false refuses the car. This means a scan only admits a
                            // car that is standing on the loop.
                            if (ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[inpath].cIOType == 1)
                            {
                                if (!Form_Main.controlList[inpath].DiGanFlag)
                                {
                                    msg = "无牌车未触发地感禁止通行";
                                    flagdigan = false;
                                }
                            }
                            if (flagdigan)
                            {
                                // The database said entrance, but the local lane entry is checked
                                // again. A local lane that is not an entrance is refused.
                                if (Form_Main.controlList[inpath].cIOType != 1)
                                {
                                    msg = "此通道编号" + channelId + "不是入场通道";
                                }
                                else
                                {
                                    MyDelegate.onReceiveInOrOutPark?.Invoke(vn, vn, inpath, 1);
                                    msg = "成功";
                                }
                            }

                        }
                        else
                        {
                            // When the lane is not handled locally but exists in the database, the
                            // entry is forwarded to socket clients as message type 4 with type "1"
                            // and reported as success.
                            int channelNumber = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cbId);
                            if (channelNumber > 0)
                            {
                                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg allMsg = new AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 4;
                                    Dictionary<string, string> m = new Dictionary<string, string>();
                                    m.Add("carNumber", vn);
                                    m.Add("userId", vn);
                                    m.Add("gateId", channelId.ToString());
                                    m.Add("type", "1");
                                    allMsg.Data = m;
                                    SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                }
                                msg = "成功";
                            }
                            else
                            {
                                msg = "此通道编号" + channelId + "未找到";
                            }
                        }
                    }
                }
                else
                {
                    data.Add("ChannelType", "1");
                    data.Add("PlateId", vn);
                    data.Add("InTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    data.Add("TotalCharge", 0);
                    data.Add("PayCharge", 0);
                    data.Add("PaidCharge", 0);
                    data.Add("DiscountCharge", 0);
                    data.Add("DiscountTime", 0);
                    data.Add("ParkingTime", 0);
                    data.Add("PaidFreeTime", 0);
                    // If the scanning user's own temporary plate has an in-park record, that stay
                    // is billed (CarInType "1"). Otherwise the car currently waiting at the lane
                    // is billed for the user (CarInType "0").
                    string exist_in = "SELECT id FROM Sys_Park_InParkRecords WHERE plateNumber={0}";
                    exist_in = string.Format(exist_in, "'" + vn.Replace("'", "''") + "'");
                    long inParkId = DBHelper.ExecuteLongValue(exist_in);
                    ParkPlateInfo tempPlateInfo = null;
                    ControlInfo ct = new ControlInfo();
                    ct.cIOType = 2;
                    PlateInfo plate = new PlateInfo();
                    plate.PlateColor = "蓝色";
                    plate.inWay = 1;
                    if (inParkId > 0)
                    {
                        data.Add("CarInType", "1");
                        plate.VNumber = vn;
                        tempPlateInfo = ParkPlateDao.GetPlateInfo(ct, plate, "admin", true);
                        if (tempPlateInfo != null && ("计费成功".Equals(tempPlateInfo.billMsg) || "免费车辆".Equals(tempPlateInfo.billMsg)))
                        {
                            data["PlateId"] = tempPlateInfo.plateNumber;
                            data["InTime"] = tempPlateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                            data["TotalCharge"] = (int)(Math.Round(tempPlateInfo.receiveMoney, 2) * 100);
                            data["PayCharge"] = (int)(Math.Round(tempPlateInfo.nowPayMoney, 2) * 100);
                            data["PaidCharge"] = (int)(Math.Round(tempPlateInfo.prePayMoney, 2) * 100);
                            data["DiscountCharge"] = (int)(Math.Round(tempPlateInfo.freeMoney, 2) * 100);
                            data["DiscountTime"] = DBHelper.ExecuteScalar("select SUM(freeTime) from V_Park_InParkRecords_freeDetail where InParkID=" + tempPlateInfo.inParkId + " and freeType=1");
                            data["ParkingTime"] = tempPlateInfo.parkHourMinutes;
                            data["PaidFreeTime"] = ParkConfig.prepayFreeTime;
                            msg = "成功";
                        }
                        else
                        {
                            msg = tempPlateInfo == null ? "计费失败请检查收费标准" : tempPlateInfo.billMsg;
                        }

                    }
                    else
                    {
                        data.Add("CarInType", "0");
                        int openindex = -1;
                        for (int i = 0; i < Form_Main.controlList.Count; i++)
                        {
                            if (Form_Main.controlList[i].cNumber == cbId)
                            {
                                if (Form_Main.controlList[i].cCameraState == 3)
                                {
                                    continue;
                                }
                                openindex = i;
                                break;
                            }
                        }
                        // With no local lane, the waiting car comes from the plate that socket
                        // clients last reported for this lane. With a local lane, it comes from
                        // the UI's current in/out plate for that index.
                        if (openindex < 0)
                        {
                            //查询云对讲记录
                            if (!ReceiveClientAllMsg.CLientPlateList.ContainsKey(cbId))
                            {
                                msg = "此通道现在没有车辆出场";
                            }
                            else
                            {
                                tempPlateInfo = ReceiveClientAllMsg.CLientPlateList[cbId];
                                plate.VNumber = tempPlateInfo.plateNumber;
                                tempPlateInfo = ParkPlateDao.GetPlateInfo(ct, plate, "admin", true,false);
                            }
                        }
                        else
                        {
                            if (!Form_Main.InOutPlateList.ContainsKey(openindex))
                            {
                                msg = "此通道现在没有车辆出场";
                            }
                            else
                            {
                                tempPlateInfo = Form_Main.InOutPlateList[openindex];
                            }

                        }

                        // 如果时间超时了，进入的记录已取消了。重新获取费用
                        if (tempPlateInfo == null || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + tempPlateInfo.inParkId) <= 0)
                        {
                            msg = "此通道现在没有车辆出场";
                        }
                        else
                        {
                            // Billing is redone with the lane's own control info and the logged-in
                            // user, so the fee reflects the current moment.
                            tempPlateInfo = ParkPlateDao.GetPlateInfo(tempPlateInfo.controlInfo, tempPlateInfo.info, Form_Main.user.userName, true,false);
                            if (tempPlateInfo != null && ("计费成功".Equals(tempPlateInfo.billMsg) || "免费车辆".Equals(tempPlateInfo.billMsg)))
                            {
                                data["PlateId"] = tempPlateInfo.plateNumber;
                                data["InTime"] = tempPlateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                data["TotalCharge"] = (int)(Math.Round(tempPlateInfo.receiveMoney, 2) * 100);
                                data["PayCharge"] = (int)(Math.Round(tempPlateInfo.nowPayMoney, 2) * 100);
                                data["PaidCharge"] = (int)(Math.Round(tempPlateInfo.prePayMoney, 2) * 100);
                                data["DiscountCharge"] = (int)(Math.Round(tempPlateInfo.freeMoney, 2) * 100);
                                data["DiscountTime"] = DBHelper.ExecuteScalar("select SUM(freeTime) from V_Park_InParkRecords_freeDetail where InParkID=" + tempPlateInfo.inParkId + " and freeType=1");
                                data["ParkingTime"] = tempPlateInfo.parkHourMinutes;
                                data["PaidFreeTime"] = ParkConfig.prepayFreeTime;
                                msg = "成功";
                            }
                            else
                            {
                                msg = tempPlateInfo == null ? "计费失败请检查收费标准" : tempPlateInfo.billMsg;
                            }
                        }
                    }
                }
            }
            map.Add("Data", data);
            map["Message"] = msg;
            if ("成功".Equals(msg))
            {
                map["RetCode"] = 0;
            }
            else
            {
                map["RetCode"] = -1;
            }


            SendMsg(JsonConvert.SerializeObject(map), QueueName);


            return map;
        }

        /// <summary>
        /// 查询大门
        /// </summary>
        /// <param name="json"></param>
        /// <param name="QueueName"></param>
        /// <returns></returns>
        private static Dictionary<string, object> barriergate(JObject json, ActiveMQDestination QueueName)
        {
            string MessageId = "";
            if (json.ContainsKey("MessageId"))
            {
                MessageId = json.GetValue("MessageId").ToString();
            }

            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("MessageId", MessageId);
            map.Add("RetCode", -1);
            map.Add("ParkId",MyParkId);
            map.Add("Message", "操作失败");
            string msg = "成功";
            List<Dictionary<string, object>> Data = new List<Dictionary<string, object>>();
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_Control where  (isDel =0 or isDel is null) and cCameraState<3");
            }
            catch (Exception E)
            {
                NetWorkLog.Save("查询车道异常：" + E.Message);
                
            }
            // DBHelper answers a failed query with null, a query without rows with an empty table.
            if (dt == null)
            {
                msg = "车道查询失败";
            }
            else if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Dictionary<string, object> vdata = new Dictionary<string, object>();
                    vdata.Add("device", dt.Rows[i]["cNumber"].ToString());
                    vdata.Add("gate", dt.Rows[i]["cNumber"].ToString());
                    vdata.Add("status",0);
                    vdata.Add("gateName", dt.Rows[i]["cName"].ToString());
                    Data.Add(vdata);
                }
                
            }
            else
            {
                msg = "本地未设置车道";
            }
            map.Add("Data",Data);
            map["Message"] = msg;
            if ("成功".Equals(msg))
            {
                map["RetCode"] = 0;
            }
            else
            {
                map["RetCode"] = -1;
            }


            SendMsg(JsonConvert.SerializeObject(map), QueueName);


            return map;
        }

        /// <summary>
        /// 心跳
        /// </summary>
        /// <param name="json"></param>
        /// <param name="QueueName"></param>
        /// <returns></returns>
        private static Dictionary<string, object> heartbeat(JObject json, ActiveMQDestination QueueName)
        {
            string MessageId = "";
            if (json.ContainsKey("MessageId"))
            {
                MessageId = json.GetValue("MessageId").ToString();
            }

            Dictionary<string, object> map = new Dictionary<string, object>(); //创建一个map
            map.Add("MessageId", MessageId);
            map.Add("RetCode", -1);
            map.Add("ParkId",MyParkId);
            map.Add("Message", "操作失败");




            string msg = "成功";

            map["Message"] = msg;
            if ("成功".Equals(msg))
            {
                map["RetCode"] = 0;
            }
            else
            {
                map["RetCode"] = -1;
            }


            SendMsg(JsonConvert.SerializeObject(map), QueueName);


            return map;
        }




        /// <summary>
        /// Parses raw message text and hands it to the object overload. Malformed JSON, or JSON
        /// whose root is not an object, is logged with the text and gives null.
        /// </summary>
        public static Dictionary<string, object> ReceiveJson(string data, ActiveMQDestination QueueName)
        {
            JObject json = null;
            Dictionary<string, object> map = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(data);
                if (json != null)
                {
                    map = ReceiveJson(json, QueueName);
                }
            }
            catch (Exception E)
            {
                NetWorkLog.Save("解析接口2服务数据异常：" + E.Message + "|数据：" + data);
            }
            return map;
        }

        /// <summary>
        /// Routes by ServiceType and passes the "Datas" object to the matching handler. An unknown
        /// type, a missing ServiceType or a handler exception all give null. Each handler sends its
        /// reply as its last step, so in those cases the platform gets no answer.
        /// </summary>
        public static Dictionary<string, object> ReceiveJson(JObject json, ActiveMQDestination QueueName)
        {
            Dictionary<string, object> map = null;
            try
            {
                if (json != null)
                {
                    if (json.ContainsKey("ServiceType"))
                    {
                        switch (json.GetValue("ServiceType").ToString())
                        {
                            case "heartbeat":
                                map = heartbeat((JObject)json.GetValue("Datas"), QueueName);
                                break;
                            case "opengate":
                                map = opengate((JObject)json.GetValue("Datas"), QueueName);
                                break;
                            case "whitelist":
                                map = whitelist((JObject)json.GetValue("Datas"), QueueName);
                                break;
                            case "MonthlyCard":
                                map = MonthlyCard((JObject)json.GetValue("Datas"), QueueName);
                                break;
                            case "getparkingfee":
                                map = getparkingfee((JObject)json.GetValue("Datas"), QueueName);
                                break;
                            case "paidnotify":
                                map = paidnotify((JObject)json.GetValue("Datas"), QueueName);
                                break;
                            case "scanqrcode":
                                map = scanqrcode((JObject)json.GetValue("Datas"), QueueName);
                                break;
                            case "barriergate":
                                map = barriergate((JObject)json.GetValue("Datas"), QueueName);
                                break;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                NetWorkLog.Save("解析接口2服务数据异常：" + E.Message);
            }
            return map;
        }

        /// <summary>
        /// Stores the settings, opens a broker connection with ClientId "user-parkId", registers
        /// the interrupt, resume and exception handlers, starts it, and listens on queue
        /// "parkingservices-" plus the park id. On success it marks the app state Started and
        /// starts the timer the first time only. Any exception returns false.
        /// </summary>
        public static bool Connection(string IP, int Port, string user, string pwd, string parkId)
        {
            try
            {
                MyParkId = parkId;
                userName = user;
                password = pwd;

                var connectionFactory = new Apache.NMS.ActiveMQ.ConnectionFactory("activemq:tcp://" + IP + ":" + Port);
                S_connection = connectionFactory.CreateConnection(userName, password);
                S_connection.ClientId = userName + "-" + parkId;
                S_connection.ConnectionInterruptedListener += Connection_ConnectionInterruptedListener;
                S_connection.ConnectionResumedListener += Connection_ConnectionResumedListener;
                S_connection.ExceptionListener += Connection_ExceptionListener;

                S_connection.Start();
                S_session = S_connection.CreateSession();
                consumer = S_session.CreateConsumer(new ActiveMQQueue("parkingservices-" + MyParkId));
                IMessageProducer producer = S_session.CreateProducer();
                consumer.Listener += new MessageListener(consumer_Listener);
                Form_Main.onFormSetAppState(Form_Main.AppState.Started, 2);
                NetWorkLog.Save("ActiveMQ通讯 连接成功");
                if (heartbeatTime <= DateTime.MinValue)
                {
                    DingZhi_JieKou2_TimeQuartz.Start();
                }
                heartbeatTime = DateTime.Now;
                return true;
            }
            catch (Exception E)
            {
                NetWorkLog.Save("ActiveMQ服务器连接失败：" + E.Message);
            }
            return false;
        }

        /// <summary>
        /// Broker exceptions and dropped connections both trigger a full reconnect. A resumed
        /// connection is only logged.
        /// </summary>
        private static void Connection_ExceptionListener(Exception exception)
        {
            NetWorkLog.Save("ActiveMQ通讯 连接异常：" + exception.Message);
            reConnection();
        }

        private static void Connection_ConnectionResumedListener()
        {
            NetWorkLog.Save("ActiveMQ通讯 连接已恢复上线");
        }

        private static void Connection_ConnectionInterruptedListener()
        {
            NetWorkLog.Save("ActiveMQ通讯 连接已掉线,开始重连");
            reConnection();
        }

        /// <summary>
        /// Marks the app state Stopped, then closes and disposes the connection, then the session,
        /// and finally detaches and closes the consumer. Exceptions are discarded, so callers can
        /// call this at any point without handling errors.
        /// </summary>
        public static void UnConnection()
        {
            try
            {
                Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 2);
                if (S_connection != null)
                {
                    S_connection.Close();
                    S_connection.Dispose();
                    S_connection = null;
                }
                if (S_session != null)
                {
                    S_session.Close();
                    S_session.Dispose();
                    S_session = null;
                }
                consumer.Listener -= consumer_Listener;
                consumer.Close();
            }
            catch(Exception)
            {
                
            }
        }
        /// <summary>
        /// Reset to zero after each successful reconnect.
        /// </summary>
        static int iii = 0;
        /// <summary>
        /// Serializes reConnection, because broker listeners and failed sends can request it from
        /// different threads at once.
        /// </summary>
        static readonly object obj9 = new object();
        public static void reConnection()
        {

            lock (obj9)
            {
                // Because this makes heartbeatTime later than DateTime.MinValue, the Connection
                // call below never starts the timer a second time. If reconnecting fails, the
                // value stays 20 seconds in the past.
                heartbeatTime = DateTime.Now.AddSeconds((-20));
                NetWorkLog.Save("ActiveMQ通讯 开始重新连接...");
                UnConnection();
                DateUtil.Delay(300);
                // Reconnects with the ParkConfig settings instead of the saved fields, after a 300
                // ms pause through DateUtil.Delay.
                bool reI = Connection(ParkConfig.ParkServer_DingZhi_JieKou2_IP, ParkConfig.ParkServer_DingZhi_JieKou2_Port, ParkConfig.ParkServer_DingZhi_JieKou2_UserName, ParkConfig.ParkServer_DingZhi_JieKou2_PassWord, ParkConfig.ParkServer_DingZhi_JieKou2_ParkID);
                if (reI)
                {
                    NetWorkLog.Save("ActiveMQ通讯 重新连接成功");
                    iii = 0;
                    heartbeatTime = DateTime.Now;
                }
                else
                {
                    NetWorkLog.Save("ActiveMQ通讯 重新连接失败");
                }
            }
        }


        /// <summary>
        /// Accepts only ActiveMQ bytes messages. Any other kind fails the cast and is logged. The
        /// body is decoded as UTF-8, and the message's ReplyTo is used as the reply destination.
        /// </summary>
        private static void consumer_Listener(IMessage message)
        {
            try
            {
                ActiveMQBytesMessage msg = (ActiveMQBytesMessage)message;
                byte[] byReceiveData = new byte[msg.BodyLength];
                msg.ReadBytes(byReceiveData);
                string data = System.Text.Encoding.UTF8.GetString(byReceiveData);
                NetWorkLog.Save("接口2收到消息：" + data);
                ReceiveJson(data, msg.ReplyTo);
            }
            catch (Exception E)
            {
                NetWorkLog.Save("接口2监听消息异常：" + E.Message);
            }
        }

        /// <summary>
        /// Sends one reply as a non-persistent bytes message using a producer made for this send
        /// and closed afterwards. A null destination sends nothing. A send failure is logged and
        /// starts a reconnect, and the reply is not sent again.
        /// </summary>
        private static void SendMsg(string msg, ActiveMQDestination topic)
        {

            if (topic != null)
            {
                try
                {
                    IMessageProducer producer = S_session.CreateProducer();
                    IBytesMessage request = producer.CreateBytesMessage();
                    byte[] byHelloBuffer = System.Text.Encoding.UTF8.GetBytes(msg);
                    request.WriteBytes(byHelloBuffer);
                    NetWorkLog.Save("接口2发送消息：" + msg);
                    producer.Send(topic, request, MsgDeliveryMode.NonPersistent, MsgPriority.Normal, TimeSpan.MinValue);
                    producer.Close();
                }
                catch (Exception E)
                {
                    NetWorkLog.Save("接口2发送消息异常-开始重连：" + E.Message);
                    reConnection();
                }
            }
        }
    }
}
