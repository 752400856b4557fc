using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace Park_charge
{
    partial class Form_XJMain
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
        /// 出入库界面：顶部按钮栏、左侧菜单、通道画面(splitContainer1.Panel1)、右侧当天数量（固定车入场/出场、临时车入场）、
        /// 场内车辆与当天出场记录、底部状态栏
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, Name = "splitContainer1", Size = new Size(1200, 640), SplitterDistance = 720 };
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            Font font = new Font("微软雅黑", 10.5F);
            //刷新当前时间；通道画面的右键菜单，菜单项由InItView按权限生成
            this.timer1 = new Timer(this.components) { Enabled = true, Interval = 1000 };
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip { Name = "dSkinContextMenuStrip1" };
            this.dSkinContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.dSkinContextMenuStrip1_Opening);

            //顶部：logo、标题（备份状态）、右侧按钮
            this.panel_top = Bar(new Panel(), DockStyle.Top, 70, "panel_top");
            this.labelTitle = new Label { Dock = DockStyle.Fill, Font = font, TextAlign = ContentAlignment.MiddleLeft };
            this.panel_top.Controls.Add(this.labelTitle);
            this.BtnServerStatus = TopButton(this.panel_top, "未连接");
            this.myLargeBtnVersion = TopButton(this.panel_top, "版本信息");
            this.btnFullScreen = TopButton(this.panel_top, "设置全屏");
            this.myLargeBtn_login = TopButton(this.panel_top, "重新登录");
            this.myLargeBtn_about = TopButton(this.panel_top, "系统注册");
            this.myLargeBtn_min = TopButton(this.panel_top, "界面缩小");
            this.myLargeBtn_exit = TopButton(this.panel_top, "退出系统");
            this.pictureBox_logo = new PictureBox { Dock = DockStyle.Left, Width = 260, SizeMode = PictureBoxSizeMode.Zoom };
            this.panel_top.Controls.Add(this.pictureBox_logo);

            //左侧菜单，按钮由InItTopBtn生成；panel6、panel7为间隔
            this.panel_leftBtns = Bar(new Panel { AutoScroll = true }, DockStyle.Left, 130, "panel_leftBtns");
            this.panel6 = new Panel { Dock = DockStyle.Left, Width = 5 };
            this.panel7 = new Panel { Dock = DockStyle.Left, Width = 10 };

            //底部状态栏
            this.tableLayoutPanel6 = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 30, RowCount = 1, ColumnCount = 6 };
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.label_userName2 = Status<Label>(this.tableLayoutPanel6, font, "值班人员：", out this.label5);
            this.label_loginTime2 = Status<Label>(this.tableLayoutPanel6, font, "登录时间：", out this.label12);
            this.label_nowTime = Status<Label>(this.tableLayoutPanel6, font, "当前时间：", out this.label8);
            this.label_version = Status<Label>(this.tableLayoutPanel6, font, "软件版本：", out this.label9);
            this.label_DataBase = Status<LinkLabel>(this.tableLayoutPanel6, font, "数据库：", out this.label15);
            this.label_parkText = Status<Label>(this.tableLayoutPanel6, font, "系统名称：", out this.label14);

            //左边通道画面；右边当天数量（固定车入场、固定车出场、临时车入场），场内车辆与当天出场记录
            this.tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.FromArgb(142, 192, 251), Name = "tableLayoutPanel" };
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel);
            this.panel_middle = new Panel { Dock = DockStyle.Top, Height = 100, Name = "panel_middle" };
            this.label_tempIn = Count(this.panel_middle, "临时车入场", out this.groupBox3);
            this.label_fixOut = Count(this.panel_middle, "固定车出场", out this.groupBox2);
            this.label_fixIn = Count(this.panel_middle, "固定车入场", out this.groupBox1);
            this.skinTabControl2 = new TabControl { Dock = DockStyle.Top, Height = 260, Name = "skinTabControl2" };
            this.gridControl1 = Records(this.skinTabControl2, "场内车辆", out this.skinTabPage1, out this.gridView1,
                "plateNumber", "车牌号码", "plateColor", "车牌颜色", "InParkTime", "入场时间", "InParkControlName", "入场通道",
                "personName", "车主", "personPhone", "电话", "InParkUserName", "值班人员", "InParkRemark", "备注");
            this.tabControl1 = new TabControl { Dock = DockStyle.Fill, Name = "tabControl1" };
            this.gridControl2 = Records(this.tabControl1, "当天出场记录", out this.tabPage1, out this.gridView2,
                "plateNumber", "车牌号码", "InParkTime", "入场时间", "OutParkTime", "出场时间", "OutParkControlName", "出场通道",
                "parkHourStr", "停车时长", "receiveMoney", "应收金额", "nowPayMoney", "现金", "OutParkUserName", "值班人员");
            this.panel_Table = new Panel { Dock = DockStyle.Fill, Name = "panel_Table" };
            this.panel_Table.Controls.AddRange(new Control[] { this.tabControl1, this.skinTabControl2, this.panel_middle });
            this.splitContainer1.Panel2.Controls.Add(this.panel_Table);

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(236, 243, 252);
            this.ClientSize = new Size(1366, 768);
            this.Controls.AddRange(new Control[] { this.splitContainer1, this.panel7, this.panel6, this.panel_leftBtns, this.tableLayoutPanel6, this.panel_top });
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "Form_XJMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "出入库管理系统";
            this.FormClosing += new FormClosingEventHandler(this.Form_XJMain_FormClosing);
            this.Load += new System.EventHandler(this.Form_XJMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region 出入库界面与磅房界面共用的布局
        internal static T Bar<T>(T bar, DockStyle dock, int size, string name) where T : Control
        {
            bar.BackColor = Color.FromArgb(32, 87, 158);
            bar.Dock = dock;
            bar.Size = new Size(size, size);
            bar.Name = name;
            return bar;
        }

        /// <summary>
        /// 顶部按钮，依次靠右排列
        /// </summary>
        internal static Park_LargeBtn.MyLargeBtn TopButton(Panel top, string title)
        {
            Park_LargeBtn.MyLargeBtn btn = new Park_LargeBtn.MyLargeBtn { BackColor = Color.Transparent, BtnTitle = title, Dock = DockStyle.Right, Size = new Size(80, 70) };
            top.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 状态栏的一格：右对齐的标题和左对齐的内容，返回内容标签
        /// </summary>
        private static T Status<T>(TableLayoutPanel bar, Font font, string text, out Label title) where T : Label, new()
        {
            title = new Label { Dock = DockStyle.Left, Font = font, Text = text, TextAlign = ContentAlignment.MiddleRight };
            T value = new T { Dock = DockStyle.Fill, Font = font, TextAlign = ContentAlignment.MiddleLeft };
            Panel cell = new Panel { Dock = DockStyle.Fill, Margin = new Padding(0) };
            cell.Controls.Add(value);
            cell.Controls.Add(title);
            bar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / bar.ColumnCount));
            bar.Controls.Add(cell);
            return value;
        }

        /// <summary>
        /// 数量框：靠左排列的分组框里大字显示数量，返回数量标签
        /// </summary>
        internal static Label Count(Panel middle, string title, out GroupBox box)
        {
            box = new GroupBox { Dock = DockStyle.Left, Width = 200, Text = title };
            Label count = new Label { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 20F, FontStyle.Bold), ForeColor = Color.Green, Text = "0", TextAlign = ContentAlignment.MiddleCenter };
            box.Controls.Add(count);
            middle.Controls.Add(box);
            return count;
        }

        /// <summary>
        /// 记录页：页签里一个表格，列为 字段, 标题, 字段, 标题...
        /// </summary>
        internal static DevExpress.XtraGrid.GridControl Records(TabControl tabs, string title, out TabPage page, out DevExpress.XtraGrid.Views.Grid.GridView view, params string[] columns)
        {
            page = new TabPage { Text = title };
            view = new DevExpress.XtraGrid.Views.Grid.GridView();
            DevExpress.XtraGrid.GridControl grid = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, MainView = view };
            view.GridControl = grid;
            for (int i = 0; i < columns.Length; i += 2)
            {
                view.Columns.Add(new GridColumn { FieldName = columns[i], Caption = columns[i + 1], Width = 110, Visible = true });
            }
            page.Controls.Add(grid);
            tabs.Controls.Add(page);
            return grid;
        }
        #endregion
    }
}
