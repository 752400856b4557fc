/*
 * Implements the operator actions of the main charging window: the per-lane 常关 command, manual
 * entry and exit, the header shortcut menu, minimize, update, registration, restart and exit. The
 * 常关 command, manual entry and manual exit all call ICECapture, which picks a camera SDK by the
 * lane's cCameraType (and zsc3) and returns the path of a snapshot. Manual entry and exit then
 * build a PlateInfo and hand it to ReceivePlate. The static user, filled by InitUser, supplies the
 * operator name for the run and login logs. Exit, and minimizing out of full screen, may ask for
 * the exit password through CheckPwd; exit and restart call MyFormClosing and then kill the
 * process.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using Park_charge.handInOut;
using Park_charge.handTake;
using Park_charge.inPark;
using Park_charge.logs;
using Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台;
using Park_charge.outPark;
using Park_charge.register;
using Park_charge.unit;
using Park_charge.unit.AndroidLCD;
using Park_charge_dao.other;
using Park_common;
using Park_common.config;
using Park_common.dao;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.system;
using Park_common.unit;
using Park_common.logs;
using Park_LargeBtn;
using Park_manage_dao.park;
using Park_manage_dao.system;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_Main : Form
    {

        #region  全局变量

        //员工信息
        public static User user = new User();
        #endregion
        #region  按钮动作
            #region 常关按钮
        /// <summary>
        /// Runs the 常关 command for one lane in four steps: an optional time-window permission
        /// check, a Yes/No confirmation, a per-brand connection check, and then a snapshot followed
        /// by the hardware message and two log records.
        /// </summary>
        private void smallBtn_CG(int index)
        {
            //判断权限
            string checkStr = CommonDao.getCommonValue("openGate_timeCheck", 51000, user.id.ToString());
            // The time-window check runs only when the openGate_timeCheck value for this user is
            // exactly "1". Any other value, including null, skips it.
            if ("1".Equals(checkStr))
            {
                //是否在时间段内
                DateTime current = DateTime.Now;

                string time1BeginText = CommonDao.getCommonValue("openGate_time1beginTime", 51000, user.id.ToString());
                string time1EndText = CommonDao.getCommonValue("openGate_time1endTime", 51000, user.id.ToString());
                // Each bound is today's date joined to the configured time text. If that text is
                // missing or cannot be parsed, TryParse leaves the bound at DateTime.MinValue.
                DateTime.TryParse(current.ToString("yyyy-MM-dd") + " " + time1BeginText, out DateTime time1Begin);
                DateTime.TryParse(current.ToString("yyyy-MM-dd") + " " + time1EndText, out DateTime time1End);

                string time2BeginText = CommonDao.getCommonValue("openGate_time2beginTime", 51000, user.id.ToString());
                string time2EndText = CommonDao.getCommonValue("openGate_time2endTime", 51000, user.id.ToString());
                DateTime.TryParse(current.ToString("yyyy-MM-dd") + " " + time2BeginText, out DateTime time2Begin);
                DateTime.TryParse(current.ToString("yyyy-MM-dd") + " " + time2EndText, out DateTime time2End);

                bool ctrue = false;
                // A window counts only when its end is after its begin. With 08:00–12:00 at 10:30,
                // the action is allowed. A 22:00–06:00 window has its end before its begin, so it
                // never matches. When both bounds stay at MinValue, the window is ignored.
                if(time1End > time1Begin && (current >= time1Begin && current <= time1End))
                {
                    ctrue = true;
                }
                if (time2End > time2Begin && (current >= time2Begin && current <= time2End))
                {
                     ctrue = true;
                }

                // If neither window matched, the operator is refused here, before the confirmation
                // dialog is shown.
                if(!ctrue)
                {
                    MessageBox.Show("当前时段无权操作开关闸！");
                    return;
                }
            }


            DialogResult DR = MessageBox.Show("确定要关闭车队模式吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (DR.Equals(DialogResult.Yes))
            {
                // For a negative index or a lane whose controlType is 1, the confirmed action does
                // nothing and shows no message.
                if (index >= 0 && controlList[index].controlType != 1)
                {
                    if (index >= 0)
                    {
                        bool isConnect = false;
                        // Each camera brand marks "connected" differently: Gallaro and Hikvision
                        // handles count from zero (>= 0), Uniview and Dan'a handles must be
                        // positive (> 0), and the IntPtr brands must be non-zero. An unlisted
                        // cCameraType leaves isConnect false and shows the not-connected message.
                        if (controlList[index].cCameraType == 1)
                        {
                            if (QYHandles[index] >= 0)
                            {
                                isConnect = true;
                            }
                        }
                        else if (controlList[index].cCameraType == 2)
                        {
                            if (ICEHandles[index] != IntPtr.Zero)
                            {
                                isConnect = true;
                            }
                        }
                        else if (controlList[index].cCameraType == 3)
                        {
                            if (VcHandles[index] > 0)
                            {
                                isConnect = true;
                            }

                        }
                        else if (controlList[index].cCameraType == 4)
                        {
                            if (DHHandles[index] != IntPtr.Zero)
                            {
                                isConnect = true;
                            }
                        }
                        else if (controlList[index].cCameraType == 8)
                        {
                            if (HKHandles[index] >= 0)
                            {
                                isConnect = true;
                            }
                        }
                        else if (controlList[index].cCameraType == 11)
                        {
                            if (DAHandles[index] > 0)
                            {
                                isConnect = true;
                            }
                        }
                        else if (controlList[index].cCameraType == 12)
                        {
                            if (XLTHandles[index] != IntPtr.Zero)
                            {
                                isConnect = true;
                            }
                        }
                      
                        // The snapshot is taken first so that its path can be stored in the
                        // brake-operation record. The 常关 message goes to the lane through
                        // ThreadHardUtil, and then a run log entry and a SaveBrakeOpLog entry of
                        // type 管理员开闸 are written.
                        if (isConnect)
                        {
                   
                            // ICECapture can return null, or a path for which no image was
                            // written. The value goes into the brake log unchanged.
                            string imgUrl = ICECapture(index);
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.常关, controlList[index],null);
                     
                            RunLog.Save("操作者：" + user.userName + "|点击按钮：常关|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);

                            OtherDao.SaveBrakeOpLog(controlList[index], EnumUtil.TPARK_BREAK_TYPE.管理员开闸.ToString(), "无原因", user.userName, imgUrl, 1, 0, "", "");
                        }
                        else
                            MessageBox.Show("相机未连接！");
                    }
                }
            }
        }
        #endregion

        #region 抓拍不识别
        /// <summary>
        /// Takes a still image from a lane's camera without recognition and returns its file path.
        /// It returns "" for a negative index or a controlType 1 lane. For types 1, 3, 4, 8 and 12
        /// the path is assigned before the capture is tried, so it is returned even when capture
        /// fails. For type 2 the path comes from SaveImg only after a successful capture. When no
        /// branch assigns the path, the result is null. Callers therefore check File.Exists before
        /// using the image.
        /// </summary>
        public string ICECapture(int index)
        {
            if (index >= 0 && controlList[index].controlType != 1)
            {
                String fileUrl = null;
                if (controlList[index].cCameraType == 1)
                {
                    if (QYHandles[index] >= 0)
                    {
                        int ret = -1;

                        // The target path comes from GetFileUrl with the "ZP" tag and the camera
                        // IP, and it is chosen before the SDK call.
                        fileUrl = GetFileUrl(false, "ZP", controlList[index].cCameraIP);

                        IntPtr buffer = IntPtr.Zero;
                        ulong bufLen = 0;

                        // zsc3 picks the SDK generation per brand: 3 selects the second Gallaro
                        // SDK, 1 the C3 Uniview SDK, 4 disables Uniview capture, and 2 the OEM
                        // Dahua SDK.
                        if (controlList[index].zsc3 == 3)
                        {
                            ret = Park_cameraSDK.GallaRo.QYNetSDK2.Net_GetJpgBuffer(QYHandles[index], ref buffer, ref bufLen);
                        }
                        else
                        {
                            ret = Park_cameraSDK.GallaRo.QYNetSDK.Net_GetJpgBuffer(QYHandles[index], ref buffer, ref bufLen);
                        }
                        // A return of 0 means success. The unmanaged JPEG buffer is copied into a
                        // managed array of bufLen bytes and written out with FileMode.Create,
                        // which replaces any existing file at that path.
                        if (ret == 0)
                        {
                            //转成数组保存为图片
                            byte[] data = new byte[bufLen];
                            Marshal.Copy(buffer, data, 0, (int)bufLen);

                            FileStream fs = new FileStream(fileUrl, FileMode.Create, FileAccess.Write, FileShare.None);

                            fs.Write(data, 0, (int)bufLen);
                            fs.Close();
                            fs.Dispose();
                            RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                        }
                    }
                }
                else if (controlList[index].cCameraType == 2)
                {
                    if (ICEHandles[index] != IntPtr.Zero)
                    {
                        uint size = 0;
                        byte[] Buffer = new byte[WS_HSCROLL];
                        // The capture is limited to 1048576 bytes. Success requires a return value
                        // of 1 and a non-zero size. Only size bytes are copied into an
                        // exact-length array, so SaveImg receives just the image data.
                        uint ret = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Capture(ICEHandles[index], Buffer, 1048576, ref size);
                        if (1 == ret && size != 0)
                        {
                            if (size != 0)
                            {
                                byte[] dataBuf = new byte[(int)size];
                                Array.Copy(Buffer, 0, dataBuf, 0, dataBuf.Length);

                                fileUrl = SaveImg(dataBuf, controlList[index].cCameraIP, "ZP", false, 0);
                                dataBuf = null;
                                RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                            }
                        }
                        Buffer = null;
                    }
                }
                else if (controlList[index].cCameraType == 3)
                {
                    if (VcHandles[index] > 0)
                    {
                        int ret = -1;
                        // This brand captures through the live-video handle, not the login handle.
                        // If no live video is running, fileUrl stays null and nothing is logged.
                        if (VcRealPlayHandles[index] > 0)
                        {
                            fileUrl = GetFileUrl(false, "ZP", controlList[index].cCameraIP);

                            // The zsc3 value 4 forces ret to -1, so no capture or log happens,
                            // although the path is still returned.
                            if (controlList[index].zsc3 == 1)
                            {
                                ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_GetSnapShootToJpeg2(VcRealPlayHandles[index], fileUrl, 90);
                            }
                            else if (controlList[index].zsc3 == 4)
                            {
                                ret = -1;
                            }
                            else
                            {
                                ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetSnapShootToJpeg2(VcRealPlayHandles[index], fileUrl, 90);
                            }

                            if (ret == 0)
                            {
                                RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                            }
                        }
                    }
                }
                else if (controlList[index].cCameraType == 4)
                {
                    if (DHHandles[index] != IntPtr.Zero)
                    {
                        fileUrl = GetFileUrl(false, "ZP", controlList[index].cCameraIP);
                        // Without a live-video handle only an explanatory log line is written. The
                        // path is still returned, with no file behind it.
                        if (IntPtr.Zero == DHRealPlayHandles[index])
                        {
                            RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP + "|实时视频未开启无法抓拍");
                        }
                        else
                        {
                            if (controlList[index].zsc3 == 2)
                            {
                                // Any exception from the SDK is swallowed, so a capture failure
                                // never reaches the callers. The outcome shows only in the run
                                // log.
                                try
                                {
                                    bool ret = Park_cameraSDK.DaHua.OEM.NETClient.CapturePicture(DHRealPlayHandles[index], fileUrl, Park_cameraSDK.DaHua.OEM.EM_NET_CAPTURE_FORMATS.JPEG);
                                    if (ret)
                                    {
                                        RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                                    }
                                    else
                                    {
                                        RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP + "|抓拍失败");
                                    }
                                }
                                catch (Exception)
                                {}
                            }
                            else
                            {
                                try
                                {
                                    bool ret = Park_cameraSDK.DaHua.NETClient.CapturePicture(DHRealPlayHandles[index], fileUrl, Park_cameraSDK.DaHua.EM_NET_CAPTURE_FORMATS.JPEG);
                                    if (ret)
                                    {
                                        RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                                    }
                                    else
                                    {
                                        RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP + "|抓拍失败");
                                    }
                                }
                                catch (Exception)
                                {}
                            }
                        }
                    }
                }
                else if (controlList[index].cCameraType == 8)
                {
                    if (HKHandles[index] >= 0)
                    {
                        fileUrl = GetFileUrl(false, "ZP", controlList[index].cCameraIP);
                        // CHCNetSDK writes the JPEG straight to fileUrl using the login handle,
                        // and its bool result decides only whether the success line is logged.
                        if (Park_cameraSDK.CHCNetSDK.NET_DVR_CapturePicture(HKHandles[index], fileUrl))
                        {
                            RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                        }
                    }
                }
                else if (controlList[index].cCameraType == 11)
                {
                }
                else if (controlList[index].cCameraType == 12)
                {
                    if (XLTHandles[index] != IntPtr.Zero)
                    {
                        fileUrl = GetFileUrl(false, "ZP", controlList[index].cCameraIP);
                        // The Galvoza image is read into a fixed 1 MiB buffer; ImgBufferLen
                        // gives the bytes actually filled.
                        int ImgBufferSize = 1048576;
                        byte[] ImgBuffer = new byte[ImgBufferSize];

                        int ImgBufferLen = 0;
                        ulong ulTimeStamp = 0;
                        int us = 0;
                        int usSeq = 0;

                        // The file is written only on S_OK with a positive length, and only the
                        // first ImgBufferLen bytes of the 1 MiB buffer are written. Write errors
                        // are swallowed.
                        if (Park_cameraSDK.GalvoZa.HvDeviceSDK.HVAPI_GetCaptureImageEx(XLTHandles[index], 0, ImgBuffer, ImgBufferSize, ref ImgBufferLen, ref ulTimeStamp, ref us, ref usSeq) == Park_cameraSDK.GalvoZa.HRESULT.S_OK)
                        {
                            if (ImgBuffer != null && ImgBufferLen > 0)
                            {
                                try
                                {
                                    FileStream fs = new FileStream(fileUrl, FileMode.Create, FileAccess.Write, FileShare.None);
                                    fs.Write(ImgBuffer, 0, ImgBufferLen);
                                    fs.Close();
                                    fs.Dispose();
                                } catch(Exception){}
                            }
                        }
                        ImgBuffer = null;
                        // Whether the capture succeeded is decided by the file existing
                        // afterwards, because the write above can fail silently.
                        if (File.Exists(fileUrl))
                        {
                            RunLog.Save("操作者：" + user.userName + "|执行动作：只抓拍不识别的操作|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                        }
                    }
                }
                return fileUrl;
            }
            return "";
        }

        #endregion

            #region 手工入场按钮
        /// <summary>
        /// Opens the manual-entry dialog starting at the given lane. On OK, the lane the operator
        /// chose (frm.controlId) is mapped back to a lane index. The index comes from the matching
        /// entry's own index field, not its position in the list. If no entry matches, nothing
        /// further happens.
        /// </summary>
        private void InPark_Hand(int index)
        {
            Form_HandInPark frm = new Form_HandInPark(index);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                index = -1;
                for (int i = 0; i < controlList.Count; i++)
                {
                    if (frm.controlId == controlList[i].id)
                    {
                        index = controlList[i].index;
                        break;
                    }
                }

                if (index >= 0)
                {
                    PlateInfo plateInfo = new PlateInfo();
                    plateInfo.VNumber = frm.plateNumber;

                    plateInfo.inWay = frm.inWay;
                    // A plate entered as 无牌车 always gets inWay 3, whatever entry method the dialog
                    // returned.
                    if ("无牌车".Equals(plateInfo.VNumber))
                    {
                        plateInfo.inWay = 3;
                    }
                    plateInfo.Index = index;
                    plateInfo.PlateColor = frm.plateColor;
                    plateInfo.CameraIP = controlList[plateInfo.Index].cCameraIP;

                    //抓拍不识别
                    plateInfo.ImgUrl = ICECapture(plateInfo.Index);

                    // The image is shown only when a capture file actually exists. BeginInvoke
                    // queues onShowImg on the UI thread without waiting, so ReceivePlate runs
                    // straight after.
                    if(File.Exists(plateInfo.ImgUrl))
                    {
                        this.BeginInvoke(onShowImg, controlList[index].cCameraIP, plateInfo.ImgUrl, 1, plateInfo.VNumber);
                    }

                    RunLog.Save(user.userName + "|手工入场：" + plateInfo.VNumber);

                    // The PlateInfo carries the plate number, colour, lane index, camera IP and
                    // snapshot path into the shared plate-handling path.
                    ReceivePlate(plateInfo);
                }

            }
            // The dialog is disposed whether or not the operator confirmed.
            frm.Dispose();
        }
        #endregion

            #region 手工出场按钮
        /// <summary>
        /// Mirrors InPark_Hand for exits. Only the plate number and lane come from the dialog.
        /// </summary>
        private void OutPark_Hand(int index)
        {
            Form_HandOutPark frm = new Form_HandOutPark(index);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                index = -1;
                for (int i = 0; i < controlList.Count; i++)
                {
                    if (frm.controlId == controlList[i].id)
                    {
                        index = controlList[i].index;
                        break;
                    }
                }

                if (index >= 0)
                {
                    PlateInfo plateInfo = new PlateInfo();
                    plateInfo.VNumber = frm.plateNumber;

                    // Manual exits always use inWay 2 and plate colour 蓝色, whatever the vehicle
                    // is.
                    plateInfo.inWay = 2;
                    plateInfo.Index = index;
                    plateInfo.PlateColor = "蓝色";
                    plateInfo.CameraIP = controlList[plateInfo.Index].cCameraIP;

                    //抓拍不识别
                    plateInfo.ImgUrl = ICECapture(plateInfo.Index);
                    if (File.Exists(plateInfo.ImgUrl))
                    {
                        this.BeginInvoke(onShowImg, controlList[index].cCameraIP, plateInfo.ImgUrl, 1, plateInfo.VNumber);
                    }
                    RunLog.Save(user.userName + "|手工出场：" + plateInfo.VNumber);

                    ReceivePlate(plateInfo);
                }
            }
            frm.Dispose();
        }
        #endregion

            #region 退出系统按钮
        private void myLargeBtn_exit_BtnClick(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

            #region 界面缩小按钮
        /// <summary>
        /// A password is needed only when full-screen mode is configured, the window is currently
        /// full screen, and the exit password is enabled. A failed check leaves the window
        /// unchanged. Otherwise the window leaves full screen if needed and is then minimized.
        /// </summary>
        private void myLargeBtn_min_BtnClick(object sender, EventArgs e)
        {
            bool checkedFlag = true;
            if (ParkConfig.ParkFullOpen == 1 && m_IsFullScreen)
            {
                if (ParkConfig.ParkExitPwdOpen == 1)
                {
                    checkedFlag = CheckPwd(ParkConfig.ParkExitPwd);
                }

                if (checkedFlag)
                {
                    SetFormFullScreen(false);
                }
            }

            if (checkedFlag)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }
        #endregion

            #region 软件注册按钮
        /// <summary>
        /// Shows the registration dialog modally and disposes it afterwards. The shortcut menu's
        /// 系统注册 entry reuses this handler.
        /// </summary>
        private void myLargeBtn_about_BtnClick(object sender, EventArgs e)
        {
            Form_SoftDog frm = new Form_SoftDog();
            frm.ShowDialog();
            frm.Dispose();
        }
        #endregion

            #region 软件更新按钮
        private void myLargeBtnVersion_BtnClick(object sender, EventArgs e)
        {
            // The updater is refused when DatabaseConfig.SQLType is 2.
            if (DatabaseConfig.SQLType == 2)
            {
                MessageBox.Show("免安装的数据库不支持升级");
                return;
            }

            // The updater is started from the application folder, and this method does not wait
            // for it to finish. A failure to start is only written to the error log.
            Process proc = new Process();
            try
            {
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.FileName = Application.StartupPath + "\\软件更新.exe";
                //将外部程序作为该进程的子进程启动的信息。
                proc.StartInfo.CreateNoWindow = true;
                //不显示dos窗口。
                proc.Start();
            }
            catch (Exception ex)
            {
                Log.Error("调用软件更新.exe异常：" + ex.Message);
            }
        }
        #endregion

            #region 重启系统
        /// <summary>
        /// Restarts the application. It writes a login record with loginType 2, runs MyFormClosing,
        /// starts a new copy of the executable and then kills the current process. Because Kill
        /// ends the process at once, the FormClosing confirmation and exit password are not shown
        /// on this path.
        /// </summary>
        private void myLargeBtn_login_BtnClick(object sender, EventArgs e)
        {
            DialogResult DR = MessageBox.Show("确定要重新登录吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DR == DialogResult.Yes)
            {
                //保存退出日志
                LoginLog loginLog = new LoginLog();
                loginLog.userName = user.userName;
                loginLog.loginComputer = Dns.GetHostName();
                loginLog.loginType = 2;
                loginLog.loginSystem = "收费系统";
                loginLog.content = "重启系统";
                LoginLogDao.Save(loginLog);

                MyFormClosing();

                System.Diagnostics.Process.Start(Application.ExecutablePath);
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }
        #endregion

            #region 快捷菜单
        /// <summary>
        /// Dispatches the header shortcuts by the Tag text of the clicked PictureBox or Label. Any
        /// other sender type leaves the name empty, so nothing happens. A name with no matching
        /// case is only logged.
        /// </summary>
        private void myLargeBtn_headBtnClick(object sender, EventArgs e)
        {
            string btnName = "";

            if (sender is PictureBox)
            {
                PictureBox PictureBox = sender as PictureBox;
                btnName = PictureBox.Tag.ToString();
            }
            else if (sender is Label)
            {
                Label Label = sender as Label;
                btnName = Label.Tag.ToString();
            }
            if (!String.IsNullOrEmpty(btnName))
            {
                RunLog.Save("操作者：" + user.userName + "|点击右边的快捷菜单：" + btnName);

                switch (btnName)
                {
                    case "超时车辆":
                        Form_InParkList49 frm4 = new Form_InParkList49();
                        frm4.ShowDialog();
                        frm4.Dispose();
                        break;
                    case "场内车辆":
                        Form_InParkList frm2 = new Form_InParkList();
                        frm2.ShowDialog();
                        frm2.Dispose();
                        break;
                    case "进出记录":
                        // When the ParkServer_DingZhi_DorveVanOpen flag is 1, the BF variant of
                        // the entry/exit record list is shown instead of the standard one.
                        if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                        {
                            Form_InOutParkListBF frm = new Form_InOutParkListBF();
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        else
                        {
                            Form_InOutParkList frm = new Form_InOutParkList();
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        
                        break;
                    case "月租车辆":
                        Park_charge.plate.Form_PlateList frm3 = new Park_charge.plate.Form_PlateList();
                        frm3.ShowDialog();
                        frm3.Dispose();
                        break;
                    case "手工入场":
                        // Lane 0 is only the dialog's starting choice; the lane actually used
                        // comes from the operator's selection.
                        InPark_Hand(0);
                        break;
                    case "手工出场":
                        OutPark_Hand(0);
                        break;
                    case "交班操作":
                        {
                            DialogResult DR = MessageBox.Show("确定要交班吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (DR == DialogResult.Yes)
                            {
                                // The handover dialog is given the shift start taken from
                                // user.loginTime. Only a confirmed handover writes a login record,
                                // with loginType 1 and content 交接班.
                                string beginDate = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");

                                Form_Succession frm = new Form_Succession(beginDate);

                                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    LoginLog LogMod2 = new LoginLog();
                                    LogMod2.userName = user.userName;
                                    LogMod2.loginComputer = Dns.GetHostName();
                                    LogMod2.loginType = 1;
                                    LogMod2.loginSystem = "收费系统";
                                    LogMod2.content = "交接班";
                                    LoginLogDao.Save(LogMod2);
                                }
                                frm.Dispose();
                            }
                            break;
                        }
                    case "系统注册":
                        // The about button is passed as the sender and e as null; the handler uses
                        // neither.
                        myLargeBtn_about_BtnClick(myLargeBtn_about, null);
                        break;
                    case "车牌下载":
                        Park_charge.plate.Form_OfflinePlate frm5 = new Park_charge.plate.Form_OfflinePlate();
                        frm5.ShowDialog();
                        frm5.Dispose();
                        break;
                    case "界面缩小":
                        // This entry minimizes directly. It skips the full-screen and password
                        // handling that the minimize button applies.
                        this.WindowState = FormWindowState.Minimized;
                        break;
                    case "退出系统":
                        // Close raises Form_Main_FormClosing, so the exit confirmation and
                        // optional password still apply.
                        this.Close();
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        #endregion

        #region 公用方法
            #region 初始化登录用户信息(收费员姓名 当班开始时间 进出记录)
        /// <summary>
        /// Stores the logged-in user in the static field, resets both money labels and sets the
        /// shift start. It then fills the start pickers and header labels, and loads exit records
        /// from that start time, filtered by the text in textBox_plate3.
        /// </summary>
        public void InitUser(Park_common.entity.User u)
        {
            user = u;
            this.label_nowMoney.Text = "0.00";
            this.label_preMoney.Text = "0.00";
            user.loginTime = DateTime.Now;

            //获取sqlsserver服务器时间
            string nowDate = DBHelper.ExecuteValue("select GetDate()");

            IniFiles iniFiles = new IniFiles(Application.StartupPath + "\\Config.ini");
            if (iniFiles != null && iniFiles.ExistINIFile())
            {
                // If Config.ini has no loginTime value under ParkConfig, the server time is
                // written there, so later reads of the file find a value.
                string loginTime = iniFiles.IniReadValue("ParkConfig", "loginTime");
                if (string.IsNullOrEmpty(loginTime))
                {
                    iniFiles.IniWriteValue("ParkConfig", "loginTime", nowDate);
                    loginTime = nowDate;
                }
                DateTime.TryParse(loginTime, out DateTime t);
                user.loginTime = t;
            }
            user.loginTime = DateTime.Now;

            PickerStartDate.Value = user.loginTime;
            PickerStartTime.Value = user.loginTime;
            this.label_userName2.Text = user.userName;
            this.label_loginTime2.Text = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");

            // The same loginTime, formatted as yyyy-MM-dd HH:mm:ss, bounds the records loaded by
            // InitOutRecords.
            string beginTime = user.loginTime.ToString("yyyy-MM-dd HH:mm:ss");
            InitOutRecords(textBox_plate3.Text, beginTime);
        }
        #endregion

            #region 窗口关闭前提示
        //窗口在关闭前提示确定退出
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Declining the prompt cancels the close and skips the password check.
            if (!MessageBox.Show("确定要退出系统吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                e.Cancel = true;
                return;
            }
            bool checkedFlag = true;
            if (ParkConfig.ParkExitPwdOpen == 1)
            {
                checkedFlag = CheckPwd(ParkConfig.ParkExitPwd);
            }

            // Shutdown runs in this order: leave full screen, stop the Android LCD queue and HTTP
            // server if enabled, save the exit login record, and notify the configured
            // integrations. MyFormClosing runs last. The finally block kills the process even if
            // MyFormClosing throws.
            if (checkedFlag)
            {
                if (m_IsFullScreen)
                {
                    SetFormFullScreen(false);
                }
                    if (ParkConfig.ParkLCD_android2_Open == 1)
                    {
                        AndroidLCDUtil2.DisposeQueue();
                        AndroidLCDUtil2.UnInit();
                        HttpServerUtil.Stop();
                    }
                    //保存退出日志
                    LoginLog LogMod = new LoginLog();
                    LogMod.userName = user.userName;
                    LogMod.loginComputer = Dns.GetHostName();
                    LogMod.loginType = 2;
                    LogMod.loginSystem = "收费系统";
                    LogMod.content = "退出系统";
                    LoginLogDao.Save(LogMod);

                    //车场退出
                    if (ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1)
                    {
                        DingZhi_JieKou25_Upload.parklotUserLoginout(user.userName, 1);
                    }
                    //门禁系统退出通知
                    if (ParkConfig.ParkServer_DingZhi_JieKou131_Open == 1)
                    {
                        Park_charge.otherPay.定制项目._2025.接口131_吕梁矿业公司门禁系统.DingZhi_JieKou131_Down.Stop();
                    }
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
                // A wrong or cancelled password cancels the close, so the application keeps
                // running.
                e.Cancel = true;
            }
        }
        #endregion

            #region 检查退出密码是否正确
        /// <summary>
        /// Shows the password dialog and compares the typed text with pwd, ignoring case by
        /// upper-casing both sides; for example "park01" matches "PARK01". A wrong entry shows a
        /// warning and returns false. Cancelling the dialog returns false with no message.
        /// </summary>
        private bool CheckPwd(string pwd)
        {
            Form_Pwd frm = new Form_Pwd();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.textBox1.Text.ToUpper() == pwd.ToUpper())
                {
                    frm.Dispose();
                    return true;
                }
                else
                {
                    MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Close is reached only on a failed or cancelled check; a correct password returns
            // before it, so the dialog is disposed on that path before returning.
            frm.Close();
            frm.Dispose();
            return false;
        }
        #endregion
        #endregion

    }
}
