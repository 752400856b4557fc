/*
 * Handles vehicle entry, discount results and card reads for the weighbridge form, and passes each
 * of them on to the shared entry and exit handling. ReceiveInPark hands the work to InParkFlow and
 * gives it callbacks that post UI work to the form thread with BeginInvoke. ReceiveDiscountTicket
 * and ReadCard look up InOutPlateList, controlList and ReadCardList by the same lane index.
 */
using Park_charge.inout;
using Park_charge.logs;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Park_charge
{
    /// <summary>
    /// 磅房界面的车辆入场，以及再次触发进出场的优惠结果和刷卡
    /// </summary>
    public partial class Form_BFMain : Form
    {
        /// <summary>
        /// 车辆入场：按车辆状态与入场设置放行、禁止、弹窗确认(Form_InPark_DorveVan)或空杆放行，写入场记录（规则同主界面）
        /// </summary>
        private void ReceiveInPark(ParkPlateInfo plate, int index)
        {
            // A new flow is built on each call over the form's shared lane, plate and area
            // collections. Its two UI callbacks go through BeginInvoke, so they run on the form
            // thread whichever thread calls ReceiveInPark.
            new InParkFlow(controlList, InOutPlateList, parkAreasList,
                (p, i) => this.BeginInvoke(onInOutParkUI, p, i),
                (p, i) => this.BeginInvoke(onOpenInParkForm, p, i),
                ReceiveInPayCharge).ReceiveInPark(plate, index);
        }

        /// <summary>
        /// 磅房界面没有进出信息栏（同出入库界面），进出数量由RefreshSit刷新
        /// </summary>
        private void InOutParkUI(ParkPlateInfo plate, int index)
        {
        }

        /// <summary>
        /// 收到优惠结果：出口（或入场缴费通道）上等待的同一车牌重新计费，再进出场
        /// </summary>
        private void ReceiveDiscountTicket(FreeMsg payMsg)
        {
            RunLog.Save(payMsg.PlateNumber + "|收到优惠结果通知：" + (payMsg.Code == 200 ? "【支付成功】" : payMsg.Message) + "|优惠值：" + payMsg.freeValue + "|类型：" + payMsg.FreeTypeStr);
            // When DiscountByAutoOut is 1, a discount result must not open the gate, so it is only
            // logged.
            if (ParkConfig.DiscountByAutoOut == 1)
            {
                RunLog.Save(payMsg.PlateNumber + "|收到优惠结果通知：已设置不触发开闸");
                return;
            }
            // Re-charging happens only when ParkTemp_charge_OutWay is 2; any other value ends here
            // without a log entry.
            if (ParkConfig.ParkTemp_charge_OutWay != 2)
            {
                return;
            }
            // Plates are compared from ParkPlateStartIndex onward, so the leading characters are
            // ignored. For example, with index 1, two plates that differ only in their first
            // character match.
            string number = payMsg.PlateNumber.Substring(ParkConfig.ParkPlateStartIndex);
            // Only plates waiting on exit lanes (cIOType 2) or on entry lanes with
            // inControlPayCharge 1 are searched. The first matching lane is used, and -1 is
            // returned when none matches.
            int index = InOutPlateList.Where(kv => (controlList[kv.Key].cIOType == 2 || controlList[kv.Key].controlOther.inControlPayCharge == 1)
                && kv.Value.plateNumber.Substring(ParkConfig.ParkPlateStartIndex) == number).Select(kv => kv.Key).DefaultIfEmpty(-1).First();
            if (index < 0)
            {
                return;
            }
            ParkPlateInfo old = InOutPlateList[index];
            PlateInfo info = new PlateInfo { VNumber = old.plateNumber, PlateColor = old.plateColor, inWay = old.inWay, CameraIP = controlList[index].cCameraIP, Index = index };
            // The plate is looked up again for that lane, and the amount already received on the
            // old record is passed in.
            ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(controlList[index], info, user.userName, true, 0, true, old.receiveMoney);
            if (plate != null)
            {
                // The old record's entry, exit and monitoring images are carried over, so the
                // retried passage keeps the pictures taken earlier.
                plate.chargeType = 2;
                plate.InParkControlImageName = old.InParkControlImageName;
                plate.InParkControlImageName2 = old.InParkControlImageName2;
                plate.OutParkControlImageName = old.OutParkControlImageName;
                plate.OutParkControlImageName2 = old.OutParkControlImageName2;
                plate.monitoringInPic = old.monitoringInPic;
                plate.monitoringOutPic = old.monitoringOutPic;
                this.BeginInvoke(new Action(() =>
                {
                    // The lane's cIOType decides the path, so a pay-on-entry lane (cIOType 1) goes
                    // through ReceiveInPark and every other lane through ReceiveOutPark.
                    if (plate.controlInfo.cIOType == 1) ReceiveInPark(plate, index); else ReceiveOutPark(plate, index);
                }));
            }
        }

        /// <summary>
        /// 刷卡：同一车道同一张卡在ParkPlate_ControlCard_readCardTime秒内只处理一次；
        /// 模式3交给中心判断优惠(onMyCardMsg)，其它模式以"卡"+卡号当车牌进出场
        /// </summary>
        private void ReadCard(string cardNum, string snNum, int index)
        {
            // A read is a repeat when the same card is seen on the same lane within readCardTime
            // seconds. For example, with a setting of 5, a read 3 s after the last one is dropped.
            // A different card, or a read after the window has passed, is accepted.
            bool repeat = ReadCardList.ContainsKey(index) && ReadCardList[index].cardNumber == cardNum
                && (DateTime.Now - ReadCardList[index].cardTime).TotalSeconds < ParkConfig.ParkPlate_ControlCard_readCardTime;
            if (repeat)
            {
                return;
            }
            // The read is recorded before any further handling, so the repeat window starts from
            // this accepted read.
            ReadCardList[index] = new CardOrPlate { cardNumber = cardNum, cardTime = DateTime.Now };
            bool discount = ParkConfig.ParkPlate_ControlCardCheck == 3;
            RunLog.Save((discount ? "刷卡优惠事件" : "刷卡进出事件") + " 车道：" + controlList[index].cName + "|卡号：" + cardNum);
            if (discount)
            {
                onMyCardMsg?.Invoke(index, cardNum);
                return;
            }
            // In the other modes the card becomes a pseudo plate, "卡" plus the card number, with a
            // fixed colour, inWay 5 and a snapshot from the lane camera. It then takes the normal
            // plate path through ReceivePlate.
            PlateInfo card = new PlateInfo { VNumber = "卡" + cardNum, cardNumber = cardNum, cardSNNum = snNum, PlateColor = "蓝色", inWay = 5 };
            card.Index = index;
            card.CameraIP = controlList[index].cCameraIP;
            card.ImgUrl = ICECapture(index);
            ReceivePlate(card);
        }
    }
}
