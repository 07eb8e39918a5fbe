/*
 * Checks how a node selected in the client sets the application that the window shows and charts
 * for today. An application node, a connection under an instance, and a plain node give a title
 * with or without a program name. A second node picked during a load wins. The base client's
 * connect and disconnect reset or drop the window's node and base client.
 */
using System;
using NLBaseCliLib;
using Xunit;

public class NodeTests
{
	private static readonly string Date = DateTime.Today.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);

	/// <summary>
	/// Each call makes a separate connected base client, so two calls give the window two different
	/// sources.
	/// </summary>
	private static NLBaseClientClass ConnectedBaseClient()
	{
		NLBaseClientClass bc = new NLBaseClientClass();
		bc.Connect();
		return bc;
	}

	[Fact]
	public void SelectedNodeShowsTodayOfItsApplication()
	{
		StatsFile.Create();
		StatsFile.Add(DateTime.Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		StatsFile.Add(DateTime.Today.AddHours(6), "/usr/bin/wget", "root", "8.8.8.8", 300, 30);
		NLBaseClientClass bc = ConnectedBaseClient();
		using (StatsWindow w = new StatsWindow())
		{
			w.Client.SelectNode(new NLAppNode(bc, "/usr/bin/curl"));
			w.WaitLoaded();
			Assert.Equal("curl - " + Date, w.Title);
			// Hours 5 and 6 sum to curl's 100 alone; wget's 300 is left out.
			Assert.Equal(100, w.Values("DL")[5] + w.Values("DL")[6]);

			// A connection climbs through its instance to its application.
			w.Client.SelectNode(new NLCnnNode(new NLInstNode(new NLAppNode(bc, "/usr/bin/wget"))));
			w.WaitLoaded();
			Assert.Equal("wget - " + Date, w.Title);

			// Another node filters no application.
			w.Client.SelectNode(new NLNode(bc, null));
			w.WaitLoaded();
			Assert.Equal(Date, w.Title);
			// With no application both transfers count: 100 + 300.
			Assert.Equal(400, w.Values("DL")[5] + w.Values("DL")[6]);
		}
	}

	[Fact]
	public void NodeSelectedDuringALoadIsLoadedWhenThePendingAnswerArrives()
	{
		StatsFile.Create();
		StatsFile.Add(DateTime.Today.AddHours(6), "/usr/bin/wget", "root", "8.8.8.8", 300, 30);
		StatsFile.Add(DateTime.Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		NLBaseClientClass bc = ConnectedBaseClient();
		using (StatsWindow w = new StatsWindow())
		{
			w.Client.SelectNode(new NLAppNode(bc, "/usr/bin/curl"));
			Assert.True(w.Loading);
			// The load started for curl is still running when wget is picked, and the chart ends
			// up with wget's 300 at hour 6.
			w.Client.SelectNode(new NLAppNode(bc, "/usr/bin/wget"));
			w.WaitLoaded();
			Assert.Equal("wget - " + Date, w.Title);
			Assert.Equal(300, w.Values("DL")[6]);

			// A node of another base client, picked during a tree load, ends the load of the old one.
			w.Tree.SelectedNode = w.Node("This Year");
			Assert.True(w.Loading);
			// The This Year load still runs; the new base client's node replaces it and re-enables
			// Refresh.
			w.Client.SelectNode(new NLAppNode(ConnectedBaseClient(), "/usr/bin/curl"));
			w.WaitLoaded();
			Assert.Equal("curl - " + Date, w.Title);
			Assert.Equal(new double[] { 100, 0 }, new[] { w.Values("DL")[5], w.Values("DL")[6] });
			Assert.True(w.Get<System.Windows.Forms.Button>("buttonRefresh").Enabled);
		}
	}

	[Fact]
	public void ConnectedStateResetsTheNodeAndDisconnectedDetachesTheBaseClient()
	{
		StatsFile.Create();
		NLBaseClientClass bc = ConnectedBaseClient();
		using (StatsWindow w = new StatsWindow())
		{
			NLAppNode node = new NLAppNode(bc, "/usr/bin/curl");
			w.Client.SelectNode(node);
			w.WaitLoaded();
			Assert.Same(node, w.Field("_node"));
			bc.Connect();
			// Connecting again clears the selected node but keeps the same base client.
			Assert.Null(w.Field("_node"));
			Assert.Same(bc, w.Field("_bc"));
			bc.Disconnect();
			Assert.Null(w.Field("_bc"));
		}
	}
}
