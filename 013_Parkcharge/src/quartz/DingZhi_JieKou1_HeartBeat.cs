/*
 * Registers a Quartz job that calls DingZhi_JieKou1_Upload.UploadHeartBeat every ten minutes.
 * Start adds it to QuartzBase under the DingZhi_JieKou1_HeartBeat member's name.
 */
using Park_middleWare;
using Newtonsoft.Json;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_common.config;
using Park_charge.otherPay.定制项目.接口1_高新区接口;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using Park_common;
using System.Security.Policy;
using System.Net.NetworkInformation;
using Park_manage;
using Park_manage.定制项目._2024;
using System.Net.Sockets;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou1_HeartBeat : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou1_Upload.UploadHeartBeat();
        }

        public static void Start()
        {
            // The keys job1_JieKou1/group1_JieKou1 and trigger1_JieKou1 do not follow the
            // *_TimeQuartz naming of the other jobs. Quartz keys jobs and triggers by name plus
            // group.
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou1_HeartBeat>().WithIdentity("job1_JieKou1", "group1_JieKou1").Build();
            // Fires at second 0 of minutes 0, 10, 20, 30, 40 and 50 of every hour.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger1_JieKou1", "group1_JieKou1")
                .WithCronSchedule("0 0/10 * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou1_HeartBeat));
        }
    }
}
