/*
 * Schedules a Quartz job that calls DingZhi_JieKou23_Upload.heartBeat every 30 seconds. Start
 * builds the job and trigger in the JieKou23 group and registers them through QuartzBase.add.
 */
using Park_middleWare;
using Newtonsoft.Json;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_common.config;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using Park_common;
using System.Security.Policy;
using System.Net.NetworkInformation;
using Park_manage;
using Park_charge.otherPay.定制项目._2022.接口23_新吴停车云平台;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou23_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // This is the only work done per firing. The upload class holds whatever the call
            // needs, since the job keeps nothing of its own.
            DingZhi_JieKou23_Upload.heartBeat();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou23_Quartz>().WithIdentity("job_JieKou23_TimeQuartz", "group_JieKou23_TimeQuartz").Build();
            // The seconds field 0/30 fires at :00 and :30 each minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou23_TimeQuartz", "group_JieKou23_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou23_TimeQuartz));
        }
    }
}
