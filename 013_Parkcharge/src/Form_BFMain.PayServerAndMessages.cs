/*
 * Starts and stops the parking lot's links to external payment and cloud services, as ParkConfig
 * selects them, and handles the events those links raise. StartPayServer starts one cloud
 * connector chosen by ParkYunPayType, plus optional ETC, custom-interface, PAS and code-reader
 * services, and subscribes this form's handlers to MyDelegate events. A local flag, isNetPayInit,
 * lets only the first channel that claims them attach the shared handler set. StopPayServer shuts
 * the same connectors down and detaches the handlers. The handlers find a lane in controlList or
 * InOutPlateList, build a PlateInfo, get the parking record from ParkPlateDao and pass it to
 * ReceiveInPark or ReceiveOutPark on the UI thread, or drive the barrier and camera for remote
 * commands.
 */
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.dravalor;
using Park_common.otherPay.dravalor.entity;
using Park_common.config;
using Park_common.unit;
using Park_common.entity.unit;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.ppyun;
using Park_common.entity.chargeSys;
using Park_charge.unit;
using Park_charge.otherEquipment.readCode1;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.bolian;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.myServer;
using Park_charge.otherPay.myClient;
using Park_charge.otherPay.bsyun;
using Park_charge_dao.plate;
using Park_charge_dao.other;
using Park_charge.otherPay.zongyun;
using Park_charge.otherPay.etc.etc2;
using Park_charge.otherPay.etc.etc3;
using Park_charge.otherPay.health;
using Park_charge.otherPay.定制项目.接口2_福建南安接口;
using Park_charge.otherPay.定制项目.接口3_江西鹰潭海康接口;
using System;
using System.IO;
using System.Windows.Forms;
using Park_charge.otherPay.prirelin;

