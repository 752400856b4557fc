/*
 * Handles the option controls of the LED and LCD screen settings form. The show-time checkboxes
 * keep one checked row per side (entrance or exit) once showTimeFlag is true. The Android A
 * settings are enabled only while that screen is on, and the idle-video tab is attached only while
 * the camera LCD is on. The ten idle-video rows are reached by name: FileIndex reads the trailing
 * number of the clicked button, and FileControl finds the matching control in tabPage9. The
 * camera-side steps need an open QYHandle (-1 means not connected), and closing the form
 * disconnects the camera.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Park_cameraSDK.GallaRo;

namespace Park_manage.park.led
{
    public partial class Form_LED : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// 显示屏文字可选的颜色
        /// </summary>
        private string[] colors = new string[] { "红色", "绿色", "黄色" };
        /// <summary>
        /// 默认的LED显示(Sys_Park_Control_Led中isDefault为1入口、2出口的行)
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// 打开时先显示的页：1相机LCD屏，2安卓A型LCD屏，3安卓B型LCD屏，其他为第一页
        /// </summary>
        private int showType;
        /// <summary>
        /// 保存的设置都已显示到界面上以后为true
        /// </summary>
        private bool showTimeFlag;
        /// <summary>
        /// 相机LCD屏的闲时视频设置
        /// </summary>
        private QYLCDSDK.T_LcdUpADSetup t_UAD;

        public Form_LED()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so InitializeComponent has run before showType
        /// is stored.
        /// </summary>
        public Form_LED(int showType) : this()
        {
            this.showType = showType;
        }

        /// <summary>
        /// Reuses the disconnect button handler, passing the FormClosedEventArgs on as plain
        /// EventArgs.
        /// </summary>
        private void Form_LED_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 关闭窗口时断开已连接的相机
            Btn_cameraDisConn_Click(sender, e);
        }

        /// <summary>
        /// 一侧(入口或出口)只能有一行显示时间：勾选一行时取消同一侧其他行；读取保存的设置时不处理
        /// </summary>
        private void checkBox_showTimeIn1_CheckedChanged(object sender, EventArgs e)
        {
            OnlyOneChecked(sender as CheckBox, checkBox_showTimeIn1, checkBox_showTimeIn2, checkBox_showTimeIn3, checkBox_showTimeIn4);
        }

        private void checkBox_showTimeOut1_CheckedChanged(object sender, EventArgs e)
        {
            OnlyOneChecked(sender as CheckBox, checkBox_showTimeOut1, checkBox_showTimeOut2, checkBox_showTimeOut3, checkBox_showTimeOut4);
        }

        private void OnlyOneChecked(CheckBox checkBox, params CheckBox[] boxes)
        {
            // Returns while saved settings are still being loaded, when the sender is not a
            // CheckBox, or when a box was just unchecked; that last guard stops the cascade,
            // because each box unchecked below raises this handler again with Checked false.
            if (!showTimeFlag || checkBox == null || !checkBox.Checked)
            {
                return;
            }
            foreach (CheckBox box in boxes)
            {
                if (box != checkBox)
                {
                    // Setting Checked raises that box's CheckedChanged, which returns at the guard
                    // above.
                    box.Checked = false;
                }
            }
        }

        /// <summary>
        /// 安卓A型LCD屏的设置只在启用时可以修改
        /// </summary>
        private void checkBox_OpenAndroidLCD_CheckedChanged(object sender, EventArgs e)
        {
            textBox_AndroidUrl.Enabled = checkBox_OpenAndroidLCD.Checked;
            groupBox7.Enabled = checkBox_OpenAndroidLCD.Checked;
            groupBox8.Enabled = checkBox_OpenAndroidLCD.Checked;
        }

        /// <summary>
        /// 闲时视频只用于A相机LCD屏(大屏)：启用时才显示这一页
        /// </summary>
        private void checkBox_OpenQYLCD_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Parent to null removes the tab page from tabControl4, and setting it back
            // re-adds it.
            tabPage9.Parent = checkBox_OpenQYLCD.Checked ? tabControl4 : null;
        }

        /// <summary>
        /// 打开闲时视频页时读取已连接相机的设置
        /// </summary>
        private void tabControl4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the camera only when the idle-video tab is selected and a handle is open; a
            // nonzero query result leaves the labels as they are, without the message linkLabel1
            // shows.
            if (tabControl4.SelectedTab == tabPage9 && QYHandle != -1 && QYLCDSDK.Net_QueryLcdUpADSetup(QYHandle, ref t_UAD) == 0)
            {
                InitLCDUI();
            }
        }

        //修改厂商编号
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            textBox_android2_unionId.ReadOnly = false;
        }

        //恢复默认
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Restoring the defaults also locks the vendor ID field again, which linkLabel3
            // unlocks.
            textBox_android2_serverIP.Text = "127.0.0.1";
            textBox_android2_serverPort.Value = 9001;
            textBox_android2_unionId.ReadOnly = true;
        }

        //打开相机调试工具：在浏览器中打开所选相机的网页
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenCameraPage();
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenCameraPage();
        }

        private void OpenCameraPage()
        {
            // An empty combo text means no lane camera is listed; otherwise that text is used
            // directly as the host of an http URL.
            if (comboBox_cCameraIPs.Text == "")
            {
                MessageBox.Show("请先添加车道相机!", "提示");
                return;
            }
            System.Diagnostics.Process.Start("http://" + comboBox_cCameraIPs.Text);
        }

        /// <summary>
        /// 点击+号：把下拉框选中的内容以{序号}加到这一行的文字后面，显示时替换为对应的内容
        /// </summary>
        private void AddAndroidSelect(ComboBox select, TextBox text)
        {
            if (select.SelectedIndex >= 0)
            {
                // The placeholder is 1-based: selecting the third item (index 2) appends "{3}",
                // and with no selection (index -1) nothing is added.
                text.Text += "{" + (select.SelectedIndex + 1) + "}";
            }
        }

        /// <summary>
        /// Each + button pairs the combo box and the text box of the same row and side.
        /// </summary>
        private void skinButton_AndroidAdd_In1_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_In1, textBox_AndroidText_In1); }
        private void skinButton_AndroidAdd_In2_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_In2, textBox_AndroidText_In2); }
        private void skinButton_AndroidAdd_In3_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_In3, textBox_AndroidText_In3); }
        private void skinButton_AndroidAdd_In4_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_In4, textBox_AndroidText_In4); }
        private void skinButton_AndroidAdd_In5_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_In5, textBox_AndroidText_In5); }
        private void skinButton_AndroidAdd_Out1_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_Out1, textBox_AndroidText_Out1); }
        private void skinButton_AndroidAdd_Out2_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_Out2, textBox_AndroidText_Out2); }
        private void skinButton_AndroidAdd_Out3_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_Out3, textBox_AndroidText_Out3); }
        private void skinButton_AndroidAdd_Out4_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_Out4, textBox_AndroidText_Out4); }
        private void skinButton_AndroidAdd_Out5_Click(object sender, EventArgs e) { AddAndroidSelect(comboBox_AndroidSelect_Out5, textBox_AndroidText_Out5); }

        /// <summary>
        /// 闲时视频的第几项(1到10)：按钮名最后的数字
        /// </summary>
        private static int FileIndex(object sender)
        {
            string name = ((Control)sender).Name;
            // Starts at the last character and walks back while the character before it is a
            // digit; for "BtnLCDUpFile10", i goes from 13 to 12 and stops at 'e', giving "10".
            int i = name.Length - 1;
            while (i > 0 && char.IsDigit(name[i - 1]))
            {
                i--;
            }
            // A name that does not end in a digit makes int.Parse throw a FormatException.
            return int.Parse(name.Substring(i));
        }

        private T FileControl<T>(string prefix, int index) where T : Control
        {
            // Searches only the direct children of tabPage9 by name; the string indexer returns
            // null for a name it does not find, so the caller fails when it uses the result.
            return (T)tabPage9.Controls[prefix + index];
        }

        //浏览：选择要下发的视频或图片
        private void BtnLCDFileDialog1_Click(object sender, EventArgs e)
        {
            int index = FileIndex(sender);
            OpenFileDialog dlg = new OpenFileDialog();
            // Type index 1 selects the picture filter; any other index, including -1 for no
            // selection, gives the video filter.
            dlg.Filter = FileControl<ComboBox>("comboBox_fileType", index).SelectedIndex == 1 ? "图片|*.jpg;*.jpeg;*.png;*.bmp" : "视频|*.mp4;*.avi;*.flv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileControl<TextBox>("textBox_fileUrl", index).Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        //发送：这一项的文件等待设置到相机
        private void BtnLCDUpFile1_Click(object sender, EventArgs e)
        {
            int index = FileIndex(sender);
            // The connection is checked before the file, so with no camera connected a missing
            // file is never reported.
            if (QYHandle == -1)
            {
                MessageBox.Show("请先连接相机!", "提示");
                return;
            }
            if (!File.Exists(FileControl<TextBox>("textBox_fileUrl", index).Text))
            {
                MessageBox.Show("请先选择文件!", "提示");
                return;
            }
            // Nothing is transferred here: the row is only enabled and marked as waiting, and
            // InitLCDUI leaves that status text untouched.
            FileControl<CheckBox>("checkBox_enable", index).Checked = true;
            FileControl<Label>("label_fileStatu", index).Text = "等待下发";
        }

        //设置视频播放：相机的闲时视频设置读回来显示
        private void Btn_SetQYLCD_Click(object sender, EventArgs e)
        {
            // Passes null event args; the link handler does not read them.
            linkLabel1_LinkClicked(sender, null);
        }

        //查询下发状态
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (QYHandle == -1)
            {
                MessageBox.Show("请先连接相机!", "提示");
                return;
            }
            // Any nonzero return from the query counts as a failure, and the labels are not
            // refreshed.
            if (QYLCDSDK.Net_QueryLcdUpADSetup(QYHandle, ref t_UAD) != 0)
            {
                MessageBox.Show("读取广告配置失败!", "提示");
                return;
            }
            InitLCDUI();
        }

        /// <summary>
        /// 显示相机的闲时视频设置(t_UAD)：相机上没有的项显示暂无下发，等待下发的项不变
        /// </summary>
        private void InitLCDUI()
        {
            // Row names are suffixed 1 to 10, matching FileIndex.
            for (int i = 1; i <= 10; i++)
            {
                Label status = FileControl<Label>("label_fileStatu", i);
                // Compares the exact text set by BtnLCDUpFile1_Click, so the two strings must stay
                // identical or waiting rows get reset.
                if (status.Text != "等待下发")
                {
                    status.Text = "暂无下发";
                }
            }
        }
    }
}
