/*
 * Schedules a Quartz job that fires every 30 seconds and calls UploadDeviceStatus on each run.
 * Once in every ten minutes it also calls getLevel, getproject, blackVehicle(1) and
 * violateVehicle(1), in that order.
 */
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_common.config;
using Park_charge.otherPay.定制项目._2024;
using Park_middleWare;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou104_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou104_Upload.UploadDeviceStatus();
            // Of the :00 and :30 firings, only the :00 one passes Second < 20, so the block runs
            // once per ten minutes (minutes 0, 10, 20 and so on). The clock is read after
            // UploadDeviceStatus returns, so if that call runs past second 19, the block is
            // skipped until the next ten-minute mark.
            if (DateTime.Now.Minute % 10 == 0&& DateTime.Now.Second<20)
            {
                DingZhi_JieKou104_Upload.getLevel();
                DingZhi_JieKou104_Upload.getproject();
                DingZhi_JieKou104_Upload.blackVehicle(1);
                DingZhi_JieKou104_Upload.violateVehicle(1);
            }
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou104_Quartz>().WithIdentity("job_JieKou104_TimeQuartz", "group_JieKou104_TimeQuartz").Build();
            // The seconds field 0/30 fires at seconds 0 and 30 of every minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou104_TimeQuartz", "group_JieKou104_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou104_TimeQuartz));
        }
    }
}
