/*
 * Clears the counting line on a channel's vehicle-detail device after a plate is recognized, first
 * turning any axle data cached for that device into a Sys_Park_CarDetailRecords row. Two public
 * entry points, one immediate and one delayed by ParkConfig.ParkCamera_BigCar_axleDeviceTime
 * seconds, each skip a plate equal to the last one it accepted and put the work on one shared
 * AsyncTaskQueue. The queued task finds the channel in Form_Main.controlList, calls receiveJson,
 * then posts a clear request to the device's REST endpoint. receiveJson reads the axle count and
 * JSON cached in CarDetailDao under the device ID, saves side and head images under
 * ParkConfig.ParkImgUrl, inserts the record, raises MyDelegate.onCarDetailMsg unless the plate is
 * 无牌车, and removes the cache entries.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.logs;
using Park_charge.otherPay.common;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.control;
using Park_common.entity.park;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;

namespace Park_charge.otherEquipment.cardetail
{
    /// <summary>
    /// AI车型仪 相机编码单向调用
    /// </summary>
    class CarDetailCameraQuery
    {
        /// <summary>
        /// One queue instance serves both clear paths for the lifetime of the class and is disposed
        /// only through DisposeQueue.
        /// </summary>
        static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue()
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false
        };

        /// <summary>
        /// Each path remembers its own last accepted plate, so the paths never suppress each other:
        /// clearNum("A") then clearNumByCountdown("A") both run, while a second clearNum("A") is
        /// ignored until some other plate has passed through clearNum.
        /// </summary>
        static string plateByCountdown2 = null;
        static string plateByCountdown = null;

        /// <summary>
        /// 计数清零
        /// </summary>
        public static void clearNum(int index, string plateNumber, string plateColor)
        {
            // The stored plate is replaced before the task is queued, so a repeat of the same
            // plate is ignored even if the earlier task failed. A null plateNumber is stored as
            // null, so consecutive null plates are never treated as repeats.
            if (string.IsNullOrEmpty(plateByCountdown2) || !plateByCountdown2.Equals(plateNumber))
            {
                plateByCountdown2 = plateNumber;//解决重复发命令问题
                clearNumThread(asyncTaskQueue, index, plateNumber, plateColor);
            }
            else
            {
                string title = "新识别车牌计数清零";
                NetWorkLog.Save("发送设备数据：" + title + " ,相同车牌忽略----");
            }
        }

        /// <summary>
        /// 异步-计数清零
        /// </summary>
        private static async void clearNumThread(AsyncTaskQueue taskQueue, int index, string plateNumber, string plateColor)
        {
            // Being async void, this returns to clearNum at the first await. The 0 or 1 the task
            // returns is kept in result and not read further.
            int result = await taskQueue.Run(() =>
            {
                string title = "新识别车牌计数清零";
                NetWorkLog.Save("发送设备数据：" + title + " ,开始判断车轴----");

                ControlInfo control = null;
                // Linear search of controlList; the first entry whose key equals the channel index
                // is used.
                foreach (KeyValuePair<int, ControlInfo> keyValuePair in Form_Main.controlList)
                {
                    if (keyValuePair.Key == index)
                    {
                        control = keyValuePair.Value;
                        break;
                    }
                }
                if (control == null)
                {
                    NetWorkLog.Save("发送设备数据：" + title + " 异常: 找不到通道下标：" + index);
                    return 0;
                }

                // Only the device address is required here; carDetailID, used below as the cache
                // key, is passed on as it is.
                if (control.controlOther == null || string.IsNullOrEmpty(control.controlOther.carDetailIP1))
                {
                    NetWorkLog.Save("发送设备数据：" + title + " 异常: 此通道未设置车型设备：" + control.cName);
                    return 0;
                }

                // Cached data for this device is recorded and removed before the clear request is
                // sent, so it cannot be picked up again by a later plate.
                receiveJson(index, control.id, control.controlOther.carDetailID, plateNumber, plateColor);

                Dictionary<string, object> dic = new Dictionary<string, object>();
                // The body serializes to a JSON object with a single lineName property naming the
                // counting line to clear.
                dic.Add("lineName", "计数线_ZJWEF");
                string jsonData = JsonConvert.SerializeObject(dic);
                string httpUrl = "http://" + control.controlOther.carDetailIP1 + "/rest/ai_detect_server/v4/clear_count_by_name";
                NetWorkLog.Save("发送设备数据：" + title + "|地址：" + httpUrl + "|数据：" + jsonData);
                // The device's reply is only logged; whatever it contains, the task still returns
                // 1.
                string httpResult = HttpUtil.PostByJson(httpUrl, jsonData);
                NetWorkLog.Save("收到设备数据：" + title + "|" + httpResult);

                return 1;
            });
        }


        /// <summary>
        /// 读取场边信息有延时
        /// </summary>
        public static void clearNumByCountdown(int index, string plateNumber, string plateColor)
        {
            // A delay of zero or less disables the delayed path entirely, including its duplicate
            // check, so plateByCountdown is not updated then.
            if (ParkConfig.ParkCamera_BigCar_axleDeviceTime > 0)
            {
                if (string.IsNullOrEmpty(plateByCountdown) || !plateByCountdown.Equals(plateNumber))
                {
                    plateByCountdown = plateNumber;
                    clearNumByCountdownThread(asyncTaskQueue, index, plateNumber, plateColor);
                }
                else
                {
                    string title = "倒计时计数清零" + ParkConfig.ParkCamera_BigCar_axleDeviceTime + "秒";
                    NetWorkLog.Save("发送设备数据：" + title + " ,相同车牌忽略----");
                }
            }
        }

        /// <summary>
        /// AI车型仪 - 异步-计数清零
        /// </summary>
        private static async void clearNumByCountdownThread(AsyncTaskQueue taskQueue, int index, string plateNumber, string plateColor)
        {
            // Same steps as clearNumThread, with a blocking sleep between the channel checks and
            // the processing of cached data.
            int result = await taskQueue.Run(() =>
            {
                string title = "倒计时计数清零" + ParkConfig.ParkCamera_BigCar_axleDeviceTime + "秒";
                NetWorkLog.Save("发送设备数据：" + title + " ,开始判断车轴----");

                ControlInfo control = null;
                foreach (KeyValuePair<int, ControlInfo> keyValuePair in Form_Main.controlList)
                {
                    if (keyValuePair.Key == index)
                    {
                        control = keyValuePair.Value;
                        break;
                    }
                }
                if (control == null)
                {
                    NetWorkLog.Save("发送设备数据：" + title + " 异常: 找不到通道下标：" + index);
                    return 0;
                }

                if (control.controlOther == null || string.IsNullOrEmpty(control.controlOther.carDetailIP1))
                {
                    NetWorkLog.Save("发送设备数据：" + title + " 异常: 此通道未设置车型设备：" + control.cName);
                    return 0;
                }

                // The delay is read again inside the task, so it reflects the configuration at run
                // time; a value of 3 gives Thread.Sleep(3000).
                int delay = ParkConfig.ParkCamera_BigCar_axleDeviceTime;//秒
                try
                {
                    Thread.Sleep(delay * 1000);
                }
                catch (Exception) { }

                receiveJson(index, control.id, control.controlOther.carDetailID, plateNumber, plateColor);

                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("lineName", "计数线_ZJWEF");
                string jsonData = JsonConvert.SerializeObject(dic);
                string httpUrl = "http://" + control.controlOther.carDetailIP1 + "/rest/ai_detect_server/v4/clear_count_by_name";
                NetWorkLog.Save("发送设备数据：" + title + "|地址：" + httpUrl + "|数据：" + jsonData);
                string httpResult = HttpUtil.PostByJson(httpUrl, jsonData);
                NetWorkLog.Save("收到设备数据：" + title + "|" + httpResult);

                return 1;
            });
        }

        /// <summary>
        /// 处理提早收到、暂时缓存起来的报文
        /// </summary>
        private static void receiveJson(int index, int controlId, string webServiceName, string plateNo, string color)
        {
            // webServiceName is the channel's carDetailID, the key under which both CarDetailDao
            // dictionaries hold device data. If either dictionary is null, nothing is processed or
            // removed.
            if (CarDetailDao.wardCountList == null || CarDetailDao.wardJsonList == null)
            {
                NetWorkLog.Save("没有找到车轴数据: " + plateNo);
                return;
            }

            // A missing axle count leaves 0, but a missing JSON ends the method early without
            // removing any axle count stored under this key.
            int axleCount = 0;//轴数
            if (CarDetailDao.wardCountList.ContainsKey(webServiceName))
            {
                axleCount = CarDetailDao.wardCountList[webServiceName];
            }

            JObject json = null;
            if (CarDetailDao.wardJsonList.ContainsKey(webServiceName))
            {
                json = CarDetailDao.wardJsonList[webServiceName];
            }

            if (json == null)
            {
                NetWorkLog.Save("处理车轴数据失败：" + webServiceName + " | 缓存json=null");
                return;
            }

            //图片
            try
            {
                string cameraName = webServiceName;//相机联调中填写的名称

                // GetValue returns "" for an absent key, so a missing recordId gives a side image
                // named CarDetail_sideImg_.JPG.
                string recordId = GetValue(json, "recordId");
                // originalImage is preferred; withLineImage is used only when originalImage is
                // absent or empty.
                string originalImage = GetValue(json, "originalImage");
                if (string.IsNullOrEmpty(originalImage))
                {
                    originalImage = GetValue(json, "withLineImage");
                }

                //图片
                string sideImg = "";
                // Side images go into a yyyy-MM-dd folder while SaveImage puts head images into a
                // yyyyMMdd folder; both stored paths are relative to ParkImgUrl and start with a
                // backslash.
                string currentTime = DateTime.Now.ToString("yyyy-MM-dd");
                string dirptah = ParkConfig.ParkImgUrl + "\\" + currentTime;
                if (!Directory.Exists(dirptah))
                {
                    Directory.CreateDirectory(dirptah);
                }
                //侧牌
                if (!string.IsNullOrEmpty(originalImage))
                {
                    sideImg = "CarDetail_sideImg_" + recordId + ".JPG";
                    // The returned bool is not checked; sideImg becomes the relative path whether
                    // or not the image was written, and an existing file with the same name is
                    // kept as it is.
                    Base64StringToImage(originalImage, dirptah, sideImg);
                    sideImg = "\\" + currentTime + "\\" + sideImg;
                }

                // The plate colour name is mapped to a numeric code from 1 to 6; any other text,
                // including null, leaves 3, the same code as 蓝色.
                int plateColor2 = 3;
                switch (color)
                {
                    case "黑色":
                        plateColor2 = 1;
                        break;
                    case "白色":
                        plateColor2 = 2;
                        break;
                    case "蓝色":
                        plateColor2 = 3;
                        break;
                    case "黄色":
                        plateColor2 = 4;
                        break;
                    case "绿色":
                        plateColor2 = 5;
                        break;
                    case "黄绿色":
                        plateColor2 = 6;
                        break;
                }

                string axleCountStr = "" + axleCount;

                // passID is the current time to the millisecond, so two records made in the same
                // millisecond share an ID and the count check below skips the second one as a
                // duplicate.
                string passID = DateTime.Now.ToString("yyyyMMddHHmmssfff"); ;//唯一编号
                string passTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // sendStamp is the device's countTime field as text, or "" when absent.
                string sendStamp = GetValue(json, "countTime");

                //获取车头图
                string headImg = "";//车头图

                NetWorkLog.Save(plateNo + "|开始判断车轴----轴数=" + axleCountStr);

                // The head image comes from the plate image cached per channel index; SaveImage
                // copies it and returns its relative path, otherwise headImg stays "".
                if (Form_Main.PlateInfoListByCarDeatil != null && Form_Main.PlateInfoListByCarDeatil.ContainsKey(index))
                {
                    headImg = Form_Main.PlateInfoListByCarDeatil[index].ImgUrl;
                    headImg = SaveImage(plateNo, headImg);
                }

                NetWorkLog.Save(plateNo + "|开始判断车轴----headImg=" + headImg);

                // These fields are not read from the device JSON; they are written with the fixed
                // values set here.
                string tailImg = "";//车尾图
                string plateImg = "";//车牌图
                string plateType = "0";//车牌类型
                string rect = "0";
                string tailPlateNo = "0";//尾牌号码
                string tailPlateColor = "0";//尾牌颜色
                string tailPlateType = "0";//尾牌类型
                string tailRect = "0";
                string vehicleType = "0";//车型
                string vehicleTypeBySide = "0";
                string vehicleCarriageLength = "0";//车厢长度
                string axleType = "0";
                string axleTypeNew = "0";
                string wheelCount = "0";//车轮数量
                string vehicleDG = "0";//危化品
                string vehicleBand = "0";//品牌类型
                string vehicleColor = "0";//车身颜色

                int vehicleLengthMeter2 = 0;//长度单位1CM
                int axleDist2 = 0;

                // Duplicate guard keyed only on passID.
                int saveR2 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_CarDetailRecords where passID='" + passID + "'");
                if (saveR2 <= 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("insert into Sys_Park_CarDetailRecords(passID,plateNumber,camId,sendStamp,passTime,headImg,");
                    sb.Append("sideImg,tailImg,plateImg,plateColor,plateType,tailPlateNo,tailPlateColor,tailPlateType,vehicleType,");
                    sb.Append("vehicleTypeBySide,vehicleCarriageLength,axleCount,axleType,axleTypeNew,vehicleEnterTime,vehicleExitTime,");
                    sb.Append("faceSnapTime,tailSnapTime,wheelCount,axleDist,vehicleLengthMeter,vehicleDG,vehicleBand,vehicleColor,");
                    // Text from the plate, device ID, countTime and image paths goes through
                    // SqlValue before being quoted; the other values are produced in this method.
                    sb.Append("rect,tailRect,controlId) values('" + passID + "','" + SqlValue(plateNo) + "','" + SqlValue(cameraName) + "','" + SqlValue(sendStamp) + "',");
                    // plateColor2, tailPlateColor, vehicleTypeBySide, axleCountStr and wheelCount
                    // are inserted without quotes, so they must stay numeric text.
                    sb.Append("'" + passTime + "','" + SqlValue(headImg) + "','" + SqlValue(sideImg) + "','" + tailImg + "','" + plateImg + "'," + plateColor2 + ",'" + plateType + "',");
                    sb.Append("'" + tailPlateNo + "'," + tailPlateColor + ",'" + tailPlateType + "','" + vehicleType + "'," + vehicleTypeBySide + ",");
                    sb.Append("'" + vehicleCarriageLength + "'," + axleCountStr + ",'" + axleType + "','" + axleTypeNew + "',NULL,");
                    sb.Append("NULL,NULL,NULL," + wheelCount + "," + axleDist2 + "," + vehicleLengthMeter2 + ",");
                    sb.Append("'" + vehicleDG + "','" + vehicleBand + "','" + vehicleColor + "','" + rect + "','" + tailRect + "'," + controlId);
                    // SCOPE_IDENTITY is selected in the same batch; newId is whatever
                    // DBHelper.ExecuteNonQuery returns, and 0 or less is treated as a failed save,
                    // so no message is raised.
                    sb.Append(");select SCOPE_IDENTITY()");
                    int newId = DBHelper.ExecuteNonQuery(sb.ToString());
                    if (newId <= 0)
                    {
                        NetWorkLog.Save("收到车型分析数据-数据表保存失败 ：" + JsonConvert.SerializeObject(json));
                    }
                    else
                    {
                        //发送JSON标准报文
                        if (!"无牌车".Equals(plateNo))
                        {
                            // Several fields are set to fixed zeros rather than copied from the
                            // strings above; axleCount is parsed back from axleCountStr, which
                            // holds the int read from the cache, and vehicleDG becomes 1 only for
                            // the text 是.
                            CarDetailChargeStandardInfo info = new CarDetailChargeStandardInfo();
                            info.id = newId;
                            info.plateNo = plateNo;
                            info.tailPlateNo = tailPlateNo;
                            info.plateColor = plateColor2;
                            info.plateType = plateType;
                            info.tailPlateColor = 0;
                            info.tailPlateType = tailPlateType;
                            info.vehicleType = vehicleType;
                            info.vehicleTypeBySide = 0;
                            info.vehicleCarriageLength = 0;
                            int axles;
                            int.TryParse(axleCountStr, out axles);
                            info.axleCount = axles;
                            info.axleType = axleType;
                            info.axleTypeNew = axleTypeNew;
                            info.wheelCount = 0;
                            info.axleDist = axleDist2;
                            info.vehicleLengthMeter = vehicleLengthMeter2;
                            info.vehicleDG = ("是".Equals(vehicleDG)) ? 1 : 0;
                            info.vehicleBand = vehicleBand;
                            info.vehicleColor = vehicleColor;
                            info.passID = passID;
                            info.headImg = headImg;
                            info.sideImg = sideImg;
                            info.tailImg = tailImg;
                            // With no subscriber nothing happens; subscribers run on the queue
                            // task's thread with the channel index, plate and new record ID.
                            MyDelegate.onCarDetailMsg?.Invoke(index, plateNo, info);
                        }
                    }
                }
                else
                {
                    NetWorkLog.Save("收到车型分析数据-重复数据不处理 ：" + JsonConvert.SerializeObject(json));
                }

                // Cache entries are removed whether the record was saved, failed or was a
                // duplicate. If an exception is thrown earlier, the catch below logs it and
                // removes the entries as well.
                if (CarDetailDao.wardCountList.ContainsKey(webServiceName))
                {
                    CarDetailDao.wardCountList.Remove(webServiceName);
                }
                if (CarDetailDao.wardJsonList.ContainsKey(webServiceName))
                {
                    CarDetailDao.wardJsonList.Remove(webServiceName);
                }
            }
            catch (Exception e)
            {
                // Failures in image saving, the insert or the subscriber are logged to both logs,
                // and the cache entries are removed so this data is not reused for the next plate
                // on the device.
                NetWorkLog.Save("处理车轴数据异常：" + webServiceName + " | " + plateNo + " | " + e.Message);
                Log.Error("处理车轴数据异常: " + e.Message + "|plateNo=" + plateNo);
                if (CarDetailDao.wardCountList.ContainsKey(webServiceName))
                {
                    CarDetailDao.wardCountList.Remove(webServiceName);
                }
                if (CarDetailDao.wardJsonList.ContainsKey(webServiceName))
                {
                    CarDetailDao.wardJsonList.Remove(webServiceName);
                }
            }
        }

        private static string SqlValue(string value)
        {
            // Null becomes "" and each single quote is doubled for a SQL string literal, so O'B
            // becomes O''B.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The file name combines a millisecond timestamp, the constant 0 and the plate, giving
        /// CarDetail_headImg_&lt;17 digits&gt;_0_&lt;plate&gt;.JPG. The relative path is returned
        /// whether or not a copy was made.
        /// </summary>
        public static string SaveImage(string plateNumber, string oldImgUrl)
        {
            long m_currentTimeMillis = 0;
            string passTime = DateTime.Now.ToString("yyyyMMddHHmmssfff");//通行流水号

            string headImg = "CarDetail_headImg_" + passTime + "_" + m_currentTimeMillis + "_" + plateNumber + ".JPG";
            string currentTime = DateTime.Now.ToString("yyyyMMdd");
            string dirptah = ParkConfig.ParkImgUrl + "\\" + currentTime + "\\";

            SaveImage(oldImgUrl, dirptah, headImg, currentTime);

            return "\\" + currentTime + "\\" + headImg;
        }

        /// <summary>
        /// 保持图片,文件夹不存在则创建
        /// </summary>
        private static void SaveImage(string oldImgUrl, string fileUrl, string fileName, string fileDir)
        {
            // The target folder passed in already ends with a backslash, so the name is appended
            // directly. The source is copied only when it exists and the target does not; errors
            // are logged, not thrown.
            try
            {
                if (!Directory.Exists(fileUrl))
                {
                    Directory.CreateDirectory(fileUrl);
                }
                // A file name that resolves outside the folder, for example one holding ..\ from
                // the plate text, is rejected before any copy.
                if (!IsInsideFolder(fileUrl, fileName))
                {
                    Log.Error("保存图片异常: 文件名无效|fileName=" + fileName);
                    return;
                }
                fileUrl += fileName;
                if (!File.Exists(fileUrl))
                {
                    if (File.Exists(oldImgUrl))
                    {
                        File.Copy(oldImgUrl, fileUrl, true);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("保存图片异常: " + e.Message + "|fileUrl=" + fileUrl);
            }
        }

        /// <summary>
        /// Both paths are resolved in full and compared case-insensitively; the trailing separator
        /// on basePath keeps C:\img\ab from matching the folder C:\img\a.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fileName)
        {
            string basePath = Path.GetFullPath(folder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(folder + "\\" + fileName);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private static bool Base64StringToImage(string strbase64, string path, string fileName)
        {
            try
            {
                // The check has its own try because Path.GetFullPath throws on invalid path
                // characters; either failure returns false without writing.
                if (!IsInsideFolder(path, fileName))
                {
                    Log.Error("保存进场图片异常: 文件名无效|fileName=" + fileName);
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.Error("保存进场图片异常:\r\n" + e.Message);
                return false;
            }
            // An existing file counts as success without decoding or sending it to the server
            // again.
            if (!File.Exists(path + "\\" + fileName))
            {
                try
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    if (File.Exists(path + "\\" + fileName))
                    {
                        File.Delete(path + "\\" + fileName);
                    }
                    //图片保存到本地
                    byte[] bytes = Convert.FromBase64String(strbase64);//将输入的64位码转换为字节数组
                    MemoryStream memStream = new MemoryStream(bytes);//将上述转换得到的自己数值赋值给 内存数组
                    // Invalid base64 throws and is caught below, returning false. Otherwise the
                    // bytes are decoded as an image and always re-encoded as JPEG, whatever format
                    // they arrived in.
                    Bitmap bmp = new Bitmap(memStream);
                    bmp.Save(path + "\\" + fileName, ImageFormat.Jpeg);
                    memStream.Close();
                    // The server copy is started only after the local file was written.
                    bmp.Dispose();

                    //复制图片到服务器
                    Park_charge.unit.copyFile.CopyImgToServer.StartCopyToCarDetail(path + "\\" + fileName);

                    return true;
                }
                catch (Exception e)
                {
                    Log.Error("保存进场图片异常:\r\n" + e.Message);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Returns the token's text for a present key and "" for an absent one, so callers test for
        /// empty instead of null.
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            string result = "";
            if (json.ContainsKey(key))
            {
                result = json.GetValue(key) + "";
            }
            return result;
        }

        /// <summary>
        /// There is one static queue, so disposing it affects both the immediate and the delayed
        /// clear paths.
        /// </summary>
        public static void DisposeQueue()
        {
            asyncTaskQueue.Dispose();
        }
    }
}
