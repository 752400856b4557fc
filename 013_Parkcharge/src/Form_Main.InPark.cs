/*
 * Decides what happens when a vehicle is read at an entry lane. ReceiveInPark takes the parsed
 * plate and the lane index and fills a hardware message from the plate and its owner data. It then
 * runs a long series of config-switched checks, external platform calls and capacity rules, and a
 * final switch on plateState chooses to admit, refuse, hold for operator confirmation or let the
 * car through with no gate-open command. Most admissions follow one order: pre-entry display,
 * SysParkPlateDao.SaveInPark, and only on Code 1 the gate-open and park-here voice commands.
 * Per-lane state is kept in InOutPlateList, cardOrPlateList and healthCodeOrPlateList, all keyed
 * by the same lane index that selects the lane in controlList.
 */
using Park_charge.inout;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        #region 收到车牌accRead
        /// <summary>
        /// Runs the entry decision for one recognised vehicle. index selects the lane in
        /// controlList and is the key for every per-lane dictionary used here. plate is changed in
        /// place (resultContent, plateState, inWay, parameterInfo, plateNumber and more), and that
        /// same object is handed to the record writers and to onInOutParkUI, so they see whatever
        /// values it holds at that moment. Nearly every outcome ends with a return right after the
        /// UI update is posted, which is why the checks further down only see cars that earlier
        /// checks let through.
        /// </summary>
        private void ReceiveInPark(Park_common.entity.chargeSys.ParkPlateInfo plate, int index)
        {
            // InParkRemark, when set before this call, takes priority over any text already in
            // resultContent. Otherwise "成功" is only a fallback for an empty result, so a message
            // the caller already placed in resultContent is kept.
            if (!string.IsNullOrEmpty(plate.InParkRemark))
            {
                plate.resultContent = plate.InParkRemark;
            }
            else if (string.IsNullOrEmpty(plate.resultContent))
            {
                plate.resultContent = "成功";
            }
            #region 定制接口4
            // Runs only for authType 0 cars and only while the JieKou4 switch is 1. A positive
            // lookup by plate number promotes the car to a monthly car for the rest of this
            // method. authType, isVIP, plateState and a newly built personInfo all change, so
            // every later check treats it as a VIP 月租车. Because isVIP becomes true, most of the
            // non-VIP checks below skip it.
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_Open == 1 && plate.authType == 0)
            {
                // The lookup uses only the plate number. A null result, or flag false, leaves the
                // car exactly as it arrived, with no log entry and no change to msg.
                Park_charge.otherPay.定制项目.接口4_绿云酒店接口.DingZhi_JieKou4_Upload.CarInfo dingzhi4CarInfo = Park_charge.otherPay.定制项目.接口4_绿云酒店接口.DingZhi_JieKou4_Upload.listMasterByPlateNo(plate.plateNumber);
                if (dingzhi4CarInfo != null && dingzhi4CarInfo.flag)
                {
                    plate.authType = 1;
                    plate.isVIP = true;
                    plate.authTypeStr = "月租车";
                    plate.plateState = EnumUtil.TPARK_PLATE_STATE.月租车;
                    // personInfo is replaced rather than merged, so any owner data loaded earlier
                    // for this plate is dropped. Only pName and the plate sub-object are filled,
                    // and other person fields keep their defaults, such as the id read by the
                    // small-park exception and the groupName written to the log.
                    plate.personInfo = new Park_common.entity.chargeSys.ParkPersonInfo();
                    plate.personInfo.pName = dingzhi4CarInfo.name;
                    plate.personInfo.plate = new Park_common.entity.plate.Plate();
                    plate.personInfo.plate.authType = 1;
                    plate.personInfo.plate.authTypeStr = "月租车";
                    // Both the DateTime fields and their formatted string copies are filled
                    // because later code reads each form. endTimeD drives the validity-day count
                    // and the grace-period check for cars already inside. beginTime and endTime
                    // are the text written to the run log.
                    plate.personInfo.plate.beginTimeD = dingzhi4CarInfo.beginTime;
                    plate.personInfo.plate.endTimeD = dingzhi4CarInfo.endTime;
                    plate.personInfo.plate.plateNumber = plate.plateNumber;
                    plate.personInfo.plate.beginTime = dingzhi4CarInfo.beginTime.ToString("yyyy-MM-dd HH:mm:ss");
                    plate.personInfo.plate.endTime = dingzhi4CarInfo.endTime.ToString("yyyy-MM-dd HH:mm:ss");
                }

            }
            #endregion

            // msg carries everything the lane hardware (display, voice, gate) may need. The fields
            // copied here are snapshots. Later changes to plate, such as plateState becoming
            // 有台账不核验 or plateNumber being replaced during card pairing, do not reach msg unless a
            // line below copies them again.
            Park_charge.unit.ThreadHardUtil.MsgInfo msg = new Park_charge.unit.ThreadHardUtil.MsgInfo();
            msg.plateState = plate.plateState;
            msg.plateColor = plate.plateColor;
            msg.plateNumber = plate.plateNumber;
            msg.authType = plate.authType;
            msg.authTypeCode = plate.authTypeCode;
            // The hardware message uses InParkControlNumber as the lane number, so commands sent
            // with plate.controlInfo and the number shown in msg both come from the plate, not
            // from controlList[index].
            msg.cNumber = plate.InParkControlNumber;
            msg.authTypeStr = plate.authTypeStr;
            // Entry time is sent as text in yyyy-MM-dd HH:mm:ss form, so the display never
            // receives the raw DateTime.
            msg.inTime = plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            // The free-space count shown on the lane comes from the area the lane belongs to.
            // cParkAreaId must be a key of parkAreasList, or this lookup throws before any
            // decision is made. The same key is read again in the full-space test and in the
            // space-count limits.
            msg.blankSpaceNumber = parkAreasList[plate.controlInfo.cParkAreaId].RemainCount;
            // inWay 5 is the only value that sets isCard. Other inWay codes used further down (1,
            // 2, 3, 8, 15, 19, 20) all count as non-card here, including the merged card-and-plate
            // event, which is switched back to 5 only after this point.
            if (plate.inWay == 5)
            {
                msg.isCard = true;
            }
            else
            {
                msg.isCard = false;
            }

            // A plate in SuperPlateList only gets the gate-open command. The else branch holds
            // every check, record write and UI update, so for these plates no entry record is
            // saved, InOutPlateList is not touched and onInOutParkUI is not posted.
            if (SysParkPlateDao.SuperPlateList.ContainsKey(plate.plateNumber))
            {
                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
            }
            else
            {
                // Owner details are copied only when personInfo and its plate both exist. Cars
                // without them keep msg's default balance, free time, validity text and name, and
                // skip the cumulative-hours and validity-display adjustments in this block.
                if (plate.personInfo != null && plate.personInfo.plate != null)
                {
                    // balance and freeTime are passed through unchanged. freeTime is also the hour
                    // count read by the re-entry time limit further down.
                    msg.balance = plate.personInfo.plate.balance;
                    msg.freeTime = plate.personInfo.plate.freeTime;
                    msg.vaildTimeStr = plate.personInfo.plate.endTimeD.ToString("yyyy年MM月dd日");

                    // vaildDay counts whole days left from the entry time, truncated by the int
                    // cast. Example: endTimeD 10.7 days after InParkTime gives 10. An end time at
                    // or before entry gives 0 rather than a negative count.
                    if (plate.personInfo.plate.endTimeD > plate.InParkTime)
                    {
                        msg.vaildDay = (int)(plate.personInfo.plate.endTimeD - plate.InParkTime).TotalDays;
                    }
                    else
                    {
                        msg.vaildDay = 0;
                    }

                    // Name, phone and VIP flag come from the top-level plate fields, not from
                    // personInfo, so a person built by the JieKou4 lookup (which sets pName only)
                    // does not change personName here.
                    msg.personName = plate.personName;
                    msg.personPhone = plate.personPhone;
                    msg.isVIP = plate.isVIP;
                    // parkHourStr is the cumulative-hours text of the owner plate. It is shown on
                    // the lane and logged further down only when the parkAddHour setting is on.
                    msg.plateHourStr = plate.personInfo.plate.parkHourStr;

                    // With ParkFix_AutoSave_WCarInfo on, stored ledger data is looked up by the
                    // owner plate id and plate number. A non-null result later turns a non-VIP car
                    // into 有台账不核验.
                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                    {
                        plate.parameterInfo = ParameterInfoDao.GetParameterInfo(plate.personInfo.plate.id, plate.plateNumber);
                    }
                    #region 长期车累计停放控制
                    // Cumulative-parking limit. It applies only when Dingzhi07_Open is 1,
                    // FixOverHour is positive and FixInNoOpenGate is 1, and only to non-VIP cars
                    // with authType 1 arriving with inWay 0. The minutes parked over the last 48
                    // hours are summed from out-park records and compared with FixOverHour hours.
                    if (ParkConfig.Dingzhi07_Open == 1)
                    {
                        if (ParkConfig.Dingzhi07_FixOverHour > 0)
                        {
                            if (ParkConfig.Dingzhi07_FixInNoOpenGate == 1 && !plate.isVIP && plate.authType == 1 && plate.inWay == 0)
                            {
                                // Single quotes in the plate are doubled before it is spliced into
                                // the SQL text. The 48-hour window is measured back from the
                                // database server's GETDATE(), not from the local clock, and only
                                // records whose OutParkTime falls inside it are summed.
                                int hourTotal = DBHelper.ExecuteScalar("select SUM(parkHourMinutes) from Sys_Park_OutParkRecords  where plateNumber='" + (plate.plateNumber ?? "").Replace("'", "''") + "' and OutParkTime>=DATEADD(hh," + -48 + ",GETDATE())");
                                // Example: FixOverHour 10 gives a 600-minute cap. 600 or more
                                // summed minutes refuses entry: the refusal is logged, recorded as
                                // 其它规则处理, shown through the refusal display, copied into
                                // resultContent and posted to the UI before the method returns.
                                if (hourTotal >= ParkConfig.Dingzhi07_FixOverHour * 60)
                                {
                                    RunLog.Save(plate.plateNumber + "|长期车累计停放超时拒绝入场,超时时间：" + hourTotal + "分钟");
                                    msg.content = "累计停放超时拒绝入场";
                                    unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                    plate.resultContent = msg.content;
                                    // BeginInvoke queues onInOutParkUI on the form's UI thread and
                                    // returns without waiting, so the return that follows ends
                                    // processing while the UI update may still be pending.
                                    this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                                }
                                else
                                {
                                    // Below the cap the remaining minutes become display text.
                                    // Example: cap 600 and 450 used leaves 150, shown as 2 hours
                                    // and 30 minutes. Exactly 60 stays in the minutes-only form
                                    // because the hour split needs more than 60. The clamp keeps
                                    // the value from going negative.
                                    hourTotal = ParkConfig.Dingzhi07_FixOverHour * 60 - hourTotal;
                                    if (hourTotal < 0)
                                    {
                                        hourTotal = 0;
                                    }
                                    if (hourTotal > 60)
                                    {
                                        // Integer division gives whole hours and the subtraction
                                        // gives the leftover minutes. Example: 135 gives 2 and 15.
                                        int hour = hourTotal / 60;
                                        int minutes = hourTotal - hour * 60;
                                        msg.content = "剩余" + hour + "小时" + minutes + "分钟";
                                    }
                                    else
                                    {
                                        // This text stays in msg.content only until a later step
                                        // overwrites content, so whether the remaining time
                                        // reaches the lane depends on which path follows.
                                        msg.content = "剩余" + hourTotal + "分钟";
                                    }
                                }

                            }
                        }
                    }

                    #endregion

                    #region 浴场定制
                    // Custom validity display. On lanes with cParkType 2 and with both
                    // ParkFix_InSmallParkSpaceNum and ParkFix_InParkSpaceNumVaild on, a set
                    // visitorEndTime replaces the owner's end date in the validity text.
                    if (ParkConfig.ParkFix_InSmallParkSpaceNum == 1)
                    {
                        if (controlList[index].cParkType == 2)
                        {

                            if (ParkConfig.ParkFix_InParkSpaceNumVaild == 1)
                            {
                                // DateTime.MinValue is the unset value, so an owner car without a
                                // visitor end time keeps the validity derived from endTimeD.
                                if (plate.visitorEndTime > DateTime.MinValue)
                                {
                                    msg.vaildTimeStr = plate.visitorEndTime.ToString("yyyy年MM月dd日");
                                    if (plate.visitorEndTime > plate.InParkTime)
                                    {
                                        // Same whole-day truncation and zero floor as for the
                                        // owner's end date. Example: 3.9 days left shows 3.
                                        msg.vaildDay = (int)(plate.visitorEndTime - plate.InParkTime).TotalDays;
                                    }
                                    else
                                    {
                                        msg.vaildDay = 0;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                    {
                        // Cars with no owner record are still looked up for ledger data, using id
                        // 0 and the plate number, so unregistered trucks can still carry ledger
                        // details.
                        plate.parameterInfo = ParameterInfoDao.GetParameterInfo(0, plate.plateNumber);
                    }
                }
                // Defaults for the ledger display fields. They are replaced only when ledger data
                // exists, the car is not VIP and ledger auto-save is on.
                msg.ownerName = "环保门禁";
                msg.limitName = "常规管控";


                // Non-VIP ledger cars switch to 有台账不核验. That state is exempt from the
                // vehicle-restriction, full-space and space-count rules below and has its own case
                // in the final switch. msg.plateState was copied earlier and still holds the
                // previous state.
                if (plate.parameterInfo != null && !plate.isVIP)
                {
                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                    {
                        // The state changes only under the same setting that triggered the lookup,
                        // so parameterInfo supplied by JieKou12 further down does not change the
                        // state on its own.
                        plate.plateState = EnumUtil.TPARK_PLATE_STATE.有台账不核验;
                        msg.ownerName = plate.parameterInfo.ownerName;
                        msg.limitName = "常规管控";
                        msg.plateNumber = plate.plateNumber;
                        msg.paiFangDuan = plate.parameterInfo.paiFangDuan;
                        // These fields feed LED layouts that show a pass verdict. noRemark and
                        // inoutCount are cleared so no stale text from the message defaults is
                        // shown.
                        msg.canInPark = "允许通行";
                        msg.noRemark = "";
                        msg.inoutCount = "";
                    }
                }

                // The entry details are logged line by line before any decision. A car refused
                // later still leaves this block in the run log, followed by the refusal reason
                // logged by the branch that refused it.
                RunLog.Save("车牌号码：" + plate.plateNumber);
                RunLog.Save("入场时间：" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                RunLog.Save("入场通道：" + plate.InParkControlName + "| 编号：" + plate.InParkControlNumber);
                RunLog.Save("授权类型：" + plate.authTypeStr);
                // plateState is logged as its enum name, after the ledger reassignment above, so
                // the log shows the state the rest of the method works with.
                RunLog.Save("通行类型：" + plate.plateState.ToString());
                if (!string.IsNullOrEmpty(plate.resultContent))
                {
                    RunLog.Save("备注信息：" + plate.resultContent);
                }
                // Validity, space count and group name are logged only when owner data exists. The
                // begin and end strings are the text fields, not the DateTime values.
                if (plate.personInfo != null && plate.personInfo.plate != null)
                {
                    RunLog.Save("有效期始：" + plate.personInfo.plate.beginTime);
                    RunLog.Save("有效期止：" + plate.personInfo.plate.endTime);

                    RunLog.Save("车位数：" + plate.personInfo.pParkSpaceCount);
                    RunLog.Save("权限组：" + plate.personInfo.groupName);
                    // The remaining cumulative-hours text is logged only when the parkAddHour
                    // setting is on and msg marks the car as non-VIP. msg.isVIP is set only inside
                    // the owner-data block, which this check also sits inside.
                    if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1)
                    {
                        if (!msg.isVIP)
                        {
                            RunLog.Save("剩余累计时长：" + plate.personInfo.plate.parkHourStr);
                        }
                    }
                }
                // For the hotel-discount state the discount end time is logged as well.
                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.住宿车有优惠)
                {
                    RunLog.Save("优惠有效期至：" + plate.hotelValidTime);
                }

                #region 出入记录

                // sucessResult holds the ResultVO of SysParkPlateDao.SaveInPark on whichever path
                // saves the entry. Code 1 means the save worked and is the only value that lets
                // the normal admission path send the gate-open command.
                Park_common.entity.unit.ResultVO sucessResult = null;
                // InOutPlateList keeps the latest plate seen on each lane. The old entry is
                // removed first so Add never meets a duplicate key.
                if (InOutPlateList.ContainsKey(index))
                {
                    InOutPlateList.Remove(index);
                }
                // States named in this condition are not stored, which leaves the lane's slot
                // empty. The one-in-one-out check further down reads this dictionary for the
                // opposite lane, so a refused car there never blocks this one.
                if (plate.plateState != EnumUtil.TPARK_PLATE_STATE.预授权 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.出入间隔限制 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.临停车有预交 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.长租临租过期
                    && plate.plateState != EnumUtil.TPARK_PLATE_STATE.访问车未授权 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.无牌车未触发地感 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.黑名单禁停有效)
                {
                    // The same plate object is stored, not a copy, so changes made to it further
                    // down are visible through this dictionary too.
                    InOutPlateList.Add(index, plate);
                }
                #endregion


                // Platform notifications go out before the decision with the literal 1, the value
                // every entry upload in this method passes, so they are sent even for cars refused
                // later. Payment type 9 also needs an active login.
                if (ParkConfig.ParkYunPayType == 9 && Park_common.entity.otherPay.rryb.rrybYunInfo.IsLogin)
                {
                    Park_charge.otherPay.pay.rrybyun.Upload_rrybYun.UploadInOutDataPre(plate, 1);
                }


                if (ParkConfig.ParkNetPay_Type == 1)
                {
                    // With ParkNetPay_Type 1 the in/out message is sent to the client for every
                    // car reaching this point, before any rule below is applied.
                    otherPay.myClient.ClientDao.SendInOutMsg(plate, 1);
                }



                // isInPark starts true and is cleared only by the full-space rule. Later
                // exceptions can set it back to true. Its final value picks between the full-space
                // handling and the state switch at the end.
                bool isInPark = true;
                // The configurable checks run only for states outside this list. The excluded
                // states, including 免费车, keep isInPark true and go straight to the final switch,
                // where 免费车 is admitted and most of the others are refused.
                if (plate.plateState != EnumUtil.TPARK_PLATE_STATE.免费车 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.预授权 &&
                    plate.plateState != EnumUtil.TPARK_PLATE_STATE.出入间隔限制 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.临停车有预交 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.长租临租过期
                    && plate.plateState != EnumUtil.TPARK_PLATE_STATE.访问车未授权 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.无牌车未触发地感 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.黑名单禁停有效)
                {
                    #region 入场先支付后出场定制
                    // Pay-before-entry lanes. When the global mode and the lane's
                    // inControlPayCharge are both 1 and the plate carries a positive preId, the
                    // car is admitted at once and every remaining check is skipped.
                    if (ParkConfig.ParkPayForm_InPayMode == 1)
                    {
                        if (controlList[index].controlOther.inControlPayCharge == 1)
                        {
                            if (plate.preId > 0)
                            {
                                RunLog.Save(plate.plateNumber + "|入场缴费时，先支付后入场");
                                // The pre-entry message is sent before the save, so the lane shows
                                // it even if the save fails and the gate stays closed.
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                // Only Code 1 opens the gate. Otherwise the DAO message replaces
                                // resultContent so the UI shows why the car was not let in.
                                if (sucessResult.Code == 1)
                                {
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                }
                                else
                                {
                                    plate.resultContent = sucessResult.Message;
                                }
                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                return;
                            }
                        }
                    }
                    #endregion

                    #region 定制接口49
                    // Start of an else-if chain of platform integrations. Only the first branch
                    // whose switch and conditions match runs. If JieKou49 matches an inWay 1
                    // non-VIP car, none of the later integrations is consulted, even when their
                    // own switches are on.
                    if (ParkConfig.ParkServer_DingZhi_JieKou49_Open == 1 && plate.inWay == 1 && !plate.isVIP)
                    {
                        DateTime beginTime, endTime;
                        // Today's date plus the configured begin and end clock times form the
                        // daily restricted window. If a time string does not parse, TryParse
                        // leaves DateTime.MinValue, so a bad end time makes the window empty and
                        // nothing is restricted.
                        DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou49_beginTime, out beginTime);
                        DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou49_endTime, out endTime);
                        // openFlag true means now lies inside the window, which here means the
                        // restriction applies. Example: begin 08:00 and end 18:00 restrict a 10:00
                        // arrival but not a 19:00 one.
                        bool openFlag = DateTime.Now >= beginTime && DateTime.Now <= endTime;

                        // With JieKou49_OpenPark on, a date-and-time range replaces the daily
                        // window and its meaning is inverted. Inside that range the restriction is
                        // lifted; outside it the restriction applies at any time of day.
                        if (ParkConfig.ParkServer_DingZhi_JieKou49_OpenPark == 1)
                        {
                            DateTime.TryParse(ParkConfig.ParkServer_DingZhi_JieKou49_openBeginDate + " " + ParkConfig.ParkServer_DingZhi_JieKou49_openBeginTime, out beginTime);
                            DateTime.TryParse(ParkConfig.ParkServer_DingZhi_JieKou49_openEndDate + " " + ParkConfig.ParkServer_DingZhi_JieKou49_openEndTime, out endTime);
                            openFlag = DateTime.Now >= beginTime && DateTime.Now <= endTime;

                            if (openFlag)
                            {
                                // The flip makes the later test read "restricted" in both modes,
                                // so only one refusal block is needed below.
                                openFlag = false;
                            }
                            else
                            {
                                openFlag = true;
                            }
                        }
                        if (openFlag)
                        {
                            // Only authType 0 cars are refused. Authorised cars leave the chain
                            // and continue with the cloud, card and capacity checks.
                            if (plate.authType == 0)
                            {
                                msg.content = "工作时间,临时车禁止入场";
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(onInOutParkUI, plate, index);
                                return;
                            }
                        }
                    }
                    #endregion
                    else if (ParkConfig.ParkServer_DingZhi_JieKou6_Open == 1 && !plate.isVIP)
                    {
                        // JieKou6 decides entry completely for non-VIP cars. true admits through
                        // the normal save-then-open sequence and false refuses. Either way the
                        // method returns, so no later check runs for these cars.
                        if (Park_charge.otherPay.定制项目.接口6_平台确认开闸.DingZhi_JieKou6_Upload.OpenGate(plate.plateNumber, 1))
                        {
                            #region 正常入场
                            // Standard admission sequence used throughout the method: show the
                            // pre-entry message, save the entry record, then send the gate-open
                            // command and park voice only when the save returned Code 1. A failed
                            // save keeps the barrier closed and puts the DAO message into
                            // resultContent for the UI.
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                            if (sucessResult.Code == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = sucessResult.Message;
                            }
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            #endregion
                        }
                        else
                        {
                            // A false answer from OpenGate is shown with a fixed text, since that
                            // call returns no reason.
                            msg.content = "系统拒绝开闸";
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                        }
                        // Reached after the successful admission inside the true branch, so both
                        // outcomes end processing here.
                        return;
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou19_Open == 1 && plate.inWay == 1 && !plate.isVIP)
                    {
                        // JieKou19 only vetoes inWay 1 non-VIP cars. A true answer logs and lets
                        // the remaining checks decide, and false refuses and returns.
                        if (Park_charge.otherPay.定制项目.接口19_门禁开闸接口.DingZhi_JieKou19_Upload.OpenGate(plate.plateNumber, 1))
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测不允许放行,系统拒绝开闸");
                            msg.content = "系统拒绝开闸";
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1 && !plate.isVIP)
                    {
                        // JieKou12 returns a permission object for direction 1, the plate and its
                        // colour. data false refuses with the platform message.
                        Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统.DingZhi_JieKou12_Upload.PermissionInfo permission = Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统.DingZhi_JieKou12_Upload.carPermission(1, plate.plateNumber, plate.plateColor);
                        if (permission.data)
                        {
                            // data true with allowLog copies the platform's parameter into
                            // parameterInfo and continues. data true without allowLog sends the
                            // gate-open command, shows permission.msg through the refusal display
                            // and returns without saving an entry record.
                            if (permission.allowLog)
                            {
                                RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                                // parameterInfo from the platform is used by the ledger LED
                                // layouts in the final switch. It does not change plateState here.
                                plate.parameterInfo = permission.parameter;
                            }
                            else
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                msg.content = permission.msg;
                                RunLog.Save(plate.plateNumber + "|" + permission.msg);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                            }

                        }
                        else
                        {
                            msg.content = permission.msg;
                            RunLog.Save(plate.plateNumber + "|" + permission.msg);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1 && plate.inWay == 1 && !plate.isVIP)
                    {
                        // The entry is uploaded before the decision. The reply text is both the
                        // verdict and the reason.
                        string upload_info = Park_charge.otherPay.定制项目._2022.接口29_长沙环保平台进出上传.DingZhi_JieKou29_Upload.UploadCarInOut(plate, 1);
                        // A reply of exactly "成功" marks cardType 1 and continues. Any other text,
                        // empty included, is shown as the refusal reason and the method returns.
                        if ("成功".Equals(upload_info))
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                            plate.cardType = 1;
                        }
                        else
                        {
                            msg.content = upload_info;
                            RunLog.Save(plate.plateNumber + "|" + upload_info);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou30_Open == 1 && !plate.isVIP)
                    {
                        // JieKou30 branches on inWay. For values other than 2, vehicleCheck is
                        // called only for its effect on the static controlInfo, which is read
                        // right after.
                        if (plate.inWay != 2)
                        {
                            Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传.DingZhi_JieKou30_Upload.vehicleCheck(plate.plateNumber, plate.plateColor, plate.InParkControlNumber + "");
                            // controlStatus 1 refuses. A null controlInfo, or any other status,
                            // lets the car continue with the remaining checks.
                            if (Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传.DingZhi_JieKou30_Upload.controlInfo != null && Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传.DingZhi_JieKou30_Upload.controlInfo.controlStatus == 1)
                            {
                                msg.content = "管控期间,禁止进出";
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                            }
                            else
                            {
                                RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                            }
                        }
                        else
                        {
                            // inWay 2 starts a recording instead of checking. The file path is
                            // ParkCameraVideoDir\<today as yyyy-MM-dd>\<lane
                            // name>\<plate>_<yyyyMMddHHmmss>.avi, and the day and lane folder is
                            // created when missing. No return follows, so the car still goes
                            // through the later checks and the final switch.
                            string photoDir2 = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                            if (!System.IO.Directory.Exists(photoDir2))
                            {
                                System.IO.Directory.CreateDirectory(photoDir2);
                            }
                            photoDir2 = photoDir2 + "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                            plate.videoUrl = photoDir2;
                            plate.videoBeginTime = DateTime.Now;
                            // The recording window starts now and lasts ParkCameraVideoTime
                            // seconds. The same bounds are stored on the plate and sent in the
                            // payload below.
                            plate.videoEndTime = DateTime.Now.AddSeconds(ParkConfig.ParkCameraVideoTime);
                            #region 录像
                            // The upload payload carries direction 1, the plate, colour, entry
                            // time, inParkId as text and the lane number, with both video bounds
                            // in yyyyMMddHHmmss text.
                            Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo data = new otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo();
                            data.passageDirection = 1;
                            data.licensePlate = plate.plateNumber;
                            data.plateColor = plate.plateColor;
                            data.passTime = plate.InParkTime;
                            data.id = plate.inParkId + "";
                            data.videoBeginTime = plate.videoBeginTime.ToString("yyyyMMddHHmmss");
                            data.videoEndTime = plate.videoEndTime.ToString("yyyyMMddHHmmss");
                            data.barrierCode = controlList[index].cNumber + "";
                            // The head photo is the lane camera image already attached to the
                            // plate. Its name is logged before the payload is sent.
                            data.headPhoto = plate.InParkControlImageName;
                            RunLog.Save(plate.plateNumber + "|车头照片：" + data.headPhoto);
                            data.bodyPhoto = "";
                            // bodyPhoto stays empty unless the snapshot taken from the lane's
                            // monitorIP into the name from GetPicUrlName reports "成功". The monitor
                            // picture name is kept on the plate either way.
                            plate.monitoringInPic = GetPicUrlName(plate.plateNumber);
                            if ("成功".Equals(unit.HKConUtil.GetPic(controlList[index].monitorIP, plate.monitoringInPic)))
                            {
                                data.bodyPhoto = plate.monitoringInPic;
                            }
                            RunLog.Save(plate.plateNumber + "|车身照片：" + data.bodyPhoto);

                            // StartVideo receives the lane, plate number, payload and target file.
                            // Recording and upload are handled there, and this method does not
                            // wait for a result.
                            unit.camera.CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, data, photoDir2);
                            #endregion
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou31_Open == 1 && !plate.isVIP)
                    {
                        // JieKou31 sends the plate, colour and lane number. Only a non-null answer
                        // with isControl 0 lets the car continue.
                        Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传.DingZhi_JieKou31_Upload.ControlVehicle controlVehicle = Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传.DingZhi_JieKou31_Upload.vehicleCheck(plate.plateNumber, plate.plateColor, plate.controlInfo.cNumber + "");
                        if (controlVehicle != null && controlVehicle.isControl == 0)
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                        }
                        else
                        {
                            // A null answer is refused with the fixed "请求超时" text, and a
                            // controlled vehicle with the platform's controlReason.
                            if (controlVehicle == null)
                            {
                                msg.content = "请求超时";
                            }
                            else
                            {
                                msg.content = controlVehicle.controlReason;
                            }
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1 && ParkConfig.ParkFix_TaiZhangCheck == 1 && !plate.isVIP)
                    {
                        // JieKou82 with the ledger check on. The car is held with a waiting
                        // message shown through the refusal display, and the UI is updated through
                        // onInOutParkUI_Public rather than BeginInvoke.
                        msg.content = "正在验证中,请等待确认";
                        msg.plateNumber = plate.plateNumber;
                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                        plate.resultContent = msg.content;
                        onInOutParkUI_Public(plate, index);
                        // vehicleCheck receives the plate object and lane index as well as the
                        // plate data. This method returns without opening the gate, leaving any
                        // further handling of the car to that call.
                        Park_charge.otherPay.定制项目._2023.接口82_安阳市台账上传.DingZhi_JieKou82_Upload.vehicleCheck(plate, index, plate.plateNumber, plate.plateColor, plate.controlInfo.cNumber + "");
                        return;
                    }
                    else if (ParkConfig.ParkServer_DingZhi_202211Open == 1 && !plate.isVIP && ParkConfig.ParkServer_DingZhi_202211MaxBalance > 0 && plate.inWay == 1)
                    {
                        if (plate.authTypeCode == 2)
                        {
                            if (plate.personInfo != null)
                            {
                                // A balance at or below minus the configured maximum is refused.
                                // Example: maximum 50 refuses at -50 and lets -49.99 go on to the
                                // later checks. Cars without personInfo are not checked.
                                if (plate.personInfo.plate.balance <= -1 * ParkConfig.ParkServer_DingZhi_202211MaxBalance)
                                {
                                    // The balance is rounded to two decimals for the displayed
                                    // arrears text.
                                    msg.content = "储值车欠费" + Math.Round(plate.personInfo.plate.balance, 2) + "元";
                                    RunLog.Save(plate.plateNumber + "|" + msg.content);
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                    plate.resultContent = msg.content;
                                    RunLog.Save(plate.plateNumber + "|" + msg.content);
                                    this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                                }
                            }
                        }
                    }

                    else if (ParkConfig.ParkServer_DingZhi_JieKou38_Open == 1 && !plate.isVIP)
                    {
                        // JieKou38 queries the platform with the whole plate. permit false refuses
                        // with a fixed text.
                        Park_charge.otherPay.定制项目._2022.接口38_西安弘迈对接平台.DingZhi_JieKou38_Upload.ResultInfo resultInfo = Park_charge.otherPay.定制项目._2022.接口38_西安弘迈对接平台.DingZhi_JieKou38_Upload.querypay(plate);
                        if (resultInfo.permit)
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                            // permit true continues. trustpay 1 sets autopay 1, and 2 or 3 set
                            // autopay 2 with a time limit. Other positive values leave the car
                            // unmarked.
                            if (resultInfo.trustpay > 0)
                            {
                                switch (resultInfo.trustpay)
                                {
                                    case 1:
                                        RunLog.Save(plate.plateNumber + "|无感车辆入场");
                                        plate.autopay = 1;
                                        break;
                                    case 2:
                                    case 3:
                                        RunLog.Save(plate.plateNumber + "|包月/免费车辆入场");
                                        // auto_limitTime is the whole minutes from now until
                                        // expired, truncated by the long cast, and negative when
                                        // expired has already passed. Example: 90.6 minutes ahead
                                        // gives 90.
                                        TimeSpan ts = resultInfo.expired - DateTime.Now;
                                        long limitMin = (long)ts.TotalMinutes;
                                        plate.autopay = 2;
                                        plate.auto_limitTime = limitMin;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else
                        {
                            msg.content = "平台禁止通行";
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                        }
                    }

                    #region 接口43
                    else if (ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1 && !plate.isVIP && !plate.isVisitorCar)
                    {
                        if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.出入间隔限制)
                        {
                            RunLog.Save(plate.plateNumber + "|出入间隔限制");
                            return;
                        }
                        // JieKou43 for non-VIP, non-visitor cars. The car is held with a waiting
                        // message and the UI is updated before the upload.
                        msg.content = "请等待确认";
                        msg.plateNumber = plate.plateNumber;
                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                        plate.resultContent = msg.content;
                        onInOutParkUI_Public(plate, index);
                        // UploadInOutData is sent with direction 1 and the method returns without
                        // opening the gate, so any admission must come from handling outside this
                        // method.
                        Park_charge.otherPay.定制项目._2023.接口43_铁运货场对接.DingZhi_JieKou43_Upload.UploadInOutData(plate, 1);
                        return;
                    }
                    #endregion

                    #region 接口74
                    else if (ParkConfig.ParkServer_DingZhi_JieKou74_Open == 1 && !plate.isVIP && !plate.isVisitorCar)
                    {
                        if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.出入间隔限制)
                        {
                            RunLog.Save(plate.plateNumber + "|出入间隔限制");
                            return;
                        }
                        // JieKou74 uses the same hold-then-upload pattern as JieKou43, with its
                        // own uploader and direction 1.
                        msg.content = "请等待确认";
                        msg.plateNumber = plate.plateNumber;
                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                        plate.resultContent = msg.content;
                        onInOutParkUI_Public(plate, index);
                        Park_charge.otherPay.定制项目._2023.DingZhi_JieKou74_Upload.UploadInOutData(plate, 1);
                        return;
                    }
                    #endregion

                    #region 接口44
                    else if (ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1 && !plate.isVIP && !plate.isVisitorCar)
                    {
                        // JieKou44 holds the car the same way. Its uploader also receives the lane
                        // index, so it can address this lane later.
                        msg.content = "请等待确认";
                        msg.plateNumber = plate.plateNumber;
                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                        plate.resultContent = msg.content;
                        onInOutParkUI_Public(plate, index);
                        Park_charge.otherPay.定制项目._2023.接口44_日照临港闸口对接.DingZhi_JieKou44_Upload.UploadInOutData(plate, 1, index);
                        return;
                    }
                    #endregion
                    #region 接口25
                    else if (ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1 && ParkConfig.ParkServer_DingZhi_JieKou25_PayOpen == 1 && !plate.isVIP && !plate.isVisitorCar)
                    {
                        // JieKou25 applies only when both its main switch and its pay switch are
                        // on. The car is held and UploadCarInPre receives the plate.
                        msg.content = "请等待确认";
                        msg.plateNumber = plate.plateNumber;
                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                        plate.resultContent = msg.content;
                        onInOutParkUI_Public(plate, index);
                        Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台.DingZhi_JieKou25_Upload.UploadCarInPre(plate);
                        return;
                    }
                    #endregion

                    #region 接口60
                    else if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1 && !plate.isVIP)
                    {
                        // JieKou60 reads the lane's breakState. 2 refuses with a record, 3 admits
                        // every car, and any other value holds non-visitors for confirmation while
                        // visitors are admitted.
                        if (controlList[index].breakState == 2)
                        {
                            msg.content = "平台禁止通行";
                            // This branch records the refusal as 其它规则处理 before the display, unlike
                            // most integration refusals above, which only log.
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                        }
                        else if (controlList[index].breakState == 3)
                        {
                            // breakState 3 admits through save-then-open but sends no park voice
                            // after opening.
                            RunLog.Save(plate.plateNumber + "|平台全面放开,自由通行");
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                            if (sucessResult.Code == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = sucessResult.Message;
                            }
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            return;
                        }
                        else
                        {
                            // With any other breakState, non-visitor cars are recorded and held
                            // with the waiting message.
                            if (!plate.isVisitorCar)
                            {
                                msg.content = "请等待确认";
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                msg.plateNumber = plate.plateNumber;
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                onInOutParkUI_Public(plate, index);
                                return;
                            }
                            else
                            {
                                // Visitor cars are admitted showing their current resultContent as
                                // the pre-entry text, without the park voice.
                                RunLog.Save(plate.plateNumber + "|允许入场：" + plate.resultContent);
                                msg.content = plate.resultContent;
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                if (sucessResult.Code == 1)
                                {
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                }
                                else
                                {
                                    plate.resultContent = sucessResult.Message;
                                }
                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                return;
                            }

                        }
                    }
                    #endregion

                    #region 接口66
                    else if (ParkConfig.ParkServer_DingZhi_JieKou66_Open == 1 && !plate.isVIP && plate.inWay == 1)
                    {
                        // JieKou66 applies to inWay 1 non-VIP cars and uploads the entry before
                        // deciding.
                        Park_charge.otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口.DingZhi_JieKou66_Upload.ResultVO resultVO = Park_charge.otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口.DingZhi_JieKou66_Upload.UploadInPark(plate);
                        if (resultVO != null)
                        {
                            // open "NO" refuses with the platform message and a record. Any other
                            // value keeps the platform message as resultContent and continues. A
                            // null reply skips both and the car continues unchanged.
                            if ("NO".Equals(resultVO.open))
                            {
                                msg.content = resultVO.msg;
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content); this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                            }
                            else
                            {
                                msg.content = resultVO.msg;
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|允许入场：" + plate.resultContent);
                            }
                        }
                    }
                    #endregion

                    #region 接口86
                    else if (ParkConfig.ParkServer_DingZhi_JieKou86_Open == 1 && !plate.isVIP)
                    {
                        // JieKou86 returns "type,message" text for direction 1.
                        string resul_86 = Park_charge.otherPay.定制项目._2024.接口86_企望WE系统API接口技术协议.DingZhi_JieKou86_Upload.checkOpenGate(plate, 1);
                        // Example: "成功,abc" admits the car showing abc, and any other first part
                        // refuses with the second part. The reply must contain a comma, because
                        // element 1 is read without a length check.
                        string[] re_86 = resul_86.Split(',');
                        string re_86_type = re_86[0];
                        string re_86_msg = re_86[1];
                        if ("成功".Equals(re_86_type))
                        {
                            // On success the platform message becomes both resultContent and the
                            // pre-entry text, and is replaced by the DAO message if the save
                            // fails.
                            plate.resultContent = re_86_msg;
                            RunLog.Save(plate.plateNumber + "|允许入场：" + plate.resultContent);
                            msg.content = plate.resultContent;
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                            if (sucessResult.Code == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = sucessResult.Message;
                            }
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            return;
                        }
                        else
                        {
                            msg.content = re_86_msg;
                            // The refusal is recorded as 其它规则处理 with the platform's message as the
                            // note.
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content); this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                        }
                    }
                    #endregion

                    #region 硅钢门禁对接
                    else if (ParkConfig.ParkServer_DingZhi_JieKou87_Open == 1 && !plate.isVIP)
                    {
                        // JieKou87 checks the plate for direction 1. A non-empty reply is stored
                        // as chassisNumber and the car is admitted with the fixed text "授权车辆".
                        string resul_87 = Park_charge.otherPay.定制项目._2024.接口87_硅钢门禁对接.DingZhi_JieKou87_Down.CheckPlate(plate.plateNumber, 1);
                        if (!string.IsNullOrEmpty(resul_87))
                        {
                            plate.chassisNumber = resul_87;
                            plate.resultContent = "授权车辆";
                            RunLog.Save(plate.plateNumber + "|允许入场：" + plate.resultContent);
                            msg.content = plate.resultContent;
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                            if (sucessResult.Code == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = sucessResult.Message;
                            }
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            return;
                        }
                        else
                        {
                            msg.content = "未获取通行权限";
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            // An empty reply refuses and posts the UI update first. chassisNumber
                            // is then cleared and the refused passage is uploaded with the lane's
                            // cIOType.
                            RunLog.Save(plate.plateNumber + "|" + msg.content); this.BeginInvoke(this.onInOutParkUI, plate, index);

                            plate.chassisNumber = "";
                            Park_charge.otherPay.定制项目._2024.接口87_硅钢门禁对接.DingZhi_JieKou87_Upload.UploadInOutData(plate, controlList[index].cIOType);
                            return;
                        }
                    }
                    #endregion

                    #region 按离场时长限制入场
                    else if (ParkConfig.FixLimitByHourOpen == 1 && !plate.isVIP)
                    {
                        if (plate.personInfo != null && plate.personInfo.plate != null)
                        {
                            // Re-entry time limit for non-VIP owner cars, active only with
                            // FixLimitByHourCar2 on and a positive FixLimitByHourCar2AuthType
                            // equal to the car's authType.
                            if (ParkConfig.FixLimitByHourCar2 == 1)
                            {
                                if (ParkConfig.FixLimitByHourCar2AuthType > 0)
                                {
                                    if (ParkConfig.FixLimitByHourCar2AuthType == plate.authType)
                                    {
                                        // The newest OutParkTime of the plate is read. A plate
                                        // with no out-park record returns empty and is not
                                        // checked.
                                        string checkHour = DBHelper.ExecuteValue("select OutParkTime from Sys_Park_OutParkRecords where plateNumber='" + (plate.plateNumber ?? "").Replace("'", "''") + "' ORDER BY OutParkTime desc ");
                                        if (!string.IsNullOrEmpty(checkHour))
                                        {
                                            DateTime checkTime;
                                            // An unparsable time leaves checkTime at
                                            // DateTime.MinValue, so the gap becomes very large and
                                            // the car is refused.
                                            DateTime.TryParse(checkHour, out checkTime);
                                            int checkMinute = (int)(DateTime.Now - checkTime).TotalMinutes;
                                            // More minutes since the last exit than freeTime hours
                                            // refuses entry. Example: freeTime 2 allows 120
                                            // minutes, so a car that left 150 minutes ago is
                                            // refused and one that left 100 minutes ago continues.
                                            if (checkMinute > plate.personInfo.plate.freeTime * 60)
                                            {
                                                msg.content = "禁止超过规定时间入场";
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                                plate.resultContent = msg.content;
                                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                return;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 接口95
                    else if (ParkConfig.ParkServer_DingZhi_JieKou95_Open == 1 && plate.authType == 0)
                    {
                        // JieKou95 applies to authType 0 cars whatever their VIP flag. A match
                        // with flag true admits the car at once as "酒店车辆".
                        Park_charge.otherPay.定制项目._2024.接口95_老干部活动中心.DingZhi_JieKou95_Upload.PlateHotelInfo hotelInfo = Park_charge.otherPay.定制项目._2024.接口95_老干部活动中心.DingZhi_JieKou95_Upload.CheckByPlate(plate);
                        if (hotelInfo != null && hotelInfo.flag)
                        {
                            plate.resultContent = "酒店车辆";
                            RunLog.Save(plate.plateNumber + "|允许入场：" + plate.resultContent);
                            msg.content = plate.resultContent;
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                            if (sucessResult.Code == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = sucessResult.Message;
                            }
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            return;
                        }
                        // When there is no match, resultContent becomes "非酒店车辆" and the UI is
                        // updated, but no return follows. The car still goes through the cloud,
                        // card and capacity rules and the final switch, which may admit it.
                        msg.content = "非酒店车辆";
                        plate.resultContent = msg.content;
                        RunLog.Save(plate.plateNumber + "|" + msg.content);
                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                    }
                    #endregion

                    else if (ParkConfig.ParkServer_DingZhi_JieKou100_Open == 1 && !plate.isVIP)
                    {
                        // JieKou100: non-visitor cars are recorded and held with the waiting
                        // message. Visitor cars are admitted showing their current resultContent,
                        // with no park voice.
                        if (!plate.isVisitorCar)
                        {
                            msg.content = "请等待确认";
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                            msg.plateNumber = plate.plateNumber;
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            onInOutParkUI_Public(plate, index);
                            return;
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|允许入场：" + plate.resultContent);
                            msg.content = plate.resultContent;
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                            if (sucessResult.Code == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = sucessResult.Message;
                            }
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            return;
                        }
                    }


                    #region 接口104
                    else if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1 && !plate.isVIP)
                    {
                        // JieKou104 splits on inWay. For inWay 1 the platform is asked with plate,
                        // colour and lane number.
                        if (plate.inWay == 1)
                        {
                            Park_charge.otherPay.定制项目._2024.DingZhi_JieKou104_Upload.ControlVehicle controlVehicle = Park_charge.otherPay.定制项目._2024.DingZhi_JieKou104_Upload.vehicleCheck(plate.plateNumber, plate.plateColor, plate.InParkControlNumber + "");
                            // barrierStatus 1 continues and logs the reason. Another non-null
                            // answer refuses with controlReason. A null answer continues
                            // unchecked.
                            if (controlVehicle != null && controlVehicle.barrierStatus == 1)
                            {
                                RunLog.Save(plate.plateNumber + "|允许入场：" + controlVehicle.controlReason);
                            }
                            else if (controlVehicle != null)
                            {
                                msg.content = controlVehicle.controlReason;
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                            }
                        }
                        else if (plate.inWay == 2)
                        {
                            // inWay 2 records video into the same dated lane folder and file
                            // pattern as the JieKou30 branch, without the head and body photos.
                            string photoDir2 = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                            if (!System.IO.Directory.Exists(photoDir2))
                            {
                                System.IO.Directory.CreateDirectory(photoDir2);
                            }
                            photoDir2 = photoDir2 + "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                            plate.videoUrl = photoDir2;
                            plate.videoBeginTime = DateTime.Now;
                            plate.videoEndTime = DateTime.Now.AddSeconds(ParkConfig.ParkCameraVideoTime);
                            #region 录像
                            Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo data = new otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo();
                            data.passageDirection = 1;
                            data.licensePlate = plate.plateNumber;
                            data.plateColor = plate.plateColor;
                            data.passTime = plate.InParkTime;
                            data.id = plate.inParkId + "";
                            data.videoBeginTime = plate.videoBeginTime.ToString("yyyyMMddHHmmss");
                            data.videoEndTime = plate.videoEndTime.ToString("yyyyMMddHHmmss");
                            data.barrierCode = controlList[index].cNumber + "";

                            unit.camera.CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, data, photoDir2);
                            #endregion
                            // After the recording starts, the refusal text is shown and the UI
                            // updated. No return follows, so the remaining checks and the final
                            // switch still run for this plate.
                            msg.content = "车辆违规放行";
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                        }
                    }
                    #endregion

                    #region 接口116
                    else if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1 && !plate.isVIP)
                    {
                        // JieKou116 does only the inWay 2 recording and refusal display of
                        // JieKou104. It also has no return, and other inWay values pass through
                        // untouched.
                        if (plate.inWay == 2)
                        {
                            string photoDir2 = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                            if (!System.IO.Directory.Exists(photoDir2))
                            {
                                System.IO.Directory.CreateDirectory(photoDir2);
                            }
                            photoDir2 = photoDir2 + "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                            plate.videoUrl = photoDir2;
                            plate.videoBeginTime = DateTime.Now;
                            plate.videoEndTime = DateTime.Now.AddSeconds(ParkConfig.ParkCameraVideoTime);
                            #region 录像
                            Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo data = new otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo();
                            data.passageDirection = 1;
                            data.licensePlate = plate.plateNumber;
                            data.plateColor = plate.plateColor;
                            data.passTime = plate.InParkTime;
                            data.id = plate.inParkId + "";
                            data.videoBeginTime = plate.videoBeginTime.ToString("yyyyMMddHHmmss");
                            data.videoEndTime = plate.videoEndTime.ToString("yyyyMMddHHmmss");
                            data.barrierCode = controlList[index].cNumber + "";

                            unit.camera.CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, data, photoDir2);
                            #endregion
                            msg.content = "车辆违规放行";
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                        }
                    }
                    #endregion

                    #region 接口120
                    //通道入场检测
                    else if (ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1 && ParkConfig.ParkFix_TaiZhangCheck == 1 && !plate.isVIP)
                    {
                        // JieKou120 with the ledger check on holds every non-VIP car with the
                        // scan-to-register prompt and returns without opening. Nothing further in
                        // this method admits the car.
                        msg.content = "请扫码登记进出";
                        msg.plateNumber = plate.plateNumber;
                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                        plate.resultContent = msg.content;
                        onInOutParkUI_Public(plate, index);
                        return;
                    }
                    #endregion

                    #region 2025-05-29 湖南环保门禁台账对接
                    else if (ParkConfig.ParkServer_DingZhi_JieKou123_Open == 1 && !plate.isVIP)
                    {
                        if (plate.inWay == 1)
                        {
                            // JieKou123 checks inWay 1 cars. ret defaults to 2 and is replaced by
                            // a parsable data value only when Code is 1 and data is present.
                            Park_common.entity.unit.ResultVO result = Park_charge.otherPay.定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.UploadInOutCheck(plate, 1);
                            int ret = 2;
                            if (result != null && result.Code == 1 && result.data != null)
                            {
                                if (!int.TryParse(result.data.ToString(), out ret))
                                {
                                    ret = 2;
                                }
                            }
                            // Entry continues only when Code is 1 and ret is 0. Example: Code 1
                            // with data "0" continues, and Code 1 with data "1" is refused. Any
                            // refused non-null reply shows the platform Message. A null reply
                            // continues unchecked.
                            if (result != null && result.Code == 1 && ret == 0)
                            {
                                RunLog.Save(plate.plateNumber + "|允许入场：" + result.Message);
                            }
                            else if (result != null)
                            {
                                if (ret != 0)
                                {
                                    msg.content = result.Message;
                                }
                                else
                                {
                                    msg.content = "禁止通行";
                                }
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                return;
                            }

                        }
                    }
                    #endregion
                    #region 2025年6月2日门禁监管平台接口

                    else if (ParkConfig.ParkServer_DingZhi_JieKou127_Open == 1 && !plate.isVIP)
                    {
                        if (plate.inWay == 1)
                        {
                            // JieKou127 for inWay 1 cars: Code 1 continues, any other non-null
                            // reply refuses with the platform Message, and a null reply continues
                            // unchecked.
                            Park_common.entity.unit.ResultVO result = Park_charge.otherPay.定制项目._2025.接口127_荆门门禁平台对接.DingZhi_JieKou127_Upload.UploadInOutCheck(plate, 1);
                            if (result != null && result.Code == 1)
                            {
                                RunLog.Save(plate.plateNumber + "|允许入场：" + result.Message);
                            }
                            else
                            {
                                if (result != null)
                                {
                                    if (result.Code != 1)
                                    {
                                        msg.content = result.Message;
                                    }
                                    else
                                    {
                                        msg.content = "禁止通行";
                                    }
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                    plate.resultContent = msg.content;
                                    RunLog.Save(plate.plateNumber + "|" + msg.content);
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    return;
                                }
                            }

                        }
                    }
                    #endregion

                    #region 2025-06-03
                    // 辽源 化工产业园
                    else if (ParkConfig.ParkServer_DingZhi_JieKou128_Open == 1 && !plate.isVIP)
                    {
                        // JieKou128 uploads every non-VIP entry whatever its inWay and applies the
                        // same rule: Code 1 continues, another non-null reply refuses, a null
                        // reply continues.
                        Park_common.entity.unit.ResultVO result = Park_charge.otherPay.定制项目._2025.接口128_辽源高新区化工产业园管控平台.DingZhi_JieKou128_Upload.UploadInOutData(plate, 1);
                        if (result != null && result.Code == 1)
                        {
                            RunLog.Save(plate.plateNumber + "|允许入场：" + result.Message);
                        }
                        else
                        {
                            if (result != null)
                            {
                                if (result.Code != 1)
                                {
                                    msg.content = result.Message;
                                }
                                else
                                {
                                    msg.content = "禁止通行";
                                }
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                return;
                            }
                        }
                    }
                    #endregion

                    //判断是否授权
                    #region 云平台开闸确认
                    if (Park_common.entity.otherPay.JaldeViaInfo.checkOpenGate == 1)
                    {
                        // Cloud gate confirmation sits outside the integration chain, so it runs
                        // after whichever branch passed the car. It applies only to non-VIP inWay
                        // 1 cars.
                        if (plate.inWay == 1)
                        {
                            if (!plate.isVIP)
                            {
                                Park_common.entity.unit.ResultVO resultVO = Park_charge.otherPay.pas.Upload_Pas.checkOpenGate(plate, 1);
                                // Code 0 admits at once. Code 1 refuses, using "系统拒绝开闸" when the
                                // platform sends no message. Any other code falls through to the
                                // remaining checks.
                                if (resultVO.Code == 0)
                                {
                                    #region 正常入场
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                    sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                    if (sucessResult.Code == 1)
                                    {
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                    }
                                    else
                                    {
                                        plate.resultContent = sucessResult.Message;
                                    }
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    #endregion
                                    return;
                                }
                                else if (resultVO.Code == 1)
                                {
                                    #region 拒绝通行
                                    if (string.IsNullOrEmpty(resultVO.Message))
                                    {
                                        resultVO.Message = "系统拒绝开闸";
                                    }
                                    msg.content = resultVO.Message;
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                    plate.resultContent = msg.content;
                                    RunLog.Save(plate.plateNumber + "|" + msg.content);
                                    this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                                    #endregion
                                }

                            }

                        }
                    }
                    #endregion

                    //制控卡
                    #region 制卡控制

                    if (ParkConfig.ParkPlate_ControlCard_Open == 1)
                    {
                        // Card-and-plate pairing, control card mode 2: a car needs both a card
                        // swipe and a plate read on the same lane within 15 minutes.
                        // cardOrPlateList keeps the pending half per lane index.
                        if (ParkConfig.ParkPlate_ControlCardCheck == 2)
                        {
                            // Pairing applies only to cars with personInfo, its plate and a
                            // non-empty cardNumber. Others skip straight to the inWay 15 reset
                            // below.
                            if (plate.personInfo != null && plate.personInfo.plate != null && !string.IsNullOrEmpty(plate.cardNumber))
                            {
                                if (cardOrPlateList != null)
                                {
                                    // inWay 15 is the value given to the merged event built below,
                                    // so that event is not paired a second time.
                                    if (plate.inWay != 15)
                                    {
                                        // A swipe fills or refreshes the card half of the lane's
                                        // entry, and any other inWay fills the plate half. A
                                        // refresh overwrites the older time, so only the newest
                                        // read of each kind counts.
                                        if (plate.inWay == 5)
                                        {
                                            //刷卡
                                            if (cardOrPlateList.ContainsKey(index))
                                            {
                                                cardOrPlateList[index].cardNumber = plate.cardNumber;
                                                cardOrPlateList[index].cardTime = DateTime.Now;
                                            }
                                            else
                                            {
                                                Form_Main.CardOrPlate cardOrPlate = new Form_Main.CardOrPlate();
                                                cardOrPlate.cardNumber = plate.cardNumber;
                                                cardOrPlate.cardTime = DateTime.Now;
                                                cardOrPlateList.Add(index, cardOrPlate);
                                            }
                                        }
                                        else
                                        {
                                            //识别车牌
                                            if (cardOrPlateList.ContainsKey(index))
                                            {
                                                cardOrPlateList[index].plateNumber = plate.plateNumber;
                                                cardOrPlateList[index].plateTime = DateTime.Now;
                                            }
                                            else
                                            {
                                                Form_Main.CardOrPlate cardOrPlate = new Form_Main.CardOrPlate();
                                                cardOrPlate.plateNumber = plate.plateNumber;
                                                cardOrPlate.plateTime = DateTime.Now;
                                                cardOrPlateList.Add(index, cardOrPlate);
                                            }
                                        }
                                        // checkCardPlate codes: 0 both halves present and close
                                        // enough, 1 card missing, 2 plate missing, 3 both present
                                        // but more than 15 minutes apart.
                                        int checkCardPlate = 0;
                                        if (cardOrPlateList.ContainsKey(index))
                                        {
                                            Form_Main.CardOrPlate cardOrPlate = cardOrPlateList[index];
                                            // The pending pair is logged as JSON before it is
                                            // judged, so both halves and their times appear in the
                                            // run log.
                                            RunLog.Save("刷卡校验：" + plate.plateNumber + "|" + Newtonsoft.Json.JsonConvert.SerializeObject(cardOrPlate));
                                            if (string.IsNullOrEmpty(cardOrPlate.cardNumber))
                                            {
                                                checkCardPlate = 1;
                                            }
                                            else if (string.IsNullOrEmpty(cardOrPlate.plateNumber))
                                            {
                                                checkCardPlate = 2;
                                            }
                                            else if (!string.IsNullOrEmpty(cardOrPlate.cardNumber) && !string.IsNullOrEmpty(cardOrPlate.plateNumber))
                                            {
                                                // The gap is measured in whichever direction is
                                                // positive. Example: card at minute 0 and plate at
                                                // minute 14 gives 0; plate at minute 16 gives 3 and
                                                // the entry is dropped, so both must be read again.
                                                if (cardOrPlate.plateTime > cardOrPlate.cardTime)
                                                {
                                                    if ((cardOrPlate.plateTime - cardOrPlate.cardTime).TotalMinutes > 15)
                                                    {
                                                        checkCardPlate = 3;
                                                        cardOrPlateList.Remove(index);
                                                    }
                                                }
                                                else
                                                {
                                                    if ((cardOrPlate.cardTime - cardOrPlate.plateTime).TotalMinutes > 15)
                                                    {
                                                        checkCardPlate = 3;
                                                        cardOrPlateList.Remove(index);
                                                    }
                                                }
                                            }
                                            // A complete pair removes the lane entry and builds a
                                            // new PlateInfo with inWay 15, then hands it to
                                            // ReceivePlate and returns.
                                            if (checkCardPlate == 0)
                                            {
                                                cardOrPlateList.Remove(index);
                                                Park_common.entity.chargeSys.PlateInfo plateInfo = new Park_common.entity.chargeSys.PlateInfo();
                                                // If the swipe completed the pair, the plate number
                                                // comes from the earlier read and the image from
                                                // ICECapture(index). If the plate read completed it,
                                                // the card number comes from the swipe and the lane
                                                // image is reused.
                                                if (plate.inWay == 5)
                                                {
                                                    plate.plateNumber = cardOrPlate.plateNumber;
                                                    plateInfo.ImgUrl = ICECapture(index);
                                                }
                                                else
                                                {
                                                    plate.cardNumber = cardOrPlate.cardNumber;
                                                    plateInfo.ImgUrl = plate.InParkControlImageName;
                                                }
                                                plateInfo.cardNumber = plate.cardNumber;
                                                plateInfo.VNumber = plate.plateNumber;
                                                // The merged event always carries the colour "蓝色"
                                                // whatever colour was recognised.
                                                plateInfo.PlateColor = "蓝色";
                                                plateInfo.Index = index;
                                                plateInfo.CameraIP = controlList[index].cCameraIP;
                                                plateInfo.inWay = 15;

                                                ReceivePlate(plateInfo);

                                                return;
                                            }

                                        }
                                        // An incomplete or expired pair refuses this read with a
                                        // prompt: 1 asks for the card, 2 for the plate, 3 for both
                                        // again. The pending half stays stored for 1 and 2 so the
                                        // next read can complete it.
                                        if (checkCardPlate > 0)
                                        {
                                            switch (checkCardPlate)
                                            {
                                                case 1:
                                                    msg.content = "请刷卡";
                                                    break;
                                                case 2:
                                                    msg.content = "请识别车牌";
                                                    break;
                                                case 3:
                                                    msg.content = "请重新刷卡和识别车牌";
                                                    if (cardOrPlateList.ContainsKey(index))
                                                    {
                                                        cardOrPlateList.Remove(index);
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                            // The refusal is recorded as 刷卡否 with the prompt text
                                            // before it is displayed and posted to the UI.
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.刷卡否, msg.content);
                                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            return;
                                        }

                                    }
                                }

                            }
                            // The merged event with inWay 15 is turned back into a card entry
                            // (inWay 5), and any leftover lane entry is dropped before the
                            // remaining checks run.
                            if (plate.inWay == 15)
                            {
                                plate.inWay = 5;
                                if (cardOrPlateList.ContainsKey(index))
                                {
                                    cardOrPlateList.Remove(index);
                                }
                            }

                        }

                    }

                    #endregion

                    //二维码控制
                    #region 健康码车道控制
                    if (ParkConfig.ParkCamera_healthCode_Open == 1)
                    {
                        // Health-code pairing for entry lanes (ioType1). Which cars must pair is
                        // set per group: authType1 covers authType 0, authType2 authorised non-VIP
                        // cars, authType3 authorised VIP cars.
                        if (ParkConfig.ParkCamera_healthCode_ioType1 == 1)
                        {
                            if ((ParkConfig.ParkCamera_healthCode_authType1 == 1 && plate.authType == 0) || (ParkConfig.ParkCamera_healthCode_authType2 == 1 && plate.authType > 0 && !plate.isVIP) || (ParkConfig.ParkCamera_healthCode_authType3 == 1 && plate.authType > 0 && plate.isVIP))
                            {
                                if (healthCodeOrPlateList != null)
                                {
                                    // healthCodeOrPlateList holds the pending halves per lane.
                                    // inWay 20 marks the merged event and skips pairing, and inWay
                                    // 19 is a code scan.
                                    if (plate.inWay != 20)
                                    {
                                        if (plate.inWay == 19)
                                        {
                                            // A code scan puts the colour text into resultContent
                                            // and fills or refreshes the code half, including
                                            // codeDBID. cardTime is reused as the scan time.
                                            plate.resultContent = "健康码颜色--> " + plate.codeColorStr;
                                            //二维码识别
                                            if (healthCodeOrPlateList.ContainsKey(index))
                                            {
                                                healthCodeOrPlateList[index].codeColor = plate.codeColor;
                                                healthCodeOrPlateList[index].codeColorStr = plate.codeColorStr;
                                                healthCodeOrPlateList[index].codeDBID = plate.codeDBID;
                                                healthCodeOrPlateList[index].cardTime = DateTime.Now;
                                            }
                                            else
                                            {
                                                Park_common.entity.park.healthCodeOrPlate cardOrPlate = new Park_common.entity.park.healthCodeOrPlate();
                                                cardOrPlate.codeColor = plate.codeColor;
                                                cardOrPlate.codeColorStr = plate.codeColorStr;
                                                cardOrPlate.codeDBID = plate.codeDBID;
                                                cardOrPlate.cardTime = DateTime.Now;
                                                healthCodeOrPlateList.Add(index, cardOrPlate);
                                            }
                                        }
                                        else
                                        {
                                            //识别车牌
                                            if (healthCodeOrPlateList.ContainsKey(index))
                                            {
                                                // A plate read fills or refreshes the plate half
                                                // only, leaving any stored code data untouched.
                                                healthCodeOrPlateList[index].plateNumber = plate.plateNumber;
                                                healthCodeOrPlateList[index].plateTime = DateTime.Now;
                                            }
                                            else
                                            {
                                                Park_common.entity.park.healthCodeOrPlate cardOrPlate = new Park_common.entity.park.healthCodeOrPlate();
                                                cardOrPlate.plateNumber = plate.plateNumber;
                                                cardOrPlate.plateTime = DateTime.Now;
                                                healthCodeOrPlateList.Add(index, cardOrPlate);
                                            }

                                        }
                                        // Result codes: 1 no code colour yet (codeColor below 0),
                                        // 4 a colour other than 1, 2 no plate yet, 3 both present
                                        // but more than 5 minutes apart, 0 a usable pair.
                                        int checkCardPlate = 0;
                                        if (healthCodeOrPlateList.ContainsKey(index))
                                        {
                                            Park_common.entity.park.healthCodeOrPlate cardOrPlate = healthCodeOrPlateList[index];
                                            // The colour tests come first, so a disallowed colour
                                            // is refused even before a plate has been read.
                                            if (cardOrPlate.codeColor < 0)
                                            {
                                                checkCardPlate = 1;
                                            }
                                            else if (cardOrPlate.codeColor >= 0 && cardOrPlate.codeColor != 1)
                                            {
                                                checkCardPlate = 4;
                                            }
                                            else if (string.IsNullOrEmpty(cardOrPlate.plateNumber))
                                            {
                                                checkCardPlate = 2;
                                            }
                                            else if (cardOrPlate.codeColor >= 0 && !string.IsNullOrEmpty(cardOrPlate.plateNumber))
                                            {
                                                if (cardOrPlate.plateTime > cardOrPlate.cardTime)
                                                {
                                                    // Example: scan at minute 0 and plate at minute 4
                                                    // pairs; plate at minute 6 gives 3 and drops the
                                                    // entry.
                                                    if ((cardOrPlate.plateTime - cardOrPlate.cardTime).TotalMinutes > 5)
                                                    {
                                                        checkCardPlate = 3;
                                                        healthCodeOrPlateList.Remove(index);
                                                    }
                                                }
                                                else
                                                {
                                                    if ((cardOrPlate.cardTime - cardOrPlate.plateTime).TotalMinutes > 5)
                                                    {
                                                        checkCardPlate = 3;
                                                        healthCodeOrPlateList.Remove(index);
                                                    }
                                                }
                                            }
                                            // A usable pair builds a PlateInfo with inWay 20 and
                                            // passes it to ReceivePlate, then returns. The lane
                                            // entry is kept because the inWay 20 step below copies
                                            // the code data from it.
                                            if (checkCardPlate == 0)
                                            {
                                                Park_common.entity.chargeSys.PlateInfo plateInfo = new Park_common.entity.chargeSys.PlateInfo();
                                                if (plate.inWay == 19)
                                                {
                                                    // If the scan completed the pair, the plate number
                                                    // comes from the earlier read and the image from
                                                    // ICECapture. Otherwise the stored colour is copied
                                                    // to the plate and the lane image is reused.
                                                    plate.plateNumber = cardOrPlate.plateNumber;
                                                    plateInfo.ImgUrl = ICECapture(index);
                                                }
                                                else
                                                {
                                                    plate.codeColor = cardOrPlate.codeColor;
                                                    plateInfo.ImgUrl = plate.InParkControlImageName;
                                                }
                                                plateInfo.VNumber = plate.plateNumber;
                                                plateInfo.PlateColor = "蓝色";
                                                plateInfo.Index = index;
                                                plateInfo.CameraIP = controlList[index].cCameraIP;
                                                plateInfo.inWay = 20;
                                                ReceivePlate(plateInfo);
                                                return;
                                            }

                                        }
                                        // Refusals show a prompt per code. Codes 3 and 4 drop the
                                        // pending entry.
                                        if (checkCardPlate > 0)
                                        {
                                            switch (checkCardPlate)
                                            {
                                                case 1:
                                                    msg.content = "请扫健康码";
                                                    break;
                                                case 2:
                                                    // For codes 2 and 4, plateNumber is replaced with
                                                    // the colour text, so the record and the display
                                                    // show the colour instead of a plate.
                                                    plate.plateNumber = plate.codeColorStr;
                                                    msg.content = "请识别车牌";
                                                    break;
                                                case 3:
                                                    msg.content = "请重新扫健康码和识别车牌";
                                                    if (healthCodeOrPlateList.ContainsKey(index))
                                                    {
                                                        healthCodeOrPlateList.Remove(index);
                                                    }
                                                    break;
                                                case 4:
                                                    plate.plateNumber = plate.codeColorStr;
                                                    msg.content = plate.codeColorStr + ",禁止通行";
                                                    if (healthCodeOrPlateList.ContainsKey(index))
                                                    {
                                                        healthCodeOrPlateList.Remove(index);
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                            // inWay becomes 8 before the event is recorded as
                                            // 否规定健康码进出, so the record never carries 19 or 20.
                                            plate.inWay = 8;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.否规定健康码进出, msg.content);
                                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            return;
                                        }

                                    }
                                }

                            }


                        }
                        // The merged event continues as inWay 8, with the colour, colour text and
                        // codeDBID copied from the pending entry, which is then removed.
                        if (plate.inWay == 20)
                        {
                            plate.inWay = 8;
                            if (healthCodeOrPlateList.ContainsKey(index))
                            {
                                plate.codeColorStr = healthCodeOrPlateList[index].codeColorStr;
                                plate.codeColor = healthCodeOrPlateList[index].codeColor;
                                plate.codeDBID = healthCodeOrPlateList[index].codeDBID;
                                healthCodeOrPlateList.Remove(index);
                            }
                        }

                    }

                    // A code scan never goes past this point on its own, whether or not
                    // health-code pairing is on; only a plate read can carry the car through.
                    if (plate.inWay == 19)
                    {
                        return;
                    }
                    #endregion


                    //道闸控制
                    #region 一进一出通道
                    if (ParkConfig.ParkOneChannelNoInOpen == 1)
                    {
                        //道闸对侧车道有入场车辆检测
                        int inIndex = -1;
                        // One-in-one-out lane: the opposite lane is the first other lane whose
                        // cNumber2 equals this lane's.
                        for (int i = 0; i < controlList.Count; i++)
                        {
                            if (controlList[i].cNumber2 == controlList[index].cNumber2 && i != index)
                            {
                                inIndex = i;
                                break;
                            }
                        }
                        if (inIndex >= 0)
                        {
                            // If the plate last stored for the opposite lane still has its
                            // inParkId in the in-park table, this car is refused. No opposite
                            // lane, or no stored plate, lets it pass.
                            if (InOutPlateList.ContainsKey(inIndex))
                            {
                                long inParkId = InOutPlateList[inIndex].inParkId;
                                // inParkId is reused to hold the row count, so a positive value
                                // only means that record still exists.
                                inParkId = DBHelper.ExecuteLongValue("select count(1) from Sys_Park_InParkRecords where id=" + inParkId + "");
                                if (inParkId > 0)
                                {
                                    msg.content = "出口正在缴费,请稍等";
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                    plate.resultContent = msg.content;
                                    this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                                }
                            }
                        }

                    }
                    else if (ParkConfig.ParkOneChannelOneCarIn == 1)
                    {
                        // One-car-on-bridge mode hands the decision to DZOneCarInUtil.check with
                        // direction 1. false refuses with a record.
                        bool oneFlag = unit.oneCarIn.DZOneCarInUtil.check(plate, 1);
                        if (!oneFlag)
                        {
                            msg.content = "桥上有车禁止通行";
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    else
                    if (ParkConfig.ParkOneChannelOneCarIn2 == 1)
                    {
                        // The second single-car mode refuses entry while any in-park record exists
                        // in ParkOneChannelOneCarInByAreaId. A value of 0 or less turns the check
                        // off.
                        if (ParkConfig.ParkOneChannelOneCarInByAreaId > 0)
                        {
                            int flage2 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where areaId=" + ParkConfig.ParkOneChannelOneCarInByAreaId);
                            if (flage2 > 0)
                            {
                                msg.content = "前方有车过来,禁止入场";
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                return;
                            }
                        }
                    }

                    #endregion

                    #region 车辆限制
                    // Vehicle restrictions apply only to non-VIP cars that are not flagged
                    // isParameterInfo and are outside the listed states, so ledger cars are
                    // exempt.
                    if (!plate.isVIP && !plate.isParameterInfo && plate.plateState != EnumUtil.TPARK_PLATE_STATE.免费车 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.预授权
                        && plate.plateState != EnumUtil.TPARK_PLATE_STATE.有台账不核验 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.黑名单禁停有效 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.预约车)
                    {
                        //周尾号禁止入场
                        if (ParkConfig.ParkServer_DingZhi_WeekAuth_Open == 1)
                        {
                            bool isOpenWeek = true;
                            // Tail-number ban by weekday. With the authTypeStr limit on, VIP1,
                            // VIP2 and 月租车A are exempt, compared after upper-casing authTypeStr.
                            if (ParkConfig.ParkServer_DingZhi_WeekAuth_authTypeLimit == 1)
                            {
                                if ("VIP1".Equals(plate.authTypeStr.ToUpper()) || "VIP2".Equals(plate.authTypeStr.ToUpper()) || "月租车A".Equals(plate.authTypeStr.ToUpper()))
                                {
                                    isOpenWeek = false;
                                }
                            }
                            if (isOpenWeek)
                            {
                                // CheckPlateByWeek decides whether the plate is banned today. A
                                // ban is recorded as 限制不能入场 and refused.
                                if (Park_charge_dao.plate.ParkPlateDao.CheckPlateByWeek(plate.plateNumber))
                                {
                                    msg.content = "此尾号车辆今天禁止入场";
                                    plate.resultContent = msg.content;
                                    unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.限制不能入场, msg.content);
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                    RunLog.Save(plate.plateNumber + "|" + msg.content);
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    return;
                                }
                            }
                        }


                        // Picks one restriction code from the lane's controlOther; the first match
                        // wins.
                        int limitType = 0;
                        // Order: limit1 for authType 0, limit2 for 储值车, limit3 for non-VIP
                        // monthly-type states, limit4 for 临停车不符合规则. A temporary car on a lane with
                        // limit1 set never reaches the colour check.
                        if (controlList[index].controlOther.limit1 > 0 && plate.authType == 0)
                        {
                            limitType = controlList[index].controlOther.limit1;
                        }
                        else if (controlList[index].controlOther.limit2 > 0 && plate.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                        {
                            limitType = controlList[index].controlOther.limit2;
                        }
                        else if (controlList[index].controlOther.limit3 > 0 && (plate.plateState == EnumUtil.TPARK_PLATE_STATE.月租车 || plate.plateState == EnumUtil.TPARK_PLATE_STATE.临停车有效固定 || (plate.plateState == EnumUtil.TPARK_PLATE_STATE.已入场车 && plate.authType > 0)) && !plate.isVIP)
                        {
                            limitType = controlList[index].controlOther.limit3;
                        }
                        else if (controlList[index].controlOther.limit4 > 0 && plate.plateState == EnumUtil.TPARK_PLATE_STATE.临停车不符合规则)
                        {
                            limitType = controlList[index].controlOther.limit4;
                        }
                        else if (plate.authType == 0 && plate.inWay != 3)
                        {
                            // Colour bans apply to authType 0 cars not entered with inWay 3 and
                            // always yield code 3. Colours compare exactly, so "绿色" here does not
                            // match "黄绿色".
                            if (controlList[index].controlOther.plateColorLimit1 == 1 && plate.plateColor.Equals("蓝色"))
                            {
                                limitType = 3;
                            }
                            else if (controlList[index].controlOther.plateColorLimit2 == 1 && plate.plateColor.Equals("黄色"))
                            {
                                limitType = 3;
                            }
                            else if (controlList[index].controlOther.plateColorLimit4 == 1 && plate.plateColor.Equals("黄绿色"))
                            {
                                limitType = 3;
                            }
                            else if (controlList[index].controlOther.plateColorLimit3 == 1 && plate.plateColor.Equals("绿色"))
                            {
                                limitType = 3;
                            }
                        }
                        if (limitType > 0)
                        {
                            // Code 1 records 特殊车入场, holds the car and opens the confirmation form
                            // through onOpenInParkForm. Code 2 refuses naming the plate state, and
                            // code 3 names the plate colour. Other codes fall through.
                            if (limitType == 1)
                            {
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "车道限制此类车辆需确认入场");
                                msg.content = "请等待确认";
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                            }
                            else if (limitType == 2)
                            {
                                msg.content = plate.plateState.ToString() + ",禁止入场";
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.限制不能入场, msg.content);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                            }
                            else if (limitType == 3)
                            {
                                msg.content = plate.plateColor.ToString() + "车牌临时车,禁止入场";
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.限制不能入场, msg.content);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(this.onInOutParkUI, plate, index); return;
                            }
                        }
                    }
                    #endregion



                    #region 地库A地面有车禁止入场
                    // On cParkType 1 lanes, stored-value cars are refused while the area named
                    // "地库A" has no free space.
                    if (ParkConfig.ParkAreaDingZhiNoAuthByChuZhi == 1)
                    {
                        if (plate.controlInfo.cParkType == 1)
                        {
                            if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                            {
                                int blankSpaceNumber = 0;
                                // The first area with that name is used. If no area has the name,
                                // blankSpaceNumber stays 0 and every such car is refused.
                                foreach (var park in parkAreasList)
                                {
                                    if ("地库A".Equals(park.Value.parkName))
                                    {
                                        blankSpaceNumber = park.Value.RemainCount;
                                        break;
                                    }
                                }
                                if (blankSpaceNumber <= 0)
                                {
                                    msg.content = "地库A车位满禁止入场";
                                    unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                    plate.resultContent = msg.content;
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    return;
                                }
                            }
                        }
                    }
                    #endregion

                    //判断剩余车位数量
                    #region 判断车位数量
                    if (parkAreasList[plate.controlInfo.cParkAreaId].RemainCount <= 0 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.免费车
                        && plate.plateState != EnumUtil.TPARK_PLATE_STATE.预授权 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.黑名单禁停有效 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.有台账不核验 && !plate.isVIP)
                    {
                        // Full-space rule for non-exempt, non-VIP cars when the lane's area shows
                        // 0 or fewer free spaces. Mode 2 blocks all of them, mode 3 allows only
                        // the categories switched on by InCar1 to InCar7, and any other value
                        // leaves isInPark true.
                        if (ParkConfig.ParkSpaceFull_InLimit == 2)
                        {
                            //满位禁行
                            isInPark = false;
                        }
                        else if (ParkConfig.ParkSpaceFull_InLimit == 3)
                        {
                            // openFlag collects the allowed categories. 已入场车 is always allowed
                            // here, through either the InCar1 test or its else branch. Example:
                            // InCar1 off and state 已入场车 gives true, while InCar1 off and state 临停车
                            // gives false unless a later switch allows it.
                            bool openFlag = false;
                            //满位允许放行
                            //临时车有效非预约
                            if (ParkConfig.ParkSpaceFull_InCar1 == 1 && ((plate.plateState == EnumUtil.TPARK_PLATE_STATE.临停车 || plate.plateState == EnumUtil.TPARK_PLATE_STATE.未授权车
                                || (plate.plateState == EnumUtil.TPARK_PLATE_STATE.已入场车 && plate.authType == 0) ||
                                (plate.plateState == EnumUtil.TPARK_PLATE_STATE.预约车 && plate.authType == 0) || plate.plateState == EnumUtil.TPARK_PLATE_STATE.访问车有效已授权) || plate.plateState == EnumUtil.TPARK_PLATE_STATE.访问车已过期))
                            {
                                openFlag = true;
                            }
                            else
                            {
                                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.已入场车)
                                {
                                    openFlag = true;
                                }
                            }
                            // InCar2 adds stored-value cars.
                            if (ParkConfig.ParkSpaceFull_InCar2 == 1)
                            {
                                //储值车
                                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                {
                                    openFlag = true;
                                }
                            }
                            // InCar3 adds monthly-type cars, authorised reserved cars and 临停车有效固定.
                            if (ParkConfig.ParkSpaceFull_InCar3 == 1)
                            {
                                //月租车及以上
                                if ((plate.plateState == EnumUtil.TPARK_PLATE_STATE.月租车 || (plate.plateState == EnumUtil.TPARK_PLATE_STATE.已入场车 && plate.authType > 0)
                                    || (plate.plateState == EnumUtil.TPARK_PLATE_STATE.预约车 && plate.authType > 0))
                                    || plate.plateState == EnumUtil.TPARK_PLATE_STATE.临停车有效固定)
                                {
                                    openFlag = true;
                                }
                            }
                            // InCar4 adds 临停车不符合规则 and authorised cars already inside.
                            if (ParkConfig.ParkSpaceFull_InCar4 == 1)
                            {
                                //月租车到期和预约车到期
                                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.临停车不符合规则
                                    || (plate.plateState == EnumUtil.TPARK_PLATE_STATE.已入场车 && plate.authType > 0))
                                {
                                    openFlag = true;
                                }
                            }
                            if (ParkConfig.ParkSpaceFull_InCar5 == 1)
                            {
                                //访客车
                                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.访问车有效已授权)
                                {
                                    openFlag = true;
                                }
                            }
                            // InCar6 adds only VIP monthly cars, and InCar7 adds cars entered with
                            // inWay 3.
                            if (ParkConfig.ParkSpaceFull_InCar6 == 1)
                            {
                                //特殊车辆
                                if ((plate.plateState == EnumUtil.TPARK_PLATE_STATE.月租车 && plate.isVIP))
                                {
                                    openFlag = true;
                                }
                            }
                            if (ParkConfig.ParkSpaceFull_InCar7 == 1)
                            {
                                //手输车
                                if (plate.inWay == 3)
                                {
                                    openFlag = true;
                                }
                            }
                            // The combined flag replaces isInPark, so a car matching no enabled
                            // category is treated as not fitting.
                            isInPark = openFlag;
                        }

                    }
                    #endregion

                    #region 小停车场固定车位有车辆可以入场控制
                    // Small-park exception. On cParkType 1 lanes, an authorised car refused for
                    // space is readmitted when any control in its person's auth groups has
                    // cParkType 2.
                    if (ParkConfig.ParkSpace_smallParkCanIn == 1 && !isInPark)
                    {
                        if (plate.controlInfo.cParkType == 1)
                        {
                            if (plate.authType > 0 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.未授权车)
                            {
                                if (Park_charge_dao.plate.ParkPlateDao.AuthGroupList != null && Park_charge_dao.plate.ParkPlateDao.AuthGroupList.Count > 0)
                                {
                                    // AuthGroupList is keyed by personInfo.id. A car whose person
                                    // has no entry, or an empty list, stays refused.
                                    if (Park_charge_dao.plate.ParkPlateDao.AuthGroupList.ContainsKey(plate.personInfo.id))
                                    {
                                        List<Park_charge_dao.plate.ParkPlateDao.AuthGroupControl> list = Park_charge_dao.plate.ParkPlateDao.AuthGroupList[plate.personInfo.id];
                                        if (list != null && list.Count > 0)
                                        {
                                            for (int i = 0; i < list.Count; i++)
                                            {
                                                if (list[i].cParkType == 2)
                                                {
                                                    isInPark = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 新能源车满位可入场区域
                    // New-energy exception. A car still refused is readmitted when its colour
                    // contains "绿色", which includes "黄绿色", and the lane's area id is in the comma
                    // list.
                    if (!isInPark)
                    {
                        if (ParkConfig.SpaceFull_newCarIn == 1)
                        {
                            if (!string.IsNullOrEmpty(ParkConfig.SpaceFull_newCarIn_areaKeys))
                            {
                                if (plate.plateColor.Contains("绿色"))
                                {
                                    // Each key is trimmed before comparing with the area id as
                                    // text. Example: keys "3, 7" admit a green plate on an area-7
                                    // lane.
                                    string[] ar = ParkConfig.SpaceFull_newCarIn_areaKeys.Split(',');
                                    for (int i = 0; i < ar.Length; i++)
                                    {
                                        string key = ar[i].Trim();
                                        if (key.Equals(plate.controlInfo.cParkAreaId + ""))
                                        {
                                            isInPark = true;
                                            break;
                                        }

                                    }
                                }
                            }

                        }
                    }
                    #endregion

                    #region 控制车位数值不能为0

                    // inParkFlag keeps yellow-green or green plates, per their settings, out of
                    // the temporary and fixed space-count checks below. It does not refuse them.
                    bool inParkFlag = true;
                    if (ParkConfig.ParkSpace_YGreenNoCannot == 1 && plate.plateColor.Equals("黄绿色"))
                    {
                        inParkFlag = false;
                    }
                    else if (ParkConfig.ParkSpace_GreenNoCannot == 1 && plate.plateColor.Equals("绿色"))
                    {
                        inParkFlag = false;
                    }

                    // The count checks run only for admitted, non-VIP cars outside the listed
                    // states. An exception inside is caught and ignored, so the car continues as
                    // if under the limit.
                    if (isInPark && inParkFlag && plate.plateState != EnumUtil.TPARK_PLATE_STATE.免费车 &&
                     plate.plateState != EnumUtil.TPARK_PLATE_STATE.预授权 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.黑名单禁停有效 &&
                     plate.plateState != EnumUtil.TPARK_PLATE_STATE.访问车有效已授权 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.有台账不核验 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.访问车已过期 && !plate.isVIP)
                    {
                        try
                        {
                            #region 临停车位数量控制入场
                            // Temporary-space limit. With _Type 0 or 1 and a positive
                            // allTempCount, authType 0 cars in this area's in-park records are
                            // counted. _Type 2 disables it.
                            if (ParkConfig.ParkSpace_TempCountJS_Open == 1)
                            {
                                if (ParkConfig.ParkSpace_TempCountJS_Type != 2)
                                {
                                    if (parkAreasList[plate.controlInfo.cParkAreaId].allTempCount > 0)
                                    {
                                        if (plate.authType == 0)
                                        {
                                            //查询当前区域已经有几个临停车
                                            int limitTemp = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r where  r.authType=0  and r.areaId=" + plate.controlInfo.cParkAreaId);
                                            // Example: allTempCount 20 and 20 records refuse with
                                            // type 0, or hold for confirmation with type 1; 19
                                            // records pass.
                                            if (limitTemp >= parkAreasList[plate.controlInfo.cParkAreaId].allTempCount)
                                            {
                                                switch (ParkConfig.ParkSpace_TempCountJS_Type)
                                                {
                                                    case 0:
                                                        msg.content = plate.plateState.ToString() + ",临停车位已满禁止入场";
                                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.停放空间不足不能进出, msg.content);
                                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                                        plate.resultContent = msg.content;
                                                        RunLog.Save(plate.plateNumber + "|" + msg.content);
                                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                        return;
                                                    case 1:
                                                        msg.content = "临停车位已满请等待确认";
                                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, msg.content);
                                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                                        plate.resultContent = msg.content;
                                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                                        RunLog.Save(plate.plateNumber + "|" + msg.content);
                                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                        return;

                                                    default:
                                                        break;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            #endregion

                            #region 固定车位数量控制入场
                            // Fixed-space limit: the same scheme for authType above 0. It can be
                            // narrowed to the authType list in SpaceAuthTypes, which is inserted
                            // into the SQL as written.
                            if (ParkConfig.ParkSpace_FixCountJS_Open == 1)
                            {
                                if (ParkConfig.ParkSpace_FixCountJS_Type != 2)
                                {
                                    if (parkAreasList[plate.controlInfo.cParkAreaId].allFixCount > 0)
                                    {
                                        if (plate.authType > 0)
                                        {
                                            string sqlCar = "";
                                            if (!string.IsNullOrEmpty(SysParkPlateDao.SpaceAuthTypes))
                                            {
                                                sqlCar = "and r.authType in (" + SysParkPlateDao.SpaceAuthTypes + ") ";
                                            }
                                            //查询当前区域已经有几个固定车
                                            int limitFix = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r where  r.authType>0 " + sqlCar + " and r.areaId=" + plate.controlInfo.cParkAreaId);
                                            // This log line is written before the comparison, so
                                            // it appears even when the count is under the limit.
                                            RunLog.Save(plate.plateNumber + "|固定车位已满禁止入场:" + limitFix + "|sql=" + sqlCar);
                                            if (limitFix >= parkAreasList[plate.controlInfo.cParkAreaId].allFixCount)
                                            {
                                                switch (ParkConfig.ParkSpace_FixCountJS_Type)
                                                {
                                                    case 0:
                                                        msg.content = plate.plateState.ToString() + ",固定车位已满禁止入场";
                                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.停放空间不足不能进出, msg.content);
                                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                                        plate.resultContent = msg.content;
                                                        RunLog.Save(plate.plateNumber + "|" + msg.content);
                                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                        return;
                                                    case 1:
                                                        msg.content = "固定车位已满请等待确认";
                                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, msg.content);
                                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                                        plate.resultContent = msg.content;
                                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                                        RunLog.Save(plate.plateNumber + "|" + msg.content);
                                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                        return;

                                                    default:
                                                        break;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        catch (Exception)
                        {

                        }
                    }

                    #endregion


                    #region 访客车
                    // Visitor rule. With visitors enabled and Park_Visitor_FullSpace_InPark 0,
                    // visitor states are readmitted even when the area is full.
                    if (!isInPark)
                    {
                        if (ParkConfig.Park_Visitor_Open == 1)
                        {
                            if (ParkConfig.Park_Visitor_FullSpace_InPark == 0)
                            {
                                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.访问车有效已授权 || plate.plateState == EnumUtil.TPARK_PLATE_STATE.访问车已过期)
                                {
                                    isInPark = true;
                                }
                            }
                        }
                    }
                    #endregion


                    //高速临时卡进场控制
                    #region 高速临时卡进场控制
                    if (ParkConfig.ParkPlate_ControlCardTempNoInPark == 1)
                    {
                        // With ParkPlate_ControlCardTempNoInPark on, authType 0 cars reading a
                        // card (inWay 5) are refused regardless of space.
                        if (plate.inWay == 5 && plate.authType == 0)
                        {
                            msg.content = "临时卡禁止通行";
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    #endregion

                    #region 地库已入场车禁止再入地库
                    // On cParkType 2 lanes, an authorised non-VIP owner car that already has an
                    // in-park record is refused when that record's area has a parkLevel above 1.
                    if (ParkConfig.ParkFix_SmallParkNotIn == 1)
                    {
                        if (controlList[index].cParkType == 2)
                        {
                            if (!plate.isVIP)
                            {
                                if (plate.inParkId > 0)
                                {
                                    if (plate.personInfo != null && plate.personInfo.plate != null)
                                    {
                                        if (plate.authType > 0)
                                        {
                                            int parkLevel = DBHelper.ExecuteScalar("select a.parkLevel from  Sys_Park_InParkRecords r INNER JOIN Sys_Park_Area a on r.areaId=a.id where  r.id=" + plate.inParkId + "");
                                            if (parkLevel > 1)
                                            {
                                                msg.content = "地库已入场车禁止再入地库";
                                                plate.resultContent = msg.content;
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, "地库已入场车禁止再入地库");
                                                // This refusal uses the pre-entry display type
                                                // rather than the refusal type, and the record note
                                                // repeats the fixed text.
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }

                // isInPark false means the space rules refused the car. ParkSpaceFull_NoInWay 2
                // refuses outright, and any other value holds the car for operator confirmation.
                if (!isInPark)
                {
                    if (ParkConfig.ParkSpaceFull_NoInWay == 2)
                    {
                        msg.content = plate.plateState.ToString() + ",车位已满禁止入场";
                        // With auto voice configured, the custom text goes to SendVoiceThread as
                        // an object made by SysUtil.CloneObject, instead of through the refusal
                        // display.
                        if (ParkConfig.ParkSpace_AutoVoice == 1 && !string.IsNullOrEmpty(ParkConfig.ParkSpace_AutoVoiceText))
                        {
                            msg.content = ParkConfig.ParkSpace_AutoVoiceText;
                            Park_charge.unit.ThreadHardUtil.MsgInfo msg2 = (Park_charge.unit.ThreadHardUtil.MsgInfo)SysUtil.CloneObject(msg);
                            SendVoiceThread.onVoiceMsg(plate.controlInfo, msg2);
                        }
                        else
                        {
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                        }


                        // content is reset so the record and the UI always carry the state name
                        // plus the full text, even when a custom voice text was spoken.
                        msg.content = plate.plateState.ToString() + ",车位已满禁止入场";

                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.停放空间不足不能进出, msg.content);
                        plate.resultContent = msg.content;
                        RunLog.Save(plate.plateNumber + "|" + msg.content);
                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                    }
                    else
                    {
                        // The hold is recorded as 特殊车入场 with a fixed note, and the confirmation
                        // form is opened before the UI update.
                        msg.content = "车位已满请等待确认";
                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "车位已满弹窗确认");
                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                        plate.resultContent = msg.content;
                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                        RunLog.Save(plate.plateNumber + "|" + msg.content);
                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                    }
                }
                else
                {
                    // isSendVoice is turned off when an LED ledger display was sent instead of the
                    // pre-entry message. isNoData false means the ledger dialog was cancelled, and
                    // then nothing further happens.
                    bool isSendVoice = true;//是否播报入场前语音
                    bool isNoData = true;//是否有台账处理

                    // Final routing by plateState. Ground lanes (cParkType 1) and the others use
                    // separate settings for the same decisions. Most settings use 1 admit, 2
                    // refuse, 3 hold for confirmation, 4 pass with no gate-open command, and any
                    // other value reports a parameter error; ParkTemp_narmal_InWay, 预约车 and 有台账不核验
                    // number theirs differently.
                    switch (plate.plateState)//判断是否正常入场,及台账时的处理
                    {
                        case EnumUtil.TPARK_PLATE_STATE.临停车:
                        case EnumUtil.TPARK_PLATE_STATE.储值车:
                        case EnumUtil.TPARK_PLATE_STATE.临停车有效固定:
                        case EnumUtil.TPARK_PLATE_STATE.访问车有效已授权:
                        case EnumUtil.TPARK_PLATE_STATE.访问车已过期:
                        case EnumUtil.TPARK_PLATE_STATE.访问车待出场:
                        case EnumUtil.TPARK_PLATE_STATE.长租固定车有效免费:
                            // Ground-lane handling for the listed states. States without their own
                            // branch fall into the ledger-aware general branch below.
                            if (controlList[index].cParkType == 1)
                            {
                                #region 进地面车
                                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.临停车有效固定)
                                {
                                    // ParkCuoFeng_normal1_InWay decides 临停车有效固定 cars on ground
                                    // lanes.
                                    switch (ParkConfig.ParkCuoFeng_normal1_InWay)
                                    {
                                        case 1://允许进场
                                            // On lanes with inControlPayCharge 1, the entry is
                                            // saved first and ReceiveInPayCharge takes over the
                                            // display and gate. Only the save result is checked
                                            // here.
                                            if (controlList[index].controlOther.inControlPayCharge == 1)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                if (sucessResult.Code == 1)
                                                {
                                                    ReceiveInPayCharge(plate, index, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            else
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        // Despite its label, value 2 refuses the car outright,
                                        // with a record and the refusal display.
                                        case 2://车位已满
                                            msg.content = "错峰车禁止入场";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;

                                        // Confirmation holds record 特殊车入场 with an empty note and
                                        // open the confirmation form before the UI update.
                                        case 3://弹窗确认
                                            msg.content = "请等待确认";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;

                                        // Pass-through value: the pre-entry message is shown and
                                        // the entry saved, but no gate-open command is sent.
                                        case 4://空杆放行
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                            if (sucessResult.Code != 1)
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                            // BrakeID 1 is set on the lane instead of opening, and
                                            // the event is recorded as 空杆放行. A failed save only
                                            // changes resultContent.
                                            controlList[index].BrakeID = 1;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        // Unknown setting values post a parameter-error text
                                        // without saving, opening or recording.
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                #endregion
                                #region 储值车
                                else if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                {
                                    // Balance checks come before the setting.
                                    // ParkFix_ChuZhi0YuanNotIn refuses at 0 or less. The arrears
                                    // rule needs both of its flags and a balance below 0. Example:
                                    // a balance of 0 is refused by the first rule when it is on,
                                    // and never by the second.
                                    if (ParkConfig.ParkFix_ChuZhi0YuanNotIn == 1 && plate.personInfo != null && plate.personInfo.plate.balance <= 0)
                                    {
                                        msg.content = "储值余额0元禁止入场";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        return;
                                    }
                                    else if (ParkConfig.ParkFix_ChuZhiQianFeiOut == 1 && ParkConfig.ParkFix_ChuZhiQianFeiNotIn == 1 && plate.personInfo != null && plate.personInfo.plate.balance < 0)
                                    {
                                        msg.content = "储值余额欠费禁止入场";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        return;
                                    }
                                    // ParkChuZhi_normal1_InWay decides stored-value cars on ground
                                    // lanes, with the same value meanings as the switch above.
                                    switch (ParkConfig.ParkChuZhi_normal1_InWay)
                                    {
                                        case 1://允许进场
                                            if (controlList[index].controlOther.inControlPayCharge == 1)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                if (sucessResult.Code == 1)
                                                {
                                                    ReceiveInPayCharge(plate, index, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            else
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 2://车位已满
                                            msg.content = "储值车禁止入场";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 3://弹窗确认
                                            msg.content = "请等待确认";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 4://空杆放行
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                            if (sucessResult.Code != 1)
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                            controlList[index].BrakeID = 1;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                #endregion
                                else if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.访问车有效已授权)
                                {
                                    // Authorised visitors are always admitted on ground lanes,
                                    // with no setting involved.
                                    if (controlList[index].controlOther.inControlPayCharge == 1)
                                    {
                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                        if (sucessResult.Code == 1)
                                        {
                                            ReceiveInPayCharge(plate, index, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                    }
                                    else
                                    {
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                        if (sucessResult.Code == 1)
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                    }
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                }
                                #region 其他车
                                else
                                {
                                    // Both flags are reset for the general branch, which covers
                                    // 临停车, the two expired or waiting visitor states and
                                    // 长租固定车有效免费. The ledger step below may clear either.
                                    isNoData = true;
                                    isSendVoice = true;

                                    #region 台账
                                    //V9.7台账
                                    if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.临停车 && ParkConfig.ParkTemp_InPark_WCarInfo == 1)
                                    {
                                        // Ledger prompt for 临停车 with ParkTemp_InPark_WCarInfo on.
                                        // A blue plate needs Color1, a yellow plate Color2, and
                                        // Color3 enables every colour.
                                        bool openNodata = false;
                                        if (ParkConfig.ParkFix_InPark_WCarInfoColor1 == 1 && "蓝色".Equals(plate.plateColor))
                                        {
                                            openNodata = true;
                                        }
                                        else if (ParkConfig.ParkFix_InPark_WCarInfoColor2 == 1 && "黄色".Equals(plate.plateColor))
                                        {
                                            openNodata = true;
                                        }
                                        else if (ParkConfig.ParkFix_InPark_WCarInfoColor3 == 1)
                                        {
                                            openNodata = true;
                                        }
                                        if (openNodata)
                                        {
                                            if (ParkConfig.ParkFix_InPark_WCarInfo == 1)
                                            {
                                                // With ParkFix_InPark_WCarInfo also on, a modal
                                                // Form_InParkPlateParameter asks the operator for
                                                // the cargo data. ShowDialog blocks until it closes.
                                                isNoData = false;
                                                Park_charge.handInOut.台账.Form_InParkPlateParameter from = new Park_charge.handInOut.台账.Form_InParkPlateParameter(0, plate.plateNumber, plate.authTypeStr);
                                                // OK copies huowuName and yslNum into parameterInfo,
                                                // creating it when needed, and re-enables the entry.
                                                // Cancel leaves isNoData false, so the method ends
                                                // without saving, opening, recording or updating the
                                                // UI.
                                                if (from.ShowDialog() == DialogResult.OK)
                                                {
                                                    if (plate.parameterInfo == null)
                                                    {
                                                        plate.parameterInfo = new Park_common.entity.plate.ParameterInfo();
                                                    }
                                                    plate.parameterInfo.huowuName = from.parameterInfo.huowuName;
                                                    plate.parameterInfo.yslNum = from.parameterInfo.yslNum;
                                                    isNoData = true;
                                                    // An LED ledger message replaces the pre-entry voice
                                                    // when ledger LED display, the green LED, or lane
                                                    // LED type 4, 8 or 9 is configured. Owner, emission
                                                    // stage and goods name come from the dialog.
                                                    if (plate.parameterInfo != null && (ParkConfig.ParkFix_InPark_LedCarInfo == 1 || ParkConfig.ParkPlate_ControlGreenLed_Open == 1 || controlList[index].small_cLedType == 8 || controlList[index].small_cLedType == 9 || controlList[index].small_cLedType == 4))
                                                    {
                                                        plate.parameterInfo.ownerName = from.parameterInfo.ownerName;
                                                        plate.parameterInfo.paiFangDuan = from.parameterInfo.paiFangDuan;
                                                        plate.parameterInfo.goodsName = from.parameterInfo.goodsName;
                                                        unit.ThreadHardUtil.MsgInfo ledMsg = new unit.ThreadHardUtil.MsgInfo();
                                                        ledMsg.content = "环保车辆请通行";
                                                        ledMsg.authType = plate.authType;
                                                        ledMsg.plateNumber = plate.plateNumber;
                                                        // The LED message carries the lane's cIOType and its
                                                        // own line list, separate from msg, so msg.content
                                                        // is unchanged.
                                                        ledMsg.cIOType = controlList[index].cIOType;
                                                        ledMsg.contentList = new List<string>();
                                                        if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
                                                        {
                                                            if (string.IsNullOrEmpty(plate.parameterInfo.ownerName))
                                                            {
                                                                plate.parameterInfo.ownerName = "环保门禁";
                                                            }
                                                            // The green LED's row count sets the layout. Up to 4
                                                            // rows: owner (only at exactly 4), plate, emission
                                                            // stage, "允许通行". More than 4: seven lines with the
                                                            // time, "常规管控" and the configured ywdw, plus
                                                            // goodsName at exactly 8. Example: 5 rows gets 7
                                                            // lines, 8 rows gets 8.
                                                            int rowNumber = otherEquipment.greenLed.greenLEDUtil.getRowCount(controlList[index].id);
                                                            if (rowNumber <= 4)
                                                            {
                                                                if (rowNumber == 4)
                                                                {
                                                                    ledMsg.contentList.Add(plate.parameterInfo.ownerName);
                                                                }
                                                                ledMsg.contentList.Add(plate.plateNumber);
                                                                ledMsg.contentList.Add(plate.parameterInfo.paiFangDuan);
                                                                ledMsg.contentList.Add("允许通行");
                                                            }
                                                            else if (rowNumber > 4)
                                                            {
                                                                ledMsg.contentList.Add(plate.parameterInfo.ownerName);
                                                                ledMsg.contentList.Add(plate.plateNumber);
                                                                ledMsg.contentList.Add(plate.parameterInfo.paiFangDuan);
                                                                ledMsg.contentList.Add("允许通行");
                                                                ledMsg.contentList.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                                                ledMsg.contentList.Add("常规管控");
                                                                ledMsg.contentList.Add(ParkConfig.ParkPlate_ControlGreenLed_ywdw);
                                                                if (rowNumber == 8)
                                                                {
                                                                    ledMsg.contentList.Add(plate.parameterInfo.goodsName);
                                                                }
                                                            }
                                                        }
                                                        else if (controlList[index].small_cLedType == 9)
                                                        {
                                                            if (string.IsNullOrEmpty(plate.parameterInfo.ownerName))
                                                            {
                                                                plate.parameterInfo.ownerName = "环保门禁";
                                                            }
                                                            ledMsg.contentList.Add(plate.parameterInfo.ownerName);
                                                            ledMsg.contentList.Add("常规管控");
                                                            ledMsg.contentList.Add(plate.plateNumber);
                                                            ledMsg.contentList.Add(plate.parameterInfo.paiFangDuan);
                                                            ledMsg.contentList.Add("正常通行");
                                                            ledMsg.contentList.Add("");
                                                            ledMsg.contentList.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                                            ledMsg.contentList.Add("");

                                                        }
                                                        else if (controlList[index].small_cLedType == 8)
                                                        {
                                                            ledMsg.contentList.Add(plate.plateNumber);
                                                            ledMsg.contentList.Add("排放阶段:" + plate.parameterInfo.paiFangDuan);
                                                            ledMsg.contentList.Add("企业名称:" + plate.parameterInfo.ownerName);
                                                            ledMsg.contentList.Add("车队名称:" + plate.parameterInfo.goodsName);
                                                            ledMsg.contentList.Add("");
                                                            ledMsg.contentList.Add("");
                                                            ledMsg.contentList.Add("");
                                                            ledMsg.contentList.Add("");
                                                        }
                                                        else
                                                        {
                                                            ledMsg.contentList.Add(plate.plateNumber);
                                                            ledMsg.contentList.Add("排放阶段:" + plate.parameterInfo.paiFangDuan);
                                                            ledMsg.contentList.Add("企业名称:" + plate.parameterInfo.ownerName);
                                                            ledMsg.contentList.Add("车队名称:" + plate.parameterInfo.goodsName);
                                                        }

                                                        // The pre-entry message is suppressed, then the
                                                        // lines go out as LED ledger type 2 for the green
                                                        // LED or as the plain ledger type otherwise.
                                                        isSendVoice = false;
                                                        if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
                                                        {
                                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.自定义行LED显示台账2, plate.controlInfo, ledMsg);
                                                        }
                                                        else
                                                        {
                                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, plate.controlInfo, ledMsg);
                                                        }


                                                    }




                                                }
                                                // The dialog is disposed whether or not it returned
                                                // OK.
                                                from.Dispose();

                                            }

                                        }


                                    }

                                    #endregion
                                    if (isNoData)
                                    {
                                        // ParkTemp_narmal_InWay numbering differs from the other
                                        // switches: 1 admit, 2 pass with no gate-open command, 3
                                        // refuse, 4 hold for confirmation.
                                        switch (ParkConfig.ParkTemp_narmal_InWay)
                                        {
                                            case 1://允许进场
                                                if (controlList[index].controlOther.inControlPayCharge == 1)
                                                {
                                                    sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                    if (sucessResult.Code == 1)
                                                    {
                                                        ReceiveInPayCharge(plate, index, msg);
                                                    }
                                                    else
                                                    {
                                                        plate.resultContent = sucessResult.Message;
                                                    }
                                                }
                                                else
                                                {
                                                    // The pre-entry message is skipped when an LED
                                                    // ledger display was already sent for this car. The
                                                    // gate and park voice still follow a successful
                                                    // save.
                                                    if (isSendVoice)
                                                    {
                                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                                    }
                                                    sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                    if (sucessResult.Code == 1)
                                                    {
                                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                    }
                                                    else
                                                    {
                                                        plate.resultContent = sucessResult.Message;
                                                    }
                                                }
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            case 2://空杆放行
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code != 1)
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                                controlList[index].BrakeID = 1;
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            case 3://禁止入场
                                                msg.content = "临时车禁止入场";
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                                plate.resultContent = msg.content;
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;

                                            case 4://弹窗确认
                                                msg.content = "请等待确认";
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                                plate.resultContent = msg.content;
                                                this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                        }
                                    }

                                }
                                #endregion
                            }
                            else
                            {
                                #region 进地库车
                                // Non-ground lanes use the "2" settings, with the same meanings as
                                // the ground switches above.
                                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.临停车有效固定)
                                {
                                    switch (ParkConfig.ParkCuoFeng_normal2_InWay)
                                    {
                                        case 1://允许进场
                                            if (controlList[index].controlOther.inControlPayCharge == 1)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                if (sucessResult.Code == 1)
                                                {
                                                    ReceiveInPayCharge(plate, index, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            else
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }

                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 2://车位已满
                                            msg.content = "错峰车禁止入场";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 3://弹窗确认
                                            msg.content = "请等待确认";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 4://空杆放行
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                            if (sucessResult.Code != 1)
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                            controlList[index].BrakeID = 1;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                #endregion
                                else if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                {
                                    // ParkChuZhi_normal2_InWay decides stored-value cars on
                                    // non-ground lanes. The balance pre-checks of the ground
                                    // branch are not applied here.
                                    switch (ParkConfig.ParkChuZhi_normal2_InWay)
                                    {
                                        case 1://允许进场
                                            if (controlList[index].controlOther.inControlPayCharge == 1)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                if (sucessResult.Code == 1)
                                                {
                                                    ReceiveInPayCharge(plate, index, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            else
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 2://车位已满
                                            msg.content = "储值车禁止入场";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;

                                        case 3://弹窗确认
                                            msg.content = "请等待确认";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 4://空杆放行
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                            if (sucessResult.Code != 1)
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                            controlList[index].BrakeID = 1;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                else if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.访问车有效已授权)
                                {

                                    // Authorised visitors are admitted on non-ground lanes too,
                                    // with the pay-charge lane handled by ReceiveInPayCharge.
                                    if (controlList[index].controlOther.inControlPayCharge == 1)
                                    {
                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                        if (sucessResult.Code == 1)
                                        {
                                            ReceiveInPayCharge(plate, index, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                    }
                                    else
                                    {
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                        if (sucessResult.Code == 1)
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                    }
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                }
                                #region 其他车
                                else
                                {
                                    // ParkTemp_small_InWay: 1 admit, 2 refuse unless the
                                    // charge-standard exception applies, 3 hold for confirmation,
                                    // 4 pass with no gate-open command. There is no ledger prompt
                                    // on this side.
                                    switch (ParkConfig.ParkTemp_small_InWay)
                                    {
                                        case 1://允许进场
                                            if (controlList[index].controlOther.inControlPayCharge == 1)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                if (sucessResult.Code == 1)
                                                {
                                                    ReceiveInPayCharge(plate, index, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            else
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 2://车位已满
                                            // Charge-standard exception. With it enabled, the
                                            // ChargeStandardId of the plate's newest out-park
                                            // record is compared with
                                            // ParkServer_DingZhi_ChargeStandId.
                                            int dingZhiChargeStand = 0;
                                            if (ParkConfig.ParkServer_DingZhi_ChargeStand_Open == 1)
                                            {
                                                dingZhiChargeStand = DBHelper.ExecuteScalar("select top 1 ChargeStandardId from V_Park_OutParkRecords WHERE plateNumber='" + (plate.plateNumber ?? "").Replace("'", "''") + "' ORDER BY OutParkTime desc");
                                            }
                                            // A match saves the entry and sends the gate-open
                                            // command and park voice even when the save fails.
                                            // Anything else refuses the car for this area.
                                            if (ParkConfig.ParkServer_DingZhi_ChargeStand_Open == 1 && dingZhiChargeStand == ParkConfig.ParkServer_DingZhi_ChargeStandId)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                if (sucessResult.Code != 1)
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            }
                                            else
                                            {
                                                msg.content = "此区域临时车禁止入场";
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                                plate.resultContent = msg.content;
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            }
                                            break;
                                        case 3://弹窗确认
                                            msg.content = "请等待确认";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 4://空杆放行
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                            if (sucessResult.Code != 1)
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                            controlList[index].BrakeID = 1;
                                            // Here the UI update is posted before the 空杆放行 record
                                            // is written.
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                #endregion
                            }
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.临停车不符合规则:
                            // Expired cars. Stored-value owners (authTypeCode 2 on the owner's
                            // plate) use the ChuZhi_over settings and everyone else the
                            // ParkFix_overTime settings, each split by ground lane or not.
                            if (plate.personInfo != null && plate.personInfo.plate.authTypeCode == 2)
                            {
                                #region 储值车类型
                                if (controlList[index].cParkType == 1)
                                {
                                    switch (ParkConfig.ParkChuZhi_over1_InWay)
                                    {
                                        case 1://允许进场
                                            // InParkRemark is set before SaveInPark, so the expiry
                                            // note is on the plate that is saved and shown.
                                            plate.InParkRemark = "车辆已过期";
                                            if (controlList[index].controlOther.inControlPayCharge == 1)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    ReceiveInPayCharge(plate, index, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            else
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }

                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        // Value 2 refuses the expired car with a fixed text and a
                                        // record.
                                        case 2://车位已满
                                            msg.content = "车辆已过期禁止入场";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 3://弹窗确认
                                            // The remark is also the displayed text and
                                            // resultContent for the confirmation hold.
                                            plate.InParkRemark = "车辆已过期,请等待确认";
                                            msg.content = plate.InParkRemark;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        // Value 4 lets the car through with no gate-open command,
                                        // like the other pass-through cases, while showing the
                                        // same wait text as the hold.
                                        case 4:
                                            plate.InParkRemark = "车辆已过期,请等待确认";
                                            msg.content = plate.InParkRemark;
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                            if (sucessResult.Code != 1)
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                            controlList[index].BrakeID = 1;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                #endregion
                                #region 地库储值车类型
                                else
                                {
                                    //地库储值车
                                    switch (ParkConfig.ParkChuZhi_over2_InWay)
                                    {
                                        // Non-ground expired stored-value cars follow the same
                                        // values with ParkChuZhi_over2_InWay.
                                        case 1://允许进场
                                            plate.InParkRemark = "车辆已过期";
                                            if (controlList[index].controlOther.inControlPayCharge == 1)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    ReceiveInPayCharge(plate, index, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            else
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }


                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 2://车位已满
                                            msg.content = "车辆已过期禁止入场";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 3://弹窗确认
                                            plate.InParkRemark = "车辆已过期,请等待确认";
                                            msg.content = plate.InParkRemark;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 4://空杆放行
                                            plate.InParkRemark = "车辆已过期,请等待确认";
                                            msg.content = plate.InParkRemark;
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                            if (sucessResult.Code != 1)
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                            controlList[index].BrakeID = 1;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                #region 固定车过期
                                if (controlList[index].cParkType == 1)
                                {
                                    switch (ParkConfig.ParkFix_overTime_InWay)
                                    {
                                        case 1://允许进场
                                            // Expired fixed cars admitted on ground lanes carry
                                            // the note that they entered as temporary cars.
                                            plate.InParkRemark = "车辆已过期,转临时车入场";
                                            if (controlList[index].controlOther.inControlPayCharge == 1)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    ReceiveInPayCharge(plate, index, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            else
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);


                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }

                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 2://车位已满
                                            msg.content = "车辆已过期禁止入场";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 3://弹窗确认
                                            plate.InParkRemark = "车辆已过期,请等待确认";
                                            msg.content = plate.InParkRemark;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 4:
                                            plate.InParkRemark = "车辆已过期,请等待确认";
                                            msg.content = plate.InParkRemark;
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                            if (sucessResult.Code != 1)
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                            controlList[index].BrakeID = 1;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                #endregion
                                else
                                {
                                    //固定车过期地库
                                    switch (ParkConfig.ParkFix_overTime_In2Way)
                                    {
                                        case 1://允许进场
                                            // Non-ground expired fixed cars follow
                                            // ParkFix_overTime_In2Way with the same values and
                                            // notes.
                                            plate.InParkRemark = "车辆已过期,转临时车入场";
                                            if (controlList[index].controlOther.inControlPayCharge == 1)
                                            {
                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    ReceiveInPayCharge(plate, index, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }
                                            else
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                            }

                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 2://车位已满
                                            msg.content = "车辆已过期禁止入场";
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 3://弹窗确认
                                            plate.InParkRemark = "车辆已过期,请等待确认";
                                            msg.content = plate.InParkRemark;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        case 4:
                                            plate.InParkRemark = "车辆已过期,请等待确认";
                                            msg.content = plate.InParkRemark;
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                            if (sucessResult.Code != 1)
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                            controlList[index].BrakeID = 1;
                                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                            }
                            break;
                        // Reserved cars show InParkRemark when it is present.
                        case EnumUtil.TPARK_PLATE_STATE.预约车:
                            if (!string.IsNullOrEmpty(plate.InParkRemark))
                            {
                                msg.content = plate.InParkRemark;
                            }
                            // With ParkFix_SpaceTo1_InWay_BigPark on, temporary reserved cars are
                            // admitted at once. The break leaves the switch before
                            // ParkFix_SpaceTo1_InWay is consulted.
                            if (ParkConfig.ParkFix_SpaceTo1_InWay_BigPark == 1)
                            {
                                if (plate.authType == 0)
                                {
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                    sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                    if (sucessResult.Code == 1)
                                    {
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                    }
                                    else
                                    {
                                        plate.resultContent = sucessResult.Message;
                                    }
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    break;
                                }
                            }
                            // ParkFix_SpaceTo1_InWay: 1 admit, 2 refuse, 3 and 4 hold for
                            // confirmation, 5 pass with no gate-open command.
                            switch (ParkConfig.ParkFix_SpaceTo1_InWay)
                            {

                                case 1:
                                    if (controlList[index].controlOther.inControlPayCharge == 1)
                                    {
                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                        if (sucessResult.Code == 1)
                                        {
                                            ReceiveInPayCharge(plate, index, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                    }
                                    else
                                    {
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                        if (sucessResult.Code == 1)
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                    }


                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    break;
                                case 2:
                                    // The default refusal text is replaced by InParkRemark when
                                    // one is set.
                                    msg.content = "车位已被占用,禁止入场";
                                    if (!string.IsNullOrEmpty(plate.InParkRemark))
                                    {
                                        msg.content = plate.InParkRemark;
                                    }
                                    unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                    plate.resultContent = msg.content;
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    break;
                                case 3:
                                    // Values 3 and 4 show the remark and differ only in the record
                                    // note, which names the temporary or fixed car basis.
                                    msg.content = plate.InParkRemark;
                                    unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "按临时车确认入场");
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                    plate.resultContent = msg.content;
                                    this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    break;

                                case 4:
                                    msg.content = plate.InParkRemark;
                                    unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "按固定车确认入场");
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                    plate.resultContent = msg.content;
                                    this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    break;
                                case 5://空杆放行
                                    // Value 5 on pay-charge lanes goes through ReceiveInPayCharge
                                    // instead of the pass-through, so the gate is handled there.
                                    if (controlList[index].controlOther.inControlPayCharge == 1)
                                    {
                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                        if (sucessResult.Code == 1)
                                        {
                                            ReceiveInPayCharge(plate, index, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                    }
                                    else
                                    {
                                        msg.content = plate.InParkRemark;
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                        if (sucessResult.Code != 1)
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                        controlList[index].BrakeID = 1;
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                    }
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    break;
                                default:
                                    plate.resultContent = "参数异常，请检查系统设置";
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                    break;
                            }
                            break;
                        // Unauthorised cars use ParkFix_NoAuth_InPark1_Way on ground lanes and
                        // ParkFix_NoAuth_InPark2_Way elsewhere.
                        case EnumUtil.TPARK_PLATE_STATE.未授权车:
                            if (controlList[index].cParkType == 1)
                            {
                                switch (ParkConfig.ParkFix_NoAuth_InPark1_Way)
                                {
                                    case 1://允许进场
                                        if (controlList[index].controlOther.inControlPayCharge == 1)
                                        {
                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                            if (sucessResult.Code == 1)
                                            {
                                                ReceiveInPayCharge(plate, index, msg);
                                            }
                                            else
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                        }
                                        else
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                            if (sucessResult.Code == 1)
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                            }
                                            else
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                        }

                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 2://车位已满
                                        msg.content = "此车无权限,禁止通行";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    // Values 3 and 4 both hold for confirmation and differ only in
                                    // the record note. There is no pass-through value in this
                                    // switch.
                                    case 3:
                                        msg.content = "请等待确认";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "按临时车确认入场");
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 4:
                                        msg.content = "请等待确认";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "按固定车确认入场");
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    default:
                                        plate.resultContent = "参数异常，请检查系统设置";
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                }
                            }
                            else
                            {
                                switch (ParkConfig.ParkFix_NoAuth_InPark2_Way)
                                {
                                    // Non-ground admission has no pay-charge branch, so these cars
                                    // always go through the plain save-then-open sequence.
                                    case 1://允许进场
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                        if (sucessResult.Code == 1)
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 2://车位已满
                                        msg.content = "此车无权限,禁止入场";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 3:
                                        msg.content = "请等待确认";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "按临时车确认入场");
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 4:
                                        msg.content = "请等待确认";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "按固定车确认入场");
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    default:
                                        plate.resultContent = "参数异常，请检查系统设置";
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                }
                            }
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.月租车:
                            #region 固定车入场
                            // VIP monthly cars with ParkFix_VIPCanAutoInOut on are admitted with
                            // the valid-fixed-car message type and skip the other settings.
                            if (plate.isVIP && ParkConfig.ParkFix_VIPCanAutoInOut == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.有效固定车入场显示和语音, plate.controlInfo, msg);
                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                if (sucessResult.Code == 1)
                                {
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                }
                                else
                                {
                                    plate.resultContent = sucessResult.Message;
                                }
                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                            }
                            else
                            {
                                #region 接口56
                                // JieKou56 limits inWay 1 non-VIP monthly cars to today's
                                // begin-end window. An unparsable time leaves DateTime.MinValue,
                                // which empties the window.
                                if (ParkConfig.ParkServer_DingZhi_JieKou56_Open == 1)
                                {
                                    if (plate.inWay == 1)
                                    {
                                        if (!plate.isVIP)
                                        {
                                            DateTime beginTime, endTime;
                                            DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou56_beginTime, out beginTime);
                                            DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou56_endTime, out endTime);
                                            bool openFlag = DateTime.Now >= beginTime && DateTime.Now <= endTime;
                                            if (!openFlag)
                                            {
                                                // Outside the window the car is held for
                                                // confirmation when fixOutPark is 1, and otherwise
                                                // passed with no gate-open command.
                                                if (ParkConfig.ParkServer_DingZhi_JieKou56_fixOutPark == 1)
                                                {
                                                    msg.content = "请等待确认";
                                                    unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                                    plate.resultContent = msg.content;
                                                    this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                }
                                                else
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.有效固定车入场显示和语音, plate.controlInfo, msg);
                                                    sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                    if (sucessResult.Code != 1)
                                                    {
                                                        plate.resultContent = sucessResult.Message;
                                                    }
                                                    controlList[index].BrakeID = 1;
                                                    unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                }
                                                // The break leaves the switch, so
                                                // ParkFix_normal_InWay is not consulted. Inside the
                                                // window the normal setting applies.
                                                break;
                                            }
                                        }

                                    }

                                }
                                #endregion
                                // ParkFix_normal_InWay decides valid monthly cars and uses the
                                // fixed-car message type for both its admit and pass-through
                                // values.
                                switch (ParkConfig.ParkFix_normal_InWay)
                                {
                                    case 1://允许进场
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.有效固定车入场显示和语音, plate.controlInfo, msg);

                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                        if (sucessResult.Code == 1)
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 2://车位已满
                                        msg.content = "固定车禁止入场";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 3://弹窗确认
                                        msg.content = "请等待确认";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 4://空杆放行
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.有效固定车入场显示和语音, plate.controlInfo, msg);

                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                        if (sucessResult.Code != 1)
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                        controlList[index].BrakeID = 1;
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    default:
                                        plate.resultContent = "参数异常，请检查系统设置";
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                }
                            }
                            #endregion
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.已入场车:
                            #region 临停车入场
                            // Cars already inside: temporary ones (authType 0 or below, or no
                            // owner data) use ParkTemp_exist_InWay. Owner cars go through the VIP,
                            // JieKou56 and validity rules below.
                            if (plate.authType <= 0 || plate.personInfo == null)
                            {
                                switch (ParkConfig.ParkTemp_exist_InWay)
                                {
                                    case 1://允许进场
                                        if (controlList[index].controlOther.inControlPayCharge == 1)
                                        {
                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                            if (sucessResult.Code == 1)
                                            {
                                                ReceiveInPayCharge(plate, index, msg);
                                            }
                                            else
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                        }
                                        else
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                            if (sucessResult.Code == 1)
                                            {
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                            }
                                            else
                                            {
                                                plate.resultContent = sucessResult.Message;
                                            }
                                        }
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 2://车位已满
                                        msg.content = "已入场车禁止入场";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 3://弹窗确认
                                        msg.content = "请等待确认";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 4://空杆放行
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                        if (sucessResult.Code != 1)
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                        controlList[index].BrakeID = 1;
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    default:
                                        plate.resultContent = "参数异常，请检查系统设置";
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                }
                            }
                            #endregion
                            else
                            {
                                #region 固定车
                                // VIP owner cars with auto in/out are admitted with the plain
                                // pre-entry message, unlike the monthly-car case, which uses the
                                // fixed-car type.
                                if (plate.isVIP && ParkConfig.ParkFix_VIPCanAutoInOut == 1)
                                {
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                    sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                    if (sucessResult.Code == 1)
                                    {
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                    }
                                    else
                                    {
                                        plate.resultContent = sucessResult.Message;
                                    }
                                    this.BeginInvoke(this.onInOutParkUI, plate, index);
                                }
                                else
                                {
                                    #region 接口56
                                    // Same JieKou56 window rule as for monthly cars. Its break
                                    // again skips the validity switches.
                                    if (ParkConfig.ParkServer_DingZhi_JieKou56_Open == 1)
                                    {
                                        if (plate.inWay == 1)
                                        {
                                            if (!plate.isVIP)
                                            {
                                                DateTime beginTime, endTime;
                                                DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou56_beginTime, out beginTime);
                                                DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou56_endTime, out endTime);
                                                bool openFlag = DateTime.Now >= beginTime && DateTime.Now <= endTime;
                                                if (!openFlag)
                                                {
                                                    if (ParkConfig.ParkServer_DingZhi_JieKou56_fixOutPark == 1)
                                                    {
                                                        msg.content = "请等待确认";
                                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                                        plate.resultContent = msg.content;
                                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                    }
                                                    else
                                                    {
                                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.有效固定车入场显示和语音, plate.controlInfo, msg);
                                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                                                        if (sucessResult.Code != 1)
                                                        {
                                                            plate.resultContent = sucessResult.Message;
                                                        }
                                                        controlList[index].BrakeID = 1;
                                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                    }
                                                    break;
                                                }
                                            }

                                        }

                                    }
                                    #endregion
                                    // Owner validity includes a grace period: the entry time must
                                    // lie between beginTimeD and endTimeD plus ParkFix_overDay
                                    // days. Example: overDay 3 and entry 2 days after the end date
                                    // still uses ParkFix_exist_InWay, while 4 days after uses
                                    // ParkOverFix_exist_InWay.
                                    if (plate.personInfo != null && plate.personInfo.plate != null && plate.InParkTime >= plate.personInfo.plate.beginTimeD
                                    && plate.InParkTime <= plate.personInfo.plate.endTimeD.AddDays(ParkConfig.ParkFix_overDay))
                                    {
                                        switch (ParkConfig.ParkFix_exist_InWay)
                                        {
                                            case 1://允许进场
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            case 2://车位已满
                                                msg.content = "已入场车禁止入场";
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                                plate.resultContent = msg.content;
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            case 3://弹窗确认
                                                msg.content = "请等待确认";
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                                plate.resultContent = msg.content;
                                                this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            case 4://空杆放行
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code != 1)
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                                controlList[index].BrakeID = 1;
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // ParkOverFix_exist_InWay handles owner cars outside that
                                        // window, or without personInfo.plate, with the same value
                                        // meanings.
                                        switch (ParkConfig.ParkOverFix_exist_InWay)
                                        {
                                            case 1://允许进场
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code == 1)
                                                {
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                                }
                                                else
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            case 2://车位已满
                                                msg.content = "过期车禁止入场";
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                                plate.resultContent = msg.content;
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            case 3://弹窗确认
                                                msg.content = "请等待确认";
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                                plate.resultContent = msg.content;
                                                this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            case 4://空杆放行
                                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                                                sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                                if (sucessResult.Code != 1)
                                                {
                                                    plate.resultContent = sucessResult.Message;
                                                }
                                                controlList[index].BrakeID = 1;
                                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.空杆放行, "");
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                this.BeginInvoke(this.onInOutParkUI, plate, index);
                                                break;
                                        }
                                    }
                                }
                                #endregion
                            }
                            break;
                        // Cars with no entry record are always refused with a record.
                        case EnumUtil.TPARK_PLATE_STATE.未入场禁入:
                            #region 未入场禁入
                            msg.content = "未入场车禁止通行";
                            // Lanes with cParkType above 1 get the underground wording.
                            if (controlList[index].cParkType > 1)
                            {
                                msg.content = "地面未入场禁止入地库";
                            }
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            #endregion
                            break;
                        // Free cars are admitted and then recorded as 免费车放行 whether or not the
                        // save succeeded.
                        case EnumUtil.TPARK_PLATE_STATE.免费车:
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                            if (sucessResult.Code == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = sucessResult.Message;
                            }
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.免费车放行, "");
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            break;
                        // Whitelist cars follow the same admit-then-record pattern with their own
                        // event type.
                        case EnumUtil.TPARK_PLATE_STATE.白名单车:
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                            if (sucessResult.Code == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = sucessResult.Message;
                            }
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.白名单车放行, "");
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            break;
                        // Hotel-discount cars are admitted the same way and recorded as 住宿车放行.
                        case EnumUtil.TPARK_PLATE_STATE.住宿车有优惠:
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);

                            sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                            if (sucessResult.Code == 1)
                            {
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = sucessResult.Message;
                            }
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.住宿车放行, "");
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            break;
                        // Ledger cars: the LED layout is built the same way as in the temporary
                        // branch above when parameterInfo exists and an LED ledger display is
                        // configured.
                        case EnumUtil.TPARK_PLATE_STATE.有台账不核验:
                            isNoData = true;
                            isSendVoice = true;

                            //定制项目 台账状态处理
                            #region V9.7台账
                            if ((plate.parameterInfo != null && (ParkConfig.ParkFix_InPark_LedCarInfo == 1 || ParkConfig.ParkPlate_ControlGreenLed_Open == 1 || controlList[index].small_cLedType == 8 || controlList[index].small_cLedType == 9 || controlList[index].small_cLedType == 4)))
                            {
                                unit.ThreadHardUtil.MsgInfo ledMsg = new unit.ThreadHardUtil.MsgInfo();
                                ledMsg.content = "环保车辆请通行";
                                ledMsg.authType = plate.authType;
                                ledMsg.plateNumber = plate.plateNumber;
                                ledMsg.cIOType = controlList[index].cIOType;
                                ledMsg.contentList = new List<string>();
                                if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
                                {
                                    if (string.IsNullOrEmpty(plate.parameterInfo.ownerName))
                                    {
                                        plate.parameterInfo.ownerName = "环保门禁";
                                    }
                                    int rowNumber = otherEquipment.greenLed.greenLEDUtil.getRowCount(controlList[index].id);
                                    if (rowNumber <= 4)
                                    {
                                        if (rowNumber == 4)
                                        {
                                            ledMsg.contentList.Add(plate.parameterInfo.ownerName);
                                        }
                                        ledMsg.contentList.Add(plate.plateNumber);
                                        ledMsg.contentList.Add(plate.parameterInfo.paiFangDuan);
                                        ledMsg.contentList.Add("允许通行");
                                    }
                                    else if (rowNumber > 4)
                                    {
                                        ledMsg.contentList.Add(plate.parameterInfo.ownerName);
                                        ledMsg.contentList.Add(plate.plateNumber);
                                        ledMsg.contentList.Add(plate.parameterInfo.paiFangDuan);
                                        ledMsg.contentList.Add("允许通行");
                                        ledMsg.contentList.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        ledMsg.contentList.Add("常规管控");
                                        ledMsg.contentList.Add(ParkConfig.ParkPlate_ControlGreenLed_ywdw);
                                        if (rowNumber == 8)
                                        {
                                            ledMsg.contentList.Add(plate.parameterInfo.goodsName);
                                        }
                                    }
                                }
                                else if (controlList[index].small_cLedType == 9)
                                {
                                    if (string.IsNullOrEmpty(plate.parameterInfo.ownerName))
                                    {
                                        plate.parameterInfo.ownerName = "环保门禁";
                                    }
                                    ledMsg.contentList.Add(plate.parameterInfo.ownerName);
                                    ledMsg.contentList.Add("常规管控");
                                    ledMsg.contentList.Add(plate.plateNumber);
                                    ledMsg.contentList.Add(plate.parameterInfo.paiFangDuan);
                                    ledMsg.contentList.Add("正常通行");
                                    ledMsg.contentList.Add("");
                                    ledMsg.contentList.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    ledMsg.contentList.Add("");

                                }
                                else if (controlList[index].small_cLedType == 8)
                                {
                                    ledMsg.contentList.Add(plate.plateNumber);
                                    ledMsg.contentList.Add("排放阶段:" + plate.parameterInfo.paiFangDuan);
                                    ledMsg.contentList.Add("企业名称:" + plate.parameterInfo.ownerName);
                                    ledMsg.contentList.Add("车队名称:" + plate.parameterInfo.goodsName);
                                    ledMsg.contentList.Add("");
                                    ledMsg.contentList.Add("");
                                    ledMsg.contentList.Add("");
                                    ledMsg.contentList.Add("");
                                }
                                else
                                {
                                    ledMsg.contentList.Add(plate.plateNumber);
                                    ledMsg.contentList.Add("排放阶段:" + plate.parameterInfo.paiFangDuan);
                                    ledMsg.contentList.Add("企业名称:" + plate.parameterInfo.ownerName);
                                    ledMsg.contentList.Add("车队名称:" + plate.parameterInfo.goodsName);
                                }

                                isSendVoice = false;
                                if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
                                {
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.自定义行LED显示台账2, plate.controlInfo, ledMsg);
                                }
                                else
                                {
                                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, plate.controlInfo, ledMsg);
                                }

                            }
                            // VIP ledger cars skip the dialog. Other cars with parameterInfo may
                            // be prompted, and a cancel ends the method without any further
                            // action.
                            if (plate.isVIP)
                            {
                                isNoData = true;
                            }
                            else if (plate.parameterInfo != null && ParkConfig.ParkFix_InPark_WCarInfo == 1)
                            {
                                // The same colour rule applies as in the temporary ledger prompt:
                                // Color1 for blue, Color2 for yellow, Color3 for any colour.
                                bool openNodata = false;
                                if (ParkConfig.ParkFix_InPark_WCarInfoColor1 == 1 && "蓝色".Equals(plate.plateColor))
                                {
                                    openNodata = true;
                                }
                                else if (ParkConfig.ParkFix_InPark_WCarInfoColor2 == 1 && "黄色".Equals(plate.plateColor))
                                {
                                    openNodata = true;
                                }
                                else if (ParkConfig.ParkFix_InPark_WCarInfoColor3 == 1)
                                {
                                    openNodata = true;
                                }
                                if (openNodata)
                                {
                                    if (ParkConfig.ParkFix_InPark_WCarInfo == 1)
                                    {
                                        isNoData = false;
                                        Park_charge.handInOut.台账.Form_InParkPlateParameter from = new Park_charge.handInOut.台账.Form_InParkPlateParameter(0, plate.plateNumber, plate.authTypeStr);
                                        // Here parameterInfo already exists, so OK only copies the
                                        // two cargo fields before the dialog is disposed.
                                        if (from.ShowDialog() == DialogResult.OK)
                                        {
                                            plate.parameterInfo.huowuName = from.parameterInfo.huowuName;
                                            plate.parameterInfo.yslNum = from.parameterInfo.yslNum;
                                            isNoData = true;
                                        }
                                        from.Dispose();

                                    }

                                }
                            }

                            #endregion

                            if (isNoData)
                            {
                                // ParkFix_TaiZhangCarInWay: 0 or 1 admit and record 台账允许进场, 2
                                // holds for confirmation, 3 refuses. Other values do nothing, so
                                // no UI update is posted.
                                switch (ParkConfig.ParkFix_TaiZhangCarInWay)
                                {
                                    case 0:
                                    case 1://允许进场
                                        if (isSendVoice)
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                        }
                                        sucessResult = SysParkPlateDao.SaveInPark(plate, controlList[index]);

                                        if (sucessResult.Code == 1)
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msg);
                                        }
                                        else
                                        {
                                            plate.resultContent = sucessResult.Message;
                                        }
                                        // The ledger admission is recorded after the save,
                                        // whatever its result.
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.台账允许进场, "");
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 2://弹窗确认
                                        msg.content = "请等待确认";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.特殊车入场, "");
                                        unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.入场前显示和语音, plate.controlInfo, msg);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onOpenInParkForm, plate, index);
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                    case 3:
                                        msg.content = "禁止入场";
                                        unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                                        // The refusal display is sent only when no LED ledger
                                        // message went out, but the record and UI update always
                                        // happen.
                                        if (isSendVoice)
                                        {
                                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                        }
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                                        break;
                                }
                            }
                            break;
                        // Pre-authorised and blacklisted cars are refused with InParkRemark when
                        // set, otherwise with the state name. Only the event type differs.
                        case EnumUtil.TPARK_PLATE_STATE.预授权:
                        case EnumUtil.TPARK_PLATE_STATE.黑名单禁停有效:
                            msg.content = plate.plateState.ToString() + ",禁止入场";
                            if (!string.IsNullOrEmpty(plate.InParkRemark))
                            {
                                msg.content = plate.InParkRemark;
                            }
                            if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.预授权)
                            {
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.预授权车不能进出, msg.content);
                            }
                            else
                            {
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.黑名单车禁停, msg.content);
                            }
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.临停车有预交:
                            // Prepaid temporary cars are refused with the state name plus
                            // InParkRemark, recorded as 临停车已预交.
                            msg.content = plate.plateState.ToString() + "," + plate.InParkRemark;
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.临停车已预交, msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.长租临租过期:
                            // Expired rentals are refused with InParkRemark as the reason and
                            // recorded as 其它规则处理.
                            msg.content = plate.InParkRemark;
                            if (plate.authType == 30000)
                            {
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);

                            }
                            else
                            {
                                unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);

                            }
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.访问车未授权:
                            // Unauthorised visitors are refused with InParkRemark as the reason.
                            msg.content = plate.InParkRemark;
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.无牌车未触发地感:
                            // Unplated cars that did not trigger the ground loop are refused with
                            // a fixed text.
                            msg.content = "无牌车未触发地感,禁止入场";
                            unit.ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其它规则处理, msg.content);
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            break;
                        // Interval-limited cars only get a UI update; nothing is shown on the lane
                        // or recorded.
                        case EnumUtil.TPARK_PLATE_STATE.出入间隔限制:
                            plate.resultContent = "出入间隔限制不能进出";
                            this.BeginInvoke(this.onInOutParkUI, plate, index);
                            break;
                        // States without a case get no action at all, including no UI update.
                        default:
                            break;
                    }
                }

            }
        }
        #endregion
    }
}
