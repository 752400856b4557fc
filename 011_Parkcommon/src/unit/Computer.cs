/*
 * Sets the Windows local clock from a date string and reports memory and CPU usage as percentage
 * strings read through WMI. ComputerDate copies the parsed date and time into a SystemTime struct
 * and hands it to the native SetLocalTime call. The two CPUUtil methods do not depend on each
 * other, and each returns "0%" when its query or parsing throws.
 */
using System;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;


namespace Park_charge.unit
{
    public class ComputerDate
    {
        /// <summary>
        /// 更改同步时间方法
        /// </summary>
        /// <param name="timestr"></param>
        /// <returns></returns>
        public static bool SetLocalTimeByStr(string timestr)
        {
            // Stays false unless the native call runs and returns true. A string that does not
            // parse lands in the outer catch, which swallows it, so callers only ever see false.
            bool flag = false;
            try
            {
                SystemTime systemTime;
                systemTime = default(SystemTime);
                // Parsed with the current culture's rules, so the string's format must suit them.
                // Day of week and milliseconds stay zero from the default struct.
                DateTime dateTime = Convert.ToDateTime(timestr);
                systemTime.wYear = Convert.ToUInt16(dateTime.Year);
                systemTime.wMonth = Convert.ToUInt16(dateTime.Month);
                systemTime.wDay = Convert.ToUInt16(dateTime.Day);
                systemTime.wHour = Convert.ToUInt16(dateTime.Hour);
                systemTime.wMinute = Convert.ToUInt16(dateTime.Minute);
                systemTime.wSecond = Convert.ToUInt16(dateTime.Second);
                try
                {
                    flag = SetLocalTime(ref systemTime);
                }
                catch (Exception ex)
                {
                    // An exception from the native call is written to the console, and the method
                    // still returns false.
                    Console.WriteLine("SetSystemDateTime函数执行异常" + ex.Message);
                }
            }
            catch (Exception ex2)
            {
            }
            return flag;
        }

        [DllImport("Kernel32.dll", EntryPoint = "SetLocalTime")]
        public static extern bool SetLocalTime(ref SystemTime sysTime);

        /// <summary>
        /// Passed by reference to the native call, so the field order and the ushort width must
        /// stay as declared.
        /// </summary>
        public struct SystemTime
        {
            public ushort wYear;

            public ushort wMonth;

            public ushort wDayOfWeek;

            public ushort wDay;

            public ushort wHour;

            public ushort wMinute;

            public ushort wSecond;

            public ushort wMiliseconds;
        }
    }






    public class CPUUtil
    {
        public static string GetMemory()
        {
            string result;
            try
            {
                ManagementClass managementClass = new ManagementClass("Win32_PhysicalMemory");
                ManagementObjectCollection instances = managementClass.GetInstances();
                double num = 0.0;
                double num2 = 0.0;
                foreach (ManagementObject managementObject in instances)
                {
                    // Each module's byte count is cut to MiB by integer division, then divided
                    // into GB and rounded to one decimal before summing; an 8589934592-byte module
                    // adds 8.0.
                    num2 += Math.Round(long.Parse(managementObject.Properties[@"Capacity"].Value.ToString()) / 1024L / 1024L / 1024d, 1);
                }
                instances.Dispose();
                managementClass.Dispose();
                managementClass = new ManagementClass("Win32_PerfFormattedData_PerfOS_Memory");
                ManagementObjectCollection instances2 = managementClass.GetInstances();
                foreach (ManagementObject managementObject2 in instances2)
                {
                    // Available memory arrives in MB and is divided by 1024 so it matches the GB
                    // total.
                    num += Math.Round(long.Parse(managementObject2.Properties["AvailableMBytes"].Value.ToString()) / 1024d, 1);
                }
                instances2.Dispose();
                managementClass.Dispose();
                // Used share in whole percent: with 16 GB installed and 4.5 GB available, (16 -
                // 4.5) / 16 * 100 = 71.875, which rounds to 72 and gives "72%".
                double num3 = Math.Round((num2 - num) / num2 * 100.0, 0);
                result = num3.ToString() + @"%";
            }
            catch (Exception ex)
            {
                // Any WMI or parse failure reports 0% instead of throwing.
                result = @"0%";
            }
            return result;
        }




        public static string GetCPU()
        {
            string empty;
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher("select PercentProcessorTime from Win32_PerfFormattedData_PerfOS_Processor WHERE Name=\"_Total\""))
                using (ManagementObjectCollection moc = mos.Get())
                {
                // First throws when the query returns no row, and the catch below turns that into
                // "0%". Otherwise the WMI value is appended to "%" as it comes.
                var mo = moc.Cast<ManagementObject>().Select(item => new { PercentProcessorTime = item["PercentProcessorTime"] }).First();
                if (mo == null || mo.PercentProcessorTime == null)
                {
                    empty = @"0%";
                }
                else
                {
                    empty = mo.PercentProcessorTime + @"%";
                }
                }
            }
            catch (Exception exception)
            {
                empty = @"0%";
            }
            return empty;
        }
    }
}
