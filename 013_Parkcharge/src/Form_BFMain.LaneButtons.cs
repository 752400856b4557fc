/*
 * Handles operator actions on the lane video panels and the top bar of the main charging form.
 * Small buttons, right-click menu items and image clicks each resolve a lane index from a parent
 * control's Tag. They then pass the command label to smallBtnClick, which dispatches on that
 * Chinese text. Gate, snap and fleet-mode commands look up the lane in the static controlList and
 * check the handle array that matches the lane's camera type (QY, ICE, Vc or DH). Most of them
 * take a capture through ICECapture, send a ThreadHardUtil hardware message and save a brake log
 * through OtherDao. Manual entry and exit dialogs build a PlateInfo and feed it to ReceivePlate.
 */
using CCWin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using Park_charge.unit;
using Park_charge.logs;
using Park_charge.handInOut;
using Park_charge.register;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.system;
using Park_common.unit;
using Park_manage_dao.system;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Park_cameraSDK;
using Park_common.config;
using Park_common.logs;

namespace Park_charge
{
	public partial class Form_BFMain : Form
	{
		/// <summary>
		/// The small button sits two levels below the lane panel whose Tag holds the lane index,
		/// and the button's visible Text is the command name.
		/// </summary>
		private void Btn3_BtnClick(object sender, EventArgs e)
		{
			CCWin.SkinControl.SkinButton skinButton = sender as CCWin.SkinControl.SkinButton;
			int index;
			// int.TryParse leaves index at 0 when the Tag is not numeric, so an untagged panel
			// acts on lane 0.
			int.TryParse(skinButton.Parent.Parent.Tag.ToString(), out index);
			this.smallBtnClick(skinButton.Text, index);
		}

