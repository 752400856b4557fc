/*
 * Loads one row from V_Park_PlateList by plateId, shows its current state and suggests a new end
 * time. On save, a stored-value plate (authTypeCode "2") gets the entered amount added to its
 * balance. Any other plate gets a new begin and end time. Both branches also reset upload_yun and
 * upload_yun2, then save a charge record and an operation record built from the same row. If no
 * row is found, plate stays null and save is disabled, so every later read of plate happens only
 * after a successful load.
 */
using Park_common.entity.plate;
using Park_common.unit;
using Park_manage_dao.plate;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 充值续期：储值车（authTypeCode 2）充值余额，其他车辆延长有效期；记收费记录和车辆操作记录
    /// </summary>
    public class Form_PersonTopUp : CCWin.Skin_DevExpress
    {
        private readonly long plateId;
        private DataRow plate;
        private Label label_info;
        private Label label_endTime;
        private Label label_money;
        private DateTimePicker dtp_endTime;
        private NumericUpDown numeric_money;
        private Button btn_save;

        public Form_PersonTopUp(long plateId)
        {
            this.plateId = plateId;
            // Must run before the lookup below, because both the failure path and the success path
            // use the controls it creates.
            InitializeComponent();
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "select * from V_Park_PlateList where plateId=@id", new SqlParameter("@id", plateId));
            if (dt == null || dt.Rows.Count == 0)
            {
                btn_save.Enabled = false;
                return;
            }
            plate = dt.Rows[0];
            label_info.Text = "车牌：" + plate["plateNumber"] + "    类型：" + plate["authTypeStr"] + "    有效期：" + plate["beginTime"] + " 至 " + plate["endTime"] + "    余额：" + plate["balance"];
            DateTime endTime;
            // If the text does not parse, endTime stays DateTime.MinValue, which is never later
            // than now, so the fallback below is used.
            DateTime.TryParse(plate["endTime"].ToString(), out endTime);
            // A plate that is still valid is extended from its current end. An expired or blank
            // one starts from the last second of today (23:59:59). Either way one month is added.
            dtp_endTime.Value = (endTime > DateTime.Now ? endTime : DateTime.Today.AddDays(1).AddSeconds(-1)).AddMonths(1);
            bool stored = IsStoredValue;
            label_endTime.Visible = dtp_endTime.Visible = !stored;
            label_money.Text = stored ? "充值金额(元)" : "实收金额(元)";
        }

        private bool IsStoredValue
        {
            // Compares the column's string form, so a numeric 2 and a text "2" both count as
            // stored value.
            get { return "2".Equals(plate["authTypeCode"].ToString()); }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            decimal balance;
            // A missing or unparsable balance counts as 0 before the top-up is added.
            decimal.TryParse(plate["balance"].ToString(), out balance);
            string beginTime = plate["beginTime"].ToString();
            string endTime = plate["endTime"].ToString();
            if (IsStoredValue)
            {
                // balance now holds the new total, which is also written into both records below.
                balance += numeric_money.Value;
                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,balance=@balance where id=@id", new SqlParameter("@balance", balance), new SqlParameter("@id", plateId));
            }
            else
            {
                // A plate with no start date is given today at 00:00:00.
                if (string.IsNullOrEmpty(beginTime))
                {
                    beginTime = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
                }
                endTime = dtp_endTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,beginTime=@beginTime,endTime=@endTime where id=@id",
                    new SqlParameter("@beginTime", beginTime), new SqlParameter("@endTime", endTime), new SqlParameter("@id", plateId));
            }
            // In the stored-value branch, beginTime and endTime still hold the row's original
            // strings, so both records show the validity period unchanged.
            long personId;
            long.TryParse(plate["personId"].ToString(), out personId);
            int authType;
            int.TryParse(plate["authType"].ToString(), out authType);
            PlateChargeDao.Save(new PlateCharge
            {
                personId = personId, personName = plate["pName"].ToString(), personPhone = plate["pPhone"].ToString(), personAddress = plate["pAddress"].ToString(),
                plateNumber = plate["plateNumber"].ToString(), plateParkingSpaceName = plate["plateParkingSpaceName"].ToString(), authType = authType,
                beginTime = beginTime, endTime = endTime, balance = balance, chargeType = 1, receiveMoney = numeric_money.Value, factMoney = numeric_money.Value,
                createName = Form_Main.user.userName, remark = "充值续期", orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss"), payUnit = "月"
            });
            PlateOperationRecordDao.Save(new PlateOperationRecord
            {
                personId = personId, plateId = plateId, personName = plate["pName"].ToString(), personPhone = plate["pPhone"].ToString(), personAddress = plate["pAddress"].ToString(),
                plateNumber = plate["plateNumber"].ToString(), authType = authType, beginTime = beginTime, endTime = endTime, balance = balance,
                OpName = Form_Main.user.userName, OpType = 5, OpContent = "车辆登记列表-充值续期"
            });
            MessageBox.Show("充值续期成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label_info = new Label { AutoSize = true, Location = new System.Drawing.Point(20, 20) };
            this.label_endTime = new Label { Text = "有效期至", AutoSize = true, Location = new System.Drawing.Point(20, 64) };
            this.dtp_endTime = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Location = new System.Drawing.Point(130, 60), Size = new System.Drawing.Size(200, 25) };
            this.label_money = new Label { AutoSize = true, Location = new System.Drawing.Point(20, 104) };
            this.numeric_money = new NumericUpDown { Maximum = 1000000, DecimalPlaces = 2, Location = new System.Drawing.Point(130, 100), Size = new System.Drawing.Size(200, 25) };
            this.btn_save = new Button { Text = "保存", Location = new System.Drawing.Point(130, 145), Size = new System.Drawing.Size(90, 30) };
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.Controls.AddRange(new Control[] { label_info, label_endTime, dtp_endTime, label_money, numeric_money, btn_save });
            this.ClientSize = new System.Drawing.Size(620, 195);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "充值续期";
        }
    }
}
