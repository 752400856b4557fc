/*
 * Registers a Quartz job that calls DingZhi_JieKou24_Upload.GetVisitorList at second 0 of every
 * minute. Start hands the job and trigger to QuartzBase.add.
 */
using Park_middleWare;
using Park_charge.otherPay.定制项目.接口1_高新区接口;
using Park_charge.otherPay.定制项目._2022.接口24_北京通畅朝阳预约系统;
using Park_common.config;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou24_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou24_Upload.GetVisitorList();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou24_Quartz>().WithIdentity("job_JieKou24_TimeQuartz", "group_JieKou24_TimeQuartz").Build();
            // The expression 0 0/1 fires once per minute, on the minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou24_TimeQuartz", "group_JieKou24_TimeQuartz")
                .WithCronSchedule("0 0/1 * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou24_TimeQuartz));
        }
    }
}
