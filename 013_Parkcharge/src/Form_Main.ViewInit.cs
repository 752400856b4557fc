/*
 * Builds the main form's lane grid and left button column, and handles the clock tick and a
 * panel's first button. InItView counts the lanes plus the lanes with complete monitor credentials
 * and picks a grid size from that count. It then rebuilds the shared context menu from the user's
 * role permissions and fills the grid: one ViewPanel per lane, a monitor panel where configured,
 * optional snapshot panels, and '无通道' placeholders for the cells left over. A single counter,
 * types, tracks free cells through all of these steps. Camera lanes are collected as CameraCInfo
 * entries carrying panel window handles and are handed to InItCamera at the end, while InItTopBtn
 * creates the large left-hand buttons from btnNames and enables them by permission.
 */
using CCWin.SkinControl;
using DSkin;
using Park_cameraSDK;
using Park_charge.Quartz;
using Park_charge_dao;
using Park_common;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.control;
using Park_LargeBtn;
using Park_manage_dao;
using Park_ViewPanel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Park_charge
{
	public partial class Form_Main : Form
	{
		internal static bool IsVerticalScrollBarVisible(Control ctrl)
		{
			// Before the window handle exists the result is false whatever the content, so callers
			// only get a real answer after the control has been created.
			if (!ctrl.IsHandleCreated) return false;
			// The vertical scroll bar shows when the WS_VSCROLL style bit is set on the window;
			// VerticalScroll.Visible reads that state without user32, which Mono does not have.
			return ctrl is ScrollableControl && ((ScrollableControl)ctrl).VerticalScroll.Visible;
		}

		/// <summary>
		/// Rebuilds the whole lane view on each call: the grid is cleared first, so a second call
		/// replaces all panels instead of appending. Reads controlList, parkAreasList, user and the
		/// ParkConfig flags, and writes showSnapPanels and the index and cParkLevel of the lane
		/// entries.
		/// </summary>
		private void InItView()
		{
			//清空画面
			this.tableLayoutPanel.Controls.Clear();

			// types starts as the grid's cell count and is decremented once for each panel added;
			// whatever is still positive at the end becomes placeholder panels.
			int types = 0;
			//判断窗体最大摄像机数量
			int controlLong = controlList.Count;
			foreach (KeyValuePair<int, ControlInfo> kv in controlList)
			{
				if (!string.IsNullOrEmpty(kv.Value.monitorIP)
						&& !string.IsNullOrEmpty(kv.Value.monitorPassWord)
						&& !string.IsNullOrEmpty(kv.Value.monitorUserName)
						&& kv.Value.monitorPort > 0)
				{
					controlLong++;
				}

			}
			// The count is rounded up to the next grid size of 0, 2, 4, 6, 9, 12 or 16 cells, and
			// anything above 16 stays at 16. Example: 5 gives 6, and 10 gives 12.
			if (controlLong == 0)
			{
				types = 0;
			}
			else if (controlLong <= 2)
			{
				types = 2;
				// With at most two panels, showSnapPanels turns on the extra snapshot-photo panels added
				// after the lane loop.
				showSnapPanels = true;
			}
			else if (controlLong > 2 && controlLong <= 4)
			{
				types = 4;
			}
			else if (controlLong > 4 && controlLong <= 6)
			{
				types = 6;
			}
			else if (controlLong > 6 && controlLong <= 9)
			{
				types = 9;
			}
			else if (controlLong > 9 && controlLong <= 12)
			{
				types = 12;
			}
			else if (controlLong > 12 && controlLong <= 16)
			{
				types = 16;
			}
			else if (controlLong > 16)
			{
				types = 16;
			}
			// Each size sets columns × rows to hold at least that many cells. SplitterDistance
			// uses integer division, so a 1000-pixel width gives 1000/5*3 = 600 for most sizes and
			// 1000/3*2 = 666 for 16. With zero lanes the grid is 1×1 and the splitter is left
			// unchanged.
			switch (types)
			{
				case 2:
					// Two panels still use a 2×2 grid, because showSnapPanels later fills the spare cells
					// with snapshot panels.
					this.tableLayoutPanel.ColumnCount = 2;
					this.tableLayoutPanel.RowCount = 2;
					splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
					break;
				case 4:
					this.tableLayoutPanel.ColumnCount = 2;
					this.tableLayoutPanel.RowCount = 2;
					splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
					break;
				case 6:
					this.tableLayoutPanel.ColumnCount = 3;
					this.tableLayoutPanel.RowCount = 2;
					splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
					break;
				case 9:
					this.tableLayoutPanel.ColumnCount = 3;
					this.tableLayoutPanel.RowCount = 3;
					splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
					break;
				case 12:
					this.tableLayoutPanel.ColumnCount = 3;
					this.tableLayoutPanel.RowCount = 4;
					splitContainer1.SplitterDistance = splitContainer1.Width / 5 * 3;
					break;
				case 16:
					this.tableLayoutPanel.ColumnCount = 4;
					this.tableLayoutPanel.RowCount = 4;
					splitContainer1.SplitterDistance = splitContainer1.Width / 3 * 2;
					break;
				default:
					this.tableLayoutPanel.ColumnCount = 1;
					this.tableLayoutPanel.RowCount = 1;
					break;
			}

			InItUISize();


			// The shared menu is cleared before rebuilding, so repeated calls do not duplicate
			// items. Each item's Name equals its Text, all items share ContextMenuStripClick, and
			// each permission item is added only when the user's role holds the matching menuId.
			this.dSkinContextMenuStrip1.Items.Clear();
			ToolStripMenuItem menuItem = null;


			if (user.rolePermission.Exists(o => o.menuId == 1026))
			{
				menuItem = new ToolStripMenuItem();
				menuItem.Name = "开启车队";
				menuItem.Text = "开启车队";
				menuItem.Click += this.ContextMenuStripClick;
				dSkinContextMenuStrip1.Items.Add(menuItem);
			}
			if (user.rolePermission.Exists(o => o.menuId == 1027))
			{
				menuItem = new ToolStripMenuItem();
				menuItem.Name = "关闭车队";
				menuItem.Text = "关闭车队";
				menuItem.Click += this.ContextMenuStripClick;
				dSkinContextMenuStrip1.Items.Add(menuItem);
			}
			if (user.rolePermission.Exists(o => o.menuId == 1022))
			{
				menuItem = new ToolStripMenuItem();
				menuItem.Name = "开闸";
				menuItem.Text = "开闸";
				menuItem.Click += this.ContextMenuStripClick;
				dSkinContextMenuStrip1.Items.Add(menuItem);
			}
			if (user.rolePermission.Exists(o => o.menuId == 1023))
			{
				menuItem = new ToolStripMenuItem();
				menuItem.Name = "关闸";
				menuItem.Text = "关闸";
				menuItem.Click += this.ContextMenuStripClick;
				dSkinContextMenuStrip1.Items.Add(menuItem);
			}
			if (user.rolePermission.Exists(o => o.menuId == 1021))
			{
				menuItem = new ToolStripMenuItem();
				menuItem.Name = "抓拍";
				menuItem.Text = "抓拍";
				menuItem.Click += this.ContextMenuStripClick;
				dSkinContextMenuStrip1.Items.Add(menuItem);
			}
			if (user.rolePermission.Exists(o => o.menuId == 1024))
			{
				menuItem = new ToolStripMenuItem();
				menuItem.Name = "入场";
				menuItem.Text = "入场";
				menuItem.Click += this.ContextMenuStripClick;
				dSkinContextMenuStrip1.Items.Add(menuItem);
			}

			if (user.rolePermission.Exists(o => o.menuId == 1025))
			{
				menuItem = new ToolStripMenuItem();
				menuItem.Name = "出场";
				menuItem.Text = "出场";
				menuItem.Click += this.ContextMenuStripClick;
				dSkinContextMenuStrip1.Items.Add(menuItem);
			}

			// The volume and reconnect items are added for every user, with no permission check.
			menuItem = new ToolStripMenuItem();
			menuItem.Name = "音量调节";
			menuItem.Text = "音量调节";
			menuItem.Click += this.ContextMenuStripClick;
			dSkinContextMenuStrip1.Items.Add(menuItem);

			menuItem = new ToolStripMenuItem();
			menuItem.Name = "重连相机";
			menuItem.Text = "重连相机";
			menuItem.Click += this.ContextMenuStripClick;
			dSkinContextMenuStrip1.Items.Add(menuItem);

			// When DorveVanOpen is on, the snapshot panels are always added, whatever the camera
			// count.
			if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1) { showSnapPanels = true; }

			// Of the grid sizes above, only 2 falls in this range. With zero lanes types stays 0
			// and nothing is raised.
			if (showSnapPanels && types > 0 && types < 4)
			{
				// Snapshot mode fills the spare cells of the 2×2 grid used for two panels.
				types = 4;
			}

			// is4 is true for grids of four cells or fewer, including the empty case. It is passed
			// to videoBy4 on type 1 lanes and on full camera lanes; type 2 panels do not set it.
			bool is4 = false;
			if (types <= 4)
			{
				is4 = true;
			}


			//生成监控摄像机
			bool menuFirst = false;
			// infos gets one CameraCInfo per type 2 lane or full camera lane. Type 1 lanes add
			// none, so InItCamera never receives an entry for them.
			List<CameraCInfo> infos = new List<CameraCInfo>();
			foreach (KeyValuePair<int, ControlInfo> kv in controlList)
			{
				// The lane's park level is copied from its area only when parkAreasList holds that
				// area id; otherwise cParkLevel keeps whatever value it had.
				if (parkAreasList != null && parkAreasList.ContainsKey(kv.Value.cParkAreaId))
				{
					controlList[kv.Key].cParkLevel = parkAreasList[kv.Value.cParkAreaId].parkLevel;
				}

				ViewPanel myPanel = new ViewPanel();

				// controlType picks the layout. Type 1 shows only the open-gate button and creates
				// no CameraCInfo. Type 2 adds video but no lane context menu. Any other value
				// builds a full camera lane on the shared menu.
				if (kv.Value.controlType == 1)
				{
					myPanel.panelMax.Tag = kv.Key;
					myPanel.BackColor = Color.FromArgb(142, 192, 251);
					myPanel.Dock = DockStyle.Fill;
					myPanel.Btn1Title = "抓拍";
					myPanel.Btn1Visible = false;
					myPanel.Btn2Title = "开闸";
					myPanel.Btn2Visible = user.rolePermission.Exists(o => o.menuId == 1022);
					myPanel.BtnClick2 = this.Btn2_BtnClick;
					myPanel.videoBy4 = is4;
					myPanel.Btn3Title = "关闸";
					myPanel.Btn3Visible = false;
					// A type 1 lane gets a menu of its own with gate, entry and exit only, so the
					// shared dSkinContextMenuStrip1 of the camera lanes keeps all its items.
					ContextMenuStrip laneMenu = new DSkin.Controls.DSkinContextMenuStrip();
					// The per-lane menu still shares the Opening handler and ContextMenuStripClick
					// with the main menu.
					laneMenu.Opening += this.dSkinContextMenuStrip1_Opening;
					ToolStripMenuItem menuItem2 = null;
					if (user.rolePermission.Exists(o => o.menuId == 1022))
					{
						menuItem2 = new ToolStripMenuItem();
						menuItem2.Name = "开闸";
						menuItem2.Text = "开闸";
						menuItem2.Click += this.ContextMenuStripClick;
						laneMenu.Items.Add(menuItem2);
					}

					if (user.rolePermission.Exists(o => o.menuId == 1024))
					{
						menuItem2 = new ToolStripMenuItem();
						menuItem2.Name = "入场";
						menuItem2.Text = "入场";
						menuItem2.Click += this.ContextMenuStripClick;
						laneMenu.Items.Add(menuItem2);
					}
					if (user.rolePermission.Exists(o => o.menuId == 1025))
					{
						menuItem2 = new ToolStripMenuItem();
						menuItem2.Name = "出场";
						menuItem2.Text = "出场";
						menuItem2.Click += this.ContextMenuStripClick;
						laneMenu.Items.Add(menuItem2);
					}

					myPanel.PanelViewContextMenuStrip = laneMenu;
					myPanel.LabelTitle = kv.Value.cName;
					myPanel.labelName.Tag = kv.Value.cName;

					// index mirrors the dictionary key, the same value stored in panelMax.Tag.
					controlList[kv.Key].index = kv.Key;

					// Consumes the grid cell this panel takes. A type 1 lane with monitor
					// credentials was counted twice in controlLong but adds no monitor panel, so
					// its second cell is left for the placeholder loop.
					types--;
					menuFirst = true;
					this.tableLayoutPanel.Controls.Add(myPanel);
				}
				else if (kv.Value.controlType == 2)
				{
					// Type 2 sets no PanelViewContextMenuStrip and no videoBy4, and its three
					// buttons follow the same permissions as a full camera lane.
					myPanel.panelMax.Tag = kv.Key;
					myPanel.BackColor = Color.FromArgb(142, 192, 251);
					myPanel.Dock = DockStyle.Fill;
					myPanel.Btn1Title = "抓拍";
					myPanel.Btn1Visible = user.rolePermission.Exists(o => o.menuId == 1021);
					myPanel.BtnClick1 = this.Btn1_BtnClick;
					myPanel.Btn2Title = "开闸";
					myPanel.Btn2Visible = user.rolePermission.Exists(o => o.menuId == 1022);
					myPanel.BtnClick2 = this.Btn2_BtnClick;
					myPanel.Btn3Title = "关闸";
					myPanel.Btn3Visible = user.rolePermission.Exists(o => o.menuId == 1023);
					myPanel.BtnClick3 = this.Btn3_BtnClick;
					myPanel.panel_ImgClick = this.PanelImg_Click;
					myPanel.LabelTitle = kv.Value.cName + "|仅播放视频";
					myPanel.labelName.Tag = kv.Value.cName;
					controlList[kv.Key].index = kv.Key;

					types--;
					menuFirst = true;
					// entity3 carries the camera login, the monitor login and the panel_View
					// window handle. Reading Handle creates the handle if it does not exist yet,
					// so it is available before the panel is added to the grid.
					CameraCInfo entity3 = new CameraCInfo();
					entity3.index = kv.Key;
					entity3.cameraModel = kv.Value.cCameraType;
					entity3.CHCNetUserName = kv.Value.cCameraUserName;
					entity3.CHCNetPassWord = kv.Value.cCameraPassWord;
					entity3.CHCNetPort = kv.Value.cCameraPort;
					entity3.Handle = myPanel.panel_View.Handle;
					entity3.IP = kv.Value.cCameraIP;
					entity3.controlType = kv.Value.controlType;
					entity3.noVideoPlate = kv.Value.noVideoPlate;
					entity3.zsc3 = kv.Value.zsc3;

					entity3.monitorIP = kv.Value.monitorIP;
					entity3.monitorPassWord = kv.Value.monitorPassWord;
					entity3.monitorPort = kv.Value.monitorPort;
					entity3.monitorUserName = kv.Value.monitorUserName;
					this.tableLayoutPanel.Controls.Add(myPanel);

					// This is the same four-field test as the initial count, so the monitor
					// panel's cell is already included in the grid size.
					if (!string.IsNullOrEmpty(entity3.monitorIP)
							&& !string.IsNullOrEmpty(entity3.monitorPassWord)
							&& !string.IsNullOrEmpty(entity3.monitorUserName)
							&& entity3.monitorPort > 0)
					{
						ViewPanel myPanel2 = new ViewPanel();
						// "A-" plus the key separates this monitor panel from the lane panel,
						// whose Tag is the bare integer key.
						myPanel2.panelMax.Tag = "A-" + kv.Key;
						myPanel2.BackColor = Color.FromArgb(142, 192, 251);
						myPanel2.Dock = DockStyle.Fill;
						myPanel2.Btn1Visible = false;
						myPanel2.Btn2Visible = false;
						myPanel2.Btn3Visible = false;
						// Handle2 sends the monitor video to this second panel's view.
						entity3.Handle2 = myPanel2.panel_View.Handle;
						myPanel2.Tag = "jianKong";
						myPanel2.LabelTitle = kv.Value.cName + "-通道监控视频";
						myPanel2.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
						myPanel2.PanelViewContextMenuStrip = null;
						myPanel2.panel_Img.Visible = false;

						types--;
						this.tableLayoutPanel.Controls.Add(myPanel2);

						// A monitor panel uses the cell that the snapshot panels would need, so
						// snapshot mode is dropped unless DorveVanOpen forces it.
						if (showSnapPanels && ParkConfig.ParkServer_DingZhi_DorveVanOpen == 0)
						{
							showSnapPanels = false;
						}
					}


					// The entry is added whether or not a monitor panel was created.
					infos.Add(entity3);
				}
				else
				{
					// menuFirst is set once an earlier lane of type 1 or 2 has been laid out. In
					// that case the full menu is built again before this lane uses it.
					if (menuFirst)
					{
						// menuFirst is never reset, so once it is set every later camera lane
						// rebuilds the shared menu. All panels using dSkinContextMenuStrip1 hold
						// the same instance, so they all see the rebuilt items.
						this.dSkinContextMenuStrip1.Items.Clear();
						menuItem = null;


						if (user.rolePermission.Exists(o => o.menuId == 1026))
						{
							menuItem = new ToolStripMenuItem();
							menuItem.Name = "开启车队";
							menuItem.Text = "开启车队";
							menuItem.Click += this.ContextMenuStripClick;
							dSkinContextMenuStrip1.Items.Add(menuItem);
						}
						if (user.rolePermission.Exists(o => o.menuId == 1027))
						{
							menuItem = new ToolStripMenuItem();
							menuItem.Name = "关闭车队";
							menuItem.Text = "关闭车队";
							menuItem.Click += this.ContextMenuStripClick;
							dSkinContextMenuStrip1.Items.Add(menuItem);
						}

						if (user.rolePermission.Exists(o => o.menuId == 1022))
						{
							menuItem = new ToolStripMenuItem();
							menuItem.Name = "开闸";
							menuItem.Text = "开闸";
							menuItem.Click += this.ContextMenuStripClick;
							dSkinContextMenuStrip1.Items.Add(menuItem);
						}
						if (user.rolePermission.Exists(o => o.menuId == 1023))
						{
							menuItem = new ToolStripMenuItem();
							menuItem.Name = "关闸";
							menuItem.Text = "关闸";
							menuItem.Click += this.ContextMenuStripClick;
							dSkinContextMenuStrip1.Items.Add(menuItem);
						}

						if (user.rolePermission.Exists(o => o.menuId == 1021))
						{
							menuItem = new ToolStripMenuItem();
							menuItem.Name = "抓拍";
							menuItem.Text = "抓拍";
							menuItem.Click += this.ContextMenuStripClick;
							dSkinContextMenuStrip1.Items.Add(menuItem);
						}

						if (user.rolePermission.Exists(o => o.menuId == 1024))
						{
							menuItem = new ToolStripMenuItem();
							menuItem.Name = "入场";
							menuItem.Text = "入场";
							menuItem.Click += this.ContextMenuStripClick;
							dSkinContextMenuStrip1.Items.Add(menuItem);
						}

						if (user.rolePermission.Exists(o => o.menuId == 1025))
						{
							menuItem = new ToolStripMenuItem();
							menuItem.Name = "出场";
							menuItem.Text = "出场";
							menuItem.Click += this.ContextMenuStripClick;
							dSkinContextMenuStrip1.Items.Add(menuItem);
						}

						menuItem = new ToolStripMenuItem();
						menuItem.Name = "音量调节";
						menuItem.Text = "音量调节";
						menuItem.Click += this.ContextMenuStripClick;
						dSkinContextMenuStrip1.Items.Add(menuItem);

						menuItem = new ToolStripMenuItem();
						menuItem.Name = "重连相机";
						menuItem.Text = "重连相机";
						menuItem.Click += this.ContextMenuStripClick;
						dSkinContextMenuStrip1.Items.Add(menuItem);
					}

					// A full camera lane shows all three buttons by permission, gets videoBy4 and
					// uses the shared menu instance.
					myPanel.panelMax.Tag = kv.Key;
					myPanel.BackColor = Color.FromArgb(142, 192, 251);
					myPanel.Dock = DockStyle.Fill;
					myPanel.Btn1Title = "抓拍";
					myPanel.Btn1Visible = user.rolePermission.Exists(o => o.menuId == 1021);
					myPanel.BtnClick1 = this.Btn1_BtnClick;
					myPanel.Btn2Title = "开闸";
					myPanel.Btn2Visible = user.rolePermission.Exists(o => o.menuId == 1022);
					myPanel.BtnClick2 = this.Btn2_BtnClick;
					myPanel.videoBy4 = is4;
					myPanel.Btn3Title = "关闸";
					myPanel.Btn3Visible = user.rolePermission.Exists(o => o.menuId == 1023);
					myPanel.BtnClick3 = this.Btn3_BtnClick;
					myPanel.panel_ImgClick = this.PanelImg_Click;
					myPanel.LabelTitle = kv.Value.cName;
					myPanel.labelName.Tag = kv.Value.cName;
					myPanel.PanelViewContextMenuStrip = this.dSkinContextMenuStrip1;
					controlList[kv.Key].index = kv.Key;
					types--;

					CameraCInfo entity3 = new CameraCInfo();
					entity3.index = kv.Key;
					entity3.cameraModel = kv.Value.cCameraType;
					entity3.CHCNetUserName = kv.Value.cCameraUserName;
					entity3.CHCNetPassWord = kv.Value.cCameraPassWord;
					entity3.CHCNetPort = kv.Value.cCameraPort;
					entity3.Handle = myPanel.panel_View.Handle;
					entity3.IP = kv.Value.cCameraIP;
					entity3.controlType = kv.Value.controlType;
					entity3.noVideoPlate = kv.Value.noVideoPlate;
					entity3.zsc3 = kv.Value.zsc3;

					entity3.monitorIP = kv.Value.monitorIP;
					entity3.monitorPassWord = kv.Value.monitorPassWord;
					entity3.monitorPort = kv.Value.monitorPort;
					entity3.monitorUserName = kv.Value.monitorUserName;
					this.tableLayoutPanel.Controls.Add(myPanel);

					if (!string.IsNullOrEmpty(entity3.monitorIP)
							&& !string.IsNullOrEmpty(entity3.monitorPassWord)
							&& !string.IsNullOrEmpty(entity3.monitorUserName)
							&& entity3.monitorPort > 0)
					{
						ViewPanel myPanel2 = new ViewPanel();
						// Unlike the type 2 monitor panel, this one is tagged "B-" and keeps
						// panel_Img visible with the image click handler.
						myPanel2.panelMax.Tag = "B-" + kv.Key;
						myPanel2.BackColor = Color.FromArgb(142, 192, 251);
						myPanel2.Dock = DockStyle.Fill;
						myPanel2.Btn1Visible = false;
						myPanel2.Btn2Visible = false;
						myPanel2.Btn3Visible = false;
						entity3.Handle2 = myPanel2.panel_View.Handle;
						myPanel2.LabelTitle = kv.Value.cName + "-通道监控视频";
						myPanel2.Tag = "jianKong";
						myPanel2.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
						myPanel2.PanelViewContextMenuStrip = null;
						myPanel2.panel_Img.Visible = true;
						myPanel2.panel_ImgClick = this.PanelImg_Click;


						types--;
						this.tableLayoutPanel.Controls.Add(myPanel2);

						// Here snapshot mode is kept when either DorveVanOpen or JieKou26_Open is
						// set.
						if (showSnapPanels && ParkConfig.ParkServer_DingZhi_DorveVanOpen == 0
								&& ParkConfig.ParkServer_DingZhi_JieKou26_Open == 0)
						{
							showSnapPanels = false;
						}
					}
					infos.Add(entity3);
				}
			}



			// Snapshot panels are added for every lane in controlList, type 1 included, after all
			// lane and monitor panels, so they take the remaining cells. Example: one camera lane
			// with both flags 0 gives controlLong 1 and types 2, raised to 4. The lane takes one
			// cell, its snapshot panel another, and two placeholders remain.
			if (showSnapPanels)
			{
				foreach (KeyValuePair<int, ControlInfo> kv in controlList)
				{
					types--;

					ViewPanel myPanel = new ViewPanel();
					myPanel.panelMax.Tag = "A-" + kv.Key;
					myPanel.BackColor = Color.FromArgb(142, 192, 251);
					myPanel.Dock = DockStyle.Fill;
					myPanel.Btn1Visible = false;
					myPanel.Btn2Visible = false;
					myPanel.Btn3Visible = false;
					myPanel.LabelTitle = kv.Value.cName + "-抓拍照片";
					myPanel.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
					myPanel.PanelViewContextMenuStrip = null;
					myPanel.panel_Img.Visible = false;

					this.tableLayoutPanel.Controls.Add(myPanel);

					// DorveVanOpen takes precedence over JieKou26_Open, so only one extra panel is
					// added per lane.
					if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
					{
						types--;
						myPanel = new ViewPanel();
						myPanel.panelMax.Tag = "B-" + kv.Key;
						myPanel.BackColor = Color.FromArgb(142, 192, 251);
						myPanel.Dock = DockStyle.Fill;
						myPanel.Btn1Visible = false;
						myPanel.Btn2Visible = false;
						myPanel.Btn3Visible = false;
						myPanel.LabelTitle = "车顶相机-抓拍照片";
						myPanel.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
						myPanel.PanelViewContextMenuStrip = null;
						myPanel.panel_Img.Visible = false;

						this.tableLayoutPanel.Controls.Add(myPanel);
					}
					else if (ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1)
					{
						types--;
						myPanel = new ViewPanel();
						myPanel.panelMax.Tag = "B-" + kv.Key;
						myPanel.BackColor = Color.FromArgb(142, 192, 251);
						myPanel.Dock = DockStyle.Fill;
						myPanel.Btn1Visible = false;
						myPanel.Btn2Visible = false;
						myPanel.Btn3Visible = false;
						myPanel.LabelTitle = "车身相机-抓拍照片";
						myPanel.panel_View.BackgroundImageLayout = ImageLayout.Stretch;
						myPanel.PanelViewContextMenuStrip = null;
						myPanel.panel_Img.Visible = false;

						this.tableLayoutPanel.Controls.Add(myPanel);
					}
				}
			}

			// Remaining cells get '无通道' placeholders with Tag 0 and no buttons. If more panels
			// were added than the grid size, types is zero or negative and no placeholders are
			// added. Example: two lanes with DorveVanOpen set give 4 cells, but 2 lane panels and
			// 4 snapshot panels bring types to -2.
			if (types > 0)
			{
				for (int j = 0; j < types; j++)
				{
					ViewPanel myPanel = new ViewPanel();
					myPanel.panelMax.Tag = 0;
					myPanel.BackColor = Color.FromArgb(142, 192, 251);
					myPanel.Dock = DockStyle.Fill;
					myPanel.Btn1Visible = false;
					myPanel.Btn2Visible = false;
					myPanel.Btn3Visible = false;
					myPanel.LabelTitle = "无通道";
					myPanel.PanelViewContextMenuStrip = null;
					myPanel.panel_Img.Visible = false;

					this.tableLayoutPanel.Controls.Add(myPanel);
				}
			}
			// InItCamera runs last, after every panel whose handle it receives has been created
			// and placed.
			InItCamera(infos);
		}

		/// <summary>
		/// Adds one large button per entry of btnNames to panel_leftBtns. The panel is not cleared
		/// first, so a second call adds a second set.
		/// </summary>
		private void InItTopBtn()
		{

			// With JieKou49_Open set, btnNames is replaced by a fixed list of ten names before the
			// buttons are built; otherwise its existing contents are used.
			if (ParkConfig.ParkServer_DingZhi_JieKou49_Open == 1)
			{
				btnNames =  new string[] { "手工入场", "手工出场", "超时车辆", "月租车辆", "车牌下载", "场内车辆", "进出记录", "系统注册", "交班操作", "退出系统" };
			}



			// DockStyle.Top stacks each newly added control above the ones added before it, so
			// walking the names from last to first leaves btnNames[0] at the top.
			for (int i = btnNames.Length - 1; i >= 0; i--)
			{
				MyLargeBtn2 myLargeBtn1 = new MyLargeBtn2();
				myLargeBtn1.BackColor = System.Drawing.Color.Transparent;
				myLargeBtn1.BtnTitle = btnNames[i];
				myLargeBtn1.BtnTag = btnNames[i];
				myLargeBtn1.Dock = System.Windows.Forms.DockStyle.Top;
				// Name and TabIndex use the array index, so myLargeBtn_0 belongs to the first name
				// in the list.
				myLargeBtn1.Name = "myLargeBtn_" + i;
				myLargeBtn1.Size = new System.Drawing.Size(125, 90);
				myLargeBtn1.TabIndex = i;

				// Removing before adding leaves the handler attached exactly once; on a freshly
				// created button the removal has no effect.
				myLargeBtn1.BtnClick -= new MyLargeBtn2.MyDelegate(this.myLargeBtn_headBtnClick);
				myLargeBtn1.BtnClick += new MyLargeBtn2.MyDelegate(this.myLargeBtn_headBtnClick);

				// BtnTag holds the same text as the title. Names not listed in this switch stay
				// enabled, and 超时车辆 and 场内车辆 both check menuId 1002.
				switch (btnNames[i])
				{
					case "超时车辆":
						myLargeBtn1.Enabled = user.rolePermission.Exists(o => o.menuId == 1002);
						break;
					case "场内车辆":
						myLargeBtn1.Enabled = user.rolePermission.Exists(o => o.menuId == 1002);
						break;
					case "进出记录":
						myLargeBtn1.Enabled = user.rolePermission.Exists(o => o.menuId == 1003);
						break;
					case "月租车辆":
						myLargeBtn1.Enabled = user.rolePermission.Exists(o => o.menuId == 1004);
						break;
					case "手工入场":
						myLargeBtn1.Enabled = user.rolePermission.Exists(o => o.menuId == 1005);
						break;
					case "手工出场":
						myLargeBtn1.Enabled = user.rolePermission.Exists(o => o.menuId == 1006);
						break;
					case "车牌下载":
						myLargeBtn1.Enabled = user.rolePermission.Exists(o => o.menuId == 1031);
						break;

				}
				this.panel_leftBtns.Controls.Add(myLargeBtn1);
			}

			// The helper returns false until panel_leftBtns has a handle. So panel7 is narrowed
			// and panel6 hidden only when this runs after the panel exists and its buttons
			// overflow it.
			if (IsVerticalScrollBarVisible(panel_leftBtns))
			{
				this.panel7.Width = 5;
				this.panel6.Visible = false;
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// HH gives a 24-hour clock, and the label refreshes on each tick of timer1.
			label_nowTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}

		private void Btn1_BtnClick(object sender, EventArgs e)
		{
			SkinButton btn = sender as CCWin.SkinControl.SkinButton;
			int id = 0;
			// The id comes from the Tag two parents above the clicked button. TryParse leaves id
			// at 0 when that Tag is not an integer string, such as "A-3", and a null Tag throws
			// before parsing.
			int.TryParse(btn.Parent.Parent.Tag.ToString(), out id);
			smallBtnClick(btn.Text, id);
		}

	}
}
