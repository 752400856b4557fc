/*
 * Records a short clip from a lane's camera after a vehicle event. On the monitor-camera path it
 * also transcodes the clip and hands it to the enabled upload interface. The public StartVideo
 * overloads queue the work on a shared AsyncTaskQueue. The queued task checks connections, builds
 * a dated file path and picks a recorder: StartVideo_HK when any of interfaces 7, 93, 104 or 116
 * is on or a monitor is connected, otherwise StartVideo_A to StartVideo_D by cCameraType. Each
 * recorder saves the live stream for ParkCameraVideoTime seconds, then returns the file path or
 * "". Handles come from the Form_Main arrays by control.index and from the HKConUtil dictionaries
 * by monitorIP.
 */
using Park_common.config;
using Park_common.entity.control;
using Park_common.unit;
using Park_cameraSDK;
using Park_cameraSDK.CaltaVik;
using Park_charge.logs;
using Park_common.logs;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Park_cameraSDK.DaHua;
using OEM = Park_cameraSDK.DaHua.OEM;
using Park_cameraSDK.ValvaRio;
using Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传;
using Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁;
using Park_cameraSDK.GallaRo;
using Park_charge.otherPay.定制项目._2024.接口93_湖北宜昌重污染天气平台;
using Park_charge.otherPay.定制项目._2024;

namespace Park_charge.unit.camera
{
    class CameraVideoUtil
    {
        /// <summary>
        /// Queues a recording with no videoInfo and an empty videoUrl. When any of the four
        /// interface flags is on, that empty videoUrl becomes the recording path. If a monitor is
        /// connected, interface 30 is on and the file exists, a null videoInfo makes StartVideo_HK
        /// throw at videoInfo.barrierCode, and StartVideo's catch logs it.
        /// </summary>
        public static void StartVideo(ControlInfo control, string plate)
        {
            StartVideo(asyncTaskQueue, control, plate, null, "");
        }

