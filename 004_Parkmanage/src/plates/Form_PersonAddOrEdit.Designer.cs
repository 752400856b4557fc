using Park_common.entity.plate;
using Park_common.unit;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Park_manage.plates
{
    public partial class Form_PersonAddOrEdit
    {
        private long plateId;
        private long personID;
        private Person personByEdit;
        /// <summary>
        /// 车辆类型id → cCodeType（储值车为AuthTypeCodeEnum.Value）
        /// </summary>
        private Dictionary<int, int> authTypeCodeList = new Dictionary<int, int>();
        /// <summary>
        /// 月租标准id → 每月金额
        /// </summary>
        private Dictionary<int, decimal> plateStandardList = new Dictionary<int, decimal>();
        /// <summary>
        /// 新增后的小票内容
        /// </summary>
        private Dictionary<string, string> list;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_pName;
        private System.Windows.Forms.CheckBox checkBox_personName;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_pPhone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_IDCardNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_departName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numeric_pParkSpaceCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_pAddress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_address1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_address2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_address3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBox_plates;
        private System.Windows.Forms.TextBox textBox_plateNumber;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label pictureBox_wenhao;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox_plateType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox_authType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBox_ChargeStandard;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBox_PlateStandard;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbo_authGroupKeys;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtp_BeginDateYMD;
        private System.Windows.Forms.DateTimePicker dtp_BeginDateHMS;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker dtp_EndDateYMD;
        private System.Windows.Forms.DateTimePicker dtp_EndDateHMS;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numeric_time;
        private System.Windows.Forms.ComboBox comboBox_timeType;
        private System.Windows.Forms.Button Btn_hour;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.NumericUpDown numeric_FactMoney;
        private System.Windows.Forms.Label labelBalance;
        private System.Windows.Forms.NumericUpDown numeric_balance;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.NumericUpDown numeric_balance2;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown numeric_freeTime;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown numeric_freeTimeCurr;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown parkHourMinutes;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_cardNumber;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox_plateParkingSpaceName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_remark;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBox_plateColor;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBox_paiFangDuan;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboBox_fuelType;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox useCharacter;

        /// <summary>
        /// plateId、personId都为0时新增人员和车辆；plateId为0、personId大于0时给该人员新增车辆；都大于0时修改
        /// </summary>
        public Form_PersonAddOrEdit(long plateId, long personId)
        {
            this.plateId = plateId;
            this.personID = personId;
            InitializeComponent();
        }

        private void Form_PersonAddOrEdit_Load(object sender, System.EventArgs e)
        {
            InIt(plateId);
        }

        /// <summary>
        /// 储时车增加的免费时长按单位（时、天、周、月……）换算成分钟
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            using (Form_FreeTimeUnit2 unit = new Form_FreeTimeUnit2((long)numeric_freeTime.Value))
            {
                if (unit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    numeric_freeTime.Value = unit.time;
                }
            }
        }

        /// <summary>
        /// 在表dt的column列后面加上values（每个值一行）
        /// </summary>
        private DataTable Convert(string column, string[] values, DataTable dt)
        {
            foreach (string value in values)
            {
                DataRow row = dt.NewRow();
                row[column] = value;
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 该人员的车辆
        /// </summary>
        private void InitTable1(long personId)
        {
            dataGridView1.DataSource = DBHelper.ExecuteDataTable(CommandType.Text, "select plateNumber as '车牌号码',authTypeStr as '车辆类型',plateTypeStr as '车辆型号',beginTime as '有效期始',endTime as '有效期止',"
                + "balance as '余额',groupName as '权限组',plateParkingSpaceName as '车位名称' from V_Park_PlateList where personId=@personId", new SqlParameter("@personId", personId));
        }

        /// <summary>
        /// 该人员的收费记录
        /// </summary>
        private void InitTable2(long personId)
        {
            dataGridView2.DataSource = DBHelper.ExecuteDataTable(CommandType.Text, "select plateNumber as '车牌号码',beginTime as '有效期始',endTime as '有效期止',receiveMoney as '应收金额',factMoney as '实收金额',"
                + "balance as '余额',remark as '备注',createName as '操作员',createTime as '时间' from Sys_Park_PlateCharge where personId=@personId order by id desc", new SqlParameter("@personId", personId));
        }

        /// <summary>
        /// 车辆参数（车牌颜色、排放阶段、燃油类型、使用性质）存入Sys_Park_Plate_Parameter，按车牌更新或新增
        /// </summary>
        private void SaveParameter(string plateNumber)
        {
            System.Func<SqlParameter[]> ps = () => new[] { new SqlParameter("@plateNumber", plateNumber), new SqlParameter("@plateId", plateId),
                new SqlParameter("@plateColor", comboBox_plateColor.Text), new SqlParameter("@paiFangDuan", comboBox_paiFangDuan.Text),
                new SqlParameter("@fuelType", comboBox_fuelType.Text), new SqlParameter("@useCharacter", useCharacter.Text) };
            if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter where plateNumber=@plateNumber", ps()) > 0)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_Plate_Parameter set plateId=@plateId,plateColor=@plateColor,paiFangDuan=@paiFangDuan,fuelType=@fuelType,useCharacter=@useCharacter,upload_yun=0 where plateNumber=@plateNumber", ps());
            }
            else
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_Plate_Parameter(dataType,plateId,plateNumber,plateColor,paiFangDuan,fuelType,useCharacter,createTime,upload_yun) "
                    + "values(0,@plateId,@plateNumber,@plateColor,@paiFangDuan,@fuelType,@useCharacter,GetDate(),0)", ps());
            }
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
            this.components = new System.ComponentModel.Container();
            this.btn_save = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.panelMain = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_pName = new System.Windows.Forms.TextBox();
            this.checkBox_personName = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_pPhone = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_IDCardNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_departName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numeric_pParkSpaceCount = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_pAddress = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_address1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_address2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_address3 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_plates = new System.Windows.Forms.ComboBox();
            this.textBox_plateNumber = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.pictureBox_wenhao = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_plateType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_authType = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox_ChargeStandard = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox_PlateStandard = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbo_authGroupKeys = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.dtp_BeginDateYMD = new System.Windows.Forms.DateTimePicker();
            this.dtp_BeginDateHMS = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.dtp_EndDateYMD = new System.Windows.Forms.DateTimePicker();
            this.dtp_EndDateHMS = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.numeric_time = new System.Windows.Forms.NumericUpDown();
            this.comboBox_timeType = new System.Windows.Forms.ComboBox();
            this.Btn_hour = new System.Windows.Forms.Button();
            this.labelMonth = new System.Windows.Forms.Label();
            this.numeric_FactMoney = new System.Windows.Forms.NumericUpDown();
            this.labelBalance = new System.Windows.Forms.Label();
            this.numeric_balance = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.numeric_balance2 = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.numeric_freeTime = new System.Windows.Forms.NumericUpDown();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label46 = new System.Windows.Forms.Label();
            this.numeric_freeTimeCurr = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.parkHourMinutes = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox_cardNumber = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_plateParkingSpaceName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_remark = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox_plateColor = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBox_paiFangDuan = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.comboBox_fuelType = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.useCharacter = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_pParkSpaceCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_FactMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_balance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_balance2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeTimeCurr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parkHourMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_save
            // 
            this.btn_save.Name = "btn_save";
            this.btn_save.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_save.Size = new System.Drawing.Size(960, 36);
            this.btn_save.Text = "保存";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "人员车辆";
            this.tabPage1.Controls.Add(this.dataGridView1);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "收费记录";
            this.tabPage2.Controls.Add(this.dataGridView2);
            // 
            // tabControl1
            // 
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Size = new System.Drawing.Size(960, 170);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "姓名";
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.AutoSize = true;
            // 
            // textBox_pName
            // 
            this.textBox_pName.Name = "textBox_pName";
            this.textBox_pName.Location = new System.Drawing.Point(46, 20);
            this.textBox_pName.Size = new System.Drawing.Size(150, 25);
            // 
            // checkBox_personName
            // 
            this.checkBox_personName.Name = "checkBox_personName";
            this.checkBox_personName.Text = "允许同名";
            this.checkBox_personName.Location = new System.Drawing.Point(208, 20);
            this.checkBox_personName.Size = new System.Drawing.Size(80, 24);
            // 
            // radioButton1
            // 
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "男";
            this.radioButton1.Location = new System.Drawing.Point(300, 20);
            this.radioButton1.Size = new System.Drawing.Size(41, 24);
            this.radioButton1.Checked = true;
            // 
            // radioButton2
            // 
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Text = "女";
            this.radioButton2.Location = new System.Drawing.Point(353, 20);
            this.radioButton2.Size = new System.Drawing.Size(41, 24);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "电话";
            this.label2.Location = new System.Drawing.Point(406, 23);
            this.label2.AutoSize = true;
            // 
            // textBox_pPhone
            // 
            this.textBox_pPhone.Name = "textBox_pPhone";
            this.textBox_pPhone.Location = new System.Drawing.Point(444, 20);
            this.textBox_pPhone.Size = new System.Drawing.Size(150, 25);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "身份证号";
            this.label3.Location = new System.Drawing.Point(606, 23);
            this.label3.AutoSize = true;
            // 
            // textBox_IDCardNumber
            // 
            this.textBox_IDCardNumber.Name = "textBox_IDCardNumber";
            this.textBox_IDCardNumber.Location = new System.Drawing.Point(670, 20);
            this.textBox_IDCardNumber.Size = new System.Drawing.Size(150, 25);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Text = "部门(双击选择)";
            this.label4.Location = new System.Drawing.Point(8, 56);
            this.label4.AutoSize = true;
            // 
            // textBox_departName
            // 
            this.textBox_departName.Name = "textBox_departName";
            this.textBox_departName.Location = new System.Drawing.Point(112, 53);
            this.textBox_departName.Size = new System.Drawing.Size(150, 25);
            this.textBox_departName.ReadOnly = true;
            this.textBox_departName.DoubleClick += new System.EventHandler(this.textBox_departName_DoubleClick);
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Text = "车位数";
            this.label5.Location = new System.Drawing.Point(274, 56);
            this.label5.AutoSize = true;
            // 
            // numeric_pParkSpaceCount
            // 
            this.numeric_pParkSpaceCount.Name = "numeric_pParkSpaceCount";
            this.numeric_pParkSpaceCount.Location = new System.Drawing.Point(325, 53);
            this.numeric_pParkSpaceCount.Size = new System.Drawing.Size(100, 25);
            this.numeric_pParkSpaceCount.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Text = "地址";
            this.label6.Location = new System.Drawing.Point(437, 56);
            this.label6.AutoSize = true;
            // 
            // textBox_pAddress
            // 
            this.textBox_pAddress.Name = "textBox_pAddress";
            this.textBox_pAddress.Location = new System.Drawing.Point(475, 53);
            this.textBox_pAddress.Size = new System.Drawing.Size(300, 25);
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Text = "楼号";
            this.label7.Location = new System.Drawing.Point(787, 56);
            this.label7.AutoSize = true;
            // 
            // textBox_address1
            // 
            this.textBox_address1.Name = "textBox_address1";
            this.textBox_address1.Location = new System.Drawing.Point(825, 53);
            this.textBox_address1.Size = new System.Drawing.Size(80, 25);
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Text = "单元号";
            this.label8.Location = new System.Drawing.Point(8, 89);
            this.label8.AutoSize = true;
            // 
            // textBox_address2
            // 
            this.textBox_address2.Name = "textBox_address2";
            this.textBox_address2.Location = new System.Drawing.Point(59, 86);
            this.textBox_address2.Size = new System.Drawing.Size(80, 25);
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Text = "户号";
            this.label9.Location = new System.Drawing.Point(151, 89);
            this.label9.AutoSize = true;
            // 
            // textBox_address3
            // 
            this.textBox_address3.Name = "textBox_address3";
            this.textBox_address3.Location = new System.Drawing.Point(189, 86);
            this.textBox_address3.Size = new System.Drawing.Size(80, 25);
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "人员信息";
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Size = new System.Drawing.Size(944, 121);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox_pName);
            this.groupBox1.Controls.Add(this.checkBox_personName);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox_pPhone);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_IDCardNumber);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox_departName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.numeric_pParkSpaceCount);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBox_pAddress);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.textBox_address1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBox_address2);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBox_address3);
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Text = "车牌号码";
            this.label10.Location = new System.Drawing.Point(8, 23);
            this.label10.AutoSize = true;
            // 
            // comboBox_plates
            // 
            this.comboBox_plates.Name = "comboBox_plates";
            this.comboBox_plates.Location = new System.Drawing.Point(72, 20);
            this.comboBox_plates.Size = new System.Drawing.Size(60, 25);
            this.comboBox_plates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // textBox_plateNumber
            // 
            this.textBox_plateNumber.Name = "textBox_plateNumber";
            this.textBox_plateNumber.Location = new System.Drawing.Point(144, 20);
            this.textBox_plateNumber.Size = new System.Drawing.Size(110, 25);
            // 
            // checkBox1
            // 
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "新增车牌";
            this.checkBox1.Location = new System.Drawing.Point(266, 20);
            this.checkBox1.Size = new System.Drawing.Size(80, 24);
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // pictureBox_wenhao
            // 
            this.pictureBox_wenhao.Name = "pictureBox_wenhao";
            this.pictureBox_wenhao.Text = "?";
            this.pictureBox_wenhao.Location = new System.Drawing.Point(358, 20);
            this.pictureBox_wenhao.AutoSize = true;
            this.pictureBox_wenhao.ForeColor = System.Drawing.Color.Blue;
            this.pictureBox_wenhao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_wenhao.Click += new System.EventHandler(this.pictureBox_wenhao_Click);
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Text = "车辆型号";
            this.label11.Location = new System.Drawing.Point(385, 23);
            this.label11.AutoSize = true;
            // 
            // comboBox_plateType
            // 
            this.comboBox_plateType.Name = "comboBox_plateType";
            this.comboBox_plateType.Location = new System.Drawing.Point(449, 20);
            this.comboBox_plateType.Size = new System.Drawing.Size(150, 25);
            this.comboBox_plateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Text = "车辆类型";
            this.label12.Location = new System.Drawing.Point(611, 23);
            this.label12.AutoSize = true;
            // 
            // comboBox_authType
            // 
            this.comboBox_authType.Name = "comboBox_authType";
            this.comboBox_authType.Location = new System.Drawing.Point(675, 20);
            this.comboBox_authType.Size = new System.Drawing.Size(150, 25);
            this.comboBox_authType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_authType.SelectedIndexChanged += new System.EventHandler(this.comboBox_authType_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Text = "收费标准";
            this.label13.Location = new System.Drawing.Point(8, 56);
            this.label13.AutoSize = true;
            // 
            // comboBox_ChargeStandard
            // 
            this.comboBox_ChargeStandard.Name = "comboBox_ChargeStandard";
            this.comboBox_ChargeStandard.Location = new System.Drawing.Point(72, 53);
            this.comboBox_ChargeStandard.Size = new System.Drawing.Size(150, 25);
            this.comboBox_ChargeStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Text = "月租标准";
            this.label14.Location = new System.Drawing.Point(234, 56);
            this.label14.AutoSize = true;
            // 
            // comboBox_PlateStandard
            // 
            this.comboBox_PlateStandard.Name = "comboBox_PlateStandard";
            this.comboBox_PlateStandard.Location = new System.Drawing.Point(298, 53);
            this.comboBox_PlateStandard.Size = new System.Drawing.Size(200, 25);
            this.comboBox_PlateStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PlateStandard.SelectedIndexChanged += new System.EventHandler(this.comboBox_PlateStandard_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Text = "权限组";
            this.label15.Location = new System.Drawing.Point(510, 56);
            this.label15.AutoSize = true;
            // 
            // cbo_authGroupKeys
            // 
            this.cbo_authGroupKeys.Name = "cbo_authGroupKeys";
            this.cbo_authGroupKeys.Location = new System.Drawing.Point(561, 53);
            this.cbo_authGroupKeys.Size = new System.Drawing.Size(220, 25);
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Text = "有效期始";
            this.label16.Location = new System.Drawing.Point(8, 89);
            this.label16.AutoSize = true;
            // 
            // dtp_BeginDateYMD
            // 
            this.dtp_BeginDateYMD.Name = "dtp_BeginDateYMD";
            this.dtp_BeginDateYMD.Location = new System.Drawing.Point(72, 86);
            this.dtp_BeginDateYMD.Size = new System.Drawing.Size(120, 25);
            this.dtp_BeginDateYMD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_BeginDateYMD.CustomFormat = "yyyy-MM-dd";
            // 
            // dtp_BeginDateHMS
            // 
            this.dtp_BeginDateHMS.Name = "dtp_BeginDateHMS";
            this.dtp_BeginDateHMS.Location = new System.Drawing.Point(204, 86);
            this.dtp_BeginDateHMS.Size = new System.Drawing.Size(100, 25);
            this.dtp_BeginDateHMS.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_BeginDateHMS.CustomFormat = "HH:mm:ss";
            this.dtp_BeginDateHMS.ShowUpDown = true;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Text = "有效期止";
            this.label17.Location = new System.Drawing.Point(316, 89);
            this.label17.AutoSize = true;
            // 
            // dtp_EndDateYMD
            // 
            this.dtp_EndDateYMD.Name = "dtp_EndDateYMD";
            this.dtp_EndDateYMD.Location = new System.Drawing.Point(380, 86);
            this.dtp_EndDateYMD.Size = new System.Drawing.Size(120, 25);
            this.dtp_EndDateYMD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_EndDateYMD.CustomFormat = "yyyy-MM-dd";
            // 
            // dtp_EndDateHMS
            // 
            this.dtp_EndDateHMS.Name = "dtp_EndDateHMS";
            this.dtp_EndDateHMS.Location = new System.Drawing.Point(512, 86);
            this.dtp_EndDateHMS.Size = new System.Drawing.Size(100, 25);
            this.dtp_EndDateHMS.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_EndDateHMS.CustomFormat = "HH:mm:ss";
            this.dtp_EndDateHMS.ShowUpDown = true;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Text = "延期";
            this.label18.Location = new System.Drawing.Point(624, 89);
            this.label18.AutoSize = true;
            // 
            // numeric_time
            // 
            this.numeric_time.Name = "numeric_time";
            this.numeric_time.Location = new System.Drawing.Point(662, 86);
            this.numeric_time.Size = new System.Drawing.Size(100, 25);
            this.numeric_time.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            // 
            // comboBox_timeType
            // 
            this.comboBox_timeType.Name = "comboBox_timeType";
            this.comboBox_timeType.Location = new System.Drawing.Point(774, 86);
            this.comboBox_timeType.Size = new System.Drawing.Size(60, 25);
            this.comboBox_timeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_timeType.Items.AddRange(new object[] { "月", "年", "天" });
            // 
            // Btn_hour
            // 
            this.Btn_hour.Name = "Btn_hour";
            this.Btn_hour.Text = "延期";
            this.Btn_hour.Location = new System.Drawing.Point(846, 86);
            this.Btn_hour.Size = new System.Drawing.Size(90, 30);
            this.Btn_hour.Click += new System.EventHandler(this.Btn_hour_Click);
            // 
            // labelMonth
            // 
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Text = "实收金额(元)";
            this.labelMonth.Location = new System.Drawing.Point(8, 127);
            this.labelMonth.AutoSize = true;
            // 
            // numeric_FactMoney
            // 
            this.numeric_FactMoney.Name = "numeric_FactMoney";
            this.numeric_FactMoney.Location = new System.Drawing.Point(99, 124);
            this.numeric_FactMoney.Size = new System.Drawing.Size(100, 25);
            this.numeric_FactMoney.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numeric_FactMoney.DecimalPlaces = 2;
            // 
            // labelBalance
            // 
            this.labelBalance.Name = "labelBalance";
            this.labelBalance.Text = "充值金额(元)";
            this.labelBalance.Location = new System.Drawing.Point(211, 127);
            this.labelBalance.AutoSize = true;
            // 
            // numeric_balance
            // 
            this.numeric_balance.Name = "numeric_balance";
            this.numeric_balance.Location = new System.Drawing.Point(302, 124);
            this.numeric_balance.Size = new System.Drawing.Size(100, 25);
            this.numeric_balance.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numeric_balance.DecimalPlaces = 2;
            // 
            // label43
            // 
            this.label43.Name = "label43";
            this.label43.Text = "当前余额(元)";
            this.label43.Location = new System.Drawing.Point(414, 127);
            this.label43.AutoSize = true;
            // 
            // numeric_balance2
            // 
            this.numeric_balance2.Name = "numeric_balance2";
            this.numeric_balance2.Location = new System.Drawing.Point(505, 124);
            this.numeric_balance2.Size = new System.Drawing.Size(100, 25);
            this.numeric_balance2.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numeric_balance2.DecimalPlaces = 2;
            this.numeric_balance2.ReadOnly = true;
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Text = "增加免费时长(分钟)";
            this.label33.Location = new System.Drawing.Point(617, 127);
            this.label33.AutoSize = true;
            // 
            // numeric_freeTime
            // 
            this.numeric_freeTime.Name = "numeric_freeTime";
            this.numeric_freeTime.Location = new System.Drawing.Point(747, 124);
            this.numeric_freeTime.Size = new System.Drawing.Size(100, 25);
            this.numeric_freeTime.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            // 
            // linkLabel2
            // 
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "按单位增加";
            this.linkLabel2.Location = new System.Drawing.Point(859, 124);
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Text = "当前免费时长(分钟)";
            this.label46.Location = new System.Drawing.Point(8, 160);
            this.label46.AutoSize = true;
            // 
            // numeric_freeTimeCurr
            // 
            this.numeric_freeTimeCurr.Name = "numeric_freeTimeCurr";
            this.numeric_freeTimeCurr.Location = new System.Drawing.Point(138, 157);
            this.numeric_freeTimeCurr.Size = new System.Drawing.Size(100, 25);
            this.numeric_freeTimeCurr.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Text = "累计停车时长(分钟)";
            this.label19.Location = new System.Drawing.Point(250, 160);
            this.label19.AutoSize = true;
            // 
            // parkHourMinutes
            // 
            this.parkHourMinutes.Name = "parkHourMinutes";
            this.parkHourMinutes.Location = new System.Drawing.Point(380, 157);
            this.parkHourMinutes.Size = new System.Drawing.Size(100, 25);
            this.parkHourMinutes.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Text = "卡号";
            this.label20.Location = new System.Drawing.Point(8, 193);
            this.label20.AutoSize = true;
            // 
            // textBox_cardNumber
            // 
            this.textBox_cardNumber.Name = "textBox_cardNumber";
            this.textBox_cardNumber.Location = new System.Drawing.Point(46, 190);
            this.textBox_cardNumber.Size = new System.Drawing.Size(150, 25);
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Text = "车位名称";
            this.label21.Location = new System.Drawing.Point(208, 193);
            this.label21.AutoSize = true;
            // 
            // textBox_plateParkingSpaceName
            // 
            this.textBox_plateParkingSpaceName.Name = "textBox_plateParkingSpaceName";
            this.textBox_plateParkingSpaceName.Location = new System.Drawing.Point(272, 190);
            this.textBox_plateParkingSpaceName.Size = new System.Drawing.Size(150, 25);
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Text = "备注";
            this.label22.Location = new System.Drawing.Point(434, 193);
            this.label22.AutoSize = true;
            // 
            // textBox_remark
            // 
            this.textBox_remark.Name = "textBox_remark";
            this.textBox_remark.Location = new System.Drawing.Point(472, 190);
            this.textBox_remark.Size = new System.Drawing.Size(300, 25);
            // 
            // groupBox2
            // 
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "车辆信息";
            this.groupBox2.Location = new System.Drawing.Point(8, 137);
            this.groupBox2.Size = new System.Drawing.Size(944, 225);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.comboBox_plates);
            this.groupBox2.Controls.Add(this.textBox_plateNumber);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.pictureBox_wenhao);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboBox_plateType);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.comboBox_authType);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.comboBox_ChargeStandard);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.comboBox_PlateStandard);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.cbo_authGroupKeys);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.dtp_BeginDateYMD);
            this.groupBox2.Controls.Add(this.dtp_BeginDateHMS);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.dtp_EndDateYMD);
            this.groupBox2.Controls.Add(this.dtp_EndDateHMS);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.numeric_time);
            this.groupBox2.Controls.Add(this.comboBox_timeType);
            this.groupBox2.Controls.Add(this.Btn_hour);
            this.groupBox2.Controls.Add(this.labelMonth);
            this.groupBox2.Controls.Add(this.numeric_FactMoney);
            this.groupBox2.Controls.Add(this.labelBalance);
            this.groupBox2.Controls.Add(this.numeric_balance);
            this.groupBox2.Controls.Add(this.label43);
            this.groupBox2.Controls.Add(this.numeric_balance2);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.numeric_freeTime);
            this.groupBox2.Controls.Add(this.linkLabel2);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Controls.Add(this.numeric_freeTimeCurr);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.parkHourMinutes);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.textBox_cardNumber);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.textBox_plateParkingSpaceName);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.textBox_remark);
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Text = "车牌颜色";
            this.label23.Location = new System.Drawing.Point(8, 23);
            this.label23.AutoSize = true;
            // 
            // comboBox_plateColor
            // 
            this.comboBox_plateColor.Name = "comboBox_plateColor";
            this.comboBox_plateColor.Location = new System.Drawing.Point(72, 20);
            this.comboBox_plateColor.Size = new System.Drawing.Size(150, 25);
            this.comboBox_plateColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_plateColor.Items.AddRange(new object[] { "蓝色", "黄色", "白色", "黑色", "新能源", "黄绿", "其他" });
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Text = "排放阶段";
            this.label24.Location = new System.Drawing.Point(234, 23);
            this.label24.AutoSize = true;
            // 
            // comboBox_paiFangDuan
            // 
            this.comboBox_paiFangDuan.Name = "comboBox_paiFangDuan";
            this.comboBox_paiFangDuan.Location = new System.Drawing.Point(298, 20);
            this.comboBox_paiFangDuan.Size = new System.Drawing.Size(150, 25);
            this.comboBox_paiFangDuan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_paiFangDuan.Items.AddRange(new object[] { "国0", "国1", "国2", "国3", "国4", "国5", "国6", "国7", "电动", "无排放阶段" });
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.Text = "燃油类型";
            this.label25.Location = new System.Drawing.Point(460, 23);
            this.label25.AutoSize = true;
            // 
            // comboBox_fuelType
            // 
            this.comboBox_fuelType.Name = "comboBox_fuelType";
            this.comboBox_fuelType.Location = new System.Drawing.Point(524, 20);
            this.comboBox_fuelType.Size = new System.Drawing.Size(150, 25);
            this.comboBox_fuelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fuelType.Items.AddRange(new object[] { "汽油", "柴油", "电", "混合油", "天然气", "液化石油气", "甲醇", "乙醇", "太阳能", "混合动力", "氢", "生物燃料", "无(仅限全挂车等无动力)", "其它" });
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Text = "使用性质";
            this.label26.Location = new System.Drawing.Point(686, 23);
            this.label26.AutoSize = true;
            // 
            // useCharacter
            // 
            this.useCharacter.Name = "useCharacter";
            this.useCharacter.Location = new System.Drawing.Point(750, 20);
            this.useCharacter.Size = new System.Drawing.Size(150, 25);
            this.useCharacter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.useCharacter.Items.AddRange(new object[] { "非营运", "公路客运", "公交客运", "出租客运", "旅游客运", "货运", "租赁货运", "租赁", "警用", "消防", "救护", "工程抢险", "营转非", "出租转非", "教练", "幼儿校车", "小学生校车", "初中生校车", "危险废物运输", "危险品运输" });
            // 
            // groupBox3
            // 
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "车辆参数";
            this.groupBox3.Location = new System.Drawing.Point(8, 370);
            this.groupBox3.Size = new System.Drawing.Size(944, 55);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.comboBox_plateColor);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.comboBox_paiFangDuan);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.comboBox_fuelType);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.useCharacter);
            // 
            // panelMain
            // 
            this.panelMain.Name = "panelMain";
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.groupBox1);
            this.panelMain.Controls.Add(this.groupBox2);
            this.panelMain.Controls.Add(this.groupBox3);
            // 
            // Form_PersonAddOrEdit
            // 
            this.ClientSize = new System.Drawing.Size(980, 720);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "人员车辆登记";
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btn_save);
            this.Load += new System.EventHandler(this.Form_PersonAddOrEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.parkHourMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeTimeCurr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_balance2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_balance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_FactMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_pParkSpaceCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
