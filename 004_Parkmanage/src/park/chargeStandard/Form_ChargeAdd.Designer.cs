using System.Windows.Forms;

namespace Park_manage.park.chargeStandard
{
    public partial class Form_ChargeAdd
    {
        /// <summary>
        /// Type 1 settings as stored: Sys_Park_ChargeStandard_Detail cValue text by cName (ShowTab parses them into the fields).
        /// </summary>
        private class ChargeInfo1
        {
            public string add_money1, add_money2, add_time1, add_time2, add_type, basicMode, basic_a3_hour, basic_a3_money1,
                basic_a3_money2, basic_a3_time1, basic_a3_time2, basic_freetime, basic_freetime_everyday,
                basic_money1, basic_money2, basic_money3, basic_time1, basic_time2, basic_time2_parkHour,
                basic_time3, hour24_type, limit_money1, limit_money2, limit_money3, limit_month, limit_time1,
                limit_twoday, limit_type, over0ToFirstCharge;
        }

        /// <summary>
        /// Type 2 settings as stored: Sys_Park_ChargeStandard_Detail cValue text by cName (ShowTab parses them into the fields).
        /// </summary>
        private class ChargeInfo2
        {
            public string add_2_money1, add_2_money2, add_2_money3, add_2_time1, add_2_time2, add_2_time3, add_2_type,
                basic_2_JieTi2, basic_2_JieTi2_Money, basic_2_JieTi2_Time, basic_2_JieTi3, basic_2_JieTi3_Money,
                basic_2_JieTi3_Time, basic_2_JieTi4, basic_2_JieTi4_Money, basic_2_JieTi4_Time, basic_2_JieTi5,
                basic_2_JieTi5_Money, basic_2_JieTi5_Time, basic_2_JieTi6, basic_2_JieTi6_Money,
                basic_2_JieTi6_Time, basic_2_JieTi_Add, basic_2_JieTi_Add_Time, basic_2_MaxMoney, basic_2_money,
                basic_2_time;
        }

        /// <summary>
        /// Type 3 settings as stored: Sys_Park_ChargeStandard_Detail cValue text by cName (ShowTab parses them into the fields).
        /// </summary>
        private class ChargeInfo3
        {
            public string add_3_money, add_3_money2, add_3_time2, basic_3_freeCurrDay, basic_3_money, basic_3_time,
                basic_3_type;
        }

        /// <summary>
        /// Type 4 settings as stored: Sys_Park_ChargeStandard_Detail cValue text by cName (ShowTab parses them into the fields).
        /// </summary>
        private class ChargeInfo4
        {
            public string add_4_hour1, add_4_hour1to2_Money, add_4_hour2, add_4_hour3, add_4_hour3_Money,
                add_4_hour4_0ToMoney, add_4_type, chargeTimeMode, chargeWay, day_4_DayInParkAlways,
                day_4_DayToNight, day_4_KuaDuanOnlyFirstMoney, day_4_NightToDay, day_4_ToMaxTime,
                day_4_TwoTimeChargeMode, day_4_TwoTimeChargeModeByTime, day_4_Type, day_4_a3_hour, day_4_a3_money1,
                day_4_a3_money2, day_4_a3_time1, day_4_a3_time2, day_4_beginTime, day_4_endTime, day_4_money1,
                day_4_money2, day_4_money3, day_4_money33, day_4_moneyByCount, day_4_time1, day_4_time2,
                day_4_time3, day_4_time31, day_4_time32, discount_4_type, discount_4_type_open,
                limit_4_maxMoneyByDayOrNight, limit_4_maxMoneyNoOpen, limit_4_money, limit_4_type, night_4_Type,
                night_4_a3_hour, night_4_a3_money1, night_4_a3_money2, night_4_a3_time1, night_4_a3_time2,
                night_4_beginTime, night_4_endTime, night_4_money1, night_4_money2, night_4_money3, night_4_money33,
                night_4_moneyByCount, night_4_time1, night_4_time2, night_4_time3, night_4_time31, night_4_time32;
        }

