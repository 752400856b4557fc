/*
 * Reacts to events from the cloud payment links, the local socket server and code-reading devices.
 * Each handler finds the lane the event concerns in controlList and the vehicle waiting there in
 * InOutPlateList, rebuilds the plate through ParkPlateDao.GetPlateInfo, and queues ReceiveInPark
 * or ReceiveOutPark onto the UI thread with BeginInvoke. Remote gate commands take a snapshot,
 * write a brake log through OtherDao and send a hardware message through ThreadHardUtil.
 * SendAuthCode passes a scanned payment code to the channels ParkConfig selects, keeping per-lane
 * last-code and last-time dictionaries under a lock to reject repeats. SetAppState maps connection
 * states onto the status button, and StopPayServer tears the configured links down.
 */
using EncryDogUtil;
using Newtonsoft.Json;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.otherEquipment.readCode1;
using Park_charge.otherPay.bolian;
using Park_charge.otherPay.dravalor;
using Park_charge.otherPay.myClient;
using Park_charge.otherPay.myServer;
using Park_charge.otherPay.ppyun;
using Park_charge.otherPay.tzhyun;
using Park_charge.otherPay.zongyun;
using Park_charge.unit;
using Park_charge.otherPay.etc.etc3;
using Park_charge.otherPay.定制项目.接口3_江西鹰潭海康接口;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.unit;
using Park_common.otherPay.dravalor.entity;
using Park_common.unit;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Park_common.unit.EnumUtil;
using Park_common.entity.control;
using Park_common.entity.chargeSys;
using Park_charge.otherPay.定制项目.接口2_福建南安接口;
using Park_charge.otherPay.jtcyun;
using System.Drawing;
using Park_charge.otherPay.pay.rrybyun;
using Park_charge.otherPay.pay.bsyun;
using System.ComponentModel.Design;

namespace Park_charge
{
	public partial class Form_Main : Form
	{
        /// <summary>
        /// Stops whichever payment and device links ParkConfig enables. NetPay_Type 0 or 2 stops
        /// the cloud channel chosen by ParkYunPayType and then the optional extra links.
        /// NetPay_Type 1 disconnects only the myClient SocketClient. The read-code and JieKou3
        /// teardown at the end runs whatever NetPay_Type is. A ParkYunPayType outside 1 to 9 stops
        /// no cloud channel, but the later flag checks still run.
        /// </summary>
        public void StopPayServer()
        {
            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
            {
                if (ParkConfig.ParkYunPayType == 1)
                {
                    Park_charge.otherPay.dravalor.SocketClient_KY.UnConnection();
                }
                else if (ParkConfig.ParkYunPayType == 2)
                {
                    // For type 2 an API object is obtained from createPYunAPI, shut down, and the
                    // instance field is set to null, so later code sees null rather than a stopped
                    // object.
                    instance = createPYunAPI();
                    instance.Shutdown();
                    instance = null;
                }
                else if (ParkConfig.ParkYunPayType == 3)
                {
                    Park_charge.otherPay.bolian.Upload_BL.UnInit();
                }
                else if (ParkConfig.ParkYunPayType == 4)
                {
                    Park_charge.otherPay.zongyun.Upload_ZY.SDKLogout();
                }
                else if (ParkConfig.ParkYunPayType == 5)
                {
                    down_YBYun.Stop();
                }
                else if (ParkConfig.ParkYunPayType == 6)
                {
                    Park_charge.otherPay.tzhyun.Down_TZH.Stop();
                }
                else if (ParkConfig.ParkYunPayType == 7)
                {
                    Park_charge.otherPay.jtcyun.Down_JTC.Stop();
                }
                else if (ParkConfig.ParkYunPayType == 8)
                {
                    Park_charge.otherPay.bsyun.Down_BS.Stop();
                }
                else if (ParkConfig.ParkYunPayType == 9)
                {
                    Park_charge.otherPay.pay.rrybyun.Down_rrybYun.Stop();
                }

                // Type 2 shares the cloud branch above, but only type 0 also runs the local socket
                // server, so only type 0 disconnects it here.
                if (ParkConfig.ParkNetPay_Type == 0)
                {
                    Park_charge.otherPay.myServer.SocketService.UnConnection();
                }

                if (ParkConfig.ParkNetPay_ETC3_Open == 1)
                {
                    if (ParkConfig.ParkNetPay_ETC3_Open == 1)
                    {
                        Park_charge.otherPay.etc.etc3.ETC3ClientList.UnConnection();
                    }
                }

                if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1)
                {
                    Park_charge.otherPay.定制项目.接口2_福建南安接口.DingZhi_JieKou2_Down.UnConnection();
                }

                // The PAS link is stopped on its own flag, independent of ParkYunPayType, because
                // it can run alongside any of the numbered cloud channels.
                if (ParkConfig.ParkYunPayType_PAS == 1)
                {
                    Park_charge.otherPay.pas.Down_Pas.Stop();
                }
            }
            else if (ParkConfig.ParkNetPay_Type == 1)
            {
                Park_charge.otherPay.myClient.SocketClient.UnConnection();
            }

            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1)
            {
                // The handler is detached before Stop, so no reader message reaches
                // ReadCodeServerMsg during or after shutdown. A new delegate built on the same
                // target and method removes the existing subscription, because delegate removal
                // compares target and method.
                ReadCodeServer.onReadCodeServer -= new ReadCodeServer.DReadCodeServer(ReadCodeServerMsg);
                ReadCodeServer.Stop();
            }

