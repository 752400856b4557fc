using System.Drawing;
using System.Windows.Forms;

namespace Park_charge
{
    partial class Form_Main
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 主界面：顶部按钮栏、左侧菜单、通道画面(splitContainer1.Panel1)、右侧进出信息与当班出场记录、底部状态栏
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip();
            this.panel_top = new System.Windows.Forms.Panel();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.myLargeBtn_exit = new Park_LargeBtn.MyLargeBtn();
            this.myLargeBtn_min = new Park_LargeBtn.MyLargeBtn();
            this.myLargeBtn_about = new Park_LargeBtn.MyLargeBtn();
            this.myLargeBtn_login = new Park_LargeBtn.MyLargeBtn();
            this.btnFullScreen = new Park_LargeBtn.MyLargeBtn();
            this.myLargeBtnVersion = new Park_LargeBtn.MyLargeBtn();
            this.BtnServerStatus = new Park_LargeBtn.MyLargeBtn();
            this.panel_leftBtns = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label_userName2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label_loginTime2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_nowTime = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label_DataBase = new System.Windows.Forms.LinkLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.label_parkText = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel_middle = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label_nowMoney = new System.Windows.Forms.Label();
            this.label_preMoney = new System.Windows.Forms.Label();
            this.label_RemainCount = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.skinTabControl1 = new System.Windows.Forms.TabControl();
            this.skinTabPage0 = new System.Windows.Forms.TabPage();
            this.panelLeftPlateInfo = new System.Windows.Forms.Panel();
            this.tableLayout_InPark = new System.Windows.Forms.TableLayoutPanel();
            this.label_leftTitle = new System.Windows.Forms.Label();
            this.label_PlateNumber1 = new System.Windows.Forms.Label();
            this.label_AuthTypeStr1 = new System.Windows.Forms.Label();
            this.label_InParkControlName = new System.Windows.Forms.Label();
            this.label_InParkTime = new System.Windows.Forms.Label();
            this.label_beginTime1 = new System.Windows.Forms.Label();
            this.label_phone = new System.Windows.Forms.Label();
            this.label_personName = new System.Windows.Forms.Label();
            this.label_endTime1 = new System.Windows.Forms.Label();
            this.label_InParkRemark = new System.Windows.Forms.Label();
            this.label_ResultContent1 = new System.Windows.Forms.Label();
            this.panelRightPlateInfo = new System.Windows.Forms.Panel();
            this.tableLayout_OutPark = new System.Windows.Forms.TableLayoutPanel();
            this.label_RightTitle = new System.Windows.Forms.Label();
            this.label_PlateNumber2 = new System.Windows.Forms.Label();
            this.label_AuthTypeStr2 = new System.Windows.Forms.Label();
            this.label_beginTime2 = new System.Windows.Forms.Label();
            this.label_endTime2 = new System.Windows.Forms.Label();
            this.label_OutParkControlName = new System.Windows.Forms.Label();
            this.label_OutParkTime = new System.Windows.Forms.Label();
            this.label_parkHourStr = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_receiveMoney = new System.Windows.Forms.Label();
            this.label_freeMoney = new System.Windows.Forms.Label();
            this.label_prepayMoney = new System.Windows.Forms.Label();
            this.label_nowpayMoney = new System.Windows.Forms.Label();
            this.label_ResultContent2 = new System.Windows.Forms.Label();
            this.panel_Table = new System.Windows.Forms.Panel();
            this.skinTabControl2 = new System.Windows.Forms.TabControl();
            this.skinTabPage4 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.PickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.PickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_plate3 = new System.Windows.Forms.TextBox();
            this.BtnQuery3 = new CCWin.SkinControl.SkinButton();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            Font font = new Font("微软雅黑", 10.5F);
            Font fontBig = new Font("微软雅黑", 14F, FontStyle.Bold);
            // 
            // timer1: 刷新当前时间
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dSkinContextMenuStrip1: 通道画面的右键菜单，菜单项由InItView按权限生成
            // 
            this.dSkinContextMenuStrip1.Name = "dSkinContextMenuStrip1";
            this.dSkinContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.dSkinContextMenuStrip1_Opening);
            // 
            // panel_top
            // 
            this.panel_top.BackColor = Color.FromArgb(32, 87, 158);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Height = 70;
            this.panel_top.Name = "panel_top";
            this.pictureBox_logo.Dock = DockStyle.Left;
            this.pictureBox_logo.Width = 260;
            this.pictureBox_logo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.labelTitle.Dock = DockStyle.Fill;
            this.labelTitle.Font = font;
            this.labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.labelTitle.Name = "labelTitle";
            TopButton(this.myLargeBtn_exit, "myLargeBtn_exit", "退出系统");
            TopButton(this.myLargeBtn_min, "myLargeBtn_min", "界面缩小");
            TopButton(this.myLargeBtn_about, "myLargeBtn_about", "系统注册");
            TopButton(this.myLargeBtn_login, "myLargeBtn_login", "重新登录");
            TopButton(this.btnFullScreen, "btnFullScreen", "设置全屏");
            TopButton(this.myLargeBtnVersion, "myLargeBtnVersion", "版本信息");
            TopButton(this.BtnServerStatus, "BtnServerStatus", "未连接");
            this.panel_top.Controls.Add(this.labelTitle);
            this.panel_top.Controls.Add(this.BtnServerStatus);
            this.panel_top.Controls.Add(this.myLargeBtnVersion);
            this.panel_top.Controls.Add(this.btnFullScreen);
            this.panel_top.Controls.Add(this.myLargeBtn_login);
            this.panel_top.Controls.Add(this.myLargeBtn_about);
            this.panel_top.Controls.Add(this.myLargeBtn_min);
            this.panel_top.Controls.Add(this.myLargeBtn_exit);
            this.panel_top.Controls.Add(this.pictureBox_logo);
            // 
            // panel_leftBtns: 左侧菜单，按钮由InItTopBtn生成；panel6、panel7为间隔
            // 
            this.panel_leftBtns.AutoScroll = true;
            this.panel_leftBtns.BackColor = Color.FromArgb(32, 87, 158);
            this.panel_leftBtns.Dock = DockStyle.Left;
            this.panel_leftBtns.Width = 130;
            this.panel_leftBtns.Name = "panel_leftBtns";
            this.panel6.Dock = DockStyle.Left;
            this.panel6.Width = 5;
            this.panel6.Name = "panel6";
            this.panel7.Dock = DockStyle.Left;
            this.panel7.Width = 10;
            this.panel7.Name = "panel7";
            // 
            // tableLayoutPanel6: 底部状态栏
            // 
            this.tableLayoutPanel6.Dock = DockStyle.Bottom;
            this.tableLayoutPanel6.Height = 30;
            this.tableLayoutPanel6.ColumnCount = 6;
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            StatusCell(this.panel10, this.label5, "值班人员：", this.label_userName2, font);
            StatusCell(this.panel11, this.label12, "登录时间：", this.label_loginTime2, font);
            StatusCell(this.panel12, this.label8, "当前时间：", this.label_nowTime, font);
            StatusCell(this.panel16, this.label9, "软件版本：", this.label_version, font);
            StatusCell(this.panel17, this.label15, "数据库：", this.label_DataBase, font);
            StatusCell(this.panel15, this.label14, "系统名称：", this.label_parkText, font);
            foreach (Panel p in new Panel[] { this.panel10, this.panel11, this.panel12, this.panel16, this.panel17, this.panel15 })
            {
                this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 6));
                this.tableLayoutPanel6.Controls.Add(p);
            }
            // 
            // splitContainer1: 左边通道画面，右边进出信息
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new Size(1200, 640);
            this.splitContainer1.SplitterDistance = 720;
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.BackColor = Color.FromArgb(142, 192, 251);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel);
            // 
            // panel_middle: 当班现金/网络支付金额与剩余车位
            // 
            this.panel_middle.Dock = DockStyle.Top;
            this.panel_middle.Height = 100;
            this.panel_middle.Name = "panel_middle";
            this.tabControl1.Dock = DockStyle.Left;
            this.tabControl1.Name = "tabControl1";
            MoneyPage(this.tabPage1, "现金收费", this.label_nowMoney, fontBig);
            MoneyPage(this.tabPage2, "网络支付", this.label_preMoney, fontBig);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.label_RemainCount.Dock = DockStyle.Fill;
            this.label_RemainCount.Font = new Font("微软雅黑", 26F, FontStyle.Bold);
            this.label_RemainCount.ForeColor = Color.Green;
            this.label_RemainCount.TextAlign = ContentAlignment.MiddleCenter;
            this.label_RemainCount.Name = "label_RemainCount";
            this.label7.Dock = DockStyle.Top;
            this.label7.Font = font;
            this.label7.Text = "剩余车位:";
            this.label7.Name = "label7";
            this.panel_middle.Controls.Add(this.label_RemainCount);
            this.panel_middle.Controls.Add(this.label7);
            this.panel_middle.Controls.Add(this.tabControl1);
            // 
            // skinTabControl1: 入场信息与出场信息
            // 
            this.skinTabControl1.Dock = DockStyle.Fill;
            this.skinTabControl1.Name = "skinTabControl1";
            this.skinTabPage0.Text = "进出信息";
            this.skinTabPage0.Name = "skinTabPage0";
            this.panelLeftPlateInfo.Dock = DockStyle.Top;
            this.panelLeftPlateInfo.Height = 280;
            this.panelLeftPlateInfo.Name = "panelLeftPlateInfo";
            this.panelRightPlateInfo.Dock = DockStyle.Fill;
            this.panelRightPlateInfo.Name = "panelRightPlateInfo";
            InfoRows(this.tableLayout_InPark, font, this.label_leftTitle, this.label_PlateNumber1, this.label_AuthTypeStr1, this.label_InParkControlName, this.label_InParkTime,
                this.label_beginTime1, this.label_phone, this.label_personName, this.label_endTime1, this.label_InParkRemark, this.label_ResultContent1);
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            foreach (Label money in new Label[] { this.label_receiveMoney, this.label_freeMoney, this.label_prepayMoney, this.label_nowpayMoney })
            {
                money.Dock = DockStyle.Fill;
                money.TextAlign = ContentAlignment.MiddleLeft;
                this.tableLayoutPanel2.Controls.Add(money);
            }
            InfoRows(this.tableLayout_OutPark, font, this.label_RightTitle, this.label_PlateNumber2, this.label_AuthTypeStr2, this.label_beginTime2, this.label_endTime2,
                this.label_OutParkControlName, this.label_OutParkTime, this.label_parkHourStr, this.tableLayoutPanel2, this.label_ResultContent2);
            this.tableLayout_OutPark.RowStyles[8].Height = 2 * this.tableLayout_OutPark.RowStyles[1].Height;
            this.label_leftTitle.Text = "入场信息";
            this.label_RightTitle.Text = "出场信息";
            this.label_leftTitle.Font = this.label_RightTitle.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            this.label_PlateNumber1.Font = this.label_PlateNumber2.Font = fontBig;
            this.panelLeftPlateInfo.Controls.Add(this.tableLayout_InPark);
            this.panelRightPlateInfo.Controls.Add(this.tableLayout_OutPark);
            this.skinTabPage0.Controls.Add(this.panelRightPlateInfo);
            this.skinTabPage0.Controls.Add(this.panelLeftPlateInfo);
            this.skinTabControl1.Controls.Add(this.skinTabPage0);
            // 
            // panel_Table: 当班出场记录
            // 
            this.panel_Table.Dock = DockStyle.Bottom;
            this.panel_Table.Height = 240;
            this.panel_Table.Name = "panel_Table";
            this.skinTabControl2.Dock = DockStyle.Fill;
            this.skinTabControl2.Name = "skinTabControl2";
            this.skinTabPage4.Text = "当班出场记录";
            this.skinTabPage4.Name = "skinTabPage4";
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Height = 36;
            this.panel4.Name = "panel4";
            this.label3.Text = "开始时间";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(4, 9);
            this.PickerStartDate.Format = DateTimePickerFormat.Short;
            this.PickerStartDate.Location = new Point(64, 5);
            this.PickerStartDate.Width = 110;
            this.PickerStartDate.Name = "PickerStartDate";
            this.PickerStartTime.Format = DateTimePickerFormat.Time;
            this.PickerStartTime.ShowUpDown = true;
            this.PickerStartTime.Location = new Point(178, 5);
            this.PickerStartTime.Width = 90;
            this.PickerStartTime.Name = "PickerStartTime";
            this.label2.Text = "车牌";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(276, 9);
            this.textBox_plate3.Location = new Point(312, 5);
            this.textBox_plate3.Width = 100;
            this.textBox_plate3.Name = "textBox_plate3";
            this.BtnQuery3.Text = "查询";
            this.BtnQuery3.Location = new Point(420, 3);
            this.BtnQuery3.Size = new Size(70, 28);
            this.BtnQuery3.BaseColor = Color.FromArgb(69, 142, 226);
            this.BtnQuery3.ForeColor = Color.White;
            this.BtnQuery3.Name = "BtnQuery3";
            this.BtnQuery3.Click += new System.EventHandler(this.BtnQuery3_Click);
            this.panel4.Controls.AddRange(new Control[] { this.label3, this.PickerStartDate, this.PickerStartTime, this.label2, this.textBox_plate3, this.BtnQuery3 });
            this.gridControl3.Dock = DockStyle.Fill;
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                RecordColumn(this.gridColumn14, "plateNumber", "车牌号码", 0),
                RecordColumn(this.gridColumn15, "InParkTime", "入场时间", 1),
                RecordColumn(this.gridColumn16, "OutParkTime", "出场时间", 2),
                RecordColumn(this.gridColumn17, "OutParkControlName", "出场通道", 3),
                RecordColumn(this.gridColumn27, "receiveMoney", "应收金额", 4),
                RecordColumn(this.gridColumn32, "nowPayMoney", "现金", 5),
                RecordColumn(this.gridColumn33, "prePayMoney", "网络支付", 6),
                RecordColumn(this.gridColumn20, "freeMoney", "优惠金额", 7)});
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            this.skinTabPage4.Controls.Add(this.gridControl3);
            this.skinTabPage4.Controls.Add(this.panel4);
            this.skinTabControl2.Controls.Add(this.skinTabPage4);
            this.panel_Table.Controls.Add(this.skinTabControl2);
            this.splitContainer1.Panel2.Controls.Add(this.skinTabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel_Table);
            this.splitContainer1.Panel2.Controls.Add(this.panel_middle);
            // 
            // Form_Main
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(236, 243, 252);
            this.ClientSize = new Size(1366, 768);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel_leftBtns);
            this.Controls.Add(this.tableLayoutPanel6);
            this.Controls.Add(this.panel_top);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "Form_Main";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "停车场收费系统";
            this.FormClosing += new FormClosingEventHandler(this.Form_Main_FormClosing);
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private static void TopButton(Park_LargeBtn.MyLargeBtn btn, string name, string title)
        {
            btn.BackColor = Color.Transparent;
            btn.BtnTitle = title;
            btn.Dock = DockStyle.Right;
            btn.Name = name;
            btn.Size = new Size(80, 70);
        }

        private static void StatusCell(Panel cell, Label title, string text, Label value, Font font)
        {
            cell.Dock = DockStyle.Fill;
            cell.Margin = new Padding(0);
            title.Dock = DockStyle.Left;
            title.Font = font;
            title.Text = text;
            title.TextAlign = ContentAlignment.MiddleRight;
            value.Dock = DockStyle.Fill;
            value.Font = font;
            value.TextAlign = ContentAlignment.MiddleLeft;
            cell.Controls.Add(value);
            cell.Controls.Add(title);
        }

        private static void MoneyPage(TabPage page, string text, Label money, Font font)
        {
            page.Text = text;
            money.Dock = DockStyle.Fill;
            money.Font = font;
            money.ForeColor = Color.Red;
            money.Text = "0.00";
            money.TextAlign = ContentAlignment.MiddleCenter;
            page.Controls.Add(money);
        }

        /// <summary>
        /// 每行一个控件，行高均分
        /// </summary>
        private static void InfoRows(TableLayoutPanel table, Font font, params Control[] rows)
        {
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 1;
            table.RowCount = rows.Length;
            foreach (Control c in rows)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / rows.Length));
                c.Dock = DockStyle.Fill;
                c.Font = font;
                c.Margin = new Padding(0);
                if (c is Label)
                {
                    ((Label)c).TextAlign = ContentAlignment.MiddleLeft;
                }
                table.Controls.Add(c);
            }
        }

        private static DevExpress.XtraGrid.Columns.GridColumn RecordColumn(DevExpress.XtraGrid.Columns.GridColumn column, string field, string caption, int index)
        {
            column.FieldName = field;
            column.Caption = caption;
            column.Name = "gridColumn_" + field;
            column.Width = 120;
            column.VisibleIndex = index;
            return column;
        }
    }
}
