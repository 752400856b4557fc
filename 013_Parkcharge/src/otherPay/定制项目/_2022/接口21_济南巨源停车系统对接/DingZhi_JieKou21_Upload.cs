/*
 * Sends parking events for one integration to outside HTTP services and records which entry and
 * exit rows have been handled. Automatic deduction goes through cloudPayThread, which hands
 * cloudPay to a shared static queue, while a static lock lets only one cloudPay run at a time. A
 * positive amount returned by the service is saved as a prepayment, then reported to the local
 * callback and to connected socket clients. inPark and outPark choose by authType and visitorType
 * between tagging the record directly and notifying one of two sets of endpoints; inPark2,
 * outPark2 and queryOrderMoney sign their forms with a second key pair. UploadInOutData rebuilds
 * plate objects from a DataTable and replays inPark or outPark row by row, and every handled row
 * gets the {dz21} tag appended to its upload_third column.
 */
using Park_common.logs;
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.unit;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_common.unit;

namespace Park_charge.otherPay.定制项目._2022.接口21_济南巨源停车系统对接
{
    /// <summary>
    /// Holds no instance state; every member is static, so the queue and the lock are shared by all
    /// callers in the process.
    /// </summary>
    internal class DingZhi_JieKou21_Upload
    {
        /// <summary>
        /// Tag appended to upload_third once a record is handled. The SQL statements below spell
        /// the same literal out instead of reading this constant, so a change must be made in both
        /// places.
        /// </summary>
        public const string indexStr = "{dz21}";

        /// <summary>
        /// Single queue shared by every cloudPayThread call. It is created once here and never
        /// reassigned, so after DisposeQueue no new instance exists.
        /// </summary>
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false
        };

        /// <summary>
        /// Taken around each cloudPay in PayByPlateThread, so two queued payments never post or
        /// save a prepayment at the same time, whatever threads the queue uses.
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// Disposes the shared queue. Because the field is not re-created, call this only when no
        /// more cloudPayThread calls will follow.
        /// </summary>
        public static void DisposeQueue()
        {
            Log.Error("销毁：ETC消息任务队列");
            DingZhi_JieKou21_Upload.asyncTaskQueue.Dispose();
        }

        /// <summary>
        /// Runs cloudPay as a task on the given queue. Being async void, it returns to the caller
        /// at the first await, and the caller cannot observe completion or failure. For that reason
        /// every exception from cloudPay is caught and logged inside the delegate.
        /// </summary>
        private static async void PayByPlateThread(AsyncTaskQueue taskQueue, ParkPlateInfo plateInfo)
        {
            int resultQueue = await taskQueue.Run(delegate
            {
                lock (obj)
                {
                    try
                    {
                        cloudPay(plateInfo);
                    }
                    catch (Exception ex)
                    {
                        // The exception stops here, so a failed payment shows up only in the run
                        // log; nothing in this class retries it.
                        RunLog.Save("支付异常：" + ex.Message);
                    }
                    // The returned 1 is the same whether cloudPay succeeded or threw.
                    return 1;
                }
            });
        }

        /// <summary>
        /// Entry point for the automatic deduction. It logs the plate, queues the work and returns
        /// at once, without waiting for the HTTP call or the database save.
        /// </summary>
        public static void cloudPayThread(ParkPlateInfo plate)
        {
            NetWorkLog.Save("发送服务端数据：[自动扣费] 车牌：" + plate.plateNumber);
            PayByPlateThread(DingZhi_JieKou21_Upload.asyncTaskQueue, plate);
        }

