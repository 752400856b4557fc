/*
 * Registers a Quartz job that calls DingZhi_JieKou7_Upload.network every 30 seconds. Start builds
 * the job and trigger in the JieKou7 group and hands them to QuartzBase.add.
 */
using Park_middleWare;
using Park_charge.otherPay.定制项目.接口1_高新区接口;
using Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁;
using Park_common.config;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;

namespace Park_charge.Quartz
{
   class DingZhi_JieKou7_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // This is the only call per firing. An exception from it leaves Execute, and the next
            // firing calls it again.
            DingZhi_JieKou7_Upload.network();
           
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou7_Quartz>().WithIdentity("job_JieKou7_TimeQuartz", "group_JieKou7_TimeQuartz").Build();
            // Seconds 0 and 30 of every minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou7_TimeQuartz", "group_JieKou7_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou7_TimeQuartz));
        }
    }
}
