/*
 * Routes ETC toll-card payments for vehicles leaving the park to whichever ETC provider the
 * configuration enables, then records and broadcasts each successful charge. PayByPlate checks the
 * enable flags and, when money is owed, hands the work to a shared static task queue.
 * PayByPlateThread runs each job under one static lock: it calls the provider, writes a prepay
 * record, raises MyDelegate.onPayMsg and sends the message to connected socket clients. removeKey
 * clears a lane from the enabled provider's static payList, NotConnected builds a standard unpaid
 * reply, and DisposeQueue tears down the shared queue; Result_ETC is the reply each provider
 * returns.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.etc.etc3;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.etc
{
    public class ETCUtil
    {
        /// <summary>
        /// Static lock taken by every queued payment job, so the provider calls, the
        /// duplicate-order check and the save below never overlap, whatever threads the queue uses.
        /// </summary>
        static readonly object obj = new object();

        // 可控的并发数
        static Park_common.unit.AsyncTaskQueue asyncTaskQueue = new Park_common.unit.AsyncTaskQueue
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false,
        };

        /// <summary>
        /// 根据车牌支付
        /// </summary>
        /// <param name="plateInfo"></param>
        /// <returns></returns>
        public static bool PayByPlate(ParkPlateInfo plateInfo)
        {
            // If several flags are 1, PayByPlateThread uses only the first in its own order (NX,
            // ETC1, ETC2 to ETC6, then BoLian). That order puts NX before ETC1, unlike the order
            // listed here.
            if (Park_common.config.ParkConfig.ParkNetPay_ETC1_Open == 1
                || Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1
                || Park_common.config.ParkConfig.ParkNetPay_ETC2_Open == 1
                    || Park_common.config.ParkConfig.ParkNetPay_ETC3_Open == 1
                    || Park_common.config.ParkConfig.ParkNetPay_ETC4_Open == 1
                    || Park_common.config.ParkConfig.ParkNetPay_ETC5_Open == 1
                    || Park_common.config.ParkConfig.ParkNetPay_ETC6_Open == 1
                    || (Park_common.config.ParkConfig.ParkYunPayType == 3 && Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenETC == 1)
                    )
            {
                // A zero or negative amount still returns true below: the lane counts as
                // ETC-enabled, but no charge is started.
                if (plateInfo.nowPayMoney > 0)
                {
                    // Not awaited, so the return value never shows whether the charge succeeded; a
                    // success is reported later through MyDelegate.onPayMsg.
                    PayByPlateThread(asyncTaskQueue, plateInfo);
                }

                return true;
            }

            // false means no ETC route is enabled and nothing was queued.
            return false;
        }

        /// <summary>
        /// Queues one payment job. The job picks the first enabled provider and rechecks ETC2
        /// results against the park state. For a provider reply with code 1, it saves the prepay
        /// once per provider order ID and notifies the UI and socket clients. The lambda's result
        /// is 1 in every case, including after an exception.
        /// </summary>
        private static async void PayByPlateThread(Park_common.unit.AsyncTaskQueue taskQueue, ParkPlateInfo plateInfo)
        {
            var resultQueue = await taskQueue.Run(() =>
            {
                // The lock spans the provider call, so a slow provider holds up every other queued
                // ETC job until it returns.
                lock (obj)
                {
                    /*
                     * 扣费结果只有两种情况： 1、成功 2、失败
                     * 如果成功的话，则需要设置全局变量onPayMsg，执行保存订单等逻辑  存最后一次ETC扣费成功的数据  主页面取消订单就作废依次交易
                     * 如果失败的话，则不做任何处理
                     */
                    Result_ETC rst = null;
                    // Any exception, whether from a provider, the database or an event subscriber,
                    // is logged with its message only, and the job still returns 1.
                    try
                    {
                        logs.RunLog.Save(plateInfo.plateNumber + "|开始ETC支付,通道：" + plateInfo.OutParkControlName + ",金额：" + plateInfo.nowPayMoney);
                        // NX is tested before ETC1, so when both flags are on, ETC_NX handles the
                        // charge.
                        if (Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1)
                        {
                            rst = Park_charge.otherPay.etc.etc1.ETC_NX.Pay(plateInfo);
                        }
                        else if (Park_common.config.ParkConfig.ParkNetPay_ETC1_Open == 1)
                        {
                            rst = Park_charge.otherPay.etc.etc1.ETC1.Pay(plateInfo);
                        }
                        else if (Park_common.config.ParkConfig.ParkNetPay_ETC2_Open == 1)
                        {
                            rst = Park_charge.otherPay.etc.etc2.ETC2_XL.Pay(plateInfo);
                            // An ETC2 success is cancelled with PayCancel and rst is set to null
                            // when the car has left or owes nothing more, so nothing is saved or
                            // announced for it.
                            if (rst != null && rst.code == 1)
                            {
                                //判断车辆是否出场了，如果出场了则取消扣费
                                //万一超时了 又出场了
                                long existsEnRecord = Park_common.unit.DBHelper.ExecuteLongValue("select count(1) from Sys_Park_InParkRecords where id=" + plateInfo.inParkId);

                                // Cancelling uses parkInOutOrder from the request, not
                                // rst.orderId.
                                if (existsEnRecord <= 0)
                                {
                                    rst = null;
                                    Park_charge.otherPay.etc.etc2.ETC2_XL.PayCancel(plateInfo.parkInOutOrder, "重复支付,车辆已出场");
                                }
                                else
                                {
                                    //如果未出场，则判断车辆是否还有剩余支付费用
                                    ControlInfo controlInfo = new ControlInfo
                                    {
                                        cIOType = Park_common.unit.EnumUtil.TPARK_IOTYPE.TPIT_OUT.GetHashCode()
                                    };
                                    // A made-up exit-lane, card-read billing request for the same
                                    // plate, used only to recompute what is still owed; the colour
                                    // "蓝色" and the user "admin" are fixed values.
                                    PlateInfo plateInfo2 = new PlateInfo
                                    {
                                        VNumber = "",
                                        PlateColor = "蓝色",
                                        inWay = 5,//刷卡(IC读卡器)进出，同 Form_Main 刷卡时的 inWay
                                    };
                                    ParkPlateInfo handPayInfo = null;
                                    plateInfo2.VNumber = plateInfo.plateNumber;

                                    handPayInfo = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(controlInfo, plateInfo2, "admin", true);

                                    // Only a successful or free-vehicle bill is acted on; any
                                    // other billMsg, or a null result, leaves the ETC success in
                                    // place.
                                    if (handPayInfo != null && ("计费成功".Equals(handPayInfo.billMsg) || ("免费车辆".Equals(handPayInfo.billMsg))))
                                    {
                                        // Example: if the recomputed bill shows nowPayMoney 0, the
                                        // charge is cancelled as a repeat; if it shows 5, the ETC
                                        // success stands and is saved below.
                                        if (handPayInfo.nowPayMoney <= 0)
                                        {
                                            rst = null;
                                            Park_charge.otherPay.etc.etc2.ETC2_XL.PayCancel(plateInfo.parkInOutOrder, "重复支付,剩余费用为0");
                                        }
                                    }

                                }

                            }
                            else
                            {
                                // Reached when rst is null or its code is not 1. The provider
                                // order is cancelled, and a non-null failed rst is still logged
                                // below but not saved.
                                Park_charge.otherPay.etc.etc2.ETC2_XL.PayCancel(plateInfo.parkInOutOrder, "扣费结果不明确");
                            }
                        }
                        else if (Park_common.config.ParkConfig.ParkNetPay_ETC3_Open == 1)
                        {
                            rst = Park_charge.otherPay.etc.etc3.ETC3.Pay(plateInfo);

                        }
                        else if (Park_common.config.ParkConfig.ParkNetPay_ETC4_Open == 1)
                        {
                            rst = Park_charge.otherPay.etc.etc1.ETC4.Pay(plateInfo);
                        }
                        else if (Park_common.config.ParkConfig.ParkNetPay_ETC5_Open == 1)
                        {
                            rst = Park_charge.otherPay.etc.etc5.ETC5.Pay(plateInfo, null, 0);
                        }
                        else if (Park_common.config.ParkConfig.ParkNetPay_ETC6_Open == 1)
                        {
                            rst = Park_charge.otherPay.etc.etc6.ETC6.Pay(plateInfo);
                        }
                        else if (Park_common.config.ParkConfig.ParkYunPayType == 3 && Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenETC == 1)
                        {
                            // BoLian payment goes out through Upload_BL.ETCPay and leaves rst
                            // null, so none of the save or notify steps below run for it here.
                            rst = null;
                            int setinfoIndex = -1;
                            // Takes the first lane in Form_Main.controlList whose controller
                            // number matches the request and whose camera state is not QUIT; if
                            // none matches, no BoLian request is sent.
                            for (int j = 0; j < Form_Main.controlList.Count; j++)
                            {
                                //只匹配发上来的那个出口控制器通道，如果该地址连接的是主通道的 第三方出口操作程序肯定不能识别通道触发的
                                if (Form_Main.controlList[j].cNumber == plateInfo.OutParkControlNumber && Form_Main.controlList[j].cCameraState != Park_common.pub_Message.PubMessage.C_CAMERASTATE.QUIT)
                                {
                                    setinfoIndex = j;
                                    break;
                                }
                            }
                            if (setinfoIndex >= 0)
                            {
                                // The matched lane's third_str1 is passed through to the BoLian
                                // upload.
                                Park_charge.otherPay.bolian.Upload_BL.ETCPay(plateInfo, Form_Main.controlList[setinfoIndex].third_str1);
                            }
                        }
                        if (rst != null)
                        {
                            logs.RunLog.Save(plateInfo.plateNumber + "|ETC支付请求已发送,通道：" + plateInfo.OutParkControlName + ",金额：" + plateInfo.nowPayMoney + "|返回值：" + rst.message);
                            if (rst.code == 1)
                            {
                                //数据保存
                                int existsPay = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + (rst.orderId ?? "").Replace("'", "''") + "'");
                                // A reply whose order ID is already stored is only logged, so the
                                // same charge is not saved or announced a second time.
                                if (existsPay > 0)
                                {
                                    NetWorkLog.Save("ETC订单号已存在：" + rst.orderId);
                                }
                                else
                                {
                                    PayMsg payMsg = new PayMsg();
                                    // Plate and amount come from the provider reply, not from the
                                    // request, so the UI gets the provider's figures.
                                    payMsg.PlateNumber = rst.plateNumber;
                                    payMsg.Money = rst.payMoney;
                                    payMsg.PrePayType = (Int32)Park_common.unit.EnumUtil.TPARK_PrePayType.ETC;
                                    payMsg.PrePayTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_PrePayType), payMsg.PrePayType);

                                    // rst.orderId fills two parameter positions. The amount saved
                                    // is rst.payMoney, not plateInfo.nowPayMoney.
                                    Park_common.entity.unit.ResultVO saveRst = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(plateInfo, rst.orderId, rst.payMoney, (int)Park_common.unit.EnumUtil.TPARK_PrePayType.ETC, Park_charge.Form_Main.user.userName, rst.orderId, rst.payTime, rst.payType);

                                    // When the save fails, no UI message or socket broadcast is
                                    // sent, even though the provider reported success.
                                    if (saveRst.Code == 1)
                                    {
                                        payMsg.MsgType = (int)Park_common.unit.EnumUtil.TStatusType.ETC;
                                        payMsg.Code = 200;
                                        payMsg.Message = rst.message;
                                        Park_charge.otherPay.common.MyDelegate.onPayMsg?.Invoke(payMsg);

                                        //上传
                                        if (payMsg.Code == 200)
                                        {
                                            //如果没有连接pms服务端
                                            if (myServer.SocketService.clientList == null || myServer.SocketService.clientList.Count <= 0)
                                            {
                                                // With no socket clients the job ends here; the UI
                                                // event above has already fired.
                                                return 1;
                                            }

                                            AllMsg allMsg = new AllMsg();
                                            allMsg.Code = 1;
                                            allMsg.Message = "成功";
                                            allMsg.MsgType = payMsg.MsgType;
                                            allMsg.Data = payMsg;
                                            // The broadcast wraps payMsg in an AllMsg with Code 1
                                            // and the same MsgType, serialised with Json.NET.
                                            myServer.SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                        }
                                    }
                                    else
                                    {
                                        logs.RunLog.Save(plateInfo.plateNumber + "|ETC支付保存数据库失败");
                                    }
                                }

                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        logs.RunLog.Save("ETC支付异常：" + ex.Message);
                    }

                    return 1;
                }
            });
        }



        /// <summary>
        /// 当通道退出时，移除数据
        /// </summary>
        /// <param name="OutParkControlNumber"></param>
        public static void removeKey(long OutParkControlNumber)
        {
            // Only the first enabled provider in this order has its lane entry removed. Under
            // ETC1 or NX, both the ETC1 and the ETC_NX lists are cleared. All errors are swallowed.
            try
            {
                if (Park_common.config.ParkConfig.ParkNetPay_ETC1_Open == 1
                    || Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1)
                {
                    // Each payList is a static dictionary keyed by lane controller number; a null
                    // list is skipped.
                    if (Park_charge.otherPay.etc.etc1.ETC1.payList != null)
                    {
                        if (Park_charge.otherPay.etc.etc1.ETC1.payList.ContainsKey(OutParkControlNumber))
                        {
                            Park_charge.otherPay.etc.etc1.ETC1.payList.Remove(OutParkControlNumber);
                        }
                    }
                    if (Park_charge.otherPay.etc.etc1.ETC_NX.payList != null)
                    {
                        if (Park_charge.otherPay.etc.etc1.ETC_NX.payList.ContainsKey(OutParkControlNumber))
                        {
                            Park_charge.otherPay.etc.etc1.ETC_NX.payList.Remove(OutParkControlNumber);
                        }
                    }

                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC2_Open == 1)
                {
                    if (Park_charge.otherPay.etc.etc2.ETC2_XL.payList != null)
                    {
                        if (Park_charge.otherPay.etc.etc2.ETC2_XL.payList.ContainsKey(OutParkControlNumber))
                        {
                            Park_charge.otherPay.etc.etc2.ETC2_XL.payList.Remove(OutParkControlNumber);
                        }
                    }

                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC3_Open == 1)
                {
                    if (Park_charge.otherPay.etc.etc3.ETC3.payList != null)
                    {
                        if (Park_charge.otherPay.etc.etc3.ETC3.payList.ContainsKey(OutParkControlNumber))
                        {
                            Park_charge.otherPay.etc.etc3.ETC3.payList.Remove(OutParkControlNumber);
                        }
                    }

                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC4_Open == 1)
                {
                    if (Park_charge.otherPay.etc.etc1.ETC4.payList != null)
                    {
                        if (Park_charge.otherPay.etc.etc1.ETC4.payList.ContainsKey(OutParkControlNumber))
                        {
                            Park_charge.otherPay.etc.etc1.ETC4.payList.Remove(OutParkControlNumber);
                        }
                    }

                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC5_Open == 1)
                {
                    if (Park_charge.otherPay.etc.etc5.ETC5.payList != null)
                    {
                        if (Park_charge.otherPay.etc.etc5.ETC5.payList.ContainsKey(OutParkControlNumber))
                        {
                            Park_charge.otherPay.etc.etc5.ETC5.payList.Remove(OutParkControlNumber);
                        }
                    }

                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC6_Open == 1)
                {
                    if (Park_charge.otherPay.etc.etc6.ETC6.payList != null)
                    {
                        if (Park_charge.otherPay.etc.etc6.ETC6.payList.ContainsKey(OutParkControlNumber))
                        {
                            Park_charge.otherPay.etc.etc6.ETC6.payList.Remove(OutParkControlNumber);
                        }
                    }

                }
                else if (Park_common.config.ParkConfig.ParkYunPayType == 3
                    && Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenETC == 1)
                {
                    if (Park_charge.otherPay.bolian.Upload_BL.payList != null)
                    {
                        if (Park_charge.otherPay.bolian.Upload_BL.payList.ContainsKey(OutParkControlNumber))
                        {
                            Park_charge.otherPay.bolian.Upload_BL.payList.Remove(OutParkControlNumber);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 销毁队列
        /// </summary>
        /// <summary>
        /// 没有接入扣费协议的 ETC 平台：同一车道同一车牌只受理一次，应答未支付
        /// </summary>
        public static Result_ETC NotConnected(Dictionary<long, string> payList, ParkPlateInfo plateInfo, string name)
        {
            // Overwrites any earlier plate for this lane, so the dictionary holds only the latest
            // plate per OutParkControlNumber.
            payList[plateInfo.OutParkControlNumber] = plateInfo.plateNumber;
            // code 0 marks the reply as not paid. Example: name "X" gives the message
            // "X平台未接入，未扣费".
            Result_ETC result = new Result_ETC { code = 0, plateNumber = plateInfo.plateNumber, message = name + "平台未接入，未扣费" };
            logs.NetWorkLog.Save(plateInfo.plateNumber + "|" + result.message);
            return result;
        }

        /// <summary>
        /// Disposes the single static queue that every PayByPlate call uses; nothing here creates a
        /// new one.
        /// </summary>
        public static void DisposeQueue()
        {
            Park_common.logs.Log.Error("销毁：ETC消息任务队列");
            asyncTaskQueue.Dispose();
        }



    }
    /// <summary>
    /// Common reply from each ETC provider's Pay. On code 1, PayByPlateThread stores orderId,
    /// payMoney, payTime and payType as the prepay record.
    /// </summary>
    public class Result_ETC
    {
        /// <summary>
        /// Plate as returned by the provider; the success path sends this to the UI instead of the
        /// request's plate.
        /// </summary>
        public string plateNumber { get; set; }
        /// <summary>
        /// 支付流水号
        /// </summary>
        public string orderId { get; set; }
        /// <summary>
        /// ETC支付时间
        /// </summary>
        public string payTime { get; set; }
        /// <summary>
        /// 支付的金额 
        /// </summary>
        public decimal payMoney { get; set; }

        /// <summary>
        /// 支付类型 支付宝 微信 
        /// </summary>
        public string payType { get; set; }
        /// <summary>
        /// 扣费返回结果 1扣费成功 其他则失败 
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 自定义返回结果
        /// </summary>
        public String message { get; set; }

        /// <summary>
        /// Flat key=value dump of all fields for logs; null fields appear as empty text.
        /// </summary>
        public override string ToString()
        {
            return "[ plateNumber=" + plateNumber + ",orderId=" + orderId + ",payTime=" + payTime + ",payMoney=" + payMoney + ",payType=" + payType + ",code=" + code + ",message=" + message + " ]";
        }
    }
}
