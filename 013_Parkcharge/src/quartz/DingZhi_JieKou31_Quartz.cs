/*
 * Schedules a Quartz job that fires every 30 seconds. Each run calls UploadVehicle and
 * shareInnerMHYElec, and device status is added only in minutes divisible by ten.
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
using Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou31_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // Both the :00 and the :30 firing of minutes 0, 10, 20 and so on pass this test, so
            // UploadDeviceStatus runs twice in each of those minutes.
            if (DateTime.Now.Minute % 10 == 0)
            {
                DingZhi_JieKou31_Upload.UploadDeviceStatus();
            }
            // These two run on every firing, after the optional device-status call. If an earlier
            // call throws, they are skipped for that run.
            DingZhi_JieKou31_Upload.UploadVehicle();
            DingZhi_JieKou31_Upload.shareInnerMHYElec();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou31_Quartz>().WithIdentity("job_JieKou31_TimeQuartz", "group_JieKou31_TimeQuartz").Build();
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou31_TimeQuartz", "group_JieKou31_TimeQuartz")
                .WithCronSchedule("0/30 * * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou31_TimeQuartz));
        }
    }
}
