/*
 * Start-up sequence: Park_manage.Program.Start returns the ini settings or null, a login through
 * the database connection dialog returns a user or null, and either null ends the program. Only
 * after login is ParkConfig initialised from the ini and one main window run.
 */
using Park_common.config;
using Park_common.entity;
using Park_common.unit;
using System;
using System.Windows.Forms;

namespace Park_charge
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：一个实例，Config.ini，数据库设置（与后台管理相同），等待数据库，登录，
        /// 再按定制开关打开收费主窗口：磅房系统、出入库系统或标准界面
        /// </summary>
        [STAThread]
        static void Main()
        {
            IniFiles ini = Park_manage.Program.Start();
            if (ini == null)
            {
                return;
            }
            User user = Park_manage.Program.Login(new Form_ConnDataBase());
            if (user == null)
            {
                return;
            }
            // ParkConfig is initialised only after login, so the customisation flags are read
            // after this call.
            ParkConfig.Init(ini);
            // Checked first, so if both flags are 1 the weighbridge window Form_BFMain wins.
            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
            {
                Application.Run(new Form_BFMain(user));
            }
            else if (ParkConfig.ParkServer_DingZhi_XingJiangOpen == 1)
            {
                Application.Run(new Form_XJMain(user));
            }
            else
            {
                Application.Run(new Form_Main(user));
            }
        }
    }
}
