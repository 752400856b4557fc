/*
 * Collects a plate number, entry lane and plate color, then closes with DialogResult.OK and leaves
 * the choice in the public fields controlId, plateNumber, plateColor and inWay for the caller to
 * read. On load, the lane list is filled from the database with this computer's entry lanes. The
 * on-screen key buttons append characters to the plate box. The delete button works from the caret
 * position saved when the box last lost focus. Manual entry and the unplated-car button set inWay
 * to 2, camera simulation sets it to 1, and exit returns Cancel.
 */
using CCWin;
using CCWin.SkinControl;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO.Ports;
using System.Net.Sockets;
using Quartz;
using Quartz.Impl;
namespace Park_charge.handInOut
{
    /// <summary>
    /// 手工入场作业
    /// </summary>
    public partial class Form_HandInPark : Skin_DevExpress
    {
        /// <summary>
        /// 通道id
        /// </summary>
        public int controlId;
        /// <summary>
        /// 车牌号码
        /// </summary>
        public string plateNumber;
        public string plateColor;
        /// <summary>
        /// 入场方式 ：1  车牌未能识别，需要选择入场方式  2 指定入场方式
        /// </summary>
        public int inWay = 2;
        public Form_HandInPark()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 手工入场
        /// </summary>
        /// <param name="controlId">通道id</param>
        public Form_HandInPark(int controlId)
        {
            InitializeComponent();
            // InItQuery uses a positive controlId to preselect this lane in the lane list.
            this.controlId = controlId;
        }
        private void Form_HandInPark_Load(object sender, EventArgs e)
        {
            InItQuery();
            textBox_plateNumber.LostFocus += textBox_plateNumber_LostFocus;
            // Starts on the first color so plateColor reads a color even if the user never picks
            // one.
            comboBox_plateColor.SelectedIndex = 0;
        }
        /// <summary>
        /// Caret position saved when the plate box loses focus. It stays -1 until the box has lost
        /// focus once. Pressing a key button takes focus away, so this holds the caret position at
        /// the time of the press.
        /// </summary>
        int start=-1;
        private void textBox_plateNumber_LostFocus(object sender,EventArgs e) {
            start = textBox_plateNumber.SelectionStart;
        }
        /// <summary>
        /// 入场通道初始化
        /// </summary>
        private void InItQuery()
        {
            DataTable dt = null;
            dt = null;
            try
            {
                // Only lanes with cIOType=1 registered to this machine name are loaded, ordered by
                // park type and then lane number. Quotes in the machine name are doubled before it
                // is put into the query.
                dt = DBHelper.ExecuteDataTable("select id,cName from V_Park_Control where cIOType=1 and computerName='" + Environment.MachineName.Replace("'", "''") + "' " + " order by cParkType asc,cNumber asc");
            }
            catch (Exception ex)
            {
                MessageBox.Show("通道查询失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            comboBox_ControlNames.Items.Clear();
            // If the query failed, dt is null and the lane list stays empty, so the entry buttons
            // later stop at the lane check.
            if (dt != null && dt.Rows.Count > 0)
            {
                comboBox_ControlNames.DataSource = dt;
                comboBox_ControlNames.DisplayMember = "cName";
                comboBox_ControlNames.ValueMember = "id";
                comboBox_ControlNames.SelectedIndex = 0;
                if (controlId > 0)
                {
                    // This runs after index 0 is selected, so a lane id passed to the constructor
                    // replaces the default first lane.
                    comboBox_ControlNames.SelectedValue = controlId;
                }
            }
        }
        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_inPark_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_plateNumber.Text))
            {
                MessageBox.Show("请输入车牌号码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (comboBox_ControlNames.SelectedValue == null)
            {
                MessageBox.Show("请选择入场通道！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            inWay = 2;
            plateNumber = textBox_plateNumber.Text.Trim();            
            // SelectedValue holds the bound id column, parsed here through its string form.
            controlId = int.Parse(comboBox_ControlNames.SelectedValue.ToString());
            plateColor = comboBox_plateColor.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shared handler for every letter, digit and province key. It always appends at the end,
        /// not at the caret, and stops at 10 characters to match MaxLength. Focus then returns to
        /// the box with the caret at the end.
        /// </summary>
        private void skinButton27_Click(object sender, EventArgs e)
        {
            if (textBox_plateNumber.Text.Length < 10)
            {
                SkinButton btn = sender as SkinButton;
                textBox_plateNumber.Text = textBox_plateNumber.Text + btn.Text;
                textBox_plateNumber.Select(textBox_plateNumber.TextLength, 0);
                textBox_plateNumber.Select();
            }
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Example: the text is "京A123" and start is 5. The '3' at index 4 is removed, giving
            // "京A12", with the caret at 4. Pressing delete again moves focus off the box, so
            // LostFocus saves 4 as the new start.
            if (start > 0)
            {
                textBox_plateNumber.Text=textBox_plateNumber.Text.Remove(start - 1,1);
                textBox_plateNumber.Select(start-1,0);
                textBox_plateNumber.Select();
            }
            else if (start == 0)
            {
                textBox_plateNumber.SelectionStart = 0;
                textBox_plateNumber.Select(0,0);
                textBox_plateNumber.Select();
            }
            else
            {
                // No caret has been saved yet (start is -1), so the last character is trimmed
                // instead.
                if (textBox_plateNumber.Text.Length >= 1)
                {
                    textBox_plateNumber.Text = textBox_plateNumber.Text.Substring(0, textBox_plateNumber.Text.Length - 1);
                }
            }
        }

        private void skinButton70_Click(object sender, EventArgs e)
        {
            // Example: at 14:05:09.123 this gives "临140509123", which is 10 characters and fits
            // MaxLength.
            textBox_plateNumber.Text = "临" + DateTime.Now.ToString("HHmmssfff");
        }

        private void Form_HandInPark_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        private void skinButton71_Click(object sender, EventArgs e)
        {
            //未能识别车牌的入场方式
            if (comboBox_ControlNames.SelectedValue == null)
            {
                MessageBox.Show("请选择入场通道！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Uses a fixed plate text and does not check the plate box.
            plateNumber = "无牌车";
            inWay = 2;//直接入场
            controlId = int.Parse(comboBox_ControlNames.SelectedValue.ToString());
            plateColor = comboBox_plateColor.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        private void skinButton72_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_plateNumber.Text))
            {
                MessageBox.Show("请输入车牌号码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            plateNumber = textBox_plateNumber.Text.Trim();
            if (comboBox_ControlNames.SelectedValue == null)
            {
                MessageBox.Show("请选择入场通道！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            controlId = int.Parse(comboBox_ControlNames.SelectedValue.ToString());
            plateColor = comboBox_plateColor.Text.Trim();
            // inWay 1 marks the path where the plate was not recognized and an entry method still
            // has to be chosen.
            inWay = 1;//相机识别模拟
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
    }
}
