/*
 * Registers a Quartz job that calls DingZhi_JieKou102_Upload.Heart on every firing. Start builds
 * the job and its trigger and passes them to QuartzBase.add, together with the name of an
 * IJobDetailName member as a string.
 */
using Newtonsoft.Json;
using Park_common;
using Park_common.config;
using Park_manage.定制项目._2024.接口102_唐山门禁视频监控系统;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;
using Park_middleWare;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou102_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou102_Upload.Heart();
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou102_Quartz>().WithIdentity("job_JieKou102_TimeQuartz", "group_JieKou102_TimeQuartz").Build();
            // Quartz cron expressions begin with a seconds field, so this one fires at second 0 of
            // every minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou102_TimeQuartz", "group_JieKou102_TimeQuartz")
                .WithCronSchedule("0 0/1 * * * ?")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou102_TimeQuartz));
        }
    }
}
