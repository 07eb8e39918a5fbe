/*
 * Enumerations for the interval units, period levels, sort orders and data categories used by the
 * statistics.
 */
namespace NLStatsIo
{
	public enum StatsIntervalType
	{
		Minute,
		Hour,
		Day,
		Week,
		Month,
		Year
	}

	public enum StatsType
	{
		Hour,
		Day,
		Week,
		Month,
		Year,
		Interval
	}

	public enum StatsSortBy
	{
		Time,
		AppsDown,
		AppsUp,
		UserDown,
		UserUp
	}

	public enum StatsDataType
	{
		Normal,
		Overhead,
		All
	}
}
