/*
 * A fixed dialog that tracks camera connections. The caller invokes onAddMsg to append a status
 * line and onProgress with the number of cameras connected so far. When that number reaches the
 * total given to the constructor, the dialog ends with DialogResult.OK. Both delegates point at
 * private methods that touch controls, so they must run on the form's UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Park_charge.loading
{
    /// <summary>
    /// 相机连接进度：每台相机连接完成加一，全部完成后返回OK
    /// </summary>
    public class cameraLoading : Form
    {
        public delegate void DAddMsg(string msg);
        public delegate void DProgress(int count);

        /// <summary>
        /// 增加一行连接信息（主界面BeginInvoke）
        /// </summary>
        public DAddMsg onAddMsg;

        /// <summary>
        /// 已连接完成的相机数（主界面BeginInvoke）
        /// </summary>
        public DProgress onProgress;

        private readonly int count;
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly ListBox listBox = new ListBox();

        public cameraLoading(int count)
        {
            this.count = count;
            Text = "正在连接相机...";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ClientSize = new Size(480, 260);
            progressBar.Dock = DockStyle.Top;
            // Maximum is at least 1 so that a total of 0 still gives a valid bar; with count 0,
            // the first Progress call with any num of 0 or more finishes the dialog.
            progressBar.Maximum = Math.Max(count, 1);
            listBox.Dock = DockStyle.Fill;
            Controls.Add(listBox);
            Controls.Add(progressBar);
            onAddMsg = AddMsg;
            onProgress = Progress;
        }

        private void AddMsg(string msg)
        {
            listBox.Items.Add(msg);
            // Scrolls the list so the newest line stays visible.
            listBox.TopIndex = listBox.Items.Count - 1;
        }

        private void Progress(int num)
        {
            // Value is clamped because ProgressBar throws when Value exceeds Maximum; for example,
            // count 0 gives Maximum 1, so num 3 sets Value to 1.
            progressBar.Value = Math.Min(num, progressBar.Maximum);
            if (num >= count)
            {
                // When the form was shown with ShowDialog, setting DialogResult closes it and
                // ShowDialog returns OK.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
