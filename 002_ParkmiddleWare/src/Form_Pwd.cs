/*
 * Builds a small modal password dialog in code: a masked text box and two buttons whose
 * DialogResult values close the form when clicked. The caller reads ShowDialog's result and then
 * textBox1.Text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Park_middleWare
{
    /// <summary>
    /// 输入密码: OK with the typed password in textBox1, checked by the caller.
    /// </summary>
    public class Form_Pwd : CCWin.Skin_DevExpress
    {
        public TextBox textBox1 = new TextBox();

        public Form_Pwd()
        {
            Text = "请输入密码";
            ClientSize = new Size(320, 120);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            textBox1.PasswordChar = '*';
            textBox1.SetBounds(20, 20, 280, 23);
            Button btn_ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Bounds = new Rectangle(60, 65, 90, 30) };
            Button btn_cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(170, 65, 90, 30) };
            Controls.Add(textBox1);
            Controls.Add(btn_ok);
            Controls.Add(btn_cancel);
            // Enter presses OK and Esc presses Cancel, so the dialog can be answered from the
            // keyboard alone.
            AcceptButton = btn_ok;
            CancelButton = btn_cancel;
        }
    }
}
