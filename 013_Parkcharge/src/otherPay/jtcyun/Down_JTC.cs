/*
 * Receives JSON messages from a cloud parking service over MQTT, routes each one by its
 * service_name to a handler, and answers with signed JSON replies published back over the same
 * connection. Start builds or rebuilds the MQTTnet client and connects; the Connected handler
 * subscribes to the park's topics and calls Upload_JTC.Login, and the login reply sets
 * JTCYunInfo.IsLogin, which PublishAsync requires before it sends anything. Handlers mark local
 * rows as uploaded, book payments and discounts against in-park records through ParkPlateDao, or
 * drive gates and cameras through MyDelegate callbacks for local channels and SocketService
 * broadcasts for channels owned by connected clients. Discount lists received with a price query
 * are cached in favourArrayList by order id so that a later payment result can apply them again.
 * While IsStop is false, a disconnect triggers an automatic reconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using Newtonsoft.Json.Linq;
using Park_common.unit;
using Park_common.entity;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.jtcyun;
using System.Data;
using Park_common.entity.control;

using System.Threading.Tasks;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge_dao.plate;
using Park_common.entity.unit;
using Park_common.entity.otherPay.myentity;
using Newtonsoft.Json;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.pay.jtcyun;
using Park_charge.otherPay.dravalor;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Protocol;
using MQTTnet.Diagnostics;

namespace Park_charge.otherPay.jtcyun
{
    /// <summary>
    /// Holds only static state, so there is one MQTT connection, one login token and one discount
    /// cache per process. Every handler below runs synchronously inside the MQTT receive callback,
    /// through ReceiveJson.
    /// </summary>
    class Down_JTC
    {
        /// <summary>
        /// Filled by login() from the token field of a successful login reply. It stays empty until
        /// then and is not cleared when a later login fails.
        /// </summary>
        public static string token = "";

        /// <summary>
        /// Discount arrays received in query_price, keyed by order id: either the order_id the
        /// server sent, or one built as the in-park time formatted yyyyMMddHHmmss, an underscore
        /// and the in-park record id. Created lazily by query_price or payment_result;
        /// payment_result removes an entry when it reapplies it.
        /// </summary>
        private static Dictionary<string, JArray> favourArrayList = null;

        /// <summary>
        /// Read by MqttClient_Disconnected: while false, every disconnect starts a reconnect. Stop
        /// sets it true, Start clears it, and ConnectMqttServerAsync copies IsStopRequested into it
        /// after each successful connect.
        /// </summary>
        private static bool IsStop = false;
        /// <summary>
        /// Records that Stop was called even while a connect attempt is in flight;
        /// ConnectMqttServerAsync checks it after ConnectAsync returns and disconnects again if it
        /// is set.
        /// </summary>
        private static bool IsStopRequested = false;

        /// <summary>
        /// Null until the first ConnectMqttServerAsync call, then replaced by a fresh client on
        /// every later call. PublishAsync sends nothing while it is null.
        /// </summary>
        public static IMqttClient mqttClient = null;

        delegate Task ConnectMqttServerAsyncEventHandler();

        /// <summary>
        /// Bound to ConnectMqttServerAsync in Start, which removes and re-adds it so repeated Start
        /// calls leave a single subscription of that method; raised from MqttClient_Disconnected to
        /// reconnect.
        /// </summary>
        private static event ConnectMqttServerAsyncEventHandler OtherConnectMqtt1;


        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example a'b becomes a''b. Null becomes an empty string, so a missing value matches
            // or stores an empty literal rather than NULL.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 转换为SQL中使用的数字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlNumber(string value)
        {
            long number = 0;
            // Any text that does not parse as a whole 64-bit integer, including null, empty, 12a
            // or a value beyond long range, yields 0, so the statement still runs and targets id
            // 0.
            long.TryParse(value, out number);
            return number.ToString();
        }


        /// <summary>
        /// Entry point for every MQTT payload. It logs the raw text, parses it as a JSON object,
        /// finds the service name and calls the matching handler synchronously. Any exception from
        /// parsing, casting or a handler is caught at the end and logged, so a handler that throws
        /// before it publishes sends no reply.
        /// </summary>
        private static void ReceiveJson(string data)
        {
            NetWorkLog.Save("收到捷停车服务端数据：" + data);

            // When the ParkYunPayType_Stop setting is 1, incoming messages are logged and dropped
            // without any reply.
            if (ParkConfig.ParkYunPayType_Stop == 1)
            {
                NetWorkLog.Save("收到服务端数据处理失败：系统故障联系管理员");
                return;
            }

            JObject json = null;
            try
            {
                // The cast throws when the payload is a JSON array or a scalar; that exception
                // lands in the catch below.
                json = (JObject)JsonConvert.DeserializeObject(data);

                if (json != null)
                {
                    // Equivalent to having service_name or data at the top level; a message with
                    // neither is ignored without a reply.
                    if (json.ContainsKey("service_name") || (!json.ContainsKey("service_name") && json.ContainsKey("data")))
                    {
                        string service_name = "";

                        // Whenever a data object is present, the service name is read from inside
                        // it and the handler receives only that inner object, even if the outer
                        // object also carries service_name; the top-level name is used only when
                        // there is no data. A message with outer service_name login and data
                        // {service_name: login, state: 1} reaches login() as the inner object. If
                        // the inner object has no service_name, GetValue returns null and ToString
                        // throws, which the catch logs.
                        if (!json.ContainsKey("service_name") && json.ContainsKey("data"))
                        {
                            json = (JObject)json.GetValue("data");
                            service_name = json.GetValue("service_name").ToString();
                        }
                        else if (json.ContainsKey("service_name") && json.ContainsKey("data"))
                        {
                            json = (JObject)json.GetValue("data");
                            service_name = json.GetValue("service_name").ToString();
                        }
                        else
                        {
                            service_name = json.GetValue("service_name").ToString();
                        }
                        // Unlisted service names fall through without action or reply. The three
                        // monthly-card queries are delegated to MonthCar_JTC; every other listed
                        // name is handled in this class.
                        switch (service_name)
                        {
                            //login 连接
                            case "login": login(json); break;
                            //upload_gate 上传通道成功、失败的服务端对帐
                            case "upload_gate": ReceiveGate(json); break;
                            //upload_car_type 上传车辆类型成功、失败的服务端对帐
                            case "upload_car_type": upload_car_type(json); break;
                            //upload_operator 上传工作站用户成功、失败的服务端对帐
                            case "upload_operator": upload_operator(json); break;
                            //upload_car_in 上传车辆入场记录成功、失败的服务端对帐
                            case "upload_car_in": upload_car_in(json); break;
                            //upload_car_out 上传车辆出场记录成功、失败的服务端对帐
                            case "upload_car_out": upload_car_out(json); break;
                            //get_channel_status 远程获取车道抓拍
                            case "get_channel_status": get_channel_status(json); break;
                            //get_car_status 在场车辆信息
                            case "get_car_status": get_car_status(json); break;
                            //set_open_strobe 远程开关闸
                            case "set_open_strobe": set_open_strobe(json); break;
                            //sync_black_list 黑名单管理
                            case "sync_black_list": sync_black_list(json); break;
                            //nolicence_in_park 无牌车入场开闸
                            case "nolicence_in_park": nolicence_in_park(json); break;
                            //query_price 计费
                            case "query_price": query_price(json); break;
                            //payment_result 支付结果
                            case "payment_result": payment_result(json); break;
                            //car_autopay 发起车主预授权扣费(中央收费)
                            case "car_autopay": car_autopay(json); break;
                            //face_pay 发起人脸支付(中央收费)
                            case "face_pay": face_pay(json); break;
                            //car_autopay_state 查询车主预授权协议状态
                            case "car_autopay_state": car_autopay_state(json); break;
                            //sync_car_autopay_state 同步车主预授权协议状态
                            case "sync_car_autopay_state": sync_car_autopay_state(json); break;
                            //month_pay_rule 上传月卡类型成功、失败的服务端对帐
                            case "month_pay_rule": month_pay_rule(json); break;
                            //upload_month_user 上传月卡用户成功、失败的服务端对帐
                            case "upload_month_user": upload_month_user(json); break;
                            //upload_month_pay_record 上传月卡续期缴费记录成功、失败的服务端对帐
                            case "upload_month_pay_record": upload_month_pay_record(json); break;
                            //query_month_validity 月卡有效期查询
                            case "query_month_validity": MonthCar_JTC.query_month_validity(json); break;
                            //query_month_pay_rule 查询月卡收费标准
                            case "query_month_pay_rule": MonthCar_JTC.query_month_pay_rule(json); break;
                            //month_payment_result 月卡缴费结果通知
                            case "month_payment_result": MonthCar_JTC.month_payment_result(json); break;
                            //discount_ticket 向停车场下发优惠券
                            case "discount_ticket": discount_ticket(json); break;
                            //car_autopay_coupon 向停车场下发预授权减免优惠券
                            case "car_autopay_coupon": car_autopay_coupon(json); break;
                            //query_box_info 停车场岗亭信息查询
                            case "query_box_info": query_box_info(json); break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message and the raw payload are logged; no reply is published
                // for a message that fails here.
                NetWorkLog.Save("解析捷停车服务数据异常：" + ex.Message + "|数据：" + data);
            }

        }



        /// <summary>
        /// 上传月卡类型查询返回
        /// </summary>
        private static void month_pay_rule(JObject json)
        {
            // Handles the server's acknowledgement of an uploaded monthly-card package. Nothing
            // changes unless state is 1; then a suffix of requestId decides whether the local
            // Sys_Park_PlateStandard row is marked uploaded or deleted.
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }

            string id = "";
            if (json.ContainsKey("package_id"))
            {
                id = json.GetValue("package_id").ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    // Keeps the text after the first underscore: package_id p_12 gives 12. Without
                    // an underscore IndexOf returns -1, so the whole value is kept; SqlNumber
                    // later turns anything non-numeric into 0.
                    id = id.Substring(id.IndexOf("_") + 1);
                }
            }

            if ("1".Equals(state))
            {
                string type = "1";
                // requestId must be present when state is 1; if it is missing, GetValue returns
                // null and ToString throws, which ReceiveJson logs.
                string requestId = json.GetValue("requestId").ToString();
                if (!string.IsNullOrEmpty(requestId) && requestId.Contains("_"))
                {
                    // The second underscore-separated part selects the action: requestId 12_3
                    // gives type 3 and deletes the row, 12_1 marks it uploaded, and any other
                    // value such as 12_2 leaves the table unchanged. A requestId without an
                    // underscore keeps the default type 1.
                    string[] arr = requestId.Split('_');
                    type = arr[1];
                }

                if ("1".Equals(type))
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_PlateStandard set upload_yun=1 where id=" + SqlNumber(id));
                }
                else if ("3".Equals(type))
                {
                    DBHelper.ExecuteNonQuery("delete from  Sys_Park_PlateStandard where id=" + SqlNumber(id));
                }
            }
        }

        /// <summary>
        /// 上传月卡用户查询返回
        /// </summary>
        /// <param name="json"></param>
        private static void upload_month_user(JObject json)
        {
            // Acknowledges an uploaded monthly-card user. With state 1 and operate_type 1 or
            // absent, the person row and all plates with that personId are flagged uploaded; for
            // any operate_type with state 1, the person's operation records get upload_yun2 set, a
            // flag kept separately from upload_yun.
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }

            string id = "";
            if (json.ContainsKey("card_id"))
            {
                id = json.GetValue("card_id").ToString();
            }

            string operateType = "";
            if (json.ContainsKey("operate_type"))
            {
                operateType = json.GetValue("operate_type").ToString();
            }
            if ("1".Equals(state))
            {
                if ("1".Equals(operateType) || string.IsNullOrEmpty(operateType))
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=1 where id=" + SqlNumber(id));

                    DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=1 where personId=" + SqlNumber(id));
                }
                DBHelper.ExecuteNonQuery("update Sys_Park_PlateOperationRecords set upload_yun2=1 where  personId=" + SqlNumber(id));

            }
        }

        /// <summary>
        /// 月卡续费记录
        /// </summary>
        /// <param name="json"></param>
        private static void upload_month_pay_record(JObject json)
        {
            // Acknowledges an uploaded monthly-card renewal payment. The match is on the trade_no
            // string against orderNumber rather than on a numeric id, so a missing trade_no
            // compares against an empty string.
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string user_id = "";
            if (json.ContainsKey("card_id"))
            {
                user_id = json.GetValue("card_id").ToString();

            }
            string orderNumber = "";
            if (json.ContainsKey("trade_no"))
            {
                orderNumber = json.GetValue("trade_no").ToString();
            }
            if ("1".Equals(state))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_yun=1 where orderNumber='" + SqlText(orderNumber) + "'");

            }
        }


        /// <summary>
        /// 向停车场下发优惠券
        /// </summary>
        /// <param name="json"></param>
        private static void discount_ticket(JObject json)
        {
            // Applies a discount coupon pushed by the server to the vehicle currently parked under
            // car_number and answers on the core response topic, with state 1 only when the final
            // message is 成功. The coupon is converted to a local free type and value, checked
            // against the park id and the vehicle's current billing, optionally limited to one per
            // stay, saved through ParkPlateDao.SaveFreeByPlate, and then announced to the local UI
            // and to socket clients.
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }

            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            string ticket_id = "";
            if (json.ContainsKey("ticket_id"))
            {
                ticket_id = json.GetValue("ticket_id").ToString();
            }
            string create_time = "";
            if (json.ContainsKey("create_time"))
            {
                create_time = json.GetValue("create_time").ToString();
            }
            string money = "0";
            if (json.ContainsKey("money"))
            {
                money = json.GetValue("money").ToString();

            }
            string duration = "";
            if (json.ContainsKey("duration"))
            {
                duration = json.GetValue("duration").ToString();
            }
            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            string ticket_unit = "";
            if (json.ContainsKey("ticket_unit"))
            {
                ticket_unit = json.GetValue("ticket_unit").ToString();
            }
            string discount = "";
            if (json.ContainsKey("discount"))
            {
                discount = json.GetValue("discount").ToString();
                decimal dis = 0;
                decimal.TryParse(discount, out dis);
                // discount arrives as a fraction and is kept as a percentage with two decimals:
                // 0.85 becomes 85.00, and text that does not parse becomes 0. This value is used
                // only for ticket type 5.
                discount = Math.Round(dis * 100, 2).ToString();
            }
            string ticket_type = "0";
            if (json.ContainsKey("ticket_type"))
            {
                ticket_type = json.GetValue("ticket_type").ToString();
            }
            string remark = "";
            if (json.ContainsKey("remark"))
            {
                remark = json.GetValue("remark").ToString();
            }
            string shop_name = "";
            if (json.ContainsKey("shop_name"))
            {
                shop_name = json.GetValue("shop_name").ToString();
            }
            string starttime = "";
            if (json.ContainsKey("starttime"))
            {
                starttime = json.GetValue("starttime").ToString();
            }
            string endtime = "";
            if (json.ContainsKey("endtime"))
            {
                endtime = json.GetValue("endtime").ToString();
            }
            string startdate = "";
            if (json.ContainsKey("startdate"))
            {
                startdate = json.GetValue("startdate").ToString();
            }
            string enddate = "";
            if (json.ContainsKey("enddate"))
            {
                enddate = json.GetValue("enddate").ToString();
            }
            string shop_id = "";
            if (json.ContainsKey("shop_id"))
            {
                shop_id = json.GetValue("shop_id").ToString();
            }



            int overtime = 0;
            if (json.ContainsKey("limit_day"))
            {
                long ll = 0;
                long.TryParse(json.GetValue("limit_day").ToString(), out ll);
                System.DateTime limit_day = DateUtil.GetDateTime(ll);
                // overtime is the number of whole minutes, truncated, from now until limit_day as
                // converted by DateUtil.GetDateTime; it is negative when that moment has already
                // passed and stays 0 when limit_day is absent. It is passed to SaveFreeByPlate.
                overtime = (int)(limit_day - DateTime.Now).TotalMinutes;
            }

            // errmsg starts as a failure text; only the path that saves the coupon successfully
            // replaces it with 成功, which is what later turns the reply's state into 1.
            string errmsg = "操作失败";
            int freetype_type = 0;
            // int.Parse throws on a missing or non-numeric ticket_type, before any reply is built,
            // so the sender gets no response. Mapping: type 0 gives local free type 2, type 1
            // gives 1, type 2 gives 5, type 5 gives 3, and any other number falls back to 2.
            switch (int.Parse(ticket_type))
            {
                //0：减免金额
                case 0: freetype_type = 2; break;
                //1：减免时长
                case 1: freetype_type = 1; break;
                //2：优惠券打折
                case 2: freetype_type = 5; break;
                //5：商服抵扣券
                case 5: freetype_type = 3; break;
                default: freetype_type = 2; break;
            }
            FreeMsg freeMsg = new FreeMsg();
            freeMsg.PlateNumber = car_number;
            freeMsg.FreeType = freetype_type;
            // FreeTypeStr is the enum member name for the numeric free type, or null when
            // TPARK_FreeType has no member with that value.
            freeMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), freeMsg.FreeType);
            // freeValue depends on the ticket type: money for type 0, minutes for type 1, the
            // percentage for type 5, and 0 for type 2 or any other type, including the unknown
            // types that were mapped to free type 2 above.
            switch (int.Parse(ticket_type))
            {
                //0：减免金额
                case 0: freeMsg.freeValue = money; break;
                //1：减免时长
                case 1:
                    long durationValue = 0;
                    long.TryParse(duration, out durationValue);
                    // Duration is normalised to minutes: unit 2 multiplies by 60 and unit 3 by
                    // 1440, while any other unit keeps the number as given. For duration 2 that is
                    // 120 with unit 2 and 2880 with unit 3. An empty or non-numeric ticket_unit
                    // makes int.Parse throw here, so no reply is sent.
                    switch (int.Parse(ticket_unit))
                    {
                        case 2: durationValue = 60 * durationValue; break;
                        //3天
                        case 3: durationValue = 24 * 60 * durationValue; break;
                    }
                    freeMsg.freeValue = durationValue.ToString();
                    break;
                //5：商服抵扣券
                case 5: freeMsg.freeValue = discount; break;
                //2：优惠券打折
                default: freeMsg.freeValue = "0"; break;
            }


            // 返回响应
            Dictionary<string, object> data = new Dictionary<string, object>();
            // park_id in the reply is the local JTCYunInfo.parkId, whatever the request carried;
            // state and errmsg are overwritten after processing.
            data.Add("service_name", "discount_ticket");
            data.Add("state", 0);
            data.Add("errmsg", errmsg);
            data.Add("ticket_id", ticket_id);
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", requestId);

            // A coupon addressed to another park is rejected with a message naming the local park
            // id; nothing is saved and no UI notice is sent.
            if (!JTCYunInfo.parkId.Equals(park_id))
            {
                errmsg = "停车场编号不匹配,本地停车场编号：" + JTCYunInfo.parkId;
            }
            else
            {
                try
                {
                    // The fee is computed as if the car stood at an exit (cIOType 2) with a fixed
                    // plate colour, which finds the open in-park record for this plate. Only the
                    // billing results 计费成功 or 免费车辆 count as usable; any other billMsg, or a null
                    // result, becomes the reply's error text.
                    ControlInfo controlInfo = new ControlInfo();
                    controlInfo.cIOType = 2;
                    PlateInfo plateInfo2 = new PlateInfo();
                    plateInfo2.VNumber = car_number;
                    plateInfo2.PlateColor = "蓝色";
                    plateInfo2.inWay = 1;
                    //查看免费积分
                    ParkPlateInfo info = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin");
                    if (info == null || (!"计费成功".Equals(info.billMsg) && !"免费车辆".Equals(info.billMsg)))
                    {
                        errmsg = info == null ? "计费失败" : info.billMsg;

                    }
                    else
                    {
                        bool result = true;
                        //优惠券只能领取一次
                        if (ParkConfig.notAddDiscounts == 1)
                        {
                            int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + info.inParkId + " and freeType=" + freetype_type);
                            if (count > 0)
                            {
                                errmsg = "此优惠券已领取,只能领取一次";
                                result = false;
                            }
                        }
                        if (result)
                        {

                            // ticket_id is stored as the coupon identifier and the logged-in
                            // operator's name as creator. A result code other than 1 is reported
                            // as a save failure, but the UI and socket notifications below are
                            // still sent, carrying that failure text.
                            ResultVO jt = ParkPlateDao.SaveFreeByPlate(info, "", freeMsg.freeValue, ticket_id, shop_name, overtime, freetype_type, remark, Form_Main.user.userName);
                            if (jt.Code != 1)
                            {
                                errmsg = "保存失败";
                            }
                            else
                            {
                                errmsg = "成功";
                            }

                            freeMsg.MsgType = 2;
                            freeMsg.Code = 200;
                            freeMsg.Message = errmsg;
                            if (MyDelegate.onReceiveDiscountTicket != null)
                            {
                                MyDelegate.onReceiveDiscountTicket(freeMsg);
                            }



                            // Socket clients receive an AllMsg of type 2 wrapping the coupon;
                            // nothing is sent when no client is connected.
                            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                            {
                                AllMsg all = new AllMsg();
                                all.Code = 1;
                                all.Message = "成功";
                                all.MsgType = 2;
                                all.Data = freeMsg;
                                string delString = JsonConvert.SerializeObject(all);
                                SocketService.SendClientList(delString);

                            }
                        }
                    }


                }
                catch (Exception ex)
                {
                    // An exception keeps whatever errmsg held at that moment; the reply is still
                    // built and published below.
                    NetWorkLog.Save("优惠处理异常：" + ex.Message);
                }
            }

            data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                data["state"] = 1;
            }
            else
            {
                data["state"] = 0;
            }

            // 返回响应
            Dictionary<string, object> member = new Dictionary<string, object>();
            member.Add("union_id", JTCYunInfo.UnionId);
            member.Add("service_name", "discount_ticket");
            member.Add("data", data);
            // The sign field is computed over the serialized data dictionary alone, with
            // JTCYunInfo.Secret, so data must not change after this line.
            member.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            // Published on the core response topic for this park; PublishAsync discards it when
            // the client is missing, not logged in or disconnected.
            PublishAsync(JsonConvert.SerializeObject(member), "out/core/response/" + JTCYunInfo.parkId);

        }

        /// <summary>
        /// 查询停车场岗亭及通道信息
        /// </summary>
        /// <param name="json"></param>
        private static void query_box_info(JObject json)
        {
            // Answers a query for the park's sentry boxes and channels. The reply reports a single
            // fixed sentry box whose id, code and name are 1, holding every Sys_Park_Control row
            // with cCameraState below 3. Unlike most replies here it is published as the bare data
            // dictionary, without union_id or sign.
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }

            // 返回响应
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("park_name", ParkConfig.parkName);
            data.Add("service_name", "query_box_info");

            data.Add("state", 1);
            data.Add("requestId", requestId);

            Dictionary<string, object> sentryBoxList = new Dictionary<string, object>();
            sentryBoxList.Add("sentryBoxId", "1");
            sentryBoxList.Add("sentryBoxCode", "1");
            sentryBoxList.Add("sentryBoxName", "1");
            sentryBoxList.Add("isWorking", true);//是否关联岗亭false:否true:是
            sentryBoxList.Add("isDeleted", false);//是否岗亭被删除false:正常true:删除

            List<Dictionary<string, object>> passwayList = new List<Dictionary<string, object>>();
            DataTable dtControl = null;
            int isDeleted = 0;
            try
            {
                dtControl = DBHelper.ExecuteDataTable("select * from Sys_Park_Control where cCameraState<3");
            }
            catch (Exception ex)
            {
            }
            // A failed query is swallowed by the empty catch; dtControl then stays null and the
            // reply goes out with state 0 and an empty passway list.
            if (dtControl == null)
            {
                data["state"] = 0;
            }

            if (dtControl != null && dtControl.Rows.Count > 0)
            {
                for (int i = 0; i < dtControl.Rows.Count; i++)
                {
                    int isDel = 0;
                    int.TryParse(dtControl.Rows[i]["isDel"].ToString(), out isDel);

                    int id = 0;
                    int.TryParse(dtControl.Rows[i]["id"].ToString(), out id);
                    // isDel 1 marks a channel as deleted; such a channel is still listed, with
                    // isDeleted true, rather than left out. isDeleted is shared across iterations
                    // but reassigned on every row.
                    if (isDel == 1)
                    {
                        isDeleted = 3;
                    }
                    else
                    {
                        isDeleted = 1;
                    }

                    long passwayId = 0;
                    // cNumber is the channel number that every handler in this class matches
                    // requests against; it is sent as both passwayId and passwayCode, as a string,
                    // and a non-numeric value becomes 0.
                    long.TryParse(dtControl.Rows[i]["cNumber"].ToString(), out passwayId);
                    int passwayType = 0;
                    // passWay carries cIOType unchanged; elsewhere in this class 1 is treated as
                    // an entrance and 2 as an exit.
                    int.TryParse(dtControl.Rows[i]["cIOType"].ToString(), out passwayType);

                    Dictionary<string, object> child = new Dictionary<string, object>();
                    child.Add("isDeleted", isDeleted == 3);//通道是否被删除false:正常true:删除
                    child.Add("passWay", passwayType);
                    child.Add("passwayId", passwayId.ToString());
                    child.Add("passwayCode", passwayId.ToString());
                    child.Add("passwayName", dtControl.Rows[i]["cName"].ToString());
                    passwayList.Add(child);
                }
            }
            sentryBoxList.Add("passwayList", passwayList);
            data.Add("sentryBoxList", sentryBoxList);

            PublishAsync(JsonConvert.SerializeObject(data), "out/core/response/" + JTCYunInfo.parkId);
        }



        /// <summary>
        ///  向停车场下发预授权减免优惠券
        /// </summary>
        /// <param name="json"></param>
        private static void car_autopay_coupon(JObject json)
        {
            // Handles the server's coupon list for a pending pre-authorized payment and then
            // completes that payment. parking_serial identifies the stay: its last
            // underscore-separated part is the in-park record id and its first character chooses
            // how the payment is finished, so 2_x_55 gives id 55 and type 2. Coupons are saved
            // only when state is 1, but the pending payment is processed whatever the state.
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }

            string parking_serial = "";
            if (json.ContainsKey("parking_serial"))
            {
                parking_serial = json.GetValue("parking_serial").ToString();
            }

            string inParkId = "";
            string cIOType = "0";
            if (!string.IsNullOrEmpty(parking_serial))
            {
                // LastIndexOf gives the text after the final underscore, or the whole serial when
                // there is none. Substring(0, 1) takes the first character, which int.TryParse
                // turns into Type, defaulting to 0 for a non-digit.
                inParkId = parking_serial.Substring(parking_serial.LastIndexOf("_") + 1);
                cIOType = parking_serial.Substring(0, 1);
            }
            bool haveManual_money = false;
            int Type = 0;
            int.TryParse(cIOType, out Type);

            // The plate is read from the in-park record named by the serial; coupons are applied
            // only when the plate found is non-empty.
            string plateNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where id=" + SqlNumber(inParkId));
            if ("1".Equals(state))
            {

                string couponListValue = "";
                if (json.ContainsKey("couponList"))
                {
                    couponListValue = json.GetValue("couponList").ToString();
                }

                List<int> iids = null;
                if (!string.IsNullOrEmpty(couponListValue) && !string.IsNullOrEmpty(plateNumber))
                {
                    JArray array = null;
                    try
                    {
                        // A couponList that is not a JSON array is skipped by the empty catch, as
                        // are entries that are not objects.
                        array = (JArray)JsonConvert.DeserializeObject(couponListValue);
                    }
                    catch (Exception ex)
                    {
                    }

                    if (array != null && array.Count > 0)
                    {
                        iids = new List<int>();
                        for (int i = 0; i < array.Count; i++)
                        {
                            JObject child = null;
                            try
                            {
                                child = (JObject)array[i];
                            }
                            catch (Exception ex)
                            {
                            }
                            if (child != null)
                            {
                                // Each coupon is saved through couponList; haveManual_money
                                // becomes true as soon as one entry is handled, even when saving
                                // it failed and couponList returned 0.
                                int iid = couponList(plateNumber, child);
                                haveManual_money = true;
                                iids.Add(iid);
                            }
                        }
                    }
                }
            }




            // Only a stay with a pending entry in Upload_JTC.car_autopay_couponList, keyed by the
            // full parking_serial, goes on to payment; otherwise the handler ends after saving
            // coupons.
            if (Upload_JTC.car_autopay_couponList != null && Upload_JTC.car_autopay_couponList.ContainsKey(parking_serial))
            {
                ParkPlateInfo plateInfo = Upload_JTC.car_autopay_couponList[parking_serial];
              
                    ControlInfo controlInfo = new ControlInfo();
                    controlInfo.cIOType = 2;
                    PlateInfo plateInfo2 = new PlateInfo();
                    plateInfo2.VNumber = plateNumber;
                    plateInfo2.PlateColor = "蓝色";
                    plateInfo2.inWay = 1;
                    //查看免费积分
                    ParkPlateInfo find_plateinfo = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin");
                    if (find_plateinfo == null || (!"计费成功".Equals(find_plateinfo.billMsg) && !"免费车辆".Equals(find_plateinfo.billMsg)))
                    {
                        NetWorkLog.Save(plateNumber + "|计费失败:" + (find_plateinfo == null ? "" : find_plateinfo.billMsg));
                    }
                    else
                    {
                    if (plateInfo != null)
                    {
                        // The money fields and the free and pay detail lists are copied from the
                        // fresh calculation into the cached object, which is then passed to
                        // Upload_JTC.car_autopay or upload_car_charge.
                        plateInfo.receiveMoney = find_plateinfo.receiveMoney;
                        plateInfo.nowPayMoney = find_plateinfo.nowPayMoney;
                        plateInfo.freeMoney = find_plateinfo.freeMoney;
                        plateInfo.prePayMoney = find_plateinfo.prePayMoney;
                        plateInfo.freeInfoList = find_plateinfo.freeInfoList;
                        plateInfo.payDetailList = find_plateinfo.payDetailList;

                        // A charge is issued when coupons were applied or money is still owed, and
                        // only if nowPayMoney does not exceed autopaylimit from the billing
                        // result. With a limit of 20, an amount of 15 is charged, 25 is not, and 0
                        // is charged only when a coupon was applied.
                        if ((haveManual_money || plateInfo.nowPayMoney > 0)
                            && plateInfo.nowPayMoney <= find_plateinfo.autopaylimit)
                        {
                            // Type picks the call: 1 goes to car_autopay, 2 to upload_car_charge,
                            // and any other value falls back to the record's flags, where autopay
                            // 1 with pay_model 1 calls car_autopay and autopay 1 with pay_model 0
                            // calls upload_car_charge; other flag combinations issue nothing.
                            if (Type == 1)
                            {
                                Upload_JTC.car_autopay(plateInfo, parking_serial);
                            }
                            else if (Type == 2)
                            {
                                Upload_JTC.upload_car_charge(plateInfo, 1, parking_serial);
                            }
                            else
                            {
                                if (find_plateinfo.autopay == 1 && find_plateinfo.pay_model == 1)
                                {
                                    Upload_JTC.car_autopay(plateInfo, parking_serial);
                                }
                                else if (find_plateinfo.autopay == 1 && find_plateinfo.pay_model == 0)
                                {
                                    Upload_JTC.upload_car_charge(plateInfo, 1, parking_serial);
                                }
                            }
                        }
                        // The pending entry is removed once this point is reached, whether or not
                        // a charge was issued, so a repeated coupon message for the same serial
                        // skips the payment step.
                        if (Upload_JTC.car_autopay_couponList.ContainsKey(parking_serial))
                        {
                            Upload_JTC.car_autopay_couponList.Remove(parking_serial);
                        }
                    }
                }
              
            }

        }



        /// <summary>
        /// 车主预授权，优惠发放
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static int couponList(string plateNumber, JObject json)
        {
            // Saves one pre-authorization coupon for the plate's current stay and returns the new
            // free-detail id from SaveFreeByPlate, or 0 when billing or saving fails. tacticsWay
            // chooses the type: 0 gives free type 2 with couponMoney as the amount, 1 gives free
            // type 1 with couponMoney hours converted to minutes, and 2 gives free type 5 with
            // value 0. storeName stays empty and the validity argument b is 0.
            int result = 0;
            int b = 0;
            string favourSn = "";
            if (json.ContainsKey("couponNum"))
            {
                favourSn = json.GetValue("couponNum").ToString();
            }

            string favourName = "";
            if (json.ContainsKey("couponName"))
            {
                favourName = json.GetValue("couponName").ToString();
            }

            string storeName = "";

            string favourModel = "";
            if (json.ContainsKey("tacticsWay"))
            {
                favourModel = json.GetValue("tacticsWay").ToString();
            }

            string favourValue = "";
            if (json.ContainsKey("couponMoney"))
            {
                favourValue = json.GetValue("couponMoney").ToString();
            }



            int freetype_type = 0;
            // int.Parse throws when tacticsWay is missing or non-numeric; the exception leaves
            // car_autopay_coupon through ReceiveJson's catch, stopping the rest of the coupon list
            // and the payment step. Any other number leaves free type 0 with value 0.
            switch (int.Parse(favourModel))
            {
                //0：减免金额
                case 0: freetype_type = 2; break;
                //1：减免时长
                case 1: freetype_type = 1; break;
                //2：减免比例=商家优惠券
                case 2: freetype_type = 5; break;
            }
            FreeMsg freeMsg = new FreeMsg();
            freeMsg.FreeType = freetype_type;
            freeMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), freeMsg.FreeType);
            freeMsg.PlateNumber = plateNumber;
            switch (freetype_type)
            {
                //0：减免金额
                case 2: freeMsg.freeValue = favourValue; break;
                //1：减免时长
                case 1:
                    long favourValue2 = 0;
                    long.TryParse(favourValue, out favourValue2);
                    // couponMoney is treated as hours for this type: 2 becomes 120 minutes. A
                    // fraction does not parse as long, so 1.5 becomes 0.
                    favourValue2 = 60 * favourValue2;
                    freeMsg.freeValue = favourValue2.ToString();
                    break;
                default: freeMsg.freeValue = "0"; break;
            }


            string errmsg = "";
            ControlInfo controlInfo = new ControlInfo();
            controlInfo.cIOType = 2;
            PlateInfo plateInfo2 = new PlateInfo();
            plateInfo2.VNumber = plateNumber;
            plateInfo2.PlateColor = "蓝色";
            plateInfo2.inWay = 1;
            //查看免费积分
            ParkPlateInfo info = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin");
            if (info == null || (!"计费成功".Equals(info.billMsg) && !"免费车辆".Equals(info.billMsg)))
            {
                errmsg = info == null ? "计费失败" : info.billMsg;

            }
            else
            {

                // The coupon number becomes the free record's identifier and a fixed remark labels
                // it as a pre-authorization coupon. The returned data is unboxed to int, so the
                // DAO must return a boxed int there.
                ResultVO tempResultVO = ParkPlateDao.SaveFreeByPlate(info, "", freeMsg.freeValue, favourSn, storeName, b, freetype_type, "捷停车无感支付优惠券", Form_Main.user.userName);
                if (tempResultVO.Code > 0 && tempResultVO.data != null)
                {
                    result = (int)tempResultVO.data;
                }
            }

            return result;
        }
        

        /// <summary>
        /// 同步停车场预授权状态标记返回
        /// </summary>
        /// <param name="json"></param>
        private static void sync_car_autopay_state(JObject json)
        {
            // Stores the server's pre-authorization settings for a plate. autopay and pay_model
            // are parsed as integers and pay_limit as a decimal, each defaulting to 0 on bad
            // input, and written to the plate's in-park records; an empty car_number skips the
            // update. The reply reports 成功 whether or not a row matched.
            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string balance = "";
            if (json.ContainsKey("balance"))
            {
                balance = json.GetValue("balance").ToString();
            }
            string autopay = "";
            if (json.ContainsKey("autopay"))
            {
                autopay = json.GetValue("autopay").ToString();
            }
            int autopayValue = 0;
            int.TryParse(autopay, out autopayValue);

            string pay_model = "";
            if (json.ContainsKey("pay_model"))
            {
                pay_model = json.GetValue("pay_model").ToString();
            }
            int pay_modelValue = 0;
            int.TryParse(pay_model, out pay_modelValue);

            string signatory_code = "";
            if (json.ContainsKey("signatory_code"))
            {
                signatory_code = json.GetValue("signatory_code").ToString();
            }

            string pay_limit = "";
            if (json.ContainsKey("pay_limit"))
            {
                pay_limit = json.GetValue("pay_limit").ToString();
            }

            decimal pay_limitValue = 0;
            decimal.TryParse(pay_limit, out pay_limitValue);

            string errmsg = "操作失败";

            // 返回响应
            Dictionary<string, object> member = new Dictionary<string, object>();
            member.Add("union_id", JTCYunInfo.UnionId);
            member.Add("service_name", "sync_car_autopay_state");

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", requestId);
            data.Add("timestamp", Upload_JTC.GetTimeStamp());
            data.Add("state", 0);
            data.Add("errmsg", errmsg);

            if (!string.IsNullOrEmpty(car_number))
            {
                // Every in-park row with this plate is updated, not only the latest one.
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set autopay=" + autopayValue + ",pay_model=" + pay_modelValue + ",autopaylimit=" + pay_limitValue + " where  plateNumber='" + SqlText(car_number) + "'");
            }
            
            errmsg = "成功";


            data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                data["state"] = 1;
            }
            else
            {
                data["state"] = 0;
            }
            member.Add("data", data);
            member.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));


                PublishAsync(JsonConvert.SerializeObject(member), "out/core/response/" + JTCYunInfo.parkId);


        }

        /// <summary>
        /// 捷停车返回输入车牌信息查询是否已开通自动扣费
        /// </summary>
        /// <param name="json"></param>
        private static void car_autopay_state(JObject json)
        {
            // Handles the server's answer on whether a plate has pre-authorized payment. The
            // details come from the first element of the results array, but state is read from the
            // outer message first. With state 1 the flags are stored on the plate's in-park
            // records, and when autopay is also 1 a pending exit vehicle with that plate may be
            // passed to Upload_JTC.car_autopay_coupon.
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            // Without results the message is ignored entirely and nothing is written.
            if (!json.ContainsKey("results")) return;
            string results = json.GetValue("results").ToString();
            JArray array = null;
            try
            {
                array = (JArray)JsonConvert.DeserializeObject(results);
                if(array!=null && array.Count>0)
                {
                    // json is replaced by the first result so the field reads below come from it;
                    // if results is empty, not an array, or its first element is not an object,
                    // the outer message is read instead.
                    json =(JObject) array[0];
                }

            }
            catch (Exception ex)
            {
            }

            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }

            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }

            string balance = "";
            if (json.ContainsKey("balance"))
            {
                balance = json.GetValue("balance").ToString();
            }

            string autopay = "";
            if (json.ContainsKey("autopay"))
            {
                autopay = json.GetValue("autopay").ToString();
            }
            int autopayValue = 0;
            int.TryParse(autopay, out autopayValue);

            string pay_model = "";
            if (json.ContainsKey("pay_model"))
            {
                pay_model = json.GetValue("pay_model").ToString();
            }
            int pay_modelValue = 0;
            int.TryParse(pay_model, out pay_modelValue);

            string pay_limit = "";
            if (json.ContainsKey("pay_limit"))
            {
                pay_limit = json.GetValue("pay_limit").ToString();
            }
            decimal pay_limitValue = 0;
            decimal.TryParse(pay_limit, out pay_limitValue);

            if(!string.IsNullOrEmpty(car_number) && "1".Equals(state))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set autopay=" + autopayValue + ",pay_model=" + pay_modelValue + ",autopaylimit=" + pay_limitValue + " where  plateNumber='" + SqlText(car_number) + "'");
            }
            //开通自动扣费
            if ("1".Equals(autopay) && "1".Equals(state))
            {
                //只有固定标准了有效
                if ("1".Equals(pay_model))
                {
                    // pay_model 1 passes 1 as the second argument to
                    // Upload_JTC.car_autopay_coupon; any other pay_model takes the else branch,
                    // which passes 2. The search is otherwise identical.
                    int sumkey = -1;
                    foreach (KeyValuePair<int, ParkPlateInfo> child in Form_Main.InOutPlateList)
                    {
                        // Form_Main.InOutPlateList is keyed by index into Form_Main.controlList.
                        // Only the first vehicle with this plate standing at an exit channel, or
                        // at a channel whose inControlPayCharge is 1, is considered, and nothing
                        // is sent unless JTCYunInfo.IsOpenAutoPay is 1.
                        if ((Form_Main.controlList[child.Key].cIOType == 2
                            || Form_Main.controlList[child.Key].controlOther.inControlPayCharge == 1)
                            && child.Value.plateNumber.Equals(car_number))
                        {
                            sumkey = child.Key;
                            if (JTCYunInfo.IsOpenAutoPay == 1)
                            {
                                Upload_JTC.car_autopay_coupon(child.Value, 1);
                            }
                            break;
                        }
                    }
                }
                else
                {
                    int sumkey = -1;
                    // Same search as above, used when pay_model is anything other than 1.
                    foreach (KeyValuePair<int, ParkPlateInfo> child in Form_Main.InOutPlateList)
                    {
                        if ((Form_Main.controlList[child.Key].cIOType == 2 || Form_Main.controlList[child.Key].controlOther.inControlPayCharge == 1)
                            && child.Value.plateNumber.Equals(car_number))
                        {
                            sumkey = child.Key;
                            if (JTCYunInfo.IsOpenAutoPay == 1)
                            {
                                Upload_JTC.car_autopay_coupon(child.Value, 2);
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 捷停车商业微信返回缴费结果，智行返回交易结果,
        /// </summary>
        /// <param name="json"></param>
        private static void payment_result(JObject json)
        {
            // Books a payment the server reports for a stay and answers on the core response
            // topic. A trade_no already stored as yunOrderNumber is acknowledged as success
            // without booking again. Otherwise cached discounts for the order are reapplied, the
            // fee is recalculated, and with state 1 the amount is saved as a prepayment, followed
            // by either an exit pass for the vehicle or a payment notice to the UI and socket
            // clients.
            if (favourArrayList == null)
            {
                favourArrayList = new Dictionary<string, JArray>();
            }

            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string state = "";

            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();

            }

            string order_id = "";
            if (json.ContainsKey("order_id"))
            {
                order_id = json.GetValue("order_id") == null ? "" : json.GetValue("order_id").ToString();
            }

            string orderNumber = "";
            if (json.ContainsKey("trade_no"))
            {
                orderNumber = json.GetValue("trade_no").ToString();
            }

            string plateNumber = "";
            if (json.ContainsKey("car_number"))
            {
                plateNumber = json.GetValue("car_number").ToString();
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
            int pay_channelValue = 0;
            int.TryParse(pay_channel, out pay_channelValue);

            string out_channel_id = "";
            if (json.ContainsKey("out_channel_id"))
            {
                out_channel_id = json.GetValue("out_channel_id").ToString();
            }
            int out_channel_idValue = 0;
            int.TryParse(out_channel_id, out out_channel_idValue);
            string pay_type = "";
            if (json.ContainsKey("pay_type"))
            {
                pay_type = json.GetValue("pay_type").ToString();
            }
            decimal pay_money = 0;
            // arrive_money must be present: without it GetValue returns null and ToString throws,
            // which ReceiveJson logs with no reply. A non-numeric amount becomes 0, which later
            // counts as success without a prepayment row.
            decimal.TryParse(json.GetValue("arrive_money").ToString(), out pay_money);

            string pay_time = "";
            if (json.ContainsKey("pay_time"))
            {
                pay_time = json.GetValue("pay_time").ToString();
            }

            long pay_timeValue = 0;
            long.TryParse(pay_time, out pay_timeValue);
            // pay_time is converted through DateUtil.GetDateTime and formatted as yyyy-MM-dd
            // HH:mm:ss; a missing or non-numeric pay_time converts the value 0.
            string pay_timeValue2 = DateUtil.GetDateTime(pay_timeValue).ToString("yyyy-MM-dd HH:mm:ss");



            string errmsg = "操作失败";

            // 返回响应
            Dictionary<string, object> member = new Dictionary<string, object>();
            member.Add("union_id", JTCYunInfo.UnionId);
            member.Add("service_name", "payment_result");

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", requestId);
            data.Add("order_id", order_id);
            data.Add("trade_no", orderNumber);
            data.Add("state", 0);
            data.Add("errmsg", errmsg);

            int count23 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlText(orderNumber) + "'");
            if (count23 > 0)
            {
                // A duplicate is logged and answered as success; no discounts are reapplied and
                // nothing is booked.
                NetWorkLog.Save("订单号已存在：" + orderNumber);
                errmsg = "成功";
            }
            else
            {


                string parking_serialValue = order_id;
                //旧优惠
                if (!string.IsNullOrEmpty(order_id) && favourArrayList.ContainsKey(order_id))
                {
                    // Discounts cached under order_id by query_price are taken out of the cache
                    // and saved again for this plate. parking_serialValue equals order_id, so the
                    // removal deletes the entry just read and each cached list is reapplied at
                    // most once. This happens before state is checked, so the discounts are saved
                    // even when the payment state is not 1.
                    JArray favourArray = favourArrayList[order_id];
                    if (favourArray != null && favourArray.Count > 0)
                    {
                        if (favourArrayList.ContainsKey(parking_serialValue))
                        {
                            favourArrayList.Remove(parking_serialValue);
                        }
                        for (int i = 0; i < favourArray.Count; i++)
                        {
                            JObject favourChild = null;
                            try
                            {
                                favourChild = (JObject)favourArray[i];
                            }
                            catch (Exception ex2)
                            {
                            }
                            if (favourChild != null)
                            {
                                favourAdd(plateNumber, favourChild);
                            }
                        }
                    }
                }

                //1现金2银联3微信4支付宝
                int prePayType = 4;
                // pay_type maps to a local prepay type: prepay, wallet, scancode and any unlisted
                // value give 4, sweepcode gives 6 and autopay gives 3.
                switch (pay_type)
                {
                    case "prepay":
                    case "wallet":
                    case "scancode":
                        prePayType = 4;
                        break;
                    case "sweepcode":
                        prePayType = 6;
                        break;
                    case "autopay":
                        prePayType = 3;
                        break;
                }

                PayMsg payMsg = new PayMsg();
                payMsg.PlateNumber = plateNumber;
                payMsg.Money = pay_money;
                payMsg.PrePayType = prePayType;
                payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);

                // An exit pass is prepared only when out_channel_id is a positive number and the
                // plate starts with 无 or 临. A local channel with that number, not in camera state
                // 3, must be an exit; when no local channel matches, the pass goes to socket
                // clients if any are connected.
                bool isSendGate = false;
                int key = -1;
                //预付费才卡抬杆
                if (out_channel_idValue > 0 && ("无".Equals(plateNumber.Substring(0,1)) || "临".Equals(plateNumber.Substring(0, 1))))
                {
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        if (Form_Main.controlList[i].cNumber.ToString().Equals(out_channel_id) && Form_Main.controlList[i].cCameraState != 3)
                        {
                            key = i;
                            break;
                        }
                    }
                    if (key >= 0)
                    {
                        //监听的是出口
                        if (Form_Main.controlList[key].cIOType == 2)
                        {
                            isSendGate = true;
                        }
                    }
                    else
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            isSendGate = true;
                        }
                    }
                }


                bool isSuccess = false;
                // Fee lookup, booking and notification run only for state 1; any other state
                // answers with an error text and books nothing.
                if ("1".Equals(state))
                {
                    try
                    {
                        ControlInfo controlInfo = new ControlInfo();
                        controlInfo.cIOType = 2;
                        PlateInfo plateInfo2 = new PlateInfo();
                        plateInfo2.VNumber = plateNumber;
                        plateInfo2.PlateColor = "蓝色";
                        plateInfo2.inWay = 1;
                        //查看免费积分
                        ParkPlateInfo info = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin");
                        if (info == null || (!"计费成功".Equals(info.billMsg) && !"免费车辆".Equals(info.billMsg)))
                        {
                            errmsg = info == null ? "计费失败" : info.billMsg;

                        }
                        else
                        {
                            bool isFirstCalcFee = false;
                            //兼容上次通知预授权结果失败未获取到优惠券的bug
                            if (string.IsNullOrEmpty(order_id))
                            {
                                // With no order_id in the payment, the key is rebuilt from the
                                // in-park time formatted yyyyMMddHHmmss, an underscore and the
                                // in-park id, the same form query_price returns as order_id, so
                                // discounts cached under that key are still found.
                                order_id = info.InParkTime.ToString("yyyyMMddHHmmss") + "_" + info.inParkId.ToString();

                                if (favourArrayList.ContainsKey(order_id))
                                {
                                    JArray favourArray = favourArrayList[order_id];
                                    if (favourArray != null && favourArray.Count > 0)
                                    {
                                        if (favourArrayList.ContainsKey(order_id))
                                        {
                                            favourArrayList.Remove(order_id);
                                        }
                                        for (int i = 0; i < favourArray.Count; i++)
                                        {
                                            JObject favourChild = null;
                                            try
                                            {
                                                favourChild = (JObject)favourArray[i];
                                            }
                                            catch (Exception ex2)
                                            {
                                            }
                                            if (favourChild != null)
                                            {
                                                favourAdd(plateNumber, favourChild);
                                                //重新计算下
                                                isFirstCalcFee = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // The fee is computed again only when a cached discount was reapplied
                            // in this branch, so the booked stay reflects it; a billing failure at
                            // that point leaves the payment unbooked.
                            bool isCalcRight = false;
                            if (isFirstCalcFee)
                            {
                                //重新计算下
                                info = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin");
                                if (info == null || (!"计费成功".Equals(info.billMsg) && !"免费车辆".Equals(info.billMsg)))
                                {
                                    errmsg = info == null ? "计费失败" : info.billMsg;

                                }
                                else
                                {
                                    isCalcRight = true;
                                }
                            }
                            else
                            {
                                isCalcRight = true;
                            }
                            if (isCalcRight)
                            {
                                payMsg.PlateNumber = info.plateNumber;

                                string modelstr = "未知";
                                // pay_channel codes become a channel label stored with the
                                // prepayment; unlisted codes give 未知.
                                switch (pay_channel)
                                {
                                    case "0": modelstr = "微信"; break;
                                    case "1": modelstr = "支付宝"; break;
                                    case "2": modelstr = "余额"; break;
                                    case "3": modelstr = "银联"; break;
                                    case "4": modelstr = "建行"; break;
                                    case "5": modelstr = "银盛"; break;
                                    case "10": modelstr = "工行"; break;
                                    case "17": modelstr = "农业银行"; break;
                                    default: modelstr = "未知"; break;
                                }
                                // A zero or negative amount counts as success without writing a
                                // prepayment row.
                                if (pay_money > 0)
                                {
                                    // The payment is saved with trade_no as the order number, the
                                    // formatted pay time and the channel label, under the
                                    // logged-in operator.
                                    ResultVO jt = ParkPlateDao.SavePrePayByPlate(info, "", pay_money, prePayType, Form_Main.user.userName, orderNumber, pay_timeValue2, modelstr);
                                    if (jt.Code != 1)
                                    {
                                        errmsg = ("数据库保存失败");
                                    }
                                    else
                                    {
                                        errmsg = "成功";
                                    }
                                }
                                else
                                {
                                    errmsg = "成功";
                                }
                                //单片机抬杆
                                if (isSendGate)
                                {
                                    // When an exit pass was prepared above it replaces the UI
                                    // payment notice: a local exit channel gets
                                    // onReceiveInOrOutPark with the plate as both plate and user
                                    // id, and otherwise socket clients get an AllMsg of type 4
                                    // carrying the channel number. The pass is sent even when
                                    // saving the prepayment failed.
                                    if (key >= 0)
                                    {
                                        //监听的是出口
                                        if (Form_Main.controlList[key].cIOType == 2)
                                        {
                                            isSendGate = true;
                                            MyDelegate.onReceiveInOrOutPark?.Invoke(plateNumber, plateNumber, key,
                                            (int)EnumUtil.Enum_ControlIOTYPE.Exit);
                                        }
                                    }
                                    else
                                    {
                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {
                                            isSendGate = true;
                                            AllMsg all = new AllMsg();
                                            all.Code = 1;
                                            all.Message = "成功";
                                            all.MsgType = 4;
                                            Dictionary<string, string> d = new Dictionary<string, string>();
                                            d.Add("carNumber", plateNumber);
                                            d.Add("userId", plateNumber);
                                            d.Add("gateId", out_channel_idValue.ToString());
                                            d.Add("type", (int.Parse((int)EnumUtil.Enum_ControlIOTYPE.Exit + "")).ToString());
                                            all.Data = d;
                                            string delString = JsonConvert.SerializeObject(all);
                                            SocketService.SendClientList(delString);

                                        }
                                    }
                                }
                                else
                                {

                                    // Without an exit pass, the UI delegate, when attached,
                                    // receives the payment notice with the current message, while
                                    // socket clients receive it only on success.
                                    payMsg.MsgType = 3;
                                    payMsg.Code = 200;
                                    payMsg.Message = errmsg;
                                    if (MyDelegate.onPayMsg != null)
                                    {
                                        MyDelegate.onPayMsg(payMsg);
                                    }
                                    if ("成功".Equals(errmsg))
                                    {
                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {
                                            AllMsg all = new AllMsg();
                                            all.Code = 1;
                                            all.Message = "成功";
                                            all.MsgType = 3;
                                            all.Data = payMsg;
                                            string delString = JsonConvert.SerializeObject(all);
                                            SocketService.SendClientList(delString);

                                        }
                                    }
                                }
                            }

                        }


                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("支付结果处理异常：" + ex.Message);
                    }
                }
                else
                {
                    errmsg = "state不等于1";
                }
            }


            data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                data["state"] = 1;
            }
            else
            {
                data["state"] = 0;
            }
            member.Add("data", data);
            member.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            
            PublishAsync(JsonConvert.SerializeObject(member), "out/core/response/" + JTCYunInfo.parkId);



        }


        /// <summary>
        /// 车主预授权扣费结果
        /// </summary>
        /// <param name="json"></param>
        private static void car_autopay(JObject json)
        {
            // Handles the result of a pre-authorized deduction. The amount is not taken from the
            // message but from Upload_JTC.car_autopayList, keyed by parking_serial, and that entry
            // is removed as soon as it is read, before anything else is checked. With state 1 and
            // order_status 100 or 0 the amount is saved as prepay type 3 with parking_serial as
            // the order number.
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string state = "";

            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }

            string order_id = "";
            if (json.ContainsKey("order_id"))
            {
                order_id = json.GetValue("order_id").ToString();
            }
            string parking_serial = "";
            if (json.ContainsKey("parking_serial"))
            {
                parking_serial = json.GetValue("parking_serial").ToString();
            }
            string plateNumber = "";
            if (json.ContainsKey("car_number"))
            {
                plateNumber = json.GetValue("car_number").ToString();
            }

            string pay_channel_desc = "";
            if (json.ContainsKey("pay_channel_desc"))
            {
                pay_channel_desc = json.GetValue("pay_channel_desc").ToString();
            }
            string order_status = "";
            if (json.ContainsKey("order_status"))
            {
                order_status = json.GetValue("order_status").ToString();
            }
            //1现金2银联3微信4支付宝
            int prePayType = 3;
            
            decimal needPay = 0;
            // Without a pending amount the amount stays 0, and the success path then reports 成功
            // without saving a prepayment.
            if(Upload_JTC.car_autopayList != null)
            {
                if (Upload_JTC.car_autopayList.ContainsKey(parking_serial))
                {
                    needPay = Upload_JTC.car_autopayList[parking_serial];
                    Upload_JTC.car_autopayList.Remove(parking_serial);
                }
            }
            
            string pay_time = "";
            if (json.ContainsKey("pay_time"))
            {
                pay_time = json.GetValue("pay_time").ToString();
            }



            string errmsg = "操作失败";


            // Duplicates are detected by parking_serial in yunOrderNumber; a match is only logged.
            int count23 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlText(parking_serial) + "'");
            if (count23 > 0)
            {
                NetWorkLog.Save("订单号已存在：" + parking_serial);
                errmsg = "成功";
            }
            else
            {
                PayMsg payMsg = new PayMsg();
                payMsg.PlateNumber = plateNumber;
                payMsg.Money = needPay;
                payMsg.PrePayType = prePayType;
                payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);

                // Only state 1 with order_status 100 or 0 counts as paid; every other combination
                // ends with an error text and no booking.
                if ("1".Equals(state) && ("100".Equals(order_status) || "0".Equals(order_status)))
                {
                    try
                    {
                        ControlInfo controlInfo = new ControlInfo();
                        controlInfo.cIOType = 2;
                        PlateInfo plateInfo2 = new PlateInfo();
                        plateInfo2.VNumber = plateNumber;
                        plateInfo2.PlateColor = "蓝色";
                        plateInfo2.inWay = 1;
                        //查看免费积分
                        ParkPlateInfo info = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin");
                        if (info == null || (!"计费成功".Equals(info.billMsg) && !"免费车辆".Equals(info.billMsg)))
                        {
                            errmsg = info == null ? "计费失败" : info.billMsg;

                        }
                        else
                        {
                            payMsg.PlateNumber = info.plateNumber;

                            string modelstr = pay_channel_desc;
                           
                            if (needPay > 0)
                            {
                                // pay_time is passed on exactly as received, without the
                                // conversion payment_result applies, and pay_channel_desc serves
                                // as the channel label.
                                ResultVO jt = ParkPlateDao.SavePrePayByPlate(info, "", needPay, prePayType, Form_Main.user.userName, parking_serial, pay_time, modelstr);
                                if (jt.Code != 1)
                                {
                                    errmsg = ("数据库保存失败");
                                }
                                else
                                {
                                    errmsg = "成功";
                                }
                            }
                            else
                            {
                                errmsg = "成功";
                            }

                            // There is no exit pass here: the UI delegate, when attached, gets the
                            // notice and socket clients get it only on success.
                            payMsg.MsgType = 3;
                            payMsg.Code = 200;
                            payMsg.Message = errmsg;
                            if (MyDelegate.onPayMsg != null)
                            {
                                MyDelegate.onPayMsg(payMsg);
                            }
                            if ("成功".Equals(errmsg))
                            {
                                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg all = new AllMsg();
                                    all.Code = 1;
                                    all.Message = "成功";
                                    all.MsgType = 3;
                                    all.Data = payMsg;
                                    string delString = JsonConvert.SerializeObject(all);
                                    SocketService.SendClientList(delString);

                                }
                            }
                           
                        }


                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("支付结果处理异常：" + ex.Message);
                    }
                }
                else
                {
                    errmsg = "state不等于1";
                }
            }
            

            
        }


        /// <summary>
        /// 确认发起人脸支付
        /// </summary>
        /// <param name="json"></param>
        private static void face_pay(JObject json)
        {
            // Handles a face-payment result in the same way as car_autopay, with these
            // differences: the plate comes from the in-park record whose id is the last
            // underscore-separated part of parking_serial, the prepay type is 6, the channel label
            // is fixed, the duplicate check uses parking_serial and transaction_id is passed as
            // the order number.
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string state = "";

            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }

            string transaction_id = "";
            if (json.ContainsKey("transaction_id"))
            {
                transaction_id = json.GetValue("transaction_id").ToString();
            }

            string parking_serial = "";
            if (json.ContainsKey("parking_serial"))
            {
                parking_serial = json.GetValue("parking_serial").ToString();
            }
            string inParkId = "";
            if (!string.IsNullOrEmpty(parking_serial))
            {
                inParkId = parking_serial.Substring(parking_serial.LastIndexOf("_") + 1);
            }
            long inParkIdValue = 0;
            // A non-numeric suffix gives record id 0.
            long.TryParse(inParkId, out inParkIdValue);


            string order_status = "";
            if (json.ContainsKey("order_status"))
            {
                order_status = json.GetValue("order_status").ToString();
            }
            //1现金2银联3微信4支付宝
            int prePayType = 6;

            // As in car_autopay, the pending amount is taken from Upload_JTC.car_autopayList and
            // removed at once; a missing entry means 0 and success without a booking.
            decimal needPay = 0;
            if (Upload_JTC.car_autopayList != null)
            {
                if (Upload_JTC.car_autopayList.ContainsKey(parking_serial))
                {
                    needPay = Upload_JTC.car_autopayList[parking_serial];
                    Upload_JTC.car_autopayList.Remove(parking_serial);
                }
            }

            string pay_time = "";
            if (json.ContainsKey("pay_time"))
            {
                pay_time = json.GetValue("pay_time").ToString();
            }



            string errmsg = "操作失败";


            int count23 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlText(parking_serial) + "'");
            if (count23 > 0)
            {
                NetWorkLog.Save("订单号已存在：" + parking_serial);
                errmsg = "成功";
            }
            else
            {

             // The plate comes from the database rather than the message, so billing and the
             // notice use the plate recorded on the in-park record.
             string   plateNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where id=" + inParkIdValue);

                PayMsg payMsg = new PayMsg();
                payMsg.PlateNumber = plateNumber;
                payMsg.Money = needPay;
                payMsg.PrePayType = prePayType;
                payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);

                if ("1".Equals(state) && ("100".Equals(order_status) || "0".Equals(order_status)))
                {
                    try
                    {
                        ControlInfo controlInfo = new ControlInfo();
                        controlInfo.cIOType = 2;
                        PlateInfo plateInfo2 = new PlateInfo();
                        plateInfo2.VNumber = plateNumber;
                        plateInfo2.PlateColor = "蓝色";
                        plateInfo2.inWay = 1;
                        //查看免费积分
                        ParkPlateInfo info = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin");
                        if (info == null || (!"计费成功".Equals(info.billMsg) && !"免费车辆".Equals(info.billMsg)))
                        {
                            errmsg = info == null ? "计费失败" : info.billMsg;

                        }
                        else
                        {
                            payMsg.PlateNumber = info.plateNumber;

                            string modelstr = "微信/支付宝";

                            if (needPay > 0)
                            {
                                ResultVO jt = ParkPlateDao.SavePrePayByPlate(info, "", needPay, prePayType, Form_Main.user.userName, transaction_id, pay_time, modelstr);
                                if (jt.Code != 1)
                                {
                                    errmsg = ("数据库保存失败");
                                }
                                else
                                {
                                    errmsg = "成功";
                                }
                            }
                            else
                            {
                                errmsg = "成功";
                            }

                            payMsg.MsgType = 3;
                            payMsg.Code = 200;
                            payMsg.Message = errmsg;
                            if (MyDelegate.onPayMsg != null)
                            {
                                MyDelegate.onPayMsg(payMsg);
                            }
                            if ("成功".Equals(errmsg))
                            {
                                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg all = new AllMsg();
                                    all.Code = 1;
                                    all.Message = "成功";
                                    all.MsgType = 3;
                                    all.Data = payMsg;
                                    string delString = JsonConvert.SerializeObject(all);
                                    SocketService.SendClientList(delString);

                                }
                            }

                        }


                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("支付结果处理异常：" + ex.Message);
                    }
                }
                else
                {
                    errmsg = "state不等于1";
                }
            }



        }

        /// <summary>
        /// 停车场计费请求
        /// </summary>
        /// <param name="json"></param>
        private static void query_price(JObject json)
        {
            // Answers a price query for a stay and is where discounts from the server first
            // arrive. Any favourList entries are saved for the plate, cached in favourArrayList,
            // reflected in the fee calculation and then deleted again before the reply, so the
            // figures returned include them while the database keeps none; payment_result
            // reapplies the cached list later. pay_scene 1 looks up the vehicle at an exit
            // channel, 0 and 2 look it up by car_number, and any other scene answers state 0 with
            // an empty message.
            if (favourArrayList == null)
            {
                favourArrayList = new Dictionary<string, JArray>();
            }

            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }

            int pay_scene = 0;
            // pay_scene must be present; if it is missing, GetValue returns null and ToString
            // throws before any reply is built. A non-numeric value becomes 0, the by-plate
            // lookup.
            int.TryParse(json.GetValue("pay_scene").ToString(), out pay_scene);

            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }

            string order_id = "";
            if (json.ContainsKey("order_id"))
            {
                order_id = json.GetValue("order_id").ToString();
            }
            string channel_id = "0";
            if (json.ContainsKey("out_channel_id"))
            {
                channel_id = json.GetValue("out_channel_id").ToString();
            }

            string query_order_no = "";
            if (json.ContainsKey("query_order_no"))
            {
                query_order_no = json.GetValue("query_order_no").ToString();
            }
            //旧优惠
            string favourList = "";
            if (json.ContainsKey("favourList"))
            {
                favourList = json.GetValue("favourList").ToString();
            }
            List<int> freeIds = null;
            JArray favourArray = null;
            if (!string.IsNullOrEmpty(favourList))
            {
                try
                {
                    // A favourList that is not a JSON array is ignored. An array is cached only
                    // when order_id is non-empty, replacing any earlier list for that order.
                    favourArray = (JArray)JsonConvert.DeserializeObject(favourList);
                }
                catch (Exception ex)
                {
                }

                if (favourArray != null && favourArray.Count > 0)
                {
                    if (!string.IsNullOrEmpty(order_id))
                    {
                        if (favourArrayList.ContainsKey(order_id))
                        {
                            favourArrayList.Remove(order_id);
                        }
                        favourArrayList.Add(order_id, favourArray);
                    }

                    freeIds = new List<int>();
                    for (int i = 0; i < favourArray.Count; i++)
                    {
                        JObject favourChild = null;
                        try
                        {
                            favourChild = (JObject)favourArray[i];
                        }
                        catch (Exception ex)
                        {
                        }
                        if (favourChild != null)
                        {
                            // favourAdd saves each entry against car_number, so in scene 1 the
                            // discounts land on whatever stay that plate has, even though the
                            // price is then looked up by channel. Ids of failed saves, which are
                            // 0, are collected as well.
                            int result = favourAdd(car_number, favourChild);
                            freeIds.Add(result);
                        }
                    }
                }
            }

            string errmsg = "";

            // 返回响应
            Dictionary<string, object> member = new Dictionary<string, object>();
            member.Add("union_id", JTCYunInfo.UnionId);
            member.Add("service_name", "query_price");

            // The reply is prefilled with neutral values, state 0 with zeros and empty strings, so
            // every field is present even when no vehicle is found.
            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("state", 0);
            d.Add("errmsg", errmsg);
            d.Add("free_out_time", 0);
            d.Add("query_time", DateUtil.GetTimeSpan(DateTime.Now));
            d.Add("duration", 0);
            d.Add("derate_money", "");
            d.Add("derate_duration", 0);
            d.Add("park_id", JTCYunInfo.parkId);
            d.Add("order_id", "");
            d.Add("query_order_no", query_order_no);
            d.Add("price", "");
            d.Add("total", "");
            d.Add("position", "");
            d.Add("in_time", "");
            d.Add("car_number", car_number);
            d.Add("requestId", requestId);


            // controlInfo and plateInfo2 describe an exit lookup with a fixed plate colour;
            // VNumber is filled in per scene before GetPlateInfo is called.
            ControlInfo controlInfo = new ControlInfo();
            controlInfo.cIOType = 2;
            PlateInfo plateInfo2 = new PlateInfo();
            plateInfo2.VNumber = "";
            plateInfo2.PlateColor = "蓝色";
            plateInfo2.inWay = 1;
            ParkPlateInfo info = null;
            switch (pay_scene)
            {
                case 1:
                    //出口无感计费
                    long channel_idValue = 0;
                    long.TryParse(channel_id, out channel_idValue);
                    // Scene 1 needs a positive out_channel_id; a missing field keeps the default 0
                    // and is rejected.
                    if (channel_idValue <= 0)
                    {
                        errmsg = "通道编号必须大于0";
                    }
                    else
                    {
                        int key = -1;
                        for (int j = 0; j < Form_Main.controlList.Count; j++)
                        {
                            if (Form_Main.controlList[j].cNumber == channel_idValue && Form_Main.controlList[j].cCameraState != 3)
                            {

                                key = j;
                                break;
                            }
                        }
                        if (key < 0)
                        {
                            // A channel not handled locally is looked up in
                            // ReceiveClientAllMsg.CLientPlateList, keyed by channel number; when
                            // an entry exists, its plate is billed here with the extra
                            // GetPlateInfo arguments true and false.
                            if (ReceiveClientAllMsg.CLientPlateList.ContainsKey(channel_idValue))
                            {
                                info = ReceiveClientAllMsg.CLientPlateList[channel_idValue];
                                plateInfo2.VNumber = info.plateNumber;
                                info = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin", true,false);
                            }
                            else
                            {
                                errmsg = "此通道现在没有车辆出场";
                            }
                        }
                        else
                        {
                            // For a local channel the waiting vehicle comes from
                            // Form_Main.InOutPlateList, keyed by the channel's index in
                            // controlList.
                            if (Form_Main.InOutPlateList.ContainsKey(key))
                            {
                                info = Form_Main.InOutPlateList[key];
                            }
                            else
                            {
                                errmsg = "此通道现在没有车辆出场";
                            }
                        }
                        // Whatever its source, the stay must still exist in
                        // Sys_Park_InParkRecords; a vehicle whose record is gone gives the
                        // no-vehicle message, which also replaces any earlier error text.
                        if (info == null || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + info.inParkId) <= 0)
                        {
                            errmsg = "此通道现在没有车辆出场";
                        }
                        else
                        {
                            if (info.inParkId > 0)
                            {
                                // The plate is refreshed from the in-park record before billing,
                                // so the plate stored on that record, not the captured one, is
                                // what gets billed.
                                info.info.VNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where  id=" + info.inParkId);
                            }

                            // Billing uses the vehicle's own control info and the logged-in
                            // operator, unlike the other lookups in this class, which use a fixed
                            // exit description and admin.
                            info = ParkPlateDao.GetPlateInfo(info.controlInfo, info.info, Form_Main.user.userName, true,false);

                            if (info == null || (!"计费成功".Equals(info.billMsg) && !"免费车辆".Equals(info.billMsg)))
                            {
                                errmsg = info == null ? "计费失败请检查收费标准" : info.billMsg;

                            }
                            else
                            {
                                d["car_number"] = info.plateNumber;
                                //注意：出场时才需要处理
                                d["free_out_time"] = ParkConfig.prepayFreeTime;
                                d["duration"] = info.parkHourMinutes;
                                d["derate_money"] = info.freeMoney > 0 ? Math.Round(info.freeMoney, 2).ToString() : "0";
                                int derate_duration = 0;
                                if (info.freeInfoList != null && info.freeInfoList.Count > 0)
                                {
                                    // derate_duration sums freeTime over free entries of type 1
                                    // only: two such entries of 30 and 60 give 90, while money or
                                    // percentage entries add nothing.
                                    for (int i = 0; i < info.freeInfoList.Count; i++)
                                    {
                                        if (info.freeInfoList[i].freeType == 1)
                                        {
                                            derate_duration += info.freeInfoList[i].freeTime;
                                        }
                                    }

                                }
                                d["derate_duration"] = derate_duration;
                                // order_id is the in-park time formatted yyyyMMddHHmmss, an
                                // underscore and the in-park id; payment_result rebuilds the same
                                // key when a payment arrives without order_id.
                                d["order_id"] = info.InParkTime.ToString("yyyyMMddHHmmss") + "_" + info.inParkId.ToString();

                                // Amounts are rounded to two places with the default to-even
                                // rounding of Math.Round on decimal and sent as strings, with 0
                                // for non-positive values: a nowPayMoney of 12.345 is sent as
                                // 12.34 and 12.355 as 12.36.
                                d["price"] = info.nowPayMoney > 0 ? Math.Round(info.nowPayMoney, 2).ToString() : "0";
                                d["total"] = info.receiveMoney > 0 ? Math.Round(info.receiveMoney, 2).ToString() : "0";
                                d["in_time"] = DateUtil.GetTimeSpan(info.InParkTime); //记录停车的起始时间

                                errmsg = "成功";

                                //捷停车需要
                                if (favourArray != null && favourArray.Count > 0)
                                {
                                    //兼容上次支付结果,后优惠已到账bug
                                    if (string.IsNullOrEmpty(order_id))
                                    {
                                        // When the query came without order_id, the discount list
                                        // is cached under the order_id built above, so a later
                                        // payment carrying that id, or none, still finds it.
                                        order_id = info.InParkTime.ToString("yyyyMMddHHmmss") + "_" + info.inParkId.ToString();

                                        if (favourArrayList.ContainsKey(order_id))
                                        {
                                            favourArrayList.Remove(order_id);
                                        }
                                        favourArrayList.Add(order_id, favourArray);
                                    }
                                }
                            }
                        }
                    }

                    break;
                case 0:
                case 2:
                    //远程计费
                    bool have = true;
                    // Scenes 0 and 2 need an in-park record with exactly this plate; otherwise the
                    // reply is 车牌不存在, and discounts saved above are still removed below.
                    int countCarNumber = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + SqlText(car_number) + "'");
                    if (countCarNumber <= 0)
                    {
                        have = false;
                    }

                    if (have)
                    {
                        plateInfo2.VNumber = car_number;
                        info = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin");
                        if (info != null && ("计费成功".Equals(info.billMsg) || "免费车辆".Equals(info.billMsg)))
                        {
                            d["car_number"] = info.plateNumber;
                            //注意：出场时才需要处理
                            d["free_out_time"] = ParkConfig.prepayFreeTime;
                            d["duration"] = info.parkHourMinutes;
                            d["derate_money"] = info.freeMoney > 0 ? Math.Round(info.freeMoney, 2).ToString() : "0";
                            int derate_duration = 0;
                            if (info.freeInfoList != null && info.freeInfoList.Count > 0)
                            {
                                for (int i = 0; i < info.freeInfoList.Count; i++)
                                {
                                    if (info.freeInfoList[i].freeType == 1)
                                    {
                                        derate_duration += info.freeInfoList[i].freeTime;
                                    }
                                }

                            }
                            d["derate_duration"] = derate_duration;
                            d["order_id"] = info.InParkTime.ToString("yyyyMMddHHmmss") + "_" + info.inParkId.ToString();

                            d["price"] = info.nowPayMoney > 0 ? Math.Round(info.nowPayMoney, 2).ToString() : "0";
                            d["total"] = info.receiveMoney > 0 ? Math.Round(info.receiveMoney, 2).ToString() : "0";
                            d["in_time"] = DateUtil.GetTimeSpan(info.InParkTime); //记录停车的起始时间
                            errmsg = "成功";

                            //捷停车需要
                            if (favourArray != null && favourArray.Count > 0)
                            {
                                //兼容上次支付结果,后优惠已到账bug
                                if (string.IsNullOrEmpty(order_id))
                                {
                                    order_id = info.InParkTime.ToString("yyyyMMddHHmmss") + "_" + info.inParkId.ToString();

                                    if (favourArrayList.ContainsKey(order_id))
                                    {
                                        favourArrayList.Remove(order_id);
                                    }
                                    favourArrayList.Add(order_id, favourArray);
                                }
                            }
                        }
                        else
                        {
                            errmsg = info == null ? "计费失败请检查收费标准" : info.billMsg;

                        }
                    }
                    else
                    {
                        errmsg = "车牌不存在";
                    }
                    break;


            }
            d["errmsg"] = errmsg;
            //失败删除资源
            if (freeIds != null && freeIds.Count > 0)
            {
                // Every free-detail row saved from favourList is deleted here, whether or not
                // pricing succeeded, so the discounts only shaped the figures in this reply; the
                // cached favourArrayList entry is what lets payment_result save them again when
                // the payment arrives.
                for (int i = 0; i < freeIds.Count; i++)
                {
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_OutParkRecords_FreeDetails where id=" + freeIds[i]);

                }
            }
            if ("成功".Equals(errmsg))
            {
                d["state"] = 1;
            }
            else
            {
                d["state"] = 0;
            }
            member.Add("data", d);
            member.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(d), JTCYunInfo.Secret));

            PublishAsync(JsonConvert.SerializeObject(member), "out/core/response/" + JTCYunInfo.parkId);
        }




        /// <summary>
        /// 商业优惠
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static int favourAdd(string plateNumber, JObject json)
        {
            // Saves one merchant discount for the plate's current stay and returns the free-detail
            // id, or 0 if billing or saving fails; query_price and payment_result call it per
            // favourList entry. favourModel maps to local free types: 0 to 2 with favourValue as
            // money, 1 to 1 with hours turned into minutes, 2 to 5 with value 0, and 5 to 3 with a
            // reduction percentage.
            int result = 0;
            int b = 0;
            string favourSn = "";
            if (json.ContainsKey("favourSn"))
            {
                favourSn = json.GetValue("favourSn").ToString();
            }

            string favourName = "";
            if (json.ContainsKey("favourName"))
            {
                favourName = json.GetValue("favourName").ToString();
            }

            string storeName = "";
            if (json.ContainsKey("storeName"))
            {
                storeName = json.GetValue("storeName").ToString();
            }
            
            string favourModel = "";
            if (json.ContainsKey("favourModel"))
            {
                favourModel = json.GetValue("favourModel").ToString();
            }

            string favourValue = "";
            if (json.ContainsKey("favourValue"))
            {
                favourValue = json.GetValue("favourValue").ToString();
            }



            int freetype_type = 0;
            // int.Parse throws on a missing or non-numeric favourModel, which aborts the caller's
            // loop and, through ReceiveJson's catch, its reply. Unlisted numbers leave free type 0
            // with value 0.
            switch (int.Parse(favourModel))
            {
                //0：减免金额
                case 0: freetype_type = 2; break;
                //1：减免时长
                case 1: freetype_type = 1; break;
                //2：减免比例
                case 2: freetype_type = 5; break;
                //5：折扣
                case 5: freetype_type = 3; break;
            }
            FreeMsg freeMsg = new FreeMsg();
            freeMsg.FreeType = freetype_type;
            freeMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), freeMsg.FreeType);
            freeMsg.PlateNumber = plateNumber;
            switch (freetype_type)
            {
                //0：减免金额
                case 2: freeMsg.freeValue = favourValue; break;
                //1：减免时长
                case 1:
                    decimal favourValue2 = 0;
                    decimal.TryParse(favourValue, out favourValue2);
                    // Hours become whole minutes with truncation: 1.5 gives 90 and 0.01 gives 0.
                    favourValue2 = 60 *favourValue2;
                    freeMsg.freeValue = ((int)favourValue2).ToString();
                    break;
                //2：折扣
                case 3:
                    decimal favourValue3 = 0;
                    decimal.TryParse(favourValue, out favourValue3);
                    // favourValue 0.8 gives 100 - 80 = 20 and 0.75 gives 25; a value that does not
                    // parse gives 100.
                    freeMsg.freeValue = (100 - (int)(favourValue3 * 100)).ToString();
                    break;
                default: freeMsg.freeValue = "0"; break;
            }


            string errmsg = "";
                ControlInfo controlInfo = new ControlInfo();
                controlInfo.cIOType = 2;
                PlateInfo plateInfo2 = new PlateInfo();
                plateInfo2.VNumber = plateNumber;
                plateInfo2.PlateColor = "蓝色";
                plateInfo2.inWay = 1;
                //查看免费积分
                ParkPlateInfo info = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin");
                if (info == null || (!"计费成功".Equals(info.billMsg) && !"免费车辆".Equals(info.billMsg)))
                {
                    errmsg = info == null ? "计费失败" : info.billMsg;

                }
                else
                {

                    // storeName from the message is stored with the discount, b passes 0 as the
                    // validity argument, and a fixed remark labels it as a merchant discount.
                    ResultVO tempResultVO = ParkPlateDao.SaveFreeByPlate(info, "", freeMsg.freeValue, favourSn, storeName, b, freetype_type, "捷停车商业优惠券", Form_Main.user.userName);
                    if (tempResultVO.Code > 0 && tempResultVO.data != null)
                    {
                        result = (int)tempResultVO.data;
                    }
                }
            
            // Every call is logged with its result, so a 0 in the log marks a discount that was
            // not saved.
            NetWorkLog.Save("收到商业优惠券：" + favourSn + "|freeType=" + freetype_type + "|freeValue=" + freeMsg.freeValue +"|result="+result);
            return result;
        }


        /// <summary>
        /// 车辆入场（主动）
        /// </summary>
        /// <param name="json"></param>
        private static void nolicence_in_park(JObject json)
        {
            // Lets the server admit a vehicle without a readable plate at an entrance channel.
            // car_number serves as both plate and user id, and a stay already recorded with that
            // value as noLicenceUserId is refused as a repeat entry. park_id must be present, or
            // ToString on null throws here before any reply is built.
            string park_id = json.GetValue("park_id").ToString();

            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string car_numberNew = car_number;

            long gateId = 0;
            // channel_id falls back to 0 when absent, and 0 then has to match a channel number
            // like any other value.
            long.TryParse(json.ContainsKey("channel_id") ? json.GetValue("channel_id").ToString() : "0", out gateId);
            string errmsg = "操作失败";
            // 返回响应
            Dictionary<string, object> member = new Dictionary<string, object>();
            member.Add("union_id", JTCYunInfo.UnionId);
            member.Add("service_name", "nolicence_in_park");

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", requestId);
            data.Add("state", 0);
            data.Add("errmsg", errmsg);
            data.Add("car_number", car_number);

            string sql3 = @"SELECT id FROM Sys_Park_InParkRecords WHERE noLicenceUserId={0}";
            sql3 = string.Format(sql3, "'" + SqlText(car_numberNew) + "'");

            long id2 =DBHelper.ExecuteLongValue(sql3);
            if (id2 > 0)
            {
                errmsg = "重复入场";
            }
            else
            {
                int key = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    // Local channels in camera state 3 are skipped, so such a channel is treated
                    // as not local.
                    if (Form_Main.controlList[i].cNumber == gateId && Form_Main.controlList[i].cCameraState != 3)
                    {
                        key = i;
                        break;
                    }
                }
                if (key >= 0)
                {
                    // With ParkCameraListeningDiGan set to 1, an entrance channel whose DiGanFlag
                    // is false refuses the entry. The entrance check below comes second, so an
                    // exit channel passes this test and is then rejected as not an entrance.
                    bool havekey = true;
                    //抓拍入场判断
                    if (ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[key].cIOType == 1)
                    {
                        if (!Form_Main.controlList[key].DiGanFlag)
                        {
                            errmsg = "无牌车未触发地感禁止通行";
                            havekey = false;
                        }
                    }
                    if (havekey)
                    {
                        if (Form_Main.controlList[key].cIOType != 1)
                        {
                            errmsg = "此通道编号" + gateId + "不是入场通道";
                        }
                        else
                        {

                            //参数：无牌车/云平台注册车牌，无牌车/云平台注册车牌对应的子用户ID
                            MyDelegate.onReceiveInOrOutPark?.Invoke(car_number, car_number, key,
               (int)EnumUtil.Enum_ControlIOTYPE.Entrance);
                            // The entry itself is delegated to MyDelegate.onReceiveInOrOutPark; 成功
                            // is reported as soon as the call returns, and also when no handler is
                            // attached.
                            errmsg = "成功";
                        }
                        
                    }
                }
                else
                {
                    // A channel not handled locally but listed in V_Park_Control is passed to
                    // socket clients as an AllMsg of type 4. Success is reported even when no
                    // client is connected to receive it.
                    int count2 = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + gateId);
                    if (count2 > 0)
                    {

                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg all = new AllMsg();
                            all.Code = 1;
                            all.Message = "成功";
                            all.MsgType = 4;
                            Dictionary<string, string> d = new Dictionary<string, string>();
                            d.Add("carNumber", car_number);
                            d.Add("userId", car_number);
                            d.Add("gateId", gateId.ToString());
                            d.Add("type", (int.Parse((int)EnumUtil.Enum_ControlIOTYPE.Entrance + "")).ToString());
                            all.Data = d;
                            string delString = JsonConvert.SerializeObject(all);
                            SocketService.SendClientList(delString);
                        }
                        errmsg = "成功";
                    }
                    else
                    {
                        errmsg = "此通道编号" + gateId + "未找到";
                    }
                }

            }

            data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                data["state"] = 1;
            }
            else
            {
                data["state"] = 0;
            }
            member.Add("data", data);
            member.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data),JTCYunInfo.Secret));

            PublishAsync(JsonConvert.SerializeObject(member), "out/core/response/" + JTCYunInfo.parkId);
        }


        /// <summary>
        /// 黑名单管理
        /// </summary>
        private static void sync_black_list(JObject json)
        {
            // Creates, updates or deletes a blacklist entry identified by black_uuid. operate_type
            // 3 deletes; any other value inserts when the uuid is new and otherwise overwrites
            // plate, remark, creator and creation time. Success needs at least one affected row,
            // and the answer goes on the common response topic rather than the core one.
            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string operatorValue = "";
            if (json.ContainsKey("operator"))
            {
                operatorValue = json.GetValue("operator").ToString();
            }
            string black_uuid = "";
            if (json.ContainsKey("black_uuid"))
            {
                black_uuid = json.GetValue("black_uuid").ToString();
            }
            string resume = "";
            if (json.ContainsKey("resume"))
            {
                resume = json.GetValue("resume").ToString();
            }
            // 0:新注册 2:修改 3:删除
            string operate_type = "";
            if (json.ContainsKey("operate_type"))
            {
                operate_type = json.GetValue("operate_type").ToString();
            }
            string errmsg = "操作失败";
            // 返回响应
            Dictionary<string, object> member = new Dictionary<string, object>();
            member.Add("union_id", JTCYunInfo.UnionId);
            member.Add("service_name", "sync_black_list");
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", requestId);
            data.Add("timestamp", Upload_JTC.GetTimeStamp());
            data.Add("state", 0);
            data.Add("errmsg", errmsg);
            data.Add("black_uuid", black_uuid);


            int result = 0;
            // Whether an entry exists is decided by black_uuid alone, not by plate.
            int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where black_uuid='" + SqlText(black_uuid) + "'");

            if ("3".Equals(operate_type))
            {
                if (count > 0)
                {
                    result = DBHelper.ExecuteNonQuery("delete from Sys_Park_BlackPlate where black_uuid='" + SqlText(black_uuid) + "'");
                    if (result > 0)
                    {
                        errmsg = "成功";
                    }
                }
                else
                {
                    errmsg = "此车牌不存在";
                }
            }
            else
            {
                if (count <= 0)
                {
                    result = DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,black_uuid,remark,createName,createTime) values('" + SqlText(car_number) + "','" + SqlText(black_uuid) + "','" + SqlText(resume) + "','" + SqlText(operatorValue) + "',GetDate())");
                    if (result > 0)
                    {
                        errmsg = "成功";
                    }
                }
                else
                {
                    result = DBHelper.ExecuteNonQuery("update Sys_Park_BlackPlate set plateNumber='" + SqlText(car_number) + "',remark='" + SqlText(resume) + "',createName='" + SqlText(operatorValue) + "',createTime=GetDate()  where black_uuid='" + SqlText(black_uuid) + "'");
                    if (result > 0)
                    {
                        errmsg = "成功";
                    }
                }

            }

            data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                data["state"] = 1;
            }
            else
            {
                data["state"] = 0;
            }
            member.Add("data", data);
            member.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            PublishAsync(JsonConvert.SerializeObject(member), "out/common/response/" + JTCYunInfo.parkId);

        }



        /// <summary>
        /// 从服务器端获取车辆信息（停车场——>物业）
        /// </summary>
        /// <param name="json"></param>
        private static void get_car_status(JObject json)
        {

            // Answers the server's request for a vehicle's status. A message carrying state is
            // ignored and gets no reply, so only incoming requests are answered. Every branch
            // reports 成功: a plate with no in-park record, or one billing cannot resolve, gets a
            // default car type and a package type based on whether the plate is registered in
            // Sys_Park_Plate, with in_time and duration 0.
            if (json.ContainsKey("state"))
            {
                return;
            }

            // park_id is required; without it ToString on null throws before any reply.
            string park_id = json.GetValue("park_id").ToString();
            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }

            string errmsg = "操作失败";
            // 返回响应
            Dictionary<string, object> member = new Dictionary<string, object>();
            member.Add("union_id", JTCYunInfo.UnionId);
            member.Add("service_name", "get_car_status");
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", requestId);
            data.Add("timestamp", Upload_JTC.GetTimeStamp());
            data.Add("state", 0);
            data.Add("errmsg", errmsg);
            int countday = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where plateNumber='" + SqlText(car_number) + "'");
            int countnot = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + SqlText(car_number) + "'");
            if (countnot <= 0)
            {
                errmsg = "成功";
                data.Add("car_type", ("小型车"));
                data.Add("package_type", (countday > 0 ? "月卡套餐" : "临停套餐"));
                data.Add("in_time", 0);
                data.Add("duration", 0);
            }
            else
            {
                ControlInfo controlInfo = new ControlInfo();
                controlInfo.cIOType = 2;
                PlateInfo info2 = new PlateInfo();
                info2.VNumber = car_number;
                info2.PlateColor = "蓝色";
                info2.inWay = 1;
                ParkPlateInfo info = ParkPlateDao.GetPlateInfo(controlInfo, info2, "admin");
                if (info != null)
                {
                    errmsg = "成功";
                    data.Add("car_type", (info.plateTypeStr == null ? "" : info.plateTypeStr));
                    // authType 0 reports a temporary package and any other value a monthly one;
                    // duration is whole minutes since the entry time, truncated.
                    data.Add("package_type", (info.authType == 0 ? "临停套餐" : "月卡套餐"));
                    data.Add("in_time", DateUtil.GetTimeSpan(info.InParkTime));
                    data.Add("duration", (int)(DateTime.Now - info.InParkTime).TotalMinutes);
                }
                else
                {
                    errmsg = "成功";
                    data.Add("car_type", ("小型车"));
                    data.Add("package_type", (countday > 0 ? "月卡套餐" : "临停套餐"));
                    data.Add("in_time", 0);
                    data.Add("duration", 0);


                }
            }

            data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                data["state"] = 1;
            }
            else
            {
                data["state"] = 0;
            }
            member.Add("data", data);
            member.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            PublishAsync(JsonConvert.SerializeObject(member), "out/common/response/" + JTCYunInfo.parkId);
        }

        /// <summary>
        /// //清空通道/发送通道抓拍数据给服务器端(停车场——>物业)
        /// </summary>
        /// <param name="json"></param>
        private static void get_channel_status(JObject json)
        {

            // Requests a fresh capture on a channel. Messages carrying state are ignored. For a
            // local channel the capture is requested through MyDelegate.onReceiveCapture with
            // requestId as remark; for a channel listed in V_Park_Control it is sent to connected
            // socket clients. A reply is published from here only when the request could not be
            // dispatched.
            if (json.ContainsKey("state"))
            {
                return;
            }

            string park_id = json.GetValue("park_id").ToString();
            long channel_id = 0;
            // channel_id and passtype must be present; a missing one makes ToString throw before
            // any reply.
            long.TryParse(json.GetValue("channel_id").ToString(), out channel_id);
            int passtype = 0;
            int.TryParse(json.GetValue("passtype").ToString(), out passtype);

            //【此字段不为空侧表示发送最新图片】
            string passcode = "";
            if (json.ContainsKey("passcode"))
            {
                passcode = json.GetValue("passcode").ToString();
            }
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string errmsg = "操作失败";
            // 返回响应
            Dictionary<string, object> member = new Dictionary<string, object>();
            member.Add("union_id", JTCYunInfo.UnionId);
            member.Add("service_name", "get_channel_status");
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", requestId);
            data.Add("timestamp", Upload_JTC.GetTimeStamp());
            data.Add("state", 0);
            data.Add("errmsg", errmsg);
            data.Add("image_id", "");

            int key = -1;
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber == channel_id && Form_Main.controlList[i].cCameraState != 3)
                {
                    key = i;
                    break;
                }
            }
            if (key >= 0)
            {
                errmsg = "成功";
                MyDelegate.onReceiveCapture?.Invoke(key, requestId, ((int)EnumUtil.Enum_ControlTYPEINFO.Out_Capture), "");
            }
            else
            {
                int count2 = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + channel_id);
                if (count2 > 0)
                {
                    // Unlike set_open_strobe, the remote path counts as dispatched here only when
                    // at least one socket client is connected.
                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                    {
                        AllMsg all = new AllMsg();
                        all.Code = 1;
                        all.Message = "成功";
                        all.MsgType = ((int)EnumUtil.Enum_ControlTYPEINFO.Out_Capture);
                        Dictionary<string, string> d = new Dictionary<string, string>();
                        d.Add("gateId", channel_id.ToString());
                        d.Add("remark", requestId);
                        d.Add("ParkYunPayType", ((int)EnumUtil.Enum_ControlTYPEINFO.Out_Capture).ToString());
                        d.Add("topic", "");

                        all.Data = d;
                        string delString = JsonConvert.SerializeObject(all);
                        SocketService.SendClientList(delString);
                        errmsg = "成功";
                    }
                    else
                    {
                        errmsg = "未找到此通道编号：" + channel_id;
                    }
                }
                else
                {
                    errmsg = "未找到此通道编号：" + channel_id;
                }


            }
            if (!"成功".Equals(errmsg))
            {
                data["errmsg"] = errmsg;
                if ("成功".Equals(errmsg))
                {
                    data["state"] = 1;
                }
                else
                {
                    data["state"] = 0;
                }
                member.Add("data", data);
                member.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

                PublishAsync(JsonConvert.SerializeObject(member), "out/common/response/" + JTCYunInfo.parkId);
            }
        }


        /// <summary>
        /// 远程开关闸（停车场——>物业）
        /// </summary>
        /// <param name="json"></param>
        private static void set_open_strobe(JObject json)
        {
            // Opens or closes a gate on request. operate is passed through unchanged, to
            // MyDelegate.onReceiveRemoteOpen with the channel index for a local channel or as type
            // to socket clients for a channel listed in V_Park_Control, and the reply echoes
            // channel_id, operate and liftrod_id. park_id, channel_id and operate must be present
            // or ToString on null throws before any reply.
            string park_id = json.GetValue("park_id").ToString();

            long channel_id = 0;
            long.TryParse(json.GetValue("channel_id").ToString(), out channel_id);
            int operate = 0;
            int.TryParse(json.GetValue("operate").ToString(), out operate);
            string liftrod_id = "";
            if (json.ContainsKey("liftrod_id"))
            {
                liftrod_id = json.GetValue("liftrod_id").ToString();
            }
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string errmsg = "操作失败";
            // 返回响应
            Dictionary<string, object> member = new Dictionary<string, object>();
            member.Add("union_id", JTCYunInfo.UnionId);
            member.Add("service_name", "set_open_strobe");

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", requestId);
            data.Add("timestamp", Upload_JTC.GetTimeStamp());
            data.Add("state", 0);
            data.Add("errmsg", errmsg);
            data.Add("channel_id", channel_id.ToString());
            data.Add("operate", operate);
            data.Add("liftrod_id", liftrod_id);

            int key = -1;
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber == channel_id && Form_Main.controlList[i].cCameraState != 3)
                {
                    key = i;
                    break;
                }
            }
            if (key >= 0)
            {

                errmsg = "成功";
                MyDelegate.onReceiveRemoteOpen?.Invoke(key, operate);
            }
            else
            {
                int count2 = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + channel_id);
                if (count2 > 0)
                {
                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                    {
                        AllMsg all = new AllMsg();
                        all.Code = 1;
                        all.Message = "成功";
                        all.MsgType = ((int)EnumUtil.Enum_ControlTYPEINFO.RemoteOpen);
                        Dictionary<string, string> d = new Dictionary<string, string>();
                        d.Add("gateId", channel_id.ToString());
                        d.Add("type", operate.ToString());
                        all.Data = d;
                        string delString = JsonConvert.SerializeObject(all);
                        SocketService.SendClientList(delString);
                    }
                    // Success is reported for a known remote channel even if no socket client is
                    // connected to act on it.
                    errmsg = "成功";
                }
                else
                {
                    errmsg = "此通道编号" + channel_id + "未找到";
                }

            }

            data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                data["state"] = 1;
            }
            else
            {
                data["state"] = 0;
            }
            member.Add("data", data);
            member.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            PublishAsync(JsonConvert.SerializeObject(member), "out/core/response/" + JTCYunInfo.parkId);
        }

        /// <summary>
        /// 上传车辆出场记录成功、失败的服务端对帐
        /// </summary>
        /// <param name="json"></param>
        private static void upload_car_out(JObject json)
        {
            // Acknowledges an uploaded exit record: requestId carries the local
            // Sys_Park_OutParkRecords id, and with state 1 that row gets upload_yun 1. A
            // non-numeric requestId becomes 0.
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string id = "";
            if (json.ContainsKey("requestId"))
            {
                id = json.GetValue("requestId").ToString();
            }
            if ("1".Equals(state))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_yun=1 where id=" + SqlNumber(id));
            }
        }

        /// <summary>
        /// 成功、失败的服务端对帐
        /// </summary>
        /// <param name="json"></param>
        private static void upload_car_in(JObject json)
        {
            // Acknowledges an uploaded entry record in the same way: requestId carries the
            // Sys_Park_InParkRecords id, which is flagged uploaded when state is 1.
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string id = "";
            if (json.ContainsKey("requestId"))
            {
                id = json.GetValue("requestId").ToString();
            }
            if ("1".Equals(state))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_yun=1 where id=" + SqlNumber(id));
            }
        }
        /// <summary>
        /// Acknowledges an uploaded workstation user: with state 1 the Sys_Park_User row whose id
        /// is user_id gets upload_yun 1; other states change nothing.
        /// </summary>
        private static void upload_operator(JObject json)
        {
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string id = "";
            if (json.ContainsKey("user_id"))
            {
                id = json.GetValue("user_id").ToString();
            }
            if ("1".Equals(state))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_User set upload_yun=1 where id=" + SqlNumber(id));
            }
        }
        /// <summary>
        /// Acknowledges an uploaded vehicle type: car_type_id is matched against cCode of
        /// Sys_Park_Common rows with cType 1, so the value is a code rather than a row id.
        /// </summary>
        private static void upload_car_type(JObject json)
        {
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string id = "";
            if (json.ContainsKey("car_type_id"))
            {
                id = json.GetValue("car_type_id").ToString();
            }
            if ("1".Equals(state))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_Common set upload_yun=1 where cType = 1 and  cCode=" + SqlNumber(id));
            }
        }
        /// <summary>
        /// 云平台的登录链接
        /// </summary>
        /// <param name="json"></param>
        private static void login(JObject json)
        {
            // Handles the server's login reply. Any state other than 1, including a missing one,
            // marks the session logged out and the app state stopped, which makes PublishAsync
            // discard every outgoing message; state 1 enables publishing and keeps the token when
            // one is supplied.
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            if (!"1".Equals(state))
            {
                JTCYunInfo.IsLogin = false;
                Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, (int)EnumUtil.Enum_ControlTYPEINFO.JTCYun);
            }
            else
            {
                JTCYunInfo.IsLogin = true;
                Form_Main.onFormSetAppState(Form_Main.AppState.Started, (int)EnumUtil.Enum_ControlTYPEINFO.JTCYun);
                if (json != null && json.ContainsKey("token"))
                {
                    token = json.GetValue("token").ToString();
                }
            }
        }

        /// <summary>
        /// 上传通道成功、失败的服务端对帐
        /// </summary>
        /// <param name="json"></param>
        private static void ReceiveGate(JObject json)
        {
            // Acknowledges an uploaded channel. With state 1, a channel whose isDel is 1 is
            // deleted from Sys_Park_Control; any other isDel value, or no matching row, leads to
            // the upload_yun update instead.
            string state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            string id = "";
            if (json.ContainsKey("channel_id"))
            {
                id = json.GetValue("channel_id").ToString();
            }
            if (!"1".Equals(state))
            {
                return;
            }
            string isDel = DBHelper.ExecuteValue("select Top 1 isDel from Sys_Park_Control where cNumber=" + SqlNumber(id));
            if (!"1".Equals(isDel))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_Control set upload_yun=1 where cNumber=" + SqlNumber(id));
            }
            else
            {
                DBHelper.ExecuteNonQuery("delete from Sys_Park_Control where isDel=1 and cNumber=" + SqlNumber(id));
            }

        }


        /// <summary>
        /// 发送服务端数据
        /// </summary>
        /// <param name="result"></param>
        /// <param name="topic"></param>
        public static void PublishAsync(string result, string topic)
        {
            // Sends text to a topic only when it is non-empty, the client exists, login succeeded
            // and the connection is up; otherwise the message is discarded without logging or
            // retry. The publish task is not awaited, so the method returns before delivery and
            // send errors do not reach the caller.
            if (!string.IsNullOrEmpty(result))
            {
                if (mqttClient != null && JTCYunInfo.IsLogin)
                {
                    if (mqttClient.IsConnected)
                    {
                        NetWorkLog.Save("发送捷停车服务端数据  " + result);
                        // retain=false，这个表示消息是否在服务器留存；QoS=1，这个是服务等级。
                        // qos:0,最多一次，会发生消息丢失，或者重复，
                        //qos:1,至少一次，可以保证消息达到，但可能发生重复
                        //qos:2,只有一次，可以保证消息到达，并且不会重复。
                        byte[] contents = Encoding.GetEncoding("UTF-8").GetBytes(result);
                        // The payload is the UTF-8 bytes of the JSON text, sent at exactly-once
                        // level without retain, the same level MqttClient_ConnectedAsync uses for
                        // its subscriptions.
                        MqttApplicationMessage applicationMessage = new MqttApplicationMessageBuilder()
                        .WithTopic(topic)
                        .WithPayload(contents)
                        .WithExactlyOnceQoS()
                        .WithRetainFlag(false)
                        .Build();
                        mqttClient.PublishAsync(applicationMessage);

                    }
                }
            }
        }

        /// <summary>
        /// Resets the login and stop flags, binds the reconnect event, shows the Starting state and
        /// runs ConnectMqttServerAsync on a thread-pool task without awaiting it, so Start returns
        /// before the connection exists.
        /// </summary>
        public static void Start()
        {
            JTCYunInfo.IsLogin = false;
            IsStop = false;
            IsStopRequested = false;
            OtherConnectMqtt1 -= ConnectMqttServerAsync;
            OtherConnectMqtt1 += ConnectMqttServerAsync;

            Form_Main.onFormSetAppState(Form_Main.AppState.Starting, (int)EnumUtil.Enum_ControlTYPEINFO.JTCYun);
            Task.Run(async () =>
            {
                await ConnectMqttServerAsync();
            });
        }

        /// <summary>
        /// Sets both stop flags first so the Disconnected handler does not reconnect, shows
        /// Stoping, then disconnects in the background if connected. Start must have created the
        /// client; called before that, the null access is caught and the Error state is shown.
        /// </summary>
        public static void Stop()
        {
            try
            {
                IsStop = true;
                IsStopRequested = true;

                Form_Main.onFormSetAppState(Form_Main.AppState.Stoping, (int)EnumUtil.Enum_ControlTYPEINFO.JTCYun);
                if (mqttClient.IsConnected)
                {
                    try
                    {
                        Task.Run(async () =>
                        {
                            await DisConnectMqttServerAsync();
                        });
                    }
                    catch (Exception ex)
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Error, (int)EnumUtil.Enum_ControlTYPEINFO.JTCYun);
                    }

                }
            }
            catch (Exception ex)
            {

                NetWorkLog.Save("捷停车服务端停止异常：" + ex.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, (int)EnumUtil.Enum_ControlTYPEINFO.JTCYun);
            }
        }

        /// <summary>
        /// Creates a new MQTT client and connects it. The first call builds the client and attaches
        /// the receive, connected, disconnected and global log handlers; later calls first
        /// disconnect, detach and dispose the old client, pause, and build a fresh one with the
        /// same handlers. Connection failures are only logged.
        /// </summary>
        private async static Task ConnectMqttServerAsync()
        {
            if (mqttClient == null)
            {
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }
            else
            {
                try
                {
                    await DisConnectMqttServerAsync();
                    mqttClient.ApplicationMessageReceived -= MqttClient_ApplicationMessageReceived;
                    mqttClient.Connected -= MqttClient_ConnectedAsync;
                    mqttClient.Disconnected -= MqttClient_Disconnected;
                    MqttNetGlobalLogger.LogMessagePublished -= MqttNetTrace_TraceMessagePublished;
                    mqttClient.Dispose();
                }
                catch (Exception ex)
                {

                }
                DateUtil.Delay(1000);
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }
            if (!mqttClient.IsConnected)
            {
                try
                {
                    // Broker host, port and credentials come from JTCYunInfo, the client id is the
                    // park id, the session is clean and keep-alive is 30 seconds. With a clean
                    // session the broker keeps no subscriptions across connections, which is why
                    // MqttClient_ConnectedAsync subscribes again on every connect.
                    IMqttClientOptions options = new MqttClientOptionsBuilder()
                        .WithTcpServer(JTCYunInfo.IPAddress, JTCYunInfo.Port) // Port is optional
                        .WithCredentials(JTCYunInfo.userName, JTCYunInfo.password)
                        .WithClientId(JTCYunInfo.parkId)
                        .WithCleanSession(true)
                        .WithKeepAlivePeriod(TimeSpan.FromMilliseconds(30000))
                        .WithKeepAliveSendInterval(TimeSpan.FromMilliseconds(30000))
                        .Build();

                    await mqttClient.ConnectAsync(options);

                    // A Stop issued while ConnectAsync was pending is honoured here: IsStop takes
                    // the requested value and the new connection is closed again at once.
                    IsStop = IsStopRequested;
                    if (IsStopRequested)
                    {
                        await DisConnectMqttServerAsync();
                    }
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("捷停车服务端连接异常：" + ex.Message);
                }

            }


        }

        /// <summary>
        /// Errors during disconnect are logged and swallowed, so callers can await it without their
        /// own handling.
        /// </summary>
        private async static Task DisConnectMqttServerAsync()
        {
            try
            {
                await mqttClient.DisconnectAsync();
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("捷停车服务端停止异常：" + ex.Message);

            }
        }

        /// <summary>
        /// Attached to MqttNetGlobalLogger so the library's log events have a subscriber; it
        /// discards them.
        /// </summary>
        private static void MqttNetTrace_TraceMessagePublished(object sender, MqttNetLogMessagePublishedEventArgs e)
        {
        }

        /// <summary>
        /// On every successful connection the five park-specific topics are subscribed at
        /// exactly-once level and Upload_JTC.Login is called; until the login reply sets IsLogin,
        /// PublishAsync discards outgoing messages. SubscribeAsync is not awaited, so Login can run
        /// before the subscriptions are confirmed.
        /// </summary>
        private static void MqttClient_ConnectedAsync(object sender, EventArgs e)
        {
            NetWorkLog.Save("捷停车服务启动已连接");
            mqttClient.SubscribeAsync(new List<TopicFilter>{
                                        new TopicFilter("in/core/response/"+ JTCYunInfo.parkId,MqttQualityOfServiceLevel.ExactlyOnce),
                                        new TopicFilter("out/core/request/"+ JTCYunInfo.parkId,MqttQualityOfServiceLevel.ExactlyOnce),
                                        new TopicFilter("in/common/response/"+ JTCYunInfo.parkId,MqttQualityOfServiceLevel.ExactlyOnce),
                                        new TopicFilter("out/common/response/"+ JTCYunInfo.parkId,MqttQualityOfServiceLevel.ExactlyOnce),
                                        new TopicFilter("out/common/request/"+ JTCYunInfo.parkId,MqttQualityOfServiceLevel.ExactlyOnce)
                                    });
            Upload_JTC.Login();

        }

        /// <summary>
        /// While IsStop is false, each disconnect raises OtherConnectMqtt1, which runs
        /// ConnectMqttServerAsync; its task is not awaited, so the handler logs and shows Stoped
        /// even while the reconnect is starting. With IsStop true the client stays down.
        /// </summary>
        private static void MqttClient_Disconnected(object sender, EventArgs e)
        {


            if (!IsStop)
            {
                OtherConnectMqtt1();
            }
            NetWorkLog.Save("捷停车服务启动已关闭");
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, (int)EnumUtil.Enum_ControlTYPEINFO.JTCYun);

        }

        /// <summary>
        /// Decodes the payload as UTF-8 regardless of topic and hands it to ReceiveJson, so
        /// requests and responses from all subscribed topics go through the same dispatcher.
        /// </summary>
        private static void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            string text = System.Text.Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            ReceiveJson(text);
        }
    }
}
