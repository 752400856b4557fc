using Park_middleWare.config;
using Quartz;
using System;

using Park_middleWare.other._5;

using Park_middleWare.other._9_苏州门禁台账上传;
using Park_middleWare.other._11_衡水物料运输企业门禁;

using Park_middleWare.other._18_潍坊环保局台账数据上传;

namespace Park_middleWare
{
	/// <summary>
	/// Keep-alive job; each enabled platform is handled in turn in a single run.
	/// </summary>
	internal class HeartBeat : IJob
	{
		public void Execute(IJobExecutionContext context)
		{
			if (middleConfig.SysUpload5 == 1)
			{
				Upload_5.heartbeat();
			}
			
			if (middleConfig.SysUpload9 == 1)
			{
				Upload_9.UploadControls();
			}
			if (middleConfig.SysUpload11 == 1)
			{
				Upload_11.KeepAliveRequest();

				// The trigger fires on seconds 0 and 30, so a run is scheduled for 23:00:00 once
				// a day. The scheduled fire time is checked, so a run that starts late still
				// performs that day's time sync.
				if ((context.ScheduledFireTimeUtc ?? DateTimeOffset.Now).LocalDateTime.ToString("HH:mm:ss").Equals("23:00:00"))
				{
					Upload_11.TimeSyncRequest();
				}
			}
			if (middleConfig.SysUpload18 == 1)
			{
				Upload_18.keepalive();
			}
		}

		public static void Start()
		{
			IJobDetail job = JobBuilder.Create<HeartBeat>().WithIdentity("job1_HeartBeat", "group1_HeartBeat").Build();
			// Fires every 30 seconds, on seconds 0 and 30.
			ITrigger trigger = TriggerBuilder.Create().WithIdentity("trigger1_HeartBeat", "group1_HeartBeat").WithCronSchedule("0/30 * * * * ?").Build();
			QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.HeartBeat));
		}

		public static void Stop()
		{
			QuartzBase.delete(Convert.ToString(QuartzBase.IJobDetailName.HeartBeat));
		}
	}
}
