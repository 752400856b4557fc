/*
 * Uploads a car park's records to a city parking platform over HTTP and books the platform's
 * auto-debits against cars still in the park. Each request serialises a JSON body, AES-encrypts it
 * into data inside an envelope of app id, version and timestamp, signs the envelope and posts it.
 * Exit debits are cloned and queued; on success pay_model 1 books the prepayment at once, while
 * pay_model 2 polls order queries until the trade settles, then books it and posts a pay record.
 * Queued debit and query tasks run one at a time under one static lock. Entry, exit, heartbeat,
 * image and pay-record uploads run on the caller's thread.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_common.unit;
using Park_charge.inout;
using Park_charge.logs;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Park_charge.unit;
using Park_common.entity.chargeSys;
using Park_charge_dao.plate;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Newtonsoft.Json;
using Park_common.config;
using Park_common.unit;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using static Park_common.unit.EnumUtil;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using Park_common.unit;
using Park_charge.logs;

namespace Park_charge.otherPay.定制项目._2023.接口78_漯河市城市停车管理平台
{
    /// <summary>
    /// Holds only static members: a task queue and a lock shared by the debit and query paths, plus
    /// upload helpers that keep no state between calls. Every request reads its app id, park id,
    /// AES key, private key and base URL from ParkConfig when it is built, so a changed setting
    /// takes effect on the next request without restarting anything here.
    /// </summary>
    class DingZhi_JieKou78_Upload
    {
        /// <summary>
        /// Marker appended to the upload_third column of an in-park or out-park row once the
        /// platform accepts that record. A NULL column becomes just {dz78} through ISNULL, and a
        /// column that already holds text gets the marker added to its end.
        /// </summary>
        public const string indexStr = "{dz78}";

        //异步任务队列
        static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false
        };

        /// <summary>
        /// Static lock taken by both PayByPlateThread overloads around each queued task. Inside the
        /// upload and query methods a local envelope dictionary is also named obj and hides this
        /// field, so a lock(obj) written inside those methods would lock that dictionary rather
        /// than this shared object.
        /// </summary>
        static readonly object obj = new object();

        /// <summary>
        /// ①作为出场逻辑调用
        /// ②补发车辆自动代扣
        /// </summary>
        public static void UploadCarOutByNet(ParkPlateInfo plate, int count)
        {
            // Auto-pay is skipped entirely unless the park is configured with exactly 1.
            if (ParkConfig.ParkServer_DingZhi_JieKou78_AutoPayOpen != 1)
            {
                return;
            }

            //是否开启了无感支付，且有代扣截至时间，且有代扣限额
            bool isOpenAutoPay = (plate.pay_model == 1 || plate.pay_model == 2);
            bool hasLimitTime = plate.auto_limitTime > 0;
            // limitTime stays DateTime.MinValue when no deadline is stored, and that is the value
            // both log lines below print in that case. When a deadline is stored but already past,
            // the logs show the real past time instead, which tells the two rejections apart.
            DateTime limitTime = DateTime.MinValue;
            // auto_limitTime is a stored number that DateUtil turns into a DateTime. The debit
            // deadline must be in the future, and 0 or a negative value means there is no
            // deadline, so the car does not qualify.
            if (hasLimitTime)
            {
                limitTime = DateUtil.GetDateTime(plate.auto_limitTime);
                hasLimitTime = limitTime > DateTime.Now;
            }
            // The amount must be positive and no more than the limit. For example, with a limit of
            // 20, a charge of 20.00 qualifies and 20.01 does not; a limit of 0 blocks every debit.
            if (isOpenAutoPay && hasLimitTime && plate.nowPayMoney > 0 && plate.autopaylimit>0 && plate.nowPayMoney<=plate.autopaylimit)
            {
                NetWorkLog.Save(plate.plateNumber + "| [符合代扣条件] |扣费方式=" + plate.pay_model + "|代扣截止时间=" + limitTime.ToString("yyyy-MM-dd HH:mm:ss") + "|代扣限额=" + plate.autopaylimit+"|扣款金额："+ plate.nowPayMoney);
                //深拷贝，处理后面改变原对象的问题
                ParkPlateInfo cloneObj = null;
                try
                {
                    // The clone protects the queued task from later changes to the caller's
                    // object. If cloning throws, the debit is silently not attempted.
                    cloneObj = (ParkPlateInfo)SysUtil.CloneObject(plate);
                }
                catch (Exception)
                {
                }
                // Only a successful clone is queued, so the caller's own plate object is never
                // handed to the queue; if cloning fails nothing is logged beyond the qualifying
                // line above, and no debit is attempted.
                if (cloneObj != null)
                {
                    //异步任务（队列）
                    PayByPlateThread(asyncTaskQueue, cloneObj, count);
                }
            }
            else
            {
                // A rejection logs the same four values as the qualifying line, so the failing
                // condition can be read from the log: for example a pay_model of 0, a deadline in
                // the past, a charge of 0 or an autopaylimit of 0 all land here.
                NetWorkLog.Save(plate.plateNumber + "| [不符合代扣条件] |扣费方式=" + plate.pay_model + "|代扣截止时间=" + limitTime.ToString("yyyy-MM-dd HH:mm:ss") + "|代扣限额=" + plate.autopaylimit+ "|扣款金额：" + plate.nowPayMoney);
            }
        }

        /// <summary>
        /// 查询订单（无绑定的扫码支付）
        /// </summary>
        public static void QueryOrder(string bill_no, long channelId, int count)
        {
            // The query is queued behind any running upload, so callers return at once and the
            // result arrives later on a worker.
            PayByPlateThread(asyncTaskQueue, bill_no, channelId, count);
        }



        /// <summary>
        /// ①作为出场逻辑调用
        /// ②补发车辆自动代扣
        /// </summary>
        private static void UploadCarOutByNet_Thread(ParkPlateInfo plate, int count)
        {
            // The switch is checked again because retries and queued tasks may run after the
            // setting has changed.
            if (ParkConfig.ParkServer_DingZhi_JieKou78_AutoPayOpen != 1)
            {
                return;
            }

            // The outer envelope holds app_id, version and timestamp; data (the AES-encrypted
            // body) and sign are added later. The sign is computed over the envelope after data
            // has been added, so the order of the Add calls matters.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou78_appId);
            obj.Add("version", "1.0");
            obj.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            // Each key may be added only once; a second Add with the same key throws
            // ArgumentException, which ends this attempt and is caught and logged as 支付异常 by the
            // queued task in PayByPlateThread.
            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou78_parkId);
            body.Add("plate_no", plate.plateNumber);
            // Plate colours not in this list are sent as 0.
            switch (plate.plateColor)
            {
                // For example a plate recorded as 黄色 is sent as 2 and one recorded as 绿色 as 5; the
                // match is on the exact text, so any other spelling or colour falls to the default
                // case.
                case "蓝色":
                    body.Add("plate_color", 1);
                    break;
                case "黄色":
                    body.Add("plate_color", 2);
                    break;
                case "白色":
                    body.Add("plate_color", 3);
                    break;
                case "黑色":
                    body.Add("plate_color", 4);
                    break;
                case "绿色":
                    body.Add("plate_color", 5);
                    break;
                default:
                    body.Add("plate_color", 0);
                    break;
            }
            // order_no and bill_no both carry parkInOutOrder. The same value is later passed to
            // QueryOrder as bill_no when pay_model is 2, which ties the follow-up trade queries to
            // this debit request.
            body.Add("order_no", plate.parkInOutOrder);
            body.Add("bill_no", plate.parkInOutOrder);
            // charge_time and out_time are both the exit time and in_time is the entry time, each
            // written with date and time separators, unlike the compact yyyyMMddHHmmss form used
            // for the envelope timestamp.
            body.Add("charge_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            body.Add("in_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            body.Add("out_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //进场到计费之间的可停时间，按分钟计算， 必填
            body.Add("in_duration", plate.parkHourMinutes);
            //计费停车时长，按分钟计算，必填
            body.Add("fee_duration", plate.parkHourMinutes);
            //应收金额，单位分，必填
            body.Add("receivable_amount", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            //优免金额，单位分，必填
            body.Add("discount_amount", (int)(Math.Round(plate.freeMoney, 2) * 100));
            //实收金额，单位分，必填
            body.Add("actual_amount", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            //扣款方式，必填
            //0:无感支付（免密支付）
            //1:无感扫码（免密扫码）
            //2:无感扣款（免密扣款）
            body.Add("deduct_mode", plate.pay_model);
            //通道号
            body.Add("lane_id", plate.OutParkControlNumber + "");
            //通道名称
            body.Add("lane_name", plate.OutParkControlName ?? "");
            //数据上传时间
            body.Add("upload_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // Amounts above become whole cents by rounding to two decimals and multiplying by 100:
            // 12.345 rounds to 12.34 under decimal's default round-half-to-even and is sent as
            // 1234, while 12.355 becomes 1236. Only plates with pay_model 1 or 2 reach this
            // method, so deduct_mode is never 0 here, and in_duration and fee_duration carry the
            // same parkHourMinutes value.
            String data = JsonConvert.SerializeObject(body);
            string logTitle = " [3.3.1 车场申请支付代扣] ";

            // The plain body is logged before encryption, so the log holds the readable request
            // next to the encrypted envelope that is logged after signing.
            NetWorkLog.Save("发送服务端数据：" + logTitle + "|明文：" + data);
            // AesEncrypt receives the serialised body text and the configured key; its result is
            // the only form in which the body travels in the request.
            obj.Add("data", DingZhi_JieKou78_Sign.AesEncrypt(data, ParkConfig.ParkServer_DingZhi_JieKou78_aesKey));
            // The signature must be taken after data is added to obj, because CreateSign receives
            // the whole envelope.
            obj.Add("sign", DingZhi_JieKou78_Sign.CreateSign(obj, ParkConfig.ParkServer_DingZhi_JieKou78_priKey));

            String data_str = JsonConvert.SerializeObject(obj);
            NetWorkLog.Save("发送服务端数据：" + logTitle + data_str);

            // The platform answers in JSON with a "code" field, and "0" means the request was
            // accepted; the business result is read from "response.apply_status". An empty reply
            // counts as a failed call.
            String backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl + "/api/mercury/withhold/pay", data_str);
            // backStr is whatever HttpUtil.PostByJson returned; the checks below treat a null
            // reply and an empty one the same way through String.IsNullOrEmpty.
            NetWorkLog.Save("收到服务端数据：" + logTitle + backStr);
            // An empty reply is retried by re-queuing through UploadCarOutByNet with count+1, so
            // at most three attempts are made (count 0, 1, 2). The retry runs as a new queued task
            // after this one releases the lock, not inside this call.
            if (String.IsNullOrEmpty(backStr))
            {
                // When count has already reached 2 an empty reply is not retried and falls through
                // to parsing, which produces no JObject (a null reply is caught and logged as a
                // parse error), so the attempt ends with no booking.
                if (count < 2)
                {
                    //认为失败，进行重试
                    count++;
                    // The retry goes back through the public entry, so the qualifying checks and
                    // cloning run again against the current plate values.
                    UploadCarOutByNet(plate, count);
                    // Returning here keeps this attempt from also trying to parse the empty reply
                    // after the retry has been queued.
                    return;
                }
            }

            JObject json = null;
            try
            {
                // The cast to JObject throws for a reply that is valid JSON but not an object,
                // such as an array or a bare string; the catch turns that into a log line and
                // leaves json null, which ends the attempt.
                json = (JObject)JsonConvert.DeserializeObject(backStr);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + backStr);
            }
            // A reply without "code", or one that fails to parse, ends the attempt with no retry.
            if (json != null && json.ContainsKey("code"))
            {
                // Codes are compared as text, so a numeric 0 and a string "0" both match.
                if ("0".Equals(json.GetValue("code").ToString()))
                {
                    JObject response = null;
                    try
                    {
                        // GetValue returns null when response is absent, and the cast throws when
                        // response is a string or an array; both leave response null, so nothing
                        // further happens for this attempt.
                        response = (JObject)json.GetValue("response");
                    }
                    catch (Exception) { }
                    if (response != null)
                    {
                        String apply_status = GetValue(response, "apply_status");
                        // FAIL is retried under the same count limit as an empty reply. Any other
                        // status, or a missing status, ends the attempt with no further action.
                        if ("FAIL".Equals(apply_status))
                        {
                            // Starting from count 0, FAIL replies lead to further attempts with
                            // count 1 and count 2; a FAIL received at count 2 is the last one and
                            // nothing more is tried for this exit.
                            if (count < 2)
                            {
                                //认为失败，进行重试
                                count++;
                                // There is no return after this retry, but nothing else in the
                                // method runs for a FAIL, so control simply leaves after the new
                                // task is queued.
                                UploadCarOutByNet(plate, count);
                            }
                        }
                        else if ("SUCCESS".Equals(apply_status))
                        {
                            // The two-second pause runs while this task still holds the shared
                            // lock, so every other queued upload or query waits behind it.
                            DateUtil.Delay(2000);

                            //保存数据库记录，防止支付通知重复找到车辆进行结算
                            if (plate.pay_model == 1)
                            {
                                // The park's own order number is the key for the duplicate check
                                // below and is passed to SavePrePayByPlate in both of its
                                // order-number positions.
                                string yunOrderNumber = plate.parkInOutOrder;
                                string payway = plate.OutParkControlName;

                                //同一个订单，如果已经存在，则不允许继续执行
                                int count0 = 0;
                                // An empty order number skips the duplicate check, so count0 stays
                                // 0 and the prepayment is still saved.
                                if (String.IsNullOrEmpty(yunOrderNumber))
                                {
                                    count0 = 0;
                                }
                                else
                                {
                                    // The duplicate check is keyed on the park's own order number.
                                    // It is stored as yunOrderNumber by SavePrePayByPlate below,
                                    // which stops a later payment notice for the same order from
                                    // being settled twice.
                                    count0 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + EscapeSql(yunOrderNumber) + "'");
                                }
                                // errorMsg collects the outcome text. Only the branch where
                                // billing succeeds sends it anywhere; the not-in-park and
                                // billing-failure texts are set but not logged or shown, and only
                                // the duplicate case writes its own log line.
                                string errorMsg = "";
                                if (count0 > 0)
                                {
                                    errorMsg = "订单号已存在";
                                    NetWorkLog.Save("订单号已存在：" + yunOrderNumber);
                                }
                                else
                                {
                                    // Prepayment type 3 is used by both booking paths; its name
                                    // comes from TPARK_PrePayType through Enum.GetName and travels
                                    // in PrePayTypeStr for the log line and the notices.
                                    int type = 3;
                                    string origin = "无感支付";
                                    string n_PlateNumber = plate.plateNumber;
                                    // n_Money is the amount sent in the debit request, taken from
                                    // the cloned plate, not an amount echoed by the platform; it
                                    // is the value booked and shown below.
                                    decimal n_Money = plate.nowPayMoney;
                                    PayMsg payMsg = new PayMsg();
                                    payMsg.PlateNumber = n_PlateNumber;
                                    payMsg.Money = n_Money;
                                    payMsg.PrePayType = type;
                                    payMsg.PrePayTypeStr = Enum.GetName(typeof(TPARK_PrePayType), payMsg.PrePayType);
                                    try
                                    {
                                        // The car must still have an in-park record. Otherwise the
                                        // car has already left, and nothing is saved or shown.
                                        int count01 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + EscapeSql(n_PlateNumber) + "'");
                                        if (count01 <= 0)
                                        {
                                            errorMsg = "场内找不到此车牌：" + n_PlateNumber;
                                        }
                                        else
                                        {
                                            // Both booking paths build this same exit-type lookup
                                            // by plate number before billing, with the lane type
                                            // set to TPARK_Out and the entry way set to plate
                                            // recognition.
                                            ControlInfo control = new ControlInfo();
                                            control.cIOType = (int)TPARK_IOType.TPARK_Out;
                                            PlateInfo plateInfo = new PlateInfo();
                                            plateInfo.VNumber = n_PlateNumber;
                                            plateInfo.PlateColor = "蓝色";
                                            plateInfo.inWay = (int)TPARK_InWay.Plate;
                                            // The fee is recalculated from the current in-park
                                            // record rather than taken from the cloned plate. The
                                            // prepayment is booked only when billing reports
                                            // "计费成功" or "免费车辆".
                                            ParkPlateInfo parkPlate = ParkPlateDao.GetPlateInfo(control, plateInfo, "admin", true);
                                            if (parkPlate == null || !("计费成功".Equals(parkPlate.billMsg) || "免费车辆".Equals(parkPlate.billMsg)))
                                            {
                                                // A null result from GetPlateInfo is reported as
                                                // 计费失败; any other billMsg is kept as it is, so the
                                                // billing reason becomes the outcome text.
                                                errorMsg = parkPlate == null ? "计费失败" : parkPlate.billMsg;
                                            }
                                            else
                                            {
                                                // From here the notice carries the plate number from
                                                // the billing result rather than the one from the
                                                // cloned plate.
                                                payMsg.PlateNumber = parkPlate.plateNumber;
                                                // A zero amount is reported as success without
                                                // writing a prepayment row, so the operator screen
                                                // still gets a result notice.
                                                if (n_Money > 0)
                                                {
                                                    // The operator recorded is Form_Main.user.userName
                                                    // and the pay time is the current time; the trailing
                                                    // argument 1 is passed only on this path, as the
                                                    // pay_model 2 path calls the same method without it.
                                                    ResultVO calljson = ParkPlateDao.SavePrePayByPlate(parkPlate, yunOrderNumber, n_Money, type, Form_Main.user.userName, yunOrderNumber, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), origin, 1);
                                                    if (calljson.Code != 1)
                                                    {
                                                        errorMsg = "数据库保存失败";
                                                    }
                                                    else
                                                    {
                                                        errorMsg = "成功";
                                                    }
                                                }
                                                else
                                                {
                                                    errorMsg = "成功";
                                                }

                                                //界面显示支付通知，与支付宝微信保持一致，通知界面
                                                payMsg.MsgType = (int)EnumUtil.CloudOrderType.支付结果通知;
                                                // Code is set to 200 whatever errorMsg holds, so the
                                                // log line below always prints the success text and
                                                // the actual outcome travels in Message; a save
                                                // failure therefore reaches the screen with code 200
                                                // and the text 数据库保存失败.
                                                payMsg.Code = 200;
                                                payMsg.Message = errorMsg;
                                                // The null check skips the screen notice when no
                                                // handler is attached to MyDelegate.onPayMsg;
                                                // PayMsgThread.onPayMsg below is called either way.
                                                if (MyDelegate.onPayMsg != null)
                                                {
                                                    MyDelegate.onPayMsg(payMsg);
                                                }
                                                NetWorkLog.Save("正常发送|" + payMsg.PlateNumber + " |支付结果通知：" + (payMsg.Code == 200 ? "【支付成功】" : payMsg.Message) + "|金额：" + payMsg.Money + "|类型：" + payMsg.PrePayTypeStr);
                                                PayMsgThread.onPayMsg(payMsg);

                                                //向服务端传数据，客户端播报/界面显示（适用于公告牌）
                                                if ("成功".Equals(errorMsg))
                                                {
                                                    // The socket broadcast needs both a 成功 outcome and
                                                    // at least one connected client, so a save failure
                                                    // is shown through the delegates but never
                                                    // broadcast.
                                                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                                    {
                                                        AllMsg allMsg = new AllMsg();
                                                        allMsg.Code = (int)EnumUtil.ResultEnum.成功;
                                                        allMsg.Message = "成功";
                                                        allMsg.MsgType = (int)EnumUtil.CloudOrderType.支付结果通知;
                                                        allMsg.Data = payMsg;
                                                        SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // An exception at any step ends the booking at that point;
                                        // steps already done, such as a saved prepayment or a sent
                                        // notice, are not undone, and only the exception message
                                        // is logged.
                                        NetWorkLog.Save("支付结果处理异常：" + e.Message);
                                    }
                                }
                            }
                            //代扣
                            else if (plate.pay_model == 2)
                            {
                                // Auto-debit mode starts polling with count 0 and passes the exit
                                // lane number, which QueryOrder_Thread uses to look up the lane
                                // name.
                                QueryOrder(plate.parkInOutOrder, plate.OutParkControlNumber, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查询订单（①无绑定的扫码支付 ②自动代扣）
        /// </summary>
        private static void QueryOrder_Thread(string bill_no, long channelId, int count)
        {
            // Like the debit path, the switch is read again on every poll, so turning auto-pay off
            // stops pending polls at their next turn without any notice.
            if (ParkConfig.ParkServer_DingZhi_JieKou78_AutoPayOpen != 1)
            {
                return;
            }

            // Polling gives up after 60 retries at a 3-second spacing, about 3 minutes in total.
            // After that no further query is made for this bill.
            int maxCount = 60;//最多查询60次（3秒1次）

            // The query envelope is built the same way as the debit request, and its encrypted
            // body holds only bill_no and park_id.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou78_appId);
            obj.Add("version", "1.0");
            obj.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("bill_no", bill_no);
            body.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou78_parkId);
            String data = JsonConvert.SerializeObject(body);
            string logTitle = " [3.3.2 代扣支付订单查询] ";

            NetWorkLog.Save("发送服务端数据：" + logTitle + "|明文：" + data);
            obj.Add("data", DingZhi_JieKou78_Sign.AesEncrypt(data, ParkConfig.ParkServer_DingZhi_JieKou78_aesKey));
            obj.Add("sign", DingZhi_JieKou78_Sign.CreateSign(obj, ParkConfig.ParkServer_DingZhi_JieKou78_priKey));

            String data_str = JsonConvert.SerializeObject(obj);
            NetWorkLog.Save("发送服务端数据：" + logTitle + data_str);

            // The query goes to the same base URL as the debit call and differs only in the path.
            String backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl + "/api/mercury/withhold/query", data_str);
            NetWorkLog.Save("收到服务端数据：" + logTitle + backStr);
            // An empty reply is treated like a pending trade: wait 3 seconds, then re-queue the
            // query with count+1.
            if (String.IsNullOrEmpty(backStr))
            {
                // When count has already reached maxCount, an empty reply is not retried and falls
                // through to parsing, where it yields no code, so the bill is dropped.
                if (count < maxCount)
                {
                    // The 3-second delay runs inside the shared lock, so while one bill is being
                    // polled, other queued tasks are held back for each wait.
                    DateUtil.Delay(3000);
                    count++;
                    // QueryOrder queues a new task instead of looping here, so the current task
                    // returns and releases the lock between polls, and other queued debits or
                    // queries can run in between.
                    QueryOrder(bill_no, channelId, count);
                    return;
                }
            }
            JObject json = null;
            try
            {
                // Parsing follows the same rules as the debit reply: a reply that is not a JSON
                // object leaves json null and ends this poll with no further query.
                json = (JObject)JsonConvert.DeserializeObject(backStr);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + backStr);
            }
            if (json != null && json.ContainsKey("code"))
            {
                if ("0".Equals(json.GetValue("code").ToString()))
                {
                    JObject response = null;
                    try
                    {
                        response = (JObject)json.GetValue("response");
                    }
                    catch (Exception) { }
                    if (response != null)
                    {
                        // trade_status is compared as exact text, so a value in another case or
                        // with extra spaces matches no branch and polling stops for this bill.
                        String trade_status = GetValue(response, "trade_status");
                        // Only TRADE_SUCCESS books money, and TRADE_PAYING keeps polling. Any
                        // other status, such as a closed or failed trade, ends polling silently.
                        if ("TRADE_SUCCESS".Equals(trade_status))
                        {
                            // card_number is the plate as the platform reports it, and plate_color
                            // is the platform's own colour code kept as text until it is sent back
                            // in the pay record.
                            string card_number = GetValue(response, "plate_no");
                            string plate_color = GetValue(response, "plate_color");
                            //入场时间，yyyy-MM-dd HH:mm:ss
                            string park_in_time = GetValue(response, "in_time");
                            //停车场支付平台返回的平台停车订单号，必填，并在后续停车场系统及微信平台作为唯一标识存在
                            string yunOrderNumber = GetValue(response, "order_no");
                            //计费时间，yyyy-MM-dd HH:mm:ss
                            string park_out_time = GetValue(response, "charge_time");
                            //应收金额，单位：分，必填
                            string amount_receivable = GetValue(response, "receivable_amount");
                            //优惠金额，单位：分，必填
                            string discount_amount = GetValue(response, "discount_amount");
                            //实收金额，单位：分，必填
                            string amount_payment = GetValue(response, "actual_amount");

                            long payDetail_money;
                            // actual_amount comes back in cents as text. An unparsable or missing
                            // value leaves 0, so nothing is booked. Example: "1250" becomes 12.50.
                            long.TryParse(amount_payment, out payDetail_money);
                            decimal n_Money = Math.Round((payDetail_money * 0.01m), 2);
                            //支付时间，yyyy-MM-dd HH:mm:ss
                            string pay_time = GetValue(response, "pay_time");
                            //订单来源通道，必填
                            //1000-现金
                            //2000-支付宝
                            //2002-支付宝车生活
                            //2004-支付宝代扣
                            //2005-支付宝二维码
                            //3000-微信
                            //3002-微信公众号
                            //3005-微信代扣
                            //3003-微信二维码
                            //4000-ApplePay
                            //5000-钱包
                            //6001-银联商务
                            //6002-银联代扣
                            //6003-ETC支付
                            //9000-优惠抵扣
                            string charge_channel = GetValue(response, "charge_channel");
                            //订单来源终端，必填
                            //1000-移动停车APP
                            //2000-微信公众号
                            //2001-微信小程序
                            //2002-车生活
                            //2003-支付宝口碑商铺
                            //2004-支付宝小程序
                            //2005-支付宝HTML5
                            //2006-银联HTML5
                            //3000-收费员
                            //4000-收费一体机
                            //5000-车主自助机
                            //6000-自动缴费桩
                            //7000-ETC门架
                            //8000-云平台
                            //9000-领卡中心
                            //10000-车场线下
                            //2007-固定二维码
                            //2008-动态二维码
                            string charge_terminal = GetValue(response, "charge_terminal");
                            //支付附加信息，选填
                            string extend_info = GetValue(response, "extend_info");

                            //商户订单编号
                            string out_trade_no = bill_no;

                            //通道名称
                            string payway = "";
                            // The lane name is looked up only for a positive lane number. A lane
                            // number of 0 leaves it empty in the uploaded pay record.
                            if (channelId > 0)
                                payway = DBHelper.ExecuteValue("select cName from V_Park_Control where cNumber=" + channelId);

                            //同一个订单，如果已经存在，则不允许继续执行
                            int count0 = 0;
                            // An empty bill_no skips the duplicate check, so count0 stays 0 and
                            // booking goes ahead without any record of earlier bookings being
                            // consulted.
                            if (String.IsNullOrEmpty(out_trade_no))
                            {
                                count0 = 0;
                            }
                            else
                            {
                                count0 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + EscapeSql(out_trade_no) + "'");
                            }
                            string errorMsg = "";
                            // A repeat success for a bill that already has a pay-detail row does
                            // not book again. Instead, any rows with status 1 for this order are
                            // set to status 0.
                            if (count0 > 0)
                            {
                                errorMsg = "订单号已存在";
                                NetWorkLog.Save("订单号已存在：" + out_trade_no);
                                DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_PayDetails set status=0 where status=1 and yunOrderNumber='" + EscapeSql(out_trade_no) + "'");
                            }
                            else
                            {
                                int type = 3;
                                string origin = "";
                                // Channel codes not listed here are recorded with the origin "其他".
                                // The raw code is still forwarded unchanged in the pay record
                                // below.
                                switch (charge_channel)
                                {
                                    // For example charge_channel "6003" gives the origin ETC支付 and
                                    // "9000" gives 优惠抵扣; the match is on the exact text, so
                                    // "06003" or a padded value falls to 其他.
                                    case "1000":
                                        origin = "现金";
                                        break;
                                    case "2000":
                                        origin = "支付宝";
                                        break;
                                    case "2002":
                                        origin = "支付宝车生活";
                                        break;
                                    case "2004":
                                        origin = "支付宝代扣";
                                        break;
                                    case "2005":
                                        origin = "支付宝二维码";
                                        break;
                                    case "3000":
                                        origin = "微信";
                                        break;
                                    case "3002":
                                        origin = "微信公众号";
                                        break;
                                    case "3005":
                                        origin = "微信代扣";
                                        break;
                                    case "3003":
                                        origin = "微信二维码";
                                        break;
                                    case "4000":
                                        origin = "ApplePay";
                                        break;
                                    case "5000":
                                        origin = "钱包";
                                        break;
                                    case "6001":
                                        origin = "银联商务";
                                        break;
                                    case "6002":
                                        origin = "银联代扣";
                                        break;
                                    case "6003":
                                        origin = "ETC支付";
                                        break;
                                    case "9000":
                                        origin = "优惠抵扣";
                                        break;
                                    default:
                                        origin = "其他";
                                        break;
                                }
                                // The notice starts with the platform's plate and amount, and its
                                // plate is switched to the billed plate number once billing
                                // succeeds.
                                PayMsg payMsg = new PayMsg();
                                payMsg.PlateNumber = card_number;
                                payMsg.Money = n_Money;
                                payMsg.PrePayType = type;
                                payMsg.PrePayTypeStr = Enum.GetName(typeof(TPARK_PrePayType), payMsg.PrePayType);
                                try
                                {
                                    // The plate from the platform's reply, not the local record,
                                    // decides which car is billed, so a plate the park does not
                                    // know is rejected here.
                                    int count01 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + EscapeSql(card_number) + "'");
                                    if (count01 <= 0)
                                    {
                                        errorMsg = "场内找不到此车牌：" + card_number;
                                    }
                                    else
                                    {
                                        ControlInfo control = new ControlInfo();
                                        control.cIOType = (int)TPARK_IOType.TPARK_Out;
                                        PlateInfo plateInfo = new PlateInfo();
                                        plateInfo.VNumber = card_number;
                                        plateInfo.PlateColor = "蓝色";
                                        plateInfo.inWay = (int)TPARK_InWay.Plate;
                                        // The fee is recalculated from the in-park record. Its
                                        // receiveMoney and freeMoney are what the pay record below
                                        // reports as receivable and discount, while actual_amount
                                        // comes from the platform's paid amount.
                                        ParkPlateInfo parkPlate = ParkPlateDao.GetPlateInfo(control, plateInfo, "admin", true);
                                        if (parkPlate == null || !("计费成功".Equals(parkPlate.billMsg) || "免费车辆".Equals(parkPlate.billMsg)))
                                        {
                                            errorMsg = parkPlate == null ? "计费失败" : parkPlate.billMsg;
                                        }
                                        else
                                        {
                                            payMsg.PlateNumber = parkPlate.plateNumber;
                                            if (n_Money > 0)
                                            {
                                                // Unlike the pay_model 1 path, this call stores an
                                                // empty first order field and passes the platform's
                                                // pay time, so the two paths store different values
                                                // for the same kind of prepayment.
                                                ResultVO calljson = ParkPlateDao.SavePrePayByPlate(parkPlate, "", n_Money, type, Form_Main.user.userName, out_trade_no, pay_time, origin);
                                                if (calljson.Code != 1)
                                                {
                                                    errorMsg = "数据库保存失败";
                                                }
                                                else
                                                {
                                                    errorMsg = "成功";
                                                }
                                            }
                                            else
                                            {
                                                errorMsg = "成功";
                                            }

                                            //界面显示支付通知，与支付宝微信保持一致，通知界面
                                            payMsg.MsgType = (int)EnumUtil.CloudOrderType.支付结果通知;
                                            payMsg.Code = 200;
                                            payMsg.Message = errorMsg;
                                            if (MyDelegate.onPayMsg != null)
                                            {
                                                MyDelegate.onPayMsg(payMsg);
                                            }
                                            NetWorkLog.Save("正常发送|" + payMsg.PlateNumber + " |支付结果通知：" + (payMsg.Code == 200 ? "【支付成功】" : payMsg.Message) + "|金额：" + payMsg.Money + "|类型：" + payMsg.PrePayTypeStr);
                                            // PayMsgThread.onPayMsg runs for every outcome reached
                                            // in this branch, including a failed save, with that
                                            // outcome's text in Message.
                                            PayMsgThread.onPayMsg(payMsg);

                                            //向服务端传数据，客户端播报/界面显示（适用于公告牌）
                                            if ("成功".Equals(errorMsg))
                                            {
                                                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                                {
                                                    AllMsg allMsg = new AllMsg();
                                                    allMsg.Code = (int)EnumUtil.ResultEnum.成功;
                                                    allMsg.Message = "成功";
                                                    allMsg.MsgType = (int)EnumUtil.CloudOrderType.支付结果通知;
                                                    allMsg.Data = payMsg;
                                                    SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                                }
                                            }

                                            //有金额才需要上传
                                            if (n_Money > 0)
                                            {
                                                //上传缴费结果
                                                body = new Dictionary<string, object>();
                                                // body is reused for a new dictionary now that the
                                                // query has been sent. The pay record is built after
                                                // the notices and depends only on n_Money being
                                                // positive, so it is sent whether or not the save
                                                // above reported success.
                                                body.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou78_parkId);
                                                body.Add("plate_no", card_number);
                                                int i_plate_color;
                                                // plate_color is echoed back as the platform's own
                                                // integer code. Text that is not a number is sent as
                                                // 0.
                                                int.TryParse(plate_color, out i_plate_color);
                                                body.Add("plate_color", i_plate_color);
                                                //停车平台订单号
                                                body.Add("order_no", yunOrderNumber);
                                                //账单号
                                                body.Add("bill_no", bill_no);
                                                //通道号
                                                body.Add("lane_id", channelId + "");
                                                //通道名称
                                                body.Add("lane_name", payway);
                                                //入场时间
                                                body.Add("in_time", park_in_time);
                                                //出场时间
                                                body.Add("out_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                                //计费时间（停车场返回的计费时间）
                                                body.Add("charge_time", park_out_time);
                                                //支付时间
                                                body.Add("pay_time", pay_time);
                                                //商户订单号
                                                body.Add("out_trade_no", out_trade_no);
                                                //缴费总金额（单位：分）
                                                body.Add("receivable_amount", (int)(Math.Round(parkPlate.receiveMoney, 2) * 100));
                                                //优惠总金额（单位：分）
                                                body.Add("discount_amount", (int)(Math.Round(parkPlate.freeMoney, 2) * 100));
                                                //实际支付总金额（单位：分）
                                                body.Add("actual_amount", (int)(Math.Round(n_Money, 2) * 100));
                                                //缴费方式（1-线上，2-线下），必填
                                                body.Add("charge_source", 1);
                                                //缴费平台
                                                //1000-现金
                                                //2000-支付宝
                                                //2002-支付宝车生活
                                                //2004-支付宝代扣
                                                //2005-支付宝二维码
                                                //3000-微信
                                                //3002-微信公众号
                                                //3005-微信代扣
                                                //3003-微信二维码
                                                //4000-ApplePay
                                                //5000-钱包
                                                //6001-银联商务
                                                //6002-银联代扣
                                                //6003-ETC支付
                                                //9000-优惠抵扣
                                                body.Add("charge_channel", charge_channel);
                                                //支付终端
                                                //1000-移动停车APP
                                                //2000-微信公众号
                                                //2001-微信小程序
                                                //2002-车生活
                                                //2003-支付宝口碑商铺
                                                //2004-支付宝小程序
                                                //2005-支付宝HTML5
                                                //2006-银联HTML5
                                                //3000-收费员
                                                //4000-收费一体机
                                                //5000-车主自助机
                                                //6000-自动缴费桩
                                                //7000-ETC门架
                                                //8000-云平台
                                                //9000-领卡中心
                                                //10000-车场线下
                                                body.Add("charge_terminal", charge_terminal);
                                                //平台附加信息
                                                body.Add("extend_info", extend_info);
                                                //数据上传时间，yyyy-MM-dd HH:mm:ss
                                                body.Add("upload_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                                // UploadPayRecord posts this body as given and only
                                                // logs the reply, so a rejected pay record is not
                                                // retried or marked anywhere.
                                                UploadPayRecord(body);
                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    NetWorkLog.Save("支付结果处理异常：" + e.Message);
                                }
                            }
                        }
                        else if ("TRADE_PAYING".Equals(trade_status))
                        {
                            // Pending trades re-queue themselves until maxCount is reached; once
                            // the limit is hit, the bill is dropped without a log line.
                            if (count < maxCount)
                            {
                                DateUtil.Delay(3000);
                                count++;
                                QueryOrder(bill_no, channelId, count);
                            }
                        }
                    }
                }
            }
        }

        //支付线程任务，加入到异步任务（队列）
        private static async void PayByPlateThread(AsyncTaskQueue taskQueue, String bill_no, long channelId, int count)
        {
            // The result of the queued task is always 1 and is not read; exceptions are logged
            // inside the task so they never reach this async void method.
            int result = await taskQueue.Run(() =>
            {
                // One static lock serialises every auto-debit and order query across the class, so
                // two results for the same car are never booked at the same time.
                lock (obj)
                {
                    // An exception from the query is logged here rather than escaping the queued
                    // delegate; the lock statement releases obj either way, so the next queued
                    // task can enter.
                    try
                    {
                        QueryOrder_Thread(bill_no, channelId, count);
                    }
                    catch (Exception e)
                    {
                        NetWorkLog.Save("支付查询订单异常：" + e.Message);
                    }
                }
                return 1;
            });
        }

        //支付线程任务，加入到异步任务（队列）
        private static async void PayByPlateThread(AsyncTaskQueue taskQueue, ParkPlateInfo plate, int count)
        {
            // The clone made by the caller is what runs here, so later edits to the caller's plate
            // object do not change the queued request.
            int result = await taskQueue.Run(() =>
            {
                // Debit tasks and query tasks take the same lock, so an order query never runs
                // while a debit upload for any car is in progress, and the reverse.
                lock (obj)
                {
                    try
                    {
                        // count is the value the caller passed, either 0 or raised by one by a
                        // retry in UploadCarOutByNet_Thread.
                        UploadCarOutByNet_Thread(plate, count);
                    }
                    catch (Exception e)
                    {
                        NetWorkLog.Save("支付异常：" + e.Message);
                    }
                }

                return 1;
            });
        }

        /// <summary>
        /// 销毁对象
        /// </summary>
        public static void DisposeQueue()
        {
            NetWorkLog.Save("销毁：漯河市城市停车管理平台消息任务队列");
            // Nothing in this class creates a new queue afterwards, so any later UploadCarOutByNet
            // or QueryOrder call still hands its work to this disposed instance.
            asyncTaskQueue.Dispose();
        }

        //=============================================================================

        /// <summary>
        /// 上传心跳
        /// </summary>
        public static void heartbeat()
        {
            // The heartbeat uses the same envelope and signing steps as the other uploads and is
            // sent without checking the auto-pay switch.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou78_appId);
            obj.Add("version", "1.0");
            obj.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou78_parkId);
            // Total and open spaces are both reported from the same total count.
            body.Add("total_parking_number", SysParkPlateDao.AllTotalCount);
            // remain_parking_number is read from ResidualSit at the moment the body is built, so
            // it reports the counter as it stands at that time.
            body.Add("remain_parking_number", SysParkPlateDao.ResidualSit);
            body.Add("open_parking_number", SysParkPlateDao.AllTotalCount);
            body.Add("event_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            String data = JsonConvert.SerializeObject(body);
            string logTitle = " [上传心跳] ";

            NetWorkLog.Save("发送服务端数据：" + logTitle + "|明文：" + data);
            obj.Add("data", DingZhi_JieKou78_Sign.AesEncrypt(data, ParkConfig.ParkServer_DingZhi_JieKou78_aesKey));
            obj.Add("sign", DingZhi_JieKou78_Sign.CreateSign(obj, ParkConfig.ParkServer_DingZhi_JieKou78_priKey));

            String data_str = JsonConvert.SerializeObject(obj);
            NetWorkLog.Save("发送服务端数据：" + logTitle + data_str);

            // No parsing or retry follows, so a failed heartbeat shows only as an empty or error
            // reply in the log line below.
            String backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl + "/api/mercury/park/heartbeat", data_str);
            NetWorkLog.Save("收到服务端数据：" + logTitle + backStr);
        }

        /// <summary>
        /// 进出场记录
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            // The auto-pay switch is not checked here, so entry and exit records are sent whenever
            // this method is called, whatever the debit settings are.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou78_appId);
            obj.Add("version", "1.0");
            obj.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou78_parkId);

            // Entry and exit records share the same body fields, but they use different endpoints,
            // lane fields and tables for marking the upload.
            if (ioType == (int)TPARK_IOType.TPARK_In)
            {
                //车牌号
                if (plate.inWay == (int)TPARK_InWay.Temp_Card)
                {
                    // A car that entered by temporary card is sent under its noLicenceUserId with
                    // colour 0 instead of a plate number and colour.
                    body.Add("plate_no", plate.noLicenceUserId);
                    body.Add("plate_color", 0);
                }
                else
                {
                    body.Add("plate_no", plate.plateNumber);
                    switch (plate.plateColor)
                    {
                        case "蓝色":
                            body.Add("plate_color", 1);
                            break;
                        case "黄色":
                            body.Add("plate_color", 2);
                            break;
                        case "白色":
                            body.Add("plate_color", 3);
                            break;
                        case "黑色":
                            body.Add("plate_color", 4);
                            break;
                        case "绿色":
                            body.Add("plate_color", 5);
                            break;
                        default:
                            body.Add("plate_color", 0);
                            break;
                    }
                }
                //区分停车是以什么形式停泊
                //0:临时车
                //1:长期车
                body.Add("type", plate.authType == 0 ? 0 : 1);
                //停车场离场订单号
                body.Add("order_no", plate.parkInOutOrder);
                //进场时间
                body.Add("in_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                //总停车位次
                body.Add("total_parking_number", SysParkPlateDao.AllTotalCount);
                //剩余停车位次
                body.Add("remain_parking_number", SysParkPlateDao.ResidualSit);
                //开放停车位次
                body.Add("open_parking_number", SysParkPlateDao.AllTotalCount);
                //车道ID
                body.Add("lane_id", plate.InParkControlNumber + "");
                //车道名称
                body.Add("lane_name", plate.InParkControlName);
                //车主姓名
                body.Add("car_owner", plate.personName);
                //用户类别
                //1:小客车
                //2:大客车
                body.Add("car_type", "黄色".Equals(plate.plateColor) ? 2 : 1);
                //数据上传时间
                body.Add("upload_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // type is 0 only for authType 0 and 1 for any other value, so authType 3 sends 1.
                // car_type is 2 only for a 黄色 plate and 1 otherwise, including temporary-card cars
                // whose plateColor is not checked for the colour code.
                String data = JsonConvert.SerializeObject(body);
                string logTitle = " [上传进场记录] ";

                NetWorkLog.Save("发送服务端数据：" + logTitle + "|明文：" + data);
                obj.Add("data", DingZhi_JieKou78_Sign.AesEncrypt(data, ParkConfig.ParkServer_DingZhi_JieKou78_aesKey));
                obj.Add("sign", DingZhi_JieKou78_Sign.CreateSign(obj, ParkConfig.ParkServer_DingZhi_JieKou78_priKey));

                String data_str = JsonConvert.SerializeObject(obj);
                NetWorkLog.Save("发送服务端数据：" + logTitle + data_str);

                String backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl + "/api/mercury/park/inrecord", data_str);
                NetWorkLog.Save("收到服务端数据：" + logTitle + backStr);

                JObject json = null;
                try
                {
                    json = (JObject)JsonConvert.DeserializeObject(backStr);
                }
                catch (Exception e)
                {
                    NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + backStr);
                }
                // Only a reply whose code is "0" marks the record as uploaded. The image upload
                // runs only in that case.
                if (json != null && json.ContainsKey("code") && "0".Equals(json.GetValue("code").ToString()))
                {
                    //记录已上传标识
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.inParkId);
                    //上传图片
                    UploadImage(plate, ioType);
                }

                // Return here keeps the entry path from falling into the exit upload.
                return;
            }
            else
            {
                //车牌号
                if (plate.inWay == (int)TPARK_InWay.Temp_Card)
                {
                    body.Add("plate_no", plate.noLicenceUserId);
                    body.Add("plate_color", 0);
                }
                else
                {
                    body.Add("plate_no", plate.plateNumber);
                    switch (plate.plateColor)
                    {
                        case "蓝色":
                            body.Add("plate_color", 1);
                            break;
                        case "黄色":
                            body.Add("plate_color", 2);
                            break;
                        case "白色":
                            body.Add("plate_color", 3);
                            break;
                        case "黑色":
                            body.Add("plate_color", 4);
                            break;
                        case "绿色":
                            body.Add("plate_color", 5);
                            break;
                        default:
                            body.Add("plate_color", 0);
                            break;
                    }
                }
                //区分停车是以什么形式停泊
                //0:临时车
                //1:长期车
                body.Add("type", plate.authType == 0 ? 0 : 1);
                //停车场离场订单号
                body.Add("order_no", plate.parkInOutOrder);
                //进场时间
                body.Add("in_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                //离场时间
                body.Add("out_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                //总停车位次
                body.Add("total_parking_number", SysParkPlateDao.AllTotalCount);
                //剩余停车位次
                body.Add("remain_parking_number", SysParkPlateDao.ResidualSit);
                //开放停车位次
                body.Add("open_parking_number", SysParkPlateDao.AllTotalCount);
                //车道ID
                body.Add("lane_id", plate.OutParkControlNumber + "");
                //车道名称
                body.Add("lane_name", plate.OutParkControlName);
                //车主姓名
                body.Add("car_owner", plate.personName);
                //用户类别
                //1:小客车
                //2:大客车
                body.Add("car_type", "黄色".Equals(plate.plateColor) ? 2 : 1);
                //数据上传时间
                body.Add("upload_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // The exit body adds out_time and takes the lane id and name from the exit side;
                // the other fields match the entry body.
                String data = JsonConvert.SerializeObject(body);
                string logTitle = " [上传出场记录] ";

                NetWorkLog.Save("发送服务端数据：" + logTitle + "|明文：" + data);
                obj.Add("data", DingZhi_JieKou78_Sign.AesEncrypt(data, ParkConfig.ParkServer_DingZhi_JieKou78_aesKey));
                obj.Add("sign", DingZhi_JieKou78_Sign.CreateSign(obj, ParkConfig.ParkServer_DingZhi_JieKou78_priKey));

                String data_str = JsonConvert.SerializeObject(obj);
                NetWorkLog.Save("发送服务端数据：" + logTitle + data_str);

                String backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl + "/api/mercury/park/outrecord", data_str);
                NetWorkLog.Save("收到服务端数据：" + logTitle + backStr);

                JObject json = null;
                try
                {
                    json = (JObject)JsonConvert.DeserializeObject(backStr);
                }
                catch (Exception e)
                {
                    NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + backStr);
                }
                // The exit row is marked by outParkId in Sys_Park_OutParkRecords, while the entry
                // branch marks the in-park row by inParkId; the image upload follows only after
                // that mark.
                if (json != null && json.ContainsKey("code") && "0".Equals(json.GetValue("code").ToString()))
                {
                    //记录已上传标识
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId);
                    //上传图片
                    UploadImage(plate, ioType);
                }
            }
        }

        /// <summary>
        /// 缴费记录
        /// </summary>
        private static void UploadPayRecord(ParkPlateInfo plate)
        {
            // Builds a pay record from the plate's own totals rather than from a platform reply,
            // with charge_source fixed at 1, an empty out_trade_no, and both charge_time and
            // pay_time set to the exit time.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou78_appId);
            obj.Add("version", "1.0");
            obj.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou78_parkId);
            body.Add("plate_no", plate.plateNumber);
            switch (plate.plateColor)
            {
                case "蓝色":
                    body.Add("plate_color", 1);
                    break;
                case "黄色":
                    body.Add("plate_color", 2);
                    break;
                case "白色":
                    body.Add("plate_color", 3);
                    break;
                case "黑色":
                    body.Add("plate_color", 4);
                    break;
                case "绿色":
                    body.Add("plate_color", 5);
                    break;
                default:
                    body.Add("plate_color", 0);
                    break;
            }
            //停车平台订单号
            body.Add("order_no", plate.parkInOutOrder);
            //账单号
            body.Add("bill_no", plate.parkInOutOrder);
            //通道号
            body.Add("lane_id", plate.OutParkControlNumber + "");
            //通道名称
            body.Add("lane_name", plate.OutParkControlName);
            //入场时间
            body.Add("in_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //出场时间
            body.Add("out_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //停车平台返回的计费时间，优先取该时间
            body.Add("charge_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //支付时间，当收费平台为现金支付时，取计费时间
            body.Add("pay_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //商户订单号
            body.Add("out_trade_no", "");
            //缴费总金额（单位：分）
            body.Add("receivable_amount", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            //优惠总金额（单位：分）
            body.Add("discount_amount", (int)(Math.Round(plate.freeMoney, 2) * 100));
            //实际支付总金额（单位：分）
            body.Add("actual_amount", (int)(Math.Round((plate.prePayMoney + plate.nowPayMoney), 2) * 100));
            //缴费方式（1-线上，2-线下），必填
            body.Add("charge_source", 1);
            //缴费平台
            //1000-现金
            //2000-支付宝
            //2002-支付宝车生活
            //2004-支付宝代扣
            //2005-支付宝二维码
            //3000-微信
            //3002-微信公众号
            //3005-微信代扣
            //3003-微信二维码
            //4000-ApplePay
            //5000-钱包
            //6001-银联商务
            //6002-银联代扣
            //6003-ETC支付
            //9000-优惠抵扣
            body.Add("charge_channel", plate.prePayMoney > 0 ? "3000" : "1000");
            //支付终端
            //1000-移动停车APP
            //2000-微信公众号
            //2001-微信小程序
            //2002-车生活
            //2003-支付宝口碑商铺
            //2004-支付宝小程序
            //2005-支付宝HTML5
            //2006-银联HTML5
            //3000-收费员
            //4000-收费一体机
            //5000-车主自助机
            //6000-自动缴费桩
            //7000-ETC门架
            //8000-云平台
            //9000-领卡中心
            //10000-车场线下
            //2007-固定二维码
            //2008-动态二维码
            body.Add("charge_terminal", plate.prePayMoney > 0 ? "2007" : "1000");
            //数据上传时间
            body.Add("upload_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // actual_amount adds prePayMoney and nowPayMoney before the cent conversion, so 5.00
            // prepaid and 3.50 due give 850. Any positive prePayMoney also sets charge_channel to
            // "3000" and charge_terminal to "2007"; otherwise both are "1000".
            String data = JsonConvert.SerializeObject(body);
            string logTitle = " [上传缴费记录] ";

            NetWorkLog.Save("发送服务端数据：" + logTitle + "|明文：" + data);
            obj.Add("data", DingZhi_JieKou78_Sign.AesEncrypt(data, ParkConfig.ParkServer_DingZhi_JieKou78_aesKey));
            obj.Add("sign", DingZhi_JieKou78_Sign.CreateSign(obj, ParkConfig.ParkServer_DingZhi_JieKou78_priKey));

            String data_str = JsonConvert.SerializeObject(obj);
            NetWorkLog.Save("发送服务端数据：" + logTitle + data_str);

            String backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl + "/api/mercury/park/payrecord", data_str);
            NetWorkLog.Save("收到服务端数据：" + logTitle + backStr);
        }

        /// <summary>
        /// 缴费记录
        /// </summary>
        public static void UploadPayRecord(Dictionary<string, object> data)
        {
            // The caller supplies the whole body, park_id included; this overload only wraps it in
            // the envelope, encrypts, signs and posts it, and logs the reply.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou78_appId);
            obj.Add("version", "1.0");
            obj.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            // data_str first holds the plain body text and is then reused for the serialised
            // envelope after signing.
            String data_str = JsonConvert.SerializeObject(data);
            string logTitle = " [上传缴费记录] ";

            NetWorkLog.Save("发送服务端数据：" + logTitle + "|明文：" + data_str);
            obj.Add("data", DingZhi_JieKou78_Sign.AesEncrypt(data_str, ParkConfig.ParkServer_DingZhi_JieKou78_aesKey));
            obj.Add("sign", DingZhi_JieKou78_Sign.CreateSign(obj, ParkConfig.ParkServer_DingZhi_JieKou78_priKey));

            data_str = JsonConvert.SerializeObject(obj);
            NetWorkLog.Save("发送服务端数据：" + logTitle + data_str);

            String backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl + "/api/mercury/park/payrecord", data_str);
            NetWorkLog.Save("收到服务端数据：" + logTitle + backStr);
        }

        /// <summary>
        /// 图片上传
        /// </summary>
        private static void UploadImage(ParkPlateInfo plate, int ioType)
        {
            // Runs after an accepted entry or exit record. The encrypted body names the order,
            // plate colour, pass type and capture time, while the picture itself travels as a
            // separate multipart file part.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou78_appId);
            obj.Add("version", "1.0");
            obj.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou78_parkId);
            //停车平台订单号
            body.Add("order_no", plate.parkInOutOrder);
            switch (plate.plateColor)
            {
                case "蓝色":
                    body.Add("plate_color", 1);
                    break;
                case "黄色":
                    body.Add("plate_color", 2);
                    break;
                case "白色":
                    body.Add("plate_color", 3);
                    break;
                case "黑色":
                    body.Add("plate_color", 4);
                    break;
                case "绿色":
                    body.Add("plate_color", 5);
                    break;
                default:
                    body.Add("plate_color", 0);
                    break;
            }
            //过车类型（0-进场、1-出场）
            body.Add("type", ioType - 1);

            // type is sent as ioType minus one; taking entry as 1 and exit as 2, as the bulk
            // upload's summary numbers them, that gives 0 for entry and 1 for exit.
            String filePath = "";
            // Only the exact entry value picks the entry image and entry time; any other ioType
            // uses the exit image and exit time.
            if (ioType == (int)TPARK_IOType.TPARK_In)
            {
                filePath = plate.InParkControlImageName;
                // Stored image names may be full paths or names relative to the image folder, so a
                // missing file is retried with ParkImgUrl in front.
                if (!File.Exists(filePath))
                {
                    filePath = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
                //图片抓拍时间，格式 yyyy-MM-dd HH:mm:ss，图片抓拍时间与 type 对应
                body.Add("image_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                filePath = plate.OutParkControlImageName;
                if (!File.Exists(filePath))
                {
                    filePath = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                }
                //图片抓拍时间，格式 yyyy-MM-dd HH:mm:ss，图片抓拍时间与 type 对应
                body.Add("image_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            String file = "";
            // When filePath is empty the file name stays empty too; HttpUploadFile then finds no
            // file and sends only the form fields.
            if (!String.IsNullOrEmpty(filePath))
            {
                // Only the part after the last backslash becomes the upload file name. A path with
                // no backslash is used as it is.
                file = filePath.Substring(filePath.LastIndexOf("\\") + 1);
            }

            // The body is encrypted and signed as in the JSON calls, but data_str below is built
            // only for the log, because the request sends the obj dictionary itself as form
            // fields.
            String data = JsonConvert.SerializeObject(body);
            string logTitle = " [上传图片] ";

            NetWorkLog.Save("发送服务端数据：" + logTitle + "|明文：" + data);
            obj.Add("data", DingZhi_JieKou78_Sign.AesEncrypt(data, ParkConfig.ParkServer_DingZhi_JieKou78_aesKey));
            obj.Add("sign", DingZhi_JieKou78_Sign.CreateSign(obj, ParkConfig.ParkServer_DingZhi_JieKou78_priKey));

            String data_str = JsonConvert.SerializeObject(obj);
            NetWorkLog.Save("发送服务端数据：" + logTitle + data_str);

            // Unlike the other calls, the signed envelope is sent as form fields beside the image,
            // not as a JSON body.
            String backStr = HttpUploadFile(ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl + "/api/park/imageupload", filePath, file, obj, Encoding.UTF8);
            NetWorkLog.Save("收到服务端数据：" + logTitle + backStr);
        }

        /// <summary>
        /// 开关机，将所有主动停车场有牌车辆上传
        /// type 1--进场  2--出场
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // A null table uploads nothing; an empty table loops zero times.
            if (dataTable == null)
            {
                return;
            }

            // Any type other than the entry value takes the exit branch, so the summary's value 2
            // is not checked exactly.
            if (type == (int)TPARK_IOType.TPARK_In) //进场
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    // Every column named in this loop must exist: DataRow's indexer throws
                    // ArgumentException for an unknown column, which ends the loop and leaves
                    // later rows unsent. A DBNull cell becomes an empty string through ToString.
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    plate.visitorOrder = dataTable.Rows[i]["visitorOrder"].ToString();
                    long inParkId;
                    // Values that fail to parse fall back to 0, or DateTime.MinValue for times, so
                    // a bad row is still uploaded with those defaults.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out inParkId);
                    plate.inParkId = inParkId;
                    int inWay;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                    plate.inWay = inWay;
                    DateTime InParkTime;
                    // DateTime.TryParse reads the text with the current culture, so a time stored
                    // in a form that culture cannot read is sent as DateTime.MinValue formatted
                    // with the usual pattern.
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime);
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long InParkControlNumber;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // The copy image name is derived by replacing "Plate" with "PlateCopy" in the
                    // path.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int ChargeStandardId;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int authTypeCode;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out authTypeCode);
                    plate.authTypeCode = authTypeCode;
                    int autopay;
                    int.TryParse(dataTable.Rows[i]["autopay"].ToString(), out autopay);
                    plate.autopay = autopay;
                    long auto_limitTime;
                    long.TryParse(dataTable.Rows[i]["auto_limitTime"].ToString(), out auto_limitTime);
                    plate.auto_limitTime = auto_limitTime;
                    int pay_model;
                    int.TryParse(dataTable.Rows[i]["pay_model"].ToString(), out pay_model);
                    plate.pay_model = pay_model;
                    decimal autopaylimit;
                    decimal.TryParse(dataTable.Rows[i]["autopaylimit"].ToString(), out autopaylimit);
                    plate.autopaylimit = autopaylimit;
                    plate.cParkType = (int)ParkingTypeEnum.儿童乐园;

                    // Each row is uploaded synchronously, including the image upload that follows
                    // an accepted record, before the pause below and the next row.
                    UploadInOutData(plate, (int)TPARK_IOType.TPARK_In);
                    // The 200 ms pause between rows spaces out the requests, because each row does
                    // its upload work on this thread.
                    DateUtil.Delay(200);
                }
            }
            else //出场
            {
                // Exit rows read the same columns plus the exit lane, exit image, exit and charge
                // times and the money and duration fields, and take inParkId from the inParkID
                // column.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    plate.visitorOrder = dataTable.Rows[i]["visitorOrder"].ToString();
                    long outParkId;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out outParkId);
                    plate.outParkId = outParkId;
                    int inWay;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                    plate.inWay = inWay;
                    long inParkId;
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inParkId);
                    plate.inParkId = inParkId;
                    DateTime InParkTime;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime);
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long InParkControlNumber;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int ChargeStandardId;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int authTypeCode;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out authTypeCode);
                    plate.authTypeCode = authTypeCode;
                    int autopay;
                    int.TryParse(dataTable.Rows[i]["autopay"].ToString(), out autopay);
                    plate.autopay = autopay;
                    long auto_limitTime;
                    long.TryParse(dataTable.Rows[i]["auto_limitTime"].ToString(), out auto_limitTime);
                    plate.auto_limitTime = auto_limitTime;
                    int pay_model;
                    int.TryParse(dataTable.Rows[i]["pay_model"].ToString(), out pay_model);
                    plate.pay_model = pay_model;
                    decimal autopaylimit;
                    decimal.TryParse(dataTable.Rows[i]["autopaylimit"].ToString(), out autopaylimit);
                    plate.autopaylimit = autopaylimit;
                    DateTime OutParkTime;
                    // An absent or unparsable OutParkTime is sent as DateTime.MinValue in
                    // out_time.
                    DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out OutParkTime);
                    plate.OutParkTime = OutParkTime;
                    DateTime chargeTime;
                    DateTime.TryParse(dataTable.Rows[i]["chargeTime"].ToString(), out chargeTime);
                    plate.chargeTime = chargeTime;
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long OutParkControlNumber;
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out OutParkControlNumber);
                    plate.OutParkControlNumber = OutParkControlNumber;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    decimal receiveMoney;
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out receiveMoney);
                    plate.receiveMoney = receiveMoney;
                    decimal freeMoney;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out freeMoney);
                    plate.freeMoney = freeMoney;
                    decimal prePayMoney;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out prePayMoney);
                    plate.prePayMoney = prePayMoney;
                    decimal nowPayMoney;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out nowPayMoney);
                    plate.nowPayMoney = nowPayMoney;
                    decimal balanceMoney;
                    decimal.TryParse(dataTable.Rows[i]["balanceMoney"].ToString(), out balanceMoney);
                    plate.balanceMoney = balanceMoney;
                    long parkHourMinutes;
                    long.TryParse(dataTable.Rows[i]["parkHourMinutes"].ToString(), out parkHourMinutes);
                    plate.parkHourMinutes = parkHourMinutes;
                    plate.parkHourStr = dataTable.Rows[i]["parkHourStr"].ToString();
                    plate.cParkType = (int)ParkingTypeEnum.儿童乐园;

                    // Exit rows go through the same per-record upload with the exit type, which
                    // marks Sys_Park_OutParkRecords when the platform accepts the record.
                    UploadInOutData(plate, (int)TPARK_IOType.TPARK_Out);
                    DateUtil.Delay(200);
                }
            }
        }


        /// <summary>
        /// 上传图片辅助方法（图片上传皆调用）
        /// </summary>
        private static string HttpUploadFile(string url, string fileUrl, string fileName, Dictionary<string, object> data, Encoding encoding)
        {
            // The boundary is built from the current tick count in hex, so each request gets its
            // own separator that is unlikely to appear in the image bytes.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            // Every part opens with CRLF, two dashes and the boundary, so the body starts with a
            // blank line before the first boundary; endBytes appends the two closing dashes after
            // the last part.
            byte[] boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            try
            {
                // The request is built by hand as multipart form data, whereas the JSON calls go
                // through HttpUtil.PostByJson.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Method = WebRequestMethods.Http.Post;
                request.Accept = "*/*";
                //为了让来回两次的交互快速完成，不需要持续连接，这里设置为false
                request.KeepAlive = false;
                // The 10-second timeout covers getting the request stream and the response.
                request.Timeout = 10000;
                // The current Windows user's credentials are offered if the server asks for
                // authentication.
                request.UseDefaultCredentials = true;
                // Disabling Expect: 100-continue sends the body at once, without waiting for the
                // server to agree first.
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";

                // The whole body is assembled in memory first so its length is known, because
                // ContentLength has to be set before GetRequestStream is called.
                MemoryStream postStream = new MemoryStream();

                //构造表数据信息 data
                string dataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                // A null dictionary writes no fields, and the image part, if there is one, then
                // follows the first boundary directly.
                if (data != null)
                {
                    foreach (string key in data.Keys)
                    {
                        postStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                        // Each field is written as boundary, header, blank line, value; the
                        // closing boundary is written only once, after the image.
                        string formitem = string.Format(dataTemplate, key, data[key]);
                        // Each value is written through string.Format, which calls its ToString,
                        // and encoded with the encoding passed in; UploadImage passes UTF-8.
                        byte[] formitembytes = encoding.GetBytes(formitem);
                        postStream.Write(formitembytes, 0, formitembytes.Length);
                    }
                }

                //构造文件流
                int bytesRead = 0;
                byte[] buffer = new byte[4096];
                // When the image file is missing, the form is still sent with only the signed
                // fields.
                if (!String.IsNullOrEmpty(fileUrl) && File.Exists(fileUrl))
                {
                    // The part header names the field image and always declares image/jpeg,
                    // whatever type the file really has.
                    string fileTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: image/jpeg \r\n\r\n";

                    //头数据信息
                    postStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                    string fileitem = string.Format(fileTemplate, "image", fileName);
                    byte[] fileitembytes = encoding.GetBytes(fileitem);
                    postStream.Write(fileitembytes, 0, fileitembytes.Length);

                    //图片数据信息
                    using (FileStream fileStream = new FileStream(fileUrl, FileMode.Open, FileAccess.Read))
                    {
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            postStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }

                //表单数据+图片流最终数据信息
                postStream.Write(endBytes, 0, endBytes.Length);
                //设置请求内容长度
                request.ContentLength = postStream.Length;

                //构造httpWebRequest最后要提交给服务端的请求内容（表单内容）
                if (postStream != null)
                {
                    // Position is reset to 0 because writing left it at the end; without this the
                    // copy loop below would read nothing and send an empty body with a non-zero
                    // length.
                    postStream.Position = 0;
                    //获取请求流
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        buffer = new Byte[1024];
                        bytesRead = 0;
                        while ((bytesRead = postStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            requestStream.Write(buffer, 0, bytesRead);
                        }
                    }
                    postStream.Close();
                }

                //执行发送请求
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // GetResponse throws WebException on a timeout or an error status such as 500; the
                // catch below logs it and the method returns an empty string.
                using (Stream responseStream = response.GetResponseStream())
                {
                    // The reply is decoded with the encoding passed in, or UTF-8 when that is
                    // null.
                    using (StreamReader myStreamReader = new StreamReader(responseStream, encoding ?? Encoding.UTF8))
                    {
                        string responseText = myStreamReader.ReadToEnd();
                        return responseText; //返回读取之后的结果
                    }
                }
            }
            catch (WebException e)
            {
                // Only WebException is caught here, so an error while reading the image file or
                // any other exception propagates to UploadImage and on to the caller of
                // UploadInOutData.
                NetWorkLog.Save("接收服务端数据异常：" + e.Message);
                if (e.Response != null) e.Response.Close();
            }

            // An empty string is the failure result, and UploadImage only logs it.
            return "";
        }

        /// <summary>
        /// 获取json对象内容
        /// </summary>
        private static string GetValue(JObject json, String key)
        {
            // Every field read from a platform reply goes through here, so callers never get null:
            // a null object or absent key gives an empty string, and a nested object or array
            // comes back as its JSON text.
            string valueStr = "";
            if (json != null && json.ContainsKey(key))
            {
                // A key that is present but holds JSON null gives an empty string, as a missing
                // key does.
                valueStr = json.GetValue(key).ToString();
            }
            return valueStr;
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Single quotes are doubled for SQL string literals, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
