/*
 * Handles one recognised vehicle at an entry lane. ReceiveInPark builds a display message, handles
 * super plates, ledgers and the lane's in/out slot, checks free spaces, then maps the vehicle
 * state to an entry way. Enter and Pick turn a configured setting into a Way. Act, Pass, Refuse
 * and SpaceFull carry it out by saving the in-park record, writing an in/out event, sending
 * display, voice and gate messages, and calling back into the window. The dictionaries and
 * callbacks are the window's own objects held by reference, so changes here show in the window.
 */
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.park;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using STATE = Park_common.unit.EnumUtil.TPARK_PLATE_STATE;
using EVENT = Park_common.unit.EnumUtil.TPARK_INOUT_EVENT;
using MSG = Park_charge.unit.ThreadHardUtil.MSG_TYPE;

namespace Park_charge.inout
{
    /// <summary>
    /// 出入库界面(Form_XJMain)与磅房界面(Form_BFMain)的车辆入场：规则同主界面的入场处理。
    /// 按车辆状态取系统设置的入场方式（允许进场、禁止入场、弹窗确认、空杆放行），写入场记录与进出事件，发显示、语音和开闸。
    /// 窗口提供自己的通道、区域、进出车辆集合和界面回调。
    /// </summary>
    internal class InParkFlow
    {
        /// <summary>
        /// 参数异常 is what Pick returns for an out-of-range setting; Act then shows a settings-error
        /// text.
        /// </summary>
        private enum Way { 允许进场, 禁止入场, 弹窗确认, 空杆放行, 参数异常 }

        /// <summary>
        /// Keyed by lane index, the same index passed to every method and callback here.
        /// </summary>
        private readonly Dictionary<int, ControlInfo> controlList;
        private readonly Dictionary<int, ParkPlateInfo> InOutPlateList;
        /// <summary>
        /// Keyed by area id. Each plate's controlInfo.cParkAreaId must be present, because free
        /// spaces are read from it without a check, both for the message and in HasSpace.
        /// </summary>
        private readonly Dictionary<int, ParkAreas> parkAreasList;
        private readonly Action<ParkPlateInfo, int> onInOutParkUI;//界面显示进出信息
        private readonly Action<ParkPlateInfo, int> onOpenInParkForm;//入场确认框
        private readonly Action<ParkPlateInfo, int, ThreadHardUtil.MsgInfo> onReceiveInPayCharge;//入场缴费通道

        internal InParkFlow(Dictionary<int, ControlInfo> controlList, Dictionary<int, ParkPlateInfo> InOutPlateList, Dictionary<int, ParkAreas> parkAreasList,
            Action<ParkPlateInfo, int> onInOutParkUI, Action<ParkPlateInfo, int> onOpenInParkForm, Action<ParkPlateInfo, int, ThreadHardUtil.MsgInfo> onReceiveInPayCharge)
        {
            this.controlList = controlList;
            this.InOutPlateList = InOutPlateList;
            this.parkAreasList = parkAreasList;
            this.onInOutParkUI = onInOutParkUI;
            this.onOpenInParkForm = onOpenInParkForm;
            this.onReceiveInPayCharge = onReceiveInPayCharge;
        }

        /// <summary>
        /// 不进入进出车辆集合、也不判断车位的车辆状态
        /// </summary>
        private static readonly STATE[] NoInOutStates = { STATE.预授权, STATE.出入间隔限制, STATE.临停车有预交, STATE.长租临租过期, STATE.访问车未授权, STATE.无牌车未触发地感, STATE.黑名单禁停有效 };

