/*
 * Runs the main charging window's shortcut menu, sets up the logged-in user, and shuts the whole
 * program down. A menu click is routed by the text in the sender's Tag to a modal dialog, manual
 * entry or exit, shift handover, minimising or closing. Closing asks for confirmation and, when
 * configured, a password, then writes a logout record. MyFormClosing then stops the keyboard hook,
 * the optional services, the work queues, the camera connections for each camera type and the
 * camera SDKs, and the process is killed at the end. A keyboard hook collects digit keys into
 * payCode, and the cloud channel client is built once and reports its connection state back to the
 * form.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Park_charge.unit;
using Park_charge.inPark;
using Park_charge.outPark;
using Park_charge.plate;
using Park_charge.handTake;
using Park_charge.logs;
using Park_charge.otherEquipment.readCardByInOut;
using Park_charge.otherPay.etc;
using Park_charge.unit.AndroidLCD;
using Park_common.entity;
using Park_common.entity.system;
using Park_common.config;
using Park_common.unit;
using Park_manage_dao.system;
using Park_cameraSDK;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.CaltaVik;
using Park_middleWare;

namespace Park_charge
{
    public partial class Form_BFMain : Form
    {
        /// <summary>
        /// Shared click handler for the shortcut buttons, whose picture and caption both carry the
        /// same Tag text. A sender that is neither a PictureBox nor a Label leaves tag empty, so
        /// nothing is logged or run.
        /// </summary>
        private void myLargeBtn_headBtnClick(object sender, EventArgs e)
        {
            string tag = "";
            if (sender is PictureBox)
            {
                PictureBox pictureBox = sender as PictureBox;
                tag = pictureBox.Tag.ToString();
            }
            else if (sender is Label)
            {
                Label label = sender as Label;
                tag = label.Tag.ToString();
            }
            if (!string.IsNullOrEmpty(tag))
            {
                // Every recognised click is logged with the operator name before it runs, so the
                // run log shows who opened what.
                RunLog.Save("操作者：" + user.userName + "|点击右边的快捷菜单：" + tag);
                switch (tag)
                {
                    case "场内车辆":
                        // Each list dialog is shown modally and disposed as soon as it returns, so
                        // every click builds a fresh form with fresh data.
                        Form_InParkList form_InParkList = new Form_InParkList();
                        form_InParkList.ShowDialog();
                        form_InParkList.Dispose();
                        break;
                    case "进出记录":
                        // When DorveVanOpen is 1, the BF variant of the record list opens in place
                        // of the standard one.
                        if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                        {
                            Form_InOutParkListBF form_InOutParkListBF = new Form_InOutParkListBF();
                            form_InOutParkListBF.ShowDialog();
                            form_InOutParkListBF.Dispose();
                        }
                        else
                        {
                            Form_InOutParkList form_InOutParkList = new Form_InOutParkList();
                            form_InOutParkList.ShowDialog();
                            form_InOutParkList.Dispose();
                        }
                        break;
                    case "月租车辆":
                        Form_PlateList form_PlateList = new Form_PlateList();
                        form_PlateList.ShowDialog();
                        form_PlateList.Dispose();
                        break;
                    case "手工入场":
                        // The 0 passed to the manual entry and exit helpers is the same for both
                        // menu entries.
                        InPark_Hand(0);
                        break;
                    case "手工出场":
                        OutPark_Hand(0);
                        break;
                    case "交班操作":
                        // Handover writes a logout record only when the operator confirms the
                        // prompt and the handover dialog returns OK. Cancelling either step leaves
                        // the session unchanged.
                        if (MessageBox.Show("确定要交班吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The handover dialog receives the session start time as a "yyyy-MM-dd
                            // HH:mm:ss" string, the same format shown in the login-time label.
                            string loginTime = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");
                            Form_Succession form_Succession = new Form_Succession(loginTime);
                            if (form_Succession.ShowDialog() == DialogResult.OK)
                            {
                                LoginLog loginLog = new LoginLog();
                                loginLog.userName = user.userName;
                                loginLog.loginComputer = Dns.GetHostName();
                                // Type 2 with the content "退出系统" is the same record the closing
                                // handler writes, so a handover is logged as a logout.
                                loginLog.loginType = 2;
                                loginLog.loginSystem = "收费系统";
                                loginLog.content = "退出系统";
                                LoginLogDao.Save(loginLog);
                            }
                            form_Succession.Dispose();
                        }
                        break;
                    case "系统注册":
                        // Registration reuses the about button's handler, passing that button as
                        // sender and null event args.
                        myLargeBtn_about_BtnClick(myLargeBtn_about, null);
                        break;
                    case "车牌下载":
                        Form_OfflinePlate form_OfflinePlate = new Form_OfflinePlate();
                        form_OfflinePlate.ShowDialog();
                        form_OfflinePlate.Dispose();
                        break;
                    case "界面缩小":
                        WindowState = FormWindowState.Minimized;
                        break;
                    case "退出系统":
                        // Close raises FormClosing, where the confirmation and password checks can
                        // still cancel the exit.
                        Close();
                        break;
                }
            }
        }

        /// <summary>
        /// 初始化用户
        /// </summary>
        /// <param name="u"></param>
        public void InitUser(User u)
        {
            // Stores the user for the whole session; the menu, handover and closing code all read
            // user.userName from this field.
            user = u;
            groupBox1.Text = "收费金额(元)";
            label_InParkCount.Text = "0.00";

            // Server time is read with the SQL GetDate() query rather than from the local clock,
            // and is used only to seed Config.ini when it has no loginTime.
            user.loginTime = DateTime.Now;
            //时间应该以服务器为准
            String dateTimeNow = DBHelper.ExecuteValue("select GetDate()");
            IniFiles p_Iniso = new IniFiles(Application.StartupPath + "\\Config.ini");//读取文件 

            if (p_Iniso != null && p_Iniso.ExistINIFile())
            {

                String loginTime = p_Iniso.IniReadValue("ParkConfig", "loginTime");
                if (string.IsNullOrEmpty(loginTime))
                {
                    // On the first run, or after the key is cleared, the server time is written to
                    // Config.ini under ParkConfig/loginTime and then used as the parsed value.
                    p_Iniso.IniWriteValue("ParkConfig", "loginTime", dateTimeNow);
                    loginTime = dateTimeNow;
                }
                DateTime l;
                // TryParse ignores failure; an unparsable stored value leaves l at
                // DateTime.MinValue.
                DateTime.TryParse(loginTime, out l);
                user.loginTime = l;
            }
            user.loginTime = DateTime.Now;

            label_userName2.Text = user.userName;
            // The label shows whatever user.loginTime holds at this point, formatted to the
            // second.
            label_loginTime2.Text = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Answering No sets e.Cancel, so the window stays open.
            if (MessageBox.Show("确定要退出系统吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                //密码验证
                bool isPWDOk = true;
                // The password prompt appears only when ParkExitPwdOpen is 1; otherwise isPWDOk
                // stays true and the exit goes ahead.
                if (ParkConfig.ParkExitPwdOpen == 1)
                {
                    isPWDOk = CheckPwd(ParkConfig.ParkExitPwd);
                }

                if (isPWDOk)
                {
                    if (m_IsFullScreen)
                    {
                        // Full-screen mode is left before teardown starts.
                        SetFormFullScreen(false);
                    }
                    //关闭系统
                    LoginLog loginLog = new LoginLog();
                    loginLog.userName = user.userName;
                    loginLog.loginComputer = Dns.GetHostName();
                    loginLog.loginType = 2;
                    loginLog.loginSystem = "收费系统";
                    loginLog.content = "退出系统";
                    LoginLogDao.Save(loginLog);

                    // Teardown runs inside try/finally so the process is killed even if
                    // MyFormClosing throws. Because of the kill, normal form closing never
                    // finishes on this path.
                    try
                    {
                        MyFormClosing();
                    }
                    finally
                    {
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                }
                else
                {
                    // A failed or cancelled password check keeps the window open.
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the password dialog and compares the entry with pwd after ToUpper on both, so
        /// "abc" matches "ABC". A cancelled dialog returns false with no message, and a wrong entry
        /// shows a warning and returns false.
        /// </summary>
        private bool CheckPwd(string pwd)
        {
            Form_Pwd form_Pwd = new Form_Pwd();
            if (form_Pwd.ShowDialog() == DialogResult.OK)
            {
                if (form_Pwd.textBox1.Text.ToUpper() == pwd.ToUpper())
                {
                    form_Pwd.Dispose();
                    return true;
                }
                else
                {
                    MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // The failure path closes and disposes the dialog; the success path above disposes it
            // before returning.
            form_Pwd.Close();
            form_Pwd.Dispose();
            return false;
        }

        /// <summary>
        /// Releases resources in a fixed order: the keyboard hook, the config-gated services,
        /// scheduled jobs, the pay server and the work queues. Next it releases the handles of each
        /// camera, then cleans up the vendor SDKs globally, and last it shuts down the thread pool.
        /// Per-camera handles are closed before the SDK-wide cleanup calls.
        /// </summary>
        private void MyFormClosing()
        {
            StopListen();
            if (ParkConfig.ParkPlate_ControlCard_Open == 1)
            {
                // The ReadCard handler is removed before the card server stops, so no read event
                // reaches the closing form.
                ReadCardServer.onReadCard -= ReadCard;
                ReadCardServer.Stop();
            }
            if (ParkConfig.ParkPlate_RemainSpaceLED_Open == 1)
            {
                otherEquipment.remainSpaceLED.LEDServer.Stop();
            }
            if (ParkConfig.ParkCamera_BigCar_Open == 1)
            {
                otherEquipment.cardetail.CarDetailServer.Stop();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou8_Open == 1)
            {
                otherPay.定制项目.接口8_兰科卡口系统.DingZhi_JieKou8_Upload.Stop();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
            {
                otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.Stop();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou11_Open == 1)
            {
                otherPay.定制项目._2022.接口11_zalrevel.DingZhi_JieKou11_Upload.logout();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
            {
                Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.Stop();
            }

            QuartzBase.StopAll();
            StopPayServer();
            ThreadHardUtil.DisposeQueue();
            ETCUtil.DisposeQueue();
            ThreadInOutUtil.DisposeQueue();
            AndroidLCDUtil.DisposeQueue();
            // The empty finally means an exception in the camera or SDK teardown still goes up to
            // the caller, where the process kill in its finally runs.
            try
            {
                bool hasCaltaVikVZ1000 = false;

                // controlList and the handle arrays share indexes: entry i's handles sit at index
                // i in QYHandles, ICEHandles, VcHandles, DHHandles and the related arrays.
                for (int i = 0; i < controlList.Count; i++)
                {
                    // Type 1 selects between the two QY SDK wrappers by zsc3 (3 uses QYNetSDK2). A
                    // handle below 0 means no connection, and after release it is set to -1.
                    if (controlList[i].cCameraType == 1)//74,72相机或者新项目 74
                    {
                        if (QYHandles[i] >= 0)
                        {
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
                            // Resetting the handle to -1 marks the camera released so a repeated
                            // pass skips it.
                            QYHandles[i] = -1;
                        }
                    }
                    else if (controlList[i].cCameraType == 2)//华夏 新
                    {
                        // Type 2 cameras hold an ICE handle; IntPtr.Zero means nothing to close.
                        if (ICEHandles[i] != IntPtr.Zero)
                        {
                            ipcsdk.ICE_IPCSDK_Close(ICEHandles[i]);
                            ICEHandles[i] = IntPtr.Zero;
                        }

                    }
                    else if (controlList[i].cCameraType == 3)//真实 新
                    {
                        // Any type 3 camera sets this flag, which later gates the Vz SDK cleanup
                        // calls.
                        hasCaltaVikVZ1000 = true;
                        try
                        {
                            // zsc3 of 1 uses the C3 wrapper and zsc3 of 0 the standard one; other
                            // values release nothing. Handles of 0 or below are treated as
                            // unopened.
                            if (controlList[i].zsc3 == 1)//VZ3000
                            {
                                if (VcRealPlayHandles[i] > 0)
                                {
                                    VzClientSDK_C3.VzLPRClient_StopRealPlay(VcRealPlayHandles[i]);
                                }
                                if (VcSerialHandles[i] > 0)
                                {
                                    VzClientSDK_C3.VzLPRClient_SerialStop(VcSerialHandles[i]);
                                }
                                if (VcHandles[i] > 0)
                                {
                                    // The plate callback is cleared before Close, so the SDK holds
                                    // no callback into this form after the handle is gone.
                                    VzClientSDK_C3.VzLPRClient_SetPlateInfoCallBack(VcHandles[i], null, IntPtr.Zero, 0);

                                    VzClientSDK_C3.VzLPRClient_Close(VcHandles[i]);
                                }
                            }
                            else if(controlList[i].zsc3 == 0) //VZ1000
                            {
                                if (VcRealPlayHandles[i] > 0)
                                {
                                    VzClientSDK.VzLPRClient_StopRealPlay(VcRealPlayHandles[i]);
                                }
                                if (VcSerialHandles[i] > 0)
                                {
                                    VzClientSDK.VzLPRClient_SerialStop(VcSerialHandles[i]);
                                }
                                if (VcHandles[i] > 0)
                                {
                                    VzClientSDK.VzLPRClient_SetPlateInfoCallBack(VcHandles[i], null, IntPtr.Zero, 0);

                                    VzClientSDK.VzLPRClient_Close(VcHandles[i]);
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else if (controlList[i].cCameraType == 4)//大华 新
                    {
                        // Type 4 picks the OEM client when zsc3 is 2 and the standard client when
                        // it is 0. Real-play, picture-load and transparent-channel handles are
                        // released before Logout.
                        if (controlList[i].zsc3 == 2)//当前如果是安华OEM 
                        {
                            if (DHHandles[i] != IntPtr.Zero)
                            {
                                if (DHRealPlayHandles[i] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.OEM.NETClient.StopRealPlay(DHRealPlayHandles[i]);
                                    DHRealPlayHandles[i] = IntPtr.Zero;
                                }
                                if (DHanalyzerHandles[i] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.OEM.NETClient.StopLoadPic(DHanalyzerHandles[i]);
                                    DHanalyzerHandles[i] = IntPtr.Zero;
                                }
                                if (DHlTransComChannels[i] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.OEM.NETClient.DestroyTransComChannel(DHlTransComChannels[i]);
                                }
                                Park_cameraSDK.DaHua.OEM.NETClient.Logout(DHHandles[i]);

                                DHHandles[i] = IntPtr.Zero;
                            }
                        }
                        else if (controlList[i].zsc3 == 0)//当前如果是工厂大华 
                        {
                            if (DHHandles[i] != IntPtr.Zero)
                            {
                                if (DHRealPlayHandles[i] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.NETClient.StopRealPlay(DHRealPlayHandles[i]);
                                    DHRealPlayHandles[i] = IntPtr.Zero;
                                }
                                if (DHanalyzerHandles[i] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.NETClient.StopLoadPic(DHanalyzerHandles[i]);
                                    DHanalyzerHandles[i] = IntPtr.Zero;
                                }
                                if (DHlTransComChannels[i] != IntPtr.Zero)
                                {
                                    Park_cameraSDK.DaHua.NETClient.DestroyTransComChannel(DHlTransComChannels[i]);
                                }
                                Park_cameraSDK.DaHua.NETClient.Logout(DHHandles[i]);
                                DHHandles[i] = IntPtr.Zero;
                            }
                        }

                    }

                }



                // isQYNetSDK2 picks which QY library is uninitialised; only one of the two is
                // called.
                if (isQYNetSDK2)
                {
                    QYNetSDK2.Net_UNinit();
                }
                else
                {
                    QYNetSDK.Net_UNinit();
                }


                // Both client libraries are cleaned up whether or not any type 4 camera was
                // configured.
                Park_cameraSDK.DaHua.NETClient.Cleanup();

                Park_cameraSDK.DaHua.OEM.NETClient.Cleanup();



                //华夏ICE
                ipcsdk.ICE_IPCSDK_Fini();

                //海康相机

                if (HKConUtil.HKhander != null && HKConUtil.HKhander.Count > 0)
                {
                    // UnLogin runs only when HKhander holds entries; NET_DVR_Cleanup below runs in
                    // every case.
                    HKConUtil.UnLogin();
                }




                //清空海康
                CHCNetSDK.NET_DVR_Cleanup();


                if (hasCaltaVikVZ1000)
                {
                    //清空真实
                    VzClientSDK.VzLPRClient_Cleanup();
                    VzClientSDK_C3.VzLPRClient_Cleanup();
                }

                //线程池
                int index = 0;
                // Up to three attempts. After a Shutdown that works, IsShuttingdown is true, so
                // the later passes do nothing. An exception is logged and the next pass tries
                // again.
                while (index < 3)
                {
                    try
                    {
                        if (!smartThread.IsShuttingdown)
                        {
                            //线程池
                            smartThread.Shutdown();
                            smartThread.Dispose();

                        }
                    }
                    catch (Exception e)
                    {
                        RunLog.Save("系统退出异常：" + e.Message);
                    }
                    index++;
                }
            }
            finally
            {


            }

        }

        #region 方法
        /// <summary>
        /// Receives keys from the keyboard hook. Digits 0 to 9 (top row only) are appended to
        /// payCode, so keys 1, 2, 3 build "123". Any other key is passed to MyDelegate.onKeyDown
        /// and then payCode is reset, so the accumulated digits are still in payCode while that
        /// delegate runs.
        /// </summary>
        private void Hook_KeyDown(object sender, KeyEventArgs e)
        {

            switch (e.KeyCode)
            {
                case Keys.D0:
                    payCode = payCode + "0";
                    break;
                case Keys.D1:
                    payCode = payCode + "1";
                    break;
                case Keys.D2:
                    payCode = payCode + "2";
                    break;
                case Keys.D3:
                    payCode = payCode + "3";
                    break;
                case Keys.D4:
                    payCode = payCode + "4";
                    break;
                case Keys.D5:
                    payCode = payCode + "5";
                    break;
                case Keys.D6:
                    payCode = payCode + "6";
                    break;
                case Keys.D7:
                    payCode = payCode + "7";
                    break;
                case Keys.D8:
                    payCode = payCode + "8";
                    break;
                case Keys.D9:
                    payCode = payCode + "9";
                    break;
                default:
                    otherPay.common.MyDelegate.onKeyDown?.Invoke(e.KeyCode);
                    payCode = "";
                    break;
            }
        }

        /// <summary>
        /// Keeps the handler in myKeyEventHandeler so StopListen can detach the same delegate
        /// instance.
        /// </summary>
        public void StartListen()
        {
            myKeyEventHandeler = new KeyEventHandler(Hook_KeyDown);
            k_hook.KeyDownEvent += myKeyEventHandeler;//事件处理程序关联。 
            k_hook.Start();
        }

        public void StopListen()
        {
            // The null check means the hook is stopped only if StartListen ran; calling StopListen
            // a second time does nothing.
            if (myKeyEventHandeler != null)
            {
                k_hook.KeyDownEvent -= myKeyEventHandeler;//事件处理程序关联。  
                myKeyEventHandeler = null;
                k_hook.Stop();
            }
        }


        /// <summary>
        /// Maps each cloud channel event to a log line and an app state. The second argument to
        /// onFormSetAppState is always 2 here. Event types not listed are ignored.
        /// </summary>
        private void ChannelEventHandler2(Object sender, PYun.Events.ChannelEventArgs args)
        {
            switch (args.Type)
            {
                case PYun.Events.ChannelEventType.Connected:
                    NetWorkLog.Save("PP云服务端：已连接");
                    onFormSetAppState(AppState.Started, 2);
                    break;
                case PYun.Events.ChannelEventType.Disconnected:
                    NetWorkLog.Save("PP云服务端：未连接");
                    onFormSetAppState(AppState.Stoped, 2);
                    break;
                case PYun.Events.ChannelEventType.Exception:
                    NetWorkLog.Save("PP云服务端：连接异常");
                    onFormSetAppState(AppState.Error, 2);
                    break;
                case PYun.Events.ChannelEventType.Closed://中途关闭通道
                    NetWorkLog.Save("PP云服务端：连接关闭");
                    onFormSetAppState(AppState.Stoped, 2);
                    break;
            }

        }

        /// <summary>
        /// Builds the cloud API client on the first call and returns the same instance afterwards.
        /// Address, port, type, event handler and service handler are read from PPYunInfo only on
        /// that first call.
        /// </summary>
        private PYun.PYunAPI createPYunAPI()
        {
            if (instance == null)
            {
                instance = new PYun.PYunAPI(Park_common.entity.otherPay.ppyun.PPYunInfo.IPAddress, Convert.ToInt32(Park_common.entity.otherPay.ppyun.PPYunInfo.Port));
                instance.Type = Park_common.entity.otherPay.ppyun.PPYunInfo.InstanceType;
                // The channel handler is attached only when the instance is created, so repeated
                // calls do not add it more than once.
                instance.ChannelEventHandler += ChannelEventHandler2;
                instance.ServiceHandler = new Park_charge.otherPay.ppyun.Down_PP();
            }
            return instance;
        }
        #endregion
    }
}
