using Park_middleWare;
using Quartz;
using System;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 每分钟向平台发一次心跳
    /// </summary>
    class DingZhi_JieKou123_HeartQuartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.heart();
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou123_HeartQuartz>().WithIdentity("job_JieKou123_HeartQuartz", "group_JieKou123_HeartQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou123_HeartQuartz", "group_JieKou123_HeartQuartz").WithCronSchedule("0 0/1 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou123_HeartQuartz));
        }
    }
}
