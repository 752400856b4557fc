/*
 * Exchanges parking data with a remote parking platform over signed HTTP form posts and applies
 * the replies to the local database. Every request follows one pattern: the business fields go
 * into a dictionary sent as biz_content, which is wrapped with method, app_id and a timestamp and
 * signed with Sign_BS.CreateSign; the request and reply are logged around HttpUtil.PostForm.
 * Uploads start in UploadInOutData, which rebuilds a ParkPlateInfo for each row and calls
 * uploadInOutRecord; for exits, a successful reply chains the discount settlement upload and the
 * order upload. Downloads read the reply's "datas" array and hand each item to a Receive* method
 * that writes local tables. The returned ids are then joined and sent back in a matching finish
 * notification, and the full-download methods page forward through static index fields. Scan-gun
 * and no-sense payments are queued on one shared AsyncTaskQueue, and their bodies are serialized
 * by a lock.
 */
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.dravalor;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay.bayshuncyun;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.pay.bsyun
{
    /// <summary>
    /// 上传百顺服务
    /// </summary>
    class Upload_BS
    {
        /// <summary>
        /// Lock held by the body of every queued payment task in noSensePaymentAsync. Scan-gun and
        /// no-sense payments therefore run one at a time, and their pre-pay saves and notifications
        /// never interleave, even when the queue itself runs tasks concurrently.
        /// </summary>
        private static readonly object obj = new object();
        /// <summary>
        /// The only task queue in the class, shared by scanGun and noSensePayment. It is built with
        /// UseSingleThread off, so ordering of the task bodies comes from the obj lock.
        /// DisposeQueue disposes this instance, and nothing in this class assigns a new one
        /// afterwards.
        /// </summary>
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue()
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false
        };

        /// <summary>
        /// Held for the whole of UploadInOutData, so two batch uploads cannot interleave their rows
        /// or their per-row delays.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Sends the park id, the Topic as proxyNo, the park name and a fixed plateCode as a single
        /// object rather than a list. The reply is only logged; nothing is parsed, stored or
        /// returned.
        /// </summary>
        public static void checkUpload()
        {
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            bizMap.Add("proxyNo", BSYunInfo.Topic);
            bizMap.Add("parkName", BSYunInfo.parkName);
            bizMap.Add("plateCode", "pas");
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.uploadParkGate");
            map.Add("app_id", BSYunInfo.AppId);
            // The timestamp uses the 14-digit yyyyMMddHHmmss form. The sign call below reads it
            // back from the map, so the signed value and the sent value are always the same
            // string.
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            map.Add("biz_content", bizMap);
            // The signature covers the JSON of bizMap only, plus the method and timestamp read
            // back from the map. Any change to bizMap after this line would leave the sent content
            // and the signature out of step.
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            // reqStr is serialized here only for the log line. PostForm receives the map itself,
            // and reqStr is then reused to hold the reply text.
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "检测平台是是否开启上传";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkmonth/checkUpload", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);
        }

        /// <summary>
        /// 上传进出场记录
        /// </summary>
        public static void uploadInOutRecord(ParkPlateInfo plate, int IOType)
        {
            // IOType 2 is handled as an exit and any other value as an entry. RecordID is parkId
            // followed by inParkId, so an entry and its later exit carry the same id. For example,
            // a parkId of "A1" and inParkId 57 give "A157".
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("RecordID", BSYunInfo.parkId + plate.inParkId.ToString());
            bizMap.Add("PlateNumber", plate.plateNumber);
            // Times are sent as yyyy-MM-dd HH:mm:ss strings. Gate numbers are turned into strings
            // by appending "".
            bizMap.Add("EntranceTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            bizMap.Add("EntranceGateID", plate.InParkControlNumber + "");

            // ExitTime and ExitGateID are added only for exits, so entry uploads carry no exit
            // fields at all.
            if (IOType == 2)//出场
            {
                bizMap.Add("ExitTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                bizMap.Add("ExitGateID", plate.OutParkControlNumber + "");

            }

            bizMap.Add("CarTypeID", plate.authType+"");
            bizMap.Add("CarModelID", plate.plateType + "");
            // IsExit is 1 for IOType 2 and 0 for every other value, matching the exit branches
            // above.
            bizMap.Add("IsExit", IOType==2?1:0);
            bizMap.Add("ParkingID", BSYunInfo.parkId);
            if (IOType == 2)//出场
            {
                // Math.Round on a decimal with two places uses banker's rounding by default, so
                // 12.345 becomes 12.34 and 12.355 becomes 12.36.
                bizMap.Add("CostTotal", Math.Round(plate.receiveMoney, 2));
            }

            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method",  "parkmonth.uploadInOutRecord");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            // Unlike checkUpload, biz_content here is a list that holds one record. The signature
            // is computed over the JSON of that list.
            List<Dictionary<String, Object>> bizList=new List<Dictionary<String, Object>>();
            bizList.Add(bizMap);
            map.Add("biz_content", bizList);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizList), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "上传进出记录";
            NetWorkLog.Save("发送百顺：[" +readMsg + "]"+ reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkmonth/uploadInOutRecord", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            // If the reply is not JSON, is null, or is an array that fails the JObject cast, the
            // exception is logged and resJson stays null. In that case the record is not marked as
            // uploaded and no follow-up uploads run.
            JObject resJson = null;
            try
            {
                resJson =(JObject) Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message+ "||数据："+ reqStr);
            }
            // Only a code of "1000" counts as success. Appending "" turns the token into text, so
            // both a numeric 1000 and a string "1000" match.
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + ""))
                {
                    // On a successful exit, the exit record is marked by outParkId first. The
                    // platform discounts for the stay are then settled, and finally the order is
                    // uploaded through updateBalance(plate). A successful entry only marks the
                    // entry record by inParkId.
                    if (IOType == 2)//出场
                    {
                        Park_charge.quartz.netPay.UploadByDB.SuccessSet(IOType, plate.outParkId);
                        uploadDiscountRecord(plate.inParkId);//上传优惠记录
                        updateBalance(plate);//更新商户余额
                    }
                    else {
                        Park_charge.quartz.netPay.UploadByDB.SuccessSet(IOType, plate.inParkId);
                    }
                }
            }
        }

        /// <summary>
        /// 上传订单信息
        /// </summary>
        public static void updateBalance(ParkPlateInfo plate)
        {
            // Despite its name, this overload uploads the parking-fee order for an exited plate
            // through parkmonth.uploadOrder. Its reply is only logged. It is called from
            // uploadInOutRecord after a successful exit upload.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("method", "parkmonth.uploadOrder");
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            List<Dictionary<String, Object>> bizList = new List<Dictionary<string, object>>();
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("RecordID", BSYunInfo.parkId + plate.inParkId.ToString());
            // OrderNo is the current time down to milliseconds, so two orders built within the
            // same millisecond get the same number.
            bizMap.Add("OrderNo",DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            bizMap.Add("TagID", BSYunInfo.parkId + plate.inParkId.ToString());
            bizMap.Add("OrderType", 1);//下单类型   1 停车费
            // PayWay is 2 when any amount was prepaid and 1 otherwise. For example, a prePayMoney
            // of 0 gives 1.
            bizMap.Add("PayWay", plate.prePayMoney > 0 ? 2 : 1);
            bizMap.Add("Amount", Math.Round(plate.receiveMoney, 2));
            bizMap.Add("UnPayAmount", 0);
            // PayAmount is prepaid plus paid-at-exit, while UnPayAmount is always 0. For example,
            // 5.00 prepaid and 3.50 paid now give 8.50, against an Amount of receiveMoney and a
            // DiscountAmount of freeMoney.
            bizMap.Add("PayAmount", Math.Round(plate.prePayMoney + plate.nowPayMoney, 2));
            bizMap.Add("DiscountAmount", Math.Round(plate.freeMoney, 2));
            // OrderTime and PayTime are both set to the exit time, not to the time of any actual
            // payment.
            bizMap.Add("OrderTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            bizMap.Add("PayTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            bizMap.Add("PKID", BSYunInfo.parkId);
            // OnlineOrderNo and OnlineUserID each come from a separate query on the newest
            // pay-detail row for this stay, ordered by ChargeTime.
            bizMap.Add("OnlineOrderNo", DBHelper.ExecuteValue("select TOP 1 yunOrderNumber from Sys_Park_OutParkRecords_PayDetails where InParkID=" + plate.inParkId + " ORDER BY ChargeTime desc"));//线上订单支付号
            bizMap.Add("OnlineUserID", DBHelper.ExecuteValue("select TOP 1 ChargeName from Sys_Park_OutParkRecords_PayDetails where InParkID=" + plate.inParkId + " ORDER BY ChargeTime desc"));
            bizMap.Add("plateNumber", plate.plateNumber);
            bizMap.Add("Status", 1);
            // Status is fixed at 1, and DataStatus at 0 as a new record, so every call reports a
            // new order.
            bizMap.Add("DataStatus", 0);//区分新增，修改，删除。  0新增，1修改，2删除

            bizList.Add(bizMap);

            map.Add("biz_content", bizList);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizList), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "上传收费订单";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkmonth/uploadOrder", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);
        }

        /// <summary>
        /// 上传优惠券使用记录
        /// </summary>
        public static void uploadDiscountRecord(long inParkId)
        {

            // Only free-detail rows still titled as unsettled platform discounts for this stay are
            // picked up. If the query throws, the exception is swallowed, disDT stays null and
            // nothing is sent.
            DataTable disDT = null;
            try
            {
                disDT = DBHelper.ExecuteDataTable("select * from Sys_Park_OutParkRecords_FreeDetails where freeTitle='百顺平台优惠' and InParkID=" + inParkId);
            }
            catch (Exception)
            {
            
            }

            // With no matching rows, no request is made and no merchant balance is touched.
            if (disDT != null && disDT.Rows.Count>0)
            {
                Dictionary<String, Object> map = new Dictionary<String, Object>();
                map.Add("method", "WXTempParkingFee");
                map.Add("app_id", BSYunInfo.AppId);
                map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
                List<Dictionary<String, Object>> bizList = new List<Dictionary<string, object>>();
                // Sums the amount used per merchant id taken from freeNum. For example, two rows
                // for merchant M with 3 and 2 give M → 5, which is deducted once after the upload.
                Dictionary<String, decimal> sellerPaidUseMap = new Dictionary<String, decimal>();//商户余额结算统计Map
                for (int i = 0; i < disDT.Rows.Count; i++)
                {
                    decimal freeAMoney;
                    // If freeAMoney does not parse, the result is 0. The row is still uploaded but
                    // adds nothing to its merchant's deduction.
                    decimal.TryParse(disDT.Rows[i]["freeAMoney"].ToString(), out freeAMoney);

                    Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
                    // IORecordID uses the same parkId-plus-inParkId scheme as RecordID in
                    // uploadInOutRecord, so the platform can tie the discount to the stay.
                    bizMap.Add("IORecordID", BSYunInfo.parkId + inParkId);
                    bizMap.Add("PKID", BSYunInfo.parkId);
                    bizMap.Add("CarDerateID", disDT.Rows[i]["orderNumber"].ToString());
                    bizMap.Add("DerateID", disDT.Rows[i]["freeRemark"].ToString());//优惠规则id
                    // Empty freeTime or freeAMoney values are sent as the string "0". Other values
                    // are sent as the raw column text.
                    bizMap.Add("FreeTime", string.IsNullOrEmpty(disDT.Rows[i]["freeTime"].ToString()) ? "0" : disDT.Rows[i]["freeTime"].ToString());
                    bizMap.Add("FreeMoney", string.IsNullOrEmpty(disDT.Rows[i]["freeAMoney"].ToString()) ? "0" : disDT.Rows[i]["freeAMoney"].ToString());
                    bizMap.Add("PlateNumber", disDT.Rows[i]["plateNumber"].ToString());
                    bizMap.Add("Status", "2");//Status  0：入场使用 1：出场使用  2：第三方平台使用
                    String sellerID = disDT.Rows[i]["freeRemark"].ToString();

                    String freeNum = disDT.Rows[i]["freeNum"].ToString();//商户id
                    // The Balance reported for each row is the merchant's stored balance before
                    // this batch's deduction, looked up once per row.
                    decimal curBalance = DBHelper.ExecuteDecimal("select balance from Sys_Park_Merchant where merchantId='"+ SqlValue(freeNum) + "'");
                    bizMap.Add("Balance",Math.Round(curBalance,2));
                    
                    bizMap.Add("DerateQRCodeID", disDT.Rows[i]["DerateQRCodeID"].ToString());

                    // Only positive amounts are accumulated. Zero or unparsable amounts leave
                    // sellerPaidUseMap unchanged for that merchant.
                    if (freeAMoney > 0)
                    {
                        if (!sellerPaidUseMap.ContainsKey(freeNum))
                        {
                            sellerPaidUseMap.Add(freeNum, freeAMoney);
                        }
                        else
                        {
                            decimal curV = sellerPaidUseMap[freeNum];
                            sellerPaidUseMap[freeNum] = curV + freeAMoney;
                        }
                    }
                    // Immediately after the row is added to the list, its freeTitle is renamed to
                    // the settled title. This happens inside the loop, before the request is
                    // posted, and does not depend on the reply. Renamed rows no longer match the
                    // select above, so a later call will not resend them.
                    bizList.Add(bizMap);
                    //状态标记为已上传
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_FreeDetails set freeTitle='百顺平台优惠已结算' where id=" + disDT.Rows[i]["id"].ToString());
                }
                map.Add("biz_content", bizList);
                // As in the other list uploads, the signature covers the JSON of the whole
                // bizList.
                map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizList), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
                string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
                string readMsg = "上传优惠券结算";
                NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
                // The settlement reply is only logged. The balance deductions below run whatever
                // it contains.
                reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/parkCarDerateUpdate", map);
                NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);


                //更新商户余额，扣减使用额度

                foreach (KeyValuePair<string, decimal> entry in sellerPaidUseMap)
                {
                    // Each merchant's balance is re-read here and reduced by its summed use, and
                    // the result goes through updateBalance. For example, a stored balance of 100
                    // and a use of 5 write 95 locally and push 95 to the platform.
                    string sellerID = entry.Key;
                    decimal curBalance = DBHelper.ExecuteDecimal("select balance from Sys_Park_Merchant where merchantId='" + SqlValue(sellerID) + "'");

                    curBalance = curBalance - entry.Value;
                    updateBalance(sellerID, curBalance);
                }
            }
        }

        /// <summary>
        /// 更新商户余额
        /// </summary>
        public static void updateBalance(String sellerID,decimal balance)
        {
            // The local balance is written before the platform is told. The value written is
            // unrounded, while the value sent is rounded to two places.
            DBHelper.ExecuteNonQuery("update Sys_Park_Merchant set balance=" + balance + " where merchantId='" + SqlValue(sellerID) + "'");

            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            List<Dictionary<String, Object>> bizList = new List<Dictionary<string, object>>();
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("SellerID", sellerID);
            // Rounded with banker's rounding to two places. For example, 95.125 is sent as 95.12.
            bizMap.Add("Balance", Math.Round(balance,2));//商户余额

            bizList.Add(bizMap);
            map.Add("biz_content", bizList);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizList), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "商户更新余额";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/parkSellerCharge", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);
        }

        /// <summary>
        /// 扫码枪支付
        /// </summary>
        private static void scanGunThread(ParkPlateInfo plate, string qrcode)
        {
            // Builds a scan-gun charge for the amount due now (nowPayMoney), with discountAmount
            // fixed at 0. inOutId uses the parkId-plus-inParkId scheme. orderNo is the 14-digit
            // timestamp, an underscore and inParkId.
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("inOutId", BSYunInfo.parkId + plate.inParkId);
            bizMap.Add("qrcode", qrcode);
            bizMap.Add("plateNumber", plate.plateNumber);
            bizMap.Add("parkId", BSYunInfo.parkId);

            bizMap.Add("entranceDate", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            bizMap.Add("payAmount", Math.Round(plate.nowPayMoney,2));
            bizMap.Add("discountAmount", 0);
            bizMap.Add("orderNo", DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId);

            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "noWiring.scanGun");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            // Here biz_content is a single object, not a list, and the signature is computed over
            // that object's JSON.
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "扫码枪支付";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/nowiring/inout/scanGun", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            // Parse failures are logged and leave resJson null. In that case no pre-payment is
            // saved and nobody is notified.
            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                // description is set here and not changed afterwards, so the socket branch further
                // down runs whenever the reply code is "1000".
                string description = "成功";

                if ("1000".Equals(resJson.GetValue("code") + ""))
                {
                    // A successful scan-gun charge is recorded with the online-payment prepay
                    // type. Its enum name is copied into PrePayTypeStr for display.
                    int payType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.线上支付;

                    Park_common.entity.otherPay.PayMsg payMsg = new Park_common.entity.otherPay.PayMsg();
                    payMsg.PlateNumber = plate.plateNumber;

                    payMsg.Money = plate.nowPayMoney;
                    payMsg.PrePayType = payType;
                    payMsg.PrePayTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_PrePayType), payMsg.PrePayType);

                    payMsg.PlateNumber = plate.plateNumber;

                    // The pre-payment is saved with an empty third-party serial, the plate's exit
                    // time as trade time, and the logged-in user's name.
                    String orderId = "";
                    //保存预支付
                    Park_common.entity.unit.ResultVO vo = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(plate, "", payMsg.Money, payType, Form_Main.user.userName, "", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"), orderId);

                    payMsg.MsgType = 3;
                    payMsg.Code = 200;
                    payMsg.Message = description;

                    // The UI callback runs only when something is subscribed. It runs inside the
                    // task body, while obj is still held.
                    if (MyDelegate.onPayMsg != null)
                    {
                        MyDelegate.onPayMsg(payMsg);
                    }

                    //反向控制
                    if ("成功".Equals(description))
                    {
                        // Socket clients get the same payMsg wrapped in an AllMsg with Code 1 and
                        // MsgType 3, but only when the client list exists and is non-empty.
                        if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                        {
                            Park_common.entity.otherPay.myentity.AllMsg msg = new Park_common.entity.otherPay.myentity.AllMsg();
                            msg.Code = 1;
                            msg.Message = "成功";
                            msg.MsgType = 3;
                            msg.Data = payMsg;
                            Park_charge.otherPay.myServer.SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(msg));
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Queues the scan-gun payment as type 2 and returns without waiting for the request or its
        /// reply.
        /// </summary>
        public static void scanGun(ParkPlateInfo plate, string qrcode)
        {
            noSensePaymentAsync(asyncTaskQueue, plate,2,qrcode);
        }

        /// <summary>
        /// 无感支付
        /// </summary>
        private static void noSensePaymentThread(ParkPlateInfo plate)
        {
            // Builds the no-sense payment request. shouldAmount is receiveMoney and payAmount is
            // nowPayMoney, and parkName is sent empty. paySecond is fixed at 10, lsh is parkId
            // plus a millisecond timestamp, and gateId is parkId plus the exit gate number.
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("ioRecordId", BSYunInfo.parkId + plate.inParkId);
            bizMap.Add("parkName", "");
            bizMap.Add("plateNumber", plate.plateNumber);
            bizMap.Add("tradeDate", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            bizMap.Add("parkId", BSYunInfo.parkId);
            bizMap.Add("entrancetime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            bizMap.Add("shouldAmount", Math.Round(plate.receiveMoney, 2));
            bizMap.Add("payAmount", Math.Round(plate.nowPayMoney, 2));
            bizMap.Add("paySecond", 10);
            bizMap.Add("parkOrderNo", DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId);
            bizMap.Add("lsh", BSYunInfo.parkId + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            bizMap.Add("gateId", BSYunInfo.parkId + plate.OutParkControlNumber);

            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "apipayment.noSensePayment");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "无感支付";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apipayment/noSensePayment", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                string description = "成功";
                //注意：写入预支付记录
                if ("1000".Equals(resJson.GetValue("code") + ""))
                {
                    // "datas" is optional. If it is absent or not an object, the cast throws, the
                    // exception is swallowed, and thirdSerial and tradeDate stay empty strings.
                    JObject payData = null;
                    String thirdSerial = "";
                    String tradeDate = "";
                    //判断包含数据对象
                    if (resJson.ContainsKey("datas"))
                    {
                        try
                        {
                            payData = (JObject)resJson.GetValue("datas");
                            // A missing key returns null from GetValue, and null + "" gives an
                            // empty string, so these two values are never null.
                            thirdSerial = payData.GetValue("thirdSerial") + "";
                            tradeDate = payData.GetValue("tradeDate") + "";
                        }
                        catch (Exception)
                        {
                        }
                    }
                    

                    int payType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.无感支付;
                   
                    Park_common.entity.otherPay.PayMsg payMsg = new Park_common.entity.otherPay.PayMsg();
                    payMsg.PlateNumber = plate.plateNumber;
                   
                    payMsg.Money = plate.nowPayMoney;
                    payMsg.PrePayType = payType;
                    payMsg.PrePayTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_PrePayType), payMsg.PrePayType );

                    payMsg.PlateNumber = plate.plateNumber;

                    // Unlike the scan-gun path, the pre-payment here records the platform's
                    // thirdSerial and tradeDate from the reply, under the no-sense payment type.
                    String orderId = "";
                    //保存预支付
                    Park_common.entity.unit.ResultVO vo = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(plate, "", payMsg.Money, payType, Form_Main.user.userName, thirdSerial, tradeDate, orderId);

                    payMsg.MsgType = 3;
                    payMsg.Code = 200;
                    payMsg.Message = description;

                    if (MyDelegate.onPayMsg != null)
                    {
                        MyDelegate.onPayMsg(payMsg);
                    }

                    //反向控制
                    if ("成功".Equals(description))
                    {
                        if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                        {
                            Park_common.entity.otherPay.myentity.AllMsg msg = new Park_common.entity.otherPay.myentity.AllMsg();
                            msg.Code = 1;
                            msg.Message = "成功";
                            msg.MsgType = 3;
                            msg.Data = payMsg;
                            Park_charge.otherPay.myServer.SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(msg));
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Queues the no-sense payment as type 1 and returns immediately.
        /// </summary>
        public static void noSensePayment(ParkPlateInfo plate)
        {
            noSensePaymentAsync(asyncTaskQueue,plate, 1, "");
        }

        /// <summary>
        /// Fire-and-forget entry for both payment kinds. Type 1 runs noSensePaymentThread and any
        /// other type runs scanGunThread. Exceptions from either are caught and logged through
        /// RunLog, the task always yields 1, and that result is not used.
        /// </summary>
        private static async void noSensePaymentAsync(AsyncTaskQueue taskQueue,ParkPlateInfo plateInfo,int type,string qrcode)
        {
            int resultQueue = await taskQueue.Run(delegate ()
            {
                // The lock wraps the whole request, the database save and the notifications, so a
                // slow reply delays every payment queued after it.
                lock (obj)
                {
                    try
                    {

                        if (type == 1)
                        {
                            noSensePaymentThread(plateInfo);
                        }
                        else {
                            scanGunThread(plateInfo,qrcode);
                        }
                      

                    }
                    catch (Exception ex)
                    {
                        RunLog.Save("支付异常：" + ex.Message);
                    }
                    return 1;

                }

            });
        }


        /// <summary>
        /// Logs the disposal and disposes the shared payment queue.
        /// </summary>
        public static void DisposeQueue()
        {
            Park_common.logs.Log.Error("销毁：ETC消息任务队列");

            asyncTaskQueue.Dispose();
        }


        //增量上传进出场记录
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // The whole batch runs under syncRoot. A null table returns at once, and an empty
            // table does nothing. Type 1 rows are read as entries, and every other type as exits.
            lock (syncRoot)
            {
                if (dataTable == null)
                {
                    return;
                }
                if (type == 1)
                {
                    // Each entry row is copied into a new ParkPlateInfo. The "id" column becomes
                    // inParkId. Values that fail TryParse become 0, or DateTime.MinValue for
                    // InParkTime.
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        ParkPlateInfo plate = new ParkPlateInfo();
                        plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                        plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                        long inPkId;
                        long.TryParse(dataTable.Rows[i]["id"].ToString(), out inPkId);
                        plate.inParkId = inPkId;
                        int inWay;
                        int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                        plate.inWay = inWay;
                        DateTime inParkTime;
                        DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out inParkTime);
                        plate.InParkTime = inParkTime;
                        plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                        plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                        long InParkControlNumber;
                        long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                        plate.InParkControlNumber = InParkControlNumber;
                        plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                        plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                        // The copy image name replaces every "Plate" with "PlateCopy". For
                        // example, "Plate_1.jpg" becomes "PlateCopy_1.jpg".
                        plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                        int chargeStandId;
                        int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out chargeStandId);
                        plate.ChargeStandardId = chargeStandId;
                        plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                        int authType;
                        int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                        plate.authType = authType;
                        plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                        int plateType;
                        int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                        plate.plateType = plateType;
                        plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                        int cCodeType;
                        int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                        plate.authTypeCode = cCodeType;
                        // cParkType is set to the same enum value for every row, whatever the row
                        // holds.
                        plate.cParkType = (int)Park_common.unit.EnumUtil.TParkType.月租车;

                        // Rows are uploaded one at a time with a 200 ms pause after each, all
                        // while syncRoot is held. A batch of 50 rows therefore holds the lock for
                        // at least 10 seconds.
                        uploadInOutRecord(plate,1);
                      
                        DateUtil.Delay(200);//延时200毫秒
                    }
                }
                else {
                    // For exit rows, "id" is the outParkId and "inParkID" links back to the entry.
                    // The "inWay" column fills plate.inWay.
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        ParkPlateInfo plate = new ParkPlateInfo();
                        plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                        plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                        long outParkId;
                        long.TryParse(dataTable.Rows[i]["id"].ToString(), out outParkId);
                        plate.outParkId = outParkId;
                        int outWay;
                        int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out outWay);
                        plate.inWay = outWay;
                        long inParkId;
                        long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inParkId);
                        plate.inParkId = inParkId;
                        DateTime inParkTime;
                        DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out inParkTime);
                        plate.InParkTime = inParkTime;
                        plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                        plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                        long InParkControlNumber;
                        long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                        plate.InParkControlNumber = InParkControlNumber;
                        plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                        plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                        plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                        int chargeStandId;
                        int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out chargeStandId);
                        plate.ChargeStandardId = chargeStandId;
                        plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                        int authType;
                        int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                        plate.authType = authType;
                        plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                        int plateType;
                        int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                        plate.plateType = plateType;
                        plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                        int cCodeType;
                        int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                        plate.authTypeCode = cCodeType;
                        DateTime OutParkTime;
                        DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out OutParkTime);
                        // The exit time, charge time, exit gate and money fields are all read
                        // here. Any unparsable value becomes DateTime.MinValue or 0, and that
                        // value is then uploaded.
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
                        plate.cParkType = (int)Park_common.unit.EnumUtil.TParkType.月租车;

                        // An exit upload that succeeds also settles discounts and uploads the
                        // order inside uploadInOutRecord, before the 200 ms pause.
                        uploadInOutRecord(plate,2);
                        DateUtil.Delay(200);//延时200毫秒
                    }
                }
            }
        }

        /// <summary>
        /// The page number in use by downAllDiscountRule. It is overwritten by each call's argument
        /// before the next page is requested.
        /// </summary>
        static int downAllDiscountRule_index = 1;
        /// <summary>
        /// 下载优惠券规则
        /// </summary>
        public static void downAllDiscountRule(int current)
        {
            // Downloads discount rules in pages of 10 and upserts them into Sys_Park_FreeList.
            // While a successful reply has a non-empty page, it requests the next page by calling
            // itself. An empty page, a code other than "1000", a missing "datas" or a parse
            // failure ends the chain. Each page adds one level of nested call.
            downAllDiscountRule_index = current;
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            bizMap.Add("current", current);
            bizMap.Add("size", 10);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "全量下载优惠券规则";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/allDownParkDerate", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    // The cast assumes "datas" is an array. Any other shape throws out of this
                    // method, because the cast is outside any try.
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null)
                    {
                        foreach (JObject jo in datas)
                        {
                            String derateID = GetValue(jo, "DerateID");
                            String sellerID = GetValue(jo, "SellerID");
                            String sellerName = GetValue(jo, "Name");
                            String deriveType = GetValue(jo, "DerateType");
                            int nDeriveType;
                            int.TryParse(deriveType, out nDeriveType);
                            String derateMoney = GetValue(jo, "DerateMoney");
                            decimal nDerateMoney;
                            decimal.TryParse(derateMoney, out nDerateMoney);
                            String freeTime = GetValue(jo, "FreeTime");
                            long nFreeTime;
                            long.TryParse(freeTime, out nFreeTime);

                            // Maps the platform's DerateType to a local freeType: 8 becomes 2
                            // (money coupon), 9 becomes 1 (time coupon), and 0 or 1 become 5. Any
                            // other type leaves 0, and the rule is logged and skipped.
                            int freeType = 0;
                            switch (nDeriveType)
                            {
                                case 8: freeType = 2; break;
                                case 9: freeType = 1; break;
                                case 0:
                                case 1: freeType = 5; break;
                            }

                            // Rules are matched by derateID. A new rule is inserted with freeCount
                            // 0, and an existing one has every column overwritten and freeCount
                            // reset to 0.
                            int existDeriveNum = DBHelper.ExecuteScalar("select count(1) from Sys_Park_FreeList where derateID='" + SqlValue(derateID) + "'");

                            if (freeType > 0)
                            {

                                if (existDeriveNum <= 0)
                                {
                                    // Numeric values are concatenated directly into the SQL, and
                                    // text values go through SqlValue to double their quotes.
                                    DBHelper.ExecuteNonQuery("insert into Sys_Park_FreeList(freeType,freeTime,freeMoney,freeCount,freeTitle,sellerID,derateID) values(" + freeType + "," + nFreeTime + "," + nDerateMoney + ",0,'" + SqlValue(sellerName) + "'" + ",'" + SqlValue(sellerID) + "'" + ",'" + SqlValue(derateID) + "')");
                                }
                                else {
                                    DBHelper.ExecuteNonQuery("update Sys_Park_FreeList set freeType=" + freeType + ",freeTime=" + nFreeTime + ",freeMoney=" + nDerateMoney + ",freeCount=0,freeTitle='" + SqlValue(sellerName) + "'" + ",sellerID='" + SqlValue(sellerID) + "'" + ",derateID='" + SqlValue(derateID) + "' where derateID='" + SqlValue(derateID) + "'");
                                }
                            }
                            else {
                                NetWorkLog.Save("下载优惠规则失败：无效优惠类型=" + nDeriveType);
                            }

                        }
                        if (datas.Count > 0)
                        {
                            downAllDiscountRule_index = downAllDiscountRule_index + 1;
                            downAllDiscountRule(downAllDiscountRule_index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 下载临时券
        /// </summary>
        public static void downDiscount_Temp()
        {

            // Fetches one batch of up to 200 incremental coupons without paging. Each coupon goes
            // to ReceiveDiscountDown_Temp, and the returned ids are acknowledged through
            // downDiscountFinish_Temp.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            bizMap.Add("current", 1);
            bizMap.Add("size", 200);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "增量下载一次性优惠券";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/incrementalDown", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null)
                    {
                        String ids = "";
                        foreach (JObject jo in datas)
                        {
                            String backId = ReceiveDiscountDown_Temp(jo);
                            if (!string.IsNullOrEmpty(backId))
                            {
                                // 将gid拼接成列表  
                                ids += "," + backId;
                            }
                        }
                        if (!String.IsNullOrEmpty(ids))
                        {
                            // The ids are built with a leading comma, which Substring(1) drops.
                            // For example, ",a,b" becomes "a,b". With no ids, no finish call is
                            // made.
                            ids = ids.Substring(1);
                            downDiscountFinish_Temp(ids);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 全量下载一次性券
        /// </summary>
        static int downAllDiscount_Temp_index = 1;
        /// <summary>
        /// Downloads one-off coupons in pages of 200 through the full-download endpoint. Each item
        /// is handled by ReceiveDiscountDown_Temp and each page is acknowledged. The method calls
        /// itself for the next page until a page comes back empty or the reply is not a success.
        /// </summary>
        public static void downAllDiscount_Temp(int current)
        {
            downAllDiscount_Temp_index = current;
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            bizMap.Add("current", current);
            bizMap.Add("size", 200);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "全量下载一次性优惠券";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/allDownParkCarDerate", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null)
                    {
                        String ids = "";
                        foreach (JObject jo in datas)
                        {
                            String backId = ReceiveDiscountDown_Temp(jo);
                            if (!string.IsNullOrEmpty(backId))
                            {
                                // 将gid拼接成列表  
                                ids += "," + backId;
                            }
                        }
                        if (!String.IsNullOrEmpty(ids))
                        {
                            ids = ids.Substring(1);
                            downDiscountFinish_Temp(ids);
                        }

                        if (datas.Count > 0)
                        {
                            downAllDiscount_Temp_index = downAllDiscount_Temp_index + 1;
                            downAllDiscount_Temp(downAllDiscount_Temp_index);
                        }
                    }
                }
            }
        }

        public static void downDiscount()
        {
            // Fetches one batch of up to 100 incremental coupons. Each coupon goes to
            // ReceiveDiscountDown, which sends plateless coupons on to the temporary-coupon path.
            // The batch is acknowledged through downDiscountFinish.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            bizMap.Add("current", 1);
            bizMap.Add("size", 100);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "增量下载优惠券";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/incrementalDown", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null)
                    {
                        String ids = "";
                        foreach (JObject jo in datas)
                        {
                            String backId = ReceiveDiscountDown(jo);
                            if (!string.IsNullOrEmpty(backId))
                            {
                                // 将gid拼接成列表  
                                ids += "," + backId;
                            }
                        }
                        if (!String.IsNullOrEmpty(ids))
                        {
                            ids = ids.Substring(1);
                            downDiscountFinish(ids);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 全量下载优惠券
        /// </summary>
        static int downAllDiscount_index = 1;
        /// <summary>
        /// Uses the same endpoint as downAllDiscount_Temp, but in pages of 10, with items handled
        /// by ReceiveDiscountDown. It recurses page by page until an empty page or a failed reply.
        /// </summary>
        public static void downAllDiscount(int current)
        {
            downAllDiscount_index = current;
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            bizMap.Add("current", current);
            bizMap.Add("size", 10);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "全量下载优惠券";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/allDownParkCarDerate", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null)
                    {
                        String ids = "";
                        foreach (JObject jo in datas)
                        {
                            String backId = ReceiveDiscountDown(jo);
                            if (!string.IsNullOrEmpty(backId))
                            {
                                // 将gid拼接成列表  
                                ids += "," + backId;
                            }
                        }
                        if (!String.IsNullOrEmpty(ids))
                        {
                            ids = ids.Substring(1);
                            downDiscountFinish(ids);
                        }
                        if (datas.Count > 0)
                        {
                            downAllDiscount_index = downAllDiscount_index + 1;
                            downAllDiscount(downAllDiscount_index);
                        }
                    }
                }
            }
        }

       /// <summary>
       /// 全量下载商户下二维码
       /// </summary>
        public static void downAllDiscount_Qrcode()
        {
            // serverTopic sits in the outer map beside app_id, so it is sent but not covered by
            // the signature, which is built from bizMap, method and timestamp. There is no paging:
            // one reply's items are stored and acknowledged.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("serverTopic", BSYunInfo.Topic);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "全量下载二维码优惠券";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/allDownParkDerateQRcode", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null)
                    {
                        String ids = "";
                        foreach (JObject jo in datas)
                        {
                            String backId = ReceiveDiscountDown_Qrcode(jo);
                            if (!string.IsNullOrEmpty(backId))
                            {
                                // 将gid拼接成列表  
                                ids += "," + backId;
                            }
                        }
                        if (!String.IsNullOrEmpty(ids))
                        {
                            ids = ids.Substring(1);
                            downDiscountFinish_Qrcode(ids);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 增量下载商户下二维码
        /// </summary>
        public static void downDiscount_Qrcode()
        {
            // This is the incremental version of downAllDiscount_Qrcode, with the same request
            // shape and the same item handling. Only the endpoint path and the log label differ.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("serverTopic", BSYunInfo.Topic);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "增量下载二维码优惠券";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/incrementParkDerateQRcode", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null)
                    {
                        String ids = "";
                        foreach (JObject jo in datas)
                        {
                            String backId = ReceiveDiscountDown_Qrcode(jo);
                            if (!string.IsNullOrEmpty(backId))
                            {
                                // 将gid拼接成列表  
                                ids += "," + backId;
                            }
                        }
                        if (!String.IsNullOrEmpty(ids))
                        {
                            ids = ids.Substring(1);
                            downDiscountFinish_Qrcode(ids);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 下载优惠券
        /// </summary>
        /// <param name="datas"></param>
        private static String ReceiveDiscountDown(JObject datas)
        {
            // Every path returns carDerateID, so the caller puts it in the finish notification
            // whether or not a discount was saved. Only an empty CarDerateID keeps an item out of
            // that list.
            String carDerateID = GetValue(datas, "CarDerateID");
            String derateID = GetValue(datas, "DerateID");
            String FreeTime = GetValue(datas, "FreeTime");
            String FreeMoney = GetValue(datas, "FreeMoney");
            String PlateNumber = GetValue(datas, "PlateNumber");
            String deriveType = GetValue(datas, "DerateType");
            int nDeriveType;
            int.TryParse(deriveType, out nDeriveType);
            String status = GetValue(datas, "Status");
            int nStatus;
            int.TryParse(status, out nStatus);

            String sellerName = GetValue(datas, "sellerName");
            String retStr = "";

            // A coupon whose CarDerateID is already stored as a free-detail orderNumber is treated
            // as done and returned at once. A repeated download is therefore acknowledged without
            // being applied twice.
            int existNum = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where orderNumber='" + SqlValue(carDerateID) + "'");
            if (existNum > 0)
            {
                return carDerateID;//已经存在优惠券
            }

            // Only Status 0 is applied. Any other status is skipped, but its id is still returned
            // for acknowledgement.
            if (nStatus == 0)//新增
            {
                if (String.IsNullOrEmpty(PlateNumber))
                {//处理临时码，存在临时码生成车牌入场，然后车辆出场后使用临时码进行优惠
                    return ReceiveDiscountDown_Temp(datas);
                }

                //存在入场记录，才进行优惠
                int InExistNum = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + SqlValue(PlateNumber) + "'");
                // The coupon is applied only when at least one in-park record exists for the
                // plate. Otherwise nothing is saved or broadcast, and the id is still returned.
                if (InExistNum > 0)
                {
                    // freeType stays 0 and is passed to SaveFreeByPlate beside curFreeType.
                    // curFreeType is the local type that downAllDiscountRule stored for this
                    // derateID.
                    int freeType = 0;
                    int curFreeType = DBHelper.ExecuteScalar("select freeType from Sys_Park_FreeList where derateID='" + SqlValue(derateID) + "'");
                    Park_common.entity.otherPay.FreeMsg freeMsg = new Park_common.entity.otherPay.FreeMsg();
                    freeMsg.PlateNumber = PlateNumber;
                    freeMsg.FreeType = curFreeType;
                    freeMsg.FreeTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_FreeType), freeMsg.FreeType);


                    // The value applied depends on the local type: FreeTime for time coupons,
                    // FreeMoney for money coupons, and "0" for any other type. For example, a
                    // money coupon with FreeMoney "5" yields "5".
                    switch (curFreeType)
                    {
                        case 1://时间券
                            freeMsg.freeValue = FreeTime.ToString();
                            break;
                        case 2://金额券
                            freeMsg.freeValue = FreeMoney.ToString();
                            break;

                        default:
                            freeMsg.freeValue = "0";
                            break;
                    }

                    try
                    {

                        // A billed plate for the stay is looked up through GetPlateInfo as
                        // "admin". The lookup uses an exit-direction ControlInfo and a PlateInfo
                        // with a fixed colour and inWay 1.
                        Park_common.entity.control.ControlInfo ci = new Park_common.entity.control.ControlInfo();
                        ci.cIOType = 2;
                        Park_common.entity.chargeSys.PlateInfo pi = new Park_common.entity.chargeSys.PlateInfo();

                        pi.VNumber = PlateNumber;
                        pi.PlateColor = "蓝色";
                        pi.inWay = 1;
                        Park_common.entity.chargeSys.ParkPlateInfo curPPI = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(ci, pi, "admin", true);

                        // The coupon is saved only when billing reports success or a free vehicle.
                        // Otherwise retStr takes the billing message, and no delegate or socket
                        // message is sent.
                        if (curPPI == null || (!"计费成功".Equals(curPPI.billMsg) && !"免费车辆".Equals(curPPI.billMsg)))
                        {//计费失败

                            retStr = curPPI == null ? "计费失败" : curPPI.billMsg;
                        }
                        else
                        {
                            // When notAddDiscounts is 1, a second discount of the same local type
                            // on the same stay is refused. Saving stays enabled for every other
                            // setting.
                            bool isSaveDiscounts = true;
                            //修改是否能添加相同优惠
                            if (Park_common.config.ParkConfig.notAddDiscounts == 1)
                            {
                                int existedFreeNum = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + curPPI.inParkId + " and freeType=" + curFreeType + "");
                                if (existedFreeNum > 0)
                                {
                                    retStr = "此优惠券已领取,只能领取一次";
                                    isSaveDiscounts = false;
                                }
                            }

                            // The discount is saved under the title that uploadDiscountRecord
                            // later selects. A coupon applied here is therefore settled with the
                            // platform when the exit record is uploaded.
                            if (isSaveDiscounts)
                            {
                                //查询优惠券绑定的商户ID
                                String curSellerID = DBHelper.ExecuteValue("select sellerID from  Sys_Park_FreeList where derateID='" + SqlValue(derateID) + "'");

                                //优惠计算
                                Park_common.entity.unit.ResultVO reqORV = Park_charge_dao.plate.ParkPlateDao.SaveFreeByPlate(curPPI, carDerateID, freeMsg.freeValue, curSellerID, "百顺平台优惠", freeType, curFreeType, derateID, Form_Main.user.userName);

                                // retStr reports whether the save succeeded, while freeMsg.Code is
                                // 200 and MsgType 2 in both cases. The outcome is carried only in
                                // freeMsg.Message.
                                if (reqORV.Code != (int)Park_common.entity.unit.ResultVO.StatusCode.SUCCESS)
                                {//保存失败
                                    retStr = "保存失败";
                                }
                                else
                                {
                                    retStr = "成功";
                                }
                                freeMsg.MsgType = 2;
                                freeMsg.Code = 200;
                                freeMsg.Message = retStr;
                                if (MyDelegate.onReceiveDiscountTicket != null)
                                {
                                    MyDelegate.onReceiveDiscountTicket(freeMsg);
                                }

                                //反向控制
                                if (Park_charge.otherPay.myServer.SocketService.clientList != null && Park_charge.otherPay.myServer.SocketService.clientList.Count > 0)
                                {
                                    // The wrapper's Message is fixed to the success text even when
                                    // the save failed. Clients have to read the inner freeMsg for
                                    // the real outcome.
                                    Park_common.entity.otherPay.myentity.AllMsg msg = new Park_common.entity.otherPay.myentity.AllMsg();
                                    msg.Code = 1;
                                    msg.Message = "成功";
                                    msg.MsgType = 2;
                                    msg.Data = freeMsg;
                                    Park_charge.otherPay.myServer.SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(msg));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from billing or saving are logged, and the method still
                        // returns carDerateID, so the coupon is acknowledged anyway.
                        NetWorkLog.Save("优惠处理异常：" + ex.Message);
                    }
                }
            }
            return carDerateID;
        }

        /// <summary>
        /// 下载临时优惠券
        /// </summary>
        /// <param name="datas"></param>
        private static String ReceiveDiscountDown_Temp(JObject datas)
        {
            // Handles coupons that are not yet tied to a vehicle. After the same duplicate and
            // Status 0 checks as ReceiveDiscountDown, it saves the coupon against a blank
            // ParkPlateInfo stamped with the current time. The carDerateID is passed again as the
            // last argument.
            String carDerateID = GetValue(datas, "CarDerateID");
            String derateID = GetValue(datas, "DerateID");
            String FreeTime = GetValue(datas, "FreeTime");
            String FreeMoney = GetValue(datas, "FreeMoney");
            String PlateNumber = GetValue(datas, "PlateNumber");
            String deriveType = GetValue(datas, "DerateType");
            int nDeriveType;
            int.TryParse(deriveType, out nDeriveType);
            String status = GetValue(datas, "Status");
            int nStatus;
            int.TryParse(status, out nStatus);

            String sellerName = GetValue(datas, "SellerName");
            String retStr = "";

            int existNum = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where orderNumber='" + SqlValue(carDerateID) + "'");
            if (existNum > 0)
            {
                return carDerateID;//已经存在优惠券
            }

            if (nStatus == 0)//新增
            {
                // freeType is passed as 0 here, as in ReceiveDiscountDown. The local type again
                // comes from the rule stored for this derateID.
                int freeType = 0;
                int curFreeType = DBHelper.ExecuteScalar("select freeType from Sys_Park_FreeList where derateID='" + SqlValue(derateID) + "'");
                Park_common.entity.otherPay.FreeMsg freeMsg = new Park_common.entity.otherPay.FreeMsg();
                freeMsg.PlateNumber = PlateNumber;
                freeMsg.FreeType = curFreeType;
                freeMsg.FreeTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_FreeType), freeMsg.FreeType);

                switch (curFreeType)
                {
                    case 1://时间券
                        freeMsg.freeValue = FreeTime.ToString();
                        break;
                    case 2://金额券
                        freeMsg.freeValue = FreeMoney.ToString();
                        break;

                    default:
                        freeMsg.freeValue = "0";
                        break;
                }

                try
                {
                    //临时券未关联车辆，先保存待使用
                    Park_common.entity.chargeSys.ParkPlateInfo tempPPI = new Park_common.entity.chargeSys.ParkPlateInfo();
                    // Only InParkTime is set on this placeholder plate. Every other field keeps
                    // its default.
                    tempPPI.InParkTime = DateTime.Now;

                    //查询优惠券绑定的商户ID
                    String curSellerID = DBHelper.ExecuteValue("select sellerID from  Sys_Park_FreeList where derateID='" + SqlValue(derateID) + "'");

                    // The title used here differs from the settled-discount title, so
                    // uploadDiscountRecord does not select these rows until something retitles
                    // them.
                    Park_common.entity.unit.ResultVO reqORV = Park_charge_dao.plate.ParkPlateDao.SaveFreeByPlate(tempPPI, carDerateID, freeMsg.freeValue, curSellerID, "百顺临时券未使用", freeType, curFreeType, derateID, Form_Main.user.userName, carDerateID);

                    // retStr is set but not sent to any delegate or socket client, so saving a
                    // temporary coupon is only visible through the log when it throws.
                    if (reqORV.Code != (int)Park_common.entity.unit.ResultVO.StatusCode.SUCCESS)
                    {//保存失败
                        retStr = "保存失败";
                    }
                    else
                    {
                        retStr = "成功";
                    }
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("优惠处理异常：" + ex.Message);
                }
            }
            return carDerateID;
        }

        static readonly object ReceiveDiscountDown_Qrcode_lock = new object();
        /// <summary>
        /// 下载商户下二维码
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        private static String ReceiveDiscountDown_Qrcode(JObject datas)
        {
            // All QR-code records are handled under one lock, so the existence check and the
            // insert or update for a codeId cannot interleave between callers.
            lock (ReceiveDiscountDown_Qrcode_lock)
            {
                String RecordID = GetValue(datas, "RecordID");
                String DerateID = GetValue(datas, "DerateID");
                String DerateValue = GetValue(datas, "DerateValue");
                String DataStatus = GetValue(datas, "DataStatus");
                int nDataStatus;
                int.TryParse(DataStatus, out nDataStatus);
                String StartTime = GetValue(datas, "StartTime");
                String EndTime = GetValue(datas, "EndTime");
                String SellerID = GetValue(datas, "SellerID");
                String CouponsTitle = GetValue(datas, "CouponsTitle");

                // The local rule id is found by derateID and stored as freeId on the QR-code row.
                // This links each code to a rule from downAllDiscountRule.
                int curFreeId = DBHelper.ExecuteScalar("select id from  Sys_Park_FreeList where derateID='" + SqlValue(DerateID) + "'");

                int existNum = DBHelper.ExecuteScalar("select count(1) from Sys_Park_FreeQrCode where codeId='" + SqlValue(RecordID) + "'");
                // DataStatus 0 upserts the code by codeId and 2 deletes it. Any other value
                // changes nothing. RecordID is returned in every case, so every item is
                // acknowledged.
                if (nDataStatus == 0)//新增
                {

                    if (existNum > 0)
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_FreeQrCode set freeId=" + curFreeId + ",sellerID='" + SqlValue(SellerID) + "',freeValue='" + SqlValue(DerateValue) + "',codeName='" + SqlValue(CouponsTitle) + "' where codeId='" + SqlValue(RecordID) + "'");
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("insert into Sys_Park_FreeQrCode(freeId,sellerID,freeValue,codeId,codeName) values(" + curFreeId + ",'" + SqlValue(SellerID) + "','" + SqlValue(DerateValue) + "','" + SqlValue(RecordID) + "','" + SqlValue(CouponsTitle) + "'" + ")");
                    }

                }
                else if (nDataStatus == 2)
                {
                    DBHelper.ExecuteNonQuery("delete from  Sys_Park_FreeQrCode  where codeId='" + SqlValue(RecordID) + "'");
                }
                return RecordID;
            }
        }

        /// <summary>
        /// 下载完成通知-优惠券
        /// </summary>
        /// <param name="gids"></param>
        public static void downDiscountFinish(String gids)
        {
            // Acknowledges downloaded coupons by sending their comma-joined CarDerateIDs as
            // carDerateIDs. The reply is only logged.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("carDerateIDs", gids);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "优惠券下载完成通知";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/parkCarDerateDownFinish", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);
        }

        /// <summary>
        /// 下载完成通知—临时券
        /// </summary>
        /// <param name="gids"></param>
        public static void downDiscountFinish_Temp(String gids)
        {
            // This sends the same request to the same endpoint as downDiscountFinish. Only the log
            // label differs.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("carDerateIDs", gids);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "一次性优惠券下载完成通知";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/parkCarDerateDownFinish", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);
        }

        /// <summary>
        /// 下载完成通知——二维码
        /// </summary>
        /// <param name="gids"></param>
        public static void downDiscountFinish_Qrcode(String gids)
        {
            // Acknowledges QR-code records through qrIDs. As in the QR downloads, serverTopic
            // travels outside the signed content.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("serverTopic", BSYunInfo.Topic);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("qrIDs", gids);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "二维码优惠券下载完成通知";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/parkDerateQRcodeFinish", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);
        }

        /// <summary>
        /// 下载访客
        /// </summary>
        public static void downVisitor()
        {
            // Fetches a single page of up to 5 visitor records. Only ids that ReceiveVisitorDown
            // reports as saved are acknowledged, so unsaved visitors are left out of the finish
            // call.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            bizMap.Add("current", 1);
            bizMap.Add("size", 5);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "全量下载访客";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkmonth/downVisitor", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null)
                    {
                        String ids = "";
                        foreach (JObject jo in datas)
                        {
                            String backId = ReceiveVisitorDown(jo);
                            if (!string.IsNullOrEmpty(backId))
                            {
                                // 将gid拼接成列表  
                                ids += "," + backId;
                            }
                        }
                        if (!String.IsNullOrEmpty(ids))
                        {
                            ids = ids.Substring(1);
                            downFinishVisitor(ids);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Both dates go through TryParse, and an unparsable date becomes DateTime.MinValue. The
        /// visitor is saved first, and its log entry is written only if that save reports a
        /// positive count.
        /// </summary>
        private static String ReceiveVisitorDown(JObject datas)
        {
            String recordId = GetValue(datas, "RecordID");
            String plateNumber = GetValue(datas, "PlateNumber");
            String visitorMobilePhone = GetValue(datas, "VisitorMobilePhone");
            String visitorCount = GetValue(datas, "VisitorCount");
            int nVisitorCount;
            int.TryParse(visitorCount, out nVisitorCount);
            String beginDate = GetValue(datas, "BeginDate");
            String endDate = GetValue(datas, "EndDate");
            String accountId = GetValue(datas, "AccountID");
            String visitorState = GetValue(datas, "VisitorState");
            int nVisitorState;
            int.TryParse(visitorState, out nVisitorState);
            String parkId = GetValue(datas, "ParkId");
            String isExamine = GetValue(datas, "IsExamine");
            int nIsExamine;
            int.TryParse(isExamine, out nIsExamine);
            String VisitorName = GetValue(datas, "VisitorName");
            String visitorSex = GetValue(datas, "VisitorSex");
            String certifNo = GetValue(datas, "CertifNo");
            String employeeID = GetValue(datas, "EmployeeID");
            String remark = GetValue(datas, "Remark");
            String familyAddr = GetValue(datas, "FamilyAddr");
            DateTime startTime;
            DateTime.TryParse(beginDate, out startTime);
            DateTime endTime;
            DateTime.TryParse(endDate, out endTime);

            int curNewVisitorLogNum = Park_charge_dao.plate.visitor.PlateVisitor.SaveVisitor(plateNumber, recordId, startTime, endTime, visitorMobilePhone, remark, certifNo, "0", 0, VisitorName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            //添加日志成功，则保存成功，下载
            if (curNewVisitorLogNum > 0)
            {
                curNewVisitorLogNum = Park_charge_dao.plate.visitor.PlateVisitor.SaveVisitorLogs(plateNumber, recordId, startTime, endTime, visitorMobilePhone, remark, certifNo, "0", 0, "", 1, "平台");
            }
          
            // The id is returned only when both saves report positive counts. For example, a
            // visitor save of 1 followed by a log save of 0 returns "" and keeps the record out of
            // the acknowledgement.
            if (curNewVisitorLogNum > 0)
            {
                return recordId;
            }

            return "";
        }


        /// <summary>
        /// Acknowledges saved visitors by sending the comma-joined record ids as recordId. The
        /// reply is only logged.
        /// </summary>
        public static void downFinishVisitor(String gids)
        {
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("recordId", gids);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "访客下载完成通知";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkmonth/downFinishVisitor", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);
        }


        static int downAllMerchant_index = 1;
        /// <summary>
        /// 全量下载商户
        /// </summary>
        public static void downAllMerchant(int current)
        {
            // Downloads merchants in pages of 10 through allDownSeller. Each merchant is upserted
            // and its balance pushed back, and each page is acknowledged. The method recurses to
            // the next page while pages keep arriving.
            downAllMerchant_index = current;
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            bizMap.Add("current", current);
            bizMap.Add("size", 10);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "全量下载商户信息";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/allDownSeller", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null && datas.Count > 0)
                    {
                        String ids = "";
                        foreach (JObject jo in datas)
                        {
                            String backId = ReceiveMerchant(jo);
                            if (!string.IsNullOrEmpty(backId))
                            {
                                // 将gid拼接成列表  
                                ids += "," + backId;
                            }
                        }
                        if (!String.IsNullOrEmpty(ids))
                        {
                            ids = ids.Substring(1);
                            downMerchantFinish(ids);
                        }

                        if (datas.Count > 0)
                        {
                            downAllMerchant_index = downAllMerchant_index + 1;
                            downAllMerchant(downAllMerchant_index);
                        }
                    }
                }
            }
        }

       /// <summary>
       /// 增量下载商户信息
       /// </summary>
        public static void downMerchant()
        {
            // This is the incremental merchant download, with one batch, no paging and serverTopic
            // in the outer map. Each item goes through ReceiveMerchant and the ids are
            // acknowledged.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("serverTopic", BSYunInfo.Topic);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("parkId", BSYunInfo.parkId);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "增量下载商户信息";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/parkSellerIncrementalDown", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);

            JObject resJson = null;
            try
            {
                resJson = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reqStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
            }
            if (resJson != null && resJson.ContainsKey("code"))
            {
                if ("1000".Equals(resJson.GetValue("code") + "") && resJson.ContainsKey("datas"))
                {
                    JArray datas = (JArray)resJson.GetValue("datas");
                    if (datas != null)
                    {
                        String ids = "";
                        foreach (JObject jo in datas)
                        {
                            String backId = ReceiveMerchant(jo);
                            if (!string.IsNullOrEmpty(backId))
                            {
                                // 将gid拼接成列表  
                                ids += "," + backId;
                            }
                        }
                        if (!String.IsNullOrEmpty(ids))
                        {
                            ids = ids.Substring(1);
                            downMerchantFinish(ids);
                        }
                    }
                }
            }
        }

        static readonly object ReceiveMerchant_lock = new object();
        private static String ReceiveMerchant(JObject datas)
        {
            // Merchant upserts are serialized by this lock. A balance or credit line that fails to
            // parse is stored as 0.
            lock (ReceiveMerchant_lock)
            {
                String SellerID = GetValue(datas, "SellerID");
                String SellerNo = GetValue(datas, "SellerNo");
                String SellerName = GetValue(datas, "SellerName");
                String Balance = GetValue(datas, "Balance");
                decimal nBalance;
                decimal.TryParse(Balance, out nBalance);
                String Creditline = GetValue(datas, "Creditline");

                decimal nCreditline;
                decimal.TryParse(Creditline, out nCreditline);

                int existNum = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Merchant where merchantId='" + SqlValue(SellerID) + "'");
                // Existing merchants are matched by merchantId and have every column overwritten.
                // createTime is reset to the database's current time on update as well as on
                // insert.
                if (existNum > 0)
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_Merchant set merchantId='" + SqlValue(SellerID) + "',merchantNo='" + SqlValue(SellerNo) + "',merchantName='" + SqlValue(SellerName) + "',balance=" + nBalance + ",creditline=" + nCreditline + ",createTime=GetDate() where merchantId='" + SqlValue(SellerID) + "'");
                }
                else
                {
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Merchant(merchantId,merchantNo,merchantName,balance,creditline,createTime) values('" + SqlValue(SellerID) + "'" + ",'" + SqlValue(SellerNo) + "'" + ",'" + SqlValue(SellerName) + "'" + "," + nBalance + "," + nCreditline + ",GetDate())");
                }


                // The downloaded balance is written to Sys_Park_Merchant again and pushed to the
                // platform through updateBalance. Each merchant received therefore causes one
                // extra request.
                updateBalance(SellerID,nBalance);//下载商户余额更新

                // An empty SellerID comes back as "", which keeps that item out of the merchant
                // finish list.
                return SellerID;
            }
        }

        /// <summary>
        /// 下载完成通知-商户
        /// </summary>
        /// <param name="gids"></param>
        public static void downMerchantFinish(String gids)
        {
            // Acknowledges downloaded merchants by sending the comma-joined SellerIDs as sellIDs.
            // The reply is only logged.
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("method", "parkmonth.downFinishVisitor");
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("sellIDs", gids);
            map.Add("biz_content", bizMap);
            map.Add("sign", Sign_BS.CreateSign(Newtonsoft.Json.JsonConvert.SerializeObject(bizMap), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            string reqStr = Newtonsoft.Json.JsonConvert.SerializeObject(map);
            string readMsg = "商户下载完成通知";
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + reqStr);
            reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkDerate/parkSellerFinish", map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);
        }

        /// <summary>
        /// Returns the token's text, or "" when the key is absent. For any casing of "sellername",
        /// "sellerName" is tried first and then "SellerName", and the one found replaces the
        /// exact-key result. A request for "SellerName" therefore also finds a JSON key written
        /// "sellerName".
        /// </summary>
        private static String GetValue(JObject json, String key)
        {
            String oValue = "";
            if (json.ContainsKey(key))
            {
                oValue = json.GetValue(key) + "";
            }
            if ("sellername".Equals(key.ToLower()))
            {
                key = "sellerName";
                if (json.ContainsKey(key))
                {
                    oValue = json.GetValue(key) + "";
                }
                else
                {
                    key = "SellerName";
                    if (json.ContainsKey(key))
                    {
                        oValue = json.GetValue(key) + "";
                    }
                }
            }

            return oValue;
        }

        /// <summary>
        /// Doubles every single quote so that text can sit inside a quoted SQL literal. For
        /// example, O'Neil becomes O''Neil. A null input is returned as null, which string
        /// concatenation then turns into an empty string.
        /// </summary>
        private static String SqlValue(String value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
