/*
 * Schedules a Quartz job that calls DingZhi_JieKou11_Upload.parkspace twice a minute. Start builds
 * the job and trigger under the JieKou11 group and hands them to QuartzBase.add.
 */
using Park_middleWare;
using Newtonsoft.Json;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_common.config;
using Park_charge.otherPay.定制项目._2022.接口11_zalrevel;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using Park_common;
using System.Security.Policy;
using System.Net.NetworkInformation;
using Park_manage;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou11_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // This is the only call. If it throws, the exception leaves Execute, and the next
            // firing 30 seconds later calls it again.
            DingZhi_JieKou11_Upload.parkspace();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou11_Quartz>().WithIdentity("job_JieKou11_TimeQuartz", "group_JieKou11_TimeQuartz").Build();
            // The seconds field 0/30 gives firings at :00 and :30 of every minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou11_TimeQuartz", "group_JieKou11_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou11_TimeQuartz));
        }
    }
}
