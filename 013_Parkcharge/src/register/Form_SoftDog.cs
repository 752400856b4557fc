/*
 * A dialog that shows the machine code, the serial read from a USB encryption key if one is found,
 * and the trial date from the main window, then asks the user to contact the supplier. It reads
 * data and changes nothing.
 */
using EncryDogUtil;
using Park_charge.unit;
using System;
using System.Windows.Forms;

namespace Park_charge.register
{
    /// <summary>
    /// 系统注册：显示机器码、加密狗和试用期限，请用户联系供应商注册
    /// </summary>
    public class Form_SoftDog : Park_charge.Form_Dialog
    {
        public Form_SoftDog()
            : base("系统注册")
        {
            string keyPath = "";
            // Reuses the main form's key object when it exists, and otherwise makes a new one just
            // for this dialog.
            SoftKeyPWD softKey = Form_Main.ytsoftkey ?? new SoftKeyPWD();
            Row("机器码", MachineCode());
            // FindPort returning 0 is treated as key found; keyPath then holds the path passed to
            // YReadNumber.
            Row("加密狗", softKey.FindPort(0, ref keyPath) == 0 ? EncryDog.YReadNumber(keyPath, softKey) : "未检测到加密狗");
            Row("试用期限", string.IsNullOrEmpty(ThreadHardUtil.MainWindow.createDBTime) ? "无" : ThreadHardUtil.MainWindow.createDBTime);
            Row("", "请联系供应商注册");
            Button("关闭", DialogResult.Cancel, null);
        }

        private static string MachineCode()
        {
            try
            {
                // Any exception while reading the CPU id shows 无法读取 instead of closing the dialog.
                return Form_Main.GetCPUID();
            }
            catch (Exception)
            {
                return "无法读取";
            }
        }
    }
}
