/*
 * A dialog listing the distinct plate-camera IPs of every lane in the main window's controlList as
 * checkboxes. Pressing OK fills ips with the checked cameras and closes with DialogResult.OK. ips
 * stays null if the dialog is closed any other way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Park_charge.unit;
using Park_common.entity.control;

namespace Park_charge.plate
{
    /// <summary>
    /// 选择下发白名单的相机：列出各通道的车牌相机，确定后ips为勾选的相机IP
    /// </summary>
    public class Form_SelectCamera : Form
    {
        public List<string> ips;

        private readonly CheckedListBox listBox = new CheckedListBox();
        /// <summary>
        /// Kept in step with listBox.Items, so a checked index in the list is also the index of its
        /// IP here.
        /// </summary>
        private readonly List<string> cameraIps = new List<string>();

        public Form_SelectCamera()
        {
            Text = "选择相机";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 320);
            listBox.Dock = DockStyle.Fill;
            listBox.CheckOnClick = true;
            Button btnOk = new Button() { Text = "确定", Dock = DockStyle.Bottom, Height = 36 };
            btnOk.Click += btnOk_Click;
            Controls.Add(listBox);
            Controls.Add(btnOk);
            if (ThreadHardUtil.MainWindow.controlList != null)
            {
                foreach (KeyValuePair<int, ControlInfo> item in ThreadHardUtil.MainWindow.controlList)
                {
                    // A lane with no camera IP is skipped, and a repeated IP is listed once under
                    // the first lane's name.
                    if (!string.IsNullOrEmpty(item.Value.cCameraIP) && !cameraIps.Contains(item.Value.cCameraIP))
                    {
                        cameraIps.Add(item.Value.cCameraIP);
                        listBox.Items.Add(item.Value.cName + "(" + item.Value.cCameraIP + ")");
                    }
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ips = new List<string>();
            // CheckedIndices holds positions in the list, and they are mapped back to IPs through
            // cameraIps.
            foreach (int i in listBox.CheckedIndices)
            {
                ips.Add(cameraIps[i]);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
