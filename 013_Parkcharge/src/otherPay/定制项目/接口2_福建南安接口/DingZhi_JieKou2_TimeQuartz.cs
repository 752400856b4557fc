/*
 * Quartz job that fires every five seconds and calls DingZhi_JieKou2_Down.reConnection once 63 or
 * more seconds have passed since DingZhi_JieKou2_Down.heartbeatTime. Start builds the job and its
 * cron trigger and registers them through QuartzBase.add.
 */
using Park_middleWare;
using Park_charge.otherPay.定制项目.接口2_福建南安接口;
using Park_charge.Quartz;
using System;
using Quartz;
using CCWin.SkinControl;
using Park_charge.logs;
using Park_common.unit;

namespace Park_charge.otherPay.定制项目.接口2_福建南安接口
{
    /// <summary>
    /// 定时器，没有设置IJobDetail.JobDataMap时，适用
    /// </summary>
    internal class DingZhi_JieKou2_TimeQuartz : IJob
    {
        /// <summary>
        /// Each tick compares against the current heartbeatTime, so reConnection runs again every
        /// five seconds until heartbeatTime moves forward.
        /// </summary>
        public void Execute(IJobExecutionContext context)
        {
            //心跳时间
            if ((DateTime.Now - DingZhi_JieKou2_Down.heartbeatTime).TotalSeconds >= 63)
            {
                //长时间没有命令或者心跳响应，则重新尝试连接
                DingZhi_JieKou2_Down.reConnection();
            }
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou2_TimeQuartz>()
                .WithIdentity("job_DingZhi_JieKou2_TimeQuartz", "group_DingZhi_JieKou2_TimeQuartz")
                .Build();

            //每5秒
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_DingZhi_JieKou2_TimeQuartz", "group_DingZhi_JieKou2_TimeQuartz")
            .WithCronSchedule("0/5 * * * * ?").Build();

            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou2_TimeQuartz));
        }
    }
}
