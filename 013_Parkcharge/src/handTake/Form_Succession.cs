/*
 * A shift-handover dialog: loading it fills the successor list and totals the current operator's
 * exit records since the shift start. Confirming checks both passwords, fetches the successor's
 * full record, re-runs the totals and refuses to save if that query failed, then inserts one
 * handover row. After a successful insert, and only if Config.ini exists, it clears the stored
 * login time, loads the successor's role menus and passes that user to the main window with the
 * database's current time as login time. A link prints the totals as shown in the labels, and a
 * page handler draws the same fields at fixed positions.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Park_charge.logs;
using Park_common.logs;
using Park_common.config;
using Park_common.entity;
using Park_common.unit;
using Park_manage_dao;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Park_charge.handTake
{
    // 共用窗口：用的是正在运行的主界面（磅房、出入库或Form_Main）的通道、相机句柄和操作员
    using Form_Main = Park_charge.unit.ThreadHardUtil.MainWindow;

    /// <summary>
    /// The decimal fields hold the unrounded totals of the last successful query, and the insert
    /// writes those; the labels show the same values rounded to two places.
    /// </summary>
    public class Form_Succession : Skin_DevExpress
    {
        /// <summary>
        /// Shift start exactly as passed in; it is used as text throughout: the lower bound on
        /// OutParkTime, the saved beginTime and the printed start.
        /// </summary>
        private string beginTime;
        private Label label1;
        private Label label_beginTime;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private SkinButton btn_canel;
        private SkinButton btn_save;
        private LinkLabel linkLabel1;
        private Label label11;
        private TextBox textBox1;
        private Label label_receiveMoney;
        private Label label_prepayMoney;
        private Label label_nowpayMoney;
        private Label label_freeMoney;
        private Label label_count;
        private Label label_endTime;
        private LinkLabel linkLabel2;
        private ComboBox comboBoxUserName;
        private TextBox textBox_passWord2;
        private Label label2;
        private Label label3;
        private TextBox textBox_passWord1;
        private Label label12;
        private Label label13;
        private TextBox textBox_userName1;
        /// <summary>
        /// The totals start at 0 and are overwritten only when a query returns a row; a column that
        /// fails to parse becomes 0, not its previous value.
        /// </summary>
        private decimal receiveMoney = 0;
        private decimal nowPayMoney = 0;
        private decimal freeMoney = 0;
        private decimal prePayMoney = 0;
        private int recordCount = 0;
        /// <summary>
        /// Each queryMoneyInfo call resets this flag; the save handler reads it only right after
        /// its own call.
        /// </summary>
        private bool queryFailed = false;
        private IContainer components = null;

        /// <summary>
        /// Controls exist before the start time is stored, and neither is used until the Load event
        /// fires.
        /// </summary>
        public Form_Succession(string bTime)
        {
            InitializeComponent();
            beginTime = bTime;
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil inside the quoted literals built
        /// below; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills the read-only outgoing name from the main window's user, builds the successor
        /// list, then computes totals.
        /// </summary>
        private void Form_Succession_Load(object sender, EventArgs e)
        {
            textBox_userName1.Text = Form_Main.user.userName;
            // Keeps undeleted users whose computerName is '全部' or this machine's name, skips the
            // account '运维', and through the inner join keeps only users whose roleId matches a
            // role row.
            string sql = "select u.userName from Sys_Park_User u INNER JOIN Sys_Park_Role r on u.roleId=r.id  where u.isDelete=0  and (u.computerName='全部' or u.computerName='" + EscapeSql(Environment.MachineName) + "') and u.userName<>'运维' ";
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable(sql);
            }
            catch (Exception ex)
            {
                // With no list, the combo stays empty and a save stops at the empty-name check
                // unless a name is typed in.
                dt = null;
                Log.Error("登录加载时数据库异常：" + ex.Message);
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    comboBoxUserName.Items.Add(dt.Rows[i]["userName"].ToString());
                }
                // The first row is preselected; the outgoing operator is not filtered out, so it
                // can appear here.
                comboBoxUserName.SelectedIndex = 0;
            }
            // Runs even when the user list failed, so the totals still show.
            queryMoneyInfo();
        }

        private void queryMoneyInfo()
        {
            label_beginTime.Text = beginTime;
            // Each call moves the shown end time to now, and that label text is what the save
            // writes as endTime.
            label_endTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            DataTable dt = null;
            try
            {
                // On failure (an exception, or no table from DBHelper, which logs its own errors) the
                // labels and fields keep their previous values, which are "00.00" and 0 on first
                // load, and queryFailed is set so a save is refused.
                dt = DBHelper.ExecuteDataTable("select SUM(receiveMoney) as receiveMoney,SUM(nowPayMoney) as nowPayMoney,SUM(freeMoney) as freeMoney,SUM(prePayMoney) as prePayMoney,count(1) as c  from V_Park_OutParkRecords where OutParkUserName='" + EscapeSql(Form_Main.user.userName) + "' and OutParkTime>='" + EscapeSql(beginTime) + "' ");
            }
            catch (Exception ex)
            {
                Log.Error("交班统计查询异常：" + ex.Message);
            }
            // Only a null table counts as a failure; a non-null table with no rows passes and
            // leaves every field and label unchanged.
            queryFailed = dt == null;

            if (dt != null && dt.Rows.Count > 0)
            {
                // With no records since beginTime, SUM returns NULL, whose text is empty, so
                // TryParse fails and writes 0; the labels then show 0.
                decimal.TryParse(dt.Rows[0]["receiveMoney"].ToString(), out receiveMoney);
                decimal.TryParse(dt.Rows[0]["nowPayMoney"].ToString(), out nowPayMoney);
                decimal.TryParse(dt.Rows[0]["freeMoney"].ToString(), out freeMoney);
                decimal.TryParse(dt.Rows[0]["prePayMoney"].ToString(), out prePayMoney);
                int.TryParse(dt.Rows[0]["c"].ToString(), out recordCount);
                // Rounding is display only and uses the decimal default of rounding halves to
                // even, so 12.345 shows as 12.34, while 12.345 is what gets saved.
                label_receiveMoney.Text = Math.Round(receiveMoney, 2).ToString();
                label_nowpayMoney.Text = Math.Round(nowPayMoney, 2).ToString();
                label_freeMoney.Text = Math.Round(freeMoney, 2).ToString();
                label_prepayMoney.Text = Math.Round(prePayMoney, 2).ToString();
                label_count.Text = recordCount.ToString();
            }
        }

        /// <summary>
        /// Checks run in this order and each failure returns before anything is written: successor
        /// chosen, outgoing password, successor password, successor record, fresh totals.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxUserName.Text))
            {
                MessageBox.Show("请选择接班人用户名！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The outgoing name comes from the main window's user, not from the text box, and the
            // typed password is encrypted before it is compared with the stored value.
            string sql = "select count(1) from Sys_Park_User where userName={0} and passWord={1} and isDelete=0 ";
            sql = string.Format(sql, "'" + EscapeSql(Form_Main.user.userName) + "'", "'" + EscapeSql(EncryptUtil.Encrypt(textBox_passWord1.Text)) + "'");
            // A count of zero means no undeleted user has that name and encrypted password.
            int res = DBHelper.ExecuteScalar(sql);
            if (res <= 0)
            {
                MessageBox.Show("交班人密码错误！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            sql = "select count(1) from Sys_Park_User where userName={0} and passWord={1} and isDelete=0 ";
            sql = string.Format(sql, "'" + EscapeSql(comboBoxUserName.Text) + "'", "'" + EscapeSql(EncryptUtil.Encrypt(textBox_passWord2.Text)) + "'");
            res = DBHelper.ExecuteScalar(sql);
            if (res <= 0)
            {
                MessageBox.Show("接班人密码错误！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // This lookup returns the full User, whose roleId is needed after the insert; a null
            // result stops the save.
            User onUser = UserDao.selectByUsernamePwd(comboBoxUserName.Text, EncryptUtil.Encrypt(textBox_passWord2.Text));
            if (onUser == null)
            {
                MessageBox.Show("接班人密码错误或无权限！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Re-querying just before the insert makes the saved totals and end time cover
            // everything up to this click.
            queryMoneyInfo();
            if (queryFailed)
            {
                MessageBox.Show("统计交班金额失败，请重试！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Sys_Park_Succession(userName,beginTime,endTime,createTime,");
            strSql.Append("nowPayMoney,receiveMoney,freeMoney,prePayMoney,recordCount,remark) values(");
            // createTime comes from this machine's clock, while the successor's login time below
            // comes from the database server.
            strSql.Append("'" + EscapeSql(Form_Main.user.userName) + "','" + EscapeSql(beginTime) + "','" + EscapeSql(label_endTime.Text) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            strSql.Append(nowPayMoney + "," + receiveMoney + "," + freeMoney + "," +prePayMoney + "," + recordCount + ",'"+EscapeSql(textBox1.Text)+"')");
            // Success is judged only by a positive count of affected rows.
            int insert = DBHelper.ExecuteNonQuery(strSql.ToString());
            if (insert > 0)
            {
                // Config.ini is looked for beside the executable; if it is absent, the handover
                // row is still saved but the main window's user is not switched.
                IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");
                if (ini != null && ini.ExistINIFile())
                {
                    // Empties the loginTime key under ParkConfig.
                    ini.IniWriteValue("ParkConfig", "loginTime", "");

                    string now = DBHelper.ExecuteValue("select GetDate()");
                    DateTime dtNow;
                    // If the server time cannot be parsed, dtNow stays DateTime.MinValue.
                    DateTime.TryParse(now, out dtNow);

                    // Permissions are attached before onInitUser so the user is handed over with
                    // its role menus; loginTime is set on Form_Main.user after that call.
                    List<RoleMenu> roleMenus = RoleMenuDao.selectByRole(onUser.roleId);
                    onUser.rolePermission = roleMenus;
                    Form_Main.onInitUser(onUser);
                    Form_Main.user.loginTime = dtNow;
                }

                MessageBox.Show("交接班成功！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // OK tells the caller the handover was saved; cancel returns Cancel with nothing
                // written.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("交接班失败！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Recalculates totals and moves the end time to now without saving.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            queryMoneyInfo();
        }

        private void btn_canel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Prints the label texts, so the slip shows the last displayed totals and end time; it
        /// does not re-query.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Dictionary<string, string> msgDic = new Dictionary<string, string>();
            msgDic.Add("车场名称", ParkConfig.parkName);
            msgDic.Add("操作人员", Form_Main.user.userName);        
            msgDic.Add("上班时间", beginTime);
            msgDic.Add("下班时间", label_endTime.Text);
            msgDic.Add("应收金额", label_receiveMoney.Text);
            msgDic.Add("预付金额", label_prepayMoney.Text);
            msgDic.Add("现金收入", label_nowpayMoney.Text);
            msgDic.Add("优惠金额", label_freeMoney.Text);
            msgDic.Add("过车数量", label_count.Text);
            msgDic.Add("备注信息", textBox1.Text);
            msgDic.Add("打印时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PrintUtil.Print("交班小票", msgDic);
        }

        /// <summary>
        /// Labels are drawn at x=20 and values at x=70, each row moving y down by 15 (5 plus lineH
        /// 10): operator at 30, start at 45, and so on to remark at 150; print time is at 165 and
        /// the dashed line at 175.
        /// </summary>
        private void printDocument_PrintA4Page(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Font font = new Font("黑体", 10, FontStyle.Bold);
            Font font2 = new Font("宋体", 8, FontStyle.Regular);
            Brush brush = new SolidBrush(Color.Black);
            try
            {
                e.Graphics.DrawString("交班小票打印单", font, brush, new Point(20, 10));

                int y = 30;
                int lineH = 10;
                int x = 70;

                e.Graphics.DrawString("操作人员：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(Form_Main.user.userName, font2, brush, new Point(x, y));
                y += 5;
                e.Graphics.DrawString(" ", font2, brush, new Point(20, y));
                y += lineH;

                e.Graphics.DrawString("上班时间：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(beginTime, font2, brush, new Point(x, y));
                y += 5;
                e.Graphics.DrawString(" ", font2, brush, new Point(20, y));
                y += lineH;

                e.Graphics.DrawString("下班时间：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(label_endTime.Text, font2, brush, new Point(x, y));
                y += 5;
                e.Graphics.DrawString(" ", font2, brush, new Point(20, y));
                y += lineH;

                e.Graphics.DrawString("应收金额：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(label_receiveMoney.Text, font2, brush, new Point(x, y));
                y += 5;
                e.Graphics.DrawString(" ", font2, brush, new Point(20, y));
                y += lineH;

                e.Graphics.DrawString("预付金额：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(label_prepayMoney.Text, font2, brush, new Point(x, y));
                y += 5;
                e.Graphics.DrawString(" ", font2, brush, new Point(20, y));
                y += lineH;

                e.Graphics.DrawString("现金收入：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(label_nowpayMoney.Text, font2, brush, new Point(x, y));
                y += 5;
                e.Graphics.DrawString(" ", font2, brush, new Point(20, y));
                y += lineH;

                e.Graphics.DrawString("优惠金额：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(label_freeMoney.Text, font2, brush, new Point(x, y));
                y += 5;
                e.Graphics.DrawString(" ", font2, brush, new Point(20, y));
                y += lineH;

                e.Graphics.DrawString("过车数量：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(label_count.Text, font2, brush, new Point(x, y));
                y += 5;
                e.Graphics.DrawString(" ", font2, brush, new Point(20, y));
                y += lineH;

                e.Graphics.DrawString("备注信息：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(textBox1.Text, font2, brush, new Point(x, y));
                y += 5;
                e.Graphics.DrawString(" ", font2, brush, new Point(20, y));
                y += lineH;

                e.Graphics.DrawString("打印时间：", font2, brush, new Point(20, y));
                e.Graphics.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), font2, brush, new Point(x, y));
                y += lineH;

                e.Graphics.DrawString("----------------------------------", font2, brush, new Point(20, y));
            }
            catch (Exception ex)
            {
                // Any drawing error is shown in a message box and not rethrown.
                MessageBox.Show("打印发生了错误：" + ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the outgoing name box is read-only, both password boxes mask
        /// input with '*', the remark allows 200 characters, and label10 states that the receivable
        /// equals prepaid plus discount plus cash.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label_beginTime = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.btn_canel = new SkinButton();
            this.btn_save = new SkinButton();
            this.linkLabel1 = new LinkLabel();
            this.label11 = new Label();
            this.textBox1 = new TextBox();
            this.label_receiveMoney = new Label();
            this.label_prepayMoney = new Label();
            this.label_nowpayMoney = new Label();
            this.label_freeMoney = new Label();
            this.label_count = new Label();
            this.label_endTime = new Label();
            this.linkLabel2 = new LinkLabel();
            this.comboBoxUserName = new ComboBox();
            this.textBox_passWord2 = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox_passWord1 = new TextBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.textBox_userName1 = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 11F);
            this.label1.Location = new Point(34, 54);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "上班时间";
            // 
            // label_beginTime
            // 
            this.label_beginTime.AutoSize = true;
            this.label_beginTime.Font = new Font("微软雅黑", 11F);
            this.label_beginTime.Location = new Point(138, 54);
            this.label_beginTime.Name = "label_beginTime";
            this.label_beginTime.Size = new Size(198, 25);
            this.label_beginTime.TabIndex = 1;
            this.label_beginTime.Text = "2021-01-01 06:00:00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 11F);
            this.label4.Location = new Point(34, 98);
            this.label4.Name = "label4";
            this.label4.Size = new Size(88, 25);
            this.label4.TabIndex = 2;
            this.label4.Text = "下班时间";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 11F);
            this.label5.Location = new Point(34, 149);
            this.label5.Name = "label5";
            this.label5.Size = new Size(88, 25);
            this.label5.TabIndex = 4;
            this.label5.Text = "应收金额";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 11F);
            this.label6.Location = new Point(295, 149);
            this.label6.Name = "label6";
            this.label6.Size = new Size(88, 25);
            this.label6.TabIndex = 5;
            this.label6.Text = "出车数量";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 11F);
            this.label7.Location = new Point(34, 197);
            this.label7.Name = "label7";
            this.label7.Size = new Size(88, 25);
            this.label7.TabIndex = 6;
            this.label7.Text = "预付金额";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 11F);
            this.label8.Location = new Point(295, 197);
            this.label8.Name = "label8";
            this.label8.Size = new Size(88, 25);
            this.label8.TabIndex = 7;
            this.label8.Text = "优惠金额";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("微软雅黑", 11F);
            this.label9.Location = new Point(34, 247);
            this.label9.Name = "label9";
            this.label9.Size = new Size(88, 25);
            this.label9.TabIndex = 8;
            this.label9.Text = "现金收入";
            // 
            // label10
            // 
            this.label10.Font = new Font("宋体", 9F);
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(36, 386);
            this.label10.Name = "label10";
            this.label10.Size = new Size(491, 46);
            this.label10.TabIndex = 9;
            this.label10.Text = "提示：应收金额=预付金额+优惠金额+现金收入\r\n预付金额包含网络支付、中央收费、储值车余额扣费等非现金收入。";
            // 
            // btn_canel
            // 
            this.btn_canel.BackColor = Color.Transparent;
            this.btn_canel.BackgroundImageLayout = ImageLayout.None;
            this.btn_canel.BaseColor = Color.FromArgb(69, 142, 226);
            this.btn_canel.BorderColor = Color.FromArgb(51, 143, 204);
            this.btn_canel.ControlState = ControlState.Normal;
            this.btn_canel.Create = true;
            this.btn_canel.Cursor = Cursors.Hand;
            this.btn_canel.DownBack = null;
            this.btn_canel.DownBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_canel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_canel.ForeColor = Color.White;
            this.btn_canel.IsDrawGlass = false;
            this.btn_canel.Location = new Point(637, 551);
            this.btn_canel.MouseBack = null;
            this.btn_canel.MouseBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_canel.Name = "btn_canel";
            this.btn_canel.NormlBack = null;
            this.btn_canel.Size = new Size(141, 43);
            this.btn_canel.TabIndex = 11;
            this.btn_canel.Text = "取消";
            this.btn_canel.UseVisualStyleBackColor = true;
            this.btn_canel.Click += new EventHandler(this.btn_canel_Click);
            // 
            // btn_save
            // 
            this.btn_save.BackColor = Color.Transparent;
            this.btn_save.BackgroundImageLayout = ImageLayout.None;
            this.btn_save.BaseColor = Color.FromArgb(69, 142, 226);
            this.btn_save.BorderColor = Color.FromArgb(51, 143, 204);
            this.btn_save.ControlState = ControlState.Normal;
            this.btn_save.Create = true;
            this.btn_save.Cursor = Cursors.Hand;
            this.btn_save.DownBack = null;
            this.btn_save.DownBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_save.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_save.ForeColor = Color.White;
            this.btn_save.IsDrawGlass = false;
            this.btn_save.Location = new Point(491, 551);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new Size(140, 43);
            this.btn_save.TabIndex = 10;
            this.btn_save.Text = "确认";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(467, 60);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(67, 15);
            this.linkLabel1.TabIndex = 12;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "重新计算";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 11F);
            this.label11.Location = new Point(34, 299);
            this.label11.Name = "label11";
            this.label11.Size = new Size(88, 25);
            this.label11.TabIndex = 13;
            this.label11.Text = "备注信息";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(143, 302);
            this.textBox1.MaxLength = 200;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.Size = new Size(391, 68);
            this.textBox1.TabIndex = 14;
            // 
            // label_receiveMoney
            // 
            this.label_receiveMoney.AutoSize = true;
            this.label_receiveMoney.Font = new Font("微软雅黑", 11F);
            this.label_receiveMoney.Location = new Point(138, 149);
            this.label_receiveMoney.Name = "label_receiveMoney";
            this.label_receiveMoney.Size = new Size(61, 25);
            this.label_receiveMoney.TabIndex = 15;
            this.label_receiveMoney.Text = "00.00";
            // 
            // label_prepayMoney
            // 
            this.label_prepayMoney.AutoSize = true;
            this.label_prepayMoney.Font = new Font("微软雅黑", 11F);
            this.label_prepayMoney.Location = new Point(138, 197);
            this.label_prepayMoney.Name = "label_prepayMoney";
            this.label_prepayMoney.Size = new Size(61, 25);
            this.label_prepayMoney.TabIndex = 16;
            this.label_prepayMoney.Text = "00.00";
            // 
            // label_nowpayMoney
            // 
            this.label_nowpayMoney.AutoSize = true;
            this.label_nowpayMoney.Font = new Font("微软雅黑", 11F);
            this.label_nowpayMoney.ForeColor = Color.Green;
            this.label_nowpayMoney.Location = new Point(138, 247);
            this.label_nowpayMoney.Name = "label_nowpayMoney";
            this.label_nowpayMoney.Size = new Size(61, 25);
            this.label_nowpayMoney.TabIndex = 17;
            this.label_nowpayMoney.Text = "00.00";
            // 
            // label_freeMoney
            // 
            this.label_freeMoney.AutoSize = true;
            this.label_freeMoney.Font = new Font("微软雅黑", 11F);
            this.label_freeMoney.Location = new Point(405, 197);
            this.label_freeMoney.Name = "label_freeMoney";
            this.label_freeMoney.Size = new Size(61, 25);
            this.label_freeMoney.TabIndex = 18;
            this.label_freeMoney.Text = "00.00";
            // 
            // label_count
            // 
            this.label_count.AutoSize = true;
            this.label_count.Font = new Font("微软雅黑", 11F);
            this.label_count.Location = new Point(405, 149);
            this.label_count.Name = "label_count";
            this.label_count.Size = new Size(23, 25);
            this.label_count.TabIndex = 19;
            this.label_count.Text = "0";
            // 
            // label_endTime
            // 
            this.label_endTime.AutoSize = true;
            this.label_endTime.Font = new Font("微软雅黑", 11F);
            this.label_endTime.Location = new Point(138, 98);
            this.label_endTime.Name = "label_endTime";
            this.label_endTime.Size = new Size(198, 25);
            this.label_endTime.TabIndex = 3;
            this.label_endTime.Text = "2021-01-01 06:00:00";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new Font("宋体", 12F);
            this.linkLabel2.Location = new Point(343, 563);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(129, 20);
            this.linkLabel2.TabIndex = 20;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "打印交班小票";
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // comboBoxUserName
            // 
            this.comboBoxUserName.Font = new Font("宋体", 13F);
            this.comboBoxUserName.FormattingEnabled = true;
            this.comboBoxUserName.Location = new Point(577, 435);
            this.comboBoxUserName.Name = "comboBoxUserName";
            this.comboBoxUserName.Size = new Size(199, 30);
            this.comboBoxUserName.TabIndex = 24;
            // 
            // textBox_passWord2
            // 
            this.textBox_passWord2.Font = new Font("宋体", 13F);
            this.textBox_passWord2.Location = new Point(577, 486);
            this.textBox_passWord2.Name = "textBox_passWord2";
            this.textBox_passWord2.PasswordChar = '*';
            this.textBox_passWord2.Size = new Size(199, 32);
            this.textBox_passWord2.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 11F);
            this.label2.Location = new Point(436, 489);
            this.label2.Name = "label2";
            this.label2.Size = new Size(126, 25);
            this.label2.TabIndex = 22;
            this.label2.Text = "接班人密码：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 11F);
            this.label3.Location = new Point(417, 440);
            this.label3.Name = "label3";
            this.label3.Size = new Size(145, 25);
            this.label3.TabIndex = 21;
            this.label3.Text = "接班人用户名：";
            // 
            // textBox_passWord1
            // 
            this.textBox_passWord1.Font = new Font("宋体", 13F);
            this.textBox_passWord1.Location = new Point(185, 486);
            this.textBox_passWord1.Name = "textBox_passWord1";
            this.textBox_passWord1.PasswordChar = '*';
            this.textBox_passWord1.Size = new Size(199, 32);
            this.textBox_passWord1.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("微软雅黑", 11F);
            this.label12.Location = new Point(53, 489);
            this.label12.Name = "label12";
            this.label12.Size = new Size(126, 25);
            this.label12.TabIndex = 26;
            this.label12.Text = "交班人密码：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("微软雅黑", 11F);
            this.label13.Location = new Point(34, 440);
            this.label13.Name = "label13";
            this.label13.Size = new Size(145, 25);
            this.label13.TabIndex = 25;
            this.label13.Text = "交班人用户名：";
            // 
            // textBox_userName1
            // 
            this.textBox_userName1.Font = new Font("宋体", 13F);
            this.textBox_userName1.Location = new Point(185, 437);
            this.textBox_userName1.Name = "textBox_userName1";
            this.textBox_userName1.ReadOnly = true;
            this.textBox_userName1.Size = new Size(199, 32);
            this.textBox_userName1.TabIndex = 28;
            // 
            // Form_Succession
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionBackColorBottom = Color.FromArgb(69, 142, 226);
            this.CaptionBackColorTop = Color.FromArgb(69, 142, 226);
            this.CaptionFont = new Font("微软雅黑", 11F);
            this.ClientSize = new Size(801, 609);
            this.Controls.Add(this.textBox_userName1);
            this.Controls.Add(this.textBox_passWord1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.comboBoxUserName);
            this.Controls.Add(this.textBox_passWord2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.label_count);
            this.Controls.Add(this.label_freeMoney);
            this.Controls.Add(this.label_nowpayMoney);
            this.Controls.Add(this.label_prepayMoney);
            this.Controls.Add(this.label_receiveMoney);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btn_canel);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label_endTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_beginTime);
            this.Controls.Add(this.label1);
            this.Font = new Font("宋体", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Succession";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "交接班";
            this.TitleColor = Color.White;
            this.Load += new EventHandler(this.Form_Succession_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
