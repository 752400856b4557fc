/*
 * Drives an entry confirmation screen for one vehicle, where an operator at each of two lanes
 * approves or refuses the same plate. Load fills the screen from the ParkPlateInfo given to the
 * constructor, works out the opposite lane and starts a one-second timer. Each tick is moved to
 * the UI thread, where TimeOut refreshes the scene picture from the camera and reads the opposite
 * lane's newest decision from Sys_Park_CheckBfLog. Approving saves the entry and logs state 1,
 * then calls Form_BFMain.onOpenOutParkByPay if the other lane had already approved; refusing logs
 * state 2. The two lanes share nothing but those log rows, matched by plate, lane number and an
 * entry time within 30 seconds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace Park_charge
{
    public class Form_InPark_DorveVan : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Entry record shared by every handler; Load and TimeOut write some of its fields, and the
        /// approve path passes it to SaveInPark and onOpenOutParkByPay, so those calls see the
        /// updated values.
        /// </summary>
        private Park_common.entity.chargeSys.ParkPlateInfo plateInfo;
        //车道名
        private string controlName2 = "";
        //车牌号
        private string oldPlateNumber;
        //审核状态  0待审核1已同意2拒绝
        private int checkStateAll = 0;
        //定时器 
        private delegate void DTimeOut();
        /// <summary>
        /// Invoked on the UI thread through BeginInvoke from the timer's Elapsed handler; it holds
        /// TimeOut.
        /// </summary>
        private DTimeOut onTimeOut;
        private System.Timers.Timer t;
        /// <summary>
        /// Number of the opposite lane, whose decisions this form polls and checks before
        /// approving.
        /// </summary>
        int controlNumber2;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// pictureBox1 shows the entry plate image and pictureBox2 the monitoring scene; each
        /// image's Tag holds its file path, or an empty string when the placeholder is shown.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_InParkTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_InParkControlName;
        private CCWin.SkinControl.SkinButton Btn1;
        private CCWin.SkinControl.SkinButton Btn2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_freeRemark;
        private System.Windows.Forms.TextBox textBox_plateNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.ComboBox coalType;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Only stores the record; everything that reads it runs later in Load, after the window
        /// handle exists.
        /// </summary>
        public Form_InPark_DorveVan(Park_common.entity.chargeSys.ParkPlateInfo plateInfo)
        {
            InitializeComponent();
            this.plateInfo = plateInfo;
        }

        private void Form_InPark_Load(object sender, EventArgs e)
        {
            //定时器 执行超时方法
            this.onTimeOut -= new DTimeOut(TimeOut);
            this.onTimeOut += new DTimeOut(TimeOut);
            // Pairs the lanes: lane 1 looks at lane 2, and any other number, 2 or otherwise, looks
            // at lane 1.
            if (plateInfo.InParkControlNumber == 1)
            {
                controlNumber2 = 2;
            }
            else
            {
                controlNumber2 = 1;
            }
            //当前通道
            controlName2 = Park_common.unit.DBHelper.ExecuteValue("select Top 1 cName from V_Park_Control where cNumber=" + controlNumber2);
            //程序一运行就计时
            t = new System.Timers.Timer(1000); //实例化Timer类，设置间隔时间为 1000=1秒
            // With no SynchronizingObject set, Elapsed runs on a thread-pool thread, so
            // TimeOutForm must hand the work to the UI thread.
            t.Elapsed -= new System.Timers.ElapsedEventHandler(TimeOutForm);
            t.Elapsed += new System.Timers.ElapsedEventHandler(TimeOutForm);
            t.AutoReset = true;
            t.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；
            labelState.Text = "待审核";
            //入场车图
            this.plateInfo.InParkControlImageNameCopy = this.plateInfo.InParkControlImageName;
            // Tries the stored name as a full path first, then the same name under
            // ParkConfig.ParkImgUrl, and otherwise falls back to the noImg.png placeholder.
            if (!string.IsNullOrEmpty(this.plateInfo.InParkControlImageName) && File.Exists(this.plateInfo.InParkControlImageName))
            {
                using (FileStream fs = new FileStream(this.plateInfo.InParkControlImageName, FileMode.Open, FileAccess.Read))
                {
                // The previous image is disposed before it is replaced so its GDI resources are
                // released.
                if (this.pictureBox1.Image != null)
                {
                    this.pictureBox1.Image.Dispose();
                }
                this.pictureBox1.Image = Image.FromStream(fs);
                this.pictureBox1.Tag = this.plateInfo.InParkControlImageName;
                fs.Close();
                }
            }
            //另一个路径
            else if (!string.IsNullOrEmpty(this.plateInfo.InParkControlImageName) && File.Exists(Park_common.config.ParkConfig.ParkImgUrl + "\\" + this.plateInfo.InParkControlImageName))
            {
                using (FileStream fs = new FileStream(Park_common.config.ParkConfig.ParkImgUrl + "\\" + this.plateInfo.InParkControlImageName, FileMode.Open, FileAccess.Read))
                {
                if (this.pictureBox1.Image != null)
                {
                    this.pictureBox1.Image.Dispose();
                }
                this.pictureBox1.Image = Image.FromStream(fs);
                this.pictureBox1.Tag = Park_common.config.ParkConfig.ParkImgUrl + "\\" + this.plateInfo.InParkControlImageName;
                fs.Close();
                }
            }
            else
            {
                // Placeholder for when the name is empty or neither path exists; Tag is left empty
                // so it can be told apart from a real image.
                FileStream fs = new FileStream(Application.StartupPath + "\\icon\\noImg.png", FileMode.Open, FileAccess.Read);
                if (this.pictureBox1.Image != null)
                {
                    this.pictureBox1.Image.Dispose();
                }
                this.pictureBox1.Image = Image.FromStream(fs);
                this.pictureBox1.Tag = "";
                fs.Close();
                fs.Dispose();
            }

            //监控场景图
            if (!string.IsNullOrEmpty(this.plateInfo.monitoringInPic) && File.Exists(this.plateInfo.monitoringInPic))
            {
                using (FileStream fs = new FileStream(this.plateInfo.monitoringInPic, FileMode.Open, FileAccess.Read))
                {
                if (this.pictureBox2.Image != null)
                {
                    this.pictureBox2.Image.Dispose();
                }
                this.pictureBox2.Image = Image.FromStream(fs);
                this.pictureBox2.Tag = this.plateInfo.monitoringInPic;
                fs.Close();
                }
            }
            else
            {
                FileStream fs = new FileStream(Application.StartupPath + "\\icon\\noImg.png", FileMode.Open, FileAccess.Read);
                if (this.pictureBox2.Image != null)
                {
                    this.pictureBox2.Image.Dispose();
                }
                this.pictureBox2.Image = Image.FromStream(fs);
                this.pictureBox2.Tag = "";
                fs.Close();
                fs.Dispose();
            }
            
            //入场时间
            this.label_InParkTime.Text = this.plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss");
            this.label_InParkControlName.Text = this.plateInfo.controlInfo.cName;
            //车牌号
            this.textBox_plateNumber.Text = this.plateInfo.plateNumber;
            this.oldPlateNumber = this.plateInfo.plateNumber;

            //审核情况备注
            DataTable dtable = null;
            try
            {
                // Review remarks come from Sys_Park_Common rows of cType 34 in cOrder order; if
                // the query fails the list simply stays empty.
                dtable = Park_common.unit.DBHelper.ExecuteDataTable("select cRemark from Sys_Park_Common where cType=34 ORDER BY cOrder");
            }
            catch (Exception) { }
            // With the default DropDown style the operator can also type free text, and Text is
            // what SaveLog records, so an empty list records an empty remark.
            comboBox_freeRemark.Items.Clear();
            if (dtable != null && dtable.Rows.Count > 0)
            {
                this.comboBox_freeRemark.DataSource = dtable;
                this.comboBox_freeRemark.DisplayMember = "cRemark";
                this.comboBox_freeRemark.ValueMember = "cRemark";
                this.comboBox_freeRemark.SelectedIndex = 0;
            }

            //煤品种类
            DataTable dtable2 = null;
            try
            {
                // Coal types are the cType 33 rows, loaded the same way as the remarks and logged
                // through coalType.Text.
                dtable2 = Park_common.unit.DBHelper.ExecuteDataTable("select cRemark from Sys_Park_Common where cType=33 ORDER BY cOrder");
            }
            catch (Exception) { }
            coalType.Items.Clear();
            if (dtable2 != null && dtable2.Rows.Count > 0)
            {
                this.coalType.DataSource = dtable2;
                this.coalType.DisplayMember = "cRemark";
                this.coalType.ValueMember = "cRemark";
                this.coalType.SelectedIndex = 0;
            }
        }
        //计时器
        void TimeOutForm(Object source, ElapsedEventArgs e)
        {
            // BeginInvoke queues the call without blocking the timer thread.
            this.BeginInvoke(onTimeOut);
        }
        //界面超时执行的方法
        private void TimeOut()
        {
            if (t != null)
            {
                // The timer stays off while the camera call and the database poll run, so no
                // further ticks are raised during the work; finally turns it back on even after an
                // exception.
                t.Enabled = false;
                if (this.checkStateAll == 0)
                {
                    labelState.Text = this.controlName2 + "暂未审核";
                }
                try
                {
                    // Fetches a fresh scene picture for this plate from the entry lane's camera;
                    // an empty result keeps the current picture.
                    string topCarImgUrl = Park_charge.unit.camera.CameraPictureUtil.GetPicByPlate(this.plateInfo.controlInfo.index, this.plateInfo.plateNumber);
                    if (!string.IsNullOrEmpty(topCarImgUrl))
                    {
                        this.plateInfo.monitoringInPic = topCarImgUrl;
                        //监控场景图
                        if (!string.IsNullOrEmpty(this.plateInfo.monitoringInPic) && File.Exists(this.plateInfo.monitoringInPic))
                        {
                            using (FileStream fs = new FileStream(this.plateInfo.monitoringInPic, FileMode.Open, FileAccess.Read))
                            {
                                if (this.pictureBox2.Image != null)
                                {
                                    this.pictureBox2.Image.Dispose();
                                }
                                this.pictureBox2.Image = Image.FromStream(fs);
                                this.pictureBox2.Tag = this.plateInfo.monitoringInPic;
                                fs.Close();
                            }
                        }
                        else
                        {
                            using (FileStream fs = new FileStream(Application.StartupPath + "\\icon\\noImg.png", FileMode.Open, FileAccess.Read))
                            {
                                if (this.pictureBox2.Image != null)
                                {
                                    this.pictureBox2.Image.Dispose();
                                }
                                this.pictureBox2.Image = Image.FromStream(fs);
                                this.pictureBox2.Tag = "";
                                fs.Close();
                            }
                        }
                    }
                    // Polls the opposite lane's newest decision for this plate within 30 seconds
                    // either side of this entry time, the window the approve button matches.
                    int checkState = Park_common.unit.DBHelper.ExecuteScalar("select Top 1 checkState from Sys_Park_CheckBfLog where plateNumber='" + SqlText(plateInfo.plateNumber) + "' and (inParkTime between '" + plateInfo.InParkTime.AddSeconds(-30).ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + plateInfo.InParkTime.AddSeconds(30).ToString("yyyy-MM-dd HH:mm:ss") + "') and controlNumber= " + controlNumber2 + " order by checkTime desc");
                    // Only 1 and 2 have meaning here; any other value, including a missing row, is
                    // shown as still pending.
                    if (checkState == 1)
                    {
                        this.checkStateAll = 1;
                        //刷新
                        this.labelState.Text = this.controlName2 + "已同意";
                        this.labelState.ForeColor = Color.Green;
                    }
                    else if (checkState == 2)
                    {
                        this.checkStateAll = 2;
                        this.labelState.Text = this.controlName2 + "已拒绝";
                        this.labelState.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.checkStateAll = 0;
                        this.labelState.Text = this.controlName2 + "暂未审核";
                    }
                }
                catch (Exception) {}
                finally{t.Enabled = true;};
            }
        }
        
        //同意按钮
        private void Btn1_Click(object sender, EventArgs e)
        {
            // Reads the database afresh instead of using checkStateAll, so a decision made since
            // the last tick still counts; for an entry at 10:00:00 the window is 09:59:30 to
            // 10:00:30.
            int checkState = Park_common.unit.DBHelper.ExecuteScalar("select Top 1 checkState from Sys_Park_CheckBfLog where plateNumber='" + SqlText(plateInfo.plateNumber) + "' and (inParkTime between '" + plateInfo.InParkTime.AddSeconds(-30).ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + plateInfo.InParkTime.AddSeconds(30).ToString("yyyy-MM-dd HH:mm:ss") + "') and controlNumber= " + controlNumber2 + " order by checkTime desc");
            // A refusal from the other lane blocks approval here; nothing is saved or logged, and
            // the form stays open.
            if (checkState == 2)
            {
                MessageBox.Show(this.controlName2 + "已拒绝此车牌,您不能同意通过", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                int canOut = 1;
                // The entry is saved before the log row is written, so a failed save leaves no
                // approval that the other lane could see.
                Park_common.entity.unit.ResultVO result = Park_charge.inout.SysParkPlateDao.SaveInPark(this.plateInfo, Form_BFMain.controlList[this.plateInfo.controlInfo.index]);
                if (result.Code != 1)
                {
                    // On failure the message is kept in resultContent as well as shown, and the
                    // form stays open so the operator can retry or refuse.
                    this.plateInfo.resultContent = result.Message;
                    MessageBox.Show(result.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // Logs state 1 under this lane's own number, which is the controlNumber the
                    // other lane's form polls for.
                    SaveLog(this.plateInfo.InParkControlName, this.plateInfo.InParkControlNumber, this.plateInfo.plateNumber, this.plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"), this.comboBox_freeRemark.Text, 1, plateInfo.InParkControlImageName, plateInfo.monitoringInPic, coalType.Text);
                    this.plateInfo.resultContent = "成功";
                    // Only the lane that approves after the other has already approved triggers
                    // the opening, so the earlier approver just logs and closes.
                    if (checkState == 1 && canOut == 1)
                    {
                        Form_BFMain.onOpenOutParkByPay(this.plateInfo, this.plateInfo.controlInfo.index, 2);
                    }
                    this.Close();
                }
            }
        }
        //保存日志
        private void SaveLog(string controlName, long controlNumber, string plateNumber, string inParkTime, string remark, int checkState, string plateImgUrl,string topCarImgUrl,string coalType)
        {
            StringBuilder strSql1 = new StringBuilder();
            // checkTime is set to the server's GetDate(), which is the column the polls sort by to
            // find the newest decision.
            strSql1.Append("insert into Sys_Park_CheckBfLog(controlName,controlNumber,plateNumber,inParkTime,remark,checkState,checkTime,plateImgUrl,topCarImgUrl,coalType) values(");
            // inParkTime is stored as the same yyyy-MM-dd HH:mm:ss text that the BETWEEN window is
            // built from; numbers are written unquoted and strings pass through SqlText.
            strSql1.Append("'" + SqlText(controlName) + "'," + controlNumber + ",'" + SqlText(plateNumber) + "','" + SqlText(inParkTime) + "','" + SqlText(remark) + "'," + checkState + ",");
            strSql1.Append("GetDate(),'" + SqlText(plateImgUrl) + "','"+ SqlText(topCarImgUrl) + "','" + SqlText(coalType) + "')");
            Park_common.unit.DBHelper.ExecuteNonQuery(strSql1.ToString());
        }

        //SQL字符串转义单引号
        private static string SqlText(string value)
        {
            // Doubles each single quote, so O'Brien becomes O''Brien; null stays null, and string
            // concatenation turns it into an empty quoted value.
            return value == null ? null : value.Replace("'", "''");
        }

        //拒绝按钮
        private void Btn2_Click(object sender, EventArgs e)
        {
            //保存日志
            SaveLog(this.plateInfo.InParkControlName, this.plateInfo.InParkControlNumber, this.plateInfo.plateNumber, this.plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"), this.comboBox_freeRemark.Text, 2, plateInfo.InParkControlImageName, plateInfo.monitoringInPic, coalType.Text);
            this.Close();
        }

        //键盘事件
        private void Form_InPark_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so these keys reach the form even while a
            // child control has focus.
            switch (e.KeyCode)
            {
                case Keys.Space:    //同意
                    {
                        // PerformClick runs the same Click handler as the mouse, so every check in
                        // Btn1_Click still applies.
                        this.Btn1.PerformClick();
                    }
                    break;
                case Keys.F6:       //拒绝
                    {
                        this.Btn2.PerformClick();
                    }
                    break;
                default: break;
            }
        }

        private void Form_InPark_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches TimeOut and then stops and disposes the timer so no further ticks reach the
            // closing form; errors while stopping are ignored.
            this.onTimeOut -= new DTimeOut(TimeOut);
            if (t != null)
            {
                try{
                    //关闭该实例
                    t.Enabled = false;
                    t.Stop();
                    t.Dispose();
                }
                catch (Exception) { }
            }
        }

        private void Form_InPark_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the form and its controls as soon as it has closed.
            this.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires Load, KeyDown, FormClosing, FormClosed and both button Click
        /// handlers; the sample texts for entry time, lane and status are replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_InParkTime = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_InParkControlName = new System.Windows.Forms.Label();
            this.Btn1 = new CCWin.SkinControl.SkinButton();
            this.Btn2 = new CCWin.SkinControl.SkinButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_freeRemark = new System.Windows.Forms.ComboBox();
            this.textBox_plateNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.coalType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(17, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(489, 335);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label1.Location = new System.Drawing.Point(509, 411);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 25);
            this.label1.TabIndex = 28;
            this.label1.Text = "车牌号码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.Location = new System.Drawing.Point(80, 478);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 25);
            this.label2.TabIndex = 30;
            this.label2.Text = "入场时间";
            // 
            // label_InParkTime
            // 
            this.label_InParkTime.AutoSize = true;
            this.label_InParkTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_InParkTime.Location = new System.Drawing.Point(184, 478);
            this.label_InParkTime.Name = "label_InParkTime";
            this.label_InParkTime.Size = new System.Drawing.Size(198, 25);
            this.label_InParkTime.TabIndex = 31;
            this.label_InParkTime.Text = "2020-08-13 00:00:00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label4.Location = new System.Drawing.Point(80, 411);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 25);
            this.label4.TabIndex = 32;
            this.label4.Text = "煤源";
            // 
            // label_InParkControlName
            // 
            this.label_InParkControlName.AutoSize = true;
            this.label_InParkControlName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_InParkControlName.Location = new System.Drawing.Point(184, 411);
            this.label_InParkControlName.Name = "label_InParkControlName";
            this.label_InParkControlName.Size = new System.Drawing.Size(88, 25);
            this.label_InParkControlName.TabIndex = 33;
            this.label_InParkControlName.Text = "地面入口";
            // 
            // Btn1
            // 
            this.Btn1.BackColor = System.Drawing.Color.Transparent;
            this.Btn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn1.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.Btn1.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.Btn1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn1.Create = true;
            this.Btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn1.DownBack = null;
            this.Btn1.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.Btn1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn1.ForeColor = System.Drawing.Color.White;
            this.Btn1.IsDrawGlass = false;
            this.Btn1.Location = new System.Drawing.Point(337, 656);
            this.Btn1.MouseBack = null;
            this.Btn1.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.Btn1.Name = "Btn1";
            this.Btn1.NormlBack = null;
            this.Btn1.Size = new System.Drawing.Size(158, 53);
            this.Btn1.TabIndex = 120;
            this.Btn1.Text = "同意(空格)";
            this.Btn1.UseVisualStyleBackColor = true;
            this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
            // 
            // Btn2
            // 
            this.Btn2.BackColor = System.Drawing.Color.Transparent;
            this.Btn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn2.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.Btn2.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.Btn2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn2.Create = true;
            this.Btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn2.DownBack = null;
            this.Btn2.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.Btn2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn2.ForeColor = System.Drawing.Color.White;
            this.Btn2.IsDrawGlass = false;
            this.Btn2.Location = new System.Drawing.Point(514, 656);
            this.Btn2.MouseBack = null;
            this.Btn2.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.Btn2.Name = "Btn2";
            this.Btn2.NormlBack = null;
            this.Btn2.Size = new System.Drawing.Size(163, 53);
            this.Btn2.TabIndex = 121;
            this.Btn2.Text = "拒绝(F6)";
            this.Btn2.UseVisualStyleBackColor = true;
            this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(512, 47);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(489, 335);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 122;
            this.pictureBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label3.Location = new System.Drawing.Point(80, 551);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 25);
            this.label3.TabIndex = 123;
            this.label3.Text = "审核情况";
            // 
            // comboBox_freeRemark
            // 
            this.comboBox_freeRemark.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.comboBox_freeRemark.FormattingEnabled = true;
            this.comboBox_freeRemark.Location = new System.Drawing.Point(189, 541);
            this.comboBox_freeRemark.Name = "comboBox_freeRemark";
            this.comboBox_freeRemark.Size = new System.Drawing.Size(661, 40);
            this.comboBox_freeRemark.TabIndex = 124;
            // 
            // textBox_plateNumber
            // 
            this.textBox_plateNumber.BackColor = System.Drawing.Color.White;
            this.textBox_plateNumber.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.textBox_plateNumber.ForeColor = System.Drawing.Color.Blue;
            this.textBox_plateNumber.Location = new System.Drawing.Point(618, 401);
            this.textBox_plateNumber.Name = "textBox_plateNumber";
            this.textBox_plateNumber.ReadOnly = true;
            this.textBox_plateNumber.Size = new System.Drawing.Size(232, 40);
            this.textBox_plateNumber.TabIndex = 29;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label5.Location = new System.Drawing.Point(509, 478);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 25);
            this.label5.TabIndex = 125;
            this.label5.Text = "审核状态";
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelState.ForeColor = System.Drawing.Color.Black;
            this.labelState.Location = new System.Drawing.Point(613, 478);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(107, 25);
            this.labelState.TabIndex = 126;
            this.labelState.Text = "已审核通过";
            // 
            // coalType
            // 
            this.coalType.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.coalType.FormattingEnabled = true;
            this.coalType.Location = new System.Drawing.Point(189, 600);
            this.coalType.Name = "coalType";
            this.coalType.Size = new System.Drawing.Size(661, 40);
            this.coalType.TabIndex = 128;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label6.Location = new System.Drawing.Point(80, 610);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 25);
            this.label6.TabIndex = 127;
            this.label6.Text = "煤品种类";
            // 
            // Form_InPark_DorveVan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(69, 142, 226);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 10F);
            this.ClientSize = new System.Drawing.Size(1019, 740);
            this.Controls.Add(this.coalType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_freeRemark);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.Btn2);
            this.Controls.Add(this.Btn1);
            this.Controls.Add(this.label_InParkControlName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_InParkTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_plateNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_InPark_DorveVan";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "入场确认";
            this.TitleColor = System.Drawing.Color.White;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_InPark_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_InPark_FormClosed);
            this.Load += new System.EventHandler(this.Form_InPark_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_InPark_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
