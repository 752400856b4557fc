/*
 * Schedules a Quartz job that calls DingZhi_JieKou50_Upload.uploadParkSpace on a cron trigger
 * firing every 30 seconds; Start builds the job and the trigger and passes both to QuartzBase.add.
 */
using Park_middleWare;
using Quartz;
using System;

namespace Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报
{
    class DingZhi_JieKou50_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context) { DingZhi_JieKou50_Upload.uploadParkSpace(); }

        public static void Start()
        {
            IJobDetail jobTag = JobBuilder.Create<DingZhi_JieKou50_Quartz>()
                .WithIdentity("job_JieKou50_TimeQuartz", "group_JieKou50_TimeQuartz")
                .Build();

            //参数设置
            //每30秒 触发1次
            ITrigger triggerTag = TriggerBuilder.Create().WithIdentity("trigger_JieKou50_TimeQuartz", "group_JieKou50_TimeQuartz").WithCronSchedule("0/30 * * * * ?").Build();
            // Convert.ToString on the enum value yields its member name,
            // "DingZhi_JieKou50_TimeQuartz", and that string is what QuartzBase.add receives.
            QuartzBase.add(jobTag, triggerTag, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou50_TimeQuartz));
        }
    }
}
