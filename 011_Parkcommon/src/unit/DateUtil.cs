/*
 * Converts between DateTime and Unix timestamps, tests daily time windows and counts calendar
 * months between two times. toResult builds on GetMonthsDifference to split a span into years,
 * months and a remainder. SetDateTimeFormat changes the culture of the calling thread and of
 * threads started later.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Park_common.unit
{
    /// <summary>
    /// 日期时间工具：时间戳按1970-01-01 UTC起算，本地时间换算
    /// </summary>
    public class DateUtil
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// toResult的返回内容
        /// </summary>
        public enum diffResultFormat
        {
            /// <summary>整年数</summary>
            year,
            /// <summary>整月数</summary>
            month,
            /// <summary>整天数</summary>
            天,
            /// <summary>整小时数</summary>
            HOUR,
            /// <summary>年、月、天</summary>
            YMD,
            /// <summary>年、月、天、时、分、秒</summary>
            diffResultFormat_Year_Month_Day_Hour_Minute_Second6
        }

        /// <summary>
        /// 时间戳（秒）
        /// </summary>
        public static long GetTimeSpan(DateTime time)
        {
            // ToUniversalTime treats a time of Unspecified kind as local; the cast drops
            // fractional seconds.
            return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }

        /// <summary>
        /// 时间戳（毫秒）
        /// </summary>
        public static long GetMilliseconds(DateTime time)
        {
            return (long)(time.ToUniversalTime() - Epoch).TotalMilliseconds;
        }

        /// <summary>
        /// 时间戳（秒）转本地时间
        /// </summary>
        public static DateTime GetDateTime(long timeStamp)
        {
            // The result has Local kind.
            return Epoch.AddSeconds(timeStamp).ToLocalTime();
        }

        /// <summary>
        /// 时间戳（秒）转yyyy-MM-dd HH:mm:ss
        /// </summary>
        public static string GetDateValue(long timeStamp)
        {
            return GetDateTime(timeStamp).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// now的时刻是否在每日时段begin至end（HH:mm:ss，含两端）内；begin晚于end时时段跨过零点，
        /// 如20:00:00至08:00:00。时段读不出时返回false
        /// </summary>
        public static bool CheckTimeDiff(DateTime now, string begin, string end)
        {
            TimeSpan b, e;
            if (!TimeSpan.TryParse(begin, out b) || !TimeSpan.TryParse(end, out e))
            {
                return false;
            }
            TimeSpan t = now.TimeOfDay;
            // With 20:00:00 to 08:00:00, 23:30 gives true and 12:00 gives false; equal begin and
            // end match only that exact time.
            return b <= e ? t >= b && t <= e : t >= b || t <= e;
        }

        /// <summary>
        /// 延时（毫秒）
        /// </summary>
        public static void Delay(int milliseconds)
        {
            // Blocks the calling thread.
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// 设置程序的日期格式为yyyy-MM-dd HH:mm:ss
        /// </summary>
        public static void SetDateTimeFormat()
        {
            // A clone is used because the current culture object can be read-only.
            CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            culture.DateTimeFormat.DateSeparator = "-";
            culture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            culture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            culture.DateTimeFormat.ShortTimePattern = "HH:mm";
            Thread.CurrentThread.CurrentCulture = culture;
            // Applies to threads started later that set no culture of their own.
            CultureInfo.DefaultThreadCurrentCulture = culture;
        }

        /// <summary>
        /// 两个时间是否不在同一个月
        /// </summary>
        public static bool IsAcrossMonths(DateTime begin, DateTime end)
        {
            return GetMonthsDifference(begin, end) != 0;
        }

        /// <summary>
        /// 两个时间相差的月份数（只看年月，如1月31日至2月1日为1）
        /// </summary>
        public static int GetMonthsDifference(DateTime begin, DateTime end)
        {
            // Negative when end falls in an earlier month; December to the following January gives
            // 12 + 1 - 12 = 1.
            return (end.Year - begin.Year) * 12 + end.Month - begin.Month;
        }

        /// <summary>
        /// begin至end的时间间隔。整月按日历计：1月31日至4月30日同一时刻为3个月
        /// </summary>
        public static int[] toResult(DateTime begin, DateTime end, diffResultFormat format)
        {
            int months = GetMonthsDifference(begin, end);
            // AddMonths clamps to month end. From Jan 31 10:00 to Mar 1 09:00, the raw count of 2
            // lands on Mar 31, which is past end, so months becomes 1. The rest is then 23 hours
            // from Feb 28 in a non-leap year.
            if (begin.AddMonths(months) > end)
            {
                months--;
            }
            TimeSpan rest = end - begin.AddMonths(months);
            switch (format)
            {
                case diffResultFormat.year:
                    return new int[] { months / 12 };
                case diffResultFormat.month:
                    return new int[] { months };
                case diffResultFormat.天:
                    // Day and hour counts use the whole span, truncated, not the month count.
                    return new int[] { (int)(end - begin).TotalDays };
                case diffResultFormat.HOUR:
                    return new int[] { (int)(end - begin).TotalHours };
                case diffResultFormat.YMD:
                    return new int[] { months / 12, months % 12, rest.Days };
                default:
                    // The six-field form, which is also returned for any other value.
                    return new int[] { months / 12, months % 12, rest.Days, rest.Hours, rest.Minutes, rest.Seconds };
            }
        }
    }
}
