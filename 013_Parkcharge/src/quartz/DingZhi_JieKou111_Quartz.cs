/*
 * Registers a Quartz job that calls DingZhi_JieKou111_Upload.UploadVehicle at second 0 of every
 * minute. Start wires the job and its trigger into QuartzBase under an IJobDetailName member's
 * name.
 */
using Newtonsoft.Json;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_common.config;
using Park_charge.otherPay.定制项目._2024.接口111_caltavel智慧工地;
using Park_middleWare;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou111_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou111_Upload.UploadVehicle();
          
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou111_Quartz>().WithIdentity("job_JieKou111_TimeQuartz", "group_JieKou111_TimeQuartz").Build();
            // The expression 0 0/1 fires once a minute, on the minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou111_TimeQuartz", "group_JieKou111_TimeQuartz")
                .WithCronSchedule("0 0/1 * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou111_TimeQuartz));
        }
    }
}
