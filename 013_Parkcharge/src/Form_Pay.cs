/*
 * Shows one exit car's charges for the cashier. onOutParkUI fills the labels, and "收费放行" saves the
 * exit through SysParkPlateDao and asks the main window to open the gate. The window is reused per
 * lane: Done removes the lane from PayFormList, clears the plate and hides the window instead of
 * closing it. It listens to the close-request events of the three main windows, and only the
 * instance whose lane matches reacts.
 */
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Park_charge
{
    /// <summary>
    /// 收费窗口：出口车辆待收费时由正在运行的主界面显示(onOutParkUI)；收费放行后保存出场并开闸。
    /// 窗口按车道复用，处理完只隐藏
    /// </summary>
    public class Form_Pay : Form_Dialog
    {
        public delegate void DOutParkUI(ParkPlateInfo plate, int index, User user);

        /// <summary>
        /// 显示待收费车辆
        /// </summary>
        public DOutParkUI onOutParkUI;

        /// <summary>
        /// Holds the car being charged; it is null when the window is idle, and Done clears it.
        /// </summary>
        private ParkPlateInfo plate;
        /// <summary>
        /// The lane this window serves, -1 until the first car arrives; ClosePayForm and Done use
        /// it.
        /// </summary>
        private int index = -1;
        private Label label_plateNumber;
        private Label label_InParkTime;
        private Label label_OutParkTime;
        private Label label_parkHourStr;
        private Label label_receiveMoney;
        private Label label_freeMoney;
        private Label label_prePayMoney;
        private Label label_nowPayMoney;

        /// <param name="controlName">出口通道</param>
        /// <param name="outNumber">收费车道的序号，多个收费车道时窗口依次错开</param>
        public Form_Pay(string controlName, int outNumber, bool isMulitPayControl)
            : base("收费-" + controlName)
        {
            label_plateNumber = Row("车牌号码", "");
            label_InParkTime = Row("入场时间", "");
            label_OutParkTime = Row("出场时间", "");
            label_parkHourStr = Row("停车时长", "");
            label_receiveMoney = Row("应收金额", "");
            label_freeMoney = Row("优惠金额", "");
            label_prePayMoney = Row("预付金额", "");
            label_nowPayMoney = Row("现付金额", "");
            label_plateNumber.Font = label_nowPayMoney.Font = new Font("微软雅黑", 14F, FontStyle.Bold);
            label_nowPayMoney.ForeColor = Color.Red;
            Button("收费放行", DialogResult.None, btn_pay_Click);
            Button("取消", DialogResult.None, delegate (object sender, EventArgs e) { Done(); });
            ShowInTaskbar = false;
            if (isMulitPayControl)
            {
                StartPosition = FormStartPosition.Manual;
                // Windows are staggered by 60 pixels per pay lane; for example, outNumber 2 places
                // the window at (160, 200).
                Location = new Point(40 + outNumber * 60, 80 + outNumber * 60);
            }
            onOutParkUI = OutParkUI;
            //正在运行的主界面（Form_Main、出入库或磅房界面）要求关闭收费框
            Form_Main.onClosePayForm += ClosePayForm;
            Form_XJMain.onClosePayForm += ClosePayForm;
            Form_BFMain.onClosePayForm += ClosePayForm;
            // A user close is cancelled and treated like cancel, so the window stays alive for the
            // next car on this lane.
            FormClosing += delegate (object sender, FormClosingEventArgs e)
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Done();
                }
            };
        }

        private void OutParkUI(ParkPlateInfo plate, int index, User user)
        {
            this.plate = plate;
            this.index = index;
            label_plateNumber.Text = plate.plateNumber + "  " + plate.authTypeStr;
            label_InParkTime.Text = plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            label_OutParkTime.Text = plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            label_parkHourStr.Text = plate.parkHourStr;
            label_receiveMoney.Text = Math.Round(plate.receiveMoney, 2).ToString();
            label_freeMoney.Text = Math.Round(plate.freeMoney, 2).ToString();
            label_prePayMoney.Text = Math.Round(plate.prePayMoney, 2).ToString();
            label_nowPayMoney.Text = Math.Round(plate.nowPayMoney, 2).ToString();
        }

        private void btn_pay_Click(object sender, EventArgs e)
        {
            // The plate is null after Done, so a second click does nothing.
            if (plate == null)
            {
                return;
            }
            RunLog.Save(plate.plateNumber + "|收费放行，现付金额：" + Math.Round(plate.nowPayMoney, 2));
            // The gate request is sent whatever the save result. A failed save puts its message
            // into resultContent instead of "成功".
            ResultVO r = SysParkPlateDao.SaveOutPark(plate, ThreadHardUtil.MainWindow.controlList[index]);
            plate.resultContent = r.Code == 1 ? "成功" : r.Message;
            ThreadHardUtil.MainWindow.onOpenOutParkByPay(plate, index, 1);
            Done();
        }

        /// <summary>
        /// 处理完（或取消）：车道可再次弹出收费框，窗口隐藏待复用
        /// </summary>
        private void Done()
        {
            // Removing the lane from PayFormList lets the main window show a pay window for this
            // lane again.
            ThreadHardUtil.MainWindow.PayFormList.Remove(index);
            plate = null;
            Hide();
        }

        /// <summary>
        /// 主界面要求关闭某车道的收费框（如收费标准改变后重新计费）
        /// </summary>
        private void ClosePayForm(int index)
        {
            // Only the window for the given lane reacts. A handle is needed before BeginInvoke can
            // queue Done on this window's thread.
            if (this.index == index && IsHandleCreated)
            {
                BeginInvoke(new Action(Done));
            }
        }
    }
}
