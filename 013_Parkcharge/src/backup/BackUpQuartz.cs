/*
 * Runs a daily database backup from a Quartz job that fires every 30 seconds, using a shared
 * QuartzBase flag to skip overlapping runs and QuartzBase.Backed to record the date of the last
 * backup.
 */
using Park_middleWare;
using System;
using Park_common.config;
using Park_charge.logs;
using Park_charge.Quartz;
using Quartz;

namespace Park_charge.backup
{
    /// <summary>
    /// 数据库备份数据任务
    /// </summary>
    public class BackUpQuartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {

            // A firing that arrives while an earlier one still holds the flag false does nothing.
            if (QuartzBase.BackUpQuartzFlag)
            {
                try
                {

                    try
                    {
                        // Only hours and minutes are compared, so a BackUpTime of "02:30:00" gives
                        // "02:30".
                        string backuptime = ParkConfig.BackUpTime.Substring(0, 5);
                        string nowTime = DateTime.Now.ToString("HH:mm");
                        QuartzBase.BackUpQuartzFlag = false;
                        if ("1".Equals(ParkConfig.BackUpState))
                        {
                            if (backuptime.Equals(nowTime))
                            {
                                // The trigger fires twice in the matching minute, at 02:30:00 and
                                // 02:30:30, and the stored date makes the second firing skip.
                                // Backed is set before BackUpDB runs, so a failed backup is not
                                // repeated that day.
                                if (String.IsNullOrEmpty(QuartzBase.Backed) || !DateTime.Now.ToString("yyyy-MM-dd").Equals(QuartzBase.Backed))
                                {
                                    QuartzBase.Backed = DateTime.Now.ToString("yyyy-MM-dd");

                                    BackUpUtil.BackUpDB();
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        RunLog.Save("备份数据库异常:\r\n" + ex.Message);
                    }
                }
                finally
                {
                    // The flag is reset even after an exception, so later firings still run.
                    QuartzBase.BackUpQuartzFlag = true;
                }


            }
        }

        public static void start()
        {
            IJobDetail jobBackUpQuartz = JobBuilder.Create<BackUpQuartz>().WithIdentity("jobBackUpQuartz", "groupBackUpQuartz").Build();
            ITrigger triggerBackUpQuartz = TriggerBuilder.Create().WithIdentity("triggerBackUpQuartz", "groupBackUpQuartz")
                                                      .WithCronSchedule("0/30 * * * * ?").Build();
            QuartzBase.add(jobBackUpQuartz, triggerBackUpQuartz, Convert.ToString(QuartzBase.IJobDetailName.BackUpQuartz));
        }
    }
}
