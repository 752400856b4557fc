/*
 * Checks the typed password against a fixed string and, if it matches, stores the picked date in
 * the cValue column of the Sys_Park_Common row with id 10000. The form closes only when a row was
 * updated.
 */
using CCWin;
using CCWin.SkinControl;
using Park_common.unit;
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Park_common.config;
using Newtonsoft.Json.Linq;

namespace Park_charge.free
{
    public partial class Form_YanQi : Skin_DevExpress
    {
        public Form_YanQi()
        {
            InitializeComponent();
        }

        private void Form_Free_Load(object sender, EventArgs e)
        {
        }

        private void btn_canel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        

        private void btn_save_Click(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive. A mismatch writes nothing and leaves the
            // form open for another try.
            if (!"YOUR_EXTENSION_PASSWORD".Equals(textBox1.Text))
            {
                MessageBox.Show("密码错误！");
                return;
            }
            DateTime time = dateTimePicker1.Value;
            int result = Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue='" + time.ToString("yyyy-MM-dd HH:mm:ss") + "' where id=10000");
            if (result > 0)
            {
                MessageBox.Show("延期成功，请重新登录收费系统");
                this.Close();
            }
            else
            {
                MessageBox.Show("延期失败");
            }

        }
    }
}
