/*
 * Runs one instance of a Windows Forms app: a named mutex blocks a second copy, and Config.ini
 * beside the executable is loaded into shared database settings before the main form opens.
 */
using Park_common.config;
using Park_common.unit;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Park_dbConfig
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
            // The mutex is named after the product and owned on creation, so bFirst is false when
            // another process already holds it.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, System.Windows.Forms.Application.ProductName, out bool bFirst);
            if (bFirst)
            {
                IniFiles ini = new IniFiles(Application.StartupPath + @"\Config.ini");
                if (ini.ExistINIFile())
                {
                    // Init must run first, since the following lines copy their values from
                    // DatabaseConfig.
                    DatabaseConfig.Init(ini);
                    DBHelper.SQLType = DatabaseConfig.SQLType;
                    DBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
                    SqlServerDBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
                    Application.Run(new Form_Main());
                    // Keeps the mutex reachable until the form closes, so it is not collected
                    // early.
                    GC.KeepAlive(mutex);
                }
                else
                {
                    MessageBox.Show("缺失配置文件：\\Config.ini");
                    Application.Exit();
                }
            }
            else
            {
                MessageBox.Show("该程序已经启动", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
    }
}
