/*
 * Sends messages to Android LCD screens over HTTP and prepares the per-lane screen templates those
 * messages fill. SendInOutMsg and SendQrCode build a query URL on ParkConfig.ParkLCD_AndroidUrl
 * and post it on the caller's thread. SendComplete hands its post to a shared AsyncTaskQueue and
 * returns at once. InitControlDetails walks Form_Main.controlList and runs ParseText on each
 * screen's five text lines, storing the remaining text and the placeholder numbers in
 * androidLCDDetail1 to androidLCDDetail5.
 */
using Park_charge.logs;
using Park_common.logs;
using Park_common.config;
using Park_common.entity.control;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Park_charge.unit.AndroidLCD
{
    class AndroidLCDUtil
    {
        /// <summary>
        /// LCD屏上次展示时间(deviceId)
        /// </summary>
        public static Dictionary<string, DateTime> LCDShowTime = new Dictionary<string, DateTime>();

        /// <summary>
        /// 发送进出场信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="lcdDeviceMac"></param>
        public static void SendInOutMsg(List<string> data, string lcdDeviceMac, string controlName)
        {
            // Builds base/api/uploadMessage?deviceId=<mac>&textmessage= followed by one
            // UGC<n>|<item> pair per data item, numbered from 1 and separated by commas. For data
            // ["A","B"] the tail is textmessage=UGC1|A,UGC2|B. An empty list leaves textmessage=
            // with nothing after it, and a null list throws at data.Count.
            StringBuilder sb = new StringBuilder();
            sb.Append(ParkConfig.ParkLCD_AndroidUrl + "/api/uploadMessage?deviceId=" + lcdDeviceMac);
            sb.Append("&textmessage=");
            for (int i = 0; i < data.Count; i++)
            {
                sb.Append("UGC" + (i + 1) + "|" + data[i]);
                if (i < data.Count - 1)
                {
                    sb.Append(",");
                }
            }
            // The show time is recorded whether or not the post below succeeds.
            if (!LCDShowTime.ContainsKey(lcdDeviceMac))
            {
                LCDShowTime.Add(lcdDeviceMac, DateTime.Now);
            }
            else
            {
                LCDShowTime[lcdDeviceMac] = DateTime.Now;
            }

            Park_charge.logs.NetWorkLog.Save("安卓LCD " + controlName + " 进出场请求 接口路径：" + sb.ToString());
            // Posts on the calling thread and waits for the response, unlike SendComplete, which
            // queues its post.
            string result = HttpUtil.PostByUrl(sb.ToString());
            Park_charge.logs.NetWorkLog.Save("安卓LCD " + controlName + " 进出场请求响应 ：" + result);
        }

        /// <summary>
        /// 收费完成，切换为默认信息(deviceId)
        /// </summary>
        /// <param name="lcdDeviceMac"></param>
        public static void SendComplete(string lcdDeviceMac, string controlName)
        {
            StringBuilder sb = new StringBuilder();
            // Only the deviceId is sent. The request URL is logged here, and the response is
            // logged later by the queued task in PostByUrl.
            sb.Append(ParkConfig.ParkLCD_AndroidUrl + "/api/payComplete?deviceId=" + lcdDeviceMac);
            Park_charge.logs.NetWorkLog.Save("安卓LCD " + controlName +  " 切换默认信息 接口路径：" + sb.ToString());
            // Returns without waiting: PostByUrl is async void, so the post runs on asyncTaskQueue
            // after this method has returned.
            PostByUrl(asyncTaskQueue, sb.ToString(), controlName, "切换默认信息");
        }

        /// <summary>
        /// 显示二维码支付
        /// </summary>
        /// <param name="lcdDeviceMac"></param>
        /// <param name="controlName"></param>
        /// <param name="qrUrl"></param>
        public static void SendQrCode(string lcdDeviceMac, string controlName, string qrUrl)
        {
            // Runs before the request is built, so the QR request goes out only after this delay.
            DateUtil.Delay(1000);
            StringBuilder sb = new StringBuilder();
            sb.Append(ParkConfig.ParkLCD_AndroidUrl + "/api/uploadPayQRCode?deviceId=" + lcdDeviceMac);
            // qrUrl is escaped with Uri.EscapeDataString, so characters such as & or ? inside it
            // stay within the codeMessage value and do not start new query parameters.
            sb.Append("&codeMessage=" + "controlName|" + Uri.EscapeDataString(qrUrl));
            Park_charge.logs.NetWorkLog.Save("安卓LCD " + controlName + " 动态二维码 接口路径：" + sb.ToString());
            string result = HttpUtil.PostByUrl(sb.ToString());
            Park_charge.logs.NetWorkLog.Save("安卓LCD " + controlName + " 动态二维码响应 ：" + result);
        }

        /// <summary>
        /// 通过url发送数据
        /// </summary>
        /// <param name="taskQueue"></param>
        /// <param name="url"></param>
        /// <param name="title"></param>
        private static async void PostByUrl(AsyncTaskQueue taskQueue, string url, string controlName, string title)
        {
            // The lambda runs the blocking HttpUtil post inside the queue, then logs the response
            // under the given title.
            int taskResult = await taskQueue.Run(() =>
            {
                string result = HttpUtil.PostByUrl(url);
                Park_charge.logs.NetWorkLog.Save("安卓LCD " + controlName +  " " +title + "响应 ：" + result);
                return 1;
            });
        }

        #region 队列相关
        /// <summary>
        /// Static queue that runs SendComplete's posts off the caller's thread; it is the only
        /// queue this class uses.
        /// </summary>
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue()
        {
            AutoCancelPreviousTask = false,
            UseSingleThread = false,
        };

        /// <summary>
        /// Disposes the shared queue; the message is written at Error level.
        /// </summary>
        public static void DisposeQueue()
        {
            Log.Error("销毁：发送硬件消息任务队列");
            asyncTaskQueue.Dispose();
        }
        #endregion

        /// <summary>
        /// Rebuilds the details for every control with a non-null lcd. Controls whose lcd is null
        /// are skipped and keep whatever details they had. Line textN goes to slot N-1 in
        /// ParseText, which maps it to androidLCDDetailN.
        /// </summary>
        public static void InitControlDetails()
        {
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].lcd != null)
                {
                    // ParseText gets null ids for every line; assignments inside ParseText change
                    // only its own parameter, so ids here stays null.
                    List<int> ids = null;
                    string text = Form_Main.controlList[i].lcd.text1;
                    ParseText(0, ids, text, i);

                    ids = null;
                    text = Form_Main.controlList[i].lcd.text2;
                    ParseText(1, ids, text, i);

                    ids = null;
                    text = Form_Main.controlList[i].lcd.text3;
                    ParseText(2, ids, text, i);

                    ids = null;
                    text = Form_Main.controlList[i].lcd.text4;
                    ParseText(3, ids, text, i);

                    ids = null;
                    text = Form_Main.controlList[i].lcd.text5;
                    ParseText(4, ids, text, i);
                }
            }
        }
        /// <summary>
        /// 解析text
        /// </summary>
        /// <param name="text"></param>
        /// <param name="i"></param>
        private static void ParseText(int index,List<int> ids, string text, int i)
        {
            // A null or empty line assigns nothing, so the matching androidLCDDetail keeps its
            // earlier value, or stays null if it was never set.
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    // Text without both braces leaves ids null, so msgNumbers becomes null and the
                    // text is stored unchanged.
                    if (text.Contains("{") && text.Contains("}"))
                    {
                        // Each "{...}" placeholder is captured separately and the captures are joined
                        // with "}". For "金额{3}{4}元" this gives "3}4", which yields ids [3, 4] and
                        // leaves the text "金额元".
                        string str = string.Join("}", Regex.Matches(text, @"\{([^{}]*)\}", RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value));
                        ids = new List<int>();
                        string[] ids2 = str.Split('}');
                        for (int j = 0; j < ids2.Length; j++)
                        {
                            // A placeholder that is not an integer, such as "{ab}", fails TryParse
                            // and adds 0. Text with braces but no pair, such as "}x{", gives str
                            // "", which splits into one empty item, so ids becomes [0].
                            int.TryParse(ids2[j].Replace("{", "").Replace("}", ""), out int id);
                            ids.Add(id);
                            // Removal rebuilds the placeholder from the parsed number, so only the
                            // plain form disappears. "{07}" adds 7 but stays in the text, and
                            // "{ab}" also stays, because "{0}" does not match it.
                            text = text.Replace("{" + id + "}", "");
                        }
                    }
                }
                catch (Exception)
                {
                }
                // index + 1 selects androidLCDDetail1 to 5, and a fresh AndroidLCDDetail replaces
                // the old object. Any exception above is swallowed and the ids and text reached so
                // far are still written. An index outside 0 to 4 writes nothing.
                switch (index + 1)
                {
                    case 1:
                        Form_Main.controlList[i].lcd.androidLCDDetail1 = new AndroidLCDDetail();
                        Form_Main.controlList[i].lcd.androidLCDDetail1.msgNumbers = ids;
                        Form_Main.controlList[i].lcd.androidLCDDetail1.text = text;
                        break;
                    case 2:
                        Form_Main.controlList[i].lcd.androidLCDDetail2 = new AndroidLCDDetail();
                        Form_Main.controlList[i].lcd.androidLCDDetail2.msgNumbers = ids;
                        Form_Main.controlList[i].lcd.androidLCDDetail2.text = text;
                        break;
                    case 3:
                        Form_Main.controlList[i].lcd.androidLCDDetail3 = new AndroidLCDDetail();
                        Form_Main.controlList[i].lcd.androidLCDDetail3.msgNumbers = ids;
                        Form_Main.controlList[i].lcd.androidLCDDetail3.text = text;
                        break;
                    case 4:
                        Form_Main.controlList[i].lcd.androidLCDDetail4 = new AndroidLCDDetail();
                        Form_Main.controlList[i].lcd.androidLCDDetail4.msgNumbers = ids;
                        Form_Main.controlList[i].lcd.androidLCDDetail4.text = text;
                        break;
                    case 5:
                        Form_Main.controlList[i].lcd.androidLCDDetail5 = new AndroidLCDDetail();
                        Form_Main.controlList[i].lcd.androidLCDDetail5.msgNumbers = ids;
                        Form_Main.controlList[i].lcd.androidLCDDetail5.text = text;
                        break;
                }
            }
        }
    }
}
