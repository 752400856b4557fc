/*
 * Settles what a vehicle owes at a gate and drives the dialogs and gate hardware around that
 * payment, as part of the main form. PayCharge takes a priced plate record and first deducts
 * stored free minutes (auth type 5) or stored balance (auth type 2), reloading the plate through
 * ParkPlateDao after each successful deduction. Any amount still due then goes to the online or
 * external payment channels that ParkConfig enables, and the totals are logged and an LED message
 * is pushed. OpenOutParkForm sends a charging vehicle to a per-gate Form_Pay window, and
 * OpenOutParkByPay is the way back from those windows to open the gate, re-announce a changed fee
 * or re-dispatch entry and exit handling. These methods share state with the rest of the form
 * through controlList, PayFormList, form_Pays and InOutPlateList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.unit;
using Park_charge_dao.plate;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.unit;
using Park_charge.handInOut;
using Park_charge.otherPay.ppyun;
using Park_charge.otherPay.dravalor;
using Park_charge.otherPay.bolian;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.tzhyun;
using Park_cameraSDK;
using Park_charge.otherPay.定制项目;
using Park_charge.otherPay.定制项目.接口9_吉林平台;
using Park_charge.otherPay.定制项目.接口1_高新区接口;
using Park_charge.otherPay.定制项目._2022.接口21_济南巨源停车系统对接;
using Park_charge.otherEquipment.readCode1;

namespace Park_charge
{
    public partial class Form_BFMain : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// A'B becomes A''B; null is passed through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The returned plate can be a new object built by ParkPlateDao.GetPlateInfo after a
        /// deduction, so callers must use the return value and not the instance they passed in.
        /// When nowPayMoney is zero or less, only the summary logs run and the plate comes back
        /// unchanged.
        /// </summary>
        private ParkPlateInfo PayCharge(ParkPlateInfo plate, int index)
        {
            if (plate.nowPayMoney > 0)
            {
                // The stored-time deduction applies only to auth type 5 plates that have a linked
                // person whose plate record still holds free minutes.
                if (plate.authTypeCode == 5 && plate.parkHourMinutes <= 2147483647 && plate.personInfo != null && plate.personInfo.plate.freeTime > 0)
                {
                    // A stay shorter than one minute is raised to one minute, so even a very short
                    // stay uses some stored time.
                    if (plate.parkHourMinutes < 1)
                    {
                        plate.parkHourMinutes = 1;
                    }

                    // freeTime begins as the minutes this stay needs covered and is reduced below
                    // by what was already deducted.
                    long freeTime = plate.parkHourMinutes;

                    // Sums the minutes already deducted for this same entry under free type 1 and
                    // the same title, so a repeat charge deducts only the rest. For example, a
                    // 90-minute stay with 60 minutes already recorded leaves 30 to deduct.
                    string sql2 = "select sum(freeTime) from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + plate.inParkId + " and freeType=" + 1 + " and freeTitle='储时车'";
                    int myS = DBHelper.ExecuteScalar(sql2);
                    if (myS > 0)
                    {
                        freeTime -= myS;
                    }

                    bool isOk = true;
                    long f_freeTime = 0;
                    long new_freeTime = 0;

                    // When the stored minutes do not cover the need, all of them are used and isOk
                    // becomes false: 20 stored and 30 needed deducts 20 and leaves 0. Otherwise
                    // only the need is taken: 100 stored and 30 needed deducts 30 and leaves 70.
                    if (plate.personInfo.plate.freeTime < freeTime)
                    {
                        //不够抵扣
                        isOk = false;
                        f_freeTime = 0;
                        new_freeTime = plate.personInfo.plate.freeTime;
                    }
                    else
                    {
                        //足够抵扣
                        new_freeTime = (int)freeTime;
                        f_freeTime = plate.personInfo.plate.freeTime - new_freeTime;
                    }

                    RunLog.Save(plate.plateNumber + "|储时车免费时长抵扣，当前免费时长：" + plate.personInfo.plate.freeTime + "|抵扣时长：" + new_freeTime + "|剩余免费时长：" + f_freeTime);

                    // The deduction is first recorded as a free detail for this entry. The stored
                    // free time and the in-memory plate change only when that save returns Code 1.
                    ResultVO FreeRes = ParkPlateDao.SaveFreeByPlate(plate, "", new_freeTime.ToString(), "", "储时车", 999999999, 1, "储时车免费时长抵扣", user.userName);
                    if (FreeRes.Code == 1)
                    {
                        // Writes the remaining minutes to every plate row with this plate number
                        // and mirrors the value in memory.
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=" + f_freeTime + " where plateNumber='" + EscapeSql(plate.plateNumber) + "'");
                        plate.personInfo.plate.freeTime = f_freeTime;

                        // Stores the amount due at this moment as the entry record's freeMoney
                        // before the plate is reloaded.
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set freeMoney=" + plate.nowPayMoney + " where id=" + plate.inParkId);
                        // The reload prices the plate again; isOk tells GetPlateInfo whether the
                        // stored time covered the whole stay. chargeType is set after the reload
                        // because the reload returns a fresh object.
                        plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true, isOk);
                        plate.chargeType = 4;
                    }
                    else
                    {
                        // On failure the stored minutes and the amounts stay as they were.
                        RunLog.Save(plate.plateNumber + "|储时车免费时长抵扣失败，当前免费时长：" + plate.personInfo.plate.freeTime + "|抵扣时长：" + new_freeTime + "|剩余免费时长：" + f_freeTime + "|失败原因：" + FreeRes.Message);
                    }
                    
                }
                // nowPayMoney is tested again because the stored-time branch above may have
                // replaced the plate with a reloaded one carrying a different amount.
                if (plate.authTypeCode == 2 && plate.personInfo != null && plate.personInfo.plate.balance > 0 && plate.nowPayMoney > 0)
                {
                    bool isOk = true;
                    decimal balance = 0;

                    //余额大于等于现付金额，可以全额抵扣
                    if (plate.personInfo.plate.balance >= plate.nowPayMoney)
                    {
                        // Full cover: with a balance of 50 and 20 due, 20 is deducted, 0 stays due
                        // and the new balance is 30.
                        balance = plate.nowPayMoney;
                        plate.nowPayMoney -= balance;
                    }
                    //余额小于现付金额 不足以抵扣
                    else
                    {
                        // Partial cover: with a balance of 15 and 20 due, 15 is deducted, 5 stays
                        // due, the new balance is 0 and isOk becomes false.
                        isOk = false;
                        balance = plate.personInfo.plate.balance;
                        plate.nowPayMoney -= balance;
                    }
                    decimal newBalance = plate.personInfo.plate.balance - balance;
                    // Clamps the new balance so it never goes below zero.
                    if (newBalance < 0)
                    {
                        newBalance = 0;
                    }
                    // The deducted balance is counted as prepaid money in the totals logged later.
                    plate.prePayMoney += balance;
                    RunLog.Save(plate.plateNumber + "|储值车余额抵扣，余额：" + plate.personInfo.plate.balance + "|抵扣金额：" + balance + "|剩余现付金额：" + plate.nowPayMoney);

                    string remark_balance = "储值车余额抵扣";
                    // The prepay record is stamped with the vehicle's exit time, not with the
                    // current clock.
                    string date_balance = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");

                    // chargeType and balanceMoney are set before SavePrePayByPlate so the plate
                    // passed to it already carries the balance charge.
                    plate.chargeType = 3;
                    plate.balanceMoney = balance;

                    ResultVO PrePayRes = ParkPlateDao.SavePrePayByPlate(plate, "", balance, 8, user.userName, "", date_balance, remark_balance);
                    if (PrePayRes.Code == 1)
                    {
                        // The balance is updated only after the prepay record is saved. With
                        // ParkFix_BalanceByPerson set to 1, the new balance goes to every plate
                        // of the same person. Otherwise only this plate number is updated.
                        if (ParkConfig.ParkFix_BalanceByPerson == 1)
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate set balance=" + newBalance + " where personId=" + plate.personInfo.id);
                        }
                        else
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate set balance=" + newBalance + " where plateNumber='" + EscapeSql(plate.plateNumber) + "'");
                        }

                        // The old balance passed here is the in-memory value, which this method
                        // has not changed yet, so the record holds the old balance, the deducted
                        // amount and the new balance.
                        ParkPlateDao.SaveBalanceRecords(plate, plate.controlInfo, plate.personInfo.plate.balance, balance, newBalance);

                        //如果余额抵扣后不够，需要抵扣后显示，因此重新获取车辆信息
                        plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true, isOk);

                        // Set again because the reload above replaced the plate object and its
                        // charge fields.
                        plate.chargeType = 3;
                        plate.balanceMoney = balance;
                    }
                    else
                    {
                        RunLog.Save(plate.plateNumber + "|储值车余额抵扣失败，余额：" + plate.personInfo.plate.balance + "|抵扣金额：" + balance + "|剩余现付金额：" + plate.nowPayMoney + "|失败原因：" + PrePayRes.Message);
                        // Nothing was deducted, so the amounts go back to what they were.
                        plate.nowPayMoney += balance;
                        plate.prePayMoney -= balance;
                        plate.balanceMoney = 0;
                    }

                }

                // Credit is in play only when creditsMoney is positive; within this method the
                // flag matters only to auto prepay on channel 2.
                bool isOpenCredit = false;
                if (plate.creditsMoney > 0)
                {
                    isOpenCredit = true;
                }

                // External payment runs only while money is still due and ParkTemp_charge_OutWay
                // is 2.
                if (plate.nowPayMoney > 0 && ParkConfig.ParkTemp_charge_OutWay == 2)
                {
                    // Net pay types 0 and 2 call the cloud channels directly. Type 1 instead sends
                    // an in/out message with code 2 through ClientDao.
                    if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                    {
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            // ETC payment is tried first. After it, each enabled custom interface
                            // is called in turn, so several can fire for the same plate.
                            otherPay.etc.ETCUtil.PayByPlate(plate);

                            if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1)
                            {
                                otherPay.定制项目.接口2_福建南安接口.DingZhi_JieKou2_Down.cloudPayThread(plate);
                            }
                            if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
                            {
                                otherPay.定制项目.接口1_高新区接口.DingZhi_JieKou1_Upload.UploadPayCharge(plate);
                            }
                            if (ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1)
                            {
                                otherPay.定制项目.DingZhi_JieKou5_Upload.cloudPayThread(plate);
                            }
                            if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                            {
                                otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.cloudPayThread(plate);
                            }
                            if (ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1)
                            {
                                otherPay.定制项目._2022.接口21_济南巨源停车系统对接.DingZhi_JieKou21_Upload.cloudPayThread(plate);
                            }
                        }

                        // The PAS pre-exit upload depends only on its own switch and runs whatever
                        // ParkYunPayType is set to.
                        if (ParkConfig.ParkYunPayType_PAS == 1)
                        {
                            otherPay.pas.Upload_Pas.UploadPreCarOut(plate, "");
                        }

                        // ParkYunPayType picks at most one cloud channel. Value 8 and any value
                        // not listed do nothing.
                        switch (ParkConfig.ParkYunPayType)
                        {
                            case 1:
                                if (Park_common.otherPay.dravalor.entity.DravaLorInfo.IsOpenAutoPay == 1)
                                {
                                    Upload_KY.RequestAutoPay(plate);
                                }
                                break;
                            case 2:
                                // Channel 2 auto prepay runs only when its auto-pay switch is on
                                // and the plate has credit.
                                if (Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenAutoPay == 1 && isOpenCredit)
                                {
                                    otherPay.ppyun.Upload_PP.UploadPrePay(plate, "", 3);
                                }
                                if (Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenDongQrCode == 1)
                                {
                                    // Builds a dynamic QR link. t is the number of whole minutes
                                    // from the fixed base homeStamp to fifteen minutes from now,
                                    // cut down by integer division; a difference of 7,200,000 ms
                                    // gives t = 120. s is a key from Sign_PP over t followed by
                                    // the secret, and gate_id is the exit control number.
                                    long homeStamp = 1573228800000;
                                    string timestamp = Convert.ToString((DateUtil.GetMilliseconds(DateTime.Now.AddMinutes(15)) - homeStamp) / 1000 / 60);
                                    string qrCode_2 = Park_common.entity.otherPay.ppyun.PPYunInfo.QrCodeUrl + "?t=" + timestamp + "&s=" + Sign_PP.GetQrCodeKey(timestamp + Park_common.entity.otherPay.ppyun.PPYunInfo.QrCodeSecret) + "&gate_id=" + plate.OutParkControlNumber;

                                    // Sends the QR link and the amount due to the gate hardware
                                    // for this plate's control.
                                    ThreadHardUtil.MsgInfo msg2 = new ThreadHardUtil.MsgInfo();
                                    msg2.plateNumber = plate.plateNumber;
                                    msg2.qrCodeUrl = qrCode_2;
                                    msg2.money = plate.nowPayMoney;
                                    msg2.payCharge = true;
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msg2);
                                }
                                break;
                            case 3:
                                if (Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenAutoPay == 1)
                                {
                                    // The wallet exit is uploaded only when net_status is 1 and
                                    // either the wallet covers the amount due or autopay is 1. For
                                    // example, a balance of "12.5" against 10 due triggers it. If
                                    // the balance text does not parse, walletAmount stays 0 and
                                    // only autopay can trigger the upload.
                                    Park_common.entity.otherPay.bolian.BoLianGetPayStatu payStatus = otherPay.bolian.Upload_BL.GetPayStatus(plate.inParkId, plate.plateNumber, plate.InParkTime);
                                    if (payStatus != null && payStatus.net_status == 1)
                                    {
                                        decimal walletAmount = 0;
                                        decimal.TryParse(payStatus.balance, out walletAmount);
                                        if (walletAmount >= plate.nowPayMoney || payStatus.autopay == 1)
                                        {
                                            otherPay.bolian.Upload_BL.UploadCarOut(plate, "wallet");
                                        }
                                    }
                                }
                                if (Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenDongQrCode == 1)
                                {
                                    // Requests the dynamic QR code for this exit, passing the exit
                                    // control number as text.
                                    otherPay.bolian.Upload_BL.GetQrCodeUrl(plate.OutParkControlNumber.ToString());
                                }
                                break;
                            case 6:
                                if (Park_common.entity.otherPay.tingzhihui.TZHYunInfo.IsOpenAutoPay == 1)
                                {
                                    otherPay.tzhyun.Upload_TZH.UploadPreCarOut(plate, "");
                                }
                                break;
                            case 7:
                                if (Park_common.entity.otherPay.jtcyun.JTCYunInfo.IsOpenAutoPay == 1)
                                {
                                    // A plate already flagged for autopay is settled as a coupon
                                    // using its pay_model; any other plate has its autopay state
                                    // queried instead.
                                    if (plate.autopay == 1)
                                    {
                                        otherPay.jtcyun.Upload_JTC.car_autopay_coupon(plate, plate.pay_model);
                                    }
                                    else
                                    {
                                        otherPay.jtcyun.Upload_JTC.car_autopay_state(plate);
                                    }
                                }
                                break;
                            case 8:
                                break;
                        }
                    }
                    else if (ParkConfig.ParkNetPay_Type == 1)
                    {
                        otherPay.myClient.ClientDao.SendInOutMsg(plate, 2);
                    }
                }
            }
            // These summary lines are written on every call, including when nothing was due.
            RunLog.Save(plate.plateNumber + "|计费完毕========》");
            RunLog.Save(plate.plateNumber + "|收费原因：" + (string.IsNullOrEmpty(plate.payResume) ? "正常停车收费" : plate.payResume));
            RunLog.Save(plate.plateNumber + "|应收金额：" + Math.Round(plate.receiveMoney, 2));
            RunLog.Save(plate.plateNumber + "|优惠金额：" + Math.Round(plate.freeMoney, 2));
            RunLog.Save(plate.plateNumber + "|预付金额：" + Math.Round(plate.prePayMoney, 2));
            RunLog.Save(plate.plateNumber + "|现付金额：" + Math.Round(plate.nowPayMoney, 2));
            RunLog.Save(plate.plateNumber + "|===============》");

            // When the reader device is enabled and money is still due, the LED gets two lines:
            // the amount due rounded to two decimals, then the configured second text. The first
            // line is also passed on its own.
            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1 && plate.nowPayMoney > 0)
            {
                List<string> list = new List<string>();
                list.Add("请交费" + Math.Round(plate.nowPayMoney, 2).ToString() + "元");
                list.Add(ParkConfig.ParkPlate_ControlReadCode_MS_Text2);
                ReadCodeServer.SendLedMsg(plate.controlInfo.id, list, list[0]);
            }

            return plate;
        }
        /// <summary>
        /// 打开入场确认框
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        private void OpenInParkForm(ParkPlateInfo plate, int index)
        {
            // Three entry dialogs are checked in order and the first matching setting wins:
            // InParkAddInfo, then DorveVanOpen, then the default Form_InPark. Each one is modeless
            // and owned by the main form.
            if (ParkConfig.ParkServer_DingZhi_InParkAddInfo == 1)
            {
                Form_InPark_DZ1 form = new Form_InPark_DZ1(plate);
                RunLog.Save(plate.plateNumber + "|此车正在入场，弹出入场确认框");
                form.Owner = this;
                form.Show();
            }
            else if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
            {
                Form_InPark_DorveVan form = new Form_InPark_DorveVan(plate);
                RunLog.Save(plate.plateNumber + "|此车正在入场，弹出入场确认框");
                form.Owner = this;
                form.Show();
            }
            else
            {
                Form_InPark form = new Form_InPark(plate);
                RunLog.Save(plate.plateNumber + "|此车正在入场，弹出入场确认框");
                form.Owner = this;
                form.Show();
            }
        }

        /// <summary>
        /// 打开手动出场确认框
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        private void OpenOutParkForm2(ParkPlateInfo plate, int index)
        {
            // Unlike OpenOutParkForm, this keeps no record per gate, so a new modeless dialog
            // opens on every call.
            Form_OutPark form = new Form_OutPark(plate);
            RunLog.Save(plate.plateNumber + "|此车正在出场，弹出出场确认框");
            form.Owner = this;
            form.Show();
        }

        private void OpenOutParkForm(ParkPlateInfo plate, int index)
        {
            // PayFormList maps a gate index to the plate whose charge is open there. The same
            // plate triggering the same gate again is ignored, and a different plate replaces the
            // earlier one.
            bool isOpen = false;

            //显示收费窗口
            if (PayFormList.ContainsKey(index))
            {
                if (PayFormList[index].Equals(plate.plateNumber))
                {
                    //此车已经有了收费操作
                    RunLog.Save(plate.plateNumber + "|相同车牌触发，不弹出收费框");
                }
                else
                {
                    //前一辆车  切换到后一辆车
                    PayFormList.Remove(index);
                    isOpen = true;
                }
            }
            else
            {
                isOpen = true;
            }

            if (isOpen)
            {
                // By this point the key is absent, either never present or just removed, so the
                // plate is recorded for this gate.
                if (!PayFormList.ContainsKey(index))
                {
                    PayFormList.Add(index, plate.plateNumber);
                }

                //计算收费出口个数
                int tempCount = 0;
                // Numbers every active charging gate in controlList order. Exit gates and entry
                // gates that take payment count when their camera state is not QUIT, and they get
                // outNumber 0, 1, 2 and so on; three such gates give 0, 1 and 2. This method only
                // ever sets isMulitPayControl to true.
                foreach (var item in controlList)
                {
                    if ((item.Value.cIOType == (int)EnumUtil.TPARK_IOType.出口 || item.Value.controlOther.inControlPayCharge == 1) && item.Value.cCameraState != Park_common.pub_Message.PubMessage.C_CAMERASTATE.QUIT)
                    {
                        controlList[item.Key].outNumber = tempCount;
                        tempCount++;
                    }
                }
                if (tempCount > 1) isMulitPayControl = true;
                // With this setting on 1, each gate index has a single Form_Pay in
                // form_Pays[index], created once and reused for later charges.
                if (ParkConfig.ParkTemp_CloseOtherPayFoem == 1)
                {
                    if (form_Pays[index] == null)
                    {
                        //创建出口收费员窗口
                        Form_Pay ppc = new Form_Pay(controlList[index].cName, controlList[index].outNumber, isMulitPayControl);
                        // A new window is shown before the charge is handed to onOutParkUI; a
                        // reused window gets the charge first and is shown after.
                        ppc.Owner = this;
                        ppc.Show();
                        ppc.onOutParkUI.Invoke(plate, index, user);
                        form_Pays[index] = ppc;//备用
                    }
                    else if (form_Pays[index] != null)
                    {
                        //收费员窗口创建和置顶，收费执行
                        form_Pays[index].Owner = this;
                        form_Pays[index].onOutParkUI.Invoke(plate, index, user);
                        form_Pays[index].Show();
                    }
                }
                else
                {
                    //是否开启按入场订单分配窗口
                    int myIndex = index * 3 + ((int)plate.inParkId % 3);
                    if (form_Pays[myIndex] == null)
                    {
                        //创建出口收费员窗口
                        Form_Pay ppc = new Form_Pay(controlList[index].cName, controlList[index].outNumber, isMulitPayControl);
                        ppc.Owner = this;
                        ppc.Show();
                        ppc.onOutParkUI.Invoke(plate, index, user);
                        form_Pays[myIndex] = ppc;//备用
                    }
                    else if (form_Pays[myIndex] != null)
                    {
                        //收费员窗口创建和置顶，收费执行
                        form_Pays[myIndex].Owner = this;
                        form_Pays[myIndex].onOutParkUI.Invoke(plate, index, user);
                        form_Pays[myIndex].Show();
                    }
                }
            }

        }

        /// <summary>
        /// 通过收费员界面触发出入场操作
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        /// <param name="type">1：出场开闸   2：入场开闸   3：出场修改订单   4：第三方接口出入场</param>
        private void OpenOutParkByPay(ParkPlateInfo plate, int index, int type)
        {
            // These message fields are common to every type. inWay 5 marks the vehicle as a card
            // entry for the hardware.
            ThreadHardUtil.MsgInfo msg = new ThreadHardUtil.MsgInfo();
            msg.plateNumber = plate.plateNumber;
            msg.authType = plate.authType;
            msg.authTypeStr = plate.authTypeStr;
            msg.inTime = plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msg.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msg.parkHourStr = plate.parkHourStr;
            if (plate.inWay == 5)
            {
                msg.isCard = true;
            }
            else
            {
                msg.isCard = false;
            }

            // The UI refresh is queued on the form's thread before the switch for every type; type
            // 1 queues another one after its logging.
            BeginInvoke(onInOutParkUI, plate, index);
            switch (type)
            {
                case 1://出场开闸
                    // Type 1 acts only when the result text matches the success value; any other
                    // result gets only the earlier UI refresh. The money shown is the current
                    // payment plus the prepaid amount, e.g. 5 + 3 = 8.
                    if ("成功".Equals(plate.resultContent))
                    {//表示已经成功出场数据都已经保存完毕 只有开闸操作
                        msg.payCharge = true;
                        msg.preMoney = plate.prePayMoney;
                        msg.freeMoney = plate.freeMoney;
                        msg.money = plate.nowPayMoney + plate.prePayMoney;
                        RunLog.Save(plate.plateNumber + "|收费成功,准备开闸========》");
                        RunLog.Save(plate.plateNumber + "|应收金额：" + Math.Round(plate.receiveMoney, 2));
                        RunLog.Save(plate.plateNumber + "|优惠金额：" + Math.Round(plate.freeMoney, 2));
                        RunLog.Save(plate.plateNumber + "|预付金额：" + Math.Round(plate.prePayMoney, 2));
                        RunLog.Save(plate.plateNumber + "|现付金额：" + Math.Round(plate.nowPayMoney, 2));
                        RunLog.Save(plate.plateNumber + "|===============》");
                        BeginInvoke(onInOutParkUI, plate, index);
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                        // A gate that takes payment at entry plays the entry voice message; all
                        // other gates show the after-exit display and voice.
                        if (controlList[index].controlOther != null && controlList[index].controlOther.inControlPayCharge == 1)
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                        }
                        else
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                        }

                        // The gate's pending vehicle is cleared once it has been let out.
                        if (InOutPlateList.ContainsKey(index))
                        {
                            InOutPlateList.Remove(index);
                        }
                    }
                    break;
                case 2://入场开闸
                    // Type 2 opens the gate and plays the entry voice message, again only on the
                    // success result.
                    if ("成功".Equals(plate.resultContent))
                    {
                        RunLog.Save(plate.plateNumber + "|入场已确认,准备开闸");
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                    }
                    break;
                case 3://出场修改订单
                    // Type 3 replaces the gate's pending vehicle with the repriced plate so later
                    // lookups see the new amounts. Unlike type 1, the money sent is the current
                    // payment alone, without the prepaid amount.
                    if (InOutPlateList.ContainsKey(index))
                    {
                        InOutPlateList.Remove(index);
                    }
                    InOutPlateList.Add(index, plate);
                    msg.payCharge = true;
                    msg.preMoney = plate.prePayMoney;
                    msg.freeMoney = plate.freeMoney;
                    msg.money = plate.nowPayMoney;
                    msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                    RunLog.Save(plate.plateNumber + "|重新计费========》");
                    RunLog.Save(plate.plateNumber + "|收费原因：" + (string.IsNullOrEmpty(plate.payResume) ? "正常停车收费" : plate.payResume));
                    RunLog.Save(plate.plateNumber + "|应收金额：" + Math.Round(plate.receiveMoney, 2));
                    RunLog.Save(plate.plateNumber + "|优惠金额：" + Math.Round(plate.freeMoney, 2));
                    RunLog.Save(plate.plateNumber + "|预付金额：" + Math.Round(plate.prePayMoney, 2));
                    RunLog.Save(plate.plateNumber + "|现付金额：" + Math.Round(plate.nowPayMoney, 2));
                    RunLog.Save(plate.plateNumber + "|===============》");
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);
                    BeginInvoke(onInOutParkUI, plate, index);

                    // Repeats the LED message from PayCharge with the new amount due.
                    if (ParkConfig.ParkPlate_ControlReadCode_Open == 1 && plate.nowPayMoney > 0)
                    {
                        List<string> textList = new List<string>();
                        textList.Add("请交费" + Math.Round(plate.nowPayMoney, 2).ToString() + "元");
                        textList.Add(ParkConfig.ParkPlate_ControlReadCode_MS_Text2);
                        ReadCodeServer.SendLedMsg(plate.controlInfo.id, textList, textList[0]);
                    }
                    break;
                case 4://第三方接口出入场
                    // Type 4 re-runs normal handling by gate type: entry gates go to ReceiveInPark
                    // and all others to ReceiveOutPark, each queued on the form's thread.
                    if (controlList[index].cIOType == (int)EnumUtil.TPARK_IOType.入口)
                    {
                        BeginInvoke(new System.Action(() =>
                        {
                            ReceiveInPark(plate, index);
                        }));
                    }
                    else
                    {
                        BeginInvoke(new System.Action(() =>
                        {
                            ReceiveOutPark(plate, index);
                        }));
                    }

                    break;
            }
        }
    }
}
