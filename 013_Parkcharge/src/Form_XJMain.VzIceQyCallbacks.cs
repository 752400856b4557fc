/*
 * Camera SDK callbacks that turn unmanaged recognition data into plate records, IO states and
 * serial text, then hand them to the UI thread. Each plate callback finds its camera in
 * controlList, either by IP or by the position of the SDK handle in QYHandles. Snapshots are
 * written under paths from GetFileUrl, whose lock serializes name generation across callback
 * threads. Results are posted with BeginInvoke through delegates such as onShowImg,
 * updatePlateInfo, qyUpdatePlateInfo and onVzClientSDKPlateInfo_C3, and some end in ReceivePlate.
 * The IO callback changes the shared controlList entry's IOStr, gateType, DiGanFlag and BrakeID,
 * and on_plate overwrites the vdcInfo and vbrResult fields.
 */
using EncryDogUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay;
using Park_charge.otherPay.common;
using Park_charge_dao.other;
using Park_cameraSDK;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.CaltaVik;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Park_manage_dao.park;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Park_common.logs;
using static Park_cameraSDK.CaltaVik.VzClientSDK_C3;
using static Park_cameraSDK.GallaRo.QYNetSDK;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        #region C3版本摄像头

        //将结构体数组指针转成c#结构体数组
        private VZ_IMAGE_INFO[] IntPtrToStructArray(IntPtr ptr, int count)
        {
            // Any exception while reading discards the partly filled array and the method returns
            // null, so callers must test for null before using the result.
            try
            {
                // A count of zero gives an empty array. A negative count throws, which the catch
                // turns into null.
                VZ_IMAGE_INFO[] rtsDeviceInfo = new VZ_IMAGE_INFO[count];

                int offset = 0;
                // The marshaled size of one struct is the stride, so the elements are read as one
                // contiguous block.
                int typeSize = Marshal.SizeOf(typeof(VZ_IMAGE_INFO));
                for (int i = 0; i < count; i++)
                {
                    // The address is computed in 64-bit arithmetic so it also works in a 64-bit
                    // process. If the struct marshals to S bytes, element i is read at ptr + i·S.
                    IntPtr ipVin = (IntPtr)((System.Int64)ptr + offset);
                    // Only the struct fields are copied. Its buffer field stays a raw pointer, so
                    // the image bytes are copied out further down, while still inside the
                    // callback.
                    rtsDeviceInfo[i] = (VZ_IMAGE_INFO)Marshal.PtrToStructure(ipVin, typeof(VZ_IMAGE_INFO));
                    offset += typeSize;
                }
                return rtsDeviceInfo;
            }
            catch (Exception)
            {
            }

            return null;
        }


        // 车牌识别结果回调函数
        private void OnPlateResult_C3(int handle, int type, IntPtr pResultInfo, int len, IntPtr imgs, int count, IntPtr pUserData)
        {
            // 车牌识别结果包括：识别到车牌，未识别到车牌，识别到停车场/停车位信息
            byte[] byteUTF8s = new byte[len];
            // Copies len bytes of result text out of unmanaged memory. A len of zero gives an
            // empty string, which stops the method at the empty check below.
            Marshal.Copy(pResultInfo, byteUTF8s, 0, len);
            // The text is first decoded as GB2312 only so the license value can be cut out of it.
            // If the decode throws, resultStr stays empty and the method returns.
            string resultStr = "";
            try
            {
                resultStr = Encoding.GetEncoding("GB2312").GetString(byteUTF8s, 0, len);
            }
            catch (Exception)
            {
            }


            // Logs the raw GB2312 text before any repair, which makes a mangled plate visible in
            // the log.
            RunLog.Save("C相机回调：" + resultStr);

            if (string.IsNullOrEmpty(resultStr)) return;

            // Stays empty unless the repair block below fully succeeds. Empty means the callback
            // is dropped.
            string resultStr2 = "";

            #region 解决C3版相机返回的车牌字符串有问题的问题

            try
            {
                // Adding 9 skips the 7 letters of license plus the closing quote and the colon.
                // With `"license":"粤B12345","license_ext_type"...` the substring starts at
                // `"粤B12345",...`.
                int findex = resultStr.IndexOf("license") + 9;
                string split_str = resultStr.Substring(findex);
                // Cutting one character before the first comma drops the closing quote. The
                // Replace calls then strip the opening quote and any leftover key text, so
                // `"粤B12345",` becomes `粤B12345`.
                findex = split_str.IndexOf(",") - 1;
                split_str = split_str.Substring(0, findex).Replace("license", "").Replace(":", "").Replace("\"", "");

                try
                {
                    // The whole buffer is decoded again as UTF-8. That decoding supplies every
                    // field except the license.
                    resultStr = Encoding.UTF8.GetString(byteUTF8s, 0, len);
                }
                catch (Exception)
                {
                }

                // Splices the UTF-8 prefix through `"license":`, the GB2312 plate in quotes, `,"`,
                // and everything from license_ext_type onward into one JSON text. If either marker
                // is absent, Substring throws, the catch leaves resultStr2 empty, and the callback
                // ends.
                resultStr2 = resultStr.Substring(0, resultStr.IndexOf("license") + 9) + "\"" + split_str + "\""
                    + ",\"" + resultStr.Substring(resultStr.IndexOf("license_ext_type"));
            }
            catch (Exception) { }

            #endregion

            // No usable JSON, so nothing is logged as parsed and no image is saved.
            if (string.IsNullOrEmpty(resultStr2))
            {
                return;
            }

            RunLog.Save("C相机回调解析结果：" + resultStr2);

            // 获取车牌识别结果的结构体指针
            ParkConfig.ParkPlateStartIndex = 0;
            // Read before the JSON is parsed. If marshaling failed this is null, and the image
            // block below is skipped while the plate is still processed.
            var imgRtsDevice = IntPtrToStructArray(imgs, count);

            // 根据识别结果的信息进行逻辑处理。
            var data = new JObject();
            // Parse or cast failures are swallowed, leaving data as the empty JObject, so the
            // PlateResult lookup fails and the method returns.
            try
            {
                // A JSON null literal yields null here, which the check below catches.
                data = (JObject)JsonConvert.DeserializeObject(resultStr2);
            }
            catch (Exception)
            {
            }
            if (data == null) return;

            #region PlateResult 使用LPR获取到的识别详情
            JObject PlateResult = null;
            if (data.ContainsKey("PlateResult"))
            {
                try
                {
                    PlateResult = (JObject)data.GetValue("PlateResult");
                }
                catch (Exception)
                {

                }
            }

            // Without a PlateResult object there is nothing to report, so no image is saved and
            // the UI is not notified.
            if (PlateResult == null) return;

            string license = "";
            if (PlateResult.ContainsKey("license"))
            {
                // An absent license leaves an empty plate, and GetFileUrl later files it under
                // 无车牌.
                license = PlateResult.GetValue("license").ToString();
            }

            string colorValue = "";
            if (PlateResult.ContainsKey("colorValue"))
            {
                colorValue = PlateResult.GetValue("colorValue").ToString();
            }
            // Unknown or missing colorValue codes fall back to 黑色. For example "2" maps to 黄色 and
            // "7" stays 黑色.
            string color = "黑色";
            switch (colorValue)
            {
                case "1":
                    color = "蓝色";
                    break;
                case "2":
                    color = "黄色";
                    break;
                case "3":
                    color = "白色";
                    break;
                case "4":
                    color = "黑色";
                    break;
                case "5":
                    color = "绿色";
                    break;
            }

            string confidence = "";
            if (PlateResult.ContainsKey("confidence"))
            {
                confidence = PlateResult.GetValue("confidence").ToString();
            }
            int num = 0;
            // A non-integer text such as "85.5" fails TryParse and gives 0. This value is what the
            // UI delegate receives as confidence.
            int.TryParse(confidence, out num);

            JArray PlateResult_plates = null;
            if (PlateResult.ContainsKey("plates"))
            {
                try
                {
                    // Optional list of extra plates. A missing key or a non-array value leaves it
                    // null, and only the main plate is reported.
                    PlateResult_plates = (JArray)PlateResult.GetValue("plates");
                }
                catch (Exception)
                {

                }
            }
            #endregion


            #region 更新处理
            //获取IP地址
            byte[] ipbyte = new byte[32];
            // The device IP is fetched by SDK handle into a 32-byte buffer, because the result
            // JSON is not used for camera lookup.
            int ipLen = 32;
            int n = VzLPRClient_GetDeviceIP(handle, ref ipbyte[0], ipLen);
            string strIP = System.Text.Encoding.Default.GetString(ipbyte);
            // Trims the NUL padding of the fixed buffer so the string can equal cCameraIP exactly.
            strIP = strIP.TrimEnd('\0');
            List<VZ_LPR_MSG_PLATE_INFO> platesInfo = new List<VZ_LPR_MSG_PLATE_INFO>();

            #region 查找相机
            // -1 marks a camera not in controlList. Its image is still saved and shown, but the
            // plate list is not dispatched at the end.
            int index = -1;
            foreach (var item in controlList)
            {
                if (strIP.Equals(item.Value.cCameraIP))
                {
                    index = item.Key;
                    break;
                }
            }
            #endregion

            //注意，只有从识别区域内识别出的车牌才有图片。
            VZ_LPR_MSG_PLATE_INFO pi = new VZ_LPR_MSG_PLATE_INFO();
            // The first list entry always describes the main PlateResult, even when there is no
            // image.
            pi.plate = license;
            pi.plateColor = color;
            pi.IP = strIP;

            string saveimg1 = "";
            if (imgRtsDevice != null && imgRtsDevice.Length > 0)
            {
                // Only the first image of the array is saved and shown. Any further images are
                // ignored.
                for (int i = 0; i < 1; i++)
                {
                    var item = imgRtsDevice[i];

                    try
                    {

                        // img_len bytes are copied from the SDK buffer while it is still valid
                        // inside the callback.
                        byte[] image = new byte[item.img_len];
                        Marshal.Copy(item.buffer, image, 0, image.Length);

                        // The path is assigned before the write. A failed write still leaves
                        // saveimg1 set, which is why the file is checked for existence before
                        // display.
                        saveimg1 = GetFileUrl(false, pi.plate, pi.IP);
                        // Write errors are swallowed by the catch below. The stream is not in a
                        // using block, so an exception in Write skips Close.
                        FileStream fs = new FileStream(saveimg1, FileMode.Create, FileAccess.Write);
                        fs.Write(image, 0, image.Length);
                        fs.Close();
                        fs.Dispose();
                    }
                    catch (Exception) { }

                    if (i == 0)
                    {
                        //显示车牌图片在主界面上。
                        if (!string.IsNullOrEmpty(saveimg1))
                        {
                            pi.img_path = saveimg1;
                            if (File.Exists(pi.img_path))
                            {
                                // Queues the display on the UI thread. The 1 selects the
                                // capture-image slot, and the plate text goes along as the
                                // caption.
                                BeginInvoke(onShowImg, new object[] { pi.IP, pi.img_path, 1, pi.plate });
                            }
                            else
                            {
                                // The path was generated but no file exists, meaning the write
                                // above failed.
                                Log.Error("图片保存错误|车牌抓拍图片：" + pi.img_path + "|本地找不到");
                            }
                        }
                    }
                }
            }

            // Added whether or not an image was saved, so the UI always receives at least the main
            // plate.
            platesInfo.Add(pi);

            if (PlateResult_plates != null && PlateResult_plates.Count > 0)
            {
                for (int i = 0; i < PlateResult_plates.Count; i++)
                {
                    JObject ci = null;
                    try
                    {
                        // Entries that are not JSON objects make the cast throw and are skipped.
                        ci = (JObject)PlateResult_plates[i];
                    }
                    catch (Exception)
                    {
                    }
                    if (ci != null)
                    {
                        pi = new VZ_LPR_MSG_PLATE_INFO();
                        pi.plate = "";
                        if (ci.ContainsKey("license"))
                        {
                            pi.plate = ci.GetValue("license").ToString();
                        }
                        string typeStr = "";
                        if (ci.ContainsKey("type"))
                        {
                            typeStr = ci.GetValue("type").ToString();
                        }
                        int typeValue = 0;
                        // A missing or non-numeric type gives 0.
                        int.TryParse(typeStr, out typeValue);
                        pi.type = typeValue;

                        string clr = "";
                        if (ci.ContainsKey("color"))
                        {
                            clr = ci.GetValue("color").ToString();
                        }
                        // Uses the same color table as the main plate, keyed on that plate's
                        // colorValue.
                        pi.plateColor = "黑色";
                        switch (colorValue)
                        {
                            case "1":
                                pi.plateColor = "蓝色";
                                break;
                            case "2":
                                pi.plateColor = "黄色";
                                break;
                            case "3":
                                pi.plateColor = "白色";
                                break;
                            case "4":
                                pi.plateColor = "黑色";
                                break;
                            case "5":
                                pi.plateColor = "绿色";
                                break;
                        }

                        pi.IP = strIP;

                        platesInfo.Add(pi);
                    }
                }
            }

            // platesInfo is never null here, so the real gate is whether the camera IP was found.
            if (index >= 0 && platesInfo != null)
            {
                string str = "";
                // Builds a comma-joined list for the log. For plates "粤B1" and "" it gives "粤B1,".
                for (int i = 0; i < platesInfo.Count; i++)
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        str += ",";
                    }
                    str += platesInfo[i].plate;
                }
                RunLog.Save(strIP + "|相机识别三地车牌结果：" + str);
                try
                {
                    // BeginInvoke can throw, for example before the window handle exists. That
                    // case is logged and the result is dropped.
                    this.BeginInvoke(onVzClientSDKPlateInfo_C3, new object[] { platesInfo, num });
                }
                catch (Exception e)
                {
                    Log.Error("车牌识别回调异常：" + e.Message);
                }
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Builds a unique .JPG path under ParkImgUrl\TempImage\&lt;day folder&gt; and creates the
        /// folder if needed. The file itself is created by the caller.
        /// </summary>
        internal static string GetFileUrl(bool bIsPlate, string plate, string strIP)
        {
            // Callbacks from several cameras can arrive on different threads. The lock keeps
            // folder creation and the existence checks from interleaving.
            lock (syncGetFileUrl)
            {
                if (string.IsNullOrEmpty(plate))
                {
                    // An unreadable plate still gets a readable file name.
                    plate = "无车牌";
                }
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    // Characters that cannot appear in a file name, such as \ or ?, become
                    // underscores, so plate text cannot break the path.
                    plate = plate.Replace(c, '_');
                }
                // A single timestamp feeds both the folder and the file name, so they agree even
                // across midnight.
                DateTime dt = DateTime.Now;
                string imgrurl = ParkConfig.ParkImgUrl + "\\TempImage\\" + dt.ToString("yyyy-MM-dd");
                if(!Directory.Exists(imgrurl))
                {
                    Directory.CreateDirectory(imgrurl);
                }
                // The name is Temp, then the millisecond timestamp, then a random number from 0 to
                // 9999, then an underscore and the plate. A close-up adds _plate before .JPG.
                string imgurl1 = imgrurl + "\\Temp" + dt.ToString("yyyyMMddHHmmssfff") + new Random().Next(10000) + "_" + plate;
                if (bIsPlate)
                {
                    imgurl1 += "_plate";
                }
                imgurl1 += ".JPG";

                // On a collision, up to ten new names are tried with a suffix _1 to _10. If all of
                // them exist, the last candidate is returned anyway, and the caller's
                // FileMode.Create overwrites it.
                if (File.Exists(imgurl1))
                {
                    //如果还存在。
                    for (int i = 1;i<=10;i++)
                    {
                        // A fresh Random draws a new number on each retry. The suffix i still
                        // makes each candidate distinct even if the number repeats.
                        imgurl1 = imgrurl + "\\Temp" + dt.ToString("yyyyMMddHHmmssfff") + new Random().Next(10000) + "_" + plate;
                        if (bIsPlate)
                        {
                            imgurl1 += "_plate";
                        }
                        imgurl1 =imgurl1 + "_" + i.ToString() + ".JPG";

                        if (!File.Exists(imgurl1))
                        {
                            //不存在则跳出。
                            break;
                        }
                    }
                }

                return imgurl1;
            }
        }

        internal partial class CameraCallbacks // 相机SDK回调，出入库界面与磅房界面共用（见Form_XJMain.Cameras.cs）
        {
        #region 华夏版车牌识别回调 车牌识别

        // imgurl1 车牌识别抓拍图   strIP 相机IP   strNum 识别出的车牌号   strColor识别出来的车牌颜色   nVehicleColor识别出来的车牌颜色编号
        // nAlarmType 检测类型 0 入场，1 出场，2 远端端设备发送跟随报警,3 绊线，4 外挂报警,5 有速度报警,6 视频丢失
        // nVehiclType 车牌类型 0蓝牌,下面类型需要高清摄像机 1 单行黄牌 2 白牌,3 大型民用汽车号牌,4 使馆汽车号牌,
        //5 领馆汽车号牌,6 农用汽车号牌,7 教练汽车号牌,8 新能源汽车号牌,9 无车牌
        // nCapTime 识别时间
        // index 相机下标
        // strLogName 车牌所属地点，只有华夏摄像机有效
        // stRect 车辆框坐标
        // nConfidence 置信度
        private void onPlateInfo(string ImgUrl, string strIP, string strNum, string strColor, uint nVehicleColor, uint nAlarmType,
            short nVehiclType, uint nCapTime, int index, string strLogName, ICE_RECT_S stRect, int nConfidence)
        {
            // Logged before the lookup, so plates from unregistered cameras still appear in the
            // run log.
            RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor);
            #region 查找相机
            // Scans controlList for the entry whose cCameraIP matches. The first match wins, so
            // duplicate IPs resolve to whichever entry enumerates first.
            int i = -1;
            foreach (var item in controlList)
            {
                if (strIP.Equals(item.Value.cCameraIP))
                {
                    i = item.Key;
                    break;
                }
            }
            #endregion
            // A plate from an IP not in controlList is dropped after logging.
            if (i >= 0)
            {
                var plateInfo = new PlateInfo();
                plateInfo.VNumber = strNum;
                plateInfo.PlateColor = strColor;
                // Index takes the index argument passed in, while the key i found above only
                // decides whether the plate is processed.
                plateInfo.Index = index;
                plateInfo.ImgUrl = ImgUrl;
                // inWay 1 is set for every plate coming through this callback.
                plateInfo.inWay = 1;
                plateInfo.nConfidence = nConfidence;
                plateInfo.CameraIP = strIP;
                RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor + "|下标=" + i + "|置信度：" + nConfidence);

                // From here the plate enters the shared entry and exit handling.
                ReceivePlate(plateInfo);
            }
        }

        #endregion


        #region 海康车牌识别回调 可识别车牌
        /// <summary>
        /// The native callback carries the camera index as pvParam. Capture time is passed on as 0.
        /// </summary>
        public void SDK_OnPlate(IntPtr pvParam, [In][MarshalAs(UnmanagedType.LPStr)] String pcIP, [In][MarshalAs(UnmanagedType.LPStr)] String pcNumber
            , [In][MarshalAs(UnmanagedType.LPStr)] String pcColor, IntPtr pcPicData, UInt32 u32PicLen, IntPtr pcCloseUpPicData, UInt32 u32CloseUpPicLen
            , Int16 nSpeed, Int16 nVehicleType, Int16 nReserved1, Int16 nReserved2, float fPlateConfidence
            , UInt32 u32VehicleColor, UInt32 u32PlateType, UInt32 u32VehicleDir, UInt32 u32AlarmType, UInt32 u32SerialNum, UInt32 uCapTime
            , UInt32 u32ResultHigh, UInt32 u32ResultLow)
        {
            // The user-data pointer is cast back to the int it carries. The value must fit in an
            // int.
            int i = (int)pvParam;

            // The two result halves together form a pointer to extra detection data, which
            // on_plate joins back together.
            on_plate(pcIP, pcNumber, pcColor, pcPicData, u32PicLen, pcCloseUpPicData, u32CloseUpPicLen
                , nSpeed, nVehicleType, nReserved1, nReserved2, fPlateConfidence, u32VehicleColor, u32PlateType, u32VehicleDir
                , u32AlarmType, 0, i, u32ResultHigh, u32ResultLow);
        }
        /// <summary>
        /// 海康车牌识别
        /// </summary>
        /// <param name="bstrIP">相机IP</param>
        /// <param name="bstrNumber">车牌号码</param>
        /// <param name="bstrColor">车牌颜色</param>
        /// <param name="vPicData">相机抓拍图片数据指针</param>
        /// <param name="nPicLen">相机抓拍图片长度</param>
        /// <param name="vCloseUpPicData">相机抓拍车牌特写图片指针</param>
        /// <param name="nCloseUpPicLen">相机抓拍车牌特写图片长度</param>
        /// <param name="nVehicleType">车辆类型</param>
        /// <param name="fPlateConfidence">车牌置信度</param>
        /// <param name="nVehicleColor">车身颜色</param>
        /// <param name="nPlateType">车牌类型</param>
        /// <param name="nAlarmType">事件触发方式</param>
        /// <param name="nCapTime">抓拍时间</param>
        /// <param name="index">相机下标</param>
        public void on_plate(string bstrIP, string bstrNumber, string bstrColor
            , IntPtr vPicData, UInt32 nPicLen, IntPtr vCloseUpPicData, UInt32 nCloseUpPicLen
                , Int16 nSpeed, Int16 nVehicleType, Int16 nReserved1, Int16 nReserved2, float fPlateConfidence
            , UInt32 nVehicleColor, UInt32 nPlateType, UInt32 nVehicleDir, UInt32 nAlarmType, UInt32 nCapTime, int index
            , UInt32 u32ResultHigh, UInt32 u32ResultLow)
        {
            //高低32位拼接
            ulong u64Handle;
            // Joins the two 32-bit halves into one address. High 0x1 and low 0x2000 give
            // 0x100002000.
            u64Handle = ((UInt64)u32ResultHigh << 32) + u32ResultLow;
            // Zero means no extra detection data, in which case a null rectangle and an empty
            // location name are sent.
            IntPtr pstVBRResult = (IntPtr)u64Handle;
            string ImgUrl = "";
            #region 获取抓拍图片
            //抓拍图片对象存在则获取图片，不存在则直接显示，不保存图片
            if (nPicLen != 0)
            {
                //保存抓拍图
                IntPtr pImgData = vPicData;
                // Copies the full capture image out of SDK memory before the callback returns.
                byte[] byteImg = new byte[(int)nPicLen];
                Marshal.Copy(pImgData, byteImg, 0, byteImg.Length);

                // Either branch saves the capture through SaveImg, and its returned path is what
                // the UI receives.
                if(vdcInfo.pstVbrResult != IntPtr.Zero)
                {
                    ImgUrl = SaveImg(byteImg, bstrIP, bstrNumber, false, nCapTime);
                }
                else
                {
                    ImgUrl = SaveImg(byteImg, bstrIP, bstrNumber,false,nCapTime);
                }
            }

            //保存特写图
            if (nCloseUpPicLen != 0)
            {
                IntPtr pImgData = vCloseUpPicData;
                byte[] byteImg = new byte[(int)nCloseUpPicLen];
                // The close-up is saved with the close-up flag set. Its path is not passed on.
                Marshal.Copy(pImgData, byteImg, 0, byteImg.Length);

                if(vdcInfo.pstVbrResult != IntPtr.Zero)
                    SaveImg(byteImg, bstrIP, bstrNumber, true, nCapTime);
                else
                    SaveImg(byteImg, bstrIP, bstrNumber, true, nCapTime);

            }
            #endregion
            // The cast truncates, so 87.6 becomes 87.
            int nConfidence = (int)fPlateConfidence;//置信度
            if (pstVBRResult != IntPtr.Zero)
            {
                // Overwrites the shared vdcInfo field. The next call's checks of
                // vdcInfo.pstVbrResult see this value.
                vdcInfo = (ICE_VDC_PICTRUE_INFO_S)Marshal.PtrToStructure(pstVBRResult, typeof(ICE_VDC_PICTRUE_INFO_S));
                if(vdcInfo.pstVbrResult != IntPtr.Zero)
                {
                    // Extra recognition data is present, so the location name is read from it.
                    vbrResult = (ICE_VBR_RESULT_S)Marshal.PtrToStructure(vdcInfo.pstVbrResult, typeof(ICE_VBR_RESULT_S));
                    // An empty location name is shown as 未知.
                    if (vbrResult.szLogName.Length == 0) vbrResult.szLogName = "未知";
                    // Posts twelve arguments to the UI thread, ordered like onPlateInfo's
                    // parameter list.
                    this.BeginInvoke(updatePlateInfo, new object[] { ImgUrl, bstrIP, bstrNumber, bstrColor, nVehicleColor, nAlarmType,
                    nVehicleType, nCapTime, index, vbrResult.szLogName,vdcInfo.stPlateInfo.stPlateRect, nConfidence });
                }
                else
                    this.BeginInvoke(updatePlateInfo, new object[] { ImgUrl, bstrIP, bstrNumber, bstrColor, nVehicleColor, nAlarmType,
                    nVehicleType, nCapTime, index, "", vdcInfo.stPlateInfo.stPlateRect, nConfidence });



            }
            else
                this.BeginInvoke(updatePlateInfo, new object[] { ImgUrl, bstrIP, bstrNumber, bstrColor, nVehicleColor, nAlarmType,
                    nVehicleType, nCapTime, index, "", null, nConfidence });
        }
        #endregion

        #region 海康补传数据回调 历史数据上传
        /// <summary>
        /// Resent plate records use the same path as live plates. The plate position values fill
        /// the speed, type and reserved slots of on_plate, and the real capture time is passed.
        /// </summary>
        public void SDK_OnPastPlate(IntPtr pvParam,
            [In][MarshalAs(UnmanagedType.LPStr)] String pcIP,
            UInt32 u32CapTime,
            [In][MarshalAs(UnmanagedType.LPStr)] String pcNumber,
            [In][MarshalAs(UnmanagedType.LPStr)] String pcColor,
            IntPtr pcPicData, UInt32 u32PicLen,
            IntPtr pcCloseUpPicData, UInt32 u32CloseUpPicLen,
            Int16 s16PlatePosLeft, Int16 s16PlatePosTop,
            Int16 s16PlatePosRight, Int16 s16PlatePosBottom,
            float fPlateConfidence,
            UInt32 u32VehicleColor, UInt32 u32PlateType, UInt32 u32VehicleDir, UInt32 u32AlarmType,
            UInt32 u32Reserved1,
            UInt32 u32Reserved2,
            UInt32 u32Reserved3,
            UInt32 u32Reserved4)
        {
            // The same index cast as the live callback. Reserved2 and Reserved3 are forwarded as
            // the high and low halves of the extra-data pointer.
            int i = (int)pvParam;
            on_plate(pcIP, pcNumber, pcColor, pcPicData, u32PicLen, pcCloseUpPicData, u32CloseUpPicLen
                , s16PlatePosLeft, s16PlatePosTop, s16PlatePosRight, s16PlatePosBottom, fPlateConfidence, u32VehicleColor, u32PlateType, u32VehicleDir
                , u32AlarmType, u32CapTime, i, u32Reserved2, u32Reserved3);
        }
        #endregion

        #region 海康解码器 串口数据回调
        public void SDK_OnSerialPort(IntPtr pvParam,
            [In][MarshalAs(UnmanagedType.LPStr)] String pcIP,
            IntPtr pcData, UInt32 u32Len)
        {
            // The camera index in pvParam is cast here. Only the IP is sent to the UI below.
            int i = (int)pvParam;
            IntPtr pImgData = pcData;
            // Copies u32Len bytes. A length of zero gives an empty string.
            byte[] byteData = new byte[(int)u32Len];
            Marshal.Copy(pImgData, byteData, 0, byteData.Length);
            // BitConverter gives "01-AB-FF", and the replace turns it into "01 AB FF".
            String hexStr = BitConverter.ToString(byteData);
            hexStr = hexStr.Replace("-", " ");
            // Serial data is handled on the UI thread, keyed by camera IP.
            this.BeginInvoke(onReceiveSerialPort, new object[] { hexStr, pcIP });
        }
        #endregion

        #region 海康远程IO事件回调 远程IO信号
        public void SDK_OnIOEvent(IntPtr pvParam,
            [In][MarshalAs(UnmanagedType.LPStr)] String pcIP,
            UInt32 u32EventType, UInt32 u32IOData1, UInt32 u32IOData2, UInt32 u32IOData3, UInt32 u32IOData4)
        {
            // Every event is logged, including types that are ignored below.
            HLog.Save(pcIP + " IO回调 u32EventType=" + u32EventType);
            // Only event type 0 changes state. Every other type is just logged.
            if (u32EventType == 0)
            {
                int i = (int)pvParam;

                // The key comes from pvParam. An unknown index is ignored.
                if (controlList.ContainsKey(i))
                {
                    // The four values are concatenated as decimal text, so 1,0,1,1 gives "1011". A
                    // value above 9 gives a longer string that matches none of the patterns below.
                    controlList[i].IOStr = u32IOData1.ToString() + u32IOData2.ToString() + u32IOData3.ToString() + u32IOData4.ToString();
                    HLog.Save(controlList[i].cCameraIP + " IO变化：" + controlList[i].IOStr);
                    // Set before the "1111" early return, so gateType is always refreshed.
                    controlList[i].gateType = "1011".Equals(controlList[i].IOStr) ? 1 : 0;

                    if ("1111".Equals(controlList[i].IOStr))
                    {
                        // "1111" leaves IOStr and gateType updated but skips the loop, brake-log
                        // and remote-open handling.
                        return;
                    }

                    #region 地感开闸
                    if (ParkConfig.ParkCameraListeningDiGan == 1 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                    {
                        // The loop is considered occupied for "0111" or "1011".
                        controlList[i].DiGanFlag = "0111".Equals(controlList[i].IOStr) || "1011".Equals(controlList[i].IOStr);
                        // cIOType 2 uses ParkTemp_noPlateDiGanOpen and cIOType 1 uses
                        // ParkTemp_noPlateDiGanOpenInPark. Either opens the gate only while the
                        // loop flag is set.
                        if (controlList[i].cIOType == 2 && controlList[i].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                        {
                            ThreadShutDown.OpenGate(i);//开闸
                        }
                        else if (controlList[i].cIOType == 1 && controlList[i].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                        {
                            ThreadShutDown.OpenGate(i);//开闸
                        }
                    }
                    #endregion

                    #region 异常开闸监测
                    if (ParkConfig.ParkCameraListeningOpenGate == 1 || ParkConfig.ParkCamera_AutoDel == 1)
                    {
                        int opType = 0;
                        // A positive BrakeID means a brake-operation log is waiting for this IO
                        // change. It is reset here, so only the first change after the record is
                        // attributed to it.
                        if (controlList[i].BrakeID > 0)
                        {
                            // In auto-delete mode the pending record is marked rather than
                            // updated: 0 for "1011", -1 otherwise.
                            if (ParkConfig.ParkCamera_AutoDel == 1)
                            {
                                if ("1011".Equals(controlList[i].IOStr))
                                {
                                    controlList[i].BrakeID = 0;
                                }
                                else
                                {
                                    controlList[i].BrakeID = -1;
                                }
                            }
                            else
                            {
                                if ("1011".Equals(controlList[i].IOStr))
                                {
                                    // opType 1 means the gate opened as expected. opType 2 means
                                    // another IO state followed the recorded operation.
                                    opType = 1;
                                }
                                else
                                {
                                    opType = 2;
                                }
                                if (ParkConfig.ParkCameraListeningOpenGate == 1)
                                {
                                    OtherDao.UpdateBrakeOpLog(controlList[i].BrakeID, opType, controlList[i].IOStr);
                                }
                                controlList[i].BrakeID = 0;
                            }
                        }
                        else
                        {
                            // With no pending record, a "1011" state is treated as an unexpected
                            // gate opening.
                            if (ParkConfig.ParkCameraListeningOpenGate == 1)
                            {
                                if ("1011".Equals(controlList[i].IOStr))
                                {
                                    opType = 3;
                                    // Takes a snapshot from this camera so the unexpected opening
                                    // is logged with an image.
                                    string capImg = ICECapture(i);
                                    // Stores the opening with opType 3, the current user and the
                                    // IO state.
                                    OtherDao.SaveBrakeOpLog(controlList[i], EnumUtil.TPARK_BREAK_TYPE.异常开闸.ToString(), "异常开闸信号", user.userName, capImg, 0, opType, controlList[i].IOStr, "");
                                }
                            }
                        }
                    }
                    #endregion

                    #region 遥控开闸
                    //遥控开闸，或者监听地感
                    if ((ParkConfig.ParkCameraListeningClickOK == 1 || ParkConfig.ParkCameraListeningPayFormClickOK == 1) && "1011".Equals(controlList[i].IOStr))
                    {
                        RunLog.Save(controlList[i].cCameraIP + " 监测到遥控开闸信号");
                        //检测到遥控开闸信号。
                        MyDelegate.onReceiveGate?.Invoke(i);
                    }
                    #endregion
                }


            }
        }
        #endregion

        #region 海康设备事件回调 获取相机数据，可用于监测摄像机状态
        public void DeviceEvent(string strIP, uint nType, uint ndata1, uint ndata2, uint ndata3, uint ndata4, int nFlag,int road)
        {
            
        }
        #endregion

        #region 千易车牌识别
        public void onQYUpdatePlateInfo(string strIP, string strNum, string strColor, string img1, int nConfidence)
        {
            // Logged before the lookup, so unregistered cameras still show in the run log.
            RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor);
            int i = -1;
            #region 查找相机的索引
            // Resolves the camera by IP. Unlike onPlateInfo, the key found here also becomes
            // plateInfo.Index.
            foreach (var item in controlList)
            {
                if (strIP.Equals(item.Value.cCameraIP))
                {
                    i = item.Key;
                    break;
                }
            }
            #endregion

            // Plates from unknown IPs are dropped after logging.
            if (i >= 0)
            {
                //接受到车牌
                var plateInfo = new PlateInfo();
                plateInfo.VNumber = strNum;
                plateInfo.PlateColor = strColor;
                plateInfo.Index = i;
                plateInfo.ImgUrl = img1;

                plateInfo.CameraIP = strIP;
                plateInfo.nConfidence = nConfidence;
                // inWay 1 matches the other plate callbacks.
                plateInfo.inWay = 1;
                RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor + "|下标=" + i
                    + "|抓拍图片：" + img1 + "|置信度：" + nConfidence);
                // Sends the plate into the shared entry and exit handling, as onPlateInfo does.
                ReceivePlate(plateInfo);
            }
        }

        /// <summary>
        /// Always returns 0. Exceptions, including a missing controlList key, are caught below and
        /// logged instead of reaching native code.
        /// </summary>
        internal int FGetImageCB2(int tHandle, uint uiImageId, ref T_ImageUserInfo2 tImageInfo, ref T_PicInfo tPicInfo)
        {
            try
            {
                //方法：将通过的相机句柄存起来，判断进来的回调信息是否是存在的句柄.             
                int portIndex = -1;
                // The handle's position in QYHandles is also used as its controlList key.
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        portIndex = i;
                        break;
                    }
                }


                // Only cameras with controlType 0 are processed here.
                if (portIndex >= 0 && controlList[portIndex].controlType == 0)
                {
                    // A violate code of 0 is the recognized-plate case. Other codes are ignored.
                    if (tImageInfo.ucViolateCode == 0)
                    {
                        //识别到车牌                        
                        string license = System.Text.Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0","");
                        string color = "蓝色";
                        // Codes 0 to 3, 5 and 6 are named. Code 4 and anything else give 未识别.
                        switch (tImageInfo.ucPlateColor)
                        {
                            case 0:
                                color = "蓝色";
                                break;
                            case 1:
                                color = "黄色";
                                break;
                            case 2:
                                color = "白色";
                                break;
                            case 3:
                                color = "黑色";
                                break;
                            case 5:
                                color = "绿色";
                                break;
                            case 6:
                                color = "黄绿";
                                break;
                            default:
                                color = "未识别";
                                break;
                        }

                        // The path is reserved even when no capture image arrives. The existence
                        // checks below keep a missing file from being displayed.
                        string imgurl1 = GetFileUrl(false, license, controlList[portIndex].cCameraIP);
                        if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                        {
                            //抓拍图片不为空
                            try
                            {
                                byte[] image = new byte[tPicInfo.uiPanoramaPicLen];
                                // Copies the panorama bytes while the SDK buffer is valid. Write
                                // failures are swallowed.
                                Marshal.Copy(tPicInfo.ptPanoramaPicBuff, image, 0, (int)tPicInfo.uiPanoramaPicLen);

                                FileStream fs = new FileStream(imgurl1, FileMode.Create, FileAccess.Write);
                                fs.Write(image, 0, (int)tPicInfo.uiPanoramaPicLen);
                                fs.Close();
                                fs.Dispose();
                            }
                            catch (Exception) { }
                        }

                        // The close-up path gets the _plate suffix so it never shares a name with
                        // the capture.
                        string imgurl2 = GetFileUrl(true, license, controlList[portIndex].cCameraIP);
                        if (tPicInfo.ptVehiclePicBuff != IntPtr.Zero && tPicInfo.uiVehiclePicLen != 0)
                        {
                            //车牌图片不为空
                            try
                            {
                                byte[] image = new byte[tPicInfo.uiVehiclePicLen];
                                Marshal.Copy(tPicInfo.ptVehiclePicBuff, image, 0, (int)tPicInfo.uiVehiclePicLen);
                                FileStream fs = new FileStream(imgurl2, FileMode.Create, FileAccess.Write);
                                fs.Write(image, 0, (int)tPicInfo.uiVehiclePicLen);
                                fs.Close();
                                fs.Dispose();

                            }
                            catch (Exception) { }
                        }

                        // The recognition score becomes the confidence passed to the plate
                        // handler.
                        int nConfidence = tImageInfo.ucScore;

                        // Arguments follow onQYUpdatePlateInfo's parameter order: IP, plate,
                        // color, capture path and confidence.
                        this.BeginInvoke(qyUpdatePlateInfo, new object[] { controlList[portIndex].cCameraIP, license, color, imgurl1, nConfidence });

                        //显示抓拍图
                        if (File.Exists(imgurl1))
                        {
                            // Slot 1 shows the capture image.
                            this.BeginInvoke(onShowImg, new object[] { controlList[portIndex].cCameraIP, imgurl1, 1, license });
                        }
                        //显示车牌特写图
                        if (File.Exists(imgurl2))
                        {
                            // Slot 2 shows the plate close-up.
                            this.BeginInvoke(onShowImg, new object[] { controlList[portIndex].cCameraIP, imgurl2, 2, license });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a missing controlList key, is logged and the callback
                // still returns 0.
                RunLog.Save("车牌回调异常：" + e.Message);
            }
            return 0;
        }

        //2.0库
        internal int FGetImageCB22(int tHandle, uint uiImageId, ref Park_cameraSDK.GallaRo.QYNetSDK2.T_ImageUserInfo2 tImageInfo, ref Park_cameraSDK.GallaRo.QYNetSDK2.T_PicInfo tPicInfo)
        {
            // Same flow as FGetImageCB2, but using the QYNetSDK2 structure types. A change to one
            // of these two paths usually has to be mirrored in the other.
            try
            {
                //方法：将通过的相机句柄存起来，判断进来的回调信息是否是存在的句柄.             
                int portIndex = -1;
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        portIndex = i;
                        break;
                    }
                }


                // Only cameras with controlType 0 are handled, as in FGetImageCB2.
                if (portIndex >= 0 && controlList[portIndex].controlType == 0)
                {
                    if (tImageInfo.ucViolateCode == 0)
                    {
                        //识别到车牌                        
                        string license = System.Text.Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");
                        string color = "蓝色";
                        // The same color table as the other library: code 4 and unlisted codes
                        // give 未识别.
                        switch (tImageInfo.ucPlateColor)
                        {
                            case 0:
                                color = "蓝色";
                                break;
                            case 1:
                                color = "黄色";
                                break;
                            case 2:
                                color = "白色";
                                break;
                            case 3:
                                color = "黑色";
                                break;
                            case 5:
                                color = "绿色";
                                break;
                            case 6:
                                color = "黄绿";
                                break;
                            default:
                                color = "未识别";
                                break;
                        }

                        string imgurl1 = GetFileUrl(false, license, controlList[portIndex].cCameraIP);
                        if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                        {
                            //抓拍图片不为空
                            try
                            {
                                byte[] image = new byte[tPicInfo.uiPanoramaPicLen];
                                Marshal.Copy(tPicInfo.ptPanoramaPicBuff, image, 0, (int)tPicInfo.uiPanoramaPicLen);

                                FileStream fs = new FileStream(imgurl1, FileMode.Create, FileAccess.Write);
                                fs.Write(image, 0, (int)tPicInfo.uiPanoramaPicLen);
                                fs.Close();
                                fs.Dispose();
                            }
                            catch (Exception) { }
                        }

                        // The close-up gets its own _plate path, separate from the capture path
                        // above.
                        string imgurl2 = GetFileUrl(true, license, controlList[portIndex].cCameraIP);
                        if (tPicInfo.ptVehiclePicBuff != IntPtr.Zero && tPicInfo.uiVehiclePicLen != 0)
                        {
                            //车牌图片不为空
                            try
                            {
                                byte[] image = new byte[tPicInfo.uiVehiclePicLen];
                                Marshal.Copy(tPicInfo.ptVehiclePicBuff, image, 0, (int)tPicInfo.uiVehiclePicLen);
                                FileStream fs = new FileStream(imgurl2, FileMode.Create, FileAccess.Write);
                                fs.Write(image, 0, (int)tPicInfo.uiVehiclePicLen);
                                fs.Close();
                                fs.Dispose();

                            }
                            catch (Exception) { }
                        }

                        int nConfidence = tImageInfo.ucScore;

                        // Posts IP, plate, color, capture path and confidence to the UI thread.
                        this.BeginInvoke(qyUpdatePlateInfo, new object[] { controlList[portIndex].cCameraIP, license, color, imgurl1, nConfidence });

                        //显示抓拍图
                        if (File.Exists(imgurl1))
                        {
                            this.BeginInvoke(onShowImg, new object[] { controlList[portIndex].cCameraIP, imgurl1, 1, license });
                        }
                        //显示车牌特写图
                        if (File.Exists(imgurl2))
                        {
                            this.BeginInvoke(onShowImg, new object[] { controlList[portIndex].cCameraIP, imgurl2, 2, license });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RunLog.Save("车牌回调异常：" + e.Message);
            }
            // Returns 0 on every path, whether or not a plate was handled.
            return 0;
        }
        #endregion
        }
    }
}
