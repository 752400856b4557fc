/*
 * Handles native callbacks from plate-recognition cameras and turns them into gate, ground-sensor,
 * offline-record and plate events for the main form. Each callback first maps the SDK handle or
 * user value to an index into controlList, then reads or updates that entry. The IO-report
 * callback runs under a lock and uses the per-entry BrakeID, IOStr, gateType and DiGanFlag fields
 * as state carried between successive signals. It logs brake operations and opens gates according
 * to ParkConfig switches. The offline callbacks rebuild entry and exit records from SDK structs,
 * write the panorama picture to disk and store the records through OffineRecordByDB. The
 * traffic-event and serial callbacks copy native buffers into managed arrays and hand the results
 * to the UI thread through BeginInvoke.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Park_charge.logs;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Park_common.config;
using Park_common.logs;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.DaHua;
using Park_charge.unit;
using Park_charge.otherEquipment.camera;
using Park_charge_dao.other;
using Park_charge.otherPay.定制项目._2023.接口82_安阳市台账上传;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        #region 遥控器
        //乾易相机接口
        //遥控器串口数据的回调
        private int FGetReportCBEx2(int tHandle, byte ucType, IntPtr ptMessage, IntPtr pUserData)
        {
            // Serializes IO reports, so the read-compare-write of BrakeID, IOStr, gateType and
            // DiGanFlag for an entry is not interleaved between SDK threads. Only ucType 7 (an IO
            // state change) from an entry whose controlType is TCT_CONTROL is acted on; every
            // other message falls through to return 0. The only path that returns 1 is the
            // shared-gate skip below.
            lock (FGetReportCBEx_obj)
            {
                //获取数据的相机的IP和端口
                int coin = -1;
                // Finds the controlList index whose stored QYHandles value matches the reporting
                // handle. The first match wins. When nothing matches, coin stays -1 and the rest
                // of the callback does nothing.
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        coin = i;
                        break;
                    }
                }

                //找到用户信息
                if (coin >= 0 && controlList[coin].controlType == EnumUtil.TCONTROL_TYPE.TCT_CONTROL.GetHashCode())
                {
                    //状态变化通知
                    if (7 == ucType)
                    {
                        // Copies exactly Marshal.SizeOf(T_IOStateRsp) bytes from the native
                        // message into a managed array, then rebuilds the struct with
                        // BytesToStructByQY. ptMessage must point at that many readable bytes.
                        Park_cameraSDK.GallaRo.QYNetSDK.T_IOStateRsp structMessage = new Park_cameraSDK.GallaRo.QYNetSDK.T_IOStateRsp();
                        byte[] byData = new byte[Marshal.SizeOf(structMessage)];
                        Marshal.Copy(ptMessage, byData, 0, Marshal.SizeOf(structMessage));
                        structMessage = (Park_cameraSDK.GallaRo.QYNetSDK.T_IOStateRsp)BytesToStructByQY(byData, structMessage.GetType());
                        HLog.Save($"{controlList[coin].cCameraIP}|IO变化| IOIndex={structMessage.ucIndex}| IOState={structMessage.ucLState}");
                        // IOStr keeps the raw level as text, so the checks below compare it with
                        // the string "0" rather than a number. The brake-log and ground-sensor
                        // steps further down read this shared value.
                        controlList[coin].IOStr = structMessage.ucLState + "";
                        //判定是第一次开闸还是第二次开闸
                        if (structMessage.ucIndex == 0)
                        {
                            //IO为1为开闸状态，为0为关闸状态
                            controlList[coin].gateType = "0".Equals(controlList[coin].IOStr) ? 1 : 0;
                            // gateType was just set to 1 when IOStr is "0" and to 0 otherwise. For
                            // example, ucLState 0 logs the open-gate text and ucLState 1 logs the
                            // closed-gate text.
                            RunLog.Save($"{controlList[coin].cCameraIP} 监控开闸信号："
                                + (controlList[coin].gateType == 1 ? "开闸" : "关闸"));
                            //看设置里是否记录遥控器开闸信息，是则显示提示信息
                            if (ParkConfig.ParkCameraListeningOpenGate == 1)
                            {
                                // A change can be reported twice, so the UI is notified only when
                                // gateType differs from the value held in gateTypeList for this
                                // index. With a null list, or no entry for this index, the
                                // notification always goes out.
                                bool go = true;
                                //因为IO信号，会发送两次，判断上一次是否一致，一致则不再处理IO信号
                                if (gateTypeList != null && gateTypeList.ContainsKey(coin))
                                {
                                    int gatetype = gateTypeList[coin];
                                    if (gatetype == controlList[coin].gateType)
                                    {
                                        go = false;
                                    }
                                }
                                if (go)
                                {
                                    // BeginInvoke queues onShowGateState on the form's UI thread
                                    // and returns at once, so the display update does not run
                                    // while the lock is held.
                                    BeginInvoke(onShowGateState, new object[] { coin, controlList[coin].gateType });
                                }
                            }
                        }
                        else
                        {
                            //IO为1为开闸状态，为0为关闸状态
                            controlList[coin].gateType = 0;
                            // For any IO index other than 0, the gate state is forced to 0
                            // whatever the level is. The log and the display therefore always show
                            // closed for those inputs.
                            RunLog.Save($"{controlList[coin].cCameraIP} 监控开闸信号："
                                + (controlList[coin].gateType == 1 ? "开闸" : "关闸"));
                            //看设置里是否记录遥控器开闸信息，是则显示提示信息
                            if (ParkConfig.ParkCameraListeningOpenGate == 1)
                            {
                                // Same duplicate-suppression rule as for index 0, applied to the
                                // forced value of 0.
                                bool go = true;
                                //因为IO信号，会发送两次，判断上一次是否一致，一致则不再处理IO信号
                                if (gateTypeList != null && gateTypeList.ContainsKey(coin))
                                {
                                    int gatetype = gateTypeList[coin];
                                    if (gatetype == controlList[coin].gateType)
                                    {
                                        go = false;
                                    }
                                }
                                if (go)
                                {
                                    BeginInvoke(onShowGateState, new object[] { coin, controlList[coin].gateType });
                                }
                            }
                        }
                        //若是第一次开闸记录（状态信号为0）
                        if (structMessage.ucIndex == 0)
                        {
                            //开闸记录和出口数据录入判断
                            if (ParkConfig.ParkCameraListeningOpenGate == 1 || ParkConfig.ParkCamera_AutoDel == 1)
                            {
                                //为起落杆开闸类型赋默认值
                                int brakeType = 0;
                                #region 一道闸判断
                                //如果为一道闸，检测到第二个开闸信号，则不处理
                                if (ParkConfig.ParkOneGate == 1)
                                {
                                    // In shared-gate mode, looks for another entry with the same
                                    // cNumber2. The first such entry other than this one is
                                    // treated as the sibling channel that drives the same barrier.
                                    int sameCamereIndex = -1;
                                    for (int i = 0; i < controlList.Count; i++)
                                    {
                                        if (controlList[i].cNumber2 == controlList[coin].cNumber2)
                                        {
                                            if (i != coin)
                                            {
                                                sameCamereIndex = i;
                                                break;
                                            }
                                        }
                                    }
                                    // 如果有相同相机且道闸id值为1则直接跳过当前遥控开闸信号
                                    if (sameCamereIndex >= 0 && controlList[sameCamereIndex].BrakeID == 1)
                                    {
                                        // 打印日志后直接跳出方法
                                        HLog.Save($"{controlList[coin].cCameraIP}|检测到是另一个通道开闸，此通道不处理状态");
                                        // The sibling set BrakeID to 1 when it handled this
                                        // barrier signal. The marker is cleared and this channel
                                        // returns 1 without logging or opening anything, so the
                                        // next signal on either channel is treated fresh.
                                        controlList[sameCamereIndex].BrakeID = 0;
                                        return 1;
                                    }
                                }
                                #endregion
                                //若找到有UUID起落杆有没有记录开闸的情况，修改为开闸成功
                                if (controlList[coin].BrakeID > 0)
                                {
                                    // A BrakeID above 1 is used as the id of a pending
                                    // brake-operation log row. A value of 1 is the shared-gate
                                    // marker, and 0 means nothing is pending.
                                    if (controlList[coin].BrakeID > 1)
                                    {
                                        // brakeType is 1 when IOStr is "0" and 2 otherwise. For
                                        // example, BrakeID 57 with level 0 updates row 57 with
                                        // type 1.
                                        if ("0".Equals(controlList[coin].IOStr)) {
                                            brakeType = 1;
                                        } else {
                                            brakeType = 2;
                                        }

                                        // The row is updated only when listening is enabled. With
                                        // only ParkCamera_AutoDel on, the pending id is still
                                        // cleared below without any update.
                                        if (Park_common.config.ParkConfig.ParkCameraListeningOpenGate == 1) {
                                            //开闸成功 
                                            OtherDao.UpdateBrakeOpLog(controlList[coin].BrakeID, brakeType, controlList[coin].IOStr);
                                        }

                                        // Clearing the id stops a later signal from updating the
                                        // same row again. In shared-gate mode the id is replaced
                                        // by marker 1, so the sibling channel skips its copy of
                                        // this signal.
                                        controlList[coin].BrakeID = 0;
                                        if (ParkConfig.ParkOneGate == 1)
                                        {
                                            controlList[coin].BrakeID = 1;
                                            HLog.Save($"{controlList[coin].cCameraIP}|共用道闸时，仅处理第一个开闸信号");
                                        }
                                    }
                                    else
                                    {
                                        // A BrakeID of exactly 1 is only a marker, so it is
                                        // cleared without touching the log.
                                        controlList[coin].BrakeID = 0;
                                        HLog.Save($"{controlList[coin].cCameraIP}|共用道闸时，第二台道闸开闸信号置为0");
                                    }
                                }
                                else
                                {
                                    // No pending record exists. In shared-gate mode the marker is
                                    // set first, so the sibling skips the same barrier signal even
                                    // when this branch logs nothing.
                                    if (ParkConfig.ParkOneGate == 1)
                                    {
                                        controlList[coin].BrakeID = 1;
                                        HLog.Save($"{controlList[coin].cCameraIP}|共用道闸时，仅处理第一个开闸信号");
                                    }
                                    if (Park_common.config.ParkConfig.ParkCameraListeningOpenGate == 1)
                                    {
                                        // 开闸异常
                                        if ("0".Equals(controlList[coin].IOStr))
                                        {
                                            // With no pending record and a level of "0", the
                                            // opening has no matching request. It is logged as
                                            // invalid with brakeType 3.
                                            HLog.Save($"{controlList[coin].cCameraIP}|共用道闸时，异常开闸信号");
                                            brakeType = 3;
                                            // The value returned by ICECapture is passed to both
                                            // SaveBrakeOpLog and the upload below, so both refer
                                            // to the same capture.
                                            var eid = ICECapture(coin);
                                            OtherDao.SaveBrakeOpLog(controlList[coin], EnumUtil.TPARK_BREAK_TYPE.TPCET_INVALID.ToString(), "异常开闸信号", Form_Main.user.userName,eid,0, brakeType, controlList[coin].IOStr);
                                            if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1) {
                                                // A body picture is taken from monitorIP. If GetPic
                                                // does not return the success text, an empty image
                                                // name is uploaded instead, so the record still goes
                                                // out without a picture.
                                                string img = GetPicUrlName("无牌车");
                                                string sta = HKConUtil.GetPic(controlList[coin].monitorIP, img);
                                                NetWorkLog.Save($@"遥控器开闸|抓拍车身照片：{img}|抓拍结果：{sta}");
                                                if (!"成功".Equals(sta)) {
                                                    img = "";
                                                }
                                                // The upload receives the capture value, the picture
                                                // name or empty text, the control number as text,
                                                // the IO type and 0.
                                                DingZhi_JieKou82_Upload.UploadInOutData2(eid, img, controlList[coin].cNumber + "", controlList[coin].cIOType, 0);
                                            }
                                        }
                                    }
                                }
                                //开闸状态置默认值（出口数据推送）
                                controlList[coin].IOStr = "";
                            }
                            // 启用了IO开闸逻辑
                            if (ParkConfig.ParkCameraListeningClickOK == 1
                                 || ParkConfig.ParkCameraListeningPayFormClickOK == 1
                                 || ParkConfig.ParkCameraListeningAutoInOut == 1
                                )
                            {
                                // Any of the three click or auto in-out switches forwards the
                                // index to onReceiveGate. The null-conditional call does nothing
                                // when no handler is attached.
                                RunLog.Save($"{controlList[coin].cCameraIP} 监测到遥控开闸信号");
                                otherPay.common.MyDelegate.onReceiveGate?.Invoke(coin);
                            }
                            // 启用了地感开闸逻辑，没地感车时
                            if (ParkConfig.ParkCameraListeningDiGan == 1
                                 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0
                                 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0
                                )
                            {
                                //地感状态 0有地感，1无地感
                                controlList[coin].DiGanFlag = "0".Equals(controlList[coin].IOStr);
                                // DiGanFlag is true only when IOStr is "0". A gate opens only when
                                // the flag is true, the entry's direction is out or in, and the
                                // no-plate switch for that direction is above 0.
                                RunLog.Save($"{controlList[coin].cCameraIP} 监控地感信号："
                                    + (controlList[coin].DiGanFlag ? "已触发地感" : "未触发地感"));
                                //出口
                                if (controlList[coin].cIOType == EnumUtil.TPARK_IOTYPE.TPIT_OUT.GetHashCode()
                                    && controlList[coin].DiGanFlag 
                                    && Park_common.config.ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                                {
                                    //打开道闸
                                    ThreadShutDown.OpenGate(coin);
                                }
                                //入口
                                else if (controlList[coin].cIOType == EnumUtil.TPARK_IOTYPE.TPIT_IN.GetHashCode()
                                    && controlList[coin].DiGanFlag
                                    && Park_common.config.ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                                {
                                    //打开道闸
                                    ThreadShutDown.OpenGate(coin);
                                }
                            }
                        }
                        else if (structMessage.ucIndex == 1)
                        {   
                            //地感状态 0有地感，1无地感
                            controlList[coin].DiGanFlag = "0".Equals(controlList[coin].IOStr);
                            // IO index 1 is handled as the ground-loop input and uses the same
                            // rule: "0" means the loop is triggered.
                            RunLog.Save($"{controlList[coin].cCameraIP} 监控地感信号："
                                + (controlList[coin].DiGanFlag ? "已触发地感" : "未触发地感"));
                            //触发地感状态后取消未推送的开闸记录
                            if (controlList[coin].DiGanFlag)
                            {
                                // A triggered loop cancels any pending brake record or shared-gate
                                // marker. A later index-0 signal then takes the no-pending-record
                                // path.
                                if (controlList[coin].BrakeID > 0)
                                {
                                    //取消开闸记录
                                    controlList[coin].BrakeID = 0;
                                }
                            }
                            //启用了地感开闸逻辑 || 没车时地感开闸逻辑
                            if (ParkConfig.ParkCameraListeningDiGan == 1
                                || ParkConfig.ParkTemp_noPlateDiGanOpen > 0
                                || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                            {
                                //出口
                                if (controlList[coin].cIOType == EnumUtil.TPARK_IOTYPE.TPIT_OUT.GetHashCode()
                                    && controlList[coin].DiGanFlag 
                                    && Park_common.config.ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                                {
                                    //打开道闸
                                    ThreadShutDown.OpenGate(coin);
                                }
                                //入口
                                else if (controlList[coin].cIOType == EnumUtil.TPARK_IOTYPE.TPIT_IN.GetHashCode()
                                    && controlList[coin].DiGanFlag
                                    && Park_common.config.ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                                {
                                    //打开道闸
                                    ThreadShutDown.OpenGate(coin);
                                }
                            }
                        }
                    }
                }

                // Reached for ignored message types, unknown handles and handled reports alike.
                // Only the shared-gate skip returns 1.
                return 0;
            }
        }

        //遥控器数据结构体转化
        public static object BytesToStructByQY(byte[] bytes, Type strcutType) {
            // Allocates unmanaged memory of the struct's marshalled size, copies the bytes into it
            // and lets PtrToStructure build the managed value. The finally block frees the memory
            // even when marshalling throws. bytes must hold at least size bytes, or Marshal.Copy
            // throws.
            int size = Marshal.SizeOf(strcutType);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try {
                Marshal.Copy(bytes, 0, buffer, size);
                return Marshal.PtrToStructure(buffer, strcutType);
            }
            finally {
                Marshal.FreeHGlobal(buffer);
            }
        }
        #endregion       

        //乾易相机接口
        //离线出场记录回调
        private int FGetOffLinePayRecordCB(int tHandle, byte ucType, ref Park_cameraSDK.GallaRo.QYNetSDK.T_VehPayRsp ptVehPayInfo, uint uiLen, ref Park_cameraSDK.GallaRo.QYNetSDK.T_PicInfo tPicInfo, IntPtr obj)
        {
            // Only ucType 0 is handled. Any other type returns 0 without touching controlList.
            if (ucType == 0)
            {
                //获取数据的相机的IP和端口
                int coin = -1;
                // Same handle-to-index lookup as the IO callback, but no lock is taken here.
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        coin = i;
                        break;
                    }
                }


                //找到用户信息
                if (coin >= 0 && controlList[coin].controlType == EnumUtil.TCONTROL_TYPE.TCT_CONTROL.GetHashCode())
                {
                    Park_charge.otherEquipment.camera.OfflineOutParkInfo offInfo = new Park_charge.otherEquipment.camera.OfflineOutParkInfo();

                    // Encoding.Default decodes the fixed-size plate buffer, and Replace drops the
                    // NUL padding that follows the text.
                    offInfo.plateNumber = Encoding.Default.GetString(ptVehPayInfo.acPlate).Replace("\0", "");
                    // ucUserType indexes QYNetSDK.strMemberType. The text found there maps to
                    // whiteType 0, 1 or 2 for temporary, whitelist and blacklist vehicles; any
                    // other text gives 9.
                    switch (QYNetSDK.strMemberType[ptVehPayInfo.ucUserType])
                    {
                        case "临时车":
                            offInfo.whiteType = 0;
                            break;
                        case "白名单":
                            offInfo.whiteType = 1;
                            break;
                        case "黑名单":
                            offInfo.whiteType = 2;
                            break;
                        default:
                            offInfo.whiteType = 9;
                            break;
                    }

                    offInfo.inParkTime = Encoding.Default.GetString(ptVehPayInfo.acEntryTime);
                    offInfo.outParkTime = $"{Encoding.Default.GetString(ptVehPayInfo.acExitTime)}";
                    // Division by 10.0 keeps the fraction. For example, uiRequired 155
                    // gives "15.5元".
                    offInfo.money = $"{ptVehPayInfo.uiRequired / 10.0}元";
                    offInfo.chargeTime = $"{Encoding.Default.GetString(ptVehPayInfo.acExitTime)}";

                    //离线模式时，无法获取到入口的数据
                    offInfo.cameraIP = "未知";
                    offInfo.cameraName = "未知";

                    //出口
                    offInfo.outCameraIP = controlList[coin].cCameraIP;
                    offInfo.outCameraName = controlList[coin].cName;

                    // Both gates are recorded as opened. status is the success text only when
                    // ucResultCode is 1; any other code gives the no-record text.
                    offInfo.inOpenGate = 1;
                    offInfo.outOpenGate = 1;
                    offInfo.status = ptVehPayInfo.ucResultCode == 1 ? "成功" : "无记录";
                    offInfo.ChargeStandardID = controlList[coin].ChargeStandardId;
                    //转存图片地址
                    string imgUrl = GetFileUrl(false, offInfo.plateNumber, controlList[coin].cCameraIP);
                    //出场图片
                    if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                    {  
                        // The picture is copied out of SDK memory only when both the pointer and
                        // the length are set. A failed copy or write is caught and ignored, and
                        // the record is still saved.
                        try
                        {
                            // uiPanoramaPicLen is cast to int for both Copy and Write, so exactly
                            // that many bytes from ptPanoramaPicBuff end up in the file.
                            byte[] arrPanoramaPic = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, arrPanoramaPic, 0, (int)tPicInfo.uiPanoramaPicLen);
                            using (FileStream fStream = new FileStream(imgUrl, FileMode.Create, FileAccess.Write))
                            {
                                fStream.Write(arrPanoramaPic, 0, (int)tPicInfo.uiPanoramaPicLen);
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    // The image path is attached only when a file is present at it. A failed write
                    // therefore leaves outParkImg unset instead of pointing at a missing file.
                    if (System.IO.File.Exists(imgUrl)) {
                        offInfo.outParkImg = imgUrl;
                    }
                    //保存出场记录
                    OffineRecordByDB.SaveOutPark(offInfo);
                }
            }
            // Returns 0 on every path.
            return 0;
        }

        //离线进场记录回调
        private int FGetOffLineImageCBEx(int tHandle, uint uiImageId, ref Park_cameraSDK.GallaRo.QYNetSDK.T_ImageUserInfo tImageInfo, ref Park_cameraSDK.GallaRo.QYNetSDK.T_PicInfo tPicInfo, IntPtr obj)
        {
            //获取数据的相机的IP和端口
            int coin = -1;
            // Same handle lookup as above. A record is kept only for entries whose cIOType is
            // TPIT_IN and whose controlType is TCT_CONTROL.
            for (int i = 0; i < VcSerialHandles.Length; i++)
            {
                if (QYHandles[i] == tHandle)
                {
                    coin = i;
                    break;
                }
            }

            //找到用户信息
            if (coin >= 0 && controlList[coin].cIOType == EnumUtil.TPARK_IOTYPE.TPIT_IN.GetHashCode() && controlList[coin].controlType == EnumUtil.TCONTROL_TYPE.TCT_CONTROL.GetHashCode())
            {
                // Only reports with ucViolateCode 0 become entry records; all others are dropped.
                if (tImageInfo.ucViolateCode == 0)
                {
                    // The plate text is decoded with Encoding.Default and stripped of NUL padding.
                    // It also names the picture file.
                    string plateNumber = Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");
                    // The path is built before the record, so the picture can be written first and
                    // its existence checked afterwards.
                    string imgUrlLocal = GetFileUrl(false, plateNumber, controlList[coin].cCameraIP);
                    //进场图片
                    if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                    {
                        try
                        {
                            byte[] arrPanoramaPic = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, arrPanoramaPic, 0, (int)tPicInfo.uiPanoramaPicLen);
                            using (FileStream fStream = new FileStream(imgUrlLocal, FileMode.Create, FileAccess.Write))
                            {
                                fStream.Write(arrPanoramaPic, 0, (int)tPicInfo.uiPanoramaPicLen);
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }

                    Park_charge.otherEquipment.camera.OfflineInParkInfo offInfo = new Park_charge.otherEquipment.camera.OfflineInParkInfo();


                    offInfo.plateNumber = plateNumber;
                    // Offline entry records always use whiteType 0 and openGate 1, unlike the exit
                    // callbacks, which derive whiteType from the member type.
                    offInfo.whiteType = 0;

                    // The snap time is decoded with the same NUL stripping as the plate.
                    string time = Encoding.Default.GetString(tImageInfo.acSnapTime).Replace("\0", "");
                    offInfo.inParkTime = time;
                    //入口
                    offInfo.cameraIP = controlList[coin].cCameraIP;
                    offInfo.cameraName = controlList[coin].cName;

                    offInfo.openGate = 1;

                    // As in the exit callback, the image field is set only when the file is
                    // actually on disk.
                    if (System.IO.File.Exists(imgUrlLocal))
                    {
                        offInfo.inParkImage = imgUrlLocal;
                    }

                    offInfo.ChargeStandardID = controlList[coin].ChargeStandardId;

                    //保存
                    OffineRecordByDB.SaveInPark(offInfo);
                }

            }

            return 0;
        }

        //乾易相机新版SDK接口
        //离线出场记录回调
        private int FGetOffLinePayRecordCB2(int tHandle, byte ucType, ref Park_cameraSDK.GallaRo.QYNetSDK2.T_VehPayRsp ptVehPayInfo, uint uiLen, ref Park_cameraSDK.GallaRo.QYNetSDK2.T_PicInfo tPicInfo, IntPtr obj)
        {
            // Same flow as FGetOffLinePayRecordCB, but using the QYNetSDK2 structs; only ucType 0
            // is handled.
            if (ucType == 0)
            {
                //获取数据的相机的IP和端口
                int coin = -1;
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        coin = i;
                        break;
                    }
                }


                //找到用户信息
                if (coin >= 0 && controlList[coin].controlType == EnumUtil.TCONTROL_TYPE.TCT_CONTROL.GetHashCode())
                {
                    Park_charge.otherEquipment.camera.OfflineOutParkInfo offInfo = new Park_charge.otherEquipment.camera.OfflineOutParkInfo();

                    offInfo.plateNumber = Encoding.Default.GetString(ptVehPayInfo.acPlate).Replace("\0", "");

                    // The member text here comes from QYNetSDK2.strMemberType and maps to the same
                    // whiteType values 0, 1, 2 or 9.
                    switch (QYNetSDK2.strMemberType[ptVehPayInfo.ucUserType])
                    {
                        case "临时车":
                            offInfo.whiteType = 0;
                            break;
                        case "白名单":
                            offInfo.whiteType = 1;
                            break;
                        case "黑名单":
                            offInfo.whiteType = 2;
                            break;
                        default:
                            offInfo.whiteType = 9;
                            break;
                    }

                    offInfo.inParkTime = Encoding.Default.GetString(ptVehPayInfo.acEntryTime);
                    offInfo.outParkTime = $"{Encoding.Default.GetString(ptVehPayInfo.acExitTime)}";
                    // Same tenths-to-yuan scaling as the older callback.
                    offInfo.money = $"{ptVehPayInfo.uiRequired / 10.0}元";
                    offInfo.chargeTime = $"{Encoding.Default.GetString(ptVehPayInfo.acExitTime)}";

                    //离线模式时，无法获取到入口的数据
                    offInfo.cameraIP = "未知";
                    offInfo.cameraName = "未知";

                    //出口
                    offInfo.outCameraIP = controlList[coin].cCameraIP;
                    offInfo.outCameraName = controlList[coin].cName;

                    offInfo.inOpenGate = 1;
                    offInfo.outOpenGate = 1;
                    // status is the success text only for ucResultCode 1.
                    offInfo.status = ptVehPayInfo.ucResultCode == 1 ? "成功" : "无记录";
                    offInfo.ChargeStandardID = controlList[coin].ChargeStandardId;

                    //保存图片
                    string imgUrlLocal = GetFileUrl(false, offInfo.plateNumber, controlList[coin].cCameraIP);
                    //出场图片
                    if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                    {
                        // Copy and write failures are caught and ignored; the existence check
                        // below decides whether outParkImg is set.
                        try
                        {
                            byte[] arrPanoramaPic = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, arrPanoramaPic, 0, (int)tPicInfo.uiPanoramaPicLen);
                            using (FileStream fStream = new FileStream(imgUrlLocal, FileMode.Create, FileAccess.Write))
                            {
                                fStream.Write(arrPanoramaPic, 0, (int)tPicInfo.uiPanoramaPicLen);
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }

                    if (System.IO.File.Exists(imgUrlLocal))
                    {
                        offInfo.outParkImg = imgUrlLocal;
                    }
                    //保存出场记录
                    OffineRecordByDB.SaveOutPark(offInfo);
                }

            }

            // Returns 0 on every path.
            return 0;
        }

        //离线进场记录回调
        private int FGetOffLineImageCBEx2(int tHandle, uint uiImageId, ref Park_cameraSDK.GallaRo.QYNetSDK2.T_ImageUserInfo tImageInfo, ref Park_cameraSDK.GallaRo.QYNetSDK2.T_PicInfo tPicInfo, IntPtr obj)
        {
            //获取数据的相机的IP和端口
            int coin = -1;
            // Mirrors FGetOffLineImageCBEx for the QYNetSDK2 types, with the same direction,
            // control-type and violate-code filters.
            for (int i = 0; i < VcSerialHandles.Length; i++)
            {
                if (QYHandles[i] == tHandle)
                {
                    coin = i;
                    break;
                }
            }

            //找到用户信息
            if (coin >= 0 && controlList[coin].cIOType == EnumUtil.TPARK_IOTYPE.TPIT_IN.GetHashCode() && controlList[coin].controlType == EnumUtil.TCONTROL_TYPE.TCT_CONTROL.GetHashCode())
            {
                if (tImageInfo.ucViolateCode == 0)
                {
                    string plateNumber = Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");

                    // The path depends on the plate and the entry's camera IP, and is checked with
                    // File.Exists after the write attempt.
                    string imgUrlLocal = GetFileUrl(false, plateNumber,controlList[coin].cCameraIP);
                    //进场图片
                    if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                    {
                        try
                        {
                            byte[] arrPanoramaPic = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, arrPanoramaPic, 0, (int)tPicInfo.uiPanoramaPicLen);
                            using (FileStream fStream = new FileStream(imgUrlLocal, FileMode.Create, FileAccess.Write))
                            {
                                fStream.Write(arrPanoramaPic, 0, (int)tPicInfo.uiPanoramaPicLen);
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }

                    Park_charge.otherEquipment.camera.OfflineInParkInfo offInfo = new Park_charge.otherEquipment.camera.OfflineInParkInfo();

                    offInfo.plateNumber = plateNumber;

                    offInfo.whiteType = 0;

                    string time = Encoding.Default.GetString(tImageInfo.acSnapTime).Replace("\0", "");
                    offInfo.inParkTime = time;
                    offInfo.cameraIP = controlList[coin].cCameraIP;
                    offInfo.cameraName = controlList[coin].cName;

                    offInfo.openGate = 1;

                    if (System.IO.File.Exists(imgUrlLocal))
                    {
                        offInfo.inParkImage = imgUrlLocal;
                    }

                    offInfo.ChargeStandardID = controlList[coin].ChargeStandardId;

                    //保存
                    OffineRecordByDB.SaveInPark(offInfo);
                }

            }

            // Returns 0 on every path.
            return 0;
        }

        // 大华的信息更新回调
        /// <summary>
        /// 识别到车牌的回调激励
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strNum"></param>
        /// <param name="strColor"></param>
        /// <param name="carColor"></param>
        /// <param name="carBrand"></param>
        /// <param name="img1"></param>
        public void onDHUpdatePlateInfo(string strIP, string strNum, string strColor, string carColor, string carBrand, string img1) {
            // Logs every call, then maps strIP to the first controlList key whose cCameraIP equals
            // it. When there is no match, only this first log line is written.
            RunLog.Save($@"抓拍回调 相机IP：{strIP}|车牌号码：{strNum}|车牌颜色：{strColor}|车身颜色：{carColor}|车辆品牌：{carBrand}");
            int coin = -1;
            // controlList is enumerated here as key/value pairs, so coin is the entry's key.
            foreach (var item in controlList) {
                if (strIP.Equals(item.Value.cCameraIP)) {
                    coin = item.Key;
                    break;
                }
            }
            if (coin >= 0) {
                PlateInfo pI = new PlateInfo();
                pI.VNumber = strNum;
                pI.PlateColor = strColor;
                pI.Index = coin;
                pI.carColor = carColor;
                pI.carBrand = carBrand;
                pI.ImgUrl = img1;
                pI.CameraIP = strIP;
                // inWay is set to 1 for every plate arriving this way. The entry index, colors,
                // brand and picture path travel with it into ReceivePlate.
                pI.inWay = 1;
                RunLog.Save($@"抓拍回调 相机IP：{strIP}|车牌号码：{strNum}|车牌颜色：{strColor}|车身颜色：{carColor}|车辆品牌：{carBrand}|下标={coin}|抓拍图片：{img1}");
                ReceivePlate(pI);
            }
        }

        //传输回调函数声明实现  
        private void DHfTransComCallBack(IntPtr lLoginID, IntPtr lTransComChannel,
            IntPtr pBuffer, uint dwBufSize, IntPtr dwUser)
        {
            //将非托管变量转换为int32  
            Int32 nVariable = dwUser.ToInt32();

            // dwUser is read as the controlList index for this channel. The dwBufSize bytes are
            // copied out of the SDK buffer before anything else uses them.
            byte[] DataValue = new byte[dwBufSize];

            Marshal.Copy(pBuffer, DataValue, 0, (int)dwBufSize);

            // BitConverter.ToString produces hyphen-separated hex pairs, and Replace turns the
            // hyphens into spaces. For example, bytes 0x01 and 0xAB become "01 AB".
            string DataDisplay = BitConverter.ToString(DataValue); //16进制

            DataDisplay = DataDisplay.Replace("-", " "); //去掉字符串中的“-”

            // Forwarded to onReceiveSerialPort on the UI thread, together with the camera IP of
            // that entry.
            BeginInvoke(onReceiveSerialPort, DataDisplay, controlList[nVariable].cCameraIP);
        }

        //传输回调函数声明实现  
        private void DHfTransComCallBack2(IntPtr lLoginID, IntPtr lTransComChannel,
            IntPtr pBuffer, uint dwBufSize, IntPtr dwUser)
        {
            //将非托管变量转换为int32  
            Int32 nVariable = dwUser.ToInt32();

            // Same steps as DHfTransComCallBack: copy the buffer, format it as spaced hex and
            // forward it with the camera IP.
            byte[] DataValue = new byte[dwBufSize];

            Marshal.Copy(pBuffer, DataValue, 0, (int)dwBufSize);

            string DataDisplay = BitConverter.ToString(DataValue); //16进制

            DataDisplay = DataDisplay.Replace("-", " "); //去掉字符串中的“-”

            BeginInvoke(onReceiveSerialPort, DataDisplay, controlList[nVariable].cCameraIP);
        }

        //大华、宇视
        //交通消息回调
        private int DHAnalyzerDataCallBack(IntPtr lAnalyzerHandle, uint dwEventType, IntPtr pEventInfo, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser, int nSequence, IntPtr reserved)
        {

            //将非托管变量转换为int32  
            Int32 nVariable = dwUser.ToInt32();

            // The event type is cast to EM_EVENT_IVS_TYPE. Only MANUALSNAP and TRAFFICJUNCTION are
            // handled; every other event returns 0 untouched.
            EM_EVENT_IVS_TYPE emIVS = (EM_EVENT_IVS_TYPE)(int)dwEventType;
            if (emIVS == EM_EVENT_IVS_TYPE.MANUALSNAP)
            {
                // pEventInfo is marshalled into the event-specific struct, so for this type it
                // must point at a NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO.
                NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO stNET_TRAFFIC_DEV_INFO = (NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO));

                DHEventInfo DH = new DHEventInfo();
                // strIP comes from the entry at index nVariable, not from the event data.
                string strIP = controlList[nVariable].cCameraIP;

                DH.PlateNumber = stNET_TRAFFIC_DEV_INFO.stTrafficCar.szPlateNumber;
                string PlateNumber = DH.PlateNumber;
                // An empty plate is replaced by the no-plate text. That text is used for the file
                // name and the UI update, but DH.PlateNumber keeps the original empty value.
                if (string.IsNullOrEmpty(PlateNumber))
                {
                    PlateNumber = "无牌车";
                }
                DH.PlateColor = stNET_TRAFFIC_DEV_INFO.stTrafficCar.szPlateColor;
                // English color names from the device map to Chinese text; anything else becomes
                // the generic other text.
                switch (DH.PlateColor)
                {
                    case "Blue":
                        DH.PlateColor = "蓝色";
                        break;
                    case "Yellow":
                        DH.PlateColor = "黄色";
                        break;
                    case "White":
                        DH.PlateColor = "白色";
                        break;
                    case "Green":
                        DH.PlateColor = "绿色";
                        break;
                    case "Black":
                        DH.PlateColor = "黑色";
                        break;
                    default:
                        DH.PlateColor = "其他";
                        break;
                }
                DH.PlateType = stNET_TRAFFIC_DEV_INFO.stTrafficCar.szPlateType;
                DH.VehicleColor = stNET_TRAFFIC_DEV_INFO.stTrafficCar.szVehicleColor;
                switch (DH.VehicleColor)
                {
                    case "Gray":
                        DH.VehicleColor = "灰色";
                        break;
                    case "Blue":
                        DH.VehicleColor = "蓝色";
                        break;
                    case "Red":
                        DH.VehicleColor = "红色";
                        break;
                    case "Yellow":
                        DH.VehicleColor = "黄色";
                        break;
                    case "White":
                        DH.VehicleColor = "白色";
                        break;
                    case "Green":
                        DH.VehicleColor = "绿色";
                        break;
                    case "Black":
                        DH.VehicleColor = "黑色";
                        break;
                    default:
                        DH.VehicleColor = "其他";
                        break;
                }

                DH.FileLenth = stNET_TRAFFIC_DEV_INFO.stuObject.stPicInfo.dwFileLenth;

                DH.OffSet = stNET_TRAFFIC_DEV_INFO.stuObject.stPicInfo.dwOffSet;

                // The picture buffer is copied only when the pointer is set and the size is
                // positive.
                if ((IntPtr.Zero != pBuffer) && (dwBufSize > 0))
                {
                    DH.Buffer = new byte[dwBufSize];
                    Marshal.Copy(pBuffer, DH.Buffer, 0, (int)dwBufSize);
                }
                // The path is built from the substituted plate and the camera IP. The plate update
                // is queued before the file is written below, so a handler of that update may run
                // before the write finishes.
                String path = GetFileUrl(false, PlateNumber, strIP);
                BeginInvoke(dhUpdatePlateInfo, strIP, PlateNumber, DH.PlateColor, DH.VehicleColor, DH.VehicleType, path);

                // The write is attempted whenever dwBufSize is positive. Any exception is logged,
                // and the existence check then decides whether the image is shown.
                if (dwBufSize > 0)
                {
                    FileStream fstream = null;
                    try
                    {
                        fstream = new FileStream(path, FileMode.Create, FileAccess.Write);
                        fstream.Write(DH.Buffer, 0, DH.Buffer.Length);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"图片保存错误|车牌抓拍图片：{path}|{ex.Message}");
                    }
                    finally
                    {
                        // Close and Dispose run in finally, so the handle is released even when
                        // Write throws. The null checks cover a failure in the constructor.
                        fstream?.Close();
                        fstream?.Dispose();
                    }
                    if (File.Exists(path))
                    {
                        // onShowImg is queued to the UI thread with the IP, the path, the value 1
                        // and the plate, only when the file is on disk.
                        BeginInvoke(onShowImg, controlList[nVariable].cCameraIP, path, 1, PlateNumber);
                    }
                    else
                    {
                        Log.Error($"图片保存错误|车牌抓拍图片：{path}|本地找不到");
                    }
                }
            }
            else if (emIVS == EM_EVENT_IVS_TYPE.TRAFFICJUNCTION)
            {
                // Same flow as the MANUALSNAP branch, with pEventInfo read as
                // NET_DEV_EVENT_TRAFFICJUNCTION_INFO.
                NET_DEV_EVENT_TRAFFICJUNCTION_INFO stNET_TRAFFIC_DEV_INFO = (NET_DEV_EVENT_TRAFFICJUNCTION_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFICJUNCTION_INFO));

                DHEventInfo DH = new DHEventInfo();
                string strIP = controlList[nVariable].cCameraIP;

                DH.PlateNumber = stNET_TRAFFIC_DEV_INFO.stTrafficCar.szPlateNumber;
                string PlateNumber = DH.PlateNumber;
                if (string.IsNullOrEmpty(PlateNumber))
                {
                    PlateNumber = "无牌车";
                }
                DH.PlateColor = stNET_TRAFFIC_DEV_INFO.stTrafficCar.szPlateColor;
                switch (DH.PlateColor)
                {
                    case "Blue":
                        DH.PlateColor = "蓝色";
                        break;
                    case "Yellow":
                        DH.PlateColor = "黄色";
                        break;
                    case "White":
                        DH.PlateColor = "白色";
                        break;
                    case "Green":
                        DH.PlateColor = "绿色";
                        break;
                    case "Black":
                        DH.PlateColor = "黑色";
                        break;
                    default:
                        // Unlike the MANUALSNAP branch, an unrecognized plate color keeps the
                        // device's own text here.
                        DH.PlateColor = DH.PlateColor;
                        break;
                }
                DH.PlateType = stNET_TRAFFIC_DEV_INFO.stTrafficCar.szPlateType;
                DH.VehicleColor = stNET_TRAFFIC_DEV_INFO.stTrafficCar.szVehicleColor;
                switch (DH.VehicleColor)
                {
                    case "Gray":
                        DH.VehicleColor = "灰色";
                        break;
                    case "Blue":
                        DH.VehicleColor = "蓝色";
                        break;
                    case "Red":
                        DH.VehicleColor = "红色";
                        break;
                    case "Yellow":
                        DH.VehicleColor = "黄色";
                        break;
                    case "White":
                        DH.VehicleColor = "白色";
                        break;
                    case "Green":
                        DH.VehicleColor = "绿色";
                        break;
                    case "Black":
                        DH.VehicleColor = "黑色";
                        break;
                    default:
                        DH.VehicleColor = "其他";
                        break;
                }

                DH.FileLenth = stNET_TRAFFIC_DEV_INFO.stuObject.stPicInfo.dwFileLenth;

                DH.OffSet = stNET_TRAFFIC_DEV_INFO.stuObject.stPicInfo.dwOffSet;

                if ((IntPtr.Zero != pBuffer) && (dwBufSize > 0))
                {
                    DH.Buffer = new byte[dwBufSize];
                    Marshal.Copy(pBuffer, DH.Buffer, 0, (int)dwBufSize);
                }
                String path = GetFileUrl(false, PlateNumber, strIP);
                BeginInvoke(dhUpdatePlateInfo, strIP, PlateNumber, DH.PlateColor, DH.VehicleColor, DH.VehicleType, path);

                if (dwBufSize > 0)
                {
                    try
                    {
                        // using closes the stream even when Write throws; the exception itself is
                        // logged below.
                        using (FileStream fstream = new FileStream(path, FileMode.Create, FileAccess.Write))
                        {
                            fstream.Write(DH.Buffer, 0, DH.Buffer.Length);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"图片保存错误|车牌抓拍图片：{path}|{ex.Message}");
                    }
                    if (File.Exists(path))
                    {
                        BeginInvoke(onShowImg, controlList[nVariable].cCameraIP, path, 1, PlateNumber);
                    }
                    else
                    {
                        Log.Error($"图片保存错误|车牌抓拍图片：{path}|本地找不到");
                    }
                }
            }

            // Returns 0 for every event type.
            return 0;
        }


    }
}
