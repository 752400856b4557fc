/*
 * Receives JSON messages from the cloud payment service and, for price queries, payment results
 * and plate-less entry, builds a JSON answer that is logged and handed to
 * ClassSdkDemo.SDKUploadData. To do so the handlers read the in-memory lane list
 * Form_Main.controlList and the per-lane plate caches, query tables through DBHelper, and
 * recompute fees with ParkPlateDao.GetPlateInfo. A lane found in controlList is served locally
 * through MyDelegate callbacks. Any other lane is reached by broadcasting JSON to socket clients
 * through SocketService. Each handler wraps its work in a catch-all and returns true, except that
 * QueryOrderCallBack returns false for state 0.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_common.unit;
using Park_charge_dao.plate;
using Park_common.entity.control;
using Park_common.config;
using System;
using System.Text;
using System.Collections.Generic;

namespace Park_charge.otherPay.zongyun
{
    /// <summary>
    /// Stateless holder of static callbacks, one per incoming message type; everything shared lives
    /// in Form_Main, ReceiveClientAllMsg, SocketService and the database.
    /// </summary>
    class CallbackActions
    {

        /// <summary>
        /// Parses an entry acknowledgement and, when its state is 0, prefixes the parsed remark
        /// with "failed "; parse errors are swallowed and the result is true either way.
        /// </summary>
        public static bool InParkCallBack(String jsonData)
        {

            ClassCarInRet inRet = null;

            try
            {

                // If the JSON is the literal null, inRet is null and the state check throws; the
                // empty catch absorbs that.
                inRet = JsonConvert.DeserializeObject<ClassCarInRet> (jsonData);

                if (inRet.state == 0)
                {
                    inRet.remark = "failed " + inRet.remark;
                }

            }
            catch (Exception e1)
            {
            }

            return true;
        }


        /// <summary>
        /// Same pattern as InParkCallBack for a prepay acknowledgement, except that a non-zero
        /// state sets the remark to "succeed".
        /// </summary>
        public static bool OutParkPrePayCallBack(String jsonData)
        {
            ClassPrePayRet prePayRet = null;
            try
            {
                prePayRet = JsonConvert.DeserializeObject<ClassPrePayRet>(jsonData);

                if (prePayRet.state == 0)
                {
                    prePayRet.remark = "failed " + prePayRet.remark;
                }
                else
                {
                    prePayRet.remark = "succeed";
                }
            }
            catch (Exception e1)
            {
            }

            return true;
        }


        /// <summary>
        /// Logs the incoming scanner-payment result with a tag, then parses it as OutPayRet; a
        /// parse failure logs the raw JSON with a failure marker.
        /// </summary>
        public static bool OutParkPayCallBack(String jsonData)
        {
            try
            {
                string myjson = " [扫码枪支付结果回调接口] ";
                NetWorkLog.Save("收到顺云服务端数据：" + myjson + jsonData);

                OutPayRet outRet = JsonConvert.DeserializeObject<OutPayRet>(jsonData);

            }
            catch (Exception e1)
            {
                NetWorkLog.Save("顺云支付回调failed :" + jsonData);
            }

            return true;
        }


        /// <summary>
        /// Answers a fee query: the reply starts as a failure that echoes parking_id and query_id.
        /// Fee fields and state 1 are filled in only when billing succeeded with a positive amount.
        /// The reply is serialized and uploaded whichever branch ran. If the request itself cannot
        /// be read, or any step throws, only the exception message is logged and nothing is
        /// uploaded.
        /// </summary>
        public static bool QueryPriceCallBack(String jsonData)
        {
            try
            {
                string myjson = " [云端查询费用] ";
                NetWorkLog.Save("收到顺云服务端数据：" + myjson + jsonData);
                ClassQueryPrice queryPrice = JsonConvert.DeserializeObject<ClassQueryPrice>(jsonData);

                // Every non-success path below only overwrites remark, so state stays 0 unless the
                // success branch is reached.
                QueryPriceRet queryPriceRet = new QueryPriceRet();
                queryPriceRet.service_name = "query_price";
                queryPriceRet.state = 0;
                queryPriceRet.remark = "get price failed!";
                queryPriceRet.parking_id = queryPrice.parking_id;
                queryPriceRet.query_id = queryPrice.query_id;

                // Query context for ParkPlateDao.GetPlateInfo: cIOType 2 is the value
                // ParkPayNotifyCallBack treats as an exit lane, and the plate colour is fixed to
                // blue with inWay 1.
                ControlInfo controlInfo = new ControlInfo();
                controlInfo.cIOType = 2;
                PlateInfo plateInfoPC = new PlateInfo();
                // Starts as the requested plate; in scene 1, for a lane not handled locally, it is
                // replaced by the plate currently held for that lane.
                plateInfoPC.VNumber = queryPrice.plate_no;
                plateInfoPC.PlateColor = "蓝色";
                plateInfoPC.inWay = 1;

                // A scene-1 request whose plate contains "临" is handled as a plate lookup (scene
                // 2). If plate_no is null in scene 1, Contains throws and the outer catch logs it,
                // so no reply is sent.
                if (queryPrice.pay_scene == 1&&queryPrice.plate_no.Contains("临")) {
                    queryPrice.pay_scene = 2;
                }

                // Scene 1 finds the car standing at the named exit lane; scenes 2 and 3 look the
                // car up by plate; any other value keeps the default failure reply.
                switch (queryPrice.pay_scene) {
                    case 1:
                        if (string.IsNullOrEmpty(queryPrice.out_lane_name))
                        {
                            queryPriceRet.remark = "出口通道有误";
                        }
                        else
                        {
                            // Finds the first lane whose name matches and whose cCameraState is
                            // not 3; its index is the key into Form_Main.InOutPlateList.
                            int controlIndex = -1;
                            long cNumber = 0;
                            for (int i = 0; i < Form_Main.controlList.Count; i++)
                            {

                                if (Form_Main.controlList[i].cName.Equals(queryPrice.out_lane_name) && Form_Main.controlList[i].cCameraState != 3)
                                {
                                    cNumber = Form_Main.controlList[i].cNumber;
                                    controlIndex = i;
                                    break;
                                }

                            }

                            ParkPlateInfo parkPlateInfo = null;
                            // Lane not held locally: its number is read from Sys_Park_Control by
                            // name, the plate held for that number in
                            // ReceiveClientAllMsg.CLientPlateList is taken, and billing is
                            // recomputed for that plate.
                            if (controlIndex < 0)
                            {
                                cNumber = DBHelper.ExecuteLongValue("select cNumber from Sys_Park_Control where cName='" + SqlText(queryPrice.out_lane_name) + "'");
                                if (!ReceiveClientAllMsg.CLientPlateList.ContainsKey(cNumber))
                                {
                                    queryPriceRet.remark = "此通道现在没有车辆出场";
                                }
                                else
                                {
                                    parkPlateInfo = ReceiveClientAllMsg.CLientPlateList[cNumber];
                                    plateInfoPC.VNumber = parkPlateInfo.plateNumber;
                                    parkPlateInfo = ParkPlateDao.GetPlateInfo(controlInfo, plateInfoPC, "admin", true, false);
                                }
                            }
                            else
                            {
                                // Local lane: the ParkPlateInfo cached for this lane index is used
                                // as is, without recomputing the fee.
                                if (!Form_Main.InOutPlateList.ContainsKey(controlIndex))
                                {
                                    queryPriceRet.remark = "此通道现在没有车辆出场";
                                }
                                else
                                {
                                    parkPlateInfo = Form_Main.InOutPlateList[controlIndex];

                                }
                            }
                            // Also requires that an in-park record with the cached inParkId still
                            // exists. A null plate info short-circuits before inParkId is read.
                            if (parkPlateInfo == null || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + parkPlateInfo.inParkId) <= 0)
                            {
                                queryPriceRet.remark = "此通道现在没有车辆出场";
                            }
                            else if (parkPlateInfo != null)
                            {
                                // Only billMsg "计费成功" (billing succeeded) with a positive
                                // nowPayMoney yields a success reply; zero or negative reports
                                // that no fee has arisen yet.
                                if ("计费成功".Equals(parkPlateInfo.billMsg))
                                {
                                    if (parkPlateInfo.nowPayMoney <= 0)
                                    {
                                        queryPriceRet.remark = "暂未产生费用";
                                    }
                                    else
                                    {
                                        queryPriceRet.entry_time = DateUtil.GetTimeSpan(parkPlateInfo.InParkTime);
                                        queryPriceRet.plate_no = parkPlateInfo.plateNumber;
                                        // Amounts are rounded to two decimals and sent as whole
                                        // hundredths, e.g. 12.5 becomes 1250; the int cast drops
                                        // anything left after the multiplication.
                                        queryPriceRet.total_amount = (int)(Math.Round(parkPlateInfo.nowPayMoney, 2) * 100);
                                        queryPriceRet.pay_amount = (int)(Math.Round(parkPlateInfo.receiveMoney, 2) * 100);

                                        queryPriceRet.electronic_prepay = (int)(Math.Round(parkPlateInfo.prePayMoney, 2) * 100);

                                        queryPriceRet.discount_amount = (int)(Math.Round(parkPlateInfo.freeMoney, 2) * 100);

                                        queryPriceRet.free_exit_time = ParkConfig.prepayFreeTime;

                                        // Seconds since the epoch taken in local time, via
                                        // ClassUtility.ConvertDateTimeInt.
                                        queryPriceRet.query_time = ClassUtility.ConvertDateTimeInt(DateTime.Now);

                                        // The cast applies to parkHourMinutes before the
                                        // multiplication, so 90.7 becomes 90 and then 5400
                                        // seconds.
                                        queryPriceRet.parking_time = (int)parkPlateInfo.parkHourMinutes * 60;

                                        queryPriceRet.discount_time = 0;
                                        // The in-park record id, sent as a string;
                                        // ParkPayNotifyCallBack parses it back to find the same
                                        // record when payment arrives.
                                        queryPriceRet.client_order_id = parkPlateInfo.inParkId + "";


                                        queryPriceRet.state = 1;
                                        queryPriceRet.remark = "成功";
                                    }
                                }
                                else if ("免费车辆".Equals(parkPlateInfo.billMsg))
                                {
                                    queryPriceRet.remark = "免费车辆无需支付停车费";
                                }
                                else
                                {
                                    // Any other billing message is passed through to the server
                                    // unchanged as the remark.
                                    queryPriceRet.remark = parkPlateInfo.billMsg;
                                }
                            }
                            else
                            {
                                queryPriceRet.remark = "计费失败请检查收费标准";
                            }
                        }

                        break;
                    // Plate lookup: requires at least one in-park record for the plate, then
                    // recomputes billing from the plate alone and maps the result exactly as in
                    // scene 1.
                    case 2:
                    case 3:
                        
                        int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + SqlText(queryPrice.plate_no) + "'");
                        if (count <= 0)
                        {
                            queryPriceRet.remark = "无停车记录";
                        }
                        else
                        {
                            
                            // Unlike the scene-1 call, this one omits the trailing false argument.
                            ParkPlateInfo parkPlateInfo = ParkPlateDao.GetPlateInfo(controlInfo, plateInfoPC, "admin", true);
                            
                            if (parkPlateInfo == null || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + parkPlateInfo.inParkId) <= 0)
                            {
                                queryPriceRet.remark = "此通道现在没有车辆出场";
                            }
                            else if (parkPlateInfo != null)
                            {
                                if ("计费成功".Equals(parkPlateInfo.billMsg))
                                {
                                    if (parkPlateInfo.nowPayMoney <= 0)
                                    {
                                        queryPriceRet.remark = "暂未产生费用";
                                    }
                                    else
                                    {
                                        queryPriceRet.entry_time = DateUtil.GetTimeSpan(parkPlateInfo.InParkTime);
                                        queryPriceRet.plate_no = parkPlateInfo.plateNumber;
                                        queryPriceRet.total_amount = (int)(Math.Round(parkPlateInfo.nowPayMoney, 2) * 100);
                                        queryPriceRet.pay_amount = (int)(Math.Round(parkPlateInfo.receiveMoney, 2) * 100);

                                        queryPriceRet.electronic_prepay = (int)(Math.Round(parkPlateInfo.prePayMoney, 2) * 100);

                                        queryPriceRet.discount_amount = (int)(Math.Round(parkPlateInfo.freeMoney, 2) * 100);

                                        queryPriceRet.free_exit_time = ParkConfig.prepayFreeTime;

                                        queryPriceRet.query_time = ClassUtility.ConvertDateTimeInt(DateTime.Now);

                                        queryPriceRet.parking_time = (int)parkPlateInfo.parkHourMinutes * 60;

                                        queryPriceRet.discount_time = 0;
                                        queryPriceRet.client_order_id = parkPlateInfo.inParkId + "";

                                        queryPriceRet.state = 1;
                                        queryPriceRet.remark = "成功";
                                    }
                                }
                                else if ("免费车辆".Equals(parkPlateInfo.billMsg))
                                {
                                    queryPriceRet.remark = "免费车辆无需支付停车费";
                                }
                                else
                                {
                                    queryPriceRet.remark = parkPlateInfo.billMsg;
                                }
                            }
                            else
                            {
                                queryPriceRet.remark = "计费失败请检查收费标准";
                            }
                        }
                        break;
                    default:
                        break;
                }

                // Reached by every branch of the switch, so a reply is uploaded even when the
                // scene is unknown.
                string nJson = JsonConvert.SerializeObject(queryPriceRet);
                NetWorkLog.Save("返回顺云服务端数据：" + myjson + nJson);
                byte[] data = System.Text.Encoding.UTF8.GetBytes(nJson);

                ClassSdkDemo.SDKUploadData(data);
            }
            catch (Exception e1)
            {
                NetWorkLog.Save("云端查费异常：" + e1.Message);
            }


            return true;
        }


        /// <summary>
        /// Handles a payment-result push. State 0 only logs the remark, state 2 logs "payment in
        /// progress", and other states are ignored. State 1 resolves the in-park record from
        /// client_order_id and recomputes billing. Unless the cloud order number is already
        /// recorded, it then saves the prepayment and either announces the payment or releases the
        /// car at its exit lane. A ClassPayResultChk reply is always uploaded.
        /// </summary>
        public static bool ParkPayNotifyCallBack(String jsonData)
        {
            try
            {

                ClassPayResultNotify inRet = JsonConvert.DeserializeObject<ClassPayResultNotify>(jsonData);
                if (inRet.state == 0)
                {
                    NetWorkLog.Save(inRet.remark);
                }
                else if (inRet.state == 1)
                {
                    // Reply defaults to failure with a "no matching vehicle record" remark; later
                    // steps overwrite the remark and, on success, the state.
                    ClassPayResultChk chk = new ClassPayResultChk();
                    chk.service_name = "park_pay";
                    chk.state = 0;
                    chk.remark = "支付通知接收失败：本地系统没有对应的车辆记录";
                    chk.yz_order_no = inRet.yz_order_no;
                    chk.client_order_id = "";

                    // pay_scene 1 and 3 map to eQu_ZhuanChang, 2 to eCloud, and anything else
                    // stays eUN_KNOWN.
                    int prePayType = (int)EnumUtil.TPARK_PrePayType.eUN_KNOWN;
                    switch (inRet.pay_scene)
                    {
                        case 1: prePayType = (int)EnumUtil.TPARK_PrePayType.eQu_ZhuanChang;
                                break;
                        case 2: prePayType = (int)EnumUtil.TPARK_PrePayType.eCloud;
                                break;
                        case 3: prePayType = (int)EnumUtil.TPARK_PrePayType.eQu_ZhuanChang;
                                break;

                    }
                    string myjson = " [同步场中支付结果接口] ";
                    NetWorkLog.Save("收到顺云服务端数据：" + myjson + jsonData);
                    PayMsg payMsg = new PayMsg();
                    payMsg.PlateNumber = inRet.plate_no;
                    // pay_amount arrives in hundredths; the decimal cast avoids integer division,
                    // so 1250 becomes 12.50 rather than 12.
                    payMsg.Money = Math.Round((decimal)inRet.pay_amount / 100, 2);
                    payMsg.PrePayType = prePayType;
                    payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                    long orderId;
                    // If client_order_id is not a number, TryParse leaves orderId at 0 and the
                    // lookup runs with id=0.
                    long.TryParse(inRet.client_order_id, out orderId);
                    // The plate stored on the in-park record replaces the plate sent in the
                    // notification for all further steps.
                    string carNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where id=" + orderId);

                    if (string.IsNullOrEmpty(carNumber))
                    {
                        chk.remark = "未找到订单信息";
                    }
                    else
                    {
                        payMsg.PlateNumber = carNumber;
                        // An exception from here on is only logged; the reply built so far is
                        // still uploaded below.
                        try
                        {
                            ControlInfo controlInfo = new ControlInfo();
                            controlInfo.cIOType = 2;
                            PlateInfo plateInfoPC = new PlateInfo();
                            plateInfoPC.VNumber = carNumber;
                            plateInfoPC.PlateColor = "蓝色";
                            plateInfoPC.inWay = 1;
                            string remark = "";
                            ParkPlateInfo parkPlateInfo = ParkPlateDao.GetPlateInfo(controlInfo, plateInfoPC, "admin", true);
                            // Continues only when billing succeeded or the vehicle is free; "未入场车"
                            // (vehicle not entered) is reported as order not found, a null result
                            // as billing failed, and any other billMsg as it stands.
                            if (parkPlateInfo == null || !("计费成功".Equals(parkPlateInfo.billMsg) || "免费车辆".Equals(parkPlateInfo.billMsg)))
                            {
                                if (parkPlateInfo != null && "未入场车".Equals(parkPlateInfo.billMsg))
                                {
                                    chk.remark = "未找到订单信息";
                                }
                                else
                                {
                                    remark = parkPlateInfo == null ? "计费失败" : parkPlateInfo.billMsg;
                                    chk.remark = remark;
                                }
                            }
                            else
                            {
                                // If this cloud order number already appears in the payment
                                // details, success is reported without saving again, so a repeated
                                // notification does not record the payment twice.
                                int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlText(inRet.yz_order_no) + "'");
                                if (count > 0)
                                {
                                    chk.remark = "成功";
                                    chk.state = 1;

                                }
                                else
                                {
                                    // IsPK selects the exit-release path instead of a plain
                                    // payment announcement. It can only become true when
                                    // out_lane_name is given, the lane has a positive number in
                                    // V_Park_Control and the in-park record has a non-empty
                                    // noLicenceUserId.
                                    bool IsPK = false;
                                    int controlIndex = -1;
                                    int cNumber = 0;
                                    string UserId = "";

                                    if (!string.IsNullOrEmpty(inRet.out_lane_name))
                                    {


                                        UserId = DBHelper.ExecuteValue("select noLicenceUserId from Sys_Park_InParkRecords where plateNumber='" + SqlText(carNumber) + "'");

                                        cNumber = DBHelper.ExecuteScalar("select cNumber from V_Park_Control where cName='" + SqlText(inRet.out_lane_name) + "'");

                                        if (cNumber > 0 && !string.IsNullOrEmpty(UserId))
                                        {
                                            for (int i = 0; i < Form_Main.controlList.Count; i++)
                                            {

                                                if (Form_Main.controlList[i].cName.ToString().Equals(inRet.out_lane_name) && Form_Main.controlList[i].cCameraState != 3)
                                                {
                                                    controlIndex = i;
                                                    break;
                                                }

                                            }

                                            // A local lane counts only if it is an exit lane
                                            // (cIOType 2); a lane not held locally counts whenever
                                            // at least one socket client is connected.
                                            if (controlIndex >= 0)
                                            {

                                                if (Form_Main.controlList[controlIndex].cIOType == 2)
                                                {
                                                    IsPK = true;
                                                }

                                            }
                                            else
                                            {
                                                if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                                {
                                                    IsPK = true;
                                                }
                                            }

                                        }

                                    }


                                    string payWay = "";
                                    // pay_way 1 selects the first label and every other value the
                                    // second.
                                    payWay = inRet.pay_way == 1 ? "支付宝" : "微信";
                                    string dateTime = DateUtil.GetDateTime(inRet.pay_time).ToString("yyyy-MM-dd HH:mm:ss");
                                    // The save receives the amount, prepay type, current user
                                    // name, cloud order number, formatted pay time and pay-way
                                    // label; its Code decides the reply state below.
                                    ResultVO resultVO = ParkPlateDao.SavePrePayByPlate(parkPlateInfo, "", payMsg.Money, payMsg.PrePayType, Form_Main.user.userName, inRet.yz_order_no, dateTime, payWay);
                                    if (resultVO.Code != 1)
                                    {
                                        remark = "数据库保存失败";
                                    }
                                    else
                                    {
                                        remark = "成功";
                                    }


                                    // Without exit release, the payment is raised through
                                    // MyDelegate.onPayMsg and, when clients are connected,
                                    // broadcast as OTHER_PAY. This happens even if the save
                                    // failed, with the save remark as the message.
                                    if (!IsPK)
                                    {
                                         payMsg.MsgType = (int)EnumUtil.TPARK_AllMsg.OTHER_PAY;
                                         payMsg.Code = 200;
                                         payMsg.Message = remark;
                                         MyDelegate.onPayMsg?.Invoke(payMsg);
                                        if (payMsg.Code == 200 && SocketService.clientList!=null&&SocketService.clientList.Count>0) {
                                            AllMsg allMsg = new AllMsg();
                                            allMsg.Code = (int)EnumUtil.TPARK_ResultCode.SUCCESS;
                                            allMsg.Message = "成功";
                                            allMsg.MsgType = (int)EnumUtil.TPARK_AllMsg.OTHER_PAY;
                                            allMsg.Data = payMsg;
                                            string paysuccessJson = JsonConvert.SerializeObject(allMsg);
                                            SocketService.SendClientList(paysuccessJson);
                                        }
                                    }
                                    else
                                    {
                                        // Exit release: a local exit lane is driven through
                                        // onReceiveInOrOutPark with direction 2; otherwise a
                                        // CAR_OUT message with the gate number and CHECKOUT status
                                        // is broadcast to the socket clients.
                                        if (controlIndex >= 0)
                                        {

                                            if (Form_Main.controlList[controlIndex].cIOType == 2)
                                            {
                                                IsPK = true;
                                                MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, UserId, controlIndex, 2);
                                            }

                                        }
                                        else
                                        {
                                            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                            {

                                                IsPK = true;
                                                AllMsg allMsg = new AllMsg();
                                                allMsg.Code = (int)EnumUtil.TPARK_ResultCode.SUCCESS;
                                                allMsg.Message = "成功";
                                                allMsg.MsgType = (int)EnumUtil.TPARK_AllMsg.CAR_OUT;
                                                Dictionary<string, string> dictionary = new Dictionary<string, string>() {
                                                {  "carNumber", carNumber },
                                                {"userId", UserId },
                                                {"gateId", cNumber+"" },
                                                {"type", (int)EnumUtil.TPARK_CarIOStatus.CHECKOUT+""}};
                                                allMsg.Data = dictionary;
                                                SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                            }
                                        }

                                    }


                                    // The reply state follows the save result alone, whichever
                                    // notification path ran.
                                    chk.remark = remark;
                                    chk.state = resultVO.Code == 1 ? 1 : 0;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            NetWorkLog.Save("支付结果处理异常："+e.Message);
                        }
                    }
                    // Uploaded on every state-1 path, including order-not-found and an exception
                    // inside the inner try.
                    string data = JsonConvert.SerializeObject(chk);
                    NetWorkLog.Save("返回顺云服务端数据：" + myjson + data);
                    byte[] dataBytes = System.Text.Encoding.UTF8.GetBytes(data);
                    ClassSdkDemo.SDKUploadData(dataBytes);
                }
                else if (inRet.state == 2)
                {
                    NetWorkLog.Save(inRet.plate_no +
                        "|回调支付中···");
                }

            }
            catch (Exception e1)
            {
                NetWorkLog.Save("顺云支付回调failed :" + jsonData);
            }

            return true;
        }


        /// <summary>
        /// Handles a plate-less entry request, reusing the request object as the reply with state 0
        /// and a "失败" (failed) remark preset. An empty plate or a plate that already has an in-park
        /// record is rejected. Otherwise entry is opened at a local entrance lane, or broadcast to
        /// socket clients for a lane known only in V_Park_Control. The reply is uploaded on every
        /// path that does not throw.
        /// </summary>
        public static bool InNoParkCallBack(String jsonData)
        {

            ClassCarDirectEnter directCar=null;

            try
            {

                directCar = JsonConvert.DeserializeObject<ClassCarDirectEnter>(jsonData);
                directCar.state = 0;
                directCar.remark = "失败";

                string myjson = " [无牌车入场接口] ";
                NetWorkLog.Save("收到顺云服务端数据：" + myjson + jsonData);

                string information = "";
                // The lookup runs before the empty-plate check; a null plate becomes '' through
                // SqlText, and the empty check below still takes precedence.
                long count = DBHelper.ExecuteLongValue("select id from Sys_Park_InParkRecords where plateNumber='" + SqlText(directCar.plate_no) + "'");
                if (string.IsNullOrEmpty(directCar.plate_no))
                {
                    information = "参数无效";
                }
                else if (count > 0)
                {
                    information = "重复入场";
                }
                else
                {
                    int controlIndex = -1;
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {

                        if (Form_Main.controlList[i].cName.ToString().Equals(directCar.in_lane_name) && Form_Main.controlList[i].cCameraState != 3)
                        {
                            controlIndex = i;
                            break;
                        }

                    }

                    if (controlIndex >= 0)
                    {

                        // Only a lane with cIOType 1 (entrance) may open; any other type is
                        // reported back by name.
                        if (Form_Main.controlList[controlIndex].cIOType != 1)
                        {
                            information = "此通道 " + directCar.in_lane_name + "不是入口通道";
                        }
                        else
                        {
                            information = "成功";
                            directCar.state = 1;
                            // The plate is passed as both plate and user id, with direction 1 for
                            // entry.
                            MyDelegate.onReceiveInOrOutPark?.Invoke(directCar.plate_no, directCar.plate_no, controlIndex, 1);
                        }

                    }
                    else
                    {

                        // Type and number are read by two separate queries; the lane must have a
                        // positive number and type 1.
                        int iotype = DBHelper.ExecuteScalar("select cIOType from V_Park_Control where cName='" + SqlText(directCar.in_lane_name) + "'");
                        long cNumber = DBHelper.ExecuteScalar("select cNumber from V_Park_Control where cName='" + SqlText(directCar.in_lane_name) + "'");
                        if (cNumber > 0 && iotype == 1)
                        {
                            // With no connected client the remark says so but state stays 0; the
                            // next test is its exact complement.
                            if (SocketService.clientList == null || SocketService.clientList.Count <= 0)
                            {
                                information = "无在线客户端";
                            }
                            if (SocketService.clientList != null && SocketService.clientList.Count > 0) {
                                information = "成功";
                                directCar.state = 1;
                                AllMsg allMsg = new AllMsg();
                                allMsg.Code = (int)EnumUtil.TPARK_ResultCode.SUCCESS;
                                allMsg.Message = "成功";
                                allMsg.MsgType = (int)EnumUtil.TPARK_AllMsg.CAR_IN;
                                Dictionary<string, string> dictionary = new Dictionary<string, string>() {
                                                {  "carNumber", directCar.plate_no },
                                                {"userId", directCar.plate_no },
                                                {"gateId", cNumber+"" },
                                                { "type", (int)EnumUtil.TPARK_CarIOStatus.CHECKIN + "" } };
                                allMsg.Data = dictionary;
                                SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                            }
                        }
                        else
                        {
                            information = "此通道" + directCar.in_lane_name + "未找到";

                        }


                    }

                }
                // Written on every path, including the rejections, before the reply is serialized.
                directCar.remark = information;
      

                string nJson = JsonConvert.SerializeObject(directCar);
                NetWorkLog.Save("返回顺云服务端数据：" + myjson + nJson);
                byte[] data = System.Text.Encoding.UTF8.GetBytes(nJson);
                ClassSdkDemo.SDKUploadData(data);

            }catch (Exception e1)
            {
                NetWorkLog.Save("无牌车入场通知异常："+ e1.Message);
            }

            return true;
        }



        /// <summary>
        /// Returns false only when the parsed state is 0; a parse failure is logged and still
        /// returns true.
        /// </summary>
        public static bool QueryOrderCallBack(String jsonData)
        {
            try
            {

                ClassPayFlowQueryRet inRet = JsonConvert.DeserializeObject<ClassPayFlowQueryRet>(jsonData);
                if (inRet.state == 0)
                {
                    return false;
                }

            }
            catch (Exception e1)
            {
                NetWorkLog.Save("failed :" + jsonData);
            }

            return true;
        }


        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, e.g. A'B becomes
        /// A''B; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

    }

}
