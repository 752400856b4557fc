/*
 * Shows a dialog where an operator confirms or refuses a vehicle's entry. Load fills the labels
 * from the plate record, lists the charge standards from the database, shows the entry photo,
 * subscribes to the shared MyDelegate events for remote gate, client commands and keys, and then
 * sends or uploads an entry notice depending on configuration. Shared events are posted to the UI
 * thread through the form's own delegates, and their handlers press Btn1 or Btn2. Confirming saves
 * the entry, then either hands off to pay-on-entry or opens the gate. FormClosing removes every
 * subscription and FormClosed disposes the form.
 */
using CCWin;
using Park_charge.inout;
using Park_charge.unit;
using Park_charge.logs;
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.common;
using Park_common.entity.chargeSys;
using Park_common.entity;
using Park_charge.otherPay.myClient;
using Park_charge_dao.plate;
using Park_common.entity.unit;

namespace Park_charge
{
    public partial class Form_InPark : Skin_DevExpress
    {
        /// <summary>
        /// Set by the constructor; Btn1_Click replaces it with the record returned by
        /// ParkPlateDao.GetPlateInfo, so after confirmation it refers to a different object.
        /// </summary>
        private ParkPlateInfo plateInfo;
        private string oldPlateNumber;
        public delegate void DMyReceiveGate(int index);
        public delegate void DMyClientCmd(int type, string plateNumber, long channelId);
        /// <summary>
        /// Form-local delegate that ReceiveGate invokes with BeginInvoke, so ReceiveGateForm runs
        /// on this form's UI thread.
        /// </summary>
        public DMyReceiveGate onMyReceiveGate;
        public DMyClientCmd onMyClientCmd;
        public Form_InPark(ParkPlateInfo plateInfo)
        {
            InitializeComponent();
            this.plateInfo = plateInfo;
        }
        /// <summary>
        /// Starts true and is cleared only in ReceiveGateForm; F5, client commands and a direct
        /// click neither read nor reset it.
        /// </summary>
        private bool awaitingGateSignal = true;
        private void Form_InPark_Load(object sender, EventArgs e)
        {
            // Btn1.Enabled also serves as the not-yet-confirmed flag: Btn1_Click, MyClientCmdForm
            // and ReceiveGateForm check it, and Btn1_Click and FormClosing clear it.
            Btn1.Enabled = true;
            RunLog.Save(plateInfo.plateNumber + "|弹出确认入场框");
            label_InParkTime.Text = plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            label_InParkControlName.Text = plateInfo.controlInfo.cName;
            textBox_plateNumber.Text = plateInfo.plateNumber;
            oldPlateNumber = plateInfo.plateNumber;
            labelContent.Text = plateInfo.InParkRemark;

            DataTable dt = null;
            try
            {
                // A database error is swallowed here, leaving dt null, so the combo box stays
                // empty and no standard is applied on confirm.
                dt = DBHelper.ExecuteDataTable("select id,cName from Sys_Park_ChargeStandard where isDel=0 or isDel is null");
            }
            catch (Exception) { }
            comboBox_ChargeStandardId.Items.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                comboBox_ChargeStandardId.DataSource = dt;
                comboBox_ChargeStandardId.DisplayMember = "cName";
                comboBox_ChargeStandardId.ValueMember = "id";
                // The first row is selected first, then the record's own standard is selected by
                // its id.
                comboBox_ChargeStandardId.SelectedIndex = 0;
                comboBox_ChargeStandardId.SelectedValue = plateInfo.ChargeStandardId;
            }

