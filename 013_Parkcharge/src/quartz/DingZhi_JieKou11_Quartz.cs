using Newtonsoft.Json;
using Park_common.Tools;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_common.config;
using Park_charge.定制项目.接口1_高新区接口;
using Park_charge.otherPay.定制项目._2022.接口11_zalrevel;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using Park_common;
using Park_charge.company.专用;
using EncryDogUtil;
using System.Security.Policy;
using Park_common.tyd;
using Aliyun.OSS;
using Page;
using System.Net.NetworkInformation;
using ParkV8;
using Park_LargeBtn;
using Park_manage;
using Park_manage.util;
using Park_manage.YZCamera.direction;
using Park_manage.YZCamera;

namespace Park_charge.Quartz
{
    /// <summary>
    /// Quartz job that uploads the parking-space count on each firing.
    /// </summary>
    class DingZhi_JieKou11_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou11_Upload.parkspace();
        }

        /// <summary>
        /// Registers the job to fire every 30 seconds. The identity and the enum name passed to
        /// QuartzBase.add both follow the per-interface naming pattern, which keeps them distinct
        /// from the other jobs.
        /// </summary>
        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou11_Quartz>().WithIdentity("job_JieKou11_TimeQuartz", "group_JieKou11_TimeQuartz").Build();
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou11_TimeQuartz", "group_JieKou11_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou11_TimeQuartz));
        }
    }
}
