/*
 * Converts between epoch-second timestamps and DateTime, using the Unix epoch shifted into the
 * machine's current time zone.
 */
using System;

namespace Park_charge.otherPay.zongyun
{
    class ClassUtility
    {

        public static DateTime GetTime(String timeStamp)
        {

            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending seven zeros multiplies seconds by 10^7 to get ticks, e.g. "60" becomes
            // 600000000 ticks, 60 s; non-numeric text makes long.Parse throw.
            long lTime = long.Parse(timeStamp + "0000000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);

        }

        public static int ConvertDateTimeInt(System.DateTime time)
        {
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Fractional seconds are dropped by the int cast.
            return (int)(time - startTime).TotalSeconds;
        }

    }



}
