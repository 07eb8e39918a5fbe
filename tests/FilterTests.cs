/*
 * Drives the statistics window's filter dialog the way a user would and checks what each saved
 * filter leaves in the chart. EditFilters queues a handler with StatsWindow.WhenShown and then
 * clicks Filters... in that order, because the dialog is modal and the click returns only after it
 * closes. The handler fills the dialog through Get and Pick and presses a dialog button from
 * inside its message loop. Each test builds a fresh stats file of transfers first, then asserts on
 * the chart values, the title and the filter link's text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NLStatsIo;
using Xunit;

public class FilterTests
{
	private static readonly DateTime Today = DateTime.Today;

	/// <summary>
	/// Searches all nested controls by name; a missing name makes the [0] throw
	/// IndexOutOfRangeException.
	/// </summary>
	private static T Get<T>(Form dialog, string name) where T : Control
	{
		return (T)dialog.Controls.Find(name, true)[0];
	}

	/// <summary>
	/// Opens the tab of the combo box, as its user does, and adds the item of the text.
	/// </summary>
	private static void Pick(Form dialog, string combo, string text, string add)
	{
		ComboBox box = Get<ComboBox>(dialog, combo);
		// Climbs the parent chain to the TabPage that holds the combo box and selects that page
		// before choosing the item.
		Control tab = box;
		while (!(tab is TabPage))
			tab = tab.Parent;
		Get<TabControl>(dialog, "tabControlFilters").SelectedTab = (TabPage)tab;
		// First throws InvalidOperationException when no item has this text, so a changed choice
		// list fails here.
		box.SelectedItem = box.Items.Cast<object>().First(o => o.ToString() == text);
		Get<Button>(dialog, add).PerformClick();
	}

	/// <summary>
	/// Opens Filters..., lets edit work in the dialog, then presses the dialog's button.
	/// </summary>
	private static void EditFilters(StatsWindow w, Action<Form> edit, string button = "buttonSave")
	{
		// Returning false leaves the timer polling for other forms; only the filters dialog is
		// handled, and returning true stops the timer.
		StatsWindow.WhenShown(f =>
		{
			if (!(f is NLStatsFiltersDialog))
				return false;
			edit(f);
			Get<Button>(f, button).PerformClick();
			return true;
		});
		// Click pumps messages until the reload ends and rethrows any assertion that failed inside
		// the handler.
		w.Click("buttonFilters");
	}

	[Fact]
	public void FiltersDialogListsTheChoicesAndSavedFiltersReloadTheChart()
	{
		// Hour 5 holds curl as root (100) and curl as daemon (200); hour 6 holds wget as root
		// (300).
		StatsFile.Create();
		StatsFile.Add(Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		StatsFile.Add(Today.AddHours(5), "/usr/bin/curl", "daemon", "8.8.8.8", 200, 20);
		StatsFile.Add(Today.AddHours(6), "/usr/bin/wget", "root", "8.8.8.8", 300, 30);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			EditFilters(w, d =>
			{
				// The list also holds ssh and apt, although no transfer of this test added them.
				Assert.Equal(new[] { "/usr/bin/curl", "/usr/bin/wget", "/usr/bin/ssh", "/usr/bin/apt" },
					Get<ComboBox>(d, "comboBoxApps").Items.Cast<object>().Select(o => o.ToString()).ToArray());
				Assert.Equal(new[] { "internet", "lan", "vpn" },
					Get<ComboBox>(d, "comboBoxZones").Items.Cast<object>().Select(o => o.ToString()).ToArray());
				Assert.Contains("daemon", Get<ComboBox>(d, "comboBoxUsers").Items.Cast<object>().Select(o => o.ToString()));
				Pick(d, "comboBoxApps", "/usr/bin/curl", "buttonAddApps");
				// Adding curl a second time keeps one entry: after ssh is added and index 1
				// removed, only curl is left.
				Pick(d, "comboBoxApps", "/usr/bin/curl", "buttonAddApps");
				Pick(d, "comboBoxApps", "/usr/bin/ssh", "buttonAddApps");
				ListBox apps = Get<ListBox>(d, "listBoxApps");
				apps.SelectedIndex = 1;
				Get<Button>(d, "buttonRemoveApps").PerformClick();
				Pick(d, "comboBoxUsers", "root", "buttonAddUser");
				Assert.Equal(1, apps.Items.Count);
			});
			// Apps curl and users root keep only the first transfer: 100 at hour 5, and wget's 300
			// at hour 6 drops to 0.
			Assert.Equal(new double[] { 100, 0 }, new[] { w.Values("DL")[5], w.Values("DL")[6] });
			// The link and the title name the application by its file name alone.
			Assert.Equal("Filters: Apps (curl); Users (root)", w.Get<LinkLabel>("linkLabelFilters").Text);
			Assert.Equal("curl - " + Today.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern), w.Title);

			// The dialog shows the saved filters; Clear then Cancel keeps the chart as it is.
			EditFilters(w, d =>
			{
				Assert.Equal("/usr/bin/curl", Get<ListBox>(d, "listBoxApps").Items[0].ToString());
				Get<Button>(d, "buttonClear").PerformClick();
				Assert.Equal(0, Get<ListBox>(d, "listBoxUsers").Items.Count);
			}, "buttonCancel");
			// 100 is still the sum, so Cancel discarded the cleared lists.
			Assert.Equal(100, w.Values("DL").Sum());

			// The link opens the dialog too; saving it cleared shows everything again.
			StatsWindow.WhenShown(f =>
			{
				if (!(f is NLStatsFiltersDialog))
					return false;
				Get<Button>(f, "buttonClear").PerformClick();
				Get<Button>(f, "buttonSave").PerformClick();
				return true;
			});
			// LinkLabel has no PerformClick, so its protected OnLinkClicked is invoked through
			// reflection.
			typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(w.Get<LinkLabel>("linkLabelFilters"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
			w.WaitLoaded();
			// With no filters all three transfers count: 100 + 200 + 300 = 600.
			Assert.Equal(600, w.Values("DL").Sum());
			Assert.Equal("Filters: No filters specified.", w.Get<LinkLabel>("linkLabelFilters").Text);
		}
	}

	[Fact]
	public void ZonesAndIpRangesKeepTheTransfersOfTheirRemoteAddresses()
	{
		StatsFile.Create();
		// Transfer i downloads 1 << i bytes (1, 2, 4, 8, 16), so each sum names exactly which
		// remote addresses a filter kept.
		string[] remotes = { "192.168.30.1", "10.5.0.1", "172.16.5.9", "172.16.6.1", "8.8.4.4" };
		for (int i = 0; i < remotes.Length; i++)
			StatsFile.Add(Today.AddHours(i), "/usr/bin/curl", "root", remotes[i], 1 << i, 0);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			EditFilters(w, d => Pick(d, "comboBoxZones", "lan", "buttonAddZones"));
			Assert.Equal(1 + 2, w.Values("DL").Sum());
			Assert.Equal("Filters: Zones (lan)", w.Get<LinkLabel>("linkLabelFilters").Text);

			// A zone of start/end ranges.
			EditFilters(w, d =>
			{
				Get<Button>(d, "buttonClear").PerformClick();
				Pick(d, "comboBoxZones", "vpn", "buttonAddZones");
			});
			Assert.Equal(4, w.Values("DL").Sum());

			// "internet": outside every other zone.
			EditFilters(w, d =>
			{
				Get<Button>(d, "buttonClear").PerformClick();
				Pick(d, "comboBoxZones", "internet", "buttonAddZones");
			});
			Assert.Equal(8 + 16, w.Values("DL").Sum());

			EditFilters(w, d =>
			{
				Get<Button>(d, "buttonClear").PerformClick();
				Get<TabControl>(d, "tabControlFilters").SelectedTab = Get<TabPage>(d, "tabPageIPs");
				// The range's start goes in textBoxLocalIp and its end in textBoxRemoteIp.
				Get<TextBox>(d, "textBoxLocalIp").Text = "172.16.0.0";
				Get<TextBox>(d, "textBoxRemoteIp").Text = "172.16.255.255";
				Get<Button>(d, "buttonAddIps").PerformClick();
				Get<Button>(d, "buttonAddIps").PerformClick();
				// The second press of the same range adds nothing.
				Assert.Equal(1, Get<ListBox>(d, "listBoxIps").Items.Count);
			});
			Assert.Equal(4 + 8, w.Values("DL").Sum());
			Assert.Equal("Filters: Ip Ranges (172.16.0.0 - 172.16.255.255)", w.Get<LinkLabel>("linkLabelFilters").Text);
		}
	}

	[Fact]
	public void DataTypeChoosesPlainDataOverheadOrBoth()
	{
		StatsFile.Create();
		// The overhead columns become DataInOH 110 and DataOutOH 55.
		StatsFile.Add(Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 100, 50, 10, 5);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			// By default the chart shows the overhead columns: 110.
			Assert.Equal(110, w.Values("DL")[5]);
			EditFilters(w, d => Get<RadioButton>(d, "radioButtonData").Checked = true);
			Assert.Equal(new double[] { 100, 50 }, new[] { w.Values("DL")[5], w.Values("UL")[5] });
			Assert.Equal("Filters: Data type (Normal)", w.Get<LinkLabel>("linkLabelFilters").Text);
			EditFilters(w, d => Get<RadioButton>(d, "radioButtonOHDataDifference").Checked = true);
			// The difference of the columns is the overhead alone: 110 − 100 and 55 − 50.
			Assert.Equal(new double[] { 10, 5 }, new[] { w.Values("DL")[5], w.Values("UL")[5] });
			EditFilters(w, d => Get<RadioButton>(d, "radioButtonOHData").Checked = true);
			Assert.Equal(110, w.Values("DL")[5]);
		}
	}
}
