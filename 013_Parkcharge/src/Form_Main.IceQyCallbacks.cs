/*
 * Receives callbacks from the plate-recognition camera SDKs. These deliver plate results with
 * images, raw serial-port data, and IO input changes; the code turns them into form state and UI
 * updates. Native buffers are copied into managed arrays. Images are written to disk. Results are
 * posted to the UI thread with BeginInvoke on form delegates such as updatePlateInfo,
 * qyUpdatePlateInfo, onShowImg, onShowGateState and onReceiveSerialPort. IO callbacks write the
 * channel's IOStr, gateType, DiGanFlag and BrakeID in controlList, which other channels and other
 * form code also read. From that state they log brake operations, open the gate through
 * ThreadShutDown.OpenGate on loop triggers, and raise MyDelegate.onReceiveGate. The channel index
 * comes from the SDK user-data pointer or from a lookup of the device handle in QYHandles.
 */
using Newtonsoft.Json;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GallaRo;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.unit;
using Park_charge_dao.other;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Park_LargeBtn;
using Park_ViewPanel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// 车牌识别回调处理
        /// </summary>
        /// <param name="bstrIP">相机IP</param>
        /// <param name="bstrNumber">返回识别的车牌号码</param>
        /// <param name="bstrColor">返回识别的车牌颜色</param>
        /// <param name="vPicData">返回全景图像，识别成功时才返回图像</param>
        /// <param name="nPicLen">返回图像的长度</param>
        /// <param name="vCloseUpPicData">返回特写图像，识别成功时才返回图像</param>
        /// <param name="nCloseUpPicLen">返回图像的长度</param>
        /// <param name="nSpeed">过车速度 </param>
        /// <param name="nVehicleType">返回车辆类型</param>
        /// <param name="nReserved1">预留参数1</param>
        /// <param name="nReserved2">预留参数2</param>
        /// <param name="fPlateConfidence">返回车牌的识别可信度</param>
        /// <param name="nVehicleColor">返回车辆的颜色</param>
        /// <param name="nPlateType">车牌类型</param>
        /// <param name="nVehicleDir">车辆方向</param>
        /// <param name="nAlarmType">返回报警状态</param>
        /// <param name="nCapTime">返回抓拍时间， 精确到秒</param>
        public void on_plate(string bstrIP, string bstrNumber, string bstrColor, IntPtr vPicData, uint nPicLen, IntPtr vCloseUpPicData,
            uint nCloseUpPicLen, short nSpeed, short nVehicleType, short nReserved1, short nReserved2, float fPlateConfidence,
            uint nVehicleColor, uint nPlateType, uint nVehicleDir, uint nAlarmType, uint nCapTime, int index, uint u32ResultHigh, uint u32ResultLow)
        {
            // The pointer to the extended ICE_VDC_PICTRUE_INFO_S result arrives as two 32-bit
            // halves and is rebuilt as high shifted left by 32 plus low; for example high 0x1 and
            // low 0x2000 give 0x100002000. In a 32-bit process, constructing an IntPtr from an
            // Int64 above the 32-bit range throws OverflowException.
            UInt64 ResultHigh32 = Convert.ToUInt64(u32ResultHigh);
            UInt64 ResultLow32 = Convert.ToUInt64(u32ResultLow);
            UInt64 ResultTemp = (ResultHigh32 << 32) + ResultLow32;
            IntPtr strIntPtr = new IntPtr((Int64)ResultTemp);
            string filePath = "";
            // A panorama image is saved only when a length is reported. The bytes are first copied
            // into a managed array of exactly nPicLen bytes, so SaveImg works on managed data and
            // not on the native pointer. filePath stays empty when there is no image.
            if (nPicLen != 0)
            {
                IntPtr p = vPicData;
                Byte[] bytes = new Byte[nPicLen];
                Marshal.Copy(p, bytes, 0, bytes.Length);

                if (vdcInfo.pstVbrResult != IntPtr.Zero)
                {
                    filePath = SaveImg(bytes, bstrIP, bstrNumber, false, nCapTime);
                }
                else
                {
                    filePath = SaveImg(bytes, bstrIP, bstrNumber, false, nCapTime);
                }
            }
            // The float confidence is truncated toward zero by the cast, so 87.9 becomes 87.
            int iVehicleConfidence = (int)fPlateConfidence;

            // When the rebuilt pointer is non-zero, the extended result is read into the vdcInfo
            // field. That field keeps the value after the callback, so later calls see the last
            // structure read.
            if (strIntPtr != IntPtr.Zero)
            {
                vdcInfo = (ICE_VDC_PICTRUE_INFO_S)Marshal.PtrToStructure(strIntPtr, typeof(ICE_VDC_PICTRUE_INFO_S));
                if (vdcInfo.pstVbrResult != IntPtr.Zero)
                {
                    vbrResult = (ICE_VBR_RESULT_S)Marshal.PtrToStructure(vdcInfo.pstVbrResult, typeof(ICE_VBR_RESULT_S));
                    // A missing vehicle brand name is replaced by "未知" so the UI always receives
                    // text when the brand result pointer is set.
                    if (vbrResult.szLogName.Length == 0) vbrResult.szLogName = "未知";
                    // The twelve arguments must stay in the order of the updatePlateInfo
                    // delegate's parameters, because BeginInvoke binds the object array by
                    // position. BeginInvoke returns at once and the UI update runs later on the
                    // form's thread.
                    this.BeginInvoke(updatePlateInfo, new object[] { filePath, bstrIP, bstrNumber, bstrColor, nVehicleColor, nAlarmType, nVehicleType, nCapTime, index, vbrResult.szLogName, vdcInfo.stPlateInfo.stPlateRect, iVehicleConfidence });
                }
                else
                {
                    this.BeginInvoke(updatePlateInfo, new object[] { filePath, bstrIP, bstrNumber, bstrColor, nVehicleColor, nAlarmType, nVehicleType, nCapTime, index, "", vdcInfo.stPlateInfo.stPlateRect, iVehicleConfidence });
                }
            }
            else
            {
                // Without extended data the plate rectangle slot receives null, and the brand name
                // is an empty string.
                this.BeginInvoke(updatePlateInfo, new object[] { filePath, bstrIP, bstrNumber, bstrColor, nVehicleColor, nAlarmType, nVehicleType, nCapTime, index, "", null, iVehicleConfidence });
            }
        }

        //通用后抓拍
        public void SDK_OnPastPlate(IntPtr pvParam, [In][MarshalAs(UnmanagedType.LPStr)] string pcIP,
                                           uint u32CapTime,
                                           [In][MarshalAs(UnmanagedType.LPStr)] string pcNumber,
                                           [In][MarshalAs(UnmanagedType.LPStr)] string pcColor,
                                           IntPtr pcPicData, uint u32PicLen,
                                           IntPtr pcCloseUpPicData, uint u32CloseUpPicLen,
                                           Int16 s16PlatePosLeft, Int16 s16PlatePosTop,
                                           Int16 s16PlatePosRight, Int16 s16PlatePosBottom,
                                           Single fPlateConfidence,
                                           uint u32VehicleColor,
                                           uint u32PlateType,
                                           uint u32VehicleDir,
                                           uint u32AlarmType,
                                           uint u32Reserved1,
                                           uint u32Reserved2,
                                           uint u32Reserved3,
                                           uint u32Reserved4)
        {
            // The SDK user-data pointer is cast straight to an int and used as the channel index
            // into controlList.
            int index = (int)pvParam;
            // Arguments are forwarded by position. The four plate-position shorts fill on_plate's
            // nSpeed, nVehicleType, nReserved1 and nReserved2 slots, and u32Reserved2 and
            // u32Reserved3 become the high and low halves of the extended-result pointer.
            on_plate(pcIP, pcNumber, pcColor, pcPicData, u32PicLen, pcCloseUpPicData, u32CloseUpPicLen, s16PlatePosLeft, s16PlatePosTop,
                s16PlatePosRight, s16PlatePosBottom, fPlateConfidence, u32VehicleColor, u32PlateType, u32VehicleDir, u32AlarmType, u32CapTime, index, u32Reserved2, u32Reserved3);
        }

        //华夏串口数据回调
        public void SDK_OnSerialPort(IntPtr pvParam, [In][MarshalAs(UnmanagedType.LPStr)] string pcIP, IntPtr pcData, uint u32Len)
        {
            // The serial payload of u32Len bytes is copied out of the native buffer before the
            // data is formatted.
            int index = (int)pvParam;
            IntPtr p = pcData;
            Byte[] bytes = new Byte[(int)u32Len];
            Marshal.Copy(p, bytes, 0, bytes.Length);

            //ICE_VC_CODE2
            String dataStr = BitConverter.ToString(bytes);
            // BitConverter produces dash-separated hex pairs; replacing the dashes yields a
            // space-separated form, so bytes 0x0A and 0xFF become "0A FF".
            dataStr = dataStr.Replace("-", " ");
            this.BeginInvoke(onReceiveSerialPort, new object[] { dataStr, pcIP });
        }

        //IO回调
        public void SDK_OnIOEvent(IntPtr pvParam, [In][MarshalAs(UnmanagedType.LPStr)] string pcIP, uint u32EventType,
                                 uint u32IOData1, uint u32IOData2, uint u32IOData3, uint u32IOData4)
        {
            // Every IO event is logged, but only event type 0 is processed further.
            HLog.Save(pcIP + " IO回调 u32EventType=" + u32EventType);
            if (u32EventType == 0)
            {
                int index = (int)pvParam;
                if (controlList.ContainsKey(index))
                {
                    // IOStr joins the decimal text of the four IO values; values 1, 0, 1, 1 give
                    // "1011". The later checks compare this exact string, so a value above 9
                    // produces a longer string that matches none of them.
                    controlList[index].IOStr = u32IOData1.ToString() + u32IOData2.ToString() + u32IOData3.ToString() + u32IOData4.ToString();
                    HLog.Save(controlList[index].cCameraIP + " IO变化：" + controlList[index].IOStr);

                    //开关闸压车检测
                    controlList[index].gateType = "1011".Equals(controlList[index].IOStr) ? 1 : 0;
                    RunLog.Save(controlList[index].cCameraIP + " 监控开闸信号：" + (controlList[index].gateType == 1 ? "开闸" : "关闸"));

                    // The gate-state UI update is skipped when gateTypeList already holds this
                    // channel with the same gateType, so a repeat of the recorded state is not
                    // shown again. A null list or a missing key lets the update through.
                    if (ParkConfig.ParkCameraListeningOpenGate == 1)
                    {
                        bool checkNext = true;
                        if (gateTypeList != null)
                        {
                            if (gateTypeList.ContainsKey(index))
                            {
                                int firstGateType = gateTypeList[index];
                                if (firstGateType == controlList[index].gateType)
                                {
                                    checkNext = false;
                                }
                            }
                        }
                        if (checkNext)
                        {
                            this.BeginInvoke(onShowGateState, new object[] { index, controlList[index].gateType });
                        }
                    }
                    // For "1111" the event stops here, so no loop handling, shared-gate check,
                    // brake logging or remote-open notification runs.
                    if ("1111".Equals(controlList[index].IOStr))
                    {
                        return;
                    }
                    //地感开闸
                    if (ParkConfig.ParkCameraListeningDiGan == 1 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                    {
                        // The loop flag is true for "0111" or "1011". The gate is then opened only
                        // when the channel's cIOType matches the option that is enabled: type 2
                        // goes with ParkTemp_noPlateDiGanOpen and type 1 with
                        // ParkTemp_noPlateDiGanOpenInPark.
                        controlList[index].DiGanFlag = ("0111".Equals(controlList[index].IOStr) || "1011".Equals(controlList[index].IOStr));
                        if (controlList[index].cIOType == 2 && controlList[index].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                        {
                            ThreadShutDown.OpenGate(index);
                        }
                        else if (controlList[index].cIOType == 1 && controlList[index].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                        {
                            ThreadShutDown.OpenGate(index);
                        }
                    }
                    // In shared-gate mode, another channel with the same cNumber2 is looked up.
                    // The loop reads controlList[i] for i from 0 to Count-1, so it relies on the
                    // keys being consecutive from zero.
                    if (ParkConfig.ParkOneGate == 1)
                    {
                        int gateIndex = -1;
                        for (int i = 0; i < controlList.Count; i++)
                        {
                            if (controlList[i].cNumber2 == controlList[index].cNumber2 && index != i)
                            {
                                gateIndex = i;
                                break;
                            }
                        }

                        // If the partner channel has BrakeID 1, this change is attributed to the
                        // partner. The partner's marker is cleared and the rest of the handling is
                        // skipped for this channel.
                        if (gateIndex >= 0)
                        {
                            if (controlList[gateIndex].BrakeID == 1)
                            {
                                HLog.Save(controlList[index].cCameraIP + "|检测到是另一个通道开闸，此通道不处理状态");
                                controlList[gateIndex].BrakeID = 0;
                                return;
                            }
                        }
                    }

                    // BrakeID is used as a small state value. Above 1 it is passed to
                    // UpdateBrakeOpLog as the id of a pending brake record; 1 is the shared-gate
                    // marker; 0 means nothing is pending.
                    int nType = 0;
                    if (controlList[index].BrakeID > 0)
                    {
                        // For a pending record, nType is 1 when the pattern is "1011" and 2
                        // otherwise. The record is updated only when gate listening is on. BrakeID
                        // is then reset to 0, or to 1 in shared-gate mode so the partner channel
                        // ignores its own matching signal.
                        if (controlList[index].BrakeID > 1)
                        {
                            if ("1011".Equals(controlList[index].IOStr))
                            {
                                nType = 1;
                            }
                            else
                            {
                                nType = 2;
                            }
                            if (ParkConfig.ParkCameraListeningOpenGate == 1)
                            {
                                OtherDao.UpdateBrakeOpLog(controlList[index].BrakeID, nType, controlList[index].IOStr);
                            }
                            controlList[index].BrakeID = 0;
                            if (ParkConfig.ParkOneGate == 1)
                            {
                                //一道闸
                                controlList[index].BrakeID = 1;
                            }
                        }
                        else
                        {
                            // A lone shared-gate marker on this channel is simply cleared.
                            controlList[index].BrakeID = 0;
                        }
                    }
                    else
                    {
                        //一道闸
                        if (ParkConfig.ParkOneGate == 1)
                        {
                            // With nothing pending, shared-gate mode sets the marker so the
                            // partner channel skips the same physical opening.
                            controlList[index].BrakeID = 1;
                        }
                        //如果触发开关闸信号
                        if (ParkConfig.ParkCameraListeningOpenGate == 1)
                        {
                            // An opening ("1011") with no pending record is logged as an abnormal
                            // opening with nType 3. It uses a fresh capture from ICECapture and
                            // the current user name.
                            if ("1011".Equals(controlList[index].IOStr))
                            {
                                nType = 3;
                                string picUrlId = ICECapture(index);
                                OtherDao.SaveBrakeOpLog(controlList[index], EnumUtil.TPARK_BREAK_TYPE.TPARK_YK_BTN.ToString(), "异常开闸信号", user.userName, picUrlId, 0, nType, controlList[index].IOStr);

                                // When the JieKou82 upload is enabled, a body snapshot is also
                                // taken from the channel's monitorIP. The picture path is sent
                                // only when GetPic returns "成功"; otherwise an empty path is
                                // uploaded.
                                if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
                                {
                                    var picPath = GetPicUrlName("无牌车");
                                    var picRes = unit.HKConUtil.GetPic(controlList[index].monitorIP, picPath);
                                    NetWorkLog.Save("遥控器开闸|抓拍车身照片：" + picPath + "|抓拍结果：" + picRes);
                                    if (!"成功".Equals(picRes))
                                    {
                                        picPath = "";
                                    }
                                    var ss = otherPay.定制项目._2023.接口82_安阳市台账上传.DingZhi_JieKou82_Upload.UploadInOutData2(picUrlId, picPath, controlList[index].cNumber + "", controlList[index].cIOType, 0);
                                }
                            }
                        }
                    }

                    // Listeners on MyDelegate.onReceiveGate are notified only for the "1011"
                    // pattern, and only when one of the three click or auto in/out listening
                    // options is on. The null-conditional call does nothing when no handler is
                    // attached.
                    if (ParkConfig.ParkCameraListeningClickOK == 1 || ParkConfig.ParkCameraListeningPayFormClickOK == 1 || ParkConfig.ParkCameraListeningAutoInOut == 1)
                    {
                        if ("1011".Equals(controlList[index].IOStr))
                        {
                            RunLog.Save(controlList[index].cCameraIP + " 监测到遥控开闸信号");
                            MyDelegate.onReceiveGate?.Invoke(index);
                        }
                    }
                }
            }
        }

        //设备事件
        public void DeviceEvent(string strIP, uint nType, uint ndata1, uint ndata2, uint ndata3, uint ndata4, int nFlag, int road)
        {
        }

        #region 千易相机抓拍

        /// <summary>
        /// 更新车牌显示状态
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strNum"></param>
        /// <param name="strColor"></param>
        /// <param name="img1"></param>
        /// <param name="nConfidence"></param>
        public void onQYUpdatePlateInfo(string strIP, string strNum, string strColor, string img1, int nConfidence)
        {
            // The SDK reports only an IP, so the channel is found by the first controlList entry
            // whose cCameraIP equals strIP. An unknown IP leaves index at -1 and the plate is
            // dropped after this log line.
            RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor);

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
                // The plate is wrapped as a PlateInfo with inWay fixed at 1 and handed to
                // ReceivePlate, which continues the normal plate handling for this channel.
                PlateInfo item = new PlateInfo();
                item.VNumber = strNum;
                item.PlateColor = strColor;
                item.Index = index;
                item.ImgUrl = img1;
                item.CameraIP = strIP;
                item.nConfidence = nConfidence;
                item.inWay = 1;

                RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor + "|下标=" + index + "|抓拍图片：" + img1 + "|置信度：" + nConfidence);
                ReceivePlate(item);
            }
        }
        
        /// <summary>
        /// Runs on the SDK's thread. The channel is found by matching tHandle in QYHandles.
        /// Processing continues only for channels with controlType 0, and only for results whose
        /// ucViolateCode is 0.
        /// </summary>
        private int FGetImageCB2(int tHandle, uint uiImageId, ref QYNetSDK.T_ImageUserInfo2 tImageInfo, ref QYNetSDK.T_PicInfo tPicInfo)
        {
            try
            {
                // The loop bound is VcSerialHandles.Length while the array read is QYHandles, so
                // both arrays are expected to be indexed by the same channel numbers.
                int index = -1;
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        index = i;
                        break;
                    }
                }
                if (index >= 0 && controlList[index].controlType == 0)
                {
                    // The plate text is decoded from a fixed-size byte field with
                    // Encoding.Default, and the NUL padding is removed.
                    if (tImageInfo.ucViolateCode == 0)
                    {
                        //车牌号
                        string strLprNum = Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");
                        //颜色
                        string strLprColor = "蓝色";
                        // Colour codes 0 to 3, 5 and 6 map to names. Code 4 and any other value
                        // map to "未识别", so the initial "蓝色" is always overwritten.
                        switch (tImageInfo.ucPlateColor)
                        {
                            case 0://蓝色
                                strLprColor = "蓝色";
                                break;
                            case 1://黄色
                                strLprColor = "黄色";
                                break;
                            case 2://白色
                                strLprColor = "白色";
                                break;
                            case 3://黑色
                                strLprColor = "黑色";
                                break;
                            case 5://绿色
                                strLprColor = "绿色";
                                break;
                            case 6://黄绿
                                strLprColor = "黄绿";
                                break;
                            default:
                                strLprColor = "未识别";
                                break;
                        }

                        // The file name is built before the image is known to exist, so the UI
                        // receives a path even when no panorama was delivered.
                        string fileName = GetFileUrl(false, strLprNum, controlList[index].cCameraIP);

                        // A write failure is ignored, and the callback still posts the plate
                        // result with the intended file name.
                        if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                        {
                            try
                            {
                                byte[] tempBuffer = new byte[tPicInfo.uiPanoramaPicLen];
                                Marshal.Copy(tPicInfo.ptPanoramaPicBuff, tempBuffer, 0, (int)tPicInfo.uiPanoramaPicLen);

                                FileStream fileWriter = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                                fileWriter.Write(tempBuffer, 0, (int)tPicInfo.uiPanoramaPicLen);


                                fileWriter.Close();
                                fileWriter.Dispose();
                            }
                            catch (Exception eex)
                            {

                            }
                        }

                        // ucScore is used directly as the confidence value passed to the UI.
                        int iVehicleConfidence = tImageInfo.ucScore;

                        // Both UI updates are queued with BeginInvoke, so the callback returns
                        // without waiting for the form.
                        this.BeginInvoke(qyUpdatePlateInfo, new object[] { controlList[index].cCameraIP, strLprNum, strLprColor, fileName, iVehicleConfidence });

                        // The image display is queued only when a file is present at that path.
                        if (File.Exists(fileName))
                        {
                            this.BeginInvoke(onShowImg, new object[] { controlList[index].cCameraIP, fileName, 1, strLprNum });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, and 0 is still returned to the SDK.
                RunLog.Save("车牌回调异常：" + ex.Message);
            }

            return 0;
        }

        /// <summary>
        /// Same flow as FGetImageCB2 but for the QYNetSDK2 structures, with one difference: the
        /// text "No Plate" is turned into "无牌车" before the colour mapping and the file naming.
        /// </summary>
        private int FGetImageCB22(int tHandle, uint uiImageId, ref QYNetSDK2.T_ImageUserInfo2 tImageInfo, ref QYNetSDK2.T_PicInfo tPicInfo)
        {
            try
            {
                int index = -1;
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        index = i;
                        break;
                    }
                }
                if (index >= 0 && controlList[index].controlType == 0)
                {
                    if (tImageInfo.ucViolateCode == 0)
                    {
                        //车牌号
                        string strLprNum = Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");
                        // The replacement happens before GetFileUrl, so the saved file name and
                        // the UI both use "无牌车".
                        if ("No Plate".Equals(strLprNum))
                        {
                            strLprNum = "无牌车";
                        }

                        //颜色
                        string strLprColor = "蓝色";
                        switch (tImageInfo.ucPlateColor)
                        {
                            case 0://蓝色
                                strLprColor = "蓝色";
                                break;
                            case 1://黄色
                                strLprColor = "黄色";
                                break;
                            case 2://白色
                                strLprColor = "白色";
                                break;
                            case 3://黑色
                                strLprColor = "黑色";
                                break;
                            case 5://绿色
                                strLprColor = "绿色";
                                break;
                            case 6://黄绿
                                strLprColor = "黄绿";
                                break;
                            default:
                                strLprColor = "未识别";
                                break;
                        }

                        string fileName = GetFileUrl(false, strLprNum, controlList[index].cCameraIP);

                        if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                        {
                            try
                            {
                                byte[] tempBuffer = new byte[tPicInfo.uiPanoramaPicLen];
                                Marshal.Copy(tPicInfo.ptPanoramaPicBuff, tempBuffer, 0, (int)tPicInfo.uiPanoramaPicLen);

                                FileStream fileWriter = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                                fileWriter.Write(tempBuffer, 0, (int)tPicInfo.uiPanoramaPicLen);


                                fileWriter.Close();
                                fileWriter.Dispose();
                            }
                            catch (Exception eex)
                            {

                            }
                        }

                        int iVehicleConfidence = tImageInfo.ucScore;

                        // The order of the arguments must match the qyUpdatePlateInfo delegate,
                        // which takes IP, plate, colour, image path and confidence.
                        this.BeginInvoke(qyUpdatePlateInfo, new object[] { controlList[index].cCameraIP, strLprNum, strLprColor, fileName, iVehicleConfidence });

                        if (File.Exists(fileName))
                        {
                            this.BeginInvoke(onShowImg, new object[] { controlList[index].cCameraIP, fileName, 1, strLprNum });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RunLog.Save("车牌回调异常：" + ex.Message);
            }

            return 0;
        }

        /// <summary>
        /// 千易开闸回调
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ucType"></param>
        /// <param name="ptMessage"></param>
        /// <param name="pUserData"></param>
        /// <returns></returns>
        private int FGetReportCBEx(int tHandle, byte ucType, IntPtr ptMessage, IntPtr pUserData)
        {
            // The lock on FGetReportCBEx_obj serializes report callbacks, so IO handling for
            // different cameras never interleaves its reads and writes of controlList here.
            lock (FGetReportCBEx_obj)
            {
                int index = -1;
                for (int i = 0; i < VcSerialHandles.Length; i++)
                {
                    if (QYHandles[i] == tHandle)
                    {
                        index = i;
                        break;
                    }
                }
                if (index >= 0 && controlList[index].controlType == 0)
                {
                    // A type 6 report is accepted without action when ParkCamera_A485Open is on.
                    // Only type 7 reports are decoded as IO state.
                    if (6 == ucType && ParkConfig.ParkCamera_A485Open == 1)
                    {
                    }
                    else if (7 == ucType)
                    {
                        // The IO state is read by copying exactly Marshal.SizeOf(T_IOStateRsp)
                        // bytes from ptMessage and converting them with BytesToStructByQY.
                        // ptMessage must therefore point to at least that many bytes.
                        QYNetSDK.T_IOStateRsp structIO;
                        structIO = new QYNetSDK.T_IOStateRsp();
                        Byte[] buffer = new Byte[System.Runtime.InteropServices.Marshal.SizeOf(structIO)];
                        System.Runtime.InteropServices.Marshal.Copy(ptMessage, buffer, 0, Marshal.SizeOf(structIO));
                        structIO = (QYNetSDK.T_IOStateRsp)BytesToStructByQY(buffer, structIO.GetType());
                        HLog.Save(controlList[index].cCameraIP + "|IO变化| IOIndex=" + structIO.ucIndex + "| IOState=" + structIO.ucLState);

                        // Here IOStr holds a single state digit and not the four-value pattern
                        // used by SDK_OnIOEvent, so the same open state is written as "0" instead
                        // of "1011".
                        controlList[index].IOStr = structIO.ucLState.ToString();
                        // Input 0 is treated as the gate signal, and gateType is 1 when its state
                        // is 0. Changes on any other input set gateType to 0. In both cases the
                        // same gateTypeList duplicate check decides whether the UI is refreshed.
                        if (structIO.ucIndex == 0)
                        {
                            //开关闸压车检测
                            controlList[index].gateType = "0".Equals(controlList[index].IOStr) ? 1 : 0;
                            RunLog.Save(controlList[index].cCameraIP + " 监控开闸信号：" + (controlList[index].gateType == 1 ? "开闸" : "关闸"));

                            if (ParkConfig.ParkCameraListeningOpenGate == 1)
                            {
                                bool checkNext = true;
                                if (gateTypeList != null)
                                {
                                    if (gateTypeList.ContainsKey(index))
                                    {
                                        int firstGateType = gateTypeList[index];
                                        if (firstGateType == controlList[index].gateType)
                                        {
                                            checkNext = false;
                                        }
                                    }
                                }
                                if (checkNext)
                                {
                                    this.BeginInvoke(onShowGateState, new object[] { index, controlList[index].gateType });
                                }
                            }
                        }
                        else
                        {
                            //开关闸压车检测
                            controlList[index].gateType = 0;
                            RunLog.Save(controlList[index].cCameraIP + " 监控开闸信号：" + (controlList[index].gateType == 1 ? "开闸" : "关闸"));

                            if (ParkConfig.ParkCameraListeningOpenGate == 1)
                            {
                                bool checkNext = true;
                                if (gateTypeList != null)
                                {
                                    if (gateTypeList.ContainsKey(index))
                                    {
                                        int firstGateType = gateTypeList[index];
                                        if (firstGateType == controlList[index].gateType)
                                        {
                                            checkNext = false;
                                        }
                                    }
                                }
                                if (checkNext)
                                {
                                    this.BeginInvoke(onShowGateState, new object[] { index, controlList[index].gateType });
                                }
                            }
                        }
                        // Brake tracking, the remote-open notification and the loop check run only
                        // for input 0. Input 1 is handled separately below, and other inputs do
                        // nothing further.
                        if (structIO.ucIndex == 0)
                        {
                            if (ParkConfig.ParkOneGate == 1)
                            {
                                // This shared-gate partner search matches the one in
                                // SDK_OnIOEvent. Returning 0 inside the lock releases it normally.
                                int gateIndex = -1;
                                for (int i = 0; i < controlList.Count; i++)
                                {
                                    if (controlList[i].cNumber2 == controlList[index].cNumber2 && index != i)
                                    {
                                        gateIndex = i;
                                        break;
                                    }
                                }

                                if (gateIndex >= 0)
                                {
                                    if (controlList[gateIndex].BrakeID == 1)
                                    {
                                        HLog.Save(controlList[index].cCameraIP + "|检测到是另一个通道开闸，此通道不处理状态");
                                        controlList[gateIndex].BrakeID = 0;
                                        return 0;
                                    }
                                }
                            }

                            // The BrakeID states mirror SDK_OnIOEvent, with "0" as the open test:
                            // a pending record gets nType 1 for "0" and 2 otherwise.
                            int nType = 0;
                            if (controlList[index].BrakeID > 0)
                            {
                                if (controlList[index].BrakeID > 1)
                                {
                                    if ("0".Equals(controlList[index].IOStr))
                                    {
                                        nType = 1;
                                    }
                                    else
                                    {
                                        nType = 2;
                                    }
                                    if (ParkConfig.ParkCameraListeningOpenGate == 1)
                                    {
                                        OtherDao.UpdateBrakeOpLog(controlList[index].BrakeID, nType, controlList[index].IOStr);
                                    }
                                    controlList[index].BrakeID = 0;

                                    if (ParkConfig.ParkOneGate == 1)
                                    {
                                        //一道闸
                                        controlList[index].BrakeID = 1;
                                        HLog.Save(controlList[index].cCameraIP + "|共用道闸时，仅处理第一个开闸信号");
                                    }
                                }
                                else
                                {
                                    controlList[index].BrakeID = 0;
                                    HLog.Save(controlList[index].cCameraIP + "|共用道闸时，第二台道闸开闸信号置为0");
                                }
                            }
                            else
                            {
                                //一道闸
                                if (ParkConfig.ParkOneGate == 1)
                                {
                                    // With nothing pending, shared-gate mode marks this channel so
                                    // the partner ignores the same opening. A "0" state is then
                                    // logged as an abnormal opening with nType 3.
                                    controlList[index].BrakeID = 1;
                                    HLog.Save(controlList[index].cCameraIP + "|共用道闸时，仅处理第一个开闸信号");
                                }
                                //如果触发开关闸信号
                                if (ParkConfig.ParkCameraListeningOpenGate == 1)
                                {
                                    if ("0".Equals(controlList[index].IOStr))
                                    {
                                        HLog.Save(controlList[index].cCameraIP + "|异常开闸信号");
                                        nType = 3;
                                        string picUrlId = ICECapture(index);
                                        OtherDao.SaveBrakeOpLog(controlList[index], EnumUtil.TPARK_BREAK_TYPE.TPARK_YK_BTN.ToString(), "异常开闸信号", user.userName, picUrlId, 0, nType, controlList[index].IOStr);

                                        // The JieKou82 snapshot and upload follow the same rule as
                                        // in SDK_OnIOEvent: the path is blanked unless GetPic
                                        // reports "成功".
                                        if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
                                        {
                                            var picPath = GetPicUrlName("无牌车");
                                            var picRes = unit.HKConUtil.GetPic(controlList[index].monitorIP, picPath);
                                            NetWorkLog.Save("遥控器开闸|抓拍车身照片：" + picPath + "|抓拍结果：" + picRes);
                                            if (!"成功".Equals(picRes))
                                            {
                                                picPath = "";
                                            }
                                            var ss = otherPay.定制项目._2023.接口82_安阳市台账上传.DingZhi_JieKou82_Upload.UploadInOutData2(picUrlId, picPath, controlList[index].cNumber + "", controlList[index].cIOType, 0);
                                        }
                                    }
                                }
                            }


                            // IOStr is cleared once the brake log has used it, so the steps below
                            // no longer see the state digit.
                            controlList[index].IOStr = "";

                            // Unlike SDK_OnIOEvent, the notification here does not check the state
                            // value; any input-0 change raises onReceiveGate when one of the
                            // listening options is on.
                            if (ParkConfig.ParkCameraListeningClickOK == 1 || ParkConfig.ParkCameraListeningPayFormClickOK == 1 || ParkConfig.ParkCameraListeningAutoInOut == 1)
                            {
                                RunLog.Save(controlList[index].cCameraIP + " 监测到遥控开闸信号");
                                MyDelegate.onReceiveGate?.Invoke(index);
                            }


                            //地感监控
                            if (ParkConfig.ParkCameraListeningDiGan == 1 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                            {
                                controlList[index].DiGanFlag = ("0".Equals(controlList[index].IOStr));
                                RunLog.Save(controlList[index].cCameraIP + " 监控地感信号：" + (controlList[index].DiGanFlag ? "已触发地感" : "未触发地感"));
                                if (controlList[index].cIOType == 2 && controlList[index].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                                {
                                    ThreadShutDown.OpenGate(index);
                                }
                                else if (controlList[index].cIOType == 1 && controlList[index].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                                {
                                    ThreadShutDown.OpenGate(index);
                                }
                            }

                        }
                        else if (structIO.ucIndex == 1)
                        {
                            // Input 1 is treated as the loop sensor and counts as triggered when
                            // its state is "0". A trigger clears any pending BrakeID, so a later
                            // gate change on this channel is not matched to an earlier record.
                            controlList[index].DiGanFlag = ("0".Equals(controlList[index].IOStr));
                            RunLog.Save(controlList[index].cCameraIP + " 监控地感信号：" + (controlList[index].DiGanFlag ? "已触发地感" : "未触发地感"));
                            if (controlList[index].DiGanFlag)
                            {
                                if (controlList[index].BrakeID > 0)
                                {
                                    controlList[index].BrakeID = 0;
                                }
                            }
                            //地感监控
                            if (ParkConfig.ParkCameraListeningDiGan == 1 || ParkConfig.ParkTemp_noPlateDiGanOpen > 0 || ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                            {
                                // The loop-triggered opening follows the same cIOType and option
                                // pairing as the other handlers.
                                if (controlList[index].cIOType == 2 && controlList[index].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                                {
                                    ThreadShutDown.OpenGate(index);
                                }
                                else if (controlList[index].cIOType == 1 && controlList[index].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                                {
                                    ThreadShutDown.OpenGate(index);
                                }
                            }
                        }
                    }
                }
                // 0 is returned for every report, including an unknown handle or an unhandled
                // report type.
                return 0;
            }

        }

        #endregion
    }
}
