/*
 * Connects this parking system to a remote community platform over an encrypted publish channel.
 * ReceiveJson decrypts an inbound message, parses it, reads reqType and hands the JSON to one
 * handler. Each handler acts on the database, the live channel list or connected socket clients,
 * then normally answers with the incoming reqId. Every outbound payload, replies and unsolicited
 * reports alike, is built as nested dictionaries, serialized with Newtonsoft.Json, logged and
 * passed to publishAsync for encryption and publishing. Two static fields are shared: a channel
 * table cached on first use, and a flag that carries a query failure from SelectDataTable back to
 * uploadData.
 */
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge_dao.plate.visitor;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Data;
using Park_charge.otherPay.pas;
using Newtonsoft.Json.Serialization;
using Park_common.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using Park_common.entity.plate;
using Park_common.entity.control;
using Park_manage_dao.plate;
using Park_charge_dao.plate;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_charge.otherPay.myServer;
using Park_charge.otherPay.common;
using Park_charge.otherPay.oss;
using Park_charge.otherPay.oss.entity;
using Park_charge.inout;

namespace Park_charge.otherPay.定制项目._2022.接口28_涂鸦智慧社区对接
{
    /// <summary>
    /// Every member is static, so the class keeps no per-instance state. The cached channel table
    /// and the sync-failure flag are shared by all callers. The constant parkId names uploaded
    /// images and the image-upload request, while the park id reported to the platform comes from
    /// configuration.
    /// </summary>
    class DingZhi_JieKou28_Upload
    {
        /// <summary>
        /// 车场ID
        /// </summary>
        private const long parkId = 10012;

        /// <summary>
        /// 通道信息缓存
        /// </summary>
        private static DataTable dataTable = null;

        /// <summary>
        /// 数据同步查询是否失败
        /// </summary>
        private static bool syncQueryFailed = false;

        /// <summary>
        /// 处理收到的参数
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="topic"></param>
        public static void ReceiveJson(String msg, String topic)
        {
            // Decryption comes before anything else. AesDecrypt returns null for an empty message
            // and an empty string on any Base64 or crypto error. Either result leaves jsonObject
            // null below, so a bad payload is logged and dropped with no reply.
            msg = AesDecrypt(msg, ParkConfig.ParkServer_DingZhi_JieKou28_passWord);
            // The decrypted plaintext is logged in full, so the network log shows exactly what the
            // handlers below receive.
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + msg);

            JObject jsonObject = null;
            try
            {
                // The cast throws for JSON that is not an object, such as an array or a bare
                // value. The empty catch turns that, and any parse error, into a null jsonObject,
                // so the message is ignored.
                jsonObject = (JObject)JsonConvert.DeserializeObject(msg);
            }
            catch (Exception) { }
            if (jsonObject != null)
            {
                //必传，平台下发请求的唯⼀标记，平台根据该标记来确定请求响应关系
                String reqId = "";
                // reqId is read once here and passed to each handler, which echoes it in its reply
                // so the platform can pair request and response. A message without reqId gets
                // replies whose reqId is empty.
                if (jsonObject.ContainsKey("reqId"))
                {
                    reqId = jsonObject.GetValue("reqId").ToString();
                }
                String reqType = "";
                if (jsonObject.ContainsKey("reqType"))
                {
                    reqType = jsonObject.GetValue("reqType").ToString();
                }
                long redT = 0;
                // A missing or non-numeric reqType parses to 0, which matches no case, so the
                // message is only logged. Example: the text "25" parses to 25 and routes to
                // openChannel.
                long.TryParse(reqType, out redT);
                switch (redT)
                {
                    // Reply types differ from request types. A type 1 request is answered with
                    // reqType 2 (park info), and a type 3 request with reqType 4 (channel list).
                    case 1: //上传车场信息
                        uploadParkInfo(msg, jsonObject, reqId);
                        break;
                    // Type 2 triggers unsolicited uploads rather than a reply. The public
                    // uploadControlInfo overload and uploadControlState each mint their own reqId,
                    // so the incoming reqId is not echoed here, unlike type 3 below.
                    case 2:
                        uploadControlInfo();
                        uploadControlState();
                        break;
                    case 3: //上传通道信息
                        uploadControlInfo(msg, jsonObject, reqId);
                        break;
                    case 24: //查询通道当前车辆识别信息
                        queryPlateByChannel(msg, jsonObject, reqId);
                        break;
                    case 25: //道闸控制开关闸
                        openChannel(msg, jsonObject, reqId);
                        break;
                    case 5: //新增固定⻋
                    // Types 5 and 6 share one handler. The type is passed on so the handler can
                    // label its log and echo it as the reply's reqType.
                    case 6: //修改固定⻋
                        addPlate(msg, jsonObject, reqId, redT);
                        break;
                    case 7: //删除固定⻋
                        delPlate(msg, jsonObject, reqId);
                        break;
                    case 8: //无牌车入场
                        nolicence_in_park(msg, jsonObject, reqId);
                        break;
                    case 9: //新增访客⻋
                    // Types 9, 10 and 12 all reach visitorAdd. It treats 12 as an extension that
                    // only changes the dates of an existing visitor.
                    case 10: //修改访客⻋
                        visitorAdd(msg, jsonObject, reqId, redT);
                        break;
                    case 11: //删除访客⻋
                        visitorDel(msg, jsonObject, reqId);
                        break;
                    case 12: //访客⻋延期
                        visitorAdd(msg, jsonObject, reqId, redT);
                        break;
                    case 15: //锁车指令
                        lockAdd(msg, jsonObject, reqId);
                        break;
                    case 16: //解锁指令
                        lockDel(msg, jsonObject, reqId);
                        break;
                    case 17: //黑名单新增
                        blackAdd(msg, jsonObject, reqId);
                        break;
                    case 18: //黑名单删除
                        blackDel(msg, jsonObject, reqId);
                        break;
                    case 13: //查询费用
                        query_price(msg, jsonObject, reqId);
                        break;
                    case 14: //支付订单通知
                        prepay_order(msg, jsonObject, reqId);
                        break;
                    case 20: //数据同步指令
                        uploadData(msg, jsonObject, reqId);
                        break;
                }
            }
        }

        /// <summary>
        /// 通行事件上报
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            // Builds one reqType 22 pass event for the plate and publishes it. ioType 1 means
            // entry and any other value means exit. SelectDataTable calls this while replaying
            // history for a sync request.
            String memo = "通行事件上报";

            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
            // Unsolicited reports carry a fresh GUID in "N" format (32 hex digits, no hyphens),
            // because there is no incoming reqId to echo.
            map.Add("reqId", Guid.NewGuid().ToString("N"));//必传，请求唯⼀标识。
            map.Add("reqType", 22);//必传，⻋辆通⾏事件通知。

            List<Dictionary<string, object>> listRecord = new List<Dictionary<string, object>>();
            Dictionary<String, Object> map2 = new Dictionary<String, Object>();
            // ioType 1 picks the entry channel number and anything else the exit channel. The same
            // test repeats for passTime, the image and the operator, so every field in the record
            // comes from the same side.
            map2.Add("cid", ioType == 1 ? plate.InParkControlNumber.ToString() : plate.OutParkControlNumber.ToString()); //String 必传，通道编号
            map2.Add("plateNo", plate.plateNumber); //String 必传，车牌号
            map2.Add("passDirection", ioType); //int 必传，
            if (ioType == 1)
            {
                // passTime is sent as Unix milliseconds from the recorded entry time, or from the
                // exit time in the else branch.
                map2.Add("passTime", DateUtil.GetMilliseconds(plate.InParkTime)); //Long 必传，通行时间，unix⻓整数时间戳（毫秒）
            }
            else
            {
                map2.Add("passTime", DateUtil.GetMilliseconds(plate.OutParkTime)); //Long 必传，通行时间，unix⻓整数时间戳（毫秒）
            }

            map2.Add("openState", 1); //必传，起杆原因
            // AA starts as a local path: ParkImgUrl plus the "copy" image name. It is then
            // replaced by the URL that GetImgHttpUrl returns, or by an empty string when the file
            // is missing, so imageUrl never carries a local path.
            String AA = "";
            if (ioType == 1)
            {
                AA = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
                if (System.IO.File.Exists(AA))
                {
                    // The upload name is parkId_plate_yyyyMMddHHmmss_channel_Out plus the
                    // lower-cased extension taken from the last dot of the path. Example: a path
                    // ending in .JPG gets the suffix _Out.jpg.
                    String gg = parkId + "_" + plate.plateNumber + "_" + plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.InParkControlNumber + "_Out" + AA.Substring(AA.LastIndexOf(".")).ToLower();
                    // GetImgHttpUrl expects the time as a 14-character yyyyMMddHHmmss string,
                    // which is why this exact format is passed; it is reshaped there.
                    AA = GetImgHttpUrl(AA, gg, plate.plateNumber, plate.InParkTime.ToString("yyyyMMddHHmmss"), plate.InParkControlNumber, 1, "");
                }
                else
                {
                    AA = "";
                }
            }
            else
            {
                AA = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                if (System.IO.File.Exists(AA))
                {
                    // The exit branch mirrors the entry branch, using the OutPark time, channel
                    // number and copy image name.
                    String gg = parkId + "_" + plate.plateNumber + "_" + plate.OutParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.OutParkControlNumber + "_Out" + AA.Substring(AA.LastIndexOf(".")).ToLower();
                    AA = GetImgHttpUrl(AA, gg, plate.plateNumber, plate.OutParkTime.ToString("yyyyMMddHHmmss"), plate.OutParkControlNumber, 1, "");
                }
                else
                {
                    AA = "";
                }
            }
            map2.Add("imageUrl", AA); //

            //变长选项
            map2.Add("inParkingId", plate.parkInOutOrder);//Long 必传，唯一订单号
            // Operator account and operator name are both filled from the same user-name field of
            // the chosen side.
            map2.Add("operateId", ioType == 1 ? plate.InParkUserName : plate.OutParkUserName); //String 必传，操作员账号
            map2.Add("operateName", ioType == 1 ? plate.InParkUserName : plate.OutParkUserName); //String 必传，操作员姓名
            // authType 0 is reported as plate dimension 1 and any other authType as 3. Dimension 2
            // is never produced here.
            map2.Add("plateDimension", plate.authType == 0 ? 1 : 3); //int 必传，车牌:1（临时车） 2 包月⻋，3授权车
            // Any money paid, prepaid plus paid at the gate, marks the pass as paid (1), and a
            // total of zero gives 2. Example: 0 + 5.00 gives 1.
            map2.Add("feeDimension", plate.prePayMoney + plate.nowPayMoney > 0 ? 1 : 2);//  //int 必传，费用维度:1 付费 2免费，不传默认1
            // inWay 1 is reported as pass dimension 3, and every other inWay value as 1.
            map2.Add("passDimension", plate.inWay == 1 ? 3 : 1); //int 必传，通⾏维度:1 人为操作 2 语⾳指令 3 无车牌 4 地感

