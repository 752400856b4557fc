using Park_common.config;
using Park_common.skin;
using Park_common.unit;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Park_manage
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：一个实例，Config.ini，等待数据库，登录，主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Mutex mutex = new Mutex(true, Application.ProductName, out bool bFirst);
            if (!bFirst)
            {
                MessageBox.Show("该程序已经启动", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");
            if (!ini.ExistINIFile())
            {
                MessageBox.Show("缺失配置文件：\\Config.ini");
                return;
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
                DBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
                SqlServerDBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
            }
            if (new Form_ConnDataBase().ShowDialog() == DialogResult.OK)
            {
                Form_Login login = new Form_Login();
                if (login.ShowDialog() == DialogResult.OK)
                {
                    Application.Run(new Form_Main(login.user));
                }
            }
            GC.KeepAlive(mutex);
        }
    }
}
