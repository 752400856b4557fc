/*
 * Prints a simple receipt. Print attaches a PrintPage handler that draws the title and then one
 * "key：value" line per dictionary entry. It prints at once to the default printer, logs any
 * failure under the title, and disposes the document in every case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Park_common.logs;

namespace Park_charge
{
    /// <summary>
    /// 小票打印：标题加"名称：内容"各一行，送默认打印机
    /// </summary>
    public class PrintUtil
    {
        public static void Print(string title, Dictionary<string, string> msgDic)
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrintPage += (sender, e) =>
            {
                Font font = new Font("黑体", 10, FontStyle.Bold);
                Font font2 = new Font("宋体", 8, FontStyle.Regular);
                Brush brush = new SolidBrush(Color.Black);
                e.Graphics.DrawString(title, font, brush, new Point(20, 10));
                // Lines start 30 units down and step 15: the third entry is drawn at y=60.
                int y = 30;
                // Lines follow the dictionary's enumeration order, and the page does not wrap.
                foreach (KeyValuePair<string, string> item in msgDic)
                {
                    e.Graphics.DrawString(item.Key + "：" + item.Value, font2, brush, new Point(20, y));
                    y += 15;
                }
            };
            try
            {
                // No PrinterSettings are given, so the default printer is used; an exception from
                // it is caught below.
                printDocument.Print();
            }
            catch (Exception ex)
            {
                Log.Error(title + "打印失败：" + ex.Message);
            }
            finally
            {
                printDocument.Dispose();
            }
        }
    }
}
