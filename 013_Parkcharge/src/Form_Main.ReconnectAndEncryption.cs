/*
 * Tears down and re-queues camera connections, switches plate-camera encryption on or off, plays
 * RTSP video into the view grid, and handles plate-recognition and status callbacks from the
 * camera SDKs. All of these share per-camera handle arrays and the controlList entries, indexed by
 * the camera's slot number. Each SDK marks a closed slot with its own sentinel: -1, 0 or
 * IntPtr.Zero. ReconnectionCamera resets a slot to its sentinel before it queues Connection on the
 * smartThread pool. The callbacks find a slot by the camera's IP address, or by the index passed
 * as user data, and hand their results to the UI thread through BeginInvoke.
 */
using Park_cameraSDK.GallaRo.Json;
using Amib.Threading;
using Newtonsoft.Json;
using Park_cameraSDK;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.GalvoZa;
using Park_cameraSDK.CaltaVik;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.control;
using Park_common.enums;
using Park_common.logs;
using Park_ViewPanel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static Park_charge.unit.tstRtmp;
using static Park_common.enums.HardwareEnums;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Closes every handle that the camera's SDK holds at camera.index, resets each one to its
        /// closed sentinel, and then queues Connection with the same camera on the smartThread
        /// pool. Nothing happens when the table layout has no controls or when Panels has no entry
        /// for the index. In that case no work item is queued either.
        /// </summary>
        private void ReconnectionCamera(CameraCInfo camera) 
        {
            if (tableLayoutPanel.Controls.Count > 0)
            {
                if (Panels.ContainsKey(camera.index))
                {
                    // The reconnect flag on the control is set before the 2000 ms pause. It is
                    // therefore already set while the old handles are still open. The pause blocks
                    // whichever thread calls this method.
                    controlList[camera.index].reConnectState = 1;
                    Thread.Sleep(2000);
                    // Handle is taken from Panels again before the camera is queued, so the queued
                    // Connection receives the panel registered for this slot.
                    camera.Handle = Panels[camera.index];
                    int index = camera.index;
                    // A cameraModel 1 camera uses the QY handle slot. A zsc3 of 3 picks the
                    // QYNetSDK2 class, and any other zsc3 picks QYNetSDK. In both cases the video
                    // is stopped, the camera is disconnected and then deleted, and -1 marks the
                    // slot free. A negative handle skips all three calls.
                    if (camera.cameraModel == 1)
                    {
                        if (camera.zsc3 == 3)
                        {
                            if (QYHandles[camera.index] >= 0)
                            {
                                QYNetSDK2.Net_StopVideo(QYHandles[camera.index]);
                                QYNetSDK2.Net_DisConnCamera(QYHandles[camera.index]);
                                QYNetSDK2.Net_DelCamera(QYHandles[camera.index]);
                                QYHandles[camera.index] = -1;
                            }
                        }
                        else
                        {
                            if (QYHandles[camera.index] >= 0)
                            {
                                QYNetSDK.Net_StopVideo(QYHandles[camera.index]);
                                QYNetSDK.Net_DisConnCamera(QYHandles[camera.index]);
                                QYNetSDK.Net_DelCamera(QYHandles[camera.index]);
                                QYHandles[camera.index] = -1;
                            }
                        }
                    }
                    // This test starts a new if chain instead of continuing the one above. A model
                    // 1 camera therefore also reaches the cCameraType checks further down this
                    // chain.
                    if (camera.cameraModel == 2)
                    {
                        // A model 2 slot counts as open when it is not IntPtr.Zero. It is closed
                        // through ipcsdk and then zeroed.
                        if (ICEHandles[index] != IntPtr.Zero)
                        {
                            ipcsdk.ICE_IPCSDK_Close(ICEHandles[index]);
                            ICEHandles[index] = IntPtr.Zero;
                        }
                    }
                    else if (camera.cameraModel == 3)
                    {
                        // Any exception during the CaltaVik teardown is swallowed, so a reconnect
                        // is still queued even if closing fails.
                        try
                        {
                            if (controlList[index].zsc3 == 1)
                            {
                                // In the CaltaVik slots a handle counts as open only when it is
                                // greater than 0, and it is reset to 0 afterwards, not to -1. The
                                // live view and the serial channel are stopped before the main
                                // handle is closed.
                                if (VcRealPlayHandles[index] > 0)
                                {
                                    // The CaltaVik SDK variant is chosen by zsc3: 1 uses C3, 4 uses
                                    // SJ, 0 uses the base SDK. For any other zsc3 value, no handle
                                    // is closed.
                                    VzClientSDK_C3.VzLPRClient_StopRealPlay(VcRealPlayHandles[index]);
                                    VcRealPlayHandles[index] = 0;
                                }
                                if (VcSerialHandles[index] > 0)
                                {
                                    VzClientSDK_C3.VzLPRClient_SerialStop(VcSerialHandles[index]);
                                    VcSerialHandles[index] = 0;
                                }
                                if (VcHandles[index] > 0)
                                {
                                    // The plate callback is cleared with a null delegate before
                                    // Close, while the handle is still valid.
                                    VzClientSDK_C3.VzLPRClient_SetPlateInfoCallBack(VcHandles[index],
                                        null, IntPtr.Zero, 0);
                                    VzClientSDK_C3.VzLPRClient_Close(VcHandles[index]);
                                    VcHandles[index] = 0;
                                }
                            }
                            else if (controlList[index].zsc3 == 4)
                            {
                                if (VcRealPlayHandles[index] > 0)
                                {
                                    VzClientSDK_SJ.VzLPRClient_StopRealPlay(VcRealPlayHandles[index]);
                                    VcRealPlayHandles[index] = 0;
                                }
                                if (VcSerialHandles[index] > 0)
                                {
                                    VzClientSDK_SJ.VzLPRClient_SerialStop(VcSerialHandles[index]);
                                    VcSerialHandles[index] = 0;
                                }
                                if (VcHandles[index] > 0)
                                {
                                    VzClientSDK_SJ.VzLPRClient_SetPlateInfoCallBack(VcHandles[index],
                                        null, IntPtr.Zero, 0);
                                    VzClientSDK_SJ.VzLPRClient_Close(VcHandles[index]);
                                    VcHandles[index] = 0;
                                }
                            }
                            else if (controlList[index].zsc3 == 0)
                            {
                                if (VcRealPlayHandles[index] > 0)
                                {
                                    VzClientSDK.VzLPRClient_StopRealPlay(VcRealPlayHandles[index]);
                                    VcRealPlayHandles[index] = 0;
                                }
                                if (VcSerialHandles[index] > 0)
                                {
                                    VzClientSDK.VzLPRClient_SerialStop(VcSerialHandles[index]);
                                    VcSerialHandles[index] = 0;
                                }
                                if (VcHandles[index] > 0)
                                {
                                    VzClientSDK.VzLPRClient_SetPlateInfoCallBack(VcHandles[index],
                                        null, IntPtr.Zero, 0);
                                    VzClientSDK.VzLPRClient_Close(VcHandles[index]);
                                    VcHandles[index] = 0;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (camera.cameraModel == 4)
                    {
                        // Model 4 uses the OEM NETClient class when zsc3 is 2 and the plain
                        // NETClient class when zsc3 is 0. Other zsc3 values close nothing. Live
                        // view, picture loading and the transparent COM channel are released
                        // before Logout.
                        if (controlList[index].zsc3 == 2)
                        {
                            // The sub-handles are released only inside this check. If the login
                            // handle is already IntPtr.Zero, any non-zero live view, analyzer or
                            // COM handles in this slot are left as they are.
                            if (DHHandles[index] != IntPtr.Zero)
                            {
                                if (DHRealPlayHandles[index] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.OEM.NETClient.StopRealPlay(DHRealPlayHandles[index]);
                                    DHRealPlayHandles[index] = IntPtr.Zero;
                                }
                                if (DHanalyzerHandles[index] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.OEM.NETClient.StopLoadPic(DHanalyzerHandles[index]);
                                    DHanalyzerHandles[index] = IntPtr.Zero;
                                }
                                if (DHlTransComChannels[index] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.OEM.NETClient.DestroyTransComChannel(DHlTransComChannels[index]);
                                    DHlTransComChannels[index] = IntPtr.Zero;
                                }
                                Park_cameraSDK.DaHua.OEM.NETClient.Logout(DHHandles[index]);
                                DHHandles[index] = IntPtr.Zero;
                            }
                        }
                        else if (controlList[index].zsc3 == 0)
                        {
                            if (DHHandles[index] != IntPtr.Zero)
                            {
                                if (DHRealPlayHandles[index] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.NETClient.StopRealPlay(DHRealPlayHandles[index]);
                                    DHRealPlayHandles[index] = IntPtr.Zero;
                                }
                                if (DHanalyzerHandles[index] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.NETClient.StopLoadPic(DHanalyzerHandles[index]);
                                    DHanalyzerHandles[index] = IntPtr.Zero;
                                }
                                if (DHlTransComChannels[index] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.NETClient.DestroyTransComChannel(DHlTransComChannels[index]);
                                    DHlTransComChannels[index] = IntPtr.Zero;
                                }
                                Park_cameraSDK.DaHua.NETClient.Logout(DHHandles[index]);
                                DHHandles[index] = IntPtr.Zero;
                            }
                        }
                    }
                    else if (controlList[index].cCameraType == 8)
                    { 
                        // Type 8 is selected by the control's cCameraType, not by cameraModel. Its
                        // four handles count as open at 0 or above and are reset to -1. The alarm
                        // channel, live view and serial channel are closed before the login handle
                        // is logged out.
                        if (HKCHCAlarmChan_V41s[index] >= 0)
                        {
                            CHCNetSDK.NET_DVR_CloseAlarmChan_V30(HKCHCAlarmChan_V41s[index]);
                            HKCHCAlarmChan_V41s[index] = -1;
                        }
                        if (HKRealPlayHandles[index] >= 0)
                        {
                            CHCNetSDK.NET_DVR_StopRealPlay(HKRealPlayHandles[index]);
                            HKRealPlayHandles[index] = -1;
                        }
                        if (HKCHClSerialHandles[index] >= 0)
                        {
                            CHCNetSDK.NET_DVR_SerialStop(HKCHClSerialHandles[index]);
                            HKCHClSerialHandles[index] = -1;
                        }
                        if (HKHandles[index] >= 0)
                        {
                            CHCNetSDK.NET_DVR_Logout(HKHandles[index]);
                            HKHandles[index] = -1;
                        }
                    }
                    else if (controlList[index].cCameraType == 11)
                    {
                        // This slot counts as open only when it is greater than 0, but it is reset
                        // to -1. Both 0 and -1 therefore mean closed here.
                        if (DAHandles[index] > 0)
                        {
                            ZNYKTY6.LPRYYDSClient_Stop(DAHandles[index]);
                            DAHandles[index] = -1;//设置句柄失效
                        }
                    }
                    else if (controlList[index].cCameraType == 12)
                    {
                        // Type 12 keeps a player object and a device handle. The player is stopped
                        // and dropped first. Then serial channel 0 and the device are closed, and
                        // the handle is zeroed.
                        if (XLT_plays[index] != null)
                        {
                            XLT_plays[index].Stop();
                            XLT_plays[index] = null;
                        }
                        if (XLTHandles[index] != IntPtr.Zero)
                        {
                            HvDeviceSDK.HVAPI_CloseSerial(XLTHandles[index], 0);
                            HvDeviceSDK.HVAPI_CloseEx(XLTHandles[index]);
                            XLTHandles[index] = IntPtr.Zero;
                        }
                    }
                    // The work-item list is created on first use. Every reconnect adds the result
                    // of its queued Connection call to it.
                    if (ResultItem == null)
                    {
                        ResultItem = new List<IWorkItemResult>();
                    }
                    // QueueWorkItem passes the camera as the state argument to Connection. Start
                    // runs after the item has been queued.
                    ResultItem.Add(smartThread.QueueWorkItem(new WorkItemCallback(Connection), camera));//重连线程        
                    smartThread.Start();
                }
            }
        }

        /// <summary>
        /// Sends the hardware message named by the enum value to the control at this index. The
        /// message's IsEncryption field is filled with the current ParkImgTy setting.
        /// </summary>
        private void SendTuoJiTempCar(int index)
        {
            ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
            msgInfo.IsEncryption = ParkConfig.ParkImgTy;
            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.设置临时车脱机处理方式, controlList[index], msgInfo);
        }

        private void PanelJiaMi_B(int index) 
        {
        }

        /// <summary>
        /// Goes through every plate-camera control and applies the ParkImgTy setting through the
        /// SDK that matches its cCameraType. A value of 1 changes the key, enables encryption and
        /// sets the decryption key. Any value of 2 or more disables encryption. A value of 0 or
        /// below leaves the camera alone. For example, with ParkImgTy at 2 a GallaRo camera gets no
        /// key change, an enable request with 0, and one log line reporting whether the disable
        /// worked.
        /// </summary>
        private void CameraEncryption() 
        {
            for (int i = 0; i < controlList.Count; i++)
            {
                // Only controls whose controlType equals the plate-camera enum value are
                // processed. Every other device in controlList is skipped.
                if (controlList[i].controlType != (int)ControlType.车牌相机) continue;
                // When ParkImgTy3 is 1, every iteration continues here, so no camera is touched at
                // all.
                if (ParkConfig.ParkImgTy3 == 1) continue;

                // The start of the encryption step is logged with the camera's IP before any SDK
                // call, so every attempted camera appears in the run log.
                RunLog.Save("车牌相机开始加密: " + controlList[i].cCameraIP);
                // A GallaRo camera is handled only when its handle is 0 or greater. A zsc3 of 3
                // selects the JSON message SDK, and any other value selects the function SDK.
                if (controlList[i].cCameraType == (int)CameraManage.GALLARO && QYHandles[i] >= 0)
                {
                    if (controlList[i].zsc3 == 3)
                    {
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            //注：修改密码的时候,需先成功关闭加密
                            if (ParkConfig.ParkImgTy == 1)//修改相机加密密码然后再开启加密
                            {
                                ModifyEncPwdReq modifyEncPwdReq = new ModifyEncPwdReq();
                                // The key change goes from a fixed old key to the first six
                                // characters of MyConst.cameraPwd. That password must be at least
                                // six characters long, or Substring throws.
                                modifyEncPwdReq.sOldPwd = "000000";
                                modifyEncPwdReq.sNewPwd = MyConst.cameraPwd.Substring(0, 6);
                                // The request is built by string concatenation into the JSON shape
                                // that the JSON message SDK expects. Net_TransMsg returns the
                                // reply as a string.
                                string json = "{\"func\":\"ModifyEncPwd\", \"data\":{\"sOldPwd\": \"" + modifyEncPwdReq.sOldPwd + "\",\"sNewPwd\": \"" + modifyEncPwdReq.sNewPwd + "\"}}";
                                string msgRet = QYNetSDK2.Net_TransMsg(QYHandles[i], json);
                                // A reply that is empty or cannot be parsed leaves modifyEncPwdReq
                                // null, and that is logged as a failed key change.
                                try { modifyEncPwdReq = JsonConvert.DeserializeObject<ModifyEncPwdReq>(msgRet); }
                                catch (Exception) { modifyEncPwdReq = null; }
                                // nResult 0 means success. A failure is only logged and the method
                                // carries on to the enable request, so running it again on a
                                // camera whose key has already changed still reaches that step.
                                if (modifyEncPwdReq != null && modifyEncPwdReq.@return.nResult == 0)
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                else
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能已经修改过");
                            }

                            // isEncode is 1 only when ParkImgTy is exactly 1. For a value such as
                            // 3 it stays 0, which sends a disable request.
                            int isEncode = 0;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                isEncode = 1;
                            }
                            EnableEncReq enableEncReq = new EnableEncReq();
                            enableEncReq.nEnable = isEncode;
                            enableEncReq.sModifyPwd = MyConst.cameraPwd.Substring(0, 6);
                            // The same six-character key goes into sModifyPwd for both the enable
                            // and the disable request.
                            string json2 = "{\"func\":\"EnableEnc\", \"data\":{\"nEnable\": " + isEncode + ",\"sModifyPwd\": \"" + enableEncReq.sModifyPwd + "\"}}";
                            string msgRet2 = QYNetSDK2.Net_TransMsg(QYHandles[i], json2);
                            try { enableEncReq = JsonConvert.DeserializeObject<EnableEncReq>(msgRet2); }
                            catch (Exception) { enableEncReq = null; }

                            // A failed or unparseable reply to the enable request sets
                            // enableEncReq to null and takes the failure branch below.
                            if (enableEncReq != null && enableEncReq.@return.nResult == 0)
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");

                                    // After encryption has been switched on, the same
                                    // six-character key is sent as the decryption key. Its result
                                    // is only logged.
                                    DecPwdReq decPwdReq = new DecPwdReq();
                                    decPwdReq.sDecPwd = MyConst.cameraPwd.Substring(0, 6);
                                    string json3 = "{\"func\":\"SetDecPwd\", \"data\":{\"sDecPwd\": \"" + decPwdReq.sDecPwd + "\"}}";
                                    string msgRet3 = QYNetSDK2.Net_TransMsg(QYHandles[i], json3);
                                    try { decPwdReq = JsonConvert.DeserializeObject<DecPwdReq>(msgRet3); }
                                    catch (Exception) { decPwdReq = null; }

                                    if (decPwdReq != null && decPwdReq.@return.nResult == 0)
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密成功");
                                    else
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密失败");
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密成功");
                                }
                            }
                            else
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密失败");
                                    if (ParkConfig.ParkImgTy3 == 1)
                                    {
                                        controlList[i].valid = 1;
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 相机无法使用,请联系供应商");
                                    }
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            // The function-SDK path follows the same sequence as the JSON path,
                            // with direct calls that return 0 on success. Keys are passed as bytes
                            // in Encoding.Default, the system's ANSI code page.
                            int res = -1;

                            //注：修改密码的时候,需先成功关闭加密
                            if (ParkConfig.ParkImgTy == 1)//修改相机加密密码然后再开启加密
                            {
                                // res starts at -1, but it is overwritten here and again by the
                                // enable call. Only the value returned by the enable call decides
                                // the branch below.
                                res = QYNetSDK.Net_ModifyEncPwd(QYHandles[i], Encoding.Default.GetBytes("000000"), Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));

                                if (res == 0)
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                else
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能已经修改过");
                            }

                            int isEncode = 0;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                isEncode = 1;
                            }
                            // The enable flag is narrowed to a byte, so 1 means enable and 0 means
                            // disable.
                            res = QYNetSDK.Net_EnableEnc(QYHandles[i], (byte)isEncode, Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));

                            if (res == 0)
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");

                                    res = QYNetSDK.Net_SetDecPwd(QYHandles[i], Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                    if (res == 0)
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密成功");
                                    else
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密失败");
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密成功");
                                }
                            }
                            else
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密失败");
                                    if (ParkConfig.ParkImgTy3 == 1)
                                    {
                                        controlList[i].valid = 1;
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 相机无法使用,请联系供应商");
                                    }
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                                }
                            }
                        }
                    }
                }
                else if (controlList[i].cCameraType == (int)CameraManage.HUA_XIA)
                {
                    // The HUA_XIA path runs only when the camera's ICE handle is open. Unlike the
                    // QY paths, it uses the whole MyConst.cameraPwd, not its first six characters.
                    if (ICEHandles[i] != IntPtr.Zero)
                    {
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            uint res = 0;

                            //注：修改密码的时候,需先成功关闭加密
                            if (ParkConfig.ParkImgTy == 1)//修改相机加密密码然后再开启加密
                            {
                                // ipcsdk calls report success with 1, not 0. Keep this comparison
                                // if the calls are changed.
                                res = ipcsdk.ICE_IPCSDK_ModifyEncPwd(ICEHandles[i], Encoding.Default.GetBytes("000000"), Encoding.Default.GetBytes(MyConst.cameraPwd));
                                if (1 == res)
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                else
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能已经修改过");
                            }

                            int isEncode = 0;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                isEncode = 1;
                            }
                            // The value 1 in res now means the enable or disable call succeeded.
                            // The key-change result stored there before is no longer used.
                            res = ipcsdk.ICE_IPCSDK_EnableEnc(ICEHandles[i], (byte)isEncode, Encoding.Default.GetBytes(MyConst.cameraPwd));
                            if (1 == res)
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");

                                    // The decryption key is set only after encryption has been
                                    // switched on successfully. A failure here is logged without
                                    // changing the control.
                                    res = ipcsdk.ICE_IPCSDK_SetDecPwd(ICEHandles[i], Encoding.Default.GetBytes(MyConst.cameraPwd));
                                    if (1 == res)
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密成功");
                                    else
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密失败");
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密成功");
                                }
                            }
                            else
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密失败");
                                    if (ParkConfig.ParkImgTy3 == 1)
                                    {
                                        controlList[i].valid = 1;
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 相机无法使用,请联系供应商");
                                    }
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                                }
                            }
                        }
                    }
                }
                else if (controlList[i].cCameraType == (int)CameraManage.CALTAVIK)
                {
                    // For CaltaVik cameras, zsc3 == 1 does nothing here; only the base SDK path
                    // toggles encryption.
                    if (VcHandles[i] > 0)
                    {
                        if (controlList[i].zsc3 == 1)
                        { 
                        }
                        else
                        {
                            // The base-SDK path reads the camera's current encryption state first.
                            // It then acts only when the state differs from what ParkImgTy asks
                            // for.
                            if (ParkConfig.ParkImgTy >= 1)
                            {
                                int iReturn = -1;

                                //注：修改密码的时候,需开启加密
                                if (ParkConfig.ParkImgTy == 1)//修改相机加密密码然后再开启加密
                                {
                                    VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT activeEncrypt = new VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT();
                                    // uActiveID of 1 is treated as encryption already active. In
                                    // that case the key change and enable calls are skipped, and
                                    // the control is only marked as encrypted.
                                    iReturn = VzClientSDK.VzLPRClient_GetEMS(VcHandles[i], ref activeEncrypt);
                                    if (activeEncrypt.uActiveID != 1)
                                    {
                                        // StringToHGlobalAnsi allocates unmanaged ANSI copies of
                                        // the keys. Each copy is released with FreeHGlobal once
                                        // the SDK call that uses it has returned, so any new
                                        // allocation here needs a matching free.
                                        IntPtr oldCrypto = Marshal.StringToHGlobalAnsi("123456789");
                                        IntPtr newCrypto = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                        // The key is changed from a fixed old key to the full
                                        // MyConst.cameraPwd. A non-zero return is only logged, and
                                        // the enable call still follows.
                                        iReturn = VzClientSDK.VzLPRClient_ChangeEncryptKey(VcHandles[i], oldCrypto, newCrypto);
                                        if (iReturn == 0)
                                            RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                        else
                                            RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能是已经修改过");
                                        Marshal.FreeHGlobal(oldCrypto);
                                        Marshal.FreeHGlobal(newCrypto);

                                        IntPtr crypto2 = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                        uint initEnable = 1;
                                        // initEnable 1 switches encryption on with the new key. A
                                        // return of 0 is success.
                                        iReturn = VzClientSDK.VzLPRClient_SetEncrypt(VcHandles[i], crypto2, initEnable);
                                        if (iReturn == 0)
                                        {
                                            // cameraByCencryption is set to 1 only after the
                                            // enable call has succeeded. On failure the control
                                            // keeps its previous value.
                                            controlList[i].cameraByCencryption = 1;
                                            RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密失败");
                                            if (ParkConfig.ParkImgTy3 == 1)
                                            {
                                                controlList[i].valid = 1;
                                                RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 相机无法使用,请联系供应商");
                                            }
                                        }
                                        Marshal.FreeHGlobal(crypto2);
                                    }
                                    else
                                    {
                                        controlList[i].cameraByCencryption = 1;
                                    }
                                }
                                else
                                {
                                    // In disable mode, a camera whose uActiveID is not 1 is left
                                    // untouched. It is not logged either.
                                    VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT activeEncrypt = new VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT();
                                    iReturn = VzClientSDK.VzLPRClient_GetEMS(VcHandles[i], ref activeEncrypt);
                                    if (activeEncrypt.uActiveID == 1)
                                    {
                                        // The flag is set to 1 before the disable call and cleared
                                        // to 0 only when the call returns 0. A failed disable
                                        // therefore leaves the control marked as encrypted.
                                        controlList[i].cameraByCencryption = 1;
                                        IntPtr crypto = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                        uint initEnable = 0;
                                        iReturn = VzClientSDK.VzLPRClient_SetEncrypt(VcHandles[i], crypto, initEnable);
                                        if (iReturn == 0)
                                        {
                                            controlList[i].cameraByCencryption = 0;
                                            RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密成功");
                                        }
                                        else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                                        Marshal.FreeHGlobal(crypto);
                                    }
                                }
                            }
                        }
                    }
                }

            }



        }

        /// <summary>
        /// Runs with a CameraCInfo passed as an object, and the cast throws if anything else is
        /// passed. It starts a tstRtmp player on the camera's rtspUrl and gives it a ShowBitmap
        /// delegate for the decoded frames.
        /// </summary>
        private void DeCoding(object obj)
        {
            CameraCInfo camera = (CameraCInfo)obj;
            string rtspUrl = camera.rtspUrl;

            RunLog.Save("车牌相机 " + camera.IP + " rtsp识别开始播放：" + rtspUrl);

            tstRtmp temp = new tstRtmp();
            // Each frame is shown in the grid control at camera.index. The bounds check skips
            // slots beyond the current control count. A control that is not a ViewPanel makes the
            // as-cast yield null, and the resulting exception is caught and logged, so playback
            // continues.
            ShowBitmap show = bmp =>
            {
                try
                {
                    if (tableLayoutPanel.Controls != null && tableLayoutPanel.Controls.Count > camera.index)
                    {
                        ViewPanel viewPanel = tableLayoutPanel.Controls[camera.index] as ViewPanel;
                        viewPanel.panel_View.Image = bmp;
                    }
                }
                catch (Exception ex)
                {
                    RunLog.Save("播放rtsp视频失败：" + ex.Message);
                }


            };
            temp.Start(show, rtspUrl);

        }

        private void ReceiveSerialPort(string msg, string IP)
        {


        }
        /// <summary>
        /// Plate-result callback for the SJ SDK variant. It reads the device IP from the handle,
        /// finds the matching controlList slot, normalises the plate and colour, saves the full
        /// image to a file, and posts the result and the image to UI delegates. It returns 1 on
        /// every path, including when no slot matches.
        /// </summary>
        public int VzLPRRecvImageCallbackFun_SJ(int handle, IntPtr pUserData, ref VzClientSDK_SJ.TH_PlateResult pResult, uint uNumPlates,
            VzClientSDK_SJ.VZ_LPRC_RESULT_TYPE eResultType, ref VzClientSDK_SJ.VZ_LPRC_IMAGE_INFO pImgFull, ref VzClientSDK_SJ.VZ_LPRC_IMAGE_INFO pImgPlateClip)//回调返回识别结果
        {
            IntPtr iplateInfo = IntPtr.Zero;
            // The IP comes back in a fixed 100-character buffer. The string built from it is
            // trimmed of trailing null characters so that it compares equal to the configured
            // cCameraIP.
            char[] IP = new char[100];
            VzClientSDK_SJ.VzLPRClient_GetDeviceIP(handle, IP, IP.Length);
            string cameraIp = new string(IP);
            cameraIp = cameraIp.TrimEnd('\0');

            string license = "";
            // _pResult is a new, empty struct; the confidence passed to the UI is taken from the
            // camera's result instead.
            VzClientSDK.TH_PlateResult _pResult = new VzClientSDK.TH_PlateResult();

            int index = -1;
            // controlList is enumerated as index/ControlInfo pairs. The first control whose IP
            // matches exactly supplies the slot index. Without a match, index stays -1 and the
            // callback does nothing.
            foreach (KeyValuePair<int, ControlInfo> cc in controlList)//相同Ip比较
            {
                if (cameraIp.Equals(cc.Value.cCameraIP))
                {
                    index = cc.Key;
                    break;
                }
            }
            if (index >= 0)
            {
                license = pResult.license;
                // An empty plate is replaced by the unlicensed-vehicle text. An empty colour is
                // replaced by a default colour, and the colour suffix character is appended when
                // it is missing. For example, a bare colour name gains the suffix, while a name
                // that already contains it is left as it is.
                if (string.IsNullOrEmpty(license))
                {
                    license = "无牌车";
                }
                string color = pResult.color;
                if (string.IsNullOrEmpty(color))
                {
                    color = "蓝色";
                }
                if (!color.Contains("色"))
                {
                    color = color + "色";
                }
                VzClientSDK.VZ_LPR_MSG_PLATE_INFO msg = new VzClientSDK.VZ_LPR_MSG_PLATE_INFO();
                // Null characters, ASCII and full-width question marks and hash signs are removed
                // from the plate. The same cleaned plate is used for the image path and for both
                // UI posts.
                msg.plate = license.Replace("\0", "").Replace("?", "").Replace("？", "").Replace("#", "");
                msg.plateColor = color.Replace("\0", "");
                msg.IP = cameraIp;
                try
                {
                    // GetFileUrl builds the image path from the cleaned plate and the IP. The
                    // false argument is passed through as shown.
                    string imgPath = GetFileUrl(false, msg.plate, msg.IP);
                    try
                    {
                        // The number of bytes copied from the native buffer and written to the
                        // file is taken from pImgFull.uWidth.
                        byte[] buffer = new byte[pImgFull.uWidth];
                        Marshal.Copy(pImgFull.pBuffer, buffer, 0, (int)pImgFull.uWidth);
                        using (FileStream fs = new FileStream(imgPath, FileMode.Create, FileAccess.Write))
                        {
                            fs.Write(buffer, 0, (int)pImgFull.uWidth);
                            fs.Close();
                        }
                    }
                    catch (Exception  ex)
                    {
                        Console.WriteLine($"An error occurred: {ex.Message}");
                    }
                    msg.img_path = imgPath;
                    // BeginInvoke queues the plate delegate on the UI thread without waiting for
                    // it. The confidence comes from the camera's result, not from the empty
                    // _pResult.
                    this.BeginInvoke(onVzClientSDKPlateInfo_SJ, msg, pResult.nConfidence);
                    // The image is pushed only when the file exists. Otherwise the missing path is
                    // logged as an error.
                    if (File.Exists(msg.img_path))
                    {
                        this.BeginInvoke(onShowImg, cameraIp, msg.img_path, 1,msg.plate);//推送相机抓拍数据
                    }
                    else
                    {
                        Log.Error("图片保存错误|" + "车牌抓拍图片：" + msg.img_path + "|本地找不到");
                    }
                }
                catch (Exception ex) { Log.Error("车牌识别回调异常：" + ex.Message); }
            }
            return 1;
        }
        private void VzLPRCommonNotifyCallbackFun_SJ(int handle, IntPtr pUserData, VzClientSDK_SJ.VZ_LPRC_COMMON_NOTIFY eNotify, IntPtr pStrDetail)
        {
        }
        /// <summary>
        /// 串口回调
        /// </summary>
        /// <param name="nSerialHandle">串口对应句柄</param>
        /// <param name="pRecvData">接受数据</param>
        /// <param name="uRecvSize">数据长度</param>
        /// <param name="pUserData">用户数据</param>
        public void VzLPRRecvSerialCallbackFun(int nSerialHandle, IntPtr pRecvData, uint uRecvSize, IntPtr pUserData)
        {
        }
        /// <summary>
        /// Status callback for the base SDK. pUserData carries the controlList index as an integer,
        /// and an index with no control makes the log line throw. Three notify values map to their
        /// own status texts, and any other value maps to a fallback text. The result is logged with
        /// the camera's IP.
        /// </summary>
        private void VZLPRC_COMMON_NOTIFY_CALLBACK(int handle, IntPtr pUserData, VzClientSDK.VZ_LPRC_COMMON_NOTIFY eNotify, string pStrDetail)
        {
            int index = (int)pUserData;//序号
            string state = "";
            switch (eNotify)
            {
                case VzClientSDK.VZ_LPRC_COMMON_NOTIFY.COM_NTF_SUCCEEDED:
                    state = "正常";
                    break;
                case VzClientSDK.VZ_LPRC_COMMON_NOTIFY.COM_NTF_NO_LOGIN:
                    state = "用户名密码错误";
                    break;
                case VzClientSDK.VZ_LPRC_COMMON_NOTIFY.COM_NTF_NETFAIL_READ:
                    state = "网络连接故障";
                    break;
                default:
                    state = "未知";
                    break;
            }
            RunLog.Save("车牌相机 " + controlList[index].cCameraIP + "|连接状态检测：" + state);
        }
        /// <summary>
        /// Same status mapping and logging as the base-SDK status callback, but it takes the C3
        /// SDK's notify enum.
        /// </summary>
        private void VZLPRC_COMMON_NOTIFY_CALLBACK_C3(int handle, IntPtr pUserData, VzClientSDK_C3.VZ_LPRC_COMMON_NOTIFY eNotify, string pStrDetail)
        {
            int index = (int)pUserData;//序号
            string state = "";
            switch (eNotify)
            {
                case VzClientSDK_C3.VZ_LPRC_COMMON_NOTIFY.COM_NTF_SUCCEEDED:
                    state = "正常";
                    break;
                case VzClientSDK_C3.VZ_LPRC_COMMON_NOTIFY.COM_NTF_NO_LOGIN:
                    state = "用户名密码错误";
                    break;
                case VzClientSDK_C3.VZ_LPRC_COMMON_NOTIFY.COM_NTF_NETFAIL_READ:
                    state = "网络连接故障";
                    break;
                default:
                    state = "未知";
                    break;
            }
            RunLog.Save("车牌相机 " + controlList[index].cCameraIP + "|连接状态检测：" + state);
        }
    }
}
