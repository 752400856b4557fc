/*
 * A dialog that collects a parking-lot name, address and phone. The text boxes are public, so the
 * caller reads them after an OK result.
 */
using System;
using System.Windows.Forms;

namespace Park_charge.unit
{
    /// <summary>
    /// 输入车场名称、地址、电话：确定后调用处读三个输入框
    /// </summary>
    public class Form_ParkName : Park_charge.Form_Dialog
    {
        public TextBox textBox1;
        public TextBox textBox_address;
        public TextBox textBox_phone;

        public Form_ParkName()
            : base("车场信息")
        {
            textBox1 = Row("车场名称", new TextBox());
            textBox_address = Row("车场地址", new TextBox());
            textBox_phone = Row("联系电话", new TextBox());
            // The OK button also runs btn_save_Click, which can cancel the close.
            Button("确定", DialogResult.OK, btn_save_Click);
            Button("取消", DialogResult.Cancel, null);
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty. Address and phone are not checked.
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
            {
                MessageBox.Show("请输入车场名称！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting DialogResult back to None keeps the dialog open after the warning, so
                // the user can enter a name.
                DialogResult = DialogResult.None;
            }
        }
    }
}
