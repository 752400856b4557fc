/*
 * Handles the operator controls on each lane's video panel. The small buttons and the right-click
 * menu resolve a lane index from a control's Tag and pass a command name to smallBtnClick.
 * Clicking an image panel opens its capture file in a viewer. smallBtnClick logs the click, may
 * redirect to a sibling lane, checks role permissions and dispatches to snapshot, gate open or
 * close, convoy mode, manual entry or exit, volume or camera reconnect. The gate and convoy
 * handlers share an optional daily time-window check and a per-camera-type connection test over
 * static handle tables indexed by lane; they then capture an image, may update the lane's
 * gateType, send a hardware message and save an operation record in static Form_Main.controlList.
 */
using CCWin.SkinClass;
using CCWin.SkinControl;
using Newtonsoft.Json;
using Park_cameraSDK;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.dao;
using Park_common.entity;
using Park_common.entity.control;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Park_charge
{
	public partial class Form_Main : Form
	{
		/// <summary>
		/// The lane index comes from the Tag of the button's grandparent control; if that Tag is
		/// not a number, TryParse leaves parkID at 0 and the click acts on lane 0. The button's
		/// visible text is the command name passed on.
		/// </summary>
		private void Btn2_BtnClick(object sender, EventArgs e)
		{
			SkinButton skinButton = sender as SkinButton;
			int parkID;
			int.TryParse(skinButton.Parent.Parent.Tag.ToString(), out parkID);
			this.smallBtnClick(skinButton.Text, parkID);
		}

		/// <summary>
		/// Same path as Btn2_BtnClick: the caption text must match one of the command names
		/// smallBtnClick checks, or the click only gets logged.
		/// </summary>
		private void Btn3_BtnClick(object sender, EventArgs e)
		{
			SkinButton skinButton = sender as SkinButton;
			int parkID;
			int.TryParse(skinButton.Parent.Parent.Tag.ToString(), out parkID);
			this.smallBtnClick(skinButton.Text, parkID);
		}

		/// <summary>
		/// Opens the clicked capture in the image viewer, taking the file path from the Tag of the
		/// Panel or PictureBox. Nothing happens when the Tag is missing or empty, the file does not
		/// exist, or the sender is another control type.
		/// </summary>
		private void PanelImg_Click(object sender, EventArgs e)
		{
			string text = "";
			if (sender is Panel)
			{
				Panel panel = sender as Panel;
				if (panel == null || panel.Tag == null)
				{
					return;
				}
				text = panel.Tag.ToString();
			}
			else if (sender is PictureBox)
			{
				PictureBox pictureBox = sender as PictureBox;
				if (pictureBox == null || pictureBox.Tag == null)
				{
					return;
				}
				text = pictureBox.Tag.ToString();
			}
			if (!string.IsNullOrEmpty(text))
			{
				if (System.IO.File.Exists(text))
				{
					if (this.form_Image == null || this.form_Image.IsDisposed)
					{
						this.form_Image = new unit.Form_Image();
						// The file is decoded and copied into a new Bitmap inside using blocks, so
						// the stream and the decoded image close at once and the viewer keeps no
						// handle on the file; Image.FromStream needs its stream open for the
						// image's lifetime, hence the copy.
						using (FileStream fileStream = new FileStream(text, FileMode.Open, FileAccess.Read))
						using (Image image = Image.FromStream(fileStream))
						{
							this.form_Image.PictureBox1.Image = new Bitmap(image);
						}
						this.form_Image.Text = text;
						this.form_Image.ShowDialog();
					}
					else
					{
						// Reuse branch for a viewer that still exists and is not disposed; a form
						// shown with ShowDialog is hidden, not disposed, when closed. The previous
						// picture is kept aside and disposed only after the new one is assigned,
						// so the PictureBox never holds a disposed image.
						Image oldImage = this.form_Image.PictureBox1.Image;
						using (FileStream fileStream2 = new FileStream(text, FileMode.Open, FileAccess.Read))
						using (Image image2 = Image.FromStream(fileStream2))
						{
							this.form_Image.PictureBox1.Image = new Bitmap(image2);
						}
						if (oldImage != null)
						{
							oldImage.Dispose();
						}
						this.form_Image.Text = text;
						this.form_Image.ShowDialog();
					}
				}
			}
		}

		/// <summary>
		/// The lane index is the Tag of the parent of the PictureBox the menu was opened on, and
		/// the item's Name, not its text, is the command name.
		/// </summary>
		private void ContextMenuStripClick(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			string text = ((toolStripMenuItem.Owner as ContextMenuStrip).SourceControl as PictureBox).Parent.Tag.ToString();
			int parkID;
			int.TryParse(text, out parkID);
			this.smallBtnClick(toolStripMenuItem.Name, parkID);
		}

		/// <summary>
		/// Before the menu shows, every item is made visible again, then the command that does not
		/// fit the lane's direction is hidden: lanes with cIOType 1 lose "出场", all others lose
		/// "入场". This matches smallBtnClick, which ignores entry on lanes that are not type 1 and
		/// exit on lanes that are not type 2.
		/// </summary>
		private void dSkinContextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
			string text = (contextMenuStrip.SourceControl as PictureBox).Parent.Tag.ToString();
			int num;
			int.TryParse(text, out num);
			if (num >= 0)
			{
				for (int i = 0; i < contextMenuStrip.Items.Count; i++)
				{
					contextMenuStrip.Items[i].Visible = true;
					if (Form_Main.controlList[num].cIOType == 1)
					{
						if ("出场".Equals(contextMenuStrip.Items[i].Name))
						{
							contextMenuStrip.Items[i].Visible = false;
						}
					}
					else if ("入场".Equals(contextMenuStrip.Items[i].Name))
					{
						contextMenuStrip.Items[i].Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Dispatches a lane command by its Chinese name; index is a key of controlList. Every
		/// click is logged first with user, lane name and camera IP, even when the command is then
		/// refused or unknown. Names that match no branch do nothing.
		/// </summary>
		private void smallBtnClick(string name, int index)
		{
			RunLog.Save(string.Concat(new string[]
			{
				"操作者：",
				Form_Main.user.userName,
				"|点击视频窗口小按钮：",
				name,
				"|通道：",
				Form_Main.controlList[index].cName,
				"|相机：",
				Form_Main.controlList[index].cCameraIP
			}));
			// When the lane's camera state is 3, commands other than snapshot, entry and exit move
			// to the first controlList entry, in dictionary enumeration order, with the same
			// cNumber and camera state 2; if none matches, index is unchanged. Example: lane 0 has
			// state 3 and lane 1 shares its cNumber with state 2, so "开闸" on lane 0 acts on lane
			// 1.
			if (Form_Main.controlList[index].cCameraState == 3 && !"抓拍".Equals(name) && !"入场".Equals(name) && !"出场".Equals(name))
			{
				foreach (KeyValuePair<int, ControlInfo> current in Form_Main.controlList)
				{
					if (current.Value.cNumber == Form_Main.controlList[index].cNumber && current.Value.cCameraState == 2)
					{
						index = current.Key;
						break;
					}
				}
			}
			if (name != null)
			{
				if (name == "抓拍")
				{
					// Snapshot, open and close each need a role permission entry with menu id
					// 1021, 1022 or 1023 respectively; without it "权限不足" is shown and nothing is
					// sent. The other commands are not permission-checked here.
					if (Form_Main.user.rolePermission.Exists((RoleMenu o) => o.menuId == 1021L))
					{
						this.smallBtn_ZP(index);
						return;
					}
					MessageBox.Show("权限不足");
					return;
				}
				if (name == "开闸")
				{
					if (Form_Main.user.rolePermission.Exists((RoleMenu o) => o.menuId == 1022L))
					{
						this.smallBtn_KZ(index);
						return;
					}
					MessageBox.Show("权限不足");
					return;
				}
				if (name == "关闸")
				{
					if (Form_Main.user.rolePermission.Exists((RoleMenu o) => o.menuId == 1023L))
					{
						this.smallBtn_GZ(index);
						return;
					}
					MessageBox.Show("权限不足");
					return;
				}
				else if (name == "入场")
				{
					// Manual entry runs only on lanes with cIOType 1 and is silently ignored
					// otherwise; the lane's id, not its index, is passed on.
					if (Form_Main.controlList[index].cIOType != 1)
					{
						return;
					}
					this.InPark_Hand(Form_Main.controlList[index].id);
					return;
				}
				else if (name == "出场")
				{
					// Manual exit runs only on lanes with cIOType 2.
					if (Form_Main.controlList[index].cIOType != 2)
					{
						return;
					}
					this.OutPark_Hand(Form_Main.controlList[index].id);
					return;
				}
				else if (name == "开启车队")
				{
					this.smallBtn_CK(index);
					return;
				}
				else if (name == "关闭车队")
				{
					this.smallBtn_CG(index);
					return;
				}
				else if (!(name == "音量调节"))
				{
					if (!(name == "重连相机"))
					{
						return;
					}
					RunLog.Save(Form_Main.controlList[index].cCameraIP + " 开始重连");
					// Reconnect copies the lane's camera and monitor connection settings into a
					// CameraCInfo and hands it to the static onReconnectionCamera callback, with
					// index included so the result can be tied back to the lane.
					CameraCInfo cameraCInfo = new CameraCInfo();
					cameraCInfo.index = index;
					cameraCInfo.cameraModel = Form_Main.controlList[index].cCameraType;
					cameraCInfo.CHCNetUserName = Form_Main.controlList[index].cCameraUserName;
					cameraCInfo.CHCNetPassWord = Form_Main.controlList[index].cCameraPassWord;
					cameraCInfo.CHCNetPort = Form_Main.controlList[index].cCameraPort;
					cameraCInfo.IP = Form_Main.controlList[index].cCameraIP;
					cameraCInfo.controlType = Form_Main.controlList[index].controlType;
					cameraCInfo.noVideoPlate = Form_Main.controlList[index].noVideoPlate;
					cameraCInfo.zsc3 = Form_Main.controlList[index].zsc3;
					cameraCInfo.monitorIP = Form_Main.controlList[index].monitorIP;
					cameraCInfo.monitorPassWord = Form_Main.controlList[index].monitorPassWord;
					cameraCInfo.monitorPort = Form_Main.controlList[index].monitorPort;
					cameraCInfo.monitorUserName = Form_Main.controlList[index].monitorUserName;
					Form_Main.onReconnectionCamera(cameraCInfo);
					return;
				}
				else
				{
					Form_VoiceSet form_VoiceSet = new Form_VoiceSet();
					if (form_VoiceSet.ShowDialog() == DialogResult.OK)
					{
						// The volume sent is the combo box position plus one, so the first entry
						// sends 1; with nothing selected SelectedIndex is -1 and 0 is sent. The
						// dialog is disposed whatever its result.
						ThreadHardUtil.MsgInfo t = new ThreadHardUtil.MsgInfo
						{
							voiceSize = form_VoiceSet.comboBox_Count.SelectedIndex + 1
						};
						ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.修改音量, Form_Main.controlList[index], t);
					}
					form_VoiceSet.Dispose();
					return;
				}
			}
		}

		/// <summary>
		/// Triggers a manual capture, choosing the SDK by cCameraType (1, 2, 3, 4, 8, 11 or 12) and
		/// checking that type's handle table at the same index. Lanes with controlType 1, negative
		/// indexes and other camera types do nothing. Success is only logged; failure or no
		/// connection shows a message box.
		/// </summary>
		private void smallBtn_ZP(int index)
		{
			if (index >= 0 && Form_Main.controlList[index].controlType != 1)
			{
				if (Form_Main.controlList[index].cCameraType == 1)
				{
					if (!(Form_Main.QYHandles[index] < 0))
					{
						if (Form_Main.controlList[index].zsc3 == 3)
						{
							Park_cameraSDK.GallaRo.QYNetSDK2.T_FrameInfo pFrameInfo = default(Park_cameraSDK.GallaRo.QYNetSDK2.T_FrameInfo);
							// For GallaRo cameras, zsc3 value 3 selects the second SDK variant. A
							// return value of 0 means success.
							int num = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ImageSnap(Form_Main.QYHandles[index], ref pFrameInfo);
							if (num == 0)
							{
								RunLog.Save(string.Concat(new string[]
								{
									"操作者：",
									Form_Main.user.userName,
									"|点击按钮：抓拍|通道：",
									Form_Main.controlList[index].cName,
									"|相机：",
									Form_Main.controlList[index].cCameraIP
								}));
								return;
							}
							MessageBox.Show("抓拍失败！");
							return;
						}
						else
						{
							Park_cameraSDK.GallaRo.QYNetSDK.T_FrameInfo pFrameInfo2 = default(Park_cameraSDK.GallaRo.QYNetSDK.T_FrameInfo);
							if (Park_cameraSDK.GallaRo.QYNetSDK.Net_ImageSnap(Form_Main.QYHandles[index], ref pFrameInfo2) == 0)
							{
								RunLog.Save(string.Concat(new string[]
								{
									"操作者：",
									Form_Main.user.userName,
									"|点击按钮：抓拍|通道：",
									Form_Main.controlList[index].cName,
									"|相机：",
									Form_Main.controlList[index].cCameraIP
								}));
								return;
							}
							MessageBox.Show("抓拍失败！");
							return;
						}
					}
					else
					{
						MessageBox.Show("相机未连接！");
					}
				}
				else if (Form_Main.controlList[index].cCameraType == 2)
				{
					if (!Form_Main.ICEHandles[index].Equals(IntPtr.Zero))
					{
						// Type 2 passes a 32-character plate buffer, a 64-character name buffer
						// and a 1 MB picture buffer, whose size is also passed, to
						// ICE_IPCSDK_Trigger. The return value and filled buffers are discarded,
						// so this branch logs success whenever the handle is non-zero.
						StringBuilder strCarNo = new StringBuilder(32);
						StringBuilder strName = new StringBuilder(64);
						uint picLen = 0u;
						byte[] array = new byte[1048576];
						Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Trigger(Form_Main.ICEHandles[index], strCarNo, strName, array, 1048576u, ref picLen);
						array = null;
						strCarNo = null;
						strName = null;
						RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_Main.user.userName,
							"|点击按钮：抓拍|通道：",
							Form_Main.controlList[index].cName,
							"|相机：",
							Form_Main.controlList[index].cCameraIP
						}));
						return;
					}
					else
					{
						MessageBox.Show("相机未连接！");
					}
				}
				else if (Form_Main.controlList[index].cCameraType == 3)
				{
					if (Form_Main.VcHandles[index] > 0)
					{
						int ret = -1;
						// For CaltaVik cameras, zsc3 selects the SDK build: 1 uses C3, 4 uses SJ,
						// and anything else uses the default build. A return value of 0 is
						// success.
						if (Form_Main.controlList[index].zsc3 == 1)
						{
							ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_ForceTrigger(Form_Main.VcHandles[index]);
						}
						else if (Form_Main.controlList[index].zsc3 == 4)
						{
							ret = Park_cameraSDK.CaltaVik.VzClientSDK_SJ.VzLPRClient_ForceTrigger(Form_Main.VcHandles[index]);
						}
						else
						{
							ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_ForceTrigger(Form_Main.VcHandles[index]);
						}
						if (ret == 0)
						{
							RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_Main.user.userName,
								"|点击按钮：抓拍|通道：",
								Form_Main.controlList[index].cName,
								"|相机：",
								Form_Main.controlList[index].cCameraIP
							}));
							return;
						}
						MessageBox.Show("抓拍失败！");
						return;
					}
					else
					{
						MessageBox.Show("相机未连接！");
					}
				}
				else if (Form_Main.controlList[index].cCameraType == 4)
				{
					if (!Form_Main.DHHandles[index].Equals(IntPtr.Zero))
					{
						// zsc3 value 2 picks the OEM structure and client; other values use the
						// plain DaHua namespace. In both cases the snap parameter is marshalled
						// into unmanaged memory of the structure's size, passed to ControlDevice
						// with TRIGGER_SNAP and 5000 as the last argument, and freed right after
						// the call returns.
						if (Form_Main.controlList[index].zsc3 == 2)
						{
							Park_cameraSDK.DaHua.OEM.NET_MANUAL_SNAP_PARAMETER structure = default(Park_cameraSDK.DaHua.OEM.NET_MANUAL_SNAP_PARAMETER);
							structure.byReserved = new byte[60];
							structure.nChannel = 0;
							structure.bySequence = "";
							bool ok = false;
							IntPtr snapParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_MANUAL_SNAP_PARAMETER)));
							Marshal.StructureToPtr(structure, snapParam, true);
							ok = Park_cameraSDK.DaHua.OEM.NETClient.ControlDevice(Form_Main.DHHandles[index], Park_cameraSDK.DaHua.OEM.EM_CtrlType.TRIGGER_SNAP, snapParam, 5000);
							Marshal.FreeHGlobal(snapParam);
							if (ok)
							{
								RunLog.Save(string.Concat(new string[]
								{
									"操作者：",
									Form_Main.user.userName,
									"|点击按钮：抓拍|通道：",
									Form_Main.controlList[index].cName,
									"|相机：",
									Form_Main.controlList[index].cCameraIP
								}));
								return;
							}
							MessageBox.Show("抓拍失败！");
							return;
						}
						else
						{
							Park_cameraSDK.DaHua.NET_MANUAL_SNAP_PARAMETER structure2 = default(Park_cameraSDK.DaHua.NET_MANUAL_SNAP_PARAMETER);
							structure2.byReserved = new byte[60];
							structure2.nChannel = 0;
							structure2.bySequence = "";
							bool ok = false;
							IntPtr snapParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_MANUAL_SNAP_PARAMETER)));
							Marshal.StructureToPtr(structure2, snapParam, true);
							ok = Park_cameraSDK.DaHua.NETClient.ControlDevice(Form_Main.DHHandles[index], Park_cameraSDK.DaHua.EM_CtrlType.TRIGGER_SNAP, snapParam, 5000);
							Marshal.FreeHGlobal(snapParam);
							if (ok)
							{
								RunLog.Save(string.Concat(new string[]
								{
									"操作者：",
									Form_Main.user.userName,
									"|点击按钮：抓拍|通道：",
									Form_Main.controlList[index].cName,
									"|相机：",
									Form_Main.controlList[index].cCameraIP
								}));
								return;
							}
							MessageBox.Show("抓拍失败！");
							return;
						}
					}
					else
					{
						MessageBox.Show("抓拍失败！");
					}
				}
				else if (Form_Main.controlList[index].cCameraType == 8)
				{
					if (!(Form_Main.HKHandles[index] < 0))
					{
						// Type 8 requests a single capture through NET_DVR_ContinuousShoot. dwSize
						// carries the structure's marshalled size, with one snap, wait time 100
						// and first interval 100 on drive way 0. On failure the SDK's last error
						// code goes to the run log.
						CHCNetSDK.NET_DVR_SNAPCFG structure3 = default(CHCNetSDK.NET_DVR_SNAPCFG);
						structure3.wIntervalTime = new ushort[4];
						structure3.dwSize = (uint)Marshal.SizeOf<CHCNetSDK.NET_DVR_SNAPCFG>(structure3);
						structure3.byRelatedDriveWay = 0;
						structure3.bySnapTimes = 1;
						structure3.wSnapWaitTime = 100;
						structure3.wIntervalTime[0] = 100;
						if (CHCNetSDK.NET_DVR_ContinuousShoot(Form_Main.HKHandles[index], ref structure3))
						{
							RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_Main.user.userName,
								"|点击按钮：抓拍|通道：",
								Form_Main.controlList[index].cName,
								"|相机：",
								Form_Main.controlList[index].cCameraIP
							}));
							return;
						}
                        RunLog.Save("用户：" + Form_Main.user.userName + "|抓拍失败|CHCErrorID=" + CHCNetSDK.NET_DVR_GetLastError());
						MessageBox.Show("抓拍失败！");
						return;
					}
					else
					{
						MessageBox.Show("相机未连接！");
					}
				}
				else if (Form_Main.controlList[index].cCameraType == 11)
				{
					if (Form_Main.DAHandles[index] > 0)
					{
						// Type 11 reports success with 1, unlike the zero-on-success SDKs above.
						long ret = ZNYKTY6.LPRYYDSClient_ForceTrigger(Form_Main.DAHandles[index]);
						if (ret == 1L)
						{
							RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_Main.user.userName,
								"|点击按钮：抓拍|通道：",
								Form_Main.controlList[index].cName,
								"|相机：",
								Form_Main.controlList[index].cCameraIP
							}));
							return;
						}
                        RunLog.Save("用户：" + Form_Main.user.userName + "|抓拍失败");
						MessageBox.Show("抓拍失败！");
						return;
					}
					else
					{
						MessageBox.Show("相机未连接！");
					}
				}
				else if (Form_Main.controlList[index].cCameraType == 12)
				{
					if (!(Form_Main.XLTHandles[index] == IntPtr.Zero))
					{
						// Type 12 succeeds only with HVAPI_RESULT_OK; any other HRESULT is logged
						// and shown as a failure.
						Park_cameraSDK.GalvoZa.HRESULT hRESULT = Park_cameraSDK.GalvoZa.HvDeviceSDK.HVAPI_SoftTriggerCapture(Form_Main.XLTHandles[index]);
						if (hRESULT == Park_cameraSDK.GalvoZa.HRESULT.HVAPI_RESULT_OK)
						{
							RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_Main.user.userName,
								"|点击按钮：抓拍|通道：",
								Form_Main.controlList[index].cName,
								"|相机：",
								Form_Main.controlList[index].cCameraIP
							}));
							return;
						}
                        RunLog.Save("用户：" + Form_Main.user.userName + "|抓拍失败");
						MessageBox.Show("抓拍失败！");
						return;
					}
					else
					{
						MessageBox.Show("相机未连接！");
					}
				}
			}
		}

		/// <summary>
		/// Opens the gate from the UI in this order: optional time-window check, connection check,
		/// image capture, optional confirmation dialog, log, operation record, gateType update,
		/// gate display refresh, then the hardware message.
		/// </summary>
		private void smallBtn_KZ(int index)
		{
			// When "openGate_timeCheck" (read for the current user with 51000 as the second
			// argument) is "1", opening is allowed only inside one of two daily windows. Each
			// bound is time text appended to today's date. A window counts only if its end is
			// after its begin and now lies within it, inclusive. Example: 08:00–18:00 with now
			// 12:30 passes; 22:00–06:00 never matches; an unparsable bound becomes
			// DateTime.MinValue and disables that window.
			string commonValue = CommonDao.getCommonValue("openGate_timeCheck", 51000, Form_Main.user.id.ToString());
			if ("1".Equals(commonValue))
			{
				DateTime now = DateTime.Now;
				string time1BeginText = CommonDao.getCommonValue("openGate_time1beginTime", 51000, Form_Main.user.id.ToString());
				string time1EndText = CommonDao.getCommonValue("openGate_time1endTime", 51000, Form_Main.user.id.ToString());
				DateTime time1Begin;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time1BeginText, out time1Begin);
				DateTime time1End;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time1EndText, out time1End);
				string time2BeginText = CommonDao.getCommonValue("openGate_time2beginTime", 51000, Form_Main.user.id.ToString());
				string time2EndText = CommonDao.getCommonValue("openGate_time2endTime", 51000, Form_Main.user.id.ToString());
				DateTime time2Begin;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time2BeginText, out time2Begin);
				DateTime time2End;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time2EndText, out time2End);
				bool flag = false;
				if (time1End > time1Begin && now >= time1Begin && now <= time1End)
				{
					flag = true;
				}
				if (time2End > time2Begin && now >= time2Begin && now <= time2End)
				{
					flag = true;
				}
				if (!flag)
				{
					MessageBox.Show("当前时段无权操作开关闸！");
					return;
				}
			}
			if (index >= 0 && Form_Main.controlList[index].controlType != 1)
			{
				bool connected = false;
				// Each camera type keeps its handle in its own table with its own "connected"
				// rule. GallaRo and Hikvision treat a negative value as disconnected, CaltaVik and
				// type 11 need a value above zero, and the others need a non-zero pointer. A
				// camera type not listed here is always treated as not connected.
				if (Form_Main.controlList[index].cCameraType == 1 && !(Form_Main.QYHandles[index] < 0))
				{
					connected = true;
				}
				else if (Form_Main.controlList[index].cCameraType == 2 && !Form_Main.ICEHandles[index].Equals(IntPtr.Zero))
				{
					connected = true;
				}
				else if (Form_Main.controlList[index].cCameraType == 3 && Form_Main.VcHandles[index] > 0)
				{
					connected = true;
				}
				else if (Form_Main.controlList[index].cCameraType == 4 && !Form_Main.DHHandles[index].Equals(IntPtr.Zero))
				{
					connected = true;
				}
				else if (Form_Main.controlList[index].cCameraType == 8 && !(Form_Main.HKHandles[index] < 0))
				{
					connected = true;
				}
				else if (Form_Main.controlList[index].cCameraType == 11 && Form_Main.DAHandles[index] > 0)
				{
					connected = true;
				}
				else if (Form_Main.controlList[index].cCameraType == 12 && !(Form_Main.XLTHandles[index] == IntPtr.Zero))
				{
					connected = true;
				}
				if (connected)
				{
					bool confirmed = true;
					string text = "无原因";
					// The capture is taken before the dialog so its path can be shown in
					// Form_OpenGate and stored with the record. The reason stays "无原因" when the
					// dialog is turned off.
					string capturePath = this.ICECapture(index);
					// With the dialog enabled, cancelling it leaves confirmed false, so nothing is
					// logged, gateType is not changed and no hardware message is sent.
					if (ParkConfig.ParkOpenGate_ShowForm == 1)
					{
						confirmed = false;
						Form_OpenGate form_OpenGate = new Form_OpenGate(capturePath, Form_Main.controlList[index].cName);
						if (form_OpenGate.ShowDialog() == DialogResult.OK)
						{
							text = form_OpenGate.comboBox_freeRemark.Text;
							confirmed = true;
						}
						form_OpenGate.Dispose();
					}
					if (confirmed)
					{
						RunLog.Save("操作者：" + Form_Main.user.userName + "|点击按钮：开闸|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
						// On Code 1 the saved record's id comes back in resultVO.data and becomes
						// the lane's BrakeID, and BrakeCount is reset from
						// controlOther.breakCount. A failed save leaves both unchanged, but the
						// gate still opens.
						ResultVO resultVO = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(Form_Main.controlList[index], EnumUtil.TPARK_BREAK_TYPE._远程开闸.ToString(), text, Form_Main.user.userName, capturePath, 1, 0, "", "");
						if (resultVO.Code == 1 && resultVO.data != null)
						{
							long brakeID;
							long.TryParse(resultVO.data.ToString(), out brakeID);
							Form_Main.controlList[index].BrakeID = brakeID;
							Form_Main.controlList[index].BrakeCount = Form_Main.controlList[index].controlOther.breakCount;
						}
						// gateType is set to 1 here before logging, not taken from the device, so
						// this log line always reads "开闸".
						Form_Main.controlList[index].gateType = 1;
						RunLog.Save(Form_Main.controlList[index].cCameraIP + " 点击开闸按钮-道闸状态：" + ((Form_Main.controlList[index].gateType == 1) ? "开闸" : "关闸"));
						// With ParkCameraListeningOpenGate at 1, the display is refreshed only
						// when gateTypeList has no entry for the lane or holds a different state.
						// BeginInvoke queues onShowGateState on the UI thread without waiting.
						if (ParkConfig.ParkCameraListeningOpenGate == 1)
						{
							bool stateChanged = true;
							if (Form_Main.gateTypeList != null && Form_Main.gateTypeList.ContainsKey(index))
							{
								int num = Form_Main.gateTypeList[index];
								if (num == Form_Main.controlList[index].gateType)
								{
									stateChanged = false;
								}
							}
							if (stateChanged)
							{
								this.BeginInvoke(Form_Main.onShowGateState, new object[]
								{
									index,
									Form_Main.controlList[index].gateType
								});
							}
						}
						// The hardware open message is sent last, after the record and the display
						// update.
						ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.手动开闸, Form_Main.controlList[index], null);
						return;
					}
				}
				else
				{
					MessageBox.Show("相机未连接！");
				}
			}
			else
			{
				// Lanes with controlType 1 skip the connection check, capture, record and gateType
				// update and receive only the open message.
				ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.手动开闸, Form_Main.controlList[index], null);
			}
		}

		/// <summary>
		/// Closes the gate with the same time-window and connection checks as smallBtn_KZ but no
		/// confirmation dialog. Unlike opening, the hardware message goes out before the log and
		/// record, the reason is always "无原因" and the save result is ignored. Lanes with
		/// controlType 1 do nothing.
		/// </summary>
		private void smallBtn_GZ(int index)
		{
			// Same daily time-window rule as smallBtn_KZ; a refusal ends the call before any
			// capture or message.
			string commonValue = CommonDao.getCommonValue("openGate_timeCheck", 51000, Form_Main.user.id.ToString());
			if ("1".Equals(commonValue))
			{
				DateTime now = DateTime.Now;
				string time1BeginText = CommonDao.getCommonValue("openGate_time1beginTime", 51000, Form_Main.user.id.ToString());
				string time1EndText = CommonDao.getCommonValue("openGate_time1endTime", 51000, Form_Main.user.id.ToString());
				DateTime time1Begin;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time1BeginText, out time1Begin);
				DateTime time1End;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time1EndText, out time1End);
				string time2BeginText = CommonDao.getCommonValue("openGate_time2beginTime", 51000, Form_Main.user.id.ToString());
				string time2EndText = CommonDao.getCommonValue("openGate_time2endTime", 51000, Form_Main.user.id.ToString());
				DateTime time2Begin;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time2BeginText, out time2Begin);
				DateTime time2End;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time2EndText, out time2End);
				bool flag = false;
				if (time1End > time1Begin && now >= time1Begin && now <= time1End)
				{
					flag = true;
				}
				if (time2End > time2Begin && now >= time2Begin && now <= time2End)
				{
					flag = true;
				}
				if (!flag)
				{
					MessageBox.Show("当前时段无权操作开关闸！");
					return;
				}
			}
			if (index >= 0 && Form_Main.controlList[index].controlType != 1 && index >= 0)
			{
				// Same per-camera-type connection rule as smallBtn_KZ.
				bool connected = false;
                    if (Form_Main.controlList[index].cCameraType == 1 && !(Form_Main.QYHandles[index] < 0))
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 2 && !Form_Main.ICEHandles[index].Equals(IntPtr.Zero))
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 3 && Form_Main.VcHandles[index] > 0)
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 4 && !Form_Main.DHHandles[index].Equals(IntPtr.Zero))
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 8 && !(Form_Main.HKHandles[index] < 0))
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 11 && Form_Main.DAHandles[index] > 0)
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 12 && !(Form_Main.XLTHandles[index] == IntPtr.Zero))
					{
						connected = true;
					}
				if (connected)
				{
					string capturePath = this.ICECapture(index);
					// gateType 0 stands for closed, as the log text below shows; the display
					// refresh uses the same gateTypeList comparison as opening.
					Form_Main.controlList[index].gateType = 0;
					RunLog.Save(Form_Main.controlList[index].cCameraIP + " 点击关闸按钮-道闸状态：" + ((Form_Main.controlList[index].gateType == 1) ? "开闸" : "关闸"));
					if (ParkConfig.ParkCameraListeningOpenGate == 1)
					{
						bool stateChanged = true;
						if (Form_Main.gateTypeList != null && Form_Main.gateTypeList.ContainsKey(index))
						{
							int num = Form_Main.gateTypeList[index];
							if (num == Form_Main.controlList[index].gateType)
							{
								stateChanged = false;
							}
						}
						if (stateChanged)
						{
							this.BeginInvoke(Form_Main.onShowGateState, new object[]
							{
								index,
								Form_Main.controlList[index].gateType
							});
						}
					}
					ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.关闸, Form_Main.controlList[index], null);
					RunLog.Save("操作者：" + Form_Main.user.userName + "|点击按钮：关闸|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
					Park_charge_dao.other.OtherDao.SaveBrakeOpLog(Form_Main.controlList[index], EnumUtil.TPARK_BREAK_TYPE._远程关闸.ToString(), "无原因", Form_Main.user.userName, capturePath, 1, 0, "", "");
				}
				else
				{
					MessageBox.Show("相机未连接！");
				}
			}
		}

		/// <summary>
		/// Turns on convoy mode, sending the "常开" hardware message, after the time-window check and
		/// a Yes/No prompt. A connected camera gets a capture, the message, a log line and a "远程常开"
		/// record, while gateType and the gate display stay unchanged. Lanes with controlType 1 do
		/// nothing after confirmation.
		/// </summary>
		private void smallBtn_CK(int index)
		{
			string commonValue = CommonDao.getCommonValue("openGate_timeCheck", 51000, Form_Main.user.id.ToString());
			if ("1".Equals(commonValue))
			{
				DateTime now = DateTime.Now;
				string time1BeginText = CommonDao.getCommonValue("openGate_time1beginTime", 51000, Form_Main.user.id.ToString());
				string time1EndText = CommonDao.getCommonValue("openGate_time1endTime", 51000, Form_Main.user.id.ToString());
				DateTime time1Begin;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time1BeginText, out time1Begin);
				DateTime time1End;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time1EndText, out time1End);
				string time2BeginText = CommonDao.getCommonValue("openGate_time2beginTime", 51000, Form_Main.user.id.ToString());
				string time2EndText = CommonDao.getCommonValue("openGate_time2endTime", 51000, Form_Main.user.id.ToString());
				DateTime time2Begin;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time2BeginText, out time2Begin);
				DateTime time2End;
				DateTime.TryParse(now.ToString("yyyy-MM-dd") + " " + time2EndText, out time2End);
				bool flag = false;
				if (time1End > time1Begin && now >= time1Begin && now <= time1End)
				{
					flag = true;
				}
				if (time2End > time2Begin && now >= time2Begin && now <= time2End)
				{
					flag = true;
				}
				if (!flag)
				{
					MessageBox.Show("当前时段无权操作开关闸！");
					return;
				}
			}
			// Declining the prompt returns before any connection check, capture or message.
			DialogResult dialogResult = MessageBox.Show("确定要开启车队模式吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dialogResult.Equals(DialogResult.Yes))
			{
				if (index >= 0 && Form_Main.controlList[index].controlType != 1 && index >= 0)
				{
					// Same per-camera-type connection rule as smallBtn_KZ; when it fails, "相机未连接！"
					// is shown.
					bool connected = false;
					if (Form_Main.controlList[index].cCameraType == 1 && !(Form_Main.QYHandles[index] < 0))
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 2 && !Form_Main.ICEHandles[index].Equals(IntPtr.Zero))
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 3 && Form_Main.VcHandles[index] > 0)
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 4 && !Form_Main.DHHandles[index].Equals(IntPtr.Zero))
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 8 && !(Form_Main.HKHandles[index] < 0))
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 11 && Form_Main.DAHandles[index] > 0)
					{
						connected = true;
					}
					else if (Form_Main.controlList[index].cCameraType == 12 && !(Form_Main.XLTHandles[index] == IntPtr.Zero))
					{
						connected = true;
					}
					if (connected)
					{
						string capturePath = this.ICECapture(index);
						ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.常开, Form_Main.controlList[index], null);
						RunLog.Save("操作者：" + Form_Main.user.userName + "|点击按钮：常开|通道：" + Form_Main.controlList[index].cName + "|相机：" + Form_Main.controlList[index].cCameraIP);
						Park_charge_dao.other.OtherDao.SaveBrakeOpLog(Form_Main.controlList[index], EnumUtil.TPARK_BREAK_TYPE._远程常开.ToString(), "无原因", Form_Main.user.userName, capturePath, 1, 0, "", "");
						return;
					}
					MessageBox.Show("相机未连接！");
				}
			}
		}
	}
}
