/*
 * Serializable holders that pair a vehicle check (check type, auth types, plate colour and
 * controller id) with a named set of time windows, which InAuthTimeInfo groups as lists of
 * TimeInfo under integer keys.
 */
using System;
using System.Collections.Generic;

namespace Park_common.entity.inAuthTime
{
    /// <summary>
    /// 车辆类型和时间信息
    /// </summary>
    [Serializable]
    public class AuthAndTimeInfo
    {
        /// <summary>
        /// 1：临牌车 2：特殊车 3：欠费车
        /// </summary>
        public int checkType { get; set; }

        public int authType { get; set; }

        public string plateColor { get; set; }
        public Int32 inAuthType { get; set; }
        /// <summary>
        /// 控制器ID
        /// </summary>
        public int controlId { get; set; }
        public InAuthTimeInfo inAuthTimeInfo { get; set; }

    }
    [Serializable]
    public class InAuthTimeInfo
    {
        public string timeName { get; set; }
        /// <summary>
        /// Each key maps to a list of begin/end windows; the windows are strings, not DateTime, so
        /// comparing them needs parsing first.
        /// </summary>
        public Dictionary<int, List<TimeInfo>> timeList { get; set; }
    }
    [Serializable]
    public class TimeInfo
    {
        /// <summary>
        /// begintime
        /// </summary>
        public string beginTime { get; set; }
        /// <summary>
        /// endtime
        /// </summary>
        public string endTime { get; set; }
    }
}
