/*
 * Connects the parking charge program to an external platform in both directions: it posts entry,
 * exit and payment requests out over HTTP, and it runs an HttpListener that answers the platform's
 * own calls. Exit charging starts in cloudPayThread or UploadPreCarOut, which keep per-channel
 * state in the static payList, autoPayList and CodePayList dictionaries and put the network work
 * on one shared AsyncTaskQueue through PayByPlateThread. Incoming requests go from Start to the
 * Result callback and then to HandleRequest, which reads the body under a lock and dispatches on
 * the last URL segment to one of seven handlers. The handlers parse JSON, recalculate fees through
 * ParkPlateDao, save prepayments or discounts, notify the UI through MyDelegate and any connected
 * socket clients, and return a ResponseInfo whose return_code is "0" only when its message is 成功.
 * Start must run before requests can arrive, and DisposeQueue ends the task queue.
 */
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.quartz.netPay;
using Park_charge_dao.plate;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Park_charge.otherPay.myServer;
using Park_charge.otherPay.common;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;

namespace Park_charge.otherPay.定制项目.接口9_吉林平台
{
    /// <summary>
    /// Every member is static, so all callers share the same dictionaries, listener and task queue.
    /// autoPayList uses three values per exit channel: 0 while a request is pending, 1 after the
    /// platform confirms, and 2 once a reply has arrived or when no request is sent.
    /// </summary>
    class DingZhi_JieKou9_Upload
    {
        /// <summary>
        /// 自动扣费通道列表
        /// </summary>
        public static Dictionary<long, string> payList = null;
        /// <summary>
        /// 自动扣费费用通道列表，记录此通道支付状态 0：正在支付中,1：支付成功
        /// </summary>
        public static Dictionary<long, int> autoPayList = null;
        /// <summary>
        /// 扫码扣费通道列表
        /// </summary>
        public static Dictionary<long, string> CodePayList = null;

        /// <summary>
        /// Guards the lazy creation of payList and autoPayList and the check-then-add in
        /// cloudPayThread, so two exit events for the same channel cannot both pass the duplicate
        /// test. cloudPayThread is the only method that takes it.
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// Held for the whole of HandleRequest. Result can run on several thread-pool threads at
        /// once, but request bodies are still read and handled one at a time.
        /// </summary>
        private static readonly object SequenceLock = new object();

        //任务队列

        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue
        {
            AutoCancelPreviousTask = false, UseSingleThread = false
        };
        /// <summary>
        /// Created in Start. Result uses it both to post the next BeginGetContext and to check
        /// IsListening, so a callback that fires after Stop skips all handling.
        /// </summary>
        private static HttpListener httpServer;

        /// <summary>
        /// Http开始启动
        /// </summary>
        public static void Start()
        {
            // Reports Starting before the listener is touched and Started only after the first
            // accept is posted, so the UI shows Started only once requests can actually be
            // received.
            NetWorkLog.Save("HTTP服务端开始初始化。。。");
            Form_Main.onFormSetAppState(Form_Main.AppState.Starting, 9);
            try
            {
                httpServer = new HttpListener();
                httpServer.Prefixes.Add("http://" + Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_IP + ":" + Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_Port + "/");
                httpServer.Start();
                // Posts a single asynchronous accept. Result posts each following one itself, so
                // this is the only call that starts the chain.
                httpServer.BeginGetContext(Result, httpServer);
                NetWorkLog.Save("HTTP服务端初始化完毕，正在等待客户端请求。。。");
                Form_Main.onFormSetAppState(Form_Main.AppState.Started, 9);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("http服务启动失败：" + e.Message);
                // MessageBox.Show blocks the calling thread until the user closes the box, so the
                // Error state is set only after that.
                System.Windows.Forms.MessageBox.Show("http服务启动失败：" + e.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 9);
            }
        }

