/*
 * Registers a Quartz job that calls Upload_TZH.heartbeat every 30 seconds. Start builds the job
 * and trigger in group20_TZH and hands them to QuartzBase.add under the Quartz_TZH member's name.
 */
using Park_charge.otherPay;
using Park_charge.otherPay.tzhyun;
using Park_middleWare;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Newtonsoft.Json;

namespace Park_charge.Quartz
{
    class Quartz_TZH : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            Upload_TZH.heartbeat();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<Quartz_TZH>().WithIdentity("job20_TZH", "group20_TZH").Build();
            // The seconds field 0/30 gives firings at :00 and :30 of every minute.
            ITrigger trigger = TriggerBuilder.Create()
               .WithIdentity("trigger20_TZH", "group20_TZH")
               .WithCronSchedule("0/30 * * * * ?")
               .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.Quartz_TZH));
        }
    }
}
