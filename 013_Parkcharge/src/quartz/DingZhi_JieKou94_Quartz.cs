/*
 * Quartz job that calls DingZhi_JieKou94_Upload.upload_month_member on each firing. Start builds
 * the job and a cron trigger that fires at second 0 of every minute, then registers both through
 * QuartzBase.add under the matching IJobDetailName name.
 */
using Quartz;
using Park_middleWare;
using System;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou94_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2024.接口94_伊吾地方企业车牌数据上报.DingZhi_JieKou94_Upload.upload_month_member();
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou94_Quartz>().WithIdentity("job_JieKou94_TimeQuartz", "group_JieKou94_TimeQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou94_TimeQuartz", "group_JieKou94_TimeQuartz").WithCronSchedule("0 0/1 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou94_TimeQuartz));
        }
    }
}