        /// <summary>
        /// index is the lane key into controlList and InOutPlateList, and plate.controlInfo must
        /// already be set.
        /// </summary>
        internal void ReceiveInPark(ParkPlateInfo plate, int index)
        {
            // An entry remark set earlier takes priority as the result text; otherwise an empty
            // result becomes "成功".
            if (!string.IsNullOrEmpty(plate.InParkRemark))
            {
                plate.resultContent = plate.InParkRemark;
            }
            else if (string.IsNullOrEmpty(plate.resultContent))
            {
                plate.resultContent = "成功";
            }
            ThreadHardUtil.MsgInfo msg = new ThreadHardUtil.MsgInfo
            {
                plateState = plate.plateState,
                plateColor = plate.plateColor,
                plateNumber = plate.plateNumber,
                authType = plate.authType,
                authTypeCode = plate.authTypeCode,
                cNumber = plate.InParkControlNumber,
                authTypeStr = plate.authTypeStr,
                inTime = plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"),
                blankSpaceNumber = parkAreasList[plate.controlInfo.cParkAreaId].RemainCount,
                isCard = plate.inWay == 5
            };
            //超级车牌直接开闸
            if (SysParkPlateDao.SuperPlateList.ContainsKey(plate.plateNumber))
            {
                // A super plate only gets the gate opened: no in-park record, event, slot change
                // or window callback.
                ThreadHardUtil.SendHardMsg(MSG.开闸, plate.controlInfo, msg);
                return;
            }
            long plateId = 0;
            if (plate.personInfo != null && plate.personInfo.plate != null)
            {
                Park_common.entity.plate.Plate fix = plate.personInfo.plate;
                plateId = fix.id;
                msg.balance = fix.balance;
                msg.freeTime = fix.freeTime;
                msg.vaildTimeStr = fix.endTimeD.ToString("yyyy年MM月dd日");
                // Remaining valid days are whole days, truncated: an end time 10.75 days after
                // entry gives 10, and an end at or before entry gives 0.
                msg.vaildDay = fix.endTimeD > plate.InParkTime ? (int)(fix.endTimeD - plate.InParkTime).TotalDays : 0;
                msg.personName = plate.personName;
                msg.personPhone = plate.personPhone;
                msg.isVIP = plate.isVIP;
                msg.plateHourStr = fix.parkHourStr;
            }
            //台账
            msg.ownerName = "环保门禁";
            // Default ledger texts, replaced below when a registered ledger is found.
            msg.limitName = "常规管控";
            if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
            {
                plate.parameterInfo = ParameterInfoDao.GetParameterInfo(plateId, plate.plateNumber);
                if (plate.parameterInfo != null && !plate.isVIP)
                {
                    // Changing the state here sends the vehicle to the ledger branch of the switch
                    // and also makes HasSpace skip the space check; VIP vehicles keep their own
                    // state.
                    plate.plateState = STATE.有台账不核验;
                    msg.ownerName = plate.parameterInfo.ownerName;
                    msg.paiFangDuan = plate.parameterInfo.paiFangDuan;
                    msg.canInPark = "允许通行";
                    msg.noRemark = "";
                    msg.inoutCount = "";
                }
            }
            RunLog.Save("车牌号码：" + plate.plateNumber + "|入场时间：" + msg.inTime + "|入场通道：" + plate.InParkControlName + "|编号：" + plate.InParkControlNumber
                + "|授权类型：" + plate.authTypeStr + "|通行类型：" + plate.plateState + "|备注信息：" + plate.resultContent);

            //出入记录
            InOutPlateList.Remove(index);
            // The lane's previous vehicle was just dropped, so the lane now holds only this plate,
            // or nothing for the states in NoInOutStates.
            bool inOut = Array.IndexOf(NoInOutStates, plate.plateState) < 0;
            if (inOut)
            {
                InOutPlateList.Add(index, plate);
            }
            if (ParkConfig.ParkNetPay_Type == 1)
            {
                // The in/out message goes out before the space and rule checks, so it is also sent
                // for vehicles refused below.
                otherPay.myClient.ClientDao.SendInOutMsg(plate, 1);
            }
            // Free vehicles and the NoInOutStates states skip the space check. When the check
            // fails, SpaceFull decides and no state rule runs.
            if (inOut && plate.plateState != STATE.免费车 && !HasSpace(plate))
            {
                SpaceFull(plate, index, msg);
                return;
            }
            switch (plate.plateState)
            {
                case STATE.临停车:
                case STATE.储值车:
                case STATE.临停车有效固定:
                case STATE.访问车有效已授权:
                case STATE.访问车已过期:
                case STATE.访问车待出场:
                case STATE.长租固定车有效免费:
                    // cParkType 1 is treated as ground level. Ground temporary vehicles use the
                    // order 1 allow, 2 empty pole, 3 refuse, 4 popup, which differs from the Enter
                    // order used by the other branches.
                    bool ground = controlList[index].cParkType == 1;
                    if (plate.plateState == STATE.临停车有效固定)
                    {
                        Enter(plate, index, msg, ground ? ParkConfig.ParkCuoFeng_normal1_InWay : ParkConfig.ParkCuoFeng_normal2_InWay, "错峰车禁止入场");
                    }
                    else if (plate.plateState == STATE.储值车)
                    {
                        Enter(plate, index, msg, ground ? ParkConfig.ParkChuZhi_normal1_InWay : ParkConfig.ParkChuZhi_normal2_InWay, "储值车禁止入场");
                    }
                    else if (ground)
                    {
                        //临时车：1允许 2空杆 3禁止 4弹窗
                        Act(plate, index, msg, Pick(ParkConfig.ParkTemp_narmal_InWay, Way.允许进场, Way.空杆放行, Way.禁止入场, Way.弹窗确认), "临时车禁止入场", true);
                    }
                    else
                    {
                        Enter(plate, index, msg, ParkConfig.ParkTemp_small_InWay, "此区域临时车禁止入场");
                    }
                    break;
                case STATE.临停车不符合规则:
                    bool ground2 = controlList[index].cParkType == 1;
                    // Stored-value holders (authTypeCode 2) use the stored-value over settings,
                    // other holders the fixed-vehicle overtime settings, each split by ground or
                    // not.
                    int over = plate.personInfo != null && plate.personInfo.plate.authTypeCode == 2
                        ? (ground2 ? ParkConfig.ParkChuZhi_over1_InWay : ParkConfig.ParkChuZhi_over2_InWay)
                        : (ground2 ? ParkConfig.ParkFix_overTime_InWay : ParkConfig.ParkFix_overTime_In2Way);
                    Enter(plate, index, msg, over, "车辆已过期禁止入场");
                    break;
                case STATE.预约车:
                    if (!string.IsNullOrEmpty(plate.InParkRemark))
                    {
                        msg.content = plate.InParkRemark;
                    }
                    //1允许 2禁止 3、4弹窗 5允许
                    Way reserve = ParkConfig.ParkFix_SpaceTo1_InWay_BigPark == 1 && plate.authType == 0 ? Way.允许进场
                        : Pick(ParkConfig.ParkFix_SpaceTo1_InWay, Way.允许进场, Way.禁止入场, Way.弹窗确认, Way.弹窗确认, Way.允许进场);
                    // Reservation setting 5 allows like 1, and 3 and 4 both pop up. With the
                    // big-park switch on, temporary reservations (authType 0) always enter.
                    Act(plate, index, msg, reserve, "车位已被占用,禁止入场", true);
                    break;
                case STATE.未授权车:
                    bool ground3 = controlList[index].cParkType == 1;
                    // Only on ground lanes does an allowed unauthorised vehicle go through the
                    // pay-at-entry path.
                    Act(plate, index, msg, Pick(ground3 ? ParkConfig.ParkFix_NoAuth_InPark1_Way : ParkConfig.ParkFix_NoAuth_InPark2_Way, Way.允许进场, Way.禁止入场, Way.弹窗确认, Way.弹窗确认),
                        ground3 ? "此车无权限,禁止通行" : "此车无权限,禁止入场", ground3);
                    break;
                case STATE.月租车:
                    // A VIP with auto in/out skips the monthly entry setting. Monthly vehicles
                    // never take the pay-at-entry path.
                    if (plate.isVIP && ParkConfig.ParkFix_VIPCanAutoInOut == 1)
                    {
                        Act(plate, index, msg, Way.允许进场, null, false);
                    }
                    else
                    {
                        Enter(plate, index, msg, ParkConfig.ParkFix_normal_InWay, "固定车禁止入场", false);
                    }
                    break;
                case STATE.已入场车:
                    // Temporary vehicles, or fixed ones without holder data, use the temporary
                    // setting for vehicles already inside.
                    if (plate.authType <= 0 || plate.personInfo == null)
                    {
                        Enter(plate, index, msg, ParkConfig.ParkTemp_exist_InWay, "已入场车禁止入场");
                    }
                    else if (plate.isVIP && ParkConfig.ParkFix_VIPCanAutoInOut == 1)
                    {
                        Act(plate, index, msg, Way.允许进场, null, false);
                    }
                    else if (plate.personInfo.plate != null && plate.InParkTime >= plate.personInfo.plate.beginTimeD && plate.InParkTime <= plate.personInfo.plate.endTimeD.AddDays(ParkConfig.ParkFix_overDay))
                    {
                        // Validity runs from begin time to end time plus ParkFix_overDay days.
                        // With overDay 3, an entry two days after the end uses this setting; five
                        // days after uses the overdue one.
                        Enter(plate, index, msg, ParkConfig.ParkFix_exist_InWay, "已入场车禁止入场", false);
                    }
                    else
                    {
                        Enter(plate, index, msg, ParkConfig.ParkOverFix_exist_InWay, "过期车禁止入场", false);
                    }
                    break;
                case STATE.未入场禁入:
                    // Lanes with cParkType above 1 get the underground-entry text.
                    Refuse(plate, index, msg, controlList[index].cParkType > 1 ? "地面未入场禁止入地库" : "未入场车禁止通行", EVENT.其它规则处理);
                    break;
                case STATE.免费车:
                    Pass(plate, index, msg, EVENT.免费车放行);
                    break;
                case STATE.白名单车:
                    Pass(plate, index, msg, EVENT.白名单车放行);
                    break;
                case STATE.住宿车有优惠:
                    Pass(plate, index, msg, EVENT.住宿车放行);
                    break;
                case STATE.有台账不核验:
                    //0、1允许 2弹窗 3禁止
                    Way ledger = Pick(ParkConfig.ParkFix_TaiZhangCarInWay, Way.允许进场, Way.弹窗确认, Way.禁止入场);
                    // Pick maps 0 to 参数异常, so 0 is tested on its own and treated like 1. Setting 2
                    // pops up, 3 refuses, and any other value ends in the settings-error text.
                    if (ParkConfig.ParkFix_TaiZhangCarInWay == 0 || ledger == Way.允许进场)
                    {
                        Pass(plate, index, msg, EVENT.台账允许进场);
                    }
                    else
                    {
                        Act(plate, index, msg, ledger, "禁止入场", false);
                    }
                    break;
                case STATE.预授权:
                case STATE.黑名单禁停有效:
                    Refuse(plate, index, msg, string.IsNullOrEmpty(plate.InParkRemark) ? plate.plateState + ",禁止入场" : plate.InParkRemark,
                        plate.plateState == STATE.预授权 ? EVENT.预授权车不能进出 : EVENT.黑名单车禁停);
                    break;
                case STATE.临停车有预交:
                    Refuse(plate, index, msg, plate.plateState + "," + plate.InParkRemark, EVENT.临停车已预交);
                    break;
                case STATE.长租临租过期:
                case STATE.访问车未授权:
                    Refuse(plate, index, msg, plate.InParkRemark, EVENT.其它规则处理);
                    break;
                case STATE.无牌车未触发地感:
                    Refuse(plate, index, msg, "无牌车未触发地感,禁止入场", EVENT.其它规则处理);
                    break;
                case STATE.出入间隔限制:
                    plate.resultContent = "出入间隔限制不能进出";
                    // Only the window is updated: no record, event or hardware message.
                    onInOutParkUI(plate, index);
                    break;
            }
        }