        /// <summary>
        /// Type 5 settings as stored: Sys_Park_ChargeStandard_Detail cValue text by cName (ShowTab parses them into the fields).
        /// </summary>
        private class ChargeInfo5
        {
            public string add_5_money, add_5_time, add_5_type, basic_5_freeTime,
                basic_5_money1, basic_5_money10, basic_5_money11, basic_5_money12, basic_5_money13, basic_5_money14,
                basic_5_money15, basic_5_money16, basic_5_money17, basic_5_money18, basic_5_money19, basic_5_money2,
                basic_5_money20, basic_5_money21, basic_5_money22, basic_5_money23, basic_5_money24, basic_5_money3,
                basic_5_money4, basic_5_money5, basic_5_money6, basic_5_money7, basic_5_money8, basic_5_money9;
            public int basic_5_addMoney;
            public decimal basic_5_maxMoney;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.btn1 = new CCWin.SkinControl.SkinButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_plateType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_chargeType = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.shortcut = new System.Windows.Forms.ComboBox();
            this.checkBox_IsFreeDiscount = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl5 = new System.Windows.Forms.TabControl();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox_basicMode = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.basic_freetime = new System.Windows.Forms.NumericUpDown();
            this.tabControl_basic = new System.Windows.Forms.TabControl();
            this.tabPage_basic1 = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.basic_time1 = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.basic_money1 = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.basic_time2 = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.basic_money2 = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.basic_time2_parkHour = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.basic_time3 = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.basic_money3 = new System.Windows.Forms.NumericUpDown();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.checkBox_over0ToFirstCharge = new System.Windows.Forms.CheckBox();
            this.hour24_type1 = new System.Windows.Forms.RadioButton();
            this.hour24_type2 = new System.Windows.Forms.RadioButton();
            this.tabPage_basic2 = new System.Windows.Forms.TabPage();
            this.label29 = new System.Windows.Forms.Label();
            this.basic_a3_hour = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.basic_a3_time1 = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.basic_a3_money1 = new System.Windows.Forms.NumericUpDown();
            this.label59 = new System.Windows.Forms.Label();
            this.basic_a3_time2 = new System.Windows.Forms.NumericUpDown();
            this.label60 = new System.Windows.Forms.Label();
            this.basic_a3_money2 = new System.Windows.Forms.NumericUpDown();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.add_type1 = new System.Windows.Forms.RadioButton();
            this.add_type2 = new System.Windows.Forms.RadioButton();
            this.add_type3 = new System.Windows.Forms.RadioButton();
            this.label86 = new System.Windows.Forms.Label();
            this.add_time1 = new System.Windows.Forms.DateTimePicker();
            this.label85 = new System.Windows.Forms.Label();
            this.add_money1 = new System.Windows.Forms.NumericUpDown();
            this.label87 = new System.Windows.Forms.Label();
            this.add_time2 = new System.Windows.Forms.NumericUpDown();
            this.label88 = new System.Windows.Forms.Label();
            this.add_money2 = new System.Windows.Forms.NumericUpDown();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.limit_type1 = new System.Windows.Forms.RadioButton();
            this.limit_type2 = new System.Windows.Forms.RadioButton();
            this.limit_type3 = new System.Windows.Forms.RadioButton();
            this.limit_type4 = new System.Windows.Forms.RadioButton();
            this.label97 = new System.Windows.Forms.Label();
            this.limit_time1 = new System.Windows.Forms.NumericUpDown();
            this.label98 = new System.Windows.Forms.Label();
            this.limit_money1 = new System.Windows.Forms.NumericUpDown();
            this.label95 = new System.Windows.Forms.Label();
            this.limit_money2 = new System.Windows.Forms.NumericUpDown();
            this.label96 = new System.Windows.Forms.Label();
            this.limit_money3 = new System.Windows.Forms.NumericUpDown();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.basic_freetime_everyday = new System.Windows.Forms.CheckBox();
            this.label93 = new System.Windows.Forms.Label();
            this.limit_twoday = new System.Windows.Forms.NumericUpDown();
            this.label94 = new System.Windows.Forms.Label();
            this.limit_month = new System.Windows.Forms.NumericUpDown();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label91 = new System.Windows.Forms.Label();
            this.basic_2_time = new System.Windows.Forms.NumericUpDown();
            this.label92 = new System.Windows.Forms.Label();
            this.basic_2_money = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.add_2_type1 = new System.Windows.Forms.RadioButton();
            this.add_2_type2 = new System.Windows.Forms.RadioButton();
            this.add_2_type3 = new System.Windows.Forms.RadioButton();
            this.add_2_type4 = new System.Windows.Forms.RadioButton();
            this.label90 = new System.Windows.Forms.Label();
            this.add_2_time1 = new System.Windows.Forms.DateTimePicker();
            this.label89 = new System.Windows.Forms.Label();
            this.add_2_money1 = new System.Windows.Forms.NumericUpDown();
            this.label99 = new System.Windows.Forms.Label();
            this.add_2_time2 = new System.Windows.Forms.NumericUpDown();
            this.label102 = new System.Windows.Forms.Label();
            this.add_2_money2 = new System.Windows.Forms.NumericUpDown();
            this.label46 = new System.Windows.Forms.Label();
            this.add_2_time3 = new System.Windows.Forms.NumericUpDown();
            this.label45 = new System.Windows.Forms.Label();
            this.add_2_money3 = new System.Windows.Forms.NumericUpDown();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.basic_2_MaxMoney = new System.Windows.Forms.NumericUpDown();
            this.basic_2_JieTi2 = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.basic_2_JieTi2_Time = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.basic_2_JieTi2_Money = new System.Windows.Forms.NumericUpDown();
            this.basic_2_JieTi3 = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.basic_2_JieTi3_Time = new System.Windows.Forms.NumericUpDown();
            this.label48 = new System.Windows.Forms.Label();
            this.basic_2_JieTi3_Money = new System.Windows.Forms.NumericUpDown();
            this.basic_2_JieTi4 = new System.Windows.Forms.CheckBox();
            this.label53 = new System.Windows.Forms.Label();
            this.basic_2_JieTi4_Time = new System.Windows.Forms.NumericUpDown();
            this.label54 = new System.Windows.Forms.Label();
            this.basic_2_JieTi4_Money = new System.Windows.Forms.NumericUpDown();
            this.basic_2_JieTi5 = new System.Windows.Forms.CheckBox();
            this.label113 = new System.Windows.Forms.Label();
            this.basic_2_JieTi5_Time = new System.Windows.Forms.NumericUpDown();
            this.label114 = new System.Windows.Forms.Label();
            this.basic_2_JieTi5_Money = new System.Windows.Forms.NumericUpDown();
            this.basic_2_JieTi6 = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.basic_2_JieTi6_Time = new System.Windows.Forms.NumericUpDown();
            this.label108 = new System.Windows.Forms.Label();
            this.basic_2_JieTi6_Money = new System.Windows.Forms.NumericUpDown();
            this.basic_2_JieTi_Add = new System.Windows.Forms.CheckBox();
            this.label109 = new System.Windows.Forms.Label();
            this.basic_2_JieTi_Add_Time = new System.Windows.Forms.NumericUpDown();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.basic_3_type1 = new System.Windows.Forms.RadioButton();
            this.basic_3_type2 = new System.Windows.Forms.RadioButton();
            this.label110 = new System.Windows.Forms.Label();
            this.basic_3_time = new System.Windows.Forms.NumericUpDown();
            this.label107 = new System.Windows.Forms.Label();
            this.basic_3_money = new System.Windows.Forms.NumericUpDown();
            this.label105 = new System.Windows.Forms.Label();
            this.add_3_money = new System.Windows.Forms.NumericUpDown();
            this.label106 = new System.Windows.Forms.Label();
            this.add_3_money2 = new System.Windows.Forms.NumericUpDown();
            this.label126 = new System.Windows.Forms.Label();
            this.add_3_time2 = new System.Windows.Forms.ComboBox();
            this.basic_3_freeCurrDay = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label127 = new System.Windows.Forms.Label();
            this.day_4_beginTime = new System.Windows.Forms.DateTimePicker();
            this.label128 = new System.Windows.Forms.Label();
            this.day_4_endTime = new System.Windows.Forms.DateTimePicker();
            this.label129 = new System.Windows.Forms.Label();
            this.day_4_time3 = new System.Windows.Forms.NumericUpDown();
            this.label119 = new System.Windows.Forms.Label();
            this.day_4_money3 = new System.Windows.Forms.NumericUpDown();
            this.label120 = new System.Windows.Forms.Label();
            this.comboBox_day_4_Type = new System.Windows.Forms.ComboBox();
            this.tabControl_day_4_Type = new System.Windows.Forms.TabControl();
            this.tabPage_day_4_Type1 = new System.Windows.Forms.TabPage();
            this.label121 = new System.Windows.Forms.Label();
            this.day_4_time1 = new System.Windows.Forms.NumericUpDown();
            this.label118 = new System.Windows.Forms.Label();
            this.day_4_money1 = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.day_4_time2 = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.day_4_money2 = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.day_4_time31 = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.day_4_time32 = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.day_4_money33 = new System.Windows.Forms.NumericUpDown();
            this.tabPage_day_4_Type2 = new System.Windows.Forms.TabPage();
            this.label35 = new System.Windows.Forms.Label();
            this.day_4_moneyByCount = new System.Windows.Forms.NumericUpDown();
            this.tabPage_day_4_Type3 = new System.Windows.Forms.TabPage();
            this.label36 = new System.Windows.Forms.Label();
            this.day_4_a3_hour = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.day_4_a3_time1 = new System.Windows.Forms.NumericUpDown();
            this.label103 = new System.Windows.Forms.Label();
            this.day_4_a3_money1 = new System.Windows.Forms.NumericUpDown();
            this.label104 = new System.Windows.Forms.Label();
            this.day_4_a3_time2 = new System.Windows.Forms.NumericUpDown();
            this.label138 = new System.Windows.Forms.Label();
            this.day_4_a3_money2 = new System.Windows.Forms.NumericUpDown();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label139 = new System.Windows.Forms.Label();
            this.night_4_beginTime = new System.Windows.Forms.DateTimePicker();
            this.label130 = new System.Windows.Forms.Label();
            this.night_4_endTime = new System.Windows.Forms.DateTimePicker();
            this.label131 = new System.Windows.Forms.Label();
            this.night_4_time3 = new System.Windows.Forms.NumericUpDown();
            this.label132 = new System.Windows.Forms.Label();
            this.night_4_money3 = new System.Windows.Forms.NumericUpDown();
            this.label133 = new System.Windows.Forms.Label();
            this.comboBox_night_4_Type = new System.Windows.Forms.ComboBox();
            this.tabControl_night_4_Type = new System.Windows.Forms.TabControl();
            this.tabPage_night_4_Type1 = new System.Windows.Forms.TabPage();
            this.label134 = new System.Windows.Forms.Label();
            this.night_4_time1 = new System.Windows.Forms.NumericUpDown();
            this.label135 = new System.Windows.Forms.Label();
            this.night_4_money1 = new System.Windows.Forms.NumericUpDown();
            this.label136 = new System.Windows.Forms.Label();
            this.night_4_time2 = new System.Windows.Forms.NumericUpDown();
            this.label137 = new System.Windows.Forms.Label();
            this.night_4_money2 = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.night_4_time31 = new System.Windows.Forms.NumericUpDown();
            this.label122 = new System.Windows.Forms.Label();
            this.night_4_time32 = new System.Windows.Forms.NumericUpDown();
            this.label123 = new System.Windows.Forms.Label();
            this.night_4_money33 = new System.Windows.Forms.NumericUpDown();
            this.tabPage_night_4_Type2 = new System.Windows.Forms.TabPage();
            this.label124 = new System.Windows.Forms.Label();
            this.night_4_moneyByCount = new System.Windows.Forms.NumericUpDown();
            this.tabPage_night_4_Type3 = new System.Windows.Forms.TabPage();
            this.label49 = new System.Windows.Forms.Label();
            this.night_4_a3_hour = new System.Windows.Forms.NumericUpDown();
            this.label50 = new System.Windows.Forms.Label();
            this.night_4_a3_time1 = new System.Windows.Forms.NumericUpDown();
            this.label51 = new System.Windows.Forms.Label();
            this.night_4_a3_money1 = new System.Windows.Forms.NumericUpDown();
            this.label52 = new System.Windows.Forms.Label();
            this.night_4_a3_time2 = new System.Windows.Forms.NumericUpDown();
            this.label55 = new System.Windows.Forms.Label();
            this.night_4_a3_money2 = new System.Windows.Forms.NumericUpDown();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.limit_4_type1 = new System.Windows.Forms.RadioButton();
            this.limit_4_type2 = new System.Windows.Forms.RadioButton();
            this.label56 = new System.Windows.Forms.Label();
            this.limit_4_money = new System.Windows.Forms.NumericUpDown();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.add_4_type1 = new System.Windows.Forms.RadioButton();
            this.add_4_type2 = new System.Windows.Forms.RadioButton();
            this.add_4_type3 = new System.Windows.Forms.RadioButton();
            this.label57 = new System.Windows.Forms.Label();
            this.add_4_hour1 = new System.Windows.Forms.NumericUpDown();
            this.label58 = new System.Windows.Forms.Label();
            this.add_4_hour1to2_Money = new System.Windows.Forms.NumericUpDown();
            this.label100 = new System.Windows.Forms.Label();
            this.add_4_hour2 = new System.Windows.Forms.NumericUpDown();
            this.label101 = new System.Windows.Forms.Label();
            this.add_4_hour3 = new System.Windows.Forms.NumericUpDown();
            this.label140 = new System.Windows.Forms.Label();
            this.add_4_hour3_Money = new System.Windows.Forms.NumericUpDown();
            this.label141 = new System.Windows.Forms.Label();
            this.add_4_hour4_0ToMoney = new System.Windows.Forms.NumericUpDown();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.discount_4_type_open = new System.Windows.Forms.CheckBox();
            this.discount_4_type1 = new System.Windows.Forms.RadioButton();
            this.discount_4_type2 = new System.Windows.Forms.RadioButton();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.chargeWay0 = new System.Windows.Forms.RadioButton();
            this.chargeWay1 = new System.Windows.Forms.RadioButton();
            this.limit_4_maxMoneyByDayOrNight = new System.Windows.Forms.CheckBox();
            this.limit_4_maxMoneyNoOpen = new System.Windows.Forms.CheckBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.chargeTimeMode0 = new System.Windows.Forms.RadioButton();
            this.chargeTimeMode1 = new System.Windows.Forms.RadioButton();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.label142 = new System.Windows.Forms.Label();
            this.day_4_ToMaxTime = new System.Windows.Forms.NumericUpDown();
            this.day_4_DayToNight = new System.Windows.Forms.CheckBox();
            this.day_4_NightToDay = new System.Windows.Forms.CheckBox();
            this.day_4_KuaDuanOnlyFirstMoney = new System.Windows.Forms.CheckBox();
            this.day_4_DayInParkAlways = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.day_4_TwoTimeChargeMode = new System.Windows.Forms.CheckBox();
            this.label143 = new System.Windows.Forms.Label();
            this.day_4_TwoTimeChargeModeByTime = new System.Windows.Forms.NumericUpDown();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label145 = new System.Windows.Forms.Label();
            this.basic_5_freeTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.add_5_type1 = new System.Windows.Forms.RadioButton();
            this.add_5_type2 = new System.Windows.Forms.RadioButton();
            this.label146 = new System.Windows.Forms.Label();
            this.add_5_time = new System.Windows.Forms.NumericUpDown();
            this.label147 = new System.Windows.Forms.Label();
            this.add_5_money = new System.Windows.Forms.NumericUpDown();
            this.label144 = new System.Windows.Forms.Label();
            this.numeric_basic_5_maxMoney = new System.Windows.Forms.NumericUpDown();
            this.checkBox_basic_5_addMoney = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label148 = new System.Windows.Forms.Label();
            this.textBox_fileUrl = new System.Windows.Forms.TextBox();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label61 = new System.Windows.Forms.Label();
            this.basic_5_money1 = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label62 = new System.Windows.Forms.Label();
            this.basic_5_money2 = new System.Windows.Forms.NumericUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label63 = new System.Windows.Forms.Label();
            this.basic_5_money3 = new System.Windows.Forms.NumericUpDown();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label64 = new System.Windows.Forms.Label();
            this.basic_5_money4 = new System.Windows.Forms.NumericUpDown();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.basic_5_money5 = new System.Windows.Forms.NumericUpDown();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label66 = new System.Windows.Forms.Label();
            this.basic_5_money6 = new System.Windows.Forms.NumericUpDown();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label67 = new System.Windows.Forms.Label();
            this.basic_5_money7 = new System.Windows.Forms.NumericUpDown();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label68 = new System.Windows.Forms.Label();
            this.basic_5_money8 = new System.Windows.Forms.NumericUpDown();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label69 = new System.Windows.Forms.Label();
            this.basic_5_money9 = new System.Windows.Forms.NumericUpDown();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label70 = new System.Windows.Forms.Label();
            this.basic_5_money10 = new System.Windows.Forms.NumericUpDown();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label71 = new System.Windows.Forms.Label();
            this.basic_5_money11 = new System.Windows.Forms.NumericUpDown();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label72 = new System.Windows.Forms.Label();
            this.basic_5_money12 = new System.Windows.Forms.NumericUpDown();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label73 = new System.Windows.Forms.Label();
            this.basic_5_money13 = new System.Windows.Forms.NumericUpDown();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label74 = new System.Windows.Forms.Label();
            this.basic_5_money14 = new System.Windows.Forms.NumericUpDown();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label75 = new System.Windows.Forms.Label();
            this.basic_5_money15 = new System.Windows.Forms.NumericUpDown();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label76 = new System.Windows.Forms.Label();
            this.basic_5_money16 = new System.Windows.Forms.NumericUpDown();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label77 = new System.Windows.Forms.Label();
            this.basic_5_money17 = new System.Windows.Forms.NumericUpDown();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label78 = new System.Windows.Forms.Label();
            this.basic_5_money18 = new System.Windows.Forms.NumericUpDown();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label79 = new System.Windows.Forms.Label();
            this.basic_5_money19 = new System.Windows.Forms.NumericUpDown();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label80 = new System.Windows.Forms.Label();
            this.basic_5_money20 = new System.Windows.Forms.NumericUpDown();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label81 = new System.Windows.Forms.Label();
            this.basic_5_money21 = new System.Windows.Forms.NumericUpDown();
            this.panel22 = new System.Windows.Forms.Panel();
            this.label82 = new System.Windows.Forms.Label();
            this.basic_5_money22 = new System.Windows.Forms.NumericUpDown();
            this.panel23 = new System.Windows.Forms.Panel();
            this.label83 = new System.Windows.Forms.Label();
            this.basic_5_money23 = new System.Windows.Forms.NumericUpDown();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label84 = new System.Windows.Forms.Label();
            this.basic_5_money24 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.basic_freetime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_money1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_time2_parkHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_time3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_money3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_money1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_money1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_money1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_money3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_twoday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_month)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_money1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_time3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_money3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_MaxMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi2_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi2_Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi3_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi3_Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi4_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi4_Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi5_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi5_Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi6_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi6_Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi_Add_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_3_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_3_money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_3_money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_3_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_money3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_money1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_money33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_moneyByCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_money1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_money3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_money1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_money33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_moneyByCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_money1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_money2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_4_money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour1to2_Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour3_Money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour4_0ToMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_ToMaxTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_TwoTimeChargeModeByTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_5_freeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_5_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_5_money)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_basic_5_maxMoney)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_save
            // 
            this.btn_save.Name = "btn_save";
            this.btn_save.Text = "保存";
            this.btn_save.Location = new System.Drawing.Point(8, 8);
            this.btn_save.Size = new System.Drawing.Size(100, 34);
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Location = new System.Drawing.Point(120, 8);
            this.btn_cancel.Size = new System.Drawing.Size(100, 34);
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn1
            // 
            this.btn1.Name = "btn1";
            this.btn1.Text = "试算";
            this.btn1.Location = new System.Drawing.Point(232, 8);
            this.btn1.Size = new System.Drawing.Size(100, 34);
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "多天收费设置";
            this.linkLabel1.Location = new System.Drawing.Point(344, 8);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Size = new System.Drawing.Size(1100, 50);
            this.panel_bottom.Controls.Add(this.btn_save);
            this.panel_bottom.Controls.Add(this.btn_cancel);
            this.panel_bottom.Controls.Add(this.btn1);
            this.panel_bottom.Controls.Add(this.linkLabel1);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "标准名称";
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.AutoSize = true;
            // 
            // textBox1
            // 
            this.textBox1.Name = "textBox1";
            this.textBox1.Location = new System.Drawing.Point(72, 8);
            this.textBox1.Size = new System.Drawing.Size(150, 25);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "车辆类型";
            this.label3.Location = new System.Drawing.Point(234, 11);
            this.label3.AutoSize = true;
            // 
            // comboBox_plateType
            // 
            this.comboBox_plateType.Name = "comboBox_plateType";
            this.comboBox_plateType.Location = new System.Drawing.Point(298, 8);
            this.comboBox_plateType.Size = new System.Drawing.Size(150, 25);
            this.comboBox_plateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "收费类型";
            this.label2.Location = new System.Drawing.Point(460, 11);
            this.label2.AutoSize = true;
            // 
            // comboBox_chargeType
            // 
            this.comboBox_chargeType.Name = "comboBox_chargeType";
            this.comboBox_chargeType.Location = new System.Drawing.Point(524, 8);
            this.comboBox_chargeType.Size = new System.Drawing.Size(150, 25);
            this.comboBox_chargeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_chargeType.SelectedIndexChanged += new System.EventHandler(this.comboBox_chargeType_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Text = "快捷键";
            this.label19.Location = new System.Drawing.Point(686, 11);
            this.label19.AutoSize = true;
            // 
            // shortcut
            // 
            this.shortcut.Name = "shortcut";
            this.shortcut.Location = new System.Drawing.Point(737, 8);
            this.shortcut.Size = new System.Drawing.Size(150, 25);
            this.shortcut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // checkBox_IsFreeDiscount
            // 
            this.checkBox_IsFreeDiscount.Name = "checkBox_IsFreeDiscount";
            this.checkBox_IsFreeDiscount.Text = "超出免费时长后扣除免费时长";
            this.checkBox_IsFreeDiscount.Location = new System.Drawing.Point(899, 8);
            this.checkBox_IsFreeDiscount.Size = new System.Drawing.Size(197, 24);
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Text = "计费模式";
            this.label20.Location = new System.Drawing.Point(8, 11);
            this.label20.AutoSize = true;
            // 
            // comboBox_basicMode
            // 
            this.comboBox_basicMode.Name = "comboBox_basicMode";
            this.comboBox_basicMode.Location = new System.Drawing.Point(72, 8);
            this.comboBox_basicMode.Size = new System.Drawing.Size(150, 25);
            this.comboBox_basicMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_basicMode.Items.AddRange(new object[] { "分段计费", "按时计费" });
            this.comboBox_basicMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_basicMode_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Text = "basic_freetime";
            this.label21.Location = new System.Drawing.Point(234, 11);
            this.label21.AutoSize = true;
            // 
            // basic_freetime
            // 
            this.basic_freetime.Name = "basic_freetime";
            this.basic_freetime.Location = new System.Drawing.Point(344, 8);
            this.basic_freetime.Size = new System.Drawing.Size(100, 25);
            this.basic_freetime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Text = "basic_time1";
            this.label22.Location = new System.Drawing.Point(8, 11);
            this.label22.AutoSize = true;
            // 
            // basic_time1
            // 
            this.basic_time1.Name = "basic_time1";
            this.basic_time1.Location = new System.Drawing.Point(97, 8);
            this.basic_time1.Size = new System.Drawing.Size(100, 25);
            this.basic_time1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Text = "basic_money1";
            this.label23.Location = new System.Drawing.Point(209, 11);
            this.label23.AutoSize = true;
            // 
            // basic_money1
            // 
            this.basic_money1.Name = "basic_money1";
            this.basic_money1.Location = new System.Drawing.Point(305, 8);
            this.basic_money1.Size = new System.Drawing.Size(100, 25);
            this.basic_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_money1.DecimalPlaces = 2;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Text = "basic_time2";
            this.label24.Location = new System.Drawing.Point(417, 11);
            this.label24.AutoSize = true;
            // 
            // basic_time2
            // 
            this.basic_time2.Name = "basic_time2";
            this.basic_time2.Location = new System.Drawing.Point(506, 8);
            this.basic_time2.Size = new System.Drawing.Size(100, 25);
            this.basic_time2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Text = "basic_money2";
            this.label26.Location = new System.Drawing.Point(618, 11);
            this.label26.AutoSize = true;
            // 
            // basic_money2
            // 
            this.basic_money2.Name = "basic_money2";
            this.basic_money2.Location = new System.Drawing.Point(714, 8);
            this.basic_money2.Size = new System.Drawing.Size(100, 25);
            this.basic_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_money2.DecimalPlaces = 2;
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.Text = "basic_time2_parkHour";
            this.label25.Location = new System.Drawing.Point(8, 44);
            this.label25.AutoSize = true;
            // 
            // basic_time2_parkHour
            // 
            this.basic_time2_parkHour.Name = "basic_time2_parkHour";
            this.basic_time2_parkHour.Location = new System.Drawing.Point(160, 41);
            this.basic_time2_parkHour.Size = new System.Drawing.Size(100, 25);
            this.basic_time2_parkHour.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label27
            // 
            this.label27.Name = "label27";
            this.label27.Text = "basic_time3";
            this.label27.Location = new System.Drawing.Point(272, 44);
            this.label27.AutoSize = true;
            // 
            // basic_time3
            // 
            this.basic_time3.Name = "basic_time3";
            this.basic_time3.Location = new System.Drawing.Point(361, 41);
            this.basic_time3.Size = new System.Drawing.Size(100, 25);
            this.basic_time3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Text = "basic_money3";
            this.label28.Location = new System.Drawing.Point(473, 44);
            this.label28.AutoSize = true;
            // 
            // basic_money3
            // 
            this.basic_money3.Name = "basic_money3";
            this.basic_money3.Location = new System.Drawing.Point(569, 41);
            this.basic_money3.Size = new System.Drawing.Size(100, 25);
            this.basic_money3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_money3.DecimalPlaces = 2;
            // 
            // checkBox_over0ToFirstCharge
            // 
            this.checkBox_over0ToFirstCharge.Name = "checkBox_over0ToFirstCharge";
            this.checkBox_over0ToFirstCharge.Text = "checkBox_over0ToFirstCharge";
            this.checkBox_over0ToFirstCharge.Location = new System.Drawing.Point(8, 20);
            this.checkBox_over0ToFirstCharge.Size = new System.Drawing.Size(217, 24);
            // 
            // hour24_type1
            // 
            this.hour24_type1.Name = "hour24_type1";
            this.hour24_type1.Text = "hour24_type1";
            this.hour24_type1.Location = new System.Drawing.Point(237, 20);
            this.hour24_type1.Size = new System.Drawing.Size(112, 24);
            // 
            // hour24_type2
            // 
            this.hour24_type2.Name = "hour24_type2";
            this.hour24_type2.Text = "hour24_type2";
            this.hour24_type2.Location = new System.Drawing.Point(361, 20);
            this.hour24_type2.Size = new System.Drawing.Size(112, 24);
            // 
            // groupBox16
            // 
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Text = "其他";
            this.groupBox16.Location = new System.Drawing.Point(8, 74);
            this.groupBox16.Size = new System.Drawing.Size(996, 54);
            this.groupBox16.Controls.Add(this.checkBox_over0ToFirstCharge);
            this.groupBox16.Controls.Add(this.hour24_type1);
            this.groupBox16.Controls.Add(this.hour24_type2);
            // 
            // tabPage_basic1
            // 
            this.tabPage_basic1.Name = "tabPage_basic1";
            this.tabPage_basic1.Text = "分段计费";
            this.tabPage_basic1.Controls.Add(this.label22);
            this.tabPage_basic1.Controls.Add(this.basic_time1);
            this.tabPage_basic1.Controls.Add(this.label23);
            this.tabPage_basic1.Controls.Add(this.basic_money1);
            this.tabPage_basic1.Controls.Add(this.label24);
            this.tabPage_basic1.Controls.Add(this.basic_time2);
            this.tabPage_basic1.Controls.Add(this.label26);
            this.tabPage_basic1.Controls.Add(this.basic_money2);
            this.tabPage_basic1.Controls.Add(this.label25);
            this.tabPage_basic1.Controls.Add(this.basic_time2_parkHour);
            this.tabPage_basic1.Controls.Add(this.label27);
            this.tabPage_basic1.Controls.Add(this.basic_time3);
            this.tabPage_basic1.Controls.Add(this.label28);
            this.tabPage_basic1.Controls.Add(this.basic_money3);
            this.tabPage_basic1.Controls.Add(this.groupBox16);
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Text = "basic_a3_hour";
            this.label29.Location = new System.Drawing.Point(8, 11);
            this.label29.AutoSize = true;
            // 
            // basic_a3_hour
            // 
            this.basic_a3_hour.Name = "basic_a3_hour";
            this.basic_a3_hour.Location = new System.Drawing.Point(111, 8);
            this.basic_a3_hour.Size = new System.Drawing.Size(100, 25);
            this.basic_a3_hour.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label30
            // 
            this.label30.Name = "label30";
            this.label30.Text = "basic_a3_time1";
            this.label30.Location = new System.Drawing.Point(223, 11);
            this.label30.AutoSize = true;
            // 
            // basic_a3_time1
            // 
            this.basic_a3_time1.Name = "basic_a3_time1";
            this.basic_a3_time1.Location = new System.Drawing.Point(333, 8);
            this.basic_a3_time1.Size = new System.Drawing.Size(100, 25);
            this.basic_a3_time1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Text = "basic_a3_money1";
            this.label32.Location = new System.Drawing.Point(445, 11);
            this.label32.AutoSize = true;
            // 
            // basic_a3_money1
            // 
            this.basic_a3_money1.Name = "basic_a3_money1";
            this.basic_a3_money1.Location = new System.Drawing.Point(562, 8);
            this.basic_a3_money1.Size = new System.Drawing.Size(100, 25);
            this.basic_a3_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_a3_money1.DecimalPlaces = 2;
            // 
            // label59
            // 
            this.label59.Name = "label59";
            this.label59.Text = "basic_a3_time2";
            this.label59.Location = new System.Drawing.Point(674, 11);
            this.label59.AutoSize = true;
            // 
            // basic_a3_time2
            // 
            this.basic_a3_time2.Name = "basic_a3_time2";
            this.basic_a3_time2.Location = new System.Drawing.Point(784, 8);
            this.basic_a3_time2.Size = new System.Drawing.Size(100, 25);
            this.basic_a3_time2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label60
            // 
            this.label60.Name = "label60";
            this.label60.Text = "basic_a3_money2";
            this.label60.Location = new System.Drawing.Point(8, 44);
            this.label60.AutoSize = true;
            // 
            // basic_a3_money2
            // 
            this.basic_a3_money2.Name = "basic_a3_money2";
            this.basic_a3_money2.Location = new System.Drawing.Point(125, 41);
            this.basic_a3_money2.Size = new System.Drawing.Size(100, 25);
            this.basic_a3_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_a3_money2.DecimalPlaces = 2;
            // 
            // tabPage_basic2
            // 
            this.tabPage_basic2.Name = "tabPage_basic2";
            this.tabPage_basic2.Text = "按时计费";
            this.tabPage_basic2.Controls.Add(this.label29);
            this.tabPage_basic2.Controls.Add(this.basic_a3_hour);
            this.tabPage_basic2.Controls.Add(this.label30);
            this.tabPage_basic2.Controls.Add(this.basic_a3_time1);
            this.tabPage_basic2.Controls.Add(this.label32);
            this.tabPage_basic2.Controls.Add(this.basic_a3_money1);
            this.tabPage_basic2.Controls.Add(this.label59);
            this.tabPage_basic2.Controls.Add(this.basic_a3_time2);
            this.tabPage_basic2.Controls.Add(this.label60);
            this.tabPage_basic2.Controls.Add(this.basic_a3_money2);
            // 
            // tabControl_basic
            // 
            this.tabControl_basic.Name = "tabControl_basic";
            this.tabControl_basic.Location = new System.Drawing.Point(8, 41);
            this.tabControl_basic.Size = new System.Drawing.Size(1020, 300);
            this.tabControl_basic.Controls.Add(this.tabPage_basic1);
            this.tabControl_basic.Controls.Add(this.tabPage_basic2);
            // 
            // tabPage16
            // 
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Text = "基本收费";
            this.tabPage16.Controls.Add(this.label20);
            this.tabPage16.Controls.Add(this.comboBox_basicMode);
            this.tabPage16.Controls.Add(this.label21);
            this.tabPage16.Controls.Add(this.basic_freetime);
            this.tabPage16.Controls.Add(this.tabControl_basic);
            // 
            // add_type1
            // 
            this.add_type1.Name = "add_type1";
            this.add_type1.Text = "add_type1";
            this.add_type1.Location = new System.Drawing.Point(8, 20);
            this.add_type1.Size = new System.Drawing.Size(91, 24);
            // 
            // add_type2
            // 
            this.add_type2.Name = "add_type2";
            this.add_type2.Text = "add_type2";
            this.add_type2.Location = new System.Drawing.Point(111, 20);
            this.add_type2.Size = new System.Drawing.Size(91, 24);
            // 
            // add_type3
            // 
            this.add_type3.Name = "add_type3";
            this.add_type3.Text = "add_type3";
            this.add_type3.Location = new System.Drawing.Point(214, 20);
            this.add_type3.Size = new System.Drawing.Size(91, 24);
            // 
            // label86
            // 
            this.label86.Name = "label86";
            this.label86.Text = "add_time1";
            this.label86.Location = new System.Drawing.Point(317, 23);
            this.label86.AutoSize = true;
            // 
            // add_time1
            // 
            this.add_time1.Name = "add_time1";
            this.add_time1.Location = new System.Drawing.Point(392, 20);
            this.add_time1.Size = new System.Drawing.Size(150, 25);
            this.add_time1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.add_time1.CustomFormat = "HH:mm:ss";
            this.add_time1.ShowUpDown = true;
            // 
            // label85
            // 
            this.label85.Name = "label85";
            this.label85.Text = "add_money1";
            this.label85.Location = new System.Drawing.Point(554, 23);
            this.label85.AutoSize = true;
            // 
            // add_money1
            // 
            this.add_money1.Name = "add_money1";
            this.add_money1.Location = new System.Drawing.Point(636, 20);
            this.add_money1.Size = new System.Drawing.Size(100, 25);
            this.add_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_money1.DecimalPlaces = 2;
            // 
            // label87
            // 
            this.label87.Name = "label87";
            this.label87.Text = "add_time2";
            this.label87.Location = new System.Drawing.Point(748, 23);
            this.label87.AutoSize = true;
            // 
            // add_time2
            // 
            this.add_time2.Name = "add_time2";
            this.add_time2.Location = new System.Drawing.Point(823, 20);
            this.add_time2.Size = new System.Drawing.Size(100, 25);
            this.add_time2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label88
            // 
            this.label88.Name = "label88";
            this.label88.Text = "add_money2";
            this.label88.Location = new System.Drawing.Point(8, 56);
            this.label88.AutoSize = true;
            // 
            // add_money2
            // 
            this.add_money2.Name = "add_money2";
            this.add_money2.Location = new System.Drawing.Point(90, 53);
            this.add_money2.Size = new System.Drawing.Size(100, 25);
            this.add_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_money2.DecimalPlaces = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Size = new System.Drawing.Size(996, 88);
            this.groupBox2.Controls.Add(this.add_type1);
            this.groupBox2.Controls.Add(this.add_type2);
            this.groupBox2.Controls.Add(this.add_type3);
            this.groupBox2.Controls.Add(this.label86);
            this.groupBox2.Controls.Add(this.add_time1);
            this.groupBox2.Controls.Add(this.label85);
            this.groupBox2.Controls.Add(this.add_money1);
            this.groupBox2.Controls.Add(this.label87);
            this.groupBox2.Controls.Add(this.add_time2);
            this.groupBox2.Controls.Add(this.label88);
            this.groupBox2.Controls.Add(this.add_money2);
            // 
            // tabPage9
            // 
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "附加收费";
            this.tabPage9.Controls.Add(this.groupBox2);
            // 
            // limit_type1
            // 
            this.limit_type1.Name = "limit_type1";
            this.limit_type1.Text = "limit_type1";
            this.limit_type1.Location = new System.Drawing.Point(8, 20);
            this.limit_type1.Size = new System.Drawing.Size(105, 24);
            // 
            // limit_type2
            // 
            this.limit_type2.Name = "limit_type2";
            this.limit_type2.Text = "limit_type2";
            this.limit_type2.Location = new System.Drawing.Point(125, 20);
            this.limit_type2.Size = new System.Drawing.Size(105, 24);
            // 
            // limit_type3
            // 
            this.limit_type3.Name = "limit_type3";
            this.limit_type3.Text = "limit_type3";
            this.limit_type3.Location = new System.Drawing.Point(242, 20);
            this.limit_type3.Size = new System.Drawing.Size(105, 24);
            // 
            // limit_type4
            // 
            this.limit_type4.Name = "limit_type4";
            this.limit_type4.Text = "limit_type4";
            this.limit_type4.Location = new System.Drawing.Point(359, 20);
            this.limit_type4.Size = new System.Drawing.Size(105, 24);
            // 
            // label97
            // 
            this.label97.Name = "label97";
            this.label97.Text = "limit_time1";
            this.label97.Location = new System.Drawing.Point(476, 23);
            this.label97.AutoSize = true;
            // 
            // limit_time1
            // 
            this.limit_time1.Name = "limit_time1";
            this.limit_time1.Location = new System.Drawing.Point(565, 20);
            this.limit_time1.Size = new System.Drawing.Size(100, 25);
            this.limit_time1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label98
            // 
            this.label98.Name = "label98";
            this.label98.Text = "limit_money1";
            this.label98.Location = new System.Drawing.Point(677, 23);
            this.label98.AutoSize = true;
            // 
            // limit_money1
            // 
            this.limit_money1.Name = "limit_money1";
            this.limit_money1.Location = new System.Drawing.Point(773, 20);
            this.limit_money1.Size = new System.Drawing.Size(100, 25);
            this.limit_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.limit_money1.DecimalPlaces = 2;
            // 
            // label95
            // 
            this.label95.Name = "label95";
            this.label95.Text = "limit_money2";
            this.label95.Location = new System.Drawing.Point(8, 56);
            this.label95.AutoSize = true;
            // 
            // limit_money2
            // 
            this.limit_money2.Name = "limit_money2";
            this.limit_money2.Location = new System.Drawing.Point(104, 53);
            this.limit_money2.Size = new System.Drawing.Size(100, 25);
            this.limit_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.limit_money2.DecimalPlaces = 2;
            // 
            // label96
            // 
            this.label96.Name = "label96";
            this.label96.Text = "limit_money3";
            this.label96.Location = new System.Drawing.Point(216, 56);
            this.label96.AutoSize = true;
            // 
            // limit_money3
            // 
            this.limit_money3.Name = "limit_money3";
            this.limit_money3.Location = new System.Drawing.Point(312, 53);
            this.limit_money3.Size = new System.Drawing.Size(100, 25);
            this.limit_money3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.limit_money3.DecimalPlaces = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Location = new System.Drawing.Point(8, 8);
            this.groupBox3.Size = new System.Drawing.Size(996, 88);
            this.groupBox3.Controls.Add(this.limit_type1);
            this.groupBox3.Controls.Add(this.limit_type2);
            this.groupBox3.Controls.Add(this.limit_type3);
            this.groupBox3.Controls.Add(this.limit_type4);
            this.groupBox3.Controls.Add(this.label97);
            this.groupBox3.Controls.Add(this.limit_time1);
            this.groupBox3.Controls.Add(this.label98);
            this.groupBox3.Controls.Add(this.limit_money1);
            this.groupBox3.Controls.Add(this.label95);
            this.groupBox3.Controls.Add(this.limit_money2);
            this.groupBox3.Controls.Add(this.label96);
            this.groupBox3.Controls.Add(this.limit_money3);
            // 
            // tabPage10
            // 
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Text = "限额";
            this.tabPage10.Controls.Add(this.groupBox3);
            // 
            // basic_freetime_everyday
            // 
            this.basic_freetime_everyday.Name = "basic_freetime_everyday";
            this.basic_freetime_everyday.Text = "basic_freetime_everyday";
            this.basic_freetime_everyday.Location = new System.Drawing.Point(8, 8);
            this.basic_freetime_everyday.Size = new System.Drawing.Size(189, 24);
            // 
            // label93
            // 
            this.label93.Name = "label93";
            this.label93.Text = "limit_twoday";
            this.label93.Location = new System.Drawing.Point(209, 11);
            this.label93.AutoSize = true;
            // 
            // limit_twoday
            // 
            this.limit_twoday.Name = "limit_twoday";
            this.limit_twoday.Location = new System.Drawing.Point(305, 8);
            this.limit_twoday.Size = new System.Drawing.Size(100, 25);
            this.limit_twoday.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label94
            // 
            this.label94.Name = "label94";
            this.label94.Text = "limit_month";
            this.label94.Location = new System.Drawing.Point(417, 11);
            this.label94.AutoSize = true;
            // 
            // limit_month
            // 
            this.limit_month.Name = "limit_month";
            this.limit_month.Location = new System.Drawing.Point(506, 8);
            this.limit_month.Size = new System.Drawing.Size(100, 25);
            this.limit_month.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // tabPage13
            // 
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Text = "其他";
            this.tabPage13.Controls.Add(this.basic_freetime_everyday);
            this.tabPage13.Controls.Add(this.label93);
            this.tabPage13.Controls.Add(this.limit_twoday);
            this.tabPage13.Controls.Add(this.label94);
            this.tabPage13.Controls.Add(this.limit_month);
            // 
            // tabControl3
            // 
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.Location = new System.Drawing.Point(8, 8);
            this.tabControl3.Size = new System.Drawing.Size(1020, 360);
            this.tabControl3.Controls.Add(this.tabPage9);
            this.tabControl3.Controls.Add(this.tabPage10);
            this.tabControl3.Controls.Add(this.tabPage13);
            // 
            // tabPage17
            // 
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Text = "附加与限额";
            this.tabPage17.Controls.Add(this.tabControl3);
            // 
            // tabControl5
            // 
            this.tabControl5.Name = "tabControl5";
            this.tabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl5.Controls.Add(this.tabPage16);
            this.tabControl5.Controls.Add(this.tabPage17);
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "标准收费";
            this.tabPage1.Controls.Add(this.tabControl5);
            // 
            // label91
            // 
            this.label91.Name = "label91";
            this.label91.Text = "basic_2_time";
            this.label91.Location = new System.Drawing.Point(8, 23);
            this.label91.AutoSize = true;
            // 
            // basic_2_time
            // 
            this.basic_2_time.Name = "basic_2_time";
            this.basic_2_time.Location = new System.Drawing.Point(104, 20);
            this.basic_2_time.Size = new System.Drawing.Size(100, 25);
            this.basic_2_time.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label92
            // 
            this.label92.Name = "label92";
            this.label92.Text = "basic_2_money";
            this.label92.Location = new System.Drawing.Point(216, 23);
            this.label92.AutoSize = true;
            // 
            // basic_2_money
            // 
            this.basic_2_money.Name = "basic_2_money";
            this.basic_2_money.Location = new System.Drawing.Point(319, 20);
            this.basic_2_money.Size = new System.Drawing.Size(100, 25);
            this.basic_2_money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_2_money.DecimalPlaces = 2;
            // 
            // groupBox5
            // 
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Location = new System.Drawing.Point(8, 8);
            this.groupBox5.Size = new System.Drawing.Size(1056, 55);
            this.groupBox5.Controls.Add(this.label91);
            this.groupBox5.Controls.Add(this.basic_2_time);
            this.groupBox5.Controls.Add(this.label92);
            this.groupBox5.Controls.Add(this.basic_2_money);
            // 
            // add_2_type1
            // 
            this.add_2_type1.Name = "add_2_type1";
            this.add_2_type1.Text = "add_2_type1";
            this.add_2_type1.Location = new System.Drawing.Point(8, 20);
            this.add_2_type1.Size = new System.Drawing.Size(105, 24);
            // 
            // add_2_type2
            // 
            this.add_2_type2.Name = "add_2_type2";
            this.add_2_type2.Text = "add_2_type2";
            this.add_2_type2.Location = new System.Drawing.Point(125, 20);
            this.add_2_type2.Size = new System.Drawing.Size(105, 24);
            // 
            // add_2_type3
            // 
            this.add_2_type3.Name = "add_2_type3";
            this.add_2_type3.Text = "add_2_type3";
            this.add_2_type3.Location = new System.Drawing.Point(242, 20);
            this.add_2_type3.Size = new System.Drawing.Size(105, 24);
            // 
            // add_2_type4
            // 
            this.add_2_type4.Name = "add_2_type4";
            this.add_2_type4.Text = "add_2_type4";
            this.add_2_type4.Location = new System.Drawing.Point(359, 20);
            this.add_2_type4.Size = new System.Drawing.Size(105, 24);
            // 
            // label90
            // 
            this.label90.Name = "label90";
            this.label90.Text = "add_2_time1";
            this.label90.Location = new System.Drawing.Point(476, 23);
            this.label90.AutoSize = true;
            // 
            // add_2_time1
            // 
            this.add_2_time1.Name = "add_2_time1";
            this.add_2_time1.Location = new System.Drawing.Point(565, 20);
            this.add_2_time1.Size = new System.Drawing.Size(150, 25);
            this.add_2_time1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.add_2_time1.CustomFormat = "HH:mm:ss";
            this.add_2_time1.ShowUpDown = true;
            // 
            // label89
            // 
            this.label89.Name = "label89";
            this.label89.Text = "add_2_money1";
            this.label89.Location = new System.Drawing.Point(727, 23);
            this.label89.AutoSize = true;
            // 
            // add_2_money1
            // 
            this.add_2_money1.Name = "add_2_money1";
            this.add_2_money1.Location = new System.Drawing.Point(823, 20);
            this.add_2_money1.Size = new System.Drawing.Size(100, 25);
            this.add_2_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_2_money1.DecimalPlaces = 2;
            // 
            // label99
            // 
            this.label99.Name = "label99";
            this.label99.Text = "add_2_time2";
            this.label99.Location = new System.Drawing.Point(8, 56);
            this.label99.AutoSize = true;
            // 
            // add_2_time2
            // 
            this.add_2_time2.Name = "add_2_time2";
            this.add_2_time2.Location = new System.Drawing.Point(97, 53);
            this.add_2_time2.Size = new System.Drawing.Size(100, 25);
            this.add_2_time2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label102
            // 
            this.label102.Name = "label102";
            this.label102.Text = "add_2_money2";
            this.label102.Location = new System.Drawing.Point(209, 56);
            this.label102.AutoSize = true;
            // 
            // add_2_money2
            // 
            this.add_2_money2.Name = "add_2_money2";
            this.add_2_money2.Location = new System.Drawing.Point(305, 53);
            this.add_2_money2.Size = new System.Drawing.Size(100, 25);
            this.add_2_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_2_money2.DecimalPlaces = 2;
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Text = "add_2_time3";
            this.label46.Location = new System.Drawing.Point(417, 56);
            this.label46.AutoSize = true;
            // 
            // add_2_time3
            // 
            this.add_2_time3.Name = "add_2_time3";
            this.add_2_time3.Location = new System.Drawing.Point(506, 53);
            this.add_2_time3.Size = new System.Drawing.Size(100, 25);
            this.add_2_time3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.Text = "add_2_money3";
            this.label45.Location = new System.Drawing.Point(618, 56);
            this.label45.AutoSize = true;
            // 
            // add_2_money3
            // 
            this.add_2_money3.Name = "add_2_money3";
            this.add_2_money3.Location = new System.Drawing.Point(714, 53);
            this.add_2_money3.Size = new System.Drawing.Size(100, 25);
            this.add_2_money3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_2_money3.DecimalPlaces = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Location = new System.Drawing.Point(8, 71);
            this.groupBox4.Size = new System.Drawing.Size(1056, 88);
            this.groupBox4.Controls.Add(this.add_2_type1);
            this.groupBox4.Controls.Add(this.add_2_type2);
            this.groupBox4.Controls.Add(this.add_2_type3);
            this.groupBox4.Controls.Add(this.add_2_type4);
            this.groupBox4.Controls.Add(this.label90);
            this.groupBox4.Controls.Add(this.add_2_time1);
            this.groupBox4.Controls.Add(this.label89);
            this.groupBox4.Controls.Add(this.add_2_money1);
            this.groupBox4.Controls.Add(this.label99);
            this.groupBox4.Controls.Add(this.add_2_time2);
            this.groupBox4.Controls.Add(this.label102);
            this.groupBox4.Controls.Add(this.add_2_money2);
            this.groupBox4.Controls.Add(this.label46);
            this.groupBox4.Controls.Add(this.add_2_time3);
            this.groupBox4.Controls.Add(this.label45);
            this.groupBox4.Controls.Add(this.add_2_money3);
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Text = "basic_2_MaxMoney";
            this.label40.Location = new System.Drawing.Point(8, 23);
            this.label40.AutoSize = true;
            // 
            // basic_2_MaxMoney
            // 
            this.basic_2_MaxMoney.Name = "basic_2_MaxMoney";
            this.basic_2_MaxMoney.Location = new System.Drawing.Point(132, 20);
            this.basic_2_MaxMoney.Size = new System.Drawing.Size(100, 25);
            this.basic_2_MaxMoney.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_2_MaxMoney.DecimalPlaces = 2;
            // 
            // basic_2_JieTi2
            // 
            this.basic_2_JieTi2.Name = "basic_2_JieTi2";
            this.basic_2_JieTi2.Text = "basic_2_JieTi2";
            this.basic_2_JieTi2.Location = new System.Drawing.Point(8, 53);
            this.basic_2_JieTi2.Size = new System.Drawing.Size(126, 24);
            // 
            // label39
            // 
            this.label39.Name = "label39";
            this.label39.Text = "basic_2_JieTi2_Time";
            this.label39.Location = new System.Drawing.Point(146, 56);
            this.label39.AutoSize = true;
            // 
            // basic_2_JieTi2_Time
            // 
            this.basic_2_JieTi2_Time.Name = "basic_2_JieTi2_Time";
            this.basic_2_JieTi2_Time.Location = new System.Drawing.Point(291, 53);
            this.basic_2_JieTi2_Time.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi2_Time.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Text = "basic_2_JieTi2_Money";
            this.label33.Location = new System.Drawing.Point(403, 56);
            this.label33.AutoSize = true;
            // 
            // basic_2_JieTi2_Money
            // 
            this.basic_2_JieTi2_Money.Name = "basic_2_JieTi2_Money";
            this.basic_2_JieTi2_Money.Location = new System.Drawing.Point(555, 53);
            this.basic_2_JieTi2_Money.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi2_Money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_2_JieTi2_Money.DecimalPlaces = 2;
            // 
            // basic_2_JieTi3
            // 
            this.basic_2_JieTi3.Name = "basic_2_JieTi3";
            this.basic_2_JieTi3.Text = "basic_2_JieTi3";
            this.basic_2_JieTi3.Location = new System.Drawing.Point(8, 86);
            this.basic_2_JieTi3.Size = new System.Drawing.Size(126, 24);
            // 
            // label34
            // 
            this.label34.Name = "label34";
            this.label34.Text = "basic_2_JieTi3_Time";
            this.label34.Location = new System.Drawing.Point(146, 89);
            this.label34.AutoSize = true;
            // 
            // basic_2_JieTi3_Time
            // 
            this.basic_2_JieTi3_Time.Name = "basic_2_JieTi3_Time";
            this.basic_2_JieTi3_Time.Location = new System.Drawing.Point(291, 86);
            this.basic_2_JieTi3_Time.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi3_Time.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label48
            // 
            this.label48.Name = "label48";
            this.label48.Text = "basic_2_JieTi3_Money";
            this.label48.Location = new System.Drawing.Point(403, 89);
            this.label48.AutoSize = true;
            // 
            // basic_2_JieTi3_Money
            // 
            this.basic_2_JieTi3_Money.Name = "basic_2_JieTi3_Money";
            this.basic_2_JieTi3_Money.Location = new System.Drawing.Point(555, 86);
            this.basic_2_JieTi3_Money.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi3_Money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_2_JieTi3_Money.DecimalPlaces = 2;
            // 
            // basic_2_JieTi4
            // 
            this.basic_2_JieTi4.Name = "basic_2_JieTi4";
            this.basic_2_JieTi4.Text = "basic_2_JieTi4";
            this.basic_2_JieTi4.Location = new System.Drawing.Point(8, 119);
            this.basic_2_JieTi4.Size = new System.Drawing.Size(126, 24);
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.Text = "basic_2_JieTi4_Time";
            this.label53.Location = new System.Drawing.Point(146, 122);
            this.label53.AutoSize = true;
            // 
            // basic_2_JieTi4_Time
            // 
            this.basic_2_JieTi4_Time.Name = "basic_2_JieTi4_Time";
            this.basic_2_JieTi4_Time.Location = new System.Drawing.Point(291, 119);
            this.basic_2_JieTi4_Time.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi4_Time.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label54
            // 
            this.label54.Name = "label54";
            this.label54.Text = "basic_2_JieTi4_Money";
            this.label54.Location = new System.Drawing.Point(403, 122);
            this.label54.AutoSize = true;
            // 
            // basic_2_JieTi4_Money
            // 
            this.basic_2_JieTi4_Money.Name = "basic_2_JieTi4_Money";
            this.basic_2_JieTi4_Money.Location = new System.Drawing.Point(555, 119);
            this.basic_2_JieTi4_Money.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi4_Money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_2_JieTi4_Money.DecimalPlaces = 2;
            // 
            // basic_2_JieTi5
            // 
            this.basic_2_JieTi5.Name = "basic_2_JieTi5";
            this.basic_2_JieTi5.Text = "basic_2_JieTi5";
            this.basic_2_JieTi5.Location = new System.Drawing.Point(8, 152);
            this.basic_2_JieTi5.Size = new System.Drawing.Size(126, 24);
            // 
            // label113
            // 
            this.label113.Name = "label113";
            this.label113.Text = "basic_2_JieTi5_Time";
            this.label113.Location = new System.Drawing.Point(146, 155);
            this.label113.AutoSize = true;
            // 
            // basic_2_JieTi5_Time
            // 
            this.basic_2_JieTi5_Time.Name = "basic_2_JieTi5_Time";
            this.basic_2_JieTi5_Time.Location = new System.Drawing.Point(291, 152);
            this.basic_2_JieTi5_Time.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi5_Time.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label114
            // 
            this.label114.Name = "label114";
            this.label114.Text = "basic_2_JieTi5_Money";
            this.label114.Location = new System.Drawing.Point(403, 155);
            this.label114.AutoSize = true;
            // 
            // basic_2_JieTi5_Money
            // 
            this.basic_2_JieTi5_Money.Name = "basic_2_JieTi5_Money";
            this.basic_2_JieTi5_Money.Location = new System.Drawing.Point(555, 152);
            this.basic_2_JieTi5_Money.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi5_Money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_2_JieTi5_Money.DecimalPlaces = 2;
            // 
            // basic_2_JieTi6
            // 
            this.basic_2_JieTi6.Name = "basic_2_JieTi6";
            this.basic_2_JieTi6.Text = "basic_2_JieTi6";
            this.basic_2_JieTi6.Location = new System.Drawing.Point(8, 185);
            this.basic_2_JieTi6.Size = new System.Drawing.Size(126, 24);
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Text = "basic_2_JieTi6_Time";
            this.label31.Location = new System.Drawing.Point(146, 188);
            this.label31.AutoSize = true;
            // 
            // basic_2_JieTi6_Time
            // 
            this.basic_2_JieTi6_Time.Name = "basic_2_JieTi6_Time";
            this.basic_2_JieTi6_Time.Location = new System.Drawing.Point(291, 185);
            this.basic_2_JieTi6_Time.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi6_Time.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label108
            // 
            this.label108.Name = "label108";
            this.label108.Text = "basic_2_JieTi6_Money";
            this.label108.Location = new System.Drawing.Point(403, 188);
            this.label108.AutoSize = true;
            // 
            // basic_2_JieTi6_Money
            // 
            this.basic_2_JieTi6_Money.Name = "basic_2_JieTi6_Money";
            this.basic_2_JieTi6_Money.Location = new System.Drawing.Point(555, 185);
            this.basic_2_JieTi6_Money.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi6_Money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_2_JieTi6_Money.DecimalPlaces = 2;
            // 
            // basic_2_JieTi_Add
            // 
            this.basic_2_JieTi_Add.Name = "basic_2_JieTi_Add";
            this.basic_2_JieTi_Add.Text = "basic_2_JieTi_Add";
            this.basic_2_JieTi_Add.Location = new System.Drawing.Point(8, 218);
            this.basic_2_JieTi_Add.Size = new System.Drawing.Size(147, 24);
            // 
            // label109
            // 
            this.label109.Name = "label109";
            this.label109.Text = "basic_2_JieTi_Add_Time";
            this.label109.Location = new System.Drawing.Point(167, 221);
            this.label109.AutoSize = true;
            // 
            // basic_2_JieTi_Add_Time
            // 
            this.basic_2_JieTi_Add_Time.Name = "basic_2_JieTi_Add_Time";
            this.basic_2_JieTi_Add_Time.Location = new System.Drawing.Point(333, 218);
            this.basic_2_JieTi_Add_Time.Size = new System.Drawing.Size(100, 25);
            this.basic_2_JieTi_Add_Time.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // groupBox13
            // 
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Location = new System.Drawing.Point(8, 167);
            this.groupBox13.Size = new System.Drawing.Size(1056, 253);
            this.groupBox13.Controls.Add(this.label40);
            this.groupBox13.Controls.Add(this.basic_2_MaxMoney);
            this.groupBox13.Controls.Add(this.basic_2_JieTi2);
            this.groupBox13.Controls.Add(this.label39);
            this.groupBox13.Controls.Add(this.basic_2_JieTi2_Time);
            this.groupBox13.Controls.Add(this.label33);
            this.groupBox13.Controls.Add(this.basic_2_JieTi2_Money);
            this.groupBox13.Controls.Add(this.basic_2_JieTi3);
            this.groupBox13.Controls.Add(this.label34);
            this.groupBox13.Controls.Add(this.basic_2_JieTi3_Time);
            this.groupBox13.Controls.Add(this.label48);
            this.groupBox13.Controls.Add(this.basic_2_JieTi3_Money);
            this.groupBox13.Controls.Add(this.basic_2_JieTi4);
            this.groupBox13.Controls.Add(this.label53);
            this.groupBox13.Controls.Add(this.basic_2_JieTi4_Time);
            this.groupBox13.Controls.Add(this.label54);
            this.groupBox13.Controls.Add(this.basic_2_JieTi4_Money);
            this.groupBox13.Controls.Add(this.basic_2_JieTi5);
            this.groupBox13.Controls.Add(this.label113);
            this.groupBox13.Controls.Add(this.basic_2_JieTi5_Time);
            this.groupBox13.Controls.Add(this.label114);
            this.groupBox13.Controls.Add(this.basic_2_JieTi5_Money);
            this.groupBox13.Controls.Add(this.basic_2_JieTi6);
            this.groupBox13.Controls.Add(this.label31);
            this.groupBox13.Controls.Add(this.basic_2_JieTi6_Time);
            this.groupBox13.Controls.Add(this.label108);
            this.groupBox13.Controls.Add(this.basic_2_JieTi6_Money);
            this.groupBox13.Controls.Add(this.basic_2_JieTi_Add);
            this.groupBox13.Controls.Add(this.label109);
            this.groupBox13.Controls.Add(this.basic_2_JieTi_Add_Time);
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "阶梯收费";
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox13);
            // 
            // basic_3_type1
            // 
            this.basic_3_type1.Name = "basic_3_type1";
            this.basic_3_type1.Text = "basic_3_type1";
            this.basic_3_type1.Location = new System.Drawing.Point(8, 20);
            this.basic_3_type1.Size = new System.Drawing.Size(119, 24);
            // 
            // basic_3_type2
            // 
            this.basic_3_type2.Name = "basic_3_type2";
            this.basic_3_type2.Text = "basic_3_type2";
            this.basic_3_type2.Location = new System.Drawing.Point(139, 20);
            this.basic_3_type2.Size = new System.Drawing.Size(119, 24);
            // 
            // label110
            // 
            this.label110.Name = "label110";
            this.label110.Text = "basic_3_time";
            this.label110.Location = new System.Drawing.Point(270, 23);
            this.label110.AutoSize = true;
            // 
            // basic_3_time
            // 
            this.basic_3_time.Name = "basic_3_time";
            this.basic_3_time.Location = new System.Drawing.Point(366, 20);
            this.basic_3_time.Size = new System.Drawing.Size(100, 25);
            this.basic_3_time.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label107
            // 
            this.label107.Name = "label107";
            this.label107.Text = "basic_3_money";
            this.label107.Location = new System.Drawing.Point(478, 23);
            this.label107.AutoSize = true;
            // 
            // basic_3_money
            // 
            this.basic_3_money.Name = "basic_3_money";
            this.basic_3_money.Location = new System.Drawing.Point(581, 20);
            this.basic_3_money.Size = new System.Drawing.Size(100, 25);
            this.basic_3_money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_3_money.DecimalPlaces = 2;
            // 
            // label105
            // 
            this.label105.Name = "label105";
            this.label105.Text = "add_3_money";
            this.label105.Location = new System.Drawing.Point(693, 23);
            this.label105.AutoSize = true;
            // 
            // add_3_money
            // 
            this.add_3_money.Name = "add_3_money";
            this.add_3_money.Location = new System.Drawing.Point(782, 20);
            this.add_3_money.Size = new System.Drawing.Size(100, 25);
            this.add_3_money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_3_money.DecimalPlaces = 2;
            // 
            // label106
            // 
            this.label106.Name = "label106";
            this.label106.Text = "add_3_money2";
            this.label106.Location = new System.Drawing.Point(8, 56);
            this.label106.AutoSize = true;
            // 
            // add_3_money2
            // 
            this.add_3_money2.Name = "add_3_money2";
            this.add_3_money2.Location = new System.Drawing.Point(104, 53);
            this.add_3_money2.Size = new System.Drawing.Size(100, 25);
            this.add_3_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_3_money2.DecimalPlaces = 2;
            // 
            // label126
            // 
            this.label126.Name = "label126";
            this.label126.Text = "add_3_time2";
            this.label126.Location = new System.Drawing.Point(216, 56);
            this.label126.AutoSize = true;
            // 
            // add_3_time2
            // 
            this.add_3_time2.Name = "add_3_time2";
            this.add_3_time2.Location = new System.Drawing.Point(305, 53);
            this.add_3_time2.Size = new System.Drawing.Size(150, 25);
            this.add_3_time2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.add_3_time2.Items.AddRange(new object[] { "0点", "1点", "2点", "3点", "4点", "5点", "6点", "7点", "8点", "9点", "10点", "11点", "12点", "13点", "14点", "15点", "16点", "17点", "18点", "19点", "20点", "21点", "22点", "23点" });
            // 
            // basic_3_freeCurrDay
            // 
            this.basic_3_freeCurrDay.Name = "basic_3_freeCurrDay";
            this.basic_3_freeCurrDay.Text = "basic_3_freeCurrDay";
            this.basic_3_freeCurrDay.Location = new System.Drawing.Point(467, 53);
            this.basic_3_freeCurrDay.Size = new System.Drawing.Size(161, 24);
            // 
            // groupBox6
            // 
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Location = new System.Drawing.Point(8, 8);
            this.groupBox6.Size = new System.Drawing.Size(1056, 88);
            this.groupBox6.Controls.Add(this.basic_3_type1);
            this.groupBox6.Controls.Add(this.basic_3_type2);
            this.groupBox6.Controls.Add(this.label110);
            this.groupBox6.Controls.Add(this.basic_3_time);
            this.groupBox6.Controls.Add(this.label107);
            this.groupBox6.Controls.Add(this.basic_3_money);
            this.groupBox6.Controls.Add(this.label105);
            this.groupBox6.Controls.Add(this.add_3_money);
            this.groupBox6.Controls.Add(this.label106);
            this.groupBox6.Controls.Add(this.add_3_money2);
            this.groupBox6.Controls.Add(this.label126);
            this.groupBox6.Controls.Add(this.add_3_time2);
            this.groupBox6.Controls.Add(this.basic_3_freeCurrDay);
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "按次收费";
            this.tabPage3.Controls.Add(this.groupBox6);
            // 
            // label127
            // 
            this.label127.Name = "label127";
            this.label127.Text = "day_4_beginTime";
            this.label127.Location = new System.Drawing.Point(8, 23);
            this.label127.AutoSize = true;
            // 
            // day_4_beginTime
            // 
            this.day_4_beginTime.Name = "day_4_beginTime";
            this.day_4_beginTime.Location = new System.Drawing.Point(125, 20);
            this.day_4_beginTime.Size = new System.Drawing.Size(150, 25);
            this.day_4_beginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.day_4_beginTime.CustomFormat = "HH:mm:ss";
            this.day_4_beginTime.ShowUpDown = true;
            // 
            // label128
            // 
            this.label128.Name = "label128";
            this.label128.Text = "day_4_endTime";
            this.label128.Location = new System.Drawing.Point(287, 23);
            this.label128.AutoSize = true;
            // 
            // day_4_endTime
            // 
            this.day_4_endTime.Name = "day_4_endTime";
            this.day_4_endTime.Location = new System.Drawing.Point(390, 20);
            this.day_4_endTime.Size = new System.Drawing.Size(150, 25);
            this.day_4_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.day_4_endTime.CustomFormat = "HH:mm:ss";
            this.day_4_endTime.ShowUpDown = true;
            // 
            // label129
            // 
            this.label129.Name = "label129";
            this.label129.Text = "day_4_time3";
            this.label129.Location = new System.Drawing.Point(552, 23);
            this.label129.AutoSize = true;
            // 
            // day_4_time3
            // 
            this.day_4_time3.Name = "day_4_time3";
            this.day_4_time3.Location = new System.Drawing.Point(641, 20);
            this.day_4_time3.Size = new System.Drawing.Size(100, 25);
            this.day_4_time3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label119
            // 
            this.label119.Name = "label119";
            this.label119.Text = "day_4_money3";
            this.label119.Location = new System.Drawing.Point(753, 23);
            this.label119.AutoSize = true;
            // 
            // day_4_money3
            // 
            this.day_4_money3.Name = "day_4_money3";
            this.day_4_money3.Location = new System.Drawing.Point(849, 20);
            this.day_4_money3.Size = new System.Drawing.Size(100, 25);
            this.day_4_money3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.day_4_money3.DecimalPlaces = 2;
            // 
            // label120
            // 
            this.label120.Name = "label120";
            this.label120.Text = "计费方式";
            this.label120.Location = new System.Drawing.Point(8, 56);
            this.label120.AutoSize = true;
            // 
            // comboBox_day_4_Type
            // 
            this.comboBox_day_4_Type.Name = "comboBox_day_4_Type";
            this.comboBox_day_4_Type.Location = new System.Drawing.Point(72, 53);
            this.comboBox_day_4_Type.Size = new System.Drawing.Size(150, 25);
            this.comboBox_day_4_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_day_4_Type.Items.AddRange(new object[] { "分段计费", "按次计费", "按时计费" });
            this.comboBox_day_4_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_day_4_Type_SelectedIndexChanged);
            // 
            // label121
            // 
            this.label121.Name = "label121";
            this.label121.Text = "day_4_time1";
            this.label121.Location = new System.Drawing.Point(8, 11);
            this.label121.AutoSize = true;
            // 
            // day_4_time1
            // 
            this.day_4_time1.Name = "day_4_time1";
            this.day_4_time1.Location = new System.Drawing.Point(97, 8);
            this.day_4_time1.Size = new System.Drawing.Size(100, 25);
            this.day_4_time1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label118
            // 
            this.label118.Name = "label118";
            this.label118.Text = "day_4_money1";
            this.label118.Location = new System.Drawing.Point(209, 11);
            this.label118.AutoSize = true;
            // 
            // day_4_money1
            // 
            this.day_4_money1.Name = "day_4_money1";
            this.day_4_money1.Location = new System.Drawing.Point(305, 8);
            this.day_4_money1.Size = new System.Drawing.Size(100, 25);
            this.day_4_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.day_4_money1.DecimalPlaces = 2;
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.Text = "day_4_time2";
            this.label41.Location = new System.Drawing.Point(417, 11);
            this.label41.AutoSize = true;
            // 
            // day_4_time2
            // 
            this.day_4_time2.Name = "day_4_time2";
            this.day_4_time2.Location = new System.Drawing.Point(506, 8);
            this.day_4_time2.Size = new System.Drawing.Size(100, 25);
            this.day_4_time2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.Text = "day_4_money2";
            this.label42.Location = new System.Drawing.Point(618, 11);
            this.label42.AutoSize = true;
            // 
            // day_4_money2
            // 
            this.day_4_money2.Name = "day_4_money2";
            this.day_4_money2.Location = new System.Drawing.Point(714, 8);
            this.day_4_money2.Size = new System.Drawing.Size(100, 25);
            this.day_4_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.day_4_money2.DecimalPlaces = 2;
            // 
            // label43
            // 
            this.label43.Name = "label43";
            this.label43.Text = "day_4_time31";
            this.label43.Location = new System.Drawing.Point(8, 44);
            this.label43.AutoSize = true;
            // 
            // day_4_time31
            // 
            this.day_4_time31.Name = "day_4_time31";
            this.day_4_time31.Location = new System.Drawing.Point(104, 41);
            this.day_4_time31.Size = new System.Drawing.Size(100, 25);
            this.day_4_time31.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.Text = "day_4_time32";
            this.label44.Location = new System.Drawing.Point(216, 44);
            this.label44.AutoSize = true;
            // 
            // day_4_time32
            // 
            this.day_4_time32.Name = "day_4_time32";
            this.day_4_time32.Location = new System.Drawing.Point(312, 41);
            this.day_4_time32.Size = new System.Drawing.Size(100, 25);
            this.day_4_time32.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Text = "day_4_money33";
            this.label38.Location = new System.Drawing.Point(424, 44);
            this.label38.AutoSize = true;
            // 
            // day_4_money33
            // 
            this.day_4_money33.Name = "day_4_money33";
            this.day_4_money33.Location = new System.Drawing.Point(527, 41);
            this.day_4_money33.Size = new System.Drawing.Size(100, 25);
            this.day_4_money33.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.day_4_money33.DecimalPlaces = 2;
            // 
            // tabPage_day_4_Type1
            // 
            this.tabPage_day_4_Type1.Name = "tabPage_day_4_Type1";
            this.tabPage_day_4_Type1.Text = "分段计费";
            this.tabPage_day_4_Type1.Controls.Add(this.label121);
            this.tabPage_day_4_Type1.Controls.Add(this.day_4_time1);
            this.tabPage_day_4_Type1.Controls.Add(this.label118);
            this.tabPage_day_4_Type1.Controls.Add(this.day_4_money1);
            this.tabPage_day_4_Type1.Controls.Add(this.label41);
            this.tabPage_day_4_Type1.Controls.Add(this.day_4_time2);
            this.tabPage_day_4_Type1.Controls.Add(this.label42);
            this.tabPage_day_4_Type1.Controls.Add(this.day_4_money2);
            this.tabPage_day_4_Type1.Controls.Add(this.label43);
            this.tabPage_day_4_Type1.Controls.Add(this.day_4_time31);
            this.tabPage_day_4_Type1.Controls.Add(this.label44);
            this.tabPage_day_4_Type1.Controls.Add(this.day_4_time32);
            this.tabPage_day_4_Type1.Controls.Add(this.label38);
            this.tabPage_day_4_Type1.Controls.Add(this.day_4_money33);
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Text = "day_4_moneyByCount";
            this.label35.Location = new System.Drawing.Point(8, 11);
            this.label35.AutoSize = true;
            // 
            // day_4_moneyByCount
            // 
            this.day_4_moneyByCount.Name = "day_4_moneyByCount";
            this.day_4_moneyByCount.Location = new System.Drawing.Point(146, 8);
            this.day_4_moneyByCount.Size = new System.Drawing.Size(100, 25);
            this.day_4_moneyByCount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.day_4_moneyByCount.DecimalPlaces = 2;
            // 
            // tabPage_day_4_Type2
            // 
            this.tabPage_day_4_Type2.Name = "tabPage_day_4_Type2";
            this.tabPage_day_4_Type2.Text = "按次计费";
            this.tabPage_day_4_Type2.Controls.Add(this.label35);
            this.tabPage_day_4_Type2.Controls.Add(this.day_4_moneyByCount);
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Text = "day_4_a3_hour";
            this.label36.Location = new System.Drawing.Point(8, 11);
            this.label36.AutoSize = true;
            // 
            // day_4_a3_hour
            // 
            this.day_4_a3_hour.Name = "day_4_a3_hour";
            this.day_4_a3_hour.Location = new System.Drawing.Point(111, 8);
            this.day_4_a3_hour.Size = new System.Drawing.Size(100, 25);
            this.day_4_a3_hour.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Text = "day_4_a3_time1";
            this.label37.Location = new System.Drawing.Point(223, 11);
            this.label37.AutoSize = true;
            // 
            // day_4_a3_time1
            // 
            this.day_4_a3_time1.Name = "day_4_a3_time1";
            this.day_4_a3_time1.Location = new System.Drawing.Point(333, 8);
            this.day_4_a3_time1.Size = new System.Drawing.Size(100, 25);
            this.day_4_a3_time1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label103
            // 
            this.label103.Name = "label103";
            this.label103.Text = "day_4_a3_money1";
            this.label103.Location = new System.Drawing.Point(445, 11);
            this.label103.AutoSize = true;
            // 
            // day_4_a3_money1
            // 
            this.day_4_a3_money1.Name = "day_4_a3_money1";
            this.day_4_a3_money1.Location = new System.Drawing.Point(562, 8);
            this.day_4_a3_money1.Size = new System.Drawing.Size(100, 25);
            this.day_4_a3_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.day_4_a3_money1.DecimalPlaces = 2;
            // 
            // label104
            // 
            this.label104.Name = "label104";
            this.label104.Text = "day_4_a3_time2";
            this.label104.Location = new System.Drawing.Point(674, 11);
            this.label104.AutoSize = true;
            // 
            // day_4_a3_time2
            // 
            this.day_4_a3_time2.Name = "day_4_a3_time2";
            this.day_4_a3_time2.Location = new System.Drawing.Point(784, 8);
            this.day_4_a3_time2.Size = new System.Drawing.Size(100, 25);
            this.day_4_a3_time2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label138
            // 
            this.label138.Name = "label138";
            this.label138.Text = "day_4_a3_money2";
            this.label138.Location = new System.Drawing.Point(8, 44);
            this.label138.AutoSize = true;
            // 
            // day_4_a3_money2
            // 
            this.day_4_a3_money2.Name = "day_4_a3_money2";
            this.day_4_a3_money2.Location = new System.Drawing.Point(125, 41);
            this.day_4_a3_money2.Size = new System.Drawing.Size(100, 25);
            this.day_4_a3_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.day_4_a3_money2.DecimalPlaces = 2;
            // 
            // tabPage_day_4_Type3
            // 
            this.tabPage_day_4_Type3.Name = "tabPage_day_4_Type3";
            this.tabPage_day_4_Type3.Text = "按时计费";
            this.tabPage_day_4_Type3.Controls.Add(this.label36);
            this.tabPage_day_4_Type3.Controls.Add(this.day_4_a3_hour);
            this.tabPage_day_4_Type3.Controls.Add(this.label37);
            this.tabPage_day_4_Type3.Controls.Add(this.day_4_a3_time1);
            this.tabPage_day_4_Type3.Controls.Add(this.label103);
            this.tabPage_day_4_Type3.Controls.Add(this.day_4_a3_money1);
            this.tabPage_day_4_Type3.Controls.Add(this.label104);
            this.tabPage_day_4_Type3.Controls.Add(this.day_4_a3_time2);
            this.tabPage_day_4_Type3.Controls.Add(this.label138);
            this.tabPage_day_4_Type3.Controls.Add(this.day_4_a3_money2);
            // 
            // tabControl_day_4_Type
            // 
            this.tabControl_day_4_Type.Name = "tabControl_day_4_Type";
            this.tabControl_day_4_Type.Location = new System.Drawing.Point(8, 86);
            this.tabControl_day_4_Type.Size = new System.Drawing.Size(980, 140);
            this.tabControl_day_4_Type.Controls.Add(this.tabPage_day_4_Type1);
            this.tabControl_day_4_Type.Controls.Add(this.tabPage_day_4_Type2);
            this.tabControl_day_4_Type.Controls.Add(this.tabPage_day_4_Type3);
            // 
            // groupBox8
            // 
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Location = new System.Drawing.Point(8, 8);
            this.groupBox8.Size = new System.Drawing.Size(1016, 236);
            this.groupBox8.Controls.Add(this.label127);
            this.groupBox8.Controls.Add(this.day_4_beginTime);
            this.groupBox8.Controls.Add(this.label128);
            this.groupBox8.Controls.Add(this.day_4_endTime);
            this.groupBox8.Controls.Add(this.label129);
            this.groupBox8.Controls.Add(this.day_4_time3);
            this.groupBox8.Controls.Add(this.label119);
            this.groupBox8.Controls.Add(this.day_4_money3);
            this.groupBox8.Controls.Add(this.label120);
            this.groupBox8.Controls.Add(this.comboBox_day_4_Type);
            this.groupBox8.Controls.Add(this.tabControl_day_4_Type);
            // 
            // tabPage7
            // 
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "白天";
            this.tabPage7.Controls.Add(this.groupBox8);
            // 
            // label139
            // 
            this.label139.Name = "label139";
            this.label139.Text = "night_4_beginTime";
            this.label139.Location = new System.Drawing.Point(8, 23);
            this.label139.AutoSize = true;
            // 
            // night_4_beginTime
            // 
            this.night_4_beginTime.Name = "night_4_beginTime";
            this.night_4_beginTime.Location = new System.Drawing.Point(139, 20);
            this.night_4_beginTime.Size = new System.Drawing.Size(150, 25);
            this.night_4_beginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.night_4_beginTime.CustomFormat = "HH:mm:ss";
            this.night_4_beginTime.ShowUpDown = true;
            // 
            // label130
            // 
            this.label130.Name = "label130";
            this.label130.Text = "night_4_endTime";
            this.label130.Location = new System.Drawing.Point(301, 23);
            this.label130.AutoSize = true;
            // 
            // night_4_endTime
            // 
            this.night_4_endTime.Name = "night_4_endTime";
            this.night_4_endTime.Location = new System.Drawing.Point(418, 20);
            this.night_4_endTime.Size = new System.Drawing.Size(150, 25);
            this.night_4_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.night_4_endTime.CustomFormat = "HH:mm:ss";
            this.night_4_endTime.ShowUpDown = true;
            // 
            // label131
            // 
            this.label131.Name = "label131";
            this.label131.Text = "night_4_time3";
            this.label131.Location = new System.Drawing.Point(580, 23);
            this.label131.AutoSize = true;
            // 
            // night_4_time3
            // 
            this.night_4_time3.Name = "night_4_time3";
            this.night_4_time3.Location = new System.Drawing.Point(683, 20);
            this.night_4_time3.Size = new System.Drawing.Size(100, 25);
            this.night_4_time3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label132
            // 
            this.label132.Name = "label132";
            this.label132.Text = "night_4_money3";
            this.label132.Location = new System.Drawing.Point(795, 23);
            this.label132.AutoSize = true;
            // 
            // night_4_money3
            // 
            this.night_4_money3.Name = "night_4_money3";
            this.night_4_money3.Location = new System.Drawing.Point(905, 20);
            this.night_4_money3.Size = new System.Drawing.Size(100, 25);
            this.night_4_money3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.night_4_money3.DecimalPlaces = 2;
            // 
            // label133
            // 
            this.label133.Name = "label133";
            this.label133.Text = "计费方式";
            this.label133.Location = new System.Drawing.Point(8, 56);
            this.label133.AutoSize = true;
            // 
            // comboBox_night_4_Type
            // 
            this.comboBox_night_4_Type.Name = "comboBox_night_4_Type";
            this.comboBox_night_4_Type.Location = new System.Drawing.Point(72, 53);
            this.comboBox_night_4_Type.Size = new System.Drawing.Size(150, 25);
            this.comboBox_night_4_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_night_4_Type.Items.AddRange(new object[] { "分段计费", "按次计费", "按时计费" });
            this.comboBox_night_4_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_night_4_Type_SelectedIndexChanged);
            // 
            // label134
            // 
            this.label134.Name = "label134";
            this.label134.Text = "night_4_time1";
            this.label134.Location = new System.Drawing.Point(8, 11);
            this.label134.AutoSize = true;
            // 
            // night_4_time1
            // 
            this.night_4_time1.Name = "night_4_time1";
            this.night_4_time1.Location = new System.Drawing.Point(111, 8);
            this.night_4_time1.Size = new System.Drawing.Size(100, 25);
            this.night_4_time1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label135
            // 
            this.label135.Name = "label135";
            this.label135.Text = "night_4_money1";
            this.label135.Location = new System.Drawing.Point(223, 11);
            this.label135.AutoSize = true;
            // 
            // night_4_money1
            // 
            this.night_4_money1.Name = "night_4_money1";
            this.night_4_money1.Location = new System.Drawing.Point(333, 8);
            this.night_4_money1.Size = new System.Drawing.Size(100, 25);
            this.night_4_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.night_4_money1.DecimalPlaces = 2;
            // 
            // label136
            // 
            this.label136.Name = "label136";
            this.label136.Text = "night_4_time2";
            this.label136.Location = new System.Drawing.Point(445, 11);
            this.label136.AutoSize = true;
            // 
            // night_4_time2
            // 
            this.night_4_time2.Name = "night_4_time2";
            this.night_4_time2.Location = new System.Drawing.Point(548, 8);
            this.night_4_time2.Size = new System.Drawing.Size(100, 25);
            this.night_4_time2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label137
            // 
            this.label137.Name = "label137";
            this.label137.Text = "night_4_money2";
            this.label137.Location = new System.Drawing.Point(660, 11);
            this.label137.AutoSize = true;
            // 
            // night_4_money2
            // 
            this.night_4_money2.Name = "night_4_money2";
            this.night_4_money2.Location = new System.Drawing.Point(770, 8);
            this.night_4_money2.Size = new System.Drawing.Size(100, 25);
            this.night_4_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.night_4_money2.DecimalPlaces = 2;
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.Text = "night_4_time31";
            this.label47.Location = new System.Drawing.Point(8, 44);
            this.label47.AutoSize = true;
            // 
            // night_4_time31
            // 
            this.night_4_time31.Name = "night_4_time31";
            this.night_4_time31.Location = new System.Drawing.Point(118, 41);
            this.night_4_time31.Size = new System.Drawing.Size(100, 25);
            this.night_4_time31.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label122
            // 
            this.label122.Name = "label122";
            this.label122.Text = "night_4_time32";
            this.label122.Location = new System.Drawing.Point(230, 44);
            this.label122.AutoSize = true;
            // 
            // night_4_time32
            // 
            this.night_4_time32.Name = "night_4_time32";
            this.night_4_time32.Location = new System.Drawing.Point(340, 41);
            this.night_4_time32.Size = new System.Drawing.Size(100, 25);
            this.night_4_time32.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label123
            // 
            this.label123.Name = "label123";
            this.label123.Text = "night_4_money33";
            this.label123.Location = new System.Drawing.Point(452, 44);
            this.label123.AutoSize = true;
            // 
            // night_4_money33
            // 
            this.night_4_money33.Name = "night_4_money33";
            this.night_4_money33.Location = new System.Drawing.Point(569, 41);
            this.night_4_money33.Size = new System.Drawing.Size(100, 25);
            this.night_4_money33.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.night_4_money33.DecimalPlaces = 2;
            // 
            // tabPage_night_4_Type1
            // 
            this.tabPage_night_4_Type1.Name = "tabPage_night_4_Type1";
            this.tabPage_night_4_Type1.Text = "分段计费";
            this.tabPage_night_4_Type1.Controls.Add(this.label134);
            this.tabPage_night_4_Type1.Controls.Add(this.night_4_time1);
            this.tabPage_night_4_Type1.Controls.Add(this.label135);
            this.tabPage_night_4_Type1.Controls.Add(this.night_4_money1);
            this.tabPage_night_4_Type1.Controls.Add(this.label136);
            this.tabPage_night_4_Type1.Controls.Add(this.night_4_time2);
            this.tabPage_night_4_Type1.Controls.Add(this.label137);
            this.tabPage_night_4_Type1.Controls.Add(this.night_4_money2);
            this.tabPage_night_4_Type1.Controls.Add(this.label47);
            this.tabPage_night_4_Type1.Controls.Add(this.night_4_time31);
            this.tabPage_night_4_Type1.Controls.Add(this.label122);
            this.tabPage_night_4_Type1.Controls.Add(this.night_4_time32);
            this.tabPage_night_4_Type1.Controls.Add(this.label123);
            this.tabPage_night_4_Type1.Controls.Add(this.night_4_money33);
            // 
            // label124
            // 
            this.label124.Name = "label124";
            this.label124.Text = "night_4_moneyByCount";
            this.label124.Location = new System.Drawing.Point(8, 11);
            this.label124.AutoSize = true;
            // 
            // night_4_moneyByCount
            // 
            this.night_4_moneyByCount.Name = "night_4_moneyByCount";
            this.night_4_moneyByCount.Location = new System.Drawing.Point(160, 8);
            this.night_4_moneyByCount.Size = new System.Drawing.Size(100, 25);
            this.night_4_moneyByCount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.night_4_moneyByCount.DecimalPlaces = 2;
            // 
            // tabPage_night_4_Type2
            // 
            this.tabPage_night_4_Type2.Name = "tabPage_night_4_Type2";
            this.tabPage_night_4_Type2.Text = "按次计费";
            this.tabPage_night_4_Type2.Controls.Add(this.label124);
            this.tabPage_night_4_Type2.Controls.Add(this.night_4_moneyByCount);
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.Text = "night_4_a3_hour";
            this.label49.Location = new System.Drawing.Point(8, 11);
            this.label49.AutoSize = true;
            // 
            // night_4_a3_hour
            // 
            this.night_4_a3_hour.Name = "night_4_a3_hour";
            this.night_4_a3_hour.Location = new System.Drawing.Point(125, 8);
            this.night_4_a3_hour.Size = new System.Drawing.Size(100, 25);
            this.night_4_a3_hour.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.Text = "night_4_a3_time1";
            this.label50.Location = new System.Drawing.Point(237, 11);
            this.label50.AutoSize = true;
            // 
            // night_4_a3_time1
            // 
            this.night_4_a3_time1.Name = "night_4_a3_time1";
            this.night_4_a3_time1.Location = new System.Drawing.Point(361, 8);
            this.night_4_a3_time1.Size = new System.Drawing.Size(100, 25);
            this.night_4_a3_time1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label51
            // 
            this.label51.Name = "label51";
            this.label51.Text = "night_4_a3_money1";
            this.label51.Location = new System.Drawing.Point(473, 11);
            this.label51.AutoSize = true;
            // 
            // night_4_a3_money1
            // 
            this.night_4_a3_money1.Name = "night_4_a3_money1";
            this.night_4_a3_money1.Location = new System.Drawing.Point(604, 8);
            this.night_4_a3_money1.Size = new System.Drawing.Size(100, 25);
            this.night_4_a3_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.night_4_a3_money1.DecimalPlaces = 2;
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Text = "night_4_a3_time2";
            this.label52.Location = new System.Drawing.Point(716, 11);
            this.label52.AutoSize = true;
            // 
            // night_4_a3_time2
            // 
            this.night_4_a3_time2.Name = "night_4_a3_time2";
            this.night_4_a3_time2.Location = new System.Drawing.Point(840, 8);
            this.night_4_a3_time2.Size = new System.Drawing.Size(100, 25);
            this.night_4_a3_time2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label55
            // 
            this.label55.Name = "label55";
            this.label55.Text = "night_4_a3_money2";
            this.label55.Location = new System.Drawing.Point(8, 44);
            this.label55.AutoSize = true;
            // 
            // night_4_a3_money2
            // 
            this.night_4_a3_money2.Name = "night_4_a3_money2";
            this.night_4_a3_money2.Location = new System.Drawing.Point(139, 41);
            this.night_4_a3_money2.Size = new System.Drawing.Size(100, 25);
            this.night_4_a3_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.night_4_a3_money2.DecimalPlaces = 2;
            // 
            // tabPage_night_4_Type3
            // 
            this.tabPage_night_4_Type3.Name = "tabPage_night_4_Type3";
            this.tabPage_night_4_Type3.Text = "按时计费";
            this.tabPage_night_4_Type3.Controls.Add(this.label49);
            this.tabPage_night_4_Type3.Controls.Add(this.night_4_a3_hour);
            this.tabPage_night_4_Type3.Controls.Add(this.label50);
            this.tabPage_night_4_Type3.Controls.Add(this.night_4_a3_time1);
            this.tabPage_night_4_Type3.Controls.Add(this.label51);
            this.tabPage_night_4_Type3.Controls.Add(this.night_4_a3_money1);
            this.tabPage_night_4_Type3.Controls.Add(this.label52);
            this.tabPage_night_4_Type3.Controls.Add(this.night_4_a3_time2);
            this.tabPage_night_4_Type3.Controls.Add(this.label55);
            this.tabPage_night_4_Type3.Controls.Add(this.night_4_a3_money2);
            // 
            // tabControl_night_4_Type
            // 
            this.tabControl_night_4_Type.Name = "tabControl_night_4_Type";
            this.tabControl_night_4_Type.Location = new System.Drawing.Point(8, 86);
            this.tabControl_night_4_Type.Size = new System.Drawing.Size(980, 140);
            this.tabControl_night_4_Type.Controls.Add(this.tabPage_night_4_Type1);
            this.tabControl_night_4_Type.Controls.Add(this.tabPage_night_4_Type2);
            this.tabControl_night_4_Type.Controls.Add(this.tabPage_night_4_Type3);
            // 
            // groupBox9
            // 
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Location = new System.Drawing.Point(8, 8);
            this.groupBox9.Size = new System.Drawing.Size(1016, 236);
            this.groupBox9.Controls.Add(this.label139);
            this.groupBox9.Controls.Add(this.night_4_beginTime);
            this.groupBox9.Controls.Add(this.label130);
            this.groupBox9.Controls.Add(this.night_4_endTime);
            this.groupBox9.Controls.Add(this.label131);
            this.groupBox9.Controls.Add(this.night_4_time3);
            this.groupBox9.Controls.Add(this.label132);
            this.groupBox9.Controls.Add(this.night_4_money3);
            this.groupBox9.Controls.Add(this.label133);
            this.groupBox9.Controls.Add(this.comboBox_night_4_Type);
            this.groupBox9.Controls.Add(this.tabControl_night_4_Type);
            // 
            // tabPage8
            // 
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "夜间";
            this.tabPage8.Controls.Add(this.groupBox9);
            // 
            // limit_4_type1
            // 
            this.limit_4_type1.Name = "limit_4_type1";
            this.limit_4_type1.Text = "limit_4_type1";
            this.limit_4_type1.Location = new System.Drawing.Point(8, 20);
            this.limit_4_type1.Size = new System.Drawing.Size(119, 24);
            // 
            // limit_4_type2
            // 
            this.limit_4_type2.Name = "limit_4_type2";
            this.limit_4_type2.Text = "limit_4_type2";
            this.limit_4_type2.Location = new System.Drawing.Point(139, 20);
            this.limit_4_type2.Size = new System.Drawing.Size(119, 24);
            // 
            // label56
            // 
            this.label56.Name = "label56";
            this.label56.Text = "limit_4_money";
            this.label56.Location = new System.Drawing.Point(270, 23);
            this.label56.AutoSize = true;
            // 
            // limit_4_money
            // 
            this.limit_4_money.Name = "limit_4_money";
            this.limit_4_money.Location = new System.Drawing.Point(373, 20);
            this.limit_4_money.Size = new System.Drawing.Size(100, 25);
            this.limit_4_money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.limit_4_money.DecimalPlaces = 2;
            // 
            // groupBox7
            // 
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Size = new System.Drawing.Size(1016, 55);
            this.groupBox7.Controls.Add(this.limit_4_type1);
            this.groupBox7.Controls.Add(this.limit_4_type2);
            this.groupBox7.Controls.Add(this.label56);
            this.groupBox7.Controls.Add(this.limit_4_money);
            // 
            // add_4_type1
            // 
            this.add_4_type1.Name = "add_4_type1";
            this.add_4_type1.Text = "add_4_type1";
            this.add_4_type1.Location = new System.Drawing.Point(8, 20);
            this.add_4_type1.Size = new System.Drawing.Size(105, 24);
            // 
            // add_4_type2
            // 
            this.add_4_type2.Name = "add_4_type2";
            this.add_4_type2.Text = "add_4_type2";
            this.add_4_type2.Location = new System.Drawing.Point(125, 20);
            this.add_4_type2.Size = new System.Drawing.Size(105, 24);
            // 
            // add_4_type3
            // 
            this.add_4_type3.Name = "add_4_type3";
            this.add_4_type3.Text = "add_4_type3";
            this.add_4_type3.Location = new System.Drawing.Point(242, 20);
            this.add_4_type3.Size = new System.Drawing.Size(105, 24);
            // 
            // label57
            // 
            this.label57.Name = "label57";
            this.label57.Text = "add_4_hour1";
            this.label57.Location = new System.Drawing.Point(359, 23);
            this.label57.AutoSize = true;
            // 
            // add_4_hour1
            // 
            this.add_4_hour1.Name = "add_4_hour1";
            this.add_4_hour1.Location = new System.Drawing.Point(448, 20);
            this.add_4_hour1.Size = new System.Drawing.Size(100, 25);
            this.add_4_hour1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label58
            // 
            this.label58.Name = "label58";
            this.label58.Text = "add_4_hour1to2_Money";
            this.label58.Location = new System.Drawing.Point(560, 23);
            this.label58.AutoSize = true;
            // 
            // add_4_hour1to2_Money
            // 
            this.add_4_hour1to2_Money.Name = "add_4_hour1to2_Money";
            this.add_4_hour1to2_Money.Location = new System.Drawing.Point(712, 20);
            this.add_4_hour1to2_Money.Size = new System.Drawing.Size(100, 25);
            this.add_4_hour1to2_Money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_4_hour1to2_Money.DecimalPlaces = 2;
            // 
            // label100
            // 
            this.label100.Name = "label100";
            this.label100.Text = "add_4_hour2";
            this.label100.Location = new System.Drawing.Point(8, 56);
            this.label100.AutoSize = true;
            // 
            // add_4_hour2
            // 
            this.add_4_hour2.Name = "add_4_hour2";
            this.add_4_hour2.Location = new System.Drawing.Point(97, 53);
            this.add_4_hour2.Size = new System.Drawing.Size(100, 25);
            this.add_4_hour2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label101
            // 
            this.label101.Name = "label101";
            this.label101.Text = "add_4_hour3";
            this.label101.Location = new System.Drawing.Point(209, 56);
            this.label101.AutoSize = true;
            // 
            // add_4_hour3
            // 
            this.add_4_hour3.Name = "add_4_hour3";
            this.add_4_hour3.Location = new System.Drawing.Point(298, 53);
            this.add_4_hour3.Size = new System.Drawing.Size(100, 25);
            this.add_4_hour3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label140
            // 
            this.label140.Name = "label140";
            this.label140.Text = "add_4_hour3_Money";
            this.label140.Location = new System.Drawing.Point(410, 56);
            this.label140.AutoSize = true;
            // 
            // add_4_hour3_Money
            // 
            this.add_4_hour3_Money.Name = "add_4_hour3_Money";
            this.add_4_hour3_Money.Location = new System.Drawing.Point(541, 53);
            this.add_4_hour3_Money.Size = new System.Drawing.Size(100, 25);
            this.add_4_hour3_Money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_4_hour3_Money.DecimalPlaces = 2;
            // 
            // label141
            // 
            this.label141.Name = "label141";
            this.label141.Text = "add_4_hour4_0ToMoney";
            this.label141.Location = new System.Drawing.Point(653, 56);
            this.label141.AutoSize = true;
            // 
            // add_4_hour4_0ToMoney
            // 
            this.add_4_hour4_0ToMoney.Name = "add_4_hour4_0ToMoney";
            this.add_4_hour4_0ToMoney.Location = new System.Drawing.Point(805, 53);
            this.add_4_hour4_0ToMoney.Size = new System.Drawing.Size(100, 25);
            this.add_4_hour4_0ToMoney.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_4_hour4_0ToMoney.DecimalPlaces = 2;
            // 
            // groupBox14
            // 
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Location = new System.Drawing.Point(8, 71);
            this.groupBox14.Size = new System.Drawing.Size(1016, 88);
            this.groupBox14.Controls.Add(this.add_4_type1);
            this.groupBox14.Controls.Add(this.add_4_type2);
            this.groupBox14.Controls.Add(this.add_4_type3);
            this.groupBox14.Controls.Add(this.label57);
            this.groupBox14.Controls.Add(this.add_4_hour1);
            this.groupBox14.Controls.Add(this.label58);
            this.groupBox14.Controls.Add(this.add_4_hour1to2_Money);
            this.groupBox14.Controls.Add(this.label100);
            this.groupBox14.Controls.Add(this.add_4_hour2);
            this.groupBox14.Controls.Add(this.label101);
            this.groupBox14.Controls.Add(this.add_4_hour3);
            this.groupBox14.Controls.Add(this.label140);
            this.groupBox14.Controls.Add(this.add_4_hour3_Money);
            this.groupBox14.Controls.Add(this.label141);
            this.groupBox14.Controls.Add(this.add_4_hour4_0ToMoney);
            // 
            // discount_4_type_open
            // 
            this.discount_4_type_open.Name = "discount_4_type_open";
            this.discount_4_type_open.Text = "discount_4_type_open";
            this.discount_4_type_open.Location = new System.Drawing.Point(8, 20);
            this.discount_4_type_open.Size = new System.Drawing.Size(168, 24);
            this.discount_4_type_open.CheckedChanged += new System.EventHandler(this.discount_4_type_open_CheckedChanged);
            // 
            // discount_4_type1
            // 
            this.discount_4_type1.Name = "discount_4_type1";
            this.discount_4_type1.Text = "discount_4_type1";
            this.discount_4_type1.Location = new System.Drawing.Point(188, 20);
            this.discount_4_type1.Size = new System.Drawing.Size(140, 24);
            // 
            // discount_4_type2
            // 
            this.discount_4_type2.Name = "discount_4_type2";
            this.discount_4_type2.Text = "discount_4_type2";
            this.discount_4_type2.Location = new System.Drawing.Point(340, 20);
            this.discount_4_type2.Size = new System.Drawing.Size(140, 24);
            // 
            // groupBox17
            // 
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Location = new System.Drawing.Point(8, 167);
            this.groupBox17.Size = new System.Drawing.Size(1016, 54);
            this.groupBox17.Controls.Add(this.discount_4_type_open);
            this.groupBox17.Controls.Add(this.discount_4_type1);
            this.groupBox17.Controls.Add(this.discount_4_type2);
            // 
            // tabPage11
            // 
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "限额与附加";
            this.tabPage11.Controls.Add(this.groupBox7);
            this.tabPage11.Controls.Add(this.groupBox14);
            this.tabPage11.Controls.Add(this.groupBox17);
            // 
            // chargeWay0
            // 
            this.chargeWay0.Name = "chargeWay0";
            this.chargeWay0.Text = "chargeWay0";
            this.chargeWay0.Location = new System.Drawing.Point(8, 20);
            this.chargeWay0.Size = new System.Drawing.Size(98, 24);
            // 
            // chargeWay1
            // 
            this.chargeWay1.Name = "chargeWay1";
            this.chargeWay1.Text = "chargeWay1";
            this.chargeWay1.Location = new System.Drawing.Point(118, 20);
            this.chargeWay1.Size = new System.Drawing.Size(98, 24);
            // 
            // limit_4_maxMoneyByDayOrNight
            // 
            this.limit_4_maxMoneyByDayOrNight.Name = "limit_4_maxMoneyByDayOrNight";
            this.limit_4_maxMoneyByDayOrNight.Text = "limit_4_maxMoneyByDayOrNight";
            this.limit_4_maxMoneyByDayOrNight.Location = new System.Drawing.Point(228, 20);
            this.limit_4_maxMoneyByDayOrNight.Size = new System.Drawing.Size(224, 24);
            // 
            // limit_4_maxMoneyNoOpen
            // 
            this.limit_4_maxMoneyNoOpen.Name = "limit_4_maxMoneyNoOpen";
            this.limit_4_maxMoneyNoOpen.Text = "limit_4_maxMoneyNoOpen";
            this.limit_4_maxMoneyNoOpen.Location = new System.Drawing.Point(464, 20);
            this.limit_4_maxMoneyNoOpen.Size = new System.Drawing.Size(182, 24);
            // 
            // groupBox18
            // 
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Location = new System.Drawing.Point(8, 8);
            this.groupBox18.Size = new System.Drawing.Size(1016, 54);
            this.groupBox18.Controls.Add(this.chargeWay0);
            this.groupBox18.Controls.Add(this.chargeWay1);
            this.groupBox18.Controls.Add(this.limit_4_maxMoneyByDayOrNight);
            this.groupBox18.Controls.Add(this.limit_4_maxMoneyNoOpen);
            // 
            // chargeTimeMode0
            // 
            this.chargeTimeMode0.Name = "chargeTimeMode0";
            this.chargeTimeMode0.Text = "chargeTimeMode0";
            this.chargeTimeMode0.Location = new System.Drawing.Point(8, 20);
            this.chargeTimeMode0.Size = new System.Drawing.Size(133, 24);
            // 
            // chargeTimeMode1
            // 
            this.chargeTimeMode1.Name = "chargeTimeMode1";
            this.chargeTimeMode1.Text = "chargeTimeMode1";
            this.chargeTimeMode1.Location = new System.Drawing.Point(153, 20);
            this.chargeTimeMode1.Size = new System.Drawing.Size(133, 24);
            // 
            // groupBox19
            // 
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Location = new System.Drawing.Point(8, 70);
            this.groupBox19.Size = new System.Drawing.Size(1016, 54);
            this.groupBox19.Controls.Add(this.chargeTimeMode0);
            this.groupBox19.Controls.Add(this.chargeTimeMode1);
            // 
            // tabPage12
            // 
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Text = "计费方式";
            this.tabPage12.Controls.Add(this.groupBox18);
            this.tabPage12.Controls.Add(this.groupBox19);
            // 
            // label142
            // 
            this.label142.Name = "label142";
            this.label142.Text = "day_4_ToMaxTime";
            this.label142.Location = new System.Drawing.Point(8, 11);
            this.label142.AutoSize = true;
            // 
            // day_4_ToMaxTime
            // 
            this.day_4_ToMaxTime.Name = "day_4_ToMaxTime";
            this.day_4_ToMaxTime.Location = new System.Drawing.Point(125, 8);
            this.day_4_ToMaxTime.Size = new System.Drawing.Size(100, 25);
            this.day_4_ToMaxTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // day_4_DayToNight
            // 
            this.day_4_DayToNight.Name = "day_4_DayToNight";
            this.day_4_DayToNight.Text = "day_4_DayToNight";
            this.day_4_DayToNight.Location = new System.Drawing.Point(237, 8);
            this.day_4_DayToNight.Size = new System.Drawing.Size(140, 24);
            // 
            // day_4_NightToDay
            // 
            this.day_4_NightToDay.Name = "day_4_NightToDay";
            this.day_4_NightToDay.Text = "day_4_NightToDay";
            this.day_4_NightToDay.Location = new System.Drawing.Point(389, 8);
            this.day_4_NightToDay.Size = new System.Drawing.Size(140, 24);
            // 
            // day_4_KuaDuanOnlyFirstMoney
            // 
            this.day_4_KuaDuanOnlyFirstMoney.Name = "day_4_KuaDuanOnlyFirstMoney";
            this.day_4_KuaDuanOnlyFirstMoney.Text = "day_4_KuaDuanOnlyFirstMoney";
            this.day_4_KuaDuanOnlyFirstMoney.Location = new System.Drawing.Point(541, 8);
            this.day_4_KuaDuanOnlyFirstMoney.Size = new System.Drawing.Size(217, 24);
            // 
            // day_4_DayInParkAlways
            // 
            this.day_4_DayInParkAlways.Name = "day_4_DayInParkAlways";
            this.day_4_DayInParkAlways.Text = "day_4_DayInParkAlways";
            this.day_4_DayInParkAlways.Location = new System.Drawing.Point(770, 8);
            this.day_4_DayInParkAlways.Size = new System.Drawing.Size(175, 24);
            // 
            // day_4_TwoTimeChargeMode
            // 
            this.day_4_TwoTimeChargeMode.Name = "day_4_TwoTimeChargeMode";
            this.day_4_TwoTimeChargeMode.Text = "day_4_TwoTimeChargeMode";
            this.day_4_TwoTimeChargeMode.Location = new System.Drawing.Point(8, 20);
            this.day_4_TwoTimeChargeMode.Size = new System.Drawing.Size(189, 24);
            // 
            // label143
            // 
            this.label143.Name = "label143";
            this.label143.Text = "day_4_TwoTimeChargeModeByTime";
            this.label143.Location = new System.Drawing.Point(209, 23);
            this.label143.AutoSize = true;
            // 
            // day_4_TwoTimeChargeModeByTime
            // 
            this.day_4_TwoTimeChargeModeByTime.Name = "day_4_TwoTimeChargeModeByTime";
            this.day_4_TwoTimeChargeModeByTime.Location = new System.Drawing.Point(424, 20);
            this.day_4_TwoTimeChargeModeByTime.Size = new System.Drawing.Size(100, 25);
            this.day_4_TwoTimeChargeModeByTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Location = new System.Drawing.Point(8, 41);
            this.groupBox1.Size = new System.Drawing.Size(1016, 55);
            this.groupBox1.Controls.Add(this.day_4_TwoTimeChargeMode);
            this.groupBox1.Controls.Add(this.label143);
            this.groupBox1.Controls.Add(this.day_4_TwoTimeChargeModeByTime);
            // 
            // tabPage14
            // 
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Text = "跨段";
            this.tabPage14.Controls.Add(this.label142);
            this.tabPage14.Controls.Add(this.day_4_ToMaxTime);
            this.tabPage14.Controls.Add(this.day_4_DayToNight);
            this.tabPage14.Controls.Add(this.day_4_NightToDay);
            this.tabPage14.Controls.Add(this.day_4_KuaDuanOnlyFirstMoney);
            this.tabPage14.Controls.Add(this.day_4_DayInParkAlways);
            this.tabPage14.Controls.Add(this.groupBox1);
            // 
            // tabControl2
            // 
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage11);
            this.tabControl2.Controls.Add(this.tabPage12);
            this.tabControl2.Controls.Add(this.tabPage14);
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "昼夜收费";
            this.tabPage4.Controls.Add(this.tabControl2);
            // 
            // label61
            // 
            this.label61.Name = "label61";
            this.label61.Text = "第1小时";
            this.label61.Location = new System.Drawing.Point(8, 8);
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(3, 6);
            this.label61.AutoSize = true;
            // 
            // basic_5_money1
            // 
            this.basic_5_money1.Name = "basic_5_money1";
            this.basic_5_money1.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money1.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money1.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money1.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money1.DecimalPlaces = 2;
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.basic_5_money1);
            // 
            // label62
            // 
            this.label62.Name = "label62";
            this.label62.Text = "第2小时";
            this.label62.Location = new System.Drawing.Point(8, 8);
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(3, 6);
            this.label62.AutoSize = true;
            // 
            // basic_5_money2
            // 
            this.basic_5_money2.Name = "basic_5_money2";
            this.basic_5_money2.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money2.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money2.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money2.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money2.DecimalPlaces = 2;
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            this.panel2.Controls.Add(this.label62);
            this.panel2.Controls.Add(this.basic_5_money2);
            // 
            // label63
            // 
            this.label63.Name = "label63";
            this.label63.Text = "第3小时";
            this.label63.Location = new System.Drawing.Point(8, 8);
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(3, 6);
            this.label63.AutoSize = true;
            // 
            // basic_5_money3
            // 
            this.basic_5_money3.Name = "basic_5_money3";
            this.basic_5_money3.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money3.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money3.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money3.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money3.DecimalPlaces = 2;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Controls.Add(this.label63);
            this.panel3.Controls.Add(this.basic_5_money3);
            // 
            // label64
            // 
            this.label64.Name = "label64";
            this.label64.Text = "第4小时";
            this.label64.Location = new System.Drawing.Point(8, 8);
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(3, 6);
            this.label64.AutoSize = true;
            // 
            // basic_5_money4
            // 
            this.basic_5_money4.Name = "basic_5_money4";
            this.basic_5_money4.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money4.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money4.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money4.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money4.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money4.DecimalPlaces = 2;
            // 
            // panel4
            // 
            this.panel4.Name = "panel4";
            this.panel4.Controls.Add(this.label64);
            this.panel4.Controls.Add(this.basic_5_money4);
            // 
            // label65
            // 
            this.label65.Name = "label65";
            this.label65.Text = "第5小时";
            this.label65.Location = new System.Drawing.Point(8, 8);
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(3, 6);
            this.label65.AutoSize = true;
            // 
            // basic_5_money5
            // 
            this.basic_5_money5.Name = "basic_5_money5";
            this.basic_5_money5.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money5.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money5.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money5.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money5.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money5.DecimalPlaces = 2;
            // 
            // panel5
            // 
            this.panel5.Name = "panel5";
            this.panel5.Controls.Add(this.label65);
            this.panel5.Controls.Add(this.basic_5_money5);
            // 
            // label66
            // 
            this.label66.Name = "label66";
            this.label66.Text = "第6小时";
            this.label66.Location = new System.Drawing.Point(8, 8);
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(3, 6);
            this.label66.AutoSize = true;
            // 
            // basic_5_money6
            // 
            this.basic_5_money6.Name = "basic_5_money6";
            this.basic_5_money6.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money6.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money6.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money6.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money6.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money6.DecimalPlaces = 2;
            // 
            // panel6
            // 
            this.panel6.Name = "panel6";
            this.panel6.Controls.Add(this.label66);
            this.panel6.Controls.Add(this.basic_5_money6);
            // 
            // label67
            // 
            this.label67.Name = "label67";
            this.label67.Text = "第7小时";
            this.label67.Location = new System.Drawing.Point(8, 8);
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(3, 6);
            this.label67.AutoSize = true;
            // 
            // basic_5_money7
            // 
            this.basic_5_money7.Name = "basic_5_money7";
            this.basic_5_money7.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money7.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money7.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money7.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money7.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money7.DecimalPlaces = 2;
            // 
            // panel7
            // 
            this.panel7.Name = "panel7";
            this.panel7.Controls.Add(this.label67);
            this.panel7.Controls.Add(this.basic_5_money7);
            // 
            // label68
            // 
            this.label68.Name = "label68";
            this.label68.Text = "第8小时";
            this.label68.Location = new System.Drawing.Point(8, 8);
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(3, 6);
            this.label68.AutoSize = true;
            // 
            // basic_5_money8
            // 
            this.basic_5_money8.Name = "basic_5_money8";
            this.basic_5_money8.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money8.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money8.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money8.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money8.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money8.DecimalPlaces = 2;
            // 
            // panel8
            // 
            this.panel8.Name = "panel8";
            this.panel8.Controls.Add(this.label68);
            this.panel8.Controls.Add(this.basic_5_money8);
            // 
            // label69
            // 
            this.label69.Name = "label69";
            this.label69.Text = "第9小时";
            this.label69.Location = new System.Drawing.Point(8, 8);
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(3, 6);
            this.label69.AutoSize = true;
            // 
            // basic_5_money9
            // 
            this.basic_5_money9.Name = "basic_5_money9";
            this.basic_5_money9.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money9.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money9.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money9.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money9.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money9.DecimalPlaces = 2;
            // 
            // panel9
            // 
            this.panel9.Name = "panel9";
            this.panel9.Controls.Add(this.label69);
            this.panel9.Controls.Add(this.basic_5_money9);
            // 
            // label70
            // 
            this.label70.Name = "label70";
            this.label70.Text = "第10小时";
            this.label70.Location = new System.Drawing.Point(8, 8);
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(3, 6);
            this.label70.AutoSize = true;
            // 
            // basic_5_money10
            // 
            this.basic_5_money10.Name = "basic_5_money10";
            this.basic_5_money10.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money10.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money10.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money10.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money10.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money10.DecimalPlaces = 2;
            // 
            // panel10
            // 
            this.panel10.Name = "panel10";
            this.panel10.Controls.Add(this.label70);
            this.panel10.Controls.Add(this.basic_5_money10);
            // 
            // label71
            // 
            this.label71.Name = "label71";
            this.label71.Text = "第11小时";
            this.label71.Location = new System.Drawing.Point(8, 8);
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(3, 6);
            this.label71.AutoSize = true;
            // 
            // basic_5_money11
            // 
            this.basic_5_money11.Name = "basic_5_money11";
            this.basic_5_money11.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money11.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money11.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money11.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money11.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money11.DecimalPlaces = 2;
            // 
            // panel11
            // 
            this.panel11.Name = "panel11";
            this.panel11.Controls.Add(this.label71);
            this.panel11.Controls.Add(this.basic_5_money11);
            // 
            // label72
            // 
            this.label72.Name = "label72";
            this.label72.Text = "第12小时";
            this.label72.Location = new System.Drawing.Point(8, 8);
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(3, 6);
            this.label72.AutoSize = true;
            // 
            // basic_5_money12
            // 
            this.basic_5_money12.Name = "basic_5_money12";
            this.basic_5_money12.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money12.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money12.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money12.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money12.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money12.DecimalPlaces = 2;
            // 
            // panel12
            // 
            this.panel12.Name = "panel12";
            this.panel12.Controls.Add(this.label72);
            this.panel12.Controls.Add(this.basic_5_money12);
            // 
            // label73
            // 
            this.label73.Name = "label73";
            this.label73.Text = "第13小时";
            this.label73.Location = new System.Drawing.Point(8, 8);
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(3, 6);
            this.label73.AutoSize = true;
            // 
            // basic_5_money13
            // 
            this.basic_5_money13.Name = "basic_5_money13";
            this.basic_5_money13.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money13.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money13.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money13.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money13.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money13.DecimalPlaces = 2;
            // 
            // panel13
            // 
            this.panel13.Name = "panel13";
            this.panel13.Controls.Add(this.label73);
            this.panel13.Controls.Add(this.basic_5_money13);
            // 
            // label74
            // 
            this.label74.Name = "label74";
            this.label74.Text = "第14小时";
            this.label74.Location = new System.Drawing.Point(8, 8);
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(3, 6);
            this.label74.AutoSize = true;
            // 
            // basic_5_money14
            // 
            this.basic_5_money14.Name = "basic_5_money14";
            this.basic_5_money14.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money14.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money14.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money14.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money14.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money14.DecimalPlaces = 2;
            // 
            // panel14
            // 
            this.panel14.Name = "panel14";
            this.panel14.Controls.Add(this.label74);
            this.panel14.Controls.Add(this.basic_5_money14);
            // 
            // label75
            // 
            this.label75.Name = "label75";
            this.label75.Text = "第15小时";
            this.label75.Location = new System.Drawing.Point(8, 8);
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(3, 6);
            this.label75.AutoSize = true;
            // 
            // basic_5_money15
            // 
            this.basic_5_money15.Name = "basic_5_money15";
            this.basic_5_money15.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money15.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money15.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money15.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money15.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money15.DecimalPlaces = 2;
            // 
            // panel15
            // 
            this.panel15.Name = "panel15";
            this.panel15.Controls.Add(this.label75);
            this.panel15.Controls.Add(this.basic_5_money15);
            // 
            // label76
            // 
            this.label76.Name = "label76";
            this.label76.Text = "第16小时";
            this.label76.Location = new System.Drawing.Point(8, 8);
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(3, 6);
            this.label76.AutoSize = true;
            // 
            // basic_5_money16
            // 
            this.basic_5_money16.Name = "basic_5_money16";
            this.basic_5_money16.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money16.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money16.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money16.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money16.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money16.DecimalPlaces = 2;
            // 
            // panel16
            // 
            this.panel16.Name = "panel16";
            this.panel16.Controls.Add(this.label76);
            this.panel16.Controls.Add(this.basic_5_money16);
            // 
            // label77
            // 
            this.label77.Name = "label77";
            this.label77.Text = "第17小时";
            this.label77.Location = new System.Drawing.Point(8, 8);
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(3, 6);
            this.label77.AutoSize = true;
            // 
            // basic_5_money17
            // 
            this.basic_5_money17.Name = "basic_5_money17";
            this.basic_5_money17.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money17.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money17.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money17.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money17.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money17.DecimalPlaces = 2;
            // 
            // panel17
            // 
            this.panel17.Name = "panel17";
            this.panel17.Controls.Add(this.label77);
            this.panel17.Controls.Add(this.basic_5_money17);
            // 
            // label78
            // 
            this.label78.Name = "label78";
            this.label78.Text = "第18小时";
            this.label78.Location = new System.Drawing.Point(8, 8);
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(3, 6);
            this.label78.AutoSize = true;
            // 
            // basic_5_money18
            // 
            this.basic_5_money18.Name = "basic_5_money18";
            this.basic_5_money18.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money18.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money18.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money18.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money18.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money18.DecimalPlaces = 2;
            // 
            // panel18
            // 
            this.panel18.Name = "panel18";
            this.panel18.Controls.Add(this.label78);
            this.panel18.Controls.Add(this.basic_5_money18);
            // 
            // label79
            // 
            this.label79.Name = "label79";
            this.label79.Text = "第19小时";
            this.label79.Location = new System.Drawing.Point(8, 8);
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(3, 6);
            this.label79.AutoSize = true;
            // 
            // basic_5_money19
            // 
            this.basic_5_money19.Name = "basic_5_money19";
            this.basic_5_money19.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money19.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money19.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money19.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money19.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money19.DecimalPlaces = 2;
            // 
            // panel19
            // 
            this.panel19.Name = "panel19";
            this.panel19.Controls.Add(this.label79);
            this.panel19.Controls.Add(this.basic_5_money19);
            // 
            // label80
            // 
            this.label80.Name = "label80";
            this.label80.Text = "第20小时";
            this.label80.Location = new System.Drawing.Point(8, 8);
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(3, 6);
            this.label80.AutoSize = true;
            // 
            // basic_5_money20
            // 
            this.basic_5_money20.Name = "basic_5_money20";
            this.basic_5_money20.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money20.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money20.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money20.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money20.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money20.DecimalPlaces = 2;
            // 
            // panel20
            // 
            this.panel20.Name = "panel20";
            this.panel20.Controls.Add(this.label80);
            this.panel20.Controls.Add(this.basic_5_money20);
            // 
            // label81
            // 
            this.label81.Name = "label81";
            this.label81.Text = "第21小时";
            this.label81.Location = new System.Drawing.Point(8, 8);
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(3, 6);
            this.label81.AutoSize = true;
            // 
            // basic_5_money21
            // 
            this.basic_5_money21.Name = "basic_5_money21";
            this.basic_5_money21.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money21.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money21.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money21.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money21.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money21.DecimalPlaces = 2;
            // 
            // panel21
            // 
            this.panel21.Name = "panel21";
            this.panel21.Controls.Add(this.label81);
            this.panel21.Controls.Add(this.basic_5_money21);
            // 
            // label82
            // 
            this.label82.Name = "label82";
            this.label82.Text = "第22小时";
            this.label82.Location = new System.Drawing.Point(8, 8);
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(3, 6);
            this.label82.AutoSize = true;
            // 
            // basic_5_money22
            // 
            this.basic_5_money22.Name = "basic_5_money22";
            this.basic_5_money22.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money22.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money22.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money22.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money22.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money22.DecimalPlaces = 2;
            // 
            // panel22
            // 
            this.panel22.Name = "panel22";
            this.panel22.Controls.Add(this.label82);
            this.panel22.Controls.Add(this.basic_5_money22);
            // 
            // label83
            // 
            this.label83.Name = "label83";
            this.label83.Text = "第23小时";
            this.label83.Location = new System.Drawing.Point(8, 8);
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(3, 6);
            this.label83.AutoSize = true;
            // 
            // basic_5_money23
            // 
            this.basic_5_money23.Name = "basic_5_money23";
            this.basic_5_money23.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money23.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money23.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money23.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money23.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money23.DecimalPlaces = 2;
            // 
            // panel23
            // 
            this.panel23.Name = "panel23";
            this.panel23.Controls.Add(this.label83);
            this.panel23.Controls.Add(this.basic_5_money23);
            // 
            // label84
            // 
            this.label84.Name = "label84";
            this.label84.Text = "第24小时";
            this.label84.Location = new System.Drawing.Point(8, 8);
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(3, 6);
            this.label84.AutoSize = true;
            // 
            // basic_5_money24
            // 
            this.basic_5_money24.Name = "basic_5_money24";
            this.basic_5_money24.Location = new System.Drawing.Point(8, 36);
            this.basic_5_money24.Size = new System.Drawing.Size(100, 25);
            this.basic_5_money24.Location = new System.Drawing.Point(75, 3);
            this.basic_5_money24.Size = new System.Drawing.Size(80, 25);
            this.basic_5_money24.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.basic_5_money24.DecimalPlaces = 2;
            // 
            // panel24
            // 
            this.panel24.Name = "panel24";
            this.panel24.Controls.Add(this.label84);
            this.panel24.Controls.Add(this.basic_5_money24);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 20);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 150);
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel8, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel9, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel10, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel12, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel13, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel14, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel15, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel16, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel17, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel18, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel19, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel20, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel21, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel22, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel23, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel24, 5, 3);
            // 
            // groupBox12
            // 
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Text = "每小时金额";
            this.groupBox12.Location = new System.Drawing.Point(8, 8);
            this.groupBox12.Size = new System.Drawing.Size(1056, 180);
            this.groupBox12.Controls.Add(this.tableLayoutPanel1);
            // 
            // label145
            // 
            this.label145.Name = "label145";
            this.label145.Text = "basic_5_freeTime";
            this.label145.Location = new System.Drawing.Point(8, 23);
            this.label145.AutoSize = true;
            // 
            // basic_5_freeTime
            // 
            this.basic_5_freeTime.Name = "basic_5_freeTime";
            this.basic_5_freeTime.Location = new System.Drawing.Point(132, 20);
            this.basic_5_freeTime.Size = new System.Drawing.Size(100, 25);
            this.basic_5_freeTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // groupBox11
            // 
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Location = new System.Drawing.Point(8, 196);
            this.groupBox11.Size = new System.Drawing.Size(1056, 55);
            this.groupBox11.Controls.Add(this.label145);
            this.groupBox11.Controls.Add(this.basic_5_freeTime);
            // 
            // add_5_type1
            // 
            this.add_5_type1.Name = "add_5_type1";
            this.add_5_type1.Text = "add_5_type1";
            this.add_5_type1.Location = new System.Drawing.Point(8, 20);
            this.add_5_type1.Size = new System.Drawing.Size(105, 24);
            // 
            // add_5_type2
            // 
            this.add_5_type2.Name = "add_5_type2";
            this.add_5_type2.Text = "add_5_type2";
            this.add_5_type2.Location = new System.Drawing.Point(125, 20);
            this.add_5_type2.Size = new System.Drawing.Size(105, 24);
            // 
            // label146
            // 
            this.label146.Name = "label146";
            this.label146.Text = "add_5_time";
            this.label146.Location = new System.Drawing.Point(242, 23);
            this.label146.AutoSize = true;
            // 
            // add_5_time
            // 
            this.add_5_time.Name = "add_5_time";
            this.add_5_time.Location = new System.Drawing.Point(324, 20);
            this.add_5_time.Size = new System.Drawing.Size(100, 25);
            this.add_5_time.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label147
            // 
            this.label147.Name = "label147";
            this.label147.Text = "add_5_money";
            this.label147.Location = new System.Drawing.Point(436, 23);
            this.label147.AutoSize = true;
            // 
            // add_5_money
            // 
            this.add_5_money.Name = "add_5_money";
            this.add_5_money.Location = new System.Drawing.Point(525, 20);
            this.add_5_money.Size = new System.Drawing.Size(100, 25);
            this.add_5_money.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.add_5_money.DecimalPlaces = 2;
            // 
            // groupBox10
            // 
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Location = new System.Drawing.Point(8, 259);
            this.groupBox10.Size = new System.Drawing.Size(1056, 55);
            this.groupBox10.Controls.Add(this.add_5_type1);
            this.groupBox10.Controls.Add(this.add_5_type2);
            this.groupBox10.Controls.Add(this.label146);
            this.groupBox10.Controls.Add(this.add_5_time);
            this.groupBox10.Controls.Add(this.label147);
            this.groupBox10.Controls.Add(this.add_5_money);
            // 
            // label144
            // 
            this.label144.Name = "label144";
            this.label144.Text = "numeric_basic_5_maxMoney";
            this.label144.Location = new System.Drawing.Point(8, 325);
            this.label144.AutoSize = true;
            // 
            // numeric_basic_5_maxMoney
            // 
            this.numeric_basic_5_maxMoney.Name = "numeric_basic_5_maxMoney";
            this.numeric_basic_5_maxMoney.Location = new System.Drawing.Point(188, 322);
            this.numeric_basic_5_maxMoney.Size = new System.Drawing.Size(100, 25);
            this.numeric_basic_5_maxMoney.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numeric_basic_5_maxMoney.DecimalPlaces = 2;
            // 
            // checkBox_basic_5_addMoney
            // 
            this.checkBox_basic_5_addMoney.Name = "checkBox_basic_5_addMoney";
            this.checkBox_basic_5_addMoney.Text = "checkBox_basic_5_addMoney";
            this.checkBox_basic_5_addMoney.Location = new System.Drawing.Point(300, 322);
            this.checkBox_basic_5_addMoney.Size = new System.Drawing.Size(203, 24);
            // 
            // tabPage5
            // 
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "分时收费";
            this.tabPage5.Controls.Add(this.groupBox12);
            this.tabPage5.Controls.Add(this.groupBox11);
            this.tabPage5.Controls.Add(this.groupBox10);
            this.tabPage5.Controls.Add(this.label144);
            this.tabPage5.Controls.Add(this.numeric_basic_5_maxMoney);
            this.tabPage5.Controls.Add(this.checkBox_basic_5_addMoney);
            // 
            // label148
            // 
            this.label148.Name = "label148";
            this.label148.Text = "计费文件";
            this.label148.Location = new System.Drawing.Point(8, 23);
            this.label148.AutoSize = true;
            // 
            // textBox_fileUrl
            // 
            this.textBox_fileUrl.Name = "textBox_fileUrl";
            this.textBox_fileUrl.Location = new System.Drawing.Point(72, 20);
            this.textBox_fileUrl.Size = new System.Drawing.Size(600, 25);
            // 
            // skinButton1
            // 
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.Text = "选择文件";
            this.skinButton1.Location = new System.Drawing.Point(684, 20);
            this.skinButton1.Size = new System.Drawing.Size(100, 34);
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Location = new System.Drawing.Point(8, 8);
            this.groupBox15.Size = new System.Drawing.Size(1056, 64);
            this.groupBox15.Controls.Add(this.label148);
            this.groupBox15.Controls.Add(this.textBox_fileUrl);
            this.groupBox15.Controls.Add(this.skinButton1);
            // 
            // tabPage6
            // 
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "脚本收费";
            this.tabPage6.Controls.Add(this.groupBox15);
            // 
            // tabControl1
            // 
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(8, 41);
            this.tabControl1.Size = new System.Drawing.Size(1080, 470);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            // 
            // panelMain
            // 
            this.panelMain.Name = "panelMain";
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Controls.Add(this.textBox1);
            this.panelMain.Controls.Add(this.label3);
            this.panelMain.Controls.Add(this.comboBox_plateType);
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Controls.Add(this.comboBox_chargeType);
            this.panelMain.Controls.Add(this.label19);
            this.panelMain.Controls.Add(this.shortcut);
            this.panelMain.Controls.Add(this.checkBox_IsFreeDiscount);
            this.panelMain.Controls.Add(this.tabControl1);
            // 
            // Form_ChargeAdd
            // 
            this.ClientSize = new System.Drawing.Size(1100, 620);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "收费标准";
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panel_bottom);
            this.Load += new System.EventHandler(this.Form_ChargeAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numeric_basic_5_maxMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_5_money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_5_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_5_freeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_TwoTimeChargeModeByTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_ToMaxTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour4_0ToMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour3_Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour1to2_Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_4_hour1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_4_money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_money1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_a3_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_moneyByCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_money33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_money1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_money3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.night_4_time3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_money1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_a3_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_moneyByCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_money33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_money1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_money3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day_4_time3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_3_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_3_money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_3_money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_3_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi_Add_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi6_Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi6_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi5_Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi5_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi4_Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi4_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi3_Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi3_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi2_Money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_JieTi2_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_MaxMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_money3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_time3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_2_money1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_money)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_2_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_month)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_twoday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_money3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_money1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limit_time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.add_money1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_money1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_a3_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_money3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_time3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_time2_parkHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_money2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_money1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basic_freetime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
