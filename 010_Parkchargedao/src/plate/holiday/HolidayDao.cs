/*
 * Caches holiday charging rules per charge standard and answers fee-time questions from that
 * cache. init loads Sys_Park_ChargeStandard_holiday into the static holidayList, together with
 * each rule's date ranges from Sys_Park_ChargeStandard_holidayTimes. It must run before the
 * lookups, which give null or 0 while the cache is null or has no matching entry. GetHoliDayInfo
 * handles hType 0 rules, summing free minutes day by day over a stay, and hType 1 rules, flagging
 * a stay whose exit day qualifies. GetHoliDayInfoByToChargeStandard scans hType 2 rules for a
 * replacement standard, and TimeDayExec is the date-range test all three rely on.
 */
using Newtonsoft.Json;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge_dao.plate.holiday
{
    /// <summary>
    /// 节假日管理
    /// </summary>
    public class HolidayDao
    {
      

        /// <summary>
        /// 节假日列表 key:收费标准ID  value:节假日info对象
        /// </summary>
       public static Dictionary<int, HoliDayInfo> holidayList=null;

        /// <summary>
        /// 初始化节假日信息
        /// </summary>
        public static void init()
        {
            // The dictionary is created once and then reused. Because rows are added only for ids
            // not yet present, calling init again keeps the rules already cached and only adds
            // standards that are new.
            if (holidayList == null)
            {
                holidayList = new Dictionary<int, HoliDayInfo>();
            }
            DataTable dt = null;
            // A failed query is logged and leaves the cache as it was, empty on first load.
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_ChargeStandard_holiday");
            }
            catch (Exception ex)
            {
                Park_common.logs.Log.Error("加载节假日异常: " + ex.Message);
            }
            // A null or empty table simply leaves the cache untouched.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
				{
                    int id=0;
					// Each column goes through TryParse, so a null or non-numeric value becomes 0.
					// A row whose chargeStandardId does not parse is therefore keyed under 0, and
					// GetHoliDayInfoByToChargeStandard skips that key.
					int.TryParse(dt.Rows[i]["id"].ToString(),out id);

                    int chargeStandardId=0;
					int.TryParse(dt.Rows[i]["chargeStandardId"].ToString(),out chargeStandardId);

                    int hType=0;
					int.TryParse(dt.Rows[i]["hType"].ToString(),out hType);

                    int week1=0;
					int.TryParse(dt.Rows[i]["week1"].ToString(),out week1);

                    int week2=0;
					int.TryParse(dt.Rows[i]["week2"].ToString(),out week2);

                    int week3=0;
					int.TryParse(dt.Rows[i]["week3"].ToString(),out week3);

                    int week4=0;
					int.TryParse(dt.Rows[i]["week4"].ToString(),out week4);
					
                    int week5=0;
					int.TryParse(dt.Rows[i]["week5"].ToString(),out week5);
					
                    int week6=0;
					int.TryParse(dt.Rows[i]["week6"].ToString(),out week6);

                    int week7=0;
					int.TryParse(dt.Rows[i]["week7"].ToString(),out week7);

                    // Only the first row seen for a chargeStandardId is kept; later rows with the
                    // same id, and their time ranges, are ignored.
                    if (!holidayList.ContainsKey(chargeStandardId))
                    {
                        HoliDayInfo info=new HoliDayInfo();
                        info.chargeStandardId = chargeStandardId;
                        info.hType = hType;
                        info.week1 = week1;
                        info.week2 = week2;
                        info.week3 = week3;
                        info.week4 = week4;
                        info.week5 = week5;
                        info.week6 = week6;
                        info.week7 = week7;
                        // timeInfos is never null for a loaded rule, only empty when no ranges are
                        // found.
                        info.timeInfos = new List<HTimeInfo>();

                        DataTable htimes = null;
                        try
                        {
                            // Ranges are fetched with one query per kept rule, linked by the row
                            // id rather than by the charge standard id.
                            htimes = DBHelper.ExecuteDataTable("select * from Sys_Park_ChargeStandard_holidayTimes where holidayId=" + id);
                        }
                        catch (Exception ex)
                        {
                            Park_common.logs.Log.Error("加载节假日时间段异常，holidayId=" + id + ": " + ex.Message);
                        }
                        // A failed or empty range query leaves the rule with only its weekday
                        // flags, which is also how it then behaves in TimeDayExec.
                        if (htimes != null && htimes.Rows.Count > 0)
                        {
                            for (int j = 0; j < htimes.Rows.Count; j++)
                            {
                                HTimeInfo ti = new HTimeInfo();
                                DateTime beginTime;
                                // Appending 00:00:00 to the begin value and 23:59:59 to the end
                                // value makes a range cover whole days. If the combined text fails
                                // to parse, the field stays DateTime.MinValue, and TimeDayExec
                                // then ignores that range.
                                DateTime.TryParse(htimes.Rows[j]["beginTime"].ToString() + " 00:00:00",out beginTime);

                                DateTime endTime;
                                DateTime.TryParse(htimes.Rows[j]["endTime"].ToString() + " 23:59:59",out endTime);

                                ti.beginTime = beginTime;
                                ti.endTime = endTime;
                                info.timeInfos.Add(ti);
                            }
                        }
                        // The rule is added after its ranges, so a cached rule always carries
                        // whatever ranges loaded successfully.
                        holidayList.Add(chargeStandardId, info);
                    }
                }
            }
        }

        /// <summary>
        /// 获取节假日收费标准信息
        /// </summary>
        /// <param name="cid">收费标准ID</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns></returns>
        public static HoliDayInfo GetHoliDayInfo(int cid,DateTime beginTime,DateTime endTime)
        {
            // Returns null when init has not run or no rule exists for cid.
            if (holidayList != null && holidayList.ContainsKey(cid))
            {
                // The copy returned by SysUtil.CloneObject is what gets modified and handed back;
                // the cached entry is only read here.
                HoliDayInfo info = (HoliDayInfo)SysUtil.CloneObject(holidayList[cid]);
                // hType 2 rules are only used by GetHoliDayInfoByToChargeStandard, so this method
                // yields null for them.
                if (info.hType == 2)
                {
                    return null;//按星期，直接返回null
                }
                else
                {
                    // holidayTime starts at 0 on every call before either branch fills it.
                    info.holidayTime = 0;

                    bool isFree = false;//是否免费
                    // For hType 1 only the exit day is tested: it is free if its weekday flag is
                    // 1, or otherwise if endTime lies in one of the date ranges. beginTime is not
                    // consulted on this path.
                    if (info.hType == 1)
                    {
                        //按节日
                        switch (endTime.DayOfWeek)
                        {
                            // The flags are paired Monday to Sunday as week1 to week7, so Sunday,
                            // which DayOfWeek numbers 0, maps to week7.
                            case DayOfWeek.Sunday:
                                {
                                    if (info.week7 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        // The range test uses the exact exit instant, which the
                                        // whole-day padding from init always covers when the exit
                                        // date falls inside a range.
                                        isFree= TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Monday:
                                {
                                    if (info.week1 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Tuesday:
                                {
                                    if (info.week2 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Wednesday:
                                {
                                    if (info.week3 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Thursday:
                                {
                                    if (info.week4 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Friday:
                                {
                                    if (info.week5 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Saturday:
                                {
                                    if (info.week6 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                        }
                    }
                    

                    // hType 0 is tested independently of the hType 1 result, since isFree stays
                    // false for any other hType.
                    if (info.hType == 0)
                    {
                        //按连续时间段来的话 就非常麻烦
                        info.beginTime = beginTime;
                        // The stay's bounds are copied onto the result so the caller gets them
                        // back along with the minute total.
                        info.endTime = endTime;

                        DateTime tempBeginTime = beginTime;

                        // The loop walks the stay one calendar day at a time. The first pass
                        // starts at beginTime itself and later passes start at midnight, until the
                        // next midnight lies after endTime; a beginTime later than endTime skips
                        // the loop and leaves 0.
                        while (tempBeginTime <= endTime)
                        {
                            DateTime tempEndTime;
                            // tempEndTime is the last second of the day being examined.
                            DateTime.TryParse(tempBeginTime.ToString("yyyy-MM-dd") + " 23:59:59", out tempEndTime);

                            bool tIsFree = false;
                            // Unlike hType 1, every day of the stay is tested on its own, using
                            // that day's start instant.
                            switch (tempBeginTime.DayOfWeek)
                            {
                                case DayOfWeek.Sunday:
                                    {
                                        if (info.week7 == 1)
                                        {
                                            tIsFree = true;
                                        }
                                        else
                                        {
                                            // On the first day the range test receives the entry
                                            // time itself; the 00:00:00 padding on range starts
                                            // means any instant on a range's first date still
                                            // matches.
                                            tIsFree = TimeDayExec(tempBeginTime, info.timeInfos);
                                        }
                                    }
                                    break;
                                case DayOfWeek.Monday:
                                    {
                                        if (info.week1 == 1)
                                        {
                                            tIsFree = true;
                                        }
                                        else
                                        {
                                            tIsFree=TimeDayExec(tempBeginTime, info.timeInfos);
                                        }
                                    }
                                    break;
                                case DayOfWeek.Tuesday:
                                    {
                                        if (info.week2 == 1)
                                        {
                                            tIsFree = true;
                                        }
                                        else
                                        {
                                            tIsFree = TimeDayExec(tempBeginTime, info.timeInfos);
                                        }
                                    }
                                    break;
                                case DayOfWeek.Wednesday:
                                    {
                                        if (info.week3 == 1)
                                        {
                                            tIsFree = true;
                                        }
                                        else
                                        {
                                            tIsFree = TimeDayExec(tempBeginTime, info.timeInfos);
                                        }
                                    }
                                    break;
                                case DayOfWeek.Thursday:
                                    {
                                        if (info.week4 == 1)
                                        {
                                            tIsFree = true;
                                        }
                                        else
                                        {
                                            tIsFree = TimeDayExec(tempBeginTime, info.timeInfos);
                                        }
                                    }
                                    break;
                                case DayOfWeek.Friday:
                                    {
                                        if (info.week5 == 1)
                                        {
                                            tIsFree = true;
                                        }
                                        else
                                        {
                                            tIsFree = TimeDayExec(tempBeginTime, info.timeInfos);
                                        }
                                    }
                                    break;
                                case DayOfWeek.Saturday:
                                    {
                                        if (info.week6 == 1)
                                        {
                                            tIsFree = true;
                                        }
                                        else
                                        {
                                            tIsFree = TimeDayExec(tempBeginTime, info.timeInfos);
                                        }
                                    }
                                    break;
                            }

                            // A day that is not free adds nothing, so holidayTime counts free
                            // minutes only.
                            if (tIsFree)
                            {
                                if (endTime > tempEndTime)
                                {
                                    // A day that continues past midnight counts up to 23:59:59
                                    // plus one minute. A full day from 00:00:00 gives 1439.98
                                    // truncated to 1439, plus 1, which is 1440; an entry day
                                    // starting 08:00 gives 959 plus 1, which is 960.
                                    info.holidayTime += (int)(tempEndTime - tempBeginTime).TotalMinutes+1;
                                }
                                else
                                {
                                    // The exit day, or a stay within one day, counts up to endTime
                                    // without the extra minute. An exit at 10:30 after midnight
                                    // adds 630, and an endTime exactly at 23:59:59 also lands
                                    // here, yielding 1439 for a full day.
                                    info.holidayTime += (int)(endTime-tempBeginTime).TotalMinutes;
                                }
                            }
                            // Moves to midnight of the next day by formatting and parsing the date
                            // again; this also resets the first day's partial start time.
                            DateTime.TryParse(tempBeginTime.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00", out tempBeginTime);
                        }
                        // hType 0 always yields the rule, with holidayTime 0 when no day of the
                        // stay was free.
                        return info;
                    }
                    else if (info.hType == 1 && isFree)
                    {
                        // -1 is used here in place of a minute count, setting this whole-stay
                        // result apart from the hType 0 totals.
                        info.holidayTime = -1;
                        return info;
                    }
                    

                }
            }            
            // Also reached for hType 1 when the exit day is not free, and for any hType other than
            // 0, 1 or 2.
            return null;
        }

        /// <summary>
        /// 根据入场出场时间获取实际费用标准
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static int GetHoliDayInfoByToChargeStandard(DateTime beginTime,DateTime endTime)
        {
            // 0 is returned when no rule qualifies, so callers keep their own standard.
            int cid = 0;
            if (holidayList != null)
            {
                foreach (KeyValuePair<int, HoliDayInfo> kv in holidayList)
                {
                    // Only hType 2 rules keyed by a positive id are candidates; a rule cached
                    // under 0, for example from an unparsed id, is never chosen.
                    if (kv.Value.hType == 2 && kv.Key > 0)
                    {
                        //按星期来判断是否入场～出场是否为免费时间，将替代原有的标准使用其他标准来收费
                        bool isFree = false;
                        HoliDayInfo info = kv.Value;
                        // Only the exit time decides: its weekday flag, or otherwise its presence
                        // in one of the rule's date ranges.
                        switch (endTime.DayOfWeek)
                        {
                            case DayOfWeek.Sunday:
                                {
                                    if (info.week7 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Monday:
                                {
                                    if (info.week1 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Tuesday:
                                {
                                    if (info.week2 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Wednesday:
                                {
                                    if (info.week3 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Thursday:
                                {
                                    if (info.week4 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Friday:
                                {
                                    if (info.week5 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                            case DayOfWeek.Saturday:
                                {
                                    if (info.week6 == 1)
                                    {
                                        isFree = true;
                                    }
                                    else
                                    {
                                        isFree = TimeDayExec(endTime, info.timeInfos);
                                    }
                                }
                                break;
                        }

                        // The first qualifying rule ends the scan. When several qualify, the one
                        // chosen depends on Dictionary enumeration order, which is not guaranteed.
                        if (isFree)
                        {
                            //发现替换的收费标准
                            cid = kv.Key;
                            break;
                        }
                    }
                }
            }
            return cid;
        }

        /// <summary>
        /// 根据指定时间判断开启的时间段是否为免费时间段
        /// </summary>
        /// <param name="curr">指定时间</param>
        /// <param name="timeInfos">节假日开启时间段</param>
        /// <returns>true:表示为免费时间段  false表示不是免费时间段</returns>
        public static bool TimeDayExec(DateTime curr, List<HTimeInfo> timeInfos)
        {
            // A null or empty range list returns false, so such a day is free only through its
            // weekday flag.
            bool isFree = false;
            if (timeInfos != null && timeInfos.Count > 0)
            {
                for (int i = 0; i < timeInfos.Count; i++)
                {
                    HTimeInfo hi = timeInfos[i];
                    if (hi != null)
                    {
                        // A range is skipped if either end is still DateTime.MinValue, as after a
                        // failed parse in init, or if its begin is after its end.
                        if (hi.beginTime > DateTime.MinValue && hi.endTime > DateTime.MinValue && hi.beginTime <= hi.endTime)
                        {
                            // Both ends are inclusive, so with init's padding any instant from
                            // 00:00:00 on the first date to 23:59:59 on the last date matches; the
                            // first matching range ends the search.
                            if (curr >= hi.beginTime && curr <= hi.endTime)
                            {
                                isFree = true;
                                break;
                            }
                        }
                    }
                }
            }
            // false means no usable range contained curr.
            return isFree;
        }
    }

    /// <summary>
    /// 节假日收费标准信息
    /// </summary>
    [Serializable]
    public class HoliDayInfo
    { 
        /// <summary>
        /// 收费标准id
        /// </summary>
        public int chargeStandardId;

        /// <summary>
        /// 收费类型 0：长假 （连续时间段的节假日） 1：节假日 （跟随公历的节假日） 2：按星期 （周一到周日是否有效）
        /// </summary>
        public int hType = 0;

        /// <summary>
        /// 星期一
        /// </summary>
        public int week1;

        /// <summary>
        /// 星期二
        /// </summary>
        public int week2;

        /// <summary>
        /// 星期三
        /// </summary>
        public int week3;

        /// <summary>
        /// 星期四
        /// </summary>
        public int week4;

        /// <summary>
        /// 星期五
        /// </summary>
        public int week5;

        /// <summary>
        /// 星期六
        /// </summary>
        public int week6;

        /// <summary>
        /// 星期日
        /// </summary>
        public int week7;

        /// <summary>
        /// 节假日时间 分钟
        /// </summary>
        public long holidayTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime beginTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime endTime;

        /// <summary>
        /// 时间段
        /// </summary>
        public List<HTimeInfo> timeInfos;
    }


    /// <summary>
    /// 时间
    /// </summary>
    [Serializable]
    public class HTimeInfo
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime beginTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime endTime;
    }
}
