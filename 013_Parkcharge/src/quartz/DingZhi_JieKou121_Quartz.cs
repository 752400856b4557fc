/*
 * Quartz job that calls DingZhi_JieKou121_Upload.GetMonthCar on each firing. Start builds the job
 * and a cron trigger that fires at second 0 of minutes 0, 10, 20, 30, 40 and 50, then registers
 * both through QuartzBase.add under the matching IJobDetailName name.
 */
using Quartz;
using Park_middleWare;
using System;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou121_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2024.接口121_黄金水岸车牌软件和物业软件对接.DingZhi_JieKou121_Upload.GetMonthCar();
            
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou121_Quartz>().WithIdentity("job_JieKou121_TimeQuartz", "group_JieKou121_TimeQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou121_TimeQuartz", "group_JieKou121_TimeQuartz").WithCronSchedule("0 0/10 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou121_TimeQuartz));
        }
    }
}