namespace Park_charge
{
    public partial class Form_BFMain : Form
    {
        #region 构造调用
        /// <summary>
        /// 将出入场记录提交到中央服务器上
        /// </summary>
        public void StartPayServer()
        {
            // Stays true until some channel has subscribed the shared callbacks. Later channels
            // test it, so ReceiveInOrOutPark and ReceiveRemoteOpen are attached by one channel
            // only. The fallback block near the end acts only when no channel did so.
            bool isNetPayInit = true;

            #region 开启云端链接方式
            // 云端推送方式
            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
            {
                // Value 1 subscribes PayMsg for every push channel, before any connector is
                // chosen. The per-connector branches below subscribe it only for value 2, so the
                // two paths never both add it.
                if (ParkConfig.ParkTemp_charge_OutWay == 1)
                {
                    //云端停车用来显示临时车辆支付结果信息提示
                    MyDelegate.onPayMsg += PayMsg;
                }
                {
                    //云端推送方式
                    if (ParkConfig.ParkYunPayType == 1)
                    {

                        // Each ParkYunPayType branch follows the same pattern: start its
                        // connector, clear isNetPayInit, subscribe PayMsg and
                        // ReceiveDiscountTicket when ParkTemp_charge_OutWay is 2, and always
                        // subscribe the in/out and remote-open callbacks. Only one branch of this
                        // if/else chain runs.
                        isNetPayInit = false;
                        //初始化客户端和tcp对象
                        SocketClient_KY.Init();
                        // Waits 300 ms after Init before Connection is attempted.
                        DateUtil.Delay(300);
                        // The port goes through ToString and ushort.Parse, so a configured value
                        // outside 0–65535 throws OverflowException here and stops the rest of
                        // StartPayServer.
                        SocketClient_KY.Connection(DravaLorInfo.IPAddress, ushort.Parse(DravaLorInfo.Port.ToString()));

                        //同步任务
                        Park_charge.Quartz.Quartz_KY.Start();
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                            //云端停车返回打折码的信息处理
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;

                        }

                        //回调方法
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;

                    }
                    else if (ParkConfig.ParkYunPayType == 2)
                    {
                        isNetPayInit = false;
                        //初始化云端API对象
                        instance = createPYunAPI();
                        instance.Startup(PPYunInfo.ParkID, PPYunInfo.AppSecret);
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                            //云端停车返回打折码的信息处理
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        //回调方法
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    }
                    //开启博联对接
                    else if (ParkConfig.ParkYunPayType == 3)
                    {
                        isNetPayInit = false;
                        // This connector also subscribes ReceiveCapture below, so capture requests
                        // coming from it reach the camera.
                        Upload_BL.Init();
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                            //云端停车返回打折码的信息处理
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        //回调方法
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                        //因为 易泊只有车辆入场的时候才会回调抓拍结果告之服务器，所以这儿加载这个回调
                        MyDelegate.onReceiveCapture += ReceiveCapture;

                    }
                    //开启中云C4对接
                    else if (ParkConfig.ParkYunPayType == 4)
                    {
                        isNetPayInit = false;
                        // Logs in through Upload_ZY's SDK; StopPayServer logs out for the same
                        // type.
                        Upload_ZY.SDKLogin();
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                            //云端停车返回打折码的信息处理
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        //回调方法
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    }
                    //开启游博云2.0网络对接
                    else if (ParkConfig.ParkYunPayType == 5)
                    {
                        isNetPayInit = false;
                        // The Down_YBYun object is kept in a field because StopPayServer calls
                        // Stop on this same instance.
                        down_YBYun = new Down_YBYun();
                        down_YBYun.Start();
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                            //云端停车返回打折码的信息处理
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        //回调方法
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    }
                    //开启泰哲涵 2.0 网络推送支付
                    else if (ParkConfig.ParkYunPayType == 6)
                    {
                        isNetPayInit = false;
                        // Started through static members, so StopPayServer stops it without
                        // needing a stored object.
                        Park_charge.otherPay.tzhyun.Down_TZH.Start();
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                            //云端停车返回打折码的信息处理
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        //回调方法
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    }
                    //开启江苏长春智能 2.0 网络推送支付
                    else if (ParkConfig.ParkYunPayType == 7)
                    {
                        isNetPayInit = false;
                        // Static start; Down_JTC.Stop in StopPayServer is the matching shutdown.
                        Down_JTC.Start();
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                            //云端停车返回打折码的信息处理
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        //回调方法
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    }
                    //开启保时捷 2.0 网络推送支付
                    else if (ParkConfig.ParkYunPayType == 8)
                    {
                        isNetPayInit = false;
                        // Static start; Down_BS.Stop in StopPayServer is the matching shutdown.
                        Down_BS.Start();
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                            //云端停车返回打折码的信息处理
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        //回调方法
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    }
                    //开启ETC 的网络推送模式，这样所有 ETC 扣费成功和失败都会推送到客户端,注意，在启动程序时  ETc 的设备初始化是不一样的，如果是客户端 ETC 设备初始化是通过本模块完成的，
                    //如果是走服务器，这 ETC 设备初始化需要在服务器端进行初始化，具体见 EtcForm 类的
                    if (ParkConfig.ParkNetPay_ETC1_Open == 1 ||
                        ParkConfig.ParkNetPay_ETC2_Open == 1 ||
                        ParkConfig.ParkNetPay_ETC3_Open == 1 ||
                        ParkConfig.ParkNetPay_ETC4_Open == 1)
                    {
                        {
                            //从服务中下载 Etc 的设备信息

                            if (ParkConfig.ParkNetPay_ETC2_Open == 1)
                            {
                                // ETC2 and ETC4 only load their device information here, while
                                // ETC3 opens a connection. Of these, StopPayServer undoes only the
                                // ETC3 connection. When no cloud connector cleared isNetPayInit,
                                // the block just below subscribes PayMsg alone and leaves the flag
                                // true, so a later channel can still claim the full handler set.
                                ETC2.InitDeviceInfo();
                            }
                            if (ParkConfig.ParkNetPay_ETC4_Open == 1)
                            {
                                Park_charge.otherPay.etc.etc1.ETC4.InitDeviceInfo();
                            }
                            if (ParkConfig.ParkNetPay_ETC3_Open == 1)
                            {
                                //连接缓冲板
                                ETC3ClientList.Connection();
                            }
                        }

                        //增加 ETC 过车时告知服务器过车信息，这样服务器端就可以进行 ETC 过车消费操作了
                        if (ParkConfig.ParkTemp_charge_OutWay == 2 && isNetPayInit)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                        }
                    }

                    // Custom interface 2 connects with its own IP, port, credentials and park id,
                    // and initialises regardless of the flag. Only its callback registration
                    // depends on isNetPayInit still being true.
                    if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1)
                    {
                        DingZhi_JieKou2_Down.Connection(ParkConfig.ParkServer_DingZhi_JieKou2_IP,
                        ParkConfig.ParkServer_DingZhi_JieKou2_Port,
                        ParkConfig.ParkServer_DingZhi_JieKou2_UserName,
                        ParkConfig.ParkServer_DingZhi_JieKou2_PassWord,
                        ParkConfig.ParkServer_DingZhi_JieKou2_ParkID);
                        DingZhi_JieKou2_Down.Init();
                        if (isNetPayInit)
                        {
                            isNetPayInit = false;
                            if (ParkConfig.ParkTemp_charge_OutWay == 2)
                            {
                                //云端停车用来显示临时车辆支付结果信息提示
                                MyDelegate.onPayMsg -= PayMsg;
                                // Removing PayMsg before adding it keeps a single subscription.
                                // Without the removal, the ETC block above, which may already have
                                // added PayMsg when the flag was still true, would make PayMsg run
                                // twice per event.
                                MyDelegate.onPayMsg += PayMsg;
                                //云端停车返回打折码的信息处理
                                MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                            }
                            //回调方法
                            MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                            MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                        }
                    }

