/*
 * Queues display, voice and barrier commands for channel hardware. SendHardMsg packs the message
 * type, the channel's ControlInfo and the content into a HardMsgTask and hands its Send to one
 * shared static AsyncTaskQueue without waiting; DisposeQueue logs and disposes that queue.
 * GetMsgNumberToStr builds one screen line and CheckQrCode decides whether a shown QR code may be
 * overwritten. MainWindow routes every lookup of channels, camera handles, the user and form
 * callbacks to whichever of three main forms the two ParkConfig flags select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.park;
using Park_common.logs;
using Park_common.unit;

namespace Park_charge.unit
{
    /// <summary>
    /// 硬件消息线程：显示屏、语音、道闸的命令放进队列，由HardMsgTask.Send()发往通道的相机（RS485）
    /// </summary>
    public partial class ThreadHardUtil
    {
        /// <summary>
        /// 发送硬件消息的任务队列
        /// </summary>
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue() { AutoCancelPreviousTask = false, UseSingleThread = false };

        /// <summary>
        /// 消息类型，名称写进每条硬件日志
        /// </summary>
        public enum MSG_TYPE
        {
            开闸,
            手动开闸,
            关闸,
            常开,
            常关,
            默认显示,
            入场前显示和语音,
            请入场停车语音,
            出场前显示和语音,
            出场后显示和语音,
            有效固定车入场显示和语音,
            有效固定车出场显示和语音,
            收费显示和语音,
            拒绝进出显示和语音,
            修改音量,
            余位显示,
            时间同步,
            车型显示和播报,
            动态二维码显示,
            加密解密B卡,
            设置临时车脱机处理方式,
            自定义行LED显示,
            自定义行LED显示台账,
            自定义行LED显示台账2
        }

        /// <summary>
        /// 显示和语音的内容
        /// </summary>
        [Serializable]
        public class MsgInfo
        {
            public string plateNumber;
            public EnumUtil.TPARK_PLATE_STATE plateState;
            public int authType;
            public string authTypeStr;
            public bool isVIP;
            public bool isCard;
            public string content;
            public decimal money;
            public decimal preMoney;
            public decimal freeMoney;
            public decimal balance;
            public long freeTime;
            public bool payCharge;
            public bool isInPay;
            public string inTime;
            public string outTime;
            public long parkHour;
            public string parkHourStr;
            public string plateHourStr;
            public int vaildDay;
            public string vaildTimeStr;
            public int blankSpaceNumber;
            public int voiceSize;
            public int IsEncryption;
            public string qrCodeUrl;
            public CarDetailChargeStandardInfo carDetail;
            public int authTypeCode;
            public int cIOType;
            public long cNumber;
            public string plateColor;
            public string personName;
            public string personPhone;
            public List<string> contentList;
            public string canInPark;
            public string inoutCount;
            public string limitName;
            public string noRemark;
            public string ownerName;
            public string paiFangDuan;
        }

        /// <summary>
        /// 发送硬件消息（排队执行，立即返回）
        /// </summary>
        public static void SendHardMsg(MSG_TYPE msgType, ControlInfo control, MsgInfo msgInfo)
        {
            // The task keeps the same control and msgInfo objects the caller passed, not copies,
            // so changing them after this call can change a send that has not run yet.
            HardMsgTask task = new HardMsgTask() { MsgType = msgType, control = control, msgInfo = msgInfo };
            // The method group binds the delegate to this one task instance, so each queued send
            // carries its own type, channel and content.
            asyncTaskQueue.Run(task.Send);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public static void DisposeQueue()
        {
            Log.Error("销毁：发送硬件消息任务队列");
            asyncTaskQueue.Dispose();
        }

        /// <summary>
        /// 安卓屏一行的文字：text后接消息号对应的内容（入口、出口各按MyConst.AndroidSelectsText1/2编号，从1起）
        /// </summary>
        private static string GetMsgNumberToStr(AndroidLCDDetail detail, string text, string sysText, MsgInfo msgInfo, int cIOType)
        {
            // A null detail returns the fallback text unchanged and ignores sysText and msgInfo.
            if (detail == null)
            {
                return text;
            }
            // detail.text is the fixed start of the line, and each message number appends its
            // value in list order with no separator.
            string str = detail.text;
            // With no numbers the line is only the fixed text.
            if (detail.msgNumbers == null)
            {
                return str;
            }
            // A cIOType of 1 selects the first name list, and any other value, including 0,
            // selects the second.
            string[] names = cIOType == 1 ? MyConst.AndroidSelectsText1 : MyConst.AndroidSelectsText2;
            foreach (int number in detail.msgNumbers)
            {
                // Numbers are 1-based, so 1 maps to names[0]; 0, negative numbers and numbers past
                // the list's end are skipped silently.
                if (number < 1 || number > names.Length)
                {
                    continue;
                }
                // The match is on the exact name string, so a name in the list that no case covers
                // adds nothing.
                switch (names[number - 1])
                {
                    case "车牌号码": str += msgInfo.plateNumber; break;
                    case "入场时间": str += msgInfo.inTime; break;
                    case "出场时间": str += msgInfo.outTime; break;
                    case "停车时长": str += msgInfo.parkHourStr; break;
                    case "车辆类型": str += msgInfo.authTypeStr; break;
                    case "剩余车位": str += msgInfo.blankSpaceNumber; break;
                    // For example, 15 gives "15天".
                    case "剩余有效期": str += msgInfo.vaildDay + "天"; break;
                    // Math.Round on a decimal rounds half to even and never adds digits, so 12.345
                    // shows as 12.34元 and 12.5 as 12.5元, not 12.50元.
                    case "当前余额": str += Math.Round(msgInfo.balance, 2) + "元"; break;
                    case "人员姓名": str += msgInfo.personName; break;
                    case "电话号码": str += msgInfo.personPhone; break;
                    case "收费金额": str += Math.Round(msgInfo.money, 2) + "元"; break;
                    case "系统自定义": str += sysText; break;
                }
            }
            return str;
        }

        /// <summary>
        /// 显示屏上的二维码还在显示时间（ParkLED_QrCodeShowTime秒）内则不覆盖它
        /// </summary>
        private static bool CheckQrCode(int index)
        {
            // controlList is a dictionary keyed by channel index, so an index it lacks throws
            // KeyNotFoundException.
            DateTime showTime = MainWindow.controlList[index].showQrCodeTime;
            // MinValue means no QR code was shown, so overwriting is allowed. With a show time of
            // 30 s, a code shown 20 s ago gives false and stays; at exactly 30 s it still stays,
            // because the test is strictly greater.
            return showTime <= DateTime.MinValue || (DateTime.Now - showTime).TotalSeconds > ParkConfig.ParkLED_QrCodeShowTime;
        }

        /// <summary>
        /// 正在运行的主界面的通道、相机句柄和操作员：磅房界面、出入库界面或Form_Main
        /// （相机回调与共用的收费、车牌下载、交班、系统注册窗口都从这里取）
        /// </summary>
        internal static class MainWindow
        {
            /// <summary>
            /// The flags are read on every property access, so a config change takes effect on the
            /// next lookup. BF is tested first, so when both flags are 1 the weighing-room form
            /// wins.
            /// </summary>
            private static bool BF => ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1;
            private static bool XJ => ParkConfig.ParkServer_DingZhi_XingJiangOpen == 1;
            /// <summary>
            /// Each property returns the selected form's own static object, so changes made through
            /// it are seen by that form.
            /// </summary>
            public static Dictionary<int, ControlInfo> controlList => BF ? Form_BFMain.controlList : XJ ? Form_XJMain.controlList : Form_Main.controlList;
            public static User user => BF ? Form_BFMain.user : XJ ? Form_XJMain.user : Form_Main.user;
            public static IntPtr[] ICEHandles => BF ? Form_BFMain.ICEHandles : XJ ? Form_XJMain.ICEHandles : Form_Main.ICEHandles;
            public static int[] QYHandles => BF ? Form_BFMain.QYHandles : XJ ? Form_XJMain.QYHandles : Form_Main.QYHandles;
            public static int[] VcHandles => BF ? Form_BFMain.VcHandles : XJ ? Form_XJMain.VcHandles : Form_Main.VcHandles;
            public static int[] VcSerialHandles => BF ? Form_BFMain.VcSerialHandles : XJ ? Form_XJMain.VcSerialHandles : Form_Main.VcSerialHandles;
            public static IntPtr[] DHHandles => BF ? Form_BFMain.DHHandles : XJ ? Form_XJMain.DHHandles : Form_Main.DHHandles;
            public static IntPtr[] DHlTransComChannels => BF ? Form_BFMain.DHlTransComChannels : XJ ? Form_XJMain.DHlTransComChannels : Form_Main.DHlTransComChannels;
            //磅房界面不连海康相机，两个界面都不连DA、XLT相机：这些通道都是未连接（XLT句柄只有Form_Main会设）
            private static readonly int[] NotConnected = Enumerable.Repeat(-1, 32).ToArray();
            public static int[] HKHandles => BF ? NotConnected : XJ ? Form_XJMain.HKHandles : Form_Main.HKHandles;
            public static int[] DAHandles => BF || XJ ? NotConnected : Form_Main.DAHandles;
            public static IntPtr[] XLTHandles => Form_Main.XLTHandles;
            /// <summary>
            /// The Action is bound to the delegate the form holds when this is read, so a handler
            /// assigned later is not seen through an Action fetched earlier.
            /// </summary>
            public static Action<User> onInitUser => BF ? Form_BFMain.onInitUser.Invoke : XJ ? Form_XJMain.onInitUser.Invoke : Form_Main.onInitUser.Invoke;
            public static Dictionary<int, string> PayFormList => BF ? Form_BFMain.PayFormList : XJ ? Form_XJMain.PayFormList : Form_Main.PayFormList;
            public static string createDBTime => BF ? Form_BFMain.createDBTime : XJ ? Form_XJMain.createDBTime : Form_Main.createDBTime;
            public static Action<ParkPlateInfo, int, int> onOpenOutParkByPay => BF ? Form_BFMain.onOpenOutParkByPay.Invoke : XJ ? Form_XJMain.onOpenOutParkByPay.Invoke : Form_Main.onOpenOutParkByPay.Invoke;
            public static Action<ParkPlateInfo, int, MsgInfo> onReceiveInPayCharge => BF ? Form_BFMain.onReceiveInPayCharge.Invoke : XJ ? Form_XJMain.onReceiveInPayCharge.Invoke : Form_Main.onReceiveInPayCharge.Invoke;
        }

        private sealed partial class HardMsgTask
        {
            public MSG_TYPE MsgType;
            public ControlInfo control;
            public MsgInfo msgInfo;
        }
    }
}
