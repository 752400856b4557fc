/*
 * Handles messages that reach the main charging form from the central server, local socket clients
 * and lane hardware. It forwards scanned payment codes to the configured online payment channel,
 * with a per-lane guard against repeated codes. On payment, discount and vehicle-type
 * notifications it rebuilds the waiting vehicle's plate record and re-runs entry or exit
 * processing on the UI thread. It also performs remote entry, exit, gate and capture commands,
 * updates the cloud-connection button, and tracks clients of the local server. Card and
 * health-code reads are filtered for repeats before they go to ReceivePlate. Most handlers share
 * InOutPlateList (the vehicle waiting at each lane, keyed by lane index) and controlList (lane
 * settings, keyed by the same index).
 */
using CCWin;
using HPSocketCS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_charge_dao.plate;
using Park_common;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay.ppyun;
using Park_common.entity.otherPay.zongyun;
using Park_common.entity.park;
using Park_common.otherPay.dravalor.entity;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        #region 收费过程中第二次重复扫码，防止第一次扫码请求还没返回

        /// <summary>
        /// 发送支付码号
        /// </summary>
        /// <param name="plate"></param>
        public string SendAuthCode(Park_common.entity.chargeSys.ParkPlateInfo plate, string Code2)
        {
            // The lock makes the check-and-record steps below atomic, so two scans that arrive
            // together cannot both pass the repeat check. It also guards the shared OldCode field
            // and both per-lane dictionaries.
            lock (SendAuthCode_obj)
            {
                // Both dictionaries are keyed by lane index and are created on first use. They
                // hold, per lane, the last accepted code and the time of the last accepted scan.
                if (OldCodeList == null)
                {
                    OldCodeList = new Dictionary<int, string>();
                }
                if (OldCodeTimeList == null)
                {
                    OldCodeTimeList = new Dictionary<int, DateTime>();
                }
                // The default is ten minutes ago, so a lane with no recorded scan passes the
                // interval test unless the configured interval is longer than 600 seconds.
                DateTime oldCodeTime = DateTime.Now.AddMinutes(-10);
                if (OldCodeTimeList.ContainsKey(plate.controlInfo.index))//车道读卡时间
                {
                    oldCodeTime = OldCodeTimeList[plate.controlInfo.index];
                }
                // OldCode is a single field shared by all lanes. When this lane has no entry yet,
                // it keeps whatever value it last held.
                if (OldCodeList.ContainsKey(plate.controlInfo.index))//车道上一次读卡卡号
                {
                    OldCode = OldCodeList[plate.controlInfo.index];
                }
                // Elapsed milliseconds since this lane's last accepted scan.
                long diffTims = (long)(DateTime.Now - oldCodeTime).TotalMilliseconds;
                string result = "操作失败";
                // The configured interval is in seconds and is converted to milliseconds. For
                // example, 3 gives 3000, so a scan 2500 ms after the previous one is rejected.
                long tims = ParkConfig.ParkPlate_ControlReadCode_diffTime * 1000;
                // A scan is accepted only when it differs from the lane's last code and the
                // interval has passed. A new code scanned too soon is rejected, and so is the same
                // code scanned later.
                if (!OldCode.Equals(Code2) && diffTims >= tims)
                {
                    RunLog.Save(plate.plateNumber + "|发送扫码枪支付：" + Code2);
                    // The timestamp is recorded before any dispatch, so the interval starts even
                    // when the payment cannot be sent, for example while the client is offline.
                    if (OldCodeTimeList.ContainsKey(plate.controlInfo.index))
                    {
                        OldCodeTimeList[plate.controlInfo.index] = DateTime.Now;
                    }
                    else
                    {
                        OldCodeTimeList.Add(plate.controlInfo.index, DateTime.Now);
                    }
                    // This stores the previous code, not Code2. The final value is written after
                    // dispatch, once it is known whether any channel accepted the code.
                    if (OldCodeList.ContainsKey(plate.controlInfo.index))
                    {
                        OldCodeList[plate.controlInfo.index] = OldCode;
                    }
                    else
                    {
                        OldCodeList.Add(plate.controlInfo.index, OldCode);
                    }
                    // Net pay types 0 and 2 send the code to a cloud platform chosen by
                    // ParkYunPayType. Type 1 sends it through the local socket client. Any other
                    // type leaves result as "操作失败".
                    if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                    {
                        if (ParkConfig.ParkYunPayType == 1)
                        {
                            // Each platform branch dispatches only when that platform's
                            // IsOpenBarCode flag is 1. Otherwise OldCode stays unchanged, so the
                            // same code can be accepted again once the interval passes.
                            if (DravaLorInfo.IsOpenBarCode == 1)
                            {
                                // This platform needs its socket client to exist and be started.
                                // If it is not, the caller gets "断网无法支付" and OldCode stays
                                // unchanged.
                                if (otherPay.dravalor.SocketClient_KY.client != null && otherPay.dravalor.SocketClient_KY.client.IsStarted)
                                {
                                    // OldCode becomes Code2 only when a channel actually takes the
                                    // code. That is what blocks a second scan of the same code at
                                    // this lane.
                                    OldCode = Code2;
                                    Park_charge.otherPay.dravalor.Upload_KY.BarCodePay(plate, Code2);
                                    result = "支付中...";
                                }
                                else
                                {
                                    result = "断网无法支付";
                                }
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 2)
                        {
                            if (PPYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                // This platform branch has no connection check and sends whenever
                                // its flag is on.
                                Park_charge.otherPay.ppyun.Upload_PP.UploadPrePay(plate, Code2, 6);
                                result = "支付中...";
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 3)
                        {
                            if (Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                Park_charge.otherPay.bolian.Upload_BL.UploadCarOut(plate, "sweepcode", Code2);
                                result = "支付中...";
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 4)
                        {
                            if (ZongYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                Park_charge.otherPay.zongyun.Upload_ZY.UploadPrePay(plate, Code2);
                                result = "支付中...";
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 6)//汀之惠
                        {
                            if (Park_common.entity.otherPay.tingzhihui.TZHYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                result = "支付中...";
                                Park_charge.otherPay.tzhyun.Upload_TZH.UploadPreCarOut(plate, Code2);
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 7)//江淘城
                        {
                            if (Park_common.entity.otherPay.jtcyun.JTCYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                result = "支付中...";
                                Park_charge.otherPay.jtcyun.Upload_JTC.sweepcode_pay(plate, Code2);
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 8)//百顺
                        {
                            if (Park_common.entity.otherPay.bayshuncyun.BSYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                result = "支付中...";
                                otherPay.pay.bsyun.Upload_BS.scanGun(plate, Code2);
                            }
                        }
                        // This check is independent of the ParkYunPayType chain above, so with
                        // both settings enabled the same code is sent to two channels.
                        if (ParkConfig.ParkYunPayType_PAS == 1)
                        {
                            OldCode = Code2;
                            result = "支付中...";
                            Park_charge.otherPay.pas.Upload_Pas.UploadPreCarOut(plate, Code2);
                        }
                        // This is a further independent channel and can fire in addition to the
                        // ones above.
                        if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                        {
                            OldCode = Code2;
                            result = "支付中...";
                            Park_charge.otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.UploadPreCarOut(plate, Code2);
                        }
                    }
                    else if (ParkConfig.ParkNetPay_Type == 1)
                    {
                        if (otherPay.myClient.SocketClient.client != null && otherPay.myClient.SocketClient.client.IsStarted)
                        {
                            OldCode = Code2;
                            // The code is stored on the plate record before the message is built,
                            // so SendInOutMsg can read it from the plate.
                            plate.payCode = Code2;
                            Park_charge.otherPay.myClient.ClientDao.SendInOutMsg(plate, 2, 2);
                            result = "支付中...";
                        }
                        else
                        {
                            result = "断网无法支付";
                        }
                    }
                    // Records the lane's final code: Code2 if any channel took it, otherwise the
                    // value OldCode held before this scan.
                    OldCodeList[plate.controlInfo.index] = OldCode;
                }
                else
                {
                    // The reason text says which test failed. Both parts can appear, for example a
                    // repeated code that also arrived within the interval.
                    string reason = "";
                    if (OldCode.Equals(Code2))
                    {
                        reason = "付款码号已重复";
                    }
                    else
                    {
                        reason = "付款码号没有重复";
                    }
                    if (diffTims < tims)
                    {
                        reason += ",扫码间隔小于"+ ParkConfig.ParkPlate_ControlReadCode_diffTime + "秒";
                    }
                    HLog.Save(reason + "|屏蔽此次扫码：" + Code2);
                    // Every rejected scan returns "重复" whatever the reason. The caller can tell it
                    // apart from "支付中...", "断网无法支付" and "操作失败".
                    result = "重复";
                }
                return result;
            }
        }
        #endregion

        #region 发送收费报文 PayMsg
        /// <summary>
        /// Handles a payment-result notification from the central server. It acts only when
        /// ParkTemp_charge_OutWay is 2. Otherwise an open pay form is expected to handle the
        /// result, and the notification is only logged.
        /// </summary>
        private void PayMsg(Park_common.entity.otherPay.PayMsg payMsg)
        {
            // Code 200 is logged as success. The rest of the method does not branch on Code.
            Park_charge.logs.RunLog.Save(payMsg.PlateNumber + "|收到中央-支付结果通知：" + (payMsg.Code == 200 ? "【支付成功】" : payMsg.Message) + "|金额：" + payMsg.Money + "|类型：" + payMsg.PrePayTypeStr);
            if (ParkConfig.ParkTemp_charge_OutWay == 2)
            {
                int indexFind = -1;
                // Finds the first waiting vehicle at an exit lane, or at an entry lane with
                // inControlPayCharge set, whose plate matches. Plates are compared after skipping
                // the first ParkPlateStartIndex characters. With an index of 1, "AB12345" and
                // "XB12345" both compare as "B12345".
                foreach (var item in InOutPlateList)
                {
                    if ((controlList[item.Key].cIOType == 2 || controlList[item.Key].controlOther.inControlPayCharge == 1) && item.Value.plateNumber.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex).Equals(payMsg.PlateNumber.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex)))
                    {
                        indexFind = item.Key;
                        break;
                    }
                }
                if (indexFind >= 0)
                {
                    Park_charge.logs.RunLog.Save(payMsg.PlateNumber + "|收到中央-支付结果通知：开始出场");
                    // The plate record is rebuilt from the vehicle's waiting entry rather than
                    // from the message, so colour, entry way and paid amount come from the lane's
                    // current state.
                    PlateInfo plateInfo = new PlateInfo();
                    plateInfo.VNumber = InOutPlateList[indexFind].plateNumber;
                    plateInfo.PlateColor = InOutPlateList[indexFind].plateColor;
                    plateInfo.inWay = InOutPlateList[indexFind].inWay;
                    plateInfo.CameraIP = Form_XJMain.controlList[indexFind].cCameraIP;
                    plateInfo.Index = indexFind;
                    // The waiting entry's receiveMoney is passed in so the rebuilt record reflects
                    // the amount already collected.
                    ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(Form_XJMain.controlList[indexFind], plateInfo, user.userName, true, 0, true, InOutPlateList[indexFind].receiveMoney);
                    if (plate != null)
                    {
                        // Copies the capture images from the waiting entry so the reprocessed
                        // record keeps the pictures from the vehicle's original pass.
                        plate.OutParkControlImageName = InOutPlateList[indexFind].OutParkControlImageName;
                        plate.OutParkControlImageName2 = InOutPlateList[indexFind].OutParkControlImageName2;
                        plate.InParkControlImageName = InOutPlateList[indexFind].InParkControlImageName;
                        plate.InParkControlImageName2 = InOutPlateList[indexFind].InParkControlImageName2;
                        plate.monitoringInPic = InOutPlateList[indexFind].monitoringInPic;
                        plate.monitoringOutPic = InOutPlateList[indexFind].monitoringOutPic;
                        // chargeType is set to 2 before the record is handed on, so downstream
                        // processing sees this charge type.
                        plate.chargeType = 2;
                        // An entry lane (cIOType 1) with in-lane charging is replayed through
                        // ReceiveInPark, any other lane through ReceiveOutPark. BeginInvoke queues
                        // the call on the UI thread and returns at once. indexFind is not changed
                        // after this point, so the lambda gets the found lane.
                        if (plate.controlInfo.cIOType == 1)
                        {
                            this.BeginInvoke(new Action(
                                   () =>
                                   {
                                       ReceiveInPark(plate, indexFind);
                                   }
                            ));
                        }
                        else
                        {
                            this.BeginInvoke(new Action(
                                   () =>
                                   {
                                       ReceiveOutPark(plate, indexFind);
                                   }
                            ));
                        }
                    }
                }
                else
                {
                    // No charging lane had a matching waiting vehicle, so the notification is only
                    // logged.
                    Park_charge.logs.RunLog.Save(payMsg.PlateNumber + "|收到中央-支付结果通知：当前出口没有车辆出场");
                }
            }
            else
            {
                Park_charge.logs.RunLog.Save(payMsg.PlateNumber + "|收到中央-支付结果通知：已弹出收费框，等待收费框处理");
            }
        }
        #endregion

        #region 远程车牌出入场 远程车牌出入场报文和数据处理
        /// <summary>
        /// 远程车牌出入场
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <param name="noLicenceUserId"></param>
        /// <param name="index"></param>
        /// <param name="type"></param>
        private void FormReceiveInOrOutPark(string plateNumber, string noLicenceUserId, int index, int type)
        {
            // Runs on the UI thread, queued by ReceiveInOrOutPark. A type of 1 means entry and any
            // other value means exit.
            Park_charge.logs.RunLog.Save("远程车牌出入场通知|通道：" + Form_XJMain.controlList[index].cName + "|车牌：" + plateNumber + "|noLicenceUserId: " + noLicenceUserId);
            bool sendMsg = true;
            // When this setting is on, a modal Yes/No box asks the operator to confirm. Any answer
            // other than Yes drops the request.
            if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1)
            {
                //是否弹框提示
                if (!MessageBox.Show("车牌号：" + plateNumber + " 请求" + (type == 1 ? "入场" : "出场") + "，请确认车辆信息无误？", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    sendMsg = false;
                }
            }
            bool isVisitorCar = false;
            if (sendMsg)
            {
                PlateInfo plateInfo = new PlateInfo();
                plateInfo.VNumber = plateNumber;
                string ucResult = "";
                // A noLicenceUserId containing "opengate_" is split on '_'. Element 1 becomes the
                // plate colour, and an optional element 2 becomes the result text. For example,
                // "opengate_blue_ok" gives colour "blue" and ucResult "ok". The plate number is
                // stored as the noLicenceUserId, and the vehicle is flagged as a visitor.
                if (noLicenceUserId.Contains("opengate_"))
                {
                    var userIds = noLicenceUserId.Split('_');
                    plateInfo.noLicenceUserId = plateNumber;
                    plateInfo.PlateColor = userIds[1];
                    if (userIds != null && userIds.Length >= 3)
                    {
                        ucResult = userIds[2];
                    }
                    // In the opengate_ form, a plate containing "临" gets inWay 3 and any other
                    // plate gets inWay 1.
                    if (plateNumber.Contains("临"))
                    {
                        plateInfo.inWay = 3;
                    }
                    else
                    {
                        plateInfo.inWay = 1;
                    }
                    isVisitorCar = true;
                }
                else
                {
                    // Any other form keeps the given user id, with a fixed colour and inWay 3.
                    plateInfo.noLicenceUserId = noLicenceUserId;
                    plateInfo.PlateColor = "蓝色";
                    plateInfo.inWay = 3;
                }
                plateInfo.Index = index;
                plateInfo.CameraIP = Form_XJMain.controlList[index].cCameraIP;
                // A fresh capture is taken from the lane camera. It is shown in the form only if
                // the file was actually written.
                plateInfo.ImgUrl = ICECapture(plateInfo.Index);
                if (File.Exists(plateInfo.ImgUrl))
                {
                    this.BeginInvoke(Form_XJMain.onShowImg, new object[] {
                        controlList[index].cCameraIP,
                        plateInfo.ImgUrl,
                        1, plateInfo.VNumber
                    });
                }
                ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(Form_XJMain.controlList[index], plateInfo, user.userName);
                if (plate != null)
                {
                    // isVisitorCar ends up true only for the opengate_ form handled above.
                    plate.isVisitorCar = false;
                    plate.isVisitorCar = isVisitorCar;
                    plate.resultContent = ucResult;
                    if (type == 1)
                    {
                        // For entry only, when both no-plate charge settings are set, the
                        // configured charge standard replaces whatever GetPlateInfo chose.
                        if (ParkConfig.ParkNoPlateByCharge == 1 && ParkConfig.ParkNoPlateByChargeId > 0)
                        {
                            plate.ChargeStandardId = ParkConfig.ParkNoPlateByChargeId;
                        }
                        this.BeginInvoke(new Action(
                                () =>
                                {
                                    ReceiveInPark(plate, index);
                                }
                        ));
                    }
                    else
                    {
                        this.BeginInvoke(new Action(
                            () =>
                            {
                                ReceiveOutPark(plate, index);
                            }
                        ));
                    }
                }
            }
        }

        /// <summary>
        /// Queues FormReceiveInOrOutPark on the UI thread, because it may show a MessageBox and
        /// touches form state. The argument order must match the onFormReceiveInOrOutPark delegate.
        /// </summary>
        private void ReceiveInOrOutPark(string plateNumber, string noLicenceUserId, int index, int type)
        {
            this.BeginInvoke(Form_XJMain.onFormReceiveInOrOutPark, new object[] {
                        plateNumber,
                        noLicenceUserId,
                        index,
                        type
            });
        }
        #endregion

        #region 远程开-关闸 远程开关闸主要是处理开关闸状态业务和开关车杆
        /// <summary>
        /// A type of 0 opens the gate and any other value closes it. Both paths capture an image
        /// first and store its path with the gate log.
        /// </summary>
        private void ReceiveRemoteOpen(int index, int type)
        {
            if (type == 0)
            {
                string imgUrl = ICECapture(index);
                Park_charge.logs.RunLog.Save("远程开闸|通道：" + Form_XJMain.controlList[index].cName + "|相机：" + Form_XJMain.controlList[index].cCameraIP);
                // The gate log is saved before the open command. When the save returns Code 1 with
                // data, the new row id becomes the lane's BrakeID, and BrakeCount is reset from
                // the lane's breakCount setting.
                var deResult = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(Form_XJMain.controlList[index], EnumUtil.TPARK_BREAK_TYPE.手动开闸.ToString(), "远程开闸", user.userName, imgUrl, 1, 0, "", "");
                if (deResult.Code == 1 && deResult.data != null)
                {
                    long dbid;
                    // If the returned data does not parse, dbid stays 0 and BrakeID is set to 0.
                    long.TryParse(deResult.data.ToString(), out dbid);
                    Form_XJMain.controlList[index].BrakeID = dbid;
                    Form_XJMain.controlList[index].BrakeCount = Form_XJMain.controlList[index].controlOther.breakCount;
                }
                // The open command is sent whether or not the log was saved.
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.手动开闸, Form_XJMain.controlList[index], null);
            }
            else
            {
                string imgUrl = ICECapture(index);
                // On close the hardware command goes out before the log is saved, and no log id is
                // kept on the lane.
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.关闸, Form_XJMain.controlList[index], null);
                Park_charge.logs.RunLog.Save("远程关闸|通道：" + Form_XJMain.controlList[index].cName + "|相机：" + Form_XJMain.controlList[index].cCameraIP);
                Park_charge_dao.other.OtherDao.SaveBrakeOpLog(Form_XJMain.controlList[index], EnumUtil.TPARK_BREAK_TYPE.关闸.ToString(), "远程关闸", user.userName, imgUrl, 1, 0, "", "");
            }
        }
        #endregion

        #region 远程抓拍
        /// <summary>
        /// ParkYunPayType comes in as a parameter, not from the configuration, so the caller
        /// decides which platform receives the image. Only 3, 7 and 99 upload. Any other value logs
        /// the capture and does nothing else.
        /// </summary>
        private void ReceiveCapture(int index, string remark, int ParkYunPayType, string topic)
        {
            string imgUrl = ICECapture(index);
            if (!string.IsNullOrEmpty(imgUrl) && File.Exists(imgUrl))
            {
                Park_charge.logs.RunLog.Save("远程抓拍成功|通道：" + Form_XJMain.controlList[index].cName + "|相机：" + Form_XJMain.controlList[index].cCameraIP + "|ImgUrl: " + imgUrl);
                if (ParkYunPayType == 3)
                {
                    Park_charge.otherPay.bolian.Upload_BL.UploadImage(imgUrl, remark);
                }
                else if (ParkYunPayType == 7)
                {
                    Park_charge.otherPay.jtcyun.Upload_JTC.UploadImage(imgUrl, "NISSP_CHANNEL_IMG",remark);
                }
                else if (ParkYunPayType == 99)
                {
                    var dt = DateTime.Now;
                    // The image id joins the park id, a fixed tag, the capture timestamp in
                    // yyyyMMddHHmmss form, the lane number and "_Capture", then the file's
                    // extension in lower case. A path ending ".JPG" gives ".jpg". The same dt is
                    // passed as the timestamp argument, so the id and the timestamp agree.
                    var image_id = Park_common.entity.otherPay.JaldeViaInfo.parkId + "_远程抓拍_" + dt.ToString("yyyyMMddHHmmss") + "_" + Form_XJMain.controlList[index].cNumber + "_Capture" + imgUrl.Substring(imgUrl.LastIndexOf(".")).ToLower();
                    Park_charge.otherPay.pas.Upload_Pas.GetImageID(imgUrl, image_id, "远程抓拍", dt.ToString("yyyyMMddHHmmss"), Form_XJMain.controlList[index].cNumber, 2, remark, topic);
                }
            }
            else
            {
                // An empty path or a missing file counts as a failed capture and is only logged.
                Park_charge.logs.RunLog.Save("远程抓拍失败|通道：" + Form_XJMain.controlList[index].cName + "|相机：" + Form_XJMain.controlList[index].cCameraIP + "|ImgUrl: " + imgUrl);
            }
        }
        #endregion

        #region 收到优惠报文 FreeMsg
        /// <summary>
        /// Handles a discount-result notification in the same way as PayMsg. It looks up the
        /// waiting vehicle by plate, ignoring the prefix, rebuilds its record and replays entry or
        /// exit on the UI thread. Unlike PayMsg, nothing is logged when no vehicle matches.
        /// </summary>
        private void ReceiveDiscountTicket(Park_common.entity.otherPay.FreeMsg payMsg)
        {
            Park_charge.logs.RunLog.Save(payMsg.PlateNumber + "|收到优惠结果通知：" + (payMsg.Code == 200 ? "【支付成功】" : payMsg.Message) + "|优惠值：" + payMsg.freeValue + "|类型：" + payMsg.FreeTypeStr);
            // Only ParkTemp_charge_OutWay 2 replays the vehicle. In other modes the notification
            // is only logged.
            if (ParkConfig.ParkTemp_charge_OutWay == 2)
            {
                int indexFind = -1;
                foreach (var item in InOutPlateList)
                {
                    // This uses the same match as PayMsg: a charging lane, and the plate compared
                    // after skipping ParkPlateStartIndex characters. The first match wins.
                    if ((controlList[item.Key].cIOType == 2 || controlList[item.Key].controlOther.inControlPayCharge == 1) && item.Value.plateNumber.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex).Equals(payMsg.PlateNumber.Substring(Park_common.config.ParkConfig.ParkPlateStartIndex)))
                    {
                        indexFind = item.Key;
                        break;
                    }
                }
                if (indexFind >= 0)
                {
                    PlateInfo plateInfo = new PlateInfo();
                    plateInfo.VNumber = InOutPlateList[indexFind].plateNumber;
                    plateInfo.PlateColor = InOutPlateList[indexFind].plateColor;
                    plateInfo.inWay = InOutPlateList[indexFind].inWay;
                    plateInfo.CameraIP = Form_XJMain.controlList[indexFind].cCameraIP;
                    plateInfo.Index = indexFind;
                    // The amount already collected for the waiting vehicle is passed so that the
                    // recalculation accounts for it.
                    ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(Form_XJMain.controlList[indexFind], plateInfo, user.userName, true, 0, true, InOutPlateList[indexFind].receiveMoney);
                    if (plate != null)
                    {
                        plate.chargeType = 2;
                        plate.OutParkControlImageName = InOutPlateList[indexFind].OutParkControlImageName;
                        plate.OutParkControlImageName2 = InOutPlateList[indexFind].OutParkControlImageName2;
                        plate.InParkControlImageName = InOutPlateList[indexFind].InParkControlImageName;
                        plate.InParkControlImageName2 = InOutPlateList[indexFind].InParkControlImageName2;
                        plate.monitoringInPic = InOutPlateList[indexFind].monitoringInPic;
                        plate.monitoringOutPic = InOutPlateList[indexFind].monitoringOutPic;
                        if (plate.controlInfo.cIOType == 1)
                        {
                            this.BeginInvoke(new Action(
                                   () =>
                                   {
                                       ReceiveInPark(plate, indexFind);
                                   }
                            ));
                        }
                        else
                        {
                            this.BeginInvoke(new Action(
                                   () =>
                                   {
                                       ReceiveOutPark(plate, indexFind);
                                   }
                            ));
                        }
                    }
                }
            }
        }
        #endregion

        #region 设置控制状态 包括连接中 已连接 正在断开 已断开 连接异常（没有开启无需关心状态）
        /// <summary>
        /// Callable from any thread. It queues SetAppState on the UI thread through the
        /// onSetAppState delegate.
        /// </summary>
        public void SetAppStateForm(AppState state, int type)
        {
            this.BeginInvoke(onSetAppState, new object[] { state, type });
        }
        private void SetAppState(AppState state, int type)
        {
            // A negative type leaves the button unchanged.
            if (type >= 0)
            {
                // The old image is kept and disposed only after the new one is assigned, so the
                // button never shows a disposed image. Image.FromFile keeps the icon file open
                // until the image is disposed.
                var oldImage = BtnServerStatus.BtnImage;
                switch (state)
                {
                    case AppState.Starting:
                        BtnServerStatus.BtnTitle = "正在连接";
                        BtnServerStatus.BtnImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + @"\icon\yun1.png");
                        break;
                    case AppState.Started:
                        // Reaching Started clears SetAppStateF. A later disconnect then updates
                        // only the button, and no warning box appears.
                        SetAppStateF = false;
                        BtnServerStatus.BtnTitle = "已连接";
                        BtnServerStatus.BtnImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + @"\icon\yun2.png");
                        break;
                    case AppState.Stoping:
                        // The warning box appears at most once while SetAppStateF stays true,
                        // because each failure state clears it before showing the box.
                        if (SetAppStateF)
                        {
                            SetAppStateF = false;
                            MessageBox.Show("云服务端连接失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        BtnServerStatus.BtnTitle = "正在断开";
                        BtnServerStatus.BtnImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + @"\icon\yun1.png");
                        break;
                    case AppState.Stoped:
                        if (SetAppStateF)
                        {
                            SetAppStateF = false;
                            MessageBox.Show("云服务端连接失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        BtnServerStatus.BtnTitle = "未连接";
                        BtnServerStatus.BtnImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + @"\icon\yun1.png");
                        break;
                    case AppState.Error:
                        if (SetAppStateF)
                        {
                            SetAppStateF = false;
                            MessageBox.Show("云服务端连接失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        BtnServerStatus.BtnTitle = "连接异常";
                        BtnServerStatus.BtnImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + @"\icon\yun1.png");
                        break;
                    default:
                        if (SetAppStateF)
                        {
                            SetAppStateF = false;
                            MessageBox.Show("云服务端连接失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        BtnServerStatus.BtnTitle = "连接未知";
                        BtnServerStatus.BtnImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + @"\icon\yun1.png");
                        break;

                }
                // Disposing through ?. handles a button that had no image before.
                oldImage?.Dispose();
            }
        }
        private void BtnServerStatus_BtnClick(object sender, EventArgs e)
        {

        }
        #endregion

        #region 本机作为服务器 客户端连接
        /// <summary>
        /// Static, so it can be called from the local socket server without a form instance. It
        /// links the connection id to the client record, then indexes the client by IP address.
        /// </summary>
        public static void addClient(IntPtr connId, otherPay.myServer.ClientInfo clientInfo)
        {
            Park_charge.logs.NetWorkLog.Save("客户端 IP：" + clientInfo.IpAddress.ToString() + " 连接本机服务器 ");
            if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
            {
                Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadOnline(clientInfo.IpAddress, 1);
            }
            // If the connection data cannot be stored, clientList is left unchanged and only a log
            // line is written.
            if (!otherPay.myServer.SocketService.extra.Set(connId, clientInfo))
            {
                Park_charge.logs.NetWorkLog.Save("保存客户端IP和端口异常,IP：" + clientInfo.IpAddress.ToString());
            }
            else
            {
                // An existing entry for the same IP is removed first, so a reconnect from the same
                // address replaces the old record instead of making Add throw on a duplicate key.
                if (otherPay.myServer.SocketService.clientList.ContainsKey(clientInfo.IpAddress))
                {
                    otherPay.myServer.SocketService.clientList.Remove(clientInfo.IpAddress);
                }
                otherPay.myServer.SocketService.clientList.Add(clientInfo.IpAddress, clientInfo);
            }
        }
        public static void delClient(IntPtr connId)
        {
            // Unknown connection ids return no client and are ignored.
            Park_charge.otherPay.myServer.ClientInfo clientInfo = otherPay.myServer.SocketService.extra.Get(connId);
            if (clientInfo != null)
            {
                Park_charge.logs.NetWorkLog.Save("客户端 IP：" + clientInfo.IpAddress.ToString() + " 断开本机服务器 ");
                if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
                {
                    Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadOnline(clientInfo.IpAddress.ToString(), 0);
                }
                // The client is dropped from clientList only when the connection data was actually
                // removed.
                if (!otherPay.myServer.SocketService.extra.Remove(connId))
                {
                    Park_charge.logs.NetWorkLog.Save("移除客户端IP和端口异常,IP：" + clientInfo.IpAddress.ToString());
                }
                else
                {
                    otherPay.myServer.SocketService.clientList.Remove(clientInfo.IpAddress);
                    Park_charge.logs.NetWorkLog.Save("客户端" + clientInfo.IpAddress + "断开本机服务器");
                }
            }
        }
        #endregion

        #region 读卡
        /// <summary>
        /// Filters repeated card reads per lane and then routes the card by
        /// ParkPlate_ControlCardCheck. Mode 3 passes the card to onMyCardMsg. Any other mode turns
        /// the card into a plate record and sends it to ReceivePlate.
        /// </summary>
        private void ReadCard(string cardNum, string snNum, int index)
        {
            //以下代码是为了防止多次触发读卡事件
            bool readCardF = true;
            if (!ReadCardList.ContainsKey(index))
            {
                CardOrPlate cardOrPlate = new CardOrPlate();
                cardOrPlate.cardNumber = cardNum;
                cardOrPlate.cardTime = DateTime.Now;
                ReadCardList.Add(index, cardOrPlate);
            }
            else
            {
                // The same card on the same lane within ParkPlate_ControlCard_readCardTime seconds
                // is ignored. A rejected read does not refresh the time, so the window counts from
                // the last accepted read. With 5 seconds, reads at 0 s and 6 s are handled and a
                // read at 3 s is dropped. A different card is always handled.
                if (ReadCardList[index].cardNumber.Equals(cardNum) && (DateTime.Now - ReadCardList[index].cardTime).TotalSeconds < ParkConfig.ParkPlate_ControlCard_readCardTime)
                {
                    readCardF = false;
                }
                else
                {
                    ReadCardList[index].cardTime = DateTime.Now;
                    ReadCardList[index].cardNumber = cardNum;
                }
            }
            if (readCardF)
            {
                if (ParkConfig.ParkPlate_ControlCardCheck == 3)//由中心自动判断是否免费
                {
                    Park_charge.logs.RunLog.Save("刷卡优惠事件 车道：" + Form_XJMain.controlList[index].cName + "|卡号：" + cardNum.ToString());
                    // The ?. means nothing happens when no handler is subscribed.
                    onMyCardMsg?.Invoke(index, cardNum.ToString());
                }
                else
                {
                    PlateInfo plateInfo = new PlateInfo();
                    plateInfo.cardNumber = cardNum;
                    // The card number prefixed with "卡" stands in as the plate number, so
                    // downstream plate handling can store and display it. inWay 5 marks the record
                    // as coming from a card.
                    plateInfo.VNumber = "卡" + cardNum;
                    plateInfo.PlateColor = "蓝色";
                    plateInfo.Index = index;
                    plateInfo.ImgUrl = ICECapture(index);
                    plateInfo.cardSNNum = snNum;
                    plateInfo.CameraIP = Form_XJMain.controlList[index].cCameraIP;
                    plateInfo.inWay = 5;
                    Park_charge.logs.RunLog.Save("刷卡进出事件 车道：" + Form_XJMain.controlList[index].cName + "|卡号：" + cardNum.ToString());
                    ReceivePlate(plateInfo);
                }
            }
        }
        #endregion

        #region 健康码读取
        /// <summary>
        /// 健康码读取
        /// </summary>
        /// <param name="index"></param>
        /// <param name="deviceSN"></param>
        /// <param name="codeColor"></param>
        /// <param name="json"></param>
        public void receivehealthCodeMsg(int index, string deviceSN, int codeColor, JObject json)
        {
            // Codes 1 to 3 are shown on the lane's display immediately, before the repeat check,
            // so a repeated scan still refreshes the display. Any other value keeps "未知" and shows
            // nothing.
            string codeStr = "未知";
            switch (codeColor)
            {
                case 1:
                    codeStr = "绿码";
                    this.BeginInvoke(onrefreshImgAndVNumber, index, codeStr, Color.Green);
                    break;
                case 2:
                    codeStr = "黄码";
                    this.BeginInvoke(onrefreshImgAndVNumber, index, codeStr, Color.Orange);
                    break;
                case 3:
                    codeStr = "红码";
                    this.BeginInvoke(onrefreshImgAndVNumber, index, codeStr, Color.Red);
                    break;
                default:
                    break;
            }


            //以下代码是为了防止多次触发健康码读取事件
            bool readCodeF = true;
            // Repeat filter per lane, keyed on code colour rather than on the person. The same
            // colour within ParkPlate_healthCode_readTime seconds is dropped, so two different
            // people with green codes scanned close together count as one event.
            if (!ReadCodeList.ContainsKey(index))
            {
                healthCodeOrPlate codeOrPlate = new healthCodeOrPlate();
                codeOrPlate.codeColor = codeColor;
                codeOrPlate.cardTime = DateTime.Now;
                ReadCodeList.Add(index, codeOrPlate);
            }
            else
            {
                if (ReadCodeList[index].codeColor == codeColor && (DateTime.Now - ReadCodeList[index].cardTime).TotalSeconds < ParkConfig.ParkPlate_healthCode_readTime)
                {
                    readCodeF = false;
                }
                else
                {
                    ReadCodeList[index].cardTime = DateTime.Now;
                    ReadCodeList[index].codeColor = codeColor;
                }
            }
            if (readCodeF)
            {
                // The raw JSON is saved first, and the returned row id goes on the plate record so
                // later processing can link to it.
                int codeDBID = Park_charge_dao.other.HealthDao.Save(json, "", controlList[index].cIOType, controlList[index].cName, controlList[index].cNumber, 0);
                PlateInfo plateInfo = new PlateInfo();
                plateInfo.PlateColor = "蓝色";
                // The colour text stands in as the plate number, and inWay 19 marks the record as
                // coming from a health-code scan.
                plateInfo.VNumber = codeStr;
                plateInfo.codeColor = codeColor;
                plateInfo.codeColorStr = codeStr;
                plateInfo.codeDBID = codeDBID;
                plateInfo.Index = index;
                plateInfo.ImgUrl = ICECapture(index);
                plateInfo.CameraIP = Form_XJMain.controlList[index].cCameraIP;
                plateInfo.inWay = 19;
                Park_charge.logs.RunLog.Save("健康码扫码事件 车道：" + Form_XJMain.controlList[index].cName + "|码颜色：" + codeStr);
                ReceivePlate(plateInfo);
            }
        }
        #endregion

        #region 接收到车检器的报文
        /// <summary>
        /// 车型识别结果
        /// </summary>
        /// <param name="index"></param>
        /// <param name="plateNumber"></param>
        /// <param name="info"></param>
        public void CarDetailMsg(int index, string plateNumber, CarDetailChargeStandardInfo info)
        {
            // Stamps the pass time on the caller's info object, then stores it under the key
            // "index_plate". For example, lane 2 and plate "A123" give "2_A123".
            info.passTime = DateTime.Now;
            var detailKey = index + "_" + plateNumber;
            //先把车型判断记录下来，如果后面真正过收费车道，则不需要车型判断了
            if (!Park_charge_dao.other.CarDetailChargeDao.ReadCardDetailList.ContainsKey(detailKey))
            {
                Park_charge_dao.other.CarDetailChargeDao.ReadCardDetailList.Add(detailKey, info);
            }
            else
            {
                Park_charge_dao.other.CarDetailChargeDao.ReadCardDetailList[detailKey] = info;
            }
            // When the lane names a third vehicle-detector IP, the vehicle type is sent to the
            // first lane with carDetailOpen set to 1 whose camera IP equals that address.
            if (!string.IsNullOrEmpty(controlList[index].controlOther.carDetailIP3))
            {
                int indexAndPlate = -1;
                foreach (var item in controlList)
                {
                    if (item.Value.controlOther.carDetailOpen == 1 && controlList[index].controlOther.carDetailIP3.Equals(item.Value.cCameraIP))
                    {
                        indexAndPlate = item.Key;
                        break;
                    }
                }
                if (indexAndPlate >= 0)
                {
                    ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                    msgInfo.carDetail = info;
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.车型显示和播报, Form_XJMain.controlList[indexAndPlate],msgInfo);
                }
            }
            //再判断出口是否有此车等待支付
            if (controlList[index].cIOType == 2 || controlList[index].controlOther.inControlPayCharge == 1)
            {
                int indexAndPlate = -1;
                foreach (var item in InOutPlateList)
                {
                    // Unlike the payment handlers, this compares the whole plate exactly, without
                    // skipping a prefix.
                    if ((controlList[item.Key].cIOType == 2 || controlList[item.Key].controlOther.inControlPayCharge == 1) && item.Value.plateNumber == plateNumber)
                    {
                        indexAndPlate = item.Key;
                        break;
                    }
                }
                if (indexAndPlate >= 0)
                {
                    CarDetailByPlate updateCarDetail = new CarDetailByPlate();
                    updateCarDetail.id = InOutPlateList[indexAndPlate].inParkId;
                    updateCarDetail.passTime = DateTime.Now;
                    updateCarDetail.plateNumber = plateNumber;
                    updateCarDetail.ioType = controlList[indexAndPlate].cIOType;
                    // The stored reading is checked against the waiting vehicle's entry record.
                    // Only a positive result leads to the vehicle being reprocessed.
                    int retResult = Park_charge_dao.other.CarDetailChargeDao.CheckCarDetail(detailKey, false, updateCarDetail);
                    if (retResult > 0 && (controlList[indexAndPlate].cIOType == 2 || controlList[indexAndPlate].controlOther.inControlPayCharge == 1))
                    {
                        PlateInfo plateInfo = new PlateInfo();
                        plateInfo.VNumber = InOutPlateList[indexAndPlate].plateNumber;
                        plateInfo.PlateColor = InOutPlateList[indexAndPlate].plateColor;
                        plateInfo.inWay = InOutPlateList[indexAndPlate].inWay;
                        plateInfo.CameraIP = Form_XJMain.controlList[indexAndPlate].cCameraIP;
                        plateInfo.Index = indexAndPlate;
                        // The record is rebuilt with the plain GetPlateInfo overload, so the
                        // charge is recalculated without passing the amount already collected.
                        ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(Form_XJMain.controlList[indexAndPlate], plateInfo, user.userName);
                        if (plate != null)
                        {
                            plate.OutParkControlImageName = InOutPlateList[indexAndPlate].OutParkControlImageName;
                            plate.OutParkControlImageName2 = InOutPlateList[indexAndPlate].OutParkControlImageName2;
                            plate.InParkControlImageName = InOutPlateList[indexAndPlate].InParkControlImageName;
                            plate.InParkControlImageName2 = InOutPlateList[indexAndPlate].InParkControlImageName2;
                            plate.monitoringInPic = InOutPlateList[indexAndPlate].monitoringInPic;
                            plate.monitoringOutPic = InOutPlateList[indexAndPlate].monitoringOutPic;
                            if (plate.controlInfo.cIOType == 1)
                            {
                                this.BeginInvoke(new Action(
                                        () =>
                                        {
                                            ReceiveInPark(plate, indexAndPlate);
                                        }
                                ));
                            }
                            else
                            {
                                // On exit, the lane's open pay form is closed before
                                // ReceiveOutPark is queued, so the recalculated charge opens in a
                                // new form instead of beside the old one.
                                ParkConfig.ParkTemp_CloseOtherPayFoem = 1;//关闭其他车道的弹出框
                                RunLog.Save(plateNumber + "|车型收费标准发生变化，所以关闭此通道之前的收费框");
                                onClosePayForm?.Invoke(indexAndPlate);
                                this.BeginInvoke(new Action(
                                        () =>
                                        {
                                            ReceiveOutPark(plate, indexAndPlate);
                                        }
                                ));
                            }
                        }
                    }
                }
                else
                {
                    // No vehicle with this plate is waiting at a charging lane, so the reading is
                    // checked with true and no update record.
                    Park_charge_dao.other.CarDetailChargeDao.CheckCarDetail(detailKey, true, null);
                }
            }
            else
            {
                Park_charge_dao.other.CarDetailChargeDao.CheckCarDetail(detailKey, true, null);
            }
        }
        #endregion
    }
}
