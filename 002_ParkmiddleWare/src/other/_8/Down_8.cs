/*
 * Handles text pushed by a remote parking platform. ReceiveAll splits a raw chunk into complete
 * top-level JSON objects, ReceiveAll2 parses each one and routes it by its "service" value, and
 * one private handler per service reads or changes local parking records through DBHelper and the
 * DAO classes. The query and change handlers build a reply dictionary that starts with the echoed
 * service name and the configured park_uuid, and send it back through SocketClient_8.SendMsg. The
 * two upload-result handlers send nothing: they mark local rows as uploaded and, for access
 * records, update the counters held by Form_Main. Money arrives and leaves in cents and is
 * converted to yuan for the database.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.plate;
using Park_common.logs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Park_middleWare.other._8
{
    /// <summary>
    /// Keeps no fields of its own apart from the constant below; every method is static, so each
    /// message is handled only from its arguments and the database.
    /// </summary>
    class Down_8
    {
        /// <summary>
        /// Tag for this platform; Receive_6_9 appends the same literal text to upload_third when an
        /// access record has been accepted.
        /// </summary>
        private const string index = "{8}";

        /// <summary>
        /// Entry point for a raw received chunk. Empty strings and the literal texts null and NULL
        /// are ignored. A chunk may hold several JSON objects back to back plus stray text; each
        /// complete top-level object is cut out and passed to ReceiveAll2 in order, and an unclosed
        /// object at the end produces nothing.
        /// </summary>
        public static void ReceiveAll(string strReceiveData)
        {
            string message = "";
            if (!"".Equals(strReceiveData) && !"null".Equals(strReceiveData) && !"NULL".Equals(strReceiveData))
            {
                // CR and LF are stripped from the whole chunk before any index is taken, so every
                // later index refers to the cleaned string.
                strReceiveData = strReceiveData.Replace("\r", "");
                strReceiveData = strReceiveData.Replace("\n", "");
                int startJsonIndex = strReceiveData.IndexOf("{");
                int endJsonIndex = strReceiveData.IndexOf("}");
                // Discards leading text that closes before anything opens. Example: "}{a}{b{c}}"
                // has its first '}' at 0 and its first '{' at 1, so it is cut to "{a}{b{c}}". The
                // loop repeats until the first '{' comes before the first '}' or one of them is
                // missing.
                while (startJsonIndex >= 0 && endJsonIndex >= 0 && startJsonIndex > endJsonIndex)
                {
                    strReceiveData = strReceiveData.Substring(endJsonIndex + 1);
                    startJsonIndex = strReceiveData.IndexOf("{");
                    endJsonIndex = strReceiveData.IndexOf("}");
                }

                // Goes on only if some '{' precedes the first '}'; a chunk with no opening brace
                // or no closing brace yields no messages at all.
                if (strReceiveData.Length > 0 && startJsonIndex >= 0 && endJsonIndex >= 0 && startJsonIndex < endJsonIndex)
                {
                    // Brace depth counter. The trimming above leaves no brace before
                    // startJsonIndex, so counting from position 0 gives the same depth as counting
                    // from the first '{'.
                    int maohaoCount = 0;
                    for (int i = 0; i < strReceiveData.Length; i++)
                    {
                        char oneStr = strReceiveData[i];
                        if ("{"[0] == oneStr)
                        {
                            maohaoCount++;
                        }
                        else if ("}"[0] == oneStr)
                        {
                            maohaoCount--;
                            // A depth back at zero marks the end of one top-level object. Tracing
                            // "{a}{b{c}}": the '}' at 2 closes "{a}" (start 0, length 3); then the
                            // depth goes 1, 2, 1, 0 and the '}' at 8 yields Substring(3, 6) =
                            // "{b{c}}".
                            if (maohaoCount == 0)
                            {
                                message = strReceiveData.Substring(startJsonIndex, i + 1 - startJsonIndex);
                                // Each extracted object is logged before dispatch, so the log
                                // shows the exact text that reached the parser.
                                Log.Debug("解析服务端数据  " + message);
                                ReceiveAll2(message);
                                // The next object starts after this closing brace. Inner braces
                                // never bring the depth to zero, so nested objects stay inside
                                // their parent.
                                startJsonIndex = i + 1;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parses one complete JSON text and routes it to a handler by its "service" field.
        /// Messages without that field, or with a service not listed, are ignored and get no reply.
        /// Any exception from parsing, from the JObject cast (for example when the top level is an
        /// array), or from inside a handler is caught here and logged with the raw message, so one
        /// bad message does not stop the rest of the chunk.
        /// </summary>
        public static void ReceiveAll2(string message)
        {
            JObject json = null;
            try
            {
                // DeserializeObject returns a JObject for an object text; the cast turns any other
                // top-level shape into an exception, which the catch below handles.
                json = (JObject)JsonConvert.DeserializeObject(message);
                if (json != null && json.ContainsKey("service"))
                {
                    // The service value is compared exactly, case included, against the names
                    // below.
                    string service = json.GetValue("service").ToString();
                    switch (service)
                    {
                        case "service.parking.vip.query":
                            Receive_6_1(json, service);
                            break;
                        case "service.parking.vip.renewal":
                            Receive_6_2(json, service);
                            break;
                        case "service.parking.charge_type.list":
                            Receive_6_5(json, service);
                            break;
                        case "service.parking.vip.create":
                            Receive_6_6(json, service);
                            break;
                        case "service.parking.vip.delete":
                            Receive_6_7(json, service);
                            break;
                        case "service.parking.vip.upload":
                            Receive_6_8(json, service);
                            break;
                        case "service.parking.inout.upload":
                            Receive_6_9(json, service);
                            break;
                        case "service.parking.query.count":
                            Receive_7_1(json, service);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Debug("解析服务端数据异常：" + e.Message + "|json=" + message);
            }
        }

        //6.1 车辆信息查询
        private static void Receive_6_1(JObject json, string service)
        {
            // Answers a vehicle lookup by plate number. The reply carries a "vips" list with at
            // most one entry, built from the first matching row of V_Park_PlateList. result_code
            // is 1001 when a row is found, 1002 when none is, and 1500 with an empty list when the
            // query throws.
            Dictionary<string, Object> resultMap = new Dictionary<string, Object>();
            string resultMsg = "";
            resultMap.Add("service", service);
            resultMap.Add("park_uuid", Park_middleWare.config.middleConfig.SysUpload8_parkUUID);

            string plate = "";
            if (json.ContainsKey("plate"))
            {
                plate = json.GetValue("plate").ToString();
            }

            DataTable dt = null;
            try
            {
                // Single quotes are doubled before the plate is placed in the SQL literal, so a
                // plate such as A'1 is searched as 'A''1'.
                dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateNumber='" + plate.Replace("'", "''") + "'");
            }
            catch (Exception e1)
            {
                // On a database error the 1500 reply is sent at once and the method returns, so a
                // failed query never reaches the not-found path below.
                Log.Debug("车辆信息查询异常：" + e1.Message);
                resultMap.Add("vips", new List<Dictionary<string, Object>>());
                resultMap.Add("message", "查询异常");
                resultMap.Add("result_code", "1500");
                SocketClient_8.SendMsg(JsonConvert.SerializeObject(resultMap), "6.1 车辆信息查询");
                return;
            }

            List<Dictionary<string, Object>> vips = new List<Dictionary<string, Object>>();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only Rows[0] is used; if several rows share the plate number, the rest are
                // ignored.
                Dictionary<string, Object> resultOne = new Dictionary<string, Object>();

                resultOne.Add("realname", dt.Rows[0]["pName"].ToString());
                resultOne.Add("plate", dt.Rows[0]["plateNumber"].ToString());
                resultOne.Add("charge_type", dt.Rows[0]["plateStandardStr"].ToString());
                resultOne.Add("charge_desc", dt.Rows[0]["authTypeStr"].ToString());
                // The price is read from the plate standard row and converted from yuan to cents
                // by multiplying by 100 and truncating toward zero, e.g. 12.345 becomes 1234.
                // Stored-value records replace it with 0 in the switch below.
                int chargePrice = (int)(DBHelper.ExecuteDecimal("select pMoney from  Sys_Park_PlateStandard where id=" + dt.Rows[0]["plateStandard"].ToString()) * 100);
                resultOne.Add("id_card", dt.Rows[0]["IDCardNumber"].ToString());
                resultOne.Add("mobile", dt.Rows[0]["pPhone"].ToString());
                resultOne.Add("create_time", dt.Rows[0]["beginTime"].ToString());
                resultOne.Add("expire_time", dt.Rows[0]["endTime"].ToString());
                DateTime beginTime, endTime;
                // A time text that fails to parse leaves DateTime.MinValue, which is never later
                // than now, so the remaining-day count stays 0.
                DateTime.TryParse(dt.Rows[0]["beginTime"].ToString(), out beginTime);
                DateTime.TryParse(dt.Rows[0]["endTime"].ToString(), out endTime);
                int remain_value_day = 0;
                if (endTime > DateTime.Now)
                {
                    // Counts whole days only: TotalDays is truncated, so an expiry 2.9 days ahead
                    // gives 2.
                    remain_value_day = (int)((endTime - DateTime.Now).TotalDays);
                }
                int remain_value = remain_value_day;//剩余天数或剩余金额
                int type = 1;
                int authTypeCode = 1;//限权类型 1固定 2储值 3临时
                // If authTypeCode is not an integer, TryParse sets the value to 0 rather than
                // keeping the initial 1. That value falls to the default branch and yields type 1.
                int.TryParse(dt.Rows[0]["authTypeCode"].ToString(), out authTypeCode);
                // Maps the local permission code onto the reply's type. Codes 1 and 4 and any
                // unlisted value give 1, code 2 gives 2, and codes 3 and 10 give 0.
                switch (authTypeCode)
                {
                    case 1:
                        type = 1;
                        break;
                    case 2:
                        decimal balance = 0;
                        decimal.TryParse(dt.Rows[0]["balance"].ToString(), out balance);
                        // The stored-value balance is converted to cents the same way, e.g. 45.60
                        // becomes 4560, and the price is reported as 0 for this kind.
                        remain_value = (int)(balance * 100);
                        type = 2;
                        chargePrice = 0;
                        break;
                    case 3:
                        type = 0;
                        break;
                    case 4:
                        type = 1;
                        break;
                    case 10:
                        type = 0;
                        break;
                    default:
                        type = 1;
                        break;
                }
                // Any record whose permission text contains this marker is reported as type 0
                // whatever its code. The check runs after the switch, so it takes precedence.
                if (dt.Rows[0]["authTypeStr"].ToString().Contains("年卡"))
                {
                    type = 0;
                }

                resultOne.Add("charge_price", chargePrice);
                resultOne.Add("type", type);
                resultOne.Add("address", dt.Rows[0]["pAddress"].ToString());
                resultOne.Add("park_space_no", dt.Rows[0]["plateParkingSpaceName"].ToString());
                vips.Add(resultOne);
                resultMsg = "成功";
            }
            else
            {
                resultMsg = "此车牌不存在";
            }
            resultMap.Add("vips", vips);
            resultMap.Add("message", resultMsg);
            // The result code is derived from the message text, so this success text must match
            // the one set above exactly.
            if ("成功".Equals(resultMsg))
            {
                resultMap.Add("result_code", "1001");
            }
            else
            {
                resultMap.Add("result_code", "1002");
            }
            //发送
            SocketClient_8.SendMsg(JsonConvert.SerializeObject(resultMap), "6.1 车辆信息查询");
        }

        //6.2 车辆续期通知
        private static void Receive_6_2(JObject json, string service)
        {
            // Applies a renewal paid on the platform to a local plate. It replies 1002 if the
            // plate is unknown, 1400 if the update touches no row, and 1001 otherwise. On success
            // it also resets upload_yun to 0 on the plate and person rows. It then writes a charge
            // record and an operation record built from the row as it reads after the update.
            Dictionary<string, Object> resultMap = new Dictionary<string, Object>();
            string resultMsg = "";
            string result_code = "";
            resultMap.Add("service", service);
            resultMap.Add("park_uuid", Park_middleWare.config.middleConfig.SysUpload8_parkUUID);

            string plate = "";
            if (json.ContainsKey("plate"))
            {
                plate = json.GetValue("plate").ToString();
            }

            string pay_time = "";
            if (json.ContainsKey("pay_time"))
            {
                pay_time = json.GetValue("pay_time").ToString();
            }

            string pay_serial = "";
            if (json.ContainsKey("pay_serial"))
            {
                pay_serial = json.GetValue("pay_serial").ToString();
            }

            string pay_value_str = "";
            if (json.ContainsKey("pay_value"))
            {
                pay_value_str = json.GetValue("pay_value").ToString();
            }
            int pay_value;//单位(分)
            // A missing or non-integer pay_value, including one beyond the int range, becomes 0.
            int.TryParse(pay_value_str, out pay_value);
            // Converts cents to yuan through a double product, e.g. 1999 gives 19.99. The charge
            // record rounds this to two decimals later.
            decimal pay_value_decimal = (decimal)(pay_value * 0.01);//单位（元）

            string charge_type_str = "";
            if (json.ContainsKey("type"))
            {
                charge_type_str = json.GetValue("type").ToString();
            }
            int charge_type;
            // Type 2 selects the balance top-up below. Any other value, or a missing one (parsed
            // as 0), only changes the dates.
            int.TryParse(charge_type_str, out charge_type);

            string value_str = "";
            if (json.ContainsKey("value"))
            {
                value_str = json.GetValue("value").ToString();
            }
            int value;
            int.TryParse(value_str, out value);

            string quantity_str = "";
            if (json.ContainsKey("quantity"))
            {
                quantity_str = json.GetValue("quantity").ToString();
            }
            int quantity;
            // quantity is stored unchanged as the number of months paid in the charge record.
            int.TryParse(quantity_str, out quantity);

            string pay_source = "";
            if (json.ContainsKey("pay_source"))
            {
                pay_source = json.GetValue("pay_source").ToString();
            }

            string renewal_start_time = "";
            if (json.ContainsKey("renewal_start_time"))
            {
                renewal_start_time = json.GetValue("renewal_start_time").ToString();
            }

            string renewal_end_time = "";
            if (json.ContainsKey("renewal_end_time"))
            {
                renewal_end_time = json.GetValue("renewal_end_time").ToString();
            }

            // Resolves the plate row id from the view; a result of 0 or less is treated as not
            // found.
            int plateId = DBHelper.ExecuteScalar("select plateId FROM V_Park_PlateList where plateNumber='" + plate.Replace("'", "''") + "'");
            if (plateId <= 0)
            {
                resultMsg = "此车牌不存在";
                result_code = "1002";
            }
            else
            {
                string sqlOther = "";
                if (charge_type == 2)//充值
                {
                    // For a top-up, the paid yuan amount is added to the existing balance inside
                    // the same UPDATE, so the new end time and the balance change are written
                    // together.
                    sqlOther = ",balance=balance+" + pay_value_decimal + " ";
                }
                StringBuilder sqlBuilder = new StringBuilder();
                // createTime is reset to the database server's current time and endTime is taken
                // verbatim from renewal_end_time; an absent field writes an empty text.
                sqlBuilder.Append("update Sys_Park_Plate set upload_yun=0,createTime=GetDate(), endTime='" + renewal_end_time.Replace("'", "''") + "'" + sqlOther);
                sqlBuilder.Append(" where id=" + plateId);
                int count = DBHelper.ExecuteNonQuery(sqlBuilder.ToString());
                // The row count returned by ExecuteNonQuery tells whether the plate row was
                // updated; 0 means the renewal is reported as failed.
                if (count <= 0)
                {
                    result_code = "1400";
                    resultMsg = "续期失败";
                }
                else
                {
                    // The owning person is found through the view and its upload_yun is reset too,
                    // so both the plate row and the person row are marked as changed.
                    int personId = DBHelper.ExecuteScalar("select personId FROM V_Park_PlateList where plateId=" + plateId.ToString());
                    DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0 where id=" + personId);

                    // The row is read again after the update so the charge and operation records
                    // carry the new endTime. A failure here is only logged, and the reply still
                    // reports success.
                    DataTable upinfoDt = null;
                    try
                    { upinfoDt = DBHelper.ExecuteDataTable("select *  FROM V_Park_PlateList where plateId=" + plateId); }
                    catch (Exception e1)
                    { Log.Debug("车辆信息查询异常：" + e1.Message); }
                    if (upinfoDt != null && upinfoDt.Rows.Count > 0)
                    {
                        int personId1;
                        int.TryParse(upinfoDt.Rows[0]["personId"].ToString(), out personId1);
                        int authType;
                        int.TryParse(upinfoDt.Rows[0]["authType"].ToString(), out authType);
                        int pParkSpaceCount;
                        int.TryParse(upinfoDt.Rows[0]["pParkSpaceCount"].ToString(), out pParkSpaceCount);

                        PlateCharge plateCharge = new PlateCharge();
                        plateCharge.personId = personId1;
                        plateCharge.personName = upinfoDt.Rows[0]["pName"].ToString();
                        plateCharge.personPhone = upinfoDt.Rows[0]["pPhone"].ToString();
                        plateCharge.personAddress = upinfoDt.Rows[0]["pAddress"].ToString();
                        plateCharge.plateNumber = upinfoDt.Rows[0]["plateNumber"].ToString();
                        plateCharge.pParkSpaceCount = pParkSpaceCount;
                        plateCharge.plateParkingSpaceName = upinfoDt.Rows[0]["plateParkingSpaceName"].ToString();
                        plateCharge.createName = "网络";
                        plateCharge.beginTime = upinfoDt.Rows[0]["beginTime"].ToString();
                        plateCharge.endTime = upinfoDt.Rows[0]["endTime"].ToString();
                        // chargeType 2 is used for every charge record this class creates, in 6.2
                        // and 6.6 alike.
                        plateCharge.chargeType = 2;
                        plateCharge.authType = authType;
                        plateCharge.receiveMoney = Math.Round(pay_value_decimal, 2);
                        plateCharge.factMoney = Math.Round(pay_value_decimal, 2);
                        plateCharge.remark = "网络充值";
                        plateCharge.yunPayChannel = pay_source;
                        plateCharge.yunPayTime = pay_time;
                        plateCharge.yunOrderNumber = pay_serial;
                        // The order number is 'm' plus the local time to the second, e.g.
                        // m20240101120000 for a renewal at noon on a first of January.
                        plateCharge.orderNumber = "m" + DateTime.Now.ToString("yyyyMMddHHmmss");

                        plateCharge.payCount = quantity;
                        plateCharge.payUnit = "月";
                        PlateChargeDao.Save(plateCharge);

                        PlateOperationRecord operation = new PlateOperationRecord();
                        operation.personName = upinfoDt.Rows[0]["pName"].ToString();
                        operation.personPhone = upinfoDt.Rows[0]["pPhone"].ToString();
                        operation.personAddress = upinfoDt.Rows[0]["pAddress"].ToString();
                        operation.plateNumber = upinfoDt.Rows[0]["plateNumber"].ToString();
                        operation.OpName = "网络";
                        operation.beginTime = upinfoDt.Rows[0]["beginTime"].ToString();
                        operation.endTime = upinfoDt.Rows[0]["endTime"].ToString();
                        // Operation type 5 marks a renewal; 6.6 uses 1 and 2, and 6.7 uses 6.
                        operation.OpType = 5;
                        operation.OpContent = "网络充值";
                        PlateOperationRecordDao.Save(operation);
                    }
                    // Success is reported once the UPDATE changed a row, whether or not the
                    // follow-up records were written.
                    result_code = "1001";
                    resultMsg = "成功";
                }
            }
            resultMap.Add("message", resultMsg);
            resultMap.Add("result_code", result_code);

            //发送
            SocketClient_8.SendMsg(JsonConvert.SerializeObject(resultMap), "6.2 车辆续费通知");
        }


        //6.5 获取固定车收费标准和车辆类型
        private static void Receive_6_5(JObject json, string service)
        {
            // Lists every permission type with an id above 0 as a reply row holding charge_type,
            // name, vip_type and a price in cents. The reply starts as 1500 and switches to 1001
            // only when at least one row is read, so both a query error and an empty table give
            // 1500 with an empty row list.
            Dictionary<string, Object> resultMap = new Dictionary<string, Object>();
            string resultMsg = "";
            string result_code = "";
            resultMap.Add("service", service);
            resultMap.Add("park_uuid", Park_middleWare.config.middleConfig.SysUpload8_parkUUID);

            resultMsg = "查询异常";
            result_code = "1500";

            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from V_Park_AuthType where id>0");
            }
            catch (Exception e1)
            { Log.Debug("收费标准查询异常：" + e1.Message); }

            List<Dictionary<string, Object>> row = new List<Dictionary<string, Object>>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Dictionary<string, Object> rowOne = new Dictionary<string, Object>();
                    rowOne.Add("charge_type", dt.Rows[i]["id"].ToString());
                    rowOne.Add("name", dt.Rows[i]["cName"].ToString());
                    // Same mapping as in 6.1: code 1 and unlisted values give 1, code 2 gives 2,
                    // and codes 3 and 10 give 0.
                    switch (dt.Rows[i]["cCodeType"].ToString())
                    {
                        case "1"://固定
                            rowOne.Add("vip_type", 1);
                            break;
                        case "2"://储值
                            rowOne.Add("vip_type", 2);
                            break;
                        case "3"://临时
                        case "10"://访客
                            rowOne.Add("vip_type", 0);
                            break;
                        default:
                            rowOne.Add("vip_type", 1);
                            break;
                    }

                    rowOne.Add("desc", "");
                    // The price comes from the first plate standard joined to this permission type
                    // and is truncated to cents, e.g. 150.00 becomes 15000.
                    decimal pMoney = DBHelper.ExecuteDecimal("select TOP 1 p.pMoney from  V_Park_PlateStandard p  INNER JOIN Sys_Park_PlateStandardAndauthType a on p.id = a.standardId INNER JOIN V_Park_AuthType t on a.authTypeId = t.id where t.id = " + dt.Rows[i]["id"].ToString());
                    rowOne.Add("price", (int)(pMoney * 100));
                    row.Add(rowOne);
                }
                resultMsg = "成功";
                result_code = "1001";
            }
            resultMap.Add("row", row);
            resultMap.Add("message", resultMsg);
            resultMap.Add("result_code", result_code);

            //发送
            SocketClient_8.SendMsg(JsonConvert.SerializeObject(resultMap), "6.5 获取固定车收费标准和车辆类型");
        }

        //6.6 新增固定车车辆
        private static void Receive_6_6(JObject json, string service)
        {
            // Creates or updates a fixed vehicle and its owner from platform data. The owner is
            // found by phone and the plate by owner and number; only when both exist does the
            // update path run, otherwise the create path does. Either path saves the person, then
            // the plate, then links the person to a permission group, then writes a charge record
            // and an operation record. A failed person or plate save leaves result_code 1500 with
            // a specific message.
            Dictionary<string, Object> resultMap = new Dictionary<string, Object>();
            string resultMsg = "";
            string result_code = "";
            resultMap.Add("service", service);
            resultMap.Add("park_uuid", Park_middleWare.config.middleConfig.SysUpload8_parkUUID);

            resultMsg = "查询异常";
            result_code = "1500";


            string plate = "";
            if (json.ContainsKey("plate"))
            {
                plate = json.GetValue("plate").ToString();
            }

            string realname = "";
            if (json.ContainsKey("realname"))
            {
                realname = json.GetValue("realname").ToString();
            }

            string mobile = "";
            if (json.ContainsKey("mobile"))
            {
                mobile = json.GetValue("mobile").ToString();
            }

            string id_card = "";
            if (json.ContainsKey("id_card"))
            {
                id_card = json.GetValue("id_card").ToString();
            }

            string pay_value_str = "";
            if (json.ContainsKey("pay_value"))
            {
                pay_value_str = json.GetValue("pay_value").ToString();
            }
            int pay_value;//单位(分)
            int.TryParse(pay_value_str, out pay_value);
            // Paid amount, cents to yuan: 27000 becomes 270.00. It becomes factMoney and, for
            // stored-value types, the opening balance.
            decimal pay_value_decimal = (decimal)(pay_value * 0.01);//单位（元）

            string origin_value_str = "";
            if (json.ContainsKey("origin_value"))
            {
                origin_value_str = json.GetValue("origin_value").ToString();
            }
            int origin_value;//单位(分)
            int.TryParse(origin_value_str, out origin_value);
            // origin_value is converted the same way and recorded as receiveMoney. With
            // origin_value 30000 and pay_value 27000, the charge shows 300.00 received and 270.00
            // actually paid.
            decimal origin_value_decimal = (decimal)(origin_value * 0.01);//单位（元）

            string value_str = "";
            if (json.ContainsKey("value"))
            {
                value_str = json.GetValue("value").ToString();
            }
            int value;
            int.TryParse(value_str, out value);

            string quantity_str = "";
            if (json.ContainsKey("quantity"))
            {
                quantity_str = json.GetValue("quantity").ToString();
            }
            int quantity;
            int.TryParse(quantity_str, out quantity);

            string address = "";
            if (json.ContainsKey("address"))
            {
                address = json.GetValue("address").ToString();
            }

            string park_space_no = "";
            if (json.ContainsKey("park_space_no"))
            {
                park_space_no = json.GetValue("park_space_no").ToString();
            }

            string pay_source = "";
            if (json.ContainsKey("pay_source"))
            {
                pay_source = json.GetValue("pay_source").ToString();
            }

            string start_time = "";
            if (json.ContainsKey("start_time"))
            {
                start_time = json.GetValue("start_time").ToString();
            }

            string end_time = "";
            if (json.ContainsKey("end_time"))
            {
                end_time = json.GetValue("end_time").ToString();
            }

            string charge_type = "";
            if (json.ContainsKey("charge_type"))
            {
                charge_type = json.GetValue("charge_type").ToString();
            }

            // The owner is matched by phone number alone, and its id feeds the plate lookup, so a
            // plate registered under another owner is not found here.
            int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pPhone='" + mobile.Replace("'", "''") + "'");
            int plateId = DBHelper.ExecuteScalar("select plateId from V_Park_PlateList where personId=" + personId + " and plateNumber='" + plate.Replace("'", "''") + "'");


            Person person = new Person();
            person.pName = realname;
            person.departId = 1;
            // New people get department 1 and the name of the department that sorts first by
            // dOrder.
            person.departName = DBHelper.ExecuteValue("select  TOP 1 dName from Sys_Park_Depart ORDER BY dOrder");
            person.pAddress = address;
            person.pPhone = mobile;
            person.pParkSpaceCount = 1;
            person.IDCardNumber = id_card;
            person.pSex = "男";
            // Person and card numbers are the current maximum plus one, e.g. a maximum pNumber of
            // 57 gives "58".
            person.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();
            person.plate = new Plate();
            // Plate numbers are saved in upper case.
            person.plate.plateNumber = plate.ToUpper();
            person.plate.plateParkingSpaceName = park_space_no;
            person.plate.plateType = 1;
            int authType;
            // charge_type carries a V_Park_AuthType id, the same value 6.5 lists as charge_type; a
            // non-integer becomes 0.
            int.TryParse(charge_type, out authType);
            person.plate.authType = authType;
            person.plate.beginTime = start_time;
            person.plate.endTime = end_time;
            person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
            person.plate.pRemark = "平台添加";
            person.plate.cardNumber = id_card;
            // The charge standard is the one with the lowest id, and the plate standard is the
            // first one linked to the chosen permission type.
            person.plate.pChargeId = DBHelper.ExecuteScalar("select  TOP 1 id from Sys_Park_ChargeStandard ORDER BY id");
            int plateStandard = DBHelper.ExecuteScalar("select TOP 1 p.id from  V_Park_PlateStandard p  INNER JOIN Sys_Park_PlateStandardAndauthType a on p.id = a.standardId INNER JOIN V_Park_AuthType t on a.authTypeId = t.id where t.id = " + authType);
            person.plate.plateStandard = plateStandard;
            person.id = personId;
            person.plate.id = plateId;
            person.plate.personId = personId;
            // Only stored-value permission types (cCodeType 2) take the paid amount as their
            // balance; other types leave balance unset.
            int cCodeType = DBHelper.ExecuteScalar("select cCodeType from  V_Park_AuthType where id=" + authType);
            if (cCodeType == 2)
            {
                person.plate.balance = pay_value_decimal;
            }
            // Both ids being positive means this owner already has this plate, so both rows are
            // updated in place using the ids set above.
            if (personId > 0 && plateId > 0)//修改
            {
                ResultVO vo = new ResultVO();
                vo.Code = 0;
                vo.Message = "系统异常";

                vo = PersonDao.Update(person);
                if (vo == null || vo.Code != 1)
                {
                    Log.Debug("人员修改失败：" + (vo == null ? "null" : vo.Message));
                    resultMsg = "人员修改失败";
                }
                else
                {
                    // The plate is written only after the person update succeeded, so a person
                    // failure leaves the plate untouched.
                    vo = PlateDao.Update(person.plate);
                    long plateId1 = ((Plate)vo.data).id;
                    if (vo.Code != 1)
                    {
                        Log.Debug("车牌修改失败：" + vo.Message);
                        resultMsg = "车牌修改失败";
                    }
                    else
                    {
                        // The permission group is looked up by its fixed name each time and linked
                        // to the person.
                        string authGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组'");
                        vo = PersonDao.SaveAuthGroup(person.id, authGroupId);
                        //添加操作
                        PlateCharge plateCharge = new PlateCharge();
                        plateCharge.personId = person.id;
                        plateCharge.personName = person.pName;
                        plateCharge.personPhone = person.pPhone;
                        plateCharge.personAddress = person.pAddress;
                        plateCharge.plateNumber = person.plate.plateNumber;
                        plateCharge.pParkSpaceCount = person.pParkSpaceCount;
                        plateCharge.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                        plateCharge.createName = "网络";
                        plateCharge.beginTime = person.plate.beginTime;
                        plateCharge.endTime = person.plate.endTime;
                        plateCharge.chargeType = 2;
                        plateCharge.authType = person.plate.authType;
                        plateCharge.receiveMoney = origin_value_decimal;
                        plateCharge.factMoney = pay_value_decimal;
                        plateCharge.remark = "网络修改车辆信息";
                        plateCharge.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        DateTime start, end;
                        DateTime.TryParse(start_time, out start);
                        DateTime.TryParse(end_time, out end);
                        // The number of months paid is derived from the start and end dates
                        // through DateUtil.toResult, taking the first element of its result. If
                        // end is not after start, including when both fail to parse and stay at
                        // DateTime.MinValue, payCount is 0.
                        if (end > start)
                        {
                            int[] strResult = DateUtil.toResult(start, end, DateUtil.diffResultFormat.month);
                            int monthCount = strResult[0];
                            plateCharge.payCount = monthCount;
                        }
                        else
                        {
                            plateCharge.payCount = 0;
                        }
                        plateCharge.payUnit = "月";
                        PlateChargeDao.Save(plateCharge);
                        //添加操作
                        PlateOperationRecord operation = new PlateOperationRecord();
                        operation.personName = person.pName;
                        operation.personPhone = person.pPhone;
                        operation.personAddress = person.pAddress;
                        operation.plateNumber = person.plate.plateNumber;
                        operation.OpName = "网络";
                        // Operation type 2 records a modification; the create path below uses 1.
                        operation.OpType = 2;
                        operation.OpContent = "网络修改车辆信息";
                        operation.beginTime = person.plate.beginTime;
                        operation.endTime = person.plate.endTime;
                        PlateOperationRecordDao.Save(operation);

                        result_code = "1001";
                        resultMsg = "成功";
                    }
                }
            }
            else//新增
            {
                ResultVO vo = new ResultVO();
                vo.Code = 0;
                vo.Message = "系统异常";
                vo = PersonDao.Save(person);
                if (vo == null || vo.Code != 1)
                {
                    Log.Debug("人员新增失败：" + (vo == null ? "null" : vo.Message));
                    resultMsg = "人员新增失败";
                }
                else
                {
                    // The new person's id is taken from the object returned by PersonDao.Save and
                    // copied to the plate before the plate is saved, which links the two rows.
                    person.plate.personId = ((Person)vo.data).id;
                    person.id = person.plate.personId;
                    vo = PlateDao.Save(person.plate);
                    long plateId1 = ((Plate)vo.data).id;
                    if (vo.Code != 1)
                    {
                        Log.Debug("车牌新增失败：" + vo.Message);
                        resultMsg = "车牌新增失败";
                    }
                    else
                    {
                        string authGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组'");
                        vo = PersonDao.SaveAuthGroup(person.id, authGroupId);
                        //添加操作
                        PlateCharge plateCharge = new PlateCharge();
                        plateCharge.personId = person.id;
                        plateCharge.personName = person.pName;
                        plateCharge.personPhone = person.pPhone;
                        plateCharge.personAddress = person.pAddress;
                        plateCharge.plateNumber = person.plate.plateNumber;
                        plateCharge.pParkSpaceCount = person.pParkSpaceCount;
                        plateCharge.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                        plateCharge.createName = "网络";
                        plateCharge.beginTime = person.plate.beginTime;
                        plateCharge.endTime = person.plate.endTime;
                        plateCharge.chargeType = 2;
                        plateCharge.authType = person.plate.authType;
                        plateCharge.receiveMoney = origin_value_decimal;
                        plateCharge.factMoney = pay_value_decimal;
                        plateCharge.remark = "网络新增车辆信息";
                        plateCharge.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        DateTime start, end;
                        DateTime.TryParse(start_time, out start);
                        DateTime.TryParse(end_time, out end);
                        if (end > start)
                        {
                            int[] strResult = DateUtil.toResult(start, end, DateUtil.diffResultFormat.month);
                            int monthCount = strResult[0];
                            plateCharge.payCount = monthCount;
                        }
                        else
                        {
                            plateCharge.payCount = 0;
                        }
                        plateCharge.payUnit = "月";
                        PlateChargeDao.Save(plateCharge);
                        //添加操作
                        PlateOperationRecord operation = new PlateOperationRecord();
                        operation.personName = person.pName;
                        operation.personPhone = person.pPhone;
                        operation.personAddress = person.pAddress;
                        operation.plateNumber = person.plate.plateNumber;
                        operation.OpName = "网络";
                        operation.OpType = 1;
                        operation.OpContent = "网络新增车辆信息";
                        operation.beginTime = person.plate.beginTime;
                        operation.endTime = person.plate.endTime;
                        PlateOperationRecordDao.Save(operation);

                        resultMsg = "成功";
                        result_code = "1001";
                    }
                }
            }
            resultMap.Add("message", resultMsg);
            resultMap.Add("result_code", result_code);

            //发送
            SocketClient_8.SendMsg(JsonConvert.SerializeObject(resultMap), "6.6 新增固定车车辆");
        }

        //6.7 移除固定车车辆
        private static void Receive_6_7(JObject json, string service)
        {
            // Removes a fixed vehicle. It looks up the plate id by number, writes an operation
            // record of type 6 with the reason, then deletes through PlateDao.DeletePlateOrPerson
            // using the person id from the view. It replies 1002 when the plate is unknown.
            Dictionary<string, Object> resultMap = new Dictionary<string, Object>();
            string resultMsg = "";
            string result_code = "";
            resultMap.Add("service", service);
            resultMap.Add("park_uuid", Park_middleWare.config.middleConfig.SysUpload8_parkUUID);

            resultMsg = "查询异常";
            result_code = "1500";

            string plate = "";
            if (json.ContainsKey("plate"))
            {
                plate = json.GetValue("plate").ToString();
            }

            // Default reason used when the platform sends none; a sent reason replaces it
            // verbatim.
            string reason = "网络平台人车删除";
            if (json.ContainsKey("reason"))
            {
                reason = json.GetValue("reason").ToString();
            }

            int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + plate.Replace("'", "''") + "'");
            if (plateId <= 0)
            {
                resultMsg = "本地不存在此车牌";
                result_code = "1002";
            }
            else
            {
                // The details are read and recorded before the delete call, so the operation
                // record still shows the owner and the dates after the rows are gone.
                DataTable delInfoTable = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateId in (" + plateId + ")");
                if (delInfoTable != null && delInfoTable.Rows.Count > 0)
                {
                    for (int i = 0; i < delInfoTable.Rows.Count; i++)
                    {
                        PlateOperationRecord operation = new PlateOperationRecord();
                        operation.personName = delInfoTable.Rows[i]["pName"].ToString();
                        operation.personPhone = delInfoTable.Rows[i]["pPhone"].ToString();
                        operation.personAddress = delInfoTable.Rows[i]["pAddress"].ToString();
                        operation.plateNumber = delInfoTable.Rows[i]["plateNumber"].ToString();
                        operation.beginTime = delInfoTable.Rows[i]["beginTime"].ToString();
                        operation.endTime = delInfoTable.Rows[i]["endTime"].ToString();
                        operation.OpName = "网络";
                        operation.OpType = 6;
                        operation.OpContent = reason;
                        PlateOperationRecordDao.Save(operation);

                        // Each row's outcome overwrites resultMsg, so the reply message reflects
                        // the last row processed. If the view returns no rows, the 1500 defaults
                        // remain.
                        ResultVO deleteInfo = PlateDao.DeletePlateOrPerson(delInfoTable.Rows[i]["personId"].ToString(), 2);
                        if (deleteInfo.Code != 1)
                        {
                            Log.Debug("人员删除失败：" + deleteInfo.Message);
                            resultMsg = "人员删除失败";
                        }
                        else
                        {
                            resultMsg = "成功";
                            result_code = "1001";
                        }
                    }
                }
            }
            resultMap.Add("message", resultMsg);
            resultMap.Add("result_code", result_code);

            //发送
            SocketClient_8.SendMsg(JsonConvert.SerializeObject(resultMap), "6.7 移除固定车车辆");
        }

        //6.8 固定车上传结果通知
        private static void Receive_6_8(JObject json, string service)
        {
            // Acknowledgement from the platform for a fixed-vehicle upload; nothing is sent back.
            // clientData carries the local row id, and result codes 1001 and 1403 both count as
            // accepted. Any other code leaves the row's upload_yun as it is.
            if (json != null && json.ContainsKey("result_code"))
            {
                string result_code = json.GetValue("result_code").ToString();

                string clientData = "";
                if (json.ContainsKey("clientData"))
                {
                    clientData = json.GetValue("clientData").ToString();
                }

                string opType = "";
                if (json.ContainsKey("opType"))
                {
                    opType = json.GetValue("opType").ToString();
                }

                if ("1001".Equals(result_code) || "1403".Equals(result_code))
                {
                    // opType 3 means the id belongs to an operation record; any other value, or
                    // none, targets the plate table.
                    if ("3".Equals(opType))
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateOperationRecords set upload_yun=1 where id='" + clientData.Replace("'", "''") + "'");
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=1 where id='" + clientData.Replace("'", "''") + "'");
                    }
                }
            }
        }

        //6.9 进出记录上传结果通知
        private static void Receive_6_9(JObject json, string service)
        {
            // Acknowledgement for an uploaded access record; nothing is sent back. Only
            // result_code 1001 counts as success. Messages without result_code are ignored
            // entirely, including by the counters.
            if (json != null && json.ContainsKey("result_code"))
            {
                string result_code = json.GetValue("result_code").ToString();

                string clientData = "";
                if (json.ContainsKey("clientData"))
                {
                    clientData = json.GetValue("clientData").ToString();
                }

                string io_type = "";
                if (json.ContainsKey("io_type"))
                {
                    io_type = json.GetValue("io_type").ToString();
                }

                bool succeeded = false;
                if ("1001".Equals(result_code))
                {
                    succeeded = true;
                    // io_type 1 selects the entry records; any other value, or none, selects the
                    // exit records.
                    if ("1".Equals(io_type))
                    {
                        // ISNULL turns a null column into an empty text before the tag is
                        // appended, so a fresh row becomes "{8}" and a row holding "{3}" becomes
                        // "{3}{8}".
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{8}' where id='" + clientData.Replace("'", "''") + "'");
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{8}' where id='" + clientData.Replace("'", "''") + "'");
                    }
                }

                //上报统计到UI
                if (Form_Main.uploadResult.result_8 == null)
                {
                    // The shared counter object is created on first use, so it exists before the
                    // first increment.
                    Form_Main.uploadResult.result_8 = new result.Result_Count();
                }
                // Each acknowledgement that has a result_code adds one to exactly one counter:
                // success for 1001, failure for anything else.
                if (succeeded)
                {
                    Form_Main.uploadResult.result_8.SuccessCount++;
                }
                else
                {
                    Form_Main.uploadResult.result_8.FailCount++;
                }
            }
        }

        //7.1 查询车位总空余
        private static void Receive_7_1(JObject json, string service)
        {
            // Reports total, occupied and free spaces. The total comes from the top-level area
            // (parkLevel 1). Occupied spaces are counted from entry records, with authType 0
            // counted as temporary and above 0 as fixed.
            Dictionary<string, Object> resultMap = new Dictionary<string, Object>();
            resultMap.Add("service", service);
            resultMap.Add("park_uuid", Park_middleWare.config.middleConfig.SysUpload8_parkUUID);

            int allTotal = DBHelper.ExecuteScalar("select Top 1 allTotalCount from Sys_Park_Area where parkLevel=1");
            int tempTopTotal = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where authType=0 ");
            int yearTopTotal = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where authType>0 ");
            int remainCount = allTotal - tempTopTotal - yearTopTotal;
            // Free spaces never go below zero: 200 total with 150 temporary and 70 fixed would
            // give -20, which is reported as 0.
            if (remainCount < 0)
            {
                remainCount = 0;
            }
            resultMap.Add("allCount", allTotal);
            resultMap.Add("TempCount", tempTopTotal);
            resultMap.Add("FixCount", yearTopTotal);
            resultMap.Add("remainCount", remainCount);

            // This reply always states success. If one of the queries above throws, the exception
            // reaches the handler in ReceiveAll2 and no reply is sent.
            resultMap.Add("message", "成功");
            resultMap.Add("result_code", "1001");

            //发送
            SocketClient_8.SendMsg(JsonConvert.SerializeObject(resultMap), "查询总车位");

        }
    }
}
