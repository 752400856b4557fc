/*
 * Startup sequence. Start allows only one running copy, requires Config.ini, and configures the
 * skin, database type and connection strings; it returns null when startup cannot continue. Login
 * shows the connection form, then the login form, and returns the user. Main opens the main window
 * only when every step succeeds.
 */
using Park_common.config;
using Park_common.entity;
using Park_common.skin;
using Park_common.unit;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Park_manage
{
    public static class Program
    {
        /// <summary>
        /// 一个实例：进程存在期间持有
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// 应用程序的主入口点：一个实例，Config.ini，等待数据库，登录，主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (Start() != null)
            {
                User user = Login(new Form_ConnDataBase());
                if (user != null)
                {
                    Application.Run(new Form_Main(user));
                }
            }
        }

        /// <summary>
        /// 启动的共同部分（收费端也用）：一个实例，Config.ini，数据库设置；不能启动时提示并返回null
        /// </summary>
        public static IniFiles Start()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The mutex is named after ProductName; bFirst is false when another process already
            // created it, and startup stops.
            mutex = new Mutex(true, Application.ProductName, out bool bFirst);
            if (!bFirst)
            {
                MessageBox.Show("该程序已经启动", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");
            // Without Config.ini, Start returns before any database setting is made.
            if (!ini.ExistINIFile())
            {
                MessageBox.Show("缺失配置文件：\\Config.ini");
                return null;
            }
            DatabaseConfig.Init(ini);
            SkinConfig.Init(DatabaseConfig.skinType);
            DBHelper.SQLType = DatabaseConfig.SQLType;
            // 免安装数据库：程序目录下的SQLite文件
            if (DBHelper.SQLType == 2)
            {
                SQLiteHelper.DataSource = "SQLite_Park_DB.db";
            }
            else
            {
                // Both helper classes get the same connection string, so either one can serve the
                // same database.
                DBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
                SqlServerDBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
            }
            return ini;
        }

        /// <summary>
        /// 等待数据库（程序自己的连接窗口），再登录；返回登录的用户，取消时为null
        /// </summary>
        public static User Login(Form connDataBase)
        {
            // Cancelling either dialog falls through to null, and Main then exits without showing
            // a main window.
            if (connDataBase.ShowDialog() == DialogResult.OK)
            {
                Form_Login login = new Form_Login();
                if (login.ShowDialog() == DialogResult.OK)
                {
                    return login.user;
                }
            }
            return null;
        }
    }
}
