using Newtonsoft.Json;
using Park_common.Tools;
using Park_common.Unility;
using Quartz;
using System;
using System.IO;
using Park_charge.otherPay.定制项目;
using Park_charge.otherPay.定制项目._2022.接口15_南阳查车系统;
using Park_common.config;
using Park_charge.定制项目.接口1_高新区接口;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using Park_charge.company.专用;
using EncryDogUtil;
using System.Security.Policy;
using Park_common;
using Page;
using System.Net.NetworkInformation;
using ParkV8;
using Park_LargeBtn;
using Aliyun.OSS;
using Park_common.tyd;
using Park_manage.util;
using Park_manage.YZCamera.direction;
using Park_manage.YZCamera;
using System.Security.Cryptography;
using Raldeza.Station.Account;
using Raldeza.Station.Business;
using Raldeza.Station.Data;
using Raldeza.Station.Tools;
using System.IO.Compression;
using Park_manage.Quartz;
using System.Diagnostics.Eventing.Reader;

namespace Park_charge.Quartz
{
    /// <summary>
    /// Quartz job, fired every 5 seconds, that sends in/out data on every run and the heartbeat and
    /// device status at slower rates.
    /// </summary>
    class DingZhi_JieKou5_Quartz : IJob
    {
        /// <summary>
        /// Static, so the throttle is shared across job instances; MinValue means device status has
        /// not been sent yet.
        /// </summary>
        private static DateTime UploadDeviceStatusTime = DateTime.MinValue;
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou5_Upload.UploadInOutData();
            // Firings land on seconds divisible by 5, so this matches at 0, 15, 30 and 45: a
            // heartbeat every 15 seconds.
            if (DateTime.Now.Second % 15 == 0)
            {
                DingZhi_JieKou5_Upload.UploadHeartBeat();
            }
            // The first run always sends. After that it sends once 3 or more minutes have passed.
            // The time is stamped before the upload, so a failing upload is not retried early.
            if (UploadDeviceStatusTime == DateTime.MinValue || (DateTime.Now - UploadDeviceStatusTime).TotalMinutes >= 3)
            {
                UploadDeviceStatusTime = DateTime.Now;
                DingZhi_JieKou5_Upload.UploadDeviceStatus();
            }
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou5_Quartz>().WithIdentity("job_JieKou5_TimeQuartz", "group_JieKou5_TimeQuartz").Build();
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou5_TimeQuartz", "group_JieKou5_TimeQuartz")
                .WithCronSchedule("0/5 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou5_TimeQuartz));
        }
    }
}
