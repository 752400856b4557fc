/*
 * Quartz job that fires at second 0 of every even minute. Each run uploads space numbers and then
 * queries orders, while the heartbeat and check-record uploads are gated by the clock. Start
 * registers the job through QuartzBase.add.
 */
using Quartz;
using Park_middleWare;
using System;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou91_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2024.接口91_苏州市通停通付平台.DingZhi_JieKou91_Upload.UploadSpaceNumber();
            otherPay.定制项目._2024.接口91_苏州市通停通付平台.DingZhi_JieKou91_Upload.queryOrders();
            // Every firing falls on an even minute, so this sends the heartbeat at minutes 0, 10,
            // 20, 30, 40 and 50.
            if (DateTime.Now.Minute % 10 == 0)
            {
                otherPay.定制项目._2024.接口91_苏州市通停通付平台.DingZhi_JieKou91_Upload.UploadHeart();
            }
            // This matches the firings at 23:52, 23:54, 23:56 and 23:58, so the check record is
            // uploaded four times each night.
            if (DateTime.Now.Hour == 23 && DateTime.Now.Minute > 50)
            {
                otherPay.定制项目._2024.接口91_苏州市通停通付平台.DingZhi_JieKou91_Upload.uploadCheckRecord();
            }
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou91_Quartz>().WithIdentity("job_JieKou91_TimeQuartz", "group_JieKou91_TimeQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou91_TimeQuartz", "group_JieKou91_TimeQuartz").WithCronSchedule("0 0/2 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou91_TimeQuartz));
        }
    }
}
