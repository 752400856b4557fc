/*
 * Quartz job that fires at second 0 of every minute. Each run uploads space numbers, and it also
 * sends a heartbeat or check records when the clock matches. Start registers the job through
 * QuartzBase.add.
 */
using Quartz;
using Park_middleWare;
using System;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou92_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2024.接口92_威海市综合停车平台.DingZhi_JieKou92_Upload.UploadSpaceNumber();
            // Minute % 5 == 0 sends the heartbeat twelve times an hour.
            if (DateTime.Now.Minute % 5 == 0)
            {
                otherPay.定制项目._2024.接口92_威海市综合停车平台.DingZhi_JieKou92_Upload.Heart();
            }

            // This matches 23:51 through 23:59, so with a one-minute trigger the check record
            // upload runs nine times each night.
            if (DateTime.Now.Hour == 23 && DateTime.Now.Minute > 50)
            {
                otherPay.定制项目._2024.接口92_威海市综合停车平台.DingZhi_JieKou92_Upload.uploadCheckRecord();
            }
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou92_Quartz>().WithIdentity("job_JieKou92_TimeQuartz", "group_JieKou92_TimeQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou92_TimeQuartz", "group_JieKou92_TimeQuartz").WithCronSchedule("0 0/1 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou92_TimeQuartz));
        }
    }
}
