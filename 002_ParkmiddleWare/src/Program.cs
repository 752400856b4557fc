using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Park_common.config;
using Park_common.unit;

using Park_common.logs;

namespace Park_middleWare
{
	/// <summary>
	/// Entry point. It allows one instance per product name, checks the configuration and database,
	/// then opens the main form.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			bool createdNew;
			// createdNew is true only when this process created and now owns the named mutex.
			Mutex mutex = new Mutex(true, Application.ProductName, out createdNew);
			if (createdNew)
			{
				IniFiles iniFiles = new IniFiles(Application.StartupPath + "\\Config.ini");
				if (iniFiles.ExistINIFile())
				{
					DatabaseConfig.Init(iniFiles);
					// the booth's settings that the uploads use (ParkImgUrl for the pictures), as the booth reads them
					ParkConfig.Init(iniFiles);
					DBHelper.SQLType = DatabaseConfig.SQLType;
					DBHelper.connectionString = DatabaseConfig.DBConnectionUrl;

					SqlServerDBHelper.connectionString = DatabaseConfig.DBConnectionUrl;


					// SQL type 2 is refused here, and the program ends after the message.
					if (DBHelper.SQLType == 2)
					{
						MessageBox.Show("免安装数据库无法使用上传服务器", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						string value = DBHelper.ExecuteValueBy5("select count(1) from Sys_Park_User");
						int userCount = 0;
						// If the query returns something that is not a number, userCount stays 0 and is
						// treated as no database connection.
						int.TryParse(value, out userCount);
						if (userCount > 0)
						{
							Application.Run(new Form_Main());
						}
						else if (MessageBox.Show("检测到数据库[Park_DB]未连接,请重新配置！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
						{
							Process process = new Process();
							try
							{
								process.StartInfo.UseShellExecute = false;
								process.StartInfo.FileName = Application.StartupPath + "\\数据库管理.exe";
								process.StartInfo.CreateNoWindow = true;
								process.Start();
								// Waits briefly so the started tool can launch before this process
								// exits.
								DateUtil.Delay(300);
								Application.Exit();
							}
							catch (Exception ex)
							{
								Log.Error("调用数据库管理.exe异常：" + ex.Message);
							}
						}
					}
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
			}
			// Keeps the mutex alive until Main ends. Without this, garbage collection could
			// release it early and let a second instance start.
			GC.KeepAlive(mutex);
		}
	}
}
