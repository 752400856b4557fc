/*
 * Schedules a Quartz job that calls heart and then upBrakeOpLog on DingZhi_JieKou54_Upload every
 * 30 seconds. Start registers it with QuartzBase.
 */
using Park_middleWare;
using Newtonsoft.Json;
using Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou54_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            
                // heart runs first on every firing. If it throws, upBrakeOpLog is not reached on
                // that run.
                DingZhi_JieKou54_Upload.heart();
          
            DingZhi_JieKou54_Upload.upBrakeOpLog();
            

        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou54_Quartz>().WithIdentity("job_JieKou54_TimeQuartz", "group_JieKou54_TimeQuartz").Build();
            // The seconds field 0/30 gives two firings a minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou54_TimeQuartz", "group_JieKou54_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou54_TimeQuartz));
        }
    }
}
