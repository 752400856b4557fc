/*
 * Drives Android display screens through a middleware reached over HTTP at baseUrl, and handles
 * the JSON that middleware sends back. Init polls CheckOnline on one task queue until every
 * channel not in camera state 3 has a QR code URL and the reply is "success"; it then calls
 * InitPark, which sends the park and channel list and stamps initTime. SpaceNumRefresh, InPark and
 * OutPark each post one SendMsg for a channel's screen, but none of them sends within 10 seconds
 * of initTime, which UnInit also resets. ReceiveJson runs on a second queue and turns "sweepcode"
 * scans into Form_Main.MsgCodeEvent calls.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.logs;
using Park_common.config;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Park_charge.unit.AndroidLCD
{
    public class AndroidLCDUtil2
    {
        #region 对外接口

        /// <summary>
        /// Serves only the incoming-message path, ReceiveJson, and is separate from asyncTaskQueue,
        /// which runs Init. DisposeQueue2 disposes only this queue.
        /// </summary>
        static Park_common.unit.AsyncTaskQueue asyncTaskQueue2 = new Park_common.unit.AsyncTaskQueue() { AutoCancelPreviousTask = false, UseSingleThread = false };
        public static void DisposeQueue2()
        {
            asyncTaskQueue2.Dispose();
        }
        /// <summary>
        /// Parses msg inside the queue task. Unparsable text, null, and JSON that is not an object
        /// all leave jObject null, so the message is ignored after logging. The cmd field is
        /// removed before dispatch, and only "sweepcode" is acted on; any other cmd falls through
        /// the switch.
        /// </summary>
        private static async void ReceiveJson(Park_common.unit.AsyncTaskQueue taskQueue, string msg)
        {
            int result = await taskQueue.Run(() =>
            {
                try
                {
                    Log.Info("收到收费系统数据：" + msg);
                    JObject jObject = null;
                    try
                    {
                        jObject = (JObject)JsonConvert.DeserializeObject(msg);
                    }
                    catch (Exception)
                    {
                    }
                    if (jObject != null && jObject.ContainsKey("cmd"))
                    {
                        String cmd = jObject.GetValue("cmd").ToString();
                        jObject.Remove("cmd");
                        switch (cmd)
                        {
                            case "sweepcode":
                                String sweepcodePlate = "";
                                if (jObject.ContainsKey("authcode"))
                                {
                                    sweepcodePlate = jObject.GetValue("authcode").ToString();
                                }
                                String sweepcodeChannelId = "";
                                if (jObject.ContainsKey("channel_id"))
                                {
                                    sweepcodeChannelId = jObject.GetValue("channel_id").ToString();
                                }
                                // A missing or non-numeric channel_id leaves the number at 0, so
                                // it can still match a channel whose cNumber is 0.
                                Int64.TryParse(sweepcodeChannelId, out long sweepcodeChannelNumber);
                                HLog.Save("收到扫码设备 channel_id=" + sweepcodeChannelId + " 数据内容：" + sweepcodePlate);
                                int scanKey = -1;
                                // Picks the first channel that meets three conditions: its camera
                                // state is below 3, it is an exit (cIOType 2) or has in-park pay
                                // enabled, and its number equals the scanned channel_id. scanKey
                                // stays -1 when none match.
                                foreach (var item in Form_Main.controlList)
                                {
                                    //仅适用于出口设备和内部收费设备
                                    if (Form_Main.controlList[item.Key].cCameraState < 3 &&
                                        (Form_Main.controlList[item.Key].cIOType == 2 || Form_Main.controlList[item.Key].controlOther.inControlPayCharge == 1)
                                        && Form_Main.controlList[item.Key].cNumber == sweepcodeChannelNumber
                                    )
                                    {
                                        scanKey = item.Key;
                                        break;
                                    }
                                }
                                // The scan is forwarded only when the code is non-empty, a channel
                                // matched, and that channel has an entry in InOutPlateList.
                                // Otherwise it is dropped with only the earlier log line. A null
                                // MsgCodeEvent throws here and is logged by the outer catch.
                                if (!string.IsNullOrEmpty(sweepcodePlate) && scanKey >= 0 && Form_Main.InOutPlateList != null && Form_Main.InOutPlateList.ContainsKey(scanKey))
                                {

                                    Form_Main.MsgCodeEvent.Invoke(Form_Main.InOutPlateList[scanKey], sweepcodePlate);
                                }
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Info("数据处理异常：" + e.Message);
                }
                return 1;
            });
        }
        public static void ReceiveJson(string msg)
        {
            ReceiveJson(asyncTaskQueue2, msg);
        }
        /// <summary>
        /// Holds the time of the last InitPark or UnInit. It starts as DateTime.MinValue, so before
        /// either runs the 10-second guard in the send methods never blocks.
        /// </summary>
        static DateTime initTime;
        /// <summary>
        /// Builds one InitPark body from fixed park fields in config plus one entry per channel,
        /// skipping camera state 3. It reads controlList by index 0 to Count-1, so every key in
        /// that range must exist. isInit and initTime are set whatever the reply is, so an init the
        /// middleware rejects still starts the 10-second guard.
        /// </summary>
        private static void InitPark()
        {
            Dictionary<string, object> resultJson = new Dictionary<string, object>();
            Dictionary<string, object> parkJson = new Dictionary<string, object>();
            parkJson.Add("park_id", ParkConfig.ParkLCD_android2_parkId);
            parkJson.Add("union_id", ParkConfig.ParkLCD_android2_unionId);
            parkJson.Add("comid", 0);
            parkJson.Add("ukey", "");
            parkJson.Add("protocol", 0);
            resultJson.Add("park", parkJson);
            List<Dictionary<string, object>> channelArray = new List<Dictionary<string, object>>();
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cCameraState == 3)
                {
                    continue;
                }
                Dictionary<string, object> channelJson = new Dictionary<string, object>();
                channelJson.Add("channel_id", Form_Main.controlList[i].cNumber + "");
                channelJson.Add("channel_name", Form_Main.controlList[i].cName);
                // pass_type is cIOType minus one; for example, cIOType 2 gives "1".
                channelJson.Add("pass_type", (Form_Main.controlList[i].cIOType - 1) + "");
                // cNumber is left-padded to three digits and prefixed; for example, 7 gives
                // "cam_00007". Numbers of four or more digits are not cut, so 1234 gives
                // "cam_001234".
                channelJson.Add("cam_id", "cam_00" + Form_Main.controlList[i].cNumber.ToString().PadLeft(3, '0'));
                channelJson.Add("cam_ip", "");
                channelJson.Add("cam_info", 0);
                channelJson.Add("qr_code", Form_Main.controlList[i].qrCodeUrl);
                channelArray.Add(channelJson);
            }
            resultJson.Add("channel", channelArray);
            resultJson.Add("cmd", "InitPark");
            String json = JsonConvert.SerializeObject(resultJson);
            NetWorkLog.Save("发送安卓显示屏 [初始化车场] 数据内容：" + json);
            String initResult = HttpUtil.PostByJsonBy5s(baseUrl, json);
            initTime = DateTime.Now;
            isInit = true;
            NetWorkLog.Save("收到安卓显示屏 [初始化车场] 数据内容：" + (("success".Equals(initResult)) ? "发送成功" : "发送失败"));
        }

        public static bool isInit = false;
        static Park_common.unit.AsyncTaskQueue asyncTaskQueue = new Park_common.unit.AsyncTaskQueue() { AutoCancelPreviousTask = false, UseSingleThread = false };

        public static void Init()
        {
            Init(asyncTaskQueue);
        }
        /// <summary>
        /// Tries up to 30 rounds. times is decremented in finally, so a failed round, a continue
        /// and an exception each use up one round. A round with a missing QR URL or a reply other
        /// than "success" sleeps 2 seconds first, while an exception skips the sleep. On success
        /// InitPark runs once and the loop ends; if all 30 rounds fail, InitPark never runs.
        /// </summary>
        private static async void Init(Park_common.unit.AsyncTaskQueue taskQueue)
        {
            int result = await taskQueue.Run(() =>
                {
                    Dictionary<string, object> resultJson = new Dictionary<string, object>();
                    resultJson.Add("cmd", "CheckOnline");
                    String json = JsonConvert.SerializeObject(resultJson);
                    int times = 30;
                    while (times > 0)
                    {
                        try
                        {
                            // Checked before the post in each round, but the online post is still
                            // sent when a URL is missing.
                            bool qrcodeSuccess = true;
                            for (int i = 0; i < Form_Main.controlList.Count; i++)
                            {
                                //只给入口 出口 发送二维码链接
                                if (Form_Main.controlList[i].cCameraState == 3)
                                {
                                    continue;
                                }
                                if (string.IsNullOrEmpty(Form_Main.controlList[i].qrCodeUrl))
                                {
                                    qrcodeSuccess = false;
                                    break;
                                }
                            }
                            String onlineResult = HttpUtil.PostByJsonBy5s(baseUrl, json);
                            if (!qrcodeSuccess || !"success".Equals(onlineResult))
                            {
                                try
                                {
                                    Thread.Sleep(2000);
                                }
                                catch (Exception)
                                {
                                }
                                continue;
                            }
                            else
                            {
                                InitPark();
                                times = 0;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            times--;
                        }
                    }
                    return 1;
                }
            );
        }

        /// <summary>
        /// Skips sending when 10 seconds or less have passed since initTime, so exactly 10.0 still
        /// skips. The free-space count is left-padded with zeros to five characters; for example,
        /// 42 gives "00042", and longer values pass unchanged. The title falls back to a fixed name
        /// when parkName is empty.
        /// </summary>
        public static void SpaceNumRefresh(ThreadHardUtil.MsgInfo plate)
        {
            if ((DateTime.Now - initTime).TotalSeconds <= 10)
            {
                NetWorkLog.Save("初始化之后10秒内不能发送出入信息");
                return;
            }
            Dictionary<string, object> resultJson = new Dictionary<string, object>();
            resultJson.Add("service_name", "notice");
            resultJson.Add("title", (string.IsNullOrEmpty(ParkConfig.parkName) ? "智慧停车缴费系统" : ParkConfig.parkName));
            resultJson.Add("content", "");
            string blankSpaceNumber = plate.blankSpaceNumber.ToString();
            if (blankSpaceNumber.Length < 5)
            {
                blankSpaceNumber = plate.blankSpaceNumber.ToString().PadLeft(5, '0');
            }
            resultJson.Add("site_info", "余位:" + blankSpaceNumber);
            resultJson.Add("cmd", "SendMsg");
            resultJson.Add("screen", plate.cNumber);
            String json = JsonConvert.SerializeObject(resultJson);
            NetWorkLog.Save("发送安卓显示屏 [刷新入口屏余位] 数据内容：" + json);
            String onlineResult = HttpUtil.PostByJsonBy5s(baseUrl, json);
            NetWorkLog.Save("收到安卓显示屏 [刷新入口屏余位] 数据内容：" + (("success".Equals(onlineResult)) ? "发送成功" : "发送失败"));
        }
        //入场消息展示
        public static void InPark(ThreadHardUtil.MsgInfo plate)
        {
            if ((DateTime.Now - initTime).TotalSeconds <= 10)
            {
                NetWorkLog.Save("初始化之后10秒内不能发送出入信息");
                return;
            }
            Dictionary<string, object> resultJson = new Dictionary<string, object>();
            resultJson.Add("service_name", "in");
            resultJson.Add("car_number", plate.plateNumber);
            resultJson.Add("in_time", plate.inTime);
            string msg = "";
            // The voice text and screen text are the same string, chosen by
            // ParkVoice_InPark_NoHYGL: 1 selects one fixed greeting, and any other value selects
            // the other.
            if (ParkConfig.ParkVoice_InPark_NoHYGL == 1)
            {
                msg += "请入场停车";
            }
            else
            {
                msg += "欢迎光临";
            }
            resultJson.Add("tts", msg);
            resultJson.Add("text", msg);
            // Display time is ParkLED_DisplayFreeTime capped at 120; for example, 300 sends 120
            // and 30 sends 30. Values below the cap, including 0 or negatives, pass unchanged.
            resultJson.Add("timeout", ParkConfig.ParkLED_DisplayFreeTime > 120 ? 120 : ParkConfig.ParkLED_DisplayFreeTime);
            resultJson.Add("cmd", "SendMsg");
            resultJson.Add("screen", plate.cNumber);
            String json = JsonConvert.SerializeObject(resultJson);
            NetWorkLog.Save("发送安卓显示屏 [入场消息] 数据内容：" + json);
            String onlineResult = HttpUtil.PostByJsonBy5s(baseUrl, json);
            NetWorkLog.Save("收到安卓显示屏 [入场消息] 数据内容：" + (("success".Equals(onlineResult)) ? "发送成功" : "发送失败"));
        }
        //出场消息展示
        public static void OutPark(ThreadHardUtil.MsgInfo plate, int type, string codeUrl)
        {
            if ((DateTime.Now - initTime).TotalSeconds <= 10)
            {
                NetWorkLog.Save("初始化之后10秒内不能发送出入信息");
                return;
            }
            Dictionary<string, object> resultJson = new Dictionary<string, object>();
            resultJson.Add("service_name", "out");
            resultJson.Add("state", "1");
            resultJson.Add("type", type);
            resultJson.Add("car_number", plate.plateNumber);
            // Only type 4 carries a price and the payment code URL, and only type 4 speaks the
            // amount. Every other type gets the same farewell text.
            if (type == 4)
            {
                // The amount is rounded to two decimals; for example, 12.3456 becomes 12.35. The
                // spoken text below uses the same rounding.
                resultJson.Add("price", Math.Round(plate.money, 2).ToString());
            }
            resultJson.Add("in_time", plate.inTime);
            // A parking time of zero or less is raised to 1 before being sent under the "minute"
            // key.
            if (plate.parkHour <= 0)
            {
                plate.parkHour = 1;
            }
            resultJson.Add("minute", plate.parkHour.ToString());
            if (type == 4)
            {
                resultJson.Add("code", codeUrl);
            }
            string msg = "";
            switch (type)
            {
                case 4:
                    msg += "请缴费" + Math.Round(plate.money, 2).ToString() + "元";
                    break;
                default:
                    msg += "祝您一路平安";
                    break;
            }
            resultJson.Add("tts", msg);
            resultJson.Add("text", msg);
            resultJson.Add("timeout", ParkConfig.ParkLED_DisplayFreeTime > 120 ? 120 : ParkConfig.ParkLED_DisplayFreeTime);
            resultJson.Add("cmd", "SendMsg");
            resultJson.Add("screen", plate.cNumber);
            String json = JsonConvert.SerializeObject(resultJson);
            NetWorkLog.Save("发送安卓显示屏 [出场消息] 数据内容：" + json);
            String onlineResult = HttpUtil.PostByJsonBy5s(baseUrl, json);
            NetWorkLog.Save("收到安卓显示屏 [出场消息] 数据内容：" + (("success".Equals(onlineResult)) ? "发送成功" : "发送失败"));
        }
        //反初始化
        public static void UnInit()
        {
            // Resetting initTime here means the 10-second send guard also applies after UnInit.
            // isInit is not cleared and the reply is not checked.
            initTime = DateTime.Now;
            Dictionary<string, object> resultJson = new Dictionary<string, object>();
            resultJson.Add("cmd", "UnInit");
            String json = JsonConvert.SerializeObject(resultJson);
            NetWorkLog.Save("发送安卓显示屏 [反初始化] 数据内容：" + json);
            HttpUtil.PostByJsonBy5s(baseUrl, json);
        }
        public static void DisposeQueue()
        {
            asyncTaskQueue.Dispose();
        }
        /// <summary>
        /// Set once when the type is first initialised, so later changes to middleServerIP or
        /// middleServerPort do not reach it.
        /// </summary>
        static string baseUrl = "http://" + ParkConfig.middleServerIP + ":" + ParkConfig.middleServerPort + "/";
        #endregion
    }
}
