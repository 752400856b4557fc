/*
 * Quartz job that calls DingZhi_JieKou117_Upload.queryOrders on each firing. Start builds the job
 * and a cron trigger that fires at second 0 of every even minute, then registers both through
 * QuartzBase.add under the name of the matching IJobDetailName member.
 */
using Quartz;
using Park_middleWare;
using System;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou117_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2024.接口117_norralin无感支付对接.DingZhi_JieKou117_Upload.queryOrders();
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou117_Quartz>().WithIdentity("job_JieKou117_TimeQuartz", "group_JieKou117_TimeQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou117_TimeQuartz", "group_JieKou117_TimeQuartz").WithCronSchedule("0 0/2 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou117_TimeQuartz));
        }
    }
}
