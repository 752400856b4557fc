/*
 * Runs the park side of an MQTT link with a remote payment platform. It connects with the
 * JaldeViaInfo credentials, subscribes to "thirdpark/server_send/{parkID}" and publishes replies
 * to "thirdpark/client_send/{parkID}". Incoming JSON is routed by cmd_type either to a fee query
 * or to a payment-success notice. The fee query bills the plate in real time and returns amounts
 * in fen. The payment notice records the prepayment and informs local socket clients. Start and
 * Stop share the static client, and the Disconnected handler reconnects through OtherConnectMqtt1
 * unless IsStop is set.
 */
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Diagnostics;
using MQTTnet.Protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.Quartz;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

// MQTT协议  客户端库 MQTTnet
namespace Park_charge.otherPay.定制项目._2022.接口11_zalrevel
{
    class DingZhi_JieKou11_Down
    {
        /// <summary>
        /// Reconnect hook, raised by MqttClient_Disconnected. Start removes and then re-adds
        /// ConnectMqttServerAsync, so repeated starts leave exactly one handler attached.
        /// </summary>
        private static event ConnectMqttServerAsyncEventHandler OtherConnectMqtt1;

        private delegate Task ConnectMqttServerAsyncEventHandler();

        /// <summary>
        /// 是否主动停止服务
        /// </summary>
        static bool IsStop = false;
        /// <summary>
        /// Records a Stop call even while a connect is still in progress. ConnectMqttServerAsync
        /// copies it into IsStop after ConnectAsync returns and, if it is set, disconnects at once.
        /// </summary>
        static bool IsStopRequested = false;

        /// <summary>
        /// MQTT实例
        /// </summary>
        public static IMqttClient mqttClient = null;

        /// <summary>
        /// 接收服务端 数据
        /// </summary>
        /// <param name="data"></param>
        static void ReceiveJson(string data, string topic)
        {
            // The raw payload is logged before parsing, so malformed messages still leave a trace.
            NetWorkLog.Save("收到好地方服务端数据：" + data + "| 主题：" + topic);
            JObject cJsonObj = null;
            try
            {
                // A payload that is valid JSON but not an object fails this cast. The outer catch
                // then logs it and no reply is sent.
                cJsonObj = (JObject)JsonConvert.DeserializeObject(data);

                JArray data_items = null;
                try
                {
                    // If data_items is absent, GetValue yields null and the cast passes it
                    // through. If it has a non-array type, the cast throws and is swallowed, so
                    // data_items stays null and the message is ignored by the check below.
                    data_items = (JArray)cJsonObj.GetValue("data_items");
                }
                catch (Exception ex) { }

                // Only messages with a cmd_type and at least one data item are handled. Only the
                // first item is ever used.
                if (cJsonObj != null && cJsonObj.ContainsKey("cmd_type") && data_items != null && data_items.Count > 0)
                {
                    string cmd_type = cJsonObj.GetValue("cmd_type").ToString();
                    // A missing seq_id makes GetValue return null, and the ToString call then
                    // throws into the outer catch. seq_id is echoed back so the server can match
                    // the reply to its request.
                    string seq_id = cJsonObj.GetValue("seq_id").ToString();
                    // Unknown cmd_type values fall through without any reply being published.
                    switch (cmd_type)
                    {
                        case "md.jspay.order": queryOrder((JObject)data_items[0], seq_id); break;
                        case "md.jspay.notify.pay.success": successOrder((JObject)data_items[0], seq_id); break;
                    }
                }
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析好地方服务数据异常：" + ex.Message + "|数据：" + data + "| 主题：" + topic);
                return;
            }

        }

