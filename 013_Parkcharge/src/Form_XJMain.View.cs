/*
 * Builds the lane views and keeps them updated. InitTree loads the park type, the areas and the
 * permissions, then builds the buttons and views. SaveImg may run on any thread: under a lock it
 * writes the camera bytes to a dated folder, then queues ShowImg, which maps the camera IP to a
 * channel key and draws the file in the lane panel and the matching snapshot panel. RefreshSit
 * likewise queues RefreshSitInvoke, which reloads today's counts and both grids from the database.
 */
using Park_charge.logs;
using Park_common.config;
using Park_common.unit;
using Park_ViewPanel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Park_common.logs;

namespace Park_charge
{
    /// <summary>
    /// 出入库界面的通道画面、当天进出数量与记录：InitTree、ShowImg、RefreshSit、SaveImg
    /// </summary>
    public partial class Form_XJMain : Form
    {
        #region 初始化树
        /// <summary>
        /// 读取权限和区域，生成左侧菜单和通道画面（连接相机），显示当天数量与记录
        /// </summary>
        private void InitTree()
        {
            // count(1) returns a number, so any matching row gives at least 1 and sets the flag.
            HasSmallPark = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cParkType=2") > 0;
            parkAreasList = Park_manage_dao.control.ControlDao.QueryArea();
            // Permissions are loaded before InItTopBtn and InItView, which build the menus from
            // them.
            user.rolePermission = Park_manage_dao.RoleMenuDao.selectByRole(user.roleId);
            InItTopBtn();
            InItView();
            // Already on the UI thread here, so the Invoke form is called directly and not queued
            // through RefreshSit.
            RefreshSitInvoke(0);
            if (ParkConfig.ParkLCD_OpenAndroidLCD == 1) Park_charge.unit.AndroidLCD.AndroidLCDUtil.InitControlDetails();
        }

        private void ThreadInitTree(object obj)
        {
            // Runs on a worker thread; obj is ignored and InitTree is queued onto the UI thread.
            this.BeginInvoke(onInitTree);
        }

