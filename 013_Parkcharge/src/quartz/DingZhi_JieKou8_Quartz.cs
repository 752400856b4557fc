/*
 * Registers a Quartz job that calls DingZhi_JieKou8_Upload.UploadHeart every two minutes. Start
 * builds the job and trigger in the JieKou8 group and passes them to QuartzBase.add.
 */
using Park_middleWare;
using Park_charge.otherPay.定制项目.接口1_高新区接口;
using Park_charge.otherPay.定制项目.接口8_兰科卡口系统;
using Park_common.config;
using Quartz;
using System;
using System.IO;
using System.ServiceProcess;

namespace Park_charge.Quartz
{
    class DingZhi_JieKou8_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // This is the only call per firing. If it throws, the exception leaves Execute, and
            // the call is repeated two minutes later.
            DingZhi_JieKou8_Upload.UploadHeart();
           
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<DingZhi_JieKou8_Quartz>().WithIdentity("job_JieKou8_TimeQuartz", "group_JieKou8_TimeQuartz").Build();
            // This is a seven-field cron. The trailing * is the optional year field, so it still
            // fires at second 0 of every even minute.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("trigger_JieKou8_TimeQuartz", "group_JieKou8_TimeQuartz")
                .WithCronSchedule("0 0/2 * * * ? *")
                .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou8_TimeQuartz));
        }
    }




}
