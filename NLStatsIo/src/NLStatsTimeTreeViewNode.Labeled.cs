/*
 * Builds one node of a statistics time tree, labelled with its period. When asked, it recursively
 * fills the node with children: a year gets months, a month gets days, a day gets hours, and hours
 * are leaves. A supplied text labels the node and every generated descendant alike.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace NLStatsIo
{
	public partial class NLStatsTimeTreeViewNode : TreeNode
	{
		public NLStatsTimeTreeViewNode( StatsType type , DateTime time , string text , bool genSubTree )
		{
			Time = time;
			Type = type;
			switch ( Type )
			{
				case StatsType.Year:
					if ( text == null )
						Text = time.Year.ToString();
					else
						Text = text;
					if ( genSubTree ) // create the month branches
					{
						int i;
						for ( i = 0 ; i < 12; i++ )
							Nodes.Add( new NLStatsTimeTreeViewNode( StatsType.Month , time.AddMonths( i ) , text , true ) );
					}
					break;
				case StatsType.Month:
					if ( text == null )
						Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName( Time.Month );
					else
						Text = text;
					if ( genSubTree )	// create the day branches
					{
						int i;
						// Child count follows the month's length, so a February in a leap year
						// gives 29 day nodes.
						for ( i = 0 ; i < DateTime.DaysInMonth( Time.Year , time.Month ) ; i++ )
							Nodes.Add( new NLStatsTimeTreeViewNode( StatsType.Day , time.AddDays( i ) , text , true ) );
					}
					break;
				case StatsType.Day:
					if ( text == null )
						Text = Time.ToShortDateString();
					else
						Text = text;
					if ( genSubTree )	// create the hour branches
					{
						int i;
						for ( i = 0 ; i < 24 ; i++ )
							Nodes.Add( new NLStatsTimeTreeViewNode( StatsType.Hour , time.AddHours( i ) , text , true ) );
					}
					break;
				case StatsType.Hour:
					if ( text == null )
						Text = Time.ToShortTimeString() + " - " + Time.AddHours( 1 ).ToShortTimeString();
					else
						Text = text;
					break;
				// Week and Interval nodes only get Time and Type, and their Text is left unset.
				default:
					break;
			}
		}
	}
}
