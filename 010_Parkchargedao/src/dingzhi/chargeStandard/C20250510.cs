/*
 * Computes a parking charge for one vehicle under a day-based standard. When ioType is 1 it is a
 * fixed entry fee set by weekday or holiday; otherwise it is a top-up on exit that grows with the
 * number of calendar days crossed. GetMoney first makes sure HolidayDao's shared holiday list is
 * loaded, then waives the fee when that day's exit records already show payment. It also looks up
 * the charge-standard id that keys into the holiday list. On exit, CalculateDays supplies the day
 * count, and a series of rules runs in a fixed order, each later match overwriting the amount set
 * by earlier ones.
 */
using Newtonsoft.Json.Linq;
using Park_charge_dao.plate.holiday;
using Park_common.logs;
using Park_common.unit;
using System;
namespace Park_charge_dao.dingzhi.chargeStandard
{
    class C20250510
    {

		/// <summary>
		/// Returns the amount due, treating ioType 1 as entry and every other value as exit.
		/// beginTime is the entry time and endTime the exit time, and only their calendar dates and
		/// weekdays are used, never the hour. The entry branch reads only beginTime.
		/// </summary>
		public static decimal GetMoney(int ioType, string plateNumber, DateTime beginTime, DateTime endTime)
		{
            decimal money = 0;
			// The shared holiday list is loaded when a call finds it null; the holiday checks
			// below still test for null in case it stays unset.
			if (HolidayDao.holidayList == null)
			{
				HolidayDao.init();
			}

			decimal prePayMoneyAll= new decimal(0);
            // The paid-today check runs only when entry and exit share a calendar date; for stays
            // across midnight prePayMoneyAll stays 0 and the normal rules apply.
            if (beginTime.ToString("yyyy-MM-dd").Equals(endTime.ToString("yyyy-MM-dd")))
            {
                string safePlateNumber = plateNumber == null ? null : plateNumber.Replace("'", "''");
                // Sums paid amounts for this plate from exit records whose in and out control
                // numbers match and whose exit time falls on beginTime's date, 00:00:00 to
                // 23:59:59. Single quotes in the plate were doubled just above so the value sits
                // inside the SQL string literal.
                prePayMoneyAll = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + safePlateNumber + "' and InParkControlNumber=OutParkControlNumber   and OutParkTime>='" + beginTime.ToString("yyyy-MM-dd") + " 00:00:00'  and OutParkTime<='" + beginTime.ToString("yyyy-MM-dd") + " 23:59:59'");
            }
            // Any positive paid total for that day makes this pass free, returning 0 before the
            // charge standard is looked up.
            if (prePayMoneyAll>0)
            {
                money = 0;
                Log.Debug(plateNumber + "|入口扫码缴费后，当天0点前都可以自由进出");
                return money;
            }

            // This id, selected by the standard's name, is the key into HolidayDao.holidayList for
            // every holiday check below.
            int standard = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where cName='按天收费'");


