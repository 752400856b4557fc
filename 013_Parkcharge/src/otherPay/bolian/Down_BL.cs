/*
 * Receives JSON notices from the parking cloud platform, routes each by service_name to a handler,
 * and for many services uploads a reply that is logged, encrypted with BoLianYunInfo.public_key
 * through Sign_BL and sent by UploadUtilNet. Price, payment and discount handlers first price the
 * car as leaving through ParkPlateDao.GetPlateInfo; payment and discount handlers then save and
 * announce results through MyDelegate events and SocketService clients. Channel handlers use a
 * usable control in Form_Main.controlList, else fall back to the V_Park_Control view and socket
 * clients. Sync acknowledgements only flag rows upload_yun=1 or remove soft-deleted ones. A
 * reply's state is 1 only when its text equals "成功".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Park_charge.otherPay.bolian
{
    /// <summary>
    /// Holds no state of its own. Every member except the empty constructor is static, and
    /// everything it reads or changes lives in other classes' static fields (Form_Main,
    /// SocketService, ReceiveClientAllMsg, ParkConfig, BoLianYunInfo) or in the database.
    /// </summary>
    class Down_BL
    {
        public Down_BL() { }
        /// <summary>
        /// Entry point for one raw platform message. Parsing, the stop switch and dispatch share
        /// one try block. Malformed JSON, a payload that is not an object (the JObject cast
        /// throws), a missing service_name (GetValue returns null and ToString throws) or any
        /// exception a handler lets escape therefore ends as one log line holding the raw message,
        /// and no reply is uploaded. An unknown service_name matches no case and is dropped without
        /// a log line or a reply.
        /// </summary>
        public static void ReceiveAll(string message)
        {
            JObject json = null;
            try
            {
                // For the literal text null, DeserializeObject returns null, so the check below
                // skips all work without logging anything. A JSON array parses but fails the cast
                // to JObject and lands in the catch.
                json = (JObject)JsonConvert.DeserializeObject(message);
                if (json != null)
                {
                    // With the configured stop flag at 1, every message is logged as a failure and
                    // dropped before service_name is even read. No handler runs and the platform
                    // gets no reply, so nothing local changes while the flag is set.
                    if (Park_common.config.ParkConfig.ParkYunPayType_Stop == 1)
                    {
                        NetWorkLog.Save("收到服务端数据处理失败：系统故障联系管理员");
                        return;
                    }
                    //  兼容接收
                    string service_name = json.GetValue("service_name").ToString();
                    // The case labels are compared ordinally and case-sensitively against the
                    // platform's service_name, so a value differing only in case reaches no
                    // handler.
                    switch (service_name)
                    {
                        case "query_price":
                            //  查询价格
                            GetPayFee(json);
                            break;
                        case "prepay_order":
                            //  场内直接预支付
                            PaymentResult(json);
                            break;
                        case "outpark":
                            // 无牌车/租客车 出口支付/预支付通知
                            PaymentResult2(json);
                            break;
                        case "nolicence_in_park":
                            // 无牌车/租客车入场通知
                            NoLicenceCarIn(json);
                            break;
                        case "deliver_ticket":
                            // 下发优惠劵
                            DiscountTicket(json);
                            break;
                        case "pay_notice":
                            // 扫码支付/积分抵扣通知
                            pay_notice(json);
                            break;
                        case "upload_gate":
                            // 同步平台通道
                            ReceiveGate(json);
                            break;
                        case "operate_liftrod":
                            // 下发远程操作
                            RemoteOpen(json);
                            break;
                        case "notice_capture":
                            // 机抓拍通知
                            notice_capture(json);
                            break;
                        case "code_url":
                            // 机动态二维码上传通知
                            code_url(json);
                            break;
                        case "upload_car_type":
                            // 车辆类型同步结果通知
                            upload_car_type(json);
                            break;
                        case "upload_month_card":
                            // 月卡规则上传
                            upload_month_card(json);
                            break;
                        case "upload_month_member":
                            // 包月用户数据上传
                            upload_month_member(json);
                            break;
                        case "query_prodprice":
                            // 查询包月产品价格
                            MonthCar_BL.query_prodprice(json);
                            break;
                        case "query_newprodprice":
                            // 查询包期规则（包保修）
                            MonthCar_BL.query_newprodprice(json);
                            break;
                        case "month_pay_sync":
                            // 包月支付结果下发
                            MonthCar_BL.month_pay_sync(json);
                            break;
                        case "month_member_sync":
                            // 包月用户身份下发
                            MonthCar_BL.month_member_sync(json);
                            break;
                        case "month_pay_record":
                            // 包月续费上传
                            month_pay_record(json);
                            break;
                        case "upload_order":
                            // 推送订单上传
                            upload_order(json);
                            break;
                        case "visitor_sync":
                            // 访客管理下发
                            visitor_sync(json);
                            break;
                        case "pass_through":
                            // 云平台透传接口
                            pass_through(json);
                            break;
                        case "etc_pay":
                            // ETC支付
                            etc_pay(json);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析服务端数据异常：" + e.Message + "|json=" + message);
            }
        }

        /// <summary>
        /// Answers a price query for a car. The reply dictionary is filled with zero defaults
        /// first. pay_scene then picks how the car is found: scene 1 by exit channel number, scenes
        /// 0 and 2 by car_number. GetPlateInfo prices the car as leaving now. On success, the
        /// amounts, durations and the composed order id replace the defaults. The reply is always
        /// uploaded, whatever the outcome, unless an exception escapes to ReceiveAll.
        /// </summary>
        private static void GetPayFee(JObject json)
        {
            //  查询价格
            string parkId = json.GetValue("park_id").ToString();
            // A missing pay_scene makes GetValue return null, so ToString throws and ReceiveAll's
            // catch drops the message without a reply. Text that is not an integer leaves payScene
            // at 0, which the switch below handles like scene 2, a lookup by car_number.
            int payScene = 0; int.TryParse(json.GetValue("pay_scene").ToString(), out payScene);
            string carNumber = "";
            if (json.ContainsKey("car_number"))
            {
                carNumber = json.GetValue("car_number").ToString();
            }
            string outOrder = "";
            if (json.ContainsKey("order_id"))
            {
                outOrder = json.GetValue("order_id").ToString();
            }
            // Defaults to "0" when absent, so a scene 1 query without out_channel_id is refused by
            // the channel-number check below rather than failing to parse.
            string out_channel_id = "0";
            if (json.ContainsKey("out_channel_id"))
            {
                out_channel_id = json.GetValue("out_channel_id").ToString();
            }
            string query_order_no = "";
            if (json.ContainsKey("query_order_no"))
            {
                query_order_no = json.GetValue("query_order_no").ToString();
            }
            string licence = "";
            if (json.ContainsKey("licence"))
            {
                licence = json.GetValue("licence").ToString();
            }

            // Every field the reply may carry is added here with a neutral value: state 0, zero
            // durations, empty amounts. Failure paths can then upload a well-formed reply by
            // setting only errmsg and state. park_id always echoes the local ParkID, not the id
            // the request carried.
            Dictionary<string, Object> queryPrice = new Dictionary<string, Object>();
            queryPrice.Add("service_name", "query_price");
            queryPrice.Add("data_target", "bolink");
            queryPrice.Add("state", 0);
            queryPrice.Add("free_out_time", 0);
            queryPrice.Add("query_time", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now));
            queryPrice.Add("duration", 0);
            queryPrice.Add("derate_money", "");
            queryPrice.Add("derate_duration", 0);
            queryPrice.Add("park_id", Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID);
            queryPrice.Add("order_id", "");
            queryPrice.Add("query_order_no", query_order_no);
            queryPrice.Add("errmsg", "");
            queryPrice.Add("price", "");
            queryPrice.Add("total", "");
            queryPrice.Add("position", "");
            queryPrice.Add("in_time", "");
            queryPrice.Add("car_number", carNumber);
            queryPrice.Add("hide_inpark_info", 1);
            //多次预缴模式(先预缴几分钟, 然后再预缴剩余几分钟, 不能超过允许预缴的时长)
            queryPrice.Add("multiple_prepay", 1);
            string dataMsg = "";

            // The request is priced only if its park_id equals the local ParkID exactly. Otherwise
            // the reply carries state 0 and an errmsg naming the local id, and no lookup or
            // pricing happens.
            if (!Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID.Equals(parkId))
            {
                dataMsg = "停车场编号不匹配,本地停车场编号：" + Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID;
            }
            else
            {
                Park_common.entity.control.ControlInfo cInfo = new Park_common.entity.control.ControlInfo();
                // A fresh ControlInfo with cIOType 2 makes GetPlateInfo price the car as if it
                // were leaving now. plateVo.VNumber starts empty and is filled per scene below.
                cInfo.cIOType = 2;//出口
                Park_common.entity.chargeSys.PlateInfo plateVo = new Park_common.entity.chargeSys.PlateInfo();
                plateVo.VNumber = "";
                plateVo.PlateColor = "蓝色";
                plateVo.inWay = 1;
                Park_common.entity.chargeSys.ParkPlateInfo result = null;
                // Only scenes 0, 1 and 2 have cases. Any other pay_scene number leaves result null
                // and dataMsg empty, so the reply goes out with state 0 and an empty errmsg.
                switch (payScene)
                {
                    case 1:
                        //  此通道如果有车，则接收，如果没有车则取当前车牌计算
                        long cNumber = 0L; long.TryParse(out_channel_id, out cNumber);
                        // A channel number of 0 (the default above), a negative one or text that
                        // is not a number is refused before any lookup.
                        if (cNumber <= 0)
                        {
                            dataMsg = "通道编号必须大于0";
                        }
                        else
                        {
                            int controlIndex = -1;
                            // Takes the first control whose cNumber matches and whose cCameraState
                            // is not 3. A matching control with state 3 is passed over, so the
                            // search goes on and may end at -1, which sends the lookup to the
                            // socket-client branch.
                            for (int i = 0; i < Form_Main.controlList.Count; i++)
                            {
                                if (Form_Main.controlList[i].cNumber == cNumber)
                                {
                                    if (Form_Main.controlList[i].cCameraState != 3)
                                    {
                                        controlIndex = i;
                                        break;
                                    }
                                }
                            }
                            // With no usable local control, the channel is looked up in
                            // ReceiveClientAllMsg.CLientPlateList, which is keyed by channel
                            // number rather than control index. The entry stored there for that
                            // channel supplies the plate, which is then priced afresh.
                            if (controlIndex < 0)
                            {
                                if (!Park_charge.otherPay.myServer.ReceiveClientAllMsg.CLientPlateList.ContainsKey(cNumber))
                                {
                                    dataMsg = "此通道现在没有车辆出场";
                                }
                                else
                                {
                                    result = Park_charge.otherPay.myServer.ReceiveClientAllMsg.CLientPlateList[cNumber];
                                    //这里把车牌号还原了
                                    plateVo.VNumber = result.plateNumber;

                                    // Prices the client-reported plate with the exit-side
                                    // ControlInfo built above, "admin" as operator and the two
                                    // extra flags true and false. The cached entry is replaced by
                                    // this fresh result.
                                    result = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(cInfo, plateVo, "admin", true, false);
                                }
                            }
                            else
                            {
                                // Form_Main.InOutPlateList is keyed by the index into controlList
                                // found above, not by channel number. The cached entry is used as
                                // is at this point and is re-priced further down.
                                if (!Form_Main.InOutPlateList.ContainsKey(controlIndex))
                                {
                                    dataMsg = "此通道现在没有车辆出场";
                                }
                                else
                                {
                                    result = Form_Main.InOutPlateList[controlIndex];
                                }
                            }
                            // The cached plate info counts only if its inParkId still has a row in
                            // Sys_Park_InParkRecords. A car whose in-park row is gone gets the
                            // same "no car leaving" answer as an empty channel. A null result
                            // short-circuits before the query runs.
                            if (result == null || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + result.inParkId) <= 0)
                            {
                                dataMsg = "此通道现在没有车辆出场";
                            }
                            else
                            {
                                // When the record id is positive, the plate number is reloaded
                                // from the in-park row. The price below is then computed for the
                                // plate stored at entry, not for the plate text that was cached
                                // for the channel.
                                if (result.inParkId > 0)
                                {
                                    // 场内直接预支付时：查询id后再计费（实时查2次计费规则） 多次预缴时：页面查询过id后直接传id计费（实际1次计费规则，aid不会重复变化）
                                    result.info.VNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where  id=" + result.inParkId);
                                }
                                // A second pricing pass uses the cached entry's own ControlInfo
                                // and the logged-in user's name. Its result replaces result, so
                                // every reply field below comes from this fresh calculation rather
                                // than from the cached one.
                                result = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(result.controlInfo, result.info, Form_Main.user.userName, true, false);
                                // Only the billMsg texts "计费成功" and "免费车辆" count as success. Any
                                // other billMsg is sent back unchanged as errmsg. A null result
                                // gets a fixed text telling staff to check the charge standard.
                                if (result == null || (!"计费成功".Equals(result.billMsg) && !"免费车辆".Equals(result.billMsg)))
                                {
                                    dataMsg = (result == null) ? "计费失败请检查收费标准" : result.billMsg;
                                }
                                else
                                {
                                    queryPrice["car_number"] = result.plateNumber;
                                    queryPrice["free_out_time"] = Park_common.config.ParkConfig.prepayFreeTime;
                                    queryPrice["duration"] = result.parkHourMinutes;
                                    //  平台优惠金额
                                    queryPrice["derate_money"] = result.freeMoney > new decimal(0) ? Math.Round(result.freeMoney, 2).ToString() : "0";
                                    //  平台优惠时长，如果分钟，单位计算小时
                                    int free_min = 0;
                                    // Adds up freeTime only over entries whose freeType is 1. For
                                    // example, entries of 30 and 60 with freeType 1 plus one of
                                    // another type give derate_duration 90. A null or empty list
                                    // leaves 0.
                                    if (result.freeInfoList != null && result.freeInfoList.Count > 0)
                                    {
                                        for (int i = 0; i < result.freeInfoList.Count; i++)
                                        {
                                            if (result.freeInfoList[i].freeType == 1)
                                            {
                                                free_min = free_min + result.freeInfoList[i].freeTime;
                                            }
                                        }
                                    }
                                    queryPrice["derate_duration"] = free_min;
                                    // Order ids are the entry time in yyyyMMddHHmmss form, an
                                    // underscore, then the in-park record id, for example a
                                    // 14-digit timestamp followed by "_57". PaymentResult and
                                    // PaymentResult2 build the same form, so the platform sees one
                                    // id per stay.
                                    queryPrice["order_id"] = result.InParkTime.ToString("yyyyMMddHHmmss") + "_" + result.inParkId;
                                    // price comes from nowPayMoney and total from receiveMoney;
                                    // both use the same rounding and the same non-positive-to-"0"
                                    // rule as derate_money.
                                    queryPrice["price"] = result.nowPayMoney > new decimal(0) ? Math.Round(result.nowPayMoney, 2).ToString() : "0";
                                    queryPrice["total"] = result.receiveMoney > new decimal(0) ? Math.Round(result.receiveMoney, 2).ToString() : "0";
                                    // in_time uses the same DateUtil.GetTimeSpan conversion as
                                    // query_time, so both times reach the platform in one format.
                                    queryPrice["in_time"] = Park_common.unit.DateUtil.GetTimeSpan(result.InParkTime);
                                    dataMsg = "成功";
                                }
                            }
                        }
                        break;
                    case 0:
                    case 2:
                        // Scenes 0 and 2 price the car purely by the car_number from the request,
                        // with no channel involved. This GetPlateInfo call passes only four
                        // arguments, unlike the scene 1 calls.
                        plateVo.VNumber = carNumber;
                        result = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(cInfo, plateVo, "admin", true);
                        if (result != null && ("计费成功".Equals(result.billMsg) || "免费车辆".Equals(result.billMsg)))
                        {
                            queryPrice["car_number"] = result.plateNumber;
                            queryPrice["free_out_time"] = Park_common.config.ParkConfig.prepayFreeTime;
                            queryPrice["duration"] = result.parkHourMinutes;
                            //  平台优惠金额
                            queryPrice["derate_money"] = result.freeMoney > new decimal(0) ? Math.Round(result.freeMoney, 2).ToString() : "0";
                            //  平台优惠时长，如果分钟，单位计算小时
                            int free_min = 0;
                            if (result.freeInfoList != null && result.freeInfoList.Count > 0)
                            {
                                for (int i = 0; i < result.freeInfoList.Count; i++)
                                {
                                    if (result.freeInfoList[i].freeType == 1)
                                    {
                                        free_min = free_min + result.freeInfoList[i].freeTime;
                                    }
                                }
                            }

                            queryPrice["derate_duration"] = free_min;
                            queryPrice["order_id"] = result.InParkTime.ToString("yyyyMMddHHmmss") + "_" + result.inParkId;
                            queryPrice["price"] = result.nowPayMoney > new decimal(0) ? Math.Round(result.nowPayMoney, 2).ToString() : "0";
                            queryPrice["total"] = result.receiveMoney > new decimal(0) ? Math.Round(result.receiveMoney, 2).ToString() : "0";
                            queryPrice["in_time"] = Park_common.unit.DateUtil.GetTimeSpan(result.InParkTime);
                            dataMsg = "成功";
                        }
                        else
                        {
                            dataMsg = (result == null) ? "计费失败请检查收费标准" : result.billMsg;
                        }
                        break;
                }
            }
            // errmsg always carries the final text, success included. state becomes 1 only for the
            // exact success text, so any other value, including the empty text from an unknown
            // scene, reports failure.
            queryPrice["errmsg"] = dataMsg;
            if ("成功".Equals(dataMsg))
            {
                queryPrice["state"] = 1;
            }

            else
            {
                queryPrice["state"] = 0;
            }
            string LogStr = " [获取支付金额] ";
            NetWorkLog.Save("发送泊链服务端数据：" + LogStr + JsonConvert.SerializeObject(queryPrice));
            // The JSON is serialized twice: once in plain form for the log line above, and once
            // for encryption with the platform public key before UploadData sends it.
            sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(queryPrice), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
        }

        /// <summary>
        /// Handles the platform's answer to a channel upload and sends no reply. Only state "1"
        /// changes anything. A channel row not marked deleted is flagged upload_yun=1; a row
        /// already marked deleted is removed for good. Any other state leaves the row untouched.
        /// </summary>
        private static void ReceiveGate(JObject json)
        {
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string gateId = "";
            if (json.ContainsKey("channel_id"))
            {
                gateId = json.GetValue("channel_id").ToString();
            }
            if ("1".Equals(state))
            {
                // Reads isDel from the first matching row. Any value other than "1", including
                // whatever comes back when no row has this cNumber, takes the update branch, which
                // then touches no row.
                string isDel = DBHelper.ExecuteValue("select Top 1 isDel from Sys_Park_Control where cNumber='" + SqlEscape(gateId) + "'");
                if (!"1".Equals(isDel))
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_Control set upload_yun=1 where cNumber='" + SqlEscape(gateId) + "'");
                }
                else
                {
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_Control where cNumber='" + SqlEscape(gateId) + "'");
                }
            }
        }

        /// <summary>
        /// Records an in-park prepayment the platform reports as paid. The flow checks the park id,
        /// skips trade numbers already stored, prices the car as leaving, and saves the prepay
        /// amount against that stay. The result is then pushed to the local page and to socket
        /// clients. The reply echoes prepay and carries the composed order id once pricing
        /// succeeds.
        /// </summary>
        private static void PaymentResult(JObject json)
        {
            //  场内直接预支付支付成功之后
            string parkId = json.GetValue("park_id").ToString();
            string order_id = "";
            if (json.ContainsKey("order_id"))
            {
                order_id = json.GetValue("order_id").ToString();
            }
           
            string trade_no = "";
            if (json.ContainsKey("trade_no"))
            {
                trade_no = json.GetValue("trade_no").ToString();
            }
            string carNumber = "";
            if (json.ContainsKey("car_number"))
            {
                carNumber = json.GetValue("car_number").ToString();
            }
            string attach = "";
            if (json.ContainsKey("attach"))
            {
                attach = json.GetValue("attach").ToString();
            }
            string account_type = "";
            if (json.ContainsKey("account_type"))
            {
                account_type = json.GetValue("account_type").ToString();
            }
            string pay_channel = "";
            if (json.ContainsKey("pay_channel"))
            {
                pay_channel = json.GetValue("pay_channel").ToString();
            }
            int pay_channel2 = 0; int.TryParse(pay_channel, out pay_channel2);
            string prepay_type = "";
            if (json.ContainsKey("prepay_type"))
            {
                prepay_type = json.GetValue("prepay_type").ToString();
            }
            int prepay_type2 = 0; int.TryParse(prepay_type, out prepay_type2);
            // prepay is read without a ContainsKey check. A missing key throws and ReceiveAll
            // drops the message without a reply, while unparseable text leaves prepay at 0, which
            // counts as success with nothing saved.
            decimal prepay = 0; decimal.TryParse(json.GetValue("prepay").ToString(), out prepay);
            string pay_time = "";
            if (json.ContainsKey("pay_time"))
            {
                pay_time = json.GetValue("pay_time").ToString();
            }
            long pay_time2 = 0; long.TryParse(pay_time, out pay_time2);
            // A missing or non-numeric pay_time becomes 0 before DateUtil.GetDateTime converts it.
            // The result is formatted as yyyy-MM-dd HH:mm:ss for the saved payment row.
            string out_trade_time = Park_common.unit.DateUtil.GetDateTime(pay_time2).ToString("yyyy-MM-dd HH:mm:ss");
            // pay_company falls back to the text "99" when the key is absent; non-numeric text
            // leaves 0.
            int pay_company = 0; int.TryParse(json.ContainsKey("pay_company") ? json.GetValue("pay_company").ToString() : "99", out pay_company);

            // Starts as the failure text. If anything inside the try below throws before a new
            // text is set, the catch only logs it, and the reply still goes out with state 0 and
            // this text.
            string dataMsg = "操作失败";
            Dictionary<string, Object> payment = new Dictionary<string, Object>();
            payment.Add("service_name", "prepay_order");
            payment.Add("data_target", "bolink");
            payment.Add("state", 0);
            payment.Add("errmsg", dataMsg);
            payment.Add("park_id", Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID);
            // Stays 0 until pricing succeeds, so a failed reply carries a numeric order_id while a
            // successful one carries the composed text id.
            payment.Add("order_id", 0);
            payment.Add("prepay", prepay);
            // Every payment handled here is stored as the in-park prepay kind. PrePayTypeStr is
            // the enum member's name, used as the readable label in the PayMsg.
            int prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.场内预支付;
            Park_common.entity.otherPay.PayMsg PayMsgObj = new Park_common.entity.otherPay.PayMsg();
            PayMsgObj.PlateNumber = carNumber;
            PayMsgObj.Money = prepay;
            PayMsgObj.PrePayType = prePayType;
            PayMsgObj.PrePayTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_PrePayType), PayMsgObj.PrePayType);
            if (!Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID.Equals(parkId))
            {
                dataMsg = "停车场编号不匹配,本地停车场编号：" + Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID;
            }
            else
            {
                // Makes repeated notices idempotent. If trade_no already appears as yunOrderNumber
                // in the payment details, the reply reports success without pricing, saving or
                // notifying again. A second delivery of the same payment therefore still gets
                // state 1.
                int orderCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlEscape(trade_no) + "'");
                if (orderCount > 0)
                {
                    NetWorkLog.Save("订单号已存在：" + trade_no);
                    dataMsg = "成功";
                }
                else
                {
                    try
                    {
                        Park_common.entity.control.ControlInfo cInfo = new Park_common.entity.control.ControlInfo();
                        cInfo.cIOType = 2;//出口
                        Park_common.entity.chargeSys.PlateInfo plateVo = new Park_common.entity.chargeSys.PlateInfo();
                        plateVo.VNumber = carNumber;
                        plateVo.PlateColor = "蓝色";
                        plateVo.inWay = 1;
                        Park_common.entity.chargeSys.ParkPlateInfo result = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(cInfo, plateVo, "admin", true);
                        if (result == null || (!"计费成功".Equals(result.billMsg) && !"免费车辆".Equals(result.billMsg)))
                        {
                            dataMsg = (result == null) ? "计费失败" : result.billMsg;
                        }
                        else
                        {
                            PayMsgObj.PlateNumber = result.plateNumber;
                            payment["order_id"] = result.InParkTime.ToString("yyyyMMddHHmmss") + "_" + result.inParkId;
                            string payType = "未知";
                            // Maps the platform's pay_channel code to a Chinese label that is
                            // stored with the payment. Only codes 0 to 5, 10 and 17 have labels;
                            // anything else, including a missing value, becomes "未知".
                            switch (pay_channel)
                            {
                                case "0":
                                    payType = "微信";
                                    break;
                                case "1":
                                    payType = "支付宝";
                                    break;
                                case "2":
                                    payType = "余额";
                                    break;
                                case "3":
                                    payType = "银联";
                                    break;
                                case "4":
                                    payType = "建行";
                                    break;
                                case "5":
                                    payType = "银盛";
                                    break;
                                case "10":
                                    payType = "工行";
                                    break;
                                case "17":
                                    payType = "农业银行";
                                    break;
                                default:
                                    payType = "未知";
                                    break;
                            }
                            // A prepay of zero or less is acknowledged as success without writing
                            // a payment row. The PayMsg below is still pushed to the page with
                            // that zero amount.
                            if (prepay <= decimal.Zero)
                            {
                                dataMsg = "成功";
                            }
                            else
                            {
                                // Saves the prepay against the priced stay with an empty order
                                // number, the logged-in user, the platform trade number, the
                                // converted pay time and the channel label. A result Code of 1
                                // means the row was stored; any other code reports a database
                                // failure.
                                ResultVO vo = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(result, "", prepay, prePayType, Form_Main.user.userName, trade_no, out_trade_time, payType);
                                if (vo.Code != 1)
                                {
                                    dataMsg = "数据库保存失败";
                                }
                                else
                                {
                                    dataMsg = "成功";
                                }
                            }
                            // The PayMsg goes to the local page through onPayMsg whatever dataMsg
                            // says. Socket clients receive it as an AllMsg of MsgType 3 only on
                            // success and only when at least one client is connected.
                            PayMsgObj.MsgType = 3;
                            PayMsgObj.Code = 200;
                            PayMsgObj.Message = dataMsg;
                            //  直接推送到页面
                            Park_charge.otherPay.common.MyDelegate.onPayMsg?.Invoke(PayMsgObj);
                            // 同步到客户端
                            if ("成功".Equals(dataMsg) && Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                            {
                                Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                                allMsg.Code = 1;
                                allMsg.Message = "成功";
                                allMsg.MsgType = 3;
                                allMsg.Data = PayMsgObj;
                                Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("支付结果处理异常：" + ex.Message);
                    }
                }

            }
            // Same state rule as the other replies: 1 only for the exact success text.
            payment["errmsg"] = dataMsg;
            if ("成功".Equals(dataMsg))
            {
                payment["state"] = 1;
            }

            else
            {
                payment["state"] = 0;
            }
            string LogStr = " [场内预支付结果通知] ";
            NetWorkLog.Save("发送泊链服务端数据：" + LogStr + JsonConvert.SerializeObject(payment));
            sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(payment), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
        }

        /// <summary>
        /// Handles an ETC payment notice and uploads no reply; the outcome only reaches the local
        /// page, socket clients or a gate. Notices whose state is not "1" are dropped at once. A
        /// paid car is priced as leaving and the total is saved as an ETC prepay. If out_channel_id
        /// names an exit channel here, or an unknown channel while socket clients are connected,
        /// the car is then passed through that gate.
        /// </summary>
        private static void etc_pay(JObject json)
        {
            string order_id = "";
            if (json.ContainsKey("order_id"))
            {
                order_id = json.GetValue("order_id").ToString();
            }
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            if (!"1".Equals(state))
            {
                return;
            }
            string trade_no = "";
            if (json.ContainsKey("trade_no"))
            {
                trade_no = json.GetValue("trade_no").ToString();
            }
            string carNumber = "";
            if (json.ContainsKey("car_number"))
            {
                carNumber = json.GetValue("car_number").ToString();
            }
            string account_type = "";
            if (json.ContainsKey("account_type"))
            {
                account_type = json.GetValue("account_type").ToString();
            }
            string remark = "";
            if (json.ContainsKey("pay_type"))
            {
                remark = json.GetValue("pay_type").ToString();
            }
            string gatetId = "";
            if (json.ContainsKey("out_channel_id"))
            {
                gatetId = json.GetValue("out_channel_id").ToString();
            }

            // total is read without a ContainsKey check, so a missing key throws and ReceiveAll
            // logs it. Unparseable text leaves 0, which skips saving below.
            decimal totalMoney = 0; decimal.TryParse(json.GetValue("total").ToString(), out totalMoney);
            string pay_time = "";
            if (json.ContainsKey("pay_time"))
            {
                pay_time = json.GetValue("pay_time").ToString();
            }
            long pay_time2 = 0; long.TryParse(pay_time, out pay_time2);
            string out_trade_time = Park_common.unit.DateUtil.GetDateTime(pay_time2).ToString("yyyy-MM-dd HH:mm:ss");

            string dataMsg = "操作失败";
            // A trade number already stored in the payment details only sets the success text and
            // writes a log line. Nothing is saved or pushed, and with no reply here, a repeat
            // leaves only the log entry.
            int orderCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlEscape(trade_no) + "'");
            if (orderCount > 0)
            {
                NetWorkLog.Save("订单号已存在：" + trade_no);
                dataMsg = "成功";
            }
            else if ("1".Equals(state) && !string.IsNullOrEmpty(trade_no))
            {
                int prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.ETC;
                Park_common.entity.otherPay.PayMsg PayMsgObj = new Park_common.entity.otherPay.PayMsg();
                PayMsgObj.PlateNumber = carNumber;
                PayMsgObj.Money = totalMoney;
                PayMsgObj.PrePayType = prePayType;
                PayMsgObj.PrePayTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_PrePayType), PayMsgObj.PrePayType);
                // Gate release is decided before pricing. It is allowed when the matching usable
                // local control is an exit (cIOType 2), or when no usable local control matches
                // but socket clients are connected. An empty out_channel_id or a local entry
                // channel leaves it false.
                bool isTongGuo = false;
                int controlIndex = -1;
                if (!string.IsNullOrEmpty(gatetId))
                {
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        if (Form_Main.controlList[i].cNumber.ToString().Equals(gatetId))
                        {
                            if (Form_Main.controlList[i].cCameraState != 3)
                            {
                                controlIndex = i;
                                break;
                            }
                        }
                    }
                    if (controlIndex >= 0)
                    {
                        if (Form_Main.controlList[controlIndex].cIOType == 2)
                        {
                            isTongGuo = true;
                        }
                    }
                    else
                    {
                        if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                        {
                            isTongGuo = true;
                        }
                    }
                }

                try
                {
                    Park_common.entity.control.ControlInfo cInfo = new Park_common.entity.control.ControlInfo();
                    cInfo.cIOType = 2;//出口
                    Park_common.entity.chargeSys.PlateInfo plateVo = new Park_common.entity.chargeSys.PlateInfo();
                    plateVo.VNumber = carNumber;
                    plateVo.PlateColor = "蓝色";
                    plateVo.inWay = 1;
                    Park_common.entity.chargeSys.ParkPlateInfo result = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(cInfo, plateVo, "admin", true);
                    if (result == null || (!"计费成功".Equals(result.billMsg) && !"免费车辆".Equals(result.billMsg)))
                    {
                        dataMsg = (result == null) ? "计费失败" : result.billMsg;
                    }
                    else
                    {
                        PayMsgObj.PlateNumber = result.plateNumber;
                        string payType = "ETC";
                        if (totalMoney <= decimal.Zero)
                        {
                            dataMsg = "成功";
                        }
                        else
                        {
                            // Unlike PaymentResult, the order_id from the request is passed on as
                            // the order number, labelled "ETC".
                            ResultVO resultVO = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(result, order_id, totalMoney, prePayType, Form_Main.user.userName, trade_no, out_trade_time, payType);
                            if (resultVO.Code != 1)
                            {
                                dataMsg = "数据库保存失败";
                            }
                            else
                            {
                                dataMsg = "成功";
                            }
                        }
                        // When release was decided above, the car is let out and the PayMsg
                        // notification below is not sent. A local exit control gets
                        // onReceiveInOrOutPark with the plate as both plate and user id and
                        // direction 2. Otherwise socket clients get an AllMsg of MsgType 4 holding
                        // carNumber, userId, gateId and type "2".
                        if (isTongGuo)
                        {
                            if (controlIndex >= 0)
                            {
                                if (Form_Main.controlList[controlIndex].cIOType == 2)
                                {
                                    isTongGuo = true;
                                    Park_charge.otherPay.common.MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, carNumber, controlIndex, 2);
                                }
                            }
                            else
                            {
                                if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                                {
                                    isTongGuo = true;
                                    Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 4;
                                    Dictionary<string, string> map2 = new Dictionary<string, string>();
                                    map2.Add("carNumber", carNumber);
                                    map2.Add("userId", carNumber);
                                    map2.Add("gateId", gatetId.ToString());
                                    map2.Add("type", "2");
                                    allMsg.Data = map2;
                                    Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                }
                            }
                        }
                        else
                        {
                            // Without a release, the same page and client notification as
                            // PaymentResult is sent: onPayMsg always, MsgType 3 to clients only on
                            // success.
                            PayMsgObj.MsgType = 3;
                            PayMsgObj.Code = 200;
                            PayMsgObj.Message = dataMsg;
                            //  直接推送到页面
                            Park_charge.otherPay.common.MyDelegate.onPayMsg?.Invoke(PayMsgObj);
                            // 同步到客户端
                            if ("成功".Equals(dataMsg) && Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                            {
                                Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                                allMsg.Code = 1;
                                allMsg.Message = "成功";
                                allMsg.MsgType = 3;
                                allMsg.Data = PayMsgObj;
                                Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("支付结果处理异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Handles an exit payment notice for cars such as unlicensed or tenant cars, then uploads
        /// an outpark reply. Processing needs state "1" and a trade_no. The car is priced as
        /// leaving and the total saved against the composed order id. The car is released only when
        /// out_channel_id names a known channel and the car's in-park row carries a
        /// noLicenceUserId.
        /// </summary>
        private static void PaymentResult2(JObject json)
        {
            //  无牌车出口 支付成功之后
            string order_id = "";
            if (json.ContainsKey("order_id"))
            {
                order_id = json.GetValue("order_id").ToString();
            }
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string trade_no = "";
            if (json.ContainsKey("trade_no"))
            {
                trade_no = json.GetValue("trade_no").ToString();
            }
            string carNumber = "";
            if (json.ContainsKey("car_number"))
            {
                carNumber = json.GetValue("car_number").ToString();
            }
            string attach = "";
            if (json.ContainsKey("attach"))
            {
                attach = json.GetValue("attach").ToString();
            }
            string account_type = "";
            if (json.ContainsKey("account_type"))
            {
                account_type = json.GetValue("account_type").ToString();
            }
            string pay_channel = "";
            if (json.ContainsKey("pay_channel"))
            {
                pay_channel = json.GetValue("pay_channel").ToString();
            }
            int pay_channel2 = 0; int.TryParse(pay_channel, out pay_channel2);
            string prepay_type = "";
            // The key read is pay_type, not prepay_type; its text selects the prepay kind in the
            // switch below.
            if (json.ContainsKey("pay_type"))
            {
                prepay_type = json.GetValue("pay_type").ToString();
            }
            string gatetId = "";
            if (json.ContainsKey("out_channel_id"))
            {
                gatetId = json.GetValue("out_channel_id").ToString();
            }

            // total is read without a ContainsKey check; a missing key throws and ReceiveAll drops
            // the message without a reply.
            decimal totalMoney = 0; decimal.TryParse(json.GetValue("total").ToString(), out totalMoney);
            string pay_time = "";
            if (json.ContainsKey("pay_time"))
            {
                pay_time = json.GetValue("pay_time").ToString();
            }
            long pay_time2 = 0; long.TryParse(pay_time, out pay_time2);
            string out_trade_time = Park_common.unit.DateUtil.GetDateTime(pay_time2).ToString("yyyy-MM-dd HH:mm:ss");

            int pay_company = 0; int.TryParse(json.ContainsKey("pay_company") ? json.GetValue("pay_company").ToString() : "99", out pay_company);

            Dictionary<string, Object> payment = new Dictionary<string, Object>();
            payment.Add("service_name", "outpark");
            payment.Add("data_target", "bolink");
            // Echoes trade_no so the platform can match this reply to its notice.
            payment.Add("trade_no", trade_no);
            // 0 失败 1 成功
            payment.Add("state", 0);
            payment.Add("errmsg", "");
            payment.Add("park_id", Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID);
            payment.Add("order_id", 0);
            string dataMsg = "操作失败";
            int orderCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlEscape(trade_no) + "'");
            // A stored trade_no short-circuits to success only when total is positive. A
            // zero-total repeat falls through to normal processing, where the zero-amount check
            // below saves nothing.
            if (orderCount > 0 && totalMoney > decimal.Zero)
            {
                NetWorkLog.Save("订单号已存在：" + trade_no);
                dataMsg = "成功";
            }
            else if ("1".Equals(state) && !string.IsNullOrEmpty(trade_no))
            {
                int prePayType = 0;
                // Only "wallet", "sweepcode" and "scancode" map to a prepay kind. Any other
                // pay_type leaves prePayType at 0, which is passed on to the save as it is.
                switch (prepay_type)
                {
                    case "wallet":
                        prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.钱包;
                        break;
                    case "sweepcode":
                        prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.扫车牌码;
                        break;
                    case "scancode":
                        prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.扫描码;
                        break;
                }
                Park_common.entity.otherPay.PayMsg PayMsgObj = new Park_common.entity.otherPay.PayMsg();
                PayMsgObj.PlateNumber = carNumber;
                PayMsgObj.Money = totalMoney;
                PayMsgObj.PrePayType = prePayType;
                PayMsgObj.PrePayTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_PrePayType), PayMsgObj.PrePayType);
                bool isTongGuo = false;
                int controlIndex = -1;
                string noLicenceUserId = "";
                int ctrlCount = 0;
                // Both lookups run only when out_channel_id is given. noLicenceUserId is read from
                // the in-park row with this plate. ctrlCount counts rows with this channel number
                // in the V_Park_Control view, so channels run by other machines are found too.
                if (!string.IsNullOrEmpty(gatetId))
                {
                    noLicenceUserId = DBHelper.ExecuteValue("select noLicenceUserId from Sys_Park_InParkRecords where plateNumber='" + SqlEscape(carNumber) + "'");
                    ctrlCount = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber='" + SqlEscape(gatetId) + "'");
                }
                // Without a known channel and a noLicenceUserId, isTongGuo stays false. Such a car
                // is still charged and recorded, but only the PayMsg path below runs.
                if (ctrlCount > 0 && !string.IsNullOrEmpty(noLicenceUserId))
                {
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        if (Form_Main.controlList[i].cNumber.ToString().Equals(gatetId))
                        {
                            if (Form_Main.controlList[i].cCameraState != 3)
                            {
                                controlIndex = i;
                                break;
                            }
                        }
                    }
                    if (controlIndex >= 0)
                    {
                        if (Form_Main.controlList[controlIndex].cIOType == 2)
                        {
                            isTongGuo = true;
                        }
                    }
                    else
                    {
                        if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                        {
                            isTongGuo = true;
                        }
                    }
                }

                try
                {
                    Park_common.entity.control.ControlInfo cInfo = new Park_common.entity.control.ControlInfo();
                    cInfo.cIOType = 2;//出口
                    Park_common.entity.chargeSys.PlateInfo plateVo = new Park_common.entity.chargeSys.PlateInfo();
                    plateVo.VNumber = carNumber;
                    plateVo.PlateColor = "蓝色";
                    plateVo.inWay = 1;
                    Park_common.entity.chargeSys.ParkPlateInfo result = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(cInfo, plateVo, "admin", true);
                    if (result == null || (!"计费成功".Equals(result.billMsg) && !"免费车辆".Equals(result.billMsg)))
                    {
                        dataMsg = (result == null) ? "计费失败" : result.billMsg;
                    }
                    else
                    {
                        PayMsgObj.PlateNumber = result.plateNumber;
                        // The composed order id is stored in the reply and also passed as the
                        // order number to SavePrePayByPlate, so the payment row and the platform's
                        // reply share it.
                        payment["order_id"] = result.InParkTime.ToString("yyyyMMddHHmmss") + "_" + result.inParkId;
                        string payType = "未知";
                        switch (pay_channel)
                        {
                            case "0":
                                payType = "微信";
                                break;
                            case "1":
                                payType = "支付宝";
                                break;
                            case "2":
                                payType = "余额";
                                break;
                            case "3":
                                payType = "银联";
                                break;
                            case "4":
                                payType = "建行";
                                break;
                            case "5":
                                payType = "银盛";
                                break;
                            case "10":
                                payType = "工行";
                                break;
                            case "17":
                                payType = "农业银行";
                                break;
                            default:
                                payType = "未知";
                                break;
                        }
                        if (totalMoney <= decimal.Zero)
                        {
                            dataMsg = "成功";
                        }
                        else
                        {
                            // Reads the order id back from the reply dictionary, so this must run
                            // after order_id has been set above.
                            ResultVO vo = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(result, payment["order_id"].ToString(), totalMoney, prePayType, Form_Main.user.userName, trade_no, out_trade_time, payType);
                            if (vo.Code != 1)
                            {
                                dataMsg = "数据库保存失败";
                            }
                            else
                            {
                                dataMsg = "成功";
                            }
                        }
                        if (isTongGuo)
                        {
                            if (controlIndex >= 0)
                            {
                                if (Form_Main.controlList[controlIndex].cIOType == 2)
                                {
                                    isTongGuo = true;
                                    // Unlike etc_pay, the user id handed to the exit event is the
                                    // noLicenceUserId from the in-park row, not the plate.
                                    Park_charge.otherPay.common.MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, noLicenceUserId, controlIndex, 2);
                                }
                            }
                            else
                            {
                                if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                                {
                                    isTongGuo = true;
                                    Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 4;
                                    Dictionary<string, string> map2 = new Dictionary<string, string>();
                                    map2.Add("carNumber", carNumber);
                                    // Remote clients likewise receive the noLicenceUserId as
                                    // userId, with type "2" for leaving.
                                    map2.Add("userId", noLicenceUserId);
                                    map2.Add("gateId", gatetId.ToString());
                                    map2.Add("type", "2");
                                    allMsg.Data = map2;
                                    Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                }
                            }
                        }
                        else
                        {
                            PayMsgObj.MsgType = 3;
                            PayMsgObj.Code = 200;
                            PayMsgObj.Message = dataMsg;
                            //  直接推送到页面
                            Park_charge.otherPay.common.MyDelegate.onPayMsg?.Invoke(PayMsgObj);
                            // 同步到客户端
                            if ("成功".Equals(dataMsg) && Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                            {
                                Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                                allMsg.Code = 1;
                                allMsg.Message = "成功";
                                allMsg.MsgType = 3;
                                allMsg.Data = PayMsgObj;
                                Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("支付结果处理异常：" + ex.Message);
                }
            }
            payment["errmsg"] = dataMsg;
            if ("成功".Equals(dataMsg))
            {
                payment["state"] = 1;
            }

            else
            {
                payment["state"] = 0;
            }
            string LogStr = " [出口预支付结果通知] ";
            NetWorkLog.Save("发送泊链服务端数据：" + LogStr + JsonConvert.SerializeObject(payment));
            sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(payment), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
        }

        /// <summary>
        /// Handles the platform's request to let a car without a plate enter through a channel, and
        /// always uploads a result. car_number serves as both plate and user code. A usable local
        /// entry control raises onReceiveInOrOutPark with direction 1, after an optional
        /// ground-sensor check. A channel known only in V_Park_Control is passed to socket clients
        /// as an MsgType 4 message with type "1".
        /// </summary>
        private static void NoLicenceCarIn(JObject json)
        {
            // park_id is read without a ContainsKey check; if it is missing, ReceiveAll's catch
            // drops the message without a reply.
            string parkId = json.GetValue("park_id").ToString();
            string userCode = "";
            string carNumber = "";
            if (json.ContainsKey("car_number"))
            {
                carNumber = json.GetValue("car_number").ToString();
            }
            userCode = carNumber;
            // A missing or non-numeric channel_id becomes 0. The lookups below then search for
            // channel number 0 and, if none exists, report that channel 0 was not found.
            long gatetId = 0; long.TryParse(json.ContainsKey("channel_id") ? json.GetValue("channel_id").ToString() : "0", out gatetId);

            string dataMsg = "操作失败";
            Dictionary<string, Object> res = new Dictionary<string, Object>();
            res.Add("service_name", "nolicence_in_park");
            res.Add("data_target", "bolink");
            res.Add("state", 0);
            res.Add("errmsg", dataMsg);
            res.Add("car_number", carNumber);
            res.Add("timetemp", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now));

            if (!Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID.Equals(parkId))
            {
                dataMsg = "停车场编号不匹配,本地停车场编号：" + Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID;
            }
            else
            {
                string sql = @"SELECT id FROM Sys_Park_InParkRecords WHERE noLicenceUserId={0}";
                // {0} is replaced by the escaped user code in single quotes, so a'b becomes
                // 'a''b'.
                sql = string.Format(sql, "'" + SqlEscape(userCode) + "'");
                long inPakr = Park_common.unit.DBHelper.ExecuteLongValue(sql);

                {
                    bool isTongGuo = false;
                    int controlIndex = -1;
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        if (Form_Main.controlList[i].cNumber == gatetId)
                        {
                            if (Form_Main.controlList[i].cCameraState != 3)
                            {
                                controlIndex = i;
                                break;
                            }
                        }
                    }
                    if (controlIndex >= 0)
                    {
                        bool isOK = true;

                        // When ParkCameraListeningDiGan is 1 and the control is an entry channel
                        // (cIOType 1), entry is refused unless the control's DiGanFlag is set.
                        // With the setting off, the flag is never consulted.
                        if (Park_common.config.ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[controlIndex].cIOType == 1)
                        {
                            if (!Form_Main.controlList[controlIndex].DiGanFlag)
                            {
                                dataMsg = "无牌车未触发地感禁止通行";
                                isOK = false;
                            }
                        }
                        if (isOK)
                        {
                            // Any control that is not cIOType 1 is refused with a text naming the
                            // channel number. A local exit channel therefore never admits a car
                            // through this service.
                            if (Form_Main.controlList[controlIndex].cIOType != 1)
                            {
                                dataMsg = "此通道编号" + gatetId + "不是入场通道";
                            }
                            else
                            {
                                // Passes the controlList index, not the channel number, with
                                // direction 1. Success is reported as soon as the event is raised,
                                // including when no handler is subscribed, because of the
                                // null-conditional call.
                                Park_charge.otherPay.common.MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, userCode, controlIndex, 1);
                                dataMsg = "成功";
                            }
                        }
                    }
                    else
                    {
                        // No usable local control: the channel only has to exist in the
                        // V_Park_Control view. gatetId is a parsed long, so it is placed straight
                        // into the query text.
                        int ctrlIndex = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + gatetId);
                        if (ctrlIndex > 0)
                        {
                            //  如果服务通知模式,如果客户端有登录,就把客户端登录,如果没有用户登录,那就默认入场
                            if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                            {
                                Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                                allMsg.Code = 1;
                                allMsg.Message = "成功";
                                allMsg.MsgType = 4;
                                Dictionary<string, string> map2 = new Dictionary<string, string>();
                                map2.Add("carNumber", carNumber);
                                map2.Add("userId", userCode);
                                map2.Add("gateId", gatetId.ToString());
                                map2.Add("type", "1");
                                allMsg.Data = map2;
                                Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                            }
                            // Success is reported once the channel exists, even when no socket
                            // client is connected and so no message goes out.
                            dataMsg = "成功";
                        }
                        else
                        {
                            dataMsg = "此通道编号" + gatetId + "未找到";
                        }
                    }
                }
            }
            res["errmsg"] = dataMsg;
            if ("成功".Equals(dataMsg))
            {
                res["state"] = 1;
            }

            else
            {
                res["state"] = 0;
            }
            string LogStr = " [无牌车入场通知] ";
            NetWorkLog.Save("发送泊链服务端数据：" + LogStr + JsonConvert.SerializeObject(res));
            sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(res), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
        }

        /// <summary>
        /// Stores a discount ticket the platform issues for a car. ticket_type and its extra fields
        /// are turned into a local free type and value, the car is priced as leaving, and the
        /// ticket is saved against that stay unless this ticket_id is already recorded for it. The
        /// result goes to the page and socket clients, and a deliver_ticket reply is always
        /// uploaded.
        /// </summary>
        private static void DiscountTicket(JObject json)
        {
            string parkId = json.GetValue("park_id").ToString();
            string carNumber = "";
            if (json.ContainsKey("car_number"))
            {
                carNumber = json.GetValue("car_number").ToString();
            }
            string ticket_id = "";
            if (json.ContainsKey("ticket_id"))
            {
                ticket_id = json.GetValue("ticket_id").ToString();
            }
            string remark = "";
            if (json.ContainsKey("remark"))
            {
                remark = json.GetValue("remark").ToString();
            }
            string money = "";
            if (json.ContainsKey("money"))
            {
                money = json.GetValue("money").ToString();
            }
            string duration = "0";
            if (json.ContainsKey("duration"))
            {
                duration = json.GetValue("duration").ToString();
            }
            string unit = "1";
            if (json.ContainsKey("ticket_unit"))
            {
                unit = json.GetValue("ticket_unit").ToString();
            }
            string discount = "";
            if (json.ContainsKey("discount"))
            {
                discount = json.GetValue("discount").ToString();
                decimal discount2 = 0;
                decimal.TryParse(discount, out discount2);
                // The platform's discount is multiplied by 10 and rounded to two places, so "0.85"
                // becomes "8.50". Unparseable text becomes "0". Without the key, discount stays
                // empty.
                discount = Math.Round(discount2 * new decimal(10), 2).ToString();
            }

            // ticket_type：0 金额优惠，1 时长优惠，2/5 充电优惠（带 time_range 时为限时免费），3 打折优惠
            string ticketType = "99";
            if (json.ContainsKey("ticket_type"))
            {
                ticketType = json.GetValue("ticket_type").ToString();
            }
            string haveOrder = "0";
            if (json.ContainsKey("have_order"))
            {
                haveOrder = json.GetValue("have_order").ToString();
            }
            string timeRange = "";
            if (json.ContainsKey("time_range"))
            {
                timeRange = json.GetValue("time_range").ToString();
            }
            int time_range = 0;
            // time_range text that is not an integer leaves 0, which keeps types 2 and 5 as a
            // plain charging discount.
            int.TryParse(timeRange, out time_range);

            string orderNum = "";
            if (json.ContainsKey("order_id"))
            {
                orderNum = json.GetValue("order_id").ToString();
            }

            string shopName = "";
            if (json.ContainsKey("shop_name"))
            {
                shopName = json.GetValue("shop_name").ToString();
            }

            // day_num is the whole number of minutes from now until the converted limit_day, cut
            // toward zero. A limit three hours ahead gives 180; a limit in the past gives a
            // negative number. Types 2 and 5 with a time_range replace this value below.
            int day_num = 0;
            if (json.ContainsKey("limit_day"))
            {
                long validEndDate = 0; long.TryParse(json.GetValue("limit_day").ToString(), out validEndDate);
                //  页面使用结束时间，时间查优惠时间
                DateTime validEndDate2 = Park_common.unit.DateUtil.GetDateTime(validEndDate);
                day_num = (int)(validEndDate2 - DateTime.Now).TotalMinutes;
            }

            string dataMsg = "操作失败";
            int freeType = 0;
            switch (int.Parse(ticketType))
            {
                case 0:
                    freeType = (int)Park_common.unit.EnumUtil.TPARK_FreeType.金额优惠;
                    break;
                case 1:
                    freeType = (int)Park_common.unit.EnumUtil.TPARK_FreeType.时长优惠;
                    break;
                case 2:
                case 5:
                    freeType = (int)Park_common.unit.EnumUtil.TPARK_FreeType.充电优惠;
                    // A positive time_range turns the charging discount into a timed free period.
                    // For type 5, time_range is a timestamp converted like limit_day, and day_num
                    // becomes the minutes until it. For type 2 it counts hours, so time_range 3
                    // gives day_num 180.
                    if (time_range > 0)
                    {
                        freeType = (int)Park_common.unit.EnumUtil.TPARK_FreeType.限时免费;
                        if (int.Parse(ticketType) == 5)
                        {
                            DateTime inDatetime = DateUtil.GetDateTime(time_range);
                            day_num = (int)(inDatetime - DateTime.Now).TotalMinutes;
                        }
                        else
                        {
                            day_num = 60 * time_range;
                        }
                    }
                    break;
                case 3:
                    freeType = (int)Park_common.unit.EnumUtil.TPARK_FreeType.打折优惠;
                    break;
                default:
                    freeType = (int)Park_common.unit.EnumUtil.TPARK_FreeType.金额优惠;
                    break;
            }
            Park_common.entity.otherPay.FreeMsg FreeMsgObj = new Park_common.entity.otherPay.FreeMsg();
            FreeMsgObj.PlateNumber = carNumber;
            FreeMsgObj.FreeType = freeType;
            FreeMsgObj.FreeTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_FreeType), FreeMsgObj.FreeType);
            // Picks the value saved with the ticket. Type 0 uses the money text as sent, type 1
            // uses minutes, and type 3 uses the scaled discount. Types 2, 5 and any unknown type
            // save "0", their effect coming from the free type and day_num instead.
            switch (int.Parse(ticketType))
            {
                case 0:
                    FreeMsgObj.freeValue = money;
                    break;
                case 1:
                    decimal duration2 = 0;
                    decimal.TryParse(duration, out duration2);
                    // Converts the duration to whole minutes, cutting toward zero. With the hour
                    // unit, "1.5" becomes 90; with the day unit, 2 becomes 2880. Any other unit
                    // leaves the number as sent. A non-numeric ticket_unit makes int.Parse throw,
                    // and ReceiveAll catches it.
                    switch (int.Parse(unit))
                    {
                        case (int)Park_common.unit.EnumUtil.TPARK_FreeTimeType.小时:
                            duration2 = new decimal(60) * duration2;
                            break;
                        case (int)Park_common.unit.EnumUtil.TPARK_FreeTimeType.天:
                            duration2 = new decimal(1440) * duration2;
                            break;
                    }
                    FreeMsgObj.freeValue = ((int)duration2).ToString();
                    break;
                case 3:
                    FreeMsgObj.freeValue = discount;
                    break;
                default:
                    FreeMsgObj.freeValue = "0";
                    break;
            }

            // The reply echoes ticket_id, order_id, time_range and car_number. ticket_type and
            // have_order are sent as integers, with non-numeric text becoming 0.
            Dictionary<string, object> res = new Dictionary<string, object>();
            res.Add("service_name", "deliver_ticket");
            res.Add("data_target", "cloud");
            res.Add("state", 0);
            res.Add("errmsg", dataMsg);
            res.Add("ticket_id", ticket_id);
            res.Add("order_id", orderNum);
            res.Add("time_range", time_range);
            int tempNum_0 = 0;
            int.TryParse(ticketType, out tempNum_0);
            res.Add("ticket_type", tempNum_0);
            int tempNum_1 = 0;
            int.TryParse(haveOrder, out tempNum_1);
            res.Add("have_order", tempNum_1);
            res.Add("car_number", carNumber);
            if (!Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID.Equals(parkId))
            {
                dataMsg = "停车场编号不匹配,本地停车场编号：" + Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID;
            }
            else
            {
                try
                {
                    Park_common.entity.control.ControlInfo cInfo = new Park_common.entity.control.ControlInfo();
                    cInfo.cIOType = 2;//出口
                    Park_common.entity.chargeSys.PlateInfo plateVo = new Park_common.entity.chargeSys.PlateInfo();
                    plateVo.VNumber = carNumber;
                    plateVo.PlateColor = "蓝色";
                    plateVo.inWay = 1;
                    Park_common.entity.chargeSys.ParkPlateInfo result = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(cInfo, plateVo, "admin", true);
                    if (result == null || (!"计费成功".Equals(result.billMsg) && !"免费车辆".Equals(result.billMsg)))
                    {
                        dataMsg = (result == null) ? "计费失败" : result.billMsg;
                    }
                    else
                    {
                        // intime is added only after pricing succeeds, so a failure reply has no
                        // intime key at all.
                        res.Add("intime", Park_common.unit.DateUtil.GetTimeSpan(result.InParkTime));
                        // A repeat of a ticket notice with the same ticket_id for this stay is
                        // acknowledged without saving again.
                        int checkBillCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where freeNum=@ticketId and InParkID=@inParkId",
                            new System.Data.SqlClient.SqlParameter("@ticketId", ticket_id), new System.Data.SqlClient.SqlParameter("@inParkId", result.inParkId));
                        ResultVO vo = checkBillCount > 0 ? new ResultVO { Code = 1 } : Park_charge_dao.plate.ParkPlateDao.SaveFreeByPlate(result, "", FreeMsgObj.freeValue, ticket_id, shopName, day_num, freeType, remark, Form_Main.user.userName);
                        if (vo.Code != 1)
                        {
                            dataMsg = "保存失败";
                        }
                        else
                        {
                            dataMsg = "成功";
                        }
                        // The FreeMsg goes to the page through onReceiveDiscountTicket, and as an
                        // AllMsg of MsgType 2 to any connected clients, whatever the save result;
                        // its Message carries the outcome text.
                        FreeMsgObj.MsgType = 2;
                        FreeMsgObj.Code = 200;
                        FreeMsgObj.Message = dataMsg;
                        Park_charge.otherPay.common.MyDelegate.onReceiveDiscountTicket?.Invoke(FreeMsgObj);
                        if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                        {
                            Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 2;
                            allMsg.Data = FreeMsgObj;
                            Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                        }
                    }
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("优惠处理异常：" + ex.Message);
                }
            }
            res["errmsg"] = dataMsg;
            if ("成功".Equals(dataMsg))
            {
                res["state"] = 1;
            }

            else
            {
                res["state"] = 0;
            }
            string LogStr = " [平台优惠] ";
            NetWorkLog.Save("发送泊链服务端数据：" + LogStr + JsonConvert.SerializeObject(res));
            sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(res), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
        }

        /// <summary>
        /// Handles a scan-to-pay or points deduction notice that grants a discount. With the
        /// Dingzhi02_Open setting at 1, the work goes to charge_bill and success is always
        /// answered. Otherwise type "1" (charging) or any other type (points) plus
        /// calculation_method choose the free type and value. The car is priced as leaving, and the
        /// discount is saved once per order_id or trade_no. A pay_notice reply is always uploaded.
        /// </summary>
        private static void pay_notice(JObject json)
        {
            string parkId = "";
            // The park id comes from comid, not park_id. When comid is missing, the empty text
            // fails the park check below and the reply reports the mismatch.
            if (json.ContainsKey("comid"))
            {
                parkId = json.GetValue("comid").ToString();
            }
            string carNumber = "";
            if (json.ContainsKey("car_number"))
            {
                carNumber = json.GetValue("car_number").ToString();
            }
            string uuid = "";
            if (json.ContainsKey("uuid"))
            {
                uuid = json.GetValue("uuid").ToString();
            }
            string orderID = "";
            if (json.ContainsKey("order_id"))
            {
                orderID = json.GetValue("order_id").ToString();
            }
            string start_charging_time = "";
            if (json.ContainsKey("start_charging_time"))
            {
                start_charging_time = json.GetValue("start_charging_time").ToString();
            }
            string stop_charging_time = "";
            if (json.ContainsKey("stop_charging_time"))
            {
                stop_charging_time = json.GetValue("stop_charging_time").ToString();
            }

            string dataMsg = "操作失败";
            Dictionary<string, Object> queryPrice = new Dictionary<string, Object>();
            queryPrice.Add("service_name", "pay_notice");
            queryPrice.Add("data_target", "cloud");
            queryPrice.Add("state", 0);
            queryPrice.Add("errmsg", dataMsg);
            queryPrice.Add("uuid", uuid);

            #region 定制充电优惠逻辑
            // In this mode charge_bill's outcome is never inspected. dataMsg is set to success
            // just before the state check, so the reply always carries state 1, even when
            // charge_bill found no entry time or granted nothing.
            if (Park_common.config.ParkConfig.Dingzhi02_Open == 1)
            {
                charge_bill(carNumber, orderID, start_charging_time, stop_charging_time);
                dataMsg = "成功";
                queryPrice["errmsg"] = dataMsg;
                if ("成功".Equals(dataMsg))
                {
                    queryPrice["state"] = 1;
                }

                else
                {
                    queryPrice["state"] = 0;
                }
                string LogStr2 = " [平台优惠] ";
                NetWorkLog.Save("发送泊链服务端数据：" + LogStr2 + JsonConvert.SerializeObject(queryPrice));
                sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(queryPrice), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
                return;
            }
            #endregion

            bool noDiscountType = false;
            string noDiscountTypeStr = "";
            if (json.ContainsKey("reduce_amount"))
            {
                noDiscountTypeStr = json.GetValue("reduce_amount").ToString();
            }
            // noDiscountType is set only when the notice carries neither duration nor
            // reduce_amount. For type "1", it forces the charging free type whatever
            // calculation_method says.
            if (!json.ContainsKey("duration") && !json.ContainsKey("reduce_amount"))
            {
                noDiscountType = true;
            }
            string type = "1";
            if (json.ContainsKey("type"))
            {
                type = json.GetValue("type").ToString();
            }
            string duration = "";
            if (json.ContainsKey("duration"))
            {
                duration = json.GetValue("duration").ToString();
            }
            string calculation_method = "2";
            if (json.ContainsKey("calculation_method"))
            {
                calculation_method = json.GetValue("calculation_method").ToString();
            }  
            //   calculation_method = 3 限时免费，无duration和reduce_amount参数，平台从DiscountBL_FreeTime获取
            if ("3".Equals(calculation_method) && Park_common.config.ParkConfig.DiscountBL_FreeTime > 0 && !json.ContainsKey("duration") && !json.ContainsKey("reduce_amount"))
            {
                noDiscountType = false;
                calculation_method = "1";
                duration = "" + Park_common.config.ParkConfig.DiscountBL_FreeTime;
            }

            string station_name = "";
            if (json.ContainsKey("station_name"))
            {
                station_name = json.GetValue("station_name").ToString();
            }
            string station_id = "";
            if (json.ContainsKey("station_id"))
            {
                station_id = json.GetValue("station_id").ToString();
            }


            string trade_no = "";
            if (json.ContainsKey("trade_no"))
            {
                trade_no = json.GetValue("trade_no").ToString();
            }

            string deduction_time = "";
            if (json.ContainsKey("deduction_time"))
            {
                deduction_time = json.GetValue("deduction_time").ToString();
            }
            string deduction_money = "";
            if (json.ContainsKey("deduction_money"))
            {
                deduction_money = json.GetValue("deduction_money").ToString();
            }
          
            int prepay_type = 0;
            Park_common.entity.otherPay.FreeMsg FreeMsgObj = new Park_common.entity.otherPay.FreeMsg();
            if ("1".Equals(type))
            {
                #region
                // 当calculation_method = 0表示平台根据订单算出优惠价格为0，当场优惠这张优惠券；（注：若 duration和reduce_amount都为0，该参数默认为0） 
                // 当calculation_method = 1表示按优惠劵上给商家配置的时长和优惠金额计算，平台应根据得到当场时长或金额根据该优惠券配置的罚则算出具体的优惠金额；
                // 当calculation_method = 2表示：根据设备服务器提供的返回的duration和reduce_amount中comment，有效值为钱则都优惠钱，有效值是时长则根据该优惠券配置的罚则算出具体的优惠金额；
                #endregion
                if (noDiscountType)
                {
                    prepay_type = (int)Park_common.unit.EnumUtil.TPARK_FreeType.充电优惠;
                }
                else
                {
                    // int.Parse throws on non-numeric text. That happens before the try below, so
                    // ReceiveAll logs the message and no reply is uploaded.
                    switch (int.Parse(calculation_method))
                    {
                        case 0:
                            prepay_type = (int)Park_common.unit.EnumUtil.TPARK_FreeType.充电优惠;
                            break;
                        case 1:
                            prepay_type = (int)Park_common.unit.EnumUtil.TPARK_FreeType.时长优惠;
                            break;
                        case 2:
                            prepay_type = (int)Park_common.unit.EnumUtil.TPARK_FreeType.金额优惠;
                            break;
                        default:
                            prepay_type = (int)Park_common.unit.EnumUtil.TPARK_FreeType.金额优惠;
                            break;
                    }
                }

                FreeMsgObj.PlateNumber = carNumber;
                FreeMsgObj.FreeType = prepay_type;
                FreeMsgObj.FreeTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_FreeType), FreeMsgObj.FreeType);
                // Method 2 saves the reduce_amount text as sent. Method 1 parses duration as a
                // whole number, so "90" saves "90" while "90.5" or empty text saves "0". Other
                // methods save "0".
                switch (int.Parse(calculation_method))
                {
                    case 2:
                        FreeMsgObj.freeValue = noDiscountTypeStr;
                        break;
                    case 1:
                        long duration2 = 0;
                        long.TryParse(duration, out duration2);                       
                        FreeMsgObj.freeValue = duration2.ToString();
                        break;
                    default:
                        FreeMsgObj.freeValue = "0";
                        break;
                }
            }
            else
            {
                //    type=2 表示积分优惠
                if (!string.IsNullOrEmpty(deduction_time))
                {
                    prepay_type = (int)Park_common.unit.EnumUtil.TPARK_FreeType.时长优惠;
                }
                if (!string.IsNullOrEmpty(deduction_money))
                {
                    prepay_type = (int)Park_common.unit.EnumUtil.TPARK_FreeType.金额优惠;
                }

                FreeMsgObj.PlateNumber = carNumber;
                FreeMsgObj.FreeType = prepay_type;
                FreeMsgObj.FreeTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_FreeType), FreeMsgObj.FreeType);
                // Points notices still choose their value by calculation_method, which defaults to
                // "2". Without that key, deduction_money is saved even if only deduction_time was
                // sent.
                switch (int.Parse(calculation_method))
                {
                    case 2:
                        FreeMsgObj.freeValue = deduction_money;
                        break;
                    case 1:
                        long deduction_time2 = 0;
                        long.TryParse(deduction_time, out deduction_time2);
                        FreeMsgObj.freeValue = deduction_time2.ToString();
                        break;
                    default:
                        FreeMsgObj.freeValue = "0";
                        break;
                }
            }

            if (!Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID.Equals(parkId))
            {
                dataMsg = "停车场编号不匹配,本地停车场编号：" + Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID;
            }
            else
            {
                try
                {
                    Park_common.entity.control.ControlInfo cInfo = new Park_common.entity.control.ControlInfo();
                    cInfo.cIOType = 2;//出口
                    Park_common.entity.chargeSys.PlateInfo plateVo = new Park_common.entity.chargeSys.PlateInfo();
                    plateVo.VNumber = carNumber;
                    plateVo.PlateColor = "蓝色";
                    plateVo.inWay = 1;
                    Park_common.entity.chargeSys.ParkPlateInfo result = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(cInfo, plateVo, "admin", true);
                    if (result == null || (!"计费成功".Equals(result.billMsg) && !"免费车辆".Equals(result.billMsg)))
                    {
                        dataMsg = (result == null) ? "计费失败" : result.billMsg;
                    }
                    else
                    {
                        int checkBillCount = 0;
                        ResultVO vo = null;
                        if ("1".Equals(type))
                        {
                            // Charging discounts are deduplicated by order_id and points discounts
                            // by trade_no, both matched against orderNumber in the free details. A
                            // repeat gets success without a second row.
                            checkBillCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where orderNumber='" + SqlEscape(orderID) + "'");
                            if (checkBillCount > 0)
                            {
                                dataMsg = "成功";
                            }
                            else
                            {
                                // For charging discounts, station_id and station_name fill the
                                // ticket and shop fields. The minute count is 0, and the remark is
                                // the fixed charging label.
                                vo = Park_charge_dao.plate.ParkPlateDao.SaveFreeByPlate(result, orderID, FreeMsgObj.freeValue, station_id, station_name, 0, prepay_type, "充电优惠", Form_Main.user.userName);
                                if (vo.Code != 1)
                                {
                                    dataMsg = "保存失败";
                                }
                                else
                                {
                                    dataMsg = "成功";
                                }
                            }
                        }
                        else
                        {
                            checkBillCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where orderNumber='" + SqlEscape(trade_no) + "'");
                            if (checkBillCount > 0)
                            {
                                dataMsg = "成功";
                            }
                            else
                            {
                                vo = Park_charge_dao.plate.ParkPlateDao.SaveFreeByPlate(result, trade_no, FreeMsgObj.freeValue, "", "积分优惠", 0, prepay_type, "积分优惠", Form_Main.user.userName);
                                if (vo.Code != 1)
                                {
                                    dataMsg = "保存失败";
                                }
                                else
                                {
                                    dataMsg = "成功";
                                }
                            }
                        }
                        // As in DiscountTicket, the FreeMsg reaches the page and any connected
                        // clients whatever the save result.
                        FreeMsgObj.MsgType = 2;
                        FreeMsgObj.Code = 200;
                        FreeMsgObj.Message = dataMsg;
                        Park_charge.otherPay.common.MyDelegate.onReceiveDiscountTicket?.Invoke(FreeMsgObj);
                        if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                        {
                            Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 2;
                            allMsg.Data = FreeMsgObj;
                            Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                        }
                    }
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("优惠处理异常：" + ex.Message);
                }
            }
            queryPrice["errmsg"] = dataMsg;
            if ("成功".Equals(dataMsg))
            {
                queryPrice["state"] = 1;
            }

            else
            {
                queryPrice["state"] = 0;
            }
            string LogStr = " [平台优惠] ";
            NetWorkLog.Save("发送泊链服务端数据：" + LogStr + JsonConvert.SerializeObject(queryPrice));
            sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(queryPrice), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
        }

        /// <summary>
        /// Works out a charging discount from the car's entry time alone; start_charging_time and
        /// stop_charging_time are not read. Entry between 12:00 and 22:00 gives a fixed 120
        /// minutes. Entry after 22:00 runs until 08:00 the next morning, and entry between 00:00
        /// and 08:00 runs until 08:00 that day. Other entry times get nothing. A granted discount
        /// is saved once per order id and announced like the other discount handlers.
        /// </summary>
        private static void charge_bill(string carNumber, string order_id, string start_charging_time, string stop_charging_time)
        {
            // 按入场时间计算充电优惠时长
            DateTime inTime = DateTime.MinValue;
            // The entry time is read from the in-park row with this plate. With no such row the
            // method only logs and returns, which the caller still answers as success.
            string in_time = Park_common.unit.DBHelper.ExecuteValue("select InParkTime from Sys_Park_InParkRecords where plateNumber='" + SqlEscape(carNumber) + "'");
            if (!string.IsNullOrEmpty(in_time))
            {
                DateTime.TryParse(in_time, out inTime);
            }
            else
            {
                NetWorkLog.Save(carNumber + "|充电优惠|没查到入场时间");
                return;
            }
   
            Park_common.entity.otherPay.FreeMsg FreeMsgObj = new Park_common.entity.otherPay.FreeMsg();
            FreeMsgObj.PlateNumber = carNumber;
            int prepay_type = 0;
            // Every window boundary is built from the entry date: pp1 is 12:00 and pp2 22:00 that
            // day, pp3 the following midnight, pp4 that day's midnight and pp5 08:00 that day.
            DateTime pp1 = DateTime.Parse(inTime.ToString("yyyy-MM-dd") + " " + "12:00:00");
            DateTime pp2 = DateTime.Parse(inTime.ToString("yyyy-MM-dd") + " " + "22:00:00");
            DateTime pp3 = DateTime.Parse(inTime.AddDays(1).ToString("yyyy-MM-dd") + " " + "00:00:00");

            DateTime pp4 = DateTime.Parse(inTime.ToString("yyyy-MM-dd") + " " + "00:00:00");
            DateTime pp5 = DateTime.Parse(inTime.ToString("yyyy-MM-dd") + " " + "08:00:00");
            
            // Both ends are inclusive, so entry at exactly 22:00 still gets the fixed 120 minutes.
            if (inTime >= pp1 && inTime <= pp2)
            {
                prepay_type = (int)Park_common.unit.EnumUtil.TPARK_FreeType.时长优惠;
                FreeMsgObj.FreeType = prepay_type;
                FreeMsgObj.FreeTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_FreeType), FreeMsgObj.FreeType);
                FreeMsgObj.freeValue = "120";                
                NetWorkLog.Save(carNumber + "|充电优惠|入场时间：" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "|优惠2小时===120分钟");
            }
            else if ((inTime > pp2 && inTime <= pp3) || (inTime >= pp4 && inTime <= pp5))
            {
                long dateDiff = 0;
                if (inTime > pp2 && inTime <= pp3)
                {
                    // Moves pp3 from the following midnight to 08:00 that morning. Entry at 23:00
                    // gives 540 minutes, and entry at 22:30 gives 570.
                    pp3 = pp3.AddHours(8);
                    dateDiff = (long)((pp3 - inTime).TotalMinutes);
                }
                else if (inTime >= pp4 && inTime <= pp5)
                {
                    // Entry at 06:30 gives 90 minutes. Entry at exactly 08:00 gives 0, which the
                    // check below logs as a zero interval without granting anything.
                    dateDiff = (long)((pp5 - inTime).TotalMinutes);
                }

                if (dateDiff > 0)
                {
                    prepay_type = (int)Park_common.unit.EnumUtil.TPARK_FreeType.时长优惠;
                    FreeMsgObj.FreeType = prepay_type;
                    FreeMsgObj.FreeTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_FreeType), FreeMsgObj.FreeType);
                    FreeMsgObj.freeValue = dateDiff + "";
                    NetWorkLog.Save(carNumber + "|充电优惠|入场时间：" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "|优惠10小时===" + dateDiff + "分钟");
                }
                else
                {
                    NetWorkLog.Save(carNumber + "|充电优惠|入场时间：" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "|当前时间和充电开始时间的间隔=0");
                }
            }
            else
            {
                // Entry strictly between 08:00 and 12:00 matches no window, so prepay_type stays 0
                // and nothing is saved.
                NetWorkLog.Save(carNumber + "|充电优惠|入场时间：" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "|不在优惠时间内");
            }

            if (prepay_type > 0)
            {
                try
                {
                    string dataMsg = "优惠失败";
                    Park_common.entity.control.ControlInfo cInfo = new Park_common.entity.control.ControlInfo();
                    cInfo.cIOType = 2;//出口
                    Park_common.entity.chargeSys.PlateInfo plateVo = new Park_common.entity.chargeSys.PlateInfo();
                    plateVo.VNumber = carNumber;
                    plateVo.PlateColor = "蓝色";
                    plateVo.inWay = 1;
                    Park_common.entity.chargeSys.ParkPlateInfo result = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(cInfo, plateVo, "admin", true);
                    if (result == null || (!"计费成功".Equals(result.billMsg) && !"免费车辆".Equals(result.billMsg)))
                    {
                        dataMsg = (result == null) ? "计费失败" : result.billMsg;
                    }
                    else
                    {
                        int checkBillCount = 0;
                        ResultVO vo = null;
                        // Deduplicates by the order id the notice carried. A repeat is reported as
                        // success and still announced to the page and clients.
                        checkBillCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where orderNumber='" + SqlEscape(order_id) + "'");
                        if (checkBillCount > 0)
                        {
                            dataMsg = "成功";
                        }
                        else
                        {
                            vo = Park_charge_dao.plate.ParkPlateDao.SaveFreeByPlate(result, order_id, FreeMsgObj.freeValue, "", "", 0, prepay_type, "充电优惠", Form_Main.user.userName);
                            if (vo.Code != 1)
                            {
                                dataMsg = "保存失败";
                            }
                            else
                            {                                
                                dataMsg = "成功";
                            }
                        }
                        FreeMsgObj.MsgType = 2;
                        FreeMsgObj.Code = 200;
                        FreeMsgObj.Message = dataMsg;
                        Park_charge.otherPay.common.MyDelegate.onReceiveDiscountTicket?.Invoke(FreeMsgObj);
                        if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                        {
                            Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 2;
                            allMsg.Data = FreeMsgObj;
                            Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                        }
                    }
                    NetWorkLog.Save(carNumber + "|充电优惠：" + dataMsg);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("优惠处理异常：" + ex.Message);
                }
            }
            else
            {
                NetWorkLog.Save(carNumber + "|充电优惠|入场时间：" + inTime.ToString("yyyy-MM-dd HH:mm:ss") + "|充电优惠不在有效时间");
            }
        }

        /// <summary>
        /// Carries out the platform's remote lift-rod command and always uploads an operate_liftrod
        /// reply. A usable local control gets onReceiveRemoteOpen with its index and the operate
        /// code. A channel known only in V_Park_Control is forwarded to socket clients as MsgType
        /// 5. Otherwise the reply reports the channel as not found.
        /// </summary>
        private static void RemoteOpen(JObject json)
        {
            //  远程操作开关闸
            string parkId = json.GetValue("park_id").ToString();
            // channel_id and operate are read without ContainsKey checks, so if either is missing,
            // ReceiveAll's catch drops the message without a reply. Non-numeric values become 0.
            long gatetId = 0; long.TryParse(json.GetValue("channel_id").ToString(), out gatetId);
            int operate = 0; int.TryParse(json.GetValue("operate").ToString(), out operate);
            string laneId = "";
            if (json.ContainsKey("liftrod_id"))
            {
                laneId = json.GetValue("liftrod_id").ToString();
            }

            string dataMsg = "操作失败";
            Dictionary<string, Object> res = new Dictionary<string, Object>();
            res.Add("service_name", "operate_liftrod");
            res.Add("data_target", "cloud");
            res.Add("state", 0);
            res.Add("errmsg", dataMsg);
            // Echoes the parsed number, so "007" comes back as "7" and unparseable text as "0".
            res.Add("channel_id", gatetId.ToString());
            res.Add("operate", operate);
            res.Add("liftrod_id", laneId);
            if (!Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID.Equals(parkId))
            {
                dataMsg = "停车场编号不匹配,本地停车场编号：" + Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID;
            }
            else
            {
                int controlIndex = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == gatetId)
                    {
                        if (Form_Main.controlList[i].cCameraState != 3)
                        {
                            controlIndex = i;
                            break;
                        }
                    }
                }
                // Success is reported as soon as the event is raised, without waiting for the
                // barrier to move.
                if (controlIndex >= 0)
                {
                    dataMsg = "成功";
                    Park_charge.otherPay.common.MyDelegate.onReceiveRemoteOpen?.Invoke(controlIndex, operate);
                }
                else
                {
                    // As in NoLicenceCarIn, the view only has to contain the channel. Success is
                    // reported even when no client is connected to receive the MsgType 5 message,
                    // whose type field carries the operate code.
                    int ctrlIndex = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + gatetId);
                    if (ctrlIndex > 0)
                    {
                        //  如果服务通知模式,如果客户端有登录,就把客户端登录,如果没有用户登录,那就默认入场
                        if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                        {
                            Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 5;
                            Dictionary<string, string> map2 = new Dictionary<string, string>();
                            map2.Add("gateId", gatetId.ToString());
                            map2.Add("type", operate.ToString());
                            allMsg.Data = map2;
                            Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                        }
                        dataMsg = "成功";
                    }
                    else
                    {
                        dataMsg = "此通道编号" + gatetId + "未找到";
                    }
                }
            }
            res["errmsg"] = dataMsg;
            if ("成功".Equals(dataMsg))
            {
                res["state"] = 1;
            }

            else
            {
                res["state"] = 0;
            }
            string LogStr = " [平台远程开闸] ";
            NetWorkLog.Save("发送泊链服务端数据：" + LogStr + JsonConvert.SerializeObject(res));
            sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(res), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
        }

        /// <summary>
        /// Passes a capture request for a channel to whoever runs it and sends no reply. A payload
        /// nested under data is unwrapped first. A usable local control gets onReceiveCapture; a
        /// channel found only in V_Park_Control is forwarded to connected socket clients as MsgType
        /// 7; an unknown channel is ignored.
        /// </summary>
        private static void notice_capture(JObject json)
        {
            // 道闸抓拍通知
            if (json.ContainsKey("data"))
            {
                // The value under data must be an object. Any other kind of value makes the cast
                // throw, and ReceiveAll logs the message.
                json = (JObject)json.GetValue("data");
            }
            string parkId = json.GetValue("park_id").ToString();
            // park_id and channel_id are read without ContainsKey checks; a missing one throws and
            // ReceiveAll logs the message. A non-numeric channel_id becomes 0.
            long cNumber = 0; long.TryParse(json.GetValue("channel_id").ToString(), out cNumber);
            string uid = "";
            if (json.ContainsKey("uuid"))
            {
                uid = json.GetValue("uuid").ToString();
            }
            string captureTime = "";
            if (json.ContainsKey("capture_time"))
            {
                captureTime = json.GetValue("capture_time").ToString();
            }
            int controlIndex = -1;
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber == cNumber)
                {
                    if (Form_Main.controlList[i].cCameraState != 3)
                    {
                        controlIndex = i;
                        break;
                    }
                }
            }
            if (controlIndex >= 0)
            {
                // Hands over the control index, the uuid, the configured ParkYunPayType and an
                // empty final argument.
                Park_charge.otherPay.common.MyDelegate.onReceiveCapture?.Invoke(controlIndex, uid, Park_common.config.ParkConfig.ParkYunPayType, "");
            }
            else
            {
                // The remote message carries the uuid under remark, an empty topic and the
                // ParkYunPayType setting as text.
                int ctrlIndex = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                if (ctrlIndex > 0)
                {
                    //  以服务通知客户端模式
                    if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                    {
                        Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                        allMsg.Code = 1;
                        allMsg.Message = "成功";
                        allMsg.MsgType = 7;
                        Dictionary<string, string> map2 = new Dictionary<string, string>();
                        map2.Add("gateId", cNumber.ToString());
                        map2.Add("remark", uid.ToString());
                        map2.Add("topic", "");
                        map2.Add("ParkYunPayType", Park_common.config.ParkConfig.ParkYunPayType.ToString());
                        allMsg.Data = map2;
                        Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                    }
                }
            }
        }

        /// <summary>
        /// Stores a dynamic QR code URL for a channel and shows it. Only state "1" is acted on. The
        /// URL is written to the Sys_Park_Control row and to a usable local control. Unless
        /// GetQrCodeState is 1, a local channel's display is updated through ThreadHardUtil, while
        /// a channel with no usable local control has the URL sent to socket clients as MsgType 6.
        /// No reply is uploaded.
        /// </summary>
        private static void code_url(JObject json)
        {
            // 动态二维码 通道处理
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string code_url = "";
            if (json.ContainsKey("code_url"))
            {
                code_url = json.GetValue("code_url").ToString();
            }
            string pd_id = "";
            if (json.ContainsKey("channel_id"))
            {
                pd_id = json.GetValue("channel_id").ToString();
            }

            if ("1".Equals(state))
            {
                // Here the channel number is parsed as int, and non-numeric text becomes 0.
                int cNumber = 0; int.TryParse(pd_id, out cNumber);

                int controlIndex = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[i].cCameraState != 3)
                        {
                            controlIndex = i;
                            break;
                        }
                    }
                }
                Park_charge.logs.RunLog.Save("主机服务-获取到通道二维码： 通道编号=" + cNumber + "|二维码=" + code_url);
                // The database update and the in-memory qrCodeUrl are both set before the
                // GetQrCodeState check. With that setting at 1, the URL is stored but never pushed
                // to any display.
                DBHelper.ExecuteNonQuery("update Sys_Park_Control set qrCodeUrl='" + SqlEscape(code_url) + "' where cNumber=" + cNumber);
                if (controlIndex >= 0)
                {
                    Form_Main.controlList[controlIndex].qrCodeUrl = code_url;
                    // 只有1 都不需要执行这个方法
                    if (Park_common.config.ParkConfig.GetQrCodeState == 1)
                    {
                        return;
                    }

                    // With a car cached at this channel, the hardware message also carries its
                    // plate, state, auth type, park time, VIP flag, balance and amount due, with
                    // payCharge set to true. With no car, only the URL is sent.
                    Park_charge.unit.ThreadHardUtil.MsgInfo hardMsg = new Park_charge.unit.ThreadHardUtil.MsgInfo();
                    hardMsg.qrCodeUrl = code_url;
                    if (Form_Main.InOutPlateList.ContainsKey(controlIndex))
                    {
                        hardMsg.plateState = Form_Main.InOutPlateList[controlIndex].plateState;
                        hardMsg.authType = Form_Main.InOutPlateList[controlIndex].authType;
                        hardMsg.authTypeStr = Form_Main.InOutPlateList[controlIndex].authTypeStr;
                        hardMsg.parkHour = Form_Main.InOutPlateList[controlIndex].parkHourMinutes;
                        hardMsg.parkHourStr = Form_Main.InOutPlateList[controlIndex].parkHourStr;
                        hardMsg.isVIP = Form_Main.InOutPlateList[controlIndex].isVIP;
                        hardMsg.balance = Form_Main.InOutPlateList[controlIndex].balanceMoney;
                        hardMsg.plateNumber = Form_Main.InOutPlateList[controlIndex].plateNumber;
                        hardMsg.money = Form_Main.InOutPlateList[controlIndex].nowPayMoney;
                        hardMsg.payCharge = true;
                    }
                    Park_charge.logs.RunLog.Save("动态二维码显示：" + code_url);
                    Park_charge.unit.ThreadHardUtil.SendHardMsg(Park_charge.unit.ThreadHardUtil.MSG_TYPE.动态二维码显示, Form_Main.controlList[controlIndex], hardMsg);
                }
                else
                {
                    // 以服务通知客户端模式
                    if (Park_common.config.ParkConfig.GetQrCodeState == 1)
                    {
                        return;
                    }

                    // The remote message uses a fixed placeholder plate text and the raw
                    // channel_id text as gateId, not the parsed number.
                    Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                    allMsg.Code = 1;
                    allMsg.Message = "成功";
                    allMsg.MsgType = 6;
                    Dictionary<string, string> map2 = new Dictionary<string, string>();
                    map2.Add("carNumber", "未知车牌");
                    map2.Add("gateId", pd_id);
                    map2.Add("qrCodeUrl", code_url);
                    allMsg.Data = map2;
                    Park_charge.otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                    Park_charge.logs.RunLog.Save("分机动态二维码显示：" + code_url);
                }
            }
        }

        /// <summary>
        /// Handles the platform's result for a car-type upload and sends no reply. Only state "1"
        /// acts. The type is found in Sys_Park_Common by cType 1 and cCode equal to cartype_id. A
        /// row already marked deleted is removed; otherwise the row is flagged upload_yun=1.
        /// </summary>
        private static void upload_car_type(JObject json)
        {
            //  1-上传成功
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string cartype_id = "";
            //  对应本地的id
            if (json.ContainsKey("cartype_id"))
            {
                cartype_id = json.GetValue("cartype_id").ToString();
            }
            if ("1".Equals(state))
            {
                // ExecuteScalar turns the first row's isDel into an integer. Only the value 1
                // leads to the delete, which is itself limited to rows with isDel=1.
                int isDel = DBHelper.ExecuteScalar("select Top 1 isDel from  Sys_Park_Common where cType = 1 and  cCode='" + SqlEscape(cartype_id) + "'");
                if (isDel == 1)
                {
                    DBHelper.ExecuteNonQuery("delete from  Sys_Park_Common  where isDel=1 and cType = 1 and  cCode='" + SqlEscape(cartype_id) + "'");
                }
                else
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_Common set upload_yun=1 where cType = 1 and  cCode='" + SqlEscape(cartype_id) + "'");
                }
            }
        }

        /// <summary>
        /// Handles the platform's result for a monthly package upload and sends no reply. On state
        /// "1", the Sys_Park_PlateStandard row with this id is flagged as uploaded. If it is also
        /// marked deleted, it is then removed.
        /// </summary>
        private static void upload_month_card(JObject json)
        {
            //  1-上传成功
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string package_id = "";
            //  对应本地的id
            if (json.ContainsKey("package_id"))
            {
                package_id = json.GetValue("package_id").ToString();
            }
            if ("1".Equals(state))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_PlateStandard set upload_yun=1 where id='" + SqlEscape(package_id) + "'");
            }
            // A deleted package row is removed only once the platform reports success.
            int isDel = DBHelper.ExecuteScalar("select isDel from Sys_Park_PlateStandard where id='" + SqlEscape(package_id) + "'");
            if ("1".Equals(state) && isDel == 1)
            {
                DBHelper.ExecuteNonQuery("delete from Sys_Park_PlateStandard  where id='" + SqlEscape(package_id) + "'");
            }
        }

        /// <summary>
        /// On state "1", flags the person row with this card_id as uploaded, along with every plate
        /// whose personId matches. Other states change nothing, and no reply is sent.
        /// </summary>
        private static void upload_month_member(JObject json)
        {
            //  1-上传成功
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string card_id = "";
            //  对应本地的id
            if (json.ContainsKey("card_id"))
            {
                card_id = json.GetValue("card_id").ToString();
            }
            if ("1".Equals(state))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=1 where id='" + SqlEscape(card_id) + "'");
                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=1 where personId='" + SqlEscape(card_id) + "'");
            }

        }

        /// <summary>
        /// On state "1", flags the monthly charge row whose orderNumber equals the platform
        /// trade_no as uploaded. card_id is read but plays no part in the update.
        /// </summary>
        private static void month_pay_record(JObject json)
        {
            // 月租上传上传
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string card_id = "";
            //  对应本地的id
            if (json.ContainsKey("card_id"))
            {
                card_id = json.GetValue("card_id").ToString();
            }
            string trade_no = "";
            // 收费记录流水号
            if (json.ContainsKey("trade_no"))
            {
                trade_no = json.GetValue("trade_no").ToString();
            }

            if ("1".Equals(state))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_yun=1 where orderNumber='" + SqlEscape(trade_no) + "'");
            }
        }

        private static void upload_order(JObject json)
        {
            // 推送订单上传
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string order_id = "";
            // 订单编码
            if (json.ContainsKey("order_id"))
            {
                order_id = json.GetValue("order_id").ToString();
            }

            if ("1".Equals(state))
            {

            }

        }

        /// <summary>
        /// Applies a visitor record pushed by the platform and always uploads a visitor_sync reply.
        /// A payload nested under data is unwrapped first. Only visitors with state 1 are
        /// processed: operate types 1 and 2 insert or update by visitor_id, and type 3 deletes. A
        /// positive result writes a visitor log row and reports success.
        /// </summary>
        private static void visitor_sync(JObject json)
        {
            // 场外访客下发
            if (json.ContainsKey("data"))
            {
                json = (JObject)json.GetValue("data");
            }
            string visitor_id = "";
            if (json.ContainsKey("visitor_id"))
            {
                visitor_id = json.GetValue("visitor_id").ToString();
            }
            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            string begin_time = "";
            if (json.ContainsKey("begin_time"))
            {
                begin_time = json.GetValue("begin_time").ToString();
            }
            long begin_time2 = 0;
            long.TryParse(begin_time, out begin_time2);
            // Missing or non-numeric times become 0 before DateUtil.GetDateTime converts them, so
            // a visitor without begin or end times is saved with whatever that conversion yields
            // for 0.
            DateTime begin_time3 = Park_common.unit.DateUtil.GetDateTime(begin_time2);

            string end_time = "";
            if (json.ContainsKey("end_time"))
            {
                end_time = json.GetValue("end_time").ToString();
            }
            long end_time2 = 0;
            long.TryParse(end_time, out end_time2);
            DateTime end_time3 = Park_common.unit.DateUtil.GetDateTime(end_time2);

            string remark = "";
            if (json.ContainsKey("remark"))
            {
                remark = json.GetValue("remark").ToString();
            }
            string operate_type = "";
            if (json.ContainsKey("operate_type"))
            {
                operate_type = json.GetValue("operate_type").ToString();
            }
            int operate_type2 = 0;
            int.TryParse(operate_type, out operate_type2);

            string mobile = "";
            if (json.ContainsKey("mobile"))
            {
                mobile = json.GetValue("mobile").ToString();
            }
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            int state2 = 0;
            int.TryParse(state, out state2);
            string type = "";
            if (json.ContainsKey("type"))
            {
                type = json.GetValue("type").ToString();
            }
            int type2 = 0;
            int.TryParse(type, out type2);
            string channel_id = "";
            if (json.ContainsKey("channel_id"))
            {
                channel_id = json.GetValue("channel_id").ToString();
            }
            // Both a missing and an empty channel_id are stored as "0".
            if (string.IsNullOrEmpty(channel_id))
            {
                channel_id = "0";
            }
            string attributes = "";
            if (json.ContainsKey("attributes"))
            {
                attributes = json.GetValue("attributes").ToString();
            }
            string dataMsg = "数据库处理失败";
            Dictionary<string, Object> res = new Dictionary<string, Object>();
            res.Add("service_name", "visitor_sync");
            res.Add("data_target", "cloud");
            res.Add("state", 0);
            res.Add("errmsg", dataMsg);
            res.Add("visitor_id", visitor_id);
            // Visitors whose state is not 1 are not written at all, and the reply states that
            // unreviewed entries are not processed.
            if (state2 == 1)
            {
                //  已审核
                //  2新建和编辑 3删除  1审核
                int resultState = 0;
                // Types 1 and 2 both upsert: an existing visitor_id is updated, otherwise a new
                // row is saved, stamped with the current time. An operate_type outside 1 to 3
                // leaves resultState 0, so the reply keeps the database failure text.
                switch (operate_type2)
                {
                    case 1:
                    case 2:
                        int isExist = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Visitor where visitor_id='" + SqlEscape(visitor_id) + "' ");
                        if (isExist > 0)
                        {
                            resultState = Park_charge_dao.plate.visitor.PlateVisitor.UpdateVisitor(car_number, visitor_id, begin_time3, end_time3, mobile, remark, attributes, channel_id, type2, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                        else
                        {
                            resultState = Park_charge_dao.plate.visitor.PlateVisitor.SaveVisitor(car_number, visitor_id, begin_time3, end_time3, mobile, remark, attributes, channel_id, type2, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                        break;
                    case 3:
                        resultState = Park_charge_dao.plate.visitor.PlateVisitor.DelVisitor(visitor_id);
                        break;
                    default:
                        break;
                }

                // Only a positive result from the save, update or delete writes a log row tagged
                // "平台" with the operate_type. The success text is set right after.
                if (resultState > 0)
                {
                    resultState = Park_charge_dao.plate.visitor.PlateVisitor.SaveVisitorLogs(car_number, visitor_id, begin_time3, end_time3, mobile, remark, attributes, channel_id, type2, "", operate_type2, "平台");
                    dataMsg = "成功";
                }
            }
            else
            {
                dataMsg = "未审核不处理";
            }
            res["errmsg"] = dataMsg;
            if ("成功".Equals(dataMsg))
            {
                res["state"] = 1;
            }
            else
            {
                res["state"] = 0;
            }
            string LogStr = " [访客管理下发] ";
            NetWorkLog.Save("发送泊链服务端数据：" + LogStr + JsonConvert.SerializeObject(res));
            sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(res), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
        }

        /// <summary>
        /// Forwards a pass-through request and always uploads a pass_through reply echoing the
        /// uuid. park_type "0" hands the default result dictionary and the whole request to the
        /// custom handler in 透传定制接口, and its returned dictionary becomes the reply's data. Any
        /// other park_type keeps code 0 with a mismatch message.
        /// </summary>
        private static void pass_through(JObject json)
        {
            string uuid = "";
            if (json.ContainsKey("uuid"))
            {
                uuid = json.GetValue("uuid").ToString();
            }
            string park_type = "";
            if (json.ContainsKey("park_type"))
            {
                park_type = json.GetValue("park_type").ToString();
            }
            Dictionary<string, Object> res = new Dictionary<string, Object>();
            Dictionary<string, Object> resD = new Dictionary<string, Object>();
            res.Add("service_name", "pass_through");
            res.Add("data_target", "cloud");
            res.Add("uuid", uuid);

            resD.Add("code", 0);
            resD.Add("msg", "处理失败");
            switch (park_type)
            {
                case "0":
                    // 定制透传处理 透出除命令 action 以外的信息
                    resD = Park_charge.otherPay.pay.bolian.透传定制.透传定制接口.Receive_20210908(resD, json);
                    break;
                default:
                    resD["msg"] = "park_type不匹配";
                    break;
            }
            res.Add("data", resD);
            string LogStr = " [云平台透传接口] ";
            NetWorkLog.Save("发送泊链服务端数据：" + LogStr + JsonConvert.SerializeObject(res));
            sdk.UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(res), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, so a'b
        /// becomes a''b. A null value becomes the empty text.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
