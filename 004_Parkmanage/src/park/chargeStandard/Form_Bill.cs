/*
 * Test calculation for one charge standard. The pickers start at two hours ago and now. 计算 passes
 * chargeId, both times, the trimmed plate and false to BillDao.ChargeByTime. It shows the amount
 * due and free minutes when code is 1, otherwise the returned message.
 */
using Park_bill;
using Park_bill.entity;
using System;
using System.Windows.Forms;

namespace Park_manage.park.chargeStandard
{
    /// <summary>
    /// 收费试算：按收费标准计算一次停车（入场时间到出场时间）的应收金额
    /// </summary>
    public class Form_Bill : CCWin.Skin_DevExpress
    {
        private int chargeId;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label_result;
        private DateTimePicker dtp_begin;
        private DateTimePicker dtp_end;
        private TextBox textBox_plateNumber;
        private Button btn_count;

        public Form_Bill(int chargeId)
        {
            this.chargeId = chargeId;
            InitializeComponent();
            // Set after InitializeComponent so the pickers exist; the default range is a two-hour
            // stay.
            dtp_begin.Value = DateTime.Now.AddHours(-2);
            dtp_end.Value = DateTime.Now;
        }

        private void btn_count_Click(object sender, EventArgs e)
        {
            ChargeResult result = BillDao.ChargeByTime(chargeId, dtp_begin.Value, dtp_end.Value, textBox_plateNumber.Text.Trim(), false);
            label_result.Text = result.code == 1
                ? "应收：" + result.receiveMoney + "元    免费时长：" + result.freeParkTime + "分钟"
                : "计费失败：" + result.message;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label_result = new Label();
            this.dtp_begin = new DateTimePicker();
            this.dtp_end = new DateTimePicker();
            this.textBox_plateNumber = new TextBox();
            this.btn_count = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "入场时间";
            this.dtp_begin.Format = DateTimePickerFormat.Custom;
            this.dtp_begin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtp_begin.Location = new System.Drawing.Point(100, 20);
            this.dtp_begin.Size = new System.Drawing.Size(200, 25);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 64);
            this.label2.Text = "出场时间";
            this.dtp_end.Format = DateTimePickerFormat.Custom;
            this.dtp_end.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtp_end.Location = new System.Drawing.Point(100, 60);
            this.dtp_end.Size = new System.Drawing.Size(200, 25);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 104);
            this.label3.Text = "车牌号码";
            this.textBox_plateNumber.Location = new System.Drawing.Point(100, 100);
            this.textBox_plateNumber.Size = new System.Drawing.Size(200, 25);
            this.btn_count.Location = new System.Drawing.Point(320, 98);
            this.btn_count.Size = new System.Drawing.Size(90, 30);
            this.btn_count.Text = "计算";
            this.btn_count.Click += new EventHandler(this.btn_count_Click);
            this.label_result.AutoSize = true;
            this.label_result.Location = new System.Drawing.Point(20, 150);
            this.ClientSize = new System.Drawing.Size(440, 190);
            this.Controls.AddRange(new Control[] { label1, dtp_begin, label2, dtp_end, label3, textBox_plateNumber, btn_count, label_result });
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "收费试算";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