        /// <summary>
        /// 获取订单
        /// </summary>
        /// <param name="json"></param>
        /// <param name="seq_id"></param>
        static void queryOrder(JObject json, string seq_id)
        {
            // GetValue returns "" when car_no is absent, so the billing lookup then runs with an
            // empty plate.
            string plateNumber_at_hand = GetValue(json, "car_no");
            string msg = "";
            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("result_code", 0);//返回编码 0 成功，1 失败
            body.Add("message", "");//失败原因
            body.Add("seq_id", seq_id);
            body.Add("cmd_type", "md.park.getOrder");

            Dictionary<string, object> mapJson = new Dictionary<string, object>();

            // The lookup is posed as an output-direction query through the center way, with a blue
            // plate colour assumed.
            ControlInfo cinfo = new ControlInfo();
            cinfo.cIOType = (int)Park_common.unit.EnumUtil.TPARK_ControlIO.IO_OUTPUT;
            PlateInfo pi = new PlateInfo();
            pi.VNumber = "";
            pi.PlateColor = "蓝色";
            pi.inWay = (int)Park_common.unit.EnumUtil.TPARK_WAY.WAY_Center;
            // 查询出场信息  实时查询，需要获取优惠卷
            ParkPlateInfo parkInfo = null;
            pi.VNumber = plateNumber_at_hand;

            //获取场内记录
            parkInfo = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(cinfo,
                pi, "admin", true);
            // Only the two billMsg values "计费成功" and "免费车辆" count as billable. Any other billMsg
            // is returned to the server as the failure message.
            if (parkInfo != null && ("计费成功".Equals(parkInfo.billMsg) || "免费车辆".Equals(parkInfo.billMsg)))
            {
                mapJson.Add("error_code", 0);//采用优惠券标识，0没有优惠券活动，1有优惠券活动但司机没有上传优惠券，2有优惠券活动且司机传了优惠券
                mapJson.Add("partner", "");//合作方ID
                mapJson.Add("car_location", "");//车架号(用MD5加密后的车架号后五位，大写)
                mapJson.Add("invoice_receiving_place", "");//收费员
                mapJson.Add("overtime_charge_flag", 0);//总收费金额中是否已经包含超时费，如果收费标准没有包含超时费则设置为1（目前没有超时费，都设置1）
                mapJson.Add("charge_standard_desc", "");//收费标准描述
                mapJson.Add("mer_gid", parkInfo.plateNumber);//车牌号
                mapJson.Add("car_no", parkInfo.plateNumber);//车牌号
                mapJson.Add("park_code", "");//停车场数字编码
                mapJson.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou11_parkID);//停车场自编码
                mapJson.Add("out_trade_no", parkInfo.parkInOutOrder);//订单号
                mapJson.Add("service_stime", parkInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//停车服务开始时间 格式：yyyy-MM-dd HH:mm:ss
                mapJson.Add("service_etime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//停车服务结束时间 格式：yyyy-MM-dd HH:mm:ss
                mapJson.Add("service_fee_time", parkInfo.parkHourMinutes);//总停车时长(单位：分)
                mapJson.Add("goods_title", "停车费");// 停车费描述
                // Yuan are rounded to two decimals and then scaled to fen. For example,
                // receiveMoney 12.5 gives 1250, and the int cast drops any remaining fraction.
                mapJson.Add("service_fee", (int)(Math.Round(parkInfo.receiveMoney, 2) * 100)); // 停车费（单位：分）
                mapJson.Add("discount_fee", (int)(Math.Round(parkInfo.freeMoney, 2) * 100)); // 车辆优惠金额（单位：分）
                mapJson.Add("total_fee", (int)(Math.Round(parkInfo.nowPayMoney, 2) * 100));   // 总金额（单位：分）
                // Both the free and remaining free minutes come from the same prepayFreeTime
                // setting, so they are always equal here.
                mapJson.Add("free_minute", ParkConfig.prepayFreeTime);//免费时长（单位：分）
                mapJson.Add("surplus_minute", ParkConfig.prepayFreeTime);//剩余免费时长（单位：分）
                mapJson.Add("serial_no", parkInfo.parkInOutOrder);//进场记录唯一标识

                msg = "成功";

            }
            else
            {
                // A null result means billing produced nothing at all, so a fixed hint about the
                // charge standard is returned instead.
                msg = parkInfo == null ? "计费失败请检查收费标准" : parkInfo.billMsg;
            }

            // data_items always holds one entry. On failure that entry is the empty mapJson.
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            list.Add(mapJson);
            body.Add("data_items", list);
            // The outcome is written under "msg"; the "message" key added earlier stays "".
            body["msg"] = msg;
            // result_code is derived from msg alone: 0 only when msg is "成功", and 1 otherwise.
            if ("成功".Equals(msg)) body["result_code"] = 0;
            else body["result_code"] = 1;

            string title = " [获取支付金额] ";
            string jsonStr = JsonConvert.SerializeObject(body);

            NetWorkLog.Save("发送好地方服务端数据：" + title + jsonStr);
            // The reply goes out on the client_send topic for this park's configured ID.
            PublishAsync(jsonStr, "thirdpark/client_send/" + ParkConfig.ParkServer_DingZhi_JieKou11_parkID);
        }

        /// <summary>
        /// 推送支付成功订单信息
        /// </summary>
        /// <param name="json"></param>
        /// <param name="seq_id"></param>
        static void successOrder(JObject json, string seq_id)
        {
            string trad_state = GetValue(json, "trad_state");//交易状态
            string pay_from = GetValue(json, "pay_from");//支付渠道
            string total_feeStr = GetValue(json, "total_fee");//支付金额
            int total_fee = 0;
            // A missing or non-numeric total_fee leaves total_fee at 0. now_fee is then 0, which
            // skips saving below but is still reported as success.
            int.TryParse(total_feeStr, out total_fee);
            // Converts fen back to yuan. For example, 1250 becomes 12.50.
            decimal now_fee = Math.Round((total_fee * 0.01m), 2);
            string out_trade_no = GetValue(json, "out_trade_no");//订单号
            string time_end = GetValue(json, "time_end");//支付时间

            string msg = "";
            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("resultCode", 0);//返回编码 0 成功，1 失败
            body.Add("message", "");//失败原因
            body.Add("seq_id", seq_id);
            body.Add("cmd_type", "md.jspay.notify.pay.success");


            // Only trad_state "0" is processed; every other value is answered with a failure and
            // nothing is saved.
            if (!"0".Equals(trad_state))
            {
                msg = "支付状态非成功";
            }
            else
            {
                int prepayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.PrepayType_ALLPay;
                PayMsg myMessMsgVo = new PayMsg();
                myMessMsgVo.PlateNumber = "";
                myMessMsgVo.Money = now_fee;
                myMessMsgVo.PrePayType = prepayType;
                myMessMsgVo.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), myMessMsgVo.PrePayType);
                // The plate is resolved from the order number in the in-park records. Single
                // quotes are doubled before the number is spliced into the SQL text.
                string pN = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where parkInOutOrder='" + out_trade_no.Replace("'", "''") + "'");
                if (string.IsNullOrEmpty(pN))
                {
                    msg = "场内找不到此车牌：" + pN;
                }
                else
                {
                    myMessMsgVo.PlateNumber = pN;
                    ControlInfo cinfo = new ControlInfo();
                    cinfo.cIOType = (int)EnumUtil.TPARK_ControlIO.IO_OUTPUT;

                    PlateInfo pi = new PlateInfo();
                    pi.VNumber = pN;
                    pi.PlateColor = "蓝色";
                    pi.inWay = (int)Park_common.unit.EnumUtil.TPARK_WAY.WAY_Center;

                    // 查询出场信息  实时查询，需要获取优惠卷
                    ParkPlateInfo newj = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(
                        cinfo, pi, "admin", true);
                    // The plate is re-billed live with the same rules as queryOrder, so the order
                    // must still be billable when the payment arrives.
                    if (newj == null || (!"计费成功".Equals(newj.billMsg) && !"免费车辆".Equals(newj.billMsg)))
                    {
                        msg = newj == null ? "计费失败" : newj.billMsg;
                    }
                    else
                    {
                        myMessMsgVo.PlateNumber = newj.plateNumber;
                        // The in/out order number from the fresh billing is echoed in the reply
                        // alongside seq_id.
                        body.Add("parkInOutOrder", newj.parkInOutOrder);

                        if (now_fee > 0)
                        {
                            // The paid amount is saved against the freshly billed record. It is
                            // attributed to the logged-in user and carries the platform's payment
                            // time and channel. A Code other than 1 counts as a save failure.
                            ResultVO rItem = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(newj, "", now_fee, prepayType, Form_Main.user.userName, "", time_end, pay_from);
                            if (rItem.Code != 1)
                            {
                                msg = "数据库保存失败";
                            }
                            else
                            {
                                msg = "成功";
                            }
                        }
                        else
                        {
                            msg = "成功";
                        }

                        myMessMsgVo.MsgType = Park_common.unit.EnumUtil.TPARK_PushMsgType.NOTIFY_payOrder;
                        myMessMsgVo.Code = 200;
                        myMessMsgVo.Message = msg;

                        // The pay message is raised whenever billing succeeded, even if saving
                        // failed. Its Message then carries the failure text.
                        MyDelegate.onPayMsg?.Invoke(myMessMsgVo);//会出语音提醒

                        //通知客户端
                        if ("成功".Equals(msg) && Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                        {
                            AllMsg sendMsg = new AllMsg();
                            sendMsg.Code = 1;
                            sendMsg.Message = "成功";
                            sendMsg.MsgType = Park_common.unit.EnumUtil.TPARK_PushMsgType.NOTIFY_payOrder;
                            sendMsg.Data = myMessMsgVo;

                            Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(sendMsg));
                        }
                    }
                }
            }

