/*
 * Runs the main form's lane view, its parking-space counter, the cashier's shift records, and the
 * handling of card, health-code and vehicle-type events. InitTree loads the user's rights and
 * areas, builds the buttons and lane panels, and then loads the shift's exit records. Camera
 * events find their lane through controlList by camera IP, and FindViewPanel finds the panel by
 * tag. Card reads and health codes are first filtered per lane against repeats, then become a
 * PlateInfo with a fresh capture and go to ReceivePlate. A vehicle-type result can re-price a car
 * already waiting at a pay lane and run its entry or exit again. Several members are shared across
 * these steps: controlList, which is keyed by lane index, plus InOutPlateList, ReadCardList,
 * ReadCodeList and gateTypeList.
 */
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.park;
using Park_common.unit;
using Park_ViewPanel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Park_charge
{
    /// <summary>
    /// 主界面的通道画面、车位与当班记录：InitTree、ShowImg、RefreshSit，以及刷卡、健康码、车型识别消息
    /// </summary>
    public partial class Form_Main : Form
    {
        #region 初始化树
        private void ThreadInitTree(object obj)
        {
            // Queues the onInitTree delegate on the form's UI thread and returns at once, so the
            // calling thread never waits for the database and control work.
            this.BeginInvoke(onInitTree);
        }

        /// <summary>
        /// 读取权限和区域，生成左侧菜单和通道画面（连接相机），显示当班出场记录
        /// </summary>
        private void InitTree()
        {
            // Rights and areas are loaded before InItTopBtn and InItView run, so both of those
            // calls see the current user's menu permissions and the area list.
            user.rolePermission = Park_manage_dao.RoleMenuDao.selectByRole(user.roleId);
            parkAreasList = Park_manage_dao.control.ControlDao.QueryArea();
            // HasSmallPark is true when at least one control row has cParkType 2.
            HasSmallPark = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cParkType=2") > 0;
            InItTopBtn();
            InItView();
            // The record filter starts at login time. It is passed in the same "yyyy-MM-dd
            // HH:mm:ss" form that BtnQuery3_Click builds from the two pickers.
            PickerStartDate.Value = user.loginTime;
            PickerStartTime.Value = user.loginTime;
            InitOutRecords(textBox_plate3.Text, user.loginTime.ToString("yyyy-MM-dd HH:mm:ss"));
            if (ParkConfig.ParkLCD_OpenAndroidLCD == 1)
            {
                Park_charge.unit.AndroidLCD.AndroidLCDUtil.InitControlDetails();
            }
        }

        /// <summary>
        /// 通道画面按行列均分
        /// </summary>
        private void InItUISize()
        {
            // Styles are cleared first so that none are left over from an earlier layout when the
            // column or row count has changed.
            this.tableLayoutPanel.ColumnStyles.Clear();
            this.tableLayoutPanel.RowStyles.Clear();
            for (int i = 0; i < this.tableLayoutPanel.ColumnCount; i++)
            {
                // Each column gets an equal percent share. For example, 3 columns give 33.33%
                // each, and 4 rows give 25% each.
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / this.tableLayoutPanel.ColumnCount));
            }
            for (int i = 0; i < this.tableLayoutPanel.RowCount; i++)
            {
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / this.tableLayoutPanel.RowCount));
            }
        }
        #endregion

        #region 显示图片
        /// <summary>
        /// 车道画面：panelMax.Tag为车道号；抓拍照片画面为"A-"+车道号，车顶/车身照片画面为"B-"+车道号
        /// </summary>
        private ViewPanel FindViewPanel(object tag)
        {
            // Equals is called on the object, so an int lane index matches only int panelMax tags
            // and a string such as "A-3" matches only string tags. Panels whose own Tag is
            // "jianKong" are skipped, and the first match is returned, or null if none matches.
            foreach (Control c in this.tableLayoutPanel.Controls)
            {
                ViewPanel viewPanel = c as ViewPanel;
                if (viewPanel != null && tag.Equals(viewPanel.panelMax.Tag) && !"jianKong".Equals(viewPanel.Tag))
                {
                    return viewPanel;
                }
            }
            return null;
        }

        private static void SetImage(Control show, string ImgUrl)
        {
            // The image is copied into a new Bitmap, so the file stream and the decoded image can
            // both be disposed and the file is not held open. The previous background is disposed
            // only after the new one has been set.
            using (FileStream fileStream = new FileStream(ImgUrl, FileMode.Open, FileAccess.Read))
            using (Image image = Image.FromStream(fileStream))
            {
                Image old = show.BackgroundImage;
                show.BackgroundImage = new Bitmap(image);
                if (old != null)
                {
                    old.Dispose();
                }
            }
            // Tag takes the path only after loading succeeds. If reading the file throws, Tag
            // keeps its previous value.
            show.Tag = ImgUrl;
        }

        private void ShowImg(string IP, string ImgUrl, int type, string VNumber)
        {
            // An empty plate or the "ZP" marker is shown as an unplated car.
            if (string.IsNullOrEmpty(VNumber) || "ZP".Equals(VNumber))
            {
                VNumber = "无牌车";
            }
            // The first lane whose cCameraIP equals the event's IP receives the image. A null IP
            // matches no lane, so nothing is shown.
            foreach (KeyValuePair<int, Park_common.entity.control.ControlInfo> kv in controlList)
            {
                if (IP != null && IP.Equals(kv.Value.cCameraIP))
                {
                    refreshImgAndVNumber(kv.Key, ImgUrl, VNumber);
                    break;
                }
            }
        }

        /// <summary>
        /// 车道标题显示识别结果，小图与抓拍照片画面显示图片（点小图看大图）
        /// </summary>
        private void refreshImgAndVNumber(int i, string ImgUrl, string VNumber)
        {
            // A missing file returns silently, and no panel is changed.
            if (!File.Exists(ImgUrl))
            {
                return;
            }
            try
            {
                // Roof and body photos leave the lane title and small image alone and go only to
                // the "B-" panel; all other images go to the "A-" panel. For example, a roof photo
                // on lane 3 goes to "B-3", and a plate image on lane 3 goes to "A-3".
                bool otherCamera = "车顶照片".Equals(VNumber) || "车身照片".Equals(VNumber);
                ViewPanel viewPanel = FindViewPanel(i);
                if (!otherCamera && viewPanel != null)
                {
                    viewPanel.LabelTitle = viewPanel.labelName.Tag + "|识别:" + VNumber;
                    SetImage(viewPanel.panel_Img, ImgUrl);
                }
                ViewPanel photoPanel = FindViewPanel((otherCamera ? "B-" : "A-") + i);
                if (photoPanel != null)
                {
                    SetImage(photoPanel.panel_View, ImgUrl);
                }
            }
            catch (Exception ex)
            {
                // Read or decode errors are logged instead of being thrown back to the camera
                // event's caller.
                RunLog.Save("图片显示异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Sets the lane title and its colour without any image; receivehealthCodeMsg uses it to
        /// show the code colour.
        /// </summary>
        private void refreshImgAndVNumber(int i, string VNumber, Color color)
        {
            ViewPanel viewPanel = FindViewPanel(i);
            if (viewPanel != null)
            {
                viewPanel.LabelTitle = viewPanel.labelName.Tag + "|识别:" + VNumber;
                viewPanel.LabelTitleColor = color;
            }
        }

        /// <summary>
        /// 闸杆状态变化：记下状态，车道标题显示开闸/关闸
        /// </summary>
        private void ShowGateState(int index, int gateType)
        {
            // The map is created on first use. Each call overwrites the last state for that lane;
            // the value 1 is shown as open and any other value as closed.
            if (gateTypeList == null)
            {
                gateTypeList = new Dictionary<int, int>();
            }
            gateTypeList[index] = gateType;
            ViewPanel viewPanel = FindViewPanel(index);
            if (viewPanel != null)
            {
                viewPanel.LabelTitle = viewPanel.labelName.Tag + "|" + (gateType == 1 ? "开闸" : "关闸");
            }
        }
        #endregion

        #region 车位与当班金额
        private void RefreshSit(int type)
        {
            // Marshals the update to the UI thread, so callers on other threads can use it; type
            // is passed through to RefreshSitInvoke unchanged.
            this.BeginInvoke(onRefreshSitInvoke, new object[] { type });
        }

        private void RefreshSitInvoke(int type)
        {
            label_RemainCount.Text = Park_charge.inout.SysParkPlateDao.ResidualSit.ToString();
            // Sums the takings for this cashier since login. When there are no rows, SUM yields
            // NULL, and Money turns that into "0.00".
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "select SUM(nowPayMoney) as nowPayMoney,SUM(prePayMoney) as prePayMoney from V_Park_OutParkRecords where OutParkUserName=@userName and OutParkTime>=@beginTime",
                new SqlParameter("@userName", user.userName), new SqlParameter("@beginTime", user.loginTime.ToString("yyyy-MM-dd HH:mm:ss")));
            if (dt != null && dt.Rows.Count > 0)
            {
                label_nowMoney.Text = Money(dt.Rows[0]["nowPayMoney"]);
                label_preMoney.Text = Money(dt.Rows[0]["prePayMoney"]);
            }
        }

        private static string Money(object value)
        {
            decimal money;
            // Convert.ToString(DBNull) gives an empty string, so TryParse fails and money stays 0.
            // For example, "12.5" gives "12.50", and DBNull gives "0.00".
            decimal.TryParse(Convert.ToString(value), out money);
            return money.ToString("0.00");
        }

        /// <summary>
        /// 当班出场记录：本收费员自beginTime以来的出场，可按车牌过滤
        /// </summary>
        private void InitOutRecords(string plateNumber, string beginTime)
        {
            // The plate text is trimmed and wrapped in %, so an empty box matches every plate.
            // Results are sorted newest exit first.
            gridControl3.DataSource = DBHelper.ExecuteDataTable(CommandType.Text, "select plateNumber,InParkTime,OutParkTime,OutParkControlName,receiveMoney,nowPayMoney,prePayMoney,freeMoney from V_Park_OutParkRecords where OutParkUserName=@userName and OutParkTime>=@beginTime and plateNumber like @plateNumber order by OutParkTime desc",
                new SqlParameter("@userName", user.userName), new SqlParameter("@beginTime", beginTime), new SqlParameter("@plateNumber", "%" + plateNumber.Trim() + "%"));
        }

        private void BtnQuery3_Click(object sender, EventArgs e)
        {
            // Joins the date picker's "yyyy-MM-dd" and the time picker's " HH:mm:ss" into one
            // timestamp, in the same form InitTree passes at login.
            InitOutRecords(textBox_plate3.Text, PickerStartDate.Value.ToString("yyyy-MM-dd") + PickerStartTime.Value.ToString(" HH:mm:ss"));
        }
        #endregion

        #region 刷卡、健康码、车型识别
        /// <summary>
        /// 刷卡：同一车道同一张卡在ParkPlate_ControlCard_readCardTime秒内只处理一次
        /// </summary>
        private void ReadCard(string cardNum, string snNum, int index)
        {
            CardOrPlate last;
            // A read is dropped only if the same card was seen on the same lane within
            // readCardTime seconds. Dropped reads do not refresh the stored time. With
            // readCardTime 5, reads at 0s, 3s and 6s are handled, dropped, and handled.
            if (ReadCardList.TryGetValue(index, out last) && last.cardNumber.Equals(cardNum) && (DateTime.Now - last.cardTime).TotalSeconds < ParkConfig.ParkPlate_ControlCard_readCardTime)
            {
                return;
            }
            ReadCardList[index] = new CardOrPlate { cardNumber = cardNum, cardTime = DateTime.Now };
            // In mode 3 the card only raises onMyCardMsg for discount handling; no PlateInfo is
            // built and no entry or exit is run.
            if (ParkConfig.ParkPlate_ControlCardCheck == 3)
            {
                // 由中心判断是否优惠，不作为进出
                RunLog.Save("刷卡优惠事件 车道：" + controlList[index].cName + "|卡号：" + cardNum);
                onMyCardMsg?.Invoke(index, cardNum);
                return;
            }
            PlateInfo plateInfo = new PlateInfo();
            plateInfo.cardNumber = cardNum;
            plateInfo.cardSNNum = snNum;
            // The card number, prefixed with 卡, takes the place of a plate. inWay is 5 here,
            // against 19 for health codes.
            plateInfo.VNumber = "卡" + cardNum;
            plateInfo.PlateColor = "蓝色";
            plateInfo.inWay = 5;
            RunLog.Save("刷卡进出事件 车道：" + controlList[index].cName + "|卡号：" + cardNum);
            ReceivePlate(PlateOf(plateInfo, index));
        }

        /// <summary>
        /// Fills the lane index, a fresh capture from ICECapture and the lane camera IP into the
        /// given object, and returns that same object.
        /// </summary>
        private PlateInfo PlateOf(PlateInfo plateInfo, int index)
        {
            plateInfo.Index = index;
            plateInfo.ImgUrl = ICECapture(index);
            plateInfo.CameraIP = controlList[index].cCameraIP;
            return plateInfo;
        }

        /// <summary>
        /// 健康码：车道标题显示码色；同一车道同色码在ParkPlate_healthCode_readTime秒内只处理一次，其余存库后按车牌流程进出(inWay 19)
        /// </summary>
        public void receivehealthCodeMsg(int index, string deviceSN, int codeColor, JObject json)
        {
            string[] names = { "未知", "绿码", "黄码", "红码" };
            Color[] colors = { Color.Black, Color.Green, Color.Orange, Color.Red };
            // Colours outside 1–3 fall back to 0, "未知". For example, codeColor 5 becomes c 0: the
            // title is not changed, and VNumber becomes "未知".
            int c = codeColor >= 1 && codeColor <= 3 ? codeColor : 0;
            if (c > 0)
            {
                this.BeginInvoke(onrefreshImgAndVNumber, index, names[c], colors[c]);
            }
            if (ReadCodeList == null)
            {
                ReadCodeList = new Dictionary<int, healthCodeOrPlate>();
            }
            healthCodeOrPlate last;
            // The repeat check compares the raw codeColor. The same colour on the same lane within
            // healthCode_readTime seconds is ignored, while a new colour is handled at once.
            if (ReadCodeList.TryGetValue(index, out last) && last.codeColor == codeColor && (DateTime.Now - last.cardTime).TotalSeconds < ParkConfig.ParkPlate_healthCode_readTime)
            {
                return;
            }
            ReadCodeList[index] = new healthCodeOrPlate { codeColor = codeColor, cardTime = DateTime.Now };
            PlateInfo plateInfo = new PlateInfo();
            // The scan is saved first, and the id HealthDao.Save returns travels with the
            // PlateInfo as codeDBID.
            plateInfo.codeDBID = HealthDao.Save(json, "", controlList[index].cIOType, controlList[index].cName, controlList[index].cNumber, 0);
            plateInfo.codeColor = codeColor;
            plateInfo.codeColorStr = names[c];
            plateInfo.VNumber = names[c];
            plateInfo.PlateColor = "蓝色";
            plateInfo.inWay = 19;
            RunLog.Save("健康码扫码事件 车道：" + controlList[index].cName + "|码颜色：" + names[c]);
            ReceivePlate(PlateOf(plateInfo, index));
        }

        /// <summary>
        /// 车型识别：记下结果（车道号_车牌）；若有车在收费车道等待且收费标准因车型改变，按新标准重新进出
        /// </summary>
        public void CarDetailMsg(int index, string plateNumber, CarDetailChargeStandardInfo info)
        {
            info.passTime = DateTime.Now;
            // The result is keyed by lane and plate; for example, lane 2 gives "2_" + plate. The
            // info is stored whether or not any car is re-priced.
            string detailKey = index + "_" + plateNumber;
            CarDetailChargeDao.ReadCardDetailList[detailKey] = info;
            // When carDetailIP3 is set, the first lane with carDetailOpen 1 whose camera IP equals
            // it gets a display-and-announce message.
            if (!string.IsNullOrEmpty(controlList[index].controlOther.carDetailIP3))
            {
                foreach (var item in controlList)
                {
                    if (item.Value.controlOther.carDetailOpen == 1 && controlList[index].controlOther.carDetailIP3.Equals(item.Value.cCameraIP))
                    {
                        ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                        msgInfo.carDetail = info;
                        ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.车型显示和播报, item.Value, msgInfo);
                        break;
                    }
                }
            }
            // The search runs only when this lane is a pay lane. It takes the first pay lane in
            // InOutPlateList holding the same plate, which can be a different lane from index.
            int waiting = -1;
            if (IsPayLane(index))
            {
                foreach (var item in InOutPlateList)
                {
                    if (IsPayLane(item.Key) && item.Value.plateNumber == plateNumber)
                    {
                        waiting = item.Key;
                        break;
                    }
                }
            }
            if (waiting < 0)
            {
                // With no waiting car, the result is only checked and recorded through
                // CheckCarDetail, with true and no update object.
                CarDetailChargeDao.CheckCarDetail(detailKey, true, null);
                return;
            }
            ParkPlateInfo old = InOutPlateList[waiting];
            CarDetailByPlate updateCarDetail = new CarDetailByPlate();
            updateCarDetail.id = old.inParkId;
            updateCarDetail.passTime = DateTime.Now;
            updateCarDetail.plateNumber = plateNumber;
            updateCarDetail.ioType = controlList[waiting].cIOType;
            // Only a positive result from CheckCarDetail leads to re-pricing. Zero or less leaves
            // the waiting car as it is.
            if (CarDetailChargeDao.CheckCarDetail(detailKey, false, updateCarDetail) <= 0)
            {
                return;
            }
            PlateInfo plateInfo = new PlateInfo();
            plateInfo.VNumber = old.plateNumber;
            plateInfo.PlateColor = old.plateColor;
            plateInfo.inWay = old.inWay;
            plateInfo.CameraIP = controlList[waiting].cCameraIP;
            plateInfo.Index = waiting;
            // The charge is worked out again for the waiting lane. A null result stops here, and
            // the car keeps its earlier state.
            ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(controlList[waiting], plateInfo, user.userName);
            if (plate == null)
            {
                return;
            }
            // The new record keeps the capture and monitoring image names of the record it
            // replaces.
            plate.OutParkControlImageName = old.OutParkControlImageName;
            plate.OutParkControlImageName2 = old.OutParkControlImageName2;
            plate.InParkControlImageName = old.InParkControlImageName;
            plate.InParkControlImageName2 = old.InParkControlImageName2;
            plate.monitoringInPic = old.monitoringInPic;
            plate.monitoringOutPic = old.monitoringOutPic;
            if (plate.controlInfo.cIOType == 1)
            {
                this.BeginInvoke(new Action(() => ReceiveInPark(plate, waiting)));
            }
            else
            {
                // 收费标准变了：先关掉此车道原来的收费框
                ParkConfig.ParkTemp_CloseOtherPayFoem = 1;
                RunLog.Save(plateNumber + "|车型收费标准发生变化，所以关闭此通道之前的收费框");
                onClosePayForm?.Invoke(waiting);
                this.BeginInvoke(new Action(() => ReceiveOutPark(plate, waiting)));
            }
        }

        /// <summary>
        /// A pay lane is an exit lane (cIOType 2), or an entry lane that charges on entry
        /// (inControlPayCharge 1).
        /// </summary>
        private static bool IsPayLane(int index)
        {
            return controlList[index].cIOType == 2 || controlList[index].controlOther.inControlPayCharge == 1;
        }
        #endregion
    }
}