            if (ParkConfig.ParkServer_DingZhi_JieKou3_Open == 1)
            {
                DingZhi_JieKou3_Down.Stop();
            }
        }

        /// <summary>
        /// Handles a message from ReadCodeServer by finding the first lane whose camera IP equals
        /// IP. For deviceType 2 or 3 any lane with that IP qualifies. For other device types the
        /// lane must have cIOType 2 or inControlPayCharge 1. Types 2 and 3 go to HealthUtil. Other
        /// types are passed as payment codes to MsgCodeEvent. Example: deviceType 1 from an IP
        /// matching lane 3, where lane 3 has cIOType 2 and InOutPlateList holds key 3, leads to
        /// MsgCodeEvent(InOutPlateList[3], msg).
        /// </summary>
        private void ReadCodeServerMsg(string msg, string IP, string deviceIP, int deviceType, bool IsNetWork)
        {
            RunLog.Save("数据：" + msg + "|相机IP：" + IP + "|读头IP：" + deviceIP + "|deviceType=" + deviceType + "|IsNetWork=" + IsNetWork);
            // -1 means no lane matched. Both branches below test index >= 0 before using it as a
            // key.
            int index = -1;
            foreach (var item in controlList)
            {
                // item.Key is used to look the lane up again, which gives the same entry as
                // item.Value. Because of the break, the first match in dictionary enumeration
                // order wins when two lanes share a camera IP.
                if ((controlList[item.Key].cIOType == 2 || controlList[item.Key].controlOther.inControlPayCharge == 1 || deviceType==2 || deviceType == 3) && controlList[item.Key].cCameraIP.Equals(IP))
                {
                    index = item.Key;
                    break;
                }
            }

            if(deviceType == 2 || deviceType == 3)
            {
                //健康码
                if (index >= 0) {
                    Park_charge.otherPay.health.HealthUtil.ReceiveReadCodeData(index, deviceIP, msg, deviceType);
                    return;
                }
                else
                {
                    RunLog.Save("车道未找到|扫健康码：" + msg + "|车道IP：" + IP);
                }
            }
            else
            {
                //付款码
                if (index >= 0 && InOutPlateList.ContainsKey(index))
                {
                    MsgCodeEvent(InOutPlateList[index], msg);
                }
                else
                {
                    RunLog.Save("此车道没有车辆正在出场|监听到付款码：" + msg + "|车道IP：" + IP + "|index=" + index);
                }
            }
        }

        /// <summary>
        /// Handles a payment result pushed from the central side. It searches for the vehicle only
        /// when ParkTemp_charge_OutWay is 2. With any other value a charge window is already
        /// handling the vehicle, so this only logs. payMsg.Code changes only the log text here.
        /// </summary>
        private void PayMsg(PayMsg payMsg)
        {
            RunLog.Save(payMsg.PlateNumber + "|收到中央-支付结果通知：" + (payMsg.Code == 200 ? "【支付成功】" : payMsg.Message) + "|金额：" + payMsg.Money + "|类型：" + payMsg.PrePayTypeStr);
            if (ParkConfig.ParkTemp_charge_OutWay == 2)
            {
                int index = -1;
                foreach (var item in InOutPlateList)
                {
                    // Plates are compared from ParkPlateStartIndex onward, so the leading
                    // characters are ignored. With a start index of 1, a stored "X12345" and a
                    // message plate "Y12345" both reduce to "12345" and match. A plate shorter
                    // than the start index makes Substring throw.
                    if ((controlList[item.Key].cIOType == 2 || controlList[item.Key].controlOther.inControlPayCharge == 1) && item.Value.plateNumber.Substring(ParkConfig.ParkPlateStartIndex).Equals(payMsg.PlateNumber.Substring(ParkConfig.ParkPlateStartIndex)))
                    {
                        index = item.Key;
                        break;
                    }
                }
                if (index >= 0)
                {
                    //收到付款成功，开始起杆放行
                    RunLog.Save(payMsg.PlateNumber + "|收到中央-支付结果通知：开始出场");
                    // A fresh PlateInfo is rebuilt from the waiting record. GetPlateInfo then
                    // recomputes the plate for this lane, with the receiveMoney already recorded
                    // for the vehicle passed as its last argument.
                    PlateInfo pp = new PlateInfo();
                    pp.VNumber = InOutPlateList[index].plateNumber;
                    pp.PlateColor = InOutPlateList[index].plateColor;
                    pp.inWay = InOutPlateList[index].inWay;
                    pp.CameraIP = controlList[index].cCameraIP;
                    pp.Index = index;
                    ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(controlList[index], pp, user.userName, true, 0, true, InOutPlateList[index].receiveMoney);
                    if (plate != null)
                    {
                        // When the recomputed amount due is zero or less, the pending out-payment
                        // record for this plate and order is removed through OutPayRecordDao.Del
                        // before the vehicle is released.
                        if (plate.nowPayMoney <= 0) {
                            Park_charge.inout.OutPayRecordDao.Del(plate.plateNumber, plate.parkInOutOrder);
                        }
                        //保持一下订单，用于拍照上传
                        plate.OutParkControlImageName = InOutPlateList[index].OutParkControlImageName;
                        plate.OutParkControlImageName2 = InOutPlateList[index].OutParkControlImageName2;
                        plate.InParkControlImageName = InOutPlateList[index].InParkControlImageName;
                        plate.InParkControlImageName2 = InOutPlateList[index].InParkControlImageName2;
                        plate.monitoringInPic = InOutPlateList[index].monitoringInPic;
                        plate.monitoringOutPic = InOutPlateList[index].monitoringOutPic;

                        // chargeType is fixed to 2 on this path, the same value
                        // ReceiveDiscountTicket sets before dispatching.
                        plate.chargeType = 2;
                        // A lane with cIOType 1 can only have matched through inControlPayCharge,
                        // and its vehicle goes to ReceiveInPark. Every other lane goes to
                        // ReceiveOutPark. Both run later on the UI thread, so this method returns
                        // before they do.
                        if (plate.controlInfo.cIOType == 1)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                ReceiveInPark(plate, index);
                            }));
                        }
                        else
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                ReceiveOutPark(plate, index);
                            }));
                        }
                    }
                }
                else
                {
                    RunLog.Save(payMsg.PlateNumber + "|收到中央-支付结果通知：当前出口没有车辆出场");
                }
            }
            else
            {
                RunLog.Save(payMsg.PlateNumber + "|收到中央-支付结果通知：已弹出收费框，等待收费框处理");
            }
        }

        /// <summary>
        /// 远程车牌出入场通知
        /// </summary>
        /// <param name="plateNumber">车牌</param>
        /// <param name="index">key</param>
        /// <param name="type">1入场2出场</param>
        private void FormReceiveInOrOutPark(string plateNumber, string noLicenceUserId, int index, int type)
        {
            // Handles a remote request to let a plate in (type 1) or out (any other type). When
            // JieKou12 is on, the modal dialog blocks until the operator answers.
            RunLog.Save("远程车牌出入场通知|通道：" + controlList[index].cName + "|车牌：" + plateNumber + "|noLicenceUserId: " + noLicenceUserId);
            bool yun = true;
            if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1)
            {
                // Any answer other than Yes leaves yun false, and the whole request is dropped
                // without a further log entry.
                if (!MessageBox.Show("车牌号：" + plateNumber + " 请求" + (type == 1 ? "入场" : "出场") + "，请确认车辆信息无误？", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    yun = false;
                }
            }

            //判断是否访客车 无牌车
            bool isVisitorCar = false;

            if (yun)
            {
                PlateInfo p = new PlateInfo();

                p.VNumber = plateNumber;
                string resultContent = "";
                // A marker in noLicenceUserId carries the colour and optional content, split on
                // '_'. For "opengate_X_Y", PlateColor becomes "X" and resultContent becomes "Y".
                // With "opengate_X", resultContent stays empty. In this branch noLicenceUserId is
                // set to the plate number itself, and the vehicle is treated as a visitor car.
                if (noLicenceUserId.Contains("opengate_"))
                {
                    string[] arr = noLicenceUserId.Split('_');
                    p.noLicenceUserId = plateNumber;
                    p.PlateColor = arr[1];
                    if (arr != null && arr.Length > 2)
                    {
                        resultContent = arr[2];
                    }
                    // Plates containing 临 get inWay 3, the same value the no-plate branch uses.
                    // All other plates get inWay 1.
                    if (plateNumber.Contains("临"))
                    {
                        p.inWay = 3;
                    }
                    else {
                        p.inWay = 1;
                    }
                    isVisitorCar = true;
                }
                else
                {
                    // Without the marker, the vehicle is a no-plate vehicle that keeps its user id
                    // and gets inWay 3. Its colour comes from ParkTemp_ParkNoPlateColor: 0 to 5
                    // pick blue, yellow, white, black, green or yellow-green. Any other value
                    // falls back to blue.
                    p.noLicenceUserId = noLicenceUserId;
                    p.PlateColor = "蓝色";
                    p.inWay = 3;
                    switch (Park_common.config.ParkConfig.ParkTemp_ParkNoPlateColor)
                    {
                        case 0:
                            p.PlateColor = "蓝色";
                            break;
                        case 1:
                            p.PlateColor = "黄色";
                            break;
                        case 2:
                            p.PlateColor = "白色";
                            break;
                        case 3:
                            p.PlateColor = "黑色";
                            break;
                        case 4:
                            p.PlateColor = "绿色";
                            break;
                        case 5:
                            p.PlateColor = "黄绿色";
                            break;
                        default:
                            p.PlateColor = "蓝色";
                            break;
                    }
                }

                // The lane's inControlPayCharge is restored from old_inControlPayCharge before the
                // lookup, so GetPlateInfo and the in or out handler see the saved value. The
                // ContainsKey check guards only this line; the lines below index controlList
                // directly.
                if (controlList.ContainsKey(index) && controlList[index].controlOther != null)
                {
                    controlList[index].controlOther.inControlPayCharge = controlList[index].controlOther.old_inControlPayCharge;
                }

                p.Index = index;
                p.CameraIP = controlList[index].cCameraIP;
                // A snapshot is taken and shown only if the file exists. If the capture fails, the
                // request still continues and ImgUrl is passed on as returned.
                p.ImgUrl = this.ICECapture(p.Index);
                if (System.IO.File.Exists(p.ImgUrl))
                {
                    this.BeginInvoke(onShowImg, new object[] { controlList[index].cCameraIP, p.ImgUrl, 1, p.VNumber });
                }

                ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(controlList[index], p, user.userName);

                if (plate != null) {

                    // When ParkTemp_ParkNoPlateNotIn is 1 and an entry is requested for a plate
                    // that already has an in-park record (inParkId > 0), the area of that record
                    // is looked up. A parkLevel of 1 refuses the entry and returns. Any other
                    // level lets the entry continue.
                    if(Park_common.config.ParkConfig.ParkTemp_ParkNoPlateNotIn == 1 && plate.inParkId > 0 && type == 1)
                    {
                        int parkLevel = Park_common.unit.DBHelper.ExecuteScalar("select a.parkLevel from " + " Sys_Park_InParkRecords r INNER JOIN Sys_Park_Area a on r.areaId=a.id where "
                             + " r.id=" + plate.inParkId);

                        if (parkLevel == 1)
                        {
                            RunLog.Save("远程车牌出入场通知|通道：" + controlList[index].cName + "|车牌：" + plateNumber + "|重复入场被禁止！");
                            return;
                        }
                    }

                    plate.isVisitorCar = false;
                    plate.isVisitorCar = isVisitorCar;
                    plate.resultContent = resultContent;
                    if (type == 1)
                    {
                        // For entries only, when ParkNoPlateByCharge is on and
                        // ParkNoPlateByChargeId is positive, that id replaces the charge standard
                        // GetPlateInfo chose.
                        if (Park_common.config.ParkConfig.ParkNoPlateByCharge == 1 && Park_common.config.ParkConfig.ParkNoPlateByChargeId > 0)
                        {
                            plate.ChargeStandardId = Park_common.config.ParkConfig.ParkNoPlateByChargeId;
                        }

                        this.BeginInvoke(new Action(() =>
                        {
                            ReceiveInPark(plate, index);
                        }));
                    }
                    else
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            ReceiveOutPark(plate, index);
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// 远程车牌出入场通知
        /// </summary>
        /// <param name="plateNumber">车牌</param>
        /// <param name="index">key</param>
        /// <param name="type">1入场2出场</param>
        private void ReceiveInOrOutPark(string plateNumber, string noLicenceUserId, int index, int type)
        {
            // Queues the remote in or out request onto the UI thread and returns at once, so the
            // calling thread does not wait for the dialog or the lookup. The argument array must
            // match the delegate's parameter order.
            this.BeginInvoke(onFormReceiveInOrOutPark, new object[] {plateNumber, noLicenceUserId, index, type });
        }

        /// <summary>
        /// 远程开关闸
        /// </summary>
        /// <param name="index">key</param>
        /// <param name="type">0开闸 1关闸</param>
        private void ReceiveRemoteOpen(int index, int type)
        {
            // Opening (type 0) takes a snapshot and logs a break operation of TPARK_BREAK_TYPE 1
            // under its enum name. It then sends the 手动开闸 hardware message. Any other type takes a
            // snapshot, sends 关闸 before logging, and ignores the log result.
            if (type == 0)
            {
                string imgUrl = this.ICECapture(index);
                RunLog.Save("远程开闸|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                ResultVO deResult = OtherDao.SaveBrakeOpLog(controlList[index], ((Park_common.unit.EnumUtil.TPARK_BREAK_TYPE)1).ToString(), "远程开闸", user.userName, imgUrl);
                // Only a successful log (Code 1) with data stores a brake id on the lane. If the
                // data does not parse as a long, TryParse leaves the id at 0. BrakeCount takes the
                // lane's current breakCount at the moment of opening.
                if (deResult.Code == 1&&deResult.data!=null)
                {
                    long BrakeID;
                    long.TryParse(deResult.data.ToString(),out BrakeID);
                    controlList[index].BrakeID = BrakeID;
                    controlList[index].BrakeCount = controlList[index].controlOther.breakCount;
                }

                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.手动开闸, controlList[index], null);
            }
            else
            {
                string imgUrl = this.ICECapture(index);
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.关闸, controlList[index], null);
                RunLog.Save("远程关闸|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                OtherDao.SaveBrakeOpLog(controlList[index], ((Park_common.unit.EnumUtil.TPARK_BREAK_TYPE)2).ToString(), "远程关闸", user.userName, imgUrl);
            }
        }

        /// <summary>
        /// 远程开关闸
        /// </summary>
        /// <param name="index">key</param>
        /// <param name="type">0开闸 1关闸</param>
        private void ReceiveLongRemoteOpen(int index, int type)
        {
            // Works the same way as ReceiveRemoteOpen, but for convoy mode. It sends 常开 or 常关
            // instead of a one-off open or close, and it logs break types 3 and 4 instead of 1 and
            // 2.
            if (type == 0)
            {
                string imgUrl = this.ICECapture(index);
                RunLog.Save("车队模式开闸通知|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                ResultVO deResult = OtherDao.SaveBrakeOpLog(controlList[index], ((Park_common.unit.EnumUtil.TPARK_BREAK_TYPE)3).ToString(), "车队模式远程开闸", user.userName, imgUrl);
                if (deResult.Code == 1 && deResult.data != null)
                {
                    long BrakeID;
                    long.TryParse(deResult.data.ToString(), out BrakeID);
                    controlList[index].BrakeID = BrakeID;
                    controlList[index].BrakeCount = controlList[index].controlOther.breakCount;
                }

                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.常开, controlList[index], null);
            }
            else
            {
                string imgUrl = this.ICECapture(index);
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.常关, controlList[index], null);
                RunLog.Save("车队模式远程关闸|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP);
                OtherDao.SaveBrakeOpLog(controlList[index], ((Park_common.unit.EnumUtil.TPARK_BREAK_TYPE)4).ToString(), "车队模式远程关闸", user.userName, imgUrl);
            }
        }

        /// <summary>
        /// 远程抓拍
        /// </summary>
        /// <param name="index"></param>
        /// <param name="remark">备注</param>
        private void ReceiveCapture(int index, string remark, int ParkYunPayType,string topic)
        {
            // Takes a snapshot for the lane and uploads it only if a path came back and the file
            // exists. The target comes from the ParkYunPayType argument, not from ParkConfig: 3
            // and 7 upload through Upload_BL and Upload_JTC, and 99 goes to PAS. Any other value
            // only logs the successful capture.
            string imgUrl = this.ICECapture(index);
            if (!string.IsNullOrEmpty(imgUrl) && File.Exists(imgUrl))
            {
                RunLog.Save("远程抓拍成功|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP + "|ImgUrl: " + imgUrl);
                if (ParkYunPayType == 3)
                {
                    Upload_BL.UploadImage(imgUrl, remark);
                }
                //晶天
                else if (ParkYunPayType == 7)
                {
                    Upload_JTC.UploadImage(imgUrl, "NISSP_CHANNEL_IMG", remark);
                }
                else if (ParkYunPayType == 99)
                {
                    // The file name joins parkId, the capture label, a yyyyMMddHHmmss timestamp,
                    // the lane's cNumber and "_Capture", followed by the source extension in lower
                    // case (".JPG" becomes ".jpg"). The same timestamp string is passed as the
                    // time argument, so the name and the metadata agree. A path with no dot makes
                    // Substring throw.
                    DateTime dt = DateTime.Now;
                    string file = JaldeViaInfo.parkId + "_远程抓拍_" + dt.ToString("yyyyMMddHHmmss") + "_" + controlList[index].cNumber + "_Capture" + imgUrl.Substring(imgUrl.LastIndexOf(".")).ToLower();
                    Park_charge.otherPay.pas.Upload_Pas.GetImageID(imgUrl, file, "远程抓拍", dt.ToString("yyyyMMddHHmmss"), controlList[index].cNumber, 2, remark, topic);
                }
            }
            else
            {
                RunLog.Save("远程抓拍失败|通道：" + controlList[index].cName + "|相机：" + controlList[index].cCameraIP + "|ImgUrl: " + imgUrl);
            }
        }

        /// <summary>
        /// 优惠信息
        /// </summary>
        /// <param name="payMsg"></param>
        private void ReceiveDiscountTicket(FreeMsg payMsg)
        {
            // Handles a discount result. When DiscountByAutoOut is 1, nothing beyond the log
            // happens. Otherwise, with OutWay 2, the lookup and dispatch follow PayMsg. Unlike
            // PayMsg, no out-payment record is deleted when nothing is due, and nothing is logged
            // when no lane matches. With other OutWay values only the first log is written.
            RunLog.Save(payMsg.PlateNumber + "|收到优惠结果通知：" + (payMsg.Code == 200 ? "【支付成功】" : payMsg.Message) + "|优惠值：" + payMsg.freeValue + "|类型：" + payMsg.FreeTypeStr);
            if (Park_common.config.ParkConfig.DiscountByAutoOut == 1)
            {
                RunLog.Save(payMsg.PlateNumber + "|收到优惠结果通知：已设置不触发开闸");
            }
            else if (ParkConfig.ParkTemp_charge_OutWay == 2)
            {
                int index = -1;
                foreach (var item in InOutPlateList)
                {
                    if ((controlList[item.Key].cIOType == 2 || controlList[item.Key].controlOther.inControlPayCharge == 1) && item.Value.plateNumber.Substring(ParkConfig.ParkPlateStartIndex).Equals(payMsg.PlateNumber.Substring(ParkConfig.ParkPlateStartIndex)))
                    {
                        index = item.Key;
                        break;
                    }
                }
                if (index >= 0)
                {
                    //收到付款成功，开始起杆放行
                    PlateInfo pp = new PlateInfo();
                    pp.VNumber = InOutPlateList[index].plateNumber;
                    pp.PlateColor = InOutPlateList[index].plateColor;
                    pp.inWay = InOutPlateList[index].inWay;
                    pp.CameraIP = controlList[index].cCameraIP;
                    pp.Index = index;
                    ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(controlList[index], pp, user.userName, true, 0, true, InOutPlateList[index].receiveMoney);
                    if (plate != null)
                    {
                        plate.chargeType = 2;

                        plate.OutParkControlImageName = InOutPlateList[index].OutParkControlImageName;
                        plate.OutParkControlImageName2 = InOutPlateList[index].OutParkControlImageName2;
                        plate.InParkControlImageName = InOutPlateList[index].InParkControlImageName;
                        plate.InParkControlImageName2 = InOutPlateList[index].InParkControlImageName2;
                        plate.monitoringInPic = InOutPlateList[index].monitoringInPic;
                        plate.monitoringOutPic = InOutPlateList[index].monitoringOutPic;
                        if (plate.controlInfo.cIOType == 1)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                ReceiveInPark(plate, index);
                            }));
                        }
                        else
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                ReceiveOutPark(plate, index);
                            }));
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Sends a scanned payment code for the plate's lane and returns a status text: "支付中..."
        /// when sent, "断网无法支付" when a socket link is down, "重复" when rejected, and "操作失败" when no
        /// channel sent it. The lock serialises scans across lanes, because OldCode is a single
        /// field shared by every call.
        /// </summary>
        public string SendAuthCode(ParkPlateInfo plate, string Code2)
        {
            lock (SendAuthCode_obj)
            {
                if (OldCodeList == null)
                {
                    OldCodeList = new Dictionary<int, string>();
                }
                if (OldCodeTimeList == null)
                {
                    OldCodeTimeList = new Dictionary<int, DateTime>();
                }

                // A lane with no stored time defaults to ten minutes ago, so its first scan passes
                // any interval shorter than 600 seconds.
                DateTime oldTime = DateTime.Now.AddMinutes(-10);
                if (OldCodeTimeList.ContainsKey(plate.controlInfo.index))
                {
                    oldTime = OldCodeTimeList[plate.controlInfo.index];
                }
                // OldCode is reloaded only when this lane has an entry. For a lane's first scan,
                // OldCode still holds whatever value it last had from any lane.
                if (OldCodeList.ContainsKey(plate.controlInfo.index))
                {
                    OldCode = OldCodeList[plate.controlInfo.index];
                }

                //1、判断是否重复
                long diffTime = (long)(DateTime.Now - oldTime).TotalMilliseconds;
                String mess = "操作失败";
                long ParkPlate_ControlReadCode_diffTime = ParkConfig.ParkPlate_ControlReadCode_diffTime * 1000;
                // A scan is accepted only if it differs from the lane's last sent code and the
                // configured interval, converted from seconds to milliseconds, has passed. With an
                // interval of 3, a new code scanned 2.5 s after the previous one (2500 < 3000 ms)
                // is still rejected.
                if (!OldCode.Equals(Code2) && diffTime >= ParkPlate_ControlReadCode_diffTime)
                {
                    RunLog.Save(plate.plateNumber + "|发送扫码枪支付：" + Code2);
                    // The time is stamped as soon as a scan is accepted, before any send. A scan
                    // that ends in "断网无法支付" or "操作失败" therefore still starts a new interval.
                    if (OldCodeTimeList.ContainsKey(plate.controlInfo.index))
                    {
                        OldCodeTimeList[plate.controlInfo.index] = DateTime.Now;
                    }
                    else
                    {
                        OldCodeTimeList.Add(plate.controlInfo.index, DateTime.Now);
                    }

                    //2、记录旧付款码
                    if (OldCodeList.ContainsKey(plate.controlInfo.index))
                    {
                        // This stores OldCode as it stood before the send, not Code2; the new code
                        // is written to OldCode only inside the branches that actually send, and
                        // is copied to the per-lane list after those branches.
                        OldCodeList[plate.controlInfo.index] = OldCode;
                    }
                    else
                    {
                        OldCodeList.Add(plate.controlInfo.index, OldCode);
                    }


                    //3、发送付款请求
                    if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                    {
                        if (ParkConfig.ParkYunPayType == 1)
                        {
                            if (DravaLorInfo.IsOpenBarCode == 1)
                            {
                                if (Park_charge.otherPay.dravalor.SocketClient_KY.client != null && Park_charge.otherPay.dravalor.SocketClient_KY.client.IsStarted)
                                {
                                    OldCode = Code2;
                                    Upload_KY.BarCodePay(plate, Code2);
                                    mess = "支付中...";
                                }
                                else
                                {
                                    mess = "断网无法支付";
                                }
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 2)
                        {
                            if (Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                Upload_PP.UploadPrePay(plate, Code2, 6);
                                mess = "支付中...";
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 3)
                        {
                            if (Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                Upload_BL.UploadCarOut(plate, "sweepcode", Code2);
                                mess = "支付中...";
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 4)
                        {
                            if (Park_common.entity.otherPay.zongyun.ZongYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                Upload_ZY.UploadPrePay(plate, Code2);
                                mess = "支付中...";
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 6)
                        {
                            if (Park_common.entity.otherPay.tingzhihui.TZHYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                mess = "支付中...";
                                Park_charge.otherPay.tzhyun.Upload_TZH.UploadPreCarOut(plate, Code2);
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 7)
                        {
                            if (Park_common.entity.otherPay.jtcyun.JTCYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                mess = "支付中...";
                                Park_charge.otherPay.jtcyun.Upload_JTC.sweepcode_pay(plate, Code2);
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 8)
                        {
                            if (Park_common.entity.otherPay.bayshuncyun.BSYunInfo.IsOpenBarCode == 1)
                            {
                                OldCode = Code2;
                                mess = "支付中...";
                                Park_charge.otherPay.pay.bsyun.Upload_BS.scanGun(plate, Code2);
                            }
                        }
                        else if (ParkConfig.ParkYunPayType == 9)
                        {
                            OldCode = Code2;
                            mess = "支付中...";
                            Park_charge.otherPay.pay.rrybyun.Upload_rrybYun.readCodePay(plate, Code2);
                        }

                        // The PAS and JieKou9 sends run in addition to the numbered channel, so
                        // one scan can go to more than one target. Each send overwrites mess with
                        // "支付中...".
                        if (ParkConfig.ParkYunPayType_PAS == 1)
                        {
                            OldCode = Code2;
                            mess = "支付中...";
                            Park_charge.otherPay.pas.Upload_Pas.UploadPreCarOut(plate, Code2);
                        }
                        if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                        {
                            OldCode = Code2;
                            mess = "支付中...";
                            Park_charge.otherPay.定制项目.接口9_吉林平台.DingZhi_JieKou9_Upload.UploadPreCarOut(plate, Code2);
                        }
                    }
                    else if (ParkConfig.ParkNetPay_Type == 1)
                    {
                        if (Park_charge.otherPay.myClient.SocketClient.client != null && Park_charge.otherPay.myClient.SocketClient.client.IsStarted)
                        {
                            // payCode is set on the plate before ClientDao.SendInOutMsg, so the
                            // message carries the scanned code.
                            OldCode = Code2;
                            plate.payCode = Code2;
                            ClientDao.SendInOutMsg(plate, 2, 2);
                            mess = "支付中...";
                        }
                        else
                        {
                            mess = "断网无法支付";
                        }
                    }
                    // The lane's stored code becomes Code2 only if some branch sent it. Otherwise
                    // the previous code is kept, and the same Code2 can be accepted again once the
                    // interval passes.
                    OldCodeList[plate.controlInfo.index] = OldCode;
                }
                else
                {
                    // Builds the log reason for a rejected scan. A scan can be rejected for a
                    // repeated code, for a short interval, or for both, and the log text reflects
                    // each case.
                    string msg = "";
                    if (OldCode.Equals(Code2))
                    {
                        msg = "付款码号已重复";
                    }
                    else
                    {
                        msg = "付款码号没有重复";
                    }
                    if (diffTime < ParkPlate_ControlReadCode_diffTime)
                    {
                        msg = msg + ",扫码间隔小于" + ParkConfig.ParkPlate_ControlReadCode_diffTime + "秒";
                    }
                    HLog.Save(msg + "|屏蔽此次扫码：" + Code2);
                    mess = "重复";
                }
                return mess;
            }
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="type"></param>
        public void SetAppStateForm(AppState state, int type)
        {
            // Queues a connection-state change onto the UI thread through onSetAppState, so
            // callers on other threads never touch the button directly.
            this.BeginInvoke(onSetAppState, new object[] { state, type });
        }

        /// <summary>
        /// Updates the status button for a connection state. A negative type ignores the state
        /// completely. SetAppStateF makes the failure dialog a one-shot: Stoping, Stoped, Error and
        /// any unknown state show it once and clear the flag. Started clears the flag without a
        /// dialog, so once connected or warned, later failures only change the title and icon.
        /// </summary>
        private void SetAppState(AppState state, int type)
        {
            if (type >= 0)
            {
                switch (state)
                {
                    case AppState.Starting:
                        BtnServerStatus.BtnTitle = "正在连接";
                        SetServerStatusImage(Application.StartupPath + @"\icon\yun1.png");
                        break;
                    case AppState.Started:
                        SetAppStateF = false;
                        BtnServerStatus.BtnTitle = "已连接";
                        SetServerStatusImage(Application.StartupPath + @"\icon\yun2.png");
                        break;
                    case AppState.Stoping:
                        if (SetAppStateF)
                        {
                            SetAppStateF = false;
                            MessageBox.Show("云服务端连接失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        BtnServerStatus.BtnTitle = "正在断开";
                        SetServerStatusImage(Application.StartupPath + @"\icon\yun1.png");
                        break;
                    case AppState.Stoped:
                        if (SetAppStateF)
                        {
                            SetAppStateF = false;
                            MessageBox.Show("云服务端连接失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        BtnServerStatus.BtnTitle = "未连接";
                        SetServerStatusImage(Application.StartupPath + @"\icon\yun1.png");
                        break;
                    case AppState.Error:
                        if (SetAppStateF)
                        {
                            SetAppStateF = false;
                            MessageBox.Show("云服务端连接失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        BtnServerStatus.BtnTitle = "连接异常";
                        SetServerStatusImage(Application.StartupPath + @"\icon\yun1.png");
                        break;
                    default:
                        if (SetAppStateF)
                        {
                            SetAppStateF = false;
                            MessageBox.Show("云服务端连接失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        BtnServerStatus.BtnTitle = "连接未知";
                        SetServerStatusImage(Application.StartupPath + @"\icon\yun1.png");
                        break;
                }
            }
        }

        /// <summary>
        /// The new icon is assigned before the old one is disposed, so the button never holds a
        /// disposed image. Image.FromFile keeps the file locked until that image is disposed, which
        /// is why each replaced image is released here.
        /// </summary>
        private void SetServerStatusImage(string fileName)
        {
            System.Drawing.Image oldImage = BtnServerStatus.BtnImage;
            BtnServerStatus.BtnImage = System.Drawing.Image.FromFile(fileName);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

        private void BtnServerStatus_BtnClick(object sender, EventArgs e)
        {
            // Only when JieKou82 is on does a click ping a fixed address and show the result.
            // Otherwise the click does nothing.
            if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
            {
                string strIp = "203.0.113.10";
                string strPingResult = CmdPing(strIp);
                MessageBox.Show(strPingResult);
            }
        }

        /// <summary>
        /// Pings an IP address three times through cmd.exe and turns the output into a short status
        /// text. Host names fail TryParse and return "无法解析主机" before any process starts.
        /// </summary>
        private string CmdPing(string strIp)
        {
            System.Net.IPAddress address;
            if (!System.Net.IPAddress.TryParse(strIp, out address))
            {
                return "无法解析主机";
            }
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            // Typing "exit" after the ping lets cmd end, and ReadToEnd waits for that end. The
            // caller, a button click here, is blocked for the whole ping run.
            p.StandardInput.WriteLine("ping -n 3 " + address.ToString());
            p.StandardInput.WriteLine("exit");
            string strRst;
            string strRlt = p.StandardOutput.ReadToEnd();
            // Matching uses the English ping texts. "(0% loss)" appears only when all three
            // replies arrive. If no text matches, for example on a system with another display
            // language, the raw output is returned.
            if (strRlt.IndexOf("(0% loss)") != -1)
                strRst = "连接";
            else if (strRlt.IndexOf("Destination host unreachable.") != -1)
                strRst = "无法到达目的主机";
            else if (strRlt.IndexOf("Request timed out.") != -1)
                strRst = "超时";
            else if (strRlt.IndexOf("Unknown host") != -1)
                strRst = "无法解析主机";
            else
                strRst = strRlt;
            p.Close();
            return strRst;
        }

        #region 事件
        /// <summary>
        /// Registers a client that connected to the local server. When JieKou18 is on, it first
        /// reports that IP as online (1). The client is stored against connId in
        /// SocketService.extra. If that fails, only a log is written and clientList is left
        /// unchanged.
        /// </summary>
        public static void addClient(IntPtr connId, Park_charge.otherPay.myServer.ClientInfo clientInfo)
        {
            NetWorkLog.Save("客户端 IP：" + clientInfo.IpAddress + " 连接本机服务器 ");

            if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
            {
                Park_charge.otherPay.定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload.UploadOnline(clientInfo.IpAddress, 1);
            }

            if (SocketService.extra.Set(connId, clientInfo) == false)
            {
                NetWorkLog.Save("保存客户端IP和端口异常,IP：" + clientInfo.IpAddress.ToString());
            }
            else
            {
                // clientList is keyed by IP, so removing before adding replaces an earlier
                // connection from the same IP and keeps one entry per address.
                if (SocketService.clientList.ContainsKey(clientInfo.IpAddress))
                {
                    SocketService.clientList.Remove(clientInfo.IpAddress);
                }
                SocketService.clientList.Add(clientInfo.IpAddress, clientInfo);
            }
        }

        /// <summary>
        /// 分机断开本机服务器：与 Form_XJMain.delClient 是同一处理
        /// </summary>
        public static void delClient(IntPtr connId)
        {
            Form_XJMain.delClient(connId);
        }
        #endregion
    }

}
