using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace Park_charge
{
    partial class Form_BFMain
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
        /// 磅房界面：顶部按钮栏、左侧菜单、通道画面(splitContainer1.Panel1)、右侧当天数量（入场、审核同意、审核拒绝）与磅房审核记录、底部状态栏
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.components = new System.ComponentModel.Container();
            Font font = new Font("微软雅黑", 10.5F);

            //顶部：标题、右侧按钮（进出记录为磅房进出记录）
            this.panel_top = Form_XJMain.Bar(new Panel(), DockStyle.Top, 70, "panel_top");
            this.label11 = new Label { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 16F, FontStyle.Bold), ForeColor = Color.White, Text = "磅房管理系统", TextAlign = ContentAlignment.MiddleLeft };
            this.panel_top.Controls.Add(this.label11);
            this.myLargeBtn1 = Form_XJMain.TopButton(this.panel_top, "进出记录");
            this.myLargeBtnVersion = Form_XJMain.TopButton(this.panel_top, "版本信息");
            this.btnFullScreen = Form_XJMain.TopButton(this.panel_top, "设置全屏");
            this.myLargeBtn_login = Form_XJMain.TopButton(this.panel_top, "重新登录");
            this.myLargeBtn_about = Form_XJMain.TopButton(this.panel_top, "系统注册");
            this.myLargeBtn_min = Form_XJMain.TopButton(this.panel_top, "界面缩小");
            this.myLargeBtn_exit = Form_XJMain.TopButton(this.panel_top, "退出系统");

            //左侧菜单，按钮由InItTopBtn生成
            this.panel_leftBtns = Form_XJMain.Bar(new Panel { AutoScroll = true }, DockStyle.Left, 130, "panel_leftBtns");

            //底部状态栏：标题与内容依次靠左
            this.panel_bottom_info = new Panel { Dock = DockStyle.Bottom, Height = 30, Name = "panel_bottom_info" };
            string[] titles = { "值班人员：", "登录时间：", "当前时间：", "软件版本：" };
            Label[] info = new Label[8];
            for (int i = 0; i < info.Length; i++)
            {
                info[i] = new Label { Dock = DockStyle.Left, Font = font, Width = i % 2 == 0 ? 100 : 180, TextAlign = i % 2 == 0 ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft };
                info[i].Text = i % 2 == 0 ? titles[i / 2] : "";
            }
            this.panel_bottom_info.Controls.AddRange(info.Reverse().ToArray());
            this.label5 = info[0];
            this.label_userName2 = info[1];
            this.label6 = info[2];
            this.label_loginTime2 = info[3];
            this.label8 = info[4];
            this.label_nowTime = info[5];
            this.label9 = info[6];
            this.label_version = info[7];

            //左边通道画面；右边当天数量（入场、审核同意、审核拒绝）与磅房审核记录
            this.splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, Name = "splitContainer1", Size = new Size(1200, 640), SplitterDistance = 720 };
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.FromArgb(142, 192, 251), Name = "tableLayoutPanel" };
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel);
            this.panel_middle = new Panel { Dock = DockStyle.Top, Height = 100, Name = "panel_middle" };
            this.labelState2 = Form_XJMain.Count(this.panel_middle, "审核拒绝", out this.groupBox2);
            this.labelState1 = Form_XJMain.Count(this.panel_middle, "审核同意", out this.groupBox3);
            this.label_InParkCount = Form_XJMain.Count(this.panel_middle, "今日入场", out this.groupBox1);
            this.skinTabControl2 = new TabControl { Dock = DockStyle.Fill, Name = "skinTabControl2" };
            this.gridControl1 = Form_XJMain.Records(this.skinTabControl2, "磅房审核记录", out this.skinTabPage1, out this.gridView1,
                "plateNumber", "车牌号码", "controlName", "通道", "inParkTime", "入场时间", "checkTime", "审核时间",
                "checkState", "审核结果", "coalType", "煤种", "remark", "备注", "controlNumber", "通道编号");
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);

            //按审核时间与车牌查询
            this.panel4 = new Panel { Dock = DockStyle.Top, Height = 36, Name = "panel4" };
            this.label3 = new Label { Text = "开始时间", Width = 60 };
            this.PickerStartDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 105 };
            this.PickerStartTime = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Width = 85 };
            this.label1 = new Label { Text = "结束时间", Width = 60 };
            this.PickerEndDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 105 };
            this.PickerEndTime = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Width = 85 };
            this.label2 = new Label { Text = "车牌", Width = 36 };
            this.textBox_plate = new TextBox { Width = 100 };
            this.BtnQuery3 = new CCWin.SkinControl.SkinButton { Text = "查询", Width = 70, BaseColor = Color.FromArgb(69, 142, 226), ForeColor = Color.White };
            this.BtnQuery3.Click += new System.EventHandler(this.BtnQuery3_Click);
            int x = 4;
            foreach (Control c in new Control[] { this.label3, this.PickerStartDate, this.PickerStartTime, this.label1, this.PickerEndDate, this.PickerEndTime, this.label2, this.textBox_plate, this.BtnQuery3 })
            {
                c.Location = new Point(x, c is Label ? 9 : 5);
                x += c.Width + 4;
                this.panel4.Controls.Add(c);
            }
            this.skinTabPage1.Controls.Add(this.panel4);
            this.panel_Table = new Panel { Dock = DockStyle.Fill, Name = "panel_Table" };
            this.panel_Table.Controls.AddRange(new Control[] { this.skinTabControl2, this.panel_middle });
            this.splitContainer1.Panel2.Controls.Add(this.panel_Table);

            //当前时间每秒刷新；通道画面的右键菜单，菜单项由InItView按权限生成
            this.timer1 = new Timer(this.components) { Interval = 1000, Enabled = true };
            this.timer1.Tick += this.timer1_Tick;
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip { Name = "dSkinContextMenuStrip1" };
            this.dSkinContextMenuStrip1.Opening += this.dSkinContextMenuStrip1_Opening;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(236, 243, 252);
            this.ClientSize = new Size(1366, 768);
            this.Controls.AddRange(new Control[] { this.splitContainer1, this.panel_leftBtns, this.panel_bottom_info, this.panel_top });
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "Form_BFMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "磅房管理系统";
            this.FormClosing += new FormClosingEventHandler(this.Form_Main_FormClosing);
            this.Load += new System.EventHandler(this.Form_BFMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
