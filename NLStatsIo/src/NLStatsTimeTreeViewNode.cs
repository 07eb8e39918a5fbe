/*
 * Builds a whole calendar subtree as soon as a node is constructed. Each node stores its kind and
 * start time, sets its label and recursively creates its children: years hold months, months hold
 * days and days hold hours.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace NLStatsIo
{
	/// <summary>
	///   class used for TreeViewItem containg time nodes
	/// </summary>
	public partial class NLStatsTimeTreeViewNode : TreeNode
	{
		private StatsType type;
		private DateTime time;

		public DateTime Time
		{
			get { return this.time; }
			set { this.time = value; }
		}
		public StatsType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}
		/// <summary>
		/// A year node creates 12 month, about 365 day and about 8,760 hour nodes at once.
		/// </summary>
		public NLStatsTimeTreeViewNode(StatsType type, DateTime time)
		{
			Time = time;
			Type = type;

			switch (Type)
			{
				case StatsType.Year:
					Text = time.Year.ToString();
					for (int i = 0; i < 12; i++)
						Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Month, time.AddMonths(i)));
					break;
				case StatsType.Month:
					Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Time.Month);
					// The day count comes from the node's own month, so February 2024 gets 29 day
					// children.
					for (int i = 0; i < DateTime.DaysInMonth(Time.Year, time.Month); i++)
						Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Day, time.AddDays(i)));
					break;
				case StatsType.Day:
					Text = Time.ToShortDateString();
					for (int i = 0; i < 24; i++)
						Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Hour, time.AddHours(i)));
					break;
				case StatsType.Hour:
					Text = Time.ToShortTimeString() + " - " + Time.AddHours(1).ToShortTimeString();
					break;
				default:
					break;
			}
		}

	}
}
