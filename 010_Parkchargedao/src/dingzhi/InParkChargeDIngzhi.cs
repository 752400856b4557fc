/*
 * Decides whether a vehicle is still to be charged in a configured day or night period. It builds
 * the period's start and end from the ParkConfig times, sums what the plate has paid on exit
 * records whose exit time falls in that period, and returns false when that sum is above zero. Day
 * settings are tried first, and night settings only when DateUtil.CheckTimeDiff rejects the day
 * pair. The night case checks two windows, so a period that started yesterday still counts after
 * midnight. Every other path, including an exception, returns true.
 */
using Newtonsoft.Json.Linq;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.unit;
using Park_common.logs;
using Park_common.unit;
using System;

namespace Park_charge_dao.dingzhi
{
    class InParkChargeDIngzhi
    { 
        /// <summary>
        /// Returns false only when a payment above zero is found for plateNumber in a window that
        /// contains the current time. The exit-record query is the only database access.
        /// </summary>
        public static bool GetResult(string plateNumber)
        {
            try
            {
                //免费时间段
                string endDateStr;
                string beginDateStr;
                // Both strings start as today's date and are later joined with a configured time
                // of day to form full timestamps.
                endDateStr = DateTime.Now.ToString("yyyy-MM-dd");
                beginDateStr = DateTime.Now.ToString("yyyy-MM-dd");
                DateTime beginDate;
                DateTime endDate;
                // DateUtil.CheckTimeDiff decides which settings apply. Once it accepts the day
                // pair, the night pair is never tried.
                if (DateUtil.CheckTimeDiff(DateTime.Now, ParkConfig.ParkServer_DingZhi_JieKou85_daybeginTime, ParkConfig.ParkServer_DingZhi_JieKou85_dayendTime))
                {

                    // If a parse fails, the out value is DateTime.MinValue. For beginDate that
                    // makes the lower bound always met; for endDate it makes the window check
                    // below fail.
                    DateTime.TryParse((beginDateStr + " " + ParkConfig.ParkServer_DingZhi_JieKou85_daybeginTime), out beginDate);
                    // The window ends dayCount days after today, so a count of 0 keeps it within
                    // today and 1 lets it run to the end time tomorrow. beginDateStr is reused to
                    // hold that end date.
                    beginDateStr = DateTime.Now.AddDays(ParkConfig.ParkServer_DingZhi_JieKou85_dayCount).ToString("yyyy-MM-dd");
                    DateTime.TryParse((beginDateStr + " " + ParkConfig.ParkServer_DingZhi_JieKou85_dayendTime), out endDate);
                    // Both bounds are inclusive here, while the query below includes the start and
                    // excludes the end.
                    if (DateTime.Now >= beginDate && DateTime.Now <= endDate)
                    {

                        // Sums nowPayMoney and prePayMoney over the exit records of this plate in
                        // the window. The plate passes through EscapeSql before it is placed in
                        // the quoted literal.
                        decimal moneyVal = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + EscapeSql(plateNumber) + "' and OutParkTime>='" + beginDate.ToString("yyyy-MM-dd HH:mm:ss") + "'  and OutParkTime<'" + endDate.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                        Log.Debug(plateNumber + "|白天段，时间段判断是否收过费，开始时间：" + beginDate.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endDate.ToString("yyyy-MM-dd HH:mm:ss"));
                        // Any amount above zero means the plate already paid in this period, so
                        // false tells the caller not to charge again.
                        if (moneyVal > 0)
                        {
                            Log.Debug(plateNumber + "|白天段，此时间段收过费，则不再收费|beginTime=" + beginDate.ToString("yyyy-MM-dd HH:mm:ss") + "|endTime=" + endDate.ToString("yyyy-MM-dd HH:mm:ss"));
                            return false;
                        }
                        else
                        {
                            Log.Debug(plateNumber + "|白天段，此时间段未收过费|beginTime=" + beginDate.ToString("yyyy-MM-dd HH:mm:ss") + "|endTime=" + endDate.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        Log.Debug(plateNumber + "|白天段，当前时间不在此时间段|beginTime=" + beginDate.ToString("yyyy-MM-dd HH:mm:ss") + "|endTime=" + endDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                }
                else if (DateUtil.CheckTimeDiff(DateTime.Now, ParkConfig.ParkServer_DingZhi_JieKou85_nightbeginTime, ParkConfig.ParkServer_DingZhi_JieKou85_nightendTime))
                {

                    endDateStr = DateTime.Now.ToString("yyyy-MM-dd");
                    beginDateStr = DateTime.Now.ToString("yyyy-MM-dd");
                    DateTime beginDate2;
                    DateTime endDate2;
                    // First night window: today at the night start to nightCount days later at the
                    // night end. With start 20:00, end 08:00 and count 1, at 22:00 it runs from
                    // today 20:00 to tomorrow 08:00.
                    DateTime.TryParse((beginDateStr + " " + ParkConfig.ParkServer_DingZhi_JieKou85_nightbeginTime), out beginDate2);
                    beginDateStr = DateTime.Now.AddDays(ParkConfig.ParkServer_DingZhi_JieKou85_nightCount).ToString("yyyy-MM-dd");
                    DateTime.TryParse((beginDateStr + " " + ParkConfig.ParkServer_DingZhi_JieKou85_nightendTime), out endDate2);
                    


                    if (DateTime.Now >= beginDate2 && DateTime.Now <= endDate2)
                    {
                        Log.Debug(plateNumber + "|夜间段，时间段判断是否收过费，开始时间：" + beginDate2.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endDate2.ToString("yyyy-MM-dd HH:mm:ss"));
                        decimal moneyVal = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + EscapeSql(plateNumber) + "' and OutParkTime>='" + beginDate2.ToString("yyyy-MM-dd HH:mm:ss") + "'  and OutParkTime<'" + endDate2.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                        // An unpaid result here does not return; control falls through to the
                        // second window check.
                        if (moneyVal > 0)
                        {
                            Log.Debug(plateNumber + "|夜间段，此时间段收过费，则不再收费|beginTime=" + beginDate2.ToString("yyyy-MM-dd HH:mm:ss") + "|endTime=" + endDate2.ToString("yyyy-MM-dd HH:mm:ss"));
                            return false;
                        }
                    }

                    // Second night window: yesterday at the night start to today at the night end.
                    // With the same settings at 02:00, the first window (today 20:00 to tomorrow
                    // 08:00) misses now, but this one (yesterday 20:00 to today 08:00) holds it.
                    beginDateStr = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
                    DateTime.TryParse((beginDateStr + " " + ParkConfig.ParkServer_DingZhi_JieKou85_nightbeginTime), out beginDate2);
                    endDateStr = DateTime.Now.ToString("yyyy-MM-dd");
                    DateTime.TryParse((endDateStr + " " + ParkConfig.ParkServer_DingZhi_JieKou85_nightendTime), out endDate2);

                    if (DateTime.Now >= beginDate2 && DateTime.Now <= endDate2)
                    {
                        Log.Debug(plateNumber + "|夜间段，时间段判断是否收过费，开始时间：" + beginDate2.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endDate2.ToString("yyyy-MM-dd HH:mm:ss"));
                        decimal moneyVal = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + EscapeSql(plateNumber) + "' and OutParkTime>='" + beginDate2.ToString("yyyy-MM-dd HH:mm:ss") + "'  and OutParkTime<'" + endDate2.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                        if (moneyVal > 0)
                        {
                            Log.Debug(plateNumber + "|夜间段，此时间段收过费，则不再收费|beginTime=" + beginDate2.ToString("yyyy-MM-dd HH:mm:ss") + "|endTime=" + endDate2.ToString("yyyy-MM-dd HH:mm:ss"));
                            return false;
                        }
                        else
                        {
                            Log.Debug(plateNumber + "|夜间段，此时间段未收过费|beginTime=" + beginDate2.ToString("yyyy-MM-dd HH:mm:ss") + "|endTime=" + endDate2.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else
                    {
                        Log.Debug(plateNumber + "|夜间段，当前时间不在此时间段|beginTime=" + beginDate2.ToString("yyyy-MM-dd HH:mm:ss") + "|endTime=" + endDate2.ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                }
                else
                {
                    // Outside both periods no payment history is read and the method returns true.
                    Log.Debug(plateNumber + "|当前时间不在2个时间段内");
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is only logged. The method then returns true, the same answer as
                // finding no payment.
                Log.Debug(plateNumber + "|时间段收费判断异常|" + ex.ToString());

            }
            return true;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    } 
}
