/*
 * Schedules a once-a-minute Quartz job that calls SyncInfo on each run. Once a day, just after
 * midnight, it calls putVehiclePassRecordsNum and then empties the static passNumList on
 * DingZhi_JieKou112_Upload.
 */
using Newtonsoft.Json;
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_common.config;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_middleWare;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou112_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou112_Upload.SyncInfo();
            
            // Only the firing at 00:01:00 local time matches, so this runs once a day. The clock
            // is read after SyncInfo returns, so a SyncInfo call that lasts past 00:01:59 skips
            // that day's run.
            if (DateTime.Now.Hour == 0 && DateTime.Now.Minute == 1)
            {
                DingZhi_JieKou112_Upload.putVehiclePassRecordsNum();
                // The list is cleared only after putVehiclePassRecordsNum has run. The null check
                // covers a list that has not been assigned yet.
                if (DingZhi_JieKou112_Upload.passNumList != null)
                {
                    DingZhi_JieKou112_Upload.passNumList.Clear();
                }
            }
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou112_Quartz>().WithIdentity("job_JieKou112_TimeQuartz", "group_JieKou112_TimeQuartz").Build();
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou112_TimeQuartz", "group_JieKou112_TimeQuartz")
                .WithCronSchedule("0 0/1 * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou112_TimeQuartz));
        }
    }
}
