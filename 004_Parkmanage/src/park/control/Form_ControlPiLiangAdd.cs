/*
 * A batch-settings dialog that applies one set of lane parameters to the controls named by the ids
 * string it receives. On load it fills the camera, panel, charge-standard and area drop-downs from
 * database queries and picks default entries. The save button turns the selections into a single
 * ControlInfo with id 0 and that ids string, then passes it to ControlDao.Edit. The isShow flag is
 * set only after the load-time defaults are in place, so the small-park warning does not appear
 * while they are applied. A result Code of 1 closes the dialog with DialogResult.OK; any other
 * code shows the returned message and leaves the dialog open.
 */
using CCWin;
using CCWin.SkinControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_manage.park.control.card;
using Park_manage_dao.control;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Park_manage.park.control
{

    public class Form_ControlPiLiangAdd : CCWin.Skin_DevExpress
    {

        /// <summary>
        /// Passed unchanged into ControlInfo.ids. When it is null or empty, save does nothing after
        /// the computer-name check.
        /// </summary>
        string ids;

        /// <summary>
        /// Skin colours are applied after InitializeComponent. Only SkinButtons placed directly in
        /// this form's Controls are recoloured, so btn_save and btn_cancel change, while
        /// btn_computerName, which sits inside tabPage1, keeps its designer colours.
        /// </summary>
        public Form_ControlPiLiangAdd(string ids)
        {
            InitializeComponent();
            this.ids = ids;
            CaptionBackColorBottom = Park_common.skin.SkinConfig.titleBgColor;
            CaptionBackColorTop = Park_common.skin.SkinConfig.titleBgColor;
            TitleColor = Park_common.skin.SkinConfig.titleFontColor;
            foreach (var item in Controls)
            {
                if (item is SkinButton)
                {
                    SkinButton button = (SkinButton)item;
                    button.BaseColor = Park_common.skin.SkinConfig.btnColor;
                    button.BorderColor = Park_common.skin.SkinConfig.btnColor;
                    button.DownBaseColor = Park_common.skin.SkinConfig.btnColor2;
                    button.MouseBaseColor = Park_common.skin.SkinConfig.btnColor2;
                    button.ForeColor = Park_common.skin.SkinConfig.btnFontColor;

                }
            }
        }



        /// <summary>
        /// Defaults are set before isShow becomes true, so selecting park-type index 0 here never
        /// raises the small-park warning.
        /// </summary>
        private void Form_RoleSave_Load(object sender, EventArgs e)
        {
            InItQuery();
            isShow = true;
        }

        private void InItQuery()
        {
            // The LED default is index 1, which save stores as cLedType 4. The display-direction
            // and voice boxes start at their first entries.
            comboBox_cParkType.SelectedIndex = 0;

            comboBox_cLedType.SelectedIndex =1;

            comboBox_cVoiceType.SelectedIndex = 0;

            textBox_computerName.Text = System.Environment.MachineName;

            comboBox_cLEDRelation.SelectedIndex = 0;

            // Each lookup uses the same pattern. A query that throws is ignored and leaves ldt
            // null, and a null or empty table leaves the box with no data source, so its
            // SelectedValue stays null and save's checks catch it.
            DataTable ldt = null;
            try
            {
                ldt = Park_common.unit.DBHelper.ExecuteDataTable("select id,cName from V_Park_CameraType");
            }
            catch (Exception) { }
            comboBox_cCameraType.Items.Clear();
            if (ldt != null && ldt.Rows.Count > 0)
            {
                // With ValueMember set to "id", SelectedValue returns the row's id column, which
                // save parses as an int.
                comboBox_cCameraType.DataSource = ldt;
                comboBox_cCameraType.DisplayMember = "cName";
                comboBox_cCameraType.ValueMember = "id";
                comboBox_cCameraType.SelectedIndex = 0;
            }

             ldt = null;
            try
            {
                ldt = Park_common.unit.DBHelper.ExecuteDataTable("select id,cName from V_Park_PanelType");
            }
            catch (Exception) { }
            comboBox_cPanelType.Items.Clear();
            if (ldt != null && ldt.Rows.Count > 0)
            {
                comboBox_cPanelType.DataSource = ldt;
                comboBox_cPanelType.DisplayMember = "cName";
                comboBox_cPanelType.ValueMember = "id";
                comboBox_cPanelType.SelectedIndex = 0;
            }

            ldt = null;
            try
            {
                ldt = Park_common.unit.DBHelper.ExecuteDataTable("select id,cName from Sys_Park_ChargeStandard");
            }
            catch (Exception) { }
            comboBox_ChargeStandardId.Items.Clear();
            if (ldt != null && ldt.Rows.Count > 0)
            {
                comboBox_ChargeStandardId.DataSource = ldt;
                comboBox_ChargeStandardId.DisplayMember = "cName";
                comboBox_ChargeStandardId.ValueMember = "id";
                comboBox_ChargeStandardId.SelectedIndex = 0;
            }

            ldt = null;
            try
            {
                ldt = Park_common.unit.DBHelper.ExecuteDataTable("select id,parkName from Sys_Park_Area");
            }
            catch (Exception) { }
            comboBox_cParkAreaId.Items.Clear();
            if (ldt != null && ldt.Rows.Count > 0)
            {
                comboBox_cParkAreaId.DataSource = ldt;
                comboBox_cParkAreaId.DisplayMember = "parkName";
                comboBox_cParkAreaId.ValueMember = "id";
                comboBox_cParkAreaId.SelectedIndex = 0;
            }
        }



        /// <summary>
        /// Closes without setting DialogResult, so a caller using ShowDialog receives Cancel.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Reads every field into one ControlInfo and sends it in a single Edit call. It returns
        /// early, sending nothing, when the computer name is empty or when the charge standard or
        /// area has no selection.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_computerName.Text))
            {
                MessageBox.Show("请先输入电脑名称!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!string.IsNullOrEmpty(ids))
            {

                Park_common.entity.control.ControlInfo info = new Park_common.entity.control.ControlInfo();
                info.ids = ids;
                info.id = 0;
                // Index plus one: the first park type stores 1 and the second stores 2.
                info.cParkType = comboBox_cParkType.SelectedIndex + 1;
                // The selected row's code from V_Park_CameraType (1, 2, 3, 4, 8, 11, 12: the codes the
                // booth connects). An empty list has no SelectedValue, which stores 0.
                int cc;
                int.TryParse(Convert.ToString(comboBox_cCameraType.SelectedValue), out cc);
                info.cCameraType = cc;
                // If the panel list is empty, cPanelType is not assigned. A value that does not
                // parse stores 0, because TryParse zeroes its out argument.
                if (comboBox_cPanelType.SelectedValue != null)
                {
                    int cp;
                    int.TryParse(comboBox_cPanelType.SelectedValue.ToString(), out cp);
                    info.cPanelType = cp;
                }

                // LED index 0 maps to 2, index 1 to 4 and index 2 to 5. Index 3 is handled
                // separately below because its code depends on the panel code just read.
                if (comboBox_cLedType.SelectedIndex == 0)
                {
                    info.cLedType = 2;
                }
                else if (comboBox_cLedType.SelectedIndex == 1)
                {
                    info.cLedType = 4;
                }
                else if (comboBox_cLedType.SelectedIndex == 2)
                {
                    info.cLedType = 5;
                }

                // Index 3 stores 7 when the panel code is 1 and 6 otherwise. For example, a panel
                // id of 1 gives 7 and a panel id of 3 gives 6.
                if (comboBox_cLedType.SelectedIndex == 3)
                {
                    if (info.cPanelType == 1) { info.cLedType = 7; }
                    else { info.cLedType = 6; }
                }


                // The NumericUpDown's decimal Value is cast explicitly to int.
                info.controlAddress = (int)numeric_controlAddress.Value;
                info.cVoiceType = comboBox_cVoiceType.SelectedIndex + 1;
                // The display direction stores the raw index (first entry 0, second 1), while
                // voice type stores index plus one (first entry 1, second 2).
                info.cLEDRelation = comboBox_cLEDRelation.SelectedIndex;
                info.computerName = textBox_computerName.Text;
                if (comboBox_ChargeStandardId.SelectedValue == null)
                {
                    MessageBox.Show("请选择收费标准!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int csi;
                int.TryParse(comboBox_ChargeStandardId.SelectedValue.ToString(), out csi);
                info.ChargeStandardId = csi;
                if (comboBox_cParkAreaId.SelectedValue == null)
                {
                    MessageBox.Show("请选择车场区域!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int pai;
                int.TryParse(comboBox_cParkAreaId.SelectedValue.ToString(), out pai);
                info.cParkAreaId = pai;
                // The radio buttons map to controlType 1, 2 and 0. controlType0 is checked by
                // default, so the else branch covers it.
                if (controlType1.Checked)
                {
                    info.controlType = 1;
                }
                else if (controlType2.Checked)
                {
                    info.controlType = 2;
                }
                else
                {
                    info.controlType = 0;
                }

                // The DAO receives id 0 together with the ids string, and the returned Code alone
                // decides whether the dialog closes.
                Park_common.entity.unit.ResultVO resultVO = ControlDao.Edit(info);

                if (resultVO.Code == 1)
                {
                    MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting DialogResult before Close lets a caller using ShowDialog see OK only
                    // after a successful save.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("保存失败：" + resultVO.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }



        /// <summary>
        /// Restores the local machine name, the same value that load puts in the box.
        /// </summary>
        private void btn_computerName_Click(object sender, EventArgs e)
        {
            textBox_computerName.Text = System.Environment.MachineName;
        }



        /// <summary>
        /// The form is disposed explicitly because a form shown with ShowDialog is not disposed
        /// when it closes.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form_CardIP form = new Form_CardIP();
            form.ShowDialog();
            form.Dispose();
        }



        private void comboBox_cPanelType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }




        /// <summary>
        /// Fires on every index change, but warns only after load and only for index 1. The warning
        /// says a small park is nested inside a larger one and can be entered only after the larger
        /// park's entrance.
        /// </summary>
        private void comboBox_cParkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isShow)
            {
                if (comboBox_cParkType.SelectedIndex == 1)
                {
                    MessageBox.Show("小车场是指：嵌套于大车场之内的地库或小车场\n\r车辆必须先进入大车场入口,才能进入小车场！\n\r切记！没有这种需求请不要选择小车场！！！",
                                        "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }





        /// <summary>
        /// Stays false until the Load handler finishes setting defaults. Only the park-type handler
        /// reads it.
        /// </summary>
        private bool isShow = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every input sits on tabPage1, and save and cancel sit below the tab
        /// control. The Load, Click and SelectedIndexChanged handlers are wired here, so renaming a
        /// handler method must be matched in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ControlPiLiangAdd));
            this.btn_save = new SkinButton();
            this.btn_cancel = new SkinButton();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.numeric_controlAddress = new NumericUpDown();
            this.label25 = new Label();
            this.controlType2 = new RadioButton();
            this.label23 = new Label();
            this.controlType1 = new RadioButton();
            this.controlType0 = new RadioButton();
            this.label22 = new Label();
            this.comboBox_cLEDRelation = new ComboBox();
            this.label17 = new Label();
            this.comboBox_cParkAreaId = new ComboBox();
            this.label16 = new Label();
            this.comboBox_ChargeStandardId = new ComboBox();
            this.label15 = new Label();
            this.btn_computerName = new SkinButton();
            this.textBox_computerName = new TextBox();
            this.label10 = new Label();
            this.comboBox_cVoiceType = new ComboBox();
            this.label9 = new Label();
            this.comboBox_cLedType = new ComboBox();
            this.label8 = new Label();
            this.comboBox_cPanelType = new ComboBox();
            this.label7 = new Label();
            this.comboBox_cCameraType = new ComboBox();
            this.label5 = new Label();
            this.comboBox_cParkType = new ComboBox();
            this.label4 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_controlAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_save
            // 
            this.btn_save.BackColor = Color.Transparent;
            this.btn_save.BackgroundImageLayout = ImageLayout.None;
            this.btn_save.BaseColor = Color.FromArgb(69, 142, 226);
            this.btn_save.BorderColor = Color.FromArgb(51, 143, 204);
            this.btn_save.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_save.Create = true;
            this.btn_save.Cursor = Cursors.Hand;
            this.btn_save.DownBack = null;
            this.btn_save.DownBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_save.Font = new Font("微软雅黑", 11F);
            this.btn_save.ForeColor = Color.White;
            this.btn_save.IsDrawGlass = false;
            this.btn_save.Location = new Point(426, 473);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new Size(141, 43);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = Color.Transparent;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.None;
            this.btn_cancel.BaseColor = Color.FromArgb(69, 142, 226);
            this.btn_cancel.BorderColor = Color.FromArgb(51, 143, 204);
            this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.Create = true;
            this.btn_cancel.Cursor = Cursors.Hand;
            this.btn_cancel.DownBack = null;
            this.btn_cancel.DownBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_cancel.Font = new Font("微软雅黑", 11F);
            this.btn_cancel.ForeColor = Color.White;
            this.btn_cancel.IsDrawGlass = false;
            this.btn_cancel.Location = new Point(577, 473);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new Size(141, 43);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = DockStyle.Top;
            this.tabControl1.Font = new Font("微软雅黑", 11F);
            this.tabControl1.Location = new Point(4, 34);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(717, 433);
            this.tabControl1.TabIndex = 139;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.numeric_controlAddress);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.controlType2);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.controlType1);
            this.tabPage1.Controls.Add(this.controlType0);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.comboBox_cLEDRelation);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.comboBox_cParkAreaId);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.comboBox_ChargeStandardId);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.btn_computerName);
            this.tabPage1.Controls.Add(this.textBox_computerName);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.comboBox_cVoiceType);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.comboBox_cLedType);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.comboBox_cPanelType);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.comboBox_cCameraType);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.comboBox_cParkType);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Location = new Point(4, 33);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(709, 396);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // numeric_controlAddress
            // 
            this.numeric_controlAddress.Font = new Font("微软雅黑", 11F);
            this.numeric_controlAddress.Location = new Point(468, 250);
            this.numeric_controlAddress.Maximum = new decimal(new int[] { 1569325056, 23283064, 0, 0 });
            this.numeric_controlAddress.Name = "numeric_controlAddress";
            this.numeric_controlAddress.Size = new Size(223, 32);
            this.numeric_controlAddress.TabIndex = 173;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("微软雅黑", 11F);
            this.label25.ForeColor = Color.Red;
            this.label25.Location = new Point(371, 252);
            this.label25.Margin = new Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new Size(88, 25);
            this.label25.TabIndex = 172;
            this.label25.Text = "芯片地址";
            // 
            // controlType2
            // 
            this.controlType2.AutoSize = true;
            this.controlType2.Location = new Point(530, 299);
            this.controlType2.Name = "controlType2";
            this.controlType2.Size = new Size(128, 29);
            this.controlType2.TabIndex = 171;
            this.controlType2.Text = "仅视频监控";
            this.controlType2.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("宋体", 9F);
            this.label23.ForeColor = Color.Red;
            this.label23.Location = new Point(18, 346);
            this.label23.Name = "label23";
            this.label23.Size = new Size(480, 15);
            this.label23.TabIndex = 170;
            this.label23.Text = "提示:无车牌相机刷卡通道是无相机无出入显示屏，只有门禁刷卡设备。";
            // 
            // controlType1
            // 
            this.controlType1.AutoSize = true;
            this.controlType1.Location = new Point(311, 299);
            this.controlType1.Name = "controlType1";
            this.controlType1.Size = new Size(204, 29);
            this.controlType1.TabIndex = 169;
            this.controlType1.Text = "无车牌相机刷卡通道";
            this.controlType1.UseVisualStyleBackColor = true;
            // 
            // controlType0
            // 
            this.controlType0.AutoSize = true;
            this.controlType0.Checked = true;
            this.controlType0.Location = new Point(111, 299);
            this.controlType0.Name = "controlType0";
            this.controlType0.Size = new Size(185, 29);
            this.controlType0.TabIndex = 168;
            this.controlType0.TabStop = true;
            this.controlType0.Text = "普通车牌相机通道";
            this.controlType0.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("微软雅黑", 11F);
            this.label22.Location = new Point(16, 301);
            this.label22.Margin = new Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new Size(88, 25);
            this.label22.TabIndex = 167;
            this.label22.Text = "车道类型";
            // 
            // comboBox_cLEDRelation
            // 
            this.comboBox_cLEDRelation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_cLEDRelation.Font = new Font("微软雅黑", 12F);
            this.comboBox_cLEDRelation.FormattingEnabled = true;
            this.comboBox_cLEDRelation.Items.AddRange(new object[] { "横屏", "竖屏" });
            this.comboBox_cLEDRelation.Location = new Point(468, 133);
            this.comboBox_cLEDRelation.Name = "comboBox_cLEDRelation";
            this.comboBox_cLEDRelation.Size = new Size(224, 35);
            this.comboBox_cLEDRelation.TabIndex = 166;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("微软雅黑", 11F);
            this.label17.ForeColor = Color.Red;
            this.label17.Location = new Point(373, 138);
            this.label17.Margin = new Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(88, 25);
            this.label17.TabIndex = 165;
            this.label17.Text = "显示方向";
            // 
            // comboBox_cParkAreaId
            // 
            this.comboBox_cParkAreaId.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_cParkAreaId.Font = new Font("微软雅黑", 12F);
            this.comboBox_cParkAreaId.FormattingEnabled = true;
            this.comboBox_cParkAreaId.Location = new Point(467, 22);
            this.comboBox_cParkAreaId.Name = "comboBox_cParkAreaId";
            this.comboBox_cParkAreaId.Size = new Size(224, 35);
            this.comboBox_cParkAreaId.TabIndex = 164;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("微软雅黑", 11F);
            this.label16.ForeColor = Color.Red;
            this.label16.Location = new Point(371, 27);
            this.label16.Margin = new Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(88, 25);
            this.label16.TabIndex = 163;
            this.label16.Text = "所属区域";
            // 
            // comboBox_ChargeStandardId
            // 
            this.comboBox_ChargeStandardId.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ChargeStandardId.Font = new Font("微软雅黑", 12F);
            this.comboBox_ChargeStandardId.FormattingEnabled = true;
            this.comboBox_ChargeStandardId.Location = new Point(107, 247);
            this.comboBox_ChargeStandardId.Name = "comboBox_ChargeStandardId";
            this.comboBox_ChargeStandardId.Size = new Size(224, 35);
            this.comboBox_ChargeStandardId.TabIndex = 162;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("微软雅黑", 11F);
            this.label15.ForeColor = Color.Red;
            this.label15.Location = new Point(11, 252);
            this.label15.Margin = new Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(88, 25);
            this.label15.TabIndex = 161;
            this.label15.Text = "收费标准";
            // 
            // btn_computerName
            // 
            this.btn_computerName.BackColor = Color.Transparent;
            this.btn_computerName.BackgroundImageLayout = ImageLayout.None;
            this.btn_computerName.BaseColor = Color.FromArgb(69, 142, 226);
            this.btn_computerName.BorderColor = Color.FromArgb(51, 143, 204);
            this.btn_computerName.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_computerName.Create = true;
            this.btn_computerName.Cursor = Cursors.Hand;
            this.btn_computerName.DownBack = null;
            this.btn_computerName.DownBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_computerName.Font = new Font("宋体", 8F);
            this.btn_computerName.ForeColor = Color.White;
            this.btn_computerName.IsDrawGlass = false;
            this.btn_computerName.Location = new Point(637, 190);
            this.btn_computerName.MouseBack = null;
            this.btn_computerName.MouseBaseColor = Color.FromArgb(87, 177, 237);
            this.btn_computerName.Name = "btn_computerName";
            this.btn_computerName.NormlBack = null;
            this.btn_computerName.Size = new Size(54, 35);
            this.btn_computerName.TabIndex = 158;
            this.btn_computerName.Text = "本机";
            this.btn_computerName.UseVisualStyleBackColor = true;
            this.btn_computerName.Click += new EventHandler(this.btn_computerName_Click);
            // 
            // textBox_computerName
            // 
            this.textBox_computerName.Font = new Font("微软雅黑", 11F);
            this.textBox_computerName.Location = new Point(467, 193);
            this.textBox_computerName.Margin = new Padding(4);
            this.textBox_computerName.MaxLength = 20;
            this.textBox_computerName.Name = "textBox_computerName";
            this.textBox_computerName.Size = new Size(163, 32);
            this.textBox_computerName.TabIndex = 157;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("微软雅黑", 11F);
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(371, 196);
            this.label10.Margin = new Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(88, 25);
            this.label10.TabIndex = 156;
            this.label10.Text = "电脑名称";
            // 
            // comboBox_cVoiceType
            // 
            this.comboBox_cVoiceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_cVoiceType.Font = new Font("微软雅黑", 12F);
            this.comboBox_cVoiceType.FormattingEnabled = true;
            this.comboBox_cVoiceType.Items.AddRange(new object[] { "固定语音", "TTS语音" });
            this.comboBox_cVoiceType.Location = new Point(107, 191);
            this.comboBox_cVoiceType.Name = "comboBox_cVoiceType";
            this.comboBox_cVoiceType.Size = new Size(224, 35);
            this.comboBox_cVoiceType.TabIndex = 155;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("微软雅黑", 11F);
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(11, 196);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(88, 25);
            this.label9.TabIndex = 154;
            this.label9.Text = "语音类型";
            // 
            // comboBox_cLedType
            // 
            this.comboBox_cLedType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_cLedType.Font = new Font("微软雅黑", 12F);
            this.comboBox_cLedType.FormattingEnabled = true;
            this.comboBox_cLedType.Items.AddRange(new object[] { "2行屏", "4行屏", "竖屏2", "竖屏1" });
            this.comboBox_cLedType.Location = new Point(467, 80);
            this.comboBox_cLedType.Name = "comboBox_cLedType";
            this.comboBox_cLedType.Size = new Size(224, 35);
            this.comboBox_cLedType.TabIndex = 153;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 11F);
            this.label8.ForeColor = Color.Red;
            this.label8.Location = new Point(372, 85);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(88, 25);
            this.label8.TabIndex = 152;
            this.label8.Text = "显示类型";
            // 
            // comboBox_cPanelType
            // 
            this.comboBox_cPanelType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_cPanelType.Font = new Font("微软雅黑", 12F);
            this.comboBox_cPanelType.FormattingEnabled = true;
            this.comboBox_cPanelType.Location = new Point(107, 133);
            this.comboBox_cPanelType.Name = "comboBox_cPanelType";
            this.comboBox_cPanelType.Size = new Size(224, 35);
            this.comboBox_cPanelType.TabIndex = 151;
            this.comboBox_cPanelType.SelectedIndexChanged += new EventHandler(this.comboBox_cPanelType_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 11F);
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(11, 138);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(88, 25);
            this.label7.TabIndex = 150;
            this.label7.Text = "芯片类型";
            // 
            // comboBox_cCameraType
            // 
            this.comboBox_cCameraType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_cCameraType.Font = new Font("微软雅黑", 12F);
            this.comboBox_cCameraType.FormattingEnabled = true;
            this.comboBox_cCameraType.Location = new Point(107, 80);
            this.comboBox_cCameraType.Name = "comboBox_cCameraType";
            this.comboBox_cCameraType.Size = new Size(224, 35);
            this.comboBox_cCameraType.TabIndex = 147;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 11F);
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(11, 85);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(88, 25);
            this.label5.TabIndex = 146;
            this.label5.Text = "相机类型";
            // 
            // comboBox_cParkType
            // 
            this.comboBox_cParkType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_cParkType.Font = new Font("微软雅黑", 12F);
            this.comboBox_cParkType.FormattingEnabled = true;
            this.comboBox_cParkType.Items.AddRange(new object[] { "大车场", "小车场" });
            this.comboBox_cParkType.Location = new Point(106, 22);
            this.comboBox_cParkType.Name = "comboBox_cParkType";
            this.comboBox_cParkType.Size = new Size(224, 35);
            this.comboBox_cParkType.TabIndex = 145;
            this.comboBox_cParkType.SelectedIndexChanged += new EventHandler(this.comboBox_cParkType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 11F);
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(11, 27);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(88, 25);
            this.label4.TabIndex = 144;
            this.label4.Text = "车场类型";
            // 
            // Form_ControlPiLiangAdd
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CaptionBackColorBottom = Color.FromArgb(69, 142, 226);
            this.CaptionBackColorTop = Color.FromArgb(69, 142, 226);
            this.CaptionFont = new Font("微软雅黑", 11F);
            this.ClientSize = new Size(725, 527);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_save);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ControlPiLiangAdd";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量设置";
            this.TitleColor = Color.White;
            this.Load += new EventHandler(this.Form_RoleSave_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_controlAddress)).EndInit();
            this.ResumeLayout(false);
        }

        private SkinButton btn_save;
        private SkinButton btn_cancel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private ComboBox comboBox_cLEDRelation;
        private Label label17;
        private ComboBox comboBox_cParkAreaId;
        private Label label16;
        private ComboBox comboBox_ChargeStandardId;
        private Label label15;
        private SkinButton btn_computerName;
        private TextBox textBox_computerName;
        private Label label10;
        private ComboBox comboBox_cVoiceType;
        private Label label9;
        /// <summary>
        /// The item order of this box must stay in step with the index-to-code mapping in save.
        /// Reordering or inserting entries changes the cLedType codes that get stored.
        /// </summary>
        private ComboBox comboBox_cLedType;
        private Label label8;
        private ComboBox comboBox_cPanelType;
        private Label label7;
        private ComboBox comboBox_cCameraType;
        private Label label5;
        private ComboBox comboBox_cParkType;
        private Label label4;
        private RadioButton controlType1;
        private RadioButton controlType0;
        private Label label22;
        private Label label23;
        private RadioButton controlType2;
        private NumericUpDown numeric_controlAddress;
        private Label label25;

    }




}
