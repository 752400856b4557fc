/*
 * Connects the local parking-charge program to a remote parking cloud over MQTT and turns each
 * incoming JSON command into a local action and a reply. ConnectMqttServerAsync builds the client
 * and logs in with a user name made from the configured park number and the secret key as
 * password. The Connected handler subscribes to this park's server topic. Every received payload
 * goes to ReceiveJson, which routes on serviceId and, for most commands, AES-decrypts the data
 * field with the secret key before calling a handler. Each handler checks lotSn against the local
 * park number and resolves the car or channel from Form_Main's control list, the database or
 * connected socket clients, then publishes one reply on this park's reply topic. Start and Stop
 * share the IsStop flags that decide whether a disconnect triggers a reconnect.
 */
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Diagnostics;
using MQTTnet.Protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge.Quartz;
using Park_charge.quartz.netPay;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.otherPay.tingzhihui;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading.Tasks;
using static Park_common.unit.EnumUtil;

namespace Park_charge.otherPay.tzhyun
{
    /// <summary>
    /// Every member is static, so the process has one MQTT client and one set of stop flags. Start
    /// has to run before any handler can publish a reply.
    /// </summary>
    class Down_TZH
    {
        /// <summary>
        /// While true, MqttClient_Disconnected does not reconnect. Stop sets it, Start clears it,
        /// and after each successful connect it is copied from IsStopRequested.
        /// </summary>
        static bool IsStop = false;
        /// <summary>
        /// Records a stop that may arrive while ConnectAsync is still pending.
        /// ConnectMqttServerAsync reads it right after connecting and closes the new connection
        /// again if it is set.
        /// </summary>
        static bool IsStopRequested = false;
        /// <summary>
        /// Signature shared by ConnectMqttServerAsync and the OtherConnectMqtt1 event, so the
        /// reconnect path can invoke the connect routine through the event.
        /// </summary>
        private delegate Task ConnectMqttServerAsyncEventHandler();
        /// <summary>
        /// The one client used for both receiving and publishing. Each ConnectMqttServerAsync call
        /// after the first disposes it and assigns a fresh instance, so callers must not hold on to
        /// an old reference.
        /// </summary>
        public static IMqttClient mqttClient = null;

