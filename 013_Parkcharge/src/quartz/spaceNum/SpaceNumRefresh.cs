/*
 * Recomputes free, total and occupied parking-space counts for each park area held by one of three
 * main forms. It then writes the lot-wide figures to SysParkPlateDao, calls the form's
 * onRefreshSit(0) and, if enabled, sends the figures to the remaining-space LED. refresh,
 * refreshBF and refreshXJ run the same calculation against Form_Main, Form_BFMain and Form_XJMain.
 * All three share one lock, one busy flag, a cached query result and a lazily built set of area
 * ids that decides which areas are summed. For each area, a department mode can override the
 * counts; otherwise temporary and fixed occupancy are counted from in-park records, and the
 * remaining count is either computed or taken from a stored self count. refresh uploads to at most
 * one platform on 30-second marks, refreshXJ uploads to every enabled platform on each call, and
 * refreshBF makes no uploads.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.quartz.spaceNum
{
    /// <summary>
    /// Has only static members, and every method locks the same object, so refreshes from any of
    /// the three forms run one at a time and see the same cached area set.
    /// </summary>
    class SpaceNumRefresh
    {
        /// <summary>
        /// Busy marker, read and written only while holding obj. A C# lock is reentrant, so a
        /// nested call from the thread already inside a refresh would get past the lock; the flag
        /// makes such a call return without doing anything. Other threads simply wait on the lock
        /// and then run in full, because the flag is restored in finally.
        /// </summary>
        private static Boolean flag = true;
        /// <summary>
        /// The single monitor shared by refresh, refreshBF and refreshXJ; using a separate lock per
        /// method would let their writes to the shared totals interleave.
        /// </summary>
        private static readonly object obj = new object();
        /// <summary>
        /// Cached result of the distinct-area query. It is only consulted while maxAreaID is still
        /// null, which happens on one call at most, so the query runs once at most.
        /// </summary>
        private static DataTable dataTable = null;
        /// <summary>
        /// Area ids used only as keys (every value is an empty string); they choose which areas
        /// feed the lot-wide totals. The first call of any of the three methods builds it, and all
        /// three reuse it afterwards, even when a different form made that first call. An empty set
        /// stays empty and is not rebuilt, which keeps the totals in single-area mode for the rest
        /// of the run.
        /// </summary>
        private static Dictionary<int, String> maxAreaID = null;


        /// <summary>
        /// Entry point for Form_Main. It fills each area's TempCount, NoTempCount, allTotalCount,
        /// RemainCount and Self_RemainCount in Form_Main.parkAreasList, adds the chosen areas into
        /// three lot-wide numbers and stores those in SysParkPlateDao. After that it may upload to
        /// an external platform, and it always calls Form_Main.onRefreshSit(0) and then, if
        /// enabled, the LED sender.
        /// </summary>
        public static void refresh()
        {
            // Read before taking the lock, so the 30-second test near the end uses the time of the
            // call, not the time at which the lock was finally obtained after waiting behind
            // another refresh.
            int second = DateTime.Now.Second;
            lock (obj)
            {
                // When the flag is already false, the whole call is skipped silently: nothing is
                // queued or retried, and the next call recomputes everything from scratch.
                if (flag)
                {
                    flag = false;
                    try
                    {
                        // Lazy build of the area set on the first refresh of the process; later
                        // calls skip straight to the counting loop.
                        if (maxAreaID == null)
                        {
                            maxAreaID = new Dictionary<int, string>();
                            for (int i = 0; i < Form_Main.controlList.Count; i++)
                            {
                                // Only controls with cParkType 1 add their area id, and
                                // ContainsKey keeps an area that has several such controls from
                                // being added twice (Add would throw on a duplicate).
                                if (Form_Main.controlList[i].cParkType == 1)
                                {
                                    if (!maxAreaID.ContainsKey(Form_Main.controlList[i].cParkAreaId))
                                    {
                                        maxAreaID.Add(Form_Main.controlList[i].cParkAreaId, "");
                                    }
                                }
                            }
                            // Fallback used only when the form's control list gave no type-1 area:
                            // the same filter is applied to the database view instead.
                            if (maxAreaID.Count <= 0)
                            {
                                if (dataTable == null)
                                {
                                    dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select DISTINCT cParkAreaId from V_Park_Control where cParkType=1");
                                }
                                if (dataTable != null && dataTable.Rows.Count > 0)
                                {
                                    for (int k = 0; k < dataTable.Rows.Count; k++)
                                    {
                                        int ts_Value;
                                        // The TryParse result is ignored, so a row whose value
                                        // does not parse as an int leaves ts_Value at 0 and adds
                                        // area id 0 to the set.
                                        int.TryParse(dataTable.Rows[k]["cParkAreaId"].ToString(), out ts_Value);
                                        if (!maxAreaID.ContainsKey(ts_Value))
                                        {
                                            maxAreaID.Add(ts_Value, "");
                                        }
                                    }
                                }
                            }
                        }

                        int allTotalCount = 0; //总车位数量
                        // Seed depends on the mode. With a non-empty area set it starts at 0 and
                        // is summed. With an empty set, -1 marks "no area taken yet" for the
                        // single-area branch at the end of the loop.
                        int remainCount = maxAreaID.Count > 0 ? 0 : -1; //剩余车位数量
                        int useTotalCount = 0; //占用车位数量

                        foreach (var item3 in Form_Main.parkAreasList)
                        {
                            Boolean isSet = true;
                            // Department override. None of these tests depend on the current area,
                            // so when they pass, every area in the list gets the same department
                            // total and the same in-park count. The area's own temporary and fixed
                            // counts are then replaced, not added to.
                            if (Park_common.config.ParkConfig.DeptSpaceFull_InLimit > 0 && Park_common.config.ParkConfig.DeptSpaceFull_ShowLed == 1 && Park_charge_dao.plate.ParkPlateDao.departNames != null && !String.IsNullOrEmpty(Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName))
                            {
                                if (Park_charge_dao.plate.ParkPlateDao.departNames.ContainsKey(Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName) && Park_charge_dao.plate.ParkPlateDao.departNumbers != null)
                                {
                                    // The configured department name is mapped to an id, and that
                                    // id must also have an entry in departNumbers; otherwise isSet
                                    // stays true and the normal counting below is used.
                                    int departId = Park_charge_dao.plate.ParkPlateDao.departNames[Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName];
                                    if (Park_charge_dao.plate.ParkPlateDao.departNumbers.ContainsKey(departId))
                                    {
                                        Form_Main.parkAreasList[item3.Key].allTotalCount = Park_charge_dao.plate.ParkPlateDao.departNumbers[departId];
                                        // The department id is an int, so it is appended to the
                                        // SQL as a plain number. The filter authType>0 counts only
                                        // non-temporary records of that department.
                                        string sql = "select count(1) from Sys_Park_InParkRecords where authType>0 and departId=" + departId;
                                        // With DeptSpaceFull_InLimit 2, a record also needs a
                                        // non-empty InParkControlName2 and an empty
                                        // OutParkControlName2. So for 2 the count is narrower than
                                        // for 1, which counts every department record with
                                        // authType above 0.
                                        if (Park_common.config.ParkConfig.DeptSpaceFull_InLimit == 2)
                                        {
                                            sql += " and (InParkControlName2 is not null and InParkControlName2<>'') and (OutParkControlName2 is null or OutParkControlName2='')";
                                        }
                                        Form_Main.parkAreasList[item3.Key].NoTempCount = Park_common.unit.DBHelper.ExecuteScalar(sql);
                                        Form_Main.parkAreasList[item3.Key].TempCount = 0;
                                        Form_Main.parkAreasList[item3.Key].allFixCount = 0;
                                        // Marks the area as already counted, so the temporary and
                                        // fixed queries below are not run for it.
                                        isSet = false;
                                    }
                                }
                            }
                            if (isSet)
                            {
                                int tempCount = 0;
                                // Temporary vehicles are counted only when AuthSpaceCountList has
                                // key 0 and its value is not 1. In every other case TempCount is
                                // written as 0, so temporary cars do not reduce the remaining
                                // count.
                                if (inout.SysParkPlateDao.AuthSpaceCountList.ContainsKey(0) && inout.SysParkPlateDao.AuthSpaceCountList[0] != 1)
                                {
                                    // Setting 0 ties a record to an area through the control name
                                    // it entered by, using either InParkControlName2 or
                                    // InParkControlName, joined to the control view. Any other
                                    // setting uses the areaId stored on the record itself. Both
                                    // queries exclude inWay 7 and take only authType 0.
                                    if (Park_common.config.ParkConfig.ParkSpace_smallParkSitCheck == 0)
                                    {
                                        tempCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r,V_Park_Control c "
                                                     + " where (r.InParkControlName2=c.cName or r.InParkControlName=c.cName) and r.inWay<>7 and r.authType=0 and c.cParkAreaId=" + item3.Value.id);
                                    }
                                    else
                                    {
                                        tempCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r "
                              + " where  r.authType=0 and r.inWay<>7 and r.areaId=" + item3.Value.id);
                                    }
                                    // Visitors are added only for areas with parkLevel 1, and only
                                    // when visitor handling is on and Park_Visitor_SpaceNum is 0.
                                    // Any visitor with a null inParkFlag and an end_time not yet
                                    // passed (by the database clock) counts as a temporary space.
                                    if (item3.Value.parkLevel == 1 && Park_common.config.ParkConfig.Park_Visitor_Open == 1
                                        && Park_common.config.ParkConfig.Park_Visitor_SpaceNum == 0)
                                    {
                                        tempCount += Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_Visitor where inParkFlag is null and end_time>=GetDate() ");
                                    }
                                }
                                Form_Main.parkAreasList[item3.Key].TempCount = tempCount;
                                int fixCount = 0;
                                // Fixed-vehicle occupancy is counted only when ParkVoice_areaFix
                                // is 0 and SpaceAuthTypes is non-empty. SpaceAuthTypes is pasted
                                // into an IN (...) clause as is, so it must already be a
                                // comma-separated list of auth type numbers. In every other case
                                // NoTempCount becomes 0.
                                if (Park_common.config.ParkConfig.ParkVoice_areaFix == 0)
                                {
                                    if (!String.IsNullOrEmpty(inout.SysParkPlateDao.SpaceAuthTypes))
                                    {
                                        // Same two ways of tying a record to an area as the
                                        // temporary count above, this time for the listed auth
                                        // types.
                                        if (Park_common.config.ParkConfig.ParkSpace_smallParkSitCheck == 0)
                                        {
                                            fixCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r,V_Park_Control c"
                                               + " where (r.InParkControlName2=c.cName or r.InParkControlName=c.cName) and r.inWay<>7 and r.authType in (" + inout.SysParkPlateDao.SpaceAuthTypes + ")"
                                               + " and c.cParkAreaId=" + item3.Value.id);
                                        }
                                        else
                                        {
                                            fixCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r "
                                               + " where r.authType in (" + inout.SysParkPlateDao.SpaceAuthTypes + ") and r.inWay<>7 and r.areaId=" + item3.Value.id);
                                        }
                                    }                                    
                                }
                                else
                                {
                                    fixCount = 0;
                                }
                                Form_Main.parkAreasList[item3.Key].NoTempCount = fixCount;
                            }
                            // Self mode. On the first pass for an area, Self_RemainCount is -1, so
                            // the computed free count is stored into it. From then on RemainCount
                            // is copied from Self_RemainCount, and the counts just queried no
                            // longer change it. Example: total 100, temp 30, fixed 20 seeds 50; if
                            // Self_RemainCount later holds 42, RemainCount shows 42 even if the
                            // queries give other numbers.
                            if (Park_common.config.ParkConfig.Self_RemainCountState == 1)
                            {
                                if (Form_Main.parkAreasList[item3.Key].Self_RemainCount == -1)
                                {
                                    Form_Main.parkAreasList[item3.Key].RemainCount = Form_Main.parkAreasList[item3.Key].allTotalCount - Form_Main.parkAreasList[item3.Key].TempCount - Form_Main.parkAreasList[item3.Key].NoTempCount;
                                    if (Form_Main.parkAreasList[item3.Key].RemainCount < 0)
                                    {
                                        Form_Main.parkAreasList[item3.Key].RemainCount = 0;
                                    }
                                    Form_Main.parkAreasList[item3.Key].Self_RemainCount = Form_Main.parkAreasList[item3.Key].RemainCount;
                                }
                                Form_Main.parkAreasList[item3.Key].RemainCount = Form_Main.parkAreasList[item3.Key].Self_RemainCount;
                            }
                            else
                            {
                                // Computed mode: free = total − temporary − fixed, never below 0.
                                // For example 100 − 30 − 20 = 50, while 100 − 70 − 40 = −10
                                // becomes 0. Self_RemainCount is still seeded once with this value
                                // while it is -1.
                                Form_Main.parkAreasList[item3.Key].RemainCount = Form_Main.parkAreasList[item3.Key].allTotalCount - Form_Main.parkAreasList[item3.Key].TempCount - Form_Main.parkAreasList[item3.Key].NoTempCount;
                                if (Form_Main.parkAreasList[item3.Key].RemainCount < 0)
                                {
                                    Form_Main.parkAreasList[item3.Key].RemainCount = 0;
                                }
                                if (Form_Main.parkAreasList[item3.Key].Self_RemainCount == -1)
                                {
                                    Form_Main.parkAreasList[item3.Key].Self_RemainCount = Form_Main.parkAreasList[item3.Key].RemainCount;
                                }
                            }
                            // Summing mode: only areas whose id is in the set contribute, and
                            // areas missing from it are updated but not summed. Example: areas 1
                            // and 2 in the set with free 10 and 5 and totals 40 and 20 give
                            // remainCount 15 and allTotalCount 60.
                            if (maxAreaID.Count > 0)
                            {
                                if (maxAreaID.ContainsKey(item3.Value.id))
                                {
                                    remainCount += Form_Main.parkAreasList[item3.Key].RemainCount;
                                    allTotalCount += Form_Main.parkAreasList[item3.Key].allTotalCount;
                                    useTotalCount += Form_Main.parkAreasList[item3.Key].TempCount + Form_Main.parkAreasList[item3.Key].NoTempCount;
                                }
                            }
                            else
                            {
                                // Single-area mode: only while remainCount is still -1 does an
                                // area overwrite the three totals. In practice this means the
                                // first area in enumeration order of parkAreasList supplies the
                                // lot-wide figures, and later areas are ignored.
                                if (remainCount == -1)
                                {
                                    remainCount = Form_Main.parkAreasList[item3.Key].RemainCount;
                                    allTotalCount = Form_Main.parkAreasList[item3.Key].allTotalCount;
                                    useTotalCount = Form_Main.parkAreasList[item3.Key].TempCount + Form_Main.parkAreasList[item3.Key].NoTempCount;
                                }                                
                            }
                        }
                        // Covers an empty parkAreasList in single-area mode, where remainCount is
                        // still -1 and is published as 0 with totals of 0.
                        if (remainCount < 0)
                        {
                            remainCount = 0;
                        }
                        // The three lot-wide figures are stored before the uploads, the form
                        // callback and the LED send below are called.
                        Park_charge.inout.SysParkPlateDao.ResidualSit = remainCount;
                        Park_charge.inout.SysParkPlateDao.AllTotalCount = allTotalCount;
                        Park_charge.inout.SysParkPlateDao.UseTotalCount = useTotalCount;
                        // Uploads run only on network pay types 0 or 2, and only when the refresh
                        // was called during a wall-clock second divisible by 30, for example
                        // 12:00:00 or 12:00:30 but not 12:00:31, however long the counts above
                        // took. The chain is else-if, so only the first enabled platform gets data
                        // even if several are switched on.
                        if ((Park_common.config.ParkConfig.ParkNetPay_Type == 0 || Park_common.config.ParkConfig.ParkNetPay_Type == 2) && second % 30 == 0)
                        {
                            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou22_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2022.接口22_合肥停车平台余位.DingZhi_JieKou22_Upload.UploadSpace();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou37_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2022.接口37_雨花台区余位推送.DingZhi_JieKou37_Upload.UploadSpace();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou39_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台.DingZhi_JieKou39_Upload.UploadSpace();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou40_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2022.接口40_余位上传.DingZhi_JieKou40_Upload.UploadSpace();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou50_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报.DingZhi_JieKou50_Upload.uploadParkInfo();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou68_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2023.接口68_河北优孚余位同步.DingZhi_JieKou68_Upload.UploadSpaceNumber();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou70_Open == 1)
                            {
                                // This platform gets two calls in order, first UploadAllSpaceNum
                                // and then UploadSpaceNum; the branch for interface 76 likewise
                                // calls UploadHeart before UploadSpaceNum.
                                Park_charge.otherPay.定制项目._2023.接口70_广州增城智慧停车对接.DingZhi_JieKou70_Upload.UploadAllSpaceNum();
                                Park_charge.otherPay.定制项目._2023.接口70_广州增城智慧停车对接.DingZhi_JieKou70_Upload.UploadSpaceNum();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou76_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2023.接口76_吉林长春智慧停车对接.DingZhi_JieKou76_Upload.UploadHeart();
                                Park_charge.otherPay.定制项目._2023.接口76_吉林长春智慧停车对接.DingZhi_JieKou76_Upload.UploadSpaceNum();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou84_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2024.接口84_停无忧智慧停车云平台.DingZhi_JieKou84_Upload.UploadSpaceNum();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou101_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2024.接口101_南京派森科技园停车场非标对接.DingZhi_JieKou101_Upload.UploadSpaceNumber();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou103_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2024.接口103_深大停车场接入接口.DingZhi_JieKou103_Upload.UploadSpaceNumber();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou108_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2024.接口108_汇成洋停车场上传.DingZhi_JieKou108_Upload.UploadSpaceNumber();
                            }
                            else if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou124_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2025.接口124_海康孝感智慧停车云平台对接.DingZhi_JieKou124_Upload.UploadSpace();
                            }
                        }
                        // Called on every completed refresh, whatever the second, and still inside
                        // the lock, so a nested refresh from this callback on the same thread
                        // would be skipped by the flag.
                        Form_Main.onRefreshSit(0);
                        if (Park_common.config.ParkConfig.ParkPlate_RemainSpaceLED_Open == 1)
                        {
                            // The LED send happens after the form callback and is controlled only
                            // by its own setting, not by the net pay type or the clock.
                            Park_charge.otherEquipment.remainSpaceLED.LEDServer.SendMessageToLED();
                        }
                    }
                    finally
                    {
                        // Re-enabling in finally means a failed query or upload ends this run, but
                        // the next call still goes ahead instead of being skipped for good.
                        flag = true;
                    }
                }
            }

        }


        /// <summary>
        /// Same calculation as refresh, but it reads Form_BFMain's controlList and parkAreasList
        /// and calls Form_BFMain.onRefreshSit(0). It makes no platform uploads and does not read
        /// the clock. It shares the lock, flag and area set with the other two methods, so its
        /// results depend on which form built the set first.
        /// </summary>
        public static void refreshBF()
        {
            lock (obj)
            {
                // A false flag means a nested call on the thread that is already refreshing, and
                // this call then does nothing.
                if (flag)
                {
                    flag = false;
                    try
                    {
                        // Runs only if no earlier call of any of the three methods has built the
                        // set; otherwise the set from that call is used unchanged.
                        if (maxAreaID == null)
                        {
                            maxAreaID = new Dictionary<int, string>();
                            for (int i = 0; i < Form_BFMain.controlList.Count; i++)
                            {
                                if (Form_BFMain.controlList[i].cParkType == 1)
                                {
                                    if (!maxAreaID.ContainsKey(Form_BFMain.controlList[i].cParkAreaId))
                                    {
                                        maxAreaID.Add(Form_BFMain.controlList[i].cParkAreaId, "");
                                    }
                                }
                            }
                            if (maxAreaID.Count <= 0)
                            {
                                if (dataTable == null)
                                {
                                    dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select DISTINCT cParkAreaId from V_Park_Control where cParkType=1");
                                }
                                if (dataTable != null && dataTable.Rows.Count > 0)
                                {
                                    for (int k = 0; k < dataTable.Rows.Count; k++)
                                    {
                                        int ts_Value;
                                        // A value that fails to parse becomes area id 0, as in
                                        // refresh.
                                        int.TryParse(dataTable.Rows[k]["cParkAreaId"].ToString(), out ts_Value);
                                        if (!maxAreaID.ContainsKey(ts_Value))
                                        {
                                            maxAreaID.Add(ts_Value, "");
                                        }
                                    }
                                }
                            }
                        }

                        int allTotalCount = 0; //总车位数量
                        // 0 starts a sum over the listed areas; -1 waits for the first area when
                        // the set is empty.
                        int remainCount = maxAreaID.Count > 0 ? 0 : -1; //剩余车位数量
                        int useTotalCount = 0; //占用车位数量

                        foreach (var item3 in Form_BFMain.parkAreasList)
                        {
                            Boolean isSet = true;
                            // Department override, identical to refresh: it does not depend on the
                            // area, so when it applies, every area gets the department total and
                            // count and skips the queries below.
                            if (Park_common.config.ParkConfig.DeptSpaceFull_InLimit > 0 && Park_common.config.ParkConfig.DeptSpaceFull_ShowLed == 1 && Park_charge_dao.plate.ParkPlateDao.departNames != null && !String.IsNullOrEmpty(Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName))
                            {
                                if (Park_charge_dao.plate.ParkPlateDao.departNames.ContainsKey(Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName) && Park_charge_dao.plate.ParkPlateDao.departNumbers != null)
                                {
                                    int departId = Park_charge_dao.plate.ParkPlateDao.departNames[Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName];
                                    if (Park_charge_dao.plate.ParkPlateDao.departNumbers.ContainsKey(departId))
                                    {
                                        Form_BFMain.parkAreasList[item3.Key].allTotalCount = Park_charge_dao.plate.ParkPlateDao.departNumbers[departId];
                                        string sql = "select count(1) from Sys_Park_InParkRecords where authType>0 and departId=" + departId;
                                        // DeptSpaceFull_InLimit 2 additionally requires an entry
                                        // control and no exit control on the record.
                                        if (Park_common.config.ParkConfig.DeptSpaceFull_InLimit == 2)
                                        {
                                            sql += " and (InParkControlName2 is not null and InParkControlName2<>'') and (OutParkControlName2 is null or OutParkControlName2='')";
                                        }
                                        Form_BFMain.parkAreasList[item3.Key].NoTempCount = Park_common.unit.DBHelper.ExecuteScalar(sql);
                                        Form_BFMain.parkAreasList[item3.Key].TempCount = 0;
                                        Form_BFMain.parkAreasList[item3.Key].allFixCount = 0;
                                        isSet = false;
                                    }
                                }
                            }
                            if (isSet)
                            {
                                int tempCount = 0;
                                // Temporary count only when key 0 exists and its value is not 1;
                                // otherwise TempCount is 0.
                                if (inout.SysParkPlateDao.AuthSpaceCountList.ContainsKey(0) && inout.SysParkPlateDao.AuthSpaceCountList[0] != 1)
                                {
                                    if (Park_common.config.ParkConfig.ParkSpace_smallParkSitCheck == 0)
                                    {
                                        tempCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r,V_Park_Control c "
                                                     + " where (r.InParkControlName2=c.cName or r.InParkControlName=c.cName) and r.inWay<>7 and r.authType=0 and c.cParkAreaId=" + item3.Value.id);
                                    }
                                    else
                                    {
                                        tempCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r "
                              + " where  r.authType=0 and r.inWay<>7 and r.areaId=" + item3.Value.id);
                                    }

                                    // Unexpired visitors without an in-park flag are added only to
                                    // areas with parkLevel 1 when visitor handling is on and
                                    // Park_Visitor_SpaceNum is 0.
                                    if (item3.Value.parkLevel == 1 && Park_common.config.ParkConfig.Park_Visitor_Open == 1
                                        && Park_common.config.ParkConfig.Park_Visitor_SpaceNum == 0)
                                    {
                                        tempCount += Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_Visitor where inParkFlag is null and end_time>=GetDate() ");
                                    }
                                }
                                Form_BFMain.parkAreasList[item3.Key].TempCount = tempCount;
                                int fixCount = 0;
                                // Fixed count requires ParkVoice_areaFix 0 and a non-empty
                                // SpaceAuthTypes list; otherwise NoTempCount is 0.
                                if (Park_common.config.ParkConfig.ParkVoice_areaFix == 0)
                                {
                                    if (!String.IsNullOrEmpty(inout.SysParkPlateDao.SpaceAuthTypes))
                                    {
                                        if (Park_common.config.ParkConfig.ParkSpace_smallParkSitCheck == 0)
                                        {
                                            fixCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r,V_Park_Control c"
                                               + " where (r.InParkControlName2=c.cName or r.InParkControlName=c.cName) and r.inWay<>7 and r.authType in (" + inout.SysParkPlateDao.SpaceAuthTypes + ")"
                                               + " and c.cParkAreaId=" + item3.Value.id);
                                        }
                                        else
                                        {
                                            fixCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r "
                                               + " where r.authType in (" + inout.SysParkPlateDao.SpaceAuthTypes + ") and r.inWay<>7 and r.areaId=" + item3.Value.id);
                                        }
                                    }
                                }
                                else
                                {
                                    fixCount = 0;
                                }
                                Form_BFMain.parkAreasList[item3.Key].NoTempCount = fixCount;
                            }
                            // Self mode seeds Self_RemainCount from the computed free count only
                            // while it is -1, then always shows the stored value.
                            if (Park_common.config.ParkConfig.Self_RemainCountState == 1)
                            {
                                if (Form_BFMain.parkAreasList[item3.Key].Self_RemainCount == -1)
                                {
                                    Form_BFMain.parkAreasList[item3.Key].RemainCount = Form_BFMain.parkAreasList[item3.Key].allTotalCount - Form_BFMain.parkAreasList[item3.Key].TempCount - Form_BFMain.parkAreasList[item3.Key].NoTempCount;
                                    if (Form_BFMain.parkAreasList[item3.Key].RemainCount < 0)
                                    {
                                        Form_BFMain.parkAreasList[item3.Key].RemainCount = 0;
                                    }
                                    Form_BFMain.parkAreasList[item3.Key].Self_RemainCount = Form_BFMain.parkAreasList[item3.Key].RemainCount;
                                }
                                Form_BFMain.parkAreasList[item3.Key].RemainCount = Form_BFMain.parkAreasList[item3.Key].Self_RemainCount;
                            }
                            else
                            {
                                // Computed mode: total minus temporary minus fixed, clamped at 0,
                                // and it seeds Self_RemainCount only while that is still -1.
                                Form_BFMain.parkAreasList[item3.Key].RemainCount = Form_BFMain.parkAreasList[item3.Key].allTotalCount - Form_BFMain.parkAreasList[item3.Key].TempCount - Form_BFMain.parkAreasList[item3.Key].NoTempCount;
                                if (Form_BFMain.parkAreasList[item3.Key].RemainCount < 0)
                                {
                                    Form_BFMain.parkAreasList[item3.Key].RemainCount = 0;
                                }
                                if (Form_BFMain.parkAreasList[item3.Key].Self_RemainCount == -1)
                                {
                                    Form_BFMain.parkAreasList[item3.Key].Self_RemainCount = Form_BFMain.parkAreasList[item3.Key].RemainCount;
                                }
                            }
                            // Summing over the listed areas, or taking the first area's figures
                            // when the set is empty, as in refresh.
                            if (maxAreaID.Count > 0)
                            {
                                if (maxAreaID.ContainsKey(item3.Value.id))
                                {
                                    remainCount += Form_BFMain.parkAreasList[item3.Key].RemainCount;
                                    allTotalCount += Form_BFMain.parkAreasList[item3.Key].allTotalCount;
                                    useTotalCount += Form_BFMain.parkAreasList[item3.Key].TempCount + Form_BFMain.parkAreasList[item3.Key].NoTempCount;
                                }
                            }
                            else
                            {
                                if (remainCount == -1)
                                {
                                    remainCount = Form_BFMain.parkAreasList[item3.Key].RemainCount;
                                    allTotalCount = Form_BFMain.parkAreasList[item3.Key].allTotalCount;
                                    useTotalCount = Form_BFMain.parkAreasList[item3.Key].TempCount + Form_BFMain.parkAreasList[item3.Key].NoTempCount;
                                }
                            }
                        }
                        // An empty area list in single-area mode leaves -1 here, which is
                        // published as 0.
                        if (remainCount < 0)
                        {
                            remainCount = 0;
                        }
                        Park_charge.inout.SysParkPlateDao.ResidualSit = remainCount;
                        Park_charge.inout.SysParkPlateDao.AllTotalCount = allTotalCount;
                        Park_charge.inout.SysParkPlateDao.UseTotalCount = useTotalCount;

                        // The totals are already stored in SysParkPlateDao when the form callback
                        // and the optional LED send run.
                        Form_BFMain.onRefreshSit(0);
                        if (Park_common.config.ParkConfig.ParkPlate_RemainSpaceLED_Open == 1) {
                            Park_charge.otherEquipment.remainSpaceLED.LEDServer.SendMessageToLED();
                        }
                    }
                    finally
                    {
                        // Restores the flag even after an exception, so a later call is not
                        // skipped.
                        flag = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same calculation as refresh against Form_XJMain. The uploads differ: they run on every
        /// call when the net pay type is 0 or 2, with no 30-second test. Each enabled platform in a
        /// shorter list is called in turn, instead of only the first one that is enabled.
        /// </summary>
        public static void refreshXJ()
        {
            lock (obj)
            {
                // Skipped when the flag shows a refresh already running on this same thread.
                if (flag)
                {
                    flag = false;
                    try
                    {
                        // Shares the set built by whichever method ran first; here Form_XJMain's
                        // controls are used only if this is that first call.
                        if (maxAreaID == null)
                        {
                            maxAreaID = new Dictionary<int, string>();
                            for (int i = 0; i < Form_XJMain.controlList.Count; i++)
                            {
                                if (Form_XJMain.controlList[i].cParkType == 1)
                                {
                                    if (!maxAreaID.ContainsKey(Form_XJMain.controlList[i].cParkAreaId))
                                    {
                                        maxAreaID.Add(Form_XJMain.controlList[i].cParkAreaId, "");
                                    }
                                }
                            }
                            if (maxAreaID.Count <= 0)
                            {
                                if (dataTable == null)
                                {
                                    dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select DISTINCT cParkAreaId from V_Park_Control where cParkType=1");
                                }
                                if (dataTable != null && dataTable.Rows.Count > 0)
                                {
                                    for (int k = 0; k < dataTable.Rows.Count; k++)
                                    {
                                        int ts_Value;
                                        // An unparsable value adds area id 0.
                                        int.TryParse(dataTable.Rows[k]["cParkAreaId"].ToString(), out ts_Value);
                                        if (!maxAreaID.ContainsKey(ts_Value))
                                        {
                                            maxAreaID.Add(ts_Value, "");
                                        }
                                    }
                                }
                            }
                        }

                        int allTotalCount = 0; //总车位数量
                        // 0 to sum the listed areas, -1 as the "nothing taken yet" marker for
                        // single-area mode.
                        int remainCount = maxAreaID.Count > 0 ? 0 : -1; //剩余车位数量
                        int useTotalCount = 0; //占用车位数量

                        foreach (var item3 in Form_XJMain.parkAreasList)
                        {
                            Boolean isSet = true;
                            // Department override again applies the same department figures to
                            // every area, because its tests do not involve the area.
                            if (Park_common.config.ParkConfig.DeptSpaceFull_InLimit > 0 && Park_common.config.ParkConfig.DeptSpaceFull_ShowLed == 1 && Park_charge_dao.plate.ParkPlateDao.departNames != null && !String.IsNullOrEmpty(Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName))
                            {
                                if (Park_charge_dao.plate.ParkPlateDao.departNames.ContainsKey(Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName) && Park_charge_dao.plate.ParkPlateDao.departNumbers != null)
                                {
                                    int departId = Park_charge_dao.plate.ParkPlateDao.departNames[Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName];
                                    if (Park_charge_dao.plate.ParkPlateDao.departNumbers.ContainsKey(departId))
                                    {
                                        Form_XJMain.parkAreasList[item3.Key].allTotalCount = Park_charge_dao.plate.ParkPlateDao.departNumbers[departId];
                                        string sql = "select count(1) from Sys_Park_InParkRecords where authType>0 and departId=" + departId;
                                        // With DeptSpaceFull_InLimit 2, only records with an entry
                                        // control and without an exit control are counted.
                                        if (Park_common.config.ParkConfig.DeptSpaceFull_InLimit == 2)
                                        {
                                            sql += " and (InParkControlName2 is not null and InParkControlName2<>'') and (OutParkControlName2 is null or OutParkControlName2='')";
                                        }
                                        Form_XJMain.parkAreasList[item3.Key].NoTempCount = Park_common.unit.DBHelper.ExecuteScalar(sql);
                                        Form_XJMain.parkAreasList[item3.Key].TempCount = 0;
                                        Form_XJMain.parkAreasList[item3.Key].allFixCount = 0;
                                        isSet = false;
                                    }
                                }
                            }
                            if (isSet)
                            {
                                int tempCount = 0;
                                // No temporary count unless key 0 is present with a value other
                                // than 1.
                                if (inout.SysParkPlateDao.AuthSpaceCountList.ContainsKey(0) && inout.SysParkPlateDao.AuthSpaceCountList[0] != 1)
                                {
                                    if (Park_common.config.ParkConfig.ParkSpace_smallParkSitCheck == 0)
                                    {
                                        tempCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r,V_Park_Control c "
                                                     + " where (r.InParkControlName2=c.cName or r.InParkControlName=c.cName) and r.inWay<>7 and r.authType=0 and c.cParkAreaId=" + item3.Value.id);
                                    }
                                    else
                                    {
                                        tempCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r "
                              + " where  r.authType=0 and r.inWay<>7 and r.areaId=" + item3.Value.id);
                                    }

                                    // Visitor records count as temporary only in areas with
                                    // parkLevel 1, under the same visitor settings as in refresh.
                                    if (item3.Value.parkLevel == 1 && Park_common.config.ParkConfig.Park_Visitor_Open == 1
                                        && Park_common.config.ParkConfig.Park_Visitor_SpaceNum == 0)
                                    {
                                        tempCount += Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_Visitor where inParkFlag is null and end_time>=GetDate() ");
                                    }
                                }
                                Form_XJMain.parkAreasList[item3.Key].TempCount = tempCount;
                                int fixCount = 0;
                                // Fixed count only with ParkVoice_areaFix 0 and a non-empty
                                // SpaceAuthTypes list.
                                if (Park_common.config.ParkConfig.ParkVoice_areaFix == 0)
                                {
                                    if (!String.IsNullOrEmpty(inout.SysParkPlateDao.SpaceAuthTypes))
                                    {
                                        if (Park_common.config.ParkConfig.ParkSpace_smallParkSitCheck == 0)
                                        {
                                            fixCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r,V_Park_Control c"
                                               + " where (r.InParkControlName2=c.cName or r.InParkControlName=c.cName) and r.inWay<>7 and r.authType in (" + inout.SysParkPlateDao.SpaceAuthTypes + ")"
                                               + " and c.cParkAreaId=" + item3.Value.id);
                                        }
                                        else
                                        {
                                            fixCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords r "
                                               + " where r.authType in (" + inout.SysParkPlateDao.SpaceAuthTypes + ") and r.inWay<>7 and r.areaId=" + item3.Value.id);
                                        }
                                    }
                                }
                                else
                                {
                                    fixCount = 0;
                                }
                                Form_XJMain.parkAreasList[item3.Key].NoTempCount = fixCount;
                            }
                            // Once Self_RemainCount is seeded, RemainCount follows it and ignores
                            // the fresh counts.
                            if (Park_common.config.ParkConfig.Self_RemainCountState == 1)
                            {
                                if (Form_XJMain.parkAreasList[item3.Key].Self_RemainCount == -1)
                                {
                                    Form_XJMain.parkAreasList[item3.Key].RemainCount = Form_XJMain.parkAreasList[item3.Key].allTotalCount - Form_XJMain.parkAreasList[item3.Key].TempCount - Form_XJMain.parkAreasList[item3.Key].NoTempCount;
                                    if (Form_XJMain.parkAreasList[item3.Key].RemainCount < 0)
                                    {
                                        Form_XJMain.parkAreasList[item3.Key].RemainCount = 0;
                                    }
                                    Form_XJMain.parkAreasList[item3.Key].Self_RemainCount = Form_XJMain.parkAreasList[item3.Key].RemainCount;
                                }
                                Form_XJMain.parkAreasList[item3.Key].RemainCount = Form_XJMain.parkAreasList[item3.Key].Self_RemainCount;
                            }
                            else
                            {
                                // Computed free count clamped at 0, for example 20 − 15 − 10 = −5
                                // shown as 0.
                                Form_XJMain.parkAreasList[item3.Key].RemainCount = Form_XJMain.parkAreasList[item3.Key].allTotalCount - Form_XJMain.parkAreasList[item3.Key].TempCount - Form_XJMain.parkAreasList[item3.Key].NoTempCount;
                                if (Form_XJMain.parkAreasList[item3.Key].RemainCount < 0)
                                {
                                    Form_XJMain.parkAreasList[item3.Key].RemainCount = 0;
                                }
                                if (Form_XJMain.parkAreasList[item3.Key].Self_RemainCount == -1)
                                {
                                    Form_XJMain.parkAreasList[item3.Key].Self_RemainCount = Form_XJMain.parkAreasList[item3.Key].RemainCount;
                                }
                            }
                            // Either the sum over the listed areas or the first area's figures, as
                            // in refresh.
                            if (maxAreaID.Count > 0)
                            {
                                if (maxAreaID.ContainsKey(item3.Value.id))
                                {
                                    remainCount += Form_XJMain.parkAreasList[item3.Key].RemainCount;
                                    allTotalCount += Form_XJMain.parkAreasList[item3.Key].allTotalCount;
                                    useTotalCount += Form_XJMain.parkAreasList[item3.Key].TempCount + Form_XJMain.parkAreasList[item3.Key].NoTempCount;
                                }
                            }
                            else
                            {
                                if (remainCount == -1)
                                {
                                    remainCount = Form_XJMain.parkAreasList[item3.Key].RemainCount;
                                    allTotalCount = Form_XJMain.parkAreasList[item3.Key].allTotalCount;
                                    useTotalCount = Form_XJMain.parkAreasList[item3.Key].TempCount + Form_XJMain.parkAreasList[item3.Key].NoTempCount;
                                }
                            }
                        }
                        // Publishes 0 instead of -1 when no area was taken.
                        if (remainCount < 0)
                        {
                            remainCount = 0;
                        }
                        Park_charge.inout.SysParkPlateDao.ResidualSit = remainCount;
                        Park_charge.inout.SysParkPlateDao.AllTotalCount = allTotalCount;
                        Park_charge.inout.SysParkPlateDao.UseTotalCount = useTotalCount;
                        // Unlike refresh, this test has no clock check, so uploads happen on every
                        // refresh. The separate ifs mean that with several platforms enabled, each
                        // one is called, in the order written.
                        if (Park_common.config.ParkConfig.ParkNetPay_Type == 0 || Park_common.config.ParkConfig.ParkNetPay_Type == 2)
                        {
                            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou22_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2022.接口22_合肥停车平台余位.DingZhi_JieKou22_Upload.UploadSpace();
                            }
                            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou37_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2022.接口37_雨花台区余位推送.DingZhi_JieKou37_Upload.UploadSpace();
                            }
                            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou39_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台.DingZhi_JieKou39_Upload.UploadSpace();
                            }
                            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou40_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2022.接口40_余位上传.DingZhi_JieKou40_Upload.UploadSpace();
                            }
                            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou50_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报.DingZhi_JieKou50_Upload.uploadParkInfo();
                            }
                            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou68_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2023.接口68_河北优孚余位同步.DingZhi_JieKou68_Upload.UploadSpaceNumber();
                            }
                            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou70_Open == 1)
                            {
                                // Only UploadAllSpaceNum is called for this platform here, while
                                // refresh also calls UploadSpaceNum.
                                Park_charge.otherPay.定制项目._2023.接口70_广州增城智慧停车对接.DingZhi_JieKou70_Upload.UploadAllSpaceNum();
                            }
                            if (Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou124_Open == 1)
                            {
                                Park_charge.otherPay.定制项目._2025.接口124_海康孝感智慧停车云平台对接.DingZhi_JieKou124_Upload.UploadSpace();
                            }
                        }
                        // Runs after any uploads and before the LED send, still inside the lock.
                        Form_XJMain.onRefreshSit(0);
                        if (Park_common.config.ParkConfig.ParkPlate_RemainSpaceLED_Open == 1) {
                            Park_charge.otherEquipment.remainSpaceLED.LEDServer.SendMessageToLED();
                        }
                    }
                    finally
                    {
                        // Re-enables refreshing even if a query or upload threw.
                        flag = true;
                    }
                }
            }
        }

    }
}
