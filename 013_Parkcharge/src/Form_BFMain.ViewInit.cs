/*
 * Builds the main monitoring screen of the parking charge form. InItView sizes a grid of view
 * tiles from the controller list and places one tile per controller, extra tiles for lane monitor
 * video and snapshot photos, and empty tiles to pad the grid. It then hands the camera connection
 * list to InItCamera. Each tile stores the controller key in panelMax.Tag, and the small button
 * handlers parse an integer back from a button's grandparent Tag to route the click to
 * smallBtnClick. InItTopBtn builds the left-hand page buttons and enables each by the user's menu
 * permissions; the remaining members report scrollbar state and keep the clock label current.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Park_cameraSDK;
using Park_charge_dao;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.control;
using CCWin;
using Park_LargeBtn;
using Park_manage_dao;
using Newtonsoft.Json;

// 项目转移时：
// 1.修改命名空间。
// 2.设计器打开之前生成一次项目，复制设计器代码，然后撤销之前所有。生成解决方案。打开设计器。
// 3.设计器打开之后，再初始化控件。
namespace Park_charge
{
    public partial class Form_BFMain : Form
    {
        /// <summary>
        /// 初始化视图
        /// </summary>
        private void InItView()
        {

            // Existing tiles are removed, so the grid holds only the tiles added by this call.
            tableLayoutPanel.Controls.Clear();

            int column = 0;
            //加载控制器列表，计算放置哪些控制器
            int num = controlList.Count;

            // num starts at the controller count and gains one for each controller whose monitor
            // IP, user name, password and port are all set, because each such controller gets a
            // second tile for monitor video further down; three controllers, one with a full
            // monitor setup, give num = 4.
            foreach (var item in controlList)
            {
                if (!string.IsNullOrEmpty(item.Value.monitorIP) && !string.IsNullOrEmpty(item.Value.monitorPassWord) && !string.IsNullOrEmpty(item.Value.monitorUserName) && item.Value.monitorPort > 0)
                {
                    num++;
                }
            }

            #region 根据控制器列表，得到动态规划的列数
            // Rounds num up to the next grid size of 2, 4, 6, 9, 12 or 16 slots; above 16 it stays
            // at 16. Zero controllers leave column at 0, which falls to the 1 by 1 default below.
            if (num == 0) {
                column = 0;
            }
            else if (num <= 2)
            {
                column = 2;
                // Only the one- or two-tile case turns showSnapPanels on here; it is a form field
                // read after the controller loop, and monitor tiles in that loop can clear it
                // again.
                showSnapPanels = true;
            }
            else if (num <= 4 && num > 2)
            {
                column = 4;
            }

            else if (num <= 6 && num > 4)
            {
                column = 6;
            }

            else if (num <= 9 && num > 6)
            {
                column = 9;
            }

            else if (num <= 12 && num > 9)
            {
                column = 12;
            }

            else if (num <= 16 && num > 12)
            {
                column = 16;
            }

            else if (num > 16)
            {
                // 最多支持显示16个通道
                column = 16;
            }

            #endregion
            //检查用户权限和摄像头列表，动态规划表格
            #region 检查用户权限和摄像头列表，动态规划表格
            switch (column)
            {
                // Maps the slot count to rows and columns: 2 and 4 slots both use 2 by 2, 6 uses 3
                // by 2, 9 uses 3 by 3, 12 uses 3 columns by 4 rows and 16 uses 4 by 4.
                case 2:
                    tableLayoutPanel.ColumnCount = 2; tableLayoutPanel.RowCount = 2;
                    // The grid side gets three fifths of the split width, with the integer
                    // division done first: a width of 1003 gives 1003 / 5 = 200, times 3 = 600.
                    splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
                    break;
                case 4:
                    tableLayoutPanel.ColumnCount = 2; tableLayoutPanel.RowCount = 2;
                    splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
                    break;
                case 6:
                    tableLayoutPanel.ColumnCount = 3; tableLayoutPanel.RowCount = 2;
                    splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
                    break;
                case 9:
                    tableLayoutPanel.ColumnCount = 3; tableLayoutPanel.RowCount = 3;
                    splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
                    break;
                case 12:
                    tableLayoutPanel.ColumnCount = 3; tableLayoutPanel.RowCount = 4;
                    splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
                    break;
                case 16:
                    tableLayoutPanel.ColumnCount = 4; tableLayoutPanel.RowCount = 4;
                    // With 16 slots the grid side gets two thirds instead, so a width of 1200
                    // gives 400 times 2 = 800.
                    splitContainer1.SplitterDistance = splitContainer1.Width / 3 * 2;
                    break;
                // Only column 0 reaches here, and the splitter distance keeps whatever value it
                // already had.
                default:
                    tableLayoutPanel.ColumnCount = 1; tableLayoutPanel.RowCount = 1;
                    break;
            }
            #endregion

            #region 1.11需求调整，防止布局时撑开
            // Runs after the row and column counts are set and before any tile is added to the
            // grid.
            InItUISize();
            #endregion
            //新建右键菜单，Menu最大值忘记为多少了
            dSkinContextMenuStrip1.Items.Clear();
            // The shared strip is rebuilt from scratch; each item is added only if the user's role
            // holds the matching menu id (1026 start fleet, 1027 stop fleet, 1022 open gate, 1023
            // close gate, 1021 snapshot, 1024 entry, 1025 exit). Name and Text carry the same
            // label, and all items share ContextMenuStripClick.
            ToolStripMenuItem item1 = null;

            #region 轨道车和出入口共用摄像头权限
            //开启车队
            if (user.rolePermission.Exists(o => o.menuId == 1026))
            {
                item1 = new ToolStripMenuItem();
                item1.Name = "开启车队";
                item1.Text = "开启车队";
                item1.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(item1);
            }
            //关闭车队
            if (user.rolePermission.Exists(o => o.menuId == 1027))
            {
                item1 = new ToolStripMenuItem();
                item1.Name = "关闭车队";
                item1.Text = "关闭车队";
                item1.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(item1);
            }
            //开闸
            if (user.rolePermission.Exists(o => o.menuId == 1022))
            {
                item1 = new ToolStripMenuItem();
                item1.Name = "开闸";
                item1.Text = "开闸";
                item1.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(item1);
            }
            //关闸
            if (user.rolePermission.Exists(o => o.menuId == 1023))
            {
                item1 = new ToolStripMenuItem();
                item1.Name = "关闸";
                item1.Text = "关闸";
                item1.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(item1);
            }
            //抓拍
            if (user.rolePermission.Exists(o => o.menuId == 1021))
            {
                item1 = new ToolStripMenuItem();
                item1.Name = "抓拍";
                item1.Text = "抓拍";
                item1.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(item1);
            }
            //入场
            if (user.rolePermission.Exists(o => o.menuId == 1024))
            {
                item1 = new ToolStripMenuItem();
                item1.Name = "入场";
                item1.Text = "入场";
                item1.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(item1);
            }
            //出场
            if (user.rolePermission.Exists(o => o.menuId == 1025))
            {
                item1 = new ToolStripMenuItem();
                item1.Name = "出场";
                item1.Text = "出场";
                item1.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(item1);
            }
            //调音量
            item1 = new ToolStripMenuItem();
            item1.Name = "音量调节";
            item1.Text = "音量调节";
            item1.Click += ContextMenuStripClick;
            this.dSkinContextMenuStrip1.Items.Add(item1);
            //重连相机
            item1 = new ToolStripMenuItem();
            item1.Name = "重连相机";
            item1.Text = "重连相机";
            item1.Click += ContextMenuStripClick;
            this.dSkinContextMenuStrip1.Items.Add(item1);
            #endregion
            //定制需求域名2和域名6
            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
            {
                // This config switch forces the snapshot tiles on whatever the controller count;
                // after the loop it also adds a second snapshot tile for each controller.
                showSnapPanels = true;
            }

            // When showSnapPanels is set, the slot count is forced to 4 whatever num gave. From here on,
            // column counts down the free slots.
            if (showSnapPanels)
            {
                column = 4;
            }
            // videoBy4 is true when the effective slot count is 4 or fewer, so always when
            // showSnapPanels forced 4; it is passed to type 1 and other-type tiles, while type 2
            // tiles don't get it.
            bool videoBy4 = false;
            if (column <= 4)
            {
                videoBy4 = true;
            }
            //设置布局
            bool flag = false;
            // Receives connection data only from controllers that show video (type 2 and other
            // types); type 1 controllers add no entry, so InItCamera gets nothing for them.
            List<CameraCInfo> connectInfoList = new List<CameraCInfo>();
            foreach (KeyValuePair<int, ControlInfo> kv in controlList)
            {
                var v = kv.Value;
                //根据cParkAreaId设置cParkLevel
                var flag_ParkAreaOk = true;
                // Copies the park level of the controller's area onto the controller; if
                // parkAreasList is null or lacks the area id, cParkLevel keeps whatever it held.
                if (parkAreasList != null && parkAreasList.ContainsKey(v.cParkAreaId))
                {
                    controlList[kv.Key].cParkLevel = parkAreasList[v.cParkAreaId].parkLevel;
                }

                // Every branch below fills this one tile; its panelMax.Tag gets the integer
                // controller key, the value the button handlers parse back to know which
                // controller was clicked.
                var vp = new Park_ViewPanel.ViewPanel(true);
                // Type 1 tile: a snapshot controller showing only the open-gate button, visible if
                // the user holds 1022, with no camera connection built.
                if (v.controlType == 1)
                {
                    //抓拍控制器 初始所有控制器index等于 主键
                    vp.panelMax.Tag = kv.Key;
                    vp.BackColor = Color.FromArgb(142, 192, 251);
                    vp.Dock = DockStyle.Fill;

                    vp.Btn1Title = "抓拍";
                    vp.Btn1Visible = false;
                    //判断权限

                    vp.Btn2Title = "开闸";
                    vp.Btn2Visible = user.rolePermission.Exists(o => o.menuId == 1022);
                    vp.BtnClick2 = Btn2_BtnClick;
                    vp.videoBy4 = videoBy4;

                    vp.Btn3Title = "关闸";
                    vp.Btn3Visible = false;

                    //新建右键菜单，Menu最大值忘记为多少了
                    // A type 1 tile gets a strip of its own, so the shared strip of the camera
                    // tiles keeps all its items.
                    ContextMenuStrip laneMenu = new DSkin.Controls.DSkinContextMenuStrip();
                    // The per-tile strip shares the main strip's Opening handler and holds only
                    // the open gate, entry and exit items the user is allowed.
                    laneMenu.Opening += this.dSkinContextMenuStrip1_Opening;
                    ToolStripMenuItem item = null;
                    
                        
                    
                    //开闸
                    if (user.rolePermission.Exists(o => o.menuId == 1022))
                    {
                        item = new ToolStripMenuItem();
                        item.Name = "开闸";
                        item.Text = "开闸";
                        item.Click += ContextMenuStripClick;
                        laneMenu.Items.Add(item);
                    }
                    //入场
                    if (user.rolePermission.Exists(o => o.menuId == 1024))
                    {
                        item = new ToolStripMenuItem();
                        item.Name = "入场";
                        item.Text = "入场";
                        item.Click += ContextMenuStripClick;
                        laneMenu.Items.Add(item);
                    }
                    //出场
                    if (user.rolePermission.Exists(o => o.menuId == 1025))
                    {
                        item = new ToolStripMenuItem();
                        item.Name = "出场";
                        item.Text = "出场";
                        item.Click += ContextMenuStripClick;
                        laneMenu.Items.Add(item);
                    }

                    vp.PanelViewContextMenuStrip = laneMenu;

                    vp.LabelTitle = v.cName;
                    vp.labelName.Tag = v.cName;
                    //抓拍控制器关联摄像头, 该Index就是一一对应的
                    kv.Value.index = kv.Key;
                    // Each tile added takes one slot off column; whatever remains after all tiles
                    // decides how many empty tiles are added at the end.
                    column--;
                    flag = true;
                    tableLayoutPanel.Controls.Add(vp);
                }
                else if (v.controlType == 2)
                {
                    //仅仅负责视频的控制器，不做抓拍,只需要添加 开闸、入场、出场按钮
                    vp.panelMax.Tag = kv.Key;
                    // Type 2 tile: video only, with snapshot, open and close gate buttons each
                    // shown by its own permission (1021, 1022, 1023), a click handler on the image
                    // panel, and no context menu set.
                    vp.BackColor = Color.FromArgb(142, 192, 251);
                    vp.Dock = DockStyle.Fill;

                    vp.Btn1Title = "抓拍";
                    vp.Btn1Visible = user.rolePermission.Exists(o => o.menuId == 1021);
                    vp.BtnClick1 = Btn1_BtnClick;

                    vp.Btn2Title = "开闸";
                    vp.Btn2Visible = user.rolePermission.Exists(o => o.menuId == 1022);
                    vp.BtnClick2 = Btn2_BtnClick;

                    vp.Btn3Title = "关闸";
                    vp.Btn3Visible = user.rolePermission.Exists(o => o.menuId == 1023);
                    vp.BtnClick3 = Btn3_BtnClick;

                    vp.panel_ImgClick = PanelImg_Click;

                    // The suffix changes only the shown title; labelName.Tag keeps the bare name.
                    vp.LabelTitle = v.cName + "|仅播放视频";
                    vp.labelName.Tag = v.cName;
                    kv.Value.index = kv.Key;
                    column--;
                    flag = true;

                    // CameraCInfo carries what InItCamera gets for this controller: camera model,
                    // login and address, the monitor camera fields, and the window handle of the
                    // tile's view panel to draw into.
                    CameraCInfo cInfo = new CameraCInfo();
                    cInfo.index = kv.Key;
                    cInfo.cameraModel = kv.Value.cCameraType;
                    cInfo.CHCNetUserName = kv.Value.cCameraUserName;
                    cInfo.CHCNetPassWord = kv.Value.cCameraPassWord;
                    cInfo.CHCNetPort = kv.Value.cCameraPort;
                    // Reading Handle creates the panel's window handle if it doesn't exist yet, so
                    // the handle is already valid when stored, before the tile joins the grid.
                    cInfo.Handle = vp.panel_View.Handle;
                    cInfo.IP = kv.Value.cCameraIP;
                    cInfo.controlType = kv.Value.controlType;
                    cInfo.noVideoPlate = kv.Value.noVideoPlate;
                    cInfo.zsc3 = kv.Value.zsc3;

                    cInfo.monitorIP = kv.Value.monitorIP;
                    cInfo.monitorPassWord = kv.Value.monitorPassWord;
                    cInfo.monitorPort = kv.Value.monitorPort;
                    cInfo.monitorUserName = kv.Value.monitorUserName;

                    tableLayoutPanel.Controls.Add(vp);


                    //只负责视频控制器有显示视频监控，则用两个面板显示
                    if (!string.IsNullOrEmpty(cInfo.monitorIP) && !string.IsNullOrEmpty(cInfo.monitorPassWord) && !string.IsNullOrEmpty(cInfo.monitorUserName) && cInfo.monitorPort > 0)
                    {
                        // Same four-field test as the counting loop at the top, so each tile added
                        // here matches the extra unit counted into num.
                        var vp2 = new Park_ViewPanel.ViewPanel();
                        // The tag "A-" plus key is not an integer, so int.TryParse on it would
                        // give 0; this tile's buttons are hidden.
                        vp2.panelMax.Tag = "A-" + kv.Key;
                        vp2.BackColor = Color.FromArgb(142, 192, 251);
                        vp2.Dock = DockStyle.Fill;
                        vp2.Btn1Visible = false;
                        vp2.Btn2Visible = false;
                        vp2.Btn3Visible = false;
                        // Handle2 routes the monitor stream into this second tile while Handle
                        // keeps the camera video in the first.
                        cInfo.Handle2 = vp2.panel_View.Handle;
                        vp2.LabelTitle = v.cName + "-通道监控视频";
                        vp2.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                        vp2.PanelViewContextMenuStrip = null;
                        vp2.panel_Img.Visible = false;
                        column--;

                        tableLayoutPanel.Controls.Add(vp2);
                        // A monitor tile clears showSnapPanels unless DorveVanOpen is 1, which
                        // drops the snapshot tiles after the loop for every controller, not only
                        // this one.
                        if (showSnapPanels)
                        {
                            //如果是两个门规则，且摄像头设置为4个，则将委托打开设置为false
                            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 0)
                            {//需求变更
                                showSnapPanels = false;
                            }
                        }
                    }
                    // Added after Handle2 is set, so the entry carries both handles when a monitor
                    // is configured.
                    connectInfoList.Add(cInfo);
                }
                else
                {
                    // Other types (neither 1 nor 2): if a type 1 or 2 controller came earlier in
                    // dictionary order, the shared strip is cleared and refilled with the same
                    // permission checks as before the loop.
                    if (flag)
                    {
                        //新建右键菜单，Menu最大值忘记为多少了
                        dSkinContextMenuStrip1.Items.Clear();
                        item1 = null;
                        //轨道车和出入口共用摄像头权限
                        //开启车队
                        if (user.rolePermission.Exists(o => o.menuId == 1026))
                        {
                            item1 = new ToolStripMenuItem();
                            item1.Name = "开启车队";
                            item1.Text = "开启车队";
                            item1.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(item1);
                        }
                        //关闭车队
                        if (user.rolePermission.Exists(o => o.menuId == 1027))
                        {
                            item1 = new ToolStripMenuItem();
                            item1.Name = "关闭车队";
                            item1.Text = "关闭车队";
                            item1.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(item1);
                        }
                        //开闸
                        if (user.rolePermission.Exists(o => o.menuId == 1022))
                        {
                            item1 = new ToolStripMenuItem();
                            item1.Name = "开闸";
                            item1.Text = "开闸";
                            item1.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(item1);
                        }
                        //关闸
                        if (user.rolePermission.Exists(o => o.menuId == 1023))
                        {
                            item1 = new ToolStripMenuItem();
                            item1.Name = "关闸";
                            item1.Text = "关闸";
                            item1.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(item1);
                        }
                        //抓拍
                        if (user.rolePermission.Exists(o => o.menuId == 1021))
                        {
                            item1 = new ToolStripMenuItem();
                            item1.Name = "抓拍";
                            item1.Text = "抓拍";
                            item1.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(item1);
                        }
                        //入场
                        if (user.rolePermission.Exists(o => o.menuId == 1024))
                        {
                            item1 = new ToolStripMenuItem();
                            item1.Name = "入场";
                            item1.Text = "入场";
                            item1.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(item1);
                        }
                        //出场
                        if (user.rolePermission.Exists(o => o.menuId == 1025))
                        {
                            item1 = new ToolStripMenuItem();
                            item1.Name = "出场";
                            item1.Text = "出场";
                            item1.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(item1);
                        }
                        //音量调节
                        item1 = new ToolStripMenuItem();
                        item1.Name = "音量调节";
                        item1.Text = "音量调节";
                        item1.Click += ContextMenuStripClick;
                        this.dSkinContextMenuStrip1.Items.Add(item1);
                        //重连相机
                        item1 = new ToolStripMenuItem();
                        item1.Name = "重连相机";
                        item1.Text = "重连相机";
                        item1.Click += ContextMenuStripClick;
                        this.dSkinContextMenuStrip1.Items.Add(item1);
                    }
                    //替换其他控制器的右键菜单
                    vp.panelMax.Tag = kv.Key;
                    // Other-type tile: shows the snapshot button by permission 1021, hides its
                    // image panel and uses the one shared strip, so all such tiles show the same
                    // menu.
                    vp.BackColor = Color.FromArgb(142, 192, 251);
                    vp.Dock = DockStyle.Fill;

                    vp.Btn1Title = "抓拍";
                    vp.Btn1Visible = user.rolePermission.Exists(o => o.menuId == 1021);
                    vp.BtnClick1 = Btn1_BtnClick;

                    vp.Btn2Title = "开闸";
                    vp.Btn2Visible = user.rolePermission.Exists(o => o.menuId == 1022);
                    vp.Btn2Visible = false;
                    vp.BtnClick2 = Btn2_BtnClick;
                    vp.videoBy4 = videoBy4;

                    vp.Btn3Title = "关闸";
                    vp.Btn3Visible = user.rolePermission.Exists(o => o.menuId == 1023);
                    vp.Btn3Visible = false;
                    vp.BtnClick3 = Btn3_BtnClick;

                    vp.panel_Img.Visible = false;

                    vp.LabelTitle = v.cName;
                    vp.labelName.Tag = v.cName;
                    // The strip is shared by reference, so a later refill of its items changes the
                    // menu of tiles already placed as well.
                    vp.PanelViewContextMenuStrip = dSkinContextMenuStrip1;

                    kv.Value.index = kv.Key;
                    column--;
                    // Built the same way as for type 2, so InItCamera receives both kinds in one
                    // list, in dictionary order.
                    CameraCInfo cInfo = new CameraCInfo();
                    cInfo.index = kv.Key;
                    cInfo.cameraModel = kv.Value.cCameraType;
                    cInfo.CHCNetUserName = kv.Value.cCameraUserName;
                    cInfo.CHCNetPassWord = kv.Value.cCameraPassWord;
                    cInfo.CHCNetPort = kv.Value.cCameraPort;
                    cInfo.Handle = vp.panel_View.Handle;
                    cInfo.IP = kv.Value.cCameraIP;
                    cInfo.controlType = kv.Value.controlType;
                    cInfo.noVideoPlate = kv.Value.noVideoPlate;
                    cInfo.zsc3 = kv.Value.zsc3;

                    cInfo.monitorIP = kv.Value.monitorIP;
                    cInfo.monitorPassWord = kv.Value.monitorPassWord;
                    cInfo.monitorPort = kv.Value.monitorPort;
                    cInfo.monitorUserName = kv.Value.monitorUserName;

                    tableLayoutPanel.Controls.Add(vp);
                    //如果出口控制器有显示视频监控，则用两个面板显示
                    if (!string.IsNullOrEmpty(cInfo.monitorIP) && !string.IsNullOrEmpty(cInfo.monitorPassWord) && !string.IsNullOrEmpty(cInfo.monitorUserName) && cInfo.monitorPort > 0)
                    {
                        var vp2 = new Park_ViewPanel.ViewPanel();
                        // "B-" marks the monitor tile of an other-type controller, where type 2
                        // uses "A-".
                        vp2.panelMax.Tag = "B-" + kv.Key;
                        vp2.BackColor = Color.FromArgb(142, 192, 251);
                        vp2.Dock = DockStyle.Fill;
                        vp2.Btn1Visible = false;
                        vp2.Btn2Visible = false;
                        vp2.Btn3Visible = false;
                        cInfo.Handle2 = vp2.panel_View.Handle;
                        vp2.LabelTitle = v.cName + "-通道监控视频";
                        vp2.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                        vp2.PanelViewContextMenuStrip = null;
                        vp2.panel_Img.Visible = false;
                        column--;

                        tableLayoutPanel.Controls.Add(vp2);

                        // Here showSnapPanels is cleared only when both DorveVanOpen and
                        // JieKou26_Open are 0, so with JieKou26 on, the snapshot tiles stay even
                        // after a monitor tile was added.
                        if (showSnapPanels)
                        {
                            //如果是两个门规则，且摄像头设置为4个，则将委托打开设置为false
                            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 0 && ParkConfig.ParkServer_DingZhi_JieKou26_Open == 0)
                            {//需求变更
                                showSnapPanels = false;
                            }
                        }
                    }
                    connectInfoList.Add(cInfo);
                }
            }

            #region 根据摄像头数量，动态排布
            // Runs after every controller tile, so snapshot tiles come after them in the grid: one
            // "A-" tile per controller, type 1 included, plus a "B-" tile when one of the two
            // config switches is on.
            if (showSnapPanels)
            {
                //如果有两个门，则预留拍照处
                foreach (KeyValuePair<int, ControlInfo> kv in controlList)
                {
                    column--;
                    // column drops once per snapshot tile. One other-type controller without a
                    // monitor gives num 1, column forced to 4, then video tile, snapshot tile and
                    // two empty tiles when neither switch is on.
                    var vp = new Park_ViewPanel.ViewPanel();
                    vp.panelMax.Tag = "A-" + kv.Key;
                    vp.BackColor = Color.FromArgb(142, 192, 251);
                    vp.Dock = DockStyle.Fill;
                    vp.Btn1Visible = false;
                    vp.Btn2Visible = false;
                    vp.Btn3Visible = false;
                    vp.LabelTitle = kv.Value.cName + "-抓拍照片";
                    //BackgroundImage  加载太慢，改为全屏加载，但是请求视频流时需要4个，否则视频加载不顺畅
                    vp.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                    vp.PanelViewContextMenuStrip = null;
                    vp.panel_Img.Visible = false;
                    // Clicking the snapshot view calls PanelImg_Click, the handler type 2 tiles
                    // use for their image panel.
                    vp.panel_View.Click += PanelImg_Click;
                    tableLayoutPanel.Controls.Add(vp);
                    // DorveVanOpen is checked first; when it is 1 the JieKou26 branch is skipped,
                    // so at most one "B-" tile is added per controller.
                    if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                    {
                        //添加第二个抓拍机视口
                        column--;
                        // vp is reused for the second tile; the first snapshot tile is already in
                        // the grid before the variable is replaced.
                        vp = new Park_ViewPanel.ViewPanel();
                        vp.panelMax.Tag = "B-" + kv.Key;
                        vp.BackColor = Color.FromArgb(142, 192, 251);
                        vp.Dock = DockStyle.Fill;
                        vp.Btn1Visible = false;
                        vp.Btn2Visible = false;
                        vp.Btn3Visible = false;
                        vp.LabelTitle = "车顶相机-抓拍照片";
                        //BackgroundImage  加载太慢，改为全屏加载，但是请求视频流时需要4个，否则视频加载不顺畅
                        vp.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                        vp.PanelViewContextMenuStrip = null;
                        vp.panel_Img.Visible = false;
                        vp.panel_View.Click += PanelImg_Click;
                        tableLayoutPanel.Controls.Add(vp);
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1)
                    {
                        //添加第二个抓拍机视口
                        column--;
                        vp = new Park_ViewPanel.ViewPanel();
                        vp.panelMax.Tag = "B-" + kv.Key;
                        vp.BackColor = Color.FromArgb(142, 192, 251);
                        vp.Dock = DockStyle.Fill;
                        vp.Btn1Visible = false;
                        vp.Btn2Visible = false;
                        vp.Btn3Visible = false;
                        vp.LabelTitle = "车身相机-抓拍照片";
                        //BackgroundImage  加载太慢，改为全屏加载，但是请求视频流时需要4个，否则视频加载不顺畅
                        vp.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                        vp.PanelViewContextMenuStrip = null;
                        vp.panel_Img.Visible = false;
                        tableLayoutPanel.Controls.Add(vp);
                    }
                }
            }
            // Pads the grid with empty tiles up to the slot count: three other-type controllers
            // without monitors give num 3, column 4 and a 2 by 2 grid; three tiles leave column at
            // 1, so one "无通道" tile is added. If more tiles went in than slots, column is zero or
            // negative and none are added.
            if (column > 0)
            {
                for (int i = 0; i < column; i++)
                {//预留位
                    var vp2 = new Park_ViewPanel.ViewPanel();
                    // Tag 0 marks an empty tile; 0 is also the index the handlers get when a Tag
                    // does not parse as an integer.
                    vp2.panelMax.Tag = 0;
                    vp2.BackColor = Color.FromArgb(142, 192, 251);
                    vp2.Dock = DockStyle.Fill;
                    vp2.Btn1Visible = false;
                    vp2.Btn2Visible = false;
                    vp2.Btn3Visible = false;
                    vp2.LabelTitle = "无通道";
                    vp2.PanelViewContextMenuStrip = null;
                    vp2.panel_Img.Visible = false;
                    tableLayoutPanel.Controls.Add(vp2);
                }
            }
            #endregion
            // Called last, so every view panel handle stored in connectInfoList was created before
            // any camera connection starts.
            InItCamera(connectInfoList);
        }

        /// <summary>
        /// 登陆之后才加载按钮主页
        /// </summary>
        private void InItTopBtn()
        {
            //左侧按钮从下往上排
            for (int i = btnNames.Length - 1; i >= 0; i--)
            {
                // The loop runs from the last name to the first; with every button docked at Top,
                // this insertion order decides the top-to-bottom order of the names.
                MyLargeBtn2 myLargeBtn = new MyLargeBtn2();
                myLargeBtn.BackColor = System.Drawing.Color.Transparent;
                myLargeBtn.BtnTitle = btnNames[i];
                myLargeBtn.BtnTag = btnNames[i];
                myLargeBtn.Dock = DockStyle.Top;
                // Name and TabIndex use the position in btnNames, not the insertion order.
                myLargeBtn.Name = "myLargeBtn_" + i;
                myLargeBtn.Size = new Size(125, 90);
                myLargeBtn.TabIndex = i;
                // On a new button the removal has no effect; removing before adding keeps the
                // handler subscribed once.
                myLargeBtn.BtnClick -= myLargeBtn_headBtnClick;
                myLargeBtn.BtnClick += myLargeBtn_headBtnClick;
                //判断权限加载按钮
                switch (btnNames[i])
                {
                    // Each listed page is enabled only if the user's role holds its menu id; any
                    // name not listed keeps the button enabled.
                    case "场内车辆":
                        myLargeBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1002);
                        break;
                    case "进出记录":
                        myLargeBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1003);
                        break;
                    case "月租车辆":
                        myLargeBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1004);
                        break;
                    case "手工入场":
                        myLargeBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1005);
                        break;
                    case "手工出场":
                        myLargeBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1006);
                        break;
                    case "车牌下载":
                        myLargeBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1031);
                        break;
                    default:
                        break;
                }
                panel_leftBtns.Controls.Add(myLargeBtn);
            }
        }

        #region 控制右侧滚动条的显示与隐藏
        /// <summary>
        /// 控制滚动条显示隐藏
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        internal static bool IsVerticalScrollBarVisible(Control ctrl)
        {
            // Reading ctrl.Handle would create the window handle, so a control without one is
            // reported as having no scrollbar; otherwise the Win32 window style is read and the
            // vertical scroll bit tested.
            if (!ctrl.IsHandleCreated)
                return false;
            else
                return (GetWindowLong(ctrl.Handle, GWL_STYLE) & WS_VSCROLL) != 0;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // HH gives a 24-hour clock with zero padding; the label is rewritten on each timer1
            // tick, so the timer interval sets how often it changes.
            label_nowTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion



        private void Btn1_BtnClick(object sender, EventArgs e)
        {
            // The clicked button's text, one of the titles set in InItView, and the controller key
            // are passed together to smallBtnClick.
            CCWin.SkinControl.SkinButton btn = sender as CCWin.SkinControl.SkinButton;

            int index;
            // The key comes from the Tag of the button's grandparent; a Tag that is not an
            // integer, such as "A-3", leaves index at 0, the same as an empty tile.
            int.TryParse(btn.Parent.Parent.Tag.ToString(), out index);
            smallBtnClick(btn.Text, index);
        }

        private void Btn2_BtnClick(object sender, EventArgs e)
        {
            // Same routing as Btn1_BtnClick; only the button text passed along differs, here the
            // open-gate title.
            CCWin.SkinControl.SkinButton btn = sender as CCWin.SkinControl.SkinButton;

            int index;
            int.TryParse(btn.Parent.Parent.Tag.ToString(), out index);
            smallBtnClick(btn.Text, index);
        }

    }
}