            try
            {
                // Keeps the image name as it arrived before anything later changes the record.
                plateInfo.InParkControlImageNameCopy = plateInfo.InParkControlImageName;
                // The image name is tried as a full path first, then relative to ParkImgUrl, and
                // if neither exists a placeholder is shown.
                if (!string.IsNullOrEmpty(plateInfo.InParkControlImageName) && File.Exists(plateInfo.InParkControlImageName))//本地文件是否存在
                {
                    using (FileStream fs = new FileStream(plateInfo.InParkControlImageName, FileMode.Open, FileAccess.Read))
                    {
                    if (pictureBox1.Image != null)//删除图片资源
                    {
                        pictureBox1.Image.Dispose();
                    }
                    using (Image img = Image.FromStream(fs))
                    {
                        // Copying into a new Bitmap lets the picture outlive the stream, which the
                        // enclosing using block closes.
                        pictureBox1.Image = new Bitmap(img);
                    }
                    pictureBox1.Tag = plateInfo.InParkControlImageName;
                    fs.Close();
                    fs.Dispose();
                    }
                }
                else if(!string.IsNullOrEmpty(plateInfo.InParkControlImageName) && File.Exists(ParkConfig.ParkImgUrl + "\\" + plateInfo.InParkControlImageName))
                {
                    using (FileStream fs = new FileStream(ParkConfig.ParkImgUrl + "\\"+plateInfo.InParkControlImageName, FileMode.Open, FileAccess.Read))
                    {
                    if (pictureBox1.Image != null)//删除图片资源
                    {
                        pictureBox1.Image.Dispose();
                    }
                    using (Image img = Image.FromStream(fs))
                    {
                        pictureBox1.Image = new Bitmap(img);
                    }
                    pictureBox1.Tag = ParkConfig.ParkImgUrl + "\\" + plateInfo.InParkControlImageName;
                    fs.Close();
                    fs.Dispose();
                    }
                }
                else
                {
                    FileStream fs = new FileStream(Application.StartupPath + "\\icon\\noImg.png", FileMode.Open, FileAccess.Read);
                    if (pictureBox1.Image != null)//删除图片资源
                    {
                        pictureBox1.Image.Dispose();
                    }
                    pictureBox1.Image = Image.FromStream(fs);
                    // An empty Tag marks that no entry photo was found.
                    pictureBox1.Tag = "";
                    fs.Close();
                    fs.Dispose();
                }

            }
            catch (Exception) { }

            //这里添加一个开闸监听
            if (ParkConfig.ParkCameraListeningClickOK == 1)
            {
                // Removing before adding keeps exactly one subscription even if Load runs more
                // than once.
                onMyReceiveGate -= ReceiveGateForm;
                onMyReceiveGate += ReceiveGateForm;

                MyDelegate.onReceiveGate -= ReceiveGate;
                MyDelegate.onReceiveGate += ReceiveGate;
            }

            onMyClientCmd -= MyClientCmdForm;
            onMyClientCmd += MyClientCmdForm;

            MyDelegate.onClientCmd -= ClientCmd;
            MyDelegate.onClientCmd += ClientCmd;

