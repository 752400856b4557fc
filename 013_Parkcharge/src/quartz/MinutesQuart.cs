/*
 * Runs once a minute and makes several independent passes over the parking database, each switched
 * on by its own ParkConfig flag. The passes are overtime reminders to the main form, automatic
 * blacklisting of vehicles that park too long or too often, an arrears refresh through ArrearsDao,
 * and a monthly restore of free parking time. The only shared state is the static JIDaDaoFlag,
 * which keeps the monthly restore to one run per month. Blacklisted in-park records are marked
 * plateState 98 and reminded fixed vehicles HealthId 1, so later runs skip them.
 */
using Park_middleWare;
using Park_charge.logs;
using Park_common.unit;
using Park_common.config;
using Park_charge_dao.other;
using Quartz;
using System;
using System.Data;
using System.Text;

namespace Park_charge.Quartz
{
    class MinutesQuart : IJob
    {

        /// <summary>
        /// Each section below is checked on its own every minute; a disabled flag only skips that
        /// section, and the others still run.
        /// </summary>
        public void Execute(IJobExecutionContext context)
        {
            if (ParkConfig.Dingzhi07_Open == 1)
            {
                tixing();
            }
            if (ParkConfig.ParkTemp_blackByQuartz == 1)
            {
                //高频停车自动拉黑
                if (ParkConfig.ParkTemp_InParkHourToBlack > 0 || ParkConfig.ParkTemp_InParkHourDayToBlack > 0)
                {
                    //高频停车时间检查
                    StringBuilder sbSql = new StringBuilder();
                    // Records with plateState 98 were blacklisted by an earlier run and are left
                    // out here, so each stay is blacklisted at most once.
                    sbSql.Append("select id,plateNumber,InParkTime from Sys_Park_InParkRecords where 1=1 and plateState<>98 ");

                    if (ParkConfig.ParkTemp_blackAndFixCar == 1)
                    {
                        //包含固定车禁用权限的车辆
                        sbSql.Append(" and authType <> 20000");
                    }
                    else
                    {
                        //是临时车
                        sbSql.Append(" and authType=0 ");
                    }
                    // The SQL prefilter on the current stay applies only when the rule is a single
                    // stay against ParkTemp_InParkHourToBlack minutes. The 24-hour total and the
                    // monthly day count can trip on a short current stay, so those modes load
                    // every matching record. Example: a setting of 120 keeps stays longer than
                    // 7200 seconds.
                    if (ParkConfig.ParkTemp_InParkHour24 != 1 && !(ParkConfig.ParkTemp_InParkHourDayToBlack > 0))
                    {
                        sbSql.Append(" and datediff(ss, InParkTime,GETDATE())>" + ParkConfig.ParkTemp_InParkHourToBlack * 60);
                    }
                    DataTable dt = null;
                    // A failed query leaves dt null, and the blacklist pass is skipped until the
                    // next minute.
                    try
                    {
                        dt = DBHelper.ExecuteDataTable(sbSql.ToString());
                    }
                    catch (Exception)
                    {
                    }

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int x = 0; x < dt.Rows.Count; x++)
                        {
                            // Quotes are doubled because the plate is placed inside SQL string
                            // literals below.
                            var plateNumber = dt.Rows[x]["plateNumber"].ToString().Replace("'", "''");
                            var inparkId = dt.Rows[x]["id"].ToString();
                            var parkLongTime = 0L;

                            var inParkTime1 = DateTime.Now;
                            // The stay below is measured in whole minutes, because the cast to
                            // long truncates.
                            DateTime.TryParse(dt.Rows[x]["InParkTime"].ToString(), out inParkTime1);
                            //检查是否是当次停车时长
                            parkLongTime = (long)(DateTime.Now - inParkTime1).TotalMinutes;

                            bool parkhourblack = false;
                            if (ParkConfig.ParkTemp_InParkHourToBlack > 0)
                            {
                                //有设置单次停车超时时长

                                if (ParkConfig.ParkTemp_InParkHour24 == 1)
                                {
                                    //24小时内  叠加停车时长

                                    long time_in24 = DBHelper.ExecuteLongValue("select SUM(parkHourMinutes) from Sys_Park_OutParkRecords where (blackFlag is null or blackFlag =0) and plateNumber='" + plateNumber + "' and OutParkTime >= DATEADD(HOUR,-24,GETDATE())");

                                    // The current stay is added to the minutes of exits in the
                                    // past 24 hours that have no blackFlag. For example, exits of
                                    // 90 and 40 minutes plus a 30-minute stay give 160, which
                                    // meets a threshold of 150.
                                    time_in24 += parkLongTime;

                                    if (time_in24 >= ParkConfig.ParkTemp_InParkHourToBlack)
                                    {
                                        parkhourblack = true;
                                        // Any existing blacklist row for the plate is deleted
                                        // first, so the insert below writes one row with the new
                                        // remark and time.
                                        DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumber + "'");
                                        if (!(DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumber + "'") > 0))
                                        {
                                            DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + plateNumber + "','超时停车,24小时内累计停车" + time_in24 + "分钟','系统自动',GetDate())");
                                        }
                                        // Marking the stay 98 removes it from the next minute's
                                        // query.
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set plateState=98 where id=" + inparkId);
                                    }
                                }
                                else
                                {
                                    //停车时长超过了单次超时停靠时长
                                    if (parkLongTime >= ParkConfig.ParkTemp_InParkHourToBlack)
                                    {
                                        parkhourblack = true;
                                        DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumber + "'");
                                        if (!(DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumber + "'") > 0))
                                        {
                                            DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + plateNumber + "','超时停车,停车" + parkLongTime + "分钟','系统自动',GetDate())");
                                        }
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set plateState=98 where id=" + inparkId);
                                    }
                                }

                            }
                            // The monthly day rule is checked only for stays that the hour rule
                            // did not blacklist in this pass.
                            if (!parkhourblack)
                            {
                                if (ParkConfig.ParkTemp_InParkHourDayToBlack > 0)
                                {
                                    //计算月停车天数

                                    int time_inparkday_month = DBHelper.ExecuteScalar("select SUM(datediff(day,InParkTime,OutParkTime)+1) from Sys_Park_OutParkRecords where (blackFlag is null or blackFlag =0) and plateNumber='" + plateNumber + "' and datediff(month,OutParkTime,getdate())=0 ");
                                    // Each exit record in the current calendar month counts
                                    // datediff(day)+1 days, so a same-day stay counts 1 and a stay
                                    // that crosses midnight counts 2. The current stay is not
                                    // counted.
                                    if (time_inparkday_month >= ParkConfig.ParkTemp_InParkHourDayToBlack)
                                    {
                                        DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumber + "'");
                                        if (!(DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumber + "'") > 0))
                                        {
                                            DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + plateNumber + "','超时停车,当月停车超过" + time_inparkday_month + "天','系统自动',GetDate())");
                                        }
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set plateState=98 where id=" + inparkId);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            // refreshArrearsTypeBy1 also needs park_arrearsType1, while refreshArrearsTypeBy99
            // runs whenever arrears are on.
            if (ParkConfig.park_arrearsOpen == 1)
            {
                if (ParkConfig.park_arrearsType1 == 1)
                {
                    //积分抵扣金额超过多少天
                    ArrearsDao.refreshArrearsTypeBy1();
                }

                //黑名单的整车下场
                ArrearsDao.refreshArrearsTypeBy99();
            }

            // The monthly restore runs only when ParkNetPay_Type is 0 or 2 and Dingzhi04_JiDaOpen
            // is set.
            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)
            {
                if (ParkConfig.Dingzhi04_JiDaOpen == 1)
                {
                    JIDaDao();
                }
            }
        }
        /// <summary>
        /// Raises overtime reminders on the main form. It checks authType 11 stays every minute and
        /// scans authType 1 stays every fifth minute, and both checks warn minute_exit minutes
        /// before the configured hour limit.
        /// </summary>
        void tixing()
        {
            int minute_exit = ParkConfig.Dingzhi07_overTime;//下场时间距离超时时间，设置为0提醒
            // A zero or negative setting falls back to a five-minute lead.
            if (!(minute_exit > 0))
            {
                minute_exit = 5;
            }

            if (ParkConfig.Dingzhi07_TempOverHour > 0)
            {
                // Example: 3 hours with a 5-minute lead gives 175. Any authType 11 stay of 175
                // minutes or more then calls onOverTimePlateListByMain(0) once, and again each
                // minute while such a stay remains.
                int tempMinutes = 60 * ParkConfig.Dingzhi07_TempOverHour - minute_exit;
                int countSql = DBHelper.ExecuteScalar("select count(1)  from Sys_Park_InParkRecords WHERE  authType=11 and DATEDIFF(MINUTE, InParkTime, GETDATE()) >=" + tempMinutes);
                if (countSql > 0)
                {
                    Form_Main.onOverTimePlateListByMain(0);
                }
            }

            if (DateTime.Now.Minute % 5 == 0 && ParkConfig.Dingzhi07_FixOverHour > 0)//长包月车设置
            {
                // HealthId 1 marks vehicles already reminded, and this query leaves them out.
                DataTable dt = DBHelper.ExecuteDataTable("select * from Sys_Park_InParkRecords WHERE  authType=1 and (HealthId is null or HealthId<>1) ");//固定车辆
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var plateNumber = dt.Rows[i]["plateNumber"].ToString().Replace("'", "''");
                        var inparkId = dt.Rows[i]["id"].ToString();
                        //检查是否是当次停车时长
                        var inParkTime1 = DateTime.Now;
                        DateTime.TryParse(dt.Rows[i]["InParkTime"].ToString(), out inParkTime1);
                        var parkLongTime = (int)(DateTime.Now - inParkTime1).TotalMinutes;
                        // Adds the minutes of all exits in the past 48 hours, without the
                        // blackFlag filter that the blacklist pass uses.
                        int tempLongTime = DBHelper.ExecuteScalar("select SUM(parkHourMinutes) from Sys_Park_OutParkRecords  where plateNumber='" + plateNumber + "' and OutParkTime>=DATEADD(hh," + (-48) + ",GETDATE())");
                        parkLongTime += tempLongTime;
                        // Example: 4 hours with a 5-minute lead gives 235. A 100-minute stay plus
                        // 140 earlier minutes makes 240, which triggers the reminder.
                        if (parkLongTime >= (ParkConfig.Dingzhi07_FixOverHour * 60 - minute_exit))
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set HealthId=1 where id=" + inparkId);
                            Form_Main.onOverTimePlateListByMain(1);
                            // The loop stops after the first match, so at most one vehicle is
                            // reminded per pass and the rest wait for the next fifth minute.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// On the first day of each month, copies the latest PlateCharge freeTime for each
        /// authTypeCode 5 plate back into Sys_Park_Plate.freeTime, once per month.
        /// </summary>
        void JIDaDao()
        {
            // yyyyMM followed by 01 is the first day of the current month in the same format as
            // the yyyyMMdd comparison below.
            string dtStr_Mouth1 = DateTime.Now.ToString("yyyyMM") + "01";
            if (!JIDaDaoFlag && DateTime.Now.ToString("yyyyMMdd").Equals(dtStr_Mouth1) && DateTime.Now.Hour >= 0)
            {
                DataTable dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList_Query where authTypeCode=5");
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The flag is set only when rows exist, so with no such plates the query
                    // repeats every minute of the first day.
                    JIDaDaoFlag = true;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var plateId = dt.Rows[i]["plateId"].ToString();
                        var personId = dt.Rows[i]["personId"].ToString();
                        var plateNumber = dt.Rows[i]["plateNumber"].ToString();
                        // Takes the freeTime from the owner's newest charge record, ordered by
                        // createTime.
                        long freeTime = DBHelper.ExecuteLongValue("select Top 1 freeTime from Sys_Park_PlateCharge where personId=" + personId + " ORDER BY createTime desc");
                        int result = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=" + freeTime + " where id=" + plateId);
                        RunLog.Save(plateNumber + "|恢复免费时长：" + freeTime + "| 操作结果：" + (result > 0 ? "成功" : "失败"));
                    }
                }
            }
            else if (!DateTime.Now.ToString("yyyyMMdd").Equals(dtStr_Mouth1))
            {
                // Clearing the flag on any other day lets the first day of the next month run
                // again.
                JIDaDaoFlag = false;
            }
        }
        /// <summary>
        /// Static, so the once-per-month state is kept between executions of the job.
        /// </summary>
        static bool JIDaDaoFlag = false;

        /// <summary>
        /// Registers the job with a cron trigger that fires at second 0 of every minute, through
        /// QuartzBase.add under the MinutesQuart name.
        /// </summary>
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<MinutesQuart>().WithIdentity("MinutesQuartjob1", "MinutesQuartgroup1")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("MinutesQuarttrigger1", "MinutesQuartgroup1").WithCronSchedule("0 0/1 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.MinutesQuart));

        }
    }
}
