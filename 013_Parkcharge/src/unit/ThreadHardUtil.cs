/*
 * Turns one queued hardware message into device commands for a lane: gate controller, voice
 * module, LED panel and optional LCD screens. Send first settles which lane control to use. It
 * then builds a CameraInfo from the handle arrays in MainWindow at that control's index and
 * switches on MsgType. Gate cases call SendBrake or send card-controller packets and record the
 * operation through SaveBrakeOpLog. Display cases build a voice payload plus aligned line, colour
 * and mode lists for SendVoice and SendLED. ParkConfig switches steer every branch, per-lane state
 * is written back into MainWindow.controlList, and fixed Delay calls space successive device
 * commands.
 */
using Park_cameraSDK;
using Park_cameraSDK.GallaRo;
using Park_charge.logs;
using Park_charge.otherEquipment.cardetail;
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Text;
using static Park_cameraSDK.GallaRo.QYLCDUtil;
using static Park_common.unit.EnumUtil;
using HandWare = Park_cameraSDK.HandWare;
using HuaXia = Park_cameraSDK.ValvaRio;

namespace Park_charge.unit
{
    public partial class ThreadHardUtil
    {
        private sealed partial class HardMsgTask
        {
            /// <summary>
            /// Runs the whole send for the task's current message, including every DateUtil.Delay
            /// pause, before returning. The task's control may be replaced at the start. In several
            /// display cases, msgInfo has its content or voiceSize overwritten, and those changes
            /// stay on the object after Send returns. Any exception from a device call, a database
            /// log, a string operation on a null field or an out-of-range index is caught once at
            /// the bottom. That catch stops the rest of the case after the exception text is
            /// written to HLog.
            /// </summary>
            internal int Send()
            {
                try
                {
                    // A control whose cCameraState is 3 is not used directly. The loop looks for
                    // another entry in controlList with the same cNumber and a cCameraState of 2.
                    // When one is found, everything below uses that entry instead: handles,
                    // addresses, control.index and the writes into controlList. When no such entry
                    // exists, the state-3 control stays in use and the message goes out through
                    // its own handles.
                    if (MainWindow.controlList[control.index].cCameraState == 3)
                    {
                        // controlList is walked as key/value pairs, and break stops at the first
                        // Value that matches. If two state-2 partners share the cNumber, the one
                        // met first in enumeration order is chosen. The lookup itself reads
                        // controlList by control.index, so that key must exist or the indexer
                        // throws into the catch below.
                        foreach (var b in MainWindow.controlList)
                        {
                            if (b.Value.cNumber == MainWindow.controlList[control.index].cNumber && b.Value.cCameraState == 2)
                            {
                                control = null;
                                // From here on, control.index is the partner's index.
                                // MainWindow.ICEHandles and the other handle arrays are read at
                                // the partner's position, and BrakeID, DisplayFreeTime and the
                                // other per-lane fields are written to the partner's entry in
                                // controlList, not the state-3 one.
                                control = b.Value;
                                break;
                            }
                        }
                    }
                    // cLEDRelation is a local copy that goes to every SendLED call. It starts as
                    // the control's setting and is replaced by cLedType when cLedType is above 4.
                    // For example, cLedType 6 gives cLEDRelation 6, while cLedType 4 keeps the
                    // configured relation. So, for type 4 panels, the later 'cLEDRelation == 0'
                    // tests read the same number as control.cLEDRelation.
                    int cLEDRelation = control.cLEDRelation;
                    if (control.cLedType > 4)
                    {
                        cLEDRelation = control.cLedType;
                    }
                    // A control with controlType 1 accepts only the two gate-opening messages. For
                    // any other MsgType, Send returns 1 at once, before any handle lookup, device
                    // command or log line. No HLog entry records the skip.
                    if (control.controlType == 1 && !(MsgType.Equals(MSG_TYPE.开闸) || MsgType.Equals(MSG_TYPE.手动开闸)))
                    {
                        return 1;
                    }
                    // A breakCount of zero or below is replaced by 2 directly on the shared
                    // controlOther object, so the default stays for later messages on this
                    // control. breakCount sets how many remote-open packets the card loops send.
                    // It is also passed to every SendBrake call and copied into BrakeCount after a
                    // saved operation log.
                    if (!(control.controlOther.breakCount > 0))
                    {
                        control.controlOther.breakCount = 2;
                    }
                    // array is a 1024-byte buffer passed by ref to the HandUtil senders. After
                    // each send its contents are logged through ByteToHexStr, so each hex log line
                    // shows whatever the last sender left in the buffer. Because it is passed by
                    // ref, a sender may also replace it with an array of another length.
                    byte[] array = new byte[1024];
                    // cameraInfo collects every per-lane handle in one object, and each HandUtil
                    // and QYLCDUtil call below receives it. The handle arrays in MainWindow are
                    // parallel and read at the same control.index, so each must have an element at
                    // that index. Otherwise the indexing throws and the catch ends the message
                    // before anything is sent.
                    CameraInfo cameraInfo = new CameraInfo();
                    cameraInfo.CameraModel = control.cCameraType;
                    cameraInfo.Handle = MainWindow.ICEHandles[control.index];
                    cameraInfo.QYHandle = MainWindow.QYHandles[control.index];
                    cameraInfo.VcHandle = MainWindow.VcHandles[control.index];
                    cameraInfo.VcSerialHandle = MainWindow.VcSerialHandles[control.index];
                    cameraInfo.DHHandle = MainWindow.DHHandles[control.index];
                    cameraInfo.DHlTransComChannel = MainWindow.DHlTransComChannels[control.index];
                    cameraInfo.index = control.index;
                    cameraInfo.IsEncryption = 0;
                    cameraInfo.zsc3 = control.zsc3;
                    // The encryption mode is settled in order: 0 by default, 1 when the park-wide
                    // ParkConfig flag is 1, and then 2 when this control's IsEncryption is 2,
                    // which overrides the park-wide 1. For example, park-wide 1 with control 2
                    // gives 2, park-wide 1 with control 0 gives 1, and park-wide 0 with control 1
                    // gives 0.
                    if (ParkConfig.IsEncryption == 1)
                    {
                        cameraInfo.IsEncryption = 1;
                    }
                    if (control.IsEncryption == 2)
                    {
                        cameraInfo.IsEncryption = 2;
                    }
                    // The IO open type comes from park-wide configuration, not from the control,
                    // so every lane's CameraInfo carries the same value.
                    cameraInfo.IOOpenType = ParkConfig.ParkCamera_IOOpenType;

                    // str holds the enum member's name and is used as the bracketed tag in every
                    // HLog line below, so log lines can be filtered by message type.
                    string str = MsgType.ToString();
                    // lines, modes and colors hold the display rows, while voiceText, bytes and
                    // plateBytes hold the voice payload. They start empty or null. A case or panel
                    // type that fills nothing therefore passes an empty list or a null bytes array
                    // on to its sender rather than skipping the call.
                    List<string> lines = new List<string>();
                    List<string> modes = new List<string>();
                    List<string> colors = new List<string>();
                    string voiceText = "";
                    byte[] bytes = null;
                    byte[] plateBytes = null;
                    // Each case builds voice bytes in bytes/voiceText and the display in lines, modes
                    // and colors. The three lists are passed together to SendLED and are filled in
                    // step, so line n, mode n and colour n stay aligned.
                    switch (MsgType)
                    {
                        // Manual opening. With card-controller opening enabled and a controlCard
                        // attached, openGateType picks the route. An empty deviceNum or type 4
                        // uses SendBrake. Types 1 and 3 send card-controller packets. Types 2 and
                        // 3 then use SendBrake when controlType is 0, so type 3 does both. Any
                        // other openGateType, such as 0 or 5, ends the case with no command.
                        // Without the card option, the code after the inner block logs and sends
                        // SendBrake.
                        case MSG_TYPE.手动开闸:
                            if (ParkConfig.ParkPlate_ControlCard_Open == 1 && control.controlCard != null)
                            {
                                // With no device number the packet route cannot be used, so the
                                // lane takes the same SendBrake route as the path without
                                // card-controller opening.
                                if (string.IsNullOrEmpty(control.controlCard.deviceNum))
                                {
                                    // The operation is logged before the gate command. A result
                                    // with Code 1 and non-null data is read as the new record's
                                    // id. Int64.TryParse leaves val at 0 when data is not numeric,
                                    // so BrakeID becomes 0 in that case. When the save does not
                                    // return Code 1, BrakeID and BrakeCount keep their previous
                                    // values, but the gate command below is still sent.
                                    var res1 = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(control, ((TPARK_BREAK_TYPE)1).ToString(), "手动开关闸", MainWindow.user.userName, "", 1, 0, "", "");
                                    if (res1.Code == 1 && res1.data != null)
                                    {
                                        long val = 0;
                                        Int64.TryParse(res1.data.ToString(), out val);
                                        MainWindow.controlList[control.index].BrakeID = val;
                                        MainWindow.controlList[control.index].BrakeCount = MainWindow.controlList[control.index].controlOther.breakCount;
                                    }
                                    // Action 1 is the value both gate-opening cases pass. The
                                    // closing and hold cases below pass 2, 3 and 4. breakCount
                                    // goes along as the last argument.
                                    HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 1, control.controlAddress, control.controlOther.breakCount);
                                    HLog.Save(control.cName + "[" + str + "]");
                                    break;
                                }
                                // In the manual case, openGateType 4 goes straight to SendBrake
                                // without looking at a plate or at isCard. The automatic case
                                // below requires a plate longer than two characters and branches
                                // on isCard.
                                if (control.controlCard.openGateType == 4)
                                {
                                    var res1 = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(control, ((TPARK_BREAK_TYPE)1).ToString(), "手动开关闸", MainWindow.user.userName, "", 1, 0, "", "");
                                    if (res1.Code == 1 && res1.data != null)
                                    {
                                        long val = 0;
                                        Int64.TryParse(res1.data.ToString(), out val);
                                        MainWindow.controlList[control.index].BrakeID = val;
                                        MainWindow.controlList[control.index].BrakeCount = MainWindow.controlList[control.index].controlOther.breakCount;
                                    }
                                    HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 1, control.controlAddress, control.controlOther.breakCount);
                                    HLog.Save(control.cName + "[" + str + "]");
                                    break;
                                }
                                // Types 1 and 3 send one remote-open packet per breakCount. With
                                // the default of 2, that is two packets about 200 ms apart, plus a
                                // last 200 ms pause after the second. A failed or throwing attempt
                                // does not stop the loop, so every count is tried.
                                if (control.controlCard.openGateType == 1 || control.controlCard.openGateType == 3)
                                {
                                    for (int i = 0; i < control.controlOther.breakCount; i++)
                                    {
                                        // Each attempt creates and disposes its own WGPacketShort,
                                        // so nothing in the packet carries over from one attempt
                                        // to the next. The variable is declared outside the try so
                                        // the catch can reach it.
                                        WGPacketShort wGPacketShort = null;
                                        try
                                        {
                                            wGPacketShort = new WGPacketShort();
                                            // A deviceNum that is not numeric parses to 0 and is
                                            // sent as serial 0. TryParse does not throw, so a bad
                                            // number shows up only as a failed or unanswered
                                            // request in the log.
                                            long.TryParse(control.controlCard.deviceNum, out long num);
                                            wGPacketShort.iDevSn = num;
                                            wGPacketShort.IP = control.controlCard.deviceIP;
                                            // result is used twice: first as the value placed in
                                            // data[0] (1 & 0xFF is 1), then as the return value of
                                            // run(). The log text labels this request, functionID
                                            // 64 with data[0] set to 1, as a remote door open.
                                            int result = 1;
                                            // Reset runs before functionID and data are assigned,
                                            // so those fields are set on a cleared packet. Moving
                                            // Reset below them would clear them again.
                                            wGPacketShort.Reset();
                                            wGPacketShort.functionID = 64;
                                            wGPacketShort.data[0] = (byte)(result & 0xFF);
                                            result = wGPacketShort.run();
                                            // Success needs a positive run() result and a reply of
                                            // at least 9 bytes whose byte at index 8 is 1. The
                                            // length test must come before recv[8] is read. Any
                                            // other outcome, such as a short reply or a zero in
                                            // byte 8, is logged as a failure, not an exception.
                                            if (result > 0 && wGPacketShort.recv != null && wGPacketShort.recv.Length >= 9 && wGPacketShort.recv[8] == 1)
                                            {
                                                HLog.Save(control.cName + "|卡" + control.controlCard.deviceNum + "远程开门成功");
                                            }
                                            else
                                            {
                                                HLog.Save(control.cName + "|卡" + control.controlCard.deviceNum + "远程开门失败");
                                            }
                                            // Dispose runs here when no exception occurs. If run()
                                            // throws, the catch logs the error and disposes the
                                            // packet.
                                            wGPacketShort.Dispose();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Per-attempt failures are logged with the exception
                                            // message only, not the stack. The null-conditional
                                            // dispose also covers a throw from the constructor,
                                            // where the variable is still null.
                                            HLog.Save(control.cName + "|卡" + control.controlCard.deviceNum + "远程开门异常:" + ex.Message);
                                            wGPacketShort?.Dispose();
                                        }
                                        // Here the pause sits after the try/catch, so it also
                                        // follows an attempt that threw. The automatic case places
                                        // the same pause inside the try.
                                        DateUtil.Delay(200);
                                    }
                                }
                                // Type 3 reaches this block after the packet loop above, so it
                                // both pulses the card controller and sends SendBrake. Type 2
                                // sends only SendBrake. For a controlType 1 lane neither path
                                // sends a brake command, so type 2 does nothing for it.
                                if (control.controlCard.openGateType == 3 || control.controlCard.openGateType == 2)
                                {
                                    if (control.controlType == 0)
                                    {
                                        // The brake log repeats the manual parameters used above:
                                        // the manual label, flag 1, the logged-in user's name and
                                        // an empty plate.
                                        var res2 = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(control, ((TPARK_BREAK_TYPE)1).ToString(), "手动开关闸", MainWindow.user.userName, "", 1, 0, "", "");
                                        if (res2.Code == 1 && res2.data != null)
                                        {
                                            long val = 0;
                                            Int64.TryParse(res2.data.ToString(), out val);
                                            MainWindow.controlList[control.index].BrakeID = val;
                                            MainWindow.controlList[control.index].BrakeCount = MainWindow.controlList[control.index].controlOther.breakCount;
                                        }
                                        HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 1, control.controlAddress, control.controlOther.breakCount);
                                        HLog.Save(control.cName + "[" + str + "]");
                                        break;
                                    }
                                    break;
                                }
                                // Reached when openGateType is 1, or any value the tests above did
                                // not handle. For type 1 the packets are the whole action; for
                                // other values nothing was sent.
                                break;
                            }
                            // This is the path without card-controller opening, or with no
                            // controlCard attached: log the manual operation, store its id on the
                            // lane, then open through SendBrake.
                            var res3 = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(control, ((TPARK_BREAK_TYPE)1).ToString(), "手动开关闸", MainWindow.user.userName, "", 1, 0, "", "");
                            if (res3.Code == 1 && res3.data != null)
                            {
                                long val = 0;
                                Int64.TryParse(res3.data.ToString(), out val);
                                MainWindow.controlList[control.index].BrakeID = val;
                                MainWindow.controlList[control.index].BrakeCount = MainWindow.controlList[control.index].controlOther.breakCount;
                            }
                            HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 1, control.controlAddress, control.controlOther.breakCount);
                            HLog.Save(control.cName + "[" + str + "]");
                            break;
                        // Automatic opening, for example after plate recognition. It follows the
                        // manual case's routes but logs with the automatic label, flag 0 and the
                        // plate number. The type 4 route also depends on the plate length and on
                        // isCard.
                        case MSG_TYPE.开闸:
                            // The plate is optional in this case. The RunLog line is written only
                            // when a plate is present. The gate command below does not depend on
                            // it, except in the type 4 route.
                            if (!string.IsNullOrEmpty(msgInfo.plateNumber))
                            {
                                RunLog.Save(msgInfo.plateNumber + "|" + "发送开闸指令");
                            }
                            if (ParkConfig.ParkPlate_ControlCard_Open == 1 && control.controlCard != null)
                            {
                                if (string.IsNullOrEmpty(control.controlCard.deviceNum))
                                {
                                    // With an empty deviceNum, the automatic log stores the plate,
                                    // which may be empty, and the gate opens through SendBrake
                                    // exactly as in the manual case.
                                    var res4 = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(control, ((TPARK_BREAK_TYPE)1).ToString(), "自动开关闸", MainWindow.user.userName, "", 0, 0, "", msgInfo.plateNumber);
                                    if (res4.Code == 1 && res4.data != null)
                                    {
                                        long val = 0;
                                        Int64.TryParse(res4.data.ToString(), out val);
                                        MainWindow.controlList[control.index].BrakeID = val;
                                        MainWindow.controlList[control.index].BrakeCount = MainWindow.controlList[control.index].controlOther.breakCount;
                                    }
                                    HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 1, control.controlAddress, control.controlOther.breakCount);
                                    HLog.Save(control.cName + "[" + str + "]");
                                    break;
                                }
                                // Type 4 needs a plate longer than two characters. With a short or
                                // empty plate this branch is skipped. Because 4 is not 1, 2 or 3,
                                // the case then ends with no command. Example: plate 'AB' (length
                                // 2) sends nothing, while 'AB123' goes on to the isCard test.
                                if (control.controlCard.openGateType == 4 && !string.IsNullOrEmpty(msgInfo.plateNumber) && msgInfo.plateNumber.Length > 2)
                                {
                                    // isCard selects the packet route for this message. Otherwise
                                    // the gate opens through SendBrake with an automatic log
                                    // entry.
                                    if (msgInfo.isCard)
                                    {
                                        // In this loop the 200 ms pause is inside the try. An
                                        // attempt that throws is followed at once by the next
                                        // attempt, with no pause.
                                        for (int i = 0; i < control.controlOther.breakCount; i++)
                                        {
                                            WGPacketShort wGPacketShort = null;
                                            try
                                            {
                                                wGPacketShort = new WGPacketShort();
                                                long.TryParse(control.controlCard.deviceNum, out long num);
                                                wGPacketShort.iDevSn = num;
                                                wGPacketShort.IP = control.controlCard.deviceIP;
                                                int result = 1;
                                                wGPacketShort.Reset();
                                                wGPacketShort.functionID = 64;
                                                wGPacketShort.data[0] = (byte)(result & 0xFF);
                                                result = wGPacketShort.run();
                                                if (result > 0 && wGPacketShort.recv != null && wGPacketShort.recv.Length >= 9 && wGPacketShort.recv[8] == 1)
                                                {
                                                    HLog.Save(control.cName + "|卡" + control.controlCard.deviceNum + "远程开门成功");
                                                }
                                                else
                                                {
                                                    HLog.Save(control.cName + "|卡" + control.controlCard.deviceNum + "远程开门失败");
                                                }
                                                // Dispose and the pause run only on the path without
                                                // an exception. The catch below disposes the packet
                                                // itself but does not wait.
                                                wGPacketShort.Dispose();
                                                DateUtil.Delay(200);
                                            }
                                            catch (Exception ex)
                                            {
                                                HLog.Save(control.cName + "|卡" + control.controlCard.deviceNum + "远程开门异常:" + ex.Message);
                                                wGPacketShort?.Dispose();
                                            }
                                        }
                                        // break ends the whole automatic opening case after the
                                        // packets. No brake log is saved and BrakeID is not
                                        // updated for a card-triggered type 4 opening.
                                        break;
                                    }
                                    // Plate-triggered type 4 opening: save the automatic log with
                                    // the plate, store its id and BrakeCount, then open through
                                    // SendBrake.
                                    var res5 = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(control, ((TPARK_BREAK_TYPE)1).ToString(), "自动开关闸", MainWindow.user.userName, "", 0, 0, "", msgInfo.plateNumber);
                                    if (res5.Code == 1 && res5.data != null)
                                    {
                                        long val = 0;
                                        Int64.TryParse(res5.data.ToString(), out val);
                                        MainWindow.controlList[control.index].BrakeID = val;
                                        MainWindow.controlList[control.index].BrakeCount = MainWindow.controlList[control.index].controlOther.breakCount;
                                    }
                                    HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 1, control.controlAddress, control.controlOther.breakCount);
                                    HLog.Save(control.cName + "[" + str + "]");
                                    break;
                                }
                                // The same packet loop as in the manual case, but with the pause
                                // inside the try, as in the type 4 loop above.
                                if (control.controlCard.openGateType == 1 || control.controlCard.openGateType == 3)
                                {
                                    for (int i = 0; i < control.controlOther.breakCount; i++)
                                    {
                                        WGPacketShort wGPacketShort = null;
                                        try
                                        {
                                            wGPacketShort = new WGPacketShort();
                                            long.TryParse(control.controlCard.deviceNum, out long num);
                                            wGPacketShort.iDevSn = num;
                                            wGPacketShort.IP = control.controlCard.deviceIP;
                                            int result = 1;
                                            wGPacketShort.Reset();
                                            wGPacketShort.functionID = 64;
                                            wGPacketShort.data[0] = (byte)(result & 0xFF);
                                            result = wGPacketShort.run();
                                            if (result > 0 && wGPacketShort.recv != null && wGPacketShort.recv.Length >= 9 && wGPacketShort.recv[8] == 1)
                                            {
                                                HLog.Save(control.cName + "|卡" + control.controlCard.deviceNum + "远程开门成功");
                                            }
                                            else
                                            {
                                                HLog.Save(control.cName + "|卡" + control.controlCard.deviceNum + "远程开门失败");
                                            }
                                            wGPacketShort.Dispose();
                                            DateUtil.Delay(200);
                                        }
                                        catch (Exception ex)
                                        {
                                            HLog.Save(control.cName + "|卡" + control.controlCard.deviceNum + "远程开门异常:" + ex.Message);
                                            wGPacketShort?.Dispose();
                                        }
                                    }
                                }
                                // As in the manual case, type 3 adds SendBrake after its packets
                                // and type 2 sends only SendBrake. Both need controlType 0. For
                                // other controlType values, the break below ends the case.
                                if (control.controlCard.openGateType == 3 || control.controlCard.openGateType == 2)
                                {
                                    if (control.controlType == 0)
                                    {
                                        var res5 = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(control, ((TPARK_BREAK_TYPE)1).ToString(), "自动开关闸", MainWindow.user.userName, "", 0, 0, "", msgInfo.plateNumber);
                                        if (res5.Code == 1 && res5.data != null)
                                        {
                                            long val = 0;
                                            Int64.TryParse(res5.data.ToString(), out val);
                                            MainWindow.controlList[control.index].BrakeID = val;
                                            MainWindow.controlList[control.index].BrakeCount = MainWindow.controlList[control.index].controlOther.breakCount;
                                        }
                                        HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 1, control.controlAddress, control.controlOther.breakCount);
                                        HLog.Save(control.cName + "[" + str + "]");
                                        break;
                                    }
                                    break;
                                }
                                break;
                            }
                            // The default automatic route, taken when card-controller opening is
                            // off or no controlCard is attached: log with the plate and open
                            // through SendBrake.
                            var res6 = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(control, ((TPARK_BREAK_TYPE)1).ToString(), "自动开关闸", MainWindow.user.userName, "", 0, 0, "", msgInfo.plateNumber);
                            if (res6.Code == 1 && res6.data != null)
                            {
                                long val = 0;
                                Int64.TryParse(res6.data.ToString(), out val);
                                MainWindow.controlList[control.index].BrakeID = val;
                                MainWindow.controlList[control.index].BrakeCount = MainWindow.controlList[control.index].controlOther.breakCount;
                            }
                            HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 1, control.controlAddress, control.controlOther.breakCount);
                            HLog.Save(control.cName + "[" + str + "]");
                            break;
                        // Closing sends the command before the log is saved. The log is written
                        // only when msgInfo is present, so a null msgInfo still closes the gate.
                        // The result of this save is ignored, and BrakeID and BrakeCount are not
                        // touched.
                        case MSG_TYPE.关闸:
                            HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 2, control.controlAddress, control.controlOther.breakCount);
                            if (msgInfo != null)
                            {
                                Park_charge_dao.other.OtherDao.SaveBrakeOpLog(control, ((TPARK_BREAK_TYPE)2).ToString(), "手动关闸", MainWindow.user.userName, "", 1, 0, "", "");
                            }
                            HLog.Save(control.cName + "[" + str + "]");
                            break;
                        // The hold-open and hold-closed messages send SendBrake actions 3 and 4
                        // and write only an HLog line. No SaveBrakeOpLog record is created, and
                        // the lane fields are not changed.
                        case MSG_TYPE.常开:
                            HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 3, control.controlAddress, control.controlOther.breakCount);
                            HLog.Save(control.cName + "[" + str + "]");
                            break;
                        case MSG_TYPE.常关:
                            HandWare.HandUtil.SendBrake(cameraInfo, control.cPanelType, 4, control.controlAddress, control.controlOther.breakCount);
                            HLog.Save(control.cName + "[" + str + "]");
                            break;
                        // Idle display refresh. The QY LCD part and the LED part run
                        // independently. The LED part then takes the first matching route among
                        // type 5 space-count panels, single-row types 6 and 7, and the cLedType
                        // switch, and each route ends the case with break.
                        case MSG_TYPE.默认显示:
                            // This needs both the park-wide QY LCD switch and this control's
                            // openLCD. If either is off, the LCD is skipped and control goes
                            // straight to the LED routes.
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                List<string> content = new List<string>();
                                // Any of the five configured LCD rows can hold one of two
                                // placeholder values. '当前余位' becomes the free-space text and
                                // '当前时间' becomes the current time to the minute. Any other text is
                                // shown as configured. Example: with 12 free spaces, a row set to
                                // '当前余位' shows '余位:12', and a row set to 'Welcome' shows
                                // 'Welcome'.
                                string showBlankCountStr = "余位:" + msgInfo.blankSpaceNumber;
                                // The time is formatted once, so every row set to the time
                                // placeholder shows the same minute, even if a minute boundary
                                // passes while the rows are built.
                                string showTimeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                switch (control.lcd.text1)
                                {
                                    case "当前余位":
                                        content.Add(showBlankCountStr);
                                        break;
                                    case "当前时间":
                                        content.Add(showTimeStr);
                                        break;
                                    default:
                                        content.Add(control.lcd.text1);
                                        break;
                                }
                                switch (control.lcd.text2)
                                {
                                    case "当前余位":
                                        content.Add(showBlankCountStr);
                                        break;
                                    case "当前时间":
                                        content.Add(showTimeStr);
                                        break;
                                    default:
                                        content.Add(control.lcd.text2);
                                        break;
                                }
                                switch (control.lcd.text3)
                                {
                                    case "当前余位":
                                        content.Add(showBlankCountStr);
                                        break;
                                    case "当前时间":
                                        content.Add(showTimeStr);
                                        break;
                                    default:
                                        content.Add(control.lcd.text3);
                                        break;
                                }
                                switch (control.lcd.text4)
                                {
                                    case "当前余位":
                                        content.Add(showBlankCountStr);
                                        break;
                                    case "当前时间":
                                        content.Add(showTimeStr);
                                        break;
                                    default:
                                        content.Add(control.lcd.text4);
                                        break;
                                }
                                // Row five uses the same placeholder rule as rows one to four.
                                // content always ends with five entries, one per configured row,
                                // whatever the texts hold.
                                switch (control.lcd.text5)
                                {
                                    case "当前余位":
                                        content.Add(showBlankCountStr);
                                        break;
                                    case "当前时间":
                                        content.Add(showTimeStr);
                                        break;
                                    default:
                                        content.Add(control.lcd.text5);
                                        break;
                                }
                                // color and disMode take the LCD's five per-row settings in row
                                // order, so row n's text, colour and mode stay together in the
                                // call below.
                                List<string> color = new List<string>();
                                color.Add(control.lcd.color1);
                                color.Add(control.lcd.color2);
                                color.Add(control.lcd.color3);
                                color.Add(control.lcd.color4);
                                color.Add(control.lcd.color5);
                                List<string> disMode = new List<string>();
                                disMode.Add(control.lcd.disMode1);
                                disMode.Add(control.lcd.disMode2);
                                disMode.Add(control.lcd.disMode3);
                                disMode.Add(control.lcd.disMode4);
                                disMode.Add(control.lcd.disMode5);
                                // The last argument is true only in this default refresh. The
                                // entry, exit, charge and refusal LCD calls pass false.
                                QYLCDUtil.SendLcdDInfoRtime(cameraInfo, ParkConfig.ParkLCD_QYLCD_Time, content, color, disMode, true);
                            }
                            // Type 5 panels on a control with cIOType 1, with space display
                            // enabled, get the real free-space count. The break at the end of this
                            // block means type 5 panels never reach the generic cLedType switch
                            // further down.
                            if (control.cIOType == 1 && control.cLedType == 5 && ParkConfig.ParkLED_showSpaceCount == 1)
                            {
                                HandWare.HandUtil.SendSpaceCount(cameraInfo, control.cPanelType, control.controlAddress, msgInfo.blankSpaceNumber, ref array);
                                // The space-count frame is logged right away, because array is
                                // reused and the text send below overwrites it.
                                HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                                // The pause separates the space-count command from any default-row
                                // text that follows on the same panel.
                                DateUtil.Delay(300);
                                // isDefaultSend guards the two default LED rows. The first refresh
                                // sets it to 1 and sends them. Later refreshes send only the space
                                // count while the flag stays at 1. The flag lives on the
                                // controlList entry, so it is shared by every message for this
                                // lane.
                                if (MainWindow.controlList[control.index].isDefaultSend == 0)
                                {
                                    MainWindow.controlList[control.index].isDefaultSend = 1;
                                    lines.Add(control.led.text1);
                                    lines.Add(control.led.text2);
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    for (int j = 0; j < lines.Count; j++)
                                    {
                                        HLog.Save($"{control.cName}[{str}]:第{j + 1}行:{lines[j]}");
                                    }
                                    // isDefault is set to 1 only on the default-row paths of type
                                    // 5 panels. Every other SendLED call in this method leaves
                                    // cameraInfo.isDefault at its initial value.
                                    cameraInfo.isDefault = 1;
                                    HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                                    HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                                }
                                break;
                            }
                            // Type 5 panels that missed the branch above go through this one:
                            // those whose cIOType is not 1, or whose space display is off. They
                            // send the fixed value 32767 instead of msgInfo.blankSpaceNumber, then
                            // follow the same one-time default-row logic.
                            if (control.cLedType == 5)
                            {
                                HandWare.HandUtil.SendSpaceCount(cameraInfo, control.cPanelType, control.controlAddress, 32767, ref array);
                                HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                                DateUtil.Delay(300);
                                if (MainWindow.controlList[control.index].isDefaultSend == 0)
                                {
                                    MainWindow.controlList[control.index].isDefaultSend = 1;
                                    lines.Add(control.led.text1);
                                    lines.Add(control.led.text2);
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    for (int j = 0; j < lines.Count; j++)
                                    {
                                        HLog.Save($"{control.cName}[{str}]:第{j + 1}行:{lines[j]}");
                                    }
                                    cameraInfo.isDefault = 1;
                                    HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                                    HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                                }
                                break;
                            }
                            // Single-row panels (types 6 and 7) get one line, one colour and one
                            // mode. With cIOType 1, the row shows text1, with the free-space count
                            // added when space display is on. Other controls show text1 and text2
                            // joined into one row. Example: text1 'Welcome', 15 spaces and space
                            // display on give 'Welcome余位15'.
                            if (control.cLedType == 6)
                            {
                                if (control.cIOType == 1)
                                {
                                    if (ParkConfig.ParkLED_showSpaceCount == 1)
                                    {
                                        lines.Add(control.led.text1 + "余位" + msgInfo.blankSpaceNumber);
                                    }
                                    else
                                    {
                                        lines.Add(control.led.text1);
                                    }
                                }
                                else
                                {
                                    // Joining the two texts keeps the single row matched to the
                                    // single colour and mode added below.
                                    lines.Add(control.led.text1 + control.led.text2);
                                }
                                colors.Add(control.led.color1);
                                modes.Add(control.led.disMode1);
                                for (int j = 0; j < lines.Count; j++)
                                {
                                    HLog.Save($"{control.cName}[{str}]:第{j + 1}行:{lines[j]}");
                                }
                                HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                                HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                                break;
                            }
                            // Type 7 builds its single row exactly as type 6 does and sends it
                            // with the same cLEDRelation, which equals 7 after the override at the
                            // top.
                            if (control.cLedType == 7)
                            {
                                if (control.cIOType == 1)
                                {
                                    if (ParkConfig.ParkLED_showSpaceCount == 1)
                                    {
                                        lines.Add(control.led.text1 + "余位" + msgInfo.blankSpaceNumber);
                                    }
                                    else
                                    {
                                        lines.Add(control.led.text1);
                                    }
                                }
                                else
                                {
                                    lines.Add(control.led.text1 + control.led.text2);
                                }
                                colors.Add(control.led.color1);
                                modes.Add(control.led.disMode1);
                                for (int j = 0; j < lines.Count; j++)
                                {
                                    HLog.Save($"{control.cName}[{str}]:第{j + 1}行:{lines[j]}");
                                }
                                HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                                HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                                break;
                            }
                            // Multi-row panels. Type 2 fills two rows and type 4 fills four rows,
                            // or eight with the small-panel extension. Any cLedType not listed,
                            // such as 1 or 3, leaves the lists empty, and the log loop and SendLED
                            // below still run with them.
                            switch (control.cLedType)
                            {
                                case 2:
                                    // When a row is set to show the time, panel types 1, 4 and 5
                                    // get a template string with backtick markers in that row.
                                    // Other panel types get a separate SendShowTime call for that
                                    // row number and an empty string in lines, so the row
                                    // positions still line up with colours and modes.
                                    if (control.led.showTime1 == 1)
                                    {
                                        switch (control.cPanelType)
                                        {
                                            case 1:
                                            case 4:
                                            case 5:
                                                lines.Add("20`Y 年`M 月`D 日 `H:`N:`S 星期`V");
                                                break;
                                            default:
                                                // SendShowTime receives the row number, 1 here and 2
                                                // for the second row, and uses color1 for every row.
                                                // Its buffer is not logged in the type 2 branch,
                                                // while the type 4 branch with another relation logs
                                                // it.
                                                HandWare.HandUtil.SendShowTime(cameraInfo, control.controlAddress, control.cPanelType, 1, control.led.color1, 6, ref array);
                                                lines.Add("");
                                                break;
                                        }
                                    }
                                    else if (control.cIOType == 1)
                                    {
                                        // With cIOType 1 and space display enabled, the first row
                                        // becomes text1 followed by '余位' and the count. Otherwise
                                        // it is text1 as configured, which is also what other
                                        // cIOType values get.
                                        if (ParkConfig.ParkLED_showSpaceCount == 1)
                                        {
                                            lines.Add(control.led.text1 + "余位" + msgInfo.blankSpaceNumber);
                                        }
                                        else
                                        {
                                            lines.Add(control.led.text1);
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(control.led.text1);
                                    }
                                    // Row two follows the same time rule and otherwise shows
                                    // text2. Colours and modes are added only after both rows, in
                                    // row order, so any reordering of the row code must keep them
                                    // in step.
                                    if (control.led.showTime2 == 1)
                                    {
                                        switch (control.cPanelType)
                                        {
                                            case 1:
                                            case 4:
                                            case 5:
                                                lines.Add("20`Y 年`M 月`D 日 `H:`N:`S 星期`V");
                                                break;
                                            default:
                                                HandWare.HandUtil.SendShowTime(cameraInfo, control.controlAddress, control.cPanelType, 2, control.led.color1, 6, ref array);
                                                lines.Add("");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(control.led.text2);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 5:
                                    lines.Add(control.led.text1);
                                    lines.Add(control.led.text2);
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                // Type 4 panels take four rows. A control.cLEDRelation of 1
                                // changes only row one, whose space-count form becomes '余位' plus
                                // the count without text1. Rows two to four follow the
                                // time-or-text rule and log the SendShowTime buffer whenever the
                                // separate time call is used.
                                case 4:
                                    if (control.cLEDRelation == 1)
                                    {
                                        if (control.led.showTime1 == 1)
                                        {
                                            switch (control.cPanelType)
                                            {
                                                case 1:
                                                case 4:
                                                case 5:
                                                    lines.Add("20`Y 年`M 月`D 日 `H:`N:`S 星期`V");
                                                    break;
                                                default:
                                                    HandWare.HandUtil.SendShowTime(cameraInfo, control.controlAddress, control.cPanelType, 1, control.led.color1, 6, ref array);
                                                    lines.Add("");
                                                    break;
                                            }
                                        }
                                        else if (control.cIOType == 1)
                                        {
                                            if (ParkConfig.ParkLED_showSpaceCount == 1)
                                            {
                                                // Example: 20 free spaces give '余位20' here. The
                                                // branch for other relations would give text1
                                                // followed by '余位20'.
                                                lines.Add("余位" + msgInfo.blankSpaceNumber);
                                            }
                                            else
                                            {
                                                lines.Add(control.led.text1);
                                            }
                                        }
                                        else
                                        {
                                            lines.Add(control.led.text1);
                                        }
                                    }
                                    else
                                    {
                                        if (control.led.showTime1 == 1)
                                        {
                                            switch (control.cPanelType)
                                            {
                                                case 1:
                                                case 4:
                                                case 5:
                                                    lines.Add("20`Y 年`M 月`D 日 `H:`N:`S 星期`V");
                                                    break;
                                                default:
                                                    HandWare.HandUtil.SendShowTime(cameraInfo, control.controlAddress, control.cPanelType, 1, control.led.color1, 6, ref array);
                                                    // This branch logs the time frame right after
                                                    // SendShowTime, because the SendLED call below
                                                    // reuses and overwrites array.
                                                    HLog.Save(control.cName + "[显示时间]:" + HandWare.HandUtil.ByteToHexStr(array));
                                                    lines.Add("");
                                                    break;
                                            }
                                        }
                                        else if (control.cIOType == 1)
                                        {
                                            if (ParkConfig.ParkLED_showSpaceCount == 1)
                                            {
                                                lines.Add(control.led.text1 + "余位" + msgInfo.blankSpaceNumber);
                                            }
                                            else
                                            {
                                                lines.Add(control.led.text1);
                                            }
                                        }
                                        else
                                        {
                                            lines.Add(control.led.text1);
                                        }
                                    }
                                    // Rows two, three and four each read their own showTime flag
                                    // and pass their own row number to SendShowTime. Each falls
                                    // back to text2, text3 or text4.
                                    if (control.led.showTime2 == 1)
                                    {
                                        switch (control.cPanelType)
                                        {
                                            case 1:
                                            case 4:
                                            case 5:
                                                lines.Add("20`Y 年`M 月`D 日 `H:`N:`S 星期`V");
                                                break;
                                            default:
                                                HandWare.HandUtil.SendShowTime(cameraInfo, control.controlAddress, control.cPanelType, 2, control.led.color1, 6, ref array);
                                                HLog.Save(control.cName + "[显示时间]:" + HandWare.HandUtil.ByteToHexStr(array));
                                                lines.Add("");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(control.led.text2);
                                    }
                                    if (control.led.showTime3 == 1)
                                    {
                                        switch (control.cPanelType)
                                        {
                                            case 1:
                                            case 4:
                                            case 5:
                                                lines.Add("20`Y 年`M 月`D 日 `H:`N:`S 星期`V");
                                                break;
                                            default:
                                                HandWare.HandUtil.SendShowTime(cameraInfo, control.controlAddress, control.cPanelType, 3, control.led.color1, 6, ref array);
                                                HLog.Save(control.cName + "[显示时间]:" + HandWare.HandUtil.ByteToHexStr(array));
                                                lines.Add("");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(control.led.text3);
                                    }
                                    if (control.led.showTime4 == 1)
                                    {
                                        switch (control.cPanelType)
                                        {
                                            case 1:
                                            case 4:
                                            case 5:
                                                lines.Add("20`Y 年`M 月`D 日 `H:`N:`S 星期`V");
                                                break;
                                            default:
                                                HandWare.HandUtil.SendShowTime(cameraInfo, control.controlAddress, control.cPanelType, 4, control.led.color1, 6, ref array);
                                                HLog.Save(control.cName + "[显示时间]:" + HandWare.HandUtil.ByteToHexStr(array));
                                                lines.Add("");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(control.led.text4);
                                    }
                                    // Four colours and four modes are added after the four rows,
                                    // matching positions one to four.
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    colors.Add(control.led.color3);
                                    colors.Add(control.led.color4);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    modes.Add(control.led.disMode3);
                                    modes.Add(control.led.disMode4);
                                    // The small-panel extension (small_cLedType 8) adds rows five
                                    // to eight only when cLEDRelation is 0. Their colours are
                                    // color5 to color8. Their modes repeat disMode1 to disMode4,
                                    // so row five uses disMode1, row six disMode2 and so on, and
                                    // all three lists hold eight entries.
                                    if (control.small_cLedType == 8 && cLEDRelation == 0)
                                    {
                                        lines.Add(control.led.text5);
                                        lines.Add(control.led.text6);
                                        lines.Add(control.led.text7);
                                        lines.Add(control.led.text8);
                                        colors.Add(control.led.color5);
                                        colors.Add(control.led.color6);
                                        colors.Add(control.led.color7);
                                        colors.Add(control.led.color8);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        modes.Add(control.led.disMode3);
                                        modes.Add(control.led.disMode4);
                                    }
                                    break;
                            }
                            // Every row is logged before sending, numbered from 1, so an empty row
                            // from the time path appears as a blank line entry.
                            for (int j = 0; j < lines.Count; j++)
                            {
                                HLog.Save($"{control.cName}[{str}]:第{j + 1}行:{lines[j]}");
                            }
                            // On panel type 4, a QR code shown earlier is cleared once it has been
                            // up longer than ParkLED_QrCodeShowTime seconds. MinValue marks 'no QR
                            // code shown', so resetting it stops the clear from repeating.
                            // Example: with a 60 s limit, a code shown 90 s ago is cleared, and
                            // one shown 45 s ago stays.
                            if (control.cPanelType == 4 && MainWindow.controlList[control.index].showQrCodeTime > DateTime.MinValue && (DateTime.Now - MainWindow.controlList[control.index].showQrCodeTime).TotalSeconds > ParkConfig.ParkLED_QrCodeShowTime)
                            {
                                MainWindow.controlList[control.index].showQrCodeTime = DateTime.MinValue;
                                // The clear reuses array, so its frame is overwritten by the
                                // SendLED frame before anything is logged.
                                HandWare.HandUtil.ClearQrCode(cameraInfo, control.controlAddress, control.cPanelType, "1", "", 0, ref array);
                            }
                            // The default rows are sent after any QR clear, so a panel that was
                            // just cleared receives the text in the same refresh.
                            HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                            HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1)
                            {
                                List<string> textList = new List<string>();
                                textList.Add(ParkConfig.ParkPlate_ControlReadCode_XS_Text1);
                                textList.Add(ParkConfig.ParkPlate_ControlReadCode_XS_Text2);
                                // With the read-code module enabled, its two configured texts are
                                // also pushed to it. The module is addressed by control.id, not by
                                // the index used for MainWindow's arrays.
                                otherEquipment.readCode1.ReadCodeServer.SendLedMsg(control.id, textList, "");
                                break;
                            }
                            break;
                        // Pre-entry announcement: QY LCD audio when enabled, a voice payload whose
                        // form depends on cVoiceType and cPanelType, a 200 ms pause, then either
                        // the QY LCD or the Android LCD, then the LED rows.
                        case MSG_TYPE.入场前显示和语音:
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                // The QY LCD plays from a list of mode codes. Unless plate
                                // announcement is off, mode 1 is added along with the plate, with
                                // every '卡' removed. Mode 8 is always added. msgInfo.plateNumber
                                // must be non-null here, since Replace is called on it.
                                LcdRTAudioPlayInfo lcdRTAudioPlayInfo = new LcdRTAudioPlayInfo();
                                List<byte> playMode = new List<byte>();
                                if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                {
                                    playMode.Add(1);
                                    lcdRTAudioPlayInfo.plateNumber = msgInfo.plateNumber.Replace("卡", "");
                                }
                                // Mode 8 goes after the plate mode, so the plate, when present,
                                // comes first in ucPlayMode.
                                playMode.Add(8);
                                lcdRTAudioPlayInfo.ucPlayMode = playMode.ToArray();
                                QYLCDUtil.SendLcdRTAudioPlay(cameraInfo, lcdRTAudioPlayInfo);
                            }
                            // A cVoiceType other than 1 means the speech is built per panel type.
                            // Types 1, 4 and 5 take text, and types 2 and 3 take byte codes. Any
                            // other panel type leaves bytes null and voiceText empty, and
                            // SendVoice below still receives them.
                            if (control.cVoiceType != 1)
                            {
                                switch (control.cPanelType)
                                {
                                    case 1:
                                    case 4:
                                    case 5:
                                        {
                                            // Text speech is built as comma-ended fragments, and
                                            // the last character is cut off at the end. Example:
                                            // plate 'AB123', temporary car, names on, no balance,
                                            // content other than '请等待确认', greeting on:
                                            // 'AB123,临时车,欢迎光临,' becomes 'AB123,临时车,欢迎光临'.
                                            if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                            {
                                                voiceText = voiceText + msgInfo.plateNumber.Replace("卡", "") + ",";
                                            }
                                            // authType 0 is spoken as temporary. Among the rest,
                                            // isVIP selects the VIP wording and anything else the
                                            // monthly wording. With ParkVoice_Park_AuthName off,
                                            // no class word is spoken.
                                            if (ParkConfig.ParkVoice_Park_AuthName == 1)
                                            {
                                                if (msgInfo.authType == 0)
                                                {
                                                    voiceText += "临时车,";
                                                }
                                                else if (msgInfo.isVIP)
                                                {
                                                    voiceText += "贵宾车,";
                                                }
                                                else
                                                {
                                                    voiceText += "月租车,";
                                                }
                                            }
                                            // Stored-value and package cars with balance voice on
                                            // announce their balance or remaining minutes instead
                                            // of validity. Only other cars with authType above 0
                                            // reach the validity branch. A stored-value car with
                                            // balance voice off can still reach it if its authType
                                            // is above 0.
                                            if (ParkConfig.ParkVoice_InPark_BalanceVoice == 1 && (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车 || msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车))
                                            {
                                                if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                                {
                                                    // The balance is spoken rounded to two decimals when
                                                    // positive, or when the 202211 option is on.
                                                    // Otherwise 0 is spoken. Example: a balance of
                                                    // -3.456 speaks 0 with the option off and -3.46 with
                                                    // it on. The same rule is used for every balance
                                                    // shown or spoken below.
                                                    voiceText = voiceText + "剩余金额" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元,";
                                                }
                                                else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                                {
                                                    voiceText = voiceText + "剩余" + msgInfo.freeTime + "分钟,";
                                                }
                                            }
                                            else if (msgInfo.authType > 0)
                                            {
                                                // The fixed-validity wording adds no trailing comma,
                                                // so the next fragment follows it directly. The
                                                // remaining-days wording applies only when vaildDay
                                                // is at or below ParkFix_remainDay: 5 days with a
                                                // limit of 7 speaks '剩余5天,请尽快延期', while 10 days adds
                                                // nothing.
                                                if (ParkConfig.ParkVoice_FixValidTime == 1)
                                                {
                                                    voiceText = voiceText + "有效期至" + msgInfo.vaildTimeStr;
                                                }
                                                else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                                {
                                                    voiceText = voiceText + "剩余" + msgInfo.vaildDay + "天,请尽快延期";
                                                }
                                            }
                                            // '请等待确认' is spoken as it is, in place of the
                                            // greeting. Any other content, including an empty one,
                                            // gets the greeting chosen by ParkVoice_InPark_NoHYGL.
                                            if (msgInfo.content != "请等待确认")
                                            {
                                                if (ParkConfig.ParkVoice_InPark_NoHYGL != 1)
                                                {
                                                    voiceText += "欢迎光临,";
                                                }
                                                else
                                                {
                                                    voiceText += "请通行,";
                                                }
                                            }
                                            else
                                            {
                                                voiceText = voiceText + msgInfo.content + ",";
                                            }
                                            // The accumulated-hours suffix applies to non-VIP cars
                                            // with authType above 0 when that custom option is on.
                                            // It ends with a comma, like the other fragments.
                                            if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                            {
                                                voiceText = voiceText + "剩余" + msgInfo.plateHourStr + ",";
                                            }
                                            // Length > 1 keeps a single-character text as it is. A
                                            // longer text loses its last character, which here is
                                            // the comma of the last fragment, because the greeting
                                            // block and the hours suffix both end with one.
                                            if (!string.IsNullOrEmpty(voiceText) && voiceText.Length > 1)
                                            {
                                                voiceText = voiceText.Substring(0, voiceText.Length - 1);
                                            }
                                            // Encoding.Default ties the byte form to the
                                            // platform's default encoding. The same call turns
                                            // every text payload in this method into bytes.
                                            bytes = Encoding.Default.GetBytes(voiceText);
                                            break;
                                        }
                                    case 2:
                                    case 3:
                                        {
                                            // Panel types 2 and 3 receive a byte sequence: the
                                            // plate's encoded bytes followed by fixed one-byte
                                            // codes and number encodings from HandUtil, in
                                            // speaking order.
                                            List<byte> voiceBytes = new List<byte>();
                                            if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                            {
                                                // plateBytes is a method-level variable, but each
                                                // panel-code path that uses it assigns it first
                                                // under its own plate flag.
                                                plateBytes = Encoding.Default.GetBytes(msgInfo.plateNumber);
                                                for (int j = 0; j < plateBytes.Length; j++)
                                                {
                                                    voiceBytes.Add(plateBytes[j]);
                                                }
                                            }
                                            if (ParkConfig.ParkVoice_InPark_BalanceVoice == 1 && msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                            {
                                                // For stored-value cars, two fixed codes come before
                                                // the amount. GetFixVoiceMoneyByFK's first element
                                                // is skipped, because the loop starts at 1.
                                                // GetFixVoiceDayByFK below is copied from element 0.
                                                voiceBytes.Add(35);
                                                voiceBytes.Add(61);
                                                byte[] fixVoiceMoneyByFK = HandWare.HandUtil.GetFixVoiceMoneyByFK((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m);
                                                for (int j = 1; j < fixVoiceMoneyByFK.Length; j++)
                                                {
                                                    voiceBytes.Add(fixVoiceMoneyByFK[j]);
                                                }
                                            }
                                            else if (msgInfo.authType > 0)
                                            {
                                                // Cars with authType above 0 add validity codes: the
                                                // encoded validity text when FixValidTime is on, or
                                                // the day count when within ParkFix_remainDay.
                                                // Otherwise nothing is added for validity.
                                                if (ParkConfig.ParkVoice_FixValidTime == 1)
                                                {
                                                    voiceBytes.Add(34);
                                                    voiceBytes.Add(18);
                                                    byte[] validTimeBytes = Encoding.Default.GetBytes(msgInfo.vaildTimeStr);
                                                    for (int j = 0; j < validTimeBytes.Length; j++)
                                                    {
                                                        voiceBytes.Add(validTimeBytes[j]);
                                                    }
                                                }
                                                else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                                {
                                                    // The day form adds one more fixed code than the
                                                    // date form before its number encoding, and the
                                                    // whole day array is appended.
                                                    voiceBytes.Add(34);
                                                    voiceBytes.Add(18);
                                                    voiceBytes.Add(61);
                                                    byte[] fixVoiceDayByFK = HandWare.HandUtil.GetFixVoiceDayByFK(msgInfo.vaildDay);
                                                    for (int j = 0; j < fixVoiceDayByFK.Length; j++)
                                                    {
                                                        voiceBytes.Add(fixVoiceDayByFK[j]);
                                                    }
                                                }
                                            }
                                            else if (msgInfo.authType == 0)
                                            {
                                                // This code is added only when the stored-value
                                                // branch was not taken and authType is 0, so a
                                                // temporary stored-value car with balance voice on
                                                // does not get it.
                                                voiceBytes.Add(33);
                                            }
                                            // The closing code follows the text path: one code for
                                            // the greeting, another when ParkVoice_InPark_NoHYGL
                                            // is on, and a third for '请等待确认'. Exactly one of the
                                            // three is appended.
                                            if (msgInfo.content != "请等待确认")
                                            {
                                                if (ParkConfig.ParkVoice_InPark_NoHYGL != 1)
                                                {
                                                    voiceBytes.Add(1);
                                                }
                                                else
                                                {
                                                    voiceBytes.Add(30);
                                                }
                                            }
                                            else
                                            {
                                                voiceBytes.Add(3);
                                            }
                                            bytes = voiceBytes.ToArray();
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // With cVoiceType 1, the speech is text built here for every panel
                                // type. authTypeStr is spoken after the plate in place of the
                                // fixed class words used by the text-panel branch, and only when
                                // plate announcement is on.
                                if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                {
                                    voiceText = voiceText + msgInfo.plateNumber + "," + msgInfo.authTypeStr + ",";
                                }
                                if (ParkConfig.ParkVoice_InPark_BalanceVoice == 1 && (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车 || msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车))
                                {
                                    if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                    {
                                        voiceText = voiceText + "剩余金额" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元,";
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                    {
                                        // The package wording here reads '剩余免费时长', while the
                                        // text-panel branch above says '剩余' with the same minutes.
                                        voiceText = voiceText + "剩余免费时长" + msgInfo.freeTime + "分钟,";
                                    }
                                }
                                else if (msgInfo.authType > 0)
                                {
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        voiceText = voiceText + "有效期至" + msgInfo.vaildTimeStr + ",";
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        // In this path the remaining-days fragment ends with a
                                        // comma, so the ending chosen below starts right after it.
                                        voiceText = voiceText + "剩余" + msgInfo.vaildDay + "天,请尽快延期,";
                                    }
                                }
                                // With the JiaZhangChe option, the spoken ending is the configured
                                // text for one of four authTypeStr values. Any other authTypeStr
                                // adds nothing. Custom entry texts come next, used only when one
                                // is set for the car's kind (temporary, or authType above 0).
                                // Otherwise a default ending is chosen.
                                if (ParkConfig.ParkServer_DingZhi_JiaZhangChe_Open == 1)
                                {
                                    switch (msgInfo.authTypeStr)
                                    {
                                        case "内部车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car1_Text1;
                                            break;
                                        case "来宾车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car2_Text1;
                                            break;
                                        case "家长车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car3_Text1;
                                            break;
                                        case "临时车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car4_Text1;
                                            break;
                                    }
                                }
                                else if ((!string.IsNullOrEmpty(ParkConfig.ParkVoice_Temp_InPark) && msgInfo.authType == 0) || (!string.IsNullOrEmpty(ParkConfig.ParkVoice_Fix_InPark) && msgInfo.authType > 0))
                                {
                                    // Only one custom text is spoken: the temporary one for
                                    // authType 0 and the fixed one otherwise, as set in
                                    // configuration.
                                    if (msgInfo.authType == 0)
                                    {
                                        voiceText += ParkConfig.ParkVoice_Temp_InPark;
                                    }
                                    else
                                    {
                                        voiceText += ParkConfig.ParkVoice_Fix_InPark;
                                    }
                                }
                                else
                                {
                                    if (msgInfo.content != "请等待确认")
                                    {
                                        // Empty content gives '请入场停车', other content gives the
                                        // greeting, and '请等待确认' is spoken itself. No trailing
                                        // comma is trimmed on this path, because the endings carry
                                        // none.
                                        if (string.IsNullOrEmpty(msgInfo.content))
                                        {
                                            voiceText += "请入场停车";
                                        }
                                        else if (ParkConfig.ParkVoice_InPark_NoHYGL != 1)
                                        {
                                            voiceText += "欢迎光临";
                                        }
                                        else
                                        {
                                            voiceText += "请通行";
                                        }
                                    }
                                    else
                                    {
                                        voiceText += msgInfo.content;
                                    }
                                }
                                if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                {
                                    // This hours part starts with a comma because the endings
                                    // above have none.
                                    voiceText = voiceText + ",剩余累计时长" + msgInfo.plateHourStr;
                                }
                                bytes = Encoding.Default.GetBytes(voiceText);
                            }
                            // This log line prints the configured fixed-car entry voice text
                            // whether or not it was used in the payload.
                            HLog.Save(control.cName + "[" + str + "-设置的自定义语音]:" + ParkConfig.ParkVoice_Fix_InPark);
                            // SendVoice receives bytes (text or codes) plus cVoiceType and the
                            // address. In the log that follows, voiceText is empty for panel types
                            // 2 and 3, since only bytes is filled there.
                            HandWare.HandUtil.SendVoice(cameraInfo, control.cPanelType, bytes, control.cVoiceType, control.controlAddress, ref array);
                            HLog.Save(control.cName + "[" + str + "-语音]:" + voiceText + "   " + HandWare.HandUtil.ByteToHexStr(array));
                            // The 200 ms pause separates the voice command from the display
                            // commands that follow on the same lane.
                            DateUtil.Delay(200);
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                // text falls back to the entry time when content is empty. The QY
                                // LCD gets five rows: plate, authTypeStr, two rows chosen by car
                                // state, and row five from text5 or the current time.
                                string text = msgInfo.content;
                                if (string.IsNullOrEmpty(msgInfo.content))
                                {
                                    text = "入场时间:" + msgInfo.inTime;
                                }
                                lines.Add(msgInfo.plateNumber);
                                lines.Add(msgInfo.authTypeStr);
                                if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                {
                                    // Stored-value cars show the balance followed by the content
                                    // or entry time. Package cars show remaining minutes in the
                                    // next branch.
                                    lines.Add("余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                    lines.Add(text);
                                }
                                else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                {
                                    lines.Add("剩余时长:" + msgInfo.freeTime + "分钟");
                                    lines.Add(text);
                                }
                                else if (msgInfo.authType > 0)
                                {
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        lines.Add("有效期至" + msgInfo.vaildTimeStr);
                                        lines.Add(text);
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        lines.Add("有效期剩余" + msgInfo.vaildDay + "天");
                                        lines.Add(text);
                                    }
                                    else
                                    {
                                        lines.Add(text);
                                        // When no balance or validity row applies, the third and
                                        // fourth rows become text and then the configured lcd
                                        // text4.
                                        lines.Add(control.lcd.text4);
                                    }
                                }
                                else
                                {
                                    lines.Add(text);
                                    lines.Add(control.lcd.text4);
                                }
                                // Row five treats only the time placeholder specially. A '当前余位'
                                // setting is shown literally here, unlike in the default refresh.
                                string nowText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                switch (control.lcd.text5)
                                {
                                    case "当前时间":
                                        lines.Add(nowText);
                                        break;
                                    default:
                                        lines.Add(control.lcd.text5);
                                        break;
                                }
                                List<string> fontColors = new List<string>();
                                fontColors.Add(control.lcd.color1);
                                fontColors.Add(control.lcd.color2);
                                fontColors.Add(control.lcd.color3);
                                fontColors.Add(control.lcd.color4);
                                fontColors.Add(control.lcd.color5);
                                // The LCD's disMode settings are passed as font sizes, in row
                                // order.
                                List<string> fontSizes = new List<string>();
                                fontSizes.Add(control.lcd.disMode1);
                                fontSizes.Add(control.lcd.disMode2);
                                fontSizes.Add(control.lcd.disMode3);
                                fontSizes.Add(control.lcd.disMode4);
                                fontSizes.Add(control.lcd.disMode5);
                                // The second argument comes from ParkLCD_QYLCD_Time here. The
                                // after-exit and fixed-car exit cases pass 5 instead.
                                QYLCDUtil.SendLcdDInfoRtime(cameraInfo, ParkConfig.ParkLCD_QYLCD_Time, lines, fontColors, fontSizes, false);
                                // lines are cleared so the LED section below starts empty. The LCD
                                // and Android LCD are alternatives, so only one of them receives
                                // this message.
                                lines.Clear();
                            }
                            else if (ParkConfig.ParkLCD_OpenAndroidLCD == 1 && control.controlOther.openLCD2 == 1 && control.lcd != null)
                            {
                                // The Android LCD's system text follows the greeting rule of the
                                // voice: the greeting or its NoHYGL variant, or '请等待确认' itself.
                                string sysText = "";
                                if (msgInfo.content != "请等待确认")
                                {
                                    if (ParkConfig.ParkVoice_InPark_NoHYGL != 1)
                                    {
                                        sysText += "欢迎光临";
                                    }
                                    else
                                    {
                                        sysText += "请通行";
                                    }
                                }
                                else
                                {
                                    sysText += msgInfo.content;
                                }
                                List<string> lcdLines = new List<string>();
                                // Each of the five rows comes from GetMsgNumberToStr, given that
                                // row's androidLCDDetail setting and lcd text, the system text,
                                // msgInfo and cIOType. The five results are sent together,
                                // addressed by lcdDeviceMac.
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail1, control.lcd.text1, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail2, control.lcd.text2, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail3, control.lcd.text3, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail4, control.lcd.text4, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail5, control.lcd.text5, sysText, msgInfo, control.cIOType));
                                Park_charge.unit.AndroidLCD.AndroidLCDUtil.SendInOutMsg(lcdLines, control.controlOther.lcdDeviceMac, control.cName);
                            }
                            // lines are cleared again because only the QY LCD branch clears it
                            // itself.
                            lines.Clear();
                            // LED rows for entry. Every LED type handled here writes a default
                            // into msgInfo.content when it is empty: the entry time for types 2
                            // and 4, authTypeStr for type 5, and '欢迎光临' for types 6 and 7. That
                            // change stays on msgInfo after Send returns.
                            switch (control.cLedType)
                            {
                                case 2:
                                    // Example: an empty content with inTime set becomes '入场时间:'
                                    // plus inTime. It shows on row two when no balance, validity
                                    // or hours row applies.
                                    if (string.IsNullOrEmpty(msgInfo.content))
                                    {
                                        msgInfo.content = "入场时间:" + msgInfo.inTime;
                                    }
                                    lines.Add(msgInfo.plateNumber + " " + msgInfo.authTypeStr);
                                    // For type 2 the accumulated-hours row comes before balance
                                    // and validity. The type 5 branch below has no hours row.
                                    if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                    {
                                        lines.Add("剩余累计时长" + msgInfo.plateHourStr);
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                    {
                                        // Stored-value and package rows add the content after a
                                        // comma, so a type 2 panel shows the balance and the
                                        // content or entry time on one row.
                                        lines.Add("余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元," + msgInfo.content);
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                    {
                                        lines.Add("剩余时长:" + msgInfo.freeTime + "分钟," + msgInfo.content);
                                    }
                                    else if (msgInfo.authType > 0)
                                    {
                                        if (ParkConfig.ParkVoice_FixValidTime == 1)
                                        {
                                            lines.Add("有效期至" + msgInfo.vaildTimeStr);
                                        }
                                        else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                        {
                                            lines.Add("有效期剩余" + msgInfo.vaildDay + "天");
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.content);
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.content);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 5:
                                    if (string.IsNullOrEmpty(msgInfo.content))
                                    {
                                        // Type 5 falls back to authTypeStr for empty content, so
                                        // row two repeats the car class when nothing else applies.
                                        msgInfo.content = msgInfo.authTypeStr;
                                    }
                                    lines.Add(msgInfo.plateNumber);
                                    if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                    {
                                        lines.Add("余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元," + msgInfo.content);
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                    {
                                        lines.Add("剩余时长:" + msgInfo.freeTime + "分钟," + msgInfo.content);
                                    }
                                    else if (msgInfo.authType > 0)
                                    {
                                        if (ParkConfig.ParkVoice_FixValidTime == 1)
                                        {
                                            lines.Add("有效期至" + msgInfo.vaildTimeStr);
                                        }
                                        else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                        {
                                            lines.Add("有效期剩余" + msgInfo.vaildDay + "天");
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.content);
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.content);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 6:
                                    if (string.IsNullOrEmpty(msgInfo.content))
                                    {
                                        msgInfo.content = "欢迎光临";
                                    }
                                    // The plate and content are joined with no separator, for
                                    // example 'AB123欢迎光临'.
                                    lines.Add(msgInfo.plateNumber + msgInfo.content);
                                    colors.Add(control.led.color1);
                                    modes.Add(control.led.disMode1);
                                    break;
                                case 7:
                                    if (string.IsNullOrEmpty(msgInfo.content))
                                    {
                                        msgInfo.content = "欢迎光临";
                                    }
                                    lines.Add(msgInfo.plateNumber + msgInfo.content);
                                    colors.Add(control.led.color1);
                                    modes.Add(control.led.disMode1);
                                    break;
                                case 4:
                                    if (string.IsNullOrEmpty(msgInfo.content))
                                    {
                                        msgInfo.content = "入场时间:" + msgInfo.inTime;
                                    }
                                    // A control.cLEDRelation of 1 gives a fixed order: plate,
                                    // authTypeStr, content, text4, with no balance or validity.
                                    // Otherwise rows three and four depend on the options and the
                                    // car state, tested in this order: hours, stored value,
                                    // package, validity.
                                    if (control.cLEDRelation == 1)
                                    {
                                        lines.Add(msgInfo.plateNumber);
                                        lines.Add(msgInfo.authTypeStr);
                                        lines.Add(msgInfo.content);
                                        lines.Add(control.led.text4);
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber);
                                        lines.Add(msgInfo.authTypeStr);
                                        if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                        {
                                            lines.Add("剩余累计时长" + msgInfo.plateHourStr);
                                            lines.Add(msgInfo.content);
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                        {
                                            lines.Add("余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                            lines.Add(msgInfo.content);
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                        {
                                            lines.Add("剩余时长:" + msgInfo.freeTime + "分钟");
                                            lines.Add(msgInfo.content);
                                        }
                                        else if (msgInfo.authType > 0)
                                        {
                                            if (ParkConfig.ParkVoice_FixValidTime == 1)
                                            {
                                                lines.Add("有效期至" + msgInfo.vaildTimeStr);
                                                lines.Add(msgInfo.content);
                                            }
                                            else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                            {
                                                lines.Add("有效期剩余" + msgInfo.vaildDay + "天");
                                                lines.Add(msgInfo.content);
                                            }
                                            else
                                            {
                                                lines.Add(msgInfo.content);
                                                lines.Add(control.led.text4);
                                            }
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.content);
                                            lines.Add(control.led.text4);
                                        }
                                    }
                                    // Four colours and modes match the four rows built in either
                                    // relation branch.
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    colors.Add(control.led.color3);
                                    colors.Add(control.led.color4);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    modes.Add(control.led.disMode3);
                                    modes.Add(control.led.disMode4);
                                    // The eight-row extension works as in the default refresh:
                                    // texts and colours five to eight, with modes reusing disMode1
                                    // to disMode4.
                                    if (control.small_cLedType == 8 && cLEDRelation == 0)
                                    {
                                        lines.Add(control.led.text5);
                                        lines.Add(control.led.text6);
                                        lines.Add(control.led.text7);
                                        lines.Add(control.led.text8);
                                        colors.Add(control.led.color5);
                                        colors.Add(control.led.color6);
                                        colors.Add(control.led.color7);
                                        colors.Add(control.led.color8);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        modes.Add(control.led.disMode3);
                                        modes.Add(control.led.disMode4);
                                    }
                                    break;
                            }
                            // DisplayFreeTime is stamped before and after SendLED, so the lane
                            // ends with the time the rows finished sending.
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            for (int i = 0; i < lines.Count; i++)
                            {
                                HLog.Save($"{control.cName}[{str}]:第{i + 1}行:{lines[i]}");
                            }
                            HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                            HLog.Save(control.cName + "[" + str + "-显示屏]:" + HandWare.HandUtil.ByteToHexStr(array));
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            break;
                        // Voice-only prompt. With the JiaZhangChe option, the four listed
                        // authTypeStr values suppress it entirely. Other values, and all cars when
                        // the option is off, still get the prompt.
                        case MSG_TYPE.请入场停车语音:
                            {
                                bool sendVoice = true;
                                if (ParkConfig.ParkServer_DingZhi_JiaZhangChe_Open == 1)
                                {
                                    switch (msgInfo.authTypeStr)
                                    {
                                        case "内部车":
                                            sendVoice = false;
                                            break;
                                        case "来宾车":
                                            sendVoice = false;
                                            break;
                                        case "家长车":
                                            sendVoice = false;
                                            break;
                                        case "临时车":
                                            sendVoice = false;
                                            break;
                                    }
                                }
                                if (sendVoice)
                                {
                                    if (control.cVoiceType != 1)
                                    {
                                        // Panel types 1, 4 and 5, and cVoiceType 1, speak the
                                        // text. Types 2 and 3 get the single code 20. Any other
                                        // panel type leaves bytes null, and SendVoice still
                                        // receives that.
                                        switch (control.cPanelType)
                                        {
                                            case 1:
                                            case 4:
                                            case 5:
                                                voiceText = "请入场停车";
                                                bytes = Encoding.Default.GetBytes(voiceText);
                                                break;
                                            case 2:
                                            case 3:
                                                bytes = new byte[1];
                                                bytes[0] = 20;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        voiceText = "请入场停车";
                                        bytes = Encoding.Default.GetBytes(voiceText);
                                    }
                                    HandWare.HandUtil.SendVoice(cameraInfo, control.cPanelType, bytes, control.cVoiceType, control.controlAddress, ref array);
                                    HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                                }
                                break;
                            }
                        // Pre-exit announcement with the fee. It follows the entry sequence: QY
                        // LCD audio, voice, a 200 ms pause, one of two LCDs, then LED rows. Here
                        // the LED send is also gated by CheckQrCode.
                        case MSG_TYPE.出场前显示和语音:
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                LcdRTAudioPlayInfo lcdRTAudioPlayInfo = new LcdRTAudioPlayInfo();
                                List<byte> playMode = new List<byte>();
                                if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                {
                                    playMode.Add(1);
                                    lcdRTAudioPlayInfo.plateNumber = msgInfo.plateNumber.Replace("卡", "");
                                }
                                // When a charge is due, modes 2 and 16 are added, with the money
                                // rounded to two decimals, multiplied by 10 and truncated by the
                                // int cast, plus whole parking hours. Example: 12.345 rounds to
                                // 12.34 (ties go to even), ×10 gives 123.4, and 123 is sent. A
                                // parkHour of 2.9 is sent as 2.
                                if (msgInfo.payCharge)
                                {
                                    playMode.Add(2);
                                    lcdRTAudioPlayInfo.money = (int)(Math.Round(msgInfo.money, 2) * 10m);
                                    playMode.Add(16);
                                    lcdRTAudioPlayInfo.totaltime = (int)msgInfo.parkHour;
                                }
                                lcdRTAudioPlayInfo.ucPlayMode = playMode.ToArray();
                                QYLCDUtil.SendLcdRTAudioPlay(cameraInfo, lcdRTAudioPlayInfo);
                            }
                            if (control.cVoiceType != 1)
                            {
                                switch (control.cPanelType)
                                {
                                    case 1:
                                    case 4:
                                    case 5:
                                        {
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                voiceText = voiceText + msgInfo.plateNumber.Replace("卡", "") + ",";
                                            }
                                            // A car with no entry record speaks only the plate and
                                            // '此卡未入场'. None of the class, hours, balance or fee
                                            // parts are added.
                                            if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未入场车)
                                            {
                                                voiceText += "此卡未入场,";
                                            }
                                            else
                                            {
                                                if (ParkConfig.ParkVoice_Park_AuthName == 1)
                                                {
                                                    // On exit, the 异地卡临时车 state is also spoken as
                                                    // temporary, even when authType is above 0.
                                                    if (msgInfo.authType == 0 || msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.异地卡临时车)
                                                    {
                                                        voiceText += "临时车,";
                                                    }
                                                    else if (msgInfo.isVIP)
                                                    {
                                                        voiceText += "贵宾车,";
                                                    }
                                                    else
                                                    {
                                                        voiceText += "月租车,";
                                                    }
                                                }
                                                // Parking time is spoken from parkHourStr as given,
                                                // so its wording depends on how that string was
                                                // built.
                                                if (ParkConfig.ParkVoice_Park_ParkHour == 1)
                                                {
                                                    voiceText = voiceText + "停车" + msgInfo.parkHourStr + ",";
                                                }
                                                // Exit balance voice checks stored value first, then
                                                // package time, then accumulated hours, so a car
                                                // gets at most one of the three.
                                                if (ParkConfig.ParkVoice_OutPark_BalanceVoice == 1)
                                                {
                                                    if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                                    {
                                                        voiceText = voiceText + "剩余金额" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元,";
                                                    }
                                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                                    {
                                                        voiceText = voiceText + "剩余时间:" + msgInfo.freeTime + "分钟,";
                                                    }
                                                    else if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                                    {
                                                        voiceText = voiceText + "剩余累计时长" + msgInfo.plateHourStr + ",";
                                                    }
                                                }
                                                if (msgInfo.payCharge)
                                                {
                                                    // With ParkVoice_Park_0Yuan at 0, a zero fee is not
                                                    // mentioned at all. Otherwise the fee is spoken, and
                                                    // any amount of 0 or below is spoken as 0.
                                                    if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                                    {
                                                        voiceText += "";
                                                    }
                                                    else
                                                    {
                                                        voiceText = voiceText + "请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,";
                                                    }
                                                }
                                            }
                                            // Replace removes every '.00', so an amount carrying
                                            // two zero decimals is spoken without them:
                                            // '请交费5.00元,' becomes '请交费5元,'. It works on the whole
                                            // text, so '12.50' stays as it is and a balance shown
                                            // as '30.00' also becomes '30'.
                                            voiceText = voiceText.Replace(".00", "");
                                            if (!string.IsNullOrEmpty(voiceText) && voiceText.Length > 1)
                                            {
                                                voiceText = voiceText.Substring(0, voiceText.Length - 1);
                                            }
                                            bytes = Encoding.Default.GetBytes(voiceText);
                                            break;
                                        }
                                    case 2:
                                    case 3:
                                        {
                                            List<byte> voiceBytes = new List<byte>();
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                // plateBytes is only filled when plate announcement is
                                                // on, and the loop below is guarded by the same
                                                // flag.
                                                plateBytes = Encoding.Default.GetBytes(msgInfo.plateNumber);
                                            }
                                            // The balance and fee encodings are computed here and
                                            // appended later under the same conditions that
                                            // created them. So each loop below reads an array that
                                            // was assigned for this message.
                                            byte[] fixVoiceFeeByFK = null;
                                            byte[] fixVoiceMoneyByFK = null;
                                            if (ParkConfig.ParkVoice_OutPark_BalanceVoice == 1 && msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                            {
                                                fixVoiceMoneyByFK = HandWare.HandUtil.GetFixVoiceMoneyByFK((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m);
                                            }
                                            if (msgInfo.payCharge)
                                            {
                                                fixVoiceFeeByFK = HandWare.HandUtil.GetFixVoiceMoneyByFK((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m);
                                            }
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                for (int j = 0; j < plateBytes.Length; j++)
                                                {
                                                    voiceBytes.Add(plateBytes[j]);
                                                }
                                            }
                                            // A car with no entry record gets the plate bytes and
                                            // one code only. Balance and fee are skipped even when
                                            // computed above.
                                            if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未入场车)
                                            {
                                                voiceBytes.Add(6);
                                            }
                                            else
                                            {
                                                if (ParkConfig.ParkVoice_Park_AuthName == 1)
                                                {
                                                    if (msgInfo.authType == 0)
                                                    {
                                                        voiceBytes.Add(33);
                                                    }
                                                    else
                                                    {
                                                        voiceBytes.Add(34);
                                                    }
                                                }
                                                if (ParkConfig.ParkVoice_OutPark_BalanceVoice == 1 && msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                                {
                                                    voiceBytes.Add(61);
                                                    // As on entry, the balance encoding is copied from
                                                    // its second element.
                                                    for (int j = 1; j < fixVoiceMoneyByFK.Length; j++)
                                                    {
                                                        voiceBytes.Add(fixVoiceMoneyByFK[j]);
                                                    }
                                                }
                                                if (msgInfo.payCharge)
                                                {
                                                    if (!(ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m))
                                                    {
                                                        // The fee encoding is copied from element 0, unlike
                                                        // the balance. A zero fee with ParkVoice_Park_0Yuan
                                                        // at 0 adds nothing.
                                                        for (int j = 0; j < fixVoiceFeeByFK.Length; j++)
                                                        {
                                                            voiceBytes.Add(fixVoiceFeeByFK[j]);
                                                        }
                                                    }
                                                }
                                            }
                                            bytes = voiceBytes.ToArray();
                                            // This code path adds a 300 ms pause before SendVoice.
                                            // The text path for panel types 1, 4 and 5 does not.
                                            DateUtil.Delay(300);
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // For the 占车位 state, the content is spoken alone, without the
                                // plate or the trailing-comma trim.
                                if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.占车位)
                                {
                                    voiceText = msgInfo.content;
                                }
                                else
                                {
                                    // Custom exit texts, when set for the car's kind, are spoken
                                    // first, before the plate.
                                    if ((!string.IsNullOrEmpty(ParkConfig.ParkVoice_Temp_OutPark) && msgInfo.authType == 0) || (!string.IsNullOrEmpty(ParkConfig.ParkVoice_Fix_OutPark) && msgInfo.authType > 0))
                                    {
                                        if (msgInfo.authType == 0)
                                        {
                                            voiceText = voiceText + ParkConfig.ParkVoice_Temp_OutPark + ",";
                                        }
                                        else
                                        {
                                            voiceText = voiceText + ParkConfig.ParkVoice_Fix_OutPark + ",";
                                        }
                                    }
                                    if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                    {
                                        voiceText = voiceText + msgInfo.plateNumber + ",";
                                    }
                                    if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未入场车)
                                    {
                                        voiceText += "此车未入场,";
                                    }
                                    else
                                    {
                                        if (ParkConfig.ParkVoice_Park_AuthName == 1)
                                        {
                                            // On this path the class is spoken as authTypeStr, so
                                            // 异地卡临时车 is not mapped to temporary here.
                                            voiceText = voiceText + msgInfo.authTypeStr + ",";
                                        }
                                        if (ParkConfig.ParkVoice_Park_ParkHour == 1)
                                        {
                                            voiceText = voiceText + "停车" + msgInfo.parkHourStr + ",";
                                        }
                                        if (ParkConfig.ParkVoice_OutPark_BalanceVoice == 1)
                                        {
                                            if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                            {
                                                voiceText = voiceText + "剩余金额" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元,";
                                            }
                                            else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                            {
                                                voiceText = voiceText + "剩余免费时长:" + msgInfo.freeTime + "分钟,";
                                            }
                                            else if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                            {
                                                voiceText = voiceText + "剩余累计时长" + msgInfo.plateHourStr + ",";
                                            }
                                        }
                                        if (msgInfo.payCharge)
                                        {
                                            // Unlike the panel text path, a suppressed zero fee is
                                            // spoken here as '无需缴费'. The comma after it is removed
                                            // by the trim below if it is last.
                                            if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                            {
                                                voiceText += "无需缴费,";
                                            }
                                            else
                                            {
                                                voiceText = voiceText + "请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,";
                                            }
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(voiceText) && voiceText.Length > 1)
                                    {
                                        voiceText = voiceText.Substring(0, voiceText.Length - 1);
                                    }
                                }
                                bytes = Encoding.Default.GetBytes(voiceText);
                            }
                            // bytes is null here for panel types other than 1 to 5 when cVoiceType
                            // is not 1, and SendVoice receives that.
                            HandWare.HandUtil.SendVoice(cameraInfo, control.cPanelType, bytes, control.cVoiceType, control.controlAddress, ref array);
                            HLog.Save(control.cName + "[" + str + "-语音]:" + HandWare.HandUtil.ByteToHexStr(array));
                            DateUtil.Delay(200);
                            // QY LCD exit rows: plate, a fee or state row, parking time, exit
                            // time, and row five from text5 or the clock, five in all.
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                lines.Add(msgInfo.plateNumber);
                                if (msgInfo.payCharge)
                                {
                                    if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                    {
                                        // A stored-value car with a charge shows the fee and
                                        // balance on one row. A charge with a zero fee still shows
                                        // '请交费0元' here, since no zero-fee rule applies on the LCD.
                                        lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                    }
                                    else
                                    {
                                        lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                    }
                                }
                                else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                {
                                    lines.Add(msgInfo.authTypeStr + ",余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                }
                                else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未入场车)
                                {
                                    lines.Add("未入场车");
                                }
                                else
                                {
                                    lines.Add(msgInfo.authTypeStr);
                                }
                                lines.Add("停车时长:" + msgInfo.parkHourStr);
                                lines.Add("出场时间:" + msgInfo.outTime);
                                string nowText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                switch (control.lcd.text5)
                                {
                                    case "当前时间":
                                        lines.Add(nowText);
                                        break;
                                    default:
                                        lines.Add(control.lcd.text5);
                                        break;
                                }
                                List<string> fontColors = new List<string>();
                                fontColors.Add(control.lcd.color1);
                                fontColors.Add(control.lcd.color2);
                                fontColors.Add(control.lcd.color3);
                                fontColors.Add(control.lcd.color4);
                                fontColors.Add(control.lcd.color5);
                                List<string> fontSizes = new List<string>();
                                fontSizes.Add(control.lcd.disMode1);
                                fontSizes.Add(control.lcd.disMode2);
                                fontSizes.Add(control.lcd.disMode3);
                                fontSizes.Add(control.lcd.disMode4);
                                fontSizes.Add(control.lcd.disMode5);
                                QYLCDUtil.SendLcdDInfoRtime(cameraInfo, ParkConfig.ParkLCD_QYLCD_Time, lines, fontColors, fontSizes, false);
                                lines.Clear();
                            }
                            else if (ParkConfig.ParkLCD_OpenAndroidLCD == 1 && control.controlOther.openLCD2 == 1 && control.lcd != null)
                            {
                                // The Android LCD gets '请扫码支付' as its system text on every
                                // pre-exit message, whether or not a charge is due. Unlike the
                                // entry case, there is no extra Clear here, and lines is still
                                // empty because only the QY branch fills it.
                                string sysText = "请扫码支付";
                                List<string> contentList = new List<string>();
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail1, control.lcd.text1, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail2, control.lcd.text2, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail3, control.lcd.text3, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail4, control.lcd.text4, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail5, control.lcd.text5, sysText, msgInfo, control.cIOType));
                                Park_charge.unit.AndroidLCD.AndroidLCDUtil.SendInOutMsg(contentList, control.controlOther.lcdDeviceMac, control.cName);
                            }
                            // LED rows for exit. Types 2 and 5 share the same second-row rules.
                            // With zero-fee suppression, '缴费完成或未产生费用' is shown, followed by the
                            // balance or free time when those apply.
                            switch (control.cLedType)
                            {
                                case 2:
                                    // Row one joins the plate and parking time with a space. Type
                                    // 5 puts the plate alone on row one instead.
                                    lines.Add(msgInfo.plateNumber + " 停车时长:" + msgInfo.parkHourStr);
                                    if (msgInfo.payCharge)
                                    {
                                        if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                        {
                                            if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                            {
                                                lines.Add("缴费完成或未产生费用,余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                            }
                                            else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                            {
                                                lines.Add("缴费完成或未产生费用,免费时间:" + msgInfo.freeTime + "分钟");
                                            }
                                            else
                                            {
                                                lines.Add("缴费完成或未产生费用");
                                            }
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                        {
                                            lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                        {
                                            lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,免费时间:" + msgInfo.freeTime + "分钟");
                                        }
                                        else
                                        {
                                            lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                        }
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",免费时间:" + msgInfo.freeTime + "分钟");
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未入场车)
                                    {
                                        lines.Add("未入场车");
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.占车位)
                                    {
                                        // For the 占车位 state the content becomes the second row.
                                        // Type 4 with relation 1 shows a fixed text instead.
                                        lines.Add(msgInfo.content);
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.authTypeStr);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 5:
                                    lines.Add(msgInfo.plateNumber);
                                    if (msgInfo.payCharge)
                                    {
                                        if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                        {
                                            if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                            {
                                                lines.Add("缴费完成或未产生费用,余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                            }
                                            else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                            {
                                                lines.Add("缴费完成或未产生费用,免费时间:" + msgInfo.freeTime + "分钟");
                                            }
                                            else
                                            {
                                                lines.Add("缴费完成或未产生费用");
                                            }
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                        {
                                            lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                        {
                                            lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,免费时间:" + msgInfo.freeTime + "分钟");
                                        }
                                        else
                                        {
                                            lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                        }
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",免费时间:" + msgInfo.freeTime + "分钟");
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未入场车)
                                    {
                                        lines.Add("未入场车");
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.占车位)
                                    {
                                        lines.Add(msgInfo.content);
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.authTypeStr);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 6:
                                    {
                                        // Types 6 and 7 put plate and fee on one row. After the
                                        // fee, any '.00' is removed, so 8.00 shows as 8. Without a
                                        // charge, '无需缴费' is added.
                                        string item = msgInfo.plateNumber;
                                        if (msgInfo.payCharge)
                                        {
                                            item = item + "交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元";
                                            item = item.Replace(".00", "");
                                        }
                                        else
                                        {
                                            item += "无需缴费";
                                        }
                                        lines.Add(item);
                                        colors.Add(control.led.color1);
                                        modes.Add(control.led.disMode1);
                                        break;
                                    }
                                case 7:
                                    {
                                        string item = msgInfo.plateNumber;
                                        if (msgInfo.payCharge)
                                        {
                                            item = item + "交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元";
                                            item = item.Replace(".00", "");
                                        }
                                        else
                                        {
                                            item += "无需缴费";
                                        }
                                        lines.Add(item);
                                        colors.Add(control.led.color1);
                                        modes.Add(control.led.disMode1);
                                        break;
                                    }
                                case 4:
                                    // With control.cLEDRelation 1 the rows are text1, parking
                                    // time, plate, and a fee or state row. Otherwise they are
                                    // plate, fee or state row, parking time and exit time. Both
                                    // layouts fill four rows for the four colours.
                                    if (control.cLEDRelation == 1)
                                    {
                                        lines.Add(control.led.text1);
                                        lines.Add("停车时长:" + msgInfo.parkHourStr);
                                        lines.Add(msgInfo.plateNumber);
                                        if (msgInfo.payCharge)
                                        {
                                            if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                            {
                                                if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                                {
                                                    lines.Add("缴费完成或未产生费用,余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                                }
                                                else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                                {
                                                    lines.Add("缴费完成或未产生费用,免费时间:" + msgInfo.freeTime + "分钟");
                                                }
                                                else
                                                {
                                                    lines.Add("缴费完成或未产生费用");
                                                }
                                            }
                                            else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                            {
                                                lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                            }
                                            else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                            {
                                                lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,免费时间:" + msgInfo.freeTime + "分钟");
                                            }
                                            else
                                            {
                                                lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                            }
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",免费时间:" + msgInfo.freeTime + "分钟");
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未入场车)
                                        {
                                            lines.Add("未入场车");
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.占车位)
                                        {
                                            lines.Add("家长车超时出场");
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.authTypeStr);
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber);
                                        if (msgInfo.payCharge)
                                        {
                                            if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                            {
                                                if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                                {
                                                    lines.Add("缴费完成或未产生费用,余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                                }
                                                else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                                {
                                                    lines.Add("缴费完成或未产生费用,免费时间:" + msgInfo.freeTime + "分钟");
                                                }
                                                else
                                                {
                                                    lines.Add("缴费完成或未产生费用");
                                                }
                                            }
                                            else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                            {
                                                lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                            }
                                            else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                            {
                                                lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,免费时间:" + msgInfo.freeTime + "分钟");
                                            }
                                            else
                                            {
                                                lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                            }
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",余额:" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元");
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",免费时间:" + msgInfo.freeTime + "分钟");
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未入场车)
                                        {
                                            lines.Add("未入场车");
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.占车位)
                                        {
                                            lines.Add(msgInfo.content);
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.authTypeStr);
                                        }
                                        // Parking and exit times close the non-relation layout, so
                                        // the fee row is always second.
                                        lines.Add("停车时长:" + msgInfo.parkHourStr);
                                        lines.Add("出场时间:" + msgInfo.outTime);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    colors.Add(control.led.color3);
                                    colors.Add(control.led.color4);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    modes.Add(control.led.disMode3);
                                    modes.Add(control.led.disMode4);
                                    if (control.small_cLedType == 8 && cLEDRelation == 0)
                                    {
                                        lines.Add(control.led.text5);
                                        lines.Add(control.led.text6);
                                        lines.Add(control.led.text7);
                                        lines.Add(control.led.text8);
                                        colors.Add(control.led.color5);
                                        colors.Add(control.led.color6);
                                        colors.Add(control.led.color7);
                                        colors.Add(control.led.color8);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        modes.Add(control.led.disMode3);
                                        modes.Add(control.led.disMode4);
                                    }
                                    break;
                            }
                            // The LED rows are sent only when CheckQrCode returns true for this
                            // index. When it returns false, the rows are built but neither logged
                            // nor sent, and DisplayFreeTime is still stamped below.
                            if (CheckQrCode(control.index))
                            {
                                MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                                for (int i = 0; i < lines.Count; i++)
                                {
                                    HLog.Save($"{control.cName}[{str}]:第{i + 1}行:{lines[i]}");
                                }
                                HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                                HLog.Save(control.cName + "[" + str + "-显示屏]:" + HandWare.HandUtil.ByteToHexStr(array));
                            }
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            break;
                        // After-exit farewell. When the QY LCD is on, a QR-code command with a
                        // fixed address is sent after 500 ms, then audio mode 4, then a 300 ms
                        // pause before the voice payload is built.
                        case MSG_TYPE.出场后显示和语音:
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                                {
                                    // The 500 ms wait comes before the QR-code command, so it adds
                                    // to the 300 ms after the audio command. The QY path holds up
                                    // this case by at least 800 ms.
                                    DateUtil.Delay(500);
                                    QYLCDUtil.SendLcdShowQRCode(cameraInfo, "https://www.baidu.com/", 1, 0);
                                }
                                LcdRTAudioPlayInfo lcdRTAudioPlayInfo = new LcdRTAudioPlayInfo();
                                List<byte> playMode = new List<byte>();
                                playMode.Add(4);
                                lcdRTAudioPlayInfo.ucPlayMode = playMode.ToArray();
                                QYLCDUtil.SendLcdRTAudioPlay(cameraInfo, lcdRTAudioPlayInfo);
                                DateUtil.Delay(300);
                            }
                            if (control.cVoiceType != 1)
                            {
                                switch (control.cPanelType)
                                {
                                    case 1:
                                    case 4:
                                    case 5:
                                        {
                                            // The panel text speech here is the plate, unless
                                            // plate announcement is off, followed by '祝您一路平安',
                                            // with no fee or balance.
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                voiceText = voiceText + msgInfo.plateNumber.Replace("卡", "") + ",";
                                            }
                                            voiceText += "祝您一路平安";
                                            bytes = Encoding.Default.GetBytes(voiceText);
                                            break;
                                        }
                                    case 2:
                                    case 3:
                                        {
                                            List<byte> voiceBytes = new List<byte>();
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                plateBytes = Encoding.Default.GetBytes(msgInfo.plateNumber);
                                                for (int j = 0; j < plateBytes.Length; j++)
                                                {
                                                    voiceBytes.Add(plateBytes[j]);
                                                }
                                            }
                                            byte[] fixVoiceFeeByFK = null;
                                            // Every outcome adds code 2. A charge that is not
                                            // suppressed adds code 2, code 106 and the fee
                                            // encoding copied from its second element.
                                            if (msgInfo.payCharge)
                                            {
                                                if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                                {
                                                    voiceBytes.Add(2);
                                                }
                                                else
                                                {
                                                    fixVoiceFeeByFK = HandWare.HandUtil.GetFixVoiceMoneyByFK((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m);
                                                    voiceBytes.Add(2);
                                                    voiceBytes.Add(106);
                                                    for (int j = 1; j < fixVoiceFeeByFK.Length; j++)
                                                    {
                                                        voiceBytes.Add(fixVoiceFeeByFK[j]);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                voiceBytes.Add(2);
                                            }
                                            bytes = voiceBytes.ToArray();
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // With cVoiceType 1 the text is plate and authTypeStr, an optional
                                // balance or package time, then the paid amount for a charge that
                                // is not suppressed, ending with the farewell. Example: plate
                                // 'AB123', 临时车, fee 10 gives 'AB123,临时车,已交费10元,祝您一路平安'.
                                if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                {
                                    voiceText = voiceText + msgInfo.plateNumber + "," + msgInfo.authTypeStr + ",";
                                }
                                if (ParkConfig.ParkVoice_OutPark_BalanceVoice == 1)
                                {
                                    if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                    {
                                        voiceText = voiceText + "剩余金额" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元,";
                                    }
                                    else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                    {
                                        voiceText = voiceText + "剩余免费时长" + msgInfo.freeTime + "分钟,";
                                    }
                                }
                                if (msgInfo.payCharge)
                                {
                                    if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                    {
                                        voiceText += "祝您一路平安";
                                    }
                                    else
                                    {
                                        voiceText = voiceText + "已交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,祝您一路平安";
                                    }
                                }
                                else
                                {
                                    voiceText += "祝您一路平安";
                                }
                                bytes = Encoding.Default.GetBytes(voiceText);
                            }
                            HandWare.HandUtil.SendVoice(cameraInfo, control.cPanelType, bytes, control.cVoiceType, control.controlAddress, ref array);
                            HLog.Save(control.cName + "[" + str + "-语音]:" + HandWare.HandUtil.ByteToHexStr(array));
                            // Two 200 ms pauses in a row, plus a third inside the QY LCD branch,
                            // put 400 to 600 ms between the voice send and the displays.
                            DateUtil.Delay(200);
                            DateUtil.Delay(200);
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                DateUtil.Delay(200);
                                lines.Add(msgInfo.plateNumber);
                                if (msgInfo.payCharge)
                                {
                                    // The paid amount is shown from money, with 0 or below shown
                                    // as 0. Without a charge the row reads '缴费完成或未产生费用'.
                                    lines.Add("已支付" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                }
                                else
                                {
                                    lines.Add("缴费完成或未产生费用");
                                }
                                lines.Add("停车时长:" + msgInfo.parkHourStr);
                                lines.Add("出场时间:" + msgInfo.outTime);
                                string nowText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                switch (control.lcd.text5)
                                {
                                    case "当前时间":
                                        lines.Add(nowText);
                                        break;
                                    default:
                                        lines.Add(control.lcd.text5);
                                        break;
                                }
                                List<string> fontColors = new List<string>();
                                fontColors.Add(control.lcd.color1);
                                fontColors.Add(control.lcd.color2);
                                fontColors.Add(control.lcd.color3);
                                fontColors.Add(control.lcd.color4);
                                fontColors.Add(control.lcd.color5);
                                List<string> fontSizes = new List<string>();
                                fontSizes.Add(control.lcd.disMode1);
                                fontSizes.Add(control.lcd.disMode2);
                                fontSizes.Add(control.lcd.disMode3);
                                fontSizes.Add(control.lcd.disMode4);
                                fontSizes.Add(control.lcd.disMode5);
                                // These rows use 5 as the second argument rather than
                                // ParkLCD_QYLCD_Time.
                                QYLCDUtil.SendLcdDInfoRtime(cameraInfo, 5, lines, fontColors, fontSizes, false);
                                lines.Clear();
                            }
                            else if (ParkConfig.ParkLCD_OpenAndroidLCD == 1 && control.controlOther.openLCD2 == 1 && control.lcd != null)
                            {
                                string sysText = "";
                                if (msgInfo.payCharge)
                                {
                                    // The system text reads as paid only when this message carries
                                    // a charge. Otherwise it is the farewell alone.
                                    sysText = "支付成功,祝您一路平安";
                                }
                                else
                                {
                                    sysText = "祝您一路平安";
                                }
                                List<string> contentList = new List<string>();
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail1, control.lcd.text1, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail2, control.lcd.text2, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail3, control.lcd.text3, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail4, control.lcd.text4, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail5, control.lcd.text5, sysText, msgInfo, control.cIOType));
                                // Any Android row whose text contains '请缴费' is rewritten to '已缴费'.
                                // A row configured with the fee prompt therefore reads as paid
                                // after exit.
                                for (int i = 0; i < contentList.Count; i++)
                                {
                                    if (contentList[i].Contains("请缴费"))
                                    {
                                        contentList[i] = contentList[i].Replace("请缴费", "已缴费");
                                    }
                                }
                                Park_charge.unit.AndroidLCD.AndroidLCDUtil.SendInOutMsg(contentList, control.controlOther.lcdDeviceMac, control.cName);
                            }
                            // pleaseContactInformation collects a balance or package-time suffix,
                            // starting with a comma, for types 2 and 4, and stays empty otherwise.
                            // Example: a stored-value balance of 25 with balance voice on gives
                            // ',剩余金额25元'.
                            string pleaseContactInformation = "";
                            switch (control.cLedType)
                            {
                                case 2:
                                    lines.Add(msgInfo.plateNumber + " 停车时长:" + msgInfo.parkHourStr);
                                    if (ParkConfig.ParkVoice_OutPark_BalanceVoice == 1)
                                    {
                                        if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                        {
                                            pleaseContactInformation = pleaseContactInformation + ",剩余金额" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元";
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                        {
                                            pleaseContactInformation = pleaseContactInformation + ",剩余时长" + msgInfo.freeTime + "分钟";
                                        }
                                    }
                                    if (msgInfo.payCharge)
                                    {
                                        if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                        {
                                            lines.Add("祝您一路平安" + pleaseContactInformation);
                                        }
                                        else
                                        {
                                            lines.Add("已支付" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元" + pleaseContactInformation);
                                        }
                                    }
                                    else if (msgInfo.preMoney > 0m)
                                    {
                                        lines.Add("已支付" + ((msgInfo.preMoney > 0m) ? Math.Round(msgInfo.preMoney, 2) : 0m) + "元" + pleaseContactInformation);
                                    }
                                    else
                                    {
                                        lines.Add("祝您一路平安" + pleaseContactInformation);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 6:
                                    {
                                        // Types 6 and 7 show '一路平安' on their single row whether or
                                        // not a charge applied.
                                        string item = "";
                                        if (msgInfo.payCharge)
                                        {
                                            item += "一路平安";
                                        }
                                        else
                                        {
                                            item += "一路平安";
                                        }
                                        lines.Add(item);
                                        colors.Add(control.led.color1);
                                        modes.Add(control.led.disMode1);
                                        break;
                                    }
                                case 7:
                                    {
                                        string item = "";
                                        if (msgInfo.payCharge)
                                        {
                                            item += "一路平安";
                                        }
                                        else
                                        {
                                            item += "一路平安";
                                        }
                                        lines.Add(item);
                                        colors.Add(control.led.color1);
                                        modes.Add(control.led.disMode1);
                                        break;
                                    }
                                case 5:
                                    // Type 5 shows the plate over '一路平安' in both branches, without
                                    // the balance suffix.
                                    lines.Add(msgInfo.plateNumber);
                                    if (msgInfo.payCharge)
                                    {
                                        lines.Add("一路平安");
                                    }
                                    else
                                    {
                                        lines.Add("一路平安");
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 4:
                                    if (ParkConfig.ParkVoice_OutPark_BalanceVoice == 1)
                                    {
                                        if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                        {
                                            pleaseContactInformation = pleaseContactInformation + ",剩余金额" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元";
                                        }
                                        else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                        {
                                            pleaseContactInformation = pleaseContactInformation + ",剩余时长" + msgInfo.freeTime + "分钟";
                                        }
                                    }
                                    // With control.cLEDRelation 1 the rows are text1, parking
                                    // time, plate, and a paid or farewell row, without the balance
                                    // suffix. Otherwise the suffix goes after the farewell in row
                                    // four.
                                    if (control.cLEDRelation == 1)
                                    {
                                        lines.Add(control.led.text1);
                                        lines.Add("停车时长:" + msgInfo.parkHourStr);
                                        lines.Add(msgInfo.plateNumber);
                                        if (msgInfo.payCharge)
                                        {
                                            if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                            {
                                                lines.Add("祝您一路平安");
                                            }
                                            else
                                            {
                                                lines.Add("已支付" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                            }
                                        }
                                        else
                                        {
                                            lines.Add("祝您一路平安");
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber + " " + msgInfo.authTypeStr);
                                        if (msgInfo.payCharge)
                                        {
                                            if (ParkConfig.ParkVoice_Park_0Yuan == 0 && msgInfo.money == 0m)
                                            {
                                                lines.Add("缴费完成或未产生费用");
                                            }
                                            else
                                            {
                                                lines.Add("已支付" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                            }
                                        }
                                        else if (msgInfo.preMoney > 0m)
                                        {
                                            lines.Add("已支付" + ((msgInfo.preMoney > 0m) ? Math.Round(msgInfo.preMoney, 2) : 0m) + "元");
                                        }
                                        else
                                        {
                                            lines.Add("缴费完成或未产生费用");
                                        }
                                        lines.Add("停车时长:" + msgInfo.parkHourStr);
                                        lines.Add("祝您一路平安" + pleaseContactInformation);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    colors.Add(control.led.color3);
                                    colors.Add(control.led.color4);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    modes.Add(control.led.disMode3);
                                    modes.Add(control.led.disMode4);
                                    if (control.small_cLedType == 8 && cLEDRelation == 0)
                                    {
                                        lines.Add(control.led.text5);
                                        lines.Add(control.led.text6);
                                        lines.Add(control.led.text7);
                                        lines.Add(control.led.text8);
                                        colors.Add(control.led.color5);
                                        colors.Add(control.led.color6);
                                        colors.Add(control.led.color7);
                                        colors.Add(control.led.color8);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        modes.Add(control.led.disMode3);
                                        modes.Add(control.led.disMode4);
                                    }
                                    break;
                            }
                            // On panel type 4, any QR code still marked as shown is cleared at
                            // once after exit, without the elapsed-time test used in the default
                            // refresh.
                            if (control.cPanelType == 4 && MainWindow.controlList[control.index].showQrCodeTime > DateTime.MinValue)
                            {
                                MainWindow.controlList[control.index].showQrCodeTime = DateTime.MinValue;
                                HandWare.HandUtil.ClearQrCode(cameraInfo, control.controlAddress, control.cPanelType, "1", "", 0, ref array);
                            }
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            for (int i = 0; i < lines.Count; i++)
                            {
                                HLog.Save($"{control.cName}[{str}]:第{i + 1}行:{lines[i]}");
                            }
                            // This LED send has no CheckQrCode gate, unlike the pre-exit and
                            // charge cases.
                            HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                            HLog.Save(control.cName + "[" + str + "-显示屏]:" + HandWare.HandUtil.ByteToHexStr(array));
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            break;
                        // Entry of a valid fixed car. It follows the general entry sequence, with
                        // the car named monthly or VIP, and validity wording in place of a
                        // greeting when it applies.
                        case MSG_TYPE.有效固定车入场显示和语音:
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                LcdRTAudioPlayInfo lcdRTAudioPlayInfo = new LcdRTAudioPlayInfo();
                                List<byte> playMode = new List<byte>();
                                if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                {
                                    playMode.Add(1);
                                    lcdRTAudioPlayInfo.plateNumber = msgInfo.plateNumber.Replace("卡", "");
                                }
                                playMode.Add(8);
                                lcdRTAudioPlayInfo.ucPlayMode = playMode.ToArray();
                                QYLCDUtil.SendLcdRTAudioPlay(cameraInfo, lcdRTAudioPlayInfo);
                            }
                            if (control.cVoiceType != 1)
                            {
                                switch (control.cPanelType)
                                {
                                    case 1:
                                    case 4:
                                    case 5:
                                        {
                                            // This text path reads the exit plate flag
                                            // ParkVoice_OutPark_NoPlate. The QY audio above and
                                            // the code path below read the entry flag, so the two
                                            // settings affect different panels here.
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                voiceText = voiceText + msgInfo.plateNumber.Replace("卡", "") + ",";
                                            }
                                            string carClass = "月租车";
                                            if (msgInfo.isVIP)
                                            {
                                                carClass = "贵宾车";
                                            }
                                            // Stored-value and package cars with balance voice on
                                            // announce their balance or minutes. Otherwise
                                            // FixValidTime, then the remaining-days limit, then
                                            // the greeting decide the ending. Example: VIP,
                                            // FixValidTime off, 3 days left with a limit of 7
                                            // gives 'AB123,贵宾车剩余3天,请尽快延期'. No trailing comma is
                                            // trimmed here.
                                            if (ParkConfig.ParkVoice_InPark_BalanceVoice == 1 && (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车 || msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车))
                                            {
                                                if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                                {
                                                    voiceText = voiceText + "储值车,剩余金额" + ((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m) + "元,";
                                                }
                                                else if (msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.套餐车)
                                                {
                                                    voiceText = voiceText + "储值车,剩余" + msgInfo.freeTime + "分钟,";
                                                }
                                            }
                                            else if (ParkConfig.ParkVoice_FixValidTime == 1)
                                            {
                                                voiceText = voiceText + carClass + ",有效期至" + msgInfo.vaildTimeStr;
                                            }
                                            else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                            {
                                                voiceText = voiceText + carClass + "剩余" + msgInfo.vaildDay + "天,请尽快延期";
                                            }
                                            else
                                            {
                                                if (ParkConfig.ParkVoice_InPark_NoHYGL != 1)
                                                {
                                                    voiceText = voiceText + carClass + ",欢迎光临";
                                                }
                                                else
                                                {
                                                    voiceText += carClass;
                                                }
                                            }
                                            if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                            {
                                                // The hours suffix starts with a comma, so it reads
                                                // as a separate clause after whichever ending was
                                                // chosen.
                                                voiceText = voiceText + ",剩余累计时长" + msgInfo.plateHourStr;
                                            }
                                            bytes = Encoding.Default.GetBytes(voiceText);
                                            break;
                                        }
                                    case 2:
                                    case 3:
                                        {
                                            List<byte> voiceBytes = new List<byte>();
                                            if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                            {
                                                plateBytes = Encoding.Default.GetBytes(msgInfo.plateNumber);
                                                for (int j = 0; j < plateBytes.Length; j++)
                                                {
                                                    voiceBytes.Add(plateBytes[j]);
                                                }
                                            }
                                            if (ParkConfig.ParkVoice_InPark_BalanceVoice == 1 && msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.储值车)
                                            {
                                                // The stored-value codes and balance encoding match
                                                // the general entry case, including skipping the
                                                // encoding's first element.
                                                voiceBytes.Add(35);
                                                voiceBytes.Add(61);
                                                byte[] fixVoiceMoneyByFK = HandWare.HandUtil.GetFixVoiceMoneyByFK((msgInfo.balance > 0m || ParkConfig.ParkServer_DingZhi_202211Open == 1) ? Math.Round(msgInfo.balance, 2) : 0m);
                                                for (int j = 1; j < fixVoiceMoneyByFK.Length; j++)
                                                {
                                                    voiceBytes.Add(fixVoiceMoneyByFK[j]);
                                                }
                                            }
                                            else
                                            {
                                                if (ParkConfig.ParkVoice_FixValidTime == 1)
                                                {
                                                    voiceBytes.Add(34);
                                                    voiceBytes.Add(18);
                                                    byte[] validTimeBytes = Encoding.Default.GetBytes(msgInfo.vaildTimeStr);
                                                    for (int j = 0; j < validTimeBytes.Length; j++)
                                                    {
                                                        voiceBytes.Add(validTimeBytes[j]);
                                                    }
                                                }
                                                else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                                {
                                                    voiceBytes.Add(34);
                                                    voiceBytes.Add(18);
                                                    voiceBytes.Add(61);
                                                    byte[] fixVoiceDayByFK = HandWare.HandUtil.GetFixVoiceDayByFK(msgInfo.vaildDay);
                                                    for (int j = 0; j < fixVoiceDayByFK.Length; j++)
                                                    {
                                                        voiceBytes.Add(fixVoiceDayByFK[j]);
                                                    }
                                                }
                                                else
                                                {
                                                    // When neither validity form applies, a class code
                                                    // is followed by the greeting code, or by 40 when
                                                    // ParkVoice_InPark_NoHYGL is on.
                                                    voiceBytes.Add(34);
                                                    if (ParkConfig.ParkVoice_InPark_NoHYGL != 1)
                                                    {
                                                        voiceBytes.Add(1);
                                                    }
                                                    else
                                                    {
                                                        voiceBytes.Add(40);
                                                    }
                                                }
                                            }
                                            bytes = voiceBytes.ToArray();
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                {
                                    voiceText = voiceText + msgInfo.plateNumber + ",";
                                }
                                // With JiaZhangChe, the Text1 ending for the authTypeStr is used,
                                // as on general entry. Otherwise the custom entry text comes
                                // first, then authTypeStr with validity or the greeting, then the
                                // optional accumulated hours with no separator.
                                if (ParkConfig.ParkServer_DingZhi_JiaZhangChe_Open == 1)
                                {
                                    switch (msgInfo.authTypeStr)
                                    {
                                        case "内部车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car1_Text1;
                                            break;
                                        case "来宾车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car2_Text1;
                                            break;
                                        case "家长车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car3_Text1;
                                            break;
                                        case "临时车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car4_Text1;
                                            break;
                                    }
                                }
                                else
                                {
                                    if ((!string.IsNullOrEmpty(ParkConfig.ParkVoice_Temp_InPark) && msgInfo.authType == 0) || (!string.IsNullOrEmpty(ParkConfig.ParkVoice_Fix_InPark) && msgInfo.authType > 0))
                                    {
                                        if (msgInfo.authType == 0)
                                        {
                                            voiceText += ParkConfig.ParkVoice_Temp_InPark;
                                        }
                                        else
                                        {
                                            voiceText += ParkConfig.ParkVoice_Fix_InPark;
                                        }
                                    }
                                    // authTypeStr stands in for the class word here, so the ending
                                    // reads, for example, '月租车有效期至' followed by vaildTimeStr, with
                                    // no comma between.
                                    string msgContent = msgInfo.authTypeStr;
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        voiceText = voiceText + msgContent + "有效期至" + msgInfo.vaildTimeStr;
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        voiceText = voiceText + msgContent + "有效期剩余" + msgInfo.vaildDay + "天,请尽快延期";
                                    }
                                    else
                                    {
                                        if (ParkConfig.ParkVoice_InPark_NoHYGL != 1)
                                        {
                                            voiceText = voiceText + msgContent + ",欢迎光临";
                                        }
                                        else
                                        {
                                            voiceText += msgContent;
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                    {
                                        voiceText = voiceText + "剩余累计时长" + msgInfo.plateHourStr;
                                    }
                                }
                                bytes = Encoding.Default.GetBytes(voiceText);
                            }
                            HandWare.HandUtil.SendVoice(cameraInfo, control.cPanelType, bytes, control.cVoiceType, control.controlAddress, ref array);
                            HLog.Save(control.cName + "[" + str + "-语音]:" + HandWare.HandUtil.ByteToHexStr(array));
                            DateUtil.Delay(200);
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                // QY LCD rows for a fixed car: plate, an optional validity row,
                                // authTypeStr, '请入场停车' and row five. That is four or five rows
                                // depending on validity, while five colours and sizes are always
                                // sent.
                                lines.Add(msgInfo.plateNumber);
                                if (ParkConfig.ParkVoice_FixValidTime == 1)
                                {
                                    lines.Add("有效期至" + msgInfo.vaildTimeStr);
                                }
                                else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                {
                                    lines.Add("有效期剩余" + msgInfo.vaildDay + "天");
                                }
                                lines.Add(msgInfo.authTypeStr);
                                lines.Add("请入场停车");
                                string nowText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                switch (control.lcd.text5)
                                {
                                    case "当前时间":
                                        lines.Add(nowText);
                                        break;
                                    default:
                                        lines.Add(control.lcd.text5);
                                        break;
                                }
                                List<string> fontColors = new List<string>();
                                fontColors.Add(control.lcd.color1);
                                fontColors.Add(control.lcd.color2);
                                fontColors.Add(control.lcd.color3);
                                fontColors.Add(control.lcd.color4);
                                fontColors.Add(control.lcd.color5);
                                List<string> fontSizes = new List<string>();
                                fontSizes.Add(control.lcd.disMode1);
                                fontSizes.Add(control.lcd.disMode2);
                                fontSizes.Add(control.lcd.disMode3);
                                fontSizes.Add(control.lcd.disMode4);
                                fontSizes.Add(control.lcd.disMode5);
                                QYLCDUtil.SendLcdDInfoRtime(cameraInfo, ParkConfig.ParkLCD_QYLCD_Time, lines, fontColors, fontSizes, false);
                                lines.Clear();
                            }
                            else if (ParkConfig.ParkLCD_OpenAndroidLCD == 1 && control.controlOther.openLCD2 == 1 && control.lcd != null)
                            {
                                // The Android system text is '请入场停车' for every fixed-car entry.
                                string sysText = "请入场停车";
                                List<string> lcdLines = new List<string>();
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail1, control.lcd.text1, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail2, control.lcd.text2, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail3, control.lcd.text3, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail4, control.lcd.text4, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail5, control.lcd.text5, sysText, msgInfo, control.cIOType));
                                Park_charge.unit.AndroidLCD.AndroidLCDUtil.SendInOutMsg(lcdLines, control.controlOther.lcdDeviceMac, control.cName);
                            }
                            // Type 2 checks accumulated hours first, then validity, and otherwise
                            // invites the driver in. Types 5, 6 and 7 skip the hours check.
                            switch (control.cLedType)
                            {
                                case 2:
                                    lines.Add(msgInfo.plateNumber);
                                    if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",剩余累计时长" + msgInfo.plateHourStr);
                                    }
                                    else if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",有效期至" + msgInfo.vaildTimeStr);
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",有效期剩余" + msgInfo.vaildDay + "天");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",请入场停车");
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 5:
                                    lines.Add(msgInfo.plateNumber);
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",有效期至" + msgInfo.vaildTimeStr);
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",有效期剩余" + msgInfo.vaildDay + "天");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",请入场停车");
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 6:
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        // Single-row panels join the plate and status with a
                                        // comma, for example 'AB123,请入场停车'.
                                        lines.Add(msgInfo.plateNumber + ",有效期至" + msgInfo.vaildTimeStr);
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        lines.Add(msgInfo.plateNumber + ",有效期剩余" + msgInfo.vaildDay + "天");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber + ",请入场停车");
                                    }
                                    colors.Add(control.led.color1);
                                    modes.Add(control.led.disMode1);
                                    break;
                                case 7:
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        lines.Add(msgInfo.plateNumber + ",有效期至" + msgInfo.vaildTimeStr);
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        lines.Add(msgInfo.plateNumber + ",有效期剩余" + msgInfo.vaildDay + "天");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber + ",请入场停车");
                                    }
                                    colors.Add(control.led.color1);
                                    modes.Add(control.led.disMode1);
                                    break;
                                case 4:
                                    // Four rows either way. With control.cLEDRelation 1 they are
                                    // text1, plate, authTypeStr and one status row. Otherwise they
                                    // are plate, authTypeStr and two rows, ending with text4 when
                                    // nothing else applies.
                                    if (control.cLEDRelation == 1)
                                    {
                                        lines.Add(control.led.text1);
                                        lines.Add(msgInfo.plateNumber);
                                        lines.Add(msgInfo.authTypeStr);
                                        if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                        {
                                            lines.Add("剩余累计时长" + msgInfo.plateHourStr);
                                        }
                                        else if (ParkConfig.ParkVoice_FixValidTime == 1)
                                        {
                                            lines.Add("有效期至" + msgInfo.vaildTimeStr);
                                        }
                                        else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                        {
                                            lines.Add("有效期剩余" + msgInfo.vaildDay + "天,请入场停车");
                                        }
                                        else
                                        {
                                            lines.Add("请入场停车");
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber);
                                        lines.Add(msgInfo.authTypeStr);
                                        if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                        {
                                            lines.Add("剩余累计时长" + msgInfo.plateHourStr);
                                            lines.Add("请入场停车");
                                        }
                                        else if (ParkConfig.ParkVoice_FixValidTime == 1)
                                        {
                                            lines.Add("有效期至" + msgInfo.vaildTimeStr);
                                            lines.Add("请入场停车");
                                        }
                                        else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                        {
                                            lines.Add("有效期剩余" + msgInfo.vaildDay + "天");
                                            lines.Add("请入场停车");
                                        }
                                        else
                                        {
                                            lines.Add("请入场停车");
                                            lines.Add(control.led.text4);
                                        }
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    colors.Add(control.led.color3);
                                    colors.Add(control.led.color4);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    modes.Add(control.led.disMode3);
                                    modes.Add(control.led.disMode4);
                                    if (control.small_cLedType == 8 && cLEDRelation == 0)
                                    {
                                        lines.Add(control.led.text5);
                                        lines.Add(control.led.text6);
                                        lines.Add(control.led.text7);
                                        lines.Add(control.led.text8);
                                        colors.Add(control.led.color5);
                                        colors.Add(control.led.color6);
                                        colors.Add(control.led.color7);
                                        colors.Add(control.led.color8);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        modes.Add(control.led.disMode3);
                                        modes.Add(control.led.disMode4);
                                    }
                                    break;
                            }
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            for (int i = 0; i < lines.Count; i++)
                            {
                                HLog.Save($"{control.cName}[{str}]:第{i + 1}行:{lines[i]}");
                            }
                            HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                            HLog.Save(control.cName + "[" + str + "-显示屏]:" + HandWare.HandUtil.ByteToHexStr(array));
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            break;
                        // Exit of a valid fixed car: QY audio modes 1 and 4, a farewell spoken
                        // with validity, and displays that include parking and exit times.
                        case MSG_TYPE.有效固定车出场显示和语音:
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                LcdRTAudioPlayInfo lcdRTAudioPlayInfo = new LcdRTAudioPlayInfo();
                                List<byte> playMode = new List<byte>();
                                if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                {
                                    playMode.Add(1);
                                    lcdRTAudioPlayInfo.plateNumber = msgInfo.plateNumber.Replace("卡", "");
                                }
                                playMode.Add(4);
                                lcdRTAudioPlayInfo.ucPlayMode = playMode.ToArray();
                                QYLCDUtil.SendLcdRTAudioPlay(cameraInfo, lcdRTAudioPlayInfo);
                            }
                            if (control.cVoiceType != 1)
                            {
                                switch (control.cPanelType)
                                {
                                    case 1:
                                    case 4:
                                    case 5:
                                        {
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                voiceText = voiceText + msgInfo.plateNumber.Replace("卡", "") + ",";
                                            }
                                            // The class word depends only on isVIP, so a car
                                            // reaching this case is spoken as monthly unless it is
                                            // VIP.
                                            string carClass = "月租车";
                                            if (msgInfo.isVIP)
                                            {
                                                carClass = "贵宾车";
                                            }
                                            // The validity wording is picked in the same order as
                                            // on entry, and every form ends with '一路平安'. The hours
                                            // suffix follows with no separator.
                                            if (ParkConfig.ParkVoice_FixValidTime == 1)
                                            {
                                                voiceText = voiceText + carClass + ",有效期至" + msgInfo.vaildTimeStr + ",一路平安";
                                            }
                                            else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                            {
                                                voiceText = voiceText + carClass + "剩余" + msgInfo.vaildDay + "天,请尽快延期,一路平安";
                                            }
                                            else
                                            {
                                                voiceText = voiceText + carClass + ",一路平安";
                                            }
                                            if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                            {
                                                voiceText = voiceText + "剩余累计时长" + msgInfo.plateHourStr;
                                            }
                                            bytes = Encoding.Default.GetBytes(voiceText);
                                            break;
                                        }
                                    case 2:
                                    case 3:
                                        {
                                            List<byte> voiceBytes = new List<byte>();
                                            // The code path reads the entry plate flag, while the
                                            // text path above reads the exit flag.
                                            if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                            {
                                                plateBytes = Encoding.Default.GetBytes(msgInfo.plateNumber);
                                                for (int j = 0; j < plateBytes.Length; j++)
                                                {
                                                    voiceBytes.Add(plateBytes[j]);
                                                }
                                            }
                                            // Each validity form ends with code 2 after its own
                                            // codes. With no validity to announce, only the class
                                            // code and code 2 are sent.
                                            if (ParkConfig.ParkVoice_FixValidTime == 1)
                                            {
                                                voiceBytes.Add(34);
                                                voiceBytes.Add(18);
                                                byte[] validTimeBytes = Encoding.Default.GetBytes(msgInfo.vaildTimeStr);
                                                for (int j = 0; j < validTimeBytes.Length; j++)
                                                {
                                                    voiceBytes.Add(validTimeBytes[j]);
                                                }
                                                voiceBytes.Add(2);
                                            }
                                            else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                            {
                                                voiceBytes.Add(34);
                                                voiceBytes.Add(18);
                                                voiceBytes.Add(61);
                                                byte[] fixVoiceDayByFK = HandWare.HandUtil.GetFixVoiceDayByFK(msgInfo.vaildDay);
                                                for (int j = 0; j < fixVoiceDayByFK.Length; j++)
                                                {
                                                    voiceBytes.Add(fixVoiceDayByFK[j]);
                                                }
                                                voiceBytes.Add(2);
                                            }
                                            else
                                            {
                                                voiceBytes.Add(34);
                                                voiceBytes.Add(2);
                                            }
                                            bytes = voiceBytes.ToArray();
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                {
                                    voiceText = voiceText + msgInfo.plateNumber + ",";
                                }
                                // The JiaZhangChe endings on exit use the Text2 values, while
                                // entry uses Text1.
                                if (ParkConfig.ParkServer_DingZhi_JiaZhangChe_Open == 1)
                                {
                                    switch (msgInfo.authTypeStr)
                                    {
                                        case "内部车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car1_Text2;
                                            break;
                                        case "来宾车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car2_Text2;
                                            break;
                                        case "家长车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car3_Text2;
                                            break;
                                        case "临时车":
                                            voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car4_Text2;
                                            break;
                                    }
                                }
                                else
                                {
                                    if ((!string.IsNullOrEmpty(ParkConfig.ParkVoice_Temp_OutPark) && msgInfo.authType == 0) || (!string.IsNullOrEmpty(ParkConfig.ParkVoice_Fix_OutPark) && msgInfo.authType > 0))
                                    {
                                        if (msgInfo.authType == 0)
                                        {
                                            voiceText = voiceText + ParkConfig.ParkVoice_Temp_OutPark + ",";
                                        }
                                        else
                                        {
                                            voiceText = voiceText + ParkConfig.ParkVoice_Fix_OutPark + ",";
                                        }
                                    }
                                    string msgContent = msgInfo.authTypeStr;
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        voiceText = voiceText + msgContent + ",有效期至" + msgInfo.vaildTimeStr + ",一路平安";
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        voiceText = voiceText + msgContent + ",有效期剩余" + msgInfo.vaildDay + "天,请尽快延期,一路平安";
                                    }
                                    else
                                    {
                                        voiceText = voiceText + msgContent + ",一路平安";
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                    {
                                        voiceText = voiceText + "剩余累计时长" + msgInfo.plateHourStr;
                                    }
                                }
                                bytes = Encoding.Default.GetBytes(voiceText);
                            }
                            HandWare.HandUtil.SendVoice(cameraInfo, control.cPanelType, bytes, control.cVoiceType, control.controlAddress, ref array);
                            HLog.Save(control.cName + "[" + str + "-语音]:" + HandWare.HandUtil.ByteToHexStr(array));
                            DateUtil.Delay(200);
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                // QY rows: plate with authTypeStr, an optional validity row,
                                // parking time, exit time and row five. They are sent with 5 as
                                // the second argument.
                                lines.Add(msgInfo.plateNumber + " " + msgInfo.authTypeStr);
                                if (ParkConfig.ParkVoice_FixValidTime == 1)
                                {
                                    lines.Add("有效期至" + msgInfo.vaildTimeStr);
                                }
                                else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                {
                                    lines.Add("有效期剩余" + msgInfo.vaildDay + "天");
                                }
                                lines.Add("停车时长:" + msgInfo.parkHourStr);
                                lines.Add("出场时间:" + msgInfo.outTime);
                                string nowText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                switch (control.lcd.text5)
                                {
                                    case "当前时间":
                                        lines.Add(nowText);
                                        break;
                                    default:
                                        lines.Add(control.lcd.text5);
                                        break;
                                }
                                List<string> fontColors = new List<string>();
                                fontColors.Add(control.lcd.color1);
                                fontColors.Add(control.lcd.color2);
                                fontColors.Add(control.lcd.color3);
                                fontColors.Add(control.lcd.color4);
                                fontColors.Add(control.lcd.color5);
                                List<string> fontSizes = new List<string>();
                                fontSizes.Add(control.lcd.disMode1);
                                fontSizes.Add(control.lcd.disMode2);
                                fontSizes.Add(control.lcd.disMode3);
                                fontSizes.Add(control.lcd.disMode4);
                                fontSizes.Add(control.lcd.disMode5);
                                QYLCDUtil.SendLcdDInfoRtime(cameraInfo, 5, lines, fontColors, fontSizes, false);
                                lines.Clear();
                            }
                            else if (ParkConfig.ParkLCD_OpenAndroidLCD == 1 && control.controlOther.openLCD2 == 1 && control.lcd != null)
                            {
                                // The Android system text is the farewell for every fixed-car
                                // exit.
                                string sysText = "祝您一路平安";
                                List<string> contentList = new List<string>();
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail1, control.lcd.text1, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail2, control.lcd.text2, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail3, control.lcd.text3, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail4, control.lcd.text4, sysText, msgInfo, control.cIOType));
                                contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail5, control.lcd.text5, sysText, msgInfo, control.cIOType));
                                Park_charge.unit.AndroidLCD.AndroidLCDUtil.SendInOutMsg(contentList, control.controlOther.lcdDeviceMac, control.cName);
                            }
                            switch (control.cLedType)
                            {
                                case 2:
                                    lines.Add(msgInfo.plateNumber);
                                    if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",剩余累计时长" + msgInfo.plateHourStr);
                                    }
                                    else if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",有效期至" + msgInfo.vaildTimeStr);
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",有效期剩余" + msgInfo.vaildDay + "天");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",一路平安");
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 5:
                                    lines.Add(msgInfo.plateNumber);
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",有效期至" + msgInfo.vaildTimeStr);
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",有效期剩余" + msgInfo.vaildDay + "天");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.authTypeStr + ",一路平安");
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 6:
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        lines.Add(msgInfo.plateNumber + ",有效期至" + msgInfo.vaildTimeStr);
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        lines.Add(msgInfo.plateNumber + ",有效期剩余" + msgInfo.vaildDay + "天");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber + ",一路平安");
                                    }
                                    colors.Add(control.led.color1);
                                    modes.Add(control.led.disMode1);
                                    break;
                                case 7:
                                    if (ParkConfig.ParkVoice_FixValidTime == 1)
                                    {
                                        lines.Add(msgInfo.plateNumber + ",有效期至" + msgInfo.vaildTimeStr);
                                    }
                                    else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                    {
                                        lines.Add(msgInfo.plateNumber + ",有效期剩余" + msgInfo.vaildDay + "天");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber + ",一路平安");
                                    }
                                    colors.Add(control.led.color1);
                                    modes.Add(control.led.disMode1);
                                    break;
                                case 4:
                                    // Both layouts end with parking time, and the one for other
                                    // relations adds exit time. Each yields four rows for four
                                    // colours.
                                    if (control.cLEDRelation == 1)
                                    {
                                        lines.Add(control.led.text1);
                                        lines.Add(msgInfo.plateNumber);
                                        if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",剩余累计时长" + msgInfo.plateHourStr + ",一路平安");
                                        }
                                        else if (ParkConfig.ParkVoice_FixValidTime == 1)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",有效期至" + msgInfo.vaildTimeStr + ",一路平安");
                                        }
                                        else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",有效期剩余" + msgInfo.vaildDay + "天,一路平安");
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",一路平安");
                                        }
                                        lines.Add("停车时长:" + msgInfo.parkHourStr);
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber);
                                        if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && msgInfo.authType > 0 && !msgInfo.isVIP)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",剩余累计时长" + msgInfo.plateHourStr + ",一路平安");
                                        }
                                        else if (ParkConfig.ParkVoice_FixValidTime == 1)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",有效期至" + msgInfo.vaildTimeStr + ",一路平安");
                                        }
                                        else if (msgInfo.vaildDay <= ParkConfig.ParkFix_remainDay)
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",有效期剩余" + msgInfo.vaildDay + "天,一路平安");
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.authTypeStr + ",一路平安");
                                        }
                                        lines.Add("停车时长:" + msgInfo.parkHourStr);
                                        lines.Add("出场时间:" + msgInfo.outTime);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    colors.Add(control.led.color3);
                                    colors.Add(control.led.color4);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    modes.Add(control.led.disMode3);
                                    modes.Add(control.led.disMode4);
                                    if (control.small_cLedType == 8 && cLEDRelation == 0)
                                    {
                                        lines.Add(control.led.text5);
                                        lines.Add(control.led.text6);
                                        lines.Add(control.led.text7);
                                        lines.Add(control.led.text8);
                                        colors.Add(control.led.color5);
                                        colors.Add(control.led.color6);
                                        colors.Add(control.led.color7);
                                        colors.Add(control.led.color8);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        modes.Add(control.led.disMode3);
                                        modes.Add(control.led.disMode4);
                                    }
                                    break;
                            }
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            for (int i = 0; i < lines.Count; i++)
                            {
                                HLog.Save($"{control.cName}[{str}]:第{i + 1}行:{lines[i]}");
                            }
                            HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                            HLog.Save(control.cName + "[" + str + "-显示屏]:" + HandWare.HandUtil.ByteToHexStr(array));
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            break;
                        // Fee announcement without a gate action: QY audio as on pre-exit, voice
                        // with the fee, LCD rows, and LED rows gated by CheckQrCode.
                        case MSG_TYPE.收费显示和语音:
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                LcdRTAudioPlayInfo lcdRTAudioPlayInfo = new LcdRTAudioPlayInfo();
                                List<byte> playMode = new List<byte>();
                                if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                {
                                    playMode.Add(1);
                                    lcdRTAudioPlayInfo.plateNumber = msgInfo.plateNumber.Replace("卡", "");
                                }
                                if (msgInfo.payCharge)
                                {
                                    playMode.Add(2);
                                    // The same tenths conversion as on pre-exit: for example, 7.5
                                    // becomes 75, and 7.55 becomes 75 after the int cast.
                                    lcdRTAudioPlayInfo.money = (int)(Math.Round(msgInfo.money, 2) * 10m);
                                    playMode.Add(16);
                                    lcdRTAudioPlayInfo.totaltime = (int)msgInfo.parkHour;
                                }
                                lcdRTAudioPlayInfo.ucPlayMode = playMode.ToArray();
                                QYLCDUtil.SendLcdRTAudioPlay(cameraInfo, lcdRTAudioPlayInfo);
                            }
                            if (control.cVoiceType != 1)
                            {
                                switch (control.cPanelType)
                                {
                                    case 1:
                                    case 4:
                                    case 5:
                                        {
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                voiceText = voiceText + msgInfo.plateNumber.Replace("卡", "") + ",";
                                            }
                                            if (ParkConfig.ParkVoice_Park_AuthName == 1)
                                            {
                                                if (msgInfo.authType == 0 || msgInfo.plateState == EnumUtil.TPARK_PLATE_STATE.异地卡临时车)
                                                {
                                                    voiceText += "临时车,";
                                                }
                                                else if (msgInfo.isVIP)
                                                {
                                                    voiceText += "贵宾车,";
                                                }
                                                else
                                                {
                                                    voiceText += "月租车,";
                                                }
                                            }
                                            // The fee is spoken whenever payCharge is set, with no
                                            // zero-fee suppression on this path. Any amount of 0
                                            // or below is spoken as 0.
                                            if (msgInfo.payCharge)
                                            {
                                                voiceText = voiceText + "请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,";
                                            }
                                            if (!string.IsNullOrEmpty(voiceText) && voiceText.Length > 1)
                                            {
                                                voiceText = voiceText.Substring(0, voiceText.Length - 1);
                                            }
                                            bytes = Encoding.Default.GetBytes(voiceText);
                                            break;
                                        }
                                    case 2:
                                    case 3:
                                        {
                                            List<byte> voiceBytes = new List<byte>();
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                plateBytes = Encoding.Default.GetBytes(msgInfo.plateNumber);
                                            }
                                            byte[] fixVoiceFeeByFK = null;
                                            if (msgInfo.payCharge)
                                            {
                                                // Here the fee encoding is appended from element 0,
                                                // while the after-exit case skips its first element.
                                                fixVoiceFeeByFK = HandWare.HandUtil.GetFixVoiceMoneyByFK((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m);
                                            }
                                            if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                            {
                                                for (int j = 0; j < plateBytes.Length; j++)
                                                {
                                                    voiceBytes.Add(plateBytes[j]);
                                                }
                                            }
                                            if (ParkConfig.ParkVoice_Park_AuthName == 1)
                                            {
                                                if (msgInfo.authType == 0)
                                                {
                                                    voiceBytes.Add(33);
                                                }
                                                else
                                                {
                                                    voiceBytes.Add(34);
                                                }
                                            }
                                            if (msgInfo.payCharge)
                                            {
                                                for (int j = 0; j < fixVoiceFeeByFK.Length; j++)
                                                {
                                                    voiceBytes.Add(fixVoiceFeeByFK[j]);
                                                }
                                            }
                                            bytes = voiceBytes.ToArray();
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                if (ParkConfig.ParkVoice_OutPark_NoPlate != 1)
                                {
                                    voiceText = voiceText + msgInfo.plateNumber + ",";
                                }
                                // authTypeStr is spoken on this path whatever
                                // ParkVoice_Park_AuthName says. The trim below removes the last
                                // comma.
                                voiceText = voiceText + msgInfo.authTypeStr + ",";
                                if (msgInfo.payCharge)
                                {
                                    voiceText = voiceText + "请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元,";
                                }
                                if (!string.IsNullOrEmpty(voiceText) && voiceText.Length > 1)
                                {
                                    voiceText = voiceText.Substring(0, voiceText.Length - 1);
                                }
                                bytes = Encoding.Default.GetBytes(voiceText);
                            }
                            HandWare.HandUtil.SendVoice(cameraInfo, control.cPanelType, bytes, control.cVoiceType, control.controlAddress, ref array);
                            HLog.Save(control.cName + "[" + str + "-语音]:" + HandWare.HandUtil.ByteToHexStr(array));
                            DateUtil.Delay(200);
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                lines.Add(msgInfo.plateNumber);
                                if (msgInfo.payCharge)
                                {
                                    // Without a charge, row two shows authTypeStr in place of a
                                    // fee.
                                    lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                }
                                else
                                {
                                    lines.Add(msgInfo.authTypeStr);
                                }
                                lines.Add("停车时长:" + msgInfo.parkHourStr);
                                lines.Add("出场时间:" + msgInfo.outTime);
                                string nowText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                switch (control.lcd.text5)
                                {
                                    case "当前时间":
                                        lines.Add(nowText);
                                        break;
                                    default:
                                        lines.Add(control.lcd.text5);
                                        break;
                                }
                                List<string> fontColors = new List<string>();
                                fontColors.Add(control.lcd.color1);
                                fontColors.Add(control.lcd.color2);
                                fontColors.Add(control.lcd.color3);
                                fontColors.Add(control.lcd.color4);
                                fontColors.Add(control.lcd.color5);
                                List<string> fontSizes = new List<string>();
                                fontSizes.Add(control.lcd.disMode1);
                                fontSizes.Add(control.lcd.disMode2);
                                fontSizes.Add(control.lcd.disMode3);
                                fontSizes.Add(control.lcd.disMode4);
                                fontSizes.Add(control.lcd.disMode5);
                                QYLCDUtil.SendLcdDInfoRtime(cameraInfo, ParkConfig.ParkLCD_QYLCD_Time, lines, fontColors, fontSizes, false);
                                lines.Clear();
                            }
                            else if (ParkConfig.ParkLCD_OpenAndroidLCD == 1 && control.controlOther.openLCD2 == 1 && control.lcd != null)
                            {
                                // The Android system text is the fee prompt when a charge applies,
                                // and the farewell otherwise.
                                string sysText = "祝您一路平安";
                                if (msgInfo.payCharge)
                                {
                                    sysText = "请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元";
                                }
                                List<string> lcdLines = new List<string>();
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail1, control.lcd.text1, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail2, control.lcd.text2, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail3, control.lcd.text3, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail4, control.lcd.text4, sysText, msgInfo, control.cIOType));
                                lcdLines.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail5, control.lcd.text5, sysText, msgInfo, control.cIOType));
                                Park_charge.unit.AndroidLCD.AndroidLCDUtil.SendInOutMsg(lcdLines, control.controlOther.lcdDeviceMac, control.cName);
                            }
                            switch (control.cLedType)
                            {
                                case 2:
                                    lines.Add(msgInfo.plateNumber + " 停车时长:" + msgInfo.parkHourStr);
                                    if (msgInfo.payCharge)
                                    {
                                        lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.authTypeStr);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 6:
                                    {
                                        string item = msgInfo.plateNumber;
                                        if (msgInfo.payCharge)
                                        {
                                            // As on pre-exit, single-row panels drop '.00' from
                                            // the fee, so 6.00 shows as 'AB123交费6元'.
                                            item = item + "交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元";
                                            item = item.Replace(".00", "");
                                        }
                                        else
                                        {
                                            item += "无需缴费";
                                        }
                                        lines.Add(item);
                                        colors.Add(control.led.color1);
                                        modes.Add(control.led.disMode1);
                                        break;
                                    }
                                case 7:
                                    {
                                        string item = msgInfo.plateNumber;
                                        if (msgInfo.payCharge)
                                        {
                                            item = item + "交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元";
                                            item = item.Replace(".00", "");
                                        }
                                        else
                                        {
                                            item += "无需缴费";
                                        }
                                        lines.Add(item);
                                        colors.Add(control.led.color1);
                                        modes.Add(control.led.disMode1);
                                        break;
                                    }
                                case 5:
                                    lines.Add(msgInfo.plateNumber);
                                    if (msgInfo.payCharge)
                                    {
                                        lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.authTypeStr);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    break;
                                case 4:
                                    if (control.cLEDRelation == 1)
                                    {
                                        // With control.cLEDRelation 1: text1, parking time, plate,
                                        // then the fee or authTypeStr. Otherwise: plate, fee or
                                        // authTypeStr, parking time, exit time.
                                        lines.Add(control.led.text1);
                                        lines.Add("停车时长:" + msgInfo.parkHourStr);
                                        lines.Add(msgInfo.plateNumber);
                                        if (msgInfo.payCharge)
                                        {
                                            lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.authTypeStr);
                                        }
                                    }
                                    else
                                    {
                                        lines.Add(msgInfo.plateNumber);
                                        if (msgInfo.payCharge)
                                        {
                                            lines.Add("请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元");
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.authTypeStr);
                                        }
                                        lines.Add("停车时长:" + msgInfo.parkHourStr);
                                        lines.Add("出场时间:" + msgInfo.outTime);
                                    }
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    colors.Add(control.led.color3);
                                    colors.Add(control.led.color4);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    modes.Add(control.led.disMode3);
                                    modes.Add(control.led.disMode4);
                                    if (control.small_cLedType == 8 && cLEDRelation == 0)
                                    {
                                        lines.Add(control.led.text5);
                                        lines.Add(control.led.text6);
                                        lines.Add(control.led.text7);
                                        lines.Add(control.led.text8);
                                        colors.Add(control.led.color5);
                                        colors.Add(control.led.color6);
                                        colors.Add(control.led.color7);
                                        colors.Add(control.led.color8);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        modes.Add(control.led.disMode3);
                                        modes.Add(control.led.disMode4);
                                    }
                                    break;
                            }
                            // As on pre-exit, CheckQrCode decides whether the LED rows are logged
                            // and sent.
                            if (CheckQrCode(control.index))
                            {
                                MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                                for (int i = 0; i < lines.Count; i++)
                                {
                                    HLog.Save($"{control.cName}[{str}]:第{i + 1}行:{lines[i]}");
                                }
                                HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                                HLog.Save(control.cName + "[" + str + "-显示屏]:" + HandWare.HandUtil.ByteToHexStr(array));
                            }
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            break;
                        // Refusal. The incoming content is kept in text because the text-panel
                        // voice path rewrites msgInfo.content. It is put back after the voice
                        // send, so the displays show the incoming reason.
                        case MSG_TYPE.拒绝进出显示和语音:
                            {
                                string text = msgInfo.content;
                                // The QY audio gets only the plate mode, or an empty mode list
                                // when plate announcement is off.
                                if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                                {
                                    LcdRTAudioPlayInfo lcdRTAudioPlayInfo = new LcdRTAudioPlayInfo();
                                    List<byte> playMode = new List<byte>();
                                    if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                    {
                                        playMode.Add(1);
                                        lcdRTAudioPlayInfo.plateNumber = msgInfo.plateNumber.Replace("卡", "");
                                    }
                                    lcdRTAudioPlayInfo.ucPlayMode = playMode.ToArray();
                                    QYLCDUtil.SendLcdRTAudioPlay(cameraInfo, lcdRTAudioPlayInfo);
                                }
                                if (control.cVoiceType != 1)
                                {
                                    switch (control.cPanelType)
                                    {
                                        case 1:
                                        case 4:
                                        case 5:
                                            {
                                                string refusalText = "";
                                                if (ParkConfig.ParkVoice_InPark_NoPlate != 1)
                                                {
                                                    voiceText = voiceText + msgInfo.plateNumber.Replace("卡", "") + ",";
                                                }
                                                // The content is matched by substring in order, and
                                                // the first match wins; the matched reason is
                                                // replaced by a fixed spoken phrase. The three
                                                // prompt reasons set refusalText instead. Example:
                                                // content containing both '黑名单' and '车位已满' is spoken
                                                // as the blacklist phrase. Content must be non-null,
                                                // since Contains is called on it.
                                                if (msgInfo.content.Contains("无权限"))
                                                {
                                                    msgInfo.content = "未授权,禁止通行";
                                                }
                                                else if (msgInfo.content.Contains("黑名单"))
                                                {
                                                    msgInfo.content = "黑名单卡,禁止通行";
                                                }
                                                else if (msgInfo.content.Contains("车牌不合法"))
                                                {
                                                    msgInfo.content = "此车号无效,禁止通行";
                                                }
                                                else if (msgInfo.content.Contains("未入场车"))
                                                {
                                                    msgInfo.content = "此卡已出场,禁止通行";
                                                }
                                                else if (msgInfo.content.Contains("已入场车"))
                                                {
                                                    msgInfo.content = "此卡已在场,禁止通行";
                                                }
                                                else if (msgInfo.content.Contains("车位已满") || msgInfo.content.Contains("车位已被占用"))
                                                {
                                                    msgInfo.content = "车位已满,禁止通行";
                                                }
                                                else if (msgInfo.content.Contains("请刷卡"))
                                                {
                                                    refusalText += "禁止通行";
                                                }
                                                else if (msgInfo.content.Contains("请识别车牌"))
                                                {
                                                    refusalText += "禁止通行";
                                                }
                                                else if (msgInfo.content.Contains("刷卡和识别"))
                                                {
                                                    refusalText += "禁止通行";
                                                }
                                                else
                                                {
                                                    // Content matching none of the listed reasons is
                                                    // spoken as the general controlled-vehicle refusal.
                                                    msgInfo.content = "管控车辆,禁止通行";
                                                }
                                                // With the JieKou29 option, every refusal is spoken
                                                // as a bare refusal whatever the reason. The prompts
                                                // above still use their own phrase because refusalText
                                                // takes priority.
                                                if (ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1)
                                                {
                                                    msgInfo.content = "禁止通行";
                                                }
                                                // refusalText is filled only for the three prompt
                                                // reasons, so every other reason is spoken from the
                                                // rewritten content.
                                                if (!string.IsNullOrEmpty(refusalText))
                                                {
                                                    voiceText += refusalText;
                                                }
                                                else
                                                {
                                                    voiceText += msgInfo.content;
                                                }
                                                bytes = Encoding.Default.GetBytes(voiceText);
                                                break;
                                            }
                                        case 2:
                                        case 3:
                                            // The code payload is the plate bytes plus two bytes:
                                            // a reason code picked in the same substring order,
                                            // then 43. A plate of 7 encoded bytes gives 9 bytes.
                                            // Only '车位已满' is tested for the full-car code here, so
                                            // content with only '车位已被占用' takes the last branch.
                                            plateBytes = Encoding.Default.GetBytes(msgInfo.plateNumber);
                                            bytes = new byte[plateBytes.Length + 2];
                                            for (int i = 0; i < plateBytes.Length; i++)
                                            {
                                                bytes[i] = plateBytes[i];
                                            }
                                            if (msgInfo.content.Contains("无权限"))
                                            {
                                                bytes[plateBytes.Length] = 7;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            else if (msgInfo.content.Contains("黑名单"))
                                            {
                                                bytes[plateBytes.Length] = 21;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            else if (msgInfo.content.Contains("车牌不合法"))
                                            {
                                                bytes[plateBytes.Length] = 7;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            else if (msgInfo.content.Contains("未入场车"))
                                            {
                                                bytes[plateBytes.Length] = 6;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            else if (msgInfo.content.Contains("已入场车"))
                                            {
                                                bytes[plateBytes.Length] = 5;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            else if (msgInfo.content.Contains("车位已满"))
                                            {
                                                bytes[plateBytes.Length] = 10;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            else if (msgInfo.content.Contains("请刷卡"))
                                            {
                                                bytes[plateBytes.Length] = 63;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            else if (msgInfo.content.Contains("请识别车牌"))
                                            {
                                                bytes[plateBytes.Length] = 63;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            else if (msgInfo.content.Contains("刷卡和识别"))
                                            {
                                                bytes[plateBytes.Length] = 63;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            else
                                            {
                                                bytes[plateBytes.Length] = 105;
                                                bytes[plateBytes.Length + 1] = 43;
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    // With cVoiceType 1, a temporary car whose reason is not a
                                    // blacklist speaks the configured Car4_Text1 when JiaZhangChe
                                    // is on. Otherwise the content is spoken as given.
                                    if ((!msgInfo.content.Contains("黑名单")) && msgInfo.authType == 0 && ParkConfig.ParkServer_DingZhi_JiaZhangChe_Open == 1)
                                    {
                                        voiceText += ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car4_Text1;
                                    }
                                    else
                                    {
                                        voiceText += msgInfo.content;
                                    }
                                    bytes = Encoding.Default.GetBytes(voiceText);
                                }
                                HandWare.HandUtil.SendVoice(cameraInfo, control.cPanelType, bytes, control.cVoiceType, control.controlAddress, ref array);
                                HLog.Save(control.cName + "[" + str + "-语音]:" + HandWare.HandUtil.ByteToHexStr(array));
                                DateUtil.Delay(300);
                                // Restores the incoming content, undoing the phrase substitution
                                // and the JieKou29 override before the displays are built.
                                msgInfo.content = text;
                                if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                                {
                                    // QY refusal rows: plate, authTypeStr, reason, lcd text4 and
                                    // row five.
                                    lines.Add(msgInfo.plateNumber);
                                    lines.Add(msgInfo.authTypeStr);
                                    lines.Add(msgInfo.content);
                                    lines.Add(control.lcd.text4);
                                    string nowText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                    switch (control.lcd.text5)
                                    {
                                        case "当前时间":
                                            lines.Add(nowText);
                                            break;
                                        default:
                                            lines.Add(control.lcd.text5);
                                            break;
                                    }
                                    List<string> fontColors = new List<string>();
                                    fontColors.Add(control.lcd.color1);
                                    fontColors.Add(control.lcd.color2);
                                    fontColors.Add(control.lcd.color3);
                                    fontColors.Add(control.lcd.color4);
                                    fontColors.Add(control.lcd.color5);
                                    List<string> fontSizes = new List<string>();
                                    fontSizes.Add(control.lcd.disMode1);
                                    fontSizes.Add(control.lcd.disMode2);
                                    fontSizes.Add(control.lcd.disMode3);
                                    fontSizes.Add(control.lcd.disMode4);
                                    fontSizes.Add(control.lcd.disMode5);
                                    QYLCDUtil.SendLcdDInfoRtime(cameraInfo, ParkConfig.ParkLCD_QYLCD_Time, lines, fontColors, fontSizes, false);
                                    lines.Clear();
                                }
                                else if (ParkConfig.ParkLCD_OpenAndroidLCD == 1 && control.controlOther.openLCD2 == 1 && control.lcd != null)
                                {
                                    // The Android system text is the restored reason, so the
                                    // screen shows the incoming wording.
                                    string sysText = msgInfo.content;
                                    List<string> contentList = new List<string>();
                                    contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail1, control.lcd.text1, sysText, msgInfo, control.cIOType));
                                    contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail2, control.lcd.text2, sysText, msgInfo, control.cIOType));
                                    contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail3, control.lcd.text3, sysText, msgInfo, control.cIOType));
                                    contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail4, control.lcd.text4, sysText, msgInfo, control.cIOType));
                                    contentList.Add(GetMsgNumberToStr(control.lcd.androidLCDDetail5, control.lcd.text5, sysText, msgInfo, control.cIOType));
                                    Park_charge.unit.AndroidLCD.AndroidLCDUtil.SendInOutMsg(contentList, control.controlOther.lcdDeviceMac, control.cName);
                                }
                                // LED refusal rows show the plate and reason first. The exception
                                // is type 4 with control.cLEDRelation 1, where text1 and text2
                                // come first.
                                switch (control.cLedType)
                                {
                                    case 2:
                                        lines.Add(msgInfo.plateNumber);
                                        lines.Add(msgInfo.content);
                                        colors.Add(control.led.color1);
                                        colors.Add(control.led.color2);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        break;
                                    case 6:
                                        lines.Add(msgInfo.plateNumber + msgInfo.content);
                                        colors.Add(control.led.color1);
                                        modes.Add(control.led.disMode1);
                                        break;
                                    case 7:
                                        lines.Add(msgInfo.plateNumber + msgInfo.content);
                                        colors.Add(control.led.color1);
                                        modes.Add(control.led.disMode1);
                                        break;
                                    case 5:
                                        lines.Add(msgInfo.plateNumber);
                                        lines.Add(msgInfo.content);
                                        colors.Add(control.led.color1);
                                        colors.Add(control.led.color2);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        break;
                                    case 4:
                                        if (control.cLEDRelation == 1)
                                        {
                                            lines.Add(control.led.text1);
                                            lines.Add(control.led.text2);
                                            lines.Add(msgInfo.plateNumber);
                                            lines.Add(msgInfo.content);
                                        }
                                        else
                                        {
                                            lines.Add(msgInfo.plateNumber);
                                            lines.Add(msgInfo.content);
                                            lines.Add(control.led.text3);
                                            lines.Add(control.led.text4);
                                        }
                                        colors.Add(control.led.color1);
                                        colors.Add(control.led.color2);
                                        colors.Add(control.led.color3);
                                        colors.Add(control.led.color4);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        modes.Add(control.led.disMode3);
                                        modes.Add(control.led.disMode4);
                                        if (control.small_cLedType == 8 && cLEDRelation == 0)
                                        {
                                            lines.Add(control.led.text5);
                                            lines.Add(control.led.text6);
                                            lines.Add(control.led.text7);
                                            lines.Add(control.led.text8);
                                            colors.Add(control.led.color5);
                                            colors.Add(control.led.color6);
                                            colors.Add(control.led.color7);
                                            colors.Add(control.led.color8);
                                            modes.Add(control.led.disMode1);
                                            modes.Add(control.led.disMode2);
                                            modes.Add(control.led.disMode3);
                                            modes.Add(control.led.disMode4);
                                        }
                                        break;
                                }
                                MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                                for (int i = 0; i < lines.Count; i++)
                                {
                                    HLog.Save($"{control.cName}[{str}]:第{i + 1}行:{lines[i]}");
                                }
                                HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                                HLog.Save(control.cName + "[" + str + "-显示屏]:" + HandWare.HandUtil.ByteToHexStr(array));
                                // Another 200 ms pause follows the LED send, before
                                // DisplayFreeTime is stamped again.
                                DateUtil.Delay(200);
                                MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                                break;
                            }
                        // Volume. A voiceSize of 11 is changed to 0 before the QY LCD call.
                        // Because msgInfo.voiceSize itself is overwritten, SendSetVol below also
                        // receives 0. Without the QY LCD, 11 reaches SendSetVol unchanged.
                        case MSG_TYPE.修改音量:
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                if (msgInfo.voiceSize == 11)
                                {
                                    msgInfo.voiceSize = 0;
                                }
                                QYLCDUtil.SetVoiceSize(cameraInfo, msgInfo.voiceSize);
                                HLog.Save(control.cName + "[QYLCD-" + str + "]:" + msgInfo.voiceSize);
                            }
                            HandWare.HandUtil.SendSetVol(cameraInfo, control.controlAddress, control.cPanelType, msgInfo.voiceSize, ref array);
                            HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                            DateUtil.Delay(200);
                            break;
                        // The free-space count goes straight to the panel with no text rows, then
                        // a 200 ms pause.
                        case MSG_TYPE.余位显示:
                            HandWare.HandUtil.SendSpaceCount(cameraInfo, control.cPanelType, control.controlAddress, msgInfo.blankSpaceNumber, ref array);
                            HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                            DateUtil.Delay(200);
                            break;
                        // Sends the local clock's current time to the panel.
                        case MSG_TYPE.时间同步:
                            HandWare.HandUtil.SendDateTime(cameraInfo, control.cPanelType, control.controlAddress, DateTime.Now, ref array);
                            HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                            DateUtil.Delay(200);
                            break;
                        // Vehicle-detail announcement, skipped entirely when carDetail is null.
                        // The voice joins plate, hazardous flag, plate type, side-view type name,
                        // axle count and axle distance, for example 'AB123,非危化品,' followed by the
                        // plate type and the rest.
                        case MSG_TYPE.车型显示和播报:
                            if (msgInfo.carDetail != null)
                            {
                                string text = "";
                                if (msgInfo.carDetail.vehicleDG == 1)
                                {
                                    text += ",危化品车";
                                }
                                else
                                {
                                    text += ",非危化品";
                                }
                                MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                                // Coded fields are turned into names through
                                // CarDetailDao.GetValByName, with the field name as the second
                                // argument. axleDist is spoken unrounded here but rounded to two
                                // decimals on the LED.
                                voiceText = msgInfo.carDetail.plateNo + text + "," + msgInfo.carDetail.plateType + ",车型" + CarDetailDao.GetValByName(msgInfo.carDetail.vehicleTypeBySide.ToString(), "vehicleTypeBySide") + ",轴数" + msgInfo.carDetail.axleCount + ",轴距" + msgInfo.carDetail.axleDist;
                                bytes = Encoding.Default.GetBytes(voiceText);
                                HandWare.HandUtil.SendVoice(cameraInfo, control.cPanelType, bytes, control.cVoiceType, control.controlAddress, ref array);
                                HLog.Save(control.cName + "[" + str + "-语音]:" + voiceText + "|" + HandWare.HandUtil.ByteToHexStr(array));
                                DateUtil.Delay(200);

                                // Only type 4 panels get rows. For other types, SendLED is still
                                // called below with empty lists.
                                if (control.cLedType == 4)
                                {
                                    lines.Add(msgInfo.carDetail.plateNo + "," + msgInfo.carDetail.plateType + text);
                                    lines.Add("车牌颜色:车头-" + CarDetailDao.GetValByName(msgInfo.carDetail.plateColor.ToString(), "plateColor") + ",车尾-" + CarDetailDao.GetValByName(msgInfo.carDetail.tailPlateColor.ToString(), "tailPlateColor"));
                                    lines.Add("具体车型:" + CarDetailDao.GetValByName(msgInfo.carDetail.vehicleTypeBySide.ToString(), "vehicleTypeBySide") + ",收费车型:" + msgInfo.carDetail.vehicleType + ",车轮数:" + msgInfo.carDetail.wheelCount);
                                    lines.Add("轴数:" + msgInfo.carDetail.axleCount + ",轴距:" + Math.Round(msgInfo.carDetail.axleDist, 2) + "米,车厢长:" + Math.Round(msgInfo.carDetail.vehicleCarriageLength, 2) + "米,车辆长:" + Math.Round(msgInfo.carDetail.vehicleLengthMeter, 2) + "米");
                                    colors.Add(control.led.color1);
                                    colors.Add(control.led.color2);
                                    colors.Add(control.led.color3);
                                    colors.Add(control.led.color4);
                                    modes.Add(control.led.disMode1);
                                    modes.Add(control.led.disMode2);
                                    modes.Add(control.led.disMode3);
                                    modes.Add(control.led.disMode4);
                                    if (control.small_cLedType == 8 && cLEDRelation == 0)
                                    {
                                        lines.Add(control.led.text5);
                                        lines.Add(control.led.text6);
                                        lines.Add(control.led.text7);
                                        lines.Add(control.led.text8);
                                        colors.Add(control.led.color5);
                                        colors.Add(control.led.color6);
                                        colors.Add(control.led.color7);
                                        colors.Add(control.led.color8);
                                        modes.Add(control.led.disMode1);
                                        modes.Add(control.led.disMode2);
                                        modes.Add(control.led.disMode3);
                                        modes.Add(control.led.disMode4);
                                    }
                                }
                                for (int i = 0; i < lines.Count; i++)
                                {
                                    HLog.Save($"{control.cName}[{str}]:第{i + 1}行:{lines[i]}");
                                }
                                HandWare.HandUtil.SendLED(cameraInfo, control.cPanelType, lines, modes, colors, control.controlAddress, cLEDRelation, ref array);
                                HLog.Save(control.cName + "[" + str + "-显示屏]:" + HandWare.HandUtil.ByteToHexStr(array));
                                MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                                DateUtil.Delay(200);
                            }
                            break;
                        // Dynamic QR code. After a 500 ms wait, the QR code goes to the first
                        // enabled screen among the QY LCD, HXLCDUtil and the Android LCD; the
                        // Android one also needs ParkLCD_AndroidShowQrCodeByOut. showQrCodeTime is
                        // then stamped in every case. That stamp arms the QR clearing in the
                        // default refresh and after-exit cases.
                        case MSG_TYPE.动态二维码显示:
                            DateUtil.Delay(500);
                            if (ParkConfig.ParkLCD_OpenQYLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                MainWindow.controlList[control.index].showQrCodeTime = DateTime.Now;
                                MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                                QYLCDUtil.SendLcdShowQRCode(cameraInfo, msgInfo.qrCodeUrl, ParkConfig.ParkLCD_QYLCD_Time, 1);
                            }
                            else if (ParkConfig.ParkLCD_OpenHXLCD == 1 && control.controlOther.openLCD == 1)
                            {
                                MainWindow.controlList[control.index].showQrCodeTime = DateTime.Now;
                                MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                                HuaXia.HXLCDUtil.SendLcdShowQRCode(cameraInfo, msgInfo.qrCodeUrl);
                            }
                            else if (ParkConfig.ParkLCD_OpenAndroidLCD == 1 && control.controlOther.openLCD2 == 1 && ParkConfig.ParkLCD_AndroidShowQrCodeByOut == 1)
                            {
                                Park_charge.unit.AndroidLCD.AndroidLCDUtil.SendQrCode(control.controlOther.lcdDeviceMac, control.cName, msgInfo.qrCodeUrl);
                            }
                            MainWindow.controlList[control.index].showQrCodeTime = DateTime.Now;
                            MainWindow.controlList[control.index].DisplayFreeTime = DateTime.Now;
                            string qrText = "请扫二维码";
                            // The LED caption defaults to '请扫二维码'. With a charge, it becomes the
                            // plate (left out under ParkLCD_OpenALCD) followed by the fee.
                            // Example: plate 'AB123' and fee 6 give 'AB123请交费6元', or '请交费6元' with
                            // ALCD on.
                            if (msgInfo.payCharge)
                            {
                                qrText = "";
                                if (!string.IsNullOrEmpty(msgInfo.plateNumber))
                                {
                                    qrText = msgInfo.plateNumber;
                                }
                                if (ParkConfig.ParkLCD_OpenALCD == 1)
                                {
                                    qrText = "";
                                }
                                qrText = qrText + "请交费" + ((msgInfo.money > 0m) ? Math.Round(msgInfo.money, 2) : 0m) + "元";
                            }
                            // ShowQrCode is called in one of three forms. Type 5 panels pass 1
                            // where the others pass 0. With ParkLCD_OpenALCD, the overload also
                            // carries the plate and the parking time.
                            if (control.cLedType == 5)
                            {
                                HandWare.HandUtil.ShowQrCode(cameraInfo, control.controlAddress, control.cPanelType, msgInfo.qrCodeUrl, qrText, 0, 1, control.controlOther.openLCD, ref array);
                            }
                            else
                            {
                                if (ParkConfig.ParkLCD_OpenALCD == 1)
                                {
                                    HandWare.HandUtil.ShowQrCode(cameraInfo, control.controlAddress, control.cPanelType, msgInfo.qrCodeUrl, msgInfo.plateNumber, msgInfo.parkHourStr, qrText, 0, 0, control.controlOther.openLCD, ref array);
                                }
                                else
                                {
                                    HandWare.HandUtil.ShowQrCode(cameraInfo, control.controlAddress, control.cPanelType, msgInfo.qrCodeUrl, qrText, 0, 0, control.controlOther.openLCD, ref array);
                                }
                            }
                            HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                            DateUtil.Delay(200);
                            break;
                        // The encryption mode here comes from msgInfo.IsEncryption, not from the
                        // cameraInfo.IsEncryption settled above.
                        case MSG_TYPE.加密解密B卡:
                            HandWare.HandUtil.EncryptByB(cameraInfo, control.controlAddress, control.cPanelType, msgInfo.IsEncryption, ref array);
                            HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                            break;
                        // Only a positive ParkCamera_TempWay is sent. A value of 0 or below sends
                        // nothing and writes no log.
                        case MSG_TYPE.设置临时车脱机处理方式:
                            if (ParkConfig.ParkCamera_TempWay > 0)
                            {
                                HandWare.HandUtil.SendTuoJiTempCar(cameraInfo, control.cPanelType, control.controlAddress, ParkConfig.ParkCamera_TempWay, ref array);
                                HLog.Save(control.cName + "[" + str + "]:" + HandWare.HandUtil.ByteToHexStr(array));
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The catch stops the case at the point of failure, so commands already sent
                    // stay sent and later ones are skipped. control?. keeps the log line itself
                    // from throwing when control is null.
                    HLog.Save(control?.cName + "[" + MsgType + "]异常:" + ex.ToString());
                }
                // The method returns 1 on every path, including an early gate refusal and a
                // logged exception, so callers cannot use the result to tell success from
                // failure.
                return 1;
            }
        }
    }
}
