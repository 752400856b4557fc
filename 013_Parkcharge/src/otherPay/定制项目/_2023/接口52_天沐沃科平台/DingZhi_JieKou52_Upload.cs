/*
 * Links the parking system with a remote parking platform over two channels. Inbound TCP frames
 * reach Receive, which strips the fixed header and parses the JSON body. It then dispatches by
 * message type to the gate-open, no-plate entry, exit-fee query and payment-notice handlers. Each
 * handler acts on a local lane found in Form_Main.controlList or forwards the work to connected
 * sub-clients through SocketService, and replies, when it does, through createByte, which frames
 * the reply, adds a check value and passes it to DingZhi_JieKou52_TCP. Outbound, the public
 * methods POST JSON carrying the park ID and key from ParkConfig for lane heartbeats, entry and
 * exit records, coupons and fixed-plate sync, and they mark database rows as uploaded when the
 * reply qualifies.
 */
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge.unit;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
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

namespace Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台
{
    /// <summary>
    /// Holds only static members. Apart from configuration, its one piece of state is the cached
    /// lane table used by heart(), so every method can be called without an instance.
    /// </summary>
    class DingZhi_JieKou52_Upload
    {
        /// <summary>
        /// Marker appended to the upload_third column of in-park and out-park rows once UploadCarIn
        /// or UploadCarOut gets a reply carrying a code. Because it is concatenated rather than
        /// set, each repeated upload of the same row appends it again.
        /// </summary>
        public const string indexStr = "{dz52}";

