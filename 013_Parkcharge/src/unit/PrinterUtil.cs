/*
 * Reports whether the system's default printer appears in the list of installed printers, reading
 * the default name from a new PrintDocument.
 */
using System;
using System.Drawing.Printing;

namespace Park_charge.unit
{
    /// <summary>
    /// 检查本地是否安装了打印机
    /// </summary>
    public class PrinterUtil
    {
        /// <summary>
        /// 检查本地是否安装了打印机
        /// </summary>
        /// <returns>true，已安装；false，未安装</returns>
        public static bool PrinterExists()
        {
            PrintDocument docPrint = new PrintDocument();
            string PrinterName = docPrint.PrinterSettings.PrinterName;    //默认打印机名  
            PrinterSettings.StringCollection printers = PrinterSettings.InstalledPrinters;
            foreach (string printer in printers)
            {
                // Names are compared trimmed and lower-cased, so differences in case or
                // surrounding spaces still match.
                if (printer.ToLower().Trim() == PrinterName.ToLower().Trim())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
