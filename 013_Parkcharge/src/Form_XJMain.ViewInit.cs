/*
 * Builds the main form's lane view grid and its left column of large function buttons. InItView
 * sizes tableLayoutPanel from the number of lanes in controlList plus one for each lane with full
 * monitor settings. It then fills the grid with a ViewPanel per lane, an extra panel per monitored
 * lane, optional snapshot photo panels and "无通道" placeholders, and shows buttons and context menu
 * items only for menuId entries found in user.rolePermission. While filling the grid it collects a
 * CameraCInfo for every lane whose controlType is not 1, and it hands that list to InItCamera only
 * after all panels are added. The local row counter carries the slot count from the sizing step
 * through to the placeholder step. InItTopBtn adds one MyLargeBtn2 per entry of btnNames and then
 * uses IsVerticalScrollBarVisible to adjust the side panels.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Park_common;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.control;
using Park_cameraSDK;
using Park_LargeBtn;
using Park_ViewPanel;

namespace Park_charge
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class Form_XJMain : Form
    {
        /// <summary>
        /// Reads whether the control shows its vertical scroll bar. Before the handle exists there is
        /// no window to query, so the result is false and no handle is forced into being.
        /// </summary>
        internal static bool IsVerticalScrollBarVisible(Control ctrl)
        {
            // Both exits give false when there is nothing to read: no handle yet, or a control
            // that is not a ScrollableControl. InItTopBtn then leaves its side panels unchanged.
            if (!ctrl.IsHandleCreated) return false;
            // VerticalScroll.Visible reads the WS_VSCROLL state without user32, which Mono does not have.
            return ctrl is ScrollableControl && ((ScrollableControl)ctrl).VerticalScroll.Visible;
        }

        #region 界面初始化操作

        /// <summary>
        /// 主界面初始化
        /// </summary>
        private void InItView()
        {

            // Clearing first means a repeated call starts from an empty grid instead of appending
            // to the old panels.
            this.tableLayoutPanel.Controls.Clear();
            // row first holds the number of grid slots. Each panel added below takes one off, and
            // whatever remains at the end is filled with placeholders.
            int row = 0;

            //数量
            int controlNumber = controlList.Count;
            // controlNumber starts at the lane count and gains one for each lane whose monitor IP,
            // password and user name are all non-empty and whose port is positive, because such a
            // lane later gets a second, monitoring panel. Example: three lanes, one fully
            // monitored, gives 4.
            foreach (KeyValuePair<int, ControlInfo> keyValue in controlList)
            {
                if (!string.IsNullOrEmpty(keyValue.Value.monitorIP)
                    && !string.IsNullOrEmpty(keyValue.Value.monitorPassWord)
                    && !string.IsNullOrEmpty(keyValue.Value.monitorUserName)
                    && keyValue.Value.monitorPort > 0)
                {
                    controlNumber += 1;
                }
            }

            // The count is rounded up to the next layout size of 0, 2, 4, 6, 9, 12 or 16 slots,
            // and anything above 16 is capped at 16. Example: a count of 5 gives 6 slots and a
            // count of 20 gives 16.
            if (controlNumber == 0)
            {
                row = 0;
            }
            else if (controlNumber <= 2)
            {
                row = 2;
                // One or two panels switch on snapshot mode, which adds photo panels per lane
                // further down. showSnapPanels is a form field that later steps can switch off
                // again.
                showSnapPanels = true;
            }
            else if (controlNumber <= 4 && controlNumber > 2)
            {
                row = 4;
            }
            else if (controlNumber <= 6 && controlNumber > 4)
            {
                row = 6;
            }
            else if (controlNumber <= 9 && controlNumber > 6)
            {
                row = 9;
            }
            else if (controlNumber <= 12 && controlNumber > 9)
            {
                row = 12;
            }
            else if (controlNumber <= 16 && controlNumber > 12)
            {
                row = 16;
            }
            else if (controlNumber > 16)
            {
                row = 16;
            }

            // Each slot count maps to a columns by rows grid, and splitContainer1's splitter is
            // set to a share of its width. Example: 2 or 4 slots both give 2x2, and a width of
            // 1000 puts the splitter at 1000 / 5 * 3 = 600. The division is integer and happens
            // first, so a width of 1003 also gives 200 * 3 = 600.
            switch (row)
            {
                case 2:
                    this.tableLayoutPanel.ColumnCount = 2;
                    this.tableLayoutPanel.RowCount = 2;
                    this.splitContainer1.SplitterDistance = (this.splitContainer1.Width / 5) * 3;
                    break;
                case 4:
                    this.tableLayoutPanel.ColumnCount = 2;
                    this.tableLayoutPanel.RowCount = 2;
                    this.splitContainer1.SplitterDistance = (this.splitContainer1.Width / 5) * 3;
                    break;
                case 6:
                    this.tableLayoutPanel.ColumnCount = 3;
                    this.tableLayoutPanel.RowCount = 2;
                    this.splitContainer1.SplitterDistance = (this.splitContainer1.Width / 5) * 3;
                    break;
                case 9:
                    this.tableLayoutPanel.ColumnCount = 3;
                    this.tableLayoutPanel.RowCount = 3;
                    this.splitContainer1.SplitterDistance = (this.splitContainer1.Width / 5) * 3;
                    break;
                case 12:
                    this.tableLayoutPanel.ColumnCount = 3;
                    this.tableLayoutPanel.RowCount = 4;
                    this.splitContainer1.SplitterDistance = (this.splitContainer1.Width / 5) * 3;
                    break;
                case 16:
                    this.tableLayoutPanel.ColumnCount = 4;
                    this.tableLayoutPanel.RowCount = 4;
                    // The 16 slot grid takes two thirds of the width instead of three fifths: a
                    // width of 1200 gives 1200 / 3 * 2 = 800.
                    this.splitContainer1.SplitterDistance = (this.splitContainer1.Width / 3) * 2;
                    break;
                // Only row 0, meaning no lanes at all, lands here. The grid becomes a single cell
                // and the splitter keeps its current position.
                default:
                    this.tableLayoutPanel.ColumnCount = 1;
                    this.tableLayoutPanel.RowCount = 1;
                    break;
            }
            // InItUISize runs once the column and row counts are set, and before the XingJiang
            // setting below changes them again.
            InItUISize();

            #region 初始出入口状态、右键菜单等
            // The shared menu is emptied before it is refilled, so items from an earlier build are
            // not kept.
            this.dSkinContextMenuStrip1.Items.Clear();

            ToolStripMenuItem menu = null;
            // Each item appears only when the role holds the matching menuId: 1026 and 1027 for
            // the fleet items, 1022 and 1023 for opening and closing the gate, 1021 for snapshot,
            // and 1024 and 1025 for entry and exit. Every item has a Name equal to its Text and
            // uses the same ContextMenuStripClick handler.
            if (user.rolePermission.Exists(o => o.menuId == 1026))
            {
                menu = new ToolStripMenuItem();
                menu.Name = "开启车队";
                menu.Text = "开启车队";
                menu.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(menu);
            }

            if (user.rolePermission.Exists(o => o.menuId == 1027))
            {
                menu = new ToolStripMenuItem();
                menu.Name = "关闭车队";
                menu.Text = "关闭车队";
                menu.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(menu);
            }

            if (user.rolePermission.Exists(o => o.menuId == 1022))
            {
                menu = new ToolStripMenuItem();
                menu.Name = "开闸";
                menu.Text = "开闸";
                menu.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(menu);
            }

            if (user.rolePermission.Exists(o => o.menuId == 1023))
            {
                menu = new ToolStripMenuItem();
                menu.Name = "关闸";
                menu.Text = "关闸";
                menu.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(menu);
            }

            if (user.rolePermission.Exists(o => o.menuId == 1021))
            {
                menu = new ToolStripMenuItem();
                menu.Name = "抓拍";
                menu.Text = "抓拍";
                menu.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(menu);
            }

            if (user.rolePermission.Exists(o => o.menuId == 1024))
            {
                menu = new ToolStripMenuItem();
                menu.Name = "入场";
                menu.Text = "入场";
                menu.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(menu);
            }

            if (user.rolePermission.Exists(o => o.menuId == 1025))
            {
                menu = new ToolStripMenuItem();
                menu.Name = "出场";
                menu.Text = "出场";
                menu.Click += ContextMenuStripClick;
                this.dSkinContextMenuStrip1.Items.Add(menu);
            }
            // Volume and reconnect are added whatever the permissions, and they always come last.
            menu = new ToolStripMenuItem();
            menu.Name = "音量调节";
            menu.Text = "音量调节";
            menu.Click += ContextMenuStripClick;
            this.dSkinContextMenuStrip1.Items.Add(menu);

            menu = new ToolStripMenuItem();
            menu.Name = "重连相机";
            menu.Text = "重连相机";
            menu.Click += ContextMenuStripClick;
            this.dSkinContextMenuStrip1.Items.Add(menu);

            #endregion

            // The DorveVan setting forces snapshot mode on. The XingJiang setting forces it off
            // and replaces the grid with a single column of two rows. It also narrows the video
            // side to a quarter of the width plus 100 px and splits the middle panel into three
            // equal group boxes.
            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
            {
                // DorveVan is tested first, so when both settings are 1 only this branch runs and
                // the XingJiang layout is not applied.
                showSnapPanels = true;
            }
            else if (ParkConfig.ParkServer_DingZhi_XingJiangOpen == 1)
            {
                showSnapPanels = false;

                // row becomes 2, so two panels fill the single-column grid before any placeholders
                // are needed. More panels push row below zero, and then no placeholders are added.
                row = 2;
                this.tableLayoutPanel.ColumnCount = 1;
                this.tableLayoutPanel.RowCount = 2;
                // Example: a width of 1200 puts the splitter at 1200 / 4 + 100 = 400.
                this.splitContainer1.SplitterDistance = (this.splitContainer1.Width / 4) + 100;

                // Each box gets a third of the middle panel by integer division: a width of 900
                // gives 300 each, and a width of 901 also gives 300, leaving 1 px.
                groupBox1.Width = this.panel_middle.Width / 3;
                groupBox2.Width = this.panel_middle.Width / 3;
                groupBox3.Width = this.panel_middle.Width / 3;

                // skinTabControl2 gets half the height left after the middle panel: panel_Table
                // 800 and panel_middle 200 give (800 - 200) / 2 = 300.
                skinTabControl2.Height = (this.panel_Table.Height - panel_middle.Height) / 2;
            }
            // Snapshot mode, whether it comes from a small lane count or from DorveVan, resets the
            // slot count to 4 whatever was computed above.
            if (showSnapPanels)
            {
                row = 4;
            }
            #region 初始化

            // videoBy4 is true for every slot count up to 4, including 0. It is passed to the type
            // 1 and default lane panels.
            bool videoBy4 = false;
            if (row <= 4)
            {
                videoBy4 = true;
            }

            // hasCamera turns true at the first lane of type 1 or 2 and stays true. It decides
            // whether lanes of any other type rebuild the shared menu.
            bool hasCamera = false;

            // czs collects one CameraCInfo per lane of a type other than 1, in controlList order,
            // for InItCamera.
            List<CameraCInfo> czs = new List<CameraCInfo>();

            foreach (KeyValuePair<int, ControlInfo> keyValue in controlList)
            {
                // When parkAreasList exists and holds the lane's area, that area's park level is
                // copied into the stored ControlInfo. Otherwise cParkLevel keeps its previous
                // value.
                if (parkAreasList != null && parkAreasList.ContainsKey(keyValue.Value.cParkAreaId))
                {
                    controlList[keyValue.Key].cParkLevel = parkAreasList[keyValue.Value.cParkAreaId].parkLevel;
                }



                // Each lane gets exactly one main panel here, whatever its type. The types differ
                // only in how the panel is set up.
                ViewPanel viewPanel = new ViewPanel(true);
                // controlType picks the panel kind: 1 gives a panel with no camera data and its
                // own small menu, 2 gives a video-only panel with camera data, and any other value
                // gives a full lane panel with camera data and the shared context menu.
                if (keyValue.Value.controlType == 1)
                {
                    // The lane key goes into panelMax.Tag as an int. Extra panels use the strings
                    // "A-" or "B-" followed by the key, and placeholders use 0, so a tag tells
                    // which lane a panel belongs to and what kind of panel it is.
                    viewPanel.panelMax.Tag = keyValue.Key;
                    viewPanel.BackColor = Color.FromArgb(142, 192, 251);
                    viewPanel.Dock = DockStyle.Fill;


                    viewPanel.Btn1Title = "抓拍";
                    viewPanel.Btn1Visible = false;

                    viewPanel.Btn2Title = "开闸";
                    // Only the open gate button can show on this kind of panel, and only with
                    // permission 1022. The snapshot and close buttons stay hidden.
                    viewPanel.Btn2Visible = user.rolePermission.Exists(o => o.menuId == 1022);
                    viewPanel.BtnClick2 = new ViewPanel.MyDelegate(this.Btn2_BtnClick);
                    viewPanel.videoBy4 = videoBy4;

                    viewPanel.Btn3Title = "关闸";
                    viewPanel.Btn3Visible = false;

                    // A type 1 lane gets a menu of its own with only open gate, entry and exit,
                    // so the shared context menu of the camera lanes keeps all its items.
                    ContextMenuStrip laneMenu = new DSkin.Controls.DSkinContextMenuStrip();
                    // The lane's own menu uses the same Opening handler as the shared menu.
                    laneMenu.Opening += this.dSkinContextMenuStrip1_Opening;
                    ToolStripMenuItem addMenu = null;
                    if (user.rolePermission.Exists(o => o.menuId == 1022))
                    {
                        addMenu = new ToolStripMenuItem();
                        addMenu.Name = "开闸";
                        addMenu.Text = "开闸";
                        addMenu.Click += ContextMenuStripClick;
                        laneMenu.Items.Add(addMenu);
                    }

                    if (user.rolePermission.Exists(o => o.menuId == 1024))
                    {
                        addMenu = new ToolStripMenuItem();
                        addMenu.Name = "入场";
                        addMenu.Text = "入场";
                        addMenu.Click += ContextMenuStripClick;
                        laneMenu.Items.Add(addMenu);
                    }

                    if (user.rolePermission.Exists(o => o.menuId == 1025))
                    {
                        addMenu = new ToolStripMenuItem();
                        addMenu.Name = "出场";
                        addMenu.Text = "出场";
                        addMenu.Click += ContextMenuStripClick;
                        laneMenu.Items.Add(addMenu);
                    }

                    viewPanel.PanelViewContextMenuStrip = laneMenu;
                    viewPanel.LabelTitle = keyValue.Value.cName;
                    viewPanel.labelName.Tag = keyValue.Value.cName;
                    // index records the dictionary key on the ControlInfo. keyValue.Value is the
                    // object stored in controlList, so the entry in the dictionary is updated as
                    // well.
                    keyValue.Value.index = keyValue.Key;

                    // A type 1 lane takes one slot and adds nothing to czs.
                    row--;
                    hasCamera = true;
                    this.tableLayoutPanel.Controls.Add(viewPanel);
                }
                else if (keyValue.Value.controlType == 2)
                {
                    viewPanel.panelMax.Tag = keyValue.Key;
                    viewPanel.BackColor = Color.FromArgb(142, 192, 251);
                    viewPanel.Dock = DockStyle.Fill;

                    viewPanel.Btn1Title = "抓拍";
                    viewPanel.Btn1Visible = user.rolePermission.Exists(o => o.menuId == 1021);
                    viewPanel.BtnClick1 = new ViewPanel.MyDelegate(this.Btn1_BtnClick);

                    viewPanel.Btn2Title = "开闸";
                    viewPanel.Btn2Visible = user.rolePermission.Exists(o => o.menuId == 1022);
                    viewPanel.BtnClick2 = new ViewPanel.MyDelegate(this.Btn2_BtnClick);

                    viewPanel.Btn3Title = "关闸";
                    viewPanel.Btn3Visible = user.rolePermission.Exists(o => o.menuId == 1023);
                    viewPanel.BtnClick3 = new ViewPanel.MyDelegate(this.Btn3_BtnClick);
                    viewPanel.panel_ImgClick = new ViewPanel.MyDelegate(this.PanelImg_Click);

                    // A type 2 lane is marked in its title as video only. It gets all three
                    // buttons, each shown by permission, plus the image click handler.
                    viewPanel.LabelTitle = keyValue.Value.cName + "|仅播放视频";
                    viewPanel.labelName.Tag = keyValue.Value.cName;
                    keyValue.Value.index = keyValue.Key;

                    row--;
                    hasCamera = true;

                    // The lane's camera login, model, plate and monitor settings are copied field
                    // by field into a CameraCInfo, which carries the same lane key as index.
                    CameraCInfo cz = new CameraCInfo();
                    cz.index = keyValue.Key;
                    cz.cameraModel = keyValue.Value.cCameraType;
                    cz.CHCNetUserName = keyValue.Value.cCameraUserName;
                    cz.CHCNetPassWord = keyValue.Value.cCameraPassWord;
                    cz.CHCNetPort = keyValue.Value.cCameraPort;
                    // Reading panel_View.Handle creates the panel's native window if it has none
                    // yet, so the handle stored here exists before the panel is placed in the
                    // grid.
                    cz.Handle = viewPanel.panel_View.Handle;
                    cz.IP = keyValue.Value.cCameraIP;
                    cz.controlType = keyValue.Value.controlType;
                    cz.noVideoPlate = keyValue.Value.noVideoPlate;
                    cz.zsc3 = keyValue.Value.zsc3;
                    cz.monitorIP = keyValue.Value.monitorIP;
                    cz.monitorPassWord = keyValue.Value.monitorPassWord;
                    cz.monitorPort = keyValue.Value.monitorPort;
                    cz.monitorUserName = keyValue.Value.monitorUserName;
                    this.tableLayoutPanel.Controls.Add(viewPanel);

                    // This is the same four-field test used for the count at the top, so every
                    // monitoring panel added here was already counted as a slot.
                    if (!string.IsNullOrEmpty(cz.monitorIP)
                        && !string.IsNullOrEmpty(cz.monitorPassWord)
                        && !string.IsNullOrEmpty(cz.monitorUserName)
                        && cz.monitorPort > 0)
                    {
                        ViewPanel viewPanel2 = new ViewPanel();

                        // For a type 2 lane the monitoring panel is tagged "A-" plus the key, and
                        // its image area is hidden.
                        viewPanel2.panelMax.Tag = "A-" + keyValue.Key;
                        viewPanel2.BackColor = Color.FromArgb(142, 192, 251);
                        viewPanel2.Dock = DockStyle.Fill;

                        viewPanel2.Btn1Visible = false;

                        viewPanel2.Btn2Visible = false;

                        viewPanel2.Btn3Visible = false;
                        // Handle2 carries the monitoring panel's window handle alongside the
                        // lane's own Handle.
                        cz.Handle2 = viewPanel2.panel_View.Handle;
                        viewPanel2.LabelTitle = keyValue.Value.cName + "-通道监控视频";
                        viewPanel2.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                        viewPanel2.PanelViewContextMenuStrip = null;
                        viewPanel2.panel_Img.Visible = false;
                        // The monitoring panel takes one more slot.
                        row--;

                        this.tableLayoutPanel.Controls.Add(viewPanel2);
                        // A monitoring panel already fills the second slot, so snapshot mode turns
                        // off unless DorveVan forces it.
                        if (showSnapPanels && ParkConfig.ParkServer_DingZhi_DorveVanOpen == 0)
                        {
                            showSnapPanels = false;
                        }
                    }


                    // The camera entry is added after the monitoring step, so Handle2 is already
                    // filled in when the entry reaches InItCamera.
                    czs.Add(cz);
                }
                else
                {
                    #region
                    // Once a lane of type 1 or 2 has been seen, the shared menu is built again
                    // with the full permission set, including reconnect.
                    if (hasCamera)
                    {
                        // Clearing before refilling stops the shared menu from gaining duplicate
                        // items each time another lane of this kind is reached. The items added
                        // are the same as in the first build above.
                        this.dSkinContextMenuStrip1.Items.Clear();
                        menu = null;
                        if (user.rolePermission.Exists(o => o.menuId == 1026))
                        {
                            menu = new ToolStripMenuItem();
                            menu.Name = "开启车队";
                            menu.Text = "开启车队";
                            menu.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(menu);
                        }

                        if (user.rolePermission.Exists(o => o.menuId == 1027))
                        {
                            menu = new ToolStripMenuItem();
                            menu.Name = "关闭车队";
                            menu.Text = "关闭车队";
                            menu.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(menu);
                        }


                        if (user.rolePermission.Exists(o => o.menuId == 1022))
                        {
                            menu = new ToolStripMenuItem();
                            menu.Name = "开闸";
                            menu.Text = "开闸";
                            menu.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(menu);
                        }

                        if (user.rolePermission.Exists(o => o.menuId == 1023))
                        {
                            menu = new ToolStripMenuItem();
                            menu.Name = "关闸";
                            menu.Text = "关闸";
                            menu.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(menu);
                        }

                        if (user.rolePermission.Exists(o => o.menuId == 1021))
                        {
                            menu = new ToolStripMenuItem();
                            menu.Name = "抓拍";
                            menu.Text = "抓拍";
                            menu.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(menu);
                        }

                        if (user.rolePermission.Exists(o => o.menuId == 1024))
                        {
                            menu = new ToolStripMenuItem();
                            menu.Name = "入场";
                            menu.Text = "入场";
                            menu.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(menu);
                        }

                        if (user.rolePermission.Exists(o => o.menuId == 1025))
                        {
                            menu = new ToolStripMenuItem();
                            menu.Name = "出场";
                            menu.Text = "出场";
                            menu.Click += ContextMenuStripClick;
                            this.dSkinContextMenuStrip1.Items.Add(menu);
                        }
                        menu = new ToolStripMenuItem();
                        menu.Name = "音量调节";
                        menu.Text = "音量调节";
                        menu.Click += ContextMenuStripClick;
                        this.dSkinContextMenuStrip1.Items.Add(menu);

                        menu = new ToolStripMenuItem();
                        menu.Name = "重连相机";
                        menu.Text = "重连相机";
                        menu.Click += ContextMenuStripClick;
                        this.dSkinContextMenuStrip1.Items.Add(menu);
                    }
                    #endregion
                    viewPanel.panelMax.Tag = keyValue.Key;
                    viewPanel.BackColor = Color.FromArgb(142, 192, 251);
                    viewPanel.Dock = DockStyle.Fill;

                    viewPanel.Btn1Title = "抓拍";
                    viewPanel.Btn1Visible = user.rolePermission.Exists(o => o.menuId == 1021);
                    viewPanel.BtnClick1 = new ViewPanel.MyDelegate(this.Btn1_BtnClick);

                    viewPanel.Btn2Title = "开闸";
                    viewPanel.Btn2Visible = user.rolePermission.Exists(o => o.menuId == 1022);
                    viewPanel.BtnClick2 = new ViewPanel.MyDelegate(this.Btn2_BtnClick);
                    viewPanel.videoBy4 = videoBy4;

                    viewPanel.Btn3Title = "关闸";
                    viewPanel.Btn3Visible = user.rolePermission.Exists(o => o.menuId == 1023);
                    viewPanel.BtnClick3 = new ViewPanel.MyDelegate(this.Btn3_BtnClick);
                    viewPanel.panel_ImgClick = new ViewPanel.MyDelegate(this.PanelImg_Click);

                    viewPanel.LabelTitle = keyValue.Value.cName;
                    viewPanel.labelName.Tag = keyValue.Value.cName;
                    // Every lane of the default kind shares this one menu object, so a change to
                    // its items shows on all of those panels.
                    viewPanel.PanelViewContextMenuStrip = this.dSkinContextMenuStrip1;
                    keyValue.Value.index = keyValue.Key;

                    // The lane panel takes its slot before the optional monitoring panel takes a
                    // second one, which matches the two counts made at the top.
                    row--;

                    #region

                    CameraCInfo cz = new CameraCInfo();
                    cz.index = keyValue.Key;
                    cz.cameraModel = keyValue.Value.cCameraType;
                    cz.CHCNetUserName = keyValue.Value.cCameraUserName;
                    cz.CHCNetPassWord = keyValue.Value.cCameraPassWord;
                    cz.CHCNetPort = keyValue.Value.cCameraPort;
                    // As for type 2 lanes, reading Handle creates the view's window if it does not
                    // exist yet.
                    cz.Handle = viewPanel.panel_View.Handle;
                    cz.IP = keyValue.Value.cCameraIP;
                    cz.controlType = keyValue.Value.controlType;
                    cz.noVideoPlate = keyValue.Value.noVideoPlate;
                    cz.zsc3 = keyValue.Value.zsc3;
                    cz.monitorIP = keyValue.Value.monitorIP;
                    cz.monitorPassWord = keyValue.Value.monitorPassWord;
                    cz.monitorPort = keyValue.Value.monitorPort;
                    cz.monitorUserName = keyValue.Value.monitorUserName;
                    this.tableLayoutPanel.Controls.Add(viewPanel);
                    #endregion
                    if (!string.IsNullOrEmpty(cz.monitorIP)
                        && !string.IsNullOrEmpty(cz.monitorPassWord)
                        && !string.IsNullOrEmpty(cz.monitorUserName)
                        && cz.monitorPort > 0)
                    {
                        ViewPanel viewPanel2 = new ViewPanel();

                        // Unlike the type 2 case, this monitoring panel is tagged "B-" plus the
                        // key, shows its image area and gets the image click handler.
                        viewPanel2.panelMax.Tag = "B-" + keyValue.Key;
                        viewPanel2.BackColor = Color.FromArgb(142, 192, 251);
                        viewPanel2.Dock = DockStyle.Fill;

                        viewPanel2.Btn1Visible = false;

                        viewPanel2.Btn2Visible = false;

                        viewPanel2.Btn3Visible = false;
                        cz.Handle2 = viewPanel2.panel_View.Handle;
                        viewPanel2.LabelTitle = keyValue.Value.cName + "-通道监控视频";
                        viewPanel2.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                        viewPanel2.PanelViewContextMenuStrip = null;
                        viewPanel2.panel_Img.Visible = true;
                        viewPanel2.panel_ImgClick = new ViewPanel.MyDelegate(this.PanelImg_Click);
                        row--;
                        this.tableLayoutPanel.Controls.Add(viewPanel2);
                        // Here snapshot mode is kept if DorveVan or JieKou26 is on. In those
                        // setups the snapshot panels are added after the monitoring panel.
                        if (showSnapPanels && (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 0 && ParkConfig.ParkServer_DingZhi_JieKou26_Open == 0))
                        {
                            showSnapPanels = false;
                        }
                    }

                    // As with type 2 lanes, the entry is added only after Handle2 may have been
                    // set.
                    czs.Add(cz);
                }
            }
            // In snapshot mode each lane in controlList gets a photo panel tagged "A-" plus its
            // key. This includes type 1 lanes, which have no camera. With DorveVan or JieKou26 on,
            // each lane also gets a second roof or body camera photo panel tagged "B-".
            if (showSnapPanels)
            {
                // Example with one default lane, no monitor and neither setting on: the count of 1
                // gives row 2 and snapshot mode raises it to 4. The lane panel leaves 3, its photo
                // panel leaves 2, and two placeholders follow.
                foreach (KeyValuePair<int, ControlInfo> keyValue in controlList)
                {
                    // Every photo panel takes a slot, so row can drop below zero here. A negative
                    // row adds no placeholders.
                    row--;
                    ViewPanel viewPanel = new ViewPanel();
                    viewPanel.panelMax.Tag = "A-" + keyValue.Key;
                    viewPanel.BackColor = Color.FromArgb(142, 192, 251);
                    viewPanel.Dock = DockStyle.Fill;

                    viewPanel.Btn1Visible = false;

                    viewPanel.Btn2Visible = false;

                    viewPanel.Btn3Visible = false;

                    viewPanel.LabelTitle = keyValue.Value.cName + "-抓拍照片";
                    viewPanel.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                    viewPanel.PanelViewContextMenuStrip = null;
                    viewPanel.panel_Img.Visible = false;

                    this.tableLayoutPanel.Controls.Add(viewPanel);
                    // DorveVan is tested first, so when both settings are on, the lane's second
                    // photo panel is the roof camera one.
                    if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
                    {
                        row--;
                        viewPanel = new ViewPanel();
                        viewPanel.panelMax.Tag = "B-" + keyValue.Key;
                        viewPanel.BackColor = Color.FromArgb(142, 192, 251);
                        viewPanel.Dock = DockStyle.Fill;

                        viewPanel.Btn1Visible = false;

                        viewPanel.Btn2Visible = false;

                        viewPanel.Btn3Visible = false;

                        viewPanel.LabelTitle = "车顶相机-抓拍照片";
                        viewPanel.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                        viewPanel.PanelViewContextMenuStrip = null;
                        viewPanel.panel_Img.Visible = false;

                        this.tableLayoutPanel.Controls.Add(viewPanel);
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1)
                    {
                        row--;
                        viewPanel = new ViewPanel();
                        viewPanel.panelMax.Tag = "B-" + keyValue.Key;
                        viewPanel.BackColor = Color.FromArgb(142, 192, 251);
                        viewPanel.Dock = DockStyle.Fill;

                        viewPanel.Btn1Visible = false;

                        viewPanel.Btn2Visible = false;

                        viewPanel.Btn3Visible = false;

                        viewPanel.LabelTitle = "车身相机-抓拍照片";
                        viewPanel.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
                        viewPanel.PanelViewContextMenuStrip = null;
                        viewPanel.panel_Img.Visible = false;

                        this.tableLayoutPanel.Controls.Add(viewPanel);
                    }
                }
            }
            // Leftover slots get placeholder panels. Example: three default lanes with no monitors
            // and snapshot mode off give a count of 3 and 4 slots. The three lane panels leave 1,
            // so one "无通道" panel completes the 2x2 grid.
            if (row > 0)
            {
                for (int j = 0; j < row; j++)
                {
                    ViewPanel viewPanel2 = new ViewPanel();
                    // Tag 0 marks a placeholder, which has no buttons, no menu and a hidden image
                    // area.
                    viewPanel2.panelMax.Tag = 0;
                    viewPanel2.BackColor = Color.FromArgb(142, 192, 251);
                    viewPanel2.Dock = DockStyle.Fill;

                    viewPanel2.Btn1Visible = false;

                    viewPanel2.Btn2Visible = false;

                    viewPanel2.Btn3Visible = false;

                    viewPanel2.LabelTitle = "无通道";
                    viewPanel2.PanelViewContextMenuStrip = null;
                    viewPanel2.panel_Img.Visible = false;


                    this.tableLayoutPanel.Controls.Add(viewPanel2);
                }
            }

            // InItCamera receives the list only after every panel, including the monitoring
            // panels, has been created and added to the grid.
            InItCamera(czs);
            #endregion
        }

        /// <summary>
        /// 初始化主界面按钮
        /// </summary>
        private void InItTopBtn()
        {
            // With JieKou49 on, btnNames is replaced by a fixed list of ten names before any
            // button is built. Otherwise the existing array is used as it stands.
            if (ParkConfig.ParkServer_DingZhi_JieKou49_Open == 1)
            {
                btnNames = new string[] { "手工入场", "手工出场", "超时车辆", "内部车辆", "车牌下载", "场内车辆", "进出记录", "系统注册", "交班操作", "退出系统" };
            }
            // The loop runs from last to first because WinForms docks the last added control
            // first, which puts it at the top. Going backwards leaves btnNames[0] at the top and
            // the buttons in array order.
            for (int i = btnNames.Length - 1; i >= 0; i--)
            {
                MyLargeBtn2 tempBtn = new MyLargeBtn2();

                tempBtn.BackColor = Color.Transparent;
                tempBtn.BtnTitle = btnNames[i];
                tempBtn.BtnTag = btnNames[i];
                tempBtn.Dock = System.Windows.Forms.DockStyle.Top;
                // Name and TabIndex use the array position, so tab order follows btnNames even
                // though the buttons are added in reverse.
                tempBtn.Name = "myLargeBtn_" + i;
                tempBtn.Size = new System.Drawing.Size(125, 90);
                tempBtn.TabIndex = i;
                // Detaching first leaves exactly one subscription of the handler on the button.
                tempBtn.BtnClick -= this.myLargeBtn_headBtnClick;
                tempBtn.BtnClick += this.myLargeBtn_headBtnClick;
                // Names with no case here, such as 系统注册, 交班操作 and 退出系统, keep the button's default
                // Enabled state. 超时车辆 and 场内车辆 both depend on menuId 1002, and 月租车辆 and 内部车辆 share
                // 1004.
                switch (btnNames[i])
                {
                    case "超时车辆":
                        tempBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1002);
                        break;
                    case "场内车辆":
                        tempBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1002);
                        break;
                    case "进出记录":
                        tempBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1003);
                        break;
                    case "月租车辆":
                    case "内部车辆":
                        tempBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1004);
                        break;
                    case "手工入场":
                        tempBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1005);
                        break;
                    case "手工出场":
                        tempBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1006);
                        break;
                    case "车牌下载":
                        tempBtn.Enabled = user.rolePermission.Exists(o => o.menuId == 1031);
                        break;
                }
                // Each button is added to panel_leftBtns as soon as it is built.
                this.panel_leftBtns.Controls.Add(tempBtn);
            }
            //超宽时屏蔽滚动条
            if (IsVerticalScrollBarVisible(this.panel_leftBtns))
            {
                // This runs only when panel_leftBtns already has a handle and shows its vertical
                // bar. In that case panel7 narrows to 5 px and panel6 is hidden.
                this.panel7.Width = 5;
                this.panel6.Visible = false;
            }
        }

        #endregion

    }
}
