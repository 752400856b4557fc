/*
 * Confirms a gate opening: the caller passes an image path and a channel name, and Load shows the
 * picture and name and fills the reason list from Sys_Park_Common rows with cType 32, in cOrder
 * order. The confirm button closes with OK, and the cancel button closes with Cancel. When
 * ParkConfig.ParkOpenGate_Remark is 1, confirm first requires reason text. The caller can read the
 * outcome from DialogResult and the chosen or typed reason from the public comboBox_freeRemark.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Park_common.config;
using Park_common.unit;

namespace Park_charge
{
    public partial class Form_OpenGate : CCWin.Skin_DevExpress
    {


        private string InParkControlImageName;
        private string ControlName;
        public Form_OpenGate(string ImageUrl, string ControlName)
        {
            InitializeComponent();
            InParkControlImageName = ImageUrl;
            this.ControlName = ControlName;
        }
        private void Form_InPark_Load(object sender, EventArgs e)
        {
            // The path is tried as given first, then relative to ParkConfig.ParkImgUrl; Tag keeps
            // whichever path actually loaded. Read through a stream, which takes the paths' backslashes under Mono too.
            if (!string.IsNullOrEmpty(InParkControlImageName) && File.Exists(InParkControlImageName))
            {
                this.pictureBox1.Image = Image.FromStream(File.OpenRead(InParkControlImageName));
                this.pictureBox1.Tag = InParkControlImageName;

            }
            else if (!string.IsNullOrEmpty(InParkControlImageName) && File.Exists(ParkConfig.ParkImgUrl + @"\" + InParkControlImageName))
            {
                this.pictureBox1.Image = Image.FromStream(File.OpenRead(ParkConfig.ParkImgUrl + @"\" + InParkControlImageName));
                this.pictureBox1.Tag = ParkConfig.ParkImgUrl + @"\" + InParkControlImageName;
            }
            else
            {
                // When neither path exists, a placeholder image is shown and Tag is set to an
                // empty string.
                this.pictureBox1.Image = Image.FromStream(File.OpenRead(Application.StartupPath + @"\icon\noImg.png"));
                this.pictureBox1.Tag = "";
            }
            this.label_InParkControlName.Text = ControlName;

            // If the query throws, the exception is swallowed and dt stays null, so the list stays
            // empty but the box can still take typed text.
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select cRemark from Sys_Park_Common where cType=32 ORDER BY cOrder");
            }
            catch (Exception)
            {

            }
            comboBox_freeRemark.Items.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                comboBox_freeRemark.DataSource = dt;
                comboBox_freeRemark.DisplayMember = "cRemark";
                comboBox_freeRemark.ValueMember = "cRemark";
                // Selecting the first row fills Text, so confirm passes the reason check whenever
                // any reason row exists.
                comboBox_freeRemark.SelectedIndex = 0;
            }
 

        }

        private void Btn1_Click(object sender, EventArgs e)
        {
            // Only the value 1 enforces a reason; a reason of only spaces still passes the check.
            if (ParkConfig.ParkOpenGate_Remark == 1)
            {
                if (string.IsNullOrEmpty(this.comboBox_freeRemark.Text))
                {
                    MessageBox.Show("请输入开闸原因", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // DialogResult is set before Close so that ShowDialog returns OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Form_InPark_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

     
    }
}
