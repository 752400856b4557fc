/*
 * Pushes the remaining-space count to the display of every entrance channel (cIOType 1) through
 * ThreadHardUtil.SendHardMsg. The static started flag gates SendMessageToLED, so calls made before
 * Start or after Stop do nothing. Start also sends once right away.
 */
using System.Collections.Generic;
using Park_charge.inout;
using Park_charge.unit;
using Park_common.entity.control;

namespace Park_charge.otherEquipment.remainSpaceLED
{
    /// <summary>
    /// 余位显示：入口通道的显示屏显示场内剩余车位（SysParkPlateDao.ResidualSit），车位数刷新后由SpaceNumRefresh调用
    /// </summary>
    public class LEDServer
    {
        private static bool started = false;

        public static void Start()
        {
            started = true;
            SendMessageToLED();
        }

        public static void Stop()
        {
            started = false;
        }

        public static void SendMessageToLED()
        {
            // A null controlList also returns quietly instead of throwing.
            if (!started || Form_Main.controlList == null)
            {
                return;
            }
            foreach (KeyValuePair<int, ControlInfo> item in Form_Main.controlList)
            {
                if (item.Value.cIOType == 1)
                {
                    ThreadHardUtil.MsgInfo msg = new ThreadHardUtil.MsgInfo();
                    // SysParkPlateDao.ResidualSit is read again for each channel when the message
                    // is built.
                    msg.blankSpaceNumber = SysParkPlateDao.ResidualSit;
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.余位显示, item.Value, msg);
                }
            }
        }
    }
}