        /// <summary>
        /// 车位判断：满位禁行(2)，或满位只放行设置的车辆类型(3)；VIP、预授权、黑名单、台账车不判断
        /// </summary>
        private bool HasSpace(ParkPlateInfo plate)
        {
            // Any free space, a VIP or a ledger vehicle passes at once. Otherwise
            // ParkSpaceFull_InLimit decides: 2 refuses all, 3 allows only the categories switched
            // on below, any other value allows.
            STATE s = plate.plateState;
            if (parkAreasList[plate.controlInfo.cParkAreaId].RemainCount > 0 || plate.isVIP || s == STATE.有台账不核验)
            {
                return true;
            }
            if (ParkConfig.ParkSpaceFull_InLimit == 2)
            {
                return false;
            }
            if (ParkConfig.ParkSpaceFull_InLimit != 3)
            {
                return true;
            }
            bool fix = plate.authType > 0;
            // Under setting 3, a vehicle already recorded inside always passes. Reservations count
            // as temporary or fixed by authType, and InCar7 covers inWay 3.
            return s == STATE.已入场车
                || (ParkConfig.ParkSpaceFull_InCar1 == 1 && (s == STATE.临停车 || s == STATE.未授权车 || (s == STATE.预约车 && !fix) || s == STATE.访问车有效已授权 || s == STATE.访问车已过期))
                || (ParkConfig.ParkSpaceFull_InCar2 == 1 && s == STATE.储值车)
                || (ParkConfig.ParkSpaceFull_InCar3 == 1 && (s == STATE.月租车 || (s == STATE.预约车 && fix) || s == STATE.临停车有效固定))
                || (ParkConfig.ParkSpaceFull_InCar4 == 1 && s == STATE.临停车不符合规则)
                || (ParkConfig.ParkSpaceFull_InCar5 == 1 && s == STATE.访问车有效已授权)
                || (ParkConfig.ParkSpaceFull_InCar6 == 1 && s == STATE.月租车 && plate.isVIP)
                || (ParkConfig.ParkSpaceFull_InCar7 == 1 && plate.inWay == 3);
        }

