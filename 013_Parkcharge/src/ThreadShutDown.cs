/*
 * Runs delayed barrier work for parking channels on one shared static task queue. ShutDown waits
 * ParkCamera_ShutDownTime seconds and then decides whether to close a channel's barrier. Before
 * closing, it checks that the camera is connected, the BrakeID, and whether the plate now
 * recognized at the channel has changed. Depending on the result it may delete a turned-around
 * car's in-park record or save an exit reversing order. OpenGate waits a per-direction delay and
 * then opens the barrier for a car without a plate, but only when the ground sensor flag is set
 * and no plate was recognized. Both tasks read the static Form_Main channel tables and ParkConfig
 * values only when the delay ends, not when the task is queued.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using Park_charge.logs;
using Park_common.logs;
using Park_charge.unit;
using Park_charge.unit.oneCarIn;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using Park_charge_dao.other;

namespace Park_charge
{
    /// <summary>
    /// Static-only class; its sole state is the queue below, and everything else it touches lives
    /// in Form_Main and ParkConfig.
    /// </summary>
    public class ThreadShutDown
    {
        /// <summary>
        /// Every delayed open and close task goes through this one static queue, and both options
        /// are set once here for all of them; each task blocks its worker with one-second sleeps
        /// for its whole configured delay.
        /// </summary>
        static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue()
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false
        };

        /// <summary>
        /// 释放资源
        /// </summary>
        public static void DisposeQueue()
        {
            // Only disposes the queue; the static field keeps referring to the same queue
            // afterwards, and no replacement is created.
            Log.Error("销毁：发送硬件消息任务队列");
            ThreadShutDown.asyncTaskQueue.Dispose();
        }

        /// <summary>
        /// Public entry for the delayed close: it queues work only when neither DingZhi flag equals
        /// 1 and ParkCamera_BackCarOpen equals 1, otherwise it returns with nothing queued or
        /// logged. It returns before the delay runs because the private overload is async void.
        /// </summary>
        public static void ShutDown(ParkPlateInfo plateInfo,int index)
        {

            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 && ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
            {
                if (ParkConfig.ParkCamera_BackCarOpen == 1)
                {
                    ShutDown(ThreadShutDown.asyncTaskQueue, plateInfo, index);
                }
               

            }


                      

        }

        /// <summary>
        /// Public entry for the delayed unplated-car open; unlike ShutDown it is gated only by the
        /// two DingZhi flags, not by ParkCamera_BackCarOpen.
        /// </summary>
        public static void OpenGate(int index)
        {
          
            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 && ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
            {
                OpenGate(ThreadShutDown.asyncTaskQueue, index);
            }



        }


        /// <summary>
        /// Queued body for the unplated-car open. Being async void, its caller cannot await it or
        /// see its outcome, and the lambda returns 1 only so that Run has a value to produce.
        /// </summary>
        private static async void OpenGate(AsyncTaskQueue taskQueue, int index)
        {
            var result = await taskQueue.Run(() => {

                // If controlList is null, empty or has no entry for index, no branch runs and the
                // task returns 1 at once without sleeping.
                if (Form_Main.controlList != null && Form_Main.controlList.Count > 0 && Form_Main.controlList.ContainsKey(index))
                {
                    // Chooses the delay by direction: cIOType 2 uses ParkTemp_noPlateDiGanOpen and
                    // cIOType 1 uses ParkTemp_noPlateDiGanOpenInPark. A delay of zero or less
                    // turns that direction off, and any other cIOType does nothing.
                    if (ParkConfig.ParkTemp_noPlateDiGanOpen > 0 && Form_Main.controlList[index].cIOType == 2)
                    {

                        // With a delay of 5, i runs from 0 to 5 and the check happens at i == 5
                        // after five one-second sleeps. One more sleep follows before the task
                        // ends, so the task lasts about delay + 1 seconds.
                        for (int i = 0; i <= ParkConfig.ParkTemp_noPlateDiGanOpen; i++)
                        {

                            if (i == ParkConfig.ParkTemp_noPlateDiGanOpen)
                            {
                                if (index >= 0 )
                                {
                                    // Channels whose controlType is 1 are never opened
                                    // automatically by this path.
                                    if (Form_Main.controlList[index].controlType != 1)
                                    {
                                        if (index >= 0)
                                        {
                                            // The camera type picks the handle table to test. Type
                                            // 1 accepts any QYHandles value of 0 or more, type 3
                                            // needs a VcHandles value above 0, and types 2 and 4
                                            // need a non-zero pointer. Any other type leaves
                                            // isLink false, and the not-connected line is logged.
                                            bool isLink = false;
                                            //判断相机是否已经连接 
                                            if (Form_Main.controlList[index].cCameraType == 1 && Form_Main.QYHandles[index] >= 0)
                                            {
                                                isLink = true;
                                            }
                                            else if (Form_Main.controlList[index].cCameraType == 2 && Form_Main.ICEHandles[index] != new IntPtr(0))
                                            {
                                                isLink = true;
                                            }
                                            else if (Form_Main.controlList[index].cCameraType == 3 && Form_Main.VcHandles[index] > 0)
                                            {
                                                isLink = true;
                                            }
                                            else if (Form_Main.controlList[index].cCameraType == 4 && Form_Main.DHHandles[index] != new IntPtr(0))
                                            {
                                                isLink = true;
                                            }

                                            if (isLink)
                                            {

                                                // Opens only if the ground sensor flag is set and
                                                // the recognized-plate table exists but has no entry
                                                // for this channel. When DiGanFlag is true and
                                                // InOutPlateList is null, none of the three branches
                                                // matches and nothing is logged.
                                                if (Form_Main.controlList[index].DiGanFlag && Form_Main.InOutPlateList != null && !Form_Main.InOutPlateList.ContainsKey(index))
                                                {
                                                    //触发地感
                                                    //抓拍保存视频流图片
                                                    string snNumber_CH = Form_Main.onICECapture(index);


                                                    // The snapshot is taken before the open message is
                                                    // sent, and its serial number is later stored with
                                                    // the brake operation log.
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, Form_Main.controlList[index], null);
                                                    RunLog.Save("无牌车压地感自动开闸成功|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);

                                                    // Clearing the flag after opening means a later
                                                    // queued open for this channel finds it false and
                                                    // logs "sensor not triggered" instead of opening a
                                                    // second time.
                                                    Form_Main.controlList[index].DiGanFlag = false;
                                                    // Writes a brake operation row of type 压地感落闸 with
                                                    // the current user and the snapshot serial; the
                                                    // remaining numeric and text arguments are fixed
                                                    // zeros and empty strings.
                                                    OtherDao.SaveBrakeOpLog(Form_Main.controlList[index],
                                                       EnumUtil.TPARK_BREAK_TYPE.压地感落闸.ToString(), "无牌车压地感自动开闸", Form_Main.user.userName, snNumber_CH, 0, 0,"","");

                                                }
                                                else if (!Form_Main.controlList[index].DiGanFlag)
                                                {
                                                    //未触发地感 不开闸
                                                    RunLog.Save("无牌车压地感自动开闸失败,地感未触发|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
                                                }
                                                else if (Form_Main.InOutPlateList != null && Form_Main.InOutPlateList.ContainsKey(index))
                                                {
                                                    //有识别到车牌 不开闸
                                                    RunLog.Save("无牌车压地感自动开闸失败,有车牌识别|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
                                                }
                                            }
                                            else
                                            {
                                                RunLog.Save("无牌车压地感自动开闸失败,相机未连接|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
                                            }

                                        }

                                    }
                                }
                            }

                            // Sleeps one second on every pass, including the pass after the check,
                            // and any exception from the sleep is swallowed so the loop keeps
                            // going.
                            try
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            catch (Exception)
                            {
                            }
                           
                        }
                    }
                    else if (ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0 && Form_Main.controlList[index].cIOType == 1)
                    {
                        // Entry-direction copy of the loop above, using the
                        // ParkTemp_noPlateDiGanOpenInPark delay; the connection test, open
                        // condition and flag reset are the same.
                        for (int i = 0; i <= ParkConfig.ParkTemp_noPlateDiGanOpenInPark; i++)
                        {

                            if (i == ParkConfig.ParkTemp_noPlateDiGanOpenInPark)
                            {
                                if (index >= 0)
                                {
                                    if (Form_Main.controlList[index].controlType != 1)
                                    {
                                        if (index >= 0)
                                        {
                                            bool isLink = false;
                                            //判断相机是否已经连接 
                                            if (Form_Main.controlList[index].cCameraType == 1 && Form_Main.QYHandles[index] >= 0)
                                            {
                                                isLink = true;
                                            }
                                            else if (Form_Main.controlList[index].cCameraType == 2 && Form_Main.ICEHandles[index] != new IntPtr(0))
                                            {
                                                isLink = true;
                                            }
                                            else if (Form_Main.controlList[index].cCameraType == 3 && Form_Main.VcHandles[index] > 0)
                                            {
                                                isLink = true;
                                            }
                                            else if (Form_Main.controlList[index].cCameraType == 4 && Form_Main.DHHandles[index] != new IntPtr(0))
                                            {
                                                isLink = true;
                                            }


                                            if (isLink)
                                            {
                                                // Same open rule as the exit branch: the sensor flag
                                                // is set and no plate is recorded for this channel.
                                                if (Form_Main.controlList[index].DiGanFlag && Form_Main.InOutPlateList != null && !Form_Main.InOutPlateList.ContainsKey(index))
                                                {
                                                    //抓拍保存视频流图片
                                                    string snNumber_CH = Form_Main.onICECapture(index);
                                                    //触发地感
                                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, Form_Main.controlList[index], null);
                                                    RunLog.Save("无牌车压地感自动开闸成功|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);

                                                    // Cleared so that the same sensor trigger does not
                                                    // open the gate for a second queued task.
                                                    Form_Main.controlList[index].DiGanFlag = false;
                                                    // Logs the automatic open with the same break type
                                                    // and fixed arguments as the exit branch.
                                                    OtherDao.SaveBrakeOpLog(Form_Main.controlList[index],
                                                       EnumUtil.TPARK_BREAK_TYPE.压地感落闸.ToString(), "无牌车压地感自动开闸", Form_Main.user.userName, snNumber_CH, 0, 0, "", "");

                                                }
                                                else if (!Form_Main.controlList[index].DiGanFlag)
                                                {
                                                    //未触发地感 不开闸
                                                    RunLog.Save("无牌车压地感自动开闸失败,地感未触发|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
                                                }
                                                else if (Form_Main.InOutPlateList != null && Form_Main.InOutPlateList.ContainsKey(index))
                                                {
                                                    //有识别到车牌 不开闸
                                                    RunLog.Save("无牌车压地感自动开闸失败,有车牌识别|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
                                                }

                                            }
                                            else
                                            {
                                                RunLog.Save("无牌车压地感自动开闸失败,相机未连接|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
                                            }

                                        }


                                    }
                                }

                            }

                            try
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            catch (Exception)
                            {
                            }
                           
                        }
                    }



                }

                return 1;

                

            });


        }


        /// <summary>
        /// Queued body for the delayed close, also async void. When the delay ends it decides
        /// whether to close, applies any turnaround deletion or reversing order, sends the close,
        /// and then updates the stored and displayed gate state.
        /// </summary>
        private  static async void ShutDown(AsyncTaskQueue taskQueue,ParkPlateInfo plateInfo, int index)
        {
            var result = await taskQueue.Run(() => {

                // A delay of zero or less is replaced by 30 in the global ParkConfig. The change
                // persists for later calls and also feeds the timeout comparison further down.
                if (ParkConfig.ParkCamera_ShutDownTime <= 0)
                {
                    ParkConfig.ParkCamera_ShutDownTime = 30;
                }


                // With a delay of 30, the decision runs at i == 30 after 30 one-second sleeps, and
                // one final sleep follows before the task returns 1.
                for (int i = 0; i <= ParkConfig.ParkCamera_ShutDownTime; i++)
                {
                    if (i == ParkConfig.ParkCamera_ShutDownTime)
                    {
                        if (index >= 0)
                        {
                            // controlType 1 channels get no automatic close and no record checks
                            // at all.
                            if (Form_Main.controlList[index].controlType != 1)
                            {
                                if (index >= 0)
                                {
                                    // Connection test identical to OpenGate: handle rules per
                                    // camera type 1 to 4, and any other type counts as not
                                    // connected.
                                    bool isLink = false;
                                    //判断相机是否已经连接 
                                    if (Form_Main.controlList[index].cCameraType == 1 && Form_Main.QYHandles[index] >= 0)
                                    {
                                        isLink = true;
                                    }
                                    else if (Form_Main.controlList[index].cCameraType == 2 && Form_Main.ICEHandles[index] != new IntPtr(0))
                                    {
                                        isLink = true;
                                    }
                                    else if (Form_Main.controlList[index].cCameraType == 3 && Form_Main.VcHandles[index] > 0)
                                    {
                                        isLink = true;
                                    }
                                    else if (Form_Main.controlList[index].cCameraType == 4 && Form_Main.DHHandles[index] != new IntPtr(0))
                                    {
                                        isLink = true;
                                    }


                                    if (isLink)
                                    {
                                        // This plate is the one captured when the close was
                                        // queued; it is compared below with what the channel
                                        // recognizes now.
                                        String plateNumber = plateInfo.plateNumber;

                                        // Closing is the default. Entry channels (cIOType 1) are
                                        // checked only when ParkCamera_AutoDel is 1, exit channels
                                        // (cIOType 2) are always checked, and all other cases skip
                                        // straight to the close.
                                        bool isShutDown = true;
                                        if (ParkConfig.ParkCamera_AutoDel == 1 && Form_Main.controlList[index].cIOType == 1)
                                        {
                                            RunLog.Save(Form_Main.controlList[index].cName + "|"+plateNumber + "|BrakeID：" + Form_Main.controlList[index].BrakeID);

                                            // A BrakeID of zero or less is logged as the gate
                                            // already being down after a normal entry, and it
                                            // cancels the close. A positive BrakeID is also used
                                            // below as a row id in Sys_Park_BrakeOpLog.
                                            if (Form_Main.controlList[index].BrakeID > 0)
                                            {

                                                //判断 是否
                                                //1.与抓拍到的识别车牌一致

                                                if (Form_Main.InOutPlateList != null && Form_Main.InOutPlateList.ContainsKey(index))
                                                {
                                                    String carPlate = Form_Main.InOutPlateList[index].plateNumber;

                                                    if (!plateNumber.Equals(carPlate))
                                                    {
                                                        isShutDown = false;
                                                        RunLog.Save(Form_Main.controlList[index].cName + "|" + plateNumber+ "：此通道识别的车牌已变更为:"+carPlate+"|不发落闸");
                                                    }

                                                }


                                                //2.超过配置时间未触发地感
                                                DateTime createTime = plateInfo.InParkTime;
                                                // Fetches the createTime of the brake log row for
                                                // this channel's BrakeID; the id is an integer
                                                // joined directly into the SQL.
                                                string str_createTime = DBHelper.ExecuteValue("select createTime from Sys_Park_BrakeOpLog WHERE id=" + Form_Main.controlList[index].BrakeID);
                                                if (!string.IsNullOrEmpty(str_createTime))
                                                {
                                                    // An empty result keeps InParkTime. A value that
                                                    // fails to parse makes TryParse set createTime to
                                                    // DateTime.MinValue, so totalSeconds becomes huge
                                                    // and no deletion happens.
                                                    DateTime.TryParse(str_createTime, out createTime);
                                                }

                                                int way = plateInfo.inWay;
                                                double totalSeconds = (DateTime.Now - createTime).TotalSeconds;
                                                RunLog.Save(Form_Main.controlList[index].cName + "|" + plateNumber + "|inway：" + way + "|TotalSeconds=" + totalSeconds + "|超时时间(秒)：" + ParkConfig.ParkCamera_ShutDownTime + "|入场时间：" + (createTime.ToString("yyyy-MM-dd HH:mm:ss")));

                                                // Only for inWay 1. With a delay of 30, a row
                                                // created 31 seconds ago passes (31 <= 32) and the
                                                // in-park record is deleted, while one created 40
                                                // seconds ago is kept.
                                                if (way == 1 && totalSeconds <= Park_common.config.ParkConfig.ParkCamera_ShutDownTime+2)
                                                {

                                                    //删除 入场记录
                                                    RunLog.Save(Form_Main.controlList[index].cName + "|" + plateNumber + " | 掉头车辆删除|此车在规定时间内未触发地感落闸,判断为掉头车辆,执行删除操作");
                                                    // Deletes every in-park row with this plate. A null
                                                    // plate becomes an empty string, and single quotes
                                                    // are doubled before being placed in the SQL text.
                                                    DBHelper.ExecuteNonQuery("delete from Sys_Park_InParkRecords where plateNumber='" + (plateInfo.plateNumber ?? "").Replace("'", "''") + "'");

                                                    // Records the deletion in the in-park operation log
                                                    // under the current user name.
                                                    OtherDao.SaveInParkRecordOpLog(EnumUtil.TPARK_InRecord_OPTYPE.掉头车辆删除, Form_Main.user.userName, plateInfo.plateNumber, "", "", "", "掉头车辆删除");

                                                    // In one-channel-one-car mode, the plate is also
                                                    // removed from the DZOneCarInUtil tracking so it no
                                                    // longer counts as inside.
                                                    if (Park_common.config.ParkConfig.ParkOneChannelOneCarIn == 1)
                                                    {
                                                        DZOneCarInUtil.removePlate(plateInfo.plateNumber);
                                                    }


                                                }

                                            }
                                            else
                                            {
                                                // Gate is taken to be already down, so no close is
                                                // sent, and no turnaround deletion happens for this
                                                // entry.
                                                isShutDown = false;
                                                RunLog.Save(Form_Main.controlList[index].cName + "|" + plateNumber + "：已经落闸，正常入场|不发落闸");
                                            }


                                        }
                                        else if (Form_Main.controlList[index].cIOType == 2)
                                        {

                                            RunLog.Save(Form_Main.controlList[index].cName + "|" + plateNumber + "|BrakeID：" + Form_Main.controlList[index].BrakeID);


                                            // Same BrakeID rule as the entry branch: zero or less
                                            // cancels the close and logs a normal exit.
                                            if (Form_Main.controlList[index].BrakeID > 0)
                                            {

                                                //判断 是否
                                                //1.与抓拍到的识别车牌一致

                                                if (Form_Main.InOutPlateList != null && Form_Main.InOutPlateList.ContainsKey(index))
                                                {
                                                    String carPlate = Form_Main.InOutPlateList[index].plateNumber;

                                                    if (!plateNumber.Equals(carPlate))
                                                    {
                                                        isShutDown = false;
                                                        RunLog.Save(Form_Main.controlList[index].cName + "|" + plateNumber + "：此通道识别的车牌已变更为:" + carPlate + "|不发落闸");
                                                    }

                                                }

                                                //倒车
                                                if (ParkConfig.park_arrearsOpen == 1 && ParkConfig.park_arrearsType2 == 1)
                                                {
                                                    if (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.欠费车 || plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.已交费 ||
                                                        (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.免费车 && plateInfo.authType == 0) ||
                                                        plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.可出车 ||
                                                        plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.免费时间内 ||
                                                        plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.特殊车辆 ||
                                                        plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未登记车 ||
                                                        plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.未识别车 ||
                                                        plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.优惠车)
                                                    {
                                                        if (!plateInfo.isVIP)
                                                        {
                                                            if (plateInfo.nowPayMoney <= 0)
                                                            {
                                                                //正常抓拍 并且停车，出口倒车订单（原出口特殊车辆：未登记、未识别）
                                                                RunLog.Save(Form_Main.controlList[index].cName + "|" + plateNumber + "：正在倒车,生成出口倒车订单");
                                                                // Saves the arrears record with the fixed arguments
                                                                // 2 and 0 and the text 出口倒车订单.
                                                                ArrearsDao.Save(plateInfo, 2, 0, "出口倒车订单");
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Exit already closed: no close message is sent and
                                                // the reversing order is skipped.
                                                isShutDown = false;
                                                RunLog.Save(Form_Main.controlList[index].cName + "|" + plateNumber + "：已经落闸，正常出场|不发落闸");
                                            }


                                        }


                                        // The barrier is closed only when no check cancelled it
                                        // and ParkCamera_ShutDown is 1. Any deletion or arrears
                                        // order above has already happened whether or not this
                                        // close is sent.
                                        if (isShutDown && ParkConfig.ParkCamera_ShutDown == 1)
                                        {

                                            //抓拍保存视频流图片
                                            string snNumber_CH = Form_Main.onICECapture(index);

                                            // The snapshot comes first so its serial number can be
                                            // logged with the automatic close.
                                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.关闸, Form_Main.controlList[index], null);
                                            RunLog.Save("自动落闸|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);

                                             
                                            // Stores the close as an automatic close (自动落闸) with
                                            // the current user and the snapshot serial.
                                            OtherDao.SaveBrakeOpLog(Form_Main.controlList[index],
                                                EnumUtil.TPARK_BREAK_TYPE.自动落闸.ToString(), "自动落闸", Form_Main.user.userName, snNumber_CH, 0, 0, "", "");


                                            //道闸状态修改为落闸 
                                            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 && ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                                            {

                                                // Sets the stored state to 0, which the next log
                                                // line prints as closed (关闸); 1 prints as open (开闸).
                                                // The DingZhi flags are read again here at run time
                                                // because ParkConfig is static and may have changed
                                                // during the delay.
                                                Form_Main.controlList[index].gateType = 0;
                                                RunLog.Save(Form_Main.controlList[index].cCameraIP + " 自动落闸后道闸状态：" + (Form_Main.controlList[index].gateType == 1 ? "开闸" : "关闸"));
                                                //界面显示道闸图片状态
                                                if (ParkConfig.ParkCameraListeningOpenGate == 1)
                                                {
                                                    // The gate image is redrawn only if gateTypeList has
                                                    // no entry for this channel or its stored value
                                                    // differs from the new state.
                                                    bool isFlash = true;
                                                    if (Form_Main.gateTypeList != null && Form_Main.gateTypeList.ContainsKey(index))
                                                    {
                                                        int gateTypeTemp = Form_Main.gateTypeList[index];

                                                        if (gateTypeTemp == Form_Main.controlList[index].gateType)
                                                        {
                                                            isFlash = false;
                                                        }
                                                    }

                                                    if (isFlash)
                                                    {
                                                        Form_Main.onShowGateStateForm(index, Form_Main.controlList[index].gateType);
                                                    }
                                                }

                                                //入口相机需要识别或抓拍另外对出口相机进行申关
                                                if (ParkConfig.ParkOneGate == 1)
                                                {
                                                    // In one-gate mode, the paired channel is the first
                                                    // other index from 0 upward that has the same
                                                    // cNumber2; Rindex stays -1 if there is none.
                                                    int Rindex = -1;
                                                    for (int d = 0; d < Form_Main.controlList.Count; d++)
                                                    {
                                                        if ((Form_Main.controlList[d].cNumber2 == Form_Main.controlList[index].cNumber2) && (d != index))
                                                        {
                                                            Rindex = d;
                                                            break;
                                                        }
                                                    }

                                                    // The paired channel gets the same closed state and
                                                    // the same conditional image refresh as the main
                                                    // channel.
                                                    if (Rindex >= 0 && Form_Main.controlList.ContainsKey(Rindex))
                                                    {
                                                        Form_Main.controlList[Rindex].gateType = 0;
                                                        RunLog.Save(Form_Main.controlList[Rindex].cCameraIP + " 自动落闸后道闸状态：" + (Form_Main.controlList[Rindex].gateType == 1 ? "开闸" : "关闸"));

                                                        //界面显示道闸图片状态
                                                        if (Park_common.config.ParkConfig.ParkCameraListeningOpenGate == 1)
                                                        {
                                                            bool isFlash = true;
                                                            if (Form_Main.gateTypeList != null && Form_Main.gateTypeList.ContainsKey(Rindex))
                                                            {
                                                                int gateTypeTemp = Form_Main.gateTypeList[Rindex];

                                                                if (gateTypeTemp == Form_Main.controlList[Rindex].gateType)
                                                                {
                                                                    isFlash = false;
                                                                }
                                                            }

                                                            if (isFlash)
                                                            {
                                                                Form_Main.onShowGateStateForm(Rindex, Form_Main.controlList[Rindex].gateType);
                                                            }
                                                        }


                                                    }
                                                }

                                            }

                                        }
                                    }
                                    else
                                    {
                                        // With the camera not connected, nothing else happens: no
                                        // close, no deletion, and no arrears order.
                                        RunLog.Save("自动落闸失败,相机未连接|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
                                    } 

                                }

                            }
                        }

                    }

                    // One-second step of the delay; any exception from the sleep is swallowed so
                    // the countdown continues.
                    try
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    catch (Exception)
                    {
                    }
                }
                 

                // Constant result; ShutDown assigns it to result and never reads it.
                return 1;

            });
             

        }
    }
}