            if (ioType == 1)
			{
                // Entry fee by beginTime's weekday: 20 for Monday to Thursday, 30 for Friday to
                // Sunday; all seven days are listed.
                switch (beginTime.DayOfWeek)
				{
					case DayOfWeek.Monday:
					case DayOfWeek.Tuesday:
					case DayOfWeek.Wednesday:
					case DayOfWeek.Thursday:
						money = new decimal(20);
						Log.Debug(plateNumber + "|周一到周四收费标准，进场入口缴费20元才抬杠进去");
						break;
					case DayOfWeek.Friday:
					case DayOfWeek.Saturday:
					case DayOfWeek.Sunday:
						money = new decimal(30);
						Log.Debug(plateNumber + "|周五到周日收费标准，进场入口缴费30元才抬杠进去");
						break;

					default:
						break;
				}
                //节假日
                if (HolidayDao.holidayList != null && HolidayDao.holidayList.ContainsKey(standard))
                {
                    HoliDayInfo currentProjectHolidayInfo = (HoliDayInfo)SysUtil.CloneObject(HolidayDao.holidayList[standard]);
                    // A holiday on beginTime overrides the weekday result with 30, so entering on
                    // a Tuesday holiday costs 30 rather than 20.
                    if (HolidayDao.TimeDayExec(beginTime, currentProjectHolidayInfo.timeInfos))
                    {
                        money = 30;
                        Log.Debug(plateNumber + "|法定节假日也是按周五到周天的收费标准，进场入口缴费30元才抬杠进去");
                    }
                }


            }
            else
            {
				// countDay is a calendar-date difference: entering at 23:50 and leaving at 00:10
				// the next day gives 1, while a long stay within one date gives 0 and returns
				// free.
				int countDay = CalculateDays(beginTime, endTime);
				Log.Debug(plateNumber + "|出场跨天数：" + countDay + "天");
				if (countDay < 1)
				{

					return 0;
				}
                // Base top-up by exit weekday: 35 for Monday to Thursday, 25 for Friday to Sunday,
                // plus 55 for each day beyond the first. Since countDay is at least 1 here, one
                // inner branch always runs. Example: leaving on a Wednesday after 3 days gives 35
                // + 2 × 55 = 145.
                switch (endTime.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                    case DayOfWeek.Tuesday:
                    case DayOfWeek.Wednesday:
                    case DayOfWeek.Thursday:
                        if(countDay==1)
                        {
                            money = new decimal(35);
                            Log.Debug(plateNumber + "|周一到周四收费标准，跨1天超过0点后第二天出去需要补交35元");
						}
						else if(countDay>1)
						{
                            money = new decimal(35 + (countDay -1) * 55);
                            Log.Debug(plateNumber + "|周一到周四收费标准，跨2天超过0点后第三天出去按35+55元=90补交【之后每天加55元计算】");
                        }
                        break;
                    case DayOfWeek.Friday:
                    case DayOfWeek.Saturday:
                    case DayOfWeek.Sunday:
                        if (countDay == 1)
                        {
                            money = new decimal(25);
                            Log.Debug(plateNumber + "|周五到周日收费标准，跨1天超过0点后第二天出去需要补交25元");
                        }
                        else if (countDay > 1)
                        {
                            money = new decimal(25 + (countDay-1) * 55);
                            Log.Debug(plateNumber + "|周五到周日收费标准，跨2天超过0点后第三天出去按25+55元=80补交【之后每天加55元计算】");
                        }

                        break;

                    default:
                        break;
                }

                //节假日
                if (HolidayDao.holidayList != null && HolidayDao.holidayList.ContainsKey(standard))
                {
                    HoliDayInfo currentProjectHolidayInfo = (HoliDayInfo)SysUtil.CloneObject(HolidayDao.holidayList[standard]);
                    // An exit date that TimeDayExec matches against the standard's timeInfos
                    // replaces the weekday base with the 25-based amount, so countDay 2 gives 25 +
                    // 55 = 80.
                    if (HolidayDao.TimeDayExec(endTime, currentProjectHolidayInfo.timeInfos))
                    {
                        if (countDay == 1)
                        {
                            money = new decimal(25);
                            Log.Debug(plateNumber + "|法定节假日也是按周五到周天的收费标准，跨1天超过0点后第二天出去需要补交25元");
                        }
                        else if (countDay > 1)
                        {
                            money = new decimal(25 + (countDay - 1) * 55);
                            Log.Debug(plateNumber + "|法定节假日也是按周五到周天的收费标准，跨2天超过0点后第三天出去按25+55元=80补交【之后每天加55元计算】");
                        }
                    }
                }

                //跨周4，周5是补35
                if (beginTime.DayOfWeek == DayOfWeek.Thursday && endTime.DayOfWeek == DayOfWeek.Friday )
                {
                    // Thursday entry with Friday exit switches to the 35-based amount, although a
                    // Friday exit alone gave 25.
                    if (countDay == 1)
                    {
                        money = new decimal(35);
                    }
                    else if (countDay > 1)
                    {
                        money = new decimal(35 + (countDay - 1) * 55);
                      
                    }
                    Log.Debug(plateNumber + "|周四跨周五是20+35补交");
                }
                //跨周天，周一是补25
                if (beginTime.DayOfWeek == DayOfWeek.Sunday && endTime.DayOfWeek == DayOfWeek.Monday)
                {
                    // Sunday entry with Monday exit uses the 25-based amount instead of the 35 a
                    // Monday exit would give.
                    if (countDay == 1)
                    {
                        money = new decimal(25);
                    }
                    else if (countDay > 1)
                    {
                        money = new decimal(25 + ( countDay - 1) * 55);
                    }
                    Log.Debug(plateNumber + "|周天跨周一是30 +25");
                }


                //跨周4，节假日(周五以下进来）是补35

                if ((beginTime.DayOfWeek == DayOfWeek.Monday || beginTime.DayOfWeek == DayOfWeek.Tuesday || beginTime.DayOfWeek == DayOfWeek.Wednesday
                    || beginTime.DayOfWeek == DayOfWeek.Thursday) && (
                    endTime.DayOfWeek == DayOfWeek.Saturday || endTime.DayOfWeek == DayOfWeek.Sunday || endTime.DayOfWeek == DayOfWeek.Friday

                    ) )
                {
                    // A Monday–Thursday entry with a Friday–Sunday exit pays the 35-based amount.
                    // Pairs within the same group keep whatever was set earlier. Example: Thursday
                    // in, Saturday out, countDay 2; the Saturday base gave 80, and this sets 35 +
                    // 55 = 90.
                    if (countDay == 1)
                    {
                        money = new decimal(35);
                    }
                    else if (countDay > 1)
                    {
                        money = new decimal(35 + (countDay - 1) * 55);
                    }
                    Log.Debug(plateNumber + "|工作日进来跨节假日是35+55补交");
                }
                else if( 
                    (endTime.DayOfWeek == DayOfWeek.Monday || endTime.DayOfWeek == DayOfWeek.Tuesday || endTime.DayOfWeek == DayOfWeek.Wednesday
                    || endTime.DayOfWeek == DayOfWeek.Thursday) && (
                    beginTime.DayOfWeek == DayOfWeek.Saturday || beginTime.DayOfWeek == DayOfWeek.Sunday || beginTime.DayOfWeek == DayOfWeek.Friday

                    ))
                {
                    // The reverse pairing, a Friday–Sunday entry with a Monday–Thursday exit, pays
                    // the 25-based amount.
                    if (countDay == 1)
                    {
                        money = new decimal(25);
                    }
                    else if (countDay > 1)
                    {
                        money = new decimal(25 + (countDay - 1) * 55);
                    }
                    Log.Debug(plateNumber + "|节假日进来跨工作日是25+55补交");
                }


                //节假日
                if (HolidayDao.holidayList != null && HolidayDao.holidayList.ContainsKey(standard))
                {
                    HoliDayInfo currentProjectHolidayInfo = (HoliDayInfo)SysUtil.CloneObject(HolidayDao.holidayList[standard]);
                    // This final holiday pass runs last, so it wins over every rule above. A
                    // holiday or Friday entry with a Monday–Thursday exit gets the 25-based
                    // amount.
                    bool holidayOrFriday = HolidayDao.TimeDayExec(beginTime, currentProjectHolidayInfo.timeInfos) || beginTime.DayOfWeek == DayOfWeek.Friday;
                    if (
                           holidayOrFriday
                            &&
                             ( endTime.DayOfWeek == DayOfWeek.Monday || endTime.DayOfWeek == DayOfWeek.Tuesday || endTime.DayOfWeek == DayOfWeek.Wednesday
                             || endTime.DayOfWeek == DayOfWeek.Thursday)
                    )
                    {
                        if (countDay == 1)
                        {
                            money = new decimal(25);
                        }
                        else if (countDay > 1)
                        {
                            money = new decimal(25 + (countDay - 1) * 55);
                        }
                        Log.Debug(plateNumber + "|节假日进来跨工作日是25+55补交");
                    }
                    else {

                        // Reached only when the entry test fails; holidayOrFriday is reused for
                        // the exit date. A holiday or Friday exit after a Monday–Thursday entry
                        // then gets the 35-based amount.
                        holidayOrFriday = HolidayDao.TimeDayExec(endTime, currentProjectHolidayInfo.timeInfos) || endTime.DayOfWeek == DayOfWeek.Friday;
                        if (holidayOrFriday
                                &&
                              (beginTime.DayOfWeek == DayOfWeek.Monday || beginTime.DayOfWeek == DayOfWeek.Tuesday || beginTime.DayOfWeek == DayOfWeek.Wednesday
                             || beginTime.DayOfWeek == DayOfWeek.Thursday)
                        )
                        {
                            if (countDay == 1)
                            {
                                money = new decimal(35);
                            }
                            else if (countDay > 1)
                            {
                                money = new decimal(35 + (countDay - 1) * 55);
                            }
                            Log.Debug(plateNumber + "|工作日进来跨节假日是35+55补交");
                        } 
                    }
                }





            }
		// Entry returns the weekday or holiday fee; exit returns the amount from the last rule
		// that matched.
		return money;
		}

        /// <summary>
        /// 计算两天不同年月日的天数（如去年2021年9月20日，现在2021年9月21日，应该算1天）
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static int CalculateDays(DateTime  beginTime, DateTime endTime)
        {
            // An entry later than the exit gives 0, which GetMoney treats like a same-day stay and
            // charges nothing.
            if(beginTime> endTime)
                return 0;

            DateTime startDate = beginTime.Date;  // 去掉时间部分，只保留日期
            DateTime endDate = endTime.Date;      // 去掉时间部分，只保留日期

            // The difference between two midnights is a whole number of days, so 23:00 on one day
            // to 01:00 two days later gives 2.
            int daysDifference = (endDate - startDate).Days;  // 计算天数差

            return daysDifference;
        }


    }
}
