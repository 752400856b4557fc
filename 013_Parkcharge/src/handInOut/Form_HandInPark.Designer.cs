using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;

namespace Park_charge.handInOut
{
    partial class Form_HandInPark
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static SkinButton CreateBaseButton(string name, string text, Point location, Size size, float fontSize, int tabIndex, Color foreColor, EventHandler click)
        {
            SkinButton button = new SkinButton();
            button.BackColor = Color.Transparent;
            button.BaseColor = Color.FromArgb(69, 142, 226);
            button.ControlState = CCWin.SkinClass.ControlState.Normal;
            button.Create = true;
            button.DownBack = null;
            button.DownBaseColor = Color.FromArgb(87, 177, 237);
            button.Font = new Font("微软雅黑", fontSize);
            button.ForeColor = foreColor;
            button.IsDrawGlass = false;
            button.Location = location;
            button.MouseBack = null;
            button.MouseBaseColor = Color.FromArgb(87, 177, 237);
            button.Name = name;
            button.NormlBack = null;
            button.Size = size;
            button.TabIndex = tabIndex;
            button.Text = text;
            button.Click += click;
            return button;
        }

        /// <summary>
        /// 带边框的按钮（功能键、字母、数字）
        /// </summary>
        private static SkinButton CreateSkinButton(string name, string text, Point location, Size size, float fontSize, int tabIndex, EventHandler click)
        {
            SkinButton button = CreateBaseButton(name, text, location, size, fontSize, tabIndex, Color.White, click);
            button.BackgroundImageLayout = ImageLayout.None;
            button.BorderColor = Color.FromArgb(51, 143, 204);
            button.Cursor = Cursors.Hand;
            button.UseVisualStyleBackColor = true;
            return button;
        }

