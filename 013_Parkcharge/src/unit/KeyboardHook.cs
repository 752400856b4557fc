/*
 * Passes key-down and system key-down messages (system ones come with Alt held or F10) from the
 * application's message loop to KeyDownEvent before any control gets them. Start and Stop each add
 * or remove the filter at most once, and a handler that sets Handled keeps the key from its
 * target.
 */
using System;
using System.Windows.Forms;

namespace Park_charge.unit
{
    /// <summary>
    /// 键盘监听：本程序窗口收到的按键都交给KeyDownEvent（快捷键）
    /// </summary>
    public class KeyboardHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public event KeyEventHandler KeyDownEvent;

        private bool started;

        public void Start()
        {
            if (!started)
            {
                Application.AddMessageFilter(this);
                started = true;
            }
        }

        public void Stop()
        {
            if (started)
            {
                Application.RemoveMessageFilter(this);
                started = false;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && KeyDownEvent != null)
            {
                // WParam holds the virtual key code, and OR-ing in the held modifiers gives full
                // KeyData, such as Keys.F5 | Keys.Control for Ctrl+F5.
                KeyEventArgs e = new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys);
                KeyDownEvent(this, e);
                return e.Handled;
            }
            return false;
        }
    }
}
