/*
 * Registers a Quartz job that calls DingZhi_JieKou55_Upload.queryOrders at second 0 of every
 * minute. Start builds the job and trigger in the JieKou55 group and passes them to QuartzBase.add
 * under the matching IJobDetailName member's name.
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
using Park_manage.定制项目._2024;
using System.Data.SqlClient;
using Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou55_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // This is the only work per firing. An exception from it leaves Execute, and the next
            // minute retries.
            DingZhi_JieKou55_Upload.queryOrders();

        } 

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou55_Quartz>().WithIdentity("job_JieKou55_TimeQuartz", "group_JieKou55_TimeQuartz").Build();
            // The expression 0 0/1 fires once per minute, on the minute.
            ITrigger trigger = TriggerBuilder.Create()
            .WithIdentity("trigger_JieKou55_TimeQuartz", "group_JieKou55_TimeQuartz")
            .WithCronSchedule("0 0/1 * * * ?")
            .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou55_TimeQuartz));
        }
    }
}