        /// <summary>
        /// 省份简称按钮
        /// </summary>
        private static SkinButton CreateProvinceButton(string name, string text, Point location, int tabIndex, Color foreColor, EventHandler click)
        {
            SkinButton button = CreateBaseButton(name, text, location, new Size(54, 44), 18F, tabIndex, foreColor, click);
            button.UseVisualStyleBackColor = false;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new Panel();
            this.comboBox_plateColor = new ComboBox();
            this.label1 = new Label();
            this.comboBox_ControlNames = new ComboBox();
            this.label3 = new Label();
            this.textBox_plateNumber = new TextBox();
            this.label2 = new Label();
            this.groupBox1 = new GroupBox();
            this.panelMain = new Panel();
            this.button1 = new Button();

            EventHandler keyClick = this.skinButton27_Click;
            Size letterSize = new Size(43, 39);
            Size digitSize = new Size(67, 52);

            this.skinButton72 = CreateSkinButton("skinButton72", "相机识别模拟", new Point(503, 113), new Size(120, 37), 10F, 134, this.skinButton72_Click);
            this.skinButton71 = CreateSkinButton("skinButton71", "无牌车模拟", new Point(378, 113), new Size(120, 37), 10F, 133, this.skinButton71_Click);
            this.skinButton70 = CreateSkinButton("skinButton70", "临时车牌", new Point(262, 113), new Size(110, 37), 10F, 132, this.skinButton70_Click);
            this.btn_clear = CreateSkinButton("btn_clear", "删除", new Point(388, 22), new Size(110, 77), 15F, 129, this.btn_clear_Click);
            this.btn_exit = CreateSkinButton("btn_exit", "退出", new Point(621, 22), new Size(110, 77), 15F, 126, this.btn_exit_Click);
            this.btn_inPark = CreateSkinButton("btn_inPark", "入场", new Point(504, 22), new Size(110, 77), 15F, 125, this.btn_inPark_Click);

            this.skinButton27 = CreateSkinButton("skinButton27", "D", new Point(287, 274), letterSize, 15F, 197, keyClick);
            this.skinButton10 = CreateSkinButton("skinButton10", "Q", new Point(162, 229), letterSize, 15F, 185, keyClick);
            this.skinButton11 = CreateSkinButton("skinButton11", "W", new Point(211, 229), letterSize, 15F, 186, keyClick);
            this.skinButton12 = CreateSkinButton("skinButton12", "E", new Point(260, 229), letterSize, 15F, 187, keyClick);
            this.skinButton13 = CreateSkinButton("skinButton13", "R", new Point(309, 229), letterSize, 15F, 188, keyClick);
            this.skinButton14 = CreateSkinButton("skinButton14", "T", new Point(358, 229), letterSize, 15F, 189, keyClick);
            this.skinButton19 = CreateSkinButton("skinButton19", "Y", new Point(406, 229), letterSize, 15F, 190, keyClick);
            this.skinButton18 = CreateSkinButton("skinButton18", "U", new Point(455, 229), letterSize, 15F, 191, keyClick);
            this.skinButton17 = CreateSkinButton("skinButton17", "I", new Point(504, 229), letterSize, 15F, 192, keyClick);
            this.skinButton16 = CreateSkinButton("skinButton16", "O", new Point(553, 229), letterSize, 15F, 193, keyClick);
            this.skinButton15 = CreateSkinButton("skinButton15", "P", new Point(602, 229), letterSize, 15F, 194, keyClick);
            this.skinButton29 = CreateSkinButton("skinButton29", "A", new Point(189, 274), letterSize, 15F, 195, keyClick);
            this.skinButton28 = CreateSkinButton("skinButton28", "S", new Point(238, 274), letterSize, 15F, 196, keyClick);
            this.skinButton26 = CreateSkinButton("skinButton26", "F", new Point(336, 274), letterSize, 15F, 198, keyClick);
            this.skinButton25 = CreateSkinButton("skinButton25", "G", new Point(385, 274), letterSize, 15F, 199, keyClick);
            this.skinButton24 = CreateSkinButton("skinButton24", "H", new Point(433, 274), letterSize, 15F, 200, keyClick);
            this.skinButton23 = CreateSkinButton("skinButton23", "J", new Point(482, 274), letterSize, 15F, 201, keyClick);
            this.skinButton22 = CreateSkinButton("skinButton22", "K", new Point(531, 274), letterSize, 15F, 202, keyClick);
            this.skinButton21 = CreateSkinButton("skinButton21", "L", new Point(580, 274), letterSize, 15F, 203, keyClick);
            this.skinButton35 = CreateSkinButton("skinButton35", "Z", new Point(238, 319), letterSize, 15F, 204, keyClick);
            this.skinButton34 = CreateSkinButton("skinButton34", "X", new Point(287, 319), letterSize, 15F, 205, keyClick);
            this.skinButton33 = CreateSkinButton("skinButton33", "C", new Point(336, 319), letterSize, 15F, 206, keyClick);
            this.skinButton32 = CreateSkinButton("skinButton32", "V", new Point(385, 319), letterSize, 15F, 207, keyClick);
            this.skinButton20 = CreateSkinButton("skinButton20", "M", new Point(531, 319), letterSize, 15F, 210, keyClick);
            this.skinButton31 = CreateSkinButton("skinButton31", "B", new Point(434, 319), letterSize, 15F, 208, keyClick);
            this.skinButton30 = CreateSkinButton("skinButton30", "N", new Point(482, 319), letterSize, 15F, 209, keyClick);

            this.skinButton8 = CreateSkinButton("skinButton8", "0", new Point(664, 196), digitSize, 15F, 133, keyClick);
            this.skinButton9 = CreateSkinButton("skinButton9", "9", new Point(664, 138), digitSize, 15F, 132, keyClick);
            this.skinButton4 = CreateSkinButton("skinButton4", "8", new Point(591, 138), digitSize, 15F, 131, keyClick);
            this.skinButton5 = CreateSkinButton("skinButton5", "7", new Point(518, 138), digitSize, 15F, 130, keyClick);
            this.skinButton6 = CreateSkinButton("skinButton6", "6", new Point(664, 80), digitSize, 15F, 129, keyClick);
            this.skinButton7 = CreateSkinButton("skinButton7", "5", new Point(591, 80), digitSize, 15F, 128, keyClick);
            this.skinButton3 = CreateSkinButton("skinButton3", "4", new Point(517, 80), digitSize, 15F, 127, keyClick);
            this.skinButton2 = CreateSkinButton("skinButton2", "3", new Point(664, 22), digitSize, 15F, 126, keyClick);
            this.skinButton1 = CreateSkinButton("skinButton1", "2", new Point(591, 22), digitSize, 15F, 125, keyClick);
            this.btn_query = CreateSkinButton("btn_query", "1", new Point(518, 22), digitSize, 15F, 124, keyClick);

            this.skinButton44 = CreateProvinceButton("skinButton44", "宁", new Point(378, 174), 184, Color.White, keyClick);
            this.skinButton43 = CreateProvinceButton("skinButton43", "台", new Point(77, 224), 183, Color.White, keyClick);
            this.skinButton42 = CreateProvinceButton("skinButton42", "澳", new Point(17, 224), 182, Color.White, keyClick);
            this.skinButton41 = CreateProvinceButton("skinButton41", "港", new Point(438, 174), 181, Color.White, keyClick);
            this.skinButton40 = CreateProvinceButton("skinButton40", "新", new Point(318, 174), 180, Color.White, keyClick);
            this.skinButton39 = CreateProvinceButton("skinButton39", "琼", new Point(258, 174), 179, Color.White, keyClick);
            this.skinButton38 = CreateProvinceButton("skinButton38", "青", new Point(198, 174), 178, Color.White, keyClick);
            this.skinButton37 = CreateProvinceButton("skinButton37", "甘", new Point(137, 174), 177, Color.White, keyClick);
            this.skinButton36 = CreateProvinceButton("skinButton36", "陕", new Point(77, 174), 176, Color.White, keyClick);
            this.skinButton45 = CreateProvinceButton("skinButton45", "云", new Point(438, 124), 175, Color.White, keyClick);
            this.skinButton46 = CreateProvinceButton("skinButton46", "贵", new Point(318, 124), 174, Color.White, keyClick);
            this.skinButton47 = CreateProvinceButton("skinButton47", "川", new Point(258, 124), 173, Color.White, keyClick);
            this.skinButton48 = CreateProvinceButton("skinButton48", "渝", new Point(197, 124), 172, Color.White, keyClick);
            this.skinButton49 = CreateProvinceButton("skinButton49", "桂", new Point(137, 124), 171, Color.White, keyClick);
            this.skinButton50 = CreateProvinceButton("skinButton50", "粤", new Point(17, 24), 170, Color.Red, keyClick);
            this.skinButton51 = CreateProvinceButton("skinButton51", "湘", new Point(318, 74), 169, Color.White, keyClick);
            this.skinButton52 = CreateProvinceButton("skinButton52", "鄂", new Point(258, 74), 168, Color.White, keyClick);
            this.skinButton53 = CreateProvinceButton("skinButton53", "豫", new Point(197, 74), 167, Color.White, keyClick);
            this.skinButton54 = CreateProvinceButton("skinButton54", "赣", new Point(137, 74), 166, Color.White, keyClick);
            this.skinButton55 = CreateProvinceButton("skinButton55", "闽", new Point(77, 74), 165, Color.White, keyClick);
            this.skinButton56 = CreateProvinceButton("skinButton56", "浙", new Point(378, 124), 164, Color.White, keyClick);
            this.skinButton57 = CreateProvinceButton("skinButton57", "苏", new Point(77, 124), 163, Color.White, keyClick);
            this.skinButton58 = CreateProvinceButton("skinButton58", "沪", new Point(17, 124), 162, Color.White, keyClick);
            this.skinButton59 = CreateProvinceButton("skinButton59", "黑", new Point(438, 74), 161, Color.White, keyClick);
            this.skinButton60 = CreateProvinceButton("skinButton60", "吉", new Point(378, 74), 160, Color.White, keyClick);
            this.skinButton61 = CreateProvinceButton("skinButton61", "辽", new Point(438, 24), 159, Color.White, keyClick);
            this.skinButton62 = CreateProvinceButton("skinButton62", "蒙", new Point(378, 24), 158, Color.White, keyClick);
            this.skinButton63 = CreateProvinceButton("skinButton63", "晋", new Point(318, 24), 157, Color.White, keyClick);
            this.skinButton64 = CreateProvinceButton("skinButton64", "鲁", new Point(258, 24), 156, Color.White, keyClick);
            this.skinButton65 = CreateProvinceButton("skinButton65", "冀", new Point(198, 24), 155, Color.White, keyClick);
            this.skinButton66 = CreateProvinceButton("skinButton66", "津", new Point(137, 24), 154, Color.Red, keyClick);
            this.skinButton67 = CreateProvinceButton("skinButton67", "藏", new Point(17, 174), 153, Color.White, keyClick);
            this.skinButton68 = CreateProvinceButton("skinButton68", "皖", new Point(17, 74), 152, Color.White, keyClick);
            this.skinButton69 = CreateProvinceButton("skinButton69", "京", new Point(77, 24), 151, Color.Red, keyClick);

            this.panelTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.AddRange(new Control[] {
                this.skinButton72,
                this.skinButton71,
                this.skinButton70,
                this.comboBox_plateColor,
                this.label1,
                this.btn_clear,
                this.comboBox_ControlNames,
                this.label3,
                this.btn_exit,
                this.btn_inPark,
                this.textBox_plateNumber,
                this.label2});
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(4, 34);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(742, 162);
            this.panelTop.TabIndex = 0;
            // 
            // comboBox_plateColor
            // 
            this.comboBox_plateColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_plateColor.Font = new Font("微软雅黑", 11F);
            this.comboBox_plateColor.FormattingEnabled = true;
            this.comboBox_plateColor.Items.AddRange(new object[] {
                "蓝色",
                "黄色",
                "白色",
                "黑色",
                "绿色",
                "黄绿色",
                "其他"});
            this.comboBox_plateColor.Location = new Point(114, 116);
            this.comboBox_plateColor.Name = "comboBox_plateColor";
            this.comboBox_plateColor.Size = new Size(142, 32);
            this.comboBox_plateColor.TabIndex = 131;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 11F);
            this.label1.Location = new Point(18, 119);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 25);
            this.label1.TabIndex = 130;
            this.label1.Text = "车牌颜色";
            // 
            // comboBox_ControlNames
            // 
            this.comboBox_ControlNames.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ControlNames.Font = new Font("微软雅黑", 12F);
            this.comboBox_ControlNames.FormattingEnabled = true;
            this.comboBox_ControlNames.Location = new Point(114, 69);
            this.comboBox_ControlNames.Name = "comboBox_ControlNames";
            this.comboBox_ControlNames.Size = new Size(258, 35);
            this.comboBox_ControlNames.TabIndex = 128;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 11F);
            this.label3.Location = new Point(18, 74);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(88, 25);
            this.label3.TabIndex = 127;
            this.label3.Text = "入场通道";
            // 
            // textBox_plateNumber
            // 
            this.textBox_plateNumber.Font = new Font("宋体", 20F);
            this.textBox_plateNumber.Location = new Point(114, 16);
            this.textBox_plateNumber.Margin = new Padding(4);
            this.textBox_plateNumber.MaxLength = 10;
            this.textBox_plateNumber.Name = "textBox_plateNumber";
            this.textBox_plateNumber.Size = new Size(258, 46);
            this.textBox_plateNumber.TabIndex = 114;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 11F);
            this.label2.Location = new Point(18, 28);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(88, 25);
            this.label2.TabIndex = 113;
            this.label2.Text = "车牌号码";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new Control[] {
                this.button1,
                this.skinButton27,
                this.skinButton10,
                this.skinButton11,
                this.skinButton12,
                this.skinButton13,
                this.skinButton14,
                this.skinButton19,
                this.skinButton18,
                this.skinButton17,
                this.skinButton16,
                this.skinButton15,
                this.skinButton29,
                this.skinButton28,
                this.skinButton26,
                this.skinButton25,
                this.skinButton24,
                this.skinButton23,
                this.skinButton22,
                this.skinButton21,
                this.skinButton35,
                this.skinButton34,
                this.skinButton33,
                this.skinButton32,
                this.skinButton20,
                this.skinButton31,
                this.skinButton30,
                this.skinButton44,
                this.skinButton8,
                this.skinButton43,
                this.skinButton9,
                this.skinButton42,
                this.skinButton4,
                this.skinButton5,
                this.skinButton41,
                this.skinButton40,
                this.skinButton6,
                this.skinButton39,
                this.skinButton7,
                this.skinButton3,
                this.skinButton38,
                this.skinButton37,
                this.skinButton2,
                this.skinButton36,
                this.skinButton1,
                this.btn_query,
                this.skinButton45,
                this.skinButton46,
                this.skinButton47,
                this.skinButton48,
                this.skinButton49,
                this.skinButton50,
                this.skinButton51,
                this.skinButton52,
                this.skinButton53,
                this.skinButton54,
                this.skinButton55,
                this.skinButton56,
                this.skinButton57,
                this.skinButton58,
                this.skinButton59,
                this.skinButton60,
                this.skinButton61,
                this.skinButton62,
                this.skinButton63,
                this.skinButton64,
                this.skinButton65,
                this.skinButton66,
                this.skinButton67,
                this.skinButton68,
                this.skinButton69});
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Font = new Font("宋体", 11F);
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(742, 421);
            this.groupBox1.TabIndex = 134;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择汉字和字母";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBox1);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(4, 196);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(742, 421);
            this.panelMain.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new Point(78, 351);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 211;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // Form_HandInPark
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CaptionBackColorBottom = Color.FromArgb(69, 142, 226);
            this.CaptionBackColorTop = Color.FromArgb(69, 142, 226);
            this.ClientSize = new Size(750, 621);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_HandInPark";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "手工入场";
            this.FormClosed += new FormClosedEventHandler(this.Form_HandInPark_FormClosed);
            this.Load += new EventHandler(this.Form_HandInPark_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panelTop;
        private GroupBox groupBox1;
        private SkinButton skinButton27;
        private SkinButton skinButton10;
        private SkinButton skinButton11;
        private SkinButton skinButton12;
        private SkinButton skinButton13;
        private SkinButton skinButton14;
        private SkinButton skinButton19;
        private SkinButton skinButton18;
        private SkinButton skinButton17;
        private SkinButton skinButton16;
        private SkinButton skinButton15;
        private SkinButton skinButton29;
        private SkinButton skinButton28;
        private SkinButton skinButton26;
        private SkinButton skinButton25;
        private SkinButton skinButton24;
        private SkinButton skinButton23;
        private SkinButton skinButton22;
        private SkinButton skinButton21;
        private SkinButton skinButton35;
        private SkinButton skinButton34;
        private SkinButton skinButton33;
        private SkinButton skinButton32;
        private SkinButton skinButton20;
        private SkinButton skinButton31;
        private SkinButton skinButton30;
        private SkinButton skinButton44;
        private SkinButton skinButton8;
        private SkinButton skinButton43;
        private SkinButton skinButton9;
        private SkinButton skinButton42;
        private SkinButton skinButton4;
        private SkinButton skinButton5;
        private SkinButton skinButton41;
        private SkinButton skinButton40;
        private SkinButton skinButton6;
        private SkinButton skinButton39;
        private SkinButton skinButton7;
        private SkinButton skinButton3;
        private SkinButton skinButton38;
        private SkinButton skinButton37;
        private SkinButton skinButton2;
        private SkinButton skinButton36;
        private SkinButton skinButton1;
        private SkinButton btn_query;
        private SkinButton skinButton45;
        private SkinButton skinButton46;
        private SkinButton skinButton47;
        private SkinButton skinButton48;
        private SkinButton skinButton49;
        private SkinButton skinButton50;
        private SkinButton skinButton51;
        private SkinButton skinButton52;
        private SkinButton skinButton53;
        private SkinButton skinButton54;
        private SkinButton skinButton55;
        private SkinButton skinButton56;
        private SkinButton skinButton57;
        private SkinButton skinButton58;
        private SkinButton skinButton59;
        private SkinButton skinButton60;
        private SkinButton skinButton61;
        private SkinButton skinButton62;
        private SkinButton skinButton63;
        private SkinButton skinButton64;
        private SkinButton skinButton65;
        private SkinButton skinButton66;
        private SkinButton skinButton67;
        private SkinButton skinButton68;
        private SkinButton skinButton69;
        private Panel panelMain;
        private TextBox textBox_plateNumber;
        private Label label2;
        private SkinButton btn_exit;
        private SkinButton btn_inPark;
        private ComboBox comboBox_ControlNames;
        private Label label3;
        private SkinButton btn_clear;
        private Label label1;
        private ComboBox comboBox_plateColor;
        private SkinButton skinButton70;
        private SkinButton skinButton71;
        private SkinButton skinButton72;
        private Button button1;
    }
}
