/*
 * Creates or edits a parking charge standard in a dialog: a name, a plate type, a charge type, a
 * hotkey choice, a file path and many rate inputs spread over tab pages. The constructor records
 * the standard id. The Load handler then resets the mode tab pages and fills the hotkey list; for
 * an existing id it reads the stored row and passes its charge type to ShowTab, and InitData binds
 * the plate-type and charge-type lists from the database and selects the stored values. Saving
 * checks the name, both list selections and, for charge types 1 and 4, the segment inputs, then
 * passes id, name, charge type and plate type to SaveByType and closes with OK. The chargeId,
 * plateType and chargeType fields carry values between loading, binding and saving.
 */
using CCWin;
using Newtonsoft.Json;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.park.chargeStandard
{
    public partial class Form_ChargeAdd : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// 标准ID，0 ：新增 大于0：编辑
        /// </summary>
        public int chargeId = 0;
        /// <summary>
        /// Standard name: read from the stored row when editing and shown in textBox1, then
        /// replaced by the textBox1 text when saving.
        /// </summary>
        public string cName;
        /// <summary>
        /// Plate type id. Load sets it from the stored row so InitData can preselect it, and save
        /// sets it from the plate-type list. int.TryParse writes 0 into it when the text is not a
        /// number.
        /// </summary>
        public int plateType;
        /// <summary>
        /// Charge type id, kept like plateType. The save checks branch on it: 1 checks the third
        /// basic segment, 4 checks the day and night segments, and any other value gets no extra
        /// checks.
        /// </summary>
        public int chargeType;

        /// <summary>
        /// Designer-created controls. Their names follow a prefix_mode_field pattern, and the
        /// validation code in btn_save_Click reads some of them directly, so renaming one means
        /// changing those reads too.
        /// </summary>
        private Panel panel_bottom;
        private Panel panelMain;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private CCWin.SkinControl.SkinButton btn_save;
        private TextBox textBox1;
        private Label label1;
        private ComboBox comboBox_plateType;
        private Label label3;
        private ComboBox comboBox_chargeType;
        private Label label2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private GroupBox groupBox4;
        private Label label19;
        private NumericUpDown add_2_money2;
        private Label label20;
        private NumericUpDown add_2_time2;
        private RadioButton add_2_type3;
        private DateTimePicker add_2_time1;
        private RadioButton add_2_type2;
        private RadioButton add_2_type1;
        private Label label21;
        private NumericUpDown add_2_money1;
        private Label label22;
        private GroupBox groupBox5;
        private NumericUpDown basic_2_time;
        private Label label23;
        private Label label24;
        private NumericUpDown basic_2_money;
        private Label label26;
        private GroupBox groupBox6;
        private NumericUpDown basic_3_time;
        private Label label25;
        private Label label27;
        private NumericUpDown basic_3_money;
        private Label label28;
        private RadioButton basic_3_type2;
        private RadioButton basic_3_type1;
        private Label label29;
        private NumericUpDown add_3_money;
        private Label label30;
        private GroupBox groupBox10;
        private Label label32;
        private NumericUpDown add_5_money;
        private Label label59;
        private NumericUpDown add_5_time;
        private RadioButton add_5_type2;
        private RadioButton add_5_type1;
        private GroupBox groupBox11;
        private NumericUpDown basic_5_freeTime;
        private Label label60;
        private GroupBox groupBox12;
        /// <summary>
        /// Layout grid for panel1 through panel24. Each panel pairs a label with one of the inputs
        /// basic_5_money1 to basic_5_money24.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel24;
        private NumericUpDown basic_5_money24;
        private Label label84;
        private Panel panel23;
        private NumericUpDown basic_5_money23;
        private Label label83;
        private Panel panel22;
        private NumericUpDown basic_5_money22;
        private Label label82;
        private Panel panel21;
        private NumericUpDown basic_5_money21;
        private Label label81;
        private Panel panel20;
        private NumericUpDown basic_5_money20;
        private Label label80;
        private Panel panel19;
        private NumericUpDown basic_5_money19;
        private Label label79;
        private Panel panel18;
        private NumericUpDown basic_5_money18;
        private Label label78;
        private Panel panel17;
        private NumericUpDown basic_5_money17;
        private Label label77;
        private Panel panel16;
        private NumericUpDown basic_5_money16;
        private Label label76;
        private Panel panel15;
        private NumericUpDown basic_5_money15;
        private Label label75;
        private Panel panel14;
        private NumericUpDown basic_5_money14;
        private Label label74;
        private Panel panel13;
        private NumericUpDown basic_5_money13;
        private Label label73;
        private Panel panel12;
        private NumericUpDown basic_5_money12;
        private Label label72;
        private Panel panel11;
        private NumericUpDown basic_5_money11;
        private Label label71;
        private Panel panel10;
        private NumericUpDown basic_5_money10;
        private Label label70;
        private Panel panel9;
        private NumericUpDown basic_5_money9;
        private Label label69;
        private Panel panel8;
        private NumericUpDown basic_5_money8;
        private Label label68;
        private Panel panel7;
        private NumericUpDown basic_5_money7;
        private Label label67;
        private Panel panel6;
        private NumericUpDown basic_5_money6;
        private Label label66;
        private Panel panel5;
        private NumericUpDown basic_5_money5;
        private Label label65;
        private Panel panel4;
        private NumericUpDown basic_5_money4;
        private Label label64;
        private Panel panel3;
        private NumericUpDown basic_5_money3;
        private Label label63;
        private Panel panel2;
        private NumericUpDown basic_5_money2;
        private Label label62;
        private Panel panel1;
        private NumericUpDown basic_5_money1;
        private Label label61;
        private CCWin.SkinControl.SkinButton btn1;
        private Label label86;
        private Label label85;
        /// <summary>
        /// Works together with checkBox_basic_5_addMoney, which Load ticks by default only when
        /// creating a new standard.
        /// </summary>
        private NumericUpDown numeric_basic_5_maxMoney;
        private CheckBox checkBox_basic_5_addMoney;
        private GroupBox groupBox13;
        private Label label87;
        private Label label88;
        private NumericUpDown basic_2_MaxMoney;
        private Label label97;
        private NumericUpDown basic_2_JieTi6_Money;
        private Label label98;
        private NumericUpDown basic_2_JieTi6_Time;
        private CheckBox basic_2_JieTi6;
        private Label label95;
        private NumericUpDown basic_2_JieTi5_Money;
        private Label label96;
        private NumericUpDown basic_2_JieTi5_Time;
        private CheckBox basic_2_JieTi5;
        private Label label93;
        private NumericUpDown basic_2_JieTi4_Money;
        private Label label94;
        private NumericUpDown basic_2_JieTi4_Time;
        private CheckBox basic_2_JieTi4;
        private Label label91;
        private NumericUpDown basic_2_JieTi3_Money;
        private Label label92;
        private NumericUpDown basic_2_JieTi3_Time;
        private CheckBox basic_2_JieTi3;
        private Label label90;
        private NumericUpDown basic_2_JieTi2_Money;
        private Label label89;
        private NumericUpDown basic_2_JieTi2_Time;
        private CheckBox basic_2_JieTi2;
        private CheckBox basic_2_JieTi_Add;
        private Label label99;
        private NumericUpDown basic_2_JieTi_Add_Time;
        private CheckBox checkBox_IsFreeDiscount;
        private LinkLabel linkLabel1;
        private TabPage tabPage6;
        private GroupBox groupBox15;
        private CCWin.SkinControl.SkinButton skinButton1;
        private TextBox textBox_fileUrl;
        private Label label102;
        /// <summary>
        /// Hotkey list. Load fills it with an empty entry followed by F3 to F12.
        /// </summary>
        private ComboBox shortcut;
        private TabControl tabControl2;
        private TabPage tabPage7;
        private GroupBox groupBox8;
        private NumericUpDown day_4_money3;
        private Label label46;
        private NumericUpDown day_4_time3;
        private Label label45;
        private DateTimePicker day_4_endTime;
        private Label label40;
        private DateTimePicker day_4_beginTime;
        private Label label39;
        private TabPage tabPage8;
        private GroupBox groupBox9;
        private Label label33;
        private NumericUpDown night_4_money3;
        private Label label34;
        private NumericUpDown night_4_time3;
        private Label label48;
        private DateTimePicker night_4_endTime;
        private Label label53;
        private DateTimePicker night_4_beginTime;
        private Label label54;
        private Label label113;
        private NumericUpDown add_2_money3;
        private Label label114;
        private NumericUpDown add_2_time3;
        private RadioButton add_2_type4;
        private TabPage tabPage11;
        private GroupBox groupBox7;
        private Label label31;
        private NumericUpDown limit_4_money;
        private RadioButton limit_4_type2;
        private RadioButton limit_4_type1;
        private GroupBox groupBox14;
        private Label label108;
        private NumericUpDown add_4_hour3;
        private Label label109;
        private NumericUpDown add_4_hour3_Money;
        private Label label110;
        private Label label107;
        private NumericUpDown add_4_hour2;
        private Label label105;
        private NumericUpDown add_4_hour1to2_Money;
        private Label label106;
        private NumericUpDown add_4_hour1;
        private RadioButton add_4_type2;
        private RadioButton add_4_type1;
        private Label label126;
        private NumericUpDown add_3_money2;
        private Label label127;
        private CheckBox basic_3_freeCurrDay;
        private ComboBox add_3_time2;
        private Label label128;
        private GroupBox groupBox17;
        private CheckBox discount_4_type_open;
        private RadioButton discount_4_type2;
        private RadioButton discount_4_type1;
        private TabPage tabPage12;
        private GroupBox groupBox18;
        private RadioButton chargeWay1;
        private RadioButton chargeWay0;
        private CheckBox limit_4_maxMoneyByDayOrNight;
        private Label label129;
        private NumericUpDown add_4_hour4_0ToMoney;
        private RadioButton add_4_type3;
        private CheckBox limit_4_maxMoneyNoOpen;
        private GroupBox groupBox19;
        private RadioButton chargeTimeMode1;
        private RadioButton chargeTimeMode0;
        private ComboBox comboBox_day_4_Type;
        /// <summary>
        /// Only one of the three day-mode pages stays attached to this control at a time. The
        /// others are detached by setting their Parent to null.
        /// </summary>
        private TabControl tabControl_day_4_Type;
        private TabPage tabPage_day_4_Type1;
        private Label label119;
        private NumericUpDown day_4_time32;
        private Label label120;
        private Label label121;
        private NumericUpDown day_4_money33;
        private NumericUpDown day_4_time31;
        private Label label118;
        private Label label41;
        private NumericUpDown day_4_time2;
        private Label label42;
        private Label label43;
        private NumericUpDown day_4_money2;
        private Label label44;
        private Label label38;
        private NumericUpDown day_4_time1;
        private Label label35;
        private Label label36;
        private NumericUpDown day_4_money1;
        private Label label37;
        private TabPage tabPage_day_4_Type2;
        private Label label103;
        private NumericUpDown day_4_moneyByCount;
        private Label label104;
        private TabPage tabPage_day_4_Type3;
        private Label label138;
        private NumericUpDown day_4_a3_hour;
        private Label label139;
        private Label label130;
        private NumericUpDown day_4_a3_time2;
        private Label label131;
        private Label label132;
        private NumericUpDown day_4_a3_money2;
        private Label label133;
        private Label label134;
        private NumericUpDown day_4_a3_time1;
        private Label label135;
        private Label label136;
        private NumericUpDown day_4_a3_money1;
        private Label label137;
        private ComboBox comboBox_night_4_Type;
        private TabControl tabControl_night_4_Type;
        private TabPage tabPage_night_4_Type1;
        private Label label47;
        private NumericUpDown night_4_time32;
        private Label label122;
        private Label label123;
        private NumericUpDown night_4_money33;
        private NumericUpDown night_4_time31;
        private Label label124;
        private Label label49;
        private NumericUpDown night_4_time2;
        private Label label50;
        private Label label51;
        private NumericUpDown night_4_money2;
        private Label label52;
        private Label label55;
        private NumericUpDown night_4_time1;
        private Label label56;
        private Label label57;
        private NumericUpDown night_4_money1;
        private Label label58;
        private TabPage tabPage_night_4_Type2;
        private Label label100;
        private NumericUpDown night_4_moneyByCount;
        private Label label101;
        private TabPage tabPage_night_4_Type3;
        private Label label140;
        private NumericUpDown night_4_a3_hour;
        private Label label141;
        private Label label142;
        private NumericUpDown night_4_a3_time2;
        private Label label143;
        private Label label144;
        private NumericUpDown night_4_a3_money2;
        private Label label145;
        private Label label146;
        private NumericUpDown night_4_a3_time1;
        private Label label147;
        private Label label148;
        private NumericUpDown night_4_a3_money1;
        private Label label149;
        private TabControl tabControl5;
        private TabPage tabPage16;
        private ComboBox comboBox_basicMode;
        private Label label161;
        private NumericUpDown basic_freetime;
        private Label label8;
        /// <summary>
        /// Holds either tabPage_basic1 or tabPage_basic2. Load starts it with only the first page
        /// attached.
        /// </summary>
        private TabControl tabControl_basic;
        private TabPage tabPage_basic1;
        private TabPage tabPage_basic2;
        private Label label150;
        private NumericUpDown basic_a3_hour;
        private Label label151;
        private Label label152;
        private NumericUpDown basic_a3_time2;
        private Label label153;
        private Label label154;
        private NumericUpDown basic_a3_money2;
        private Label label155;
        private Label label156;
        private NumericUpDown basic_a3_time1;
        private Label label157;
        private Label label158;
        private NumericUpDown basic_a3_money1;
        private Label label159;
        private TabPage tabPage17;
        private TabControl tabControl3;
        private TabPage tabPage9;
        private GroupBox groupBox2;
        private Label label9;
        private NumericUpDown add_money2;
        private Label label12;
        private NumericUpDown add_time2;
        private RadioButton add_type3;
        private DateTimePicker add_time1;
        private RadioButton add_type2;
        private RadioButton add_type1;
        private Label label10;
        private NumericUpDown add_money1;
        private Label label11;
        private TabPage tabPage10;
        private GroupBox groupBox3;
        private Label label14;
        private NumericUpDown limit_money3;
        private RadioButton limit_type4;
        private NumericUpDown limit_time1;
        private Label label13;
        private NumericUpDown limit_money2;
        private RadioButton limit_type3;
        private RadioButton limit_type2;
        private RadioButton limit_type1;
        private Label label15;
        private NumericUpDown limit_money1;
        private Label label16;
        private TabPage tabPage13;
        private CheckBox basic_freetime_everyday;
        private Label label163;
        private NumericUpDown limit_month;
        private Label label164;
        private Label label162;
        private NumericUpDown limit_twoday;
        private Label label160;
        private GroupBox groupBox16;
        private CheckBox checkBox_over0ToFirstCharge;
        private RadioButton hour24_type2;
        private RadioButton hour24_type1;
        private Label label115;
        private NumericUpDown basic_money3;
        private Label label116;
        private NumericUpDown basic_time3;
        private Label label112;
        private NumericUpDown basic_time2_parkHour;
        private Label label111;
        private Label label5;
        private NumericUpDown basic_money2;
        private Label label6;
        private NumericUpDown basic_time2;
        private Label label7;
        private Label label4;
        private NumericUpDown basic_money1;
        private Label label17;
        private NumericUpDown basic_time1;
        private Label label18;
        private TabPage tabPage14;
        private Label label117;
        private NumericUpDown day_4_ToMaxTime;
        private Label label125;
        private CheckBox day_4_DayToNight;
        private CheckBox day_4_KuaDuanOnlyFirstMoney;
        private CheckBox day_4_NightToDay;
        private CheckBox day_4_DayInParkAlways;
        private GroupBox groupBox1;
        private NumericUpDown day_4_TwoTimeChargeModeByTime;
        private Label label165;
        private CheckBox day_4_TwoTimeChargeMode;
        /// <summary>
        /// Designer component container. It stays null until InitializeComponent assigns it, if it
        /// assigns it at all.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// id 0 opens an empty form for a new standard, and a positive id loads that standard for
        /// editing. The id is stored after InitializeComponent, and the Load handler reads it
        /// later, when the form is shown.
        /// </summary>
        public Form_ChargeAdd(int id)
        {
            InitializeComponent();
            this.chargeId = id;
        }

        /// <summary>
        /// Runs once when the form is shown. It resets the mode pages, fills the hotkey list and,
        /// when editing, loads the stored header values. InitData runs last, so the type lists are
        /// bound only after plateType and chargeType hold the stored values they should select.
        /// </summary>
        private void Form_ChargeAdd_Load(object sender, EventArgs e)
        {
            // The basic mode list starts at its first entry, and only the matching first basic
            // page stays attached. Setting a TabPage's Parent to null removes its tab from the
            // TabControl, which hides a page in WinForms; the Visible property does not hide the
            // tab header.
            comboBox_basicMode.SelectedIndex = 0;
            tabPage_basic1.Parent = tabControl_basic;
            tabPage_basic2.Parent = null;

            // The day and night mode lists each start at their first entry, with only the Type1
            // page attached and the Type2 and Type3 pages detached.
            comboBox_day_4_Type.SelectedIndex = 0;
            tabPage_day_4_Type1.Parent = tabControl_day_4_Type;
            tabPage_day_4_Type2.Parent = null;
            tabPage_day_4_Type3.Parent = null;
            comboBox_night_4_Type.SelectedIndex = 0;
            tabPage_night_4_Type1.Parent = tabControl_night_4_Type;
            tabPage_night_4_Type2.Parent = null;
            tabPage_night_4_Type3.Parent = null;

            // The hotkey list has 11 entries: an empty string at index 0, which means no hotkey,
            // then F3 to F12. The loop runs i from 3 to 12 inclusive, which gives 10 keys.
            List<string> list = new List<string>();
            list.Add("");
            for (int i = 3; i <= 12; i++)
            {
                list.Add("F" + i);
            }
            // Items are cleared before DataSource is assigned, because a ComboBox does not allow
            // editing its Items collection while it is data-bound.
            this.shortcut.Items.Clear();
            this.shortcut.DataSource = list;

            // Only a positive id loads a stored standard. 0, or any negative value, falls through
            // to the new-standard defaults.
            if (chargeId > 0)
            {
                DataTable dt = null;
                try
                {
                    // If the query fails, the error is shown and the dialog closes without
                    // loading, so a blank form cannot be saved over the stored standard.
                    dt = DBHelper.ExecuteDataTable("select * from V_Park_ChargeStandard where id=" + chargeId);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("读取收费标准失败：" + ex.Message);
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    this.Close();
                    return;
                }
                // If no row matches the id, nothing is loaded and ShowTab is not called here. The
                // form then stays on its default values, and InitData still binds the lists and
                // tries to select type 0.
                if (dt != null && dt.Rows.Count > 0)
                {
                    cName = dt.Rows[0]["cName"].ToString();
                    // The shortcut is applied by setting Text rather than by index, so the stored
                    // key string chooses the list entry.
                    this.shortcut.Text = dt.Rows[0]["shortcut"].ToString();
                    this.textBox_fileUrl.Text = dt.Rows[0]["fileUrl"].ToString();

                    // The value is parsed into a local variable first and then copied to the
                    // field. Text that is not a number gives 0 here, so no tab matches a real
                    // charge type.
                    int storedChargeType = 0;
                    int.TryParse(dt.Rows[0]["chargeType"].ToString(), out storedChargeType);  //计费方式 1计时收费 2计次收费 3 月卡收费 4按时间段收费
                    this.chargeType = storedChargeType;
                    int.TryParse(dt.Rows[0]["plateType"].ToString(), out this.plateType);

                    // The checkbox is ticked only when the stored value is exactly 1. A null, 0 or
                    // non-numeric value leaves it clear.
                    int IsFreeDiscount = 0;
                    int.TryParse(dt.Rows[0]["IsFreeDiscount"].ToString(), out IsFreeDiscount);
                    this.checkBox_IsFreeDiscount.Checked = IsFreeDiscount == 1;

                    textBox1.Text = cName;
                    // ShowTab receives the stored charge type here, before InitData selects that
                    // same type in comboBox_chargeType.
                    ShowTab(storedChargeType);
                }
            }
            else
            {
                // Defaults for a new standard: the blank hotkey entry and a ticked
                // checkBox_basic_5_addMoney.
                this.shortcut.SelectedIndex = 0;
                this.checkBox_basic_5_addMoney.Checked = true;
            }

            // InitData runs in both the edit and the new case, so the type lists are always
            // rebound when the form loads.
            InitData();
        }

        /// <summary>
        /// Binds the plate-type and charge-type lists to the V_Park_PlateType and V_Park_ChargeType
        /// views, showing cName and using id as the value. When editing, it selects the stored
        /// plateType and chargeType. When creating, it shows the tab for charge type 1.
        /// </summary>
        private void InitData()
        {
            //车辆类型
            DataTable dtPlateType = null;
            // A failed query is swallowed and leaves the table null. The list is then cleared and
            // left empty, and btn_save_Click refuses to save because SelectedValue stays null.
            try
            {
                dtPlateType = DBHelper.ExecuteDataTable("select id,cName from V_Park_PlateType");
            }
            catch (Exception) { }
            comboBox_plateType.Items.Clear();
            if (dtPlateType != null && dtPlateType.Rows.Count > 0)
            {
                this.comboBox_plateType.DataSource = dtPlateType;
                comboBox_plateType.DisplayMember = "cName";
                comboBox_plateType.ValueMember = "id";
                // The first row is selected first so that a value always shows. When editing, the
                // stored plateType then replaces that selection by matching it against the id
                // column.
                comboBox_plateType.SelectedIndex = 0;
                if (chargeId > 0)
                {
                    comboBox_plateType.SelectedValue = plateType;
                }
            }
            //收费类型
            DataTable dtChargeType = null;
            try
            {
                dtChargeType = DBHelper.ExecuteDataTable("select id,cName from V_Park_ChargeType");
            }
            catch (Exception) { }
            // Same pattern as the plate types. If this query fails or returns no rows for a new
            // standard, ShowTab(1) is skipped, and the form keeps the pages Load left in place.
            comboBox_chargeType.Items.Clear();
            if (dtChargeType != null && dtChargeType.Rows.Count > 0)
            {
                this.comboBox_chargeType.DataSource = dtChargeType;
                comboBox_chargeType.DisplayMember = "cName";
                comboBox_chargeType.ValueMember = "id";
                comboBox_chargeType.SelectedIndex = 0;
                if (chargeId > 0)
                {
                    comboBox_chargeType.SelectedValue = chargeType;
                }
                else
                {
                    // For a new standard, charge type 1 is shown, which matches the first row
                    // selected just above only if that row's id is 1.
                    ShowTab(1);
                }
            }

        }

        /// <summary>
        /// Closes with DialogResult.Cancel and saves nothing.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Validates the input in this order: name, list selections, then type-specific segments.
        /// It stops at the first failure with a message and leaves the dialog open. Only when every
        /// check passes does it save and close with OK.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // A name made only of spaces passes this check, because IsNullOrEmpty does not trim.
            if (string.IsNullOrEmpty(textBox1.Text))
            {
                MessageBox.Show("请输入标准名称");
                return;
            }
            this.cName = textBox1.Text;
            // Both selections are checked before either is parsed, so ToString is never called on
            // a null SelectedValue.
            if (comboBox_plateType.SelectedValue == null || comboBox_chargeType.SelectedValue == null)
            {
                MessageBox.Show("请选择车辆类型或收费标准类型");
                return;
            }
            // The selected ids overwrite the fields loaded from the stored row, so the save uses
            // whatever the lists show now.
            int.TryParse(comboBox_plateType.SelectedValue.ToString(), out this.plateType);
            int.TryParse(comboBox_chargeType.SelectedValue.ToString(), out this.chargeType);

            // Rules for time-segment charging (type 4). The day segment must start before it ends
            // on the same day, the first two day and night segment lengths must be positive, and a
            // third segment counts as set once its first length is above 0.
            if (chargeType == 4)
            {
                DateTime day_begin;
                // Both times are joined to today's date so that they compare as times of day. For
                // example, 08:00 to 20:00 passes, but 20:00 to 08:00 fails, so the day segment
                // cannot run past midnight. If either text fails to parse, it becomes
                // DateTime.MinValue; if both fail, they are equal and the save is rejected.
                DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + day_4_beginTime.Text, out day_begin);
                DateTime day_end;
                DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + day_4_endTime.Text, out day_end);
                if (day_begin >= day_end)
                {
                    MessageBox.Show("白天段开始时间必须小于结束时间！");
                    return;
                }
                // NumericUpDown values are decimals, so the minutes must be greater than 0. For
                // example, day_4_time1 = 30 and day_4_time2 = 60 pass, while 0 in any of the four
                // inputs blocks the save.
                if (day_4_time1.Value <= 0 || day_4_time2.Value <= 0 || night_4_time1.Value <= 0 || night_4_time2.Value <= 0)
                {
                    MessageBox.Show("时段分钟数 必须设置！");
                    return;
                }
                // A third day segment is optional. Once day_4_time31 is above 0, both day_4_time32
                // and day_4_money33 must also be above 0. For example, time31 = 120 with money33 =
                // 0 is rejected.
                if (day_4_time31.Value > 0 && (day_4_time32.Value <= 0 || day_4_money33.Value <= 0))
                {
                    MessageBox.Show("第三时段分钟数或金额 必须设置！");
                    return;
                }
                // The same third-segment rule, applied to the night inputs.
                if (night_4_time31.Value > 0 && (night_4_time32.Value <= 0 || night_4_money33.Value <= 0))
                {
                    MessageBox.Show("第三时段分钟数或金额 必须设置！");
                    return;
                }
            }
            // For timed charging (type 1), a positive basic_time2_parkHour enables the third basic
            // segment, which then needs both a length and an amount above 0.
            if (chargeType == 1)
            {
                if (basic_time2_parkHour.Value > 0)
                {
                    if (basic_time3.Value <= 0 || basic_money3.Value <= 0)
                    {
                        MessageBox.Show("第三时段分钟数或金额 必须设置！");
                        return;
                    }
                }
            }
            // The fields validated above are passed to SaveByType together with chargeId. The
            // dialog is marked OK and closed only after that call returns.
            this.SaveByType(this.chargeId, this.cName, this.chargeType, this.plateType);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

    }
}
