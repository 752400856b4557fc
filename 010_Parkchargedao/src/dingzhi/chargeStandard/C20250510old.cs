/*
 * Works out a daily parking fee from fixed amounts, chosen by weekday, holiday and the number of
 * calendar days crossed. GetMoney first returns 0 when the plate already paid that day on exit
 * records whose entry and exit control numbers match. It then splits by ioType: 1 charges at entry
 * by the entry weekday, and any other value charges at exit by days crossed and weekday. Holiday
 * checks go through HolidayDao, loaded on first use, for the entry keyed by the id of the standard
 * named 按天收费. CalculateDays counts the dates crossed.
 */
using System;
using Newtonsoft.Json.Linq;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.unit;
using Park_common.logs;
using Park_common.unit;
using System.Linq;

namespace Park_charge_dao.dingzhi.chargeStandard
{
    class C20250510old
    {
        /// <summary>
        /// Each rule that applies overwrites money instead of adding to it, so the order of the
        /// blocks below decides the final amount.
        /// </summary>
        private static decimal GetMoney(int ioType, string plateNumber, DateTime beginTime, DateTime endTime)
        {
            decimal money = 0;

            //检查节假日
            if (Park_charge_dao.plate.holiday.HolidayDao.holidayList == null)
            {
                Park_charge_dao.plate.holiday.HolidayDao.init();
            }
            decimal prePayMoneyAll = 0;
            // The prepaid lookup only runs when the visit starts and ends on the same date. For a
            // visit crossing midnight, prePayMoneyAll stays 0.
            if (beginTime.ToString("yyyy-MM-dd").Equals(endTime.ToString("yyyy-MM-dd")))
            {
                // Sums payments over the whole begin date, 00:00:00 to 23:59:59, counting only
                // records where the entry and exit control numbers are equal.
                prePayMoneyAll = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + EscapeSql(plateNumber) + "' and InParkControlNumber=OutParkControlNumber   and OutParkTime>='" + beginTime.ToString("yyyy-MM-dd") + " 00:00:00'  and OutParkTime<='" + beginTime.ToString("yyyy-MM-dd") + " 23:59:59'");
            }

