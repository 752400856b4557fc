/*
 * A Quartz job that keeps a client's link to the main host alive by sending a serialized
 * ClientMsgInfo through SocketClient every 30 seconds, once Start has registered it with
 * QuartzBase.
 */
using Newtonsoft.Json;
using Park_charge.otherPay.myClient;
using Park_common.entity.inout;
using Park_middleWare;
using Quartz;
using System;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 局域网分机心跳：每30秒向收费主机发送一条 MsgType 99 的空消息，主机已断开时 SendMsg 会重连
    /// </summary>
    class HeartBeat : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // Only MsgNumber and MsgType are set; every other field is serialized with its default
            // value.
            SocketClient.SendMsg(JsonConvert.SerializeObject(new ClientMsgInfo { MsgNumber = "0", MsgType = 99 }));
        }

        /// <summary>
        /// Unlike the other jobs here, Start is an instance method, so the caller needs a HeartBeat
        /// object to register the job.
        /// </summary>
        public void Start()
        {
            IJobDetail job = JobBuilder.Create<HeartBeat>().WithIdentity("job1_HeartBeat", "group1_HeartBeat").Build();
            ITrigger trigger = TriggerBuilder.Create()
               .WithIdentity("trigger1_HeartBeat", "group1_HeartBeat")
               .WithCronSchedule("0/30 * * * * ?")
               .Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.HeartBeat));
        }
    }
}
