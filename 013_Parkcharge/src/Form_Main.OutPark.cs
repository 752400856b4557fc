/*
 * Decides the outcome of one exit read through the single method ReceiveOutPark. It takes a plate
 * record whose state was set earlier, fills a display message from it, and runs a fixed order of
 * steps before any fee is worked out. The order is: a super-list bypass, a cleanup of pending
 * plates per lane, at most one external platform check picked from a chain of config switches, a
 * PAS check, lock, card and health-code pairing, lane limits and other refusals, and last a switch
 * on plateState that bills, saves and opens. Along the way it reads and changes shared form state:
 * controlList and parkAreasList for lane data, InOutPlateList for pending plates, cardOrPlateList
 * and healthCodeOrPlateList for two-read pairing, and ReceiveClientAllMsg.CLientPlateList. Barrier
 * and display commands go through ThreadHardUtil.SendHardMsg, records go through SysParkPlateDao
 * and ThreadInOutUtil, and the lane view and payment form are posted to the UI thread with
 * BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Park_charge.handInOut;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.otherEquipment.greenLed;
using Park_charge.otherPay;
using Park_charge.otherPay.myServer;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.定制项目;
using Park_charge.otherPay.定制项目._2022;
using Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统;
using Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台;
using Park_charge.otherPay.定制项目._2022.接口29_长沙环保平台进出上传;
using Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传;
using Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传;
using Park_charge.otherPay.定制项目._2023;
using Park_charge.otherPay.定制项目._2023.接口43_铁运货场对接;
using Park_charge.otherPay.定制项目._2023.接口44_日照临港闸口对接;
using Park_charge.otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口;
using Park_charge.otherPay.定制项目._2023.接口82_安阳市台账上传;
using Park_charge.otherPay.定制项目._2024;
using Park_charge.otherPay.定制项目._2024.接口86_企望WE系统API接口技术协议;
using Park_charge.otherPay.定制项目._2024.接口87_硅钢门禁对接;
using Park_charge.otherPay.定制项目._2024.接口95_老干部活动中心;
using Park_charge.otherPay.定制项目._2025.接口123_湖南省环保门禁台账对接;
using Park_charge.otherPay.定制项目._2025.接口127_荆门门禁平台对接;
using Park_charge.otherPay.定制项目._2025.接口128_辽源高新区化工产业园管控平台;
using Park_charge.otherPay.定制项目._2025.接口135_安溪智慧停车欠费追缴平台;
using Park_charge.otherPay.定制项目.接口19_门禁开闸接口;
using Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁;
using Park_charge.otherPay.定制项目.接口4_绿云酒店接口;
using Park_charge.otherPay.定制项目.接口6_平台确认开闸;
using Park_charge.plate;
using Park_charge.unit;
using Park_charge.unit.camera;
using Park_charge.unit.oneCarIn;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.park;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.park;
using static Park_common.unit.EnumUtil;
using ResultVO = Park_common.entity.unit.ResultVO;
using SmartThreadPoolInfo = Amib.Threading.SmartThreadPool;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Handles one plate read at an exit lane, where index is the lane's key in controlList and
        /// InOutPlateList. The plate's state, set before this call, picks the branch. Every path
        /// that ends handling posts onInOutParkUI, so the lane view shows plate.resultContent. Most
        /// paths that open the barrier do it only after SaveOutPark returns Code 1.
        /// </summary>
        private void ReceiveOutPark(ParkPlateInfo plate, int index)
        {
            // result holds the answer of the most recent SysParkPlateDao.SaveOutPark call in this
            // method. On most open paths its Code is read right after the save: 1 sends the open
            // command and the after-exit display, and anything else puts result.Message into
            // plate.resultContent for the lane view. Some open-first paths store it without
            // reading it. Refusal and wait paths never assign it, so it stays null there.
            Park_common.entity.unit.ResultVO result = null;
            // An empty result text is set to "成功" so the log line and the lane view always have
            // something to show. Later branches overwrite it with the refusal or fee text.
            if (string.IsNullOrEmpty(plate.resultContent))
            {
                plate.resultContent = "成功";
            }
            // With this interface on, a plate that is unknown locally (authType 0) is looked up on
            // the external platform first. A hit rewrites it as a valid monthly car before
            // anything else reads authType, isVIP or plateState. Moving this block lower would
            // leave the display data and the switch on the old, unknown state.
            if (ParkConfig.ParkServer_DingZhi_JieKou4_Open == 1 && plate.authType == 0)
            {
                DingZhi_JieKou4_Upload.CarInfo carInfo = DingZhi_JieKou4_Upload.listMasterByPlateNo(plate.plateNumber);
                // Both a non-null answer and flag true are needed. A null answer or flag false
                // changes nothing on the plate. It keeps authType 0, isVIP, plateState and any
                // personInfo it arrived with, and goes on through the checks below as an unknown
                // plate.
                if (carInfo != null && carInfo.flag)
                {
                    // authType 1 with isVIP true matters further down. Each block in the interface
                    // chain tests either isVIP == false or, for interface 95, authType == 0, so a
                    // plate upgraded here skips all of them. The new plateState also sends it to
                    // the valid fixed-pass case of the final switch.
                    plate.authType = 1;
                    plate.isVIP = true;
                    plate.authTypeStr = "月租车";
                    plate.plateState = EnumUtil.TPARK_PLATE_STATE.固定有效未过期;
                    // A new ParkPersonInfo replaces whatever personInfo the plate held. Only pName
                    // and the nested Plate are filled. Fields that the run log reads later, such
                    // as pParkSpaceCount and groupName, carry whatever a fresh ParkPersonInfo
                    // starts with.
                    plate.personInfo = new ParkPersonInfo();
                    plate.personInfo.pName = carInfo.name;
                    plate.personInfo.plate = new Plate();
                    plate.personInfo.plate.authType = 1;
                    plate.personInfo.plate.authTypeStr = "月租车";
                    // The DateTime pair is what the display code below reads: endTimeD gives both
                    // the valid-until text and the days-left count. The string pair set next is
                    // what the run log prints as the validity start and end.
                    plate.personInfo.plate.beginTimeD = carInfo.beginTime;
                    plate.personInfo.plate.endTimeD = carInfo.endTime;
                    plate.personInfo.plate.plateNumber = plate.plateNumber;
                    // The string copies use the same "yyyy-MM-dd HH:mm:ss" format that is written
                    // to the run log further down.
                    plate.personInfo.plate.beginTime = carInfo.beginTime.ToString("yyyy-MM-dd HH:mm:ss");
                    plate.personInfo.plate.endTime = carInfo.endTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            // msgInfo carries what the gate display and speaker show. It is filled here from the
            // plate's state at this point. Later steps change only selected fields, such as
            // content, money and payCharge.
            ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
            // plateState is copied into msgInfo before the super-plate check and before the ledger
            // block. If the ledger block later moves the plate to the 环保 state, msgInfo.plateState
            // still holds the state read here. The run log and the final switch see the new one.
            msgInfo.plateState = plate.plateState;
            msgInfo.plateColor = plate.plateColor;
            msgInfo.plateNumber = plate.plateNumber;
            msgInfo.authType = plate.authType;
            msgInfo.authTypeCode = plate.authTypeCode;
            msgInfo.cNumber = plate.OutParkControlNumber;
            msgInfo.authTypeStr = plate.authTypeStr;
            // The entry and exit times are turned into text once, here. If PayCharge or any later
            // step changed InParkTime or OutParkTime on the plate, these two display strings would
            // keep the values taken at this point.
            msgInfo.inTime = plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Convert.ToInt32 rounds the minute count to the nearest whole number. It is set again
            // from the same field further down, after the super-plate check.
            msgInfo.parkHour = Convert.ToInt32(plate.parkHourMinutes);
            //剩余车位
            msgInfo.blankSpaceNumber = parkAreasList[plate.controlInfo.cParkAreaId].RemainCount;
            // inWay 5 marks a read that came from a card reader, not a camera. The display uses
            // isCard to tell the two apart.
            if (plate.inWay == 5)
            {
                msgInfo.isCard = true;
            }
            else
            {
                msgInfo.isCard = false;
            }
            // A plate on the super list gets the open command at once. It skips every check, the
            // fee, the record save and the UI update that follow.
            if (SysParkPlateDao.SuperPlateList.ContainsKey(plate.plateNumber))
            {
                // At this point msgInfo holds only the fields filled above: plate data, times,
                // rounded minutes, free spaces and the card flag. Balance, validity, ledger texts
                // and fee amounts are still unset when the super-plate open command goes out. The
                // pending list for this lane is not touched on this path.
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
            }
            else
            {
                // The pass details below are read only when both personInfo and its nested plate
                // exist. A car with no pass record takes the else branch, which can still fetch
                // ledger data by plate number alone. Its display fields for balance, validity and
                // person keep their MsgInfo defaults.
                if (plate.personInfo != null && plate.personInfo.plate != null)
                {
                    msgInfo.balance = plate.personInfo.plate.balance;
                    // The valid-until text keeps only year, month and day, each followed by its
                    // Chinese unit character, and drops the time of day. The days-left number
                    // below is worked out from the full DateTime instead.
                    msgInfo.vaildTimeStr = plate.personInfo.plate.endTimeD.ToString("yyyy年MM月dd日");
                    msgInfo.freeTime = plate.personInfo.plate.freeTime;
                    // Days left on the pass are counted from the exit time, truncated, and never
                    // negative. For example, an end 2.7 days after exit shows 2; an end before
                    // exit shows 0.
                    if (plate.personInfo.plate.endTimeD > plate.OutParkTime)
                    {
                        msgInfo.vaildDay = (int)(plate.personInfo.plate.endTimeD - plate.OutParkTime).TotalDays;
                    }
                    else
                    {
                        msgInfo.vaildDay = 0;
                    }
                    // personName and personPhone are taken from fields on the plate itself, not
                    // from personInfo, so they show whatever the earlier lookup stored there. The
                    // interface 4 upgrade above fills personInfo.pName but not plate.personName.
                    msgInfo.personName = plate.personName;
                    msgInfo.personPhone = plate.personPhone;
                    msgInfo.isVIP = plate.isVIP;
                    // plateHourStr is the pass record's own hour text. The length of this stay
                    // goes into parkHourStr further down, after the super-plate branch, so the two
                    // fields carry different values.
                    msgInfo.plateHourStr = plate.personInfo.plate.parkHourStr;
                    // With ParkFix_AutoSave_WCarInfo on, the ledger record is looked up by pass id
                    // and plate number. A non-null parameterInfo moves a non-VIP car into the 环保
                    // state below. It also feeds the ledger screen rows in the final switch.
                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                    {
                        //固定车出场时取台账信息
                        plate.parameterInfo = ParameterInfoDao.GetParameterInfo(plate.personInfo.plate.id, plate.plateNumber);
                    }
                    //定制07
                    if (ParkConfig.Dingzhi07_Open == 1 && ParkConfig.Dingzhi07_TempOverHour > 0 && ParkConfig.Dingzhi07_TempOutNoOpenGate == 1)
                    {
                        // This rule covers only non-VIP plates of authType 11 that were read by
                        // camera (inWay 0). The stay is measured from entry to now, not to
                        // OutParkTime.
                        if (!plate.isVIP && plate.authType == 11 && plate.inWay == 0)
                        {
                            int minute = (int)(DateTime.Now - plate.InParkTime).TotalMinutes;
                            // The limit is set in hours and compared in minutes. For example, a
                            // 12-hour limit refuses exit from 720 minutes on.
                            if (minute >= ParkConfig.Dingzhi07_TempOverHour * 60)
                            {
                                // The run log records the stay in whole minutes, truncated by the
                                // int cast above. For example, 725.9 minutes since entry logs as
                                // 725, which is over a 12-hour limit.
                                RunLog.Save(plate.plateNumber + "|临时车此次停放超时拒绝出场,超时时间：" + minute + "分钟");
                                // The text shown on the display and stored in the event is fixed.
                                // The minute count appears only in the run log line above.
                                msgInfo.content = "停放超时拒绝出场";
                                // The refusal is stored as an exit-refused event before the
                                // display is sent. The method then returns, so no fee or exit
                                // record is made.
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.出场拒绝, msgInfo.content);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                BeginInvoke(onInOutParkUI, new object[]{plate, index });
                                // This return comes before the pending-list cleanup below. Any
                                // InOutPlateList entry already held for this lane stays as it was,
                                // and entries for the same plate on other lanes are not removed
                                // either.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // A car without a pass record is looked up with id 0, so only the plate number
                    // identifies it. A hit here counts the same as one for a pass holder in the 环保
                    // test below, which needs isVIP false and the same config switch.
                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                    {
                        //未知车出场时取台账信息
                        plate.parameterInfo = ParameterInfoDao.GetParameterInfo(0, plate.plateNumber);
                    }
                }
                // These default texts go to the display for every car. The ledger block below
                // replaces the owner name only for non-VIP cars that have a ledger record.
                msgInfo.ownerName = "环保门禁";
                // These two texts are set on every path past the super-plate branch, so msgInfo
                // gets an owner and a limit name even when no ledger screen is ever shown.
                msgInfo.limitName = "常规管控";
                // A non-VIP car that has a ledger record is moved to the 环保 state here. This sends
                // it to the 环保 case of the final switch instead of its own fee handling.
                if(plate.parameterInfo != null && plate.isVIP == false && ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                {
                    // From here on, this state keeps the car out of the fee cases of the final
                    // switch. The lane limits below test only 临时车, 固定已经过期, 固定有效未过期, 非本园停车场车辆, 无权限组
                    // and 超时车, so none of them apply to a car moved to 环保.
                    plate.plateState = TPARK_PLATE_STATE.环保;
                    // The ledger owner name replaces the default text as it is. If the ledger
                    // holds an empty owner name, the display gets an empty one here. Only the
                    // green-screen and type 9 layouts in the final switch fall back to 环保门禁.
                    msgInfo.ownerName = plate.parameterInfo.ownerName;
                    msgInfo.limitName = "常规管控";
                    msgInfo.plateNumber = plate.plateNumber;
                    msgInfo.paiFangDuan = plate.parameterInfo.paiFangDuan;
                    msgInfo.canInPark = "允许通行";
                    msgInfo.noRemark = "";
                    msgInfo.inoutCount = "";
                }
                msgInfo.parkHourStr = plate.parkHourStr;
                msgInfo.parkHour = plate.parkHourMinutes;
                // The run log writes one line per fact, so each exit can be traced in order:
                // plate, entry time and lane, exit time and lane, stay length, auth type and plate
                // state. The pass and hotel details below follow when they apply.
                RunLog.Save("车牌号码：" + plate.plateNumber);
                RunLog.Save("入场时间：" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                RunLog.Save("入场通道：" + plate.InParkControlName + "| 编号：" + plate.InParkControlNumber);
                RunLog.Save("出场时间：" + plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                RunLog.Save("出场通道：" + plate.OutParkControlName + "| 编号：" + plate.OutParkControlNumber);
                RunLog.Save("停车时间：" + plate.parkHourStr);
                RunLog.Save("授权类型：" + plate.authTypeStr);
                // plateState is logged after the ledger block. A non-VIP car with a ledger record
                // therefore logs as 环保 here, even though it arrived with another state.
                RunLog.Save("通行类型：" + plate.plateState.ToString());
                // resultContent cannot be empty here. The top of the method sets 成功 when it was
                // empty, and no step in between clears it, so this line is written for every car
                // that reaches the log block.
                if (!string.IsNullOrEmpty(plate.resultContent))
                {
                    RunLog.Save("备注信息：" + plate.resultContent);
                }
                if (plate.personInfo != null && plate.personInfo.plate != null)
                {
                    RunLog.Save("有效期始：" + plate.personInfo.plate.beginTime);
                    RunLog.Save("有效期止：" + plate.personInfo.plate.endTime);
                    RunLog.Save("车位数：" + plate.personInfo.pParkSpaceCount);
                    RunLog.Save("权限组：" + plate.personInfo.groupName);
                    // The remaining accumulated hours are logged only when the park-hour add-on
                    // switch is on and the car is not VIP. msgInfo.isVIP was copied from
                    // plate.isVIP in the pass block above, which ran under the same personInfo
                    // test as this one.
                    if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1)
                    {
                        if (!msgInfo.isVIP)
                        {
                            RunLog.Save("剩余累计时长：" + plate.personInfo.plate.parkHourStr);
                        }
                    }
                }
                // hotelValidTime is logged only for this hotel-booking state. In the final switch,
                // the same state saves the exit and opens on success, much like a manual lift.
                if (plate.plateState == TPARK_PLATE_STATE.酒店预约未提交优惠天数)
                {
                    RunLog.Save("优惠有效期至：" + plate.hotelValidTime);
                }
                // InOutPlateList holds at most one pending plate per lane. The old entry for this
                // lane is dropped, and the plate is added back below only if its state allows it.
                if (InOutPlateList.ContainsKey(index))
                {
                    InOutPlateList.Remove(index);
                }
                // The try block covers only the duplicate cleanup. If anything in it throws, the
                // catch ends the cleanup quietly and handling continues with the pending-list add
                // below. The exit itself is not stopped by this step.
                try
                {
                    // Removes pending entries on other lanes that hold the same plate number. This
                    // stops one car from being handled, or confirmed, twice.
                    List<int> inNumberList = new List<int>();
                    // clientPlateIDList collects the keys of client-side copies to drop. It is
                    // filled only for net-pay types 0 and 2. For other types it stays empty and
                    // CLientPlateList is not read.
                    List<long> clientPlateIDList = new List<long>();
                    // The entry for this lane was removed just above, so only other lanes can
                    // match here. Each matching entry's lane key is also looked up in controlList.
                    // A key missing there throws into the catch below and ends the cleanup.
                    foreach (KeyValuePair<int, ParkPlateInfo> kv in InOutPlateList)
                    {
                        // Only entries whose lane has cIOType 2 or 1 are collected. Both
                        // conditions add the key to the same list.
                        if (kv.Value.plateNumber.Equals(plate.plateNumber) && controlList[kv.Key].cIOType == 2 )
                        {
                            inNumberList.Add(kv.Key);
                        }
                        if (kv.Value.plateNumber.Equals(plate.plateNumber) && controlList[kv.Key].cIOType == 1)
                        {
                            inNumberList.Add(kv.Key);
                        }
                    }
                    // Keys are gathered first and removed after the loop, because a Dictionary
                    // cannot be changed while it is being enumerated.
                    for (int j = 0; j < inNumberList.Count; j++)
                    {
                        InOutPlateList.Remove(inNumberList[j]);
                    }
                    // For net-pay types 0 and 2, client-side copies of this plate that already
                    // have an exit time are dropped too.
                    if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                    {
                        // CLientPlateList is keyed by a long id and is only read during this loop.
                        // The matching keys are removed in a second loop afterwards, for the same
                        // enumeration reason as the lane cleanup above.
                        foreach (KeyValuePair<long, ParkPlateInfo> kv2 in ReceiveClientAllMsg.CLientPlateList)
                        {
                            // An OutParkTime later than DateTime.MinValue marks a client copy that
                            // already has an exit time. Copies still at MinValue, with no exit
                            // yet, are kept even when the plate number matches.
                            if (kv2.Value.plateNumber.Equals(plate.plateNumber) && kv2.Value.OutParkTime > DateTime.MinValue)
                            {
                                clientPlateIDList.Add(kv2.Key);
                            }
                        }
                        for (int j = 0; j < clientPlateIDList.Count; j++)
                        {
                            ReceiveClientAllMsg.CLientPlateList.Remove(clientPlateIDList[j]);
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Refused states are not kept as pending for the lane. This leaves nothing for an
                // operator to confirm.
                if (plate.plateState != TPARK_PLATE_STATE.其他停车场车辆 && plate.plateState != TPARK_PLATE_STATE.出入间隔限制 && plate.plateState != TPARK_PLATE_STATE.此时段不允许自动出场 && plate.plateState != TPARK_PLATE_STATE.超过2次未入场不能出 && plate.plateState != TPARK_PLATE_STATE.此车场司机禁止进场 && plate.plateState != TPARK_PLATE_STATE.无牌车未触发地感 && plate.plateState != TPARK_PLATE_STATE.网络断开)
                {
                    // Dictionary.Add throws on a key that is already present, but this lane's key
                    // was removed above, so the add finds it free. Later refusals in the chain or
                    // the final switch do not remove the entry again. The plate stays pending here
                    // until a later read on the lane replaces it.
                    InOutPlateList.Add(index, plate);
                }
                // The platform checks and lane limits below run only for states that are not
                // already decided. Manual lift, refusals and the unplated command states go
                // straight to the final switch. Only one interface block in this else-if chain
                // runs, in the order shown.
                if (plate.plateState != TPARK_PLATE_STATE.手动抬杆 && plate.plateState != TPARK_PLATE_STATE.其他停车场车辆 && plate.plateState != TPARK_PLATE_STATE.出入间隔限制 && plate.plateState != TPARK_PLATE_STATE.此时段不允许自动出场 && plate.plateState != TPARK_PLATE_STATE.超过2次未入场不能出 && plate.plateState != TPARK_PLATE_STATE.此车场司机禁止进场 && plate.plateState != TPARK_PLATE_STATE.无牌车未触发地感 && plate.plateState != TPARK_PLATE_STATE.网络断开 && plate.plateState != TPARK_PLATE_STATE.无牌车_指令放行 && plate.plateState != TPARK_PLATE_STATE.无牌车_指令禁行)
                {
                    if (ParkConfig.ParkServer_DingZhi_JieKou13_Open == 1 && plate.isVIP == false)
                    {
                        // CheckPlate gets the whole plate. A false answer does not refuse the car.
                        // Because this branch of the chain was taken, none of the later interfaces
                        // run, and handling goes on to the PAS check, the lock check and the lane
                        // limits.
                        if (DingZhi_JieKou13_Upload.CheckPlate(plate))
                        {
                            // When interface 13 accepts the plate, the barrier opens before the
                            // exit record is saved. The result of the save is not checked on this
                            // path.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    else
                   if (ParkConfig.ParkServer_DingZhi_JieKou6_Open == 1 && plate.isVIP == false)
                    {
                        // Argument 2 passed to the platform calls marks this as an exit. The same
                        // value is used for the other interfaces further down.
                        if (DingZhi_JieKou6_Upload.OpenGate(plate.plateNumber, 2))
                        {
                            // As with interface 13, the open command and the after-exit display go
                            // out before the save, and result is not read afterwards.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                        else
                        {
                            // A refusal by interface 6 saves no event record and no exit. Several
                            // later refusals, such as interface 60 block mode and interface 86, do
                            // call SaveDB_InOutRecord with 禁止进出.
                            msgInfo.content = "系统拒绝开闸";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                        // Under interface 6 the method always returns here, whether the gate
                        // opened or not. Non-VIP plates never reach the fee switch.
                        return;
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou19_Open == 1 && plate.inWay == 1 && plate.isVIP == false)
                    {
                        // Interface 19 is asked only about inWay 1 reads. With the switch on and
                        // any other inWay, this condition is false, and the chain goes on to test
                        // the next interface switches.
                        if (DingZhi_JieKou19_Upload.OpenGate(plate.plateNumber, 2))
                        {
                            // An accepted check only logs a line. Handling then falls through to
                            // the common limits and the fee switch below.
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测不允许放行,系统拒绝开闸");
                            msgInfo.content = "系统拒绝开闸";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1 && plate.isVIP == false)
                    {
                        // carPermission takes the exit marker 2, the plate number and the plate
                        // color. The fields data, allowLog, msg and parameter of this one answer
                        // drive every outcome of the branch.
                        DingZhi_JieKou12_Upload.PermissionInfo wpi = DingZhi_JieKou12_Upload.carPermission(2, plate.plateNumber, plate.plateColor);
                        // data is the permission result. allowLog picks between continuing normal
                        // handling with the platform's ledger data and the open-then-announce path
                        // below.
                        if (wpi.data)
                        {
                            if (wpi.allowLog)
                            {
                                RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                                // parameterInfo is replaced here after the 环保 decision above. The
                                // platform's ledger data therefore reaches the ledger screen and
                                // the save in the final switch, but it does not by itself move the
                                // car into the 环保 state.
                                plate.parameterInfo = wpi.parameter;
                            }
                            else
                            {
                                //开闸
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                //拒绝播报
                                msgInfo.content = wpi.msg;
                                // With data true and allowLog false, the barrier is opened and
                                // then the platform's msg is shown through the refusal display
                                // type. No exit record or event is saved on this path, and the
                                // method returns before the fee switch.
                                RunLog.Save(plate.plateNumber + "|" + wpi.msg);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                return;
                            }
                        }
                        else
                        {
                            // data false refuses with the platform's own text. Nothing is opened,
                            // saved or recorded as an event; only the display, the run log and the
                            // lane view are updated.
                            msgInfo.content = wpi.msg;
                            RunLog.Save(plate.plateNumber + "|" + wpi.msg);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1 && plate.inWay == 1 && plate.isVIP == false)
                    {
                        //长沙环保平台出场上传
                        String result29 = DingZhi_JieKou29_Upload.UploadCarInOut(plate,2);
                        // Only the exact text 成功 counts as acceptance. Any other returned text is
                        // shown to the driver as it stands, written to the run log, and ends
                        // handling for this read.
                        if ("成功".Equals(result29))
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                            // cardType 1 is set only after the platform confirms the exit upload.
                            // Normal handling then continues.
                            plate.cardType = 1;
                        }
                        else
                        {
                            msgInfo.content = result29;
                            RunLog.Save(plate.plateNumber + "|" + result29);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou30_Open == 1 && plate.isVIP == false)
                    {
                        // inWay 2 reads are not sent to the platform check. Instead, a video clip
                        // and photos of the exit are recorded, and handling continues.
                        if (plate.inWay != 2)
                        {
                            // Any return value of vehicleCheck is not used. Its answer is read
                            // from the static DingZhi_JieKou30_Upload.controlInfo on the next
                            // line, so the call and the read must stay together and in this order.
                            DingZhi_JieKou30_Upload.vehicleCheck(plate.plateNumber, plate.plateColor, "" + plate.OutParkControlNumber);
                            // The check stores its answer in the static
                            // DingZhi_JieKou30_Upload.controlInfo. controlStatus 1 means the
                            // vehicle is under control and is refused.
                            if (DingZhi_JieKou30_Upload.controlInfo != null && DingZhi_JieKou30_Upload.controlInfo.controlStatus == 1)
                            {
                                msgInfo.content = "管控期间,禁止进出";
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                return;
                            }
                            else
                            {
                                // A null controlInfo, or any controlStatus other than 1, counts as
                                // allowed. The car then goes on to the PAS check, lock check, lane
                                // limits and fee switch.
                                RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                            }
                        }
                        else
                        {
                            //录像
                            String VideoPath = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                            // The folder is built per day and per lane name under
                            // ParkCameraVideoDir. It is created on the first recording of the day,
                            // so the clip has a folder to write into.
                            if (!Directory.Exists(VideoPath))
                            {
                                Directory.CreateDirectory(VideoPath);
                            }
                            // The file name is the plate number, an underscore and the current
                            // time to the second in yyyyMMddHHmmss form, with an .avi extension.
                            // The same path is stored on plate.videoUrl and passed to StartVideo.
                            VideoPath = VideoPath + "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                            plate.videoUrl = VideoPath;
                            // videoBeginTime comes from a separate DateTime.Now call, so it can
                            // differ by a moment from the time in the file name. The window end is
                            // counted from another call just after it.
                            plate.videoBeginTime = DateTime.Now;
                            // The recording window starts now and lasts the configured
                            // ParkCameraVideoTime seconds. For example, 30 gives a 30-second
                            // window.
                            plate.videoEndTime = DateTime.Now.AddSeconds(ParkConfig.ParkCameraVideoTime);
                            // entryVideoInfo bundles what is passed to StartVideo below to
                            // describe the clip: direction, plate and color, pass time, entry
                            // record id, video window, barrier code and photos.
                            entryVideoInfo info = new entryVideoInfo();
                            info.passageDirection = 2;
                            info.licensePlate = plate.plateNumber;
                            info.plateColor = plate.plateColor;
                            info.passTime = plate.OutParkTime;
                            // id carries the entry record id, inParkId, as text. The lane's
                            // cNumber goes into barrierCode below.
                            info.id = plate.inParkId.ToString();
                            // Both window ends are written as yyyyMMddHHmmss text, the same format
                            // as the time part of the file name.
                            info.videoBeginTime = plate.videoBeginTime.ToString("yyyyMMddHHmmss");
                            info.videoEndTime = plate.videoEndTime.ToString("yyyyMMddHHmmss");
                            info.barrierCode = controlList[index].cNumber.ToString();
                            // headPhoto reuses the exit camera image already saved for this read.
                            // No new capture is taken for it.
                            info.headPhoto = plate.OutParkControlImageName;
                            RunLog.Save(plate.plateNumber + "|车头照片：" + info.headPhoto);
                            info.bodyPhoto = "";
                            // GetPicUrlName builds the name for the monitor picture. It is stored
                            // on plate.monitoringInPic before the capture, so the plate keeps that
                            // name even when the capture fails.
                            plate.monitoringInPic = GetPicUrlName(plate.plateNumber);
                            // The body photo is attached only if the capture from the lane's
                            // monitor camera returns "成功". Otherwise it stays empty.
                            if ("成功".Equals(HKConUtil.GetPic(controlList[index].monitorIP, plate.monitoringInPic)))
                            {
                                info.bodyPhoto = plate.monitoringInPic;
                            }
                            RunLog.Save(plate.plateNumber + "|车身照片：" + info.bodyPhoto);
                            // After StartVideo, this branch ends without returning. An inWay 2
                            // read therefore goes on through the PAS check, lock check, lane
                            // limits and fee switch like any other allowed read.
                            CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, info, VideoPath);
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou31_Open == 1 && plate.isVIP == false)
                    {
                        // The lane number sent is plate.controlInfo.cNumber as text, while
                        // interface 30 above sends OutParkControlNumber.
                        DingZhi_JieKou31_Upload.ControlVehicle res = DingZhi_JieKou31_Upload.vehicleCheck(plate.plateNumber, plate.plateColor, "" + plate.controlInfo.cNumber);
                        // A null answer is treated as a timeout and refused. Only isControl 0 lets
                        // the car through.
                        if (res != null && res.isControl == 0)
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                        }
                        else
                        {
                            if (res == null)
                            {
                                msgInfo.content = "请求超时";
                            }
                            else
                            {
                                // controlReason from the platform becomes the display text as
                                // given. Both the timeout refusal and the control refusal end
                                // handling without any event record or exit save.
                                msgInfo.content = res.controlReason;
                            }
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1 && ParkConfig.ParkFix_TaiZhangCheck == 1 && plate.isVIP == false)
                    {
                        // This branch needs both the interface 82 switch and
                        // ParkFix_TaiZhangCheck. With the ledger check off, the condition is false
                        // and the chain goes on to test the next interface.
                        msgInfo.content = "正在验证中,请等待确认";
                        msgInfo.plateNumber = plate.plateNumber;
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        // Unlike most branches, the lane view is updated by calling
                        // onInOutParkUI_Public directly, not by posting onInOutParkUI through
                        // BeginInvoke.
                        plate.resultContent = msgInfo.content;
                        // These "please wait" branches show the notice and update the lane view,
                        // then return without opening the barrier. The decision is left to the
                        // platform call, which is given the plate and the lane index.
                        onInOutParkUI_Public(plate, index);
                        DingZhi_JieKou82_Upload.vehicleCheck(plate, index, plate.plateNumber, plate.plateColor, "" + plate.controlInfo.cNumber);
                        // No exit record or event is saved before this return. The plate stays in
                        // InOutPlateList from the add above, and no open command has been sent
                        // from this method.
                        return;
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1 && plate.isVIP == false && plate.isVisitorCar == false)
                    {
                        // For interfaces 43 and 74, an interval-limited plate returns with only a
                        // log line: no display message and no UI update. The filter at the top
                        // already keeps that state out of this chain.
                        if (plate.plateState == TPARK_PLATE_STATE.出入间隔限制)
                        {
                            RunLog.Save(plate.plateNumber + "|出入间隔限制");
                            return;
                        }
                        // A visitor car makes this condition false, so it is tested against the
                        // later interface switches in the chain instead. The wait notice is sent
                        // with the refusal display type.
                        msgInfo.content = "请等待确认";
                        msgInfo.plateNumber = plate.plateNumber;
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        onInOutParkUI_Public(plate, index);
                        // UploadInOutData is given the plate and 2 after the wait notice is
                        // already on the display and the lane view is updated. The method then
                        // returns with nothing saved.
                        DingZhi_JieKou43_Upload.UploadInOutData(plate, 2);
                        return;
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou74_Open == 1 && plate.isVIP == false && plate.isVisitorCar == false)
                    {
                        if (plate.plateState == TPARK_PLATE_STATE.出入间隔限制)
                        {
                            RunLog.Save(plate.plateNumber + "|出入间隔限制");
                            return;
                        }
                        msgInfo.content = "请等待确认";
                        msgInfo.plateNumber = plate.plateNumber;
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        onInOutParkUI_Public(plate, index);
                        // Interface 74 follows interface 43 step for step, with its own upload
                        // class. If both switches are on, only the interface 43 branch runs, since
                        // it comes first in the chain.
                        DingZhi_JieKou74_Upload.UploadInOutData(plate, 2);
                        return;
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1 && plate.isVIP == false && plate.isVisitorCar == false)
                    {
                        msgInfo.content = "请等待确认";
                        msgInfo.plateNumber = plate.plateNumber;
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        onInOutParkUI_Public(plate, index);
                        // Interface 44 also passes the lane index to its upload, unlike 43 and 74,
                        // and it has no interval-limit early return.
                        DingZhi_JieKou44_Upload.UploadInOutData(plate, 2,index);
                        return;
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1 && ParkConfig.ParkServer_DingZhi_JieKou25_PayOpen == 1 && plate.isVIP == false && plate.isVisitorCar == false)
                    {
                        // This branch needs both the interface 25 switch and its PayOpen switch,
                        // plus a car that is neither VIP nor a visitor. With PayOpen off, the
                        // chain goes on to the next interface.
                        msgInfo.content = "请等待确认";
                        msgInfo.plateNumber = plate.plateNumber;
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        onInOutParkUI_Public(plate, index);
                        // UploadCarOutPre is given only the plate. The method then returns with
                        // the notice shown, the plate still pending for this lane, and no exit
                        // saved.
                        DingZhi_JieKou25_Upload.UploadCarOutPre(plate);
                        return;
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1 && plate.isVIP == false)
                    {
                        // breakState is the lane's platform mode: 2 blocks every car, 3 lets every
                        // car through, and any other value makes non-visitors wait for
                        // confirmation.
                        if (controlList[index].breakState == 2)
                        {
                            msgInfo.content = "平台禁止通行";
                            // Block mode stores a 禁止进出 event with the refusal text. The blocked
                            // attempt therefore appears in the in/out records even though no exit
                            // is saved.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                        else if (controlList[index].breakState == 3)
                        {
                            // Full-open mode sends the open command and the after-exit display
                            // first and saves afterwards, without reading the save result. This is
                            // the same order as interfaces 13 and 6.
                            RunLog.Save(plate.plateNumber + "|平台全面放开,自由通行");
                            //下发开闸
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            //出场后显示和语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            //数据保存
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                        else
                        {
                            // In the default mode, a non-visitor gets a 禁止进出 event and a wait
                            // notice. The method then returns with the plate left pending for this
                            // lane.
                            if (plate.isVisitorCar == false)
                            {
                                msgInfo.content = "请等待确认";
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                                msgInfo.plateNumber = plate.plateNumber;
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                onInOutParkUI_Public(plate, index);
                                return;
                            }
                            // A visitor car opens with resultContent as it stands, which is 成功
                            // unless an earlier step put other text there. The same text goes to
                            // the display.
                            RunLog.Save(plate.plateNumber + "|允许出场：" + plate.resultContent);
                            msgInfo.content = plate.resultContent;
                            //下发开闸
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            //出场后显示和语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou66_Open == 1 && plate.isVIP == false && plate.inWay == 1)
                    {
                        // UploadOutPark is used only for non-VIP inWay 1 reads. With the switch on
                        // and another inWay, the condition is false and the chain goes on to the
                        // next interface.
                        DingZhi_JieKou66_Upload.ResultVO res66 = DingZhi_JieKou66_Upload.UploadOutPark(plate);
                        // A null answer from interface 66 is not a refusal, so handling continues
                        // to the normal checks. "NO" in open refuses the exit.
                        if (res66 != null)
                        {
                            if ("NO".Equals(res66.open))
                            {
                                msgInfo.content = res66.msg;
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                return;
                            }
                            else
                            {
                                // Any open value other than NO lets the car through. The platform
                                // msg replaces both the result text and the display content, and
                                // handling continues to the PAS check and the fee steps.
                                msgInfo.content = res66.msg;
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|允许出场：" + plate.resultContent);
                            }
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou86_Open == 1 && plate.isVIP == false)
                    {
                        String res86 = DingZhi_JieKou86_Upload.checkOpenGate(plate,2);
                        // The answer is expected as "type,message". An answer without a comma
                        // leaves res[1] out of range and throws here.
                        String[] res = res86.Split(',');
                        String resType = res[0];
                        String resMsg = res[1];
                        // Only the exact type text 成功 allows the exit. resMsg becomes the result
                        // text on success. Otherwise it becomes the refusal text, which is also
                        // stored as a 禁止进出 event.
                        if ("成功".Equals(resType))
                        {
                            plate.resultContent = resMsg;
                            RunLog.Save(plate.plateNumber + "|允许出场：" + plate.resultContent);

                            // On these platform-approved paths, the barrier opens only after
                            // SaveOutPark reports Code 1. Otherwise the save error is shown as the
                            // result.
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);

                            if (result.Code != 1)
                            {
                                plate.resultContent = result.Message;
                            }
                            else
                            {
                                //下发开闸
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                //出场后显示和语音
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            }

                            // The lane view is posted once, after the save and any open, so it
                            // shows either the platform message or the save error.
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                        else
                        {
                            msgInfo.content = resMsg;
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou87_Open == 1 && plate.isVIP == false)
                    {
                        // When the returned text is not empty, it is stored as the chassis number
                        // and the car is treated as authorized. A null or empty answer leads to
                        // the refusal branch with 未获取通行权限.
                        String cn = DingZhi_JieKou87_Down.CheckPlate(plate.plateNumber, 2);
                        if (!String.IsNullOrEmpty(cn))
                        {
                            plate.chassisNumber = cn;
                            plate.resultContent = "授权车辆";
                            RunLog.Save(plate.plateNumber + "|允许出场：" + plate.resultContent);

                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);

                            if (result.Code != 1)
                            {
                                plate.resultContent = result.Message;
                            }
                            else
                            {
                                //下发开闸
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                //出场后显示和语音
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            }

                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            // This return ends the authorized path before the chassis-number clear
                            // and the upload that follow the if-else. Those two steps therefore
                            // run only after the refusal branch.
                            return;
                        }
                        else
                        {
                            msgInfo.content = "未获取通行权限";
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }

                        // The chassis number is cleared before the exit data is sent, whether or
                        // not the check passed. The upload runs on both outcomes.
                        plate.chassisNumber = "";
                        //发送出场数据
                        DingZhi_JieKou87_Upload.UploadInOutData(plate, controlList[index].cIOType);
                        return;
                    }
                    else
                    if (ParkConfig.FixLimitByHourOpen == 1 && plate.isVIP == false)
                    {
                        // With FixLimitByHourOpen on, a non-VIP car takes this branch, so none of
                        // the interfaces after it in the chain are tested. Only cars with a pass
                        // record are checked here; others go straight on to the PAS and lock
                        // checks.
                        if (plate.personInfo != null && plate.personInfo.plate != null)
                        {
                            // This limit applies only when a dispatch auth type is set (greater
                            // than 0) and matches the plate. Such a car with no free time set (0
                            // or less) is refused.
                            if (ParkConfig.FixLimitByHourCar2 == 1 && ParkConfig.FixLimitByHourCar2AuthType > 0 && ParkConfig.FixLimitByHourCar2AuthType == plate.authType)
                            {
                                if (plate.personInfo.plate.freeTime <= 0)
                                {
                                    msgInfo.content = "未设置派车时间";
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    return;
                                }
                            }
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou95_Open == 1 && plate.authType == 0)
                    {
                        // Interface 95 looks at plates with authType 0, whether VIP or not. A
                        // plate upgraded by interface 4 at the top has authType 1 and no longer
                        // matches.
                        DingZhi_JieKou95_Upload.PlateHotelInfo hotelInfo = DingZhi_JieKou95_Upload.CheckByPlate(plate);
                        // A null answer or flag false sets 非酒店车辆 as the result text and posts the
                        // lane view. It sends no display and does not return, so handling
                        // continues to the PAS check and the fee steps, where the result text can
                        // be replaced.
                        if (hotelInfo != null && hotelInfo.flag)
                        {
                            plate.resultContent = "酒店车辆";
                            RunLog.Save(plate.plateNumber + "|允许出场：" + plate.resultContent);
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            if (result.Code != 1)
                            {
                                plate.resultContent = result.Message;
                            }
                            else
                            {
                                //下发开闸
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                //出场后显示和语音
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);

                            }
                            // Paid-time data goes to the hotel platform after the save, even when
                            // the save failed.
                            DingZhi_JieKou95_Upload.UploadPayData(plate, hotelInfo.beginTime, hotelInfo.endTime);

                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                        else
                        {
                            msgInfo.content = "非酒店车辆";
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou100_Open == 1 && plate.isVIP == false)
                    {
                        // Interface 100 works like the default mode of interface 60. A non-visitor
                        // waits with a 禁止进出 event. A visitor is opened first and saved afterwards,
                        // without reading the save result.
                        if (plate.isVisitorCar == false)
                        {
                            msgInfo.content = "请等待确认";
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                            msgInfo.plateNumber = plate.plateNumber;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            onInOutParkUI_Public(plate, index);
                            return;
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|允许出场：" + plate.resultContent);
                            msgInfo.content = plate.resultContent;
                            //下发开闸
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            //出场后显示和语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1 && plate.isVIP == false)
                    {
                        // Interface 104 checks inWay 1 reads on the platform and records video for
                        // inWay 2 reads. Any other inWay passes through this branch untouched.
                        if (plate.inWay == 1)
                        {
                            // The check is sent the entry lane number. It clears the car only when
                            // barrierStatus is 1; a null answer continues unchecked.
                            DingZhi_JieKou104_Upload.ControlVehicle info2 = DingZhi_JieKou104_Upload.vehicleCheck(plate.plateNumber, plate.plateColor, "" + plate.InParkControlNumber);
                            if (info2 != null && info2.barrierStatus == 1)
                            {
                                RunLog.Save(plate.plateNumber + "|允许出场：" + info2.controlReason);
                            }
                            else if (info2 != null)
                            {
                                if (info2 != null && info2.barrierStatus != 1)
                                {
                                    msgInfo.content = info2.controlReason;
                                }
                                else
                                {
                                    msgInfo.content = "请先扫码录入车辆信息";
                                }
                                String place = msgInfo.content;
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                return;
                            }
                        }
                        else if (plate.inWay == 2)
                        {
                            //录像
                            String VideoPath = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                            // This clip is set up as in the interface 30 branch, but without head
                            // or body photos. The read is then shown 车辆违规放行 and the lane view is
                            // updated.
                            if (!Directory.Exists(VideoPath))
                            {
                                Directory.CreateDirectory(VideoPath);
                            }
                            VideoPath = VideoPath + "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                            plate.videoUrl = VideoPath;
                            plate.videoBeginTime = DateTime.Now;
                            plate.videoEndTime = DateTime.Now.AddSeconds(ParkConfig.ParkCameraVideoTime);
                            entryVideoInfo info = new entryVideoInfo();
                            info.passageDirection = 2;
                            info.licensePlate = plate.plateNumber;
                            info.plateColor = plate.plateColor;
                            info.passTime = plate.OutParkTime;
                            info.id = plate.inParkId.ToString();
                            info.videoBeginTime = plate.videoBeginTime.ToString("yyyyMMddHHmmss");
                            info.videoEndTime = plate.videoEndTime.ToString("yyyyMMddHHmmss");
                            info.barrierCode = controlList[index].cNumber.ToString();
                            CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, info, VideoPath);
                            // The notice and lane-view update here are not followed by a return.
                            // Handling goes on into the PAS check, lock check, lane limits and fee
                            // switch after the notice is sent.
                            msgInfo.content = "车辆违规放行";
                            String place2 = msgInfo.content;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1 && plate.isVIP == false)
                    {
                        // Interface 116 acts only on inWay 2 reads, with the same recording and
                        // notice as interface 104, and again without returning. Every other read
                        // passes through untouched.
                        if (plate.inWay == 2)
                        {
                            //录像
                            String VideoPath = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                            if (!Directory.Exists(VideoPath))
                            {
                                Directory.CreateDirectory(VideoPath);
                            }
                            VideoPath = VideoPath + "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                            plate.videoUrl = VideoPath;
                            plate.videoBeginTime = DateTime.Now;
                            plate.videoEndTime = DateTime.Now.AddSeconds(ParkConfig.ParkCameraVideoTime);
                            entryVideoInfo info = new entryVideoInfo();
                            info.passageDirection = 2;
                            info.licensePlate = plate.plateNumber;
                            info.plateColor = plate.plateColor;
                            info.passTime = plate.OutParkTime;
                            info.id = plate.inParkId.ToString();
                            info.videoBeginTime = plate.videoBeginTime.ToString("yyyyMMddHHmmss");
                            info.videoEndTime = plate.videoEndTime.ToString("yyyyMMddHHmmss");
                            info.barrierCode = controlList[index].cNumber.ToString();
                            CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, info, VideoPath);
                            msgInfo.content = "车辆违规放行";
                            String place2 = msgInfo.content;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1 && ParkConfig.ParkFix_TaiZhangCheck == 1 && plate.isVIP == false)
                    {
                        // Interface 120, with the ledger check on, stops every non-VIP read with a
                        // scan-to-register notice and returns. No platform call is made here and
                        // nothing is saved.
                        msgInfo.content = "请扫码登记进出";
                        msgInfo.plateNumber = plate.plateNumber;
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        onInOutParkUI_Public(plate, index);
                        return;
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou123_Open == 1 && plate.isVIP == false)
                    {
                        // Interface 123 is asked only about inWay 1 reads. A null answer matches
                        // neither test below, so the car continues unchecked to the PAS check and
                        // the fee steps.
                        if (plate.inWay == 1)
                        {
                            ResultVO result123 = DingZhi_JieKou123_Upload.UploadInOutCheck(plate,2);
                            Int32 status = 2;
                            // status keeps its starting value of 2 unless the server returns Code
                            // 1 with a number in data. A failed TryParse sets it back to 2, so
                            // only a parsed 0 counts as allowed.
                            if(result123 != null && result123.Code == 1 && result123.data != null)
                            {
                                if (!Int32.TryParse(result123.data.ToString(),out status))
                                {
                                    status = 2;
                                }
                            }
                            // Allowed needs Code 1 and a parsed status of 0. For example, Code 1
                            // with data 1 gives status 1 and refuses with the server message. Code
                            // 0 keeps status 2 and refuses the same way.
                            if (result123 != null && result123.Code == 1 && status == 0)
                            {
                                RunLog.Save(plate.plateNumber + "|允许出场：" + result123.Message);
                            }
                            else if (result123 != null)
                            {
                                if (status != 0)
                                {
                                    msgInfo.content = result123.Message;
                                }
                                else
                                {
                                    msgInfo.content = "禁止通行";
                                }
                                String place = msgInfo.content;
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                return;
                            }
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou127_Open == 1 && plate.isVIP == false)
                    {
                        // Interface 127 needs only Code 1 from its check, and only inWay 1 reads
                        // are checked. Any other Code shows the server message as the refusal. A
                        // null answer lets the car continue unchecked.
                        if (plate.inWay == 1)
                        {
                            ResultVO result127 = DingZhi_JieKou127_Upload.UploadInOutCheck(plate,2);
                            if (result127 != null && result127.Code == 1)
                            {
                                RunLog.Save(plate.plateNumber + "|允许出场：" + result127.Message);
                            }
                            else if (result127 != null)
                            {
                                if (result127.Code != 1)
                                {
                                    msgInfo.content = result127.Message;
                                }
                                else
                                {
                                    msgInfo.content = "禁止通行";
                                }
                                String place = msgInfo.content;
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                return;
                            }
                        }
                    }
                    else
                    if (ParkConfig.ParkServer_DingZhi_JieKou128_Open == 1 && plate.isVIP == false)
                    {
                        // Interface 128 uploads every non-VIP read, not only inWay 1, and takes
                        // Code 1 as allowed. Any other Code refuses with the server message. A
                        // null answer continues unchecked.
                        ResultVO result128 = DingZhi_JieKou128_Upload.UploadInOutData(plate, 2);
                        if (result128 != null && result128.Code == 1)
                        {
                            RunLog.Save(plate.plateNumber + "|允许出场：" + result128.Message);
                        }
                        else if (result128 != null)
                        {
                            if (result128.Code != 1)
                            {
                                msgInfo.content = result128.Message;
                            }
                            else
                            {
                                msgInfo.content = "禁止通行";
                            }
                            String place = msgInfo.content;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    //PAS校验
                    if (JaldeViaInfo.checkOpenGate == 1 && plate.inWay == 1 && plate.isVIP == false)
                    {
                        // The PAS check is a separate if, not part of the chain. It runs for every
                        // read that got past the chain, whichever interface was tested, when
                        // checkOpenGate is 1 and the read is a non-VIP inWay 1 read.
                        ResultVO result86 = Upload_Pas.checkOpenGate(plate, 2);
                        // Code 0 opens straight away and saves afterwards without reading the save
                        // result. Code 1 refuses. Any other Code falls through to the lock check
                        // and the normal steps.
                        if (result86.Code == 0)  //未发送校验开闸
                        {
                            //下发开闸
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            //出场后显示和语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                        else if (result86.Code == 1)  //必须发送校验开闸
                        {
                            if (String.IsNullOrEmpty(result86.Message))
                            {
                                // An empty refusal message is given a default so the display and
                                // the speaker always have text.
                                result86.Message = "系统拒绝开闸";
                            }
                            msgInfo.content = result86.Message;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    // A locked car is refused before any lane limit or fee step.
                    if (plate.locking == 1)
                    {
                        msgInfo.content = "车辆被锁定,无法出场";
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        return;
                    }
                    // This is the card-plus-plate exit mode. A card read and a plate read on the
                    // same lane are paired in cardOrPlateList, keyed by lane index. inWay 15 marks
                    // the second pass, after the pair matched, and skips this block.
                    if (ParkConfig.ParkPlate_ControlCard_Open == 1 && ParkConfig.ParkPlate_ControlCardCheck == 2 && plate.personInfo != null && plate.personInfo.plate != null && !string.IsNullOrEmpty(plate.cardNumber) && cardOrPlateList != null && plate.inWay != 15)
                    {
                        // inWay 5, a card read, fills the card half of the lane's pair; any other
                        // read fills the plate half. Each half keeps its own time, which the
                        // 15-minute check below compares. The whole block needs a pass record and
                        // a card number on the plate.
                        if (plate.inWay == 5)
                        {
                            if (cardOrPlateList.ContainsKey(index))
                            {
                                // An existing pair for the lane is updated in place. A second card
                                // read replaces the first card number and its time, so the window
                                // is measured from the newest card read.
                                cardOrPlateList[index].cardNumber = plate.cardNumber;
                                cardOrPlateList[index].cardTime = DateTime.Now;
                            }
                            else
                            {
                                CardOrPlate cp = new CardOrPlate();
                                cp.cardNumber = plate.cardNumber;
                                cp.cardTime = DateTime.Now;
                                cardOrPlateList.Add(index, cp);
                            }
                        }
                        else
                        {
                            //车牌号
                            if (cardOrPlateList.ContainsKey(index))
                            {
                                cardOrPlateList[index].plateNumber = plate.plateNumber;
                                cardOrPlateList[index].plateTime = DateTime.Now;
                            }
                            else
                            {
                                CardOrPlate cp = new CardOrPlate();
                                cp.plateNumber = plate.plateNumber;
                                cp.plateTime = DateTime.Now;
                                cardOrPlateList.Add(index, cp);
                            }
                        }
                        // Result codes: 0 means both parts are present within 15 minutes, 1 means
                        // no card yet, 2 means no plate yet, 3 means the two reads are too far
                        // apart.
                        int controlCardType = 0;
                        // The lane's pair is present at this point, since one half was just stored
                        // above. The checks below therefore always run on this pass.
                        if (cardOrPlateList.ContainsKey(index))
                        {
                            CardOrPlate cp = cardOrPlateList[index];
                            RunLog.Save("刷卡校验：" + plate.plateNumber + "|" + JsonConvert.SerializeObject(cp));
                            // A missing card is checked first. A plate read with no card yet
                            // reports 1 and shows 请刷卡, and the pair keeps its plate half for a
                            // later card read.
                            if (String.IsNullOrEmpty(cp.cardNumber))
                            {
                                controlCardType = 1;
                            }
                            else if (String.IsNullOrEmpty(cp.plateNumber))
                            {
                                controlCardType = 2;
                            }
                            else if (!String.IsNullOrEmpty(cp.cardNumber) && !String.IsNullOrEmpty(cp.plateNumber))
                            {
                                if (cp.plateTime > cp.cardTime)
                                {
                                    // For example, a card read at 10:00 and a plate read at 10:16
                                    // are 16 minutes apart. That is over 15, so the pair is
                                    // dropped and both must be read again.
                                    if ((cp.plateTime - cp.cardTime).TotalMinutes > 15)
                                    {
                                        controlCardType = 3;
                                        cardOrPlateList.Remove(index);
                                    }
                                }
                                else
                                {
                                    // The same limit applies when the card came after the plate. A
                                    // gap of exactly 15.0 minutes still passes, because the test
                                    // is strictly greater than 15.
                                    if ((cp.cardTime - cp.plateTime).TotalMinutes > 15)
                                    {
                                        controlCardType = 3;
                                        cardOrPlateList.Remove(index);
                                    }
                                }
                            }

                            if (controlCardType == 0)
                            {
                                //符合条件继续处理
                                cardOrPlateList.Remove(index);
                                // The matched pair is sent back through ReceivePlate as a new
                                // PlateInfo, and this call returns. The fresh pass carries inWay
                                // 15, the paired plate number and card number, and the lane index.
                                PlateInfo pInfo = new PlateInfo();
                                if (plate.inWay == 5)
                                {
                                    // A card-triggered read takes its plate number from the stored
                                    // pair and grabs a fresh picture. A plate read takes the card
                                    // number from the pair instead.
                                    plate.plateNumber = cp.plateNumber;
                                    pInfo.ImgUrl = ICECapture(index);
                                }
                                else
                                {
                                    plate.cardNumber = cp.cardNumber;
                                    pInfo.ImgUrl = plate.OutParkControlImageName;
                                }
                                // PlateColor is set to the fixed text 蓝色 for the resent read
                                // instead of being copied from the original plate.
                                pInfo.cardNumber = plate.cardNumber;
                                pInfo.VNumber = plate.plateNumber;
                                pInfo.PlateColor = "蓝色";
                                pInfo.Index = index;
                                pInfo.CameraIP = controlList[index].cCameraIP;
                                pInfo.inWay = 15;
                                //停止映射拦截
                                ReceivePlate(pInfo);
                                return;
                            }
                        }
                        if (controlCardType > 0)
                        {
                            switch (controlCardType)
                            {
                                case 1:
                                    //没刷卡
                                    msgInfo.content = "请刷卡";
                                    break;
                                case 2:
                                    //没识别车牌
                                    msgInfo.content = "请识别车牌";
                                    break;
                                case 3:
                                    //大于指定时间识别
                                    msgInfo.content = "请重新刷卡和识别车牌";
                                    if (cardOrPlateList.ContainsKey(index))
                                    {
                                        cardOrPlateList.Remove(index);
                                    }
                                    break;
                            }
                            // Each failed pairing is saved as a 卡号车牌校验失败 event with its notice
                            // text, then shown and logged. The stored card half or plate half
                            // stays in the pair unless code 3 cleared it.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.
                                卡号车牌校验失败, msgInfo.content);
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    // On the resent pass, inWay is set back to 5 so the record shows a card exit.
                    // Any leftover pair for the lane is cleared.
                    if (ParkConfig.ParkPlate_ControlCard_Open == 1 && ParkConfig.ParkPlate_ControlCardCheck == 2 && plate.inWay == 15)
                    {
                        //还原设置
                        plate.inWay = 5;
                        if (cardOrPlateList.ContainsKey(index))
                        {
                            cardOrPlateList.Remove(index);
                        }
                    }
                    // Health-code pairing works the same way as the card pairing. It uses
                    // healthCodeOrPlateList, a 5-minute window, and inWay 20 for the resent read.
                    // It runs only for the auth groups switched on in config.
                    if (ParkConfig.ParkCamera_healthCode_Open == 1 && plate.inWay != 20 && ParkConfig.ParkCamera_healthCode_ioType2 == 1 && ((ParkConfig.ParkCamera_healthCode_authType1 == 1 && plate.authType == 0) || (ParkConfig.ParkCamera_healthCode_authType2 == 1 && plate.authType > 0 && !plate.isVIP) || (ParkConfig.ParkCamera_healthCode_authType3 == 1 && plate.authType > 0 && plate.isVIP)) && healthCodeOrPlateList != null)
                    {
                        // A health-code read, inWay 19, stores the color, color text, code record
                        // id and time in the lane's pair. Any other read stores the plate number
                        // and time.
                        if (plate.inWay == 19)
                        {
                            // resultContent is set to the scanned color text here. A refusal below
                            // overwrites it with the notice text, and a resend ends this call.
                            plate.resultContent = "健康码颜色--> " + plate.codeColorStr;
                            if (healthCodeOrPlateList.ContainsKey(index))
                            {
                                healthCodeOrPlateList[index].codeColor = plate.codeColor;
                                healthCodeOrPlateList[index].codeColorStr = plate.codeColorStr;
                                healthCodeOrPlateList[index].codeDBID = plate.codeDBID;
                                healthCodeOrPlateList[index].cardTime = DateTime.Now;
                            }
                            else
                            {
                                healthCodeOrPlate cp = new healthCodeOrPlate();
                                cp.codeColor = plate.codeColor;
                                cp.codeColorStr = plate.codeColorStr;
                                cp.codeDBID = plate.codeDBID;
                                cp.cardTime = DateTime.Now;
                                healthCodeOrPlateList.Add(index, cp);
                            }
                        }
                        else
                        {
                            //车牌号
                            if (healthCodeOrPlateList.ContainsKey(index))
                            {
                                healthCodeOrPlateList[index].plateNumber = plate.plateNumber;
                                healthCodeOrPlateList[index].plateTime = DateTime.Now;
                            }
                            else
                            {
                                healthCodeOrPlate cp = new healthCodeOrPlate();
                                cp.plateNumber = plate.plateNumber;
                                cp.plateTime = DateTime.Now;
                                healthCodeOrPlateList.Add(index, cp);
                            }
                        }
                        // codeType codes: 0 matched, 1 no scan yet, 2 no plate yet, 3 reads too
                        // far apart, 4 a scanned color other than 1. Each positive code is saved
                        // as a 健康码识别失败 event.
                        int codeType = 0;
                        if (healthCodeOrPlateList.ContainsKey(index))
                        {
                            healthCodeOrPlate cp = healthCodeOrPlateList[index];
                            // codeColor below 0 means no code has been scanned yet. Any color
                            // other than 1 is refused.
                            if (cp.codeColor < 0)
                            {
                                //没刷码
                                codeType = 1;
                            }
                            else if (cp.codeColor >= 0 && cp.codeColor != 1)
                            {
                                //刷码禁止通行
                                codeType = 4;
                            }
                            else if (String.IsNullOrEmpty(cp.plateNumber))
                            {
                                //没识别车牌
                                codeType = 2;
                            }
                            else if (cp.codeColor >= 0 && !String.IsNullOrEmpty(cp.plateNumber))
                            {
                                // For example, a scan at 10:00 and a plate read at 10:06 are 6
                                // minutes apart, which is over 5. The pair is dropped and both
                                // must be read again.
                                if (cp.plateTime > cp.cardTime)
                                {
                                    if ((cp.plateTime - cp.cardTime).TotalMinutes > 5)
                                    {
                                        codeType = 3;
                                        healthCodeOrPlateList.Remove(index);
                                    }
                                }
                                else
                                {
                                    if ((cp.cardTime - cp.plateTime).TotalMinutes > 5)
                                    {
                                        codeType = 3;
                                        healthCodeOrPlateList.Remove(index);
                                    }
                                }
                            }

                            // Unlike the card pairing, the pair is not removed before the resend.
                            // The resent pass, inWay 20, copies the code data from it further down
                            // and then removes it.
                            if (codeType == 0)
                            {
                                //符合条件继续处理
                                PlateInfo pInfo = new PlateInfo();
                                if (plate.inWay == 19)
                                {
                                    //健康码入口
                                    plate.plateNumber = cp.plateNumber;
                                    pInfo.ImgUrl = ICECapture(index);
                                }
                                else
                                {
                                    //车牌号入口
                                    plate.codeColor = cp.codeColor;
                                    pInfo.ImgUrl = plate.OutParkControlImageName;
                                }
                                pInfo.VNumber = plate.plateNumber;
                                pInfo.PlateColor = "蓝色";
                                pInfo.Index = index;
                                pInfo.CameraIP = controlList[index].cCameraIP;
                                pInfo.inWay = 20;
                                //停止映射拦截
                                ReceivePlate(pInfo);
                                return;
                            }
                        }
                        if (codeType > 0)
                        {
                            switch (codeType)
                            {
                                case 1:
                                    //没刷码
                                    msgInfo.content = "请扫健康码";
                                    break;
                                case 2:
                                    //没识别车牌
                                    plate.plateNumber = plate.codeColorStr;
                                    msgInfo.content = "请识别车牌";
                                    break;
                                case 3:
                                    //大于指定时间识别
                                    msgInfo.content = "请重新扫健康码和识别车牌";
                                    if (healthCodeOrPlateList.ContainsKey(index))
                                    {
                                        healthCodeOrPlateList.Remove(index);
                                    }
                                    break;
                                case 4:
                                    //禁止通行
                                    plate.plateNumber = plate.codeColorStr;
                                    // A scanned color other than 1 is refused with the color text
                                    // and 禁止通行. The pair is cleared, so both must be read again.
                                    msgInfo.content = plate.codeColorStr + ",禁止通行";
                                    if (healthCodeOrPlateList.ContainsKey(index))
                                    {
                                        healthCodeOrPlateList.Remove(index);
                                    }
                                    break;
                            }
                            // Failed health-code reads are recorded with inWay 8.
                            plate.inWay = 8;
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.健康码识别失败, msgInfo.content);
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    // The resent pass gets inWay 8 and takes the color, color text and record id
                    // from the pair, so every later step sees the scanned code on the plate.
                    if (ParkConfig.ParkCamera_healthCode_Open == 1 && plate.inWay == 20)
                    {
                        //还原设置
                        plate.inWay = 8;
                        if (healthCodeOrPlateList.ContainsKey(index))
                        {
                            plate.codeColorStr = healthCodeOrPlateList[index].codeColorStr;
                            plate.codeColor = healthCodeOrPlateList[index].codeColor;
                            plate.codeDBID = healthCodeOrPlateList[index].codeDBID;
                            healthCodeOrPlateList.Remove(index);
                        }
                    }
                    // A read from the health-code scanner alone never goes on to billing. It only
                    // fills the pair above.
                    if (plate.inWay == 19)
                    {
                        return;
                    }
                    // Lane limit rules: limit1 is for temporary cars, limit2 for expired passes,
                    // limit3 for valid or foreign non-VIP passes, and limit4 for overtime cars.
                    // Only the first matching rule counts. The values are 1 confirm, 2 refuse, and
                    // 3 refuse by plate color.
                    int limitType = 0;
                    if (controlList[index].controlOther.limit1 > 0 && plate.plateState == TPARK_PLATE_STATE.临时车)
                    {
                        limitType = controlList[index].controlOther.limit1;
                    }
                    //无效固定车
                    else if (controlList[index].controlOther.limit2 > 0 && plate.plateState == TPARK_PLATE_STATE.固定已经过期)
                    {
                        limitType = controlList[index].controlOther.limit2;
                    }
                    //其他月租车
                    else if (controlList[index].controlOther.limit3 > 0 && (plate.plateState == TPARK_PLATE_STATE.固定有效未过期 || plate.plateState == TPARK_PLATE_STATE.非本园停车场车辆 || (plate.plateState == TPARK_PLATE_STATE.无权限组 && plate.authType > 0)) && plate.isVIP == false)
                    {
                        limitType = controlList[index].controlOther.limit3;
                    }
                    //超时车
                    else if (controlList[index].controlOther.limit4 > 0 && plate.plateState == TPARK_PLATE_STATE.超时车)
                    {
                        limitType = controlList[index].controlOther.limit4;
                    }
                    //临时
                    else if (plate.plateState == TPARK_PLATE_STATE.临时车 && plate.inWay != 3)
                    {
                        // Color refusals apply only to temporary cars when limit1 is not above 0
                        // and the read's inWay is not 3, and only for colors whose switch is on.
                        // One match is enough and gives limitType 3.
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
                    //通道限制
                    if (limitType > 0)
                    {
                        if (limitType == 1)
                        {
                            //确认
                            msgInfo.content = "请等待确认";
                            // The confirm case stores a 通道限制确认 event with a fixed note, marks
                            // payCharge, shows the pre-exit display and posts the confirm form.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.通道限制确认, "车道限制此类车辆需确认入场");
                            msgInfo.payCharge = true;
                            // resultContent is set for the confirm form first, then set to the
                            // display text before the lane view update.
                            plate.resultContent = "通道限制,弹窗确认再开闸";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                            BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                        else if (limitType == 2)
                        {
                            //禁止
                            msgInfo.content = plate.plateState.ToString() + ",禁止出场";
                            // Refusals by lane limit are stored as 禁止进场 events, even though this
                            // is an exit. Limit 2 and the plate-color limit use the same event
                            // type.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进场, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                        else if (limitType == 3)
                        {
                            //临时车牌
                            msgInfo.content = plate.plateColor.ToString() + "车牌临时车,禁止出场";
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进场, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    if (ParkConfig.ParkOneChannelOneCarIn == 1)
                    {
                        // In one-car-at-a-time mode, exit is refused while the check reports
                        // another car in the section.
                        bool can = DZOneCarInUtil.check(plate, 2);
                        if (!can)
                        {
                            msgInfo.content = "桥上有车禁止通行";
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                    if (ParkConfig.ParkPlate_ControlCardTempNoInPark == 1)
                    {
                        //刷卡去向读卡器的定制,不允许用户刷临时卡进场,用户卡必须先刷车再刷卡
                        if (plate.inWay == 5 && plate.authType == 0)
                        {
                            // A card read on a card with authType 0 is refused before the fee
                            // switch. Plate reads and pass cards are not affected by this switch.
                            msgInfo.content = "临时卡禁止通行";
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            return;
                        }
                    }
                }
                // is_small_listen1 goes false while a ledger dialog is pending; billing runs only
                // if that dialog is confirmed. sendLisData goes false once a custom ledger screen
                // has been sent, so the standard after-exit display does not overwrite it.
                bool is_small_listen1 = true;
                bool sendLisData = true;
                // The switch uses plateState as it now stands, after the ledger and interface
                // steps. A state with no case here ends the method without any further display or
                // lane-view update.
                switch (plate.plateState)
                {
                    case TPARK_PLATE_STATE.临时车:
                    case TPARK_PLATE_STATE.固定已经过期:
                    case TPARK_PLATE_STATE.时间计费:
                    case TPARK_PLATE_STATE.时间范围:
                    case TPARK_PLATE_STATE.非本园停车场车辆:
                    case TPARK_PLATE_STATE.无牌车计费:
                    case TPARK_PLATE_STATE.等待特殊车辆:
                    case TPARK_PLATE_STATE.超时未出不计费:
                    case TPARK_PLATE_STATE.储值车:// 计费时从储值余额扣除(PayCharge)
                        // cParkType 1 lanes always bill at exit. Type 2 lanes bill only when
                        // smallOutParkPayCharge is 1; otherwise ParkTemp_small_OutWay decides.
                        if (controlList[index].cParkType == 1 || (controlList[index].cParkType == 2 && controlList[index].controlOther.smallOutParkPayCharge == 1))
                        {
                            // Both flags are set to true again here for the billing path, so only
                            // the ledger dialog below can turn them off.
                            is_small_listen1 = true;
                            sendLisData = true;
                            // The ledger dialog is offered only to temporary cars. It also needs
                            // ParkTemp_OutPark_WCarInfo and ParkFix_OutPark_WCarInfo both on, and
                            // a plate color that passes the rules below.
                            if (plate.plateState == TPARK_PLATE_STATE.临时车 && ParkConfig.ParkTemp_OutPark_WCarInfo == 1)
                            {
                                //临时车弹台账对话框
                                bool isColor = false;
                                // The color rules match blue, then yellow, and the third switch
                                // accepts any color.
                                if (ParkConfig.ParkFix_InPark_WCarInfoColor1 == 1 && "蓝色".Equals(plate.plateColor))
                                { 
                                    isColor = true;
                                }
                                else if (ParkConfig.ParkFix_InPark_WCarInfoColor2 == 1 && "黄色".Equals(plate.plateColor))
                                {
                                    isColor = true;
                                }
                                else if(ParkConfig.ParkFix_InPark_WCarInfoColor3 == 1)
                                {
                                    isColor = true;
                                }
                                if (isColor && ParkConfig.ParkFix_OutPark_WCarInfo == 1)
                                {
                                    is_small_listen1 = false;
                                    Form_OutParkPlateParameter frm = new Form_OutParkPlateParameter(plate.inParkId, plate.plateNumber, plate.authTypeStr);
                                    // ShowDialog blocks this handler until the operator closes the
                                    // ledger form. Cancelling leaves is_small_listen1 false, so no
                                    // fee is worked out and no exit is made.
                                    if (frm.ShowDialog() == DialogResult.OK)
                                    { 
                                        // A car with no ledger record gets a new ParameterInfo
                                        // here to hold the form's values.
                                        if(plate.parameterInfo == null)
                                        {
                                            plate.parameterInfo = new ParameterInfo();
                                        }
                                        // Only the outbound goods name and quantity are copied
                                        // every time. The owner, emission and goods names are
                                        // copied only when a custom screen will show them.
                                        plate.parameterInfo.huowuNameOut = frm.parameterInfo.huowuNameOut;
                                        plate.parameterInfo.yslNumOut = frm.parameterInfo.yslNumOut;
                                        is_small_listen1 = true;
                                        // The custom screen is used when any one of these holds:
                                        // the LED car-info switch is on, the green-screen switch
                                        // is on, or the lane screen type is 4, 8 or 9.
                                        // parameterInfo is never null here, since it was created
                                        // above when missing.
                                        if (plate.parameterInfo != null && (ParkConfig.ParkFix_OutPark_LedCarInfo == 1 || ParkConfig.ParkPlate_ControlGreenLed_Open == 1 || controlList[index].small_cLedType == 8 || controlList[index].small_cLedType == 9 || controlList[index].small_cLedType == 4))
                                        {
                                            plate.parameterInfo.ownerName = frm.parameterInfo.ownerName;
                                            plate.parameterInfo.paiFangDuan = frm.parameterInfo.paiFangDuan;
                                            plate.parameterInfo.goodsName = frm.parameterInfo.goodsName;
                                            // A separate MsgInfo carries the ledger rows, so the
                                            // fee display held in msgInfo is not touched.
                                            ThreadHardUtil.MsgInfo msgInfo2 = new ThreadHardUtil.MsgInfo();
                                            msgInfo2.content = "环保车辆请通行";
                                            msgInfo2.authType = plate.authType;
                                            msgInfo2.plateNumber = plate.plateNumber;
                                            msgInfo2.cIOType = controlList[index].cIOType;
                                            msgInfo2.contentList = new List<string>();
                                            if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
                                            {
                                                //使用绿准屏=绿色系列
                                                if (String.IsNullOrEmpty(plate.parameterInfo.ownerName))
                                                {
                                                    plate.parameterInfo.ownerName = "环保门禁";
                                                }
                                                // The green-screen layout depends on its row count.
                                                // Four rows or fewer uses up/down lines, where the
                                                // 4-row screen adds the owner name. More rows uses
                                                // the left/right layout, and an 8-row screen adds
                                                // the goods name.
                                                int rowCount = greenLEDUtil.getRowCount(controlList[index].id);
                                                if (rowCount <= 4)
                                                {
                                                    //上下行
                                                    if (rowCount == 4)
                                                    {
                                                        msgInfo2.contentList.Add(plate.parameterInfo.ownerName);
                                                    }
                                                    msgInfo2.contentList.Add(plate.plateNumber);
                                                    msgInfo2.contentList.Add(plate.parameterInfo.paiFangDuan);
                                                    msgInfo2.contentList.Add("允许通行");
                                                }
                                                else if (rowCount > 4)
                                                {
                                                    //左右屏
                                                    msgInfo2.contentList.Add(plate.parameterInfo.ownerName);
                                                    msgInfo2.contentList.Add(plate.plateNumber);
                                                    msgInfo2.contentList.Add(plate.parameterInfo.paiFangDuan);
                                                    msgInfo2.contentList.Add("允许通行");
                                                    msgInfo2.contentList.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                                    msgInfo2.contentList.Add("常规管控");
                                                    // ParkPlate_ControlGreenLed_ywdw is a config text
                                                    // shown as its own row on wide green screens.
                                                    msgInfo2.contentList.Add(ParkConfig.ParkPlate_ControlGreenLed_ywdw);
                                                    //8行
                                                    if (rowCount == 8)
                                                    {
                                                        msgInfo2.contentList.Add(plate.parameterInfo.goodsName);
                                                    }
                                                }
                                            }
                                            else if (controlList[index].small_cLedType == 9)
                                            {
                                                //600*192
                                                if (String.IsNullOrEmpty(plate.parameterInfo.ownerName))
                                                {
                                                    plate.parameterInfo.ownerName = "环保门禁";
                                                }
                                                // The type 9 screen gets eight rows in a fixed
                                                // order, with rows 6 and 8 left blank. The owner
                                                // name falls back to 环保门禁 just above when it is
                                                // empty.
                                                msgInfo2.contentList.Add(plate.parameterInfo.ownerName);
                                                msgInfo2.contentList.Add("常规管控");
                                                msgInfo2.contentList.Add(plate.plateNumber);
                                                msgInfo2.contentList.Add(plate.parameterInfo.paiFangDuan);
                                                msgInfo2.contentList.Add("正常通行");
                                                msgInfo2.contentList.Add("");
                                                msgInfo2.contentList.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                                msgInfo2.contentList.Add("");
                                            }
                                            else if (controlList[index].small_cLedType == 8)
                                            {
                                                //8行进出屏
                                                msgInfo2.contentList.Add(plate.plateNumber);
                                                msgInfo2.contentList.Add("排放阶段:" + plate.parameterInfo.paiFangDuan);
                                                msgInfo2.contentList.Add("企业名称:" + plate.parameterInfo.ownerName);
                                                msgInfo2.contentList.Add("车队名称:" + plate.parameterInfo.goodsName);
                                                msgInfo2.contentList.Add("");
                                                msgInfo2.contentList.Add("");
                                                msgInfo2.contentList.Add("");
                                                msgInfo2.contentList.Add("");
                                            }
                                            else
                                            {
                                                //上下屏
                                                msgInfo2.contentList.Add(plate.plateNumber);
                                                msgInfo2.contentList.Add("排放阶段:" + plate.parameterInfo.paiFangDuan);
                                                msgInfo2.contentList.Add("企业名称:" + plate.parameterInfo.ownerName);
                                                msgInfo2.contentList.Add("车队名称:" + plate.parameterInfo.goodsName);
                                            }
                                            // For temporary cars, sendLisData is read only on the
                                            // zero-fee open below. The charge-way, AutoOut and
                                            // overstay paths send their pre-exit display either
                                            // way.
                                            sendLisData = false;
                                            // Green screens use the 台账2 message type; every other
                                            // screen uses 台账.
                                            if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.自定义行LED显示台账2, plate.controlInfo, msgInfo2);
                                            }
                                            else
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, plate.controlInfo, msgInfo2);
                                            }
                                        }
                                    }
                                    // The form is disposed whether or not the operator confirmed.
                                    // Its values were already copied onto the plate above.
                                    frm.Dispose();
                                }
                            }
                            if (is_small_listen1)
                            {
                                //临时车计费
                                plate = PayCharge(plate, index);
                                if (plate.personInfo != null && plate.personInfo.plate != null)
                                {
                                    msgInfo.balance = plate.personInfo.plate.balance;
                                    msgInfo.freeTime = plate.personInfo.plate.freeTime;
                                }
                                // The display gets the prepaid, free and due amounts separately,
                                // as PayCharge left them on the plate.
                                msgInfo.preMoney = plate.prePayMoney;
                                msgInfo.freeMoney = plate.freeMoney;
                                msgInfo.money = plate.nowPayMoney;
                                // When nothing is due now but a balance is left, the display shows
                                // the balance as the amount to pay.
                                if (plate.balanceMoney > 0M && plate.nowPayMoney <= 0M)
                                {
                                    msgInfo.money = plate.balanceMoney;
                                    msgInfo.payCharge = true;
                                }
                                // Interface 56 and interface 135 are alternatives here. With 56
                                // on, the arrears lookup of 135 is not tried for the states of
                                // this case.
                                if (ParkConfig.ParkServer_DingZhi_JieKou56_Open == 1)
                                {
                                    //过了临时车限定时间,强制确认出场
                                    if (plate.authType == 0 && plate.isVIP == false)
                                    {
                                        // Under interface 56, a temporary stay at or over the
                                        // limit goes to either forced confirmation or a no-open
                                        // exit. For example, a 4-hour limit applies from 240
                                        // minutes. The break skips the normal fee handling that
                                        // follows.
                                        if (plate.parkHourMinutes > 0 && plate.parkHourMinutes >= (ParkConfig.ParkServer_DingZhi_JieKou56_tempHour * 60))
                                        {
                                            if (ParkConfig.ParkServer_DingZhi_JieKou56_fixOutPark == 1)
                                            {
                                                msgInfo.content = "停车超时出场,请等待确认";
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, msgInfo.content);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = "停车超时出场";
                                                plate.payResume = plate.resultContent;
                                                // The confirm form is posted with payResume set to
                                                // the overstay text. No lane-view update is posted
                                                // on this path, only the form.
                                                BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                            }
                                            else
                                            {
                                                msgInfo.payCharge = true;
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                // The no-confirm overstay path saves the exit and
                                                // shows the fee. It sends no open command and does
                                                // not read the save result.
                                                SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                plate.resultContent = "停车超时出场";
                                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            }
                                            break;
                                        }
                                    }
                                }
                                else if (ParkConfig.ParkServer_DingZhi_JieKou135_Open == 1)
                                {
                                    if (plate.nowPayMoney <= 0)
                                    {
                                        // When the local fee is zero, arrears are asked for from
                                        // the external platform. Code 1 makes that amount the fee
                                        // due and stops before the normal exit.
                                        ResultVO result135 = DingZhi_JieKou135_Upload.GetMoney(plate.plateNumber);
                                        if (result135 != null)
                                        {
                                            if (result135.Code == 1)
                                            {
                                                plate.nowPayMoney = (decimal)result135.data;
                                                // The amount received is the sum of what is due now,
                                                // what was prepaid and what was free. For example, 5
                                                // + 3 + 2 gives 10.
                                                plate.receiveMoney = plate.nowPayMoney + plate.prePayMoney + plate.freeMoney;
                                                msgInfo.payCharge = true;
                                                msgInfo.preMoney = plate.prePayMoney;
                                                msgInfo.freeMoney = plate.freeMoney;
                                                msgInfo.money = plate.nowPayMoney;
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                // break ends handling with the fee shown and nothing
                                                // saved or opened.
                                                break;
                                            }
                                        }
                                    }
                                }
                                // AutoOut saves the exit and shows the fee, but never sends the
                                // open command.
                                if (ParkConfig.ParkTemp_AutoOut == 1)
                                {
                                    msgInfo.payCharge = true;
                                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                    SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    plate.resultContent = "自动出场但不开闸";
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                }
                                else
                                {
                                    // A zero fee opens without a payment step only when
                                    // ParkTemp_charge_0 is 1. Otherwise even a zero fee goes
                                    // through the charge-way steps below.
                                    if (plate.nowPayMoney <= 0M && ParkConfig.ParkTemp_charge_0 == 1)
                                    {
                                        // An overstay flagged by the park-hour rule is either sent
                                        // to operator confirmation or saved with a display but no
                                        // open command.
                                        if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                        {
                                            plate.parkHoursOver = 1;
                                            if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                            {
                                                msgInfo.content = "停车超时出场,请等待确认";
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, msgInfo.content);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = "停车超时出场";
                                                plate.payResume = plate.resultContent;
                                                BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                            }
                                            else
                                            {
                                                // The no-confirm overstay path saves the exit but
                                                // sends no open command. A failed save puts its
                                                // message into the result text.
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code != 1)
                                                {
                                                    plate.resultContent = result.Message;
                                                }
                                            }
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                        }
                                        else
                                        {
                                            // For example, nowPayMoney 0 with ParkTemp_charge_0
                                            // set to 1 and no overstay flag ends here. The exit is
                                            // saved, the barrier opens on Code 1, and the
                                            // after-exit display is sent unless a ledger screen
                                            // was sent.
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code != 1)
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                            else
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                if (sendLisData)
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                                }
                                            }
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                        }
                                    }
                                    else
                                    {
                                        // Charge way 1 opens the operator payment form. Way 2 only
                                        // shows the fee and waits for payment elsewhere. Any other
                                        // value is a setup error and leaves the car at the
                                        // barrier.
                                        switch (ParkConfig.ParkTemp_charge_OutWay)
                                        {
                                            case 1:
                                                msgInfo.payCharge = true;
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                // The payment form and the lane view are both posted
                                                // to the UI thread. The form is posted first, so it
                                                // is queued ahead of the lane-view update.
                                                BeginInvoke(onOpenOutParkForm, new object[]
                                                {
                                                    plate,
                                                    index
                                                });
                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, new object[]
                                                {
                                                    plate,
                                                    index
                                                });
                                                break;
                                            // Way 2 shows the fee and updates the lane view only.
                                            // No form, save or open happens in this method.
                                            case 2:
                                                msgInfo.payCharge = true;
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, new object[]
                                                {
                                                    plate,
                                                    index
                                                });
                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                BeginInvoke(onInOutParkUI, new object[]
                                                {
                                                    plate,
                                                    index
                                                });
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Lanes that do not bill: way 1 lets the car out, way 2 refuses it,
                            // and any other value asks for operator confirmation.
                            switch (ParkConfig.ParkTemp_small_OutWay)
                            {
                                case 1:
                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    if (result.Code != 1)
                                    {
                                        plate.resultContent = result.Message;
                                    }
                                    else
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                    }
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                                case 2:
                                    msgInfo.content = "临时车禁止通行";
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                                default:
                                    msgInfo.content = "请等待确认";
                                    // The default way records a 超时出场 event with the wait text,
                                    // shows the pre-exit display and posts the confirm form.
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, msgInfo.content);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                    BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                    plate.resultContent = msgInfo.content;
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                            }
                        }
                        break;
                    case TPARK_PLATE_STATE.超时车:
                        if (controlList[index].cParkType == 1 || (controlList[index].cParkType == 2 && controlList[index].controlOther.smallOutParkPayCharge == 1))
                        {
                            // Overtime passes: way 1 bills like a temporary car, way 2 lets the
                            // car out without billing, and any other value is a setup error.
                            switch (ParkConfig.ParkFix_overTime_OutWay)
                            {
                                case 1:
                                    //临时车计费
                                    plate = PayCharge(plate, index);
                                    if (plate.personInfo != null && plate.personInfo.plate != null)
                                    {
                                        msgInfo.balance = plate.personInfo.plate.balance;
                                        msgInfo.freeTime = plate.personInfo.plate.freeTime;
                                    }
                                    msgInfo.preMoney = plate.prePayMoney;
                                    msgInfo.freeMoney = plate.freeMoney;
                                    msgInfo.money = plate.nowPayMoney;
                                    if (ParkConfig.ParkServer_DingZhi_JieKou135_Open == 1 && plate.nowPayMoney <= 0)
                                    {
                                        ResultVO result135 = DingZhi_JieKou135_Upload.GetMoney(plate.plateNumber);
                                        if (result135 != null)
                                        {
                                            if (result135.Code == 1)
                                            {
                                                plate.nowPayMoney = (decimal)result135.data;
                                                plate.receiveMoney = plate.nowPayMoney + plate.prePayMoney + plate.freeMoney;
                                                msgInfo.payCharge = true;
                                                msgInfo.preMoney = plate.prePayMoney;
                                                msgInfo.freeMoney = plate.freeMoney;
                                                msgInfo.money = plate.nowPayMoney;
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                // This returns instead of breaking. The arrears path
                                                // ends the whole handler here.
                                                return;
                                            }
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                    {
                                        plate.parkHoursOver = 1;
                                        if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                        {
                                            msgInfo.content = "停车超时出场,请等待确认";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, msgInfo.content);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            plate.resultContent = "停车超时出场";
                                            plate.payResume = plate.resultContent;
                                            BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                        }
                                        else
                                        {
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code != 1)
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                        }
                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    }
                                    else
                                    {
                                        if (ParkConfig.ParkTemp_AutoOut == 1)
                                        {
                                            //显示计费信息
                                            msgInfo.payCharge = true;
                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            plate.resultContent = "自动出场但不开闸";
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                        }
                                        else
                                        {
                                            // Unlike the temporary case, a zero-fee exit here
                                            // sends the after-exit display with no sendLisData
                                            // test.
                                            if (plate.nowPayMoney <= 0M && ParkConfig.ParkTemp_charge_0 == 1)
                                            {
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code != 1)
                                                {
                                                    plate.resultContent = result.Message;
                                                }
                                                else
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                                }
                                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            }
                                            else
                                            {
                                                switch (ParkConfig.ParkTemp_charge_OutWay)
                                                {
                                                    case 1:
                                                        msgInfo.payCharge = true;
                                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                        BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                                        plate.resultContent = msgInfo.content;
                                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                        break;
                                                    case 2:
                                                        msgInfo.payCharge = true;
                                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                        plate.resultContent = msgInfo.content;
                                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                        break;
                                                    default:
                                                        plate.resultContent = "参数异常，请检查系统设置";
                                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case 2:
                                    // Way 2 lets the overtime pass out without billing. The
                                    // overstay rule can still send it to confirmation, or to a
                                    // save without opening.
                                    if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                    {
                                        plate.parkHoursOver = 1;
                                        if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                        {
                                            msgInfo.content = "停车超时出场,请等待确认";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, msgInfo.content);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            plate.resultContent = "停车超时出场";
                                            plate.payResume = plate.resultContent;
                                            BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                        }
                                        else
                                        {
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code != 1)
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        if (result.Code != 1)
                                        {
                                            plate.resultContent = result.Message;
                                        }
                                        else
                                        {
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                        }
                                    }
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                                default:
                                    plate.resultContent = "参数异常，请检查系统设置";
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                            }
                        }
                        else
                        {
                            // On lanes that do not bill, an overtime pass is saved and opened on
                            // Code 1, whatever ParkFix_overTime_OutWay says.
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            if (result.Code != 1)
                            {
                                plate.resultContent = result.Message;
                            }
                            else
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            }
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                        break;

                    case TPARK_PLATE_STATE.无权限车:
                        if (controlList[index].cParkType == 1 || (controlList[index].cParkType == 2 && controlList[index].controlOther.smallOutParkPayCharge == 1))
                        {
                            // No-auth cars on billing lanes: ways 1 and 3 bill, 2 refuses, and 4
                            // forces a zero-fee payment step. The free exit for zero fee applies
                            // only under way 1.
                            switch (ParkConfig.ParkFix_NoAuth_OutPark1_Way)
                            {
                                case 1:
                                case 3:
                                    //临时车计费
                                    plate = PayCharge(plate, index);
                                    if (plate.personInfo != null && plate.personInfo.plate != null)
                                    {
                                        msgInfo.balance = plate.personInfo.plate.balance;
                                        msgInfo.freeTime = plate.personInfo.plate.freeTime;
                                    }
                                    msgInfo.preMoney = plate.prePayMoney;
                                    msgInfo.freeMoney = plate.freeMoney;
                                    msgInfo.money = plate.nowPayMoney;
                                    if (ParkConfig.ParkServer_DingZhi_JieKou135_Open == 1 && plate.nowPayMoney <= 0)
                                    {
                                        ResultVO result135 = DingZhi_JieKou135_Upload.GetMoney(plate.plateNumber);
                                        if (result135 != null)
                                        {
                                            if (result135.Code == 1)
                                            {
                                                plate.nowPayMoney = (decimal)result135.data;
                                                plate.receiveMoney = plate.nowPayMoney + plate.prePayMoney + plate.freeMoney;
                                                msgInfo.payCharge = true;
                                                msgInfo.preMoney = plate.prePayMoney;
                                                msgInfo.freeMoney = plate.freeMoney;
                                                msgInfo.money = plate.nowPayMoney;
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                return;
                                            }
                                        }
                                    }
                                    // AutoOut saves the exit and shows the fee without opening, as
                                    // for temporary cars. The save result is not read.
                                    if (ParkConfig.ParkTemp_AutoOut == 1)
                                    {
                                        //显示计费信息
                                        msgInfo.payCharge = true;
                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        plate.resultContent = "自动出场但不开闸";
                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    }
                                    else
                                    {
                                        if (ParkConfig.ParkFix_NoAuth_OutPark1_Way == 1 && plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                        {
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code != 1)
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                            else
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                            }
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                        }
                                        else
                                        {
                                            switch (ParkConfig.ParkTemp_charge_OutWay)
                                            {
                                                case 1:
                                                    msgInfo.payCharge = true;
                                                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                    BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                                    plate.resultContent = msgInfo.content;
                                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                    break;
                                                case 2:
                                                    msgInfo.payCharge = true;
                                                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                    plate.resultContent = msgInfo.content;
                                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                    break;
                                                default:
                                                    plate.resultContent = "参数异常，请检查系统设置";
                                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                case 2:
                                    msgInfo.content = "无权限车禁止通行";
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                                case 4:
                                    // Way 4 zeroes the fee but still goes through the payment form
                                    // or display, so each exit is handled by the operator.
                                    plate.receiveMoney = 0M;
                                    plate.nowPayMoney = 0M;
                                    msgInfo.money = plate.nowPayMoney;
                                    switch (ParkConfig.ParkTemp_charge_OutWay)
                                    {
                                        case 1:
                                            msgInfo.payCharge = true;
                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                            plate.resultContent = msgInfo.content;
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        case 2:
                                            msgInfo.payCharge = true;
                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            plate.resultContent = msgInfo.content;
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                    }
                                    break;
                                default:
                                    plate.resultContent = "参数异常，请检查系统设置";
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                            }
                        }
                        else
                        {
                            // Non-billing lanes read ParkFix_NoAuth_OutPark2_Way. Way 1 lets the
                            // car out after a good save, way 2 refuses, and ways 3 and 4 both zero
                            // the fee and post the payment form.
                            switch (ParkConfig.ParkFix_NoAuth_OutPark2_Way)
                            {
                                case 1:
                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    if (result.Code != 1)
                                    {
                                        plate.resultContent = result.Message;
                                    }
                                    else
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                    }
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                                case 3:
                                    plate.receiveMoney = 0M;
                                    plate.nowPayMoney = 0M;
                                    msgInfo.money = plate.nowPayMoney;
                                    msgInfo.payCharge = true;
                                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                    BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                    plate.resultContent = msgInfo.content;
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                                case 2:
                                    msgInfo.content = "无权限车禁止通行";
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                                case 4:
                                    plate.receiveMoney = 0M;
                                    plate.nowPayMoney = 0M;
                                    msgInfo.money = plate.nowPayMoney;
                                    msgInfo.payCharge = true;
                                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                    BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                    plate.resultContent = msgInfo.content;
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                                default:
                                    plate.resultContent = "参数异常，请检查系统设置";
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                            }
                        }
                        break;

                    case TPARK_PLATE_STATE.固定有效未过期:
                        if (controlList[index].cParkType == 1 || (controlList[index].cParkType == 2 && controlList[index].controlOther.smallOutParkPayCharge == 1))
                        {
                            // A VIP pass with auto in/out gets the fixed-car display first; the
                            // barrier opens only after a successful save.
                            if (plate.isVIP && ParkConfig.ParkFix_VIPCanAutoInOut == 1)
                            {
                                //下发语音播报和自由通行
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                if (result.Code != 1)
                                {
                                    plate.resultContent = result.Message;
                                }
                                else
                                {
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                }
                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            }
                            else
                            {
                                // For a pass not on VIP auto in/out, interface 135 arrears are
                                // asked for before anything else, without testing the local fee.
                                // Code 1 ends handling with the fee shown.
                                if (ParkConfig.ParkServer_DingZhi_JieKou135_Open == 1)
                                {
                                    ResultVO result135 = DingZhi_JieKou135_Upload.GetMoney(plate.plateNumber);
                                    if (result135 != null)
                                    {
                                        if (result135.Code == 1)
                                        {
                                            plate.nowPayMoney = (decimal)result135.data;
                                            plate.receiveMoney = plate.nowPayMoney + plate.prePayMoney + plate.freeMoney;
                                            msgInfo.payCharge = true;
                                            msgInfo.preMoney = plate.prePayMoney;
                                            msgInfo.freeMoney = plate.freeMoney;
                                            msgInfo.money = plate.nowPayMoney;
                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            plate.resultContent = msgInfo.content;
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        }
                                    }
                                }
                                // SpaceTo1State 1 marks a pass whose spaces are all taken, so this
                                // car is billed like a temporary one.
                                if (plate.plateState == TPARK_PLATE_STATE.固定有效未过期 && plate.SpaceTo1State == 1)
                                {
                                    // A pass billed this way follows the zero-fee, overstay and
                                    // charge-way rules of the temporary case, without AutoOut and
                                    // without the balance-as-amount display.
                                    plate = PayCharge(plate, index);
                                    if (plate.personInfo != null && plate.personInfo.plate != null)
                                    {
                                        msgInfo.balance = plate.personInfo.plate.balance;
                                        msgInfo.freeTime = plate.personInfo.plate.freeTime;
                                    }
                                    msgInfo.preMoney = plate.prePayMoney;
                                    msgInfo.freeMoney = plate.freeMoney;
                                    msgInfo.money = plate.nowPayMoney;
                                    if (plate.nowPayMoney <= 0M && ParkConfig.ParkTemp_charge_0 == 1)
                                    {
                                        if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                        {
                                            plate.parkHoursOver = 1;
                                            if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                            {
                                                msgInfo.content = "停车超时出场,请等待确认";
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, msgInfo.content);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = "停车超时出场";
                                                plate.payResume = plate.resultContent;
                                                BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                            }
                                            else
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code != 1)
                                                {
                                                    plate.resultContent = result.Message;
                                                }
                                            }
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                        }
                                        else
                                        {
                                            // A zero fee here sends the pre-exit display before
                                            // saving. On Code 1 it then opens and sends the
                                            // after-exit display.
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code != 1)
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                            else
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                            }
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                        }
                                    }
                                    else
                                    {
                                        switch (ParkConfig.ParkTemp_charge_OutWay)
                                        {
                                            case 1:
                                                msgInfo.payCharge = true;
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                BeginInvoke(onOpenOutParkForm, new object[]
                                                {
                                                    plate,
                                                    index
                                                });
                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, new object[]
                                                {
                                                    plate,
                                                    index
                                                });
                                                break;
                                            case 2:
                                                msgInfo.payCharge = true;
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, new object[]
                                                {
                                                    plate,
                                                    index
                                                });
                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                BeginInvoke(onInOutParkUI, new object[]
                                                {
                                                    plate,
                                                    index
                                                });
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // A pass that is not over its space count goes straight to the
                                    // overstay rule, then the interface 56 time window, then
                                    // ParkFix_normal_OutWay.
                                    if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                    {
                                        plate.parkHoursOver = 1;
                                        if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                        {
                                            msgInfo.content = "停车超时出场,请等待确认";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, msgInfo.content);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            plate.resultContent = "停车超时出场";
                                            plate.payResume = plate.resultContent;
                                            BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                        }
                                        else
                                        {
                                            // The no-confirm overstay of a valid pass shows the
                                            // fixed-car display and saves, with no open command.
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code != 1)
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                        }
                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    }
                                    else
                                    {
                                        //定制管理系统固定车只有指定时间段才能出场
                                        if (ParkConfig.ParkServer_DingZhi_JieKou56_Open == 1 && plate.inWay == 1 && plate.isVIP == false)
                                        {
                                            // For example, with begin and end texts that parse as
                                            // 08:00 and 18:00, a read at 18:30 is outside the
                                            // window. It goes to forced confirmation or to the
                                            // no-open exit.
                                            DateTime time_begin;
                                            // The window is today's date plus the configured
                                            // times. If a time fails to parse, TryParse leaves
                                            // DateTime.MinValue, so the begin bound always passes
                                            // and the end bound always fails.
                                            DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou56_beginTime, out time_begin);
                                            DateTime time_end;
                                            DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou56_endTime, out time_end);
                                            bool time_can_out = DateTime.Now >= time_begin && DateTime.Now <= time_end;
                                            if (!time_can_out)
                                            {
                                                if (ParkConfig.ParkServer_DingZhi_JieKou56_fixOutPark == 1)
                                                {
                                                    //强制确认
                                                    msgInfo.content = "请等待确认";
                                                    // The forced-confirm path records a 超时出场 event with
                                                    // an empty note, then posts the confirm form and the
                                                    // lane view.
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, "");
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                    BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                                    plate.resultContent = msgInfo.content;
                                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                }
                                                else
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                    if (result.Code != 1)
                                                    {
                                                        plate.resultContent = result.Message;
                                                    }
                                                    // Outside the window without forced confirmation,
                                                    // the exit is saved and then recorded as 固定车异常出场,
                                                    // with no open command.
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.固定车异常出场, msgInfo.content);
                                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                }
                                                // break ends the valid-pass case here, so
                                                // ParkFix_normal_OutWay below is skipped for reads
                                                // outside the window.
                                                break;
                                            }
                                        }
                                        // Valid passes: way 1 opens after a good save, way 2 saves
                                        // and records an abnormal exit without sending the open
                                        // command.
                                        switch (ParkConfig.ParkFix_normal_OutWay)
                                        {
                                            case 1:
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code != 1)
                                                {
                                                    plate.resultContent = result.Message;
                                                }
                                                else
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                }
                                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                break;
                                            case 2:
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code != 1)
                                                {
                                                    plate.resultContent = result.Message;
                                                }
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.固定车异常出场, msgInfo.content);
                                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-billing lanes let a valid pass out with no fee step: the
                            // fixed-car display first, then the save, then the open on Code 1.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            if (result.Code != 1)
                            {
                                plate.resultContent = result.Message;
                            }
                            else
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            }
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                        break;

                    case TPARK_PLATE_STATE.未入场车:
                        // parkHourStr is replaced by the fixed text 未知 for this state only, before
                        // any display is sent.
                        msgInfo.parkHourStr = "未知";
                        // A car with no entry record is let out when it is a VIP with auto in/out,
                        // or when its fee was already paid at the entry.
                        if ((plate.isVIP && ParkConfig.ParkFix_VIPCanAutoInOut == 1) || "入口已收费自动出场".Equals(plate.payResume))
                        {
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            if (result.Code != 1)
                            {
                                plate.resultContent = result.Message;
                            }
                            else
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            }
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                        else
                        {
                            if (controlList[index].cParkType == 1 || (controlList[index].cParkType == 2 && controlList[index].controlOther.smallOutParkPayCharge == 1))
                            {
                                // As for valid passes, the arrears lookup here does not test the
                                // local fee first. Code 1 ends handling with the platform amount
                                // shown.
                                if (ParkConfig.ParkServer_DingZhi_JieKou135_Open == 1)
                                {
                                    ResultVO result135 = DingZhi_JieKou135_Upload.GetMoney(plate.plateNumber);
                                    if (result135 != null)
                                    {
                                        if (result135.Code == 1)
                                        {
                                            plate.nowPayMoney = (decimal)result135.data;
                                            plate.receiveMoney = plate.nowPayMoney + plate.prePayMoney + plate.freeMoney;
                                            msgInfo.payCharge = true;
                                            msgInfo.preMoney = plate.prePayMoney;
                                            msgInfo.freeMoney = plate.freeMoney;
                                            msgInfo.money = plate.nowPayMoney;
                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            plate.resultContent = msgInfo.content;
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        }
                                    }
                                }
                                //月租车的持有月租卡的授权组
                                if (plate.authType > 0)
                                {
                                    // Pass holders with no entry record follow
                                    // ParkFix_noexist_OutWay, and temporary cars follow
                                    // ParkTemp_noexist_OutWay. The four ways are the same for
                                    // both: let out, refuse, confirm, and charge.
                                    switch (ParkConfig.ParkFix_noexist_OutWay)
                                    {
                                        case 1:
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code != 1)
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                            else
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                            }
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        case 2:
                                            msgInfo.content = "未入场车禁止通行";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                            plate.resultContent = msgInfo.content;
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        case 3:
                                            msgInfo.content = "请等待确认";
                                            // Way 3 records a 超时出场 event with an empty note and
                                            // leaves the decision to the confirm form.
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, "");
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                            plate.resultContent = msgInfo.content;
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        case 4:
                                            // Way 4 charges the configured flat amount, unless the
                                            // entry was filled in from the most recent entry
                                            // record. In that case the normal fee is worked out
                                            // from it.
                                            if (!"未入场车按最近入场记录".Equals(plate.InParkRemark))
                                            {
                                                // When the fee is not waived below, this unrounded
                                                // text is what the 超时出场 event stores. The charge-way
                                                // display then replaces it with the amount rounded
                                                // to two places.
                                                msgInfo.content = "请交费" + ParkConfig.ParkFix_noexist_OutMoney + "元";
                                                msgInfo.money = ParkConfig.ParkFix_noexist_OutMoney;
                                                msgInfo.payCharge = true;
                                                // receiveMoney and nowPayMoney both take the flat
                                                // amount. The zero-fee exit below therefore applies
                                                // only when the configured amount is 0 or less and
                                                // ParkTemp_charge_0 is 1.
                                                plate.receiveMoney = msgInfo.money;
                                                plate.nowPayMoney = msgInfo.money;
                                            }
                                            else
                                            {
                                                plate = PayCharge(plate, index);
                                                if (plate.personInfo != null && plate.personInfo.plate != null)
                                                {
                                                    msgInfo.balance = plate.personInfo.plate.balance;
                                                    msgInfo.freeTime = plate.personInfo.plate.freeTime;
                                                }
                                                msgInfo.preMoney = plate.prePayMoney;
                                                msgInfo.freeMoney = plate.freeMoney;
                                                msgInfo.money = plate.nowPayMoney;
                                                if (plate.balanceMoney > 0M && plate.nowPayMoney <= 0M)
                                                {
                                                    msgInfo.money = plate.balanceMoney;
                                                    msgInfo.payCharge = true;
                                                }
                                            }
                                            // The zero-fee test covers both branches above. A flat
                                            // amount of 0 and a PayCharge result of 0 both end in
                                            // a save and open when ParkTemp_charge_0 is 1.
                                            if (plate.nowPayMoney <= 0M && ParkConfig.ParkTemp_charge_0 == 1)
                                            {
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code != 1)
                                                {
                                                    plate.resultContent = result.Message;
                                                }
                                                else
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                                }
                                            }
                                            else
                                            {
                                                // This event is written before the charge-way
                                                // switch. It stores the fee text set above, or, on
                                                // the PayCharge branch, whatever content msgInfo
                                                // already held.
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, msgInfo.content);
                                                switch (ParkConfig.ParkTemp_charge_OutWay)
                                                {
                                                    case 1:
                                                        msgInfo.payCharge = true;
                                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                        BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                                        plate.resultContent = msgInfo.content;
                                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                        break;
                                                    case 2:
                                                        msgInfo.payCharge = true;
                                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                        plate.resultContent = msgInfo.content;
                                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                        break;
                                                    default:
                                                        plate.resultContent = "参数异常，请检查系统设置";
                                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                        break;
                                                }
                                            }
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (ParkConfig.ParkTemp_noexist_OutWay)
                                    {
                                        case 1:
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code != 1)
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                            else
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                            }
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        case 2:
                                            msgInfo.content = "未入场车禁止通行";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                            plate.resultContent = msgInfo.content;
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        case 3:
                                            msgInfo.content = "请等待确认";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, "");
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                            plate.resultContent = msgInfo.content;
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        case 4:
                                            if (!"未入场车按最近入场记录".Equals(plate.InParkRemark))
                                            {
                                                // For example, with ParkTemp_noexist_OutMoney 10,
                                                // the text asks for 10 yuan and both fee fields
                                                // become 10. The car then goes to the charge-way
                                                // step.
                                                msgInfo.content = "请交费" + ParkConfig.ParkTemp_noexist_OutMoney + "元";
                                                msgInfo.money = ParkConfig.ParkTemp_noexist_OutMoney;
                                                msgInfo.payCharge = true;
                                                plate.receiveMoney = msgInfo.money;
                                                plate.nowPayMoney = msgInfo.money;
                                            }
                                            else
                                            {
                                                plate = PayCharge(plate, index);
                                                if (plate.personInfo != null && plate.personInfo.plate != null)
                                                {
                                                    msgInfo.balance = plate.personInfo.plate.balance;
                                                    msgInfo.freeTime = plate.personInfo.plate.freeTime;
                                                }
                                                msgInfo.preMoney = plate.prePayMoney;
                                                msgInfo.freeMoney = plate.freeMoney;
                                                msgInfo.money = plate.nowPayMoney;
                                                if (plate.balanceMoney > 0M && plate.nowPayMoney <= 0M)
                                                {
                                                    msgInfo.money = plate.balanceMoney;
                                                    msgInfo.payCharge = true;
                                                }
                                            }
                                            if (plate.nowPayMoney <= 0M && ParkConfig.ParkTemp_charge_0 == 1)
                                            {
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code != 1)
                                                {
                                                    plate.resultContent = result.Message;
                                                }
                                                else
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                                }
                                            }
                                            else
                                            {
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, msgInfo.content);
                                                switch (ParkConfig.ParkTemp_charge_OutWay)
                                                {
                                                    case 1:
                                                        msgInfo.payCharge = true;
                                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                        BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                                                        plate.resultContent = msgInfo.content;
                                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                        break;
                                                    case 2:
                                                        msgInfo.payCharge = true;
                                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                        plate.resultContent = msgInfo.content;
                                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                        break;
                                                    default:
                                                        plate.resultContent = "参数异常，请检查系统设置";
                                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                                        break;
                                                }
                                            }
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Lanes that do not bill let a car with no entry record out after
                                // a good save, whatever the no-entry ways say.
                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                if (result.Code != 1)
                                {
                                    plate.resultContent = result.Message;
                                }
                                else
                                {
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                }
                                BeginInvoke(onInOutParkUI, new object[] { plate, index });
                            }
                        }
                        break;
                    case TPARK_PLATE_STATE.环保:
                        // Ledger cars get the custom screen only when plate.parameterInfo is
                        // present and the lane's screen type or a config switch supports it. The
                        // row layouts match those used for temporary cars above.
                        if (plate.parameterInfo != null && (ParkConfig.ParkFix_OutPark_LedCarInfo == 1 || ParkConfig.ParkPlate_ControlGreenLed_Open == 1 || controlList[index].small_cLedType == 8 || controlList[index].small_cLedType == 9 || controlList[index].small_cLedType == 4))
                        {
                            ThreadHardUtil.MsgInfo msgInfo2 = new ThreadHardUtil.MsgInfo();
                            // msgInfo2.content is fixed text. The rows in contentList carry the
                            // ledger details for the chosen screen layout.
                            msgInfo2.content = "环保车辆请通行";
                            msgInfo2.authType = plate.authType;
                            msgInfo2.plateNumber = plate.plateNumber;
                            msgInfo2.cIOType = controlList[index].cIOType;
                            msgInfo2.contentList = new List<string>();
                            if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
                            {
                                //使用绿准屏=绿色系列
                                if (String.IsNullOrEmpty(plate.parameterInfo.ownerName))
                                {
                                    plate.parameterInfo.ownerName = "环保门禁";
                                }
                                //获取绿色电器行数
                                int rowCount = greenLEDUtil.getRowCount(controlList[index].id);
                                if (rowCount <= 4)
                                {
                                    //上下行
                                    if (rowCount == 4)
                                    {
                                        //企业单位
                                        msgInfo2.contentList.Add(plate.parameterInfo.ownerName);
                                    }
                                    msgInfo2.contentList.Add(plate.plateNumber);
                                    msgInfo2.contentList.Add(plate.parameterInfo.paiFangDuan);
                                    msgInfo2.contentList.Add("允许通行");
                                }
                                else if (rowCount > 4)
                                {
                                    //左右屏
                                    msgInfo2.contentList.Add(plate.parameterInfo.ownerName);
                                    msgInfo2.contentList.Add(plate.plateNumber);
                                    msgInfo2.contentList.Add(plate.parameterInfo.paiFangDuan);
                                    msgInfo2.contentList.Add("允许通行");
                                    msgInfo2.contentList.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    msgInfo2.contentList.Add("常规管控");
                                    msgInfo2.contentList.Add(ParkConfig.ParkPlate_ControlGreenLed_ywdw);
                                    //8行
                                    if (rowCount == 8)
                                    {
                                        msgInfo2.contentList.Add(plate.parameterInfo.goodsName);
                                    }
                                }
                            }
                            else if (controlList[index].small_cLedType == 9)
                            {
                                //600*192
                                if (String.IsNullOrEmpty(plate.parameterInfo.ownerName))
                                {
                                    plate.parameterInfo.ownerName = "环保门禁";
                                }
                                msgInfo2.contentList.Add(plate.parameterInfo.ownerName);
                                msgInfo2.contentList.Add("常规管控");
                                msgInfo2.contentList.Add(plate.plateNumber);
                                msgInfo2.contentList.Add(plate.parameterInfo.paiFangDuan);
                                msgInfo2.contentList.Add("正常通行");
                                msgInfo2.contentList.Add("");
                                msgInfo2.contentList.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                msgInfo2.contentList.Add("");
                            }
                            else if (controlList[index].small_cLedType == 8)
                            {
                                //8行进出屏
                                msgInfo2.contentList.Add(plate.plateNumber);
                                msgInfo2.contentList.Add("排放阶段:" + plate.parameterInfo.paiFangDuan);
                                msgInfo2.contentList.Add("企业名称:" + plate.parameterInfo.ownerName);
                                msgInfo2.contentList.Add("车队名称:" + plate.parameterInfo.goodsName);
                                msgInfo2.contentList.Add("");
                                msgInfo2.contentList.Add("");
                                msgInfo2.contentList.Add("");
                                msgInfo2.contentList.Add("");
                            }
                            else
                            {
                                //上下屏
                                msgInfo2.contentList.Add(plate.plateNumber);
                                msgInfo2.contentList.Add("排放阶段:" + plate.parameterInfo.paiFangDuan);
                                msgInfo2.contentList.Add("企业名称:" + plate.parameterInfo.ownerName);
                                msgInfo2.contentList.Add("车队名称:" + plate.parameterInfo.goodsName);
                            }
                            // Here sendLisData false keeps the pre-exit display from being sent on
                            // ledger exit ways 0, 1 and 2. The after-exit display is still sent
                            // after a successful open.
                            sendLisData = false;
                            if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.自定义行LED显示台账2, plate.controlInfo, msgInfo2);
                            }
                            else
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, plate.controlInfo, msgInfo2);
                            }
                        }
                        // VIP ledger cars skip the dialog and go straight to the exit rule.
                        if (plate.isVIP)
                        {
                            is_small_listen1 = true;
                        }
                        else
                        {
                            // The ledger dialog for non-VIP cars needs a ledger record and
                            // ParkFix_OutPark_WCarInfo on. The color rules are the same as for
                            // temporary cars.
                            if (plate.parameterInfo != null && ParkConfig.ParkFix_OutPark_WCarInfo == 1)
                            {                                
                                //环保车弹台账对话框
                                bool isColor = false;
                                if (ParkConfig.ParkFix_InPark_WCarInfoColor1 == 1 && "蓝色".Equals(plate.plateColor))
                                {
                                    isColor = true;
                                }
                                else if (ParkConfig.ParkFix_InPark_WCarInfoColor2 == 1 && "黄色".Equals(plate.plateColor))
                                {
                                    isColor = true;
                                }
                                else if (ParkConfig.ParkFix_InPark_WCarInfoColor3 == 1)
                                {
                                    isColor = true;
                                }
                                if (isColor && ParkConfig.ParkFix_OutPark_WCarInfo == 1)
                                {
                                    // Cancelling the dialog leaves is_small_listen1 false. None of
                                    // the ledger exit ways then run, and the case ends with no
                                    // further display or lane-view update.
                                    is_small_listen1 = false;
                                    Form_OutParkPlateParameter frm = new Form_OutParkPlateParameter(plate.inParkId, plate.plateNumber, plate.authTypeStr);
                                    if (frm.ShowDialog() == DialogResult.OK)
                                    {
                                        // Only the outbound goods and quantity are copied back
                                        // here. The ledger screen was already sent above, from the
                                        // ledger data as it stood before the dialog.
                                        plate.parameterInfo.huowuNameOut = frm.parameterInfo.huowuNameOut;
                                        plate.parameterInfo.yslNumOut = frm.parameterInfo.yslNumOut;
                                        is_small_listen1 = true;
                                    }
                                    frm.Dispose();
                                }
                            }
                        }
                        if (is_small_listen1)
                        {
                            // Ledger exit ways: 0 and 1 let the car out, 2 asks for operator
                            // confirmation in a modal form, and 3 refuses.
                            switch (ParkConfig.ParkFix_TaiZhangCarOutWay)
                            {
                                case 0:
                                case 1:
                                    if (sendLisData)
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                    }
                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    if (result.Code != 1)
                                    {
                                        plate.resultContent = result.Message;
                                    }
                                    else
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                    }
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                                case 2:
                                    msgInfo.content = "请等待确认";
                                    // Way 2 stores a 超时出场 event with an empty note and queues the
                                    // lane-view update before the modal form blocks.
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.超时出场, "");
                                    if (sendLisData)
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                    }
                                    plate.resultContent = msgInfo.content;
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    // The confirm form is built from the plate, owned by this
                                    // form, and then shown modally.
                                    Form_OutPark frm = new Form_OutPark(plate);
                                    RunLog.Save(plate.plateNumber + "|此车正在出场，弹出出场确认框");
                                    frm.Owner = this;
                                    // The modal form blocks this handler. Only OK saves the exit
                                    // and opens the barrier; closing it in any other way leaves
                                    // the car where it is.
                                    if (frm.ShowDialog() == DialogResult.OK)
                                    {
                                        // freeRemark is copied from the form onto the plate before
                                        // the save, so SaveOutPark receives it.
                                        plate.freeRemark = frm.plateInfo.freeRemark;
                                        plate.resultContent = "确认出场";
                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        if (result.Code != 1)
                                        {
                                            plate.resultContent = result.Message;
                                        }
                                        else
                                        {
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                        }
                                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    }
                                    frm.Dispose();
                                    break;
                                case 3:
                                    // Way 3 refuses with a 禁止进出 event. A value outside 0 to 3
                                    // matches no case and ends the method without a display or
                                    // lane-view update.
                                    msgInfo.content = "禁止通行";
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    BeginInvoke(onInOutParkUI, new object[] { plate, index });
                                    break;
                            }
                        }
                        break;
                    case TPARK_PLATE_STATE.手动抬杆:
                        // Manual lift shows the pre-exit display, saves, and opens only on Code 1.
                        // No interface check or lane limit ran for it, since the filter above
                        // excludes this state.
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                        if (result.Code != 1)
                        {
                            plate.resultContent = result.Message;
                        }
                        else
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                        }
                        // Manual lift and server-gift exits are recorded as their own events after
                        // the save, whether the save worked or not.
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.手动抬杆, "");
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                    case TPARK_PLATE_STATE.服务器赠送车辆:
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                        if (result.Code != 1)
                        {
                            plate.resultContent = result.Message;
                        }
                        else
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                        }
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.服务器赠送车辆, "");
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                    case TPARK_PLATE_STATE.无牌车_指令放行:
                        // An unplated car released by command opens straight away, with no exit
                        // record saved. Only an event record is written.
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.无牌车指令放行, "");
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                    case TPARK_PLATE_STATE.无牌车_指令禁行:
                        // A command to block writes only the 无牌车指令禁行 event and the lane view.
                        // Nothing is sent to the lane display.
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.无牌车指令禁行, "");
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                    case TPARK_PLATE_STATE.酒店预约未提交优惠天数:
                        // The hotel-booking state exits like a manual lift and stores its own
                        // event type after the save.
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                        if (result.Code != 1)
                        {
                            plate.resultContent = result.Message;
                        }
                        else
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                        }
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.酒店预约未提交优惠天数, "");
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                    case TPARK_PLATE_STATE.其他停车场车辆:
                    case TPARK_PLATE_STATE.网络断开:
                        //禁止出场
                        msgInfo.content = plate.plateState.ToString() + ",禁止出场";
                        // The entry remark, when present, replaces the generic refusal text.
                        if (!String.IsNullOrEmpty(plate.InParkRemark))
                        {
                            msgInfo.content = plate.InParkRemark;
                        }
                        if (plate.plateState == TPARK_PLATE_STATE.其他停车场车辆)
                        {
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.不匹配车场, msgInfo.content);
                        }
                        else
                        {
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.网络断开, msgInfo.content);
                        }
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                    case TPARK_PLATE_STATE.此时段不允许自动出场:
                        // The InParkRemark text must not be null here, or Contains throws. When it
                        // holds the time-window text, the fee is worked out and the operator form
                        // opens while the display shows a refusal.
                        if (plate.InParkRemark.Contains("此时段只能进不能自动出"))
                        {
                            plate = PayCharge(plate, index);
                            if (plate.personInfo != null && plate.personInfo.plate != null)
                            {
                                msgInfo.balance = plate.personInfo.plate.balance;
                                msgInfo.freeTime = plate.personInfo.plate.freeTime;
                            }
                            msgInfo.preMoney = plate.prePayMoney;
                            msgInfo.freeMoney = plate.freeMoney;
                            msgInfo.money = plate.nowPayMoney;
                            plate.payResume = plate.InParkRemark;
                            BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                            // The refusal joins the state name, a comma and the entry remark. The
                            // same text is stored as a 出场时间限制 event.
                            msgInfo.content = plate.plateState.ToString() + "," + plate.InParkRemark;
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.出场时间限制, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                        else
                        {
                            msgInfo.content = plate.plateState.ToString() + "," + plate.InParkRemark;
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.出场时间限制, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                        break;
                    case TPARK_PLATE_STATE.超过2次未入场不能出:
                        // The refusal text is the entry remark as given. Nothing is saved as an
                        // exit.
                        msgInfo.content = plate.InParkRemark;
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                    case TPARK_PLATE_STATE.此车场司机禁止进场:
                        msgInfo.content = plate.InParkRemark;
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.禁止进出, msgInfo.content);
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                    case TPARK_PLATE_STATE.家长车限时出场:
                        // A payResume that names the blacklist is shown as it is. Otherwise the
                        // configured time-limit text follows the plate number.
                        if (plate.payResume.Contains("黑名单"))
                        {
                            msgInfo.content = plate.plateNumber.ToString() + plate.payResume;
                        }
                        else
                        {
                            msgInfo.content = plate.plateNumber.ToString() + ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time2_Text;
                        }
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                        // The parent-car exit saves without an open command even when the fee is
                        // zero. Any other fee goes to the operator form.
                        if (plate.nowPayMoney <= 0M && ParkConfig.ParkTemp_charge_0 == 1)
                        {
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            if (result.Code != 1)
                            {
                                plate.resultContent = result.Message;
                            }
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                        else
                        {
                            BeginInvoke(onOpenOutParkForm, new object[] { plate, index });
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        }
                        break;
                    case TPARK_PLATE_STATE.无牌车未触发地感:
                        //无牌车没有触发地感
                        msgInfo.content = "无牌车未触发地感,禁止出场";
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, TPARK_INOUT_EVENT.未触发地感, msgInfo.content);
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                    case TPARK_PLATE_STATE.出入间隔限制:
                        // The interval-limit state shows only the lane-view text. It was kept out
                        // of InOutPlateList and out of the checks above, and no display, event or
                        // save happens here.
                        plate.resultContent = "出入间隔限制不能出场";
                        BeginInvoke(onInOutParkUI, new object[] { plate, index });
                        break;
                }
            }
        }

    }
}
