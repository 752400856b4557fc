/*
 * Schedules a Quartz job that fires every five seconds. Each run calls UploadInOutData, and the
 * job adds UploadHeartBeat every fifteen seconds and UploadDeviceStatus at least three minutes
 * apart. The three-minute spacing depends on a static timestamp, since Quartz builds a new job
 * instance for each firing.
 */
using Park_middleWare;
using Newtonsoft.Json;
using Quartz;
using System;
using System.IO;
using Park_charge.otherPay.定制项目;
using Park_common.config;
using Newtonsoft.Json.Linq;
using System.Speech.Synthesis;
using System.Security.Policy;
using Park_common;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Diagnostics.Eventing.Reader;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou5_Quartz : IJob
    {
        /// <summary>
        /// MinValue means device status has not been sent yet, so the first firing sends it. The
        /// field is static so that it lasts across the per-firing instances.
        /// </summary>
        private static DateTime UploadDeviceStatusTime = DateTime.MinValue;
        public void Execute(IJobExecutionContext context)
        {
            // This uses the scheduled fire time, so a run that starts late still counts by its
            // slot. For example, the 12:00:15 slot still sends the heartbeat even if Execute
            // starts at 12:00:16. Offsets are whole minutes, so the UTC second equals the local
            // second.
            int fireSecond = context.ScheduledFireTimeUtc.HasValue ? context.ScheduledFireTimeUtc.Value.Second : DateTime.Now.Second;
            DingZhi_JieKou5_Upload.UploadInOutData();
            // With firings at 0, 5, 10 and so on, only seconds 0, 15, 30 and 45 match, which is
            // every third firing.
            if (fireSecond % 15 == 0)
            {
                DingZhi_JieKou5_Upload.UploadHeartBeat();
            }
            // For example, with a last send at 10:00:00.050, the 10:03:00 firing sees about 2.9997
            // minutes and skips. The 10:03:05 firing then sends.
            if (UploadDeviceStatusTime == DateTime.MinValue || (DateTime.Now - UploadDeviceStatusTime).TotalMinutes >= 3)
            {
                // The timestamp is set before the call, so an exception from UploadDeviceStatus
                // still delays the next attempt by three minutes.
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
