/*
 * Turns each plate reading from a lane camera into an entry or exit action, settles a stay's
 * charge, connects all lane cameras at startup and shows each connection result on the lane
 * panels. ReceivePlate runs under syncReceivePlate. It normalises the reading and drops it for low
 * confidence, no-plate rules, repeat readings or an encrypted camera. Otherwise it records it as
 * the lane's latest reading in PlateInfoList, PlateInfoList2 and PlateInfoListByCarDeatil, and
 * posts ReceiveInPark or ReceiveOutPark to the UI thread. ReceiveInPayCharge prices a plate
 * through PayCharge, caches it in InOutPlateList, then either saves a free exit and opens the gate
 * or shows a payment prompt. InItCamera queues a Connection per camera on smartThread behind a
 * loading dialog and then syncs the PC clock to the database; CameraSuccess applies one result to
 * tableLayoutPanel and to the lane's entry in controlList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Park_common.unit;
using Park_charge.logs;
using Park_common.entity.chargeSys;
using Park_charge_dao.plate;
using Park_common.entity.unit;
using System.IO;
using Park_cameraSDK;
using Park_common.config;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using Park_common.entity.control;
using Park_charge.unit;
using Amib.Threading;
using Park_common.entity;
using Park_charge.inout;
using Park_charge.otherPay;
using static Park_common.enums.ParkEnums;

namespace Park_charge
{
    /// <summary>
    /// 主界面
    /// </summary>
    /// <remarks>
    /// 主界面
    /// </remarks>
    public partial class Form_Main : Form
    {
        #region 是否要过道闸逻辑处理

        /// <summary>
        /// 识别到车牌,
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private object ReceivePlate(object obj)
        {
            // Only one reading is processed at a time, because every reading reads and rewrites
            // the shared per-lane dictionaries (controlList, PlateInfoList, PlateInfoList2,
            // PlateInfoListByCarDeatil). Every exit from the method returns from inside the lock:
            // -1 when the reading is dropped or handed to the manual dialog, 0 otherwise,
            // including after a logged exception.
            lock (syncReceivePlate)
            {
                try
                {
                    // The cast throws for an object of another type; the outer catch only logs
                    // that. A null object skips all processing and returns 0.
                    Park_common.entity.chargeSys.PlateInfo info = (Park_common.entity.chargeSys.PlateInfo)obj;
                    if (info != null)
                    {
                        // Missing defaults are filled in before any rule uses them: an inWay of
                        // zero or less becomes 1, and a confidence of zero or less becomes 100, so
                        // the confidence filter below accepts it.
                        if (info.inWay <= 0)
                        {
                            info.inWay = 1;
                        }
                        // The short colour name is widened to the full name, so later lookups see
                        // a single spelling.
                        if ("黄绿".Equals(info.PlateColor))
                        {
                            info.PlateColor = "黄绿色";
                        }
                        if (info.nConfidence <= 0)
                        {
                            info.nConfidence = 100;
                        }
                        // A lane whose valid flag is 1 is logged as having a mismatched key, and
                        // its readings are all dropped.
                        if (controlList[info.Index].valid == 1)
                        {
                            RunLog.Save(info.VNumber + "|此相机秘钥不匹配，请联系供应商：" + controlList[info.Index].cCameraIP);
                            return -1;
                        }
                        if (controlList.ContainsKey(info.Index))
                        {
                            if (controlList[info.Index].controlOther != null)
                            {
                                // The lane's pay-on-entry flag is restored from its saved value on
                                // every reading. As a result, the arrears override set further
                                // down lasts only until the next reading at that lane.
                                controlList[info.Index].controlOther.inControlPayCharge = controlList[info.Index].controlOther.old_inControlPayCharge;
                            }
                        }
                        //信度过滤
                        if (ParkConfig.ParkCameraPlateZhiXinDuOpen == 1 && ParkConfig.ParkCameraPlateZhiXinDu > 0)
                        {
                            //DaHua相机置信度一直很高

                            if (controlList[info.Index].cCameraType == 2)
                            {
                                if (info.nConfidence <= 28)
                                {
                                    // For camera type 2, a raw confidence of 28 or less is
                                    // rescaled to a 0–100 range before the threshold test. For
                                    // example, 21 gives 100 × round(21/28, 2) = 100 × 0.75 = 75,
                                    // and 28 gives 100. Readings above 28 are left unchanged.
                                    info.nConfidence = (int)(100 * Math.Round((decimal)info.nConfidence / 28, 2));
                                }
                            }

                            // Applies only when the confidence filter is switched on and its
                            // threshold is above zero. With a threshold of 80, the rescaled 75
                            // above is rejected.
                            if (info.nConfidence < ParkConfig.ParkCameraPlateZhiXinDu)
                            {
                                RunLog.Save(info.VNumber + "|车牌置信度太低，不合格");
                                return -1;
                            }
                        }

                        // 出入口一体机 状态为进入状态时，替换成为出口IP
                        if (controlList[info.Index].cCameraState == (int)DirectionControl.一体机)
                        {
                            // A combined entry/exit camera is redirected to the first lane that
                            // shares its cNumber and is set to exit state. From here on, every
                            // lookup uses that lane's index. If no such lane exists, the index is
                            // left as it is.
                            foreach (var item in controlList)
                            {
                                if (item.Value.cNumber == controlList[info.Index].cNumber && controlList[item.Key].cCameraState == (int)DirectionControl.出口)
                                {
                                    info.Index = item.Key;
                                    break;
                                }
                            }
                        }

                        //无牌车
                        if ("无牌车".Equals(info.VNumber) || "_无_".Equals(info.VNumber) || string.IsNullOrEmpty(info.VNumber))
                        {
                            //无牌车二维码显示
                            if ((ParkConfig.ParkNoPlate_AutoShowQrCode == 1 && controlList[info.Index].cIOType == (int)EnumUtil.TPARK_IOType.入口) || (ParkConfig.ParkNoPlate_AutoShowQrCode2 == 1 && controlList[info.Index].cIOType == (int)EnumUtil.TPARK_IOType.出口))
                            {
                                // An on-screen QR code for a plateless vehicle is sent only for
                                // entrance lanes when the first switch is on, or for exit lanes
                                // when the second switch is on. The message always carries the
                                // exit no-plate state, whichever way the lane faces.
                                ThreadHardUtil.MsgInfo dt = new ThreadHardUtil.MsgInfo();

                                dt.plateState = EnumUtil.TPARK_PLATE_STATE.出口无牌车;
                                dt.authType = 0;
                                dt.authTypeStr = "无牌车";
                                dt.plateNumber = "无牌车";
                                dt.qrCodeUrl = "";
                                string qrCodeUrl = "";
                                // The URL is picked in priority order. First comes the lane's own
                                // qrCodeUrl. If that is empty and the PAS payment mode is 1, the
                                // lane's qrCodeUrl2 is used instead. Both require GetQrCodeState
                                // to be 1, and nothing is sent if the URL stays empty.
                                if (ParkConfig.GetQrCodeState == 1)
                                {
                                    //出进场  自己的二维码优先
                                    if (!string.IsNullOrEmpty(controlList[info.Index].qrCodeUrl))
                                    {
                                        qrCodeUrl = controlList[info.Index].qrCodeUrl;
                                    }
                                }
                                if (string.IsNullOrEmpty(qrCodeUrl) && ParkConfig.ParkYunPayType_PAS == 1)
                                {
                                    //场外扫码统一二维码
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[info.Index].qrCodeUrl2))
                                        {
                                            qrCodeUrl = controlList[info.Index].qrCodeUrl2;
                                        }
                                    }
                                }
                                dt.qrCodeUrl = qrCodeUrl;
                                if (!string.IsNullOrEmpty(qrCodeUrl))
                                {
                                    RunLog.Save("无牌车|发送出入口码显示：" + qrCodeUrl);
                                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, controlList[info.Index], dt);
                                }
                            }
                        }
                        // 无牌车处理 
                        if (("无牌车".Equals(info.VNumber) || "_无_".Equals(info.VNumber) || string.IsNullOrEmpty(info.VNumber)) && ParkConfig.ParkTemp_WuPaiChe_AutoReceive == 0 && info.inWay != 19 && ParkConfig.ParkServer_DingZhi_JieKou25_Open != 1) // 入口 1 出口 2
                        {
                            // A plateless reading is dropped when auto-receive is off. With inWay
                            // 19, or with custom interface 25 enabled, neither no-plate branch
                            // applies, and the reading continues with its blank or placeholder
                            // plate to the normal lookup below.
                            RunLog.Save(info.VNumber + "|车牌不合格");
                            return -1;
                        }
                        else if (("无牌车".Equals(info.VNumber) || "_无_".Equals(info.VNumber) || string.IsNullOrEmpty(info.VNumber)) && ParkConfig.ParkTemp_WuPaiChe_AutoReceive == 1 && info.inWay != 19 && ParkConfig.ParkServer_DingZhi_JieKou25_Open != 1) // 入口 1 出口 2
                        {
                            // Auto-receive first checks for a repeat. If any lane sharing this
                            // lane's cNumber (this lane included) had a reading within
                            // ParkTemp_WuPaiChe_DiffTime seconds, the reading is dropped. For
                            // example, with a window of 10 and a reading 6 seconds ago, the
                            // message below is logged and -1 is returned. A window of 0 skips the
                            // check.
                            bool isWuPaiJiaoFei = true;//其他所有设备通道是否存在无牌车
                            if (ParkConfig.ParkTemp_WuPaiChe_DiffTime > 0)
                            {
                                foreach (var item in controlList) //对应的出口相机
                                {
                                    if (item.Value.cNumber == controlList[info.Index].cNumber)
                                    {
                                        if (PlateInfoList.ContainsKey(item.Value.index))
                                        {
                                            Park_common.entity.chargeSys.PlateInfo ttifo = PlateInfoList[item.Value.index];
                                            if ((DateTime.Now - ttifo.nowTime).TotalSeconds <= ParkConfig.ParkTemp_WuPaiChe_DiffTime)
                                            {
                                                isWuPaiJiaoFei = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (isWuPaiJiaoFei)
                            {
                                if (controlList[info.Index].cIOType == (int)EnumUtil.TPARK_IOType.入口)  // 0 未知  1 入口  2 出口
                                {
                                    long subTime = 1573228800000;//毫秒
                                    string benginTime3 = System.Convert.ToString((DateUtil.GetMilliseconds(System.DateTime.Now) - subTime) / 1000);
                                    info.VNumber = "临" + controlList[info.Index].cNumber + benginTime3;
                                    info.inWay = 3;
                                }
                                else
                                {
                                    if (ParkConfig.ParkTemp_WuPaiChe_AutoReceiveOut == 1)
                                    {
                                        // At an exit, auto-matching takes the plate of the most
                                        // recent in-park record with inWay 3 and continues with it
                                        // as a normal reading. If no such record exists, the
                                        // reading is dropped.
                                        info.VNumber = DBHelper.ExecuteValue("select Top 1 plateNumber from Sys_Park_InParkRecords where inWay=3 ORDER BY InParkTime desc");
                                        info.inWay = 3;
                                        if (string.IsNullOrEmpty(info.VNumber))
                                        {
                                            RunLog.Save("无牌车随机匹配一个场内无牌车:找不到场内的无牌车");
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        // A modal dialog opens on the thread running ReceivePlate.
                                        // The receive lock is let go until the operator closes
                                        // it, so other lanes' readings go on.
                                        Park_charge.handInOut.Form_HandOutPark form = new Park_charge.handInOut.Form_HandOutPark(controlList[info.Index].id, true);
                                        // Only when the operator confirms is the chosen lane and
                                        // plate charged; cancelling simply disposes the form. This
                                        // path always returns -1, because any charging has already
                                        // been posted to the UI thread.
                                        if (form.ShowDialog(syncReceivePlate) == DialogResult.OK)
                                        {
                                            int index2 = -1;
                                            // The form returns a lane id, not an index. It is
                                            // mapped to that lane's index by scanning controlList,
                                            // and if no lane matches, nothing is charged.
                                            for (int i = 0; i < controlList.Count; i++)
                                            {
                                                if (form.controlId == controlList[i].id)
                                                {
                                                    index2 = controlList[i].index;
                                                    break;
                                                }
                                            }
                                            if (index2 >= 0)
                                            {
                                                info.Index = index2;

                                                info.VNumber = form.plateNumber;

                                                // A failed lookup for the manually entered plate is
                                                // reported in a blocking message box, and the
                                                // reading ends with -1.
                                                Park_common.entity.chargeSys.ParkPlateInfo plateInfo1 = ParkPlateDao.GetPlateInfo(controlList[info.Index], info, user.userName);
                                                if (plateInfo1 == null)
                                                {
                                                    MessageBox.Show("获取车牌：[" + info.VNumber + "]的车辆信息失败，请重新出入场", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    form.Dispose();
                                                    return -1;
                                                }
                                                // The record is forced to the plateless entry mode
                                                // and the default blue colour before charging,
                                                // whatever the lookup returned.
                                                plateInfo1.inWay = 3;
                                                plateInfo1.plateColor = "蓝色";
                                                info.nowTime = DateTime.Now;
                                                // The manual reading is stored as the lane's latest
                                                // reading in both lists with a fresh timestamp, so
                                                // the repeat filters treat it like a camera reading.
                                                if (Form_Main.PlateInfoList.ContainsKey(info.Index))
                                                {
                                                    Form_Main.PlateInfoList.Remove(info.Index);
                                                }
                                                Form_Main.PlateInfoList.Add(info.Index, info);

                                                if (Form_Main.PlateInfoList2.ContainsKey(info.Index))
                                                {
                                                    Form_Main.PlateInfoList2.Remove(info.Index);
                                                }
                                                Form_Main.PlateInfoList2.Add(info.Index, info);

                                                // ReceiveOutPark runs on the UI thread after this
                                                // method has returned and the lock has been
                                                // released.
                                                this.BeginInvoke(new Action(()=>
                                                {
                                                    //收费
                                                    this.ReceiveOutPark(plateInfo1, info.Index);
                                                }));                                           
                                            }
                                        }
                                        form.Dispose();
                                        return -1;
                                    }
                                }
                            }
                            else
                            {
                                RunLog.Save("无牌车重复识别不处理");
                                return -1;
                            }
                        }
                        // 加密处理
                        if ("加密".Equals(info.VNumber))
                        {
                            // The camera reports this marker as its plate while it is locked, so
                            // no lookup is attempted.
                            RunLog.Save("此相机 [" + controlList[info.Index].cCameraIP + "] 目前处于加密状态不能工作,请重启软件或者检查系统");
                            return -1;
                        }

                        // 组织相机参数。                     
                        Park_common.entity.chargeSys.ParkPlateInfo plateInfo = ParkPlateDao.GetPlateInfo(controlList[info.Index], info, user.userName);


                        // ParkPlateDao.GetPlateInfo builds the record from the lane settings, the
                        // reading and the operator name. A null result is shown to the operator in
                        // a blocking message box, and the reading is dropped.
                        if (plateInfo == null)
                        {
                            MessageBox.Show("获取车牌：[" + info.VNumber + "]的车辆信息失败，请重新出入场", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return -1;
                        }
                        bool isShowBox = true;//上次显示信息是否超时
                        // The repeat filter compares this reading with the lane's previous one. It
                        // is suppressed when it arrives within ParkCameraTwoCheckTime seconds and
                        // the plates match. When ParkCameraTwoCheckOnlyTime is not 0, only the
                        // time is compared.
                        if (ParkConfig.ParkCameraTwoCheck == 1)//过滤上次
                        {
                            if (PlateInfoList.ContainsKey(info.Index))
                            {
                                Park_common.entity.chargeSys.PlateInfo ppp = PlateInfoList[info.Index];
                                bool isOk = true;
                                if (ParkConfig.ParkCameraTwoCheckOnlyTime == 0)
                                {
                                    // Plates are compared from ParkPlateStartIndex onward, which
                                    // lets a difference in the leading characters still count as a
                                    // match. For example, with an index of 1, "京A12345" and
                                    // "津A12345" both compare as "A12345". If the new plate is not
                                    // longer than the index, the plates count as matching.
                                    if (ParkConfig.ParkPlateStartIndex < info.VNumber.Length)
                                    {
                                        try
                                        {
                                            if (ppp.VNumber.Equals(info.VNumber))
                                            {
                                                isOk = true;
                                            }
                                            else
                                            {
                                                // If the previous plate is shorter than the start
                                                // index, Substring throws, and the readings are then
                                                // treated as different.
                                                isOk = (ppp.VNumber.Substring(ParkConfig.ParkPlateStartIndex)).Equals(info.VNumber.Substring(ParkConfig.ParkPlateStartIndex));
                                            }
                                        }
                                        catch (Exception e) { isOk = false; }
                                    }
                                }
                                // A suppressed reading is only logged. The method still returns 0,
                                // and the lane's stored previous reading keeps its old timestamp.
                                if ((DateTime.Now - ppp.nowTime).TotalSeconds <= ParkConfig.ParkCameraTwoCheckTime && isOk)//红外光一直开没有秒相机消失
                                {
                                    isShowBox = false;
                                    RunLog.Save("相同车牌屏蔽不处理 ：" + info.VNumber);
                                }
                            }

                        }
                        if (isShowBox)
                        {
                            info.nowTime = DateTime.Now;
                            //车辆车牌判断  超过3秒表示识别到的是不同车辆
                            if (PlateInfoList.ContainsKey(info.Index))
                            {
                                PlateInfoList.Remove(info.Index);
                            }
                            // The accepted reading becomes the lane's reference for the repeat
                            // filters, so a later identical plate is measured against this time.
                            PlateInfoList.Add(info.Index, info);
                            if (ParkConfig.ParkCamera_BigCar_axleDeviceOpen == 1 && PlateInfoListByCarDeatil!=null)
                            {
                                if (controlList[info.Index].controlOther != null && !string.IsNullOrEmpty(controlList[info.Index].controlOther.carDetailID))
                                {
                                    if (PlateInfoListByCarDeatil.ContainsKey(info.Index))
                                    {
                                        // The axle/weighing count is reset using the plate stored
                                        // from this lane's previous accepted reading, because
                                        // PlateInfoListByCarDeatil is replaced only further down.
                                        Park_charge.otherEquipment.cardetail.CarDetailCameraQuery.clearNum(info.Index, PlateInfoListByCarDeatil[info.Index].VNumber, PlateInfoListByCarDeatil[info.Index].PlateColor);
                                    }
                                    else
                                    {
                                        string msg = "新识别车牌计数清零";
                                        NetWorkLog.Save(controlList[info.Index].cName + "|发送设备数据：" + msg + " ,PlateInfoList不存在车牌----");
                                    }
                                }
                            }
                            else
                            {
                                // This log is written whenever the axle feature is off or the
                                // dictionary is null, not only in the null case the text names.
                                string msg = "新识别车牌计数清零";
                                NetWorkLog.Save(controlList[info.Index].cName + "|发送设备数据：" + msg + " ,PlateInfoList=null----");
                            }
                            //备份当前计数      
                            if (PlateInfoList2.ContainsKey(info.Index))
                            {
                                PlateInfoList2.Remove(info.Index);
                            }
                            PlateInfoList2.Add(info.Index, info);
                            // PlateInfoListByCarDeatil is updated only after the reset above, so
                            // that the reset used the previous plate.
                            if (PlateInfoListByCarDeatil != null)
                            {
                                if (PlateInfoListByCarDeatil.ContainsKey(info.Index))
                                {
                                    PlateInfoListByCarDeatil.Remove(info.Index);
                                }
                                PlateInfoListByCarDeatil.Add(info.Index, info);
                            }

                            //收费         
                            plateInfo.info = info;

                            // For a non-VIP plate with both arrears switches on and outstanding
                            // arrears to be paid on entry, the lane is switched to pay-on-entry.
                            // The reset near the top of the method undoes this at the lane's next
                            // reading.
                            if (!plateInfo.isVIP && ParkConfig.park_arrearsOpen == 1 && ParkConfig.park_arrearsOpen2 == 1)
                            {
                                if (plateInfo.arrearsInfo != null && plateInfo.arrearsInfo.isInPay)
                                {
                                    if (controlList.ContainsKey(info.Index))
                                    {
                                        if (controlList[info.Index].controlOther != null)
                                        {
                                            controlList[info.Index].controlOther.inControlPayCharge = 1;
                                        }
                                    }
                                }
                            }

                            // Plate-keyed recording runs only for camera readings with inWay below
                            // 10. The interface 93 recording is used only when this first branch
                            // does not apply.
                            if (ParkConfig.ParkCameraVideoByPlate == 1 && info.inWay < 10)//以车牌为部分调用大华视频录制
                            {
                                Park_charge.unit.camera.CameraVideoUtil.StartVideo(controlList[info.Index], plateInfo.plateNumber);
                            }
                            else if (ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1)
                            {
                                // Clips are stored as
                                // ParkCameraVideoDir\yyyy-MM-dd\laneName\plate_yyyyMMddHHmmss.avi.
                                // The directory is created on first use each day.
                                string path2 = ParkConfig.ParkCameraVideoDir + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + controlList[info.Index].cName;
                                if (!Directory.Exists(path2))
                                {
                                    Directory.CreateDirectory(path2);
                                }
                                path2 = path2 + "\\" + plateInfo.plateNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi";
                                plateInfo.videoUrl = path2;
                                plateInfo.videoBeginTime = DateTime.Now;
                                // The recorded window runs from now for ParkCameraVideoTime
                                // seconds, and the same times are sent in the entry video info.
                                plateInfo.videoEndTime = DateTime.Now.AddSeconds(ParkConfig.ParkCameraVideoTime);
                                Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo vinfo = new Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁.entryVideoInfo();
                                vinfo.licensePlate = plateInfo.plateNumber;
                                vinfo.plateColor = plateInfo.plateColor;
                                vinfo.passTime = plateInfo.InParkTime;
                                // The id is a string concatenation, not a sum. For example, an IO
                                // type of 1 and an in-park id of 57 give "157".
                                vinfo.id = controlList[info.Index].cIOType + plateInfo.inParkId.ToString();
                                vinfo.videoBeginTime = plateInfo.videoBeginTime.ToString("yyyy-MM-dd HH:mm:ss");
                                vinfo.videoEndTime = plateInfo.videoEndTime.ToString("yyyy-MM-dd HH:mm:ss");
                                vinfo.barrierCode = controlList[info.Index].cNumber + "";
                                Park_charge.unit.camera.CameraVideoUtil.StartVideo(controlList[info.Index], plateInfo.plateNumber, vinfo, path2);
                            }

                            // A second image is taken from the lane named by viewControlId. This
                            // is done only for camera readings on temporary-parking lanes with the
                            // feature started. The image goes into the entry or exit image field
                            // according to this lane's IO type.
                            if (controlList[info.Index].controlOther != null && info.inWay < 10 && controlList[info.Index].controlOther.cCameraIP2PlateByOpen == (int)OpenState.启动 && controlList[info.Index].viewControlId > 0)
                            {
                                if (controlList[info.Index].cParkType == (int)ParkType.临时停车)
                                {
                                    int indexKey2 = -1;
                                    foreach (var item in controlList)
                                    {
                                        if (item.Value.id == controlList[info.Index].viewControlId)
                                        {
                                            indexKey2 = item.Key;
                                            break;
                                        }
                                    }
                                    // If no lane has the viewControlId, no capture is made.
                                    // Capture exceptions are ignored, and the field is left unset.
                                    if (indexKey2 >= 0)
                                    {
                                        try
                                        {
                                            if (controlList[info.Index].cIOType == (int)EnumUtil.TPARK_IOType.入口)  // 0 未知  1 入口  2 出口
                                            {
                                                plateInfo.InParkControlImageName2 = ICECapture(indexKey2);
                                            }
                                            else
                                            {
                                                plateInfo.OutParkControlImageName2 = ICECapture(indexKey2);
                                            }
                                        }
                                        catch (Exception e)
                                        {

                                        }
                                    }

                                }
                            }

                            // 车顶抓拍处理
                            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                            {
                                // A roof snapshot is requested from the lane's monitorIP under a
                                // generated file name. Any reply other than "成功" clears the name,
                                // so no image is linked. On success, the image is shown through
                                // onShowImg on the UI thread. Roof and body capture are mutually
                                // exclusive, and roof capture takes priority.
                                plateInfo.monitoringInPic = GetPicUrlName(plateInfo.plateNumber);
                                string re = HKConUtil.GetPic(controlList[info.Index].monitorIP, plateInfo.monitoringInPic);
                                if (!"成功".Equals(re))
                                {
                                    plateInfo.monitoringInPic = "";
                                }
                                else
                                {
                                    this.BeginInvoke(onShowImg, controlList[info.Index].cCameraIP, plateInfo.monitoringInPic, 1, "车顶照片");
                                }
                                // A positive DorveVanTime also starts further timed captures for
                                // this lane and plate.
                                if (ParkConfig.ParkServer_DingZhi_DorveVanTime > 0)
                                {
                                    Park_charge.unit.camera.CameraPictureUtil.StartPic(info.Index, plateInfo.plateNumber);
                                }
                            }
                            // 车身抓拍处理                
                            else if (ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou67_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou123_Open == 1)
                            {                              
                                // The body snapshot works like the roof one but also logs the
                                // reply. Any one of the listed custom interfaces turns it on.
                                plateInfo.monitoringInPic = GetPicUrlName(plateInfo.plateNumber);
                                string re = HKConUtil.GetPic(controlList[info.Index].monitorIP, plateInfo.monitoringInPic);
                                NetWorkLog.Save(plateInfo.plateNumber + "|车身照片：" + plateInfo.monitoringInPic + "|抓拍结果：" + re);
                                if (!"成功".Equals(re))
                                {
                                    plateInfo.monitoringInPic = "";
                                }
                                else
                                {
                                    this.BeginInvoke(onShowImg, controlList[info.Index].cCameraIP, plateInfo.monitoringInPic, 1, "车身照片");
                                }
                            }




                            // 铁路货场出入推送处理                
                            if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1)
                            {
                                // Entrance lanes push direction 1. Every other IO type, including
                                // unknown, is pushed as direction 2 (exit).
                                if (controlList[info.Index].cIOType == (int)EnumUtil.TPARK_IOType.入口)  // 0 未知  1 入口  2 出口
                                {
                                    //推送入场
                                    Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Upload.UploadInOutDataPre(plateInfo, 1);
                                }
                                else
                                {
                                    //推送出场
                                    Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Upload.UploadInOutDataPre(plateInfo, 2);
                                }
                            }

                            //CH2地块道闸系统对接   接口100
                            if (ParkConfig.ParkServer_DingZhi_JieKou100_Open == 1)
                            {
                                // The same direction rule applies here: 1 for an entrance and 2
                                // for anything else.
                                if (controlList[info.Index].cIOType == (int)EnumUtil.TPARK_IOType.入口)  // 0 未知  1 入口  2 出口
                                {
                                    //推送入场
                                    Park_charge.otherPay.定制项目._2024.接口100_CH2地块道闸系统对接.DingZhi_JieKou100_Upload.CheckPlate(plateInfo, 1);
                                }
                                else
                                {
                                    //推送出场
                                    Park_charge.otherPay.定制项目._2024.接口100_CH2地块道闸系统对接.DingZhi_JieKou100_Upload.CheckPlate(plateInfo, 2);
                                }
                            }
                            //CH2地块道闸系统对接 接口100 end



                            if (ParkConfig.ParkCamera_BigCar_axleDeviceOpen == 1)
                            {
                                if (controlList[info.Index].controlOther != null && !string.IsNullOrEmpty(controlList[info.Index].controlOther.carDetailID))
                                {
                                    //计重设备 接口原因隔一秒返回一个但是光栅发送一次
                                    if (ParkConfig.ParkCamera_BigCar_axleDeviceTime > 0)
                                    {
                                        // A positive countdown time starts a timed reset of the
                                        // axle count for this plate, in addition to the immediate
                                        // reset above.
                                        Park_charge.otherEquipment.cardetail.CarDetailCameraQuery.clearNumByCountdown(info.Index, plateInfo.plateNumber, plateInfo.plateColor);
                                    }
                                }
                            }

                            // Entrance lanes go to entry handling. Every other IO type is charged
                            // as an exit, and the exit copies the entry-side snapshot taken above.
                            // Both calls are posted to the UI thread and run after the lock has
                            // been released.
                            if (controlList[info.Index].cIOType == (int)EnumUtil.TPARK_IOType.入口)  // 0 未知  1 入口  2 出口
                            {                              
                                this.BeginInvoke(new Action(()=>
                                {
                                    //入场
                                    this.ReceiveInPark(plateInfo, info.Index);
                                }));
                            }
                            else
                            {
                                plateInfo.monitoringOutPic = plateInfo.monitoringInPic;
                                this.BeginInvoke(new Action(()=>
                                {
                                    //收费
                                    this.ReceiveOutPark(plateInfo, info.Index);
                                }));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the steps above is only logged, and the method still returns
                    // 0. Steps already done, such as dictionary updates or pushes, are not undone.
                    RunLog.Save("异常：" + ex.Message);
                }
                return 0;
            }
        }

        #endregion

        /// <summary>
        /// s收费逻辑
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        public void ReceiveInPayCharge(Park_common.entity.chargeSys.ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msgInfo)
        {
            //提升效率,跨服务器突然网络断开都会发生
            plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true);


            // The plate has just been re-read from ParkPlateDao with the extra flag set. PayCharge
            // then fills in the charge fields that the rest of the method reads: nowPayMoney,
            // prePayMoney, freeMoney, personInfo and arrearsInfo.
            plate = PayCharge(plate, index);


            // Balance and free time of a registered person's plate are passed to the display
            // message. When there is no person or plate, the message keeps its incoming values.
            if (plate.personInfo != null)
            {
                if (plate.personInfo.plate != null)
                {
                    msgInfo.balance = plate.personInfo.plate.balance;
                    msgInfo.freeTime = plate.personInfo.plate.freeTime;
                }
            }
            //计算滞纳金
            msgInfo.isInPay = false;
            // The arrears timing is used only for a non-VIP plate with both arrears switches on, a
            // positive charge, a saved in-park id and arrearsInfo marked as paid on entry. In that
            // case the outstanding stay's exit time and duration are displayed.
            if (!plate.isVIP && ParkConfig.park_arrearsOpen == 1 && plate.nowPayMoney > 0 && ParkConfig.park_arrearsOpen2 == 1 && plate.inParkId > 0)
            {
                if (plate.arrearsInfo != null && plate.arrearsInfo.isInPay)
                {
                    msgInfo.isInPay = true;
                    msgInfo.outTime = plate.arrearsInfo.outTime;
                    msgInfo.parkHour = (plate.parkHourMinutes);
                    msgInfo.parkHourStr = (plate.parkHourStr);
                }
            }
            //end

            //出场记录一些信息
            plate.OutParkControlName = plate.InParkControlName;
            // The exit record reuses the entry lane's name, number and operator, and the entry
            // image prefixed with ParkImgUrl. In effect, the exit is recorded at the lane that
            // took the reading.
            plate.OutParkControlImageName = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
            plate.OutParkControlNumber = plate.InParkControlNumber;
            plate.OutParkUserName = plate.InParkUserName;
            //end

            //不用延迟
            if (!msgInfo.isInPay)
            {
                // Without arrears, the exit is stamped one second from now with a fixed one-minute
                // stay, and the display shows "1分钟".
                plate.OutParkTime = DateTime.Now.AddSeconds(1);
                plate.parkHourMinutes = 1;
                plate.parkHourStr = "1分钟";
                msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                msgInfo.parkHour = (Convert.ToInt32(plate.parkHourMinutes));
                msgInfo.parkHourStr = "1分钟";
            }


            //降低网络通讯时间
            if (plate.personInfo != null)
            {
                if (plate.personInfo.plate != null)
                {
                    msgInfo.balance = plate.personInfo.plate.balance;
                }
            }
            //end

            //增加中间信息
            msgInfo.preMoney = plate.prePayMoney;
            // The display message carries the prepaid, free and current amounts, as settled by
            // PayCharge.
            msgInfo.freeMoney = plate.freeMoney;
            msgInfo.money = plate.nowPayMoney;
            // 缓存收费数据
            if (InOutPlateList.ContainsKey(index))
            {
                // InOutPlateList holds one priced plate per lane index. A newer charge at the same
                // lane replaces the older one.
                InOutPlateList.Remove(index);
            }
            InOutPlateList.Add(index, plate);
            // A charge of zero or less is treated as a free exit only when ParkTemp_charge_0 is 1.
            // Otherwise it falls to the switch, which would prompt for 0 yuan (请交费0元).
            if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
            {
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                // The gate-open and park voice messages are sent only after
                // SysParkPlateDao.SaveOutPark succeeds. On failure, its message becomes the
                // record's result text shown in the UI.
                ResultVO result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                if (result.Code != (int)ResultVO.StatusCode.SUCCESS)
                {
                    plate.resultContent = result.Message;
                }
                else
                {
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msgInfo);
                }
                this.BeginInvoke(this.onInOutParkUI, plate, index);
            }
            else
            {
                switch (ParkConfig.ParkTemp_charge_OutWay)
                {
                    //场内结算，场内支付
                    case 1:
                        // Mode 1 prompts for the amount (for example, 12.5 shows 请交费12.5元) and
                        // also opens the exit payment form on the UI thread. Mode 2 only shows the
                        // prompt. In neither mode is the gate opened here.
                        msgInfo.payCharge = true;
                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                        this.BeginInvoke(this.onOpenOutParkForm, plate, index);
                        plate.resultContent = msgInfo.content;
                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                        break;
                    //场外结算，场内支付
                    case 2:
                        msgInfo.payCharge = true;
                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                        plate.resultContent = msgInfo.content;
                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                        break;
                    // Any other ParkTemp_charge_OutWay value only shows a settings error in the
                    // UI; no device message is sent.
                    default:
                        plate.resultContent = "参数异常，请检查系统设置";
                        this.BeginInvoke(this.onInOutParkUI, plate, index);
                        break;
                }
            }

        }



        /// <summary>
        /// Connects the given lane cameras in parallel and blocks the calling thread behind a
        /// loading dialog until it closes. It then waits for every queued connection and finally
        /// sets the PC clock from the database.
        /// </summary>
        private void InItCamera(List<CameraCInfo> cameras)
        {
            //使用线程池连接相机
            if (cameras == null || cameras.Count <= 0)
            {
                // A null or empty list returns at once, so no loading dialog is shown and no clock
                // sync takes place.
                return;
            }
            // The loading dialog is given the camera count, which is how many connection jobs are
            // queued below.
            this.loading = new Park_charge.loading.cameraLoading(cameras.Count);

            for (int i = 0; i < cameras.Count; i++)
            {
                // Panels maps each lane index to its camera's window handle. A handle registered
                // again replaces the old one.
                if (!Panels.ContainsKey(cameras[i].index))
                {
                    Panels.Add(cameras[i].index, cameras[i].Handle);
                }
                else
                {
                    Panels.Remove(cameras[i].index);
                    Panels.Add(cameras[i].index, cameras[i].Handle);
                }
                // The lane is marked connected before the attempt; CameraSuccess sets it back to
                // false when the result is a failure.
                controlList[cameras[i].index].state = true;
                // Each camera becomes a Connection work item, and its result handle is kept in
                // ResultItem for the wait below.
                ResultItem.Add(smartThread.QueueWorkItem(new WorkItemCallback(Connection), cameras[i]));
            }
            // The pool is started only after every item has been queued.
            smartThread.Start();
            // The offline-record fetch and the whitelist download run only when the loading dialog
            // closes with OK.
            if (this.loading.ShowDialog() == DialogResult.OK)
            {
                if (ParkConfig.ParkCameraOffineGet == 1)
                {
                    Park_charge.otherEquipment.camera.OfflineRecordUtil.AutoGetOfficeInfo();
                }

                //下载白名单
                if (ParkConfig.ParkCamera_DownWhiteCar == 1)
                {
                    Park_charge.query.offline.ThreadDownInfo threadDown = new Park_charge.query.offline.ThreadDownInfo();
                    threadDown.type = 1;
                    // The whitelist download covers the current day, from 00:00:00 to 23:59:59
                    // local time.
                    string beginTime = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
                    string endTime = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
                    threadDown.beginTime = beginTime;
                    threadDown.endTime = endTime;
                    Park_charge.plate.ThreadDown.DownList(threadDown, 1);
                }

            }

            List<IWorkItemResult> workItemResults = new List<IWorkItemResult>();
            IWaitableResult[] waitItems = ResultItem.ToArray();
            // WaitAll blocks until every connection job has finished. The finished handles are
            // then removed from ResultItem, so a later call starts from an empty list.
            if (SmartThreadPool.WaitAll(waitItems))
            {
                //线程合并
                foreach (IWorkItemResult item in ResultItem)
                {
                    workItemResults.Add(item);
                }
                //释放线程
                if (workItemResults != null && workItemResults.Count > 0)
                {
                    for (int i = 0; i < workItemResults.Count; i++)
                    {
                        if (ResultItem != null)
                        {
                            ResultItem.Remove(workItemResults[i]);
                        }
                    }
                    workItemResults.Clear();
                    workItemResults = null;
                    // isFirst is cleared only when at least one job was waited on and removed.
                    isFirst = false;
                    if (ResultItem != null && ResultItem.Count == 0)
                    {
                        ResultItem.Clear();
                    }
                }
            }
            //同步系统时间
            string sysDateTime = DBHelper.ExecuteValue("select GetDate() ");
            // The clock is reported as synced only when the database returned a time string and
            // setting the local time from it succeeded. Otherwise the failure is logged with
            // whatever string came back, which may be empty.
            if (!string.IsNullOrEmpty(sysDateTime) && ComputerDate.SetLocalTimeByStr(sysDateTime))
            {
                RunLog.Save("电脑时间同步成功：" + sysDateTime);
            }
            else
            {
                RunLog.Save("电脑时间同步失败：" + sysDateTime);
            }
        }
        /// <summary>
        /// Applies one camera's connection result to its lane. The panel titles and buttons show
        /// the state, and controlList records it in state, startState and reConnectState.
        /// </summary>
        private void CameraSuccess(CameraCInfo camera)
        {
            // The status panel defaults to the control at position index. A lane's Tag, which
            // holds its display mode, sits on the panel at position index*2+1.
            int key = camera.index;
            string cParkWay = "";
            object cControlWayObject = "";
            try
            {
                // An out-of-range position leaves an empty mode, and a failed read treats the mode
                // as missing. Both leave key at the camera index.
                if ((camera.index * 2 + 1) < tableLayoutPanel.Controls.Count)
                {
                    cControlWayObject = (tableLayoutPanel.Controls[camera.index * 2 + 1] as Park_ViewPanel.ViewPanel).Tag;
                }
            }
            catch (Exception e1)
            {
                cControlWayObject = null;
            }
            if (cControlWayObject != null)
            {
                cParkWay = cControlWayObject.ToString();
            }

            // In monitoring mode, lanes after the first show status one panel further on. For
            // example, index 2 reads its Tag from control 5 and shows status on control 3, while
            // index 0 stays at control 0.
            if (camera.index > 0 && !string.IsNullOrEmpty(cParkWay) && cParkWay.Equals("jianKong"))
            {
                //1车道 显示在2
                key = camera.index + 1;
            }
            if (controlList != null)
            {
                // Any ResultState other than 1 counts as a failed connection. The buttons are
                // hidden, the title gets 未连接 appended, and the lane is marked disconnected.
                if (camera.ResultState != 1)
                {
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).Btn1Visible = false;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).Btn2Visible = false;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).Btn3Visible = false;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).LabelTitle = controlList[camera.index].cName + "-未连接";
                    controlList[camera.index].state = false;
                    RunLog.Save("车牌相机 " + camera.IP + " 连接结果：失败");
                    // A lane whose startState is still 0 is marked -1 after the failure; any other
                    // value is set to 1. reConnectState is reset to 0 whether the connection
                    // failed or succeeded.
                    if (controlList[camera.index].startState == 0)
                    {
                        controlList[camera.index].startState = -1;
                    }
                    else
                    {
                        controlList[camera.index].startState = 1;
                    }
                    controlList[camera.index].reConnectState = 0;


                    
                }
                else
                {
                    // On success, the buttons and the plain lane name are restored, and startState
                    // is set to 1.
                    controlList[camera.index].state = true;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).Btn1Visible = true;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).Btn2Visible = true;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).Btn3Visible = true;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).LabelTitle = controlList[camera.index].cName;
                    RunLog.Save("车牌相机 " + camera.IP + " 连接结果：成功");
                    controlList[camera.index].startState = 1;
                    controlList[camera.index].reConnectState = 0;
                }

                //视频监控画面处理
                if (!string.IsNullOrEmpty(cParkWay) && cParkWay.Equals("jianKong"))
                {
                    // The monitoring panel at position key is relabeled using the lane name of
                    // camera.index.
                    key = camera.index * 2 + 1;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).Btn1Visible = false;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).Btn2Visible = false;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).Btn3Visible = false;
                    (tableLayoutPanel.Controls[key] as Park_ViewPanel.ViewPanel).LabelTitle = controlList[camera.index].cName + "-视频监控";
                }
                
            }
        }
    }
}
