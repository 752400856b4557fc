/*
 * A Quartz job that calls Upload_KY.Heartbeat every 30 seconds, once Start has registered it with
 * QuartzBase under the name Quartz_KY.
 */
using Park_charge.otherPay.dravalor;
using Park_middleWare;
using Quartz;
using System;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 科云平台心跳：每30秒发送一次心跳包，连接已断开时 SendMsg 会重连
    /// </summary>
    class Quartz_KY : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            Upload_KY.Heartbeat();
        }

        public static void Start()
        {
            // Fixed job and trigger identities, so registering twice would reuse the same names.
            IJobDetail job = JobBuilder.Create<Quartz_KY>().WithIdentity("job1_KY", "group1_KY").Build();
            ITrigger trigger = TriggerBuilder.Create()
               .WithIdentity("trigger1_KY", "group1_KY")
               .WithCronSchedule("0/30 * * * * ?")
               .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.Quartz_KY));
        }
    }
}
