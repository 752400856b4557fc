/*
 * Connects one plate camera per call and stores its SDK handles in arrays indexed by camera.index,
 * so other Form_Main code can find them by channel. Connection is the entry point. It holds a
 * lock, sends the camera to one Connect method according to cameraModel, turns the bool result
 * into camera.ResultState, and posts progress text and the finished camera to the UI thread. Each
 * Connect method opens or logs in to the device. When noVideoPlate is false it starts live video
 * into camera.Handle. It then registers callbacks, many of which receive camera.index as user data
 * so they can tell channels apart.
 */
using Park_cameraSDK;
using Park_cameraSDK.CaltaVik;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.GalvoZa;
using Park_cameraSDK.ValvaRio;
using Park_charge.logs;
using Park_common.config;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Park_charge
{
    /// <summary>
    /// 连接车牌相机：按品牌(cameraModel)登录、注册回调、在通道画面播放视频，句柄存入各品牌的句柄数组
    /// </summary>
    public partial class Form_Main : Form
    {
        /// <summary>
        /// 线程池中逐个连接（syncConnection），连接结果写入ResultState（1成功），再由CameraSuccess刷新通道画面
        /// </summary>
        public object Connection(object obj)
        {
            // The object-in, object-out signature lets this run as a work item; anything that is
            // not a CameraCInfo throws here, outside the try.
            CameraCInfo camera = (CameraCInfo)obj;
            // Only one camera connects at a time, and progressCount is only changed while this
            // lock is held.
            lock (syncConnection)
            {
                // BeginInvoke queues the message without waiting for the UI thread.
                this.BeginInvoke(loading.onAddMsg, "车牌相机 " + camera.IP + " 开始连接...");
                bool ok = false;
                try
                {
                    switch (camera.cameraModel)
                    {
                        // A cameraModel value with no case leaves ok false, so that camera is
                        // reported as failed without any exception.
                        case 1: ok = camera.zsc3 == 3 ? ConnectQY2(camera) : ConnectQY(camera); break;
                        case 2: ok = ConnectICE(camera); break;
                        case 3: ok = ConnectVz(camera); break;
                        case 4: ok = ConnectDH(camera); break;
                        case 8: ok = ConnectHK(camera); break;
                        case 11: ok = ConnectDA(camera); break;
                        case 12: ok = ConnectXLT(camera); break;
                    }
                    // Runs only after a successful connect. If it throws, the catch runs but ok is
                    // already true.
                    if (ok && (camera.controlType == 0 || camera.controlType == 3))
                    {
                        SendTuoJiTempCar(camera.index);
                    }
                }
                catch (Exception ex)
                {
                    this.BeginInvoke(loading.onAddMsg, "车牌相机 " + camera.IP + " 连接异常，" + ex.Message);
                }
                // Set after the try, so an exception thrown inside a Connect method yields 0.
                camera.ResultState = ok ? 1 : 0;
                this.BeginInvoke(loading.onAddMsg, "车牌相机 " + camera.IP + (ok ? " 连接成功" : " 连接失败"));
                // Progress is counted only while isFirst is true.
                if (isFirst)
                {
                    progressCount++;
                    this.BeginInvoke(loading.onProgress, progressCount);
                }
                // Posted for both success and failure, after ResultState has been set.
                this.BeginInvoke(onCameraSuccess, camera);
                return camera;
            }
        }

        private bool ConnectQY(CameraCInfo camera)
        {
            int handle = QYNetSDK.Net_AddCamera(camera.IP);
            // When the handle is negative or the connect result is nonzero, the method returns
            // before QYHandles is written, so that slot keeps its previous value.
            if (handle < 0 || QYNetSDK.Net_ConnCamera(handle, 30000, 5) != 0)
            {
                QYNetSDK.Net_DelCamera(handle);
                return false;
            }
            if (!camera.noVideoPlate)
            {
                QYNetSDK.Net_StartVideo(handle, 0, camera.Handle);
            }
            // The user data here is IntPtr.Zero, so this callback gets no channel index through
            // that argument.
            QYNetSDK.Net_RegReportMessEx(handle, fGetReportCBEx, IntPtr.Zero);
            // The three offline registrations happen only when ParkCameraOffineGet equals exactly
            // 1.
            if (ParkConfig.ParkCameraOffineGet == 1)
            {
                QYNetSDK.Net_RegOffLineClient(handle);
                QYNetSDK.Net_RegOffLinePayRecord(handle, fGetOffLinePayRecordCB, IntPtr.Zero);
                QYNetSDK.Net_RegOffLineImageRecvEx(handle, fGetOffLineImageCBEx, IntPtr.Zero);
            }
            QYHandles[camera.index] = handle;
            return true;
        }

        /// <summary>
        /// Makes the same calls in the same order as ConnectQY, using QYNetSDK2 and the "2"
        /// callbacks, and writes into the same QYHandles array.
        /// </summary>
        private bool ConnectQY2(CameraCInfo camera)
        {
            int handle = QYNetSDK2.Net_AddCamera(camera.IP);
            if (handle < 0 || QYNetSDK2.Net_ConnCamera(handle, 30000, 5) != 0)
            {
                QYNetSDK2.Net_DelCamera(handle);
                return false;
            }
            if (!camera.noVideoPlate)
            {
                QYNetSDK2.Net_StartVideo(handle, 0, camera.Handle);
            }
            QYNetSDK2.Net_RegReportMessEx(handle, fGetReportCBEx2, IntPtr.Zero);
            if (ParkConfig.ParkCameraOffineGet == 1)
            {
                QYNetSDK2.Net_RegOffLineClient(handle);
                QYNetSDK2.Net_RegOffLinePayRecord(handle, fGetOffLinePayRecordCB2, IntPtr.Zero);
                QYNetSDK2.Net_RegOffLineImageRecvEx(handle, fGetOffLineImageCBEx2, IntPtr.Zero);
            }
            QYHandles[camera.index] = handle;
            return true;
        }

        private bool ConnectICE(CameraCInfo camera)
        {
            // The channel index is passed in an IntPtr as the user value for every callback this
            // method registers.
            IntPtr user = (IntPtr)camera.index;
            IntPtr handle;
            if (camera.noVideoPlate)
            {
                // 无视频：只打开设备，再挂识别回调
                handle = ipcsdk.ICE_IPCSDK_OpenDevice(camera.IP);
                // The plate callback is attached only when the device opened.
                if (handle != IntPtr.Zero) ipcsdk.ICE_IPCSDK_SetPlateCallback(handle, onPlate, user);
            }
            else
            {
                // In the preview path, the window handle and onPlate are passed in the open call
                // itself.
                handle = ipcsdk.ICE_IPCSDK_OpenPreview(camera.IP, 1, 1, (uint)(int)camera.Handle, onPlate, user);
            }
            // Stored before the zero check, so a failed open leaves IntPtr.Zero in this slot.
            ICEHandles[camera.index] = handle;
            if (handle == IntPtr.Zero)
            {
                return false;
            }
            // These three callbacks are registered only when the handle is nonzero.
            ipcsdk.ICE_IPCSDK_SetPastPlateCallBack(handle, onPastPlate, user);
            ipcsdk.ICE_IPCSDK_SetSerialPortCallBack(handle, onSerialPort, user);
            ipcsdk.ICE_IPCSDK_SetIOEventCallBack(handle, onIOEvent, user);
            return true;
        }

        /// <summary>
        /// CaltaVik：zsc3 1为C3、4为SJ，其余为普通SDK
        /// </summary>
        private bool ConnectVz(CameraCInfo camera)
        {
            IntPtr user = (IntPtr)camera.index;
            ushort port = (ushort)camera.CHCNetPort;
            int handle, serial;
            if (camera.zsc3 == 1)
            {
                handle = VzClientSDK_C3.VzLPRClient_Open(camera.IP, port, camera.CHCNetUserName, camera.CHCNetPassWord);
                // A handle of 0 or less returns here, before VcHandles and VcSerialHandles are
                // written.
                if (handle <= 0) return false;
                VzClientSDK_C3.VzClient_SetCommonResultCallBack(handle, 1, m_PlateResultCB_C3, user);
                // The serial start result is stored below but never checked; success depends only
                // on the open handle.
                serial = VzClientSDK_C3.VzLPRClient_SerialStart(handle, 0, serial_recv__C3, IntPtr.Zero);
                VzClientSDK_C3.VzLPRClient_SetGPIORecvCallBack(handle, io_revc_C3, user);
                // VcRealPlayHandles is written only when video is wanted; otherwise the slot keeps
                // its earlier value.
                if (!camera.noVideoPlate) VcRealPlayHandles[camera.index] = VzClientSDK_C3.VzLPRClient_StartRealPlay(handle, camera.Handle);
            }
            else if (camera.zsc3 == 4)
            {
                // rtsp端口8557
                handle = VzClientSDK_SJ.VzLPRClient_OpenEx(camera.IP, port, camera.CHCNetUserName, camera.CHCNetPassWord, 8557);
                if (handle <= 0) return false;
                // Unlike the other two branches, this one registers no GPIO callback.
                VzClientSDK_SJ.VzLPRClient_SetPlateInfoCallBack(handle, m_PlateResultCB_SJ, user, 1);
                serial = VzClientSDK_SJ.VzLPRClient_SerialStart(handle, 0, serial_recv__SJ, IntPtr.Zero);
                if (!camera.noVideoPlate) VcRealPlayHandles[camera.index] = VzClientSDK_SJ.VzLPRClient_StartRealPlay(handle, camera.Handle);
            }
            else
            {
                handle = VzClientSDK.VzLPRClient_Open(camera.IP, port, camera.CHCNetUserName, camera.CHCNetPassWord);
                if (handle <= 0) return false;
                // The plate callback here receives IntPtr.Zero as user data, while the GPIO
                // callback receives the channel index.
                VzClientSDK.VzLPRClient_SetPlateInfoCallBack(handle, m_PlateResultCB, IntPtr.Zero, 1);
                serial = VzClientSDK.VzLPRClient_SerialStart(handle, 0, serial_recv_, IntPtr.Zero);
                VzClientSDK.VzLPRClient_SetGPIORecvCallBack(handle, io_revc, user);
                if (!camera.noVideoPlate) VcRealPlayHandles[camera.index] = VzClientSDK.VzLPRClient_StartRealPlay(handle, camera.Handle);
            }
            VcHandles[camera.index] = handle;
            VcSerialHandles[camera.index] = serial;
            return true;
        }

        /// <summary>
        /// 大华：zsc3 2为OEM SDK；视频、抓拍订阅与透明串口都建立才算连接成功（仅视频的通道只需登录）
        /// </summary>
        private bool ConnectDH(CameraCInfo camera)
        {
            IntPtr user = (IntPtr)camera.index;
            // 透明串口：类型为 (2 << 16) | 1，即485串口1；显示屏类型1用波特率代码5，其余为4
            int transType = 2 << 16 | 1;
            uint baudrate = controlList[camera.index].cPanelType != 1 ? 4u : 5u;
            // real starts as IntPtr.Zero, so a channel without video stores Zero in
            // DHRealPlayHandles.
            IntPtr login, real = IntPtr.Zero, analyzer, trans;
            // Both branches make the same calls in the same order and differ only in the SDK
            // namespace and the callback delegates.
            if (camera.zsc3 == 2)
            {
                Park_cameraSDK.DaHua.OEM.NET_DEVICEINFO_Ex info = default(Park_cameraSDK.DaHua.OEM.NET_DEVICEINFO_Ex);
                login = Park_cameraSDK.DaHua.OEM.NETClient.Login(camera.IP, (ushort)camera.CHCNetPort, camera.CHCNetUserName, camera.CHCNetPassWord, Park_cameraSDK.DaHua.OEM.EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref info);
                // A failed login returns before any of the four DH arrays is written.
                if (login == IntPtr.Zero) return false;
                if (!camera.noVideoPlate) real = Park_cameraSDK.DaHua.OEM.NETClient.RealPlay(login, 0, camera.Handle, Park_cameraSDK.DaHua.OEM.EM_RealPlayType.Realplay);
                analyzer = Park_cameraSDK.DaHua.OEM.NETClient.RealLoadPicture(login, 0, 1u, true, analyzerDataCallBack2, user, IntPtr.Zero);
                trans = Park_cameraSDK.DaHua.OEM.NETClient.CreateTransComChannel(login, transType, baudrate, 8u, 1u, 3u, transComCallBack2, user);
            }
            else
            {
                Park_cameraSDK.DaHua.NET_DEVICEINFO_Ex info = default(Park_cameraSDK.DaHua.NET_DEVICEINFO_Ex);
                login = Park_cameraSDK.DaHua.NETClient.Login(camera.IP, (ushort)camera.CHCNetPort, camera.CHCNetUserName, camera.CHCNetPassWord, Park_cameraSDK.DaHua.EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref info);
                if (login == IntPtr.Zero) return false;
                if (!camera.noVideoPlate) real = Park_cameraSDK.DaHua.NETClient.RealPlay(login, 0, camera.Handle, Park_cameraSDK.DaHua.EM_RealPlayType.Realplay);
                analyzer = Park_cameraSDK.DaHua.NETClient.RealLoadPicture(login, 0, 1u, true, analyzerDataCallBack, user, IntPtr.Zero);
                trans = Park_cameraSDK.DaHua.NETClient.CreateTransComChannel(login, transType, baudrate, 8u, 1u, 3u, transComCallBack, user);
            }
            // All four handles are stored even when analyzer or trans is IntPtr.Zero, before the
            // result is decided.
            DHHandles[camera.index] = login;
            DHRealPlayHandles[camera.index] = real;
            DHanalyzerHandles[camera.index] = analyzer;
            DHlTransComChannels[camera.index] = trans;
            // Example: with controlType 0, a nonzero analyzer and trans equal to Zero, the method
            // returns false and Connection sets ResultState to 0, while the login handle stays in
            // DHHandles.
            return camera.controlType == 2 || (analyzer != IntPtr.Zero && trans != IntPtr.Zero);
        }

        private bool ConnectHK(CameraCInfo camera)
        {
            CHCNetSDK.NET_DVR_USER_LOGIN_INFO login = default(CHCNetSDK.NET_DVR_USER_LOGIN_INFO);
            CHCNetSDK.NET_DVR_DEVICEINFO_V40 device = default(CHCNetSDK.NET_DVR_DEVICEINFO_V40);
            // Each string is padded with '\0' to 129 or 64 characters and then encoded with
            // Encoding.Default. With single-byte characters, the byte arrays are exactly that
            // long.
            login.sDeviceAddress = Encoding.Default.GetBytes(camera.IP.PadRight(129, '\0'));
            login.sUserName = Encoding.Default.GetBytes(camera.CHCNetUserName.Trim().PadRight(64, '\0'));
            login.sPassword = Encoding.Default.GetBytes(camera.CHCNetPassWord.Trim().PadRight(64, '\0'));
            login.wPort = (ushort)camera.CHCNetPort;
            int userId = CHCNetSDK.NET_DVR_Login_V40(ref login, ref device);
            // Stored before the check, so a failed login leaves -1 in HKHandles.
            HKHandles[camera.index] = userId;
            if (userId == -1)
            {
                return false;
            }
            if (!camera.noVideoPlate)
            {
                CHCNetSDK.NET_DVR_PREVIEWINFO preview = default(CHCNetSDK.NET_DVR_PREVIEWINFO);
                preview.hPlayWnd = camera.Handle;
                preview.lChannel = 1;
                preview.bBlocked = true;
                preview.dwDisplayBufNum = 1u;
                // The real-play result is stored without being checked.
                HKRealPlayHandles[camera.index] = CHCNetSDK.NET_DVR_RealPlay_V40(userId, ref preview, null, IntPtr.Zero);
            }
            CHCNetSDK.NET_DVR_SETUPALARM_PARAM alarm = default(CHCNetSDK.NET_DVR_SETUPALARM_PARAM);
            // dwSize is set from the marshaled size of the struct itself.
            alarm.dwSize = (uint)Marshal.SizeOf(alarm);
            alarm.byLevel = 1;
            // bySupport1 is formatted as two lowercase hex digits. A byte of 0x80 gives 1, and any
            // other value, such as 0x81, gives 0.
            alarm.byAlarmInfoType = (byte)("80".Equals(device.struDeviceV30.bySupport1.ToString("x2")) ? 1 : 0);
            HKCHCAlarmChan_V41s[camera.index] = CHCNetSDK.NET_DVR_SetupAlarmChan_V41(userId, ref alarm);
            // The alarm and serial results are stored unchecked, so the method returns true once
            // the login has succeeded.
            HKCHClSerialHandles[camera.index] = CHCNetSDK.NET_DVR_SerialStart(userId, 2, fSerialDataCallBack, (uint)camera.index);
            return true;
        }

        private bool ConnectDA(CameraCInfo camera)
        {
            // The delegate is created once and reused for every camera of this model. Keeping it
            // in a field keeps it reachable while native code may call it.
            if (szCallBack == null)
            {
                szCallBack = new Park_cameraSDK.ZNYKTY6.LPRYYDS_PLATE_INFO_CALLBACK(ZNYKTY16AutoCPH);
            }
            int handle = Park_cameraSDK.ZNYKTY6.LPRYYDSClient_Open(camera.IP, (ushort)camera.CHCNetPort, camera.CHCNetUserName, camera.CHCNetPassWord);
            // Stored before the check; a handle of 0 or less marks failure and stays in DAHandles.
            DAHandles[camera.index] = handle;
            if (handle <= 0)
            {
                return false;
            }
            Park_cameraSDK.ZNYKTY6.LPRYYDSClient_SetPlateInfoCallBack(handle, szCallBack, (IntPtr)camera.index, 1);
            if (!camera.noVideoPlate)
            {
                Park_cameraSDK.ZNYKTY6.LPRYYDSClient_StartStream(handle, camera.Handle);
            }
            return true;
        }

        private bool ConnectXLT(CameraCInfo camera)
        {
            // The same lazy creation is used here. GetFunctionPointerForDelegate needs the
            // delegate to stay reachable, and the field keeps it so.
            if (xlt_szCallBack == null)
            {
                xlt_szCallBack = new HVAPI_CALLBACK_RESULT(XLT_CALLBACK_RESULT);
            }
            IntPtr handle = HvDeviceSDK.HVAPI_OpenEx(camera.IP, null);
            // Stored before the check, so a failed open leaves IntPtr.Zero in XLTHandles.
            XLTHandles[camera.index] = handle;
            if (handle == IntPtr.Zero)
            {
                return false;
            }
            // The channel index goes in as the user value, and the remaining arguments are passed
            // as given.
            HvDeviceSDK.HVAPI_StartRecvResult(handle, Marshal.GetFunctionPointerForDelegate(xlt_szCallBack), (IntPtr)camera.index, 0, 0, 0, 0, 0xffff0500);
            if (!camera.noVideoPlate)
            {
                // Each video channel gets its own HvPlayer, kept in XLT_plays under the channel
                // index.
                XLT_plays[camera.index] = new HvPlayer(camera.Handle, camera.IP);
                XLT_plays[camera.index].Play();
            }
            return true;
        }
    }
}