            // The reply already carries resultCode from the initial body. result_code is added
            // here from msg, using the same 0/1 rule as queryOrder.
            body["msg"] = msg;
            if ("成功".Equals(msg)) body["result_code"] = 0;
            else body["result_code"] = 1;

            string title = " [线上支付成功] ";
            string jsonStr = JsonConvert.SerializeObject(body);

            NetWorkLog.Save("发送好地方服务端数据：" + title + jsonStr);
            PublishAsync(jsonStr, "thirdpark/client_send/" + ParkConfig.ParkServer_DingZhi_JieKou11_parkID);
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="json"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        static string GetValue(JObject json, string key)
        {
            string val = "";
            // Missing keys yield "" rather than null. Present values, including JSON null, are
            // stringified.
            if (json.ContainsKey(key))
            {
                val = json.GetValue(key).ToString();
            }
            return val;
        }

        #region 推数据

        /// <summary>
        /// 推数据
        /// </summary>
        /// <param name="result">数据</param>
        /// <param name="topic">主题</param>
        public static void PublishAsync(string result, string topic)
        {
            // Empty payloads are dropped without logging.
            if (string.IsNullOrEmpty(result))
            {
                return;
            }
            // Messages are silently dropped unless the client exists, the Connected handler has
            // set IsLogin, and the link is still up.
            if (mqttClient != null && JaldeViaInfo.IsLogin)
            {
                if (mqttClient.IsConnected)
                {
                    NetWorkLog.Save("发送好地方服务端数据  " + result + "| 主题：" + topic);
                    var byteArray = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(result);
                    var message = new MqttApplicationMessageBuilder().WithTopic(topic)
                        .WithPayload(byteArray).WithAtLeastOnceQoS().WithRetainFlag(false).Build();
                    // The publish is started but not awaited, so this method returns before the
                    // send completes.
                    mqttClient.PublishAsync(message);
                }
            }
        }

