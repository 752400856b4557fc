/*
 * Quartz job that calls DingZhi_JieKou124_Upload.heart on each firing. Start builds the job and a
 * cron trigger that fires at second 0 of every minute, then registers both through QuartzBase.add
 * under the name of the matching IJobDetailName member.
 */
using Quartz;
using Park_middleWare;
using System;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou124_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2025.接口124_海康孝感智慧停车云平台对接.DingZhi_JieKou124_Upload.heart();
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou124_Quartz>().WithIdentity("job_JieKou124_TimeQuartz", "group_JieKou124_TimeQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou124_TimeQuartz", "group_JieKou124_TimeQuartz").WithCronSchedule("0 0/1 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou124_TimeQuartz));
        }
    }
}
