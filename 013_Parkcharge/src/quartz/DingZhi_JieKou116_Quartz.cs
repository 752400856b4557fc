/*
 * Quartz job on a 30-second trigger that calls the four DingZhi_JieKou116_Upload methods in a
 * fixed order. A clock check lets them run only near the start of every tenth minute. Start
 * registers the job through QuartzBase.add under the matching IJobDetailName.
 */
using Quartz;
using Park_middleWare;
using System;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou116_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // The trigger fires at seconds 0 and 30. Only the second-0 firing in minutes 0, 10,
            // 20, 30, 40 and 50 passes this check, so the uploads run about every ten minutes.
            if (DateTime.Now.Minute % 10 == 0 && DateTime.Now.Second < 20)
            {
                otherPay.定制项目._2024.DingZhi_JieKou116_Upload.getLevel();
                otherPay.定制项目._2024.DingZhi_JieKou116_Upload.getproject();
                otherPay.定制项目._2024.DingZhi_JieKou116_Upload.blackVehicle(1);
                otherPay.定制项目._2024.DingZhi_JieKou116_Upload.violateVehicle(1);
            }
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou116_Quartz>().WithIdentity("job_JieKou116_TimeQuartz", "group_JieKou116_TimeQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou116_TimeQuartz", "group_JieKou116_TimeQuartz").WithCronSchedule("0/30 * * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou116_TimeQuartz));
        }
    }
}
