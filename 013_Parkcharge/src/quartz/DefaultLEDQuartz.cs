/*
 * A Quartz job that runs every second and puts each lane's LED back to the default display, which
 * shows the free-space count. A lane is sent the default once its last pass message has been shown
 * for ParkLED_DisplayFreeTime seconds. It is sent again only when the free-space count changes.
 * sendTimes and lastSpaceCount are static, so this state lives across runs, because Quartz creates
 * a new instance for each execution.
 */
using Park_middleWare;
using Park_charge.inout;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.control;
using Quartz;
using System;
using System.Collections.Generic;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 显示屏恢复默认显示：通道的进出场信息显示满ParkLED_DisplayFreeTime秒后，或余位变化时，发默认显示（带余位）
    /// </summary>
    class DefaultLEDQuartz : IJob
    {
        /// <summary>
        /// 通道 - 上次发默认显示的时间
        /// </summary>
        private static readonly Dictionary<int, DateTime> sendTimes = new Dictionary<int, DateTime>();
        /// <summary>
        /// Starting at -1 makes the first run count as a change, so every lane that is due gets
        /// sent.
        /// </summary>
        private static int lastSpaceCount = -1;

        public void Execute(IJobExecutionContext context)
        {
            Dictionary<int, ControlInfo> controlList = ThreadHardUtil.MainWindow.controlList;
            if (controlList == null)
            {
                return;
            }
            int spaceCount = SysParkPlateDao.ResidualSit;
            // The change is measured against the previous run only, and is then recorded at once
            // for the next run.
            bool spaceChanged = spaceCount != lastSpaceCount;
            lastSpaceCount = spaceCount;
            foreach (KeyValuePair<int, ControlInfo> item in controlList)
            {
                DateTime shown = item.Value.DisplayFreeTime;
                // Sent means a default was already pushed after the lane's last message was shown.
                bool sent = sendTimes.TryGetValue(item.Key, out DateTime sendTime) && sendTime >= shown;
                // With a delay of 10 and a message shown at t, nothing is sent at t+5. At t+10 the
                // default is sent once, and later only when the space count changes. A new message
                // always waits out the delay first.
                if ((sent && !spaceChanged) || (DateTime.Now - shown).TotalSeconds < ParkConfig.ParkLED_DisplayFreeTime)
                {
                    continue;
                }
                // Stored before sending, so a failed send is not retried until a new message or a
                // change in spaces.
                sendTimes[item.Key] = DateTime.Now;
                ThreadHardUtil.MsgInfo msg = new ThreadHardUtil.MsgInfo();
                msg.blankSpaceNumber = spaceCount;
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.默认显示, item.Value, msg);
            }
        }

        public static void Start()
        {
            // The cron expression 0/1 fires every second.
            IJobDetail jobDetail = JobBuilder.Create<DefaultLEDQuartz>().WithIdentity("DefaultLEDQuartzjob", "DefaultLEDQuartzgroup").Build();
            ITrigger jobTrigger = TriggerBuilder.Create().WithIdentity("DefaultLEDQuartztrigger", "DefaultLEDQuartzgroup").WithCronSchedule("0/1 * * * * ?").Build();
            QuartzBase.add(jobDetail, jobTrigger, Convert.ToString(QuartzBase.IJobDetailName.DefaultLEDQuartz));
        }
    }
}
