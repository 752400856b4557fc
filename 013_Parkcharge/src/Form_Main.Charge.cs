/*
 * Settles the charge for a vehicle leaving the car park: a plate record whose payable amount
 * (nowPayMoney) is already computed goes through a fixed series of deductions and payment
 * channels, and the final record is returned. The order is optional coupon or arrears checks, a
 * PAS discount deduction, the stored-time free-minute deduction and the stored-value balance
 * deduction. Then, when money is still owed and mobile payment is configured, at most one custom
 * integration runs, followed by the cloud provider chosen by ParkYunPayType and the PAS pre-exit
 * upload. Several steps write to the database and replace the plate with a fresh copy from
 * ParkPlateDao.GetPlateInfo, so later steps see recalculated amounts. Per-lane state in
 * OldCodeList, OldCodeTimeList, InOutPlateList and controlList is keyed by the same index.
 */
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.otherPay.bolian;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.myClient;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.pay.bsyun;
using Park_charge.otherPay.pay.rrybyun;
using Park_charge.otherPay.ppyun;
using Park_charge.otherPay.tzhyun;
using Park_charge.unit;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.bayshuncyun;
using Park_common.entity.otherPay.bolian;
using Park_common.entity.otherPay.jtcyun;
using Park_common.entity.otherPay.ppyun;
using Park_common.entity.otherPay.rryb;
using Park_common.entity.otherPay.tingzhihui;
using Park_common.entity.unit;
using Park_common.otherPay.dravalor.entity;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MsgInfo = Park_charge.unit.ThreadHardUtil.MsgInfo;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Doubles every single quote so a plate number can sit inside a quoted literal in the
        /// concatenated SQL statements below; for example A'1 becomes A''1. A null input returns
        /// null, and string concatenation then turns it into an empty literal.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs the exit-charge pipeline for one plate at lane index and returns the resulting
        /// plate. Callers must use the returned object, because several steps replace the local
        /// plate with a fresh copy from ParkPlateDao.GetPlateInfo and the argument instance can
        /// then be out of date.
        /// </summary>
        private ParkPlateInfo PayCharge(ParkPlateInfo plate, int index)
        {
            // Only one of the two pre-checks runs, and the JieKou52 switch takes priority over
            // JieKou59. When the coupon lookup returns true, the plate is reloaded so its amounts
            // include the coupon.
            if (ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1)//平台红包
            {
                bool b = otherPay.定制项目._2023.接口52_天沐沃科平台.DingZhi_JieKou52_Upload.GetCouponInfo(plate.plateNumber);
                if (b)
                {
                    plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true);
                }
            }
            else if (ParkConfig.ParkServer_DingZhi_JieKou59_Open == 1)
            {
                // No reload follows this call, so it affects later steps only through the plate
                // object it is given.
                otherPay.定制项目._2023.接口59_黄石停车综合管理云平台.DingZhi_JieKou59_Upload.ArrearsCheck(plate);
            }
            if (plate.nowPayMoney > 0)
            {
                //PAS收费优惠查询
                if (ParkConfig.ParkYunPayType_PAS == 1)
                {
                    // The PAS discount deduction is tried only while money is owed, and only if
                    // there are free-discount entries to deduct. On success the plate is reloaded
                    // with the recalculated amount, and chargeType 4 is set afterwards so that it
                    // lands on the new object.
                    if (plate.freeInfoList != null && plate.freeInfoList.Count > 0)
                    {
                        bool isOk = otherPay.pas.Upload_Pas.freeToDeduction(plate);
                        if (isOk)
                        {
                            plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true);
                            plate.chargeType = 4;
                        }
                    }
                }
            }
            // Everything from here to the end of this block applies the balance deductions and the
            // payment channels.
            if (plate != null)
            {
                // Resets this lane's entries in the two per-index lists: the time is set ten
                // minutes in the past and the code is set to an empty string. Entries are only
                // overwritten, never added, so a lane index missing from a list stays missing.
                if (OldCodeTimeList != null && OldCodeTimeList.ContainsKey(index))
                {
                    OldCodeTimeList[index] = DateTime.Now.AddMinutes(-10);
                }
                if (OldCodeList != null && OldCodeList.ContainsKey(index))
                {
                    OldCodeList[index] = "";
                }
                //储时车抵扣免费时长
                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.StoreTimeOut && plate.nowPayMoney > 0 && plate.parkHourMinutes <= int.MaxValue
                    && plate.authType > 0 && plate.personInfo != null && plate.personInfo.plate.freeTime > 0)
                {
                    // This block is reached only for a stored-time car (plateState StoreTimeOut)
                    // that still owes money and has a positive authType, person info and free
                    // minutes left. Parked minutes below 1 are raised to 1, so a stay of 0 minutes
                    // is charged as 1 minute against the balance.
                    if (plate.parkHourMinutes < 1)
                    {
                        plate.parkHourMinutes = 1;
                    }
                    // time holds the minutes still to deduct. lastFreeHour holds the minutes
                    // covered by the previous month's balance under the Dingzhi04 option, and
                    // stays 0 otherwise.
                    long time = plate.parkHourMinutes;
                    long lastFreeHour = 0;
                    if (ParkConfig.Dingzhi04_JiDaOpen == 1)
                    {
                        // Under the Dingzhi04 option, a stay that crosses exactly one month
                        // boundary has its earlier part covered by the balance recorded before the
                        // month began. Stays that cross two or more boundaries get no such
                        // adjustment.
                        bool isAcross = DateUtil.IsAcrossMonths(plate.InParkTime, plate.OutParkTime);
                        if (isAcross)
                        {
                            int across = DateUtil.GetMonthsDifference(plate.InParkTime, plate.OutParkTime);
                            if (1 == across)
                            {
                                // The cutoff is midnight on the first day of the exit month. The
                                // afterBalance of the newest balance record before that moment is
                                // subtracted as minutes already covered. Example: 200 parked
                                // minutes with a last afterBalance of 50 leave time at 150.
                                DateTime newMonth = new DateTime(plate.OutParkTime.Year, plate.OutParkTime.Month, 1);
                                string newMonthTimeStr = newMonth.ToString("yyyy-MM-dd") + " 00:00:00";
                                lastFreeHour = DBHelper.ExecuteLongValue("select Top 1 afterBalance from Sys_Park_BalanceRecords2  where createTime<'" + newMonthTimeStr + "' and plateNumber='" + EscapeSqlText(plate.plateNumber) + "' ORDER BY createTime desc");
                                // A negative stored balance is treated as 0, so it cannot add
                                // minutes to the deduction.
                                if (lastFreeHour < 0)
                                {
                                    lastFreeHour = 0;
                                }
                                time -= lastFreeHour;
                                RunLog.Save(plate.plateNumber + "|相差1个月储时车免费时长抵扣，上一个月的时长，用上一月的余额抵扣：" + lastFreeHour + "|总停车时长：" + plate.parkHourMinutes + "|剩余停车时长：" + time);
                            }
                        }
                    }
                    // Subtracts minutes already recorded as stored-time free detail (freeType 1)
                    // for this entry, so a repeated pass for the same stay does not deduct them
                    // twice. Example: 150 minutes with 60 already recorded leave 90.
                    int hasFreeHour = DBHelper.ExecuteScalar("select sum(freeTime) from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + plate.inParkId + " and freeType=1 and freeTitle='储时车'");
                    if (hasFreeHour > 0)
                    {
                        time -= hasFreeHour;
                    }
                    // Minutes already covered by last month's balance or earlier deductions leave
                    // nothing to deduct, never a negative deduction that adds to the balance.
                    if (time < 0)
                    {
                        time = 0;
                    }
                    // Chooses between a full and a partial deduction. With freeTime 120 and time
                    // 90, 90 minutes are deducted, 30 remain and isHour stays true. With freeTime
                    // 60 and time 90, all 60 are deducted, the balance becomes 0 and isHour turns
                    // false; isHour is later passed to GetPlateInfo on reload.
                    bool isHour = true;
                    long newBalance = 0;
                    long dikouBalance = 0;
                    // Captured before freeTime changes, because SaveBalanceRecords2 needs the
                    // balance as it stood before this deduction.
                    long beforeBalance = plate.personInfo.plate.freeTime;
                    if (plate.personInfo.plate.freeTime >= time)
                    {
                        dikouBalance = (int)time;
                        newBalance = plate.personInfo.plate.freeTime - dikouBalance;
                    }
                    else
                    {
                        isHour = false;
                        newBalance = 0;
                        dikouBalance = plate.personInfo.plate.freeTime;
                    }
                    RunLog.Save(plate.plateNumber + "|储时车免费时长抵扣，当前免费时长：" + plate.personInfo.plate.freeTime + "|抵扣时长：" + dikouBalance + "|剩余免费时长：" + newBalance);
                    // The recorded free amount is lastFreeHour plus dikouBalance, so minutes
                    // covered by the previous month's balance are written together with this
                    // deduction.
                    ResultVO vo = ParkPlateDao.SaveFreeByPlate(plate, "", (lastFreeHour + dikouBalance).ToString(), "", "储时车", 0, 1, "储时车免费时长抵扣", user.userName);
                    // The in-memory balance, the balance history and the plate table are updated
                    // only after the free record is saved. On failure nothing is changed, and the
                    // plate keeps its current amounts.
                    if (vo.Code == 1)
                    {
                        plate.personInfo.plate.freeTime = newBalance;
                        ParkPlateDao.SaveBalanceRecords2(plate, plate.controlInfo, beforeBalance, dikouBalance, newBalance);
                        // With ParkFix_BalanceByPerson, the new balance is written to every plate
                        // row of the same person; otherwise only the row with this plate number
                        // changes. The upload flags are cleared on the same rows.
                        if (ParkConfig.ParkFix_BalanceByPerson == 1)
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_third='',upload_yun=0,upload_yun2=0,createTime=GetDate(),freeTime=" + newBalance + " where personId=" + plate.personInfo.id);
                        }
                        else
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_third='',upload_yun=0,upload_yun2=0,createTime=GetDate(),freeTime=" + newBalance + " where plateNumber='" + EscapeSqlText(plate.plateNumber) + "'");
                        }
                        // Stores the current payable amount as the entry record's freeMoney before
                        // the reload, which then recalculates the plate with the deduction
                        // applied.
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set freeMoney=" + plate.nowPayMoney + " where id=" + plate.inParkId);
                        // chargeType and resultContent are set after the reload so that they land
                        // on the new object.
                        plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true, isHour);
                        plate.chargeType = 3;
                        plate.resultContent = "抵扣成功";
                    }
                    else
                    {
                        RunLog.Save(plate.plateNumber + "|储时车免费时长抵扣失败，当前免费时长：" + plate.personInfo.plate.freeTime + "|抵扣时长：" + dikouBalance + "|剩余免费时长：" + newBalance + "|失败原因：" + vo.Message);
                    }
                }
                //储值车抵扣
                if (plate.authTypeCode == 2 && plate.personInfo != null
                    && (plate.personInfo.plate.balance > 0 || (ParkConfig.ParkServer_DingZhi_202211Open == 1 && ParkConfig.ParkServer_DingZhi_202211MaxBalance > 0) || (ParkConfig.ParkFix_ChuZhiQianFeiOut == 1 && ParkConfig.ParkFix_ChuZhiQianFeiMoney > 0))
                    && plate.nowPayMoney > 0)
                {
                    // Reached for authTypeCode 2 with person info and money owed, when the balance
                    // is positive or one of the two overdraft options (202211 or ChuZhiQianFei) is
                    // configured with a positive amount. isAdd stays true only when the balance
                    // covers the whole amount, and it is passed to GetPlateInfo on reload.
                    bool isAdd = true;
                    decimal freeBalance = 0;
                    // The balance covers the charge. Example: balance 50 and payable 30 deduct 30,
                    // leave nowPayMoney at 0 and give a new balance of 20.
                    if (plate.personInfo.plate.balance >= plate.nowPayMoney)
                    {
                        freeBalance = plate.nowPayMoney;
                        plate.nowPayMoney = plate.nowPayMoney - plate.nowPayMoney;
                    }
                    else
                    {
                        isAdd = false;
                        //云上储值车欠费
                        if (ParkConfig.ParkFix_ChuZhiQianFeiOut == 1 && ParkConfig.ParkFix_ChuZhiQianFeiMoney > 0)
                        {
                            // The arrears option lets the balance fall to minus
                            // ParkFix_ChuZhiQianFeiMoney. Example: balance 10, allowance 50 and
                            // payable 30 give fzzb 60, so all 30 are deducted and the new balance
                            // is -20. With a balance of -40 the headroom is 10, so 10 are deducted
                            // and 20 stay payable. With no headroom left, nothing is deducted.
                            decimal fzzb = plate.personInfo.plate.balance + ParkConfig.ParkFix_ChuZhiQianFeiMoney;
                            if (fzzb > 0)
                            {
                                if (plate.nowPayMoney > fzzb)
                                {
                                    freeBalance = fzzb;
                                    plate.nowPayMoney = plate.nowPayMoney - fzzb;
                                }
                                else
                                {
                                    freeBalance = plate.nowPayMoney;
                                    plate.nowPayMoney = plate.nowPayMoney - freeBalance;
                                }
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_202211Open == 1 && ParkConfig.ParkServer_DingZhi_202211MaxBalance > 0 && plate.nowPayMoney > 0)
                        {
                            // Because ljjje is raised to at least nowPayMoney, this option always
                            // deducts the whole payable amount, whatever the balance. Example:
                            // balance 5, allowance 20 and payable 30 give ljjje 30, freeBalance
                            // 30, nowPayMoney 0 and a new balance of -25.
                            decimal ljjje = plate.personInfo.plate.balance + ParkConfig.ParkServer_DingZhi_202211MaxBalance;
                            if (ljjje < plate.nowPayMoney)
                            {
                                ljjje = plate.nowPayMoney;
                            }
                            if (plate.nowPayMoney > ljjje)
                            {
                                freeBalance = ljjje;
                                plate.nowPayMoney = plate.nowPayMoney - ljjje;
                            }
                            else
                            {
                                freeBalance = plate.nowPayMoney;
                                plate.nowPayMoney = plate.nowPayMoney - freeBalance;
                            }
                        }
                        else
                        {
                            // Without an overdraft option, only the balance is used. Example:
                            // balance 10 against payable 30 deducts 10 and leaves 20 payable.
                            freeBalance = plate.personInfo.plate.balance;
                            plate.nowPayMoney = plate.nowPayMoney - freeBalance;
                        }
                    }
                    // Nothing is written when the deduction is 0, for example when the arrears
                    // allowance is already used up.
                    if (freeBalance > 0)
                    {
                        decimal newBalance = plate.personInfo.plate.balance - freeBalance;
                        // A negative balance is kept only when one of the overdraft options is on;
                        // otherwise it is raised to 0.
                        if (newBalance < 0 && ParkConfig.ParkServer_DingZhi_202211Open == 0 && ParkConfig.ParkFix_ChuZhiQianFeiOut == 0)
                        {
                            newBalance = 0;
                        }
                        // prePayMoney, chargeType, balanceMoney and resultContent are set on the
                        // plate before SavePrePayByPlate receives it. On failure the money fields
                        // are reverted below.
                        plate.prePayMoney += freeBalance;
                        RunLog.Save(plate.plateNumber + "|储值车余额抵扣，当前余额：" + plate.personInfo.plate.balance + "|扣款后余额：" + newBalance + "|抵扣金额：" + freeBalance + "|剩余现付金额：" + plate.nowPayMoney);
                        string resume = "储值车余额抵扣";
                        string createTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                        plate.chargeType = 3;
                        plate.balanceMoney = freeBalance;
                        plate.resultContent = "抵扣成功";
                        // The deduction is saved as a prepay entry stamped with the exit time, not
                        // with the current time.
                        ResultVO vo = ParkPlateDao.SavePrePayByPlate(plate, "", freeBalance, 8, user.userName, "", createTime, resume);
                        if (vo.Code == 1)
                        {
                            // The balance is written to the table only after the prepay record is saved.
                            if (ParkConfig.ParkFix_BalanceByPerson == 1)
                            {
                                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_third='',upload_yun=0,upload_yun2=0,createTime=GetDate(),balance=" + newBalance + " where personId=" + plate.personInfo.id);
                            }
                            else
                            {
                                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_third='',upload_yun=0,upload_yun2=0,createTime=GetDate(),balance=" + newBalance + " where plateNumber='" + EscapeSqlText(plate.plateNumber) + "'");
                            }
                            // plate.personInfo.plate.balance still holds the old balance at this
                            // point, so the history gets the before value, the amount and the
                            // after value. The in-memory balance is updated only on the reloaded
                            // plate afterwards.
                            ParkPlateDao.SaveBalanceRecords(plate, plate.controlInfo, plate.personInfo.plate.balance, freeBalance, newBalance);
                            // The reload replaces plate, so chargeType, balanceMoney and the new
                            // balance are set again on the fresh object.
                            plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true, isAdd);
                            plate.chargeType = 3;
                            plate.balanceMoney = freeBalance;
                            plate.personInfo.plate.balance = newBalance;
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|储值车余额抵扣失败，余额：" + plate.personInfo.plate.balance + "|抵扣金额：" + freeBalance + "|剩余现付金额：" + plate.nowPayMoney + "|失败原因：" + vo.Message);
                            // Nothing was deducted, so the amount stays payable.
                            plate.nowPayMoney += freeBalance;
                            plate.prePayMoney -= freeBalance;
                            plate.balanceMoney = 0;
                        }
                    }
                }
                // isPreCharge is true when creditsMoney is positive, and it gates only the case 2
                // auto-pay below.
                bool isPreCharge = false;
                if (plate.creditsMoney > 0)
                {
                    isPreCharge = true;
                }
                // Copies the charge fields into this lane's InOutPlateList entry when it belongs
                // to the same plate number, so the entry shows the amounts after the deductions.
                // The same copy is repeated after the payment channels.
                if (InOutPlateList != null && InOutPlateList.ContainsKey(index))
                {
                    if (plate.plateNumber.Equals(InOutPlateList[index].plateNumber))
                    {
                        InOutPlateList[index].receiveMoney = plate.receiveMoney;
                        InOutPlateList[index].nowPayMoney = plate.nowPayMoney;
                        InOutPlateList[index].prePayMoney = plate.prePayMoney;
                        InOutPlateList[index].freeMoney = plate.freeMoney;
                        InOutPlateList[index].ChargeStandardId = plate.ChargeStandardId;
                        InOutPlateList[index].balanceMoney = plate.balanceMoney;
                        InOutPlateList[index].arrearsInfo = plate.arrearsInfo;
                        InOutPlateList[index].arrearsOrderNumber = plate.arrearsOrderNumber;
                        InOutPlateList[index].payResume = plate.payResume;
                        InOutPlateList[index].freeInfoList = plate.freeInfoList;
                        InOutPlateList[index].payDetailList = plate.payDetailList;
                    }
                }
                // Network payment handling applies only while money is owed and
                // ParkTemp_charge_OutWay is 2.
                if (plate.nowPayMoney > 0 && ParkConfig.ParkTemp_charge_OutWay == 2)//手机支付
                {
                    //临停车
                    if (ParkConfig.park_arrearsOpen == 1 && ParkConfig.park_arrearsType1 == 1 && (plate.arrearsInfo == null || !plate.arrearsInfo.isInPay))
                    {
                        // An arrears record is saved only for the part above arrearMoney. Payable
                        // 15 with arrearMoney 10 leaves 5 and saves a record; payable 10 with
                        // arrearMoney 10 saves none. A plate whose arrearsInfo is already in
                        // payment is skipped.
                        if ((plate.nowPayMoney - plate.arrearMoney) > 0)
                        {
                            ArrearsDao.Save(plate, 0, 0, "正在出场需支付" + Math.Round(plate.nowPayMoney, 2) + "元");
                        }
                    }
                    // NetPay types 0 and 2 go through the channels below; type 1 only sends the
                    // App message.
                    if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)//车牌推送
                    {
                        // isAutoPay_etc records that some channel has taken on automatic payment,
                        // so later providers skip their own auto-pay. isOkEtcSave records that a
                        // dynamic QR code has been handled, so the PAS QR code is not shown as
                        // well.
                        bool isAutoPay_etc = false;
                        bool isOkEtcSave = false;
                        //高速etc
                        otherPay.etc.ETCUtil.PayByPlate(plate);
                        //定制云上收费
                        if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目.接口2_福建南安接口.DingZhi_JieKou2_Down.cloudPayThread(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目.接口1_高新区接口.DingZhi_JieKou1_Upload.UploadPayCharge(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目.DingZhi_JieKou5_Upload.cloudPayThread(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.cloudPayThread(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目._2022.接口21_济南巨源停车系统对接.DingZhi_JieKou21_Upload.cloudPayThread(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou32_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目._2022.接口32_源众对接平台.DingZhi_JieKou32_Upload.queryPlateInfoBeforeLeave(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou42_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目._2022.接口42_百购一体化.DingZhi_JieKou42_Upload.geneParkRight(plate.plateNumber, plate.nowPayMoney, plate.parkHourMinutes);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
                        {
                            // autopay records whether the service check passed, and payment is
                            // applied only in that case. On success the plate is reloaded, and
                            // chargeType 2 and autopay 1 are set on the new object.
                            plate.autopay = otherPay.定制项目._2023.接口55_无锡市智慧停车.DingZhi_JieKou55_Upload.CheckService(plate) ? 1 : 0;
                            bool b = plate.autopay == 1;
                            if (b)
                            {
                                isAutoPay_etc = otherPay.定制项目._2023.接口55_无锡市智慧停车.DingZhi_JieKou55_Upload.applyPay(plate);
                                if (isAutoPay_etc)
                                {
                                    plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true);
                                    plate.chargeType = 2;
                                    plate.autopay = 1;
                                }
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou59_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目._2023.接口59_黄石停车综合管理云平台.DingZhi_JieKou59_Upload.unconsciousPay(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou72_Open == 1)//充电桩
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目._2023.接口72_领居充电桩对接.DingZhi_JieKou72_Upload.ParkCoupon(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目._2023.接口78_漯河市城市停车管理平台.DingZhi_JieKou78_Upload.UploadCarOutByNet(plate, 0);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou91_Open == 1)//免密支付
                        {
                            plate.autopay = otherPay.定制项目._2024.接口91_苏州市通停通付平台.DingZhi_JieKou91_Upload.getDeparturePayInfo(plate) ? 1 : 0;
                            // Besides a passed check, auto-payment here also requires an amount
                            // above 0 and at most 300.
                            bool b = plate.autopay == 1 && plate.nowPayMoney > 0 && plate.nowPayMoney <= 300;
                            if (b)
                            {
                                isAutoPay_etc = otherPay.定制项目._2024.接口91_苏州市通停通付平台.DingZhi_JieKou91_Upload.applyPayment(plate);
                                if (isAutoPay_etc)
                                {
                                    plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true);
                                    plate.chargeType = 2;
                                    plate.autopay = 1;
                                }
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou117_Open == 1)//免密支付
                        {
                            // Same check-then-apply pattern as the JieKou55 branch, with no limit
                            // on the amount.
                            plate.autopay =  otherPay.定制项目._2024.接口117_norralin无感支付对接.DingZhi_JieKou117_Upload.checkService(plate) ? 1 : 0;
                            bool b = plate.autopay == 1;
                            if (b)
                            {
                                isAutoPay_etc = otherPay.定制项目._2024.接口117_norralin无感支付对接.DingZhi_JieKou117_Upload.applyPay(plate);
                                if (isAutoPay_etc)
                                {
                                    plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true);
                                    plate.chargeType = 2;
                                    plate.autopay = 1;
                                }
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou109_Open == 1)
                        {
                            isAutoPay_etc = true;
                            otherPay.定制项目._2024.接口109_智泊南通平台对接.DingZhi_JieKou109_Upload.UploadCarOutByNet(plate);
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou39_Open == 1)
                        {
                            if (plate.autopay != 1)//为1说明已经免密查询过了
                            {
                                plate.autopay = otherPay.定制项目._2022.接口39_常州智慧停车平台.DingZhi_JieKou39_Upload.QueryNoSense(plate) ? 1 : 0;
                            }
                            // Payment is applied whenever autopay is 1, whether this query set it
                            // or it was already 1 on arrival.
                            if (plate.autopay == 1)
                            {
                                isAutoPay_etc = otherPay.定制项目._2022.接口39_常州智慧停车平台.DingZhi_JieKou39_Upload.ApplyNoSsensePay(plate);
                                if (isAutoPay_etc)
                                {
                                    plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true);
                                    plate.chargeType = 2;
                                    plate.autopay = 1;
                                }
                            }
                        }
                        // The cloud provider runs only if money is still owed after the
                        // integrations; an auto-payment reload that brought nowPayMoney to 0 skips
                        // it. A ParkYunPayType value without a case does nothing.
                        if (plate.nowPayMoney > 0)
                        {
                            //云计费
                            switch (ParkConfig.ParkYunPayType)
                            {
                                case 1://KY
                                    // Each provider tries auto-pay only if no earlier channel has
                                    // set isAutoPay_etc.
                                    if(DravaLorInfo.IsOpenAutoPay == 1 && isAutoPay_etc == false)
                                    {
                                        isAutoPay_etc = true;
                                        otherPay.dravalor.Upload_KY.RequestAutoPay(plate);
                                    }
                                    break;
                                case 2:
                                    //免密支付
                                    if (PPYunInfo.IsOpenAutoPay == 1 && isPreCharge == true && isAutoPay_etc == false)
                                    {
                                        // Besides its switch and no earlier channel, this auto-pay
                                        // also requires isPreCharge.
                                        isAutoPay_etc = true;
                                        otherPay.ppyun.Upload_PP.UploadPrePay(plate, "", 3);
                                    }
                                    //动态二维码
                                    if (PPYunInfo.IsOpenDongQrCode == 1)
                                    {
                                        isOkEtcSave = true;
                                        long time = 1573228800000;//2019-11-09 00:00:00 毫秒值
                                        // t is the number of whole minutes from time to 15 minutes
                                        // from now, taken by integer division of the millisecond
                                        // difference. The signature covers t followed by
                                        // QrCodeSecret, and the lane number is sent as gate_id.
                                        string s = Convert.ToString((DateUtil.GetMilliseconds(DateTime.Now.AddMinutes(15)) - time) / 1000 / 60);
                                        string qrCodeUrl = PPYunInfo.QrCodeUrl + "?t=" + s + "&s=" + Sign_PP.GetQrCodeKey(s + PPYunInfo.QrCodeSecret) + "&gate_id=" + plate.OutParkControlNumber;
                                        // With GetQrCodeState 1, a non-empty URL stored on the
                                        // lane in controlList replaces the generated one.
                                        if (ParkConfig.GetQrCodeState == 1)
                                        {
                                            if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                            {
                                                qrCodeUrl = controlList[index].qrCodeUrl;
                                            }
                                        }
                                        // The message carries the plate's state, duration, balance
                                        // and payable amount to the lane hardware together with
                                        // the QR code URL.
                                        MsgInfo msg = new MsgInfo();
                                        msg.plateState = plate.plateState;
                                        msg.authType = plate.authType;
                                        msg.authTypeCode = plate.authTypeCode;
                                        msg.authTypeStr = plate.authTypeStr;
                                        msg.parkHour = plate.parkHourMinutes;
                                        msg.parkHourStr = plate.parkHourStr;
                                        msg.isVIP = plate.isVIP;
                                        msg.balance = plate.balanceMoney;
                                        msg.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msg.plateNumber = plate.plateNumber;
                                        msg.qrCodeUrl = qrCodeUrl;
                                        msg.money = plate.nowPayMoney;
                                        msg.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msg);
                                    }
                                    break;
                                case 3:
                                    if (BoLianYunInfo.IsOpenAutoPay == 1 && isAutoPay_etc == false)
                                    {
                                        // Auto-pay requires net_status 1 and either a wallet
                                        // balance at least equal to the payable amount or autopay
                                        // 1. A balance string that cannot be parsed becomes 0
                                        // through TryParse, which leaves only the autopay flag.
                                        // Example: balance 8.50 against payable 10 with autopay 0
                                        // does nothing.
                                        BoLianGetPayStatu status = Upload_BL.GetPayStatus(plate.inParkId, plate.plateNumber, plate.InParkTime);
                                        if (status != null && status.net_status == 1)
                                        {
                                            decimal balance = 0;
                                            decimal.TryParse(status.balance, out balance);
                                            if (balance >= plate.nowPayMoney || status.autopay == 1)
                                            {
                                                isAutoPay_etc = true;
                                                Upload_BL.UploadCarOut(plate, "wallet");
                                            }
                                        }
                                    }
                                    if (BoLianYunInfo.IsOpenDongQrCode == 1)
                                    {
                                        //播连动态二维码
                                        string qrCodeUrl = "";
                                        if (ParkConfig.GetQrCodeState == 1)
                                        {
                                            if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                            {
                                                qrCodeUrl = controlList[index].qrCodeUrl;
                                            }
                                        }
                                        // Marked as handled even when the lane has no URL. In that
                                        // case GetQrCodeUrl is requested, and no display message
                                        // is sent from here.
                                        isOkEtcSave = true;
                                        RunLog.Save("获取通道二维码：" + qrCodeUrl);
                                        if (string.IsNullOrEmpty(qrCodeUrl))
                                        {
                                            Upload_BL.GetQrCodeUrl(plate.OutParkControlNumber.ToString());
                                        }
                                        else
                                        {
                                            MsgInfo msg = new MsgInfo();
                                            msg.plateState = plate.plateState;
                                            msg.authType = plate.authType;
                                            msg.authTypeCode = plate.authTypeCode;
                                            msg.authTypeStr = plate.authTypeStr;
                                            msg.parkHour = plate.parkHourMinutes;
                                            msg.parkHourStr = plate.parkHourStr;
                                            msg.isVIP = plate.isVIP;
                                            msg.balance = plate.balanceMoney;
                                            msg.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                            msg.plateNumber = plate.plateNumber;
                                            msg.qrCodeUrl = qrCodeUrl;
                                            msg.money = plate.nowPayMoney;
                                            msg.payCharge = true;
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msg);
                                        }
                                    }
                                    break;
                                case 6:
                                    if (TZHYunInfo.IsOpenAutoPay == 1 && isAutoPay_etc == false)
                                    {
                                        isAutoPay_etc = true;
                                        Upload_TZH.UploadPreCarOut(plate, "");
                                    }
                                    break;
                                case 7://捷通出场免密 
                                    if (JTCYunInfo.IsOpenAutoPay == 1 && isAutoPay_etc == false)
                                    {
                                        isAutoPay_etc = true;
                                        // autopay 1 goes to car_autopay_coupon with pay_model, any
                                        // other value goes to car_autopay_state. isAutoPay_etc is
                                        // set in both cases.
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
                                        //捷通动态二维码
                                        string qrCodeUrl = "";
                                        if (ParkConfig.GetQrCodeState == 1)
                                        {
                                            if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                            {
                                                qrCodeUrl = controlList[index].qrCodeUrl;
                                            }
                                        }
                                        // Unlike case 3, when the lane has no stored URL nothing
                                        // is sent and isOkEtcSave stays unchanged, because no URL
                                        // is built here.
                                        if (!string.IsNullOrEmpty(qrCodeUrl))
                                        {
                                            isOkEtcSave = true;
                                            MsgInfo msg = new MsgInfo();
                                            msg.plateState = plate.plateState;
                                            msg.authType = plate.authType;
                                            msg.authTypeCode = plate.authTypeCode;
                                            msg.authTypeStr = plate.authTypeStr;
                                            msg.parkHour = plate.parkHourMinutes;
                                            msg.parkHourStr = plate.parkHourStr;
                                            msg.isVIP = plate.isVIP;
                                            msg.balance = plate.balanceMoney;
                                            msg.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                            msg.plateNumber = plate.plateNumber;
                                            msg.qrCodeUrl = qrCodeUrl;
                                            msg.money = plate.nowPayMoney;
                                            msg.payCharge = true;
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msg);
                                        }
                                    }
                                    break;
                                case 8://贝舜免密出场
                                    if (BSYunInfo.IsOpenAutoPay == 1 && isAutoPay_etc == false)
                                    {
                                        isAutoPay_etc = true;
                                        Upload_BS.noSensePayment(plate);
                                    }
                                    if (BSYunInfo.IsOpenDongQrCode == 1)
                                    {
                                        //贝舜动态二维码
                                        string qrCodeUrl = "";
                                        if (ParkConfig.GetQrCodeState == 1)
                                        {
                                            if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                            {
                                                qrCodeUrl = controlList[index].qrCodeUrl;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(qrCodeUrl))
                                        {
                                            isOkEtcSave = true;
                                            MsgInfo msg = new MsgInfo();
                                            msg.plateState = plate.plateState;
                                            msg.authType = plate.authType;
                                            msg.authTypeCode = plate.authTypeCode;
                                            msg.authTypeStr = plate.authTypeStr;
                                            msg.parkHour = plate.parkHourMinutes;
                                            msg.parkHourStr = plate.parkHourStr;
                                            msg.isVIP = plate.isVIP;
                                            msg.balance = plate.balanceMoney;
                                            msg.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                            msg.plateNumber = plate.plateNumber;
                                            msg.qrCodeUrl = qrCodeUrl;
                                            msg.money = plate.nowPayMoney;
                                            msg.payCharge = true;
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msg);
                                        }
                                    }
                                    break;
                                case 9://睿然云 自动扣款
                                    // Called whenever this provider is selected and money is owed,
                                    // regardless of isAutoPay_etc. The same call is made below
                                    // when nothing is owed.
                                    Upload_rrybYun.UploadInOutDataPre(plate, 2);
                                    break;
                            }
                        }
                        if (ParkConfig.ParkYunPayType_PAS == 1)
                        {
                            //上送PAS平台预出场
                            if(JaldeViaInfo.ParkNetPay_PASUpOtherData == 1)
                            {
                                // The PAS pre-exit upload happens when ParkNetPay_PASUpOtherData
                                // is 1, even if an earlier channel has already brought the amount
                                // to 0.
                                Upload_Pas.UploadPreCarOut(plate, "");
                            }
                            if (plate.nowPayMoney > 0)
                            {
                                //动态二维码
                                if (isOkEtcSave == false && JaldeViaInfo.IsOpenDongQrCode == 1)
                                {
                                    // The PAS QR code is shown only if no other provider handled
                                    // one, and it uses the lane's qrCodeUrl2 field, not qrCodeUrl.
                                    string qrCodeUrl = "";
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl2))
                                        {
                                            qrCodeUrl = controlList[index].qrCodeUrl2;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(qrCodeUrl))
                                    {
                                        isOkEtcSave = true;
                                        MsgInfo msg = new MsgInfo();
                                        msg.plateState = plate.plateState;
                                        msg.authType = plate.authType;
                                        msg.authTypeCode = plate.authTypeCode;
                                        msg.authTypeStr = plate.authTypeStr;
                                        msg.parkHour = plate.parkHourMinutes;
                                        msg.parkHourStr = plate.parkHourStr;
                                        msg.isVIP = plate.isVIP;
                                        msg.balance = plate.balanceMoney;
                                        msg.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        msg.plateNumber = plate.plateNumber;
                                        msg.qrCodeUrl = qrCodeUrl;
                                        msg.money = plate.nowPayMoney;
                                        msg.payCharge = true;
                                        RunLog.Save("动态二维码显示:" + qrCodeUrl);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, msg);
                                    }
                                }
                            }
                        }
                    }
                    else if (ParkConfig.ParkNetPay_Type == 1)//App推送
                    {
                        // App push sends the in/out message instead of using any of the channels
                        // above.
                        ClientDao.SendInOutMsg(plate, 2);
                    }
                }
                else if (plate.nowPayMoney == 0)//出场无需缴费
                {
                    // Reached only when nothing is owed; a negative nowPayMoney matches neither
                    // branch. The App message is still sent here, and so is the case 9 upload when
                    // rrybYunInfo.IsLogin is true.
                    if (ParkConfig.ParkTemp_charge_OutWay == 2)//手机支付收费
                    {
                        if (ParkConfig.ParkNetPay_Type == 1)//App推送
                        {
                            ClientDao.SendInOutMsg(plate, 2);
                        }
                    }
                    if (ParkConfig.ParkYunPayType == 9 && rrybYunInfo.IsLogin)//睿然云
                    {
                        Upload_rrybYun.UploadInOutDataPre(plate, 2);
                    }
                }
            }
            // Second copy into InOutPlateList, made after the payment channels may have replaced
            // plate, so the lane entry holds the final amounts. The plate number must still match
            // the entry.
            if (InOutPlateList != null && InOutPlateList.ContainsKey(index))
            {
                if (plate.plateNumber.Equals(InOutPlateList[index].plateNumber))
                {
                    InOutPlateList[index].receiveMoney = plate.receiveMoney;
                    InOutPlateList[index].nowPayMoney = plate.nowPayMoney;
                    InOutPlateList[index].prePayMoney = plate.prePayMoney;
                    InOutPlateList[index].freeMoney = plate.freeMoney;
                    InOutPlateList[index].ChargeStandardId = plate.ChargeStandardId;
                    InOutPlateList[index].balanceMoney = plate.balanceMoney;
                    InOutPlateList[index].arrearsInfo = plate.arrearsInfo;
                    InOutPlateList[index].arrearsOrderNumber = plate.arrearsOrderNumber;
                    InOutPlateList[index].payResume = plate.payResume;
                    InOutPlateList[index].freeInfoList = plate.freeInfoList;
                    InOutPlateList[index].payDetailList = plate.payDetailList;
                }
            }
            // While money is owed, an in/out event with the pending amount and an out-pay record
            // are saved. An exit with nothing owed saves neither here.
            if (plate.nowPayMoney > 0)
            {
                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.EVENT_INOUT_CHARGE, "待支付：" + Math.Round(plate.nowPayMoney, 2) + "元");
                OutPayRecordDao.Save(plate, plate.controlInfo);
            }
            // Logs the final breakdown, with every amount rounded to two places. An empty
            // payResume is logged as normal parking, and the arrears line appears only when
            // arrearsInfo is present.
            RunLog.Save(plate.plateNumber + "|计费完毕========》");
            RunLog.Save(plate.plateNumber + "|收费原因：" + (string.IsNullOrEmpty(plate.payResume) ? "正常停车收费" : plate.payResume));
            RunLog.Save(plate.plateNumber + "|应收金额：" + Math.Round(plate.receiveMoney, 2));
            RunLog.Save(plate.plateNumber + "|优惠金额：" + Math.Round(plate.freeMoney, 2));
            RunLog.Save(plate.plateNumber + "|预付金额：" + Math.Round(plate.prePayMoney, 2));
            RunLog.Save(plate.plateNumber + "|现付金额：" + Math.Round(plate.nowPayMoney, 2));
            if (plate.arrearsInfo != null)
            {
                RunLog.Save(plate.plateNumber + "|欠费追缴：" + Math.Round(plate.arrearsInfo.arrearMoney, 2));
            }
            RunLog.Save(plate.plateNumber + "|===============》");
            //判断是否显示到LED屏
            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1 && plate.nowPayMoney > 0)
            {
                // With the read-code option on and money owed, two LED lines are sent: the amount
                // rounded to two places and a configured second text. The first line is also
                // passed on its own.
                List<string> infos = new List<string>();
                infos.Add("请交费" + Math.Round(plate.nowPayMoney, 2) + "元");
                infos.Add(ParkConfig.ParkPlate_ControlReadCode_MS_Text2);
                otherEquipment.readCode1.ReadCodeServer.SendLedMsg(plate.controlInfo.id, infos, infos[0]);
            }
            //云端查询成功则显示到小票机
            if (ParkConfig.ParkTemp_charge_OutWay == 2 && plate.nowPayMoney <= 0 && plate.receiveMoney > 0)
            {
                // A receipt is printed only for mobile-payment exits where nothing remains to pay
                // but an amount was receivable, and only if OutPayPrintInfoAll is 1.
                if (ParkConfig.OutPayPrintInfoAll == 1)
                {
                    print(plate);
                }
            }
            // Returns the last plate object held, which may be a reloaded copy rather than the
            // argument.
            return plate;
        }
    }
}
