/*
 * Holds one shared Quartz scheduler plus a dictionary from job names to JobKeys, so job classes
 * can add, pause, resume and delete their jobs by name. init must run first, because add and
 * addReC call the scheduler without a null check. The bulk pause and resume methods walk
 * IJobDetailName, so they reach only jobs registered under a member name of that enum.
 */
using System;
using System.Collections.Generic;
using Quartz;
using Quartz.Impl;

namespace Park_middleWare
{
	public class QuartzBase
	{
		/// <summary>
		/// Null until init or the first add. A name stays in the map from add until delete or
		/// StopAll.
		/// </summary>
		public static Dictionary<string, JobKey> hashMap = null;

		/// <summary>
		/// 当天已备份的日期（yyyy-MM-dd）
		/// </summary>
		public static string Backed;

		/// <summary>
		/// Resets hashMap to empty, so calling this again forgets every name registered before.
		/// </summary>
		public static void init()
		{
			factory = new StdSchedulerFactory();
			scheduler = factory.GetScheduler();
			scheduler.Start();
			hashMap = new Dictionary<string, JobKey>();
		}

		/// <summary>
		/// A new name is recorded and scheduled. A name already present schedules nothing; instead
		/// it resumes every enum-named job except ReConnection, so a second Start acts as a resume.
		/// </summary>
		public static void add(IJobDetail job, ITrigger trigger, string name)
		{
			if (hashMap == null)
			{
				hashMap = new Dictionary<string, JobKey>();
			}
			if (!hashMap.ContainsKey(name))
			{
				hashMap.Add(name, job.Key);
				scheduler.ScheduleJob(job, trigger);
				scheduler.Start();
			}
			else
			{
				resumeAllNoReC();
			}
		}

		/// <summary>
		/// Acts only for the name ReConnection and ignores all others. It needs hashMap to exist
		/// already, and a repeat call resumes just that job.
		/// </summary>
		public static void addReC(IJobDetail job, ITrigger trigger, string name)
		{
			if (name.Equals("ReConnection"))
			{
				if (!hashMap.ContainsKey(name))
				{
					hashMap.Add(name, job.Key);
					scheduler.ScheduleJob(job, trigger);
					scheduler.Start();
				}
				else
				{
					resume(name);
				}
			}
		}

		/// <summary>
		/// Removing the key lets a later add under the same name schedule the job again. Unknown
		/// names are ignored.
		/// </summary>
		public static void delete(string name)
		{
			if (scheduler != null && hashMap.ContainsKey(name))
			{
				scheduler.DeleteJob(hashMap[name]);
				hashMap.Remove(name);
			}
		}

		/// <summary>
		/// The key stays in the map, so resume can restart the job later.
		/// </summary>
		public static void pause(string name)
		{
			if (scheduler != null && hashMap.ContainsKey(name))
			{
				scheduler.PauseJob(hashMap[name]);
			}
		}

		/// <summary>
		/// A job added through addReC under ReConnection is not an enum member, so this loop does
		/// not pause it.
		/// </summary>
		public static void pauseAll()
		{
			if (scheduler != null)
			{
				foreach (int num in Enum.GetValues(typeof(IJobDetailName)))
				{
					string name = Enum.GetName(typeof(IJobDetailName), num);
					if (hashMap.ContainsKey(name))
					{
						scheduler.PauseJob(hashMap[name]);
					}
				}
			}
		}

		public static void pauseAllNoReC()
		{
			if (scheduler != null)
			{
				foreach (int jobId in Enum.GetValues(typeof(IJobDetailName)))
				{
					string jobName = Enum.GetName(typeof(IJobDetailName), jobId);
					if (!jobName.Equals("NetWorkmonitoring") && hashMap.ContainsKey(jobName))
					{
						scheduler.PauseJob(hashMap[jobName]);
					}
				}
			}
		}

		public static void resume(string name)
		{
			if (scheduler != null && hashMap.ContainsKey(name))
			{
				scheduler.ResumeJob(hashMap[name]);
			}
		}

