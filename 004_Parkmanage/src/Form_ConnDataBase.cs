/*
 * Shows a dialog that waits for the configured database to answer before login, while a separate
 * thread tries to start the database server. On load, a one-shot System.Threading.Timer begins
 * polling: each tick runs a count query on Sys_Park_User and re-arms itself one second later,
 * until the count is positive or maxCount ticks have passed. Each tick reports progress to the UI
 * thread through BeginInvoke(onProgress), which calls setProgress. At the same time threadDB runs:
 * for the two HaoSQL host strings it finds HaoSQL.exe, restarts it, runs batch files and starts
 * services; for other local hosts it only issues sc start commands through cmd.exe. setProgress
 * closes the dialog with OK once connected, and the buttons reload Config.ini and restart both the
 * poll and the start thread.
 */
using Park_common.config;
using Park_common.unit;
using Park_common.logs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace Park_manage
{
    /// <summary>
    /// ShowDialog callers get OK only after a poll finds rows; the exit button gives Cancel.
    /// </summary>
    public class Form_ConnDataBase : CCWin.Skin_DevExpress

    {

        /// <summary>
        /// Refilled with a snapshot of all running processes on every GetStartUrl call; only that
        /// method reads it.
        /// </summary>
        private System.Diagnostics.Process[] MyProcesses;
        //定义启动项名，可以自定义
        private const string SQLName = "HaoSQL2008";
        /// <summary>
        /// Called on the UI thread through BeginInvoke from timer ticks; Form_ConnDataBase_Load
        /// subscribes setProgress to it.
        /// </summary>
        public DProgress onProgress;
        /// <summary>
        /// One-shot timer (period -1): each tick re-arms it with Change(1000, -1), so ticks never
        /// overlap, and a tick that does not re-arm ends the poll.
        /// </summary>
        private System.Threading.Timer timer1;
        /// <summary>
        /// Limit for both the tick count and the progress bar; at one tick per second plus query
        /// time, the poll gives up after at least 120 seconds. Reaching it is also the signal
        /// setProgress uses to finish.
        /// </summary>
        private const int maxCount = 120;
        /// <summary>
        /// Directory from the common/haosql key of Config.ini, tried as a fallback install path;
        /// threadDB appends "HaoSQL.exe" directly, so the value must end with a backslash to match.
        /// </summary>
        private string haosqlUrl = "";

        /// <summary>
        /// Tick counter written on the timer thread and reset to 0 by skinButton1_Click; it is set
        /// to maxCount on success so that setProgress sees completion.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Stays true until a tick reads a positive count; setProgress uses it to choose between
        /// closing with OK and showing the failure text.
        /// </summary>
        private bool notConnected = true;

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelDBInfo;
        private System.Windows.Forms.Label labelPro;
        private CCWin.SkinControl.SkinButton btn_canle;
        private CCWin.SkinControl.SkinButton btn_login;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinButton skinButton2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Guards the body of setProgress.
        /// </summary>
        readonly object syncRoot = new object();
        private System.ComponentModel.IContainer components = null;

        public delegate void DProgress(int count);

        public Form_ConnDataBase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns the folder of the first running process named HaoSQL by removing "HaoSQL.exe"
        /// from its executable path, e.g. D:\HaoSQL2008\HaoSQL.exe gives D:\HaoSQL2008\ with the
        /// trailing backslash kept. Returns an empty string when no such process exists or its
        /// MainModule can't be read; threadDB treats that as "not running".
        /// </summary>
        private string GetStartUrl()
        {
            string pathHaosql = "";
            MyProcesses = Process.GetProcesses();
            //在MyProcesses查找指定的对象
            foreach (Process MyProcess in MyProcesses)
            {
                // Exact, case-sensitive match on the process name without its extension; the loop
                // stops at the first match.
                if (MyProcess.ProcessName == "HaoSQL")
                {
                    try
                    {
                        pathHaosql = MyProcess.MainModule.FileName;//进程文件的详细路径
                        pathHaosql = pathHaosql.Replace("HaoSQL.exe", "");
                        Console.WriteLine(MyProcess.MainModule.FileName);
                    }
                    catch (Exception)
                    {//有的进程没有权限查看FileName就会出现异常
                        pathHaosql = "";
                    }
                    break;
                }
            }
            return pathHaosql;
        }
        /// <summary>
        /// 关闭进程
        /// </summary>
        /// <param name="appName"></param>
        private static void AppClose(string appName)
        {
            // GetProcessesByName already filters by name, and the loop kills only the first match,
            // so at most one process ends per call. An exception from Kill reaches the caller.
            System.Diagnostics.Process[] myProcesses = System.Diagnostics.Process.GetProcessesByName(appName);
            for (int i = 0; i < myProcesses.Length; i++)
            {
                if (myProcesses[i].ProcessName == appName)
                {
                    myProcesses[i].Kill();
                    Console.WriteLine(appName + "已经关闭");
                    break;
                }
            }
            GC.Collect();
        }

        private void Form_ConnDataBase_Load(object sender, EventArgs e)
        {

            // Must be wired before the timer is created: the first tick calls
            // BeginInvoke(onProgress, ...) about a second later and needs a delegate to invoke.
            this.onProgress += new DProgress(setProgress);

            // Reads the static DatabaseConfig values as they are at load time; skinButton1_Click
            // refreshes this label after reloading them.
            labelDBInfo.Text = Park_common.config.DatabaseConfig.DBHost + ";" + Park_common.config.DatabaseConfig.DBName;
            progressBar1.Maximum = maxCount;
            progressBar1.Value = 0;
            labelPro.Text = "0/" + maxCount;

            // The first tick fires after 1000 ms and period -1 makes it one-shot; timer1_Tick
            // ignores the state argument 0.
            timer1 = new System.Threading.Timer(timer1_Tick, 0, 1000, -1);


            // Read before threadDB starts, so haosqlUrl is set by the time the thread uses it.
            Park_common.unit.IniFiles inifile = new Park_common.unit.IniFiles(Application.StartupPath + "\\Config.ini");
            if (inifile.ExistINIFile())
            {
                haosqlUrl = inifile.IniReadValue("common", "haosql");
            }
            // A foreground thread, so its sleeps and WaitForExit calls don't block the UI, but it
            // can keep the process alive after the dialog closes until it finishes.
            Thread thread = new Thread(new ThreadStart(threadDB));
            thread.Start();
        }
        /// <summary>
        /// 数据库服务器启动线程
        /// </summary>
        private void threadDB()
        {
            // Only these two exact host strings take the HaoSQL path; the comparison is ordinal
            // and case-sensitive, so ".\HAOSQL" falls to the local-host branch.
            if ("127.0.0.1,14229".Equals(Park_common.config.DatabaseConfig.DBHost) || ".\\haosql".Equals(Park_common.config.DatabaseConfig.DBHost))//启动haosql2008
            {
                // isF false means no usable install was found and triggers the message box; isDo
                // clears once a start attempt begins; number caps the loop at 30 passes, each
                // beginning with a one-second sleep.
                bool isF = true;
                bool isDo = true;
                int number = 30;
                string pathHaosql = "";
                // The loop repeats only when an exception escapes before isDo is cleared, such as
                // from GetStartUrl or a file check; every other path clears isDo or breaks.
                while (isDo && number > 0)
                {
                    try
                    {

                        System.Threading.Thread.Sleep(1000);

                        pathHaosql = GetStartUrl();//查找内存中有没有HaoSql启动项

                        // When HaoSQL is not running, fixed locations are probed in this order:
                        // D:, then haosqlUrl if it is an existing directory, then C:, E:, F:, G:.
                        // For example, with no D: install and an empty haosqlUrl, the chain tries
                        // C:\HaoSQL2008\, E:, F:, and finally assigns G:\HaoSQL2008\ whether or
                        // not it exists.
                        if (string.IsNullOrEmpty(pathHaosql))//进程中没有HaoSql
                        {
                            pathHaosql = "D:\\HaoSQL2008\\";
                            if (!File.Exists(pathHaosql + "HaoSQL.exe"))
                            {
                                if (!string.IsNullOrEmpty(haosqlUrl) && Directory.Exists(haosqlUrl))
                                {
                                    pathHaosql = haosqlUrl;
                                    if (!File.Exists(pathHaosql + "HaoSQL.exe"))
                                    {
                                        pathHaosql = "C:\\HaoSQL2008\\";
                                        if (!File.Exists(pathHaosql + "HaoSQL.exe"))
                                        {
                                            pathHaosql = "E:\\HaoSQL2008\\";
                                            if (!File.Exists(pathHaosql + "HaoSQL.exe"))
                                            {
                                                pathHaosql = "F:\\HaoSQL2008\\";
                                                if (!File.Exists(pathHaosql + "HaoSQL.exe"))
                                                {
                                                    pathHaosql = "G:\\HaoSQL2008\\";
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    pathHaosql = "C:\\HaoSQL2008\\";
                                    if (!File.Exists(pathHaosql + "HaoSQL.exe"))
                                    {
                                        pathHaosql = "E:\\HaoSQL2008\\";
                                        if (!File.Exists(pathHaosql + "HaoSQL.exe"))
                                        {
                                            pathHaosql = "F:\\HaoSQL2008\\";
                                            if (!File.Exists(pathHaosql + "HaoSQL.exe"))
                                            {
                                                pathHaosql = "G:\\HaoSQL2008\\";
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // A missing directory, or a directory without HaoSQL.exe, ends the loop
                        // with isF false, which brings up the message box asking the user to start
                        // the database and press reconnect.
                        if (!string.IsNullOrEmpty(pathHaosql) && Directory.Exists(pathHaosql))
                        {
                            if (!File.Exists(pathHaosql + "HaoSQL.exe"))
                            {
                                isF = false;
                                isDo = false;
                                break;
                            }

                            // Cleared before any start step, so a failure from here on, including
                            // from AppClose, ends the loop after one attempt instead of retrying.
                            isDo = false;

                            int port = 14229;
                            Park_common.unit.IniFiles isql = new Park_common.unit.IniFiles(pathHaosql + "haosql.ini");
                            //数据库端口
                            if (isql != null && isql.ExistINIFile())
                            {
                                isql.IniWriteValue("数据库", "端口", port.ToString());
                            }


                            // Ends one running HaoSQL process so that the start below launches a
                            // fresh instance.
                            AppClose("HaoSQL");

                            // A failed start is ignored; the batch files, the service start and
                            // the sc script still run.
                            Process p = new Process();
                            try
                            {
                                p.StartInfo.UseShellExecute = false;
                                p.StartInfo.FileName = pathHaosql + "HaoSQL.exe";
                                p.StartInfo.CreateNoWindow = true;
                                p.Start();
                            }
                            catch (Exception)
                            {
                            }
                            // One-second pauses separate the start steps.
                            System.Threading.Thread.Sleep(1000);

                            Process Pro1 = null;
                            try
                            {
                                string url = string.Format(pathHaosql + "MSSQL\\Binn\\", "");
                                Console.WriteLine(pathHaosql + "MSSQL\\Binn\\");
                                // server.bat under MSSQL\Binn is optional; when present, this
                                // thread waits until it exits.
                                if (File.Exists(pathHaosql + "MSSQL\\Binn\\server.bat"))
                                {
                                    Pro1 = new Process();
                                    Pro1.StartInfo.WorkingDirectory = url;
                                    Pro1.StartInfo.FileName = "server.bat";
                                    Pro1.StartInfo.Arguments = string.Format("10", "");
                                    Pro1.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                    Pro1.Start();
                                    Pro1.WaitForExit();
                                }
                            }
                            catch (Exception ef)
                            {
                                Console.WriteLine("Exception Occurred :{0},{1}", ef.Message, ef.StackTrace.ToString());
                            }
                            System.Threading.Thread.Sleep(1000);

                            try
                            {
                                // StartSql.bat is looked for in the application folder; if it is
                                // missing, Start throws and the error only goes to the console.
                                string url2 = string.Format(Application.StartupPath + "\\", "");
                                Process Pro2 = new Process();
                                Pro2.StartInfo.WorkingDirectory = url2;
                                Pro2.StartInfo.FileName = "StartSql.bat";
                                Pro2.StartInfo.Arguments = string.Format("10", "");
                                Pro2.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                                Pro2.Start();
                                Pro2.WaitForExit();
                            }
                            catch (Exception ef)
                            {
                                Console.WriteLine("Exception Occurred :{0},{1}", ef.Message, ef.StackTrace.ToString());
                            }
                            //运行启动项
                            try
                            {
                                // ServiceController throws when the service doesn't exist, and the
                                // empty catch lets the script below run anyway.
                                System.ServiceProcess.ServiceController scDB = new System.ServiceProcess.ServiceController(SQLName);
                                if (scDB.Status == ServiceControllerStatus.Stopped)
                                {
                                    scDB.Start();
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // The script tries each of four SQL Server service names; sc start on
                            // a missing or already-running service only prints an error. The ping
                            // adds about four seconds before exit, and exit is required for Cmd to
                            // return.
                            List<string> list = new List<string>();

                            list.Add("@ echo off");
                            list.Add("chcp 65001");
                            list.Add("sc start MSSQLSERVER");
                            list.Add("sc start HaoSQL2008");
                            list.Add("sc start MSSQL$SQLEXPRESS2005");
                            list.Add("sc start MSSQL$SQLEXPRESS2008");
                            list.Add("@echo 数据库服务启动成功");
                            list.Add("ping -n 5 127.0.0.1>nul");
                            list.Add("exit");
                            Cmd(list);
                            //开机启动

                            if (!String.IsNullOrEmpty(pathHaosql) && Directory.Exists(pathHaosql))
                            {
                                try
                                {
                                    string KEY = pathHaosql + "HaoSQL.exe";
                                    string NAME = Application.ProductName;

                                    Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);  //加了注册表的访问权限
                                    if (rk == null)//防止键不存在  
                                        rk = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                                    rk.SetValue(NAME, KEY);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        else
                        {
                            isF = false;
                            isDo = false;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // In finally, so the 30-pass cap holds when the body throws; the break
                        // paths pass through it too.
                        number--;
                    }
                }
                // Shown from the worker thread, so the message box has no owner window and doesn't
                // block the dialog.
                if (!isF)
                {
                    MessageBox.Show("请先打开HaoSql数据库！！！然后点击【重新连接】按钮");
                }
            }
            else
            {
                //判断是否是本地数据库，服务器在本地与否来执行下面的语句
                Boolean isLocalDB = false;
                string localhostName = System.Environment.MachineName;
                if (Park_common.config.DatabaseConfig.DBHost.Contains(localhostName))//区分大小写
                {
                    isLocalDB = true;
                }
                else if (".".Equals(Park_common.config.DatabaseConfig.DBHost))
                {
                    isLocalDB = true;
                }
                else if (Park_common.config.DatabaseConfig.DBHost.Contains("127.0.0.1"))
                {
                    isLocalDB = true;
                }
                else if (Park_common.config.DatabaseConfig.DBHost.Contains(GetLocalIPv4()))
                {
                    isLocalDB = true;
                }
                if (isLocalDB)
                {
                    // Remote hosts skip this and depend only on the poll; the script is the same
                    // one the HaoSQL branch runs.
                    List<string> list = new List<string>();

                    list.Add("@ echo off");
                    list.Add("chcp 65001");
                    list.Add("sc start MSSQLSERVER");
                    list.Add("sc start HaoSQL2008");
                    list.Add("sc start MSSQL$SQLEXPRESS2005");
                    list.Add("sc start MSSQL$SQLEXPRESS2008");
                    list.Add("@echo 数据库服务启动成功");
                    list.Add("ping -n 5 127.0.0.1>nul");
                    list.Add("exit");
                    // Without cmd.exe (not Windows) the start fails like the HaoSQL branch's, and the wait goes on.
                    try
                    {
                        Cmd(list);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 运行cmd命令
        /// </summary>
        /// <param name="list"></param>
        private void Cmd(List<string> list)
        {
            // Starts cmd.exe with redirected streams, writes each line as a command, then reads
            // all output until the process exits. The list must end with exit, otherwise ReadToEnd
            // never returns and the calling thread waits forever.
            Process p = new Process();
            //设置要启动的应用程序  
            p.StartInfo.FileName = "cmd.exe";
            // 是否使用操作系统shell启动  
            p.StartInfo.UseShellExecute = false;
            // 接受来自调用程序的输入信息  
            p.StartInfo.RedirectStandardInput = true;
            // 由调用程序获取输出信息  
            p.StartInfo.RedirectStandardOutput = true;
            // 重定向标准错误输出  
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = false;
            // 启动程序  
            p.Start();
            for (int i = 0; i < list.Count; i++)
            {
                p.StandardInput.WriteLine(list[i]);
            }
            p.StandardInput.AutoFlush = true;
            //获取cmd窗口的输出信息  
            String output = p.StandardOutput.ReadToEnd();

            //等待程序执行完退出进程  
            p.WaitForExit();
            p.Close();
        }
        /// <summary>
        /// 获取服务器IP地址
        /// </summary>
        /// <returns></returns>
        private string GetLocalIPv4()
        {
            // Asks WMI for adapter configurations and returns the last non-zero IPv4 address on an
            // IP-enabled adapter whose service name has none of the listed markers. An empty
            // string means nothing matched or WMI failed.
            string hostIpv4 = "";
            try
            {
                using (ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection moc = mc.GetInstances())
                foreach (ManagementObject mo in moc)
                using (mo)
                {
                    string sn = mo["ServiceName"] as string;
                    if (!(bool)mo["IPEnabled"])
                        continue;

                    // The match is case-insensitive through ToLower. A null ServiceName throws
                    // here, and the catch returns whatever address was already found.
                    if (sn.ToLower().Contains("vmnetadapter") || sn.ToLower().Contains("ppoe") ||
                    sn.ToLower().Contains("bthpan") || sn.ToLower().Contains("tapvpn") ||
                    sn.ToLower().Contains("ndisip") || sn.ToLower().Contains("sinforvnic"))
                        continue;

                    string[] ipAddress = mo["IPAddress"] as string[];
                    if (ipAddress != null)
                    {
                        foreach (string ip in ipAddress)
                        {
                            if (ip != "0.0.0.0" && !ip.Contains(":"))
                            {
                                hostIpv4 = ip;
                            }
                        }
                    }
                    mo.Dispose();
                }
                return hostIpv4;
            }
            catch (Exception)
            {
                return hostIpv4;
            }
        }


        private void Form_ConnDataBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disarms and then disposes the timer, so no new tick is scheduled once the dialog
            // closes.
            timer1.Change(-1, -1);
            timer1.Dispose();
        }

        private void timer1_Tick(Object d)
        {
            // Runs on a thread-pool thread. The guard stops a tick from counting past maxCount,
            // which bounds the progress bar value.
            if (count < maxCount)
            {
                count++;
                // The result is parsed with TryParse, so an empty or non-numeric result becomes 0
                // and counts as not connected.
                string tableCount = Park_common.unit.DBHelper.ExecuteValueBy5("select count(1) from Sys_Park_User");
                int number;
                int.TryParse(tableCount, out number);
                try
                {
                    // Success jumps count to maxCount so that setProgress sees the end and closes
                    // with OK; e.g. success on tick 7 shows 120/120 at once.
                    if (number > 0)
                    {
                        notConnected = false;
                        count = maxCount;
                        this.BeginInvoke(onProgress, count);
                    }
                    else
                    {
                        this.BeginInvoke(onProgress, count);
                    }
                    // Re-arms only while ticks remain; after the 120th failing tick the timer
                    // stays idle and setProgress shows the failure text.
                    if (count < maxCount)
                    {
                        timer1.Change(1000, -1);
                    }
                }
                catch (InvalidOperationException)
                {
                    // The form was closed while the query ran: its handle is gone and its timer
                    // disposed (ObjectDisposedException), so the poll ends here.
                }
            }
        }




        public void setProgress(int index)
        {
            lock (syncRoot)
            {
                // The index must stay within 0..maxCount because that is the bar's range; count
                // never exceeds maxCount.
                labelPro.Text = index + "/" + maxCount;
                progressBar1.Value = index;
                progressBar1.Update();

                if (index >= maxCount)
                {
                    if (!notConnected)
                    {
                        label1.Text = "数据库连接成功,请登录系统";
                        // Setting DialogResult before Close is what returns OK to a ShowDialog
                        // caller.
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // The dialog stays open, so the user can reconnect, change the
                        // configuration or exit.
                        label1.Text = "数据库连接失败,请检查数据库配置是否配置正确或数据库服务是否已启动";
                    }
                }
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            // Launches 数据库管理.exe from the application folder without waiting for it; start
            // failures are logged, not shown, and Config.ini is only reloaded on reconnect.
            Process p = new Process();
            try
            {
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.FileName = Application.StartupPath + "\\数据库管理.exe";
                p.StartInfo.CreateNoWindow = true;
                p.Start();
            }
            catch (Exception ex)
            {
                Log.Error("调用数据库管理.exe异常：" + ex.Message);
            }
        }

        private void skinButton1_Click(object sender, EventArgs e)
        {
            // Reloads Config.ini into DatabaseConfig and gives the new connection string to both
            // helpers before polling restarts, so the next tick queries the updated database.
            Park_common.unit.IniFiles inifile = new Park_common.unit.IniFiles(Application.StartupPath + "\\Config.ini");
            Park_common.config.DatabaseConfig.Init(inifile);
            Park_common.unit.DBHelper.connectionString = Park_common.config.DatabaseConfig.DBConnectionUrl;
            Park_common.unit.SqlServerDBHelper.connectionString = Park_common.config.DatabaseConfig.DBConnectionUrl;

            labelDBInfo.Text = Park_common.config.DatabaseConfig.DBHost + ";" + Park_common.config.DatabaseConfig.DBName;
            // Disarm, reset the counter and bar, then re-arm; this also revives a poll that ended
            // after 120 ticks. Each click starts another threadDB thread, and an earlier one may
            // still be running.
            timer1.Change(-1, -1);
            progressBar1.Maximum = maxCount;
            progressBar1.Value = 0;
            count = 0;
            labelPro.Text = "0/" + maxCount;
            label1.Text = "数据库连接中,请稍等...";
            timer1.Change(1000, -1);
            Thread thread = new Thread(new ThreadStart(threadDB));
            thread.Start();
        }

        private void btn_canle_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close returns Cancel to a ShowDialog caller.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// haosql一键修改端口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinButton2_Click(object sender, EventArgs e)
        {
            // The host is changed in memory first and written to Database/DBHost only when
            // Config.ini exists; the reconnect handler then reloads the file.
            Park_common.config.DatabaseConfig.DBHost = ".\\haosql";
            IniFiles _Config = new IniFiles(Application.StartupPath + "\\Config.ini");
            if (_Config.ExistINIFile())
            {
                _Config.IniWriteValue("Database", "DBHost", Park_common.config.DatabaseConfig.DBHost);
                //初始化配置数据
                Park_common.config.DatabaseConfig.Init(_Config);
                //数据库链接地址
                DBHelper.SQLType = DatabaseConfig.SQLType;
                // SQLType 2 selects SQLite with a fixed file name; any other value uses the SQL
                // Server connection string.
                if (DBHelper.SQLType == 2)
                {
                    SQLiteHelper.DataSource = "SQLite_Park_DB.db";
                }
                else
                {
                    DBHelper.connectionString = Park_common.config.DatabaseConfig.DBConnectionUrl;
                    Park_common.unit.SqlServerDBHelper.connectionString = Park_common.config.DatabaseConfig.DBConnectionUrl;
                }
            }
            // Reuses the reconnect handler, which ignores both arguments, so the null EventArgs is
            // harmless.
            skinButton1_Click(this.skinButton1, null);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so only base.Dispose releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: skinButton1 is the reconnect button, btn_login opens the configuration
        /// tool and skinButton2 applies the .\haosql host; the Load and FormClosing handlers are
        /// wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ConnDataBase));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDBInfo = new System.Windows.Forms.Label();
            this.labelPro = new System.Windows.Forms.Label();
            this.btn_canle = new CCWin.SkinControl.SkinButton();
            this.btn_login = new CCWin.SkinControl.SkinButton();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.skinButton2 = new CCWin.SkinControl.SkinButton();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(19, 212);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(750, 32);
            this.progressBar1.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 20F);
            this.label1.Location = new System.Drawing.Point(19, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(735, 114);
            this.label1.TabIndex = 9;
            this.label1.Text = "数据库连接中,请稍等...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 13F);
            this.label2.Location = new System.Drawing.Point(58, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 22);
            this.label2.TabIndex = 10;
            this.label2.Text = "数据库连接信息：";
            // 
            // labelDBInfo
            // 
            this.labelDBInfo.AutoSize = true;
            this.labelDBInfo.Font = new System.Drawing.Font("宋体", 13F);
            this.labelDBInfo.Location = new System.Drawing.Point(250, 164);
            this.labelDBInfo.Name = "labelDBInfo";
            this.labelDBInfo.Size = new System.Drawing.Size(21, 22);
            this.labelDBInfo.TabIndex = 11;
            this.labelDBInfo.Text = "1";
            // 
            // labelPro
            // 
            this.labelPro.AutoSize = true;
            this.labelPro.Font = new System.Drawing.Font("宋体", 15F);
            this.labelPro.Location = new System.Drawing.Point(14, 258);
            this.labelPro.Name = "labelPro";
            this.labelPro.Size = new System.Drawing.Size(25, 25);
            this.labelPro.TabIndex = 13;
            this.labelPro.Text = "1";
            // 
            // btn_canle
            // 
            this.btn_canle.BackColor = System.Drawing.Color.Transparent;
            this.btn_canle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_canle.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_canle.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_canle.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_canle.Create = true;
            this.btn_canle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_canle.DownBack = null;
            this.btn_canle.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_canle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_canle.ForeColor = System.Drawing.Color.White;
            this.btn_canle.IsDrawGlass = false;
            this.btn_canle.Location = new System.Drawing.Point(628, 280);
            this.btn_canle.MouseBack = null;
            this.btn_canle.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_canle.Name = "btn_canle";
            this.btn_canle.NormlBack = null;
            this.btn_canle.Size = new System.Drawing.Size(141, 43);
            this.btn_canle.TabIndex = 15;
            this.btn_canle.Text = "退出";
            this.btn_canle.UseVisualStyleBackColor = true;
            this.btn_canle.Click += new System.EventHandler(this.btn_canle_Click);
            // 
            // btn_login
            // 
            this.btn_login.BackColor = System.Drawing.Color.Transparent;
            this.btn_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_login.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_login.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_login.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_login.Create = true;
            this.btn_login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_login.DownBack = null;
            this.btn_login.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_login.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_login.ForeColor = System.Drawing.Color.White;
            this.btn_login.IsDrawGlass = false;
            this.btn_login.Location = new System.Drawing.Point(481, 280);
            this.btn_login.MouseBack = null;
            this.btn_login.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_login.Name = "btn_login";
            this.btn_login.NormlBack = null;
            this.btn_login.Size = new System.Drawing.Size(141, 43);
            this.btn_login.TabIndex = 14;
            this.btn_login.Text = "修改配置";
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton1.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.skinButton1.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.Create = true;
            this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton1.DownBack = null;
            this.skinButton1.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButton1.ForeColor = System.Drawing.Color.White;
            this.skinButton1.IsDrawGlass = false;
            this.skinButton1.Location = new System.Drawing.Point(334, 280);
            this.skinButton1.MouseBack = null;
            this.skinButton1.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(141, 43);
            this.skinButton1.TabIndex = 16;
            this.skinButton1.Text = "重新连接";
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // skinButton2
            // 
            this.skinButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButton2.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.skinButton2.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.skinButton2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton2.Create = true;
            this.skinButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton2.DownBack = null;
            this.skinButton2.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButton2.ForeColor = System.Drawing.Color.White;
            this.skinButton2.IsDrawGlass = false;
            this.skinButton2.Location = new System.Drawing.Point(25, 413);
            this.skinButton2.MouseBack = null;
            this.skinButton2.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new System.Drawing.Size(342, 43);
            this.skinButton2.TabIndex = 20;
            this.skinButton2.Text = "一键修改.\\haosql";
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 13F);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(21, 341);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(715, 56);
            this.label3.TabIndex = 21;
            this.label3.Text = "如果haosql数据库服务器名:127.0.0.1,14229无法连接,请修改配置把它改成： .\\haosql(下方按钮可以一键修改 )";
            // 
            // Form_ConnDataBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ClientSize = new System.Drawing.Size(785, 476);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.skinButton2);
            this.Controls.Add(this.skinButton1);
            this.Controls.Add(this.btn_canle);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.labelPro);
            this.Controls.Add(this.labelDBInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ConnDataBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TitleCenter = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ConnDataBase_FormClosing);
            this.Load += new System.EventHandler(this.Form_ConnDataBase_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