        /// <summary>
        /// Publishes a reply as a UTF-8 payload at exactly-once QoS without the retain flag. The
        /// message is simply dropped, with no queueing and no error, when result is null or empty,
        /// when no client exists yet, or when the client is not connected at that moment.
        /// </summary>
        public static void PublishAsync(string result, string topic)
        {
            if (!string.IsNullOrEmpty(result))
            {
                if (mqttClient != null)
                {
                    if (mqttClient.IsConnected)
                    {
                        // The log entry is written before the send, so it records attempted
                        // replies even if delivery later fails.
                        NetWorkLog.Save("发送停智慧服务端数据  " + result);
                        byte[] res = Encoding.GetEncoding("UTF-8").GetBytes(result);
                        var message = new MqttApplicationMessageBuilder()
                            .WithTopic(topic)
                            .WithPayload(res)
                            .WithExactlyOnceQoS()
                            .WithRetainFlag(false)
                            .Build();
                        // The returned task is discarded, so this method returns before delivery
                        // and any fault of the publish is never observed here.
                        _ = mqttClient.PublishAsync(message);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for every broker message, reached from
        /// MqttClient_ApplicationMessageReceived. A message without serviceId, or with a serviceId
        /// not listed below, is ignored and gets no reply. Every failure of the top-level parse is
        /// caught by the outer catch and logged together with the raw text.
        /// </summary>
        private static void ReceiveJson(string data)
        {
            NetWorkLog.Save("收到停智慧服务端数据：" + data);

            JObject json_root = null;
            JObject sub_json = null;
            try
            {
                // The cast to JObject throws if the top-level JSON is an array or a primitive, and
                // the outer catch logs it. The literal text null deserializes to null and is
                // skipped by the next check.
                json_root = (JObject)JsonConvert.DeserializeObject(data);
                if (json_root != null)
                {
                    if (json_root.ContainsKey("serviceId"))
                    {
                        string serviceId = json_root.GetValue("serviceId").ToString();
                        // Defaults to empty when lotSn is missing. The handlers' park-number
                        // comparison then fails and they reply with the mismatch message instead
                        // of throwing.
                        string parkNumber = "";
                        if (json_root.ContainsKey("lotSn"))
                        {
                            parkNumber = json_root.GetValue("lotSn").ToString();
                        }
                        string uuid = "";
                        if (json_root.ContainsKey("uuid"))
                        {
                            uuid = json_root.GetValue("uuid").ToString();
                        }
                        switch (serviceId)
                        {
                            // Heartbeats need no action and are not answered.
                            case "park.heartbeat"://心跳
                                break;
                            // Acknowledgement of an uploaded entry record. The uuid must parse to
                            // a positive long before kind 1 and that id go to
                            // UploadByDB.SuccessSet. For example, uuid "1024" passes, while "0" or
                            // "abc" parse to 0 and are skipped.
                            case "park.before.admission.push"://车辆入场前上报
                                if (!TZHYunInfo.parkNumber.Equals(parkNumber))
                                {
                                    // A mismatched park number leaves the method without any
                                    // reply, exactly as break would, because nothing follows the
                                    // switch.
                                    return;
                                }
                                if (!string.IsNullOrEmpty(uuid))
                                {
                                    long tempUuid;
                                    _ = long.TryParse(uuid, out tempUuid);
                                    if (tempUuid > 0)
                                    {
                                        UploadByDB.SuccessSet(1, tempUuid);
                                    }
                                }
                                break;
                            // Same acknowledgement handling as the entry push, but passing kind 2
                            // for exit records.
                            case "park.after.leaving.push"://车辆出场后上报 
                                if (!TZHYunInfo.parkNumber.Equals(parkNumber))
                                {
                                    return;
                                }
                                if (!string.IsNullOrEmpty(uuid))
                                {
                                    long tempUuid;
                                    _ = long.TryParse(uuid, out tempUuid);
                                    if (tempUuid > 0)
                                    {
                                        UploadByDB.SuccessSet(2, tempUuid);
                                    }
                                }
                                break;
                            // The data field is AES-decrypted with the shared secret key and
                            // logged in plain form before dispatch. Decrypt, parse or handler
                            // failures are caught here and logged, and in that case no reply is
                            // published for the query.
                            case "service.queryfee"://查询费用
                                if (json_root.ContainsKey("data"))
                                {
                                    try
                                    {
                                        string subData = Sign_TZH.AesDecrypt(json_root.GetValue("data").ToString(), TZHYunInfo.secretKey);
                                        NetWorkLog.Save("收到停智慧服务端数据：" + subData);
                                        sub_json = (JObject)JsonConvert.DeserializeObject(subData);
                                        if (sub_json != null)
                                            GetPayFee(sub_json, parkNumber, uuid);
                                    }
                                    catch (Exception ex)
                                    {
                                        NetWorkLog.Save("查询费用处理异常：" + ex.Message);
                                    }
                                }
                                break;
                            // Unlike the fee query, failures in this branch and the three that
                            // follow are swallowed without a log entry. No reply is sent when
                            // decryption or parsing fails.
                            case "service.payment.notice"://在线支付
                                if (json_root.ContainsKey("data"))
                                {
                                    try
                                    {
                                        string subData = Sign_TZH.AesDecrypt(json_root.GetValue("data").ToString(), TZHYunInfo.secretKey);
                                        NetWorkLog.Save("收到停智慧服务端数据：" + subData);
                                        sub_json = (JObject)JsonConvert.DeserializeObject(subData);
                                        if (sub_json != null)
                                            PaymentResult(sub_json, parkNumber, uuid);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                break;
                            // Request to let a car without a readable plate enter through a named
                            // channel. It uses the same decrypt-then-dispatch pattern.
                            case "service.in.nocarnum":
                                if (json_root.ContainsKey("data"))
                                {
                                    try
                                    {
                                        string subData = Sign_TZH.AesDecrypt(json_root.GetValue("data").ToString(), TZHYunInfo.secretKey);
                                        NetWorkLog.Save("收到停智慧服务端数据：" + subData);
                                        sub_json = (JObject)JsonConvert.DeserializeObject(subData);
                                        if (sub_json != null)
                                            NoLicenceCarIn(sub_json, parkNumber, uuid);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                break;
                            // Gate open and close commands. This service id is routed to OpenGate.
                            case "service.channel.administration":
                                if (json_root.ContainsKey("data"))
                                {
                                    try
                                    {
                                        string subData = Sign_TZH.AesDecrypt(json_root.GetValue("data").ToString(), TZHYunInfo.secretKey);
                                        NetWorkLog.Save("收到停智慧服务端数据：" + subData);
                                        sub_json = (JObject)JsonConvert.DeserializeObject(subData);
                                        if (sub_json != null)
                                            OpenGate(sub_json, parkNumber, uuid);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                break;
                            // Coupon or discount issued for a plate, decrypted the same way before
                            // coupon runs.
                            case "service.coupon.send"://优惠卷
                                if (json_root.ContainsKey("data"))
                                {
                                    try
                                    {
                                        string subData = Sign_TZH.AesDecrypt(json_root.GetValue("data").ToString(), TZHYunInfo.secretKey);
                                        NetWorkLog.Save("收到停智慧服务端数据：" + subData);
                                        sub_json = (JObject)JsonConvert.DeserializeObject(subData);
                                        if (sub_json != null)
                                            coupon(sub_json, parkNumber, uuid);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures of the top-level parse and of the branches that have no try of
                // their own, such as the upload acknowledgements.
                NetWorkLog.Save("解析停智慧服务数据异常：" + ex.Message + "|数据：" + data);
            }
        }
        /// <summary>
        /// Answers a fee query in one of two ways. payScene 1 finds the car currently waiting at an
        /// exit channel; payScene 0 or 2 bills by plate number. Any other payScene leaves strMsg
        /// empty, so the reply carries code 1 and an empty errorMsg. The fee details travel in
        /// resCenter, which is serialized and passed through Sign_TZH.CreateSign into the
        /// envelope's data field.
        /// </summary>
        private static void GetPayFee(JObject json, string parkNumber, string uuid)
        {
            string carPlate = "";
            if (json.ContainsKey("carPlate"))
            {
                carPlate = json.GetValue("carPlate").ToString();
            }
            string payScene = "";
            if (json.ContainsKey("payScene"))
            {
                payScene = json.GetValue("payScene").ToString();
            }
            string channelSn = "";
            if (json.ContainsKey("channelSn"))
            {
                channelSn = json.GetValue("channelSn").ToString();
            }
            string orderId = "";
            if (json.ContainsKey("orderId"))
            {
                orderId = json.GetValue("orderId").ToString();
            }
            // Envelope defaults to failure (code 1). errorMsg and code are overwritten from strMsg
            // after the branches below.
            Dictionary<string, object> res = new Dictionary<string, object>();
            res.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            res.Add("serviceId", "service.queryfee");
            res.Add("uuid", uuid);
            res.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            res.Add("code", 1);
            res.Add("errorMsg", "操作失败");

            // These defaults are sent unchanged on every failure path: zero fees as strings, empty
            // order id and times, and the plate as the query sent it.
            Dictionary<string, object> resCenter = new Dictionary<string, object>();
            resCenter.Add("carPlate", carPlate);
            resCenter.Add("duration", 0);
            resCenter.Add("orderId", "");
            resCenter.Add("inTime", "");
            resCenter.Add("inChannelSn", "");
            resCenter.Add("payableFee", "0");
            resCenter.Add("discountFee", "0");
            resCenter.Add("paidFee", "0");
            resCenter.Add("inparkImg", "");

            string strMsg = "";
            // The comparison is exact and case-sensitive, so a lotSn that differs only in case or
            // whitespace is rejected.
            if (!TZHYunInfo.parkNumber.Equals(parkNumber))
            {
                strMsg = string.Format("停车场编号不匹配,本地停车场编号：{0}", TZHYunInfo.parkNumber);
            }
            else
            {
                // IO type 2 is the value the gate code below treats as an exit channel, so the fee
                // lookup is done as for a car leaving.
                ControlInfo contr = new ControlInfo();
                contr.cIOType = 2;

                PlateInfo plate = new PlateInfo();
                plate.VNumber = "";
                // Fixed plate colour and inWay for the by-plate lookup. The remote query carries
                // neither value.
                plate.PlateColor = "蓝色";
                plate.inWay = 1;
                ParkPlateInfo plateInfo = null;
                int payScene_int;
                // A missing or non-numeric payScene parses to 0 and therefore takes the by-plate
                // path of case 0.
                int.TryParse(payScene, out payScene_int);
                switch (payScene_int)
                {
                    case 1://扫码查询
                        long tempChannelSn;
                        long.TryParse(channelSn, out tempChannelSn);
                        // A channelSn of "", "abc" or "-3" all parse to 0 or less and produce this
                        // message without any lookup.
                        if (!(tempChannelSn > 0))
                        {
                            strMsg = "通道编号必须大于0";
                        }
                        else
                        {
                            int outListIndex = -1;
                            //先找本地通道
                            for (int i = 0; i < Form_Main.controlList.Count; i++)
                            {
                                // Takes the first local control whose number matches and whose
                                // camera state is not 3. Controls in state 3 are skipped as if
                                // absent.
                                if (Form_Main.controlList[i].cNumber == tempChannelSn 
                                    && Form_Main.controlList[i].cCameraState != 3)
                                {
                                    outListIndex = i;
                                    break;
                                }
                            }
                            // A channel not served by this program is looked up in the plates
                            // reported by connected clients, keyed by channel number. That plate
                            // is then billed here as an exit under the user name admin.
                            if (outListIndex < 0)
                            {
                                //没有本地通道 找客户端
                                if (!ReceiveClientAllMsg.CLientPlateList.ContainsKey(tempChannelSn))
                                {
                                    strMsg = "此通道现在没有车辆出场";
                                }
                                else
                                {
                                    ParkPlateInfo cplate = ReceiveClientAllMsg.CLientPlateList[tempChannelSn];
                                    plate.VNumber = cplate.plateNumber;
                                    plateInfo = ParkPlateDao.GetPlateInfo(contr, plate, "admin", true);
                                }
                            }
                            else
                            {
                                // InOutPlateList is keyed by the position in controlList, not by
                                // channel number. For example, channel 5 stored at index 2 is
                                // found under key 2.
                                if (!Form_Main.InOutPlateList.ContainsKey(outListIndex))
                                {
                                    strMsg = "此通道现在没有车辆出场";
                                }
                                else
                                {
                                    plateInfo = Form_Main.InOutPlateList[outListIndex];
                                }
                            }
                            // Even after a plate is found, its entry row must still exist in
                            // Sys_Park_InParkRecords. If the car has already been checked out,
                            // count is 0 and the query reports no car leaving.
                            if (plateInfo == null ||
                                DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + plateInfo.inParkId) <= 0)
                            {
                                strMsg = "此通道现在没有车辆出场";
                            }
                            else
                            {
                                //重新计费
                                plateInfo = ParkPlateDao.GetPlateInfo(plateInfo.controlInfo, plateInfo.info, Form_Main.user.userName, true, false);
                                // The record is billed again with its own control and plate info
                                // and the logged-in user, rather than reusing the list's cached
                                // amounts. Only the billed-successfully and free-vehicle messages
                                // count as success. Any other billMsg is returned as errorMsg
                                // verbatim, and null falls back to the check-charging-rules text.
                                if (plateInfo == null || !("计费成功".Equals(plateInfo.billMsg) || "免费车辆".Equals(plateInfo.billMsg)))
                                {
                                    strMsg = plateInfo == null ? "计费失败请检查收费标准" : plateInfo.billMsg;
                                }
                                else
                                {
                                    resCenter["carPlate"] = plateInfo.plateNumber;
                                    resCenter["duration"] = plateInfo.parkHourMinutes;
                                    // Amounts are rounded to two decimals and sent as strings, and
                                    // anything not above zero becomes "0". For example, 12.3456
                                    // becomes "12.35" and 0 becomes "0".
                                    resCenter["discountFee"] = plateInfo.freeMoney > 0 ? Math.Round(plateInfo.freeMoney, 2).ToString() : "0";
                                    // The entry record id is returned as orderId. PaymentResult
                                    // later uses that same id to find the plate in
                                    // Sys_Park_InParkRecords.
                                    resCenter["orderId"] = plateInfo.inParkId;
                                    resCenter["paidFee"] = plateInfo.nowPayMoney > 0 ? Math.Round(plateInfo.nowPayMoney, 2).ToString() : "0";
                                    resCenter["payableFee"] = plateInfo.receiveMoney > 0 ? Math.Round(plateInfo.receiveMoney, 2).ToString() : "0";
                                    resCenter["inTime"] = plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                    resCenter["inChannelSn"] = plateInfo.InParkControlNumber.ToString();
                                    strMsg = "成功";
                                }
                            }
                        }
                        break;
                    case 0:
                    // Scene 0 and scene 2 both bill by the plate sent in the query, with no
                    // channel lookup.
                    case 2://在线支付
                        plate.VNumber = carPlate;
                        plateInfo = ParkPlateDao.GetPlateInfo(contr, plate, "admin", true);
                        if (plateInfo != null && ("计费成功".Equals(plateInfo.billMsg) || "免费车辆".Equals(plateInfo.billMsg)))
                        {
                            resCenter["carPlate"] = plateInfo.plateNumber;
                            resCenter["duration"] = plateInfo.parkHourMinutes;
                            resCenter["discountFee"] = plateInfo.freeMoney > 0 ? Math.Round(plateInfo.freeMoney, 2).ToString() : "0";
                            resCenter["orderId"] = plateInfo.inParkId;
                            resCenter["paidFee"] = plateInfo.nowPayMoney > 0 ? Math.Round(plateInfo.nowPayMoney, 2).ToString() : "0";
                            resCenter["payableFee"] = plateInfo.receiveMoney > 0 ? Math.Round(plateInfo.receiveMoney, 2).ToString() : "0";
                            resCenter["inTime"] = plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                            resCenter["inChannelSn"] = plateInfo.InParkControlNumber.ToString();
                            strMsg = "成功";
                        }
                        else
                        {
                            strMsg = plateInfo == null ? "计费失败请检查收费标准" : plateInfo.billMsg;
                        }
                        break;
                }
            }
            res["errorMsg"] = strMsg;
            // Success is decided by exact text. Only the literal success string yields code 0;
            // every other message, including an empty one, yields code 1.
            if ("成功".Equals(strMsg))
            {
                res["code"] = 0;
            }
            else
            {
                res["code"] = 1;
            }
            string tempLogMsg = " [获取支付金额] ";
            // The log shows the unsigned resCenter JSON, not the envelope that is actually
            // published.
            NetWorkLog.Save("发送停智慧服务端数据：" + tempLogMsg + JsonConvert.SerializeObject(resCenter));
            // The data field holds CreateSign's output for the serialized resCenter, not the raw
            // JSON.
            string dataRes = Sign_TZH.CreateSign(JsonConvert.SerializeObject(resCenter));
            res.Add("data", dataRes);
            string json1 = JsonConvert.SerializeObject(res);
            // Every reply goes to this park's reply topic, whichever topic the request came from.
            PublishAsync(json1, "tingzhihuiParking/" + TZHYunInfo.parkNumber);
        }
        /// <summary>
        /// Records an online payment for the order. orderId is the entry record id returned by
        /// GetPayFee, and orderSn is the remote payment number used to detect repeats. Depending on
        /// payScene, it may also let the car out or tell clients about the payment. Unlike
        /// GetPayFee, the reply is the plain envelope with no data field.
        /// </summary>
        private static void PaymentResult(JObject json, string parkNumber, string uuid)
        {
            string carPlate = "";
            if (json.ContainsKey("carPlate"))
            {
                carPlate = json.GetValue("carPlate").ToString();
            }
            string payScene = "";
            if (json.ContainsKey("payScene"))
            {
                payScene = json.GetValue("payScene").ToString();
            }
            int payScene_int;
            // A missing or non-numeric payScene parses to 0, which maps to the cash prepay type
            // below.
            int.TryParse(payScene, out payScene_int);
            string payType = "";
            if (json.ContainsKey("payType"))
            {
                payType = json.GetValue("payType").ToString();
            }
            int payType_int;
            int.TryParse(payType, out payType_int);
            string channelSn = "";
            if (json.ContainsKey("channelSn"))
            {
                channelSn = json.GetValue("channelSn").ToString();
            }
            string orderId = "";
            if (json.ContainsKey("orderId"))
            {
                orderId = json.GetValue("orderId").ToString();
            }
            string orderSn = "";
            if (json.ContainsKey("orderSn"))
            {
                orderSn = json.GetValue("orderSn").ToString();
            }
            string payTime = "";
            if (json.ContainsKey("payTime"))
            {
                payTime = json.GetValue("payTime").ToString();
            }
            string discountFee = "";
            if (json.ContainsKey("discountFee"))
            {
                discountFee = json.GetValue("discountFee").ToString();
            }
            decimal discountFee_decimal;
            decimal.TryParse(discountFee, out discountFee_decimal);
            string paidFee = "";
            if (json.ContainsKey("paidFee"))
            {
                paidFee = json.GetValue("paidFee").ToString();
            }
            decimal paidFee_decimal;
            decimal.TryParse(paidFee, out paidFee_decimal);

            Dictionary<string, object> res = new Dictionary<string, object>();
            res.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            res.Add("serviceId", "service.payment.notice");
            res.Add("uuid", uuid);
            res.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            res.Add("code", 1);
            res.Add("errorMsg", "操作失败");
            string strMsg = "";
            if (!TZHYunInfo.parkNumber.Equals(parkNumber))
            {
                strMsg = string.Format("停车场编号不匹配,本地停车场编号：{0}", TZHYunInfo.parkNumber);
            }
            else
            {
                // Maps payScene to the local prepay type: 0 to 2 become CASH, 3 becomes WEIXIN and
                // 4 becomes CMBC. Any other value keeps the CASH default.
                int payType_park = (int)TPARK_PrePayType.CASH;
                switch (payScene_int)
                {
                    case 0:
                    case 1:
                    case 2://在线支付
                        payType_park = (int)TPARK_PrePayType.CASH;
                        break;
                    case 3:
                        payType_park = (int)TPARK_PrePayType.WEIXIN;
                        break;
                    case 4:
                        payType_park = (int)TPARK_PrePayType.CMBC;
                        break;
                }
                PayMsg payMsg = new PayMsg();
                payMsg.PlateNumber = carPlate;
                // paidFee is rounded to two decimals. A missing or non-numeric paidFee parses to
                // 0, so a zero payment would be recorded.
                payMsg.Money = Math.Round(paidFee_decimal, 2);
                payMsg.PrePayType = payType_park;
                payMsg.PrePayTypeStr = Enum.GetName(typeof(TPARK_PrePayType), payMsg.PrePayType);

                long orderId_long;
                long.TryParse(orderId, out orderId_long);
                // The plate comes from the entry record named by orderId. A non-numeric orderId
                // parses to 0, so the query looks up id 0 and normally finds nothing.
                string plate = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where id=" + orderId_long);
                if (string.IsNullOrEmpty(plate))
                {
                    strMsg = "未找到订单信息";
                }
                else
                {
                    // The plate stored with the order replaces the carPlate sent in the notice for
                    // everything that follows.
                    payMsg.PlateNumber = plate;
                    try
                    {
                        ControlInfo contr = new ControlInfo();
                        contr.cIOType = 2;

                        PlateInfo plateInfo = new PlateInfo();
                        plateInfo.VNumber = plate;
                        plateInfo.PlateColor = "蓝色";
                        plateInfo.inWay = 1;
                        // The fee is recomputed as an exit, exactly as GetPayFee does, before
                        // anything is saved.
                        ParkPlateInfo plateInfoPay = ParkPlateDao.GetPlateInfo(contr, plateInfo, "admin", true);
                        if (plateInfoPay == null || !("计费成功".Equals(plateInfoPay.billMsg) || "免费车辆".Equals(plateInfoPay.billMsg)))
                        {
                            strMsg = plateInfoPay == null ? "计费失败" : plateInfoPay.billMsg;
                            // The billing message for a car that never entered is reported to the
                            // remote side as order-not-found.
                            if (plateInfoPay != null && "未入场车".Equals(plateInfoPay.billMsg))
                            {
                                strMsg = "未找到订单信息";
                            }
                        }
                        else
                        {
                            //是否已处理
                            int temp = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + orderSn.Replace("'", "''") + "'");
                            // A notice whose orderSn is already stored as yunOrderNumber is
                            // answered with success, without saving again and without any gate or
                            // client action. This makes repeated deliveries harmless.
                            if (temp > 0)
                            {
                                strMsg = "成功";
                            }
                            else
                            {
                                bool isOpen = false;
                                int outListIndex = -1;
                                // Channel matching here compares cNumber.ToString() with channelSn
                                // as text, so "05" does not match channel 5.
                                if (payScene_int == 2)
                                {//只有在线支付直接出场
                                    isOpen = true;
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber.ToString().Equals(channelSn)
                                            && Form_Main.controlList[i].cCameraState != 3)
                                        {
                                            outListIndex = i;
                                            break;
                                        }
                                    }
                                }
                                // Converts payType into the label stored with the payment: 0, 1,
                                // 2, 4 and 6 have their own labels. 3, 5 and any other value keep
                                // the default label for other.
                                string netPayTypeStr = "其他";
                                switch (payType_int)
                                {
                                    case 0:
                                        netPayTypeStr = "微信";
                                        break;
                                    case 1:
                                        netPayTypeStr = "支付宝";
                                        break;
                                    case 2:
                                        netPayTypeStr = "现金";
                                        break;
                                    case 4:
                                        netPayTypeStr = "银联";
                                        break;
                                    case 6:
                                        netPayTypeStr = "建行";
                                        break;
                                }
                                // Saves the prepayment with the rounded amount, the local prepay
                                // type, the logged-in user, orderSn, payTime and the label. A
                                // result Code of 1 means the save succeeded.
                                ResultVO resultvo = ParkPlateDao.SavePrePayByPlate(plateInfoPay, "", payMsg.Money, payMsg.PrePayType, Form_Main.user.userName,
                                             orderSn, payTime, netPayTypeStr);
                                if (resultvo.Code != 1)
                                {
                                    strMsg = "数据库保存失败";
                                }
                                else
                                {
                                    strMsg = "成功";
                                }
                                // For scenes other than 2, the payment is announced to the local
                                // UI through onPayMsg as MsgType 3. It is then forwarded to socket
                                // clients only if payMsg.Code equals TPARK_ResultCode.SUCCESS
                                // after the handlers have run.
                                if (!isOpen)
                                {
                                    //停智慧弹屏
                                    payMsg.MsgType = 3;
                                    payMsg.Code = 200;
                                    payMsg.Message = strMsg;
                                    MyDelegate.onPayMsg?.Invoke(payMsg);
                                    if (payMsg.Code == (int)Park_common.unit.EnumUtil.TPARK_ResultCode.SUCCESS)
                                    {
                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {
                                            AllMsg sendMsg = new AllMsg();
                                            sendMsg.Code = 1;
                                            sendMsg.Message = "成功";
                                            sendMsg.MsgType = 3;
                                            sendMsg.Data = payMsg;
                                            SocketService.SendClientList(JsonConvert.SerializeObject(sendMsg));
                                        }
                                    }
                                }
                                else
                                {
                                    // A matching local channel triggers the exit event only when
                                    // it is an exit channel (cIOType 2). A local entry channel
                                    // still gets a success reply, but no gate action.
                                    if (outListIndex >= 0)
                                    {
                                        if (Form_Main.controlList[outListIndex].cIOType == 2)
                                        {
                                            isOpen = true;//清理此出口状态
                                            // The plate is passed as both the number and the user
                                            // argument, with direction 2 for exit.
                                            MyDelegate.onReceiveInOrOutPark?.Invoke(plate, plate, outListIndex, 2);
                                        }
                                        strMsg = "成功";
                                    }
                                    else
                                    {
                                        //不在此服务端操作  找连接的客户端
                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {
                                            isOpen = true;
                                            // The channel is not local, so all connected clients
                                            // receive a MsgType 4 command with the gate id and
                                            // type "2". With no clients connected nothing is sent,
                                            // but the reply still reports success.
                                            AllMsg sendMsg = new AllMsg();
                                            sendMsg.Code = 1;
                                            sendMsg.Message = "成功";
                                            sendMsg.MsgType = 4;
                                            Dictionary<string, string> dr = new Dictionary<string, string>();
                                            dr.Add("carNumber", plate);
                                            dr.Add("userId", plate);
                                            dr.Add("gateId", channelSn);
                                            dr.Add("type", "2");
                                            sendMsg.Data = dr;
                                            SocketService.SendClientList(JsonConvert.SerializeObject(sendMsg));
                                        }
                                    }
                                }
                                // The final reply text depends only on the save result and
                                // overrides whatever the gate branches set.
                                strMsg = resultvo.Code != 1 ? "数据库保存失败" : "成功";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // After an exception strMsg keeps its last value, often empty, so the
                        // reply usually carries code 1.
                        NetWorkLog.Save("支付结果处理异常：" + ex.Message);
                    }
                }
            }
            res["errorMsg"] = strMsg;
            if ("成功".Equals(strMsg))
            {
                res["code"] = 0;
            }
            else
            {
                res["code"] = 1;
            }
            string tempLogMsg = " [订单支付通知] ";
            NetWorkLog.Save("发送停智慧服务端数据：" + tempLogMsg + JsonConvert.SerializeObject(res));
            // Sent as the plain envelope, with no encrypted or signed data part.
            string dataRes = JsonConvert.SerializeObject(res);
            PublishAsync(dataRes, "tingzhihuiParking/" + TZHYunInfo.parkNumber);
        }
        /// <summary>
        /// Lets a car without a readable plate enter through channelSn, using the plate string the
        /// request supplies. The channel is handled by this program when it appears in the local
        /// control list; otherwise it is forwarded to socket clients if the database knows it.
        /// resCenter always reports the current time as inTime and "0" as orderId, whatever
        /// happened.
        /// </summary>
        private static void NoLicenceCarIn(JObject json, string parkNumber, string uuid)
        {
            string carPlate = "";
            if (json.ContainsKey("carPlate"))
            {
                carPlate = json.GetValue("carPlate").ToString();
            }
            string channelSn = "";
            if (json.ContainsKey("channelSn"))
            {
                channelSn = json.GetValue("channelSn").ToString();
            }

            Dictionary<string, object> res = new Dictionary<string, object>();
            res.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            res.Add("serviceId", "service.in.nocarnum");
            res.Add("uuid", uuid);
            res.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            res.Add("code", 1);
            res.Add("errorMsg", "操作失败");

            Dictionary<string, object> resCenter = new Dictionary<string, object>();
            resCenter.Add("inTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            resCenter.Add("orderId", "0");
            string strMsg = "";
            if (!TZHYunInfo.parkNumber.Equals(parkNumber))
            {
                strMsg = string.Format("停车场编号不匹配,本地停车场编号：{0}", TZHYunInfo.parkNumber);
            }
            else
            {
                string sqlstr = "SELECT id FROM Sys_Park_InParkRecords WHERE plateNumber={0}";
                sqlstr = string.Format(sqlstr, "'" + carPlate.Replace("'", "''") + "'");
                long plateInfo = DBHelper.ExecuteLongValue(sqlstr);

                bool isOpen = false;
                int outListIndex = -1;
                // Compares channel numbers as text, so the request must send exactly the digits
                // cNumber prints as.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    //这里直接选择入场通道  并入场
                    if (Form_Main.controlList[i].cNumber.ToString().Equals(channelSn)
                        && Form_Main.controlList[i].cCameraState != 3)
                    {
                        outListIndex = i;
                        break;
                    }
                }

                if (outListIndex >= 0)
                {
                    bool flg = true;
                    //地感相关
                    if (ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[outListIndex].cIOType == 1)
                    {
                        if (!Form_Main.controlList[outListIndex].DiGanFlag)
                        {
                            strMsg = "无牌车未触发地感禁止通行";
                            flg = false;
                        }
                    }
                    if (flg)
                    {
                        //服务端无牌车入场
                        if (Form_Main.controlList[outListIndex].cIOType != 1)
                        {
                            strMsg = string.Format("此通道编号{0}不是入场通道", channelSn);
                        }
                        else
                        {
                            // Raises the entry event with the given plate as both number and user,
                            // direction 1, on the matched control index.
                            MyDelegate.onReceiveInOrOutPark?.Invoke(carPlate, carPlate, outListIndex, 1);
                            strMsg = "成功";
                        }
                    }
                }
                else
                {
                    long channelSn_long;
                    long.TryParse(channelSn, out channelSn_long);
                    // A channel not handled locally but present in V_Park_Control is forwarded to
                    // clients as a MsgType 4 command with type "1". The reply is success even when
                    // no client is connected to receive it.
                    int temChannelSn = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + channelSn_long);
                    if (temChannelSn > 0)
                    {
                        //客户端无牌车入场
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg sendMsg = new AllMsg();
                            sendMsg.Code = 1;
                            sendMsg.Message = "成功";
                            sendMsg.MsgType = 4;
                            Dictionary<string, string> dr = new Dictionary<string, string>();
                            dr.Add("carNumber", carPlate);
                            dr.Add("userId", carPlate);
                            dr.Add("gateId", channelSn.ToString());
                            dr.Add("type", "1");
                            sendMsg.Data = dr;
                            SocketService.SendClientList(JsonConvert.SerializeObject(sendMsg));
                        }
                        strMsg = "成功";
                    }
                    else
                    {
                        // Neither the local list nor V_Park_Control has this channel number. A
                        // non-numeric channelSn is queried as 0 but reported here as the original
                        // text.
                        strMsg = string.Format("此通道编号{0}未找到", channelSn);
                    }
                }
            }
            res["errorMsg"] = strMsg;
            if ("成功".Equals(strMsg))
            {
                res["code"] = 0;
            }
            else
            {
                res["code"] = 1;
            }
            string tempLogMsg = " [无牌车入场请求] ";
            NetWorkLog.Save("发送停智慧服务端数据：" + tempLogMsg + JsonConvert.SerializeObject(resCenter));
            // The data field holds CreateSign's output for the serialized resCenter, as in
            // GetPayFee.
            string dataRes = Sign_TZH.CreateSign(JsonConvert.SerializeObject(resCenter));
            res.Add("data", dataRes);
            string json1 = JsonConvert.SerializeObject(res);
            PublishAsync(json1, "tingzhihuiParking/" + TZHYunInfo.parkNumber);
        }
        /// <summary>
        /// Builds a channel list from V_Park_Control rows with camera state below 3 and replies
        /// under the channel-administration service id. A failed query is swallowed, leaving dt
        /// null. Both that case and an empty table leave strMsg empty, which gives code 1 and an
        /// empty list.
        /// </summary>
        private static void GetControls(JObject json, string parkNumber, string uuid)
        {
            Dictionary<string, object> res = new Dictionary<string, object>();
            res.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            res.Add("serviceId", "service.channel.administration");
            res.Add("uuid", uuid);
            res.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            res.Add("code", 1);
            res.Add("errorMsg", "操作失败");

            List<Dictionary<string, object>> resLists = new List<Dictionary<string, object>>();
            string strMsg = "";
            if (!TZHYunInfo.parkNumber.Equals(parkNumber))
            {
                strMsg = string.Format("停车场编号不匹配,本地停车场编号：{0}", TZHYunInfo.parkNumber);
            }
            else
            {
                DataTable dt = null;
                try
                {
                    dt = DBHelper.ExecuteDataTable("select cName,cNumber,cCameraIP from V_Park_Control where cCameraState<3 ");
                }
                catch (Exception)
                {
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Dictionary<string, object> res1 = new Dictionary<string, object>();
                        res1.Add("channelSn", dt.Rows[i]["cNumber"].ToString());
                        res1.Add("channelName", dt.Rows[i]["cName"].ToString());
                        res1.Add("cameraIp", dt.Rows[i]["cCameraIP"].ToString());
                        // Every listed channel is reported online as the string "true", regardless
                        // of actual camera status.
                        res1.Add("online", "true");
                        resLists.Add(res1);
                    }
                    strMsg = "成功";
                }
            }
            res["errorMsg"] = strMsg;
            if ("成功".Equals(strMsg))
            {
                res["code"] = 0;
            }
            else
            {
                res["code"] = 1;
            }
            string tempLogMsg = " [获取通道信息] ";
            NetWorkLog.Save("发送停智慧服务端数据：" + tempLogMsg + JsonConvert.SerializeObject(resLists));
            // The list is serialized and passed through CreateSign, then placed in data like the
            // fee reply.
            string dataRes = Sign_TZH.CreateSign(JsonConvert.SerializeObject(resLists));
            res.Add("data", dataRes);
            string json1 = JsonConvert.SerializeObject(res);
            PublishAsync(json1, "tingzhihuiParking/" + TZHYunInfo.parkNumber);
        }
        /// <summary>
        /// Handles a remote open or close command for channelId. A local control gets
        /// onReceiveRemoteOpen with its list index and the operate value. A channel known only to
        /// the database is forwarded to socket clients. The reply is the plain envelope under the
        /// channel-administration service id.
        /// </summary>
        private static void OpenGate(JObject json, string parkNumber, string uuid)
        {
            string channelId = "";
            if (json.ContainsKey("channelId"))
            {
                channelId = json.GetValue("channelId").ToString();
            }
            int outChannelSn;
            // Both fields are parsed leniently: a missing or non-numeric channelId becomes 0, and
            // operate becomes 0 the same way.
            int.TryParse(channelId, out outChannelSn);
            string operate = "";
            if (json.ContainsKey("operate"))
            {
                operate = json.GetValue("operate").ToString();
            }
            int operateInt;
            int.TryParse(operate, out operateInt);

            Dictionary<string, object> res = new Dictionary<string, object>();
            res.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            res.Add("serviceId", "service.channel.administration");
            res.Add("uuid", uuid);
            res.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            res.Add("code", 1);
            res.Add("errorMsg", "操作失败");

            List<Dictionary<string, object>> resLists = new List<Dictionary<string, object>>();
            string strMsg = "";
            if (!TZHYunInfo.parkNumber.Equals(parkNumber))
            {
                strMsg = string.Format("停车场编号不匹配,本地停车场编号：{0}", TZHYunInfo.parkNumber);
            }
            else
            {
                int outListIndex = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == outChannelSn
                        && Form_Main.controlList[i].cCameraState != 3)
                    {
                        outListIndex = i;
                        break;
                    }
                }

                if (outListIndex >= 0)
                {
                    strMsg = "成功";
                    // Success is reported as soon as a handler is invoked. What the subscribed
                    // handlers do with the command is not reflected in the reply.
                    MyDelegate.onReceiveRemoteOpen?.Invoke(outListIndex, operateInt);
                }
                else
                {
                    // Fallback for channels that belong to a client. Only the database's
                    // V_Park_Control view decides whether the channel exists.
                    int temp = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + outChannelSn);
                    if (temp > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg sendMsg = new AllMsg();
                            sendMsg.Code = 1;
                            sendMsg.Message = "成功";
                            sendMsg.MsgType = 4;
                            Dictionary<string, string> dr = new Dictionary<string, string>();
                            // The client command carries just the gate id and the operate value as
                            // type, with no plate.
                            dr.Add("gateId", outChannelSn.ToString());
                            dr.Add("type", operateInt.ToString());
                            sendMsg.Data = dr;
                            SocketService.SendClientList(JsonConvert.SerializeObject(sendMsg));
                        }
                        strMsg = "成功";
                    }
                    else
                    {
                        // Reports the parsed number, so a non-numeric channelId shows up here as
                        // 0.
                        strMsg = string.Format("此通道编号{0}未找到", outChannelSn);
                    }
                }
            }
            res["errorMsg"] = strMsg;
            if ("成功".Equals(strMsg))
            {
                res["code"] = 0;
            }
            else
            {
                res["code"] = 1;
            }
            string tempLogMsg = " [通道开关闸] ";
            NetWorkLog.Save("发送停智慧服务端数据：" + tempLogMsg + JsonConvert.SerializeObject(res));
            string dataRes = JsonConvert.SerializeObject(res);
            PublishAsync(dataRes, "tingzhihuiParking/" + TZHYunInfo.parkNumber);
        }
        /// <summary>
        /// Applies a coupon to a parked car. discountType picks the local free type, and endTime
        /// gives the free minutes still remaining. The coupon is saved only if the plate bills
        /// successfully. The UI event and socket clients are notified after any save attempt,
        /// success or not, and the reply is the plain envelope.
        /// </summary>
        private static void coupon(JObject json, string parkNumber, string uuid)
        {
            string carPlate = "";
            if (json.ContainsKey("carPlate"))
            {
                carPlate = json.GetValue("carPlate").ToString();
            }
            string discountType = "";
            if (json.ContainsKey("discountType"))
            {
                discountType = json.GetValue("discountType").ToString();
            }
            int discountType_int;
            int.TryParse(discountType, out discountType_int);
            string discountValue = "";
            if (json.ContainsKey("discountValue"))
            {
                discountValue = json.GetValue("discountValue").ToString();
            }
            string freeTicketType = "";
            if (json.ContainsKey("freeTicketType"))
            {
                freeTicketType = json.GetValue("freeTicketType").ToString();
            }
            string discountSn = "";
            if (json.ContainsKey("discountSn"))
            {
                discountSn = json.GetValue("discountSn").ToString();
            }
            string discountName = "";
            if (json.ContainsKey("discountName"))
            {
                discountName = json.GetValue("discountName").ToString();
            }
            string openTime = "";
            if (json.ContainsKey("startTime"))
            {
                openTime = json.GetValue("startTime").ToString();
            }
            string expireTime = "";
            if (json.ContainsKey("endTime"))
            {
                expireTime = json.GetValue("endTime").ToString();
            }
            int freeMinute = 0;
            DateTime eTime;//结束时间  计算免费分钟数
            // An unparsable or missing endTime leaves eTime at DateTime.MinValue, so freeMinute
            // stays 0.
            DateTime.TryParse(expireTime, out eTime);
            if (DateTime.Now < eTime)
            {
                // Remaining minutes are truncated toward zero. For example, an endTime of 10:30:00
                // read at 10:00:30 gives 29.5 minutes, sent as 29.
                freeMinute = (int)(eTime - DateTime.Now).TotalMinutes;
            }

            Dictionary<string, object> res = new Dictionary<string, object>();
            res.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            res.Add("serviceId", "service.coupon.send");
            res.Add("uuid", uuid);
            res.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            res.Add("code", 1);
            res.Add("errorMsg", "操作失败");
            string strMsg = "";
            int couponType = 0;
            // Discount type 1 maps to time discount, 2 to money reduction, 3 to custom time and 4
            // to free. Any other value, including an unparsable one that became 0, also falls back
            // to time discount.
            switch (discountType_int)
            {
                case 1://折扣
                    couponType = (int)TPARK_FreeType.TIMEDISCOUNT;
                    break;
                case 2://减免
                    couponType = (int)TPARK_FreeType.MONEYFREEB;
                    break;
                case 3://实物
                    couponType = (int)TPARK_FreeType.CUSTOMTIME;
                    break;
                case 4://免费
                    couponType = (int)TPARK_FreeType.FREE;
                    break;
                default:
                    couponType = (int)TPARK_FreeType.TIMEDISCOUNT;
                    break;
            }
            FreeMsg freeMsg = new FreeMsg();
            freeMsg.PlateNumber = carPlate;
            freeMsg.FreeType = couponType;
            freeMsg.FreeTypeStr = Enum.GetName(typeof(TPARK_FreeType), freeMsg.FreeType);
            // Only types 1 to 3 pass discountValue through. Type 4 and every other value send "0",
            // and an empty value is replaced by "0" just below.
            switch (discountType_int)
            {
                case 1://折扣
                    freeMsg.freeValue = discountValue;
                    break;
                case 2://减免
                    freeMsg.freeValue = discountValue;
                    break;
                case 3://实物
                    freeMsg.freeValue = discountValue;
                    break;
                default:
                    freeMsg.freeValue = "0";
                    break;
            }
            if (string.IsNullOrEmpty(freeMsg.freeValue))
            {
                freeMsg.freeValue = "0";
            }
            try
            {
                ControlInfo contr = new ControlInfo();
                contr.cIOType = 2;

                PlateInfo plateInfo = new PlateInfo();
                plateInfo.VNumber = carPlate;
                plateInfo.PlateColor = "蓝色";
                plateInfo.inWay = 1;
                // The plate is billed as an exit first. A car that is not parked or cannot be
                // billed gets its billMsg back, and nothing is saved or announced.
                ParkPlateInfo plateInfoPay = ParkPlateDao.GetPlateInfo(contr, plateInfo, "admin", true);
                if (plateInfoPay == null || !("计费成功".Equals(plateInfoPay.billMsg) || "免费车辆".Equals(plateInfoPay.billMsg)))
                {
                    strMsg = plateInfoPay == null ? "计费失败" : plateInfoPay.billMsg;
                }
                else
                {
                    // Saves the coupon with its value, number, name, free minutes and mapped type
                    // under the logged-in user. A result Code of 1 means the save succeeded.
                    ResultVO resultVO = ParkPlateDao.SaveFreeByPlate(plateInfoPay, "", freeMsg.freeValue, discountSn, discountName, freeMinute, couponType, "", Form_Main.user.userName);
                    if (resultVO.Code != 1)
                    {
                        strMsg = "保存失败";
                    }
                    else
                    {
                        strMsg = "成功";
                    }
                    // The UI event and every connected socket client are told about the coupon
                    // even when the save failed. Only freeMsg.Message carries the outcome.
                    freeMsg.MsgType = 2;
                    freeMsg.Code = 200;
                    freeMsg.Message = strMsg;
                    MyDelegate.onReceiveDiscountTicket?.Invoke(freeMsg);//停智慧优惠券方式通知
                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                    {
                        AllMsg sendMsg = new AllMsg();
                        sendMsg.Code = 1;
                        sendMsg.Message = "成功";
                        sendMsg.MsgType = 2;
                        sendMsg.Data = freeMsg;
                        SocketService.SendClientList(JsonConvert.SerializeObject(sendMsg));
                    }
                }

            }
            catch (Exception ex)
            {
                // After an exception strMsg may still be empty, so the reply usually carries code
                // 1 with an empty errorMsg.
                NetWorkLog.Save("优惠处理异常：" + ex.Message);
            }
            res["errorMsg"] = strMsg;
            if ("成功".Equals(strMsg))
            {
                res["code"] = 0;
            }
            else
            {
                res["code"] = 1;
            }
            string tempLogMsg = " [优惠券下发] ";
            NetWorkLog.Save("发送停智慧服务端数据：" + tempLogMsg + JsonConvert.SerializeObject(res));
            string dataRes = JsonConvert.SerializeObject(res);
            PublishAsync(dataRes, "tingzhihuiParking/" + TZHYunInfo.parkNumber);

        }
        /// <summary>
        /// Clears both stop flags, reports Starting and begins connecting on the thread pool. It
        /// returns before the connection exists, so replies published right after Start are dropped
        /// by PublishAsync.
        /// </summary>
        public static void Start()
        {
            IsStop = false;
            IsStopRequested = false;
            // Removing the handler before adding it keeps exactly one subscription across repeated
            // Start calls. Two subscriptions would reconnect twice for every disconnect.
            OtherConnectMqtt1 -= new ConnectMqttServerAsyncEventHandler(ConnectMqttServerAsync);
            OtherConnectMqtt1 += new ConnectMqttServerAsyncEventHandler(ConnectMqttServerAsync);
            // Every state report in this class uses the same second argument, 6.
            Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Starting, 6);
            _ = Task.Run(async () =>
            {
                await ConnectMqttServerAsync();
            });
        }
        /// <summary>
        /// Sets both stop flags before disconnecting. Then neither the Disconnected handler nor a
        /// connect still in progress brings the client back. It only disconnects when the client is
        /// currently connected.
        /// </summary>
        public static void Stop()
        {
            try
            {
                IsStop = true;
                IsStopRequested = true;
                Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Stoping, 6);
                // Disconnect errors are logged inside DisConnectMqttServerAsync. The inner catch
                // covers only a failure to schedule the task.
                if (mqttClient.IsConnected)
                {
                    try
                    {
                        //停止Mqtt服务
                        _ = Task.Run(async () => { await DisConnectMqttServerAsync(); });
                    }
                    catch (Exception)
                    {
                        Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Error, 6);
                    }
                }
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("停智慧服务端停止异常：" + ex.Message);
                Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Error, 6);
            }
        }

        #region MQTT 服务类
        /// <summary>
        /// Reconnect hook: MqttClient_Disconnected invokes it, and Start registers
        /// ConnectMqttServerAsync on it exactly once.
        /// </summary>
        static event ConnectMqttServerAsyncEventHandler OtherConnectMqtt1;
        /// <summary>
        /// The first call creates the client and hooks its events. Later calls disconnect, unhook,
        /// dispose and replace the client, so handlers never stay attached to a disposed instance.
        /// It then connects to the configured host and port with a clean session and 30-second
        /// keep-alive. Subscribing happens in the Connected handler, not here.
        /// </summary>
        private static async Task ConnectMqttServerAsync()
        {
            if (mqttClient == null)
            {
                var mqttFactory = new MqttFactory();
                mqttClient = mqttFactory.CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }
            else
            {
                await DisConnectMqttServerAsync();//先断开
                mqttClient.ApplicationMessageReceived -= MqttClient_ApplicationMessageReceived;
                mqttClient.Connected -= MqttClient_ConnectedAsync;
                mqttClient.Disconnected -= MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished -= MqttNetTrace_TraceMessagePublished;
                mqttClient.Dispose();
                // Waits through DateUtil.Delay(1000) between disposing the old client and creating
                // its replacement.
                DateUtil.Delay(1000);
                var mqttFactory = new MqttFactory();
                mqttClient = mqttFactory.CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }
            if (!mqttClient.IsConnected)
            {
                try
                {
                    // The user name is a fixed prefix followed by the park number, and the
                    // password is the same secret key used for AES decryption.
                    var options = new MqttClientOptionsBuilder()
                        .WithTcpServer(TZHYunInfo.IPAddress, TZHYunInfo.Port)
                        .WithCredentials(("park@tzh@" + TZHYunInfo.parkNumber), TZHYunInfo.secretKey)
                        .WithCleanSession()
                        .WithKeepAlivePeriod(TimeSpan.FromMilliseconds(30000))
                        .WithKeepAliveSendInterval(TimeSpan.FromMilliseconds(30000))
                        .Build();
                    await mqttClient.ConnectAsync(options);
                    // If Stop ran while ConnectAsync was pending, IsStop becomes true and the
                    // fresh connection is closed again. Otherwise IsStop is false and later
                    // disconnects trigger a reconnect.
                    IsStop = IsStopRequested;
                    if (IsStopRequested)
                    {
                        await DisConnectMqttServerAsync();
                    }
                }
                catch (Exception ex)
                {
                    // A failed connect is only logged. This method makes no retry of its own.
                    NetWorkLog.Save("停智慧服务端连接异常：" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Disconnect errors are logged rather than thrown, so callers awaiting this never see a
        /// fault.
        /// </summary>
        private static async Task DisConnectMqttServerAsync()
        {
            try
            {
                //停止Mqtt服务
                await mqttClient.DisconnectAsync();
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("停智慧服务端停止异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Handler for the library's global log. It is attached and detached alongside the client
        /// events but records nothing.
        /// </summary>
        private static void MqttNetTrace_TraceMessagePublished(object sender, MqttNetLogMessagePublishedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every successful connect, including reconnects. Each time it reports Started,
        /// starts Quartz_TZH and subscribes at exactly-once to this park's server topic and to a
        /// time topic. Messages from both topics reach ReceiveJson, which ignores any without
        /// serviceId.
        /// </summary>
        private static void MqttClient_ConnectedAsync(object sender, EventArgs e)
        {
            NetWorkLog.Save("停智慧服务启动已连接");
            Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Started, 6);
            Quartz_TZH.Start();
            // The subscribe task is not awaited. The continuation runs only if it faults, logging
            // the inner exception and reporting Error.
            mqttClient.SubscribeAsync(new List<TopicFilter>(){
                new TopicFilter("tingzhihuiServer/" + TZHYunInfo.parkNumber, MqttQualityOfServiceLevel.ExactlyOnce),
                new TopicFilter("cloud/internet/time", MqttQualityOfServiceLevel.ExactlyOnce)
            }).ContinueWith(t =>
            {
                NetWorkLog.Save("停智慧服务端订阅异常：" + t.Exception.InnerException.Message);
                Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Error, 6);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }
        /// <summary>
        /// Unless a stop is in progress, the registered connect routine runs again; its task is not
        /// awaited. Stopped is reported either way, and Started follows once the reconnect
        /// succeeds.
        /// </summary>
        private static void MqttClient_Disconnected(object sender, EventArgs e)
        {
            if (!IsStop)
            {
                OtherConnectMqtt1.Invoke();
            }
            NetWorkLog.Save("停智慧服务启动已关闭");
            Form_Main.onFormSetAppState.Invoke(Form_Main.AppState.Stoped, 6);
        }
        /// <summary>
        /// The payload is decoded as UTF-8 and handled synchronously inside the event. Database
        /// lookups and replies therefore run before this callback returns.
        /// </summary>
        private static void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            string str = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            ReceiveJson(str);
        }

        #endregion
    }
}
