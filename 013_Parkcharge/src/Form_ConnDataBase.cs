/*
 * Waits at startup until the configured database answers a query, while a worker thread tries to
 * bring a local database up. On Load the form shows the configured host and database, arms a
 * one-shot thread-pool timer and starts threadDB. For the two fixed local hosts, threadDB finds
 * the database program's folder, restarts it, runs its batch files, starts services and adds a
 * logon Run entry; for other hosts it only runs service-start commands when the host looks like
 * this machine. Each timer tick runs a count query and posts onProgress to the UI thread, where
 * setProgress moves the bar and, on success, closes the form with DialogResult.OK. The reconnect
 * and one-key buttons reload Config.ini into the shared Park_common configuration, reset count,
 * and rerun both the timer and threadDB.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Park_charge.logs;
using Park_common.logs;
using System.Management;

namespace Park_charge
{
    public partial class Form_ConnDataBase : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Snapshot of every running process, refilled by GetStartUrl on each call and read only
        /// there.
        /// </summary>
        private System.Diagnostics.Process[] MyProcesses;
        /// <summary>
        /// Fallback folder of the database program, from Config.ini section common, key haosql. It
        /// is joined directly to the executable name, so it must end with a backslash: "D:\db\"
        /// gives "D:\db\HaoSQL.exe".
        /// </summary>
        private string haosqlUrl = "";
        /// <summary>
        /// Windows service name that threadDB starts through ServiceController when that service is
        /// stopped.
        /// </summary>
        private const string SQLName = "HaoSQL2008";
        public delegate void DProgress(int count);

        /// <summary>
        /// Load adds setProgress to this delegate. The timer thread raises it only through
        /// BeginInvoke, so the controls are changed on the UI thread.
        /// </summary>
        public DProgress onProgress;
        /// <summary>
        /// Created in Load and stopped and disposed in FormClosing. The reconnect button re-arms it
        /// with Change.
        /// </summary>
        private System.Threading.Timer timer1;
        /// <summary>
        /// Number of polls done, from 0 to maxCount. The timer thread writes it, the reconnect
        /// button resets it, and a success forces it to maxCount so the bar fills.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Cleared by the first poll that counts rows. setProgress reads it to tell success from
        /// timeout once index reaches maxCount.
        /// </summary>
        private bool notConnected = true;
        /// <summary>
        /// Poll limit. With one poll about every second, plus query time, failure shows only after
        /// at least about two minutes.
        /// </summary>
        const int maxCount = 120;

        /// <summary>
        /// Lock held by setProgress around its control updates.
        /// </summary>
        readonly object syncRoot = new object();

        public Form_ConnDataBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the folder of the first running process named HaoSQL, keeping the trailing
        /// backslash: "D:\HaoSQL2008\HaoSQL.exe" becomes "D:\HaoSQL2008\". Returns "" when no such
        /// process runs. It also returns "" when reading MainModule throws, which happens for
        /// processes the caller may not inspect.
        /// </summary>
        private string GetStartUrl()
        {
            string path = "";
            MyProcesses = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process theprocess in MyProcesses)
            {
                if (theprocess.ProcessName == "HaoSQL")
                {
                    try
                    {
                        path = theprocess.MainModule.FileName;
                        // Replace removes every occurrence of the file name, so this only yields
                        // the folder when the folder path does not itself contain that name.
                        path = path.Replace("HaoSQL.exe", "");
                        Console.WriteLine(theprocess.MainModule.FileName);
                    }
                    catch (Exception e)
                    {
                        path = "";
                    }

                    break;
                }
            }
            return path;
        }

        /// <summary>
        /// Kills the first process named appName and then stops, so other instances with that name
        /// keep running.
        /// </summary>
        private static void AppClose(string appName)
        {
            System.Diagnostics.Process[] aa = System.Diagnostics.Process.GetProcessesByName(appName);
            for (int i = 0; i < aa.Length; i++)
            {
                if (aa[i].ProcessName == appName)
                {
                    aa[i].Kill();
                    Console.WriteLine(appName + "已经关闭");
                    break;
                }
            }
            GC.Collect();
        }


        /// <summary>
        /// Sets up the progress display, starts polling one second later, reads the fallback
        /// folder, and only then starts threadDB, which needs haosqlUrl.
        /// </summary>
        private void Form_ConnDataBase_Load(object sender, EventArgs e)
        {
            onProgress += setProgress;
            // Shows "host;database" from the shared configuration that was loaded before this form
            // opened.
            labelDBInfo.Text = Park_common.config.DatabaseConfig.DBHost + ";" + Park_common.config.DatabaseConfig.DBName;
            progressBar1.Maximum = maxCount;
            progressBar1.Value = 0;
            labelPro.Text = "0/" + maxCount;

            // One-shot timer (period -1): a tick that still polls re-arms it, so a slow database
            // query can never overlap the next tick.
            timer1 = new System.Threading.Timer(timer1_Tick, 0, 1000, -1);

            //加载本地配置
            Park_common.unit.IniFiles m_iniConfig = new Park_common.unit.IniFiles(System.Windows.Forms.Application.StartupPath + "\\Config.ini");
            // Without Config.ini, haosqlUrl stays "" and the folder search in threadDB skips it.
            if (m_iniConfig.ExistINIFile())
            {
                haosqlUrl = m_iniConfig.IniReadValue("common", "haosql");
            }
            // threadDB runs off the UI thread because it sleeps, kills and starts processes, and
            // waits for batch files. Its only UI use is a MessageBox.
            System.Threading.Thread thread = new System.Threading.Thread(threadDB);
            thread.Start();
        }

        private void threadDB()
        {
            //127.0.0.1,14229
            if ("127.0.0.1,14229".Equals(Park_common.config.DatabaseConfig.DBHost) || ".\\haosql".Equals(Park_common.config.DatabaseConfig.DBHost))
            {
                // The loop repeats only when an exception escapes the try body, because every
                // other path sets bCont false or breaks. cCount caps those retries at 30, and each
                // retry starts with a one-second sleep.
                bool isSucc = true;
                bool bCont = true;
                int cCount = 30;

                string theUrl = "";
                while (bCont && cCount > 0)
                {
                    try
                    {
                        System.Threading.Thread.Sleep(1000);
                        // Candidate folders in order: the running process's folder, D:, the
                        // configured folder (only if it exists), then C:, E:, F: and G:.
                        theUrl = GetStartUrl();
                        if (string.IsNullOrEmpty(theUrl))
                        {
                            theUrl = "D:\\HaoSQL2008\\";
                            if (!File.Exists(theUrl + "HaoSQL.exe"))
                            {
                                if (!string.IsNullOrEmpty(haosqlUrl) && Directory.Exists(haosqlUrl))
                                {
                                    theUrl = haosqlUrl;
                                    if (!File.Exists(theUrl + "HaoSQL.exe"))
                                    {
                                        theUrl = "C:\\HaoSQL2008\\";
                                        if (!File.Exists(theUrl + "HaoSQL.exe"))
                                        {
                                            theUrl = "E:\\HaoSQL2008\\";
                                            if (!File.Exists(theUrl + "HaoSQL.exe"))
                                            {
                                                theUrl = "F:\\HaoSQL2008\\";
                                                if (!File.Exists(theUrl + "HaoSQL.exe"))
                                                {
                                                    // G: is kept without an exe check; the check after
                                                    // the existence test rejects it when the executable
                                                    // is absent.
                                                    theUrl = "G:\\HaoSQL2008\\";
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    theUrl = "C:\\HaoSQL2008\\";
                                    if (!File.Exists(theUrl + "HaoSQL.exe"))
                                    {
                                        theUrl = "E:\\HaoSQL2008\\";
                                        if (!File.Exists(theUrl + "HaoSQL.exe"))
                                        {
                                            theUrl = "F:\\HaoSQL2008\\";
                                            if (!File.Exists(theUrl + "HaoSQL.exe"))
                                            {
                                                theUrl = "G:\\HaoSQL2008\\";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // A missing folder, or a folder without the executable, ends the loop with
                        // isSucc false and the message below.
                        if (!string.IsNullOrEmpty(theUrl) && Directory.Exists(theUrl))
                        {
                            if (!File.Exists(theUrl + "HaoSQL.exe"))
                            {
                                //没找到数据配置文件
                                isSucc = false;
                                bCont = false;
                                break;
                            }

                            bCont = false;
                            //14229
                            int port = 14229;
                            Park_common.unit.IniFiles m_iniConfig = new Park_common.unit.IniFiles(theUrl + "haosql.ini");
                            if (null != m_iniConfig && m_iniConfig.ExistINIFile())
                            {
                                m_iniConfig.IniWriteValue("数据库", "端口", port + "");
                            }

                            //先关闭原来的数据库
                            AppClose("HaoSQL");
                            // The kill above comes first so the instance started here runs after
                            // the ini change. A start failure is swallowed and the service steps
                            // still run.
                            System.Diagnostics.Process processDB = new System.Diagnostics.Process();
                            try
                            {
                                processDB.StartInfo.UseShellExecute = false;
                                //启动程序的绝对路径
                                processDB.StartInfo.FileName = theUrl + "HaoSQL.exe";
                                processDB.StartInfo.CreateNoWindow = true;
                                processDB.Start();
                            }
                            catch (Exception exp)
                            {
                                //启动没成功
                            }

                            System.Threading.Thread.Sleep(1000);
                            System.Diagnostics.Process procLoadSql = null;
                            //启动数据库服务
                            try
                            {
                                // string.Format with no placeholders returns the path unchanged. A
                                // brace in the path would throw FormatException, which the catch
                                // below absorbs.
                                string wicketPath = string.Format(theUrl + "MSSQL\\Binn\\", "");
                                Console.WriteLine(theUrl + "MSSQL\\Binn\\");
                                if (System.IO.File.Exists(theUrl + "MSSQL\\Binn\\server.bat"))
                                {
                                    procLoadSql = new System.Diagnostics.Process();
                                    procLoadSql.StartInfo.WorkingDirectory = wicketPath;
                                    procLoadSql.StartInfo.FileName = "server.bat";
                                    procLoadSql.StartInfo.Arguments = string.Format("10", "");
                                    procLoadSql.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                                    procLoadSql.Start();
                                    // WaitForExit blocks this worker until server.bat ends, so the
                                    // following steps wait for it.
                                    procLoadSql.WaitForExit();
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Console.WriteLine("Exception Occurred :{0},{1}", ex.Message, ex.StackTrace.ToString());
                            }
                            System.Threading.Thread.Sleep(1000);
                            //重启服务
                            try
                            {
                                // StartSql.bat is taken from the application's own folder and runs
                                // in a normal window. This worker again blocks until it exits.
                                string wicketPath = string.Format(System.Windows.Forms.Application.StartupPath + "\\", "");
                                System.Diagnostics.Process procLoadSql2 = new System.Diagnostics.Process();
                                procLoadSql2.StartInfo.WorkingDirectory = wicketPath;
                                procLoadSql2.StartInfo.FileName = "StartSql.bat";
                                procLoadSql2.StartInfo.Arguments = string.Format("10", "");
                                procLoadSql2.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                                procLoadSql2.Start();
                                procLoadSql2.WaitForExit();
                            }
                            catch (Exception ex)
                            {
                                System.Console.WriteLine("Exception Occurred :{0},{1}", ex.Message, ex.StackTrace.ToString());
                            }


                            //重启数据库相关的服务
                            try
                            {
                                // Reading Status throws InvalidOperationException when no such
                                // service exists. The empty catch lets the cmd step run anyway.
                                ServiceController serviceSQL = new ServiceController(SQLName);
                                if (serviceSQL.Status == ServiceControllerStatus.Stopped)
                                {
                                    serviceSQL.Start();
                                }
                            }
                            catch (Exception exp)
                            {
                            }

                            #region cmd启动数据库服务

                            // Script fed to cmd.exe: it sets the UTF-8 code page so the echoed
                            // text shows, tries four service names with sc, pauses about four
                            // seconds with ping, and ends with exit, which Cmd needs in order to
                            // return.
                            List<string> cmdInfo = new List<string>();
                            cmdInfo.Add("@ echo off");
                            cmdInfo.Add("chcp 65001");
                            cmdInfo.Add("sc start MSSQLSERVER");
                            cmdInfo.Add("sc start HaoSQL2008");
                            cmdInfo.Add("sc start MSSQL$SQLEXPRESS2005");
                            cmdInfo.Add("sc start MSSQL$SQLEXPRESS2008");
                            cmdInfo.Add("@echo 数据库服务启动成功");
                            cmdInfo.Add("ping -n 5 127.0.0.1>nul");
                            cmdInfo.Add("exit");
                            this.Cmd(cmdInfo);
                            #endregion

                            #region 数据库自动启动
                            if (!string.IsNullOrEmpty(theUrl) && Directory.Exists(theUrl))
                            {
                                try
                                {
                                    //欲执行的文件
                                    string cmdArgument = theUrl + "HaoSQL.exe";
                                    //产品名称
                                    string productName = Application.ProductName;
                                    // Opening the machine-wide Run key for writing needs
                                    // administrator rights; without them the exception is
                                    // swallowed. The value, named after the product, points at the
                                    // executable so Windows starts it at logon.
                                    Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                                    if (Key == null)
                                        Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                                    Key.SetValue(productName, cmdArgument);
                                }
                                catch (Exception exsd)
                                {
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            //没找到数据库同行配置文件
                            isSucc = false;
                            bCont = false;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    finally
                    {
                        // Counts every pass, including those that left with break.
                        cCount--;
                    }
                }

                if (!isSucc)
                {
                    // Shown from the worker thread while the timer keeps polling. The Reconnect
                    // button starts both the polling and this search again.
                    MessageBox.Show("请先打开HaoSql数据库！！！然后点击【重新连接】按钮");
                }
            }
            else
            {
                //非本地的不需要一直重启数据库

                #region 重启数据库服务(判断是本机再重启)
                bool ifLocalDB = false;
                string hostname = System.Environment.MachineName;//获取主机名称 
                if (Park_common.config.DatabaseConfig.DBHost.Contains(hostname))
                {
                    ifLocalDB = true;
                }
                else if (".".Equals(Park_common.config.DatabaseConfig.DBHost))
                {
                    ifLocalDB = true;
                }
                else if (Park_common.config.DatabaseConfig.DBHost.Contains("127.0.0.1"))
                {
                    ifLocalDB = true;
                }
                else if (Park_common.config.DatabaseConfig.DBHost.Contains(GetLocalIPv4()))
                {
                    ifLocalDB = true;
                }

                // Service starts are tried only for a local host; a remote host is just polled by
                // the timer.
                if (ifLocalDB)
                {
                    List<string> cmdInfo = new List<string>();
                    cmdInfo.Add("@ echo off");
                    cmdInfo.Add("chcp 65001");
                    cmdInfo.Add("sc start MSSQLSERVER");
                    cmdInfo.Add("sc start HaoSQL2008");
                    cmdInfo.Add("sc start MSSQL$SQLEXPRESS2005");
                    cmdInfo.Add("sc start MSSQL$SQLEXPRESS2008");
                    cmdInfo.Add("@echo 数据库服务启动成功");
                    cmdInfo.Add("ping -n 5 127.0.0.1>nul");
                    cmdInfo.Add("exit");
                    // Without cmd.exe (not Windows) the start fails like the HaoSQL branch's, and the wait goes on.
                    try
                    {
                        this.Cmd(cmdInfo);
                    }
                    catch (Exception)
                    {
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Runs the given lines through cmd.exe's standard input and blocks until cmd exits. The
        /// output is read and discarded.
        /// </summary>
        private void Cmd(List<string> list)
        {
            //1、设置进程的开始信息实例
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            //设置执行文件
            p.StartInfo.FileName = @"cmd.exe";
            //关闭使用操作系统外壳程序。
            p.StartInfo.UseShellExecute = false;
            //启用重定向输入
            p.StartInfo.RedirectStandardInput = true;
            //启用重定向输出
            p.StartInfo.RedirectStandardOutput = true;
            //设置获取错误信息
            p.StartInfo.RedirectStandardError = true;
            //设置不在新的窗口中启动进程
            p.StartInfo.CreateNoWindow = false;
            //启动进程
            p.Start();

            // Each line is sent as one command, in list order.
            for (int i = 0; i < list.Count; i++)
            {
                //往命令行中写入命令
                p.StandardInput.WriteLine(list[i]);
            }
            p.StandardInput.AutoFlush = true;

            // Reading stdout to the end before WaitForExit keeps cmd from stalling on a full
            // output pipe. ReadToEnd returns only when cmd exits, and since standard input stays
            // open, that depends on the script's final exit line.
            string output = p.StandardOutput.ReadToEnd();

            p.WaitForExit();//等待程序执行完退出进程
            p.Close();
        }

        /// <summary>
        /// Queries WMI network adapter settings and returns one IPv4 address of an enabled adapter,
        /// or "" if none qualifies.
        /// </summary>
        private string GetLocalIPv4()
        {
            string ipv4 = "";
            try
            {
                using (ManagementClass wmi = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection objMOC = wmi.GetInstances())
                foreach (ManagementObject objMO in objMOC)
                using (objMO)
                {
                    string serName = objMO["ServiceName"] as string;
                    bool ipEnabled = (bool)objMO["IPEnabled"];
                    if (!ipEnabled)
                        continue;
                    // Adapters whose service name contains any of these substrings are ignored.
                    if (serName.ToLower().Contains("vmnetadapter") ||
                        serName.ToLower().Contains("ppoe") ||
                        serName.ToLower().Contains("bthpan") ||
                        serName.ToLower().Contains("tapvpn") ||
                        serName.ToLower().Contains("ndisip"))
                        continue;
                    if (serName.ToLower().Contains("sinforvnic"))
                        continue;
                    string[] addresses = objMO["IPAddress"] as string[];

                    if (addresses != null)
                    {
                        foreach (string m_ip in addresses)
                        {
                            if ((m_ip != "0.0.0.0") && !m_ip.Contains(":"))
                            {
                                ipv4 = m_ip;
                            }
                        }
                    }
                    objMO.Dispose();
                }
            }
            catch (Exception ex)
            {

            }
            // On an exception, such as a null ServiceName, the address found up to that point is
            // returned.
            return ipv4;
        }

        /// <summary>
        /// Stops the timer, then disposes it. A tick that is already running when this happens ends
        /// in the catch in timer1_Tick.
        /// </summary>
        private void Form_ConnDataBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Change(Timeout.Infinite, Timeout.Infinite);
            timer1.Dispose();
        }

        /// <summary>
        /// Runs on a thread-pool thread, performing one count query per tick.
        /// </summary>
        private void timer1_Tick(object d)
        {
            if (count < maxCount)
            {
                count++;
                string result = Park_common.unit.DBHelper.ExecuteValueBy5("select count(1) from Sys_Park_User");
                int sacc;
                // A result that is not a positive integer counts as not connected: TryParse leaves
                // 0 on failure, and "0" means an empty table.
                int.TryParse(result, out sacc);
                try
                {
                    if (sacc > 0)
                    {
                        notConnected = false;
                        // Example: rows found on tick 7 turn count 7 into 120, so setProgress(120)
                        // fills the bar and closes the form.
                        count = maxCount;
                        this.BeginInvoke(onProgress, count);
                    }
                    else
                    {
                        this.BeginInvoke(onProgress, count);
                    }
                    // Re-armed only while the poll goes on: after a success the queued update closes the
                    // form, whose FormClosing disposes the timer, and polling ends after maxCount tries.
                    if (count < maxCount)
                    {
                        timer1.Change(1000, Timeout.Infinite);
                    }
                }
                catch (InvalidOperationException)
                {
                    // The form was closed while the query ran: its handle is gone and its timer
                    // disposed (ObjectDisposedException), so the poll ends here.
                }
            }
        }

        /// <summary>
        /// Called on the UI thread through BeginInvoke. index never exceeds maxCount, so Value
        /// stays within Maximum and the assignment cannot throw.
        /// </summary>
        public void setProgress(int index)
        {
            lock (syncRoot)
            {
                labelPro.Text = index + "/" + maxCount;
                progressBar1.Value = index;
                progressBar1.Update();

                // Reached either by success (count forced to maxCount) or by running out of
                // attempts; notConnected tells the two apart.
                if (index >= maxCount)
                {
                    if (notConnected == false)
                    {
                        label1.Text = "数据库连接成功,请登录系统";
                        // DialogResult is set to OK before Close, so the code that opened the form
                        // reads OK.
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else//读取SQL失败
                    {
                        label1.Text = "数据库连接失败,请检查数据库配置是否配置正确或数据库服务是否已启动";
                    }
                }
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Launches the database management tool from the application folder without waiting for
        /// it. This form reloads Config.ini only in the Reconnect handler.
        /// </summary>
        private void btn_login_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process processDB = new System.Diagnostics.Process();
            try
            {
                processDB.StartInfo.UseShellExecute = false;
                //启动程序的绝对路径
                processDB.StartInfo.FileName = Application.StartupPath + "\\数据库管理.exe";
                processDB.StartInfo.CreateNoWindow = true;
                processDB.Start();
            }
            catch (Exception exp)
            {
                Log.Error("调用数据库管理.exe异常：" + exp.Message);
            }
        }

        /// <summary>
        /// Reconnect: reloads Config.ini into the shared configuration, points both helpers at the
        /// new connection string, resets the progress, and restarts polling and threadDB.
        /// </summary>
        private void skinButton1_Click(object sender, EventArgs e)
        {
            //加载本地配置
            Park_common.unit.IniFiles m_iniConfig = new Park_common.unit.IniFiles(System.Windows.Forms.Application.StartupPath + "\\Config.ini");

            Park_common.config.DatabaseConfig.Init(m_iniConfig);
            Park_common.unit.SqlServerDBHelper.connectionString = Park_common.config.DatabaseConfig.DBConnectionUrl;
            Park_common.unit.DBHelper.connectionString = Park_common.config.DatabaseConfig.DBConnectionUrl;
            labelDBInfo.Text = Park_common.config.DatabaseConfig.DBHost + ";" + Park_common.config.DatabaseConfig.DBName;

            // Change stops future ticks while the state is reset; a tick already running may still
            // post its update.
            timer1.Change(Timeout.Infinite, Timeout.Infinite);

            progressBar1.Maximum = maxCount;
            progressBar1.Value = 0;
            // count is reset but notConnected is not, so after a success notConnected stays false.
            count = 0;
            labelPro.Text = "0/" + maxCount;
            label1.Text = "数据库连接中,请稍等...";
            timer1.Change(1000, Timeout.Infinite);

            // Each click starts another threadDB, and earlier runs may still be working.
            System.Threading.Thread thread = new System.Threading.Thread(threadDB);
            thread.Start();
        }

        private void btn_canle_Click(object sender, EventArgs e)
        {
            // Returns Cancel to the code that opened the form.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// One-key switch: sets DBHost to ".\haosql" in memory and in Config.ini section Database
        /// when that file exists, then reconnects.
        /// </summary>
        private void skinButton2_Click(object sender, EventArgs e)
        {
            Park_common.config.DatabaseConfig.DBHost = ".\\haosql";
            Park_common.unit.IniFiles m_iniConfig = new Park_common.unit.IniFiles(System.Windows.Forms.Application.StartupPath + "\\Config.ini");
            if (m_iniConfig.ExistINIFile())
            {
                m_iniConfig.IniWriteValue("Database", "DBHost", Park_common.config.DatabaseConfig.DBHost);
                Park_common.config.DatabaseConfig.Init(m_iniConfig);
                Park_common.unit.DBHelper.SQLType = Park_common.config.DatabaseConfig.SQLType;
                // SQLType 2 points the SQLite helper at a local file; any other type uses the
                // rebuilt connection string.
                if (Park_common.unit.DBHelper.SQLType == 2)
                {
                    Park_common.unit.SQLiteHelper.DataSource = "SQLite_Park_DB.db";
                }
                else
                {
                    Park_common.unit.DBHelper.connectionString = Park_common.config.DatabaseConfig.DBConnectionUrl;
                    Park_common.unit.SqlServerDBHelper.connectionString = Park_common.config.DatabaseConfig.DBConnectionUrl;
                }
            }
            // Reconnect reads Config.ini again, so the host written above is what it loads, and
            // threadDB then takes the local branch.
            skinButton1_Click(skinButton1, null);
        }
    }
}
