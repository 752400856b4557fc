/*
 * Runs the main charging window's top-bar and shortcut buttons, its shutdown path and the payment
 * cloud connection. Button handlers open modal forms and dispose each one once ShowDialog returns.
 * The minimize and close paths can ask for the exit password through CheckPwd when the
 * configuration enables it. Closing, restarting and a confirmed handover each save a LoginLog row
 * with loginType 2; closing and restarting then run MyFormClosing, which releases the keyboard
 * hook, services, queues and camera handles kept per controlList index, before the process kills
 * itself. The PYun client is created lazily in the shared instance field and rebuilt by
 * reconnectionPP after a channel error.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Net;
using System.Linq;
using System.Windows.Forms;
using Amib.Threading;
using Park_charge.unit;
using Park_charge.otherPay.ppyun;
using Park_common.entity.control;
using Park_common.config;
using Park_manage_dao.system;
using Park_middleWare;
namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        #region 事件
        /// <summary>
        /// The password is asked only when full-screen mode is configured on and the form is full
        /// screen at that moment. In that case both leaving full screen and minimizing wait for
        /// CheckPwd to succeed. When the form is not full screen it minimizes at once, with no
        /// prompt.
        /// </summary>
        private void myLargeBtn_min_BtnClick(object sender, EventArgs e)
        {
            // canMin starts true, so the password check in the full-screen branch is the only
            // thing that can block minimizing. A wrong or cancelled password leaves it false, and
            // the form stays full screen and is not minimized.
            bool canMin = true;//能否最小化
            if (Park_common.config.ParkConfig.ParkFullOpen == 1 && m_IsFullScreen)
            {
                if (Park_common.config.ParkConfig.ParkExitPwdOpen == 1)
                {
                    canMin = CheckPwd(Park_common.config.ParkConfig.ParkExitPwd);
                }

                if (canMin)
                {
                    SetFormFullScreen(false);
                }
            }

            if (canMin)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Also reached from the shortcut handler, which passes the about button as sender and null
        /// as the args. Neither argument is read here.
        /// </summary>
        private void myLargeBtn_about_BtnClick(object sender, EventArgs e)
        {
            Park_charge.register.Form_SoftDog form = new Park_charge.register.Form_SoftDog();
            form.ShowDialog();
            form.Dispose();
        }

        private void myLargeBtnVersion_BtnClick(object sender, EventArgs e)
        {
            // SQLType 2 stops the update before any process is created. The user gets a message
            // box, and the updater is not launched.
            if (Park_common.config.DatabaseConfig.SQLType == 2)
            {
                System.Windows.Forms.MessageBox.Show("免安装的数据库不支持升级");
                return;
            }

            System.Diagnostics.Process process = new System.Diagnostics.Process();

            try
            {
                // The updater runs as a separate process from the application folder. It is not
                // waited on, so this handler returns right after Start. A failed start, such as a
                // missing executable, is only logged.
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = Application.StartupPath + "\\软件更新.exe";
                process.StartInfo.CreateNoWindow = true;
                process.Start();
            }
            catch (Exception ex2)
            {
                Park_common.logs.Log.Error("调用软件更新.exe异常：" + ex2.Message);
            }
        }

        /// <summary>
        /// 重新登录...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myLargeBtn_login_BtnClick(object sender, EventArgs e)
        {
            // Only a Yes answer continues. It logs a restart entry, releases resources through
            // MyFormClosing, launches a new copy of the executable and then kills the current
            // process. Because the process is killed rather than closed, Form_XJMain_FormClosing
            // and its confirmation prompt never run on this path.
            if (MessageBox.Show("确定要重新登录吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                //释放资源
                Park_common.entity.system.LoginLog loginLog = new Park_common.entity.system.LoginLog();
                loginLog.userName = user.userName;
                loginLog.loginComputer = Dns.GetHostName();
                loginLog.loginType = 2;
                loginLog.loginSystem = "收费系统";
                loginLog.content = "重启系统";
                LoginLogDao.Save(loginLog);

                MyFormClosing();

                // The new instance starts before the kill, so both processes exist for a moment.
                // By then MyFormClosing has already released the hook, services and camera
                // handles.
                System.Diagnostics.Process.Start(Application.ExecutablePath);
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }
        #endregion

        #region 方法
        //界面的快捷按钮操作事件...
        private void myLargeBtn_headBtnClick(object sender, EventArgs e)
        {
            // tag stays empty when sender is neither a PictureBox nor a Label. The empty-string
            // check below then makes the click do nothing.
            string tag = "";

            if (sender is PictureBox)
            {
                PictureBox pb = sender as PictureBox;
                tag = pb.Tag.ToString();
            }
            else if (sender is Label)
            {
                Label lb = sender as Label;
                tag = lb.Tag.ToString();
            }

            if (!string.IsNullOrEmpty(tag))
            {
                // The click is logged with the operator name before the switch. A tag that matches
                // no case is logged and has no other effect.
                logs.RunLog.Save("操作者：" + user.userName + "|点击右边的快捷菜单：" + tag);

                switch (tag)
                {
                    // Each form-opening case shows its form modally and disposes it after it
                    // closes. The main window stays blocked until that dialog returns.
                    case "超时车辆":
                        Park_charge.inPark.Form_InParkList49 formInParkList49 = new Park_charge.inPark.Form_InParkList49();
                        formInParkList49.ShowDialog();
                        formInParkList49.Dispose();
                        break;
                    case "场内车辆":
                        Park_charge.inPark.Form_InParkList formInParkList = new Park_charge.inPark.Form_InParkList();
                        formInParkList.ShowDialog();
                        formInParkList.Dispose();
                        break;
                    case "进出记录":
                        // Which in/out record form opens is decided by the configuration flag at
                        // click time. Value 1 selects the BF variant; any other value selects the
                        // standard list.
                        if (Park_common.config.ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                        {
                            Park_charge.outPark.Form_InOutParkListBF formListBF = new Park_charge.outPark.Form_InOutParkListBF();
                            formListBF.ShowDialog();
                            formListBF.Dispose();
                        }
                        else
                        {
                            Park_charge.outPark.Form_InOutParkList formList = new Park_charge.outPark.Form_InOutParkList();
                            formList.ShowDialog();
                            formList.Dispose();
                        }
                        break;
                    // Both tags fall through to one case and open the same plate list form.
                    case "内部车辆":
                    case "月租车辆":
                        Park_charge.plate.Form_PlateList formPlate = new Park_charge.plate.Form_PlateList();
                        formPlate.ShowDialog();
                        formPlate.Dispose();
                        break;
                    case "手工入场":
                        InPark_Hand(0);
                        break;
                    case "手工出场":
                        OutPark_Hand(0);
                        break;
                    case "交班操作":
                        // The succession form receives the login time as a formatted string. An
                        // exit entry is logged only when that form returns OK. The main window is
                        // neither closed nor restarted here, whatever the result.
                        if (MessageBox.Show("确定要交班吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string loginTime = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");
                            Park_charge.handTake.Form_Succession form = new Park_charge.handTake.Form_Succession(loginTime);
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                Park_common.entity.system.LoginLog loginLog = new Park_common.entity.system.LoginLog();
                                loginLog.userName = user.userName;
                                loginLog.loginComputer = Dns.GetHostName();
                                loginLog.loginType = 2;
                                loginLog.loginSystem = "收费系统";
                                loginLog.content = "退出系统";
                                LoginLogDao.Save(loginLog);
                            }
                            form.Dispose();
                        }
                        break;
                    case "系统注册":
                        // Delegates to the about button handler, so this shortcut opens the same
                        // registration dialog.
                        myLargeBtn_about_BtnClick(myLargeBtn_about, null);
                        break;
                    case "车牌下载":
                        Park_charge.plate.Form_OfflinePlate formOfflinePlate = new Park_charge.plate.Form_OfflinePlate();
                        formOfflinePlate.ShowDialog();
                        formOfflinePlate.Dispose();
                        break;
                    case "界面缩小":
                        // Unlike the top minimize button, this shortcut neither leaves full screen
                        // nor asks for the exit password.
                        this.WindowState = FormWindowState.Minimized;
                        break;
                    case "退出系统":
                        // Close raises Form_XJMain_FormClosing, so the exit confirmation and the
                        // optional password apply to this shortcut as well.
                        this.Close();
                        break;
                }
            }
        }

        /// <summary>
        /// 初始化当前用户
        /// </summary>
        /// <param name="u"></param>
        public void InitUser(Park_common.entity.User u)
        {
            // The user is stored in the form field, which the logging and handover code read
            // later.
            user = u;
            user.loginTime = System.DateTime.Now;

            // curTime is the database server's current time as text. It is used only to seed the
            // ini key when that key is empty.
            string curTime = Park_common.unit.DBHelper.ExecuteValue("select GetDate()");

            Park_common.unit.IniFiles ini = new Park_common.unit.IniFiles(Application.StartupPath + "\\Config.ini");
            // The ini block runs only when Config.ini exists. Without the file, the loginTime key
            // is neither read nor written.
            if (ini != null && ini.ExistINIFile())
            {
                string iniLoginTime = ini.IniReadValue("ParkConfig", "loginTime");
                if (string.IsNullOrEmpty(iniLoginTime))
                {
                    // An empty loginTime key is filled with the server time, so later calls find a
                    // value in it.
                    ini.IniWriteValue("ParkConfig", "loginTime", curTime);
                    iniLoginTime = curTime;
                }

                DateTime t;
                // If parsing fails, t is left as DateTime.MinValue and no exception is thrown.
                DateTime.TryParse(iniLoginTime, out t);
                user.loginTime = t;
            }
            // The login time that is kept and displayed is the local clock at the moment of this
            // call.
            user.loginTime = System.DateTime.Now;

            label_userName2.Text = user.userName;
            label_loginTime2.Text = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");

            string loginTime = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Each close request that raises FormClosing asks for confirmation first. Answering No, or
        /// failing the exit password, sets e.Cancel and the window stays open. After success the
        /// form leaves full screen, stops the optional LCD services, logs the exit, notifies
        /// interface 25 when it is enabled, releases resources and kills the process.
        /// </summary>
        private void Form_XJMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult res = MessageBox.Show("确定要退出系统吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res.Equals(System.Windows.Forms.DialogResult.Yes))
            {
                bool canClosed = true;//能否退出
                if (Park_common.config.ParkConfig.ParkExitPwdOpen == 1)
                {
                    canClosed = CheckPwd(Park_common.config.ParkConfig.ParkExitPwd);
                }

                if (canClosed)
                {
                    if (m_IsFullScreen)
                    {
                        SetFormFullScreen(false);
                    }

                    // For the second LCD option, the queue is disposed before UnInit, and the HTTP
                    // server is stopped last.
                    if (Park_common.config.ParkConfig.ParkLCD_android2_Open == 1)
                    {
                        Park_charge.unit.AndroidLCD.AndroidLCDUtil2.DisposeQueue();
                        Park_charge.unit.AndroidLCD.AndroidLCDUtil2.UnInit();

                        Park_charge.unit.AndroidLCD.HttpServerUtil.Stop();
                    }

                    Park_common.entity.system.LoginLog loginLog = new Park_common.entity.system.LoginLog();
                    loginLog.userName = user.userName;
                    loginLog.loginComputer = Dns.GetHostName();
                    loginLog.loginType = 2;
                    loginLog.loginSystem = "收费系统";
                    loginLog.content = "退出系统";
                    LoginLogDao.Save(loginLog);

                    if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1)
                    {
                        otherPay.定制项目._2022.接口25_河南新乡城管监管平台.DingZhi_JieKou25_Upload.parklotUserLoginout(user.userName, 1);
                    }

                    // The finally block makes Kill run even when MyFormClosing throws. The process
                    // then ends before any such exception reaches the caller.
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
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 验证密码...
        /// </summary>
        private bool CheckPwd(string pwd)
        {
            // Returns true only when the dialog returns OK and the typed text equals pwd after
            // ToUpper on both sides, so "abc" matches "ABC". A cancelled dialog returns false with
            // no message. pwd must be non-null, because ToUpper is called on it.
            Park_charge.unit.Form_Pwd formPwd = new Park_charge.unit.Form_Pwd();
            if (formPwd.ShowDialog() == DialogResult.OK)
            {
                if (formPwd.textBox1.Text.ToUpper() == pwd.ToUpper())
                {
                    // On success, the password form is released before returning.
                    formPwd.Dispose();
                    return true;
                }
                else
                {
                    MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // The form is closed and released here on the failure paths.
            formPwd.Close();
            formPwd.Dispose();
            return false;
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        private void MyFormClosing()
        {
            // Called on both the close path and the restart path, just before the process is
            // killed. Each optional device server or interface is stopped only when its own
            // configuration flag is 1. The payment server and the worker queues go next, then the
            // camera handles for each control, then the camera SDK libraries, and finally
            // smartThread. The keyboard hook is removed first.
            StopListen();

            #region 门禁读卡器

            if (Park_common.config.ParkConfig.ParkPlate_ControlCard_Open == 1)
            {
                // The ReadCard handler is detached before the card server is stopped.
                Park_charge.otherEquipment.readCardByInOut.ReadCardServer.onReadCard -= new Park_charge.otherEquipment.readCardByInOut.ReadCardServer.DReadCard(this.ReadCard);
                Park_charge.otherEquipment.readCardByInOut.ReadCardServer.Stop();
            }
            #endregion

            #region 剩余车位LED
            if (Park_common.config.ParkConfig.ParkPlate_RemainSpaceLED_Open == 1)
            {
                Park_charge.otherEquipment.remainSpaceLED.LEDServer.Stop();
            }
            #endregion

            #region PC向中控提供的Socket服务
            // The panel UDP server and the scheduled jobs are stopped unconditionally, whatever
            // the configuration.
            PanelUdpServer.Stop();
            #endregion

            #region 定时任务

            QuartzBase.StopAll();
            #endregion

            #region 大车场景检测
            if (Park_common.config.ParkConfig.ParkCamera_BigCar_Open == 1)
            {
                otherEquipment.cardetail.CarDetailServer.Stop();
            }
            #endregion

            #region 兰科卡口系统
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_Open == 1)
            {
                Park_charge.otherPay.定制项目.接口8_兰科卡口系统.DingZhi_JieKou8_Upload.Stop();
            }
            #endregion

            #region 吉林省平台
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
            {
                Park_charge.otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.Stop();
            }
            #endregion

            #region 接口11
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou11_Open == 1)
            {
                Park_charge.otherPay.定制项目._2022.接口11_zalrevel.DingZhi_JieKou11_Upload.logout();
            }
            #endregion

            #region 全友家居
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
            {
                Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.Stop();
            }
            #endregion

            #region 涂鸦智慧社区对接
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou28_Open == 1)
            {
                Park_charge.otherPay.定制项目._2022.接口28_涂鸦智慧社区对接.DingZhi_JieKou28_Down.Stop();
            }
            #endregion

            #region 铁运货场对接
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1)
            {
                Park_charge.otherPay.定制项目._2023.接口43_铁运货场对接.DingZhi_JieKou43_Down.Stop();
            }
            #endregion


            #region 车辆授权接口
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou45_Open == 1)
            {
                Park_charge.otherPay.定制项目._2023.接口45_车辆授权接口.DingZhi_JieKou45_Down.Stop();
            }
            #endregion

            #region 日照临港闸口对接
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1)
            {
                Park_charge.otherPay.定制项目._2023.接口44_日照临港闸口对接.DingZhi_JieKou44_Down.UnConnection();
            }
            #endregion

            #region 链泊科技
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1)
            {
                Park_charge.otherPay.定制项目._2023.接口51_链泊云上传.DingZhi_JieKou51_Upload.DisposeQueue();
            }
            #endregion

            #region TCP接口对接(selvatix）
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1)
            {
                // Interface 52 needs both the open flag and a non-empty server IP before the TCP
                // disconnect is attempted.
                if (!string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou52_serverIP))
                {
                    Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台.DingZhi_JieKou52_TCP.UnConnection();
                }
            }
            #endregion

            #region 局域网接口服务
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou54_Open == 1)
            {
                Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口.DingZhi_JieKou54_Down.Stop();
            }
            #endregion

            #region 无锡智慧停车
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
            {
                Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车.DingZhi_JieKou55_Upload.DisposeQueue();
            }
            #endregion

            #region 利德铁路货场门控接口
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1)
            {
                // Interface 60 has two parts. Its down service is stopped first, then its upload
                // connection is closed.
                Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Down.Stop();
                Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Upload.UnConnection();
            }
            #endregion

            // The payment server is stopped before the worker queues are disposed.
            StopPayServer();

            ThreadHardUtil.DisposeQueue();
            otherPay.etc.ETCUtil.DisposeQueue();
            Park_charge.unit.ThreadInOutUtil.DisposeQueue();
            Park_charge.unit.AndroidLCD.AndroidLCDUtil.DisposeQueue();
            Park_charge.otherPay.PayMsgThread.DisposeQueue();

            try
            {
                bool has3 = false;
                // Index i into controlList also indexes every per-camera handle array used below.
                // Those arrays must therefore be at least as long as controlList. cCameraType
                // decides which arrays are released for each control; types not listed are
                // skipped.
                for (int i = 0; i < controlList.Count; i++)
                {
                    if (controlList[i].cCameraType == 1)
                    {
                        #region 铨亿
                        // In QYHandles, -1 means not logged in. Each released slot is reset to -1,
                        // so a second pass over the list skips it.
                        if (QYHandles[i] >= 0)//用户是否已经登录
                        {
                            // zsc3 3 selects QYNetSDK2; any other value selects QYNetSDK. Both
                            // follow the same order: stop video, disconnect, then delete the
                            // camera.
                            if (controlList[i].zsc3 == 3)//协议3
                            {
                                //停止预览和断开设备
                                Park_cameraSDK.GallaRo.QYNetSDK2.Net_StopVideo(QYHandles[i]);

                                //断开连接
                                Park_cameraSDK.GallaRo.QYNetSDK2.Net_DisConnCamera(QYHandles[i]);
                                Park_cameraSDK.GallaRo.QYNetSDK2.Net_DelCamera(QYHandles[i]);
                            }
                            else
                            {
                                //停止预览和断开设备
                                Park_cameraSDK.GallaRo.QYNetSDK.Net_StopVideo(QYHandles[i]);

                                //断开连接
                                Park_cameraSDK.GallaRo.QYNetSDK.Net_DisConnCamera(QYHandles[i]);
                                Park_cameraSDK.GallaRo.QYNetSDK.Net_DelCamera(QYHandles[i]);
                            }
                            QYHandles[i] = -1;
                        }
                        #endregion
                    }
                    else if (controlList[i].cCameraType == 2)
                    {

                        #region 华夏翔创
                        // In ICEHandles, IntPtr.Zero means no open handle. The user app is closed
                        // first, and only when the HX LCD option is on. The camera handle is then
                        // closed and the slot zeroed.
                        if (ICEHandles[i] != IntPtr.Zero)
                        {
                            if (Park_common.config.ParkConfig.ParkLCD_OpenHXLCD == 1)
                            {
                                Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_CloseUserApp(ICEHandles[i]);
                            }
                            Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Close(ICEHandles[i]);

                            ICEHandles[i] = IntPtr.Zero;
                        }
                        #endregion

                    }
                    else if (controlList[i].cCameraType == 3)
                    {
                        #region 臻识
                        // has3 records that at least one type 3 control exists, so both Vz SDK
                        // cleanups run once after the loop. Any exception in this block is
                        // swallowed, so the remaining controls are still released.
                        has3 = true;
                        try
                        {
                            // zsc3 1 uses VzClientSDK_C3, zsc3 0 uses VzClientSDK, and any other
                            // value releases nothing. Only handles above 0 count as open. The
                            // plate callback is cleared with a null delegate before the client is
                            // closed.
                            if (controlList[i].zsc3 == 1)
                            {
                                if (VcRealPlayHandles[i] > 0)
                                {
                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_StopRealPlay(VcRealPlayHandles[i]);
                                }
                                if (VcSerialHandles[i] > 0)
                                {
                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SerialStop(VcSerialHandles[i]);
                                }
                                if (VcHandles[i] > 0)
                                {
                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetPlateInfoCallBack(VcHandles[i], null, IntPtr.Zero, 0);
                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Close(VcHandles[i]);
                                }
                            }
                            else if (controlList[i].zsc3 == 0)
                            {
                                if (VcRealPlayHandles[i] > 0)
                                {
                                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_StopRealPlay(VcRealPlayHandles[i]);
                                }
                                if (VcSerialHandles[i] > 0)
                                {
                                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SerialStop(VcSerialHandles[i]);
                                }
                                if (VcHandles[i] > 0)
                                {
                                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetPlateInfoCallBack(VcHandles[i], null, IntPtr.Zero, 0);
                                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Close(VcHandles[i]);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        #endregion
                    }
                    else if (controlList[i].cCameraType == 4)
                    {
                        #region 大华相机
                        // zsc3 2 uses the OEM NETClient, zsc3 0 the standard NETClient, and other
                        // values release nothing. Real-play and analyzer handles are stopped and
                        // zeroed, and the transparent COM channel is destroyed, all before Logout.
                        if (controlList[i].zsc3 == 2)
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
                        else if (controlList[i].zsc3 == 0)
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
                        #endregion

                    }
                    else if (controlList[i].cCameraType == 8)
                    {
                        #region 海康

                        // The HK arrays use -1 as empty. Release order is alarm channel, real
                        // play, serial link and finally the login handle. Each slot is reset to -1
                        // after it is released.
                        if (HKCHCAlarmChan_V41s[i] >= 0)
                        {
                            Park_cameraSDK.CHCNetSDK.NET_DVR_CloseAlarmChan_V30(HKCHCAlarmChan_V41s[i]);
                            HKCHCAlarmChan_V41s[i] = -1;
                        }

                        if (HKRealPlayHandles[i] >= 0)
                        {
                            Park_cameraSDK.CHCNetSDK.NET_DVR_StopRealPlay(HKRealPlayHandles[i]);
                            HKRealPlayHandles[i] = -1;
                        }

                        if (HKCHClSerialHandles[i] >= 0)
                        {
                            Park_cameraSDK.CHCNetSDK.NET_DVR_SerialStop(HKCHClSerialHandles[i]);
                            HKCHClSerialHandles[i] = -1;
                        }

                        if (HKHandles[i] >= 0)
                        {
                            Park_cameraSDK.CHCNetSDK.NET_DVR_Logout(HKHandles[i]);
                            HKHandles[i] = -1;
                        }
                        #endregion
                    }
                }

                // isQYNetSDK2 picks which single Q library is uninitialised; the other one is left
                // untouched.
                if (isQYNetSDK2)
                {
                    //停止SDK2服务网络库
                    Park_cameraSDK.GallaRo.QYNetSDK2.Net_UNinit();
                }
                else
                {
                    //停止SDK服务网络库
                    Park_cameraSDK.GallaRo.QYNetSDK.Net_UNinit();
                }

                //大华相机...
                Park_cameraSDK.DaHua.NETClient.Cleanup();
                Park_cameraSDK.DaHua.OEM.NETClient.Cleanup();

                //华夏翔创相机...
                Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Fini();

                // UnLogin runs only when HKConUtil holds at least one entry in HKhander. A null or
                // empty collection skips it.
                if (HKConUtil.HKhander != null && HKConUtil.HKhander.Count > 0)
                {
                    HKConUtil.UnLogin();
                }

                //海康相机注销...
                Park_cameraSDK.CHCNetSDK.NET_DVR_Cleanup();

                // The Vz libraries are cleaned up only when some control was camera type 3.
                if (has3)
                {
                    //注销臻识监听
                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_Cleanup();
                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_Cleanup();
                }

                //海康相机注销...
                Park_cameraSDK.CHCNetSDK.NET_DVR_Cleanup();

                // Each of the three passes shuts down and disposes smartThread only when it is not
                // already shutting down. After one successful pass, the later passes do nothing.
                // An exception in a pass is logged, and the next pass tries again.
                for (int i = 0; i < 3; i++)
                {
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
                        Park_charge.logs.RunLog.Save("系统退出异常：" + ex.Message);
                    }
                }
            }
            finally
            {

            }
        }

        //按键时响应
        private void Hook_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the top-row digit keys D0 to D9 append to the static payCode; number-pad keys
            // fall to the default branch. For example, D1, D2, D3 then Enter builds "123". Enter
            // is then passed to onKeyDown, which can still read "123", because the reset follows
            // the invocation.
            switch (e.KeyCode)
            {
                case Keys.D0://0

                    Form_XJMain.payCode += "0";
                    break;
                case Keys.D1://1
                    Form_XJMain.payCode += "1";
                    break;
                case Keys.D2://2
                    Form_XJMain.payCode += "2";
                    break;
                case Keys.D3://3
                    Form_XJMain.payCode += "3";
                    break;
                case Keys.D4://4
                    Form_XJMain.payCode += "4";
                    break;
                case Keys.D5://5
                    Form_XJMain.payCode += "5";
                    break;
                case Keys.D6://6
                    Form_XJMain.payCode += "6";
                    break;
                case Keys.D7://7
                    Form_XJMain.payCode += "7";
                    break;
                case Keys.D8://8
                    Form_XJMain.payCode += "8";
                    break;
                case Keys.D9://9
                    Form_XJMain.payCode += "9";
                    break;
                default:
                    //增加代理，当支付宝面对付扫码枪不输入数字调用
                    if (Park_charge.otherPay.common.MyDelegate.onKeyDown != null)
                    {
                        Park_charge.otherPay.common.MyDelegate.onKeyDown.Invoke(e.KeyCode);
                    }
                    // payCode is cleared after every key that is not a digit.
                    Form_XJMain.payCode = "";
                    break;
            }
        }

        public void StartListen()
        {
            // The delegate is kept in myKeyEventHandeler so that StopListen can remove exactly the
            // same instance later.
            myKeyEventHandeler = new KeyEventHandler(Hook_KeyDown);
            k_hook.KeyDownEvent += myKeyEventHandeler;//监听键盘事件

            k_hook.Start();//安装键盘勾子
        }

        public void StopListen()
        {
            //关程序时调用卸载键盘勾子
            if (myKeyEventHandeler != null)
            {
                k_hook.KeyDownEvent -= myKeyEventHandeler;//取消按键事件
                myKeyEventHandeler = null;
                k_hook.Stop();//关闭键盘勾子
            }
        }

        #region 支付配置
        private PYun.PYunAPI createPYunAPI()
        {
            // Creates the client only when instance is null, using the address and the port
            // converted by Convert.ToInt32; a non-numeric port throws here. The channel event
            // subscription and the service handler are attached only at creation, so each new
            // client gets exactly one subscription.
            if (instance == null)
            {
                instance = new PYun.PYunAPI(Park_common.entity.otherPay.ppyun.PPYunInfo.IPAddress, Convert.ToInt32(Park_common.entity.otherPay.ppyun.PPYunInfo.Port));
                instance.Type = Park_common.entity.otherPay.ppyun.PPYunInfo.InstanceType;
                instance.ChannelEventHandler += ChannelEventHandler2;
                instance.ServiceHandler = new Park_charge.otherPay.ppyun.Down_PP();
            }
            return instance;
        }

        private void ChannelEventHandler2(object sender, PYun.Events.ChannelEventArgs args)
        {
            // Each channel event is logged and reported through onFormSetAppState with 2 as the
            // second argument. Only Error also starts a reconnection attempt.
            switch (args.Type)
            {
                case PYun.Events.ChannelEventType.Connected:
                    logs.NetWorkLog.Save("PP云服务端：已连接");

                    #region 计算二维码地址
                    // With GetQrCodeState set to 1, each connect rebuilds a QR URL for every
                    // control row whose cCameraState is not 3. The URL is saved to the database
                    // and also to the matching in-memory control.
                    if (Park_common.config.ParkConfig.GetQrCodeState == 1)
                    {//自动获取通道已开启，则马上执行一次通道的生成
                        DataTable dt = null;
                        try
                        {
                            // A failed query is swallowed and leaves dt null, so no QR URL is
                            // rebuilt for this connect.
                            dt = Park_common.unit.DBHelper.ExecuteDataTable("select id,cNumber,cIOType from V_Park_Control where cCameraState<>3");
                        }
                        catch (Exception)
                        {
                        }

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                long controlNum;
                                // A failed TryParse leaves the value at 0. A 0 ioType then takes
                                // the exit branch below.
                                long.TryParse(dt.Rows[i]["cNumber"].ToString(), out controlNum);
                                long controlId;
                                long.TryParse(dt.Rows[i]["id"].ToString(), out controlId);
                                int ioType;
                                int.TryParse(dt.Rows[i]["cIOType"].ToString(), out ioType);

                                // infoI stays -1 when no in-memory control has the same cNumber
                                // and a state other than 3. In that case only the database row is
                                // updated.
                                int infoI = -1;
                                for (int j = 0; j < controlList.Count; j++)
                                {
                                    if (controlList[j].cNumber==controlNum&&controlList[j].cCameraState!=3)
                                    {
                                        infoI = j;
                                        break;
                                    }
                                }

                                string qrCodeUrl = "";
                                // inPay holds this control's inControlPayCharge setting. Any value
                                // other than 1 leaves the gate's ioType unchanged.
                                int inPay = Park_common.unit.DBHelper.ExecuteScalar("select inControlPayCharge from Sys_Park_Control_Other o,Sys_Park_Control c  where o.controlId=c.id and c.id=" + controlId + " and c.cCameraState<>3");

                                // An entry gate with inPay 1 is treated as an exit, so it gets the
                                // billing URL. For example, ioType 1 with inPay 1 becomes ioType
                                // 2, and the else branch builds the billing address.
                                if (ioType == 1 && inPay == 1)
                                {//支付进道闸关闭进场摄像机上传计费的设置
                                    ioType = 2;
                                }

                                if (ioType == 1)
                                {//进闸
                                    qrCodeUrl = "https://qr.4pyun.com/parking?req=noplate&park_uuid=" + Park_common.entity.otherPay.ppyun.PPYunInfo.ParkID + "&gate_id=" + controlNum;
                                }
                                else
                                {//出闸
                                    qrCodeUrl = "https://qr.4pyun.com/parking?req=billing&park_uuid=" + Park_common.entity.otherPay.ppyun.PPYunInfo.ParkID + "&gate_id=" + controlNum;
                                }

                                // Single quotes in the URL are doubled before it goes into the SQL
                                // literal.
                                Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_Control set qrCodeUrl='" + qrCodeUrl.Replace("'", "''") + "' where id=" + controlId);

                                if (infoI >= 0)
                                {
                                    controlList[infoI].qrCodeUrl = qrCodeUrl;
                                }
                            }
                        }
                    }
                    #endregion

                    // The application state is reported as started only after the QR URLs have
                    // been refreshed.
                    onFormSetAppState(AppState.Started, 2);
                    break;
                case PYun.Events.ChannelEventType.Disconnected:
                    logs.NetWorkLog.Save("PP云服务端：未连接");
                    onFormSetAppState(AppState.Stoped, 2);
                    break;
                case PYun.Events.ChannelEventType.Error:
                    logs.NetWorkLog.Save("PP云服务端：连接异常");
                    onFormSetAppState(AppState.Error, 2);
                    reconnectionPP();
                    break;
                case PYun.Events.ChannelEventType.Closed:
                    logs.NetWorkLog.Save("PP云服务端：连接关闭");
                    onFormSetAppState(AppState.Stoped, 2);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 断开后重新连接
        /// </summary>
        private void reconnectionPP()
        {
            // Runs when no attempt has been made yet, or when at least 10 seconds have passed
            // since the last one. The timestamp is set before trying, so a failed attempt also
            // starts a new window. For example, errors at 0, 4 and 12 seconds give attempts at 0
            // and 12.
            if (reconnectionPPTime == DateTime.MinValue || (DateTime.Now - reconnectionPPTime).TotalSeconds >= 10)
            {
                reconnectionPPTime = DateTime.Now;

                try
                {
                    logs.NetWorkLog.Save("PP云服务端：开始重新连接...");

                    //先停止
                    instance = createPYunAPI();
                    instance.Shutdown();
                    instance = null;

                    //再开启
                    instance = createPYunAPI();
                    instance.Startup(Park_common.entity.otherPay.ppyun.PPYunInfo.ParkID, Park_common.entity.otherPay.ppyun.PPYunInfo.AppSecret);
                }
                catch (Exception ex)
                {
                    logs.NetWorkLog.Save("PP云服务端：重新连接异常：" + ex.Message);
                }
            }
        }
        #endregion
        #endregion
    }
}
