using System;
using System.Collections.Specialized;

namespace ZENDADOR.Abstract.Entities
{
    public enum PeriodType
    {
        Second,
        Minute,
        Hour,
        Day,
        Week,
        Month
    }

    /// <summary>
    /// Splits a history reply into periods of Length PeriodType units, starting at the time part
    /// of TimePartOfStart and, for weeks, on StartOfWeek.
    /// </summary>
    public class PeriodGrouping
    {
        public PeriodGrouping(PeriodType periodType, DateTime? timePartOfStart, DayOfWeek? startOfWeek, int length)
        {
            PeriodType = periodType;
            TimePartOfStart = timePartOfStart;
            StartOfWeek = startOfWeek;
            Length = length;
        }

        /// <summary>
        /// A null grouping gives the default one.
        /// </summary>
        public PeriodGrouping(PeriodGrouping other)
        {
            if (other != null)
            {
                PeriodType = other.PeriodType;
                TimePartOfStart = other.TimePartOfStart;
                StartOfWeek = other.StartOfWeek;
                Length = other.Length;
            }
        }

        public PeriodType PeriodType { get; }
        public DateTime? TimePartOfStart { get; }
        public DayOfWeek? StartOfWeek { get; }
        public int Length { get; }

        /// <summary>
        /// The query entries the history services read, named as the clients that write them by
        /// hand do.
        /// </summary>
        public NameValueCollection ToNameValueCollection()
        {
            var result = new NameValueCollection();
            result.Add("PeriodType", ((int)PeriodType).ToString());
            if (TimePartOfStart.HasValue)
                result.Add("StartTime", TimePartOfStart.Value.ToString(ZendadorDateTimeSerialization.DateFormat));
            if (StartOfWeek.HasValue)
                result.Add("WeekStart", ((int)StartOfWeek.Value).ToString());
            result.Add("PeriodLength", Length.ToString());
            return result;
        }
    }
}
