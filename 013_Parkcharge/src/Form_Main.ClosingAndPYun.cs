/*
 * Shuts down the main form's services and devices when the process exits, manages a global
 * keyboard hook, and keeps the PYun cloud channel connected. MyFormClosing stops the keyboard hook
 * first. It then stops each optional service whose ParkConfig flag equals 1, then payment and
 * worker queues. Finally it walks controlList to close every camera handle held in per-index
 * arrays, then calls each camera SDK's global cleanup. StartListen and StopListen share the
 * myKeyEventHandeler field, which also marks whether listening is active. createPYunAPI lazily
 * builds the shared instance field; ChannelEventHandler2 handles its connection events, writing
 * gate QR URLs on connect and calling reconnectionPP on error, which allows at most one restart
 * per 10 seconds.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Park_charge.logs;
using Park_charge.unit;
using Park_charge.Quartz;
using Park_charge.unit.AndroidLCD;
using Park_charge.otherPay;
using Park_charge.otherPay.etc;
using Park_charge.otherPay.common;
using Park_charge.otherPay.ppyun;
using Park_charge.otherEquipment.cardetail;
using Park_charge.otherEquipment.greenLed;

using Park_common.unit;
using Park_common.config;
using Park_common.entity.otherPay.ppyun;

using Park_cameraSDK;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.DaHua;
using OEM = Park_cameraSDK.DaHua.OEM;
using Park_cameraSDK.CaltaVik;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GalvoZa;
using static Park_cameraSDK.ZNYKTY6;
using Park_charge.otherEquipment.readCardByInOut;
using Park_charge.otherEquipment.remainSpaceLED;
using Park_middleWare;

namespace Park_charge
{

    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class Form_Main : Form
    {
        /// <summary>
        /// 进程退出
        /// </summary>
        private void MyFormClosing()
        {
            #region 键盘监听
            // Runs first, so no key presses are forwarded through MyDelegate.onKeyDown while the
            // services below are being torn down.
            this.StopListen();
            #endregion

            #region 车牌福利卡-识别
            //-进出刷卡识别
            if (ParkConfig.ParkPlate_ControlCard_Open == 1)
            {
                // The handler is detached before Stop, so a read raised while the server winds
                // down no longer reaches ReadCard.
                ReadCardServer.onReadCard -= ReadCard;
                ReadCardServer.Stop();
            }
            #endregion
            #region 车牌福利卡-LED
            // Each gated block here runs only when its flag is exactly 1; any other value,
            // including 0, skips that service's stop call.
            if (ParkConfig.ParkPlate_RemainSpaceLED_Open == 1)
            {
                LEDServer.Stop();
            }
            #endregion
            #region 车牌福利卡-绿灯
            if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
            {
                // The green light helper is released through uninit instead of a Stop method.
                greenLEDUtil.uninit();
            }
            #endregion
            #region 后台面板
            //-后台面板UDP服务
            PanelUdpServer.Stop();
            #endregion

            #region 定时器
            // All scheduled jobs are stopped unconditionally, like the panel UDP server above,
            // unlike the flag-gated services around it.
            QuartzBase.StopAll();
            #endregion

            #region 大车识别服务
            //-大车识别服务
            if (ParkConfig.ParkCamera_BigCar_Open == 1)
            {
                CarDetailServer.Stop();
            }
            #endregion

            #region 定制接口8
            if (ParkConfig.ParkServer_DingZhi_JieKou8_Open == 1)
            {
                // Written fully qualified through otherPay because the custom interface namespaces
                // are not imported above; each module is shut down by its own method (Stop,
                // logout, UnConnection, DisposeQueue or unlogin) under its
                // ParkServer_DingZhi_JieKouNN_Open flag.
                otherPay.定制项目.接口8_兰科卡口系统.DingZhi_JieKou8_Upload.Stop();
            }

            #endregion
            #region 定制接口9
            if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
            {
                otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.Stop();
            }
            #endregion
            #region 定制接口11
            if (ParkConfig.ParkServer_DingZhi_JieKou11_Open == 1)
            {
                // Interface 11 is shut down through logout rather than Stop.
                otherPay.定制项目._2022.接口11_zalrevel.DingZhi_JieKou11_Upload.logout();
            }
            #endregion
            #region 定制接口18
            if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
            {
                otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.Stop();
            }
            #endregion
            #region 定制接口28
            if (ParkConfig.ParkServer_DingZhi_JieKou28_Open == 1)
            {
                otherPay.定制项目._2022.接口28_涂鸦智慧社区对接.DingZhi_JieKou28_Down.Stop();
            }
            #endregion

            #region 定制接口43
            if (ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1)
            {
                otherPay.定制项目._2023.接口43_铁运货场对接.DingZhi_JieKou43_Down.Stop();
            }

            #endregion
            #region 定制接口45_车辆授权接口
            if (ParkConfig.ParkServer_DingZhi_JieKou45_Open == 1)
            {
                otherPay.定制项目._2023.接口45_车辆授权接口.DingZhi_JieKou45_Down.Stop();
            }
            #endregion
            #region 定制接口44
            if (ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1)
            {
                otherPay.定制项目._2023.接口44_日照临港闸口对接.DingZhi_JieKou44_Down.UnConnection();
            }
            #endregion

            #region 定制接口51
            if (ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1)
            {
                // Interfaces 51 and 55 only have their upload queues disposed.
                otherPay.定制项目._2023.接口51_链泊云上传.DingZhi_JieKou51_Upload.DisposeQueue();
            }
            #endregion

            #region 定制接口52
            if (ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1)
            {
                // Interface 52's TCP link is closed only when a server IP is also configured; a
                // null or empty IP skips UnConnection even with the flag on.
                if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou52_serverIP))
                {
                    otherPay.定制项目._2023.接口52_天沐沃科平台.DingZhi_JieKou52_TCP.UnConnection();
                }
            }
            #endregion
            #region 定制接口54_局域网交互
            if (ParkConfig.ParkServer_DingZhi_JieKou54_Open == 1)
            {
                otherPay.定制项目._2023.接口54_20230530局域网接口.DingZhi_JieKou54_Down.Stop();
            }
            #endregion

            #region 定制接口55
            if (ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
            {
                otherPay.定制项目._2023.接口55_无锡市智慧停车.DingZhi_JieKou55_Upload.DisposeQueue();
            }
            #endregion
            #region 定制接口60
            if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1)
            {
                // Interface 60 has both a down side and an upload side; the upload queue is
                // disposed before its connection is closed.
                otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Down.Stop();
                otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Upload.DisposeQueue();
                otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Upload.UnConnection();
            }
            #endregion
            #region 定制接口78
            if (ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1)
            {
                otherPay.定制项目._2023.接口78_漯河市城市停车管理平台.DingZhi_JieKou78_Down.Stop();
            }
            #endregion
            #region 定制接口95
            if (ParkConfig.ParkServer_DingZhi_JieKou95_Open == 1)
            {
                otherPay.定制项目._2024.接口95_老干部活动中心.DingZhi_JieKou95_Upload.unlogin();
            }
            #endregion 
            #region 定制接口100
            if (ParkConfig.ParkServer_DingZhi_JieKou100_Open == 1)
            {
                // Both the Down and the Server parts of interface 100 are disconnected.
                otherPay.定制项目._2024.接口100_CH2地块道闸系统对接.DingZhi_JieKou100_Down.UnConnection();
                otherPay.定制项目._2024.接口100_CH2地块道闸系统对接.DingZhi_JieKou100_Server.UnConnection();
            }
            #endregion



            #region 第三方支付服务
            // StopPayServer runs after all custom interfaces are stopped and before the worker
            // queues are disposed.
            StopPayServer();
            #endregion

            #region 停止队列
            // These queues are disposed unconditionally, whatever the configuration flags are.
            ThreadHardUtil.DisposeQueue();//-定制线程队列
            ETCUtil.DisposeQueue();//-ETC线程队列
            ThreadInOutUtil.DisposeQueue();//-定制线程IN队列
            AndroidLCDUtil.DisposeQueue();//-定制线程OUT队列
            PayMsgThread.DisposeQueue();//定制线程-离场队列
            #endregion

            //-关闭摄像机&释放资源
            try
            {
                #region 释放摄像机资源
                // Set only when a controller of camera type 3 exists. Later it decides whether the
                // VzClientSDK cleanups run.
                bool isDaHua = false;
                //-释放摄像机资源
                for (int i = 0; i < controlList.Count; i++)
                {
                    //-千易
                    if (controlList[i].cCameraType == 1)//1-千易
                    {
                        // Index i of controlList lines up with index i of every handle array
                        // (QYHandles, ICEHandles, VcHandles, DHHandles, HKHandles and the rest). A
                        // negative QY handle means the camera has no open connection, so it is
                        // skipped.
                        if (QYHandles[i] < 0)
                            continue;
                        // zsc3 == 3 selects QYNetSDK2 for this camera; any other value uses
                        // QYNetSDK. Both paths stop video, disconnect, then delete.
                        if (controlList[i].zsc3 == 3)
                        {
                            QYNetSDK2.Net_StopVideo(QYHandles[i]);
                            QYNetSDK2.Net_DisConnCamera(QYHandles[i]);
                            QYNetSDK2.Net_DelCamera(QYHandles[i]);
                        }
                        else
                        {
                            QYNetSDK.Net_StopVideo(QYHandles[i]);
                            QYNetSDK.Net_DisConnCamera(QYHandles[i]);
                            QYNetSDK.Net_DelCamera(QYHandles[i]);

                        }
                        // Resetting to -1 makes the check above skip this camera if the method
                        // runs again.
                        QYHandles[i] = -1;
                    }
                    //-华夏
                    else if (controlList[i].cCameraType == 2)//2-华夏
                    {
                        if (ICEHandles[i] != IntPtr.Zero)
                        {
                            // The device's user app is closed only when ParkLCD_OpenHXLCD is 1;
                            // the connection itself is always closed and the handle zeroed.
                            if (ParkConfig.ParkLCD_OpenHXLCD == 1)
                            {
                                ipcsdk.ICE_IPCSDK_CloseUserApp(ICEHandles[i]);
                            }
                            ipcsdk.ICE_IPCSDK_Close(ICEHandles[i]);
                            ICEHandles[i] = IntPtr.Zero;
                        }
                    }
                    //-真视
                    else if (controlList[i].cCameraType == 3)//3-真视
                    {
                        isDaHua = true;
                        // Errors from any type-3 SDK call are swallowed here, so a failure on one
                        // camera does not stop the loop from releasing the remaining cameras.
                        try
                        {
                            // zsc3 picks the wrapper: 1 uses VzClientSDK_C3, 4 uses
                            // VzClientSDK_SJ, 0 uses VzClientSDK, and any other value releases
                            // nothing. Each branch stops preview, then the serial channel, then
                            // clears the callback and closes. Only handle values above 0 count as
                            // live.
                            if (controlList[i].zsc3 == 1)//-第一版
                            {
                                //-值班员、停止预览
                                if (VcRealPlayHandles[i] > 0)
                                {
                                    VzClientSDK_C3.VzLPRClient_StopRealPlay(VcRealPlayHandles[i]);
                                }
                                //-释放语音播放串口
                                if (VcSerialHandles[i] > 0)
                                {
                                    VzClientSDK_C3.VzLPRClient_SerialStop(VcSerialHandles[i]);
                                }
                                //-停止抓拍、释放
                                if (VcHandles[i] > 0)
                                {
                                    // Clearing the plate-result callback before Close stops
                                    // further plate results for this handle from being delivered
                                    // to the form.
                                    VzClientSDK_C3.VzLPRClient_SetPlateInfoCallBack(VcHandles[i], null, IntPtr.Zero, 0);
                                    VzClientSDK_C3.VzLPRClient_Close(VcHandles[i]);
                                }
                            }
                            else if (controlList[i].zsc3 == 4)//-第二版
                            {
                                //-值班员、停止预览
                                if (VcRealPlayHandles[i] > 0)
                                {
                                    VzClientSDK_SJ.VzLPRClient_StopRealPlay(VcRealPlayHandles[i]);
                                }
                                //-释放语音播放串口
                                if (VcSerialHandles[i] > 0)
                                {
                                    VzClientSDK_SJ.VzLPRClient_SerialStop(VcSerialHandles[i]);
                                }
                                //-停止抓拍、释放
                                if (VcHandles[i] > 0)
                                {
                                    VzClientSDK_SJ.VzLPRClient_SetPlateInfoCallBack(VcHandles[i], null, IntPtr.Zero, 0);
                                    VzClientSDK_SJ.VzLPRClient_Close(VcHandles[i]);
                                }
                            }
                            else if (controlList[i].zsc3 == 0)
                            {
                                //-值班员、停止预览
                                if (VcRealPlayHandles[i] > 0)
                                {
                                    VzClientSDK.VzLPRClient_StopRealPlay(VcRealPlayHandles[i]);
                                }
                                //-释放语音播放串口
                                if (VcSerialHandles[i] > 0)
                                {
                                    VzClientSDK.VzLPRClient_SerialStop(VcSerialHandles[i]);
                                }
                                //-停止抓拍、释放
                                if (VcHandles[i] > 0)
                                {
                                    VzClientSDK.VzLPRClient_SetPlateInfoCallBack(VcHandles[i], null, IntPtr.Zero, 0);
                                    VzClientSDK.VzLPRClient_Close(VcHandles[i]);
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                    //-大华
                    else if (controlList[i].cCameraType == 4)//4-大华
                    {
                        //-服务器SDK
                        if (controlList[i].zsc3 == 2)
                        {
                            // For camera type 4, zsc3 == 2 uses OEM.NETClient and zsc3 == 0 uses
                            // the plain NETClient; other values release nothing. The login handle
                            // must be non-zero, and logout comes last, after preview, picture
                            // loading and the serial channel are released.
                            if (DHHandles[i] != IntPtr.Zero)
                            {
                                //-停止预览
                                if (DHRealPlayHandles[i] != IntPtr.Zero)
                                {
                                    OEM.NETClient.StopRealPlay(DHRealPlayHandles[i]);
                                    DHRealPlayHandles[i] = IntPtr.Zero;
                                }
                                //-停止识别
                                if (DHanalyzerHandles[i] != IntPtr.Zero)
                                {
                                    OEM.NETClient.StopLoadPic(DHanalyzerHandles[i]);
                                    DHanalyzerHandles[i] = IntPtr.Zero;
                                }
                                //-释放语音播放串口
                                if (DHlTransComChannels[i] != IntPtr.Zero)
                                {
                                    OEM.NETClient.DestroyTransComChannel(DHlTransComChannels[i]);
                                }
                                //-退出登录
                                OEM.NETClient.Logout(DHHandles[i]);
                                DHHandles[i] = IntPtr.Zero;
                            }
                        }
                        else if (controlList[i].zsc3 == 0)//-兼容模式
                        {
                            // Same release order as the OEM branch above, through NETClient.
                            if (DHHandles[i] != IntPtr.Zero)
                            {
                                //-停止预览
                                if (DHRealPlayHandles[i] != IntPtr.Zero)
                                {
                                    NETClient.StopRealPlay(DHRealPlayHandles[i]);
                                    DHRealPlayHandles[i] = IntPtr.Zero;
                                }
                                //-停止识别
                                if (DHanalyzerHandles[i] != IntPtr.Zero)
                                {
                                    NETClient.StopLoadPic(DHanalyzerHandles[i]);
                                    DHanalyzerHandles[i] = IntPtr.Zero;
                                }
                                //-释放语音播放串口
                                if (DHlTransComChannels[i] != IntPtr.Zero)
                                {
                                    NETClient.DestroyTransComChannel(DHlTransComChannels[i]);
                                }
                                //-退出登录
                                NETClient.Logout(DHHandles[i]);
                                DHHandles[i] = IntPtr.Zero;
                            }
                        }
                    }
                    //-海康
                    else if (controlList[i].cCameraType == 8)//8-海康
                    {
                        //-报警预览【主动上传数据】
                        if (HKCHCAlarmChan_V41s[i] >= 0)
                        {
                            // Camera type 8 treats any handle >= 0 as live, so 0 is a valid handle
                            // here, unlike the > 0 checks for types 3 and 11. Each handle is reset
                            // to -1 after release. The alarm channel, preview and serial port are
                            // closed before logout.
                            CHCNetSDK.NET_DVR_CloseAlarmChan_V30(HKCHCAlarmChan_V41s[i]);
                            HKCHCAlarmChan_V41s[i] = -1;
                        }
                        if (HKRealPlayHandles[i] >= 0)
                        {
                            CHCNetSDK.NET_DVR_StopRealPlay(HKRealPlayHandles[i]);
                            HKRealPlayHandles[i] = -1;
                        }
                        if (HKCHClSerialHandles[i] >= 0)
                        {
                            CHCNetSDK.NET_DVR_SerialStop(HKCHClSerialHandles[i]);
                            HKCHClSerialHandles[i] = -1;
                        }
                        //-退出登录
                        if (HKHandles[i] >= 0)
                        {
                            CHCNetSDK.NET_DVR_Logout(HKHandles[i]);
                            HKHandles[i] = -1;
                        }
                    }
                    //-浙大中控
                    else if (controlList[i].cCameraType == 11)//11-浙大中控
                    {
                        // Type 11 releases only when DAHandles[i] > 0, then marks it -1.
                        if (DAHandles[i] > 0)
                        {
                            LPRYYDSClient_Stop(DAHandles[i]);
                            DAHandles[i] = -1;
                        }
                    }
                    //-信路通
                    else if (controlList[i].cCameraType == 12)//12-信路通
                    {
                        // Type 12 stops the player object first, then closes serial port 0 and the
                        // device handle, clearing both so they are not released twice.
                        if (XLT_plays[i] != null)
                        {
                            XLT_plays[i].Stop();
                            XLT_plays[i] = null;
                        }
                        if (XLTHandles[i] != IntPtr.Zero)
                        {
                            //-关闭语音串口
                            HvDeviceSDK.HVAPI_CloseSerial(XLTHandles[i], 0);
                            //-释放服务器
                            HvDeviceSDK.HVAPI_CloseEx(XLTHandles[i]);
                            XLTHandles[i] = IntPtr.Zero;
                        }
                    }
                }

                //-千易-传维科技
                if (isQYNetSDK2)
                {
                    // Global SDK teardown happens only after the loop has closed the per-camera
                    // handles. isQYNetSDK2 decides which single QY SDK is uninitialised.
                    QYNetSDK2.Net_UNinit();
                }
                else
                {
                    QYNetSDK.Net_UNinit();
                }
                //-大华
                NETClient.Cleanup();
                // Both NETClient wrappers are cleaned up whether or not any type-4 camera existed.
                OEM.NETClient.Cleanup();
                //-华夏
                ipcsdk.ICE_IPCSDK_Fini();
                //-海康
                if (HKConUtil.HKhander != null && HKConUtil.HKhander.Count > 0)
                {
                    // UnLogin runs only when HKConUtil.HKhander holds at least one entry; a null
                    // or empty collection skips it.
                    HKConUtil.UnLogin();
                }
                CHCNetSDK.NET_DVR_Cleanup();

                //-真视
                if (isDaHua)
                {
                    // These cleanups run only when a type-3 camera was seen in the loop. The SJ
                    // variant also requires hasZsSJ > 0.
                    VzClientSDK.VzLPRClient_Cleanup();
                    VzClientSDK_C3.VzLPRClient_Cleanup();
                    #region 真视_VzClientSDK_SJ
                    if (hasZsSJ > 0)
                    {
                        VzClientSDK_SJ.VzLPRClient_Cleanup();
                    }
                    #endregion
                }
                CHCNetSDK.NET_DVR_Cleanup();

                //-浙大中控
                LPRYYDSClient_UnInit();
                #endregion

                //-线程池
                for (int i = 0; i < 3; i++)
                {
                    // Each of the three passes catches its own exception and logs it through
                    // RunLog, so a failing Shutdown or Dispose does not escape the loop. Once
                    // smartThread reports IsShuttingdown, later passes do nothing.
                    try
                    {
                        if (!smartThread.IsShuttingdown)
                        {
                            smartThread.Shutdown();
                            smartThread.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        RunLog.Save("系统退出异常：" + ex.Message);
                    }
                } 
            }
            finally {
            }            
        }


        #region 键盘监听
        /// <summary>
        /// 键盘按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hook_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards only the key code to whatever is subscribed to MyDelegate.onKeyDown; with
            // no subscriber the ?. makes this a no-op.
            MyDelegate.onKeyDown?.Invoke(e.KeyCode);
        }


        /// <summary>
        /// 开始监听
        /// </summary>
        public void StartListen()
        {
            // The delegate is kept in myKeyEventHandeler, so StopListen can unsubscribe this exact
            // instance.
            myKeyEventHandeler = new KeyEventHandler(Hook_KeyDown);
            // The handler is subscribed before Start, so it is attached before the hook begins
            // raising KeyDownEvent.
            k_hook.KeyDownEvent += myKeyEventHandeler;
            k_hook.Start();
        }

        /// <summary>
        /// 停止监听
        /// </summary>
        public void StopListen()
        {
            // A null handler means not listening, so calling StopListen again, or before
            // StartListen, does nothing. Clearing the field records the stopped state.
            if (myKeyEventHandeler != null)
            {
                k_hook.KeyDownEvent -= myKeyEventHandeler;
                myKeyEventHandeler = null;
                k_hook.Stop();
            }
        }
        #endregion



        #region PP云
        #region PP云-启动连接订阅处理
        /// <summary>
        /// 创建服务对象
        /// </summary>
        /// <returns></returns>
        private PYun.PYunAPI createPYunAPI()
        {
            // Builds the PYunAPI only when instance is null and reuses it otherwise. The channel
            // event subscription and Down_PP service handler are attached once per new object.
            // Port goes through Convert.ToInt32, so a non-numeric PPYunInfo.Port throws here.
            if (instance == null)
            {
                instance = new PYun.PYunAPI(PPYunInfo.IPAddress, Convert.ToInt32(PPYunInfo.Port));
                instance.Type = PPYunInfo.InstanceType;
                instance.ChannelEventHandler += ChannelEventHandler2;
                instance.ServiceHandler = new Down_PP();
            }
            return instance;
        }

        /// <summary>
        /// ChannelEventHandler事件 
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="args">ChannelEventArgs</param>
        private void ChannelEventHandler2(object sender, PYun.Events.ChannelEventArgs args)
        {
            // Every case reports state through onFormSetAppState with 2 as the second argument;
            // only Error also triggers a reconnect.
            switch (args.Type)
            {
                case PYun.Events.ChannelEventType.Connected:    // 已连接
                    // On connect, when GetQrCodeState is 1, each active controller's QR URL is
                    // rebuilt and stored in Sys_Park_Control and, where matched, in controlList.
                    NetWorkLog.Save("PP云服务端：已连接");
                    //-获取PP云二维码
                    if (ParkConfig.GetQrCodeState == 1)//-并更新数据库
                    {
                        //-读取控制器数据
                        DataTable controlData = null;
                        try
                        {
                            // Controllers with cCameraState 3 are excluded. A query failure leaves
                            // controlData null, and the QR step is skipped.
                            controlData = DBHelper.ExecuteDataTable("select id,cNumber,cIOType from V_Park_Control where cCameraState<>3");
                        }
                        catch (Exception) { }
                        if (controlData != null && controlData.Rows.Count > 0)
                        {
                            for (int i = 0; i < controlData.Rows.Count; i++)
                            {
                                long cNumber;
                                // A failed parse leaves 0 in cNumber, controlId or ioType.
                                long.TryParse(controlData.Rows[i]["cNumber"].ToString(), out cNumber);
                                long controlId;
                                long.TryParse(controlData.Rows[i]["id"].ToString(), out controlId);
                                int ioType;
                                int.TryParse(controlData.Rows[i]["cIOType"].ToString(), out ioType);
                                int index = -1;//-通道
                                // Finds the in-memory controller with the same cNumber that is not
                                // in state 3; index stays -1 if none matches.
                                for (int l = 0; l < controlList.Count; l++)
                                {
                                    if (controlList[l].cNumber == cNumber && controlList[l].cCameraState != 3)
                                    {
                                        index = l;
                                        break;
                                    }
                                }
                                string qrCodeUrl = "";
                                int onlinePayOnOut = DBHelper.ExecuteScalar("select inControlPayCharge from Sys_Park_Control_Other o,Sys_Park_Control c  where o.controlId=c.id and c.id=" + controlId + " and c.cCameraState<>3");
                                // An entry gate whose inControlPayCharge is 1 is treated as an
                                // exit. Example: ioType 1 with onlinePayOnOut 1 becomes 2 and gets
                                // the billing URL; ioType 1 with onlinePayOnOut 0 keeps the
                                // no-plate entry URL.
                                if (ioType == 1 && onlinePayOnOut == 1)//-线上缴费出口通道
                                {
                                    ioType = 2;
                                }

                                // Any ioType other than 1 after the adjustment above, including 0
                                // from a failed parse, gets the exit URL. Both URLs carry
                                // PPYunInfo.ParkID and the gate's cNumber.
                                if (ioType == 1)
                                {
                                    qrCodeUrl = $"https://qr.4pyun.com/parking?req=noplate&park_uuid={PPYunInfo.ParkID}&gate_id={cNumber}";//进口
                                }
                                else
                                {
                                    qrCodeUrl = $"https://qr.4pyun.com/parking?req=billing&park_uuid={PPYunInfo.ParkID}&gate_id={cNumber}";//出口
                                }
                                // Single quotes are doubled before the value goes into the SQL
                                // literal. The database row is written even when no in-memory
                                // controller matched.
                                DBHelper.ExecuteNonQuery("update Sys_Park_Control set qrCodeUrl='" + qrCodeUrl.Replace("'", "''") + "' where id=" + controlId);

                                // Without a match only the database copy changes; otherwise the
                                // live controller also gets the new qrCodeUrl without a reload.
                                if (index < 0)
                                {
                                    continue;
                                }
                                controlList[index].qrCodeUrl = qrCodeUrl;
                            }
                        }
                    }

                    onFormSetAppState.Invoke(AppState.Started, 2);
                    break;
                case PYun.Events.ChannelEventType.Connecting:   // 未连接
                    NetWorkLog.Save("PP云服务端：未连接");
                    onFormSetAppState.Invoke(AppState.Stoped, 2);
                    break;
                case PYun.Events.ChannelEventType.Error:        // 连接异常
                    NetWorkLog.Save("PP云服务端：连接异常");
                    onFormSetAppState.Invoke(AppState.Error, 2);
                    // reconnectionPP does its own throttling, so a burst of Error events within 10
                    // seconds causes only one restart.
                    reconnectionPP();
                    break;
                case PYun.Events.ChannelEventType.Shutdown:     //连接关闭
                    NetWorkLog.Save("PP云服务端：连接关闭");
                    onFormSetAppState.Invoke(AppState.Stoped, 2);
                    break;
            }
        }

        /// <summary>
        /// 重连
        /// </summary>
        private void reconnectionPP()
        {
            // The first call, while reconnectionPPTime is still MinValue, always proceeds; later
            // calls need 10 seconds since the last attempt. Example: attempt at t=0 s, an error at
            // t=4 s is ignored, one at t=11 s reconnects. The time is stored before trying, so a
            // failed attempt also starts a new 10-second wait.
            if (reconnectionPPTime == DateTime.MinValue || (DateTime.Now - reconnectionPPTime).TotalSeconds >= 10)
            {
                reconnectionPPTime = DateTime.Now;
                try
                {
                    NetWorkLog.Save("PP云服务端：开始重新连接...");
                    instance = createPYunAPI();
                    // createPYunAPI returns the existing instance here. It is shut down and
                    // dropped, so the next createPYunAPI call builds a fresh object with its own
                    // handler subscription.
                    instance.Shutdown();//-关闭链接
                    instance = null;
                    instance = createPYunAPI();
                    // Startup is given ParkID and AppSecret. An exception from shutdown or startup
                    // is only logged; the next Error event at least 10 seconds later tries again.
                    instance.Startup(PPYunInfo.ParkID, PPYunInfo.AppSecret);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("PP云服务端：重新连接异常：" + ex.Message);
                }
            }
        }
        #endregion
        #endregion
    }
}
