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
		Assert.False(range.Equals((object)new StatsIpPair("192.168.0.0", "192.168.255.254")));
	}
}
