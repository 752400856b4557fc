/*
 * A Quartz job that runs at second 0 of every minute and does time-of-day work. If enabled, it
 * starts the daily whitelist download at the configured time. At 00:00 on the 1st of each month,
 * it clears accumulated parking minutes and resets free time for cars with authTypeCode 5, each
 * behind its own config switch. Results and errors are written to RunLog.
 */
using Park_middleWare;
using Park_charge.logs;
using Park_charge.plate;
using Park_charge.query.offline;
using Park_common.config;
using Park_common.unit;
using Quartz;
using System;
using System.Data.SqlClient;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 定时任务（每分钟）：到ParkCamera_DownWhiteCar_Time时向相机下发当天的白名单；
    /// 每月1日0点把累计停车时长清零（parkAddHour_MonthEndTo0），把亲情车（authTypeCode=5）的免费时长恢复为QinQingChe_Time
    /// </summary>
    class TimeQuartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // Read once, so every check in this run uses the same minute.
            DateTime now = DateTime.Now;
            try
            {
                DateTime downTime;
                // Only hours and minutes of the configured time are compared, so any date part is
                // ignored; a value that fails to parse skips the download. Because the trigger
                // fires once a minute, the match happens once a day.
                if (ParkConfig.ParkCamera_DownWhiteCar == 1 && DateTime.TryParse(ParkConfig.ParkCamera_DownWhiteCar_Time, out downTime) && downTime.ToString("HH:mm") == now.ToString("HH:mm"))
                {
                    ThreadDownInfo threadDown = new ThreadDownInfo();
                    threadDown.type = 1;
                    // Type 1 with today's full day, from 00:00:00 to 23:59:59, is the same range
                    // Form_OfflinePlate uses by default.
                    threadDown.beginTime = now.ToString("yyyy-MM-dd") + " 00:00:00";
                    threadDown.endTime = now.ToString("yyyy-MM-dd") + " 23:59:59";
                    ThreadDown.DownList(threadDown, 1);
                }
                // This matches only the run at 00:00 on the 1st day of the month.
                if (now.Day == 1 && now.ToString("HH:mm") == "00:00")
                {
                    if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1 && ParkConfig.ParkServer_DingZhi_parkAddHour_MonthEndTo0 == 1)
                    {
                        // The update has no WHERE clause, so every row in Sys_Park_Plate is set to
                        // 0.
                        int count = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set parkHourMinutes=0");
                        RunLog.Save("月底累计停车时长清零：" + count + "辆车");
                    }
                    if (ParkConfig.ParkServer_DingZhi_QinQingChe_Open == 1)
                    {
                        // Only cars whose plateId appears in V_Park_PlateList with authTypeCode 5
                        // are reset; the configured time is passed as a parameter.
                        int count = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=@freeTime where id in (select plateId from V_Park_PlateList where authTypeCode=5)", new SqlParameter("@freeTime", ParkConfig.ParkServer_DingZhi_QinQingChe_Time));
                        RunLog.Save("亲情车免费时长恢复：" + count + "辆车");
                    }
                }
            }
            catch (Exception ex)
            {
                // One try covers every step, so an exception in the download skips the monthly
                // resets for that run.
                RunLog.Save("定时任务异常：" + ex.Message);
            }
        }

        public static void Start()
        {
            IJobDetail jobDetail = JobBuilder.Create<TimeQuartz>().WithIdentity("TimeQuartzjob", "TimeQuartzgroup").Build();
            ITrigger jobTrigger = TriggerBuilder.Create().WithIdentity("TimeQuartztrigger", "TimeQuartzgroup").WithCronSchedule("0 0/1 * * * ?").Build();
            QuartzBase.add(jobDetail, jobTrigger, Convert.ToString(QuartzBase.IJobDetailName.TimeQuartz));
        }
    }
}
