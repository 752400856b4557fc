/*
 * Connects the parking charge system to a remote parking platform. Login sends an RSA handshake
 * and gets back an AES session key; every later request body is AES-encrypted, and every reply
 * read through Post is AES-decrypted, with that shared key. After the first successful login, a
 * scheduled job starts along with a background loop that polls the platform each second. The loop
 * hands signing updates, prepayment requests and asynchronous payment results to handlers that
 * update the local database and raise payment notifications. The public upload methods report
 * entries, exits, photos, bills and payment records. Deduction runs as CheckService, then
 * applyPay, then queryOrders and getPayResult to settle pending charges, and a 401 reply in Post
 * triggers a new login.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.Quartz;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;

namespace Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车
{
    /// <summary>
    /// Every member is static, so the session key, the request counter, the polling flag and the
    /// task queue are shared by the whole process.
    /// </summary>
    class DingZhi_JieKou55_Upload
    {
        /// <summary>
        /// Marker appended to the upload_third column of in-park and out-park rows once this
        /// interface accepts the record. The ISNULL(...)+ concatenation keeps any text already in
        /// the column and adds this marker after it.
        /// </summary>
        public const string indexStr = "{dz55}";
        /// <summary>
        /// 无锡接口登录
        /// </summary>
        public static void login() {

            // The login body is plain JSON because no AES key exists yet. Only the handshake field
            // is protected: it is the park id RSA-encrypted with the configured private key.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
            data.Add("handshake", DingZhi_JieKou55_RSAUtil.RSAEncryptByPrivateKey(ParkConfig.ParkServer_DingZhi_JieKou55_parkId, ParkConfig.ParkServer_DingZhi_JieKou55_priKey));
            // A negative free-space count is clamped before sending, so -3 is reported as 0.
            data.Add("freeCount", SysParkPlateDao.ResidualSit<0?0: SysParkPlateDao.ResidualSit);

            string method = " [登录] ";
            string queryStr = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr);


            // Login posts through HttpUtil.PostByJson rather than Post, so its reply is read as
            // plain JSON. A 401 here therefore cannot re-enter login through Post's re-login path.
            string token = unit.HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/login", queryStr);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(token);
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + token);
            }
            // Unparseable text leaves json null. That case, a missing resultCode, or any code
            // other than "200" all leave aesKey as it was, so the encrypted calls keep whatever
            // key they had before.
            if (json != null && json.ContainsKey("resultCode"))
            {
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    // An empty aesKey marks the first successful login. Only then are the
                    // scheduled job and the polling loop started, so a re-login triggered by a 401
                    // in Post replaces the key without starting a second loop.
                    if (string.IsNullOrEmpty(aesKey))
                    {
                        // The server returns the AES key RSA-encrypted; it is decrypted with the
                        // same private key that signed the handshake.
                        aesKey = json.GetValue("aesKey").ToString();
                        aesKey = DingZhi_JieKou55_RSAUtil.RSADecryptByPrivateKey(aesKey, ParkConfig.ParkServer_DingZhi_JieKou55_priKey);
                        //启动定时上传可用车位数量
                        DingZhi_JieKou55_Quartz.Start();

                        heartbeatLink();
                    }
                    else
                    {
                        // Re-login path: the key is replaced in place. Later Post and AesEncrypt
                        // calls read the static field on each call, so they use the new key at
                        // once.
                        aesKey = json.GetValue("aesKey").ToString();
                        aesKey = DingZhi_JieKou55_RSAUtil.RSADecryptByPrivateKey(aesKey, ParkConfig.ParkServer_DingZhi_JieKou55_priKey);
                    }







                }
            }
        }

        /// <summary>
        /// Hands the poll loop to the shared task queue with type 0, so login can return while
        /// heartbeatLink_thread keeps running until runFlag is cleared.
        /// </summary>
        private static void heartbeatLink()
        {
            addQueue(asyncTaskQueue, 0, null);
        }

        /// <summary>
        /// Session key from the last successful login; empty until the first one. Every encrypted
        /// request body, the uploadKey in UploadImage and every reply decoded by Post use it.
        /// </summary>
        private static string aesKey = "";




    




        /// <summary>
        /// 心跳轮询
        /// </summary>
        private static void heartbeatLink_thread()
        {
            // One poll per iteration followed by a 1 s pause, repeated until DisposeQueue clears
            // runFlag. Each message is handled on this same thread before the next poll starts.
            string method = " [心跳轮询] ";
            while (runFlag)
            {
                // The poll is a body-less POST with the park code only in the query string. Post
                // sets no ContentLength and writes nothing when data is null.
                string url = ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/pool" + "?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId;
                string token = Post(url, null);
                // Post returns an empty string on timeout, network error, a non-200 status or a
                // 401, so those cases are skipped here and the loop simply waits and polls again.
                if (!string.IsNullOrEmpty(token))
                {
                    logs.NetWorkLog.Save("收到服务端数据：" + method + token);
                    JObject json = null;
                    try
                    {
                        json = (JObject)JsonConvert.DeserializeObject(token);
                    }
                    catch (Exception ex)
                    {
                        logs.NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + token);
                    }
                    // Only replies carrying bizType are dispatched. A value other than the three
                    // listed falls through the switch, so that message is dropped and at most one
                    // message is handled per poll.
                    if (json != null && json.ContainsKey("bizType"))
                    {
                        switch (json.GetValue("bizType").ToString())
                        {
                            case "SIGN_INFO":
                                SIGN_INFO(json);
                                break;
                            case "ADVANCE_PAYMENT":
                                ADVANCE_PAYMENT(json);
                                break;
                            case "PAYMENT_RESULT":
                                PAYMENT_RESULT(json);
                                break;
                        }

                    }
                }

                try
                {
                    // Caps polling at about one request per second plus request time. With the 5 s
                    // timeouts in Post, an unreachable server slows the loop to roughly one
                    // attempt every 6 s.
                    System.Threading.Thread.Sleep(1000);
                }
                catch (Exception) { }
            }
        }



        /// <summary>
        /// 签约查询结果返回
        /// </summary>
        /// <param name="json"></param>
        static void SIGN_INFO(JObject json)
        {

            // Missing fields become empty strings. A message without plateNo therefore runs the
            // update with plateNumber=''.
            string plateNo = "";
            if (json.ContainsKey("plateNo"))
            {
                plateNo = json.GetValue("plateNo").ToString();
            }
            string signStatus = "";
            if (json.ContainsKey("signStatus"))
            {
                signStatus = json.GetValue("signStatus").ToString();
            }

            int autopay = 0;
            // Only a signStatus of exactly "1" enables autopay. Any other value, including a
            // missing field, writes 0.
            if ("1".Equals(signStatus))
            {
                autopay = 1;
            }
            else
            {
                autopay = 0;
            }
            // The update hits every in-park row with this plate number, not one record id.
            // EscapeSql doubles any quote in the plate text before it is placed in the literal.
            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set autopay="+ autopay +"" +
                " where plateNumber='"+ EscapeSql(plateNo) + "'");
        }


        /// <summary>
        /// 进场请求发起预缴费
        /// </summary>
        /// <param name="json"></param>
        static void ADVANCE_PAYMENT(JObject json) {

            // The platform asks for the current bill of a car still in the park. This handler only
            // extracts the fields; UploadFee computes the fee and sends the bill.
            string plateNo = "";
            if (json.ContainsKey("plateNo"))
            {
                plateNo = json.GetValue("plateNo").ToString();
            }

            string plateColor = "";
            if (json.ContainsKey("plateColor"))
            {
                plateColor = json.GetValue("plateColor").ToString();
            }
            // plateColor is already a numeric code here. A missing or non-numeric value parses to
            // 0 and is copied unchanged into the bill.
            int.TryParse(plateColor, out int pc);
            string recordId = "";
            if (json.ContainsKey("recordId"))
            {
                recordId = json.GetValue("recordId").ToString();
            }
            // The recordId from the request is copied into the bill body, so the reply carries the
            // same id the platform sent.
            UploadFee(recordId, plateNo,pc);
        }



        /// <summary>
        /// 订单支付结果--无感支付异步通知
        /// </summary>
        /// <param name="json"></param>
        static void PAYMENT_RESULT(JObject json)
        {
            // Handles an asynchronous payment notification. Every field is optional and falls back
            // to an empty string or 0 when absent.
            string plateNo = "";
            if (json.ContainsKey("plateNo"))
            {
                plateNo = json.GetValue("plateNo").ToString();
            }

            string billId = "";
            if (json.ContainsKey("billId"))
            {
                billId = json.GetValue("billId").ToString();
            }


            string actualPayStr = "";
            if (json.ContainsKey("actualPay"))
            {
                actualPayStr = json.GetValue("actualPay").ToString();
            }

            // Amounts arrive as integer hundredths and are converted with two decimals: actualPay
            // 1250 becomes 12.50. A missing or non-numeric value becomes 0.00.
            int.TryParse(actualPayStr, out int actualPay);
            decimal payMoney = Math.Round(actualPay * 0.01m,2);

            string payStatusStr = "";
            if (json.ContainsKey("payStatus"))
            {
                payStatusStr = json.GetValue("payStatus").ToString();
            }
            int.TryParse(payStatusStr, out int payStatus);


            string transAmountStr = "";
            if (json.ContainsKey("transAmount"))
            {
                transAmountStr = json.GetValue("transAmount").ToString();
            }
            int.TryParse(transAmountStr, out int transAmount);
            // transAmount, not actualPay, is the figure used as the prepayment amount below
            // (msg2.Money).
            decimal payMoney2 = Math.Round(transAmount * 0.01m, 2);

            string discountAmountStr = "";
            if (json.ContainsKey("discountAmount"))
            {
                discountAmountStr = json.GetValue("discountAmount").ToString();
            }
            int.TryParse(discountAmountStr, out int discountAmount);
            decimal payMoney3 = Math.Round(discountAmount * 0.01m, 2);


            string dealTime = "";
            if (json.ContainsKey("dealTime"))
            {
                dealTime = json.GetValue("dealTime").ToString();
            }
            // A missing or empty dealTime is replaced by the local current time in the same
            // yyyy-MM-dd HH:mm:ss format the other requests use.
            if (string.IsNullOrEmpty(dealTime)) {
                dealTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // orderCode takes precedence over billId as the order number used for the duplicate
            // check and for the saved prepayment. billId is only the fallback when orderCode is
            // absent.
            string orderNumber = billId;
            if (json.ContainsKey("orderCode"))
            {
                orderNumber = json.GetValue("orderCode").ToString();
            }

            string paidTypeStr = "";
            if (json.ContainsKey("paidType"))
            {
                paidTypeStr = json.GetValue("paidType").ToString();
            }
            int.TryParse(paidTypeStr, out int paidType);

            // paidType values 0 to 4 each pick a channel label. A missing or non-numeric paidType
            // parses to 0 and gets the case-0 label. Any other number, such as 7, keeps the
            // default, which matches case 2.
            string payChannel = "微信";
            switch (paidType) {
                case 0:
                    payChannel = "现金";
                    break;
                case 1:
                    payChannel = "支付宝";
                    break;
                case 2:
                    payChannel = "微信";
                    break;
                case 3:
                    payChannel = "银联";
                    break;
                case 4:
                    payChannel = "ETC";
                    break;
            }





            // Only payStatus 1 records a payment. A status of 2 is logged as a failed deduction
            // and any other value as not yet completed; neither changes the database.
            if (payStatus == 1)
            {//1 扣款完成
                string msg = "失败";

                int hcount = 0;
                // An empty order number skips the lookup and counts as new. Otherwise a pay-detail
                // row whose yunOrderNumber equals it marks this notification as already handled.
                if (string.IsNullOrEmpty(orderNumber))
                {
                    hcount = 0;
                }
                else {
                    hcount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + EscapeSql(orderNumber) + "'");
                }
                // A repeated notification is logged and reported as success, but no prepayment is
                // saved and no callback or socket push is sent for it.
                if (hcount > 0)
                {
                    logs.NetWorkLog.Save("无锡支付回调-订单号已存在：" + orderNumber);
                    msg = "成功";
                }
                else {
                    // Payments arriving here are stored with prepay type 1. applyPay stores its
                    // own deductions with type 3, which is the type queryOrders and
                    // UploadPayRecord look for.
                    int prePayType = 1;
                    Park_common.entity.otherPay.PayMsg msg2 = new Park_common.entity.otherPay.PayMsg();
                    msg2.PlateNumber = plateNo;
                    msg2.Money = payMoney2;
                    msg2.PrePayType = prePayType;
                    // Enum.GetName returns the member name for the numeric type, or null when the
                    // enum has no member with that value.
                    msg2.PrePayTypeStr = System.Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), msg2.PrePayType);

                    try
                    {
                        //先判断是否在场内
                        int c = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + EscapeSql(plateNo) + "'");
                        // The car must still have an in-park row; otherwise the outcome is logged
                        // with the plate and nothing is saved or notified.
                        if (c <= 0)
                        {
                            msg = "场内找不到此车牌：" + plateNo;
                        }
                        else {

                            // A zero or negative amount skips billing and saving but still counts
                            // as success, so the callback and socket push below still run.
                            if (msg2.Money > 0)
                            {
                                // The fee is recomputed as at an exit (cIOType 2) under the admin
                                // account. The plate colour is fixed to blue and inWay to 1 rather
                                // than taken from the notification.
                                ControlInfo control = new ControlInfo();
                                control.cIOType = 2;
                                PlateInfo plateInfo = new PlateInfo();
                                plateInfo.VNumber = plateNo;
                                plateInfo.PlateColor = "蓝色";
                                plateInfo.inWay = 1;
                                ParkPlateInfo plate = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(control, plateInfo, "admin", true);
                                // Saving happens only when billing reports '计费成功' or '免费车辆'.
                                // Otherwise that billing message, or '计费失败' when no plate info
                                // comes back, becomes the logged outcome.
                                if (plate == null || (!"计费成功".Equals(plate.billMsg) && !"免费车辆".Equals(plate.billMsg)))
                                {
                                    msg = plate == null ? "计费失败" : plate.billMsg;
                                }
                                else
                                {//计费正常进行预缴使用

                                    string payStatusStr2 = "支付成功";
                                    if (payStatus == 3)
                                    {
                                        payStatusStr2 = "支付中";
                                    }
                                    Park_common.entity.unit.ResultVO resultVO = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(plate, orderNumber, msg2.Money, prePayType, payStatusStr2, orderNumber, dealTime, payChannel);
                                    // Only a result Code of 1 counts as saved. Any other code is
                                    // logged as a database failure and suppresses the
                                    // notifications below.
                                    if (resultVO.Code != 1) //更新失败，不更改记录
                                    {
                                        msg = "数据库保存失败";
                                    }
                                    else msg = "成功";
                                }

                            }
                            else msg = "成功";


                            //支付成功，发送支付成功提示
                            if ("成功".Equals(msg))
                            {
                                // MsgType 3 and Code 200 are the same values notice uses for a
                                // successful deduction, so listeners see both paths alike.
                                msg2.MsgType = 3;
                                msg2.Code = 200;
                                msg2.Message = msg;
                                //调用回调方法
                                Park_charge.otherPay.common.MyDelegate.onPayMsg?.Invoke(msg2);

                                //向自然车主发送支付成功推送
                                if ("成功".Equals(msg) && otherPay.myServer.SocketService.clientList != null && otherPay.myServer.SocketService.clientList.Count > 0)
                                {

                                    // Connected socket clients get the PayMsg wrapped in an AllMsg
                                    // with Code 1. Nothing is sent when the client list is null or
                                    // empty.
                                    Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 3;
                                    allMsg.Data = msg2;
                                    otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                }
                            }

                        }

                    }
                    catch (Exception ex) {
                        // Any exception from billing, saving or notifying is logged with the
                        // plate. msg keeps its last value, which the log line below then reports.
                        logs.NetWorkLog.Save(plateNo + "|支付结果处理异常：" + ex.Message);
                    }
                }


                logs.NetWorkLog.Save(plateNo + "|支付结果：" + msg);
            }
            else {
                string msg = "未完成扣款";
                if (payStatus == 2) {
                    msg = "扣款失败";
                }

                logs.NetWorkLog.Save(plateNo + "|支付结果：" + msg);
            }


        }




        /// <summary>
        /// Type 0 runs the poll loop inside TaskQueue.Run; any other type returns 1 at once.
        /// Because the method is async void, heartbeatLink returns to login without waiting for the
        /// loop.
        /// </summary>
        private static async void addQueue(AsyncTaskQueue TaskQueue, int type, ParkPlateInfo plate)
        {
            int result = await TaskQueue.Run(() =>
            {
                switch (type)
                {
                    case 0:
                        heartbeatLink_thread();
                        break;
                    default:
                        break;
                }
                return 1;
            });
        }


        /// <summary>
        /// The queue that hosts the poll loop, configured with AutoCancelPreviousTask and
        /// UseSingleThread both false. DisposeQueue disposes it.
        /// </summary>
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false
        };
        /// <summary>
        /// Loop condition for heartbeatLink_thread. DisposeQueue clears it, and no code in this
        /// class sets it back to true, so polling does not resume after a stop.
        /// </summary>
        private static bool runFlag = true;

        /// <summary>
        /// 关闭定时任务
        /// </summary>
        public static void DisposeQueue()
        {
            // runFlag is cleared before the queue is disposed, so the loop ends at its next check.
            // A poll already under way still finishes its request and its 1 s sleep.
            runFlag = false;
            asyncTaskQueue.Dispose();
        }






        /// <summary>
        /// 签约信息查询
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static bool CheckService(ParkPlateInfo plate)
        {
            // Asks the platform whether this plate is signed up for deduction. The answer is
            // copied into both the in-park row and the plate object the caller keeps using.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("plateNo", plate.plateNumber);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
            // Colour names map to codes 1 to 6, and an unrecognised or empty colour sends 0. The
            // same table appears in applyPay, UploadCarIn, UploadCarOut and uploadAbnormalBill, so
            // a change must be made in each.
            switch (plate.plateColor)
            {
                case "蓝色":
                    data.Add("plateColor", 1);
                    break;
                case "黄色":
                    data.Add("plateColor", 2);
                    break;
                case "白色":
                    data.Add("plateColor", 3);
                    break;
                case "黑色":
                    data.Add("plateColor", 4);
                    break;
                case "绿色":
                    data.Add("plateColor", 5);
                    break;
                case "黄绿色":
                    data.Add("plateColor", 6);
                    break;
                default:
                    data.Add("plateColor", 0);
                    break;
            }




            string method = " [签约信息查询] ";
            string queryStr = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr);
            // The JSON is AES-encrypted with the session key and sent as raw bytes through Post,
            // which also decrypts the reply before it is parsed here.
            byte[] sendBytes = DingZhi_JieKou55_RSAUtil.AesEncrypt(aesKey, queryStr);
            string token = Post(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/checkService?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId, sendBytes);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(token);
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + token);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    string noSenseStr = "";
                    if (json.ContainsKey("noSense")) {
                        noSenseStr = json.GetValue("noSense").ToString();
                    }
                    // A missing or non-numeric noSense or departurePay falls back to 0, which
                    // makes the method return false.
                    int.TryParse(noSenseStr, out int noSense);

                    string moneyLimitStr = "";
                    if (json.ContainsKey("moneyLimit"))
                    {
                        moneyLimitStr = json.GetValue("moneyLimit").ToString();
                    }
                    // moneyLimit arrives as hundredths and is stored with two decimals, so 3000
                    // becomes 30.00. A limit of 0 is treated by applyPay as no cap.
                    long.TryParse(moneyLimitStr, out long moneyLimit);
                    decimal limitMoney = Math.Round(moneyLimit * 0.01m, 2);

                    string departurePayStr = "";
                    if (json.ContainsKey("departurePay"))
                    {
                        departurePayStr = json.GetValue("departurePay").ToString();
                    }
                    int.TryParse(departurePayStr, out int departurePay);

                    // The update targets plate.inParkId, so that id must already point at the
                    // car's in-park row.
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set autopay="+ noSense +""+
                        ",pay_model="+departurePay +",autopaylimit="+ limitMoney + " where id="+plate.inParkId+"");
                    plate.autopay = noSense;
                    plate.pay_model = departurePay;
                    plate.autopaylimit = limitMoney;

                    // True only when both noSense and departurePay are 1. A failed request, an
                    // unparseable reply or a non-200 code returns false and leaves the row and the
                    // plate unchanged.
                    return plate.autopay == 1 && plate.pay_model == 1;
                }
            }
            return false;
        }


        /// <summary>
        /// 申请支付扣款
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static bool applyPay(ParkPlateInfo plate) {
            // A zero or negative amount never reaches the platform.
            if (plate.nowPayMoney <= 0)
            {
                logs.NetWorkLog.Save(plate.plateNumber + "|费用0元，此次不发起支付");
                return false;
            }
            //判断是否达到无感支付条件
            bool a = plate.autopay == 1 && plate.pay_model==1 && plate.nowPayMoney > 0 &&
                (plate.autopaylimit == 0 || (plate.autopaylimit > 0) && (plate.nowPayMoney <= plate.autopaylimit));

            // Deduction needs autopay 1, pay_model 1, a positive amount, and an amount within
            // autopaylimit, where a limit of 0 means no cap. Limit 20.00 with amount 25.00 stops
            // here; limit 0 with amount 25.00 goes on.
            if (a) {
                //判断是否已经存在无感支付订单，且成功
                int prepay = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where prepayType=3 and yunOrderNumber='"+ EscapeSql(plate.parkInOutOrder) + "'");
                if (prepay > 0) {
                    logs.NetWorkLog.Save(plate.plateNumber + "|已存在无感支付订单，此次不发起支付");
                    return false;
                }
            }
            else {
                logs.NetWorkLog.Save(plate.plateNumber + "|未签约或超额，此次不发起支付");
                return false;
            }


            Dictionary<string, object> data = new Dictionary<string, object>();
            // The park order number is sent both as recordId and, further down, as billId.
            data.Add("recordId", plate.parkInOutOrder);
            data.Add("plateNo", plate.plateNumber);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
            switch (plate.plateColor)
            {
                case "蓝色":
                    data.Add("plateColor", 1);
                    break;
                case "黄色":
                    data.Add("plateColor", 2);
                    break;
                case "白色":
                    data.Add("plateColor", 3);
                    break;
                case "黑色":
                    data.Add("plateColor", 4);
                    break;
                case "绿色":
                    data.Add("plateColor", 5);
                    break;
                case "黄绿色":
                    data.Add("plateColor", 6);
                    break;
                default:
                    data.Add("plateColor", 0);
                    break;
            }
            data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("exitCode", plate.OutParkControlNumber.ToString());
            data.Add("billId", plate.parkInOutOrder);
            data.Add("billTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // Money is sent as integer hundredths after Math.Round to two places with its default
            // to-even rule: 12.345 rounds to 12.34 and is sent as 1234.
            data.Add("actualPay",(int)(Math.Round(plate.nowPayMoney,2)*100));
            data.Add("payStatus", 0);



            data.Add("carStock", 0);



            string method = " [申请支付扣款] ";
            string queryStr = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr);
            byte[] sendBytes = DingZhi_JieKou55_RSAUtil.AesEncrypt(aesKey, queryStr);
            string token = Post(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/applyPay?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId, sendBytes);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(token);
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + token);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    string payStatusStr = "";
                    if (json.ContainsKey("payStatus")) {
                        payStatusStr = json.GetValue("payStatus").ToString();
                    }

                    string dealTimeStr = "";
                    if (json.ContainsKey("dealTime")) {
                        dealTimeStr = json.GetValue("dealTime").ToString();
                    }

                    string orderCodeStr = "";
                    if (json.ContainsKey("orderCode"))
                    {
                        orderCodeStr = json.GetValue("orderCode").ToString();
                    }

                    // A payStatus of "3" with pay_model 1 is a deduction still in progress. A
                    // type-3 record is saved under the park order with the in-progress text and
                    // last argument 1, and the exit notice is sent without waiting for the
                    // asynchronous result.
                    if ("3".Equals(payStatusStr) && plate.pay_model == 1)
                    {//无感支付已下发，等待异步通知
                        //直接保存无感支付记录
                        Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(plate, "", plate.nowPayMoney, 3, "无感支付", plate.parkInOutOrder, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),"无感支付扣款中",1);
                        //离场提示
                        notice(plate);
                        return true;
                    }
                    else if ("1".Equals(payStatusStr)) {
                        // A payStatus of "1" means the charge completed at once. The record is
                        // saved under the platform's orderCode instead of the park order, with
                        // last argument 0, and the notice is sent.
                        Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(plate, "", plate.nowPayMoney, 3, "无感支付", orderCodeStr, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "无感支付扣款成功",0);
                        //离场提示
                        notice(plate);
                        return true;
                    }

                }
            }


            // Any other status, a non-200 code or an unreadable reply returns false and saves
            // nothing.
            return false;
        }

        /// <summary>
        /// 无感支付成功
        /// </summary>
        /// <param name="plate"></param>
        static void notice(ParkPlateInfo plate)
        {
            // Does nothing unless ParkNetPay_Type is 1. When it is, the same PayMsg goes to the
            // delegate, to PayMsgThread.onPayMsg and to any connected socket clients.
            if (ParkConfig.ParkNetPay_Type == 1)
            {
                string msg = "成功";
                Park_common.entity.otherPay.PayMsg msg2 = new Park_common.entity.otherPay.PayMsg();
                msg2.PlateNumber = plate.plateNumber;
                msg2.Money = plate.nowPayMoney;
                msg2.PrePayType = 3;
                msg2.PrePayTypeStr = System.Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), msg2.PrePayType);
                msg2.MsgType = 3;
                msg2.Code = 200;
                msg2.Message = msg;
                //调用回调方法
                Park_charge.otherPay.common.MyDelegate.onPayMsg?.Invoke(msg2);
                // The log shows "【支付成功】" when Code is 200 and otherwise the message text; Code is
                // set to 200 just above.
                logs.NetWorkLog.Save("正常发送|" + msg2.PlateNumber + " |支付结果通知：" + (msg2.Code == 200 ? "【支付成功】" : msg2.Message) + "|金额：" + msg2.Money + "|类型：" + msg2.PrePayTypeStr);

                //调用PayMsgThread.onPayMsg方法，用于内网常规支付对接
                PayMsgThread.onPayMsg(msg2);

                //向自然车主发送支付成功推送
                if ("成功".Equals(msg) && otherPay.myServer.SocketService.clientList != null && otherPay.myServer.SocketService.clientList.Count > 0)
                {

                    Park_common.entity.otherPay.myentity.AllMsg allMsg = new Park_common.entity.otherPay.myentity.AllMsg();
                    allMsg.Code = 1;
                    allMsg.Message = "成功";
                    allMsg.MsgType = 3;
                    allMsg.Data = msg2;
                    otherPay.myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                }
            }
        }



        /// <summary>
        /// 查询最近3天的支付订单
        /// </summary>
        public static void queryOrders()
        {
            //得到近3天
            DateTime dateTime = DateTime.Now;
            // The window starts three days before now. The formatted string is compared with
            // ChargeTime inside the SQL text.
            dateTime = dateTime.AddDays(-3);
            string user_date = dateTime.ToString("yyyy-MM-dd HH:mm:ss");

            DataTable dt = null;
            try
            {
                // At most the 10 newest rows with prepayType 3 and status 1 in the window are
                // examined per call. A query error is swallowed and leaves dt null, so the call
                // does nothing.
                dt = DBHelper.ExecuteDataTable("select Top 10 * from Sys_Park_OutParkRecords_PayDetails where prepayType=3 and status=1 and ChargeTime>='" + user_date + "'  ORDER BY ChargeTime desc");
            }
            catch (Exception) { }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int.TryParse(dt.Rows[i]["id"].ToString(), out int id);
                    string yunOrderNumber = dt.Rows[i]["yunOrderNumber"].ToString();




                    string yunPayTime = dt.Rows[i]["yunPayTime"].ToString();
                    // yunPayTime becomes the exit time of an abnormal bill; a blank or unparseable
                    // value becomes DateTime.MinValue.
                    DateTime.TryParse(yunPayTime,out DateTime outParkTime);
                    string plateNumber = dt.Rows[i]["plateNumber"].ToString();
                    string ChargeTime = dt.Rows[i]["ChargeTime"].ToString();
                    string InParkTime = dt.Rows[i]["InParkTime"].ToString();
                    DateTime.TryParse(InParkTime,out DateTime inParkTime);
                    DateTime.TryParse(ChargeTime,out DateTime chargeTime);
                    string prePayMoney = dt.Rows[i]["prePayMoney"].ToString();

                    decimal.TryParse(prePayMoney, out decimal prePayMoney2);


                    // Rows pending 180 minutes or more are reported as abnormal bills, and younger
                    // ones are polled with getPayResult. A row charged 200 minutes ago goes to
                    // uploadAbnormalBill and one charged 30 minutes ago to getPayResult. An
                    // unparseable ChargeTime parses to MinValue and always counts as old.
                    if ((DateTime.Now - chargeTime).TotalMinutes >= 180) {//超过3小时未收到回调，上传异常
                        ParkPlateInfo plateInfo = new ParkPlateInfo();
                        plateInfo.parkInOutOrder = yunOrderNumber;
                        plateInfo.plateNumber = plateNumber;
                        plateInfo.InParkTime = inParkTime;
                        plateInfo.OutParkTime = outParkTime;
                        plateInfo.prePayMoney = prePayMoney2;
                        // The pay-detail row holds no plate colour, so it is read from the
                        // out-park record with the same order number.
                        plateInfo.plateColor = DBHelper.ExecuteValue("select plateColor from Sys_Park_OutParkRecords where parkInOutOrder='"+EscapeSql(yunOrderNumber)+"'");
                        uploadAbnormalBill(plateInfo, yunOrderNumber, id);
                    }
                    else getPayResult(plateNumber, yunOrderNumber,id,chargeTime);

                }
            }
        }

        /// <summary>
        /// 账单支付扣费结果查询
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <param name="billId"></param>
        /// <param name="id"></param>
        static void getPayResult(string plateNumber,string billId,long id,DateTime time) {
            // Asks the platform for the outcome of one pending deduction, identified by billId and
            // plate number.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("billId", billId);
            data.Add("plateNo", plateNumber);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);



            string method = " [账单支付扣费结果查询] ";
            string queryStr = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr);
            byte[] sendBytes = DingZhi_JieKou55_RSAUtil.AesEncrypt(aesKey, queryStr);
            string token = Post(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/getPayResult?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId, sendBytes);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(token);
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + token);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    string plateNo = "";
                    if (json.ContainsKey("plateNo"))
                    {
                        plateNo = json.GetValue("plateNo").ToString();
                    }

                    if (json.ContainsKey("billId"))
                    {
                        billId = json.GetValue("billId").ToString();
                    }

                    string actualPayStr = "";
                    if (json.ContainsKey("actualPay"))
                    {
                        actualPayStr = json.GetValue("actualPay").ToString();
                    }

                    int.TryParse(actualPayStr, out int actualPay);
                    decimal payMoney = Math.Round(actualPay * 0.01m, 2);

                    string payStatusStr = "";
                    if (json.ContainsKey("payStatus"))
                    {
                        payStatusStr = json.GetValue("payStatus").ToString();
                    }
                    int.TryParse(payStatusStr, out int payStatus);

                    string dealTime = "";
                    if (json.ContainsKey("dealTime"))
                    {
                        dealTime = json.GetValue("dealTime").ToString();
                    }
                    if (string.IsNullOrEmpty(dealTime))
                    {
                        dealTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    string orderNumber = "";
                    if (json.ContainsKey("orderCode"))
                    {
                        orderNumber = json.GetValue("orderCode").ToString();
                    }

                    // Only a completed deduction changes the local row. Status goes to 0,
                    // orderCode replaces both order numbers, and dealTime (or now) becomes
                    // yunPayTime. With status 0, queryOrders no longer selects the row; any other
                    // status leaves it pending for the next call.
                    if (payStatus == 1)
                    {//1 扣款完成
                        //改为正常
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_PayDetails set status=0,orderNumber='"+EscapeSql(orderNumber)+"',yunOrderNumber='"+ EscapeSql(orderNumber) + "',yunPayTime='"+ EscapeSql(dealTime) + "',yunPayChannel='无感支付成功' where id="+id+"");
                    }
                }
            }
        }


        /// <summary>
        /// 进场数据上传
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="reUpload"></param>
        public static void UploadCarIn(ParkPlateInfo plate, int reUpload)
        {
            // Reports an entry. reUpload is sent unchanged, and UploadInOutData always passes 1.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("recordId", plate.parkInOutOrder);
            data.Add("plateNo", plate.plateNumber);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
            data.Add("inChannel", plate.InParkControlNumber.ToString());
            data.Add("entryCode", plate.InParkControlNumber.ToString());
            data.Add("totalBerthNum", SysParkPlateDao.AllTotalCount);
            // totalBerthNum and openBerthNum both carry AllTotalCount. freeBerthNum and freeCount
            // both carry ResidualSit, which is not clamped at 0 here as it is in login.
            data.Add("openBerthNum", SysParkPlateDao.AllTotalCount);
            data.Add("freeBerthNum", SysParkPlateDao.ResidualSit);
            data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // authType 0 is sent as parkingType 1; every other authType is sent as 2.
            data.Add("parkingType", plate.authType == 0 ? 1 : 2);//区分停车计费车 和以车管车
            switch (plate.plateColor)
            {
                case "蓝色":
                    data.Add("plateColor", 1);
                    break;
                case "黄色":
                    data.Add("plateColor", 2);
                    break;
                case "白色":
                    data.Add("plateColor", 3);
                    break;
                case "黑色":
                    data.Add("plateColor", 4);
                    break;
                case "绿色":
                    data.Add("plateColor", 5);
                    break;
                case "黄绿色":
                    data.Add("plateColor", 6);
                    break;
                default:
                    data.Add("plateColor", 0);
                    break;
            }
            data.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // plateType depends only on colour: blue plates report 1, and every other colour,
            // including empty, reports 3.
            data.Add("plateType", ("蓝色".Equals(plate.plateColor)) ? 1 : 3);//1-小型车 2-中型车 3-大型车
            data.Add("freeCount", SysParkPlateDao.ResidualSit);
            data.Add("reUpload", reUpload);




            string method = " [上传入场记录] ";
            string queryStr = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr);
            byte[] sendBytes = DingZhi_JieKou55_RSAUtil.AesEncrypt(aesKey, queryStr);
            string token = Post(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/carIn?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId, sendBytes);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(token);
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + token);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                // On resultCode 200 the row is first marked with indexStr, then the signing fields
                // from the same reply are stored, then the entry photo is sent. A later failure
                // does not remove the marker, and each accepted upload appends another copy of it.
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    //这里存储的是收到服务器的返回
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.inParkId);


                    string noSenseStr = "";
                    if (json.ContainsKey("noSense"))
                    {
                        noSenseStr = json.GetValue("noSense").ToString();
                    }
                    int.TryParse(noSenseStr, out int noSense);

                    string moneyLimitStr = "";
                    if (json.ContainsKey("moneyLimit"))
                    {
                        moneyLimitStr = json.GetValue("moneyLimit").ToString();
                    }
                    long.TryParse(moneyLimitStr, out long moneyLimit);
                    decimal limitMoney = Math.Round(moneyLimit * 0.01m, 2);

                    string departurePayStr = "";
                    if (json.ContainsKey("departurePay"))
                    {
                        departurePayStr = json.GetValue("departurePay").ToString();
                    }
                    int.TryParse(departurePayStr, out int departurePay);

                    // Same storage as in CheckService, fed here by the carIn reply. Missing fields
                    // write 0 for autopay and pay_model and 0.00 for the limit.
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set autopay=" + noSense + "" +
                        ",pay_model=" + departurePay + ",autopaylimit=" + limitMoney + " where id="+plate.inParkId+"");
                    plate.autopay = noSense;
                    plate.pay_model = departurePay;
                    plate.autopaylimit = limitMoney;

                    //照片上传
                    UploadImage(plate, 1, reUpload);
                }
            }
        }


        /// <summary>
        /// 出场数据上传
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="reUpload"></param>
        public static void UploadCarOut(ParkPlateInfo plate, int reUpload)
        {
            // An exit record without a park order number is marked as uploaded and returns without
            // contacting the platform.
            if (string.IsNullOrEmpty(plate.parkInOutOrder))
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId);
                return;
            }
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("recordId", plate.parkInOutOrder);
            data.Add("plateNo", plate.plateNumber);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
            data.Add("inChannel", plate.InParkControlNumber.ToString());
            data.Add("totalBerthNum", SysParkPlateDao.AllTotalCount);
            data.Add("openBerthNum", SysParkPlateDao.AllTotalCount);
            data.Add("freeBerthNum", SysParkPlateDao.ResidualSit);
            data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("parkingType", plate.authType == 0 ? 1 : 2);//区分停车计费车 和以车管车
            data.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("entryCode", plate.InParkControlNumber.ToString());
            data.Add("exitCode", plate.OutParkControlNumber.ToString());
            switch (plate.plateColor)
            {
                case "蓝色":
                    data.Add("plateColor", 1);
                    break;
                case "黄色":
                    data.Add("plateColor", 2);
                    break;
                case "白色":
                    data.Add("plateColor", 3);
                    break;
                case "黑色":
                    data.Add("plateColor", 4);
                    break;
                case "绿色":
                    data.Add("plateColor", 5);
                    break;
                case "黄绿色":
                    data.Add("plateColor", 6);
                    break;
                default:
                    data.Add("plateColor", 0);
                    break;
            }
            data.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("freeCount", SysParkPlateDao.ResidualSit);
            data.Add("reUpload", reUpload);
            // shouldPay is the receivable. actualPay adds the amount paid now to the prepayment,
            // so 5.00 now plus 10.00 prepaid is sent as 1500.
            data.Add("shouldPay", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            data.Add("actualPay", (int)(Math.Round(plate.nowPayMoney + plate.prePayMoney, 2) * 100));
            data.Add("outType", 1);//出场类型(1有牌车正常出场 2业务性闸机开闸数据 3预约车出场(微信消息已付款出场) 4管理员手动开闸)

            string method = " [上传出场记录] ";
            string queryStr = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr);
            byte[] sendBytes = DingZhi_JieKou55_RSAUtil.AesEncrypt(aesKey, queryStr);
            string token = Post(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/carOut?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId, sendBytes);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(token);
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + token);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                // After acceptance the row is marked, then the exit photo and the payment record
                // are sent in that order. Their replies are only logged.
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {

                    //这里存储的是收到服务器的返回
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId);

                    //照片上传
                    UploadImage(plate, 2, reUpload);
                    //账单支付记录上报
                    UploadPayRecord(plate, reUpload);
                }
            }
        }



        /// <summary>
        /// 账单支付记录上报
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="reUpload"></param>
        public static void UploadPayRecord(ParkPlateInfo plate, int reUpload)
        {
            // Reports the bill of a finished visit. The reply is only written to the log, and no
            // local row is changed.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("billId", plate.parkInOutOrder);
            data.Add("recordId", plate.parkInOutOrder);
            data.Add("plateNo", plate.plateNumber);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
            data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("shouldPay", (int)(Math.Round(plate.receiveMoney, 2)*100));
            data.Add("actualPay", (int)(Math.Round(plate.nowPayMoney+plate.prePayMoney,2) * 100));
            // transAmount carries the prepaid part alone and discountPay the free amount, both as
            // integer hundredths rounded like actualPay.
            data.Add("transAmount", (int)(Math.Round(plate.prePayMoney, 2) * 100));
            data.Add("discountPay", (int)(Math.Round(plate.freeMoney, 2) * 100));
            data.Add("billTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("dealTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // paidType is always 2 in this report, whatever channel was actually used.
            int paidType = 2;//0 现金 1 支付宝 2 微信 3 银联 4 ETC
            data.Add("paidType", paidType);
            
            data.Add("payType", 103);//101无感预约支付 102 定时计划任务 103 离场扣费 104 手动补缴


            //无感预约支付订单
            int hcount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where prepayType=3 and yunOrderNumber='" + EscapeSql(plate.parkInOutOrder) + "'");
            // A type-3 deduction row for this park order switches payType to 101 and billWay to 1.
            // Otherwise payType stays 103 and billWay is 0.
            if (hcount > 0)
            {
                data["payType"] = 101;
            }
            else if (plate.prePayMoney>0) {
                //线下收费
                data["payType"] = 103;
            }

            data.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("billWay", hcount>0?1:0);//0 离场结算 1 支付享预约
            data.Add("reUpload", reUpload);

            string method = " [上传停车账单支付记录] ";
            string queryStr = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr);
            byte[] sendBytes = DingZhi_JieKou55_RSAUtil.AesEncrypt(aesKey, queryStr);
            string token = Post(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/uploadPayRecord?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId, sendBytes);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);
        }


        /// <summary>
        /// 账单信息上报
        /// </summary>
        public static void UploadFee(string recordId, string plateNumber, int plateColor)
        {
            // Builds the reply to an ADVANCE_PAYMENT request. The bill goes under "params", and
            // "success" tells whether billing worked.
            Dictionary<string, object> msg = new Dictionary<string, object>();

            // requestId is a process-wide counter. The post-increment sends the current value, so
            // the first request sends 0.
            msg.Add("requestId", requestId++);

            ControlInfo control = new ControlInfo();
            control.cIOType = 2;
            PlateInfo plateInfo = new PlateInfo();
            plateInfo.VNumber = "";
            plateInfo.PlateColor = "蓝色";
            plateInfo.inWay = 1;
            ParkPlateInfo plate = null;

            string result = "";
            plateInfo.VNumber = plateNumber;
            // Billing runs as at an exit with a fixed blue colour, the same way PAYMENT_RESULT
            // recomputes fees. The colour code sent back is the one from the request, not the
            // billing colour.
            plate = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(control, plateInfo, "admin", true);

            if (plate != null && ("计费成功".Equals(plate.billMsg) || "免费车辆".Equals(plate.billMsg)))
            {
                result = "成功";

                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("plateNo", plate.plateNumber);
                data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
                data.Add("plateColor", plateColor);
                data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                data.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // billId is new on every call: OutParkTime to the millisecond (17 digits) followed
                // by the first 10 hex digits of a fresh GUID, 27 characters in all.
                data.Add("billId", plate.OutParkTime.ToString("yyyyMMddHHmmssfff")+Guid.NewGuid().ToString("N").Substring(0,10));
                data.Add("billTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                data.Add("actualPay", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
                data.Add("recordId", recordId);
                data.Add("payStatus", 0);
                data.Add("paidType", 0);
                msg.Add("params", data);
            }
            else {
                // When billing fails, the message carries success false and no params. The reason
                // appears only in the local log line.
                result = plate == null ? "计费失败请检查收费标准" : plate.billMsg;
            }

            msg.Add("success", "成功".Equals(result));



            string method = " [车辆账单信息上报] ";
            string queryStr = JsonConvert.SerializeObject(msg);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr + "|message=" + result);
            byte[] sendBytes = DingZhi_JieKou55_RSAUtil.AesEncrypt(aesKey, queryStr);
            string token = Post(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/uploadFee?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId, sendBytes);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);
        }

        /// <summary>
        /// 上报异常账单
        /// </summary>
        /// <param name="plate"></param>
        public static void uploadAbnormalBill(ParkPlateInfo plate,string billId,long id) {
            // Reports a deduction that stayed pending too long. The stored order number serves as
            // both billId and recordId.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("billId", billId);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
            data.Add("recordId", billId);
            data.Add("plateNo", plate.plateNumber);
            switch (plate.plateColor)
            {
                case "蓝色":
                    data.Add("plateColor", 1);
                    break;
                case "黄色":
                    data.Add("plateColor", 2);
                    break;
                case "白色":
                    data.Add("plateColor", 3);
                    break;
                case "黑色":
                    data.Add("plateColor", 4);
                    break;
                case "绿色":
                    data.Add("plateColor", 5);
                    break;
                case "黄绿色":
                    data.Add("plateColor", 6);
                    break;
                default:
                    data.Add("plateColor", 0);
                    break;
            }

            data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // billTime is the moment of reporting, not a time from the visit.
            data.Add("billTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // actualPay is the pending prepaid amount from the pay-detail row, sent as integer
            // hundredths.
            data.Add("actualPay",(int)(Math.Round(plate.prePayMoney,2)*100));
            data.Add("payStatus", 0);


            string method = " [异常账单上报] ";
            string queryStr = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr);
            byte[] sendBytes = DingZhi_JieKou55_RSAUtil.AesEncrypt(aesKey, queryStr);
            string token = Post(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/uploadAbnormalBill?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId, sendBytes);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);
        }

        /// <summary>
        /// 上传照片
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="ioType">1进 2出</param>
        private static void UploadImage(ParkPlateInfo plate,int ioType, int reUpload)
        {
            // Sends one photo as JSON through HttpUtil.PostByJson, not Post, so this body is not
            // AES-encrypted. Only uploadKey, the park id AES-encrypted and base64-encoded, depends
            // on the session key.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("recordId", plate.parkInOutOrder);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
            string imgPath = "";
            string image = "";
            if (ioType == 1)
            {
                data.Add("photoID", "In_" + plate.parkInOutOrder);
                data.Add("time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                data.Add("type", 1);//照片类型--1-入场照片 2-出场照片 3-账单截图 4-支付页面截图 5-其他
                // The copy image is tried first; the plain image name is the fallback when no copy
                // file exists at that path.
                imgPath = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
                if (!File.Exists(imgPath))
                {
                    imgPath = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
                // The image is converted to base64 by ImageUtil with a limit argument of 300. The
                // data-URI prefix is then stripped so only the raw base64 text is sent.
                image = unit.ImageUtil.GetThumImageToBase64_LimitSize(imgPath, 300);
                image = image.Replace("data:image/jpg;base64,", "");
                // file first holds the path, so the log line below records the path rather than
                // the image data. It is swapped for the base64 text just before sending.
                data.Add("file", imgPath);
            }
            else
            {
                data.Add("photoID", "Out_" + plate.parkInOutOrder);
                data.Add("time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                data.Add("type", 2);//照片类型--1-入场照片 2-出场照片 3-账单截图 4-支付页面截图 5-其他
                imgPath = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                if (!File.Exists(imgPath))
                {
                    imgPath = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                }
                image = unit.ImageUtil.GetThumImageToBase64_LimitSize(imgPath, 300);
                image = image.Replace("data:image/jpg;base64,", "");
                data.Add("file", imgPath);
            }

            byte[] fileName = DingZhi_JieKou55_RSAUtil.AesEncrypt(aesKey, ParkConfig.ParkServer_DingZhi_JieKou55_parkId);
            data.Add("uploadKey", System.Convert.ToBase64String(fileName));
            data.Add("fileExt", "jpg");
            data.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("reUpload", reUpload);

            string method = " [上传照片] ";
            string queryStr = JsonConvert.SerializeObject(data);
            logs.NetWorkLog.Save("发送服务端数据：" + method + queryStr);
            data["file"] = image;
            queryStr = JsonConvert.SerializeObject(data);
            string token= unit.HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl + "/api/uploadPhoto?parkCode=" + ParkConfig.ParkServer_DingZhi_JieKou55_parkId, queryStr);
            logs.NetWorkLog.Save("收到服务端数据：" + method + token);

        }

        /// <summary>
        /// 进出场数据重上报
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="type">1进场 2出场</param>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // A null table does nothing, and an empty table runs no iteration.
            if (dataTable == null) return;
            if (type == 1)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    plate.visitorOrder = dataTable.Rows[i]["visitorOrder"].ToString();
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long ID);
                    plate.inParkId = ID;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out int inWay);
                    plate.inWay = inWay;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime InParkTime);
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // The copy image name is derived by replacing "Plate" with "PlateCopy" in the
                    // stored name; UploadImage tries that file first.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int authTypeCode);
                    plate.authTypeCode = authTypeCode;
                    int.TryParse(dataTable.Rows[i]["autopay"].ToString(), out int autopay);
                    plate.autopay = autopay;
                    long.TryParse(dataTable.Rows[i]["auto_limitTime"].ToString(), out long auto_limitTime);
                    plate.auto_limitTime = auto_limitTime;
                    int.TryParse(dataTable.Rows[i]["pay_model"].ToString(), out int pay_model);
                    plate.pay_model = pay_model;
                    decimal.TryParse(dataTable.Rows[i]["autopaylimit"].ToString(), out decimal autopaylimit);
                    plate.autopaylimit = autopaylimit;
                    plate.cParkType = 1;//默认

                    // Rows are re-sent one at a time with reUpload 1 and a 200 ms pause between
                    // them, each call blocking. A table of 50 rows therefore takes at least 10 s
                    // plus request time.
                    UploadCarIn(plate, 1);
                    DateUtil.Delay(200);
                }
            }
            else
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Exit rows also fill inParkID, the out-park fields and the money columns,
                    // which UploadCarOut, UploadImage and UploadPayRecord read.
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    plate.visitorOrder = dataTable.Rows[i]["visitorOrder"].ToString();
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long ID);
                    plate.outParkId = ID;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out int inWay);
                    plate.inWay = inWay;
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out long inParkID);
                    plate.inParkId = inParkID;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime InParkTime);
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int authTypeCode);
                    plate.authTypeCode = authTypeCode;
                    int.TryParse(dataTable.Rows[i]["autopay"].ToString(), out int autopay);
                    plate.autopay = autopay;
                    long.TryParse(dataTable.Rows[i]["auto_limitTime"].ToString(), out long auto_limitTime);
                    plate.auto_limitTime = auto_limitTime;
                    int.TryParse(dataTable.Rows[i]["pay_model"].ToString(), out int pay_model);
                    plate.pay_model = pay_model;
                    decimal.TryParse(dataTable.Rows[i]["autopaylimit"].ToString(), out decimal autopaylimit);
                    plate.autopaylimit = autopaylimit;
                    DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out DateTime OutParkTime);
                    plate.OutParkTime = OutParkTime;
                    DateTime.TryParse(dataTable.Rows[i]["chargeTime"].ToString(), out DateTime chargeTime);
                    plate.chargeTime = chargeTime;
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out long OutParkControlNumber);
                    plate.OutParkControlNumber = OutParkControlNumber;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out decimal receiveMoney);
                    plate.receiveMoney = receiveMoney;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out decimal freeMoney);
                    plate.freeMoney = freeMoney;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out decimal prePayMoney);
                    plate.prePayMoney = prePayMoney;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out decimal nowPayMoney);
                    plate.nowPayMoney = nowPayMoney;
                    decimal.TryParse(dataTable.Rows[i]["balanceMoney"].ToString(), out decimal balanceMoney);
                    plate.balanceMoney = balanceMoney;
                    long.TryParse(dataTable.Rows[i]["parkHourMinutes"].ToString(), out long parkHourMinutes);
                    plate.parkHourMinutes = parkHourMinutes;
                    plate.parkHourStr = dataTable.Rows[i]["parkHourStr"].ToString();
                    plate.cParkType = 1;//默认

                    UploadCarOut(plate, 1);
                    DateUtil.Delay(200);
                }
            }
        }



        /// <summary>
        /// Shared transport for the encrypted calls: raw bytes go out and AES-decrypted text comes
        /// back. Every failure path returns an empty string, which callers treat as no reply.
        /// </summary>
        private static string Post(string url, byte[] data)
        {
            string tokenStr = "";
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                // 5 s limits apply to the continue wait, to each read or write, and to getting the
                // response. Expect100Continue is off, so the body is sent without waiting for a
                // 100 reply.
                req.ContinueTimeout = 5000;
                req.ServicePoint.Expect100Continue = false;
                req.ReadWriteTimeout = 5000;
                req.Timeout = 5000;
                req.ContentType = "application/octet-stream";

                if (data != null)
                {
                    req.ContentLength = data.Length;
                    using (Stream s = req.GetRequestStream())
                    {
                        s.Write(data, 0, data.Length);
                        s.Close();
                    }
                }

                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Stream s = response.GetResponseStream();
                    // ContentLength is -1 when the server announces no length. In that case the
                    // whole stream is copied to memory and the count is set to 0, so the read loop
                    // below is skipped.
                    int ActualReadCount = (int)response.ContentLength;
                    int receiveCount = 0;
                    byte[] bit;
                    if (ActualReadCount < 0)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            bit = ms.ToArray();
                        }
                        ActualReadCount = 0;
                    }
                    else bit = new byte[ActualReadCount];
                    // With a known length, reading continues until that many bytes arrive or the
                    // stream ends early. If it ends early, the tail of bit keeps zero bytes.
                    while (ActualReadCount > 0)
                    {
                        int received = s.Read(bit, receiveCount, ActualReadCount);
                        if (received == 0)
                        {
                            //已经全部
                            break;
                        }
                        ActualReadCount = ActualReadCount - received;
                        receiveCount += received;
                    }

                    // Every 200 reply, including those from the poll loop, is decrypted with the
                    // session key current at this moment.
                    tokenStr = DingZhi_JieKou55_RSAUtil.AesDecrypt(aesKey, bit);
                }
                else if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // A 401 arriving here, or thrown as a WebException below, triggers login to
                    // refresh aesKey. The current call still returns an empty string and is not
                    // repeated.
                    logs.NetWorkLog.Save("url:" + url + " |访问异常：开始重新登录");
                    DingZhi_JieKou55_Upload.login();
                }
                }
            }
            catch (WebException wex) when ((wex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized)
            {
                // The error response is closed before re-login so its connection is released.
                wex.Response.Close();
                logs.NetWorkLog.Save("url:" + url + " |访问异常：开始重新登录");
                DingZhi_JieKou55_Upload.login();
            }
            catch (Exception ex)
            {
                // Any other failure, including non-401 HTTP errors thrown as WebException, is only
                // logged with the URL.
                logs.NetWorkLog.Save("url:" + url + " |访问异常：" + ex.Message);
            }

            return tokenStr;
        }

        /// <summary>
        /// Doubles single quotes so values can sit inside '...' SQL literals, so A'B becomes A''B.
        /// Null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }


        /// <summary>
        /// Only UploadFee increments this counter, and login does not reset it.
        /// </summary>
        private static long requestId = 0;//全局请求id
    }
}