        /// <summary>
        /// 收到第三方服务器tcp消息
        /// </summary>
        /// <param name="bytes"></param>
        public static void Receive(byte[] bytes)
        {
            string json = "";
            string msgType = "";
            // A frame is the body plus 31 bytes of overhead: start byte, type byte, 25-byte park
            // ID, 2-byte length and 2 check bytes at the end. Requiring more than 31 bytes
            // guarantees at least one body byte. Null or shorter input is ignored and gets no
            // reply.
            if (bytes != null && bytes.Length > 31)
            {
                //默认不解密
                int jsonEncryByte = bytes.Length - 31;
                // The body size comes from the total frame length, not from the length field at
                // offsets 27-28. For a 40-byte frame, 40 - 31 = 9 bytes are copied from offset 29
                // through offset 37, and the two check bytes at offsets 38-39 are left out.
                byte[] bodyDataByte = new byte[jsonEncryByte];
                try
                {
                    // Byte 1 holds the message type, and only 0x02 to 0x05 are handled. Any other
                    // type leaves json empty, so nothing is dispatched and nothing is answered.
                    switch (bytes[1])
                    {
                        case 0x02://远程开门
                            msgType = "opengate";
                            Array.Copy(bytes, 29, bodyDataByte, 0, bodyDataByte.Length);
                            json = Encoding.UTF8.GetString(bodyDataByte);
                            break;
                        case 0x03://无牌车入场
                            msgType = "nolicence_in_park";
                            Array.Copy(bytes, 29, bodyDataByte, 0, bodyDataByte.Length);
                            json = Encoding.UTF8.GetString(bodyDataByte);
                            break;
                        case 0x04://出口查费
                            msgType = "query_price";
                            Array.Copy(bytes, 29, bodyDataByte, 0, bodyDataByte.Length);
                            json = Encoding.UTF8.GetString(bodyDataByte);
                            break;
                        case 0x05://支付通知
                            msgType = "prepay_order";
                            Array.Copy(bytes, 29, bodyDataByte, 0, bodyDataByte.Length);
                            json = Encoding.UTF8.GetString(bodyDataByte);
                            break;
                    }
                }
                catch (Exception e)
                {
                    NetWorkLog.Save("解析数据异常：" + e.Message + "|" + json);
                }

                // msgType and json are set together in every handled case, so a non-empty json
                // always has a matching handler in the switch below.
                if (!string.IsNullOrEmpty(json))
                {
                    NetWorkLog.Save("收到天沐沃科服务器数据：" + msgType + " | " + json);
                    JObject resultJson = null;
                    try
                    {
                        // The cast needs a JSON object at the top level. An array or scalar makes
                        // the cast throw, and a literal null deserializes to null. Either way
                        // resultJson stays null, and the frame is dropped with only a log line.
                        resultJson = (JObject)JsonConvert.DeserializeObject(json);
                    }
                    catch (Exception serr)
                    {
                        NetWorkLog.Save("解析数据异常2：" + serr.Message + "|json=" + json);
                    }

                    if (resultJson != null)
                    {
                        string log = "";
                        // Routes on the string set by the first switch. Each handler builds and
                        // sends its own reply frame, so the reply type code is chosen inside the
                        // handler, not here.
                        switch (msgType)
                        {
                            case "opengate":
                                log = " [远程开闸] ";
                                NetWorkLog.Save("收到天沐沃科服务器数据：" + log + "|数据：" + json);
                                opengate(resultJson);
                                break;
                            case "nolicence_in_park":
                                log = " [无牌车入场] ";
                                NetWorkLog.Save("收到天沐沃科服务器数据：" + log + "|数据：" + json);
                                nolicence_in_park(resultJson);
                                break;
                            case "query_price":
                                log = " [出口查费] ";
                                NetWorkLog.Save("收到天沐沃科服务器数据：" + log + "|数据：" + json);
                                query_price(resultJson);
                                break;
                            case "prepay_order":
                                log = " [支付通知] ";
                                NetWorkLog.Save("收到天沐沃科服务器数据：" + log + "|数据：" + json);
                                prepay_order(resultJson);
                                break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 支付通知
        /// </summary>
        /// <param name="json"></param>
        private static void prepay_order(JObject json)
        {
            // Each field is read as text with an empty fallback, so a missing key behaves like an
            // empty value rather than throwing.
            string carNumber = "";
            if (json.ContainsKey("carNumber"))
            {
                carNumber = json.GetValue("carNumber").ToString();
            }

            string amount = "";
            if (json.ContainsKey("amount"))
            {
                amount = json.GetValue("amount").ToString();
            }
            decimal amountV = 0;
            // A missing or non-numeric amount parses to 0. Later, that value counts as success
            // without any prepayment being saved.
            decimal.TryParse(amount, out amountV);

            string laneSn = "";
            if (json.ContainsKey("laneSn"))
            {
                laneSn = json.GetValue("laneSn").ToString();
            }
            long lane;
            // A missing or non-numeric laneSn leaves lane at 0, which matches only a control whose
            // cNumber is 0.
            long.TryParse(laneSn, out lane);

            // message drives the log line and, on the non-temporary path, the PayMsg raised to the
            // UI and clients. The reply to the platform is {"receive":1} whatever message ends up
            // as.
            string message = "失败";

            int oldPrePayCount = 0;
            string recordSn = "";
            if (json.ContainsKey("recordSn"))
            {
                recordSn = json.GetValue("recordSn").ToString();
            }
            string orderSn = "";
            if (json.ContainsKey("orderSn"))
            {
                orderSn = json.GetValue("orderSn").ToString();
            }
            // Duplicate guard: an orderSn already stored as yunOrderNumber in the payment details
            // is acknowledged as success without billing or saving again, so a resent notice is
            // not recorded twice. An empty orderSn skips the check, so such notices are always
            // processed.
            if (string.IsNullOrEmpty(orderSn))
            {
                oldPrePayCount = 0;
            }
            else
            {
                oldPrePayCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + orderSn.Replace("'", "''") + "'");
            }

            if (oldPrePayCount > 0)
            {
                NetWorkLog.Save("订单号已存在：" + orderSn);
                message = "成功";
            }
            else
            {
                // Prepay type 4 is passed to SavePrePayByPlate below. Its name from
                // EnumUtil.TPARK_PrePayType is copied into PrePayTypeStr for the outgoing PayMsg.
                int prePayType = 4;
                PayMsg payMsg = new PayMsg();
                payMsg.PlateNumber = carNumber;
                payMsg.Money = amountV;
                payMsg.PrePayType = prePayType;
                payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);


                //判断是否有入场通知
                bool isCarIn = false;
                // Only this check chooses between the two outcomes after a successful bill. Plates
                // containing 临 take the release path, which opens the exit or tells a client to,
                // instead of the payment-message path.
                if (carNumber.Contains("临"))
                {
                    isCarIn = true;
                }

                // Finds the first control whose number equals the requested lane and whose
                // cCameraState is not 3. lanePos stays -1 when none matches, which later sends the
                // work to connected sub-clients instead of a local lane.
                int lanePos = -1;//通道下标
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == lane
                        && Form_Main.controlList[i].cCameraState != 3)
                    {
                        lanePos = i;
                        break;
                    }
                }


                try
                {
                    //判断场内是否有此车辆
                    int inCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + carNumber.Replace("'", "''") + "'");
                    // Without an in-park row for this plate the payment is not saved. The reply is
                    // still the plain acknowledgement.
                    if (inCount <= 0)
                    {
                        message = "场内找不到此车牌：" + carNumber;
                    }
                    else
                    {
                        // Builds a minimal exit control (cIOType 2) and a blue-plate PlateInfo
                        // holding only the plate number, so ParkPlateDao.GetPlateInfo can bill the
                        // car at the exit. GetCouponInfo uses the same setup.
                        ControlInfo controlInfo = new ControlInfo();
                        controlInfo.cIOType = 2;//出口

                        PlateInfo pinfo = new PlateInfo();
                        pinfo.VNumber = carNumber;
                        pinfo.PlateColor = "蓝色";
                        pinfo.inWay = 1;

                        ParkPlateInfo inplate = ParkPlateDao.GetPlateInfo(controlInfo, pinfo, "admin", true);

                        if (inplate == null)
                        {
                            message = "计费失败";
                        }
                        else
                        {
                            // Only the billMsg values 计费成功 and 免费车辆 count as billable. Any other
                            // text returned by the billing call becomes the message, and nothing
                            // is saved.
                            if (!"计费成功".Equals(inplate.billMsg) && !"免费车辆".Equals(inplate.billMsg))
                            {
                                message = inplate.billMsg;
                            }
                            else
                            {
                                //保存预支付记录
                                payMsg.PlateNumber = inplate.plateNumber;

                                // Only a positive amount is written through SavePrePayByPlate,
                                // with the platform orderSn and the current time passed along. A
                                // zero or negative amount is treated as success and nothing is
                                // stored.
                                if (amountV > 0)
                                {
                                    ResultVO resultVO = ParkPlateDao.SavePrePayByPlate(inplate, "", amountV, prePayType, "车主", orderSn, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "平台支付");
                                    if (resultVO.Code != 1)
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

                                // A temporary plate is released. On a local lane this happens only
                                // when that control is an exit (cIOType 2), through
                                // onReceiveInOrOutPark with type 2, and a local entrance lane does
                                // nothing. On a lane not found locally, the release is broadcast
                                // to sub-clients as MsgType 4, with gateId set to the lane number.
                                if (isCarIn)
                                {
                                    if (lanePos >= 0)
                                    {
                                        //判断出口是否在线
                                        if (Form_Main.controlList[lanePos].cIOType == 2)
                                        {
                                            MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, carNumber, lanePos, 2);
                                            isCarIn = true;
                                        }
                                    }
                                    else
                                    {
                                        //判断是否有分机已经连接
                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {
                                            isCarIn = true;
                                            AllMsg allMsg = new AllMsg();
                                            allMsg.Code = 1;
                                            allMsg.Message = "成功";
                                            allMsg.MsgType = 4;
                                            Dictionary<string, string> data = new Dictionary<string, string>();
                                            data.Add("carNumber", carNumber);
                                            data.Add("userId", carNumber);
                                            data.Add("gateId", lane.ToString());
                                            data.Add("type", "2");
                                            allMsg.Data = data;
                                            SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other plate gets a MsgType 3 PayMsg raised locally
                                    // whatever the outcome. It is relayed to sub-clients only when
                                    // message is 成功.
                                    payMsg.MsgType = 3;
                                    payMsg.Code = 200;
                                    payMsg.Message = message;

                                    MyDelegate.onPayMsg?.Invoke(payMsg);
                                    if ("成功".Equals(message))
                                    {
                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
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
                        }
                    }

                }
                catch (Exception e)
                {
                    // Failures while billing or saving are only logged. The acknowledgement below
                    // is still sent.
                    NetWorkLog.Save("支付结果处理异常：" + e.Message);
                }  
            }

            //返回响应
            Dictionary<string, object> result = new Dictionary<string, object>();
            // The platform is answered with receive=1 under type 0x15, including for duplicates
            // and failures.
            result.Add("receive", 1);
            string resultJson = JsonConvert.SerializeObject(result);
            string log = " [支付通知返回消息] ";
            NetWorkLog.Save("发送天沐沃科服务器数据：" + log + "|数据：" + resultJson + "|message:" + message);
            //发送
            createByte(resultJson, 0x15);

        }

        /// <summary>
        /// 出口查费
        /// </summary>
        /// <param name="json"></param>
        private static void query_price(JObject json)
        {
            string laneSn = "";
            if (json.ContainsKey("laneSn"))
            {
                laneSn = json.GetValue("laneSn").ToString();
            }
            long lane;
            // As in the other handlers, a laneSn that does not parse gives lane 0.
            long.TryParse(laneSn, out lane);

            string carNumber = "";
            if (json.ContainsKey("carNumber"))
            {
                carNumber = json.GetValue("carNumber").ToString();
            }

            ControlInfo controlInfo = new ControlInfo();
            controlInfo.cIOType = 2;//出口
            PlateInfo pinfo = new PlateInfo();
            // VNumber starts empty and is filled from whichever source supplies the plate below.
            pinfo.VNumber = "";
            pinfo.PlateColor = "蓝色";
            pinfo.inWay = 1;
            ParkPlateInfo inplate = null;

            string message = "失败";


            int lanePos = -1;//通道下标
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber == lane
                    && Form_Main.controlList[i].cCameraState != 3)
                {
                    lanePos = i;
                    break;
                }
            }

            // For a lane not found locally, the waiting plate comes from
            // ReceiveClientAllMsg.CLientPlateList, keyed by the lane number itself, and is billed
            // again by plate number with the extra false argument. For a local lane it comes from
            // Form_Main.InOutPlateList, keyed by the list index lanePos, and is used as stored.
            if (lanePos < 0)
            {
                if (!ReceiveClientAllMsg.CLientPlateList.ContainsKey(lane))
                {
                    message = "此通道现在没有车辆出场";
                }
                else
                {
                    inplate = ReceiveClientAllMsg.CLientPlateList[lane];//特殊补传，不检验
                    pinfo.VNumber = inplate.plateNumber;
                    inplate = ParkPlateDao.GetPlateInfo(controlInfo, pinfo, "admin", true, false);
                }
            }
            else
            {
                if (!Form_Main.InOutPlateList.ContainsKey(lanePos))
                {
                    message = "此通道现在没有车辆出场";
                }
                else
                {
                    inplate = Form_Main.InOutPlateList[lanePos];
                }
                
            }


            Dictionary<string, object> result = new Dictionary<string, object>();

            // The lane's candidate is dropped when there is none or when its inParkId no longer
            // has an in-park row. The carNumber sent by the platform, if any, is then billed
            // directly instead.
            if (inplate == null || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + inplate.inParkId) <= 0)
            {
                if (!string.IsNullOrEmpty(carNumber))
                {
                    pinfo.VNumber = carNumber;
                    inplate = ParkPlateDao.GetPlateInfo(controlInfo, pinfo, "admin", true);
                    if (inplate != null)
                    {
                        if ("计费成功".Equals(inplate.billMsg) || "免费车辆".Equals(inplate.billMsg))
                        {
                            // Reply fields: recordSn is parkInOutOrder, entered is the in-park
                            // time and leaved is the current time. totalAmount, discount and
                            // amount come from receiveMoney, freeMoney and nowPayMoney, each
                            // rounded to two decimals; for example, 12.3456 becomes 12.35.
                            result.Add("recordSn", inplate.parkInOutOrder);
                            result.Add("laneSn", laneSn);
                            result.Add("carNumber", inplate.plateNumber);
                            result.Add("entered", inplate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            result.Add("leaved", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            result.Add("totalAmount", Math.Round(inplate.receiveMoney, 2));
                            result.Add("discount", Math.Round(inplate.freeMoney, 2));
                            result.Add("amount", Math.Round(inplate.nowPayMoney, 2));
                            message = "成功";
                        }
                        else
                        {
                            message = inplate.billMsg;
                        }
                    }
                    else
                    {
                        message = "计费失败请检查收费标准";
                    }
                }
                else
                {
                    message = "此通道现在没有车辆出场";
                }
            }
            else
            {
                // When the lane's plate still has a live in-park row, the plate number stored at
                // entry replaces the one in info, since the plate may have been edited at the
                // exit. The car is then billed again with its own controlInfo and the logged-in
                // user's name.
                if (inplate.inParkId > 0)
                {
                    inplate.info.VNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where  id=" + inplate.inParkId);
                }
                //重新获取入场时车牌（车辆已经在出场时修改最新车牌）
                //不检验，特殊补传
                inplate = ParkPlateDao.GetPlateInfo(inplate.controlInfo, inplate.info, Form_Main.user.userName, true, false);
                // A null result from the billing call becomes the fixed tariff message. Otherwise
                // a non-billable billMsg is passed through as the message.
                if (inplate == null || (!"计费成功".Equals(inplate.billMsg) && !"免费车辆".Equals(inplate.billMsg)))
                {
                    message = inplate == null ? "计费失败请检查收费标准" : inplate.billMsg;
                }
                else
                {
                    result.Add("recordSn", inplate.parkInOutOrder);
                    result.Add("laneSn", laneSn);
                    result.Add("carNumber", inplate.plateNumber);
                    result.Add("entered", inplate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    result.Add("leaved", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    result.Add("totalAmount", Math.Round(inplate.receiveMoney, 2));
                    result.Add("discount", Math.Round(inplate.freeMoney, 2));
                    result.Add("amount", Math.Round(inplate.nowPayMoney, 2));
                    message = "成功";
                }
            }
            string resultJson = JsonConvert.SerializeObject(result);

            string log = " [出口查费返回消息] ";
            NetWorkLog.Save("发送天沐沃科服务器数据：" + log + "|数据：" + resultJson + "|message:" + message);
            //发送
            if (result != null && result.Count > 0)
            {
                // Only a filled result is sent, under type 0x14. Every failure path leaves result
                // empty, so a failed query gets no reply, and the reason appears only in the log.
                createByte(resultJson, 0x14);
            }
                

        }

        /// <summary>
        /// 无牌车入场
        /// </summary>
        /// <param name="json"></param>
        private static void nolicence_in_park(JObject json)
        {
            string laneSn = "";
            if (json.ContainsKey("laneSn"))
            {
                laneSn = json.GetValue("laneSn").ToString();
            }
            long lane;
            long.TryParse(laneSn, out lane);

            // carNumber is used both as the plate and as the second identity argument in the event
            // and the client message below.
            string carNumber = "";
            if (json.ContainsKey("carNumber"))
            {
                //仅时间车牌
                carNumber = json.GetValue("carNumber").ToString();
            }

            string message = "失败";

            int lanePos = -1;//通道下标
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber == lane
                    && Form_Main.controlList[i].cCameraState != 3)
                {
                    lanePos = i;
                    break;
                }
            }

            // type 1 marks an entry, both for onReceiveInOrOutPark and for the client message.
            // prepay_order passes 2 to the same calls for an exit.
            int type = 1;
            //存在通道
            if (lanePos >= 0)
            {
                //判断入口地感是否检测到车辆
                bool inDgFlag = true;
                // When ParkCameraListeningDiGan is 1 and the matched lane is an entrance (cIOType
                // 1), the entry is refused unless DiGanFlag is set on that lane. Exit lanes, and
                // setups where the setting is not 1, go straight through.
                if (ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[lanePos].cIOType == 1)//无牌车辆[瞬态]通过地感检测
                {
                    //判断地感是否有检测到进口
                    if (!Form_Main.controlList[lanePos].DiGanFlag)
                    {
                        message = "无牌车未触发地感禁止通行";
                        inDgFlag = false;
                    }
                }
                if (inDgFlag)
                {
                    MyDelegate.onReceiveInOrOutPark?.Invoke(carNumber, carNumber, lanePos, type);
                    message = "成功";
                }
            }
            else
            {
                //判断是否存在此通道编号
                int count = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + lane);
                // A lane number missing locally but present in V_Park_Control is handled by
                // sub-clients. The entry is broadcast as MsgType 4 with type 1 when any client is
                // connected, and it is reported as success even when none is; opengate instead
                // reports 分机未连接 in that case.
                if (count > 0)
                {
                    //判断是否有分机已经连接
                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                    {
                        AllMsg allMsg = new AllMsg();
                        allMsg.Code = 1;
                        allMsg.Message = "成功";
                        allMsg.MsgType = 4;
                        Dictionary<string, string> data = new Dictionary<string, string>();
                        data.Add("carNumber", carNumber);
                        data.Add("userId", carNumber);
                        data.Add("gateId", lane.ToString());
                        data.Add("type", type.ToString());
                        allMsg.Data = data;
                        SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                    }
                    message = "成功";
                }
                else
                {
                    message = "此通道编号" + lane + "未找到";
                }
            }


            Dictionary<string, object> result = new Dictionary<string, object>();
            // The reply is receive=1 under type 0x13 on every path. The outcome appears only in
            // the log.
            result.Add("receive", 1);
            string resultJson = JsonConvert.SerializeObject(result);
            string log = " [无牌车入场返回消息] ";
            NetWorkLog.Save("发送天沐沃科服务器数据：" + log + "|数据：" + resultJson + "|message:" + message);
            //发送
            createByte(resultJson, 0x13);
        }

        /// <summary>
        /// 远程开闸
        /// </summary>
        /// <param name="json"></param>
        private static void opengate(JObject json)
        {
            string laneSn = "";
            if (json.ContainsKey("laneSn"))
            {
                laneSn = json.GetValue("laneSn").ToString();
            }

            long lane;
            long.TryParse(laneSn, out lane);

            //判断开闸结果
            string gpio = "";
            if (json.ContainsKey("gpio"))
            {
                gpio = json.GetValue("gpio").ToString();
            }

            string message = "失败";
            // Only a gpio value equal to "ok" triggers an opening. Any other value, or a missing
            // key, goes straight to a reply with open=2.
            if ("ok".Equals(gpio))
            {
                int lanePos = -1;//通道下标
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == lane
                        && Form_Main.controlList[i].cCameraState != 3)
                    {
                        lanePos = i;
                        break;
                    }
                }

                //存在通道
                if (lanePos >= 0)
                {
                    message = "成功";
                    // A local lane is opened through onReceiveRemoteOpen, with the list index and
                    // 0 as the second argument.
                    MyDelegate.onReceiveRemoteOpen?.Invoke(lanePos, 0);
                }
                else
                {
                    //判断是否存在此通道编号
                    int count = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + lane);
                    // For a lane known only in V_Park_Control, the command is broadcast as MsgType
                    // 5 with type 0. Success needs at least one connected client.
                    if (count > 0)
                    {
                        //判断是否有分机已经连接
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            message = "成功";
                            AllMsg allMsg = new AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 5;
                            Dictionary<string, string> data = new Dictionary<string, string>();
                            data.Add("gateId", lane.ToString());
                            data.Add("type", "0");
                            allMsg.Data = data;
                            SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));

                        }
                        else
                        {
                            message = "分机未连接";
                        }
                    }
                    else
                    {
                        message = "此通道编号" + lane + "未找到";
                    }
                }
            }


            Dictionary<string, object> result = new Dictionary<string, object>();
            result.Add("laneSn", laneSn);
            // open is 1 only when message reached 成功, otherwise 2. laneSn is echoed back as the
            // original string rather than the parsed number, and the frame goes out as type 0x12.
            result.Add("open", "成功".Equals(message) ? 1 : 2);//开闸状态（1：成功，2：失败
            string resultJson = JsonConvert.SerializeObject(result);
            string log = " [远程开闸返回消息] ";
            NetWorkLog.Save("发送天沐沃科服务器数据：" + log + "|数据：" + resultJson + "|message:" + message);
            //发送
            createByte(resultJson, 0x12);
        }


        /// <summary>
        /// TCP心跳
        /// </summary>
        public static void tcp_heart()
        {
            Dictionary<string, object> heart = new Dictionary<string, object>();
            // The value comes from DateUtil.GetTimeSpan for the current time. Of the frames sent
            // by createByte, this type 0x01 frame is the only one not sent in answer to a received
            // frame.
            heart.Add("heart", DateUtil.GetTimeSpan(DateTime.Now));//当前时间戳(秒)
            string json = JsonConvert.SerializeObject(heart);
            string log = " [TCP心跳] ";
            NetWorkLog.Save("发送天沐沃科服务器数据：" + log + "|数据：" + json);
            //发送
            createByte(json, 0x01);
        }

        /// <summary>
        /// 按协议组包并发送
        /// </summary>
        /// <param name="jsonS"></param>
        /// <param name="type"></param>
        private static void createByte(string jsonS, byte type)
        {
            // Frame layout for a body of n bytes: offset 0 is the start byte, 1 the type, 2-26 the
            // park ID and 27-28 the length. The body runs from 29 to 28+n, followed by 2 check
            // bytes, making 31+n bytes. Receive reads bodies from the same offset 29.
            byte[] bodyBytes = Encoding.UTF8.GetBytes(jsonS);
            byte[] sendBytes = new byte[31 + bodyBytes.Length];
            sendBytes[0] = 0x23;//起始符
            sendBytes[1] = type;//消息类型
            int pos = 2;

            //车场编号，固定25字节
            byte[] parkSnBytes = new byte[25];
            // The park ID is UTF-8 encoded and left-aligned in a zero-filled 25-byte field, so a
            // shorter ID is padded with zero bytes. An ID longer than 25 bytes makes Array.Copy
            // throw, and the frame is not sent.
            byte[] idBytes = Encoding.UTF8.GetBytes(ParkConfig.ParkServer_DingZhi_JieKou52_parkId);
            Array.Copy(idBytes, 0, parkSnBytes, 0, idBytes.Length);
            Array.Copy(parkSnBytes, 0, sendBytes, pos, parkSnBytes.Length);
            pos += 25;

            //数据长度，2字节
            byte[] lenBytes = toBytesH(bodyBytes.Length);
            // The body length is written high byte first. toBytesH keeps only 16 bits, so a body
            // over 65535 bytes would record only the low part of its length.
            sendBytes[pos] = lenBytes[0];
            sendBytes[pos + 1] = lenBytes[1];

            //数据内容
            Array.Copy(bodyBytes, 0, sendBytes, pos + 2, bodyBytes.Length);

            //校验码
            byte[] crc = getCRC(bodyBytes, bodyBytes.Length);
            // The check value covers the body bytes only, not the start byte, type, park ID or
            // length fields.
            sendBytes[pos + 2 + bodyBytes.Length] = crc[0];
            sendBytes[pos + 3 + bodyBytes.Length] = crc[1];

            // Sending is handed to DingZhi_JieKou52_TCP.SendMsg; this class does no socket work of
            // its own.
            DingZhi_JieKou52_TCP.SendMsg(sendBytes);
        }

        /// <summary>
        /// Computes the reflected CRC-16 used by Modbus over the first len bytes: seed 0xFFFF,
        /// polynomial 0xA001, each byte taken low bit first.
        /// </summary>
        private static byte[] getCRC(byte[] bytes, int len)
        {
            int crc = 0xFFFF;
            int polynomial = 0xA001;

            for (int i = 0; i < len; i++)
            {
                // Each byte is folded into the low 8 bits. Eight shift steps then divide it out,
                // and whenever the bit shifted off the bottom is 1, the register is XORed with
                // 0xA001.
                crc ^= (bytes[i] & 0xff);
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc >>= 1;
                        crc ^= polynomial;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            // After the swap, toBytesH writes high byte first, so the CRC's own low byte comes
            // first in the frame. For example, a raw CRC of 0x1234 becomes 0x3412 and is returned
            // as {0x34, 0x12}.
            crc = ((crc & 0xFF00) >> 8) | ((crc & 0x00FF) << 8);//将CRC的低8位与高8位互换， 得到CRC校验码
            return toBytesH(crc);
        }

        /// <summary>
        /// 拆分成2个byte
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private static byte[] toBytesH(int v)
        {
            // Returns the low 16 bits of v, high byte first: 300 (0x012C) gives {0x01, 0x2C}.
            // Higher bits are dropped, so 70000 (0x11170) gives {0x11, 0x70}.
            byte[] array = new byte[2];
            array[1] = (byte)(v & 0xff);
            array[0] = (byte)((v >> 8) & 0xff);
            return array;
        }

        /// <summary>
        /// 日志中隐藏密钥
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string hideSecret(string text)
        {
            // Used only on request bodies written to the log; the body actually sent still carries
            // the key. With no text or no key configured, the text comes back unchanged.
            string key = ParkConfig.ParkServer_DingZhi_JieKou52_key;
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(key))
            {
                return text;
            }
            return text.Replace(key, "***");
        }

        #region 按照协议发送数据

        /// <summary>
        /// 心跳
        /// </summary>
        public static void heart()
        {
            // The lane table is loaded on the first call and reused afterwards. A null result is
            // retried on the next call, but a loaded table, even an empty one, is never refreshed
            // here, so lanes added later are not reported for the life of the process.
            if (dataTable == null)
            {
                dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 order by cNumber");
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // Each lane gets its own POST to /localClient/laneHeart with its number, name and
                // cIOType, and a cIOType that does not parse is sent as 0. state is fixed at 1,
                // and responses are only logged.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("parkSn", ParkConfig.ParkServer_DingZhi_JieKou52_parkId);
                    param.Add("laneSn", dataTable.Rows[i]["cNumber"].ToString());
                    param.Add("name", dataTable.Rows[i]["cName"].ToString());

                    int cIOType;
                    int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out cIOType);
                    param.Add("type", cIOType);
                    param.Add("state", 1);//(1:在线;2:离线)
                    // The key travels inside the JSON body as secret. hideSecret masks it only in
                    // the log line.
                    param.Add("secret", ParkConfig.ParkServer_DingZhi_JieKou52_key);


                    string a = " [车道心跳] ";
                    string b = JsonConvert.SerializeObject(param);
                    string url = ParkConfig.ParkServer_DingZhi_JieKou52_httpUrl;
                    url += "/localClient/laneHeart";
                    NetWorkLog.Save("发送天沐沃科平台数据：" + a + "|接口地址：" + url + "|请求参数：" + hideSecret(b));
                    string result = HttpUtil.PostByJson(url, b);
                    NetWorkLog.Save("收到天沐沃科平台数据：" + a + "|返回参数：" + result);
                }
            }
        }

        /// <summary>
        /// 车辆入场 包含优惠车辆
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarIn(ParkPlateInfo plate)
        {
            Dictionary<string, object> carInfo = new Dictionary<string, object>();
            carInfo.Add("parkSn", ParkConfig.ParkServer_DingZhi_JieKou52_parkId);
            // The entry lane is the control number recorded at entry. recordSn is parkInOutOrder,
            // which UploadCarOut sends again so the platform can pair the two records.
            carInfo.Add("laneSn", plate.InParkControlNumber.ToString());
            carInfo.Add("recordSn", plate.parkInOutOrder);
            carInfo.Add("carNumber", plate.plateNumber);
            carInfo.Add("entered", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // carType is 4 only when authType is 0, and 3 for every other authType.
            carInfo.Add("carType", plate.authType == 0 ? 4 : 3); //(3:临时车牌;4:固定车牌)车辆类型,临时车非临时车需要确定
            //号牌类型,临时不确定类型固定为1
            switch (plate.plateColor)
            {
                // Plate colour maps to numberType: 蓝色 1, 黄色 3, 白色 5, 黑色 2, 绿色 20. Any other
                // colour, including null, falls back to 1. The colour text is also sent unchanged
                // as carColor.
                case "蓝色":
                    carInfo.Add("numberType", 1);
                    break;
                case "黄色":
                    carInfo.Add("numberType", 3);
                    break;
                case "白色":
                    carInfo.Add("numberType", 5);
                    break;
                case "黑色":
                    carInfo.Add("numberType", 2);
                    break;
                case "绿色":
                    carInfo.Add("numberType", 20);
                    break;
                default:
                    carInfo.Add("numberType", 1);
                    //1:小型汽车蓝牌;2:大型汽车黄牌;3:使馆汽车;4:领馆汽车;5:境外汽车;6:外籍汽车
                    break;
            }
            carInfo.Add("carColor", plate.plateColor);
            carInfo.Add("secret", ParkConfig.ParkServer_DingZhi_JieKou52_key);

            string a = " [入场记录] ";
            string b = JsonConvert.SerializeObject(carInfo);
            string url = ParkConfig.ParkServer_DingZhi_JieKou52_httpUrl;
            url += "/localClient/parkIn";
            NetWorkLog.Save("发送天沐沃科平台数据：" + a + "|接口地址：" + url + "|请求参数：" + hideSecret(b));
            string result = HttpUtil.PostByJson(url, b);
            NetWorkLog.Save("收到天沐沃科平台数据：" + a + "|返回参数：" + result);

            JObject resultJson = null;
            try
            {
                // An unparseable or non-object reply is logged and leaves the record unmarked.
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            //保存是否上传成功
            if (resultJson != null && resultJson.ContainsKey("code"))
            {
                // The row is marked as soon as the reply has a code key, whatever its value, so an
                // upload answered with an error code is marked too. The fixed-plate uploads
                // further down require code 200 instead.
                DBHelper.ExecuteNonQuery(@"update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.inParkId);
            }
        }

        /// <summary>
        /// 车辆出场 包含优惠车辆
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarOut(ParkPlateInfo plate)
        {
            Dictionary<string, object> carInfo = new Dictionary<string, object>();
            carInfo.Add("parkSn", ParkConfig.ParkServer_DingZhi_JieKou52_parkId);
            // Exit fields: the exit control number, the same parkInOutOrder sent at entry as
            // recordSn, and parkHourMinutes as duration.
            carInfo.Add("laneSn", plate.OutParkControlNumber.ToString());
            carInfo.Add("recordSn", plate.parkInOutOrder);
            carInfo.Add("carNumber", plate.plateNumber);
            carInfo.Add("leaved", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            carInfo.Add("duration", plate.parkHourMinutes);
            // amount is the prepaid money plus the money paid at exit, rounded to two decimals.
            // For example, 5.00 prepaid plus 3.456 now gives 8.46.
            carInfo.Add("amount", Math.Round(plate.prePayMoney + plate.nowPayMoney, 2));
            // useCoupon is 1 only when freeMoney is positive; zero or a negative value gives 2.
            carInfo.Add("useCoupon", plate.freeMoney > 0 ? 1 : 2);  //优惠类型(1:使用优惠,2:未使用优惠)
            carInfo.Add("secret", ParkConfig.ParkServer_DingZhi_JieKou52_key);

            string a = " [出场记录] ";
            string b = JsonConvert.SerializeObject(carInfo);
            string url = ParkConfig.ParkServer_DingZhi_JieKou52_httpUrl;
            url += "/localClient/parkOut";
            NetWorkLog.Save("发送天沐沃科平台数据：" + a + "|接口地址：" + url + "|请求参数：" + hideSecret(b));
            string result = HttpUtil.PostByJson(url, b);
            NetWorkLog.Save("收到天沐沃科平台数据：" + a + "|返回参数：" + result);
            JObject resultJson = null;
            try
            {
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            //保存是否上传成功
            if (resultJson != null && resultJson.ContainsKey("code"))
            {
                // Marks the out-park row on any reply carrying code, by the same rule as
                // UploadCarIn.
                DBHelper.ExecuteNonQuery(@"update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId);
            }
        }

        /// <summary>
        /// 获取优惠车券
        /// </summary>
        /// <param name="plateNumber"></param>
        public static bool GetCouponInfo(string plateNumber)
        {
            // Returns true only when the platform answers code 200 with a data object holding a
            // usable coupon, and the discount is saved against the car's current bill. Every other
            // path, including exceptions, returns false.
            Dictionary<string, object> carInfo = new Dictionary<string, object>();
            carInfo.Add("parkSn", ParkConfig.ParkServer_DingZhi_JieKou52_parkId);
            carInfo.Add("carNumber", plateNumber);
            carInfo.Add("secret", ParkConfig.ParkServer_DingZhi_JieKou52_key);

            string a = " [获取优惠券] ";
            string b = JsonConvert.SerializeObject(carInfo);
            string url = ParkConfig.ParkServer_DingZhi_JieKou52_httpUrl;
            url += "/localClient/getCouponInfo";
            NetWorkLog.Save("发送天沐沃科平台数据：" + a + "|接口地址：" + url + "|请求参数：" + hideSecret(b));
            string result = HttpUtil.PostByJson(url, b);
            NetWorkLog.Save("收到天沐沃科平台数据：" + a + "|返回参数：" + result);
            JObject resultJson = null;
            try
            {
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (resultJson != null && resultJson.ContainsKey("code"))
            {
                // code is compared as text, so both a numeric 200 and the string "200" match.
                if ("200".Equals(resultJson.GetValue("code").ToString()))
                {
                    JObject data = null;
                    if (resultJson.ContainsKey("data"))
                    {
                        try
                        {
                            // A data value that is not an object makes the cast throw. The empty
                            // catch leaves data null, and the method returns false.
                            data = (JObject)resultJson.GetValue("data");
                        }
                        catch (Exception)
                        {
                        }
                        if (data != null)
                        {
                            string couponType = "";
                            if (data.ContainsKey("couponType"))
                            {
                                couponType = data.GetValue("couponType").ToString();
                            }
                            //优惠券类型(1:固定时长;2:打折;3:抵扣十几二消费;4:免费;5:固定价格;6:抵扣常数)
                            int cType = 0;
                            int.TryParse(couponType, out cType);


                            string couponValue = "";
                            if (data.ContainsKey("couponValue"))
                            {
                                couponValue = data.GetValue("couponValue").ToString();
                            }
                            int cValue = 0;
                            // couponValue is parsed as an integer, so a fractional value such as
                            // 8.5 gives 0. Cases 2 and 5 still pass the raw string on, while cases
                            // 1, 3 and 6 use the parsed number.
                            int.TryParse(couponValue, out cValue);

                            int discountTimeMinute = 0;
                            int freeType = 0;
                            FreeMsg free = new FreeMsg();
                            free.PlateNumber = plateNumber;

                            //固定时长 - 秒；打折 - 两位小数；抵扣十几二消费 - 十倍值（0表示全部减免）；免费；固定价格；抵扣常数
                            switch (cType)
                            {
                                // Coupon type to discount: type 1 gives freeType 1 with seconds
                                // turned into whole minutes (150 becomes 2). Types 2 and 5 give
                                // freeType 1 with the raw value, and type 3 gives freeType 3 with
                                // ten times the value (5 becomes 50). Type 4 gives freeType 5 with
                                // 0, type 6 gives freeType 4 only for a positive value, and
                                // anything else leaves freeType 0.
                                case 1:
                                    freeType = 1;
                                    free.freeValue = (cValue / 60) + "";//以分钟进行计算
                                    break;
                                case 2:
                                case 5://固定价格
                                    freeType = 1;//金额抵扣
                                    free.freeValue = couponValue;
                                    break;
                                case 3:
                                    freeType = 3;
                                    free.freeValue = (cValue * 10) + "";
                                    break;
                                case 4:
                                    freeType = 5;
                                    free.freeValue = "0";
                                    break;
                                case 6://抵扣常数
                                    if (cValue > 0)
                                    {
                                        freeType = 4;
                                        free.freeValue = couponValue.ToString();
                                    }
                                    break;
                                default:
                                    free.freeValue = "0";
                                    break;
                            }


                            // freeType 0, from an unknown type or from type 6 without a positive
                            // value, ends here and returns false without billing.
                            if (freeType <= 0)
                            {
                                NetWorkLog.Save(plateNumber + "|获取优惠券：优惠券无效");
                            }
                            else
                            {
                                free.FreeType = freeType;
                                free.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), free.FreeType);

                                string message = "";
                                try
                                {
                                    ControlInfo controlInfo = new ControlInfo();
                                    controlInfo.cIOType = 2;//出口

                                    PlateInfo pinfo = new PlateInfo();
                                    pinfo.VNumber = plateNumber;
                                    pinfo.PlateColor = "蓝色";
                                    pinfo.inWay = 1;

                                    // Same minimal exit-side billing call as prepay_order. The
                                    // discount can only be saved when the car has a current
                                    // billable stay.
                                    ParkPlateInfo inplate = ParkPlateDao.GetPlateInfo(controlInfo, pinfo, "admin", true);

                                    if (inplate == null)
                                    {
                                        message = "计费失败";
                                    }
                                    else
                                    {
                                        if (!"计费成功".Equals(inplate.billMsg) && !"免费车辆".Equals(inplate.billMsg))
                                        {
                                            message = inplate.billMsg;
                                        }
                                        else
                                        {
                                            // discountTimeMinute stays 0 on every path, so the
                                            // coupon's amount travels only in free.freeValue,
                                            // together with freeType and the 平台优惠券 label.
                                            ResultVO resultVO = ParkPlateDao.SaveFreeByPlate(inplate, "", free.freeValue, "", "", discountTimeMinute, freeType, "平台优惠券", "");
                                            if (resultVO.Code != 1)
                                            {
                                                message = "保存失败";
                                            }
                                            else
                                            {
                                                message = "成功";
                                            }

                                            // The FreeMsg (MsgType 2) is raised locally and
                                            // relayed to connected clients after the save attempt,
                                            // even when saving failed. Its Message carries the
                                            // outcome.
                                            free.MsgType = 2;
                                            free.Code = 200;
                                            free.Message = message;

                                            MyDelegate.onReceiveDiscountTicket?.Invoke(free);
                                            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                            {
                                                AllMsg allMsg = new AllMsg();
                                                allMsg.Code = 1;
                                                allMsg.Message = "成功";
                                                allMsg.MsgType = 2;
                                                allMsg.Data = free;
                                                SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                            }
                                        }
                                    }
                                    NetWorkLog.Save(plateNumber + "|获取优惠券：" + message);
                                }
                                catch (Exception e)
                                {
                                    NetWorkLog.Save("优惠处理异常：" + e.Message);
                                }
                                // Only 成功 yields true. A billing refusal, a failed save or an
                                // exception falls through to false.
                                if ("成功".Equals(message))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// 车牌下发
        /// </summary>
        /// <param name="pageNum"></param>
        public static void GetCarRegisterList(int pageNum)
        {
            // Pulls one page of fixed plates and, after processing a non-empty page, calls itself
            // with pageNum + 1. Paging stops when a page comes back empty, without rows, with a
            // code other than 200, or unparseable. Each page adds one level of recursion.
            Dictionary<string, object> carInfo = new Dictionary<string, object>();
            carInfo.Add("parkSn", ParkConfig.ParkServer_DingZhi_JieKou52_parkId);
            carInfo.Add("pageNum", pageNum);
            carInfo.Add("secret", ParkConfig.ParkServer_DingZhi_JieKou52_key);

            string a = " [获取固定车牌] ";
            string b = JsonConvert.SerializeObject(carInfo);
            string url = ParkConfig.ParkServer_DingZhi_JieKou52_httpUrl;
            url += "/localClient/getCarRegisterList";
            NetWorkLog.Save("发送天沐沃科平台数据：" + a + "|接口地址：" + url + "|请求参数：" + hideSecret(b));
            string result = HttpUtil.PostByJson(url, b);
            NetWorkLog.Save("收到天沐沃科平台数据：" + a + "|返回参数：" + result);
            JObject resultJson = null;
            try
            {
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (resultJson != null && resultJson.ContainsKey("code"))
            {
                if ("200".Equals(resultJson.GetValue("code").ToString()))
                {
                    JArray data = null;
                    if (resultJson.ContainsKey("rows"))
                    {
                        try
                        {
                            // A rows value that is not an array leaves data null, which ends the
                            // paging.
                            data = (JArray)resultJson.GetValue("rows");
                        }
                        catch (Exception)
                        {
                        }
                        if (data != null && data.Count > 0)
                        {
                            for (int i = 0; i < data.Count; i++)
                            {
                                JObject row = null;
                                try
                                {
                                    // Entries that are not objects are skipped without a log line.
                                    row = (JObject)data[i];
                                }
                                catch (Exception)
                                {
                                }
                                if (row != null)
                                {
                                    string name = "";
                                    if (row.ContainsKey("name"))
                                    {
                                        name = row.GetValue("name").ToString();
                                    }
                                    string mobile = "";
                                    if (row.ContainsKey("mobile"))
                                    {
                                        mobile = row.GetValue("mobile").ToString();
                                    }
                                    string carNumber = "";
                                    if (row.ContainsKey("carNumber"))
                                    {
                                        carNumber = row.GetValue("carNumber").ToString();
                                    }
                                    string address = "";
                                    if (row.ContainsKey("address"))
                                    {
                                        address = row.GetValue("address").ToString();
                                    }
                                    
                                    //注册类型1：业主；2：租户；3：住户；4：员工；5：月坦-2022-05-26更新；6-年租-2022-05-26更新）
                                    //0:免费车 1：包月车 2：包年车
                                    string registerType = "";
                                    if (row.ContainsKey("registerType"))
                                    {
                                        registerType = row.GetValue("registerType").ToString();
                                    }
                                    int cType = 0;
                                    int.TryParse(registerType, out cType);

                                    //有效期（yyyy-MM-dd HH:mm:ss）
                                    string effectiveTime = "";
                                    if (row.ContainsKey("effectiveTime"))
                                    {
                                        effectiveTime = row.GetValue("effectiveTime").ToString();
                                    }

                                    //失效时间
                                    string expireTime = "";
                                    if (row.ContainsKey("expireTime"))
                                    {
                                        expireTime = row.GetValue("expireTime").ToString();
                                    }

                                    //余额(正数减去系统余额，负数增加系统余额；单位：元)
                                    string amount = "";
                                    if (row.ContainsKey("amount"))
                                    {
                                        amount = row.GetValue("amount").ToString();
                                    }
                                    decimal amountV = 0;
                                    decimal.TryParse(amount, out amountV);


                                    string message = "";
                                    // name, carNumber, registerType, effectiveTime and expireTime
                                    // must all be non-empty. mobile, address and amount are
                                    // optional, and a missing amount gives a balance of 0.
                                    if (!(!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(carNumber) && !string.IsNullOrEmpty(registerType) && !string.IsNullOrEmpty(effectiveTime) && !string.IsNullOrEmpty(expireTime)))
                                    {
                                        message = "参数不合格";
                                    }
                                    else
                                    {
                                        //公共操作
                                        //判断 人员是否存在
                                        int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + name.Replace("'", "''") + "'");
                                        //判断车牌是否存在
                                        int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + carNumber.Replace("'", "''") + "'");

                                        // The existing person and plate are found by exact name
                                        // and by carNumber as received. Those ids decide update
                                        // versus insert below, so a row whose name matches an
                                        // existing person updates that person. The stored plate
                                        // number is upper-cased.
                                        Person person = new Person();
                                        person.pName = name;
                                        person.departId = 1;
                                        person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                                        person.pAddress = address;
                                        person.pPhone = mobile;
                                        person.pParkSpaceCount = 1;
                                        person.pSex = "男";
                                        // pNumber and cNumber are each the current maximum plus
                                        // one, read just before saving. The person always goes to
                                        // department 1, with its name read from Sys_Park_Depart.
                                        person.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1) + "";
                                        person.plate = new Plate();
                                        person.plate.plateNumber = carNumber.ToUpper();
                                        person.plate.plateType = 1;

                                        //（1：月租车 2：售出车辆，3：免费车辆 4：储值车辆）
                                        //类型根据月租车临时车 转成系统权限|0:临时车 1：包月车 2：包年车...
                                        //临时车10 储值车4 特殊用途车7 月租车1
                                        int authType = 1;
                                        // registerType to authType: 1 gives 7, 2 and 3 give 1, 4
                                        // gives 0, and 5 and 6 give 4. Any other value, including
                                        // a non-numeric one parsed as 0, keeps the default of 1.
                                        switch (cType)
                                        {
                                            case 1://包月
                                                authType = 7;
                                                break;
                                            case 2://包年
                                            case 3://包年-养老
                                                authType = 1;
                                                break;
                                            case 4://免费车
                                                authType = 0;
                                                break;
                                            case 5://(5月租-落地-转储值)
                                            case 6://(6年会员-落地-转储值)
                                                authType = 4;
                                                break;
                                        }
                                        person.plate.authType = authType;
                                        person.plate.beginTime = effectiveTime;
                                        person.plate.endTime = expireTime;
                                        person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1) + "";
                                        person.plate.cardNumber = "";
                                        person.id = personId;
                                        person.plate.id = plateId;
                                        person.plate.personId = personId;
                                        person.plate.balance = amountV;
                                        person.plate.pRemark = "平台下发";

                                        ResultVO resultVO = new ResultVO();
                                        resultVO.Code = 0;
                                        resultVO.Message = "系统异常";

                                        //保存人员
                                        if (personId > 0)
                                        {
                                            // The person is saved first because a new plate needs
                                            // the new person's id. On insert, that id is taken
                                            // from resultVO.data and copied to both plate.personId
                                            // and person.id.
                                            resultVO = PersonDao.Update(person);
                                        }
                                        else
                                        {
                                            resultVO = PersonDao.Save(person);
                                        }

                                        if (resultVO == null || resultVO.Code != 1)
                                        {
                                            Park_common.logs.Log.Debug("人员操作失败：" + resultVO.Message);
                                            message = "人员操作失败";
                                        }
                                        else
                                        {
                                            if (personId <= 0)
                                            {
                                                person.plate.personId = (resultVO.data as Person).id;
                                                //接近也要重新赋值
                                                person.id = person.plate.personId;
                                            }

                                            if (plateId > 0)
                                            {
                                                // The plate is updated or inserted according to the
                                                // id found earlier. A failure stops the row before
                                                // the permission group and records are written.
                                                resultVO = PlateDao.Update(person.plate);
                                            }
                                            else
                                            {
                                                resultVO = PlateDao.Save(person.plate);
                                            }

                                            long newPlateId = (resultVO.data as Plate).id;

                                            if (resultVO.Code != 1)
                                            {
                                                Park_common.logs.Log.Debug("车牌操作失败：" + resultVO.Message);
                                                message = "车牌操作失败";
                                            }
                                            else
                                            {
                                                //默认分配全部权限组
                                                string authGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");
                                                // Each synced person gets the non-deleted
                                                // authorisation group named 全部权限组, and the result of
                                                // that call is not checked.
                                                resultVO = PersonDao.SaveAuthGroup(person.id, authGroupId);

                                                //新增操作记录和收费记录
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
                                                // The charge record stores the platform amount as
                                                // both receivable and paid money, with chargeType 2
                                                // and creator 网络.
                                                plateCharge.chargeType = 2;
                                                plateCharge.authType = person.plate.authType;
                                                plateCharge.receiveMoney = amountV;
                                                plateCharge.factMoney = amountV;
                                                plateCharge.remark = "平台下发车辆信息";
                                                // orderNumber has one-second resolution, so rows
                                                // processed within the same second share the same
                                                // M-prefixed number.
                                                plateCharge.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                                                //开始到结束时间计入月份
                                                DateTime beginTimeDate = DateTime.Now;
                                                DateTime endTimeDate = DateTime.Now;
                                                // TryParse writes DateTime.MinValue on failure, so
                                                // the DateTime.Now starting values never survive. If
                                                // only expireTime parses, the span runs from
                                                // MinValue; if both fail, the two dates are equal
                                                // and payCount is 0.
                                                DateTime.TryParse(effectiveTime, out beginTimeDate);
                                                DateTime.TryParse(expireTime, out endTimeDate);
                                                if (endTimeDate > beginTimeDate)
                                                {
                                                    // payCount takes the first element of
                                                    // DateUtil.toResult in 天 format, while payUnit is
                                                    // set to 月 below.
                                                    int[] dayDiff = DateUtil.toResult(beginTimeDate, endTimeDate, DateUtil.diffResultFormat.天);
                                                    int dayCount = dayDiff[0];
                                                    plateCharge.payCount = dayCount;
                                                }
                                                else
                                                {
                                                    plateCharge.payCount = 0;
                                                }
                                                plateCharge.payUnit = "月";
                                                PlateChargeDao.Save(plateCharge);

                                                PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                                                plateOperationRecord.personName = person.pName;
                                                plateOperationRecord.personPhone = person.pPhone;
                                                plateOperationRecord.personAddress = person.pAddress;
                                                plateOperationRecord.plateNumber = person.plate.plateNumber;
                                                plateOperationRecord.OpName = "网络";
                                                plateOperationRecord.OpType = 2;
                                                plateOperationRecord.OpContent = "平台下发车辆信息";
                                                plateOperationRecord.beginTime = person.plate.beginTime;
                                                plateOperationRecord.endTime = person.plate.endTime;
                                                PlateOperationRecordDao.Save(plateOperationRecord);
                                                message = "成功";
                                            }
                                        }

                                    }
                                    NetWorkLog.Save(carNumber + "|固定车下发：" + message);
                                }
                            }
                            //下一页
                            pageNum++;
                            // The next page is requested only after every row on this page has
                            // been handled, so pages are processed strictly in order.
                            GetCarRegisterList(pageNum);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 月租车全部上传
        /// </summary>
        public static void UploadMonthList()
        {
            DataTable month_list = null;
            try
            {
                // Takes at most the 20 newest rows that are not yet marked as uploaded, have
                // authType above 0, and are not tagged 平台下发 (the tag GetCarRegisterList writes),
                // so plates that came from the platform are not sent back. A longer backlog needs
                // repeated calls, and a query error leaves the list null, so the call does
                // nothing.
                month_list = DBHelper.ExecuteDataTable("select TOP 20 * from V_Park_PlateList_Query where (plate_upload_yun is null or plate_upload_yun=0) and pRemark <> '平台下发' and authType>0  ORDER BY createTime DESC");
            }
            catch (Exception)
            {

            }
            if (month_list != null && month_list.Rows.Count > 0)
            {
                for (int i = 0; i < month_list.Rows.Count; i++)
                {
                    long plateId;
                    // plateId and personId are kept so both rows can be marked afterwards. An id
                    // that does not parse gives 0, and the update then targets id 0.
                    long.TryParse(month_list.Rows[i]["plateId"].ToString(), out plateId);
                    long personId;
                    long.TryParse(month_list.Rows[i]["personId"].ToString(), out personId);
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("parkSn", ParkConfig.ParkServer_DingZhi_JieKou52_parkId);
                    param.Add("type", 1);//变动类型：1新增；2 续费；3删除
                    param.Add("name", month_list.Rows[i]["pName"].ToString());
                    param.Add("mobile", month_list.Rows[i]["pPhone"].ToString());
                    param.Add("carNumber", month_list.Rows[i]["plateNumber"].ToString());
                    param.Add("address", month_list.Rows[i]["pAddress"].ToString());
                    int cCodeType;
                    int.TryParse(month_list.Rows[i]["authTypeCode"].ToString(), out cCodeType);
                    //注册类型1：业主；2：租户；3：住户；4：员工；5：月坦-2022-05-26更新；6-年租-2022-05-26更新）
                    switch (cCodeType)
                    {
                        // authTypeCode maps to registerType: 3 and 10 give 1, 1 gives 3, 0 gives
                        // 0, 2 gives 6, and anything else gives 3.
                        case 3:
                        case 10://年租
                            param.Add("registerType", 1);
                            break;
                        case 1://月租->临时车
                            param.Add("registerType", 3);
                            break;
                        case 0://免费车->临时车
                            param.Add("registerType", 0);
                            break;
                        case 2://储值车->月坦
                            param.Add("registerType", 6);
                            break;
                        default:
                            param.Add("registerType", 3);
                            break;
                    }
                    param.Add("effectiveTime", month_list.Rows[i]["beginTime"].ToString());
                    param.Add("expireTime", month_list.Rows[i]["endTime"].ToString());
                    decimal balance;
                    decimal.TryParse(month_list.Rows[i]["balance"].ToString(), out balance);
                    param.Add("amount", Math.Round(balance, 2));
                    param.Add("secret", ParkConfig.ParkServer_DingZhi_JieKou52_key);
                    string a = " [上传固定车牌新增] ";
                    string b = JsonConvert.SerializeObject(param);
                    string url = ParkConfig.ParkServer_DingZhi_JieKou52_httpUrl;
                    url += "/localClient/reportCarRegister";
                    NetWorkLog.Save("发送天沐沃科平台数据：" + a + "|接口地址：" + url + "|请求参数：" + hideSecret(b));
                    string result = HttpUtil.PostByJson(url, b);
                    NetWorkLog.Save("收到天沐沃科平台数据：" + a + "|返回参数：" + result);

                    JObject resultJson = null;
                    try
                    {
                        resultJson = (JObject)JsonConvert.DeserializeObject(result);
                    }
                    catch (Exception e)
                    {
                        NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
                    }
                    //保存是否上传成功
                    if (resultJson != null && resultJson.ContainsKey("code"))
                    {
                        // Only code 200 marks both the person and the plate as uploaded. Anything
                        // else leaves them for the next call.
                        if ("200".Equals(resultJson.GetValue("code").ToString()))
                        {
                            DBHelper.ExecuteNonQuery(@"update Sys_Park_Person set upload_yun=1 where  id=" + personId);
                            DBHelper.ExecuteNonQuery(@"update Sys_Park_Plate set upload_yun=1 where  id=" + plateId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 月租车删除上传
        /// </summary>
        public static void UploadMonthDel()
        {
            DataTable month_del_list = null;//和车牌下发一样(保证同步)
            try
            {
                // Reads up to the 20 newest plate operations with OpType 3, 6, 7 or 8 that are not
                // yet uploaded and not tagged 平台下发. Each is reported as a deletion (type 3) to the
                // same reportCarRegister endpoint used for additions.
                month_del_list = DBHelper.ExecuteDataTable("select TOP 20 * from V_Park_PlateOperation  where OpType in (3,6,7,8)   and (upload_yun is null or upload_yun=0) and pRemark <> '平台下发'  ORDER BY OpTime DESC");
            }
            catch (Exception)
            {

            }
            if (month_del_list != null && month_del_list.Rows.Count > 0)
            {
                for (int i = 0; i < month_del_list.Rows.Count; i++)
                {
                    long opId;
                    long.TryParse(month_del_list.Rows[i]["id"].ToString(), out opId);
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("parkSn", ParkConfig.ParkServer_DingZhi_JieKou52_parkId);
                    param.Add("type", 3);//变动类型：1新增；2 续费；3删除
                    param.Add("name", month_del_list.Rows[i]["personName"].ToString());
                    param.Add("mobile", month_del_list.Rows[i]["personPhone"].ToString());
                    param.Add("carNumber", month_del_list.Rows[i]["plateNumber"].ToString());
                    param.Add("address", month_del_list.Rows[i]["personAddress"].ToString());
                    int authType;
                    int.TryParse(month_del_list.Rows[i]["authType"].ToString(), out authType);
                    // The operation row carries the authType id, so its cCodeType is looked up in
                    // V_Park_AuthType for each row before the same registerType mapping as
                    // UploadMonthList.
                    int cCodeType = DBHelper.ExecuteScalar("select cCodeType from V_Park_AuthType where id=" + authType);
                    switch (cCodeType)
                    {
                        case 3://年租
                        case 10:
                            param.Add("registerType", 1);
                            break;
                        case 1://月租
                            param.Add("registerType", 3);
                            break;
                        case 0://免费车
                            param.Add("registerType", 0);
                            break;
                        case 2://储值车
                            param.Add("registerType", 6);
                            break;
                        default:
                            param.Add("registerType", 3);
                            break;
                    }
                    // A database NULL comes back as DBNull rather than null, so these checks pass
                    // and DBNull's ToString gives an empty string. A NULL balance therefore fails
                    // to parse and becomes 0.
                    param.Add("effectiveTime", month_del_list.Rows[i]["beginTime"] != null ? month_del_list.Rows[i]["beginTime"].ToString() : "");
                    param.Add("expireTime", month_del_list.Rows[i]["endTime"] != null ? month_del_list.Rows[i]["endTime"].ToString() : "");
                    decimal balance;
                    decimal.TryParse(month_del_list.Rows[i]["balance"] != null ? month_del_list.Rows[i]["balance"].ToString() : "0", out balance);
                    param.Add("amount", Math.Round(balance, 2));
                    param.Add("secret", ParkConfig.ParkServer_DingZhi_JieKou52_key);

                    string a = " [上传固定车牌删除] ";
                    string b = JsonConvert.SerializeObject(param);
                    string url = ParkConfig.ParkServer_DingZhi_JieKou52_httpUrl;
                    url += "/localClient/reportCarRegister";
                    NetWorkLog.Save("发送天沐沃科平台数据：" + a + "|接口地址：" + url + "|请求参数：" + hideSecret(b));
                    string result = HttpUtil.PostByJson(url, b);
                    NetWorkLog.Save("收到天沐沃科平台数据：" + a + "|返回参数：" + result);

                    JObject resultJson = null;
                    try
                    {
                        resultJson = (JObject)JsonConvert.DeserializeObject(result);
                    }
                    catch (Exception e)
                    {
                        NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
                    }
                    //保存是否上传成功
                    if (resultJson != null && resultJson.ContainsKey("code"))
                    {
                        // Success marks the operation record, not the person or plate, so an
                        // operation is not picked up again once it has had a 200 reply.
                        if ("200".Equals(resultJson.GetValue("code").ToString()))
                        {
                            DBHelper.ExecuteNonQuery(@"update Sys_Park_PlateOperationRecords set upload_yun=1 where  id=" + opId);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Lane rows with cCameraState below 3, ordered by cNumber, cached by heart(). Only heart
        /// reads or writes it.
        /// </summary>
        private static DataTable dataTable = null;
    }
}
