using Newtonsoft.Json;
using Park_common.Tools;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_common.config;
using Park_charge.定制项目.接口1_高新区接口;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using Park_common;
using Park_charge.company.专用;
using EncryDogUtil;
using System.Security.Policy;
using Park_common.tyd;
using Page;
using System.Net.NetworkInformation;
using ParkV8;
using Park_LargeBtn;
using Park_manage;
using Park_manage.util;
using Park_manage.YZCamera.direction;
using Park_manage.YZCamera;
using Park_manage.定制项目._2024;

namespace Park_charge.Quartz
{
    /// <summary>
    /// Quartz job that sends a keep-alive request on each firing.
    /// </summary>
    class DingZhi_JieKou105_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou105_Upload.KeepAliveRequest();
        }

        /// <summary>
        /// Registers the job to fire once a minute, at second 0. The keep-alive interval is
        /// therefore one minute.
        /// </summary>
        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou105_Quartz>().WithIdentity("job_JieKou105_TimeQuartz", "group_JieKou105_TimeQuartz").Build();
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou105_TimeQuartz", "group_JieKou105_TimeQuartz")
                .WithCronSchedule("0 0/1 * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou105_TimeQuartz));
        }
    }
}
