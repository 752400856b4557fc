using Park_common.unit;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.plates
{
    public partial class Form_BasicInfoAddOrEdit
    {
        /// <summary>
        /// Sys_Park_Plate_Parameter的id：0新增台账，大于0修改
        /// </summary>
        private long plateId;
        private Park_charge.unit.Form_Image form_Image;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_bottom;
        private CCWin.SkinControl.SkinButton btn_save;
        private CCWin.SkinControl.SkinButton btn_exit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_plateNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_plateColor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox plateType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox clzl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_paiFangDuan;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_fuelType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox useCharacter;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numeric_yunShuLiang;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_carVinNum;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_engineNum;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_greenNum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dateTimePicker_registeredTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox ownerName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox userAddress;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox vehicleModel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker issueDate;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox_goodsName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox huowuName;
        private System.Windows.Forms.PictureBox pictureBox_driverCardImage;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_driverCardImage;
        private CCWin.SkinControl.SkinButton Btn_ImgUrl;
        private System.Windows.Forms.PictureBox pictureBox_driverCardImage2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_driverCardImage2;
        private CCWin.SkinControl.SkinButton skinButton1;
        private System.Windows.Forms.PictureBox pictureBox_driverCardImage3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox_driverCardImage3;
        private CCWin.SkinControl.SkinButton skinButton2;

        public Form_BasicInfoAddOrEdit(long plateId)
        {
            this.plateId = plateId;
            InitializeComponent();
        }

        private void Form_BasicInfoAddOrEdit_Load(object sender, EventArgs e)
        {
            // 车辆类型、车辆种类为平台的代码，可选已有台账里用过的，也可直接输入
            plateType.DataSource = Distinct("plateType");
            clzl.DataSource = Distinct("clzl");
            comboBox_plateColor.SelectedIndex = 0;
            comboBox_paiFangDuan.SelectedIndex = 0;
            comboBox_fuelType.SelectedIndex = 0;
            useCharacter.SelectedIndex = 0;
            plateType.Text = "";
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "select * from Sys_Park_Plate_Parameter where id=@id", new SqlParameter("@id", plateId));
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }
            DataRow row = dt.Rows[0];
            textBox_plateNumber.Text = row["plateNumber"].ToString();
            comboBox_plateColor.Text = row["plateColor"].ToString();
            plateType.Text = row["plateType"].ToString();
            clzl.Text = row["clzl"].ToString();
            comboBox_paiFangDuan.Text = row["paiFangDuan"].ToString();
            comboBox_fuelType.Text = row["fuelType"].ToString();
            useCharacter.Text = row["useCharacter"].ToString();
            decimal yunShuLiang;
            decimal.TryParse(row["yunShuLiang"].ToString(), out yunShuLiang);
            numeric_yunShuLiang.Value = yunShuLiang;
            textBox_carVinNum.Text = row["carVinNum"].ToString();
            textBox_engineNum.Text = row["engineNum"].ToString();
            textBox_greenNum.Text = row["greenNum"].ToString();
            dateTimePicker_registeredTime.Text = row["registeredTime"].ToString();
            ownerName.Text = row["ownerName"].ToString();
            userAddress.Text = row["userAddress"].ToString();
            vehicleModel.Text = row["vehicleModel"].ToString();
            issueDate.Text = row["issueDate"].ToString();
            textBox_goodsName.Text = row["goodsName"].ToString();
            huowuName.Text = row["huowuName"].ToString();
            textBox_driverCardImage.Text = row["driverCardImage"].ToString();
            textBox_driverCardImage2.Text = row["driverCardImage2"].ToString();
            textBox_driverCardImage3.Text = row["engineImgUrl"].ToString();
        }

        private static DataTable Distinct(string column)
        {
            return DBHelper.ExecuteDataTable("select distinct " + column + " from Sys_Park_Plate_Parameter where " + column + " is not null and " + column + "<>''");
        }

        /// <summary>
        /// 先上传到开启的平台（新增uploadData，修改uploadData_edit），成功后保存台账
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            string plateNumber = textBox_plateNumber.Text.Trim().ToUpper();
            if (plateNumber == "")
            {
                MessageBox.Show("请填写车牌号码!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!(plateId > 0 ? uploadData_edit(plateNumber, plateType.Text) : uploadData(plateNumber, plateType.Text)))
            {
                return;
            }
            SqlParameter[] ps =
            {
                new SqlParameter("@id", plateId), new SqlParameter("@plateNumber", plateNumber), new SqlParameter("@plateColor", comboBox_plateColor.Text),
                new SqlParameter("@plateType", plateType.Text), new SqlParameter("@clzl", clzl.Text), new SqlParameter("@paiFangDuan", comboBox_paiFangDuan.Text),
                new SqlParameter("@fuelType", comboBox_fuelType.Text), new SqlParameter("@useCharacter", useCharacter.Text), new SqlParameter("@yunShuLiang", numeric_yunShuLiang.Value),
                new SqlParameter("@carVinNum", textBox_carVinNum.Text), new SqlParameter("@engineNum", textBox_engineNum.Text), new SqlParameter("@greenNum", textBox_greenNum.Text),
                new SqlParameter("@registeredTime", dateTimePicker_registeredTime.Text), new SqlParameter("@ownerName", ownerName.Text), new SqlParameter("@userAddress", userAddress.Text),
                new SqlParameter("@vehicleModel", vehicleModel.Text), new SqlParameter("@issueDate", issueDate.Text), new SqlParameter("@goodsName", textBox_goodsName.Text),
                new SqlParameter("@huowuName", huowuName.Text), new SqlParameter("@driverCardImage", textBox_driverCardImage.Text),
                new SqlParameter("@driverCardImage2", textBox_driverCardImage2.Text), new SqlParameter("@engineImgUrl", textBox_driverCardImage3.Text)
            };
            string columns = "plateNumber,plateColor,plateType,clzl,paiFangDuan,fuelType,useCharacter,yunShuLiang,carVinNum,engineNum,greenNum,registeredTime,"
                + "ownerName,userAddress,vehicleModel,issueDate,goodsName,huowuName,driverCardImage,driverCardImage2,engineImgUrl";
            if (plateId > 0)
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_Plate_Parameter set createTime=GetDate(),upload_yun=1," + string.Join(",", Array.ConvertAll(columns.Split(','), c => c + "=@" + c)) + " where id=@id", ps);
            }
            else
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_Plate_Parameter(dataType,createTime,upload_yun," + columns + ") values(0,GetDate(),1,@" + columns.Replace(",", ",@") + ")", ps);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.btn_exit = new CCWin.SkinControl.SkinButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_plateNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_plateColor = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.plateType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.clzl = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_paiFangDuan = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_fuelType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.useCharacter = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numeric_yunShuLiang = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_carVinNum = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_engineNum = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_greenNum = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dateTimePicker_registeredTime = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.ownerName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.userAddress = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.vehicleModel = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.issueDate = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_goodsName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.huowuName = new System.Windows.Forms.TextBox();
            this.pictureBox_driverCardImage = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_driverCardImage = new System.Windows.Forms.TextBox();
            this.Btn_ImgUrl = new CCWin.SkinControl.SkinButton();
            this.pictureBox_driverCardImage2 = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox_driverCardImage2 = new System.Windows.Forms.TextBox();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.pictureBox_driverCardImage3 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_driverCardImage3 = new System.Windows.Forms.TextBox();
            this.skinButton2 = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_yunShuLiang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_driverCardImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_driverCardImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_driverCardImage3)).BeginInit();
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
            // btn_exit
            // 
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Text = "关闭";
            this.btn_exit.Location = new System.Drawing.Point(120, 8);
            this.btn_exit.Size = new System.Drawing.Size(100, 34);
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Size = new System.Drawing.Size(900, 50);
            this.panel_bottom.Controls.Add(this.btn_save);
            this.panel_bottom.Controls.Add(this.btn_exit);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "车牌号码";
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.AutoSize = true;
            // 
            // textBox_plateNumber
            // 
            this.textBox_plateNumber.Name = "textBox_plateNumber";
            this.textBox_plateNumber.Location = new System.Drawing.Point(72, 20);
            this.textBox_plateNumber.Size = new System.Drawing.Size(150, 25);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "车牌颜色";
            this.label2.Location = new System.Drawing.Point(234, 23);
            this.label2.AutoSize = true;
            // 
            // comboBox_plateColor
            // 
            this.comboBox_plateColor.Name = "comboBox_plateColor";
            this.comboBox_plateColor.Location = new System.Drawing.Point(298, 20);
            this.comboBox_plateColor.Size = new System.Drawing.Size(150, 25);
            this.comboBox_plateColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_plateColor.Items.AddRange(new object[] { "蓝色", "黄色", "白色", "黑色", "绿色", "新能源", "新能源绿牌", "黄绿色", "新能源绿黄牌", "其他" });
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "车辆类型";
            this.label3.Location = new System.Drawing.Point(460, 23);
            this.label3.AutoSize = true;
            // 
            // plateType
            // 
            this.plateType.Name = "plateType";
            this.plateType.Location = new System.Drawing.Point(524, 20);
            this.plateType.Size = new System.Drawing.Size(150, 25);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Text = "车辆种类";
            this.label4.Location = new System.Drawing.Point(8, 56);
            this.label4.AutoSize = true;
            // 
            // clzl
            // 
            this.clzl.Name = "clzl";
            this.clzl.Location = new System.Drawing.Point(72, 53);
            this.clzl.Size = new System.Drawing.Size(150, 25);
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Text = "排放阶段";
            this.label5.Location = new System.Drawing.Point(8, 89);
            this.label5.AutoSize = true;
            // 
            // comboBox_paiFangDuan
            // 
            this.comboBox_paiFangDuan.Name = "comboBox_paiFangDuan";
            this.comboBox_paiFangDuan.Location = new System.Drawing.Point(72, 86);
            this.comboBox_paiFangDuan.Size = new System.Drawing.Size(150, 25);
            this.comboBox_paiFangDuan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_paiFangDuan.Items.AddRange(new object[] { "国0", "国1", "国2", "国3", "国4", "国5", "国6", "国7", "电动", "无排放阶段" });
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Text = "燃油类型";
            this.label6.Location = new System.Drawing.Point(234, 89);
            this.label6.AutoSize = true;
            // 
            // comboBox_fuelType
            // 
            this.comboBox_fuelType.Name = "comboBox_fuelType";
            this.comboBox_fuelType.Location = new System.Drawing.Point(298, 86);
            this.comboBox_fuelType.Size = new System.Drawing.Size(150, 25);
            this.comboBox_fuelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fuelType.Items.AddRange(new object[] { "汽油", "柴油", "电", "混合油", "天然气", "液化石油气", "甲醇", "乙醇", "太阳能", "混合动力", "氢", "生物燃料", "无(仅限全挂车等无动力)", "其它" });
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Text = "使用性质";
            this.label7.Location = new System.Drawing.Point(460, 89);
            this.label7.AutoSize = true;
            // 
            // useCharacter
            // 
            this.useCharacter.Name = "useCharacter";
            this.useCharacter.Location = new System.Drawing.Point(524, 86);
            this.useCharacter.Size = new System.Drawing.Size(150, 25);
            this.useCharacter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.useCharacter.Items.AddRange(new object[] { "非营运", "公路客运", "公交客运", "出租客运", "旅游客运", "货运", "租赁货运", "租赁", "警用", "消防", "救护", "工程抢险", "营转非", "出租转非", "教练", "幼儿校车", "小学生校车", "初中生校车", "危险废物运输", "危险品运输" });
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Text = "运输量(吨)";
            this.label8.Location = new System.Drawing.Point(686, 89);
            this.label8.AutoSize = true;
            // 
            // numeric_yunShuLiang
            // 
            this.numeric_yunShuLiang.Name = "numeric_yunShuLiang";
            this.numeric_yunShuLiang.Location = new System.Drawing.Point(764, 86);
            this.numeric_yunShuLiang.Size = new System.Drawing.Size(100, 25);
            this.numeric_yunShuLiang.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numeric_yunShuLiang.DecimalPlaces = 2;
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Text = "车辆识别代码";
            this.label9.Location = new System.Drawing.Point(8, 122);
            this.label9.AutoSize = true;
            // 
            // textBox_carVinNum
            // 
            this.textBox_carVinNum.Name = "textBox_carVinNum";
            this.textBox_carVinNum.Location = new System.Drawing.Point(98, 119);
            this.textBox_carVinNum.Size = new System.Drawing.Size(150, 25);
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Text = "发动机号";
            this.label10.Location = new System.Drawing.Point(260, 122);
            this.label10.AutoSize = true;
            // 
            // textBox_engineNum
            // 
            this.textBox_engineNum.Name = "textBox_engineNum";
            this.textBox_engineNum.Location = new System.Drawing.Point(324, 119);
            this.textBox_engineNum.Size = new System.Drawing.Size(150, 25);
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Text = "环保编号";
            this.label11.Location = new System.Drawing.Point(486, 122);
            this.label11.AutoSize = true;
            // 
            // textBox_greenNum
            // 
            this.textBox_greenNum.Name = "textBox_greenNum";
            this.textBox_greenNum.Location = new System.Drawing.Point(550, 119);
            this.textBox_greenNum.Size = new System.Drawing.Size(150, 25);
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Text = "注册日期";
            this.label12.Location = new System.Drawing.Point(8, 155);
            this.label12.AutoSize = true;
            // 
            // dateTimePicker_registeredTime
            // 
            this.dateTimePicker_registeredTime.Name = "dateTimePicker_registeredTime";
            this.dateTimePicker_registeredTime.Location = new System.Drawing.Point(72, 152);
            this.dateTimePicker_registeredTime.Size = new System.Drawing.Size(130, 25);
            this.dateTimePicker_registeredTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_registeredTime.CustomFormat = "yyyy-MM-dd";
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Text = "所有人";
            this.label13.Location = new System.Drawing.Point(8, 188);
            this.label13.AutoSize = true;
            // 
            // ownerName
            // 
            this.ownerName.Name = "ownerName";
            this.ownerName.Location = new System.Drawing.Point(59, 185);
            this.ownerName.Size = new System.Drawing.Size(150, 25);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Text = "住址";
            this.label14.Location = new System.Drawing.Point(221, 188);
            this.label14.AutoSize = true;
            // 
            // userAddress
            // 
            this.userAddress.Name = "userAddress";
            this.userAddress.Location = new System.Drawing.Point(259, 185);
            this.userAddress.Size = new System.Drawing.Size(260, 25);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Text = "品牌型号";
            this.label15.Location = new System.Drawing.Point(531, 188);
            this.label15.AutoSize = true;
            // 
            // vehicleModel
            // 
            this.vehicleModel.Name = "vehicleModel";
            this.vehicleModel.Location = new System.Drawing.Point(595, 185);
            this.vehicleModel.Size = new System.Drawing.Size(150, 25);
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Text = "发证日期";
            this.label16.Location = new System.Drawing.Point(8, 221);
            this.label16.AutoSize = true;
            // 
            // issueDate
            // 
            this.issueDate.Name = "issueDate";
            this.issueDate.Location = new System.Drawing.Point(72, 218);
            this.issueDate.Size = new System.Drawing.Size(130, 25);
            this.issueDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.issueDate.CustomFormat = "yyyy-MM-dd";
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Text = "车队名称";
            this.label17.Location = new System.Drawing.Point(8, 254);
            this.label17.AutoSize = true;
            // 
            // textBox_goodsName
            // 
            this.textBox_goodsName.Name = "textBox_goodsName";
            this.textBox_goodsName.Location = new System.Drawing.Point(72, 251);
            this.textBox_goodsName.Size = new System.Drawing.Size(150, 25);
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Text = "货物名称";
            this.label18.Location = new System.Drawing.Point(234, 254);
            this.label18.AutoSize = true;
            // 
            // huowuName
            // 
            this.huowuName.Name = "huowuName";
            this.huowuName.Location = new System.Drawing.Point(298, 251);
            this.huowuName.Size = new System.Drawing.Size(150, 25);
            // 
            // pictureBox_driverCardImage
            // 
            this.pictureBox_driverCardImage.Name = "pictureBox_driverCardImage";
            this.pictureBox_driverCardImage.Location = new System.Drawing.Point(8, 284);
            this.pictureBox_driverCardImage.Size = new System.Drawing.Size(120, 90);
            this.pictureBox_driverCardImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_driverCardImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_driverCardImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_driverCardImage.Click += new System.EventHandler(this.pictureBox_driverCardImage_Click);
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Text = "行驶证照片";
            this.label19.Location = new System.Drawing.Point(140, 287);
            this.label19.AutoSize = true;
            // 
            // textBox_driverCardImage
            // 
            this.textBox_driverCardImage.Name = "textBox_driverCardImage";
            this.textBox_driverCardImage.Location = new System.Drawing.Point(217, 284);
            this.textBox_driverCardImage.Size = new System.Drawing.Size(260, 25);
            this.textBox_driverCardImage.ReadOnly = true;
            // 
            // Btn_ImgUrl
            // 
            this.Btn_ImgUrl.Name = "Btn_ImgUrl";
            this.Btn_ImgUrl.Text = "拍照/选择";
            this.Btn_ImgUrl.Location = new System.Drawing.Point(489, 284);
            this.Btn_ImgUrl.Size = new System.Drawing.Size(100, 34);
            this.Btn_ImgUrl.Click += new System.EventHandler(this.Btn_ImgUrl_Click);
            // 
            // pictureBox_driverCardImage2
            // 
            this.pictureBox_driverCardImage2.Name = "pictureBox_driverCardImage2";
            this.pictureBox_driverCardImage2.Location = new System.Drawing.Point(8, 382);
            this.pictureBox_driverCardImage2.Size = new System.Drawing.Size(120, 90);
            this.pictureBox_driverCardImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_driverCardImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_driverCardImage2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_driverCardImage2.Click += new System.EventHandler(this.pictureBox_driverCardImage_Click);
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Text = "随车清单照片";
            this.label20.Location = new System.Drawing.Point(140, 385);
            this.label20.AutoSize = true;
            // 
            // textBox_driverCardImage2
            // 
            this.textBox_driverCardImage2.Name = "textBox_driverCardImage2";
            this.textBox_driverCardImage2.Location = new System.Drawing.Point(230, 382);
            this.textBox_driverCardImage2.Size = new System.Drawing.Size(260, 25);
            this.textBox_driverCardImage2.ReadOnly = true;
            // 
            // skinButton1
            // 
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.Text = "拍照/选择";
            this.skinButton1.Location = new System.Drawing.Point(502, 382);
            this.skinButton1.Size = new System.Drawing.Size(100, 34);
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // pictureBox_driverCardImage3
            // 
            this.pictureBox_driverCardImage3.Name = "pictureBox_driverCardImage3";
            this.pictureBox_driverCardImage3.Location = new System.Drawing.Point(8, 480);
            this.pictureBox_driverCardImage3.Size = new System.Drawing.Size(120, 90);
            this.pictureBox_driverCardImage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_driverCardImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_driverCardImage3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_driverCardImage3.Click += new System.EventHandler(this.pictureBox_driverCardImage_Click);
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Text = "车辆照片";
            this.label21.Location = new System.Drawing.Point(140, 483);
            this.label21.AutoSize = true;
            // 
            // textBox_driverCardImage3
            // 
            this.textBox_driverCardImage3.Name = "textBox_driverCardImage3";
            this.textBox_driverCardImage3.Location = new System.Drawing.Point(204, 480);
            this.textBox_driverCardImage3.Size = new System.Drawing.Size(260, 25);
            this.textBox_driverCardImage3.ReadOnly = true;
            // 
            // skinButton2
            // 
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.Text = "拍照/选择";
            this.skinButton2.Location = new System.Drawing.Point(476, 480);
            this.skinButton2.Size = new System.Drawing.Size(100, 34);
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Text = "车辆台账";
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox_plateNumber);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox_plateColor);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.plateType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.clzl);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBox_paiFangDuan);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBox_fuelType);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.useCharacter);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.numeric_yunShuLiang);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBox_carVinNum);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.textBox_engineNum);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBox_greenNum);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.dateTimePicker_registeredTime);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.ownerName);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.userAddress);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.vehicleModel);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.issueDate);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.textBox_goodsName);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.huowuName);
            this.groupBox1.Controls.Add(this.pictureBox_driverCardImage);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.textBox_driverCardImage);
            this.groupBox1.Controls.Add(this.Btn_ImgUrl);
            this.groupBox1.Controls.Add(this.pictureBox_driverCardImage2);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.textBox_driverCardImage2);
            this.groupBox1.Controls.Add(this.skinButton1);
            this.groupBox1.Controls.Add(this.pictureBox_driverCardImage3);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.textBox_driverCardImage3);
            this.groupBox1.Controls.Add(this.skinButton2);
            // 
            // Form_BasicInfoAddOrEdit
            // 
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "车辆台账";
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel_bottom);
            this.Load += new System.EventHandler(this.Form_BasicInfoAddOrEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_driverCardImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_driverCardImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_driverCardImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_yunShuLiang)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
