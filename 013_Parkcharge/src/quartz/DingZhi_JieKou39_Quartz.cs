/*
 * Registers a Quartz job that calls DingZhi_JieKou39_Upload.UploadHeart once a minute. Start
 * builds the job and trigger in the JieKou39 group and passes them to QuartzBase.add with the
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
using Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou39_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // This is the only call per firing. An exception from it propagates out of Execute,
            // and the next minute's firing calls it again.
            DingZhi_JieKou39_Upload.UploadHeart();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou39_Quartz>().WithIdentity("job_JieKou39_TimeQuartz", "group_JieKou39_TimeQuartz").Build();
            // At second 0 of every minute.
            ITrigger trigger = TriggerBuilder.Create()
            .WithIdentity("trigger_JieKou39_TimeQuartz", "group_JieKou39_TimeQuartz")
            .WithCronSchedule("0 0/1 * * * ?")
            .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou39_TimeQuartz));
        }
    }
}
