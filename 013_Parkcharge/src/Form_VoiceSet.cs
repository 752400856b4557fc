/*
 * Builds a volume dialog on Form_Dialog with a fixed drop-down list of levels 1 to 10 plus a mute
 * entry, and OK and Cancel buttons that close it with their DialogResult.
 */
using System.Windows.Forms;

namespace Park_charge
{
    /// <summary>
    /// 音量调节：确定后调用处按 comboBox_Count.SelectedIndex + 1 下发音量（1-10，11为静音）
    /// </summary>
    public class Form_VoiceSet : Form_Dialog
    {
        public ComboBox comboBox_Count;

        public Form_VoiceSet()
            : base("音量调节")
        {
            comboBox_Count = Row("音量", new ComboBox());
            // DropDownList blocks typed text, so SelectedIndex always points at one of the 11
            // listed items.
            comboBox_Count.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 10; i++)
            {
                comboBox_Count.Items.Add(i.ToString());
            }
            comboBox_Count.Items.Add("静音");
            // Index 4 holds "5", so level 5 is preselected.
            comboBox_Count.SelectedIndex = 4;
            Button("确定", DialogResult.OK, null);
            Button("取消", DialogResult.Cancel, null);
        }
    }
}
