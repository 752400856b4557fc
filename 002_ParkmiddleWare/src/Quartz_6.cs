/*
 * A Quartz job that runs at second 0 of every minute and calls Upload_6.UploadCarNumber while
 * middleConfig.SysUpload6 is 1. Start registers it with QuartzBase under the name Quartz_6, and
 * Stop deletes it.
 */
using Park_middleWare.config;
using Park_middleWare.other._6;
using Quartz;
using System;


namespace Park_middleWare
{
	internal class Quartz_6 : IJob
	{
		public void Execute(IJobExecutionContext context)
		{
			// The flag is read on every run, so a change takes effect at the next minute.
			if (middleConfig.SysUpload6 == 1)
			{
				Upload_6.UploadCarNumber();
			}
		}

		public static void Start()
		{
			IJobDetail job = JobBuilder.Create<Quartz_6>().WithIdentity("job1_Quartz_6", "group1_Quartz_6").Build();
			ITrigger trigger = TriggerBuilder.Create().WithIdentity("trigger1_Quartz_6", "group1_Quartz_6").WithCronSchedule("0 0/1 * * * ?").Build();
			QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.Quartz_6));
		}

		public static void Stop()
		{
			QuartzBase.delete(Convert.ToString(QuartzBase.IJobDetailName.Quartz_6));
		}
	}
}
