/*
 * Schedules a Quartz job that fires every two minutes and calls UploadDeviceStatus on each run.
 * Every ten minutes it also calls shareOneCtrlOnePolicyData. Each call has its own empty catch, so
 * an exception from one never stops the other or leaves Execute.
 */
using Newtonsoft.Json;
using Park_charge.otherPay.定制项目._2023.接口82_安阳市台账上传;
using Park_common.config;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_middleWare;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou82_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // Swallowing the exception here lets the ten-minute check below still run when device
            // status fails.
            try
            {
                DingZhi_JieKou82_Upload.UploadDeviceStatus();
                
            }
            catch (Exception e) { }

       
            // Firings fall on even minutes, and every multiple of ten is even, so this runs once
            // per ten minutes, at minutes 0, 10, 20 and so on.
            if (DateTime.Now.Minute % 10 == 0)
            {
                try
                {
                    DingZhi_JieKou82_Upload.shareOneCtrlOnePolicyData();
                }
                catch (Exception e) { }
            }
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou82_Quartz>().WithIdentity("job_JieKou82_TimeQuartz", "group_JieKou82_TimeQuartz").Build();
            // At second 0 of minutes 0, 2, 4 and so on, every hour.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou82_TimeQuartz", "group_JieKou82_TimeQuartz")
                .WithCronSchedule("0 0/2 * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou82_TimeQuartz));
        }
    }
}
