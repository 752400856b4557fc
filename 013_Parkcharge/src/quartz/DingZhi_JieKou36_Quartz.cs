/*
 * Schedules a once-a-minute Quartz job that calls UploadParkingState on every run. It calls
 * UploadHeartbeat only when the local minute is divisible by ten.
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
using Park_charge.otherPay.定制项目._2022.接口36_青岛平台对接;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou36_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou36_Upload.UploadParkingState();
            // The clock is read after UploadParkingState returns. With one firing per minute, the
            // heartbeat goes out at minutes 0, 10, 20 and so on, unless UploadParkingState runs
            // into the next minute, in which case that ten-minute heartbeat is skipped.
            if (DateTime.Now.Minute % 10 == 0)
            {
                DingZhi_JieKou36_Upload.UploadHeartbeat();
            }
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou36_Quartz>().WithIdentity("job_JieKou36_TimeQuartz", "group_JieKou36_TimeQuartz").Build();
            // The expression 0 0/1 fires at second 0 of every minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou36_TimeQuartz", "group_JieKou36_TimeQuartz")
                .WithCronSchedule("0 0/1 * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou36_TimeQuartz));
        }
    }
}
