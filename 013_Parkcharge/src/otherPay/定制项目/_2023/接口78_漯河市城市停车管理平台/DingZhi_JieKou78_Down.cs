/*
 * Receives commands from a city parking platform over MQTT and answers each one with an HTTP
 * receipt. MqttClient_ApplicationMessageReceived decodes the payload and hands it to ReceiveJson,
 * which strips the topic prefix, AES-decrypts the "param" field and calls one handler per topic.
 * Each handler updates local parking tables, triggers gates through Form_Main delegates or
 * SocketService, or bills a vehicle, then reports through UploadMQTTData. Start and Stop control
 * the single static mqttClient. ConnectMqttServerAsync builds the client and connects it,
 * MqttClient_ConnectedAsync subscribes, and MqttClient_Disconnected reconnects through the same
 * routine unless IsStop is set.
 */
using Park_common.logs;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge_dao.plate;
using Park_charge_dao.plate.visitor;
using Park_common.entity.control;
using Park_common.entity.otherPay;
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

namespace Park_charge.otherPay.定制项目._2023.接口78_漯河市城市停车管理平台
{
    /// <summary>
    /// Every member is static, so the process holds one MQTT client, one IsStop flag and one set of
    /// event subscriptions. Handlers read the lane list in Form_Main.controlList and the JieKou78
    /// values in ParkConfig, and both are shared with the rest of the program.
    /// </summary>
    class DingZhi_JieKou78_Down
    {
        #region mqtt数据解析
        /// <summary>
        /// Entry point for every inbound message. The topic selects the handler and the decrypted
        /// "param" field becomes that handler's input. A payload that is not a JSON object leaves
        /// jobject null, and GetValue then gives empty strings for both request_id and the data. A
        /// topic with no matching case gets no handler and no receipt.
        /// </summary>
        private static void ReceiveJson(string msg, string topic)
        { 
            NetWorkLog.Save("收到服务端数据：topic=" + topic + "|数据：" + msg);
            // Strips the subscription prefix so only the command name is left. For example, with
            // appId "A" and parkId "P", the topic "city/A/P/queryfee" becomes "queryfee". The
            // result must equal a case label exactly, so a topic with extra path segments matches
            // nothing.
            topic = topic.Replace("city/" + Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_appId + "/" + Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_parkId + "/", "");
            JObject jobject = null;
            // A parse exception is swallowed, and the "as JObject" cast also yields null for
            // arrays or bare values, so both cases fall through with jobject null.
            try
            {
                jobject = JsonConvert.DeserializeObject(msg) as JObject;
            }
            catch (Exception)
            {
            }
            // Stays empty when the envelope has no "param". Each handler then runs its own
            // parse-and-null check on the empty string before doing any work.
            string dataJsonStr = "";
            if (jobject != null && jobject.ContainsKey("param"))
            {
                dataJsonStr = GetValue(jobject, "param");
                // The "param" value is ciphertext. DingZhi_JieKou78_Sign.AesDecrypt turns it into
                // a JSON string with the configured aesKey, and each handler parses that string a
                // second time.
                dataJsonStr = DingZhi_JieKou78_Sign.AesDecrypt(dataJsonStr, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_aesKey);

                NetWorkLog.Save("收到服务端数据(解密明文)：" + dataJsonStr);
            }
            // request_id comes from the outer envelope, not from the decrypted data. Every handler
            // echoes it in its receipt so the platform can pair the answer with its request.
            string request_id = GetValue(jobject, "request_id");
            switch (topic)
            {
                case "queryfee":
                    queryfee(request_id, dataJsonStr);
                    break;
                case "paynotify":
                    paynotify(request_id, dataJsonStr);
                    break;
                case "parkingconfig":
                    parkingconfig(request_id, dataJsonStr);
                    break;
                case "agreement":
                    agreement(request_id, dataJsonStr);
                    break;
                case "querybill":
                    querybill(request_id, dataJsonStr);
                    break;
                case "rule":
                    rule(request_id, dataJsonStr);
                    break;
                case "longuser":
                    longuser(request_id, dataJsonStr);
                    break;
                case "noplatein":
                    noplatein(request_id, dataJsonStr);
                    break;
                case "opengate":
                    opengate(request_id, dataJsonStr);
                    break;
                case "bwuser":
                    bwuser(request_id, dataJsonStr);
                    break;
            }
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each quote, so O'Neil
        /// becomes O''Neil. A null value becomes an empty string, and all string values built into
        /// queries in this class pass through here.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Applies one blacklist or visitor entry. When "type" is 1 the plate goes to
        /// Sys_Park_BlackPlate; any other type, including a missing one that parses to 0, goes to
        /// the visitor records through PlateVisitor. Actions 1 and 2 both insert-or-update and
        /// action 3 removes. Once the data parses the receipt reports "成功" whatever the database
        /// calls returned.
        /// </summary>
        private static void bwuser(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }

            if (jsondata_data != null)
            {
                string plate_no = GetValue(jsondata_data, "plate_no");
                string plate_color = GetValue(jsondata_data, "plate_color");
                string name = GetValue(jsondata_data, "name");
                string phone = GetValue(jsondata_data, "phone");
                string address = GetValue(jsondata_data, "address");
                string start_date = GetValue(jsondata_data, "start_date");
                // A missing or unparsable date leaves DateTime.MinValue, and that value is passed
                // to the visitor calls unchanged.
                DateTime.TryParse(start_date, out DateTime start_date_dt);
                string end_date = GetValue(jsondata_data, "end_date");
                DateTime.TryParse(end_date, out DateTime end_date_dt);
                string type = GetValue(jsondata_data, "type");
                int.TryParse(type, out int type_i);
                string action = GetValue(jsondata_data, "action");
                // Any action other than 1 to 3 changes no rows in either branch, but the visitor
                // branch still writes a log entry with that action number below.
                int.TryParse(action, out int action_i);
                string event_time = GetValue(jsondata_data, "event_time");
                string remark = GetValue(jsondata_data, "remark");
                if (type_i == 1)
                {
                    // The lookup does not filter on isDel, so a plate that was soft-deleted
                    // earlier is found again here. Adding it again then revives the same row
                    // instead of inserting a duplicate.
                    int plateBackId = DBHelper.ExecuteScalar("select id from Sys_Park_BlackPlate where plateNumber='" + SqlText(plate_no) + "' ");
                    switch (action_i)
                    {
                        case 1:
                        case 2:
                            if (plateBackId <= 0)
                            {
                                DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime,isDel) values('" + SqlText(plate_no) + "','" + SqlText(remark) + "','" + SqlText(name) + "','" + SqlText(event_time) + "',0)");
                            }
                            else
                            {
                                // Setting isDel back to 0 reactivates a soft-deleted row.
                                // upload_yun and upload_yun2 are zeroed the same way as in the
                                // delete branch below.
                                DBHelper.ExecuteNonQuery("update Sys_Park_BlackPlate set isDel=0,upload_yun=0,upload_yun2=0,plateNumber='" + SqlText(plate_no) + "',remark='" + SqlText(remark) + "',createName='" + SqlText(name) + "',createTime='" + SqlText(event_time) + "' where id=" + plateBackId);
                            }
                            break;
                        case 3:
                            if (plateBackId > 0)
                            {
                                // Removal is a soft delete that sets isDel=1. A plate with no row
                                // is ignored.
                                DBHelper.ExecuteNonQuery("update Sys_Park_BlackPlate set isDel=1,upload_yun=0,upload_yun2=0 where id=" + plateBackId);
                            }
                            break;
                    }
                }
                else
                {
                    // The plate string itself serves as the visitor id, so each plate maps to at
                    // most one visitor_id.
                    string plateWhiteId = plate_no;
                    switch (action_i)
                    {
                        case 1:
                        case 2:
                            // The count by visitor_id picks SaveVisitor for a new plate and
                            // UpdateVisitor for a plate already on file.
                            int visitorCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Visitor where visitor_id='" + SqlText(plateWhiteId) + "' ");
                            if (visitorCount <= 0)
                            {
                                PlateVisitor.SaveVisitor(plate_no, plateWhiteId, start_date_dt, end_date_dt, phone, remark, "", "", 0, name, event_time, 0);
                            }
                            else
                            {
                                PlateVisitor.UpdateVisitor(plate_no, plateWhiteId, start_date_dt, end_date_dt, phone, remark, "", "", 0, name, event_time, 0);
                            }
                            break;
                        case 3:
                            // DelVisitor is called by id whether or not a visitor row exists.
                            PlateVisitor.DelVisitor(plateWhiteId);
                            break;
                    }

                    // The visitor history is written for every action value, with "平台" as the
                    // source, after the change above has been applied.
                    PlateVisitor.SaveVisitorLogs(plate_no, plateWhiteId, start_date_dt, end_date_dt, phone, remark, "", "", 0, name, action_i, "平台", 0);
                   
                }

                // No response body is sent, only request_id, code and msg.
                UploadMQTTData("4.3.10 黑白名单用户下发", request_id, null, "成功");
            }

        }

