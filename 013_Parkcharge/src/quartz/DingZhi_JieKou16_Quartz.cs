/*
 * Schedules a Quartz job that, every 30 seconds, calls heartBeat and then uploadRestBerth on
 * DingZhi_JieKou16_Upload. Start registers the job with QuartzBase.
 */
using Park_middleWare;
using Park_common.config;
using System;
using System.IO;
using System.ServiceProcess;
using Quartz;
using Park_common;
using Park_charge.otherPay.定制项目.接口1_高新区接口;
using Newtonsoft.Json;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou16_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // The using directives do not import the 接口16 namespace, so both calls are fully
            // qualified. If heartBeat throws, uploadRestBerth is not reached on that run.
            Park_charge.otherPay.定制项目._2022.接口16_昆明市智慧停车.DingZhi_JieKou16_Upload.heartBeat();
            Park_charge.otherPay.定制项目._2022.接口16_昆明市智慧停车.DingZhi_JieKou16_Upload.uploadRestBerth();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou16_Quartz>().WithIdentity("job_JieKou16_TimeQuartz", "group_JieKou16_TimeQuartz").Build();
            // Seconds 0 and 30 of every minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou16_TimeQuartz", "group_JieKou16_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou16_TimeQuartz));
        }
    }
}