		public static void resumeAll()
		{
			if (scheduler != null)
			{
				foreach (int num in Enum.GetValues(typeof(IJobDetailName)))
				{
					string name = Enum.GetName(typeof(IJobDetailName), num);
					if (hashMap.ContainsKey(name))
					{
						scheduler.ResumeJob(hashMap[name]);
					}
				}
			}
		}

		/// <summary>
		/// add calls this when a name is already registered.
		/// </summary>
		public static void resumeAllNoReC()
		{
			if (scheduler != null)
			{
				foreach (int jobId in Enum.GetValues(typeof(IJobDetailName)))
				{
					string jobName = Enum.GetName(typeof(IJobDetailName), jobId);
					if (!jobName.Equals("ReConnection"))
					{
						if (hashMap.ContainsKey(jobName))
						{
							scheduler.ResumeJob(hashMap[jobName]);
						}

					}
				}
			}
		}

		/// <summary>
		/// Shutdown(false) returns without waiting for running jobs. A Quartz scheduler that has
		/// been shut down cannot be started again, so jobs can only be scheduled after init
		/// replaces it.
		/// </summary>
		public static void StopAll()
		{
			if (hashMap != null && hashMap.Count > 0)
			{
				hashMap.Clear();
			}
			if (scheduler != null)
			{
				scheduler.Shutdown(false);
			}
		}

		public static IScheduler scheduler;

		public static ISchedulerFactory factory;

		/// <summary>
		/// 备份任务空闲（上一次备份未结束时为false）
		/// </summary>
		public static bool BackUpQuartzFlag = true;

		/// <summary>
		/// HeartBeat, Quartz_6 and Quartz_15 turn a member into its name with Convert.ToString and
		/// use it as the hashMap key; for example, Quartz_6 becomes "Quartz_6".
		/// </summary>
		public enum IJobDetailName
		{
			SysUpload,
			SoftDogQuartz,
			HeartBeat,
			Quartz_6,
			Quartz_8,
			Quartz_15,
			Quartz_16,
			BackUpQuartz,
			Cameramonitoring,
			DingZhi_JieKou102_TimeQuartz,
			DingZhi_JieKou104_TimeQuartz,
			DingZhi_JieKou105_TimeQuartz,
			DingZhi_JieKou111_TimeQuartz,
			DingZhi_JieKou112_TimeQuartz,
			DingZhi_JieKou116_TimeQuartz,
			DingZhi_JieKou117_TimeQuartz,
			DingZhi_JieKou11_TimeQuartz,
			DingZhi_JieKou121_TimeQuartz,
			DingZhi_JieKou124_TimeQuartz,
			DingZhi_JieKou16_TimeQuartz,
			DingZhi_JieKou1_HeartBeat,
			DingZhi_JieKou23_TimeQuartz,
			DingZhi_JieKou24_TimeQuartz,
			DingZhi_JieKou25_TimeQuartz,
			DingZhi_JieKou2_TimeQuartz,
			DingZhi_JieKou30_TimeQuartz,
			DingZhi_JieKou31_TimeQuartz,
			DingZhi_JieKou36_TimeQuartz,
			DingZhi_JieKou39_TimeQuartz,
			DingZhi_JieKou48_TimeQuartz,
			DingZhi_JieKou50_TimeQuartz,
			DingZhi_JieKou52_TimeQuartz,
			DingZhi_JieKou54_TimeQuartz,
			DingZhi_JieKou55_TimeQuartz,
			DingZhi_JieKou5_TimeQuartz,
			DingZhi_JieKou77_TimeQuartz,
			DingZhi_JieKou7_TimeQuartz,
			DingZhi_JieKou82_TimeQuartz,
			DingZhi_JieKou8_TimeQuartz,
			DingZhi_JieKou90_TimeQuartz,
			DingZhi_JieKou91_TimeQuartz,
			DingZhi_JieKou92_TimeQuartz,
			DingZhi_JieKou93_TimeQuartz,
			DingZhi_JieKou94_TimeQuartz,
			MinutesQuart,
			PAS_HeartBeat,
			Quartz_TZH,
			Quartz_KY,
			UploadInOutToServerQuartz,
			DefaultLEDQuartz,
			RefreshSitQuartz,
			TimeQuartz
		}
	}
}
