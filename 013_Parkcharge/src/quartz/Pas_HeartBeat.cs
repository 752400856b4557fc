/*
 * Schedules a Quartz job that fires every 30 seconds and calls UploadBaseInfo_Pas.UploadHeartBeat
 * on each run. In some minutes it also calls upload_month_get and upload_preferential_get, and
 * once a day it calls Upload_State.UploadPayState, all chosen from the local clock.
 */
using Park_charge.otherPay;
using Park_charge.otherPay.pas;
using Park_middleWare;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Newtonsoft.Json;

namespace Park_charge.Quartz
{
    class Pas_HeartBeat : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            UploadBaseInfo_Pas.UploadHeartBeat();

            // Both firings in minutes 0, 5, 10 and so on pass, so the two calls run twice in each
            // such minute.
            if (DateTime.Now.Minute % 5 == 0)
            {
                UploadMonthCars_Pas.upload_month_get();
                Upload_Pas.upload_preferential_get();
            }
            // Both the 01:01:00 and the 01:01:30 firing match, so UploadPayState runs twice each
            // day. Both are skipped if earlier calls push the clock past 01:01:59.
            if (DateTime.Now.Hour == 1 && DateTime.Now.Minute == 1)
            {
                Upload_State.UploadPayState();
            }
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<Pas_HeartBeat>().WithIdentity("job1_PAS", "group1_PAS").Build();
            ITrigger trigger = TriggerBuilder.Create()
            .WithIdentity("trigger1_PAS", "group1_PAS")
            .WithCronSchedule("0/30 * * * * ?")
            .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.PAS_HeartBeat));
        }
    }
}