        #endregion

        /// <summary>  
        /// 启动线上支付服务  
        /// </summary> 
        public static void Start()
        {
            // 设置主动开启标识
            JaldeViaInfo.IsLogin = false;
            // Clearing both stop flags lets the Disconnected handler reconnect again after a
            // previous Stop.
            IsStop = false;
            IsStopRequested = false;
            // Removing before adding keeps a single handler on the event, however many times Start
            // is called.
            OtherConnectMqtt1 -= ConnectMqttServerAsync;
            OtherConnectMqtt1 += ConnectMqttServerAsync;
            // Every state update in this class passes 9 alongside the state.
            Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Starting, 9);
            // Connecting runs on the thread pool, so Start returns before the connection is made.
            Task.Run(async () =>
            {
                await ConnectMqttServerAsync();
            });
        }

        /// <summary> 
        /// 停止线上支付 
        /// </summary> 
        public static void Stop()
        {
            try
            {
                // Both flags are set before disconnecting, so the Disconnected handler sees IsStop
                // and does not reconnect. IsStopRequested also covers a connect that is still in
                // flight.
                IsStop = true;
                IsStopRequested = true;
                Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Stoping, 9);

                if (mqttClient.IsConnected)
                {
                    try
                    {
                        // The disconnect is fire-and-forget. Its errors are logged inside
                        // DisConnectMqttServerAsync rather than reaching this catch.
                        Task.Run(async () =>
                        {
                            await DisConnectMqttServerAsync();
                        });
                    }
                    catch (Exception e)
                    {
                        Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Error, 9);
                    }

                }
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("好地方服务端停止异常：" + ex.Message);
                Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Error, 9);
            }


        }

        /// <summary>
        /// 连接服务端
        /// </summary>
        /// <returns></returns>
        private static async Task ConnectMqttServerAsync()
        {
            // The first call builds the client and wires its handlers. Later calls, such as
            // reconnects, tear the old client down and build a fresh one.
            if (mqttClient == null)
            {
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;//输出客户端输出的信息
            }
            else
            {
                // The old client is disconnected before its handlers are detached. IsStop is
                // checked in the Disconnected handler, which still runs during this step.
                await DisConnectMqttServerAsync();
                mqttClient.ApplicationMessageReceived -= MqttClient_ApplicationMessageReceived;
                mqttClient.Connected -= MqttClient_ConnectedAsync;
                mqttClient.Disconnected -= MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished -= MqttNetTrace_TraceMessagePublished;
                mqttClient.Dispose();
                DateUtil.Delay(1000);
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;//输出客户端输出的信息
            }
            // A freshly created client is never connected, so this always proceeds to connect.
            if (!mqttClient.IsConnected)
            {
                try
                {
                    // A clean session means subscriptions are not kept by the broker, so the
                    // Connected handler must subscribe again on every connection. The keep-alive
                    // period and send interval are both 30 seconds.
                    IMqttClientOptions options = new MqttClientOptionsBuilder()
                                   .WithTcpServer(JaldeViaInfo.IPAddress, JaldeViaInfo.Port)//ip 地址，端口号
                                   .WithCredentials(JaldeViaInfo.userName, JaldeViaInfo.password)//服务端账号密码
                                   .WithCleanSession(true)//清空会话（如果设置为false，那么session在客户端断开后，这个session会一直被保持着。而客户端重连之后，也会使用这个session去throw away那个还在队列中的消息）
                                   .WithClientId(JaldeViaInfo.parkId)//客户端id   它用来表示客户端。
                                   .WithKeepAlivePeriod(TimeSpan.FromMilliseconds(30000))//心跳间隔时间 单位毫秒
                                   .WithKeepAliveSendInterval(TimeSpan.FromMilliseconds(30000))
                                    .Build();
                    await mqttClient.ConnectAsync(options);
                    // Applies a Stop that arrived during ConnectAsync. Because IsStop is set
                    // before disconnecting, the Disconnected handler will not trigger another
                    // reconnect.
                    IsStop = IsStopRequested;
                    if (IsStopRequested)
                    {
                        await DisConnectMqttServerAsync();
                    }
                }
                catch (Exception ex)
                {
                    // A failed connect is only logged and shown as stopped. No retry is scheduled
                    // from here.
                    Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Stoped, 9);
                    NetWorkLog.Save("好地方服务端连接异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 断开服务端
        /// </summary>
        /// <returns></returns>
        private static async Task DisConnectMqttServerAsync()
        {
            try
            {
                // Failures are logged and swallowed, so callers continue with teardown or
                // reconnect regardless.
                await mqttClient.DisconnectAsync();
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("好地方服务端停止异常：" + ex.Message);
            }
        }


        private static void MqttNetTrace_TraceMessagePublished(object sender, MqttNetLogMessagePublishedEventArgs e)
        {
        }

        /// <summary>
        /// 服务端已连接事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void MqttClient_ConnectedAsync(object sender, EventArgs e)
        {
            // Runs on each successful connection, including reconnects.
            NetWorkLog.Save("好地方服务启动已连接");
            //设置连接成功标识
            JaldeViaInfo.IsLogin = true;
            // IsLogin is set first so that PublishAsync can send. Started is then shown, even
            // though the subscription below has not yet completed.
            Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Started, 9);
            // 打开服务端接收推送主题
            mqttClient.SubscribeAsync(new List<TopicFilter>
            {
               new TopicFilter("thirdpark/server_send/" + ParkConfig.ParkServer_DingZhi_JieKou11_parkID, MqttQualityOfServiceLevel.AtLeastOnce)
            }).ContinueWith(t =>
            {
                // The continuation runs only if the subscribe fails. It logs the first inner
                // exception and marks the app state as Error.
                NetWorkLog.Save("好地方服务端订阅异常：" + t.Exception.InnerException.Message);
                Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Error, 9);
            }, TaskContinuationOptions.OnlyOnFaulted);

            //开始定时心跳
            
            Pas_HeartBeat.Start();
        }

        /// <summary>
        /// 服务端关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void MqttClient_Disconnected(object sender, EventArgs e)
        {
            // Without an active Stop, the reconnect event is raised. Its task is not awaited, and
            // the stopped state is still shown right after.
            if (!IsStop)
            {
                // 如果是主动关闭  请不要断开后自动连接

                OtherConnectMqtt1.Invoke();
            }
            NetWorkLog.Save("好地方服务启动已关闭");
            Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Stoped, 9);
        }

        /// <summary>
        /// 客户端接受ApplicationMessageReceived信息事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            // The payload is decoded as UTF-8, matching the encoding used by PublishAsync, and
            // then passed on with its topic for routing.
            string message = System.Text.Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            ReceiveJson(message, e.ApplicationMessage.Topic);
        }
    }
}