        /// <summary>
        /// 录像(指定海康摄像机IP)
        /// </summary>
        public static void StartVideo(ControlInfo control, string plate, entryVideoInfo videoInfo, string videoUrl)
        {
            // videoInfo carries the plate, photos and times that are passed on to the upload
            // interfaces. videoUrl is used as the recording path only when interface 7, 93, 104 or
            // 116 is on.
            StartVideo(asyncTaskQueue, control, plate, videoInfo, videoUrl);
        }
        #region 海康/雄迈
        /// <summary>
        /// async void: both public overloads return as soon as the task is queued. The recording,
        /// which blocks for the clip length, runs inside taskQueue.Run.
        /// </summary>
        private static async void StartVideo(AsyncTaskQueue taskQueue, ControlInfo control, string plate, entryVideoInfo videoInfo, string videoUrl)
        {
            int result = await taskQueue.Run(() =>
            {
                // ralribex marks interface mode. In that mode the clip is saved to videoUrl and
                // recorded only through StartVideo_HK, and the plate camera handles are not
                // checked.
                bool ralribex = false;
                if (ParkConfig.ParkServer_DingZhi_JieKou7_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1)
                {
                    // In that mode the monitor needs entries in both HKhander, used for the
                    // key-frame request, and HKRealHander, whose stream is saved. Otherwise the
                    // task logs and ends.
                    if (string.IsNullOrEmpty(control.monitorIP) || !HKConUtil.HKhander.ContainsKey(control.monitorIP) || !HKConUtil.HKRealHander.ContainsKey(control.monitorIP))
                    {
                        RunLog.Save(control.monitorIP + "|未连接无法录像");
                        return 1;
                    }
                    ralribex = true;
                }
                else
                {
                    // Each check applies only to its own cCameraType, but the array lookup runs
                    // first, so control.index must be in range for ICEHandles, VcHandles,
                    // QYHandles and DHHandles. A type outside 1 to 4 passes every check and,
                    // without a connected monitor, records nothing.
                    if (Form_Main.ICEHandles[control.index] == IntPtr.Zero && control.cCameraType == 2)
                    {
                        WLog.Save(control.cCameraIP + " 未连接，不执行车牌相机录像操作");
                        return 1;
                    }
                    if (Form_Main.VcHandles[control.index] <= 0 && control.cCameraType == 3)
                    {
                        WLog.Save(control.cCameraIP + " 未连接，不执行车牌相机录像操作");

                        return 1;
                    }
                    if (Form_Main.QYHandles[control.index] < 0 && control.cCameraType == 1)
                    {
                        WLog.Save(control.cCameraIP + " 未连接，不执行车牌相机录像操作");

                        return 1;
                    }
                    if (Form_Main.DHHandles[control.index] == IntPtr.Zero && control.cCameraType == 4)
                    {
                        WLog.Save(control.cCameraIP + " 未连接，不执行车牌相机录像操作");

                        return 1;
                    }
                }

                // Any exception from directory creation, recording, transcoding or upload ends in
                // this try and is logged. The task returns 1 on every path.
                try
                {
                    // The path is <ParkCameraVideoDir>\yyyy-MM-dd\<cCameraIP>\yyyyMMddHHmmss.avi.
                    // The folder is created even in interface mode, where videoUrl then replaces
                    // the path.
                    string dir = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + control.cCameraIP;
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    // .avi is the default extension; StartVideo_D turns it into .dav and
                    // StartVideo_HK into .mp4.
                    dir += "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";

                    if (ralribex)
                    {
                        // In this branch the path StartVideo_HK returns is not kept; all uploads
                        // happen inside StartVideo_HK.
                        dir = videoUrl;
                        StartVideo_HK(control, plate, dir, videoInfo);
                    }
                    else
                    {
                        // Outside interface mode a connected monitor still takes precedence over
                        // the plate camera's own recorder, even though the plate camera checks
                        // above have already passed.
                        if (!string.IsNullOrEmpty(control.monitorIP) && HKConUtil.HKhander.ContainsKey(control.monitorIP) && HKConUtil.HKRealHander.ContainsKey(control.monitorIP))
                        {
                            dir = StartVideo_HK(control, plate, dir, videoInfo);
                        }
                        else
                        {
                            switch (control.cCameraType)
                            {
                                case 1:
                                    dir = StartVideo_A(control, plate, dir);
                                    break;
                                case 2:
                                    dir = StartVideo_B(control, plate, dir);
                                    break;
                                case 3:
                                    dir = StartVideo_C(control, plate, dir);
                                    break;
                                case 4:
                                    dir = StartVideo_D(control, plate, dir);
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    RunLog.Save(control.cCameraIP + "|录像异常：" + ex.Message);
                }
                return 1;
            });
        }
        #endregion

        #region 雄迈
        /// <summary>
        /// zsc3 == 3 chooses QYNetSDK2 and any other value chooses QYNetSDK. Both branches treat 0
        /// as success, retry Net_StartRecord once on failure, and return "" if the second attempt
        /// also fails.
        /// </summary>
        private static string StartVideo_A(ControlInfo control, string plate, string fileUrl)
        {
            RunLog.Save(control.cCameraIP + "| 开始录像 保存至：" + fileUrl);
            if (control.zsc3 == 3)
            {
                int res = QYNetSDK2.Net_StartRecord(Form_Main.QYHandles[control.index], fileUrl);
                if (res != 0)
                {
                    res = QYNetSDK2.Net_StartRecord(Form_Main.QYHandles[control.index], fileUrl);
                }
                if (res == 0)
                {
                    // 根据实际情况调整
                    int time = ParkConfig.ParkCameraVideoTime;
                    // The clip lasts at least one second: 0 or -5 become 1, and 10 stays 10. Above
                    // 2147483, time * 1000 no longer fits an int, so either the arithmetic or
                    // Thread.Sleep throws inside the try. The empty catch swallows it and
                    // recording stops at once.
                    if (time <= 0)
                    {
                        time = 1;
                    }
                    try
                    {
                        Thread.Sleep(time * 1000);
                    }
                    catch (Exception)
                    {
                    }
                    // Stop uses the same handle slot as start. The path is returned without
                    // checking that the file was written.
                    QYNetSDK2.Net_StopRecord(Form_Main.QYHandles[control.index]);
                    RunLog.Save(control.cCameraIP + "| 停止录像 保存至：" + fileUrl);
                    return fileUrl;
                }
                else
                {
                    RunLog.Save(control.cCameraIP + "| 录像失败");
                }
            }
            else
            {
                int res = QYNetSDK.Net_StartRecord(Form_Main.QYHandles[control.index], fileUrl);
                if (res != 0)
                {
                    res = QYNetSDK.Net_StartRecord(Form_Main.QYHandles[control.index], fileUrl);
                }
                if (res == 0)
                {
                    // 根据实际情况调整
                    int time = ParkConfig.ParkCameraVideoTime;
                    if (time <= 0)
                    {
                        time = 1;
                    }
                    try
                    {
                        Thread.Sleep(time * 1000);
                    }
                    catch (Exception)
                    {
                    }
                    QYNetSDK.Net_StopRecord(Form_Main.QYHandles[control.index]);
                    RunLog.Save(control.cCameraIP + "| 停止录像 保存至：" + fileUrl);
                    return fileUrl;
                }
                else
                {
                    RunLog.Save(control.cCameraIP + "| 录像失败");
                }
            }
            return "";
        }
        #endregion

        #region 华夏
        /// <summary>
        /// Unlike the other SDKs, ICE_IPCSDK_StartRecord reports success as 1. Anything else is
        /// retried once and then ends in "".
        /// </summary>
        private static string StartVideo_B(ControlInfo control, string plate, string fileUrl)
        {
            RunLog.Save(control.cCameraIP + "| 开始录像 保存至：" + fileUrl);
            uint res = ipcsdk.ICE_IPCSDK_StartRecord(Form_Main.ICEHandles[control.index], fileUrl);
            if (res != 1)
            {
                res = ipcsdk.ICE_IPCSDK_StartRecord(Form_Main.ICEHandles[control.index], fileUrl);
            }
            if (res == 1)
            {
                // 根据实际情况调整
                int time = ParkConfig.ParkCameraVideoTime;
                if (time <= 0)
                {
                    time = 1;
                }
                try
                {
                    Thread.Sleep(time * 1000);
                }
                catch (Exception)
                {
                }
                ipcsdk.ICE_IPCSDK_StopRecord(Form_Main.ICEHandles[control.index]);
                RunLog.Save(control.cCameraIP + "| 停止录像 保存至：" + fileUrl);
                return fileUrl;
            }
            else
            {
                RunLog.Save(control.cCameraIP + "| 录像失败");
                return "";
            }
        }
        #endregion

        #region 众视联
        /// <summary>
        /// zsc3 == 1 selects VzClientSDK_C3 and any other value selects VzClientSDK. SaveRealData
        /// returning 0 counts as success and starts the timed clip.
        /// </summary>
        private static string StartVideo_C(ControlInfo control, string plate, string fileUrl)
        {
            RunLog.Save(control.cCameraIP + "| 开始录像 保存至：" + fileUrl);
            if (control.zsc3 == 1)
            {
                int res = VzClientSDK_C3.VzLPRClient_SaveRealData(Form_Main.VcHandles[control.index], fileUrl);
                if (res != 0)
                {
                    res = VzClientSDK_C3.VzLPRClient_SaveRealData(Form_Main.VcHandles[control.index], fileUrl);
                }
                if (res == 0)
                {
                    // 根据实际情况调整
                    int time = ParkConfig.ParkCameraVideoTime;
                    if (time <= 0)
                    {
                        time = 1;
                    }
                    try
                    {
                        Thread.Sleep(time * 1000);
                    }
                    catch (Exception)
                    {
                    }
                    VzClientSDK_C3.VzLPRClient_StopSaveRealData(Form_Main.VcHandles[control.index]);
                    RunLog.Save(control.cCameraIP + "| 停止录像 保存至：" + fileUrl);
                    return fileUrl;
                }
                else
                {
                    RunLog.Save(control.cCameraIP + "| 录像失败");
                }
            }
            else
            {
                int res = VzClientSDK.VzLPRClient_SaveRealData(Form_Main.VcHandles[control.index], fileUrl);
                if (res != 0)
                {
                    res = VzClientSDK.VzLPRClient_SaveRealData(Form_Main.VcHandles[control.index], fileUrl);
                }
                if (res == 0)
                {
                    // 根据实际情况调整
                    int time = ParkConfig.ParkCameraVideoTime;
                    if (time <= 0)
                    {
                        time = 1;
                    }
                    try
                    {
                        Thread.Sleep(time * 1000);
                    }
                    catch (Exception)
                    {
                    }
                    VzClientSDK.VzLPRClient_StopSaveRealData(Form_Main.VcHandles[control.index]);
                    RunLog.Save(control.cCameraIP + "| 停止录像 保存至：" + fileUrl);
                    return fileUrl;
                }
                else
                {
                    RunLog.Save(control.cCameraIP + "| 录像失败");
                }
            }
            return "";
        }
        #endregion

        #region 大华
        /// <summary>
        /// Saves to a .dav file, such as ...\yyyyMMddHHmmss.dav. It records from DHRealPlayHandles,
        /// not the DHHandles entry that StartVideo checked, and zsc3 == 2 selects OEM.NETClient.
        /// </summary>
        private static string StartVideo_D(ControlInfo control, string plate, string fileUrl)
        {
            fileUrl = fileUrl.Replace(".avi", ".dav");
            RunLog.Save(control.cCameraIP + "| 开始录像 保存至：" + fileUrl);
            if (control.zsc3 == 2)
            {
                bool res = OEM.NETClient.SaveRealData(Form_Main.DHRealPlayHandles[control.index], fileUrl);
                if (!res)
                {
                    res = OEM.NETClient.SaveRealData(Form_Main.DHRealPlayHandles[control.index], fileUrl);
                }
                if (res)
                {
                    // 根据实际情况调整
                    int time = ParkConfig.ParkCameraVideoTime;
                    if (time <= 0)
                    {
                        time = 1;
                    }
                    try
                    {
                        Thread.Sleep(time * 1000);
                    }
                    catch (Exception)
                    {
                    }
                    OEM.NETClient.StopSaveRealData(Form_Main.DHRealPlayHandles[control.index]);
                    RunLog.Save(control.cCameraIP + "| 停止录像 保存至：" + fileUrl);
                    return fileUrl;
                }
                else
                {
                    // On failure the SDK's last error is added to the log, and "" is returned
                    // after the branch.
                    RunLog.Save(control.cCameraIP + "| 录像失败: " + OEM.NETClient.GetLastError());
                }
            }
            else
            {
                bool res = NETClient.SaveRealData(Form_Main.DHRealPlayHandles[control.index], fileUrl);
                if (!res)
                {
                    res = NETClient.SaveRealData(Form_Main.DHRealPlayHandles[control.index], fileUrl);
                }
                if (res)
                {
                    // 根据实际情况调整
                    int time = ParkConfig.ParkCameraVideoTime;
                    if (time <= 0)
                    {
                        time = 1;
                    }
                    try
                    {
                        Thread.Sleep(time * 1000);
                    }
                    catch (Exception)
                    {
                    }
                    NETClient.StopSaveRealData(Form_Main.DHRealPlayHandles[control.index]);
                    RunLog.Save(control.cCameraIP + "| 停止录像 保存至：" + fileUrl);
                    return fileUrl;
                }
                else
                {
                    RunLog.Save(control.cCameraIP + "| 录像失败: " + NETClient.GetLastError());
                }
            }
            return "";
        }
        #endregion

        #region 海康
        /// <summary>
        /// Rechecks both monitor handles, so a call with a disconnected monitor returns "" before
        /// any SDK call.
        /// </summary>
        private static string StartVideo_HK(ControlInfo control, string plate, string fileUrl, entryVideoInfo videoInfo)
        {
            if (!HKConUtil.HKhander.ContainsKey(control.monitorIP) || !HKConUtil.HKRealHander.ContainsKey(control.monitorIP))
            {
                RunLog.Save(control.monitorIP + "|未连接无法录像");
                return "";
            }
            // .mp4 replaces .avi. In interface mode the path is videoUrl, which is used as given
            // when it contains no .avi.
            fileUrl = fileUrl.Replace(".avi", ".mp4");
            RunLog.Save(control.monitorIP + "| 开始录像 保存至：" + fileUrl);
            bool success = false;
            // A key frame is requested on channel 0 of the HKhander handle before saving starts on
            // HKRealHander; the result of that request is not checked.
            CHCNetSDK.NET_DVR_MakeKeyFrame(HKConUtil.HKhander[control.monitorIP], 0);
            if (!CHCNetSDK.NET_DVR_SaveRealData(HKConUtil.HKRealHander[control.monitorIP], fileUrl))
            {
                RunLog.Save(control.monitorIP + "| 录像失败：" + CHCNetSDK.NET_DVR_GetLastError());

                success = false;

                // When saving fails to start, only the first enabled interface among 7, 93, 104
                // and 116 is told, with status 0. Interface 30 gets nothing, and the method
                // returns "" without sleeping.
                if (ParkConfig.ParkServer_DingZhi_JieKou7_Open == 1)
                {
                    DingZhi_JieKou7_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 0);
                }
                else if (ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1)
                {
                    DingZhi_JieKou93_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 0);
                }
                else if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1)
                {
                    DingZhi_JieKou104_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 0);
                }
                else if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1)
                {
                    DingZhi_JieKou116_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 0);
                }
            }
            else
            {
                success = true;
            }
            if (success)
            {
                // 根据实际情况调整
                int time = ParkConfig.ParkCameraVideoTime;
                if (time <= 0)
                {
                    time = 1;
                }
                try
                {
                    Thread.Sleep(time * 1000);
                }
                catch (Exception)
                {
                }



                CHCNetSDK.NET_DVR_StopSaveRealData(HKConUtil.HKRealHander[control.monitorIP]);
                RunLog.Save(control.monitorIP + "| 停止录像 保存至：" + fileUrl);

                // The transcoded copy goes to
                // <ParkCameraVideoDir>\yyyy-MM-dd\<cCameraIP>\yyyyMMddHHmmssVideo.mp4, timestamped
                // after the clip has ended.
                string tofileUrl = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + control.cCameraIP;
                if (!Directory.Exists(fileUrl))
                {
                    Directory.CreateDirectory(tofileUrl);
                }
                tofileUrl += "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "Video.mp4";
                // Transcoding runs only when the raw file exists. fileUrl switches to the copy
                // only if tofileUrl exists afterwards; otherwise the raw recording is used.
                if (File.Exists(fileUrl))
                {
                    videoToMp4(fileUrl, tofileUrl);
                }
                if (File.Exists(tofileUrl))
                {
                    RunLog.Save("转码成功：" + tofileUrl);
                    fileUrl = tofileUrl;
                }

                // The first enabled interface among 7, 93, 104 and 116 gets status 1 when the
                // chosen file exists and 0 when it does not. Interface 30 is reached only when all
                // four are off, which happens only outside interface mode with a connected
                // monitor.
                if (ParkConfig.ParkServer_DingZhi_JieKou7_Open == 1)
                {
                    if (File.Exists(fileUrl))
                    {
                        DingZhi_JieKou7_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 1);
                    }
                    else
                    {
                        DingZhi_JieKou7_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 0);
                    }
                }
                else if (ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1)
                {
                    if (File.Exists(fileUrl))
                    {
                        DingZhi_JieKou93_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 1);
                    }
                    else
                    {
                        DingZhi_JieKou93_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 0);
                    }
                }
                else if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1)
                {
                    if (File.Exists(fileUrl))
                    {
                        DingZhi_JieKou104_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 1);
                    }
                    else
                    {
                        DingZhi_JieKou104_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 0);
                    }
                }
                else if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1)
                {
                    if (File.Exists(fileUrl))
                    {
                        DingZhi_JieKou116_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 1);
                    }
                    else
                    {
                        DingZhi_JieKou116_Upload.onVideoByPlate?.Invoke(fileUrl, videoInfo, 0);
                    }
                }
                else if (ParkConfig.ParkServer_DingZhi_JieKou30_Open == 1)
                {
                    if (!string.IsNullOrEmpty(fileUrl) && File.Exists(fileUrl))
                    {
                        string barrierCode = videoInfo.barrierCode;
                        // idIndex is incremented before it is read, so the first upload uses 1.
                        DingZhi_JieKou30_Upload.idIndex++;
                        string appendix = DingZhi_JieKou30_Upload.idIndex + "";
                        // The counter is cut or padded to five digits: 123456 becomes 23456, and 7
                        // becomes 00007.
                        if (appendix.Length > 5)
                        {
                            appendix = appendix.Substring(appendix.Length - 5);
                        }
                        else
                        {
                            appendix = appendix.PadLeft(5, '0');
                        }
                        // A one-character barrierCode is padded to two characters, so "5" gives
                        // A05 and "12" gives A12. Longer codes are kept whole, and a null
                        // barrierCode throws here.
                        string port = "A" + (barrierCode.Length == 1 ? "0" + barrierCode : barrierCode);
                        // orderId is the first 10 characters of the enterprise code, then the
                        // port, then yyMMdd, then a 5-digit counter. For example, barrierCode "3"
                        // with idIndex 42 gives <10 chars>A03<yyMMdd>00042. The enterprise code
                        // must be at least 10 characters long, or Substring throws and
                        // StartVideo's catch logs the exception, with no upload.
                        string orderId = ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode.Substring(0, 10) + port + DateTime.Now.ToString("yyyyMMdd").Substring(2) + appendix;

                        RunLog.Save(videoInfo.licensePlate + "|开始上传视频：" + fileUrl);
                        // supplement is called before entryVideo, and both carry the same orderId,
                        // plate, colour and barrierCode.
                        DingZhi_JieKou30_Upload.supplement(videoInfo.licensePlate, videoInfo.plateColor, barrierCode, orderId, videoInfo.headPhoto, videoInfo.bodyPhoto, videoInfo.passageDirection, videoInfo.videoBeginTime, videoInfo.videoEndTime);
                        DingZhi_JieKou30_Upload.entryVideo(videoInfo.licensePlate, videoInfo.plateColor, barrierCode, orderId, fileUrl, videoInfo.videoBeginTime, videoInfo.videoEndTime);
                    }
                    else
                    {
                        // An empty path or a missing file is only logged; nothing is uploaded for
                        // interface 30.
                        RunLog.Save(videoInfo.licensePlate + "|视频找不到：" + fileUrl);
                    }
                }
                // Returns the transcoded path when the copy exists, otherwise the raw path,
                // whether or not that file is present.
                return fileUrl;
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Transcodes a fixed sample path into a timestamped Video.mp4 in the same folder and logs
        /// at Debug level on success. It does nothing when the sample file is absent.
        /// </summary>
        public static void test()
        {
            string localFn = "D:\\Files\\鄂A12345_20240622103512.mp4";
            string dst = "D:\\Files\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "Video.mp4";
            if (File.Exists(localFn))
            {
                videoToMp4(localFn, dst);
            }
            if (File.Exists(dst))
            {
                Log.Debug("转码成功：" + dst);
                localFn = dst;
            }
        }
        /// <summary>
        /// 视频重新转码：修复vlc不能播放海康视频的问题
        /// </summary>
        private static void videoToMp4(string srcFileName, string destFileName)
        {
            #region 转码
            RunLog.Save("开始转码：" + srcFileName);
            // ffmpeg is looked for only at this fixed path. When it is absent, the method logs and
            // returns without creating the destination, so callers keep the raw recording.
            String appfile = "C:\\Files\\ffmpeg-7.0.1-essentials_build\\bin\\ffmpeg.exe";
            //将视频使用ffmpeg工具转化为mp4视频
            // 检测ffmpeg是否已安装
            if (!File.Exists(appfile))
            {
                // ffmpeg未安装，结束进程
                RunLog.Save("ffmpeg未安装到指定位置：" + appfile);
            }
            else
            {
                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = appfile;
                    p.StartInfo.UseShellExecute = false;
                    // -y overwrites an existing destination, -vcodec h264 re-encodes the video and
                    // -f mp4 sets the container. Both paths are quoted, so spaces in them survive.
                    p.StartInfo.Arguments = "-i \"" + srcFileName + "\" -y  -vcodec h264 -f mp4 \"" + destFileName + "\"";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.ErrorDataReceived += new DataReceivedEventHandler(p_ErrorDataReceived);
                    p.OutputDataReceived += new DataReceivedEventHandler(p_OutputDataReceived);
                    p.StartInfo.UseShellExecute = false;
                    p.Start();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    // Only standard error is read asynchronously. Its lines go to
                    // p_ErrorDataReceived and are discarded, which keeps ffmpeg's progress output
                    // from blocking on a full pipe.
                    p.BeginErrorReadLine();
                    // Polls every 100 ms until ffmpeg exits, pumping Windows Forms messages for
                    // the current thread in between. The caller is blocked for the whole
                    // transcode, with no timeout.
                    while (!p.HasExited)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    p.Close();
                    p.Dispose();
                }
                catch (Exception e)
                {
                    // Failures starting or waiting on ffmpeg are logged. The destination may then
                    // not exist, and the caller checks for that.
                    RunLog.Save("视频转码异常：" + e.Message);
                }
            }
            #endregion
        }
        /// <summary>
        /// Handler for ffmpeg's standard-error lines. It ignores them, but being attached with
        /// BeginErrorReadLine keeps the stream drained.
        /// </summary>
        static void p_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Attached to OutputDataReceived; it ignores any lines it receives.
        /// </summary>
        static void p_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
        }
        #endregion

        #region 队列相关
        /// <summary>
        /// Shared by both public StartVideo overloads. Every recording task, including its sleep
        /// and any ffmpeg run, executes inside this queue.
        /// </summary>
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue()
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false,
        };

        /// <summary>
        /// Disposes the recording queue. The message is logged at Error level and is the same text
        /// AndroidLCDUtil logs.
        /// </summary>
        public static void DisposeQueue()
        {
            Log.Error("销毁：发送硬件消息任务队列");
            asyncTaskQueue.Dispose();
        }
        #endregion
    }
}