            //开启F5键监听
            MyDelegate.onKeyDown -= KeyDown;
            MyDelegate.onKeyDown += KeyDown;
            // Net-pay types 0 and 2 upload a pre-entry notice only when the PAS flag is 1; any
            // other type sends the entry message through ClientDao with 1.
            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
            {
                if (ParkConfig.ParkYunPayType_PAS == 1) Upload_Pas.UploadPreCarIn(plateInfo);
            }
            else ClientDao.SendInOutMsg(plateInfo,1);//发送入场信息
        }
        private void ClientCmd(int type, string plateNumber, long channelId)
        {
            // Posts to the UI thread without waiting, so the caller of the shared event is not
            // blocked by the dialog.
            this.BeginInvoke(onMyClientCmd, new object[] { type, plateNumber, channelId });
        }
        private void MyClientCmdForm(int type, string plateNumber, long channelId)
        {
            try
            {
                // Acts only when both the plate and the channel number match this dialog; type 1
                // confirms, type 2 refuses, and any other type is ignored.
                if (plateInfo.plateNumber.Equals(plateNumber) && channelId == plateInfo.controlInfo.cNumber)//监听到对应的车牌号
                {
                    if (type == 1)
                    {
                        if (Btn1.Enabled)//确认入场
                        {
                            RunLog.Save(textBox_plateNumber.Text + "|出入场控制接口，触发确认入场按钮");
                            Btn1.PerformClick();
                        }
                    }
                    else if (type == 2)
                    {
                        if (Btn2.Enabled)//拒绝入场
                        {
                            RunLog.Save(textBox_plateNumber.Text + "|出入场控制接口，触发拒绝入场按钮");
                            Btn2.PerformClick();
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        private void ReceiveGate(int index)//同步遥控开启闸门线程
        {
            // Same thread hand-off as ClientCmd, for the remote gate signal.
            this.BeginInvoke(onMyReceiveGate, new object[] { index });
        }
        private void ReceiveGateForm(int index)
        {
            try
            {
                // The flag awaitingGateSignal makes the remote gate signal trigger confirmation at most once during
                // this dialog's life.
                if (awaitingGateSignal && plateInfo.controlInfo.index == index)//监听到对应设备
                {
                    if (Btn1.Enabled)//确认入场
                    {
                        awaitingGateSignal = false;
                        RunLog.Save(textBox_plateNumber.Text + "|监听到遥控开闸，触发确认入场按钮");
                        Btn1.PerformClick();
                    }
                }
            }
            catch (Exception) { }
        }

        private void Btn1_Click(object sender, EventArgs e)
        {
            // Because Btn1 is disabled below, a second trigger from F5, a remote signal or a
            // client command finds it disabled and does nothing.
            if (Btn1.Enabled && plateInfo != null)
            {
                PlateInfo info = new PlateInfo();
                info.VNumber = plateInfo.plateNumber;
                info.PlateColor = plateInfo.plateColor;
                info.Index = plateInfo.controlInfo.index;
                info.ImgUrl = plateInfo.InParkControlImageName;//图片地址
                info.noLicenceUserId = plateInfo.noLicenceUserId;
                info.inWay = plateInfo.inWay;//有车牌和无车牌
                info.CameraIP = plateInfo.controlInfo.cCameraIP;
                // The record shown is replaced by a fresh one built from the plate data plus the
                // logged-in user's name; the later steps use this new record.
                plateInfo = ParkPlateDao.GetPlateInfo(plateInfo.controlInfo, info,ThreadHardUtil.MainWindow.user.userName);
                plateInfo.info = info;

                // Disabled before saving so any trigger arriving during the save is ignored.
                Btn1.Enabled = false;

                //修改收费标准
                if (comboBox_ChargeStandardId.SelectedValue != null)
                {
                    int standId;
                    // If the selected value does not parse, standId stays 0 and 0 is stored as the
                    // standard.
                    int.TryParse(comboBox_ChargeStandardId.SelectedValue.ToString(), out standId);
                    plateInfo.ChargeStandardId = standId;
                }


                // The inner negation reduces to "state is STATIC, TEMP or CHARGE"; for example a
                // GENERAL plate at a channel whose inControlPayCharge is 1 takes the pay-on-entry
                // branch, while any plate at a channel with no controlOther goes straight in.
                if (ThreadHardUtil.MainWindow.controlList[plateInfo.controlInfo.index].controlOther != null//开启了入场就收费的设备
                    && ThreadHardUtil.MainWindow.controlList[plateInfo.controlInfo.index].controlOther.inControlPayCharge == 1
                    && (!(plateInfo.plateState != EnumUtil.TPARK_PLATE_STATE.STATIC && plateInfo.plateState != EnumUtil.TPARK_PLATE_STATE.TEMP && plateInfo.plateState != EnumUtil.TPARK_PLATE_STATE.CHARGE) || plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.GENERAL))
                {
                    ResultVO r = SysParkPlateDao.SaveInPark(plateInfo, ThreadHardUtil.MainWindow.controlList[plateInfo.controlInfo.index]);
                    // On failure only the message is recorded; the pay hand-off is skipped and the
                    // dialog still closes.
                    if (r.Code != 1)
                    {
                        plateInfo.resultContent = r.Message;
                    }
                    else
                    {
                        ThreadHardUtil.MsgInfo msg = new ThreadHardUtil.MsgInfo();
                        msg.plateState = plateInfo.plateState;
                        msg.plateNumber = plateInfo.plateNumber;
                        msg.authType = plateInfo.authType;
                        msg.authTypeStr = plateInfo.authTypeStr;
                        msg.inTime = plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
                        // On success the main window takes over payment; this branch neither
                        // prints a ticket nor opens the gate here.
                        ThreadHardUtil.MainWindow.onReceiveInPayCharge(plateInfo, plateInfo.controlInfo.index, msg);
                    }
                }
                else//未开启,直接入场.
                {
                    // Saves and then opens the gate with mode 2 whether the save succeeded or not;
                    // resultContent carries the outcome.
                    ResultVO r = SysParkPlateDao.SaveInPark(plateInfo, ThreadHardUtil.MainWindow.controlList[plateInfo.controlInfo.index]);
                    if (r.Code != 1)
                    {
                        plateInfo.resultContent = r.Message;
                    }
                    else plateInfo.resultContent = "成功";
                    if (ParkConfig.InParkPrintInfo == 1) print(plateInfo);
                    ThreadHardUtil.MainWindow.onOpenOutParkByPay(plateInfo, plateInfo.controlInfo.index, 2);
                }
                // Closing in both branches fires FormClosing, which removes every subscription
                // made in Load.
                Close();
            }
        }

        /// <summary>
        /// Builds label and value pairs for the entry ticket, with the operator taken from the main
        /// window's user, and passes them to PrintUtil with the ticket title.
        /// </summary>
        private void print(ParkPlateInfo plateInfo)
        {
            Dictionary<String, String> sortedParams = new Dictionary<string, string>();
            sortedParams.Add("车场名称", ParkConfig.parkName);
            sortedParams.Add("车牌号码", plateInfo.plateNumber);
            sortedParams.Add("车牌类型", plateInfo.authTypeStr);
            sortedParams.Add("入场时间", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            sortedParams.Add("入场通道", plateInfo.InParkControlName);
            sortedParams.Add("收费人员", ThreadHardUtil.MainWindow.user.userName);
            sortedParams.Add("打印时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PrintUtil.Print("停车场入场小票", sortedParams);
        }
        private void Btn2_Click(object sender, EventArgs e)
        {
            // Records a manual-refusal in/out event for the plate and channel, then closes without
            // saving an entry.
            ThreadInOutUtil.SaveDB_InOutRecord(plateInfo, plateInfo.controlInfo, EnumUtil.TPARK_INOUT_EVENT.ManualRefuseInPark, "");
            Close();
        }
        private void Form_InPark_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        /// <summary>
        /// Called from the shared key event; only F5 and F6 are handled, and all other keys are
        /// ignored.
        /// </summary>
        private void KeyDown(Keys KeyCode)//监听F5，F6
        {
            switch (KeyCode)
            {
                case Keys.F5:
                    Btn1.PerformClick();
                    break;
                case Keys.F6:
                    Btn2.PerformClick();
                    break;
            }
        }

        private void Form_InPark_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disabling first means a confirm already queued by BeginInvoke, which checks
            // Btn1.Enabled, does nothing after closing begins.
            Btn1.Enabled = false;
            {
                // Uses the same configuration check as Load, so only subscriptions that were made
                // are removed.
                if (ParkConfig.ParkCameraListeningClickOK == 1)
                {
                    onMyReceiveGate -= ReceiveGateForm;
                    MyDelegate.onReceiveGate -= ReceiveGate;
                }
                MyDelegate.onKeyDown -= KeyDown;
                onMyClientCmd -= MyClientCmdForm;
                MyDelegate.onClientCmd -= ClientCmd;
            }
        }

        private void Form_InPark_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the form once closed; the dialog is not meant to be reopened.
            Dispose();
        }
    }
}
