/*
 * Schedules a Quartz job that fires every 30 seconds. Each run calls tcp_heart when a server IP is
 * configured, and always calls heart. GetCarRegisterList(0) runs in minutes divisible by five, and
 * UploadMonthList then UploadMonthDel run in minutes divisible by three, all keyed off the local
 * clock.
 */
using Park_middleWare;
using Newtonsoft.Json;
using Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台;
using Park_common.config;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou52_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // tcp_heart is skipped when ParkConfig.ParkServer_DingZhi_JieKou52_serverIP is null or
            // empty.
            if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou52_serverIP))
            {
                DingZhi_JieKou52_Upload.tcp_heart();
            }
            // Any integer mod 1 is 0, so heart runs on every firing.
            if (DateTime.Now.Second % 1 == 0)
            {
                DingZhi_JieKou52_Upload.heart();
            }
            // Both the :00 and the :30 firing in minutes 0, 5, 10 and so on pass, so
            // GetCarRegisterList(0) runs twice in each such minute.
            if (DateTime.Now.Minute % 5 == 0)
            {
                DingZhi_JieKou52_Upload.GetCarRegisterList(0);
            }
            // This matches minutes 0, 3, 6 and so on, twice per minute. In minutes 0, 15, 30 and
            // 45 it runs alongside the five-minute block. UploadMonthList always runs before
            // UploadMonthDel.
            if (DateTime.Now.Minute % 3 == 0)
            { 
                DingZhi_JieKou52_Upload.UploadMonthList();
                DingZhi_JieKou52_Upload.UploadMonthDel();
            }

        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou52_Quartz>().WithIdentity("job_JieKou52_TimeQuartz", "group_JieKou52_TimeQuartz").Build();
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou52_TimeQuartz", "group_JieKou52_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou52_TimeQuartz));
        }
    }
}
