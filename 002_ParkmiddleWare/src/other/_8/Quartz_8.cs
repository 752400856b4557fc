/*
 * Sends a heartbeat upload each time Quartz fires this job; Start registers the job and Stop
 * removes it, both under the same name taken from the Quartz_8 enum value.
 */
using System;
using Quartz;
using Park_common.logs;
using Newtonsoft.Json;
using Park_middleWare.config;
using Park_common.unit;
using Newtonsoft.Json.Linq;
using System.Net.Sockets;
using Park_middleWare.other;
using Park_middleWare.other._8;
using Park_middleWare.other._8.tcp;

namespace Park_middleWare.other._8
{
    class Quartz_8 : IJob
    {
        public void Execute(IJobExecutionContext context)
        {

            Upload_8.heartbeat();
        }

        public static void Start()
        {
            var job_ = JobBuilder.Create<Quartz_8>().WithIdentity("job20", "group20").Build();
            // This seven-field Quartz cron fires at seconds 0 and 30 of every minute, so one
            // heartbeat goes out every 30 seconds.
            var trigger_ = TriggerBuilder.Create().WithIdentity("trigger20", "group20")
                .WithCronSchedule("0/30 * * * * ?").Build();
            QuartzBase.add(job_, trigger_, Convert.ToString(QuartzBase.IJobDetailName.Quartz_8));

        }
        public static void Stop()
        {
            QuartzBase.delete(Convert.ToString(QuartzBase.IJobDetailName.Quartz_8));
        }
    }


}
