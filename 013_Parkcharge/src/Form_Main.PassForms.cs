/*
 * Handles the operator's side of vehicle entry and exit on the main form. It prints a charge
 * receipt, opens the entry, exit and payment windows, and turns a processed plate record into
 * gate, voice, display and QR-code commands for the lane hardware. Lanes are identified by an
 * integer index into the shared controlList. PayFormList, form_Pays and InOutPlateList keep
 * per-lane state between calls. Work that touches the UI is posted to the form's thread with
 * BeginInvoke, so those calls return before the posted work runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Park_common.config;
using Park_common.entity.control;
using Park_common.entity.chargeSys;
using Park_common.unit;
using Park_charge.logs;
using Park_charge.unit;
using Newtonsoft.Json;
using Park_charge.handInOut;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.ppyun;
using Park_common.entity.otherPay.bolian;
using Park_common.entity.otherPay.jtcyun;
using Park_common.entity;
using Park_common.entity.otherPay.bayshuncyun;
using Park_charge.otherPay.ppyun;
using Park_charge.otherPay.bolian;
using Park_charge.otherEquipment.readCode1;

namespace Park_charge
{
    public partial class Form_Main : Form
    {


        #region 打印停车收费小票
        /// <summary>
        /// 打印停车收费小票
        /// </summary>
        /// <param name="plateInfo"></param>
        private void print(ParkPlateInfo plateInfo)
        {

            // Builds label/value pairs for the receipt; every key is a distinct literal, so none
            // of the Add calls can hit a duplicate key.
            Dictionary<string, string> dic_PrintInfo = new Dictionary<string, string>();


            dic_PrintInfo.Add("车场名称", ParkConfig.parkName);
            dic_PrintInfo.Add("车牌号码", plateInfo.plateNumber);
            dic_PrintInfo.Add("车牌类型", plateInfo.authTypeStr);
            // Times use a 24-hour pattern down to seconds, for example 2:05 pm prints as 14:05:00.
            dic_PrintInfo.Add("入场时间", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            dic_PrintInfo.Add("出场时间", plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            dic_PrintInfo.Add("出场通道", plateInfo.OutParkControlName);
            dic_PrintInfo.Add("停车时长", plateInfo.parkHourStr);
            // Amounts are rounded to two decimals before formatting, so 12.345 prints as 12.35 or
            // 12.34 depending on Math.Round's default midpoint rule, and a value such as 5 prints
            // without trailing zeros.
            dic_PrintInfo.Add("应收金额", Math.Round(plateInfo.receiveMoney, 2).ToString());
            dic_PrintInfo.Add("网络支付", Math.Round(plateInfo.prePayMoney, 2).ToString());
            dic_PrintInfo.Add("优惠金额", Math.Round(plateInfo.freeMoney, 2).ToString());
            dic_PrintInfo.Add("收取现金", Math.Round(plateInfo.nowPayMoney, 2).ToString());
            // Reads the operator name from the form's user field, so a user object must be set
            // before a receipt can be printed.
            dic_PrintInfo.Add("收费人员", user.userName);
            dic_PrintInfo.Add("打印时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // The first argument is passed as the receipt title and the dictionary supplies the
            // body.
            PrintUtil.Print("停车场收费小票", dic_PrintInfo);
        }

        #endregion

        /// <summary>
        /// 显示出入场相关的UI
        /// </summary>
        /// <param name="type"></param>
        private void ShowDForm_OverTimePlateList(int type)
        {
            // A new modeless window is created on every call; earlier instances are not looked up
            // or reused.
            Form_OverTimePlateList f1 = new Form_OverTimePlateList(type);
            f1.Show();
        }

        /// <summary>
        /// 显示出入场相关的UI
        /// </summary>
        /// <param name="type"></param>
        private void ShowDForm_OverTimePlateListMain(int type)
        {
            // Posts the type to the onOverTimePlateList delegate on the form's UI thread and
            // returns without waiting, so it can be called from a non-UI thread.
            BeginInvoke(onOverTimePlateList, new object[] { type });
        }


        /// <summary>
        /// 打开入场弹窗
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        private void OpenInParkForm(ParkPlateInfo plate, int index)
        {
            // The configuration flags are checked in order and the first flag equal to 1 wins, so
            // the custom entry window takes precedence over the van window, and the standard
            // window is used when neither flag is set.
            if (ParkConfig.ParkServer_DingZhi_InParkAddInfo == 1)
            {
                Form_InPark_DZ1 f_inpark = new Form_InPark_DZ1(plate);
                RunLog.Save(plate.plateNumber + "|此车正在入场，弹出入场确认框");
                // Setting Owner keeps the confirmation window above the main form and has it
                // minimized and closed along with the main form.
                f_inpark.Owner = this;
                f_inpark.Show();

            }
            else if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
            {
                Form_InPark_DorveVan f_inpark = new Form_InPark_DorveVan(plate);
                RunLog.Save(plate.plateNumber + "|此车正在入场，弹出入场确认框");
                f_inpark.Owner = this;
                f_inpark.Show();

            }
            else
            {
                Form_InPark f_inpark = new Form_InPark(plate);
                RunLog.Save(plate.plateNumber + "|此车正在入场，弹出入场确认框");
                f_inpark.Owner = this;
                f_inpark.Show();
            }
        }


        /// <summary>
        /// 打开收费弹窗
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        private void OpenOutParkForm2(ParkPlateInfo plate, int index)
        {
            // Always creates a fresh exit-confirmation window from the handInOut namespace;
            // nothing is tracked per lane, so repeated triggers open repeated windows.
            Park_charge.handInOut.Form_OutPark outpark = new Park_charge.handInOut.Form_OutPark(plate);
            RunLog.Save(plate.plateNumber + "|此车正在出场，弹出出场确认框");
            outpark.Owner = this;
            outpark.Show();
        }

        /// <summary>
        /// 打开收费弹窗
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        private void OpenOutParkForm(ParkPlateInfo plate, int index)
        {
            // PayFormList maps a lane index to the plate last sent to a payment window on that
            // lane. A repeat trigger of the same plate on the same lane is ignored, while a
            // different plate replaces the entry and proceeds.
            bool flag = false;
            if (PayFormList.ContainsKey(index))
            {
                if (PayFormList[index].Equals(plate.plateNumber))
                {
                    // Returning here leaves any payment window already open for this plate
                    // untouched.
                    RunLog.Save(plate.plateNumber + "|相同车牌触发，不弹出收费框");
                    return;
                }
                else
                {
                    PayFormList.Remove(index);
                    flag = true;
                }
            }
            else
            {
                flag = true;
            }

            // Past the early return the flag is always true, and because any old entry has just
            // been removed, the Add below always runs.
            if (flag)
            {
                if (!PayFormList.ContainsKey(index))
                {
                    PayFormList.Add(index, plate.plateNumber);
                }

                // Numbers every lane that can take payment: exit lanes (cIOType 2) and entry lanes
                // that charge (inControlPayCharge 1), skipping any lane whose camera state is 3.
                // Numbers follow the dictionary's enumeration order, so three qualifying lanes get
                // 0, 1 and 2.
                int outNumber = 0;
                foreach (KeyValuePair<int, ControlInfo> k in controlList)
                {
                    // controlOther is dereferenced here for every lane, so each ControlInfo in
                    // controlList needs a non-null controlOther for this loop to run.
                    if ((k.Value.cIOType == 2 || k.Value.controlOther.inControlPayCharge == 1) && k.Value.cCameraState != 3)
                    {
                        controlList[k.Key].outNumber = outNumber;
                        outNumber = outNumber + 1;
                    }
                }

                // isMulitPayControl is only ever set to true here, so once two payment lanes have
                // been seen it stays true for later calls.
                if (outNumber > 1)
                {
                    isMulitPayControl = true;
                }

                // With this setting each lane has a single payment window, stored at
                // form_Pays[index], which is reused for every plate on that lane.
                if (ParkConfig.ParkTemp_CloseOtherPayFoem == 1)
                {
                    if (form_Pays[index] == null)
                    {
                        // A new window is shown first and then loaded with the plate, and it is
                        // stored in form_Pays so the next plate on this lane reuses it.
                        Form_Pay _form_Pay = new Form_Pay(controlList[index].cName, controlList[index].outNumber, isMulitPayControl);
                        _form_Pay.Owner = this;
                        _form_Pay.Show();
                        _form_Pay.onOutParkUI(plate, index, user);
                        form_Pays[index] = _form_Pay;
                    }
                    else if (form_Pays[index] != null)
                    {
                        // A reused window is reloaded with the new plate before Show, so it
                        // reappears already showing the new charge; Owner is set again each time.
                        form_Pays[index].Owner = this;
                        form_Pays[index].onOutParkUI(plate, index, user);
                        form_Pays[index].Show();
                    }
                }
                else
                {
                    // Each lane owns three payment windows of its own: the slot is three times the
                    // lane index plus inParkId modulo 3, so consecutive entries on one lane rotate
                    // through its three windows. For example, lane 2 with inParkId 7 uses slot 7,
                    // and with inParkId 8 it uses slot 8.
                    int j = index * 3 + (int)plate.inParkId % 3;
                    // Creation and reuse work as in the single-window branch, only against slot j;
                    // form_Pays must be large enough to hold three slots for every lane index.
                    if (form_Pays[j] == null)
                    {
                        Form_Pay _form_Pay = new Form_Pay(controlList[index].cName, controlList[index].outNumber, isMulitPayControl);
                        _form_Pay.Owner = this;
                        _form_Pay.Show();
                        _form_Pay.onOutParkUI(plate, index, user);
                        form_Pays[j] = _form_Pay;
                    }
                    else if (form_Pays[j] != null)
                    {
                        form_Pays[j].Owner = this;
                        form_Pays[j].onOutParkUI(plate, index, user);
                        form_Pays[j].Show();
                    }
                }
            }
        }


        /// <summary>
        /// 操作出场
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        /// <param name="type"></param>
        private void OpenOutParkByPay(ParkPlateInfo plate, int index, int type)
        {
            // Collects the plate, authorization and timing fields into one message object that the
            // hardware commands below share; its money fields are filled in per case.
            ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
            msgInfo.plateNumber = plate.plateNumber;
            msgInfo.plateColor = plate.plateColor;
            msgInfo.authType = plate.authType;
            msgInfo.authTypeCode = plate.authTypeCode;
            msgInfo.authTypeStr = plate.authTypeStr;
            msgInfo.inTime = plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msgInfo.parkHourStr = plate.parkHourStr;
            msgInfo.parkHour = plate.parkHourMinutes;
            // Only entry way 5 is flagged as a card entry; every other value counts as not a card.
            if (plate.inWay == 5)
            {
                msgInfo.isCard = true;
            }
            else
            {
                msgInfo.isCard = false;
            }

            // Balance, free time and validity are copied only for plates with a person record and
            // a registered plate; otherwise those message fields keep their defaults.
            if (plate.personInfo != null && plate.personInfo.plate != null)
            {
                msgInfo.balance = plate.personInfo.plate.balance;
                msgInfo.freeTime = plate.personInfo.plate.freeTime;
                // The end date is formatted in Chinese year-month-day form for the display.
                msgInfo.vaildTimeStr = plate.personInfo.plate.endTimeD.ToString("yyyy年MM月dd日");
                // Remaining validity is counted in whole days from the entry time, with fractions
                // truncated. For example, an end time 10.7 days after entry gives 10, and an end
                // time at or before entry gives 0.
                if (plate.personInfo.plate.endTimeD > plate.InParkTime)
                {
                    msgInfo.vaildDay = (int)(plate.personInfo.plate.endTimeD - plate.InParkTime).TotalDays;
                }
                else
                {
                    msgInfo.vaildDay = 0;
                }
                msgInfo.personName = plate.personName;
                msgInfo.personPhone = plate.personPhone;
                msgInfo.isVIP = plate.isVIP;
                msgInfo.plateHourStr = plate.personInfo.plate.parkHourStr;

                // In small-park mode, on lanes whose cParkType is 2, a set visitor end time
                // replaces the plate's own end date and days. A DateTime.MinValue visitor time
                // counts as unset and leaves the plate values in place.
                if (ParkConfig.ParkFix_InSmallParkSpaceNum == 1 && controlList[index].cParkType == 2)
                {
                    if (ParkConfig.ParkFix_InParkSpaceNumVaild == 1 && plate.visitorEndTime > DateTime.MinValue)
                    {
                        msgInfo.vaildTimeStr = plate.visitorEndTime.ToString("yyyy年MM月dd日");
                        if (plate.visitorEndTime > plate.InParkTime)
                        {
                            msgInfo.vaildDay = (int)(plate.visitorEndTime - plate.InParkTime).TotalDays;
                        }
                        else
                        {
                            msgInfo.vaildDay = 0;
                        }
                    }
                }
            }

            // Posts a UI refresh for every type before the switch runs. Types 1 and 3 post another
            // refresh after updating state, and types that match no case only get this refresh.
            BeginInvoke(onInOutParkUI, new object[] { plate, index });

            switch (type)
            {
                case 1://收取费用
                    #region 收取费用

                    // Nothing is sent unless the result text is exactly the success literal.
                    // Calling Equals on the literal means a null resultContent simply fails the
                    // test.
                    if ("成功".Equals(plate.resultContent))
                    {
                        msgInfo.payCharge = true;
                        msgInfo.preMoney = plate.prePayMoney;
                        msgInfo.freeMoney = plate.freeMoney;
                        // The shown amount is the total paid, cash now plus prepaid online. For
                        // example, 5 prepaid and 3 cash gives 8.
                        msgInfo.money = plate.nowPayMoney + plate.prePayMoney;

                        RunLog.Save(plate.plateNumber + "|收费成功,准备开闸========》");
                        RunLog.Save(plate.plateNumber + "|应收金额：" + Math.Round(plate.receiveMoney, 2));
                        RunLog.Save(plate.plateNumber + "|优惠金额：" + Math.Round(plate.freeMoney, 2));
                        RunLog.Save(plate.plateNumber + "|预付金额：" + Math.Round(plate.prePayMoney, 2));
                        RunLog.Save(plate.plateNumber + "|现付金额：" + Math.Round(plate.nowPayMoney, 2));
                        RunLog.Save(plate.plateNumber + "|===============》");
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });

                        //给主控硬件发开闸指令
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);

                        // Entry lanes that charge at entry get the entry voice prompt after the
                        // gate opens; all other lanes get the post-exit display and voice message.
                        if (controlList[index].controlOther != null && controlList[index].controlOther.inControlPayCharge == 1)
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msgInfo);
                        }
                        else
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                        }


                        // Removing the lane's pending record marks the charge as settled, so the
                        // lane no longer holds the plate stored by a type 3 recalculation.
                        if (InOutPlateList.ContainsKey(index))
                        {
                            InOutPlateList.Remove(index);
                        }
                    }
                    #endregion

                    break;
                case 2://请入场停车(入场)
                    #region 请入场停车

                    // Entry confirmation opens the gate and plays the entry prompt only on the
                    // success result; any other result sends nothing.
                    if ("成功".Equals(plate.resultContent))
                    {
                        RunLog.Save(plate.plateNumber + "|入场已确认,准备开闸");

                        //给主控硬件发开闸指令
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                        //语音提示
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msgInfo);
                    }
                    #endregion
                    break;
                case 3://重新计费
                    #region 重新计费

                    // Stores this plate as the lane's pending charge. Removing first avoids the
                    // exception Add throws on a duplicate key, so the latest recalculation always
                    // replaces the previous one.
                    if (InOutPlateList.ContainsKey(index))
                    {
                        InOutPlateList.Remove(index);
                    }
                    InOutPlateList.Add(index, plate);

                    // Dynamic QR codes are pushed only when cash is still owed; a zero or negative
                    // amount skips straight to the display message.
                    if (plate.nowPayMoney > 0)
                    {
                        bool isReadyShowQrCode = false;

                        #region 支付平台发送动态二维码
                        // Uses a separate message so the QR display carries only the amount still
                        // owed, independent of the fields filled into msgInfo.
                        ThreadHardUtil.MsgInfo msgInfo2 = new ThreadHardUtil.MsgInfo();
                        // The cloud payment type selects how the QR code is obtained. Types 0, 1
                        // and 6, and any unlisted value, push nothing and leave the PAS fallback
                        // below free to try.
                        switch (ParkConfig.ParkYunPayType)
                        {
                            case 0:
                                break;
                            case 1:
                                break;
                            case 2:
                                if (PPYunInfo.IsOpenDongQrCode == 1)
                                {
                                    string qrCode = "";

                                    // For net-pay types 0 and 2 the URL is built locally and
                                    // signed; other net-pay types use the lane's cached URL, and
                                    // only when GetQrCodeState is 1.
                                    if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                                    {
                                        #region 普票动态码
                                        long bee = 1573228800000L;
                                        // t is the number of whole minutes between the fixed base
                                        // bee and the time 15 minutes from now, using integer
                                        // division. For example, a difference of 600000 ms gives
                                        // 10. It is signed together with the secret to form s.
                                        string a1 = Convert.ToString((DateUtil.GetMilliseconds(DateTime.Now.AddMinutes(15)) - bee) / 1000 / 60);

                                        qrCode = PPYunInfo.QrCodeUrl + "?t=" + a1 + "&s=" + Sign_PP.GetQrCodeKey(a1 + PPYunInfo.QrCodeSecret) + "&gate_id=" + plate.OutParkControlNumber;
                                        #endregion
                                    }
                                    else
                                    {
                                        if (ParkConfig.GetQrCodeState == 1)
                                        {
                                            if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                            {
                                                qrCode = controlList[index].qrCodeUrl;
                                            }
                                        }
                                    }

                                    // The QR message is sent only when a URL was produced; an
                                    // empty result leaves isReadyShowQrCode false.
                                    if (!string.IsNullOrEmpty(qrCode))
                                    {
                                        isReadyShowQrCode = true;
                                        msgInfo2.plateState = plate.plateState;
                                        msgInfo2.authType = plate.authType;
                                        msgInfo2.authTypeStr = plate.authTypeStr;
                                        msgInfo2.parkHour = plate.parkHourMinutes;
                                        msgInfo2.parkHourStr = plate.parkHourStr;
                                        msgInfo2.isVIP = plate.isVIP;
                                        msgInfo2.balance = plate.balanceMoney;
                                        msgInfo2.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msgInfo2.plateNumber = plate.plateNumber;
                                        msgInfo2.qrCodeUrl = qrCode;
                                        msgInfo2.money = plate.nowPayMoney;
                                        msgInfo2.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo2);
                                    }
                                }
                                break;
                            case 3:
                                if (BoLianYunInfo.IsOpenDongQrCode == 1)
                                {
                                    string qrCode = "";
                                    // Uses the lane's cached QR URL when fetching is enabled and a
                                    // URL is stored.
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                        {
                                            qrCode = controlList[index].qrCodeUrl;
                                        }
                                    }
                                    RunLog.Save("获取通道二维码：" + qrCode);
                                    // When no cached URL exists, a fetch for this lane number is
                                    // requested instead of showing a code, and the flag is still
                                    // set, so the PAS fallback below is skipped for this call.
                                    if (string.IsNullOrEmpty(qrCode))
                                    {
                                        isReadyShowQrCode = true;
                                        Upload_BL.GetQrCodeUrl(plate.OutParkControlNumber.ToString());
                                    }
                                    else
                                    {
                                        isReadyShowQrCode = true;
                                        msgInfo2.plateState = plate.plateState;
                                        msgInfo2.authType = plate.authType;
                                        msgInfo2.authTypeStr = plate.authTypeStr;
                                        msgInfo2.parkHour = plate.parkHourMinutes;
                                        msgInfo2.parkHourStr = plate.parkHourStr;
                                        msgInfo2.isVIP = plate.isVIP;
                                        msgInfo2.balance = plate.balanceMoney;
                                        msgInfo2.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msgInfo2.plateNumber = plate.plateNumber;
                                        msgInfo2.qrCodeUrl = qrCode;
                                        msgInfo2.money = plate.nowPayMoney;
                                        msgInfo2.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo2);
                                    }
                                }
                                break;
                            case 6:
                                break;
                            case 7:
                                if (JTCYunInfo.IsOpenDongQrCode == 1)
                                {
                                    // Types 7 and 8 only use the lane's cached URL; they show
                                    // nothing when it is empty or fetching is disabled.
                                    string qrCode = "";
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                        {
                                            qrCode = controlList[index].qrCodeUrl;
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(qrCode))
                                    {
                                        isReadyShowQrCode = true;
                                        msgInfo2.plateState = plate.plateState;
                                        msgInfo2.authType = plate.authType;
                                        msgInfo2.authTypeStr = plate.authTypeStr;
                                        msgInfo2.parkHour = plate.parkHourMinutes;
                                        msgInfo2.parkHourStr = plate.parkHourStr;
                                        msgInfo2.isVIP = plate.isVIP;
                                        msgInfo2.balance = plate.balanceMoney;
                                        msgInfo2.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msgInfo2.plateNumber = plate.plateNumber;
                                        msgInfo2.qrCodeUrl = qrCode;
                                        msgInfo2.money = plate.nowPayMoney;
                                        msgInfo2.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo2);
                                    }
                                }
                                break;
                            case 8:
                                if (BSYunInfo.IsOpenDongQrCode == 1)
                                {
                                    string qrCode = "";


                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                        {
                                            qrCode = controlList[index].qrCodeUrl;
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(qrCode))
                                    {
                                        isReadyShowQrCode = true;

                                        msgInfo2.plateState = plate.plateState;
                                        msgInfo2.authType = plate.authType;
                                        msgInfo2.authTypeStr = plate.authTypeStr;
                                        msgInfo2.parkHour = plate.parkHourMinutes;
                                        msgInfo2.parkHourStr = plate.parkHourStr;
                                        msgInfo2.isVIP = plate.isVIP;
                                        msgInfo2.balance = plate.balanceMoney;
                                        msgInfo2.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msgInfo2.plateNumber = plate.plateNumber;
                                        msgInfo2.qrCodeUrl = qrCode;
                                        msgInfo2.money = plate.nowPayMoney;
                                        msgInfo2.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo2);
                                    }
                                }
                                break;
                        }


                        // The PAS channel acts as a fallback. It runs only when no QR code was
                        // prepared above, and it reads the lane's second URL, qrCodeUrl2.
                        if (ParkConfig.ParkYunPayType_PAS == 1)
                        {
                            if (!isReadyShowQrCode && JaldeViaInfo.IsOpenDongQrCode == 1)
                            {
                                string qrCode = "";


                                if (ParkConfig.GetQrCodeState == 1)
                                {
                                    if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl2))
                                    {
                                        qrCode = controlList[index].qrCodeUrl2;
                                    }
                                }

                                if (!string.IsNullOrEmpty(qrCode))
                                {
                                    isReadyShowQrCode = true;

                                    msgInfo2.plateState = plate.plateState;
                                    msgInfo2.authType = plate.authType;
                                    msgInfo2.authTypeStr = plate.authTypeStr;
                                    msgInfo2.parkHour = plate.parkHourMinutes;
                                    msgInfo2.parkHourStr = plate.parkHourStr;
                                    msgInfo2.isVIP = plate.isVIP;
                                    msgInfo2.balance = plate.balanceMoney;
                                    msgInfo2.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                    msgInfo2.plateNumber = plate.plateNumber;
                                    msgInfo2.qrCodeUrl = qrCode;
                                    msgInfo2.money = plate.nowPayMoney;
                                    msgInfo2.payCharge = true;
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msgInfo2);
                                }
                            }
                        }
                        #endregion
                    }


                    // Unlike the success case, money here is only the amount still owed, and the
                    // content text carries it rounded, for example "请交费3.5元".
                    msgInfo.payCharge = true;
                    msgInfo.preMoney = plate.prePayMoney;
                    msgInfo.freeMoney = plate.freeMoney;
                    msgInfo.money = plate.nowPayMoney;
                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                    RunLog.Save(plate.plateNumber + "|重新计费========》");
                    // An empty payment reason is logged as the default normal parking charge text.
                    RunLog.Save(plate.plateNumber + "|收费原因：" + (string.IsNullOrEmpty(plate.payResume) ? "正常停车收费" : plate.payResume));
                    RunLog.Save(plate.plateNumber + "|应收金额：" + Math.Round(plate.receiveMoney, 2));
                    RunLog.Save(plate.plateNumber + "|优惠金额：" + Math.Round(plate.freeMoney, 2));
                    RunLog.Save(plate.plateNumber + "|预付金额：" + Math.Round(plate.prePayMoney, 2));
                    RunLog.Save(plate.plateNumber + "|现付金额：" + Math.Round(plate.nowPayMoney, 2));
                    RunLog.Save(plate.plateNumber + "|===============》");

                    // The pre-exit display and voice are sent whether or not money is owed.
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                    BeginInvoke(onInOutParkUI, new object[] { plate, index });

                    // A code-reader LED on the lane gets two lines, the amount owed and a
                    // configured text, and only while money is owed. The first line is also passed
                    // on its own as the third argument.
                    if (ParkConfig.ParkPlate_ControlReadCode_Open == 1 && plate.nowPayMoney > 0)
                    {
                        List<string> _ListMsg = new List<string>();
                        _ListMsg.Add("请交费" + Math.Round(plate.nowPayMoney, 2).ToString() + "元");
                        _ListMsg.Add(ParkConfig.ParkPlate_ControlReadCode_MS_Text2);
                        ReadCodeServer.SendLedMsg(plate.controlInfo.id, _ListMsg, _ListMsg[0]);
                    }
                    #endregion
                    break;
                // Hands the plate to the entry or exit handler according to the lane type: cIOType
                // 1 goes to entry, and every other value goes to exit.
                case 4:
                    #region
                    if (controlList[index].cIOType == 1)
                    {
                        // Posting to the UI thread means the handler runs after this method
                        // returns and after the refresh posted earlier.
                        BeginInvoke((MethodInvoker)delegate ()
                        {
                            ReceiveInPark(plate, index);
                        });
                    }
                    else
                    {
                        BeginInvoke((MethodInvoker)delegate ()
                        {
                            ReceiveOutPark(plate, index);
                        });
                    }
                    #endregion
                    break;
            }
        }

    }

}
