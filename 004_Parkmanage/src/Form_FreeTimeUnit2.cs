/*
 * Adds a duration to an existing total held in minutes. The constructor receives the original
 * minutes, and the load handler shows them in a read-only box. The user enters an amount and picks
 * a unit. Save converts the amount to minutes, adds the original, stores the sum in the public
 * time field and closes with DialogResult.OK, which is the caller's signal to read time. The clear
 * link sets the original to 0, so the result is then only the new amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Park_common.unit;
using CCWin.SkinControl;
using CCWin;
using Park_common.skin;

namespace Park_manage
{
    public class Form_FreeTimeUnit2 : Skin_DevExpress
    {
        private CCWin.SkinControl.SkinButton btn_save;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private Label label1;
        private ComboBox comboBox_timeType;
        private NumericUpDown numeric_freeTime;
        private Label label2;
        private NumericUpDown numericUpDown1;
        private Label label3;
        private LinkLabel linkLabel1;
        private IContainer components = null;
        private long freeTime;//原时长(分钟)
        /// <summary>
        /// Set only by save. It holds minutes: new amount plus original, or just the new amount
        /// after clearing.
        /// </summary>
        public long time;//保存后的时长
        public Form_FreeTimeUnit2(long freeTime)
        {
            InitializeComponent();
            this.CaptionBackColorBottom = SkinConfig.titleBgColor;
            this.CaptionBackColorTop = SkinConfig.titleBgColor;
            this.TitleColor = SkinConfig.titleFontColor;
            foreach (Control item in this.Controls)
            {
                if (item is SkinButton)
                {
                    SkinButton skinButton = (SkinButton)item;
                    skinButton.BaseColor = SkinConfig.btnColor;
                    skinButton.BorderColor = SkinConfig.btnColor;
                    skinButton.DownBaseColor = SkinConfig.btnColor2;
                    skinButton.MouseBaseColor = SkinConfig.btnColor2;
                    skinButton.ForeColor = SkinConfig.btnFontColor;
                }
            }
            this.freeTime = freeTime;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Cases 1 to 6 multiply this raw amount, and any other index leaves it as minutes.
            time = (long)numeric_freeTime.Value;
            switch (comboBox_timeType.SelectedIndex)
            {
                case 0:
                    time = (long)numeric_freeTime.Value;
                    break;
                case 1:
                    time = 60 * time;
                    break;
                case 2:
                    time = 60 * 24 * time;
                    break;
                case 3:
                    // A week is 10080 minutes.
                    time = 60 * 24 * 7 * time;
                    break;
                case 4:
                    // A month counts as 30 days, which is 43200 minutes.
                    time = 60 * 24 * 30 * time;
                    break;
                case 5:
                    // A quarter counts as three 30-day months. For example, 2 quarters give
                    // 60*24*30*3*2 = 259200 minutes.
                    time = 60 * 24 * 30 * 3 * time;
                    break;
                case 6:
                    // A year counts as 365 days, which is 525600 minutes.
                    time = 60 * 24 * 365 * time;
                    break;
                default:
                    break;
            }
            // Example: unit 天 (index 2), amount 3 and original 100 give 4320 + 100 = 4420 minutes.
            time = time + freeTime;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Form_FreeTimeUnit_Load(object sender, EventArgs e)
        {
            // NumericUpDown throws if Value exceeds Maximum, so Maximum is raised first when the
            // original total is larger.
            if (freeTime > numericUpDown1.Maximum) numericUpDown1.Maximum = freeTime;
            numericUpDown1.Value = freeTime;//原时长
            // Minutes are selected by default, so an untouched unit box saves the amount
            // unchanged.
            comboBox_timeType.SelectedIndex = 0;
        }

        private void comboBox_timeType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both the field and the display are zeroed, so save then returns only the new amount.
            freeTime = 0;
            numericUpDown1.Value = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Park_manage.Form_FreeTimeUnit2));
            this.btn_save = new global::CCWin.SkinControl.SkinButton();
            this.btn_cancel = new global::CCWin.SkinControl.SkinButton();
            this.label1 = new global::System.Windows.Forms.Label();
            this.numeric_freeTime = new global::System.Windows.Forms.NumericUpDown();
            this.comboBox_timeType = new global::System.Windows.Forms.ComboBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.numericUpDown1 = new global::System.Windows.Forms.NumericUpDown();
            this.label3 = new global::System.Windows.Forms.Label();
            this.linkLabel1 = new global::System.Windows.Forms.LinkLabel();
            this.numeric_freeTime.BeginInit();
            this.numericUpDown1.BeginInit();
            base.SuspendLayout();
            this.btn_save.BackColor = global::System.Drawing.Color.Transparent;
            this.btn_save.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_save.BaseColor = global::System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_save.BorderColor = global::System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_save.ControlState = global::CCWin.SkinClass.ControlState.Normal;
            this.btn_save.Create = true;
            this.btn_save.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btn_save.DownBack = null;
            this.btn_save.DownBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_save.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.btn_save.ForeColor = global::System.Drawing.Color.White;
            this.btn_save.IsDrawGlass = false;
            this.btn_save.Location = new global::System.Drawing.Point(71, 172);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new global::System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new global::System.EventHandler(this.btn_save_Click);
            this.btn_cancel.BackColor = global::System.Drawing.Color.Transparent;
            this.btn_cancel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_cancel.BaseColor = global::System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_cancel.BorderColor = global::System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_cancel.ControlState = global::CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.Create = true;
            this.btn_cancel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DownBack = null;
            this.btn_cancel.DownBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_cancel.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.btn_cancel.ForeColor = global::System.Drawing.Color.White;
            this.btn_cancel.IsDrawGlass = false;
            this.btn_cancel.Location = new global::System.Drawing.Point(222, 172);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new global::System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new global::System.EventHandler(this.btn_cancel_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.label1.Location = new global::System.Drawing.Point(29, 121);
            this.label1.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(88, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "新增时长";
            this.numeric_freeTime.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.numeric_freeTime.Location = new global::System.Drawing.Point(142, 119);
            this.numeric_freeTime.Maximum = new decimal(new int[]
            {
                int.MaxValue,
                0,
                0,
                0
            });
            this.numeric_freeTime.Name = "numeric_freeTime";
            this.numeric_freeTime.Size = new global::System.Drawing.Size(145, 32);
            this.numeric_freeTime.TabIndex = 176;
            this.comboBox_timeType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_timeType.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.comboBox_timeType.FormattingEnabled = true;
            this.comboBox_timeType.Items.AddRange(new object[]
            {
                "分钟",
                "小时",
                "天",
                "周",
                "月",
                "季",
                "年"
            });
            this.comboBox_timeType.Location = new global::System.Drawing.Point(293, 119);
            this.comboBox_timeType.Name = "comboBox_timeType";
            this.comboBox_timeType.Size = new global::System.Drawing.Size(98, 32);
            this.comboBox_timeType.TabIndex = 177;
            this.comboBox_timeType.SelectedIndexChanged += new global::System.EventHandler(this.comboBox_timeType_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.label2.Location = new global::System.Drawing.Point(29, 63);
            this.label2.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(88, 25);
            this.label2.TabIndex = 178;
            this.label2.Text = "原有时长";
            this.numericUpDown1.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.numericUpDown1.Location = new global::System.Drawing.Point(142, 61);
            this.numericUpDown1.Maximum = new decimal(new int[]
            {
                int.MaxValue,
                0,
                0,
                0
            });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Size = new global::System.Drawing.Size(145, 32);
            this.numericUpDown1.TabIndex = 179;
            this.label3.AutoSize = true;
            this.label3.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.label3.Location = new global::System.Drawing.Point(294, 63);
            this.label3.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(50, 25);
            this.label3.TabIndex = 180;
            this.label3.Text = "分钟";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.linkLabel1.Location = new global::System.Drawing.Point(347, 63);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new global::System.Drawing.Size(88, 25);
            this.linkLabel1.TabIndex = 181;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "点击清零";
            this.linkLabel1.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(8f, 15f);
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.CaptionBackColorBottom = global::System.Drawing.Color.FromArgb(69, 142, 226);
            base.CaptionBackColorTop = global::System.Drawing.Color.FromArgb(69, 142, 226);
            base.CaptionFont = new global::System.Drawing.Font("微软雅黑", 11f);
            base.ClientSize = new global::System.Drawing.Size(442, 245);
            base.Controls.Add(this.linkLabel1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.comboBox_timeType);
            base.Controls.Add(this.numeric_freeTime);
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.btn_save);
            base.Controls.Add(this.label1);
            base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.Margin = new global::System.Windows.Forms.Padding(4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_FreeTimeUnit2";
            this.ShowDrawIcon = false;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "累计时长配置";
            this.TitleColor = global::System.Drawing.Color.White;
            base.Load += new global::System.EventHandler(this.Form_FreeTimeUnit_Load);
            this.numeric_freeTime.EndInit();
            this.numericUpDown1.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