                    // Custom interface 1 starts nothing here; enabling it only claims the shared
                    // callbacks when no earlier channel has.
                    if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
                    {
                        if (isNetPayInit)
                        {
                            isNetPayInit = false;
                            if (ParkConfig.ParkTemp_charge_OutWay == 2)
                            {
                                //云端停车用来显示临时车辆支付结果信息提示
                                MyDelegate.onPayMsg -= PayMsg;
                                MyDelegate.onPayMsg += PayMsg;
                                //云端停车返回打折码的信息处理
                                MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                            }
                            //回调方法
                            MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                            MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                        }
                    }

                    // Same claim-only pattern as interface 1, for custom interface 5.
                    if (ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1)
                    {
                        if (isNetPayInit)
                        {
                            isNetPayInit = false;
                            if (ParkConfig.ParkTemp_charge_OutWay == 2)
                            {
                                //云端停车用来显示临时车辆支付结果信息提示
                                MyDelegate.onPayMsg -= PayMsg;
                                MyDelegate.onPayMsg += PayMsg;
                                //云端停车返回打折码的信息处理
                                MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                            }
                            //回调方法
                            MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                            MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                        }
                    }

                    // Same claim-only pattern, for custom interface 9.
                    if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                    {
                        if (isNetPayInit)
                        {
                            isNetPayInit = false;
                            if (ParkConfig.ParkTemp_charge_OutWay == 2)
                            {
                                //云端停车用来显示临时车辆支付结果信息提示
                                MyDelegate.onPayMsg -= PayMsg;
                                MyDelegate.onPayMsg += PayMsg;
                                //云端停车返回打折码的信息处理
                                MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                            }
                            //回调方法
                            MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                            MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                        }
                    }


                    // PAS is started independently of ParkYunPayType. When it is the channel that
                    // claims the callbacks, it also subscribes ReceiveCapture, as the type-3
                    // connector does.
                    if (ParkConfig.ParkYunPayType_PAS == 1)
                    {
                        Down_Pas.Start();

                        if (isNetPayInit)
                        {
                            isNetPayInit = false;
                            if (ParkConfig.ParkTemp_charge_OutWay == 2)
                            {
                                //云端停车用来显示临时车辆支付结果信息提示
                                MyDelegate.onPayMsg -= PayMsg;
                                MyDelegate.onPayMsg += PayMsg;
                                //云端停车返回打折码的信息处理
                                MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                            }
                            //回调方法
                            MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                            MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                            MyDelegate.onReceiveCapture += ReceiveCapture;
                        }
                    }

