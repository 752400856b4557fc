/*
 * Manages per-index camera handles and camera events for the entries in controlList.
 * ReconnectionCamera closes whatever vendor SDK handles an entry holds, resets them to their
 * closed values and queues Connection on the smartThread pool. CameraEncryption reads those same
 * per-index handle tables to switch plate encryption on or off, and records the VC outcome in
 * cameraByCencryption. OnPlateResult reads that flag to decide whether to decrypt plate text,
 * saves the images and posts the record with BeginInvoke; onVzPlateInfo and onVzPlateInfo_C3 map a
 * camera IP back to an index and pass a PlateInfo to ReceivePlate. OnIOStateRECV turns GPIO
 * changes into gateType, DiGanFlag, brake-op log updates and remote-open notifications.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_cameraSDK;
using Park_cameraSDK.GallaRo;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Park_charge.logs;
using Park_charge.otherPay;
using Park_charge.otherPay.common;
using Park_charge.unit;
using Park_charge_dao.other;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Park_common.logs;
using HuaXia = Park_cameraSDK.ValvaRio;
using CaltaVik = Park_cameraSDK.CaltaVik;
using DaHua = Park_cameraSDK.DaHua;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        //重新连接相机
        private void ReconnectionCamera(CameraCInfo camera)
        {
            // Runs only once panels exist and one is registered for this camera's index; otherwise
            // the call does nothing, neither closing handles nor queuing a reconnect.
            if (tableLayoutPanel.Controls.Count > 0 && Panels.ContainsKey(camera.index))
            {
                // The panel handle is stored on the camera before Connection is queued below, so
                // the camera object handed to Connection carries the panel registered for this
                // index.
                camera.Handle = Panels[camera.index];
                int index = camera.index;
                //断开相机连接
                if (camera.cameraModel == 1)
                {
                    // For cameraModel 1, zsc3 equal to 3 selects QYNetSDK2 and any other value
                    // selects QYNetSDK. Both paths stop video, disconnect and delete in that
                    // order, then set the slot to -1, which the >= 0 checks here and in
                    // CameraEncryption treat as closed.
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

                // This chain is separate from the cameraModel 1 check above and matches at most
                // one of models 2, 3 and 4; other model numbers skip teardown here but are still
                // reconnected below.
                if (camera.cameraModel == 2)//ICE
                {
                    // ICE handles use IntPtr.Zero as the closed marker, so resetting the slot
                    // keeps a second reconnect from closing the same handle again.
                    if (ICEHandles[index] != IntPtr.Zero)
                    {
                        HuaXia.ipcsdk.ICE_IPCSDK_Close(ICEHandles[index]);
                        ICEHandles[index] = IntPtr.Zero;
                    }
                }
                else if (camera.cameraModel == 3) //VC
                {
                    // Any exception thrown while closing VC handles is swallowed, so slots after
                    // the failing call keep their values and the reconnect below still runs.
                    try
                    {
                        // The SDK variant comes from controlList[index].zsc3, not from the camera
                        // argument: 1 selects VzClientSDK_C3, 0 selects VzClientSDK, and other
                        // values release nothing.
                        if (controlList[index].zsc3 == 1)
                        {
                            // Real-play and serial handles are stopped before the client handle,
                            // and the plate callback is cleared with null before
                            // VzLPRClient_Close. Each slot is reset to 0, which the > 0 guards
                            // read as closed.
                            if (VcRealPlayHandles[index] > 0)
                            {
                                CaltaVik.VzClientSDK_C3.VzLPRClient_StopRealPlay(VcRealPlayHandles[index]);
                                VcRealPlayHandles[index] = 0;
                            }
                            if (VcSerialHandles[index] > 0)
                            {
                                CaltaVik.VzClientSDK_C3.VzLPRClient_SerialStop(VcSerialHandles[index]);
                                VcSerialHandles[index] = 0;
                            }
                            if (VcHandles[index] > 0)
                            {
                                CaltaVik.VzClientSDK_C3.VzLPRClient_SetPlateInfoCallBack(VcHandles[index], null, IntPtr.Zero, 0);
                                CaltaVik.VzClientSDK_C3.VzLPRClient_Close(VcHandles[index]);
                                VcHandles[index] = 0;
                            }
                        }
                        else if (controlList[index].zsc3 == 0)
                        {
                            if (VcRealPlayHandles[index] > 0)
                            {
                                CaltaVik.VzClientSDK.VzLPRClient_StopRealPlay(VcRealPlayHandles[index]);
                                VcRealPlayHandles[index] = 0;
                            }
                            if (VcSerialHandles[index] > 0)
                            {
                                CaltaVik.VzClientSDK.VzLPRClient_SerialStop(VcSerialHandles[index]);
                                VcSerialHandles[index] = 0;
                            }
                            if (VcHandles[index] > 0)
                            {
                                CaltaVik.VzClientSDK.VzLPRClient_SetPlateInfoCallBack(VcHandles[index], null, IntPtr.Zero, 0);
                                CaltaVik.VzClientSDK.VzLPRClient_Close(VcHandles[index]);
                                VcHandles[index] = 0;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (camera.cameraModel == 4)  //DH
                {
                    // A zsc3 of 2 selects the DaHua OEM client and 0 selects the plain client;
                    // other values leave every DaHua slot as it is.
                    if (controlList[index].zsc3 == 2)
                    {
                        // Real-play, picture loading and the COM channel are released only while
                        // the login handle is set, and Logout comes last. If DHHandles is already
                        // zero, the other three slots are not checked.
                        if (DHHandles[index] != IntPtr.Zero)
                        {
                            if (DHRealPlayHandles[index] != IntPtr.Zero)
                            {
                                DaHua.OEM.NETClient.StopRealPlay(DHRealPlayHandles[index]);
                                DHRealPlayHandles[index] = IntPtr.Zero;
                            }

                            if (DHanalyzerHandles[index] != IntPtr.Zero)
                            {
                                DaHua.OEM.NETClient.StopLoadPic(DHanalyzerHandles[index]);
                                DHanalyzerHandles[index] = IntPtr.Zero;
                            }
                            if (DHlTransComChannels[index] != IntPtr.Zero)
                            {
                                DaHua.OEM.NETClient.DestroyTransComChannel(DHlTransComChannels[index]);
                                DHlTransComChannels[index] = IntPtr.Zero;
                            }
                            DaHua.OEM.NETClient.Logout(DHHandles[index]);
                            DHHandles[index] = IntPtr.Zero;
                        }
                    }
                    else if (controlList[index].zsc3 == 0)
                    {

                        if (DHHandles[index] != IntPtr.Zero)
                        {
                            if (DHRealPlayHandles[index] != IntPtr.Zero)
                            {
                                DaHua.NETClient.StopRealPlay(DHRealPlayHandles[index]);
                                DHRealPlayHandles[index] = IntPtr.Zero;
                            }

                            if (DHanalyzerHandles[index] != IntPtr.Zero)
                            {

                                DaHua.NETClient.StopLoadPic(DHanalyzerHandles[index]);
                                DHanalyzerHandles[index] = IntPtr.Zero;
                            }
                            if (DHlTransComChannels[index] != IntPtr.Zero)
                            {

                                DaHua.NETClient.DestroyTransComChannel(DHlTransComChannels[index]);
                                DHlTransComChannels[index] = IntPtr.Zero;
                            }
                            DaHua.NETClient.Logout(DHHandles[index]);
                            DHHandles[index] = IntPtr.Zero;
                        }
                    }
                }
                // Connection is queued on the shared smartThread pool with this camera as its
                // state, and the work-item result is kept in ResultItem; Start is called after
                // queuing, on every reconnect.
                ResultItem.Add(smartThread.QueueWorkItem(new Amib.Threading.WorkItemCallback(Connection), camera));
                smartThread.Start();
            }
        }


        //设置临时车脱机处理方式
        private void SendTuoJiTempCar(int index)
        {
            // IsEncryption carries ParkConfig.ParkImgTy unchanged, the same setting
            // CameraEncryption uses to choose enable (1) or disable (other values of 1 or more).
            ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
            msgInfo.IsEncryption = ParkConfig.ParkImgTy;
            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.设置临时车脱机处理方式, controlList[index], msgInfo);
        }

        private void PanelJiaMi_B(int index)
        {
        }

        //相机加密
        private void CameraEncryption()
        {
            // controlList is indexed by position 0 to Count-1 here, and the same index picks the
            // slot in QYHandles, ICEHandles and VcHandles.
            for (int i = 0; i < controlList.Count; i++)
            {
                //相机才有加密
                if (controlList[i].controlType != 0)
                {
                    // Only entries with controlType 0 reach the camera branches below.
                    continue;
                }
                // When ParkImgTy3 is 1, every entry is skipped, so no camera has its encryption
                // changed during this call.
                if (ParkConfig.ParkImgTy3 == 1)
                {
                    continue;
                }
                // The log line is written before the handle check, so it appears even when no
                // branch below matches the entry.
                RunLog.Save("车牌相机开始加密: " + controlList[i].cCameraIP);
                // Each branch needs both the matching cCameraType and a live handle from the
                // tables ReconnectionCamera resets (QY >= 0, ICE non-zero, VC > 0). A disconnected
                // camera is logged above and otherwise left alone.
                if (controlList[i].cCameraType == 1 && QYHandles[i] >= 0)
                {
                    if (controlList[i].zsc3 == 3)
                    {
                        // ParkImgTy selects the action: 1 changes the password, enables encryption
                        // and sets the decrypt password; any other value of 1 or more only
                        // disables; 0 or less does nothing. Example: ParkImgTy = 2 skips the
                        // password change and calls Net_EnableEnc with isEncrypto = 0.
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            Int32 nRet = -1;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                // Net_ModifyEncPwd gets the fixed string as its first key and the
                                // first six characters of MyConst.cameraPwd as its second.
                                // Substring(0, 6) throws if cameraPwd is shorter than six
                                // characters, and a non-zero result is only logged before enabling
                                // proceeds.
                                nRet = QYNetSDK2.Net_ModifyEncPwd(QYHandles[i], Encoding.Default.GetBytes("000000"), Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                if (nRet == 0)
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                else
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能已经修改过");
                            }
                            byte isEncrypto = 0;
                            if (ParkConfig.ParkImgTy == 1)//开启
                            {
                                isEncrypto = 1;
                            }
                            // Net_EnableEnc is called in both modes with the same six-character
                            // key, and 0 counts as success for the QY SDKs.
                            nRet = QYNetSDK2.Net_EnableEnc(QYHandles[i], isEncrypto, Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                            if (nRet == 0)
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");
                                    // Net_SetDecPwd runs only in enable mode after Net_EnableEnc
                                    // returned 0; its failure is logged but changes no state.
                                    nRet = QYNetSDK2.Net_SetDecPwd(QYHandles[i], Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                    if (nRet == 0)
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
                        // This follows the same sequence as the zsc3 == 3 branch, through
                        // QYNetSDK, for every other zsc3 value.
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            Int32 nRet = -1;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                nRet = QYNetSDK.Net_ModifyEncPwd(QYHandles[i], Encoding.Default.GetBytes("000000"), Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                if (nRet == 0)
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                else
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能已经修改过");
                            }

                            byte isEncrypto = 0;
                            if (ParkConfig.ParkImgTy == 1)//开启
                            {
                                isEncrypto = 1;
                            }
                            nRet = QYNetSDK.Net_EnableEnc(QYHandles[i], isEncrypto, Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                            if (nRet == 0)
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");
                                    nRet = QYNetSDK.Net_SetDecPwd(QYHandles[i], Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                    if (nRet == 0)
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
                else if (controlList[i].cCameraType == 2 && ICEHandles[i] != IntPtr.Zero)
                {
                    // The ICE path mirrors the QY one but passes the full MyConst.cameraPwd rather
                    // than six characters, and treats a return of 1, not 0, as success.
                    if (ParkConfig.ParkImgTy >= 1)
                    {
                        UInt32 nRet = 0;
                        if (ParkConfig.ParkImgTy == 1)
                        {
                            nRet = HuaXia.ipcsdk.ICE_IPCSDK_ModifyEncPwd(ICEHandles[i], Encoding.Default.GetBytes("000000"), Encoding.Default.GetBytes(MyConst.cameraPwd));
                            if (1 == nRet)
                                RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                            else
                                RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能已经修改过");
                        }
                        byte isEncrypto = 0;
                        if (ParkConfig.ParkImgTy == 1)//开启
                        {
                            isEncrypto = 1;
                        }
                        nRet = HuaXia.ipcsdk.ICE_IPCSDK_EnableEnc(ICEHandles[i], isEncrypto, Encoding.Default.GetBytes(MyConst.cameraPwd));
                        if (1 == nRet)
                        {
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");
                                nRet = HuaXia.ipcsdk.ICE_IPCSDK_SetDecPwd(ICEHandles[i], Encoding.Default.GetBytes(MyConst.cameraPwd));
                                if (1 == nRet)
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
                else if (controlList[i].cCameraType == 3 && VcHandles[i] > 0)
                {
                    // Only VC cameras whose zsc3 is not 1 are handled, through VzClientSDK. With
                    // zsc3 equal to 1, no encryption call is made and cameraByCencryption is not
                    // touched here.
                    if (controlList[i].zsc3 != 1)
                    {
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            int ret = -1;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT activeKey = new CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT();
                                
                                // GetEMS fills activeKey, and its return value is not checked. If
                                // uActiveID equals 1, the flag is set to 1 with no further calls;
                                // otherwise the key is changed and encryption is enabled.
                                ret = CaltaVik.VzClientSDK.VzLPRClient_GetEMS(VcHandles[i], ref activeKey);
                                
                                
                                if (activeKey.uActiveID != 1)
                                {
                                    
                                    string text = "123456789";
                                    string text2 = MyConst.cameraPwd;
                                    // Both keys are copied to unmanaged ANSI memory for the SDK
                                    // and freed right after VzLPRClient_ChangeEncryptKey, whatever
                                    // its result.
                                    IntPtr key = Marshal.StringToHGlobalAnsi(text);
                                    IntPtr key2 = Marshal.StringToHGlobalAnsi(text2);
                                    ret = CaltaVik.VzClientSDK.VzLPRClient_ChangeEncryptKey(VcHandles[i], key, key2);
                                    if (ret == 0)
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                    else
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能是已经修改过");
                                    Marshal.FreeHGlobal(key);
                                    Marshal.FreeHGlobal(key2);

                                    string sKey = MyConst.cameraPwd;
                                    IntPtr authKey = Marshal.StringToHGlobalAnsi(sKey);
                                    // SetEncrypt with 1 enables encryption using cameraPwd. Only
                                    // on a return of 0 is cameraByCencryption set to 1, which
                                    // makes OnPlateResult AES-decrypt plate text for this entry.
                                    ret = CaltaVik.VzClientSDK.VzLPRClient_SetEncrypt(VcHandles[i], authKey, 1);
                                    if (ret == 0)
                                    {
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
                                    Marshal.FreeHGlobal(authKey);
                                }
                                else
                                {
                                    // No SDK call is made here; setting the flag alone makes
                                    // OnPlateResult decrypt plates from this camera.
                                    controlList[i].cameraByCencryption = 1;
                                }
                            }
                            else
                            {

                                CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT activeKey = new CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT();

                                ret = CaltaVik.VzClientSDK.VzLPRClient_GetEMS(VcHandles[i], ref activeKey);


                                // On the disable path the flag is set to 1 first, so if SetEncrypt
                                // with 0 fails it stays 1 and OnPlateResult keeps decrypting; it
                                // drops to 0 only after a successful disable. When uActiveID is
                                // not 1, nothing is called and the flag keeps its value.
                                if (activeKey.uActiveID == 1)
                                {
                                    controlList[i].cameraByCencryption = 1;

                                    string sKey = MyConst.cameraPwd;
                                    IntPtr authKey = Marshal.StringToHGlobalAnsi(sKey);
                                    ret = CaltaVik.VzClientSDK.VzLPRClient_SetEncrypt(VcHandles[i], authKey, 0);
                                    if (ret == 0)
                                    {
                                        controlList[i].cameraByCencryption = 0;
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密成功");
                                    }
                                    else
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                                    Marshal.FreeHGlobal(authKey);
                                }
                            }
                        }
                    }
                }
            }
        }

        //接收485数据
        private void ReceiveSerialPort(string msg, string IP)
        {

        }

        //IO信号变化
        private void OnIOStateRECV(int handle, int nGPIOId, int nVal, IntPtr pUserData)
        {
            // pUserData is cast straight to the controlList index, and a negative value makes the
            // callback ignore the signal entirely.
            int index = (int)pUserData;
            if (index >= 0)
            {
                // IOStr records the latest value for any GPIO id, and the checks below compare it
                // against the strings "0" and "1".
                controlList[index].IOStr = nVal.ToString();
                //停车场开闸信号
                if (nGPIOId == 1)
                {
                    // On GPIO 1 the level is inverted into gateType: nVal 0 gives 1, and any other
                    // value gives 0.
                    controlList[index].gateType = nVal == 0 ? 1 : 0;
                }
                HLog.Save(controlList[index].cCameraIP + " IO变化|nGPIOId=" + nGPIOId + "|nVal=" + nVal);

                //地感监测开始
                if ((ParkConfig.ParkCameraListeningDiGan == 1 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                    && nGPIOId == 0)
                {
                    // Only GPIO 0 reaches this block, and only when one of the three settings is
                    // on; DiGanFlag is true when the value is 0. With cIOType 2 the gate opens if
                    // ParkTemp_noPlateDiGanOpen > 0, with cIOType 1 if
                    // ParkTemp_noPlateDiGanOpenInPark > 0, and other cIOType values only update
                    // the flag.
                    controlList[index].DiGanFlag = "0".Equals(controlList[index].IOStr);
                    if (controlList[index].cIOType == 2 && controlList[index].DiGanFlag)
                    {
                        if (ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                        {
                            ThreadShutDown.OpenGate(index);
                        }
                    }
                    else if (controlList[index].cIOType == 1 && controlList[index].DiGanFlag)
                    {
                        if (ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                        {
                            ThreadShutDown.OpenGate(index);
                        }
                    }
                }
                //监测开闸信号
                if ((ParkConfig.ParkCameraListeningOpenGate == 1 || ParkConfig.ParkCamera_AutoDel == 1) && nGPIOId == 1)
                {

                    // A value of "1" returns from the whole callback, so whenever this block is
                    // active the remote-open block further down is also skipped for that signal.
                    if ("1".Equals(controlList[index].IOStr))
                    {
                        return;
                    }
                    int o = 0;
                    // A positive BrakeID is the log row to update. With ParkCamera_AutoDel 1,
                    // value 0 sets BrakeID to 0 and other values set it to -1, with no log update.
                    // Otherwise the row gets o = 1 for 0 and o = 2 for other values, and
                    // BrakeCount is decremented.
                    if (controlList[index].BrakeID > 0)
                    {
                        if (ParkConfig.ParkCamera_AutoDel == 1)
                        {
                            if ("0".Equals(controlList[index].IOStr))
                            {
                                controlList[index].BrakeID = 0;
                            }
                            else
                            {
                                controlList[index].BrakeID = -1;
                            }
                        }
                        else
                        {
                            if ("0".Equals(controlList[index].IOStr))
                            {
                                o = 1;
                            }
                            else
                            {
                                o = 2;
                            }
                            if (ParkConfig.ParkCameraListeningOpenGate == 1)
                            {
                                OtherDao.UpdateBrakeOpLog(controlList[index].BrakeID, o, controlList[index].IOStr);
                            }
                            // BrakeID is cleared only when the decrement lands exactly on 0.
                            // Example: BrakeCount 2 needs two such signals before BrakeID returns
                            // to 0.
                            controlList[index].BrakeCount--;
                            if (controlList[index].BrakeCount == 0)
                            {
                                controlList[index].BrakeID = 0;
                            }
                        }
                    }
                    else
                    {
                        if (ParkConfig.ParkCameraListeningOpenGate == 1)
                        {
                            //异常开闸记录
                            if ("0".Equals(controlList[index].IOStr))
                            {
                                // With no positive BrakeID, a 0 value on GPIO 1 is saved as an
                                // abnormal opening: a new brake-op log row gets o = 3, an image
                                // path from ICECapture and the current user's name.
                                o = 3;
                                string url = ICECapture(index);
                                OtherDao.SaveBrakeOpLog(controlList[index], EnumUtil.TPARK_BREAK_TYPE.异常开闸.ToString(), "异常开闸信号", Form_XJMain.user.userName, url, 0, o, controlList[index].IOStr, "");
                            }
                        }
                    }
                }

                //遥控开闸
                if ((ParkConfig.ParkCameraListeningClickOK == 1 || ParkConfig.ParkCameraListeningPayFormClickOK == 1) && nGPIOId == 1)
                {
                    // This runs for any GPIO 1 value that got past the early return above, and
                    // onReceiveGate is called only if a handler is attached.
                    RunLog.Save(controlList[index].cCameraIP + " 监测到遥控开闸信号");
                    MyDelegate.onReceiveGate?.Invoke(index);
                }
            }

        }

        //车牌识别回调
        private void onVzPlateInfo(CaltaVik.VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo, int nConfidence)
        {
            //匹配车道
            int index = -1;
            // A linear scan over the controlList pairs picks the first entry whose cCameraIP
            // exactly equals the callback IP; an unmatched IP drops the plate without any log
            // line.
            foreach (var item in controlList)
            {
                if (plateInfo.IP.Equals(item.Value.cCameraIP))
                {
                    index = item.Key;
                    break;
                }
            }
            if (index >= 0)
            {
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor);
                PlateInfo pi = new PlateInfo();
                pi.VNumber = plateInfo.plate;
                pi.PlateColor = plateInfo.plateColor;
                pi.Index = index;
                pi.ImgUrl = plateInfo.img_path;
                // inWay is fixed at 1 for every plate arriving through this callback.
                pi.inWay = 1;
                pi.nConfidence = nConfidence;
                pi.CameraIP = plateInfo.IP;
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor + "|下标=" + index + "|置信度：" + nConfidence);
                ReceivePlate(pi);
            }
        }

        //车牌识别回调
        private void onVzPlateInfo_C3(List<CaltaVik.VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO> plateInfoList, int nConfidence)
        {
            // A null or empty list is ignored; otherwise only the first record is used, and any
            // further records in the same callback are dropped.
            if (plateInfoList == null)
            {
                return;
            }
            if (plateInfoList.Count <= 0)
            {
                return;
            }
            var plateInfo = plateInfoList[0];
            //匹配车道
            int index = -1;
            // The IP lookup and PlateInfo fields match onVzPlateInfo, so both SDK variants reach
            // ReceivePlate in the same shape.
            foreach (var item in controlList)
            {
                if (plateInfo.IP.Equals(item.Value.cCameraIP))
                {
                    index = item.Key;
                    break;
                }
            }
            if (index >= 0)
            {
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor);
                PlateInfo pi = new PlateInfo();
                pi.VNumber = plateInfo.plate;
                pi.PlateColor = plateInfo.plateColor;
                pi.Index = index;
                pi.ImgUrl = plateInfo.img_path;
                pi.inWay = 1;
                pi.CameraIP = plateInfo.IP;
                pi.nConfidence = nConfidence;
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor + "|下标=" + index + "|置信度：" + nConfidence);
                ReceivePlate(pi);
            }
        }

        //串口数据回调
        private int OnserialRECV(int nSerialHandle, IntPtr pRecvData, int uRecvSize, IntPtr pUserData)
        {
            return 0;
        }

        internal partial class CameraCallbacks // 相机SDK回调，出入库界面与磅房界面共用（见Form_XJMain.Cameras.cs）
        {
        //车牌识别回调
        internal int OnPlateResult(int handle, IntPtr pUserData, IntPtr pResult, uint uNumPlates, CaltaVik.VzClientSDK.VZ_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip)
        {
            // Results whose type converts to 0 return at once, before any buffer is read or image
            // saved.
            if (eResultType == 0)
            {
                return 0;
            }

            // The device IP is read into a 32-byte buffer, decoded with Encoding.Default and
            // stripped of trailing NULs; that string is the key used to find the entry below.
            byte[] s2 = new byte[32];
            int iCharSize = 32;
            int iRetValue = CaltaVik.VzClientSDK.VzLPRClient_GetDeviceIP(handle, ref s2[0], iCharSize);
            string deviceIp = Encoding.Default.GetString(s2);
            deviceIp = deviceIp.TrimEnd('\0');


            String licStr = "";
            // pResult is copied into a managed TH_PlateResult, whose license and color bytes are
            // decoded as GB2312 text further down.
            CaltaVik.VzClientSDK.TH_PlateResult lprRes = (CaltaVik.VzClientSDK.TH_PlateResult)Marshal.PtrToStructure(
                    pResult, typeof(CaltaVik.VzClientSDK.TH_PlateResult));


            //匹配车道
            int index = -1;
            foreach (var item in controlList)
            {
                if (deviceIp.Equals(item.Value.cCameraIP))
                {
                    index = item.Key;
                    break;
                }
            }
            if (index >= 0)
            {

                // cameraByCencryption is the flag CameraEncryption sets. When it is 1, 16 bytes of
                // license are AES-CTR decrypted with MyConst.cameraPwd into a pinned 20-byte
                // buffer; if decryption returns non-zero, licStr stays empty and the plate is
                // saved and posted with an empty number.
                if (controlList[index].cameraByCencryption == 1)
                {

                    IntPtr pKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                    byte[] out_pszSensetiveBuffer = new byte[20];
                    GCHandle hObject = GCHandle.Alloc(out_pszSensetiveBuffer, GCHandleType.Pinned);
                    IntPtr out_pszSensetiveBuf = hObject.AddrOfPinnedObject();
                    int nRet = CaltaVik.VzClientSDK.VzLPRClient_AesCtrDecrypt(lprRes.license, 16, pKey, out_pszSensetiveBuf, 16);
                    if (nRet == 0)
                    {
                        licStr = Encoding.GetEncoding("GB2312").GetString(out_pszSensetiveBuffer);
                    }
                    // The pinned handle and the unmanaged key are released after the decrypt call,
                    // whatever its result.
                    hObject.Free();
                    Marshal.FreeHGlobal(pKey);
                }
                else
                {
                    licStr = Encoding.GetEncoding("GB2312").GetString(lprRes.license);
                }
                string colorStr = Encoding.GetEncoding("GB2312").GetString(lprRes.color);

                CaltaVik.VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo = new CaltaVik.VzClientSDK.VZ_LPR_MSG_PLATE_INFO();

                // NUL padding and both ASCII and full-width question marks are removed from the
                // plate, while the color loses only NULs.
                plateInfo.plate = licStr.Replace("\0", "").Replace("?", "").Replace("？", "");
                plateInfo.plateColor = colorStr.Replace("\0", "");
                plateInfo.IP = deviceIp;


                //抓拍全景图
                try
                {
                    // The full and plate-clip images are saved as JPEG at quality 80 to paths from
                    // GetFileUrl (false for the full image, true for the clip) before the record
                    // is posted, so img_path and smallimg_path are already filled when the posted
                    // handler runs.
                    string url = GetFileUrl(false, plateInfo.plate, plateInfo.IP);
                    CaltaVik.VzClientSDK.VzLPRClient_ImageSaveToJpeg(pImgFull, url, 80);

                    plateInfo.img_path = url;

                    string url2 = GetFileUrl(true, plateInfo.plate, plateInfo.IP);

                    CaltaVik.VzClientSDK.VzLPRClient_ImageSaveToJpeg(pImgPlateClip, url2, 80);

                    plateInfo.smallimg_path = url2;

                    // BeginInvoke queues the handler on the form's thread and returns at once, so
                    // this callback does not wait for plate handling or image display.
                    this.BeginInvoke(onVzClientSDKPlateInfo, plateInfo, lprRes.nConfidence);

                    // Each image is shown only if its file now exists, passing 1 with the full
                    // image and 2 with the clip. A missing file is logged, and the other image is
                    // still checked.
                    if (File.Exists(plateInfo.img_path))
                    {
                        this.BeginInvoke(onShowImg, deviceIp, plateInfo.img_path, 1, plateInfo.plate);
                    }
                    else
                    {
                        Log.Error("图片保存错误|" + "车牌抓拍图片：" + plateInfo.img_path + "|本地找不到");
                    }
                    if (File.Exists(plateInfo.smallimg_path))
                    {

                        this.BeginInvoke(onShowImg, deviceIp, plateInfo.smallimg_path, 2, plateInfo.plate);
                    }
                    else
                    {
                        Log.Error("图片保存错误|" + "车牌抓拍图片：" + plateInfo.smallimg_path + "|本地找不到");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in saving or posting is logged with its message only, and the
                    // callback still returns normally.
                    Log.Error("车牌识别回调异常：" + ex.Message);
                }
            }
            // 0 is returned on every path, including ignored result types and unmatched IPs.
            return 0;

        }
        }




    }
}
