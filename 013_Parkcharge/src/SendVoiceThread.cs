/*
 * Keeps one waiting entry per channel index. onVoiceMsg saves the channel and its message, then
 * sends the "full" display and voice. setFlag with false removes that entry and plays the
 * park-here prompt using the saved control and message. Hardware sends happen outside the lock.
 */
using System.Collections.Generic;
using Park_charge.unit;
using Park_common.entity.control;

namespace Park_charge
{
    /// <summary>
    /// 满位语音：车位已满时通道播报提示语，有车出场腾出车位时（setFlag）再播报请入场停车
    /// </summary>
    public class SendVoiceThread
    {
        private static readonly Dictionary<int, KeyValuePair<ControlInfo, ThreadHardUtil.MsgInfo>> waitList = new Dictionary<int, KeyValuePair<ControlInfo, ThreadHardUtil.MsgInfo>>();

        /// <summary>
        /// 车位已满：播报msg.content，并记下等候的通道
        /// </summary>
        public static void onVoiceMsg(ControlInfo control, ThreadHardUtil.MsgInfo msg)
        {
            lock (waitList)
            {
                // Indexer assignment, so a repeat for the same channel replaces the earlier
                // message instead of throwing.
                waitList[control.index] = new KeyValuePair<ControlInfo, ThreadHardUtil.MsgInfo>(control, msg);
            }
            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, control, msg);
        }

        /// <summary>
        /// flag为false：通道不再等候车位，播报请入场停车
        /// </summary>
        public static void setFlag(int index, bool flag)
        {
            KeyValuePair<ControlInfo, ThreadHardUtil.MsgInfo> wait;
            lock (waitList)
            {
                // true, or an index with no entry, changes nothing; a second false finds the entry
                // gone, so the prompt plays once.
                if (flag || !waitList.TryGetValue(index, out wait))
                {
                    return;
                }
                waitList.Remove(index);
            }
            // Sent after the lock is released, so a slow hardware send does not block other
            // channels.
            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.请入场停车语音, wait.Key, wait.Value);
        }
    }
}
