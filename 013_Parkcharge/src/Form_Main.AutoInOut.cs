/*
 * Handles remote-control signals for a lane. It builds a plate record, with either a generated
 * number or the plate of the latest remote-triggered entry, and hands it to ReceivePlate. It also
 * writes the result of a plate event onto the entry or exit panel labels. ReceiveGateForm looks
 * the lane up in controlList and checks PlateInfoList for a recent plate on any lane that shares
 * its cNumber, so repeated signals are suppressed. UI updates and automatic in/out calls are
 * queued onto the form's thread with BeginInvoke, and label writes are serialized through
 * syncInOutParkUI.
 */
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        //遥控信号：自动生成无牌车车牌并进出场
        private void ReceiveGateForm(int index)
        {
            // An unknown channel index or a missing control list is logged and the signal dropped,
            // so the controlList[index] lookups below always find their key.
            if (controlList == null || !controlList.ContainsKey(index))
            {
                RunLog.Save("监听到遥控信号，此信号通道匹配失败：" + index);
                return;
            }

            try
            {
                if (controlList.ContainsKey(index))
                {
                    RunLog.Save(controlList[index].cName + "|监听到遥控信号,开始自动进出车牌");
                    bool canPass = true;
                    // Debounce: a signal is blocked if any lane with the same cNumber has a last
                    // plate in PlateInfoList no older than ParkTemp_WuPaiChe_DiffTime seconds.
                    // With a 10-second window, a second press 4 seconds after the first is
                    // rejected.
                    foreach (KeyValuePair<int, ControlInfo> item in controlList)
                    {
                        if (item.Value.cNumber == controlList[index].cNumber && PlateInfoList.ContainsKey(item.Value.index))
                        {
                            PlateInfo lastPlate = PlateInfoList[item.Value.index];
                            if ((DateTime.Now - lastPlate.nowTime).TotalSeconds <= ParkConfig.ParkTemp_WuPaiChe_DiffTime)
                            {
                                canPass = false;
                                break;
                            }
                        }
                    }

                    if (canPass)
                    {
                        string plateNumber = "";
                        // On lanes with cIOType 1 the number is "临" + the lane's cNumber + whole
                        // seconds elapsed since baseMilliseconds. Integer division truncates, so
                        // two signals within the same second on one lane would yield the same
                        // number unless the debounce above blocks the second.
                        if (controlList[index].cIOType == 1)
                        {
                            long baseMilliseconds = 1573228800000L;
                            string seconds = Convert.ToString((DateUtil.GetMilliseconds(DateTime.Now) - baseMilliseconds) / 1000L);
                            plateNumber = "临" + controlList[index].cNumber + seconds;
                        }
                        else
                        {
                            // Other lanes reuse the plate of the newest in-park record with
                            // inWay=3, the value this method stamps on its own records. If no such
                            // record exists, a number is generated the same way as on cIOType 1
                            // lanes.
                            plateNumber = DBHelper.ExecuteValue("select Top 1 plateNumber from Sys_Park_InParkRecords where inWay=3 ORDER BY InParkTime desc");
                            if (string.IsNullOrEmpty(plateNumber))
                            {
                                long baseMilliseconds = 1573228800000L;
                                string seconds = Convert.ToString((DateUtil.GetMilliseconds(DateTime.Now) - baseMilliseconds) / 1000L);
                                plateNumber = "临" + controlList[index].cNumber + seconds;
                            }
                        }

                        if (!string.IsNullOrEmpty(plateNumber))
                        {
                            // The record is fixed to inWay 3 and colour "蓝色", takes the lane's
                            // camera IP, and gets its image path from ICECapture on the same
                            // index.
                            PlateInfo newPlate = new PlateInfo();
                            newPlate.VNumber = plateNumber;
                            newPlate.inWay = 3;
                            newPlate.Index = index;
                            newPlate.PlateColor = "蓝色";
                            newPlate.CameraIP = controlList[newPlate.Index].cCameraIP;
                            newPlate.ImgUrl = ICECapture(newPlate.Index);
                            // The snapshot is shown only when the file exists, but ReceivePlate
                            // runs either way, so a failed capture does not stop the pass.
                            if (File.Exists(newPlate.ImgUrl))
                            {
                                this.BeginInvoke(onShowImg, new object[] { controlList[index].cCameraIP, newPlate.ImgUrl, 1, newPlate.VNumber });
                            }
                            ReceivePlate(newPlate);
                        }
                        else
                        {
                            RunLog.Save(controlList[index].cName + "|监听到遥控信号,车牌号找不到,进出失败");
                        }
                    }
                    else
                    {
                        RunLog.Save(controlList[index].cName + "|监听到遥控信号,屏蔽重复信号,进出失败");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with the channel index and full exception text, and the
                // signal is not retried.
                RunLog.Save("监听到遥控信号,处理异常：" + index + "|" + ex.ToString());
            }
        }

        /// <summary>
        /// Can be called from a worker thread; it queues InOutParkUI onto the UI thread and returns
        /// without waiting.
        /// </summary>
        private void InOutParkUI_Public(ParkPlateInfo plate, int index)
        {
            this.BeginInvoke(onInOutParkUI, new object[] { plate, index });
        }

        //修改界面上的进出场信息
        private void InOutParkUI(ParkPlateInfo plate, int index)
        {
            // The lock keeps two queued updates from interleaving their label writes.
            lock (syncInOutParkUI)
            {
                RunLog.Save("修改界面提示：" + plate.plateNumber + "|提示：" + plate.resultContent);
                // The log line above records resultContent before this replacement, so for
                // HotelCoupon plates the log and the screen show different text.
                if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.HotelCoupon)
                {
                    plate.resultContent = "劵优惠至：" + plate.hotelValidTime;
                }

                // Lanes with cIOType 2, or with inControlPayCharge set to 1, fill the exit panel
                // (labels ending in 2). All others fill the entry panel (labels ending in 1).
                if (controlList[index].cIOType == 2 || controlList[index].controlOther.inControlPayCharge == 1)
                {
                    label_PlateNumber2.Text = "车牌号码：" + plate.plateNumber;
                    // For authTypeCode 5 the label shows authTypeStr, otherwise the plateState
                    // enum name.
                    if (plate.authTypeCode == 5)
                    {
                        label_PlateNumber2.Text = label_PlateNumber2.Text + "|" + plate.authTypeStr.ToString();
                    }
                    else
                    {
                        label_PlateNumber2.Text = label_PlateNumber2.Text + "|" + plate.plateState.ToString();
                    }
                    label_OutParkControlName.Text = "入场时间：" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                    label_OutParkTime.Text = "出场时间：" + plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                    label_parkHourStr.Text = "停车时长：" + plate.parkHourStr;
                    // Money values are rounded to two decimals only for display; the plate's
                    // values are left unchanged.
                    label_receiveMoney.Text = "应收金额：" + Math.Round(plate.receiveMoney, 2).ToString();
                    label_freeMoney.Text = "优惠金额：" + Math.Round(plate.freeMoney, 2).ToString();
                    label_prepayMoney.Text = "预付金额：" + Math.Round(plate.prePayMoney, 2).ToString();
                    label_nowpayMoney.Text = "现付金额：" + Math.Round(plate.nowPayMoney, 2).ToString();
                    if (plate.personInfo != null)
                    {
                        label_AuthTypeStr2.Text = "车主姓名：" + plate.personInfo.pName;
                        if (!string.IsNullOrEmpty(plate.personInfo.pPhone))
                        {
                            label_AuthTypeStr2.Text = label_AuthTypeStr2.Text + "/" + plate.personInfo.pPhone;
                        }
                        label_beginTime2.Text = "所属部门：" + plate.personInfo.departName;
                    }
                    else
                    {
                        label_AuthTypeStr2.Text = "车主姓名：";
                        label_beginTime2.Text = "所属部门：";
                    }
                    // The expiry shows "无" unless both personInfo and its plate are present.
                    label_endTime2.Text = "有效截止：" + (plate.personInfo != null && plate.personInfo.plate != null ? plate.personInfo.plate.endTime : "无");
                    label_ResultContent2.Text = "出场结果：" + plate.resultContent;
                }
                else
                {
                    label_PlateNumber1.Text = "车牌号码：" + plate.plateNumber;
                    if (plate.authTypeCode == 5)
                    {
                        label_AuthTypeStr1.Text = "车辆类型：" + plate.authTypeStr.ToString();
                    }
                    else
                    {
                        label_AuthTypeStr1.Text = "车辆类型：" + plate.plateState.ToString();
                    }
                    label_InParkControlName.Text = "入场通道：" + plate.InParkControlName;
                    label_InParkTime.Text = "入场时间：" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                    label_endTime1.Text = "有效截止：" + (plate.personInfo != null && plate.personInfo.plate != null ? plate.personInfo.plate.endTime : "无");
                    label_InParkRemark.Text = "通行备注：" + (string.IsNullOrEmpty(plate.InParkRemark) ? "无" : plate.InParkRemark);
                    label_ResultContent1.Text = "入场结果：" + plate.resultContent;
                    // Department comes from personInfo, while owner name and phone below come from
                    // the plate's own fields. label_beginTime1 is the label that carries the owner
                    // name.
                    if (plate.personInfo != null)
                    {
                        label_personName.Text = "所属部门：" + plate.personInfo.departName;
                    }
                    else
                    {
                        label_personName.Text = "所属部门：";
                    }
                    label_beginTime1.Text = "车主姓名：" + plate.personName;
                    label_phone.Text = "车主电话：" + plate.personPhone;
                }
            }
        }

        private void AutoInOutPark(Park_common.entity.chargeSys.ParkPlateInfo plate, int index, int type)
        {
            // A type of 1 runs ReceiveInPark; any other value runs ReceiveOutPark. Both are queued
            // with BeginInvoke, so the caller does not block and the handler runs on the UI
            // thread.
            if (type == 1)
            {
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                ReceiveInPark(plate, index); //进场
                }));
            }
            else //出场
            {
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                ReceiveOutPark(plate, index); 
                }));
            }
        }
    }
}
