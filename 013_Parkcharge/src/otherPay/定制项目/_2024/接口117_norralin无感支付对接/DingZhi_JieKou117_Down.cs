/*
 * Handles requests that a payment platform sends to the charging host. The requests come as JSON
 * and are routed by their method_name field. getFee prices a plate's current stay through
 * ParkPlateDao.GetPlateInfo and returns a bill with its amount in cents. notifyPayResult takes a
 * deduction callback and converts cents to yuan. It skips order numbers that are already recorded,
 * then checks that the plate is in the lot and prices the stay again. It saves a prepay record and
 * announces the payment to in-process subscribers and connected socket clients. Every reply is a
 * dictionary whose resultCode is "200" only when msg is exactly "成功", and "500" otherwise.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using System.Linq;

namespace Park_charge.otherPay.定制项目._2024.接口117_norralin无感支付对接
{
    class DingZhi_JieKou117_Down
    {
        /// <summary>
        /// 平台向收费主机接收数据处理
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static Dictionary<string, object> ReceiveJson(JObject json)
        {
            // Starts as a failure reply, so any exception caught below still returns resultCode
            // "500" with "操作失败".
            Dictionary<string, object> dic = new Dictionary<string, object>();//处理结果
            dic.Add("resultCode", "500");
            dic.Add("msg", "操作失败");

            // A missing method_name stays empty and falls to the default case.
            string method_name = "";
            if (json.ContainsKey("method_name"))
            {
                method_name = json.GetValue("method_name").ToString();
            }

            try
            {
                switch (method_name)
                {
                    //查询账单
                    case "getFee": dic = getFee(json); break;
                    case "notifyPayResult": dic = notifyPayResult(json); break;
                    default:
                        // An unknown method name keeps resultCode "500" but replaces the message.
                        dic["msg"] = "地址错误";
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the method name and exception are logged; dic still holds the failure reply
                // because the case assignment never completed.
                NetWorkLog.Save(method_name + "|处理异常：" + ex.ToString());
            }
            return dic;
        }

        /// <summary>
        /// 支付结果通知
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static Dictionary<string, object> notifyPayResult(JObject json)
        {
            // Missing fields default to empty strings, and numeric fields that are missing or not
            // integers parse to 0. For example, an absent payStatus becomes 0 and takes the 未完成扣款
            // branch.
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
            string actualPay = "";
            if (json.ContainsKey("actualPay"))
            {
                actualPay = json.GetValue("actualPay").ToString();
            }
            int iactualPay = 0;
            int.TryParse(actualPay, out iactualPay);
            // Amounts arrive in cents, so "1250" becomes 12.50 yuan.
            decimal decActualPay = Math.Round(iactualPay * 0.01M, 2);//完成金额
            string payStatus = "";
            if (json.ContainsKey("payStatus"))
            {
                payStatus = json.GetValue("payStatus").ToString();
            }
            int iPayStatus = 0;
            int.TryParse(payStatus, out iPayStatus);
            //payStatus:支付状态：0-未完成扣款 1-已完成扣款-扣款中 2-扣款失败 3-已完成扣款-支付中 4-已完成扣款-支付成功 5-已完成扣款-支付失败
            string transAmount = "";
            if (json.ContainsKey("transAmount"))
            {
                transAmount = json.GetValue("transAmount").ToString();
            }
            int iTransAmount = 0;
            int.TryParse(transAmount, out iTransAmount);
            #region...
            // transAmount, the bill total, is the figure later saved as the payment amount.
            decimal decTransAmount = Math.Round(iTransAmount * 0.01M, 2);//账单总金额
            string discountAmount = "";
            if (json.ContainsKey("discountAmount"))
            {
                discountAmount = json.GetValue("discountAmount").ToString();
            }
            int iDiscountAmount = 0;
            int.TryParse(discountAmount, out iDiscountAmount);
            decimal decDiscountAmount = Math.Round(iDiscountAmount * 0.01M, 2);//优惠总金额
            #endregion
            string dealTime = "";
            if (json.ContainsKey("dealTime"))
            {
                dealTime = json.GetValue("dealTime").ToString();
            }
            // An absent or empty dealTime is replaced by the local current time in the same text
            // format.
            if (string.IsNullOrEmpty(dealTime))
            {
                dealTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The platform's orderCode is preferred as the transaction number, and billId is the
            // fallback only when orderCode is absent.
            string transOrderNo = billId;
            if (json.ContainsKey("orderCode"))
            {
                transOrderNo = json.GetValue("orderCode").ToString();//三方交易流水号
            }
            string PaidType = "";
            if (json.ContainsKey("paidType")) {
                PaidType = json.GetValue("paidType").ToString();//0:现金（停车收费机）,1:支付宝（停车收费机）,2:微信（停车收费机）,3:银联（停车收费机）,4:ETC（TOC平台）
            }
            // A missing paidType parses to 0 and so maps to 现金. Values outside 0–4 keep the 微信
            // default.
            int iPaidType = 0;
            int.TryParse(PaidType, out iPaidType);
            string prePayType = "微信";
            switch (iPaidType) {
                case 0:
                    prePayType = "现金"; break;
                case 1://支付宝（停车收费机）
                    prePayType = "支付宝"; break;
                case 2://微信（停车收费机）
                    prePayType = "微信"; break;
                case 3://银联（停车收费机）
                    prePayType = "银联"; break;
                case 4://ETC（TOC平台）
                    prePayType = "ETC"; break;
            }

            string str = "失败";
            Dictionary<string, object> dic;
            // Statuses 1, 3 and 4 all mean the deduction was made, so each of them records a
            // payment. Other values only produce a message.
            if (iPayStatus == 1 || iPayStatus == 3 || iPayStatus == 4)
            {
                //完成扣款
                int cnt = 0;//查询重复订单号
                // An empty transaction number skips the duplicate lookup, so it can never be
                // treated as a repeat.
                if (string.IsNullOrEmpty(transOrderNo)) {
                    cnt = 0;
                } else {
                    // Single quotes are doubled so the number fits inside the SQL string literal.
                    cnt = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + transOrderNo.Replace("'", "''") + "'");
                }
                // A repeated callback for an already saved order answers "成功" without saving
                // again, so the platform can retry without creating duplicate rows.
                if (cnt > 0) {
                    NetWorkLog.Save("无锡支付回调-订单号已存在：" + transOrderNo);
                    str = "成功";
                } else {
                    // PrePayType 1 is stored as a number, and its text form is the matching enum
                    // member name.
                    int payType = 1;//支付类型
                    Park_common.entity.otherPay.PayMsg api = new Park_common.entity.otherPay.PayMsg();
                    api.PlateNumber = plateNo;
                    api.Money = decTransAmount;//账单总金额
                    api.PrePayType = payType;
                    api.PrePayTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_PrePayType), api.PrePayType);
                    {
                        try
                        {
                            // The plate must have a current in-park record before any pricing is
                            // attempted.
                            int plateCnt = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + plateNo.Replace("'", "''") + "'");
                            if (plateCnt <= 0)
                            {
                                str = "场内找不到此车牌：" + plateNo;
                            }
                            else
                            {
                                // A zero or negative total skips pricing and saving but still
                                // counts as success and still triggers the notifications.
                                if (api.Money > 0)
                                {
                                    //计费并保存缴费记录
                                    Park_common.entity.control.ControlInfo obj_cinfo = new Park_common.entity.control.ControlInfo();
                                    // The plate is priced with the same settings getFee uses, so
                                    // the saved bill matches the one quoted to the platform.
                                    obj_cinfo.cIOType = 2;
                                    Park_common.entity.chargeSys.PlateInfo plateInfo = new Park_common.entity.chargeSys.PlateInfo();
                                    plateInfo.VNumber = plateNo;
                                    plateInfo.PlateColor = "蓝色";
                                    plateInfo.inWay = 1;
                                    Park_common.entity.chargeSys.ParkPlateInfo billInfo1 = null;
                                    billInfo1 = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(obj_cinfo, plateInfo, "admin", true);
                                    // Only the billing messages 计费成功 and 免费车辆 allow saving. Any
                                    // other billMsg is passed back as the reply message.
                                    if (billInfo1 == null || (!"计费成功".Equals(billInfo1.billMsg) && !"免费车辆".Equals(billInfo1.billMsg)))
                                    {
                                        str = billInfo1 == null ? "计费失败" : billInfo1.billMsg;
                                    }
                                    else
                                    {
                                        string PayState = "支付成功";
                                        // Status 3 is saved as 支付中, while statuses 1 and 4 are
                                        // saved as 支付成功.
                                        if (iPayStatus == 3) {
                                            PayState = "支付中";
                                        }
                                        // The transaction number fills both order-number
                                        // arguments, and the payment channel text comes from
                                        // paidType.
                                        Park_common.entity.unit.ResultVO prePayRes = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(billInfo1, transOrderNo, api.Money, payType, PayState, transOrderNo, dealTime, prePayType);
                                        // Any result code other than 1 is reported as a database
                                        // failure, giving resultCode "500".
                                        if (prePayRes.Code != 1)
                                        {
                                            str = "数据库保存失败";
                                        }
                                        else
                                        {
                                            str = "成功";
                                        }
                                    }
                                }
                                else
                                {
                                    str = "成功";//支付金额非大于0，直接视为成功
                                }
                                if ("成功".Equals(str))
                                {
                                    api.MsgType = 3;
                                    api.Code = 200;
                                    api.Message = str;
                                    // The in-process payment event fires only when a handler is
                                    // attached.
                                    otherPay.common.MyDelegate.onPayMsg?.Invoke(api);
                                    //向客户端推送
                                    if ("成功".Equals(str) && myServer.SocketService.clientList != null && myServer.SocketService.clientList.Count > 0)
                                    {
                                        Park_common.entity.otherPay.myentity.AllMsg model = new Park_common.entity.otherPay.myentity.AllMsg();
                                        model.Code = 1;
                                        model.Message = "成功";
                                        model.MsgType = 3;
                                        model.Data = api;
                                        // Clients receive an AllMsg wrapper whose Data is the
                                        // PayMsg sent to the event handlers.
                                        myServer.SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(model));//推送状态信息
                                    }
                                }
                            }
                        }
                        catch (Exception ex1)
                        {
                            // After an exception, str keeps whatever it held when the exception
                            // was thrown. A failure during the push that follows "成功" therefore
                            // still answers "200".
                            NetWorkLog.Save(plateNo + "|支付结果处理异常：" + ex1.Message);
                        }
                    }
                }
                NetWorkLog.Save(plateNo + "|支付结果：" + str);
            }
            else
            {
                // Status 1 is handled by the branch above, so in practice this branch reports
                // either 扣款失败 for 2 or 未完成扣款 for everything else.
                string tip = "未完成扣款";
                if (iPayStatus == 2)
                {
                    tip = "扣款失败";
                }
                else if (iPayStatus == 1)
                {
                    tip = "扣款中";
                }
                str = tip;
                NetWorkLog.Save(plateNo + "|支付结果：" + tip);
            }

            // A fresh dictionary holds only msg and resultCode.
            dic = new Dictionary<string, object>();
            dic.Add("msg", str);
            dic.Add("resultCode", "成功".Equals(str) ? "200" : "500");

            return dic;
        }

        /// <summary>
        /// 查询账单
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static Dictionary<string, object> getFee(JObject json)
        {
            // Only plateNo drives the fee lookup, and the lookup always uses the 蓝色 colour. The
            // incoming plateColor string is returned in the bill unchanged.
            string plateNumber = "";
            if (json.ContainsKey("plateNo"))
            {
                plateNumber = json.GetValue("plateNo").ToString();
            }
            string plateColor = "";
            if (json.ContainsKey("plateColor")) {
                plateColor = json.GetValue("plateColor").ToString();
            }
            int iPlateColor = 0;
            int.TryParse(plateColor, out iPlateColor);
            string recordId = "";
            if (json.ContainsKey("recordId")) {
                recordId = json.GetValue("recordId").ToString();
            }

            Dictionary<string, object> dic = new Dictionary<string, object>();

            Park_common.entity.control.ControlInfo obj_cinfo = new Park_common.entity.control.ControlInfo();
            obj_cinfo.cIOType = 2;
            Park_common.entity.chargeSys.PlateInfo plateInfo = new Park_common.entity.chargeSys.PlateInfo();
            plateInfo.VNumber = "";
            plateInfo.PlateColor = "蓝色";
            plateInfo.inWay = 1;
            Park_common.entity.chargeSys.ParkPlateInfo billInfo1 = null;
            string str = "";
            plateInfo.VNumber = plateNumber;
            // The stay is priced as an exit under the admin account. billMsg tells whether pricing
            // succeeded.
            billInfo1 = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(obj_cinfo, plateInfo, "admin", true);
            // Free vehicles are reported as successful bills with the amount the lookup computes.
            if (billInfo1 != null && ("计费成功".Equals(billInfo1.billMsg) || "免费车辆".Equals(billInfo1.billMsg)))
            {
                str = "成功";
                //计费成功
                Dictionary<string, object> orderInfo = new Dictionary<string, object>();
                orderInfo.Add("plateNo", billInfo1.plateNumber);
                // parkCode comes from configuration rather than from the request.
                orderInfo.Add("parkCode", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
                orderInfo.Add("plateColor", plateColor);
                // Times are sent as ISO-style local timestamps, for example 2024-05-01T08:30:00,
                // by replacing the space with T.
                orderInfo.Add("inTime", billInfo1.InParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
                // The bill ID joins the 17-digit exit timestamp to the first 10 hex digits of a
                // new GUID, giving 27 characters. Each query therefore gets a new ID.
                string recordId1 = billInfo1.OutParkTime.ToString("yyyyMMddHHmmssfff") + Guid.NewGuid().ToString("N").Substring(0, 10);//"账单ID"
                orderInfo.Add("billId", recordId1);
                orderInfo.Add("billTime", billInfo1.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
                // The amount is rounded to two decimals and converted to integer cents, so 12.5
                // yuan becomes 1250.
                orderInfo.Add("actualPay", (int)(Math.Round(billInfo1.nowPayMoney, 2) * 100));
                if (!string.IsNullOrEmpty(recordId1))
                {
                    recordId1 = billInfo1.parkInOutOrder;
                }
                orderInfo.Add("recordId", recordId1);
                dic.Add("orderInfo", orderInfo);
            }
            else
            {
                // A failed lookup still includes the orderInfo key, with a null value.
                dic.Add("orderInfo", null);
                // A null lookup result points the caller to the charging standard. Otherwise the
                // billing message is returned as it is.
                str = billInfo1 == null ? "计费失败请检查收费标准" : billInfo1.billMsg;
            }
            dic.Add("msg", str);
            dic.Add("resultCode", "成功".Equals(str) ? "200" : "500");

            return dic;
        }

    }
}
