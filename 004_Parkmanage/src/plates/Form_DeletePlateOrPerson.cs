/*
 * Modal dialog that asks how to delete. The caller reads delType only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 删除方式：delType 1只删除选中的车牌，2删除车牌所属的人员及其全部车牌
    /// </summary>
    public class Form_DeletePlateOrPerson : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Starts at 1 to match radioButton1, which is checked at start.
        /// </summary>
        public int delType = 1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Button btn_save;
        private Button btn_cancel;

        public Form_DeletePlateOrPerson()
        {
            InitializeComponent();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Any state other than radioButton1 being checked gives 2.
            delType = radioButton1.Checked ? 1 : 2;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves delType at its earlier value.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.radioButton1 = new RadioButton { Text = "删除选中的车牌", AutoSize = true, Checked = true, Location = new System.Drawing.Point(30, 20) };
            this.radioButton2 = new RadioButton { Text = "删除车牌所属人员及其全部车牌", AutoSize = true, Location = new System.Drawing.Point(30, 50) };
            this.btn_save = new Button { Text = "确定", Location = new System.Drawing.Point(120, 90), Size = new System.Drawing.Size(90, 30) };
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.btn_cancel = new Button { Text = "取消", Location = new System.Drawing.Point(230, 90), Size = new System.Drawing.Size(90, 30) };
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.Controls.AddRange(new Control[] { radioButton1, radioButton2, btn_save, btn_cancel });
            this.ClientSize = new System.Drawing.Size(360, 140);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "删除车辆";
        }
    }
}
