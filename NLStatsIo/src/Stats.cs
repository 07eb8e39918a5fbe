/*
 * Holds one statistics request and its result: the kind of statistics, a start time, an optional
 * end time with interval granularity, filters, a sort order and a row limit, plus the data filled
 * in later through Data. Both constructors default the sort to Time and the row limit to 10. The
 * single-time constructor fixes the interval to Day and leaves time2 at DateTime's default value.
 */
using System;

namespace NLStatsIo
{
    public class Stats
    {
        private StatsType type;
        private StatsIntervalType intType;
        private DateTime time;
        private DateTime time2;

        /// <summary>
        /// Filters and data are never created here, so both stay null until a caller assigns them.
        /// </summary>
        private StatsFilters filters;
        private StatsData data;

        private StatsSortBy sort;

        private UInt64 maxNumRows;

        public Stats(StatsType type, DateTime time)
        {
            this.time = time;
            this.type = type;

            this.sort = StatsSortBy.Time;

            this.intType = StatsIntervalType.Day;

            this.maxNumRows = 10; // Default is 10
        }

        /// <summary>
        /// Range form: the only constructor that sets time2 and lets the caller choose the
        /// interval.
        /// </summary>
        public Stats(StatsType type, DateTime time, DateTime time2, StatsIntervalType intType)
        {
            this.time = time;
            this.time2 = time2;
            this.type = type;

            this.sort = StatsSortBy.Time;

            this.intType = intType;

            this.maxNumRows = 10; // Default is 10
        }

        public StatsFilters Filters
        {
            get { return filters; }
            set { filters = value; }
        }

        public StatsData Data
        {
            get { return data; }
            set { data = value; }
        }

        public StatsType Type
        {
            get { return type; }
            set { type = value; }
        }

        public DateTime Time
        {
            get { return time; }
            set { time = value; }
        }

        public DateTime Time2
        {
            get { return time2; }
            set { time2 = value; }
        }

        public StatsSortBy Sort
        {
            get { return sort; }
            set { sort = value; }
        }

        public StatsIntervalType IntType
        {
            get { return intType; }
            set { intType = value; }
        }

        /// <summary>
        /// Unsigned, so 0 is the smallest possible limit, and no upper bound is checked.
        /// </summary>
        public UInt64 MaxNumOfRows
        {
            get { return maxNumRows; }
            set { maxNumRows = value; }
        }
    }
}
