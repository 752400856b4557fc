/*
 * Handles the clicks on each lane's video window: the small buttons, the image panels and the
 * right-click menu. Every action goes through smallBtnClick, which chooses snapshot, gate open or
 * close, fleet mode, volume, camera reconnect, or manual entry or exit. These methods share the
 * static controlList, keyed by lane index, and one handle table per camera type (QYHandles,
 * ICEHandles, VcHandles, DHHandles, HKHandles), all read with that same index. ICECapture saves a
 * plain snapshot file. Its path is stored in the brake logs of gate actions and attached to
 * manually entered plates, which are then handed to ReceivePlate.
 */
using CCWin;
using CCWin.SkinControl;
using Newtonsoft.Json;
using Park_cameraSDK;
using Park_cameraSDK.DaHua;
using Park_cameraSDK.DaHua.OEM;
using Park_cameraSDK.ValvaRio;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.CaltaVik;
using Park_charge.handInOut;
using Park_charge_dao.other;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        /// <summary>
        /// Refreshes the clock label on every tick, using a 24-hour time with seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.label_nowTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// The button's displayed Text is the action key, so it must match a case label in
        /// smallBtnClick exactly, or the click falls to the default branch and does nothing.
        /// </summary>
        private void Btn1_BtnClick(object sender, EventArgs e)
        {
            SkinButton skinButton = sender as SkinButton;
            int num = 0;
            // The lane index comes from the Tag of the button's grandparent control, the video
            // window. If the Tag is not numeric, TryParse leaves num at 0, so the click acts on
            // lane 0.
            Int32.TryParse(skinButton.Parent.Parent.Tag.ToString(), out num);
            this.smallBtnClick(skinButton.Text, num);
        }

        /// <summary>
        /// Identical to Btn1_BtnClick. The three handlers differ only in which button is wired to
        /// them, because the action comes from the sender's Text.
        /// </summary>
        private void Btn2_BtnClick(object sender, EventArgs e)
        {
            SkinButton skinButton = sender as SkinButton;
            int num = 0;
            Int32.TryParse(skinButton.Parent.Parent.Tag.ToString(), out num);
            this.smallBtnClick(skinButton.Text, num);
        }

        private void Btn3_BtnClick(object sender, EventArgs e)
        {
            SkinButton skinButton = sender as SkinButton;
            int num = 0;
            Int32.TryParse(skinButton.Parent.Parent.Tag.ToString(), out num);
            this.smallBtnClick(skinButton.Text, num);
        }

        /// <summary>
        /// Opens the image file whose path is stored in the Tag of the clicked Panel or PictureBox,
        /// in a modal viewer. For any other sender type, or a missing Tag or file, text stays empty
        /// or the existence check fails, and nothing happens.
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
            // In both branches the decoded image is copied into a new Bitmap. A GDI+ image loaded
            // from a stream needs that stream for its whole lifetime, so the copy is what lets the
            // stream and the temporary image be disposed without breaking the display or leaving
            // the file locked.
            if (!string.IsNullOrEmpty(text) && File.Exists(text))
            {
                // A viewer is created only when none exists or the last one was disposed. A form
                // shown with ShowDialog is hidden, not disposed, when closed, so the same viewer
                // is normally reused on the next click.
                if (this.form_Image == null || this.form_Image.IsDisposed)
                {
                    this.form_Image = new Park_charge.unit.Form_Image();
                    using (FileStream fileStream = new FileStream(text, FileMode.Open, FileAccess.Read))
                    using (Image image = Image.FromStream(fileStream))
                    {
                        this.form_Image.PictureBox1.Image = new Bitmap(image);
                        fileStream.Close();
                    }
                    this.form_Image.Text = text;
                    this.form_Image.ShowDialog();
                    return;
                }
                // The previous image is held so it can be disposed only after the new bitmap has
                // been assigned. Each reuse therefore frees the old bitmap and never leaves the
                // PictureBox showing a disposed image.
                Image oldImage = this.form_Image.PictureBox1.Image;
                using (FileStream fileStream2 = new FileStream(text, FileMode.Open, FileAccess.Read))
                using (Image image = Image.FromStream(fileStream2))
                {
                    this.form_Image.PictureBox1.Image = new Bitmap(image);
                    fileStream2.Close();
                }
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
                this.form_Image.Text = text;
                // ShowDialog blocks until the operator closes the viewer, so this handler returns
                // only after that.
                this.form_Image.ShowDialog();
            }
        }

        /// <summary>
        /// Maps a right-click menu item onto the same lane actions that the small buttons trigger.
        /// </summary>
        private void ContextMenuStripClick(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            // The owning ContextMenuStrip is reached through the item's Owner. Its SourceControl
            // is the control that was right-clicked to open the menu, which is how the lane is
            // identified.
            ContextMenuStrip contextMenuStrip = (sender as ToolStripMenuItem).Owner as ContextMenuStrip;
            Panel panel = contextMenuStrip.SourceControl as Panel;
            // The right-clicked panel's parent carries the lane index in its Tag. The menu item's
            // Name, not its Text, is used as the action key, so the item names must match the case
            // labels in smallBtnClick.
            string text = panel.Parent.Tag.ToString();
            int num = 0;
            Int32.TryParse(text, out num);
            this.smallBtnClick(toolStripMenuItem.Name, num);
        }

        /// <summary>
        /// Adjusts which menu items are visible each time the menu opens, based on the direction of
        /// the right-clicked lane.
        /// </summary>
        private void dSkinContextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
            Panel panel = contextMenuStrip.SourceControl as Panel;
            string text = panel.Parent.Tag.ToString();
            int num = 0;
            Int32.TryParse(text, out num);
            // TryParse gives 0 on failure, so this check only skips negative tags. For each item,
            // visibility is reset first, then one item is hidden. An entry lane (cIOType 1) hides
            // the exit item, and every other lane type hides the entry item.
            if (num >= 0)
            {
                // The lane is read from SourceControl, so one menu can serve several lanes.
                // Resetting every item to visible first keeps an item hidden for one lane from
                // staying hidden when the menu opens on another.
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
        /// Central dispatcher for lane actions. The name is a button Text or a menu item Name, and
        /// the index is the lane's key in controlList, which also indexes the camera handle tables.
        /// </summary>
        private void smallBtnClick(string name, int index)
        {
            // The click is logged before any redirection below, so the log names the lane the
            // operator actually clicked, not the partner lane that may carry out the action.
            Park_charge.logs.RunLog.Save("操作者：" + Form_XJMain.user.userName + "|点击视频窗口小按钮：" + name + "|通道：" + Form_XJMain.controlList[index].cName + "|相机：" + Form_XJMain.controlList[index].cCameraIP);
            // A lane whose camera state is 3 is redirected to another lane with the same cNumber
            // whose camera state is 2, but only for gate, fleet, volume and reconnect actions.
            // Snapshot and manual entry or exit stay on the clicked lane. If no such partner
            // exists, the original index is kept.
            if (Form_XJMain.controlList[index].cCameraState == 3)
            {
                if (!"抓拍".Equals(name) && !"入场".Equals(name) && !"出场".Equals(name))
                {
                    foreach (KeyValuePair<int, Park_common.entity.control.ControlInfo> current in Form_XJMain.controlList)
                    {
                        if (current.Value.cNumber == Form_XJMain.controlList[index].cNumber && current.Value.cCameraState == 2)
                        {
                            index = current.Key;
                            break;
                        }
                    }
                }
            }
            // Unknown names fall to the default branch and do nothing. Only "重连相机" breaks out of
            // the switch to reach the reconnect code below. Every other case returns.
            switch (name)
            {
                case "抓拍":
                    this.smallBtn_ZP(index);
                    return;
                case "开闸":
                    this.smallBtn_KZ(index);
                    return;
                case "关闸":
                    this.smallBtn_GZ(index);
                    return;
                case "入场":
                    // Manual entry is offered only on entry lanes (cIOType 1) and manual exit only
                    // on exit lanes (cIOType 2). A mismatched request is dropped silently. The
                    // lane's id is passed on, not the list key.
                    if (Form_XJMain.controlList[index].cIOType == 1)
                    {
                        this.InPark_Hand(Form_XJMain.controlList[index].id);
                        return;
                    }
                    return;
                case "出场":
                    if (Form_XJMain.controlList[index].cIOType == 2)
                    {
                        this.OutPark_Hand(Form_XJMain.controlList[index].id);
                        return;
                    }
                    return;
                case "开启车队":
                    this.smallBtn_CK(index);
                    return;
                case "关闭车队":
                    this.smallBtn_CG(index);
                    return;
                case "音量调节":
                    // The volume dialog is modal. Cancelling it sends nothing, and disposal is
                    // guaranteed by the using block.
                    using (Form_VoiceSet form_VoiceSet = new Form_VoiceSet())
                    {
                        if (form_VoiceSet.ShowDialog() == DialogResult.OK)
                        {
                            Park_charge.unit.ThreadHardUtil.MsgInfo businessMsg = new Park_charge.unit.ThreadHardUtil.MsgInfo
                            {
                                voiceSize = form_VoiceSet.comboBox_Count.SelectedIndex + 1
                            };
                            // The volume change goes to the hardware message sender for this lane,
                            // which may be the redirected partner lane.
                            Park_charge.unit.ThreadHardUtil.SendHardMsg(Park_charge.unit.ThreadHardUtil.MSG_TYPE.修改音量, Form_XJMain.controlList[index], businessMsg);
                        }
                    }
                    return;
                case "重连相机":
                    break;
                default:
                    return;
            }
            Park_charge.logs.RunLog.Save(Form_XJMain.controlList[index].cCameraIP + " 开始重连");
            // The reconnect request copies the lane's current camera and monitor settings at click
            // time, so edits made to the lane after this point do not reach this request.
            CameraCInfo cameraCInfo = new CameraCInfo
            {
                index = index,
                cameraModel = Form_XJMain.controlList[index].cCameraType,
                CHCNetUserName = Form_XJMain.controlList[index].cCameraUserName,
                CHCNetPassWord = Form_XJMain.controlList[index].cCameraPassWord,
                CHCNetPort = Form_XJMain.controlList[index].cCameraPort,
                IP = Form_XJMain.controlList[index].cCameraIP,
                controlType = Form_XJMain.controlList[index].controlType,
                noVideoPlate = Form_XJMain.controlList[index].noVideoPlate,
                zsc3 = Form_XJMain.controlList[index].zsc3,
                monitorIP = Form_XJMain.controlList[index].monitorIP,
                monitorPassWord = Form_XJMain.controlList[index].monitorPassWord,
                monitorPort = Form_XJMain.controlList[index].monitorPort,
                monitorUserName = Form_XJMain.controlList[index].monitorUserName
            };
            // This method only builds and passes on the request. The reconnect itself happens in
            // whatever is attached to the static onReconnectionCamera, and the index it receives
            // is the possibly redirected lane.
            Form_XJMain.onReconnectionCamera(cameraCInfo);
        }

        /// <summary>
        /// Asks the lane's camera to snapshot through its own SDK. Unlike ICECapture, this method
        /// saves no file and returns no path. Success writes an operator log line, and a missing
        /// connection or a failed call shows a message box.
        /// </summary>
        private void smallBtn_ZP(int index)
        {
            // Lanes with controlType 1 have no camera snapshot, and every branch below does
            // nothing for them. Each camera type checks its own handle table, because "not
            // connected" is encoded differently for each: a negative int, IntPtr.Zero, or 0.
            if (index >= 0 && Form_XJMain.controlList[index].controlType != 1)
            {
                if (Form_XJMain.controlList[index].cCameraType == 1)
                {
                    if (Form_XJMain.QYHandles[index] < 0)
                    {
                        MessageBox.Show("相机未连接！");
                        return;
                    }
                    // When zsc3 is 3, the second SDK wrapper for the same camera family is used. A
                    // return of 0 means success.
                    if (Form_XJMain.controlList[index].zsc3 == 3)
                    {
                        Park_cameraSDK.GallaRo.QYNetSDK2.T_FrameInfo t_FrameInfo = default(Park_cameraSDK.GallaRo.QYNetSDK2.T_FrameInfo);
                        int num = Park_cameraSDK.GallaRo.QYNetSDK2.Net_ImageSnap(Form_XJMain.QYHandles[index], ref t_FrameInfo);
                        if (num == 0)
                        {
                            Park_charge.logs.RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_XJMain.user.userName,
								"|点击按钮：抓拍|通道：",
								Form_XJMain.controlList[index].cName,
								"|相机：",
								Form_XJMain.controlList[index].cCameraIP
							}));
                            return;
                        }
                        MessageBox.Show("抓拍失败！");
                        return;
                    }
                    else
                    {
                        Park_cameraSDK.GallaRo.QYNetSDK.T_FrameInfo t_FrameInfo2 = default(Park_cameraSDK.GallaRo.QYNetSDK.T_FrameInfo);
                        if (Park_cameraSDK.GallaRo.QYNetSDK.Net_ImageSnap(Form_XJMain.QYHandles[index], ref t_FrameInfo2) == 0)
                        {
                            Park_charge.logs.RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_XJMain.user.userName,
								"|点击按钮：抓拍|通道：",
								Form_XJMain.controlList[index].cName,
								"|相机：",
								Form_XJMain.controlList[index].cCameraIP
							}));
                            return;
                        }
                        MessageBox.Show("抓拍失败！");
                        return;
                    }
                }
                else if (Form_XJMain.controlList[index].cCameraType == 2)
                {
                    if (Form_XJMain.ICEHandles[index] == IntPtr.Zero)
                    {
                        MessageBox.Show("相机未连接！");
                        return;
                    }
                    StringBuilder plate = new StringBuilder(32);
                    StringBuilder strRsvd = new StringBuilder(64);
                    uint picLen = 0u;
                    // The buffer is 1 MiB (1048576 bytes), and the same size is passed as the
                    // buffer length. The trigger result and the returned image are not inspected,
                    // so this branch always logs success.
                    byte[] pdata_Image = new byte[1048576];
                    Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Trigger(Form_XJMain.ICEHandles[index], plate, strRsvd, pdata_Image, 1048576u, ref picLen);
                    pdata_Image = null;
                    plate = null;
                    strRsvd = null;
                    Park_charge.logs.RunLog.Save(string.Concat(new string[]
					{
						"操作者：",
						Form_XJMain.user.userName,
						"|点击按钮：抓拍|通道：",
						Form_XJMain.controlList[index].cName,
						"|相机：",
						Form_XJMain.controlList[index].cCameraIP
					}));
                    return;
                }
                else if (Form_XJMain.controlList[index].cCameraType == 3)
                {
                    if (Form_XJMain.VcHandles[index] == 0)
                    {
                        MessageBox.Show("相机未连接！");
                        return;
                    }
                    int ret = -1;
                    // A zsc3 of 1 selects the C3 variant of the client SDK for this camera type. A
                    // return of 0 counts as success.
                    if (Form_XJMain.controlList[index].zsc3 == 1)
                    {
                        ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_ForceTrigger(Form_XJMain.VcHandles[index]);
                    }
                    else
                    {
                        ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_ForceTrigger(Form_XJMain.VcHandles[index]);
                    }
                    if (ret == 0)
                    {
                        Park_charge.logs.RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_XJMain.user.userName,
							"|点击按钮：抓拍|通道：",
							Form_XJMain.controlList[index].cName,
							"|相机：",
							Form_XJMain.controlList[index].cCameraIP
						}));
                        return;
                    }
                    MessageBox.Show("抓拍失败！");
                    return;
                }
                else if (Form_XJMain.controlList[index].cCameraType == 4)
                {
                    if (Form_XJMain.DHHandles[index] == IntPtr.Zero)
                    {
                        MessageBox.Show("相机未连接！");
                        return;
                    }
                    // A zsc3 of 2 selects the OEM namespace of this SDK. The two branches are
                    // otherwise the same: they build the same manual-snap structure, copy it to
                    // unmanaged memory for ControlDevice, and check the boolean result.
                    if (Form_XJMain.controlList[index].zsc3 == 2)
                    {
                        Park_cameraSDK.DaHua.OEM.NET_MANUAL_SNAP_PARAMETER net_MANUAL_SNAP_PARAMETER = default(Park_cameraSDK.DaHua.OEM.NET_MANUAL_SNAP_PARAMETER);
                        // The reserved array must be allocated to 60 bytes so that marshalling
                        // matches the native struct size. The unmanaged block is freed right after
                        // the call, which waits up to 5000 ms.
                        net_MANUAL_SNAP_PARAMETER.byReserved = new byte[60];
                        net_MANUAL_SNAP_PARAMETER.nChannel = 0;
                        net_MANUAL_SNAP_PARAMETER.bySequence = "";
                        bool ok = false;
                        // ControlDevice takes the parameters as a raw pointer, so the structure is
                        // marshalled into a block sized by Marshal.SizeOf of the matching struct
                        // type.
                        IntPtr snapParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Park_cameraSDK.DaHua.OEM.NET_MANUAL_SNAP_PARAMETER)));
                        Marshal.StructureToPtr(net_MANUAL_SNAP_PARAMETER, snapParam, true);
                        ok = Park_cameraSDK.DaHua.OEM.NETClient.ControlDevice(Form_XJMain.DHHandles[index], Park_cameraSDK.DaHua.OEM.EM_CtrlType.MANUAL_SNAP, snapParam, 5000);
                        Marshal.FreeHGlobal(snapParam);
                        if (ok)
                        {
                            Park_charge.logs.RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_XJMain.user.userName,
								"|点击按钮：抓拍|通道：",
								Form_XJMain.controlList[index].cName,
								"|相机：",
								Form_XJMain.controlList[index].cCameraIP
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
                        ok = Park_cameraSDK.DaHua.NETClient.ControlDevice(Form_XJMain.DHHandles[index], Park_cameraSDK.DaHua.EM_CtrlType.MANUAL_SNAP, snapParam, 5000);
                        Marshal.FreeHGlobal(snapParam);
                        if (ok)
                        {
                            Park_charge.logs.RunLog.Save(string.Concat(new string[]
							{
								"操作者：",
								Form_XJMain.user.userName,
								"|点击按钮：抓拍|通道：",
								Form_XJMain.controlList[index].cName,
								"|相机：",
								Form_XJMain.controlList[index].cCameraIP
							}));
                            return;
                        }
                        MessageBox.Show("抓拍失败！");
                        return;
                    }
                }
                else
                {
                    // Camera types other than 1, 2, 3, 4 and 8 fall through here and the snapshot
                    // does nothing, with no message.
                    if (Form_XJMain.controlList[index].cCameraType != 8)
                    {
                        return;
                    }
                    if (Form_XJMain.HKHandles[index] < 0)
                    {
                        MessageBox.Show("相机未连接！");
                        return;
                    }
                    Park_cameraSDK.CHCNetSDK.NET_DVR_SNAPCFG net_DVR_SNAPCFG = default(Park_cameraSDK.CHCNetSDK.NET_DVR_SNAPCFG);
                    // The interval array is created before dwSize is computed, so the structure is
                    // complete when it is measured and marshalled.
                    net_DVR_SNAPCFG.wIntervalTime = new ushort[4];
                    // dwSize must hold the marshalled struct size before the call. One shot is
                    // taken (bySnapTimes = 1) with a 100 ms wait and a 100 ms first interval.
                    net_DVR_SNAPCFG.dwSize = (uint)Marshal.SizeOf<Park_cameraSDK.CHCNetSDK.NET_DVR_SNAPCFG>(net_DVR_SNAPCFG);
                    net_DVR_SNAPCFG.byRelatedDriveWay = 0;
                    net_DVR_SNAPCFG.bySnapTimes = 1;
                    net_DVR_SNAPCFG.wSnapWaitTime = 100;
                    net_DVR_SNAPCFG.wIntervalTime[0] = 100;
                    if (Park_cameraSDK.CHCNetSDK.NET_DVR_ContinuousShoot(Form_XJMain.HKHandles[index], ref net_DVR_SNAPCFG))
                    {
                        Park_charge.logs.RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_XJMain.user.userName,
							"|点击按钮：抓拍|通道：",
							Form_XJMain.controlList[index].cName,
							"|相机：",
							Form_XJMain.controlList[index].cCameraIP
						}));
                        return;
                    }
                    // Only this camera type records the SDK error code in the log before the
                    // message box is shown.
                    uint lastError = Park_cameraSDK.CHCNetSDK.NET_DVR_GetLastError();
                    Park_charge.logs.RunLog.Save(string.Concat(new object[]
					{
						"用户：",
						Form_XJMain.user.userName,
						"|抓拍失败|CHCErrorID=",
						lastError
					}));
                    MessageBox.Show("抓拍失败！");
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the lane's gate by hand. For camera lanes it takes a snapshot, optionally asks for
        /// a reason, writes the run log and the brake log, and then sends the hardware open
        /// message.
        /// </summary>
        private void smallBtn_KZ(int index)
        {
            // Lanes with controlType 1 skip the camera check, the dialog and the database log, and
            // go straight to the hardware open-gate message.
            if (index >= 0 && Form_XJMain.controlList[index].controlType != 1)
            {
                bool flag = false;
                // A lane counts as connected only when its camera type is 1, 2, 3, 4 or 8 and that
                // type's handle is valid. Any other camera type always reaches the "not connected"
                // message.
                if ((Form_XJMain.controlList[index].cCameraType == 1 && Form_XJMain.QYHandles[index] >= 0) || (Form_XJMain.controlList[index].cCameraType == 2 && Form_XJMain.ICEHandles[index] != IntPtr.Zero) || (Form_XJMain.controlList[index].cCameraType == 3 && Form_XJMain.VcHandles[index] > 0) || (Form_XJMain.controlList[index].cCameraType == 4 && Form_XJMain.DHHandles[index] != IntPtr.Zero) || (Form_XJMain.controlList[index].cCameraType == 8 && Form_XJMain.HKHandles[index] >= 0))
                {
                    flag = true;
                }
                if (flag)
                {
                    bool confirmed = true;
                    string manualBrake = "无原因";
                    // A snapshot is taken before the optional reason dialog, so the dialog can
                    // show it. The path may be null or empty if the capture failed.
                    string text = this.ICECapture(index);
                    // When the dialog is configured, cancelling it opens nothing and logs nothing.
                    // Without the dialog, the reason stays the default text.
                    if (ParkConfig.ParkOpenGate_ShowForm == 1)
                    {
                        confirmed = false;
                        using (Form_OpenGate form_OpenGate = new Form_OpenGate(text, Form_XJMain.controlList[index].cName))
                        {
                            if (form_OpenGate.ShowDialog() == DialogResult.OK)
                            {
                                manualBrake = form_OpenGate.comboBox_freeRemark.Text;
                                confirmed = true;
                            }
                        }
                    }
                    if (confirmed)
                    {
                        // For opening, the run log and the database log are written before the
                        // hardware message. The gate is still sent the open message when the save
                        // fails, since the result only decides whether BrakeID is updated.
                        Park_charge.logs.RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_XJMain.user.userName,
							"|点击按钮：开闸|通道：",
							Form_XJMain.controlList[index].cName,
							"|相机：",
							Form_XJMain.controlList[index].cCameraIP
						}));
                        ResultVO resultVO = OtherDao.SaveBrakeOpLog(Form_XJMain.controlList[index], Park_common.unit.EnumUtil.TPARK_BREAK_TYPE.手动开闸.ToString(), manualBrake, Form_XJMain.user.userName, text, 1, 0, "", "");
                        // The returned data is the new brake-log id. Storing it together with the
                        // current break count ties the next gate events on this lane to this
                        // record. A non-numeric id stores 0.
                        if (resultVO.Code == 1)
                        {
                            if (resultVO.data != null)
                            {
                                long id = 0L;
                                long.TryParse(resultVO.data.ToString(), out id);
                                // Only opening updates BrakeID and BrakeCount. Closing and the
                                // fleet modes save a brake log but leave these fields as they
                                // were.
                                Form_XJMain.controlList[index].BrakeID = id;
                                Form_XJMain.controlList[index].BrakeCount = Form_XJMain.controlList[index].controlOther.breakCount;
                            }
                        }
                        Park_charge.unit.ThreadHardUtil.SendHardMsg(Park_charge.unit.ThreadHardUtil.MSG_TYPE.手动开闸, Form_XJMain.controlList[index], null);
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
                Park_charge.unit.ThreadHardUtil.SendHardMsg(Park_charge.unit.ThreadHardUtil.MSG_TYPE.手动开闸, Form_XJMain.controlList[index], null);
            }
        }

        /// <summary>
        /// Closes the gate after the same connection check used for opening, with a fixed "无原因"
        /// reason and no dialog. Lanes with controlType 1 get nothing here, whereas opening still
        /// sends them the hardware message.
        /// </summary>
        private void smallBtn_GZ(int index)
        {
            // The inner index check repeats the outer one and never fails.
            if (index >= 0 && Form_XJMain.controlList[index].controlType != 1)
            {
                if (index >= 0)
                {
                    bool flag = false;
                    if ((Form_XJMain.controlList[index].cCameraType == 1 && Form_XJMain.QYHandles[index] >= 0) || (Form_XJMain.controlList[index].cCameraType == 2 && Form_XJMain.ICEHandles[index] != IntPtr.Zero) || (Form_XJMain.controlList[index].cCameraType == 3 && Form_XJMain.VcHandles[index] > 0) || (Form_XJMain.controlList[index].cCameraType == 4 && Form_XJMain.DHHandles[index] != IntPtr.Zero) || (Form_XJMain.controlList[index].cCameraType == 8 && Form_XJMain.HKHandles[index] >= 0))
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        // For close and for both fleet modes, the hardware message is sent before
                        // the operation is logged. A failed database save is not reported to the
                        // operator.
                        string text = this.ICECapture(index);
                        Park_charge.unit.ThreadHardUtil.SendHardMsg(Park_charge.unit.ThreadHardUtil.MSG_TYPE.关闸, Form_XJMain.controlList[index], null);
                        Park_charge.logs.RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_XJMain.user.userName,
							"|点击按钮：关闸|通道：",
							Form_XJMain.controlList[index].cName,
							"|相机：",
							Form_XJMain.controlList[index].cCameraIP
						}));
                        // The save result is ignored, and no brake id is stored for a close.
                        OtherDao.SaveBrakeOpLog(Form_XJMain.controlList[index], Park_common.unit.EnumUtil.TPARK_BREAK_TYPE.手动关闸.ToString(), "无原因", Form_XJMain.user.userName, text, 1, 0, "", "");
                        return;
                    }
                    MessageBox.Show("相机未连接！");
                    return;
                }
            }
        }

        /// <summary>
        /// Switches the lane to the 常开 fleet mode after a Yes/No confirmation. It follows the same
        /// order as closing: connection check, snapshot, hardware message, run log, then brake log
        /// with the 常开 type.
        /// </summary>
        private void smallBtn_CK(int index)
        {
            // The confirmation dialog is shown before any index or lane check, so it also appears
            // for lanes that then do nothing.
            if (MessageBox.Show("确定要开启车队模式吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes) && index >= 0 && Form_XJMain.controlList[index].controlType != 1 && index >= 0)
            {
                bool flag = false;
                if ((Form_XJMain.controlList[index].cCameraType == 1 && Form_XJMain.QYHandles[index] >= 0) || (Form_XJMain.controlList[index].cCameraType == 2 && Form_XJMain.ICEHandles[index] != IntPtr.Zero) || (Form_XJMain.controlList[index].cCameraType == 3 && Form_XJMain.VcHandles[index] > 0) || (Form_XJMain.controlList[index].cCameraType == 4 && Form_XJMain.DHHandles[index] != IntPtr.Zero) || (Form_XJMain.controlList[index].cCameraType == 8 && Form_XJMain.HKHandles[index] >= 0))
                {
                    flag = true;
                }
                if (flag)
                {
                    string text = this.ICECapture(index);
                    Park_charge.unit.ThreadHardUtil.SendHardMsg(Park_charge.unit.ThreadHardUtil.MSG_TYPE.常开, Form_XJMain.controlList[index], null);
                    Park_charge.logs.RunLog.Save(string.Concat(new string[]
					{
						"操作者：",
						Form_XJMain.user.userName,
						"|点击按钮：常开|通道：",
						Form_XJMain.controlList[index].cName,
						"|相机：",
						Form_XJMain.controlList[index].cCameraIP
					}));
                    OtherDao.SaveBrakeOpLog(Form_XJMain.controlList[index], Park_common.unit.EnumUtil.TPARK_BREAK_TYPE.常开.ToString(), "无原因", Form_XJMain.user.userName, text, 1, 0, "", "");
                    return;
                }
                // This message is reached only after Yes was chosen on a camera lane whose handle
                // check failed. Answering No, or a controlType 1 lane, ends silently.
                MessageBox.Show("相机未连接！");
            }
        }

        /// <summary>
        /// Mirror of smallBtn_CK for the 常关 mode. It uses the same confirmation, check and order,
        /// and only the message type and the brake type differ.
        /// </summary>
        private void smallBtn_CG(int index)
        {
            if (MessageBox.Show("确定要关闭车队模式吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes) && index >= 0 && Form_XJMain.controlList[index].controlType != 1 && index >= 0)
            {
                bool flag = false;
                if ((Form_XJMain.controlList[index].cCameraType == 1 && Form_XJMain.QYHandles[index] >= 0) || (Form_XJMain.controlList[index].cCameraType == 2 && Form_XJMain.ICEHandles[index] != IntPtr.Zero) || (Form_XJMain.controlList[index].cCameraType == 3 && Form_XJMain.VcHandles[index] > 0) || (Form_XJMain.controlList[index].cCameraType == 4 && Form_XJMain.DHHandles[index] != IntPtr.Zero) || (Form_XJMain.controlList[index].cCameraType == 8 && Form_XJMain.HKHandles[index] >= 0))
                {
                    flag = true;
                }
                if (flag)
                {
                    string text = this.ICECapture(index);
                    Park_charge.unit.ThreadHardUtil.SendHardMsg(Park_charge.unit.ThreadHardUtil.MSG_TYPE.常关, Form_XJMain.controlList[index], null);
                    Park_charge.logs.RunLog.Save(string.Concat(new string[]
					{
						"操作者：",
						Form_XJMain.user.userName,
						"|点击按钮：常关|通道：",
						Form_XJMain.controlList[index].cName,
						"|相机：",
						Form_XJMain.controlList[index].cCameraIP
					}));
                    OtherDao.SaveBrakeOpLog(Form_XJMain.controlList[index], Park_common.unit.EnumUtil.TPARK_BREAK_TYPE.常关.ToString(), "无原因", Form_XJMain.user.userName, text, 1, 0, "", "");
                    return;
                }
                MessageBox.Show("相机未连接！");
            }
        }

        /// <summary>
        /// This takes a plain JPEG snapshot with no plate recognition and returns the saved file
        /// path. It returns empty text for controlType 1 or a negative index, and null when the
        /// handle is missing. The path can be returned even if the capture failed, so callers check
        /// File.Exists.
        /// </summary>
        public string ICECapture(int index)
        {
            if (index < 0 || Form_XJMain.controlList[index].controlType == 1)
            {
                return "";
            }
            // The result starts as null, so a camera type other than 1, 2, 3, 4 and 8, or a
            // missing handle, returns null and not empty text.
            string result = null;
            if (Form_XJMain.controlList[index].cCameraType == 1)
            {
                if (Form_XJMain.QYHandles[index] >= 0)
                {
                    int num = -1;
                    // The path is generated before the capture is tried. Every file-producing
                    // branch calls GetFileUrl with the same arguments, so snapshots from one
                    // camera share one naming scheme.
                    result = GetFileUrl(false, "ZP", Form_XJMain.controlList[index].cCameraIP);
                    IntPtr zero = IntPtr.Zero;
                    ulong jpgLen = 0uL;
                    if (Form_XJMain.controlList[index].zsc3 == 3)
                    {
                        // On success, Net_GetJpgBuffer fills in a native pointer and a byte
                        // length. As in smallBtn_ZP, a zsc3 of 3 selects the second wrapper.
                        num = Park_cameraSDK.GallaRo.QYNetSDK2.Net_GetJpgBuffer(Form_XJMain.QYHandles[index], ref zero, ref jpgLen);
                    }
                    else
                    {
                        num = Park_cameraSDK.GallaRo.QYNetSDK.Net_GetJpgBuffer(Form_XJMain.QYHandles[index], ref zero, ref jpgLen);
                    }
                    if (num == 0)
                    {
                        byte[] array = new byte[jpgLen];
                        // The native buffer length is a ulong cast to int. The bytes are copied
                        // out before the file is written, so the SDK pointer is read only once.
                        Marshal.Copy(zero, array, 0, (int)jpgLen);
                        // FileMode.Create overwrites any existing file at that path, and
                        // FileShare.None keeps other readers out while the bytes are written.
                        FileStream fileStream = new FileStream(result, FileMode.Create, FileAccess.Write, FileShare.None);
                        fileStream.Write(array, 0, (int)jpgLen);
                        fileStream.Close();
                        fileStream.Dispose();
                        Park_charge.logs.RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_XJMain.user.userName,
							"|执行动作：只抓拍不识别的操作|通道：",
							Form_XJMain.controlList[index].cName,
							"|相机：",
							Form_XJMain.controlList[index].cCameraIP
						}));
                    }
                }
            }
            else if (Form_XJMain.controlList[index].cCameraType == 2)
            {
                // For this camera type no path exists until SaveImg runs. A missing handle or a
                // failed capture therefore returns null, unlike the other types, which return the
                // generated path.
                if (Form_XJMain.ICEHandles[index] == IntPtr.Zero)
                {
                    return result;
                }
                uint picLen = 0u;
                byte[] buffer = new byte[1048576];
                // The capture writes into a fixed 1 MiB (1048576 bytes) buffer and reports the
                // real image size through picLen.
                uint ret = Park_cameraSDK.ValvaRio.ipcsdk.ICE_IPCSDK_Capture(Form_XJMain.ICEHandles[index], buffer, 1048576u, ref picLen);
                // Success is a return of 1 with a non-zero length. Only that many bytes are copied
                // out of the 1 MiB buffer before saving.
                if (1u == ret && picLen != 0u && picLen != 0u)
                {
                    byte[] dataBuf = new byte[picLen];
                    Array.Copy(buffer, 0, dataBuf, 0, dataBuf.Length);
                    // SaveImg builds its own path from the camera IP and the "ZP" tag and returns
                    // it. That return value becomes the result.
                    result = SaveImg(dataBuf, Form_XJMain.controlList[index].cCameraIP, "ZP", false, 0u);
                    dataBuf = null;
                    Park_charge.logs.RunLog.Save(string.Concat(new string[]
					{
						"操作者：",
						Form_XJMain.user.userName,
						"|执行动作：只抓拍不识别的操作|通道：",
						Form_XJMain.controlList[index].cName,
						"|相机：",
						Form_XJMain.controlList[index].cCameraIP
					}));
                }
                buffer = null;
            }
            else if (Form_XJMain.controlList[index].cCameraType == 3)
            {
                // This camera type needs both a client handle and a live-view handle, because the
                // JPEG is grabbed from the real-play stream at quality 90.
                if (Form_XJMain.VcHandles[index] > 0 && Form_XJMain.VcRealPlayHandles[index] > 0)
                {
                    result = GetFileUrl(false, "ZP", Form_XJMain.controlList[index].cCameraIP);
                    int ret;
                    if (Form_XJMain.controlList[index].zsc3 == 1)
                    {
                        // The SDK writes the JPEG straight to the generated path, so no bytes pass
                        // through managed code for this type.
                        ret = Park_cameraSDK.CaltaVik.VzClientSDK_C3.VzLPRClient_GetSnapShootToJpeg2(Form_XJMain.VcRealPlayHandles[index], result, 90);
                    }
                    else
                    {
                        ret = Park_cameraSDK.CaltaVik.VzClientSDK.VzLPRClient_GetSnapShootToJpeg2(Form_XJMain.VcRealPlayHandles[index], result, 90);
                    }
                    if (ret == 0)
                    {
                        Park_charge.logs.RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_XJMain.user.userName,
							"|执行动作：只抓拍不识别的操作|通道：",
							Form_XJMain.controlList[index].cName,
							"|相机：",
							Form_XJMain.controlList[index].cCameraIP
						}));
                    }
                }
            }
            else if (Form_XJMain.controlList[index].cCameraType == 4)
            {
                if (Form_XJMain.DHHandles[index] != IntPtr.Zero)
                {
                    result = GetFileUrl(false, "ZP", Form_XJMain.controlList[index].cCameraIP);
                    // For this camera type, the capture needs the live-view handle. Without live
                    // view, only a log line is written, yet the generated path is still returned.
                    if (IntPtr.Zero == Form_XJMain.DHRealPlayHandles[index])
                    {
                        Park_charge.logs.RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_XJMain.user.userName,
							"|执行动作：只抓拍不识别的操作|通道：",
							Form_XJMain.controlList[index].cName,
							"|相机：",
							Form_XJMain.controlList[index].cCameraIP,
							"|实时视频未开启无法抓拍"
						}));
                    }
                    else if (Form_XJMain.controlList[index].zsc3 == 2)
                    {
                        // Any exception from the SDK call is caught and ignored. The generated
                        // path is still returned, and callers rely on File.Exists to tell whether
                        // a file was produced.
                        try
                        {
                            if (Park_cameraSDK.DaHua.OEM.NETClient.CapturePicture(Form_XJMain.DHRealPlayHandles[index], result, Park_cameraSDK.DaHua.OEM.EM_NET_CAPTURE_FORMATS.JPEG))
                            {
                                Park_charge.logs.RunLog.Save(string.Concat(new string[]
								{
									"操作者：",
									Form_XJMain.user.userName,
									"|执行动作：只抓拍不识别的操作|通道：",
									Form_XJMain.controlList[index].cName,
									"|相机：",
									Form_XJMain.controlList[index].cCameraIP
								}));
                            }
                            else
                            {
                                Park_charge.logs.RunLog.Save(string.Concat(new string[]
								{
									"操作者：",
									Form_XJMain.user.userName,
									"|执行动作：只抓拍不识别的操作|通道：",
									Form_XJMain.controlList[index].cName,
									"|相机：",
									Form_XJMain.controlList[index].cCameraIP,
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
                            if (Park_cameraSDK.DaHua.NETClient.CapturePicture(Form_XJMain.DHRealPlayHandles[index], result, Park_cameraSDK.DaHua.EM_NET_CAPTURE_FORMATS.JPEG))
                            {
                                Park_charge.logs.RunLog.Save(string.Concat(new string[]
								{
									"操作者：",
									Form_XJMain.user.userName,
									"|执行动作：只抓拍不识别的操作|通道：",
									Form_XJMain.controlList[index].cName,
									"|相机：",
									Form_XJMain.controlList[index].cCameraIP
								}));
                            }
                            else
                            {
                                Park_charge.logs.RunLog.Save(string.Concat(new string[]
								{
									"操作者：",
									Form_XJMain.user.userName,
									"|执行动作：只抓拍不识别的操作|通道：",
									Form_XJMain.controlList[index].cName,
									"|相机：",
									Form_XJMain.controlList[index].cCameraIP,
									"|抓拍失败"
								}));
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else if (Form_XJMain.controlList[index].cCameraType == 8)
            {
                if (Form_XJMain.HKHandles[index] >= 0)
                {
                    // The SDK writes the picture directly to the path. A false result leaves the
                    // path set but no file, and no log line is written.
                    result = GetFileUrl(false, "ZP", Form_XJMain.controlList[index].cCameraIP);
                    if (Park_cameraSDK.CHCNetSDK.NET_DVR_CapturePicture(Form_XJMain.HKHandles[index], result))
                    {
                        Park_charge.logs.RunLog.Save(string.Concat(new string[]
						{
							"操作者：",
							Form_XJMain.user.userName,
							"|执行动作：只抓拍不识别的操作|通道：",
							Form_XJMain.controlList[index].cName,
							"|相机：",
							Form_XJMain.controlList[index].cCameraIP
						}));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The argument is the lane's id, as smallBtnClick passes it, not a controlList key. It
        /// only seeds the dialog, which reports the lane the operator finally chose as controlId.
        /// </summary>
        private void InPark_Hand(int index)
        {
            using (Form_HandInPark form_HandInPark = new Form_HandInPark(index))
            {
                if (form_HandInPark.ShowDialog() == DialogResult.OK)
                {
                    // The dialog may change the lane, so the list is searched again by controlId,
                    // and the lane's own index field is used from then on. If no lane matches,
                    // nothing happens.
                    index = -1;
                    // The search reads controlList by keys 0 to Count-1, so it relies on lanes
                    // being keyed consecutively from zero. It keeps the lane's own index field,
                    // not the loop key.
                    for (int i = 0; i < Form_XJMain.controlList.Count; i++)
                    {
                        if (form_HandInPark.controlId == Form_XJMain.controlList[i].id)
                        {
                            index = Form_XJMain.controlList[i].index;
                            break;
                        }
                    }
                    if (index >= 0)
                    {
                        PlateInfo plateInfo = new PlateInfo();
                        plateInfo.VNumber = form_HandInPark.plateNumber;
                        plateInfo.inWay = form_HandInPark.inWay;
                        // The text "无牌车" (no-plate vehicle) forces inWay to 3, overriding whatever
                        // the dialog chose.
                        if ("无牌车".Equals(plateInfo.VNumber))
                        {
                            plateInfo.inWay = 3;
                        }
                        plateInfo.Index = index;
                        // Colour and plate text come from the dialog as entered, and the camera IP
                        // comes from the lane that was found again by the search.
                        plateInfo.PlateColor = form_HandInPark.plateColor;
                        plateInfo.CameraIP = Form_XJMain.controlList[plateInfo.Index].cCameraIP;
                        // The snapshot path may be empty, null or a path with no file behind it.
                        // It is stored on the plate as it is, and only the display below checks
                        // for the file.
                        plateInfo.ImgUrl = this.ICECapture(plateInfo.Index);
                        if (File.Exists(plateInfo.ImgUrl))
                        {
                            // The image is shown asynchronously through the form's message loop
                            // only when the snapshot file exists. The plate is handed to
                            // ReceivePlate either way.
                            base.BeginInvoke(Form_XJMain.onShowImg, new object[]
							{
								Form_XJMain.controlList[index].cCameraIP,
								plateInfo.ImgUrl,
								1,
								plateInfo.VNumber
							});

                        }
                        Park_charge.logs.RunLog.Save(Form_XJMain.user.userName + "|手工入场：" + plateInfo.VNumber);
                        // The manually built plate is handed to ReceivePlate, which carries it
                        // through the same handling as any other received plate.
                        this.ReceivePlate(plateInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of InPark_Hand for exits. The argument is again a lane id, and the lane is found
        /// again by the controlId the dialog returns.
        /// </summary>
        private void OutPark_Hand(int index)
        {
            using (Form_HandOutPark form_HandOutPark = new Form_HandOutPark(index))
            {
                if (form_HandOutPark.ShowDialog() == DialogResult.OK)
                {
                    index = -1;
                    for (int i = 0; i < Form_XJMain.controlList.Count; i++)
                    {
                        if (form_HandOutPark.controlId == Form_XJMain.controlList[i].id)
                        {
                            index = Form_XJMain.controlList[i].index;
                            break;
                        }
                    }
                    if (index >= 0)
                    {
                        PlateInfo plateInfo = new PlateInfo();
                        plateInfo.VNumber = form_HandOutPark.plateNumber;
                        // Manual exits always use inWay 2 and the fixed plate colour "蓝色" (blue),
                        // whatever the plate is.
                        plateInfo.inWay = 2;
                        plateInfo.Index = index;
                        plateInfo.PlateColor = "蓝色";
                        plateInfo.CameraIP = Form_XJMain.controlList[plateInfo.Index].cCameraIP;
                        // The exit snapshot follows the same rules as on entry. The image is shown
                        // only if the file exists, while the plate is passed on regardless.
                        plateInfo.ImgUrl = this.ICECapture(plateInfo.Index);
                        if (File.Exists(plateInfo.ImgUrl))
                        {
                            this.BeginInvoke(Form_XJMain.onShowImg, new object[]
							{
								Form_XJMain.controlList[index].cCameraIP,
								plateInfo.ImgUrl,
								1,
								plateInfo.VNumber
							});
                        }
                        Park_charge.logs.RunLog.Save(Form_XJMain.user.userName + "|手工出场：" + plateInfo.VNumber);
                        this.ReceivePlate(plateInfo);
                    }
                }
            }
        }

        /// <summary>
        /// The exit button closes the main form through Form.Close, so the form's normal closing
        /// events are raised.
        /// </summary>
        private void myLargeBtn_exit_BtnClick(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
