/*
 * Schedules a Quartz job that calls DingZhi_JieKou105_Upload.KeepAliveRequest once a minute. Start
 * has to run once for the job to exist in the scheduler. It passes the job, its trigger and the
 * IJobDetailName member's name as a string to QuartzBase.add.
 */
using Newtonsoft.Json;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_common.config;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using Park_common;
using EncryDogUtil;
using System.Security.Policy;
using System.Net.NetworkInformation;
using Park_LargeBtn;
using Park_manage;
using Park_manage.定制项目._2024;
using Park_middleWare;

namespace Park_charge.Quartz
{
    /// <summary>
    /// By default Quartz creates a new instance for each firing, so any state that must last
    /// between runs would have to be static.
    /// </summary>
    class DingZhi_JieKou105_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou105_Upload.KeepAliveRequest();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou105_Quartz>().WithIdentity("job_JieKou105_TimeQuartz", "group_JieKou105_TimeQuartz").Build();
            // The fields read second 0, every minute from minute 0, any hour and any day; the '?'
            // leaves day-of-week unspecified.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou105_TimeQuartz", "group_JieKou105_TimeQuartz")
                .WithCronSchedule("0 0/1 * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou105_TimeQuartz));
        }
    }
}