        /// <summary>
        /// Posts a signed JSON deduction request for a finished stay. If the service answers code
        /// 200 with a positive money in the first data element, it saves that amount as a
        /// prepayment of type 3 and broadcasts it. Runs synchronously and blocks its thread for the
        /// HTTP round trip; cloudPayThread is the queued wrapper.
        /// </summary>
        public static void cloudPay(ParkPlateInfo plate)
        {
            // Only plates whose authType is not 30000 reach the request. For authType 30000 the
            // method does nothing, whatever the visitorType; the 10 and 11 checks end the call
            // just as falling through would.
            if (plate.authType == 30000)
            {
                if (plate.visitorType == 10)
                {
                    return;
                }
                if (plate.visitorType == 11)
                {
                    return;
                }
            }
            else
            {
                Dictionary<string, object> Dictionary = new Dictionary<string, object>();
                Dictionary.Add("license_num", plate.plateNumber);
                // Stay length in whole seconds, truncated by the int cast: entry at 10:00:00 and
                // exit at 11:30:45 gives 5445. If OutParkTime is earlier than InParkTime, the
                // value is negative.
                Dictionary.Add("duration", (int)(plate.OutParkTime - plate.InParkTime).TotalSeconds);
                // Rounded to two decimals with Math.Round's default midpoint-to-even rule; for
                // example, 3.456 becomes 3.46.
                Dictionary.Add("money", Math.Round(plate.nowPayMoney, 2));
                Dictionary.Add("park_orderno", plate.parkInOutOrder);
                // is_deck is 1 when the record carries a second entry image name, otherwise 0.
                if (!string.IsNullOrEmpty(plate.InParkControlImageName2))
                {
                    Dictionary.Add("is_deck", 1);
                }
                else
                {
                    Dictionary.Add("is_deck", 0);
                }
                // Both ends of the stay in yyyy-MM-dd HH:mm form, joined by a pipe. Seconds are
                // dropped here, although duration keeps them.
                Dictionary.Add("parktime_range", plate.InParkTime.ToString("yyyy-MM-dd HH:mm") + "|" + plate.OutParkTime.ToString("yyyy-MM-dd HH:mm"));
                // CreateSign receives the dictionary as it stands, so sign must be added last. A
                // field added after this line would not be seen by it.
                Dictionary.Add("sign", DingZhi_JieKou21_Sign.CreateSign(Dictionary, ParkConfig.ParkServer_DingZhi_JieKou21_appKey));

                string tag = " [会员自动扣费] ";
                // The dictionary, sign included, is serialized once, and the log line records the
                // exact body that is posted.
                string text = JsonConvert.SerializeObject(Dictionary);
                string url = ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl;
                NetWorkLog.Save("发送服务端数据：" + tag + "|接口地址：" + url + "|请求参数：" + text);
                // Sent as a JSON body, unlike the other requests in this class, which go out as
                // form fields.
                string response = HttpUtil.PostByJson(url, text);
                NetWorkLog.Save("收到服务端数据：" + tag + "|返回参数：" + response);
                JObject JObject = null;
                try
                {
                    // A response that is not JSON, or is JSON but not an object such as an array,
                    // throws here and is logged. JObject then stays null and the call ends.
                    JObject = (JObject)JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                if (JObject != null && JObject.ContainsKey("code"))
                {
                    string a = JObject.GetValue("code").ToString();
                    // The code is compared as text, so a numeric 200 and the string "200" both
                    // pass. Any other code, or a missing data key, ends the call without a log
                    // entry.
                    if ("200".Equals(a) && JObject.ContainsKey("data"))
                    {
                        JArray JArray = null;
                        try
                        {
                            // If data is not an array, the cast throws and is logged. An empty
                            // array also ends the call.
                            JArray = (JArray)JObject.GetValue("data");
                        }
                        catch (Exception ex)
                        {
                            NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + response);
                        }
                        if (JArray != null && JArray.Count > 0)
                        {
                            JObject JObject2 = null;
                            try
                            {
                                // Only the first element is read. If it is not an object, the cast
                                // fails silently and the call ends without a log entry.
                                JObject2 = (JObject)JArray[0];
                            }
                            catch (Exception)
                            {
                            }
                            if (JObject2 != null)
                            {
                                string textMoney = "";
                                if (JObject2.ContainsKey("money"))
                                {
                                    textMoney = JObject2.GetValue("money").ToString();
                                }
                                // A missing money key leaves textMoney empty, and a failed
                                // TryParse leaves d at 0. Both cases fall into the zero branch and
                                // are only logged.
                                decimal d;
                                decimal.TryParse(textMoney, out d);
                                if (d > 0m)
                                {
                                    PayMsg payMsg = new PayMsg();
                                    payMsg.PlateNumber = plate.plateNumber;
                                    payMsg.Money = d;
                                    payMsg.PrePayType = 3;
                                    payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                                    // Saves the amount returned by the service, not the local
                                    // nowPayMoney, as a prepayment of type 3. It reads
                                    // Form_Main.user.userName, so the main form's user has to
                                    // exist by then.
                                    ResultVO resultVO = ParkPlateDao.SavePrePayByPlate(plate, "", payMsg.Money, 3, Form_Main.user.userName, "", "", "小程序会员自动扣费");
                                    if (resultVO.Code == 1)
                                    {
                                        payMsg.MsgType = 3;
                                        payMsg.Code = 200;
                                        payMsg.Message = "成功";
                                        // The local callback fires only after the save returned
                                        // Code 1. The socket broadcast below is skipped when the
                                        // client list is null or empty.
                                        MyDelegate.onPayMsg?.Invoke(payMsg);
                                        if (payMsg.Code == 200 && myServer.SocketService.clientList != null && myServer.SocketService.clientList.Count > 0)
                                        {
                                            // Wraps the PayMsg in an AllMsg with Code 1 and
                                            // MsgType 3, so socket clients receive the same
                                            // payment data the callback got.
                                            AllMsg allMsg = new AllMsg();
                                            allMsg.Code = 1;
                                            allMsg.Message = "成功";
                                            allMsg.MsgType = 3;
                                            allMsg.Data = payMsg;
                                            myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                        }
                                    }
                                    else
                                    {
                                        // By this point the request has already been sent to the
                                        // service. A failed save is only logged, with no callback
                                        // and no broadcast.
                                        RunLog.Save(plate.plateNumber + "|云端自动扣费 保存数据库失败");
                                    }
                                }
                                else
                                {
                                    RunLog.Save(plate.plateNumber + "|云端自动扣费，返回0元，忽略");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles an entry record. authType other than 30000, and authType 30000 with a
        /// visitorType that is neither 10 nor 11, are tagged without any request. visitorType 11
        /// goes to inPark2, and visitorType 10 is posted to httpUrl2 and tagged only on code 200.
        /// </summary>
        public static void inPark(ParkPlateInfo plate)
        {
            if (plate.authType != 30000)
            {
                // ISNULL stops a NULL column from turning the concatenation into NULL, and
                // appending keeps any text already in the column. Calling twice appends the tag
                // twice.
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{dz21}' where id=" + plate.inParkId);
            }
            else if (plate.authType == 30000 && plate.visitorType == 11)
            {
                inPark2(plate);
            }
            else if (plate.authType == 30000 && plate.visitorType != 10)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{dz21}' where id=" + plate.inParkId);
            }
            else
            {
                // Reached only for authType 30000 with visitorType 10.
                Dictionary<string, object> Dictionary = new Dictionary<string, object>();
                Dictionary.Add("orderId", plate.visitorOrder);
                Dictionary.Add("parkId", JaldeViaInfo.parkId);
                Dictionary.Add("startTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                string tag = " [小强停车预约车入场] ";
                // text is only written to the log. The request itself goes out as form fields
                // built from the same dictionary.
                string text = JsonConvert.SerializeObject(Dictionary);
                string url = ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl2;
                NetWorkLog.Save("发送服务端数据：" + tag + "|接口地址：" + url + "|请求参数：" + text);
                string response = HttpUtil.PostForm(url, Dictionary);
                NetWorkLog.Save("收到服务端数据：" + tag + "|返回参数：" + response);
                JObject JObject = null;
                try
                {
                    JObject = (JObject)JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                if (JObject != null && JObject.ContainsKey("code"))
                {
                    string a = JObject.GetValue("code").ToString();
                    // Any other code, an unparsable response or a missing code key leaves the
                    // in-park row untagged.
                    if ("200".Equals(a))
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{dz21}' where id=" + plate.inParkId);
                    }
                }
            }
        }

        /// <summary>
        /// Notifies the second service of an entry. Each call gets a fresh req_id GUID, so a
        /// repeated call is a new request. key, carrying appKey4, is added before CreateSign2 runs
        /// with appKey5, so the dictionary it receives includes key. Success is errcode "0" rather
        /// than code 200, and only then is the in-park row tagged.
        /// </summary>
        public static void inPark2(ParkPlateInfo plate)
        {
            Dictionary<string, object> Dictionary = new Dictionary<string, object>();
            Dictionary.Add("order_id", plate.visitorOrder);
            Dictionary.Add("req_id", Guid.NewGuid().ToString());
            Dictionary.Add("time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            Dictionary.Add("key", ParkConfig.ParkServer_DingZhi_JieKou21_appKey4);
            Dictionary.Add("sign", DingZhi_JieKou21_Sign.CreateSign2(Dictionary, ParkConfig.ParkServer_DingZhi_JieKou21_appKey5));

            string tag = " [淘车位预约车入场] ";
            string text = JsonConvert.SerializeObject(Dictionary);
            // httpUrl4 is a base address; each method that uses it appends its own path.
            string url = ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl4 + "/api/parkServer/inPark";
            NetWorkLog.Save("发送服务端数据：" + tag + "|接口地址：" + url + "|请求参数：" + text);
            string response = HttpUtil.PostForm(url, Dictionary);
            NetWorkLog.Save("收到服务端数据：" + tag + "|返回参数：" + response);
            JObject JObject = null;
            try
            {
                JObject = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + response);
            }
            if (JObject != null && JObject.ContainsKey("errcode"))
            {
                string a = JObject.GetValue("errcode").ToString();
                // errcode is compared as text, so a numeric 0 passes. Any other errcode leaves the
                // row untagged.
                if ("0".Equals(a))
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{dz21}' where id=" + plate.inParkId);
                }
            }
        }

        /// <summary>
        /// Exit counterpart of inPark, with the same branching on authType and visitorType. It
        /// sends OutParkTime as endTime, posts to httpUrl3 and tags Sys_Park_OutParkRecords by
        /// outParkId.
        /// </summary>
        public static void outPark(ParkPlateInfo plate)
        {
            if (plate.authType != 30000)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{dz21}' where id=" + plate.outParkId);
            }
            else if (plate.authType == 30000 && plate.visitorType == 11)
            {
                outPark2(plate);
            }
            else if (plate.authType == 30000 && plate.visitorType != 10)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{dz21}' where id=" + plate.outParkId);
            }
            else
            {
                // Reached only for authType 30000 with visitorType 10.
                Dictionary<string, object> Dictionary = new Dictionary<string, object>();
                Dictionary.Add("orderId", plate.visitorOrder);
                Dictionary.Add("parkId", JaldeViaInfo.parkId);
                Dictionary.Add("endTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                string tag = " [小强停车预约车出场] ";
                string text = JsonConvert.SerializeObject(Dictionary);
                string url = ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl3;
                NetWorkLog.Save("发送服务端数据：" + tag + "|接口地址：" + url + "|请求参数：" + text);
                string response = HttpUtil.PostForm(url, Dictionary);
                NetWorkLog.Save("收到服务端数据：" + tag + "|返回参数：" + response);
                JObject JObject = null;
                try
                {
                    JObject = (JObject)JsonConvert.DeserializeObject(response);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + response);
                }
                if (JObject != null && JObject.ContainsKey("code"))
                {
                    string a = JObject.GetValue("code").ToString();
                    if ("200".Equals(a))
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{dz21}' where id=" + plate.outParkId);
                    }
                }
            }
        }

        /// <summary>
        /// Exit counterpart of inPark2. It uses the same signing and errcode check with the outPark
        /// path and OutParkTime, and tags the out-park row by outParkId.
        /// </summary>
        public static void outPark2(ParkPlateInfo plate)
        {
            Dictionary<string, object> Dictionary = new Dictionary<string, object>();
            Dictionary.Add("order_id", plate.visitorOrder);
            Dictionary.Add("req_id", Guid.NewGuid().ToString());
            Dictionary.Add("time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            Dictionary.Add("key", ParkConfig.ParkServer_DingZhi_JieKou21_appKey4);
            Dictionary.Add("sign", DingZhi_JieKou21_Sign.CreateSign2(Dictionary, ParkConfig.ParkServer_DingZhi_JieKou21_appKey5));

            string tag = " [淘车位预约车出场] ";
            string text = JsonConvert.SerializeObject(Dictionary);
            string url = ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl4 + "/api/parkServer/outPark";
            NetWorkLog.Save("发送服务端数据：" + tag + "|接口地址：" + url + "|请求参数：" + text);
            string response = HttpUtil.PostForm(url, Dictionary);
            NetWorkLog.Save("收到服务端数据：" + tag + "|返回参数：" + response);
            JObject JObject = null;
            try
            {
                JObject = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + response);
            }
            if (JObject != null && JObject.ContainsKey("errcode"))
            {
                string a = JObject.GetValue("errcode").ToString();
                if ("0".Equals(a))
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{dz21}' where id=" + plate.outParkId);
                }
            }
        }

        /// <summary>
        /// Asks the second service what a reservation order cost and books the part still unpaid. A
        /// positive money is written to the in-park row's creditsMoney. If money minus remainMoney
        /// is positive, that difference is saved as a prepayment of type 3 and broadcast the same
        /// way as in cloudPay.
        /// </summary>
        public static void queryOrderMoney(ParkPlateInfo plate)
        {
            // Returns early only when the plate is neither in the 授权入场 state nor of visitorType
            // 11. Either condition alone lets the call through, so an authorized-entry plate of
            // another visitor type also sends a query.
            if (plate.plateState != EnumUtil.TPARK_PLATE_STATE.授权入场 && plate.visitorType != 11)
            {
                return;
            }
            Dictionary<string, object> Dictionary = new Dictionary<string, object>();
            // There is no time field here, unlike inPark2 and outPark2; the dictionary passed to
            // CreateSign2 holds order_id, req_id and key.
            Dictionary.Add("order_id", plate.visitorOrder);
            Dictionary.Add("req_id", Guid.NewGuid().ToString());
            Dictionary.Add("key", ParkConfig.ParkServer_DingZhi_JieKou21_appKey4);
            Dictionary.Add("sign", DingZhi_JieKou21_Sign.CreateSign2(Dictionary, ParkConfig.ParkServer_DingZhi_JieKou21_appKey5));

            string tag = " [淘车位预约车查询费用] ";
            string text = JsonConvert.SerializeObject(Dictionary);
            string url = ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl4 + "/api/parkServer/queryOrderMoney";
            NetWorkLog.Save("发送服务端数据：" + tag + "|接口地址：" + url + "|请求参数：" + text);
            string response = HttpUtil.PostForm(url, Dictionary);
            NetWorkLog.Save("收到服务端数据：" + tag + "|返回参数：" + response);
            JObject JObject = null;
            try
            {
                JObject = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + response);
            }
            if (JObject != null && JObject.ContainsKey("errcode"))
            {
                string a = JObject.GetValue("errcode").ToString();
                if ("0".Equals(a) && JObject.ContainsKey("money_real"))
                {
                    JObject JObject2 = null;
                    try
                    {
                        // money_real must be a JSON object. If it is a number or a string, the
                        // cast fails silently and nothing is saved.
                        JObject2 = (JObject)JObject.GetValue("money_real");
                    }
                    catch (Exception)
                    {
                    }
                    if (JObject2 != null)
                    {
                        string textMoney = "";
                        if (JObject2.ContainsKey("money"))
                        {
                            textMoney = JObject2.GetValue("money").ToString();
                        }
                        decimal d;
                        // Each missing or unparsable amount field becomes 0.
                        decimal.TryParse(textMoney, out d);
                        string textDiscount = "";
                        if (JObject2.ContainsKey("discount"))
                        {
                            textDiscount = JObject2.GetValue("discount").ToString();
                        }
                        decimal d2;
                        decimal.TryParse(textDiscount, out d2);
                        string textTotalPayMoney = "";
                        if (JObject2.ContainsKey("totalPayMoney"))
                        {
                            textTotalPayMoney = JObject2.GetValue("totalPayMoney").ToString();
                        }
                        decimal d3;
                        decimal.TryParse(textTotalPayMoney, out d3);
                        string textRemainMoney = "";
                        if (JObject2.ContainsKey("remainMoney"))
                        {
                            textRemainMoney = JObject2.GetValue("remainMoney").ToString();
                        }
                        decimal d4;
                        decimal.TryParse(textRemainMoney, out d4);
                        if (d > 0m)
                        {
                            // creditsMoney is written only for a positive money; a zero result
                            // leaves the column as it was.
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set creditsMoney=" + d + " where id=" + plate.inParkId);
                        }
                        // The amount to book is money minus remainMoney. With money 20 and
                        // remainMoney 5, 15 is saved; with money 10 and remainMoney 10, the result
                        // is 0 and is only logged.
                        decimal d5 = d - d4;
                        if (d5 > 0m)
                        {
                            // plate.creditsMoney is set in memory only on this path, before
                            // SavePrePayByPlate receives the plate.
                            plate.creditsMoney = d;
                            PayMsg payMsg = new PayMsg();
                            payMsg.PlateNumber = plate.plateNumber;
                            payMsg.Money = d5;
                            payMsg.PrePayType = 3;
                            payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                            // The prepayment is the difference d5, not money, and its note text
                            // sets it apart from cloudPay's entries.
                            ResultVO resultVO = ParkPlateDao.SavePrePayByPlate(plate, "", payMsg.Money, 3, Form_Main.user.userName, "", "", "淘车位预约车自动扣费");
                            if (resultVO.Code == 1)
                            {
                                payMsg.MsgType = 3;
                                payMsg.Code = 200;
                                payMsg.Message = "成功";
                                MyDelegate.onPayMsg?.Invoke(payMsg);
                                if (payMsg.Code == 200 && myServer.SocketService.clientList != null && myServer.SocketService.clientList.Count > 0)
                                {
                                    AllMsg allMsg = new AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 3;
                                    allMsg.Data = payMsg;
                                    myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                }
                            }
                            else
                            {
                                RunLog.Save(plate.plateNumber + "|云端自动扣费 保存数据库失败");
                            }
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|云端自动扣费，返回0元，忽略");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replays stored records. type 1 treats the rows as entry records and calls inPark; any
        /// other value treats them as exit records and calls outPark. A null table returns at once,
        /// and an empty one does nothing.
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            if (dataTable == null)
            {
                return;
            }
            if (type == 1)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo parkPlateInfo = new ParkPlateInfo();
                    parkPlateInfo.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    parkPlateInfo.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    long inParkId;
                    // A failed TryParse leaves a 0 id or DateTime.MinValue in place; the row is
                    // not skipped.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out inParkId);
                    parkPlateInfo.inParkId = inParkId;
                    int inWay;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                    parkPlateInfo.inWay = inWay;
                    DateTime inParkTime;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out inParkTime);
                    parkPlateInfo.InParkTime = inParkTime;
                    int authType;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    parkPlateInfo.authType = authType;
                    int visitorType;
                    int.TryParse(dataTable.Rows[i]["visitorType"].ToString(), out visitorType);
                    parkPlateInfo.visitorType = visitorType;
                    parkPlateInfo.visitorOrder = dataTable.Rows[i]["visitorOrder"].ToString();
                    // plateState is set to 授权入场 for every replayed row, although inPark does not
                    // read it.
                    parkPlateInfo.plateState = EnumUtil.TPARK_PLATE_STATE.授权入场;
                    // Rows without a visitorOrder are skipped and stay untagged, including those
                    // inPark would only have tagged without a request.
                    if (!string.IsNullOrEmpty(parkPlateInfo.visitorOrder))
                    {
                        DingZhi_JieKou21_Upload.inPark(parkPlateInfo);
                    }
                    // DateUtil.Delay runs once per row, skipped rows included, so the total wait
                    // grows with the row count.
                    DateUtil.Delay(200);
                }
            }
            else
            {
                for (int j = 0; j < dataTable.Rows.Count; j++)
                {
                    ParkPlateInfo parkPlateInfo = new ParkPlateInfo();
                    parkPlateInfo.plateNumber = dataTable.Rows[j]["plateNumber"].ToString();
                    parkPlateInfo.parkInOutOrder = dataTable.Rows[j]["parkInOutOrder"].ToString();
                    long outParkId;
                    long.TryParse(dataTable.Rows[j]["id"].ToString(), out outParkId);
                    parkPlateInfo.outParkId = outParkId;
                    int inWay;
                    int.TryParse(dataTable.Rows[j]["inWay"].ToString(), out inWay);
                    parkPlateInfo.inWay = inWay;
                    int authType;
                    int.TryParse(dataTable.Rows[j]["authType"].ToString(), out authType);
                    parkPlateInfo.authType = authType;
                    int visitorType;
                    int.TryParse(dataTable.Rows[j]["visitorType"].ToString(), out visitorType);
                    parkPlateInfo.visitorType = visitorType;
                    parkPlateInfo.visitorOrder = dataTable.Rows[j]["visitorOrder"].ToString();
                    long inParkId;
                    // Exit rows hold their own id in id and the matching entry row id in inParkID.
                    // outPark reads only outParkId, but both fields are filled.
                    long.TryParse(dataTable.Rows[j]["inParkID"].ToString(), out inParkId);
                    parkPlateInfo.inParkId = inParkId;
                    DateTime inParkTime;
                    DateTime.TryParse(dataTable.Rows[j]["InParkTime"].ToString(), out inParkTime);
                    parkPlateInfo.InParkTime = inParkTime;
                    DateTime outParkTime;
                    // An unparsable OutParkTime becomes DateTime.MinValue and would be sent as
                    // endTime for a visitorType 10 reservation.
                    DateTime.TryParse(dataTable.Rows[j]["OutParkTime"].ToString(), out outParkTime);
                    parkPlateInfo.OutParkTime = outParkTime;
                    parkPlateInfo.plateState = EnumUtil.TPARK_PLATE_STATE.授权入场;
                    if (!string.IsNullOrEmpty(parkPlateInfo.visitorOrder))
                    {
                        DingZhi_JieKou21_Upload.outPark(parkPlateInfo);
                    }
                    DateUtil.Delay(200);
                }
            }
        }
    }
}
