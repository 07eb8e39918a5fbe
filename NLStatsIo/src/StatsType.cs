namespace NLStatsIo
{
	/// <summary>
	///   type of stats node
	/// </summary>
	public enum StatsType { Hour, Day, Week, Month, Year, Decade, DayInterval };
}
