/*
 * Turns callbacks from the camera SDKs into lane state changes and plate events for the main form.
 * OnIOStateRECV updates the controlList entry named by its user-data index (IOStr, gateType,
 * DiGanFlag, BrakeID), which can open the gate, write or update brake-operation logs and raise
 * onReceiveGate. OnPlateResult and OnPlateResult_C3 run on SDK threads: they match the device IP
 * to a controlList key, optionally AES-decrypt the plate, save images through GetFileUrl, and hand
 * the result to the UI thread with BeginInvoke. onVzPlateInfo, onVzPlateInfo_C3 and onPlateInfo
 * accept those plate records, build a PlateInfo and pass it to ReceivePlate.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Park_common.logs;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Park_charge.otherPay.定制项目._2023.接口82_安阳市台账上传;
using Park_cameraSDK.CaltaVik;
using static Park_cameraSDK.CaltaVik.VzClientSDK;
using static Park_cameraSDK.CaltaVik.VzClientSDK_C3;
using Park_cameraSDK.ValvaRio;
namespace Park_charge
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// pUserData carries the controlList index of the lane. Channel 0 drives the ground-loop
        /// flag and channel 1 drives the gate state. IOStr is written first because every later
        /// branch reads it rather than nVal.
        /// </summary>
        private void OnIOStateRECV(int handle, int nGPIOId, int nVal, IntPtr pUserData)
        {
            // 如果读取到io信号为0 则为开闸，为1为关闸
            int index = (int)pUserData;
            // A negative index means the callback is not tied to a lane, so it returns before
            // anything in controlList is touched.
            if (index < 0) return;
            controlList[index].IOStr = nVal.ToString();
            if (nGPIOId == 1)
            {
                // Level 0 maps to gateType 1 and any other level maps to 0, so nVal=0 gives 1
                // (logged as open) and nVal=1 gives 0.
                controlList[index].gateType = (nVal == 0 ? 1 : 0);
                //记录到日志
                RunLog.Save(controlList[index].cCameraIP + " 监控开闸信号：" + (controlList[index].gateType == 1 ? "开闸" : "关闸"));
                if (ParkConfig.ParkCameraListeningOpenGate == 1)
                {
                    bool needGateForm = true;
                    // gateTypeList holds the last known gate state per index. If the key is
                    // missing or the list is null, the popup is always requested; it is suppressed
                    // only when the stored state equals the new one.
                    if (gateTypeList != null && gateTypeList.ContainsKey(index))
                    {
                        int gateType = gateTypeList[index];
                        //如果闸杆状态没有变化则不弹收费窗口
                        if (gateType == controlList[index].gateType)
                        {
                            needGateForm = false;
                        }
                    }
                    if (needGateForm)
                    {
                        // The callback runs on an SDK thread, so onShowGateState is queued onto
                        // the UI thread asynchronously, and this method does not wait for it.
                        this.BeginInvoke(onShowGateState, index, controlList[index].gateType);
                    }
                }
            }
            else
            {
                //记录到日志
                controlList[index].gateType = 0;
                // For any channel other than 1, gateType has just been forced to 0, so both the
                // log line and the popup comparison treat the gate as closed whatever nVal was.
                RunLog.Save(controlList[index].cCameraIP + " 监控开闸信号：" + (controlList[index].gateType == 1 ? "开闸" : "关闸"));
                if (ParkConfig.ParkCameraListeningOpenGate == 1)
                {
                    bool needGateForm = true;
                    if (gateTypeList != null && gateTypeList.ContainsKey(index))
                    {
                        int gateType = gateTypeList[index];
                        //如果闸杆状态没有变化则不弹收费窗口
                        if (gateType == controlList[index].gateType)
                        {
                            needGateForm = false;
                        }
                    }
                    if (needGateForm)
                    {
                        this.BeginInvoke(onShowGateState, index, controlList[index].gateType);
                    }
                }
            }
            HLog.Save(controlList[index].cCameraIP + " IO变化|nGPIOId=" + nGPIOId + "|nVal=" + nVal);
            //初始化地感状态
            if (nGPIOId == 0)
            {
                // IOStr came from nVal, so DiGanFlag is true exactly when this event reported
                // level 0.
                controlList[index].DiGanFlag = "0".Equals(controlList[index].IOStr);
                //若已经在主动开闸后地感又有响应就去掉主动开闸记录
                if (controlList[index].DiGanFlag)
                {
                    // Clearing BrakeID here means the next channel-1 low signal on this lane takes
                    // the BrakeID == 0 branch below, where it is logged as a remote-control open.
                    if (controlList[index].BrakeID > 0)
                    {
                        controlList[index].BrakeID = 0;
                    }
                }
                // cIOType 2 is the exit and 1 is the entry. Each direction has its own config
                // switch, and a value above 0 lets a loop trigger open the gate with
                // ThreadShutDown.OpenGate.
                if (controlList[index].cIOType == 2 && controlList[index].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpen > 0)
                {
                    //出口情况，如果压了地感则直接开闸
                    ThreadShutDown.OpenGate(index);
                }
                else if (controlList[index].cIOType==1 && controlList[index].DiGanFlag && ParkConfig.ParkTemp_noPlateDiGanOpenInPark > 0)
                {
                    //入口情况，如果压了地感则直接开闸
                    ThreadShutDown.OpenGate(index);
                }
            }
            else if (nGPIOId == 1)
            {
                //如果磁感信号是高电平，不处理
                if ("1".Equals(controlList[index].IOStr))
                {
                    // This return leaves the whole method, so a high gate signal also skips the
                    // onReceiveGate notification at the end.
                    return;
                }
                //如果是一杆两闸模式，且另一个通道已经处理过该状态
                if (ParkConfig.ParkOneGate == 1)
                {
                    //查询另外通道，对应的索引
                    int otherIndex = -1;
                    // Finds the first other lane with the same cNumber2. For example, if lanes 0
                    // and 1 both have cNumber2 = 5 and index is 1, otherIndex becomes 0.
                    for (int i = 0; i < controlList.Count; i++)
                    {
                        if ((controlList[i].cNumber2 == controlList[index].cNumber2) && i != index)
                        {
                            otherIndex = i;
                            break;
                        }
                    }
                    //如果有另一通道，且另一通道的BrakeID==1则不处理
                    if (otherIndex >= 0)
                    {
                        // In one-bar-two-gate mode, BrakeID == 1 on the paired lane marks that
                        // lane as having already handled this gate movement. The marker is
                        // consumed and this event is dropped, so one physical movement is
                        // processed once.
                        if (controlList[otherIndex].BrakeID == 1)
                        {
                            HLog.Save(controlList[index].cCameraIP + "|检测到是另一个通道开闸，此通道不处理状态");
                            controlList[otherIndex].BrakeID = 0;
                            return;
                        }
                    }

                }
                // BrakeID works as a small state machine: 0 means nothing is pending, 1 is the
                // paired-lane marker, and a value above 1 is a brake log id passed to
                // UpdateBrakeOpLog. opType uses the codes from the inline comments: 1 open, 2
                // close, 3 remote open.
                int opType = 0;
                if (controlList[index].BrakeID > 0)
                {
                    // A value above 1 is treated as a log record id. After it is updated, BrakeID
                    // is reset so a later signal does not update the same record again.
                    if (controlList[index].BrakeID > 1)
                    {
                        if ("0".Equals(controlList[index].IOStr))
                        {
                            opType = 1;//开闸
                        }
                        else
                        {
                            opType = 2;//关闸
                        }
                        //更新开闸记录
                        if (ParkConfig.ParkCameraListeningOpenGate == 1)
                        {
                            Park_charge_dao.other.OtherDao.UpdateBrakeOpLog(controlList[index].BrakeID, opType, controlList[index].IOStr);
                        }
                        controlList[index].BrakeID = 0;
                        //一轩两闸的时候，如果是出口的话，开完闸关完，表示没操作过
                        if (ParkConfig.ParkOneGate == 1)
                        {
                            // In one-bar-two-gate mode the lane is left at 1 instead of 0, which
                            // is the marker the paired lane checks at the top of this branch.
                            controlList[index].BrakeID = 1;
                        }
                    }
                    else
                    {
                        controlList[index].BrakeID = 0;
                    }
                }
                else
                {
                    if (ParkConfig.ParkOneGate == 1)
                    {
                        // A first signal with no pending record also sets the marker, so the
                        // paired lane will skip its copy of this event.
                        controlList[index].BrakeID = 1;
                    }
                    //监听开闸
                    if (ParkConfig.ParkCameraListeningOpenGate == 1)
                    {
                        //如果是开闸状态，保存开闸记录
                        if ("0".Equals(controlList[index].IOStr))
                        {
                            opType = 3;//远程遥控器开闸
                            // The string from ICECapture is stored with the brake log and is also
                            // the first argument of the upload call below.
                            string api = ICECapture(index);
                            //保存相机抓拍图片

                            Park_charge_dao.other.OtherDao.SaveBrakeOpLog(controlList[index], EnumUtil.TPARK_BREAK_TYPE.IO.ToString(), "异常开闸信号", Form_Main.user.userName, api, 0, opType, controlList[index].IOStr, "");

                            if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
                            {
                                //远程遥控器开闸
                                //开闸时抓拍一张设备照片
                                string filepath = GetPicUrlName("无牌车");
                                // Only the literal success text keeps the snapshot path. Any other
                                // result clears filepath, so the upload is sent with an empty
                                // picture path.
                                string resultStr = unit.HKConUtil.GetPic(controlList[index].monitorIP, filepath);
                                NetWorkLog.Save("遥控器开闸|抓拍车身照片：" + filepath + "|抓拍结果：" + resultStr);
                                if (!"成功".Equals(resultStr))
                                {
                                    filepath = "";
                                }
                                //上传接口
                                DingZhi_JieKou82_Upload.UploadInOutData2(api, filepath, controlList[index].cNumber + "", controlList[index].cIOType,0);
                            }
                        }

                    }
                }
            }
            // Every channel-1 event that got this far raises onReceiveGate when any of the three
            // listening switches is on. The null-conditional call makes a missing subscriber
            // harmless.
            if ((ParkConfig.ParkCameraListeningClickOK == 1
                || ParkConfig.ParkCameraListeningPayFormClickOK == 1
                || ParkConfig.ParkCameraListeningAutoInOut == 1)
                && nGPIOId == 1)
            {
                RunLog.Save(controlList[index].cCameraIP + " 监测到遥控开闸信号");
                MyDelegate.onReceiveGate?.Invoke(index);
            }
        }

        //车牌识别回调
        private void onVzPlateInfo(VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo, int nConfidence)
        {
            // controlList is enumerated as key/value pairs, so the lane index is the dictionary
            // key whose cCameraIP equals the reported IP. If no lane matches, index stays -1 and
            // the plate is dropped.
            int index = -1;
            foreach (var item in controlList)
            {
                if (plateInfo.IP.Equals(item.Value.cCameraIP))
                {
                    index = item.Key;
                    break;
                }
            }
            if (index >= 0)
            {
                // The colour-word suffix is appended only when it is missing: a bare colour gets
                // it added, an already suffixed colour is unchanged, and an empty colour stays
                // empty.
                if (!string.IsNullOrEmpty(plateInfo.plateColor) && !plateInfo.plateColor.Contains("色"))
                {
                    plateInfo.plateColor += "色";
                }
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor);
                PlateInfo temPlateInfo = new PlateInfo();
                //车牌信息模型赋值---------
                temPlateInfo.VNumber = plateInfo.plate;
                temPlateInfo.PlateColor = plateInfo.plateColor;
                temPlateInfo.Index = index;
                temPlateInfo.ImgUrl = plateInfo.img_path;
                temPlateInfo.smallImgUrl = plateInfo.smallimg_path;
                // Every plate callback in this file sets inWay to 1.
                temPlateInfo.inWay = 1;
                temPlateInfo.nConfidence = nConfidence;
                temPlateInfo.CameraIP = plateInfo.IP;
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor + "|下标=" + index +"|置信度：" + nConfidence);
                ReceivePlate(temPlateInfo);
            }
        }

        //车牌识别回调，三地相机
        private void onVzPlateInfo_C3(List<VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO> plateInfoList, int nConfidence, int carType)
        {
            // A null or empty list ends the callback. Otherwise only the first entry is turned
            // into a PlateInfo, and any extra plates in the list are not used here.
            if (plateInfoList == null)
            {
                return;
            }
            if (plateInfoList.Count <= 0)
            {
                return;
            }
            VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO plateInfo = plateInfoList[0];
            int index = -1;
            foreach (var item in controlList)
            {
                if (plateInfo.IP.Equals(item.Value.cCameraIP))
                {
                    index = item.Key;
                    break;
                }
            }
            if (index >= 0)
            {
                if (!string.IsNullOrEmpty(plateInfo.plateColor) && !plateInfo.plateColor.Contains("色"))
                {
                    plateInfo.plateColor += "色";
                }
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor + "|车型：" + carType);
                PlateInfo temPlateInfo = new PlateInfo();
                //车牌信息模型赋值---------
                temPlateInfo.VNumber = plateInfo.plate;
                temPlateInfo.PlateColor = plateInfo.plateColor;
                temPlateInfo.Index = index;
                temPlateInfo.ImgUrl = plateInfo.img_path;
                temPlateInfo.smallImgUrl = plateInfo.smallimg_path;
                temPlateInfo.inWay = 1;
                temPlateInfo.CameraIP = plateInfo.IP;

                temPlateInfo.nConfidence = nConfidence;
                temPlateInfo.carType = carType;
                RunLog.Save("抓拍回调 相机IP：" + plateInfo.IP + "|车牌号码：" + plateInfo.plate + "|车牌颜色：" + plateInfo.plateColor + "|下标=" + index + "|置信度：" + nConfidence + "|车型：" + carType);

                ReceivePlate(temPlateInfo);
            }
        }

        /// <summary>
        /// Serial data from the camera is ignored; 0 is returned to the SDK without reading
        /// pRecvData.
        /// </summary>
        private int OnserialRECV(int nSerialHandle, IntPtr pRecvData, int uRecvSize, IntPtr pUserData)
        {
            return 0;
        }

        private int OnPlateResult(int handle, IntPtr pUserData, IntPtr pResult, uint uNumPlates, VZ_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip)
        {
            // Results of type VZ_LPRC_RESULT_NONE carry no plate data, so they are acknowledged
            // with 0 and skipped.
            if (eResultType == VZ_LPRC_RESULT_TYPE.VZ_LPRC_RESULT_NONE)
            {
                //空数据不处理
                return 0;
            }
            // The device IP is read into a fixed 32-byte buffer. The trailing NULs are trimmed so
            // the string can equal cCameraIP exactly; without the trim, no lane would ever match.
            byte[] tempIp = new byte[32];
            int tempLen = 32;
            int picreLen = VzClientSDK.VzLPRClient_GetDeviceIP(handle, ref tempIp[0], tempLen);
            string CameraIP = System.Text.Encoding.Default.GetString(tempIp);
            CameraIP = CameraIP.TrimEnd('\0');
            string plate = "";
            // The native result is copied into a managed TH_PlateResult before any field is read.
            TH_PlateResult plateResult = (TH_PlateResult)Marshal.PtrToStructure(pResult, typeof(TH_PlateResult));
            int index = -1;
            foreach (var item in controlList)
            {
                if (CameraIP.Equals(item.Value.cCameraIP))
                {
                    index = item.Key;
                    break;
                }
            }
            if (index >= 0)
            {
                // For encrypted cameras, the first 16 license bytes are AES-CTR decrypted with a
                // key taken from MyConst.cameraPwd. outBuf is pinned so the native call can write
                // into it, and the 20-byte buffer leaves trailing zeros that are stripped later. A
                // nonzero ret leaves plate empty, and GetFileUrl then names the files with its
                // no-plate placeholder.
                if (controlList[index].cameraByCencryption == 1)
                {
                    IntPtr decKey = Marshal.StringToHGlobalAnsi(global::Park_common.config.MyConst.cameraPwd);
                    byte[] outBuf = new byte[20];
                    GCHandle handleOut = GCHandle.Alloc(outBuf, GCHandleType.Pinned);
                    IntPtr outBuff = handleOut.AddrOfPinnedObject();
                    int ret = VzClientSDK.VzLPRClient_AesCtrDecrypt(plateResult.license, 16, decKey, outBuff, 16);
                    if (ret == 0)
                    {
                        plate = System.Text.Encoding.GetEncoding("GB2312").GetString(outBuf);
                    }
                    // Both the pin and the unmanaged key copy are released, and only after the
                    // decrypted bytes have been decoded.
                    handleOut.Free();
                    Marshal.FreeHGlobal(decKey);
                }
                else
                {
                    plate = System.Text.Encoding.GetEncoding("GB2312").GetString(plateResult.license);
                }

                string plateColor = System.Text.Encoding.GetEncoding("GB2312").GetString(plateResult.color);//颜色

                VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo1 = new VzClientSDK.VZ_LPR_MSG_PLATE_INFO();
                // The removed characters are the NUL padding from the fixed-size arrays and both
                // ASCII and full-width question marks, so the plate text contains none of them.
                plateInfo1.plate = plate.Replace("\0", "").Replace("?", "").Replace("？","");
                plateInfo1.plateColor = plateColor.Replace("\0", "");
                plateInfo1.IP = CameraIP;
                try
                {
                    // GetFileUrl(false) gives the full-scene path and GetFileUrl(true) gives the
                    // plate-clip path with a _plate suffix. Both are saved as JPEG at quality 80.
                    string path = GetFileUrl(false, plateInfo1.plate, plateInfo1.IP);
                    VzLPRClient_ImageSaveToJpeg(pImgFull, path, 80);
                    plateInfo1.img_path = path;

                    //抓拍图片地址，车牌图片地址
                    string smallpath = GetFileUrl(true, plateInfo1.plate, plateInfo1.IP);
                    VzLPRClient_ImageSaveToJpeg(pImgPlateClip, smallpath, 80);
                    plateInfo1.smallimg_path = smallpath;

                    // The plate record is queued to the UI thread first. The image preview is
                    // queued only if the full image is actually on disk; otherwise only an error
                    // is logged.
                    this.BeginInvoke(onVzClientSDKPlateInfo, plateInfo1, plateResult.nConfidence);
                    if (File.Exists(plateInfo1.img_path))
                    {
                        this.BeginInvoke(onShowImg, CameraIP, plateInfo1.img_path, 1, plateInfo1.plate);
                    }
                    else
                    {
                        Log.Error("图片保存错误|车牌抓拍图片：" + plateInfo1.img_path + "|本地找不到");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while saving or dispatching is logged, and the callback still
                    // returns 0 to the SDK.
                    Log.Error("车牌识别回调异常：" + ex.Message);
                }

            }

            return 0;
        }
        /// <summary>
        /// 涉及结构体和指针，需使用非安全代码，否则读取失败
        /// </summary>
        /// <param name="ptr">待转换的结构体数组首地址指针</param>
        /// <param name="count">结构体数量</param>
        /// <returns>返回T类型数组</returns>
        unsafe private VZ_IMAGE_INFO[] IntPtrToStructArray(IntPtr ptr, int count)
        {
            // Reads count structs laid out back to back. With element size s, element i is read at
            // ptr + i*s, so count 2 reads offsets 0 and s. A count of 0 yields an empty array, and
            // any exception, such as a negative count, yields null.
            try
            {
                VZ_IMAGE_INFO[] lstSt = new VZ_IMAGE_INFO[count];
                int unitSize = Marshal.SizeOf<VZ_IMAGE_INFO>();
                for (int i = 0; i < count; i++)
                {
                    IntPtr ptrTmp = IntPtr.Add(ptr, i * unitSize);
                    lstSt[i] = Marshal.PtrToStructure<VZ_IMAGE_INFO>(ptrTmp);
                }
                return lstSt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 三地相机识别回调
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="type"></param>
        /// <param name="pResultInfo"></param>
        /// <param name="len"></param>
        /// <param name="imgs"></param>
        /// <param name="count"></param>
        /// <param name="pUserData"></param>
        private void OnPlateResult_C3(int handle, int type, IntPtr pResultInfo, int len, IntPtr imgs, int count, IntPtr pUserData)
        {
            // The raw result is copied out of native memory before decoding. A failed GB2312
            // decode leaves jsonInfo empty, which ends the callback below.
            byte[] tempInfo = new byte[len];
            Marshal.Copy(pResultInfo, tempInfo, 0, len);
            string jsonInfo = "";
            try
            {
                jsonInfo = System.Text.Encoding.GetEncoding("GB2312").GetString(tempInfo, 0, len);
            }
            catch (Exception)
            {
            }
            RunLog.Save("臻实三地相机车牌识别回调：" + jsonInfo);
            if (string.IsNullOrEmpty(jsonInfo))
            {
                return;
            }

            //自研升级适配的新同apppid走的老密文方式，需要解析一下回调数据
            string newJson = "";
            // This index comes from the user data and selects the decoding path; it is replaced
            // later by the IP-matched key.
            int index = pUserData.ToInt32();

            // For cameras with flag 0, the license text is taken from the GB2312 decoding and
            // spliced into the UTF-8 decoding. For example, in
            // "license":"AB12","x":1,"license_ext_type":..., IndexOf + 9 lands on the opening
            // quote, the substring up to one before the next comma is "AB12 and becomes AB12 once
            // quotes are removed, and the rebuilt text is "license":"AB12","license_ext_type":...,
            // which drops the fields in between. If there is no license_ext_type, the exception
            // leaves newJson empty and the callback returns.
            if (controlList[index].cameraByCencryption == 0)
            {
                try
                {
                    int licenseIndex = jsonInfo.IndexOf("license") + 9;
                    string oldLicense = jsonInfo.Substring(licenseIndex);
                    licenseIndex = oldLicense.IndexOf(",") - 1;
                    oldLicense = oldLicense.Substring(0, licenseIndex).Replace("license", "").Replace(":", "").Replace("\"", "");
                    try
                    {
                        jsonInfo = System.Text.Encoding.UTF8.GetString(tempInfo, 0, len);
                    }
                    catch (Exception)
                    {
                    }
                    newJson = jsonInfo.Substring(0, jsonInfo.IndexOf("license") + 9) + "\"" + oldLicense + "\"" + ",\"" + jsonInfo.Substring(jsonInfo.IndexOf("license_ext_type")) + "";
                }
                catch (Exception e)
                {
                }
                if (string.IsNullOrEmpty(newJson))
                {
                    return;
                }
                RunLog.Save("臻实三地相机车牌识别回调解析结果：" + newJson);
            }
            else
            {
                newJson = jsonInfo;
            }

            //有时候相机发起车牌识别后，自身会再发一次，非我方主动抓拍，这个索引是上一次拍下的，就会错乱
            ParkConfig.ParkPlateStartIndex = 0;
            // The image descriptors are copied out immediately. A null result simply means no
            // images are saved later.
            VZ_IMAGE_INFO[] imgArray = IntPtrToStructArray(imgs, count);

            JObject jsonResult = null;
            try
            {
                // A top-level value that is not a JSON object fails the cast, which is caught and
                // leaves jsonResult null.
                jsonResult = (JObject)JsonConvert.DeserializeObject(newJson);
            }
            catch (Exception e)
            {
            }

            if (jsonResult == null)
            {
                return;
            }
            JObject plateResult = null;
            if (jsonResult.ContainsKey("PlateResult"))
            {
                try
                {
                    plateResult = (JObject)jsonResult.GetValue("PlateResult");
                }
                catch (Exception e)
                {

                }
            }
            if (plateResult == null)
            {
                return;
            }
            string plate_license = "";
            if (plateResult.ContainsKey("license"))
            {
                plate_license = plateResult.GetValue("license") + "";
            }
            string colorType = "";
            if (plateResult.ContainsKey("colorType"))
            {
                colorType = plateResult.GetValue("colorType") + "";
            }
            // Blue is the default, so a missing or unlisted code keeps blue. For example, "2"
            // gives yellow and "9" stays blue.
            string plateColor = "蓝色";
            switch (colorType)
            {
                case "1":
                    plateColor = "蓝色";
                    break;

                case "2":
                    plateColor = "黄色";
                    break;

                case "3":
                    plateColor = "白色";
                    break;

                case "4":
                    plateColor = "黑色";
                    break;

                case "5":
                    plateColor = "绿色";
                    break;
            }
            string confidence_str = "";
            if (plateResult.ContainsKey("confidence"))
            {
                confidence_str = plateResult.GetValue("confidence") + "";
            }
            int nConfidence = 0;
            // If confidence is missing or not an integer, TryParse leaves nConfidence at 0.
            int.TryParse(confidence_str, out nConfidence);
            JArray plates_array = null;
            if (plateResult.ContainsKey("plates"))
            {
                try
                {
                    plates_array = (JArray)plateResult.GetValue("plates");
                }
                catch (Exception e)
                {
                }
            }
            JObject car_brand = null;
            if (plateResult.ContainsKey("car_brand"))
            {
                try
                {
                    car_brand = (JObject)plateResult.GetValue("car_brand");
                }
                catch (Exception e)
                {
                }
            }
            // The SDK vehicle type 0–6 is shifted to 1–7 with a matching label, and any other
            // value becomes 0 (unknown). A car_brand object without "type" parses "0" and gives 1
            // (sedan). With no car_brand at all, carType stays 0. For example, type "3" gives 4.
            int carType = 0;
            string carTypeStr = "未知";
            if (car_brand != null)
            {
                string carBrandType = "0";
                if (car_brand.ContainsKey("type"))
                {
                    carBrandType = car_brand.GetValue("type") + "";
                }
                int.TryParse(carBrandType, out carType);
                switch (carType)
                {
                    case 0:
                        carTypeStr = "轿车";
                        carType = 1;
                        break;

                    case 1:
                        carTypeStr = "SUV";
                        carType = 2;
                        break;

                    case 2:
                        carTypeStr = "MPV";
                        carType = 3;
                        break;

                    case 3:
                        carTypeStr = "小型客车";
                        carType = 4;
                        break;

                    case 4:
                        carTypeStr = "大型客车";
                        carType = 5;
                        break;

                    case 5:
                        carTypeStr = "小型货车";
                        carType = 6;
                        break;

                    case 6:
                        carTypeStr = "大型货车";
                        carType = 7;
                        break;
                    default:
                        carTypeStr = "未知";
                        carType = 0;
                        break;
                }
            }
            // The lane is looked up again by the device IP, as in the other callbacks. Only a
            // matched lane with the encryption flag set gets the Base64-decoded license decrypted.
            byte[] tempIp = new byte[32];
            int tempLen = 32;
            int picreLen = VzClientSDK_C3.VzLPRClient_GetDeviceIP(handle, ref tempIp[0], tempLen);
            string CameraIP = System.Text.Encoding.Default.GetString(tempIp);
            CameraIP = CameraIP.TrimEnd('\0');
            List<VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO> plateList = new List<VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO>();
            VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO plateInfo1;
            index = -1;
            foreach (var item in controlList)
            {
                if (CameraIP.Equals(item.Value.cCameraIP))
                {
                    index = item.Key;
                    break;
                }
            }
            if (index >= 0 && controlList[index].cameraByCencryption == 1)
            {
                IntPtr decKey = Marshal.StringToHGlobalAnsi(global::Park_common.config.MyConst.cameraPwd);
                byte[] outBuf = new byte[20];
                GCHandle handleOut = GCHandle.Alloc(outBuf, GCHandleType.Pinned);
                IntPtr outBuff = handleOut.AddrOfPinnedObject();
                int ret = VzClientSDK.VzLPRClient_AesCtrDecrypt(Convert.FromBase64String(plate_license), 16, decKey, outBuff, 16);
                // On success, the decrypted bytes replace the license text and have padding and
                // question marks removed; a nonzero ret keeps the JSON license as it was.
                if (ret == 0)
                {
                    plate_license = System.Text.Encoding.GetEncoding("GB2312").GetString(outBuf);
                    plate_license = plate_license.Replace("\0", "").Replace("?", "").Replace("？", "");
                }
                handleOut.Free();
                Marshal.FreeHGlobal(decKey);
            }
            plateInfo1 = new VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO();
            plateInfo1.plate = plate_license;
            plateInfo1.plateColor = plateColor;
            plateInfo1.IP = CameraIP;
            string smallpath = "";
            // Image 0 is saved as the full scene and becomes img_path; image 1 is saved with the
            // plate suffix and becomes smallimg_path. Errors while writing a file are swallowed,
            // so a missing image does not stop the plate from being reported.
            if (imgArray != null && imgArray.Length > 0)
            {
                for (int imgIndex = 0; imgIndex < 2; imgIndex++)
                {
                    try
                    {
                        VZ_IMAGE_INFO imgInfo = imgArray[imgIndex];
                        byte[] imgData = new byte[imgInfo.img_len];
                        Marshal.Copy(imgInfo.buffer, imgData, 0, imgData.Length);
                        if (imgIndex == 0)
                        {
                            smallpath = GetFileUrl(false, plateInfo1.plate, plateInfo1.IP);
                        }
                        else
                        {
                            smallpath = GetFileUrl(true, plateInfo1.plate, plateInfo1.IP);
                        }
                        // The file is created or overwritten at the path from GetFileUrl and then
                        // closed, so a later File.Exists check sees the finished file.
                        FileStream fs = new FileStream(smallpath, FileMode.Create, FileAccess.Write);
                        fs.Write(imgData, 0, imgData.Length);
                        fs.Close();
                        fs.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                    if (imgIndex == 0)
                    {
                        if (!string.IsNullOrEmpty(smallpath))
                        {
                            plateInfo1.img_path = smallpath;
                            if (File.Exists(plateInfo1.img_path))
                            {
                                this.BeginInvoke(onShowImg, CameraIP, plateInfo1.img_path, 1, plateInfo1.plate);
                            }
                            else
                            {
                                Log.Error("图片保存错误|车牌抓拍图片：" + plateInfo1.img_path + "|本地找不到");
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(smallpath))
                        {
                            plateInfo1.smallimg_path = smallpath;
                        }
                    }
                }
            }
            // The main result is always the first list entry, and it is the only entry
            // onVzPlateInfo_C3 reads; the extra plates from "plates" follow it.
            plateList.Add(plateInfo1);
            if (plates_array != null && plates_array.Count > 0)
            {
                for (int w = 0; w < plates_array.Count; w++)
                {
                    JObject item = null;
                    try
                    {
                        item = (JObject)plates_array[w];
                    }
                    catch (Exception)
                    {
                    }
                    // Entries that are not JSON objects fail the cast and are skipped. A missing
                    // license gives an empty plate, and a missing or non-numeric type gives 0.
                    if (item != null)
                    {
                        plateInfo1 = new VzClientSDK_C3.VZ_LPR_MSG_PLATE_INFO();
                        plateInfo1.plate = "";
                        if (item.ContainsKey("license"))
                        {
                            plateInfo1.plate = item.GetValue("license") + "";
                        }

                        string x_type = "";
                        if (item.ContainsKey("type"))
                        {
                            x_type = item.GetValue("type") + "";
                        }
                        int plateType = 0;
                        int.TryParse(x_type, out plateType);
                        plateInfo1.type = plateType;
                        string x_color = "";
                        if (item.ContainsKey("color"))
                        {
                            x_color = item.GetValue("color") + "";
                        }
                        plateInfo1.plateColor = "蓝色";
                        switch (colorType)
                        {
                            case "1":
                                plateInfo1.plateColor = "蓝色";
                                break;

                            case "2":
                                plateInfo1.plateColor = "黄色";
                                break;

                            case "3":
                                plateInfo1.plateColor = "白色";
                                break;

                            case "4":
                                plateInfo1.plateColor = "黑色";
                                break;

                            case "5":
                                plateInfo1.plateColor = "绿色";
                                break;
                        }
                        plateInfo1.IP = CameraIP;
                        plateList.Add(plateInfo1);
                    }
                }
            }
            // The list is dispatched only when the device IP matched a lane. The plates are joined
            // with commas for the log, so ["A","B"] logs as "A,B".
            if (index >= 0)
            {
                if (plateList != null)
                {
                    string plateMsg = "";
                    for (int i = 0; i < plateList.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(plateMsg))
                        {
                            plateMsg += ",";
                        }
                        plateMsg += plateList[i].plate;
                    }
                    RunLog.Save(CameraIP+ "|相机识别三地车牌结果：" + plateMsg + "|carType="+ carType + "|车型："+ carTypeStr + "|车牌颜色："+ plateInfo1.plateColor);
                    try
                    {
                        // BeginInvoke queues the call without waiting for it; if the form cannot
                        // accept the call, the exception is logged rather than thrown back into
                        // the SDK.
                        this.BeginInvoke(onVzClientSDKPlateInfo_C3, plateList, nConfidence,carType);
                    }
                    catch (Exception e)
                    {
                        Log.Error("车牌识别回调异常：" + e.Message);
                    }
                }

            }
        }
        //获得文件url
        private string GetFileUrl(bool bIsPlate, string plate, string strIP)
        {
            // The lock serializes name generation, because plate callbacks from several cameras
            // can call this at the same time. An empty plate is replaced with a placeholder word
            // so the file name still has a plate part.
            lock (syncGetFileUrl)
            {
                if (string.IsNullOrEmpty(plate))
                {
                    plate = "无车牌";
                }
                DateTime now = DateTime.Now;
                String strDate = now.ToString("yyyy-MM-dd");//现在具前日期
                StringBuilder dirPath = new StringBuilder(ParkConfig.ParkImgUrl);//用于存储保存图片的地址
                // The layout is ParkImgUrl\TempImage\<date>\Temp<timestamp><random
                // 0–9999>_<plate>[_plate].JPG. The date folder is created when it is missing, so
                // the first image of a day does not fail.
                dirPath.Append("\\").Append("TempImage").Append("\\" + strDate);//图片保存子目录地址
                if (!Directory.Exists(dirPath.ToString()))
                {
                    Directory.CreateDirectory(dirPath.ToString());
                }
                string strTime = now.ToString("yyyyMMddHHmmssfff") + new Random().Next(10000);//如果以车牌号来命名则会出现同一张图片多次保存的情况
                StringBuilder picPath = new StringBuilder(dirPath.ToString());//用于存储图片地址的字符
                picPath.Append("\\").Append("Temp").Append(strTime).Append("_" + plate);//图片命名
                if (bIsPlate)
                {
                    picPath.Append("_plate");
                }
                picPath.Append(".JPG");
                // If the name is taken, up to 10 new names are tried with a fresh random part and
                // a suffix _1 to _10. If all ten exist, the last candidate is returned anyway.
                if (File.Exists(picPath.ToString()))
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        strTime = now.ToString("yyyyMMddHHmmssfff") + new Random().Next(10000);
                        picPath = new StringBuilder(dirPath.ToString());//用于存储图片地址的字符
                        picPath.Append("\\").Append("Temp").Append(strTime).Append("_" + plate);//图片命名
                        if (bIsPlate)
                        {
                            picPath.Append("_plate");
                        }
                        picPath.Append("_" + i + ".JPG");
                        if (!File.Exists(picPath.ToString()))
                        {
                            break;
                        }
                    }
                }
                return picPath.ToString();
            }
        }

        //ICE车牌识别回调 网口
        private void onPlateInfo(string ImgUrl, string strIP, string strNum, string strColor, uint nVehicleColor,
           uint nAlarmType, short nVehiclType, uint nCapTime, int index, string strLogName, ICE_RECT_S stRect, int nConfidence)
        {
            RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor);
            // The IP lookup decides whether the plate is processed; a plate from an unknown IP is
            // logged once and then dropped.
            int tempIndex = -1;
            foreach (var item in controlList)
            {
                if (strIP.Equals(item.Value.cCameraIP))
                {
                    tempIndex = item.Key;
                    break;
                }
            }

            if (tempIndex >= 0)
            {
                // Only the full image URL is set here; smallImgUrl stays at the PlateInfo default.
                PlateInfo temPlateInfo = new PlateInfo();
                //车牌信息模型赋值---------
                temPlateInfo.VNumber = strNum;
                temPlateInfo.PlateColor = strColor;
                temPlateInfo.Index = index;
                temPlateInfo.ImgUrl = ImgUrl;
                temPlateInfo.inWay = 1;
                temPlateInfo.nConfidence = nConfidence;
                temPlateInfo.CameraIP = strIP;
                RunLog.Save("抓拍回调 相机IP：" + strIP + "|车牌号码：" + strNum + "|车牌颜色：" + strColor + "|下标=" + tempIndex + "|置信度：" + nConfidence);

                ReceivePlate(temPlateInfo);
            }
        }

        //车牌识别回调 485
        public void SDK_OnPlate(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP,
            [In, MarshalAs(UnmanagedType.LPStr)] string pcNumber, [In, MarshalAs(UnmanagedType.LPStr)] string pcColor,
            IntPtr pcPicData, uint u32PicLen, IntPtr pcCloseUpPicData, uint u32CloseUpPicLen, Int16 nSpeed, Int16 nVehicleType,
            Int16 nReserved1, Int16 nReserved2, float fPlateConfidence, uint u32VehicleColor, uint u32PlateType, uint u32VehicleDir,
            uint u32AlarmType, uint u32SerialNum, uint uCapTime, uint u32ResultHigh, uint u32ResultLow)
        {
            // pvParam carries the lane index. Everything else is forwarded to on_plate unchanged,
            // except the capture time, which is passed as 0.
            int index = (int)pvParam;
            on_plate(pcIP, pcNumber, pcColor, pcPicData, u32PicLen, pcCloseUpPicData, u32CloseUpPicLen, nSpeed, nVehicleType, nReserved1,
                nReserved2, fPlateConfidence, u32VehicleColor, u32PlateType, u32VehicleDir, u32AlarmType, 0, index, u32ResultHigh, u32ResultLow);
        }
    }
}
