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
using Aliyun.OSS;
using Page;
using System.Net.NetworkInformation;
using ParkV8;
using Park_LargeBtn;
using Park_manage;
using Park_manage.util;
using Park_manage.YZCamera.direction;
using Park_manage.YZCamera;
using Park_manage.定制项目._2024;
using System.Data.SqlClient;
using Park_charge.otherPay.定制项目.接口40_宣达智能平台;
using Park_manage.定制项目._2023.接口53_南通通行宝平台.接口56_连云港佳翔;
using Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台;
using Park_charge.otherPay.定制项目.静态类;

namespace Park_charge.Quartz
{
    /// <summary>
    /// Quartz job that sends the heartbeat on each firing.
    /// </summary>
    class DingZhi_JieKou39_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou39_Upload.UploadHeart();
        }

        /// <summary>
        /// Registers the job to fire at second 0 of every minute, which gives one heartbeat a
        /// minute. The identity strings follow the same pattern as the other per-interface jobs.
        /// </summary>
        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou39_Quartz>().WithIdentity("job_JieKou39_TimeQuartz", "group_JieKou39_TimeQuartz").Build();
            ITrigger trigger = TriggerBuilder.Create()
            .WithIdentity("trigger_JieKou39_TimeQuartz", "group_JieKou39_TimeQuartz")
            .WithCronSchedule("0 0/1 * * * ?")
            .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou39_TimeQuartz));
        }
    }
}