        /// <summary>
        /// Opens a barrier on a lane for the platform. A lane served by a local control goes
        /// through MyDelegate.onReceiveRemoteOpen. A lane that exists only in V_Park_Control is
        /// forwarded to the connected socket clients. Only an unknown lane number produces a
        /// failure receipt.
        /// </summary>
        private static void opengate(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }

            if (jsondata_data != null)
            {
                string operate_type = GetValue(jsondata_data, "operate_type");
                int.TryParse(operate_type, out int operate_type_i);
                // Folds the platform's four operate types into two local values: 1 or 3 become 0,
                // and 2 or 4 become 1. A missing or unknown value parses to 0 or hits the default,
                // so it also becomes 0. For example, "4" becomes 1 and "7" becomes 0.
                switch (operate_type_i)
                {
                    case 1:
                    case 3:
                        operate_type_i = 0;
                        break;
                    case 2:
                    case 4:
                        operate_type_i = 1;
                        break;
                    default:
                        operate_type_i = 0;
                        break;
                }
                string lane_id = GetValue(jsondata_data, "lane_id");
                long.TryParse(lane_id, out long lane_id_l);

                string message = "";

                int cIndex = -1;
                // Takes the first local control whose cNumber equals the lane and whose
                // cCameraState is not 3. The same search appears in noplatein, paynotify and
                // queryfee.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == lane_id_l && Form_Main.controlList[i].cCameraState != 3)
                    {
                        cIndex = i;
                        break;
                    }
                }
                if (cIndex >= 0)
                {
                    message = "成功";
                    // The ?. means no action occurs when nothing is subscribed to the delegate,
                    // yet the receipt still reports success.
                    MyDelegate.onReceiveRemoteOpen?.Invoke(cIndex, operate_type_i);
                }
                else
                {
                    // A lane present in the database but absent from the local list is handled by
                    // the socket clients. It is sent as MsgType 5 with gateId and type.
                    int haveCount = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + lane_id_l);
                    if (haveCount > 0)
                    {
                        // With no connected socket client nothing is sent, but because the lane
                        // exists the receipt still reports success.
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg data = new AllMsg();
                            data.Code = 1;
                            data.Message = "成功";
                            data.MsgType = 5;
                            Dictionary<string, string> keyValues = new Dictionary<string, string>();
                            keyValues.Add("gateId", lane_id_l.ToString());
                            keyValues.Add("type", operate_type_i.ToString());
                            data.Data = keyValues;
                            SocketService.SendClientList(JsonConvert.SerializeObject(data));

                        }

