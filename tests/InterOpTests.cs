/*
 * Checks the entry object that a host uses to start the statistics window: Init's checks on its
 * client argument, the window that ShowStatsWindow opens with the client's texts and a connected
 * local base client, Close disposing the form, and HwndWrapper turning a raw handle into a dialog
 * owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NLBaseCliLib;
using NLClientAppLib;
using NLStatsIo;
using Xunit;

public class InterOpTests
{
	[Fact]
	public void InitRejectsANullOrForeignClientAndShowNeedsInit()
	{
		// Init names a null client in its message and fails with a cast on an object of another
		// type; ShowStatsWindow before Init throws a plain Exception.
		Assert.Equal("NLClient is null", Assert.Throws<ArgumentException>(() => new NLStatsInterOpClass().Init(null)).Message);
		Assert.Throws<InvalidCastException>(() => new NLStatsInterOpClass().Init(new object()));
		Assert.Equal("NL Interop not initialized", Assert.Throws<Exception>(() => new NLStatsInterOpClass().ShowStatsWindow(IntPtr.Zero)).Message);
	}

	[Fact]
	public void ShownWindowHasTheClientsCaptionsTreeListsAndLocalBaseClient()
	{
		StatsFile.Create();
		using (StatsWindow w = new StatsWindow())
		{
			Assert.True(w.Form.Visible);
			// GetStatsHWND returns the handle of the form that the window object found through
			// Control.FromHandle.
			Assert.Equal(w.Form.Handle, w.InterOp.GetStatsHWND());
			// Designer texts give way to the client's language strings.
			Assert.Equal("Count:", w.Get<Label>("labelNumOfRows").Text);
			Assert.Equal("Start:", w.Get<Label>("labelTimeIntervalStart").Text);
			Assert.Equal("3D view", w.Get<CheckBox>("checkBox3D").Text);
			Assert.Equal(new[] { "Today", "Yesterday", "This Month", "Last Month", "This Year", "Specific date/time" },
				w.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
			// The Specific date/time node lists last year and this year.
			Assert.Equal(new[] { (DateTime.Today.Year - 1).ToString(), DateTime.Today.Year.ToString() },
				w.Node("Specific date/time").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
			Assert.Equal(new[] { "Time", "Apps (download)", "Apps (upload)", "Users (download)", "Users (upload)" },
				w.Get<ComboBox>("comboBoxSortByType").Items.Cast<object>().Select(o => o.ToString()).ToArray());
			Assert.Equal(new[] { "Hour", "Day", "Month", "Year" },
				w.Get<ComboBox>("comboBoxIntervalUnits").Items.Cast<object>().Select(o => o.ToString()).ToArray());
			// The form's private base client is already connected, and connected locally.
			NLBaseClient bc = (NLBaseClient)w.Field("_bc");
			Assert.Equal(_NLBaseClientStateEnum.StateConnected, bc.State);
			Assert.True(bc.ConnectedLocally);
			// Filters..., the link and Refresh need a chart, so they wait for the first load.
			string[] needChart = { "buttonFilters", "linkLabelFilters", "buttonRefresh" };
			Assert.All(needChart, name => Assert.False(w.Get<Control>(name).Enabled));
			// A string that the client's language lacks takes the window's default.
			((Dictionary<string, string>)typeof(NLClientClass).GetField("langStrings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w.Client)).Remove("LBL_STATS_AXISX");
			w.Select(w.Node("Today"));
			Assert.Equal("Time [Hours]", w.Area.AxisX.Title);
			Assert.All(needChart, name => Assert.True(w.Get<Control>(name).Enabled));
		}
	}

	[Fact]
	public void CloseDisposesTheWindowThenReleasesTheClientAsAComObject()
	{
		StatsFile.Create();
		StatsWindow w = new StatsWindow();
		// The stand-in client is a managed object, so Mono refuses to release it as a COM object.
		Assert.Throws<ArgumentException>(() => w.InterOp.Close());
		Assert.True(w.Form.IsDisposed);
		Assert.False(w.Form.Visible);
	}

	[Fact]
	public void HwndWrapperOwnsAWindowByItsRawHandle()
	{
		StatsFile.Create();
		using (StatsWindow w = new StatsWindow())
		using (Form dialog = new Form())
		{
			// Only the raw handle is passed, and the dialog's Owner still resolves to the
			// statistics form.
			dialog.Show(new HwndWrapper(w.Form.Handle));
			Assert.Same(w.Form, dialog.Owner);
		}
	}
}
