/*
 * Receives JSON requests from a cloud parking platform over an MQTT subscription, carries each one
 * out against the local database, the in-memory gate list and connected socket clients, and
 * publishes a signed JSON reply to the topic named in the request. Start creates the shared MQTT
 * client and connects. The Connected handler subscribes, runs full data downloads and refreshes
 * gate QR codes. Each incoming payload passes through ReceiveJson, which picks a handler by its
 * method field. Every handler that replies builds the same envelope: method, the echoed uuid and
 * timestamp, app id, a serialized biz_content string and a sign from Sign_BS. Stop sets flags that
 * keep the Disconnected handler from reconnecting.
 */
namespace Park_charge.otherPay.bsyun
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using MQTTnet;
    using MQTTnet.Client;
    using MQTTnet.Diagnostics;
    using Park_charge.logs;
    using Park_charge.otherPay.common;
    using Park_charge.otherPay.dravalor;
    using Park_charge.otherPay.myServer;
    using Park_charge.otherPay.pay.bsyun;
    using Park_charge.unit;
    using Park_charge_dao.plate;
    using Park_common.config;
    using Park_common.entity;
    using Park_common.entity.chargeSys;
    using Park_common.entity.control;
    using Park_common.entity.otherPay;
    using Park_common.entity.otherPay.bayshuncyun;
    using Park_common.entity.otherPay.myentity;
    using Park_common.entity.plate;
    using Park_common.entity.unit;
    using Park_common.unit;
    using Park_manage_dao.plate;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Threading.Tasks;

    /// <summary>
    /// All members are static, so the client, the stop flags and the gate map are shared by every
    /// message handler and by Start and Stop.
    /// </summary>
    internal class Down_BS
    {
        /// <summary>
        /// Maps a gate id, with the park id prefix already removed, to the temporary plate last
        /// found at that gate by WXScanCodeTempParkingFeeByGateID. WXTempStopPayment reads it when
        /// a payment arrives without a gate id. It is created on first write, so it stays null
        /// until a fee query has found a temporary plate.
        /// </summary>
        private static Dictionary<string, string> gateList = null;
        /// <summary>
        /// Read by MqttClient_Disconnected: while it is false, a lost connection triggers a
        /// reconnect. Stop sets it, and after each successful connect it is reset to
        /// IsStopRequested.
        /// </summary>
        private static bool IsStop = false;
        /// <summary>
        /// Records that Stop was called, even while a connect is still in progress.
        /// ConnectMqttServerAsync checks it after ConnectAsync returns and disconnects at once if
        /// it is set.
        /// </summary>
        private static bool IsStopRequested = false;
        /// <summary>
        /// Single shared client used by PublishAsync, the Connected handler and the connect logic.
        /// ConnectMqttServerAsync replaces it with a new instance on every reconnect.
        /// </summary>
        public static IMqttClient mqttClient = null;
        /// <summary>
        /// Holds ConnectMqttServerAsync so the Disconnected handler can start a reconnect. Start
        /// removes and re-adds the handler so that repeated starts keep one subscription.
        /// </summary>
        private static event ConnectMqttServerAsyncEventHandler OtherConnectMqtt1;

        /// <summary>
        /// Entry point for every MQTT payload. The envelope must carry method, timestamp,
        /// serverTopic and uuid. JObject.GetValue returns null for a missing key, so a missing one
        /// throws on ToString, and the outer catch logs the raw data instead of replying. A method
        /// with no matching case gets no reply.
        /// </summary>
        private static void ReceiveJson(string data)
        {
            NetWorkLog.Save("收到百顺服务端数据：" + data);
            // A configuration switch that rejects every incoming request: the data is logged, but
            // nothing is parsed and no reply is sent.
            if (ParkConfig.ParkYunPayType_Stop == 1)
            {
                NetWorkLog.Save("收到服务端数据处理失败：系统故障联系管理员");
            }
            else
            {
                JObject json = null;
                try
                {
                    // The cast fails for JSON whose root is not an object, for example an array,
                    // which also ends in the catch below.
                    json = (JObject)JsonConvert.DeserializeObject(data);
                    if (json == null)
                    {
                        return;
                    }
                    if (json.ContainsKey("method"))
                    {
                        string method = json.GetValue("method").ToString();
                        string timestamp = json.GetValue("timestamp").ToString();
                        string serverTopic = json.GetValue("serverTopic").ToString();
                        string uuid = json.GetValue("uuid").ToString();
                        string biz_content = null;
                        // biz_content is optional and stays null when absent. DownloadTalbeNow and
                        // CheckOnline receive this raw string rather than a parsed object.
                        if (json.ContainsKey("biz_content"))
                        {
                            biz_content = json.GetValue("biz_content").ToString();
                        }
                        if ("DownloadTalbeNow".Equals(method))
                        {
                            DownloadTalbeNow(biz_content, serverTopic, uuid, timestamp);
                        }
                        else
                        {
                            JObject bizJson = null;
                            // CheckOnline echoes biz_content untouched, so it is not parsed. A
                            // parse failure is swallowed and leaves bizJson null, so a handler
                            // that reads fields from it throws into the outer catch and the
                            // request goes unanswered.
                            if (!"CheckOnline".Equals(method) && !string.IsNullOrEmpty(biz_content))
                            {
                                try
                                {
                                    bizJson = (JObject)JsonConvert.DeserializeObject(biz_content);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // Method names are matched exactly and case-sensitively, including
                            // their mixed spellings. Each handler chooses its own reply method
                            // name, and some add a Res suffix.
                            switch (method)
                            {
                                case "WXTempParkingFee":
                                    WXTempParkingFee(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "WXScanCodeTempParkingFeeByGateID":
                                    WXScanCodeTempParkingFeeByGateID(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "wxScanCodeInOut":
                                    wxScanCodeInOut(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "WXTempStopPayment":
                                    WXTempStopPayment(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "WXMonthlyRenewals":
                                    WXMonthlyRenewals(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "WXChargeRenewals":
                                    WXChargeRenewals(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "CheckOnline":
                                    CheckOnline(biz_content, serverTopic, uuid, timestamp);
                                    break;

                                case "getImageCommand":
                                    getImageCommand(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "wXRemoteGate":
                                    remoteGate(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "WXGetDerateParKIoRecord":
                                    WXGetDerateParKIoRecord(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "WXDiscountPlateNumber":
                                    WXDiscountPlateNumber(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "WXLongRermQRCodeDiscount":
                                    WXLongRermQRCodeDiscount(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "WXTempQRCodeDiscount":
                                    WXTempQRCodeDiscount(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "WXSellerCharge":
                                    WXSellerCharge(bizJson, serverTopic, uuid, timestamp);
                                    break;

                                case "GetUnUseCarderate":
                                    GetUnUseCarderate(bizJson, serverTopic, uuid, timestamp);
                                    break;
                            }
                        }
                    }
                }
                catch (Exception exception2)
                {
                    NetWorkLog.Save("解析百顺服务数据异常：" + exception2.Message + "|数据：" + data);
                }
            }
        }

        /// <summary>
        /// Liveness probe: echoes biz_content back unchanged with the same uuid and timestamp so
        /// the server can match the answer to its probe. The sign covers biz_content, method and
        /// timestamp with the app secret, the same inputs every reply in this class signs.
        /// </summary>
        private static void CheckOnline(string biz_content, string serverTopic, string uuid, string timestamp)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "CheckOnline");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            dictionary.Add("biz_content", biz_content);
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Returns a thumbnail of the entry or exit snapshot for a record. Type 1 reads the image
        /// name from the in-park record. Type 2 reads it from the out-park record, first by its own
        /// id and then by the in-park id that record points to. Any other type sends an empty
        /// biz_content.
        /// </summary>
        private static void getImageCommand(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "getImageCommand");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            string id = GetValue(biz_content, "parkIoRecordId");
            // Record ids sent to the platform carry the park id as a prefix, so the prefix is
            // stripped to get the local row id. Replace removes every occurrence: with park id
            // 1001, the id 1001452 becomes 452.
            if (!string.IsNullOrEmpty(id) && id.Contains(BSYunInfo.parkId))
            {
                id = id.Replace(BSYunInfo.parkId, "");
            }
            string cardType = GetValue(biz_content, "type");
            string imgBase64 = "";
            string imgUrl = "";
            if ("1".Equals(cardType))
            {
                // SqlNumber turns a non-numeric id into 0, so a malformed id queries row 0 instead
                // of breaking the statement.
                string imgName = DBHelper.ExecuteValue("select InParkControlImageName from Sys_Park_InParkRecords where id=" + SqlNumber(id));
                imgUrl = ParkConfig.ParkImgUrl + imgName;
                imgBase64 = ImageUtil.GetThumImageToBase64(imgUrl);
            }
            else if ("2".Equals(cardType))
            {
                string imgName = DBHelper.ExecuteValue("select OutParkControlImageName from Sys_Park_OutParkRecords where id=" + SqlNumber(id));
                if (string.IsNullOrEmpty(imgName))
                {
                    // When the id is an in-park id rather than an out-park id, the first lookup
                    // finds nothing, and the exit row is found through its inParkID column.
                    imgName = DBHelper.ExecuteValue("select OutParkControlImageName from Sys_Park_OutParkRecords where inParkID=" + SqlNumber(id));
                }
                imgUrl = ParkConfig.ParkImgUrl + imgName;
                imgBase64 = ImageUtil.GetThumImageToBase64(imgUrl);
            }
            // The URL is put in first only so the log line shows a readable payload. The base64
            // image replaces it before signing, and PublishAsync does not log payloads of 2000
            // characters or more.
            dictionary.Add("biz_content", imgUrl);
            NetWorkLog.Save("发送百顺服务端数据  " + JsonConvert.SerializeObject(dictionary));

            // The data-URL prefix is removed so that only raw base64 is signed and sent. If the
            // thumbnail helper returned an empty string, an empty biz_content is sent.
            dictionary["biz_content"] = imgBase64.Replace("data:image/jpg;base64,", "");
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Opens a gate on request. A gate run by this host (present in controlList and not at
        /// camera state 3) is opened through onReceiveRemoteOpen with its list index. A gate known
        /// only to the database is relayed to connected socket clients as message type 5. The reply
        /// Result is 1 on success and 2 when the gate number is unknown.
        /// </summary>
        private static void remoteGate(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string gateId = "";
            if (biz_content.ContainsKey("gateId"))
            {
                gateId = biz_content.GetValue("gateId").ToString();
            }
            if (!string.IsNullOrEmpty(gateId) && gateId.Contains(BSYunInfo.parkId))
            {
                gateId = gateId.Replace(BSYunInfo.parkId, "");
            }
            long cNumber = 0L;
            // A gate id that does not parse leaves cNumber at 0, which then only matches a control
            // numbered 0.
            long.TryParse(gateId, out cNumber);
            string type = GetValue(biz_content, "type");
            int openGateType = 0;
            // The request's type is passed unchanged to the opener; a missing or non-numeric value
            // becomes 0.
            int.TryParse(type, out openGateType);
            string resultMsg = "";
            int index = -1;
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber == cNumber && Form_Main.controlList[i].cCameraState != 3)
                {
                    index = i;
                    break;
                }
            }
            if (index >= 0)
            {
                resultMsg = "成功";
                MyDelegate.onReceiveRemoteOpen?.Invoke(index, openGateType);
            }
            else
            {
                // cNumber is a parsed long, so it is concatenated directly. A gate found in the
                // view is reported as success even when no socket client is connected to receive
                // the open command.
                int i = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                if (i > 0)
                {
                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                    {
                        AllMsg cMsg = new AllMsg();
                        cMsg.Code = 1;
                        cMsg.Message = "成功";
                        cMsg.MsgType = 5;
                        Dictionary<string, string> data = new Dictionary<string, string>();
                        data.Add("gateId", cNumber.ToString());
                        data.Add("type", openGateType.ToString());
                        cMsg.Data = data;
                        SocketService.SendClientList(JsonConvert.SerializeObject(cMsg));
                    }
                    resultMsg = "成功";
                }
                else
                {
                    resultMsg = "此通道编号" + cNumber + "未找到";
                }
            }
            Dictionary<string, object> backDict = new Dictionary<string, object>();
            backDict.Add("method", "wXRemoteGate");
            backDict.Add("uuid", uuid);
            backDict.Add("app_id", BSYunInfo.AppId);
            backDict.Add("timestamp", timestamp);
            Dictionary<string, object> biz = new Dictionary<string, object>();
            biz.Add("Message", resultMsg);
            if ("成功".Equals(resultMsg))
            {
                biz.Add("Result", "1");
            }
            else
            {
                biz.Add("Result", "2");
            }
            // biz_content is serialized to a string before signing, so the reply carries JSON
            // inside a JSON string field, and the sign covers exactly that string.
            backDict.Add("biz_content", JsonConvert.SerializeObject(biz));
            backDict.Add("sign", Sign_BS.CreateSign(backDict["biz_content"].ToString(), backDict["method"].ToString(), backDict["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(backDict), serverTopic);
        }

        /// <summary>
        /// Looks up the latest record for a plate. The newest in-park row comes first (IsExit 0);
        /// otherwise the newest out-park row is used (IsExit 1). Either way the reply is a
        /// one-element list. With no match at all, it becomes a list holding one empty object,
        /// [{}].
        /// </summary>
        private static void WXGetDerateParKIoRecord(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string plateNumber = "";
            if (biz_content.ContainsKey("plateNumber"))
            {
                plateNumber = biz_content.GetValue("plateNumber").ToString();
            }
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXGetDerateParKIoRecordRes");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> car = new Dictionary<string, object>();
            DataTable dt = null;
            try
            {
                // Query errors are swallowed and leave dt null, which falls through to the
                // out-park lookup as if no row existed.
                dt = DBHelper.ExecuteDataTable("select  Top 1 * from Sys_Park_InParkRecords where plateNumber='" + SqlText(plateNumber) + "' order by InParkTime desc");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                long recordID = 0;
                long.TryParse(dt.Rows[0]["id"].ToString(), out recordID);
                // RecordID is the park id joined to the local id, the same prefix other handlers
                // strip from incoming ids. An unparsable id becomes 0.
                car.Add("RecordID", BSYunInfo.parkId + recordID);
                car.Add("PlateNumber", dt.Rows[0]["plateNumber"].ToString());
                car.Add("ParkingID", BSYunInfo.parkId);
                car.Add("EntranceTime", dt.Rows[0]["InParkTime"].ToString());
                car.Add("EntranceGateID", dt.Rows[0]["InParkControlNumber"].ToString());
                car.Add("IsExit", 0);
            }
            else
            {
                try
                {
                    dt = DBHelper.ExecuteDataTable("select Top 1 * from Sys_Park_OutParkRecords where plateNumber='" + SqlText(plateNumber) + "' order by OutParkTime desc");
                }
                catch (Exception)
                {
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    long recordID = 0;
                    // For a vehicle that has left, RecordID uses the in-park id the exit row links
                    // to, while EntranceTime and EntranceGateID carry the exit time and the exit
                    // gate.
                    long.TryParse(dt.Rows[0]["inParkID"].ToString(), out recordID);
                    car.Add("RecordID", BSYunInfo.parkId + recordID);
                    car.Add("PlateNumber", dt.Rows[0]["plateNumber"].ToString());
                    car.Add("ParkingID", BSYunInfo.parkId);
                    car.Add("EntranceTime", dt.Rows[0]["OutParkTime"].ToString());
                    car.Add("EntranceGateID", dt.Rows[0]["OutParkControlNumber"].ToString());
                    car.Add("IsExit", 1);
                }
            }
            List<Dictionary<string, object>> carList = new List<Dictionary<string, object>>();
            carList.Add(car);
            dictionary.Add("biz_content", JsonConvert.SerializeObject(carList));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Tops up a merchant balance with the stored balance plus the parsed amount: 30.00 stored
        /// and an amount of 20 gives 50.00. The reply, built from a fixed success message, is
        /// published before Upload_BS.updateBalance receives the new total.
        /// </summary>
        private static void WXSellerCharge(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string merchantId = GetValue(biz_content, "sellerId");
            string amount = GetValue(biz_content, "amount");
            decimal money = 0;
            // An amount that does not parse adds 0, so the stored balance is passed on unchanged.
            decimal.TryParse(amount, out money);
            decimal balance = DBHelper.ExecuteDecimal("select balance from Sys_Park_Merchant where merchantId='" + SqlText(merchantId) + "'");
            balance += money;
            string respMsg = "成功";
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXSellerChargeRes");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("Result", "成功".Equals(respMsg) ? 1 : 2);
            content.Add("Message", respMsg);
            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
            Upload_BS.updateBalance(merchantId, balance);
        }

        /// <summary>
        /// Reports whether any unused temporary coupon exists. It takes the order number of the
        /// newest row that still has the unused-temporary-coupon title and is not yet tied to an
        /// in-park record (InParkID 0). When there is none, Count becomes 0 and HasResult becomes
        /// the string false.
        /// </summary>
        private static void GetUnUseCarderate(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string orderID = GetValue(biz_content, "ioRecordId");
            orderID = orderID.Replace(BSYunInfo.parkId, "");

            string derateQRcodeId = GetValue(biz_content, "derateQRcodeId");
            string plateNumber = GetValue(biz_content, "plateNumber");

            int Count = 1;
            // The freeTitle literal marks a coupon that has been downloaded but not yet applied.
            // WXTempQRCodeDiscount rewrites that title when it applies a coupon, which removes the
            // row from this query.
            string CanUseRecordID = DBHelper.ExecuteValue("select TOP 1 orderNumber from Sys_Park_OutParkRecords_FreeDetails where freeTitle='百顺临时券未使用' and InParkID=0 ORDER BY ChargeTime desc");
            string respMsg = "成功";

            if (string.IsNullOrEmpty(CanUseRecordID))
            {
                Count = 0;
                respMsg = "没有可用的优免卷";
            }
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "GetUnUseCarderateRes");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("HasResult", "成功".Equals(respMsg) ? "true" : "false");
            content.Add("Message", respMsg);
            content.Add("Count", Count);
            content.Add("CanUseRecordID", CanUseRecordID);
            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Applies a merchant discount to a vehicle identified by its in-park record id. Checks run
        /// in order: vehicle in park, merchant balance above zero, a discount rule for derateId. A
        /// later failure overwrites an earlier message, so the reply names the last failing check.
        /// The bill is recomputed and the discount saved only when no message is set.
        /// </summary>
        private static void WXDiscountPlateNumber(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string orderID = "";
            if (biz_content.ContainsKey("ioRecordId"))
            {
                orderID = biz_content.GetValue("ioRecordId").ToString();
                orderID = orderID.Replace(BSYunInfo.parkId, "");
            }
            string resultMsg = "";

            // The record id arrives with the park prefix. An id that is missing or does not parse
            // becomes 0 and finds no plate.
            string plateNo = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where id=" + SqlNumber(orderID));
            if (string.IsNullOrEmpty(plateNo))
            {
                resultMsg = "车牌场内找不到";
            }
            string derateId = GetValue(biz_content, "derateId");
            string derateMoney = GetValue(biz_content, "derateMoney");
            string merchantId = GetValue(biz_content, "sellerId");
            int freeType = 0;

            //判断是否有余额
            decimal balance = DBHelper.ExecuteDecimal("select balance from Sys_Park_Merchant where merchantId='" + SqlText(merchantId) + "'");
            // A balance of exactly zero counts as insufficient; only a positive balance lets the
            // rule lookup run.
            if (balance <= 0)
            {
                resultMsg = "商家余额不足";
            }
            else
            {
                // freeType must be positive. A value of 0 means no rule row was found for
                // derateId, and the message attributes that to rules not yet loaded.
                freeType = DBHelper.ExecuteScalar("select freeType from  Sys_Park_FreeList where derateID='" + SqlText(derateId) + "'");
                if (freeType <= 0)
                {
                    resultMsg = "优惠规则找不到,需重启软件";
                }
            }

            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXDiscountPlateNumberRes");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> content = new Dictionary<string, object>();
            if (string.IsNullOrEmpty(resultMsg))
            {
                int plateInparkID = 0;
                FreeMsg freeMsg = new FreeMsg();
                freeMsg.PlateNumber = plateNo;
                freeMsg.FreeType = freeType;
                // FreeTypeStr is the enum member name for the numeric type, or null when the
                // number has no member.
                freeMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), freeMsg.FreeType);
                freeMsg.freeValue = derateMoney;
                try
                {
                    //优惠 获取付款金额 收费标准设置等信息
                    ControlInfo cInfo = new ControlInfo();
                    // A synthetic exit control and plate are built so that GetPlateInfo computes
                    // the bill as if the vehicle were leaving now. The colour and inWay values are
                    // fixed for this lookup.
                    cInfo.cIOType = 2;//离开
                    PlateInfo plate = new PlateInfo();
                    plate.VNumber = plateNo;
                    plate.PlateColor = "蓝色";
                    plate.inWay = 1;//内部
                    ParkPlateInfo parkPlate = ParkPlateDao.GetPlateInfo(cInfo, plate, "admin", true);
                    // Only a bill that succeeded, or a free vehicle, may receive a discount.
                    // Otherwise the billing message itself becomes the reply, or a generic failure
                    // when nothing came back.
                    if (parkPlate == null || !("计费成功".Equals(parkPlate.billMsg) || "免费车辆".Equals(parkPlate.billMsg)))
                    {
                        resultMsg = parkPlate == null ? "计费失败" : parkPlate.billMsg;
                    }
                    else
                    {
                        bool isSava = true;
                        // With notAddDiscounts on, each stay allows one discount per freeType: an
                        // existing row for this in-park id and type blocks a second one.
                        if (ParkConfig.notAddDiscounts == 1)
                        {
                            int fCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + parkPlate.inParkId + " and freeType=" + freeType);
                            if (fCount > 0)
                            {
                                resultMsg = "此优惠券已领取,只能领取一次";
                                isSava = false;
                            }
                        }
                        if (isSava)
                        {
                            // The discount record id is the park id followed by a 17-digit
                            // timestamp down to milliseconds, so two discounts in the same second
                            // still get different ids.
                            ResultVO resultVO = ParkPlateDao.SaveFreeByPlate(parkPlate, BSYunInfo.parkId + DateTime.Now.ToString("yyyyMMddHHmmssfff"), freeMsg.freeValue, merchantId, "百顺平台优惠", plateInparkID, freeType, derateId, Form_Main.user.userName);
                            if (resultVO.Code != 1)
                            {
                                resultMsg = "保存失败";
                            }
                            else
                            {
                                resultMsg = "成功";
                            }
                            // The local UI and every socket client are told about the discount
                            // whether the save succeeded or not. Message carries the outcome,
                            // while Code is set to 200 either way.
                            freeMsg.MsgType = 2;
                            freeMsg.Code = 200;
                            freeMsg.Message = resultMsg;
                            MyDelegate.onReceiveDiscountTicket?.Invoke(freeMsg);
                            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                            {
                                AllMsg model = new AllMsg();
                                model.Code = 1;
                                model.Message = "成功";
                                model.MsgType = 2;
                                model.Data = freeMsg;
                                SocketService.SendClientList(JsonConvert.SerializeObject(model));
                            }
                        }
                    }
                }
                catch (Exception exception2)
                {
                    // An exception thrown before a result is set leaves resultMsg empty, so the
                    // reply below goes out with Result 2 and an empty Message.
                    NetWorkLog.Save("优惠处理异常：" + exception2.Message);
                }
            }

            // Result is 1 only for the success text; every other message, including an empty one,
            // gives 2.
            content.Add("Result", "成功".Equals(resultMsg) ? 1 : 2);
            content.Add("Message", resultMsg);
            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Applies a merchant's long-term QR-code discount to a plate. The code must map to a rule
        /// in Sys_Park_FreeQrCode; if it is not found locally, the QR-code list is downloaded once
        /// and the lookup retried. The discount is charged to the seller linked to that code. The
        /// reply echoes the rule, the amounts and the merchant balance read before saving.
        /// </summary>
        private static void WXLongRermQRCodeDiscount(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string ioRecordId = "";
            if (biz_content.ContainsKey("ioRecordId"))
            {
                ioRecordId = biz_content.GetValue("ioRecordId").ToString();
                ioRecordId = ioRecordId.Replace(BSYunInfo.parkId, "");
            }
            string derateQRcodeId = GetValue(biz_content, "derateQRcodeId");
            string plateNumber = GetValue(biz_content, "plateNumber");
            string resultMsg = "";
            //先检查本地优惠券是否已下载
            int f1 = DBHelper.ExecuteScalar("select freeId from Sys_Park_FreeQrCode where codeId='" + SqlText(derateQRcodeId) + "'");
            if (f1 <= 0)
            {
                Upload_BS.downDiscount_Qrcode();
            }
            decimal balance = 0;
            string derateID = "";
            int FreeTime = 0;
            //CarDerateID生成规则为：停车场ID+YYYYMMDDHHIISS+3位毫秒(用于防止同一秒生成多笔优惠的问题)
            string CarDerateID = BSYunInfo.parkId + DateTime.Now.ToString("yyyyMMddHHmmssfff");

            decimal FreeMoney = 0;
            // Second lookup after the possible download. If it still fails, the reply says the
            // rule was not found.
            f1 = DBHelper.ExecuteScalar("select freeId from Sys_Park_FreeQrCode where codeId='" + SqlText(derateQRcodeId) + "'");
            if (f1 > 0)
            {
                derateID = DBHelper.ExecuteValue("select derateID from Sys_Park_FreeList where id=" + f1);
                string sellerID = DBHelper.ExecuteValue("select sellerID from Sys_Park_FreeQrCode where codeId='" + SqlText(derateQRcodeId) + "'");
                balance = DBHelper.ExecuteDecimal("select balance from Sys_Park_Merchant where merchantId='" + SqlText(sellerID) + "'");
                if (balance <= 0)
                {
                    resultMsg = "商户余额不足";
                }
                else if (f1 > 0 && balance > 0)
                {
                    int freeType = DBHelper.ExecuteScalar("select freeType from Sys_Park_FreeList where id=" + f1);
                    string freeValue = DBHelper.ExecuteValue("select freeValue from Sys_Park_FreeQrCode where codeId='" + SqlText(derateQRcodeId) + "'");
                    if (string.IsNullOrEmpty(freeValue))
                    {
                        freeValue = "0";
                    }

                    int plateInparkID = 0;
                    FreeMsg freeMsg = new FreeMsg();
                    freeMsg.PlateNumber = plateNumber;
                    freeMsg.FreeType = freeType;
                    freeMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), freeMsg.FreeType);
                    freeMsg.freeValue = freeValue;
                    // Type 1 fills FreeTime from freeValue as an integer, and type 2 fills
                    // FreeMoney as a decimal. Other types leave both at 0. These values only feed
                    // the reply. A non-integer value such as 1.5 fails to parse for type 1 and
                    // leaves FreeTime at 0.
                    switch (freeType)
                    {
                        case 1:
                            int.TryParse(freeValue, out FreeTime);
                            break;

                        case 2:
                            decimal.TryParse(freeValue, out FreeMoney);
                            break;
                    }
                    try
                    {
                        //优惠 获取付款金额 收费标准设置等信息
                        ControlInfo cInfo = new ControlInfo();
                        cInfo.cIOType = 2;//离开
                        PlateInfo plate = new PlateInfo();
                        plate.VNumber = plateNumber;
                        plate.PlateColor = "蓝色";
                        plate.inWay = 1;//内部
                        ParkPlateInfo parkPlate = ParkPlateDao.GetPlateInfo(cInfo, plate, "admin", true);
                        if (parkPlate == null || !("计费成功".Equals(parkPlate.billMsg) || "免费车辆".Equals(parkPlate.billMsg)))
                        {
                            resultMsg = parkPlate == null ? "计费失败" : parkPlate.billMsg;
                        }
                        else
                        {
                            bool isSava = true;
                            if (ParkConfig.notAddDiscounts == 1)
                            {
                                int fCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + parkPlate.inParkId + " and freeType=" + freeType);
                                if (fCount > 0)
                                {
                                    resultMsg = "此优惠券已领取,只能领取一次";
                                    isSava = false;
                                }
                            }
                            if (isSava)
                            {
                                // Unlike WXDiscountPlateNumber, this save also passes the QR-code
                                // id, and it uses the seller linked to the code rather than one
                                // sent in the request.
                                ResultVO resultVO = ParkPlateDao.SaveFreeByPlate(parkPlate, CarDerateID, freeMsg.freeValue, sellerID, "百顺平台优惠", plateInparkID, freeType, derateID, Form_Main.user.userName, derateQRcodeId);
                                if (resultVO.Code != 1)
                                {
                                    resultMsg = "保存失败";
                                }
                                else
                                {
                                    resultMsg = "成功";
                                }
                                freeMsg.MsgType = 2;
                                freeMsg.Code = 200;
                                freeMsg.Message = resultMsg;
                                MyDelegate.onReceiveDiscountTicket?.Invoke(freeMsg);
                                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg model = new AllMsg();
                                    model.Code = 1;
                                    model.Message = "成功";
                                    model.MsgType = 2;
                                    model.Data = freeMsg;
                                    SocketService.SendClientList(JsonConvert.SerializeObject(model));
                                }
                            }
                        }
                    }
                    catch (Exception exception2)
                    {
                        NetWorkLog.Save("优惠处理异常：" + exception2.Message);
                    }
                }
            }
            else
            {
                resultMsg = "优惠券规则未找到";
            }
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXLongRermQRCodeDiscountRes");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("Result", "成功".Equals(resultMsg) ? 1 : 2);
            content.Add("Message", resultMsg);
            // Balance is the merchant balance read before the save, rounded to two places. It
            // stays 0 when the rule was not found.
            content.Add("Balance", Math.Round(balance, 2));
            content.Add("CarDerateID", CarDerateID);
            content.Add("DerateID", derateID);
            content.Add("FreeTime", FreeTime);
            content.Add("FreeMoney", Math.Round(FreeMoney, 2));
            content.Add("PlateNumber", plateNumber);
            // IORecordID is read again from the request, so it keeps the park prefix that was
            // stripped from ioRecordId above.
            content.Add("IORecordID", GetValue(biz_content, "ioRecordId"));
            content.Add("Status", 1);
            content.Add("ExpiryTime", "");
            content.Add("PKID", BSYunInfo.parkId);

            content.Add("DerateQRCodeID", derateQRcodeId);

            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Binds a downloaded temporary coupon, found by its code id, to the vehicle now parked
        /// under plateNumber. An unused coupon row is one still titled as unused with InParkID 0.
        /// If none exists and no row at all has the code, coupons are downloaded and the lookup is
        /// repeated. Instead of inserting a discount, the existing row is updated with the plate,
        /// entry time and in-park id.
        /// </summary>
        private static void WXTempQRCodeDiscount(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string ioRecordId = "";
            if (biz_content.ContainsKey("ioRecordId"))
            {
                ioRecordId = biz_content.GetValue("ioRecordId").ToString();
                ioRecordId = ioRecordId.Replace(BSYunInfo.parkId, "");
            }
            //二维码优惠券编号
            string carDerateId = GetValue(biz_content, "carDerateId");
            //有入场保存遍历,无许下载临时卷处理
            string plateNumber = GetValue(biz_content, "plateNumber");
            //给用户反馈 resultMsg
            string resultMsg = "成功";
            // Looks for an unused copy first. The second query, without the unused filters, tells
            // an already-applied code apart from one that has never been downloaded.
            int recordId = DBHelper.ExecuteScalar("select id from Sys_Park_OutParkRecords_FreeDetails where  freeTitle='百顺临时券未使用' and InParkID=0 and  DerateQRCodeID='" + SqlText(carDerateId) + "'");
            if (recordId <= 0)
            {
                recordId = DBHelper.ExecuteScalar("select id from Sys_Park_OutParkRecords_FreeDetails where  DerateQRCodeID='" + SqlText(carDerateId) + "'");
                if (recordId > 0)
                {
                    resultMsg = "券已被使用,请刷新二维码";
                    recordId = -1;
                }
                else
                {
                    // Both coupon lists are downloaded before the lookup below runs again.
                    Upload_BS.downDiscount();
                    Upload_BS.downDiscount_Temp();
                }
            }

            recordId = DBHelper.ExecuteScalar("select id from Sys_Park_OutParkRecords_FreeDetails where  freeTitle='百顺临时券未使用' and InParkID=0 and  DerateQRCodeID='" + SqlText(carDerateId) + "'");
            if (recordId > 0)
            {
                // The merchant is taken from freeNum. When that is empty, the rule named in
                // freeRemark gives the seller through Sys_Park_FreeList.
                string sellerId = DBHelper.ExecuteValue("select freeNum from Sys_Park_OutParkRecords_FreeDetails where id=" + recordId);
                if (string.IsNullOrEmpty(sellerId))
                {
                    string freeRemark = DBHelper.ExecuteValue("select freeRemark from Sys_Park_OutParkRecords_FreeDetails where id=" + recordId);
                    sellerId = DBHelper.ExecuteValue("select sellerID from  Sys_Park_FreeList where derateID='" + SqlText(freeRemark) + "'");
                }
                decimal balance = DBHelper.ExecuteDecimal("select balance from Sys_Park_Merchant where merchantId='" + SqlText(sellerId) + "'");
                if (balance <= 0)
                {
                    resultMsg = "商户余额不足";
                }
                else if (recordId > 0 && balance > 0)
                {
                    int freeType = DBHelper.ExecuteScalar("select freeType from Sys_Park_OutParkRecords_FreeDetails where id=" + recordId);
                    string freeValue = "0";
                    // Type 0 reads the value from freeTime and type 1 from freeMoney; any other
                    // type keeps 0. The value only fills the notification sent to the UI and
                    // clients.
                    switch (freeType)
                    {
                        case 0:
                            freeValue = DBHelper.ExecuteValue("select freeTime from Sys_Park_OutParkRecords_FreeDetails where id=" + recordId);
                            break;

                        case 1:
                            freeValue = DBHelper.ExecuteValue("select freeMoney from Sys_Park_OutParkRecords_FreeDetails where id=" + recordId);
                            break;
                    }
                    if (string.IsNullOrEmpty(freeValue))
                    {
                        freeValue = "0";
                    }

                    int plateInparkID = 0;
                    FreeMsg freeMsg = new FreeMsg();
                    freeMsg.PlateNumber = plateNumber;
                    freeMsg.FreeType = freeType;
                    freeMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), freeMsg.FreeType);
                    freeMsg.freeValue = freeValue;
                    try
                    {
                        //优惠 获取付款金额 收费标准设置等信息
                        ControlInfo cInfo = new ControlInfo();
                        cInfo.cIOType = 2;//离开
                        PlateInfo plate = new PlateInfo();
                        plate.VNumber = plateNumber;
                        plate.PlateColor = "蓝色";
                        plate.inWay = 1;//内部
                        ParkPlateInfo parkPlate = ParkPlateDao.GetPlateInfo(cInfo, plate, "admin", true);
                        if (parkPlate == null || !("计费成功".Equals(parkPlate.billMsg) || "免费车辆".Equals(parkPlate.billMsg)))
                        {
                            resultMsg = parkPlate == null ? "计费失败" : parkPlate.billMsg;
                        }
                        else
                        {
                            //完善 免费表数据
                            int si = DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_FreeDetails set freeTitle='百顺平台优惠',plateNumber='" + SqlText(parkPlate.plateNumber) + "',InParkTime='" + parkPlate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',InParkID=" + parkPlate.inParkId + " where id=" + recordId);
                            if (si > 0)
                            {
                                resultMsg = "成功";
                            }
                            else
                            {
                                resultMsg = "操作失败";
                            }
                            freeMsg.MsgType = 2;
                            freeMsg.Code = 200;
                            freeMsg.Message = resultMsg;
                            MyDelegate.onReceiveDiscountTicket?.Invoke(freeMsg);
                            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                            {
                                AllMsg model = new AllMsg();
                                model.Code = 1;
                                model.Message = "成功";
                                model.MsgType = 2;
                                model.Data = freeMsg;
                                SocketService.SendClientList(JsonConvert.SerializeObject(model));
                            }
                        }
                    }
                    catch (Exception exception2)
                    {
                        NetWorkLog.Save("优惠处理异常：" + exception2.Message);
                    }
                }
            }
            else if (recordId != -1)
            {
                resultMsg = "优惠券规则未找到";
            }
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXTempQRCodeDiscountRes");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("Result", "成功".Equals(resultMsg) ? 1 : 2);
            content.Add("Message", resultMsg);
            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Triggers the table downloads named in biz_content using plain substring checks, so one
        /// message can ask for several tables and each check is independent. No reply is published
        /// for this method.
        /// </summary>
        private static void DownloadTalbeNow(string biz_content, string serverTopic, string uuid, string timestamp)
        {
            //下载黑名单与访客
            if (biz_content.Contains("VisitorInfo"))
            {
                Upload_BS.downVisitor();
            }
            //下载优惠券
            if (biz_content.Contains("ParkCarDerate"))
            {
                Upload_BS.downDiscount();
                Upload_BS.downDiscount_Temp();
            }
            //下载优惠码
            if (biz_content.Contains("ParkDerateQRcode"))
            {
                Upload_BS.downDiscount_Qrcode();
            }
            //下载商户信息
            if (biz_content.Contains("ParkSeller"))
            {
                Upload_BS.downMerchant();
            }
            //下载月租信息
            if (biz_content.Contains("ParkGrant"))
            {
                Month_BS.alldown2();
            }
        }

        /// <summary>
        /// Extends a monthly plate's end date by monthNum months after an online payment. It
        /// records a charge and an operation log and replies over MQTT. On success it also posts
        /// the order to the platform's HTTP upload endpoint. The plate is looked up by plate id
        /// first and by plate number second.
        /// </summary>
        private static void WXMonthlyRenewals(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string amount = GetValue(biz_content, "amount");
            decimal money = 0;
            decimal.TryParse(amount, out money);
            string accountID = GetValue(biz_content, "accountID");
            string onlineOrderID = GetValue(biz_content, "onlineOrderID");
            string payDate = GetValue(biz_content, "payDate");
            string payWay = GetValue(biz_content, "payWay");
            //续费月数
            string monthNum = GetValue(biz_content, "monthNum");
            int payCount = 0;
            // A missing or non-numeric monthNum gives 0. That still updates the row but leaves
            // endTime unchanged, and it is reported as success.
            int.TryParse(monthNum, out payCount);
            string plateID = GetValue(biz_content, "plateID");
            string plateNumber = GetValue(biz_content, "plateNumber");
            if (!string.IsNullOrEmpty(plateID) && plateID.Contains(BSYunInfo.parkId))
            {
                plateID = plateID.Replace(BSYunInfo.parkId, "");
            }
            string resultMsg = "";
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXMonthlyRenewals");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);

            // personId and plateId come from separate queries. When the plate id does not match,
            // both are re-read using the plate number.
            int personId = DBHelper.ExecuteScalar("select personId from V_Park_PlateList where plateId=" + SqlNumber(plateID));
            int plateId = DBHelper.ExecuteScalar("select plateId from V_Park_PlateList where plateId=" + SqlNumber(plateID));
            if (plateId <= 0)
            {
                plateId = DBHelper.ExecuteScalar("select plateId from V_Park_PlateList where plateNumber='" + SqlText(plateNumber) + "'");
                personId = DBHelper.ExecuteScalar("select personId from V_Park_PlateList where plateId=" + plateId);
            }
            if (plateId <= 0)
            {
                resultMsg = "此车牌不存在,请先添加月卡";
            }
            else
            {
                StringBuilder sql = new StringBuilder();
                // dateadd moves the end date by payCount months: with 3, an end date on the 15th
                // moves to the 15th three months later. createTime is set to the database's
                // current time.
                sql.Append("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,createTime=GetDate(), endTime=dateadd(month," + payCount + ",endTime) ");
                // With this setting on, every plate of the same person is extended, not just the
                // matched one; state holds that person id.
                if (ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                {
                    long state = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where id=" + plateId);
                    sql.Append(" where personId=" + state);
                }
                else
                {
                    sql.Append(" where id=" + plateId);
                }
                int n = DBHelper.ExecuteNonQuery(sql.ToString());
                if (n <= 0)
                {
                    resultMsg = "续期失败";
                }
                else
                {
                    // The charge row records 0 received and 0 actual money along with the online
                    // order number. If no person is found, the renewal still counts as success
                    // without these records.
                    Person person = PersonDao.GetPersonByPlateId(plateId, personId);
                    if (person != null)
                    {
                        PlateCharge charge = new PlateCharge();
                        charge.personId = person.id;
                        charge.personName = person.pName;
                        charge.personPhone = person.pPhone;
                        charge.personAddress = person.pAddress;
                        charge.plateNumber = person.plate.plateNumber;
                        // plateNumber is overwritten with the stored number, so the uploaded order
                        // carries the local spelling.
                        plateNumber = person.plate.plateNumber;
                        charge.pParkSpaceCount = person.pParkSpaceCount;
                        charge.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                        charge.createName = "网络";
                        charge.beginTime = person.plate.beginTime;
                        charge.endTime = person.plate.endTime;
                        charge.chargeType = 2;
                        charge.authType = person.plate.authType;
                        charge.receiveMoney = 0;
                        charge.factMoney = 0;
                        charge.remark = "网络续费";
                        charge.orderNumber = onlineOrderID;
                        charge.payCount = payCount;
                        charge.payUnit = "月";
                        PlateChargeDao.Save(charge);
                        //操作日志
                        PlateOperationRecord record = new PlateOperationRecord();
                        record.personName = person.pName;
                        record.personPhone = person.pPhone;
                        record.personAddress = person.pAddress;
                        record.plateNumber = person.plate.plateNumber;
                        record.OpName = "网络";
                        record.OpType = 2;
                        record.OpContent = "网络续费";
                        record.beginTime = person.plate.beginTime;
                        record.endTime = person.plate.endTime;
                        PlateOperationRecordDao.Save(record);
                    }
                    resultMsg = "成功";
                }
            }

            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("Message", resultMsg);
            if ("成功".Equals(resultMsg))
            {
                content.Add("Result", "1");
            }
            else
            {
                content.Add("Result", "2");
            }
            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);

            //同步修改服务端状态
            if ("成功".Equals(resultMsg))
            {
                // Second notification, sent synchronously over HTTP. Its biz_content is a list
                // object rather than a string, so the sign is computed over that list serialized
                // separately. Its timestamp is the current local time, not the request's.
                dictionary = new Dictionary<string, object>();
                dictionary.Add("app_id", BSYunInfo.AppId);
                dictionary.Add("method", "parkmonth.uploadOrder");
                dictionary.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
                List<Dictionary<string, object>> bodyJson = new List<Dictionary<string, object>>();
                content = new Dictionary<string, object>();
                // RecordID joins the park id and the online order id, while TagID re-adds the park
                // id to the stripped plate id.
                content.Add("RecordID", BSYunInfo.parkId + onlineOrderID);
                content.Add("OrderNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                content.Add("TagID", BSYunInfo.parkId + plateID);
                content.Add("OrderType", 2);
                content.Add("PayWay", 2);
                content.Add("Amount", Math.Round(money, 2));
                content.Add("UnPayAmount", 0);
                content.Add("PayAmount", Math.Round(money, 2));
                content.Add("DiscountAmount", 0);
                content.Add("OrderTime", payDate);
                content.Add("PayTime", payDate);

                content.Add("PKID", BSYunInfo.parkId);

                content.Add("OnlineOrderNo", onlineOrderID);
                content.Add("OnlineUserID", accountID);
                content.Add("plateNumber", plateNumber);
                content.Add("Status", 1);
                content.Add("DataStatus", 0);
                bodyJson.Add(content);
                dictionary.Add("biz_content", bodyJson);
                dictionary.Add("sign", Sign_BS.CreateSign(JsonConvert.SerializeObject(bodyJson), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
                string resultJson = JsonConvert.SerializeObject(dictionary);
                string tip = "上传收费订单";
                NetWorkLog.Save("发送百顺：[" + tip + "]" + resultJson);
                // The HTTP response is only logged. Its content does not change the MQTT reply,
                // which has already been sent.
                resultJson = HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkmonth/uploadOrder", dictionary);
                NetWorkLog.Save("百顺返回：[" + tip + "]" + resultJson);
            }
        }

        /// <summary>
        /// Follows the same flow as WXMonthlyRenewals, but adds the paid amount to the plate
        /// balance instead of moving the end date, and uploads the order with OrderType 4.
        /// </summary>
        private static void WXChargeRenewals(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string amount = GetValue(biz_content, "amount");
            decimal money = 0;
            decimal.TryParse(amount, out money);
            string accountID = GetValue(biz_content, "accountID");
            string onlineOrderID = GetValue(biz_content, "onlineOrderID");
            string payDate = GetValue(biz_content, "payDate");
            string payWay = GetValue(biz_content, "payWay");
            //续费月数
            string monthNum = GetValue(biz_content, "monthNum");
            int payCount = 0;
            int.TryParse(monthNum, out payCount);
            string plateID = GetValue(biz_content, "plateID");
            if (!string.IsNullOrEmpty(plateID) && plateID.Contains(BSYunInfo.parkId))
            {
                plateID = plateID.Replace(BSYunInfo.parkId, "");
            }
            string plateNumber = GetValue(biz_content, "plateNumber");
            string balance = GetValue(biz_content, "balance");
            decimal monBalance = 0;
            decimal.TryParse(balance, out monBalance);
            string resultMsg = "";
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXChargeRenewals");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);

            int personId = DBHelper.ExecuteScalar("select personId from V_Park_PlateList where plateId=" + SqlNumber(plateID));
            int plateId = DBHelper.ExecuteScalar("select plateId from V_Park_PlateList where plateId=" + SqlNumber(plateID));
            if (plateId <= 0)
            {
                plateId = DBHelper.ExecuteScalar("select plateId from V_Park_PlateList where plateNumber='" + SqlText(plateNumber) + "'");
                personId = DBHelper.ExecuteScalar("select personId from V_Park_PlateList where plateId=" + plateId);
            }
            if (plateId <= 0)
            {
                resultMsg = "此车牌不存在,请先添加月卡";
            }
            else
            {
                // The new balance is the stored balance plus the payment: 20.00 stored and 50 paid
                // writes 70.00.
                decimal balance2 = DBHelper.ExecuteDecimal("select balance from V_Park_PlateList where plateId=" + plateId);
                decimal newBalance = balance2 + money;
                StringBuilder sql = new StringBuilder();
                sql.Append("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,createTime=GetDate(), balance=" + newBalance);

                // The same per-person setting as in WXMonthlyRenewals applies the new balance to
                // all of the person's plates.
                if (ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                {
                    long state = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where id=" + plateId);
                    sql.Append(" where personId=" + state);
                }
                else
                {
                    sql.Append(" where id=" + plateId);
                }
                NetWorkLog.Save("充值：" + newBalance);

                int n = DBHelper.ExecuteNonQuery(sql.ToString());
                if (n <= 0)
                {
                    resultMsg = "续期失败";
                }
                else
                {
                    Person person = PersonDao.GetPersonByPlateId(plateId, personId);
                    if (person != null)
                    {
                        PlateCharge charge = new PlateCharge();
                        charge.personId = person.id;
                        charge.personName = person.pName;
                        charge.personPhone = person.pPhone;
                        charge.personAddress = person.pAddress;
                        charge.plateNumber = person.plate.plateNumber;
                        plateNumber = person.plate.plateNumber;
                        charge.pParkSpaceCount = person.pParkSpaceCount;
                        charge.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                        charge.createName = "网络";
                        charge.beginTime = person.plate.beginTime;
                        charge.endTime = person.plate.endTime;
                        charge.chargeType = 2;
                        charge.authType = person.plate.authType;
                        charge.receiveMoney = 0;
                        charge.factMoney = 0;
                        charge.remark = "网络续费";
                        charge.orderNumber = onlineOrderID;
                        charge.payCount = payCount;
                        charge.payUnit = "月";
                        PlateChargeDao.Save(charge);
                        //操作日志
                        PlateOperationRecord record = new PlateOperationRecord();
                        record.personName = person.pName;
                        record.personPhone = person.pPhone;
                        record.personAddress = person.pAddress;
                        record.plateNumber = person.plate.plateNumber;
                        record.OpName = "网络";
                        record.OpType = 2;
                        record.OpContent = "网络续费";
                        record.beginTime = person.plate.beginTime;
                        record.endTime = person.plate.endTime;
                        PlateOperationRecordDao.Save(record);
                    }
                    resultMsg = "成功";
                }
            }

            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("Message", resultMsg);
            if ("成功".Equals(resultMsg))
            {
                content.Add("Result", "1");
            }
            else
            {
                content.Add("Result", "2");
            }
            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);

            //同步修改服务端状态
            if ("成功".Equals(resultMsg))
            {
                dictionary = new Dictionary<string, object>();
                dictionary.Add("app_id", BSYunInfo.AppId);
                dictionary.Add("method", "parkmonth.uploadOrder");
                dictionary.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
                List<Dictionary<string, object>> bodyJson = new List<Dictionary<string, object>>();
                content = new Dictionary<string, object>();
                // Here RecordID is built from the plate id, not from the online order id as in
                // WXMonthlyRenewals.
                content.Add("RecordID", BSYunInfo.parkId + plateID);
                content.Add("OrderNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                content.Add("TagID", BSYunInfo.parkId + plateID);
                content.Add("OrderType", 4);
                content.Add("PayWay", 2);
                content.Add("Amount", Math.Round(money, 2));
                content.Add("UnPayAmount", 0);
                content.Add("PayAmount", Math.Round(money, 2));
                content.Add("DiscountAmount", 0);
                content.Add("OrderTime", payDate);
                content.Add("PayTime", payDate);

                content.Add("PKID", BSYunInfo.parkId);

                content.Add("OnlineOrderNo", onlineOrderID);
                content.Add("OnlineUserID", accountID);
                content.Add("plateNumber", plateNumber);
                content.Add("Status", 1);
                content.Add("DataStatus", 0);
                bodyJson.Add(content);
                dictionary.Add("biz_content", bodyJson);
                dictionary.Add("sign", Sign_BS.CreateSign(JsonConvert.SerializeObject(bodyJson), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
                string resultJson = JsonConvert.SerializeObject(dictionary);
                string tip = "上传收费订单";
                NetWorkLog.Save("发送百顺：[" + tip + "]" + resultJson);
                resultJson = HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkmonth/uploadOrder", dictionary);
                NetWorkLog.Save("百顺返回：[" + tip + "]" + resultJson);
            }
        }

        /// <summary>
        /// Records an online payment for a temporary stay and lets the vehicle leave. orderID ends
        /// in the local in-park id after its last underscore, and the plate is read from that
        /// record. A payment whose online order number is already stored is answered as success
        /// without saving again, so a repeated message does not store a second payment.
        /// </summary>
        private static void WXTempStopPayment(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string orderID = "";
            if (biz_content.ContainsKey("orderID"))
            {
                orderID = biz_content.GetValue("orderID").ToString();
            }
            string amount = "";
            if (biz_content.ContainsKey("amount"))
            {
                amount = biz_content.GetValue("amount").ToString();
            }
            decimal money = 0;
            decimal.TryParse(amount, out money);
            string onlineOrderID = "";
            if (biz_content.ContainsKey("onlineOrderID"))
            {
                onlineOrderID = biz_content.GetValue("onlineOrderID").ToString();
            }
            string accountID = "";
            if (biz_content.ContainsKey("accountID"))
            {
                accountID = biz_content.GetValue("accountID").ToString();
            }
            string payDate = "";
            if (biz_content.ContainsKey("payDate"))
            {
                payDate = biz_content.GetValue("payDate").ToString();
            }
            string payWay = "";
            if (biz_content.ContainsKey("payWay"))
            {
                payWay = biz_content.GetValue("payWay").ToString();
            }
            string gateId = "";
            if (biz_content.ContainsKey("gateId"))
            {
                gateId = biz_content.GetValue("gateId").ToString();
            }
            if (!string.IsNullOrEmpty(gateId) && gateId.Contains(BSYunInfo.parkId))
            {
                gateId = gateId.Replace(BSYunInfo.parkId, "");
            }
            string resultMsg = "";
            //次数编号_记录编号 TagID
            //次数编号_记录编号 RecordID
            string record_id = orderID.Substring(orderID.LastIndexOf("_") + 1);
            // record_id is reused to hold the plate number of that in-park record; from here on it
            // names a plate, not an id.
            record_id = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where id=" + SqlNumber(record_id));
            if (string.IsNullOrEmpty(record_id))
            {
                resultMsg = "未找到此订单";
            }
            // The duplicate check runs even when the record was not found, and its success message
            // replaces the not-found message.
            int isOk = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlText(onlineOrderID) + "'");
            if (isOk > 0)
            {
                NetWorkLog.Save("订单号已存在：" + onlineOrderID);
                resultMsg = "成功";
            }
            else if (string.IsNullOrEmpty(resultMsg))
            {
                // Prepay type 4 is passed to the save and the notification; PrePayTypeStr is its
                // enum name, used in the log line below.
                int payType = 4;
                PayMsg pmsg = new PayMsg();
                pmsg.PlateNumber = record_id;
                pmsg.Money = money;
                pmsg.PrePayType = payType;
                pmsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), pmsg.PrePayType);

                bool isHasGate = false;
                int gateIndex = -1;
                long cNameber = 0;
                // Only plates starting with 无 or 临 can be matched to a gate through gateList, and
                // only when the request did not name a gate. The first entry whose plate equals
                // this one supplies the gate id.
                if (gateList != null && string.IsNullOrEmpty(gateId))
                {
                    if (record_id.Substring(0, 1) == "无" || record_id.Substring(0, 1) == "临")
                    {
                        foreach (KeyValuePair<string, string> keyValuePair in gateList)
                        {
                            if (record_id.Equals(keyValuePair.Value))
                            {
                                gateId = keyValuePair.Key;
                                break;
                            }
                        }
                    }
                }

                // The gate matters only for those plates. An exit gate on this host, or any gate
                // when socket clients are connected, sets isHasGate, so the gate is opened after
                // saving instead of a payment notice being sent.
                if (!string.IsNullOrEmpty(gateId) && (record_id.Substring(0, 1) == "无" || record_id.Substring(0, 1) == "临"))
                {
                    //获取到此通道
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        if ((Form_Main.controlList[i].cNumber.ToString().Equals(gateId) || Form_Main.controlList[i].third_str1.ToString().Equals(gateId)) && Form_Main.controlList[i].cCameraState != 3)
                        {
                            cNameber = Form_Main.controlList[i].cNumber;
                            gateIndex = i;
                            break;
                        }
                    }

                    // A local gate counts only if it is an exit gate (cIOType 2); an entry gate
                    // leaves isHasGate false.
                    if (gateIndex >= 0)
                    {
                        if (Form_Main.controlList[gateIndex].cIOType == 2)
                        {
                            isHasGate = true;
                        }
                    }
                    else
                    {
                        // cNameber is read from Sys_Park_Control for the socket message. The gate
                        // is treated as present whenever any socket client is connected.
                        cNameber = DBHelper.ExecuteLongValue("select cNumber from Sys_Park_Control where cNumber=" + SqlNumber(gateId) + "");
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            isHasGate = true;
                        }
                    }
                }

                //保存支付记录
                try
                {
                    ControlInfo cControlInfo = new ControlInfo();
                    cControlInfo.cIOType = 2;//离开
                    PlateInfo plate = new PlateInfo();
                    plate.VNumber = record_id;
                    plate.PlateColor = "蓝色";
                    plate.inWay = 1;//内部
                    ParkPlateInfo parkPlate = ParkPlateDao.GetPlateInfo(cControlInfo, plate, "admin", true);
                    if (parkPlate == null || !("计费成功".Equals(parkPlate.billMsg) || "免费车辆".Equals(parkPlate.billMsg)))
                    {
                        resultMsg = parkPlate == null ? "计费失败" : parkPlate.billMsg;
                    }
                    else
                    {
                        pmsg.PlateNumber = parkPlate.plateNumber;
                        string payInfo = payWay;
                        // A zero or unparsable amount skips the save but is still treated as paid.
                        if (money > 0)
                        {
                            ResultVO resultVO = ParkPlateDao.SavePrePayByPlate(parkPlate, "", money, payType, accountID, onlineOrderID, payDate, payInfo);
                            if (resultVO.Code != 1)
                            {
                                resultMsg = "数据库保存失败";
                            }
                            else
                            {
                                resultMsg = "成功";
                            }
                        }
                        else
                        {
                            resultMsg = "成功";
                        }

                        // A local gate is opened through onReceiveInOrOutPark with direction 2.
                        // For a remote gate, a type 4 message carrying type 2 goes to the socket
                        // clients.
                        if (isHasGate)
                        {
                            if (gateIndex >= 0)
                            {
                                if (Form_Main.controlList[gateIndex].cIOType == 2)
                                {
                                    isHasGate = true;
                                    MyDelegate.onReceiveInOrOutPark?.Invoke(record_id, record_id, gateIndex, 2);
                                }
                            }
                            else
                            {
                                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    isHasGate = true;
                                    AllMsg cMsg = new AllMsg();
                                    cMsg.Code = 1;
                                    cMsg.Message = "成功";
                                    cMsg.MsgType = 4;
                                    Dictionary<string, string> data = new Dictionary<string, string>();
                                    data.Add("carNumber", record_id);
                                    data.Add("userId", record_id);
                                    data.Add("gateId", cNameber.ToString());
                                    data.Add("type", "2");
                                    cMsg.Data = data;
                                    SocketService.SendClientList(JsonConvert.SerializeObject(cMsg));
                                }
                            }
                        }
                        else
                        {
                            // Without a gate, the payment is announced instead: to the UI through
                            // onPayMsg, to PayMsgThread, and, only on success, to socket clients
                            // as message type 3.
                            pmsg.MsgType = 3;
                            pmsg.Code = 200;
                            pmsg.Message = resultMsg;
                            MyDelegate.onPayMsg?.Invoke(pmsg);
                            NetWorkLog.Save("正常发送|" + pmsg.PlateNumber + " |支付结果通知：" + (pmsg.Code == 200 ? "【支付成功】" : pmsg.Message) + "|金额：" + pmsg.Money + "|类型：" + pmsg.PrePayTypeStr);
                            PayMsgThread.onPayMsg(pmsg);
                            if ("成功".Equals(resultMsg))
                            {
                                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                {
                                    AllMsg model = new AllMsg();
                                    model.Code = 1;
                                    model.Message = "成功";
                                    model.MsgType = 3;
                                    model.Data = pmsg;
                                    SocketService.SendClientList(JsonConvert.SerializeObject(model));
                                }
                            }
                        }
                    }
                }
                catch (Exception exception2)
                {
                    NetWorkLog.Save("支付结果处理异常：" + exception2.Message);
                }
            }

            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXTempStopPayment");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("Message", resultMsg);
            if ("成功".Equals(resultMsg))
            {
                content.Add("Result", "1");
            }
            else
            {
                content.Add("Result", "2");
            }
            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Handles a driver without a plate who scans an entry gate's code. A temporary plate is
        /// built from 临 plus the last nine characters of openId: an openId ending in 123456789
        /// gives 临123456789. The vehicle is then let in at the named gate. Replies use Result 2 for
        /// success and 3 for failure, unlike the 1 and 2 used by the other handlers.
        /// </summary>
        private static void wxScanCodeInOut(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string gateIdOrIP = "";
            if (biz_content.ContainsKey("gateNo"))
            {
                gateIdOrIP = biz_content.GetValue("gateNo").ToString();
            }
            if (!string.IsNullOrEmpty(gateIdOrIP) && gateIdOrIP.Contains(BSYunInfo.parkId))
            {
                gateIdOrIP = gateIdOrIP.Replace(BSYunInfo.parkId, "");
            }
            //二维码上的用户ID 移动
            string openId = "";
            if (biz_content.ContainsKey("openId"))
            {
                openId = biz_content.GetValue("openId").ToString();
            }
            string cardNumber = "临" + openId.Substring(openId.Length - 9);
            string resultMsg = "";
            string sql = "SELECT id FROM Sys_Park_InParkRecords WHERE noLicenceUserId={0}";
            sql = string.Format(sql, "'" + SqlText(cardNumber) + "'");
            long recordId = DBHelper.ExecuteLongValue(sql);
            //获取到此通道
            bool isSucess = false;
            int gateIndex = -1;
            long cNameber = 0;
            // A gate matches on its number or on third_str1, and controls with camera state 3 are
            // skipped.
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if ((Form_Main.controlList[i].cNumber.ToString().Equals(gateIdOrIP) || Form_Main.controlList[i].third_str1.ToString().Equals(gateIdOrIP)) && Form_Main.controlList[i].cCameraState != 3)
                {
                    cNameber = Form_Main.controlList[i].cNumber;
                    gateIndex = i;
                    break;
                }
            }
            if (gateIndex >= 0)
            {
                bool isErrorDG = true;
                // With ParkCameraListeningDiGan on, an entry gate whose DiGanFlag is false refuses
                // the scan, and no open is raised.
                if (ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[gateIndex].cIOType == 1)
                {
                    //入场流程为无牌 才开始此功能
                    if (!Form_Main.controlList[gateIndex].DiGanFlag)
                    {
                        resultMsg = "无牌车未触发地感禁止通行";
                        isErrorDG = false;
                    }
                }
                if (isErrorDG)
                {
                    // Only entry gates (cIOType 1) accept the scan; the open is raised through
                    // onReceiveInOrOutPark with direction 1.
                    if (Form_Main.controlList[gateIndex].cIOType != 1)
                    {
                        resultMsg = "此通道编号" + gateIdOrIP + "不是入场通道";
                    }
                    else
                    {
                        MyDelegate.onReceiveInOrOutPark?.Invoke(cardNumber, cardNumber, gateIndex, 1);
                        resultMsg = "成功";
                    }
                }
            }
            else
            {
                // A gate not run by this host but present in Sys_Park_Control is relayed to socket
                // clients as a type 4 entry command. It is reported as success even when no client
                // is connected.
                cNameber = DBHelper.ExecuteLongValue("select cNumber from Sys_Park_Control where  cNumber=" + SqlNumber(gateIdOrIP) + "");
                if (cNameber > 0)
                {
                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                    {
                        AllMsg cMsg = new AllMsg();
                        cMsg.Code = 1;
                        cMsg.Message = "成功";
                        cMsg.MsgType = 4;
                        Dictionary<string, string> data = new Dictionary<string, string>();
                        data.Add("carNumber", cardNumber);
                        data.Add("userId", cardNumber);
                        data.Add("gateId", cNameber.ToString());
                        data.Add("type", "1");
                        cMsg.Data = data;
                        SocketService.SendClientList(JsonConvert.SerializeObject(cMsg));
                    }
                    resultMsg = "成功";
                }
                else
                {
                    resultMsg = "此通道编号" + gateIdOrIP + "未找到";
                }
            }

            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "wxScanCodeInOut");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("Msg", resultMsg);
            if ("成功".Equals(resultMsg))
            {
                content.Add("Result", "2");
            }
            else
            {
                content.Add("Result", "3");
            }
            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Returns the bill for the vehicle currently at a gate, for payment by scanning the gate's
        /// code. The vehicle comes from Form_Main.InOutPlateList for a local gate, or from the
        /// plates reported by socket clients for a remote one. If none has an in-park record, a
        /// temporary plate built from noLicensePlate is tried and remembered in gateList for
        /// WXTempStopPayment. result is 0 with an order, 1 when there is nothing to bill and 2 for
        /// a negative amount due.
        /// </summary>
        private static void WXScanCodeTempParkingFeeByGateID(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string plateNumber = "";
            if (biz_content.ContainsKey("plateNumber"))
            {
                plateNumber = biz_content.GetValue("plateNumber").ToString();
            }
            string noLicensePlate = "";
            if (biz_content.ContainsKey("noLicensePlate"))
            {
                noLicensePlate = biz_content.GetValue("noLicensePlate").ToString();
            }
            string gateId = "";
            if (biz_content.ContainsKey("gateId"))
            {
                gateId = biz_content.GetValue("gateId").ToString();
            }
            if (!string.IsNullOrEmpty(gateId) && gateId.Contains(BSYunInfo.parkId))
            {
                gateId = gateId.Replace(BSYunInfo.parkId, "");
            }
            string resultMsg = "";
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXScanCodeTempParkingFeeByGateID");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> bizDict = new Dictionary<string, object>();
            bizDict.Add("parkId", BSYunInfo.parkId);
            bizDict.Add("parkName", BSYunInfo.parkName);
            ControlInfo cInfo = new ControlInfo();
            cInfo.cIOType = 2;//收费
            PlateInfo plate = new PlateInfo();
            plate.VNumber = "";
            plate.PlateColor = "蓝色";
            plate.inWay = 1;//内部
            ParkPlateInfo parkPlate = null;

            //获取到此通道
            int gateIndex = -1;
            long cNumber = 0;
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if ((Form_Main.controlList[i].cNumber.ToString().Equals(gateId) || Form_Main.controlList[i].third_str1.ToString().Equals(gateId)) && Form_Main.controlList[i].cCameraState != 3)
                {
                    cNumber = Form_Main.controlList[i].cNumber;
                    gateIndex = i;
                    break;
                }
            }
            if (gateIndex < 0)
            {
                cNumber = DBHelper.ExecuteLongValue("select cNumber from Sys_Park_Control where cNumber=" + SqlNumber(gateId) + "");
                // For a remote gate, only the plate number is taken from the client's report; the
                // bill is recomputed locally from that number.
                if (!ReceiveClientAllMsg.CLientPlateList.ContainsKey(cNumber))
                {
                    resultMsg = "此通道现在没有车辆出场";
                }
                else
                {
                    parkPlate = ReceiveClientAllMsg.CLientPlateList[cNumber];
                    //获取到此通道
                    plate.VNumber = parkPlate.plateNumber;
                    parkPlate = ParkPlateDao.GetPlateInfo(cInfo, plate, "admin", true, false);
                }
            }
            else
            {
                if (!Form_Main.InOutPlateList.ContainsKey(gateIndex))
                {
                    resultMsg = "此通道现在没有车辆出场";
                }
                else
                {
                    parkPlate = Form_Main.InOutPlateList[gateIndex];
                }
            }
            // The fallback runs when no vehicle is found or its in-park record no longer exists.
            // Its plate is 临 plus the last nine characters of noLicensePlate.
            if (parkPlate == null || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + parkPlate.inParkId + "") <= 0)
            {
                //查询临时车牌
                string cardNumber = "临" + noLicensePlate.Substring(noLicensePlate.Length - 9);
                plate.VNumber = cardNumber;
                parkPlate = ParkPlateDao.GetPlateInfo(cInfo, plate, "admin", true);
                if (parkPlate != null)
                {
                    if (gateList == null)
                    {
                        gateList = new Dictionary<string, string>();
                    }
                    // Any earlier plate for this gate is replaced, so gateList keeps only the
                    // latest temporary plate per gate.
                    if (gateList.ContainsKey(gateId))
                    {
                        gateList.Remove(gateId);
                    }
                    gateList.Add(gateId, cardNumber);
                }
            }
            // The same check is repeated after the fallback. If there is still nothing, the reply
            // is result 1 with the no-vehicle message.
            if (parkPlate == null || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + parkPlate.inParkId + "") <= 0)
            {
                bizDict.Add("result", "1");
                resultMsg = "此通道现在没有车辆出场";
            }
            else
            {
                if (parkPlate.inParkId > 0)
                {
                    // The plate number is re-read from the in-park record, and the bill is
                    // recomputed through the plate's own control info and the logged-in user.
                    parkPlate.info.VNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where  id=" + parkPlate.inParkId + "");
                }
                parkPlate = ParkPlateDao.GetPlateInfo(parkPlate.controlInfo, parkPlate.info, Form_Main.user.userName, true, false);
                if (parkPlate == null || !("计费成功".Equals(parkPlate.billMsg) || "免费车辆".Equals(parkPlate.billMsg)))
                {
                    bizDict.Add("result", "1");
                    resultMsg = parkPlate == null ? "计费失败请检查收费标准" : parkPlate.billMsg;
                }
                else
                {
                    bizDict.Add("plateNumber", parkPlate.plateNumber);
                    bizDict.Add("inTime", parkPlate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    bizDict.Add("outTime", parkPlate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    // A zero amount still yields an order with result 0; only a negative
                    // nowPayMoney reaches result 2.
                    if (parkPlate.nowPayMoney >= decimal.Zero)
                    {
                        bizDict.Add("result", "0");
                        Dictionary<string, object> order = new Dictionary<string, object>();
                        order.Add("recordID", parkPlate.inParkId.ToString());
                        // orderNo is the current time to the second, an underscore and the in-park
                        // id, so record 452 gives an orderNo ending in _452.
                        order.Add("orderNo", DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + parkPlate.inParkId);
                        // orderType is 1 for authType 0 and 2 for any other authType.
                        order.Add("orderType", parkPlate.authType == 0 ? 1 : 2);
                        // Amounts below zero are sent as 0, and the rest are rounded to two places
                        // with banker's rounding: 12.345 becomes 12.34 and 12.355 becomes 12.36.
                        order.Add("amount", (parkPlate.receiveMoney > decimal.Zero ? Math.Round(parkPlate.receiveMoney, 2) : decimal.Zero));
                        order.Add("unPayAmount", (parkPlate.nowPayMoney > decimal.Zero ? Math.Round(parkPlate.nowPayMoney, 2) : decimal.Zero));
                        order.Add("payAmount", (parkPlate.nowPayMoney > decimal.Zero ? Math.Round(parkPlate.nowPayMoney, 2) : decimal.Zero));
                        order.Add("discountAmount", (parkPlate.freeMoney > decimal.Zero ? Math.Round(parkPlate.freeMoney, 2) : decimal.Zero));

                        order.Add("orderTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        order.Add("parkId", BSYunInfo.parkId);

                        bizDict.Add("Pkorder", order);

                        // A temporary plate with nothing to pay is let out at once. A local gate
                        // opens through onReceiveInOrOutPark with direction 2, and a remote gate
                        // gets a type 4 socket message.
                        if (parkPlate.nowPayMoney == decimal.Zero && parkPlate.plateNumber.Substring(0, 1) == "临")
                        {
                            if (gateIndex >= 0)
                            {
                                MyDelegate.onReceiveInOrOutPark?.Invoke(parkPlate.plateNumber, parkPlate.plateNumber, gateIndex, 2);
                            }
                            else
                            {
                                cNumber = DBHelper.ExecuteLongValue("select cNumber from Sys_Park_Control where  cNumber=" + SqlNumber(gateId) + "");
                                if (cNumber > 0)
                                {
                                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        AllMsg cMsg = new AllMsg();
                                        cMsg.Code = 1;
                                        cMsg.Message = "成功";
                                        cMsg.MsgType = 4;
                                        Dictionary<string, string> data = new Dictionary<string, string>();
                                        data.Add("carNumber", parkPlate.plateNumber);
                                        data.Add("userId", parkPlate.plateNumber);
                                        data.Add("gateId", cNumber.ToString());
                                        data.Add("type", "1");
                                        cMsg.Data = data;
                                        SocketService.SendClientList(JsonConvert.SerializeObject(cMsg));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        bizDict.Add("result", "2");
                    }
                    resultMsg = "成功";
                }
            }

            dictionary.Add("biz_content", JsonConvert.SerializeObject(bizDict));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Bills a plate number directly, with no gate involved. It replies with the same result
        /// codes and order layout as WXScanCodeTempParkingFeeByGateID, and a billing failure gives
        /// result 1 with the billing message.
        /// </summary>
        private static void WXTempParkingFee(JObject biz_content, string serverTopic, string uuid, string timestamp)
        {
            string plateNumber = "";
            if (biz_content.ContainsKey("plateNumber"))
            {
                plateNumber = biz_content.GetValue("plateNumber").ToString();
            }
            string resultMsg = "";
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("method", "WXTempParkingFee");
            dictionary.Add("uuid", uuid);
            dictionary.Add("app_id", BSYunInfo.AppId);
            dictionary.Add("timestamp", timestamp);
            Dictionary<string, object> content = new Dictionary<string, object>();
            content.Add("plateNumber", plateNumber);
            content.Add("parkId", BSYunInfo.parkId);
            content.Add("parkName", BSYunInfo.parkName);
            ControlInfo cInfo = new ControlInfo();
            cInfo.cIOType = 2;//收费
            PlateInfo plate = new PlateInfo();
            plate.VNumber = "";
            plate.PlateColor = "蓝色";
            plate.inWay = 1;//内部
            ParkPlateInfo parkPlate = null;
            plate.VNumber = plateNumber;
            parkPlate = ParkPlateDao.GetPlateInfo(cInfo, plate, "admin", true);
            if (parkPlate != null && ("计费成功".Equals(parkPlate.billMsg) || "免费车辆".Equals(parkPlate.billMsg)))
            {
                content.Add("inTime", parkPlate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                content.Add("outTime", parkPlate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                if (parkPlate.nowPayMoney >= decimal.Zero)
                {
                    content.Add("result", "0");
                    Dictionary<string, object> payDic = new Dictionary<string, object>();
                    payDic.Add("recordID", parkPlate.inParkId.ToString());
                    payDic.Add("orderNo", DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + parkPlate.inParkId);
                    payDic.Add("orderType", parkPlate.authType == 0 ? 1 : 2);
                    payDic.Add("amount", parkPlate.receiveMoney > decimal.Zero ? Math.Round(parkPlate.receiveMoney, 2) : decimal.Zero);
                    payDic.Add("unPayAmount", parkPlate.nowPayMoney > decimal.Zero ? Math.Round(parkPlate.nowPayMoney, 2) : decimal.Zero);
                    payDic.Add("payAmount", parkPlate.nowPayMoney > decimal.Zero ? Math.Round(parkPlate.nowPayMoney, 2) : decimal.Zero);
                    payDic.Add("discountAmount", parkPlate.freeMoney > decimal.Zero ? Math.Round(parkPlate.freeMoney, 2) : decimal.Zero);

                    payDic.Add("orderTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    payDic.Add("parkId", BSYunInfo.parkId);

                    content.Add("Pkorder", payDic);
                }
                else
                {
                    content.Add("result", "2");
                }
                resultMsg = "成功";
            }
            else
            {
                content.Add("result", "1");
                resultMsg = parkPlate == null ? "计费失败请检查收费标准" : parkPlate.billMsg;
            }
            dictionary.Add("biz_content", JsonConvert.SerializeObject(content));
            dictionary.Add("sign", Sign_BS.CreateSign(dictionary["biz_content"].ToString(), dictionary["method"].ToString(), dictionary["timestamp"].ToString(), BSYunInfo.Secret));
            PublishAsync(JsonConvert.SerializeObject(dictionary), serverTopic);
        }

        /// <summary>
        /// Returns the field as text, or an empty string when the key is absent, so callers can
        /// parse or compare it without a null check.
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            string val = "";
            if (json.ContainsKey(key))
            {
                val = json.GetValue(key).ToString();
            }
            return val;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil, and null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Forces a value into a whole number for SQL: 452 stays 452 and -5 stays -5, while null,
        /// empty, 4.5 or 12a all become 0.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number = 0;
            long.TryParse(value, out number);
            return number.ToString();
        }

        #region MQTT连接服务端
        /// <summary>
        /// Sends only when the client exists, the login flag is set and the connection is up;
        /// otherwise the reply is dropped without a log. Messages go out UTF-8 encoded, with
        /// exactly-once QoS and no retain flag. The publish task is not awaited, so the method
        /// returns before delivery finishes.
        /// </summary>
        public static void PublishAsync(string result, string topic)
        {
            if (!string.IsNullOrEmpty(result))
            {
                if (mqttClient != null && BSYunInfo.IsLogin)
                {
                    if (mqttClient.IsConnected)
                    {
                        // Payloads of 2000 characters or more, such as image replies, are sent but
                        // not logged.
                        if (result.Length < 2000)
                        {
                            NetWorkLog.Save("发送百顺服务端数据  " + result);
                        }
                        byte[] data = UTF8Encoding.GetEncoding("UTF-8").GetBytes(result);
                        MqttApplicationMessage byteArrayMessage = new MqttApplicationMessageBuilder()
                               .WithTopic(topic)
                               .WithPayload(data)
                               .WithExactlyOnceQoS()
                               .WithRetainFlag(false)
                               .Build();
                        mqttClient.PublishAsync(byteArrayMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the login flag and both stop flags, then connects on a thread-pool task so the
        /// caller is not blocked while the connection is made.
        /// </summary>
        public static void Start()
        {
            BSYunInfo.IsLogin = false;
            IsStop = false;
            IsStopRequested = false;
            // Removing the handler before adding it keeps a single ConnectMqttServerAsync on the
            // event even if Start runs several times.
            OtherConnectMqtt1 -= new ConnectMqttServerAsyncEventHandler(ConnectMqttServerAsync);
            OtherConnectMqtt1 += new ConnectMqttServerAsyncEventHandler(ConnectMqttServerAsync);
            Form_Main.onFormSetAppState(Form_Main.AppState.Starting, 8);
            Task.Run(async () => { await ConnectMqttServerAsync(); });
        }

        /// <summary>
        /// Sets both stop flags first, so the Disconnected handler will not reconnect, then
        /// disconnects on a background task if connected. The catch around Task.Run only sees
        /// scheduling errors; errors from the disconnect itself are logged inside
        /// DisConnectMqttServerAsync.
        /// </summary>
        public static void Stop()
        {
            try
            {
                IsStop = true;
                IsStopRequested = true;
                Form_Main.onFormSetAppState(Form_Main.AppState.Stoping, 8);
                if (mqttClient != null && mqttClient.IsConnected)
                {
                    try
                    {
                        Task.Run(async () => { await DisConnectMqttServerAsync(); });
                    }
                    catch (Exception)
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Error, 8);
                    }
                }
            }
            catch (Exception exception)
            {
                NetWorkLog.Save("百顺服务端停止异常：" + exception.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 8);
            }
        }

        /// <summary>
        /// Lets the reconnect routine be stored in an event and invoked without arguments.
        /// </summary>
        private delegate Task ConnectMqttServerAsyncEventHandler();

        /// <summary>
        /// On first use, creates the client and attaches the handlers. On later calls, it
        /// disconnects, detaches the handlers, disposes the old client, waits one second and builds
        /// a fresh one, so handlers are not attached twice. It then connects with a clean session,
        /// the park id as client id and a 30-second keep-alive.
        /// </summary>
        private static async Task ConnectMqttServerAsync()
        {
            if (mqttClient == null)
            {
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += new EventHandler<MqttApplicationMessageReceivedEventArgs>(MqttClient_ApplicationMessageReceived);
                mqttClient.Connected += new EventHandler<MqttClientConnectedEventArgs>(MqttClient_ConnectedAsync);
                mqttClient.Disconnected += new EventHandler<MqttClientDisconnectedEventArgs>(MqttClient_Disconnected);
                MqttNetGlobalLogger.LogMessagePublished += new EventHandler<MqttNetLogMessagePublishedEventArgs>(MqttNetTrace_TraceMessagePublished);
            }
            else
            {
                //已连接 先关
                await DisConnectMqttServerAsync();
                mqttClient.ApplicationMessageReceived -= new EventHandler<MqttApplicationMessageReceivedEventArgs>(MqttClient_ApplicationMessageReceived);
                mqttClient.Connected -= new EventHandler<MqttClientConnectedEventArgs>(MqttClient_ConnectedAsync);
                mqttClient.Disconnected -= new EventHandler<MqttClientDisconnectedEventArgs>(MqttClient_Disconnected);
                MqttNetGlobalLogger.LogMessagePublished -= new EventHandler<MqttNetLogMessagePublishedEventArgs>(MqttNetTrace_TraceMessagePublished);
                mqttClient.Dispose();
                DateUtil.Delay(1000);
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += new EventHandler<MqttApplicationMessageReceivedEventArgs>(MqttClient_ApplicationMessageReceived);
                mqttClient.Connected += new EventHandler<MqttClientConnectedEventArgs>(MqttClient_ConnectedAsync);
                mqttClient.Disconnected += new EventHandler<MqttClientDisconnectedEventArgs>(MqttClient_Disconnected);
                MqttNetGlobalLogger.LogMessagePublished += new EventHandler<MqttNetLogMessagePublishedEventArgs>(MqttNetTrace_TraceMessagePublished);
            }
            if (!mqttClient.IsConnected)
            {
                try
                {
                    IMqttClientOptions options = new MqttClientOptionsBuilder().WithTcpServer(BSYunInfo.IPAddress, BSYunInfo.Port).WithCredentials(BSYunInfo.userName, BSYunInfo.password).WithCleanSession(true).WithClientId(BSYunInfo.parkId).WithKeepAlivePeriod(TimeSpan.FromMilliseconds(30000.0)).WithKeepAliveSendInterval(TimeSpan.FromMilliseconds(30000.0)).Build();
                    await mqttClient.ConnectAsync(options);
                    // If Stop ran while ConnectAsync was pending, the stop flag is applied now and
                    // the new connection is dropped at once.
                    IsStop = IsStopRequested;
                    if (IsStopRequested)
                    {
                        await DisConnectMqttServerAsync();
                    }
                }
                catch (Exception exception)
                {
                    Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 8);
                    NetWorkLog.Save("百顺服务端连接异常：" + exception.Message);
                }
            }
        }

        private static async Task DisConnectMqttServerAsync()
        {
            try
            {
                // Errors from DisconnectAsync are logged and not rethrown, so callers go on with
                // the reconnect or the stop.
                await mqttClient.DisconnectAsync();
            }
            catch (Exception exception)
            {
                NetWorkLog.Save("百顺服务端停止异常：" + exception.Message);
            }
        }

        /// <summary>
        /// Attached to the library's global log, so its messages are received and dropped.
        /// </summary>
        private static void MqttNetTrace_TraceMessagePublished(object sender, MqttNetLogMessagePublishedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after each successful connect. It sets IsLogin, which PublishAsync requires,
        /// subscribes to the park's topic with exactly-once QoS, then runs the full uploads and
        /// downloads. The continuation fires only when the subscribe task faults.
        /// </summary>
        private static void MqttClient_ConnectedAsync(object sender, EventArgs e)
        {
            NetWorkLog.Save("百顺服务启动已连接");
            BSYunInfo.IsLogin = true;
            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 8);
            mqttClient.SubscribeAsync(new List<TopicFilter>
            {
                new TopicFilter(BSYunInfo.Topic, MQTTnet.Protocol.MqttQualityOfServiceLevel.ExactlyOnce)
            }).ContinueWith(t =>
            {
                NetWorkLog.Save("百顺服务端订阅异常：" + t.Exception.InnerException.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 8);
            }, TaskContinuationOptions.OnlyOnFaulted);
            // These synchronisation calls run in this order inside the event handler, before any
            // QR codes are refreshed.
            Upload_BS.checkUpload();
            //下载所有商户
            Upload_BS.downAllMerchant(1);
            //下载所有月卡优惠券
            Upload_BS.downAllDiscountRule(1);
            //下载所有优惠券
            Upload_BS.downAllDiscount_Qrcode();
            Month_BS.alldown2();
            //获取通道二维码 往百顺服务平台上传
            if (ParkConfig.GetQrCodeState == 1)
            {
                DataTable dt = null;
                try
                {
                    dt = DBHelper.ExecuteDataTable("select id,cNumber,cIOType,third_str1 from V_Park_Control where cCameraState<>3");
                }
                catch (Exception)
                {
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long cNumber = 0;
                        long.TryParse(dt.Rows[i]["cNumber"].ToString(), out cNumber);
                        long id = 0;
                        long.TryParse(dt.Rows[i]["id"].ToString(), out id);
                        int type = 0;
                        int.TryParse(dt.Rows[i]["cIOType"].ToString(), out type);
                        string io=BSYunInfo.parkId + cNumber;
                        //提示type 如果这个通道没启用闲时收费  则要设置为二维码为0
                        int index = -1;
                        for (int j = 0; j < Form_Main.controlList.Count; j++)
                        {
                            if (Form_Main.controlList[j].cNumber == cNumber && Form_Main.controlList[j].cCameraState != 3)
                            {
                                index = j;
                                break;
                            }
                        }
                        // An entry gate (type 1) with inControlPayCharge 1 is treated as type 2,
                        // so the last parameter of its link is 0; only the other entry gates get
                        // 1.
                        int leiKongCharge= DBHelper.ExecuteScalar("select inControlPayCharge from Sys_Park_Control_Other o,Sys_Park_Control c  where o.controlId=c.id and c.cNumber=" + cNumber + " and c.cCameraState<>3");
                        if (type == 1 && leiKongCharge == 1)
                        {
                            type = 2;
                        }
                        string qrCodeUrl = "http://wx.prirelin.com.cn/qrl/scio_ix_pid="+ BSYunInfo.parkId + "^io="+io + "^source=" + ((type == 1 ? 1 : 0));
                        RunLog.Save("主机服务-获取到通道二维码： 通道编号="+ cNumber + "|二维码="+ qrCodeUrl);
                        DBHelper.ExecuteNonQuery("update Sys_Park_Control set qrCodeUrl='" + qrCodeUrl + "' where id=" + id);
                        // A gate that is not in controlList is updated only in the database.
                        if (index >= 0)
                        {
                            Form_Main.controlList[index].qrCodeUrl = qrCodeUrl;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unless Stop set IsStop, a lost connection starts a new connect through OtherConnectMqtt1
        /// without awaiting it. The state is then set to stopped, which the Connected handler
        /// replaces with started once the reconnect succeeds.
        /// </summary>
        private static void MqttClient_Disconnected(object sender, EventArgs e)
        {
            if (!IsStop)
            {
                OtherConnectMqtt1();
            }
            NetWorkLog.Save("百顺服务启动已关闭");
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 8);
        }

        /// <summary>
        /// Decodes the payload as UTF-8 and hands the text to ReceiveJson synchronously.
        /// </summary>
        private static void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            string mgs = System.Text.Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            ReceiveJson(mgs);
        }
        #endregion
    }
}