                        message = "成功";
                    }
                    else
                    {
                        // This "not found" text is the one failure outcome. Since it differs from
                        // "成功", UploadMQTTData sends it with code 79.
                        message = ("此通道编号" + lane_id_l + "未找到");
                    }
                }

                UploadMQTTData("4.3.9 远程开闸指令下发", request_id, null, message);
            }
        }
        /// <summary>
        /// Admits a vehicle without a plate at a given lane. The platform's plate_no is used
        /// unchanged as the user id and, reshaped, as the local temporary plate. The entry follows
        /// the same routing as opengate: a local control through MyDelegate.onReceiveInOrOutPark,
        /// otherwise the socket clients with MsgType 4.
        /// </summary>
        private static void noplatein(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }

            if (jsondata_data != null)
            {
                string user_id = GetValue(jsondata_data, "plate_no");
                string plate_no = GetValue(jsondata_data, "plate_no");
                // Builds the temporary plate: "临" plus the tail of the cleaned string. The
                // substring offset is taken from the length before underscores and hyphens are
                // removed. "A123456789XY" (12 chars) gives "临3456789XY", but "ab_cdefghijk" (12
                // chars) is cleaned to 11 chars, so Substring(3) leaves only "defghijk".
                plate_no = "临" + plate_no.Replace("_", "").Replace("-", "").Substring(plate_no.Length - 9);
                string lane_id = GetValue(jsondata_data, "lane_id");
                long.TryParse(lane_id, out long lane_id_l);

                // The entry is reported with type 1. paynotify uses the same delegate and message
                // shape with type 2 when it lets a temporary plate leave.
                int type = 1;
                string message = "";
                int cIndex = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == lane_id_l && Form_Main.controlList[i].cCameraState != 3)
                    {
                        cIndex = i;
                        break;
                    }
                }
                if (cIndex >= 0)
                {
                    bool canGo = true;
                    // When ParkCameraListeningDiGan is 1 and the lane has cIOType 1, the lane's
                    // DiGanFlag must be set, otherwise entry is refused. When that setting is off,
                    // or on any other lane type, entry is not checked here.
                    if (Park_common.config.ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[cIndex].cIOType == 1)
                    {
                        if (!Form_Main.controlList[cIndex].DiGanFlag)
                        {
                            message = ("无牌车未触发地感禁止通行");
                            canGo = false;
                        }
                    }
                    if (canGo)
                    {
                        // After a refusal message stays the refusal text, so the receipt carries
                        // code 79. A successful hand-off reports "成功" even when the delegate has
                        // no subscriber.
                        MyDelegate.onReceiveInOrOutPark?.Invoke(plate_no, user_id, cIndex, type);
                        message = "成功";
                    }
                }
                else
                {
                    int haveCount = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + lane_id_l);
                    if (haveCount > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg data = new AllMsg();
                            data.Code = 1;
                            data.Message = "成功";
                            // MsgType 4 tells socket clients to run an in/out event. The keys
                            // carNumber, userId, gateId and type are the fields the clients
                            // receive.
                            data.MsgType = 4;
                            Dictionary<string, string> keyValues = new Dictionary<string, string>();
                            keyValues.Add("carNumber", plate_no);
                            keyValues.Add("userId", user_id);
                            keyValues.Add("gateId", lane_id_l.ToString());
                            keyValues.Add("type", type.ToString());
                            data.Data = keyValues;
                            SocketService.SendClientList(JsonConvert.SerializeObject(data));

                        }

                        message = "成功";
                    }
                    else
                    {
                        message = ("此通道编号" + lane_id_l + "未找到");
                    }
                }

                UploadMQTTData("4.3.8 无牌车进场事件下发", request_id, null, message);
            }
        }
        /// <summary>
        /// Manages long-term users by "action". Action 2 extends a plate's end date and records a
        /// zero-money charge. Action 4 logs and then deletes every record under long_user_id.
        /// Actions 1 and 3 are handled after the switch and add or update a person with one plate.
        /// Any other action leaves message empty, so the receipt carries code 79 with an empty msg.
        /// </summary>
        private static void longuser(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }

            if (jsondata_data != null)
            {
                string long_user_id = GetValue(jsondata_data, "long_user_id");
                string plate_no = GetValue(jsondata_data, "plate_no");
                string plate_color = GetValue(jsondata_data, "plate_color");
                string name = GetValue(jsondata_data, "name");
                // An empty name is replaced by the plate number, so the person record always gets
                // a display name.
                if (string.IsNullOrEmpty(name))
                {
                    name = plate_no;
                }
                string phone = GetValue(jsondata_data, "phone");
                string address = GetValue(jsondata_data, "address");
                string start_date = GetValue(jsondata_data, "start_date");
                string end_date = GetValue(jsondata_data, "end_date");
                string remark = GetValue(jsondata_data, "remark");
                string action = GetValue(jsondata_data, "action");
                string event_time = GetValue(jsondata_data, "event_time");
                string message = "";
                long plateId = 0;
                DataTable smallPlateList = null;
                switch (action)
                {
                    case "2":
                        {
                            // Renewal works only for a plate already in Sys_Park_Plate. An unknown
                            // plate ends with "此车牌不存在" and no change.
                            plateId = DBHelper.ExecuteLongValue("select id from Sys_Park_Plate where plateNumber='" + SqlText(plate_no) + "'");
                            if (plateId <= 0)
                            {
                                message = "此车牌不存在";
                            }
                            else
                            {
                                StringBuilder endtimeStr = new StringBuilder();
                                // Besides endTime, the update resets createTime to the database's
                                // current time and zeroes upload_yun and upload_yun2. The start
                                // date from the platform is not written to the plate.
                                endtimeStr.Append("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,createTime=GetDate(), endTime='" + SqlText(end_date) + "'");
                                // When ParkFix_SpaceTo1_XuQi is 1, the new end date is applied to
                                // every plate with the same personId. Otherwise only the matched
                                // plate changes. For example, a person with two plates gets both
                                // extended in the first mode.
                                if (Park_common.config.ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                                {
                                    long personid = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where id=" + plateId);
                                    endtimeStr.Append(" where personId=" + personid);
                                }
                                else
                                {
                                    endtimeStr.Append(" where id=" + plateId);

                                }
                                // Zero affected rows is reported as a renewal failure. Otherwise
                                // the method continues to the charge record.
                                int count = DBHelper.ExecuteNonQuery(endtimeStr.ToString());
                                if (count <= 0)
                                {
                                    message = "续期失败";
                                }
                                else
                                {
                                    smallPlateList = null;
                                    try
                                    {
                                        // A failed query is swallowed. That only skips the charge
                                        // and history records, and the receipt still reports "成功"
                                        // below.
                                        smallPlateList = DBHelper.ExecuteDataTable("select *  FROM V_Park_PlateList_Query where plateId=" + plateId);

                                    }
                                    catch (Exception)
                                    {
                                    }
                                    if (smallPlateList != null && smallPlateList.Rows.Count > 0)
                                    {
                                        int.TryParse(smallPlateList.Rows[0]["personId"].ToString(), out int personId);
                                        int.TryParse(smallPlateList.Rows[0]["authType"].ToString(), out int authType);
                                        int.TryParse(smallPlateList.Rows[0]["pParkSpaceCount"].ToString(), out int pParkSpaceCount);
                                        PlateCharge plateCharge = new PlateCharge();
                                        plateCharge.personId = personId;
                                        plateCharge.personName = smallPlateList.Rows[0]["pName"].ToString();
                                        plateCharge.personPhone = smallPlateList.Rows[0]["pPhone"].ToString();
                                        plateCharge.personAddress = smallPlateList.Rows[0]["pAddress"].ToString();
                                        plateCharge.plateNumber = smallPlateList.Rows[0]["plateNumber"].ToString();
                                        plateCharge.pParkSpaceCount = pParkSpaceCount;
                                        plateCharge.plateParkingSpaceName = smallPlateList.Rows[0]["plateParkingSpaceName"].ToString();
                                        plateCharge.createName = "漯河平台";
                                        // beginTime and endTime come from the view row read after
                                        // the update, so they reflect the new end date instead of
                                        // the platform's raw strings.
                                        plateCharge.beginTime = smallPlateList.Rows[0]["beginTime"].ToString();
                                        plateCharge.endTime = smallPlateList.Rows[0]["endTime"].ToString();
                                        plateCharge.chargeType = 2;
                                        plateCharge.authType = authType;
                                        plateCharge.receiveMoney = 0;
                                        plateCharge.factMoney = 0;
                                        plateCharge.remark = remark;
                                        plateCharge.yunPayChannel = "网络充值";
                                        plateCharge.yunPayTime = event_time;
                                        plateCharge.yunOrderNumber = "";
                                        // The order number is "m" followed by the current time to
                                        // the second in yyyyMMddHHmmss form. New records from
                                        // actions 1 and 3 use an upper-case "M" prefix instead.
                                        plateCharge.orderNumber = "m" + DateTime.Now.ToString("yyyyMMddHHmmss");

                                        DateTime.TryParse(start_date, out DateTime beginTimeDate);
                                        DateTime.TryParse(end_date, out DateTime endTimeDate);
                                        // payCount is element 0 of DateUtil.toResult for the
                                        // platform's start and end dates, recorded with payUnit
                                        // "月". If the dates fail to parse or end is not after
                                        // start, the count is 0.
                                        if (endTimeDate > beginTimeDate)
                                        {
                                            int[] diffTimes = DateUtil.toResult(beginTimeDate, endTimeDate, DateUtil.diffResultFormat.diffResultFormat_Year_Month_Day_Hour_Minute_Second6);
                                            int payCount = diffTimes[0];
                                            plateCharge.payCount = payCount;
                                        }
                                        else
                                        {
                                            plateCharge.payCount = 0;
                                        }
                                        plateCharge.payUnit = "月";
                                        PlateChargeDao.Save(plateCharge);

                                        PlateOperationRecord log = new PlateOperationRecord();
                                        log.personName = smallPlateList.Rows[0]["pName"].ToString();
                                        log.personPhone = smallPlateList.Rows[0]["pPhone"].ToString();
                                        log.personAddress = smallPlateList.Rows[0]["pAddress"].ToString();
                                        log.plateNumber = smallPlateList.Rows[0]["plateNumber"].ToString();
                                        // Unlike the charge's fixed createName, the history entry
                                        // records the locally logged-in user as operator.
                                        log.OpName = Form_Main.user.userName;
                                        log.beginTime = smallPlateList.Rows[0]["beginTime"].ToString();
                                        log.endTime = smallPlateList.Rows[0]["endTime"].ToString();
                                        log.OpType = 5;
                                        log.OpContent = "网络充值";
                                        PlateOperationRecordDao.Save(log);
                                    }
                                    message = "成功";
                                }
                                break;

                            }
                            break;
                        }
                    case "4":
                        {
                            // Action 4 reads every plate row for the person first, so each gets an
                            // OpType 6 history entry copying its full details before the delete
                            // removes the person.
                            smallPlateList = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where personIdStr ='" + SqlText(long_user_id) + "'");
                            if (smallPlateList != null && smallPlateList.Rows.Count > 0)
                            {
                                for (int i = 0; i < smallPlateList.Rows.Count; i++)
                                {

                                    PlateOperationRecord logg = new PlateOperationRecord();
                                    logg.personIdStr = smallPlateList.Rows[i]["personIdStr"].ToString();
                                    logg.plateIdStr = smallPlateList.Rows[i]["plateIdStr"].ToString();
                                    logg.personName = smallPlateList.Rows[i]["pName"].ToString();
                                    logg.personPhone = smallPlateList.Rows[i]["pPhone"].ToString();
                                    logg.personAddress = smallPlateList.Rows[i]["pAddress"].ToString();
                                    logg.plateNumber = smallPlateList.Rows[i]["plateNumber"].ToString();
                                    logg.beginTime = smallPlateList.Rows[i]["beginTime"].ToString();
                                    logg.endTime = smallPlateList.Rows[i]["endTime"].ToString();
                                    logg.OpName = Form_Main.user.userName;
                                    logg.OpType = 6;
                                    logg.OpContent = "平台-人员删除";
                                    long.TryParse(smallPlateList.Rows[i]["personId"].ToString(), out long personId_l);
                                    logg.personId = personId_l;
                                    long.TryParse(smallPlateList.Rows[i]["plateId"].ToString(), out long plateId_l);
                                    logg.plateId = plateId_l;

                                    logg.pSex = smallPlateList.Rows[i]["pSex"].ToString();
                                    int.TryParse(smallPlateList.Rows[i]["departId"].ToString(), out int departId);
                                    logg.departId = departId;
                                    int.TryParse(smallPlateList.Rows[i]["pParkSpaceCount"].ToString(), out int pParkSpaceCount);
                                    logg.pParkSpaceCount = pParkSpaceCount;
                                    logg.pNumber = smallPlateList.Rows[i]["pNumber"].ToString();
                                    int.TryParse(smallPlateList.Rows[i]["plateType"].ToString(), out int plateType);
                                    logg.plateType = plateType;
                                    logg.plateParkingSpaceName = smallPlateList.Rows[i]["plateParkingSpaceName"].ToString();
                                    int.TryParse(smallPlateList.Rows[i]["authType"].ToString(), out int authType);
                                    logg.authType = authType;
                                    int.TryParse(smallPlateList.Rows[i]["pChargeId"].ToString(), out int pChargeId);
                                    logg.pChargeId = pChargeId;
                                    int.TryParse(smallPlateList.Rows[i]["plateStandard"].ToString(), out int plateStandard);
                                    logg.plateStandard = plateStandard;
                                    decimal.TryParse(smallPlateList.Rows[i]["balance"].ToString(), out decimal balance);
                                    logg.balance = balance;
                                    logg.cNumber = smallPlateList.Rows[i]["cNumber"].ToString();
                                    logg.pRemark = smallPlateList.Rows[i]["pRemark"].ToString();
                                    logg.cardNumber = smallPlateList.Rows[i]["cardNumber"].ToString();
                                    logg.groupName = smallPlateList.Rows[i]["groupName"].ToString();
                                    PlateOperationRecordDao.Save(logg);
                                }


                                // Only rows in Sys_Park_Person are deleted here, matched by
                                // personIdStr. Zero deleted rows gives "删除失败", and an id with no
                                // plate rows never reaches this line.
                                int plateCount = DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where personIdStr ='" + SqlText(long_user_id) + "'");
                                if (plateCount > 0)
                                {
                                    message = "成功";
                                }
                                else
                                {
                                    message = "删除失败";
                                }
                            }
                            else
                            {
                                message = "找不到此人员编号的记录";
                            }
                            break;
                        }
                }

                // Actions 1 and 3 build the same Person/Plate pair. For action 1 both ids stay 0,
                // so both are saved as new. For action 3 the ids come from personIdStr and the
                // plate number, and whichever one is not found (0) is saved instead of updated.
                if ("1".Equals(action) || "3".Equals(action))
                {
                    int dealPersonId = 0;
                    int dealPlateId = 0;
                    if ("3".Equals(action))
                    {
                        dealPersonId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where personIdStr='" + SqlText(long_user_id) + "'");
                        dealPlateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + SqlText(plate_no) + "'");
                    }
                    Person personYun = new Person();
                    personYun.pName = name;
                    personYun.personIdStr = long_user_id;
                    // New and updated people are always put in department id 1, and the department
                    // name is read from that row.
                    personYun.departId = 1;
                    personYun.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                    personYun.pAddress = address;
                    personYun.pPhone = phone;
                    personYun.pParkSpaceCount = 1;
                    personYun.pSex = "男";
                    // The person number is the current maximum plus one. For example, a maximum
                    // pNumber of 57 gives "58". The same pattern assigns the plate's cNumber
                    // below, and both run for updates as well as inserts.
                    personYun.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();
                    personYun.plate = new Plate();
                    // The plate is stored upper-cased, while the earlier lookup by plateNumber
                    // used the platform's text as given.
                    personYun.plate.plateNumber = plate_no.ToUpper();
                    personYun.plate.plateIdStr = "";
                    personYun.plate.plateParkingSpaceName = "";
                    personYun.plate.plateType = 1;
                    personYun.plate.authType = 1;
                    personYun.plate.beginTime = start_date;
                    personYun.plate.endTime = end_date;
                    personYun.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                    personYun.plate.cardNumber = "";
                    personYun.id = dealPersonId;
                    personYun.plate.id = dealPlateId;
                    personYun.plate.personId = dealPersonId;
                    personYun.plate.pRemark = remark;

                    // The default of Code 0 and "系统异常" makes any path that produces no real result
                    // read as a failure.
                    ResultVO resultnameHasOne = new ResultVO();
                    resultnameHasOne.Code = 0;
                    resultnameHasOne.Message = "系统异常";
                    if (dealPersonId > 0)
                    {
                        resultnameHasOne = PersonDao.Update(personYun);
                    }
                    else
                    {
                        resultnameHasOne = PersonDao.Save(personYun);
                    }
                    if (resultnameHasOne == null || resultnameHasOne.Code != 1)
                    {
                        Log.Debug("人员操作失败：" + resultnameHasOne.Message);
                        message = "人员操作失败";
                    }
                    else
                    {
                        // A newly saved person's id comes back in resultnameHasOne.data. It is
                        // copied into the plate's personId and the person's id so the plate links
                        // to the new person and later records use it.
                        if (!(dealPersonId > 0))
                        {
                            personYun.plate.personId = (resultnameHasOne.data as Person).id;
                            personYun.id = personYun.plate.personId;
                        }
                        ResultVO plateResult = null;
                        if (dealPlateId > 0)
                        {
                            plateResult = PlateDao.Update(personYun.plate);
                        }
                        else
                        {
                            plateResult = PlateDao.Save(personYun.plate);
                        }

                        // plateId is read from plateResult.data before Code is checked.
                        plateId = (plateResult.data as Plate).id;
                        if (plateResult.Code != 1)
                        {
                            Log.Debug("车牌操作失败：" + plateResult.Message);
                            message = "车牌操作失败";
                        }
                        else
                        {
                            // Attaches the person to the non-deleted auth group named "全部权限组",
                            // looked up by name each time. The returned ResultVO is not checked,
                            // so the receipt does not depend on it.
                            string authGroupCount = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");
                            ResultVO personAuthGroup = PersonDao.SaveAuthGroup(personYun.id, authGroupCount);

                            // Records a zero-money charge with createName "网络" for the new or
                            // updated plate. Its payCount is derived from the dates the same way
                            // as in renewals.
                            PlateCharge charge = new PlateCharge();
                            charge.personId = personYun.id;
                            charge.personName = personYun.pName;
                            charge.personPhone = personYun.pPhone;
                            charge.personAddress = personYun.pAddress;
                            charge.plateNumber = personYun.plate.plateNumber;
                            charge.pParkSpaceCount = personYun.pParkSpaceCount;
                            charge.plateParkingSpaceName = personYun.plate.plateParkingSpaceName;
                            charge.createName = "网络";
                            charge.beginTime = personYun.plate.beginTime;
                            charge.endTime = personYun.plate.endTime;
                            charge.chargeType = 2;
                            charge.authType = personYun.plate.authType;
                            charge.receiveMoney = 0;
                            charge.factMoney = 0;
                            charge.remark = "平台下发车辆信息";
                            charge.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                            DateTime.TryParse(start_date, out DateTime beginTimeDate);
                            DateTime.TryParse(end_date, out DateTime endTimeDate);
                            if (endTimeDate > beginTimeDate)
                            {
                                int[] diffTimes = DateUtil.toResult(beginTimeDate, endTimeDate, DateUtil.diffResultFormat.diffResultFormat_Year_Month_Day_Hour_Minute_Second6);
                                int payCount = diffTimes[0];
                                charge.payCount = payCount;
                            }
                            else
                            {
                                charge.payCount = 0;
                            }
                            charge.payUnit = "月";



                            PlateChargeDao.Save(charge);
                            PlateOperationRecord log = new PlateOperationRecord();
                            log.personName = personYun.pName;
                            log.personPhone = personYun.pPhone;
                            log.personAddress = personYun.pAddress;
                            log.plateNumber = personYun.plate.plateNumber;
                            log.OpName = "网络";
                            log.OpType = 2;
                            log.OpContent = "平台下发车辆信息";
                            log.beginTime = personYun.plate.beginTime;
                            log.endTime = personYun.plate.endTime;
                            // The history entry uses OpType 2 with operator "网络". Renewals use 5
                            // and deletions 6.
                            PlateOperationRecordDao.Save(log);

                            message = "成功";
                        }
                    }
                }


                // The receipt reports the last message set. Each earlier failure assignment ends
                // with a message other than "成功".
                UploadMQTTData("4.3.7 长期用户信息下发", request_id, null, message);
            }
        }
        /// <summary>
        /// Acknowledges a billing-rule sync with "成功" whenever the decrypted data is a JSON object.
        /// The data's contents are not read or stored.
        /// </summary>
        private static void rule(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }
            if (jsondata_data != null)
            {
                UploadMQTTData("4.3.6 车场计费规则同步", request_id, null, "成功");
            }
        }
        /// <summary>
        /// Answers a list of bill numbers with their payment state. Each number is looked up in
        /// Sys_Park_OutParkRecords_PayDetails by orderNumber, and out-park details are added when a
        /// matching out-park record exists. Numbers with no payment row are left out of items.
        /// </summary>
        private static void querybill(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }

            if (jsondata_data != null)
            {
                Dictionary<string, object> param = null;
                string bill_nos = GetValue(jsondata_data, "bill_nos");

                // bill_nos is comma-separated. When it is missing, GetValue gives "", Split
                // returns one empty entry that matches no row, and the reply carries an empty
                // items list.
                string[] bills = bill_nos.Split(',');
                if (bills != null && bills.Length > 0)
                {
                    param = new Dictionary<string, object>();
                    List<Dictionary<string, object>> items = new List<Dictionary<string, object>>();
                    for (int i = 0; i < bills.Length; i++)
                    {
                        string billStr = bills[i];
                        // Only the first payment row per bill number is used, even if several
                        // share the orderNumber.
                        DataTable payList = DBHelper.ExecuteDataTable("select * from Sys_Park_OutParkRecords_PayDetails where orderNumber='" + SqlText(billStr) + "'");
                        if (payList != null && payList.Rows.Count > 0)
                        {
                            string sstatus = payList.Rows[0]["status"].ToString();
                            int.TryParse(sstatus, out int status);

                            string PayTime = payList.Rows[0]["ChargeTime"].ToString();

                            string PayMoneyStr = payList.Rows[0]["prePayMoney"].ToString();
                            decimal.TryParse(PayMoneyStr, out decimal PayMoney);

                            Dictionary<string, object> item = new Dictionary<string, object>();
                            item.Add("park_id", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_parkId);
                            item.Add("plate_no", payList.Rows[0]["plateNumber"].ToString());
                            // payList is reused for the out-park record whose parkInOutOrder
                            // equals the bill number. From here on it no longer refers to the
                            // payment row.
                            payList = DBHelper.ExecuteDataTable("select * from Sys_Park_OutParkRecords where parkInOutOrder='" + SqlText(billStr) + "'");
                            if (payList != null && payList.Rows.Count > 0)
                            {

                                // Maps stored colour names to the platform's numbers: 蓝色 1, 黄色 2,
                                // 白色 3, 黑色 4, 绿色 5. Any other value, including empty, becomes 0.
                                // queryfee uses the same table.
                                switch (payList.Rows[0]["plateColor"].ToString())
                                {
                                    case "蓝色":
                                        item.Add("plate_color", 1);
                                        break;
                                    case "黄色":
                                        item.Add("plate_color", 2);
                                        break;
                                    case "白色":
                                        item.Add("plate_color", 3);
                                        break;
                                    case "黑色":
                                        item.Add("plate_color", 4);
                                        break;
                                    case "绿色":
                                        item.Add("plate_color", 5);
                                        break;
                                    default:
                                        item.Add("plate_color", 0);
                                        break;
                                }

                                string orderNo = payList.Rows[0]["parkInOutOrder"].ToString();

                                // order_no and bill_no are both the out-park order number, not the
                                // bill number that was asked for.
                                item.Add("order_no", orderNo);
                                item.Add("bill_no", orderNo);
                                item.Add("charge_time", PayTime);
                                item.Add("in_time", payList.Rows[0]["InParkTime"].ToString());
                                item.Add("out_time", payList.Rows[0]["OutParkTime"].ToString());
                                decimal.TryParse(payList.Rows[0]["receiveMoney"].ToString(), out decimal receiveMoney);
                                // Money goes out in cents as an int: rounded to 2 places, then
                                // multiplied by 100. For example, 12.50 becomes 1250. decimal
                                // Math.Round rounds midpoints to even, so 12.345 becomes 12.34 and
                                // then 1234.
                                item.Add("receivable_amount", (int)(Math.Round(receiveMoney, 2) * 100));
                                decimal.TryParse(payList.Rows[0]["freeMoney"].ToString(), out decimal freeMoney);
                                item.Add("discount_amount", (int)(Math.Round(freeMoney, 2) * 100));
                            }
                            item.Add("actual_amount", (int)(Math.Round(PayMoney, 2) * 100));
                            item.Add("bill_status", status);
                            items.Add(item);
                        }
                    }
                    param.Add("items", items);
                }

                // The whole param, with its items list, is AES-encrypted into the receipt's
                // response field by UploadMQTTData.
                UploadMQTTData("4.3.5 欠费账单查询与响应", request_id, param, "成功");
            }
        }
        /// <summary>
        /// Stores a vehicle's signed auto-pay terms on its in-park record, found by plate.
        /// deduct_mode becomes pay_model, the limit becomes autopaylimit in currency units, and
        /// expire_time goes through DateUtil.GetTimeSpan into auto_limitTime. A plate that is not
        /// in the park fails with "车牌找不到".
        /// </summary>
        private static void agreement(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }
            if (jsondata_data != null)
            {
                string order_no = GetValue(jsondata_data, "order_no");
                string plate_no = GetValue(jsondata_data, "plate_no");
                string deduct_mode = GetValue(jsondata_data, "deduct_mode");
                int.TryParse(deduct_mode, out int deduct_mode_i);
                string agreement_limit = GetValue(jsondata_data, "agreement_limit");
                long.TryParse(agreement_limit, out long agreement_limit_l);
                // The limit arrives in cents. It is multiplied by 0.01 as a double, converted to
                // decimal and rounded to 2 places, so 1999 becomes 19.99. A missing value parses
                // to 0.
                decimal agreement_limit_d = Math.Round((decimal)(agreement_limit_l * 0.01), 2);
                string expire_time = GetValue(jsondata_data, "expire_time");
                // A missing or invalid expire_time leaves DateTime.MinValue, and that value goes
                // to GetTimeSpan unchanged.
                DateTime.TryParse(expire_time, out DateTime expire_time_d);
                long expire_time_l = DateUtil.GetTimeSpan(expire_time_d);
                string message = "";
                // ExecuteLongValue returns one id. If several in-park rows shared the plate, only
                // the returned one is updated.
                long id = DBHelper.ExecuteLongValue("select id from Sys_Park_InParkRecords where  plateNumber='" + SqlText(plate_no) + "'");
                if (id <= 0)
                {
                    message = "车牌找不到";
                }
                else
                {
                    message = "成功";
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set pay_model=" + deduct_mode_i + ",autopaylimit=" + agreement_limit_d + ",auto_limitTime=" + expire_time_l + " where id=" + id);
                }
                UploadMQTTData("4.3.4 车辆签约状态信息下发", request_id, null, message);
            }
        }
        /// <summary>
        /// Switches the auto-pay feature from the platform. withhold_tag 1 turns it on. Anything
        /// else, including a missing or non-numeric value, turns it off. The new value takes effect
        /// in memory at once.
        /// </summary>
        private static void parkingconfig(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }
            if (jsondata_data != null)
            {
                string withhold_tag = GetValue(jsondata_data, "withhold_tag");
                int.TryParse(withhold_tag, out int withhold_tag_i);
                // The in-memory setting is changed before the ini write, so the running program
                // uses the new value even when the file cannot be updated.
                Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_AutoPayOpen = withhold_tag_i;
                if (withhold_tag_i == 1)
                {
                    NetWorkLog.Save("收到漯河平台命令：开通无感支付功能");
                }
                else
                {
                    NetWorkLog.Save("收到漯河平台命令：关闭无感支付功能");
                }

                IniFiles ini = new IniFiles(System.Windows.Forms.Application.StartupPath + "\\Config.ini");
                // Config.ini in the startup folder is updated only if it already exists. Without
                // the file the setting lasts only until the program restarts.
                if (ini.ExistINIFile())
                {
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_AutoPayOpen", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_AutoPayOpen + "");
                }

                UploadMQTTData("4.3.3 车场配置变更下发", request_id, null, "成功");
            }
        }
        /// <summary>
        /// Records a payment that was made on the platform. The method rejects a repeated
        /// out_trade_no, checks that the plate is in the park, re-bills it as an exit, saves the
        /// prepayment and then either releases a temporary plate or publishes a local payment
        /// notice. For a nonzero amount it also uploads a pay record through
        /// DingZhi_JieKou78_Upload.
        /// </summary>
        private static void paynotify(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }

            if (jsondata_data != null)
            {
                string plate_no = GetValue(jsondata_data, "plate_no");
                // Plates longer than 10 characters are turned into the "临" temporary form, using
                // the same formula as noplatein. Shorter plates are used as given.
                if (!string.IsNullOrEmpty(plate_no) && plate_no.Length > 10)
                {
                    plate_no = "临" + plate_no.Replace("_", "").Replace("-", "").Substring(plate_no.Length - 9);
                }
                string plate_color = GetValue(jsondata_data, "plate_color");
                string in_time = GetValue(jsondata_data, "in_time");
                string order_no = GetValue(jsondata_data, "order_no");
                string bill_no = GetValue(jsondata_data, "bill_no");
                string lane_id = GetValue(jsondata_data, "lane_id");
                long.TryParse(lane_id, out long lane_id_l);
                string receivable_amount = GetValue(jsondata_data, "receivable_amount");
                long.TryParse(receivable_amount, out long receivable_amount_l);
                // The amount recorded as paid comes from receivable_amount in cents. For example,
                // 350 becomes 3.50, and a missing value gives 0, which skips saving a prepayment
                // below.
                decimal PayMoney_d = Math.Round((decimal)(receivable_amount_l * 0.01), 2);
                string discount_amount = GetValue(jsondata_data, "discount_amount");
                long.TryParse(discount_amount, out long discount_amount_l);
                string actual_amount = GetValue(jsondata_data, "actual_amount");
                long.TryParse(actual_amount, out long actual_amount_l);
                string charge_time = GetValue(jsondata_data, "charge_time");
                string pay_time = GetValue(jsondata_data, "pay_time");
                string out_trade_no = GetValue(jsondata_data, "out_trade_no");
                string charge_channel = GetValue(jsondata_data, "charge_channel");
                string charge_terminal = GetValue(jsondata_data, "charge_terminal");
                int prePayCnt = 0;
                // With no out_trade_no the duplicate check is skipped, so payments without a
                // platform trade number are always processed.
                if (string.IsNullOrEmpty(out_trade_no))
                {
                    prePayCnt = 0;
                }
                else
                {
                    prePayCnt = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlText(out_trade_no) + "'");
                }
                string message = "";
                // A trade number already on file is answered with "订单号已存在" and code 79. Any of its
                // detail rows with status 1 are set to status 0, and no new prepayment is created.
                if (prePayCnt > 0)
                {
                    message = "订单号已存在";
                    NetWorkLog.Save("订单号已存在：" + out_trade_no);
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_PayDetails set status=0 where status=1 and yunOrderNumber='" + SqlText(out_trade_no) + "'");
                }
                else
                {
                    int prePayType = 4;
                    // Maps the charge channel to a local prepay type: 2004, 3005 and 6002 give 3,
                    // 6003 gives 9, and every other channel gives 4.
                    switch (charge_channel)
                    {
                        case "2004":
                        case "3005":
                        case "6002":
                            prePayType = 3;
                            break;
                        case "6003":
                            prePayType = 9;
                            break;
                        default:
                            prePayType = 4;
                            break;
                    }


                    // This readable channel name is what SavePrePayByPlate stores. The PayMsg
                    // below takes its PrePayTypeStr from the EnumUtil.TPARK_PrePayType name of the
                    // numeric type instead.
                    string prePayTypeStr = "未知";
                    switch (charge_channel)
                    {
                        case "1000":
                            prePayTypeStr = "现金";
                            break;
                        case "2000":
                            prePayTypeStr = "支付宝";
                            break;
                        case "2002":
                            prePayTypeStr = "支付宝车生活";
                            break;
                        case "2004":
                            prePayTypeStr = "支付宝代扣";
                            break;
                        case "2005":
                            prePayTypeStr = "支付宝二维码";
                            break;
                        case "3000":
                            prePayTypeStr = "微信";
                            break;
                        case "3002":
                            prePayTypeStr = "微信公众号";
                            break;
                        case "3005":
                            prePayTypeStr = "微信代扣";
                            break;
                        case "3003":
                            prePayTypeStr = "微信二维码";
                            break;
                        case "4000":
                            prePayTypeStr = "ApplePay";
                            break;
                        case "5000":
                            prePayTypeStr = "钱包";
                            break;
                        case "6001":
                            prePayTypeStr = "银联商务";
                            break;
                        case "6002":
                            prePayTypeStr = "银联代扣";
                            break;
                        case "6003":
                            prePayTypeStr = "ETC支付";
                            break;
                        case "9000":
                            prePayTypeStr = "优惠抵扣";
                            break;
                        default:
                            prePayTypeStr = "其他";
                            break;
                    }

                    PayMsg data = new PayMsg();
                    data.PlateNumber = plate_no;
                    data.Money = PayMoney_d;
                    data.PrePayType = prePayType;
                    data.PrePayTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_PrePayType), data.PrePayType);

                    bool isLinShi = false;
                    // A temporary plate paid at a given lane counts as leaving through that lane.
                    // Such a payment triggers an exit instead of the normal payment notice.
                    if (plate_no.Contains("临") && lane_id_l > 0)
                    {
                        isLinShi = true;
                    }
                    int cIndex = -1;
                    string laneName = "";
                    // The lane name is read from the database first. A matching local control then
                    // overrides it with its own cName, and the name is reported as lane_name in
                    // the uploaded pay record.
                    if (lane_id_l > 0)
                    {
                        laneName = DBHelper.ExecuteValue("select cName from V_Park_Control where cNumber=" + lane_id_l);
                    }

                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        if (Form_Main.controlList[i].cNumber == lane_id_l && Form_Main.controlList[i].cCameraState != 3)
                        {
                            cIndex = i;
                            laneName = Form_Main.controlList[i].cName;
                            break;
                        }
                    }
                    try
                    {
                        // The plate must still have an in-park record. Otherwise the receipt names
                        // the missing plate and nothing is saved.
                        int dbcount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + SqlText(plate_no) + "'");
                        if (dbcount <= 0)
                        {
                            message = "场内找不到此车牌：" + plate_no;
                        }
                        else
                        {

                            //再计费一次
                            Park_common.entity.control.ControlInfo controlNext = new Park_common.entity.control.ControlInfo();
                            controlNext.cIOType = 2;
                            Park_common.entity.chargeSys.PlateInfo infoNext = new Park_common.entity.chargeSys.PlateInfo();
                            infoNext.VNumber = plate_no;
                            infoNext.PlateColor = "蓝色";
                            infoNext.inWay = 1;
                            // Bills the plate again as an exit (cIOType 2) with a blue colour and
                            // user "admin". The saved prepayment and the reported receivable and
                            // discount amounts come from this result.
                            Park_common.entity.chargeSys.ParkPlateInfo plateNext = ParkPlateDao.GetPlateInfo(controlNext, infoNext, "admin", true);

                            // Only the billing messages "计费成功" and "免费车辆" count as billable. Any
                            // other billMsg, or a null result, becomes the receipt's message.
                            if (plateNext != null && ("计费成功".Equals(plateNext.billMsg) || "免费车辆".Equals(plateNext.billMsg)))
                            {
                                // The notice uses the plate as the billing step found it, which
                                // can differ from the platform's text.
                                data.PlateNumber = plateNext.plateNumber;
                                if (PayMoney_d > 0)
                                {
                                    // Saves the prepayment with the platform amount, channel type,
                                    // local user, trade number, pay time and channel name. A
                                    // result code other than 1 turns the receipt into a failure,
                                    // but the steps below still run.
                                    Park_common.entity.unit.ResultVO result = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(plateNext, "", PayMoney_d, prePayType, Park_charge.Form_Main.user.userName, out_trade_no, pay_time, prePayTypeStr);
                                    if (result.Code != 1)
                                    {
                                        message = "数据库保存失败";

                                    }
                                    else
                                    {
                                        message = "成功";

                                    }
                                }
                                else
                                {
                                    message = "成功";

                                }

                                if (isLinShi)
                                {
                                    //车牌机进行一次出场记录
                                    if (cIndex >= 0)
                                    {
                                        // A local lane must be an exit lane (cIOType 2) for the
                                        // temporary plate to be let out. On an entry lane nothing
                                        // is triggered.
                                        if (Park_charge.Form_Main.controlList[cIndex].cIOType == 2)
                                        {
                                            isLinShi = true;
                                            MyDelegate.onReceiveInOrOutPark?.Invoke(plate_no, plate_no, cIndex, 2);
                                        }
                                    }
                                    else
                                    {
                                        //阀闸机
                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {
                                            isLinShi = true;

                                            AllMsg data2 = new AllMsg();
                                            data2.Code = 1;
                                            data2.Message = "成功";
                                            // For a lane with no local control, socket clients get
                                            // the same MsgType 4 message as in noplatein, with
                                            // type "2" and the plate as both car number and user
                                            // id.
                                            data2.MsgType = 4;
                                            Dictionary<string, string> keyValues = new Dictionary<string, string>();
                                            keyValues.Add("carNumber", plate_no);
                                            keyValues.Add("userId", plate_no);
                                            keyValues.Add("gateId", lane_id_l.ToString());
                                            keyValues.Add("type", "2");
                                            data2.Data = keyValues;
                                            SocketService.SendClientList(JsonConvert.SerializeObject(data2));
                                        }
                                    }
                                }
                                else
                                {
                                    // Ordinary plates get a PayMsg with MsgType 3 and Code 200. It
                                    // goes to MyDelegate.onPayMsg, the network log and
                                    // PayMsgThread, whatever message says. Only a successful
                                    // message is also forwarded to socket clients.
                                    data.MsgType = 3;
                                    data.Code = 200;
                                    data.Message = message;
                                    MyDelegate.onPayMsg?.Invoke(data);
                                    NetWorkLog.Save("正常发送|" + data.PlateNumber + " |支付结果通知：" + (data.Code == 200 ? "【支付成功】" : data.Message) + "|金额：" + data.Money + "|类型：" + data.PrePayTypeStr);
                                    PayMsgThread.onPayMsg(data);
                                    if ("成功".Equals(message))
                                    {
                                        //通知本地其他定制线程
                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {
                                            AllMsg data2 = new AllMsg();
                                            data2.Code = 1;
                                            data2.Message = "成功";
                                            data2.MsgType = 3;
                                            data2.Data = data;
                                            SocketService.SendClientList(JsonConvert.SerializeObject(data2));

                                        }
                                    }
                                }

                                // A pay record is uploaded only for a nonzero amount, even when
                                // the prepayment save failed. Amounts are in cents and out_time
                                // and upload_time are the current time.
                                if (PayMoney_d > 0)
                                {
                                    Dictionary<string, object> param = new Dictionary<string, object>();
                                    param.Add("park_id", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_parkId);
                                    // A temporary plate with a noLicenceUserId is reported under
                                    // that id with colour 0. Other plates report the platform's
                                    // plate_no and its own colour number, which becomes 0 if not
                                    // numeric.
                                    if (plateNext.plateNumber.Contains("临") && !string.IsNullOrEmpty(plateNext.noLicenceUserId))
                                    {
                                        param.Add("plate_no", plateNext.noLicenceUserId);
                                        param.Add("plate_color", 0);
                                    }
                                    else
                                    {
                                        param.Add("plate_no", plate_no);
                                        int.TryParse(plate_color, out int plate_color_i);
                                        param.Add("plate_color", plate_color_i);
                                    }

                                    param.Add("order_no", order_no);
                                    param.Add("bill_no", bill_no);
                                    param.Add("lane_id", lane_id_l + "");
                                    param.Add("lane_name", laneName);
                                    param.Add("in_time", in_time);
                                    param.Add("out_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    param.Add("charge_time", charge_time);
                                    param.Add("pay_time", pay_time);
                                    param.Add("out_trade_no", out_trade_no);
                                    param.Add("receivable_amount", (int)(Math.Round(plateNext.receiveMoney, 2) * 100));
                                    param.Add("discount_amount", (int)(Math.Round(plateNext.freeMoney, 2) * 100));
                                    param.Add("actual_amount", (int)(Math.Round(PayMoney_d, 2) * 100));
                                    param.Add("charge_source", 1);
                                    param.Add("charge_channel", charge_channel);
                                    param.Add("charge_terminal", charge_terminal);
                                    param.Add("upload_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    DingZhi_JieKou78_Upload.UploadPayRecord(param);
                                }
                            }
                            else
                            {
                                message = plateNext == null ? "计费失败" : plateNext.billMsg;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("支付结果处理异常：" + ex.Message);
                    }
                }
                UploadMQTTData("4.3.2 支付账单通知与确认", request_id, null, message);
            }

        }
        /// <summary>
        /// Quotes the current fee for a vehicle. It first finds the vehicle either at a lane or by
        /// plate or order number, then bills it as an exit. On success the fee comes back as cents
        /// in the receipt's encrypted response. Each failure leaves param null and reports a text
        /// message instead.
        /// </summary>
        private static void queryfee(string request_id, string dataS)
        {
            JObject jsondata_data = null;
            try
            {
                jsondata_data = JsonConvert.DeserializeObject(dataS) as JObject;
            }
            catch (Exception)
            {
            }

            if (jsondata_data != null)
            {
                string plate_no = GetValue(jsondata_data, "plate_no");
                if (!string.IsNullOrEmpty(plate_no) && plate_no.Length > 10)
                {
                    // Long plate strings get the same "临" temporary-plate rewrite as in paynotify.
                    plate_no = "临" + plate_no.Replace("_", "").Replace("-", "").Substring(plate_no.Length - 9);
                }
                string order_no = GetValue(jsondata_data, "order_no");

                string lane_id = GetValue(jsondata_data, "lane_id");
                long.TryParse(lane_id, out long lane_id_l);
                string discount_duration = GetValue(jsondata_data, "discount_duration");
                int.TryParse(discount_duration, out int discount_duration_i);
                string message = "";
                Dictionary<string, object> param = null;
                ControlInfo controlInfo = new ControlInfo();
                controlInfo.cIOType = 2;
                Park_common.entity.chargeSys.PlateInfo infoCam = new Park_common.entity.chargeSys.PlateInfo();
                infoCam.VNumber = "";
                infoCam.PlateColor = "蓝色";
                infoCam.inWay = 1;

                Park_common.entity.chargeSys.ParkPlateInfo plateInfo = null;
                int plateId = 0;

                if (!string.IsNullOrEmpty(plate_no))
                {

                    // The in-park lookup only decides which route is taken below. Its id is not
                    // used afterwards.
                    plateId = DBHelper.ExecuteScalar("select id from Sys_Park_InParkRecords where  plateNumber='" + SqlText(plate_no) + "'");
                }
                // The lane route runs only when a lane is given and the plate was not found in the
                // park. For example, lane 3 with an empty plate looks at the vehicle waiting at
                // lane 3, while lane 3 with a plate that is in the park bills that plate directly.
                if (lane_id_l > 0 && plateId <= 0)
                {
                    int cIndex = -1;
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        if (Form_Main.controlList[i].cNumber == lane_id_l && Form_Main.controlList[i].cCameraState != 3)
                        {
                            cIndex = i;
                            break;
                        }
                    }
                    if (cIndex < 0)
                    {
                        //虚拟通道车牌预留
                        if (ReceiveClientAllMsg.CLientPlateList.ContainsKey(lane_id_l))
                        {
                            plateInfo = ReceiveClientAllMsg.CLientPlateList[lane_id_l];
                            infoCam.VNumber = plateInfo.plateNumber;
                            plateInfo = ParkPlateDao.GetPlateInfo(controlInfo, infoCam, "admin", true, false);
                        }

                    }
                    else
                    {
                        if (Form_Main.InOutPlateList.ContainsKey(cIndex))
                        {
                            // A local lane uses the vehicle entry Form_Main.InOutPlateList holds
                            // for that control's index. A lane with no entry there leaves
                            // plateInfo null.
                            plateInfo = Form_Main.InOutPlateList[cIndex];
                        }
                    }
                    if (plateInfo != null)
                    {
                        //再计费一次
                        plateInfo = ParkPlateDao.GetPlateInfo(plateInfo.controlInfo, plateInfo.info, Form_Main.user.userName, true, false);
                    }
                    else
                    {
                        message = "此通道现在没有车辆出场";
                    }
                }
                else
                {
                    // order_no is used only when no plate was given. It resolves the plate through
                    // the in-park record with that order number.
                    if (!string.IsNullOrEmpty(order_no) && string.IsNullOrEmpty(plate_no))
                    {
                        plate_no = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where  parkInOutOrder='" + SqlText(order_no) + "'");
                    }
                    if (string.IsNullOrEmpty(plate_no))
                    {
                        message = "车牌不能为空";
                    }
                    else
                    {
                        infoCam.VNumber = plate_no;
                        plateInfo = ParkPlateDao.GetPlateInfo(controlInfo, infoCam, "admin", true);
                    }
                }

                if (string.IsNullOrEmpty(message))
                {
                    // The same billing messages as in paynotify are accepted. A null result is
                    // reported as a billing failure that points to the fee standard.
                    if (plateInfo == null || (!"计费成功".Equals(plateInfo.billMsg) && !"免费车辆".Equals(plateInfo.billMsg)))
                    {
                        message = plateInfo == null ? "计费失败请检查收费标准" : plateInfo.billMsg;
                    }
                    else
                    {
                        param = new Dictionary<string, object>();
                        param.Add("park_id", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_parkId);
                        // A temporary plate with a noLicenceUserId is reported under that id with
                        // colour 0. This matches the identifier that paynotify's upload uses.
                        if (plateInfo.plateNumber.Contains("临") && !string.IsNullOrEmpty(plateInfo.noLicenceUserId))
                        {
                            param.Add("plate_no", plateInfo.noLicenceUserId);
                            param.Add("plate_color", 0);
                        }
                        else
                        {
                            param.Add("plate_no", plateInfo.plateNumber);
                            switch (plateInfo.plateColor)
                            {
                                case "蓝色":
                                    param.Add("plate_color", 1);
                                    break;
                                case "黄色":
                                    param.Add("plate_color", 2);
                                    break;
                                case "白色":
                                    param.Add("plate_color", 3);
                                    break;
                                case "黑色":
                                    param.Add("plate_color", 4);
                                    break;
                                case "绿色":
                                    param.Add("plate_color", 5);
                                    break;
                                default:
                                    param.Add("plate_color", 0);
                                    break;
                            }
                        }
                        // total_amount and receivable_amount are both receiveMoney, and
                        // actual_amount is nowPayMoney. Each is rounded to 2 places and sent as
                        // cents, so 8.5 becomes 850.
                        param.Add("total_amount", (int)(Math.Round(plateInfo.receiveMoney, 2) * 100));
                        param.Add("receivable_amount", (int)(Math.Round(plateInfo.receiveMoney, 2) * 100));
                        param.Add("discount_amount", (int)(Math.Round(plateInfo.freeMoney, 2) * 100));
                        param.Add("actual_amount", (int)(Math.Round(plateInfo.nowPayMoney, 2) * 100));
                        param.Add("in_time", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        param.Add("order_no", plateInfo.parkInOutOrder);
                        param.Add("charge_time", plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        param.Add("bill_no", plateInfo.parkInOutOrder);
                        param.Add("discount_flag", 0);
                        param.Add("last_pay_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The vehicle is given 15 minutes from now to leave, and last_pay_time is
                        // the current time.
                        param.Add("leave_deadline", DateTime.Now.AddMinutes(15).ToString("yyyy-MM-dd HH:mm:ss"));
                        message = "成功";
                    }
                }

                // On any failure param is still null, so the receipt has no response field and
                // carries code 79 with the message.
                UploadMQTTData("4.3.1 停车费查询与上报", request_id, param, message);
            }
        }
        #endregion

        #region mqtt基本启停服务
        /// <summary>
        /// Builds and sends the receipt for one command over HTTP POST, not MQTT, to httpUrl plus
        /// "/api/park/receipt". The body holds request_id, the AES-encrypted JSON of data when data
        /// is not null, code 0 when message is exactly "成功" (79 otherwise), and msg. The server's
        /// answer is only logged.
        /// </summary>
        private static void UploadMQTTData(string urlTitle, string request_id, Dictionary<string, object> data, string message)
        {

            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            keyValues.Add("request_id", request_id);
            if (data != null)
            {
                string dataStr = JsonConvert.SerializeObject(data);

                NetWorkLog.Save("发送服务端数据(明文)：" + urlTitle + dataStr);


                // The plaintext is logged before encryption, so the log shows what the platform
                // receives once decrypted.
                keyValues.Add("response", DingZhi_JieKou78_Sign.AesEncrypt(dataStr, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_aesKey));
            }
            keyValues.Add("code", "成功".Equals(message) ? 0 : 79);
            keyValues.Add("msg", message);

            string postHeaderData = JsonConvert.SerializeObject(keyValues);
            NetWorkLog.Save("发送服务端数据：" + urlTitle + postHeaderData);
            string uploadResult = Park_charge.unit.HttpUtil.PostByJson(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl + "/api/park/receipt", postHeaderData);
            NetWorkLog.Save("收到服务端数据：" + urlTitle + uploadResult);

        }

        /// <summary>
        /// Reads one field as text. It returns "" when the object is null or the key is missing, so
        /// callers can chain TryParse and IsNullOrEmpty checks without null guards. A nested object
        /// or array comes back as JSON text.
        /// </summary>
        static private string GetValue(JObject json, string key)
        {
            string result = "";
            if (json != null && json.ContainsKey(key))
            {
                result = json.GetValue(key).ToString();
            }
            return result;
        }
        /// <summary>
        /// The single shared client. ConnectMqttServerAsync replaces it with a new instance on each
        /// reconnect, so a reference kept elsewhere can point at a disposed client.
        /// </summary>
        public static MQTTnet.Client.IMqttClient mqttClient = null;
        private delegate Task ConnectMqttServerAsyncEventHandler();
        /// <summary>
        /// Wraps ConnectMqttServerAsync so the Disconnected handler can start a reconnect. Start
        /// removes the handler before adding it, so repeated starts leave one subscription.
        /// </summary>
        static private event ConnectMqttServerAsyncEventHandler OtherConnectMqtt1;

        /// <summary>
        /// 发送mqtt的数据
        /// </summary>
        /// <param name="result"></param>
        /// <param name="topic"></param>
        public static void PublishAsync(string result, string topic)
        { 
            // Sends nothing when the text is empty, the client has not been created or it is not
            // connected. Each of these cases returns without any log entry.
            if (!string.IsNullOrEmpty(result))
            {
                if (mqttClient != null)
                {
                    if (mqttClient.IsConnected)
                    {
                        // Messages of 2000 characters or more are sent but not logged.
                        if (result.Length < 2000)
                        {
                            NetWorkLog.Save("发送漯河平台服务端数据  " + result);
                        }

                        byte[] data = Encoding.GetEncoding("UTF-8").GetBytes(result);

                        var message = new MqttApplicationMessageBuilder()
                             .WithTopic(topic)
                             .WithPayload(data)
                             .WithExactlyOnceQoS()
                             .WithRetainFlag(false)
                             .Build();
                        // Publishes with exactly-once delivery and no retain flag. The task is not
                        // awaited, so the method returns before the broker acknowledges.
                        mqttClient.PublishAsync(message);
                    }
                }
            }
        }


        /// <summary>
        /// 启动定制服务
        /// </summary>
        public static void Start()
        {
            // IsStop is cleared before connecting, so a disconnect during start-up leads to a
            // reconnect instead of being treated as a stop.
            IsStop = false;
            OtherConnectMqtt1 -= ConnectMqttServerAsync;
            OtherConnectMqtt1 += ConnectMqttServerAsync;
            Form_Main.onFormSetAppState(Form_Main.AppState.Starting, 9);

            // The connect runs on a background task and Start returns at once. Connection failures
            // surface only in the log and the app-state call inside ConnectMqttServerAsync.
            Task.Run(async () =>
            {
                await ConnectMqttServerAsync();
            });
        }
        /// <summary>
        /// 停止定制服务
        /// </summary>
        public static void Stop()
        {
            try
            {
                // IsStop is set before disconnecting so MqttClient_Disconnected sees it and does
                // not reconnect.
                IsStop = true;
                Form_Main.onFormSetAppState(Form_Main.AppState.Stoping, 9);

                // Only a connected client is disconnected. When the client is not connected, Stop
                // only updates the flag and the displayed state.
                if (mqttClient != null && mqttClient.IsConnected)
                {
                    try
                    {
                        // The disconnect runs on a background task. Its own failures are logged
                        // inside DisConnectMqttServerAsync, so this catch only covers starting the
                        // task.
                        Task.Run(async () =>
                        {
                            await DisConnectMqttServerAsync();
                        });
                    }
                    catch (Exception)
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Error, 9);

                    }
                }

            }
            catch (Exception ex)
            {
                NetWorkLog.Save("漯河平台服务端停止异常：" + ex.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 9);

            }


        }

        /// <summary>
        /// Creates and connects the client. Every call after the first rebuilds it, so the
        /// reconnect from MqttClient_Disconnected always uses a fresh instance with handlers
        /// attached to the new client only.
        /// </summary>
        private static async Task ConnectMqttServerAsync()
        {
            if (mqttClient == null)
            {
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                // The global logger handler is only added on first creation. The rebuild path
                // removes it and adds it again so it stays subscribed once.
                MQTTnet.Diagnostics.MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }
            else
            {
                // An existing client is unhooked, disconnected and then replaced by a new instance
                // after a 1-second delay.
                var oldClient = mqttClient;
                oldClient.ApplicationMessageReceived -= MqttClient_ApplicationMessageReceived;
                oldClient.Connected -= MqttClient_ConnectedAsync;
                oldClient.Disconnected -= MqttClient_Disconnected;
                await DisConnectMqttServerAsync();
                (oldClient as IDisposable)?.Dispose();
                // The one-second pause separates tearing down the old client from creating the new
                // one before the next connect attempt.
                Park_common.unit.DateUtil.Delay(1000);
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MQTTnet.Diagnostics.MqttNetGlobalLogger.LogMessagePublished -= MqttNetTrace_TraceMessagePublished;
                MQTTnet.Diagnostics.MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }
            if (!mqttClient.IsConnected)
            {
                try
                {
                    // Connects with the configured broker address, user and password, client id
                    // "appId_parkId" and a 30-second keep-alive. Because the session is clean,
                    // subscriptions do not survive a reconnect, and MqttClient_ConnectedAsync
                    // subscribes again each time.
                    var options = new MqttClientOptionsBuilder()
                   .WithTcpServer(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_mqttIp, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_mqttPort)
                   .WithCredentials(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_mqttUser, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_mqttPwd)
                   .WithCleanSession(true)
                   .WithClientId(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_appId + "_" + Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_parkId)
                   .WithKeepAlivePeriod(TimeSpan.FromMilliseconds(30000))
                   .WithKeepAliveSendInterval(TimeSpan.FromMilliseconds(30000))
                   .Build();
                    await mqttClient.ConnectAsync(options);
                    // A successful connect clears IsStop again, so later drops reconnect even if
                    // Stop had run before.
                    IsStop = false;
                }
                catch (Exception ex)
                {
                    // A failed connect is logged and the state shown as stopped. This method does
                    // not try again itself.
                    Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 9);
                    NetWorkLog.Save("漯河平台服务端连接异常：" + ex.Message);
                }

            }
        }
        /// <summary>
        /// Disconnect errors are logged and not rethrown, so ConnectMqttServerAsync can go on to
        /// dispose and replace the old client.
        /// </summary>
        private static async Task DisConnectMqttServerAsync()
        { 
            try
            {
                await mqttClient.DisconnectAsync();
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("漯河平台服务端停止异常：" + ex.Message);
            }
        }
        #endregion

        #region mqtt功能
        /// <summary>
        /// Handler for MQTTnet's global log messages. It does nothing, so library log output is
        /// discarded.
        /// </summary>
        private static void MqttNetTrace_TraceMessagePublished(object sender, MQTTnet.Diagnostics.MqttNetLogMessagePublishedEventArgs e)
        {
        }
        /// <summary>
        /// Runs on every successful connect, including reconnects. It reports the started state and
        /// subscribes to the park's topic tree again.
        /// </summary>
        private static void MqttClient_ConnectedAsync(object sender, EventArgs e)
        {

            NetWorkLog.Save("漯河平台服务启动已连接");
            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 9);

            // The "#" wildcard subscribes to every topic under city/appId/parkId/, and ReceiveJson
            // strips that same prefix to get the command name. The subscribe call is not awaited.
            mqttClient.SubscribeAsync(new List<TopicFilter>(new TopicFilter[] {
               new TopicFilter("city/"+ Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_appId + "/"+Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_parkId+"/#",
                   MqttQualityOfServiceLevel.ExactlyOnce),
            }));
        }
        private static void MqttClient_Disconnected(object sender, EventArgs e)
        {

            // An unexpected disconnect reconnects through the same connect routine, which builds a
            // new client. After Stop, IsStop is true and no reconnect happens.
            if (!IsStop)
            {
                // The reconnect is started without waiting for it. The log line and stopped state
                // below are still written afterwards, and a later successful connect sets the
                // state back to started.
                OtherConnectMqtt1();
            }
            NetWorkLog.Save("漯河平台服务启动已关闭");
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 9);

        }
        /// <summary>
        /// Each message is decoded as UTF-8 and handled within this event, so database work and the
        /// HTTP receipt run before the handler returns.
        /// </summary>
        private static void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            string result = System.Text.Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            ReceiveJson(result, e.ApplicationMessage.Topic);
        }
        #endregion

        /// <summary>
        /// Shared by Start, Stop, ConnectMqttServerAsync and MqttClient_Disconnected. When it is
        /// true, a disconnect does not lead to a reconnect.
        /// </summary>
        static bool IsStop = false;
    }
}