            listRecord.Add(map2);

            Dictionary<String, Object> map3 = new Dictionary<String, Object>();
            // The platform expects a list under data.records, even though this method puts exactly
            // one record in it.
            map3.Add("records", listRecord);

            map.Add("data", map3);

            String json = JsonConvert.SerializeObject(map);

            Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);

            // Sending goes through publishAsync, which encrypts before publishing, as for every
            // other outbound message.
            publishAsync(json);
        }

        /// <summary>
        /// 缴费事件上报
        /// </summary>
        public static void UploadChargeData(ParkPlateInfo plate)
        {
            // Reports one settled stay as reqType 21, with times and amounts taken from the plate
            // record. SelectDataTable replays these when the platform asks to sync charge records.
            String memo = "缴费事件上报";

            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
            map.Add("reqId", Guid.NewGuid().ToString("N"));//必传，请求唯⼀标识。
            map.Add("reqType", 21);//必传，缴费事件上报。

            List<Dictionary<string, object>> listRecord = new List<Dictionary<string, object>>();
            Dictionary<String, Object> map2 = new Dictionary<String, Object>();
            map2.Add("plateNo", plate.plateNumber); //String 必传，车牌号
            // The in/out order number is used as both orderNo and inParkingId.
            map2.Add("orderNo", plate.parkInOutOrder); //String 必传，支付单号
            map2.Add("startTime", DateUtil.GetMilliseconds(plate.InParkTime)); //加入当前时间戳 必传，入场时间，unix⻓整数时间戳（毫秒）
            map2.Add("endTime", DateUtil.GetMilliseconds(plate.OutParkTime)); //加入当前时间戳 必传，出场时间，unix⻓整数时间戳（毫秒）
            // Any prepaid amount labels the payment method 2, otherwise 4. A stay paid partly in
            // advance and partly at the gate is labelled 2.
            map2.Add("payMethod", plate.prePayMoney > 0 ? 2 : 4); //int 必传，⽀付 ⽅式:1-⽀付宝，2-微信，3-银联，4-现⾦
            // payTime reuses the exit time rather than a separate charge time.
            map2.Add("payTime", DateUtil.GetMilliseconds(plate.OutParkTime)); //加入当前时间戳  必传，⽀付时间，unix⻓整数时间戳（毫秒）
            // Amounts are sent in cents. Decimal Math.Round uses banker's rounding, then the value
            // is scaled by 100 and truncated to int. Example: 12.345 rounds to 12.34 and is sent
            // as 1234, while 12.355 becomes 12.36 and is sent as 1236.
            map2.Add("payableAmount", (int)(Math.Round(plate.receiveMoney, 2) * 100)); //Long 必传，应收⾦额（单位分）
            // The paid amount adds prepaid and paid-at-gate money before conversion. Example: 3.00
            // + 2.50 is sent as 550.
            map2.Add("paidAmount", (int)(Math.Round(plate.prePayMoney + plate.nowPayMoney, 2) * 100)); //Long 必传，实收⾦额（单位分）
            // The discount uses freeMoney with the same round-scale-truncate conversion.
            map2.Add("discountAmount", (int)(Math.Round(plate.freeMoney, 2) * 100)); //Long 必传，优惠⾦额（单位分）

            //变长选项
            map2.Add("inParkingId", plate.parkInOutOrder);//Long 必传，唯一订单号
            // The voucher is always the plate (type 1), and its description repeats the plate
            // number.
            map2.Add("voucherType", 1); //String 必传，⽀付凭据类型 1- ⻋牌
            map2.Add("voucherDesc", plate.plateNumber); //String 必传，⽀付凭据类型描述

            listRecord.Add(map2);

            Dictionary<String, Object> map3 = new Dictionary<String, Object>();
            map3.Add("records", listRecord);
            map.Add("data", map3);

            String json = JsonConvert.SerializeObject(map);

            Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);

            publishAsync(json);
        }

        #region 数据同步指令

        /// <summary>
        /// 读取数据并发送
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="plateNumber"></param>
        /// <param name="totalCount"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="passDirection"></param>
        private static void SelectDataTable(int dataType, string plateNumber, int totalCount, long startTime, long endTime, int passDirection)
        {
            // This local table hides the static channel cache of the same name, so the query
            // results here never replace the cached channel list.
            DataTable dataTable = null;
            // totalCount is clamped to the range 1..100, with 10 as the default. Example: 0 or a
            // negative value gives 10, 250 gives 100, and 37 stays 37.
            if (totalCount <= 0)
            {
                totalCount = 10;
            }
            if (totalCount > 100)
            {
                totalCount = 100;
            }
            String whereSql = "";
            if (!string.IsNullOrEmpty(plateNumber))
            {
                // The plate filter is a substring match. Single quotes are doubled so the value
                // stays inside the SQL string literal.
                whereSql += " and plateNumber like '%" + plateNumber.Replace("'", "''") + "%'";
            }
            // A missing passDirection (parsed as 0) is treated as 2, exit, the platform's stated
            // default.
            if (passDirection == 0)
            {
                passDirection = 2;
            }
            // Charge records (dataType 2) always come from the exit view, whatever the direction.
            // Pass records use the exit view when the direction is 2. Only dataType 1 with
            // direction 1 reaches the entry view, so a direction such as 3 with dataType 1 queries
            // nothing. A dataType other than 1 or 2 with direction 2 still runs the exit query but
            // uploads no rows.
            if (passDirection == 2 || dataType == 2)
            {
                if (startTime > 0)
                {
                    // Platform times are Unix milliseconds and are divided by 1000 before
                    // GetDateValue; the division is integer, so the fraction is dropped. Example:
                    // 1500 ms becomes 1 s. A zero time adds no bound.
                    whereSql += " and OutParkTime >='" + DateUtil.GetDateValue(startTime / 1000) + "'";
                }
                if (endTime > 0)
                {
                    whereSql += " and OutParkTime <='" + DateUtil.GetDateValue(endTime / 1000) + "'";
                }
                // A query exception only raises the static syncQueryFailed flag and leaves
                // dataTable null, so nothing is uploaded. uploadData reads the flag afterwards to
                // choose its reply.
                try
                {
                    // TOP with a descending order returns the N newest exits. The datediff
                    // condition leaves out exits recorded in the last five seconds of database
                    // time, so rows being written right now are not synced.
                    dataTable = DBHelper.ExecuteDataTable("select Top " + totalCount + " * from V_Park_OutParkRecords where datediff(ss, OutParkTime,GETDATE())>5 " + whereSql + " ORDER BY OutParkTime desc");
                }
                catch (Exception) { syncQueryFailed = true; }
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // Each row is mapped into a fresh ParkPlateInfo. Numeric and date columns go
                    // through TryParse, so a DBNull or unparsable value becomes 0 or
                    // DateTime.MinValue instead of throwing.
                    for (int l = 0; l < dataTable.Rows.Count; l++)
                    {
                        ParkPlateInfo plate = new ParkPlateInfo();
                        plate.plateNumber = dataTable.Rows[l]["plateNumber"].ToString();
                        plate.parkInOutOrder = dataTable.Rows[l]["parkInOutOrder"].ToString();
                        plate.visitorOrder = dataTable.Rows[l]["visitorOrder"].ToString();
                        // In the exit view, id is the exit record id and is stored as outParkId.
                        // inParkID links to the matching entry record.
                        long.TryParse(dataTable.Rows[l]["id"].ToString(), out long id);
                        plate.outParkId = id;
                        int.TryParse(dataTable.Rows[l]["inWay"].ToString(), out int inWay);
                        plate.inWay = inWay;
                        long.TryParse(dataTable.Rows[l]["inParkID"].ToString(), out long inParkID);
                        plate.inParkId = inParkID;

                        DateTime.TryParse(dataTable.Rows[l]["InParkTime"].ToString(), out DateTime InParkTime);
                        plate.InParkTime = InParkTime;
                        plate.noLicenceUserId = dataTable.Rows[l]["noLicenceUserId"].ToString();
                        plate.InParkControlName = dataTable.Rows[l]["InParkControlName"].ToString();
                        long.TryParse(dataTable.Rows[l]["InParkControlNumber"].ToString(), out long InParkControlNumber);
                        plate.InParkControlNumber = InParkControlNumber;
                        plate.InParkUserName = dataTable.Rows[l]["InParkUserName"].ToString();
                        plate.InParkControlImageName = dataTable.Rows[l]["InParkControlImageName"].ToString();
                        // The copy image name replaces every "Plate" in the stored name with
                        // "PlateCopy". UploadInOutData reads that copy file from disk under
                        // ParkImgUrl.
                        plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                        int.TryParse(dataTable.Rows[l]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                        plate.ChargeStandardId = ChargeStandardId;
                        plate.plateColor = dataTable.Rows[l]["plateColor"].ToString();
                        int.TryParse(dataTable.Rows[l]["authType"].ToString(), out int authType);
                        plate.authType = authType;
                        plate.authTypeStr = dataTable.Rows[l]["authTypeStr"].ToString();
                        int.TryParse(dataTable.Rows[l]["plateType"].ToString(), out int plateType);
                        plate.plateType = plateType;
                        plate.plateTypeStr = dataTable.Rows[l]["plateTypeStr"].ToString();
                        // The cCodeType column feeds the authTypeCode field; the column name and
                        // field name differ.
                        int.TryParse(dataTable.Rows[l]["cCodeType"].ToString(), out int authTypeCode);
                        plate.authTypeCode = authTypeCode;
                        int.TryParse(dataTable.Rows[l]["autopay"].ToString(), out int autopay);
                        plate.autopay = autopay;
                        long.TryParse(dataTable.Rows[l]["auto_limitTime"].ToString(), out long auto_limitTime);
                        plate.auto_limitTime = auto_limitTime;
                        int.TryParse(dataTable.Rows[l]["pay_model"].ToString(), out int pay_model);
                        plate.pay_model = pay_model;
                        decimal.TryParse(dataTable.Rows[l]["autopaylimit"].ToString(), out decimal autopaylimit);
                        plate.autopaylimit = autopaylimit;

                        DateTime.TryParse(dataTable.Rows[l]["OutParkTime"].ToString(), out DateTime OutParkTime);
                        plate.OutParkTime = OutParkTime;
                        DateTime.TryParse(dataTable.Rows[l]["chargeTime"].ToString(), out DateTime chargeTime);
                        plate.chargeTime = chargeTime;
                        plate.OutParkControlName = dataTable.Rows[l]["OutParkControlName"].ToString();
                        long.TryParse(dataTable.Rows[l]["OutParkControlNumber"].ToString(), out long OutParkControlNumber);
                        plate.OutParkControlNumber = OutParkControlNumber;
                        plate.OutParkUserName = dataTable.Rows[l]["OutParkUserName"].ToString();
                        plate.OutParkControlImageName = dataTable.Rows[l]["OutParkControlImageName"].ToString();
                        plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                        decimal.TryParse(dataTable.Rows[l]["receiveMoney"].ToString(), out decimal receiveMoney);
                        plate.receiveMoney = receiveMoney;
                        decimal.TryParse(dataTable.Rows[l]["freeMoney"].ToString(), out decimal freeMoney);
                        plate.freeMoney = freeMoney;
                        decimal.TryParse(dataTable.Rows[l]["prePayMoney"].ToString(), out decimal prePayMoney);
                        plate.prePayMoney = prePayMoney;
                        decimal.TryParse(dataTable.Rows[l]["nowPayMoney"].ToString(), out decimal nowPayMoney);
                        plate.nowPayMoney = nowPayMoney;
                        decimal.TryParse(dataTable.Rows[l]["balanceMoney"].ToString(), out decimal balanceMoney);
                        plate.balanceMoney = balanceMoney;

                        long.TryParse(dataTable.Rows[l]["parkHourMinutes"].ToString(), out long parkHourMinutes);
                        plate.parkHourMinutes = parkHourMinutes;
                        plate.parkHourStr = dataTable.Rows[l]["parkHourStr"].ToString();

                        // cParkType is set to 1 for every replayed row, in both the exit and entry
                        // branches.
                        plate.cParkType = 1;

                        // dataType 1 replays the exit row as a pass event with direction 2, and
                        // dataType 2 replays it as a charge event.
                        if (dataType == 1)
                        {
                            UploadInOutData(plate, 2);
                        }
                        if (dataType == 2)
                        {
                            UploadChargeData(plate);
                        }
                        // The pause after each row spaces the published messages apart. A 100-row
                        // sync makes 100 pauses inside the calling handler, so uploadData
                        // publishes its reply only after every record has been published.
                        DateUtil.Delay(200);
                    }
                }


            }
            else if (dataType == 1 && passDirection == 1)
            {
                // The entry branch bounds the search on InParkTime instead of OutParkTime, with
                // the same millisecond-to-second conversion.
                if (startTime > 0)
                {
                    whereSql += " and InParkTime >='" + DateUtil.GetDateValue(startTime / 1000) + "'";
                }
                if (endTime > 0)
                {
                    whereSql += " and InParkTime <='" + DateUtil.GetDateValue(endTime / 1000) + "'";
                }
                try
                {
                    // Same TOP N, newest-first ordering and five-second rule as the exit query,
                    // applied to entry time on the entry view.
                    dataTable = DBHelper.ExecuteDataTable("select Top " + totalCount + " * from V_Park_InParkRecords where datediff(ss, InParkTime,GETDATE())>5 " + whereSql + " ORDER BY InParkTime desc");
                }
                catch (Exception) { syncQueryFailed = true; }
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    for (int l = 0; l < dataTable.Rows.Count; l++)
                    {
                        ParkPlateInfo plate = new ParkPlateInfo();
                        plate.plateNumber = dataTable.Rows[l]["plateNumber"].ToString();
                        plate.parkInOutOrder = dataTable.Rows[l]["parkInOutOrder"].ToString();
                        plate.visitorOrder = dataTable.Rows[l]["visitorOrder"].ToString();
                        // Here id is the entry record id and is stored as inParkId. Exit-side
                        // fields and money stay at their defaults.
                        long.TryParse(dataTable.Rows[l]["id"].ToString(), out long Id);
                        plate.inParkId = Id;
                        int.TryParse(dataTable.Rows[l]["inWay"].ToString(), out int inWay);
                        plate.inWay = inWay;

                        DateTime.TryParse(dataTable.Rows[l]["InParkTime"].ToString(), out DateTime InParkTime);

                        plate.InParkTime = InParkTime;
                        plate.noLicenceUserId = dataTable.Rows[l]["noLicenceUserId"].ToString();
                        plate.InParkControlName = dataTable.Rows[l]["InParkControlName"].ToString();
                        long.TryParse(dataTable.Rows[l]["InParkControlNumber"].ToString(), out long InParkControlNumber);
                        plate.InParkControlNumber = InParkControlNumber;
                        plate.InParkUserName = dataTable.Rows[l]["InParkUserName"].ToString();
                        plate.InParkControlImageName = dataTable.Rows[l]["InParkControlImageName"].ToString();
                        plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                        int.TryParse(dataTable.Rows[l]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                        plate.ChargeStandardId = ChargeStandardId;
                        plate.plateColor = dataTable.Rows[l]["plateColor"].ToString();
                        int.TryParse(dataTable.Rows[l]["authType"].ToString(), out int authType);
                        plate.authType = authType;
                        plate.authTypeStr = dataTable.Rows[l]["authTypeStr"].ToString();
                        int.TryParse(dataTable.Rows[l]["plateType"].ToString(), out int plateType);
                        plate.plateType = plateType;
                        plate.plateTypeStr = dataTable.Rows[l]["plateTypeStr"].ToString();
                        int.TryParse(dataTable.Rows[l]["cCodeType"].ToString(), out int authTypeCode);
                        plate.authTypeCode = authTypeCode;
                        int.TryParse(dataTable.Rows[l]["autopay"].ToString(), out int autopay);
                        plate.autopay = autopay;
                        long.TryParse(dataTable.Rows[l]["auto_limitTime"].ToString(), out long auto_limitTime);
                        plate.auto_limitTime = auto_limitTime;
                        int.TryParse(dataTable.Rows[l]["pay_model"].ToString(), out int pay_model);
                        plate.pay_model = pay_model;
                        decimal.TryParse(dataTable.Rows[l]["autopaylimit"].ToString(), out decimal autopaylimit);
                        plate.autopaylimit = autopaylimit;

                        plate.cParkType = 1;

                        // Entry rows are always sent as pass events with direction 1. They are
                        // never sent as charge events.
                        UploadInOutData(plate, 1);
                        DateUtil.Delay(200);
                    }
                }
            }
        }
        #endregion



        #region 订单同步服务

        /// <summary>
        /// 数据推送 对账信息的主动通知
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="jsonObject"></param>
        /// <param name="reqId"></param>
        private static void uploadData(String msg, JObject jsonObject, String reqId)
        {
            // Handles a sync instruction (type 20). It reads the requested record kind and
            // filters, replays matching history through SelectDataTable, then replies with success
            // or failure.
            String memo = " [数据同步指令下发] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                // data must be a JSON object. A missing key gives null and a non-object value
                // throws inside the cast. Either way the handler logs and returns without sending
                // any reply. Every handler below checks data the same way, with the same effect.
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = "操作失败";

                //必传，通过/sync/instruction下发的数据种类,和数据结构⼀致。 1:通⾏记录 2:收费记录
                String dataType = "";
                if (data.ContainsKey("dataType"))
                {
                    dataType = data.GetValue("dataType").ToString();
                }
                // dataType 1 asks for pass records and 2 for charge records. A missing or
                // non-numeric value becomes 0, which uploads nothing.
                int.TryParse(dataType, out int dataT);

                //可选，车牌号
                String plateNo = "";
                if (data.ContainsKey("plateNo"))
                {
                    plateNo = data.GetValue("plateNo").ToString();
                }
                JArray syncDataParams = null;
                try
                {
                    // Only the first element of syncDataParams is read; any further parameter sets
                    // are ignored.
                    syncDataParams = (JArray)data.GetValue("syncDataParams");
                }
                catch (Exception) { }
                if (syncDataParams != null && syncDataParams.Count > 0)
                {
                    JObject json2 = null;
                    try
                    {
                        json2 = (JObject)syncDataParams[0];
                    }
                    catch (Exception) { }
                    if (json2 != null)
                    {
                        String totalCount = ""; //必传，查询条数
                        if (json2.ContainsKey("totalCount"))
                        {
                            totalCount = json2.GetValue("totalCount").ToString();
                        }
                        // totalCount, the two times and the direction all parse to 0 when absent
                        // or non-numeric. SelectDataTable turns those into 10 rows, no time bounds
                        // and the exit direction.
                        int.TryParse(totalCount, out int totalC);

                        String startTime = ""; //必传，开始时间
                        if (json2.ContainsKey("startTime"))
                        {
                            startTime = json2.GetValue("startTime").ToString();
                        }
                        long.TryParse(startTime, out long startT);

                        String endTime = ""; // 必传，结束时间
                        if (json2.ContainsKey("endTime"))
                        {
                            endTime = json2.GetValue("endTime").ToString();
                        }
                        long.TryParse(endTime, out long endT);

                        String passDirection = ""; //可选，方向类型; 1 入场 2 出场 不传默认出场
                        if (json2.ContainsKey("passDirection"))
                        {
                            passDirection = json2.GetValue("passDirection").ToString();
                        }
                        int.TryParse(passDirection, out int passD);

                        // The flag is cleared right before the query, so the reply reflects only
                        // this request's query. It is read and cleared again right after.
                        syncQueryFailed = false;
                        SelectDataTable(dataT, plateNo, totalC, startT, endT, passD);
                    }
                }

                // Without a usable syncDataParams entry no query runs and the flag stays false, so
                // the reply reports success with no records sent.
                result = syncQueryFailed ? "操作失败" : ("成功");
                syncQueryFailed = false;

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 20);//必传，数据推送,对账信息的主动通知
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                // success is derived by comparing the message text with the success string, so any
                // other text becomes false. The same pattern builds every reply below.
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                // The reply is published only after SelectDataTable returns, so it follows every
                // replayed record.
                publishAsync(json);
            }
        }


        /// <summary>
        /// 下单接口
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="jsonObject"></param>
        /// <param name="reqId"></param>
        private static void prepay_order(String msg, JObject jsonObject, String reqId)
        {
            // Handles a payment notification (type 14). It checks the platform order against
            // stored payments, finds the in-park plate, recomputes the bill, saves the prepayment
            // and notifies local listeners and socket clients before replying.
            String memo = " [支付订单通知] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = "操作失败";


                //必传，平台订单号，每笔平台订单均唯⼀不重复，uuid 本次支付平台订单号
                String orderNo = "";
                if (data.ContainsKey("orderNo"))
                {
                    orderNo = data.GetValue("orderNo").ToString();
                }
                // The in-park record id is the text after the last underscore of orderNo, matching
                // the form that query_price issues. Example: an orderNo ending in _5678 gives
                // 5678. With no underscore, LastIndexOf returns -1, so the whole string is used.
                string inAppOrderNo = orderNo.Substring(orderNo.LastIndexOf("_") + 1);
                //必传，微信实付金额，单位分 本次支付金额
                String paidAmount = "";
                if (data.ContainsKey("paidAmount"))
                {
                    paidAmount = data.GetValue("paidAmount").ToString();
                }
                // paidAmount is in cents. Multiplying by 0.01 yields a double, so the value is
                // rounded to two places after the cast. Example: 1234 gives 12.34, and a missing
                // value gives 0.
                int.TryParse(paidAmount, out int paidAm);
                decimal payMoney = Math.Round((decimal)(paidAm * 0.01), 2);

                //可选，1⽀付宝 2微信 3银联
                String payMethod = "";
                if (data.ContainsKey("payMethod"))
                {
                    payMethod = data.GetValue("payMethod").ToString();
                }
                // A missing or unknown payMethod keeps the label used for method 2. Only this
                // channel label varies; the stored pay type below is always 4.
                String payChannel = "微信";
                switch (payMethod)
                {
                    case "1":
                        payChannel = "支付宝";
                        break;
                    case "2":
                        payChannel = "微信";
                        break;
                    case "3":
                        payChannel = "银行卡";
                        break;
                }

                String payTime = ""; //必传，支付时间，时间戳毫秒值 交易⽀付时间点
                if (data.ContainsKey("payTime"))
                {
                    payTime = data.GetValue("payTime").ToString();
                }
                long.TryParse(payTime, out long payT);
                // The millisecond payTime is divided by 1000 for GetDateValue. A missing payTime
                // parses to 0.
                String payTimeStr = Park_common.unit.DateUtil.GetDateValue(payT / 1000);

                int existsCount = 0;
                if (string.IsNullOrEmpty(orderNo))
                {
                    existsCount = 0;
                }
                else
                {
                    // Counts earlier payment details that carry this platform order number. An
                    // empty orderNo skips the lookup and counts as a new order.
                    existsCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + orderNo.Replace("'", "''") + "'");
                }
                long.TryParse(inAppOrderNo, out long inParkRecordId);
                // If no entry record has this id, plateNumber comes back empty and the reply fails
                // with "车牌不在场内" (plate not in the park).
                string plateNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where id=" + inParkRecordId + "");
                if (string.IsNullOrEmpty(plateNumber))
                {
                    result = "车牌不在场内";
                }
                else
                {
                    // A repeat of an already stored order with a positive amount is acknowledged
                    // as success without saving again, so a redelivered notification does not add
                    // a second prepayment. A zero-amount repeat takes the normal path.
                    if (existsCount > 0 && payMoney > 0)
                    {
                        Park_charge.logs.NetWorkLog.Save("订单号已存在：" + orderNo);
                        result = "成功";
                    }
                    else
                    {
                        int intPayType = 4;
                        PayMsg payMsg = new PayMsg();
                        payMsg.PlateNumber = plateNumber;
                        payMsg.Money = payMoney;
                        payMsg.PrePayType = intPayType;
                        // The type name is looked up by value in EnumUtil.TPARK_PrePayType. If no
                        // member has the value 4, Enum.GetName returns null.
                        payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);

                        // The bill is recomputed as if the car were leaving (cIOType 2), with a
                        // blue plate, inWay 1 and operator "admin". These are the same inputs that
                        // query_price uses.
                        ControlInfo controlInfo = new ControlInfo();
                        controlInfo.cIOType = 2;
                        PlateInfo plateInfo = new PlateInfo();
                        plateInfo.VNumber = plateNumber;
                        plateInfo.PlateColor = "蓝色";
                        plateInfo.inWay = 1;
                        ParkPlateInfo p = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo, "admin", true);
                        // Only the billing messages "计费成功" (billed) and "免费车辆" (free vehicle)
                        // allow a payment. Any other billing message becomes the reply text, and a
                        // null result gives "计费失败".
                        if (p == null || !("计费成功".Equals(p.billMsg) || "免费车辆".Equals(p.billMsg)))
                        {
                            result = p == null ? "计费失败" : p.billMsg;
                        }
                        else
                        {
                            // The notification carries the plate number as returned by billing,
                            // which replaces the one read from the entry record.
                            payMsg.PlateNumber = p.plateNumber;
                            if (payMoney > 0)
                            {
                                // A positive amount is saved against the billed record, with the
                                // platform orderNo, pay time and channel label. A zero amount is
                                // reported as success without a save.
                                ResultVO rs = ParkPlateDao.SavePrePayByPlate(p, "", payMoney, intPayType, Form_Main.user.userName, orderNo, payTimeStr, payChannel);
                                if (rs.Code != 1)
                                {
                                    result = ("数据库保存失败");
                                }
                                else
                                {
                                    result = ("成功");
                                }
                            }
                            else
                            {
                                result = ("成功");
                            }

                            // Local listeners receive this notification whatever the save result,
                            // with the result text as the message. It happens only once billing
                            // has succeeded.
                            payMsg.MsgType = 3;
                            payMsg.Code = 200;
                            payMsg.Message = result;
                            MyDelegate.onPayMsg?.Invoke(payMsg);

                            // Connected socket clients are sent the payment (MsgType 3) only when
                            // the result is success and at least one client is connected.
                            if ("成功".Equals(result) && SocketService.clientList != null && SocketService.clientList.Count > 0)
                            {
                                AllMsg allMsg = new AllMsg();
                                allMsg.Code = 1;
                                allMsg.Message = "成功";
                                allMsg.MsgType = 3;
                                allMsg.Data = payMsg;
                                SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                            }
                        }
                    }
                }
                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 14);//必传，支付订单通知结果。
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }


        /// <summary>
        /// 查询费用
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="jsonObject"></param>
        /// <param name="reqId"></param>
        private static void query_price(String msg, JObject jsonObject, String reqId)
        {
            // Quotes the current fee for a plate (type 13) by running a billing lookup as an exit.
            // The fee fields, success and msg all go back in one data object.
            String memo = " [查询费用] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = "操作失败";

                //必传，车牌
                String plateNo = "";
                if (data.ContainsKey("plateNo"))
                {
                    plateNo = data.GetValue("plateNo").ToString();
                }
                ControlInfo controlInfo = new ControlInfo();
                controlInfo.cIOType = 2;
                PlateInfo plateInfo = new PlateInfo();
                plateInfo.PlateColor = "蓝色";
                plateInfo.inWay = 1;
                ParkPlateInfo p = null;
                plateInfo.VNumber = plateNo;
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                // Billing inputs are exit direction, blue plate, inWay 1 and operator "admin", the
                // same inputs prepay_order uses when the payment arrives.
                p = ParkPlateDao.GetPlateInfo(controlInfo, plateInfo, "admin", true);
                if (p != null && ("计费成功".Equals(p.billMsg) || "免费车辆".Equals(p.billMsg)))
                {
                    data2.Add("plateNo", p.plateNumber);
                    // orderNo is the current time to the millisecond, an underscore, then the
                    // entry record id. prepay_order later parses the id from the text after the
                    // last underscore. Example: a quote for entry record 5678 yields an orderNo
                    // ending in _5678.
                    data2.Add("orderNo", DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + p.inParkId);
                    data2.Add("inboundTime", DateUtil.GetMilliseconds(p.InParkTime)); //必传，⼊场时间 上述orderNo对应的⼊场时间，unix⻓整数时间戳（毫秒）
                    // elapsedTime carries parkHourMinutes exactly as billing produced it.
                    data2.Add("elapsedTime", p.parkHourMinutes); //可选，停⻋时⻓ 单位：分钟，失败或无⽬标⻋时可填写0（单位，秒）
                    data2.Add("startTime", DateUtil.GetMilliseconds(p.InParkTime)); //必传，计费开始时间 微信侧⾃动计费开始时间，unix⻓整数时间戳（毫秒）

                    //可选，应收⾦额 上述orderNo对应的应收⾦额，整数，单位分
                    data2.Add("payableAmount", (int)(Math.Round(p.receiveMoney, 2) * 100));
                    //可选，已收⾦额
                    data2.Add("paidAmount", (int)(Math.Round(p.nowPayMoney, 2) * 100));
                    //可选，减免⾦额 上述orderNo对应的优惠⾦额，整数，单位分
                    data2.Add("discountAmount", (int)(Math.Round(p.freeMoney, 2) * 100));
                    // The amounts above are cents, computed with the same round-then-truncate
                    // conversion as UploadChargeData. paidAmount here counts only nowPayMoney,
                    // while UploadChargeData adds prePayMoney to it.
                    result = ("成功");
                }
                else
                {
                    // On failure, data holds only success and msg. A null billing result gives a
                    // fixed hint to check the charge standard.
                    result = p == null ? "计费失败请检查收费标准" : p.billMsg;
                }

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 13);//必传，查询结果下载。
                // success and msg are added to the same dictionary as the fee fields, so a
                // successful reply carries the fee and the status together.
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }
        #endregion

        #region 车辆黑名单管理

        /// <summary>
        /// 手动解锁指令
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void lockDel(String msg, JObject jsonObject, String reqId)
        {
            // Handles an unlock instruction (type 16) for a plate.
            String memo = " [解锁指令] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = ("操作失败");

                //必填，车牌
                String plateNo = "";
                if (data.ContainsKey("plateNo"))
                {
                    plateNo = data.GetValue("plateNo").ToString();
                }

                // Clears the lock flag on every in-park record with this plate number. The reply
                // is success even when no row matches or plateNo is empty.
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set locking=0 where plateNumber='" + plateNo.Replace("'", "''") + "'");

                result = ("成功");

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 16);//必传，解锁结果下发。
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }

        /// <summary>
        /// 黑名单增加/修改指令
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void blackAdd(String msg, JObject jsonObject, String reqId)
        {
            // Handles a blacklist add/modify instruction (type 17).
            String memo = " [黑名单新增下发] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = "操作失败";

                //必传，车牌，为a-z;A-Z;0-9;-6-位汉字+车牌牌号组合的中文字符串，车牌省份汉字⻓度包括“苏A”和新能源车车牌，不包含安全等
                String plateNo = "";
                if (data.ContainsKey("plateNo"))
                {
                    plateNo = data.GetValue("plateNo").ToString();
                }
                //必传，名单类型，BLACK_LIST-增加/修改黑名单
                String specialType = "";
                if (data.ContainsKey("specialType"))
                {
                    specialType = data.GetValue("specialType").ToString();
                }
                // Only specialType BLACK_LIST changes anything. Any other type, or a missing one,
                // is still answered with success.
                if ("BLACK_LIST".Equals(specialType))
                {
                    String plateNoSql = plateNo.Replace("'", "''");
                    //添加之前先删除，然后在添加
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_BlackPlate  where plateNumber='" + plateNoSql + "'");
                    // Deleting first and then checking the count makes this an upsert: the plate
                    // ends up with a single fresh row whose remark and creation time are rewritten
                    // on each add.
                    if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNoSql + "'") <= 0)
                    {
                        DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + plateNoSql + "','涂鸦平台下发','系统自动',GetDate())");
                    }
                }

                result = ("成功");

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 17);//必传，黑名单新增下发。
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }

        /// <summary>
        /// 黑名单删除指令
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void blackDel(String msg, JObject jsonObject, String reqId)
        {
            // Handles a blacklist delete instruction (type 18).
            String memo = " [黑名单删除下发] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = "操作失败";

                //必传，车牌，为a-z;A-Z;0-9;-6-位汉字+车牌牌号组合的中文字符串，车牌省份汉字⻓度包括“苏A”和新能源车车牌，不包含安全等
                String plateNo = "";
                if (data.ContainsKey("plateNo"))
                {
                    plateNo = data.GetValue("plateNo").ToString();
                }
                //必传，名单类型，BLACK_LIST-刪除黑名单
                String specialType = "";
                if (data.ContainsKey("specialType"))
                {
                    specialType = data.GetValue("specialType").ToString();
                }
                if ("BLACK_LIST".Equals(specialType))
                {
                    // Removes every blacklist row for the plate. The reply is success whether or
                    // not a row existed.
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_BlackPlate  where plateNumber='" + plateNo.Replace("'", "''") + "'");
                }

                result = ("成功");

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 18);//必传，黑名单删除下发。
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }
        #endregion

        /// <summary>
        /// 锁车指令
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void lockAdd(String msg, JObject jsonObject, String reqId)
        {
            // Handles a lock instruction (type 15) for a plate.
            String memo = " [锁车指令] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = ("操作失败");

                //必填，车牌
                String plateNo = "";
                if (data.ContainsKey("plateNo"))
                {
                    plateNo = data.GetValue("plateNo").ToString();
                }

                // Sets the lock flag on all in-park records with this plate. lockDel reverses it
                // by setting the flag back to 0.
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set locking=1 where plateNumber='" + plateNo.Replace("'", "''") + "'");

                result = ("成功");

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 15);//必传，锁车结果下发。
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }

        #region 访客⻋管理

        /// <summary>
        /// 删除访客⻋
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void visitorDel(String msg, JObject jsonObject, String reqId)
        {
            // Handles a visitor-delete instruction (type 11), keyed by the platform's visitor id.
            String memo = " [删除访客⻋] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = ("操作失败");

                // 必传，现场平台上传的⻋辆所属唯⼀标识
                String id = "";
                if (data.ContainsKey("id"))
                {
                    id = data.GetValue("id").ToString();
                }

                //删除访客
                PlateVisitor.DelVisitor(id);

                // The reply is success regardless of what the deletion above found, including an
                // empty id.
                result = ("成功");

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 11);//必传，终端删除车辆结果下载。
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }

        /// <summary>
        /// 新增/修改访客⻋
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void visitorAdd(String msg, JObject jsonObject, String reqId, long reqType)
        {
            // One path serves types 9, 10 and 12. Type 12 only re-dates an existing visitor. Types
            // 9 and 10 both insert when the id is unknown and update when it exists.
            String memo = reqType == 9 ? " [新增访客⻋] " : " [修改访客⻋] ";
            if (reqType == 12)
            {
                memo = " [访客⻋延期] ";
            }
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = "操作失败";

                // 必传，现场平台上传的⻋辆所属唯⼀标识
                String id = "";
                if (data.ContainsKey("id"))
                {
                    id = data.GetValue("id").ToString();
                }
                // 非必传，访客有效起始时间，时间戳毫秒值
                String beginTime = "";
                if (data.ContainsKey("beginTime"))
                {
                    beginTime = data.GetValue("beginTime").ToString();
                }
                // A missing begin time stays DateTime.MinValue and is passed on unchanged. A
                // present but non-numeric value parses to 0 and is converted from 0 seconds.
                DateTime beginT = DateTime.MinValue;
                if (!string.IsNullOrEmpty(beginTime))
                {
                    long.TryParse(beginTime, out long bT);
                    beginT = DateUtil.GetDateTime(bT / 1000);
                }
                //非必传，访客有效截至时间
                String endTime = "";
                if (data.ContainsKey("endTime"))
                {
                    endTime = data.GetValue("endTime").ToString();
                }
                // A missing end time also stays DateTime.MinValue. Unlike addPlate, there is no
                // ten-year default.
                DateTime endT = DateTime.MinValue;
                if (!string.IsNullOrEmpty(endTime))
                {
                    long.TryParse(endTime, out long eT);
                    endT = DateUtil.GetDateTime(eT / 1000);
                }
                //必传，车牌
                String plateNo = "";
                if (data.ContainsKey("plateNo"))
                {
                    plateNo = data.GetValue("plateNo").ToString();
                }
                //非必传，访客姓名
                String visitorName = "";
                if (data.ContainsKey("visitorName"))
                {
                    visitorName = data.GetValue("visitorName").ToString();
                }
                //非必传，访客电话
                String visitorPhone = "";
                if (data.ContainsKey("visitorPhone"))
                {
                    visitorPhone = data.GetValue("visitorPhone").ToString();
                }

                // The id is escaped once and reused in the existence check and in the three
                // lookups below.
                String idSql = id.Replace("'", "''");
                int rows = 0;
                //判断是否已经存在访客⻋
                if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Visitor where visitor_id='" + idSql + "' ") > 0)
                {
                    // For an extension, the stored plate, name and phone replace whatever arrived,
                    // so only the two dates change.
                    if (reqType == 12)
                    {
                        plateNo = DBHelper.ExecuteValue("select plateNumber from Sys_Park_Visitor where visitor_id='" + idSql + "' ");
                        visitorName = DBHelper.ExecuteValue("select visitor_name from Sys_Park_Visitor where visitor_id='" + idSql + "' ");
                        visitorPhone = DBHelper.ExecuteValue("select mobile from Sys_Park_Visitor where visitor_id='" + idSql + "' ");
                    }
                    // An existing visitor is updated for every type. The last argument is the
                    // current local time.
                    rows = PlateVisitor.UpdateVisitor(plateNo, id, beginT, endT, visitorPhone, "涂鸦平台", "", "0", 0, visitorName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")); //编辑修改访客⻋
                }
                else if (reqType != 12)
                {
                    // An unknown id is inserted for types 9 and 10 only.
                    rows = PlateVisitor.SaveVisitor(plateNo, id, beginT, endT, visitorPhone, "涂鸦平台", "", "0", 0, visitorName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")); //增加访客⻋
                }
                else
                {
                    // An extension for an unknown id fails with "访客ID不存在" (visitor id does not
                    // exist). rows stays 0, so no log row is written.
                    result = "访客ID不存在";
                }
                // A visitor log row is written only when the save or update reported affected
                // rows. Zero rows leaves the result as failure.
                if (rows > 0)
                {
                    rows = PlateVisitor.SaveVisitorLogs(plateNo, id, beginT, endT, visitorPhone, "涂鸦平台", "", "0", 0, visitorName, 1, "平台"); //增加访客⻋记录
                    result = ("成功");
                }

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                // The reply echoes the incoming type: 9, 10 or 12.
                map.Add("reqType", reqType);
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }
        #endregion

        #region 无牌车入场

        /// <summary>
        /// 无牌车入场
        /// </summary>
        /// <param name="json"></param>
        private static void nolicence_in_park(String msg, JObject jsonObject, String reqId)
        {
            // Admits a car without a plate (type 8). A pseudo plate is derived from cardNo and
            // handed to an entry channel run by this process, or, if none matches, to connected
            // socket clients.
            String memo = " [无牌车入场] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = ("操作失败");

                String cid = "";
                if (data.ContainsKey("cid"))
                {
                    cid = data.GetValue("cid").ToString();
                }
                // cid is the channel number. A missing or non-numeric value parses to 0.
                long.TryParse(cid, out long cNumber);

                String cardNo = "";
                if (data.ContainsKey("cardNo"))
                {
                    cardNo = data.GetValue("cardNo").ToString();
                }

                //生成临停ID
                String memberId = "临" + Park_middleWare.util.SignUtil.UserMd5(cardNo).ToUpper().Trim();
                // The pseudo plate is 临 followed by the upper-cased UserMd5 result of cardNo, cut
                // to 10 characters in total: the prefix plus the first nine characters of that
                // result.
                if (memberId.Length > 10)
                {
                    memberId = memberId.Substring(0, 10);
                }

                int indexNumber = -1;
                // Looks for a local entry channel in Form_Main.controlList with the same number,
                // cIOType 1 and cCameraState other than 3. The first match wins, and its list
                // index is what the entry delegate receives.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == cNumber && Form_Main.controlList[i].cIOType == 1 && Form_Main.controlList[i].cCameraState != 3)
                    {
                        indexNumber = i;
                        break;
                    }
                }
                if (indexNumber >= 0)
                {
                    int cIOType = Form_Main.controlList[indexNumber].cIOType;
                    Boolean yunxu = true;
                    // When the loop-detector setting is 1, an entry lane whose DiGanFlag is not
                    // set refuses the car with a failure message instead of raising the entry
                    // event.
                    if (ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[indexNumber].cIOType == 1)
                    {
                        if (!Form_Main.controlList[indexNumber].DiGanFlag)
                        {
                            result = "无牌车未触发地感禁止通行";
                            yunxu = false;
                        }
                    }

                    if (yunxu)
                    {
                        // memberId is passed as both plate and user id to the entry handler,
                        // together with the list index and direction.
                        MyDelegate.onReceiveInOrOutPark?.Invoke(memberId, memberId, indexNumber, cIOType);
                        result = ("成功");
                    }
                }
                else
                {
                    // No local match: the view V_Park_Control decides whether the channel number
                    // exists at all. A local channel that is an exit, or has cCameraState 3, also
                    // lands here.
                    int indexNumber2 = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (indexNumber2 > 0)
                    {
                        // Socket clients get MsgType 4 with the pseudo plate, channel number and
                        // the direction from the view. With no client connected nothing is sent,
                        // yet the reply is still success.
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            int cIOType = DBHelper.ExecuteScalar("select cIOType from V_Park_Control where cNumber=" + cNumber);
                            AllMsg allMsg = new AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 4;
                            Dictionary<String, String> data_2 = new Dictionary<String, String>();
                            data_2.Add("carNumber", memberId);
                            data_2.Add("userId", memberId);
                            data_2.Add("gateId", cNumber + "");
                            data_2.Add("type", cIOType + "");
                            allMsg.Data = data_2;
                            SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                        }
                        result = "成功";
                    }
                    else
                    {
                        // The failure text includes the channel number that was not found.
                        result = ("此通道编号" + cNumber + "未找到");
                    }
                }

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 8);//必传，无牌⻋临时ID下发结果。
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }

        #endregion

        #region 固定⻋管理

        /// <summary>
        /// 删除固定⻋
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void delPlate(String msg, JObject jsonObject, String reqId)
        {
            // Handles a fixed-car delete instruction (type 7), keyed by the person id the platform
            // supplied.
            String memo = " [删除固定⻋] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = "操作失败";

                // 必传，现场平台上传的⻋辆所属唯⼀标识
                String id = "";
                if (data.ContainsKey("id"))
                {
                    id = data.GetValue("id").ToString();
                }

                // Every plate row in V_Park_PlateList for this person id is copied into an
                // operation record with OpType 6 before the delete, so the details are kept after
                // the person row is gone.
                DataTable dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where personIdStr ='" + id.Replace("'", "''") + "'");
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int dI = 0; dI < dt.Rows.Count; dI++)
                    {
                        //保存一条操作记录
                        PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                        plateOperationRecord.personIdStr = dt.Rows[dI]["personIdStr"].ToString();
                        plateOperationRecord.plateIdStr = dt.Rows[dI]["plateIdStr"].ToString();
                        plateOperationRecord.personName = dt.Rows[dI]["pName"].ToString();
                        plateOperationRecord.personPhone = dt.Rows[dI]["pPhone"].ToString();
                        plateOperationRecord.personAddress = dt.Rows[dI]["pAddress"].ToString();
                        plateOperationRecord.plateNumber = dt.Rows[dI]["plateNumber"].ToString();
                        plateOperationRecord.beginTime = dt.Rows[dI]["beginTime"].ToString();
                        plateOperationRecord.endTime = dt.Rows[dI]["endTime"].ToString();
                        // The operator name comes from the user currently logged in to Form_Main.
                        plateOperationRecord.OpName = Form_Main.user.userName;
                        plateOperationRecord.OpType = 6;
                        plateOperationRecord.OpContent = "平台-人员删除";

                        long.TryParse(dt.Rows[dI]["personId"].ToString(), out long personId);
                        plateOperationRecord.personId = personId;

                        long.TryParse(dt.Rows[dI]["plateId"].ToString(), out long plateId);
                        plateOperationRecord.plateId = plateId;
                        plateOperationRecord.pSex = dt.Rows[dI]["pSex"].ToString();
                        int.TryParse(dt.Rows[dI]["departId"].ToString(), out int departID);
                        plateOperationRecord.departId = departID;
                        int.TryParse(dt.Rows[dI]["pParkSpaceCount"].ToString(), out int pParkSpaceCount);
                        plateOperationRecord.pParkSpaceCount = pParkSpaceCount;
                        plateOperationRecord.pNumber = dt.Rows[dI]["pNumber"].ToString();
                        int.TryParse(dt.Rows[dI]["plateType"].ToString(), out int plateType);
                        plateOperationRecord.plateType = plateType;
                        plateOperationRecord.plateParkingSpaceName = dt.Rows[dI]["plateParkingSpaceName"].ToString();
                        int.TryParse(dt.Rows[dI]["authType"].ToString(), out int authType);
                        plateOperationRecord.authType = authType;
                        int.TryParse(dt.Rows[dI]["pChargeId"].ToString(), out int pChargeId);
                        plateOperationRecord.pChargeId = pChargeId;
                        int.TryParse(dt.Rows[dI]["plateStandard"].ToString(), out int plateStandard);
                        plateOperationRecord.plateStandard = plateStandard;
                        decimal.TryParse(dt.Rows[dI]["balance"].ToString(), out decimal balance);
                        plateOperationRecord.balance = balance;
                        plateOperationRecord.cNumber = dt.Rows[dI]["cNumber"].ToString();
                        plateOperationRecord.pRemark = dt.Rows[dI]["pRemark"].ToString();
                        plateOperationRecord.cardNumber = dt.Rows[dI]["cardNumber"].ToString();
                        plateOperationRecord.groupName = dt.Rows[dI]["groupName"].ToString();

                        PlateOperationRecordDao.Save(plateOperationRecord);
                    }
                }
                // Success is set whether or not any rows were found, and the delete below runs in
                // either case.
                result = "成功";

                // Only the Sys_Park_Person row with this personIdStr is deleted here.
                DBHelper.ExecuteScalar("delete from Sys_Park_Person where personIdStr='" + id.Replace("'", "''") + "'");

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 7);//必传，终端删除车辆结果下载。
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }

        /// <summary>
        /// 新增/修改固定⻋
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void addPlate(String msg, JObject jsonObject, String reqId, long reqType)
        {
            // Types 5 and 6 follow one path. Each entry in cars is upserted as a person plus a
            // plate, so type 6 can create and type 5 can update.
            String memo = reqType == 5 ? " [新增固定⻋] " : " [修改固定⻋] ";

            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                String result = "操作失败";

                //--1,2,3 固定车人员id  ，此处传入id为现场平台上传的固定⻋具有唯⼀性的标识
                String id = "";
                if (data.ContainsKey("id"))
                {
                    id = data.GetValue("id").ToString();
                }

                //--生效⽇期 null
                // 非必传，固定⻋有效起始时间，时间戳毫秒值
                String beginTime = "";
                if (data.ContainsKey("beginTime"))
                {
                    beginTime = data.GetValue("beginTime").ToString();
                }
                // Without beginTime, the plate is saved with DateTime.MinValue, which formats as
                // 0001-01-01 00:00:00.
                DateTime beginT = DateTime.MinValue;
                if (!string.IsNullOrEmpty(beginTime))
                {
                    long.TryParse(beginTime, out long bT);
                    beginT = DateUtil.GetDateTime(bT / 1000);
                }

                // 非必传，固定⻋有效截至时间，不传时为十年后
                String endTime = "";
                if (data.ContainsKey("endTime"))
                {
                    endTime = data.GetValue("endTime").ToString();
                }
                // Without endTime, the plate stays valid until midnight of the same calendar day
                // ten years ahead, because AddYears(10) is applied to today's date.
                DateTime endT = DateTime.Now.Date.AddYears(10);
                if (!string.IsNullOrEmpty(endTime))
                {
                    long.TryParse(endTime, out long eT);
                    endT = DateUtil.GetDateTime(eT / 1000);
                }

                // 非必传，固定⻋⻋主姓名，接⼝⽆具体同步
                String owner = "";
                if (data.ContainsKey("owner"))
                {
                    owner = data.GetValue("owner").ToString();
                }

                // 非必传，⻋牌列表，包括⻋牌类型，规则，⻋牌号
                JArray cars = null;
                try
                {
                    if (data.ContainsKey("cars"))
                    {
                        cars = (JArray)data.GetValue("cars");
                    }
                }
                catch (Exception) { }
                // With no cars key or an empty array, result stays failure and nothing is saved.
                if (cars != null && cars.Count > 0)
                {

                    for (int k = 0; k < cars.Count; k++)
                    {
                        JObject car = null;
                        try
                        {
                            car = (JObject)cars[k];
                        }
                        catch (Exception) { }
                        // A non-object entry is skipped and does not change the result.
                        if (car == null)
                        {
                            continue;
                        }

                        //必传，⻋牌号
                        String plateNo = "";
                        if (car.ContainsKey("plateNo"))
                        {
                            plateNo = car.GetValue("plateNo").ToString();
                        }

                        // These ids decide insert versus update: a value above 0 means the row
                        // exists. The person lookup runs again for each car, so once the first car
                        // creates the person, later cars update it.
                        int person = DBHelper.ExecuteScalar("select id from Sys_Park_Person where personIdStr='" + id.Replace("'", "''") + "'");
                        int plate = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + plateNo.Replace("'", "''") + "'");

                        Person p = new Person();
                        p.personIdStr = id;
                        p.pName = owner;
                        p.departId = 1;
                        // Every person is put in department 1, with the department name read from
                        // Sys_Park_Depart.
                        p.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                        p.pParkSpaceCount = 1;
                        p.pSex = "男";
                        // pNumber here, and the plate's cNumber below, are the current maximum
                        // plus one. Example: a maximum of 41 gives 42.
                        p.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();

                        p.plate = new Plate();
                        p.plate.plateNumber = plateNo.ToUpper();
                        // plateType 1 and authType 1 are fixed for every plate saved here.
                        p.plate.plateType = 1;
                        p.plate.authType = 1;
                        p.plate.beginTime = beginT.ToString("yyyy-MM-dd HH:mm:ss");
                        p.plate.endTime = endT.ToString("yyyy-MM-dd HH:mm:ss");
                        p.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                        p.plate.cardNumber = "";


                        p.id = person;
                        p.plate.id = plate;
                        p.plate.personId = person;
                        ResultVO rs = new ResultVO();
                        //新增不成功返回0
                        rs.Code = 0;
                        rs.Message = "系统异常";
                        // Update or Save is chosen by whether the person exists. A null result or
                        // a code other than 1 stops this car with "人员添加失败" (person add failed).
                        if (person > 0)
                        {
                            rs = PersonDao.Update(p);
                        }
                        else
                        {
                            rs = PersonDao.Save(p);
                        }
                        if (rs == null || rs.Code != 1)
                        {
                            Park_charge.logs.NetWorkLog.Save("人员添加失败：" + (rs == null ? "" : rs.Message));
                            result = "人员添加失败";
                        }
                        else
                        {
                            // A newly saved person's id comes back in rs.data. It is copied onto
                            // the plate so the plate links to the new person.
                            if (person <= 0)
                            {
                                p.plate.personId = (rs.data as Person).id;
                                p.id = p.plate.personId;
                            }
                            if (plate > 0)
                            {
                                rs = PlateDao.Update(p.plate);
                            }
                            else
                            {
                                rs = PlateDao.Save(p.plate);
                            }
                            long newPlateId = (rs.data as Plate)?.id ?? 0;
                            // A failed plate save sets the failure text. A later car in the same
                            // array can overwrite result, so the reply reflects the last car
                            // processed.
                            if (rs.Code != 1)
                            {
                                Park_charge.logs.NetWorkLog.Save("车牌添加失败：" + rs.Message);
                                result = "车牌添加失败";
                            }
                            else
                            {
                                // The person is bound to the non-deleted authorization group named
                                // 全部权限组 (all-permissions group). The result becomes success after
                                // this call.
                                string groupID = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");
                                rs = PersonDao.SaveAuthGroup(p.id, groupID);

                                result = "成功";
                            }
                        }
                    }
                }

                //返回报文
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                // The reply echoes the incoming type, 5 or 6.
                map.Add("reqType", reqType);
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }
        #endregion

        #region 车辆管理相关接口 道闸控制开关闸

        /// <summary>
        /// 道闸控制开关闸
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void openChannel(String msg, JObject jsonObject, String reqId)
        {
            // Handles a remote barrier-open instruction (type 25) for one channel.
            String memo = " [道闸控制开关闸] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                //必选，通道编号
                String cid = "0";
                // cid defaults to "0", and a non-numeric value also parses to 0.
                if (data.ContainsKey("cid"))
                {
                    cid = data.GetValue("cid").ToString();
                }
                long.TryParse(cid, out long cNumber);

                // 是否必传 不传默认自动起杆
                String openModel = "";
                if (data.ContainsKey("openModel"))
                {
                    openModel = data.GetValue("openModel").ToString();
                }
                // openModel is shifted down by one before use. Example: "1" becomes 0 and "2"
                // becomes 1, while a missing or non-numeric value becomes -1.
                int.TryParse(openModel, out int OpenModel);
                OpenModel -= 1;


                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 25);//必传，调用道闸控制开闸指令返回值

                int indexNumber = -1;
                // Unlike nolicence_in_park, any direction matches here; only channels with
                // cCameraState 3 are skipped.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == cNumber && Form_Main.controlList[i].cCameraState != 3)
                    {
                        indexNumber = i;
                        break;
                    }
                }
                String result = "";
                if (indexNumber >= 0)
                {
                    result = ("成功");
                    // The list index and shifted mode go to the remote-open delegate. Success is
                    // reported as soon as it is invoked.
                    MyDelegate.onReceiveRemoteOpen?.Invoke(indexNumber, OpenModel);
                }
                else
                {
                    // A channel not run locally is checked against V_Park_Control. If it exists,
                    // socket clients get MsgType 5 with the channel and mode.
                    int indexNumber2 = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (indexNumber2 > 0)
                    {
                        // With no socket client connected, nothing is forwarded, yet the reply
                        // below still reports success.
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allMsg = new AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 5;
                            Dictionary<String, String> data_2 = new Dictionary<String, String>();
                            data_2.Add("gateId", cNumber + "");
                            data_2.Add("type", OpenModel + "");
                            allMsg.Data = data_2;
                            SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                        }
                        result = "成功";
                    }
                    else
                    {
                        result = ("此通道编号" + cNumber + "未找到");
                    }
                }
                // The reply is assembled after the branch because its data depends on which path
                // found the channel.
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();
                data2.Add("success", ("成功".Equals(result) ? true : false)); //Boolean 必传，true成功 false失败
                data2.Add("msg", result); //String 必传，返回的文本，不能超过50个字符
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }
        #endregion

        #region 车辆管理相关接口 车道相机 上传识别车牌照片

        /// <summary>
        /// 查询通道当前车辆识别信息
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void queryPlateByChannel(String msg, JObject jsonObject, String reqId)
        {
            // Handles a query for the plate currently recognized on a channel (type 24).
            String memo = " [查询当前通道车辆信息] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);
            JObject data = null;
            try
            {
                data = (JObject)jsonObject.GetValue("data");
            }
            catch (Exception) { }
            if (data == null)
            {
                Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|参数找不到data");
            }
            else
            {
                // 必传，通道编号
                String cid = "0";
                if (data.ContainsKey("cid"))
                {
                    cid = data.GetValue("cid").ToString();
                }
                // A missing or non-numeric cid parses to 0, and the reply then reports that no car
                // is present.
                long.TryParse(cid, out long cNumber);

                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                map.Add("reqId", reqId);//必传，请求唯⼀标识。
                map.Add("reqType", 24);//必传，查询通道当前车辆识别信息
                Dictionary<String, Object> data2 = new Dictionary<String, Object>();

                int indexNumber = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == cNumber && Form_Main.controlList[i].cCameraState != 3)
                    {
                        indexNumber = i;
                        break;
                    }
                }

                string result = "";
                ParkPlateInfo p = null;
                // A channel not run locally is looked up by its number in
                // ReceiveClientAllMsg.CLientPlateList. A local channel is looked up by its list
                // index in Form_Main.InOutPlateList.
                if (indexNumber < 0)
                {
                    if (!ReceiveClientAllMsg.CLientPlateList.ContainsKey(cNumber))
                    {
                        result = "此通道现在没有车辆出场";
                    }
                    else
                    {
                        p = ReceiveClientAllMsg.CLientPlateList[cNumber];
                    }
                }
                else
                {
                    //通道找到
                    if (!Form_Main.InOutPlateList.ContainsKey(indexNumber))
                    {
                        result = "此通道现在没有车辆出场";
                    }
                    else
                    {
                        p = Form_Main.InOutPlateList[indexNumber];
                    }
                }
                // A missing map entry and a null stored value both end here with success false.
                // captureTime is the current time in both branches, not the time of recognition.
                if (p == null)
                {
                    result = "此通道现在没有车辆出场";
                    data2.Add("success", false); //Boolean 必传，true成功 false失败
                    data2.Add("msg", result); //String 如果success是false，则记录错误信息。
                    data2.Add("captureTime", DateUtil.GetMilliseconds(DateTime.Now)); //Long 抓拍时间戳
                }
                else
                {
                    // Only the success branch includes plateNo.
                    data2.Add("success", true); //Boolean 必传，true成功 false失败
                    data2.Add("msg", "成功"); //String 如果success是false，则记录错误信息。
                    // 可选 当前抓拍车牌，可选；为∗时，代表查询不成功。
                    data2.Add("plateNo", p.plateNumber);
                    data2.Add("captureTime", DateUtil.GetMilliseconds(DateTime.Now)); //Long 抓拍时间戳
                }
                map.Add("data", data2);

                String json = JsonConvert.SerializeObject(map);
                Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                publishAsync(json);
            }
        }
        #endregion

        #region 车辆管理相关接口 地感状态上传
        /// <summary>
        /// 上传通道信息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="jsonObject"></param>
        /// <param name="reqId"></param>
        private static void uploadControlInfo(string msg, JObject jsonObject, string reqId)
        {
            // Answers a type 3 request with the reqType 4 channel list, echoing the incoming
            // reqId.
            string memo = " [上传通道信息] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);

            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
            map.Add("reqId", reqId);//必传，请求唯⼀标识。
            map.Add("reqType", 4);//必传，上传通道清单

            Dictionary<string, object> data = new Dictionary<string, object>();
            List<Dictionary<string, object>> devs = new List<Dictionary<string, object>>();
            // The channel table is loaded on first need and then kept in the static field shared
            // with the public overload and uploadControlState. Later changes to V_Park_Control are
            // not picked up by these methods. A failed load leaves the field null, so the next
            // call tries again.
            if (dataTable == null)
            {
                try
                {
                    // Only channels with cCameraState below 3 are listed, ordered by channel
                    // number.
                    dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3   order by cNumber");
                }
                catch (Exception) { }
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Dictionary<string, object> map2 = new Dictionary<string, object>();
                    // Each channel is sent as strings: its number, name, camera IP, and cIOType as
                    // the device type.
                    map2.Add("cid", dataTable.Rows[i]["cNumber"].ToString()); //String 必传，通道编号
                    map2.Add("deviceName", dataTable.Rows[i]["cName"].ToString());//String 必填，通道名称
                    map2.Add("deviceIp", dataTable.Rows[i]["cCameraIP"].ToString());//String 必填，相机IP
                    map2.Add("deviceType", dataTable.Rows[i]["cIOType"].ToString());//String 必填，进出类型
                    devs.Add(map2);
                }
            }
            // With no rows, devs is an empty list and the message is still sent.
            data.Add("devs", devs);
            map.Add("data", data);

            String json = JsonConvert.SerializeObject(map);
            Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
            publishAsync(json);
        }

        /// <summary>
        /// 上传通道信息
        /// </summary>
        public static void uploadControlInfo()
        {
            // Sends the same channel list as the reply above, but with a fresh reqId for
            // unsolicited sending. ReceiveJson uses it for type 2.
            string memo = " [上传通道信息] ";
            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
            map.Add("reqId", Guid.NewGuid().ToString("N"));//必传，请求唯⼀标识。
            map.Add("reqType", 4);//必传，上传通道清单

            Dictionary<string, object> data = new Dictionary<string, object>();
            List<Dictionary<string, object>> devs = new List<Dictionary<string, object>>();

            if (dataTable == null)
            {
                try
                {
                    dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3   order by cNumber");
                }
                catch (Exception) { }
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Dictionary<string, object> map2 = new Dictionary<string, object>();
                    map2.Add("cid", dataTable.Rows[i]["cNumber"].ToString()); //String 必传，通道编号
                    map2.Add("deviceName", dataTable.Rows[i]["cName"].ToString());//String 必填，通道名称
                    map2.Add("deviceIp", dataTable.Rows[i]["cCameraIP"].ToString());//String 必填，相机IP
                    map2.Add("deviceType", dataTable.Rows[i]["cIOType"].ToString());//String 必填，进出类型
                    devs.Add(map2);
                }
            }
            data.Add("devs", devs);
            map.Add("data", data);

            String json = JsonConvert.SerializeObject(map);
            Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
            publishAsync(json);
        }

        /// <summary>
        /// 地感状态上传
        /// </summary>
        public static void uploadControlState()
        {
            // Publishes one reqType 23 message per cached channel, each with its own reqId, after
            // loading the shared channel cache if needed.
            string memo = " [上传通道状态] ";
            if (dataTable == null)
            {
                try
                {
                    dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3   order by cNumber");
                }
                catch (Exception) { }
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Dictionary<string, object> map = new Dictionary<string, object>();
                    map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
                    map.Add("reqId", Guid.NewGuid().ToString("N"));//必传，请求唯⼀标识。
                    map.Add("reqType", 23);//必传，上传通道地感状态

                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("cid", dataTable.Rows[i]["cNumber"].ToString()); //String 必传，通道编号
                    // online is fixed at 2, the OFF value according to the field's note, for every
                    // channel.
                    data.Add("online", 2);//online	Int	必填,上报，1-ON 2-OFF,指地感状态
                    map.Add("data", data);

                    string json = JsonConvert.SerializeObject(map);
                    Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
                    publishAsync(json);
                }
            }
        }
        #endregion

        #region 车辆管理相关接口 上传车场信息
        /// <summary>
        /// 上传车场信息
        /// </summary>
        /// <param name="json"></param>
        /// <param name="reqId"></param>
        private static void uploadParkInfo(String msg, JObject jsonObject, String reqId)
        {
            // Replies to type 1 with reqType 2, echoing reqId. It sends the park id and name from
            // configuration and the space counts read when the reply is built.
            String memo = " [上传车场信息] ";
            Park_charge.logs.NetWorkLog.Save("收到涂鸦智慧社区数据：" + memo + "|请求参数：" + msg);

            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
            map.Add("reqId", reqId);//必传，请求唯⼀标识。
            map.Add("reqType", 2);//必传，上传车场信息

            Dictionary<String, Object> map2 = new Dictionary<String, Object>();
            map2.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou28_parkId); //String 必传，车场ID
            map2.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou28_parkName); //String 必传，车场名称
            // Total and free space counts are read from the SysParkPlateDao statics at the moment
            // of sending.
            map2.Add("totalSpaceNum", SysParkPlateDao.AllTotalCount); //Int 必传，车位总数
            map2.Add("freeSpaceNum", SysParkPlateDao.ResidualSit); //Int 必传，空余⻋位数
            map.Add("data", map2);

            String json = JsonConvert.SerializeObject(map);

            Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
            publishAsync(json);
        }

        /// <summary>
        /// 上传车场信息
        /// </summary>
        public static void uploadParkInfo()
        {
            // Same park message as the reply above, but with a fresh reqId for unsolicited
            // sending.
            String memo = " [上传车场信息] ";
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("t", DateUtil.GetTimeSpan(DateTime.Now));//必传，当前时间戳，精确到秒。
            map.Add("reqId", Guid.NewGuid().ToString("N"));//必传，请求唯⼀标识。
            map.Add("reqType", 2);//必传，上传车场信息

            Dictionary<String, Object> map2 = new Dictionary<String, Object>();
            map2.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou28_parkId); //String 必传，车场ID
            map2.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou28_parkName); //String 必传，车场名称
            map2.Add("totalSpaceNum", SysParkPlateDao.AllTotalCount); //Int 必传，车位总数
            map2.Add("freeSpaceNum", SysParkPlateDao.ResidualSit); //Int 必传，空余⻋位数
            map.Add("data", map2);

            String json = JsonConvert.SerializeObject(map);

            Park_charge.logs.NetWorkLog.Save("发送涂鸦智慧社区数据：" + memo + "|请求参数：" + json);
            publishAsync(json);
        }
        #endregion


        #region 公共方法

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="json"></param>
        private static void publishAsync(String json)
        {
            // Every outbound message passes through here. It is encrypted with the same configured
            // password used for decryption. If encryption throws, AesEncrypt yields an empty
            // string and that empty string is what gets published.
            json = AesEncrypt(json, ParkConfig.ParkServer_DingZhi_JieKou28_passWord);
            // The topic is gateway/vehicle/out/ followed by the configured client id; publishing
            // is left to DingZhi_JieKou28_Down.
            DingZhi_JieKou28_Down.PublishAsync(json, "gateway/vehicle/out/" + ParkConfig.ParkServer_DingZhi_JieKou28_clientId);
        }

        /// <summary>
        /// AES加密，ECB模式，PKCS7填充，原文数据为UTF-8，结果为Base64
        /// </summary>
        /// <param name="str"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static String AesEncrypt(String str, String key)
        {
            try
            {
                // A null or empty input returns null instead of ciphertext.
                if (String.IsNullOrEmpty(str)) return null;
                Byte[] toEncryptArray = Encoding.UTF8.GetBytes(str);
                // The key is the UTF-8 bytes of the password, so it must encode to 16, 24 or 32
                // bytes (AES-128, -192 or -256). Any other length throws on assignment, and the
                // method returns an empty string. ECB mode uses no IV, so decryption needs only
                // the key.
                RijndaelManaged rm = new RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };
                ICryptoTransform cTransform = rm.CreateEncryptor();
                // The whole UTF-8 buffer is encrypted in one call, with PKCS7 padding up to the
                // next 16-byte boundary. Example: a 20-byte message becomes 32 bytes before
                // Base64, and a 16-byte one becomes 32.
                Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                /*
                 * AES-128 要求key 为16ascii三字节
                 * AES192  要求key 为24ascii三字节
                 * AES-256 要求key 为32ascii三字节
                 */
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (Exception) { }
            // Reached only after an exception, so callers see an empty string instead of an error.
            return "";
        }


        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="str"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string AesDecrypt(string str, string key)
        {
            try
            {
                if (string.IsNullOrEmpty(str)) return null;
                // The input must be Base64; a malformed string throws here, and the method returns
                // an empty string.
                Byte[] toEncryptArray = Convert.FromBase64String(str);
                RijndaelManaged rm = new RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };
                ICryptoTransform cTransform = rm.CreateDecryptor();
                // A wrong key or corrupted ciphertext normally fails the PKCS7 padding check and
                // also ends in the empty string. ReceiveJson then ignores the message.
                Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                /*
                 * AES-128 要求key 为16ascii三字节
                 * AES192  要求key 为24ascii三字节
                 * AES-256 要求key 为32ascii三字节
                 */
                return Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception) { }
            // Reached only after an exception. ReceiveJson logs the empty result, and parsing
            // yields no object.
            return "";
        }


        /// <summary>
        /// 获取图片云端链接
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <param name="fileName">本地图片名</param>
        /// <param name="plateNumber"></param>
        /// <param name="passTime"></param>
        /// <param name="passNum"></param>
        /// <param name="fileType"></param>
        /// <param name="capture_order"></param>
        /// <returns></returns>
        private static String GetImgHttpUrl(String fileUrl, String fileName, String plateNumber, String passTime, long passNum, int fileType, String capture_order)
        {
            // passTime must be a 14-character yyyyMMddHHmmss string. It is reshaped to yyyy-MM-dd
            // HH:mm:ss for parsing and for the request, and a shorter string throws from
            // Substring.
            passTime = passTime.Substring(0, 4) + "-" + passTime.Substring(4, 2) + "-" + passTime.Substring(6, 2) + " " + passTime.Substring(8, 2) + ":" + passTime.Substring(10, 2) + ":" + passTime.Substring(12, 2);
            DateTime.TryParse(passTime, out DateTime passT);
            // OssUtil gets the first chance, keyed by parkId and the local file. A non-null result
            // returns its httpUrl at once, and the HTTP upload below is skipped.
            OSSImageInfo image = OssUtil.GetImageIDByOss(parkId.ToString(), fileUrl, fileName, plateNumber, passT);
            if (image != null)
            {
                return image.httpUrl;
            }
            else
            {

                // Fallback upload: the request fields name the service, park, file, plate, time,
                // order, channel and image type.
                Dictionary<String, Object> arg = new Dictionary<String, Object>();
                arg.Add("service_name", "upFile");// String 必传，接口服务名称
                arg.Add("park_id", parkId); //String 必传，车场ID
                arg.Add("fileName", fileName); //String 必传，文件名称
                arg.Add("plateNumber", plateNumber); //String 必传，车牌号
                arg.Add("passTime", passTime); //String 必传，抓拍时间
                arg.Add("capture_order", capture_order); //String 必传，唯一订单号
                arg.Add("passNum", passNum); //Long 必传，入口识别通道编号，主动上传
                arg.Add("fileType", fileType); //Int 必传，图片类型 1-入口 2-出口 4-临时车手动抓拍 非必传字段
                // The signature is computed over the other fields before sign itself is added, so
                // it covers every field but its own.
                String sign = Sign_Pas.CreateSign(arg, "YOUR_SIGN_KEY");
                arg.Add("sign", sign);
                String memo = " [上传图片] ";
                String json = JsonConvert.SerializeObject(arg);
                Park_charge.logs.NetWorkLog.Save("发送PAS服务端数据：" + memo + json);

                // The file is uploaded under its own on-disk name, while the fields carry the
                // generated fileName.
                FileInfo fileInfo = new FileInfo(fileUrl);
                String result = Park_charge.unit.HttpUtil.HttpUploadFile("http://parking.example/parkServer/v2/api/uploadImage", fileUrl, fileInfo.Name, arg, System.Text.Encoding.UTF8);
                Park_charge.logs.NetWorkLog.Save("收到PAS服务端数据：" + memo + result);
                String imgurl = "";
                // Only a JSON reply with code "1" and a url yields a link. An empty reply, a parse
                // failure (logged as a warning) or any other code returns an empty string.
                if (!string.IsNullOrEmpty(result))
                {
                    JObject jsonObject = null;
                    try
                    {
                        jsonObject = (JObject)JsonConvert.DeserializeObject(result);
                    }
                    catch (Exception ex)
                    {
                        Park_common.logs.Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result);
                    }
                    if (jsonObject != null)
                    {
                        if (jsonObject.ContainsKey("code"))
                        {
                            String code = jsonObject.GetValue("code").ToString();
                            if ("1".Equals(code))
                            {
                                if (jsonObject.ContainsKey("url"))
                                {
                                    imgurl = jsonObject.GetValue("url").ToString();
                                    // The style query suffix is removed from the returned url
                                    // before it is used as the image link.
                                    imgurl = imgurl.Replace("?x-oss-process=style/small", "");
                                }
                            }
                        }
                    }
                }
                // The caller puts this value, possibly empty, straight into imageUrl.
                return imgurl;
            }
        }

        #endregion
    }
}
