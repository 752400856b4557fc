/*
 * Schedules a Quartz job that, every 30 seconds, calls UploadDeviceStatus and then UploadVehicle
 * on DingZhi_JieKou30_Upload. Start builds and registers the job through QuartzBase.add.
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
using Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou30_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // There is no try/catch here, so an exception from UploadDeviceStatus skips
            // UploadVehicle for this firing. The next firing tries both again.
            DingZhi_JieKou30_Upload.UploadDeviceStatus();
            DingZhi_JieKou30_Upload.UploadVehicle();

        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou30_Quartz>().WithIdentity("job_JieKou30_TimeQuartz", "group_JieKou30_TimeQuartz").Build();
            // The seconds field 0/30 fires at :00 and :30 of each minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou30_TimeQuartz", "group_JieKou30_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou30_TimeQuartz));
        }
    }

}
