/*
 * Quartz job that calls DingZhi_JieKou93_Upload.QueryServiceByLimit on each firing. Start builds
 * the job and a cron trigger that fires at second 0 of every even minute, then registers both
 * through QuartzBase.add under the matching IJobDetailName name.
 */
using Quartz;
using Park_middleWare;
using System;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou93_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2024.接口93_湖北宜昌重污染天气平台.DingZhi_JieKou93_Upload.QueryServiceByLimit();
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou93_Quartz>().WithIdentity("job_JieKou93_TimeQuartz", "group_JieKou93_TimeQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou93_TimeQuartz", "group_JieKou93_TimeQuartz").WithCronSchedule("0 0/2 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou93_TimeQuartz));
        }
    }
}
