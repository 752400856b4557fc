/*
 * Decides whether the parking database runs on this machine and, if so, makes sure its Windows
 * service is running. CheckSqlListener acts only for SQLType 1. It compares DatabaseConfig.DBHost
 * with loopback forms, the machine name and an address from GetLocalIPv4. It then resolves a
 * service name and sets the static ListenerFlag and serverName. ServiceIsRunning finds the service
 * among the installed ones and hands a stopped one to Cmd, which starts it with sc.exe.
 */
using Park_charge.logs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Park_charge.unit.sqlserver
{
    class SqlListener
    {
        /// <summary>
        /// 本机电脑的数据库是否监听
        /// </summary>
        public static bool ListenerFlag = false;
        /// <summary>
        /// 本机电脑的数据库服务名
        /// </summary>
        public static string serverName = "";

        /// <summary>
        /// 检查本机电脑是否已经安装车场数据库，以便决定是否执行数据库监听任务
        /// </summary>
        public static void CheckSqlListener()
        {
            // Result of the host test. It reaches ListenerFlag only once a service name is found,
            // and this method only ever sets that flag to true.
            bool MyflagListener = false;
            if (Park_common.unit.DBHelper.SQLType != 1)
            {
                return;
            }

            try
            {
                string thisComputerNameString = System.Environment.MachineName;
                // 先简单粗暴判断：如果数据库配置是127.0.0.1 或 . 或 有本机IP 或 有本机名，则说明本机安装了车场数据库
                if ("127.0.0.1,14229".Equals(Park_common.config.DatabaseConfig.DBHost))
                {
                    MyflagListener = true;
                }
                else if (Park_common.config.DatabaseConfig.DBHost.Contains(thisComputerNameString))
                {
                    MyflagListener = true;
                }
                else if (".".Equals(Park_common.config.DatabaseConfig.DBHost))
                {
                    MyflagListener = true;
                }
                else if (Park_common.config.DatabaseConfig.DBHost.Contains("127.0.0.1"))
                {
                    MyflagListener = true;
                }
                else
                {
                    // Reached only when none of the string tests above matched; the result counts
                    // when DBHost contains the returned address text.
                    string localIPv4 = GetLocalIPv4();
                    if (!string.IsNullOrEmpty(localIPv4) && Park_common.config.DatabaseConfig.DBHost.Contains(localIPv4))
                    {
                        MyflagListener = true;
                    }
                }

                if (MyflagListener)
                {
                    // The exact host string gets a fixed service name without querying the server.
                    if ("127.0.0.1,14229".Equals(Park_common.config.DatabaseConfig.DBHost))
                    {
                        serverName = "HaoSQL2008";

                        RunLog.Save("获取本机数据库服务名: " + serverName);
                        RunLog.Save("经检测,本机电脑已安装车场数据库,开始执行数据库监听任务");
                        ListenerFlag = MyflagListener;
                    }
                    else
                    {
                        try
                        {
                            // 安装版数据库通过这种方式获取 SQLSERVEEXPRESS
                            serverName = Park_common.unit.DBHelper.ExecuteValue("select srvname from  master ..sysservers");//HaoSQL2008
                            // Keeps the text after the last backslash, so "PC\INSTANCE" becomes
                            // "INSTANCE"; without a backslash LastIndexOf gives -1 and the whole
                            // value is kept. A null result throws here and is caught below, while
                            // a throwing query leaves serverName at its earlier value.
                            serverName = serverName.Substring(serverName.LastIndexOf("\\") + 1);
                        }
                        catch (Exception ex)
                        {
                            // 免安装版数据库这种方式获取会失败
                            // 由于免安装版数据库本身还是要使用数据库服务的，怎么可能没有呢？该代码第一次检查没有数据库服务，第2次检查时会autostart() 启动数据库监听服务，所以是正常现象

                        }


                        // A null or empty name leaves ListenerFlag as it was, so the service is
                        // checked on this call only if an earlier call already set the flag.
                        if (!string.IsNullOrEmpty(serverName))
                        {
                            RunLog.Save("获取本机数据库服务名: " + serverName);
                            RunLog.Save("经检测,本机电脑已安装车场数据库,开始执行数据库监听任务");
                            ListenerFlag = MyflagListener;
                        }
                        else
                        {
                            RunLog.Save("获取本机数据库服务名失败: 可能是未连接 或 是免安装数据库(免安装数据库那就正常)");
                        }
                    }




                    if (ListenerFlag)
                    {
                        // The name is reset to the fixed value before the service check, so the
                        // queried name only gates ListenerFlag and the log; the return value of
                        // ServiceIsRunning is not used.
                        serverName = "HaoSQL2008";
                        ServiceIsRunning(serverName, 100);
                    }


                }
                else
                {
                    // Every exception in the check is logged, and a failure leaves
                    // ListenerFlag as it was.
                    RunLog.Save("经检测,本机电脑没有安装车场数据库,不执行数据库监听任务");
                }
            }
            catch (Exception ex)
            {
                RunLog.Save("检查本机数据库监听异常: " + ex.Message);
            }
        }

        /**
        * 监听服务 1.查询服务是否运行
        * 监听服务 2.存在服务但未运行时启动服务
        */
        public static bool ServiceIsRunning(string serviceName, int serviceNameMaxLength)
        {
            // Returns true only when the first service whose name contains serviceName
            // (case-insensitive, shorter than serviceNameMaxLength) is running, and false
            // otherwise, including right after asking it to start. Example: HaoSQL2008 matches a
            // service named MSSQL$HaoSQL2008.
            bool isRun = false;
            int state = 0;
            string matchedServiceName = serviceName;

            //获取本机上的全部服务  
            System.ServiceProcess.ServiceController[] services = System.ServiceProcess.ServiceController.GetServices();
            foreach (System.ServiceProcess.ServiceController service in services)
            {
                if (service.ServiceName.ToLower().Contains(serviceName.ToLower()) && service.ServiceName.Length < serviceNameMaxLength)
                {
                    System.Console.WriteLine(service.ServiceName);
                    // Comparing the lowercased status text with running is the same as testing for
                    // ServiceControllerStatus.Running.
                    if (service.Status.ToString().ToLower() == "running")//Running
                    {
                        state = 1;
                        isRun = true;
                        break;
                    }
                    matchedServiceName = service.ServiceName;
                    state = 2;
                    break;
                }
            }
            // Only state 2 triggers a start. If no service matches, state stays 0 and nothing is
            // started. The start uses the name of the matched service.
            if (state == 2)
            {
                //数据库在本机、但服务未运行：启动服务
                Cmd(matchedServiceName);
            }

            return isRun;
        }


        /// <summary>
        /// Runs sc.exe start with the name in quotes and waits for it to exit; quote characters are
        /// removed so the name stays one argument, and a launch failure is logged instead of
        /// thrown.
        /// </summary>
        private static void Cmd(string serviceToStart)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "sc.exe";
                p.StartInfo.Arguments = "start \"" + serviceToStart.Replace("\"", "") + "\"";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.WaitForExit();
                p.Close();
            }
            catch (Exception ex)
            {
                RunLog.Save("启动数据库服务异常: " + ex.Message);
            }
        }

        /// <summary>
        /// 获取本机电脑IP
        /// </summary>
        /// <returns></returns>
        private static string GetLocalIPv4()
        {
            // Returns the last IPv4 address found on an IP-enabled adapter that is not on the skip
            // list below, or an empty string when none is found.
            string _IPAddress = "";
            try
            {
                List<string> list = new List<string>();
                using (ManagementClass cimobject1 = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection moc1 = cimobject1.GetInstances())
                foreach (ManagementObject mo in moc1)
                using (mo)
                {
                    String ServiceName = mo["ServiceName"] as string;
                    if (!(bool)mo["IPEnabled"])
                        continue;
                    // A null ServiceName would throw here and end the whole scan through the catch
                    // below.
                    if (ServiceName.ToLower().Contains("vmnetadapter")
                            || ServiceName.ToLower().Contains("ppoe")
                            || ServiceName.ToLower().Contains("bthpan")
                            || ServiceName.ToLower().Contains("tapvpn")
                            || ServiceName.ToLower().Contains("ndisip")
                        || ServiceName.ToLower().Contains("sinforvnic"))
                        continue;
                    string[] addresses = mo["IPAddress"] as string[];
                    if (addresses != null)
                    {
                        foreach (string ip in addresses)
                        {
                            // IPv6 addresses are told apart by their colon; later matches
                            // overwrite earlier ones, so the last adapter scanned wins.
                            if (ip != "0.0.0.0" && !ip.Contains(":"))
                            {
                                _IPAddress = ip;
                            }
                        }
                    }
                    mo.Dispose();
                }
            }
            catch (Exception ex)
            {
                // After an exception, any address found before it is still returned.
                RunLog.Save("获取本机电脑IP异常: " + ex.Message);
            }

            RunLog.Save("获取本机电脑IP: " + _IPAddress);
            return _IPAddress;
        }
    }
}
