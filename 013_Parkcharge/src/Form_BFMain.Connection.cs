/*
 * Connects one parking lane's plate camera, and its monitor camera when one is configured, then
 * reports the result to the startup loading form. Connection picks a vendor branch from
 * cameraModel and an SDK binding from zsc3. It opens the device, can rewrite the video encoder,
 * and starts live view in the lane's window. For controlType 0 lanes it also sets up image
 * encryption, event callbacks, on-screen text, serial framing and offline handling. Each handle it
 * gets is stored at cc.index in per-lane arrays, and flags such as DiGanFlag and
 * cameraByCencryption are written to the lane's controlList entry. Many of the callbacks
 * registered here receive the lane index as their user pointer, which is how later device events
 * find their lane.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Park_charge.logs;
using Park_charge.unit;
using Park_common;
using Park_common.config;
using Park_common.unit;
using Park_cameraSDK.DaHua.OEM;
using Park_cameraSDK.ValvaRio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using static Park_cameraSDK.DaHua.NETClient;
using static Park_cameraSDK.DaHua.OEM.NETClient;
using static Park_cameraSDK.ValvaRio.ipcsdk;
using static Park_cameraSDK.CaltaVik.VzClientSDK;
using static Park_cameraSDK.CaltaVik.VzClientSDK_C3;

namespace Park_charge
{
    public partial class Form_BFMain : Form
    {
        // ICE callbacks are held here so the native SDK always calls a live delegate.
        private ICE_IPCSDK_OnPlate iceOnPlateCb;
        /// <summary>
        /// Stays null until an ICE lane with controlType 0 connects while ParkCamera_StopUp is not
        /// 1. From then on this one delegate instance is reused for every ICE lane, and each lane
        /// is told apart by the user pointer it registered.
        /// </summary>
        private ICE_IPCSDK_OnPastPlate iceOnPastPlateCb;
        /// <summary>
        /// Created on the first ICE controlType 0 connection and shared by every later ICE lane.
        /// onSerialPort gets the lane index through the user pointer passed with each registration.
        /// </summary>
        private ICE_IPCSDK_OnSerialPort iceOnSerialPortCb;
        /// <summary>
        /// Wraps onIOEvent, although its delegate type is ICE_IPCSDK_OnSWEvent. Like the other ICE
        /// fields, it is created once by the ?? assignment and never replaced.
        /// </summary>
        private ICE_IPCSDK_OnSWEvent iceOnIOEventCb;

        #region 相机连接
        /// <summary>
        /// Connects one lane's plate camera described by obj, which must be a
        /// Park_cameraSDK.CameraCInfo. It applies the vendor-specific settings, stores the handles
        /// it obtains in the per-lane arrays at cc.index, and returns the same object with
        /// ResultState set to 1 on success or 0 on failure. Progress text goes to the loading form
        /// through BeginInvoke, so this can run off the UI thread.
        /// </summary>
        public object Connection(object obj)
        {
            // Connections run one at a time under syncConnection. Several lanes can share the same
            // SDK and the shared OSD structs (t_Subtitle, t_Subtitle2, osdInfo), so two calls must
            // never fill those structs at once.
            lock (syncConnection)
            {
                // The cast throws InvalidCastException for any other argument type. The lock
                // statement releases syncConnection as that exception leaves, so one bad call does
                // not leave later lanes blocked.
                Park_cameraSDK.CameraCInfo cc = (Park_cameraSDK.CameraCInfo)obj;
                // Each vendor reports failure differently. GallaRo handles are valid when >= 0,
                // CaltaVik handles when > 0, and ICE and DaHua handles when non-zero. The sentinels
                // here match the failure value of each.
                int QYHandle = -1;
                // Holds the return of Net_ConnCamera from either GallaRo binding. 0 means
                // connected; any other value after the single retry drops the handle.
                int state = -1;
                // Only the GallaRo branches assign this.
                int videoRet = -1;
                // Stays -1 unless the GallaRo report callback is registered. The result check at
                // the end treats only 0 as success.
                int transComRetCodeState2 = -1;
                // Holds the return of Net_RegReportMessEx. It stays -1 for lanes that never
                // register the report callback, and the final model 1 check accepts -1 only when
                // ParkCamera_A485Open is not 1.
                int regReportMessExRetCodeState2 = -1;
                // IntPtr.Zero both before the open and after any failed open. The model 2 result
                // check tests exactly that value.
                IntPtr ICEHandle = IntPtr.Zero;

                // CaltaVik login handle. The open is retried while it is 0 or negative, and only a
                // positive value is copied into VcHandles.
                int VcHandle = -1;
                // Live-view handle from StartRealPlay. It is stored only when positive and plays
                // no part in the success test.
                int VcRealPlayHandle = -1;
                // Transparent serial handle from SerialStart. A positive value is required for
                // success when controlType is 0 or 3.
                int VcSerialHandle = -1;
                // DaHua login handle. IntPtr.Zero after a failed login makes the lane fail,
                // whatever else happened.
                IntPtr DHHandle = IntPtr.Zero;
                // RealPlay handle. It stays zero for noVideoPlate lanes, and the final DaHua test
                // then does not require it.
                IntPtr DHRealHandle = IntPtr.Zero;
                // Picture-subscription handle from RealLoadPicture. Only controlType 0 lanes
                // create it.
                IntPtr DHanalyzerHandle = IntPtr.Zero;
                // Serial channel from CreateTransComChannel. It is attempted only after the
                // picture subscription succeeded.
                IntPtr DHlTransComChannel = IntPtr.Zero;
                // DaHua errors collect here. Only the last failure set before the check at the end
                // of the cameraModel 4 block is shown to the user.
                String error = "";
                // DaHua channel index. Live view, picture subscription and OSD calls all use
                // channel 0.
                int nChannel = 0;

                // BeginInvoke queues the text to the UI thread and returns at once, so messages
                // can appear after this method has moved on. The form must already have a window
                // handle, or BeginInvoke throws.
                this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 开始连接...");
                // cameraModel selects the vendor: 1 GallaRo, 2 ICE, 3 CaltaVik and 4 DaHua. Within a
                // model, zsc3 picks the SDK variant.
                if (cc.cameraModel == 1)
                {
                    // zsc3 == 3 uses the QYNetSDK2 binding. Every other zsc3 value under model 1
                    // goes to the QYNetSDK branch below.
                    if (cc.zsc3 == 3)//强易 门口机
                    {
                        // Registers the IP with the SDK and returns a handle. A negative value
                        // skips the whole block, so QYHandle stays negative, nothing is stored and
                        // the lane fails.
                        QYHandle = Park_cameraSDK.GallaRo.QYNetSDK2.Net_AddCamera(cc.IP);
                        if (QYHandle >= 0)
                        {
                            // Connect timeout is 30000 ms with 5 as the SDK's third argument. A
                            // failed first attempt deletes the camera entry and adds a fresh one
                            // before retrying once, so no stale handle is reused.
                            state = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ConnCamera(QYHandle, 30000, 5);
                            if (state != 0)
                            {
                                // The first handle is removed before a new one is added, so the
                                // retry never reuses an SDK entry whose connect already failed.
                                Park_cameraSDK.GallaRo.QYNetSDK2.Net_DelCamera(QYHandle);
                                QYHandle = -1;
                                QYHandle = Park_cameraSDK.GallaRo.QYNetSDK2.Net_AddCamera(cc.IP);
                                state = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ConnCamera(QYHandle, 30000, 5);
                            }
                            // After the retry a failure leaves QYHandle at -1. Because of that,
                            // nothing after this point touches the device, and the final check
                            // reports the lane as failed.
                            if (state != 0)
                            {
                                // Removes the SDK entry, so a later Connection call for this lane
                                // starts again from Net_AddCamera.
                                Park_cameraSDK.GallaRo.QYNetSDK2.Net_DelCamera(QYHandle);
                                QYHandle = -1;
                            }
                            else
                            {
                                // noVideoPlate lanes skip both the encoder changes and the live
                                // view. They still get plate, password and serial setup when
                                // controlType is 0.
                                if (!cc.noVideoPlate)
                                {
                                    //获取视频编码
                                    if (ParkConfig.ParkCamera_videoSize == 0)
                                    {
                                        // Starts at default values and is filled by the query
                                        // below, so the write-back later carries the camera's own
                                        // values for every field not overwritten.
                                        Park_cameraSDK.GallaRo.QYNetSDK2.T_VideoCodeSetup t_VideoCode = new Park_cameraSDK.GallaRo.QYNetSDK2.T_VideoCodeSetup();
                                        // The current settings are queried first so the fields not
                                        // overwritten below keep the camera's values when written
                                        // back.
                                        int setVideoCodeRetCodeState1 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_QueryVideoCodeSetup(QYHandle, ref t_VideoCode);
                                        // When the query fails, the encoder is left alone. The set
                                        // call is reachable only from inside this success branch,
                                        // so a partly filled struct is never sent.
                                        if (setVideoCodeRetCodeState1 == 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码成功");
                                            t_VideoCode.ucFmt = 2;//码流控制 格式 1:标清D1  2:高清HD720P
                                            t_VideoCode.ucFps = 25;//帧率
                                            t_VideoCode.ucRateControl = 1;//码流控制 0:CBR 1:VBR
                                            t_VideoCode.uiRate = 512;//设置码流上限 单位：kbps
                                            t_VideoCode.ucIFPeriod = 2;//设置编码器I帧间隔 值越小越清晰
                                            // The struct goes back with the five fields above
                                            // changed and every other field as read. A non-zero
                                            // return is only logged, and the lane can still
                                            // succeed.
                                            setVideoCodeRetCodeState1 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_VideoCodeSetup(QYHandle, ref t_VideoCode);
                                            if (setVideoCodeRetCodeState1 == 0)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码成功");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码失败");
                                            }
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码失败");
                                        }
                                    }
                                    // Renders live video into the lane's window handle on channel
                                    // 0. The result is kept in videoRet but plays no part in the
                                    // success decision.
                                    videoRet = Park_cameraSDK.GallaRo.QYNetSDK2.Net_StartVideo(QYHandle, 0, cc.Handle);
                                }
                                // Password, callbacks, OSD, serial and offline setup run only for
                                // controlType 0. Other control types get a connection and video
                                // only.
                                if (cc.controlType == 0)
                                {
                                    //设置密码
                                    int setPwdRetCodeState = -1;
                                    // ymFlag records that the camera was reset to the default
                                    // password. EnableEnc must then authenticate with the default
                                    // value instead of the configured one.
                                    bool ymFlag = false;
                                    // ParkImgTy 2 means images should be unencrypted. The
                                    // configured password is first switched back to the default so
                                    // the later EnableEnc call can use a known key.
                                    if (ParkConfig.ParkImgTy == 2)
                                    {
                                        // cameraPwd must hold at least 6 characters; Substring(0,
                                        // 6) throws otherwise. Only the first six characters are
                                        // sent, because this SDK takes six-character passwords.
                                        setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ModifyEncPwd(QYHandle, System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)), System.Text.Encoding.Default.GetBytes("000000"));
                                        // ymFlag is set only on this success path. For example,
                                        // ParkImgTy 2 with a successful reset leads to
                                        // EnableEnc(0, default key); with a failed reset it leads
                                        // to EnableEnc(0, first six characters of cameraPwd).
                                        if (setPwdRetCodeState == 0)
                                        {
                                            ymFlag = true;
                                            RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码成功");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码失败");
                                        }
                                    }
                                    // Both ParkImgTy 1 (encrypt) and 2 (decrypt) pass through
                                    // EnableEnc. ParkImgTy 0 leaves encryption alone entirely.
                                    if (ParkConfig.ParkImgTy >= 1)
                                    {
                                        // Only ParkImgTy 1 moves the camera from the default key
                                        // to the configured one. For ParkImgTy 2 the reset above
                                        // has already gone the other way.
                                        if (ParkConfig.ParkImgTy == 1)
                                        {
                                            // A failure here is logged but not fatal. The camera
                                            // may already carry the configured password, in which
                                            // case the next EnableEnc with that password still
                                            // works.
                                            setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ModifyEncPwd(QYHandle, System.Text.Encoding.Default.GetBytes("000000"), System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                            if (setPwdRetCodeState == 0)
                                                RunLog.Save("车牌相机 " + cc.IP + " 修改密码成功");
                                            else
                                                RunLog.Save("车牌相机 " + cc.IP + " 修改密码失败,可能已经修改过");
                                        }
                                        // Maps ParkImgTy to the encrypt flag: 1 turns encryption
                                        // on and 2 turns it off (0 is never reached inside this
                                        // block).
                                        int bEnCrypt = 0;
                                        if (ParkConfig.ParkImgTy == 1)
                                        {
                                            bEnCrypt = 1;
                                        }
                                        // ymFlag can be true only when ParkImgTy is 2, so enabling
                                        // encryption always authenticates with the configured key.
                                        if (ymFlag)
                                        {
                                            // Authenticates with the default key, which the camera
                                            // holds only after the reset above succeeded.
                                            setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK2.Net_EnableEnc(QYHandle, (byte)bEnCrypt, System.Text.Encoding.Default.GetBytes("000000"));
                                        }
                                        else
                                        {
                                            // The same six-character prefix is used as in the key
                                            // change, so both calls agree on the key.
                                            setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK2.Net_EnableEnc(QYHandle, (byte)bEnCrypt, System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                        }
                                        // The success and failure logs each branch on ParkImgTy
                                        // again, because this one EnableEnc call serves both
                                        // directions.
                                        if (setPwdRetCodeState == 0)
                                        {
                                            if (ParkConfig.ParkImgTy == 1)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密成功");
                                                // With encryption on, the client must also hold the
                                                // decrypt password. Without it, received plate
                                                // images cannot be read.
                                                setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK2.Net_SetDecPwd(QYHandle, System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                                // A failed decrypt setup is only logged. ResultState
                                                // does not depend on it.
                                                if (setPwdRetCodeState == 0)
                                                    RunLog.Save("车牌相机 " + cc.IP + " 设置车牌解密成功");
                                                else
                                                    RunLog.Save("车牌相机 " + cc.IP + " 设置车牌解密失败");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密成功");
                                            }
                                        }
                                        else
                                        {
                                            if (ParkConfig.ParkImgTy == 1)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密失败");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密失败");
                                            }
                                        }
                                    }
                                    // Registered for every controlType 0 GallaRo camera, regardless
                                    // of the offline setting below.
                                    Park_cameraSDK.GallaRo.QYNetSDK2.Net_RegOffLineClient(QYHandle);
                                    //设置透传回调
                                    if (ParkConfig.ParkCamera_A485Open == 1)
                                    {
                                        // Registers the QYNetSDK2 callback fGetReportCBEx2 with a
                                        // zero user pointer, so this registration gives that
                                        // callback no lane index.
                                        regReportMessExRetCodeState2 = Park_cameraSDK.GallaRo.QYNetSDK2.Net_RegReportMessEx(QYHandle,
                                                                                    fGetReportCBEx2, IntPtr.Zero);
                                        // On failure the camera is disconnected and deleted, and
                                        // QYHandle becomes -1. The final check then reports a
                                        // plain connection failure, and QYHandles[cc.index] keeps
                                        // its earlier value.
                                        if (regReportMessExRetCodeState2 != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 透传回调和IO状态上报 回调设置失败！");
                                            Park_cameraSDK.GallaRo.QYNetSDK2.Net_DisConnCamera(QYHandle);
                                            Park_cameraSDK.GallaRo.QYNetSDK2.Net_DelCamera(QYHandle);
                                            QYHandle = -1;
                                        }
                                    }

                                    //强易门口机
                                    ////设置叠加字符
                                    t_Subtitle2.ucIndex = 1;//叠加文本序号  1-第一个叠加的字符，2-第二个叠加的字符
                                    // t_Subtitle2 is a form field shared by every QYNetSDK2 lane.
                                    // Each field is therefore assigned again here, and each camera
                                    // gets overlay slot 1.
                                    t_Subtitle2.ucEnabled = 1;//使能
                                    t_Subtitle2.ucFontSize = 15;//字体大小
                                    t_Subtitle2.ucWeekEnabled = 1;//使能
                                    t_Subtitle2.usPosX = 39;//坐标x
                                    t_Subtitle2.usPosY = 115;//坐标y
                                    // Six hex digits for the text colour. The QYNetSDK branch uses
                                    // the same colour.
                                    string yanse = "5CBB44";
                                    // The hex text is parsed to an int: 0x5CBB44 = 6077252.
                                    t_Subtitle2.uiForeColor = Convert.ToInt32(yanse, 16);
                                    // The lane name is sent as UTF-16. At 2 bytes per character,
                                    // at most 16 characters fit in the 33-byte buffer; a longer
                                    // name is cut to 16 characters.
                                    byte[] bufLine1 = Encoding.Unicode.GetBytes(controlList[cc.index].cName);
                                    // A new array on every call means no bytes of a previously
                                    // connected lane's name stay in the shared struct.
                                    t_Subtitle2.ausContent = new byte[33];
                                    // At most 32 bytes are copied, so the last byte stays 0. For
                                    // example, a 5-character name gives 10 bytes, all copied, with
                                    // bytes 10 to 32 left at 0; a 20-character name gives 40
                                    // bytes, of which only 32 are copied.
                                    Array.Copy(bufLine1, t_Subtitle2.ausContent, Math.Min(bufLine1.Length, t_Subtitle2.ausContent.Length - 1));
                                    // Sends slot 1 with position (39, 115), font size 15 and the
                                    // colour and text set above.
                                    Park_cameraSDK.GallaRo.QYNetSDK2.Net_VideoSubtitleSetup(QYHandle, ref t_Subtitle2);//叠加文本内容 
                                    // Set even though the subtitle call's result is not checked.
                                    // The flag marks the overlay as sent, not confirmed.
                                    controlList[cc.index].DiGanFlag = true;

                                    // Serial and display settings are pushed only when
                                    // ParkCameraAutoSet is 1. Otherwise the installer's manual
                                    // settings on the camera stay as they are.
                                    if (ParkConfig.ParkCameraAutoSet == 1)
                                    {
                                        //设置串口
                                        Park_cameraSDK.GallaRo.QYNetSDK2.T_RS485Setup st = new Park_cameraSDK.GallaRo.QYNetSDK2.T_RS485Setup();
                                        // Port 0 of the camera is the one switched to transparent
                                        // mode.
                                        st.ucIndex = 0;
                                        st.ucFunction = 1;//P_COM_TRAN  透明串口
                                        // The baud rate follows the display-board type. Any panel
                                        // type not listed keeps the struct default of 0.
                                        switch (controlList[cc.index].cPanelType)
                                        {
                                            // LED2 and LUXIN panels share a case and get baud
                                            // index 4, while LCD and BOOLE get index 3.
                                            case (int)PanelType.TYPE_LingTong_LED2:
                                            case (int)PanelType.LUXIN:
                                                // This SDK takes an index, not a rate. Its own
                                                // comment maps 4 to 19200 and 3 to 9600.
                                                st.ucBaudRate = 4;//19200
                                                break;
                                            case (int)PanelType.LingTong_LCD:
                                                st.ucBaudRate = 3;//9600
                                                break;
                                            case (int)PanelType.BOOLE:
                                                st.ucBaudRate = 3;//9600
                                                break;
                                        }
                                        // 8 data bits and the two zero fields below stay the same
                                        // for every panel type. Only the baud index varies.
                                        st.ucDataBits = 8;
                                        // Written as 0, which this SDK uses as its stop-bit code.
                                        // The CaltaVik branch writes 1 for its own field.
                                        st.ucStopBits = 0;
                                        // Written as 0 alongside the other framing fields, with no
                                        // dependence on panel type.
                                        st.ucCheckOut = 0;
                                        // The setup takes the struct by ref and returns 0 on
                                        // success. In either case the lane goes on to the gate and
                                        // display setup.
                                        if (Park_cameraSDK.GallaRo.QYNetSDK2.Net_RS485Setup(QYHandle, ref st) == 0)
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数成功");
                                        else
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数失败");

                                        //设置屏显协议
                                        Park_cameraSDK.GallaRo.QYNetSDK2.T_ParkSetup p_out = new Park_cameraSDK.GallaRo.QYNetSDK2.T_ParkSetup();
                                        // The current gate settings are read back first so that
                                        // fields not set below keep the camera's values.
                                        Park_cameraSDK.GallaRo.QYNetSDK2.Net_QueryParkGatePulse(QYHandle, ref p_out);
                                        // uiInterval 1000 and usDownInterval 2000 are the only
                                        // timing fields overwritten. Any other field keeps the
                                        // value the query returned.
                                        p_out.uiInterval = 1000;
                                        // ucLed codes per panel type follow the same grouping as
                                        // the baud rates above. Unlisted panel types keep whatever
                                        // value was read back.
                                        switch (controlList[cc.index].cPanelType)
                                        {
                                            case (int)PanelType.TYPE_LingTong_LED2:
                                            case (int)PanelType.LUXIN:
                                                p_out.ucLed = 24;
                                                break;
                                            case (int)PanelType.LingTong_LCD:
                                                p_out.ucLed = 20;
                                                break;
                                            case (int)PanelType.BOOLE:
                                                p_out.ucLed = 24;
                                                break;
                                        }
                                        // Screen mode 1 is forced for every panel type, including
                                        // types the switch above leaves alone.
                                        p_out.ucLedScreenMode = 1;
                                        p_out.usDownInterval = 2000;
                                        // The result is only logged and never affects ResultState.
                                        if (Park_cameraSDK.GallaRo.QYNetSDK2.Net_ParkGatePulseSetup(QYHandle, ref p_out) == 0)
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置屏显协议成功");
                                        else
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置屏显协议失败");
                                    }

                                    //设置脱机处理
                                    if (ParkConfig.ParkCameraOffineGet == 1)
                                    {
                                        // Offline pay records and offline images are registered as
                                        // two separate callbacks with zero user pointers. A
                                        // failure of one does not stop the other, and neither
                                        // affects ResultState.
                                        int transComRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK2.Net_RegOffLinePayRecord(QYHandle, fGetOffLinePayRecordCB2, System.IntPtr.Zero);
                                        if (transComRetCodeState == 0)
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置脱机提取回调1成功");
                                        else
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置脱机提取回调1失败");
                                        // Registered whatever the pay-record registration
                                        // returned.
                                        transComRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK2.Net_RegOffLineImageRecvEx(QYHandle, fGetOffLineImageCBEx2, System.IntPtr.Zero);
                                        if (transComRetCodeState == 0)
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置脱机提取回调2成功");
                                        else
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置脱机提取回调2失败");
                                    }
                                }
                            }
                        }
                    }
                    else//强易 停车场
                    {
                        // Mirrors the QYNetSDK2 branch call for call, but uses QYNetSDK, the
                        // t_Subtitle field and the callbacks without the 2 suffix.
                        QYHandle = Park_cameraSDK.GallaRo.QYNetSDK.Net_AddCamera(cc.IP);
                        if (QYHandle >= 0)
                        {
                            // Same rule as above: one delete, re-add and reconnect retry, with a
                            // 30000 ms timeout.
                            state = Park_cameraSDK.GallaRo.QYNetSDK.Net_ConnCamera(QYHandle, 30000, 5);
                            if (state != 0)
                            {
                                Park_cameraSDK.GallaRo.QYNetSDK.Net_DelCamera(QYHandle);
                                QYHandle = -1;
                                QYHandle = Park_cameraSDK.GallaRo.QYNetSDK.Net_AddCamera(cc.IP);
                                state = Park_cameraSDK.GallaRo.QYNetSDK.Net_ConnCamera(QYHandle, 30000, 5);
                            }
                            // A non-zero state after the retry drops the handle to -1, which ends
                            // all device setup for this lane.
                            if (state != 0)
                            {
                                Park_cameraSDK.GallaRo.QYNetSDK.Net_DelCamera(QYHandle);
                                QYHandle = -1;
                            }
                            else
                            {
                                // noVideoPlate lanes skip the encoder rewrite and live view.
                                // Everything below for controlType 0 still runs.
                                if (!cc.noVideoPlate)
                                {
                                    //获取视频编码
                                    if (ParkConfig.ParkCamera_videoSize == 0)
                                    {
                                        Park_cameraSDK.GallaRo.QYNetSDK.T_VideoCodeSetup t_VideoCode = new Park_cameraSDK.GallaRo.QYNetSDK.T_VideoCodeSetup();
                                        // The encoder is edited and written back only when this
                                        // read returns 0. Otherwise the camera keeps its current
                                        // encoding.
                                        int setVideoCodeRetCodeState1 = Park_cameraSDK.GallaRo.QYNetSDK.Net_QueryVideoCodeSetup(QYHandle, ref t_VideoCode);
                                        if (setVideoCodeRetCodeState1 == 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码成功");
                                            t_VideoCode.ucFmt = 2;//码流控制 格式 1:标清D1  2:高清HD720P
                                            t_VideoCode.ucFps = 25;//帧率
                                            t_VideoCode.ucRateControl = 1;//码流控制 0:CBR 1:VBR
                                            t_VideoCode.uiRate = 512;//设置码流上限 单位：kbps
                                            t_VideoCode.ucIFPeriod = 2;//设置编码器I帧间隔 值越小越清晰
                                            // The write-back carries every queried field except
                                            // the five overwritten just above.
                                            setVideoCodeRetCodeState1 = Park_cameraSDK.GallaRo.QYNetSDK.Net_VideoCodeSetup(QYHandle, ref t_VideoCode);
                                            if (setVideoCodeRetCodeState1 == 0)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码成功");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码失败");
                                            }
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码失败");
                                        }
                                    }
                                    // Live video goes into cc.Handle on channel 0. The return
                                    // value is not part of the lane's success test.
                                    videoRet = Park_cameraSDK.GallaRo.QYNetSDK.Net_StartVideo(QYHandle, 0, cc.Handle);
                                }
                                // Password, callbacks, overlay, serial and offline setup run only
                                // for controlType 0. Other lanes end here with just a connection
                                // and, perhaps, video.
                                if (cc.controlType == 0)
                                {
                                    //设置密码
                                    int setPwdRetCodeState = -1;
                                    // True only after a successful reset to the default key in the
                                    // ParkImgTy 2 path.
                                    bool ymFlag = false;
                                    // ParkImgTy 2: reset to the default so the EnableEnc call
                                    // below can use a known key.
                                    if (ParkConfig.ParkImgTy == 2)
                                    {
                                        // As in the QYNetSDK2 branch, cameraPwd is cut to six
                                        // characters, so it must be at least six characters long
                                        // or Substring throws.
                                        setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK.Net_ModifyEncPwd(QYHandle, System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)), System.Text.Encoding.Default.GetBytes("000000"));
                                        if (setPwdRetCodeState == 0)
                                        {
                                            ymFlag = true;
                                            RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码成功");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码失败");
                                        }
                                    }
                                    // Same mapping as above: 1 encrypts, 2 decrypts, 0 leaves the
                                    // camera untouched.
                                    if (ParkConfig.ParkImgTy >= 1)
                                    {
                                        if (ParkConfig.ParkImgTy == 1)
                                        {
                                            // A failure is logged as possibly already changed and
                                            // does not stop the EnableEnc call below.
                                            setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK.Net_ModifyEncPwd(QYHandle, System.Text.Encoding.Default.GetBytes("000000"), System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                            if (setPwdRetCodeState == 0)
                                                RunLog.Save("车牌相机 " + cc.IP + " 修改密码成功");
                                            else
                                                RunLog.Save("车牌相机 " + cc.IP + " 修改密码失败,可能已经修改过");
                                        }
                                        // Stays 0 for ParkImgTy 2 and becomes 1 for ParkImgTy 1.
                                        int bEnCrypt = 0;
                                        if (ParkConfig.ParkImgTy == 1)
                                        {
                                            bEnCrypt = 1;
                                        }
                                        // The default key is used only when the reset above
                                        // succeeded.
                                        if (ymFlag)
                                        {
                                            setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK.Net_EnableEnc(QYHandle, (byte)bEnCrypt, System.Text.Encoding.Default.GetBytes("000000"));
                                        }
                                        else
                                        {
                                            setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK.Net_EnableEnc(QYHandle, (byte)bEnCrypt, System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                        }
                                        if (setPwdRetCodeState == 0)
                                        {
                                            if (ParkConfig.ParkImgTy == 1)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密成功");
                                                // Sets the client-side decrypt key to the same six
                                                // characters used for EnableEnc.
                                                setPwdRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK.Net_SetDecPwd(QYHandle, System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd.Substring(0, 6)));
                                                if (setPwdRetCodeState == 0)
                                                    RunLog.Save("车牌相机 " + cc.IP + " 设置车牌解密成功");
                                                else
                                                    RunLog.Save("车牌相机 " + cc.IP + " 设置车牌解密失败");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密成功");
                                            }
                                        }
                                        else
                                        {
                                            if (ParkConfig.ParkImgTy == 1)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密失败");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密失败");
                                            }
                                        }
                                    }
                                    // The offline client is registered for every controlType 0
                                    // lane of this binding, before the report callback.
                                    Park_cameraSDK.GallaRo.QYNetSDK.Net_RegOffLineClient(QYHandle);
                                    //设置透传回调
                                    if (ParkConfig.ParkCamera_A485Open == 1)
                                    {
                                        // Uses fGetReportCBEx, the QYNetSDK counterpart, with a
                                        // zero user pointer.
                                        regReportMessExRetCodeState2 = Park_cameraSDK.GallaRo.QYNetSDK.Net_RegReportMessEx(QYHandle,
                                                                                    fGetReportCBEx, IntPtr.Zero);
                                        // A failure tears the connection down and sets QYHandle to
                                        // -1, so the final check reports a connection failure.
                                        if (regReportMessExRetCodeState2 != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 透传回调和IO状态上报 回调设置失败！");
                                            Park_cameraSDK.GallaRo.QYNetSDK.Net_DisConnCamera(QYHandle);
                                            Park_cameraSDK.GallaRo.QYNetSDK.Net_DelCamera(QYHandle);
                                            QYHandle = -1;
                                        }
                                    }

                                    //强易停车场
                                    //设置叠加字符
                                    t_Subtitle.ucIndex = 1;//叠加文本序号  1-第一个叠加的字符，2-第二个叠加的字符
                                    // t_Subtitle is this binding's own form-level struct, separate
                                    // from t_Subtitle2. It too is shared by every lane of the
                                    // binding.
                                    t_Subtitle.ucEnabled = 1;//使能
                                    t_Subtitle.ucFontSize = 15;//字体大小
                                    t_Subtitle.ucWeekEnabled = 1;//使能
                                    t_Subtitle.usPosX = 39;//坐标x
                                    t_Subtitle.usPosY = 115;//坐标y
                                    string yanse = "5CBB44";
                                    t_Subtitle.uiForeColor = Convert.ToInt32(yanse, 16);
                                    // UTF-16 lane name. The 33-byte buffer holds at most 16
                                    // characters, and a longer name is cut to 16 characters.
                                    byte[] bufLine1 = Encoding.Unicode.GetBytes(controlList[cc.index].cName);
                                    // A fresh buffer each call, so the shared struct never keeps
                                    // bytes from an earlier lane's name.
                                    t_Subtitle.ausContent = new byte[33];
                                    // For example, a 3-character name encodes to 6 bytes, copied
                                    // into bytes 0 to 5. Byte 32 is never written and stays 0.
                                    Array.Copy(bufLine1, t_Subtitle.ausContent, Math.Min(bufLine1.Length, t_Subtitle.ausContent.Length - 1));
                                    // Sends the overlay to slot 1 at (39, 115) with font size 15.
                                    // DiGanFlag is set next whatever this returns.
                                    Park_cameraSDK.GallaRo.QYNetSDK.Net_VideoSubtitleSetup(QYHandle, ref t_Subtitle);//叠加文本内容 
                                    controlList[cc.index].DiGanFlag = true;

                                    // Runs only when ParkCameraAutoSet is 1. Unlisted panel types
                                    // leave the baud index and LED code unchanged.
                                    if (ParkConfig.ParkCameraAutoSet == 1)
                                    {
                                        //设置串口
                                        Park_cameraSDK.GallaRo.QYNetSDK.T_RS485Setup st = new Park_cameraSDK.GallaRo.QYNetSDK.T_RS485Setup();
                                        // Port 0 is put into transparent mode through ucFunction
                                        // 1.
                                        st.ucIndex = 0;
                                        st.ucFunction = 1;//P_COM_TRAN  透明串口
                                        switch (controlList[cc.index].cPanelType)
                                        {
                                            case (int)PanelType.TYPE_LingTong_LED2:
                                            case (int)PanelType.LUXIN:
                                                // Index 4 for LED2 and LUXIN. LCD and BOOLE get
                                                // index 3 below.
                                                st.ucBaudRate = 4;//19200
                                                break;
                                            case (int)PanelType.LingTong_LCD:
                                                st.ucBaudRate = 3;//9600
                                                break;
                                            case (int)PanelType.BOOLE:
                                                st.ucBaudRate = 3;//9600
                                                break;
                                        }
                                        // 8 data bits, stop-bit code 0 and ucCheckOut 0 are fixed
                                        // for every panel type.
                                        st.ucDataBits = 8;
                                        st.ucStopBits = 0;
                                        st.ucCheckOut = 0;
                                        // The serial result is only logged.
                                        if (Park_cameraSDK.GallaRo.QYNetSDK.Net_RS485Setup(QYHandle, ref st) == 0)
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数成功");
                                        else
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数失败");

                                        //设置屏显协议
                                        Park_cameraSDK.GallaRo.QYNetSDK.T_ParkSetup p_out = new Park_cameraSDK.GallaRo.QYNetSDK.T_ParkSetup();
                                        // Read first, so fields not set below keep the camera's
                                        // current values.
                                        Park_cameraSDK.GallaRo.QYNetSDK.Net_QueryParkGatePulse(QYHandle, ref p_out);
                                        p_out.uiInterval = 1000;
                                        switch (controlList[cc.index].cPanelType)
                                        {
                                            case (int)PanelType.TYPE_LingTong_LED2:
                                            case (int)PanelType.LUXIN:
                                                // ucLed 24 for LED2, LUXIN and BOOLE, and 20 for the
                                                // LCD panel.
                                                p_out.ucLed = 24;
                                                break;
                                            case (int)PanelType.LingTong_LCD:
                                                p_out.ucLed = 20;
                                                break;
                                            case (int)PanelType.BOOLE:
                                                p_out.ucLed = 24;
                                                break;
                                        }
                                        // Screen mode 1 and a down interval of 2000 are set for
                                        // every panel type.
                                        p_out.ucLedScreenMode = 1;
                                        p_out.usDownInterval = 2000;
                                        if (Park_cameraSDK.GallaRo.QYNetSDK.Net_ParkGatePulseSetup(QYHandle, ref p_out) == 0)
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置屏显协议成功");
                                        else
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置屏显协议失败");
                                    }

                                    //设置脱机处理
                                    if (ParkConfig.ParkCameraOffineGet == 1)
                                    {
                                        // Offline pay-record callback with a zero user pointer.
                                        // The result is only logged.
                                        int transComRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK.Net_RegOffLinePayRecord(QYHandle, fGetOffLinePayRecordCB, System.IntPtr.Zero);
                                        if (transComRetCodeState == 0)
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置脱机提取回调1成功");
                                        else
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置脱机提取回调1失败");
                                        // Offline image callback, registered regardless of the
                                        // previous result.
                                        transComRetCodeState = Park_cameraSDK.GallaRo.QYNetSDK.Net_RegOffLineImageRecvEx(QYHandle, fGetOffLineImageCBEx, System.IntPtr.Zero);
                                        if (transComRetCodeState == 0)
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置脱机提取回调2成功");
                                        else
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置脱机提取回调2失败");
                                    }
                                }
                            }
                        }
                    }
                }
                else if (cc.cameraModel == 2)
                {
                    // For ICE, plate, serial, IO, OSD and screen setup run only for controlType 0.
                    // Other control types just open preview without a plate callback.
                    if (cc.controlType == 0)
                    {
                        // Both paths below end with the plate callback bound to the lane index
                        // whenever the open succeeds.
                        if (!cc.noVideoPlate)
                        {
                            // The lane index is passed as the user pointer, so onPlate can find
                            // the lane from the IntPtr value. Both opening paths register the same
                            // onPlate.
                            ICEHandle = ICE_IPCSDK_OpenPreview(cc.IP, 1, 1, (uint)cc.Handle, iceOnPlateCb ?? (iceOnPlateCb = new ICE_IPCSDK_OnPlate(onPlate)), new IntPtr(cc.index));
                        }
                        else
                        {
                            // Without video, the device is opened bare and the plate callback is
                            // attached separately. A null handle skips everything and leads to a
                            // failed result.
                            ICEHandle = ICE_IPCSDK_OpenDevice(cc.IP);
                            // The plate callback is attached only to a non-zero handle.
                            if (ICEHandle != IntPtr.Zero)
                            {
                                ICE_IPCSDK_SetPlateCallback(ICEHandle, iceOnPlateCb ?? (iceOnPlateCb = new ICE_IPCSDK_OnPlate(onPlate)), new IntPtr(cc.index));
                            }
                        }
                        // A zero handle from either open path skips all ICE setup and ends in the
                        // else branch, which keeps it zero.
                        if (ICEHandle != IntPtr.Zero)
                        {
                            bool ymFlag = false;
                            //设置密码
                            uint ret = 0;
                            // ICE calls return 1 on success, unlike the other vendors, which
                            // return 0. The full cameraPwd is sent here, without the six-character
                            // cut used for GallaRo.
                            if (ParkConfig.ParkImgTy == 2)
                            {
                                ret = ICE_IPCSDK_ModifyEncPwd(ICEHandle, System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd), System.Text.Encoding.Default.GetBytes("000000"));
                                // A return of 1 sets ymFlag, so EnableEnc below authenticates with
                                // the default key.
                                if (1 == ret)
                                {
                                    ymFlag = true;
                                    RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码成功");
                                }
                                else
                                {
                                    RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码失败");
                                }
                            }
                            if (ParkConfig.ParkImgTy >= 1)
                            {
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    // Any return other than 1 is logged as possibly already
                                    // changed. EnableEnc still runs.
                                    ret = ICE_IPCSDK_ModifyEncPwd(ICEHandle, System.Text.Encoding.Default.GetBytes("000000"), System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd));
                                    if (1 == ret)
                                        RunLog.Save("车牌相机 " + cc.IP + " 修改密码成功");
                                    else
                                        RunLog.Save("车牌相机 " + cc.IP + " 修改密码失败,可能已经修改过");
                                }
                                // 0 for ParkImgTy 2, 1 for ParkImgTy 1.
                                int bEnCrypt = 0;
                                if (ParkConfig.ParkImgTy == 1)
                                {
                                    bEnCrypt = 1;
                                }
                                if (ymFlag)
                                {
                                    // The default key is used only after the reset above returned
                                    // 1.
                                    ret = ICE_IPCSDK_EnableEnc(ICEHandle, (byte)bEnCrypt, System.Text.Encoding.Default.GetBytes("000000"));
                                }
                                else
                                {
                                    // The full cameraPwd is used, the same value the key change
                                    // above set.
                                    ret = ICE_IPCSDK_EnableEnc(ICEHandle, (byte)bEnCrypt, System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd));
                                }
                                if (1 == ret)
                                {
                                    if (ParkConfig.ParkImgTy == 1)
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密成功");
                                        // Sets the decrypt key to the full cameraPwd, matching
                                        // what EnableEnc used.
                                        ret = ICE_IPCSDK_SetDecPwd(ICEHandle, System.Text.Encoding.Default.GetBytes(MyConst.cameraPwd));
                                        if (1 == ret)
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置车牌解密成功");
                                        else
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置车牌解密失败");
                                    }
                                    else
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密成功");
                                    }
                                }
                                else
                                {
                                    if (ParkConfig.ParkImgTy == 1)
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密失败");
                                    }
                                    else
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密失败");
                                    }
                                }
                            }
                            // The past-plate callback is registered only when ParkCamera_StopUp is
                            // not 1.
                            if (ParkConfig.ParkCamera_StopUp != 1)
                            {
                                ICE_IPCSDK_SetPastPlateCallBack(ICEHandle, iceOnPastPlateCb ?? (iceOnPastPlateCb = new ICE_IPCSDK_OnPastPlate(onPastPlate)), new IntPtr(cc.index));
                            }
                            // Serial and IO callbacks carry the lane index, just like the plate
                            // callback.
                            ICE_IPCSDK_SetSerialPortCallBack(ICEHandle, iceOnSerialPortCb ?? (iceOnSerialPortCb = new ICE_IPCSDK_OnSerialPort(onSerialPort)), new IntPtr(cc.index));
                            // Registered for every controlType 0 ICE lane with a valid handle,
                            // with no config check.
                            ICE_IPCSDK_SetIOEventCallBack(ICEHandle, iceOnIOEventCb ?? (iceOnIOEventCb = new ICE_IPCSDK_OnSWEvent(onIOEvent)), new IntPtr(cc.index));

                            ////设置叠加字符
                            osdInfo.u32OSDLocationVideo = 0;
                            // osdInfo is a form field reused for every ICE lane, so the fields
                            // below are assigned again on each connect. Fields not named here keep
                            // whatever the previous call left.
                            osdInfo.u32DateVideo = 1;
                            osdInfo.u32License = 1;
                            osdInfo.u32CustomVideo = 1;
                            // The lane name is the custom video text. The same name goes to the
                            // JPEG overlay below.
                            osdInfo.szCustomVideo6 = controlList[cc.index].cName;
                            osdInfo.u32OSDLocationJpeg = 0;
                            osdInfo.u32DateJpeg = 1;
                            osdInfo.u32Algo = 1;
                            // Font size code 2 applies to the whole OSD config.
                            osdInfo.u32FontSize = 2;
                            osdInfo.u32CustomJpeg = 1;
                            // getColor16 converts the color text before it is parsed as hex into a
                            // uint.
                            string yanse = getColor16("FFFFFF");
                            // Parsed as unsigned hex. If getColor16 returns text that is not valid
                            // hex, Convert.ToUInt32 throws FormatException, which leaves
                            // Connection because nothing here catches it.
                            osdInfo.u32ColorVideo = Convert.ToUInt32(yanse, 16);
                            yanse = "";
                            yanse = getColor16("FFFFFF");
                            // The JPEG colour comes from the same input as the video colour and is
                            // computed again.
                            osdInfo.u32ColorJpeg = Convert.ToUInt32(yanse, 16);
                            osdInfo.szCustomJpeg6 = controlList[cc.index].cName;
                            // The return value of SetOSDCfg is not read, so overlay problems never
                            // change the lane result.
                            ICE_IPCSDK_SetOSDCfg(ICEHandle, ref osdInfo);

                            if (ParkConfig.ParkCameraAutoSet == 1)
                            {
                                //设置串口
                                ICE_UART_PARAM uRT_ARG = new ICE_UART_PARAM();
                                // The SDK struct expects two UART entries. Only entry 0 is
                                // configured, after the current values are read into both.
                                uRT_ARG.uart_param = new ice_uart[2];
                                // Reads the current settings into both entries, so entry 1 goes
                                // back exactly as read.
                                ICE_IPCSDK_GetUARTCfg(ICEHandle, ref uRT_ARG);
                                // Entry 0 is switched to RS-485 work mode before its rate and
                                // framing are set.
                                uRT_ARG.uart_param[0].uartWorkMode = (int)E_UartWorkMode.E_UART_RS485;
                                switch (controlList[cc.index].cPanelType)
                                {
                                    case (int)PanelType.TYPE_LingTong_LED2:
                                    case (int)PanelType.LUXIN:
                                        // 4 for LED2 and LUXIN, 3 for LCD and BOOLE, the same
                                        // codes as in the GallaRo branches.
                                        uRT_ARG.uart_param[0].baudRate = 4;//19200
                                        break;
                                    case (int)PanelType.LingTong_LCD:
                                        uRT_ARG.uart_param[0].baudRate = 3;//9600
                                        break;
                                    case (int)PanelType.BOOLE:
                                        uRT_ARG.uart_param[0].baudRate = 3;//9600
                                        break;
                                }
                                // Entry 0 gets 8 data bits, parity 0, stop bits 0 and flow control
                                // 0, whatever the panel type.
                                uRT_ARG.uart_param[0].dataBits = 8;
                                uRT_ARG.uart_param[0].parity = 0;
                                uRT_ARG.uart_param[0].stopBits = 0;
                                uRT_ARG.uart_param[0].flowControl = 0;
                                // uartEn 1 turns entry 0 on. screen_mode 1 is written together
                                // with it.
                                uRT_ARG.uart_param[0].uartEn = 1;
                                uRT_ARG.uart_param[0].screen_mode = 1;
                                // Here 0 means failure, the reverse of the GallaRo and CaltaVik
                                // checks.
                                uint PCPcMode = ICE_IPCSDK_SetUARTCfg(ICEHandle, ref uRT_ARG);
                                if (PCPcMode == 0)
                                    RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数失败");
                                else
                                    RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数成功");

                                //设置屏显协议
                                ICE_OFFLINE_LED_CONFIG info = new ICE_OFFLINE_LED_CONFIG();
                                // Screen type follows the panel type. Unlisted types keep the
                                // struct default.
                                switch (controlList[cc.index].cPanelType)
                                {
                                    // Q80 for LED2, LUXIN and BOOLE, and the LCD screen type for
                                    // LingTong_LCD.
                                    case (int)PanelType.TYPE_LingTong_LED2:
                                    case (int)PanelType.LUXIN:
                                        info.sreenType = E_LedScreenType.UTC_SCREEN_TYPE_Q80;
                                        break;
                                    case (int)PanelType.LingTong_LCD:
                                        info.sreenType = E_LedScreenType.UTC_SCREEN_TYPE_LCD_Q;
                                        break;
                                    case (int)PanelType.BOOLE:
                                        info.sreenType = E_LedScreenType.UTC_SCREEN_TYPE_Q80;
                                        break;
                                }
                                // This struct is built fresh rather than read from the camera, so
                                // every field not set below goes out with its initial value.
                                info.screenMode = 0;
                                // The camera type is taken from the lane's configured IO type.
                                info.cameraType = (uint)(controlList[cc.index].cIOType);
                                // Audio, 485 control and ucLeftVehPlace are all 0 for every lane.
                                info.ucAudioEnable = 0;
                                info.uc485ctrlEnable = 0;
                                info.ucLeftVehPlace = 0;
                                // The sub-screen arrays are allocated with 4 entries and left at
                                // default values. They are presumably sized to match the
                                // marshalled struct layout.
                                info.atSubLedInIdle = new T_SubLedSetup[4];
                                info.atSubLedInBusy = new T_M_SubLedSetup[4];
                                info.atSubLedInBusyAudio = new T_M_AudioLedSetup();
                                info.atSubLedOutIdle = new T_SubLedSetup[4];
                                info.atSubLedOutBusy = new T_M_SubLedSetup[4];
                                info.atSubLedOutBusyAudio = new T_M_AudioLedSetup();
                                // A return of 0 means failure, as with the UART call.
                                uint retCode = ICE_IPCSDK_SetLedCreen_Config(ICEHandle, ref info);
                                // The screen config result is only logged. The lane result does
                                // not depend on it.
                                if (retCode == 0)
                                    RunLog.Save("车牌相机 " + cc.IP + " 设置屏显协议失败");
                                else
                                    RunLog.Save("车牌相机 " + cc.IP + " 设置屏显协议成功");

                            }
                        }
                        else
                        {
                            // Keeps the handle zero, so the result check reports failure and
                            // clears ICEHandles[cc.index].
                            ICEHandle = IntPtr.Zero;
                        }
                    }
                    else
                    {
                        // Non-plate control types get preview only, with no plate callback (null).
                        ICEHandle = ICE_IPCSDK_OpenPreview(cc.IP, 1, 1, (uint)cc.Handle, null, new IntPtr(cc.index));
                    }
                }
                else if (cc.cameraModel == 3)
                {
                    // zsc3 1 selects the C3 binding. Every other zsc3 value under model 3 uses
                    // VzClientSDK.
                    if (cc.zsc3 == 1)
                    {
                        // CaltaVik C3 (zsc3 == 1) uses port and credentials from the lane config.
                        // Handles <= 0 are failures.
                        VcHandle = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Open(cc.IP, (ushort)cc.CHCNetPort, cc.CHCNetUserName, cc.CHCNetPassWord);
                        // Up to two retries follow, after 3 s and then 6 s, so a camera still
                        // booting can come up. Each retry is announced on the loading form.
                        if (VcHandle <= 0)
                        {
                            Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Close(VcHandle);
                            // The delay runs inside the lock, so lanes waiting on syncConnection
                            // wait too. Two failed opens add 3000 + 6000 = 9000 ms before the
                            // third and last attempt.
                            DateUtil.Delay(3000);
                            // Announced before the reopen, so the form shows the attempt while the
                            // SDK is connecting.
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 重新连接1...");
                            VcHandle = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Open(cc.IP, (ushort)cc.CHCNetPort, cc.CHCNetUserName, cc.CHCNetPassWord);
                        }
                        if (VcHandle <= 0)
                        {
                            Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Close(VcHandle);
                            DateUtil.Delay(6000);
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 重新连接2...");
                            VcHandle = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Open(cc.IP, (ushort)cc.CHCNetPort, cc.CHCNetUserName, cc.CHCNetPassWord);
                        }
                        // A handle still 0 or negative after three opens skips all setup, and the
                        // lane then fails in the final check.
                        if (VcHandle > 0)
                        {
                            if (!cc.noVideoPlate)
                            {
                                if (ParkConfig.ParkCamera_videoSize == 0)
                                {
                                    int setVideoRetCode = 0;
                                    int ByBoardType = 0;
                                    // The board type is written into ByBoardType. If the call
                                    // leaves it at 0, the plain-index path below applies.
                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_GetHwBoardType(VcHandle, ref ByBoardType);
                                    // The encoder API depends on the board type. Type 3 takes a
                                    // single encode-parameter struct, and other boards take
                                    // individual setter calls.
                                    if (ByBoardType == 3)
                                    {
                                        // Stream 0 is both the stream passed to the call and the
                                        // default_stream in the struct.
                                        int iStreamID = 0;
                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_R_ENCODE_PARAM vz = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_R_ENCODE_PARAM();
                                        vz.default_stream = iStreamID;
                                        // Resolution 3, 25 fps, rate_type 0 and video_quality 0
                                        // are fixed values for type 3 boards.
                                        vz.resolution = 3;
                                        vz.frame_rate = 25;
                                        vz.rate_type = 0;
                                        vz.video_quality = 0;
                                        string strByteRate = "512";
                                        // Parsing the constant text always yields 512.
                                        int dwQP = int.Parse(strByteRate);
                                        // data_rate is in bits per second here: 512 * 1000 =
                                        // 512000, which matches the 512 kbps used by the other
                                        // vendors.
                                        dwQP = dwQP * 1000;//设置码流上限
                                        // 512000 is written, where the older-board path below
                                        // passes 512 to the CBR setter.
                                        vz.data_rate = dwQP;
                                        // 0 means success in this binding. The result is only
                                        // logged, and the lane carries on.
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_RSet_Encode_Param(VcHandle, iStreamID, ref vz);
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置视频参数失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置视频参数成功");
                                        }
                                    }
                                    else
                                    {
                                        if (ByBoardType == 2)
                                        {
                                            // Board type 2 takes an extended frame-size value.
                                            // Other boards take a plain index.
                                            int iValue = 41943400;
                                            // The extended value is passed as is. A failure is
                                            // only logged.
                                            setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoFrameSizeIndexEx(VcHandle, iValue);
                                            if (setVideoRetCode != 0)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置分辨率失败");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置分辨率成功");
                                            }
                                        }
                                        else
                                        {
                                            int iValue = 1;//设置分辨率
                                            // Used for every board type other than 2 and 3,
                                            // including 0 from a board-type query that did not
                                            // fill the value.
                                            setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoFrameSizeIndex(VcHandle, iValue);
                                            if (setVideoRetCode != 0)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置分辨率失败");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置分辨率成功");
                                            }
                                        }
                                        int iValue1 = 25;//设置帧率
                                        // Frame rate, encode type, compress mode, VBR quality and
                                        // CBR cap are each set by a separate call. A failure in
                                        // one does not stop the next.
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoFrameRate(VcHandle, iValue1);
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置帧率失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置帧率成功");
                                        }

                                        int iValue2 = 0;//设置编码方式
                                        // Encode type 0. A non-zero return is logged and the next
                                        // setting is still applied.
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoEncodeType(VcHandle, iValue2);
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置编码方式失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置编码方式成功");
                                        }

                                        int iValue3 = 0;//设置码流控制  0-定码流 1-变码流
                                        // Compress mode 0 is set before the VBR quality and CBR
                                        // cap below.
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoCompressMode(VcHandle, iValue3);
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置码流控制失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置码流控制成功");
                                        }

                                        int iValue4 = 0;//码流为变码流时压缩质量值 值范围：0~6，默认0压缩质量最高
                                        // Quality 0 is written even though the compress mode above
                                        // is 0.
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoVBR(VcHandle, iValue4); //设置图像质量
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置图像质量失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置图像质量成功");
                                        }
                                        // Passes 512 directly as the cap, in the unit given by its
                                        // own comment. The result is only logged.
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetVideoCBR(VcHandle, 512); //设置码流上限   单位：kbps
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置码流上限失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置码流上限成功");
                                        }
                                    }
                                }
                                // Live view uses the lane window. The handle is kept only when >
                                // 0.
                                VcRealPlayHandle = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_StartRealPlay(VcHandle, cc.Handle);
                            }

                            // controlType 0 only: encryption, callbacks, OSD, serial and offline
                            // checks.
                            if (cc.controlType == 0)
                            {
                                // Set only by the ParkImgTy 2 reset and read only by the disable
                                // path below.
                                bool ymFlag = false;
                                //设置密码
                                int retCode = -1;
                                // ParkImgTy 2 resets the key to the default. The first argument is
                                // the current key and the second is the new one, which is the
                                // reverse of the ParkImgTy 1 call below.
                                if (ParkConfig.ParkImgTy == 2)
                                {
                                    // StringToHGlobalAnsi copies each key into unmanaged ANSI
                                    // memory. Both copies are freed right after the call, whatever
                                    // it returns.
                                    IntPtr ptrKey = Marshal.StringToHGlobalAnsi("123456789");
                                    IntPtr ptrNewKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                    retCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_ChangeEncryptKey(VcHandle, ptrNewKey, ptrKey);
                                    Marshal.FreeHGlobal(ptrKey);
                                    Marshal.FreeHGlobal(ptrNewKey);
                                    // 0 is success here. It sets ymFlag, so the disable call below
                                    // authenticates with the reset key.
                                    if (retCode == 0)
                                    {
                                        ymFlag = true;
                                        RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码成功");
                                    }
                                    else
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码失败");
                                    }
                                }

                                if (ParkConfig.ParkImgTy >= 1)
                                {
                                    if (ParkConfig.ParkImgTy == 1)
                                    {
                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_ACTIVE_ENCRYPT vZ_LPRC_ACTIVE_ENCRYPT = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_ACTIVE_ENCRYPT();
                                        // GetEMS reports whether encryption is already active
                                        // (uActiveID == 1). In that case the key change and enable
                                        // are skipped, and the lane is just marked as encrypted.
                                        retCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_GetEMS(VcHandle, ref vZ_LPRC_ACTIVE_ENCRYPT);
                                        if (vZ_LPRC_ACTIVE_ENCRYPT.uActiveID != 1)
                                        {
                                            // The key change goes from the factory literal to
                                            // cameraPwd, old key first and new key second.
                                            IntPtr ptrKey = Marshal.StringToHGlobalAnsi("123456789");
                                            IntPtr ptrNewKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                            // A failure is only logged as possibly already done.
                                            // Encryption is still enabled with cameraPwd below.
                                            retCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_ChangeEncryptKey(VcHandle, ptrKey, ptrNewKey);
                                            if (retCode == 0)
                                                RunLog.Save("车牌相机 " + cc.IP + " 修改密码成功");
                                            else
                                                RunLog.Save("车牌相机 " + cc.IP + " 修改密码失败,可能是已经修改过");
                                            // Both key copies are freed after the result is logged
                                            // and before the next allocation.
                                            Marshal.FreeHGlobal(ptrKey);
                                            Marshal.FreeHGlobal(ptrNewKey);
                                            // A separate unmanaged copy of cameraPwd, used only
                                            // for SetEncrypt with mode 1.
                                            IntPtr ptrEncrypt = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                            retCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetEncrypt(VcHandle, ptrEncrypt, (uint)1);
                                            if (retCode == 0)
                                            {
                                                // cameraByCencryption records the lane's current
                                                // encryption state for later image handling.
                                                controlList[cc.index].cameraByCencryption = 1;
                                                // The flag is set before the log, so any image
                                                // handling that reads it sees the camera as
                                                // encrypted as soon as this returns.
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密成功");
                                            }
                                            else
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密失败");
                                            // Freed after the result is handled, on both the
                                            // success and failure paths.
                                            Marshal.FreeHGlobal(ptrEncrypt);
                                        }
                                        else
                                        {
                                            // Encryption is already active, so only the lane flag
                                            // is brought in line with the camera and no key is
                                            // sent.
                                            controlList[cc.index].cameraByCencryption = 1;
                                        }
                                    }
                                    else
                                    {
                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_ACTIVE_ENCRYPT vZ_LPRC_ACTIVE_ENCRYPT = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_ACTIVE_ENCRYPT();
                                        // The return code is overwritten but not read. Only
                                        // uActiveID decides the path.
                                        retCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_GetEMS(VcHandle, ref vZ_LPRC_ACTIVE_ENCRYPT);
                                        // When encryption is not active, nothing is sent and
                                        // cameraByCencryption keeps whatever value it had.
                                        if (vZ_LPRC_ACTIVE_ENCRYPT.uActiveID == 1)
                                        {
                                            IntPtr ptrKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                            // The lane is first marked as encrypted and cleared
                                            // only when disabling succeeds. A failed disable
                                            // therefore leaves the flag at 1, matching the camera.
                                            controlList[cc.index].cameraByCencryption = 1;
                                            // After a successful reset the camera's key is the
                                            // default. The disable call must then authenticate
                                            // with the default, not with cameraPwd.
                                            if (ymFlag)
                                            {
                                                Marshal.FreeHGlobal(ptrKey);
                                                // The first copy is freed before the pointer is
                                                // replaced, so only one allocation is live when
                                                // SetEncrypt runs.
                                                ptrKey = Marshal.StringToHGlobalAnsi("123456789");
                                            }
                                            // Mode 0 turns encryption off, and a return of 0 means
                                            // success.
                                            retCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetEncrypt(VcHandle, ptrKey, (uint)0);
                                            if (retCode == 0)
                                            {
                                                controlList[cc.index].cameraByCencryption = 0;
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密成功");
                                            }
                                            else
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密失败");
                                            // Frees whichever key ptrKey now holds, the cameraPwd
                                            // copy or the replacement made in the ymFlag case.
                                            Marshal.FreeHGlobal(ptrKey);
                                        }
                                    }
                                }

                                //设置透传回调
                                Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetPlateInfoCallBack(VcHandle, m_PlateResultCB_C3, new IntPtr(), 1);
                                // The serial handle must be > 0. For controlType 0 and 3 its
                                // absence marks the lane as failed.
                                VcSerialHandle = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SerialStart(VcHandle, 0, serial_recv__C3, new IntPtr());

                                //设置IO回调
                                Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetGPIORecvCallBack(VcHandle, io_revc_C3, new IntPtr(cc.index));

                                ////设置叠加字符
                                Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_OSD_Param osdParam = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_LPRC_OSD_Param();
                                // Date stamp, time stamp and text overlay are all switched on.
                                osdParam.dstampenable = 1;
                                osdParam.tstampenable = 1;
                                osdParam.nTextEnable = 1;//字符叠加使能开关

                                // Positions are given as percentages (0 to 100). They are
                                // converted against a 720 by 576 frame before being sent.
                                int datePosX = 2;//指定坐标
                                // Each position is a percentage pair, passed through the SDK's two
                                // conversion helpers before it goes into the struct.
                                int datePosY = 2;//指定坐标
                                int timePosX = 19;//指定坐标
                                int timePosY = 2;//指定坐标
                                int nTextPositionX = 3;//指定坐标//字符叠加X1位置
                                int nTextPositionY = 89;//指定坐标//字符叠加Y1位置
                                int width = 720;//视频宽
                                osdParam.datePosX = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(datePosX, 100), width);
                                // Y values are scaled against 576 and X values against width,
                                // which is 720.
                                osdParam.datePosY = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(datePosY, 100), 576);
                                osdParam.timePosX = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(timePosX, 100), width);
                                osdParam.timePosY = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(timePosY, 100), 576);
                                osdParam.nTextPositionX = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(nTextPositionX, 100), width);
                                osdParam.nTextPositionY = Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK_C3.get_ivs_i2s(nTextPositionY, 100), 576);
                                // The overlay text is the lane name from controlList.
                                osdParam.overlaytext = controlList[cc.index].cName;

                                // Date format 0 and time format 1 are fixed for every lane.
                                osdParam.dateFormat = 0;
                                osdParam.timeFormat = 1;
                                // SizeOf gives the unmanaged size used for the allocation below.
                                int nSize = Marshal.SizeOf(osdParam);
                                // The struct is marshalled to unmanaged memory for the call and
                                // freed right after. The SDK must not keep the pointer.
                                IntPtr pInput = Marshal.AllocHGlobal(nSize);
                                Marshal.StructureToPtr(osdParam, pInput, true);
                                // The return code is kept in oo, and nothing below depends on it.
                                int oo = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetOsdParam(VcHandle, pInput);
                                // The memory is freed as soon as the call returns.
                                Marshal.FreeHGlobal(pInput);


                                // Shared by the serial and offline-check calls below for their
                                // return codes.
                                int retCodeState2 = 0;
                                // Serial settings are sent only when ParkCameraAutoSet is 1. Here
                                // the rates are real baud values, not indexes.
                                if (ParkConfig.ParkCameraAutoSet == 1)
                                {
                                    //设置串口
                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_SERIAL_PARAMETER serialParameter = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_SERIAL_PARAMETER();
                                    // 19200 for LED2 and LUXIN and 9600 for LCD and BOOLE. Other
                                    // panel types leave uBaudRate at its initial value.
                                    switch (controlList[cc.index].cPanelType)
                                    {
                                        case (int)PanelType.TYPE_LingTong_LED2:
                                        case (int)PanelType.LUXIN:
                                            serialParameter.uBaudRate = Convert.ToUInt32(19200);
                                            break;
                                        case (int)PanelType.LingTong_LCD:
                                            serialParameter.uBaudRate = Convert.ToUInt32(9600);
                                            break;
                                        case (int)PanelType.BOOLE:
                                            serialParameter.uBaudRate = Convert.ToUInt32(9600);
                                            break;
                                    }
                                    // No parity, 8 data bits and one stop bit for every panel
                                    // type.
                                    serialParameter.uParity = Convert.ToUInt32(0);
                                    serialParameter.uDataBits = Convert.ToUInt32(8);
                                    serialParameter.uStopBit = Convert.ToUInt32(1);
                                    // Port 0. A return of 0 means success.
                                    retCodeState2 = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetSerialParameter(VcHandle, 0, ref serialParameter);
                                    if (retCodeState2 != 0)
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数失败");
                                    else
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数成功");
                                }

                                //设置脱机处理
                                if (ParkConfig.ParkCameraOffineCheckByC == 1)
                                {
                                    // Check method 0 is set before offline checking is enabled,
                                    // and each step is logged on its own.
                                    retCodeState2 = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetWLCheckMethod(VcHandle, 0);
                                    if (retCodeState2 != 0)
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置白名单验证模式失败");
                                    else
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置白名单验证模式成功");
                                    // Runs even when setting the check method failed.
                                    retCodeState2 = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetOfflineCheck(VcHandle);
                                    if (retCodeState2 != 0)
                                        RunLog.Save("车牌相机 " + cc.IP + " 开启脱机检查失败");
                                    else
                                        RunLog.Save("车牌相机 " + cc.IP + " 开启脱机检查成功");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-C3 CaltaVik models use the VzClientSDK binding, with the same retry
                        // schedule of 3 s and then 6 s.
                        VcHandle = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Open(cc.IP, (ushort)cc.CHCNetPort, cc.CHCNetUserName, cc.CHCNetPassWord);
                        // Same retry schedule as the C3 path: close, wait, announce, reopen.
                        if (VcHandle <= 0)
                        {
                            Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Close(VcHandle);
                            DateUtil.Delay(3000);
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 重新连接1...");
                            VcHandle = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Open(cc.IP, (ushort)cc.CHCNetPort, cc.CHCNetUserName, cc.CHCNetPassWord);
                        }
                        if (VcHandle <= 0)
                        {
                            Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Close(VcHandle);
                            DateUtil.Delay(6000);
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 重新连接2...");
                            VcHandle = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Open(cc.IP, (ushort)cc.CHCNetPort, cc.CHCNetUserName, cc.CHCNetPassWord);
                        }
                        // Only a positive handle continues into setup. Otherwise the final check
                        // reports failure.
                        if (VcHandle > 0)
                        {
                            if (!cc.noVideoPlate)
                            {
                                if (ParkConfig.ParkCamera_videoSize == 0)
                                {
                                    int setVideoRetCode = 0;
                                    int ByBoardType = 0;
                                    // The board type chooses between the encode struct for type 3,
                                    // the extended size value for type 2 and the plain index for
                                    // the rest.
                                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetHwBoardType(VcHandle, ref ByBoardType);
                                    if (ByBoardType == 3)
                                    {
                                        // Stream 0 is used both as the target stream and as
                                        // default_stream.
                                        int iStreamID = 0;//0
                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_R_ENCODE_PARAM vz = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_R_ENCODE_PARAM();
                                        vz.default_stream = iStreamID;
                                        vz.resolution = 3;
                                        vz.frame_rate = 25;
                                        vz.rate_type = 0;
                                        vz.video_quality = 0;
                                        string strByteRate = "512";
                                        int dwQP = int.Parse(strByteRate);
                                        dwQP = dwQP * 1000;//设置码流上限
                                        vz.data_rate = dwQP;
                                        // Written through VzClientSDK's own struct type. 0 means
                                        // success, and the result is only logged.
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_RSet_Encode_Param(VcHandle, iStreamID, ref vz);
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置视频参数失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置视频参数成功");
                                        }
                                    }
                                    else
                                    {
                                        // Type 2 boards take the extended frame-size value, and
                                        // other boards take index 1.
                                        if (ByBoardType == 2)
                                        {
                                            int iValue = 41943400;
                                            setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoFrameSizeIndexEx(VcHandle, iValue);
                                            if (setVideoRetCode != 0)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置分辨率失败");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置分辨率成功");
                                            }
                                        }
                                        else
                                        {
                                            int iValue = 1;//设置分辨率
                                            // Also used when the board-type query left ByBoardType
                                            // at 0.
                                            setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoFrameSizeIndex(VcHandle, iValue);
                                            if (setVideoRetCode != 0)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置分辨率失败");
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置分辨率成功");
                                            }
                                        }
                                        int iValue1 = 25;//设置帧率
                                        // Each setting from here on is applied and logged
                                        // separately, and a failure does not stop the next.
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoFrameRate(VcHandle, iValue1);
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置帧率失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置帧率成功");
                                        }

                                        int iValue2 = 0;//设置编码方式
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoEncodeType(VcHandle, iValue2);
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置编码方式失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置编码方式成功");
                                        }

                                        int iValue3 = 0;//设置码流控制 0-定码流 1-变码流
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoCompressMode(VcHandle, iValue3);
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置码流控制失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置码流控制成功");
                                        }

                                        int iValue4 = 0;//码流为变码流时压缩质量值 值范围：0~6，默认0压缩质量最高
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoVBR(VcHandle, iValue4); //设置图像质量
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置图像质量失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置图像质量成功");
                                        }
                                        // The cap is written after the VBR quality, as in the C3
                                        // path.
                                        setVideoRetCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetVideoCBR(VcHandle, 512); //设置码流上限   单位：kbps
                                        if (setVideoRetCode != 0)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置码流上限失败");
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 设置码流上限成功");
                                        }
                                    }
                                }
                                // Live view goes into the lane window. The handle is stored later
                                // only when positive.
                                VcRealPlayHandle = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_StartRealPlay(VcHandle, cc.Handle);
                            }

                            if (cc.controlType == 0)
                            {
                                // Read only by the disable path for ParkImgTy 2.
                                bool ymFlag = false;
                                //设置密码
                                int retCode = -1;
                                // Key changes in this branch go through the C3 binding's
                                // ChangeEncryptKey, using the handle opened by VzClientSDK.
                                if (ParkConfig.ParkImgTy == 2)
                                {
                                    // Both keys are freed right after the reset call, before its
                                    // result is checked.
                                    IntPtr ptrKey = Marshal.StringToHGlobalAnsi("123456789");
                                    IntPtr ptrNewKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                    retCode = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_ChangeEncryptKey(VcHandle, ptrNewKey, ptrKey);
                                    Marshal.FreeHGlobal(ptrKey);
                                    Marshal.FreeHGlobal(ptrNewKey);
                                    // Success sets ymFlag, so a later disable authenticates with
                                    // the reset key.
                                    if (retCode == 0)
                                    {
                                        ymFlag = true;
                                        RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码成功");
                                    }
                                    else
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 恢复默认密码失败");
                                    }
                                }

                                if (ParkConfig.ParkImgTy >= 1)
                                {
                                    if (ParkConfig.ParkImgTy == 1)
                                    {
                                        // The encryption state comes from VzClientSDK's GetEMS,
                                        // while the reset above used the C3 binding.
                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT vZ_LPRC_ACTIVE_ENCRYPT = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT();
                                        retCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetEMS(VcHandle, ref vZ_LPRC_ACTIVE_ENCRYPT);
                                        // The key change and enable run only when uActiveID is not
                                        // 1. Otherwise the lane is just marked as encrypted.
                                        if (vZ_LPRC_ACTIVE_ENCRYPT.uActiveID != 1)
                                        {
                                            IntPtr ptrKey = Marshal.StringToHGlobalAnsi("123456789");
                                            IntPtr ptrNewKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                            // Old key first, new key second, the reverse of the
                                            // reset call above.
                                            retCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_ChangeEncryptKey(VcHandle, ptrKey, ptrNewKey);
                                            if (retCode == 0)
                                                RunLog.Save("车牌相机 " + cc.IP + " 修改密码成功");
                                            else
                                                RunLog.Save("车牌相机 " + cc.IP + " 修改密码失败,可能是已经修改过");
                                            Marshal.FreeHGlobal(ptrKey);
                                            Marshal.FreeHGlobal(ptrNewKey);
                                            IntPtr ptrEncrypt = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                            // Enables encryption with cameraPwd. Success marks the
                                            // lane as encrypted.
                                            retCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetEncrypt(VcHandle, ptrEncrypt, (uint)1);
                                            if (retCode == 0)
                                            {
                                                controlList[cc.index].cameraByCencryption = 1;
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密成功");
                                            }
                                            else
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置开启加密失败");
                                            Marshal.FreeHGlobal(ptrEncrypt);
                                        }
                                        else
                                        {
                                            // Encryption is already on, so only the lane flag is
                                            // updated.
                                            controlList[cc.index].cameraByCencryption = 1;
                                        }
                                    }
                                    else
                                    {
                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT vZ_LPRC_ACTIVE_ENCRYPT = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_ACTIVE_ENCRYPT();
                                        retCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetEMS(VcHandle, ref vZ_LPRC_ACTIVE_ENCRYPT);
                                        // The disable runs only if encryption is currently active.
                                        if (vZ_LPRC_ACTIVE_ENCRYPT.uActiveID == 1)
                                        {
                                            IntPtr ptrKey = Marshal.StringToHGlobalAnsi(MyConst.cameraPwd);
                                            // Set before the call, so a failed disable still
                                            // leaves the lane marked as encrypted.
                                            controlList[cc.index].cameraByCencryption = 1;
                                            if (ymFlag)
                                            {
                                                Marshal.FreeHGlobal(ptrKey);
                                                ptrKey = Marshal.StringToHGlobalAnsi("123456789");
                                            }
                                            // Authenticates with the reset key when ymFlag is
                                            // true, otherwise with cameraPwd.
                                            retCode = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetEncrypt(VcHandle, ptrKey, (uint)0);
                                            if (retCode == 0)
                                            {
                                                controlList[cc.index].cameraByCencryption = 0;
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密成功");
                                            }
                                            else
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置关闭加密失败");
                                            // Frees whichever key ended up in ptrKey.
                                            Marshal.FreeHGlobal(ptrKey);
                                        }
                                    }
                                }



                                //设置透传回调
                                Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetPlateInfoCallBack(VcHandle, m_PlateResultCB, System.IntPtr.Zero, 1);
                                // Here the serial callback gets a zero user pointer. The IO
                                // callback gets the lane index.
                                VcSerialHandle = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SerialStart(VcHandle, 0, serial_recv_, System.IntPtr.Zero);

                                //设置IO回调
                                Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetGPIORecvCallBack(VcHandle, io_revc, new IntPtr(cc.index));

                                ////设置叠加字符
                                Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_OSD_Param osdParam = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_LPRC_OSD_Param();
                                // Date stamp, time stamp and text overlay enabled, with the same
                                // positions as the C3 path.
                                osdParam.dstampenable = 1;
                                osdParam.tstampenable = 1;
                                osdParam.nTextEnable = 1;//字符叠加使能开关

                                int datePosX = 2;//指定坐标
                                int datePosY = 2;//指定坐标
                                int timePosX = 19;//指定坐标
                                int timePosY = 2;//指定坐标
                                int nTextPositionX = 3;//指定坐标//字符叠加X1位置
                                int nTextPositionY = 89;//指定坐标//字符叠加Y1位置
                                int width = 720;//视频宽
                                // Scaled with VzClientSDK's own helpers against 720 wide and 576
                                // high.
                                osdParam.datePosX = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(datePosX, 100), width);
                                osdParam.datePosY = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(datePosY, 100), 576);
                                osdParam.timePosX = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(timePosX, 100), width);
                                osdParam.timePosY = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(timePosY, 100), 576);
                                osdParam.nTextPositionX = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(nTextPositionX, 100), width);
                                osdParam.nTextPositionY = Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_s2i(Park_cameraSDK.CaltaVik.VzClientSDK.get_ivs_i2s(nTextPositionY, 100), 576);
                                // The overlay text is the lane name.
                                osdParam.overlaytext = controlList[cc.index].cName;

                                osdParam.dateFormat = 0;
                                osdParam.timeFormat = 1;
                                int nSize = Marshal.SizeOf(osdParam);
                                // Unmanaged copy of the OSD struct, freed right after SetOsdParam
                                // returns.
                                IntPtr pInput = Marshal.AllocHGlobal(nSize);
                                Marshal.StructureToPtr(osdParam, pInput, true);
                                int oo = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetOsdParam(VcHandle, pInput);
                                Marshal.FreeHGlobal(pInput);


                                int retCodeState2 = 0;
                                // Serial framing is pushed only when ParkCameraAutoSet is 1.
                                if (ParkConfig.ParkCameraAutoSet == 1)
                                {
                                    //设置串口
                                    Park_cameraSDK.CaltaVik.VzClientSDK.VZ_SERIAL_PARAMETER serialParameter = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_SERIAL_PARAMETER();
                                    // Real baud values as in the C3 path: 19200 for LED2 and
                                    // LUXIN, 9600 for LCD and BOOLE.
                                    switch (controlList[cc.index].cPanelType)
                                    {
                                        case (int)PanelType.TYPE_LingTong_LED2:
                                        case (int)PanelType.LUXIN:
                                            serialParameter.uBaudRate = Convert.ToUInt32(19200);
                                            break;
                                        case (int)PanelType.LingTong_LCD:
                                            serialParameter.uBaudRate = Convert.ToUInt32(9600);
                                            break;
                                        case (int)PanelType.BOOLE:
                                            serialParameter.uBaudRate = Convert.ToUInt32(9600);
                                            break;
                                    }
                                    serialParameter.uParity = Convert.ToUInt32(0);
                                    serialParameter.uDataBits = Convert.ToUInt32(8);
                                    serialParameter.uStopBit = Convert.ToUInt32(1);
                                    // Port 0. A return of 0 means success.
                                    retCodeState2 = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetSerialParameter(VcHandle, 0, ref serialParameter);
                                    if (retCodeState2 != 0)
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数失败");
                                    else
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置串口参数成功");
                                }

                                //设置脱机处理
                                if (ParkConfig.ParkCameraOffineCheckByC == 1)
                                {
                                    // Whitelist method 0 first, then the offline check, each
                                    // logged on its own.
                                    retCodeState2 = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetWLCheckMethod(VcHandle, 0);
                                    if (retCodeState2 != 0)
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置白名单验证模式失败");
                                    else
                                        RunLog.Save("车牌相机 " + cc.IP + " 设置白名单验证模式成功");
                                    retCodeState2 = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetOfflineCheck(VcHandle);
                                    if (retCodeState2 != 0)
                                        RunLog.Save("车牌相机 " + cc.IP + " 开启脱机检查失败");
                                    else
                                        RunLog.Save("车牌相机 " + cc.IP + " 开启脱机检查成功");
                                }
                            }
                        }
                    }

                }
                else if (cc.cameraModel == 4)
                {
                    // zsc3 == 2 selects the DaHua OEM binding. Other values use the standard DaHua
                    // binding, which is configured the same way.
                    if (cc.zsc3 == 2)
                    {
                        // Filled by Login with device details. Nothing later in this method reads
                        // it.
                        NET_DEVICEINFO_Ex m_stDeviceInfo = new NET_DEVICEINFO_Ex();
                        // TCP login with the lane's port and credentials. IntPtr.Zero means the
                        // login failed.
                        DHHandle = Park_cameraSDK.DaHua.OEM.NETClient.Login(cc.IP, (ushort)cc.CHCNetPort, cc.CHCNetUserName, cc.CHCNetPassWord, EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref m_stDeviceInfo);
                        // A failed login stores the SDK error, and every later step is skipped.
                        if (IntPtr.Zero == DHHandle)
                        {
                            // Only this error text is shown for a failed login, because nothing
                            // after it runs.
                            error = Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
                        }
                        else
                        {
                            // Reused for every boolean SDK result below.
                            bool bResult = false;
                            if (!cc.noVideoPlate)
                            {
                                if (ParkConfig.ParkCamera_videoSize == 0)
                                {
                                    NET_ENCODE_VIDEO_INFO stuVideoInfo = new NET_ENCODE_VIDEO_INFO();
                                    stuVideoInfo.dwSize = (uint)Marshal.SizeOf(typeof(NET_ENCODE_VIDEO_INFO));
                                    // The format type selects which encode profile is read. The
                                    // frame is later set explicitly to 1280 by 720.
                                    stuVideoInfo.emFormatType = EM_FORMAT_TYPE.HD1080P;//720p
                                    // Boxing copies the struct. GetEncodeConfig fills the box by
                                    // ref, and the unboxed copy is taken only after a successful
                                    // read.
                                    object oStuVideoInfo = stuVideoInfo;
                                    // The NORMAL and SPECIAL configs are read into boxed objects.
                                    // Only when both reads succeed are they modified and written
                                    // back.
                                    bResult = Park_cameraSDK.DaHua.OEM.NETClient.GetEncodeConfig(DHHandle, EM_CFG_ENCODE_TYPE.NORMAL, 0, ref oStuVideoInfo);
                                    // A failed NORMAL read logs the SDK error and leaves the
                                    // encoder unchanged.
                                    if (!bResult)
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
                                    }
                                    else
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码成功");
                                        // Unboxing gives the values read from the device. Only the
                                        // fields set below are changed.
                                        stuVideoInfo = (NET_ENCODE_VIDEO_INFO)oStuVideoInfo;
                                        NET_ENCODE_VIDEO_PROFILE_INFO stuVideoProInfo = new NET_ENCODE_VIDEO_PROFILE_INFO();
                                        stuVideoProInfo.dwSize = (uint)Marshal.SizeOf(typeof(NET_ENCODE_VIDEO_PROFILE_INFO));
                                        stuVideoProInfo.emFormatType = EM_FORMAT_TYPE.HD1080P;
                                        object oVideoProInfo = stuVideoProInfo;
                                        // The SPECIAL read fills its own profile struct. A failure
                                        // here also leaves the encoder unchanged.
                                        bResult = Park_cameraSDK.DaHua.OEM.NETClient.GetEncodeConfig(DHHandle, EM_CFG_ENCODE_TYPE.SPECIAL, 0, ref oVideoProInfo);
                                        if (!bResult)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码成功");
                                            stuVideoProInfo = (NET_ENCODE_VIDEO_PROFILE_INFO)oVideoProInfo;

                                            // An I-frame every 50 frames at 25 fps gives one key
                                            // frame every 2 seconds.
                                            stuVideoInfo.nIFrameInterval = 50;
                                            // A bit rate of 512 matches the cap used for the other
                                            // vendors.
                                            stuVideoInfo.nBitRate = 512;
                                            stuVideoInfo.nFrameRate = 25f;
                                            // Compression goes in the NORMAL struct and the
                                            // profile in the SPECIAL struct, so both writes below
                                            // are needed.
                                            stuVideoInfo.emCompression = EM_VIDEO_COMPRESSION.H265;

                                            stuVideoProInfo.emProfile = EM_H264_PROFILE_RANK.MAIN;

                                            stuVideoInfo.nFrameRate = 25f;
                                            // The frame size is written after the other fields.
                                            // emFormatType keeps the value read from the device.
                                            stuVideoInfo.nWidth = 1280;
                                            stuVideoInfo.nHeight = 720;

                                            // The structs are re-boxed after editing. The old
                                            // boxes still hold the values read from the device,
                                            // because the structs were copied when boxed.
                                            oStuVideoInfo = null;
                                            // Clearing the references before reboxing leaves each
                                            // name pointing at a fresh box of the edited struct.
                                            oVideoProInfo = null;

                                            oStuVideoInfo = stuVideoInfo;
                                            oVideoProInfo = stuVideoProInfo;

                                            // NORMAL is written first, then SPECIAL. A failure of
                                            // the first does not stop the second, and both are
                                            // only logged.
                                            bResult = Park_cameraSDK.DaHua.OEM.NETClient.SetEncodeConfig(DHHandle, EM_CFG_ENCODE_TYPE.NORMAL, 0, oStuVideoInfo);
                                            if (!bResult)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码成功");
                                            }
                                            bResult = Park_cameraSDK.DaHua.OEM.NETClient.SetEncodeConfig(DHHandle, EM_CFG_ENCODE_TYPE.SPECIAL, 0, oVideoProInfo);
                                            if (!bResult)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码失败:" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError());
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码成功");
                                            }
                                        }
                                    }
                                }
                                // The real-play type is parsed from 0, i.e. the enum member with
                                // value 0.
                                DHRealHandle = Park_cameraSDK.DaHua.OEM.NETClient.RealPlay(DHHandle, nChannel, cc.Handle, (EM_RealPlayType)Enum.Parse(typeof(EM_RealPlayType), 0.ToString()));
                                // A failed real-play records the SDK error, and the final check
                                // then fails the lane unless controlType is 2.
                                if (IntPtr.Zero == DHRealHandle)
                                {
                                    error = Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
                                }
                            }
                            // The picture subscription is made only for controlType 0. For
                            // controlType 2 the final check accepts a login without video,
                            // subscription or serial.
                            if (cc.controlType == 0)
                            {
                                // The lane index is passed to the analyzer callback. A failed
                                // subscription skips the serial and OSD setup that follows.
                                DHanalyzerHandle = Park_cameraSDK.DaHua.OEM.NETClient.RealLoadPicture(DHHandle, nChannel, 1, true, analyzerDataCallBack2, new IntPtr(cc.index), IntPtr.Zero);
                                if (IntPtr.Zero == DHanalyzerHandle)
                                {
                                    // The prefix names the failing step in the loading form. The
                                    // serial and overlay setup below is skipped.
                                    error = "订阅抓拍失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
                                }
                                else
                                {
                                    // Combined with the value below into PTZCommandCOUNT for the
                                    // serial channel call.
                                    int SubCMDCOUNTCOM2 = 1;
                                    int SubCMDCOUNTCOM1 = 2;
                                    // The serial number goes in the high 16 bits and the command
                                    // count in the low 16 bits: (2 << 16) | 1 = 131073.
                                    int PTZCommandCOUNT = (SubCMDCOUNTCOM1 << 16) | SubCMDCOUNTCOM2; // 串口编号/指令数量

                                    // LUXIN panels use serial type 5 and all others type 4. The
                                    // remaining arguments, 8, 1 and 3, are the same for both.
                                    if (controlList[cc.index].cPanelType == (int)PanelType.LUXIN)
                                    {
                                        //485 CtrlType:5  UART_232=0/UART_485=1/UART_GAT1376_1=2/UART_GAT1376_2=3/UART_A3000=4/UART_AISENTING=5
                                        DHlTransComChannel = Park_cameraSDK.DaHua.OEM.NETClient.CreateTransComChannel(DHHandle, PTZCommandCOUNT, 5, 8, 1, 3, transComCallBack2, new IntPtr(cc.index));
                                    }
                                    else
                                    {
                                        //485 CtrlType:4  UART_232=0/UART_485=1/UART_GAT1376_1=2/UART_GAT1376_2=3/UART_A3000=4/UART_AISENTING=5
                                        DHlTransComChannel = Park_cameraSDK.DaHua.OEM.NETClient.CreateTransComChannel(DHHandle, PTZCommandCOUNT, 4, 8, 1, 3, transComCallBack2, new IntPtr(cc.index));
                                    }

                                    // A zero channel records its own error text. The overlay setup
                                    // below still runs.
                                    if (IntPtr.Zero == DHlTransComChannel)
                                    {
                                        error = "串口创建失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
                                    }

                                    NET_OSD_CUSTOM_TITLE stuOSDTime = new NET_OSD_CUSTOM_TITLE();
                                    // dwSize carries the marshalled size of the struct type.
                                    stuOSDTime.dwSize = (uint)Marshal.SizeOf(typeof(NET_OSD_CUSTOM_TITLE));
                                    stuOSDTime.emOsdBlendType = EM_OSD_BLEND_TYPE.AREA_LAP;
                                    // One custom title slot is in use.
                                    stuOSDTime.nCustomTitleNum = 1;
                                    // The SDK expects 8 title slots. Only slot 0 carries the lane
                                    // name, as nCustomTitleNum says.
                                    stuOSDTime.stuCustomTitle = new NET_CUSTOM_TITLE_INFO[8];
                                    stuOSDTime.stuCustomTitle[0].bEncodeBlend = true;
                                    // The title sits at (135, 100), with a background that has red
                                    // 128 and alpha 0.
                                    stuOSDTime.stuCustomTitle[0].stuRect.nLeft = 135;
                                    stuOSDTime.stuCustomTitle[0].stuRect.nTop = 100;
                                    stuOSDTime.stuCustomTitle[0].stuBackColor.nAlpha = Convert.ToByte(0);
                                    stuOSDTime.stuCustomTitle[0].stuBackColor.nBlue = Convert.ToByte(0);
                                    stuOSDTime.stuCustomTitle[0].stuBackColor.nGreen = Convert.ToByte(0);
                                    stuOSDTime.stuCustomTitle[0].stuBackColor.nRed = Convert.ToByte(128);
                                    // Foreground alpha 255, blue 255, green 255, red 0.
                                    stuOSDTime.stuCustomTitle[0].stuFrontColor.nAlpha = Convert.ToByte(255);
                                    stuOSDTime.stuCustomTitle[0].stuFrontColor.nBlue = Convert.ToByte(255);
                                    stuOSDTime.stuCustomTitle[0].stuFrontColor.nGreen = Convert.ToByte(255);
                                    stuOSDTime.stuCustomTitle[0].stuFrontColor.nRed = Convert.ToByte(0);
                                    // The lane name is sent as is in this binding, with no CR/LF
                                    // replacement.
                                    stuOSDTime.stuCustomTitle[0].szText = controlList[cc.index].cName;

                                    object oSTimeSST = stuOSDTime;
                                    // A failure records its own error text, replacing any earlier
                                    // one.
                                    bResult = Park_cameraSDK.DaHua.OEM.NETClient.SetOSDConfig(DHHandle, EM_CFG_OSD_TYPE.CUSTOM_TITLE, nChannel, oSTimeSST);
                                    if (!bResult)
                                    {
                                        error = "通道标题创建失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
                                    }

                                    //设置叠加字符位置
                                    NET_OSD_CUSTOM_TITLE_TEXT_ALIGN aaa = new NET_OSD_CUSTOM_TITLE_TEXT_ALIGN();
                                    aaa.dwSize = (uint)Marshal.SizeOf(typeof(NET_OSD_CUSTOM_TITLE_TEXT_ALIGN));
                                    // Alignment is given for the one title set above.
                                    aaa.nCustomTitleNum = 1;
                                    // The align array is sized to 8 to match the title slots. Only
                                    // entry 0 is used.
                                    aaa.emTextAlign = new EM_TITLE_TEXT_ALIGNTYPE[8];
                                    // Slot 0 is left-aligned.
                                    aaa.emTextAlign[0] = EM_TITLE_TEXT_ALIGNTYPE.LEFT;
                                    object mmmm = aaa;
                                    // A failure overwrites error with the alignment message.
                                    bResult = Park_cameraSDK.DaHua.OEM.NETClient.SetOSDConfig(DHHandle, EM_CFG_OSD_TYPE.CUSTOM_TITLE_TEXT_ALIGN, nChannel, mmmm);
                                    if (!bResult)
                                    {
                                        error = "通道标题对齐方式设置失败：" + Park_cameraSDK.DaHua.OEM.NETClient.GetLastError();
                                    }


                                    //设置抓拍图片OSD时间
                                    NET_OSD_TIME_TITLE stuOSDTime2 = new NET_OSD_TIME_TITLE();
                                    // The time title uses the same blend type and colours as the
                                    // custom title.
                                    stuOSDTime2.dwSize = (uint)Marshal.SizeOf(typeof(NET_OSD_TIME_TITLE));
                                    stuOSDTime2.emOsdBlendType = EM_OSD_BLEND_TYPE.AREA_LAP;
                                    stuOSDTime2.bEncodeBlend = true;
                                    stuOSDTime2.stuRect.nLeft = Convert.ToInt16(135);
                                    // The time title goes at (135, 600), below the custom title at
                                    // top 100.
                                    stuOSDTime2.stuRect.nTop = Convert.ToInt16(600);
                                    stuOSDTime2.stuBackColor.nAlpha = Convert.ToByte(0);
                                    stuOSDTime2.stuBackColor.nBlue = Convert.ToByte(0);
                                    stuOSDTime2.stuBackColor.nGreen = Convert.ToByte(0);
                                    stuOSDTime2.stuBackColor.nRed = Convert.ToByte(128);
                                    stuOSDTime2.stuFrontColor.nAlpha = Convert.ToByte(255);
                                    stuOSDTime2.stuFrontColor.nBlue = Convert.ToByte(255);
                                    stuOSDTime2.stuFrontColor.nGreen = Convert.ToByte(255);
                                    stuOSDTime2.stuFrontColor.nRed = Convert.ToByte(0);

                                    // Boxed for SetOSDConfig. Its result goes into bResult only,
                                    // and no error text is recorded for it.
                                    object ossx = stuOSDTime2;
                                    //CtrlType:1  时间类型;3 自定义类型(对所有专用码流的叠加字符为相同值，会覆盖主箍叠加的字符) 
                                    bResult = Park_cameraSDK.DaHua.OEM.NETClient.SetOSDConfig(DHHandle, EM_CFG_OSD_TYPE.TIME_TITLE, nChannel, ossx);//叠加字符
                                    //终端的时间设置
                                    NET_TIME setTm = NET_TIME.FromDateTime(DateTime.Now);
                                    // The device clock is set to this PC's local time. The result
                                    // is not read.
                                    bool setDeviceTimeResult = Park_cameraSDK.DaHua.OEM.NETClient.SetupDeviceTime(DHHandle, setTm);
                                }
                            }
                        }
                    }
                    else
                    {
                        Park_cameraSDK.DaHua.NET_DEVICEINFO_Ex m_stDeviceInfo = new Park_cameraSDK.DaHua.NET_DEVICEINFO_Ex();
                        // Same flow as the OEM branch, but through Park_cameraSDK.DaHua with its
                        // own struct and enum types.
                        DHHandle = Park_cameraSDK.DaHua.NETClient.Login(cc.IP, (ushort)cc.CHCNetPort, cc.CHCNetUserName, cc.CHCNetPassWord,
                                    Park_cameraSDK.DaHua.EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref m_stDeviceInfo);
                        // A failed login keeps only the SDK error, and nothing below runs.
                        if (IntPtr.Zero == DHHandle)
                        {
                            error = Park_cameraSDK.DaHua.NETClient.GetLastError();
                        }
                        else
                        {
                            bool bResult = false;
                            if (!cc.noVideoPlate)
                            {
                                if (ParkConfig.ParkCamera_videoSize == 0)
                                {
                                    Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_INFO stuVideoInfo = new Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_INFO();
                                    stuVideoInfo.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_INFO));
                                    stuVideoInfo.emFormatType = Park_cameraSDK.DaHua.EM_FORMAT_TYPE.HD1080P;//720p
                                    object oStuVideoInfo = stuVideoInfo;
                                    // NORMAL is read first. When it fails, the encoder is left as
                                    // it is.
                                    bResult = Park_cameraSDK.DaHua.NETClient.GetEncodeConfig(DHHandle, Park_cameraSDK.DaHua.EM_CFG_ENCODE_TYPE.NORMAL, 0, ref oStuVideoInfo);
                                    if (!bResult)
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                    }
                                    else
                                    {
                                        RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码成功");
                                        stuVideoInfo = (Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_INFO)oStuVideoInfo;
                                        Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_PROFILE_INFO stuVideoProInfo = new Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_PROFILE_INFO();
                                        stuVideoProInfo.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_PROFILE_INFO));
                                        stuVideoProInfo.emFormatType = Park_cameraSDK.DaHua.EM_FORMAT_TYPE.HD1080P;
                                        object oVideoProInfo = stuVideoProInfo;
                                        // The SPECIAL profile is read next, and both must succeed
                                        // before anything is written.
                                        bResult = Park_cameraSDK.DaHua.NETClient.GetEncodeConfig(DHHandle, Park_cameraSDK.DaHua.EM_CFG_ENCODE_TYPE.SPECIAL, 0, ref oVideoProInfo);
                                        if (!bResult)
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                        }
                                        else
                                        {
                                            RunLog.Save("车牌相机 " + cc.IP + " 获取视频编码成功");
                                            stuVideoProInfo = (Park_cameraSDK.DaHua.NET_ENCODE_VIDEO_PROFILE_INFO)oVideoProInfo;

                                            // I-frame interval 50, bit rate 512, 25 fps and H265,
                                            // the same values as the OEM branch.
                                            stuVideoInfo.nIFrameInterval = 50;
                                            stuVideoInfo.nBitRate = 512;
                                            stuVideoInfo.nFrameRate = 25f;
                                            stuVideoInfo.emCompression = Park_cameraSDK.DaHua.EM_VIDEO_COMPRESSION.H265;

                                            stuVideoProInfo.emProfile = Park_cameraSDK.DaHua.EM_H264_PROFILE_RANK.MAIN;

                                            stuVideoInfo.nFrameRate = 25f;
                                            stuVideoInfo.nWidth = 1280;
                                            // 1280 by 720, written after the other fields.
                                            stuVideoInfo.nHeight = 720;

                                            oStuVideoInfo = null;
                                            oVideoProInfo = null;

                                            // Reboxed after editing, so the set calls below send
                                            // the changed values.
                                            oStuVideoInfo = stuVideoInfo;
                                            oVideoProInfo = stuVideoProInfo;

                                            // NORMAL and SPECIAL are written one after the other,
                                            // and each result is only logged.
                                            bResult = Park_cameraSDK.DaHua.NETClient.SetEncodeConfig(DHHandle, Park_cameraSDK.DaHua.EM_CFG_ENCODE_TYPE.NORMAL, 0, oStuVideoInfo);
                                            if (!bResult)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码成功");
                                            }
                                            bResult = Park_cameraSDK.DaHua.NETClient.SetEncodeConfig(DHHandle, Park_cameraSDK.DaHua.EM_CFG_ENCODE_TYPE.SPECIAL, 0, oVideoProInfo);
                                            if (!bResult)
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码失败:" + Park_cameraSDK.DaHua.NETClient.GetLastError());
                                            }
                                            else
                                            {
                                                RunLog.Save("车牌相机 " + cc.IP + " 设置视频编码成功");
                                            }
                                        }
                                    }
                                }
                                // Real-play type 0 on channel 0 into the lane window.
                                DHRealHandle = Park_cameraSDK.DaHua.NETClient.RealPlay(DHHandle, nChannel, cc.Handle, (Park_cameraSDK.DaHua.EM_RealPlayType)Enum.Parse(typeof(Park_cameraSDK.DaHua.EM_RealPlayType), 0.ToString()));
                                if (IntPtr.Zero == DHRealHandle)
                                {
                                    // Zero real-play records the error, and the final check fails
                                    // the lane unless controlType is 2.
                                    error = Park_cameraSDK.DaHua.NETClient.GetLastError();
                                }
                            }
                            if (cc.controlType == 0)
                            {
                                // analyzerDataCallBack gets the lane index, like the OEM branch's
                                // callback.
                                DHanalyzerHandle = Park_cameraSDK.DaHua.NETClient.RealLoadPicture(DHHandle, nChannel, 1, true, analyzerDataCallBack, new IntPtr(cc.index), IntPtr.Zero);
                                if (IntPtr.Zero == DHanalyzerHandle)
                                {
                                    // A failed subscription skips the serial channel and overlays
                                    // below.
                                    error = "订阅抓拍失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError();
                                }
                                else
                                {
                                    int SubCMDCOUNTCOM2 = 1;
                                    int SubCMDCOUNTCOM1 = 2;
                                    // (2 << 16) | 1 = 131073, as in the OEM branch.
                                    int PTZCommandCOUNT = (SubCMDCOUNTCOM1 << 16) | SubCMDCOUNTCOM2; // 串口编号/指令数量

                                    // LUXIN panels take serial type 5 and all others type 4.
                                    if (controlList[cc.index].cPanelType == (int)PanelType.LUXIN)
                                    {
                                        //485 CtrlType:5  UART_232=0/UART_485=1/UART_GAT1376_1=2/UART_GAT1376_2=3/UART_A3000=4/UART_AISENTING=5
                                        DHlTransComChannel = Park_cameraSDK.DaHua.NETClient.CreateTransComChannel(DHHandle, PTZCommandCOUNT, 5, 8, 1, 3, transComCallBack, new IntPtr(cc.index));
                                    }
                                    else
                                    {
                                        //485 CtrlType:4  UART_232=0/UART_485=1/UART_GAT1376_1=2/UART_GAT1376_2=3/UART_A3000=4/UART_AISENTING=5
                                        DHlTransComChannel = Park_cameraSDK.DaHua.NETClient.CreateTransComChannel(DHHandle, PTZCommandCOUNT, 4, 8, 1, 3, transComCallBack, new IntPtr(cc.index));
                                    }

                                    // A zero channel records its own error text. The overlay setup
                                    // still runs.
                                    if (IntPtr.Zero == DHlTransComChannel)
                                    {
                                        error = "串口创建失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError();
                                    }

                                    Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE stuOSDTime = new Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE();
                                    stuOSDTime.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE));
                                    stuOSDTime.emOsdBlendType = Park_cameraSDK.DaHua.EM_OSD_BLEND_TYPE.AREA_LAP;
                                    // One custom title in the eight-slot array.
                                    stuOSDTime.nCustomTitleNum = 1;
                                    stuOSDTime.stuCustomTitle = new Park_cameraSDK.DaHua.NET_CUSTOM_TITLE_INFO[8];
                                    stuOSDTime.stuCustomTitle[0].bEncodeBlend = true;
                                    // Same position and colours as the OEM branch: (135, 100),
                                    // background red 128 and alpha 0, white-less cyan foreground
                                    // with alpha 255.
                                    stuOSDTime.stuCustomTitle[0].stuRect.nLeft = 135;
                                    stuOSDTime.stuCustomTitle[0].stuRect.nTop = 100;
                                    stuOSDTime.stuCustomTitle[0].stuBackColor.nAlpha = Convert.ToByte(0);
                                    stuOSDTime.stuCustomTitle[0].stuBackColor.nBlue = Convert.ToByte(0);
                                    stuOSDTime.stuCustomTitle[0].stuBackColor.nGreen = Convert.ToByte(0);
                                    stuOSDTime.stuCustomTitle[0].stuBackColor.nRed = Convert.ToByte(128);
                                    stuOSDTime.stuCustomTitle[0].stuFrontColor.nAlpha = Convert.ToByte(255);
                                    stuOSDTime.stuCustomTitle[0].stuFrontColor.nBlue = Convert.ToByte(255);
                                    stuOSDTime.stuCustomTitle[0].stuFrontColor.nGreen = Convert.ToByte(255);
                                    stuOSDTime.stuCustomTitle[0].stuFrontColor.nRed = Convert.ToByte(0);
                                    // In this binding, CR/LF in the lane name is replaced by '|'
                                    // before it is sent as title text.
                                    stuOSDTime.stuCustomTitle[0].szText = controlList[cc.index].cName.Replace("\r\n", "|");

                                    object oSTimeSST = stuOSDTime;
                                    // A failure overwrites error with the title message.
                                    bResult = Park_cameraSDK.DaHua.NETClient.SetOSDConfig(DHHandle, Park_cameraSDK.DaHua.EM_CFG_OSD_TYPE.CUSTOM_TITLE, nChannel, oSTimeSST);
                                    if (!bResult)
                                    {
                                        error = "通道标题创建失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError();
                                    }

                                    //设置叠加字符位置
                                    Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE_TEXT_ALIGN aaa = new Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE_TEXT_ALIGN();
                                    aaa.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OSD_CUSTOM_TITLE_TEXT_ALIGN));
                                    // Alignment for the one title, slot 0 set to left.
                                    aaa.nCustomTitleNum = 1;
                                    aaa.emTextAlign = new Park_cameraSDK.DaHua.EM_TITLE_TEXT_ALIGNTYPE[8];
                                    aaa.emTextAlign[0] = Park_cameraSDK.DaHua.EM_TITLE_TEXT_ALIGNTYPE.LEFT;
                                    object mmmm = aaa;
                                    // A failure overwrites error with the alignment message.
                                    bResult = Park_cameraSDK.DaHua.NETClient.SetOSDConfig(DHHandle, Park_cameraSDK.DaHua.EM_CFG_OSD_TYPE.CUSTOM_TITLE_TEXT_ALIGN, nChannel, mmmm);
                                    if (!bResult)
                                    {
                                        error = "通道标题对齐方式设置失败：" + Park_cameraSDK.DaHua.NETClient.GetLastError();
                                    }


                                    //设置抓拍图片OSD时间
                                    Park_cameraSDK.DaHua.NET_OSD_TIME_TITLE stuOSDTime2 = new Park_cameraSDK.DaHua.NET_OSD_TIME_TITLE();
                                    stuOSDTime2.dwSize = (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_OSD_TIME_TITLE));
                                    stuOSDTime2.emOsdBlendType = Park_cameraSDK.DaHua.EM_OSD_BLEND_TYPE.AREA_LAP;
                                    stuOSDTime2.bEncodeBlend = true;
                                    stuOSDTime2.stuRect.nLeft = Convert.ToInt16(135);
                                    // The time title sits at (135, 600) with the same colours as
                                    // the custom title.
                                    stuOSDTime2.stuRect.nTop = Convert.ToInt16(600);
                                    stuOSDTime2.stuBackColor.nAlpha = Convert.ToByte(0);
                                    stuOSDTime2.stuBackColor.nBlue = Convert.ToByte(0);
                                    stuOSDTime2.stuBackColor.nGreen = Convert.ToByte(0);
                                    stuOSDTime2.stuBackColor.nRed = Convert.ToByte(128);
                                    stuOSDTime2.stuFrontColor.nAlpha = Convert.ToByte(255);
                                    stuOSDTime2.stuFrontColor.nBlue = Convert.ToByte(255);
                                    stuOSDTime2.stuFrontColor.nGreen = Convert.ToByte(255);
                                    stuOSDTime2.stuFrontColor.nRed = Convert.ToByte(0);

                                    // Boxed for SetOSDConfig. Only bResult receives the result.
                                    object ossx = stuOSDTime2;
                                    //CtrlType:1  时间类型;3 自定义类型(对所有专用码流的叠加字符为相同值，会覆盖主箍叠加的字符) 
                                    bResult = Park_cameraSDK.DaHua.NETClient.SetOSDConfig(DHHandle, Park_cameraSDK.DaHua.EM_CFG_OSD_TYPE.TIME_TITLE, nChannel, ossx);//叠加字符
                                    //终端的时间设置
                                    Park_cameraSDK.DaHua.NET_TIME setTm = Park_cameraSDK.DaHua.NET_TIME.FromDateTime(DateTime.Now);
                                    // The device clock is set to this PC's local time. The result
                                    // is not read.
                                    bool setDeviceTimeResult = Park_cameraSDK.DaHua.NETClient.SetupDeviceTime(DHHandle, setTm);
                                }
                            }
                        }

                    }
                    // Only the DaHua branch reports its error text. Success or failure is still
                    // decided by the handle checks below.
                    if (!string.IsNullOrEmpty(error))
                    {
                        // Shows whichever DaHua failure was recorded last. With several failures,
                        // the earlier texts are lost.
                        this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 异常信息：" + error);
                    }
                }

                #region 监控相机
                // The monitor camera connects only when IP, user, password and a positive port are
                // all set. Its outcome is reported but never changes ResultState.
                if (!string.IsNullOrEmpty(cc.monitorIP) && !string.IsNullOrEmpty(cc.monitorUserName) && !string.IsNullOrEmpty(cc.monitorPassWord) && cc.monitorPort > 0)
                {
                    // The port is passed as text. The returned string is either the success
                    // literal or an error message.
                    string result = HKConUtil.Login(cc.monitorIP, cc.monitorUserName, cc.monitorPassWord, cc.monitorPort.ToString());
                    // HKConUtil reports success with the literal text "成功". Any other string is an
                    // error message.
                    if ("成功".Equals(result))
                    {
                        this.BeginInvoke(loading.onAddMsg, "车道监控相机 " + cc.monitorIP + " 连接成功");
                        // On a successful login, video goes into cc.Handle2, the lane's second
                        // window.
                        result = HKConUtil.ShowView(cc.monitorIP, cc.Handle2);
                        if ("成功".Equals(result))
                        {
                            this.BeginInvoke(loading.onAddMsg, "车道监控相机 " + cc.monitorIP + " 视频画面启动成功");
                        }
                        else
                        {
                            // The error text from ShowView is appended for the user.
                            this.BeginInvoke(loading.onAddMsg, "车道监控相机 " + cc.monitorIP + " 视频画面启动失败：" + result);
                        }
                    }
                    else
                    {
                        // A login failure skips ShowView, and the plate camera result is
                        // unaffected.
                        this.BeginInvoke(loading.onAddMsg, "车道监控相机 " + cc.monitorIP + " 连接失败：" + result);
                    }
                }
                #endregion

                // Progress advances only during the first startup pass.
                if (isFirst)
                {
                    // The increment happens inside the lock, so two Connection calls never
                    // increment it at the same time. The new value is posted to the form.
                    progressCount++;
                    this.BeginInvoke(loading.onProgress, progressCount);
                }

                // From here each model reads its local handles, stores the valid ones and sets
                // ResultState. Every path returns except an unknown model.
                if (cc.cameraModel == 1)
                {
                    if (QYHandle >= 0)
                    {
                        // GallaRo handles are stored only when valid, so a failed reconnect leaves
                        // the previous entry at cc.index unchanged.
                        QYHandles[cc.index] = QYHandle;
                    }
                    // For controlType 0 and 3, success also requires the report callback, unless
                    // A485Open is off. Temporary offline cars are sent once the handle is valid.
                    if (cc.controlType == 0 || cc.controlType == 3)
                    {
                        if (QYHandle >= 0)
                        {
                            // Called before the result is decided, so it also runs when the
                            // report-callback rule below fails.
                            SendTuoJiTempCar(cc.index);
                            // True when the callback was registered or was never required.
                            if (regReportMessExRetCodeState2 == 0 || ParkConfig.ParkCamera_A485Open != 1)
                            {
                                // Success message, ResultState 1 and PanelJiaMi_B happen only on
                                // this path for controlType 0 and 3.
                                this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接成功");
                                cc.ResultState = 1;
                                PanelJiaMi_B(cc.index);
                                return cc;
                            }
                            else
                            {
                                // Reached when the handle is valid and A485Open is 1 but
                                // registration did not return 0. A controlType 0 lane whose
                                // registration fails already had QYHandle set to -1 and goes to
                                // the plain failure branch. A controlType 3 lane never registers,
                                // so it keeps -1 and comes here.
                                this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 透传通道建立失败");
                                cc.ResultState = 0;
                                return cc;
                            }
                        }
                        else
                        {
                            // A negative handle means the add, connect or report registration
                            // failed, and QYHandles keeps its earlier value.
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接失败");
                            cc.ResultState = 0;
                            return cc;
                        }
                    }
                    else
                    {
                        // Other control types need only a valid handle. SendTuoJiTempCar and
                        // PanelJiaMi_B are not called for them.
                        if (QYHandle >= 0)
                        {
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接成功");
                            cc.ResultState = 1;
                            return cc;
                        }
                        else
                        {
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接失败");
                            cc.ResultState = 0;
                            return cc;
                        }
                    }
                }
                else if (cc.cameraModel == 2)
                {
                    if (ICEHandle == IntPtr.Zero)
                    {
                        // ICE is the only model that clears its stored handle on failure.
                        ICEHandles[cc.index] = IntPtr.Zero;
                        // Failure message after the stored handle has been cleared.
                        this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接失败");
                        cc.ResultState = 0;
                        return cc;
                    }
                    else
                    {
                        // The new handle replaces any earlier one for this lane.
                        ICEHandles[cc.index] = ICEHandle;
                        this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接成功");
                        // Draw-loop mode is switched on only after the handle has been stored.
                        ICE_IPCSDK_SetDrawLoop(ICEHandles[cc.index], 1);
                        cc.ResultState = 1;
                        // For ICE, SendTuoJiTempCar and PanelJiaMi_B run for every control type
                        // once the handle is stored, while the GallaRo and CaltaVik paths limit
                        // them to controlType 0 and 3.
                        SendTuoJiTempCar(cc.index);
                        PanelJiaMi_B(cc.index);
                        return cc;
                    }
                }
                else if (cc.cameraModel == 3)
                {
                    // Only positive handles are stored. Zero or negative results leave the earlier
                    // entries untouched.
                    if (VcHandle > 0)
                    {
                        // The open handle replaces the stored one only when positive.
                        VcHandles[cc.index] = VcHandle;
                    }
                    if (VcRealPlayHandle > 0)
                    {
                        // Live-view handle stored only when positive. A zero leaves the old entry
                        // in place.
                        VcRealPlayHandles[cc.index] = VcRealPlayHandle;
                    }
                    if (VcSerialHandle > 0)
                    {
                        // Serial handle stored only when positive.
                        VcSerialHandles[cc.index] = VcSerialHandle;
                    }
                    // For controlType 0 and 3, the transparent serial channel is required.
                    // SendTuoJiTempCar runs even when the handle is invalid.
                    if (cc.controlType == 0 || cc.controlType == 3)
                    {
                        SendTuoJiTempCar(cc.index);
                        // The login handle is checked first, then the serial handle, each with its
                        // own message.
                        if (VcHandle > 0)
                        {
                            if (VcSerialHandle > 0)
                            {
                                this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接成功");
                                cc.ResultState = 1;
                                // PanelJiaMi_B runs only on success for controlType 0 and 3.
                                PanelJiaMi_B(cc.index);
                                return cc;
                            }
                            else
                            {
                                // Logged in but the serial channel is missing, so the lane fails
                                // even though VcHandles was updated.
                                this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 透传通道建立失败");
                                cc.ResultState = 0;
                                return cc;
                            }
                        }
                        else
                        {
                            // No valid handle after three attempts.
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接失败");
                            cc.ResultState = 0;
                            return cc;
                        }
                    }
                    else
                    {
                        // Other control types need only a positive login handle and never call
                        // SendTuoJiTempCar or PanelJiaMi_B.
                        if (VcHandle > 0)
                        {
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接成功");
                            cc.ResultState = 1;
                            return cc;
                        }
                        else
                        {
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接失败");
                            cc.ResultState = 0;
                            return cc;
                        }
                    }
                }
                else if (cc.cameraModel == 4)
                {
                    // Each DaHua handle is stored only when non-zero.
                    if (DHHandle != IntPtr.Zero)
                    {
                        // Each handle below replaces the stored one only when non-zero.
                        DHHandles[cc.index] = DHHandle;
                    }
                    if (DHRealHandle != IntPtr.Zero)
                    {
                        // Zero for noVideoPlate lanes, so their stored real-play entry is left as
                        // it was.
                        DHRealPlayHandles[cc.index] = DHRealHandle;
                    }
                    if (DHanalyzerHandle != IntPtr.Zero)
                    {
                        // Set only when the controlType 0 subscription succeeded.
                        DHanalyzerHandles[cc.index] = DHanalyzerHandle;
                    }
                    if (DHlTransComChannel != IntPtr.Zero)
                    {
                        // Set only when the serial channel was created after a successful
                        // subscription.
                        DHlTransComChannels[cc.index] = DHlTransComChannel;
                    }
                    // A zero login handle goes straight to the plain failure message below.
                    if (DHHandle != IntPtr.Zero)
                    {
                        // Lanes with controlType 2 succeed on login alone. All other control types
                        // need video, the picture subscription and the serial channel, except that
                        // noVideoPlate lanes, which never open real-play, need no video.
                        if (cc.controlType == 2 || ((cc.noVideoPlate || DHRealHandle != IntPtr.Zero) && DHanalyzerHandle != IntPtr.Zero && DHlTransComChannel != IntPtr.Zero))
                        {
                            // DaHua lanes call SendTuoJiTempCar on success but never PanelJiaMi_B.
                            SendTuoJiTempCar(cc.index);
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接成功");
                            // For example, a controlType 0 lane without noVideoPlate succeeds only
                            // when real-play, subscription and serial channel are all non-zero.
                            cc.ResultState = 1;
                            return cc;
                        }
                        else
                        {
                            // For example, a controlType 0 lane whose video and subscription open
                            // but whose CreateTransComChannel returns zero gets this message,
                            // after the serial error text shown earlier.
                            this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 视频流、抓拍通道、透明串口建立失败");
                            cc.ResultState = 0;
                            return cc;
                        }
                    }
                    else
                    {
                        // The login failed. Its SDK error was already shown from error above.
                        this.BeginInvoke(loading.onAddMsg, "车牌相机 " + cc.IP + " 连接失败");
                        cc.ResultState = 0;
                        return cc;
                    }
                }
                // Reached only for cameraModel values outside 1 to 4. Such input is returned with
                // ResultState unchanged after a 500 ms pause.
                DateUtil.Delay(500);
                // ResultState keeps whatever value the caller set, because nothing above assigned
                // it for this model value.
                return cc;
            }
        }
        #endregion
    }
}
