/*
 * Takes licence-plate reads from the lane cameras and decides what the gate, display and voice
 * hardware do next. ReceivePlate runs each read under a lock. It filters the read by camera key,
 * confidence, plateless handling and repeat reads, then loads the vehicle record and may grab
 * extra pictures. After that it queues ReceiveInPark or ReceiveOutPark on the UI thread.
 * OpenOutParkByPay acts on a charging step: it opens the gate after a successful payment or
 * confirmation, or stores a freshly read plate as the lane's pending charge, shows a payment QR
 * code and announces the amount. ReceiveInPayCharge charges at an entrance lane, opening at once
 * for a zero fee or asking for payment. PlateInfoList (the last accepted read per lane) and
 * InOutPlateList (the pending charge per lane) are shared by these methods, both keyed by lane
 * index.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.unit;
using Park_charge_dao.plate;
using Park_charge.unit.camera;
using Park_common;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.ppyun;
using Park_common.entity.otherPay.bolian;
using Park_common.entity.otherPay.jtcyun;
using Park_common.entity.otherPay.bayshuncyun;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.plate;
using Park_manage_dao.control;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Park_charge.handInOut;
using Park_charge.otherPay.bolian;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.ppyun;
using Park_charge.otherEquipment.readCode1;
using System.Data.SqlClient;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        /// <summary>
        /// 开始收费
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="index"></param>
        /// <param name="type">1确定收费，2出场确认收费，3识别到车，4重新识别</param>
        private void OpenOutParkByPay(ParkPlateInfo plate, int index, int type)
        {
            // msgInfo is the payload for the gate, display and voice messages. The vehicle and
            // time fields are filled here for every type, and each case below adds its own payment
            // fields.
            ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
            msgInfo.plateNumber = plate.plateNumber;
            msgInfo.authType = plate.authType;
            msgInfo.authTypeStr = plate.authTypeStr;
            msgInfo.inTime = plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msgInfo.parkHourStr = plate.parkHourStr;
            msgInfo.parkHour = plate.parkHourMinutes;
            // isCard is true only for vehicles whose entry way is QR-code authorisation; every
            // other entry way sets it to false.
            if (plate.inWay == (int)InWayEnum.二维码授权进场)
            {
                msgInfo.isCard = true;
            }
            else
            {
                msgInfo.isCard = false;
            }
            // The lane UI is refreshed before the switch for every type, including type 4, where
            // the plate is afterwards handed back for full processing.
            this.BeginInvoke(onInOutParkUI, plate, index);
            switch (type)
            {
                // Type 1 acts only when resultContent equals "成功". Any other result leaves the
                // gate shut and keeps the lane's pending record. The money shown is the total
                // paid, so 5 prepaid plus 3 paid now is displayed as 8.
                case 1://收费成功
                    {
                        if ("成功".Equals(plate.resultContent))
                        {
                            msgInfo.payCharge = true;
                            msgInfo.preMoney = plate.prePayMoney;
                            msgInfo.freeMoney = plate.freeMoney;
                            msgInfo.money = plate.nowPayMoney + plate.prePayMoney;
                            RunLog.Save(plate.plateNumber + "|收费成功,准备开闸========》");
                            RunLog.Save(plate.plateNumber + "|应收金额：" + Math.Round(plate.receiveMoney, 2));
                            RunLog.Save(plate.plateNumber + "|优惠金额：" + Math.Round(plate.freeMoney, 2));
                            RunLog.Save(plate.plateNumber + "|预付金额：" + Math.Round(plate.prePayMoney, 2));
                            RunLog.Save(plate.plateNumber + "|现付金额：" + Math.Round(plate.nowPayMoney, 2));
                            RunLog.Save(plate.plateNumber + "|===============》");
                            // The gate opens after the UI refresh. The voice that follows depends
                            // on the lane: if controlOther exists with inControlPayCharge equal to
                            // 1, the entry "please park" voice plays; otherwise the after-exit
                            // display and voice are sent.
                            this.BeginInvoke(onInOutParkUI, plate, index);
                            //开闸
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            ////停车语音
                            if(controlList[index].controlOther != null && controlList[index].controlOther.inControlPayCharge == 1)
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msgInfo);
                            }
                            else
                            {
                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场后显示和语音, plate.controlInfo, msgInfo);
                            }
                            // This removes the pending charge that type 3 stored for this lane, so
                            // a later step on the lane does not pick up a plate that has already
                            // left.
                            if (InOutPlateList.ContainsKey(index))
                            {
                                InOutPlateList.Remove(index);
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        // Type 2 also requires "成功". It opens the gate and plays the entry voice
                        // without setting any payment fields, and it leaves InOutPlateList
                        // untouched.
                        if ("成功".Equals(plate.resultContent))
                        {
                            RunLog.Save(plate.plateNumber + "|入场已确认,准备开闸");
                            //开闸
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                            //停车语音
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msgInfo);
                        }
                        break;
                    }
                case 3:
                    {
                        // Type 3 makes this plate the lane's only pending charge. The Remove comes
                        // before the Add because Dictionary.Add throws when the key already
                        // exists.
                        if (InOutPlateList.ContainsKey(index))
                        {
                            InOutPlateList.Remove(index);
                        }
                        InOutPlateList.Add(index, plate);
                        //需要支付
                        if (plate.nowPayMoney > 0)
                        {
                            //主动二维码

                            bool isOpenQrCode = false;
                            // qrInfo is a separate payload used only for the dynamic QR display.
                            // isOpenQrCode records whether a provider branch already handled the
                            // QR code, and the PAS fallback below checks it.
                            ThreadHardUtil.MsgInfo qrInfo = new ThreadHardUtil.MsgInfo();
                            // The QR source is chosen by cloud-pay provider. Cases 1 and 6, and
                            // any value not listed, show no QR code here.
                            switch (ParkConfig.ParkYunPayType)
                            {
                                case 1://国民
                                    {
                                        break;
                                    }
                                case 2://佩佩
                                    {
                                        if (PPYunInfo.IsOpenDongQrCode == 1)
                                        {
                                            string qrCodeUrl = "";
                                            // When ParkNetPay_Type is 0 or 2, the URL is built
                                            // locally. t is the whole number of minutes from a
                                            // fixed millisecond base to the time fifteen minutes
                                            // from now, with both integer divisions truncating; a
                                            // difference of 7,260,000 ms gives 7260 s and t =
                                            // "121". The s parameter comes from
                                            // Sign_PP.GetQrCodeKey over t followed by the secret,
                                            // and the exit gate number is appended.
                                            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                                            {
                                                long getTime = DateUtil.GetMilliseconds(DateTime.Now.AddMinutes(15));
                                                long stime = 1573228800000;
                                                string t = Convert.ToString((getTime - stime) / 1000 / 60);
                                                qrCodeUrl = PPYunInfo.QrCodeUrl + "?t=" + t + "&s=" + Sign_PP.GetQrCodeKey(t + PPYunInfo.QrCodeSecret) + "&gate_id=" + plate.OutParkControlNumber;
                                            }
                                            else
                                            {
                                                // Otherwise the lane's stored qrCodeUrl is used, and
                                                // only when GetQrCodeState is 1. If it is empty, the
                                                // URL stays empty and no QR code is shown by this
                                                // branch.
                                                if (ParkConfig.GetQrCodeState == 1)
                                                {
                                                    if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                                    {
                                                        qrCodeUrl = controlList[index].qrCodeUrl;
                                                    }
                                                }
                                            }
                                            // The QR display is sent, and isOpenQrCode set, only
                                            // when a non-empty URL was found.
                                            if (!string.IsNullOrEmpty(qrCodeUrl))
                                            {
                                                isOpenQrCode = true;
                                                qrInfo.plateState = plate.plateState;
                                                qrInfo.authType = plate.authType;
                                                qrInfo.authTypeStr = plate.authTypeStr;
                                                qrInfo.parkHour = plate.parkHourMinutes;
                                                qrInfo.parkHourStr = plate.parkHourStr;
                                                qrInfo.isVIP = plate.isVIP;
                                                qrInfo.balance = plate.balanceMoney;
                                                qrInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                                qrInfo.plateNumber = plate.plateNumber;
                                                qrInfo.qrCodeUrl = qrCodeUrl;
                                                qrInfo.money = plate.nowPayMoney;
                                                qrInfo.payCharge = true;
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, qrInfo);
                                            }
                                        }
                                        break;
                                    }
                                case 3://伯链
                                    {
                                        if (BoLianYunInfo.IsOpenDongQrCode == 1)
                                        {

                                            // Unlike the case 2 branch, this branch reads the
                                            // lane's stored URL first, before it checks the
                                            // net-pay type.
                                            string qrCodeUrl = "";
                                            
                                            if (ParkConfig.GetQrCodeState == 1)
                                            {
                                                if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                                {
                                                    qrCodeUrl = controlList[index].qrCodeUrl;
                                                }
                                            }
                                            // For ParkNetPay_Type 0 or 2, Upload_BL.GetQrCodeUrl
                                            // is called with the exit gate number and isOpenQrCode
                                            // is set to true. This method sends no QR display on
                                            // that path, ignores the stored URL and skips the PAS
                                            // fallback.
                                            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
                                            {
                                                isOpenQrCode = true;
                                                Upload_BL.GetQrCodeUrl(plate.OutParkControlNumber.ToString());
                                            }
                                            else if (!string.IsNullOrEmpty(qrCodeUrl))
                                            {
                                                isOpenQrCode = true;
                                                qrInfo.plateState = plate.plateState;
                                                qrInfo.authType = plate.authType;
                                                qrInfo.authTypeStr = plate.authTypeStr;
                                                qrInfo.parkHour = plate.parkHourMinutes;
                                                qrInfo.parkHourStr = plate.parkHourStr;
                                                qrInfo.isVIP = plate.isVIP;
                                                qrInfo.balance = plate.balanceMoney;
                                                qrInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                                qrInfo.plateNumber = plate.plateNumber;
                                                qrInfo.qrCodeUrl = qrCodeUrl;
                                                qrInfo.money = plate.nowPayMoney;
                                                qrInfo.payCharge = true;
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, qrInfo);
                                            }

                                        }
                                        break;
                                    }
                                case 6://医院
                                    {
                                        break;
                                    }
                                case 7://集团城
                                    {
                                        if (JTCYunInfo.IsOpenDongQrCode == 1)
                                        {
                                            // Cases 7 and 8 use only the lane's stored qrCodeUrl,
                                            // gated by GetQrCodeState being 1; an empty URL shows
                                            // nothing.
                                            string qrCodeUrl = "";
                                         
                                            if (ParkConfig.GetQrCodeState == 1)
                                            {
                                                if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                                {
                                                    qrCodeUrl = controlList[index].qrCodeUrl;
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(qrCodeUrl))
                                            {
                                                isOpenQrCode = true;
                                                qrInfo.plateState = plate.plateState;
                                                qrInfo.authType = plate.authType;
                                                qrInfo.authTypeStr = plate.authTypeStr;
                                                qrInfo.parkHour = plate.parkHourMinutes;
                                                qrInfo.parkHourStr = plate.parkHourStr;
                                                qrInfo.isVIP = plate.isVIP;
                                                qrInfo.balance = plate.balanceMoney;
                                                qrInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                                qrInfo.plateNumber = plate.plateNumber;
                                                qrInfo.qrCodeUrl = qrCodeUrl;
                                                qrInfo.money = plate.nowPayMoney;
                                                qrInfo.payCharge = true;
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, qrInfo);
                                            }
                                        }
                                        break;
                                    }
                                case 8://八易
                                    {
                                        if (BSYunInfo.IsOpenDongQrCode == 1)
                                        {
                                            string qrCodeUrl = "";
                                         
                                            if (ParkConfig.GetQrCodeState == 1)
                                            {
                                                if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl))
                                                {
                                                    qrCodeUrl = controlList[index].qrCodeUrl;
                                                }
                                            }
                                        
                                            if (!string.IsNullOrEmpty(qrCodeUrl))
                                            {
                                                isOpenQrCode = true;
                                                qrInfo.plateState = plate.plateState;
                                                qrInfo.authType = plate.authType;
                                                qrInfo.authTypeStr = plate.authTypeStr;
                                                qrInfo.parkHour = plate.parkHourMinutes;
                                                qrInfo.parkHourStr = plate.parkHourStr;
                                                qrInfo.isVIP = plate.isVIP;
                                                qrInfo.balance = plate.balanceMoney;
                                                qrInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                                qrInfo.plateNumber = plate.plateNumber;
                                                qrInfo.qrCodeUrl = qrCodeUrl;
                                                qrInfo.money = plate.nowPayMoney;
                                                qrInfo.payCharge = true;
                                                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, qrInfo);
                                            }
                                        }
                                        break;
                                    }
                            }
                            // The PAS fallback runs only when PAS pay is enabled, no provider
                            // branch set isOpenQrCode, and JaldeViaInfo has dynamic QR turned on.
                            // It reads the lane's second stored URL, qrCodeUrl2, under the same
                            // GetQrCodeState rule.
                            if (ParkConfig.ParkYunPayType_PAS == 1)
                            {
                                if (!isOpenQrCode && JaldeViaInfo.IsOpenDongQrCode == 1)
                                {
                                    string qrCodeUrl = "";                                  
                                    if (ParkConfig.GetQrCodeState == 1)
                                    {
                                        if (!string.IsNullOrEmpty(controlList[index].qrCodeUrl2))
                                        {
                                            qrCodeUrl = controlList[index].qrCodeUrl2;
                                        }
                                    }                                
                                    if (!string.IsNullOrEmpty(qrCodeUrl))
                                    {
                                        isOpenQrCode = true;
                                        qrInfo.plateState = plate.plateState;
                                        qrInfo.authType = plate.authType;
                                        qrInfo.authTypeStr = plate.authTypeStr;
                                        qrInfo.parkHour = plate.parkHourMinutes;
                                        qrInfo.parkHourStr = plate.parkHourStr;
                                        qrInfo.isVIP = plate.isVIP;
                                        qrInfo.balance = plate.balanceMoney;
                                        qrInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        qrInfo.plateNumber = plate.plateNumber;
                                        qrInfo.qrCodeUrl = qrCodeUrl;
                                        qrInfo.money = plate.nowPayMoney;
                                        qrInfo.payCharge = true;
                                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.动态二维码显示, plate.controlInfo, qrInfo);
                                    }
                                }
                            }

                        }
                        // From here on the steps run for every type 3 read, even when nowPayMoney
                        // is zero or below. The prompt text always carries the amount rounded to
                        // two decimals, so 12.3456 is shown as 12.35.
                        msgInfo.payCharge = true;
                        msgInfo.preMoney = plate.prePayMoney;
                        msgInfo.freeMoney = plate.freeMoney;
                        msgInfo.money = plate.nowPayMoney;
                        msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                        RunLog.Save(plate.plateNumber + "|重新计费========》");
                        // An empty payResume is logged as the default reason, normal parking
                        // charge.
                        RunLog.Save(plate.plateNumber + "|收费原因：" + (string.IsNullOrEmpty(plate.payResume)?"正常停车收费":plate.payResume));
                        RunLog.Save(plate.plateNumber + "|应收金额：" + Math.Round(plate.receiveMoney, 2));
                        RunLog.Save(plate.plateNumber + "|优惠金额：" + Math.Round(plate.freeMoney, 2));
                        RunLog.Save(plate.plateNumber + "|预付金额：" + Math.Round(plate.prePayMoney, 2));
                        RunLog.Save(plate.plateNumber + "|现付金额：" + Math.Round(plate.nowPayMoney, 2));
                        RunLog.Save(plate.plateNumber + "|===============》");

                        // The before-exit display and voice are sent after the QR display, and the
                        // lane UI is refreshed with the stored pending plate.
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                        this.BeginInvoke(onInOutParkUI, plate, index);
                        //出场停车显示屏
                        if(ParkConfig.ParkPlate_ControlReadCode_Open == 1 && plate.nowPayMoney > 0)
                        {
                            List<string> contentList = new List<string>();
                            contentList.Add("请交费" + Math.Round(plate.nowPayMoney, 2).ToString() + "元");
                            contentList.Add(ParkConfig.ParkPlate_ControlReadCode_MS_Text2);
                            ReadCodeServer.SendLedMsg(plate.controlInfo.id, contentList, contentList[0]);
                        }
                        break;
                    }
                case 4://重新识别
                    {
                        // Type 4 sends the plate back into the normal flow. cIOType 1 is treated
                        // as entry and any other value as exit, and both are queued on the UI
                        // thread.
                        if (controlList[index].cIOType == 1)//入场
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                this.ReceiveInPark(plate, index);
                            }));
                        }
                        else
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                this.ReceiveOutPark(plate, index);
                            }));
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// 收到软触发识别信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private object ReceivePlate(object obj)
        {

            // The whole method runs under syncReceivePlate, so concurrent camera reads are handled
            // one at a time and the checks and updates of PlateInfoList never interleave. It
            // returns -1 when a read is rejected or goes through manual exit, and 0 for accepted
            // reads, suppressed repeats and caught exceptions.
            lock (syncReceivePlate)
            {
                try
                {
                    // An object that is not a PlateInfo makes the cast throw; the catch below logs
                    // it and the method returns 0. A null object skips all processing and also
                    // returns 0.
                    PlateInfo info = (PlateInfo)obj;
                    if (info != null)
                    {
                        // Non-positive inWay is defaulted to 1 and non-positive confidence to 100,
                        // so a read without a confidence value always passes the confidence
                        // filter.
                        if (info.inWay <= 0)
                        {
                            info.inWay = 1;
                        }
                        if (info.nConfidence <= 0)
                        {
                            info.nConfidence = 100;
                        }
                        // A lane whose valid field is 1 has a camera key mismatch, and its reads
                        // are rejected. This check uses the index as received, before any redirect
                        // to a paired lane below.
                        if (controlList[info.Index].valid == 1)
                        {
                            RunLog.Save(info.VNumber + "|此相机秘钥不匹配，请联系供应商：" + controlList[info.Index].cCameraIP);
                            return -1;
                        }

                        // The confidence filter applies only when it is switched on and the
                        // threshold is positive. Type 2 cameras that report 28 or less are
                        // rescaled to a percentage: 21 becomes 21/28 = 0.75, so 75; 14 becomes 50;
                        // 28 becomes 100. A result below the threshold is rejected, while a result
                        // equal to it passes.
                        if (ParkConfig.ParkCameraPlateZhiXinDuOpen == 1 && ParkConfig.ParkCameraPlateZhiXinDu > 0)
                        {
                            if(controlList[info.Index].cCameraType == 2 && info.nConfidence <= 28)
                            {
                                info.nConfidence = (int)(100 * Math.Round((decimal)info.nConfidence / 28,2));
                            }
                            if (info.nConfidence < ParkConfig.ParkCameraPlateZhiXinDu)
                            {
                                RunLog.Save(info.VNumber + "|车牌置信度太低，不合格");
                                return -1;
                            }
                        }
                        // A plateless read ("无牌车", "_无_" or empty) is rejected when auto-receive
                        // is off. This does not apply to guidance-screen entries, or when JieKou25
                        // is enabled.
                        if (("无牌车".Equals(info.VNumber) || "_无_".Equals(info.VNumber) || string.IsNullOrEmpty(info.VNumber)) && ParkConfig.ParkTemp_WuPaiChe_AutoReceive == 0 && info.inWay != (int)InWayEnum.诱导屏识别到车入场 && ParkConfig.ParkServer_DingZhi_JieKou25_Open != 1)
                        {
                            RunLog.Save(info.VNumber + "|车牌不合格");
                            return -1;
                        }
                        // A read from a lane in camera state 3 is moved to the first lane found
                        // with the same cNumber in state 2. If none is found, the index stays
                        // unchanged. Every later step uses the new index.
                        if (controlList[info.Index].cCameraState == 3)
                        {
                            foreach (KeyValuePair<int, ControlInfo> kvp in controlList)
                            {
                                if (kvp.Value.cNumber == controlList[info.Index].cNumber && kvp.Value.cCameraState == 2)
                                {
                                    info.Index = kvp.Key;
                                    break;
                                }
                            }
                        }

                        // Plateless reads are handled here only when auto-receive is on, with the
                        // same two exceptions as the rejection above.
                        if (("无牌车".Equals(info.VNumber) || "_无_".Equals(info.VNumber) || string.IsNullOrEmpty(info.VNumber)) && ParkConfig.ParkTemp_WuPaiChe_AutoReceive == 1 && info.inWay != (int)InWayEnum.诱导屏识别到车入场 && ParkConfig.ParkServer_DingZhi_JieKou25_Open != 1)
                        {
                            // A plateless read is ignored if any lane sharing this cNumber had an
                            // accepted read within ParkTemp_WuPaiChe_DiffTime seconds. With a
                            // limit of 10 and the last read 6 seconds ago, this read is dropped
                            // with -1.
                            bool isOpen = true;
                            foreach (KeyValuePair<int, ControlInfo> kvp in controlList)
                            {
                                if (kvp.Value.cNumber == controlList[info.Index].cNumber)//同入口
                                {
                                    if (PlateInfoList.ContainsKey(kvp.Value.index))
                                    {
                                        PlateInfo oldInfo = PlateInfoList[kvp.Value.index];
                                        if ((DateTime.Now - oldInfo.nowTime).TotalSeconds <= ParkConfig.ParkTemp_WuPaiChe_DiffTime)
                                        {
                                            isOpen = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (isOpen)
                            {
                                // At entry, a temporary plate is built from "临", the lane's
                                // cNumber and the whole seconds since a fixed base. For cNumber 3
                                // and 1000 seconds it becomes "临31000". The read then continues
                                // through the normal flow below as an automatic plateless entry.
                                if (controlList[info.Index].cIOType == 1)//入场
                                {
                                    long getTime = DateUtil.GetMilliseconds(DateTime.Now);
                                    long stime = 1573228800000;
                                    string t = Convert.ToString((getTime - stime) / 1000);
                                    info.VNumber = "临" + controlList[info.Index].cNumber + t;
                                    info.inWay = (int)InWayEnum.无牌车自动入场;
                                }
                                else
                                {
                                    //出场
                                    Form_HandOutPark form_HandIn = new Form_HandOutPark(controlList[info.Index].id, true);
                                    // Exit needs the operator to type the plate in a modal dialog
                                    // that lets go of the lock while open, so other lanes' camera
                                    // reads go on. The method always returns -1 on this path,
                                    // so the normal flow below never runs for it.
                                    if (form_HandIn.ShowDialog(syncReceivePlate) == DialogResult.OK)
                                    {
                                        // This finds the lane the operator chose in the dialog by
                                        // matching control ids. It looks up controlList by the
                                        // keys 0 to Count-1 and takes the index from the matched
                                        // control's own index field.
                                        int nindex = -1;
                                        for (int i = 0; i < controlList.Count; i++)
                                        {
                                            if (form_HandIn.controlId == controlList[i].id)
                                            {
                                                nindex = controlList[i].index;
                                                break;
                                            }
                                        }
                                        if (nindex >= 0)
                                        {
                                            info.Index = nindex;
                                            info.VNumber = form_HandIn.plateNumber;
                                            //  判断是否有场内记录
                                            ParkPlateInfo plateInfo_ = ParkPlateDao.GetPlateInfo(controlList[info.Index], info, user.userName);
                                            // When the vehicle record is found, it is marked as a
                                            // manual exit with blue plate colour. The read is
                                            // stored in PlateInfoList so the repeat-read checks
                                            // see it, and then ReceiveOutPark is queued.
                                            if (plateInfo_ != null)
                                            {
                                                plateInfo_.inWay = (int)InWayEnum.手动出场;
                                                plateInfo_.plateColor = "蓝色";

                                                info.nowTime = DateTime.Now;
                                                if (PlateInfoList.ContainsKey(info.Index))
                                                {
                                                    PlateInfoList.Remove(info.Index);
                                                }
                                                PlateInfoList.Add(info.Index, info);
                                                this.BeginInvoke(new Action(() =>
                                                {
                                                    this.ReceiveOutPark(plateInfo_, info.Index);
                                                }));
                                            }
                                            else
                                            {
                                                // The error box is modal and blocks this thread
                                                // until it is closed, with syncReceivePlate still
                                                // held.
                                                MessageBox.Show("获取车牌：[" + info.VNumber + "]的车辆信息失败，请重新出入场", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                form_HandIn.Dispose();
                                                return -1;
                                            }
                                        }
                                    }
                                    // A cancelled dialog or an unmatched lane also ends here. The
                                    // form is disposed and -1 returned without further processing.
                                    form_HandIn.Dispose();
                                    return -1;
                                }
                            }
                            else
                            {
                                RunLog.Save("无牌车重复识别不处理");
                                return -1;
                            }
                        }


                        // A read of "加密" means the camera is in an encrypted state. It is rejected
                        // after plateless handling and before any database lookup.
                        if ("加密".Equals(info.VNumber))
                        {
                            RunLog.Save("此相机 [" + controlList[info.Index].cCameraIP + "] 目前处于加密状态不能工作,请重启软件或者检查系统");
                            return -1;
                        }

                        // The vehicle record for this lane and read is loaded. A null result shows
                        // an error box and returns -1.
                        ParkPlateInfo plateInfo = ParkPlateDao.GetPlateInfo(controlList[info.Index], info, user.userName);
                        if (plateInfo != null)
                        {
                            // When isOpen is cleared, all further work is skipped but the method
                            // still returns 0, not -1.
                            bool isOpen = true;
                            //车牌二次识别,防止误判
                            if (ParkConfig.ParkCameraTwoCheck == 1 && PlateInfoList.ContainsKey(info.Index))
                            {
                                PlateInfo oldInfo = PlateInfoList[info.Index];
                                bool isFitPlate = true;
                                // Second-read filter. Plates match when they are identical, or
                                // when they are equal from ParkPlateStartIndex onward, so a
                                // misread leading character is ignored. If OnlyTime is set, only
                                // the time window counts. A Substring failure leaves the plates
                                // treated as different.
                                if (ParkConfig.ParkCameraTwoCheckOnlyTime == 0 && ParkConfig.ParkPlateStartIndex < info.VNumber.Length)
                                {
                                    try
                                    {
                                        isFitPlate = oldInfo.VNumber == info.VNumber || ((oldInfo.VNumber.Substring(ParkConfig.ParkPlateStartIndex) == info.VNumber.Substring(ParkConfig.ParkPlateStartIndex)));
                                    }
                                    catch (Exception)
                                    {
                                        isFitPlate = false;
                                    }
                                }

                                // A repeat is suppressed only when it comes within
                                // ParkCameraTwoCheckTime seconds of the lane's stored read and the
                                // plates match. With a limit of 5, the same plate 3 seconds later
                                // is suppressed and 7 seconds later is processed. Suppressed reads
                                // do not update PlateInfoList, so the window is counted from the
                                // last accepted read.
                                if ((DateTime.Now - oldInfo.nowTime).TotalSeconds <= ParkConfig.ParkCameraTwoCheckTime && isFitPlate)
                                {
                                    isOpen = false;
                                    RunLog.Save("相同车牌屏蔽不处理 ：" + info.VNumber);
                                }
                            }

                            if (isOpen)
                            {
                                // The accepted read is time-stamped and stored as the lane's
                                // latest before dispatch. Both the second-read filter and the
                                // plateless duplicate check compare against this timestamp.
                                info.nowTime = DateTime.Now;
                                if (PlateInfoList.ContainsKey(info.Index))
                                {
                                    PlateInfoList.Remove(info.Index);
                                }
                                PlateInfoList.Add(info.Index, info);

                                // The raw read is attached to the vehicle record so the in/out
                                // handlers can use it.
                                plateInfo.info = info;
                                // Video recording starts only when it is enabled and inWay is
                                // below 10.
                                if(ParkConfig.ParkCameraVideoByPlate == 1 && info.inWay < 10)
                                {
                                    CameraVideoUtil.StartVideo(controlList[info.Index], plateInfo.plateNumber);
                                }
                                if (controlList[info.Index].controlOther != null && info.inWay < 10 && controlList[info.Index].controlOther.cCameraIP2PlateByOpen == 1 &&
                                    controlList[info.Index].viewControlId > 0 && controlList[info.Index].cParkType == 1 )

                                {
                                    //根据车牌进入拍摄
                                    int nindex2 = -1;
                                    // The paired view camera is the control whose id equals this
                                    // lane's viewControlId, and its dictionary key is passed to
                                    // ICECapture.
                                    foreach (KeyValuePair<int, ControlInfo> kvp in controlList)
                                    {
                                        if (kvp.Value.id == controlList[info.Index].viewControlId)
                                        {
                                            nindex2 = kvp.Key;
                                            break;
                                        }
                                    }
                                    if (nindex2 >= 0)
                                    {
                                        try
                                        {
                                            // The capture name goes into the entry or the exit
                                            // second-image field depending on lane direction. Any
                                            // capture exception is swallowed, which leaves the
                                            // field unchanged.
                                            if (controlList[info.Index].cIOType == 1 )
                                            {
                                                plateInfo.InParkControlImageName2 = ICECapture(nindex2);
                                            }
                                            else
                                            {
                                                plateInfo.OutParkControlImageName2 = ICECapture(nindex2);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }

                                else if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                                {
                                    // The picture branches form an else-if chain after the
                                    // second-camera capture, so each read runs at most one of
                                    // them, in this order of priority. The picture name comes from
                                    // GetPicUrlName. When HKConUtil.GetPic does not answer "成功",
                                    // the name is cleared so the record carries no picture.
                                    plateInfo.monitoringInPic = GetPicUrlName(plateInfo.plateNumber);
                                    if ("成功".Equals(HKConUtil.GetPic(controlList[info.Index].monitorIP, plateInfo.monitoringInPic)))
                                    {
                                        this.BeginInvoke(onShowImg, controlList[info.Index].cCameraIP, plateInfo.monitoringInPic, 1, "车顶照片");
                                    }
                                    else
                                    {
                                        plateInfo.monitoringInPic = "";
                                    }
                                    // Timed extra pictures are started only when DorveVanTime is
                                    // positive.
                                    if (ParkConfig.ParkServer_DingZhi_DorveVanTime > 0)
                                    {
                                        CameraPictureUtil.StartPic(info.Index, plateInfo.plateNumber);
                                    }
                                }
                                else if (ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1)
                                {
                                    plateInfo.monitoringInPic = GetPicUrlName(plateInfo.plateNumber);
                                    if ("成功".Equals(HKConUtil.GetPic(controlList[info.Index].monitorIP, plateInfo.monitoringInPic)))
                                    {
                                        this.BeginInvoke(onShowImg, controlList[info.Index].cCameraIP, plateInfo.monitoringInPic, 1, "车身照片");
                                    }
                                    else
                                    {
                                        plateInfo.monitoringInPic = "";
                                    }
                                }
                                else if (ParkConfig.ParkServer_DingZhi_JieKou67_Open == 1)
                                {
                                    plateInfo.monitoringInPic = GetPicUrlName(plateInfo.plateNumber);
                                    // JieKou67 also writes the picture name and the raw capture
                                    // result to the network log before checking success.
                                    string picInfo = HKConUtil.GetPic(controlList[info.Index].monitorIP, plateInfo.monitoringInPic);
                                    NetWorkLog.Save(plateInfo.plateNumber +"|车身照片："+ plateInfo.monitoringInPic+ "|抓拍结果：" + picInfo);
                                    if ("成功".Equals(picInfo))
                                    {
                                        this.BeginInvoke(onShowImg, controlList[info.Index].cCameraIP, plateInfo.monitoringInPic, 1, "车身照片");
                                    }
                                    else
                                    {
                                        plateInfo.monitoringInPic = "";
                                    }
                                }

                                // JieKou60 pre-uploads the record before dispatch, with 1 for an
                                // entry lane and 2 for an exit lane.
                                if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1)
                                {
                                    if (controlList[info.Index].cIOType == 1)//入场
                                    {
                                        otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Upload.UploadInOutDataPre(plateInfo, 1);
                                    }
                                    else
                                    {
                                        otherPay.定制项目._2023.接口60_利德铁路货场门控接口.DingZhi_JieKou60_Upload.UploadInOutDataPre(plateInfo, 2);
                                    }
                                }
                                // BeginInvoke returns without waiting. The lock is therefore
                                // released before ReceiveInPark or ReceiveOutPark runs on the UI
                                // thread.
                                if (controlList[info.Index].cIOType == 1)//入场
                                {
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        this.ReceiveInPark(plateInfo, info.Index);
                                    }));
                                }
                                else
                                {
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        this.ReceiveOutPark(plateInfo, info.Index);
                                    }));
                                }

                            }
                        }
                        else
                        {
                            MessageBox.Show("获取车牌：[" + info.VNumber + "]的车辆信息失败，请重新出入场", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return -1;
                        }
                    }
                }
                catch (Exception ex)
                {

                    // An exception is logged by its message only, and the method returns 0.
                    RunLog.Save("异常：" + ex.Message);
                }
            }

            return 0;
        }

        /// <summary>
        /// 进场收费
        /// </summary>
        public void ReceiveInPayCharge(ParkPlateInfo plate, int index, ThreadHardUtil.MsgInfo msgInfo)
        {
            // The record is reloaded with the extra flag set to true, and then PayCharge works out
            // the fee. Both calls replace the local plate reference, so the caller's object is not
            // the one updated afterwards.
            plate = ParkPlateDao.GetPlateInfo(plate.controlInfo, plate.info, user.userName, true);
            plate = PayCharge(plate, index);
            // An entrance charge is treated as an exit at the same lane. The exit time is one
            // second from now, and the exit lane, number and user are copied from the entry. The
            // exit image is ParkImgUrl plus the entry image name, and the stay is fixed at one
            // minute.
            plate.OutParkTime = DateTime.Now.AddSeconds(1);
            plate.OutParkControlName = plate.InParkControlName;
            plate.OutParkControlImageName = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
            plate.OutParkControlNumber = plate.InParkControlNumber;
            plate.OutParkUserName = plate.InParkUserName;

            plate.parkHourMinutes = 1;
            plate.parkHourStr = "1分钟";

            msgInfo.outTime = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            msgInfo.parkHour = Convert.ToInt32(plate.parkHourMinutes);
            // The balance is set only when personInfo and its plate both exist; otherwise msgInfo
            // keeps its existing balance.
            if (plate.personInfo != null && plate.personInfo.plate != null)
            {
                msgInfo.balance = plate.personInfo.plate.balance;
            }
            msgInfo.preMoney = plate.prePayMoney;
            msgInfo.freeMoney = plate.freeMoney;
            msgInfo.money = plate.nowPayMoney;

            // The charged plate becomes the lane's pending record. The Remove comes before the Add
            // because Dictionary.Add throws on a duplicate key.
            if (InOutPlateList.ContainsKey(index))
            {
                InOutPlateList.Remove(index);
            }
            InOutPlateList.Add(index, plate);

            // A zero fee with ParkTemp_charge_0 on saves the exit record straight away. The gate
            // opens and the entry voice plays only when SaveOutPark returns Code 1; any other code
            // puts its message into resultContent, which is shown in the UI.
            if (plate.nowPayMoney <= 0 && ParkConfig.ParkTemp_charge_0 == 1)
            {
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                ResultVO result = SysParkPlateDao.SaveOutPark(plate, controlList[index]);
                if (result.Code == 1)
                {
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, plate.controlInfo, msgInfo);
                }
                else
                {
                    plate.resultContent = result.Message;
                }
                this.BeginInvoke(onInOutParkUI, plate, index);
            }
            else
            {
                // ParkTemp_charge_OutWay 1 announces the fee and also queues the exit charge form,
                // while 2 only announces it. Any other value shows a settings error and sends no
                // hardware message.
                switch (ParkConfig.ParkTemp_charge_OutWay)
                {
                    case 1:
                        {
                            msgInfo.payCharge = true;
                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                            this.BeginInvoke(onOpenOutParkForm, plate, index);
                            plate.resultContent = msgInfo.content;
                            this.BeginInvoke(onInOutParkUI, plate, index);
                        }
                        break;
                    case 2:
                        {
                            msgInfo.payCharge = true;
                            msgInfo.content = "请交费" + Math.Round(plate.nowPayMoney, 2) + "元";
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.出场前显示和语音, plate.controlInfo, msgInfo);
                            plate.resultContent = msgInfo.content;
                            this.BeginInvoke(onInOutParkUI, plate, index);
                        }
                        break;
                    default:
                        {
                            plate.resultContent = "参数异常，请检查系统设置";
                            this.BeginInvoke(onInOutParkUI, plate, index);
                        }
                        break;
                }
            }
            //删除此入口的入场记录避免重新识别后有重复入场记录
            int deleteNum = DBHelper.ExecuteNonQuery("delete from Sys_Park_InParkRecords where InParkControlName='" + (plate.InParkControlName ?? "").Replace("'", "''") + "' and datediff(ss, InParkTime,GETDATE())>300");
            // The number of deleted rows returned by ExecuteNonQuery is logged with the entrance
            // name.
            RunLog.Save(plate.InParkControlName + "|因设置入口收费，自动删除此入口的场内记录：" + deleteNum + "条");
        }
    }
}
