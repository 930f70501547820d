/*
 * Tracks runs of consecutive over-limit records. In OverLimitPart, the first SetTime fixes the
 * start and every call moves the end. Duration counts the last record as one full interval, so
 * IntervalValue must be set first. OverLimit gathers the parts for one alarm level, skipping an
 * immediate repeat of the same part, and MaxOvertLimitPart returns the longest one.
 */
using System;
using System.Collections.Generic;

namespace tempbase2.Models
{
    /// <summary>
    /// 一段连续的超限：起始时间与持续秒数
    /// </summary>
    public class OverLimitPart
    {
        public int IntervalValue { get; set; }
        public DateTime StartTime { get; private set; }
        public DateTime EndTime { get; private set; }
        /// <summary>
        /// Stays false until the first SetTime, so an unused part has a Duration of 0.
        /// </summary>
        private bool started;

        public void SetTime(DateTime rowTime)
        {
            if (!started)
            {
                StartTime = rowTime;
                started = true;
            }
            EndTime = rowTime;
        }

        /// <summary>
        /// 持续时间（秒），最后一条记录算一个记录间隔
        /// </summary>
        public int Duration
        {
            // Example: start 10:00:00, end 10:02:00 and an interval of 60 give 180 seconds; a
            // single record gives just the interval.
            get { return started ? (int)(EndTime - StartTime).TotalSeconds + IntervalValue : 0; }
        }
    }

    /// <summary>
    /// 某一报警级别的所有超限段
    /// </summary>
    public class OverLimit
    {
        public int AlarmType { get; set; }
        public int AlarmDelay { get; set; }
        private readonly List<OverLimitPart> parts = new List<OverLimitPart>();

        public void Add(OverLimitPart part)
        {
            // 调用者传入最近加的段或新段
            if (parts.Count == 0 || parts[parts.Count - 1] != part)
            {
                // The check compares references, so calling Add for every row of a run stores that
                // part once.
                parts.Add(part);
            }
        }

        /// <summary>
        /// 最长的超限段；没有时返回空段
        /// </summary>
        public OverLimitPart MaxOvertLimitPart
        {
            get
            {
                // The empty starting part has a Duration of 0, so only a part with a positive
                // duration replaces it, and on a tie the earlier part stays.
                OverLimitPart max = new OverLimitPart();
                foreach (var part in parts)
                {
                    if (part.Duration > max.Duration)
                    {
                        max = part;
                    }
                }
                return max;
            }
        }
    }
}
