/*
 * Decides what happens when a vehicle reaches an exit lane, and from that decision drives the lane
 * hardware, the run log, the pass records and the main window. ReceiveOutPark builds one display
 * message from the plate and lets enabled outside services approve or refuse. It pairs card swipes
 * or health-code scans with plate reads per lane, sends finished pairs back through ReceivePlate,
 * and then records the plate as the lane's pending exit. After the lane limits, the plate state
 * picks a path: open after a successful SaveOutPark, charge through PayCharge and prompt for
 * payment, hold the car for the operator form, or refuse it. The lane-keyed dictionaries
 * cardOrPlateList, healthCodeOrPlateList and InOutPlateList use the same lane index as controlList
 * and carry state between calls. Most screen updates are queued with BeginInvoke, while the
 * confirmation and ledger forms are shown modally on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Park_charge.inout;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.park;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_charge.unit;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;
using Park_charge.unit.camera;
using Newtonsoft.Json.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.myServer;
using Park_charge.handInOut;
using Park_charge.handInOut.台账;
using Park_charge.otherPay.定制项目._2022;
using Park_charge.otherPay.定制项目.接口4_绿云酒店接口;
using Park_charge.otherPay.定制项目.接口6_平台确认开闸;
using Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁;
using Park_charge.otherPay.定制项目.接口19_门禁开闸接口;
using Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统;
using Park_charge.otherPay.定制项目._2022.接口29_长沙环保平台进出上传;
using Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传;
using Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传;

namespace Park_charge
{
    public partial class Form_BFMain : Form
    {
            /// <summary>
            /// 出入场结果判断
            /// </summary>
            /// <param name="plate"></param>
            private void ReceiveOutPark(ParkPlateInfo plate, int index)
            {
                // A default result text is set here so the UI and logs always have one. Every
                // refusal or failure path below overwrites it.
                if (string.IsNullOrEmpty(plate.resultContent))
                {
                    plate.resultContent = "成功";
                }
                // vo keeps the result of the most recent SaveOutPark call on whichever path made
                // one. Paths that only read Code and Message from it assign it just before
                // reading. On every refusal path and on the pure prompt paths no save is made, so
                // vo stays null there.
                ResultVO vo = null;
                // This only runs for plates with no local permit (authType 0). If the outside
                // service reports the plate as valid, the plate becomes a monthly car for this
                // pass, with validity dates taken from the service, before any later check sees
                // it.
                if (ParkConfig.ParkServer_DingZhi_JieKou4_Open == 1 && plate.authType == 0)
                {
                    // The outside lookup is keyed on the plate number alone. A null reply, or a
                    // reply whose flag is false, leaves every plate field as the earlier lookup
                    // set it, so the later branches still see authType 0 and the original plate
                    // state.
                    DingZhi_JieKou4_Upload.CarInfo carInfo = DingZhi_JieKou4_Upload.listMasterByPlateNo(plate.plateNumber);
                    if (carInfo != null && carInfo.flag)
                    {
                        // The monthly label and authType 1 are written both on the plate and on
                        // the nested personInfo.plate. Later code reads the state, VIP flag and
                        // auth type from the plate, but reads the dates, balance, free time and
                        // hour text from personInfo.plate, so both copies must agree.
                        plate.authType = 1;
                        plate.isVIP = true;
                        plate.authTypeStr = "月租车";
                        plate.plateState = EnumUtil.TPARK_PLATE_STATE.MONTH_THIS;
                        // A new ParkPersonInfo replaces whatever personInfo the plate held. Only
                        // the name and the nested plate are filled in here, so fields such as the
                        // group name and the space count, which the log block reads, are not set
                        // on this path.
                        plate.personInfo = new ParkPersonInfo();
                        plate.personInfo.pName = carInfo.name;
                        plate.personInfo.plate = new Plate();
                        plate.personInfo.plate.authType = 1;
                        plate.personInfo.plate.authTypeStr = "月租车";
                        plate.personInfo.plate.beginTimeD = carInfo.beginTime;
                        plate.personInfo.plate.endTimeD = carInfo.endTime;
                        plate.personInfo.plate.plateNumber = plate.plateNumber;
                        // The string forms of the dates are filled in next to the DateTime values
                        // because the log lines further down read the strings, not the dates.
                        plate.personInfo.plate.beginTime = carInfo.beginTime.ToString("yyyy-MM-dd HH:mm:ss");
                        plate.personInfo.plate.endTime = carInfo.endTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                // msg is built once and handed to every SendHardMsg call in the method. The
                // branches below change its content, money fields and payCharge flag before
                // sending, so a value set for one display can still be there when a later display
                // in the same pass goes out.
                ThreadHardUtil.MsgInfo msg = new ThreadHardUtil.MsgInfo();
                msg.plateState = plate.plateState;
                msg.plateNumber = plate.plateNumber;
                msg.authType = plate.authType;
                msg.authTypeStr = plate.authTypeStr;
                // Entry and exit times are turned into text at this point. If PayCharge later
                // hands back a different plate object, the display still shows the times as they
                // stood when this exit was read.
                msg.inTime = plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                msg.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                // msg.parkHour gets the stay in whole minutes. If parkHourMinutes holds a
                // fraction, Convert.ToInt32 rounds to the nearest whole number and sends a tie to
                // the even neighbour, so 90.5 becomes 90 and 91.5 becomes 92, rather than dropping
                // the fraction.
                msg.parkHour = Convert.ToInt32(plate.parkHourMinutes);
                // parkAreasList is indexed by the lane's area id, so each lane must belong to an
                // area that has an entry.
                msg.blankSpaceNumber = parkAreasList[plate.controlInfo.cParkAreaId].RemainCount;
                // inWay 5 marks a card swipe. The display message uses isCard to pick its wording.
                if (plate.inWay == 5)
                {
                    msg.isCard = true;
                }
                else
                {
                    msg.isCard = false;
                }

                // Super plates open the barrier here and nothing else runs: no log lines, no
                // outside checks and no SaveOutPark.
                if (SysParkPlateDao.SuperPlateList.ContainsKey(plate.plateNumber))
                {
                    // Only the open command goes to the lane for a super plate. There is no
                    // pre-exit or after-exit display, no UI update through onInOutParkUI, and no
                    // entry in InOutPlateList, so this pass never shows up in the lane's pending
                    // list.
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                }
                else
                {
                    // The registered-car fields are filled only when both personInfo and its
                    // nested plate exist. Plates accepted by the outside-service conversion above
                    // always meet this, because that block builds both objects.
                    if (plate.personInfo != null && plate.personInfo.plate != null)
                    {
                        // Balance and free time are copied as the registration stores them.
                        // Nothing in this method subtracts the current stay from them before they
                        // are shown.
                        msg.balance = plate.personInfo.plate.balance;
                        //判断是否到期
                        msg.vaildTimeStr = plate.personInfo.plate.endTimeD.ToString("yyyy年MM月dd日");
                        // freeTime is handed to the display message as is. It plays no part in any
                        // of the fee or release decisions made in this method.
                        msg.freeTime = plate.personInfo.plate.freeTime;
                        // An end date that falls on or before the exit time shows 0 days, never a
                        // negative count.
                        if (plate.personInfo.plate.endTimeD > plate.OutParkTime)
                        {
                            // TimeSpan.Days drops the partial day. For example, 2 days 23 hours
                            // left shows as 2.
                            msg.vaildDay = (plate.personInfo.plate.endTimeD - plate.OutParkTime).Days;
                        }
                        else
                        {
                            msg.vaildDay = 0;
                        }
                        // Name and phone are read from the plate, not from personInfo. The
                        // outside-service conversion sets only personInfo.pName, so for those
                        // plates these two display fields keep whatever the earlier lookup put on
                        // the plate.
                        msg.personName = plate.personName;
                        msg.personPhone = plate.personPhone;
                        msg.isVIP = plate.isVIP;

                        // plateHourStr carries the registration's hour text. The log block labels
                        // the same field as the remaining accumulated time, whereas parkHourStr,
                        // set just below, is the length of this stay.
                        msg.plateHourStr = plate.personInfo.plate.parkHourStr;

                        //保存至台账时：固定车将台账信息补充进去
                        if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                        {
                            // When ledger auto-save is on, the ledger data for the registered
                            // plate id is loaded now, so the exit record can carry it.
                            plate.parameterInfo = ParameterInfoDao.GetParameterInfo(plate.personInfo.plate.id, plate.plateNumber);
                        }
                    }
                    else
                    {
                        if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                        {
                            // With no registration, the ledger lookup uses id 0 and the plate
                            // number alone.
                            plate.parameterInfo = ParameterInfoDao.GetParameterInfo(0, plate.plateNumber);
                        }
                    }
                    // parkHourStr is copied for every pass that is not a super plate, registered
                    // or not, so the lane display always has the stay length text. Only the
                    // INVALIDPLATE branch replaces it later.
                    msg.parkHourStr = plate.parkHourStr;
                    #region 写入收费系统日志
                    // The log block writes one line per field in a fixed order: plate, entry time
                    // and lane, exit time and lane, stay, auth type and state. Each exit can then
                    // be followed through the run log before any decision lines about it appear.
                    RunLog.Save("车牌号码：" + plate.plateNumber);
                    RunLog.Save("入场时间：" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    RunLog.Save("入场通道：" + plate.InParkControlName + "| 编号：" + plate.InParkControlNumber);
                    RunLog.Save("出场时间：" + plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    RunLog.Save("出场通道：" + plate.OutParkControlName + "| 编号：" + plate.OutParkControlNumber);
                    RunLog.Save("停车时间：" + plate.parkHourStr);
                    RunLog.Save("授权类型：" + plate.authTypeStr);
                    RunLog.Save("通行类型：" + plate.plateState.ToString());
                    // Because of the default set at the top of the method, resultContent is never
                    // empty at this point. The note line is therefore written for every logged
                    // pass.
                    if (!string.IsNullOrEmpty(plate.resultContent))
                    {
                        RunLog.Save("备注信息：" + plate.resultContent);
                    }

                    if (plate.personInfo != null && plate.personInfo.plate != null)
                    {
                        // For plates turned into monthly cars by the outside service, these two
                        // lines show the string dates that block built. For other registered
                        // plates they show whatever strings the registration lookup stored.
                        RunLog.Save("有效期始：" + plate.personInfo.plate.beginTime);
                        RunLog.Save("有效期止：" + plate.personInfo.plate.endTime);
                        RunLog.Save("车位数：" + plate.personInfo.pParkSpaceCount);
                        RunLog.Save("权限组：" + plate.personInfo.groupName);
                        // The remaining accumulated hours are logged only when the
                        // accumulated-hour feature is on and the car is not VIP. VIP cars never
                        // print this line, even when their registration holds an hour text.
                        if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && !msg.isVIP)
                        {
                            RunLog.Save("剩余累计时长：" + plate.personInfo.plate.parkHourStr);
                        }
                    }
                    if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.HOTEL_VALID)
                    {
                        // Hotel-discount cars also log the end of their discount period, so a
                        // later dispute about whether the discount was still running can be
                        // checked against the run log.
                        RunLog.Save("优惠有效期至：" + plate.hotelValidTime);
                    }
                    #endregion
                    // The outside-service checks form one else-if chain, so only the first enabled
                    // interface applies to a pass. They all skip VIP plates.
                    if (ParkConfig.ParkServer_DingZhi_JieKou13_Open == 1 && !plate.isVIP)
                    {
                        // When interface 13 approves, the car leaves at once without a fee. When
                        // it does not approve, the method carries on to the PAS check and the
                        // local rules, and the rest of the chain is skipped.
                        if (DingZhi_JieKou13_Upload.CheckPlate(plate))
                        {
                            // Every outright approval by an outside service runs the same three
                            // steps in this order: open the barrier, send the after-exit display,
                            // then save the exit. The UI update is queued last, and the method
                            // returns before the pending list or any local rule is touched.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            // BeginInvoke queues onInOutParkUI to run on the thread that owns the
                            // form and returns without waiting. The plate object is passed by
                            // reference, so the UI reads the plate's fields when the delegate
                            // actually runs.
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou6_Open == 1 && !plate.isVIP)
                    {
                        //出场判断
                        if (DingZhi_JieKou6_Upload.OpenGate(plate.plateNumber, 2))
                        {
                            // Interface 6 gets the plate number and the value 2, the same value
                            // every outside call in this method passes. Its answer alone settles
                            // the pass: approval opens and saves, refusal shows the refusal, and
                            // both end the method.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                        }
                        else
                        {
                            // A refusal by interface 6 shows the refusal on the lane, keeps the
                            // text in resultContent for the UI and writes one log line. No exit is
                            // saved and no event record is written on this path.
                            msg.content = "系统拒绝开闸";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                        }
                        // This return ends every pass handled by interface 6. A non-VIP plate with
                        // interface 6 switched on never reaches the PAS check, the lock, card
                        // pairing, the lane limits or the fee branches.
                        return;
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou19_Open == 1 && plate.inWay == 1 && !plate.isVIP)
                    {
                        // Interfaces 19, 12, 29 and 31 can only refuse. Approval just logs and
                        // falls through to the local checks and the fee.
                        if (DingZhi_JieKou19_Upload.OpenGate(plate.plateNumber, 2))
                        {
                            // An interface is passed over when any part of its condition fails,
                            // not only its switch. A swipe with interface 19 on, for example,
                            // fails the inWay 1 test and falls on to the next enabled interface in
                            // the chain.
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                        }
                        else
                        {
                            // A platform refusal first logs that the platform said no, then shows
                            // the refusal on the lane, copies the text into resultContent and logs
                            // it a second time. It returns before the pending list is touched, so
                            // the car is not left pending on this lane.
                            RunLog.Save(plate.plateNumber + "|平台检测不允许放行,系统拒绝开闸");
                            msg.content = "系统拒绝开闸";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1 && plate.inWay == 1 && !plate.isVIP)
                    {
                        // carPermission gets the value 2, the plate number and the plate colour.
                        // info.data is read without a null check, so the call is relied on to
                        // return an object every time. Only data equal to true lets the pass go on
                        // to the local rules.
                        DingZhi_JieKou12_Upload.PermissionInfo info = DingZhi_JieKou12_Upload.carPermission(2, plate.plateNumber, plate.plateColor);
                        if (info.data == true)
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测不允许放行,系统拒绝开闸");
                            msg.content = "系统拒绝开闸";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1 && plate.inWay == 1 && !plate.isVIP)
                    {
                        // UploadCarInOut answers with text, and approval needs exactly the success
                        // word. Any other text is taken as the refusal reason: it is logged, shown
                        // on the lane and stored as resultContent.
                        string str = DingZhi_JieKou29_Upload.UploadCarInOut(plate, 2);
                        if ("成功".Equals(str))
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                            // Only an approval from interface 29 sets cardType 1 on the plate.
                            plate.cardType = 1;
                        }
                        else
                        {
                            // The service's own reply becomes the lane message, so what the driver
                            // sees is whatever wording interface 29 sent back.
                            msg.content = str;
                            RunLog.Save(plate.plateNumber + "|" + str);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou30_Open == 1 && !plate.isVIP)
                    {
                        //进出场类型
                        if (plate.inWay == 2)
                        {
                            // Clips go into one folder per day and per lane name, and the folder
                            // is created on first use.
                            string path = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            // The file name is the plate number plus a timestamp in seconds. Two
                            // passes of the same plate in the same second would get the same path.
                            path = path + "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                            // The clip path and its start and end times are stored on the plate.
                            // Later steps that read this plate then know which file and which time
                            // span belong to the pass.
                            plate.videoUrl = path;
                            plate.videoBeginTime = DateTime.Now;
                            // The recording end time is now plus ParkCameraVideoTime minutes. For
                            // example, 3 gives a clip three minutes after the start.
                            plate.videoEndTime = (DateTime.Now).AddMinutes(ParkConfig.ParkCameraVideoTime);

                            // The interface 30 clip record takes the entry id and the entry time
                            // from the plate, while the path and the recording window belong to
                            // this exit. Its times are sent as fourteen-digit yyyyMMddHHmmss text.
                            entryVideoInfo info = new entryVideoInfo();
                            info.licensePlate = plate.plateNumber;
                            info.plateColor = plate.plateColor;
                            info.passTime = plate.InParkTime;
                            info.id = plate.inParkId.ToString();
                            info.videoBeginTime = plate.videoBeginTime.ToString("yyyyMMddHHmmss");
                            info.videoEndTime = plate.videoEndTime.ToString("yyyyMMddHHmmss");
                            // For interface 30 the barrier code is the lane number as text. The
                            // interface 7 clip further down takes third_str1 from the lane
                            // instead.
                            info.barrierCode = controlList[index].cNumber.ToString();

                            // Recording starts only after the clip record is filled in. Passes
                            // with inWay 2 are never refused by interface 30, so they go on to the
                            // PAS check and the local rules once recording has started.
                            CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, info, path);
                        }
                        else
                        {
                            //判断管控信息
                            if (DingZhi_JieKou30_Upload.controlInfo != null && DingZhi_JieKou30_Upload.controlInfo.controlStatus == 1)
                            {
                                // controlInfo is read through the interface 30 class itself, so
                                // its state is shared by all lanes. Status 1 refuses every non-VIP
                                // pass that is not inWay 2, while a null state or any other status
                                // lets the car go on.
                                msg.content = "管控期间,禁止进出";
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                                plate.resultContent = msg.content;
                                RunLog.Save(plate.plateNumber + "|" + msg.content);
                                this.BeginInvoke(onInOutParkUI, plate, index);
                                return;
                            }
                            // Passing the control check only logs a note. The decision is then
                            // left to the PAS check and the local rules below.
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou31_Open == 1 && !plate.isVIP)
                    {
                        // Interface 31 gets the plate number, the plate colour and the lane number
                        // as text. Only isControl equal to 1 refuses the car.
                        DingZhi_JieKou31_Upload.ControlVehicle info = DingZhi_JieKou31_Upload.vehicleCheck(plate.plateNumber, plate.plateColor, plate.controlInfo.cNumber.ToString());
                        // A null reply from interface 31 counts as not controlled, so the car is
                        // let on.
                        if (info != null && info.isControl == 1)
                        {
                            // The refusal text is the controlReason sent back by the service. It
                            // is logged, shown on the lane and stored as resultContent, and the
                            // method returns before the exit is saved.
                            msg.content = info.controlReason;
                            RunLog.Save(plate.plateNumber + "|" + info.controlReason);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                        else
                        {
                            RunLog.Save(plate.plateNumber + "|平台检测允许放行,系统自行处理");
                        }
                    }

                    // The PAS check runs separately from the chain above and only for camera reads
                    // (inWay 1). Code 0 opens and saves the exit, and code 1 refuses. Any other
                    // code falls through to the local rules.
                    if (JaldeViaInfo.checkOpenGate == 1 && plate.inWay == 1 && !plate.isVIP)
                    {
                        // The PAS check can run even after a chain interface approved with a log
                        // line and fell through. In that case one pass is checked by two services
                        // before any local rule runs.
                        ResultVO vo2 = Upload_Pas.checkOpenGate(plate, 2);
                        if (vo2.Code == 0)
                        {
                            // PAS code 0 uses the same open, display and save order as interface
                            // 13 approval, and it also ends the method before the lock check, the
                            // lane limits or any fee is computed.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                        else if (vo2.Code == 1)
                        {
                            // An empty refusal message from PAS is replaced, so the display never
                            // shows a blank refusal.
                            if (string.IsNullOrEmpty(vo2.Message))
                            {
                                // The default refusal text replaces only an empty or null message
                                // from PAS. Any text PAS does send is shown to the driver as it
                                // arrives.
                                vo2.Message = "系统拒绝开闸";
                            }
                            msg.content = vo2.Message;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }


                    //车辆被锁定
                    if (plate.locking == 1)
                    {
                        //拒绝
                        msg.content = "车辆被锁定,无法出场";
                        // The lock check comes after the outside-service block, so it applies only
                        // to passes those services did not already settle. A locked car is refused
                        // before pairing, the pending list and every fee branch.
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                        plate.resultContent = msg.content;
                        // A locked car writes one run-log line and a UI update, but no event
                        // record through SaveDB_InOutRecord.
                        RunLog.Save(plate.plateNumber + "|" + msg.content);
                        this.BeginInvoke(onInOutParkUI, plate, index);
                        return;
                    }
                    // Card and plate pairing only applies in card-check mode 2, for registered
                    // plates that have a card number. inWay 15 marks a pass that was already
                    // paired, which keeps the re-entry below from pairing again.
                    if (ParkConfig.ParkPlate_ControlCard_Open == 1 && ParkConfig.ParkPlate_ControlCardCheck == 2 && plate.personInfo != null && plate.personInfo.plate != null && !string.IsNullOrEmpty(plate.cardNumber) && cardOrPlateList != null && plate.inWay != 15)
                    {
                        // Each lane keeps one pending pair keyed by lane index. A swipe fills the
                        // card half and a camera read fills the plate half. A newer read of the
                        // same kind overwrites the older one.
                        if (plate.inWay == 5)
                        {
                            // The lane index is the dictionary key, so half-pairs from different
                            // lanes never mix. A second swipe on the same lane before any plate
                            // read only updates the card number and its time.
                            if (cardOrPlateList.ContainsKey(index))
                            {
                                cardOrPlateList[index].cardNumber = plate.cardNumber;
                                cardOrPlateList[index].cardTime = DateTime.Now;
                            }
                            else
                            {
                                CardOrPlate cardOrPlate = new CardOrPlate();
                                cardOrPlate.cardNumber = plate.cardNumber;
                                cardOrPlate.cardTime = DateTime.Now;

                                // A first swipe on a lane with no pending pair creates one that
                                // holds only the card half. Its plate half stays unset, so the
                                // check below reports that a plate read is still needed.
                                cardOrPlateList.Add(index, cardOrPlate);
                            }
                        }
                        else
                        {
                            if (cardOrPlateList.ContainsKey(index))
                            {
                                cardOrPlateList[index].plateNumber = plate.plateNumber;
                                cardOrPlateList[index].plateTime = DateTime.Now;
                            }
                            else
                            {
                                CardOrPlate cardOrPlate = new CardOrPlate();
                                cardOrPlate.plateNumber = plate.plateNumber;
                                cardOrPlate.plateTime = DateTime.Now;

                                cardOrPlateList.Add(index, cardOrPlate);
                            }
                        }
                        // cardOrCode starts at 0, which means a complete pair inside the time
                        // window. It stays 0 only when both halves are set and they are no more
                        // than 5 minutes apart.
                        int cardOrCode = 0;
                        // The key is always present at this point, because one of the two branches
                        // above has just added or updated it. The check only guards the read that
                        // follows.
                        if (cardOrPlateList.ContainsKey(index))
                        {
                            CardOrPlate cardOrPlate = cardOrPlateList[index];
                            // cardOrCode 1 means the plate was read but no card yet, and 2 means a
                            // card was swiped but no plate yet. Both cases keep the half they have
                            // and wait for the other.
                            if (string.IsNullOrEmpty(cardOrPlate.cardNumber))
                            {
                                cardOrCode = 1;
                            }
                            else if (string.IsNullOrEmpty(cardOrPlate.plateNumber))
                            {
                                cardOrCode = 2;
                            }
                            else if (!string.IsNullOrEmpty(cardOrPlate.cardNumber) && !string.IsNullOrEmpty(cardOrPlate.plateNumber))
                            {
                                // The two halves must arrive within 5 minutes of each other, in
                                // either order. For example, a card at 10:00 and a plate at 10:06
                                // are 6 minutes apart, so the pair is dropped and both must be
                                // presented again.
                                if (cardOrPlate.plateTime > cardOrPlate.cardTime)
                                {
                                    // TotalMinutes keeps the fraction, so a gap of 5 minutes 1
                                    // second, about 5.02, is already too long. A gap of exactly
                                    // 5.0 minutes still counts as paired.
                                    if ((cardOrPlate.plateTime - cardOrPlate.cardTime).TotalMinutes > 5)
                                    {
                                        cardOrCode = 3;
                                        // The pending pair is removed at once when the gap is too
                                        // long. The case 3 branch further down then finds no key
                                        // to remove, and its ContainsKey guard keeps that step
                                        // harmless.
                                        cardOrPlateList.Remove(index);
                                    }
                                }
                                else
                                {
                                    if ((cardOrPlate.cardTime - cardOrPlate.plateTime).TotalMinutes > 5)
                                    {
                                        cardOrCode = 3;
                                        cardOrPlateList.Remove(index);
                                    }
                                }
                            }

                            // Once both halves match, the pending pair is cleared and the pass is
                            // fed back through ReceivePlate as inWay 15. That runs the full plate
                            // lookup again with both the card and the plate filled in, and this
                            // call stops here.
                            if (cardOrCode == 0)
                            {
                                cardOrPlateList.Remove(index);
                                PlateInfo plateInfo = new PlateInfo();
                                if (plate.inWay == 5)
                                {
                                    // A swipe finishing the pair takes its plate number from the
                                    // earlier read and grabs a fresh image. A camera read takes
                                    // the card number and keeps its own image.
                                    plate.plateNumber = cardOrPlate.plateNumber;
                                    // ICECapture is called with the lane index, and its return
                                    // value becomes the image of the re-entered pass. The stored
                                    // plate half keeps no image of its own.
                                    plateInfo.ImgUrl = ICECapture(index);
                                }
                                else
                                {
                                    plate.cardNumber = cardOrPlate.cardNumber;
                                    plateInfo.ImgUrl = plate.OutParkControlImageName;
                                }
                                // Both numbers on plateInfo now come from the merged plate, so the
                                // pass fed back carries the card number and the plate number
                                // together. ReceivePlate can then look the car up with both filled
                                // in.
                                plateInfo.cardNumber = plate.cardNumber;
                                plateInfo.VNumber = plate.plateNumber;
                                // The colour on the re-entered pass is always set to blue,
                                // whatever was read.
                                plateInfo.PlateColor = "蓝色";
                                plateInfo.Index = index;
                                plateInfo.CameraIP = controlList[index].cCameraIP;
                                plateInfo.inWay = 15;
                                // ReceivePlate is called directly and this call returns right
                                // after it. The current plate object is not added to
                                // InOutPlateList, so only the re-entered pass can become the
                                // lane's pending exit.
                                ReceivePlate(plateInfo);
                                return;
                            }
                        }
                        if (cardOrCode > 0)
                        {
                            switch (cardOrCode)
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
                            }
                            // A refusal at this step is stored as a card-unbind event, so the wait
                            // for the second half still shows in the pass history.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.刷卡解绑挡车, msg.content);
                            // Waiting and retry prompts are logged with the plate number. For a
                            // swipe that has no plate yet, this is whatever plate number the swipe
                            // pass carried.
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            // The card-unbind event is saved before the prompt is shown on the
                            // lane. Its note is the same prompt text the driver sees.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    // A paired pass re-enters as 15. It is turned back into a card pass (5) so the
                    // temporary-card check below treats it as a swipe.
                    if (ParkConfig.ParkPlate_ControlCard_Open == 1 && ParkConfig.ParkPlate_ControlCardCheck == 2 && plate.inWay == 15)
                    {
                        plate.inWay = 5;
                    }
                    //20200424 相机识别健康码
                    if (ParkConfig.ParkCamera_healthCode_Open == 1 && plate.inWay != 20 && ParkConfig.ParkCamera_healthCode_ioType2 == 1 && ((ParkConfig.ParkCamera_healthCode_authType1 == 1 && plate.authType == 0) || (ParkConfig.ParkCamera_healthCode_authType2 == 1 && plate.authType > 0 && !plate.isVIP) || (ParkConfig.ParkCamera_healthCode_authType3 == 1 && plate.authType > 0 && plate.isVIP)) && healthCodeOrPlateList != null)
                    {
                        // inWay 19 is a health-code scan. It fills the code half of the lane's
                        // pending pair, and a plate read fills the other half.
                        if (plate.inWay == 19)
                        {
                            // Health-code pairing runs only when the feature and its exit setting
                            // are on, the pass has not already been paired (inWay 20), and the
                            // car's kind is switched on. authType1 covers plates with authType 0,
                            // authType2 covers non-VIP registered plates and authType3 covers VIP
                            // registered plates.
                            plate.resultContent = "健康码颜色--> " + plate.codeColorStr;
                            if (healthCodeOrPlateList.ContainsKey(index))
                            {
                                healthCodeOrPlateList[index].codeColor = plate.codeColor;
                                healthCodeOrPlateList[index].codeColorStr = plate.codeColorStr;
                                // codeDBID travels with the colour, so the re-entered pass can
                                // carry the record id of the scan that produced it.
                                healthCodeOrPlateList[index].codeDBID = plate.codeDBID;
                                // The scan time is stored in cardTime, the field name the card
                                // pairing uses for its card half. The 5-minute comparison below
                                // reads it under that name.
                                healthCodeOrPlateList[index].cardTime = DateTime.Now;
                            }
                            else
                            {
                                healthCodeOrPlate healthCode = new healthCodeOrPlate();
                                healthCode.codeColor = plate.codeColor;
                                healthCode.codeColorStr = plate.codeColorStr;
                                healthCode.codeDBID = plate.codeDBID;
                                healthCode.cardTime = DateTime.Now;

                                healthCodeOrPlateList.Add(index, healthCode);
                            }
                        }
                        else
                        {
                            if (healthCodeOrPlateList.ContainsKey(index))
                            {
                                healthCodeOrPlateList[index].plateNumber = plate.plateNumber;
                                healthCodeOrPlateList[index].plateTime = DateTime.Now;
                            }
                            else
                            {
                                healthCodeOrPlate healthCode = new healthCodeOrPlate();
                                healthCode.plateNumber = plate.plateNumber;
                                healthCode.plateTime = DateTime.Now;

                                healthCodeOrPlateList.Add(index, healthCode);
                            }
                        }
                        // healthCodeOrCode: 0 means a complete pair in time, 1 no scan yet, 2 no
                        // plate yet, 3 halves more than 5 minutes apart, and 4 a colour that is
                        // refused.
                        int healthCodeOrCode = 0;
                        if (healthCodeOrPlateList.ContainsKey(index))
                        {
                            healthCodeOrPlate healthCodeOrPlate = healthCodeOrPlateList[index];
                            // A negative codeColor means no code has been scanned yet. Any colour
                            // other than 1 is refused (code 4) before the plate half is even
                            // checked.
                            if (healthCodeOrPlate.codeColor < 0)
                            {
                                healthCodeOrCode = 1;
                            }
                            else if (healthCodeOrPlate.codeColor >= 0 && healthCodeOrPlate.codeColor != 1)
                            {
                                // Colour 1 is the only value accepted. A stored 0 or 2, for
                                // example, gives code 4, and the switch below drops the pair so
                                // the lane starts empty.
                                healthCodeOrCode = 4;
                            }
                            else if (string.IsNullOrEmpty(healthCodeOrPlate.plateNumber))
                            {
                                healthCodeOrCode = 2;
                            }
                            else if (healthCodeOrPlate.codeColor >= 0 && !string.IsNullOrEmpty(healthCodeOrPlate.plateNumber))
                            {
                                // The same 5-minute window applies as for card pairing. For
                                // example, a scan at 08:00 and a plate at 08:04 pass, while 08:06
                                // does not.
                                if (healthCodeOrPlate.plateTime > healthCodeOrPlate.cardTime)
                                {
                                    if ((healthCodeOrPlate.plateTime - healthCodeOrPlate.cardTime).TotalMinutes > 5)
                                    {
                                        healthCodeOrCode = 3;
                                        healthCodeOrPlateList.Remove(index);
                                    }
                                }
                                else
                                {
                                    if ((healthCodeOrPlate.cardTime - healthCodeOrPlate.plateTime).TotalMinutes > 5)
                                    {
                                        healthCodeOrCode = 3;
                                        healthCodeOrPlateList.Remove(index);
                                    }
                                }
                            }

                            if (healthCodeOrCode == 0)
                            {
                                // Unlike the card case, the pending pair is not removed here. The
                                // inWay 20 step below reads its colour fields and then removes it.
                                PlateInfo plateInfo = new PlateInfo();
                                if (plate.inWay == 19)
                                {
                                    // A scan that finishes the pair takes the plate number from
                                    // the stored half. A plate read that finishes it copies only
                                    // the numeric colour, and the colour text and record id are
                                    // picked up from the pair when the pass comes back as inWay
                                    // 20.
                                    plate.plateNumber = healthCodeOrPlate.plateNumber;
                                    plateInfo.ImgUrl = ICECapture(index);
                                }
                                else
                                {
                                    plate.codeColor = healthCodeOrPlate.codeColor;
                                    plateInfo.ImgUrl = plate.OutParkControlImageName;
                                }
                                plateInfo.VNumber = plate.plateNumber;
                                plateInfo.PlateColor = "蓝色";
                                plateInfo.Index = index;
                                plateInfo.CameraIP = controlList[index].cCameraIP;
                                // The pass re-enters as inWay 20 so the next call skips pairing
                                // and picks up the stored code fields.
                                plateInfo.inWay = 20;
                                ReceivePlate(plateInfo);
                                return;
                            }
                        }
                        if (healthCodeOrCode > 0)
                        {
                            switch (healthCodeOrCode)
                            {
                                case 1:
                                    msg.content = "请扫健康码";
                                    break;
                                case 2:
                                    // With no plate, the code colour text is put in the plate
                                    // number field, so the record and display show the scan
                                    // instead of an empty plate.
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
                                    // A refused colour also puts the colour text into the plate
                                    // number, so the refusal record and the lane display name the
                                    // code result instead of a plate.
                                    plate.plateNumber = plate.codeColorStr;
                                    msg.content = plate.codeColorStr + ",禁止通行";
                                    if (healthCodeOrPlateList.ContainsKey(index))
                                    {
                                        healthCodeOrPlateList.Remove(index);
                                    }
                                    break;
                            }
                            //改为闪付无牌车2022年02月17日
                            plate.inWay = 8;
                            // Every health-code prompt or refusal is saved as a type 8 pass under
                            // the health-code event, with the prompt as its note. The lane display
                            // follows, and the method returns before the pending list is touched.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.健康码限制, msg.content);
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);
                            plate.resultContent = msg.content;
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    // This step runs only on the pass that pairing re-entered as inWay 20. The
                    // pairing block above was skipped for it because its condition excludes inWay
                    // 20.
                    if (ParkConfig.ParkCamera_healthCode_Open == 1 && plate.inWay == 20)
                    {
                        //改为闪付无牌车2022年02月17日
                        plate.inWay = 8;
                        // The stored code colour and record id move onto the plate, and the
                        // pending pair is removed so the next car on this lane starts empty.
                        if (healthCodeOrPlateList.ContainsKey(index))
                        {
                            plate.codeColorStr = healthCodeOrPlateList[index].codeColorStr;
                            plate.codeColor = healthCodeOrPlateList[index].codeColor;
                            plate.codeDBID = healthCodeOrPlateList[index].codeDBID;
                            healthCodeOrPlateList.Remove(index);
                        }
                    }

                    // A health-code scan that did not go through pairing has no plate to process,
                    // so it stops before touching the pending-exit lists.
                    if (plate.inWay == 19)
                    {
                        return;
                    }

                    // InOutPlateList holds at most one pending plate per lane. The old entry is
                    // removed first so the Add at the end cannot hit a duplicate key.
                    if (InOutPlateList.ContainsKey(index))
                    {
                        InOutPlateList.Remove(index);
                    }
                    // Everything inside the try is best effort. Any exception while walking or
                    // pruning either list is caught and dropped, and the Add after the block still
                    // runs, so the current plate always becomes this lane's pending exit.
                    try
                    {
                        //清除其他出口的车牌记录
                        List<int> removeIndexList = new List<int>();
                        // removeIdList collects keys of the app-side list, which is keyed by long.
                        // InOutPlateList is keyed by the int lane index instead.
                        List<long> removeIdList = new List<long>();
                        // Keys are gathered first and removed after the loop, because changing a
                        // Dictionary while a foreach walks over it can throw.
                        foreach (KeyValuePair<int, ParkPlateInfo> keyValue in InOutPlateList)
                        {
                            // The same plate waiting at another exit lane (cIOType 2) is removed,
                            // so a car that drove on to this lane is only pending here. Entry-lane
                            // entries are kept.
                            if (keyValue.Value.plateNumber.Equals(plate.plateNumber))
                            {
                                if (controlList[keyValue.Key].cIOType == 2)
                                {
                                    removeIndexList.Add(keyValue.Key);
                                }
                            }
                        }
                        for (int i = 0; i < removeIndexList.Count; i++)
                        {
                            InOutPlateList.Remove(removeIndexList[i]);
                        }
                        // For net-pay types 0 and 2, app-side entries for this plate are dropped
                        // only once they carry an exit time, so entries still waiting for entry
                        // are kept.
                        if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                        {
                            #region 中移动APP有无牌车支付
                            // CLientPlateList is reached through the ReceiveClientAllMsg class
                            // itself, so the list is shared with every other user of that class.
                            // Entries for the same plate are matched by plate number only.
                            foreach (KeyValuePair<long, ParkPlateInfo> keyValue in ReceiveClientAllMsg.CLientPlateList)
                            {
                                if (keyValue.Value.plateNumber.Equals(plate.plateNumber))
                                {
                                    // A DateTime that was never set equals DateTime.MinValue. Only
                                    // entries whose exit time has been filled in are therefore
                                    // removed.
                                    if (keyValue.Value.OutParkTime > DateTime.MinValue)
                                    {
                                        removeIdList.Add(keyValue.Key);
                                    }
                                }
                            }
                            for (int i = 0; i < removeIdList.Count; i++)
                            {
                                ReceiveClientAllMsg.CLientPlateList.Remove(removeIdList[i]);
                            }
                            #endregion
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // The plate is stored as this lane's pending exit before the limit and fee
                    // checks. It stays pending for the lane even when a check below refuses or
                    // holds the car.
                    InOutPlateList.Add(index, plate);

                    // Lane limits are checked in a fixed order and the first match wins. limit1
                    // covers temporary cars, limit2 other-area monthly cars, limit3 non-VIP
                    // monthly or count cars, and limit4 expired cars. A nonzero limit value is
                    // used as the action code.
                    int limitCode = 0;
                    // limit1 takes effect only for TINME_PLATE passes. A lane with limit1 set to
                    // 2, for example, refuses every temporary car with the state name and the
                    // refusal text.
                    if (controlList[index].controlOther.limit1 > 0 && plate.plateState == EnumUtil.TPARK_PLATE_STATE.TINME_PLATE)
                    {
                        limitCode = controlList[index].controlOther.limit1;
                    }
                    else if (controlList[index].controlOther.limit2 > 0 && plate.plateState == EnumUtil.TPARK_PLATE_STATE.MONTH_DIFFERENT)
                    {
                        limitCode = controlList[index].controlOther.limit2;
                    }
                    else if (controlList[index].controlOther.limit3 > 0 && (plate.plateState == EnumUtil.TPARK_PLATE_STATE.MONTH_THIS || plate.plateState == EnumUtil.TPARK_PLATE_STATE.MONTH_COUNT || (plate.plateState == EnumUtil.TPARK_PLATE_STATE.MONTH_OVER && plate.authType > 0) )&& !plate.isVIP)
                    {
                        // limit3 covers MONTH_THIS, MONTH_COUNT, and MONTH_OVER with an auth type,
                        // and only for non-VIP cars. A VIP monthly car is never caught by limit3.
                        limitCode = controlList[index].controlOther.limit3;
                    }
                    else if (controlList[index].controlOther.limit4 > 0 && plate.plateState == EnumUtil.TPARK_PLATE_STATE.MONTH_EXPIRED)
                    {
                        limitCode = controlList[index].controlOther.limit4;
                    }
                    else if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.TINME_PLATE)
                    {
                        // Colour limits apply only to temporary plates and only when none of the
                        // four numbered limits matched. Any enabled colour found in the plate
                        // colour text gives code 3. A text such as 黄绿色 contains 绿色, so it matches
                        // the green switch first when that switch is on.
                        if (controlList[index].controlOther.plateColorLimit1 == 1 && plate.plateColor.Contains("蓝色"))
                        {
                            limitCode = 3;
                        }
                        else if (controlList[index].controlOther.plateColorLimit2 == 1 && plate.plateColor.Contains("黄色"))
                        {
                            limitCode = 3;
                        }
                        else if (controlList[index].controlOther.plateColorLimit3 == 1 && plate.plateColor.Contains("绿色"))
                        {
                            limitCode = 3;
                        }
                        else if (controlList[index].controlOther.plateColorLimit4 == 1 && plate.plateColor.Contains("黄绿"))
                        {
                            limitCode = 3;
                        }
                    }
                    #region//limitCode=1因为临时车没有注册停放进行的约束
                    // A limit value other than 1, 2 or 3 matches none of the branches below, and
                    // the pass goes on as if the lane had no limit.
                    if (limitCode > 0)
                    {
                        // Code 1 holds the car and opens the operator's exit form. The barrier
                        // opens only from that form.
                        if (limitCode == 1)
                        {
                            msg.content = "请等待确认";
                            // The held car is recorded under the lane-limit event before anything
                            // is shown on the lane, and no fee is computed before the form is
                            // queued.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.车道限制, "车道限制此类车辆需确认入场");

                            msg.payCharge = true;

                            plate.resultContent = "通道限制,弹窗确认再开闸";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                            // The confirmation form is queued on the UI thread and this method
                            // returns without waiting for the operator's answer.
                            this.BeginInvoke(onOpenOutParkForm, plate, index);

                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                        else if (limitCode == 2)
                        {
                            // Code 2 refuses outright and shows the plate state name.
                            msg.content = plate.plateState.ToString() + ",禁止出场";
                            // Code 2 records the refusal under the restricted-entry event, with
                            // the same text that is shown on the lane.
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.限入场, msg.content);

                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                        else if (limitCode == 3)
                        {
                            // The message names the plate colour. A yellow plate, for example,
                            // shows 黄色车牌临时车,禁止出场. It is recorded under the same restricted-entry
                            // event as code 2.
                            msg.content = plate.plateColor.ToString() + "车牌临时车,禁止出场";
                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.限入场, msg.content);

                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                            plate.resultContent = msg.content;
                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }
                    }
                    #endregion
                    // A card swipe by an unregistered card is refused here when temporary cards
                    // are barred. Pairing has already turned paired passes back into inWay 5, so
                    // they are covered too.
                    if (ParkConfig.ParkPlate_ControlCardTempNoInPark == 1 && plate.inWay == 5 && plate.authType == 0)
                    {
                        // The temporary-card refusal saves a no-passage event and updates the UI,
                        // but writes no run-log line.
                        msg.content = "临时卡禁止通行";
                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msg.content);

                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                        plate.resultContent = msg.content;
                        this.BeginInvoke(onInOutParkUI, plate, index);
                        return;
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou7_Open == 1)
                    {
                        // With interface 7 on, this branch takes the place of the whole
                        // plate-state switch below. Every pass that reaches this point is decided
                        // here, whatever its state.
                        bool isContinue = true;
                        //入场
                        if (controlList[index].cParkType != 1)
                        {
                            // On lanes whose cParkType is not 1, the exit is saved first and the
                            // lane opens only when the save returns Code 1. Any other code puts
                            // the save's message into resultContent, and interface 7 is never
                            // asked.
                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                            if (vo.Code == 1)
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                            }
                            else
                            {
                                plate.resultContent = vo.Message;
                            }
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            return;
                        }

                        // GetVehicle gets the whole plate and the lane index. Its barrierStatus
                        // decides whether the car goes straight on to the fee step or first needs
                        // the operator form.
                        DingZhi_JieKou7_Upload.VehicleInfo info = DingZhi_JieKou7_Upload.GetVehicle(plate, index);
                        // barrierStatus "1" lets the car on to the fee step, after a snapshot from
                        // the monitor camera. An empty picture name records that the snapshot
                        // failed.
                        if (info != null && "1".Equals(info.barrierStatus))
                        {
                            isContinue = true;
                            plate.monitoringOutPic = GetPicUrlName(plate.plateNumber);
                            string strCode = HKConUtil.GetPic(controlList[index].monitorIP, plate.monitoringOutPic);
                            if (!"成功".Equals(strCode))
                            {
                                plate.monitoringOutPic = "";
                            }
                        }
                        else
                        {
                            // A null reply and a reply with any status other than 1 both refuse
                            // here. The operator can still release the car through the
                            // confirmation form that follows.
                            isContinue = false;
                            if (info != null && !"1".Equals(info.barrierStatus))
                            {
                                msg.content = info.controlReason;
                            }
                            else
                            {
                                // With no reply from interface 7, a default control message is
                                // shown.
                                msg.content = "管控车辆,禁止进出";
                            }
                            // The refusal text is kept in content so it can be put on the
                            // confirmation form's label once the form is built.
                            string content = msg.content;
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                            plate.resultContent = msg.content;

                            plate.payResume = msg.content;

                            RunLog.Save(plate.plateNumber + "|" + msg.content);
                            // The UI shows the refusal before the snapshot, the clip set-up and
                            // the form. The screen therefore already reports the refusal while the
                            // operator decides.
                            this.BeginInvoke(onInOutParkUI, plate, index);

                            // A second snapshot is taken on the refusal path. As on the approval
                            // path, its name is cleared when GetPic does not answer with the
                            // success word.
                            plate.monitoringOutPic = GetPicUrlName(plate.plateNumber);
                            string strCodeCodePic = HKConUtil.GetPic(controlList[index].monitorIP, plate.monitoringOutPic);
                            if (!"成功".Equals(strCodeCodePic))
                            {
                                plate.monitoringOutPic = "";
                            }

                            // The clip path uses the same folder per day and per lane name, and
                            // the same plate-and-second file name, as interface 30.
                            string path = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[index].cName;
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            path = path + "\\" + plate.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                            plate.videoUrl = path;
                            plate.videoBeginTime = DateTime.Now;
                            plate.videoEndTime = (DateTime.Now).AddMinutes(ParkConfig.ParkCameraVideoTime);
                            // The pass is marked as handled at the back end before the operator
                            // form opens, so the saved exit shows a manual release.
                            plate.inWay = 2;//收费系统出入车辆通行方式 0 未知方式, 1 自动识别, 2 后台处理, 3 IC卡识别, 4 ID卡识别,5 刷卡解绑挡车,6 人工按开闸确认, 7 用户使用手机客户端软件, 8 用户使用手机客户端软件编辑的车牌, 9 查询出入记录的方式修改入场记录保存,10 查询出入记录的方式修改入场记录保存以后的接口保存
                            // Form_OutPark gets the plate object and hands it back through
                            // plateInfo. Making this window its Owner keeps the form above the
                            // main window while it is open.
                            Form_OutPark formz = new Form_OutPark(plate);
                            RunLog.Save(plate.plateNumber + "|此车正在出场，弹出出场确认框");
                            formz.Owner = this;
                            formz.labelContent.Text = content;
                            // ShowDialog blocks this thread until the operator answers. On OK, the
                            // plate object returned by the form replaces the current one and a
                            // clip recording starts. Any other answer leaves isContinue false and
                            // no fee is taken.
                            if (formz.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                isContinue = true;
                                plate = formz.plateInfo;

                                entryVideoInfo entryVideo = new entryVideoInfo();
                                entryVideo.licensePlate = plate.plateNumber;
                                entryVideo.plateColor = plate.plateColor;
                                // This clip uses the exit time as its pass time, unlike the
                                // interface 30 clip, which uses the entry time.
                                entryVideo.passTime = plate.OutParkTime;
                                // The clip id joins the lane's cIOType and the entry id as text.
                                // For example, 2 and 1057 give "21057".
                                entryVideo.id = controlList[index].cIOType + plate.inParkId.ToString();
                                // Here the clip times are sent with dashes and colons, not in the
                                // fourteen-digit form used for interface 30.
                                entryVideo.videoBeginTime = plate.videoBeginTime.ToString("yyyy-MM-dd HH:mm:ss");
                                entryVideo.videoEndTime = plate.videoEndTime.ToString("yyyy-MM-dd HH:mm:ss");
                                entryVideo.barrierCode = controlList[index].third_str1;

                                CameraVideoUtil.StartVideo(controlList[index], plate.plateNumber, entryVideo, path);
                            }
                            // The form is disposed after ShowDialog on both answers, because a
                            // form shown modally is only hidden when it closes, not disposed.
                            formz.Dispose();
                        }
                        #region
                        // Unregistered cars must fill in the ledger form first. Cancelling it
                        // stops the exit with no barrier action and no UI update.
                        if (isContinue && ParkConfig.ParkTemp_OutPark_WCarInfo == 1 && plate.authType == 0)
                        {
                            //弹出台账信息
                            isContinue = false;
                            // The ledger form gets the entry id, the plate number and the auth
                            // label. Only OK copies its parameterInfo onto the plate and lets the
                            // exit go on.
                            Form_OutParkPlateParameter outParkPlateParameter = new Form_OutParkPlateParameter(plate.inParkId, plate.plateNumber, plate.authTypeStr);
                            if (outParkPlateParameter.ShowDialog() == DialogResult.OK)
                            {
                                plate.parameterInfo = outParkPlateParameter.parameterInfo;
                                isContinue = true;
                            }
                            outParkPlateParameter.Dispose();
                        }

                        if (isContinue)
                        {
                            // PayCharge returns the plate to use, and the fee fields below are
                            // read from that returned object.
                            plate = PayCharge(plate, index);

                            //费用
                            msg.preMoney = plate.prePayMoney;
                            msg.freeMoney = plate.freeMoney;
                            msg.money = plate.nowPayMoney;
                            // A zero fee with free release on opens without payment, unless the
                            // stay passes the maximum hours.
                            if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                            {
                                // The maximum is set in hours and compared in minutes. For
                                // example, a maximum of 24 means 1440 minutes or more counts as
                                // over.
                                if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && (plate.parkHourMinutes >= (ParkConfig.ParkServer_DingZhi_parkHour_maxValue * 60)))
                                {
                                    // parkHoursOver is set on the plate before either overtime
                                    // path runs, so both the queued form and the saved exit see
                                    // the overtime flag.
                                    plate.parkHoursOver = 1;
                                    // With overtime mode 1, the operator must confirm an overtime
                                    // car. In any other mode the exit is saved and no open command
                                    // is sent from here.
                                    if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                    {
                                        msg.content = "停车超时出场,请等待确认";
                                        // Overtime confirmation is recorded under the
                                        // overtime-confirm event and shown on the lane, and the
                                        // operator form is queued. Nothing is saved and no open
                                        // command is sent here.
                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, msg.content);

                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                        plate.resultContent = "停车超时出场";
                                        plate.payResume = plate.resultContent;

                                        this.BeginInvoke(onOpenOutParkForm, plate, index);
                                    }
                                    else
                                    {
                                        // In the other overtime mode only the pre-exit display is
                                        // sent and the exit is saved. A failed save leaves its
                                        // message in resultContent.
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                        vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        if (vo.Code != 1)
                                        {
                                            plate.resultContent = vo.Message;
                                        }
                                    }
                                }
                                else
                                {
                                    // A normal zero-fee release saves first and sends the open
                                    // command and the after-exit display only when the save
                                    // returns Code 1. A save that fails therefore never lifts the
                                    // barrier.
                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    if (vo.Code != 1)
                                    {
                                        plate.resultContent = vo.Message;
                                    }
                                    else
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                    }
                                }
                                // One UI update covers all three zero-fee outcomes: overtime hold,
                                // overtime save, and normal release.
                                this.BeginInvoke(onInOutParkUI, plate, index);
                            }
                            else
                            {
                                // Exit mode 1 shows the fee and opens the payment form. Mode 2
                                // only shows and announces the fee, so payment has to come from
                                // elsewhere. Any other value is reported as a settings error.
                                switch (ParkConfig.ParkTemp_charge_OutWay)
                                {
                                    case 1:
                                        msg.payCharge = true;
                                        // Math.Round with 2 keeps the fee to two decimal places in
                                        // the prompt. 12.3456, for example, shows as 请交费12.35元,
                                        // and 8 shows as 请交费8元.
                                        msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                        // The payment form is queued before the UI update, and
                                        // both run later on the UI thread in that order. This
                                        // method does not save the exit on this path.
                                        this.BeginInvoke(onOpenOutParkForm, plate, index);
                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                    case 2:
                                        msg.payCharge = true;
                                        // Mode 2 queues no form. The lane shows and announces the
                                        // fee, and the pass stays pending in InOutPlateList.
                                        msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                        plate.resultContent = msg.content;
                                        this.BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                    default:
                                        // An exit mode other than 1 or 2 reports a settings error
                                        // in the UI and sends nothing to the lane.
                                        plate.resultContent = "参数异常，请检查系统设置";
                                        this.BeginInvoke(onInOutParkUI, plate, index);
                                        break;
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Without interface 7, the plate state set by the earlier lookup picks the
                        // branch. A state with no case of its own falls into default, where
                        // nothing is sent, saved or shown.
                        switch (plate.plateState)
                        {
                            //临时车
                            case EnumUtil.TPARK_PLATE_STATE.TINME_PLATE:
                            // TINME_PLATE, MONTH_DIFFERENT, NOT_MONTH, HOTEL_VALUP, MONTH_COUNT,
                            // VISITOR_PLATE, RESERVE_PLATE and SHARE_PLATE all share this one
                            // path.
                            case EnumUtil.TPARK_PLATE_STATE.MONTH_DIFFERENT:
                            case EnumUtil.TPARK_PLATE_STATE.NOT_MONTH:
                            case EnumUtil.TPARK_PLATE_STATE.HOTEL_VALUP:
                            case EnumUtil.TPARK_PLATE_STATE.MONTH_COUNT:
                            case EnumUtil.TPARK_PLATE_STATE.VISITOR_PLATE:
                            case EnumUtil.TPARK_PLATE_STATE.RESERVE_PLATE:
                            case EnumUtil.TPARK_PLATE_STATE.SHARE_PLATE:
                                // cParkType 1 lanes charge these cars. Other lanes follow the
                                // small-park mode, which releases, refuses or holds for
                                // confirmation without a fee.
                                if (controlList[index].cParkType == 1)
                                {
                                    // In the interface 7 branch the ledger form is shown only for
                                    // authType 0. Here it is shown for every car in these states
                                    // whenever the temporary ledger setting is on.
                                    bool isContinue = true;

                                    if (isContinue && ParkConfig.ParkTemp_OutPark_WCarInfo == 1)
                                    {
                                        //弹出台账信息
                                        isContinue = false;
                                        Form_OutParkPlateParameter outParkPlateParameter = new Form_OutParkPlateParameter(plate.inParkId, plate.plateNumber, plate.authTypeStr);
                                        if (outParkPlateParameter.ShowDialog() == DialogResult.OK)
                                        {
                                            plate.parameterInfo = outParkPlateParameter.parameterInfo;
                                            isContinue = true;
                                        }
                                        outParkPlateParameter.Dispose();
                                    }
                                    if (isContinue)
                                    {
                                        plate = PayCharge(plate, index);

                                        //费用
                                        msg.preMoney = plate.prePayMoney;
                                        msg.freeMoney = plate.freeMoney;
                                        msg.money = plate.nowPayMoney;
                                        // With auto-out on, the exit is saved with the fee shown
                                        // but the barrier is not opened.
                                        if (ParkConfig.ParkTemp_AutoOut == 1)
                                        {
                                            msg.payCharge = true;
                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            plate.resultContent = "自动出场但不开闸";
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                        }
                                        else
                                        {
                                            // The zero-fee release needs a fee at or below 0 and
                                            // free release switched on. With free release off,
                                            // even a fee of 0 goes to the payment prompt.
                                            if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                            {
                                                //停车超时出场
                                                if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && (plate.parkHourMinutes >= (ParkConfig.ParkServer_DingZhi_parkHour_maxValue * 60)))
                                                {
                                                    // The overtime rule is the same as in the interface
                                                    // 7 branch. With a maximum of 12 hours, for example,
                                                    // a stay of 720 minutes already counts as over.
                                                    plate.parkHoursOver = 1;
                                                    if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                                    {
                                                        msg.content = "停车超时出场,请等待确认";
                                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, msg.content);

                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                        plate.resultContent = "停车超时出场";
                                                        plate.payResume = plate.resultContent;

                                                        this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                    }
                                                    else
                                                    {
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                        vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                        if (vo.Code != 1)
                                                        {
                                                            plate.resultContent = vo.Message;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                    if (vo.Code != 1)
                                                    {
                                                        plate.resultContent = vo.Message;
                                                    }
                                                    else
                                                    {
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                                    }
                                                }
                                                this.BeginInvoke(onInOutParkUI, plate, index);
                                            }
                                            else
                                            {
                                                // Nonzero fees, and zero fees with free release off,
                                                // go by the same exit mode as in the interface 7
                                                // branch.
                                                switch (ParkConfig.ParkTemp_charge_OutWay)
                                                {
                                                    case 1:
                                                        msg.payCharge = true;
                                                        msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                        this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                        plate.resultContent = msg.content;
                                                        this.BeginInvoke(onInOutParkUI, plate, index);
                                                        break;
                                                    case 2:
                                                        msg.payCharge = true;
                                                        msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                        plate.resultContent = msg.content;
                                                        this.BeginInvoke(onInOutParkUI, plate, index);
                                                        break;
                                                    default:
                                                        plate.resultContent = "参数异常，请检查系统设置";
                                                        this.BeginInvoke(onInOutParkUI, plate, index);
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    switch (ParkConfig.ParkTemp_small_OutWay)
                                    {
                                        case 1:
                                            // Small-park mode 1 releases the car without a fee,
                                            // but still only opens when the save returns Code 1.
                                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (vo.Code != 1)
                                            {
                                                plate.resultContent = vo.Message;
                                            }
                                            else
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                            }

                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        case 2:

                                            msg.content = "临时车禁止通行";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msg.content);

                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            // Any small-park mode other than 1 or 2 holds the car
                                            // for operator confirmation.
                                            msg.content = "请等待确认";
                                            // The hold is saved under the overtime-confirm event,
                                            // the same event the overtime paths use, even though
                                            // no stay length is checked here.
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, msg.content);

                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                break;
                            case EnumUtil.TPARK_PLATE_STATE.MONTH_EXPIRED:
                                // A MONTH_EXPIRED pass reaches this case only when no lane limit4
                                // caught it earlier.
                                if (controlList[index].cParkType == 1)
                                {
                                    // Expired monthly cars are charged in mode 1. Mode 2 releases
                                    // them free unless they are over the time limit.
                                    switch (ParkConfig.ParkFix_overTime_OutWay)
                                    {
                                        case 1:
                                            // Mode 1 charges an expired monthly car exactly as a
                                            // temporary car, including auto-out, free release and
                                            // the overtime check, but without the ledger form.
                                            plate = PayCharge(plate, index);

                                            //费用
                                            msg.preMoney = plate.prePayMoney;
                                            msg.freeMoney = plate.freeMoney;
                                            msg.money = plate.nowPayMoney;
                                            if (ParkConfig.ParkTemp_AutoOut == 1)
                                            {
                                                msg.payCharge = true;
                                                msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                plate.resultContent = "自动出场但不开闸";
                                                this.BeginInvoke(onInOutParkUI, plate, index);
                                            }
                                            else
                                            {
                                                // This zero-fee test mirrors the temporary-car one:
                                                // a fee at or below 0 and free release switched on.
                                                if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                                {
                                                    //停车超时出场
                                                    if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && (plate.parkHourMinutes >= (ParkConfig.ParkServer_DingZhi_parkHour_maxValue * 60)))
                                                    {
                                                        plate.parkHoursOver = 1;
                                                        if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                                        {
                                                            msg.content = "停车超时出场,请等待确认";
                                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, msg.content);

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            plate.resultContent = "停车超时出场";
                                                            plate.payResume = plate.resultContent;

                                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                        }
                                                        else
                                                        {
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                            if (vo.Code != 1)
                                                            {
                                                                plate.resultContent = vo.Message;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                        if (vo.Code != 1)
                                                        {
                                                            plate.resultContent = vo.Message;
                                                        }
                                                        else
                                                        {
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                                        }
                                                    }
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                }
                                                else
                                                {
                                                    switch (ParkConfig.ParkTemp_charge_OutWay)
                                                    {
                                                        case 1:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        case 2:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        default:
                                                            plate.resultContent = "参数异常，请检查系统设置";
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                    }
                                                }
                                            }
                                            break;
                                        case 2:
                                            //停车超时出场
                                            if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && (plate.parkHourMinutes >= (ParkConfig.ParkServer_DingZhi_parkHour_maxValue * 60)))
                                            {
                                                plate.parkHoursOver = 1;
                                                if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                                {
                                                    msg.content = "停车超时出场,请等待确认";
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, msg.content);

                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                    plate.resultContent = "停车超时出场";
                                                    plate.payResume = plate.resultContent;

                                                    this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                }
                                                else
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                    if (vo.Code != 1)
                                                    {
                                                        plate.resultContent = vo.Message;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Below the time limit, mode 2 releases the expired
                                                // car after a successful save, with no fee computed.
                                                vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                if (vo.Code != 1)
                                                {
                                                    plate.resultContent = vo.Message;
                                                }
                                                else
                                                {
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                                }
                                            }
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                else
                                {
                                    // On lanes whose cParkType is not 1, expired cars leave
                                    // without a charge.
                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    if (vo.Code != 1)
                                    {
                                        plate.resultContent = vo.Message;
                                    }
                                    else
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                    }
                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                }
                                break;
                            //无权限
                            case EnumUtil.TPARK_PLATE_STATE.NOEXIST_PLATE:
                                // NOEXIST_PLATE uses two settings: ParkFix_NoAuth_OutPark1_Way on
                                // lanes whose cParkType is 1, and ParkFix_NoAuth_OutPark2_Way on
                                // other lanes.
                                if (controlList[index].cParkType == 1)
                                {

                                    switch (ParkConfig.ParkFix_NoAuth_OutPark1_Way)
                                    {
                                        // Modes 1 and 3 both charge the car. Only mode 1 lets a
                                        // zero fee open at once, so mode 3 always goes through the
                                        // payment prompt, even at 0.
                                        case 1:
                                        case 3:
                                            plate = PayCharge(plate, index);

                                            //费用
                                            msg.preMoney = plate.prePayMoney;
                                            msg.freeMoney = plate.freeMoney;
                                            msg.money = plate.nowPayMoney;

                                            // Auto-out is checked before the mode 1 zero-fee
                                            // release. With auto-out on, a car owing nothing is
                                            // still saved without the barrier opening.
                                            if (ParkConfig.ParkTemp_AutoOut == 1)
                                            {
                                                msg.payCharge = true;
                                                msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                plate.resultContent = "自动出场但不开闸";
                                                this.BeginInvoke(onInOutParkUI, plate, index);
                                            }
                                            else
                                            {
                                                if (ParkConfig.ParkFix_NoAuth_OutPark1_Way == 1 && plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                                {
                                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                    if (vo.Code != 1)
                                                    {
                                                        plate.resultContent = vo.Message;
                                                    }
                                                    else
                                                    {
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                                    }
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                }
                                                else
                                                {
                                                    switch (ParkConfig.ParkTemp_charge_OutWay)
                                                    {
                                                        case 1:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        case 2:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        default:
                                                            plate.resultContent = "参数异常，请检查系统设置";
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                    }
                                                }
                                            }
                                            break;
                                        case 2:

                                            // Mode 2 refuses a car with no permit outright,
                                            // records a no-passage event and updates the UI.
                                            msg.content = "无权限车禁止通行";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msg.content);

                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        case 4:
                                            // Mode 4 sets the fee to 0 but still goes through the
                                            // payment prompt, so a person has to release the car.
                                            plate.receiveMoney = 0;
                                            //费用
                                            plate.nowPayMoney = 0;
                                            // Only the due amount is set on the display message.
                                            // preMoney and freeMoney are not set on this path.
                                            msg.money = plate.nowPayMoney;

                                            switch (ParkConfig.ParkTemp_charge_OutWay)
                                            {
                                                case 1:
                                                    msg.payCharge = true;
                                                    msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                    this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                    plate.resultContent = msg.content;
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                case 2:
                                                    msg.payCharge = true;
                                                    msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                    plate.resultContent = msg.content;
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                default:
                                                    plate.resultContent = "参数异常，请检查系统设置";
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                            }
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                else
                                {
                                    // On these lanes mode 1 releases and mode 2 refuses. Modes 3
                                    // and 4 both set the fee to 0 and queue the payment form
                                    // without looking at ParkTemp_charge_OutWay.
                                    switch (ParkConfig.ParkFix_NoAuth_OutPark2_Way)
                                    {
                                        case 1:
                                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                            if (vo.Code != 1)
                                            {
                                                plate.resultContent = vo.Message;
                                            }
                                            else
                                            {
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                            }

                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        case 3:
                                            // The amount received and the amount due are both set
                                            // to 0 before the prompt, so the queued form starts
                                            // from a zero fee.
                                            plate.receiveMoney = 0;
                                            //费用
                                            plate.nowPayMoney = 0;
                                            msg.money = plate.nowPayMoney;
                                            msg.payCharge = true;
                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        case 2:

                                            msg.content = "无权限车禁止通行";
                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msg.content);

                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        case 4:
                                            plate.receiveMoney = 0;
                                            //费用
                                            plate.nowPayMoney = 0;
                                            msg.money = plate.nowPayMoney;
                                            msg.payCharge = true;
                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                            plate.resultContent = msg.content;
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                        default:
                                            plate.resultContent = "参数异常，请检查系统设置";
                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                            break;
                                    }
                                }
                                break;
                            //固定车
                            case EnumUtil.TPARK_PLATE_STATE.MONTH_THIS:
                                // A MONTH_THIS car on a lane whose cParkType is 1 takes one of
                                // three paths: VIP auto release, charging when SpaceTo1State is 1,
                                // or a normal monthly exit.
                                if (controlList[index].cParkType == 1)
                                {

                                    // VIP monthly cars with auto in-out skip the ledger, charging
                                    // and overtime checks.
                                    if (plate.isVIP && ParkConfig.ParkFix_VIPCanAutoInOut == 1)
                                    {

                                        // The valid-fixed-car display goes out before the save,
                                        // and the open command only on Code 1. No after-exit
                                        // display is sent on this path.
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msg);

                                        vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                        if (vo.Code != 1)
                                        {
                                            plate.resultContent = vo.Message;
                                        }
                                        else
                                        {
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                        }
                                        this.BeginInvoke(onInOutParkUI, plate, index);
                                    }
                                    else
                                    {
                                        #region 原出场收费
                                        bool isContinue = true;
                                        // With ledger auto-save on, the ledger was already loaded
                                        // near the top, so no form is shown.
                                        if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                                        {
                                            isContinue = true;
                                        }
                                        else if (plate.isVIP)
                                        {
                                            isContinue = true;
                                        }
                                        else
                                        {
                                            // The ledger form is needed only when the colour rule
                                            // matches: blue with Color1, yellow with Color2, or
                                            // any colour when Color3 is on.
                                            // ParkFix_OutPark_WCarInfo must also be on.
                                            bool flagWCarInfo = false;
                                            if (ParkConfig.ParkFix_InPark_WCarInfoColor1 == 1 && "蓝色".Equals(plate.plateColor))
                                            {
                                                flagWCarInfo = true;
                                            }
                                            else if (ParkConfig.ParkFix_InPark_WCarInfoColor2 == 1 && "黄色".Equals(plate.plateColor))
                                            {
                                                flagWCarInfo = true;
                                            }
                                            else if (ParkConfig.ParkFix_InPark_WCarInfoColor3 == 1)
                                            {
                                                flagWCarInfo = true;
                                            }
                                            if (flagWCarInfo && ParkConfig.ParkFix_OutPark_WCarInfo == 1)
                                            {
                                                //弹出台账信息
                                                isContinue = false;
                                                Form_OutParkPlateParameter outParkPlateParameter = new Form_OutParkPlateParameter(plate.inParkId, plate.plateNumber, plate.authTypeStr);
                                                if (outParkPlateParameter.ShowDialog() == DialogResult.OK)
                                                {
                                                    plate.parameterInfo = outParkPlateParameter.parameterInfo;
                                                    isContinue = true;
                                                }
                                                outParkPlateParameter.Dispose();
                                            }
                                        }
                                        // Cancelling the ledger form ends the pass here with no UI
                                        // update, and the car stays pending on this lane.
                                        if (isContinue)
                                        {
                                            //月租车出车账

                                            if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.MONTH_THIS && plate.SpaceTo1State == 1)
                                            {

                                                // SpaceTo1State 1 sends a monthly car through
                                                // PayCharge and the fee prompts, the same way a
                                                // temporary car is handled.
                                                plate = PayCharge(plate, index);

                                                //费用
                                                msg.preMoney = plate.prePayMoney;
                                                msg.freeMoney = plate.freeMoney;
                                                msg.money = plate.nowPayMoney;

                                                if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                                {
                                                    //停车超时出场
                                                    if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && (plate.parkHourMinutes >= (ParkConfig.ParkServer_DingZhi_parkHour_maxValue * 60)))
                                                    {
                                                        plate.parkHoursOver = 1;
                                                        if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                                        {
                                                            msg.content = "停车超时出场,请等待确认";
                                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, msg.content);

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            plate.resultContent = "停车超时出场";
                                                            plate.payResume = plate.resultContent;

                                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                        }
                                                        else
                                                        {
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                            if (vo.Code != 1)
                                                            {
                                                                plate.resultContent = vo.Message;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Unlike the temporary-car path, a zero-fee monthly
                                                        // car gets the pre-exit prompt before the exit is
                                                        // saved.
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                        vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                        if (vo.Code != 1)
                                                        {
                                                            plate.resultContent = vo.Message;
                                                        }
                                                        else
                                                        {
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                                        }
                                                    }

                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                }
                                                else
                                                {
                                                    switch (ParkConfig.ParkTemp_charge_OutWay)
                                                    {
                                                        case 1:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        case 2:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        default:
                                                            plate.resultContent = "参数异常，请检查系统设置";
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //停车超时出场
                                                if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && (plate.parkHourMinutes >= (ParkConfig.ParkServer_DingZhi_parkHour_maxValue * 60)))
                                                {
                                                    plate.parkHoursOver = 1;
                                                    if (ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
                                                    {
                                                        msg.content = "停车超时出场,请等待确认";
                                                        ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, msg.content);

                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                        plate.resultContent = "停车超时出场";
                                                        plate.payResume = plate.resultContent;

                                                        this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                    }
                                                    else
                                                    {
                                                        // For a monthly car in the other overtime mode, the
                                                        // valid-fixed-car display is sent instead of the
                                                        // pre-exit one, the exit is saved, and no open
                                                        // command is sent.
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msg);

                                                        vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                        if (vo.Code != 1)
                                                        {
                                                            plate.resultContent = vo.Message;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // ParkFix_normal_OutWay decides ordinary monthly
                                                    // exits that are not over time: mode 1 opens after a
                                                    // successful save, mode 2 saves without opening, and
                                                    // any other value reports a settings error.
                                                    switch (ParkConfig.ParkFix_normal_OutWay)
                                                    {
                                                        case 1:
                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msg);

                                                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                            if (vo.Code != 1)
                                                            {
                                                                plate.resultContent = vo.Message;
                                                            }
                                                            else
                                                            {
                                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                            }

                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        // Mode 2 saves the exit and logs a repeat-use event,
                                                        // but sends no open command.
                                                        case 2:

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msg);

                                                            vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                            if (vo.Code != 1)
                                                            {
                                                                plate.resultContent = vo.Message;
                                                            }

                                                            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.固定车多次使用出场, msg.content);

                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        default:
                                                            plate.resultContent = "参数异常，请检查系统设置";
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                    }

                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // On lanes whose cParkType is not 1, a monthly car is released
                                    // without the ledger form, charging or the overtime check.
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.有效固定车出场显示和语音, plate.controlInfo, msg);

                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    if (vo.Code != 1)
                                    {
                                        plate.resultContent = vo.Message;
                                    }
                                    else
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                    }
                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                }
                                break;
                            //作废车
                            case EnumUtil.TPARK_PLATE_STATE.INVALIDPLATE:
                                // Invalid plates have no reliable stay, so the display shows the
                                // stay as unknown.
                                msg.parkHourStr = "未知";
                                // A VIP invalid plate with auto in-out is released like a valid
                                // one, but its stay is shown as unknown.
                                if (plate.isVIP && ParkConfig.ParkFix_VIPCanAutoInOut == 1)
                                {
                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                    if (vo.Code != 1)
                                    {
                                        plate.resultContent = vo.Message;
                                    }
                                    else
                                    {
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                    }
                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                }
                                else
                                {
                                    #region
                                    if (controlList[index].cParkType == 1)
                                    {
                                        // Invalid plates follow the fixed-car modes when they have
                                        // an auth type, and the temporary-car modes when they do
                                        // not.
                                        if (plate.authType > 0)
                                        {
                                            // ParkFix_noexist_OutWay: 1 releases, 2 refuses, 3
                                            // holds for confirmation, and 4 charges a fixed
                                            // amount.
                                            switch (ParkConfig.ParkFix_noexist_OutWay)
                                            {
                                                case 1:
                                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                                                    if (vo.Code != 1)
                                                    {
                                                        plate.resultContent = vo.Message;
                                                    }
                                                    else
                                                    {
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                                    }

                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                case 2:
                                                    msg.content = "未入场车禁止通行";
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msg.content);

                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                                    plate.resultContent = msg.content;
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                case 3:
                                                    msg.content = "请等待确认";
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, "");

                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                    this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                    plate.resultContent = msg.content;
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                case 4:
                                                    // Mode 4 charges the fixed amount from settings
                                                    // instead of a computed fee, and PayCharge is not
                                                    // called.
                                                    msg.content = "请交费" + ParkConfig.ParkFix_noexist_OutMoney + "元";
                                                    // msg.money and both plate amounts take the
                                                    // configured figure, so the prompt, the display and
                                                    // the pending pass carry the same fee. A setting of
                                                    // 10, for example, shows 请交费10元.
                                                    msg.money = ParkConfig.ParkFix_noexist_OutMoney;
                                                    msg.payCharge = true;
                                                    plate.receiveMoney = msg.money;
                                                    plate.nowPayMoney = msg.money;
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, msg.content);

                                                    switch (ParkConfig.ParkTemp_charge_OutWay)
                                                    {
                                                        case 1:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        case 2:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        default:
                                                            plate.resultContent = "参数异常，请检查系统设置";
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                    }
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                default:
                                                    plate.resultContent = "参数异常，请检查系统设置";
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // Invalid plates with no auth type use the temporary
                                            // settings, whose four modes match the fixed-car modes
                                            // one to one.
                                            switch (ParkConfig.ParkTemp_noexist_OutWay)
                                            {
                                                case 1:
                                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);

                                                    if (vo.Code != 1)
                                                    {
                                                        plate.resultContent = vo.Message;
                                                    }
                                                    else
                                                    {
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                                    }

                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                case 2:
                                                    msg.content = "未入场车禁止通行";
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.禁止通行, msg.content);

                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                                    plate.resultContent = msg.content;
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                case 3:
                                                    msg.content = "请等待确认";
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, "");

                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                    this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                    plate.resultContent = msg.content;
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                case 4:
                                                    // This is the temporary-car version of the fixed
                                                    // charge, using its own amount from settings.
                                                    msg.content = "请交费" + ParkConfig.ParkTemp_noexist_OutMoney + "元";
                                                    // The temporary fixed amount is set on the message
                                                    // and on both plate amounts, in the same way as the
                                                    // fixed-car amount.
                                                    msg.money = ParkConfig.ParkTemp_noexist_OutMoney;
                                                    msg.payCharge = true;
                                                    plate.receiveMoney = msg.money;
                                                    plate.nowPayMoney = msg.money;
                                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.超时确认, msg.content);

                                                    switch (ParkConfig.ParkTemp_charge_OutWay)
                                                    {
                                                        case 1:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        case 2:
                                                            msg.payCharge = true;
                                                            msg.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";

                                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                                            plate.resultContent = msg.content;
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                        default:
                                                            plate.resultContent = "参数异常，请检查系统设置";
                                                            this.BeginInvoke(onInOutParkUI, plate, index);
                                                            break;
                                                    }
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                                default:
                                                    plate.resultContent = "参数异常，请检查系统设置";
                                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // On lanes whose cParkType is not 1, invalid plates are
                                        // released after a successful save, with no fee.
                                        vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);

                                        if (vo.Code != 1)
                                        {
                                            plate.resultContent = vo.Message;
                                        }
                                        else
                                        {
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                        }
                                        this.BeginInvoke(onInOutParkUI, plate, index);
                                    }
                                    #endregion
                                }
                                break;
                            case EnumUtil.TPARK_PLATE_STATE.NOT_FEE:
                                // NOT_FEE cars are released without PayCharge. The exit is saved
                                // with whatever amounts the plate already holds.
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);
                                vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);

                                if (vo.Code != 1)
                                {
                                    plate.resultContent = vo.Message;
                                }
                                else
                                {
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                }

                                // Free cars save a separate free-exit event after the exit itself,
                                // whatever the save result.
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.免费车离开, "");
                                this.BeginInvoke(onInOutParkUI, plate, index);
                                break;
                            case EnumUtil.TPARK_PLATE_STATE.HOTEL_VALID:
                                // Hotel-valid cars are released in the same way as free cars, and
                                // a hotel-discount exit event is added afterwards.
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);
                                vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);

                                if (vo.Code != 1)
                                {
                                    plate.resultContent = vo.Message;
                                }
                                else
                                {
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msg);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msg);
                                }

                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.酒店优惠车离开, "");
                                this.BeginInvoke(onInOutParkUI, plate, index);
                                break;
                            case EnumUtil.TPARK_PLATE_STATE.BLACKLIST:
                            case EnumUtil.TPARK_PLATE_STATE.SCHEDULING_PLATE:
                                // Blacklisted and scheduling plates are refused with the state
                                // name. A blacklisted plate, for example, shows BLACKLIST,禁止出场.
                                msg.content = plate.plateState.ToString() + ",禁止出场";
                                // A remark set at entry replaces the default refusal text.
                                if (!string.IsNullOrEmpty(plate.InParkRemark))
                                {
                                    msg.content = plate.InParkRemark;
                                }
                                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.BLACKLIST)
                                {
                                    // The event type follows the state, so the two kinds of
                                    // refusal are stored under different events.
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.黑名单, msg.content);
                                }
                                else
                                {
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.自动排班, msg.content);
                                }

                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                plate.resultContent = msg.content;
                                this.BeginInvoke(onInOutParkUI, plate, index);
                                break;
                            case EnumUtil.TPARK_PLATE_STATE.TIME_LIMIT_PLATE:
                                // For "enter only" time limits, the fee is computed and the
                                // operator form opens, while the lane display still shows a
                                // refusal. Other time limits refuse outright.
                                if (plate.InParkRemark.Contains("此时段只能进不能自动出"))
                                {
                                    // InParkRemark is read with Contains directly, so this case
                                    // requires a remark that is not null.
                                    plate = PayCharge(plate, index);

                                    //费用
                                    msg.preMoney = plate.prePayMoney;
                                    msg.freeMoney = plate.freeMoney;
                                    msg.money = plate.nowPayMoney;
                                    // payResume takes the remark, so the queued form carries the
                                    // reason along with the fee just computed.
                                    plate.payResume = plate.InParkRemark;
                                    this.BeginInvoke(onOpenOutParkForm, plate, index);

                                    msg.content = plate.plateState.ToString() + "," + plate.InParkRemark;
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.时段限制, msg.content);

                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                    plate.resultContent = msg.content;
                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                }
                                else
                                {
                                    msg.content = plate.plateState.ToString() + "," + plate.InParkRemark;
                                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.时段限制, msg.content);

                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                    plate.resultContent = msg.content;
                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                }
                                break;
                            case EnumUtil.TPARK_PLATE_STATE.OTHER_LIMIT_PLATE:
                                // The entry remark is used as the whole refusal text and as the
                                // note of the other-limit event.
                                msg.content = plate.InParkRemark;
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.其他限制, msg.content);

                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                plate.resultContent = msg.content;
                                this.BeginInvoke(onInOutParkUI, plate, index);
                                break;
                            case EnumUtil.TPARK_PLATE_STATE.OTHER_AUTH_CONTROL:
                                // Blacklist wording from payResume is shown as it is. Otherwise
                                // the configured text is added after the plate number.
                                if (plate.payResume.Contains("黑名单"))
                                {
                                    // payResume is read with Contains directly. The message joins
                                    // the plate number and the text with no separator.
                                    msg.content = plate.plateNumber.ToString() + plate.payResume;
                                }
                                else
                                {
                                    msg.content = plate.plateNumber.ToString() + ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time2_Text;
                                }

                                // Every OTHER_AUTH_CONTROL pass gets the pre-exit display before
                                // the fee decision.
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msg);

                                // A zero fee saves the exit without the operator form. A nonzero
                                // fee opens the form for payment.
                                if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
                                {
                                    // On a zero fee the exit is saved and only the UI is updated.
                                    // No open command is sent on this path, even when the save
                                    // succeeds.
                                    vo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);

                                    if (vo.Code != 1)
                                    {
                                        plate.resultContent = vo.Message;
                                    }
                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                }
                                else
                                {
                                    // The fee is whatever nowPayMoney the plate already holds,
                                    // since PayCharge is not called in this case.
                                    this.BeginInvoke(onOpenOutParkForm, plate, index);
                                    plate.resultContent = msg.content;
                                    this.BeginInvoke(onInOutParkUI, plate, index);
                                }
                                break;
                            case EnumUtil.TPARK_PLATE_STATE.NOT_INTO_OUT_IMAGE:
                                // A no-plate car that did not trigger the ground loop is refused
                                // with a fixed message and a matching event.
                                msg.content = "无牌车未触发地感,禁止出场";
                                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.没触发触发地感, msg.content);

                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msg);

                                plate.resultContent = msg.content;
                                this.BeginInvoke(onInOutParkUI, plate, index);
                                break;
                            case EnumUtil.TPARK_PLATE_STATE.ANTICHECKPLATE:
                                // The minimum in/out interval refusal only updates the UI. No
                                // display message or event record is written for it.
                                plate.resultContent = "出入间隔限制不能出场";
                                this.BeginInvoke(onInOutParkUI, plate, index);
                                break;
                            default:
                                // States with no case of their own, such as MONTH_OVER, end here
                                // with nothing sent, saved or shown, while the pass stays pending
                                // on the lane.
                                break;
                        }
                    }

                }
            }
    }
}
