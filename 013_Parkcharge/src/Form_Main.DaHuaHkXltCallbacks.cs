/*
 * Takes licence-plate results from several camera SDK callbacks and turns each into a plate
 * string, a Chinese colour name, a picture file and a confidence value. Each handler saves the
 * capture picture under a path from GetFileUrl. It then uses BeginInvoke to queue onShowImg and an
 * update delegate onto the form's UI thread, where WinForms controls may be touched. The
 * on...UpdatePlateInfo methods take those values, resolve a controlList key, and hand a PlateInfo
 * with inWay 1 to ReceivePlate. controlList is an int-keyed collection of ControlInfo holding each
 * camera's cCameraIP and controlType, and every path reads it. SaveImg and GetPicUrlName build
 * dated file names under ParkConfig.ParkImgUrl, and SaveImg serialises its writes on syncSaveImg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Park_charge.logs;
using Park_charge.unit;
using Park_cameraSDK;
using GalvoZa = Park_cameraSDK.GalvoZa;
using Park_cameraSDK.DaHua.OEM;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.logs;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        #region 大华接口
        /// <summary>
        /// Handles an analyzer event for the camera whose controlList key was passed as dwUser.
        /// Only TRAFFIC_MANUALSNAP and TRAFFIC_JUNCTION are acted on; both branches do the same
        /// work on their own event structure, and any other event type falls straight through to
        /// the return.
        /// </summary>
        private int DHAnalyzerDataCallBack2(IntPtr lAnalyzerHandle, uint dwEventType, IntPtr pEventInfo
           , IntPtr pBuffer, uint dwBufSize, IntPtr dwUser, int nSequence, IntPtr reserved)
        {
            int nCamearID = dwUser.ToInt32();
            EM_EVENT_IVS_TYPE type = (EM_EVENT_IVS_TYPE)dwEventType;
            if (EM_EVENT_IVS_TYPE.TRAFFIC_MANUALSNAP == type)
            {
                // PtrToStructure copies the SDK's event structure into managed memory, so its
                // plate and colour strings can be read as ordinary fields.
                NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO snapInfo = (NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO));
                DHEventInfo eventInfo = new DHEventInfo();
                string strIP = controlList[nCamearID].cCameraIP;
                eventInfo.PlateNumber = snapInfo.stTrafficCar.szPlateNumber;
                string strPlateNumber = eventInfo.PlateNumber;
                // The 无牌车 (unplated vehicle) substitute goes only into strPlateNumber, which feeds
                // the file name and the UI; eventInfo.PlateNumber keeps the raw, possibly empty
                // value.
                if (string.IsNullOrEmpty(strPlateNumber))
                {
                    strPlateNumber = "无牌车";
                }

                eventInfo.PlateColor = snapInfo.stTrafficCar.szPlateColor;
                // Known English plate colour names become Chinese ones; any other value, for
                // example Brown, passes through unchanged in English.
                switch (eventInfo.PlateColor)
                {
                    case "Blue":
                        eventInfo.PlateColor = "蓝色";
                        break;
                    case "Yellow":
                        eventInfo.PlateColor = "黄色";
                        break;
                    case "White":
                        eventInfo.PlateColor = "白色";
                        break;
                    case "Green":
                        eventInfo.PlateColor = "绿色";
                        break;
                    case "Black":
                        eventInfo.PlateColor = "黑色";
                        break;
                    default:
                        eventInfo.PlateColor = eventInfo.PlateColor;
                        break;
                }

                eventInfo.VehicleColor = snapInfo.stTrafficCar.szVehicleColor;
                // Vehicle colours map the same way, but an unknown value becomes 其他 (other)
                // instead of passing through, so Brown ends up as 其他.
                switch (eventInfo.VehicleColor)
                {
                    case "Gray":
                        eventInfo.VehicleColor = "灰色";
                        break;
                    case "Blue":
                        eventInfo.VehicleColor = "蓝色";
                        break;
                    case "Red":
                        eventInfo.VehicleColor = "红色";
                        break;
                    case "Yellow":
                        eventInfo.VehicleColor = "黄色";
                        break;
                    case "White":
                        eventInfo.VehicleColor = "白色";
                        break;
                    case "Green":
                        eventInfo.VehicleColor = "绿色";
                        break;
                    case "Black":
                        eventInfo.VehicleColor = "黑色";
                        break;
                    default:
                        eventInfo.VehicleColor = "其他";
                        break;
                }

                // Length and offset are stored on the event object, but the file written below is
                // the whole buffer of dwBufSize bytes.
                eventInfo.FileLenth = snapInfo.stuObject.stPicInfo.dwFileLenth;
                eventInfo.OffSet = snapInfo.stuObject.stPicInfo.dwOffSet;
                // The picture bytes are copied into a managed array so they can be written without
                // the SDK pointer; with a null pointer or a zero size, Buffer stays unset.
                if (IntPtr.Zero != pBuffer && dwBufSize != 0)
                {
                    eventInfo.Buffer = new byte[dwBufSize];
                    Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                }

                //保存图片
                string strPicUrl = GetFileUrl(false, strPlateNumber, strIP);
                // Queued to the UI thread with the planned path before the file is written below,
                // so the receiving handler cannot rely on the file already being there.
                this.BeginInvoke(dhUpdatePlateInfo, new object[] { strIP, strPlateNumber, eventInfo.PlateColor, eventInfo.VehicleColor, eventInfo.VehicleType, strPicUrl });
                // This check looks at the size only: if pBuffer was null with a nonzero size,
                // Buffer is null, Write throws, the catch logs it, and the not-found branch logs a
                // second time.
                if (dwBufSize != 0)
                {
                    try
                    {
                        // FileMode.Create replaces any file already at strPicUrl.
                        using (FileStream filestream = new FileStream(strPicUrl, FileMode.Create, FileAccess.Write))
                        {
                            filestream.Write(eventInfo.Buffer, 0, eventInfo.Buffer.Length);
                        }
                    }
                    catch (Exception ex)
                    {
                        Park_common.logs.Log.Error("图片保存错误|车牌抓拍图片：" + strPicUrl + "|" + ex.Message);
                    }

                    // The preview is queued only when the file really exists, so a failed write
                    // gives a log entry and no image; the value 1 marks a capture picture, as
                    // opposed to 2 for a plate picture in SaveImg.
                    if (File.Exists(strPicUrl))
                    {
                        this.BeginInvoke(onShowImg, new object[] { controlList[nCamearID].cCameraIP, strPicUrl, 1, strPlateNumber });
                    }
                    else
                    {
                        Park_common.logs.Log.Error("图片保存错误|车牌抓拍图片：" + strPicUrl + "|本地找不到");
                    }
                }
            }
            else if (type == EM_EVENT_IVS_TYPE.TRAFFIC_JUNCTION)
            {
                // Same steps as the manual-snap branch, reading the junction event structure
                // instead.
                NET_DEV_EVENT_TRAFFICJUNCTION_INFO pTrafficJunction = (NET_DEV_EVENT_TRAFFICJUNCTION_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFICJUNCTION_INFO));
                DHEventInfo eventInfo = new DHEventInfo();
                string strIP = controlList[nCamearID].cCameraIP;
                eventInfo.PlateNumber = pTrafficJunction.stTrafficCar.szPlateNumber;
                string strPlateNumber = eventInfo.PlateNumber;
                if (string.IsNullOrEmpty(strPlateNumber))
                {
                    strPlateNumber = "无牌车";
                }

                eventInfo.PlateColor = pTrafficJunction.stTrafficCar.szPlateColor;
                switch (eventInfo.PlateColor)
                {
                    case "Blue":
                        eventInfo.PlateColor = "蓝色";
                        break;
                    case "Yellow":
                        eventInfo.PlateColor = "黄色";
                        break;
                    case "White":
                        eventInfo.PlateColor = "白色";
                        break;
                    case "Green":
                        eventInfo.PlateColor = "绿色";
                        break;
                    case "Black":
                        eventInfo.PlateColor = "黑色";
                        break;
                    default:
                        eventInfo.PlateColor = eventInfo.PlateColor;
                        break;
                }

                eventInfo.VehicleColor = pTrafficJunction.stTrafficCar.szVehicleColor;
                switch (eventInfo.VehicleColor)
                {
                    case "Gray":
                        eventInfo.VehicleColor = "灰色";
                        break;
                    case "Blue":
                        eventInfo.VehicleColor = "蓝色";
                        break;
                    case "Red":
                        eventInfo.VehicleColor = "红色";
                        break;
                    case "Yellow":
                        eventInfo.VehicleColor = "黄色";
                        break;
                    case "White":
                        eventInfo.VehicleColor = "白色";
                        break;
                    case "Green":
                        eventInfo.VehicleColor = "绿色";
                        break;
                    case "Black":
                        eventInfo.VehicleColor = "黑色";
                        break;
                    default:
                        eventInfo.VehicleColor = "其他";
                        break;
                }

                eventInfo.FileLenth = pTrafficJunction.stuObject.stPicInfo.dwFileLenth;
                eventInfo.OffSet = pTrafficJunction.stuObject.stPicInfo.dwOffSet;
                if (IntPtr.Zero != pBuffer && dwBufSize != 0)
                {
                    eventInfo.Buffer = new byte[dwBufSize];
                    Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                }

                //保存图片
                string strPicUrl = GetFileUrl(false, strPlateNumber, strIP);
                // As in the first branch, the update is queued before the picture is written.
                this.BeginInvoke(dhUpdatePlateInfo, new object[] { strIP, strPlateNumber, eventInfo.PlateColor, eventInfo.VehicleColor, eventInfo.VehicleType, strPicUrl });
                if (dwBufSize != 0)
                {
                    try
                    {
                        using (FileStream filestream = new FileStream(strPicUrl, FileMode.Create, FileAccess.Write))
                        {
                            filestream.Write(eventInfo.Buffer, 0, eventInfo.Buffer.Length);
                        }
                    }
                    catch (Exception ex)
                    {
                        Park_common.logs.Log.Error("图片保存错误|车牌抓拍图片：" + strPicUrl + "|" + ex.Message);
                    }

                    if (File.Exists(strPicUrl))
                    {
                        this.BeginInvoke(onShowImg, new object[] { controlList[nCamearID].cCameraIP, strPicUrl, 1, strPlateNumber });
                    }
                    else
                    {
                        Park_common.logs.Log.Error("图片保存错误|车牌抓拍图片：" + strPicUrl + "|本地找不到");
                    }
                }
            }

            // 0 is returned for every event type, handled or not.
            return 0;
        }
        /// <summary>
        /// Copies a managed byte array into newly allocated unmanaged memory and returns the
        /// pointer. The caller owns the block and must release it with Marshal.FreeHGlobal. If the
        /// copy fails, the block is freed here and the exception rethrown, so nothing stays
        /// allocated. A null array throws on Length before anything is allocated.
        /// </summary>
        public static IntPtr BytesToIntptr(byte[] bytes)
        {
            int count = bytes.Length;
            IntPtr ptr = Marshal.AllocHGlobal(count);
            try
            {
                Marshal.Copy(bytes, 0, ptr, count);
                return ptr;
            }
            catch
            {
                Marshal.FreeHGlobal(ptr);
                throw;
            }
        }

        #endregion

        #region 乐橙串口

        private void MsgCallback_SerialStart(int lSerialHandle, string pRecvDataBuffer, uint dwBufSize, uint dwUser)
        {
        }

        #endregion

        #region 海康

        /// <summary>
        /// 海康抓拍
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strNum"></param>
        /// <param name="img1"></param>
        public void onHKUpdatePlateInfo(string strIP, string strNum, string strColor, string img1, int nConfidence)
        {
            // The parameters match the five values the plate handlers queue through
            // hkUpdatePlateInfo. The camera is found by IP because this path carries no
            // controlList key.
            Park_charge.logs.RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor);
            int index = -1;
            // Takes the first entry whose cCameraIP equals strIP exactly; the comparison is
            // ordinal and case-sensitive, so an IP still carrying padding characters does not
            // match.
            foreach (KeyValuePair<int, ControlInfo> kvp in controlList)
            {
                if (strIP.Equals(kvp.Value.cCameraIP))
                {
                    index = kvp.Key;
                    break;
                }
            }
            // When no camera matches, index stays -1 and the plate is only logged. A matching
            // camera stored under a negative key is treated the same way.
            if (index >= 0)
            {
                PlateInfo oPlateInfo = new PlateInfo();
                oPlateInfo.VNumber = strNum;
                oPlateInfo.PlateColor = strColor;
                oPlateInfo.Index = index;
                oPlateInfo.ImgUrl = img1;
                oPlateInfo.CameraIP = strIP;
                oPlateInfo.nConfidence = nConfidence;

                // inWay is always 1 for plates arriving through this method.
                oPlateInfo.inWay = 1;
                Park_charge.logs.RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor + "|下标=" + index + "|抓拍图片：" + img1 + "|置信度：" + nConfidence);
                ReceivePlate(oPlateInfo);
            }
        }

        /// <summary>
        /// 抓拍图片回调(通过该回调获取抓拍图片)
        /// </summary>
        /// <param name="lCommand"></param>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        /// <returns></returns>
        private bool MsgCallback_V31(int lCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Every alarm is passed on, whatever its command, and acknowledged with true.
            AlarmMessageHandle(lCommand, ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
            return true; //回调函数需要有返回，表示正常接收到数据
        }

        /// <summary>
        /// 抓拍回调
        /// </summary>
        /// <param name="lCommand"></param>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        private void AlarmMessageHandle(int lCommand, ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Only two commands are handled: COMM_ITS_PLATE_RESULT goes to the handler that walks
            // a picture array, and COMM_UPLOAD_PLATE_RESULT to the single-picture one. Any other
            // command is ignored.
            if (lCommand == CHCNetSDK.COMM_ITS_PLATE_RESULT)
            {
                ProcessCommAlarm_Plate(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
            }
            else if (lCommand == CHCNetSDK.COMM_UPLOAD_PLATE_RESULT)
            {
                ProcessCommAlarm_Plate_Old(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
            }
        }
        /// <summary>
        /// 老光栅型(海康E型相机)
        /// </summary>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        private void ProcessCommAlarm_Plate_Old(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // isTrue records whether the structure could be copied from pAlarmInfo; if not, the
            // error is logged and nothing else happens.
            bool isTrue = true;
            CHCNetSDK.NET_DVR_PLATE_RESULT struPlateResultInfo = new CHCNetSDK.NET_DVR_PLATE_RESULT();

            try
            {
                uint dwSize = (uint)Marshal.SizeOf(struPlateResultInfo);
                struPlateResultInfo = (CHCNetSDK.NET_DVR_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_DVR_PLATE_RESULT));
            }
            catch (Exception ex)
            {
                isTrue = false; // 结构体转换异常
                Log.Error("E型相机车牌回调异常：" + ex.Message);
            }

            if (isTrue)
            {
                string sPlate = "";
                string sPlateColor = "";
                string strIP = "";
                string strFilename = "";

                // 通道号
                Int32 i = -1;

                uint newPlateLen = 0;
                Int16 OSDMode = 1;

                try
                {
                    //当老相机识别到车牌时传回此数据，需要根据字符串的首字符来去掉
                    sPlate = System.Text.Encoding.Default.GetString(struPlateResultInfo.struPlateInfo.sLicense).Trim();
                    // Example: decoded text X, then AB123, then two NULs. Trim keeps the NULs
                    // because they are not white space, Substring drops the X, and Replace removes
                    // the NULs, giving AB123. Empty decoded text makes Substring throw, and the
                    // outer catch logs it without reporting a plate.
                    sPlate = sPlate.Substring(1, sPlate.Length - 1);
                    sPlate = sPlate.Replace("\0", "");
                    // An empty result or the literal 车牌 (plate) is reported as 无牌车.
                    if (string.IsNullOrEmpty(sPlate) || sPlate.Equals("车牌"))
                    {
                        sPlate = "无牌车";
                    }
                    i = Convert.ToInt32(struPlateResultInfo.byDriveChan.ToString());
                    // byColor codes 0 to 4 map to blue, yellow, white, black and green; any other
                    // code becomes 其它.
                    switch (Convert.ToInt32(struPlateResultInfo.struPlateInfo.byColor.ToString()))
                    {
                        case 0:
                            sPlateColor = "蓝色";
                            break;
                        case 1:
                            sPlateColor = "黄色";
                            break;
                        case 2:
                            sPlateColor = "白色";
                            break;
                        case 3:
                            sPlateColor = "黑色";
                            break;
                        case 4:
                            sPlateColor = "绿色";
                            break;
                        default:
                            sPlateColor = "其它";
                            break;
                    }
                    // sDeviceIP is a fixed-size byte field, so its NUL padding is removed to leave
                    // a string that can equal a cCameraIP.
                    strIP = System.Text.Encoding.Default.GetString(pAlarmer.sDeviceIP); ;
                    strIP = strIP.Replace("\0", "");
                    string strFile = GetFileUrl(false, sPlate, strIP);
                    // The picture is written only when both the pointer and dwPicLen are set.
                    // Write errors are swallowed, and the File.Exists check below is what reflects
                    // them.
                    if (struPlateResultInfo.pBuffer1 != IntPtr.Zero && struPlateResultInfo.dwPicLen != 0)
                    {
                        try
                        {
                            byte[] by = new byte[struPlateResultInfo.dwPicLen];
                            Marshal.Copy(struPlateResultInfo.pBuffer1, by, 0, (int)struPlateResultInfo.dwPicLen);
                            FileStream fs = new FileStream(strFile, FileMode.Create, FileAccess.Write);
                            fs.Write(by, 0, (int)struPlateResultInfo.dwPicLen);
                            fs.Close();
                            fs.Dispose();
                        }
                        catch (Exception ex)
                        {

                        }
                    }

                    // byEntireBelieve becomes the confidence. The plate update is queued even when
                    // no picture was saved, while onShowImg needs the file to exist.
                    int nConfidence = struPlateResultInfo.struPlateInfo.byEntireBelieve;
                    //界面显示车牌
                    this.BeginInvoke(hkUpdatePlateInfo, new object[] { strIP, sPlate, sPlateColor, strFile, nConfidence });
                    if (File.Exists(strFile))
                    {
                        this.BeginInvoke(onShowImg, new object[] { strIP, strFile, 1, sPlate });
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("E型相机车牌回调异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 光栅小视频相机
        /// </summary>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        private void ProcessCommAlarm_Plate(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Parses the same plate fields as the single-picture handler. It then walks the
            // struPicInfo entries up to dwPicNum, saving pictures and reporting the plate once.
            bool isTrue = true;
            CHCNetSDK.NET_ITS_PLATE_RESULT struPlateResultInfo = new CHCNetSDK.NET_ITS_PLATE_RESULT();

            try
            {
                uint dwSize = (uint)Marshal.SizeOf(struPlateResultInfo);
                struPlateResultInfo = (CHCNetSDK.NET_ITS_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_ITS_PLATE_RESULT));
            }
            catch (Exception ex)
            {
                isTrue = false; // 结构体转换异常
                Log.Error("E型相机车牌回调异常：" + ex.Message);
            }

            if (isTrue)
            {
                string sPlate = "";
                string sPlateColor = "";
                string strIP = "";

                // 通道号
                Int32 i = -1;

                uint newPlateLen = 0;
                string strFile = null;

                //新抓拍包
                for (int j = 0; j < struPlateResultInfo.dwPicNum; j++)
                {
                    try
                    {
                        sPlate = System.Text.Encoding.Default.GetString(struPlateResultInfo.struPlateInfo.sLicense).Trim();
                        // The same leading-character cut as the old-format handler applies here.
                        // All pictures share one file name, and the plate is reported once, after
                        // the last picture.
                        sPlate = sPlate.Substring(1, sPlate.Length - 1);
                        sPlate = sPlate.Replace("\0", "");
                        if (string.IsNullOrEmpty(sPlate) || sPlate.Equals("车牌"))
                        {
                            sPlate = "无牌车";
                        }
                        i = Convert.ToInt32(struPlateResultInfo.byDriveChan.ToString());
                        switch (Convert.ToInt32(struPlateResultInfo.struPlateInfo.byColor.ToString()))
                        {
                            case 0:
                                sPlateColor = "蓝色";
                                break;
                            case 1:
                                sPlateColor = "黄色";
                                break;
                            case 2:
                                sPlateColor = "白色";
                                break;
                            case 3:
                                sPlateColor = "黑色";
                                break;
                            case 4:
                                sPlateColor = "绿色";
                                break;
                            default:
                                sPlateColor = "其它";
                                break;
                        }
                        strIP = System.Text.Encoding.Default.GetString(pAlarmer.sDeviceIP); ;
                        strIP = strIP.Replace("\0", "");
                        if (strFile == null)
                        {
                            strFile = GetFileUrl(false, sPlate, strIP);
                        }
                        // A picture is written when type 1 carries data, or for any type 2 entry
                        // even when its length is zero.
                        if ((struPlateResultInfo.struPicInfo[j].dwDataLen != 0 && struPlateResultInfo.struPicInfo[j].byType == 1) || struPlateResultInfo.struPicInfo[j].byType == 2)
                        {
                            try
                            {
                                // A type 2 entry with length 0 gives an empty array, so the file
                                // is created or truncated to zero bytes and still passes the
                                // File.Exists check below. Each later qualifying entry replaces
                                // the file, so the last one written is what remains.
                                byte[] by = new byte[struPlateResultInfo.struPicInfo[j].dwDataLen];
                                Marshal.Copy(struPlateResultInfo.struPicInfo[j].pBuffer, by, 0, (int)struPlateResultInfo.struPicInfo[j].dwDataLen);
                                FileStream fs = new FileStream(strFile, FileMode.Create, FileAccess.Write);
                                fs.Write(by, 0, (int)struPlateResultInfo.struPicInfo[j].dwDataLen);
                                fs.Close();
                                fs.Dispose();
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                        // Earlier passes only save their picture; with dwPicNum 3, for example,
                        // the update and preview are queued once, at j = 2.
                        if (j != (int)struPlateResultInfo.dwPicNum - 1)
                        {
                            continue;
                        }

                        int nConfidence = struPlateResultInfo.struPlateInfo.byEntireBelieve;
                        //界面显示车牌
                        this.BeginInvoke(hkUpdatePlateInfo, new object[] { strIP, sPlate, sPlateColor, strFile, nConfidence });
                        if (File.Exists(strFile))
                        {
                            this.BeginInvoke(onShowImg, new object[] { strIP, strFile, 1, sPlate });
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("E型相机车牌回调异常：" + ex.Message);
                    }
                }
            }
        }
        #endregion

        #region 大华2代相机(16版本的规则引擎接口)

        /// <summary>
        /// 大华自动触发抓拍
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="pUserData"></param>
        /// <param name="pResult"></param>
        /// <param name="pImgFull"></param>
        /// <param name="pImgPlateClip"></param>
        /// <param name="pImgBmpPlateClip"></param>
        /// <returns></returns>
        private Int32 ZNYKTY16AutoCPH
        (
            Int32 handle,
            IntPtr pUserData,
            IntPtr pResult,
            IntPtr pImgFull,
            IntPtr pImgPlateClip,
            IntPtr pImgBmpPlateClip
        )
        {

            //判断此相机是否出口相机，如果是，就不接收此识别车牌
            int nCamearID = pUserData.ToInt32();

            //如果是入口，才执行识别
            if (nCamearID >= 0 && controlList[nCamearID].controlType == 0)
            {
                //获取车牌号码and颜色
                ZNYKTY6.TNetPush_LprResult LprResult = (ZNYKTY6.TNetPush_LprResult)Marshal.PtrToStructure(pResult, typeof(ZNYKTY6.TNetPush_LprResult));
                // license is a fixed char array, and only NUL characters are trimmed. Unlike the
                // other handlers, an empty plate is not replaced with 无牌车, so it reaches
                // GetFileUrl and the UI empty.
                string strPlate = (new string(LprResult.license)).Trim(new char[] { '\0' });
                //车牌颜色：0未知；1蓝色；2黄色；3白色；4黑色；5绿色；6黄绿色。
                string strPlateColor = "蓝色";
                // UNKNOWN maps to 未知, and any code not listed falls back to 蓝色, the same as the
                // initial value.
                switch (LprResult.nColor)
                {
                    case ZNYKTY6.DEVICE_NET_LPRC_PLATECOLOR.TSECURITY_NET_LPRC_PLATECOLOR_UNKNOWN: strPlateColor = "未知"; break;
                    case ZNYKTY6.DEVICE_NET_LPRC_PLATECOLOR.TSECURITY_NET_LPRC_PLATECOLOR_BLUE: strPlateColor = "蓝色"; break;
                    case ZNYKTY6.DEVICE_NET_LPRC_PLATECOLOR.TSECURITY_NET_LPRC_PLATECOLOR_YELLOW: strPlateColor = "黄色"; break;
                    case ZNYKTY6.DEVICE_NET_LPRC_PLATECOLOR.TSECURITY_NET_LPRC_PLATECOLOR_WHITE: strPlateColor = "白色"; break;
                    case ZNYKTY6.DEVICE_NET_LPRC_PLATECOLOR.TSECURITY_NET_LPRC_PLATECOLOR_BLACK: strPlateColor = "黑色"; break;
                    case ZNYKTY6.DEVICE_NET_LPRC_PLATECOLOR.TSECURITY_NET_LPRC_PLATECOLOR_GREEN: strPlateColor = "绿色"; break;
                    case ZNYKTY6.DEVICE_NET_LPRC_PLATECOLOR.TSECURITY_NET_LPRC_PLATECOLOR_YELLOWANDGREEN: strPlateColor = "黄绿色"; break;
                    default: strPlateColor = "蓝色"; break;
                }
                // The raw numeric colour is logged beside its name, so codes that fall to the
                // default can be seen.
                Park_charge.logs.RunLog.Save(strPlate + "|颜色：" + (int)LprResult.nColor + "|" + strPlateColor);

                //保存图片
                string strPicUrl = GetFileUrl(false, strPlate, controlList[nCamearID].cCameraIP);
                #region 获取大华抓拍图片

                // 获取抓拍图片信息
                if (pImgFull != System.IntPtr.Zero)
                {
                    // pImgFull points at an image-info structure whose pJpegBuf and uSize describe
                    // the full JPEG; the bytes are copied out before writing.
                    ZNYKTY6.DA_LPRC_IMAGE_INFO DevImgInfo = (ZNYKTY6.DA_LPRC_IMAGE_INFO)Marshal.PtrToStructure(pImgFull, typeof(ZNYKTY6.DA_LPRC_IMAGE_INFO));

                    // 获取全图 并保存
                    if (DevImgInfo.pJpegBuf != System.IntPtr.Zero && Convert.ToInt32(DevImgInfo.uSize) != 0)
                    {
                        try
                        {
                            byte[] by = new byte[Convert.ToInt32(DevImgInfo.uSize)];
                            Marshal.Copy(DevImgInfo.pJpegBuf, by, 0, Convert.ToInt32(DevImgInfo.uSize));
                            FileStream fs = new FileStream(strPicUrl, FileMode.Create, FileAccess.Write);
                            fs.Write(by, 0, Convert.ToInt32(DevImgInfo.uSize));
                            fs.Close();
                            fs.Dispose();
                        }
                        catch (Exception)
                        {

                        }
                        // Here onShowImg is queued before the plate update, and only when the JPEG
                        // was actually written.
                        if (File.Exists(strPicUrl))
                        {
                            this.BeginInvoke(onShowImg, new object[] { controlList[nCamearID].cCameraIP, strPicUrl, 1, strPlate });
                        }
                    }
                }
                #endregion

                // This path always reports a confidence of 100.
                int nConfidence = 100;//置信度
                this.BeginInvoke(daUpdatePlateInfo, new object[] { controlList[nCamearID].cCameraIP, strPlate,strPlateColor, strPicUrl, nConfidence });
            }

            return 0;
        }


        /// <summary>
        /// 大华抓拍
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strNum"></param>
        /// <param name="img1"></param>
        public void onDAUpdatePlateInfo(string strIP, string strNum, string strColor, string img1, int nConfidence)
        {
            Park_charge.logs.RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor);
            int index = -1;
            foreach (KeyValuePair<int, ControlInfo> kvp in controlList)
            {
                if (strIP.Equals(kvp.Value.cCameraIP))
                {
                    index = kvp.Key;
                    break;
                }
            }
            if (index >= 0)
            {
                PlateInfo oPlateInfo = new PlateInfo();
                oPlateInfo.VNumber = strNum;
                oPlateInfo.PlateColor = strColor;
                oPlateInfo.Index = index;
                oPlateInfo.ImgUrl = img1;
                oPlateInfo.CameraIP = strIP;
                oPlateInfo.nConfidence = nConfidence;

                oPlateInfo.inWay = 1;
                Park_charge.logs.RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor + "|下标=" + index + "|抓拍图片：" + img1 + "|置信度：" + nConfidence);
                ReceivePlate(oPlateInfo);
            }
        }

        #endregion

        #region 信路通

        /// <summary>
        /// 实时车牌信息
        /// </summary>
        /// <param name="pUserData"></param>
        /// <param name="dwResultFlag">表示最终结果上传方式</param>
        /// <param name="dwResultType">上传结果类型</param>
        /// <param name="dwCarID">车辆ID</param>
        /// <param name="pcPlateNo"></param>
        /// <param name="pcAppendInfo"></param>
        /// <param name="dw64TimeMS"></param>
        /// <param name="pPlate"></param>
        /// <param name="pPlateBin"></param>
        /// <param name="pBestSnapshot"></param>
        /// <param name="pLastSnapshot"></param>
        /// <param name="pBeginCapture"></param>
        /// <param name="pBestCapture"></param>
        /// <param name="pLastCapture"></param>
        /// <returns></returns>
        private int XLT_CALLBACK_RESULT(
            IntPtr pUserData,
            uint dwResultFlag,
            uint dwResultType,
            uint dwCarID,
            string pcPlateNo,
            string pcAppendInfo,
            UInt64 dw64TimeMS,
            GalvoZa.CImageInfo pPlate,
            GalvoZa.CImageInfo pPlateBin,
            GalvoZa.CImageInfo pBestSnapshot,
            GalvoZa.CImageInfo pLastSnapshot,
            GalvoZa.CImageInfo pBeginCapture,
            GalvoZa.CImageInfo pBestCapture,
            GalvoZa.CImageInfo pLastCapture)
        {
            // Only the one result flag and result type tested here are processed; any other pair
            // returns 1 without touching controlList.
            if (0xFFFF0601 != dwResultFlag)
            {
                return 1;
            }
            if (0xFFFF0301 != dwResultType)
            {
                return 1;
            }

            //判断此相机是否出口相机，如果是，就不接收此识别车牌
            int nCamearID = pUserData.ToInt32();

            //如果是入口，才执行识别
            if (nCamearID >= 0 && controlList[nCamearID].controlType == 0)
            {
                // The colour starts as 蓝色 and is replaced further down from the plate's first
                // character when a usable plate is present.
                GalvoZa.ResultData oHvResult = new GalvoZa.ResultData();
                oHvResult.dwResultFlag = dwResultFlag;
                oHvResult.dwResultType = dwResultType;
                oHvResult.dwCarID = dwCarID;
                oHvResult.dw64TimeMS = dw64TimeMS;
                oHvResult.pcPlateNo = pcPlateNo;//车牌
                oHvResult.pcPlateNoColor = "蓝色";//颜色
                Park_charge.logs.RunLog.Save("车牌相机：" + controlList[nCamearID].cCameraIP + " |车牌和颜色：" + pcPlateNo);

                string UTF8_AppendInfo = string.Empty;

                try
                {
                    // The SDK converts pcAppendInfo into a 10 KiB buffer. The decoded string keeps
                    // the buffer's trailing NULs and has its first character dropped. Any failure,
                    // including a null pcAppendInfo making GetBytes throw, leaves pcAppendInfo
                    // empty.
                    Byte[] szUTF8_MgStr = new Byte[1024 * 10];
                    Int32 iBufferLen = 1024 * 10;
                    GalvoZa.HvDeviceSDK.HVAPIUTILS_ParsePlateXmlStringEx(System.Text.Encoding.Default.GetBytes(pcAppendInfo), szUTF8_MgStr, iBufferLen);

                    UTF8_AppendInfo = System.Text.Encoding.Default.GetString(szUTF8_MgStr);
                    oHvResult.pcAppendInfo = UTF8_AppendInfo.Substring(1, UTF8_AppendInfo.Length - 1);
                    szUTF8_MgStr = null;
                }
                catch (Exception)
                {
                    oHvResult.pcAppendInfo = string.Empty;
                }
                //判断是否加密
                //加密状态:已加密 加密状态:未加密
                if (!string.IsNullOrEmpty(oHvResult.pcAppendInfo) && oHvResult.pcAppendInfo.Contains("加密状态"))
                {
                    string encryptState = "";
                    try
                    {
                        // 加密状态: is five characters, so the offset lands just past the colon and
                        // the next three characters are read, for example 已加密 (encrypted) or 未加密
                        // (not encrypted). If fewer remain, Substring throws and encryptState
                        // stays empty, so no decryption happens.
                        encryptState = oHvResult.pcAppendInfo.Substring(oHvResult.pcAppendInfo.IndexOf("加密状态:") + 5, 3);
                    }
                    catch (Exception)
                    {

                    }
                    Console.WriteLine(encryptState);
                    Park_charge.logs.RunLog.Save("车牌相机：" + controlList[nCamearID].cCameraIP + " |加密状态：" + encryptState);
                    if ("已加密".Equals(encryptState))
                    {
                        if (!string.IsNullOrEmpty(pcPlateNo))
                        {
                            try
                            {
                                // If DecryptString throws, the encrypted text stays as the plate;
                                // only a null or empty result becomes 解密失败 (decryption failed).
                                oHvResult.pcPlateNo = XLTAesUtil.DecryptString(pcPlateNo);
                            }
                            catch (Exception)
                            {

                            }
                            Park_charge.logs.RunLog.Save("车牌相机：" + controlList[nCamearID].cCameraIP + " |加密车牌：" + pcPlateNo + " |解密车牌：" + oHvResult.pcPlateNo);
                            if (string.IsNullOrEmpty(oHvResult.pcPlateNo))
                            {
                                oHvResult.pcPlateNo = "解密失败";
                            }
                        }
                    }
                }

                //这里修改信路通的车牌截取时的问题 例如车牌前是带了一个颜色的 就会导致车牌异常
                if (!string.IsNullOrEmpty(oHvResult.pcPlateNo) && !"解密失败".Equals(oHvResult.pcPlateNo))
                {
                    // Any plate containing 无车牌 or 无牌车 is normalised to 无牌车 with colour 蓝色.
                    if (oHvResult.pcPlateNo.IndexOf("无车牌") > -1 || oHvResult.pcPlateNo.IndexOf("无牌车") > -1)
                    {
                        oHvResult.pcPlateNo = "无牌车";
                        oHvResult.pcPlateNoColor = "蓝色";
                    }
                    else
                    {
                        try
                        {
                            int ilength = oHvResult.pcPlateNo.Length;
                            // Example: 蓝AB123 gives colour 蓝色 and plate AB123, while a
                            // one-character plate leaves an empty plate. Empty plates and 解密失败
                            // skip this whole step and keep 蓝色.
                            oHvResult.pcPlateNoColor = oHvResult.pcPlateNo.Substring(0, 1) + "色";
                            oHvResult.pcPlateNo = oHvResult.pcPlateNo.Substring(1, ilength - 1);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                //保存图片
                string strPicUrl = GetFileUrl(false, oHvResult.pcPlateNo, controlList[nCamearID].cCameraIP);
                #region 获取信路通抓拍图片
                // 绑定相机图片缓存
                try
                {
                    // Only the last snapshot is kept. It is used when fHasData is 1 and the length
                    // is nonzero, copied into a managed array on oHvResult, and written to
                    // strPicUrl.
                    if (pLastSnapshot.fHasData == 0x00000001 &&
                        pLastSnapshot.dwDataLen != 0)
                    {
                        oHvResult.pLastSnapshot = new GalvoZa.ResultImage();
                        oHvResult.pLastSnapshot.dw64TimeMS = pLastSnapshot.dw64TimeMS;
                        oHvResult.pLastSnapshot.dwDataLen = pLastSnapshot.dwDataLen;
                        oHvResult.pLastSnapshot.wHeight = pLastSnapshot.wHeight;
                        oHvResult.pLastSnapshot.wWidth = pLastSnapshot.wWidth;
                        oHvResult.pLastSnapshot.wImgType = pLastSnapshot.wImgType;

                        oHvResult.pLastSnapshot.pbData = new byte[pLastSnapshot.dwDataLen];
                        Marshal.Copy(pLastSnapshot.pbData, oHvResult.pLastSnapshot.pbData, 0, (int)pLastSnapshot.dwDataLen);
                        try
                        {
                            FileStream fs = new FileStream(strPicUrl, FileMode.Create, FileAccess.Write);
                            fs.Write(oHvResult.pLastSnapshot.pbData, 0, (int)pLastSnapshot.dwDataLen);
                            fs.Close();
                            fs.Dispose();
                        }
                        catch (Exception)
                        {

                        }

                        //显示图片
                        if (File.Exists(strPicUrl))
                        {
                            this.BeginInvoke(onShowImg, new object[] { controlList[nCamearID].cCameraIP, strPicUrl, 1, oHvResult.pcPlateNo });
                        }
                    }
                }
                catch (Exception)
                {
                    // A failure while copying leaves the result without a snapshot; the plate
                    // update below is still queued with the planned path.
                    oHvResult.pLastSnapshot = null;
                }

                #endregion

                int nConfidence = 100;//置信度
                // The camera key itself is the first value here, so the receiving handler needs no
                // IP lookup.
                this.BeginInvoke(xltUpdatePlateInfo, new object[] { nCamearID, controlList[nCamearID].cCameraIP, oHvResult.pcPlateNo, oHvResult.pcPlateNoColor, strPicUrl, nConfidence });

                oHvResult = null;
            }

            return 0;
        }
        /// <summary>
        /// 信路通抓拍
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strNum"></param>
        /// <param name="img1"></param>
        public void onXLTUpdatePlateInfo(int CameraIndex, string strIP, string strNum, string strColor, string img1, int nConfidence)
        {
            Park_charge.logs.RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor);

            // The index comes straight from the caller and is only checked for being non-negative,
            // not looked up in controlList; strIP is carried along for logging and the PlateInfo.
            if (CameraIndex >= 0)
            {
                PlateInfo oPlateInfo = new PlateInfo();
                oPlateInfo.VNumber = strNum;
                oPlateInfo.PlateColor = strColor;
                oPlateInfo.Index = CameraIndex;
                oPlateInfo.ImgUrl = img1;
                oPlateInfo.CameraIP = strIP;
                oPlateInfo.nConfidence = nConfidence;

                oPlateInfo.inWay = 1;
                Park_charge.logs.RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor + "|下标=" + CameraIndex + "|抓拍图片：" + img1 + "|置信度：" + nConfidence);
                ReceivePlate(oPlateInfo);
            }
        }
        #endregion


        /// <summary>
        /// 串口光栅下保存图片
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetPicUrlName(string str)
        {
            // Builds a path under ParkImgUrl\TempImage\ in a folder named by the current day
            // (yyyy-MM-dd), creating that folder if needed, but writes no file. The name is Temp,
            // then yyyyMMddHHmmssfff, then a random number from 0 to 9999, then an underscore, str
            // and .JPG; str is used as given, even when empty.
            string sPicDir = ParkConfig.ParkImgUrl + @"\TempImage\" + DateTime.Now.ToString("yyyy-MM-dd");
            if (!Directory.Exists(sPicDir))
            {
                Directory.CreateDirectory(sPicDir);
            }

            string picName = sPicDir + @"\" + "Temp" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(10000) + "_" + str;
            picName += ".JPG";
            return picName;
        }

        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="picData"></param>
        /// <param name="strIP"></param>
        /// <param name="strNumber"></param>
        /// <param name="bIsPlate"></param>
        /// <returns></returns>
        public string SaveImg(byte[] picData, string strIP, string strNumber, bool bIsPlate, uint nCapTime)
        {
            // syncSaveImg makes callers take turns, so the existence checks and the write for one
            // picture do not interleave with another thread's.
            lock (syncSaveImg)
            {
                // An empty number becomes 无车牌, a different text from the 无牌车 used by the camera
                // handlers, and it ends up in the file name.
                if (string.IsNullOrEmpty(strNumber))
                {
                    strNumber = "无车牌";
                }

                DateTime dTimeNow;
                // nCapTime 0 means the current time. Any other value counts seconds from the fixed
                // base time in the code, so 90 gives the base plus one minute thirty seconds. Both
                // the folder and the file name follow that time.
                if (nCapTime == 0)
                {
                    dTimeNow = DateTime.Now;
                }
                else
                {
                    dTimeNow = DateTime.Parse("1970-01-01 08:00:00").AddSeconds(nCapTime);
                }

                string sPicDir = ParkConfig.ParkImgUrl + @"\TempImage\" + dTimeNow.ToString("yyyy-MM-dd");
                if (!Directory.Exists(sPicDir))
                {
                    Directory.CreateDirectory(sPicDir);
                }

                string picName = sPicDir + @"\" + "Temp" + dTimeNow.ToString("yyyyMMddHHmmssfff") + new Random().Next(10000) + "_" + strNumber;
                if (bIsPlate)
                {
                    picName += "_plate";
                }
                picName += ".JPG";

                // The random part makes a clash rare. On a clash, names without Temp or
                // milliseconds are tried, as yyyyMMddHHmmss, the number, an optional _plate and a
                // counter from _1 to _10. If all ten exist, the loop stops at _10 and
                // FileMode.Create overwrites that file.
                if (File.Exists(picName))
                {
                    int iCount = 1;
                    while (true)
                    {
                        if (iCount > 10)
                        {
                            break;
                        }

                        picName = sPicDir + @"\" + dTimeNow.ToString("yyyyMMddHHmmss") + "_" + strNumber;
                        if (bIsPlate)
                        {
                            picName += "_plate";
                        }
                        picName = picName + "_" + iCount.ToString() + ".JPG";
                        if (!File.Exists(picName))
                        {
                            break;
                        }
                        iCount++;
                    }
                }

                try
                {
                    FileStream fs = new FileStream(picName, FileMode.Create, FileAccess.Write);
                    BinaryWriter w = new BinaryWriter(fs);
                    // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix; a
                    // null picData throws, and the catch logs it.
                    w.Write(picData);

                    w.Close();
                    w.Dispose();
                    fs.Close();
                    fs.Dispose();
                }
                catch (Exception ex)
                {
                    Log.Error("图片保存错误|图片：" + picName + "|异常：" + ex.Message);
                }

                // The preview kind follows bIsPlate: 1 for a capture picture, 2 for a plate
                // picture. The path is returned whether or not the write succeeded.
                if (!bIsPlate)
                {
                    if (File.Exists(picName))
                    {
                        this.BeginInvoke(onShowImg, new object[] { strIP, picName, 1, strNumber });
                    }
                    else
                    {
                        Park_common.logs.Log.Error("图片保存错误|车牌抓拍图片：" + picName + "|本地找不到");
                    }
                }
                else
                {
                    if (File.Exists(picName))
                    {
                        this.BeginInvoke(onShowImg, new object[] { strIP, picName, 2, strNumber });
                    }
                    else
                    {
                        Park_common.logs.Log.Error("图片保存错误|车牌特征图片：" + picName + "|本地找不到");
                    }
                }
                return picName;

            }
        }
        /// <summary>
        /// Queues onShowGateState on the UI thread with the camera index and gate type, so it can
        /// be called from any thread; it returns before the form has updated.
        /// </summary>
        private void ShowGateStateForm(int index, int gateType)
        {
            this.BeginInvoke(onShowGateState, new object[] { index, gateType });
        }
    }
}
