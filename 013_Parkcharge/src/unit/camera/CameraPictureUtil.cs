/*
 * Captures a roof photo for a plate from a monitoring camera and remembers where it was saved.
 * StartPic queues the capture on a shared AsyncTaskQueue, which first waits a configured delay. It
 * then asks HKConUtil.GetPic for the file, shows the image on Form_BFMain or Form_Main, and stores
 * the path under the key "index_plate". GetPicByPlate reads that key later and returns "" until a
 * capture for the same index and plate has succeeded. The dictionary holds at most one entry,
 * because each success clears it before adding.
 */
using Park_charge.logs;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Park_charge.unit.camera
{
    class CameraPictureUtil
    {
        /// <summary>
        /// Created lazily by GetPicByPlate or StartPic; it holds only the latest successful
        /// capture.
        /// </summary>
        public static Dictionary<string, string> cameraPictureList = null;

        public static string GetPicByPlate(int index, string plateNumber) {
            if (cameraPictureList == null) {
                cameraPictureList = new Dictionary<string, string>();
            }
            string rs = "";
            // The key must match the one built at capture time, e.g. index 2 and plate "A123" give
            // "2_A123".
            string key = index + "_" + plateNumber;
            if (cameraPictureList.ContainsKey(key)) {
                rs = cameraPictureList[key];
            }
            return rs;
        }

        /// <summary>
        /// 开始抓拍
        /// </summary>
        /// <param name="index"></param>
        /// <param name="plateNumber"></param>
        public static void StartPic(int index, string plateNumber) {
            if (cameraPictureList == null) {
                cameraPictureList = new Dictionary<string, string>();
            }
            // The private overload is async void, so the caller gets no task and does not wait for
            // the capture.
            StartPic(asyncTaskQueue, index, plateNumber);
        }

        /// <summary>
        /// One queue is shared by every StartPic call and released only through DisposeQueue.
        /// </summary>
        static AsyncTaskQueue asyncTaskQueue =  new AsyncTaskQueue() { AutoCancelPreviousTask = false, UseSingleThread = false }; //顺序执行
        private static async void StartPic(AsyncTaskQueue taskQueue, int index, string plateNumber)
        {
            int result = await taskQueue.Run(() =>
            {
                //车顶拍摄延伸时间用于等车厢里的人看到拍摄完成
                int bfPictureDelay = Park_common.config.ParkConfig.ParkServer_DingZhi_DorveVanTime;
                // The delay is in seconds, so a value of 3 sleeps 3000 ms on the queued work
                // before capturing; zero or negative skips the wait.
                if (bfPictureDelay > 0)
                {
                    try
                    {
                        RunLog.Save("等待抓拍车顶  " + bfPictureDelay + " 秒");
                        Thread.Sleep(bfPictureDelay * 1000);
                    }
                    catch (Exception) { }
                }

                // The target path is built before the camera call, so a dated folder may be
                // created even when the capture fails.
                string picFileName = GetPicUrlName(plateNumber);
                try
                {
                    // When the DorveVan mode is set to 1, the camera list and display come from
                    // Form_BFMain, otherwise from Form_Main; index must be valid in whichever list
                    // is used.
                    if (Park_common.config.ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                    {
                        // The capture counts as successful only when GetPic returns exactly the
                        // string "成功".
                        if ("成功".Equals(HKConUtil.GetPic(Form_BFMain.controlList[index].monitorIP, picFileName)))
                        {
                            RunLog.Save("监控抓拍成功|车牌：" + plateNumber + "|监控相机：" + Form_BFMain.controlList[index].monitorIP + "|照片：" + picFileName);
                            Form_BFMain.onShowImg(Form_BFMain.controlList[index].cCameraIP, picFileName, 1, "车顶照片");
                            string key = index + "_" + plateNumber;
                            // Clearing first keeps one entry only, and it prevents Add from
                            // throwing when the same key is captured twice.
                            cameraPictureList.Clear();
                            cameraPictureList.Add(key, picFileName);
                        }
                        else
                        {
                            RunLog.Save("监控抓拍失败|车牌：" + plateNumber + "|监控相机：" + Form_BFMain.controlList[index].monitorIP);
                        }
                    }
                    else {
                        if ("成功".Equals(HKConUtil.GetPic(Form_Main.controlList[index].monitorIP, picFileName)))
                        {
                            RunLog.Save("监控抓拍成功|车牌：" + plateNumber + "|监控相机：" + Form_Main.controlList[index].monitorIP + "|照片：" + picFileName);
                            Form_Main.onShowImg(Form_Main.controlList[index].cCameraIP, picFileName, 1, "车顶照片");
                            string key = index + "_" + plateNumber;
                            cameraPictureList.Clear();
                            cameraPictureList.Add(key, picFileName);
                        }
                        else
                        {
                            RunLog.Save("监控抓拍失败|车牌：" + plateNumber + "|监控相机：" + Form_Main.controlList[index].monitorIP);
                        }
                    }

                } catch (Exception exp)
                {
                    RunLog.Save("监控抓拍失败|异常：" + exp.Message);
                }
                // The result is always 1 and is not used after the await.
                return 1;
            });
        }
        private static string GetPicUrlName(string str)
        {
            // Photos go into a per-day subfolder named yyyy-MM-dd under ParkImgUrl\TempImage.
            string dirPath = Park_common.config.ParkConfig.ParkImgUrl + "\\TempImage\\" + DateTime.Now.ToString("yyyy-MM-dd");
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);// 创建临时照片文件夹
            }
            // The name is "Temp", a 17-digit timestamp down to milliseconds, a random 0–9999, "_",
            // the plate and ".JPG". The random part separates captures made in the same
            // millisecond.
            string rs = dirPath + "\\Temp" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(10000) + "_" + str;
            rs += ".JPG";
            return rs;
        }
        public static void DisposeQueue() {
            asyncTaskQueue.Dispose();
        }

    }
}
