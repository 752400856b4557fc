/*
 * Runs as a Quartz job that, for each camera in one form's control list, moves the announcement
 * volume to the configured day or night level and, on the first pass that reaches that camera,
 * queries its connection through the matching vendor SDK, pushes the current time and records the
 * connected state and a done flag on the camera's entry. Which list is walked depends on two
 * custom-site settings, and that form's handle arrays are read at the same index as its list.
 * After the camera loop, the same pass purges old in/out records when enabled, deletes
 * entrance-payment in-park records older than 300 seconds and reloads the authorization group
 * list. A static flag stops a fire from working while an earlier one is still inside Execute.
 * Start registers the job with a cron trigger that fires at second 0 of every fifth minute.
 */
using Park_middleWare;
using Quartz;
using System;
using Park_charge.logs;
using Park_cameraSDK.CaltaVik;
using Park_common.unit;
using System.Runtime.InteropServices;
using Park_cameraSDK.DaHua;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GalvoZa;
using Park_common.config;
using Park_charge_dao.plate;
using Park_manage_dao;
using System.Data;

namespace Park_charge.Quartz
{
    /// <summary>
    /// Quartz job class. The only state it keeps between fires is the static flag. Every fire reads
    /// the forms' static lists and handle arrays and ParkConfig again, so changes made to them
    /// between fires take effect on the next one. Because the flag is static, it is shared by every
    /// CameraQuartz instance the scheduler creates.
    /// </summary>
    class CameraQuartz : IJob
    {
        //用于避免一次任务没完成又进行下次任务
        public static bool flag = true;
        [DllImport("kernel32.dll")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);
        /// <summary>
        /// Called by Quartz on every trigger fire. The context argument is not read. A pass walks
        /// one camera list from start to end, then runs the two record cleanups and the
        /// authorization reload in that order, all inside one try so the flag is released however
        /// the pass ends.
        /// </summary>
        public void Execute(IJobExecutionContext context)
        {
            // When an earlier fire is still running, flag is false and this fire does nothing at
            // all. The skipped work is not queued, so the next chance comes with the following
            // trigger.
            if (flag)
            {
                // Cleared before any work starts, so a fire that arrives while this one runs sees
                // false. It is set back only in the finally block at the end.
                flag = false;
                // Any exception in the camera loop jumps straight to the catch, which logs it. The cleanup
                // steps and the authorization reload are then skipped for this pass and only run
                // on the next fire.
                try
                {
                    // Holds the raw connection code from whichever SDK is queried. The codes are
                    // not comparable across vendors: GallaRo means connected at 0 and HuaXia at 1.
                    int state;
                    // Only one form's list is handled per pass. The DorveVan setting wins if both
                    // custom flags are 1, and Form_Main is used when neither is set.
                    if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                    {
                        // Index i reads both controlList and Form_BFMain's QYHandles, ICEHandles,
                        // VcHandles and DHHandles. Each array must hold a camera's handle at the
                        // same position as that camera's entry in the list and be at least as long
                        // as the list. An array that is too short throws, which ends the whole
                        // pass in the catch.
                        for (int i = 0; i < Form_BFMain.controlList.Count; i++)
                        {
                            //播报音量
                            if (ParkConfig.ParkVoice_AutoVoiceSize == 1)
                            {
                                // This test is false only when the day size and the night size are
                                // equal and the camera already has that size. Example: day 8,
                                // night 3, current 3 gives true because 3 differs from 8. Day 5,
                                // night 5, current 5 gives false, and the whole volume block is
                                // skipped.
                                if ((Form_BFMain.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_DaySize) || (Form_BFMain.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_NightSize))
                                {
                                    // Starts at 0 but is read only after it has been set to the
                                    // day or night size, so 0 is never sent from here.
                                    int voiceSize = 0;
                                    // The day window is tested first, so if the day and night
                                    // windows overlap, the day size wins during the overlap. At a
                                    // time outside both windows neither branch runs and the
                                    // camera's volume is left as it is.
                                    if (DateUtil.CheckTimeDiff(DateTime.Now, ParkConfig.ParkVoice_BeginDateHMS_Day, ParkConfig.ParkVoice_EndDateHMS_Day))
                                    {
                                        //白天 判断 
                                        if (Form_BFMain.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_DaySize)
                                        {
                                            // Reached only when the camera is not already at the
                                            // day size. The message therefore goes out once per
                                            // change, not on every pass.
                                            voiceSize = ParkConfig.ParkVoice_DaySize;
                                            Park_charge.unit.ThreadHardUtil.MsgInfo info = new Park_charge.unit.ThreadHardUtil.MsgInfo();
                                            info.voiceSize = voiceSize;
                                            // Hands the volume change to ThreadHardUtil together
                                            // with this camera's control object. The new size
                                            // travels in MsgInfo.voiceSize.
                                            Park_charge.unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.修改音量, Form_BFMain.controlList[i], info);
                                            // Stored straight after the message is handed off. The
                                            // checks above compare against this stored value, so
                                            // on the next pass in the same window the inner test
                                            // fails and nothing is resent. Example: stored 3, day
                                            // size 8, time inside the day window: 8 is sent and 8
                                            // is stored, and the next pass sees 8 and skips.
                                            Form_BFMain.controlList[i].NowVoiceSize = ParkConfig.ParkVoice_DaySize;
                                        }
                                    }
                                    else if (DateUtil.CheckTimeDiff(DateTime.Now, ParkConfig.ParkVoice_BeginDateHMS_Night, ParkConfig.ParkVoice_EndDateHMS_Night))
                                    {
                                        //夜晚 判断 
                                        if (Form_BFMain.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_NightSize)
                                        {
                                            // The night branch mirrors the day branch. It is
                                            // considered only when the time is outside the day
                                            // window, and it sends only when the camera is not
                                            // already at the night size.
                                            voiceSize = ParkConfig.ParkVoice_NightSize;
                                            Park_charge.unit.ThreadHardUtil.MsgInfo info = new Park_charge.unit.ThreadHardUtil.MsgInfo();
                                            info.voiceSize = voiceSize;
                                            Park_charge.unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.修改音量, Form_BFMain.controlList[i], info);
                                            // Storing the night size means the day branch will see
                                            // a difference and send the day size again once the
                                            // time is back inside the day window.
                                            Form_BFMain.controlList[i].NowVoiceSize = ParkConfig.ParkVoice_NightSize;
                                        }
                                    }
                                }
                            }

                            // The volume step above runs on every pass, but the connection query
                            // and time push stop for a camera once timeSyncFlag is true. This file
                            // only ever sets the flag to true, at the end of the loop body.
                            if (Form_BFMain.controlList[i].timeSyncFlag)
                            {
                                //已经同步过时间，无需同步
                                continue;
                            }
                            //用前一摄像头 连接状态连接保持
                            if (Form_BFMain.controlList[i].cCameraType == 1 && Form_BFMain.QYHandles[i] >= 0)
                            {
                                // zsc3 selects the SDK variant within a vendor. For GallaRo, 3 uses
                                // QYNetSDK2 and any other value uses QYNetSDK. The two structs and
                                // calls are not interchangeable.
                                if (Form_BFMain.controlList[i].zsc3 == 3)
                                {
                                    //相机连接状态
                                    state = Park_cameraSDK.GallaRo.QYNetSDK2.Net_QueryConnState(Form_BFMain.QYHandles[i]);
                                    // Net_QueryConnState returns 0 for a connected camera, and
                                    // only then is the time pushed.
                                    if (state == 0)
                                    {
                                        // Set before the time push, so a failed push still leaves
                                        // the camera marked connected. The state reflects the
                                        // query, not the sync result.
                                        Form_BFMain.controlList[i].state = true;
                                        Park_cameraSDK.GallaRo.QYNetSDK2.T_DCTimeSetup time = new Park_cameraSDK.GallaRo.QYNetSDK2.T_DCTimeSetup();
                                        // GallaRo takes local time split into separate fields. The
                                        // year fits a ushort and the other parts fit a byte.
                                        time.usYear = (ushort)DateTime.Now.Year;
                                        time.ucMonth = (byte)DateTime.Now.Month;
                                        time.ucDay = (byte)DateTime.Now.Day;
                                        time.ucHour = (byte)DateTime.Now.Hour;
                                        time.ucMinute = (byte)DateTime.Now.Minute;
                                        time.ucSecond = (byte)DateTime.Now.Second;
                                        // The struct is passed by ref and marshalled by the
                                        // runtime, so no unmanaged buffer is needed here, unlike
                                        // the CaltaVik and DaHua paths.
                                        int res = Park_cameraSDK.GallaRo.QYNetSDK2.Net_TimeSetup(Form_BFMain.QYHandles[i], ref time);
                                        // A result of 0 counts as success. Either way the outcome
                                        // is only logged, stamped with the PC's local time, and
                                        // the loop moves on without retrying.
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        // An offline camera gets no time push. Because
                                        // timeSyncFlag is still set at the end of the loop body,
                                        // this job does not query that camera again while the flag
                                        // stays true.
                                        Form_BFMain.controlList[i].state = false;
                                    }
                                }
                                else
                                {
                                    //相机连接状态
                                    state = Park_cameraSDK.GallaRo.QYNetSDK.Net_QueryConnState(Form_BFMain.QYHandles[i]);
                                    // Same connection rule as the QYNetSDK2 branch, with 0 meaning
                                    // connected, but through the QYNetSDK binding. That binding is
                                    // used for every zsc3 value other than 3.
                                    if (state == 0)
                                    {
                                        Form_BFMain.controlList[i].state = true;
                                        Park_cameraSDK.GallaRo.QYNetSDK.T_DCTimeSetup time = new Park_cameraSDK.GallaRo.QYNetSDK.T_DCTimeSetup();
                                        time.usYear = (ushort)DateTime.Now.Year;
                                        time.ucMonth = (byte)DateTime.Now.Month;
                                        time.ucDay = (byte)DateTime.Now.Day;
                                        time.ucHour = (byte)DateTime.Now.Hour;
                                        time.ucMinute = (byte)DateTime.Now.Minute;
                                        time.ucSecond = (byte)DateTime.Now.Second;
                                        // Passed by ref like the QYNetSDK2 call, and a 0 result is
                                        // logged as success.
                                        int res = Park_cameraSDK.GallaRo.QYNetSDK.Net_TimeSetup(Form_BFMain.QYHandles[i], ref time);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_BFMain.controlList[i].state = false;
                                    }
                                }
                            }
                            else if (Form_BFMain.controlList[i].cCameraType == 2 && Form_BFMain.ICEHandles[i] != null)
                            {
                                //华夏相机连接状态
                                state = (int)Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_GetStatus(Form_BFMain.ICEHandles[i]);
                                // For HuaXia, 1 means connected. This is the reverse of the GallaRo
                                // code.
                                if (state == 1)
                                {
                                    // Marked connected before the sync call, so the state reflects
                                    // the status query and not the result of setting the time.
                                    Form_BFMain.controlList[i].state = true;
                                    //时间（UTC时间）
                                    uint res = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SyncTime(Form_BFMain.ICEHandles[i], (ushort)DateTime.UtcNow.Year, (byte)DateTime.UtcNow.Month, (byte)DateTime.UtcNow.Day,
                                        (byte)DateTime.UtcNow.Hour, (byte)DateTime.UtcNow.Minute, (byte)DateTime.UtcNow.Second);
                                    // ICE_IPCSDK_SyncTime reports success with 1, not 0. The
                                    // camera is given UTC fields, unlike the local time sent to
                                    // the other vendors.
                                    if (res == 1)
                                    {
                                        // The time inside these messages is UTC, so it differs
                                        // from the times in the other vendors' messages by the
                                        // PC's time-zone offset.
                                        RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " UTC时间同步成功：" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " UTC时间同步失败：" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                }
                                else
                                {
                                    Form_BFMain.controlList[i].state = false;
                                }
                            }
                            else if (Form_BFMain.controlList[i].cCameraType == 3 && Form_BFMain.VcHandles[i] > 0)
                            {
                                //真实相机连接状态
                                if (Form_BFMain.controlList[i].zsc3 == 1)
                                {
                                    // onLine starts at 0, so the camera counts as online only if
                                    // the SDK call writes 1 into it.
                                    byte onLine = 0;
                                    // The return value of VzLPRClient_IsConnected is not checked.
                                    // Only the onLine byte decides which branch runs.
                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_IsConnected(Form_BFMain.VcHandles[i], ref onLine);
                                    // 1 means connected. Any other value takes the offline branch.
                                    if (onLine == 1)
                                    {
                                        Form_BFMain.controlList[i].state = true;
                                        //时间（当地时间）
                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_DATE_TIME_INFO time = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_DATE_TIME_INFO();
                                        // CaltaVik takes local time as uint fields, and uMDay is
                                        // the day of the month.
                                        time.uYear = (uint)DateTime.Now.Year;
                                        time.uMonth = (uint)DateTime.Now.Month;
                                        time.uMDay = (uint)DateTime.Now.Day;
                                        time.uHour = (uint)DateTime.Now.Hour;
                                        time.uMin = (uint)DateTime.Now.Minute;
                                        time.uSec = (uint)DateTime.Now.Second;
                                        // Marshal.SizeOf gives the unmanaged size of the struct's
                                        // layout. AllocHGlobal reserves exactly that many bytes
                                        // and StructureToPtr fills them.
                                        int size = Marshal.SizeOf(time);
                                        // SetDateTime takes a pointer instead of a ref struct, so
                                        // the fields are first copied into a block of unmanaged
                                        // memory.
                                        IntPtr pTime = Marshal.AllocHGlobal(size);
                                        Marshal.StructureToPtr(time, pTime, true);
                                        // Returns 0 on success. The handle passed must be the
                                        // VcHandles entry at this same index.
                                        int res = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetDateTime(Form_BFMain.VcHandles[i], pTime);
                                        // Freed right after the call. The result is already held
                                        // in res, so nothing after this line reads the buffer.
                                        Marshal.FreeHGlobal(pTime);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_BFMain.controlList[i].state = false;
                                    }
                                }
                                else
                                {
                                    // Non-C3 CaltaVik path. It uses the same online rule with the
                                    // VzClientSDK binding.
                                    byte onLine = 0;
                                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_IsConnected(Form_BFMain.VcHandles[i], ref onLine);
                                    if (onLine == 1)
                                    {
                                        Form_BFMain.controlList[i].state = true;
                                        //时间（当地时间）
                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_DATE_TIME_INFO timeLocal = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_DATE_TIME_INFO();
                                        timeLocal.uYear = (uint)DateTime.Now.Year;
                                        timeLocal.uMonth = (uint)DateTime.Now.Month;
                                        timeLocal.uMDay = (uint)DateTime.Now.Day;
                                        timeLocal.uHour = (uint)DateTime.Now.Hour;
                                        timeLocal.uMin = (uint)DateTime.Now.Minute;
                                        timeLocal.uSec = (uint)DateTime.Now.Second;
                                        // Same sizing, copying and freeing sequence as the C3
                                        // branch, but sized from VzClientSDK's VZ_DATE_TIME_INFO,
                                        // which is the type declared in this branch.
                                        int size = Marshal.SizeOf(timeLocal);
                                        IntPtr pTime = Marshal.AllocHGlobal(size);
                                        Marshal.StructureToPtr(timeLocal, pTime, true);
                                        int res = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetDateTime(Form_BFMain.VcHandles[i], pTime);
                                        Marshal.FreeHGlobal(pTime);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_BFMain.controlList[i].state = false;
                                    }
                                }

                            }
                            else if (Form_BFMain.controlList[i].cCameraType == 4 && Form_BFMain.DHHandles[i] != IntPtr.Zero)
                            {
                                //只有新硬件才有时间设置（OEM）
                                if (Form_BFMain.controlList[i].zsc3 == 2)
                                {
                                    // When zsc3 is 2 the OEM binding is used, and FromDateTime
                                    // builds its NET_TIME from the local DateTime.Now. No
                                    // connection query is made for DaHua cameras before the push.
                                    Park_cameraSDK.DaHua.OEM.NET_TIME time = Park_cameraSDK.DaHua.OEM.NET_TIME.FromDateTime(DateTime.Now);
                                    // Starts as IntPtr.Zero so the finally can always call
                                    // FreeHGlobal. If AllocHGlobal throws, FreeHGlobal receives
                                    // IntPtr.Zero, which it ignores.
                                    IntPtr pTime = IntPtr.Zero;
                                    // Stays false unless SetDevConfig returns true. The empty
                                    // catch swallows any exception in the try, so such a case ends
                                    // up logged as a sync failure below.
                                    bool flagState = false;
                                    try
                                    {
                                        pTime = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_TIME)));
                                        Marshal.StructureToPtr(time, pTime, true);
                                        // The length argument comes from the same NET_TIME type
                                        // the buffer was sized with, so the buffer and the
                                        // reported length agree.
                                        flagState = Park_cameraSDK.DaHua.OEM.NETClient.SetDevConfig(Form_BFMain.DHHandles[i], Park_cameraSDK.DaHua.OEM.EM_DEV_CFG_TYPE.DEV_TIME_CFG, -1, pTime, (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_TIME)), 5000);
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }
                                    finally
                                    {
                                        // Runs whether the call succeeded, returned false or
                                        // threw.
                                        Marshal.FreeHGlobal(pTime);
                                    }
                                    // A false flagState covers both a false return and a swallowed
                                    // exception.
                                    if (!flagState)
                                    {
                                        RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                }
                                else
                                {
                                    // Non-OEM DaHua path, taken for every zsc3 other than 2. The
                                    // unqualified NET_TIME here resolves through the file's using
                                    // directives, and the call goes through
                                    // Park_cameraSDK.DaHua.NETClient.
                                    NET_TIME time = NET_TIME.FromDateTime(DateTime.Now);
                                    IntPtr pTime = IntPtr.Zero;
                                    bool flagState = false;
                                    try
                                    {
                                        pTime = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_TIME)));
                                        Marshal.StructureToPtr(time, pTime, true);
                                        flagState = Park_cameraSDK.DaHua.NETClient.SetDevConfig(Form_BFMain.DHHandles[i], Park_cameraSDK.DaHua.EM_DEV_CFG_TYPE.DEV_TIME_CFG, -1, pTime, (uint)Marshal.SizeOf(typeof(NET_TIME)), 5000);
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }
                                    finally
                                    {
                                        Marshal.FreeHGlobal(pTime);
                                    }
                                    if (!flagState)
                                    {
                                        RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_BFMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                }