        /// <summary>
        /// 车位已满：禁止入场(ParkSpaceFull_NoInWay=2)，否则弹窗确认
        /// </summary>
        private void SpaceFull(ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msg)
        {
            // With setting 2 the vehicle is refused; any other value opens the confirmation form.
            if (ParkConfig.ParkSpaceFull_NoInWay == 2)
            {
                string content = plate.plateState + ",车位已满禁止入场";
                if (ParkConfig.ParkSpace_AutoVoice == 1 && !string.IsNullOrEmpty(ParkConfig.ParkSpace_AutoVoiceText))
                {
                    msg.content = ParkConfig.ParkSpace_AutoVoiceText;
                    // The voice gets a copy holding the voice text, because msg.content is
                    // replaced by the refusal text right after. This path records the event and
                    // updates the window but sends no refusal display.
                    SendVoiceThread.onVoiceMsg(plate.controlInfo, (ThreadHardUtil.MsgInfo)SysUtil.CloneObject(msg));
                    msg.content = content;
                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EVENT.停放空间不足不能进出, content);
                    plate.resultContent = content;
                    onInOutParkUI(plate, index);
                }
                else
                {
                    Refuse(plate, index, msg, content, EVENT.停放空间不足不能进出);
                }
            }
            else
            {
                msg.content = "车位已满请等待确认";
                // The popup path records a special-entry event and shows the wait text before the
                // window's confirmation form opens.
                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EVENT.特殊车入场, "车位已满弹窗确认");
                ThreadHardUtil.SendHardMsg(MSG.入场前显示和语音, plate.controlInfo, msg);
                plate.resultContent = msg.content;
                onOpenInParkForm(plate, index);
                onInOutParkUI(plate, index);
            }
        }

        /// <summary>
        /// 入场方式设置按 1允许进场 2禁止入场 3弹窗确认 4空杆放行 取值
        /// </summary>
        private void Enter(ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msg, int inWay, string refuse, bool inPay = true)
        {
            // A setting of 3 gives 弹窗确认, and 0 or 5 gives 参数异常; inPay defaults to true for the
            // temporary-type states.
            Act(plate, index, msg, Pick(inWay, Way.允许进场, Way.禁止入场, Way.弹窗确认, Way.空杆放行), refuse, inPay);
        }

        /// <summary>
        /// 设置值1、2、3…依次对应ways，其它值为参数异常
        /// </summary>
        private static Way Pick(int value, params Way[] ways)
        {
            // Pick(2, 允许进场, 禁止入场) returns 禁止入场, while Pick(0, …) or Pick(3, …) with two ways
            // returns 参数异常.
            return value >= 1 && value <= ways.Length ? ways[value - 1] : Way.参数异常;
        }

        /// <summary>
        /// inPay：临时车类在入场缴费通道先入场再收费；月租车入场的显示和语音用"有效固定车入场"
        /// </summary>
        private void Act(ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msg, Way way, string refuse, bool inPay)
        {
            // Monthly vehicles get the valid-fixed display and voice before entry; all other
            // vehicles get the general pre-entry message.
            MSG before = plate.plateState == STATE.月租车 ? MSG.有效固定车入场显示和语音 : MSG.入场前显示和语音;
            ResultVO result;
            switch (way)
            {
                case Way.允许进场:
                    // On a pay-at-entry lane the record is saved first. On success the window's
                    // pay callback takes over, skipping the display, gate and window update here;
                    // on failure only the window is updated.
                    if (inPay && controlList[index].controlOther.inControlPayCharge == 1)
                    {
                        result = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                        if (result.Code == 1)
                        {
                            onReceiveInPayCharge(plate, index, msg);
                            return;
                        }
                        plate.resultContent = result.Message;
                        break;
                    }
                    // The display goes out before saving. The gate opens and the parking voice
                    // plays only if the in-park record was saved (Code 1).
                    ThreadHardUtil.SendHardMsg(before, plate.controlInfo, msg);
                    result = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                    if (result.Code == 1)
                    {
                        ThreadHardUtil.SendHardMsg(MSG.开闸, plate.controlInfo, msg);
                        ThreadHardUtil.SendHardMsg(MSG.请入场停车语音, plate.controlInfo, msg);
                    }
                    else
                    {
                        plate.resultContent = result.Message;
                    }
                    break;
                case Way.禁止入场:
                    Refuse(plate, index, msg, refuse, EVENT.其它规则处理);
                    // This returns rather than breaks, because Refuse already updates the window.
                    return;
                case Way.弹窗确认:
                    msg.content = "请等待确认";
                    // The special-entry event is recorded and the wait text shown; no in-park
                    // record is written here, and the window's confirmation form decides the
                    // entry.
                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EVENT.特殊车入场, "");
                    ThreadHardUtil.SendHardMsg(MSG.入场前显示和语音, plate.controlInfo, msg);
                    plate.resultContent = msg.content;
                    onOpenInParkForm(plate, index);
                    break;
                case Way.空杆放行:
                    ThreadHardUtil.SendHardMsg(before, plate.controlInfo, msg);
                    result = SysParkPlateDao.SaveInPark(plate, controlList[index]);
                    if (result.Code != 1)
                    {
                        plate.resultContent = result.Message;
                    }
                    // BrakeID 1 is set and the empty-pole event recorded even when the save
                    // failed; no gate-open message is sent on this path.
                    controlList[index].BrakeID = 1;
                    ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EVENT.空杆放行, "");
                    break;
                default:
                    plate.resultContent = "参数异常，请检查系统设置";
                    break;
            }
            // Each path that breaks out of the switch updates the window exactly once here.
            onInOutParkUI(plate, index);
        }

        /// <summary>
        /// 免费车、白名单车、住宿车、台账车：入场并记下放行事件
        /// </summary>
        private void Pass(ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msg, EVENT passEvent)
        {
            // Same order as an allowed entry in Act, but the release event is recorded whether or
            // not the save succeeded.
            ThreadHardUtil.SendHardMsg(MSG.入场前显示和语音, plate.controlInfo, msg);
            ResultVO result = SysParkPlateDao.SaveInPark(plate, controlList[index]);
            if (result.Code == 1)
            {
                ThreadHardUtil.SendHardMsg(MSG.开闸, plate.controlInfo, msg);
                ThreadHardUtil.SendHardMsg(MSG.请入场停车语音, plate.controlInfo, msg);
            }
            else
            {
                plate.resultContent = result.Message;
            }
            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, passEvent, "");
            onInOutParkUI(plate, index);
        }

        /// <summary>
        /// Records the refusal event with its text, shows the refusal on the lane hardware and
        /// updates the window; no in-park record is written.
        /// </summary>
        private void Refuse(ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msg, string content, EVENT refuseEvent)
        {
            msg.content = content;
            ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, refuseEvent, content);
            ThreadHardUtil.SendHardMsg(MSG.拒绝进出显示和语音, plate.controlInfo, msg);
            plate.resultContent = content;
            onInOutParkUI(plate, index);
        }
    }
}