            if (prePayMoneyAll > 0)
            {
                money = 0;
                Log.Debug(plateNumber + "|入口扫码缴费后，当天0点前都可以自由进出");
                return money;
            }
            else
            {

                // The id is used only as the key into holidayList, to find the holiday dates
                // attached to the day-based standard.
                int standard = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where cName='按天收费'");

                if (ioType == 1)
                {
                    // The switch covers all seven days, so money is always set here: 20 Monday to
                    // Thursday, 30 Friday to Sunday.
                    switch (beginTime.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                        case DayOfWeek.Tuesday:
                        case DayOfWeek.Wednesday:
                        case DayOfWeek.Thursday:
                            money = 20;
                            Log.Debug(plateNumber + "|周一到周四收费标准，进场入口缴费20元才抬杠进去");
                            break;
                        case DayOfWeek.Friday:
                        case DayOfWeek.Saturday:
                        case DayOfWeek.Sunday:
                            money = 30;
                            Log.Debug(plateNumber + "|周五到周日收费标准，进场入口缴费30元才抬杠进去");
                            break;
                    }

                    // A holiday on the entry date raises the entry fee to the weekend amount of
                    // 30, whatever the weekday.
                    if (Park_charge_dao.plate.holiday.HolidayDao.holidayList != null && Park_charge_dao.plate.holiday.HolidayDao.holidayList.ContainsKey(standard))
                    {

                        Park_charge_dao.plate.holiday.HoliDayInfo vo = (Park_charge_dao.plate.holiday.HoliDayInfo)SysUtil.CloneObject(Park_charge_dao.plate.holiday.HolidayDao.holidayList[standard]);
                        bool rs = Park_charge_dao.plate.holiday.HolidayDao.TimeDayExec(beginTime, vo.timeInfos);
                        if (rs)
                        {
                            money = 30;
                            Log.Debug(plateNumber + "|法定节假日也是按周五到周天的收费标准，进场入口缴费30元才抬杠进去");
                        }

                    }

                }
                else
                {
                    // Any ioType other than 1 is handled as an exit.
                    int chaKaDays = CalculateDays(beginTime, endTime);
                    Log.Debug(plateNumber + "|出场跨天数：" + chaKaDays + "天");
                    // Leaving on the entry date gives 0 days and costs nothing at exit.
                    if (chaKaDays < 1)
                    {
                        return 0;
                    }
                    // The exit weekday sets the first-day amount, 35 Monday to Thursday or 25
                    // Friday to Sunday, and each further day adds 55. Entering Monday and leaving
                    // Wednesday gives 2 days and 35 + 55 = 90.
                    switch (endTime.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                        case DayOfWeek.Tuesday:
                        case DayOfWeek.Wednesday:
                        case DayOfWeek.Thursday:
                            if (chaKaDays == 1)
                            {
                                money = 35;
                                Log.Debug(plateNumber + "|周一到周四收费标准，跨1天超过0点后第二天出去需要补交35元");
                            }
                            else if (chaKaDays > 1)
                            {
                                money = 35 + (chaKaDays - 1) * 55;
                                Log.Debug(plateNumber + "|周一到周四收费标准，跨2天超过0点后第三天出去按35+55元=90补交【之后每天加55元计算】");
                            }

                            break;
                        case DayOfWeek.Friday:
                        case DayOfWeek.Saturday:
                        case DayOfWeek.Sunday:
                            if (chaKaDays == 1)
                            {
                                money = 25;
                                Log.Debug(plateNumber + "|周五到周日收费标准，跨1天超过0点后第二天出去需要补交25元");
                            }
                            else if (chaKaDays > 1)
                            {
                                money = 25 + (chaKaDays - 1) * 55;
                                Log.Debug(plateNumber + "|周五到周日收费标准，跨2天超过0点后第三天出去按25+55元=80补交【之后每天加55元计算】");
                            }

                            break;
                    }

                    // An exit date that is a holiday switches to the 25 base, overwriting the
                    // weekday amount.
                    if (Park_charge_dao.plate.holiday.HolidayDao.holidayList != null && Park_charge_dao.plate.holiday.HolidayDao.holidayList.ContainsKey(standard))
                    {

                        Park_charge_dao.plate.holiday.HoliDayInfo vo = (Park_charge_dao.plate.holiday.HoliDayInfo)SysUtil.CloneObject(Park_charge_dao.plate.holiday.HolidayDao.holidayList[standard]);
                        bool rs = Park_charge_dao.plate.holiday.HolidayDao.TimeDayExec(endTime, vo.timeInfos);
                        if (rs)
                        {
                            if (chaKaDays == 1)
                            {
                                money = 25;
                                Log.Debug(plateNumber + "|法定节假日也是按周五到周天的收费标准，跨1天超过0点后第二天出去需要补交25元");
                            }
                            else if (chaKaDays > 1)
                            {
                                money = 25 + (chaKaDays - 1) * 55;
                                Log.Debug(plateNumber + "|法定节假日也是按周五到周天的收费标准，跨2天超过0点后第三天出去按25+55元=80补交【之后每天加55元计算】");
                            }
                        }

                    }

                    // Thursday to Friday keeps the 35 base even though the exit falls on a Friday:
                    // 1 day gives 35 instead of 25.
                    if (beginTime.DayOfWeek == DayOfWeek.Thursday && endTime.DayOfWeek == DayOfWeek.Friday)
                    {
                        if (chaKaDays == 1)
                        {
                            money = 35;
                        }
                        else if (chaKaDays > 1)
                        {
                            money = 35 + (chaKaDays - 1) * 55;
                        }

                        Log.Debug(plateNumber + "|周四跨周五是20+35补交");
                    }
                    // Sunday to Monday keeps the 25 base even though the exit falls on a Monday: 1
                    // day gives 25 instead of 35.
                    if (beginTime.DayOfWeek == DayOfWeek.Sunday && endTime.DayOfWeek == DayOfWeek.Monday)
                    {
                        if (chaKaDays == 1)
                        {
                            money = 25;
                        }
                        else if (chaKaDays > 1)
                        {
                            money = 25 + (chaKaDays - 1) * 55;
                        }

                        Log.Debug(plateNumber + "|周天跨周一是30 +25");
                    }

                    //看看beginTime是否为节假日
                    if (Park_charge_dao.plate.holiday.HolidayDao.holidayList != null && Park_charge_dao.plate.holiday.HolidayDao.holidayList.ContainsKey(standard))
                    {

                        Park_charge_dao.plate.holiday.HoliDayInfo vo = (Park_charge_dao.plate.holiday.HoliDayInfo)SysUtil.CloneObject(Park_charge_dao.plate.holiday.HolidayDao.holidayList[standard]);
                        bool rs = Park_charge_dao.plate.holiday.HolidayDao.TimeDayExec(beginTime, vo.timeInfos);
                        // A holiday entry with a Monday to Thursday exit uses the 25 base,
                        // overriding the rules above.
                        if (rs && (endTime.DayOfWeek == DayOfWeek.Monday || endTime.DayOfWeek == DayOfWeek.Tuesday || endTime.DayOfWeek == DayOfWeek.Wednesday || endTime.DayOfWeek == DayOfWeek.Thursday))
                        {
                            if (chaKaDays == 1)
                            {
                                money = 25;
                            }
                            else if (chaKaDays > 1)
                            {
                                money = 25 + (chaKaDays - 1) * 55;
                            }
                            Log.Debug(plateNumber + "|节假日跨【工作日周一到周四】也是30+25补交");
                        }
                        else
                        {
                            // Otherwise the exit date is tested as a holiday. With a Monday to
                            // Thursday entry the 30 base applies, so 3 days gives 30 + 2 × 55 =
                            // 140.
                            rs = Park_charge_dao.plate.holiday.HolidayDao.TimeDayExec(endTime, vo.timeInfos);
                            if (rs && (beginTime.DayOfWeek == DayOfWeek.Monday || beginTime.DayOfWeek == DayOfWeek.Tuesday || beginTime.DayOfWeek == DayOfWeek.Wednesday || beginTime.DayOfWeek == DayOfWeek.Thursday))
                            {
                                if (chaKaDays == 1)
                                {
                                    money = 30;
                                }
                                else if (chaKaDays > 1)
                                {
                                    money = 30 + (chaKaDays - 1) * 55;
                                }
                                Log.Debug(plateNumber + "|【工作日周一到周四】跨节假日25+30补交");
                            }
                        }

                    }


                }



                return money;


            }


        }
        /// <summary>
        /// Counts dates crossed, ignoring the time of day: 23:50 one day to 00:10 the next gives 1.
        /// A begin later than the end gives 0.
        /// </summary>
        private static int CalculateDays(DateTime beginTime, DateTime endTime)
        {
            if (beginTime > endTime) return 0;

            DateTime startDate = beginTime.Date;
            DateTime endDate = endTime.Date;
            // 计算时间差（天数）并取整
            int days = (endDate - startDate).Days;

            return days;
        }

        /// <summary>
        /// Doubles each single quote, the SQL form of a quote inside a quoted literal; null stays
        /// null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
