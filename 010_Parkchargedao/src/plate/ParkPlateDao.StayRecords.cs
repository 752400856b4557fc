/*
 * Works out how long a parked vehicle stayed in sub-areas, how many days count under one site
 * rule, and how the stay splits into per-area charge segments, and loads a stored in-park record
 * with its payment and discount rows. Every method reads rows through DBHelper and works on a
 * ParkPlateInfo passed in. The three duration methods and ChargeMoneyBy read the small-section
 * passes for park.inParkId ordered by time and pair consecutive rows into stretches.
 * GetInParkRecords fills the same object's fields, and those fields (inParkId, InParkTime,
 * InParkControlName, plateNumber) are what the other methods read, so it supplies their inputs. A
 * failed query is swallowed and treated as having no rows.
 */
using Park_bill;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.inout;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge_dao.plate
{
    public partial class ParkPlateDao
    {
        /// <summary>
        /// Sums, in seconds, the time spent between passes through two different small-section
        /// channels of the stay. A stretch opens on one channel and closes on the next row from
        /// another channel. After it closes, the start is cleared, so the closing row does not also
        /// open the next stretch.
        /// </summary>
        private static long GetSmallParkHour(ParkPlateInfo park)
        {
            long result = 0L;
            DataTable dataTable = null;
            try
            {
                // An exception here leaves dataTable null, so the method returns 0 rather than
                // failing.
                dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_InParkRecords_small  where InParkRecordId=" + park.inParkId + " order by InOutTime asc");
            }
            catch (Exception)
            {
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                string lastChannel = "";
                DateTime lastPassTime = DateTime.MinValue;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // If a time does not parse, passTime is DateTime.MinValue. Such a row never
                    // counts as an open start, because of the MinValue checks below.
                    DateTime.TryParse(dataTable.Rows[i]["InOutTime"].ToString(), out DateTime passTime);
                    string channel = dataTable.Rows[i]["InOutControlName"].ToString();
                    // A row closes a stretch only when a start is pending and its channel differs
                    // from the start's. For A 10:00, A 10:05, B 11:00, the second A replaces the
                    // start, and A→B adds 3300 seconds.
                    bool channelChanged = true;
                    if (!string.IsNullOrEmpty(lastChannel) && lastChannel.Equals(channel))
                    {
                        channelChanged = false;
                    }
                    if (channelChanged && lastPassTime > DateTime.MinValue)
                    {
                        Park_common.logs.Log.Debug(park.plateNumber + "|计算地库停车时长：前通道：" + lastChannel + "|后通道：" + channel + "|前时间：" + lastPassTime.ToString("yyyy-MM-dd HH:mm:ss") + "|后时间：" + passTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        result += (long)(passTime - lastPassTime).TotalSeconds;
                        // Clearing both values makes the next row start a new stretch. For A, B,
                        // C, only A→B is counted, and C opens a stretch that the tail block below
                        // runs to now.
                        lastChannel = "";
                        lastPassTime = DateTime.MinValue;
                    }
                    else
                    {
                        // This branch covers the first row, rows after a reset, and repeats of the
                        // pending channel. Each of them moves the start to this row, so waiting on
                        // one channel is not counted.
                        lastPassTime = passTime;
                        lastChannel = channel;
                    }
                }
                // A trailing open stretch (an entry with no later pass) is counted up to now,
                // after any stretches that closed before it.
                if (lastPassTime > DateTime.MinValue)
                {
                    result += (long)(DateTime.Now - lastPassTime).TotalSeconds;
                    Park_common.logs.Log.Debug(park.plateNumber + "|计算地库停车时长：前通道：" + lastChannel + "|后通道：当前出口|前时间：" + lastPassTime.ToString("yyyy-MM-dd HH:mm:ss") + "|后时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "|说明只有一次经过地库入口通道，直接到了出口");
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the seconds spent between consecutive passes at different channels, taking only
        /// the plate's records with plateState 7 and eventID 0 from InParkTime on. It then takes
        /// away the stretches the owner's group is allowed under Dingzhi05_JiDaOpen and floors the
        /// result at 0.
        /// </summary>
        private static long GetNoAuthParkHour(ParkPlateInfo park)
        {
            long seconds = 0L;
            long allowedSeconds = 0L;
            DataTable dataTable = null;
            try
            {
                // The plate number has its quotes doubled before it goes into the SQL text. The
                // passTime bound is formatted as "yyyy-MM-dd HH:mm:ss". A query exception leaves
                // dataTable null and the method returns 0.
                dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_InOutRecords  where plateState=7 and eventID=0 and passTime>='" + park.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and plateNumber='" + (park.plateNumber ?? "").Replace("'", "''") + "' order by passTime asc");
            }
            catch (Exception)
            {
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                int groupLevel = 0;
                // The group level is 0 when Dingzhi05_JiDaOpen is off or no group name is
                // found. It is 2 when the name holds either floor keyword and 1 for any other
                // name. Level 0 never subtracts anything.
                if (ParkConfig.Dingzhi05_JiDaOpen == 1)
                {
                    // The group name is read from V_Park_AuthGroupName by park.personInfo.id and
                    // sets groupLevel as the comment above describes.
                    string groupName = DBHelper.ExecuteValue("select aName from V_Park_AuthGroupName where personId=" + park.personInfo.id);
                    if (!string.IsNullOrEmpty(groupName))
                    {
                        if (groupName.Contains("负一层") || groupName.Contains("负二层"))
                        {
                            groupLevel = 2;
                        }
                        else
                        {
                            groupLevel = 1;
                        }
                    }
                }
                string lastChannel = "";
                DateTime lastPassTime = DateTime.MinValue;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DateTime.TryParse(dataTable.Rows[i]["passTime"].ToString(), out DateTime passTime);
                    string channel = dataTable.Rows[i]["passControlName"].ToString();
                    // Unlike GetSmallParkHour, the start is never cleared here. Every pair of
                    // neighbouring rows on different channels counts, so A 10:00, B 10:30, C 11:00
                    // gives 1800 + 1800 = 3600 seconds.
                    bool channelChanged = true;
                    if (!string.IsNullOrEmpty(lastChannel) && lastChannel.Equals(channel))
                    {
                        channelChanged = false;
                    }
                    if (channelChanged && lastPassTime > DateTime.MinValue)
                    {
                        if (ParkConfig.Dingzhi05_JiDaOpen == 1)
                        {
                            if (groupLevel == 2)
                            {
                                // At level 2, a stretch counts as allowed only when it goes from
                                // one of the three listed entry channels to one of the three
                                // listed exit channels. The allowed seconds are kept apart so they
                                // can be taken off at the end.
                                if (("1#楼地下室入口".Equals(lastChannel) || "北门地下室右入口1".Equals(lastChannel) || "北门地下室右入口2".Equals(lastChannel)) && ("1#楼地下室出口".Equals(channel) || "北门中地下室出口1".Equals(channel) || "北门中地下室出口2".Equals(channel)))
                                {
                                    Park_common.logs.Log.Debug(park.plateNumber + "|计算有权限区域停车时长：前通道：" + lastChannel + "|后通道：" + channel + "|前时间：" + lastPassTime.ToString("yyyy-MM-dd HH:mm:ss") + "|后时间：" + passTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                    allowedSeconds += (long)(passTime - lastPassTime).TotalSeconds;
                                }
                            }
                            else if (groupLevel == 1 && ("1#楼地下室入口".Equals(channel) || "北门地下室右入口1".Equals(channel) || "北门地下室右入口2".Equals(channel)) && ("1#楼地下室出口".Equals(lastChannel) || "北门中地下室出口1".Equals(lastChannel) || "北门中地下室出口2".Equals(lastChannel)))
                            {
                                // At level 1 the direction is reversed: an exit-to-entry stretch
                                // between the same channel lists counts as allowed.
                                Park_common.logs.Log.Debug(park.plateNumber + "|计算有权限区域停车时长：前通道：" + lastChannel + "|后通道：" + channel + "|前时间：" + lastPassTime.ToString("yyyy-MM-dd HH:mm:ss") + "|后时间：" + passTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                allowedSeconds += (long)(passTime - lastPassTime).TotalSeconds;
                            }
                        }
                        Park_common.logs.Log.Debug(park.plateNumber + "|计算无权限区域停车时长：前通道：" + lastChannel + "|后通道：" + channel + "|前时间：" + lastPassTime.ToString("yyyy-MM-dd HH:mm:ss") + "|后时间：" + passTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        // Every stretch is added here, allowed ones included. So allowedSeconds is
                        // at most the sum of the stretches, before the tail to now is added.
                        seconds += (long)(passTime - lastPassTime).TotalSeconds;
                    }
                    // The current row always becomes the start of the next pair. A same-channel
                    // repeat therefore moves the start forward without adding time.
                    lastPassTime = passTime;
                    lastChannel = channel;
                }
                // Time open up to now is only added when nothing else was counted.
                if (seconds == 0L && lastPassTime > DateTime.MinValue)
                {
                    seconds += (long)(DateTime.Now - lastPassTime).TotalSeconds;
                    Park_common.logs.Log.Debug(park.plateNumber + "|计算无权限区域停车时长：前通道：" + lastChannel + "|后通道：当前出口|前时间：" + lastPassTime.ToString("yyyy-MM-dd HH:mm:ss") + "|后时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "|说明只有一次经过无权限通道，直接到了出口");
                }
            }
            // Example: at level 2, entry at 10:00 and exit at 10:40 gives seconds 2400 and
            // allowedSeconds 2400, so 0 is returned. A negative difference is clamped to 0.
            seconds -= allowedSeconds;
            if (seconds < 0L)
            {
                seconds = 0L;
            }
            return seconds;
        }
        /// <summary>
        /// Counts the distinct calendar days on which a pass, or a stay left open at the end, falls
        /// at least 120 minutes after the reference time. beginTime seeds the reference when
        /// small-section rows exist, and payBeginTime is used only when there are none. With isCurr
        /// true, only a day that is today can be counted.
        /// </summary>
        private static int GetSmallParkHourByDingZhi(long inParkId, DateTime beginTime, DateTime payBeginTime, bool isCurr)
        {
            int minMinutes = 120;
            // These give today's bounds, 00:00:00 and 23:59:59, built by formatting DateTime.Now
            // and parsing it back. They limit which passes count when isCurr is true.
            DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00", out DateTime todayStart);
            DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59", out DateTime todayEnd);
            int result = 0;
            DataTable dataTable = null;
            // Days are kept as "yyyy-MM-dd" strings and added only if not already present, so the
            // result is a count of distinct dates.
            List<string> days = new List<string>();
            try
            {
                dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_InParkRecords_small  where InParkRecordId=" + inParkId + " order by InOutTime asc");
            }
            catch (Exception)
            {
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // The reference starts at beginTime and moves only on rows whose cIOType is not 1.
                // Rows with cIOType 1 are measured against it but never change it.
                DateTime referenceTime = beginTime;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DateTime.TryParse(dataTable.Rows[i]["InOutTime"].ToString(), out DateTime passTime);
                    _ = dataTable.Rows[i]["InOutControlName"].ToString();
                    int.TryParse(dataTable.Rows[i]["cParkAreaId"].ToString(), out int _);
                    int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out int ioType);
                    string passDay = passTime.ToString("yyyy-MM-dd");
                    if (ioType == 1)
                    {
                        // Both branches of this test do the same thing: the row must not be
                        // earlier than the reference and must be at least 120 minutes after it.
                        // Example: beginTime 08:00 and a cIOType 1 row at 11:00 gives 180 minutes,
                        // so that row's date is added.
                        if (referenceTime == beginTime && passTime >= referenceTime)
                        {
                            if ((int)(passTime - referenceTime).TotalMinutes >= minMinutes)
                            {
                                if (isCurr)
                                {
                                    // With isCurr set, a qualifying pass outside today adds
                                    // nothing. Without it, the pass's own date is added.
                                    if (passTime >= todayStart && passTime <= todayEnd && !days.Contains(passDay))
                                    {
                                        days.Add(passDay);
                                    }
                                }
                                else if (!days.Contains(passDay))
                                {
                                    days.Add(passDay);
                                }
                            }
                        }
                        else if (passTime >= referenceTime)
                        {
                            if ((int)(passTime - referenceTime).TotalMinutes >= minMinutes)
                            {
                                if (isCurr)
                                {
                                    if (passTime >= todayStart && passTime <= todayEnd && !days.Contains(passDay))
                                    {
                                        days.Add(passDay);
                                    }
                                }
                                else if (!days.Contains(passDay))
                                {
                                    days.Add(passDay);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other cIOType resets the reference to this pass. Only when it is the
                        // last row is it checked against now. Example: a last row at 12:00 with
                        // now at 15:00 adds 12:00's date.
                        referenceTime = passTime;
                        if (i == dataTable.Rows.Count - 1)
                        {
                            if ((int)(DateTime.Now - passTime).TotalMinutes >= minMinutes)
                            {
                                if (isCurr)
                                {
                                    if (passTime >= todayStart && passTime <= todayEnd && !days.Contains(passDay))
                                    {
                                        days.Add(passDay);
                                    }
                                }
                                else if (!days.Contains(passDay))
                                {
                                    days.Add(passDay);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With no small-section rows, the day count depends only on payBeginTime. If at
                // least 120 minutes have passed, every date from payBeginTime's day through today
                // counts. For example, 22:00 yesterday to 01:00 today gives 180 minutes and 2
                // days when isCurr is false. When isCurr holds, only today counts.
                if ((int)(DateTime.Now - payBeginTime).TotalMinutes >= minMinutes)
                {
                    // Midnight of the first day comes from today when isCurr is set, otherwise
                    // from payBeginTime's date. The loop steps one day at a time until it passes
                    // today 23:59:59, so today is always included.
                    DateTime.TryParse((isCurr ? DateTime.Now : payBeginTime).ToString("yyyy-MM-dd") + " 00:00:00", out DateTime firstDay);
                    DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59", out DateTime lastDayEnd);
                    for (DateTime day = firstDay; day < lastDayEnd; day = day.AddDays(1.0))
                    {
                        string dayText = day.ToString("yyyy-MM-dd");
                        if (!days.Contains(dayText))
                        {
                            days.Add(dayText);
                        }
                    }
                }
            }
            // Zero is returned when no pass qualifies, or, without rows, when fewer than 120
            // minutes have passed since payBeginTime.
            result = days.Count;
            return result;
        }
        /// <summary>
        /// Splits the stay into per-area charge entries in park.areasPassesList. There is one entry
        /// per open-then-close pair of small-section rows, and a final entry for the area of the
        /// entry channel holding the remaining time. Each entry's charge standard comes from
        /// AreasList by area id, or 0 if the area is not there.
        /// </summary>
        private static ParkPlateInfo ChargeMoneyBy(ParkPlateInfo park)
        {
            park.areasPassesList = new List<AreasPassMoneyInfo>();
            AreasPassMoneyInfo areasPassMoneyInfo = new AreasPassMoneyInfo();
            // This is the area of the channel the vehicle entered by. It is looked up by control
            // name with quotes doubled, and rows in this same area are re-resolved below.
            areasPassMoneyInfo.AreaId = DBHelper.ExecuteScalar("select cParkAreaId from Sys_Park_Control where cName='" + (park.InParkControlName ?? "").Replace("'", "''") + "'");
            if (AreasList == null)
            {
                // The list was already replaced with an empty one, so a null AreasList returns the
                // park with no entries rather than a null list.
                return park;
            }
            areasPassMoneyInfo.ChargeStandardId = (AreasList.ContainsKey(areasPassMoneyInfo.AreaId) ? AreasList[areasPassMoneyInfo.AreaId].ChargeStandardId : 0);
            AreasPass areasPass = new AreasPass();
            // The main entry starts with the whole stay's channels and times. Its outTime is
            // overwritten after the loop with inTime plus the time left to this area.
            areasPass.inTime = park.InParkTime;
            areasPass.outTime = park.OutParkTime;
            areasPass.inControlName = park.InParkControlName;
            areasPass.outControlName = park.OutParkControlName;
            areasPassMoneyInfo.areasPass = areasPass;
            DataTable dataTable = null;
            try
            {
                dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_InParkRecords_small  where InParkRecordId=" + park.inParkId + " order by InOutTime asc");
            }
            catch (Exception)
            {
            }
            // The loop keeps one open segment at a time. closeTime and openTime measure the gap
            // between a close and the next open. firstOpenTime and lastRowTime bound the span
            // covered by rows, and parkSeconds collects the main area's time.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                DateTime firstOpenTime = DateTime.MinValue;
                DateTime lastRowTime = DateTime.MinValue;
                AreasPass segment = null;
                int parkSeconds = 0;
                DateTime openTime = DateTime.MinValue;
                DateTime closeTime = DateTime.MinValue;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DateTime.TryParse(dataTable.Rows[i]["InOutTime"].ToString(), out DateTime rowTime);
                    string channelName = dataTable.Rows[i]["InOutControlName"].ToString();
                    int.TryParse(dataTable.Rows[i]["cParkAreaId"].ToString(), out int areaId);
                    if (areaId == areasPassMoneyInfo.AreaId)
                    {
                        // A row tagged with the entry area gets its area re-read from
                        // V_Park_Control by its channel name. The segment is then charged to
                        // whatever area that lookup returns.
                        areaId = DBHelper.ExecuteScalar("select cParkAreaId from V_Park_Control where cName='" + channelName.Replace("'", "''") + "'");
                    }
                    int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out int ioType);
                    if (ioType == 1)
                    {
                        openTime = rowTime;
                        if (closeTime > DateTime.MinValue && openTime > closeTime)
                        {
                            // A gap between a close and the next open is added to the main area
                            // only if it reaches ParkConfig.ParkTemp_ChargeByAreas_overTime
                            // seconds and that setting is above 0. Shorter gaps are dropped. Both
                            // marks are cleared either way, so one gap is counted once.
                            int gapSeconds = (int)(openTime - closeTime).TotalSeconds;
                            if (gapSeconds >= ParkConfig.ParkTemp_ChargeByAreas_overTime && ParkConfig.ParkTemp_ChargeByAreas_overTime > 0)
                            {
                                parkSeconds += gapSeconds;
                            }
                            closeTime = DateTime.MinValue;
                            openTime = DateTime.MinValue;
                        }
                        // A new segment starts only when none is open. A further cIOType 1 row
                        // while one is open keeps the first row's time and channel. firstOpenTime
                        // is set just once, from the first open row.
                        if (segment == null)
                        {
                            if (firstOpenTime == DateTime.MinValue)
                            {
                                DateTime.TryParse(dataTable.Rows[i]["InOutTime"].ToString(), out firstOpenTime);
                            }
                            segment = new AreasPass();
                            segment.inControlName = dataTable.Rows[i]["InOutControlName"].ToString();
                            segment.inTime = rowTime;
                            segment.in_cParkAreaId = areaId;
                        }
                        // An open row updates lastRowTime only if it is the last row. Close rows
                        // below always update it.
                        if (i == dataTable.Rows.Count - 1)
                        {
                            DateTime.TryParse(dataTable.Rows[i]["InOutTime"].ToString(), out lastRowTime);
                        }
                    }
                    else
                    {
                        // A close row with no open segment still marks closeTime and lastRowTime
                        // but makes no entry.
                        closeTime = rowTime;
                        DateTime.TryParse(dataTable.Rows[i]["InOutTime"].ToString(), out lastRowTime);
                        if (segment == null)
                        {
                            continue;
                        }
                        segment.outControlName = dataTable.Rows[i]["InOutControlName"].ToString();
                        segment.outTime = rowTime;
                        segment.out_cParkAreaId = areaId;
                        AreasPassMoneyInfo segmentMoneyInfo = new AreasPassMoneyInfo();
                        // The segment is charged to the closing row's area, not to the area where
                        // it opened. Its parkHours holds the segment's length in seconds.
                        segmentMoneyInfo.AreaId = areaId;
                        segmentMoneyInfo.ChargeStandardId = (AreasList.ContainsKey(segmentMoneyInfo.AreaId) ? AreasList[segmentMoneyInfo.AreaId].ChargeStandardId : 0);
                        segmentMoneyInfo.parkHours = (int)(segment.outTime - segment.inTime).TotalSeconds;
                        segmentMoneyInfo.areasPass = segment;
                        park.areasPassesList.Add(segmentMoneyInfo);
                        segment = null;
                    }
                }
                // Example: in 08:00, out 12:00, rows open 09:00, close 10:00, open 10:30, close
                // 11:00, overTime 600. The gap adds 1800, 08:00→09:00 adds 3600, and 11:00→12:00
                // adds 3600, for 9000 seconds in total.
                if (firstOpenTime > park.InParkTime && lastRowTime > park.InParkTime)
                {
                    if (firstOpenTime > park.InParkTime)
                    {
                        parkSeconds += (int)(firstOpenTime - park.InParkTime).TotalSeconds;
                    }
                    if (lastRowTime > park.InParkTime && lastRowTime < park.OutParkTime)
                    {
                        parkSeconds += (int)(park.OutParkTime - lastRowTime).TotalSeconds;
                    }
                }
                else
                {
                    // If no open row came after InParkTime, or no usable last row time was read,
                    // the whole stay from InParkTime to OutParkTime goes to the main area,
                    // replacing any gap seconds.
                    parkSeconds = (int)(park.OutParkTime - park.InParkTime).TotalSeconds;
                }
                areasPassMoneyInfo.parkHours = parkSeconds;
                // In the example above this sets outTime to 08:00 plus 9000 seconds, which is
                // 10:30, not the real exit time.
                areasPassMoneyInfo.areasPass.outTime = areasPassMoneyInfo.areasPass.inTime.AddSeconds(parkSeconds);
                // The main-area entry is always added after all the segment entries.
                park.areasPassesList.Add(areasPassMoneyInfo);
            }
            else
            {
                // No small-section rows, or a failed query, leaves the list null. That is
                // different from the empty list returned when AreasList is null.
                park.areasPassesList = null;
            }
            return park;
        }
        /// <summary>
        /// Fills park from the Sys_Park_InParkRecords row with id park.inParkId. It then loads the
        /// payment rows and the discount rows of that stay. Payment rows may move chargeTime later,
        /// and valid discounts of the same type are merged onto one row when notAddDiscounts is 0.
        /// If the record query fails or finds nothing, park is returned unchanged.
        /// </summary>
        public static ParkPlateInfo GetInParkRecords(ParkPlateInfo park)
        {
            DataTable dataTable = null;
            try
            {
                dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_InParkRecords where id =" + park.inParkId);
            }
            catch (Exception)
            {
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // TryParse writes its type's default (0 or DateTime.MinValue) into the field when
                // a column is empty or unreadable. So each parsed field below is overwritten even
                // on failure.
                int.TryParse(dataTable.Rows[0]["plateState"].ToString(), out int plateState);
                park.plateState_In = (EnumUtil.TPARK_PLATE_STATE)plateState;
                try
                {
                    DateTime.TryParse(dataTable.Rows[0]["stopTime"].ToString(), out park.stopTime);
                }
                catch (Exception)
                {
                }
                DateTime.TryParse(dataTable.Rows[0]["InParkTime"].ToString(), out park.InParkTime);
                park.parkInOutOrder = dataTable.Rows[0]["parkInOutOrder"].ToString();
                park.plateColor = dataTable.Rows[0]["plateColor"].ToString();
                park.cardNumber = dataTable.Rows[0]["cardNumber"].ToString();
                park.sysRecordId = dataTable.Rows[0]["sysRecordId"].ToString();
                park.carColor = dataTable.Rows[0]["carColor"].ToString();
                park.chassisNumber = dataTable.Rows[0]["chassisNumber"].ToString();
                park.personPhone = dataTable.Rows[0]["personPhone"].ToString();
                park.personName = dataTable.Rows[0]["personName"].ToString();
                int.TryParse(dataTable.Rows[0]["cardType"].ToString(), out park.cardType);
                int.TryParse(dataTable.Rows[0]["autopay"].ToString(), out park.autopay);
                long.TryParse(dataTable.Rows[0]["auto_limitTime"].ToString(), out park.auto_limitTime);
                long.TryParse(dataTable.Rows[0]["CarDetailId"].ToString(), out park.CarDetailId);
                int.TryParse(dataTable.Rows[0]["pay_model"].ToString(), out park.pay_model);
                decimal.TryParse(dataTable.Rows[0]["autopaylimit"].ToString(), out park.autopaylimit);
                park.noLicenceUserId = dataTable.Rows[0]["noLicenceUserId"].ToString();
                park.InParkControlName = dataTable.Rows[0]["InParkControlName"].ToString();
                long.TryParse(dataTable.Rows[0]["InParkControlNumber"].ToString(), out park.InParkControlNumber);
                park.InParkUserName = dataTable.Rows[0]["InParkUserName"].ToString();
                park.InParkControlImageName = dataTable.Rows[0]["InParkControlImageName"].ToString();
                // Every "Plate" in the stored image name becomes "PlateCopy" to form the copy's
                // name.
                park.InParkControlImageNameCopy = park.InParkControlImageName.Replace("Plate", "PlateCopy");
                park.monitoringInPic = dataTable.Rows[0]["monitoringInPic"].ToString();
                int.TryParse(dataTable.Rows[0]["ChargeStandardId"].ToString(), out park.ChargeStandardId);
                park.InParkRemark = dataTable.Rows[0]["InParkRemark"].ToString();
                park.freeRemark = dataTable.Rows[0]["freeRemark"].ToString();
                int.TryParse(dataTable.Rows[0]["locking"].ToString(), out park.locking);
                park.lockingKey = dataTable.Rows[0]["lockingKey"].ToString();
                decimal.TryParse(dataTable.Rows[0]["creditsMoney"].ToString(), out park.creditsMoney);
                park.credits_origin_desc = dataTable.Rows[0]["credits_origin_desc"].ToString();
                DateTime.TryParse(dataTable.Rows[0]["chargeTime"].ToString(), out park.chargeTime);
                DateTime.TryParse(dataTable.Rows[0]["SpaceTo1Time"].ToString(), out park.SpaceTo1Time);
                int.TryParse(dataTable.Rows[0]["SpaceTo1State"].ToString(), out park.SpaceTo1State);
                decimal.TryParse(dataTable.Rows[0]["freeMoney"].ToString(), out park.freeMoney);
                DateTime.TryParse(dataTable.Rows[0]["InParkTime2"].ToString(), out park.InParkTime2);
                park.InParkControlName2 = dataTable.Rows[0]["InParkControlName2"].ToString();
                long.TryParse(dataTable.Rows[0]["InParkControlNumber2"].ToString(), out park.InParkControlNumber2);
                park.InParkUserName2 = dataTable.Rows[0]["InParkUserName2"].ToString();
                park.InParkControlImageName2 = dataTable.Rows[0]["InParkControlImageName2"].ToString();
                int.TryParse(dataTable.Rows[0]["ChargeStandardId2"].ToString(), out park.ChargeStandardId2);
                DateTime.TryParse(dataTable.Rows[0]["OutParkTime2"].ToString(), out park.OutParkTime2);
                park.OutParkControlName2 = dataTable.Rows[0]["OutParkControlName2"].ToString();
                long.TryParse(dataTable.Rows[0]["OutParkControlNumber2"].ToString(), out park.OutParkControlNumber2);
                park.OutParkUserName2 = dataTable.Rows[0]["OutParkUserName2"].ToString();
                park.OutParkControlImageName2 = dataTable.Rows[0]["OutParkControlImageName2"].ToString();
                DataTable detailTable = null;
                try
                {
                    // Payment rows are ordered newest ChargeTime first, so row 0 is the latest
                    // payment.
                    detailTable = DBHelper.ExecuteDataTable("select * from V_Park_InParkRecords_payDetail where InParkID=" + park.inParkId + " order by ChargeTime desc");
                }
                catch (Exception)
                {
                }
                if (detailTable != null && detailTable.Rows.Count > 0)
                {
                    park.payDetailList = new List<PayDetail>();
                    for (int i = 0; i < detailTable.Rows.Count; i++)
                    {
                        PayDetail payDetail = new PayDetail();
                        int.TryParse(detailTable.Rows[i]["id"].ToString(), out int id);
                        payDetail.id = id;
                        payDetail.InParkID = park.inParkId;
                        payDetail.plateNumber = detailTable.Rows[i]["plateNumber"].ToString();
                        payDetail.InParkTime = detailTable.Rows[i]["InParkTime"].ToString();
                        int.TryParse(detailTable.Rows[i]["prepayType"].ToString(), out int prepayType);
                        payDetail.prepayType = prepayType;
                        decimal.TryParse(detailTable.Rows[i]["prePayMoney"].ToString(), out decimal prePayMoney);
                        payDetail.prePayMoney = prePayMoney;
                        payDetail.prepayTypeStr = detailTable.Rows[i]["prepayTypeStr"].ToString();
                        payDetail.ChargeName = detailTable.Rows[i]["ChargeName"].ToString();
                        payDetail.ChargeTime = detailTable.Rows[i]["ChargeTime"].ToString();
                        if (i == 0)
                        {
                            DateTime.TryParse(payDetail.ChargeTime, out DateTime chargeTime);
                            // The latest payment time replaces park.chargeTime only if the stored
                            // time is unset or earlier. A later stored time is kept.
                            if (park.chargeTime <= DateTime.MinValue || park.chargeTime < chargeTime)
                            {
                                park.chargeTime = chargeTime;
                            }
                        }
                        payDetail.yunOrderNumber = detailTable.Rows[i]["yunOrderNumber"].ToString();
                        payDetail.orderNumber = detailTable.Rows[i]["orderNumber"].ToString();
                        park.payDetailList.Add(payDetail);
                    }
                }
                else
                {
                    // With no payment rows, or a failed query, the list is null rather than empty.
                    park.payDetailList = null;
                }
                detailTable = null;
                try
                {
                    // Discount rows are also newest first. Row 0 supplies chargeTime2, and all
                    // rows are kept in the list in this order.
                    detailTable = DBHelper.ExecuteDataTable("select * from V_Park_InParkRecords_freeDetail where InParkID=" + park.inParkId + " order by ChargeTime desc");
                }
                catch (Exception)
                {
                }
                if (detailTable != null && detailTable.Rows.Count > 0)
                {
                    park.freeInfoList = new List<FreeInfo>();
                    decimal freeMoney = 0m;
                    int freeTime = 0;
                    int freeDiscount = 0;
                    for (int i = 0; i < detailTable.Rows.Count; i++)
                    {
                        FreeInfo freeInfo = new FreeInfo();
                        int.TryParse(detailTable.Rows[i]["id"].ToString(), out int id);
                        freeInfo.id = id;
                        freeInfo.InParkID = park.inParkId;
                        freeInfo.plateNumber = detailTable.Rows[i]["plateNumber"].ToString();
                        freeInfo.InParkTime = detailTable.Rows[i]["InParkTime"].ToString();
                        int.TryParse(detailTable.Rows[i]["freeType"].ToString(), out int freeType);
                        freeInfo.freeType = freeType;
                        decimal.TryParse(detailTable.Rows[i]["freeAMoney"].ToString(), out decimal freeAMoney);
                        freeInfo.freeAMoney = freeAMoney;
                        decimal.TryParse(detailTable.Rows[i]["freeMoney"].ToString(), out decimal rowFreeMoney);
                        freeInfo.freeMoney = rowFreeMoney;
                        int.TryParse(detailTable.Rows[i]["freeDiscount"].ToString(), out int rowFreeDiscount);
                        freeInfo.freeDiscount = rowFreeDiscount;
                        int.TryParse(detailTable.Rows[i]["freeTime"].ToString(), out int rowFreeTime);
                        freeInfo.freeTime = rowFreeTime;
                        freeInfo.freeTypeStr = detailTable.Rows[i]["freeTypeStr"].ToString();
                        freeInfo.ChargeName = detailTable.Rows[i]["ChargeName"].ToString();
                        freeInfo.ChargeTime = detailTable.Rows[i]["ChargeTime"].ToString();
                        DateTime.TryParse(freeInfo.ChargeTime, out DateTime chargeTime);
                        if (i == 0)
                        {
                            park.chargeTime2 = chargeTime;
                        }
                        freeInfo.orderNumber = detailTable.Rows[i]["orderNumber"].ToString();
                        freeInfo.freeTitle = detailTable.Rows[i]["freeTitle"].ToString();
                        freeInfo.freeNum = detailTable.Rows[i]["freeNum"].ToString();
                        freeInfo.freeRemark = detailTable.Rows[i]["freeRemark"].ToString();
                        int.TryParse(detailTable.Rows[i]["limitTime"].ToString(), out int limitTime);
                        freeInfo.limitTime = limitTime;
                        int.TryParse(detailTable.Rows[i]["orderState"].ToString(), out int orderState);
                        freeInfo.orderState = orderState;
                        // A discount counts as still valid when limitTime is 0 or less, equals
                        // 999999, or its ChargeTime plus limitTime minutes has not yet passed.
                        // Only valid rows go into the totals, and only when
                        // ParkConfig.notAddDiscounts is 0.
                        if (ParkConfig.notAddDiscounts == 0 && (freeInfo.limitTime <= 0 || freeInfo.limitTime == 999999 || !(DateTime.Now > chargeTime.AddMinutes(freeInfo.limitTime))))
                        {
                            switch (freeInfo.freeType)
                            {
                                case 1:
                                    freeTime += freeInfo.freeTime;
                                    break;
                                case 2:
                                    freeMoney += freeInfo.freeMoney;
                                    break;
                                case 3:
                                    freeDiscount += freeInfo.freeDiscount;
                                    // The discount total is reset to 0 once it reaches 100. For
                                    // example, 60 + 50 gives 110, which becomes 0.
                                    if (freeDiscount >= 100)
                                    {
                                        freeDiscount = 0;
                                    }
                                    break;
                            }
                        }
                        park.freeInfoList.Add(freeInfo);
                    }
                    if (ParkConfig.notAddDiscounts == 0 && park.freeInfoList != null && park.freeInfoList.Count > 0)
                    {
                        // The second pass puts each type's total on the first valid row of that
                        // type, the newest one. Example: valid money rows of 5 and 3 make the
                        // first row's freeMoney 8 and set the second row's limitTime to -1.
                        for (int i = 0; i < park.freeInfoList.Count; i++)
                        {
                            DateTime.TryParse(park.freeInfoList[i].ChargeTime, out DateTime chargeTime);
                            if (park.freeInfoList[i].limitTime <= 0 || park.freeInfoList[i].limitTime == 999999 || !(DateTime.Now > chargeTime.AddMinutes(park.freeInfoList[i].limitTime)))
                            {
                                switch (park.freeInfoList[i].freeType)
                                {
                                    case 1:
                                        // Type 1 and type 2 rows that find no remaining total,
                                        // including every such row when the total was 0 from the
                                        // start, get limitTime -1 instead of a value.
                                        if (freeTime > 0)
                                        {
                                            park.freeInfoList[i].freeTime = freeTime;
                                            freeTime = 0;
                                        }
                                        else
                                        {
                                            park.freeInfoList[i].limitTime = -1;
                                        }
                                        break;
                                    case 2:
                                        if (freeMoney > 0m)
                                        {
                                            park.freeInfoList[i].freeMoney = freeMoney;
                                            freeMoney = 0m;
                                        }
                                        else
                                        {
                                            park.freeInfoList[i].limitTime = -1;
                                        }
                                        break;
                                    case 3:
                                        // This test holds whenever the summed discount is not
                                        // negative. The first valid type 3 row takes the total,
                                        // and any later one is set to 0 rather than having its
                                        // limitTime changed.
                                        if (freeDiscount >= 0)
                                        {
                                            park.freeInfoList[i].freeDiscount = freeDiscount;
                                            freeDiscount = 0;
                                        }
                                        else
                                        {
                                            park.freeInfoList[i].limitTime = -1;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no discount rows, or a failed query, freeInfoList is null and
                    // chargeTime2 keeps its previous value.
                    park.freeInfoList = null;
                }
            }
            return park;
        }
    }
}
