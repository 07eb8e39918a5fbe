/*
 * Checks an address-and-mask range and the user label of a ranked row whose user id has no Users
 * row.
 */
using System;
using System.Windows.Forms;
using NLStatsIo;
using Xunit;

public class RulesTests
{
	[Fact]
	public void ZoneRangeFromAddressAndMaskCoversTheNetworkAndEqualPairsMatch()
	{
		StatsIpPair range = new StatsIpPair();
		range.FromNetworkMask("192.168.7.9", "255.255.0.0");

		Assert.Equal("192.168.0.0", range.Start);
		Assert.Equal("192.168.255.255", range.End);
		Assert.True(range.Equals((object)new StatsIpPair("192.168.0.0", "192.168.255.255")));
		// Equality needs both ends to match; an end differing by one fails.
		Assert.False(range.Equals((object)new StatsIpPair("192.168.0.0", "192.168.255.254")));
	}

	[Fact]
	public void RankedRowWithoutAUserNameIsShownAsNoUser()
	{
		StatsFile.Create();
		StatsFile.Add(DateTime.Today.AddHours(2), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		// User id 99 has no row in Users; app 1 and connection 1 are the rows of the first Add.
		StatsFile.Execute("INSERT INTO Transfers (Start, AppId, CnnId, UserId, DataIn, DataOut, DataInOH, DataOutOH) VALUES (@start, 1, 1, 99, 500, 5, 500, 5)",
			"@start", StatsFile.UnixTime(DateTime.Today.AddHours(3)));
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			// Index 3 is Users (download); the row without a user ranks first with 500.
			w.Get<ComboBox>("comboBoxSortByType").SelectedIndex = 3;
			w.Click("buttonShowChartSorting");
			Assert.Equal(new[] { "NO_USER", "root" }, new[] { w.Chart.Series["DL"].Points[0].AxisLabel, w.Chart.Series["DL"].Points[1].AxisLabel });
			Assert.Equal(new double[] { 500, 100 }, w.Values("DL"));
		}
	}
}
