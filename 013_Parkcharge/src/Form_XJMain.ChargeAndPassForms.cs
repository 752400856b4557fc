/*
 * Works out what a vehicle still owes when it leaves and opens the windows an operator sees at
 * entry and exit. PayCharge takes a billed plate and applies the optional deductions: a coupon
 * lookup, then stored minutes, then stored balance. Each deduction saves its record and reloads
 * the plate from ParkPlateDao. Any amount still owed goes to the custom interface and cloud
 * payment platform that the ParkConfig flags select, and a dynamic payment QR code is shown on the
 * lane display where configured. PayCharge then logs the totals and can speak the amount.
 * OpenOutParkForm shows a lane's payment window, using PayFormList (lane index to plate number) to
 * skip a repeat for the same plate and form_Pays to reuse windows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Park_common;
using Park_common.entity;
using Park_common.unit;
using Park_common.entity.control;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using Park_common.otherPay.dravalor.entity;
using Park_charge.handInOut;
using Park_charge.unit;
using Park_charge_dao.plate;
using System.Runtime.CompilerServices;
using Park_common.entity.otherPay.ppyun;
using Park_charge.otherPay.ppyun;
using Park_common.entity.otherPay.bolian;
using Park_common.config;
using Park_charge.otherPay.bolian;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using Park_charge.otherPay.tzhyun;
using Park_common.entity.otherPay.jtcyun;
using Park_charge.otherPay.dravalor;
using Park_common.entity.otherPay.tingzhihui;
using Park_common.entity.otherPay.bayshuncyun;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.pas;
using Park_common.entity.otherPay;
using Park_charge.otherPay.etc;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        /// <summary>
        /// Callers must use the returned object, not the one they passed in: the plate can be
        /// replaced by a fresh instance from ParkPlateDao.GetPlateInfo up to three times here
        /// (after a coupon, after a stored-minute deduction, after a balance deduction), so fields
        /// set on the old instance are lost unless copied again.
        /// </summary>
        private ParkPlateInfo PayCharge(ParkPlateInfo plate, int index)
        {
            if (ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1)
            {
                // When interface 52 is enabled, coupons are looked up by plate number first, so
                // the deductions below work from the amount left after any coupon.
                bool bRet = Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台.DingZhi_JieKou52_Upload.GetCouponInfo(plate.plateNumber);
                if (bRet)
                {
                    // Reload only when the lookup reports success, so that nowPayMoney and the
                    // other amounts reflect the coupon before anything else is deducted.
                    plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true, true);

                }
            }

            // Deductions and cloud payment run only for a plate that still owes money. A zero
            // amount skips straight to the in/out record and the log lines below.
            if (plate != null && plate.nowPayMoney > 0)
            {
                // Clears the previous code kept for this lane and backdates its time by ten
                // minutes, so nothing compared against the last code and its time for this lane
                // carries over into this charge.
                if (OldCodeTimeList != null && OldCodeTimeList.ContainsKey(index))
                {
                    OldCodeTimeList[index] = DateTime.Now.AddMinutes(-10);
                }
                if (OldCodeList != null && OldCodeList.ContainsKey(index))
                {
                    OldCodeList[index] = "";
                }


                #region 储时车抵扣时长处理

                // Stored-minute deduction applies to authTypeCode 5 with a known owner who still
                // has free minutes left.
                if (plate.authTypeCode == 5 && plate.parkHourMinutes <= int.MaxValue && plate.personInfo != null && plate.personInfo.plate.freeTime > 0)
                {
                    // At least one billed minute is deducted, so a stay of 0 minutes still uses up
                    // one stored minute.
                    if (plate.parkHourMinutes < 1)
                    {
                        plate.parkHourMinutes = 1;
                    }
                    long parkHourMin = plate.parkHourMinutes;//计费时长
                    //获取储时车本次停车已经使用的免费时长，减去已使用的免费时长
                    int countH = DBHelper.ExecuteScalar("select sum(freeTime) from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + plate.inParkId + " and freeType=1 and freeTitle='储时车'");
                    // Minutes already deducted for this same stay are subtracted, so a repeated
                    // charge does not deduct them twice. A result of 0 or less leaves the billed
                    // minutes as they are.
                    if (countH > 0)
                    {
                        parkHourMin = parkHourMin - countH;
                    }
                    bool isFreeByDelete = true;
                    long freeTimeS = 0;
                    long freeTime = 0;
                    // Example: 120 billed minutes, 30 already used and 200 stored gives
                    // parkHourMin 90, freeTime 90 and freeTimeS 110, a full deduction. With only
                    // 60 stored, freeTime is 60, freeTimeS is 0 and isFreeByDelete is false, so
                    // the reload still charges the remaining time.
                    if (plate.personInfo.plate.freeTime >= parkHourMin)
                    {
                        freeTime = (int)parkHourMin;
                        freeTimeS = plate.personInfo.plate.freeTime - freeTime;
                    }
                    else
                    {
                        isFreeByDelete = false;
                        freeTimeS = 0;
                        freeTime = plate.personInfo.plate.freeTime;
                    }
                    Park_charge.logs.RunLog.Save(plate.plateNumber + "|储时车免费时长抵扣，当前免费时长：" + plate.personInfo.plate.freeTime + "|抵扣时长：" + freeTime + "|剩余免费时长：" + freeTimeS);

                    //保存免费抵扣记录
                    ResultVO resultVO = ParkPlateDao.SaveFreeByPlate(plate, "", freeTime + "", "", "储时车", 999999999, 1, "储时车免费时长抵扣", Form_XJMain.user.userName);
                    // Stored minutes are reduced only after the free-time record is saved. If the
                    // save fails, nothing in the database or on the plate changes and the failure
                    // is logged.
                    if (resultVO.Code == 1)
                    {
                        // Stored minutes are always updated per plate number, even when the
                        // balance below is kept per person.
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=" + freeTimeS + " where plateNumber='" + (plate.plateNumber ?? "").Replace("'", "''") + "'");
                        plate.personInfo.plate.freeTime = freeTimeS;

                        //修改免费金额
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set freeMoney=" + plate.nowPayMoney + " where id=" + plate.inParkId);
                        //重新获取费用数据
                        plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true, isFreeByDelete);
                        // chargeType 3 is set on the reloaded object; the balance branch below
                        // uses the same value.
                        plate.chargeType = 3;
                    }
                    else
                    {
                        Park_charge.logs.RunLog.Save(plate.plateNumber + "|储时车免费时长抵扣失败，当前免费时长：" + plate.personInfo.plate.freeTime + "|抵扣时长：" + freeTime + "|剩余免费时长：" + freeTimeS + "|失败原因：" + resultVO.Message);
                    }
                }
                #endregion

                #region 储值车抵扣余额处理

                // Balance deduction applies to authTypeCode 2 with a known owner. It also runs
                // with a zero balance when the 202211 option allows owing up to
                // ParkServer_DingZhi_202211MaxBalance.
                if (plate.authTypeCode == 2 && plate.personInfo != null && (plate.personInfo.plate.balance > 0 || (ParkConfig.ParkServer_DingZhi_202211Open == 1 && ParkConfig.ParkServer_DingZhi_202211MaxBalance > 0)) && plate.nowPayMoney > 0)
                {
                    bool isBalanceByDelete = true;//true全额抵扣
                    decimal backMoneyZhiKouBalance = 0;
                    // Example: 30 owed and a balance of 50 deducts 30, leaving 0 owed and a
                    // balance of 20, with isBalanceByDelete still true.
                    if (plate.personInfo.plate.balance >= plate.nowPayMoney)
                    {
                        backMoneyZhiKouBalance = plate.nowPayMoney;
                        plate.nowPayMoney = plate.nowPayMoney - backMoneyZhiKouBalance;
                    }
                    else
                    {
                        isBalanceByDelete = false;
                        // With the 202211 option on, the balance may go negative. Example: balance
                        // 10, MaxBalance 50, 30 owed gives maxBalanceTemp 60; since 30 is not
                        // above 60, the whole 30 is deducted and the balance becomes -20.
                        if (ParkConfig.ParkServer_DingZhi_202211Open == 1 && ParkConfig.ParkServer_DingZhi_202211MaxBalance > 0 && plate.nowPayMoney > 0)
                        {
                            //判断欠款的最大金额
                            decimal maxBalanceTemp = plate.personInfo.plate.balance + ParkConfig.ParkServer_DingZhi_202211MaxBalance;
                            if (maxBalanceTemp < plate.nowPayMoney)
                            {
                                maxBalanceTemp = plate.nowPayMoney;
                            }
                            if (plate.nowPayMoney > maxBalanceTemp)
                            {
                                backMoneyZhiKouBalance = maxBalanceTemp;
                                plate.nowPayMoney = plate.nowPayMoney - maxBalanceTemp;
                            }
                            else
                            {
                                backMoneyZhiKouBalance = plate.nowPayMoney;
                                plate.nowPayMoney = plate.nowPayMoney - backMoneyZhiKouBalance;
                            }
                        }
                        else
                        {
                            // Without the option, only what the balance holds is deducted.
                            // Example: balance 10 with 30 owed deducts 10 and leaves 20 to pay
                            // now.
                            backMoneyZhiKouBalance = plate.personInfo.plate.balance;
                            plate.nowPayMoney = plate.nowPayMoney - backMoneyZhiKouBalance;
                        }
                    }

                    // A deduction of 0 writes nothing, so the plate keeps its amounts as they are.
                    if (backMoneyZhiKouBalance > 0)
                    {
                        decimal balanceS = plate.personInfo.plate.balance - (backMoneyZhiKouBalance);
                        // A negative balance is clamped to 0 only when the 202211 option is off,
                        // so only that option leaves a debt on the account.
                        if (balanceS < 0 && ParkConfig.ParkServer_DingZhi_202211Open == 0)
                        {
                            balanceS = 0;
                        }
                        // prePayMoney is raised before the save so the logged and saved values
                        // include the deduction. The failure branch below reverses this.
                        plate.prePayMoney += backMoneyZhiKouBalance;

                        Park_charge.logs.RunLog.Save(plate.plateNumber + "|储值车余额抵扣，当前余额：" + plate.personInfo.plate.balance + "|扣款后余额：" + balanceS + "|抵扣金额：" + backMoneyZhiKouBalance + "|剩余现付金额：" + plate.nowPayMoney);

                        string useType = "储值车余额抵扣";
                        // The exit time, formatted, is what gets passed as the enterTime argument.
                        string enterTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                        plate.chargeType = 3;
                        plate.balanceMoney = backMoneyZhiKouBalance;

                        //保存预付记录
                        ResultVO prePayRes = ParkPlateDao.SavePrePayByPlate(plate, "", backMoneyZhiKouBalance, 8, user.userName, "", enterTime, useType);
                        if (prePayRes.Code == 1)
                        {
                            // The balance is either shared by everything under one personId or kept
                            // per plate number. This must match how the balance was read into
                            // personInfo. It is changed only after the prepay record is saved.
                            if (ParkConfig.ParkFix_BalanceByPerson == 1)
                            {
                                //变更余额
                                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set balance=" + balanceS + " where personId=" + plate.personInfo.id);
                            }
                            else
                            {
                                //变更余额
                                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set balance=" + balanceS + " where plateNumber='" + (plate.plateNumber ?? "").Replace("'", "''") + "'");
                            }
                            // Called before personInfo.plate.balance is overwritten, so it
                            // receives the balance before the deduction, the amount deducted and
                            // the new balance, in that order.
                            ParkPlateDao.SaveBalanceRecords(plate, plate.controlInfo, plate.personInfo.plate.balance, backMoneyZhiKouBalance, balanceS);

                            //重新获取费用数据
                            plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true, isBalanceByDelete);
                            // The reloaded plate is given chargeType, balanceMoney and the new
                            // balance again, because these were set on the object that
                            // GetPlateInfo replaced.
                            plate.chargeType = 3;
                            plate.balanceMoney = backMoneyZhiKouBalance;
                            plate.personInfo.plate.balance = balanceS;
                        }
                        else
                        {
                            Park_charge.logs.RunLog.Save(plate.plateNumber + "|储值车余额抵扣失败，余额：" + plate.personInfo.plate.balance + "|抵扣金额：" + backMoneyZhiKouBalance + "|剩余现付金额：" + plate.nowPayMoney + "|失败原因：" + prePayRes.Message);
                            // Nothing was deducted, so the amount stays payable.
                            plate.nowPayMoney += backMoneyZhiKouBalance;
                            plate.prePayMoney -= backMoneyZhiKouBalance;
                            plate.balanceMoney = 0;
                        }
                    }
                }
                #endregion

                #region 云缴费
                // isCreditsQuilla is true when creditsMoney is positive. Only the ParkYunPayType 2
                // auto-pay check reads it.
                bool isCreditsQuilla = false;
                if (plate.creditsMoney > 0)
                {
                    isCreditsQuilla = true;
                }

                // Cloud payment is tried only when money is still owed after the deductions and
                // ParkTemp_charge_OutWay is 2. ParkNetPay_Type 0 or 2 uses the platforms below;
                // type 1 sends a client message instead.
                if (plate.nowPayMoney > 0 && ParkConfig.ParkTemp_charge_OutWay == 2)
                {
                    if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                    {
                        #region 发送正在收费指令到网络平台

                        bool isSendPayApi = false;
                        bool isSendDongCode = false;
                       

                        #region 汕尾ETC
                        // The ETC call runs on every plate that reaches this branch, whatever else
                        // is configured.
                        ETCUtil.PayByPlate(plate);
                        #endregion

                        #region 定制接口处理
                        // At most one custom interface runs, taken in this order: 2, 1, 5, 9, 21,
                        // 32, 42, 72. Interface 72 is the only one that leaves isSendPayApi false.
                        if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1)
                        {
                            isSendPayApi = true;
                            Park_charge.otherPay.定制项目.接口2_福建南安接口.DingZhi_JieKou2_Down.cloudPayThread(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
                        {
                            isSendPayApi = true;
                            Park_charge.otherPay.定制项目.接口1_高新区接口.DingZhi_JieKou1_Upload.UploadPayCharge(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1)
                        {
                            isSendPayApi = true;
                            Park_charge.otherPay.定制项目.DingZhi_JieKou5_Upload.cloudPayThread(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                        {
                            isSendPayApi = true;
                            Park_charge.otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.cloudPayThread(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1)
                        {
                            isSendPayApi = true;
                            Park_charge.otherPay.定制项目._2022.接口21_济南巨源停车系统对接.DingZhi_JieKou21_Upload.cloudPayThread(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou32_Open == 1)
                        {
                            isSendPayApi = true;
                            Park_charge.otherPay.定制项目._2022.接口32_源众对接平台.DingZhi_JieKou32_Upload.queryPlateInfoBeforeLeave(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou42_Open == 1)
                        {
                            isSendPayApi = true;
                            Park_charge.otherPay.定制项目._2022.接口42_百购一体化.DingZhi_JieKou42_Upload.geneParkRight(plate.plateNumber, plate.nowPayMoney, plate.parkHourMinutes);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou72_Open == 1)
                        {
                            Park_charge.otherPay.定制项目._2023.接口72_领居充电桩对接.DingZhi_JieKou72_Upload.ParkCoupon(plate);
                        }
                        #endregion

                        // ParkYunPayType picks one platform. Each case checks that platform's own
                        // auto-pay flag and dynamic QR flag, and any other value sends nothing
                        // here.
                        switch (ParkConfig.ParkYunPayType)
                        {
                            case 1://普通快云
                                if (DravaLorInfo.IsOpenAutoPay == 1)
                                {
                                    isSendPayApi = true;
                                    Upload_KY.RequestAutoPay(plate);
                                }
                                break;
                            case 2://魔灯云
                                // Auto pay for this type also requires creditsMoney above zero.
                                if (PPYunInfo.IsOpenAutoPay == 1 && isCreditsQuilla)
                                {
                                    isSendPayApi = true;
                                    Upload_PP.UploadPrePay(plate, "", 3);
                                }
                                if (PPYunInfo.IsOpenDongQrCode == 1)
                                {
                                    isSendDongCode = true;
                                    long timeStart = 1573228800000;
                                    // t is the number of whole minutes from the fixed millisecond
                                    // start value to fifteen minutes from now. Example: a
                                    // difference of 600000 ms gives t = "10". The key sent as s is
                                    // built from t plus QrCodeSecret.
                                    string t = Convert.ToString((DateUtil.GetMilliseconds(DateTime.Now.AddMinutes(15)) - timeStart) / 1000 / 60);
                                    string qrCodeUrl = PPYunInfo.QrCodeUrl + "?t=" + t + "&s=" + Sign_PP.GetQrCodeKey(t + PPYunInfo.QrCodeSecret) + "&gate_id=" + plate.OutParkControlNumber;
                                    // When GetQrCodeState is 1, a lane's own configured qrCodeUrl
                                    // replaces the computed one. An empty lane URL keeps the
                                    // computed URL.
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                        {
                                            qrCodeUrl = controlList[index].qrCodeUrl;
                                        }
                                    }
                                    ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                                    msgInfo.plateState = plate.plateState;
                                    msgInfo.authType = plate.authType;
                                    msgInfo.authTypeStr = plate.authTypeStr;
                                    msgInfo.parkHour = plate.parkHourMinutes;
                                    msgInfo.parkHourStr = plate.parkHourStr;
                                    msgInfo.isVIP = plate.isVIP;
                                    // balance on the display message is balanceMoney, the amount
                                    // taken from the stored balance, not the balance left.
                                    msgInfo.balance = plate.balanceMoney;
                                    msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                    msgInfo.plateNumber = plate.plateNumber;
                                    msgInfo.qrCodeUrl = qrCodeUrl;
                                    msgInfo.money = plate.nowPayMoney;
                                    msgInfo.payCharge = true;
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo);
                                }
                                break;
                            case 3://杭州博联云
                                if (BoLianYunInfo.IsOpenAutoPay == 1)
                                {
                                    // Uploads a wallet car-out only when the status call returns
                                    // net_status 1 and either the parsed balance covers the amount
                                    // or autopay is 1. Example: balance "12.5" with 10 owed
                                    // uploads. An unparsable balance reads as 0, so only autopay 1
                                    // passes.
                                    BoLianGetPayStatu payStatu = Upload_BL.GetPayStatus(plate.inParkId, plate.plateNumber, plate.InParkTime);
                                    if (payStatu != null && payStatu.net_status == 1)
                                    {
                                        decimal balance;
                                        decimal.TryParse(payStatu.balance, out balance);
                                        if (balance >= plate.nowPayMoney || payStatu.autopay == 1)
                                        {
                                            isSendPayApi = true;
                                            Upload_BL.UploadCarOut(plate, "wallet");
                                        }
                                    }
                                }

                                if (BoLianYunInfo.IsOpenDongQrCode == 1)
                                {
                                    string qrCodeUrl2 = "";
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                        {
                                            qrCodeUrl2 = controlList[index].qrCodeUrl;
                                        }
                                    }
                                    isSendDongCode = true;
                                    // Without a lane URL, the platform is asked for a QR code URL
                                    // for this gate and nothing is displayed here. isSendDongCode
                                    // is already true in both cases.
                                    if (string.IsNullOrEmpty(qrCodeUrl2))
                                    {
                                        Upload_BL.GetQrCodeUrl(plate.OutParkControlNumber.ToString());
                                    }
                                    else
                                    {
                                        ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                                        msgInfo.plateState = plate.plateState;
                                        msgInfo.authType = plate.authType;
                                        msgInfo.authTypeStr = plate.authTypeStr;
                                        msgInfo.parkHour = plate.parkHourMinutes;
                                        msgInfo.parkHourStr = plate.parkHourStr;
                                        msgInfo.isVIP = plate.isVIP;
                                        msgInfo.balance = plate.balanceMoney;
                                        msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msgInfo.plateNumber = plate.plateNumber;
                                        msgInfo.qrCodeUrl = qrCodeUrl2;
                                        msgInfo.money = plate.nowPayMoney;
                                        msgInfo.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo);
                                    }
                                }
                                break;
                            case 6://停车汇
                                if (TZHYunInfo.IsOpenAutoPay == 1)
                                {
                                    isSendPayApi = true;
                                    Upload_TZH.UploadPreCarOut(plate, "");
                                }
                                break;
                            case 7://吉科宸
                                if (JTCYunInfo.IsOpenAutoPay == 1)
                                {
                                    isSendPayApi = true;
                                    // The plate's autopay field picks between the coupon call
                                    // (with pay_model) and the state call. Either way isSendPayApi
                                    // is set.
                                    if (plate.autopay == 1)
                                    {
                                        Upload_JTC.car_autopay_coupon(plate, plate.pay_model);
                                    }
                                    else
                                    {
                                        Upload_JTC.car_autopay_state(plate);
                                    }
                                }
                                if (JTCYunInfo.IsOpenDongQrCode == 1)
                                {
                                    string qrCodeUrl2 = "";
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                        {
                                            qrCodeUrl2 = controlList[index].qrCodeUrl;
                                        }
                                    }
                                    // This platform has no computed URL, so the QR code is shown
                                    // only when the lane has a configured qrCodeUrl.
                                    if (!string.IsNullOrEmpty(qrCodeUrl2))
                                    {
                                        isSendDongCode = true;

                                        ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                                        msgInfo.plateState = plate.plateState;
                                        msgInfo.authType = plate.authType;
                                        msgInfo.authTypeStr = plate.authTypeStr;
                                        msgInfo.parkHour = plate.parkHourMinutes;
                                        msgInfo.parkHourStr = plate.parkHourStr;
                                        msgInfo.isVIP = plate.isVIP;
                                        msgInfo.balance = plate.balanceMoney;
                                        msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msgInfo.plateNumber = plate.plateNumber;
                                        msgInfo.qrCodeUrl = qrCodeUrl2;
                                        msgInfo.money = plate.nowPayMoney;
                                        msgInfo.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo);
                                    }
                                }
                                break;
                            case 8://贝色云
                                if (BSYunInfo.IsOpenAutoPay == 1)
                                {
                                    isSendPayApi = true;
                                    Park_charge.otherPay.pay.bsyun.Upload_BS.noSensePayment(plate);
                                }
                                if (BSYunInfo.IsOpenDongQrCode == 1)
                                {
                                    string qrCodeUrl2 = "";
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                        {
                                            qrCodeUrl2 = controlList[index].qrCodeUrl;
                                        }
                                    }
                                    // As above, the display is sent only when a lane qrCodeUrl is
                                    // configured.
                                    if (!string.IsNullOrEmpty(qrCodeUrl2))
                                    {
                                        isSendDongCode = true;

                                        ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                                        msgInfo.plateState = plate.plateState;
                                        msgInfo.authType = plate.authType;
                                        msgInfo.authTypeStr = plate.authTypeStr;
                                        msgInfo.parkHour = plate.parkHourMinutes;
                                        msgInfo.parkHourStr = plate.parkHourStr;
                                        msgInfo.isVIP = plate.isVIP;
                                        msgInfo.balance = plate.balanceMoney;
                                        msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msgInfo.plateNumber = plate.plateNumber;
                                        msgInfo.qrCodeUrl = qrCodeUrl2;
                                        msgInfo.money = plate.nowPayMoney;
                                        msgInfo.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo);
                                    }
                                }
                                break;
                        }

                        // The PAS upload runs in addition to whichever platform the switch chose,
                        // not instead of it.
                        if (ParkConfig.ParkYunPayType_PAS == 1)
                        {
                            if (JaldeViaInfo.ParkNetPay_PASUpOtherData == 1)
                            {
                                Upload_Pas.UploadPreCarOut(plate, "");
                            }

                            // The PAS QR code is shown only if no earlier step flagged a QR code,
                            // so the display gets one QR code at most. It reads the lane's
                            // qrCodeUrl2, not qrCodeUrl.
                            if (!isSendDongCode)
                            {
                                if (JaldeViaInfo.IsOpenDongQrCode == 1)
                                {
                                    string qrCodeUrl2 = "";
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl2))
                                        {
                                            qrCodeUrl2 = controlList[index].qrCodeUrl2;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(qrCodeUrl2))
                                    {
                                        isSendDongCode = true;

                                        ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                                        msgInfo.plateState = plate.plateState;
                                        msgInfo.authType = plate.authType;
                                        msgInfo.authTypeStr = plate.authTypeStr;
                                        msgInfo.parkHour = plate.parkHourMinutes;
                                        msgInfo.parkHourStr = plate.parkHourStr;
                                        msgInfo.isVIP = plate.isVIP;
                                        msgInfo.balance = plate.balanceMoney;
                                        msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msgInfo.plateNumber = plate.plateNumber;
                                        msgInfo.qrCodeUrl = qrCodeUrl2;
                                        msgInfo.money = plate.nowPayMoney;
                                        msgInfo.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo);
                                    }
                                }
                            }
                        }

                        #endregion
                    }
                    else if (ParkConfig.ParkNetPay_Type == 1)
                    {
                        Park_charge.otherPay.myClient.ClientDao.SendInOutMsg(plate, 2);
                    }
                }
                else if (plate.nowPayMoney == 0 && ParkConfig.ParkTemp_charge_OutWay == 2)
                {
                    if (ParkConfig.ParkNetPay_Type == 1)
                    {
                        Park_charge.otherPay.myClient.ClientDao.SendInOutMsg(plate, 2);
                    }
                }

                #endregion
            }

            // An in/out event is recorded for every call, including when nothing is owed, with the
            // pending amount rounded to two decimals.
            Park_charge.unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.停车收费, "待支付：" + Math.Round(plate.nowPayMoney, 2) + "元");

            Park_charge.logs.RunLog.Save(plate.plateNumber + "|计费完毕========》");
            Park_charge.logs.RunLog.Save(plate.plateNumber + "|收费原因：" + (string.IsNullOrEmpty(plate.payResume) ? "正常停车收费" : plate.payResume));
            Park_charge.logs.RunLog.Save(plate.plateNumber + "|应收金额：" + Math.Round(plate.receiveMoney, 2));
            Park_charge.logs.RunLog.Save(plate.plateNumber + "|优惠金额：" + Math.Round(plate.freeMoney, 2));
            Park_charge.logs.RunLog.Save(plate.plateNumber + "|预付金额：" + Math.Round(plate.prePayMoney, 2));
            Park_charge.logs.RunLog.Save(plate.plateNumber + "|现付金额：" + Math.Round(plate.nowPayMoney, 2));
            Park_charge.logs.RunLog.Save(plate.plateNumber + "|===============》");

            #region 语音播报（取凭条语音提醒）
            // With the read-code option on and money owed, two lines go to the lane: the amount
            // first, then the configured text. The first line is also passed separately.
            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1 && plate.nowPayMoney > 0)
            {
                var msgList = new System.Collections.Generic.List<string>();
                msgList.Add("请交费" + Math.Round(plate.nowPayMoney, 2) + "元");
                msgList.Add(ParkConfig.ParkPlate_ControlReadCode_MS_Text2);
                Park_charge.otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, msgList, msgList[0]);
            }
            #endregion

            return plate;
        }
        /// <summary>
        /// Opens the entry confirmation window. The InParkAddInfo variant takes priority over the
        /// DorveVan one, and the standard window is the fallback.
        /// </summary>
        private void OpenInParkForm(ParkPlateInfo plate, int index)
        {
            if (ParkConfig.ParkServer_DingZhi_InParkAddInfo == 1)
            {
                Form_InPark_DZ1 form_InPark = new Form_InPark_DZ1(plate);
                Park_charge.logs.RunLog.Save(plate.plateNumber + "|此车正在入场，弹出入场确认框");
                // Setting Owner keeps the confirmation window above the main form and minimizes
                // and closes it along with the main form.
                form_InPark.Owner = this;
                form_InPark.Show();
            }
            else if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
            {
                Form_InPark_DorveVan form_InPark = new Form_InPark_DorveVan(plate);
                Park_charge.logs.RunLog.Save(plate.plateNumber + "|此车正在入场，弹出入场确认框");
                form_InPark.Owner = this;
                form_InPark.Show();
            }
            else
            {
                Form_InPark form_InPark = new Form_InPark(plate);
                Park_charge.logs.RunLog.Save(plate.plateNumber + "|此车正在入场，弹出入场确认框");
                form_InPark.Owner = this;
                form_InPark.Show();
            }
        }
        /// <summary>
        /// Unlike OpenOutParkForm, this opens a new exit confirmation window on every call, with no
        /// per-lane duplicate check and no window reuse.
        /// </summary>
        private void OpenOutParkForm2(ParkPlateInfo plate, int index)
        {
            Form_OutPark form_OutPark = new Form_OutPark(plate);
            Park_charge.logs.RunLog.Save(plate.plateNumber + "|此车正在出场，弹出出场确认框");
            form_OutPark.Owner = this;
            form_OutPark.Show();
        }
        /// <summary>
        /// Shows the payment window for lane index unless the same plate already has one on that
        /// lane. A different plate on the lane replaces the PayFormList entry.
        /// </summary>
        private void OpenOutParkForm(ParkPlateInfo plate, int index)
        {
            bool isOpenForm = false;

            #region 防止相同车牌弹出两个出场收费界面
            // PayFormList maps a lane index to the last plate number shown there. The same plate
            // again is logged and ignored, so repeated recognitions do not stack payment windows.
            if (PayFormList.ContainsKey(index))
            {
                if (PayFormList[index].Equals(plate.plateNumber))
                {
                    Park_charge.logs.RunLog.Save(plate.plateNumber + "|相同车牌触发，不弹出收费框");
                }
                else
                {
                    PayFormList.Remove(index);
                    isOpenForm = true;
                }
            }
            else
            {
                isOpenForm = true;
            }
            #endregion

            if (isOpenForm)
            {
                if (!PayFormList.ContainsKey(index))
                {
                    PayFormList.Add(index, plate.plateNumber);
                }

                #region 判断是否有多个窗口同时收费
                // Gives each paying lane a position in outNumber: exit lanes, plus entry lanes
                // that charge, skipping lanes with cCameraState 3. Example: exit lanes A and C
                // with a non-paying entry lane B gives A 0 and C 1, so num is 2.
                int num = 0;
                foreach (KeyValuePair<int, ControlInfo> item in controlList)
                {
                    if (item.Value.cIOType == 2 || item.Value.controlOther.inControlPayCharge == 1)
                    {
                        if (item.Value.cCameraState == 3)
                        {
                            continue;
                        }

                        controlList[item.Key].outNumber = num;
                        num = num + 1;
                    }
                }
                // More than one paying lane turns on isMulitPayControl. This method only ever sets
                // it to true, never back to false.
                if (num > 1)
                {
                    isMulitPayControl = true;
                }
                #endregion

                // With ParkTemp_CloseOtherPayFoem 1, each lane has a single window at slot index.
                // A new window is created once, and later plates reuse it via onOutParkUI.
                if (ParkConfig.ParkTemp_CloseOtherPayFoem == 1)
                {
                    if (form_Pays[index] == null)
                    {
                        Form_Pay form_Pay = new Form_Pay(controlList[index].cName, controlList[index].outNumber, isMulitPayControl);
                        form_Pay.Owner = this;
                        form_Pay.Show();
                        form_Pay.onOutParkUI(plate, index, Form_XJMain.user);
                        form_Pays[index] = form_Pay;
                    }
                    else if (form_Pays[index] != null)
                    {
                        form_Pays[index].Owner = this;
                        // A reused window gets the new plate before Show, so it appears with the
                        // new vehicle already loaded.
                        form_Pays[index].onOutParkUI(plate, index, Form_XJMain.user);
                        form_Pays[index].Show();
                    }
                }
                else
                {
                    // Otherwise each lane has three window slots of its own, picked by inParkId
                    // modulo 3. Example: lane 2 with inParkId 7 uses slot 7. Slots can reach
                    // index * 3 + 2, so form_Pays must be large enough for that.
                    int c = index * 3 + (int)plate.inParkId % 3;
                    // The slot is filled the first time and reused afterwards, so two stays on the
                    // same lane whose inParkId differ by a multiple of 3 share one window.
                    if (form_Pays[c] == null)
                    {
                        Form_Pay form_Pay = new Form_Pay(controlList[index].cName, controlList[index].outNumber, isMulitPayControl);
                        form_Pay.Owner = this;
                        form_Pay.Show();
                        form_Pay.onOutParkUI(plate, index, Form_XJMain.user);
                        form_Pays[c] = form_Pay;
                    }
                    else if (form_Pays[c] != null)
                    {
                        form_Pays[c].Owner = this;
                        form_Pays[c].onOutParkUI(plate, index, Form_XJMain.user);
                        form_Pays[c].Show();
                    }
                }
            }
        }
    }
}
