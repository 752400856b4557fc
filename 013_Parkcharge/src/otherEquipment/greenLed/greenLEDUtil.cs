/*
 * Drives networked LED ledger displays, one per control ID, through the display SDK wrappers. init
 * reads every configured screen from the database and registers only those that answer a TCP ping.
 * It then clears each registered screen and paints its fixed layout: an optional title line, a
 * column of field labels and idle placeholder values. Registered screens live in the static
 * LEDList, which every other method looks up by control ID; they silently skip unknown IDs and do
 * nothing after uninit. getRowCount tells callers how many value rows a screen offers. sendLedText
 * then fills those rows with a list of strings, passing textColorList for colouring.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Park_cameraSDK.bxSDK;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.control;
using Park_common.unit;

namespace Park_charge.otherEquipment.greenLed
{
    class greenLEDUtil
    {
        /// <summary>
        /// Registered screens keyed by control ID; null before init and after uninit, which makes
        /// every lookup method return early.
        /// </summary>
        public static Dictionary<long, bxdualLED.LEDINFO> LEDList = null;
        /// <summary>
        /// Colour list handed to the SDK together with each row list.
        /// </summary>
        public static List<string> textColorList = new List<string>();

        public static void init()
        {
            DataTable dt = null;
            // A database failure is swallowed: dt stays null, init does nothing, and any previous
            // LEDList is left untouched.
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_Control_GreenLed ");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // Nine entries cycling the same three colours, so position i holds the colour at i
                // mod 3.
                textColorList = new List<string>();
                textColorList.Add("绿色");
                textColorList.Add("黄色");
                textColorList.Add("红色");
                textColorList.Add("绿色");
                textColorList.Add("黄色");
                textColorList.Add("红色");
                textColorList.Add("绿色");
                textColorList.Add("黄色");
                textColorList.Add("红色");

                bxdualLED.init();
                // An existing dictionary is kept, so a repeated init adds or replaces entries but
                // never removes screens that have left the table.
                if (LEDList == null)
                {
                    LEDList = new Dictionary<long, bxdualLED.LEDINFO>();
                }
                for (int index = 0; index < dt.Rows.Count; index++)
                {
                    int port;
                    // TryParse failures leave 0. A port of 0 then fails checkIP and the row is
                    // skipped, while 0 for rowcount selects the 4-row layout.
                    int.TryParse(dt.Rows[index]["port"].ToString(), out port);
                    int controlId;
                    int.TryParse(dt.Rows[index]["controlId"].ToString(), out controlId);
                    int deviceType;
                    int.TryParse(dt.Rows[index]["deviceType"].ToString(), out deviceType);
                    int rowcount;
                    int.TryParse(dt.Rows[index]["ledrowCount"].ToString(), out rowcount);
                    int showTitle;
                    int.TryParse(dt.Rows[index]["showTitle"].ToString(), out showTitle);

                    string ip = dt.Rows[index]["ip"].ToString();
                    string title = dt.Rows[index]["title"].ToString();

                    // Unreachable screens are never registered, so later calls for their control
                    // ID do nothing.
                    if (checkIP(ip, port))
                    {
                        bxdualLED.LEDINFO led = new bxdualLED.LEDINFO();
                        led.ip = ip;
                        led.port = ushort.Parse(port + "");
                        led.Width = ushort.Parse(ParkConfig.ParkPlate_ControlGreenLed_Width + "");
                        led.Height = ushort.Parse(ParkConfig.ParkPlate_ControlGreenLed_Height + "");
                        led.title = title;
                        led.showTitle = showTitle;
                        led.rowCount = rowcount;
                        led.deviceType = deviceType;

                        // Duplicate control IDs in the table resolve to the last row read.
                        if (LEDList.ContainsKey(controlId))
                        {
                            LEDList[controlId] = led;
                        }
                        else
                        {
                            LEDList.Add(controlId, led);
                        }
                        // The screen is cleared before the labels and then the idle values are
                        // drawn; both drawing methods rely on the entry added just above.
                        bxdualLED.clear(led.ip, led.port);
                        initShowLedByTitle(controlId);
                        initShowLed(controlId);
                    }

                }
            }
        }

        /// <summary>
        /// Nulling the list first makes the lookup methods return early before the SDK is released.
        /// </summary>
        public static void uninit()
        {
            LEDList = null;
            bxdualLED.uninit();
        }

        /// <summary>
        /// 根据控制器获取最大能显示上下限
        /// </summary>
        /// <param name="controlId"></param>
        /// <returns></returns>
        public static int getRowCount(long controlId)
        {

            // Returns 0 both when nothing is registered and when the control ID is unknown, so
            // callers can treat 0 as no screen.
            if (LEDList == null) return 0;

            bxdualLED.LEDINFO led = null;
            if (LEDList.ContainsKey(controlId))
            {
                led = LEDList[controlId];
            }

            if (led != null)
            {
                // rowCount 0 means a 4-row screen and any other value 8 rows; a title takes one
                // row. For example, rowCount 0 with showTitle 1 gives 3 value rows.
                int rowCount = 8;
                if (led.rowCount == 0)
                {
                    rowCount = 4;
                }
                else if (led.rowCount == 1)
                {
                    rowCount = 8;
                }
                if (1 == led.showTitle)
                {
                    rowCount--;
                }
                return rowCount;
            }
            return 0;
        }

        /// <summary>
        /// 显示屏显示字符串
        /// </summary>
        /// <param name="controlId"></param>
        /// <param name="contents"></param>
        public static void sendLedText(long controlId, List<string> contents)
        {
            if (LEDList == null) return;

            bxdualLED.LEDINFO led = null;
            if (LEDList.ContainsKey(controlId))
            {
                led = LEDList[controlId];
            }
            if (led != null)
            {
                int res = -1;
                StringBuilder szMsg = new StringBuilder();
                // The joined text is only for the log. A comma is added only once the builder is
                // non-empty, so leading empty entries leave no separator; for example, "", "A",
                // "B" logs "A,B".
                for (int i = 0; i < contents.Count; i++)
                {
                    if (!string.IsNullOrEmpty(szMsg.ToString()))
                    {
                        szMsg.Append(",");
                    }
                    szMsg.Append(contents[i]);
                }

                // The list is sent as is, without checking its length against getRowCount; a
                // result of 0 is logged as success.
                res = bxdualLED.sendLedByRow(led, contents, textColorList);
                HLog.Save("台账显示屏|发送忙时具体消息-->" + (res == 0 ? "成功" : "失败") + "|" + led.ip + ":" + led.port + "|显示屏内容：" + szMsg.ToString());
            }
        }

        /// <summary>
        /// 显示屏显示字符串
        /// </summary>
        /// <param name="controlId"></param>
        public static void initShowLedByTitle(long controlId)
        {
            if (LEDList == null) return;

            bxdualLED.LEDINFO led = null;
            if (LEDList.ContainsKey(controlId))
            {
                led = LEDList[controlId];
            }
            if (led != null)
            {
                int rowCount = 8;
                if (led.rowCount == 0)
                {
                    rowCount = 4;
                }
                else if (led.rowCount == 1)
                {
                    rowCount = 8;
                }
                int res = -1;
                // The title goes to the top area and costs one row, shortening the label list
                // below.
                if (1 == led.showTitle)
                {
                    res = bxdualLED.sendLedByTop(led, led.title);
                    HLog.Save("台账显示屏|发送标题消息-->" + (res == 0 ? "成功" : "失败") + "|" + led.ip + ":" + led.port + "|显示屏内容：" + led.title);
                    rowCount--;
                }

                List<string> contents = new List<string>();
                // On a 4-row screen, the company-name label is dropped when a title is shown,
                // leaving the plate, emission-stage and pass labels. The 8-row layout likewise
                // drops the fleet-name label, giving 7 or 8 labels. Any other rowCount value sends
                // an empty list.
                if (led.rowCount == 0)
                {
                    if (rowCount == 4)
                    {
                        contents.Add("企业名称:");
                    }
                    contents.Add("车牌号码:");
                    contents.Add("排放阶段:");
                    contents.Add("是否通行:");
                }
                else if (led.rowCount == 1)
                {
                    contents.Add("企业名称:");
                    contents.Add("车牌号码:");
                    contents.Add("排放阶段:");
                    contents.Add("是否通行:");
                    contents.Add("进出时间:");
                    contents.Add("管控状态:");
                    contents.Add("运维单位:");
                    if (rowCount == 8)
                    {
                        contents.Add("车队名称:");
                    }
                }

                StringBuilder szMsg = new StringBuilder();
                for (int i = 0; i < contents.Count; i++)
                {
                    if (!string.IsNullOrEmpty(szMsg.ToString()))
                    {
                        szMsg.Append(",");
                    }
                    szMsg.Append(contents[i]);
                }

                res = bxdualLED.sendLedByRowTit(led, contents, textColorList);
                HLog.Save("台账显示屏|发送左侧标题消息-->" + (res == 0 ? "成功" : "失败") + "|" + led.ip + ":" + led.port + "|显示屏内容：" + szMsg.ToString());
            }
        }

        /// <summary>
        /// 显示屏显示字符串
        /// </summary>
        /// <param name="controlId"></param>
        public static void initShowLed(long controlId)
        {
            if (LEDList == null) return;

            bxdualLED.LEDINFO led = null;
            if (LEDList.ContainsKey(controlId))
            {
                led = LEDList[controlId];
            }
            if (led != null)
            {
                int rowCount = 8;
                if (led.rowCount == 0)
                {
                    rowCount = 4;
                }
                else if (led.rowCount == 1)
                {
                    rowCount = 8;
                }
                int res = -1;
                if (1 == led.showTitle)
                {
                    rowCount--;
                }

                List<string> contents = new List<string>();
                // Mirrors the label layout row for row, so each placeholder lands beside its
                // label. All placeholders are blank except the sixth, a fixed text under the
                // control-status label, and the seventh, the configured maintenance-unit name.
                if (led.rowCount == 0)
                {
                    if (rowCount == 4)
                    {
                        contents.Add("");
                    }
                    contents.Add("");
                    contents.Add("");
                    contents.Add("");
                }
                else if (led.rowCount == 1)
                {
                    contents.Add("");
                    contents.Add("");
                    contents.Add("");
                    contents.Add("");
                    contents.Add("");
                    contents.Add("常规管控");
                    contents.Add(ParkConfig.ParkPlate_ControlGreenLed_ywdw);
                    if (rowCount == 8)
                    {
                        contents.Add("");
                    }
                }

                StringBuilder szMsg = new StringBuilder();
                for (int i = 0; i < contents.Count; i++)
                {
                    if (!string.IsNullOrEmpty(szMsg.ToString()))
                    {
                        szMsg.Append(",");
                    }
                    szMsg.Append(contents[i]);
                }

                // Uses the same row call and colour list as sendLedText; only the log text marks
                // this as the idle content.
                res = bxdualLED.sendLedByRow(led, contents, textColorList);
                HLog.Save("台账显示屏|闲时发送具体消息-->" + (res == 0 ? "成功" : "失败") + "|" + led.ip + ":" + led.port + "|显示屏内容：" + szMsg.ToString());
            }
        }

        /// <summary>
        /// Rejects empty IPs and non-positive ports before touching the network.
        /// </summary>
        public static bool checkIP(string ipS, int port)
        {
            if (string.IsNullOrEmpty(ipS))
            {
                return false;
            }
            if (port <= 0)
            {
                return false;
            }
            // The SDK takes the address as a GBK-encoded byte array.
            byte[] listenIpArr = Encoding.GetEncoding("GBK").GetBytes(ipS);
            bxdualsdk.Ping_data ping = default(bxdualsdk.Ping_data);
            var iRet = bxdualsdk.bxDual_cmd_tcpPing(listenIpArr, ushort.Parse(port + ""), ref ping);
            //成功判断  
            if (iRet == 0)
            {
                HLog.Save("台账显示屏|" + ipS + ":" + port + "|--->检测连接成功！");
                // Once the ping succeeds, the screen's clock is synchronised; a failed sync is
                // only logged, and the method still returns true.
                iRet = bxdualsdk.bxDual_cmd_check_time(listenIpArr, ushort.Parse(port + ""));
                if (iRet == 0)
                {
                    HLog.Save("台账显示屏|" + "" + ipS + ":" + port + "|--->校时成功！");
                }
                else
                {
                    HLog.Save("台账显示屏|" + "" + ipS + ":" + port + "|--->校时失败！");
                }
                return true;
            }
            else
            {
                HLog.Save("台账显示屏|" + "" + ipS + ":" + port + "|--->检测连接失败！");
                return false;
            }
        }
    }
}
