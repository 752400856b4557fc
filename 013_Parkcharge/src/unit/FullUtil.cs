/*
 * Hides or shows the Windows taskbar through user32 calls when the app enters or leaves full
 * screen. Errors are logged and never thrown to the caller.
 */
using System;
using System.Runtime.InteropServices;
using Park_common.logs;

namespace Park_charge.unit
{
    /// <summary>
    /// 全屏：全屏时隐藏Windows任务栏，取消全屏时显示
    /// </summary>
    public class FullUtil
    {
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public static void SetFormFullScreen(bool fullscreen)
        {
            try
            {
                // Shell_TrayWnd is the window class of the Windows taskbar; if it is not found,
                // nothing happens.
                IntPtr taskBar = FindWindow("Shell_TrayWnd", null);
                if (taskBar != IntPtr.Zero)
                {
                    // 0 is SW_HIDE and 5 is SW_SHOW.
                    ShowWindow(taskBar, fullscreen ? 0 : 5);
                }
            }
            catch (Exception ex)
            {
                Log.Error("任务栏" + (fullscreen ? "隐藏" : "显示") + "失败：" + ex.Message);
            }
        }
    }
}
