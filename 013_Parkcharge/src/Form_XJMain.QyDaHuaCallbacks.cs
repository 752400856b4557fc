/*
 * Receives native camera SDK callbacks and turns them into park actions: IO state changes, offline
 * payment and entry records, plate captures and transparent serial data. Most callbacks first map
 * the SDK handle to an index in controlList by matching QYHandles; the plate capture matches
 * cCameraIP instead, and the serial callbacks read the index straight from their user value. All
 * later work reads and writes the ControlInfo at that index, such as IOStr, gateType, BrakeID and
 * DiGanFlag. IO changes may write brake logs through OtherDao, raise MyDelegate.onReceiveGate or
 * call ThreadShutDown.OpenGate. Offline callbacks write the panorama image to disk before passing
 * records to OffineRecordByDB. Each method with a 2 suffix repeats its partner's steps, and the
 * offline ones read QYNetSDK2 structures.
 */
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherEquipment.camera;
using Park_charge_dao.other;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Park_cameraSDK.GallaRo;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        internal partial class CameraCallbacks // 相机SDK回调，出入库界面与磅房界面共用（见Form_XJMain.Cameras.cs）
        {
        /// <summary>
        /// Handles one report from the SDK connection identified by tHandle. Only ucType 7 does any
        /// work; type 6 is accepted but ignored, and any other type or unknown handle falls through
        /// to return 0. The IO state byte is kept as text in IOStr, and the string "0" is read
        /// throughout as the active state: it sets gateType 1 and DiGanFlag true, and it selects
        /// RunType 1 or 3 for the brake log.
        /// </summary>
        internal int FGetReportCBEx(int tHandle, byte ucType, IntPtr ptMessage, IntPtr pUserData)
        {
            // Stays -1 when no entry of QYHandles equals tHandle, which skips all processing
            // below. If a handle appears twice, the first matching index wins.
            int handlei = -1;
            for (int i = 0; i < VcSerialHandles.Length; i++)
            {
                if (QYHandles[i] == tHandle)
                {
                    handlei = i;
                    break;
                }
            }
            // The IO logic runs only when controlType is 0; controls of any other type are left
            // untouched by these reports.
            if (handlei >= 0 && controlList[handlei].controlType == 0)
            {
                if (6 == ucType)// 0x06，485通信串口数据
                {
                }
                else if (7 == ucType)// 0x07 IO变位信息
                {
                    QYNetSDK.T_IOStateRsp tIOChange = new QYNetSDK.T_IOStateRsp();
                    // The native message is copied into a managed array of exactly the struct's
                    // marshalled size, so ptMessage must point to at least that many readable
                    // bytes.
                    byte[] bytes = new byte[Marshal.SizeOf(tIOChange)];//创建一个字节的大小
                    Marshal.Copy(ptMessage, bytes, 0, Marshal.SizeOf(tIOChange));
                    // Rebuilt through BytesToStructByQY, which copies the bytes back into
                    // unmanaged memory and reads them as T_IOStateRsp.
                    tIOChange = (QYNetSDK.T_IOStateRsp)BytesToStructByQY(bytes, tIOChange.GetType());

                    HLog.Save(controlList[handlei].cCameraIP + "|IO变化| IOIndex=" + tIOChange.ucIndex + "| IOState=" + tIOChange.ucLState);
                    // IOStr holds the state as decimal text, so ucLState 0 gives "0", which every
                    // comparison below depends on. gateType 1 is logged as open and 0 as closed.
                    controlList[handlei].IOStr = tIOChange.ucLState.ToString();
                    controlList[handlei].gateType = "0".Equals(controlList[handlei].IOStr) ? 1 : 0;
                    RunLog.Save(controlList[handlei].cCameraIP + " 监控开闸信号：" + (controlList[handlei].gateType == 1 ? "开闸" : "关闸"));
                    // Input 0 drives the misjudged-lift handling, the remote-open notification and
                    // the loop-detector check. Input 1 drives only the loop-detector check, and
                    // any other index changes nothing beyond the fields and logs above.
                    if (tIOChange.ucIndex == 0)
                    {
                        if (ParkConfig.ParkCameraListeningOpenGate == 1 || ParkConfig.ParkCamera_AutoDel == 1)// 处理误抬杆
                        {
                            // RunType records how the state change relates to a brake log row: 1
                            // for state "0" with a pending BrakeID, 2 for any other state with
                            // one, and 3 for state "0" with none.
                            int RunType = 0;
                            // A positive BrakeID is handled as the id of a pending brake log row.
                            // With AutoDel on, nothing is written: BrakeID becomes 0 for state "0"
                            // and -1 otherwise. Without AutoDel, the row is updated with RunType
                            // and IOStr only if ListeningOpenGate is on, and BrakeID is reset to 0
                            // in either case.
                            if (controlList[handlei].BrakeID > 0)
                            {
                                if (ParkConfig.ParkCamera_AutoDel == 1)
                                {
                                    if ("0".Equals(controlList[handlei].IOStr))
                                    {
                                        controlList[handlei].BrakeID = 0;
                                    }
                                    else
                                    {
                                        controlList[handlei].BrakeID = -1;
                                    }
                                }
                                else
                                {
                                    if ("0".Equals(controlList[handlei].IOStr))
                                    {
                                        RunType = 1;
                                    }
                                    else
                                    {
                                        RunType = 2;
                                    }
                                    if (ParkConfig.ParkCameraListeningOpenGate == 1)
                                    {
                                        OtherDao.UpdateBrakeOpLog(controlList[handlei].BrakeID, RunType, controlList[handlei].IOStr);
                                    }
                                    controlList[handlei].BrakeID = 0;
                                }
                            }
                            else
                            {
                                // With no pending BrakeID, only a state "0" change under
                                // ListeningOpenGate is logged. A snapshot is taken through
                                // ICECapture, and its returned path is saved in a new row with
                                // RunType 3 under the current user's name.
                                if (ParkConfig.ParkCameraListeningOpenGate == 1)
                                {
                                    if ("0".Equals(controlList[handlei].IOStr))
                                    {
                                        RunType = 3;
                                        string PicUrl = ICECapture(handlei);
                                        OtherDao.SaveBrakeOpLog(controlList[handlei], EnumUtil.TPARK_BREAK_TYPE.智能主板.ToString(), "异常开闸信号", user.userName, PicUrl, 0, RunType, controlList[handlei].IOStr, ""); ;
                                    }
                                }
                            }
                            // IOStr is cleared whenever this block runs. The loop-detector check
                            // further down then compares an empty string and sets DiGanFlag false
                            // for input 0 whenever OpenGate listening or AutoDel is enabled.
                            controlList[handlei].IOStr = "";
                        }
                        // When either click-OK listener setting is on, any state change on input 0
                        // raises onReceiveGate with the index. The new state value is not checked
                        // here, and nothing is raised when no handler is attached.
                        if (ParkConfig.ParkCameraListeningClickOK == 1 || ParkConfig.ParkCameraListeningPayFormClickOK == 1)
                        {
                            RunLog.Save(controlList[handlei].cCameraIP + " 监测到遥控开闸信号");
                            MyDelegate.onReceiveGate?.Invoke(handlei);
                        }
                        // Runs when loop listening or either no-plate loop-open setting is active.
                        // An automatic open needs a triggered loop together with a matching pair:
                        // cIOType 2 with noPlateDiGanOpen above 0, or cIOType 1 with
                        // noPlateDiGanOpenInPark above 0. For example, cIOType 2 with state "0"
                        // and noPlateDiGanOpen 1 calls OpenGate.
                        if (ParkConfig.ParkCameraListeningDiGan == 1 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                        {
                            controlList[handlei].DiGanFlag = ("0".Equals(controlList[handlei].IOStr)) ? true : false;
                            RunLog.Save(controlList[handlei].cCameraIP + " 监控地感信号：" + (controlList[handlei].DiGanFlag ? "已触发地感" : "未触发地感"));
                            if (controlList[handlei].cIOType == 2 && controlList[handlei].DiGanFlag == true && ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                            {
                                ThreadShutDown.OpenGate(handlei); 
                            }
                            else if (controlList[handlei].cIOType == 1 && controlList[handlei].DiGanFlag == true && ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                            {
                                ThreadShutDown.OpenGate(handlei);
                            }
                        }
                    }
                    else if (tIOChange.ucIndex == 1)
                    {
                        // Input 1 uses the same loop-detector rules, but here IOStr still holds
                        // the fresh state, because the clearing step runs only for input 0.
                        if (ParkConfig.ParkCameraListeningDiGan == 1 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                        {
                            controlList[handlei].DiGanFlag = ("0".Equals(controlList[handlei].IOStr)) ? true : false;
                            RunLog.Save(controlList[handlei].cCameraIP + " 监控地感信号：" + (controlList[handlei].DiGanFlag ? "已触发地感" : "未触发地感"));
                            if (controlList[handlei].cIOType == 2 && controlList[handlei].DiGanFlag == true && ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                            {
                                ThreadShutDown.OpenGate(handlei);
                            }
                            else if (controlList[handlei].cIOType == 1 && controlList[handlei].DiGanFlag == true && ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                            {
                                ThreadShutDown.OpenGate(handlei);
                            }
                        }
                    }
                }
            }
            // The SDK always receives 0, whether or not the report was handled.
            return 0;
        }

        /// <summary>
        /// Repeats FGetReportCBEx step for step: the same handle lookup, the same QYNetSDK IO
        /// structure and the same branching. A change to one of the two methods needs the matching
        /// change in the other.
        /// </summary>
        internal int FGetReportCBEx2(int tHandle, byte ucType, IntPtr ptMessage, IntPtr pUserData)
        {
            int handlei = -1;
            for (int i = 0; i < VcSerialHandles.Length; i++)
            {
                if (QYHandles[i] == tHandle)
                {
                    handlei = i;
                    break;
                }
            }
            if (handlei >= 0 && controlList[handlei].controlType == 0)
            {
                if (6 == ucType)// 0x06，485通信串口数据
                {
                }
                else if (7 == ucType)// 0x07 IO变位信息
                {
                    // Decoded the same way as in FGetReportCBEx, with exactly the marshalled
                    // struct size copied from ptMessage.
                    QYNetSDK.T_IOStateRsp tIOChange = new QYNetSDK.T_IOStateRsp();
                    byte[] bytes = new byte[Marshal.SizeOf(tIOChange)];//创建一个字节的大小
                    Marshal.Copy(ptMessage, bytes, 0, Marshal.SizeOf(tIOChange));
                    tIOChange = (QYNetSDK.T_IOStateRsp)BytesToStructByQY(bytes, tIOChange.GetType());

                    HLog.Save(controlList[handlei].cCameraIP + "|IO变化| IOIndex=" + tIOChange.ucIndex + "| IOState=" + tIOChange.ucLState);
                    controlList[handlei].IOStr = tIOChange.ucLState.ToString();
                    controlList[handlei].gateType = "0".Equals(controlList[handlei].IOStr) ? 1 : 0;
                    RunLog.Save(controlList[handlei].cCameraIP + " 监控开闸信号：" + (controlList[handlei].gateType == 1 ? "开闸" : "关闸"));
                    if (tIOChange.ucIndex == 0)
                    {
                        if (ParkConfig.ParkCameraListeningOpenGate == 1 || ParkConfig.ParkCamera_AutoDel == 1)// 处理误抬杆
                        {
                            int RunType = 0;
                            // Follows the same BrakeID rules: AutoDel only resets BrakeID to 0 or
                            // -1; otherwise the row is updated under ListeningOpenGate and BrakeID
                            // is reset to 0.
                            if (controlList[handlei].BrakeID > 0)
                            {
                                if (ParkConfig.ParkCamera_AutoDel == 1)
                                {
                                    if ("0".Equals(controlList[handlei].IOStr))
                                    {
                                        controlList[handlei].BrakeID = 0;
                                    }
                                    else
                                    {
                                        controlList[handlei].BrakeID = -1;
                                    }
                                }
                                else
                                {
                                    if ("0".Equals(controlList[handlei].IOStr))
                                    {
                                        RunType = 1;
                                    }
                                    else
                                    {
                                        RunType = 2;
                                    }
                                    if (ParkConfig.ParkCameraListeningOpenGate == 1)
                                    {
                                        OtherDao.UpdateBrakeOpLog(controlList[handlei].BrakeID, RunType, controlList[handlei].IOStr);
                                    }
                                    controlList[handlei].BrakeID = 0;
                                }
                            }
                            else
                            {
                                if (ParkConfig.ParkCameraListeningOpenGate == 1)
                                {
                                    if ("0".Equals(controlList[handlei].IOStr))
                                    {
                                        RunType = 3;
                                        string PicUrl = ICECapture(handlei);
                                        OtherDao.SaveBrakeOpLog(controlList[handlei], EnumUtil.TPARK_BREAK_TYPE.智能主板.ToString(), "异常开闸信号", user.userName, PicUrl, 0, RunType, controlList[handlei].IOStr, "");
                                    }
                                }
                            }
                            // Cleared here as well, so input 0's loop check below sees an empty
                            // IOStr whenever this block has run.
                            controlList[handlei].IOStr = "";
                        }
                        if (ParkConfig.ParkCameraListeningClickOK == 1 || ParkConfig.ParkCameraListeningPayFormClickOK == 1)
                        {
                            RunLog.Save(controlList[handlei].cCameraIP + " 监测到遥控开闸信号");
                            MyDelegate.onReceiveGate?.Invoke(handlei);
                        }
                        if (ParkConfig.ParkCameraListeningDiGan == 1 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                        {
                            controlList[handlei].DiGanFlag = ("0".Equals(controlList[handlei].IOStr)) ? true : false;
                            RunLog.Save(controlList[handlei].cCameraIP + " 监控地感信号：" + (controlList[handlei].DiGanFlag ? "已触发地感" : "未触发地感"));
                            if (controlList[handlei].cIOType == 2 && controlList[handlei].DiGanFlag == true && ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                            {
                                ThreadShutDown.OpenGate(handlei);
                            }
                            else if (controlList[handlei].cIOType == 1 && controlList[handlei].DiGanFlag == true && ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                            {
                                ThreadShutDown.OpenGate(handlei);
                            }
                        }
                    }
                    else if (tIOChange.ucIndex == 1)
                    {
                        if (ParkConfig.ParkCameraListeningDiGan == 1 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                        {
                            controlList[handlei].DiGanFlag = ("0".Equals(controlList[handlei].IOStr)) ? true : false;
                            RunLog.Save(controlList[handlei].cCameraIP + " 监控地感信号：" + (controlList[handlei].DiGanFlag ? "已触发地感" : "未触发地感"));
                            if (controlList[handlei].cIOType == 2 && controlList[handlei].DiGanFlag == true && ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                            {
                                ThreadShutDown.OpenGate(handlei);
                            }
                            else if (controlList[handlei].cIOType == 1 && controlList[handlei].DiGanFlag == true && ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                            {
                                ThreadShutDown.OpenGate(handlei);
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds a marshalled structure from raw bytes. The first SizeOf(strcutType) bytes are
        /// copied into unmanaged memory and read back with PtrToStructure. The array must hold at
        /// least that many bytes or Marshal.Copy throws; any extra bytes are ignored. The finally
        /// block frees the buffer on both success and failure, so no unmanaged memory stays
        /// allocated after the call.
        /// </summary>
        public static object BytesToStructByQY(byte[] bytes, Type strcutType)
        {
            //得到结构体的大小
            int size = System.Runtime.InteropServices.Marshal.SizeOf(strcutType);
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);//分配结构体大的内存空间

            try
            {
                System.Runtime.InteropServices.Marshal.Copy(bytes, 0, buffer, size);//将byte数组拷到分配好的内存空间
                return System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, strcutType);//将内存空间转换为目标结构体
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);//释放内存空间
            }
        }

        /// <summary>
        /// Turns one offline payment record reported by the camera into an exit record. Only ucType
        /// 0 is processed. For any other type, an unknown handle, or a controlType other than 0,
        /// nothing is saved and the method returns 0.
        /// </summary>
        internal int FGetOffLinePayRecordCB(int tHandle, byte ucType, ref QYNetSDK.T_VehPayRsp ptVehPayInfo, uint uiLen, ref QYNetSDK.T_PicInfo tPicInfo, IntPtr obj)
        {
            if (ucType == 0)//离线数据
            {
                int handlei = -1;
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        handlei = i;
                        break;
                    }
                }
                if (handlei >= 0 && controlList[handlei].controlType == 0)
                {
                    OfflineOutParkInfo info = new OfflineOutParkInfo();
                    // Plate bytes are decoded with the system default code page and their NUL
                    // padding is removed. The entry and exit time fields below are decoded as
                    // whole byte fields, without that removal.
                    info.plateNumber = System.Text.Encoding.Default.GetString(ptVehPayInfo.acPlate).Replace("\0", "");// 上传的车牌号
                    // The user type byte indexes the SDK label table, and the label picks
                    // whiteType: 临时车 gives 0, 白名单 gives 1, 黑名单 gives 2, and any other label gives
                    // 9.
                    switch (QYNetSDK.strMemberType[ptVehPayInfo.ucUserType])//显示会员类型
                    {
                        case "临时车":
                            info.whiteType = 0;
                            break;
                        case "白名单":
                            info.whiteType = 1;
                            break;
                        case "黑名单":
                            info.whiteType = 2;
                            break;
                        default:
                            info.whiteType = 9;
                            break;
                    }
                    info.inParkTime = System.Text.Encoding.Default.GetString(ptVehPayInfo.acEntryTime);// 入场时间
                    info.outParkTime = System.Text.Encoding.Default.GetString(ptVehPayInfo.acExitTime);//出场时间
                    // Division by 10.0 keeps the fraction before formatting, e.g. uiRequired 125
                    // gives "12.5元" and 9 gives "0.9元".
                    info.money = string.Format("{0}元", ptVehPayInfo.uiRequired / 10.0);// 应收金额
                    // The charge time is taken from the exit time field, so the two always hold
                    // the same text in the saved record.
                    info.chargeTime = System.Text.Encoding.Default.GetString(ptVehPayInfo.acExitTime);//发生时间
                    // The record carries no entry camera, so the entry-side IP and name are stored
                    // as 未知. The exit side comes from this control.
                    info.cameraIP = "未知";
                    info.cameraName = "未知";
                    info.outCameraIP = controlList[handlei].cCameraIP;
                    info.outCameraName = controlList[handlei].cName;
                    info.inOpenGate = 1;
                    info.outOpenGate = 1;
                    // ucResultCode 1 is stored as success, and every other code is stored as 无记录.
                    info.status = ptVehPayInfo.ucResultCode == 1 ? "成功" : "无记录";
                    info.ChargeStandardID = controlList[handlei].ChargeStandardId;

                    // The path is built from the decoded plate and this camera's IP before any
                    // write. It is reused below to decide whether an image gets attached.
                    string strKouTuFile = GetFileUrl(false, info.plateNumber, controlList[handlei].cCameraIP);
                    // The image is written only when the SDK supplies both a non-null buffer and a
                    // non-zero length. Any failure while copying or writing is swallowed, so the
                    // record is still saved, just without an image.
                    if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)//入口 全景图（出口没有全景） 图像 
                    {
                        try
                        {
                            byte[] bytes = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, bytes, 0, (int)tPicInfo.uiPanoramaPicLen);
                            // FileMode.Create overwrites an existing file at the same path.
                            using (System.IO.FileStream fs = new System.IO.FileStream(strKouTuFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                            {
                                fs.Write(bytes, 0, (int)tPicInfo.uiPanoramaPicLen);
                                fs.Close();
                                fs.Dispose();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The path is attached whenever a file exists there, whether this call wrote
                    // it or it was already present.
                    if (File.Exists(strKouTuFile))
                    {
                        info.outParkImg = strKouTuFile;
                    }
                    // Saved whether or not an image was attached.
                    OffineRecordByDB.SaveOutPark(info);
                }
            }
            return 0;
        }

        /// <summary>
        /// Turns an offline capture into an entry record. Only controls with cIOType 1 and
        /// controlType 0 qualify, and only images whose ucViolateCode is 0. Everything else returns
        /// 0 without saving anything.
        /// </summary>
        internal int FGetOffLineImageCBEx(int tHandle, uint uiImageId, ref QYNetSDK.T_ImageUserInfo tImageInfo, ref QYNetSDK.T_PicInfo tPicInfo, IntPtr obj)
        {
            int handlei = -1;
            for (int i = 0; i < VcSerialHandles.Length; i++)
            {
                if (QYHandles[i] == tHandle)
                {
                    handlei = i;
                    break;
                }
            }
            if (handlei >= 0 && controlList[handlei].cIOType == 1 && controlList[handlei].controlType == 0)
            {
                if (tImageInfo.ucViolateCode == 0)//没有违规，会回调过来
                {
                    // Decoded with the default code page and stripped of NUL padding. The result
                    // names both the image file and the record.
                    string strPlate = System.Text.Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");

                    // Built the same way as in the payment callback, from the plate and the camera
                    // IP, so an entry and an exit for the same plate at the same camera resolve
                    // through the same GetFileUrl arguments.
                    string strKouTuFile = GetFileUrl(false, strPlate, controlList[handlei].cCameraIP);
                    if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)//入口 全景图（出口没有全景） 图像 
                    {
                        try
                        {
                            byte[] bytes = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, bytes, 0, (int)tPicInfo.uiPanoramaPicLen);
                            using (System.IO.FileStream fs = new System.IO.FileStream(strKouTuFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                            {
                                fs.Write(bytes, 0, (int)tPicInfo.uiPanoramaPicLen);
                                fs.Close();
                                fs.Dispose();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Every offline entry is stored as whiteType 0 with openGate 1. Unlike the
                    // payment callback, the snap time here has its NUL padding removed.
                    OfflineInParkInfo info = new OfflineInParkInfo();
                    info.plateNumber = strPlate;
                    info.whiteType = 0;
                    info.inParkTime = System.Text.Encoding.Default.GetString(tImageInfo.acSnapTime).Replace("\0", "");
                    info.cameraIP = controlList[handlei].cCameraIP;
                    info.cameraName = controlList[handlei].cName;
                    info.openGate = 1;
                    // As with exits, any file at the path gets attached, whether or not the write
                    // above succeeded.
                    if (File.Exists(strKouTuFile))
                    {
                        info.inParkImage = strKouTuFile;
                    }
                    // The charge standard comes from the control's configuration, not from the
                    // camera's record.
                    info.ChargeStandardID = controlList[handlei].ChargeStandardId;
                    OffineRecordByDB.SaveInPark(info);
                }
            }
            return 0;
        }

        /// <summary>
        /// Same steps as FGetOffLinePayRecordCB, but it reads the QYNetSDK2 payment and picture
        /// structures and the QYNetSDK2.strMemberType table.
        /// </summary>
        internal int FGetOffLinePayRecordCB2(int tHandle, byte ucType, ref QYNetSDK2.T_VehPayRsp ptVehPayInfo, uint uiLen, ref QYNetSDK2.T_PicInfo tPicInfo, IntPtr obj)
        {
            if (ucType == 0)//离线数据
            {
                int handlei = -1;
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        handlei = i;
                        break;
                    }
                }
                if (handlei >= 0 && controlList[handlei].controlType == 0)
                {
                    OfflineOutParkInfo info = new OfflineOutParkInfo();
                    info.plateNumber = System.Text.Encoding.Default.GetString(ptVehPayInfo.acPlate).Replace("\0", "");// 上传的车牌号
                    // Uses the same label-to-whiteType mapping as FGetOffLinePayRecordCB, with 9
                    // for any unlisted label.
                    switch (QYNetSDK2.strMemberType[ptVehPayInfo.ucUserType])//显示会员类型
                    {
                        case "临时车":
                            info.whiteType = 0;
                            break;
                        case "白名单":
                            info.whiteType = 1;
                            break;
                        case "黑名单":
                            info.whiteType = 2;
                            break;
                        default:
                            info.whiteType = 9;
                            break;
                    }
                    info.inParkTime = System.Text.Encoding.Default.GetString(ptVehPayInfo.acEntryTime);// 入场时间
                    info.outParkTime = System.Text.Encoding.Default.GetString(ptVehPayInfo.acExitTime);//出场时间
                    info.money = string.Format("{0}元", ptVehPayInfo.uiRequired / 10.0);// 应收金额
                    info.chargeTime = System.Text.Encoding.Default.GetString(ptVehPayInfo.acExitTime);//发生时间
                    info.cameraIP = "未知";
                    info.cameraName = "未知";
                    info.outCameraIP = controlList[handlei].cCameraIP;
                    info.outCameraName = controlList[handlei].cName;
                    info.inOpenGate = 1;
                    info.outOpenGate = 1;
                    info.status = ptVehPayInfo.ucResultCode == 1 ? "成功" : "无记录";
                    info.ChargeStandardID = controlList[handlei].ChargeStandardId;

                    string strKouTuFile = GetFileUrl(false, info.plateNumber, controlList[handlei].cCameraIP);
                    // Writes only with a non-null buffer and a non-zero length, and swallows
                    // errors, as in the first variant.
                    if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)//入口 全景图（出口没有全景） 图像 
                    {
                        try
                        {
                            byte[] bytes = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, bytes, 0, (int)tPicInfo.uiPanoramaPicLen);
                            using (System.IO.FileStream fs = new System.IO.FileStream(strKouTuFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                            {
                                fs.Write(bytes, 0, (int)tPicInfo.uiPanoramaPicLen);
                                fs.Close();
                                fs.Dispose();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (File.Exists(strKouTuFile))
                    {
                        info.outParkImg = strKouTuFile;
                    }
                    OffineRecordByDB.SaveOutPark(info);
                }
            }
            return 0;
        }

        /// <summary>
        /// Same filtering and record building as FGetOffLineImageCBEx, applied to QYNetSDK2
        /// structures.
        /// </summary>
        internal int FGetOffLineImageCBEx2(int tHandle, uint uiImageId, ref QYNetSDK2.T_ImageUserInfo tImageInfo, ref QYNetSDK2.T_PicInfo tPicInfo, IntPtr obj)
        {
            int handlei = -1;
            for (int i = 0; i < VcSerialHandles.Length; i++)
            {
                if (QYHandles[i] == tHandle)
                {
                    handlei = i;
                    break;
                }
            }
            // Applies the same filters: cIOType 1, controlType 0, and afterwards ucViolateCode 0.
            if (handlei >= 0 && controlList[handlei].cIOType == 1 && controlList[handlei].controlType == 0)
            {
                if (tImageInfo.ucViolateCode == 0)//没有违规，会回调过来
                {
                    string strPlate = System.Text.Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");

                    string strKouTuFile = GetFileUrl(false, strPlate, controlList[handlei].cCameraIP);
                    if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)//入口 全景图（出口没有全景） 图像 
                    {
                        try
                        {
                            byte[] bytes = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, bytes, 0, (int)tPicInfo.uiPanoramaPicLen);
                            using (System.IO.FileStream fs = new System.IO.FileStream(strKouTuFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                            {
                                fs.Write(bytes, 0, (int)tPicInfo.uiPanoramaPicLen);
                                fs.Close();
                                fs.Dispose();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    OfflineInParkInfo info = new OfflineInParkInfo();
                    info.plateNumber = strPlate;
                    info.whiteType = 0;
                    info.inParkTime = System.Text.Encoding.Default.GetString(tImageInfo.acSnapTime).Replace("\0", "");
                    info.cameraIP = controlList[handlei].cCameraIP;
                    info.cameraName = controlList[handlei].cName;
                    info.openGate = 1;
                    if (File.Exists(strKouTuFile))
                    {
                        info.inParkImage = strKouTuFile;
                    }
                    info.ChargeStandardID = controlList[handlei].ChargeStandardId;
                    OffineRecordByDB.SaveInPark(info);
                }
            }
            return 0;
        }

        /// <summary>
        /// Handles a plate capture identified by camera IP rather than by SDK handle. With no
        /// matching control, only the first log line is written. Otherwise a PlateInfo holding the
        /// plate, colours, brand, image path and index is passed to ReceivePlate, with inWay fixed
        /// at 1.
        /// </summary>
        public void onQYUpdatePlateInfo2(string strIP, string strNum, string strColor, string carColor, string carBrand, string img1)
        {
            RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor + "|车身颜色：" + carColor + "|车辆品牌：" + carBrand);
            int handlei = -1;

            // controlList is iterated as key/value pairs, so the key, not a position in the
            // collection, becomes the index that ReceivePlate receives.
            foreach (KeyValuePair<int, ControlInfo> kvp in controlList)
            {
                // Equals is called on strIP, so a null IP throws here. When several controls share
                // an IP, the first one enumerated wins.
                if (strIP.Equals(kvp.Value.cCameraIP))
                {
                    handlei = kvp.Key;
                    break;
                }
            }
            if (handlei >= 0)
            {
                PlateInfo plateInfo = new PlateInfo();
                plateInfo.VNumber = strNum;
                plateInfo.PlateColor = strColor;
                plateInfo.Index = handlei;
                plateInfo.carColor = carColor;
                plateInfo.carBrand = carBrand;
                plateInfo.ImgUrl = img1;
                plateInfo.CameraIP = strIP;
                plateInfo.inWay = 1;
                // Logged a second time once the index is known, so the log shows both the capture
                // and the control it was routed to.
                RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor + "|车身颜色：" + carColor + "|车辆品牌：" + carBrand + "|下标=" + handlei + "|抓拍图片：" + img1);
                ReceivePlate(plateInfo);
            }
        }

        /// <summary>
        /// Receives transparent serial data and reads dwUser directly as the controlList index. The
        /// bytes become uppercase hex pairs separated by spaces: {0x0A, 0xFF} gives "0A FF", and an
        /// empty buffer gives an empty string. BeginInvoke queues onReceiveSerialPort with that
        /// text and the camera IP, then returns without waiting for the handler.
        /// </summary>
        internal void DHfTransComCallBack(IntPtr lLoginID, IntPtr lTransComChannel, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser)
        {
            int handlei = dwUser.ToInt32();
            byte[] bytes = new byte[dwBufSize];
            Marshal.Copy(pBuffer, bytes, 0, (int)dwBufSize);
            // BitConverter joins the pairs with dashes, and the next step replaces each dash with
            // a space.
            string strTemp = BitConverter.ToString(bytes);
            strTemp = strTemp.Replace("-", " ");
            this.BeginInvoke(onReceiveSerialPort, new object[] { strTemp, controlList[handlei].cCameraIP });
        }

        /// <summary>
        /// Identical to DHfTransComCallBack: the same index from dwUser, the same hex formatting
        /// and the same asynchronous hand-off to onReceiveSerialPort.
        /// </summary>
        internal void DHfTransComCallBack2(IntPtr lLoginID, IntPtr lTransComChannel, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser)
        {
            int handlei = dwUser.ToInt32();
            byte[] bytes = new byte[dwBufSize];
            Marshal.Copy(pBuffer, bytes, 0, (int)dwBufSize);
            string strTemp = BitConverter.ToString(bytes);
            strTemp = strTemp.Replace("-", " ");
            this.BeginInvoke(onReceiveSerialPort, new object[] { strTemp, controlList[handlei].cCameraIP });
        }
        }
    }
}