		/// <summary>
		/// Opens the image whose file path is stored in the clicked panel's or picture box's Tag in
		/// a modal viewer, reusing the viewer while it is still alive.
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
			// Nothing happens for an empty Tag or a path whose file no longer exists.
			if (!string.IsNullOrEmpty(text) && File.Exists(text))
			{
				if (this.form_Image == null || this.form_Image.IsDisposed)
				{
					this.form_Image = new Form_Image();
					// The image is copied into a new Bitmap inside the using blocks. GDI+ needs
					// the source stream to stay open for an Image.FromStream image, so the copy
					// lets the file handle close at once and leaves the file free for later writes
					// or deletes.
					using (FileStream fileStream = new FileStream(text, FileMode.Open, FileAccess.Read))
					using (Image image = Image.FromStream(fileStream))
					{
						this.form_Image.PictureBox1.Image = new Bitmap(image);
					}
					this.form_Image.Text = text;
					this.form_Image.ShowDialog();
					return;
				}
				// The previous bitmap is kept so it can be disposed only after the picture box
				// points at the new one. Disposing it first could leave the box drawing a disposed
				// image.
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

		/// <summary>
		/// Right-click menu items use their Name, not their Text, as the command. The lane index
		/// comes from the Tag on the parent of the panel that opened the menu.
		/// </summary>
		private void ContextMenuStripClick(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			string text = ((toolStripMenuItem.Owner as ContextMenuStrip).SourceControl as Panel).Parent.Tag.ToString();
			int index;
			int.TryParse(text, out index);
			this.smallBtnClick(toolStripMenuItem.Name, index);
		}

		/// <summary>
		/// Before the menu shows, all items are made visible again and then one is hidden. Lanes
		/// with cIOType 1 hide the exit item ("出场"), and every other lane hides the entry item
		/// ("入场"). For example, a lane with cIOType 2 shows only exit. This matches smallBtnClick,
		/// which acts on entry only for cIOType 1 and on exit only for cIOType 2.
		/// </summary>
		private void dSkinContextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
			string text = (contextMenuStrip.SourceControl as Panel).Parent.Tag.ToString();
			int num;
			int.TryParse(text, out num);
			if (num >= 0)
			{
				for (int i = 0; i < contextMenuStrip.Items.Count; i++)
				{
					contextMenuStrip.Items[i].Visible = true;
					if (controlList[num].cIOType == 1)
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
		/// Central dispatcher for lane commands. It logs the operator, command, lane name and
		/// camera IP, may redirect to a sibling lane, then calls the handler matching the label.
		/// Unknown labels do nothing.
		/// </summary>
		private void smallBtnClick(string name, int index)
		{
			RunLog.Save(string.Concat(new string[]
			{
				"操作者：",
				Form_BFMain.user.userName,
				"|点击视频窗口小按钮：",
				name,
				"|通道：",
				Form_BFMain.controlList[index].cName,
				"|相机：",
				Form_BFMain.controlList[index].cCameraIP
			}));
			// When this lane's camera state is 3 and the command is not snap, entry or exit, the
			// command is moved to the first lane with the same cNumber whose camera state is 2.
			// For example, if lane 1 (state 3) and lane 0 (state 2) share cNumber 5, "开闸" on lane
			// 1 opens through lane 0. If no such lane exists, the index is unchanged.
			if (Form_BFMain.controlList[index].cCameraState == 3 && !"抓拍".Equals(name) && !"入场".Equals(name) && !"出场".Equals(name))
			{
				foreach (KeyValuePair<int, ControlInfo> keyValuePair in Form_BFMain.controlList)
				{
					if (keyValuePair.Value.cNumber == Form_BFMain.controlList[index].cNumber && keyValuePair.Value.cCameraState == 2)
					{
						index = keyValuePair.Key;
						break;
					}
				}
			}
			if (name != null)
			{
				if (name == "抓拍")
				{
					this.smallBtn_ZP(index);
					return;
				}
				if (name == "开闸")
				{
					this.smallBtn_KZ(index);
					return;
				}
				if (name == "关闸")
				{
					this.smallBtn_GZ(index);
					return;
				}
				if (name == "入场")
				{
					if (Form_BFMain.controlList[index].cIOType == 1)
					{
						// The lane's id, not its index, is passed on. The manual-entry dialog
						// works with ids, and InPark_Hand maps the chosen id back to an index.
						this.InPark_Hand(Form_BFMain.controlList[index].id);
						return;
					}
					return;
				}
				else if (name == "出场")
				{
					if (Form_BFMain.controlList[index].cIOType == 2)
					{
						this.OutPark_Hand(Form_BFMain.controlList[index].id);
						return;
					}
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
				else
				{
					if (name == "音量调节")
					{
						Form_VoiceSet form_VoiceSet = new Form_VoiceSet();
						if (form_VoiceSet.ShowDialog() == DialogResult.OK)
						{
							ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
							// The combo box index is zero-based, so the first entry sends volume
							// 1. With no selection, SelectedIndex is -1 and the value becomes 0.
							msgInfo.voiceSize = form_VoiceSet.comboBox_Count.SelectedIndex + 1;
							ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.修改音量, Form_BFMain.controlList[index], msgInfo);
						}
						form_VoiceSet.Dispose();
						return;
					}
					if (name == "重连相机")
					{
						RunLog.Save(Form_BFMain.controlList[index].cCameraIP + " 开始重连");
						// Copies the lane's camera connection settings, including the separate
						// monitor login, into a CameraCInfo. It then hands that object to the
						// shared reconnection delegate with the lane index so the new handles can
						// be stored in the same slot.
						CameraCInfo cameraCInfo = new CameraCInfo();
						cameraCInfo.index = index;
						cameraCInfo.cameraModel = Form_BFMain.controlList[index].cCameraType;
						cameraCInfo.CHCNetUserName = Form_BFMain.controlList[index].cCameraUserName;
						cameraCInfo.CHCNetPassWord = Form_BFMain.controlList[index].cCameraPassWord;
						cameraCInfo.CHCNetPort = Form_BFMain.controlList[index].cCameraPort;
						cameraCInfo.IP = Form_BFMain.controlList[index].cCameraIP;
						cameraCInfo.controlType = Form_BFMain.controlList[index].controlType;
						cameraCInfo.noVideoPlate = Form_BFMain.controlList[index].noVideoPlate;
						cameraCInfo.zsc3 = Form_BFMain.controlList[index].zsc3;
						cameraCInfo.monitorIP = Form_BFMain.controlList[index].monitorIP;
						cameraCInfo.monitorPassWord = Form_BFMain.controlList[index].monitorPassWord;
						cameraCInfo.monitorPort = Form_BFMain.controlList[index].monitorPort;
						cameraCInfo.monitorUserName = Form_BFMain.controlList[index].monitorUserName;
						Form_BFMain.onReconnectionCamera(cameraCInfo);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Triggers a recognition snapshot on the lane's camera through the SDK for its
		/// cCameraType. zsc3 selects the SDK variant: 3 for QYNetSDK2, 1 for VzClientSDK_C3 and 2
		/// for the DaHua OEM client. Lanes with controlType 1 and unknown camera types return
		/// without any message.
		/// </summary>
		private void smallBtn_ZP(int index)
		{
			if (index < 0 || Form_BFMain.controlList[index].controlType == 1)
			{
				return;
			}
			if (Form_BFMain.controlList[index].cCameraType == 1)
			{
				// QY handles are valid from 0 upward, so a negative handle means the camera is not
				// connected.
				if (Form_BFMain.QYHandles[index] < 0)
				{
					MessageBox.Show("相机未连接！");
					return;
				}
				if (Form_BFMain.controlList[index].zsc3 == 3)
				{
					Park_cameraSDK.GallaRo.QYNetSDK2.T_FrameInfo t_FrameInfo = default(Park_cameraSDK.GallaRo.QYNetSDK2.T_FrameInfo);
					// Net_ImageSnap returns 0 on success, and only success is logged. Any other
					// value shows the failure box.
					int num = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ImageSnap(Form_BFMain.QYHandles[index], ref t_FrameInfo);
					if (num == 0)
					{
						RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_BFMain.user.userName,
							"|点击按钮：抓拍|通道：",
							Form_BFMain.controlList[index].cName,
							"|相机：",
							Form_BFMain.controlList[index].cCameraIP
						}));
						return;
					}
					MessageBox.Show("抓拍失败！");
					return;
				}
				else
				{
					Park_cameraSDK.GallaRo.QYNetSDK.T_FrameInfo t_FrameInfo2 = default(Park_cameraSDK.GallaRo.QYNetSDK.T_FrameInfo);
					if (Park_cameraSDK.GallaRo.QYNetSDK.Net_ImageSnap(Form_BFMain.QYHandles[index], ref t_FrameInfo2) == 0)
					{
						RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_BFMain.user.userName,
							"|点击按钮：抓拍|通道：",
							Form_BFMain.controlList[index].cName,
							"|相机：",
							Form_BFMain.controlList[index].cCameraIP
						}));
						return;
					}
					MessageBox.Show("抓拍失败！");
					return;
				}
			}
			else if (Form_BFMain.controlList[index].cCameraType == 2)
			{
				if (Form_BFMain.ICEHandles[index] == IntPtr.Zero)
				{
					MessageBox.Show("相机未连接！");
					return;
				}
				// The ICE trigger fills caller-supplied buffers: two string builders and a 1 MiB
				// picture buffer whose size is passed alongside. Its return value is not checked,
				// so this branch always logs the snap as done.
				StringBuilder stringBuilder = new StringBuilder(32);
				StringBuilder stringBuilder2 = new StringBuilder(64);
				uint picLen = 0u;
				byte[] array = new byte[1048576];
				Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Trigger(Form_BFMain.ICEHandles[index], stringBuilder, stringBuilder2, array, 1048576u, ref picLen);
				array = null;
				stringBuilder = null;
				stringBuilder2 = null;
				RunLog.Save(string.Concat(new string[]
				{
					"操作者：",
					Form_BFMain.user.userName,
					"|点击按钮：抓拍|通道：",
					Form_BFMain.controlList[index].cName,
					"|相机：",
					Form_BFMain.controlList[index].cCameraIP
				}));
				return;
			}
			else if (Form_BFMain.controlList[index].cCameraType == 3)
			{
				// Vc handles are treated as valid only when greater than 0.
				if (Form_BFMain.VcHandles[index] <= 0)
				{
					MessageBox.Show("相机未连接！");
					return;
				}
				int ret = -1;
				if (Form_BFMain.controlList[index].zsc3 == 1)
				{
					ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_ForceTrigger(Form_BFMain.VcHandles[index]);
				}
				else
				{
					ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_ForceTrigger(Form_BFMain.VcHandles[index]);
				}
				if (ret == 0)
				{
					RunLog.Save(string.Concat(new string[]
					{
						"操作者：",
						Form_BFMain.user.userName,
						"|点击按钮：抓拍|通道：",
						Form_BFMain.controlList[index].cName,
						"|相机：",
						Form_BFMain.controlList[index].cCameraIP
					}));
					return;
				}
				MessageBox.Show("抓拍失败！");
				return;
			}
			else
			{
				if (Form_BFMain.controlList[index].cCameraType != 4)
				{
					return;
				}
				// Unlike the other camera types, a missing DH handle shows the snap-failed message
				// rather than the not-connected one.
				if (Form_BFMain.DHHandles[index] == IntPtr.Zero)
				{
					MessageBox.Show("抓拍失败！");
					return;
				}
				if (Form_BFMain.controlList[index].zsc3 == 2)
				{
					Park_cameraSDK.DaHua.OEM.NET_MANUAL_SNAP_PARAMETER net_MANUAL_SNAP_PARAMETER = default(Park_cameraSDK.DaHua.OEM.NET_MANUAL_SNAP_PARAMETER);
					net_MANUAL_SNAP_PARAMETER.byReserved = new byte[60];
					net_MANUAL_SNAP_PARAMETER.nChannel = 0;
					net_MANUAL_SNAP_PARAMETER.bySequence = "";
					bool ok = false;
					// The snap parameter struct is marshalled into unmanaged memory because
					// ControlDevice takes a pointer. The memory is freed right after the call,
					// which waits up to 5000 units as given to the SDK.
					IntPtr snapParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_MANUAL_SNAP_PARAMETER)));
					Marshal.StructureToPtr(net_MANUAL_SNAP_PARAMETER, snapParam, true);
					ok = Park_cameraSDK.DaHua.OEM.NETClient.ControlDevice(Form_BFMain.DHHandles[index], Park_cameraSDK.DaHua.OEM.EM_CtrlType.EM_CTRLTYPE_TRIGGER_SNAP, snapParam, 5000);
					Marshal.FreeHGlobal(snapParam);
					if (ok)
					{
						RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_BFMain.user.userName,
							"|点击按钮：抓拍|通道：",
							Form_BFMain.controlList[index].cName,
							"|相机：",
							Form_BFMain.controlList[index].cCameraIP
						}));
						return;
					}
					MessageBox.Show("抓拍失败！");
					return;
				}
				else
				{
					Park_cameraSDK.DaHua.NET_MANUAL_SNAP_PARAMETER net_MANUAL_SNAP_PARAMETER2 = default(Park_cameraSDK.DaHua.NET_MANUAL_SNAP_PARAMETER);
					net_MANUAL_SNAP_PARAMETER2.byReserved = new byte[60];
					net_MANUAL_SNAP_PARAMETER2.nChannel = 0;
					net_MANUAL_SNAP_PARAMETER2.bySequence = "";
					bool ok = false;
					IntPtr snapParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.NET_MANUAL_SNAP_PARAMETER)));
					Marshal.StructureToPtr(net_MANUAL_SNAP_PARAMETER2, snapParam, true);
					ok = Park_cameraSDK.DaHua.NETClient.ControlDevice(Form_BFMain.DHHandles[index], Park_cameraSDK.DaHua.EM_CtrlType.EM_CTRLTYPE_TRIGGER_SNAP, snapParam, 5000);
					Marshal.FreeHGlobal(snapParam);
					if (ok)
					{
						RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_BFMain.user.userName,
							"|点击按钮：抓拍|通道：",
							Form_BFMain.controlList[index].cName,
							"|相机：",
							Form_BFMain.controlList[index].cCameraIP
						}));
						return;
					}
					MessageBox.Show("抓拍失败！");
					return;
				}
			}
		}

		/// <summary>
		/// Opens the gate for a lane. Lanes with controlType 1 get the hardware open message
		/// straight away, with no camera check, capture, confirmation or brake log.
		/// </summary>
		private void smallBtn_KZ(int index)
		{
			if (index < 0 || Form_BFMain.controlList[index].controlType == 1)
			{
				ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.手动开闸, Form_BFMain.controlList[index], null);
				return;
			}
			bool flag = false;
			// A lane counts as connected only when the handle array for its own camera type holds
			// a valid value: QY at least 0, Vc above 0, ICE and DH non-zero.
			if ((Form_BFMain.controlList[index].cCameraType == 1 && Form_BFMain.QYHandles[index] >= 0) || (Form_BFMain.controlList[index].cCameraType == 2 && Form_BFMain.ICEHandles[index] != IntPtr.Zero) || (Form_BFMain.controlList[index].cCameraType == 3 && Form_BFMain.VcHandles[index] > 0) || (Form_BFMain.controlList[index].cCameraType == 4 && Form_BFMain.DHHandles[index] != IntPtr.Zero))
			{
				flag = true;
			}
			if (!flag)
			{
				MessageBox.Show("相机未连接！");
				return;
			}
			bool confirmed = true;
			string remark = "无原因";
			// The capture is taken before the confirmation dialog so the dialog can show the
			// picture, and the same path is stored in the brake log.
			string path = this.ICECapture(index);
			// With ParkOpenGate_ShowForm set to 1, the operator must confirm and pick a remark.
			// Cancelling skips both the log and the gate. Otherwise the remark stays "无原因".
			if (ParkConfig.ParkOpenGate_ShowForm == 1)
			{
				confirmed = false;
				Form_OpenGate form_OpenGate = new Form_OpenGate(path, Form_BFMain.controlList[index].cName);
				if (form_OpenGate.ShowDialog() == DialogResult.OK)
				{
					remark = form_OpenGate.comboBox_freeRemark.Text;
					confirmed = true;
				}
				form_OpenGate.Dispose();
			}
			if (confirmed)
			{
				RunLog.Save("操作者：" + Form_BFMain.user.userName + "|点击按钮：开闸|通道：" + Form_BFMain.controlList[index].cName + "|相机：" + Form_BFMain.controlList[index].cCameraIP);
				Park_common.entity.unit.ResultVO resultVO = Park_charge_dao.other.OtherDao.SaveBrakeOpLog(Form_BFMain.controlList[index], EnumUtil.TPARK_BREAK_TYPE.外部开闸.ToString(), remark, Form_BFMain.user.userName, path, 1, 0, "", "");
				// On a saved log (Code 1 with data), the returned data is parsed as the brake
				// record id and stored on the lane with the current break count. A non-numeric
				// value stores 0.
				if (resultVO.Code == 1 && resultVO.data != null)
				{
					long brakeID;
					long.TryParse(resultVO.data.ToString(), out brakeID);
					Form_BFMain.controlList[index].BrakeID = brakeID;
					Form_BFMain.controlList[index].BrakeCount = Form_BFMain.controlList[index].controlOther.breakCount;
				}
				// The open message is sent whether or not saving the brake log succeeded.
				ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.手动开闸, Form_BFMain.controlList[index], null);
			}
		}

		/// <summary>
		/// Closes the gate. It takes a capture first, then sends the close message, writes the run
		/// log and saves a brake log typed 关闸 with that picture path.
		/// </summary>
		private void smallBtn_GZ(int index)
		{
			if (index < 0 || Form_BFMain.controlList[index].controlType == 1)
			{
				return;
			}
			if (index < 0)
			{
				return;
			}
			bool flag = false;
			if ((Form_BFMain.controlList[index].cCameraType == 1 && Form_BFMain.QYHandles[index] >= 0) || (Form_BFMain.controlList[index].cCameraType == 2 && Form_BFMain.ICEHandles[index] != IntPtr.Zero) || (Form_BFMain.controlList[index].cCameraType == 3 && Form_BFMain.VcHandles[index] > 0) || (Form_BFMain.controlList[index].cCameraType == 4 && Form_BFMain.DHHandles[index] != IntPtr.Zero))
			{
				flag = true;
			}
			if (!flag)
			{
				MessageBox.Show("相机未连接！");
				return;
			}
			string path = this.ICECapture(index);
			ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.关闸, Form_BFMain.controlList[index], null);
			RunLog.Save("操作者：" + Form_BFMain.user.userName + "|点击按钮：关闸|通道：" + Form_BFMain.controlList[index].cName + "|相机：" + Form_BFMain.controlList[index].cCameraIP);
			Park_charge_dao.other.OtherDao.SaveBrakeOpLog(Form_BFMain.controlList[index], EnumUtil.TPARK_BREAK_TYPE.关闸.ToString(), "无原因", Form_BFMain.user.userName, path, 1, 0, "", "");
		}

		/// <summary>
		/// Turns on fleet mode after a yes/no prompt. The lane must pass the same camera-connected
		/// check, and then the 常开 message and a matching brake log are sent.
		/// </summary>
		private void smallBtn_CK(int index)
		{
			if (MessageBox.Show("确定要开启车队模式吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
			{
				if (index < 0 || Form_BFMain.controlList[index].controlType == 1)
				{
					return;
				}
				if (index < 0)
				{
					return;
				}
				bool flag = false;
				if ((Form_BFMain.controlList[index].cCameraType == 1 && Form_BFMain.QYHandles[index] >= 0) || (Form_BFMain.controlList[index].cCameraType == 2 && Form_BFMain.ICEHandles[index] != IntPtr.Zero) || (Form_BFMain.controlList[index].cCameraType == 3 && Form_BFMain.VcHandles[index] > 0) || (Form_BFMain.controlList[index].cCameraType == 4 && Form_BFMain.DHHandles[index] != IntPtr.Zero))
				{
					flag = true;
				}
				if (!flag)
				{
					MessageBox.Show("相机未连接！");
					return;
				}
				string path = this.ICECapture(index);
				ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.常开, Form_BFMain.controlList[index], null);
				RunLog.Save("操作者：" + Form_BFMain.user.userName + "|点击按钮：常开|通道：" + Form_BFMain.controlList[index].cName + "|相机：" + Form_BFMain.controlList[index].cCameraIP);
				Park_charge_dao.other.OtherDao.SaveBrakeOpLog(Form_BFMain.controlList[index], EnumUtil.TPARK_BREAK_TYPE.常开.ToString(), "无原因", Form_BFMain.user.userName, path, 1, 0, "", "");
			}
		}

		/// <summary>
		/// Turns off fleet mode after a yes/no prompt. It mirrors smallBtn_CK and sends the 常关
		/// message with a brake log of the same type.
		/// </summary>
		private void smallBtn_CG(int index)
		{
			if (MessageBox.Show("确定要关闭车队模式吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
			{
				if (index < 0 || Form_BFMain.controlList[index].controlType == 1)
				{
					return;
				}
				if (index < 0)
				{
					return;
				}
				bool flag = false;
				if ((Form_BFMain.controlList[index].cCameraType == 1 && Form_BFMain.QYHandles[index] >= 0) || (Form_BFMain.controlList[index].cCameraType == 2 && Form_BFMain.ICEHandles[index] != IntPtr.Zero) || (Form_BFMain.controlList[index].cCameraType == 3 && Form_BFMain.VcHandles[index] > 0) || (Form_BFMain.controlList[index].cCameraType == 4 && Form_BFMain.DHHandles[index] != IntPtr.Zero))
				{
					flag = true;
				}
				if (!flag)
				{
					MessageBox.Show("相机未连接！");
					return;
				}
				string path = this.ICECapture(index);
				ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.常关, Form_BFMain.controlList[index], null);
				RunLog.Save("操作者：" + Form_BFMain.user.userName + "|点击按钮：常关|通道：" + Form_BFMain.controlList[index].cName + "|相机：" + Form_BFMain.controlList[index].cCameraIP);
				Park_charge_dao.other.OtherDao.SaveBrakeOpLog(Form_BFMain.controlList[index], EnumUtil.TPARK_BREAK_TYPE.常关.ToString(), "无原因", Form_BFMain.user.userName, path, 1, 0, "", "");
			}
		}

		/// <summary>
		/// Takes a plain snapshot without plate recognition and returns where it was written. Lanes
		/// with controlType 1 or a negative index return "". A disconnected camera or an unknown
		/// type returns null. For QY, Vc and DH the path is chosen before capturing, so callers get
		/// a path even when the capture failed and should check File.Exists before using it.
		/// </summary>
		public string ICECapture(int index)
		{
			if (index < 0 || Form_BFMain.controlList[index].controlType == 1)
			{
				return "";
			}
			string result = null;
			if (Form_BFMain.controlList[index].cCameraType == 1)
			{
				if (Form_BFMain.QYHandles[index] >= 0)
				{
					int num = -1;
					result = Form_XJMain.GetFileUrl(false, "ZP", Form_BFMain.controlList[index].cCameraIP);
					IntPtr zero = IntPtr.Zero;
					ulong jpgLen = 0uL;
					if (Form_BFMain.controlList[index].zsc3 == 3)
					{
						// The SDK reports a pointer to its own JPEG buffer and its length, so the
						// bytes are copied into a managed array before being written out. 0 means
						// success.
						num = Park_cameraSDK.GallaRo.QYNetSDK2.Net_GetJpgBuffer(Form_BFMain.QYHandles[index], ref zero, ref jpgLen);
					}
					else
					{
						num = Park_cameraSDK.GallaRo.QYNetSDK.Net_GetJpgBuffer(Form_BFMain.QYHandles[index], ref zero, ref jpgLen);
					}
					if (num == 0)
					{
						byte[] destination = new byte[jpgLen];
						// jpgLen is a ulong and is cast to int for Marshal.Copy and Write, so the
						// length must fit in an int.
						Marshal.Copy(zero, destination, 0, (int)jpgLen);
						using (FileStream fileStream = new FileStream(result, FileMode.Create, FileAccess.Write, FileShare.None))
						{
							fileStream.Write(destination, 0, (int)jpgLen);
							fileStream.Close();
							fileStream.Dispose();
						}
						RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_BFMain.user.userName,
							"|执行动作：只抓拍不识别的操作|通道：",
							Form_BFMain.controlList[index].cName,
							"|相机：",
							Form_BFMain.controlList[index].cCameraIP
						}));
					}
				}
			}
			else if (Form_BFMain.controlList[index].cCameraType == 2)
			{
				if (Form_BFMain.ICEHandles[index] != IntPtr.Zero)
				{
					uint picLen = 0u;
					byte[] buffer = new byte[1048576];
					// ICE_IPCSDK_Capture returns 1 on success and fills at most 1 MiB. Only picLen
					// bytes are copied out and saved through SaveImg, which supplies the returned
					// path.
					uint ret = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Capture(Form_BFMain.ICEHandles[index], buffer, 1048576u, ref picLen);
					if (1u == ret && picLen != 0u && picLen != 0u)
					{
						byte[] dataBuf = new byte[(int)picLen];
						Array.Copy(buffer, 0, dataBuf, 0, dataBuf.Length);
						result = this.SaveImg(dataBuf, Form_BFMain.controlList[index].cCameraIP, "ZP", false, 0u);
						dataBuf = null;
						RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_BFMain.user.userName,
							"|执行动作：只抓拍不识别的操作|通道：",
							Form_BFMain.controlList[index].cName,
							"|相机：",
							Form_BFMain.controlList[index].cCameraIP
						}));
					}
					buffer = null;
				}
			}
			else if (Form_BFMain.controlList[index].cCameraType == 3)
			{
				// Vc snapshots are taken from the live-play handle, so both the login handle and
				// the real-play handle must be above 0. The file is written directly by the SDK at
				// JPEG quality 90.
				if (Form_BFMain.VcHandles[index] > 0 && Form_BFMain.VcRealPlayHandles[index] > 0)
				{
					result = Form_XJMain.GetFileUrl(false, "ZP", Form_BFMain.controlList[index].cCameraIP);
					int ret;
					if (Form_BFMain.controlList[index].zsc3 == 1)
					{
						ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_GetSnapShootToJpeg2(Form_BFMain.VcRealPlayHandles[index], result, 90);
					}
					else
					{
						ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetSnapShootToJpeg2(Form_BFMain.VcRealPlayHandles[index], result, 90);
					}
					if (ret == 0)
					{
						RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_BFMain.user.userName,
							"|执行动作：只抓拍不识别的操作|通道：",
							Form_BFMain.controlList[index].cName,
							"|相机：",
							Form_BFMain.controlList[index].cCameraIP
						}));
					}
				}
			}
			else if (Form_BFMain.controlList[index].cCameraType == 4 && Form_BFMain.DHHandles[index] != IntPtr.Zero)
			{
				result = Form_XJMain.GetFileUrl(false, "ZP", Form_BFMain.controlList[index].cCameraIP);
				// DH captures also come from the live video stream. Without a real-play handle,
				// only a log line is written, and the unused path is still returned.
				if (IntPtr.Zero == Form_BFMain.DHRealPlayHandles[index])
				{
					RunLog.Save(string.Concat(new string[]
					{
						"操作者：",
						Form_BFMain.user.userName,
						"|执行动作：只抓拍不识别的操作|通道：",
						Form_BFMain.controlList[index].cName,
						"|相机：",
						Form_BFMain.controlList[index].cCameraIP,
						"|实时视频未开启无法抓拍"
					}));
				}
				else if (Form_BFMain.controlList[index].zsc3 == 2)
				{
					// Exceptions from the DH capture call are swallowed, and the path is still
					// returned.
					try
					{
						if (Park_cameraSDK.DaHua.OEM.NETClient.CapturePicture(Form_BFMain.DHRealPlayHandles[index], result, Park_cameraSDK.DaHua.OEM.EM_NET_CAPTURE_FORMATS.PIC_JPG))
						{
							RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_BFMain.user.userName,
								"|执行动作：只抓拍不识别的操作|通道：",
								Form_BFMain.controlList[index].cName,
								"|相机：",
								Form_BFMain.controlList[index].cCameraIP
							}));
						}
						else
						{
							RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_BFMain.user.userName,
								"|执行动作：只抓拍不识别的操作|通道：",
								Form_BFMain.controlList[index].cName,
								"|相机：",
								Form_BFMain.controlList[index].cCameraIP,
								"|抓拍失败"
							}));
						}
					}
					catch (Exception)
					{
					}
				}
				else
				{
					try
					{
						if (Park_cameraSDK.DaHua.NETClient.CapturePicture(Form_BFMain.DHRealPlayHandles[index], result, Park_cameraSDK.DaHua.EM_NET_CAPTURE_FORMATS.PIC_JPG))
						{
							RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_BFMain.user.userName,
								"|执行动作：只抓拍不识别的操作|通道：",
								Form_BFMain.controlList[index].cName,
								"|相机：",
								Form_BFMain.controlList[index].cCameraIP
							}));
						}
						else
						{
							RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_BFMain.user.userName,
								"|执行动作：只抓拍不识别的操作|通道：",
								Form_BFMain.controlList[index].cName,
								"|相机：",
								Form_BFMain.controlList[index].cCameraIP,
								"|抓拍失败"
							}));
						}
					}
					catch (Exception)
					{
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Shows the manual-entry dialog for the lane id passed in. On OK, it looks up the lane
		/// whose id matches the one chosen in the dialog and uses that lane's own index field.
		/// </summary>
		private void InPark_Hand(int index)
		{
			Form_HandInPark form_HandInPark = new Form_HandInPark(index);
			if (form_HandInPark.ShowDialog() == DialogResult.OK)
			{
				// index is reset to -1 so that, if no lane matches the dialog's controlId, no
				// plate is submitted.
				index = -1;
				for (int i = 0; i < Form_BFMain.controlList.Count; i++)
				{
					if (form_HandInPark.controlId == Form_BFMain.controlList[i].id)
					{
						index = Form_BFMain.controlList[i].index;
						break;
					}
				}
				if (index >= 0)
				{
					PlateInfo plateInfo = new PlateInfo();
					plateInfo.VNumber = form_HandInPark.plateNumber;
					// inWay 2 is set for both manual entry and manual exit, and the plate colour
					// comes from the dialog.
					plateInfo.inWay = 2;
					plateInfo.Index = index;
					plateInfo.PlateColor = form_HandInPark.plateColor;
					plateInfo.CameraIP = Form_BFMain.controlList[plateInfo.Index].cCameraIP;
					plateInfo.ImgUrl = this.ICECapture(plateInfo.Index);
					// The captured picture is shown asynchronously through onShowImg only if the
					// file was written. ReceivePlate runs either way, with whatever path
					// ICECapture returned.
					if (File.Exists(plateInfo.ImgUrl))
					{
						base.BeginInvoke(Form_BFMain.onShowImg, new object[]
						{
							Form_BFMain.controlList[index].cCameraIP,
							plateInfo.ImgUrl,
							1,
							plateInfo.VNumber
						});
					}
					this.ReceivePlate(plateInfo);
				}
			}
			form_HandInPark.Dispose();
		}

		/// <summary>
		/// Same flow as InPark_Hand for manual exit, except that the plate colour is always "蓝色".
		/// </summary>
		private void OutPark_Hand(int index)
		{
			Form_HandOutPark form_HandOutPark = new Form_HandOutPark(index);
			if (form_HandOutPark.ShowDialog() == DialogResult.OK)
			{
				index = -1;
				for (int i = 0; i < Form_BFMain.controlList.Count; i++)
				{
					if (form_HandOutPark.controlId == Form_BFMain.controlList[i].id)
					{
						index = Form_BFMain.controlList[i].index;
						break;
					}
				}
				if (index >= 0)
				{
					PlateInfo plateInfo = new PlateInfo();
					plateInfo.VNumber = form_HandOutPark.plateNumber;
					plateInfo.inWay = 2;
					plateInfo.Index = index;
					plateInfo.PlateColor = "蓝色";
					plateInfo.CameraIP = Form_BFMain.controlList[plateInfo.Index].cCameraIP;
					plateInfo.ImgUrl = this.ICECapture(plateInfo.Index);
					if (File.Exists(plateInfo.ImgUrl))
					{
						base.BeginInvoke(Form_BFMain.onShowImg, new object[]
						{
							Form_BFMain.controlList[index].cCameraIP,
							plateInfo.ImgUrl,
							1,
							plateInfo.VNumber
						});
					}
					this.ReceivePlate(plateInfo);
				}
			}
			form_HandOutPark.Dispose();
		}

		private void myLargeBtn_exit_BtnClick(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// In configured full-screen mode, minimizing first leaves full screen. When an exit
		/// password is enabled, a wrong password keeps the window as it is.
		/// </summary>
		private void myLargeBtn_min_BtnClick(object sender, EventArgs e)
		{
			bool flag = true;
			if (ParkConfig.ParkFullOpen == 1 && this.m_IsFullScreen)
			{
				if (ParkConfig.ParkExitPwdOpen == 1)
				{
					flag = this.CheckPwd(ParkConfig.ParkExitPwd);
				}
				if (flag)
				{
					this.SetFormFullScreen(false);
				}
			}
			if (flag)
			{
				base.WindowState = FormWindowState.Minimized;
			}
		}

		private void myLargeBtn_about_BtnClick(object sender, EventArgs e)
		{
			Form_SoftDog form_SoftDog = new Form_SoftDog();
			form_SoftDog.ShowDialog();
			form_SoftDog.Dispose();
		}

		/// <summary>
		/// Launches the updater executable from the application's startup folder without a console
		/// window. A failure to start is only logged.
		/// </summary>
		private void myLargeBtnVersion_BtnClick(object sender, EventArgs e)
		{
			Process process = new Process();
			try
			{
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.FileName = Application.StartupPath + "\\软件更新.exe";
				process.StartInfo.CreateNoWindow = true;
				process.Start();
			}
			catch (Exception arg)
			{
				Log.Error("调用软件更新.exe异常：" + arg.Message);
			}
		}

		/// <summary>
		/// Restart after confirmation: it saves a login-log record of type 2, runs the form's own
		/// closing routine, starts a new copy of this executable and then kills the current
		/// process. Starting the new copy before the kill is required, because nothing runs after
		/// Kill.
		/// </summary>
		private void myLargeBtn_login_BtnClick(object sender, EventArgs e)
		{
			if (MessageBox.Show("确定要重新登录吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				LoginLog loginLog = new LoginLog();
				loginLog.userName = Form_BFMain.user.userName;
				loginLog.loginComputer = Dns.GetHostName();
				loginLog.loginType = 2;
				loginLog.loginSystem = "收费系统";
				loginLog.content = "重启系统";
				LoginLogDao.Save(loginLog);
				this.MyFormClosing();
				Process.Start(Application.ExecutablePath);
				Process.GetCurrentProcess().Kill();
			}
		}
	}
}
