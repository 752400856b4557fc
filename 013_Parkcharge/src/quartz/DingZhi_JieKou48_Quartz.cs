/*
 * Registers a Quartz job that calls DingZhi_JieKou48_Upload.UploadParkInfo every 30 seconds. Start
 * builds the job and trigger in the JieKou48 group and hands them to QuartzBase.add under the
 * matching IJobDetailName member's name.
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
using Park_manage.定制项目._2024;
using System.Data.SqlClient;
using Park_charge.otherPay.定制项目._2022.接口48_河北沧州平台上报;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou48_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // This is the only call per firing. If it throws, the exception leaves Execute, and
            // the call is repeated 30 seconds later.
            DingZhi_JieKou48_Upload.UploadParkInfo();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou48_Quartz>().WithIdentity("job_JieKou48_TimeQuartz", "group_JieKou48_TimeQuartz").Build();
            // Seconds 0 and 30 of every minute.
            ITrigger trigger = TriggerBuilder.Create()
            .WithIdentity("trigger_JieKou48_TimeQuartz", "group_JieKou48_TimeQuartz")
            .WithCronSchedule("0/30 * * * * ?")
            .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou48_TimeQuartz));
        }
    }
}
