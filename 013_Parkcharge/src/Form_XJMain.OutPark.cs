/*
 * Decides what happens when a car reaches an exit lane. ReceiveOutPark takes one recognised event
 * and a lane index, may rewrite the car through an outside lookup, and builds a single message
 * object for display and voice. It then runs a fixed chain of checks and ends by opening the
 * barrier, refusing, asking an operator, or charging. Per-lane state is shared with the rest of
 * the form through InOutPlateList, cardOrPlateList and healthCodeOrPlateList, all keyed by the
 * same lane index that selects the lane in controlList. Card and health-code pairing finish by
 * building a fresh PlateInfo and passing it to ReceivePlate, which brings the event back here
 * marked with inWay 15 or 20. CardOrPlate holds one lane's half-finished card-and-plate pair
 * between those events.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Park_charge.handInOut;
using Park_charge.handInOut.台账;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.unit;
using Park_charge.unit.camera;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.park;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        //刷卡和车牌配对对象
        class CardOrPlate
        {
            /// <summary>
            /// One pending pairing for a lane, keyed by lane index in cardOrPlateList. The card
            /// half and the plate half arrive as separate events, and each half records when it
            /// arrived so the two times can be compared.
            /// </summary>
            public string cardNumber { get; set; }
            /// <summary>
            /// cardTime stays at the DateTime default until a swipe fills it. The pairing check
            /// tests cardNumber and plateNumber for emptiness before it compares any times, so a
            /// half that never arrived is never measured against the other half.
            /// </summary>
            public DateTime cardTime { get; set; }
            public string plateNumber { get; set; }
            /// <summary>
            /// plateTime is set to DateTime.Now whenever a camera read fills plateNumber on this
            /// lane's entry. A later camera read on the same lane overwrites both values instead of
            /// adding a second entry, so only the newest read can pair.
            /// </summary>
            public DateTime plateTime { get; set; }
        }

        //出场处理：校验、计费、开闸或拒绝，并刷新界面
        private void ReceiveOutPark(ParkPlateInfo plate, int index)
        {

            // An empty result text is filled with the success text up front. Every later path
            // either keeps it or overwrites it with a refusal or failure message.
            if (string.IsNullOrEmpty(plate.resultContent))
            {
                plate.resultContent = "成功";
            }

            // result holds the outcome of whichever SaveOutPark call ran last on the chosen path.
            // Most branches test result.Code == 1 to choose between opening the barrier and
            // showing result.Message; the value is never returned to the caller.
            ResultVO result = null;
            ThreadHardUtil.MsgInfo msgInfo;
            //接口4：出场：时租临停平台验证
            if (ParkConfig.ParkServer_DingZhi_JieKou4_Open == 1 && plate.authType == 0)
            {
                // Only temporary cars (authType 0) are looked up on this platform. A positive
                // answer rewrites the car as a valid VIP monthly car with its own validity dates,
                // so every later check sees it as a fixed car. A null answer or a false flag
                // leaves the plate untouched.
                otherPay.定制项目.接口4_绿云酒店接口.DingZhi_JieKou4_Upload.CarInfo objb = otherPay.定制项目.接口4_绿云酒店接口.DingZhi_JieKou4_Upload.listMasterByPlateNo(plate.plateNumber);

                if (objb != null)
                {
                    if (objb.flag)
                    {
                        // authType 1 and isVIP true together change many later branches. Every
                        // platform check below and the PAS check run only for non-VIP cars, so a
                        // car approved here skips all of them, and the card-pairing block now sees
                        // a permit record.
                        plate.authType = 1;
                        plate.isVIP = true;
                        plate.authTypeStr = "月租车";
                        plate.plateState = EnumUtil.TPARK_PLATE_STATE.有效固定车;
                        // A new ParkPersonInfo replaces whatever person data the event carried.
                        // Later reads of balance, freeTime, groupName or pParkSpaceCount therefore
                        // come from this fresh object and not from any earlier lookup.
                        plate.personInfo = new ParkPersonInfo();
                        plate.personInfo.pName = objb.name;
                        plate.personInfo.plate = new Plate();
                        plate.personInfo.plate.authType = 1;
                        plate.personInfo.plate.authTypeStr = "月租车";
                        // endTimeD later sets vaildDay and vaildTimeStr on the display message,
                        // while the text forms of both dates are what the run log writes further
                        // down.
                        plate.personInfo.plate.beginTimeD = objb.beginTime;
                        plate.personInfo.plate.endTimeD = objb.endTime;
                        plate.personInfo.plate.plateNumber = plate.plateNumber;
                        // Validity dates are kept both as DateTime and as "yyyy-MM-dd HH:mm:ss"
                        // text, because later code reads both forms.
                        plate.personInfo.plate.beginTime = objb.beginTime.ToString("yyyy-MM-dd HH:mm:ss");
                        plate.personInfo.plate.endTime = objb.endTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
            }

            // The message is built only after the JieKou4 rewrite, so a platform-approved car is
            // announced with its new plate state and permit type. The same instance is reused by
            // every message sent below, so fields set later (content, money, payCharge) build up
            // on it rather than starting fresh.
            msgInfo = new ThreadHardUtil.MsgInfo();
            msgInfo.plateState = plate.plateState;
            msgInfo.plateColor = plate.plateColor;
            msgInfo.plateNumber = plate.plateNumber;
            msgInfo.authType = plate.authType;

            // cNumber is the number of the lane the car is leaving through, taken from the event's
            // OutParkControlNumber rather than from the lane entry in controlList.
            msgInfo.cNumber = plate.OutParkControlNumber;
            msgInfo.authTypeStr = plate.authTypeStr;
            // Entry and exit times go to the display as text in one fixed date-and-time pattern,
            // so the display never has to format a DateTime itself.
            msgInfo.inTime = plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Set here only for the super-plate path; for every other car it is overwritten with
            // parkHourMinutes further down.
            msgInfo.parkHour = Convert.ToInt32(plate.parkHourMinutes);
            // parkAreasList must hold the lane's cParkAreaId, otherwise the indexer throws before
            // any check runs.
            msgInfo.blankSpaceNumber = parkAreasList[plate.controlInfo.cParkAreaId].RemainCount;

            // inWay 5 marks a card swipe, so the display is told this event came from a card
            // rather than a camera.
            if (plate.inWay == 5)
            {
                msgInfo.isCard = true;
            }
            else
            {
                msgInfo.isCard = false;
            }

            // Super plates bypass every check, fee, log line and exit record below; only the
            // barrier-open message is sent.
            if (SysParkPlateDao.SuperPlateList.ContainsKey(plate.plateNumber))
            {
                //发送开闸
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
            }
            else
            {
                // Permit fields are copied to the message only when the car has both a person and
                // a plate record. Without them, balance, validity, free time, name and VIP flag
                // stay at whatever the new message object started with.
                if (plate.personInfo != null && plate.personInfo.plate != null)
                {
                    // The balance copied here is the one known before fees. The fee paths below
                    // copy it again from the plate that PayCharge returns, so the amount finally
                    // shown comes from that returned plate.
                    msgInfo.balance = plate.personInfo.plate.balance;
                    // The validity end is shown as a date with Chinese year, month and day markers
                    // and no time of day.
                    msgInfo.vaildTimeStr = plate.personInfo.plate.endTimeD.ToString("yyyy年MM月dd日");

                    msgInfo.freeTime = plate.personInfo.plate.freeTime;
                    // Whole days left on the monthly permit, truncated. An end 2 days 20 hours
                    // after the exit shows 2; an end at or before the exit shows 0.
                    if (plate.personInfo.plate.endTimeD > plate.OutParkTime)
                    {
                        // The cast to int drops the fraction rather than rounding, so 2.9 days
                        // left is announced as 2.
                        msgInfo.vaildDay = (int)(plate.personInfo.plate.endTimeD - plate.OutParkTime).TotalDays;
                    }
                    else
                    {
                        msgInfo.vaildDay = 0;
                    }
                    // Name and phone come from the event itself, not from personInfo. A JieKou4
                    // rewrite, which sets only personInfo.pName, therefore does not change them.
                    msgInfo.personName = plate.personName;
                    msgInfo.personPhone = plate.personPhone;
                    msgInfo.isVIP = plate.isVIP;
                    // plateHourStr carries the permit's remaining-hours text, which the run log
                    // also writes when the cumulative-hours feature is on for non-VIP cars.
                    msgInfo.plateHourStr = plate.personInfo.plate.parkHourStr;

                    // With ledger quick entry on, the car's ledger entry is fetched up front so
                    // later saves can carry it. Cars with no permit are looked up with id 0 and
                    // the plate number alone.
                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                    {
                        //获取该车的台账ID，台账快速录入
                        plate.parameterInfo = ParameterInfoDao.GetParameterInfo(plate.personInfo.plate.id, plate.plateNumber);
                    }
                }
                else
                {
                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                    {
                        //获取该车的台账ID，台账快速录入
                        plate.parameterInfo = ParameterInfoDao.GetParameterInfo(0, plate.plateNumber);
                    }

                }

                msgInfo.parkHourStr = plate.parkHourStr;
                // Overwrites the Convert.ToInt32 value set earlier, so this path keeps the raw
                // parkHourMinutes.
                msgInfo.parkHour = plate.parkHourMinutes;
                //在线日志
                RunLog.Save("车牌号码：" + plate.plateNumber);
                // Each RunLog.Save writes one line, and this block is written before any decision
                // is made. Even an exit that is refused or stopped later still leaves its times,
                // lanes and classification in the log.
                RunLog.Save("入场时间：" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                RunLog.Save("入场通道：" + plate.InParkControlName + "| 编号：" + plate.InParkControlNumber);
                RunLog.Save("出场时间：" + plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                RunLog.Save("出场通道：" + plate.OutParkControlName + "| 编号：" + plate.OutParkControlNumber);
                RunLog.Save("停车时间：" + plate.parkHourStr);
                RunLog.Save("授权类型：" + plate.authTypeStr);
                RunLog.Save("通行类型：" + plate.plateState.ToString());
                if (string.IsNullOrEmpty(plate.resultContent))
                {
                    RunLog.Save("备注信息：" + plate.resultContent);
                }
                // Permit dates are logged as their stored text, which for a JieKou4 car is the
                // yyyy-MM-dd HH:mm:ss form written above.
                if (plate.personInfo != null && plate.personInfo.plate != null)
                {
                    RunLog.Save("有效期始：" + plate.personInfo.plate.beginTime);
                    RunLog.Save("有效期止：" + plate.personInfo.plate.endTime);
                    RunLog.Save("车位数：" + plate.personInfo.pParkSpaceCount);
                    RunLog.Save("权限组：" + plate.personInfo.groupName);
                    // The remaining cumulative hours are logged only when the parkAddHour feature
                    // is on and the message marks the car as non-VIP. msgInfo.isVIP was copied
                    // from the event in the permit block above, which is the same condition
                    // guarding this block.
                    if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.isVIP == false)
                    {
                        RunLog.Save("剩余累计时长：" + plate.personInfo.plate.parkHourStr);
                    }
                }
                // Coupon cars that overstayed also log the coupon's end, read as it stands from
                // hotelValidTime.
                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.优惠券车应离未离)
                {
                    RunLog.Save("优惠有效期至：" + plate.hotelValidTime);
                }

                // This lane's pending exit is replaced by the current event. Any older pending
                // plate on the same lane index is dropped here and re-added at the end of the try
                // block.
                if (InOutPlateList.ContainsKey(index))
                {
                    // Removing first lets the Add after the cleanup succeed, because
                    // Dictionary.Add throws when the key is already present.
                    InOutPlateList.Remove(index);
                }

                //有的车辆入场通行保存记录为未入账，没有更改状态，移除出场记录，以免影响其他设备主控的出场记录
                try
                {
                    // cIndexs collects lane indexes and cIds collects scan-to-pay keys. Each list
                    // is removed only after its loop finishes, because neither dictionary may be
                    // changed while it is being enumerated.
                    List<int> cIndexs = new List<int>();
                    List<long> cIds = new List<long>();

                    // Other exit lanes (cIOType 2) still holding this plate are cleared. That way
                    // only the lane the car actually leaves from keeps a pending record, and a
                    // second exit there cannot settle the same visit again.
                    foreach (KeyValuePair<int, ParkPlateInfo> pair in InOutPlateList)
                    {
                        // A lane index missing from controlList, or a null plateNumber, throws
                        // here. The empty catch below swallows it, so a failed cleanup never
                        // blocks the exit itself.
                        if (pair.Value.plateNumber.Equals(plate.plateNumber) && controlList[pair.Key].cIOType == 2)
                        {
                            cIndexs.Add(pair.Key);
                        }
                    }

                    // Removal runs after the scan, because removing from InOutPlateList while
                    // enumerating it would throw.
                    for (int i = 0; i < cIndexs.Count; i++)
                    {
                        InOutPlateList.Remove(cIndexs[i]);
                    }

                    // For pay types 0 and 2, a scan-to-pay request waiting for this plate with an
                    // exit time already set is discarded. This stops a stale pre-scan from being
                    // matched to this exit.
                    if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                    {
                        //扫码出场车辆，提前扫码等待的，将出场扫码信息删除
                        foreach (KeyValuePair<long, ParkPlateInfo> pair in otherPay.myServer.ReceiveClientAllMsg.CLientPlateList)
                        {
                            // An OutParkTime later than DateTime.MinValue marks a request that
                            // already has an exit time. Requests still at the default, with no
                            // exit time, are kept.
                            if (pair.Value.plateNumber.Equals(plate.plateNumber) && pair.Value.OutParkTime > DateTime.MinValue)
                            {
                                cIds.Add(pair.Key);
                            }
                        }

                        for (int i = 0; i < cIds.Count; i++)
                        {
                            otherPay.myServer.ReceiveClientAllMsg.CLientPlateList.Remove(cIds[i]);
                        }
                    }

                }
                catch (Exception e)
                {

                }
                // Runs even when the cleanup above failed, so this lane always holds the current
                // event afterwards.
                InOutPlateList.Add(index, plate);

                // Local free cars, blacklisted cars and no-leave cars skip all outside approvals,
                // the lock check, the pairing checks and the lane limits. They go straight to the
                // per-state handling below.
                if (plate.plateState != EnumUtil.TPARK_PLATE_STATE.本场免费车 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.黑名单 && plate.plateState != EnumUtil.TPARK_PLATE_STATE.禁止离场)
                {
                    // JieKou13 is tested on its own. When it is on, none of the else-if interfaces
                    // below are consulted, even if they are also enabled. A failed JieKou13 check
                    // is not a refusal: it falls through to the PAS, lock and fee checks.
                    if (ParkConfig.ParkServer_DingZhi_JieKou13_Open == 1 && plate.isVIP == false)
                    {
                        // Only a true answer acts. A false answer, like a disabled JieKou13, lets
                        // the car continue to the PAS, lock and lane checks and then to the fee
                        // logic.
                        if (otherPay.定制项目._2022.DingZhi_JieKou13_Upload.CheckPlate(plate))
                        {
                            // An approved car is opened, announced and saved without any fee
                            // calculation.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            // The after-exit display is sent right after the open command and
                            // before SaveOutPark runs, so the barrier and display act whatever the
                            // save returns.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            // The save result is stored but not tested on this path, unlike the
                            // fee paths below, which open only when Code is 1.
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            // BeginInvoke only queues onInOutParkUI on the form's UI thread, so
                            // the return right after it does not wait for the screen to update.
                            BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    else
                    {
                        // From here only the first enabled interface in this else-if chain is
                        // used, so the order of the branches decides which one applies.
                        if (ParkConfig.ParkServer_DingZhi_JieKou6_Open == 1 && plate.isVIP == false)
                        {
                            // JieKou6 always ends the event: approval opens and saves, and refusal
                            // shows the refuse message. The exit record is saved only on approval.
                            if (otherPay.定制项目.接口6_平台确认开闸.DingZhi_JieKou6_Upload.OpenGate(plate.plateNumber, 2))
                            {
                                // Approval opens first and saves afterwards, so no fee is
                                // calculated and a failed save does not stop the barrier opening.
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                BeginInvoke(onInOutParkUI, plate, index);
                            }
                            else
                            {
                                // The refusal text is fixed, because OpenGate yields only a
                                // yes-or-no answer that the if statement tests.
                                msgInfo.content = "系统拒绝开闸";
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, plate, index);
                            }
                            return;
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou19_Open == 1 && plate.inWay == 1 && plate.isVIP == false)
                        {
                            // Because inWay is part of this else-if condition, a non-camera event
                            // with JieKou19 on does not stop here. The chain moves on to test
                            // JieKou12 and the branches after it.
                            if (otherPay.定制项目.接口19_门禁开闸接口.DingZhi_JieKou19_Upload.OpenGate(plate.plateNumber, 2))
                            {
                                // Approval only writes a log line. The car then goes on through
                                // PAS, the lock check, the lane limits and the normal fee logic.
                                RunLog.Save(plate.plateNumber + "|" + "平台检测允许放行,系统自行处理");
                            }
                            else
                            {
                                RunLog.Save(plate.plateNumber + "|" + "平台检测不允许放行,系统拒绝开闸");
                                msgInfo.content = "系统拒绝开闸";
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, plate, index);
                                return;
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1 && plate.isVIP == false)
                        {
                            // carPermission gets the plate colour as well as the number. Its reply
                            // chooses one of three outcomes: refusal, plain continuation, or
                            // opening without a save.
                            otherPay.定制项目._2022.接口12_高强市政道闸系统.DingZhi_JieKou12_Upload.PermissionInfo resObj = otherPay.定制项目._2022.接口12_高强市政道闸系统.DingZhi_JieKou12_Upload.carPermission(2, plate.plateNumber, plate.plateColor);
                            // data false refuses outright. data true with allowLog true keeps the
                            // returned ledger info and carries on.
                            if (resObj.data == true)
                            {
                                if (resObj.allowLog == true) {

                                    RunLog.Save(plate.plateNumber + "|" + "平台检测允许放行,系统自行处理");
                                    // The platform's ledger data replaces any parameterInfo
                                    // fetched earlier by GetParameterInfo, so the steps below
                                    // carry the platform's version.
                                    plate.parameterInfo = resObj.parameter;
                                }
                                else {
                                    // With data true but allowLog false, the barrier is opened and
                                    // the platform message is shown through the refusal display
                                    // type. The handler then returns without saving an exit record
                                    // or calculating a fee.
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                    msgInfo.content = resObj.msg;
                                    RunLog.Save(plate.plateNumber + "|" + resObj.msg);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                    BeginInvoke(onInOutParkUI, plate, index);
                                    return;
                                }
                            }
                            else
                            {
                                // A refusal shows the platform's own message, which is also copied
                                // into resultContent for the operator screen and written twice to
                                // the run log.
                                msgInfo.content = resObj.msg;
                                RunLog.Save(plate.plateNumber + "|" + resObj.msg);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, plate, index);
                                return;
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1 && plate.inWay == 1 && plate.isVIP == false)
                        {

                            // UploadCarInOut returns text. Anything other than exactly 成功,
                            // including null, counts as a refusal, and that text itself becomes
                            // the display content.
                            string resObj = otherPay.定制项目._2022.接口29_长沙环保平台进出上传.DingZhi_JieKou29_Upload.UploadCarInOut(plate, 2);
                            if ("成功".Equals(resObj))
                            {
                                RunLog.Save(plate.plateNumber + "|" + "平台检测允许放行,系统自行处理");

                                plate.cardType = 1; // 1：临时卡，2：月租卡，默认临时卡
                            }
                            else
                            {
                                msgInfo.content = resObj;
                                RunLog.Save(plate.plateNumber + "|" + resObj);
                        
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, plate, index);
                                return;
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou30_Open == 1 && plate.isVIP == false)
                        {
                            // Any inWay other than 2 asks the platform about control status. inWay
                            // 2 instead records a video clip of the exit.
                            if (plate.inWay != 2)
                            {
                                // The lane number is passed as text by appending an empty string
                                // to OutParkControlNumber. The reply arrives through the class's
                                // static controlInfo field that the next test reads.
                                otherPay.定制项目._2022.接口30_山西阳泉台账上传.DingZhi_JieKou30_Upload.vehicleCheck(plate.plateNumber, plate.plateColor, plate.OutParkControlNumber + "");
                                // The check result is read from a static field on the upload
                                // class, not from a return value. A null field is treated as not
                                // controlled.
                                if (otherPay.定制项目._2022.接口30_山西阳泉台账上传.DingZhi_JieKou30_Upload.controlInfo != null && otherPay.定制项目._2022.接口30_山西阳泉台账上传.DingZhi_JieKou30_Upload.controlInfo.controlStatus == 1)
                                {
                                    msgInfo.content = "管控期间,禁止进出";
                                    RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                    BeginInvoke(onInOutParkUI, plate, index);
                                    return;
                                }
                                else
                                {
                                    // A car that is not controlled only gets a log line and
                                    // continues to PAS, the lock check, the lane limits and fees.
                                    RunLog.Save(plate.plateNumber + "|" + "平台检测允许放行,系统自行处理");
                                }
                            }
                            else
                            {
                                // Clips are stored as <video dir>\<yyyy-MM-dd>\<lane
                                // name>\<plate>_<yyyyMMddHHmmss>.avi, and the folder is created
                                // when it is missing.
                                string path = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                                if (!Directory.Exists(path))
                                {
                                    Directory.CreateDirectory(path);
                                }
                                // The file name is the plate number, an underscore and the current
                                // time to the second. A car leaving at 10:15:30 gets a name ending
                                // in 101530.avi.
                                path += "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                                plate.videoUrl = path;

                                plate.videoBeginTime = DateTime.Now;
                                // The clip window starts now and lasts ParkCameraVideoTime
                                // minutes. With 2 it runs from 10:00:00 to 10:02:00.
                                plate.videoEndTime = DateTime.Now.AddMinutes(ParkConfig.ParkCameraVideoTime);

                                // The video info is filled from the event and the lane before
                                // recording starts, and StartVideo receives it together with the
                                // full clip path.
                                otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo vi = new otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo();
                                vi.passageDirection = 2;
                                vi.licensePlate = plate.plateNumber;
                                vi.plateColor = plate.plateColor;
                                vi.passTime = plate.OutParkTime;
                                // The platform id here is the entry record id alone, while the
                                // JieKou7 branch further down puts the lane IO type in front of
                                // it.
                                vi.id = plate.inParkId.ToString();
                                // Clip times are sent in the compact yyyyMMddHHmmss form; the
                                // JieKou7 branch sends the same fields with dashes and colons.
                                vi.videoBeginTime = plate.videoBeginTime.ToString("yyyyMMddHHmmss");
                                vi.videoEndTime = plate.videoEndTime.ToString("yyyyMMddHHmmss");
                                // barrierCode is the lane number here, whereas the JieKou7 branch
                                // uses the lane's third_str1 field.
                                vi.barrierCode = controlList[index].cNumber.ToString();
                                vi.headPhoto = plate.OutParkControlImageName;
                                RunLog.Save(plate.plateNumber + "|车头照片：" + vi.headPhoto);
                                vi.bodyPhoto = "";
                                // The monitor photo name is built from the plate number by
                                // GetPicUrlName and kept on monitoringInPic even on this exit
                                // path, so the event carries it whether or not the capture
                                // succeeds.
                                plate.monitoringInPic = GetPicUrlName(plate.plateNumber);
                                // The body photo is sent only when the monitor capture returns the
                                // exact text "成功"; otherwise an empty string is sent.
                                if ("成功".Equals(HKConUtil.GetPic(controlList[index].monitorIP, plate.monitoringInPic)))
                                {
                                    vi.bodyPhoto = plate.monitoringInPic;
                                }
                                RunLog.Save(plate.plateNumber + "|车身照片：" + vi.bodyPhoto);

                                //调用线程录像
                                CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, vi, path);
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou31_Open == 1 && plate.isVIP == false)
                        {
                            // JieKou31 gets the lane number from plate.controlInfo as text, while
                            // the JieKou30 branch uses OutParkControlNumber.
                            otherPay.定制项目._2022.接口31_南阳市台账上传.DingZhi_JieKou31_Upload.ControlVehicle result31 = otherPay.定制项目._2022.接口31_南阳市台账上传.DingZhi_JieKou31_Upload.vehicleCheck(plate.plateNumber, plate.plateColor, plate.controlInfo.cNumber + "");
                            // A null reply, or isControl other than 1, counts as not controlled
                            // and lets the flow continue.
                            if (result31 != null && result31.isControl == 1)
                            {
                                // The platform's controlReason becomes both the display text and
                                // the operator-screen text, and is logged twice.
                                msgInfo.content = result31.controlReason;
                                RunLog.Save(plate.plateNumber + "|" + result31.controlReason);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, plate, index);
                                return;
                            }
                            else
                            {
                                RunLog.Save(plate.plateNumber + "|" + "平台检测允许放行,系统自行处理");
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1 && plate.isVIP == false && plate.isVisitorCar == false)
                        {
                            //出入间隔限制
                            if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.出入间隔限制不能出场)
                            {
                                // An interval-limited car returns at once, with no display, voice,
                                // record or screen update. The plate-state switch at the end,
                                // which does update the screen for this state, is never reached.
                                RunLog.Save(plate.plateNumber + "|" + "出入间隔限制");
                                return;
                            }
                            // The wait message goes out through the refusal display type, so the
                            // barrier stays shut while someone with rights decides.
                            msgInfo.content = "请等待确认";
                            msgInfo.plateNumber = plate.plateNumber;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;

                            //弹窗提示让有权限的人去开闸
                            onInOutParkUI_Public(plate, index);

                            //上传进出场数据
                            otherPay.定制项目._2023.接口43_铁运货场对接.DingZhi_JieKou43_Upload.UploadInOutData(plate, 2);
                            return;
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou74_Open == 1 && plate.isVIP == false && plate.isVisitorCar == false)
                        {
                            //出入间隔限制
                            if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.出入间隔限制不能出场)
                            {
                                // Same interval check, prompt and early return as the JieKou43
                                // branch; only the upload class differs.
                                RunLog.Save(plate.plateNumber + "|" + "出入间隔限制");
                                return;
                            }
                            msgInfo.content = "请等待确认";
                            msgInfo.plateNumber = plate.plateNumber;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;

                            //弹窗提示让有权限的人去开闸
                            onInOutParkUI_Public(plate, index);

                            //上传进出场数据
                            otherPay.定制项目._2023.DingZhi_JieKou74_Upload.UploadInOutData(plate, 2);
                            return;
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1 && plate.isVIP == false && plate.isVisitorCar == false)
                        {
                            // JieKou44 has no interval check. Every non-VIP, non-visitor car is
                            // held for confirmation whatever its plate state.
                            msgInfo.content = "请等待确认";
                            msgInfo.plateNumber = plate.plateNumber;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            // Besides the plate and the value 2, the JieKou44 upload below also
                            // receives the lane index, which the other prompt branches do not
                            // pass.
                            plate.resultContent = msgInfo.content;

                            //弹窗提示让有权限的人去开闸
                            onInOutParkUI_Public(plate, index);

                            //上传进出场数据
                            otherPay.定制项目._2023.接口44_日照临港闸口对接.DingZhi_JieKou44_Upload.UploadInOutData(plate, 2, index);
                            return;
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1 && ParkConfig.ParkServer_DingZhi_JieKou25_PayOpen == 1 && plate.isVIP == false && plate.isVisitorCar == false)
                        {
                            // JieKou25 holds the car only when both its main switch and its pay
                            // switch are on. With only the main switch on, the chain moves on to
                            // the JieKou60 test.
                            msgInfo.content = "请等待确认";
                            msgInfo.plateNumber = plate.plateNumber;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;

                            //弹窗提示让有权限的人去开闸
                            onInOutParkUI_Public(plate, index);

                            //上传进出场数据
                            otherPay.定制项目._2022.接口25_河南新乡城管监管平台.DingZhi_JieKou25_Upload.UploadCarOutPre(plate);
                            return;
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1 && plate.isVIP == false)
                        {

                            // breakState is read from the lane entry in controlList. 2 refuses
                            // every car, 3 opens for every car, and any other value holds
                            // non-visitors for confirmation and lets visitors out.
                            if (controlList[index].breakState == 2)
                            {
                                msgInfo.content = "平台禁止通行";
                                // Refusals on this branch also write a 禁止通行 in/out record, which
                                // the earlier platform branches do not write.
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                BeginInvoke(onInOutParkUI, plate, index);
                                return;
                            }
                            else if (controlList[index].breakState == 3)
                            {
                                //强制进出
                                RunLog.Save(plate.plateNumber + "|平台全面放开,自由通行");

                                // Forced opening opens, announces and saves with no fee, the same
                                // order as the JieKou13 approval path.
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                BeginInvoke(onInOutParkUI, plate, index);
                                return;
                            }
                            else if (plate.isVisitorCar == false)
                            {
                                msgInfo.content = "请等待确认";
                                // The held car is recorded under the same 禁止通行 event as a refusal,
                                // with the wait text as its note, before the prompt is raised.
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                                msgInfo.plateNumber = plate.plateNumber;
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                //弹窗提示让有权限的人去开闸
                                onInOutParkUI_Public(plate, index);
                                return;
                            }
                            else
                            {
                                // Visitor cars leave with resultContent as it stands, which is the
                                // success text from the top unless an earlier step replaced it.
                                RunLog.Save(plate.plateNumber + "|" + "允许出场：" + plate.resultContent);
                                msgInfo.content = plate.resultContent;
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                BeginInvoke(onInOutParkUI, plate, index);
                                return;
                            }
                        }
                        else if (ParkConfig.ParkServer_DingZhi_JieKou66_Open == 1 && plate.isVIP == false)
                        {
                            // UploadOutPark sends the whole event and returns the platform's
                            // decision. A null reply makes no decision and lets the checks below
                            // run.
                            otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口.DingZhi_JieKou66_Upload.ResultVO res66 = otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口.DingZhi_JieKou66_Upload.UploadOutPark(plate);
                            // A null reply leaves the decision to the checks below. "NO" refuses;
                            // any other open value only stores the message and carries on.
                            if (res66 != null)
                            {
                                if ("NO".Equals(res66.open))
                                {
                                    msgInfo.content = res66.msg;
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);

                                    RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                                    BeginInvoke(onInOutParkUI, plate, index);
                                    return;
                                }
                                else
                                {
                                    // Any reply other than NO puts the platform message into
                                    // resultContent. Later screen updates show it in place of the
                                    // default success text.
                                    msgInfo.content = res66.msg;
                                    plate.resultContent = msgInfo.content;
                                    RunLog.Save(plate.plateNumber + "|允许出场：" + plate.resultContent);
                                }
                            }
                        }
                    }

                    // PAS is asked only for camera reads by non-VIP cars. Code 0 opens at once
                    // without fee calculation and Code 1 refuses; any other code falls through to
                    // the normal flow.
                    if (Park_common.entity.otherPay.JaldeViaInfo.checkOpenGate == 1 && plate.inWay == 1 && plate.isVIP == false)
                    {
                        // PAS is consulted only after the platform branches, so a car held or
                        // refused above never reaches it, and a car approved by JieKou13 has
                        // already left.
                        ResultVO pasResult = otherPay.pas.Upload_Pas.checkOpenGate(plate, 2);
                        if (pasResult.Code == 0)
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                        else if (pasResult.Code == 1)
                        {
                            // A refusal with no message still shows a readable reason on the
                            // display.
                            if (string.IsNullOrEmpty(pasResult.Message))
                            {
                                pasResult.Message = "系统拒绝开闸";
                            }
                            msgInfo.content = pasResult.Message;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }


                    //是否锁车
                    if (plate.locking == 1)
                    {
                        // A locked car is refused only after the outside approvals. JieKou13,
                        // JieKou6, JieKou60 forced opening and PAS Code 0 all open and return
                        // before this check is reached.
                        msgInfo.content = "车辆被锁定,无法出场";
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                        BeginInvoke(onInOutParkUI, plate, index);
                        return;
                    }


                    //小区系统学校定制限制VIP车出场模式2
                    if (ParkConfig.ParkPlate_ControlCard_Open == 1 && ParkConfig.ParkPlate_ControlCardCheck == 2 && plate.personInfo != null && plate.personInfo.plate != null && !string.IsNullOrEmpty(plate.cardNumber) && cardOrPlateList != null && plate.inWay != 15)
                    {
                        // A swipe fills the card half and a camera read fills the plate half. An
                        // existing entry for this lane is updated in place, so a repeated swipe
                        // simply refreshes the card time.
                        if (plate.inWay == 5)
                        {
                            // The lane entry is read through the indexer only after ContainsKey
                            // succeeded, so a lane with no pending pair cannot throw here.
                            if (cardOrPlateList.ContainsKey(index))
                            {
                                cardOrPlateList[index].cardNumber = plate.cardNumber;
                                cardOrPlateList[index].cardTime = DateTime.Now;
                            }
                            else
                            {
                                CardOrPlate plateObj = new CardOrPlate();
                                plateObj.cardNumber = plate.cardNumber;
                                plateObj.cardTime = DateTime.Now;
                                // Add follows a failed ContainsKey test, so it does not meet an
                                // existing key for this lane.
                                cardOrPlateList.Add(index, plateObj);
                            }
                        }
                        else
                        {
                            // A camera read reaches this block only when the event already carries
                            // a non-empty cardNumber, because the outer condition requires one.
                            if (cardOrPlateList.ContainsKey(index))
                            {
                                cardOrPlateList[index].plateNumber = plate.plateNumber;
                                cardOrPlateList[index].plateTime = DateTime.Now;
                            }
                            else
                            {
                                CardOrPlate plateObj = new CardOrPlate();
                                plateObj.plateNumber = plate.plateNumber;
                                plateObj.plateTime = DateTime.Now;
                                cardOrPlateList.Add(index, plateObj);
                            }
                        }
                        // controlCardType codes: 0 paired, 1 card missing, 2 plate missing, 3 halves
                        // more than 5 minutes apart.
                        int controlCardType = 0;
                        // The lane entry exists at this point, since it was created or updated
                        // just above.
                        if (cardOrPlateList.ContainsKey(index))
                        {
                            //刷卡和识别车牌都到齐，并且间隔在5分钟内，才放行
                            CardOrPlate plateObj = cardOrPlateList[index];
                            // Worked case: a swipe at 10:00:00 with no camera read yet has a card
                            // but no plate, so code 2 is set and the driver is asked to present
                            // the plate.
                            if (string.IsNullOrEmpty(plateObj.cardNumber))
                            {
                                controlCardType = 1;
                            }
                            else if (string.IsNullOrEmpty(plateObj.plateNumber))
                            {
                                controlCardType = 2;
                            }
                            else if (!string.IsNullOrEmpty(plateObj.cardNumber) && !string.IsNullOrEmpty(plateObj.plateNumber))
                            {
                                //判断刷卡停靠时间和车牌停靠时间
                                if (plateObj.plateTime > plateObj.cardTime)
                                {
                                    //判断时间间隔是否小于5分钟
                                    if ((plateObj.plateTime - plateObj.cardTime).TotalMinutes > 5)
                                    {
                                        // Worked case: a plate at 10:06:10 and a card at 10:00:00
                                        // are about 6.2 minutes apart, more than 5, so code 3 is
                                        // set and the pair is dropped. At 10:04:59 the pair is
                                        // accepted. A gap of exactly 5 minutes also passes, since
                                        // the test is strictly greater.
                                        controlCardType = 3;
                                        cardOrPlateList.Remove(index);
                                    }
                                }
                                else
                                {
                                    //判断时间间隔是否小于5分钟
                                    if ((plateObj.cardTime - plateObj.plateTime).TotalMinutes > 5)
                                    {
                                        controlCardType = 3;
                                        cardOrPlateList.Remove(index);
                                    }
                                }
                            }

                            if (controlCardType == 0)
                            {
                                // The pairing is consumed before re-entry, so the next car on this
                                // lane starts a fresh pair.
                                cardOrPlateList.Remove(index);
                                // plate1 is a new PlateInfo, so only the fields set below are
                                // handed to ReceivePlate for the re-entered event.
                                PlateInfo plate1 = new PlateInfo();
                                // Whichever half triggered this event takes the other half's
                                // value. A card-triggered event also grabs a fresh snapshot
                                // through ICECapture, because it has no camera image of its own.
                                if (plate.inWay == 5)
                                {
                                    // A card-triggered event borrows the plate number stored by
                                    // the earlier camera read on this lane.
                                    plate.plateNumber = plateObj.plateNumber;
                                    plate1.ImgUrl = ICECapture(index);

                                }
                                else
                                {
                                    // A camera-triggered event borrows the card number stored by
                                    // the earlier swipe and keeps its own capture image.
                                    plate.cardNumber = plateObj.cardNumber;
                                    plate1.ImgUrl = plate.OutParkControlImageName;
                                }
                                plate1.cardNumber = plate.cardNumber;
                                plate1.VNumber = plate.plateNumber;
                                // The re-entry always reports a blue plate, whatever colour was
                                // read.
                                plate1.PlateColor = "蓝色";
                                plate1.Index = index;
                                // The camera IP comes from the lane configuration, not from the
                                // triggering event.
                                plate1.CameraIP = controlList[index].cCameraIP;

                                // Re-entry with inWay 15 skips this pairing block next time, and
                                // is then turned back into a card exit (inWay 5).
                                plate1.inWay = 15;
                                //放行：重新进入出场流程
                                ReceivePlate(plate1);
                                return;
                            }
                        }

                        if (controlCardType > 0)
                        {
                            switch (controlCardType)
                            {
                                // Codes 1 and 2 keep the lane entry, so the missing half can still
                                // arrive and complete the pair.
                                case 1: msgInfo.content = "请刷卡"; break;
                                case 2: msgInfo.content = "请识别车牌"; break;
                                // A stale pair is cleared so that both halves must be presented
                                // again.
                                case 3: msgInfo.content = "请重新刷卡和识别车牌"; if (cardOrPlateList.ContainsKey(index)) { cardOrPlateList.Remove(index); } break;
                            }

                            // Every unpaired outcome is recorded as a 限制VIP出场 event with the
                            // prompt as its note, before the display and screen are told.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.限制VIP出场, msgInfo.content);
                            //VIP车限制需要刷卡和识别车牌才能出场
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);

                            //发送显示和语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }

                    //模式2放行模式
                    if (ParkConfig.ParkPlate_ControlCard_Open == 1 && ParkConfig.ParkPlate_ControlCardCheck == 2 && plate.inWay == 15)
                    {
                        // Turning 15 back into 5 makes the later inWay == 5 tests, such as the
                        // temporary-card ban, treat the paired event as a card exit.
                        plate.inWay = 5;
                    }

                    //出场健康码处理
                    if (ParkConfig.ParkCamera_healthCode_Open == 1 && plate.inWay != 20 && ParkConfig.ParkCamera_healthCode_ioType2 == 1 && ((ParkConfig.ParkCamera_healthCode_authType1 == 1 && plate.authType == 0) || (ParkConfig.ParkCamera_healthCode_authType2 == 1 && plate.authType > 0 && plate.isVIP == false) || (ParkConfig.ParkCamera_healthCode_authType3 == 1 && plate.authType > 0 && plate.isVIP == true)) && healthCodeOrPlateList != null)
                    {
                        // inWay 19 is a code scan, which fills the code half. Any other event
                        // fills the plate half. Existing entries for the lane are updated in
                        // place.
                        if (plate.inWay == 19)
                        {
                            // The operator screen shows the scanned code colour text for this scan
                            // event.
                            plate.resultContent = "健康码颜色--> " + plate.codeColorStr;
                            //健康码走前
                            if (healthCodeOrPlateList.ContainsKey(index))
                            {
                                // Updating in place keeps any plate half already stored for this
                                // lane, so the two halves meet in one entry.
                                healthCodeOrPlateList[index].codeColor = plate.codeColor;
                                healthCodeOrPlateList[index].codeColorStr = plate.codeColorStr;
                                healthCodeOrPlateList[index].codeDBID = plate.codeDBID;
                                healthCodeOrPlateList[index].cardTime = DateTime.Now;
                            }
                            else
                            {
                                healthCodeOrPlate plateObj = new healthCodeOrPlate();
                                plateObj.codeColor = plate.codeColor;
                                plateObj.codeColorStr = plate.codeColorStr;
                                plateObj.codeDBID = plate.codeDBID;
                                plateObj.cardTime = DateTime.Now;
                                healthCodeOrPlateList.Add(index, plateObj);
                            }
                        }
                        else
                        {
                            //车牌走前
                            if (healthCodeOrPlateList.ContainsKey(index))
                            {
                                healthCodeOrPlateList[index].plateNumber = plate.plateNumber;
                                healthCodeOrPlateList[index].plateTime = DateTime.Now;
                            }
                            else
                            {
                                healthCodeOrPlate plateObj = new healthCodeOrPlate();
                                plateObj.plateNumber = plate.plateNumber;
                                plateObj.plateTime = DateTime.Now;
                                healthCodeOrPlateList.Add(index, plateObj);
                            }
                        }


                        // codeType codes: 0 matched, 1 no code yet (codeColor below 0), 4 code
                        // colour other than 1 (refused), 2 no plate yet, 3 halves more than 5
                        // minutes apart.
                        int codeType = 0;
                        if (healthCodeOrPlateList.ContainsKey(index))
                        {
                            //只有当2个同时识别到，并且在5分钟内，才能门栏抬起
                            healthCodeOrPlate plateObj = healthCodeOrPlateList[index];
                            if (plateObj.codeColor < 0)
                            {
                                codeType = 1;
                            }
                            else if (plateObj.codeColor >= 0 && plateObj.codeColor != 1)
                            {
                                // A scanned colour other than 1 is refused even when no plate has
                                // been read yet, because this test comes before the plate test.
                                codeType = 4;
                            }
                            else if (string.IsNullOrEmpty(plateObj.plateNumber))
                            {
                                codeType = 2;
                            }
                            else if (plateObj.codeColor >= 0 && !string.IsNullOrEmpty(plateObj.plateNumber))
                            {
                                //判断时间和车牌停靠时间
                                if (plateObj.plateTime > plateObj.cardTime)
                                {
                                    //判断时间间隔是否小于5分钟
                                    if ((plateObj.plateTime - plateObj.cardTime).TotalMinutes > 5)
                                    {
                                        // The same strict 5-minute gap as the card pairing
                                        // applies. The scan's time is kept in the entry's cardTime
                                        // field.
                                        codeType = 3;
                                        healthCodeOrPlateList.Remove(index);
                                    }
                                }
                                else
                                {
                                    //判断时间间隔是否小于5分钟
                                    if ((plateObj.cardTime - plateObj.plateTime).TotalMinutes > 5)
                                    {
                                        codeType = 3;
                                        healthCodeOrPlateList.Remove(index);
                                    }
                                }
                            }

                            // Unlike card pairing, the entry is kept here. The inWay 20 re-entry
                            // reads the code data from it and removes it.
                            if (codeType == 0)
                            {
                                // The re-entry event carries only the plate number, image, lane
                                // and camera IP. The code colour stays in healthCodeOrPlateList
                                // until the inWay 20 step below copies it.
                                PlateInfo plate1 = new PlateInfo();
                                if (plate.inWay == 19)
                                {
                                    plate.plateNumber = plateObj.plateNumber;
                                    plate1.ImgUrl = ICECapture(index);

                                }
                                else
                                {
                                    plate.codeColor = plateObj.codeColor;
                                    plate1.ImgUrl = plate.OutParkControlImageName;
                                }
                                plate1.VNumber = plate.plateNumber;
                                // As with card pairing, the re-entry reports a blue plate whatever
                                // colour was read.
                                plate1.PlateColor = "蓝色";
                                plate1.Index = index;
                                plate1.CameraIP = controlList[index].cCameraIP;

                                // Re-entry with inWay 20 skips the pairing block and picks up the
                                // stored code colour below.
                                plate1.inWay = 20;
                                //放行：重新进入出场流程
                                ReceivePlate(plate1);
                                return;
                            }
                        }

                        if (codeType > 0)
                        {
                            switch (codeType)
                            {
                                case 1: msgInfo.content = "请扫健康码"; break;
                                // Cases 2 and 4 put the code colour text into plateNumber, so the
                                // record and display show the code result in place of a plate.
                                case 2: plate.plateNumber = plate.codeColorStr; msgInfo.content = "请识别车牌"; break;
                                // A stale pair is dropped, so both the scan and the plate must be
                                // presented again.
                                case 3: msgInfo.content = "请重新扫健康码和识别车牌"; if (healthCodeOrPlateList.ContainsKey(index)) { healthCodeOrPlateList.Remove(index); } break;
                                // A refused colour also drops the pair, so a later scan on this
                                // lane starts a fresh pair.
                                case 4: plate.plateNumber = plate.codeColorStr; msgInfo.content = plate.codeColorStr + ",禁止通行"; if (healthCodeOrPlateList.ContainsKey(index)) { healthCodeOrPlateList.Remove(index); } break;
                            }

                            // Refusals are recorded with inWay 8, the same value the successful
                            // re-entry uses.
                            plate.inWay = 8;
                            // The refusal is recorded as a 健康码禁止通行 event with the prompt as its
                            // note.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.健康码禁止通行, msgInfo.content);
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);

                            //发送显示和语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }

                    // On the matched re-entry, the code colour and database id are copied onto the
                    // plate and the pair is removed. inWay 8 marks the event as health-code
                    // checked.
                    if (ParkConfig.ParkCamera_healthCode_Open == 1 && plate.inWay == 20)
                    {

                        plate.inWay = 8;
                        if (healthCodeOrPlateList.ContainsKey(index))
                        {
                            // If the pair is already gone, the event keeps whatever code fields it
                            // had and the exit still continues.
                            plate.codeColorStr = healthCodeOrPlateList[index].codeColorStr;
                            plate.codeColor = healthCodeOrPlateList[index].codeColor;
                            plate.codeDBID = healthCodeOrPlateList[index].codeDBID;
                            healthCodeOrPlateList.Remove(index);
                        }
                    }


                    // A code scan that did not complete a match ends here without display or
                    // record; the plate read will finish it.
                    if (plate.inWay == 19)
                    {
                        return;
                    }


                    // isLimit is the lane rule for this car: 1 means operator confirmation, 2
                    // means refuse, 3 means refuse by plate colour. Any other value is ignored by
                    // the checks below.
                    int isLimit = 0;
                    //当前通道限制
                    if (controlList[index].controlOther.limit1 > 0 && plate.plateState == EnumUtil.TPARK_PLATE_STATE.临时车)
                    {
                        // Only the first matching limit applies. A temporary car on a lane with
                        // limit1 above 0 is judged by limit1 even when a colour limit would also
                        // match.
                        isLimit = controlList[index].controlOther.limit1;
                    }
                    else if (controlList[index].controlOther.limit2 > 0 && plate.plateState == EnumUtil.TPARK_PLATE_STATE.免费车)
                    {
                        isLimit = controlList[index].controlOther.limit2;
                    }
                    else if (controlList[index].controlOther.limit3 > 0 && (plate.plateState == EnumUtil.TPARK_PLATE_STATE.有效固定车 || plate.plateState == EnumUtil.TPARK_PLATE_STATE.优惠券车 || (plate.plateState == EnumUtil.TPARK_PLATE_STATE.租期车应离未离 && plate.authType > 0)) && plate.isVIP == false)
                    {
                        // limit3 covers valid fixed cars, coupon cars and overstaying permit cars,
                        // but never VIP cars.
                        isLimit = controlList[index].controlOther.limit3;
                    }
                    else if (controlList[index].controlOther.limit4 > 0 && plate.plateState == EnumUtil.TPARK_PLATE_STATE.过期车)
                    {
                        isLimit = controlList[index].controlOther.limit4;
                    }
                    else if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.临时车 && plate.inWay != 3)
                    {
                        // Colour limits apply only to temporary cars on lanes where limit1 is 0,
                        // and only when inWay is not 3. Each colour is matched with Contains on
                        // the colour text.
                        if (controlList[index].controlOther.plateColorLimit1 == 1 && plate.plateColor.Contains("蓝色"))
                        {
                            isLimit = 3;
                        }
                        else if (controlList[index].controlOther.plateColorLimit2 == 1 && plate.plateColor.Contains("黄色"))
                        {
                            isLimit = 3;
                        }
                        else if (controlList[index].controlOther.plateColorLimit3 == 1 && plate.plateColor.Contains("绿色"))
                        {
                            // A colour text such as 黄绿色 also contains 绿色, so with the green limit
                            // on it is caught here before the yellow-green test is reached.
                            isLimit = 3;
                        }
                        else if (controlList[index].controlOther.plateColorLimit4 == 1 && plate.plateColor.Contains("黄绿"))
                        {
                            isLimit = 3;
                        }
                    }


                    if (isLimit > 0)
                    {

                        // The confirm limit records the event and opens the fee form for the
                        // operator; the barrier stays shut until the operator acts.
                        if (isLimit == 1)
                        {
                            //发送显示和语音
                            msgInfo.content = "请等待确认";
                            // The record note is a fixed lane-limit text, separate from the wait
                            // text sent to the display.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.限制出场, "车道限制此类车辆需确认入场");
                            // payCharge true flags the message as a payment prompt, even though no
                            // fee has been calculated on this path.
                            msgInfo.payCharge = true;
                            plate.resultContent = "通道限制,弹窗确认再开闸";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                            //停车类型和缴费金额
                            //出场保存并弹出收费窗口
                            this.BeginInvoke(this.onOpenOutParkForm, plate, index);
                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                        else if (isLimit == 2)
                        {
                            // The enum name leads the text, so a 过期车 car is refused with 过期车,禁止出场.
                            msgInfo.content = plate.plateState.ToString() + ",禁止出场";
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.拒绝出场, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);

                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                        else if (isLimit == 3)
                        {
                            msgInfo.content = plate.plateColor.ToString() + "车牌临时车,禁止出场";
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.拒绝出场, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);

                            plate.resultContent = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    // Cards with no permit are refused outright when temporary cards are barred.
                    if (ParkConfig.ParkPlate_ControlCardTempNoInPark == 1 && plate.inWay == 5 && plate.authType == 0)
                    {
                        //发送显示和语音
                        msgInfo.content = "临时卡禁止通行";
                        // The temporary-card ban runs after the lane limits, and only for card
                        // swipes (inWay 5) by cars with authType 0.
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);

                        plate.resultContent = msgInfo.content;
                        BeginInvoke(onInOutParkUI, plate, index);
                        return;
                    }
                }

                //===================================设备管理==================================================
                if (ParkConfig.ParkServer_DingZhi_JieKou7_Open == 1)
                {
                    bool flag = true; //表示是否放行，继续收费流程

                    // A lane whose cParkType is not 1 saves the exit and opens only when the save
                    // returns Code 1, with no fee. A failed save shows its message instead.
                    if (controlList[index].cParkType != 1)
                    {
                        // No control query or ledger form runs on these lanes; the save alone
                        // decides whether the barrier opens.
                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                        if (result.Code == 1)
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                        }
                        else
                        {
                            plate.resultContent = result.Message;
                        }
                        // The screen update runs for both outcomes. flag stays true but is not
                        // read again on this branch.
                        BeginInvoke(onInOutParkUI, plate, index);
                    }
                    else
                    {
                        //进行出场请求，查询该车是否是管控车辆
                        otherPay.定制项目.接口7_山西运城管控车辆门禁.DingZhi_JieKou7_Upload.VehicleInfo resObj = otherPay.定制项目.接口7_山西运城管控车辆门禁.DingZhi_JieKou7_Upload.GetVehicle(plate, index);
                        // Only barrierStatus "1" means not controlled. A null reply is treated as
                        // controlled and refused with a default reason.
                        if (resObj != null && "1".Equals(resObj.barrierStatus))
                        {
                            //车辆没有管控，放行
                            flag = true;

                            //获取出场抓拍图片
                            plate.monitoringOutPic = GetPicUrlName(plate.plateNumber);
                            // A failed monitor capture leaves the photo name empty, so the record
                            // does not point at a missing file.
                            if ("成功".Equals(HKConUtil.GetPic(controlList[index].monitorIP, plate.monitoringOutPic)) == false)
                            {
                                plate.monitoringOutPic = "";
                            }
                        }
                        else
                        {
                            flag = false;
                            if (resObj != null)
                            {
                                // The platform's controlReason is used when there is a reply. Only
                                // a null reply falls back to the default controlled-car text.
                                msgInfo.content = resObj.controlReason;
                            }
                            else
                            {
                                msgInfo.content = "管控车辆,禁止进出";
                            }
                            // controlContent keeps the refusal reason so the confirmation dialog
                            // can show it in its label.
                            string controlContent = msgInfo.content;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            // payResume also takes the reason, so it travels with the event into
                            // the dialog and on into the fee step.
                            plate.payResume = msgInfo.content;
                            RunLog.Save(plate.plateNumber + "|" + msgInfo.content);
                            // The refusal is shown on screen before the dialog opens. An operator
                            // approval then reaches the fee steps, which queue their own screen
                            // updates.
                            BeginInvoke(onInOutParkUI, plate, index);

                            //管控车辆出场拍照
                            plate.monitoringOutPic = GetPicUrlName(plate.plateNumber);
                            if ("成功".Equals(HKConUtil.GetPic(controlList[index].monitorIP, plate.monitoringOutPic)) == false)
                            {
                                plate.monitoringOutPic = "";
                            }

                            //生成视频保存完整路径文件名
                            string path = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            path += "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                            plate.videoUrl = path;

                            plate.videoBeginTime = DateTime.Now;
                            plate.videoEndTime = DateTime.Now.AddMinutes(ParkConfig.ParkCameraVideoTime);

                            // inWay 2 marks the exit as confirmed by hand. ShowDialog blocks this
                            // handler until the operator closes the form.
                            plate.inWay = 2;
                            // Form_OutPark is built after inWay was set to 2, so the dialog sees
                            // the manual-exit marker.
                            Form_OutPark outParkForm = new Form_OutPark(plate);
                            RunLog.Save(plate.plateNumber + "|此车正在出场，弹出出场确认框");
                            outParkForm.Owner = this;
                            outParkForm.labelContent.Text = controlContent;
                            if (outParkForm.ShowDialog() == DialogResult.OK)
                            {
                                flag = true;
                                // On OK the plate is replaced by the form's copy, so any edits
                                // made there carry through to the fee step.
                                plate = outParkForm.plateInfo;

                                //实例化视频和出场对象
                                otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo videoInfo = new otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo();

                                // The video record is filled from the plate returned by the
                                // dialog, so edits made there reach the platform.
                                videoInfo.licensePlate = plate.plateNumber;
                                videoInfo.plateColor = plate.plateColor;
                                videoInfo.passTime = plate.OutParkTime;
                                // The video id is the lane IO type followed by the entry id. For
                                // IO type 2 and entry 345 it is "2345".
                                videoInfo.id = controlList[index].cIOType + plate.inParkId.ToString();
                                videoInfo.videoBeginTime = plate.videoBeginTime.ToString("yyyy-MM-dd HH:mm:ss");
                                videoInfo.videoEndTime = plate.videoEndTime.ToString("yyyy-MM-dd HH:mm:ss");
                                // barrierCode here comes from the lane's third_str1 field.
                                videoInfo.barrierCode = controlList[index].third_str1;

                                //调用线程录像
                                CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, videoInfo, path);
                            }
                            // The dialog is disposed whichever way it closed. On cancel flag stays
                            // false, so no fee, save or further screen update follows.
                            outParkForm.Dispose();
                        }

                        // Temporary cars must complete the ledger form when it is enabled.
                        // Cancelling it stops the exit, with no fee, no save and no screen update.
                        if (flag && ParkConfig.ParkTemp_OutPark_WCarInfo == 1 && plate.authType == 0)
                        {
                            // flag is cleared first, so closing the ledger form with anything but
                            // OK stops the exit.
                            flag = false;
                            //如果配置开启，弹出占位信息补录
                            Form_OutParkPlateParameter form = new Form_OutParkPlateParameter(plate.inParkId, plate.plateNumber, plate.authTypeStr);
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // The ledger data entered by the operator replaces any
                                // parameterInfo set earlier by a lookup or a platform.
                                plate.parameterInfo = form.parameterInfo;
                                flag = true;
                            }
                            form.Dispose();

                        }

                        // PayCharge runs only once flag has survived every check, and its returned
                        // plate replaces the current one, so the fee fields below are read from
                        // it.
                        if (flag)
                        {
                            //处理收费产生临时变动金额，对出场计费和收费金额重新赋值
                            plate = PayCharge(plate, index);

                            //打包金额
                            msgInfo.preMoney = plate.prePayMoney;
                            msgInfo.freeMoney = plate.freeMoney;
                            msgInfo.money = plate.nowPayMoney; //有临时收费，收费金额和计费金额不一样，数据记录以临时收费金额为准
                            // A zero or negative fee with zero-fee release on opens without
                            // collecting money, unless the overtime rule applies.
                            if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                            {
                                // Overtime handling has two modes. Mode 1 shows a wait message and
                                // opens the fee form for the operator. Otherwise the exit is saved
                                // and the barrier is not opened here.
                                if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                {
                                    plate.parkHoursOver = 1;
                                    //临时车停车超时特殊处理
                                    if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                    {
                                        //停车超时,不直接开闸,只显示
                                        //发送显示和语音
                                        msgInfo.content = "停车超时出场,请等待确认";
                                        // The overtime case is recorded as a manual-open event,
                                        // and the queued fee form leaves it to the operator to
                                        // finish the exit.
                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                        plate.resultContent = "停车超时出场";
                                        plate.payResume = plate.resultContent;
                                        //出场保存并弹出收费窗口
                                        this.BeginInvoke(this.onOpenOutParkForm, plate, index);
                                    }
                                    else
                                    {
                                        //发送显示和语音
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                        //保存优惠出场记录
                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        // In this mode the exit is saved but the barrier is not
                                        // opened here; only a failed save changes resultContent.
                                        if (result.Code != 1)
                                        {
                                            plate.resultContent = result.Message;
                                        }


                                    }
                                }
                                else
                                {
                                    //保存优惠出场记录
                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    // A zero fee without overtime saves first and opens only when
                                    // the save returns Code 1.
                                    if (result.Code == 1)
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                    }
                                    else
                                    {
                                        plate.resultContent = result.Message;
                                    }
                                }
                                // One screen update covers both the overtime and the plain
                                // zero-fee outcomes.
                                BeginInvoke(onInOutParkUI, plate, index);

                            }
                            else
                            {
                                //根据配置信息类型，判断缴费处理
                                switch (ParkConfig.ParkTemp_charge_OutWay)
                                {
                                    // Mode 1 announces the rounded fee, queues the fee form and
                                    // then updates the screen with the same text.
                                    case 1: //进行缴费处理流程
                                        msgInfo.payCharge = true;
                                        //发送显示和语音
                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                        //停车类型和缴费金额
                                        //出场保存并弹出收费窗口
                                        this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                        plate.resultContent = msgInfo.content;
                                        BeginInvoke(onInOutParkUI, plate, index);

                                        break;
                                    // Mode 2 announces the fee and updates the screen but neither
                                    // opens the fee form nor saves; nothing in this method opens
                                    // the barrier afterwards.
                                    case 2:
                                        msgInfo.payCharge = true;
                                        //发送显示和语音
                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                        plate.resultContent = msgInfo.content;
                                        BeginInvoke(onInOutParkUI, plate, index);

                                        break;
                                    // Any other mode value only reports a settings error on
                                    // screen; no display, voice or record is sent.
                                    default:
                                        plate.resultContent = "参数异常，请检查系统设置";
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without JieKou7, the plate state picks the exit rule.
                    switch (plate.plateState)
                    {
                        // These states share one flow: the fee path on lanes whose cParkType is 1,
                        // and the ParkTemp_small_OutWay rule on other lanes.
                        case EnumUtil.TPARK_PLATE_STATE.临时车:
                        case EnumUtil.TPARK_PLATE_STATE.免费车:
                        case EnumUtil.TPARK_PLATE_STATE.免费停车区域限制:
                        case EnumUtil.TPARK_PLATE_STATE.被限时出场车:
                        case EnumUtil.TPARK_PLATE_STATE.优惠券车: //优惠券车入场登记，时长统计
                        case EnumUtil.TPARK_PLATE_STATE.临时卡车:
                        case EnumUtil.TPARK_PLATE_STATE.酒店优惠券车:
                        case EnumUtil.TPARK_PLATE_STATE.访客车:
                            //获取 车辆信息：最新临时收费金额，格式化停车时间为x天x小时x分钟
                            if (controlList[index].cParkType == 1)
                            {
                                // flag starts true and is cleared only while the ledger form is
                                // open, so with ParkTemp_OutPark_WCarInfo off the fee step always
                                // runs.
                                bool flag = true;
                                //判断挡车杆出场计费类型，是否需要弹出补录台账窗口
                                if (flag && ParkConfig.ParkTemp_OutPark_WCarInfo == 1)
                                {
                                    flag = false;
                                    //如果配置开启，弹出占位信息补录
                                    Form_OutParkPlateParameter form = new Form_OutParkPlateParameter(plate.inParkId, plate.plateNumber, plate.authTypeStr);
                                    if (form.ShowDialog() == DialogResult.OK)
                                    {
                                        plate.parameterInfo = form.parameterInfo;
                                        flag = true;
                                    }
                                    form.Dispose();

                                }

                                if (flag)
                                {
                                    //处理收费产生临时变动金额，对出场计费和收费金额重新赋值
                                    plate = PayCharge(plate, index);

                                    //打包金额
                                    if (plate.personInfo != null && plate.personInfo.plate != null)
                                    {
                                        msgInfo.balance = plate.personInfo.plate.balance;
                                    }
                                    // The amounts are copied from the PayCharge result.
                                    // nowPayMoney, copied here to money, drives both the zero-fee
                                    // test and the payment text below.
                                    msgInfo.preMoney = plate.prePayMoney;
                                    msgInfo.freeMoney = plate.freeMoney;
                                    msgInfo.money = plate.nowPayMoney; //有临时收费，收费金额和计费金额不一样，数据记录以临时收费金额为准

                                    // A prepaid balance with no fee due still asks for payment,
                                    // showing the balance amount.
                                    if (plate.balanceMoney > 0 && plate.nowPayMoney <= 0)
                                    {
                                        msgInfo.money = plate.balanceMoney; //有预约金额
                                        msgInfo.payCharge = true; //需要抬杆缴费
                                    }

                                    //=========定制接口需求=============
                                    if (ParkConfig.ParkServer_DingZhi_JieKou56_Open == 1 && plate.isVIP == false && plate.authType == 0 && plate.parkHourMinutes > 0 && (plate.parkHourMinutes >= ParkConfig.ParkServer_DingZhi_JieKou56_tempHour * 60))
                                    {
                                        // Worked case: with JieKou56_tempHour at 24 the threshold
                                        // is 1440 minutes, so a temporary car parked 1500 minutes
                                        // takes this branch and one parked 1400 does not. A stay
                                        // of 0 minutes never matches.
                                        if (ParkConfig.ParkServer_DingZhi_JieKou56_fixOutPark == 1)
                                        {
                                            //停车超时,不直接开闸,只显示
                                            //发送显示和语音
                                            msgInfo.content = "停车超时出场,请等待确认";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                            plate.resultContent = "停车超时出场";
                                            plate.payResume = plate.resultContent;
                                            //出场保存并弹出收费窗口
                                            this.BeginInvoke(this.onOpenOutParkForm, plate, index);
                                            // break leaves the plate-state switch, skipping the
                                            // auto-out and fee steps below.
                                            break;
                                        }
                                        else
                                        {
                                            //进行缴费处理流程
                                            msgInfo.payCharge = true;
                                            //发送显示和语音
                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                            // This mode shows the fee and saves the exit without
                                            // opening the barrier, and the zero-fee release rule
                                            // is never consulted.
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            //保存不开闸的出场记录
                                            SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            plate.resultContent = "停车超时出场";
                                            BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        }
                                    }

                                    //出场自动出场，不开闸
                                    if (ParkConfig.ParkTemp_AutoOut == 1)
                                    {
                                        // Auto-out runs before the zero-fee test, so even a car
                                        // owing nothing is saved without the barrier opening.
                                        msgInfo.payCharge = true;
                                        //发送显示和语音
                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                        SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        plate.resultContent = "自动出场但不开闸";
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                    }

                                    // Same release-or-charge rule as in the JieKou7 flow above.
                                    if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                    {
                                        // Within the zero-fee release, overtime still wins: the
                                        // car is held or saved without opening instead of being
                                        // let out.
                                        if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                        {
                                            plate.parkHoursOver = 1;
                                            //临时车停车超时特殊处理
                                            if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                            {
                                                //停车超时,不直接开闸,只显示
                                                //发送显示和语音
                                                msgInfo.content = "停车超时出场,请等待确认";
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                plate.resultContent = "停车超时出场";
                                                plate.payResume = plate.resultContent;
                                                //出场保存并弹出收费窗口
                                                this.BeginInvoke(this.onOpenOutParkForm, plate, index);
                                            }
                                            else
                                            {
                                                //发送显示和语音
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                //保存优惠出场记录
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code != 1)
                                                {
                                                    plate.resultContent = result.Message;
                                                }


                                            }
                                        }
                                        else
                                        {
                                            //保存优惠出场记录
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code == 1)
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                            }
                                            else
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                        }
                                        BeginInvoke(onInOutParkUI, plate, index);
                                    }
                                    else
                                    {
                                        //根据配置信息类型，判断缴费处理
                                        switch (ParkConfig.ParkTemp_charge_OutWay)
                                        {
                                            // Same three charge modes as the JieKou7 flow: 1
                                            // prompts and queues the fee form, 2 only prompts, and
                                            // anything else reports a settings error.
                                            case 1: //进行缴费处理流程
                                                msgInfo.payCharge = true;
                                                //发送显示和语音
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                //停车类型和缴费金额
                                                //出场保存并弹出收费窗口
                                                this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, plate, index);

                                                break;
                                            case 2:
                                                msgInfo.payCharge = true;
                                                //发送显示和语音
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, plate, index);

                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                        }

                                    }

                                }
                            }
                            else
                            {
                                //门岗直接放行或者拒绝等待确认
                                switch (ParkConfig.ParkTemp_small_OutWay)
                                {
                                    // Lanes whose cParkType is not 1 skip fees entirely. 1 opens
                                    // after a successful save, 2 refuses, and any other value asks
                                    // the operator.
                                    case 1: //直接开闸
                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        if (result.Code == 1)
                                        {
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                        }
                                        else
                                        {
                                            plate.resultContent = result.Message;
                                        }
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                    case 2: //拒绝放行
                                        msgInfo.content = "临时车禁止通行";
                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                        plate.resultContent = msgInfo.content;
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                    default:
                                        //发送显示和语音
                                        msgInfo.content = "请等待确认";
                                        // The operator prompt is recorded as a manual-open event
                                        // with the wait text, and the fee form is queued for the
                                        // operator.
                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                        //停车类型和缴费金额
                                        //出场保存并弹出收费窗口
                                        this.BeginInvoke(this.onOpenOutParkForm, plate, index);
                                        plate.resultContent = msgInfo.content;
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                }

                            }
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.过期车:
                            // Expired permits on car lanes follow ParkFix_overTime_OutWay; on
                            // other lanes they are opened once the save succeeds, with no fee.
                            if (controlList[index].cParkType == 1)
                            {
                                // Expired cars on car lanes either pay as temporary cars (1) or
                                // are opened directly (2).
                                switch (ParkConfig.ParkFix_overTime_OutWay)
                                {
                                    case 1: //按临时车收费出场
                                        //处理收费产生临时变动金额，对出场计费和收费金额重新赋值
                                        plate = PayCharge(plate, index);

                                        //打包金额
                                        if (plate.personInfo != null && plate.personInfo.plate != null)
                                        {
                                            msgInfo.balance = plate.personInfo.plate.balance;
                                        }
                                        msgInfo.preMoney = plate.prePayMoney;
                                        msgInfo.freeMoney = plate.freeMoney;
                                        msgInfo.money = plate.nowPayMoney;

                                        // Unlike the temporary-car path, overtime is checked here
                                        // before auto-out and before the zero-fee release, so an
                                        // overtime expired car is held even when it owes nothing.
                                        if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                        {
                                            plate.parkHoursOver = 1;
                                            if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                            {
                                                //停车超时,不直接开闸,只显示
                                                msgInfo.content = "停车超时出场,请等待确认";
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                plate.resultContent = "停车超时出场";
                                                plate.payResume = plate.resultContent;
                                                //出场保存并弹出收费窗口
                                                this.BeginInvoke(this.onOpenOutParkForm, plate, index);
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
                                            BeginInvoke(onInOutParkUI, plate, index);
                                        }
                                        else if (ParkConfig.ParkTemp_AutoOut == 1)
                                        {
                                            msgInfo.payCharge = true;
                                            //发送显示和语音
                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            plate.resultContent = "自动出场但不开闸";
                                            BeginInvoke(onInOutParkUI, plate, index);
                                        }
                                        else if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                        {
                                            //保存优惠出场记录
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code == 1)
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                            }
                                            else
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                            BeginInvoke(onInOutParkUI, plate, index);
                                        }
                                        else
                                        {
                                            //根据配置信息类型，判断缴费处理
                                            switch (ParkConfig.ParkTemp_charge_OutWay)
                                            {
                                                case 1: //进行缴费处理流程
                                                    msgInfo.payCharge = true;
                                                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                    //出场保存并弹出收费窗口
                                                    this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                    plate.resultContent = msgInfo.content;
                                                    BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                case 2:
                                                    msgInfo.payCharge = true;
                                                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                    plate.resultContent = msgInfo.content;
                                                    BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                default:
                                                    plate.resultContent = "参数异常，请检查系统设置";
                                                    BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                            }
                                        }
                                        break;
                                    case 2: //直接开闸
                                        // Direct opening still honours the overtime rule first.
                                        if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                        {
                                            plate.parkHoursOver = 1;
                                            if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                            {
                                                //停车超时,不直接开闸,只显示
                                                msgInfo.content = "停车超时出场,请等待确认";
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                plate.resultContent = "停车超时出场";
                                                plate.payResume = plate.resultContent;
                                                //出场保存并弹出收费窗口
                                                this.BeginInvoke(this.onOpenOutParkForm, plate, index);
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
                                            // Without overtime the expired car is saved and opened
                                            // with no fee; PayCharge is not called in this mode.
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code == 1)
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                            }
                                            else
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                        }
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                    default:
                                        plate.resultContent = "参数异常，请检查系统设置";
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                }
                            }
                            else
                            {
                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                if (result.Code == 1)
                                {
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                }
                                else
                                {
                                    plate.resultContent = result.Message;
                                }
                                BeginInvoke(onInOutParkUI, plate, index);
                            }
                            break;
                        // Valid fixed cars on car lanes either pass straight through as auto
                        // in/out VIPs, or go through the ledger, short-month fee, overtime,
                        // JieKou56 window and ParkFix_normal_OutWay steps in that order.
                        case EnumUtil.TPARK_PLATE_STATE.有效固定车:
                            //获取 车辆信息：最新临时收费金额，格式化停车时间为x天x小时x分钟
                            if (controlList[index].cParkType == 1)
                            {
                                // VIP cars with automatic in/out are announced first and opened
                                // only after a successful save.
                                if (plate.isVIP && ParkConfig.ParkFix_VIPCanAutoInOut == 1)
                                {
                                    //发送显示和语音
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);

                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    if (result.Code == 1)
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                    }
                                    else
                                    {
                                        plate.resultContent = result.Message;
                                    }
                                    BeginInvoke(onInOutParkUI, plate, index);
                                }
                                else
                                {
                                    // flag stays true for VIP cars, and for non-VIP cars when
                                    // ledger quick entry is on. Only the remaining non-VIP cars
                                    // may be asked for ledger data.
                                    bool flag = true;
                                    //判断挡车杆补录VIP车台账功能配置
                                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1 && !plate.isVIP)
                                    {
                                        flag = true;
                                    }
                                    else if (plate.isVIP)
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        //判断是否需要补录台账
                                        bool needCarInfo = false;
                                        // With colour 3 on, every remaining car needs ledger data
                                        // whatever its plate colour. Colours 1 and 2 match the
                                        // colour text exactly with Equals, not with Contains.
                                        if (ParkConfig.ParkFix_InPark_WCarInfoColor1 == 1 && "蓝色".Equals(plate.plateColor))
                                        {
                                            needCarInfo = true;
                                        }
                                        else if (ParkConfig.ParkFix_InPark_WCarInfoColor2 == 1 && "黄色".Equals(plate.plateColor))
                                        {
                                            needCarInfo = true;
                                        }
                                        else if (ParkConfig.ParkFix_InPark_WCarInfoColor3 == 1)
                                        {
                                            needCarInfo = true;
                                        }

                                        // The ledger form opens only when ParkFix_OutPark_WCarInfo
                                        // is also on. Cancelling it stops the exit with no save
                                        // and no screen update.
                                        if (needCarInfo && ParkConfig.ParkFix_OutPark_WCarInfo == 1)
                                        {
                                            flag = false;
                                            //如果配置开启，弹出占位信息补录
                                            Form_OutParkPlateParameter form = new Form_OutParkPlateParameter(plate.inParkId, plate.plateNumber, plate.authTypeStr);
                                            if (form.ShowDialog() == DialogResult.OK)
                                            {
                                                plate.parameterInfo = form.parameterInfo;
                                                flag = true;
                                            }
                                            form.Dispose();
                                        }
                                    }

                                    // A fixed car with SpaceTo1State 1 is charged through
                                    // PayCharge like a temporary car; every other fixed car is
                                    // released without a fee calculation.
                                    if (flag)
                                    {
                                        //判断是否月租车不足1月交费情况
                                        if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.有效固定车 && plate.SpaceTo1State == 1)
                                        {
                                            //需要补收费用
                                            //处理收费产生临时变动金额，对出场计费和收费金额重新赋值
                                            plate = PayCharge(plate, index);

                                            //打包金额
                                            if (plate.personInfo != null && plate.personInfo.plate != null)
                                            {
                                                msgInfo.balance = plate.personInfo.plate.balance;
                                            }
                                            msgInfo.preMoney = plate.prePayMoney;
                                            msgInfo.freeMoney = plate.freeMoney;
                                            msgInfo.money = plate.nowPayMoney; //有临时收费，收费金额和计费金额不一样，数据记录以临时收费金额为准
                                            if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                            {
                                                if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                                {
                                                    plate.parkHoursOver = 1;
                                                    //停车超时特殊处理
                                                    if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                                    {
                                                        //停车超时,不直接开闸,只显示
                                                        //发送显示和语音
                                                        msgInfo.content = "停车超时出场,请等待确认";
                                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                        plate.resultContent = "停车超时出场";
                                                        plate.payResume = plate.resultContent;
                                                        //出场保存并弹出收费窗口
                                                        this.BeginInvoke(this.onOpenOutParkForm, plate, index);
                                                    }
                                                    else
                                                    {
                                                        //发送显示和语音
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                        //保存优惠出场记录
                                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                        if (result.Code != 1)
                                                        {
                                                            plate.resultContent = result.Message;
                                                        }

                                                    }

                                                    BeginInvoke(onInOutParkUI, plate, index);
                                                }
                                                else
                                                {
                                                    // The zero-fee release here announces before saving,
                                                    // unlike the temporary-car path.
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                    //保存优惠出场记录
                                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                    if (result.Code == 1)
                                                    {
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                                    }
                                                    else
                                                    {
                                                        plate.resultContent = result.Message;
                                                    }
                                                    BeginInvoke(onInOutParkUI, plate, index);
                                                }

                                            }
                                            else
                                            {
                                                //根据配置信息类型，判断缴费处理
                                                switch (ParkConfig.ParkTemp_charge_OutWay)
                                                {
                                                    // Same fee modes as the temporary-car path: 1
                                                    // prompts and queues the fee form, 2 only prompts,
                                                    // and anything else reports a settings error.
                                                    case 1: //进行缴费处理流程
                                                        msgInfo.payCharge = true;

                                                        //发送显示和语音
                                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                        //停车类型和缴费金额
                                                        //出场保存并弹出收费窗口
                                                        this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                        plate.resultContent = msgInfo.content;
                                                        BeginInvoke(onInOutParkUI, plate, index);

                                                        break;
                                                    case 2:
                                                        msgInfo.payCharge = true;

                                                        //发送显示和语音
                                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                        plate.resultContent = msgInfo.content;
                                                        BeginInvoke(onInOutParkUI, plate, index);

                                                        break;
                                                    default:
                                                        plate.resultContent = "参数异常，请检查系统设置";
                                                        BeginInvoke(onInOutParkUI, plate, index);
                                                        break;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            // Overtime fixed cars without a short-month fee are
                                            // held for confirmation in mode 1, or otherwise saved
                                            // without opening, announced with the fixed-car
                                            // display type.
                                            if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && plate.parkHoursOver == 1)
                                            {
                                                plate.parkHoursOver = 1;

                                                //月租车停车超时特殊处理
                                                if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                                {
                                                    //停车超时,不直接开闸,只显示
                                                    //发送显示和语音
                                                    msgInfo.content = "停车超时出场,请等待确认";
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                    plate.resultContent = "停车超时出场";
                                                    plate.payResume = plate.resultContent;
                                                    //出场保存并弹出收费窗口
                                                    this.BeginInvoke(this.onOpenOutParkForm, plate, index);
                                                }
                                                else
                                                {
                                                    //发送显示和语音
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                    if (result.Code != 1)
                                                    {
                                                        plate.resultContent = result.Message;
                                                    }
                                                }

                                                BeginInvoke(onInOutParkUI, plate, index);
                                            }
                                            else
                                            {
                                                //定制接口需求
                                                if (ParkConfig.ParkServer_DingZhi_JieKou56_Open == 1 && plate.inWay == 1 && plate.isVIP == false)
                                                {
                                                    //判断是否在范围时间内
                                                    DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou56_beginTime, out DateTime time1);
                                                    // Both bounds are today's date plus the configured
                                                    // clock text. Worked case: with 08:00:00 to
                                                    // 20:00:00, a car leaving at 19:59 passes normally
                                                    // and one leaving at 21:15 is outside. If either
                                                    // text fails to parse, TryParse leaves
                                                    // DateTime.MinValue; a MinValue end, or a begin
                                                    // later than the end, puts every exit outside the
                                                    // window.
                                                    DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + ParkConfig.ParkServer_DingZhi_JieKou56_endTime, out DateTime time2);
                                                    if (!(DateTime.Now >= time1 && DateTime.Now <= time2))
                                                    { //发送显示和语音
                                                        // Outside the window, fixOutPark 1 holds the car for
                                                        // the operator. Any other value announces, saves
                                                        // without opening and writes a 未停车离场 record.
                                                        if (ParkConfig.ParkServer_DingZhi_JieKou56_fixOutPark == 1)
                                                        {
                                                            msgInfo.content = "请等待确认";
                                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, "");
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                            this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                            plate.resultContent = msgInfo.content;
                                                            BeginInvoke(onInOutParkUI, plate, index);
                                                        }
                                                        else
                                                        {
                                                            //发送显示和语音
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                                                            //保存优惠出场记录
                                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                            if (result.Code != 1)
                                                            {
                                                                plate.resultContent = result.Message;
                                                            }

                                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.未停车离场, msgInfo.content);
                                                            BeginInvoke(onInOutParkUI, plate, index);
                                                        }


                                                        // break leaves the plate-state switch, so
                                                        // ParkFix_normal_OutWay is not applied to this car.
                                                        break;
                                                    }
                                                }

                                                //根据配置信息类型，判断放行处理
                                                switch (ParkConfig.ParkFix_normal_OutWay)
                                                {
                                                    // Mode 1 announces with the fixed-car display type
                                                    // first, then opens only when the save returns Code
                                                    // 1.
                                                    case 1: //直接开闸
                                                        //发送显示和语音
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                                                        //保存优惠出场记录
                                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                        if (result.Code == 1)
                                                        {
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                        }
                                                        else
                                                        {
                                                            plate.resultContent = result.Message;
                                                        }
                                                        BeginInvoke(onInOutParkUI, plate, index);

                                                        break;
                                                    case 2: //只记录不开闸

                                                        //发送显示和语音
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);
                                                        //保存优惠出场记录
                                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                        if (result.Code != 1)
                                                        {
                                                            plate.resultContent = result.Message;
                                                        }

                                                        // Record-only mode writes a 未停车离场 in/out record
                                                        // after the save and never opens the barrier.
                                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.未停车离场, msgInfo.content);
                                                        BeginInvoke(onInOutParkUI, plate, index);

                                                        break;
                                                    default:
                                                        plate.resultContent = "参数异常，请检查系统设置";
                                                        BeginInvoke(onInOutParkUI, plate, index);
                                                        break;
                                                }
                                            }
                                        }

                                    }
                                }

                            }
                            else
                            {
                                //独立人行通道
                                //发送显示和语音
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msgInfo);

                                // Lanes whose cParkType is not 1 announce the fixed car, save, and
                                // open on Code 1, with no ledger or fee steps.
                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                if (result.Code == 1)
                                {
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                }
                                else
                                {
                                    plate.resultContent = result.Message;
                                }
                                BeginInvoke(onInOutParkUI, plate, index);
                            }
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.无入场记录车:
                            //发送显示和语音
                            msgInfo.parkHourStr = "未知";
                            // Cars with no entry record are opened at once if they are VIPs with
                            // automatic in/out, or if they already paid at the entrance.
                            if ((plate.isVIP == true && ParkConfig.ParkFix_VIPCanAutoInOut == 1) || "入口已收费自动出场".Equals(plate.payResume))
                            {
                                //直接开闸放行
                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                if (result.Code == 1)
                                {
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                }
                                else
                                {
                                    plate.resultContent = result.Message;
                                }
                                BeginInvoke(onInOutParkUI, plate, index);
                            }
                            else
                            {
                                if (controlList[index].cParkType == 1)
                                {
                                    // Cars with a permit follow ParkFix_noexist_OutWay and
                                    // temporary cars follow ParkTemp_noexist_OutWay. Both use 1
                                    // open, 2 refuse, 3 operator confirmation, 4 charge.
                                    if (plate.authType > 0)
                                    {
                                        //根据配置信息类型，判断缴费处理
                                        switch (ParkConfig.ParkFix_noexist_OutWay)
                                        {
                                            // Mode 1 saves and opens on Code 1 without charging.
                                            case 1: //无相关记录，直接开闸
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code == 1)
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                                }
                                                else
                                                {
                                                    plate.resultContent = result.Message;
                                                }
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                            case 2: //拒绝放行
                                                msgInfo.content = "未入场车禁止通行";
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                            case 3: //人工确认
                                                msgInfo.content = "请等待确认";
                                                // Operator confirmation writes a manual-open record
                                                // with an empty note and queues the fee form.
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, "");
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                //停车类型和缴费金额
                                                //出场保存并弹出收费窗口
                                                this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                            case 4: //进行临时车缴费处理流程
                                                // Unless the entry was matched to the most recent
                                                // entry record, the fixed no-entry fee from the
                                                // settings is charged. When it was matched, the fee
                                                // is worked out from that record.
                                                if (!"未入场车按最近入场记录".Equals(plate.InParkRemark))
                                                {
                                                    // Worked case: with ParkFix_noexist_OutMoney at 10
                                                    // the display reads 请交费10元, and receiveMoney and
                                                    // nowPayMoney both become 10, so the zero-fee test
                                                    // below fails and the charge modes run.
                                                    msgInfo.content = "请交费" + ParkConfig.ParkFix_noexist_OutMoney + "元";
                                                    msgInfo.money = ParkConfig.ParkFix_noexist_OutMoney;
                                                    msgInfo.payCharge = true; //需要抬杆缴费
                                                    plate.receiveMoney = msgInfo.money;
                                                    plate.nowPayMoney = msgInfo.money;
                                                }
                                                else
                                                {
                                                    //处理收费产生临时变动金额，对出场计费和收费金额重新赋值
                                                    plate = PayCharge(plate, index);

                                                    //打包金额
                                                    if (plate.personInfo != null && plate.personInfo.plate != null)
                                                    {
                                                        msgInfo.balance = plate.personInfo.plate.balance;
                                                    }
                                                    msgInfo.preMoney = plate.prePayMoney;
                                                    msgInfo.freeMoney = plate.freeMoney;
                                                    msgInfo.money = plate.nowPayMoney; //有临时收费，收费金额和计费金额不一样，数据记录以临时收费金额为准
                                                    if (plate.balanceMoney > 0 && plate.nowPayMoney <= 0)
                                                    {
                                                        msgInfo.money = plate.balanceMoney; //有预约金额
                                                        msgInfo.payCharge = true; //需要抬杆缴费
                                                    }
                                                }

                                                // A zero fixed fee with zero-fee release on opens
                                                // directly.
                                                if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                                {
                                                    //保存优惠出场记录
                                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                    if (result.Code == 1)
                                                    {
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                                    }
                                                    else
                                                    {
                                                        plate.resultContent = result.Message;
                                                    }
                                                }
                                                else
                                                {

                                                    // Before the charge mode runs, a manual-open event
                                                    // is recorded with msgInfo.content as it stands at
                                                    // that moment.
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                                    //根据配置信息类型，判断缴费处理
                                                    switch (ParkConfig.ParkTemp_charge_OutWay)
                                                    {
                                                        case 1: //进行缴费处理流程
                                                            msgInfo.payCharge = true;

                                                            //发送显示和语音
                                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                            //停车类型和缴费金额
                                                            //出场保存并弹出收费窗口
                                                            this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                            plate.resultContent = msgInfo.content;
                                                            BeginInvoke(onInOutParkUI, plate, index);

                                                            break;
                                                        case 2:
                                                            msgInfo.payCharge = true;

                                                            //发送显示和语音
                                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                            plate.resultContent = msgInfo.content;
                                                            BeginInvoke(onInOutParkUI, plate, index);

                                                            break;
                                                        default:
                                                            plate.resultContent = "参数异常，请检查系统设置";
                                                            BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                    }
                                                }
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                        }
                                    }
                                    else
                                    {

                                        //根据配置信息类型，判断缴费处理
                                        switch (ParkConfig.ParkTemp_noexist_OutWay)
                                        {
                                            // Temporary cars with no entry record use the same
                                            // four modes as permit holders, with
                                            // ParkTemp_noexist_OutMoney as the fixed fee.
                                            case 1: //无相关记录，直接开闸
                                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (result.Code == 1)
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                                }
                                                else
                                                {
                                                    plate.resultContent = result.Message;
                                                }
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                            case 2: //拒绝放行
                                                msgInfo.content = "未入场车禁止通行";
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                            case 3: //人工确认
                                                msgInfo.content = "请等待确认";
                                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, "");
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                //停车类型和缴费金额
                                                //出场保存并弹出收费窗口
                                                this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                            case 4: //进行临时车缴费处理流程
                                                if (!"未入场车按最近入场记录".Equals(plate.InParkRemark))
                                                {
                                                    msgInfo.content = "请交费" + ParkConfig.ParkTemp_noexist_OutMoney + "元";
                                                    msgInfo.money = ParkConfig.ParkTemp_noexist_OutMoney;
                                                    msgInfo.payCharge = true; //需要抬杆缴费
                                                    plate.receiveMoney = msgInfo.money;
                                                    plate.nowPayMoney = msgInfo.money;
                                                }
                                                else
                                                {
                                                    //处理收费产生临时变动金额，对出场计费和收费金额重新赋值
                                                    plate = PayCharge(plate, index);

                                                    //打包金额
                                                    if (plate.personInfo != null && plate.personInfo.plate != null)
                                                    {
                                                        msgInfo.balance = plate.personInfo.plate.balance;
                                                    }
                                                    msgInfo.preMoney = plate.prePayMoney;
                                                    msgInfo.freeMoney = plate.freeMoney;
                                                    msgInfo.money = plate.nowPayMoney; //有临时收费，收费金额和计费金额不一样，数据记录以临时收费金额为准
                                                    if (plate.balanceMoney > 0 && plate.nowPayMoney <= 0)
                                                    {
                                                        msgInfo.money = plate.balanceMoney; //有预约金额
                                                        msgInfo.payCharge = true; //需要抬杆缴费
                                                    }
                                                }

                                                if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                                {
                                                    //保存优惠出场记录
                                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                    if (result.Code == 1)
                                                    {
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                                    }
                                                    else
                                                    {
                                                        plate.resultContent = result.Message;
                                                    }
                                                }
                                                else
                                                {

                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, msgInfo.content);
                                                    //根据配置信息类型，判断缴费处理
                                                    switch (ParkConfig.ParkTemp_charge_OutWay)
                                                    {
                                                        case 1: //进行缴费处理流程
                                                            msgInfo.payCharge = true;

                                                            //发送显示和语音
                                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                            //停车类型和缴费金额
                                                            //出场保存并弹出收费窗口
                                                            this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                            plate.resultContent = msgInfo.content;
                                                            BeginInvoke(onInOutParkUI, plate, index);

                                                            break;
                                                        case 2:
                                                            msgInfo.payCharge = true;

                                                            //发送显示和语音
                                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                            plate.resultContent = msgInfo.content;
                                                            BeginInvoke(onInOutParkUI, plate, index);

                                                            break;
                                                        default:
                                                            plate.resultContent = "参数异常，请检查系统设置";
                                                            BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                    }
                                                }
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                        }

                                    }




                                }
                                else
                                {
                                    //发送显示和语音
                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    // On lanes whose cParkType is not 1, a car with no entry
                                    // record is saved and opened on Code 1, whatever the no-entry
                                    // modes say.
                                    if (result.Code == 1)
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                    }
                                    else
                                    {
                                        plate.resultContent = result.Message;
                                    }
                                    BeginInvoke(onInOutParkUI, plate, index);
                                }
                            }
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.新车未出场车牌:
                            //获取 车辆信息：最新临时收费金额，格式化停车时间为x天x小时x分钟
                            if (controlList[index].cParkType == 1)
                            {
                                // New cars without permits on car lanes. 1 and 3 charge the
                                // calculated fee, but only 1 may release at zero fee. 2 refuses. 4
                                // opens the fee form with the fee forced to 0.
                                switch (ParkConfig.ParkFix_NoAuth_OutPark1_Way)
                                {
                                    case 1:
                                    case 3:
                                        //处理收费产生临时变动金额，对出场计费和收费金额重新赋值
                                        plate = PayCharge(plate, index);

                                        //打包金额
                                        if (plate.personInfo != null && plate.personInfo.plate != null)
                                        {
                                            msgInfo.balance = plate.personInfo.plate.balance;
                                        }
                                        msgInfo.preMoney = plate.prePayMoney;
                                        msgInfo.freeMoney = plate.freeMoney;
                                        msgInfo.money = plate.nowPayMoney; //有临时收费，收费金额和计费金额不一样，数据记录以临时收费金额为准

                                        // Auto-out saves and shows the fee without opening, for
                                        // both mode 1 and mode 3.
                                        if (ParkConfig.ParkTemp_AutoOut == 1)
                                        {
                                            msgInfo.payCharge = true;
                                            //发送显示和语音
                                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                            SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            plate.resultContent = "自动出场但不开闸";
                                            BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        }

                                        // Worked case: in mode 3 a calculated fee of 0 still
                                        // reaches ParkTemp_charge_OutWay, where mode 1 announces
                                        // 请交费0元 and queues the fee form instead of releasing the
                                        // car.
                                        if (ParkConfig.ParkFix_NoAuth_OutPark1_Way == 1 && plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                        {
                                            //保存优惠出场记录
                                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (result.Code == 1)
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                            }
                                            else
                                            {
                                                plate.resultContent = result.Message;
                                            }
                                            BeginInvoke(onInOutParkUI, plate, index);

                                        }
                                        else
                                        {
                                            //根据配置信息类型，判断缴费处理
                                            switch (ParkConfig.ParkTemp_charge_OutWay)
                                            {
                                                case 1: //进行缴费处理流程
                                                    msgInfo.payCharge = true;

                                                    //发送显示和语音
                                                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                    //停车类型和缴费金额
                                                    //出场保存并弹出收费窗口
                                                    this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                    plate.resultContent = msgInfo.content;
                                                    BeginInvoke(onInOutParkUI, plate, index);

                                                    break;
                                                case 2:
                                                    msgInfo.payCharge = true;

                                                    //发送显示和语音
                                                    msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                    plate.resultContent = msgInfo.content;
                                                    BeginInvoke(onInOutParkUI, plate, index);

                                                    break;
                                                default:
                                                    plate.resultContent = "参数异常，请检查系统设置";
                                                    BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                            }
                                        }
                                        break;
                                    case 2:
                                        //发送显示和语音
                                        msgInfo.content = "无权限车禁止通行";
                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                        plate.resultContent = msgInfo.content;
                                        BeginInvoke(onInOutParkUI, plate, index);

                                        break;
                                    case 4:
                                        // Mode 4 skips PayCharge, so preMoney, freeMoney and
                                        // balance on the message keep whatever values they held
                                        // before this point.
                                        msgInfo.payCharge = true;
                                        //强制缴费出场
                                        plate.receiveMoney = 0;
                                        plate.nowPayMoney = 0;
                                        msgInfo.money = plate.nowPayMoney;
                                        //根据配置信息类型，判断缴费处理
                                        switch (ParkConfig.ParkTemp_charge_OutWay)
                                        {
                                            case 1: //进行缴费处理流程
                                                msgInfo.payCharge = true;

                                                //发送显示和语音
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                                //停车类型和缴费金额
                                                //出场保存并弹出收费窗口
                                                this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, plate, index);

                                                break;
                                            case 2:
                                                msgInfo.payCharge = true;

                                                //发送显示和语音
                                                msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);

                                                plate.resultContent = msgInfo.content;
                                                BeginInvoke(onInOutParkUI, plate, index);

                                                break;
                                            default:
                                                plate.resultContent = "参数异常，请检查系统设置";
                                                BeginInvoke(onInOutParkUI, plate, index);
                                                break;
                                        }
                                        break;

                                    default:
                                        plate.resultContent = "参数异常，请检查系统设置";
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                }

                            }
                            else
                            {
                                // On other lanes, 1 saves and opens, 2 refuses, and 3 and 4 both
                                // open the fee form with a zero fee.
                                switch (ParkConfig.ParkFix_NoAuth_OutPark2_Way)
                                {
                                    // Mode 1 on lanes whose cParkType is not 1 saves and opens on
                                    // Code 1 with no fee.
                                    case 1:

                                        //保存优惠出场记录
                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        if (result.Code == 1)
                                        {
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                        }
                                        else
                                        {
                                            plate.resultContent = result.Message;
                                        }
                                        BeginInvoke(onInOutParkUI, plate, index);

                                        break;
                                    case 3:
                                        // Mode 3 here behaves like mode 4: the fee is forced to 0,
                                        // the prompt reads 请交费0元 and the fee form is queued.
                                        msgInfo.payCharge = true;

                                        plate.receiveMoney = 0;
                                        plate.nowPayMoney = 0;
                                        msgInfo.money = plate.nowPayMoney;
                                        msgInfo.payCharge = true;

                                        //发送显示和语音
                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                        //停车类型和缴费金额
                                        //出场保存并弹出收费窗口
                                        this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                        plate.resultContent = msgInfo.content;
                                        BeginInvoke(onInOutParkUI, plate, index);

                                        break;
                                    case 2:
                                        //发送显示和语音
                                        msgInfo.content = "无权限车禁止通行";
                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                        plate.resultContent = msgInfo.content;
                                        BeginInvoke(onInOutParkUI, plate, index);

                                        break;
                                    case 4:
                                        msgInfo.payCharge = true;
                                        //强制缴费出场
                                        plate.receiveMoney = 0;
                                        plate.nowPayMoney = 0;
                                        msgInfo.money = plate.nowPayMoney;

                                        msgInfo.payCharge = true;

                                        //发送显示和语音
                                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元"; //取整至小数点2位
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                        //停车类型和缴费金额
                                        //出场保存并弹出收费窗口
                                        this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                        plate.resultContent = msgInfo.content;
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;

                                    default:
                                        plate.resultContent = "参数异常，请检查系统设置";
                                        BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                }
                            }
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.台账车:
                            // Ledger cars: 1 opens, 2 asks for confirmation, 3 refuses. Any other
                            // value does nothing, not even a screen update.
                            switch (ParkConfig.ParkFix_TaiZhangCarOutWay)
                            {
                                case 1: //直接开闸
                                    result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    if (result.Code == 1)
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                    }
                                    else
                                    {
                                        plate.resultContent = result.Message;
                                    }
                                    BeginInvoke(onInOutParkUI, plate, index);
                                    break;
                                case 2: //弹窗确认出场
                                    msgInfo.content = "请等待确认";
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.手工开闸, "");
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    // The waiting status is shown before the dialog, because
                                    // ShowDialog blocks until the operator answers. Cancelling
                                    // leaves the car unsaved and the barrier shut.
                                    BeginInvoke(onInOutParkUI, plate, index);

                                    Form_OutPark outParkForm = new Form_OutPark(plate);
                                    RunLog.Save(plate.plateNumber + "|此车正在出场，弹出出场确认框");
                                    outParkForm.Owner = this;
                                    if (outParkForm.ShowDialog() == DialogResult.OK)
                                    {
                                        // Only the free remark is taken from the dialog; the rest
                                        // of the plate is kept as it was.
                                        plate.freeRemark = outParkForm.plateInfo.freeRemark;
                                        // Approval overwrites the wait text with a confirmed-exit
                                        // text before saving, so the second screen update shows it
                                        // or the save's failure message.
                                        plate.resultContent = "确认出场";
                                        result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        if (result.Code == 1)
                                        {
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                                        }
                                        else
                                        {
                                            plate.resultContent = result.Message;
                                        }
                                        BeginInvoke(onInOutParkUI, plate, index);
                                    }
                                    // Dispose runs after both outcomes. On cancel, the only trace
                                    // is the manual-open record written before the dialog.
                                    outParkForm.Dispose();
                                    break;
                                case 3: //拒绝放行
                                    msgInfo.content = "禁止通行";
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                    plate.resultContent = msgInfo.content;
                                    BeginInvoke(onInOutParkUI, plate, index);
                                    break;
                            }
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.本场免费车:
                            //发送显示和语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                            // Local free cars are announced, saved, opened on a successful save,
                            // and recorded as a local free exit.
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            if (result.Code == 1)
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            }
                            else
                            {
                                plate.resultContent = result.Message;
                            }
                            //出场后写数据离开时间
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.本场免费离场, "");
                            BeginInvoke(onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.同行车离场:
                            //员工卡或者固定车离场，会让相关的临时车离场
                            //发送显示和语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                            // Companion exits are announced before the save and opened only on
                            // Code 1.
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            if (result.Code == 1)
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            }
                            else
                            {
                                plate.resultContent = result.Message;
                            }

                            //出场后写数据离开时间
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.同行车离场, "");

                            BeginInvoke(onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.优惠券车应离未离:
                            //发送显示和语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                            result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            if (result.Code == 1)
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            }
                            else
                            {
                                plate.resultContent = result.Message;
                            }

                            //出场后写数据离开时间
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.本场发行优惠券离场, "");

                            BeginInvoke(onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.黑名单:
                        case EnumUtil.TPARK_PLATE_STATE.禁止离场:
                            // Blacklisted and no-leave cars reach this case with no outside
                            // approval, pairing or lane check, because the filter near the top
                            // excludes these two states.
                            msgInfo.content = plate.plateState.ToString() + ",禁止出场";
                            // An entry remark, when present, replaces the default refusal text on
                            // the display.
                            if (!string.IsNullOrEmpty(plate.InParkRemark))
                            {
                                msgInfo.content = plate.InParkRemark;
                            }
                            // The two states are written under different refusal event types,
                            // while the display text follows the same rule for both.
                            if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.黑名单)
                            {
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.拒绝出场_固定车无效过期, msgInfo.content);
                            }
                            else
                            {
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.拒绝出场_黑禁车, msgInfo.content);
                            }
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);

                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.限时停车:
                            // Only time-limited cars whose remark says they may enter but not
                            // leave automatically get a fee form. All others are just refused.
                            if (plate.InParkRemark.Contains("此时段只能进不能自动出"))
                            {
                                //处理收费产生临时变动金额，对出场计费和收费金额重新赋值
                                plate = PayCharge(plate, index);

                                //打包金额
                                if (plate.personInfo != null && plate.personInfo.plate != null)
                                {
                                    msgInfo.balance = plate.personInfo.plate.balance;
                                }
                                msgInfo.preMoney = plate.prePayMoney;
                                msgInfo.freeMoney = plate.freeMoney;
                                msgInfo.money = plate.nowPayMoney; //有临时收费，收费金额和计费金额不一样，数据记录以临时收费金额为准
                                // payResume takes the entry remark, so the plate handed to the fee
                                // form carries the reason.
                                plate.payResume = plate.InParkRemark;
                                //停车类型和缴费金额
                                //出场保存并弹出收费窗口
                                this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                //发送显示和语音
                                msgInfo.content = plate.plateState.ToString() + "," + plate.InParkRemark;
                                // The fee form is queued, but the display still gets the refusal
                                // message type, so the barrier stays shut while the operator works
                                // in the form.
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.限时停车, msgInfo.content);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                BeginInvoke(onInOutParkUI, plate, index);

                            }
                            else
                            {
                                //发送显示和语音
                                msgInfo.content = plate.plateState.ToString() + "," + plate.InParkRemark;
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.限时停车, msgInfo.content);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                                plate.resultContent = msgInfo.content;
                                BeginInvoke(onInOutParkUI, plate, index);
                            }
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.不符合入场规则:
                            //发送显示和语音
                            msgInfo.content = plate.InParkRemark;
                            // The entry remark becomes both the display text and the record note,
                            // and the record uses the 拒绝出场_非本停车场车辆 event.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.拒绝出场_非本停车场车辆, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.车位已满:
                            //发送显示和语音
                            msgInfo.content = plate.InParkRemark;
                            // A full-car-park state on exit is refused with the entry remark as
                            // its text and a 禁止通行 record.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, plate, index);
                            break;
                        case EnumUtil.TPARK_PLATE_STATE.应离未离发送公众号缴费通知:
                            //发送显示和语音
                            if (plate.payResume.Contains("黑名单"))
                            {
                                // When payResume mentions 黑名单, the plate number is joined with
                                // payResume; otherwise it is joined with the configured
                                // JiaZhangChe_Time2 text. No in/out record is written in this
                                // case.
                                msgInfo.content = plate.plateNumber.ToString() + plate.payResume;
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                            }
                            else
                            {
                                msgInfo.content = plate.plateNumber.ToString() + ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time2_Text;
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                            }


                            // A zero fee with zero-fee release on saves the exit without opening
                            // the barrier; any other fee opens the fee form.
                            if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                            {
                                //保存并完成出场处理
                                result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                if (result.Code != 1)
                                {
                                    plate.resultContent = result.Message;
                                }

                                BeginInvoke(onInOutParkUI, plate, index);
                            }
                            else
                            {
                                //停车类型和缴费金额
                                //出场保存并弹出收费窗口
                                this.BeginInvoke(this.onOpenOutParkForm, plate, index);

                                // After the fee form is queued, the screen shows the same notice
                                // text that was sent to the display.
                                plate.resultContent = msgInfo.content;
                                BeginInvoke(onInOutParkUI, plate, index);
                            }


                            break;
                        case EnumUtil.TPARK_PLATE_STATE.未触发地感拒绝进出:
                            //发送显示和语音
                            msgInfo.content = "无牌车未触发地感,禁止出场";
                            // Unlicensed cars that did not trigger the ground loop are refused
                            // with a fixed text and their own event type.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.无牌车未触发地感拒绝进出, msgInfo.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            BeginInvoke(onInOutParkUI, plate, index);
                            break;
                        // An interval-limited exit only updates the operator screen, with no
                        // display, voice or record.
                        case EnumUtil.TPARK_PLATE_STATE.出入间隔限制不能出场:
                            //发送显示和语音
                            plate.resultContent = "出入间隔限制不能出场";
                            BeginInvoke(onInOutParkUI, plate, index);
                            break;

                    }
                }

            }
        }
    }
}