                                // No status query is made on this path. state is set to true
                                // whether or not the time push worked.
                                Form_BFMain.controlList[i].state = true;
                            }
                            // Set for every camera that gets this far: connected or not, synced or
                            // failed. It is also set for a camera whose type matched no branch or
                            // whose handle failed its check, for example cCameraType 1 with a
                            // QYHandles value of -1. Such a camera gets no time push from this job
                            // on later passes.
                            Form_BFMain.controlList[i].timeSyncFlag = true;
                        }
                    }
                    else if (ParkConfig.ParkServer_DingZhi_XingJiangOpen == 1)
                    {
                        // Same flow as the DorveVan loop, run over Form_XJMain's list and handle
                        // arrays.
                        for (int i = 0; i < Form_XJMain.controlList.Count; i++)
                        {
                            //播报音量
                            if (ParkConfig.ParkVoice_AutoVoiceSize == 1)
                            {
                                // Same volume gate as the Form_BFMain loop. The block is skipped
                                // only when the day size, the night size and the camera's stored
                                // size are all equal.
                                if ((Form_XJMain.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_DaySize) || (Form_XJMain.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_NightSize))
                                {
                                    int voiceSize = 0;
                                    // Day window before night window. Outside both windows the
                                    // volume stays unchanged.
                                    if (DateUtil.CheckTimeDiff(DateTime.Now, ParkConfig.ParkVoice_BeginDateHMS_Day, ParkConfig.ParkVoice_EndDateHMS_Day))
                                    {
                                        //白天 判断 
                                        if (Form_XJMain.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_DaySize)
                                        {
                                            voiceSize = ParkConfig.ParkVoice_DaySize;
                                            Park_charge.unit.ThreadHardUtil.MsgInfo info = new Park_charge.unit.ThreadHardUtil.MsgInfo();
                                            info.voiceSize = voiceSize;
                                            Park_charge.unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.修改音量, Form_XJMain.controlList[i], info);
                                            // Stored after sending, so the next pass inside the
                                            // day window finds no difference and sends nothing.
                                            Form_XJMain.controlList[i].NowVoiceSize = ParkConfig.ParkVoice_DaySize;
                                        }
                                    }
                                    else if (DateUtil.CheckTimeDiff(DateTime.Now, ParkConfig.ParkVoice_BeginDateHMS_Night, ParkConfig.ParkVoice_EndDateHMS_Night))
                                    {
                                        //夜晚 判断 
                                        if (Form_XJMain.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_NightSize)
                                        {
                                            voiceSize = ParkConfig.ParkVoice_NightSize;
                                            Park_charge.unit.ThreadHardUtil.MsgInfo info = new Park_charge.unit.ThreadHardUtil.MsgInfo();
                                            info.voiceSize = voiceSize;
                                            Park_charge.unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.修改音量, Form_XJMain.controlList[i], info);
                                            Form_XJMain.controlList[i].NowVoiceSize = ParkConfig.ParkVoice_NightSize;
                                        }
                                    }
                                }
                            }

                            // Once this is true, later passes do only the volume step above for
                            // this camera.
                            if (Form_XJMain.controlList[i].timeSyncFlag)
                            {
                                //已经同步过时间，无需同步
                                continue;
                            }
                            //用前一摄像头 连接状态连接保持
                            if (Form_XJMain.controlList[i].cCameraType == 1 && Form_XJMain.QYHandles[i] >= 0)
                            {
                                // zsc3 equal to 3 selects QYNetSDK2, as in the first loop.
                                if (Form_XJMain.controlList[i].zsc3 == 3)
                                {
                                    //相机连接状态
                                    state = Park_cameraSDK.GallaRo.QYNetSDK2.Net_QueryConnState(Form_XJMain.QYHandles[i]);
                                    // 0 means connected, and only a connected camera gets the
                                    // local-time push.
                                    if (state == 0)
                                    {
                                        Form_XJMain.controlList[i].state = true;
                                        Park_cameraSDK.GallaRo.QYNetSDK2.T_DCTimeSetup time = new Park_cameraSDK.GallaRo.QYNetSDK2.T_DCTimeSetup();
                                        time.usYear = (ushort)DateTime.Now.Year;
                                        time.ucMonth = (byte)DateTime.Now.Month;
                                        time.ucDay = (byte)DateTime.Now.Day;
                                        time.ucHour = (byte)DateTime.Now.Hour;
                                        time.ucMinute = (byte)DateTime.Now.Minute;
                                        time.ucSecond = (byte)DateTime.Now.Second;
                                        int res = Park_cameraSDK.GallaRo.QYNetSDK2.Net_TimeSetup(Form_XJMain.QYHandles[i], ref time);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_XJMain.controlList[i].state = false;
                                    }
                                }
                                else
                                {
                                    //相机连接状态
                                    state = Park_cameraSDK.GallaRo.QYNetSDK.Net_QueryConnState(Form_XJMain.QYHandles[i]);
                                    if (state == 0)
                                    {
                                        Form_XJMain.controlList[i].state = true;
                                        Park_cameraSDK.GallaRo.QYNetSDK.T_DCTimeSetup time = new Park_cameraSDK.GallaRo.QYNetSDK.T_DCTimeSetup();
                                        time.usYear = (ushort)DateTime.Now.Year;
                                        time.ucMonth = (byte)DateTime.Now.Month;
                                        time.ucDay = (byte)DateTime.Now.Day;
                                        time.ucHour = (byte)DateTime.Now.Hour;
                                        time.ucMinute = (byte)DateTime.Now.Minute;
                                        time.ucSecond = (byte)DateTime.Now.Second;
                                        int res = Park_cameraSDK.GallaRo.QYNetSDK.Net_TimeSetup(Form_XJMain.QYHandles[i], ref time);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_XJMain.controlList[i].state = false;
                                    }
                                }
                            }
                            else if (Form_XJMain.controlList[i].cCameraType == 2 && Form_XJMain.ICEHandles[i] != null)
                            {
                                //华夏相机连接状态
                                state = (int)Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_GetStatus(Form_XJMain.ICEHandles[i]);
                                // 1 means connected for this SDK, the reverse of the GallaRo code
                                // above.
                                if (state == 1)
                                {
                                    Form_XJMain.controlList[i].state = true;
                                    //时间（UTC时间）
                                    uint res = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SyncTime(Form_XJMain.ICEHandles[i], (ushort)DateTime.UtcNow.Year, (byte)DateTime.UtcNow.Month, (byte)DateTime.UtcNow.Day,
                                        (byte)DateTime.UtcNow.Hour, (byte)DateTime.UtcNow.Minute, (byte)DateTime.UtcNow.Second);
                                    // Success is 1 for ICE_IPCSDK_SyncTime, and the fields passed
                                    // just above are UTC.
                                    if (res == 1)
                                    {
                                        RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " UTC时间同步成功：" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " UTC时间同步失败：" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                }
                                else
                                {
                                    Form_XJMain.controlList[i].state = false;
                                }
                            }
                            else if (Form_XJMain.controlList[i].cCameraType == 3 && Form_XJMain.VcHandles[i] > 0)
                            {
                                //真实相机连接状态
                                if (Form_XJMain.controlList[i].zsc3 == 1)
                                {
                                    // C3 binding, used when zsc3 is 1. The camera counts as online
                                    // only if onLine comes back as 1.
                                    byte onLine = 0;
                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_IsConnected(Form_XJMain.VcHandles[i], ref onLine);
                                    if (onLine == 1)
                                    {
                                        Form_XJMain.controlList[i].state = true;
                                        //时间（当地时间）
                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_DATE_TIME_INFO time = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_DATE_TIME_INFO();
                                        time.uYear = (uint)DateTime.Now.Year;
                                        time.uMonth = (uint)DateTime.Now.Month;
                                        time.uMDay = (uint)DateTime.Now.Day;
                                        time.uHour = (uint)DateTime.Now.Hour;
                                        time.uMin = (uint)DateTime.Now.Minute;
                                        time.uSec = (uint)DateTime.Now.Second;
                                        int size = Marshal.SizeOf(time);
                                        // Unmanaged copy of the struct for the SetDateTime call,
                                        // which takes a pointer. It is freed right after the call.
                                        IntPtr pTime = Marshal.AllocHGlobal(size);
                                        Marshal.StructureToPtr(time, pTime, true);
                                        int res = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetDateTime(Form_XJMain.VcHandles[i], pTime);
                                        Marshal.FreeHGlobal(pTime);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_XJMain.controlList[i].state = false;
                                    }
                                }
                                else
                                {
                                    // Non-C3 binding, used for every other zsc3 value.
                                    byte onLine = 0;
                                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_IsConnected(Form_XJMain.VcHandles[i], ref onLine);
                                    if (onLine == 1)
                                    {
                                        Form_XJMain.controlList[i].state = true;
                                        //时间（当地时间）
                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_DATE_TIME_INFO timeLocal = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_DATE_TIME_INFO();
                                        timeLocal.uYear = (uint)DateTime.Now.Year;
                                        timeLocal.uMonth = (uint)DateTime.Now.Month;
                                        timeLocal.uMDay = (uint)DateTime.Now.Day;
                                        timeLocal.uHour = (uint)DateTime.Now.Hour;
                                        timeLocal.uMin = (uint)DateTime.Now.Minute;
                                        timeLocal.uSec = (uint)DateTime.Now.Second;
                                        int size = Marshal.SizeOf(timeLocal);
                                        IntPtr pTime = Marshal.AllocHGlobal(size);
                                        Marshal.StructureToPtr(timeLocal, pTime, true);
                                        int res = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetDateTime(Form_XJMain.VcHandles[i], pTime);
                                        Marshal.FreeHGlobal(pTime);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_XJMain.controlList[i].state = false;
                                    }
                                }

                            }
                            else if (Form_XJMain.controlList[i].cCameraType == 4 && Form_XJMain.DHHandles[i] != IntPtr.Zero)
                            {
                                //只有新硬件才有时间设置（OEM）
                                if (Form_XJMain.controlList[i].zsc3 == 2)
                                {
                                    // OEM DaHua binding, used when zsc3 is 2. No connection query
                                    // comes before the push.
                                    Park_cameraSDK.DaHua.OEM.NET_TIME time = Park_cameraSDK.DaHua.OEM.NET_TIME.FromDateTime(DateTime.Now);
                                    // Starting at IntPtr.Zero lets the finally call FreeHGlobal
                                    // even if the allocation throws, because FreeHGlobal ignores
                                    // IntPtr.Zero.
                                    IntPtr pTime = IntPtr.Zero;
                                    bool flagState = false;
                                    try
                                    {
                                        pTime = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_TIME)));
                                        Marshal.StructureToPtr(time, pTime, true);
                                        flagState = Park_cameraSDK.DaHua.OEM.NETClient.SetDevConfig(Form_XJMain.DHHandles[i], Park_cameraSDK.DaHua.OEM.EM_DEV_CFG_TYPE.DEV_TIME_CFG, -1, pTime, (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_TIME)), 5000);
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }
                                    finally
                                    {
                                        Marshal.FreeHGlobal(pTime);
                                    }
                                    // A swallowed exception leaves flagState false, so it is
                                    // logged as a failure.
                                    if (!flagState)
                                    {
                                        RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                }
                                else
                                {
                                    NET_TIME time = NET_TIME.FromDateTime(DateTime.Now);
                                    IntPtr pTime = IntPtr.Zero;
                                    bool flagState = false;
                                    try
                                    {
                                        pTime = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_TIME)));
                                        Marshal.StructureToPtr(time, pTime, true);
                                        flagState = Park_cameraSDK.DaHua.NETClient.SetDevConfig(Form_XJMain.DHHandles[i], Park_cameraSDK.DaHua.EM_DEV_CFG_TYPE.DEV_TIME_CFG, -1, pTime, (uint)Marshal.SizeOf(typeof(NET_TIME)), 5000);
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }
                                    finally
                                    {
                                        Marshal.FreeHGlobal(pTime);
                                    }
                                    if (!flagState)
                                    {
                                        RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_XJMain.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                }

                                // Marked connected regardless of flagState.
                                Form_XJMain.controlList[i].state = true;
                            }
                            // Set even when no branch matched. After this, the job does not try to
                            // sync this camera's time again.
                            Form_XJMain.controlList[i].timeSyncFlag = true;
                        }
                    }
                    else
                    {
                        // The fallback list, used when neither custom setting is 1. Form_Main's
                        // handle arrays, including XLTHandles, must line up with its controlList
                        // by index.
                        for (int i = 0; i < Form_Main.controlList.Count; i++)
                        {
                            //播报音量
                            if (ParkConfig.ParkVoice_AutoVoiceSize == 1)
                            {
                                // Same volume gate as in the other two loops.
                                if ((Form_Main.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_DaySize) || (Form_Main.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_NightSize))
                                {
                                    int voiceSize = 0;
                                    if (DateUtil.CheckTimeDiff(DateTime.Now, ParkConfig.ParkVoice_BeginDateHMS_Day, ParkConfig.ParkVoice_EndDateHMS_Day))
                                    {
                                        //白天 判断 
                                        if (Form_Main.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_DaySize)
                                        {
                                            voiceSize = ParkConfig.ParkVoice_DaySize;
                                            Park_charge.unit.ThreadHardUtil.MsgInfo info = new Park_charge.unit.ThreadHardUtil.MsgInfo();
                                            info.voiceSize = voiceSize;
                                            Park_charge.unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.修改音量, Form_Main.controlList[i], info);
                                            Form_Main.controlList[i].NowVoiceSize = ParkConfig.ParkVoice_DaySize;
                                        }
                                    }
                                    else if (DateUtil.CheckTimeDiff(DateTime.Now, ParkConfig.ParkVoice_BeginDateHMS_Night, ParkConfig.ParkVoice_EndDateHMS_Night))
                                    {
                                        //夜晚 判断 
                                        if (Form_Main.controlList[i].NowVoiceSize != ParkConfig.ParkVoice_NightSize)
                                        {
                                            voiceSize = ParkConfig.ParkVoice_NightSize;
                                            Park_charge.unit.ThreadHardUtil.MsgInfo info = new Park_charge.unit.ThreadHardUtil.MsgInfo();
                                            info.voiceSize = voiceSize;
                                            Park_charge.unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.修改音量, Form_Main.controlList[i], info);
                                            Form_Main.controlList[i].NowVoiceSize = ParkConfig.ParkVoice_NightSize;
                                        }
                                    }
                                }
                            }

                            // A flagged camera skips everything below, including the type 12
                            // branch.
                            if (Form_Main.controlList[i].timeSyncFlag)
                            {
                                //已经同步过时间，无需同步
                                continue;
                            }
                            //用前一摄像头 连接状态连接保持
                            if (Form_Main.controlList[i].cCameraType == 1 && Form_Main.QYHandles[i] >= 0)
                            {
                                if (Form_Main.controlList[i].zsc3 == 3)
                                {
                                    //相机连接状态
                                    state = Park_cameraSDK.GallaRo.QYNetSDK2.Net_QueryConnState(Form_Main.QYHandles[i]);
                                    // 0 means connected for QYNetSDK2.
                                    if (state == 0)
                                    {
                                        Form_Main.controlList[i].state = true;
                                        Park_cameraSDK.GallaRo.QYNetSDK2.T_DCTimeSetup time = new Park_cameraSDK.GallaRo.QYNetSDK2.T_DCTimeSetup();
                                        time.usYear = (ushort)DateTime.Now.Year;
                                        time.ucMonth = (byte)DateTime.Now.Month;
                                        time.ucDay = (byte)DateTime.Now.Day;
                                        time.ucHour = (byte)DateTime.Now.Hour;
                                        time.ucMinute = (byte)DateTime.Now.Minute;
                                        time.ucSecond = (byte)DateTime.Now.Second;
                                        int res = Park_cameraSDK.GallaRo.QYNetSDK2.Net_TimeSetup(Form_Main.QYHandles[i], ref time);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_Main.controlList[i].state = false;
                                    }
                                }
                                else
                                {
                                    //相机连接状态
                                    state = Park_cameraSDK.GallaRo.QYNetSDK.Net_QueryConnState(Form_Main.QYHandles[i]);
                                    // 0 means connected for QYNetSDK as well.
                                    if (state == 0)
                                    {
                                        Form_Main.controlList[i].state = true;
                                        Park_cameraSDK.GallaRo.QYNetSDK.T_DCTimeSetup time = new Park_cameraSDK.GallaRo.QYNetSDK.T_DCTimeSetup();
                                        time.usYear = (ushort)DateTime.Now.Year;
                                        time.ucMonth = (byte)DateTime.Now.Month;
                                        time.ucDay = (byte)DateTime.Now.Day;
                                        time.ucHour = (byte)DateTime.Now.Hour;
                                        time.ucMinute = (byte)DateTime.Now.Minute;
                                        time.ucSecond = (byte)DateTime.Now.Second;
                                        int res = Park_cameraSDK.GallaRo.QYNetSDK.Net_TimeSetup(Form_Main.QYHandles[i], ref time);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_Main.controlList[i].state = false;
                                    }
                                }
                            }
                            else if (Form_Main.controlList[i].cCameraType == 2 && Form_Main.ICEHandles[i] != null)
                            {
                                //华夏相机连接状态
                                state = (int)Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_GetStatus(Form_Main.ICEHandles[i]);
                                // 1 means connected here, and the push that follows uses UTC
                                // fields.
                                if (state == 1)
                                {
                                    Form_Main.controlList[i].state = true;
                                    //时间（UTC时间）
                                    uint res = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_SyncTime(Form_Main.ICEHandles[i], (ushort)DateTime.UtcNow.Year, (byte)DateTime.UtcNow.Month, (byte)DateTime.UtcNow.Day,
                                        (byte)DateTime.UtcNow.Hour, (byte)DateTime.UtcNow.Minute, (byte)DateTime.UtcNow.Second);
                                    // Success is 1 for this SDK.
                                    if (res == 1)
                                    {
                                        RunLog.Save(Form_Main.controlList[i].cCameraIP + " UTC时间同步成功：" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_Main.controlList[i].cCameraIP + " UTC时间同步失败：" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                }
                                else
                                {
                                    Form_Main.controlList[i].state = false;
                                }
                            }
                            else if (Form_Main.controlList[i].cCameraType == 3 && Form_Main.VcHandles[i] > 0)
                            {
                                //真实相机连接状态
                                if (Form_Main.controlList[i].zsc3 == 1)
                                {
                                    // onLine stays 0 unless the C3 call reports the camera online.
                                    byte onLine = 0;
                                    Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_IsConnected(Form_Main.VcHandles[i], ref onLine);
                                    if (onLine == 1)
                                    {
                                        Form_Main.controlList[i].state = true;
                                        //时间（当地时间）
                                        Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_DATE_TIME_INFO time = new Park_cameraSDK.CaltaVik.VzClientSDK_C3.VZ_DATE_TIME_INFO();
                                        time.uYear = (uint)DateTime.Now.Year;
                                        time.uMonth = (uint)DateTime.Now.Month;
                                        time.uMDay = (uint)DateTime.Now.Day;
                                        time.uHour = (uint)DateTime.Now.Hour;
                                        time.uMin = (uint)DateTime.Now.Minute;
                                        time.uSec = (uint)DateTime.Now.Second;
                                        // Sizing, copying and freeing follow the same sequence as
                                        // in the other loops.
                                        int size = Marshal.SizeOf(time);
                                        IntPtr pTime = Marshal.AllocHGlobal(size);
                                        Marshal.StructureToPtr(time, pTime, true);
                                        int res = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_SetDateTime(Form_Main.VcHandles[i], pTime);
                                        Marshal.FreeHGlobal(pTime);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_Main.controlList[i].state = false;
                                    }
                                }
                                else
                                {
                                    byte onLine = 0;
                                    Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_IsConnected(Form_Main.VcHandles[i], ref onLine);
                                    if (onLine == 1)
                                    {
                                        Form_Main.controlList[i].state = true;
                                        //时间（当地时间）
                                        Park_cameraSDK.CaltaVik.VzClientSDK.VZ_DATE_TIME_INFO timeLocal = new Park_cameraSDK.CaltaVik.VzClientSDK.VZ_DATE_TIME_INFO();
                                        timeLocal.uYear = (uint)DateTime.Now.Year;
                                        timeLocal.uMonth = (uint)DateTime.Now.Month;
                                        timeLocal.uMDay = (uint)DateTime.Now.Day;
                                        timeLocal.uHour = (uint)DateTime.Now.Hour;
                                        timeLocal.uMin = (uint)DateTime.Now.Minute;
                                        timeLocal.uSec = (uint)DateTime.Now.Second;
                                        int size = Marshal.SizeOf(timeLocal);
                                        IntPtr pTime = Marshal.AllocHGlobal(size);
                                        Marshal.StructureToPtr(timeLocal, pTime, true);
                                        int res = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_SetDateTime(Form_Main.VcHandles[i], pTime);
                                        Marshal.FreeHGlobal(pTime);
                                        if (res == 0)
                                        {
                                            RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        else
                                        {
                                            RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }
                                    else
                                    {
                                        Form_Main.controlList[i].state = false;
                                    }
                                }

                            }
                            else if (Form_Main.controlList[i].cCameraType == 4 && Form_Main.DHHandles[i] != IntPtr.Zero)
                            {
                                //只有新硬件才有时间设置（OEM）
                                if (Form_Main.controlList[i].zsc3 == 2)
                                {
                                    // OEM binding for zsc3 equal to 2, using a local-time
                                    // NET_TIME.
                                    Park_cameraSDK.DaHua.OEM.NET_TIME time = Park_cameraSDK.DaHua.OEM.NET_TIME.FromDateTime(DateTime.Now);
                                    IntPtr pTime = IntPtr.Zero;
                                    bool flagState = false;
                                    try
                                    {
                                        pTime = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_TIME)));
                                        Marshal.StructureToPtr(time, pTime, true);
                                        flagState = Park_cameraSDK.DaHua.OEM.NETClient.SetDevConfig(Form_Main.DHHandles[i], Park_cameraSDK.DaHua.OEM.EM_DEV_CFG_TYPE.DEV_TIME_CFG, -1, pTime, (uint)Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_TIME)), 5000);
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }
                                    finally
                                    {
                                        Marshal.FreeHGlobal(pTime);
                                    }
                                    // false here means either a false return or an exception
                                    // swallowed above.
                                    if (!flagState)
                                    {
                                        RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                }
                                else
                                {
                                    NET_TIME time = NET_TIME.FromDateTime(DateTime.Now);
                                    IntPtr pTime = IntPtr.Zero;
                                    bool flagState = false;
                                    try
                                    {
                                        pTime = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_TIME)));
                                        Marshal.StructureToPtr(time, pTime, true);
                                        flagState = Park_cameraSDK.DaHua.NETClient.SetDevConfig(Form_Main.DHHandles[i], Park_cameraSDK.DaHua.EM_DEV_CFG_TYPE.DEV_TIME_CFG, -1, pTime, (uint)Marshal.SizeOf(typeof(NET_TIME)), 5000);
                                    }
                                    catch (Exception)
                                    {
                                       
                                    }
                                    finally
                                    {
                                        Marshal.FreeHGlobal(pTime);
                                    }
                                    if (!flagState)
                                    {
                                        RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步失败：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步成功：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                }

                                // Marked connected without any status query, whatever the push
                                // result was.
                                Form_Main.controlList[i].state = true;
                            }
                            else if (Form_Main.controlList[i].cCameraType == 12 && Form_Main.XLTHandles[i] != IntPtr.Zero)
                            {
                                // Starts as S_OK but is overwritten by the HVAPI_SetTime result
                                // before it is tested.
                                HRESULT codeXLT = HRESULT.S_OK;
                                // The time is read once into dt, so the values sent and the time
                                // written to the log come from the same instant. This path also
                                // passes milliseconds, which none of the other vendors receive.
                                DateTime dt = System.DateTime.Now;
                                // Each time component is passed as a separate argument. Any result
                                // other than HRESULT.S_OK counts as failure.
                                codeXLT = HvDeviceSDK.HVAPI_SetTime(Form_Main.XLTHandles[i],
                                    dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, dt.Millisecond); // 同步设置相机时间
                                if (codeXLT != HRESULT.S_OK)
                                {
                                    RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步失败：" + dt.ToString("yyyy-MM-dd HH:mm:ss"));
                                }
                                else
                                {
                                    RunLog.Save(Form_Main.controlList[i].cCameraIP + " 时间同步成功：" + dt.ToString("yyyy-MM-dd HH:mm:ss"));
                                }
                                // No status query is made for type 12 either, so the camera is
                                // marked connected whether or not the call succeeded.
                                Form_Main.controlList[i].state = true;
                            }
                            // Set for every camera in Form_Main's list that got past the
                            // timeSyncFlag check on this pass.
                            Form_Main.controlList[i].timeSyncFlag = true;
                        }
                    }

                    // Runs after whichever camera list was chosen, with the same cleanup for all
                    // three lists. It deletes from the database only when Park_clearRecords is 1.
                    ClearMemory();
                    // Always runs on a pass that gets this far, without any config switch.
                    clear();
                    // Runs last, so the authorization group list is reloaded on every pass that
                    // completed the camera loop and both cleanups, at most once per fire.
                    ParkPlateDao.InitAuthGroupList();

                }
                catch (Exception ex) { RunLog.Save("CameraQuartz 执行异常：" + ex.ToString()); }
                finally
                {
                    // Always restored, even after an exception, so one failing pass does not block
                    // every later fire.
                    flag = true;
                }
            }
        }

        /// <summary>
        /// 清除进出日志
        /// </summary>
        public static void ClearMemory()
        {
            // Nothing is deleted unless Park_clearRecords is exactly 1.
            if (ParkConfig.Park_clearRecords == 1)
            {
                // A negative day count is replaced with 1 and written back to ParkConfig, so it
                // stays 1 on later passes. A value of 0 is left as it is and puts the cutoff at
                // the current time, so every record older than now is deleted.
                if (ParkConfig.Park_clearRecords_Day < 0)
                {
                    ParkConfig.Park_clearRecords_Day = 1;
                }
                // The cutoff is the run time minus the day count, taken from the PC clock.
                // Example: with 30 days, any record whose passTime is more than 30 days before
                // this run is removed. With 1, anything older than 24 hours is removed.
                DateTime now = System.DateTime.Now.AddDays(-1 * ParkConfig.Park_clearRecords_Day);
                // The cutoff is written into the SQL as a yyyy-MM-dd HH:mm:ss literal, so the
                // comparison depends on the database reading that text as a date and time for
                // passTime.
                string sql = "delete from Sys_Park_InOutRecords where passTime<'" + now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                // ExecuteNonQuery's return value is used as the number of deleted rows.
                int cnt = DBHelper.ExecuteNonQuery(sql);
                // A pass that deletes nothing writes no log line.
                if (cnt > 0)
                {
                    Park_charge.logs.RunLog.Save("自动清除进出日志：" + cnt + "条");
                }
            }
        }

        /// <summary>
        /// Removes in-park records whose remark is 车牌入口缴费 once they are more than 300 seconds past
        /// InParkTime. The age comes from the database clock through GETDATE, not the PC clock used
        /// by ClearMemory. Because this runs once per fire, a record can stay for up to about ten
        /// minutes. One entered a minute after a fire is 4 minutes old at the next fire and is
        /// kept, then 9 minutes old at the fire after that and is deleted.
        /// </summary>
        public static void clear()
        {
            /**
             *  车牌入口收费、动态码入口收费、入场记录无操作定时清除
             */
            DataTable dt = DBHelper.ExecuteDataTable("select *  from Sys_Park_InParkRecords where  InParkRemark='车牌入口缴费'  and datediff(ss, InParkTime,GETDATE())>300");
            // A null or empty table means there is nothing to delete.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // plateNumber is read before the row is deleted, because the plate is still
                    // needed for both log entries.
                    String car = dt.Rows[i]["plateNumber"].ToString();
                    // The operation log is written before the delete, with 系统自动 as the operator.
                    // If this call throws, the row stays, the remaining rows are skipped, and the
                    // authorization reload in Execute does not run on this pass.
                    Park_charge_dao.other.OtherDao.SaveInParkRecordOpLog(EnumUtil.TPARK_InRecord_OPTYPE.删除入场记录, "系统自动", car, "", "", "", "删除入口收费5分钟内未缴费的车牌");
                    // Deletes by id, one statement per row. Only rows returned by the select above
                    // are removed, even if new records arrive in the meantime.
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_InParkRecords where id=" + dt.Rows[i]["id"].ToString());
                    // Writes one run-log line for each removed plate.
                    RunLog.Save("因设置入口收费，自动删除此车牌的场内记录：" + car);
                }
            }
        }

        /// <summary>
        /// 启动任务
        /// </summary>
        public static void Start()
        {
            //创建任务
            IJobDetail Job = JobBuilder.Create<CameraQuartz>().WithIdentity("job3", "group3").Build();
            //创建触发器(每5分钟执行一次)
            ITrigger trigger = TriggerBuilder.Create()
                               .WithIdentity("trigger3", "group3")
                               .WithCronSchedule("0 0/5 * * * ?")
                               .Build();

            //将任务添加到Quartz框架
            QuartzBase.add(Job, trigger, QuartzBase.IJobDetailName.Cameramonitoring.ToString());
        }
    }
}
