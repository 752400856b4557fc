/*
 * Counts how many times a given clock hour, at minute zero, falls within a time span, with both
 * ends included.
 */
namespace Park_bill.unit
{
    using System;

    internal class MyDateUtil
    {
        public static int GetCrossingCount(DateTime startTime, DateTime endTime, int hh)
        {
            int count = 0;
            // The first candidate is hh:00 on the start day, moved to the next day if it is before
            // the start. With start 22:30, end 07:00 next day and hh 0, the count is 1. A start of
            // exactly hh:00 counts, an end before the start gives 0, and hh outside 0–23 throws.
            DateTime t = new DateTime(startTime.Year, startTime.Month, startTime.Day, hh, 0, 0);
            if (t < startTime)
            {
                t = t.AddDays(1.0);
            }
            while (t <= endTime)
            {
                count++;
                t = t.AddDays(1.0);
            }
            return count;
        }
    }
}
