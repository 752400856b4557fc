/*
 * Releases and reconnects license-plate cameras for the main charging form, and switches their
 * plate encryption on or off, while also handling the cameras' GPIO and plate callbacks.
 * ReconnectionCamera frees whatever native handles a camera slot holds, using the SDK class that
 * cameraModel and zsc3 select, and resets each handle to its empty value. It then queues
 * Connection on smartThread with the camera as state. CameraEncryption walks controlList and
 * drives each live camera's SDK according to ParkConfig.ParkImgTy, logging every result. The
 * per-index handle arrays (QYHandles, ICEHandles, VcHandles, DHHandles and their companions) are
 * shared state between these methods and Connection, and an empty value in them means the slot is
 * skipped. OnIOStateRECV turns GPIO changes into gate, ground-loop and brake-log updates, and the
 * two onVzPlateInfo variants map a plate result back to its controlList index by camera IP before
 * calling ReceivePlate.
 */
using Amib.Threading;
using Park_cameraSDK;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.unit;
using Park_charge_dao.other;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Park_common.unit.EnumUtil;

namespace Park_charge
{
    public partial class Form_BFMain : Form
    {
        // 重连相机
        private void ReconnectionCamera(CameraCInfo camera)
        {
            // Nothing is released or queued unless the layout panel has controls and Panels has an
            // entry for this camera index, so an unknown index returns without reconnecting.
            if (tableLayoutPanel.Controls.Count > 0 && Panels.ContainsKey(camera.index))
            {
                // The panel value for this index is stored on the camera before it is handed to
                // the queued Connection call below.
                camera.Handle = Panels[camera.index];
                int index = camera.index;

                // 启亿相机
                if (camera.cameraModel == 1)
                {
                    // A zsc3 of 3 routes the release through QYNetSDK2, and any other value uses
                    // the base QYNetSDK. CameraEncryption uses the same split.
                    if(camera.zsc3==3)
                    {
                        // A negative handle means not connected. Writing -1 back after release
                        // lets a second reconnect skip this block, and it lets CameraEncryption
                        // skip the camera.
                        if (QYHandles[camera.index] >= 0)
                        {
                            // The release runs in a fixed order: the video stream first, then the
                            // connection, then the camera object.
                            Park_cameraSDK.GallaRo.QYNetSDK2.Net_StopVideo(QYHandles[camera.index]);
                            Park_cameraSDK.GallaRo.QYNetSDK2.Net_DisConnCamera(QYHandles[camera.index]);
                            Park_cameraSDK.GallaRo.QYNetSDK2.Net_DelCamera(QYHandles[camera.index]);
                            QYHandles[camera.index] = -1;
                        }
                    }
                    else
                    {
                        // This is the same release sequence as the QYNetSDK2 branch, done through
                        // the base QYNetSDK class.
                        if (QYHandles[camera.index] >= 0)
                        {
                            Park_cameraSDK.GallaRo.QYNetSDK.Net_StopVideo(QYHandles[camera.index]);
                            Park_cameraSDK.GallaRo.QYNetSDK.Net_DisConnCamera(QYHandles[camera.index]);
                            Park_cameraSDK.GallaRo.QYNetSDK.Net_DelCamera(QYHandles[camera.index]);
                            QYHandles[camera.index] = -1;
                        }
                    }
                }

                // 海信地感相机
                if (camera.cameraModel == 2)
                {
                    // IntPtr.Zero is the empty marker for ICEHandles. Resetting it keeps
                    // CameraEncryption, which tests for a non-zero handle, from calling into a
                    // closed session.
                    if (ICEHandles[index] != IntPtr.Zero)
                    {
                        Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Close(ICEHandles[index]);
                        ICEHandles[index] = IntPtr.Zero;
                    }
                }
                else if (camera.cameraModel == 3) // 天启LED
                {//无论什么品牌先将句柄一起释放掉
                    // Any exception from the native calls is swallowed, so the Connection work
                    // item below is still queued even if one release throws.
                    try
                    {
                        // zsc3 is read from controlList[index], not from camera. A value of 1 uses
                        // VzClientSDK_C3, 0 uses the base VzClientSDK, and any other value
                        // releases nothing here.
                        if (controlList[index].zsc3 == 1)
                        {
                            // For these handle arrays a value above 0 means open and 0 is the
                            // reset value.
                            if (VcRealPlayHandles[index] > 0)
                            {
                                Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_StopRealPlay(VcRealPlayHandles[index]);
                                VcRealPlayHandles[index] = 0;
                            }
                            if (VcSerialHandles[index] > 0)
                            {
                                Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SerialStop(VcSerialHandles[index]);
                                VcSerialHandles[index] = 0;
                            }
                            if (VcHandles[index] > 0)
                            {
                                // The plate callback is cleared with a null delegate before Close,
                                // so the handle is closed with no plate callback registered.
                                Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetPlateInfoCallBack(VcHandles[index], null, IntPtr.Zero, 0);
                                Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Close(VcHandles[index]);
                                VcHandles[index] = 0;
                            }
                        }
                        else if (controlList[index].zsc3 == 0)
                        {
                            // This is the same three-step release as the C3 branch, through the
                            // base VzClientSDK class.
                            if (VcRealPlayHandles[index] > 0)
                            {
                                Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_StopRealPlay(VcRealPlayHandles[index]);
                                VcRealPlayHandles[index] = 0;
                            }
                            if (VcSerialHandles[index] > 0)
                            {
                                Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SerialStop(VcSerialHandles[index]);
                                VcSerialHandles[index] = 0;
                            }
                            if (VcHandles[index] > 0)
                            {
                                Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetPlateInfoCallBack(VcHandles[index], null, IntPtr.Zero, 0);
                                Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Close(VcHandles[index]);
                                VcHandles[index] = 0;
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (camera.cameraModel == 4) // 大华
                {
                    // zsc3 2 selects the OEM NETClient and 0 the base NETClient; other values skip
                    // cleanup. The dependent handles are only released while the login handle in
                    // DHHandles is non-zero.
                    if (controlList[index].zsc3 == 2)
                    {
                        if (DHHandles[index] != IntPtr.Zero)
                        {
                            // The live view, the picture-loading subscription and the transparent
                            // serial channel are each stopped and zeroed on their own, before the
                            // login is ended.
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

                            // Logout comes last, after every handle that was opened under this
                            // login has been stopped.
                            Park_cameraSDK.DaHua.OEM.NETClient.Logout(DHHandles[index]);
                            DHHandles[index] = IntPtr.Zero;
                        }
                    }
                    else if (controlList[index].zsc3 == 0)
                    {
                        // This is the same teardown as the OEM branch, using the base NETClient
                        // class.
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

                //线程流程化
                ResultItem.Add(smartThread.QueueWorkItem(new WorkItemCallback(Connection), camera));
                // Connection was queued just above with this camera as its state object, and its
                // work-item result was kept in ResultItem. Start is called after each queue on the
                // shared smartThread pool.
                smartThread.Start();
            }
        }

        // NB版行人脱机处理方式
        private void SendTuoJiTempCar(int index)
        {
            // IsEncryption is filled from ParkConfig.ParkImgTy, the same setting that
            // CameraEncryption reads.
            ThreadHardUtil.MsgInfo bizMsssage = new ThreadHardUtil.MsgInfo();
            bizMsssage.IsEncryption = ParkConfig.ParkImgTy;
            // The message goes to the controller entry at index through ThreadHardUtil, with the
            // 设置临时车脱机处理方式 message type.
            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.设置临时车脱机处理方式, controlList[index], bizMsssage);
        }

        // 指定相机开启加密-天启相机
        private void PanelJiaMi_B(int index)
        {
        }

        // 遍历所有相机的开启加密-天启相机
        private void CameraEncryption()
        {
            // The loop assumes controlList keys run from 0 to Count-1. The same index i is also
            // used in QYHandles, ICEHandles and VcHandles.
            RunLog.Save("车牌相机开始加密");
            for (int i = 0; i < controlList.Count; i++)
            {
                // Only entries with controlType 0 are processed; all other entries are skipped.
                if (controlList[i].controlType != 0)
                {
                    continue;
                }
                // cCameraType picks the SDK branch here, while ReconnectionCamera uses
                // cameraModel. Each branch also needs a live handle, so a camera that is not
                // connected is skipped without a log line.
                if (controlList[i].cCameraType == 1 && QYHandles[i] >= 0)
                {   //启亿
                    if (controlList[i].zsc3 == 3)
                    {
                        // A ParkImgTy below 1 does nothing. A value of 1 takes the enable path,
                        // and any value above 1 takes the disable path. For example, with
                        // ParkImgTy 2 the password change is skipped, isEn stays 0, and EnableEnc
                        // is called with 0.
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            // rt is reused for up to three SDK calls. Each result is logged before
                            // it is overwritten.
                            int rt = -1;
                            // The password change runs only when enabling. A failure is logged and
                            // the sequence still goes on to EnableEnc.
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                // The Gallaro SDK returns 0 on success. Substring(0, 6) requires
                                // cameraPwd to have at least 6 characters, or it throws
                                // ArgumentOutOfRangeException.
                                rt = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ModifyEncPwd(QYHandles[i], System.Text.Encoding.Default.GetBytes("000000"),
                                                               System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                if (rt == 0) RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能已经修改过");
                            }

                            // isEn is 1 only when ParkImgTy is exactly 1. Every other value that
                            // reaches this point sends 0.
                            byte isEn = 0;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                isEn = 1;
                            }
                            // Enabling and disabling both pass the same 6-character prefix of
                            // cameraPwd.
                            rt = Park_cameraSDK.GallaRo.QYNetSDK2.Net_EnableEnc(QYHandles[i], isEn,
                                System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                            if (rt == 0)
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");
                                    // The decryption password is set only after a successful
                                    // enable. A successful disable only logs.
                                    rt = Park_cameraSDK.GallaRo.QYNetSDK2.Net_SetDecPwd(QYHandles[i], System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                    if (rt == 0) RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密成功");
                                    else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密失败");
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密成功");
                                }


                            }
                            else
                            {
                                // This runs when EnableEnc did not return 0. The message depends
                                // only on whether this was an enable or a disable attempt.
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密失败");
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                                }
                            }
                        }
                    }
                    //默认的
                    else
                    {
                        // Any zsc3 other than 3 lands here, including 0 and values the reconnect
                        // code also sends to the base QYNetSDK.
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            int rt = -1;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                // This is the same sequence as the QYNetSDK2 branch, using the
                                // default Gallaro SDK.
                                rt = Park_cameraSDK.GallaRo.QYNetSDK.Net_ModifyEncPwd(QYHandles[i], System.Text.Encoding.Default.GetBytes("000000"),
                                                               System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                if (rt == 0) RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能已经修改过");
                            }

                            // As in the QYNetSDK2 branch, isEn is 1 only for ParkImgTy 1.
                            byte isEn = 0;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                isEn = 1;
                            }
                            rt = Park_cameraSDK.GallaRo.QYNetSDK.Net_EnableEnc(QYHandles[i], isEn,
                                System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                            if (rt == 0)
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");
                                    // The decryption password is set only after a successful
                                    // enable, as in the QYNetSDK2 branch.
                                    rt = Park_cameraSDK.GallaRo.QYNetSDK.Net_SetDecPwd(QYHandles[i], System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                    if (rt == 0) RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密成功");
                                    else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密失败");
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
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                                }
                            }
                        }
                    }
                }
                else if (controlList[i].cCameraType == 2 && ICEHandles[i] != IntPtr.Zero)//海信
                {
                    // The HuaXia SDK reports success as 1, unlike Gallaro and CaltaVik, which use 0.
                    if (ParkConfig.ParkImgTy >= 1)
                    {
                        // For ipcsdk the result is unsigned, and success is 1. rt starts at 0,
                        // which is a failure value in this branch.
                        uint rt = 0;
                        if (ParkConfig.ParkImgTy == 1)
                        {
                            // Here the full cameraPwd is sent, not just its first 6 characters as
                            // with Gallaro.
                            rt = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_ModifyEncPwd(ICEHandles[i], System.Text.Encoding.Default.GetBytes("000000"),
                                System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd));
                            // A result other than 1 is logged as a failure, and the code still
                            // goes on to EnableEnc.
                            if (1 == rt) RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                            else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能已经修改过");
                        }

                        // isEn is 1 only when ParkImgTy is 1. For values above 1, EnableEnc
                        // receives 0 and disables encryption.
                        byte isEn = 0;
                        if (ParkConfig.ParkImgTy == 1)
                        {
                            isEn = 1;
                        }

                        // EnableEnc receives the full cameraPwd as its key, the same key used for
                        // ModifyEncPwd above.
                        rt = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_EnableEnc(ICEHandles[i], isEn,
                            System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd));
                        if (1 == rt)
                        {
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");
                                // SetDecPwd runs only after a successful enable and uses the full
                                // cameraPwd.
                                rt = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SetDecPwd(ICEHandles[i], System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd));
                                if (1 == rt) RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密成功");
                                else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置车牌解密失败");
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
                            }
                            else
                            {
                                RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                            }
                        }
                    }
                }
                else if (controlList[i].cCameraType == 3 && VcHandles[i] > 0)//天启
                {
                    // zsc3 1 selects VzClientSDK_C3, and every other value goes to the base
                    // VzClientSDK. ReconnectionCamera releases these handles only for zsc3 0 or 1.
                    if (controlList[i].zsc3 == 1)
                    {
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            int rt = -1;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_ACTIVE_ENCRYPT activeInfo = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_ACTIVE_ENCRYPT();
                                // GetEMS fills activeInfo with the camera's current encryption
                                // state. The branch below is decided by activeInfo.uActiveID, and
                                // rt from this call is overwritten next.
                                rt = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_GetEMS(VcHandles[i], ref activeInfo);
                                // When uActiveID is not 1 the key is changed and encryption is
                                // switched on. When it is 1, the camera is only recorded as
                                // encrypted.
                                if (activeInfo.uActiveID != 1)
                                {
                                    // StringToHGlobalAnsi allocates unmanaged ANSI copies of the
                                    // strings. They are freed with FreeHGlobal once
                                    // ChangeEncryptKey returns.
                                    IntPtr ptrOldKey = Marshal.StringToHGlobalAnsi("123456789");
                                    IntPtr ptrNewKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);

                                    // The key change is attempted from "123456789" to cameraPwd,
                                    // and 0 means success. Its result does not stop the SetEncrypt
                                    // call that follows.
                                    rt = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_ChangeEncryptKey(VcHandles[i], ptrOldKey, ptrNewKey);
                                    if (rt == 0) RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                    else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能是已经修改过");
                                    Marshal.FreeHGlobal(ptrOldKey);
                                    Marshal.FreeHGlobal(ptrNewKey);

                                    IntPtr ptrKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                    // The last argument, 1, switches encryption on, with the full
                                    // cameraPwd as the key.
                                    rt = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetEncrypt(VcHandles[i], ptrKey, 1);
                                    if (rt == 0)
                                    {
                                        // cameraByCencryption becomes 1 only when SetEncrypt
                                        // returns 0. A failed enable leaves the flag as it was.
                                        controlList[i].cameraByCencryption = 1;
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");
                                    }
                                    else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密失败");
                                    Marshal.FreeHGlobal(ptrKey);
                                }
                                else
                                {
                                    // The camera already reports uActiveID 1, so only the flag is
                                    // synced and no key change is sent.
                                    controlList[i].cameraByCencryption = 1;
                                }
                            }
                            else
                            {
                                Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_ACTIVE_ENCRYPT activeInfo = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_ACTIVE_ENCRYPT();
                                rt = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_GetEMS(VcHandles[i], ref activeInfo);
                                // The disable path acts only when the camera reports uActiveID 1.
                                // Otherwise the flag is left untouched.
                                if (activeInfo.uActiveID == 1)
                                {
                                    // The flag is first set to 1 to match the reported state. It
                                    // drops to 0 only after a successful disable, so a failed
                                    // SetEncrypt with mode 0 leaves it at 1.
                                    controlList[i].cameraByCencryption = 1;

                                    IntPtr ptrKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                    // Mode 0 switches encryption off, again with the full
                                    // cameraPwd as the key.
                                    rt = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetEncrypt(VcHandles[i], ptrKey, 0);
                                    if (rt == 0)
                                    {
                                        controlList[i].cameraByCencryption = 0;
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密成功");
                                    }
                                    else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                                    // The key copy is freed whether the disable succeeded or not.
                                    Marshal.FreeHGlobal(ptrKey);
                                }
                            }
                        }
                    }
                    else {
                        // Same ParkImgTy rule as above: 1 enables, values above 1 disable, and
                        // below 1 nothing happens.
                        if (ParkConfig.ParkImgTy >= 1)
                        {
                            int rt = -1;
                            if (ParkConfig.ParkImgTy == 1)
                            {
                                // This is the same enable path as the C3 branch, using the base
                                // CaltaVik SDK.
                                Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT activeInfo = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT();
                                rt = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetEMS(VcHandles[i], ref activeInfo);
                                // A uActiveID of 1 skips the key change and only sets
                                // cameraByCencryption to 1.
                                if (activeInfo.uActiveID != 1)
                                {
                                    IntPtr ptrOldKey = Marshal.StringToHGlobalAnsi("123456789");
                                    IntPtr ptrNewKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);

                                    // The old key "123456789" is changed to cameraPwd. Its result
                                    // is only logged, and SetEncrypt runs regardless.
                                    rt = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_ChangeEncryptKey(VcHandles[i], ptrOldKey, ptrNewKey);
                                    if (rt == 0) RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码成功");
                                    else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 修改密码失败,可能是已经修改过");
                                    Marshal.FreeHGlobal(ptrOldKey);
                                    Marshal.FreeHGlobal(ptrNewKey);

                                    IntPtr ptrKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                    rt = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetEncrypt(VcHandles[i], ptrKey, 1);
                                    if (rt == 0)
                                    {
                                        // Only a SetEncrypt result of 0 marks the camera as
                                        // encrypted.
                                        controlList[i].cameraByCencryption = 1;
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密成功");
                                    }
                                    else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置开启加密失败");
                                    Marshal.FreeHGlobal(ptrKey);
                                }
                                else 
                                {
                                    // The camera already reports uActiveID 1, so only the flag is
                                    // synced.
                                    controlList[i].cameraByCencryption = 1;
                                }
                            }
                            else
                            {
                                // This is the same disable path as the C3 branch, using the base
                                // CaltaVik SDK.
                                Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT activeInfo = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT();
                                rt = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetEMS(VcHandles[i], ref activeInfo);
                                // Nothing happens unless the camera reports uActiveID 1. The flag
                                // is then set to 1 and cleared only if SetEncrypt with mode 0
                                // returns 0.
                                if (activeInfo.uActiveID == 1)
                                {
                                    controlList[i].cameraByCencryption = 1;

                                    IntPtr ptrKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                    rt = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetEncrypt(VcHandles[i], ptrKey, 0);
                                    if (rt == 0)
                                    {
                                        controlList[i].cameraByCencryption = 0;
                                        RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密成功");
                                    }
                                    else RunLog.Save("车牌相机 " + controlList[i].cCameraIP + " 设置关闭加密失败");
                                    // The unmanaged key copy is freed after the disable call in
                                    // both the success and failure cases.
                                    Marshal.FreeHGlobal(ptrKey);
                                }
                            }
                        }
                    }
                }
            }
        }

        //天启
        private void ReceiveSerialPort(string msg, string IP)
        {
        }

        //海信IO接口
        private void OnIOStateRECV(int handle, int nGPIOId, int nVal, IntPtr pUserData)
        {
            // The callback's user-data pointer is read back as the controlList index, and a
            // negative value ignores the event.
            int index = (int)pUserData;
            if (index >= 0)
            {
                // IOStr keeps nVal as text, so nVal 0 becomes "0". The checks below compare
                // against "0" and "1".
                controlList[index].IOStr = string.Concat(nVal);
                if (nGPIOId == 1)
                {
                    // GPIO 1 sets gateType: an nVal of 0 gives 1, and any other value gives 0.
                    controlList[index].gateType = ((nVal == 0) ? 1 : 0);
                }
                // Every change on every GPIO line of a valid index is logged, before any of the
                // listening checks.
                HLog.Save(controlList[index].cCameraIP + " IO变化|nGPIOId=" + nGPIOId + "|nVal=" + nVal);

                //是否开启地感检测车是否不靠近自动板线圈
                if (ParkConfig.ParkCameraListeningDiGan == 1 && nGPIOId == 0)
                {
                    // When ground-loop listening is on, GPIO 0 sets DiGanFlag to true for nVal 0
                    // and false for any other value.
                    controlList[index].DiGanFlag = "0".Equals(controlList[index].IOStr);
                }

                //监听道闸
                if ((ParkConfig.ParkCameraListeningOpenGate == 1 || ParkConfig.ParkCamera_AutoDel == 1) && nGPIOId == 1)
                {
                    // An nVal of 1 on GPIO 1 ends the whole callback here while either option is
                    // on. In that case the remote-open check at the end is also skipped.
                    if ("1".Equals(controlList[index].IOStr))
                    {
                        return;
                    }

                    // opType becomes 1 for "0" with a pending BrakeID, 2 for other values with a
                    // pending BrakeID, or 3 for "0" with none. It stays 0 otherwise.
                    int opType = 0;
                    // A BrakeID above 0 marks a brake-log entry that is still open for this
                    // camera.
                    if (controlList[index].BrakeID > 0)
                    {
                        //是否需要自动关闭
                        if (ParkConfig.ParkCamera_AutoDel == 1)
                        {
                            // In auto-close mode "0" clears BrakeID to 0 and any other value sets
                            // it to -1. This path never updates the log or BrakeCount.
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
                                opType = 1;
                            }
                            else
                            {
                                opType = 2;
                            }

                            // The open log entry is updated only when gate listening is on. The
                            // counter below is decremented in either case.
                            if (ParkConfig.ParkCameraListeningOpenGate == 1)
                            {
                                OtherDao.UpdateBrakeOpLog(controlList[index].BrakeID, opType, controlList[index].IOStr);
                            }

                            //次数减1，为0就赋值为0
                            controlList[index].BrakeCount--;
                            // For example, a BrakeCount of 2 needs two events before BrakeID is
                            // cleared. A count already at 0 becomes -1 and does not clear it.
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
                            // With no open entry, a "0" signal is recorded as a new entry of type
                            // 异常开闸. It takes a fresh capture and records the current user's name.
                            if ("0".Equals(controlList[index].IOStr))
                            {
                                opType = 3;
                                //抓拍图片
                                string imgUrl = ICECapture(index);
                                OtherDao.SaveBrakeOpLog(controlList[index], TPARK_BREAK_TYPE.异常开闸.ToString(), "异常开闸信号", user.userName, imgUrl, 0, opType, controlList[index].IOStr, "");
                            }
                        }
                    }
                }

                //监听遥控开闸
                if (ParkConfig.ParkCameraListeningClickOK == 1 && nGPIOId == 1)
                {
                    // This runs for every GPIO 1 event unless the gate-listening block returned
                    // early. The ?. operator means nothing is called when no handler is attached
                    // to onReceiveGate.
                    RunLog.Save(controlList[index].cCameraIP + " 监测到遥控开闸信号");
                    MyDelegate.onReceiveGate?.Invoke(index);
                }
            }

        }

        //天启
        private void onVzPlateInfo(Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo)
        {
            // The index is found by a linear scan that matches the callback IP against cCameraIP.
            // The first match wins, and with no match the plate is dropped.
            int index = -1;
            foreach (var s in controlList)
            {
                if (plateInfo.IP.Equals(s.Value.cCameraIP))
                {
                    index = s.Key;
                    break;
                }
            }
            if (index >= 0)
            {
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor);

                // The SDK result is copied into a PlateInfo with inWay fixed at 1 and the SDK's
                // image path. ReceivePlate handles it from there.
                PlateInfo plateInfo2 = new PlateInfo();
                plateInfo2.VNumber = plateInfo.plate;
                plateInfo2.PlateColor = plateInfo.plateColor;
                plateInfo2.Index = index;
                plateInfo2.ImgUrl = plateInfo.img_path;
                plateInfo2.inWay = 1;
                plateInfo2.CameraIP = plateInfo.IP;

                // The second log line repeats the first with the resolved index added.
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor + "|下标=" + index);
                ReceivePlate(plateInfo2);
            }
        }

        /// <summary>
        /// The body is identical to onVzPlateInfo and differs only in taking the VzClientSDK_C3
        /// plate struct, so a change to the mapping must be made in both methods.
        /// </summary>
        private void onVzPlateInfo_C3(Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO plateInfo)
        {
            int index = -1;
            foreach (var s in controlList)
            {
                if (plateInfo.IP.Equals(s.Value.cCameraIP))
                {
                    index = s.Key;
                    break;
                }
            }
            if (index >= 0)
            {
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor);

                PlateInfo plateInfo2 = new PlateInfo();
                plateInfo2.VNumber = plateInfo.plate;
                plateInfo2.PlateColor = plateInfo.plateColor;
                plateInfo2.Index = index;
                plateInfo2.ImgUrl = plateInfo.img_path;
                plateInfo2.inWay = 1;
                plateInfo2.CameraIP = plateInfo.IP;

                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor + "|下标=" + index);
                ReceivePlate(plateInfo2);
            }
        }

        /// <summary>
        /// The serial-data callback returns 0 and reads none of the received buffer or the user
        /// data.
        /// </summary>
        private int OnserialRECV(int nSerialHandle, IntPtr pRecvData, int uRecvSize, IntPtr pUserData)
        {
            return 0;
        }
    }
}
