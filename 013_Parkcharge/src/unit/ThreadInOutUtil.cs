/*
 * Records each vehicle pass through a gate lane as a row in Sys_Park_InOutRecords and then spreads
 * the pass to space counters, image copies and third-party platforms. The public SaveInOutRecord
 * queues a job on the shared asyncTaskQueue, and that job inserts a success row, deletes stale
 * fixed-rate in-park rows and calls UploadYun. SaveDB_InOutRecord and SaveDB_InOutRecordByImg
 * write the same row synchronously, using an event ID and text from the caller. UploadYun changes
 * the Form_BFMain or Form_Main static caches, may start an automatic admission when a car exits,
 * starts image copies, and then calls whichever platform uploads ParkConfig enables. Where a
 * method branches on control.cIOType, 1 takes the entry path and most checks send any other value
 * down the exit path.
 */
using Park_charge.inout;
using Park_charge.logs;
using Park_common.logs;
using Park_charge.otherPay.bolian;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.dravalor;
using Park_charge.otherPay.myClient;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.pay.bsyun;
using Park_charge.otherPay.pay.rrybyun;
using Park_charge.otherPay.ppyun;
using Park_charge.otherPay.zongyun;
using Park_charge.quartz.spaceNum;
using Park_charge.unit.copyFile;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Park_charge.unit
{
    /// <summary>
    /// 出入口监听线程
    /// </summary>
    public class ThreadInOutUtil
    {
        /// <summary>
        /// Defines the asyncTaskQueue
        /// </summary>
        private static Park_common.unit.AsyncTaskQueue asyncTaskQueue = new Park_common.unit.AsyncTaskQueue() { AutoCancelPreviousTask = false, UseSingleThread = false };

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string SqlText(object value)
        {
            // A null value becomes an empty string. Any other value is converted with ToString and
            // each single quote is doubled, so a name written O'Neil becomes O''Neil, and inside a
            // quoted SQL literal that reads back as one quote. Only the quoted text columns of the
            // inserts below go through this; the numeric columns are appended as raw values.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 保存出入场记录
        /// </summary>
        /// <param name="plateInfo">入场信息.</param>
        public static void SaveInOutRecord(ParkPlateInfo plateInfo, ControlInfo control)
        {
            // The JieKou77 upload is made on the caller's thread before the record is queued. It
            // therefore runs ahead of the queued insert, and nothing it does depends on whether
            // that insert later succeeds. Neither SaveDB_ variant makes this call.
            if (ParkConfig.ParkServer_DingZhi_JieKou77_Open == 1)
            {
                Park_charge.otherPay.定制项目._2023.接口77_北京市区级停车资源管理平台.DingZhi_JieKou77_Upload.UploadInOutData(plateInfo, control.cIOType);
            }
            // The private overload is async void, so this call returns as soon as the job is
            // queued and the caller cannot await it or see its errors. The job's own catch logs
            // any failure inside it.
            SaveInOutRecord(asyncTaskQueue, plateInfo, control);
        }

        /// <summary>
        /// Synchronous variant that writes one row with the caller's eventID and eventStr, unlike
        /// the queued path, which always writes event 0 and a fixed success text. It does not call
        /// UploadYun, so no space count, image copy or platform push happens here apart from the
        /// optional JieKou119 call at the end. Exceptions from the image copy or the insert reach
        /// the caller.
        /// </summary>
        public static void SaveDB_InOutRecord(ParkPlateInfo plateInfo, ControlInfo control, Park_common.unit.EnumUtil.TPARK_INOUT_EVENT eventID, string eventStr)
        {
            // An unset DateTime equals DateTime.MinValue, so either timestamp left unset becomes
            // the current time. Both are filled even though the row uses only one of them, and the
            // change stays on the caller's plateInfo object after this method returns.
            if (plateInfo.InParkTime <= DateTime.MinValue)
            {
                plateInfo.InParkTime = DateTime.Now;
            }
            if (plateInfo.OutParkTime <= DateTime.MinValue)
            {
                plateInfo.OutParkTime = DateTime.Now;
            }
            string imgUrl = "";
            // Entry (cIOType 1) takes the entry image and uses InParkTime for the saved copy. Any
            // other cIOType takes the exit image and uses OutParkTime.
            if (control.cIOType == 1)
            {
                imgUrl = plateInfo.InParkControlImageName;
                // The Contains check is ordinal and case-sensitive. Only a non-empty path that
                // contains "TempImage" is passed to SaveImage, and the path SaveImage returns is
                // the one stored. Other paths are stored as given, and a null path is stored as an
                // empty string through SqlText.
                if (!string.IsNullOrEmpty(imgUrl) && imgUrl.Contains("TempImage"))
                {
                    //停车场非本地调出存临时目录了需要复制到指定图片想目录
                    imgUrl = SysParkPlateDao.SaveImage(plateInfo.InParkTime, plateInfo.plateNumber, imgUrl, control);
                }
            }
            else
            {
                imgUrl = plateInfo.OutParkControlImageName;
                if (!string.IsNullOrEmpty(imgUrl) && imgUrl.Contains("TempImage"))
                {
                    //停车场非本地调出存临时目录了需要复制到指定图片想目录
                    imgUrl = SysParkPlateDao.SaveImage(plateInfo.OutParkTime, plateInfo.plateNumber, imgUrl, control);
                }
            }
            // The column list has 13 names, and both value lists below must supply 13 values in
            // the same order: time, lane name, plate, card, plateType, authType, plateState,
            // inWay, eventID, eventStr, imgUrl, plateColor, personName. If a column is added or
            // moved here, all three insert builders in this class must change with it.
            StringBuilder strSql21 = new StringBuilder();
            strSql21.Append("insert into Sys_Park_InOutRecords(passTime,passControlName,plateNumber,cardNumber,plateType,authType,plateState,inWay,eventID,eventStr,imgUrl,plateColor,personName) values(");
            if (control.cIOType == 1)
            {
                // Entry row: passTime is InParkTime, formatted as year-month-day and 24-hour time
                // to the second. plateState and eventID are enums and are written as their integer
                // values. plateType, authType and inWay are appended unquoted, so they must format
                // as plain numbers.
                strSql21.Append("'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(control.cName) + "','" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) + "'," +
                    plateInfo.plateType + "," + plateInfo.authType + "," + ((int)plateInfo.plateState) + "," + plateInfo.inWay + "," + ((int)eventID) + ",'" + SqlText(eventStr) + "','" + SqlText(imgUrl) + "','" + SqlText(plateInfo.plateColor) + "','" + SqlText(plateInfo.personName) + "')");
            }
            else
            {
                // Exit row: identical to the entry row except that passTime comes from
                // OutParkTime. The two builders differ in nothing else.
                strSql21.Append("'" + plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(control.cName) + "','" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) + "'," +
                    plateInfo.plateType + "," + plateInfo.authType + "," + ((int)plateInfo.plateState) + "," + plateInfo.inWay + "," + ((int)eventID) + ",'" + SqlText(eventStr) + "','" + SqlText(imgUrl) + "','" + SqlText(plateInfo.plateColor) + "','" + SqlText(plateInfo.personName) + "')");
            }
            // This method has no try block. If the insert throws, the exception goes to the caller
            // and the JieKou119 push below does not run.
            DBHelper.ExecuteNonQuery(strSql21.ToString());

            // This method calls UploadInOutData2 for JieKou119. UploadYun calls UploadInOutData
            // for the same interface, so this path and the queued path reach different entry
            // points.
            if (ParkConfig.ParkServer_DingZhi_JieKou119_Open == 1)
            {
                //推送119
                Park_charge.otherPay.定制项目._2024.接口119_机器人端_道闸_车牌扫描接口.DingZhi_JieKou119_Upload.UploadInOutData2(
                    plateInfo, control.cIOType);
            }
        }

        /// <summary>
        /// Same insert as SaveDB_InOutRecord, but the caller passes imgUrl directly and no
        /// TempImage copy is made. After the insert, plateInfo is rewritten so that its entry
        /// fields equal its exit fields. The pass then goes to UploadYun only when JieKou82 or
        /// JieKou119 is on, and to JieKou87 under the condition below.
        /// </summary>
        public static void SaveDB_InOutRecordByImg(ParkPlateInfo plateInfo, ControlInfo control, Park_common.unit.EnumUtil.TPARK_INOUT_EVENT eventID, string eventStr, string imgUrl)
        {
            if (plateInfo.InParkTime <= DateTime.MinValue)
            {
                plateInfo.InParkTime = DateTime.Now;
            }
            if (plateInfo.OutParkTime <= DateTime.MinValue)
            {
                plateInfo.OutParkTime = DateTime.Now;
            }
            StringBuilder strSql21 = new StringBuilder();
            strSql21.Append("insert into Sys_Park_InOutRecords(passTime,passControlName,plateNumber,cardNumber,plateType,authType,plateState,inWay,eventID,eventStr,imgUrl,plateColor,personName) values(");
            if (control.cIOType == 1)
            {
                strSql21.Append("'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(control.cName) + "','" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) + "'," +
                    plateInfo.plateType + "," + plateInfo.authType + "," + ((int)plateInfo.plateState) + "," + plateInfo.inWay + "," + ((int)eventID) + ",'" + SqlText(eventStr) + "','" + SqlText(imgUrl) + "','" + SqlText(plateInfo.plateColor) + "','" + SqlText(plateInfo.personName) + "')");
            }
            else
            {
                strSql21.Append("'" + plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(control.cName) + "','" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) + "'," +
                    plateInfo.plateType + "," + plateInfo.authType + "," + ((int)plateInfo.plateState) + "," + plateInfo.inWay + "," + ((int)eventID) + ",'" + SqlText(eventStr) + "','" + SqlText(imgUrl) + "','" + SqlText(plateInfo.plateColor) + "','" + SqlText(plateInfo.personName) + "')");
            }
            DBHelper.ExecuteNonQuery(strSql21.ToString());


            // The null check runs before the copy below, so InParkUserName receives an empty
            // string rather than null.
            if (plateInfo.OutParkUserName == null)
            {
                plateInfo.OutParkUserName = "";
            }
            #region **********数据同步方数据属性*********
            // Changes the caller's object after the row is saved, so the insert above still used
            // the original times. From here on every upload sees an entry identical to the exit:
            // same user, lane name, lane number and time, with parkHourMinutes forced to 1. If any
            // of these copies is moved above the insert, the stored passTime of an entry row would
            // change.
            plateInfo.InParkUserName = plateInfo.OutParkUserName;
            plateInfo.InParkControlName = plateInfo.OutParkControlName;
            plateInfo.InParkTime = plateInfo.OutParkTime;
            plateInfo.InParkControlNumber = plateInfo.OutParkControlNumber;
            plateInfo.parkHourMinutes = 1;
            #endregion

            // Example trace: JieKou82 on, DorveVanOpen 0, cParkType 1 and ParkNetPay_Type 0.
            // UploadYun then reaches its own JieKou87 block, and the direct call below is skipped.
            // With the same settings but cParkType 2, UploadYun pushes nothing to platforms and
            // the direct JieKou87 call runs instead. With JieKou82 and JieKou119 both off,
            // UploadYun is not called at all, so there are no space counts and no image copies for
            // this pass.
            if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou119_Open == 1)
            {
                //推送82 119
                UploadYun(plateInfo, control);
            }

            // 推送87
            if (ParkConfig.ParkServer_DingZhi_JieKou87_Open == 1
                && !((ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou119_Open == 1)
                    && ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 && control.cParkType == 1
                    && (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)))
            {
                // UploadYun also pushes JieKou87 under its own conditions, so this call runs only
                // when UploadYun did not reach JieKou87.
                Park_charge.otherPay.定制项目._2024.接口87_硅钢门禁对接.DingZhi_JieKou87_Upload.UploadInOutData(
                    plateInfo, control.cIOType);
            }
        }

        /// <summary>
        /// 异步上传记录
        /// </summary>
        /// <param name="taskQueue"></param>
        /// <param name="plateInfo"></param>
        private static async void SaveInOutRecord(AsyncTaskQueue taskQueue, ParkPlateInfo plateInfo, ControlInfo control)
        {
            // The awaited result is discarded. The lambda catches every exception and returns 1,
            // so the queue task always completes normally and this async void method never
            // rethrows.
            var result = await taskQueue.Run(() =>
        {
            try
            {
                // Unlike SaveDB_InOutRecord, no TempImage copy is made here. The image path is
                // stored exactly as plateInfo holds it.
                string imageName = "";
                if (control.cIOType == 1)
                {
                    imageName = plateInfo.InParkControlImageName;
                }
                else
                {
                    imageName = plateInfo.OutParkControlImageName;
                }
                // Same default-time repair as in the synchronous methods, made inside the queued
                // job. It therefore happens on the queue's thread and changes the shared plateInfo
                // whenever the job runs.
                if (plateInfo.InParkTime <= DateTime.MinValue)
                {
                    plateInfo.InParkTime = DateTime.Now;
                }
                if (plateInfo.OutParkTime <= DateTime.MinValue)
                {
                    plateInfo.OutParkTime = DateTime.Now;
                }
                // The description is a fixed success text and is appended without SqlText. The
                // eventID column is written as the literal 0 in both branches.
                string desc = "";
                StringBuilder strSql21 = new StringBuilder();
                strSql21.Append("insert into Sys_Park_InOutRecords(passTime,passControlName,plateNumber,cardNumber,plateType,authType,plateState,inWay,eventID,eventStr,imgUrl,plateColor,personName) values(");
                if (control.cIOType == 1)
                {
                    desc = "入场成功";
                    strSql21.Append("'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(control.cName) + "','" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) + "'," +
                        plateInfo.plateType + "," + plateInfo.authType + "," + ((int)plateInfo.plateState) + "," + plateInfo.inWay + ",0,'" + desc + "','" + SqlText(imageName) + "','" + SqlText(plateInfo.plateColor) + "','" + SqlText(plateInfo.personName) + "')");
                }
                else
                {
                    desc = "出场成功";
                    strSql21.Append("'" + plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(control.cName) + "','" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) + "'," +
                        plateInfo.plateType + "," + plateInfo.authType + "," + ((int)plateInfo.plateState) + "," + plateInfo.inWay + ",0,'" + desc + "','" + SqlText(imageName) + "','" + SqlText(plateInfo.plateColor) + "','" + SqlText(plateInfo.personName) + "')");
                }
                // The steps run in a fixed order: insert, stale-row delete, then UploadYun. Any
                // exception jumps straight to the catch, so a failed insert also skips the delete
                // and every space update, image copy and platform push for this pass.
                DBHelper.ExecuteNonQuery(strSql21.ToString());

                //删除未进车记录入场小于10分钟的固定费率
                DBHelper.ExecuteNonQuery("delete from Sys_Park_InParkRecords where inWay=7  and InParkRemark='未入场车固定收费' and datediff(mi, InParkTime,GETDATE())>10");

                // Runs after the insert and after the delete of in-park rows with inWay 7 and the
                // fixed-rate remark. datediff in minutes counts minute boundaries crossed, so a
                // row is removed once more than 10 boundaries separate its InParkTime from the
                // server clock. Unlike SaveDB_InOutRecordByImg, this path calls UploadYun with no
                // config check.
                UploadYun(plateInfo, control);

            }
            catch (Exception e)
            {
                // The full exception text is logged and the error is swallowed. The caller of
                // SaveInOutRecord never learns that this pass was not saved or pushed.
                Log.Error("保存出入场记录异常：" + e.ToString());
            }
            return 1;//无意义的返回值
                });

        }
        /// <summary>
        /// This runs once for each stored pass. The order inside is free-space counts and
        /// auto-admit first, then image copies, then third-party pushes, so the space uploads see
        /// counts already adjusted for this pass. ParkServer_DingZhi_DorveVanOpen chooses between
        /// the Form_BFMain and Form_Main caches.
        /// </summary>
        private static void UploadYun(ParkPlateInfo plateInfo, ControlInfo control)
        {
            #region 更新空余车位线程
            //提前计算空余车位，方便于发送中长租情况下大屏空余车位的情况 疫情防控需求
            //室内外计算空余车位信息
            if(ParkConfig.ParkServer_DingZhi_DorveVanOpen==1)
            {
                // DorveVan mode uses the Form_BFMain cache, and unlike the Form_Main branch it
                // does not check Self_RemainCountState or VIP. An area missing from the cache, a
                // null cache or a negative count skips the adjustment. An entry subtracts one and
                // any other cIOType adds one. There is no upper bound, so an exit from an area
                // already at its capacity still adds one.
                if (Form_BFMain.parkAreasList != null && Form_BFMain.parkAreasList.ContainsKey(control.cParkAreaId) && Form_BFMain.parkAreasList[control.cParkAreaId].Self_RemainCount >= 0)
                {
                    if (Form_BFMain.parkAreasList[control.cParkAreaId].Self_RemainCount < 0)
                    {
                        Form_BFMain.parkAreasList[control.cParkAreaId].Self_RemainCount = 0;
                    }
                    if (control.cIOType == 1)
                    {
                        Form_BFMain.parkAreasList[control.cParkAreaId].Self_RemainCount--;//扣除车位
                    }
                    else
                    {
                        Form_BFMain.parkAreasList[control.cParkAreaId].Self_RemainCount++;
                    }
                    // The floor is applied after the change, so a count of 0 on entry goes to -1
                    // and then back to 0. A count of 3 on exit becomes 4 and is left as is.
                    if (Form_BFMain.parkAreasList[control.cParkAreaId].Self_RemainCount < 0)
                    {
                        Form_BFMain.parkAreasList[control.cParkAreaId].Self_RemainCount = 0;
                    }
                    
                }

                // Auto-admission checks only for exit lanes (cIOType exactly 2). Unlike the
                // Form_Main branch, this mode does not remove cached entry items for the exiting
                // plate and does not look in the database before admitting. Any exception,
                // including a missing area key in parkAreasList, ends the attempt silently in the
                // catch.
                if (control.cIOType == 2 && ParkConfig.ParkSpace_AutoInPark == 1)
                {
                    //自动触发一次有车位时自动入场操作
                    try
                    {
                        //没有剩余车位时刷新一次剩余车位
                        if (Form_BFMain.parkAreasList[control.cParkAreaId].RemainCount == 0)
                        {
                            // RemainCount is a separate field from the Self_RemainCount adjusted
                            // above. It is refreshed only when it reads exactly 0, and the check
                            // that follows reads whatever value the refresh leaves.
                            SpaceNumRefresh.refresh();
                        }
                        //有剩余车位就处理
                        if (Form_BFMain.parkAreasList[control.cParkAreaId].RemainCount > 0)
                        {
                            // -1 marks that no candidate was found. The ContainsKey check below is
                            // what stops the admission when no entry-lane item exists.
                            int rptKey = -1;
                            //计算时间最小的入口
                            Dictionary<int, DateTime> objDic = new Dictionary<int, DateTime>();
                            DateTime firstDate = DateTime.MinValue;
                            // InOutPlateList is keyed by lane index, and only items whose lane in
                            // controlList is an entry (cIOType 1) become candidates. A key with no
                            // controlList entry throws, which the catch treats as ending the
                            // attempt.
                            foreach (KeyValuePair<int, ParkPlateInfo> DicItem in Form_BFMain.InOutPlateList)
                            {
                                if (Form_BFMain.controlList[DicItem.Key].cIOType == 1)
                                {
                                    objDic.Add(DicItem.Key, Form_BFMain.InOutPlateList[DicItem.Key].InParkTime);
                                }
                            }
                            // Ascending order by InParkTime puts the longest-waiting entry item
                            // first, and the loop keeps only that one. Example: lane 3 waiting
                            // since 10:05 and lane 5 since 10:01 gives rptKey 5. OrderBy is
                            // stable, so equal times keep dictionary enumeration order.
                            var objArray = objDic.OrderBy(objDic => objDic.Value);
                            foreach (var obj in objArray)
                            {
                                rptKey = obj.Key;
                                break;//只取最小的一个值
                            }
                            if (Form_BFMain.InOutPlateList.ContainsKey(rptKey))
                            {
                                // The cached item is changed before the event is raised: its
                                // result text is cleared and its InParkTime is reset to now.
                                // Because onAutoInOutPark is invoked with ?., a missing handler
                                // leaves these changes in place and admits nothing. The 1 passed
                                // with the lane key is the same value the entry branches use for
                                // cIOType.
                                Park_charge.logs.RunLog.Save(Form_BFMain.InOutPlateList[rptKey].plateNumber + "|触发有车位时自动入场操作");
                                Form_BFMain.InOutPlateList[rptKey].resultContent = "";
                                Form_BFMain.InOutPlateList[rptKey].InParkTime = DateTime.Now;
                                Form_BFMain.onAutoInOutPark?.Invoke(Form_BFMain.InOutPlateList[rptKey], rptKey, 1);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else
            {
                // Counting here requires Self_RemainCountState 1. If Self_RemainCountStateVIP is
                // also 1, VIP plates are skipped. Example: StateVIP 1 with isVIP true leaves all
                // counts unchanged. StateVIP 0 counts VIP plates as well.
                if (ParkConfig.Self_RemainCountState == 1 && 
                    (ParkConfig.Self_RemainCountStateVIP != 1 || !plateInfo.isVIP))
                {
                    //扣除车位
                    if (Form_Main.parkAreasList != null && Form_Main.parkAreasList.ContainsKey(control.cParkAreaId) 
                        && Form_Main.parkAreasList[control.cParkAreaId].Self_RemainCount >= 0)
                    {
                        if (Form_Main.parkAreasList[control.cParkAreaId].Self_RemainCount < 0)
                        {
                            Form_Main.parkAreasList[control.cParkAreaId].Self_RemainCount = 0;
                        }
                        if (control.cIOType == 1)
                        {
                            Form_Main.parkAreasList[control.cParkAreaId].Self_RemainCount--;//扣除车位
                        }
                        else
                        {
                            Form_Main.parkAreasList[control.cParkAreaId].Self_RemainCount++;
                        }

                        if (Form_Main.parkAreasList[control.cParkAreaId].Self_RemainCount < 0)
                        {
                            Form_Main.parkAreasList[control.cParkAreaId].Self_RemainCount = 0;
                        }
                        // With smallParkSitCheck on and a lane of cParkType 2, the first area
                        // found with parkLevel 1 moves by one in the opposite direction. Example:
                        // an entry at such a lane takes its own area from 5 to 4 and raises that
                        // level-1 area from 20 to 21. The area is looked up by its id field, and
                        // the break stops after the first match.
                        if (ParkConfig.ParkSpace_smallParkSitCheck == 1 && control.cParkType == 2)
                        {
                            foreach (var keyVal in Form_Main.parkAreasList)
                            {
                                if (keyVal.Value.parkLevel == 1)
                                {
                                    if (control.cIOType == 1)
                                    {
                                        Form_Main.parkAreasList[keyVal.Value.id].Self_RemainCount++;
                                    }
                                    else
                                    {
                                        Form_Main.parkAreasList[keyVal.Value.id].Self_RemainCount--;
                                    }
                                    if (Form_Main.parkAreasList[keyVal.Value.id].Self_RemainCount < 0)
                                    {
                                        Form_Main.parkAreasList[keyVal.Value.id].Self_RemainCount = 0;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                // Exit-lane handling for Form_Main, used when either AutoInPark or AutoVoice is
                // on. Any exception, including a missing area or lane key or a cached item with a
                // null plate, is swallowed by the empty catch, and the image and platform steps
                // below still run.
                if (control.cIOType == 2 && (ParkConfig.ParkSpace_AutoInPark == 1 || ParkConfig.ParkSpace_AutoVoice == 1))
                {
                    //自动触发一次有车位时自动入场操作
                    try
                    {
                        //先删除出场和入场的自动缓存车辆
                        List<int> delKeys = new List<int>();
                        // Entry-lane items that carry the exiting car's plate are collected first
                        // and removed afterwards, because removing from a Dictionary while
                        // enumerating it makes the enumeration throw. The log line is written only
                        // when AutoInPark is on, although the removal also happens when only
                        // AutoVoice is on.
                        foreach (KeyValuePair<int, ParkPlateInfo> DicItem in Form_Main.InOutPlateList)
                        {
                            if (DicItem.Value.plateNumber.Equals(plateInfo.plateNumber) && Form_Main.controlList[DicItem.Key].cIOType == 1)
                            {
                                delKeys.Add(DicItem.Key);
                                if (ParkConfig.ParkSpace_AutoInPark == 1)
                                {
                                    RunLog.Save(plateInfo.plateNumber + "|此车牌现在出场,自动删除入场缓存");
                                }
                            }
                        }
                        for (int i = 0; i < delKeys.Count; i++)
                        {
                            Form_Main.InOutPlateList.Remove(delKeys[i]);
                        }
                        //没有剩余车位时刷新一次剩余车位
                        if (Form_Main.parkAreasList[control.cParkAreaId].RemainCount == 0)
                        {
                            // RemainCount is refreshed only when it reads exactly 0, as in the
                            // DorveVan branch. A positive value after that is what lets an
                            // admission or voice flag go ahead.
                            SpaceNumRefresh.refresh();
                        }
                        //有剩余车位就处理   AutoVoice
                        if (Form_Main.parkAreasList[control.cParkAreaId].RemainCount > 0)
                        {
                            // Chooses the oldest waiting entry-lane item in the same way as the
                            // DorveVan branch. The pick runs after the removal above, so it only
                            // considers plates other than the exiting one that are still cached.
                            int rptKey = -1;
                            //计算时间最小的入口
                            Dictionary<int, DateTime> objDic = new Dictionary<int, DateTime>();
                            DateTime firstDate = DateTime.MinValue;
                            foreach (KeyValuePair<int, ParkPlateInfo> DicItem in Form_Main.InOutPlateList)
                            {
                                if (Form_Main.controlList[DicItem.Key].cIOType == 1)
                                {
                                    objDic.Add(DicItem.Key, Form_Main.InOutPlateList[DicItem.Key].InParkTime);
                                }
                            }
                            var objArray = objDic.OrderBy(objDic => objDic.Value);
                            foreach (var obj in objArray)
                            {
                                rptKey = obj.Key;
                                break;//只取最小的一个值
                            }
                            // Nothing happens when no candidate exists or when the oldest item has
                            // the exiting car's own plate. The plate comparison is an exact,
                            // case-sensitive string match.
                            if (Form_Main.InOutPlateList.ContainsKey(rptKey) && !plateInfo.plateNumber.Equals(Form_Main.InOutPlateList[rptKey].plateNumber))
                            {
                                // AutoInPark is checked first. If both AutoInPark and AutoVoice
                                // are on, only the admission path runs and the voice flag below is
                                // never set.
                                if (ParkConfig.ParkSpace_AutoInPark == 1)
                                {
                                    //判断是否存在入场记录，且是否有10分钟没出场，有就直接发送入场线程
                                    int inParkNumCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where " +
                                        " plateNumber='" + SqlText(Form_Main.InOutPlateList[rptKey].plateNumber) + "'");
                                    // A count of 0 means the plate has no row in
                                    // Sys_Park_InParkRecords, and only then is admission
                                    // considered. Example: a plate already holding one in-park row
                                    // logs the refusal in the else branch and is left waiting.
                                    if (inParkNumCount <= 0)
                                    {
                                        bool allowSend = true;
                                        // Reads the newest OutParkTime for the candidate plate as
                                        // text. An empty result, meaning no previous exit, leaves
                                        // allowSend true.
                                        string last10Mintues = DBHelper.ExecuteValue("SELECT Top 1 OutParkTime from Sys_Park_OutParkRecords where "
                                            + " plateNumber='" + SqlText(Form_Main.InOutPlateList[rptKey].plateNumber) + "' ORDER BY OutParkTime desc");
                                        if (!string.IsNullOrEmpty(last10Mintues))
                                        {
                                            DateTime outParkTime;
                                            // The TryParse result is not checked. Text that fails
                                            // to parse leaves outParkTime at DateTime.MinValue,
                                            // the gap is then very large, and admission is
                                            // allowed.
                                            DateTime.TryParse(last10Mintues, out outParkTime);
                                            //判断10分钟是否能入场
                                            if ((DateTime.Now - outParkTime).TotalMinutes < 10)
                                            {
                                                // Example: a last exit 4 minutes ago gives 4 < 10,
                                                // so admission is blocked and logged. A last exit 12
                                                // minutes ago passes. The gap is TotalMinutes, so
                                                // 9.9 minutes still blocks.
                                                allowSend = false;
                                                RunLog.Save(Form_Main.InOutPlateList[rptKey].plateNumber + "|判断车牌刚出场小于10分钟,不执行有车位时自动入场操作");
                                            }
                                        }
                                        if (allowSend)
                                        {
                                            Park_charge.logs.RunLog.Save(Form_Main.InOutPlateList[rptKey].plateNumber + "|判断数据库没有入场,触发有车位时自动入场操作");
                                            // The same steps as the DorveVan path: clear the
                                            // result text, reset InParkTime to now, then raise
                                            // onAutoInOutPark with the lane key and 1. The cached
                                            // item keeps these changes even when no handler is
                                            // attached.
                                            Form_Main.InOutPlateList[rptKey].resultContent = "";
                                            Form_Main.InOutPlateList[rptKey].InParkTime = DateTime.Now;
                                            Form_Main.onAutoInOutPark?.Invoke(Form_Main.InOutPlateList[rptKey], rptKey, 1);
                                        }
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_Main.InOutPlateList[rptKey].plateNumber + "|判断数据库已入场,不执行有车位时自动入场操作");
                                    }
                                }
                                else if (ParkConfig.ParkSpace_AutoVoice == 1) {
                                    //如果开启有车位欢迎光临功能
                                    SendVoiceThread.setFlag(rptKey,false);
                                    
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            #endregion
            // Image copies start after the space counts and run for every lane type and every
            // ParkNetPay_Type. They are not covered by the third-party gate below. The main and
            // Copy paths are passed without an empty check, and the plate-only image goes to
            // StartCopy2 only when it is non-empty.
            if (control.cIOType == 1)
            {
                #region 图片上传
                CopyImgToServer.StartCopy(plateInfo.InParkControlImageName);
                CopyImgToServer.StartCopy(plateInfo.InParkControlImageNameCopy);
                if(!string.IsNullOrEmpty(plateInfo.InParkControlPlateImageName))
                {
                    CopyImgToServer.StartCopy2(plateInfo.InParkControlPlateImageName);
                }
                
                #endregion
            }
            else
            {
                #region 图片上传
                 // Exit branch: the same three copies, using the OutPark image fields.
                 CopyImgToServer.StartCopy(plateInfo.OutParkControlImageName);
                CopyImgToServer.StartCopy(plateInfo.OutParkControlImageNameCopy);
                if(!string.IsNullOrEmpty(plateInfo.OutParkControlPlateImageName))
                {
                    CopyImgToServer.StartCopy2(plateInfo.OutParkControlPlateImageName);
                }
                #endregion
            }
            #region 第三方平台上传
            // Third-party pushes run only outside the ParkServer_DingZhi_DorveVanOpen mode and
            // only for lanes with cParkType 1. Other lanes still get the space handling and image
            // copies above, but push nothing.
            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 && control.cParkType == 1)
            {
                //停车场
                if (ParkConfig.ParkServer_DingZhi_JieKou46_Open == 1)
                {
                    //46任丘接口
                    Park_charge.otherPay.定制项目._2023.接口46_任丘加油站接口.DingZhi_JieKou46_Upload.UploadInOutData(plateInfo, control.cIOType);
                }
                #region ********云端********
                // ParkNetPay_Type 0 or 2 runs the full provider and interface list below. Type 1
                // runs only the short branch at the end, which includes the local client message.
                // Any other value pushes nothing.
                if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                {
                    bool isInOut = false;
                    // ParkYunPayType selects at most one cloud provider through this else-if chain
                    // (1, 2, 3, 4, 6, 7, 8 or 9). Any other value, 5 included, selects none. The
                    // PAS, JieKou51, ETC5 and interface blocks after the chain are separate ifs,
                    // so they can run for the same pass as the chosen provider.
                    if (ParkConfig.ParkYunPayType == 1)
                    {
                        isInOut = true;
                        if (control.cIOType == 1)
                        {
                            Upload_KY.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Upload_KY.UploadCarOut(plateInfo);
                            // A payment record is sent only on exit and only when nowPayMoney is
                            // above zero. Example: 0 sends the exit notice alone, and 5 sends the
                            // exit notice followed by the payment record.
                            if (plateInfo.nowPayMoney > 0)
                            {
                                Upload_KY.UploadPayRecord(plateInfo);
                            }
                        }
                    }
                    else if (ParkConfig.ParkYunPayType == 2)
                    {
                        isInOut = true;
                        if (control.cIOType == 1)
                        {
                            Upload_PP.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Upload_PP.UploadCarOut(plateInfo);
                        }
                    }
                    else if (ParkConfig.ParkYunPayType == 3)
                    {
                        isInOut = true;
                        if (control.cIOType == 1)
                        {
                            Upload_BL.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            // Upload_BL exits always carry the fixed "cash" argument, whatever the
                            // real payment method was.
                            Upload_BL.UploadCarOut(plateInfo, "cash");
                        }
                    }
                    else if (ParkConfig.ParkYunPayType == 4)
                    {
                        // Provider 4 uploads entries only. An exit on this setting sends nothing
                        // to Upload_ZY.
                        isInOut = true;
                        if (control.cIOType == 1)
                        {
                            Upload_ZY.UploadCarIn(plateInfo);
                        }
                    }
                    else if (ParkConfig.ParkYunPayType == 6)
                    {
                        isInOut = true;
                        if (control.cIOType == 1)
                        {
                            otherPay.tzhyun.Upload_TZH.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            otherPay.tzhyun.Upload_TZH.UploadCarOut(plateInfo);
                        }
                    }
                    else if (ParkConfig.ParkYunPayType == 7)
                    {
                        isInOut = true;
                        if (control.cIOType == 1)
                        {
                            Upload_JTC.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Upload_JTC.UploadCarOut(plateInfo);
                        }
                        // The space upload follows every pass in both directions and runs after
                        // the in or out call.
                        Upload_JTC.upload_park_space();
                    }
                    else if (ParkConfig.ParkYunPayType == 8)
                    {
                        isInOut = true;
                        if (control.cIOType == 1)
                        {
                            // Upload_BS and Upload_rrybYun get the direction as a number, 1 for
                            // entry and 2 for exit, rather than through separate methods.
                            Upload_BS.uploadInOutRecord(plateInfo, 1);
                        }
                        else
                        {
                            Upload_BS.uploadInOutRecord(plateInfo, 2);
                        }
                    }
                    else if (ParkConfig.ParkYunPayType == 9)
                    {
                        isInOut = true;
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Upload_rrybYun.UploadInOutData(plateInfo, 1);
                        }
                        else
                        {
                            //离场记录上传
                            Upload_rrybYun.UploadInOutData(plateInfo, 2);
                        }
                    }
                    // PAS is skipped while JaldeViaInfo.IsLogin is false, even with the setting on.
                    if (ParkConfig.ParkYunPayType_PAS == 1 && JaldeViaInfo.IsLogin)
                    {
                        isInOut = true;
                        if (control.cIOType == 1)
                        {
                            Upload_Pas.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Upload_Pas.UploadCarOut(plateInfo);
                        }
                    }
                    // JieKou51 needs a non-empty parkId as well as the open flag. With the flag on
                    // and an empty parkId, nothing is sent. The same check appears in the
                    // ParkNetPay_Type 1 branch, so JieKou51 is pushed under either setting.
                    if (ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1
                        && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkId)
                        )
                    {//链泊云上传
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口51_链泊云上传.DingZhi_JieKou51_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口51_链泊云上传.DingZhi_JieKou51_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    // ETC5 is told only about entries, always with the argument 0. Exits send
                    // nothing here.
                    if (ParkConfig.ParkNetPay_ETC5_Open == 1)
                    {
                        //入场记录上传
                        if (control.cIOType == 1)
                        {
                            otherPay.etc.etc5.ETC5.UploadCarIn(plateInfo, 0);
                        }
                    }

                    #region 保存出入场记录上传服务端
                    // Each interface flag below is checked on its own, so several platforms can
                    // receive the same pass, one after another in this fixed order. Each call gets
                    // the same plateInfo object, so a change one upload makes to it would be seen
                    // by the uploads after it.
                    if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
                    {
                        //高新区接口
                        Park_charge.otherPay.定制项目.接口1_高新区接口.DingZhi_JieKou1_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                    {
                        //吉林平台
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            // The amount is zeroed on a copy before the exit notice, so this call
                            // reports the exit with no charge. The shared plateInfo keeps its
                            // amount for later uploads.
                            ParkPlateInfo jieKou9Info = (ParkPlateInfo)SysUtil.CloneObject(plateInfo);
                            jieKou9Info.nowPayMoney = 0;
                            Park_charge.otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.cloudPayThread(jieKou9Info);
                        }

                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou10_Open == 1)
                    {
                        //推送10瑞森停车标准
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目.接口10_瑞森停车.DingZhi_JieKou10_Upload.UploadInData(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目.接口10_瑞森停车.DingZhi_JieKou10_Upload.UploadOutData(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou11_Open == 1)
                    {
                        //zalrevel
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口11_zalrevel.DingZhi_JieKou11_Upload.carIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口11_zalrevel.DingZhi_JieKou11_Upload.carOut(plateInfo);
                        }

                    }
                    // JieKou12 takes the direction first and the record second, the reverse of the
                    // other single-call interfaces.
                    if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1)
                    {
                        //高强市政道闸系统
                        Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统.DingZhi_JieKou12_Upload.carPass(control.cIOType, plateInfo);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou14_Open == 1)
                    {
                        //obterex
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口14_兰叶宁卫进出记录上传.DingZhi_JieKou14_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口14_兰叶宁卫进出记录上传.DingZhi_JieKou14_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou15_Open == 1)
                    {
                        //乔诺出入识别
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口15_乔诺进出记录上传.DingZhi_JieKou15_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口15_乔诺进出记录上传.DingZhi_JieKou15_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou16_Open == 1)
                    {
                        //昆明市智慧停车接口
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口16_昆明市智慧停车.DingZhi_JieKou16_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口16_昆明市智慧停车.DingZhi_JieKou16_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou17_Open == 1)
                    {
                        //西安平台进出记录接口
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口17_西安平台进出上传.DingZhi_JieKou17_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口17_西安平台进出上传.DingZhi_JieKou17_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
                    {
                        //全友家居出入记录接口 区分云端预约
                        if (control.cIOType == 1)
                        {
                            // JieKou18 always receives 1 as its third argument. The same calls
                            // appear in the ParkNetPay_Type 1 branch, so JieKou18 is pushed under
                            // either setting.
                            Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadCarInOut(plateInfo, 1,1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadCarInOut(plateInfo, 2,1);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou20_Open == 1)
                    {
                        //南京智慧城市进出记录接口
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口20_南京智慧城市上传.DingZhi_JieKou20_Upload.UploadCarIn(plateInfo, 0);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口20_南京智慧城市上传.DingZhi_JieKou20_Upload.UploadCarOut(plateInfo, 0);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1)
                    {
                        //济南巨源对接中心
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口21_济南巨源停车系统对接.DingZhi_JieKou21_Upload.inPark(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口21_济南巨源停车系统对接.DingZhi_JieKou21_Upload.outPark(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou23_Open == 1)
                    {
                        //新吴市停车云平台推送
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口23_新吴停车云平台.DingZhi_JieKou23_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口23_新吴停车云平台.DingZhi_JieKou23_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou24_Open == 1)
                    {
                        //北京通畅朝阳预约系统
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口24_北京通畅朝阳预约系统.DingZhi_JieKou24_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口24_北京通畅朝阳预约系统.DingZhi_JieKou24_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1)
                    {
                        //新乡城管局
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台.DingZhi_JieKou25_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台.DingZhi_JieKou25_Upload.UploadCarOut(plateInfo);
                        }
                        // JieKou25 also uploads park space after every pass, in both directions,
                        // after the in or out call.
                        Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台.DingZhi_JieKou25_Upload.UploadParkSpace();
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1)
                    {
                        //石家庄大车门禁
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口26_石家庄大车门禁.DingZhi_JieKou26_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口26_石家庄大车门禁.DingZhi_JieKou26_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou27_Open == 1)
                    {
                        //实时车辆进出上传接口
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口27_实时车辆进出上传.DingZhi_JieKou27_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口27_实时车辆进出上传.DingZhi_JieKou27_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou30_Open == 1)
                    {
                        //山西阳泉台账上传
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传.DingZhi_JieKou30_Upload.UploadInOutData(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传.DingZhi_JieKou30_Upload.UploadInOutData(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou31_Open == 1)
                    {
                        //南阳台账上传
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传.DingZhi_JieKou31_Upload.UploadInOutData(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传.DingZhi_JieKou31_Upload.UploadInOutData(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou32_Open == 1)
                    {
                        //源众对接平台
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口32_源众对接平台.DingZhi_JieKou32_Upload.uploadInPark(plateInfo, 0);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口32_源众对接平台.DingZhi_JieKou32_Upload.uploadOutPark(plateInfo, 0);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou33_Open == 1)
                    {
                        //进出记录上传
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口33_进出记录上传.DingZhi_JieKou33_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口33_进出记录上传.DingZhi_JieKou33_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou34_Open == 1)
                    {
                        //第三方进出记录上传
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口34_第三方进出上传.DingZhi_JieKou34_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口34_第三方进出上传.DingZhi_JieKou34_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou35_Open == 1)
                    {
                        //天津环保对接
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口35_天津环保对接.DingZhi_JieKou35_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口35_天津环保对接.DingZhi_JieKou35_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou36_Open == 1)
                    {
                        //青岛平台车辆进出
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口36_青岛平台对接.DingZhi_JieKou36_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口36_青岛平台对接.DingZhi_JieKou36_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    // JieKou39 and JieKou41 receive the raw cIOType and a trailing 0, so an
                    // unusual cIOType value reaches them unchanged rather than being mapped to 1
                    // or 2.
                    if (ParkConfig.ParkServer_DingZhi_JieKou39_Open == 1)
                    {
                        //39 常州智慧停车
                        Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台.DingZhi_JieKou39_Upload.UploadInOutData(plateInfo, control.cIOType, 0);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou41_Open == 1)
                    {
                        //41 智慧工地
                        Park_charge.otherPay.定制项目._2022.接口41_智慧工地对接.DingZhi_JieKou41_Upload.UploadInOutData(plateInfo, control.cIOType, 0);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou28_Open == 1)
                    {
                        //推送接口（28涂鸦智慧社区）
                        Park_charge.otherPay.定制项目._2022.接口28_涂鸦智慧社区对接.DingZhi_JieKou28_Upload.UploadInOutData(plateInfo, control.cIOType);
                        // On exit JieKou28 also gets charge data.
                        if (control.cIOType == 2)
                        {
                            Park_charge.otherPay.定制项目._2022.接口28_涂鸦智慧社区对接.DingZhi_JieKou28_Upload.UploadChargeData(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou47_Open == 1)
                    {
                        //推送接口（47 协议6.0）
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2023.接口47_上报第三方数据协议6._0.DingZhi_JieKou47_Upload.UploadInData(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2023.接口47_上报第三方数据协议6._0.DingZhi_JieKou47_Upload.UploadOutData(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou48_Open == 1)
                    {
                        //推送接口（48 河北沧州）
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口48_河北沧州平台上报.DingZhi_JieKou48_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口48_河北沧州平台上报.DingZhi_JieKou48_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou50_Open == 1)
                    {
                        //推送接口（50（江苏连云港上报---停车记录报文））
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报.DingZhi_JieKou50_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报.DingZhi_JieKou50_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1)
                    {
                        //推送接口（52 天沐沃科平台)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台.DingZhi_JieKou52_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台.DingZhi_JieKou52_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou53_Open == 1)
                    {
                        //推送接口（53 20230513进出推送接口）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口53_20230513进出推送.DingZhi_JieKou53_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口53_20230513进出推送.DingZhi_JieKou53_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou54_Open == 1)
                    {
                        //推送接口（54 20230530局域网接口)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口.DingZhi_JieKou54_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口.DingZhi_JieKou54_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }

                    if (ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
                    {
                        //推送接口（55 无锡市智慧停车)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车.DingZhi_JieKou55_Upload.UploadCarIn(plateInfo, 0);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车.DingZhi_JieKou55_Upload.UploadCarOut(plateInfo, 0);
                        }
                    }

                    if (ParkConfig.ParkServer_DingZhi_JieKou57_Open == 1)
                    {
                        //推送接口（57 车辆门禁上传)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口57_车辆门禁上传.DingZhi_JieKou57_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口57_车辆门禁上传.DingZhi_JieKou57_Upload.UploadCarOut(plateInfo);
                        }
                    }

                    if (ParkConfig.ParkServer_DingZhi_JieKou58_Open == 1)
                    {
                        //推送接口（58, 20230725局域网接口)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口58_20230725局域网接口.DingZhi_JieKou58_Upload.UploadCarInOut(plateInfo, 1);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口58_20230725局域网接口.DingZhi_JieKou58_Upload.UploadCarInOut(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou59_Open == 1)
                    {
                        //推送接口（59, 黄石停车综合管理云平台)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台.DingZhi_JieKou59_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台.DingZhi_JieKou59_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1)
                    {
                        //推送接口（60 利德铁路货场进出记录上传接口)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Upload.UploadInOutData(plateInfo, 1);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Upload.UploadInOutData(plateInfo, 2);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou61_Open == 1)
                    {
                        //推送接口（61 佛山南海区车辆出入识别系统)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口61_佛山南海区车辆出入识别系统.DingZhi_JieKou61_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口61_佛山南海区车辆出入识别系统.DingZhi_JieKou61_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou62_Open == 1)
                    {
                        //推送接口（62 淮优出行智慧停车平台接入)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口62_淮优出行智慧停车平台接入.DingZhi_JieKou62_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口62_淮优出行智慧停车平台接入.DingZhi_JieKou62_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    // From here on, many interfaces take the raw control.cIOType instead of a
                    // branch. Any value other than 1 or 2 is passed through as is, with nothing
                    // mapping it first.
                    if (ParkConfig.ParkServer_DingZhi_JieKou63_Open == 1)
                    {
                        //推送接口（63 calmevel进出记录上传)）
                        Park_charge.otherPay.定制项目._2023.接口63_calmevel进出记录上传.DingZhi_JieKou63_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou64_Open == 1)
                    {
                        //推送接口（64 雄忻高铁四标三工区)）
                        Park_charge.otherPay.定制项目._2023.接口64_雄忻高铁四标三工区.DingZhi_JieKou64_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou65_Open == 1)
                    {
                        //推送接口（65 安荣信数采平台台账)）
                        Park_charge.otherPay.定制项目._2023.接口65_安荣信数采平台台账.DingZhi_JieKou65_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou66_Open == 1)
                    {
                        //推送接口（66 智慧伊吾闸机系统接口)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口.DingZhi_JieKou66_Upload.UploadInPark(plateInfo);
                        }
                        else
                        {
                            //离场记录上传
                            Park_charge.otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口.DingZhi_JieKou66_Upload.UploadOutPark(plateInfo);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou67_Open == 1)
                    {
                        //推送接口（ 67 张家口机动车企业门禁)）
                        Park_charge.otherPay.定制项目._2023.接口67_张家口机动车企业门禁.DingZhi_JieKou67_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    if (ParkConfig.ParkServer_DingZhi_JieKou69_Open == 1)
                    {
                        //推送接口（ 69 云鹤水泥超低排放平台)）
                        Park_charge.otherPay.定制项目._2023.接口69_云鹤水泥超低排放平台.DingZhi_JieKou69_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou70_Open == 1)
                    {
                        //推送接口（ 70 广州增城智慧停车对接)）
                        Park_charge.otherPay.定制项目._2023.接口70_广州增城智慧停车对接.DingZhi_JieKou70_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou71_Open == 1)
                    {
                        //推送接口（ 71 山西华伦机电台账)）
                        Park_charge.otherPay.定制项目._2023.接口71_山西华伦机电台账.DingZhi_JieKou71_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou73_Open == 1)
                    {
                        //推送接口（ 73 一卡通与金门来门禁)）
                        Park_charge.otherPay.定制项目._2023.接口73_一卡通与金门来门禁.DingZhi_JieKou73_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou75_Open == 1)
                    {
                        //推送接口（ 75 烟台运宇超低平台门禁系统)）
                        Park_charge.otherPay.定制项目._2023.接口75_烟台运宇超低平台门禁系统.DingZhi_JieKou75_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou76_Open == 1)
                    {
                        //推送接口（ 76 吉林长春智慧停车对接)）
                        Park_charge.otherPay.定制项目._2023.接口76_吉林长春智慧停车对接.DingZhi_JieKou76_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1)
                    {
                        //推送接口（ 78 漯河市城市停车管理平台)）
                        Park_charge.otherPay.定制项目._2023.接口78_漯河市城市停车管理平台.DingZhi_JieKou78_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou79_Open == 1)
                    {
                        //推送接口（ 79 branerel超低排放管控一体化平台)）
                        Park_charge.otherPay.定制项目._2023.接口79_branerel超低排放管控一体化平台.DingZhi_JieKou79_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou80_Open == 1)
                    {
                        //推送接口（ 80 黄石多维对接接入网关接入)）
                        Park_charge.otherPay.定制项目._2023.接口80_黄石多维接入网关http接入.DingZhi_JieKou80_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    if (ParkConfig.ParkServer_DingZhi_JieKou81_Open == 1)
                    {
                        //推送接口（81 宜居智慧停车平台)）
                        Park_charge.otherPay.定制项目._2023.接口81_宜居智慧停车平台.DingZhi_JieKou81_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    // The JieKou82 flag also controls whether JieKou114 runs further down, and in
                    // SaveDB_InOutRecordByImg it decides whether UploadYun is called at all.
                    if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
                    {
                        //推送接口（82 安阳市台账上传)）
                        Park_charge.otherPay.定制项目._2023.接口82_安阳市台账上传.DingZhi_JieKou82_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou83_Open == 1)
                    {
                        //推送接口（83 成都市企业货运车辆门禁监控系统)）
                        Park_charge.otherPay.定制项目._2024.接口83_成都市企业货运车辆门禁监控系统.DingZhi_JieKou83_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    // This is the JieKou87 push that SaveDB_InOutRecordByImg counts on for passes
                    // that reach this point. Any new gate placed above this block changes when
                    // that method has to call JieKou87 directly, so its skip condition must be
                    // changed to match.
                    if (ParkConfig.ParkServer_DingZhi_JieKou87_Open == 1)
                    {
                        //推送接口（87, 临水县硅钢门禁对接)）
                        Park_charge.otherPay.定制项目._2024.接口87_硅钢门禁对接.DingZhi_JieKou87_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou88_Open == 1)
                    {
                        //推送接口（88，进出触发语音提醒排行第几名接口)）
                        Park_charge.otherPay.定制项目._2024.接口88_车辆排队接口.DingZhi_JieKou88_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou89_Open == 1)
                    {
                        //推送接口（89，工地智慧设备上下行通信)）
                        Park_charge.otherPay.定制项目._2024.接口89_工地设备数据传输标准协议.DingZhi_JieKou89_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou90_Open == 1)
                    {
                        //推送接口（90，成都综合管理平台)）
                        Park_charge.otherPay.定制项目._2024.接口90_成都综合管理平台.DingZhi_JieKou90_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    // On entry, JieKou91 receives the entry data. On exit it is called only when
                    // autopay is 0, and then a payment order is submitted. Any other autopay value
                    // sends nothing to JieKou91 for the exit.
                    if (ParkConfig.ParkServer_DingZhi_JieKou91_Open == 1)
                    {
                        //推送接口（91，苏州市通停通付平台)）
                        if (control.cIOType == 1)
                        {
                            //进场记录上传
                            Park_charge.otherPay.定制项目._2024.接口91_苏州市通停通付平台.DingZhi_JieKou91_Upload.UploadInData(plateInfo);
                        }
                        else
                        {
                            if (plateInfo.autopay == 0) //无感 0发起无感支付订单并且开闸拍照
                            {
                                //提交可无感支付的订单
                                Park_charge.otherPay.定制项目._2024.接口91_苏州市通停通付平台.DingZhi_JieKou91_Upload.applyPayment(plateInfo);
                            }
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou92_Open == 1)
                    {
                        //推送接口（92, 威海市综合停车平台)）
                        Park_charge.otherPay.定制项目._2024.接口92_威海市综合停车平台.DingZhi_JieKou92_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1)
                    {
                        //推送接口（93, 湖北宜昌平台)）
                        Park_charge.otherPay.定制项目._2024.接口93_湖北宜昌重污染天气平台.DingZhi_JieKou93_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    if (ParkConfig.ParkServer_DingZhi_JieKou94_Open == 1)
                    {
                        //推送接口（94, 伊吾地方企业车牌数据上报)）
                        Park_charge.otherPay.定制项目._2024.接口94_伊吾地方企业车牌数据上报.DingZhi_JieKou94_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    if (ParkConfig.ParkServer_DingZhi_JieKou95_Open == 1)
                    {
                        //推送接口（95, 老干部活动中心)）
                        Park_charge.otherPay.定制项目._2024.接口95_老干部活动中心.DingZhi_JieKou95_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    if (ParkConfig.ParkServer_DingZhi_JieKou96_Open == 1)
                    {
                        //推送接口（96, 兴国智安小区平台)）
                        Park_charge.otherPay.定制项目._2024.接口96_兴国智安小区平台.DingZhi_JieKou96_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    if (ParkConfig.ParkServer_DingZhi_JieKou97_Open == 1)
                    {
                        //推送接口（97, 人车企平台)）
                        Park_charge.otherPay.定制项目._2024.接口97_人车企平台出土点数据接入.DingZhi_JieKou97_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou98_Open == 1)
                    {
                        //推送接口（98, 威高平台)）
                        Park_charge.otherPay.定制项目._2024.接口98_威高平台数据接入.DingZhi_JieKou98_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou99_Open == 1)
                    {
                        //推送接口（99, 车辆数据录入接口)）
                        Park_charge.otherPay.定制项目._2024.接口99_2024_07_车辆数据录入接口.DingZhi_JieKou99_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #region 访客车辆推送102
                    // This interface lives under the Park_manage namespace, unlike the Park_charge
                    // interfaces around it, and it takes the same record and direction pair.
                    if (ParkConfig.ParkServer_DingZhi_JieKou102_Open == 1)
                    {
                        //推送接口（102, 访客系统推送唐山门禁平台)）
                        Park_manage.定制项目._2024.接口102_唐山门禁视频监控系统.DingZhi_JieKou102_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }

                    #endregion
                    #region 操作开门记录推送103
                    if (ParkConfig.ParkServer_DingZhi_JieKou103_Open == 1)
                    {
                        //推送接口（103, 深大停车场接入)）
                        Park_charge.otherPay.定制项目._2024.接口103_深大停车场接入接口.DingZhi_JieKou103_Upload.UploadInOutData(
                            plateInfo, control.cIOType);
                    }
                    #endregion


                    #region 车辆进出记录接口(104)
                    //提交104登记数据
                    if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1)
                    {
                        //推送接口（104, 车辆进出记录接口)）
                        Park_charge.otherPay.定制项目._2024.DingZhi_JieKou104_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion 


                    #region 深圳宝安区建筑工地车辆过磅系统(105)
                    //提交105登记数据
                    if (ParkConfig.ParkServer_DingZhi_JieKou105_Open == 1)
                    {
                        //推送接口（105, 深圳宝安区建筑工地车辆过磅系统)）
                        DingZhi_JieKou105_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion 

                    #region 白云公安停车场(107)
                    //提交107登记数据
                    if (ParkConfig.ParkServer_DingZhi_JieKou107_Open == 1)
                    {
                        //推送接口（107, 白云公安停车场)）
                        Park_charge.otherPay.定制项目._2024.接口107_白云公安停车场.DingZhi_JieKou107_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion

                    #region cyvator(108)
                    //提交108登记数据
                    if (ParkConfig.ParkServer_DingZhi_JieKou108_Open == 1)
                    {
                        //推送接口（108, cyvator)）
                        Park_charge.otherPay.定制项目._2024.接口108_汇成洋停车场上传.DingZhi_JieKou108_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion

                    #region 智泊南通平台对接(109)
                    //提交109登记数据
                    if (ParkConfig.ParkServer_DingZhi_JieKou109_Open == 1)
                    {
                        //推送接口（109, 智泊南通平台对接)）
                        Park_charge.otherPay.定制项目._2024.接口109_智泊南通平台对接.DingZhi_JieKou109_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion

                    #region 苏州建筑垃圾数字化监管平台(110)
                    //提交110登记数据
                    if (ParkConfig.ParkServer_DingZhi_JieKou110_Open == 1)
                    {
                        //推送接口（110, 苏州建筑垃圾数字化监管平台)）
                        Park_charge.otherPay.定制项目._2024.接口110_苏州建筑垃圾数字化监管平台.DingZhi_JieKou110_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion

                    #region caltavel智慧工地(111)
                    //提交111登记数据
                    if (ParkConfig.ParkServer_DingZhi_JieKou111_Open == 1)
                    {
                        //推送接口（111, caltavel智慧工地)）
                        Park_charge.otherPay.定制项目._2024.接口111_caltavel智慧工地.DingZhi_JieKou111_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion

                    #region 天津市重点用车单位门禁视频监控系统(112)
                    //提交112登记数据
                    if(ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1)
                    {
                        //推送接口（112, 天津市重点用车单位门禁视频监控系统)）
                        Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统.DingZhi_JieKou112_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion

                    #region 建工管理系统(113)
                    //提交113登记数据
                    if (ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1)
                    {
                        //推送接口（113, 建工管理系统)）
                        DingZhi_JieKou113_Upload2.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion

                    #region 推送操作开门记录114
                    // JieKou114 runs only when JieKou82 is exactly 0, so turning on JieKou82
                    // silences JieKou114 even when its own flag is 1. It is the only call in this
                    // list that also gets the lane index, control.index.
                    if (ParkConfig.ParkServer_DingZhi_JieKou114_Open == 1 && ParkConfig.ParkServer_DingZhi_JieKou82_Open == 0)
                    {
                        //推送接口（114, 安阳市智慧停车云端对接)）
                        Park_charge.otherPay.定制项目._2024.接口114_云到调用系统接口.DingZhi_JieKou114_Upload.UploadInOutData(
                            plateInfo, control.index, control.cIOType);
                    }
                    #endregion

                    #region 115接口推送
                    //新通道推送
                    if (ParkConfig.ParkServer_DingZhi_JieKou115_Open == 1)
                    {
                        //推送接口（115, 人脸本地软件记录上传)）
                        Park_charge.otherPay.定制项目._2024.接口115_人脸本地软件V2._0记录上传.DingZhi_JieKou115_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【116】车辆门禁记录推送

                    if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1)
                    {
                        //推送接口（ 116 南阳市车辆门禁记录推送)）
                        Park_charge.otherPay.定制项目._2024.DingZhi_JieKou116_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【117】norralin无感支付对接^_^进出流程推送
                    // JieKou117 has separate entry and exit methods. An exit is sent through
                    // uploadCarOut without any check on payment.
                    if (ParkConfig.ParkServer_DingZhi_JieKou117_Open == 1)
                    {
                        //进离场请求
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2024.接口117_norralin无感支付对接.DingZhi_JieKou117_Upload.uploadCarIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2024.接口117_norralin无感支付对接.DingZhi_JieKou117_Upload.uploadCarOut(plateInfo);
                        }
                    }
                    #endregion
                    #region 【118】信科汇金停车系统对接接口
                    if (ParkConfig.ParkServer_DingZhi_JieKou118_Open == 1)
                    {
                        //推送接口（ 118 信科汇金停车系统对接接口)）
                        Park_charge.otherPay.定制项目._2024.接口118_信科汇金停车系统对接.DingZhi_JieKou118_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【119】接口推送
                    //新通道推送
                    if (ParkConfig.ParkServer_DingZhi_JieKou119_Open == 1)
                    {
                        //推送接口（119, 机器人端_道闸_车牌扫描接口)）
                        Park_charge.otherPay.定制项目._2024.接口119_机器人端_道闸_车牌扫描接口.DingZhi_JieKou119_Upload.UploadInOutData(
                          plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【120】车辆门禁信息推送接口
                    if (ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1)
                    {
                        //推送接口（ 120 车辆门禁信息推送接口)）
                        Park_charge.otherPay.定制项目._2024.接口120_沧州门禁数据对接.DingZhi_JieKou120_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【122】车辆门禁推送
                    if (ParkConfig.ParkServer_DingZhi_JieKou122_Open == 1)
                    {
                        //推送接口（ 122车辆门禁推送)）
                        Park_charge.otherPay.定制项目._2024.接口122_2024_12_门禁数据对接.DingZhi_JieKou122_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【123】湖南省环保门禁台账对接
                    if (ParkConfig.ParkServer_DingZhi_JieKou123_Open == 1)
                    {
                        //推送接口（123湖南省环保门禁台账对接)）
                        Park_charge.otherPay.定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【124】海康孝感智慧停车云平台对接
                    // JieKou124 splits by direction into passIn and passOut. As elsewhere, any
                    // cIOType other than 1 is sent as an exit.
                    if (ParkConfig.ParkServer_DingZhi_JieKou124_Open == 1)
                    {
                        //进离场请求
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2025.接口124_海康孝感智慧停车云平台对接.DingZhi_JieKou124_Upload.passIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2025.接口124_海康孝感智慧停车云平台对接.DingZhi_JieKou124_Upload.passOut(plateInfo);
                        }
                    }
                    #endregion
                    #region 【125】科拓进出记录上传对接
                    if (ParkConfig.ParkServer_DingZhi_JieKou125_Open == 1)
                    {
                        //进离场请求
                        Park_charge.otherPay.定制项目._2025.接口125_科拓进出记录上传对接.DingZhi_JieKou125_Upload
                            .UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【126】桐易停平台对接
                    if (ParkConfig.ParkServer_DingZhi_JieKou126_Open == 1)
                    {
                        //进离场请求
                        Park_charge.otherPay.定制项目._2025.接口126_桐易停平台对接.DingZhi_JieKou126_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【127】荆门门禁平台对接
                    if (ParkConfig.ParkServer_DingZhi_JieKou127_Open == 1)
                    {
                        //进离场请求
                        Park_charge.otherPay.定制项目._2025.接口127_荆门门禁平台对接.DingZhi_JieKou127_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion
                    #region 【129】连云港智慧停车综合管理平台对接接口
                    // JieKou129 and JieKou130 use separate methods for entry and exit, while
                    // JieKou131 to JieKou134 further down pass the raw cIOType to a single method.
                    if (ParkConfig.ParkServer_DingZhi_JieKou129_Open == 1)
                    {
                        //进离场请求
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2025.接口129_连云港智慧停车综合管理平台.DingZhi_JieKou129_Upload.uploadDriveInto(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2025.接口129_连云港智慧停车综合管理平台.DingZhi_JieKou129_Upload.uploadDriveOut(plateInfo);
                        }
                    }
                    #endregion

                    #region 【130】潍坊港5#通用泊位码头工程
                    if (ParkConfig.ParkServer_DingZhi_JieKou130_Open == 1)
                    {
                        //进离场请求
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2025.接口130_潍坊港5通用泊位码头工程.DingZhi_JieKou130_Upload.uploadIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2025.接口130_潍坊港5通用泊位码头工程.DingZhi_JieKou130_Upload.uploadOut(plateInfo);
                        }
                    }
                    #endregion 
                    #region 吕梁矿业公司门禁系统
                    if (ParkConfig.ParkServer_DingZhi_JieKou131_Open == 1)
                    {
                        //吕梁矿业公司门禁系统
                        Park_charge.otherPay.定制项目._2025.接口131_吕梁矿业公司门禁系统.DingZhi_JieKou131_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion 
                    #region 孟州园区上传企业车辆对接
                    if (ParkConfig.ParkServer_DingZhi_JieKou132_Open == 1)
                    {
                        //孟州园区上传企业车辆对接
                        Park_charge.otherPay.定制项目._2025.接口132_孟州园区上传企业车辆对接.DingZhi_JieKou132_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion 

                    #region 惠州市建筑垃圾监管平台
                    if (ParkConfig.ParkServer_DingZhi_JieKou133_Open == 1)
                    {
                        //惠州市建筑垃圾监管平台
                        Park_charge.otherPay.定制项目._2025.接口133_惠州市建筑垃圾监管平台.DingZhi_JieKou133_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion

                    #region 石家庄鼎星水泥超低排放管控一体化平台
                    if (ParkConfig.ParkServer_DingZhi_JieKou134_Open == 1)
                    {
                        //石家庄鼎星水泥超低排放管控一体化平台
                        Park_charge.otherPay.定制项目._2025.接口134_石家庄鼎星水泥超低排放管控一体化平台.DingZhi_JieKou134_Upload.UploadInOutData(plateInfo, control.cIOType);
                    }
                    #endregion 
                    #endregion
                }
                else if (ParkConfig.ParkNetPay_Type == 1)
                {
                    // Under ParkNetPay_Type 1, only JieKou18, JieKou51 and the local client
                    // message are sent. Every other provider and interface flag above is ignored
                    // under this setting.
                    if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
                    {
                        //全友家居出入记录接口 区分云端预约
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadCarInOut(plateInfo, 1, 1);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadCarInOut(plateInfo, 2, 1);
                        }
                    }
                    if (ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1
                        && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkId))
                    {//链泊云上传
                        if (control.cIOType == 1)
                        {
                            Park_charge.otherPay.定制项目._2023.接口51_链泊云上传.DingZhi_JieKou51_Upload.UploadCarIn(plateInfo);
                        }
                        else
                        {
                            Park_charge.otherPay.定制项目._2023.接口51_链泊云上传.DingZhi_JieKou51_Upload.UploadCarOut(plateInfo);
                        }
                    }
                    //本地客户端进出消息
                    if (control.cIOType == 1)
                    {
                        // The local client gets message type 3 for an entry and 4 for any other
                        // cIOType. This message is sent only under ParkNetPay_Type 1 and only for
                        // lanes that pass the DorveVan and cParkType gate.
                        ClientDao.SendInOutMsg(plateInfo, 3);
                    }
                    else
                    {
                        ClientDao.SendInOutMsg(plateInfo, 4);
                    }
                }
                #endregion
            }
            #endregion

        }

        /// <summary>
        /// 释放队列
        /// </summary>
        public static void DisposeQueue()
        {
            // The message is logged at Error level even though disposal is a normal step. The
            // static field is never reassigned, so any SaveInOutRecord call made after this still
            // goes to the disposed queue.
            Log.Error("销毁：发送硬件消息任务队列");
            asyncTaskQueue.Dispose();
        }
    }
}
