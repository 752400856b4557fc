/*
 * Schedules a Quartz job that, every 30 seconds, calls UploadDeviceStatus and then UploadParkInfo
 * on DingZhi_JieKou25_Upload. Start registers it with QuartzBase under the JieKou25 member's name.
 */
using Park_middleWare;
using Newtonsoft.Json;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_common.config;
using Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using Park_common;
using System.Security.Policy;
using System.Net.NetworkInformation;
using Park_manage;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou25_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // The two calls run in sequence on the scheduler thread. An exception from
            // UploadDeviceStatus leaves Execute before UploadParkInfo runs on that firing.
            DingZhi_JieKou25_Upload.UploadDeviceStatus();
            DingZhi_JieKou25_Upload.UploadParkInfo();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou25_Quartz>().WithIdentity("job_JieKou25_TimeQuartz", "group_JieKou25_TimeQuartz").Build();
            // Seconds 0 and 30 of every minute, so each upload runs twice a minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou25_TimeQuartz", "group_JieKou25_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou25_TimeQuartz));
        }
    }
}