        /// <summary>
        /// Http停止
        /// </summary>
        public static void Stop()
        {
            try
            {
                // The Stoped state is set before the listener stops. The null and IsListening
                // checks mean a Stop without a successful Start, or a second Stop, does not call
                // Stop on the listener.
                Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 9);
                if (httpServer != null && httpServer.IsListening)
                {
                    httpServer.Stop();
                }
            }
            catch (Exception e)
            {
                // Any exception from stopping is swallowed; its only effect is to switch the UI
                // state to Error.
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 9);
            }
        }

        /// <summary>
        /// 云端自动扣费多线程
        /// </summary>
        /// <param name="plate"></param>
        public static void cloudPayThread(Park_common.entity.chargeSys.ParkPlateInfo plate)
        {
            // The lock covers the lazy dictionary creation and the duplicate check together, and
            // the fee branch below runs after it is released. Example: two calls for channel 5
            // with plate A. The first stores 5→A and continues. The second finds A already stored
            // and returns.
            lock (obj)
            {
            if (payList == null)
            {
                payList = new Dictionary<long, string>();
            }

            if (autoPayList == null)
            {
                autoPayList = new Dictionary<long, int>();
            }

            // payList holds at most one plate per exit channel. A different plate on the same
            // channel overwrites the entry and goes on, so only a repeat of the same plate on that
            // channel is refused.
            if (!payList.ContainsKey(plate.OutParkControlNumber))
            {
                payList.Add(plate.OutParkControlNumber, plate.plateNumber);
            }
            else
            {
                if (plate.plateNumber.Equals(payList[plate.OutParkControlNumber]))
                {
                    RunLog.Save(plate.plateNumber+"|[自动扣费接口] 正在支付,不允许重复支付");
                    //正在处理此车费用禁止重复处理
                    return;
                }
                else
                {
                    payList[plate.OutParkControlNumber] = plate.plateNumber;
                }
            }

            // Every accepted call marks its channel pending (0). UploadCarOutByCode reads this
            // value and refuses a scan payment while the value is 0.
            if (!autoPayList.ContainsKey(plate.OutParkControlNumber))
            {
                autoPayList.Add(plate.OutParkControlNumber, 0);
            }
            else
            {
                autoPayList[plate.OutParkControlNumber] = 0;
            }
            }
            // Configuration picks the request. YunOpen 0 queues type 1 (UploadCarOut). YunOpen 1
            // with a positive amount queues type 2 (UploadCarOutByNet). Anything else sends
            // nothing. Example: YunOpen 1 with nowPayMoney 0 falls to the last branch.
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_YunOpen == 0)
            {
                //此车费用已经优惠计算，直接自动扣费
                PayByPlateThread(asyncTaskQueue, plate,1,"");
            }
            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_YunOpen == 1&& plate.nowPayMoney> 0)
            {
                //调用服务端自动扣费计算
                PayByPlateThread(asyncTaskQueue, plate,2, "");
            }
            else
            {
                // When no request is sent, the channel goes straight to 2, which lets scan payment
                // proceed. The payList entry added above stays in place, so the same plate on this
                // channel is still refused by the duplicate check.
                if (!autoPayList.ContainsKey(plate.OutParkControlNumber))
                {
                    autoPayList.Add(plate.OutParkControlNumber, 2);
                }
                else
                {
                    autoPayList[plate.OutParkControlNumber] = 2;
                }
                return;
            }
        }

        /// <summary>
        /// 无车牌开闸前查询后台，判断平台是否允许通行
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadPreCarOut(Park_common.entity.chargeSys.ParkPlateInfo plate, string authCode)
        {
            // Scan payment runs only when YunOpen is 1; otherwise the call does nothing. The
            // reader's authCode travels through PayByPlateThread as the code argument of job type
            // 3.
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_YunOpen == 1)
            {
                //此车费用已经优惠计算，直接自动扣费
                PayByPlateThread(asyncTaskQueue, plate, 3, authCode);
            }
        }

        /// <summary>
        /// 车辆出场
        /// </summary>
        /// <param name="plate">车辆实体类</param>
        private static void UploadCarOut(Park_common.entity.chargeSys.ParkPlateInfo plate)
        {
            // Runs on the task queue as job type 1. It builds a snake_case payload and posts it to
            // httpUrl2 unchanged, whereas UploadCarOutByNet appends a path and uses camelCase
            // keys.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("appid", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_appId);
            dic.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));
            dic.Add("out_time", DateUtil.GetTimeSpan(plate.OutParkTime));
            // The amount is sent in cents: rounded to two decimals, multiplied by 100, then
            // truncated to int. Example: 12.5 yuan becomes 1250.
            dic.Add("money", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            dic.Add("car_number", plate.plateNumber);
            dic.Add("park_channel", plate.OutParkControlNumber);
            dic.Add("third_order_no", plate.parkInOutOrder);
            // Plate colour is encoded as 蓝色→0, 绿色→1, 黑色→2, 黄色→3, and any other text, null
            // included, →4. Every payload and reply builder in this class repeats the same table.
            switch (plate.plateColor)
            {
                case "蓝色":
                    dic.Add("color", "0");
                    break;
                case "绿色":
                    dic.Add("color", "1");
                    break;
                case "黑色":
                    dic.Add("color", "2");
                    break;
                case "黄色":
                    dic.Add("color", "3");
                    break;
                default:
                    dic.Add("color", "4");
                    break;
            }

            string logTitle = " [无感支付接口] ";
            string datas = Newtonsoft.Json.JsonConvert.SerializeObject(dic);
            NetWorkLog.Save("发送服务端数据：" + logTitle + datas);
            // HttpUtil.Post receives the dictionary, not the JSON string built above; datas only
            // feeds the log line.
            string result = Park_charge.unit.HttpUtil.Post(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_httpUrl2, dic);
            NetWorkLog.Save("接收服务端数据：" + logTitle + result);
            // The channel moves to 2 as soon as any reply comes back, even an empty one, and
            // before it is parsed. This ends the pending state that blocks scan payment.
            if (!autoPayList.ContainsKey(plate.OutParkControlNumber))
            {
                autoPayList.Add(plate.OutParkControlNumber, 2);
            }
            else
            {
                autoPayList[plate.OutParkControlNumber] = 2;
            }
            //解析返回json
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonBody = null;
                try
                {
                    // A body that is not a JSON object makes the parse or the cast throw. jsonBody
                    // then stays null, and the code takes the no-return_code branch.
                    jsonBody = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                }
                catch (Exception e)
                {
                    Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + result);
                }

                if (jsonBody != null && jsonBody.ContainsKey("return_code"))
                {
                    string return_code = jsonBody.GetValue("return_code").ToString();
                    // Only return_code "0" counts as success. The channel is set to 1 and the
                    // prepayment is recorded, so a later scan payment on this channel reports that
                    // it is already paid.
                    if ("0".Equals(return_code))
                    {
                        //平台免费了
                        
                        if (!autoPayList.ContainsKey(plate.OutParkControlNumber))
                        {
                            autoPayList.Add(plate.OutParkControlNumber, 1);
                        }
                        else
                        {
                            autoPayList[plate.OutParkControlNumber] = 1;
                        }

                        //保存记录
                        PayMsg payMsg = new PayMsg();
                        payMsg.PlateNumber = plate.plateNumber; //车牌
                        payMsg.Money = plate.nowPayMoney; //金额
                        // PrePayType is given as the literal 3, and PrePayTypeStr is the name of
                        // that value looked up in TPARK_PrePayType.
                        payMsg.PrePayType = 3;
                        payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                        // The prepayment is saved with the current operator's user name and the
                        // label 无感支付. A Code other than 1 only writes a log line and skips both
                        // notifications.
                        ResultVO results = ParkPlateDao.SavePrePayByPlate(plate, "", payMsg.Money, payMsg.PrePayType, Form_Main.user.userName, "", "", "无感支付");
                        if (results.Code == 1)
                        {
                            payMsg.MsgType = 3;
                            payMsg.Code = 200;
                            payMsg.Message = "成功";
                            // onPayMsg reaches local listeners first. The socket push follows only
                            // when at least one client is connected; payMsg.Code was just set to
                            // 200, so that part of the test always holds.
                            MyDelegate.onPayMsg?.Invoke(payMsg);
                            //如果有客户端链接，推送数据
                            if (payMsg.Code == 200 && SocketService.clientList != null && SocketService.clientList.Count > 0)
                            {
                                AllMsg allMsg = new AllMsg();
                                allMsg.Code = 1;
                                allMsg.Message = "成功";
                                allMsg.MsgType = 3;
                                allMsg.Data = payMsg;
                                SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                            }
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|云端自动扣费 保存数据库失败");
                        }
                    }
                    else
                    {
                        // A non-zero return_code removes the channel from payList so the same
                        // plate can be tried again; autoPayList stays at 2.
                        if (payList != null && payList.ContainsKey(plate.OutParkControlNumber))
                        {
                            payList.Remove(plate.OutParkControlNumber);
                        }
                    }
                }
                else
                {
                    // A reply with no return_code, or one that failed to parse, also frees the
                    // payList entry.
                    if (payList != null && payList.ContainsKey(plate.OutParkControlNumber))
                    {
                        payList.Remove(plate.OutParkControlNumber);
                    }

                    return;
                }
            }
            else
            {
                // An empty or null reply frees the payList entry the same way; the channel is
                // already at 2 from the step above.
                if (payList != null && payList.ContainsKey(plate.OutParkControlNumber))
                {
                    payList.Remove(plate.OutParkControlNumber);
                }

                return;
            }
        }

        /// <summary>
        /// 车辆出场云端计算
        /// </summary>
        /// <param name="plate">车辆实体类</param>
        private static void UploadCarOutByNet(Park_common.entity.chargeSys.ParkPlateInfo plate)
        {
            // Runs on the task queue as job type 2. The flow matches UploadCarOut, but with
            // camelCase keys, the path /park_server/park/carOut appended to httpUrl2, and success
            // read from code "0000" instead of return_code "0".
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("appid", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_appId);
            dic.Add("inTime", DateUtil.GetTimeSpan(plate.InParkTime));
            dic.Add("outTime", DateUtil.GetTimeSpan(plate.OutParkTime));
            // Same conversion to cents as in UploadCarOut: 7.25 yuan becomes 725.
            dic.Add("money", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            dic.Add("carNumber", plate.plateNumber);
            dic.Add("parkChannel", plate.OutParkControlNumber);
            dic.Add("thirdOrderNo", plate.parkInOutOrder);
            switch (plate.plateColor)
            {
                case "蓝色":
                    dic.Add("color", "0");
                    break;
                case "绿色":
                    dic.Add("color", "1");
                    break;
                case "黑色":
                    dic.Add("color", "2");
                    break;
                case "黄色":
                    dic.Add("color", "3");
                    break;
                default:
                    dic.Add("color", "4");
                    break;
            }

            string logTitle = " [无感支付接口] ";
            string datas = Newtonsoft.Json.JsonConvert.SerializeObject(dic);
            NetWorkLog.Save("发送服务端数据：" + logTitle + datas);
            // httpUrl2 is used here as the base for an appended path, while UploadCarOut posts to
            // httpUrl2 unchanged.
            string result = Park_charge.unit.HttpUtil.Post(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_httpUrl2 + "/park_server/park/carOut", dic);
            NetWorkLog.Save("接收服务端数据：" + logTitle + result);
            // As in UploadCarOut, any reply ends the pending state before the body is examined.
            if (!autoPayList.ContainsKey(plate.OutParkControlNumber))
            {
                autoPayList.Add(plate.OutParkControlNumber, 2);
            }
            else
            {
                autoPayList[plate.OutParkControlNumber] = 2;
            }
            //解析返回json
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonBody = null;
                try
                {
                    jsonBody = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                }
                catch (Exception e)
                {
                    Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + result);
                }

                // code is compared as text. A string "0000" matches, but a numeric 0 in the JSON
                // turns into "0" and is treated as a failure.
                if (jsonBody != null && jsonBody.ContainsKey("code"))
                {
                    string return_code = jsonBody.GetValue("code").ToString();
                    if ("0000".Equals(return_code))
                    {
                        //平台免费了
                        
                        if (!autoPayList.ContainsKey(plate.OutParkControlNumber))
                        {
                            // Success marks the channel paid (1), which UploadCarOutByCode later
                            // reports as already paid instead of charging again.
                            autoPayList.Add(plate.OutParkControlNumber, 1);
                        }
                        else
                        {
                            autoPayList[plate.OutParkControlNumber] = 1;
                        }

                        //保存记录
                        PayMsg payMsg = new PayMsg();
                        payMsg.PlateNumber = plate.plateNumber; //车牌
                        payMsg.Money = plate.nowPayMoney; //金额
                        payMsg.PrePayType = 3;
                        payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                        // Uses the same save and notification sequence as UploadCarOut, with
                        // PrePayType 3 and the label 无感支付.
                        ResultVO results = ParkPlateDao.SavePrePayByPlate(plate, "", payMsg.Money, payMsg.PrePayType, Form_Main.user.userName, "", "", "无感支付");
                        if (results.Code == 1)
                        {
                            payMsg.MsgType = 3;
                            payMsg.Code = 200;
                            payMsg.Message = "成功";
                            MyDelegate.onPayMsg?.Invoke(payMsg);
                            //如果有客户端链接，推送数据
                            if (payMsg.Code == 200 && SocketService.clientList != null && SocketService.clientList.Count > 0)
                            {
                                AllMsg allMsg = new AllMsg();
                                allMsg.Code = 1;
                                allMsg.Message = "成功";
                                allMsg.MsgType = 3;
                                allMsg.Data = payMsg;
                                SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                            }
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|云端自动扣费 保存数据库失败");
                        }
                    }
                    else
                    {
                        // Any other code frees the payList entry for a retry of the same plate.
                        if (payList != null && payList.ContainsKey(plate.OutParkControlNumber))
                        {
                            payList.Remove(plate.OutParkControlNumber);
                        }
                    }
                }
                else
                {
                    if (payList != null && payList.ContainsKey(plate.OutParkControlNumber))
                    {
                        payList.Remove(plate.OutParkControlNumber);
                    }

                    return;
                }
            }
            else
            {
                if (payList != null && payList.ContainsKey(plate.OutParkControlNumber))
                {
                    payList.Remove(plate.OutParkControlNumber);
                }

                return;
            }
        }

        /// <summary>
        /// 平台扫码 付款码支付
        /// </summary>
        /// <param name="plate">车辆实体类</param>
        private static void UploadCarOutByCode(Park_common.entity.chargeSys.ParkPlateInfo plate, string code)
        {
            // Runs on the queue as job type 3. CodePayList is created lazily here. Like payList it
            // is keyed by exit channel, but it tracks scan payments only.
            if (CodePayList == null)
            {
                CodePayList = new Dictionary<long, string>();
            }

            // The channel number is read once, so every failure path below removes the same
            // CodePayList key.
            long mainControlNumber = plate.OutParkControlNumber;
            //防止地感线圈多次触发：
            int nowCount = 0;
            // Reads this channel's no-sense payment state, with an absent entry counting as 0. A
            // value of 0 or lower is refused as pending, 1 is refused as already paid, and only
            // values above 1 let the scan payment go on. Example: a channel cloudPayThread never
            // saw reads 0 and is refused.
            if (autoPayList != null && autoPayList.ContainsKey(plate.OutParkControlNumber))
            {
                nowCount = autoPayList[plate.OutParkControlNumber];
            }

            if (nowCount <= 0)
            {
                //正在支付中
                if (Park_common.config.ParkConfig.ParkPlate_ControlReadCode_Open == 1)
                {
                    string msg = "无感支付正在支付中";
                    List<string> list = new System.Collections.Generic.List<string>();
                    list.Add(msg);
                    list.Add("不能重复支付,请等待支付完成");
                    Park_charge.otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, list, "");
                }

                NetWorkLog.Save(plate.plateNumber + "|[无感支付接口] 正在支付,扫码读头不能重复支付 | code：" + code);
                //正在处理此车费用禁止重复处理
                return;
            }

            if (nowCount == 1)
            {
                //已经支付成功：
                if (Park_common.config.ParkConfig.ParkPlate_ControlReadCode_Open == 1)
                {
                    string msg = "无感支付已支付成功";
                    List<string> list = new System.Collections.Generic.List<string>();
                    list.Add(msg);
                    list.Add("祝您一路平安");
                    Park_charge.otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, list, "");
                }

                NetWorkLog.Save(plate.plateNumber + "|[无感支付接口] 已支付成功,扫码读头不能重复支付 | code：" + code);
                return;
            }

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("appid", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_appId);
            dic.Add("inTime", DateUtil.GetTimeSpan(plate.InParkTime));
            dic.Add("outTime", DateUtil.GetTimeSpan(plate.OutParkTime));
            // Amount in cents, for example 3.5 yuan becomes 350. The scanned code goes out as
            // qrcode.
            dic.Add("money", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            dic.Add("carNumber", plate.plateNumber);
            dic.Add("parkChannel", plate.OutParkControlNumber);
            dic.Add("qrcode", code);
            // Every scan gets a fresh order number: appId followed by a 32-character hex GUID
            // (format N, no dashes). This number is sent in the pay request, but the later status
            // query uses the platform's out_trade_no.
            string orderNo = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_appId + Guid.NewGuid().ToString("N");
            dic.Add("thirdOrderNo", orderNo);
            switch (plate.plateColor)
            {
                case "蓝色":
                    dic.Add("color", "0");
                    break;
                case "绿色":
                    dic.Add("color", "1");
                    break;
                case "黑色":
                    dic.Add("color", "2");
                    break;
                case "黄色":
                    dic.Add("color", "3");
                    break;
                default:
                    dic.Add("color", "4");
                    break;
            }

            string logTitle = " [扫码支付接口] ";
            string datas = Newtonsoft.Json.JsonConvert.SerializeObject(dic);
            NetWorkLog.Save("发送服务端数据：" + logTitle + datas);
            // The duplicate guard sits after the payload is built but before it is sent. The same
            // plate on the same channel is refused while its entry exists, and another plate
            // replaces the entry. The entry is removed on every failure path and when polling ends
            // without a terminal answer.
            if (!CodePayList.ContainsKey(plate.OutParkControlNumber))
            {
                CodePayList.Add(plate.OutParkControlNumber, plate.plateNumber);
            }
            else
            {
                if (plate.plateNumber.Equals(CodePayList[plate.OutParkControlNumber]))
                {
                    if (Park_common.config.ParkConfig.ParkPlate_ControlReadCode_Open == 1)
                    {
                        string msg = "扫码支付正在支付中";
                        List<string> list = new System.Collections.Generic.List<string>();
                        list.Add(msg);
                        list.Add("不能重复支付,请等待支付完成");
                        Park_charge.otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, list, "");
                    }

                    NetWorkLog.Save(plate.plateNumber + "|[扫码支付接口] 正在支付,不允许扫码读头重复支付 | code：" + code);
                    //正在处理此车费用禁止重复处理
                    return;
                }
                else
                {
                    CodePayList[plate.OutParkControlNumber] = plate.plateNumber;
                }
            }

            // The pay request goes to httpUrl2 plus /park_server/park/qrcodePay.
            string result = Park_charge.unit.HttpUtil.Post(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_httpUrl2 + "/park_server/park/qrcodePay", dic);
            NetWorkLog.Save("接收服务端数据：" + logTitle + result);
            //解析返回json
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonBody = null;
                try
                {
                    jsonBody = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                }
                catch (Exception e)
                {
                    Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + result);
                }

                if (jsonBody != null && jsonBody.ContainsKey("code"))
                {
                    string return_code = jsonBody.GetValue("code").ToString();
                    string return_msg = "";
                    if (jsonBody.ContainsKey("message"))
                    {
                        return_msg = jsonBody.GetValue("message").ToString();
                    }

                    // Success needs code "0000" and a data field. data is cast to JObject, so a
                    // non-object value throws, and PayByPlateThread's catch logs it as a payment
                    // exception.
                    if ("0000".Equals(return_code) && jsonBody.ContainsKey("data"))
                    {
                        JObject data = (JObject)jsonBody.GetValue("data");
                        string payStatus = GetValue(data, "pay_status"); //0：未支付  1：已支付
                        string third_order_no = GetValue(data, "out_trade_no"); //平台订单号
                        // return_code now holds the inner data.return_code, which chooses the LED
                        // text in the failure branch below.
                        return_code = GetValue(data, "return_code"); //0000：调用成功 9998：此接口需要云端计费 9999：调用失败
                        // pay_status "1" records the payment at once as a payment-code payment,
                        // with out_trade_no as the cloud order number. The CodePayList entry is
                        // kept on this path.
                        if ("1".Equals(payStatus))
                        {
                            //状态已经是支付成功:保存记录扣费
                            PayMsg payMsg = new PayMsg();
                            payMsg.PlateNumber = plate.plateNumber; //车牌
                            payMsg.Money = plate.nowPayMoney; //金额
                            payMsg.PrePayType = (int)EnumUtil.TPARK_PrePayType.付款码枪支付;
                            payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                            ResultVO results = ParkPlateDao.SavePrePayByPlate(plate, "", payMsg.Money, payMsg.PrePayType, Form_Main.user.userName, third_order_no, "", "付款码支付");
                            if (results.Code == 1)
                            {
                                payMsg.MsgType = 3;
                                payMsg.Code = 200;
                                payMsg.Message = "成功";
                                MyDelegate.onPayMsg?.Invoke(payMsg);
                                //如果有客户端链接，推送数据
                                if (payMsg.Code == 200 && SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg allMsg = new AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 3;
                                    allMsg.Data = payMsg;
                                    SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                                }
                            }
                            else
                            {
                                RunLog.Save(plate.plateNumber + "|云端自动扣费 保存数据库失败");
                            }
                        }
                        else if ("0".Equals(payStatus))
                        {
                            //状态：开始循环查询订单状态
                            PayByPlateThread(asyncTaskQueue, plate, 4, third_order_no);
                            if (Park_common.config.ParkConfig.ParkPlate_ControlReadCode_Open == 1)
                            {
                                // The null check on controlInfo and this try apply only to this
                                // LED message; a display failure is logged and does not affect the
                                // queued polling.
                                try
                                {
                                    if (plate.controlInfo != null)
                                    {
                                        List<string> list = new System.Collections.Generic.List<string>();
                                        list.Add("请交费" + Math.Round(plate.nowPayMoney, 2).ToString() + "元");
                                        list.Add("正在支付中,请稍等");
                                        Park_charge.otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, list, "");
                                    }
                                }
                                catch (Exception e)
                                {
                                    NetWorkLog.Save("查询订单发送显示屏异常：" + e.Message);
                                }
                            }
                        }
                        else
                        {
                            // Any other pay_status removes the CodePayList entry so the driver can
                            // scan again. The inner return_code is mapped to a display text, and
                            // unknown codes keep the generic 支付失败.
                            if (CodePayList.ContainsKey(mainControlNumber))
                            {
                                CodePayList.Remove(mainControlNumber);
                            }

                            if (Park_common.config.ParkConfig.ParkPlate_ControlReadCode_Open == 1)
                            {
                                string msg = "支付失败";
                                switch (return_code)
                                {
                                    case "0001":
                                        msg = "支付失败,无记录";
                                        break;
                                    case "0002":
                                        msg = "支付失败";
                                        break;
                                    case "0003":
                                        msg = "支付失败,请求参数错误";
                                        break;
                                    case "0011":
                                        msg = "支付失败,车场未注册";
                                        break;
                                    case "0004":
                                        msg = "支付失败,重复支付";
                                        break;
                                    case "9999":
                                        msg = "支付失败,系统异常";
                                        break;
                                }

                                List<string> list = new System.Collections.Generic.List<string>();
                                list.Add(msg);
                                list.Add("请使用二维码或其他支付方式");
                                Park_charge.otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, list, "");
                            }
                        }
                    }
                    else
                    {
                        // A code other than "0000", or a reply without data, gets the same cleanup
                        // and the generic LED text.
                        if (CodePayList.ContainsKey(mainControlNumber))
                        {
                            CodePayList.Remove(mainControlNumber);
                        }

                        if (Park_common.config.ParkConfig.ParkPlate_ControlReadCode_Open == 1)
                        {
                            string msg = "支付失败";
                            List<string> list = new System.Collections.Generic.List<string>();
                            list.Add(msg);
                            list.Add("请使用二维码或其他支付方式");
                            Park_charge.otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, list, "");
                        }
                    }
                }
                else
                {
                    // A reply without a code field, or one that failed to parse, also removes the
                    // scan entry and shows the generic failure text.
                    if (CodePayList.ContainsKey(mainControlNumber))
                    {
                        CodePayList.Remove(mainControlNumber);
                    }

                    if (Park_common.config.ParkConfig.ParkPlate_ControlReadCode_Open == 1)
                    {
                        string msg = "支付失败";
                        List<string> list = new System.Collections.Generic.List<string>();
                        list.Add(msg);
                        list.Add("请使用二维码或其他支付方式");
                        Park_charge.otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, list, "");
                    }

                    return;
                }
            }
            else
            {
                // An empty reply is handled the same way as an unparsable one.
                if (CodePayList.ContainsKey(mainControlNumber))
                {
                    CodePayList.Remove(mainControlNumber);
                }

                if (Park_common.config.ParkConfig.ParkPlate_ControlReadCode_Open == 1)
                {
                    string msg = "支付失败";
                    List<string> list = new System.Collections.Generic.List<string>();
                    list.Add(msg);
                    list.Add("请使用二维码或其他支付方式");
                    Park_charge.otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, list, "");
                }

                return;
            }
        }

        /// <summary>
        /// 云端自动扣费查询
        /// </summary>
        /// <param name="plate"></param>
        private static bool UploadCarOutByCodeQuery(Park_common.entity.chargeSys.ParkPlateInfo plate, string orderNo)
        {
            // Called repeatedly by the type 4 loop. It returns true to stop polling and false to
            // continue. True means the order is paid (saved now or earlier) or has any status
            // other than 0 or 1. False means status 0, or any error or empty reply.
            long mainControlNumber = plate.OutParkControlNumber;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("appid", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_appId);
            dic.Add("orderNo", orderNo);
            string logTitle = " [扫码支付查询接口] ";
            string datas = Newtonsoft.Json.JsonConvert.SerializeObject(dic);
            NetWorkLog.Save("发送服务端数据：" + logTitle + datas);
            string result = Park_charge.unit.HttpUtil.Post(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_httpUrl2 + "/park_server/park/qrcodeSelect", dic);
            NetWorkLog.Save("接收服务端数据：" + logTitle + result);
            //解析返回json
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonBody = null;
                try
                {
                    jsonBody = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                }
                catch (Exception e)
                {
                    NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
                }

                if (jsonBody != null && jsonBody.ContainsKey("code"))
                {
                    string return_code = jsonBody.GetValue("code").ToString();
                    if ("0000".Equals(return_code) && jsonBody.ContainsKey("data"))
                    {
                        // Reads data the same way as UploadCarOutByCode, so a non-object data
                        // value throws to the polling loop's catch.
                        JObject data = (JObject)jsonBody.GetValue("data");
                        string payStatus = GetValue(data, "pay_status"); //0：未支付  1：已支付
                        if ("1".Equals(payStatus))
                        {
                            string third_order_no = GetValue(data, "out_trade_no"); //平台订单号
                            //状态已经是支付成功:保存记录扣费
                            int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + third_order_no.Replace("'", "''") + "'");
                            if (count > 0)
                            {
                                return true;
                            }
                            else
                            {
                                PayMsg payMsg = new PayMsg();
                                payMsg.PlateNumber = plate.plateNumber; //车牌
                                payMsg.Money = plate.nowPayMoney; //金额
                                payMsg.PrePayType = (int)EnumUtil.TPARK_PrePayType.付款码枪支付;
                                payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                                // Saved with the payment-code type and the label 扫码枪支付. A failed
                                // save only writes a log line, and the method still returns true,
                                // so polling stops.
                                ResultVO results = ParkPlateDao.SavePrePayByPlate(plate, "", payMsg.Money, payMsg.PrePayType, Form_Main.user.userName, third_order_no, "", "扫码枪支付");
                                if (results.Code == 1)
                                {
                                    payMsg.MsgType = 3;
                                    payMsg.Code = 200;
                                    payMsg.Message = "成功";
                                    MyDelegate.onPayMsg?.Invoke(payMsg);
                                    //如果有客户端链接，推送数据
                                    if (payMsg.Code == 200 && SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        AllMsg allMsg = new AllMsg();
                                        allMsg.Code = 1;
                                        allMsg.Message = "成功";
                                        allMsg.MsgType = 3;
                                        allMsg.Data = payMsg;
                                        SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                                    }
                                }
                                else
                                {
                                    RunLog.Save(plate.plateNumber + "|云端自动扣费 保存数据库失败");
                                }
                            }

                            return true;
                        }
                        else if ("0".Equals(payStatus))
                        {
                            //状态：支付中
                            return false;
                        }
                        else
                        {
                            // A final non-paying status frees the scan entry and stops polling.
                            if (CodePayList.ContainsKey(mainControlNumber))
                            {
                                CodePayList.Remove(mainControlNumber);
                            }

                            return true;
                        }
                    }
                    else
                    {
                        // Error replies free the scan entry but fall through to false, so the loop
                        // keeps querying until it gets a terminal status or runs out of attempts.
                        if (CodePayList.ContainsKey(mainControlNumber))
                        {
                            CodePayList.Remove(mainControlNumber);
                        }
                    }
                }
                else
                {
                    if (CodePayList.ContainsKey(mainControlNumber))
                    {
                        CodePayList.Remove(mainControlNumber);
                    }
                }
            }
            else
            {
                if (CodePayList.ContainsKey(mainControlNumber))
                {
                    CodePayList.Remove(mainControlNumber);
                }
            }

            return false;
        }

        /// <summary>
        /// 支付线程
        /// </summary>
        /// <returns></returns>
        private static async void PayByPlateThread(AsyncTaskQueue taskQueue, Park_common.entity.chargeSys.ParkPlateInfo plateInfo, int t,string code)
        {
            // Declared async void, so callers cannot await it or see its exceptions; the whole job
            // body is wrapped in a try/catch that logs to RunLog. t selects the job: 1
            // UploadCarOut, 2 UploadCarOutByNet, 3 UploadCarOutByCode with code as the auth code,
            // and 4 polling with code as the platform order number. Other values do nothing. The
            // job returns 1.
            int resultQueue = await taskQueue.Run(() =>
            {
                //这里处理任务
                try
                {
                    if (t == 1)
                    {
                        UploadCarOut(plateInfo);
                    }
                    else if (t == 2)
                    {
                        UploadCarOutByNet(plateInfo);
                    }
                    else if (t == 3)
                    {
                        UploadCarOutByCode(plateInfo, code);
                    }
                    else if (t == 4)
                    {
                        long mainControlNumber = plateInfo.OutParkControlNumber;
                        bool isOK = false;
                        // The polling budget is 120 one-second ticks, with a query only on even
                        // counts (120, 118, …, 2). That gives at most 60 queries over about two
                        // minutes. On success, the break still runs the finally block, so one more
                        // decrement and one-second sleep happen before the loop exits.
                        int queryCount = 120;
                        while (queryCount > 0)
                        {
                            try
                            {
                                if (queryCount % 2 == 0)
                                {
                                    //两秒询查一次
                                    isOK = UploadCarOutByCodeQuery(plateInfo, code);
                                    if (isOK)
                                    {
                                        NetWorkLog.Save("扫码查询接口完毕=====" + code);
                                        queryCount = 0;
                                        break;
                                    }
                                }
                            }
                            finally
                            {
                                queryCount--;
                                try
                                {
                                    System.Threading.Thread.Sleep(1000);
                                }
                                catch (Exception e)
                                {
                                }
                            }
                        }

                        // If polling ends without a true answer, the scan entry is removed so the
                        // driver can try again. When the query did return true, any removal
                        // already happened inside UploadCarOutByCodeQuery.
                        if (!isOK && CodePayList != null && CodePayList.ContainsKey(mainControlNumber))
                        {
                            CodePayList.Remove(mainControlNumber);
                        }
                    }
                }
                catch (Exception e)
                {
                    RunLog.Save("支付异常：" + e.Message);
                }

                return 1;
            });
        }

        public static void DisposeQueue()
        {
            // Disposes the single queue that every PayByPlateThread call posts to, after writing
            // an error-level log entry.
            Log.Error("销毁：吉林平台-任务队列");
            asyncTaskQueue.Dispose();
        }

        /// <summary>
        /// 车辆入场
        /// </summary>
        /// <param name="plate">车辆实体类</param>
        public static void UploadCarIn(Park_common.entity.chargeSys.ParkPlateInfo plate)
        {
            // Posts the entry report to httpUrl1, using the entry channel rather than an exit
            // channel. Only return_code "0" marks the record uploaded through
            // UploadByDB.SuccessSet(1, inParkId). A parse failure returns early, and any other
            // code leaves the record unchanged.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("appid", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_appId);
            dic.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));
            dic.Add("car_number", plate.plateNumber);
            dic.Add("park_channel", plate.InParkControlNumber);
            switch (plate.plateColor)
            {
                case "蓝色":
                    dic.Add("color", "0");
                    break;
                case "绿色":
                    dic.Add("color", "1");
                    break;
                case "黑色":
                    dic.Add("color", "2");
                    break;
                case "黄色":
                    dic.Add("color", "3");
                    break;
                default:
                    dic.Add("color", "4");
                    break;
            }

            string logTitle = " [入场通知接口] ";
            string datas = Newtonsoft.Json.JsonConvert.SerializeObject(dic);
            NetWorkLog.Save("发送服务端数据：" + logTitle + datas);
            string result = Park_charge.unit.HttpUtil.Post(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_httpUrl1, dic);
            NetWorkLog.Save("接收服务端数据：" + logTitle + result);
            //解析返回json
            if (!string.IsNullOrEmpty(result))
            {
                JObject jsonBody = null;
                try
                {
                    jsonBody = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                }
                catch (Exception e)
                {
                    Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + result);
                    return;
                }

                if (jsonBody != null && jsonBody.ContainsKey("return_code"))
                {
                    string return_code = jsonBody.GetValue("return_code").ToString();
                    if ("0".Equals(return_code))
                    {
                        //更新流水表已经上传状态 1上传成功
                        UploadByDB.SuccessSet(1, plate.inParkId);
                    }
                }
            }
        }

        //返回数据
        private class ResponseInfo
        {
            /// <summary>
            /// 	是	调用成功显示0；调用失败则显示错误代码
            /// </summary>
            public string return_code;

            /// <summary>
            /// 	否	调用成功显示“ok”；调用失败显示错误原因
            /// </summary>
            public string return_msg;

            /// <summary>
            /// 	 	查询空闲车位返回 
            /// </summary>
            public object data;

            /// <summary>
            /// 总停车位数量(The total)
            /// </summary>
            public string total;
            /// <summary>
            /// 空闲车位总数(The total remain)
            /// </summary>
            public string total_remain;
        }

        /// <summary>
        /// 支付平台消息通知接口 此处处理平台返回处理意向缴费结果
        /// </summary>
        /// <param name="msg">请求参数</param>
        /// <returns>返回数据</returns>
        private static ResponseInfo payResult(string msg)
        {
            // Starts with failure defaults. At the end, return_code and return_msg are set again
            // from return_msg, so any path that does not finish with 成功 answers "1".
            ResponseInfo rp = new ResponseInfo();
            rp.return_code = "1";
            rp.return_msg = "操作失败";
            string return_msg = "处理失败";
            JObject jsonBody = null;
            try
            {
                jsonBody = (JObject)JsonConvert.DeserializeObject(msg);
            }
            catch (Exception e)
            {
            }

            if (jsonBody == null)
            {
                return_msg = "json解析失败";
            }
            else
            {
                string carNumber = GetValue(jsonBody, "car_number");
                string money = GetValue(jsonBody, "money");
                int temp;
                int.TryParse(money, out temp);
                // money arrives as text in cents, and a TryParse failure gives 0. Example: "1250"
                // becomes 12.50 yuan, while "abc" becomes 0, which skips the save but still
                // answers 成功 when billing succeeds.
                decimal moneys = Math.Round(temp * 0.01M, 2);
                string discount = GetValue(jsonBody, "discount"); //优惠金额：分
                string payment = GetValue(jsonBody, "payment"); //支付方式]:1微信 2支付宝 3工商 4银联
                string paymentStr = ""; //支付方式中文
                // Maps the payment code to a label: 1→微信, 2→支付宝, 3→工行融e联, 4→银联. Any other value,
                // empty included, is kept as given.
                switch (payment)
                {
                    case "1":
                        paymentStr = "微信";
                        break;
                    case "2":
                        paymentStr = "支付宝";
                        break;
                    case "3":
                        paymentStr = "工行融e联";
                        break;
                    case "4":
                        paymentStr = "银联";
                        break;
                    default:
                        paymentStr = payment;
                        break;
                }

                string park_channel = GetValue(jsonBody, "park_channel"); //出口通道编号
                long parkChannel;
                long.TryParse(park_channel, out parkChannel);
                //保存流水表
                int payType = (int)EnumUtil.TPARK_PrePayType.异地支付;
                PayMsg payMsg = new PayMsg();
                payMsg.PlateNumber = carNumber;
                payMsg.Money = moneys;
                payMsg.PrePayType = payType;
                payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                bool isLin = false;
                // A car_number longer than 20 characters is shortened to 临 plus the characters at
                // indexes 10–14 and the last five characters. Example: a 24-character value gives
                // 临 + indexes 10..14 + indexes 19..23, 11 characters in all. The in-park lookup
                // below compares this exact text, so stored records must use the same form to
                // match.
                if (!string.IsNullOrEmpty(carNumber) && carNumber.Length > 20)
                {
                    carNumber = "临" + carNumber.Substring(10, 5) + carNumber.Substring(carNumber.Length - 5, 5);
                    payMsg.PlateNumber = carNumber;
                    isLin = true;
                }

                //0 代表normalControlInfos集合 -1代表Dictionary controlList集合-2代表Socket业务
                int isWhere = -1;
                // Finds the first local lane with this channel number whose cCameraState is not 3.
                // isWhere is its index in Form_Main.controlList, or -1 if there is none. An
                // unparsable park_channel becomes 0.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber==parkChannel)
                    {
                        if (Form_Main.controlList[i].cCameraState != 3)
                        {
                            isWhere = i; //找到所在通道，抬闸出场
                            break;
                        }
                    }
                }
                try
                {
                    // Checks the in-park table for the exact plate text. With no match, the answer
                    // is 场内找不到此车牌 and nothing is saved.
                    int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + carNumber.Replace("'", "''") + "'");
                    if (count <= 0)
                    {
                        return_msg = "场内找不到此车牌：" + carNumber;
                    }
                    else
                    {
                        //根据收费标准重新计算
                        Park_common.entity.control.ControlInfo queryControlInfo = new Park_common.entity.control.ControlInfo();
                        queryControlInfo.cIOType = 2;
                        Park_common.entity.chargeSys.PlateInfo queryInfo = new Park_common.entity.chargeSys.PlateInfo();
                        queryInfo.VNumber = carNumber;
                        queryInfo.PlateColor = "蓝色";
                        queryInfo.inWay = (int)EnumUtil.TPARK_InDevice.平台;
                        Park_common.entity.chargeSys.ParkPlateInfo plateInfo = ParkPlateDao.GetPlateInfo(queryControlInfo, queryInfo, "admin",true);
                        if (plateInfo == null || (!"计费成功".Equals(plateInfo.billMsg) && !"免费车辆".Equals(plateInfo.billMsg)))
                        {
                            return_msg = plateInfo == null ? "计费失败" : plateInfo.billMsg;
                        }
                        else
                        {
                            payMsg.PlateNumber = plateInfo.plateNumber;
                            // Only a positive amount is saved, with the current time as the
                            // payment time and the mapped payment label. A zero amount succeeds
                            // without a database write.
                            if (moneys > 0)
                            {
                                //保存数据库
                                ResultVO resultVO = ParkPlateDao.SavePrePayByPlate(plateInfo, "", moneys, payType, Form_Main.user.userName, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), paymentStr);
                                if (resultVO.Code != 1)
                                {
                                    return_msg = "数据库保存失败";
                                }
                                else
                                {
                                    return_msg = "成功";
                                }
                            }
                            else
                            {
                                return_msg = "成功";
                            }

                            //通知收费端
                            if (isLin)
                            {
                                if (isWhere < 0)
                                {
                                    // With no socket client connected, the release is not sent
                                    // anywhere, and the reply still reports the result of the
                                    // save.
                                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        //在Socket服务端标记对应的移动出场车辆允许通行
                                        isLin = true;
                                        AllMsg allMsg = new AllMsg();
                                        allMsg.Code = 1;
                                        allMsg.Message = "成功";
                                        allMsg.MsgType = 4;
                                        // The shortened plate fills both carNumber and userId, and
                                        // gateId is the parsed channel number as text.
                                        Dictionary < string, string > dic = new Dictionary<string, string>();
                                        dic.Add("carNumber", carNumber);
                                        dic.Add("userId", carNumber);
                                        dic.Add("gateId", parkChannel.ToString());
                                        dic.Add("type", "2");
                                        allMsg.Data = dic;

                                        SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                                    }
                                }
                                else
                                {
                                    //IO出场
                                    if (Form_Main.controlList[isWhere].cIOType == 2)
                                    {
                                        isLin = true;
                                        MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, carNumber, isWhere, 2);
                                    }
                                }
                            }
                            else
                            {
                                // Plated cars get a MsgType 3 payment message carrying return_msg.
                                // It always goes to local listeners, and goes to socket clients
                                // only on 成功.
                                payMsg.MsgType = 3;
                                payMsg.Code = 200;
                                payMsg.Message = return_msg;
                                MyDelegate.onPayMsg?.Invoke(payMsg);
                                //如果有客户端链接，推送数据
                                if ("成功".Equals(return_msg) && SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg allMsg = new AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 3;
                                    allMsg.Data = payMsg;
                                    SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception from the database, billing or notification is logged, and
                    // return_msg keeps its last value. An exception after a successful save
                    // therefore still answers 成功.
                    NetWorkLog.Save("支付结果处理异常：" + e.Message);
                }
            }

            rp.return_msg = return_msg;
            if ("成功".Equals(return_msg))
            {
                rp.return_code = "0";
            }
            else
            {
                rp.return_code = "1";
            }

            return rp;
        }

        /// <summary>
        /// 户外机出场开闸
        /// </summary>
        /// <param name="msg">请求参数</param>
        /// <returns>返回数据</returns>
        private static ResponseInfo inPark(string msg)
        {
            // Handles a gate-open request from an outdoor terminal for a no-plate car. car_number
            // is always shortened to the 临 form, which needs at least 15 characters. A shorter or
            // missing value throws here, and HandleRequest then answers with status 404.
            ResponseInfo rp = new ResponseInfo();
            rp.return_code = "1";
            rp.return_msg = "操作失败";
            string return_msg = "处理失败";
            JObject jsonBody = null;
            try
            {
                jsonBody = (JObject)JsonConvert.DeserializeObject(msg);
            }
            catch (Exception e)
            {
            }

            if (jsonBody == null)
            {
                return_msg = "json解析失败";
            }
            else
            {
                string carNumber = GetValue(jsonBody, "car_number");
                carNumber = "临" + carNumber.Substring(10, 5) + carNumber.Substring(carNumber.Length - 5, 5);
                string park_channel = GetValue(jsonBody, "park_channel");
                long parkChannel;
                long.TryParse(park_channel, out parkChannel);
                //0 代表normalControlInfos集合 -1代表Dictionary controlList集合-2代表Socket业务
                int isWhere = -1;
                // Uses the same lane search as payResult: first lane with this cNumber whose
                // cCameraState is not 3.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber==parkChannel)
                    {
                        if (Form_Main.controlList[i].cCameraState != 3)
                        {
                            isWhere = i; //找到所在通道，抬闸出场
                            break;
                        }
                    }
                }
                // For a local lane, when ground-loop listening is on and the lane is an entry
                // lane, DiGanFlag must be set or the gate stays shut with 无牌车未触发地感禁止通行. Exit
                // lanes, and setups with loop listening off, open directly.
                if (isWhere >= 0)
                {
                    bool isOk = true;
                    if (Park_common.config.ParkConfig.ParkCameraListeningDiGan == 1&&Form_Main.controlList[isWhere].cIOType==(int)Park_common.unit.EnumUtil.TPARK_IO.IO入)
                    {
                        if (!Form_Main.controlList[isWhere].DiGanFlag)
                        {
                            return_msg = "无牌车未触发地感禁止通行";
                            isOk = false;
                        }
                    }
                    if (isOk)
                    {
                        // onReceiveInOrOutPark receives the shortened plate as both arguments, the
                        // lane index and 1. If no handler is attached, nothing opens but 成功 is
                        // still returned.
                        MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, carNumber, isWhere, 1);
                        return_msg = "成功";
                    }
                    
                }
                else
                {
                    //在平台没有找到 查询数据库是否有此通道
                    int count = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + parkChannel);
                    if (count > 0)
                    {
                        //在Socket服务端标记对应的移动出场车辆允许通行
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allMsg = new AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 4;
                            Dictionary < string, string > dic = new Dictionary<string, string>();
                            dic.Add("carNumber", carNumber);
                            dic.Add("userId", carNumber);
                            dic.Add("gateId", parkChannel.ToString());
                            dic.Add("type", "1");
                            allMsg.Data = dic;

                            SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                        }

                        return_msg = "成功";
                    }
                    else
                    {
                        // An unknown channel, including 0 from an unparsable value, is reported
                        // back with its number.
                        return_msg = "此通道编号" + parkChannel + "未找到";
                    }
                }
            }

            rp.return_msg = return_msg;
            if ("成功".Equals(return_msg))
            {
                rp.return_code = "0";
            }
            else
            {
                rp.return_code = "1";
            }

            return rp;
        }

        /// <summary>
        /// 户外机进出场开闸
        /// </summary>
        /// <param name="msg">请求参数</param>
        /// <returns>返回数据</returns>
        private static ResponseInfo inPark2(string msg)
        {
            // Works like inPark, except that the request's type is parsed and passed on unchanged
            // to onReceiveInOrOutPark and to the socket message. An unparsable type becomes 0, and
            // the same 15-character minimum applies to car_number.
            ResponseInfo rp = new ResponseInfo();
            rp.return_code = "1";
            rp.return_msg = "操作失败";
            string return_msg = "处理失败";
            JObject jsonBody = null;
            try
            {
                jsonBody = (JObject)JsonConvert.DeserializeObject(msg);
            }
            catch (Exception e)
            {
            }

            if (jsonBody == null)
            {
                return_msg = "json解析失败";
            }
            else
            {
                string carNumber = GetValue(jsonBody, "car_number");
                carNumber = "临" + carNumber.Substring(10, 5) + carNumber.Substring(carNumber.Length - 5, 5);
                string park_channel = GetValue(jsonBody, "park_channel");
                long parkChannel;
                long.TryParse(park_channel, out parkChannel);
                string type = GetValue(jsonBody, "type");
                int t;
                int.TryParse(type, out t);
                //0 代表normalControlInfos集合 -1代表Dictionary controlList集合-2代表Socket业务
                int isWhere = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber==parkChannel)
                    {
                        if (Form_Main.controlList[i].cCameraState != 3)
                        {
                            isWhere = i; //找到所在通道，抬闸出场
                            break;
                        }
                    }
                }
                if (isWhere >= 0)
                {
                    bool isOk = true;
                    // Same ground-loop rule as inPark: only entry lanes with loop listening on
                    // require DiGanFlag.
                    if (Park_common.config.ParkConfig.ParkCameraListeningDiGan == 1&&Form_Main.controlList[isWhere].cIOType==(int)Park_common.unit.EnumUtil.TPARK_IO.IO入)
                    {
                        if (!Form_Main.controlList[isWhere].DiGanFlag)
                        {
                            return_msg = "无牌车未触发地感禁止通行";
                            isOk = false;
                        }
                    }
                    if (isOk)
                    {
                        MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, carNumber, isWhere, t);
                        return_msg = "成功";
                    }
                    
                }
                else
                {
                    //在平台没有找到 查询数据库是否有此通道
                    int count = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + parkChannel);
                    if (count > 0)
                    {
                        //在Socket服务端标记对应的移动出场车辆允许通行
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allMsg = new AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 4;
                            Dictionary < string, string > dic = new Dictionary<string, string>();
                            dic.Add("carNumber", carNumber);
                            dic.Add("userId", carNumber);
                            dic.Add("gateId", parkChannel.ToString());
                            // The socket message carries the caller's type instead of inPark's
                            // fixed "1".
                            dic.Add("type", t.ToString());
                            allMsg.Data = dic;

                            SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                        }

                        return_msg = "成功";
                    }
                    else
                    {
                        return_msg = "此通道编号" + parkChannel + "未找到";
                    }
                }
            }

            rp.return_msg = return_msg;
            if ("成功".Equals(return_msg))
            {
                rp.return_code = "0";
            }
            else
            {
                rp.return_code = "1";
            }

            return rp;
        }

        /// <summary>
        /// 停车费及优惠结果通知
        /// </summary>
        /// <param name="msg">请求参数</param>
        /// <returns>返回数据</returns>
        private static ResponseInfo payResult2(string msg)
        {
            // Handles a platform notice that is either a payment (mianfei 0) or a discount
            // (mianfei above 0). A negative mianfei matches neither branch, so the reply stays
            // 处理失败. Unlike payResult it opens no gate, and it uses the raw payment field as the
            // label.
            ResponseInfo rp = new ResponseInfo();
            rp.return_code = "1";
            rp.return_msg = "操作失败";
            string return_msg = "处理失败";
            JObject jsonBody = null;
            try
            {
                jsonBody = (JObject)JsonConvert.DeserializeObject(msg);
            }
            catch (Exception e)
            {
            }

            if (jsonBody == null)
            {
                return_msg = "json解析失败";
            }
            else
            {
                string carNumber = GetValue(jsonBody, "car_number");
                if (!string.IsNullOrEmpty(carNumber) && carNumber.Length > 20)
                {
                    carNumber = "临" + carNumber.Substring(10, 5) + carNumber.Substring(carNumber.Length - 5, 5);
                }

                string money = GetValue(jsonBody, "money");
                int temp;
                int.TryParse(money, out temp);
                // money is in cents, so "800" gives 8.00 yuan. An unparsable expr_time leaves
                // DateTime.MinValue.
                decimal moneys = Math.Round(temp * 0.01M, 2);
                string mianfei = GetValue(jsonBody, "mianfei");
                int mfei;
                int.TryParse(mianfei, out mfei);
                string expr_time = GetValue(jsonBody, "expr_time");
                DateTime expr_times;
                DateTime.TryParse(expr_time, out expr_times);
                string disc = GetValue(jsonBody, "disc");
                int discs;
                int.TryParse(disc, out discs);
                decimal discss = Math.Round(discs * 0.01M, 2);
                string payment = GetValue(jsonBody, "payment");
                if (mfei == 0)
                {
                    //非免费
                    int payType = (int)EnumUtil.TPARK_PrePayType.异地支付;
                    PayMsg payMsg = new PayMsg();
                    payMsg.PlateNumber = carNumber;
                    payMsg.Money = moneys;
                    payMsg.PrePayType = payType;
                    payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                    try
                    {
                        // The paid branch repeats payResult's in-park check, local recalculation
                        // and save-if-positive. It then sends a MsgType 3 payment message for
                        // every outcome that reached billing.
                        int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + carNumber.Replace("'", "''") + "'");
                        if (count <= 0)
                        {
                            return_msg = "场内找不到此车牌：" + carNumber;
                        }
                        else
                        {
                            //根据收费标准重新计算
                            Park_common.entity.control.ControlInfo queryControlInfo = new Park_common.entity.control.ControlInfo();
                            queryControlInfo.cIOType = 2;
                            Park_common.entity.chargeSys.PlateInfo queryInfo = new Park_common.entity.chargeSys.PlateInfo();
                            queryInfo.VNumber = carNumber;
                            queryInfo.PlateColor = "蓝色";
                            queryInfo.inWay = (int)EnumUtil.TPARK_InDevice.平台;
                            Park_common.entity.chargeSys.ParkPlateInfo plateInfo = ParkPlateDao.GetPlateInfo(queryControlInfo, queryInfo, "admin",true);
                            if (plateInfo == null || (!"计费成功".Equals(plateInfo.billMsg) && !"免费车辆".Equals(plateInfo.billMsg)))
                            {
                                return_msg = plateInfo == null ? "计费失败" : plateInfo.billMsg;
                            }
                            else
                            {
                                payMsg.PlateNumber = plateInfo.plateNumber;
                                if (moneys > 0)
                                {
                                    //保存数据库
                                    ResultVO resultVO = ParkPlateDao.SavePrePayByPlate(plateInfo, "", moneys, payType, Form_Main.user.userName, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), payment);
                                    if (resultVO.Code != 1)
                                    {
                                        return_msg = "数据库保存失败";
                                    }
                                    else
                                    {
                                        return_msg = "成功";
                                    }
                                }
                                else
                                {
                                    return_msg = "成功";
                                }

                                payMsg.MsgType = 3;
                                payMsg.Code = 200;
                                payMsg.Message = return_msg;
                                MyDelegate.onPayMsg?.Invoke(payMsg);
                                //如果有客户端链接，推送数据
                                if ("成功".Equals(return_msg) && SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg allMsg = new AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 3;
                                    allMsg.Data = payMsg;
                                    SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        NetWorkLog.Save("支付结果处理异常：" + e.Message);
                    }
                }
                else if (mfei > 0)
                {
                    //免费保存
                    int freetypeneed = 0;
                    int freetype = (int)EnumUtil.TPARK_FreeType.时长优惠;
                    FreeMsg payMsg = new FreeMsg();
                    payMsg.PlateNumber = carNumber;
                    // mianfei 1 is a time discount. Its value is the whole minutes from this
                    // plate's newest entry time to expr_time. Example: entry 08:00 and expr_time
                    // 10:30 give 150, and 150.9 minutes would be cut to 150. Any other positive
                    // mianfei records a reduction with value "0".
                    if (mfei == 1)
                    {
                        string dbInTime = DBHelper.ExecuteValue("select TOP 1 InParkTime from V_Park_InParkRecords where plateNumber='" + carNumber.Replace("'", "''") + "' ORDER BY InParkTime desc ");
                        DateTime dbInTimes;
                        DateTime.TryParse(dbInTime, out dbInTimes);
                        freetype = (int)EnumUtil.TPARK_FreeType.时长优惠;
                        payMsg.FreeType = freetype;
                        payMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), payMsg.FreeType);
                        payMsg.freeValue = ((int)(expr_times - dbInTimes).TotalMinutes).ToString();
                    }
                    else
                    {
                        freetype = (int)EnumUtil.TPARK_FreeType.减免;
                        payMsg.FreeType = freetype;
                        payMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), payMsg.FreeType);
                        payMsg.freeValue = "0";
                    }

                    // The discount branch does not run the in-park count and relies on
                    // GetPlateInfo's billMsg alone; freetypeneed is always 0 here.
                    try
                    {
                        //根据收费标准重新计算
                        Park_common.entity.control.ControlInfo queryControlInfo = new Park_common.entity.control.ControlInfo();
                        queryControlInfo.cIOType = 2;
                        Park_common.entity.chargeSys.PlateInfo queryInfo = new Park_common.entity.chargeSys.PlateInfo();
                        queryInfo.VNumber = carNumber;
                        queryInfo.PlateColor = "蓝色";
                        queryInfo.inWay = (int)EnumUtil.TPARK_InDevice.平台;
                        Park_common.entity.chargeSys.ParkPlateInfo plateInfo = ParkPlateDao.GetPlateInfo(queryControlInfo, queryInfo, "admin",true);
                        if (plateInfo == null || (!"计费成功".Equals(plateInfo.billMsg) && !"免费车辆".Equals(plateInfo.billMsg)))
                        {
                            return_msg = plateInfo == null ? "计费失败" : plateInfo.billMsg;
                        }
                        else
                        {
                            // SaveFreeByPlate receives the computed free value, the platform
                            // payment text and the labels 平台优惠 and 平台. payMsg carries return_msg
                            // to onReceiveDiscountTicket, and the MsgType 2 socket push is sent
                            // whenever clients are connected.
                            ResultVO resultVO = ParkPlateDao.SaveFreeByPlate(plateInfo, "", payMsg.freeValue, "", payment, freetypeneed, freetype, "平台优惠", "平台");
                            if (resultVO.Code != 1)
                            {
                                return_msg = "保存失败";
                            }
                            else
                            {
                                return_msg = "成功";
                            }

                            payMsg.MsgType = 2;
                            payMsg.Code = 200;
                            payMsg.Message = return_msg;
                            MyDelegate.onReceiveDiscountTicket?.Invoke(payMsg);
                            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                            {
                                AllMsg allMsg = new AllMsg();
                                allMsg.Code = 1;
                                allMsg.Message = "成功";
                                allMsg.MsgType = 2;
                                allMsg.Data = payMsg;
                                SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(allMsg));
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        NetWorkLog.Save("优惠处理异常：" + e.Message);
                    }
                }
            }

            rp.return_msg = return_msg;
            if ("成功".Equals(return_msg))
            {
                rp.return_code = "0";
            }
            else
            {
                rp.return_code = "1";
            }

            return rp;
        }

        /// <summary>
        /// 查询费用接口（通道编号）
        /// </summary>
        /// <param name="msg">请求参数</param>
        /// <returns>返回数据</returns>
        private static ResponseInfo queryPriceBychannel(string msg)
        {
            // Returns the current fee for the car waiting at an exit channel, and the channel must
            // parse to a number above 0. A local lane (same cNumber, cCameraState not 3) takes the
            // car from Form_Main.InOutPlateList by lane index. Otherwise the car is looked up in
            // myServer.ReceiveClientAllMsg.CLientPlateList by channel number.
            ResponseInfo rp = new ResponseInfo();
            rp.return_code = "1";
            rp.return_msg = "操作失败";
            string return_msg = "";
            JObject jsonBody = null;
            try
            {
                jsonBody = (JObject)JsonConvert.DeserializeObject(msg);
            }
            catch (Exception e)
            {
            }

            if (jsonBody == null)
            {
                return_msg = "json解析失败";
            }
            else
            {
                string park_channel = GetValue(jsonBody, "park_channel");
                Park_common.entity.control.ControlInfo queryControlInfo = new Park_common.entity.control.ControlInfo();
                queryControlInfo.cIOType = 2;
                Park_common.entity.chargeSys.PlateInfo queryInfo = new Park_common.entity.chargeSys.PlateInfo();
                queryInfo.VNumber = "";
                queryInfo.PlateColor = "蓝色";
                queryInfo.inWay = (int)EnumUtil.TPARK_InDevice.平台;
                Park_common.entity.chargeSys.ParkPlateInfo plateInfo = null;
                long parkChannel;
                long.TryParse(park_channel, out parkChannel);
                if (parkChannel <= 0)
                {
                    return_msg = "通道编号必须大于0";
                }
                else
                {
                    //先看是否云端对接摄像机
                    int controlIndex = -1;
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        if (Form_Main.controlList[i].cNumber==parkChannel)
                        {
                            if (Form_Main.controlList[i].cCameraState != 3)
                            {
                                controlIndex = i;
                                break;
                            }
                        }
                    }

                    if (controlIndex < 0)
                    {
                        //未本地对接，查询接口是否对接云端摄像机
                        if (!myServer.ReceiveClientAllMsg.CLientPlateList.ContainsKey(parkChannel))
                        {
                            return_msg = "此通道现在没有车辆出场";
                        }
                        else
                        {
                            plateInfo = myServer.ReceiveClientAllMsg.CLientPlateList[parkChannel];
                            //根据收费标准重新计算
                            queryInfo.VNumber = plateInfo.plateNumber;
                            // A car from CLientPlateList is first recomputed by plate number as an
                            // exit from the platform entry way. Its result then goes through the
                            // same second calculation as local cars.
                            plateInfo = ParkPlateDao.GetPlateInfo(queryControlInfo, queryInfo, "admin",true,false);
                        }
                    }
                    else
                    {
                        if (!Form_Main.InOutPlateList.ContainsKey(controlIndex))
                        {
                            return_msg = "此通道现在没有车辆出场";
                        }
                        else
                        {
                            plateInfo = Form_Main.InOutPlateList[controlIndex];
                        }
                    }

                    if (plateInfo == null)
                    {
                        return_msg = "此通道现在没有车辆出场";
                    }
                    else
                    {
                        //再次计算保证车辆金额最新
                        plateInfo = ParkPlateDao.GetPlateInfo(plateInfo.controlInfo, plateInfo.info, Form_Main.user.userName, true, false);
                        if (plateInfo == null || !("计费成功".Equals(plateInfo.billMsg) || "免费车辆".Equals(plateInfo.billMsg)))
                        {
                            return_msg = plateInfo == null ? "计费失败请检查收费标准" : plateInfo.billMsg;
                        }
                        else
                        {
                            // data holds car_number, in_time as yyyy-MM-dd HH:mm:ss text, money in
                            // cents and the colour code. Example: 6.5 yuan gives money 650.
                            Dictionary<string, object> dic = new Dictionary<string, object>();
                            dic.Add("car_number", plateInfo.plateNumber);
                            dic.Add("in_time", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            dic.Add("money", (int)(Math.Round(plateInfo.nowPayMoney, 2) * 100));
                            switch (plateInfo.plateColor)
                            {
                                case "蓝色":
                                    dic.Add("color", "0");
                                    break;
                                case "绿色":
                                    dic.Add("color", "1");
                                    break;
                                case "黑色":
                                    dic.Add("color", "2");
                                    break;
                                case "黄色":
                                    dic.Add("color", "3");
                                    break;
                                default:
                                    dic.Add("color", "4");
                                    break;
                            }

                            rp.data = dic;
                            return_msg = "成功";
                        }
                    }
                }
            }

            rp.return_msg = return_msg;
            if ("成功".Equals(return_msg))
            {
                rp.return_code = "0";
            }
            else
            {
                rp.return_code = "1";
            }

            return rp;
        }

        /// <summary>
        /// 查询费用接口（车牌号）
        /// </summary>
        /// <param name="msg">请求参数</param>
        /// <returns>返回数据</returns>
        private static ResponseInfo queryPriceByplate(string msg)
        {
            ResponseInfo rp = new ResponseInfo();
            rp.return_code = "1";
            rp.return_msg = "操作失败";
            string return_msg = "";
            JObject jsonBody = null;
            try
            {
                jsonBody = (JObject)JsonConvert.DeserializeObject(msg);
            }
            catch (Exception e)
            {
            }

            if (jsonBody == null)
            {
                return_msg = "json解析失败";
            }
            else
            {
                // car_number is read without GetValue's fallback, so a body without it throws and
                // HandleRequest answers with status 404. Values longer than 20 characters get the
                // same 临 shortening as payResult.
                string carNumber = jsonBody.GetValue("car_number").ToString();
                if (!string.IsNullOrEmpty(carNumber) && carNumber.Length > 20)
                {
                    carNumber = "临" + carNumber.Substring(10, 5) + carNumber.Substring(carNumber.Length - 5, 5);
                }

                Park_common.entity.control.ControlInfo queryControlInfo = new Park_common.entity.control.ControlInfo();
                queryControlInfo.cIOType = 2;
                Park_common.entity.chargeSys.PlateInfo queryInfo = new Park_common.entity.chargeSys.PlateInfo();
                queryInfo.VNumber = carNumber;
                queryInfo.PlateColor = "蓝色";
                queryInfo.inWay = (int)EnumUtil.TPARK_InDevice.平台;
                Park_common.entity.chargeSys.ParkPlateInfo plateInfo = null;
                // Calculates as an exit from the platform entry way, with colour forced to 蓝色.
                // Only 计费成功 or 免费车辆 return data; otherwise the message is billMsg, or a
                // charging-standard hint when no result comes back.
                plateInfo = ParkPlateDao.GetPlateInfo(queryControlInfo, queryInfo, "admin",true);
                if (plateInfo != null && ("计费成功".Equals(plateInfo.billMsg) || "免费车辆".Equals(plateInfo.billMsg)))
                {
                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    dic.Add("car_number", plateInfo.plateNumber);
                    dic.Add("in_time", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    dic.Add("money", (int)(Math.Round(plateInfo.nowPayMoney, 2) * 100));
                    switch (plateInfo.plateColor)
                    {
                        case "蓝色":
                            dic.Add("color", "0");
                            break;
                        case "绿色":
                            dic.Add("color", "1");
                            break;
                        case "黑色":
                            dic.Add("color", "2");
                            break;
                        case "黄色":
                            dic.Add("color", "3");
                            break;
                        default:
                            dic.Add("color", "4");
                            break;
                    }

                    rp.data = dic;
                    return_msg = "成功";
                }
                else
                {
                    return_msg = plateInfo == null ? "计费失败请检查收费标准" : plateInfo.billMsg;
                }
            }

            rp.return_msg = return_msg;
            if ("成功".Equals(return_msg))
            {
                rp.return_code = "0";
            }
            else
            {
                rp.return_code = "1";
            }

            return rp;
        }

        /// <summary>
        /// 查询空闲车位接口
        /// </summary>
        /// <param name="msg">请求参数</param>
        /// <returns>返回数据</returns>
        private static ResponseInfo querySpace(string msg)
        {
            ResponseInfo rp = new ResponseInfo();
            rp.return_code = "1";
            rp.return_msg = "操作失败";
            string return_msg = "处理失败";
            JObject jsonBody = null;
            try
            {
                jsonBody = (JObject)JsonConvert.DeserializeObject(msg);
            }
            catch (Exception e)
            {
            }

            // The body must be a JSON object, but none of its fields are read.
            if (jsonBody == null)
            {
                return_msg = "json解析失败";
            }
            else
            {
                return_msg = "成功";
                // Counts cover park area 1 only: total spaces, fixed spaces, and every row in the
                // in-park view. Free spaces = total − fixed − in park, floored at 0. Example: 500
                // − 100 − 350 gives 50, while 500 − 100 − 450 gives −50 and is reported as 0.
                int PARK_AllTotalCount = DBHelper.ExecuteScalar("select top 1 allTotalCount from Sys_Park_Area where parkNumber=1");
                int PARK_AllFixCount = DBHelper.ExecuteScalar("select top 1 allFixCount from Sys_Park_Area where parkNumber=1");
                int inCount = DBHelper.ExecuteScalar("select count(1) from V_Park_InParkRecords ");
                rp.total = PARK_AllTotalCount.ToString();
                int inR = PARK_AllTotalCount - PARK_AllFixCount - inCount;
                if (inR < 0)
                {
                    inR = 0;
                }

                rp.total_remain = inR.ToString();
                
            }

            rp.return_msg = return_msg;
            if ("成功".Equals(return_msg))
            {
                rp.return_code = "0";
            }
            else
            {
                rp.return_code = "1";
            }

            return rp;
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="ar"></param>
        private static void Result(IAsyncResult ar)
        {
            try
            {
                // Posts the next BeginGetContext before ending the current one, so a new request
                // can be accepted while this one is handled. The inner try keeps a failure to post
                // the next accept from dropping the current request.
                if (httpServer.IsListening)
                {
                    //确保并行执行，继续监听
                    try
                    {
                        httpServer.BeginGetContext(Result, httpServer);
                    }
                    catch (Exception e)
                    {
                    }

                    string guid = System.Guid.NewGuid().ToString();
                    Console.ForegroundColor = ConsoleColor.White;
                    // EndGetContext completes the accept that triggered this callback. The UTF-8
                    // JSON headers are set before any body is written.
                    var context = httpServer.EndGetContext(ar);
                    var request = context.Request;
                    var response = context.Response;
                    context.Response.ContentType = "application/json;charset=UTF-8";
                    context.Response.AddHeader("Content-type", "application/json"); //添加响应头信息
                    context.Response.ContentEncoding = Encoding.UTF8;
                    string content = null;
                    // Only POST requests reach HandleRequest. Anything else gets a plain text body
                    // with the default status 200.
                    if (request.HttpMethod == "POST" && request.InputStream != null)
                    {
                        content = HandleRequest(request, response); //执行HandleRequest方法对请求进行处理
                    }
                    else
                    {
                        content = "不是post请求或者传过来的数据为空";
                    }

                    try
                    {
                        // The body is written and the response closed inside one try. If the write
                        // fails, for example because the client has gone, Abort drops the
                        // connection instead.
                        using (var writer = new System.IO.StreamWriter(response.OutputStream, Encoding.UTF8))
                        {
                            //返回数据
                            writer.Write(content);
                            writer.Close();
                            response.Close();
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("网络蹦了：" + e.ToString());
                        response.Abort();
                    }
                }
            }
            catch (Exception e)
            {
                // Any other failure in the callback is only logged; the next accept was already
                // posted above.
                Log.Error("http请求处理异常:\r\n" + e.Message);
            }
        }

        /// <summary>
        /// 请求处理
        /// 处理从外界接收到的数据，根据数据类型的不同执行相应的操作
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        private static string HandleRequest(System.Net.HttpListenerRequest request, System.Net.HttpListenerResponse response)
        {
            // All handling, including the handlers' database work, runs under SequenceLock, so one
            // slow request delays every request queued behind it.
            lock (SequenceLock)
            {
                string content = null;
                try
                {
                    //读入请求数据
                    List<byte> bytes = new List<byte>();
                    byte[] buffer = new byte[2048];
                    int count = 0;
                    int total = 0;
                    do
                    {
                        // Reads until Read returns 0, collecting each chunk, then decodes the
                        // bytes as UTF-8 and trims them. Example: a 5000-byte body may arrive as
                        // 2048 + 2048 + 904 bytes followed by a final 0.
                        count = request.InputStream.Read(buffer, 0, buffer.Length);
                        total += count;
                        bytes.AddRange(buffer.Take(count));
                    } while (count != 0);
                    content = Encoding.UTF8.GetString(bytes.ToArray(), 0, total).Trim();
                    string ip = request.RemoteEndPoint.Address.ToString(); //获取请求者的IP
                    string port = request.RemoteEndPoint.Port.ToString();
                    //根据访问路径获取方法名，http://127.0.0.1:80/payResult/
                    string url = request.Url.ToString();
                    // The handler name is the text after the last '/'. A path ending in /payResult
                    // gives payResult, but /payResult/ gives an empty name, and a query string
                    // stays attached to the name; both of these fall to the default case.
                    string method = url.Substring(url.LastIndexOf('/') + 1);
                    NetWorkLog.Save("HTTP服务收到数据：" + content + "|url:" + url);
                    ResponseInfo rp = new ResponseInfo();
                    rp.return_code = "1";
                    rp.return_msg = "操作失败";
                    switch (method)
                    {
                        //接收模拟支付客户端消息-停车费及优惠结果通知 接口
                        case "payResult":
                            rp = payResult(content);
                            break;
                        //户外机出场开闸 接口
                        case "inPark":
                            rp = inPark(content);
                            break;
                        //户外机进出场开闸 接口
                        case "inPark2":
                            rp = inPark2(content);
                            break;
                        //支付平台消息通知接口 此处处理平台返回处理意向缴费结果
                        case "payResult2":
                            rp = payResult2(content);
                            break;
                        //查询费用接口（通道编号）
                        case "queryPriceBychannel":
                            rp = queryPriceBychannel(content);
                            break;
                        //查询费用接口（车牌号）
                        case "queryPriceByplate":
                            rp = queryPriceByplate(content);
                            break;
                        //查询空闲车位接口
                        case "querySpace":
                            rp = querySpace(content);
                            break;
                        default:
                            rp.return_msg = "此接口不存在：" + method;
                            break;
                    }

                    // Serialization writes every ResponseInfo field, so fields a handler did not
                    // set appear as null.
                    string r = Newtonsoft.Json.JsonConvert.SerializeObject(rp);
                    NetWorkLog.Save("HTTP服务返回数据：" + r + "|url:" + url);
                    return r;
                }
                catch (Exception e)
                {
                    // Any exception in reading or handling, including one thrown by a handler,
                    // becomes status 404 with the exception text as the body, which is not JSON.
                    response.StatusDescription = "404"; //设置返回给客服端http状态代码
                    response.StatusCode = 404;
                    Console.WriteLine("在接收数据时发生错误:" + e.ToString());
                    return "在接收数据时发生错误:" + e.ToString();
                }
            }
        }

        /// <summary>
        /// 从json中取值
        /// </summary>
        /// <param name="json"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string GetValue(JObject json, string key)
        {
            // Returns "" for a missing key instead of null, so callers can TryParse or compare the
            // result directly. A present value is returned through ToString, so a JSON number 1250
            // becomes "1250".
            string tmp = "";
            if (json.ContainsKey(key))
            {
                tmp = json.GetValue(key).ToString();
            }

            return tmp;
        }

        /// <summary>
        /// 补传入场数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="type"></param>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // Only type 1 (entries) is handled; any other type returns without work. Each row
            // becomes a ParkPlateInfo and is sent through UploadCarIn one at a time, with a 200 ms
            // pause between rows. Values that fail to parse become 0 or DateTime.MinValue, and the
            // loop carries on.
            if (type == 1)
            {
                //车辆入场
                if (dataTable == null)
                {
                    return;
                }

                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Park_common.entity.chargeSys.ParkPlateInfo plate = new Park_common.entity.chargeSys.ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString(); //车牌号
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString(); //出入场特征
                    long id;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    plate.inParkId = id; //入场记录id
                    int inWay;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                    plate.inWay = inWay; //入场方式
                    DateTime inTime;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out inTime);
                    plate.InParkTime = inTime; //入场时间
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString(); //匹配匿名车场车辆要开门的人
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString(); //入场通道名
                    long inParkControlNumber;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out inParkControlNumber);
                    plate.InParkControlNumber = inParkControlNumber; //入场通道区域号
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString(); //入场操作人
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString(); //入场车牌摄像机抓拍 图片名称
                    // The copy image name is made by replacing Plate with PlateCopy in the stored
                    // image name.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int ChargeStandardId;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId; //入场区域计费标准
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString(); //入场车辆颜色

                    int authType;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType; //入场认证类型
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString(); //入场认证类型
                    int plateType;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType; //入场车辆属性 27
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString(); //入场车辆属性--中文  28
                    int authTypeCode;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out authTypeCode);
                    plate.authTypeCode = authTypeCode; //入场识别码优惠种类 29
                    // cParkType is fixed to the entry value because every row here is an entry
                    // record.
                    plate.cParkType = (int)EnumUtil.TPARK_IO.IO入;
                    UploadCarIn(plate);
                    DateUtil.Delay(200);
                }
            }
        }
    }
}