        /// <summary>
        /// 通道画面的行列均分
        /// </summary>
        private void InItUISize()
        {
            TableLayoutPanel table = this.tableLayoutPanel;
            table.ColumnStyles.Clear();
            table.RowStyles.Clear();
            // Equal percentages: with 3 columns each gets 33.33%.
            for (int c = 0; c < table.ColumnCount; c++) table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / table.ColumnCount));
            for (int r = 0; r < table.RowCount; r++) table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / table.RowCount));
        }
        #endregion

        #region 显示图片
        /// <summary>
        /// 车道画面的panelMax.Tag为车道号，抓拍照片画面为"A-"+车道号（见InItView）
        /// </summary>
        private ViewPanel ViewPanelOf(object tag)
        {
            // tag must not be null. Int 2 matches a lane whose panelMax.Tag is boxed 2, and the
            // string "A-2" matches its snapshot panel. Monitoring panels are skipped, and null is
            // returned when nothing matches.
            return this.tableLayoutPanel.Controls.OfType<ViewPanel>().FirstOrDefault(v => tag.Equals(v.panelMax.Tag) && !"jianKong".Equals(v.Tag));
        }

        private void ShowImg(string IP, string ImgUrl, int type, string VNumber)
        {
            // An empty result or "ZP" is shown as an unplated vehicle.
            if (string.IsNullOrEmpty(VNumber) || "ZP".Equals(VNumber))
            {
                VNumber = "无牌车";
            }
            // Gives the first channel whose camera IP matches, or -1 if none does; -1 or a missing
            // file skips the update.
            int key = controlList.Where(c => c.Value.cCameraIP == IP).Select(c => c.Key).DefaultIfEmpty(-1).First();
            if (key >= 0 && File.Exists(ImgUrl))
            {
                refreshImgAndVNumber(key, ImgUrl, VNumber);
            }
        }

        /// <summary>
        /// 车道标题显示识别结果，小图和抓拍照片画面显示图片
        /// </summary>
        private void refreshImgAndVNumber(int i, string ImgUrl, string VNumber)
        {
            try
            {
                ViewPanel lane = ViewPanelOf(i);
                if (lane != null)
                {
                    lane.LabelTitle = lane.labelName.Tag + "|识别:" + VNumber;
                }
                // Both targets are optional: the lane's small image and the "A-" snapshot panel,
                // either of which may be absent.
                foreach (Control show in new Control[] { lane == null ? null : lane.panel_Img, ViewPanelOf("A-" + i)?.panel_View })
                {
                    if (show != null)
                    {
                        Image old = show.BackgroundImage;
                        // Copying into a new Bitmap frees the image from the stream, so the file
                        // is unlocked once the usings close.
                        using (FileStream file = new FileStream(ImgUrl, FileMode.Open, FileAccess.Read))
                        using (Image image = Image.FromStream(file))
                        {
                            show.BackgroundImage = new Bitmap(image);
                        }
                        show.Tag = ImgUrl;
                        // The old image is disposed only after the new one is set, so the control
                        // never paints a disposed image.
                        old?.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreadable image, is only logged so that the UI thread
                // keeps running.
                RunLog.Save("图片显示异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Changes only the title text and colour, not the images.
        /// </summary>
        private void refreshImgAndVNumber(int i, string VNumber, Color color)
        {
            ViewPanel lane = ViewPanelOf(i);
            if (lane == null)
            {
                return;
            }
            lane.LabelTitle = lane.labelName.Tag + "|识别:" + VNumber;
            lane.LabelTitleColor = color;
        }

        /// <summary>
        /// 保存相机传来的图片（nCapTime为1970-01-01 08:00起的秒数，0为当前时间），整图显示在通道画面，返回图片路径
        /// </summary>
        public string SaveImg(byte[] picData, string strIP, string strNumber, bool bIsPlate, uint nCapTime)
        {
            lock (syncSaveImg)
            {
                // Example: nCapTime 3600 gives 1970-01-01 09:00:00.
                DateTime time = nCapTime == 0 ? DateTime.Now : new DateTime(1970, 1, 1, 8, 0, 0).AddSeconds(nCapTime);
                string dir = ParkConfig.ParkImgUrl + @"\TempImage\" + time.ToString("yyyy-MM-dd");
                Directory.CreateDirectory(dir);
                string number = string.IsNullOrEmpty(strNumber) ? "无车牌" : strNumber;
                string suffix = bIsPlate ? "_plate" : "";
                string picName = dir + @"\Temp" + time.ToString("yyyyMMddHHmmssfff") + new Random().Next(10000) + "_" + number + suffix + ".JPG";
                // Fallback names drop "Temp" and the random part and add _1 to _10; if all ten
                // exist, WriteAllBytes overwrites _10.
                for (int n = 1; n <= 10 && File.Exists(picName); n++)
                {
                    picName = dir + @"\" + time.ToString("yyyyMMddHHmmss") + "_" + number + suffix + "_" + n + ".JPG";
                }
                try
                {
                    // A failed write is only logged; the existence check below decides what
                    // happens next.
                    File.WriteAllBytes(picName, picData);
                }
                catch (Exception ex)
                {
                    Log.Error("图片保存错误|图片：" + picName + "|异常：" + ex.Message);
                }
                // Only a file that really exists is shown; type 2 marks a plate image and 1 a full
                // capture.
                if (File.Exists(picName))
                {
                    this.BeginInvoke(onShowImg, strIP, picName, bIsPlate ? 2 : 1, number);
                }
                else
                {
                    Log.Error("图片保存错误|" + (bIsPlate ? "车牌特征" : "车牌抓拍") + "图片：" + picName + "|本地找不到");
                }
                // The path is returned even when the file could not be written.
                return picName;
            }
        }
        #endregion

        #region 当天进出数量与记录
        private void RefreshSit(int type)
        {
            // Safe to call from a worker thread, because the database reload and the label updates
            // run on the UI thread.
            this.BeginInvoke(onRefreshSitInvoke, type);
        }

        /// <summary>
        /// 固定车入场、固定车出场、临时车入场的当天数量；场内车辆与当天出场记录
        /// </summary>
        private void RefreshSitInvoke(int type)
        {
            // Midnight of the current day as text, used as the lower bound for the day's records.
            string today = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            // authType above 0 counts as fixed vehicles and 0 as temporary, which the two in-park
            // queries also follow.
            label_fixIn.Text = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where authType>0 and InParkTime>=@today", new SqlParameter("@today", today)).ToString();
            label_fixOut.Text = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords where authType>0 and OutParkTime>=@today", new SqlParameter("@today", today)).ToString();
            label_tempIn.Text = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where authType=0 and InParkTime>=@today", new SqlParameter("@today", today)).ToString();
            // The in-park grid lists every row, not just today's, newest entry first.
            gridControl1.DataSource = DBHelper.ExecuteDataTable(CommandType.Text, "select * from Sys_Park_InParkRecords order by InParkTime desc");
            gridControl2.DataSource = DBHelper.ExecuteDataTable(CommandType.Text, "select * from Sys_Park_OutParkRecords where OutParkTime>=@today order by OutParkTime desc", new SqlParameter("@today", today));
        }
        #endregion
    }
}
