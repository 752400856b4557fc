/*
 * Starts the desktop app as a single instance. A mutex named after the product name gates startup,
 * and global handlers log exceptions from UI and non-UI threads. The main form runs only when
 * Config.ini exists in the startup folder.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Park_middleWare
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool ret = false;
            // ret is true only for the process that creates the mutex, so a second launch skips
            // the if block and exits with no message.
            Mutex mutex = new System.Threading.Mutex(true, Application.ProductName, out ret);//加互斥体禁止软件打开多个实例
            if (ret)
            {
                //全局异常捕获
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                // With CatchException mode, UI-thread exceptions reach this handler, which only
                // logs them, and the message loop keeps running.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                // Exceptions on other threads are only logged here, and the process may still end,
                // as IsTerminating shows.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Park_common.unit.IniFiles ini = new Park_common.unit.IniFiles(Application.StartupPath + "\\" + "Config.ini");
                if (ini.ExistINIFile())
                {
                    Application.Run(new Park_middleServer.Form_Main());
                }
                else
                {
                    MessageBox.Show("缺失配置文件：\\Config.ini");
                    Application.Exit();
                }
                // Keeps the mutex reachable until Application.Run returns, so garbage collection
                // cannot release the single-instance lock early.
                GC.KeepAlive(mutex);
            }
        }
        /// <summary>
        /// 运行线程捕捉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Park_middleServer.logs.Log.Info("非UI线程异常退出 : " + e.IsTerminating.ToString());
            Park_middleServer.logs.Log.Info("非UI线程异常退出 : " + e.ExceptionObject.ToString());
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Park_middleServer.logs.Log.Info("UI线程异常退出 : Application_ThreadException:"  + e.Exception.Message);
        }

    }
}
