/*
 * Computes the parking fee for one stay from a charging-standard id, the entry and exit times and
 * the plate. ChargeByTime reads the standard's type and flags from the database and may move the
 * billing start forward after a recent paid exit. It then hands the stay to one of Charge1 to
 * Charge5, a zero fee or a script file, and finally lets CheckBymoreDay lower the fee against what
 * the plate already paid. The pricing methods share cumulative_freeTime for free minutes, and
 * Charge4 prices day and night windows through the recursive Charge4_DayType. Every pricing method
 * writes into the info object it is given.
 */
using Park_bill.entity;
using System;
using System.Collections.Generic;
using Park_common.logs;
using Park_common.unit;
using Park_bill.unit;
using Park_bill.myClass;

namespace Park_bill
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own. Values move between the methods
    /// through the loaded ChargeInfo objects, their chargeDayMoney part and the ChargeResult being
    /// built, so any change a pricing method makes to an info field is seen by the later steps for
    /// the same stay.
    /// </summary>
    public class BillDao
    {
        /// <summary>
        /// 时间计费（通用）
        /// </summary>
        /// <param name="chargeId">收费方案id</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="plateNumber">车牌</param>
        /// <param name="hasDiscounts">是否有优惠事件</param>
        /// <returns></returns>
        public static entity.ChargeResult ChargeByTime(int chargeId, DateTime beginTime, DateTime endTime, string plateNumber, bool hasDiscounts)
        {
            // The result starts as a failure with code 0. It stays that way when chargeType
            // matches no case or a standard row is missing, and those paths still get
            // chargeStandardId set at the end of the method.
            ChargeResult result = new ChargeResult();
            result.code = 0;
            result.message = "计费失败";
            // Id 0 means no charging standard. The stay is reported as a successful charge of zero
            // without any database query, and this return skips both the plate-based start shift
            // and the cap check.
            if (chargeId == 0)
            {
                result.code = 1;
                result.message = "计费成功";
                result.receiveMoney = 0;
                result.freeMoney = 0;
                result.prePayMoney = 0;
                result.nowPayMoney = 0;
                result.chargeStandardId = chargeId;
                return result;
            }
            try
            {
                // chargeType selects the pricing branch in the switch below. IsFreeDiscount
                // decides whether free minutes are also deducted from the charged time once a stay
                // runs past them; with 0, free minutes only decide whether the whole stay is free.
                // moreDayOpen switches the rolling cap in CheckBymoreDay on or off.
                int chargeType = DBHelper.ExecuteScalar("select chargeType from Sys_Park_ChargeStandard where id=" + chargeId);
                int IsFreeDiscount = DBHelper.ExecuteScalar("select IsFreeDiscount from Sys_Park_ChargeStandard where id=" + chargeId);
                int moreDayOpen = DBHelper.ExecuteScalar("select moreDayOpen from Sys_Park_ChargeStandard where id=" + chargeId);
                // With the global DiscountHasFreeTime set to 0, a stay that has discount events
                // loses the free-minute deduction here. In cases 1 to 5 the same condition later
                // writes 0 into the standard's chargeDayMoney, which makes cumulative_freeTime
                // grant no free minutes at all.
                if (Park_common.config.ParkConfig.DiscountHasFreeTime == 0 && hasDiscounts)
                {
                    IsFreeDiscount = 0;
                }
                //跨天后的免费起算时间
                if (!string.IsNullOrEmpty(plateNumber))
                {
                    // The start shift below runs only when a plate is given and the standard's
                    // detail row moreDay_Way0_DaysDo2 holds 1; any other value keeps the caller's
                    // beginTime untouched.
                    int olmtype = DBHelper.ExecuteScalar("select cValue from Sys_Park_ChargeStandard_Detail  where cName='moreDay_Way0_DaysDo2' and chargeStandardId=" + chargeId);
                    if (olmtype == 1)
                    {
                        // Picks this plate's newest exit record that actually collected money,
                        // with a positive receiveMoney and some paid amount, ordered by
                        // OutParkTime. An empty id skips the shift.
                        string lastid = DBHelper.ExecuteValue("select Top 1 id from Sys_Park_OutParkRecords  where plateNumber='" + SqlValue(plateNumber) + "' and receiveMoney>0 and (nowPayMoney>0 or prePayMoney>0) order by OutParkTime desc");
                        if (!string.IsNullOrEmpty(lastid))
                        {
                            string inTime1 = DBHelper.ExecuteValue("select InParkTime from Sys_Park_OutParkRecords where id=" + lastid);
                            string outTime1 = DBHelper.ExecuteValue("select OutParkTime from Sys_Park_OutParkRecords where id=" + lastid);
                            Log.Debug(plateNumber + "|上次的出场时间限额判断，最近记录id=" + lastid + "| 入场时间：" + inTime1 + "|出场时间：" + outTime1);
                            // moreDay_Hour gives how many hours after that paid exit the payment
                            // still covers. Example: a paid exit at 10:00 and a limitTime of 24
                            // make beginT 10:00 on the next day.
                            int limitTime = DBHelper.ExecuteScalar("select cValue from Sys_Park_ChargeStandard_Detail where  cName='moreDay_Hour' and chargeStandardId=" + chargeId);
                            DateTime outtime1 = DateTime.MinValue;
                            DateTime.TryParse(outTime1, out outtime1);
                            // A failed parse leaves outtime1 at DateTime.MinValue, and a limit of
                            // 0 or less turns the rule off; either way billing keeps the given
                            // beginTime.
                            if (outtime1 > DateTime.MinValue && limitTime > 0)
                            {
                                DateTime beginT = outtime1.AddHours(limitTime);
                                Log.Debug(plateNumber + "|上次的出场时间限额判断，限额有效时间：" + beginT.ToString("yyyy-MM-dd HH:mm:ss"));
                                // The current entry is read from the in-park table for this plate,
                                // not taken from the beginTime argument. A value that does not
                                // parse leaves intime1 at MinValue, so any real beginT then counts
                                // as later than the entry.
                                string inTime = DBHelper.ExecuteValue("select InParkTime from Sys_Park_InParkRecords where plateNumber='" + SqlValue(plateNumber) + "'");
                                DateTime intime1 = DateTime.MinValue;
                                DateTime.TryParse(inTime, out intime1);
                                // The covered window must end after the current entry. If it ended
                                // before now, billing starts at that end: with beginT at 10:00,
                                // entry at 08:00 and now 12:00, only time from 10:00 is charged.
                                // The comparison uses the local clock, not endTime.
                                if (beginT > intime1 && beginT <= DateTime.Now)
                                {
                                    beginTime = beginT;
                                    Log.Debug(plateNumber + "|上次的出场时间限额判断，开始计费时间改成这个：" + beginT.ToString("yyyy-MM-dd HH:mm:ss"));
                                }
                                else if (beginT > intime1 && beginT > DateTime.Now)
                                {
                                    // The covered window is still running at this moment, so the
                                    // stay is free. This return leaves before the switch, so no
                                    // pricing or cap runs, and chargeStandardId is set here
                                    // because the common assignment at the end is skipped.
                                    result.code = 1;
                                    result.message = "计费成功";
                                    result.receiveMoney = 0;
                                    result.freeMoney = 0;
                                    result.prePayMoney = 0;
                                    result.nowPayMoney = 0;
                                    result.chargeStandardId = chargeId;
                                    Log.Debug(plateNumber + "|上次的出场时间限额判断，限额时段内计费为0：" + beginT.ToString("yyyy-MM-dd HH:mm:ss"));
                                    return result;
                                }

                            }

                        }

                    }
                }
                // Each case overwrites result with what its pricing method returns. A chargeType
                // outside 1 to 7 keeps the failure result built at the top of the method.
                switch (chargeType)
                {
                    case 1:
                        // The standard's type 1 parameters; a null means no row and leaves a
                        // failure carrying the not-found message.
                        ChargeInfo1 chargeInfo1 = QueryChargeDB.queryChargeInfo1(chargeId);
                        if (chargeInfo1 == null)
                        {
                            result.message = "未找到收费标准";
                        }
                        else
                        {
                            // Writing the config's 0 into chargeDayMoney is what actually turns
                            // free minutes off, because cumulative_freeTime checks that field
                            // before anything else and then returns 0.
                            if (Park_common.config.ParkConfig.DiscountHasFreeTime == 0 && hasDiscounts)
                            {
                                chargeInfo1.chargeDayMoney.DiscountHasFreeTime = Park_common.config.ParkConfig.DiscountHasFreeTime;
                            }
                            // Charge1 receives the possibly shifted beginTime and the
                            // IsFreeDiscount value adjusted above.
                            result = Charge1(chargeId, beginTime, endTime, chargeInfo1, IsFreeDiscount, plateNumber);
                            // The cap runs after pricing so it works on the final amount;
                            // CheckBymoreDay can only lower receiveMoney, never raise it.
                            result = CheckBymoreDay(plateNumber, chargeId, moreDayOpen, chargeInfo1.chargeDayMoney, result);
                        }

                        break;
                    case 2:
                        // Type 2 follows the same load, free-time switch, price and cap sequence
                        // as type 1, with ladder pricing in Charge2.
                        ChargeInfo2 chargeInfo2 = QueryChargeDB.queryChargeInfo2(chargeId);
                        if (chargeInfo2 == null)
                        {
                            result.message = "未找到收费标准";
                        }
                        else
                        {
                            if (Park_common.config.ParkConfig.DiscountHasFreeTime == 0 && hasDiscounts)
                            {
                                chargeInfo2.chargeDayMoney.DiscountHasFreeTime = Park_common.config.ParkConfig.DiscountHasFreeTime;
                            }
                            result = Charge2(chargeId, beginTime, endTime, chargeInfo2, IsFreeDiscount, plateNumber);
                            result = CheckBymoreDay(plateNumber, chargeId, moreDayOpen, chargeInfo2.chargeDayMoney, result);
                        }
                        break;
                    case 3:
                        // Type 3 uses the same sequence with per-day pricing in Charge3.
                        ChargeInfo3 chargeInfo3 = QueryChargeDB.queryChargeInfo3(chargeId);
                        if (chargeInfo3 == null)
                        {
                            result.message = "未找到收费标准";
                        }
                        else
                        {
                            if (Park_common.config.ParkConfig.DiscountHasFreeTime == 0 && hasDiscounts)
                            {
                                chargeInfo3.chargeDayMoney.DiscountHasFreeTime = Park_common.config.ParkConfig.DiscountHasFreeTime;
                            }
                            result = Charge3(chargeId, beginTime, endTime, chargeInfo3, IsFreeDiscount, plateNumber);
                            result = CheckBymoreDay(plateNumber, chargeId, moreDayOpen, chargeInfo3.chargeDayMoney, result);
                        }
                        break;
                    case 4:
                        // Type 4 uses the same sequence with day and night window pricing in
                        // Charge4.
                        ChargeInfo4 chargeInfo4 = QueryChargeDB.queryChargeInfo4(chargeId);
                        if (chargeInfo4 == null)
                        {
                            result.message = "未找到收费标准";
                        }
                        else
                        {
                            if (Park_common.config.ParkConfig.DiscountHasFreeTime == 0 && hasDiscounts)
                            {
                                chargeInfo4.chargeDayMoney.DiscountHasFreeTime = Park_common.config.ParkConfig.DiscountHasFreeTime;
                            }
                            result = Charge4(chargeId, beginTime, endTime, chargeInfo4, IsFreeDiscount, plateNumber);
                            result = CheckBymoreDay(plateNumber, chargeId, moreDayOpen, chargeInfo4.chargeDayMoney, result);
                        }
                        break;
                    case 5:
                        // Type 5 uses the same sequence with the hourly price table in Charge5.
                        ChargeInfo5 chargeInfo5 = QueryChargeDB.queryChargeInfo5(chargeId);
                        if (chargeInfo5 == null)
                        {
                            result.message = "未找到收费标准";
                        }
                        else
                        {
                            if (Park_common.config.ParkConfig.DiscountHasFreeTime == 0 && hasDiscounts)
                            {
                                chargeInfo5.chargeDayMoney.DiscountHasFreeTime = Park_common.config.ParkConfig.DiscountHasFreeTime;
                            }
                            result = Charge5(chargeId, beginTime, endTime, chargeInfo5, IsFreeDiscount, plateNumber);
                            result = CheckBymoreDay(plateNumber, chargeId, moreDayOpen, chargeInfo5.chargeDayMoney, result);
                        }
                        break;
                    // Type 6 is a free standard: success with every amount zero and no cap check.
                    case 6:
                        result.code = 1;
                        result.message = "计费成功";
                        result.receiveMoney = 0;
                        result.freeMoney = 0;
                        result.prePayMoney = 0;
                        result.nowPayMoney = 0;
                        break;
                    case 7:
                        // Type 7 reads a script path from the standard row. An empty path or a
                        // file that does not exist on this machine gives a failure whose message
                        // ends with the path, so the log shows which file was looked for.
                        string filePath = DBHelper.ExecuteValue("select fileUrl from Sys_Park_ChargeStandard where id=" + chargeId);
                        if (string.IsNullOrEmpty(filePath) || !System.IO.File.Exists(filePath))
                        {
                            result.message = "计费脚本未找到：" + filePath;
                        }
                        else
                        {
                            // The script result replaces result entirely. The cap then needs the
                            // day-money settings loaded on their own with GetChargeDayMoneyInfo,
                            // because no ChargeInfo object exists for this type; the config switch
                            // for free time is not applied in this case.
                            result = ReceivePayClassFile.PayBill(filePath, beginTime, endTime);
                            result = CheckBymoreDay(plateNumber, chargeId, moreDayOpen, QueryChargeDB.GetChargeDayMoneyInfo(chargeId), result);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the queries, the pricing or the script is logged and turned
                // into a failure with all amounts zero, so the stay is never reported as a
                // successful free charge after an error.
                Log.Error("收费标准计算异常：" + ex.Message);
                result.code = 0;
                result.message = "计费失败";
                result.receiveMoney = 0;
                result.freeMoney = 0;
                result.prePayMoney = 0;
                result.nowPayMoney = 0;
            }
            // Set for every path that reaches here, overwriting whatever the pricing method or
            // script left in the field.
            result.chargeStandardId = chargeId;
            return result;
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlValue(string value)
        {
            // Doubles each single quote so the value stays inside the quoted SQL literal it is
            // pasted into; for example A'B becomes A''B. null is returned as null, which
            // concatenates as an empty string.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 按日限额
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <param name="chargeId"></param>
        /// <param name="moreDayOpen"></param>
        /// <param name="chargeDay"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private static ChargeResult CheckBymoreDay(string plateNumber, int chargeId, int moreDayOpen, ChargeDayMoney chargeDay, ChargeResult result)
        {
            // A moreDay_Hour of 0 or less becomes 24 and is written back into the chargeDay
            // object. The stepping loop for way 0 below adds this value each pass, so it depends
            // on a positive value to end.
            if (!(chargeDay.moreDay_Hour > 0))
            {
                chargeDay.moreDay_Hour = 24;
            }
            // The cap is applied only to a successful charge with a positive amount, with
            // moreDayOpen set to 1 and a plate given; otherwise result passes through unchanged.
            if (result.code == 1 && result.receiveMoney > 0 && moreDayOpen == 1 && !string.IsNullOrEmpty(plateNumber))
            {
                decimal yipaijine = 0;
                // Negative hours so that DATEADD on the database clock (GETDATE) looks back
                // moreDay_Hour hours. Example: 24 gives -24, a window covering the last day.
                int subHour = chargeDay.moreDay_Hour * -1;
                if (chargeDay.moreDay_Way == 0)
                {
                    // Way 0 sums what this plate paid, nowPayMoney plus prePayMoney, on stays
                    // whose entry lies within the window.
                    yipaijine = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + SqlValue(plateNumber) + "' and InParkTime>=DATEADD(hh," + subHour + ",GETDATE())");
                    //第一次出场的时间，往后24小时内，赠送下一次出场的免费时间
                    if (yipaijine <= 0 && chargeDay.moreDay_Way0_DaysDo == 1)
                    {
                        // Nothing was paid in the window and the second-exit rule is on, so the
                        // newest paid exit is checked to see whether its covered period still
                        // reaches the present.
                        string lastid = DBHelper.ExecuteValue("select Top 1 id from Sys_Park_OutParkRecords  where plateNumber='" + SqlValue(plateNumber) + "' and receiveMoney>0 and (nowPayMoney>0 or prePayMoney>0)  order by OutParkTime desc");

                        string inTime = DBHelper.ExecuteValue("select InParkTime from Sys_Park_OutParkRecords where id=" + lastid);
                        string outTime = DBHelper.ExecuteValue("select OutParkTime from Sys_Park_OutParkRecords where id=" + lastid);
                        Log.Debug(plateNumber + "|跨天后2次出场限额判断，最近记录id=" + lastid + "| 入场时间：" + inTime + "|出场时间：" + outTime);
                        DateTime intime = DateTime.MinValue;
                        DateTime.TryParse(inTime, out intime);
                        DateTime outtime = DateTime.MinValue;
                        DateTime.TryParse(outTime, out outtime);
                        if (intime > DateTime.MinValue && outtime > DateTime.MinValue)
                        {
                            // Steps from the old entry in moreDay_Hour blocks until passing the
                            // old exit. Example: entry 08:00, exit 20:00 and 24-hour blocks give
                            // 08:00 on the next day.
                            DateTime timetmp = intime;
                            while (timetmp <= outtime)
                            {
                                timetmp = timetmp.AddHours(chargeDay.moreDay_Hour);
                            }
                            Log.Debug(plateNumber + "|跨天后2次出场限额判断，新入场时间：" + timetmp.ToString("yyyy-MM-dd HH:mm:ss"));
                            // After the loop timetmp is always past outtime, so the deciding test
                            // is whether that block end is now or later. Then the whole amount
                            // paid on that record counts as already paid for the cap.
                            if (timetmp > outtime && timetmp >= DateTime.Now)
                            {
                                yipaijine = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords where id=" + lastid);
                                Log.Debug(plateNumber + "|跨天后2次出场限额判断，此出场记录可以作为限额：" + yipaijine);
                            }
                        }
                    }

                }
                else if (chargeDay.moreDay_Way == 1)
                {
                    // Way 1 is the same rolling window as way 0 but keyed on exit time, with no
                    // second-exit rule.
                    yipaijine = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + SqlValue(plateNumber) + "' and OutParkTime>=DATEADD(hh," + subHour + ",GETDATE())");
                }
                else if (chargeDay.moreDay_Way == 2 && chargeDay.moreDay_Way0_DaysDo2 == 0)
                {
                    // Way 2 sums payments on exits since midnight today by the local clock, a
                    // calendar-day cap; it applies only while moreDay_Way0_DaysDo2 is 0.
                    yipaijine = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + SqlValue(plateNumber) + "' and OutParkTime>='" + DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00'");
                }
                else if (chargeDay.moreDay_Way == 3)
                {
                    // Way 3 ties the cap to the calendar day of the current in-park entry. A value
                    // that does not parse leaves DateTime.MinValue, and the query then covers the
                    // date of that value.
                    string inTime1 = DBHelper.ExecuteValue("select InParkTime from Sys_Park_InParkRecords where plateNumber='" + SqlValue(plateNumber) + "'");
                    DateTime.TryParse(inTime1, out DateTime intime1);
                    yipaijine = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + SqlValue(plateNumber) + "' and OutParkTime BETWEEN '" + intime1.ToString("yyyy-MM-dd") + " 00:00:00' and '" + intime1.ToString("yyyy-MM-dd") + " 23:59:59'");
                }
                // Lowers the fee so paid plus charged does not pass moreDay_MaxMoney. Example: cap
                // 30, paid 20 and computed 15 give 10; paid 35 gives 0. Nothing paid, or a cap of
                // 0 or less, leaves the fee as computed.
                if (yipaijine > 0 && chargeDay.moreDay_MaxMoney > 0)
                {
                    if (yipaijine >= chargeDay.moreDay_MaxMoney)
                    {
                        result.receiveMoney = 0;
                    }
                    else
                    {
                        decimal y = chargeDay.moreDay_MaxMoney - yipaijine;
                        if (y < 0)
                        {
                            y = 0;
                        }
                        if (result.receiveMoney > y)
                        {
                            result.receiveMoney = y;
                        }
                    }
                    Log.Debug(plateNumber + "|限额判断，已缴费：" + yipaijine + "元，应收金额：" + result.receiveMoney);
                }

            }
            return result;
        }

        /// <summary>
        /// 限额免费
        /// </summary>
        /// <param name="chargeDay"></param>
        /// <param name="freeTime">要计算的免费时间</param>
        /// <param name="plateNumber">车牌号</param>
        /// <returns></returns>
        private static int cumulative_freeTime(ChargeDayMoney chargeDay, int freeTime, string plateNumber)
        {
            // With DiscountHasFreeTime at 0 the result is 0 minutes whatever freeTime was passed
            // in, which makes every caller treat the stay as having no free time.
            if (chargeDay.DiscountHasFreeTime == 0)
            {
                return 0;
            }
            // Only a period type above 0 and a positive allowance trigger the history lookup.
            // Types 1 to 4 pick the period: the last 24 hours, today since midnight, this week
            // since Monday, this month since the 1st. Other types build no condition and the
            // allowance comes back unchanged.
            if (chargeDay.freeTimeType > 0 && freeTime > 0)
            {
                string condition = "";
                switch (chargeDay.freeTimeType)
                {
                    case 1:
                        condition = " and OutParkTime>='" + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        break;
                    case 2:
                        condition = " and OutParkTime>='" + DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00'";
                        break;
                    case 3:
                        DateTime todWeekDay = DateTime.Now;
                        // On Sunday, DayOfWeek is 0, so Monday is taken 6 days back. On other days
                        // it is today minus DayOfWeek plus 1.
                        var fiDay = -1 * (int)todWeekDay.Date.DayOfWeek;
                        // Example: on a Wednesday DayOfWeek is 3, fiDay is -3 and AddDays(-2)
                        // gives Monday. The hour of day is kept, but only the date is printed into
                        // the query.
                        DateTime monday = todWeekDay.AddDays(fiDay + 1);
                        if (fiDay == 0)
                        {
                            monday = todWeekDay.AddDays(-6);
                        }
                        condition = " and OutParkTime>='" + monday.ToString("yyyy-MM-dd") + " 00:00:00'";
                        break;
                    case 4:
                        condition = " and OutParkTime>='" + DateTime.Now.ToString("yyyy-MM") + "-01 00:00:00'";
                        break;
                }
                if (!string.IsNullOrEmpty(condition) && !string.IsNullOrEmpty(plateNumber))
                {
                    // Total free minutes already recorded on this plate's exits in the period.
                    int m_freeParkTime = DBHelper.ExecuteScalar("select sum(freeParkTime) from Sys_Park_OutParkRecords where plateNumber='" + SqlValue(plateNumber) + "' and freeParkTime is not null " + condition);
                    // freeTimeOnlyOne is a count limit: once that many exits in the period already
                    // had free time, this stay gets none. Example: a limit of 2 with 2 earlier
                    // free exits gives 0.
                    if (chargeDay.freeTimeOnlyOne > 0)
                    {
                        int cont = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords where plateNumber='" + SqlValue(plateNumber) + "' and freeParkTime is not null and freeParkTime>0 " + condition);
                        if (cont >= chargeDay.freeTimeOnlyOne)
                        {
                            Log.Debug(plateNumber + "|之前的累计免费次数，此次已不能再免费：" + cont);
                            freeTime = 0;
                        }
                    }
                    // With freeTimeNoAdd at 0 the allowance is shared across the period, so
                    // minutes already used are taken off. Example: allowance 60 with 45 used
                    // leaves 15; with 70 used it clamps to 0. A non-zero freeTimeNoAdd gives the
                    // full allowance every time, subject only to the count limit.
                    if (freeTime > 0 && m_freeParkTime > 0 && chargeDay.freeTimeNoAdd == 0)
                    {
                        Log.Debug(plateNumber + "|之前的累计免费时长：" + m_freeParkTime);
                        freeTime = freeTime - m_freeParkTime;
                        if (freeTime < 0)
                        {
                            freeTime = 0;
                        }
                    }
                }

            }
            Log.Debug(plateNumber + "|本次累计免费时长：" + freeTime);
            return freeTime;
        }
        /// <summary>
        /// 计费方式1
        /// </summary>
        /// <param name="chargeId"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="info"></param>
        /// <param name="IsFreeDiscount"></param>
        /// <param name="plateNumber"></param>
        /// <returns></returns>
        private static ChargeResult Charge1(int chargeId, DateTime beginTime, DateTime endTime, ChargeInfo1 info, int IsFreeDiscount, string plateNumber)
        {
            // Starts as a success with zero amounts, so the early returns for stays within free
            // time report a zero fee.
            ChargeResult result = new ChargeResult();
            result.code = 1;
            result.message = "计费成功";
            result.receiveMoney = 0;
            result.freeMoney = 0;
            result.prePayMoney = 0;
            result.nowPayMoney = 0;
            // The third tier, basic_time3 units at basic_money3 after basic_time2_parkHour
            // minutes, is used only when both are positive. Otherwise parkHour is set to 0 so
            // every later unit uses basic_time2 and basic_money2.
            if (info.basic_time2_parkHour > 0 && (info.basic_time3 <= 0 || info.basic_money3 <= 0))
            {
                info.basic_time2_parkHour = 0;
            }
            // Unit lengths of 0 or less default to 60 minutes, and the a3 phase to 60 minutes with
            // 30-minute units. Every pricing loop below subtracts these values until the minutes
            // run out, so a zero length would stop it from advancing.
            if (!(info.basic_time1 > 0))
            {
                info.basic_time1 = 60;
            }

            if (!(info.basic_time2 > 0))
            {
                info.basic_time2 = 60;
            }
            if (!(info.basic_time3 > 0))
            {
                info.basic_time3 = 60;
            }
            if (!(info.basic_a3_hour > 0))
            {
                info.basic_a3_hour = 60;
            }
            if (!(info.basic_a3_time1 > 0))
            {
                info.basic_a3_time1 = 30;
            }
            if (!(info.basic_a3_time2 > 0))
            {
                info.basic_a3_time2 = 30;
            }
            // Charged minutes are rounded up, so a stay of 61.2 minutes counts as 62.
            TimeSpan ts = endTime - beginTime;
            int m_minutes = (int)ts.TotalMinutes;
            if (ts.TotalMinutes - m_minutes > 0)
            {
                m_minutes = m_minutes + 1;
            }
            int m_day = ts.Days;
            // Keeps the configured single-day free time, because basic_freetime is overwritten
            // below and the recorded free minutes are capped by this original amount.
            int m_freeParkTime = info.basic_freetime;
            int m_freeParkTime_residue = 0;
            if (info.basic_freetime_everyday == 1)//每日内算免费时间
            {
                // In the per-day mode the charged minutes are truncated instead of rounded up, so
                // 61.2 minutes count as 61.
                m_minutes = (int)ts.TotalMinutes;
                DateTime d1 = new DateTime(Convert.ToInt32(beginTime.Year), Convert.ToInt32(beginTime.Month), Convert.ToInt32(beginTime.Day));
                DateTime d2 = new DateTime(Convert.ToInt32(endTime.Year), Convert.ToInt32(endTime.Month), Convert.ToInt32(endTime.Day));
                // Number of calendar-date changes between entry and exit; 0 means both fall on the
                // same date.
                int dayresidue = new TimeSpan(d2.Ticks - d1.Ticks).Days;
                if (dayresidue > 0)
                {
                    bool is_freetime1 = true;
                    int i1 = 0;
                    int m_freeParkTime_everyday = 0;
                    // Walks the midnights after entry: each one before exit adds one day's
                    // allowance, and the first one at or after exit adds the last day's allowance
                    // and stops. Example: entry 22:00, exit 03:00 next day, 30 free minutes: two
                    // allowances make 60, and the 180 minutes on the last day give a residue of
                    // 30.
                    while (is_freetime1)
                    {
                        i1 = i1 + 1;
                        int m_freeParkTime_everyday1 = 0;
                        DateTime.TryParse(beginTime.AddDays(i1).ToString("yyyy-MM-dd") + " 00:00:00", out DateTime begintime1);
                        if (endTime > begintime1)
                        {
                            m_freeParkTime_everyday = m_freeParkTime_everyday + info.basic_freetime;
                        }
                        else
                        {
                            is_freetime1 = false;
                            m_freeParkTime_everyday = m_freeParkTime_everyday + info.basic_freetime;
                            // Minutes spent on the exit date, from its midnight to the exit; at
                            // most one allowance of them is recorded as used.
                            m_freeParkTime_everyday1 = (int)(endTime - begintime1.AddDays(-1)).TotalMinutes;
                            if (m_freeParkTime_everyday1 > info.basic_freetime)
                            {
                                m_freeParkTime_residue = m_freeParkTime_residue + info.basic_freetime;
                            }
                            else
                            {
                                m_freeParkTime_residue = m_freeParkTime_residue + m_freeParkTime_everyday1;
                            }
                        }
                    }
                    info.basic_freetime = m_freeParkTime_everyday;
                    // A stay that exceeds the summed allowance by 2 minutes or less is given 2
                    // extra minutes so it still counts as free. Example: allowance 60 and 61
                    // minutes give 62 before the period trim, and the stay is free.
                    if (m_minutes > 0 && m_minutes >= info.basic_freetime && m_minutes - info.basic_freetime <= 2)
                    {
                        info.basic_freetime = info.basic_freetime + 2;
                    }
                    Log.Debug(plateNumber + "|跨天应该有的免费时长：" + info.basic_freetime);
                    // The summed allowance is then cut by what this plate already used in the
                    // configured period.
                    info.basic_freetime = cumulative_freeTime(info.chargeDayMoney, info.basic_freetime, plateNumber);
                    Log.Debug(plateNumber + "|本次计算应该有的免费时长：" + info.basic_freetime);
                    // The free time recorded on the result is the last-day residue capped by the
                    // single-day allowance, not the summed allowance.
                    result.freeParkTime = m_freeParkTime_residue;
                    if (result.freeParkTime > m_freeParkTime)
                    {
                        result.freeParkTime = m_freeParkTime;
                    }
                    Log.Debug(plateNumber + "|本次使用记录的免费时长：" + result.freeParkTime);
                }
                else
                {
                    // Entry and exit on the same date: the allowance is handled as in the default
                    // mode.
                    info.basic_freetime = cumulative_freeTime(info.chargeDayMoney, info.basic_freetime, plateNumber);
                    Log.Debug(plateNumber + "|本次计算应该有的免费时长：" + info.basic_freetime);

                    // The recorded free time is the allowance, but never more than the stay
                    // itself.
                    result.freeParkTime = info.basic_freetime;
                    if (m_minutes < result.freeParkTime)
                    {
                        result.freeParkTime = m_minutes;
                    }
                    Log.Debug(plateNumber + "|本次使用记录的免费时长：" + result.freeParkTime);
                }

            }
            else
            {
                info.basic_freetime = cumulative_freeTime(info.chargeDayMoney, info.basic_freetime, plateNumber);
                Log.Debug(plateNumber + "|本次计算应该有的免费时长：" + info.basic_freetime);

                result.freeParkTime = info.basic_freetime;
                if (m_minutes < result.freeParkTime)
                {
                    result.freeParkTime = m_minutes;
                }
                Log.Debug(plateNumber + "|本次使用记录的免费时长：" + result.freeParkTime);
            }
            //存在免费时间并小于免费时长
            if (info.basic_freetime > 0 && m_minutes <= info.basic_freetime)
            {
                // A stay no longer than the allowance is free; an allowance of 0 never takes this
                // path.
                result.code = 1;
                result.message = "未超过免费时间";
                return result;
            }
            //免费时段可用
            if (IsFreeDiscount == 1 && info.basic_freetime > 0)
            {
                // With IsFreeDiscount 1 the free minutes are also taken off a longer stay by
                // moving the start forward. Example: 15 free minutes and a 100-minute stay charge
                // 85 minutes; with 0 all 100 are charged.
                beginTime = beginTime.AddMinutes(info.basic_freetime);
                if (endTime > beginTime)
                {
                    ts = endTime - beginTime;
                    m_minutes = (int)ts.TotalMinutes;
                    if (ts.TotalMinutes - m_minutes > 0)
                    {
                        m_minutes = m_minutes + 1;
                    }
                    m_day = ts.Days;
                }
                else
                {
                    result.code = 1;
                    result.message = "未超过免费时间";
                    return result;
                }

            }
            // basic_Significant_GT255 is the ceiling for one day: limit_money1 or limit_money2
            // under a limit type, otherwise the price of a full 1440-minute day worked out below.
            // It also caps the leftover minutes priced after whole days.
            decimal basic_Significant_GT255 = 0;
            // Keeps the charged minutes before whole days are removed, for the over0ToFirstCharge
            // repricing.
            int minutes_residue = m_minutes;
            int day_residue = ts.Days;
            bool canall_limit_1 = false;
            decimal limit_month_money_residue = 0;
            if (info.limit_type == 1)
            {
                // With a 24-hour limit the whole days are charged here and their minutes removed;
                // the leftover minutes are priced by the unit rules further down.
                if (info.limit_time1 > 0)
                {
                    if (info.limit_time1 == 24)
                    {
                        basic_Significant_GT255 = info.limit_money1;
                        if (day_residue > 0)
                        {
                            // Each full 30 days costs limit_month. Example: 65 days with
                            // limit_month 300 give 2 blocks, 600, and 5 days left.
                            if (info.limit_month > 0 && day_residue >= 30)
                            {
                                int day_30 = day_residue / 30;
                                result.receiveMoney = result.receiveMoney + info.limit_month * day_30;
                                limit_month_money_residue = info.limit_month * day_30;
                                m_minutes = m_minutes - 30 * day_30 * 1440;
                                day_residue = day_residue - day_30 * 30;
                                canall_limit_1 = true;
                            }

                            if (day_residue > 0)
                            {
                                // The first leftover day costs the daily ceiling and every further
                                // day limit_twoday; once month blocks were charged, all leftover
                                // days use limit_twoday. Example: ceiling 20, limit_twoday 15 and
                                // 3 days give 20 + 30 = 50.
                                if (info.limit_twoday > 0)
                                {
                                    if (canall_limit_1)
                                    {
                                        result.receiveMoney = result.receiveMoney + info.limit_twoday * day_residue;
                                        m_minutes = m_minutes - day_residue * 1440;
                                    }
                                    else
                                    {
                                        result.receiveMoney = result.receiveMoney + basic_Significant_GT255 * 1;
                                        m_minutes = m_minutes - 1440;
                                        day_residue = day_residue - 1;
                                        if (day_residue > 0)
                                        {
                                            result.receiveMoney = result.receiveMoney + info.limit_twoday * day_residue;
                                            m_minutes = m_minutes - day_residue * 1440;
                                        }

                                    }

                                }
                                else
                                {
                                    // Without limit_twoday every leftover day costs the daily
                                    // ceiling.
                                    result.receiveMoney = result.receiveMoney + basic_Significant_GT255 * day_residue;
                                    m_minutes = m_minutes - day_residue * 1440;
                                }
                                // The leftover days together never cost more than one limit_month
                                // on top of the month blocks. Example: 20 days at 20 make 400 and
                                // with limit_month 300 become 300.
                                if (info.limit_month > 0 && result.receiveMoney - limit_month_money_residue > info.limit_month)
                                {
                                    result.receiveMoney = info.limit_month + limit_month_money_residue;
                                }

                            }

                        }


                    }
                    else
                    {
                        // A limit other than 24 hours charges limit_money1 per full
                        // limit_time1-hour block and leaves the rest for unit pricing. Example:
                        // 12-hour blocks at 10 and 1500 minutes give 2 blocks, 20, with 60 minutes
                        // left.
                        basic_Significant_GT255 = info.limit_money1;
                        if (m_minutes >= info.limit_time1 * 60)
                        {
                            result.receiveMoney = result.receiveMoney + basic_Significant_GT255 * (m_minutes / (info.limit_time1 * 60));
                            m_minutes = m_minutes - ((m_minutes / (info.limit_time1 * 60)) * (info.limit_time1 * 60));
                        }
                    }
                }
            }
            else if (info.limit_type == 2 || info.limit_type == 3)//兼容旧版
            {
                // Types 2 and 3 price whole days as the 24-hour case above, with limit_money2 as
                // the daily ceiling.
                basic_Significant_GT255 = info.limit_money2;
                if (day_residue > 0)
                {
                    if (info.limit_month > 0 && day_residue >= 30)
                    {
                        int day_30 = day_residue / 30;
                        result.receiveMoney = result.receiveMoney + info.limit_month * day_30;

                        m_minutes = m_minutes - 30 * day_30 * 1440;
                        day_residue = day_residue - day_30 * 30;
                        limit_month_money_residue = info.limit_month * day_30;
                        canall_limit_1 = true;
                    }

                    if (day_residue > 0)
                    {

                        if (info.limit_twoday > 0)
                        {
                            if (canall_limit_1)
                            {
                                result.receiveMoney = result.receiveMoney + info.limit_twoday * day_residue;
                                m_minutes = m_minutes - day_residue * 1440;
                            }
                            else
                            {
                                result.receiveMoney = result.receiveMoney + basic_Significant_GT255 * 1;
                                m_minutes = m_minutes - 1440;
                                day_residue = day_residue - 1;
                                if (day_residue > 0)
                                {
                                    result.receiveMoney = result.receiveMoney + info.limit_twoday * day_residue;
                                    m_minutes = m_minutes - day_residue * 1440;
                                }

                            }

                        }
                        else
                        {
                            result.receiveMoney = result.receiveMoney + basic_Significant_GT255 * day_residue;
                            m_minutes = m_minutes - day_residue * 1440;
                        }
                        if (info.limit_month > 0 && result.receiveMoney - limit_month_money_residue > info.limit_month)
                        {
                            result.receiveMoney = info.limit_month + limit_month_money_residue;
                        }

                    }

                }


            }
            else
            {
                //低于一天的
                int lastDayTime = 1440;
                // With no limit type the daily ceiling is the price of a full 1440-minute day
                // under the unit rules. Example in mode 0: a first 60 minutes at 5 and 60-minute
                // units at 3 give 5 + 23 × 3 = 74.
                if (info.basicMode == 0)
                {
                    lastDayTime = lastDayTime - info.basic_time1;
                    if (lastDayTime < 0)
                    {
                        lastDayTime = 0;
                    }
                    basic_Significant_GT255 = basic_Significant_GT255 + info.basic_money1;
                    // m_time3 counts the minutes already priced; once it reaches
                    // basic_time2_parkHour the units switch to basic_time3 and basic_money3.
                    int m_time3 = info.basic_time1;
                    while (lastDayTime > 0)
                    {
                        if (info.basic_time2_parkHour > 0)
                        {
                            if (m_time3 < info.basic_time2_parkHour)
                            {
                                if (lastDayTime > info.basic_time2)
                                {
                                    m_time3 = m_time3 + info.basic_time2;
                                }
                                else
                                {
                                    m_time3 = m_time3 + lastDayTime;
                                }
                                lastDayTime = lastDayTime - info.basic_time2;
                                if (lastDayTime < 0)
                                {
                                    lastDayTime = 0;
                                }
                                basic_Significant_GT255 = basic_Significant_GT255 + info.basic_money2;
                            }
                            else
                            {
                                lastDayTime = lastDayTime - info.basic_time3;
                                if (lastDayTime < 0)
                                {
                                    lastDayTime = 0;
                                }
                                basic_Significant_GT255 = basic_Significant_GT255 + info.basic_money3;
                            }
                        }
                        else
                        {
                            lastDayTime = lastDayTime - info.basic_time2;
                            if (lastDayTime < 0)
                            {
                                lastDayTime = 0;
                            }
                            basic_Significant_GT255 = basic_Significant_GT255 + info.basic_money2;
                        }

                    }

                }
                else
                {
                    // Mode other than 0: basic_a3_time1 units at basic_a3_money1 until
                    // basic_a3_hour minutes are covered, then basic_a3_time2 units at
                    // basic_a3_money2, with a partial unit charged in full. Example: phase 60,
                    // 30-minute units at 2, then 30-minute units at 1 give 4 + 46 = 50 for a day.
                    int ttmp0 = 0;
                    while (ttmp0 < info.basic_a3_hour && lastDayTime > 0 && info.basic_a3_time1 > 0)
                    {
                        if (lastDayTime >= info.basic_a3_time1)
                        {
                            ttmp0 = ttmp0 + info.basic_a3_time1;
                            lastDayTime = lastDayTime - info.basic_a3_time1;
                            basic_Significant_GT255 = basic_Significant_GT255 + info.basic_a3_money1;
                        }
                        else
                        {
                            ttmp0 = ttmp0 + lastDayTime;
                            lastDayTime = 0;
                            basic_Significant_GT255 = basic_Significant_GT255 + info.basic_a3_money1;
                        }
                    }
                    while (lastDayTime > 0 && info.basic_a3_time2 > 0)
                    {
                        if (lastDayTime >= info.basic_a3_time2)
                        {
                            lastDayTime = lastDayTime - info.basic_a3_time2;
                            basic_Significant_GT255 = basic_Significant_GT255 + info.basic_a3_money2;
                        }
                        else
                        {
                            lastDayTime = 0;
                            basic_Significant_GT255 = basic_Significant_GT255 + info.basic_a3_money2;
                        }
                    }
                }
                // Whole days are charged at the computed ceiling with the same month, first-day
                // and limit_twoday rules. A ceiling of 0 skips this, and the full length then goes
                // through unit pricing.
                if (basic_Significant_GT255 > 0 && day_residue > 0)
                {
                    if (info.limit_month > 0 && day_residue >= 30)
                    {
                        int day_30 = day_residue / 30;
                        result.receiveMoney = result.receiveMoney + info.limit_month * day_30;

                        m_minutes = m_minutes - 30 * day_30 * 1440;
                        day_residue = day_residue - day_30 * 30;
                        limit_month_money_residue = info.limit_month * day_30;
                        canall_limit_1 = true;
                    }

                    if (day_residue > 0)
                    {

                        if (info.limit_twoday > 0)
                        {
                            if (canall_limit_1)
                            {
                                result.receiveMoney = result.receiveMoney + info.limit_twoday * day_residue;
                                m_minutes = m_minutes - day_residue * 1440;
                            }
                            else
                            {
                                result.receiveMoney = result.receiveMoney + basic_Significant_GT255 * 1;
                                m_minutes = m_minutes - 1440;
                                day_residue = day_residue - 1;
                                if (day_residue > 0)
                                {
                                    result.receiveMoney = result.receiveMoney + info.limit_twoday * day_residue;
                                    m_minutes = m_minutes - day_residue * 1440;
                                }

                            }

                        }
                        else
                        {
                            result.receiveMoney = result.receiveMoney + basic_Significant_GT255 * day_residue;
                            m_minutes = m_minutes - day_residue * 1440;
                        }
                        if (info.limit_month > 0 && result.receiveMoney - limit_month_money_residue > info.limit_month)
                        {
                            result.receiveMoney = info.limit_month + limit_month_money_residue;
                        }
                    }

                }
            }
            // With over0ToFirstCharge the whole-day amounts are dropped and all charged minutes
            // are priced again, day by day between calendar midnights.
            if (info.over0ToFirstCharge == 1)
            {
                m_minutes = minutes_residue;
                result.receiveMoney = 0;
            }
            // Marks the amount before the leftover minutes are priced, so the caps below apply
            // only to that added part.
            decimal basic_money_end = result.receiveMoney;
            if (m_minutes > 0)
            {
                if (info.over0ToFirstCharge == 1)
                {
                    int timetmp0 = 0;
                    // The first midnight after the start; each pass of the loop prices from tmp0
                    // up to the next midnight or the exit, whichever comes first.
                    DateTime.TryParse(beginTime.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00", out DateTime endtime0);

                    DateTime tmp0 = beginTime;
                    Log.Debug(plateNumber + "|首次8小时后，后面算全天价");
                    // Example: start 20:00 and exit 10:00 next day give a 240-minute pass and a
                    // 600-minute pass, each priced from the first unit again and each capped at
                    // the daily ceiling.
                    while (tmp0 <= endtime0.AddDays(timetmp0) && tmp0 <= endTime)
                    {

                        TimeSpan ts0 = endtime0.AddDays(timetmp0) - tmp0;
                        if (endtime0.AddDays(timetmp0) > endTime)
                        {
                            ts0 = endTime - tmp0;
                        }
                        m_minutes = (int)ts0.TotalMinutes;
                        if (ts0.TotalMinutes - m_minutes > 0)
                        {
                            m_minutes = m_minutes + 1;
                        }
                        basic_money_end = result.receiveMoney;
                        if (info.basicMode == 0)
                        {
                            if (m_minutes <= info.basic_time1)
                            {
                                m_minutes = 0;
                                result.receiveMoney = result.receiveMoney + info.basic_money1;
                            }
                            else
                            {
                                m_minutes = m_minutes - info.basic_time1;
                                if (m_minutes < 0)
                                {
                                    m_minutes = 0;
                                }
                                result.receiveMoney = result.receiveMoney + info.basic_money1;
                                // Each day's pass uses the same unit rules as the daily ceiling
                                // above: basic_money1 for the first unit, then basic_time2 units,
                                // with the third tier after basic_time2_parkHour minutes.
                                int m_time3 = info.basic_time1;
                                while (m_minutes > 0)
                                {
                                    if (info.basic_time2_parkHour > 0)
                                    {
                                        if (m_time3 < info.basic_time2_parkHour)
                                        {
                                            if (m_minutes > info.basic_time2)
                                            {
                                                m_time3 = m_time3 + info.basic_time2;
                                            }
                                            else
                                            {
                                                m_time3 = m_time3 + m_minutes;
                                            }
                                            m_minutes = m_minutes - info.basic_time2;
                                            if (m_minutes < 0)
                                            {
                                                m_minutes = 0;
                                            }
                                            result.receiveMoney = result.receiveMoney + info.basic_money2;
                                        }
                                        else
                                        {

                                            m_minutes = m_minutes - info.basic_time3;
                                            if (m_minutes < 0)
                                            {
                                                m_minutes = 0;
                                            }
                                            result.receiveMoney = result.receiveMoney + info.basic_money3;
                                        }
                                    }
                                    else
                                    {
                                        m_minutes = m_minutes - info.basic_time2;
                                        if (m_minutes < 0)
                                        {
                                            m_minutes = 0;
                                        }
                                        result.receiveMoney = result.receiveMoney + info.basic_money2;
                                    }

                                }

                            }

                        }
                        else
                        {
                            // In a mode other than 0 each day's pass restarts the a3 phases, so
                            // every calendar day begins with basic_a3_time1 units.
                            int ttmp1 = 0;
                            while (ttmp1 < info.basic_a3_hour && m_minutes > 0 && info.basic_a3_time1 > 0)
                            {
                                if (m_minutes >= info.basic_a3_time1)
                                {
                                    ttmp1 = ttmp1 + info.basic_a3_time1;
                                    m_minutes = m_minutes - info.basic_a3_time1;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money1;
                                }
                                else
                                {
                                    ttmp1 = ttmp1 + m_minutes;
                                    m_minutes = 0;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money1;
                                }
                            }
                            while (m_minutes > 0 && info.basic_a3_time2 > 0)
                            {
                                if (m_minutes >= info.basic_a3_time2)
                                {
                                    m_minutes = m_minutes - info.basic_a3_time2;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money2;
                                }
                                else
                                {
                                    m_minutes = 0;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money2;
                                }
                            }
                        }
                        // Caps what this one calendar day added at the daily ceiling.
                        if (result.receiveMoney - basic_money_end > basic_Significant_GT255 && basic_Significant_GT255 > 0)
                        {
                            result.receiveMoney = basic_Significant_GT255 + basic_money_end;
                        }

                        tmp0 = endtime0.AddDays(timetmp0);
                        timetmp0++;
                    }
                }
                else
                {
                    // Hour24_type 0, or type 1 on a stay under one day, prices the leftover
                    // starting with the first unit. Any other case takes the else branch, where
                    // the leftover uses only continuation units and the first unit is not charged
                    // again.
                    if (info.hour24_type == 0 || (info.hour24_type == 1 && !(ts.Days > 0)))
                    {
                        if (info.basicMode == 0)
                        {
                            // A leftover no longer than the first unit costs basic_money1 in full.
                            if (m_minutes <= info.basic_time1)
                            {
                                m_minutes = 0;
                                result.receiveMoney = result.receiveMoney + info.basic_money1;
                            }
                            else
                            {
                                m_minutes = m_minutes - info.basic_time1;
                                if (m_minutes < 0)
                                {
                                    m_minutes = 0;
                                }
                                result.receiveMoney = result.receiveMoney + info.basic_money1;
                                int m_time3 = info.basic_time1;
                                while (m_minutes > 0)
                                {
                                    if (info.basic_time2_parkHour > 0)
                                    {
                                        if (m_time3 < info.basic_time2_parkHour)
                                        {
                                            if (m_minutes > info.basic_time2)
                                            {
                                                m_time3 = m_time3 + info.basic_time2;
                                            }
                                            else
                                            {
                                                m_time3 = m_time3 + m_minutes;
                                            }
                                            m_minutes = m_minutes - info.basic_time2;
                                            if (m_minutes < 0)
                                            {
                                                m_minutes = 0;
                                            }
                                            result.receiveMoney = result.receiveMoney + info.basic_money2;
                                        }
                                        else
                                        {
                                            m_minutes = m_minutes - info.basic_time3;
                                            if (m_minutes < 0)
                                            {
                                                m_minutes = 0;
                                            }
                                            result.receiveMoney = result.receiveMoney + info.basic_money3;
                                        }
                                    }
                                    else
                                    {
                                        m_minutes = m_minutes - info.basic_time2;
                                        if (m_minutes < 0)
                                        {
                                            m_minutes = 0;
                                        }
                                        result.receiveMoney = result.receiveMoney + info.basic_money2;
                                    }

                                }


                            }

                        }
                        else
                        {
                            // The a3 phases start from the beginning for this leftover.
                            int ttmp1 = 0;
                            while (ttmp1 < info.basic_a3_hour && m_minutes > 0 && info.basic_a3_time1 > 0)
                            {
                                if (m_minutes >= info.basic_a3_time1)
                                {
                                    ttmp1 = ttmp1 + info.basic_a3_time1;
                                    m_minutes = m_minutes - info.basic_a3_time1;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money1;
                                }
                                else
                                {
                                    ttmp1 = ttmp1 + m_minutes;
                                    m_minutes = 0;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money1;
                                }
                            }
                            while (m_minutes > 0 && info.basic_a3_time2 > 0)
                            {
                                if (m_minutes >= info.basic_a3_time2)
                                {
                                    m_minutes = m_minutes - info.basic_a3_time2;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money2;
                                }
                                else
                                {
                                    m_minutes = 0;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money2;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (info.basicMode == 0)
                        {
                            // Starting m_time3 at basic_time1 treats the first unit as already
                            // used, so the third-tier switch point counts from the stay's start.
                            int m_time3 = info.basic_time1;
                            while (m_minutes > 0)
                            {
                                if (info.basic_time2_parkHour > 0)
                                {
                                    if (m_time3 < info.basic_time2_parkHour)
                                    {
                                        if (m_minutes > info.basic_time2)
                                        {
                                            m_time3 = m_time3 + info.basic_time2;
                                        }
                                        else
                                        {
                                            m_time3 = m_time3 + m_minutes;
                                        }
                                        m_minutes = m_minutes - info.basic_time2;
                                        if (m_minutes < 0)
                                        {
                                            m_minutes = 0;
                                        }
                                        result.receiveMoney = result.receiveMoney + info.basic_money2;
                                    }
                                    else
                                    {
                                        m_minutes = m_minutes - info.basic_time3;
                                        if (m_minutes < 0)
                                        {
                                            m_minutes = 0;
                                        }
                                        result.receiveMoney = result.receiveMoney + info.basic_money3;
                                    }
                                }
                                else
                                {
                                    m_minutes = m_minutes - info.basic_time2;
                                    if (m_minutes < 0)
                                    {
                                        m_minutes = 0;
                                    }
                                    result.receiveMoney = result.receiveMoney + info.basic_money2;
                                }

                            }

                        }
                        else
                        {
                            // Only basic_a3_time2 units here; the first phase is not charged again
                            // on a multi-day stay.
                            while (m_minutes > 0 && info.basic_a3_time2 > 0)
                            {
                                if (m_minutes >= info.basic_a3_time2)
                                {
                                    m_minutes = m_minutes - info.basic_a3_time2;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money2;
                                }
                                else
                                {
                                    m_minutes = 0;
                                    result.receiveMoney = result.receiveMoney + info.basic_a3_money2;
                                }
                            }
                        }
                    }
                }


            }
            //兼容旧版，后面修改为按天计费
            if (info.limit_twoday > 0 && ts.Days > 0 && result.receiveMoney - basic_money_end > 0)
            {
                // Stays of a day or more with limit_twoday set cap the leftover part at
                // limit_twoday, others at the daily ceiling. Example: 50 before the leftover, 12
                // added and limit_twoday 8 give 58.
                if (info.limit_twoday > 0 && result.receiveMoney - basic_money_end > info.limit_twoday)
                {
                    result.receiveMoney = info.limit_twoday + basic_money_end;
                }
            }
            else
            {
                if (basic_Significant_GT255 > 0 && result.receiveMoney - basic_money_end > basic_Significant_GT255)
                {
                    result.receiveMoney = basic_Significant_GT255 + basic_money_end;
                }
            }
            // Surcharges. Type 1 adds add_money1 once when the exit is after the clock time
            // add_time1 on the date of the possibly shifted start.
            switch (info.add_type)
            {
                case 1:
                    DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.add_time1, out DateTime add_time1);
                    if (endTime > add_time1)
                    {
                        result.receiveMoney = result.receiveMoney + info.add_money1;
                    }
                    break;
                // Type 2 adds add_money2 for each started block of add_time2 days after the first
                // block, with days rounded up. Example: add_time2 3 and 7 days and 1 minute give 8
                // days, 5 beyond the first block, 2 blocks.
                case 2:
                    // The positive check also keeps the divisions below from dividing by zero.
                    if (info.add_time2 > 0)
                    {
                        m_day = (int)(ts.TotalMinutes / 1440);
                        if (ts.TotalMinutes - m_day * 1440 > 0)
                        {
                            m_day = m_day + 1;
                        }
                        if (m_day > info.add_time2)
                        {
                            int add_day = (m_day - info.add_time2) / info.add_time2;
                            if ((m_day - info.add_time2) % info.add_time2 > 0)
                            {
                                add_day = add_day + 1;
                            }
                            result.receiveMoney = result.receiveMoney + (info.add_money2 * add_day);
                        }
                    }
                    break;
            }
            // The logged start is the shifted one, after free minutes and any plate-based shift.
            Log.Debug("计费--收费标准：" + chargeId + "|开始时间：" + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endTime.ToString("yyyy-MM-dd HH:mm:ss") +
                "|code=" + result.code + "|结果：" + result.message + "|金额：" + result.receiveMoney);
            return result;
        }

        /// <summary>
        /// 计费方式2
        /// </summary>
        /// <param name="chargeId"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="info"></param>
        ///  <param name="IsFreeDiscount"></param>
        /// <param name="plateNumber"></param>
        /// <returns></returns>
        private static ChargeResult Charge2(int chargeId, DateTime beginTime, DateTime endTime, ChargeInfo2 info, int IsFreeDiscount, string plateNumber)
        {
            ChargeResult result = new ChargeResult();
            result.code = 1;
            result.message = "计费成功";
            result.receiveMoney = 0;
            result.freeMoney = 0;
            result.prePayMoney = 0;
            result.nowPayMoney = 0;
            // Minutes are rounded up as in Charge1; m_day holds whole days for the day price
            // below.
            TimeSpan ts = endTime - beginTime;
            int m_minutes = (int)ts.TotalMinutes;
            if (ts.TotalMinutes - m_minutes > 0)
            {
                m_minutes = m_minutes + 1;
            }
            int m_day = ts.Days;
            // The free allowance basic_2_time is first cut by the plate's earlier use, and the
            // result is written back into info.
            info.basic_2_time = cumulative_freeTime(info.chargeDayMoney, info.basic_2_time, plateNumber);
            result.freeParkTime = info.basic_2_time;
            if (m_minutes < result.freeParkTime)
            {
                result.freeParkTime = m_minutes;
            }
            // A stay within the allowance is free.
            if (info.basic_2_time > 0 && m_minutes <= info.basic_2_time)
            {
                result.code = 1;
                result.message = "未超过免费时间";
                return result;
            }

            //免费时段可用
            if (IsFreeDiscount == 1 && info.basic_2_time > 0)
            {
                // IsFreeDiscount 1 also deducts the free minutes from a longer stay by moving its
                // start.
                beginTime = beginTime.AddMinutes(info.basic_2_time);
                if (endTime > beginTime)
                {
                    ts = endTime - beginTime;
                    m_minutes = (int)ts.TotalMinutes;
                    if (ts.TotalMinutes - m_minutes > 0)
                    {
                        m_minutes = m_minutes + 1;
                    }
                    m_day = ts.Days;
                }
                else
                {
                    result.code = 1;
                    result.message = "未超过免费时间";
                    return result;
                }

            }
            // Builds the active ladder thresholds: each of steps 2 to 6 counts when its flag is 1
            // and the stay is longer than its threshold minutes. A threshold already present keeps
            // the first money given for it, which also keeps the dictionary Add from failing on a
            // duplicate key.
            List<int> list = new List<int>();
            Dictionary<int, decimal> dicmoney = new Dictionary<int, decimal>();
            if (info.basic_2_JieTi2 == 1 && m_minutes > info.basic_2_JieTi2_Time)
            {
                if (!list.Contains(info.basic_2_JieTi2_Time))
                {
                    list.Add(info.basic_2_JieTi2_Time);
                    dicmoney.Add(info.basic_2_JieTi2_Time, info.basic_2_JieTi2_Money);
                }

            }
            if (info.basic_2_JieTi3 == 1 && m_minutes > info.basic_2_JieTi3_Time)
            {
                if (!list.Contains(info.basic_2_JieTi3_Time))
                {
                    list.Add(info.basic_2_JieTi3_Time);
                    dicmoney.Add(info.basic_2_JieTi3_Time, info.basic_2_JieTi3_Money);
                }

            }
            if (info.basic_2_JieTi4 == 1 && m_minutes > info.basic_2_JieTi4_Time)
            {
                if (!list.Contains(info.basic_2_JieTi4_Time))
                {
                    list.Add(info.basic_2_JieTi4_Time);
                    dicmoney.Add(info.basic_2_JieTi4_Time, info.basic_2_JieTi4_Money);
                }
            }
            if (info.basic_2_JieTi5 == 1 && m_minutes > info.basic_2_JieTi5_Time)
            {
                if (!list.Contains(info.basic_2_JieTi5_Time))
                {
                    list.Add(info.basic_2_JieTi5_Time);
                    dicmoney.Add(info.basic_2_JieTi5_Time, info.basic_2_JieTi5_Money);
                }
            }
            if (info.basic_2_JieTi6 == 1 && m_minutes > info.basic_2_JieTi6_Time)
            {
                if (!list.Contains(info.basic_2_JieTi6_Time))
                {
                    list.Add(info.basic_2_JieTi6_Time);
                    dicmoney.Add(info.basic_2_JieTi6_Time, info.basic_2_JieTi6_Money);
                }
            }
            // Ascending order lets the loops below scan from the end and stop at the highest
            // threshold passed.
            list.Sort();//排序
            int[] arr = list.ToArray();
            #region 计费1
            decimal fee_money = 0;
            // Whole days are charged at basic_2_MaxMoney each and removed; the ladder then sees
            // only the leftover minutes. Thresholds were chosen on the full length, but every use
            // below tests the leftover again. Without a MaxMoney the whole stay goes through the
            // ladder.
            if (m_day > 0 && info.basic_2_MaxMoney > 0)
            {
                beginTime = beginTime.AddDays(m_day);
                fee_money = m_day * info.basic_2_MaxMoney;
                ts = endTime - beginTime;
                m_minutes = (int)ts.TotalMinutes;
                if (ts.TotalMinutes - m_minutes > 0)
                {
                    m_minutes = m_minutes + 1;
                }
            }

            // The base price is always added first.
            result.receiveMoney = result.receiveMoney + info.basic_2_money;
            // Accumulating mode: for each period of basic_2_JieTi_Add_Time hours the money of the
            // highest threshold still passed is added and one period is taken off. Example:
            // 60-minute periods, thresholds 30 at 2 and 120 at 5, 150 minutes: 5, then 2 at 90,
            // and at 30 nothing passes, so base plus 7.
            if (info.basic_2_JieTi_Add == 1 && info.basic_2_JieTi_Add_Time > 0)
            {
                if (arr != null && arr.Length >= 0 && info.basic_2_JieTi_Add_Time > 0)
                {
                    int ppp = info.basic_2_JieTi_Add_Time * 60;
                    //根据分钟获取小时数量
                    int threeCount = m_minutes / ppp;
                    if (m_minutes - threeCount * ppp > 0)
                    {
                        threeCount = threeCount + 1;
                    }
                    if (threeCount < 0) threeCount = 1;
                    for (int j = 0; j < threeCount; j++)
                    {
                        bool h = true;

                        //区间累计
                        for (int i = (arr.Length - 1); i >= 0; i--)
                        {
                            if (m_minutes > (arr[i]))
                            {
                                h = false;
                                result.receiveMoney = result.receiveMoney + dicmoney[arr[i]];
                                break;
                            }
                        }
                        // No threshold passed in this period, so the later periods, with fewer
                        // minutes, cannot pass one either and the loop stops.
                        if (h)
                        {
                            break;
                        }
                        m_minutes = m_minutes - ppp;
                    }
                }
            }
            else if (arr != null && arr.Length >= 0)
            {
                //区间最后一个 不累计
                for (int i = (arr.Length - 1); i >= 0; i--)
                {
                    // Non-accumulating mode replaces the amount, base price included, with the
                    // money of the highest threshold passed. Example: base 3, thresholds 60 at 5
                    // and 120 at 8, 100 minutes give 5. With no threshold passed the base price
                    // stays.
                    if (m_minutes > (arr[i]))
                    {
                        result.receiveMoney = dicmoney[arr[i]];
                        break;
                    }
                }
            }
            // The leftover part is capped at one day's MaxMoney before the whole-day amount is
            // added. Example: 2 days and 3 hours with MaxMoney 20 give 40 plus at most 20.
            if (info.basic_2_MaxMoney > 0 && result.receiveMoney > info.basic_2_MaxMoney)
            {
                result.receiveMoney = info.basic_2_MaxMoney;
            }
            result.receiveMoney = result.receiveMoney + fee_money;
            #endregion
            switch (info.add_2_type)
            {
                case 1:
                    // The clock time add_2_time1 is taken on the date of beginTime, which has
                    // already moved forward by any whole days charged above.
                    DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.add_2_time1, out DateTime add_2_time1);
                    if (endTime > add_2_time1)
                    {
                        result.receiveMoney = result.receiveMoney + info.add_2_money1;
                    }
                    break;
                case 2:
                    // Day surcharge counted as in Charge1's type 2 surcharge, with add_2_money2
                    // per started block.
                    if (info.add_2_time2 > 0)
                    {
                        m_day = (int)(ts.TotalMinutes / 1440);
                        if (ts.TotalMinutes - m_day * 1440 > 0)
                        {
                            m_day = m_day + 1;
                        }
                        if (m_day > info.add_2_time2)
                        {
                            int add_day = (m_day - info.add_2_time2) / info.add_2_time2;
                            if ((m_day - info.add_2_time2) % info.add_2_time2 > 0)
                            {
                                add_day = add_day + 1;
                            }
                            result.receiveMoney = result.receiveMoney + (info.add_2_money2 * add_day);
                        }
                    }
                    break;
                case 3:
                    // Hour surcharge: hours rounded up, and each started block of add_2_time3
                    // hours after the first block adds add_2_money3. Example: a block of 2 and 5
                    // hours give 2 blocks.
                    if (info.add_2_time3 > 0)
                    {
                        int m_hour = (int)(ts.TotalMinutes / 60);
                        if (ts.TotalMinutes - m_hour * 60 > 0)
                        {
                            m_hour = m_hour + 1;
                        }
                        if (m_hour > info.add_2_time3)
                        {
                            int add_day = (m_hour - info.add_2_time3) / info.add_2_time3;
                            if ((m_hour - info.add_2_time3) % info.add_2_time3 > 0)
                            {
                                add_day = add_day + 1;
                            }
                            result.receiveMoney = result.receiveMoney + (info.add_2_money3 * add_day);
                        }
                    }
                    break;
            }
            Log.Debug("计费--收费标准：" + chargeId + "|开始时间：" + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endTime.ToString("yyyy-MM-dd HH:mm:ss") +
    "|code=" + result.code + "|结果：" + result.message + "|金额：" + result.receiveMoney);
            return result;
        }
        /// <summary>
        /// 计费方式3
        /// </summary>
        /// <param name="chargeId"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="info"></param>
        ///  <param name="IsFreeDiscount"></param>
        /// <param name="plateNumber"></param>
        /// <returns></returns>
        private static ChargeResult Charge3(int chargeId, DateTime beginTime, DateTime endTime, ChargeInfo3 info, int IsFreeDiscount, string plateNumber)
        {
            ChargeResult result = new ChargeResult();
            result.code = 1;
            result.message = "计费成功";
            result.receiveMoney = 0;
            result.freeMoney = 0;
            result.prePayMoney = 0;
            result.nowPayMoney = 0;
            // Length is rounded up to minutes; the free-time handling below matches Charge2.
            TimeSpan ts = endTime - beginTime;
            int m_day = ts.Days;
            int m_minutes = (int)ts.TotalMinutes;
            if (ts.TotalMinutes - m_minutes > 0)
            {
                m_minutes = m_minutes + 1;
            }
            info.basic_3_time = cumulative_freeTime(info.chargeDayMoney, info.basic_3_time, plateNumber);
            result.freeParkTime = info.basic_3_time;
            if (m_minutes < result.freeParkTime)
            {
                result.freeParkTime = m_minutes;
            }
            if (info.basic_3_time > 0 && m_minutes <= info.basic_3_time)
            {
                result.code = 1;
                result.message = "未超过免费时间";
                return result;
            }

            //免费时段可用
            if (IsFreeDiscount == 1 && info.basic_3_time > 0)
            {
                beginTime = beginTime.AddMinutes(info.basic_3_time);
                if (endTime > beginTime)
                {
                    ts = endTime - beginTime;
                    m_minutes = (int)ts.TotalMinutes;
                    if (ts.TotalMinutes - m_minutes > 0)
                    {
                        m_minutes = m_minutes + 1;
                    }
                    m_day = ts.Days;
                }
                else
                {
                    result.code = 1;
                    result.message = "未超过免费时间";
                    return result;
                }

            }

            // m_day3 becomes the number of days charged at basic_3_money.
            int m_day3 = ts.Days;
            // Type 0 counts calendar dates touched, from the start date's midnight to 23:59:59 on
            // the exit date. Example: 22:00 to 01:00 next day touches 2 dates and costs two days.
            if (info.basic_3_type == 0)
            {
                m_day3 = 0;
                DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " 00:00:00", out DateTime time0);
                DateTime.TryParse(endTime.ToString("yyyy-MM-dd") + " 23:59:59", out DateTime time1);
                for (DateTime dt = time0; dt < time1; dt = dt.AddDays(1))
                {
                    m_day3 = 1 + m_day3;
                }
                result.receiveMoney = result.receiveMoney + info.basic_3_money * m_day3;
            }
            else if (info.basic_3_type == 1)
            {
                // Type 1 counts 24-hour periods from the start, a started period counting whole.
                // Example: 25 hours give 2 days. Other types charge no day price and keep m_day3
                // at whole days.
                if (ts.TotalMinutes - m_day3 * 1440 > 0)
                {
                    m_day3 = m_day3 + 1;
                }
                if (m_day3 > 0)
                {
                    result.receiveMoney = result.receiveMoney + info.basic_3_money * m_day3;
                }

            }
            // Every day after the first also adds add_3_money. Example: 3 days add it twice.
            if (m_day3 > 1 && info.add_3_money > 0)
            {
                result.receiveMoney = result.receiveMoney + (info.add_3_money * (m_day3 - 1));
            }
            else if (info.add_3_money2 > 0)//根据跨天次数计费
            {
                // When that does not apply and add_3_money2 is set, a positive count replaces the
                // amount with one day price plus add_3_money2 for each crossing
                // MyDateUtil.GetCrossingCount reports for add_3_time2 between start and exit; with
                // no crossing the day-count amount stays.
                m_day3 = MyDateUtil.GetCrossingCount(beginTime, endTime, info.add_3_time2);
                if (m_day3 > 0)
                {
                    result.receiveMoney = info.basic_3_money;
                    result.receiveMoney = result.receiveMoney + (info.add_3_money2 * m_day3);
                }
            }
            string mesg = "";
            //一天多次进出指定时段删掉费用
            if (info.basic_3_freeCurrDay == 1 && !string.IsNullOrEmpty(plateNumber))
            {
                // First check: any charged exit of this plate since midnight today on the local
                // clock makes this stay free.
                decimal pamt = DBHelper.ExecuteDecimal("select Top 1 receiveMoney from Sys_Park_OutParkRecords  where  plateNumber='" + SqlValue(plateNumber) + "'  and receiveMoney>0  and OutParkTime>='" + DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00' order by OutParkTime desc");
                if (pamt > 0)
                {
                    mesg = "当天收过费,此次不收费";
                    result.receiveMoney = 0;
                }
                else
                {
                    // Otherwise charged exits on the start date take one day price off, floored at
                    // 0. Example: 2 days at 10 and an earlier charged exit on the start date give
                    // 10.
                    pamt = DBHelper.ExecuteDecimal("select sum(receiveMoney)  from Sys_Park_OutParkRecords  where  plateNumber='" + SqlValue(plateNumber) + "'  and receiveMoney>0  and OutParkTime>='" + beginTime.ToString("yyyy-MM-dd") + " 00:00:00' and OutParkTime<='" + beginTime.ToString("yyyy-MM-dd") + " 23:59:59' ");
                    if (pamt > 0)
                    {
                        mesg = "昨天天收过费,今天收费金额减掉" + info.basic_3_money + "元";
                        result.receiveMoney = result.receiveMoney - info.basic_3_money;
                        if (result.receiveMoney < 0)
                        {
                            result.receiveMoney = 0;
                        }
                    }
                }


            }
            Log.Debug("计费--收费标准：" + chargeId + "|开始时间：" + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endTime.ToString("yyyy-MM-dd HH:mm:ss")
                 + "|code=" + result.code + "|结果：" + result.message + "|金额：" + result.receiveMoney + "|" + mesg);
            return result;
        }
        /// <summary>
        /// 计费方式4
        /// </summary>
        /// <param name="chargeId"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="info"></param>
        /// <param name="IsFreeDiscount"></param>
        /// <param name="plateNumber"></param>
        /// <returns></returns>
        private static ChargeResult Charge4(int chargeId, DateTime beginTime, DateTime endTime, ChargeInfo4 info, int IsFreeDiscount, string plateNumber)
        {
            ChargeResult result = new ChargeResult();
            result.code = 1;
            result.message = "计费成功";
            result.receiveMoney = 0;
            result.freeMoney = 0;
            result.prePayMoney = 0;
            result.nowPayMoney = 0;
            // Keeps the original start for the crossing surcharge, since beginTime is shifted by
            // whole days below.
            DateTime beginTime_0 = beginTime;
            //时间为0或负数的无法计费
            if (!(info.day_4_time1 > 0 && info.day_4_time2 > 0 && info.night_4_time1 > 0 && info.night_4_time2 > 0))
            {
                // Returns success with a zero fee, so a standard lacking any of these four unit
                // lengths charges nothing.
                return result;
            }

            // A phase length of 0 or less defaults to 60 minutes for day and night type 3 pricing.
            if (!(info.day_4_a3_hour > 0))
            {
                info.day_4_a3_hour = 60;
            }
            if (!(info.night_4_a3_hour > 0))
            {
                info.night_4_a3_hour = 60;
            }

            if (!(info.day_4_time1 > 0))
            {
                info.day_4_time1 = 30;
            }

            if (!(info.day_4_time2 > 0))
            {
                info.day_4_time2 = 60;
            }
            if (!(info.night_4_time1 > 0))
            {
                info.night_4_time1 = 30;
            }
            if (!(info.night_4_time2 > 0))
            {
                info.night_4_time2 = 60;
            }
            TimeSpan ts = endTime - beginTime;
            int tatolMinutes = (int)ts.TotalMinutes;
            if (ts.TotalMinutes - tatolMinutes > 0)
            {
                tatolMinutes = tatolMinutes + 1;
            }
            // lastTime_tmp keeps the full rounded length; the free-time test, the two-window rule,
            // the repeated-entry cap and the surcharges use it even after whole days are removed
            // from tatolMinutes.
            int lastTime_tmp = tatolMinutes;

            //免时段停车免收
            if (info.discount_4_type_open == 1)
            {
                // The windows are built on the exit date. Type 0 frees a stay lying entirely
                // inside the day window.
                DateTime.TryParse(endTime.ToString("yyyy-MM-dd") + " " + info.day_4_beginTime, out DateTime beginT);
                DateTime.TryParse(endTime.ToString("yyyy-MM-dd") + " " + info.day_4_endTime, out DateTime endT);
                if (info.discount_4_type == 0 && beginTime >= beginT && beginTime <= endT && endTime >= beginT && endTime <= endT)
                {
                    result.code = 1;
                    result.message = "免费时段";
                    return result;
                }
                if (info.discount_4_type == 1)
                {
                    // Type 1 frees a stay lying entirely inside a night window: the one starting
                    // on the exit date's evening, or the one from the evening before to the exit
                    // date's morning. Example: night 22:00 to 07:00 and a stay 23:00 to 06:00 fit
                    // the second window.
                    DateTime.TryParse(endTime.ToString("yyyy-MM-dd") + " " + info.night_4_beginTime, out DateTime beginT2);
                    DateTime.TryParse(endTime.AddDays(1).ToString("yyyy-MM-dd") + " " + info.night_4_endTime, out DateTime endT2);
                    if (beginTime >= beginT2 && beginTime <= endT2 && endTime >= beginT2 && endTime <= endT2)
                    {
                        result.code = 1;
                        result.message = "免费时段";
                        return result;
                    }
                    DateTime.TryParse(endTime.AddDays(-1).ToString("yyyy-MM-dd") + " " + info.night_4_beginTime, out beginT2);
                    DateTime.TryParse(endTime.ToString("yyyy-MM-dd") + " " + info.night_4_endTime, out endT2);
                    if (beginTime >= beginT2 && beginTime <= endT2 && endTime >= beginT2 && endTime <= endT2)
                    {
                        result.code = 1;
                        result.message = "免费时段";
                        return result;
                    }
                }
            }
            //一天多次进出收费最大值
            decimal limit_4_maxMoney = 0;
            // The daily cap: limit_4_money when limit type 1 has an amount, otherwise the day and
            // night segment caps added together when both are positive.
            if (info.limit_4_type == 1 && info.limit_4_money > 0)
            {
                limit_4_maxMoney = info.limit_4_money;
            }
            else if (info.day_4_money3 > 0 && info.night_4_money3 > 0)
            {
                limit_4_maxMoney = info.day_4_money3 + info.night_4_money3;
            }
            //当日停车费全天24小时均按白天23小时收费
            if (info.day_4_DayInParkAlways == 1 && info.limit_4_maxMoneyNoOpen == 0 && limit_4_maxMoney <= 0)
            {
                // When no cap was found and the day rules cover the whole day, the day segment cap
                // is used, and failing that the price of 1440 minutes at day rates. Example in
                // type 1: 60 minutes at 5 then 60-minute units at 2 give 5 + 23 × 2 = 51.
                limit_4_maxMoney = info.day_4_money3;
                if (limit_4_maxMoney <= 0)
                {
                    limit_4_maxMoney = 0;
                    int lastDayTime = 1440;
                    //计费模式1
                    if (info.day_4_Type == 1)
                    {
                        if (lastDayTime > info.day_4_time1)
                        {
                            lastDayTime = lastDayTime - info.day_4_time1;
                            limit_4_maxMoney = limit_4_maxMoney + info.day_4_money1;
                        }
                        else
                        {
                            lastDayTime = 0;
                            limit_4_maxMoney = limit_4_maxMoney + info.day_4_money1;
                        }

                        int m_time3 = info.day_4_time1;
                        while (lastDayTime > 0)
                        {
                            // day_4_time31 above 0 switches to day_4_time32 units at day_4_money33
                            // once day_4_time31 minutes are priced.
                            if (info.day_4_time31 > 0)
                            {
                                if (m_time3 < info.day_4_time31)
                                {
                                    if (lastDayTime > info.day_4_time2)
                                    {
                                        m_time3 = m_time3 + info.day_4_time2;
                                    }
                                    else
                                    {
                                        m_time3 = m_time3 + lastDayTime;
                                    }
                                    lastDayTime = lastDayTime - info.day_4_time2;
                                    if (lastDayTime < 0)
                                    {
                                        lastDayTime = 0;
                                    }
                                    limit_4_maxMoney = limit_4_maxMoney + info.day_4_money2;
                                }
                                else
                                {

                                    lastDayTime = lastDayTime - info.day_4_time32;
                                    if (lastDayTime < 0)
                                    {
                                        lastDayTime = 0;
                                    }
                                    limit_4_maxMoney = limit_4_maxMoney + info.day_4_money33;
                                }
                            }
                            else
                            {
                                if (lastDayTime >= info.day_4_time2)
                                {
                                    lastDayTime = lastDayTime - info.day_4_time2;
                                    limit_4_maxMoney = limit_4_maxMoney + info.day_4_money2;
                                }
                                else
                                {
                                    lastDayTime = 0;
                                    limit_4_maxMoney = limit_4_maxMoney + info.day_4_money2;
                                }
                            }
                        }
                    }

                    //计费模式12
                    else if (info.day_4_Type == 2)
                    {
                        // Type 2 is a flat price per entry into the window.
                        limit_4_maxMoney = limit_4_maxMoney + info.day_4_moneyByCount;
                    }
                    //计费模式3
                    else if (info.day_4_Type == 3)
                    {
                        // Type 3 prices the day in two phases: day_4_a3_time1 units up to
                        // day_4_a3_hour minutes, then day_4_a3_time2 units, a partial unit charged
                        // in full.
                        int ttmp1 = 0;
                        while (ttmp1 < info.day_4_a3_hour && lastDayTime > 0 && info.day_4_a3_time1 > 0)
                        {
                            if (lastDayTime >= info.day_4_a3_time1)
                            {
                                ttmp1 = ttmp1 + info.day_4_a3_time1;
                                lastDayTime = lastDayTime - info.day_4_a3_time1;
                                limit_4_maxMoney = limit_4_maxMoney + info.day_4_a3_money1;
                            }
                            else
                            {
                                ttmp1 = ttmp1 + lastDayTime;
                                lastDayTime = 0;
                                limit_4_maxMoney = limit_4_maxMoney + info.day_4_a3_money1;
                            }
                        }
                        while (lastDayTime > 0 && info.day_4_a3_time2 > 0)
                        {
                            if (lastDayTime >= info.day_4_a3_time2)
                            {
                                lastDayTime = lastDayTime - info.day_4_a3_time2;
                                limit_4_maxMoney = limit_4_maxMoney + info.day_4_a3_money2;
                            }
                            else
                            {
                                lastDayTime = 0;
                                limit_4_maxMoney = limit_4_maxMoney + info.day_4_a3_money2;
                            }
                        }
                    }
                }
            }
            //当日停车费全天24小时白天按23小时收费,夜间每日第二次和之后，封顶金额为夜间封顶金额的
            else if (info.day_4_DayInParkAlways != 1 && info.limit_4_maxMoneyNoOpen == 0 && limit_4_maxMoney <= 0)
            {
                // Otherwise the cap is one full day window plus one full night window, each priced
                // at its own rates. The window lengths come from the start date: day end minus day
                // start, and night start to the next date's night end. Example: 07:00 to 22:00
                // gives 900 minutes and 22:00 to 07:00 gives 540.
                limit_4_maxMoney = 0;
                int lastDayTime = 0;
                DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.day_4_beginTime, out DateTime day_4_beginTime);
                DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.day_4_endTime, out DateTime day_4_endTime);
                DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.night_4_beginTime, out DateTime night_4_beginTime);
                DateTime.TryParse(beginTime.AddDays(1).ToString("yyyy-MM-dd") + " " + info.night_4_endTime, out DateTime night_4_endTime);
                //计费模式1
                if (info.day_4_Type == 1)
                {
                    lastDayTime = (int)(day_4_endTime - day_4_beginTime).TotalMinutes;
                    if (lastDayTime > info.day_4_time1)
                    {
                        lastDayTime = lastDayTime - info.day_4_time1;
                        limit_4_maxMoney = limit_4_maxMoney + info.day_4_money1;
                    }
                    else
                    {
                        lastDayTime = 0;
                        limit_4_maxMoney = limit_4_maxMoney + info.day_4_money1;
                    }

                    int m_time3 = info.day_4_time1;
                    while (lastDayTime > 0)
                    {
                        if (info.day_4_time31 > 0)
                        {
                            if (m_time3 < info.day_4_time31)
                            {
                                if (lastDayTime > info.day_4_time2)
                                {
                                    m_time3 = m_time3 + info.day_4_time2;
                                }
                                else
                                {
                                    m_time3 = m_time3 + lastDayTime;
                                }
                                lastDayTime = lastDayTime - info.day_4_time2;
                                if (lastDayTime < 0)
                                {
                                    lastDayTime = 0;
                                }
                                limit_4_maxMoney = limit_4_maxMoney + info.day_4_money2;
                            }
                            else
                            {

                                lastDayTime = lastDayTime - info.day_4_time32;
                                if (lastDayTime < 0)
                                {
                                    lastDayTime = 0;
                                }
                                limit_4_maxMoney = limit_4_maxMoney + info.day_4_money33;
                            }
                        }
                        else
                        {
                            if (lastDayTime >= info.day_4_time2)
                            {
                                lastDayTime = lastDayTime - info.day_4_time2;
                                limit_4_maxMoney = limit_4_maxMoney + info.day_4_money2;
                            }
                            else
                            {
                                lastDayTime = 0;
                                limit_4_maxMoney = limit_4_maxMoney + info.day_4_money2;
                            }
                        }
                    }
                }

                //计费模式12
                else if (info.day_4_Type == 2)
                {
                    limit_4_maxMoney = limit_4_maxMoney + info.day_4_moneyByCount;
                }
                //计费模式3
                else if (info.day_4_Type == 3)
                {
                    lastDayTime = (int)(day_4_endTime - day_4_beginTime).TotalMinutes;
                    int ttmp1 = 0;
                    while (ttmp1 < info.day_4_a3_hour && lastDayTime > 0 && info.day_4_a3_time1 > 0)
                    {
                        if (lastDayTime >= info.day_4_a3_time1)
                        {
                            ttmp1 = ttmp1 + info.day_4_a3_time1;
                            lastDayTime = lastDayTime - info.day_4_a3_time1;
                            limit_4_maxMoney = limit_4_maxMoney + info.day_4_a3_money1;
                        }
                        else
                        {
                            ttmp1 = ttmp1 + lastDayTime;
                            lastDayTime = 0;
                            limit_4_maxMoney = limit_4_maxMoney + info.day_4_a3_money1;
                        }
                    }
                    while (lastDayTime > 0 && info.day_4_a3_time2 > 0)
                    {
                        if (lastDayTime >= info.day_4_a3_time2)
                        {
                            lastDayTime = lastDayTime - info.day_4_a3_time2;
                            limit_4_maxMoney = limit_4_maxMoney + info.day_4_a3_money2;
                        }
                        else
                        {
                            lastDayTime = 0;
                            limit_4_maxMoney = limit_4_maxMoney + info.day_4_a3_money2;
                        }
                    }
                }
                //计费模式1
                if (info.night_4_Type == 1)
                {
                    // The night window is priced with the same three types as the day window,
                    // using the night fields, and added to the day amount.
                    lastDayTime = (int)(night_4_endTime - night_4_beginTime).TotalMinutes;
                    if (lastDayTime > info.night_4_time1)
                    {
                        lastDayTime = lastDayTime - info.night_4_time1;
                        limit_4_maxMoney = limit_4_maxMoney + info.night_4_money1;
                    }
                    else
                    {
                        lastDayTime = 0;
                        limit_4_maxMoney = limit_4_maxMoney + info.night_4_money1;
                    }

                    int m_time3 = info.night_4_time1;
                    while (lastDayTime > 0)
                    {
                        if (info.night_4_time31 > 0)
                        {
                            if (m_time3 < info.night_4_time31)
                            {
                                if (lastDayTime > info.night_4_time2)
                                {
                                    m_time3 = m_time3 + info.night_4_time2;
                                }
                                else
                                {
                                    m_time3 = m_time3 + lastDayTime;
                                }
                                lastDayTime = lastDayTime - info.night_4_time2;
                                if (lastDayTime < 0)
                                {
                                    lastDayTime = 0;
                                }
                                limit_4_maxMoney = limit_4_maxMoney + info.night_4_money2;
                            }
                            else
                            {

                                lastDayTime = lastDayTime - info.night_4_time32;
                                if (lastDayTime < 0)
                                {
                                    lastDayTime = 0;
                                }
                                limit_4_maxMoney = limit_4_maxMoney + info.night_4_money33;
                            }
                        }
                        else
                        {
                            if (lastDayTime >= info.night_4_time2)
                            {
                                lastDayTime = lastDayTime - info.night_4_time2;
                                limit_4_maxMoney = limit_4_maxMoney + info.night_4_money2;
                            }
                            else
                            {
                                lastDayTime = 0;
                                limit_4_maxMoney = limit_4_maxMoney + info.night_4_money2;
                            }
                        }
                    }
                }

                //计费模式12
                else if (info.night_4_Type == 2)
                {
                    limit_4_maxMoney = limit_4_maxMoney + info.night_4_moneyByCount;
                }
                //计费模式3
                else if (info.night_4_Type == 3)
                {
                    lastDayTime = (int)(night_4_endTime - night_4_beginTime).TotalMinutes;
                    int ttmp1 = 0;
                    while (ttmp1 < info.night_4_a3_hour && lastDayTime > 0 && info.night_4_a3_time1 > 0)
                    {
                        if (lastDayTime >= info.night_4_a3_time1)
                        {
                            ttmp1 = ttmp1 + info.night_4_a3_time1;
                            lastDayTime = lastDayTime - info.night_4_a3_time1;
                            limit_4_maxMoney = limit_4_maxMoney + info.night_4_a3_money1;
                        }
                        else
                        {
                            ttmp1 = ttmp1 + lastDayTime;
                            lastDayTime = 0;
                            limit_4_maxMoney = limit_4_maxMoney + info.night_4_a3_money1;
                        }
                    }
                    while (lastDayTime > 0 && info.night_4_a3_time2 > 0)
                    {
                        if (lastDayTime >= info.night_4_a3_time2)
                        {
                            lastDayTime = lastDayTime - info.night_4_a3_time2;
                            limit_4_maxMoney = limit_4_maxMoney + info.night_4_a3_money2;
                        }
                        else
                        {
                            lastDayTime = 0;
                            limit_4_maxMoney = limit_4_maxMoney + info.night_4_a3_money2;
                        }
                    }
                }
            }

            //有跨天时间，先按天计费
            info.days = 0;
            // With chargeWay 0 and a cap, whole days are removed here and charged at the cap each
            // near the end; the rest is priced from the shifted start. info.days records the
            // count, and Charge4_DayType reads it for its first-unit rules.
            if (ts.Days > 0 && limit_4_maxMoney > 0 && info.chargeWay == 0 && info.limit_4_maxMoneyNoOpen == 0)
            {
                tatolMinutes = tatolMinutes - ts.Days * 1440;
                beginTime = beginTime.AddDays(ts.Days);
                info.days = ts.Days;
            }


            //计算时间属于哪个时段
            DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " 00:00:00", out DateTime myDateTime0);
            // Positions are minutes after midnight of the start date: m_minutes is the start,
            // m_minutes1 the exit, n_minutes and n_minutes1 the day window, n_minutes_2 the night
            // start and n_minutes1_2 the night end on the next date. Example: day 07:00 to 22:00
            // gives 420 and 1320, and night end 07:00 gives 1860.
            int m_minutes = (int)(beginTime - myDateTime0).TotalMinutes;
            int m_minutes1 = (int)(endTime - myDateTime0).TotalMinutes;
            DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.day_4_beginTime, out DateTime n_beginTime);
            int n_minutes = (int)(n_beginTime - myDateTime0).TotalMinutes;
            DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.day_4_endTime, out DateTime n_endTime);
            int n_minutes1 = (int)(n_endTime - myDateTime0).TotalMinutes;
            DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.night_4_beginTime, out DateTime n_beginTime1);
            int n_minutes_2 = (int)(n_beginTime1 - myDateTime0).TotalMinutes;
            DateTime.TryParse(beginTime.AddDays(1).ToString("yyyy-MM-dd") + " " + info.night_4_endTime, out DateTime n_endTime1);
            int n_minutes1_2 = (int)(n_endTime1 - myDateTime0).TotalMinutes;
            // A start inside the day window is day (1); inside the night window up to next morning
            // is night (2). A start before the day window gets 1440 added and is tested against
            // the night window again, so 03:00 (180 becomes 1620) is night. A start matching
            // neither stays day.
            int day_time_jiange = 1;
            if (m_minutes >= n_minutes && m_minutes < n_minutes1)
            {
                day_time_jiange = 1;
            }
            else if (m_minutes >= n_minutes_2 && m_minutes <= n_minutes1_2)
            {
                day_time_jiange = 2;
            }
            else
            {
                m_minutes = 1440 + m_minutes;
                if (m_minutes >= n_minutes_2 && m_minutes <= n_minutes1_2)
                {
                    day_time_jiange = 2;
                }
            }
            bool is_chaoxian = false;
            //白天在夜间出场时间小于指定时间，则按照白天计费
            bool doalltootherday = false;
            // Two-window rule: a stay that starts in one window and reaches the next window's
            // boundary is priced entirely by one rate set, by day rates when shorter than
            // day_4_TwoTimeChargeModeByTime and by night rates (is_chaoxian) otherwise.
            if (lastTime_tmp > 0 && info.day_4_TwoTimeChargeMode == 1 && info.day_4_TwoTimeChargeModeByTime > 0)
            {
                //白天
                if (day_time_jiange == 1)
                {
                    if (m_minutes < n_minutes_2)
                    {
                        if (m_minutes1 >= n_minutes_2)
                        {

                            if (lastTime_tmp < info.day_4_TwoTimeChargeModeByTime)
                            {
                                //所有时长按照白天进行计算
                                doalltootherday = true;
                            }
                            else
                            {
                                is_chaoxian = true;
                            }

                        }

                    }
                }
                else
                {
                    // When the start was moved by 1440, the exit position moves the same way so
                    // both compare against the next-day night end.
                    int m_minutes2 = m_minutes1;
                    if (m_minutes >= 1440)
                    {
                        m_minutes2 = m_minutes2 + 1440;
                    }
                    if (m_minutes < n_minutes1_2)
                    {
                        if (m_minutes2 >= n_minutes1_2)
                        {

                            if (lastTime_tmp < info.day_4_TwoTimeChargeModeByTime)
                            {
                                //所有时长按照白天进行计算
                                doalltootherday = true;
                            }
                            else
                            {
                                is_chaoxian = true;
                            }

                        }
                    }

                }
            }
            // The starting window is kept for the per-window repeated-entry cap, because
            // day_time_jiange can be recomputed for the leftover below.
            int charge_day_4_Type = day_time_jiange;
            if (day_time_jiange == 1)//白天
            {
                // Free minutes come from the starting window; the trimmed amount is written back
                // into info, where Charge4_DayType later deducts it when IsFreeDiscount is 1. The
                // test uses the full length lastTime_tmp.
                info.day_4_time3 = cumulative_freeTime(info.chargeDayMoney, info.day_4_time3, plateNumber);
                result.freeParkTime = info.day_4_time3;
                if (lastTime_tmp < result.freeParkTime)
                {
                    result.freeParkTime = lastTime_tmp;
                }
                if (info.day_4_time3 > 0 && lastTime_tmp <= info.day_4_time3)
                {
                    result.code = 1;
                    result.message = "未超过免费时间";
                    return result;
                }
            }
            else
            {
                info.night_4_time3 = cumulative_freeTime(info.chargeDayMoney, info.night_4_time3, plateNumber);
                result.freeParkTime = info.night_4_time3;
                if (lastTime_tmp < result.freeParkTime)
                {
                    result.freeParkTime = lastTime_tmp;
                }
                if (info.night_4_time3 > 0 && lastTime_tmp <= info.night_4_time3)
                {
                    result.code = 1;
                    result.message = "未超过免费时间";
                    return result;
                }
            }
            // The segment walk is used unless the two-window rule forced one rate set, or the day
            // rules cover the whole day for a day start; those cases go to the branches further
            // down.
            if (!(is_chaoxian) && !doalltootherday && !(info.day_4_DayInParkAlways == 1 && day_time_jiange == 1))
            {
                //计费模式1
                if (info.chargeWay == 1)
                {
                    // chargeWay 1 prices one 24-hour day from the start through Charge4_DayType,
                    // caps it, multiplies by the full days and then prices what is left. Example:
                    // one capped day of 30 and 2 full days give 60 plus the leftover.
                    int dayCount = (int)ts.TotalMinutes / 1440;
                    if (dayCount >= 1)
                    {

                        // IsFree true keeps Charge4_DayType from deducting the window free minutes
                        // for this sample day, unless IsFreeMinutes still carries a remainder.
                        info.IsFree = true;
                        DateTime endTime1 = beginTime.AddDays(1);
                        myDateTime0 = new DateTime(Convert.ToInt32(beginTime.Year), Convert.ToInt32(beginTime.Month), Convert.ToInt32(beginTime.Day)); ;
                        m_minutes1 = (int)(endTime1 - myDateTime0).TotalMinutes;
                        int tt3 = 1440;
                        Charge4_DayType(0, chargeId, beginTime, endTime1, info, day_time_jiange,
                                tt3, limit_4_maxMoney,
                        m_minutes,
                        n_minutes,
                        n_minutes1,
                        n_minutes_2,
                        n_minutes1_2, IsFreeDiscount, m_minutes1, 0, ref result);
                        // The sample day is capped at the daily cap before being multiplied.
                        if (result.receiveMoney > limit_4_maxMoney && limit_4_maxMoney > 0 && info.limit_4_maxMoneyNoOpen == 0)
                        {
                            result.receiveMoney = limit_4_maxMoney;
                        }
                        decimal aaa_money_0 = dayCount * result.receiveMoney;
                        result.receiveMoney = 0;

                        info.days = 0;
                        // Leftover minutes after the full days; info.days then tells
                        // Charge4_DayType that the stay spans days.
                        tatolMinutes = tatolMinutes - dayCount * 1440;
                        if (tatolMinutes > 0)
                        {
                            beginTime = beginTime.AddDays(dayCount);
                            info.days = dayCount;


                            //计算时间属于哪个时段
                            DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " 00:00:00", out myDateTime0);
                            // Positions and the starting window are worked out again for the
                            // shifted start, as for the original start above.
                            m_minutes = (int)(beginTime - myDateTime0).TotalMinutes;
                            m_minutes1 = (int)(endTime - myDateTime0).TotalMinutes;
                            DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.day_4_beginTime, out n_beginTime);
                            n_minutes = (int)(n_beginTime - myDateTime0).TotalMinutes;
                            DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.day_4_endTime, out n_endTime);
                            n_minutes1 = (int)(n_endTime - myDateTime0).TotalMinutes;
                            DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.night_4_beginTime, out n_beginTime1);
                            n_minutes_2 = (int)(n_beginTime1 - myDateTime0).TotalMinutes;
                            DateTime.TryParse(beginTime.AddDays(1).ToString("yyyy-MM-dd") + " " + info.night_4_endTime, out n_endTime1);
                            n_minutes1_2 = (int)(n_endTime1 - myDateTime0).TotalMinutes;
                            day_time_jiange = 1;
                            if (m_minutes >= n_minutes && m_minutes < n_minutes1)
                            {
                                day_time_jiange = 1;
                            }
                            else if (m_minutes >= n_minutes_2 && m_minutes <= n_minutes1_2)
                            {
                                day_time_jiange = 2;
                            }
                            else
                            {
                                m_minutes = 1440 + m_minutes;
                                if (m_minutes >= n_minutes_2 && m_minutes <= n_minutes1_2)
                                {
                                    day_time_jiange = 2;
                                }
                            }
                            // IsFree is set again so the leftover part is not given the window
                            // free minutes either.
                            info.IsFree = true;
                            Charge4_DayType(0, chargeId, beginTime, endTime, info, day_time_jiange,
                                tatolMinutes, limit_4_maxMoney, m_minutes,
                        n_minutes,
                        n_minutes1,
                        n_minutes_2,
                        n_minutes1_2, IsFreeDiscount, m_minutes1, 0, ref result);
                            if (result.receiveMoney > limit_4_maxMoney && limit_4_maxMoney > 0 && info.limit_4_maxMoneyNoOpen == 0)
                            {
                                result.receiveMoney = limit_4_maxMoney;
                            }

                        }
                        result.receiveMoney = aaa_money_0 + result.receiveMoney;
                    }
                    else
                    {
                        // Less than one full day: priced in one walk and capped like the sample
                        // day.
                        Charge4_DayType(0, chargeId, beginTime, endTime, info, day_time_jiange,
                               tatolMinutes, limit_4_maxMoney,
                       m_minutes,
                       n_minutes,
                       n_minutes1,
                       n_minutes_2,
                       n_minutes1_2, IsFreeDiscount, m_minutes1, 0, ref result);
                        if (result.receiveMoney > limit_4_maxMoney && limit_4_maxMoney > 0 && info.limit_4_maxMoneyNoOpen == 0)
                        {
                            result.receiveMoney = limit_4_maxMoney;
                        }
                    }
                }
                else
                {
                    // chargeWay 0 prices what is left after the whole-day shift in one walk; the
                    // daily cap is applied further down.
                    Charge4_DayType(0, chargeId, beginTime, endTime, info, day_time_jiange,
                            tatolMinutes, limit_4_maxMoney,
                    m_minutes,
                    n_minutes,
                    n_minutes1,
                    n_minutes_2,
                    n_minutes1_2, IsFreeDiscount, m_minutes1, 0, ref result);
                }
            }
            else if (is_chaoxian)
            {
                //跨夜间时段，全部按夜间计费
                if (info.night_4_Type == 1)
                {
                    // Night rates over the remaining length regardless of where the windows fall,
                    // with the same first-unit, unit and third-tier rules as the window pricing.
                    int lastTime_night = tatolMinutes;
                    lastTime_night = lastTime_night - info.night_4_time1;
                    if (lastTime_night < 0)
                    {
                        lastTime_night = 0;
                    }
                    result.receiveMoney = result.receiveMoney + info.night_4_money1;
                    int m_time3 = info.night_4_time1;
                    while (lastTime_night > 0)
                    {
                        if (info.night_4_time31 > 0)
                        {
                            if (m_time3 < info.night_4_time31)
                            {
                                if (lastTime_night > info.night_4_time2)
                                {
                                    m_time3 = m_time3 + info.night_4_time2;
                                }
                                else
                                {
                                    m_time3 = m_time3 + lastTime_night;
                                }
                                lastTime_night = lastTime_night - info.night_4_time2;
                                if (lastTime_night < 0)
                                {
                                    lastTime_night = 0;
                                }
                                result.receiveMoney = result.receiveMoney + info.night_4_money2;
                            }
                            else
                            {

                                lastTime_night = lastTime_night - info.night_4_time32;
                                if (lastTime_night < 0)
                                {
                                    lastTime_night = 0;
                                }
                                result.receiveMoney = result.receiveMoney + info.night_4_money33;
                            }
                        }
                        else
                        {
                            if (lastTime_night >= info.night_4_time2)
                            {
                                lastTime_night = lastTime_night - info.night_4_time2;
                                result.receiveMoney = result.receiveMoney + info.night_4_money2;
                            }
                            else
                            {
                                lastTime_night = 0;
                                result.receiveMoney = result.receiveMoney + info.night_4_money2;
                            }
                        }
                    }
                }
                //计费模式12
                else if (info.night_4_Type == 2)
                {
                    result.receiveMoney = result.receiveMoney + info.night_4_moneyByCount;
                }
                //计费模式3
                else if (info.night_4_Type == 3)
                {
                    int lastTime_night = tatolMinutes;
                    int ttmp1 = 0;
                    while (ttmp1 < info.night_4_a3_hour && lastTime_night > 0 && info.night_4_a3_time1 > 0)
                    {
                        if (lastTime_night >= info.night_4_a3_time1)
                        {
                            ttmp1 = ttmp1 + info.night_4_a3_time1;
                            lastTime_night = lastTime_night - info.night_4_a3_time1;
                            result.receiveMoney = result.receiveMoney + info.night_4_a3_money1;
                        }
                        else
                        {
                            ttmp1 = ttmp1 + lastTime_night;
                            lastTime_night = 0;
                            result.receiveMoney = result.receiveMoney + info.night_4_a3_money1;
                        }
                    }
                    while (lastTime_night > 0 && info.night_4_a3_time2 > 0)
                    {
                        if (lastTime_night >= info.night_4_a3_time2)
                        {
                            lastTime_night = lastTime_night - info.night_4_a3_time2;
                            result.receiveMoney = result.receiveMoney + info.night_4_a3_money2;
                        }
                        else
                        {
                            lastTime_night = 0;
                            result.receiveMoney = result.receiveMoney + info.night_4_a3_money2;
                        }
                    }
                }
            }
            else
            {
                //全部按白天计费
                if (info.day_4_Type == 1)
                {
                    // Day rates over the remaining length, for the two-window rule's short case or
                    // a day start when the day rules cover the whole day.
                    int lastTime_day = tatolMinutes;
                    lastTime_day = lastTime_day - info.day_4_time1;
                    if (lastTime_day < 0)
                    {
                        lastTime_day = 0;
                    }
                    result.receiveMoney = result.receiveMoney + info.day_4_money1;
                    int m_time3 = info.day_4_time1;
                    while (lastTime_day > 0)
                    {
                        if (info.day_4_time31 > 0)
                        {
                            if (m_time3 < info.day_4_time31)
                            {
                                if (lastTime_day > info.day_4_time2)
                                {
                                    m_time3 = m_time3 + info.day_4_time2;
                                }
                                else
                                {
                                    m_time3 = m_time3 + lastTime_day;
                                }
                                lastTime_day = lastTime_day - info.day_4_time2;
                                if (lastTime_day < 0)
                                {
                                    lastTime_day = 0;
                                }
                                result.receiveMoney = result.receiveMoney + info.day_4_money2;
                            }
                            else
                            {

                                lastTime_day = lastTime_day - info.day_4_time32;
                                if (lastTime_day < 0)
                                {
                                    lastTime_day = 0;
                                }
                                result.receiveMoney = result.receiveMoney + info.day_4_money33;
                            }
                        }
                        else
                        {
                            if (lastTime_day >= info.day_4_time2)
                            {
                                lastTime_day = lastTime_day - info.day_4_time2;
                                result.receiveMoney = result.receiveMoney + info.day_4_money2;
                            }
                            else
                            {
                                lastTime_day = 0;
                                result.receiveMoney = result.receiveMoney + info.day_4_money2;
                            }
                        }
                    }
                }
                //计费模式12
                else if (info.day_4_Type == 2)
                {
                    result.receiveMoney = result.receiveMoney + info.day_4_moneyByCount;
                }
                //计费模式3
                else if (info.day_4_Type == 3)
                {
                    int lastTime_day = tatolMinutes;
                    int ttmp1 = 0;
                    while (ttmp1 < info.day_4_a3_hour && lastTime_day > 0 && info.day_4_a3_time1 > 0)
                    {
                        if (lastTime_day >= info.day_4_a3_time1)
                        {
                            ttmp1 = ttmp1 + info.day_4_a3_time1;
                            lastTime_day = lastTime_day - info.day_4_a3_time1;
                            result.receiveMoney = result.receiveMoney + info.day_4_a3_money1;
                        }
                        else
                        {
                            ttmp1 = ttmp1 + lastTime_day;
                            lastTime_day = 0;
                            result.receiveMoney = result.receiveMoney + info.day_4_a3_money1;
                        }
                    }
                    while (lastTime_day > 0 && info.day_4_a3_time2 > 0)
                    {
                        if (lastTime_day >= info.day_4_a3_time2)
                        {
                            lastTime_day = lastTime_day - info.day_4_a3_time2;
                            result.receiveMoney = result.receiveMoney + info.day_4_a3_money2;
                        }
                        else
                        {
                            lastTime_day = 0;
                            result.receiveMoney = result.receiveMoney + info.day_4_a3_money2;
                        }
                    }
                }
            }
            //一天多次进出最大收费（读取第一次的时间为准）
            if (info.limit_4_maxMoneyByDayOrNight == 1 && ts.Days == 0 && lastTime_tmp < 1440)
            {
                // Same-day stays under 24 hours are capped per window against what the plate paid
                // on entries since that window opened. The day window counts only when the present
                // time lies inside the day window built on the start date.
                DateTime InParkTime0 = DateTime.MinValue;
                DateTime nowtime = DateTime.Now;
                decimal maxMoney = 0;
                if (charge_day_4_Type == 1)
                {
                    if (nowtime >= n_beginTime && nowtime <= n_endTime)
                    {
                        // The day window's start time is put on today's date, and payments on
                        // entries from then on count.
                        DateTime.TryParse(System.DateTime.Now.ToString("yyyy-MM-dd") + " " + n_beginTime.ToString("HH:mm:ss"), out InParkTime0);
                        maxMoney = info.day_4_money3;
                    }
                }
                else
                {
                    // The night end is taken on beginTime's date here. When it falls before the
                    // night start, the window is moved so that it spans midnight around
                    // beginTime.
                    DateTime.TryParse(beginTime.ToString("yyyy-MM-dd") + " " + info.night_4_endTime, out DateTime nn_endTime);
                    DateTime nn_beginTime = n_beginTime1;
                    if (nn_endTime <= nn_beginTime)
                    {
                        if (beginTime < nn_endTime)
                        {
                            nn_beginTime = nn_beginTime.AddDays(-1);
                        }
                        else
                        {
                            nn_endTime = nn_endTime.AddDays(1);
                        }
                    }
                    if (nowtime >= nn_beginTime && nowtime <= nn_endTime)
                    {
                        InParkTime0 = nn_beginTime;
                        maxMoney = info.night_4_money3;
                    }
                }
                // Example: night cap 15, 10 paid on entries since the window opened and 8 computed
                // give 5; with 15 or more paid the fee is 0.
                if (InParkTime0 > DateTime.MinValue)
                {
                    // Sums this plate's nowPayMoney plus prePayMoney on entries since the window
                    // opened.
                    decimal payMoneyAmount = DBHelper.ExecuteDecimal("select SUM(nowPayMoney+prePayMoney) from Sys_Park_OutParkRecords  where plateNumber='" + SqlValue(plateNumber) + "' and InParkTime>='" + InParkTime0.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    if (payMoneyAmount > 0 && maxMoney > 0)
                    {
                        if (payMoneyAmount >= maxMoney)
                        {
                            result.receiveMoney = 0;
                        }
                        else
                        {
                            decimal cha2 = maxMoney - payMoneyAmount;
                            if (cha2 < 0)
                            {
                                cha2 = 0;
                            }
                            if (result.receiveMoney > cha2)
                            {
                                result.receiveMoney = cha2;
                            }
                        }
                        Log.Debug(plateNumber + "|" + (charge_day_4_Type == 1 ? "白天" : "夜间") + "|段最高收费多次进出限额判断，已缴费：" + payMoneyAmount + "元，应收金额：" + result.receiveMoney);
                    }
                }
            }
            // The remaining part never costs more than the daily cap when chargeWay is 0.
            if (result.receiveMoney > limit_4_maxMoney && limit_4_maxMoney > 0 && info.chargeWay == 0 && info.limit_4_maxMoneyNoOpen == 0)
            {
                result.receiveMoney = limit_4_maxMoney;
            }

            //跨天在这上面加上合计的天数
            if (ts.Days > 0 && info.chargeWay == 0 && info.limit_4_maxMoneyNoOpen == 0)
            {
                // Adds the whole days removed near the start at the daily cap each. Example: 2
                // days and a cap of 40 add 80.
                result.receiveMoney = result.receiveMoney + (ts.Days * limit_4_maxMoney);
            }
            //本次计费结论是则计算附加扣费
            switch (info.add_4_type)
            {
                // Type 1 surcharges by length: more than add_4_hour1 hours up to add_4_hour2 hours
                // adds one amount, more than add_4_hour3 hours adds the other. Example: hours 2, 4
                // and 8 give the first for 3 hours, the second for 10 and nothing for 5.
                case 1:
                    if (lastTime_tmp > info.add_4_hour1 * 60 && lastTime_tmp <= info.add_4_hour2 * 60)
                    {
                        result.receiveMoney = result.receiveMoney + info.add_4_hour1to2_Money;
                    }
                    else
                    {
                        if (lastTime_tmp > info.add_4_hour3 * 60)
                        {
                            result.receiveMoney = result.receiveMoney + info.add_4_hour3_Money;
                        }
                    }
                    break;
                case 2:
                    // Type 2 adds add_4_hour4_0ToMoney for each crossing
                    // MyDateUtil.GetCrossingCount reports for 0 between the original start and the
                    // exit.
                    int cont10 = MyDateUtil.GetCrossingCount(beginTime_0, endTime, 0);
                    if (cont10 > 0)
                    {
                        result.receiveMoney = result.receiveMoney + (info.add_4_hour4_0ToMoney * cont10);
                    }
                    break;
            }


            // The logged start is the shifted one, after any whole-day removal.
            Log.Debug("计费--收费标准：" + chargeId + "|开始时间：" + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" + endTime.ToString("yyyy-MM-dd HH:mm:ss") +
               "|code=" + result.code + "|结果：" + result.message + "|金额：" + result.receiveMoney);
            return result;


        }
        /// <summary>
        /// 计费方式4  按天计算
        /// </summary>
        /// <param name="maxCount">防止死循环次数</param>
        /// <param name="chargeId">收费方案id</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="info">计费结构</param>
        /// <param name="dayType">是否是白天</param>
        /// <param name="TotalMinutes">时长</param>
        /// <param name="maxMoney">封顶金额</param>
        /// <param name="beginTime_0_TotalMinutes">开始时间转分钟</param>
        /// <param name="day_4_beginTime_0_TotalMinutes">白天开始时间</param>
        /// <param name="day_4_endTime_0_TotalMinutes">白天结束时间分钟</param>
        /// <param name="night_4_beginTime_0_TotalMinutes">夜间开始时间分钟</param>
        /// <param name="night_4_endTime_0_TotalMinutes">夜间结束时间分钟</param>
        /// <param name="IsFreeDiscount">免费冲抵权限</param>
        /// <param name="endTime_0_TotalMinutes">结束时间转分钟</param>
        /// <param name="preTimeTotalMinutes_final">上次时间段</param>
        /// <param name="result">输出结果</param>
        private static void Charge4_DayType(int maxCount, int chargeId, DateTime beginTime, DateTime endTime,
            ChargeInfo4 info, int dayType, int TotalMinutes, decimal maxMoney, int beginTime_0_TotalMinutes,
            int day_4_beginTime_0_TotalMinutes, int day_4_endTime_0_TotalMinutes, int night_4_beginTime_0_TotalMinutes,
            int night_4_endTime_0_TotalMinutes, int IsFreeDiscount, int endTime_0_TotalMinutes, int preTimeTotalMinutes_final, ref ChargeResult result)
        {
            // Walks the stay window by window: a day call (dayType 1) prices minutes up to the day
            // window end and hands the rest to a night call, which hands back in turn. Positions
            // are minutes after the start date's midnight, the amount accumulates in result by
            // ref, and progress shared across calls lives in info: IsFree, IsFreeMinutes,
            // dayIsCharge and day_4_KuaDuanOnlyFirstMoney.
            bool doCharge4_DayType = true;
            // Calls run with maxCount 0 to 10, at most 11 levels; minutes still left after that
            // add nothing.
            if (maxCount > 10)
            {
                doCharge4_DayType = false;
            }
            if (doCharge4_DayType)
            {
                maxCount++;
                // A start at or past the night end, which happens after the 1440 shift for early
                // mornings, is moved back one day.
                if (beginTime_0_TotalMinutes >= night_4_endTime_0_TotalMinutes)
                {
                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes - 1440;
                }
                // saveTime keeps the length this call received, for the single-first-unit rule.
                int saveTime = TotalMinutes;
                if (dayType == 1)
                {
                    // dayIsCharge records the window the walk started in when either transition
                    // flag is set: 2 after a day start and 1 after a night start. The handing-over
                    // calls switch it, so the starting window charges its first unit and each
                    // window entered from the other one skips it under day_4_NightToDay or
                    // day_4_DayToNight.
                    if (info.dayIsCharge == 0 && (info.day_4_NightToDay == 1 || info.day_4_DayToNight == 1))
                    {
                        info.dayIsCharge = 2;
                    }
                    if (info.day_4_Type <= 1)
                    {
                        //当前白天已计费的时间
                        int m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        int use_time2 = TotalMinutes;
                        if (m_time2 <= TotalMinutes)
                        {
                            use_time2 = m_time2;
                        }
                        // m_time2 is the room left in the day window from the current position; cc
                        // keeps it as the next call's preTimeTotalMinutes_final.
                        int cc = m_time2;
                        // A remainder of free minutes carried from an earlier window becomes this
                        // window's free time.
                        if (info.IsFreeMinutes > 0 && info.IsFree && IsFreeDiscount == 1)
                        {
                            info.day_4_time3 = info.IsFreeMinutes;
                            info.IsFree = false;
                        }
                        // Free minutes are used once across the walk: they cover this window up to
                        // its end, and any part past the end is stored in IsFreeMinutes for the
                        // next window. Example: 30 free with 20 minutes of window left uses 20 and
                        // carries 10.
                        if (info.day_4_time3 > 0 && !info.IsFree && IsFreeDiscount == 1)
                        {
                            info.IsFree = true;
                            if (info.day_4_time3 <= m_time2)
                            {
                                info.IsFreeMinutes = 0;
                                TotalMinutes = TotalMinutes - info.day_4_time3;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_time3;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            else
                            {
                                info.IsFreeMinutes = info.day_4_time3 - m_time2;
                                TotalMinutes = TotalMinutes - m_time2;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        }
                        if (TotalMinutes > 0)
                        {
                            //日转夜超时计费
                            if (m_time2 > 0)
                            {
                                //是否可以计第二段时间
                                decimal moneyBeforeSegment = 0;
                                //判断是否有跨天时间
                                bool doisdaytoen = false;
                                // The first unit is skipped when the day is entered from a night
                                // under day_4_NightToDay. A short previous window, no longer than
                                // day_4_ToMaxTime, charges it again, and a stay already past whole
                                // days always skips it when day_4_ToMaxTime is set.
                                if (info.day_4_NightToDay == 1 && info.dayIsCharge == 1)
                                {
                                    doisdaytoen = true;
                                }
                                if (doisdaytoen && info.day_4_ToMaxTime > 0 && preTimeTotalMinutes_final > 0 && preTimeTotalMinutes_final <= info.day_4_ToMaxTime)
                                {
                                    doisdaytoen = false;
                                }
                                if (info.day_4_ToMaxTime > 0 && info.days > 0)
                                {
                                    doisdaytoen = true;
                                }
                                if (!doisdaytoen)
                                {
                                    moneyBeforeSegment = result.receiveMoney;
                                    //首时段计费
                                    int firstPeriodUsed = 0;
                                    // With chargeTimeMode 0 a first unit longer than the window's
                                    // room charges day_4_money1 but uses only the minutes to the
                                    // window end; otherwise it uses its full length, reaching past
                                    // the end if needed.
                                    if (info.day_4_time1 > m_time2 && info.chargeTimeMode == 0)
                                    {
                                        firstPeriodUsed = m_time2;
                                        TotalMinutes = TotalMinutes - m_time2;
                                        result.receiveMoney = result.receiveMoney + info.day_4_money1;
                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                    }
                                    else
                                    {
                                        firstPeriodUsed = info.day_4_time1;
                                        TotalMinutes = TotalMinutes - info.day_4_time1;
                                        result.receiveMoney = result.receiveMoney + info.day_4_money1;
                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_time1;
                                    }
                                    m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                                    // Single-first-unit rule: when the first unit was cut at the
                                    // window end and the exit lies at or past the night start, the
                                    // rest of that unit is taken from the following minutes
                                    // without another charge, once per walk. Example: a 60-minute
                                    // first unit with 20 minutes left charges once and skips the
                                    // next 40.
                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && endTime_0_TotalMinutes >= night_4_beginTime_0_TotalMinutes)
                                    {
                                        if (!(m_time2 > 0))
                                        {
                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                            TotalMinutes = TotalMinutes - (info.day_4_time1 - firstPeriodUsed);
                                            beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + (info.day_4_time1 - firstPeriodUsed);
                                            if (TotalMinutes < 0)
                                            {
                                                TotalMinutes = 0;
                                            }
                                        }
                                        else
                                        {
                                            int firstPeriodEnd = beginTime_0_TotalMinutes + (info.day_4_time1 - firstPeriodUsed);
                                            if (firstPeriodEnd > day_4_endTime_0_TotalMinutes)
                                            {
                                                info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                TotalMinutes = TotalMinutes - (info.day_4_time1 - firstPeriodUsed);
                                                result.receiveMoney = result.receiveMoney + info.day_4_money1;
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + (info.day_4_time1 - firstPeriodUsed);
                                                if (TotalMinutes < 0)
                                                {
                                                    TotalMinutes = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                                // When the whole stay handed to this call fits in one first unit
                                // and the window is used up, the rest is dropped, so such a stay
                                // costs day_4_money1 once.
                                if (info.day_4_KuaDuanOnlyFirstMoney == 1 && saveTime <= info.day_4_time1 && m_time2 <= 0 && TotalMinutes > 0)
                                {
                                    TotalMinutes = 0;
                                    info.day_4_KuaDuanOnlyFirstMoney = 0;
                                }
                                if (TotalMinutes <= 0)
                                {
                                    TotalMinutes = 0;
                                    // The per-segment cap day_4_money3 applies only to money added
                                    // within this call. moneyBeforeSegment holds the amount charged before
                                    // this segment, for example 10 before, 25 added, cap 20 gives
                                    // 30.
                                    decimal cha2 = result.receiveMoney - moneyBeforeSegment;
                                    if (cha2 > info.day_4_money3 && info.day_4_money3 > 0)
                                    {
                                        result.receiveMoney = info.day_4_money3 + moneyBeforeSegment;
                                    }
                                }
                                else
                                {
                                    // Unit loop bounded by the day window end, since m_time2 must
                                    // stay above 0.
                                    int m_time3 = info.day_4_time1;
                                    while (TotalMinutes > 0 && m_time2 > 0 && (beginTime_0_TotalMinutes < day_4_endTime_0_TotalMinutes || info.day_4_DayInParkAlways == 1))
                                    {
                                        int more_minute = 0;
                                        //false 按次计费结束，true 分钟计费结束
                                        bool is_more_minute = false;
                                        // is_more_minute is set for a day entered from a night
                                        // under day_4_NightToDay when the third-tier fields are
                                        // all positive, cleared after a short previous window, and
                                        // forced on for multi-day stays when day_4_ToMaxTime is
                                        // set. While set and day_4_time31 is positive, units are
                                        // day_4_time32 at day_4_money33 from the start.
                                        if (info.day_4_time31 > 0 && info.day_4_time32 > 0 && info.day_4_money33 > 0 && (info.day_4_NightToDay == 1 && info.dayIsCharge == 1))
                                        {
                                            is_more_minute = true;
                                        }
                                        if (is_more_minute && info.day_4_ToMaxTime > 0 && preTimeTotalMinutes_final > 0 && preTimeTotalMinutes_final <= info.day_4_ToMaxTime)
                                        {
                                            is_more_minute = false;
                                        }
                                        if (info.day_4_ToMaxTime > 0 && info.days > 0)
                                        {
                                            is_more_minute = true;
                                        }
                                        if (info.day_4_time31 > 0 && m_time2 > 0)
                                        {
                                            if (TotalMinutes >= info.day_4_time2)
                                            {
                                                if (m_time3 < info.day_4_time31 && !is_more_minute)
                                                {
                                                    // chargeTimeMode 1 or enough room uses a full
                                                    // day_4_time2 unit; otherwise the unit stops at the
                                                    // window end while still costing day_4_money2.
                                                    if (m_time2 >= info.day_4_time2 || info.chargeTimeMode == 1)
                                                    {
                                                        TotalMinutes = TotalMinutes - info.day_4_time2;
                                                        m_time3 = m_time3 + info.day_4_time2;
                                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_time2;
                                                    }
                                                    else
                                                    {
                                                        TotalMinutes = TotalMinutes - m_time2;
                                                        more_minute = m_time2;
                                                        m_time3 = m_time3 + m_time2;
                                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                                    }
                                                    if (TotalMinutes < 0)
                                                    {
                                                        TotalMinutes = 0;
                                                    }
                                                    result.receiveMoney = result.receiveMoney + info.day_4_money2;
                                                }
                                                else
                                                {
                                                    TotalMinutes = TotalMinutes - info.day_4_time32;
                                                    if (TotalMinutes < 0)
                                                    {
                                                        TotalMinutes = 0;
                                                    }
                                                    result.receiveMoney = result.receiveMoney + info.day_4_money33;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_time32;
                                                    // Single-first-unit rule inside the loop: a leftover
                                                    // no longer than one first unit, counted with the
                                                    // room this pass began with, is dropped; otherwise
                                                    // the part of a first unit that the room did not
                                                    // cover is skipped.
                                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && endTime_0_TotalMinutes >= night_4_beginTime_0_TotalMinutes)
                                                    {
                                                        if (TotalMinutes > 0)
                                                        {
                                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                            int tart = TotalMinutes + m_time2;
                                                            if (tart <= info.day_4_time1)
                                                            {
                                                                TotalMinutes = 0;
                                                            }
                                                            else
                                                            {
                                                                tart = info.day_4_time1 - m_time2;
                                                                TotalMinutes = TotalMinutes - tart;
                                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                            }
                                                        }

                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (m_time3 < info.day_4_time31 && !is_more_minute)
                                                {
                                                    if (m_time2 >= info.day_4_time2 || info.chargeTimeMode == 1)
                                                    {
                                                        TotalMinutes = 0;
                                                        m_time3 = m_time3 + info.day_4_time2;
                                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_time2;
                                                    }
                                                    else
                                                    {
                                                        TotalMinutes = TotalMinutes - m_time2;
                                                        more_minute = m_time2;
                                                        m_time3 = m_time3 + m_time2;
                                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                                    }
                                                    if (TotalMinutes < 0)
                                                    {
                                                        TotalMinutes = 0;
                                                    }
                                                    result.receiveMoney = result.receiveMoney + info.day_4_money2;
                                                }
                                                else
                                                {
                                                    TotalMinutes = TotalMinutes - info.day_4_time32;
                                                    if (TotalMinutes < 0)
                                                    {
                                                        TotalMinutes = 0;
                                                    }
                                                    result.receiveMoney = result.receiveMoney + info.day_4_money33;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_time32;
                                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && endTime_0_TotalMinutes >= night_4_beginTime_0_TotalMinutes)
                                                    {
                                                        if (TotalMinutes > 0)
                                                        {
                                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                            int tart = TotalMinutes + m_time2;
                                                            if (tart <= info.day_4_time1)
                                                            {
                                                                TotalMinutes = 0;
                                                            }
                                                            else
                                                            {
                                                                tart = info.day_4_time1 - m_time2;
                                                                TotalMinutes = TotalMinutes - tart;
                                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                        else if (m_time2 > 0)
                                        {
                                            if (TotalMinutes >= info.day_4_time2)
                                            {
                                                if (m_time2 >= info.day_4_time2 || info.chargeTimeMode == 1)
                                                {
                                                    TotalMinutes = TotalMinutes - info.day_4_time2;
                                                    result.receiveMoney = result.receiveMoney + info.day_4_money2;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_time2;
                                                }
                                                else
                                                {
                                                    more_minute = m_time2;
                                                    TotalMinutes = TotalMinutes - m_time2;
                                                    result.receiveMoney = result.receiveMoney + info.day_4_money2;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && endTime_0_TotalMinutes >= night_4_beginTime_0_TotalMinutes)
                                                    {
                                                        if (TotalMinutes > 0)
                                                        {
                                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                            int tart = TotalMinutes + m_time2;
                                                            if (tart <= info.day_4_time1)
                                                            {
                                                                TotalMinutes = 0;
                                                            }
                                                            else
                                                            {
                                                                tart = info.day_4_time1 - m_time2;
                                                                TotalMinutes = TotalMinutes - tart;
                                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (m_time2 >= info.day_4_time2 || info.chargeTimeMode == 1)
                                                {
                                                    TotalMinutes = 0;
                                                    result.receiveMoney = result.receiveMoney + info.day_4_money2;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                                }
                                                else
                                                {
                                                    more_minute = m_time2;
                                                    TotalMinutes = TotalMinutes - m_time2;
                                                    result.receiveMoney = result.receiveMoney + info.day_4_money2;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && endTime_0_TotalMinutes >= night_4_beginTime_0_TotalMinutes)
                                                    {
                                                        if (TotalMinutes > 0)
                                                        {
                                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                            int tart = TotalMinutes + m_time2;
                                                            if (tart <= info.day_4_time1)
                                                            {
                                                                TotalMinutes = 0;
                                                            }
                                                            else
                                                            {
                                                                tart = info.day_4_time1 - m_time2;
                                                                TotalMinutes = TotalMinutes - tart;
                                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                        m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                                    }

                                    // Cap on what the first unit and the unit loop added in this
                                    // call, as in the branch above.
                                    decimal cha1 = result.receiveMoney - moneyBeforeSegment;
                                    if (cha1 > info.day_4_money3 && info.day_4_money3 > 0)
                                    {
                                        result.receiveMoney = info.day_4_money3 + moneyBeforeSegment;
                                    }
                                    // Minutes remain after the day window, so they go to a night
                                    // call with this window's starting room as the previous
                                    // length.
                                    if (TotalMinutes > 0)
                                    {
                                        if (info.dayIsCharge == 1)
                                        {
                                            info.dayIsCharge = 2;
                                        }
                                        Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 2, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                        day_4_beginTime_0_TotalMinutes,
                                        day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                    }
                                }

                            }
                            else
                            {
                                // No room left in the day window at all: the whole remainder goes
                                // straight to a night call.
                                if (TotalMinutes > 0)
                                {
                                    if (info.dayIsCharge == 1)
                                    {
                                        info.dayIsCharge = 2;
                                    }
                                    Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 2, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                    day_4_beginTime_0_TotalMinutes,
                                    day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                }
                            }
                        }
                    }
                    //计费模式12
                    else if (info.day_4_Type == 2)
                    {
                        //当前白天已计费的时间
                        int m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        int use_time2 = TotalMinutes;
                        if (m_time2 <= TotalMinutes)
                        {
                            use_time2 = m_time2;
                        }
                        int cc = m_time2;
                        if (info.IsFreeMinutes > 0 && info.IsFree && IsFreeDiscount == 1)
                        {
                            info.day_4_time3 = info.IsFreeMinutes;
                            info.IsFree = false;
                        }
                        if (info.day_4_time3 > 0 && !info.IsFree && IsFreeDiscount == 1)
                        {
                            info.IsFree = true;
                            if (info.day_4_time3 <= m_time2)
                            {
                                info.IsFreeMinutes = 0;
                                TotalMinutes = TotalMinutes - info.day_4_time3;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_time3;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            else
                            {
                                info.IsFreeMinutes = info.day_4_time3 - m_time2;
                                TotalMinutes = TotalMinutes - m_time2;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        }
                        if (TotalMinutes > 0)
                        {

                            // Type 2 charges day_4_moneyByCount once and moves the position to the
                            // day window end, handing any rest to a night call.
                            TotalMinutes = TotalMinutes - m_time2;
                            beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                            result.receiveMoney = result.receiveMoney + info.day_4_moneyByCount;
                            m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                            if (TotalMinutes > 0)
                            {
                                Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 2, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                day_4_beginTime_0_TotalMinutes,
                                day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                            }
                        }
                    }
                    //计费模式3
                    else if (info.day_4_Type == 3)
                    {
                        //当前白天已计费的时间
                        int m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        int use_time2 = TotalMinutes;
                        if (m_time2 <= TotalMinutes)
                        {
                            use_time2 = m_time2;
                        }
                        int cc = m_time2;
                        if (info.IsFreeMinutes > 0 && info.IsFree && IsFreeDiscount == 1)
                        {
                            info.day_4_time3 = info.IsFreeMinutes;
                            info.IsFree = false;
                        }
                        if (info.day_4_time3 > 0 && !info.IsFree && IsFreeDiscount == 1)
                        {
                            info.IsFree = true;
                            if (info.day_4_time3 <= m_time2)
                            {
                                info.IsFreeMinutes = 0;
                                TotalMinutes = TotalMinutes - info.day_4_time3;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_time3;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            else
                            {
                                info.IsFreeMinutes = info.day_4_time3 - m_time2;
                                TotalMinutes = TotalMinutes - m_time2;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        }
                        if (TotalMinutes > 0)
                        {
                            if (TotalMinutes > 0)
                            {
                                // Type 3 first phase: day_4_a3_time1 units until day_4_a3_hour
                                // minutes, without checking the window end; if it runs past,
                                // m_time2 turns negative and the second-phase loop is skipped.
                                decimal moneyBeforeSegment = result.receiveMoney;
                                int ttmp1 = 0;
                                while (ttmp1 < info.day_4_a3_hour && TotalMinutes > 0 && info.day_4_a3_time1 > 0)
                                {
                                    if (TotalMinutes >= info.day_4_a3_time1)
                                    {
                                        ttmp1 = ttmp1 + info.day_4_a3_time1;
                                        TotalMinutes = TotalMinutes - info.day_4_a3_time1;
                                        result.receiveMoney = result.receiveMoney + info.day_4_a3_money1;
                                    }
                                    else
                                    {
                                        ttmp1 = ttmp1 + TotalMinutes;
                                        TotalMinutes = 0;
                                        result.receiveMoney = result.receiveMoney + info.day_4_a3_money1;
                                    }
                                }
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + ttmp1;
                                m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                                if (TotalMinutes <= 0)
                                {
                                    TotalMinutes = 0;
                                    decimal cha2 = result.receiveMoney - moneyBeforeSegment;
                                    if (cha2 > info.day_4_money3 && info.day_4_money3 > 0)
                                    {
                                        result.receiveMoney = info.day_4_money3 + moneyBeforeSegment;
                                    }
                                }
                                else
                                {
                                    // Second phase: day_4_a3_time2 units bounded by the window
                                    // end, a cut unit still costing day_4_a3_money2.
                                    while (TotalMinutes > 0 && m_time2 > 0 && (beginTime_0_TotalMinutes < day_4_endTime_0_TotalMinutes || info.day_4_DayInParkAlways == 1)
                                    && info.day_4_a3_time1 > 0 && info.day_4_a3_time2 > 0)
                                    {
                                        ttmp1 = 0;
                                        if (TotalMinutes >= info.day_4_a3_time2)
                                        {
                                            if (m_time2 >= info.day_4_a3_time2)
                                            {
                                                TotalMinutes = TotalMinutes - info.day_4_a3_time2;
                                                try
                                                {
                                                    result.receiveMoney = result.receiveMoney + info.day_4_a3_money2;
                                                }
                                                catch (Exception)
                                                {
                                                }
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.day_4_a3_time2;
                                            }
                                            else
                                            {
                                                ttmp1 = m_time2;
                                                TotalMinutes = TotalMinutes - m_time2;
                                                try
                                                {
                                                    result.receiveMoney = result.receiveMoney + info.day_4_a3_money2;
                                                }
                                                catch (Exception)
                                                {
                                                }
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                            }
                                        }
                                        else
                                        {
                                            if (m_time2 >= info.day_4_a3_time2)
                                            {
                                                TotalMinutes = 0;
                                                result.receiveMoney = result.receiveMoney + info.day_4_a3_money2;
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                            }
                                            else
                                            {
                                                ttmp1 = m_time2;
                                                TotalMinutes = TotalMinutes - m_time2;
                                                result.receiveMoney = result.receiveMoney + info.day_4_a3_money2;
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                            }
                                        }
                                        m_time2 = day_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                                    }
                                    // Same per-call cap at day_4_money3 as for type 1.
                                    decimal cha1 = result.receiveMoney - moneyBeforeSegment;
                                    if (cha1 > info.day_4_money3 && info.day_4_money3 > 0)
                                    {
                                        result.receiveMoney = info.day_4_money3 + moneyBeforeSegment;
                                    }
                                    if (TotalMinutes > 0)
                                    {
                                        if (info.dayIsCharge == 1)
                                        {
                                            info.dayIsCharge = 2;
                                        }
                                        Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 2, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                        day_4_beginTime_0_TotalMinutes,
                                        day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                    }

                                }
                            }
                            else
                            {
                                if (TotalMinutes > 0)
                                {
                                    if (info.dayIsCharge == 1)
                                    {
                                        info.dayIsCharge = 2;
                                    }
                                    Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 2, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                    day_4_beginTime_0_TotalMinutes,
                                    day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                }
                            }
                        }
                    }
                }
                else if (dayType == 2)
                {

                    // Night side mirror of the day side: dayIsCharge becomes 1 for a walk that
                    // starts in the night.
                    if (info.dayIsCharge == 0 && (info.day_4_NightToDay == 1 || info.day_4_DayToNight == 1))
                    {
                        info.dayIsCharge = 1;
                    }
                    // With the night end on the next date (above 1440), a position still before
                    // this morning's night end uses the earlier end. Example: start 180 and night
                    // end 1860 use 420.
                    if (night_4_endTime_0_TotalMinutes > 1440 && night_4_endTime_0_TotalMinutes - 1440 > beginTime_0_TotalMinutes)
                    {
                        night_4_endTime_0_TotalMinutes = night_4_endTime_0_TotalMinutes - 1440;
                    }
                    if (info.night_4_Type <= 1)
                    {
                        //当前夜间已计费的时间
                        int m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        int use_time2 = TotalMinutes;
                        if (m_time2 <= TotalMinutes)
                        {
                            use_time2 = m_time2;
                        }
                        int cc = m_time2;
                        if (info.IsFreeMinutes > 0 && info.IsFree && IsFreeDiscount == 1)
                        {
                            info.night_4_time3 = info.IsFreeMinutes;
                            info.IsFree = false;
                        }
                        if (info.night_4_time3 > 0 && !info.IsFree && IsFreeDiscount == 1)
                        {
                            info.IsFree = true;
                            if (info.night_4_time3 <= m_time2)
                            {
                                info.IsFreeMinutes = 0;
                                TotalMinutes = TotalMinutes - info.night_4_time3;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time3;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            else
                            {
                                info.IsFreeMinutes = info.night_4_time3 - m_time2;
                                TotalMinutes = TotalMinutes - m_time2;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        }
                        if (TotalMinutes > 0)
                        {
                            if (m_time2 > 0)
                            {
                                //是否可以计第二段时间
                                int firstPeriodUsed = 0;
                                decimal moneyBeforeSegment = result.receiveMoney;
                                bool doisdaytoen = false;
                                // The night skips its first unit when entered from a day under
                                // day_4_DayToNight, with the same day_4_ToMaxTime and info.days
                                // rules as the day side.
                                if (info.day_4_DayToNight == 1 && info.dayIsCharge == 2)
                                {
                                    doisdaytoen = true;
                                }
                                if (doisdaytoen && info.day_4_ToMaxTime > 0 && preTimeTotalMinutes_final > 0 && preTimeTotalMinutes_final <= info.day_4_ToMaxTime)
                                {
                                    doisdaytoen = false;
                                }
                                if (info.day_4_ToMaxTime > 0 && info.days > 0)
                                {
                                    doisdaytoen = true;
                                }
                                if (!doisdaytoen)
                                {
                                    //首时段计费
                                    if (info.night_4_time1 > m_time2 && info.chargeTimeMode == 0)
                                    {
                                        firstPeriodUsed = m_time2;
                                        TotalMinutes = TotalMinutes - m_time2;
                                        result.receiveMoney = result.receiveMoney + info.night_4_money1;
                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                    }
                                    else
                                    {
                                        firstPeriodUsed = info.night_4_time1;
                                        TotalMinutes = TotalMinutes - info.night_4_time1;
                                        result.receiveMoney = result.receiveMoney + info.night_4_money1;
                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time1;
                                    }
                                    m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                                    // The cut check compares the position within a day, taking
                                    // 1440 off positions past midnight, against the night end.
                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && ((beginTime_0_TotalMinutes > 1440 ? beginTime_0_TotalMinutes - 1440 : beginTime_0_TotalMinutes) >= night_4_endTime_0_TotalMinutes))
                                    {
                                        if (!(m_time2 > 0))
                                        {
                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                            TotalMinutes = TotalMinutes - (info.night_4_time1 - firstPeriodUsed);
                                            beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + (info.night_4_time1 - firstPeriodUsed);
                                            if (TotalMinutes < 0)
                                            {
                                                TotalMinutes = 0;
                                            }
                                        }
                                        else
                                        {
                                            int firstPeriodEnd = beginTime_0_TotalMinutes + (info.night_4_time1 - firstPeriodUsed);
                                            if (firstPeriodEnd > night_4_endTime_0_TotalMinutes)
                                            {
                                                info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                TotalMinutes = TotalMinutes - (info.night_4_time1 - firstPeriodUsed);
                                                result.receiveMoney = result.receiveMoney + info.night_4_money1;
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + (info.night_4_time1 - firstPeriodUsed);
                                                if (TotalMinutes < 0)
                                                {
                                                    TotalMinutes = 0;
                                                }
                                            }
                                        }
                                    }
                                    // A whole stay inside one night first unit costs
                                    // night_4_money1 once, as on the day side.
                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && saveTime <= info.night_4_time1 && m_time2 <= 0)
                                    {
                                        info.day_4_KuaDuanOnlyFirstMoney = 0;
                                        TotalMinutes = 0;
                                    }

                                }

                                if (TotalMinutes <= 0)
                                {
                                    TotalMinutes = 0;
                                    decimal cha2 = result.receiveMoney - moneyBeforeSegment;
                                    if (cha2 > info.night_4_money3 && info.night_4_money3 > 0)
                                    {
                                        result.receiveMoney = moneyBeforeSegment + info.night_4_money3;
                                    }
                                }
                                else
                                {
                                    int m_time3 = info.night_4_time1;
                                    // Unit loop bounded by the night end, with the same unit and
                                    // cut rules as the day loop.
                                    while (TotalMinutes > 0 && m_time2 > 0 && beginTime_0_TotalMinutes < night_4_endTime_0_TotalMinutes)
                                    {
                                        if (info.night_4_time31 > 0 && m_time2 > 0)
                                        {
                                            //false 按次计费结束，true 分钟计费结束
                                            bool is_more_minute = false;
                                            // is_more_minute switches to night_4_time32 units at
                                            // night_4_money33 for a night entered from a day,
                                            // under the same clearing and forcing rules as the day
                                            // side.
                                            if (info.night_4_time31 > 0 && info.night_4_time32 > 0 && info.night_4_money33 > 0 && (info.day_4_DayToNight == 1 && info.dayIsCharge == 2))
                                            {
                                                is_more_minute = true;
                                            }
                                            if (is_more_minute && info.day_4_ToMaxTime > 0 && preTimeTotalMinutes_final > 0 && preTimeTotalMinutes_final <= info.day_4_ToMaxTime)
                                            {
                                                is_more_minute = false;
                                            }
                                            if (info.day_4_ToMaxTime > 0 && info.days > 0)
                                            {
                                                is_more_minute = true;
                                            }
                                            if (TotalMinutes >= info.night_4_time2 && m_time2 > 0)
                                            {
                                                if (m_time3 < info.night_4_time31 && !is_more_minute)
                                                {
                                                    if (m_time2 >= info.night_4_time2 || info.chargeTimeMode == 1)
                                                    {
                                                        TotalMinutes = TotalMinutes - info.night_4_time2;
                                                        m_time3 = m_time3 + info.night_4_time2;
                                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time2;
                                                        if (TotalMinutes < 0)
                                                        {
                                                            TotalMinutes = 0;
                                                        }
                                                        result.receiveMoney = result.receiveMoney + info.night_4_money2;
                                                    }
                                                    else
                                                    {
                                                        TotalMinutes = TotalMinutes - m_time2;
                                                        firstPeriodUsed = m_time2;
                                                        m_time3 = m_time3 + m_time2;
                                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                                        if (TotalMinutes < 0)
                                                        {
                                                            TotalMinutes = 0;
                                                        }
                                                        result.receiveMoney = result.receiveMoney + info.night_4_money2;
                                                        if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && ((beginTime_0_TotalMinutes > 1440 ? beginTime_0_TotalMinutes - 1440 : beginTime_0_TotalMinutes) >= night_4_endTime_0_TotalMinutes))
                                                        {
                                                            if (TotalMinutes > 0)
                                                            {
                                                                info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                                int tart = TotalMinutes + m_time2;
                                                                if (tart <= info.night_4_time1)
                                                                {
                                                                    TotalMinutes = 0;
                                                                }
                                                                else
                                                                {
                                                                    tart = info.night_4_time1 - m_time2;
                                                                    TotalMinutes = TotalMinutes - tart;
                                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    TotalMinutes = TotalMinutes - info.night_4_time32;
                                                    if (TotalMinutes < 0)
                                                    {
                                                        TotalMinutes = 0;
                                                    }
                                                    result.receiveMoney = result.receiveMoney + info.night_4_money33;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time32;
                                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && ((beginTime_0_TotalMinutes > 1440 ? beginTime_0_TotalMinutes - 1440 : beginTime_0_TotalMinutes) >= night_4_endTime_0_TotalMinutes))
                                                    {
                                                        if (TotalMinutes > 0)
                                                        {
                                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                            int tart = TotalMinutes + m_time2;
                                                            if (tart <= info.night_4_time1)
                                                            {
                                                                TotalMinutes = 0;
                                                            }
                                                            else
                                                            {
                                                                tart = info.night_4_time1 - m_time2;
                                                                TotalMinutes = TotalMinutes - tart;
                                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (m_time3 < info.night_4_time31 && !is_more_minute)
                                                {
                                                    if (m_time2 >= info.night_4_time2 || info.chargeTimeMode == 1)
                                                    {
                                                        TotalMinutes = 0;
                                                        m_time3 = m_time3 + info.night_4_time2;
                                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time2;
                                                        result.receiveMoney = result.receiveMoney + info.night_4_money2;
                                                    }
                                                    else
                                                    {
                                                        TotalMinutes = TotalMinutes - m_time2;
                                                        firstPeriodUsed = m_time2;
                                                        m_time3 = m_time3 + m_time2;
                                                        beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                                        if (TotalMinutes < 0)
                                                        {
                                                            TotalMinutes = 0;
                                                        }
                                                        result.receiveMoney = result.receiveMoney + info.night_4_money2;
                                                        if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && ((beginTime_0_TotalMinutes > 1440 ? beginTime_0_TotalMinutes - 1440 : beginTime_0_TotalMinutes) >= night_4_endTime_0_TotalMinutes))
                                                        {
                                                            if (TotalMinutes > 0)
                                                            {
                                                                info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                                int tart = TotalMinutes + m_time2;
                                                                if (tart <= info.night_4_time1)
                                                                {
                                                                    TotalMinutes = 0;
                                                                }
                                                                else
                                                                {
                                                                    tart = info.night_4_time1 - m_time2;
                                                                    TotalMinutes = TotalMinutes - tart;
                                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    TotalMinutes = TotalMinutes - info.night_4_time32;
                                                    if (TotalMinutes < 0)
                                                    {
                                                        TotalMinutes = 0;
                                                    }
                                                    result.receiveMoney = result.receiveMoney + info.night_4_money33;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time32;
                                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && ((beginTime_0_TotalMinutes > 1440 ? beginTime_0_TotalMinutes - 1440 : beginTime_0_TotalMinutes) >= night_4_endTime_0_TotalMinutes))
                                                    {
                                                        if (TotalMinutes > 0)
                                                        {
                                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                            int tart = TotalMinutes + m_time2;
                                                            if (tart <= info.night_4_time1)
                                                            {
                                                                TotalMinutes = 0;
                                                            }
                                                            else
                                                            {
                                                                tart = info.night_4_time1 - m_time2;
                                                                TotalMinutes = TotalMinutes - tart;
                                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (m_time2 > 0)
                                        {
                                            if (TotalMinutes >= info.night_4_time2)
                                            {
                                                if (m_time2 >= info.night_4_time2 || info.chargeTimeMode == 1)
                                                {
                                                    TotalMinutes = TotalMinutes - info.night_4_time2;
                                                    result.receiveMoney = result.receiveMoney + info.night_4_money2;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time2;
                                                }
                                                else
                                                {
                                                    TotalMinutes = TotalMinutes - m_time2;
                                                    result.receiveMoney = result.receiveMoney + info.night_4_money2;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && ((beginTime_0_TotalMinutes > 1440 ? beginTime_0_TotalMinutes - 1440 : beginTime_0_TotalMinutes) >= night_4_endTime_0_TotalMinutes))
                                                    {
                                                        if (TotalMinutes > 0)
                                                        {
                                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                            int tart = TotalMinutes + m_time2;
                                                            if (tart <= info.night_4_time1)
                                                            {
                                                                TotalMinutes = 0;
                                                            }
                                                            else
                                                            {
                                                                tart = info.night_4_time1 - m_time2;
                                                                TotalMinutes = TotalMinutes - tart;
                                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (m_time2 >= info.night_4_time2 || info.chargeTimeMode == 1)
                                                {
                                                    TotalMinutes = 0;
                                                    result.receiveMoney = result.receiveMoney + info.night_4_money2;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time2;
                                                }
                                                else
                                                {
                                                    TotalMinutes = TotalMinutes - m_time2;
                                                    result.receiveMoney = result.receiveMoney + info.night_4_money2;
                                                    beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                                    if (info.day_4_KuaDuanOnlyFirstMoney == 1 && TotalMinutes > 0 && ((beginTime_0_TotalMinutes > 1440 ? beginTime_0_TotalMinutes - 1440 : beginTime_0_TotalMinutes) >= night_4_endTime_0_TotalMinutes))
                                                    {
                                                        if (TotalMinutes > 0)
                                                        {
                                                            info.day_4_KuaDuanOnlyFirstMoney = 0;
                                                            int tart = TotalMinutes + m_time2;
                                                            if (tart <= info.night_4_time1)
                                                            {
                                                                TotalMinutes = 0;
                                                            }
                                                            else
                                                            {
                                                                tart = info.night_4_time1 - m_time2;
                                                                TotalMinutes = TotalMinutes - tart;
                                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + tart;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                        m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                                    }
                                    // Caps what this call added at night_4_money3.
                                    decimal cha1 = result.receiveMoney - moneyBeforeSegment;
                                    if (cha1 > info.night_4_money3 && info.night_4_money3 > 0)
                                    {
                                        result.receiveMoney = moneyBeforeSegment + info.night_4_money3;
                                    }
                                    // Remaining minutes go to a day call; dayIsCharge 2 becomes 1
                                    // so that day counts as entered from a night.
                                    if (TotalMinutes > 0)
                                    {
                                        if (info.dayIsCharge == 2)
                                        {
                                            info.dayIsCharge = 1;
                                        }
                                        Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 1, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                        day_4_beginTime_0_TotalMinutes,
                                        day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                    }

                                }
                            }
                            else
                            {
                                if (TotalMinutes > 0)
                                {
                                    if (info.dayIsCharge == 2)
                                    {
                                        info.dayIsCharge = 1;
                                    }
                                    Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 1, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                    day_4_beginTime_0_TotalMinutes,
                                    day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                }
                            }
                        }

                    }
                    //计费模式12
                    else if (info.night_4_Type == 2)
                    {
                        //当前夜间已计费的时间
                        int m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        int use_time2 = TotalMinutes;
                        if (m_time2 <= TotalMinutes)
                        {
                            use_time2 = m_time2;
                        }
                        int cc = m_time2;
                        if (info.IsFreeMinutes > 0 && info.IsFree && IsFreeDiscount == 1)
                        {
                            info.night_4_time3 = info.IsFreeMinutes;
                            info.IsFree = false;
                        }
                        if (info.night_4_time3 > 0 && !info.IsFree && IsFreeDiscount == 1)
                        {
                            info.IsFree = true;
                            if (info.night_4_time3 <= m_time2)
                            {
                                info.IsFreeMinutes = 0;
                                TotalMinutes = TotalMinutes - info.night_4_time3;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time3;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            else
                            {
                                info.IsFreeMinutes = info.night_4_time3 - m_time2;
                                TotalMinutes = TotalMinutes - m_time2;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        }
                        if (TotalMinutes > 0)
                        {
                            if (m_time2 > 0)
                            {
                                // Type 2 night charges night_4_moneyByCount once and consumes the
                                // room to the night end before handing the rest to a day call.
                                TotalMinutes = TotalMinutes - m_time2;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                result.receiveMoney = result.receiveMoney + info.night_4_moneyByCount;
                                m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                                if (TotalMinutes > 0)
                                {

                                    Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 1, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                    day_4_beginTime_0_TotalMinutes,
                                    day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                }
                            }
                            else
                            {
                                if (TotalMinutes > 0)
                                {

                                    Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 1, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                    day_4_beginTime_0_TotalMinutes,
                                    day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                }
                            }

                        }
                    }
                    else if (info.night_4_Type == 3)
                    {
                        //当前夜间已计费的时间
                        int m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        int use_time2 = TotalMinutes;
                        if (m_time2 <= TotalMinutes)
                        {
                            use_time2 = m_time2;
                        }
                        int cc = m_time2;
                        if (info.IsFreeMinutes > 0 && info.IsFree && IsFreeDiscount == 1)
                        {
                            info.night_4_time3 = info.IsFreeMinutes;
                            info.IsFree = false;
                        }
                        if (info.night_4_time3 > 0 && !info.IsFree && IsFreeDiscount == 1)
                        {
                            info.IsFree = true;
                            if (info.night_4_time3 <= m_time2)
                            {
                                info.IsFreeMinutes = 0;
                                TotalMinutes = TotalMinutes - info.night_4_time3;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_time3;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            else
                            {
                                info.IsFreeMinutes = info.night_4_time3 - m_time2;
                                TotalMinutes = TotalMinutes - m_time2;
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                result.receiveMoney = result.receiveMoney + 0;
                            }
                            m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                        }
                        if (TotalMinutes > 0)
                        {
                            if (m_time2 > 0)
                            {
                                // Type 3 night: the first phase runs without a window bound and
                                // the second phase uses night_4_a3_time2 units up to the night
                                // end.
                                decimal moneyBeforeSegment = result.receiveMoney;
                                int ttmp1 = 0;
                                while (ttmp1 < info.night_4_a3_hour && TotalMinutes > 0 && info.night_4_a3_time1 > 0)
                                {
                                    if (TotalMinutes >= info.night_4_a3_time1)
                                    {
                                        ttmp1 = ttmp1 + info.night_4_a3_time1;
                                        TotalMinutes = TotalMinutes - info.night_4_a3_time1;
                                        result.receiveMoney = result.receiveMoney + info.night_4_a3_money1;
                                    }
                                    else
                                    {
                                        ttmp1 = ttmp1 + TotalMinutes;
                                        TotalMinutes = 0;
                                        result.receiveMoney = result.receiveMoney + info.night_4_a3_money1;
                                    }
                                }
                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + ttmp1;
                                m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                                if (TotalMinutes <= 0)
                                {
                                    TotalMinutes = 0;
                                    decimal cha2 = result.receiveMoney - moneyBeforeSegment;
                                    if (cha2 > info.night_4_money3 && info.night_4_money3 > 0)
                                    {
                                        result.receiveMoney = moneyBeforeSegment + info.night_4_money3;
                                    }
                                }
                                else
                                {
                                    while (TotalMinutes > 0 && beginTime_0_TotalMinutes < night_4_endTime_0_TotalMinutes
                                    && info.night_4_a3_time1 > 0 && info.night_4_a3_time2 > 0)
                                    {
                                        if (TotalMinutes >= info.night_4_a3_time2)
                                        {
                                            if (m_time2 >= info.night_4_a3_time2)
                                            {
                                                TotalMinutes = TotalMinutes - info.night_4_a3_time2;
                                                result.receiveMoney = result.receiveMoney + info.night_4_a3_money2;
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + info.night_4_a3_time2;
                                            }
                                            else
                                            {
                                                TotalMinutes = TotalMinutes - m_time2;
                                                result.receiveMoney = result.receiveMoney + info.night_4_a3_money2;
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                            }
                                        }
                                        else
                                        {
                                            if (m_time2 >= info.night_4_a3_time2)
                                            {
                                                TotalMinutes = 0;
                                                result.receiveMoney = result.receiveMoney + info.night_4_a3_money2;
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                            }
                                            else
                                            {
                                                TotalMinutes = TotalMinutes - m_time2;
                                                result.receiveMoney = result.receiveMoney + info.night_4_a3_money2;
                                                beginTime_0_TotalMinutes = beginTime_0_TotalMinutes + m_time2;
                                            }
                                        }
                                        m_time2 = night_4_endTime_0_TotalMinutes - beginTime_0_TotalMinutes;
                                    }
                                    decimal cha1 = result.receiveMoney - moneyBeforeSegment;
                                    if (cha1 > info.night_4_money3 && info.night_4_money3 > 0)
                                    {
                                        result.receiveMoney = moneyBeforeSegment + info.night_4_money3;
                                    }
                                    if (TotalMinutes > 0)
                                    {
                                        if (info.dayIsCharge == 2)
                                        {
                                            info.dayIsCharge = 1;
                                        }
                                        Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 1, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                        day_4_beginTime_0_TotalMinutes,
                                        day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                    }

                                }
                            }
                            else
                            {
                                if (TotalMinutes > 0)
                                {
                                    if (info.dayIsCharge == 2)
                                    {
                                        info.dayIsCharge = 1;
                                    }
                                    Charge4_DayType(maxCount, chargeId, beginTime, endTime, info, 1, TotalMinutes, maxMoney, beginTime_0_TotalMinutes,
                                    day_4_beginTime_0_TotalMinutes,
                                    day_4_endTime_0_TotalMinutes, night_4_beginTime_0_TotalMinutes, night_4_endTime_0_TotalMinutes, IsFreeDiscount, endTime_0_TotalMinutes, cc, ref result);
                                }
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// 计费方式5
        /// </summary>
        /// <param name="chargeId"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="info"></param>
        /// <param name="IsFreeDiscount"></param>
        /// <param name="plateNumber"></param>
        /// <returns></returns>
        private static ChargeResult Charge5(int chargeId, DateTime beginTime, DateTime endTime, ChargeInfo5 info, int IsFreeDiscount, string plateNumber)
        {
            ChargeResult result = new ChargeResult();
            result.code = 1;
            result.message = "计费成功";
            result.receiveMoney = 0;
            result.freeMoney = 0;
            result.prePayMoney = 0;
            result.nowPayMoney = 0;
            // Rounded-up minutes and free time handled as in Charge2.
            TimeSpan ts = endTime - beginTime;
            int m_minutes = (int)ts.TotalMinutes;
            if (ts.TotalMinutes - m_minutes > 0)
            {
                m_minutes = m_minutes + 1;
            }
            int m_day = ts.Days;
            info.basic_5_freeTime = cumulative_freeTime(info.chargeDayMoney, info.basic_5_freeTime, plateNumber);
            result.freeParkTime = info.basic_5_freeTime;
            if (m_minutes < result.freeParkTime)
            {
                result.freeParkTime = m_minutes;
            }
            if (info.basic_5_freeTime > 0 && m_minutes <= info.basic_5_freeTime)
            {
                result.code = 1;
                result.message = "未超过免费时间";
                return result;
            }

            //免费时段可用
            if (IsFreeDiscount == 1 && info.basic_5_freeTime > 0)
            {
                // IsFreeDiscount 1 shortens the stay by the free minutes; here the new length is
                // taken in whole minutes without the round-up used above.
                beginTime = beginTime.AddMinutes(info.basic_5_freeTime);
                if (endTime > beginTime)
                {
                    ts = endTime - beginTime;
                    m_minutes = (int)ts.TotalMinutes;
                    m_day = ts.Days;
                }
                else
                {
                    result.code = 1;
                    result.message = "未超过免费时间";
                    return result;
                }

            }
            // The daily cap: basic_5_maxMoney, or when it is 0 or less, the sum of all 24 hourly
            // prices in additive mode and the 24-hour price otherwise. Example: 24 prices of 2
            // give 48 in additive mode.
            decimal basic_5_maxMoney = info.basic_5_maxMoney;
            if (basic_5_maxMoney <= 0)
            {
                if (info.basic_5_addMoney == 1)
                {
                    basic_5_maxMoney = info.basic_5_money1 + info.basic_5_money2 + info.basic_5_money3 + info.basic_5_money4 + info.basic_5_money5 +
                                    info.basic_5_money6 + info.basic_5_money7 + info.basic_5_money8 + info.basic_5_money9 + info.basic_5_money10 +
                                    info.basic_5_money11 + info.basic_5_money12 + info.basic_5_money13 + info.basic_5_money14 + info.basic_5_money15 +
                                    info.basic_5_money16 + info.basic_5_money17 + info.basic_5_money18 + info.basic_5_money19 + info.basic_5_money20 +
                                    info.basic_5_money21 + info.basic_5_money22 + info.basic_5_money23 + info.basic_5_money24;
                }
                else
                {
                    basic_5_maxMoney = info.basic_5_money24;
                }
            }
            //小时计算
            if (ts.Days > 0)
            {
                // Whole days cost the cap each and are removed; the hourly table prices the rest.
                result.receiveMoney = ts.Days * basic_5_maxMoney;
                m_minutes = m_minutes - ts.Days * 1440;
                beginTime = beginTime.AddDays(ts.Days);
            }
            if (m_minutes > 0)
            {
                if (info.basic_5_addMoney == 1)
                {
                    // Additive mode: hour i adds basic_5_money i, a started hour counting whole.
                    // Example: 5, 3 and 3 for the first three hours give 11 for 130 minutes.
                    for (int i = 1; i <= 24 && m_minutes > 0; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money1;
                                m_minutes = m_minutes - 60;
                                break;
                            case 2:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money2;
                                m_minutes = m_minutes - 60;
                                break;
                            case 3:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money3;
                                m_minutes = m_minutes - 60;
                                break;
                            case 4:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money4;
                                m_minutes = m_minutes - 60;
                                break;
                            case 5:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money5;
                                m_minutes = m_minutes - 60;
                                break;
                            case 6:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money6;
                                m_minutes = m_minutes - 60;
                                break;
                            case 7:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money7;
                                m_minutes = m_minutes - 60;
                                break;
                            case 8:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money8;
                                m_minutes = m_minutes - 60;
                                break;
                            case 9:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money9;
                                m_minutes = m_minutes - 60;
                                break;
                            case 10:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money10;
                                m_minutes = m_minutes - 60;
                                break;
                            case 11:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money11;
                                m_minutes = m_minutes - 60;
                                break;
                            case 12:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money12;
                                m_minutes = m_minutes - 60;
                                break;
                            case 13:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money13;
                                m_minutes = m_minutes - 60;
                                break;
                            case 14:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money14;
                                m_minutes = m_minutes - 60;
                                break;
                            case 15:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money15;
                                m_minutes = m_minutes - 60;
                                break;
                            case 16:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money16;
                                m_minutes = m_minutes - 60;
                                break;
                            case 17:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money17;
                                m_minutes = m_minutes - 60;
                                break;
                            case 18:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money18;
                                m_minutes = m_minutes - 60;
                                break;
                            case 19:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money19;
                                m_minutes = m_minutes - 60;
                                break;
                            case 20:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money20;
                                m_minutes = m_minutes - 60;
                                break;
                            case 21:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money21;
                                m_minutes = m_minutes - 60;
                                break;
                            case 22:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money22;
                                m_minutes = m_minutes - 60;
                                break;
                            case 23:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money23;
                                m_minutes = m_minutes - 60;
                                break;
                            case 24:
                                result.receiveMoney = result.receiveMoney + info.basic_5_money24;
                                m_minutes = m_minutes - 60;
                                break;
                        }
                    }
                }
                else
                {
                    // Table mode: hours rounded up pick one total price. Example: 130 minutes give
                    // 3 hours and basic_5_money3. A count outside 1 to 24 matches no case and adds
                    // nothing.
                    int m_i = m_minutes / 60;
                    if (m_minutes - m_i * 60 > 0)
                    {
                        m_i = m_i + 1;
                    }
                    switch (m_i)
                    {
                        case 1:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money1;
                            m_minutes = m_minutes - 60;
                            break;
                        case 2:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money2;
                            m_minutes = m_minutes - 60;
                            break;
                        case 3:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money3;
                            m_minutes = m_minutes - 60;
                            break;
                        case 4:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money4;
                            m_minutes = m_minutes - 60;
                            break;
                        case 5:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money5;
                            m_minutes = m_minutes - 60;
                            break;
                        case 6:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money6;
                            m_minutes = m_minutes - 60;
                            break;
                        case 7:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money7;
                            m_minutes = m_minutes - 60;
                            break;
                        case 8:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money8;
                            m_minutes = m_minutes - 60;
                            break;
                        case 9:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money9;
                            m_minutes = m_minutes - 60;
                            break;
                        case 10:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money10;
                            m_minutes = m_minutes - 60;
                            break;
                        case 11:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money11;
                            m_minutes = m_minutes - 60;
                            break;
                        case 12:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money12;
                            m_minutes = m_minutes - 60;
                            break;
                        case 13:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money13;
                            m_minutes = m_minutes - 60;
                            break;
                        case 14:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money14;
                            m_minutes = m_minutes - 60;
                            break;
                        case 15:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money15;
                            m_minutes = m_minutes - 60;
                            break;
                        case 16:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money16;
                            m_minutes = m_minutes - 60;
                            break;
                        case 17:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money17;
                            m_minutes = m_minutes - 60;
                            break;
                        case 18:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money18;
                            m_minutes = m_minutes - 60;
                            break;
                        case 19:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money19;
                            m_minutes = m_minutes - 60;
                            break;
                        case 20:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money20;
                            m_minutes = m_minutes - 60;
                            break;
                        case 21:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money21;
                            m_minutes = m_minutes - 60;
                            break;
                        case 22:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money22;
                            m_minutes = m_minutes - 60;
                            break;
                        case 23:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money23;
                            m_minutes = m_minutes - 60;
                            break;
                        case 24:
                            result.receiveMoney = result.receiveMoney + info.basic_5_money24;
                            m_minutes = m_minutes - 60;
                            break;
                    }
                }
            }
            // The part after whole days never exceeds one cap. Example: cap 30, 2 days at 60 and
            // 40 for the rest give 90.
            if (result.receiveMoney - ts.Days * basic_5_maxMoney > basic_5_maxMoney && basic_5_maxMoney > 0)
            {
                result.receiveMoney = ts.Days * basic_5_maxMoney + basic_5_maxMoney;
            }
            switch (info.add_5_type)
            {
                case 1:
                    // Day surcharge as in Charge1's type 2 surcharge, counted on the span after
                    // free minutes including whole days. Example: add_5_time 2 and 5 days give 2
                    // blocks.
                    if (info.add_5_time > 0)
                    {
                        m_day = (int)(ts.TotalMinutes / 1440);
                        if (ts.TotalMinutes - m_day * 1440 > 0)
                        {
                            m_day = m_day + 1;
                        }
                        if (m_day > info.add_5_time)
                        {
                            int add_day = (m_day - info.add_5_time) / info.add_5_time;
                            if ((m_day - info.add_5_time) % info.add_5_time > 0)
                            {
                                add_day = add_day + 1;
                            }
                            result.receiveMoney = result.receiveMoney + (info.add_5_money * add_day);
                        }
                    }
                    break;
            }
            // The logged start is after free minutes and the whole-day shift.
            Log.Debug("计费--收费标准：" + chargeId + "|开始时间：" + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "|结束时间：" +
                    endTime.ToString("yyyy-MM-dd HH:mm:ss") + "|code=" + result.code + "|结果：" + result.message + "|金额：" + result.receiveMoney);
            return result;
        }
    }
}