                    // The local socket server is opened only for net pay type 0. Type 2 runs the
                    // same cloud setup without it.
                    if (ParkConfig.ParkNetPay_Type == 0)
                    {
                        //开启自己做的服务端
                        SocketService.Init();
                        SocketService.Connection(ParkConfig.ParkNetPay_ServerIP, ushort.Parse(ParkConfig.ParkNetPay_ServerPort.ToString()));
                    }


                }
                //启动上传在线车辆定时器
                quartz.netPay.UploadInOutToServerQuartz.Start();//上传出入场信息到服务器

            }
            //云端被动支付方式
            else if (ParkConfig.ParkNetPay_Type == 1)
            {
                // Passive mode uses a plain socket client to the configured server instead of any
                // cloud connector.
                SocketClient.Init();
                SocketClient.Connection(ParkConfig.ParkNetPay_ServerIP, ushort.Parse(ParkConfig.ParkNetPay_ServerPort.ToString()));
                // Callbacks are registered only if the client object exists and IsServerStart
                // reports the server running. If the connection fails, nothing is subscribed here
                // and the fallback block later attaches only ReceiveRemoteOpen.
                if (SocketClient.client != null)
                {
                    if (SocketClient.IsServerStart())
                    {
                        isNetPayInit = false;
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            //云端停车用来显示临时车辆支付结果信息提示
                            MyDelegate.onPayMsg += PayMsg;
                            //云端停车返回打折码的信息处理
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        //回调方法
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    }
                }
            }

            #endregion


            // Unsubscribing before subscribing means a repeated StartPayServer call leaves
            // ReadCodeServerMsg attached once.
            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1)
            {

                ReadCodeServer.onReadCodeServer -= ReadCodeServerMsg;
                ReadCodeServer.onReadCodeServer += ReadCodeServerMsg;
                ReadCodeServer.Start();
            }

            #region 在所有付款逻辑通讯中开启同享代码，主要是用来同享付款
            // Fallback when no channel claimed the callbacks: only remote barrier commands are
            // handled, with no in/out or payment handlers.
            if (isNetPayInit)
            {

                isNetPayInit = false;
                //回调方法
                MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;


            }
            #endregion

            // Custom interface 3 starts independently of the net pay type and is stopped under the
            // same flag in StopPayServer.
            if (ParkConfig.ParkServer_DingZhi_JieKou3_Open == 1)
            {
                DingZhi_JieKou3_Down.Start();
            }

        }

        /// <summary>
        /// Reverses StartPayServer under the same configuration tests, so configuration should not
        /// change between the two calls. Each started connector is stopped or disconnected, then
        /// all five MyDelegate handlers are detached.
        /// </summary>
        public void StopPayServer()
        {
            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
            {
                if (ParkConfig.ParkYunPayType == 1)
                {
                    SocketClient_KY.UnConnection();
                }
                else if (ParkConfig.ParkYunPayType == 2)
                {
                    // A new API object is obtained from createPYunAPI and shut down, and the field
                    // is cleared afterwards.
                    instance = createPYunAPI();
                    instance.Shutdown();
                    instance = null;
                }
                //开启博联对接
                else if (ParkConfig.ParkYunPayType == 3)
                {
                    Upload_BL.UnInit();
                }
                else if (ParkConfig.ParkYunPayType == 4)
                {
                    Upload_ZY.SDKLogout();
                }
                //开启游博云2.0网络对接
                else if (ParkConfig.ParkYunPayType == 5)
                {
                    // Uses the down_YBYun instance created in StartPayServer, so Start must have
                    // run for this type first.
                    down_YBYun.Stop();
                }
                //开启泰哲涵 2.0 网络推送支付
                else if (ParkConfig.ParkYunPayType == 6)
                {
                    Park_charge.otherPay.tzhyun.Down_TZH.Stop();
                }
                //开启江苏长春智能 2.0 网络推送支付
                else if (ParkConfig.ParkYunPayType == 7)
                {
                    Down_JTC.Stop();
                }
                //开启保时捷 2.0 网络推送支付
                else if (ParkConfig.ParkYunPayType == 8)
                {
                    Down_BS.Stop();
                }
                // Mirrors the start rule: the local socket server exists only for net pay type 0.
                if (ParkConfig.ParkNetPay_Type == 0)
                {
                    SocketService.UnConnection();
                }

                // Only the ETC3 connection is closed. ETC2 and ETC4 were only given device
                // information at start.
                if (ParkConfig.ParkNetPay_ETC3_Open == 1)
                {
                    //断开缓冲板连接
                    if (ParkConfig.ParkNetPay_ETC3_Open == 1)
                    {
                        ETC3ClientList.UnConnection();
                    }
                }
                // Disconnects custom interface 2, which StartPayServer connected whenever it was
                // enabled.
                if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1)
                {
                    DingZhi_JieKou2_Down.UnConnection();
                }


                // Stops PAS under the same flag that started it.
                if (ParkConfig.ParkYunPayType_PAS == 1)
                {
                    Down_Pas.Stop();
                }
            }
            else if (ParkConfig.ParkNetPay_Type == 1)
            {
                // Passive mode only has the socket client to close.
                SocketClient.UnConnection();
            }

            // Removing a delegate that was never added leaves the event unchanged, so all five
            // removals are made regardless of which channel subscribed them.
            MyDelegate.onPayMsg -= PayMsg;
            MyDelegate.onReceiveDiscountTicket -= ReceiveDiscountTicket;
            MyDelegate.onReceiveInOrOutPark -= ReceiveInOrOutPark;
            MyDelegate.onReceiveRemoteOpen -= ReceiveRemoteOpen;
            MyDelegate.onReceiveCapture -= ReceiveCapture;

            // Uses the same flag as the start side, so ReadCodeServerMsg is detached and the
            // reader service stopped only if they were started.
            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1)
            {
                ReadCodeServer.onReadCodeServer -= ReadCodeServerMsg;
                ReadCodeServer.Stop();
            }

            //定制项目---江西鹰潭
            if (ParkConfig.ParkServer_DingZhi_JieKou3_Open == 1)
            {
                // Stops custom interface 3, which StartPayServer started under the same flag.
                DingZhi_JieKou3_Down.Stop();
            }

        }

        /// <summary>
        /// Routes a code read at a lane to payment handling when deviceType is 0, and to
        /// health-code handling for any other deviceType, using the camera IP to find the lane.
        /// </summary>
        private void ReadCodeServerMsg(string msg, string IP, string deviceIP, int deviceType, bool IsNetWork)
        {
            // Logs every reading before lookup, so codes for lanes that cannot be found are still
            // recorded.
            HLog.Save("数据：" + msg + "|相机IP：" + IP + "|读头IP：" + deviceIP + "|deviceType=" + deviceType + "|IsNetWork=" + IsNetWork.ToString());
            int index = -1;
            foreach (var item in Form_BFMain.controlList)
            {
                // For payment codes (deviceType 0), a lane matches only if it is an exit lane
                // (cIOType 2) or has inControlPayCharge set. Other device types accept any lane.
                // The camera IP must match in both cases. Example: deviceType 0, an entry lane
                // with cIOType 1 and inControlPayCharge 0 is skipped even when its IP matches.
                if ((Form_BFMain.controlList[item.Key].cIOType == 2 || Form_BFMain.controlList[item.Key].controlOther.inControlPayCharge == 1 || deviceType != 0)
                    && Form_BFMain.controlList[item.Key].cCameraIP.Equals(IP))
                {
                    // Takes the first matching lane and stops searching.
                    index = item.Key;
                    break;
                }
            }
            if (deviceType == 0)
            {
                // A payment code is used only when the lane has a vehicle record in
                // InOutPlateList; otherwise it is only logged.
                if (index >= 0 && Form_BFMain.InOutPlateList.ContainsKey(index))
                {
                    MsgCodeEvent.Invoke(Form_BFMain.InOutPlateList[index], msg);
                }
                else
                {
                    RunLog.Save("此车道没有车辆正在出场|监听到付款码：" + msg + "|车道IP：" + IP + "|index=" + index);
                }
            }
            else
            {
                if (index >= 0)
                {
                    // Health-code data needs only the lane index, not a vehicle in the lane.
                    HealthUtil.ReceiveReadCodeData(index, deviceIP, msg, deviceType);
                }
                else
                {
                    RunLog.Save("车道未找到|扫健康码：" + msg + "|车道IP：" + IP);
                }
            }
        }

        /// <summary>
        /// 显示扣费结果消息-抓拍结果
        /// </summary>
        /// <param name="payMsg"></param>
        private void PayMsg(PayMsg payMsg)
        {
            #region 实现ETC无牌车完成扣费的操作
            //这儿接收来的都是无牌车,并进行出场处理，调用和正常收费一样。
            if (ParkConfig.ParkTemp_charge_OutWay == 2)
            {
                // The log shows "success" for Code 200 and the server message for any other code.
                // Processing continues either way, since Code is not checked below.
                RunLog.Save(payMsg.PlateNumber + "|收到中央-支付结果通知：" + (payMsg.Code == 200 ? "【支付成功】" : payMsg.Message) + "|金额：" + payMsg.Money + "|类型：" + payMsg.PrePayTypeStr);
                int index = -1;
                // Looks for the vehicle among the lanes that currently hold one. PayMsg does
                // nothing when ParkTemp_charge_OutWay is not 2.
                foreach (var item in Form_BFMain.InOutPlateList)
                {

                    // The lane must be an exit lane or have inControlPayCharge set. Plates are
                    // compared from ParkPlateStartIndex onward. Example: with start index 1,
                    // "AB12345" and "CB12345" both become "B12345" and match.
                    if ((controlList[item.Key].cIOType == 2 || controlList[item.Key].controlOther.inControlPayCharge == 1) && item.Value.plateNumber.Substring(ParkConfig.ParkPlateStartIndex).Equals(payMsg.PlateNumber.Substring(ParkConfig.ParkPlateStartIndex)))
                    {
                        index = item.Key;
                        break;
                    }

                }

                if (index >= 0)
                {

                    // The PlateInfo is rebuilt from the lane's stored record, not from the payment
                    // message, so the stored plate number, colour and inWay are used.
                    PlateInfo plateInfo = new PlateInfo();
                    plateInfo.VNumber = Form_BFMain.InOutPlateList[index].plateNumber;
                    plateInfo.PlateColor = Form_BFMain.InOutPlateList[index].plateColor;
                    plateInfo.inWay = Form_BFMain.InOutPlateList[index].inWay;
                    plateInfo.CameraIP = controlList[index].cCameraIP;
                    plateInfo.Index = index;

                    // The lane's stored receiveMoney is passed in with the lane and plate to
                    // obtain the parking record for this payment.
                    ParkPlateInfo parkPlateInfo = ParkPlateDao.GetPlateInfo(
                        controlList[index],
                        plateInfo,
                        user.userName,
                        true,
                        0, true,
                        InOutPlateList[index].receiveMoney);

                    if (parkPlateInfo != null)
                    {
                        // The record from the DAO is given the entry, exit and monitoring image
                        // names already stored for this lane.
                        parkPlateInfo.OutParkControlImageName = Form_BFMain.InOutPlateList[index].OutParkControlImageName;
                        parkPlateInfo.OutParkControlImageName2 = Form_BFMain.InOutPlateList[index].OutParkControlImageName2;
                        parkPlateInfo.InParkControlImageName = Form_BFMain.InOutPlateList[index].InParkControlImageName;
                        parkPlateInfo.InParkControlImageName2 = Form_BFMain.InOutPlateList[index].InParkControlImageName2;
                        parkPlateInfo.monitoringInPic = Form_BFMain.InOutPlateList[index].monitoringInPic;
                        parkPlateInfo.monitoringOutPic = Form_BFMain.InOutPlateList[index].monitoringOutPic;
                        // Marks the record with chargeType 2 before it is passed on.
                        parkPlateInfo.chargeType = 2;
                        // The lane direction in the returned record's controlInfo decides the
                        // handler: cIOType 1 goes to entry processing, any other value to exit
                        // processing. BeginInvoke queues the call on the form's UI thread and
                        // returns without waiting.
                        if (parkPlateInfo.controlInfo.cIOType == 1)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                ReceiveInPark(parkPlateInfo, index);
                            }));
                        }
                        else
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                ReceiveOutPark(parkPlateInfo, index);
                            }));
                        }
                    }
                }
            }
            #endregion
        }


        #endregion

        #region 逻辑处理
        /// <summary>
        /// 接收车辆出入场通知
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <param name="index"></param>
        /// <param name="type"></param>
        private void ReceiveInOrOutPark(string plateNumber, string noLicenceUserId, int index, int type)
        {
            // Handles a no-plate vehicle reported by the server. type 1 means entry, and any other
            // value means exit.
            RunLog.Save("无牌车出入场通知|通道：" + controlList[index].cName + "|车牌：" + plateNumber);
            #region 逻辑处理
            // Plate colour is fixed to "蓝色" and inWay to 3 for these vehicles. noLicenceUserId
            // links the record to the user id supplied with the notification.
            PlateInfo plateInfo = new PlateInfo();
            plateInfo.VNumber = plateNumber;
            plateInfo.noLicenceUserId = noLicenceUserId;
            plateInfo.PlateColor = "蓝色";
            plateInfo.inWay = 3;
            plateInfo.Index = index;
            plateInfo.CameraIP = controlList[index].cCameraIP;

            //进行了无牌车的抓拍
            plateInfo.ImgUrl = ICECapture(plateInfo.Index);
            //如果抓拍清晰了就显示图片
            if (File.Exists(plateInfo.ImgUrl))
            {
                // The capture is shown only if the file exists; otherwise processing goes on
                // without an image.
                this.BeginInvoke(onShowImg, controlList[index].cCameraIP, plateInfo.ImgUrl, 1, plateInfo.VNumber);
            }

            // If the DAO returns null, the event ends here with nothing queued.
            ParkPlateInfo parkPlateInfo = ParkPlateDao.GetPlateInfo(controlList[index], plateInfo, user.userName);

            if (parkPlateInfo != null)
            {
                if (type == 1)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        ReceiveInPark(parkPlateInfo, index);
                    }));
                }
                else
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        ReceiveOutPark(parkPlateInfo, index);
                    }));
                }
            }
            #endregion
        }

        private void ReceiveRemoteOpen(int index, int type)
        {
            // type 0 opens the barrier; any other value closes it.
            if (type == 0)
            {
                // A snapshot is taken first so its path can be stored with the barrier log entry.
                string imgUrl = ICECapture(index);
                RunLog.Save("远程开闸|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);


                ResultVO resultVO = OtherDao.SaveBrakeOpLog(controlList[index], EnumUtil.TPARK_BREAK_TYPE.远程开闸.ToString(), "远程开闸", user.userName,
                     imgUrl);
                // On success, the returned data is parsed as a long id. TryParse leaves 0 if it is
                // not numeric. The lane stores that id and resets BrakeCount to the configured
                // breakCount before the open message is sent.
                if (resultVO.Code == EnumUtil.RESULT_CODE.S_OK && resultVO.data != null)
                {
                    long rtn;
                    long.TryParse(resultVO.data.ToString(), out rtn);
                    controlList[index].BrakeID = rtn;
                    controlList[index].BrakeCount = controlList[index].controlOther.breakCount;
                }

                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.手动开闸, controlList[index], null);
            }
            else
            {
                // For closing, the close message is sent before logging, and the log result is not
                // checked.
                string imgUrl = ICECapture(index);
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.关闸, controlList[index], null);
                RunLog.Save("远程关闸|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);

                OtherDao.SaveBrakeOpLog(controlList[index], EnumUtil.TPARK_BREAK_TYPE.远程关闸.ToString(), "远程关闸", user.userName,
                    imgUrl);
            }
        }

        /// <summary>
        /// Takes a snapshot on request and uploads it through the service named by ParkYunPayType.
        /// Any value other than 3 or 99 only captures and logs.
        /// </summary>
        private void ReceiveCapture(int index, string remark, int ParkYunPayType, string topic)
        {

            string imgUrl = ICECapture(index);
            // Nothing is logged or uploaded if the capture gave no path or the file does not
            // exist.
            if (!string.IsNullOrEmpty(imgUrl) && File.Exists(imgUrl))
            {
                RunLog.Save("远程抓拍|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP + "|ImgUrl: " + imgUrl);
                if (ParkYunPayType == 3)
                {
                    Upload_BL.UploadImage(imgUrl, remark);
                }
                else if (ParkYunPayType == 99)
                {
                    // One timestamp is used for both the file name and the capture-time argument,
                    // so the two always match.
                    DateTime captureTime = DateTime.Now;
                    // The name is parkId, "_远程抓拍_", a 14-digit yyyyMMddHHmmss stamp, the lane's
                    // cNumber, "_Capture", and the source extension in lower case. Example: a
                    // source "D:\img\cap.JPG" ends the name with "_Capture.jpg".
                    string fileName = JaldeViaInfo.parkId + "_远程抓拍_" + captureTime.ToString("yyyyMMddHHmmss") + "_" + controlList[index].cNumber + "_Capture" + imgUrl.Substring(imgUrl.LastIndexOf(".")).ToLower();
                    Upload_Pas.GetImageID(imgUrl, fileName, "远程抓拍", captureTime.ToString("yyyyMMddHHmmss"), controlList[index].cNumber, 2, remark, topic);
                }
            }
        }
        #endregion
    }
}
