/*
 * Handles a recognized plate from a camera callback and sets up camera connections at startup.
 * ReceivePlate runs under the syncReceivePlate lock. It checks the plate, moves a dual-camera read
 * to its sibling camera's index, and turns plateless cars into a temporary plate at an entrance or
 * a manual dialog at an exit. It drops repeat reads by checking timestamps in PlateInfoList,
 * fetches vehicle data and may capture extra pictures. It then posts ReceiveInPark or
 * ReceiveOutPark to the UI thread with BeginInvoke. ReceiveInPayCharge settles a charge at the
 * entrance itself, and InItCamera connects all cameras on the thread pool, marks each control's
 * state and syncs the clock from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Park_common.unit;
using Park_common.entity;
using Park_charge.unit.camera;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_charge.unit;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.otherEquipment.camera;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.unit;
using Amib.Threading;

namespace Park_charge
{
    /**
     * 主窗体
     * 1. 初始化摄像头设备
     * 2. 处理车牌识别后检验车状态，缴费状态
     * 3. 主窗体相关布局和功能
     * **/
    public partial class Form_BFMain : Form
    {
        //本回调线程负责处理该车辆进入或出场的业务
        /**
         * 1. 根据过车控制器的index，判断是否是有效车辆
         * 2. 检验控制箱是否出现异常. 比如：车牌识别成加密字符
         * 3. 将车牌经过业务处理，交给入场或出场处理
         * **/
        private object ReceivePlate(object obj)
        {
            /** 解释为什么用lock，因为你在控制箱反应比较慢的情况下一个识别线程没处理完，
             * 如果此时有另一个线程进来，那么可能会出现两个线程业务同时处理错误
             * 锁住后，后进来的线程会等待
             * **/
            lock (syncReceivePlate)
            {
                // Every failure inside is caught and logged, so the method returns 0 both after
                // normal processing and after an exception; -1 comes only from the explicit
                // rejection branches.
                try
                {
                    // A direct cast: a non-PlateInfo argument throws here and is logged by the
                    // catch below, while a null argument gets past the cast and is skipped by the
                    // next check.
                    PlateInfo plate = (PlateInfo)obj;
                    // A null plate skips all processing and the method returns 0.
                    if (plate != null)
                    {
                        // Any inWay of zero or below becomes 1, which is under 10, so the video
                        // and secondary-camera steps further down can still apply to it.
                        if (plate.inWay <= 0)
                        {
                            //非手动车辆
                            plate.inWay = 1;
                        }
                        // Three forms count as plateless here and again in the auto-accept branch:
                        // the two literal markers and a null or empty string.
                        if ("无牌车".Equals(plate.VNumber) ||"_无_".Equals(plate.VNumber) || string.IsNullOrEmpty(plate.VNumber))
                        {
                            // With auto-receive set to 0 a plateless read is rejected unless inWay
                            // is 19. With 1 it falls through to the auto-accept branch. Any other
                            // value lets the marker string reach the vehicle lookup unchanged.
                            if (ParkConfig.ParkTemp_WuPaiChe_AutoReceive == 0 && plate.inWay != 19) //手动受理
                            {
                                RunLog.Save(plate.VNumber +"|车牌不合格");
                                return -1;
                            }

                        }
                        //双相机 进出场
                        if (controlList[plate.Index].cCameraState == 3)
                        {
                            // A camera in state 3 is redirected to the camera with the same
                            // cNumber in state 2. From here on all lookups and PlateInfoList
                            // entries use that sibling's key; if there is no such sibling, Index
                            // stays as it was.
                            foreach (var item in controlList)
                            {
                                //车控制箱代号一样。
                                if (item.Value.cNumber == controlList[plate.Index].cNumber && item.Value.cCameraState == 2)
                                {
                                    // Index takes the sibling's dictionary key, not its id.
                                    plate.Index = item.Key;
                                    break;
                                }
                            }
                        }
                        //自动受理无牌车
                        if (("无牌车".Equals(plate.VNumber)|| "_无_".Equals(plate.VNumber) ||  string.IsNullOrEmpty(plate.VNumber)) && (ParkConfig.ParkTemp_WuPaiChe_AutoReceive == 1 && plate.inWay != 19))
                        {
           
                            //防止重复识别
                            bool isContinue = true;
                            // Checks every camera that shares this control box number. Any recent
                            // read from any of them within ParkTemp_WuPaiChe_DiffTime seconds
                            // blocks the plateless car, e.g. DiffTime 5 and a read 3 seconds ago
                            // means it is dropped.
                            foreach (var item in controlList)
                            {
                                //车控制箱代号一样。
                                if (item.Value.cNumber == controlList[plate.Index].cNumber && PlateInfoList.ContainsKey(item.Value.index))
                                {
                                    PlateInfo pvalue = PlateInfoList[item.Value.index];
                                    //如果同一控制箱在间隔时间内出现，表示 重复识别
                                    if ((DateTime.Now - pvalue.nowTime).TotalSeconds <= ParkConfig.ParkTemp_WuPaiChe_DiffTime)
                                    {
                                        isContinue = false;

                                        break;
                                    }
                                }
                            }
                        
                            // Only a plateless read with no recent read on its control box reaches
                            // the entrance or exit handling.
                            if (isContinue)
                            {
                                //入口 生成临时车牌
                                if (controlList[plate.Index].cIOType == 1)
                                {
                                    //2019-11-09 00:00:00（东八区）的毫秒数
                                    long longTime = 1573228800000;
                                    // Whole seconds since the fixed instant; the integer division
                                    // drops the milliseconds, so 90,500 ms gives "90" and the
                                    // plate becomes "临" + cNumber + "90". That plate then goes
                                    // through the normal lookup below.
                                    string time = Convert.ToString((DateUtil.GetMilliseconds(DateTime.Now) - longTime) / 1000);
                                    plate.VNumber = "临" + controlList[plate.Index].cNumber + time;
                                    // inWay 3 is still below 10, so video recording and secondary
                                    // capture below apply to the temporary plate.
                                    plate.inWay = 3;
                                }
                                else
                                {
                                    // At an exit, a plateless car always needs the operator to
                                    // enter the plate in a modal dialog, which lets go of the lock
                                    // while it is open. This branch always returns -1, so the
                                    // normal flow below never runs for it.
                                    Park_charge.handInOut.Form_HandOutPark form = new Park_charge.handInOut.Form_HandOutPark(controlList[plate.Index].id, true);
                                    // All work in this branch happens only when the operator
                                    // confirms with OK; a cancelled dialog just disposes it and
                                    // returns -1.
                                    if (form.ShowDialog(syncReceivePlate) == DialogResult.OK)
                                    {

                                        // panelIndex stays -1 if no control matches the id picked
                                        // in the dialog, and then nothing is processed.
                                        int panelIndex = -1;
                                        // Reads controlList by position i from 0 to Count-1 and
                                        // takes its index field as the panel key.
                                        for (int i = 0; i < controlList.Count; i++)
                                        {
                                            if (form.controlId == controlList[i].id)
                                            {
                                                // The control's index, not the loop position,
                                                // becomes the plate's new Index.
                                                panelIndex = controlList[i].index;
                                                break;
                                            }
                                        }
                                        // The plate is retargeted to the control the operator
                                        // chose, which may differ from the camera that read it.
                                        if (panelIndex >= 0)
                                        {
                                            plate.Index = panelIndex;
                                            plate.VNumber = form.plateNumber;
                                            // Looks up the vehicle again with the plate number the
                                            // operator typed.
                                            ParkPlateInfo pp2 = ParkPlateDao.GetPlateInfo(controlList[plate.Index], plate, user.userName);
                                            if (pp2 == null)
                                            {
                                                // A failed lookup shows a modal error, disposes the
                                                // dialog and rejects the read.
                                                MessageBox.Show("获取车牌：[" + plate.VNumber + "]的车辆信息失败，请重新出入场"
                                                  , "系统提示"
                                                  , MessageBoxButtons.OK
                                                  , MessageBoxIcon.Error
                                                  );
                                                form.Dispose();
                                                return -1;
                                            }
                                            // The manual result is forced to inWay 3 and a fixed
                                            // plate colour before exit processing.
                                            pp2.inWay = 3;
                                            pp2.plateColor = "蓝色";
                                            // The timestamp and the PlateInfoList entry let the
                                            // repeat check treat this manual exit as a recent
                                            // read.
                                            plate.nowTime = DateTime.Now;
                                            if (PlateInfoList.ContainsKey(plate.Index))
                                            {
                                                // Add throws on a duplicate key, so any older entry
                                                // for this index is removed first.
                                                PlateInfoList.Remove(plate.Index);
                                            }
                                            PlateInfoList.Add(plate.Index, plate);
                                            // BeginInvoke returns at once, so the lock is released
                                            // before ReceiveOutPark runs on the UI thread.
                                            this.BeginInvoke(new Action(() =>
                                            {
                                                ReceiveOutPark(pp2, plate.Index);
                                            }
                                                ));
                                        }
                                    }
                                    // The dialog is disposed on both the OK and cancel paths, and
                                    // the branch always ends with -1.
                                    form.Dispose();
                                    return -1;
                                }

                            }
                            else
                            {
                                // Logged only; the repeat read does not change PlateInfoList, so
                                // the window still counts from the first read.
                                RunLog.Save("无牌车重复识别不处理");
                                return -1;
                            }
                        }



                        //加密处理
                        if ("加密".Equals(plate.VNumber))
                        {
                            // The camera IP is logged so the camera in the encrypted state can be
                            // found; the read is rejected.
                            RunLog.Save("此相机 [" + controlList[plate.Index].cCameraIP + "] 目前处于加密状态不能工作,请重启软件或者检查系统");

                            return -1;
                        }

                        //业务处理 获取车辆信息
                        ParkPlateInfo plateInfo = ParkPlateDao.GetPlateInfo(controlList[plate.Index], plate, user.userName);
                        // A failed vehicle lookup shows a modal error while this thread still
                        // holds the lock, so the next plate waits until it is dismissed.
                        if (plateInfo == null)
                        {
                            MessageBox.Show("获取车牌：[" + plate.VNumber + "]的车辆信息失败，请重新出入场"
                              , "系统提示"
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Error
                              );
                            return -1;
                        }


                        //双相机处理，一组双相机只有一个相机能产生记录进场或出场，另外一个相机会屏蔽
                        bool isRecord = true;
                        // Runs only when the dual-camera check is on and this camera is in state 2
                        // or 3. A recent entry from any such camera on the same box matches if the
                        // plates are equal or equal from ParkPlateStartIndex on. For example, with
                        // start index 1, "粤B12345" and "京B12345" both reduce to "B12345".
                        if (ParkConfig.ParkCameraTwoCheck == 1 && controlList[plate.Index].cCameraState > 1)
                        {
                            foreach (var item in controlList)
                            {
                                //同一控制箱代号的双相机
                                if (item.Value.cNumber == controlList[plate.Index].cNumber &&
                                    (controlList[item.Value.index].cCameraState > 1) && PlateInfoList.ContainsKey(item.Value.index))
                                {
                                    PlateInfo pvalue = PlateInfoList[item.Value.index];

                                    //如果同一车场在雙相机时间内相同（模糊匹配），表示 重复识别
                                    if ((DateTime.Now - pvalue.nowTime).TotalSeconds <= ParkConfig.ParkCameraTwoCheckTime &&
                                         (pvalue.VNumber.Equals(plate.VNumber) || pvalue.VNumber.Substring(ParkConfig.ParkPlateStartIndex).Equals(plate.VNumber.Substring(ParkConfig.ParkPlateStartIndex)))
                                        )
                                    {
                                        // A blocked read leaves PlateInfoList unchanged, so the
                                        // window stays anchored to the first camera's read.
                                        isRecord = false;

                                        // The blocked plate is only logged; no entry or exit
                                        // handler is posted for it.
                                        RunLog.Save("双相机车牌屏蔽 ：" + plate.VNumber);
                                        break;
                                    }
                                }
                            }
                        }
                        //如果符合条件的车辆
                        if (isRecord)
                        {
                            //记录重新赋值
                            plate.nowTime = DateTime.Now;
                            //处理 为出入场准备
                            if (PlateInfoList.ContainsKey(plate.Index))
                            {
                                // Remove before Add so each panel index holds only its latest read
                                // and timestamp, which the repeat checks above compare against.
                                PlateInfoList.Remove(plate.Index);
                            }
                            PlateInfoList.Add(plate.Index, plate);

                            // The raw recognition result travels with the vehicle record to the
                            // entry or exit handler.
                            plateInfo.info = plate;
                            // Video recording needs ParkCameraVideoByPlate set to 1 and inWay
                            // below 10.
                            if (ParkConfig.ParkCameraVideoByPlate == 1 && plate.inWay < 10)
                            {
                                CameraVideoUtil.StartVideo(controlList[plate.Index], plateInfo.plateNumber);
                            }

                            //副相机抓拍照片
                            if (controlList[plate.Index].controlOther != null && plate.inWay < 10 &&
                                controlList[plate.Index].controlOther.cCameraIP2PlateByOpen == 1 && controlList[plate.Index].viewControlId > 0 && controlList[plate.Index].cParkType == 1)
                            {

                                // Finds the secondary camera whose id equals viewControlId and
                                // keeps its dictionary key; -1 means none was found and no picture
                                // is taken.
                                int viceContralIndex = -1;
                                foreach (var item in controlList)
                                {
                                    if (item.Value.id == controlList[plate.Index].viewControlId)
                                    {
                                        viceContralIndex = item.Key;

                                        break;
                                    }
                                }
                                if (viceContralIndex >= 0)
                                {
                                    // Capture errors are swallowed, so a failing secondary camera
                                    // cannot stop the entry or exit.
                                    try
                                    {
                                        // An entrance picture goes into the second in-park image
                                        // field; any other cIOType fills the second out-park
                                        // field.
                                        if (controlList[plate.Index].cIOType == 1)
                                        {
                                            plateInfo.InParkControlImageName2 = ICECapture(viceContralIndex);
                                        }
                                        else
                                        {
                                            plateInfo.OutParkControlImageName2 = ICECapture(viceContralIndex);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }

                            }
                            else if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                            {
                                //定制需求 显示车顶照片
                                plateInfo.monitoringInPic = GetPicUrlName(plateInfo.plateNumber);
                                // Only the exact result "成功" keeps the picture name; any other
                                // result clears it so no broken image is saved.
                                if ("成功" != HKConUtil.GetPic(controlList[plate.Index].monitorIP, plateInfo.monitoringInPic))
                                {
                                    plateInfo.monitoringInPic = "";
                                }
                                else
                                {
                                    // The picture is shown through BeginInvoke because this code
                                    // runs off the UI thread.
                                    this.BeginInvoke(onShowImg, controlList[plate.Index].cCameraIP, plateInfo.monitoringInPic, 1, "车顶照片");
                                }
                                //设置了延时则启动抓拍
                                if (ParkConfig.ParkServer_DingZhi_DorveVanTime > 0)
                                {
                                    // A delay above zero starts a separate capture for the same
                                    // plate.
                                    CameraPictureUtil.StartPic(plate.Index, plateInfo.plateNumber);
                                }
                            }
                            else if (ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1)
                            {
                                //定制需求 显示车身照片
                                plateInfo.monitoringInPic = GetPicUrlName(plateInfo.plateNumber);

                                if ("成功" != HKConUtil.GetPic(controlList[plate.Index].monitorIP, plateInfo.monitoringInPic))
                                {
                                    plateInfo.monitoringInPic = "";
                                }
                                else
                                {
                                    this.BeginInvoke(onShowImg, controlList[plate.Index].cCameraIP, plateInfo.monitoringInPic, 1, "车身照片");
                                }

                            }

                            //异步处理，不等待返回结果
                            if (controlList[plate.Index].cIOType == 1)
                            {
                                //入场
                                this.BeginInvoke(new Action(() =>
                                {
                                    // The lambda captures plateInfo and plate.Index; the posted
                                    // call runs later on the UI thread, and ReceivePlate does not
                                    // wait for it.
                                    ReceiveInPark(plateInfo, plate.Index);
                                }
                                )
                                    );
                            }
                            else
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    ReceiveOutPark(plateInfo, plate.Index);
                                }
         )
                                    );
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged and the method still returns 0.
                    RunLog.Save("异常：" + ex.Message);
                }
            }
            // Reached after the lock is released on every path that does not return -1 earlier.
            return 0;
        }

        /// <summary>
        /// 入口收费：按最新规则计费后，按设置直接开闸或提示交费
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        /// <param name="msgInfo"></param>
        public void ReceiveInPayCharge(ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msgInfo)
        {
            //先处理 使用最新的优惠规则
            ParkPlateInfo freshPlate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true);
            // The refreshed lookup replaces the record only when it succeeds; on null the caller's
            // record is charged as given.
            if (freshPlate != null)
            {
                plate = freshPlate;
            }
            //计算费用
            plate = PayCharge(plate, index);
            //出场信息以入场信息填充
            plate.OutParkTime = DateTime.Now.AddSeconds(1);
            // The exit fields are filled from the entry data: same control, user and picture (with
            // the image base URL prefixed), a time one second ahead, and a fixed duration of one
            // minute.
            plate.OutParkControlName = plate.InParkControlName;
            plate.OutParkControlImageName = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
            plate.OutParkControlNumber = plate.InParkControlNumber;
            plate.OutParkUserName = plate.InParkUserName;
            plate.parkHourMinutes = 1;
            plate.parkHourStr = "1分钟";
            // msgInfo carries the same values to the display and voice hardware.
            msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msgInfo.parkHour = Convert.ToInt32(plate.parkHourMinutes);
            msgInfo.preMoney = plate.prePayMoney;
            msgInfo.freeMoney = plate.freeMoney;
            msgInfo.money = plate.nowPayMoney;

            //无需缴费
            if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
            {
                // Free and charge-zero set to 1: show the message, then save the exit. The gate
                // opens only when the save returns Code 1; otherwise the save message is shown in
                // the UI.
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                ResultVO rvo = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                if (rvo.Code != 1)
                {
                    plate.resultContent = rvo.Message;
                }
                else
                {
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msgInfo);
                }
                // The UI is updated whether or not the save succeeded.
                this.BeginInvoke(onInOutParkUI, plate, index);

            }
            else
            {
                // Reached when money is due or the charge-zero setting is not 1, so a zero amount
                // can still prompt here. OutWay 1 also opens the payment form, 2 only shows the
                // prompt, and any other value reports a settings error.
                switch (ParkConfig.ParkTemp_charge_OutWay)
                {
                    case 1:
                        msgInfo.payCharge = true;
                        // Rounded to two places for display, e.g. 8.456 becomes "请交费8.46元".
                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                        this.BeginInvoke(onOpenOutParkForm, plate, index);
                        plate.resultContent = msgInfo.content;
                        this.BeginInvoke(onInOutParkUI, plate, index);
                        break;
                    case 2:
                        msgInfo.payCharge = true;
                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        this.BeginInvoke(onInOutParkUI, plate, index);
                        break;
                    default:
                        plate.resultContent = "参数异常，请检查系统设置";
                        this.BeginInvoke(onInOutParkUI, plate, index);
                        break;
                }

            }
            //自动删除300秒之前的此通道的场内记录 
            int deleteNum = DBHelper.ExecuteNonQuery("delete from Sys_Park_InParkRecords where InParkControlName='" + (plate.InParkControlName ?? "").Replace("'", "''") + "' and datediff(ss, InParkTime,GETDATE())>300");

            // The delete above runs on every branch; it removes only records with this entrance's
            // name (quotes doubled) that are older than 300 seconds, and deleteNum is the number
            // of rows it affected.
            RunLog.Save(plate.InParkControlName + "|因设置入口收费，自动删除此入口的场内记录：" + deleteNum + "条");
        }

        /// <summary>
        /// 一次性加载所有设备
        /// </summary>
        /// <param name="cameras"></param>
        private void InItCamera(List<Park_cameraSDK.CameraCInfo> cameras)
        {
            // A null or empty list returns here, which also skips the loading dialog and the clock
            // sync.
            if (cameras == null || cameras.Count <= 0)
            {
                return;
            }
     
            
            //使用线程池 加载所有控制箱连接
            this.loading = new Park_charge.loading.cameraLoading(cameras.Count);



            for (int i = 0; i < cameras.Count; i++)
            {
                // Panels maps each camera's panel index to its window handle; an existing entry is
                // replaced.
                if (!Panels.ContainsKey(cameras[i].index))
                {
                    Panels.Add(cameras[i].index, cameras[i].Handle);
                }
                else
                {
                    Panels.Remove(cameras[i].index);
                    Panels.Add(cameras[i].index, cameras[i].Handle);
                }
                // Every connection is queued first and its result kept in ResultItem so all of
                // them can be waited on later.
                ResultItem.Add(smartThread.QueueWorkItem(new WorkItemCallback(Connection), cameras[i]));
            }
            // The pool starts only after all connections are queued.
            smartThread.Start();

            // Offline record matching and the whitelist download run only when the loading dialog
            // closes with OK.
            if (loading.ShowDialog() == DialogResult.OK)
            {

                //离线记录匹配
                if (ParkConfig.ParkCameraOffineGet == 1)
                {
                    OfflineRecordUtil.AutoGetOfficeInfo();
                }

                if (ParkConfig.ParkCamera_DownWhiteCar == 1)
                {
                    Park_charge.query.offline.ThreadDownInfo down = new Park_charge.query.offline.ThreadDownInfo();
                    down.type = 1;
                    // The download covers today's local date from 00:00:00 to 23:59:59.
                    string beginTime = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
                    string endTime = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
                    down.beginTime = beginTime;
                    down.endTime = endTime;
                    //下载当天的白名单车辆
                    Park_charge.plate.ThreadDown.DownList(down, 1);
                }
            }
           

            //等待所有摄像头连接完成
            IWaitableResult[] waitableResults = ResultItem.ToArray();
            // Control states are set only if WaitAll returns true. A ResultState of 1 counts as
            // connected; any other value hides the panel buttons, adds "-未连接" to the title and
            // clears state.
            if (SmartThreadPool.WaitAll(waitableResults))
            {
                foreach (var item in ResultItem)
                {
                    // Each work item's result is the CameraCInfo passed to Connection, so ci.index
                    // selects the panel and the control.
                    Park_cameraSDK.CameraCInfo ci = (Park_cameraSDK.CameraCInfo)item.Result;
                    //连接失败或连接中状态
                    if (ci.ResultState != 1)
                    {

                        ((tableLayoutPanel.Controls[ci.index]) as Park_ViewPanel.ViewPanel).Btn1Visible = false;
                        ((tableLayoutPanel.Controls[ci.index]) as Park_ViewPanel.ViewPanel).Btn2Visible = false;
                        ((tableLayoutPanel.Controls[ci.index]) as Park_ViewPanel.ViewPanel).Btn3Visible = false;
                        ((tableLayoutPanel.Controls[ci.index]) as Park_ViewPanel.ViewPanel).LabelTitle += "-未连接";
                        controlList[ci.index].state = false;
                    }
                    else
                    {
                        controlList[ci.index].state = true;
                    }
                }
                // isFirst is cleared only when every connection result has arrived.
                isFirst = false;
            }
            //同步电脑时间


            string dataStr = DBHelper.ExecuteValue("select GetDate() ");
            // The local clock is set from the database server's GetDate(); an empty result or a
            // failed set is logged as a failure together with the returned string.
            if (!string.IsNullOrEmpty(dataStr) && ComputerDate.SetLocalTimeByStr(dataStr))
            {
                RunLog.Save("电脑时间同步成功：" + dataStr);
            }
            else
            {

                RunLog.Save("电脑时间同步失败：" + dataStr);
            }
        }

    }


}
